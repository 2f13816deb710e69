// Stand-in for the StarBurnX COM burning engine: the DVD-video burner. Burning copies the VIDEO_TS
// (and AUDIO_TS) folder onto the medium's folder at the chosen speed and closes the disc; Verify
// compares the medium with the source; SaveImageFile writes an ISO 9660/Joliet image with
// DiscUtils. Errors are COMExceptions whose HRESULT is the STARBURN_RESULT_CODES value. Cancel
// stops the running pass, which then returns normally, and stays in force until the next Burn or
// SaveImageFile, so a Verify after a cancelled Burn returns at once.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using DiscUtils.Iso9660;

namespace RocketDivision.StarBurnX
{
    public delegate void DVDVideoBurner_OnProgressEventHandler(int percent, int timeRemaining);

    public delegate void DVDVideoBurner_OnVerifyProgressEventHandler(int percent);

    public class DVDVideoBurnerClass
    {
        private volatile bool cancelled;
        private STARBURN_RESULT_CODES lastErrorCode = STARBURN_RESULT_CODES.BURN_RESULT_OK;
        private string lastError = string.Empty;

        /// <summary>Percent done and seconds left while writing.</summary>
        public event DVDVideoBurner_OnProgressEventHandler OnProgress;

        /// <summary>Percent done while verifying.</summary>
        public event DVDVideoBurner_OnVerifyProgressEventHandler OnVerifyProgress;

        public virtual string AudioDirectory { get; set; }
        public virtual string VideoDirectory { get; set; }
        public virtual string ExtraFilesDirectory { get; set; }
        public virtual Drive Drive { get; set; }
        /// <summary>KB per second; -1 for the drive's maximum.</summary>
        public virtual int WriteSpeed { get; set; } = -1;
        public virtual bool DoubleLayerCompatibleMode { get; set; }
        public virtual bool KeepSessionOpened { get; set; }
        public virtual bool LockTray { get; set; }
        public virtual bool NextSessionAllowed { get; set; }
        /// <summary>Pads the disc's data to 1 GB.</summary>
        public virtual bool Padding { get; set; }
        public virtual bool PatchingIFOBUP { get; set; }

        public virtual string LastError { get { return lastError; } }
        public virtual STARBURN_RESULT_CODES LastErrorCode { get { return lastErrorCode; } }
        public virtual int LastWin32ErrorCode { get { return 0; } }

        public virtual void Cancel()
        {
            cancelled = true;
        }

        public virtual void Burn(bool TestBurn, string VolumeName, string PublisherName, string ApplicationName)
        {
            cancelled = false;
            Run(() =>
            {
                List<KeyValuePair<string, string>> files = SourceFiles();
                if (Drive == null || !File.Exists(Drive.MediumFile))
                    throw DriveFolder.Error(STARBURN_RESULT_CODES.SB_E_NO_DISC, "There is no disc in the drive.");
                DiscInfo discInfo = Drive.DiscInfo;
                discInfo.Refresh();
                int type = discInfo.DiscType;
                if (discInfo.Status != STARBURN_DISC_STATUS.STARBURN_DISC_STATUS_BLANK || (type & 126) != 0 || (type & Drive.DriveInfo.SupportedMediaWrite) == 0)
                    throw DriveFolder.Error(STARBURN_RESULT_CODES.SB_E_DISC_NOT_WRITABLE, "The disc is not a blank DVD this drive can write.");
                long totalBytes = 0, blocks = 0;
                foreach (var file in files)
                {
                    long length = new FileInfo(file.Value).Length;
                    totalBytes += length;
                    blocks += (length + DiscInfo.BlockSize - 1) / DiscInfo.BlockSize;
                }
                if (blocks > discInfo.TotalSize)
                    throw DriveFolder.Error(STARBURN_RESULT_CODES.SB_E_FREESPACE_POLICY, "There is not enough free space on the disc.");

                int speed = WriteSpeed > 0 ? WriteSpeed : Drive.DriveInfo.MaxWriteSpeed;
                var clock = Stopwatch.StartNew();
                long written = 0;
                var buffer = new byte[64 * 1024];
                foreach (var file in files)
                {
                    string target = OnMedium(file.Key);
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    using (Stream source = Open(file.Value))
                    using (Stream output = File.Create(target))
                    {
                        int read;
                        while ((read = Read(source, buffer)) > 0)
                        {
                            if (cancelled)
                                return;
                            output.Write(buffer, 0, read);
                            written += read;
                            // Writes no faster than the chosen speed.
                            double due = written / 1024.0 / speed;
                            double ahead = due - clock.Elapsed.TotalSeconds;
                            if (ahead > 0)
                                Thread.Sleep(TimeSpan.FromSeconds(ahead));
                            RaiseProgress((int)(written * 100 / Math.Max(totalBytes, 1)), (int)((totalBytes - written) / 1024 / speed));
                        }
                    }
                }

                long padded = Math.Max(blocks, Padding ? 1024L * 1024 * 1024 / DiscInfo.BlockSize : 0);
                DriveFolder.WriteValues(Drive.MediumFile, new Dictionary<string, string>
                {
                    { "status", "closed" }, { "label", VolumeName }, { "filesystem", "udf" },
                    { "track", "1 data mode1 " + padded },
                });
                discInfo.Refresh();
                RaiseProgress(100, 0);
            });
        }

        public virtual void Verify()
        {
            Run(() =>
            {
                if (cancelled)
                    return;
                List<KeyValuePair<string, string>> files = SourceFiles();
                OnVerifyProgress?.Invoke(0);
                for (int i = 0; i < files.Count; i++)
                {
                    if (cancelled)
                        return;
                    string copy = OnMedium(files[i].Key);
                    if (!File.Exists(copy) || !SameContent(files[i].Value, copy))
                        throw DriveFolder.Error(STARBURN_RESULT_CODES.SB_E_FAIL_VERIFY, "The data on the disc differs from the source: " + files[i].Key);
                    OnVerifyProgress?.Invoke((i + 1) * 100 / files.Count);
                }
            });
        }

        public virtual void SaveImageFile(string FileName, string VolumeName, string PublisherName, string ApplicationName)
        {
            cancelled = false;
            Run(() =>
            {
                var builder = new CDBuilder { UseJoliet = true, VolumeIdentifier = string.IsNullOrEmpty(VolumeName) ? "DVD_VIDEO" : VolumeName };
                foreach (var file in SourceFiles())
                {
                    using (Stream source = Open(file.Value)) { }
                    builder.AddFile(file.Key, file.Value);
                }
                try
                {
                    builder.Build(FileName);
                }
                catch (IOException ex)
                {
                    throw DriveFolder.Error(STARBURN_RESULT_CODES.SB_E_READ_SOURCE, ex.Message);
                }
                RaiseProgress(100, 0);
            });
        }

        /// <summary>Runs a pass, keeping its result code for LastErrorCode.</summary>
        private void Run(Action pass)
        {
            try
            {
                pass();
                lastErrorCode = STARBURN_RESULT_CODES.BURN_RESULT_OK;
                lastError = string.Empty;
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                lastErrorCode = (STARBURN_RESULT_CODES)ex.ErrorCode;
                lastError = ex.Message;
                throw;
            }
        }

        private void RaiseProgress(int percent, int timeRemaining)
        {
            OnProgress?.Invoke(percent, timeRemaining);
        }

        /// <summary>
        /// The files to write, as path on disc (VIDEO_TS\..., AUDIO_TS\...) and source path; the
        /// video folder must hold VIDEO_TS.IFO.
        /// </summary>
        private List<KeyValuePair<string, string>> SourceFiles()
        {
            if (string.IsNullOrEmpty(VideoDirectory) || !File.Exists(Path.Combine(VideoDirectory, "VIDEO_TS.IFO")))
                throw DriveFolder.Error(STARBURN_RESULT_CODES.SB_E_INVALID_DVD_STRUCTURE, "The DVD structure is not valid.");
            var files = new List<KeyValuePair<string, string>>();
            AddFiles(files, "VIDEO_TS", VideoDirectory);
            AddFiles(files, "AUDIO_TS", AudioDirectory);
            return files;
        }

        private string OnMedium(string pathOnDisc)
        {
            return Path.Combine(Drive.MediumFolder, pathOnDisc.Replace('\\', Path.DirectorySeparatorChar));
        }

        private static void AddFiles(List<KeyValuePair<string, string>> files, string folderOnDisc, string folder)
        {
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                return;
            string[] names = Directory.GetFiles(folder);
            Array.Sort(names, StringComparer.OrdinalIgnoreCase);
            foreach (string name in names)
                files.Add(new KeyValuePair<string, string>(folderOnDisc + "\\" + Path.GetFileName(name), name));
        }

        private static Stream Open(string file)
        {
            try
            {
                return File.OpenRead(file);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                throw DriveFolder.Error(STARBURN_RESULT_CODES.SB_E_READ_SOURCE, "The source file cannot be read: " + file + " (" + ex.Message + ")");
            }
        }

        private static int Read(Stream source, byte[] buffer)
        {
            try
            {
                return source.Read(buffer, 0, buffer.Length);
            }
            catch (IOException ex)
            {
                throw DriveFolder.Error(STARBURN_RESULT_CODES.SB_E_READ_SOURCE, ex.Message);
            }
        }

        private static bool SameContent(string first, string second)
        {
            byte[] a = File.ReadAllBytes(first), b = File.ReadAllBytes(second);
            if (a.Length != b.Length)
                return false;
            for (int i = 0; i < a.Length; i++)
                if (a[i] != b[i])
                    return false;
            return true;
        }
    }
}
