using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CDBurnerXP.Burning;
using CDBurnerXP.Forms;
using RocketDivision.StarBurnX;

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
                Console.Error.WriteLine("Usage: CsLib.exe [discinfo E: | driveinfo [E:] | filesystem <folder> | identify <audio files...>]  (no argument: burn a video DVD)");
                return 2;
            }

            // The dialogs are modal, as the main window opens them.
            form.ShowDialog();
            FileSystemDialog fileSystemDialog = form as FileSystemDialog;
            if (fileSystemDialog != null)
            {
                ApplicationSettings.DataFileSystemType = (int)fileSystemDialog.DataImage.FileSystemType;
                ApplicationSettings.DataUdfVersion = (int)fileSystemDialog.DataImage.FileSystemVersion;
            }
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
                case "identify":
                    var tracks = new List<AudioTrack>();
                    for (int i = 1; i < args.Length; i++)
                        tracks.Add(new AudioTrack(args[i]));
                    return new IdentifyingAudioTracks(tracks);
                case "filesystem":
                    return CreateFileSystemDialog(argument);
                case "":
                    return new BurnVideoDvdDialog();
                default:
                    return null;
            }
        }

        /// <summary>
        /// The file system dialog for a data disc holding the folder's files, in the file system
        /// and UDF version of the settings; Main keeps the dialog's choice in them.
        /// </summary>
        private static Form CreateFileSystemDialog(string folder)
        {
            var dataImage = new GenericDataBurner(ApplicationSettings.DataFileSystemType == (int)GenericDataBurner.FileSystem.IsoJoliet
                ? GenericDataBurner.FileSystem.IsoJoliet : GenericDataBurner.FileSystem.Udf);
            if (ApplicationSettings.DataUdfVersion >= 0)
                dataImage.FileSystemVersion = (STARBURN_UDF_VERSION)ApplicationSettings.DataUdfVersion;
            dataImage.DataBurner.AddFolderToFolder(string.Empty, folder);

            return new FileSystemDialog { DataImage = dataImage };
        }
    }
}
