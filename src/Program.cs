using System;
using System.Windows.Forms;
using CDBurnerXP.Burning;
using CDBurnerXP.Forms;

namespace CDBurnerXP
{
    static class Program
    {
        /// <summary>
        /// Loads the settings, opens the screen the first argument names and saves the settings
        /// when it closes.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            ApplicationSettings.Load();

            Form form = CreateForm(args);
            if (form == null)
            {
                Console.Error.WriteLine("Usage: CsLib.exe [discinfo E: | driveinfo [E:]]  (no argument: burn a video DVD)");
                return 2;
            }

            Application.Run(form);
            ApplicationSettings.Save();
            return 0;
        }

        /// <summary>
        /// The main window that opened these dialogs is missing, so the first argument picks one.
        /// </summary>
        private static Form CreateForm(string[] args)
        {
            string screen = args.Length > 0 ? args[0] : string.Empty;
            string argument = args.Length > 1 ? args[1] : null;
            switch (screen)
            {
                case "discinfo":
                    return new DiscInfoDialog { DriveLetter = argument };
                case "driveinfo":
                    return new DriveInfoDialog(BurningEngine.GetStarBurnDriveByLetter(argument));
                case "":
                    return new BurnVideoDvdDialog();
                default:
                    return null;
            }
        }
    }
}
