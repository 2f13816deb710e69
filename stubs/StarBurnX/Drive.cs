// Stand-in for the StarBurnX COM burning engine: the virtual drives. The folder named by the
// environment variable STARBURNX_DRIVES describes them: X.drive (one "key=value" a line) is drive X:
// and X.medium its inserted medium, whose files lie in the folder X beside it. Without the
// variable, one DVD writer E: with a blank DVD-R is laid out in the temp folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace RocketDivision.StarBurnX
{
    public static class DriveFolder
    {
        private static List<Drive> drives;

        public static string Path
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("STARBURNX_DRIVES");
                if (!string.IsNullOrEmpty(path))
                    return path;

                path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "StarBurnX-drives");
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                    File.WriteAllText(System.IO.Path.Combine(path, "E.drive"), "vendor=VIRTUAL\nproduct=DVD WRITER\n");
                    File.WriteAllText(System.IO.Path.Combine(path, "E.medium"), "type=512\ncapacity=2297888\nstatus=blank\n");
                }
                return path;
            }
        }

        /// <summary>The drives described in the folder, read once.</summary>
        public static IList<Drive> Drives
        {
            get
            {
                if (drives == null)
                {
                    var list = new List<Drive>();
                    string[] files = Directory.GetFiles(Path, "*.drive");
                    Array.Sort(files, StringComparer.OrdinalIgnoreCase);
                    foreach (string file in files)
                        list.Add(new Drive(file));
                    drives = list;
                }
                return drives;
            }
        }

        internal static List<KeyValuePair<string, string>> ReadValues(string file)
        {
            var values = new List<KeyValuePair<string, string>>();
            foreach (string line in File.ReadAllLines(file))
            {
                int split = line.IndexOf('=');
                if (split > 0)
                    values.Add(new KeyValuePair<string, string>(line.Substring(0, split).Trim().ToLowerInvariant(), line.Substring(split + 1).Trim()));
            }
            return values;
        }

        internal static string Get(List<KeyValuePair<string, string>> values, string key, string defaultValue)
        {
            foreach (var value in values)
                if (value.Key == key)
                    return value.Value;
            return defaultValue;
        }

        internal static int GetInt(List<KeyValuePair<string, string>> values, string key, int defaultValue)
        {
            int result;
            return int.TryParse(Get(values, key, null), out result) ? result : defaultValue;
        }

        /// <summary>Rewrites the given keys of a description file, keeping the other lines.</summary>
        internal static void WriteValues(string file, Dictionary<string, string> changes)
        {
            var lines = new List<string>();
            foreach (var value in ReadValues(file))
                if (!changes.ContainsKey(value.Key))
                    lines.Add(value.Key + "=" + value.Value);
            foreach (var change in changes)
                if (change.Value != null)
                    lines.Add(change.Key + "=" + change.Value);
            File.WriteAllLines(file, lines.ToArray());
        }

        internal static COMException Error(STARBURN_RESULT_CODES code, string message)
        {
            return new COMException(message, (int)code);
        }
    }

    public class Drive
    {
        private readonly string descriptionFile;
        private readonly DriveInfo driveInfo;
        private readonly DiscInfo discInfo;

        internal Drive(string descriptionFile)
        {
            this.descriptionFile = descriptionFile;
            DriveLetter = System.IO.Path.GetFileNameWithoutExtension(descriptionFile).ToUpperInvariant() + ":";
            driveInfo = new DriveInfo(DriveFolder.ReadValues(descriptionFile));
            discInfo = new DiscInfo(this);
            discInfo.Refresh();
        }

        /// <summary>Drive letter with colon, e.g. "E:".</summary>
        public string DriveLetter { get; private set; }

        public DriveInfo DriveInfo { get { return driveInfo; } }

        public DiscInfo DiscInfo { get { return discInfo; } }

        public bool TrayLocked { get; private set; }

        public bool TrayOpen { get; private set; }

        /// <summary>The file that describes the inserted medium; none there means no disc.</summary>
        public string MediumFile
        {
            get { return System.IO.Path.ChangeExtension(descriptionFile, ".medium"); }
        }

        /// <summary>The folder that holds the files on the medium.</summary>
        public string MediumFolder
        {
            get { return System.IO.Path.Combine(System.IO.Path.GetDirectoryName(descriptionFile), System.IO.Path.GetFileNameWithoutExtension(descriptionFile)); }
        }

        /// <summary>
        /// The write speeds (KB/s) the drive offers for the inserted medium: multiples of the
        /// medium's 1x speed (CD or DVD) up to the drive's maximum; none without a medium.
        /// </summary>
        public int[] WriteSpeeds
        {
            get
            {
                var speeds = new List<int>();
                discInfo.Refresh();
                int type = discInfo.DiscType;
                int baseSpeed = (type & 126) != 0 ? 176 : 1385;
                foreach (int factor in new[] { 1, 2, 4, 6, 8, 12, 16, 24, 32, 48, 52 })
                    if (type != 0 && factor * baseSpeed <= driveInfo.MaxWriteSpeed)
                        speeds.Add(factor * baseSpeed);
                return speeds.ToArray();
            }
        }

        public void Eject()
        {
            TrayOpen = true;
        }

        public void LockTray()
        {
            TrayLocked = true;
        }

        public void UnlockTray()
        {
            TrayLocked = false;
        }
    }

    public class DriveInfo
    {
        internal DriveInfo(List<KeyValuePair<string, string>> values)
        {
            Vendor = DriveFolder.Get(values, "vendor", "VIRTUAL");
            Product = DriveFolder.Get(values, "product", "DVD WRITER");
            Revision = DriveFolder.Get(values, "revision", "1.00");
            MaxReadSpeed = DriveFolder.GetInt(values, "maxreadspeed", 22160);
            MaxWriteSpeed = DriveFolder.GetInt(values, "maxwritespeed", 22160);
            // Reads CD-ROM to DVD-R DL, writes CD-R/RW and the DVD recordables by default.
            SupportedMediaRead = DriveFolder.GetInt(values, "mediaread", 65534);
            SupportedMediaWrite = DriveFolder.GetInt(values, "mediawrite", 65292);
            SupportedModesWrite = DriveFolder.GetInt(values, "writemodes", 15);
            SupportTestWrite = DriveFolder.Get(values, "testwrite", "1") == "1";
            SupportBufferUnderrunProtection = DriveFolder.Get(values, "underrun", "1") == "1";
        }

        public string Vendor { get; private set; }
        public string Product { get; private set; }
        public string Revision { get; private set; }
        /// <summary>KB per second.</summary>
        public int MaxReadSpeed { get; private set; }
        public int MaxWriteSpeed { get; private set; }
        /// <summary>STARBURN_DISC_TYPE bits.</summary>
        public int SupportedMediaRead { get; private set; }
        public int SupportedMediaWrite { get; private set; }
        /// <summary>1 TAO, 2 SAO, 4 DAO 16, 8 DAO 96.</summary>
        public int SupportedModesWrite { get; private set; }
        public bool SupportTestWrite { get; private set; }
        public bool SupportBufferUnderrunProtection { get; private set; }
    }
}
