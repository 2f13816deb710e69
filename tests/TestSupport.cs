using System;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace CsLib.Tests
{
    /// <summary>
    /// The stand-in drives all tests share: E: a DVD writer with a closed video DVD, F: a CD-ROM
    /// reader without a disc, G: a writer whose medium tests may change.
    /// </summary>
    static class TestDrives
    {
        public static readonly string Folder = Create();

        private static string Create()
        {
            string folder = Path.Combine(Path.GetTempPath(), "cslib-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "E", "VIDEO_TS"));
            File.WriteAllText(Path.Combine(folder, "E.drive"), "vendor=PIONEER\nproduct=DVD-RW DVR-112\nrevision=1.21\nmaxreadspeed=16620\nmaxwritespeed=24930\n");
            File.WriteAllText(Path.Combine(folder, "E.medium"), "type=512\ncapacity=2297888\nlabel=HOLIDAY\nstatus=closed\nfilesystem=udf\nprotection=css\nregions=5\ntrack=1 data mode1\ntrack=2 audio unknown 4500\n");
            File.WriteAllBytes(Path.Combine(folder, "E", "VIDEO_TS", "VIDEO_TS.IFO"), new byte[5000]);
            File.WriteAllText(Path.Combine(folder, "F.drive"), "vendor=VIRTUAL\nproduct=CD-ROM\nmediaread=14\nmediawrite=0\nwritemodes=0\ntestwrite=0\n");
            File.WriteAllText(Path.Combine(folder, "G.drive"), "vendor=VIRTUAL\nproduct=DVD WRITER\n");
            File.WriteAllText(Path.Combine(folder, "G.medium"), "type=512\ncapacity=2297888\nstatus=blank\n");
            Environment.SetEnvironmentVariable("STARBURNX_DRIVES", folder);
            return folder;
        }
    }

    static class FormTester
    {
        /// <summary>
        /// Shows the form, waits until done() holds (at most 20 s), runs check on the open form,
        /// then closes it and rethrows what check threw.
        /// </summary>
        public static void ShowUntil(Form form, Func<bool> done, Action check)
        {
            Exception failure = null;
            DateTime started = DateTime.Now;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                if (!done() && (DateTime.Now - started).TotalSeconds < 20)
                    return;
                timer.Stop();
                try { check(); }
                catch (Exception ex) { failure = ex; }
                form.Close();
            };
            form.Shown += (s, e) => timer.Start();
            Application.Run(form);
            timer.Dispose();
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
        }

        public static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }
    }
}
