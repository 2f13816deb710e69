// Stand-in for the StarBurnX COM burning engine: what a drive reports of its medium, read from
// the drive's X.medium file ("key=value" lines: type, capacity in blocks, label, status
// blank|open|closed, filesystem iso9660|joliet|udf|unknown, bootable 0|1, protection none|css|cprm,
// regions mask, and "track=<session> <data|audio> <mode1|mode2|unknown> [blocks]" lines). Used space
// comes from the files in the medium's folder; a track without blocks holds them.
using System;
using System.Collections.Generic;
using System.IO;

namespace RocketDivision.StarBurnX
{
    public class DiscInfo
    {
        public const int BlockSize = 2048;

        private readonly Drive drive;

        internal DiscInfo(Drive drive)
        {
            this.drive = drive;
            Sessions = new List<Session>();
        }

        public int DiscType { get; private set; }
        /// <summary>In blocks.</summary>
        public long TotalSize { get; private set; }
        /// <summary>In blocks.</summary>
        public long UsedSize { get; private set; }
        public string DiscLabel { get; private set; }
        public STARBURN_DISC_FILESYSTEM FileSystem { get; private set; }
        public bool IsDiscBootable { get; private set; }
        public STARBURN_DISC_STATUS Status { get; private set; }
        public STARBURN_DISC_PROTECTION_SYSTEM ProtectionSystem { get; private set; }
        public int DVDRegionMask { get; private set; }
        public List<Session> Sessions { get; private set; }

        /// <summary>Rereads the medium; a description that cannot be read (e.g. while it is being
        /// written) is an engine error, as an unreadable disc is.</summary>
        public void Refresh()
        {
            try
            {
                Read();
            }
            catch (Exception ex) when (ex is IOException || ex is FormatException || ex is ArgumentException || ex is IndexOutOfRangeException || ex is OverflowException)
            {
                throw DriveFolder.Error(STARBURN_RESULT_CODES.SB_E_NO_DISC, "The disc cannot be read: " + ex.Message);
            }
        }

        private void Read()
        {
            var sessions = new List<Session>();
            if (!File.Exists(drive.MediumFile))
            {
                DiscType = 0;
                TotalSize = UsedSize = 0;
                DiscLabel = string.Empty;
                FileSystem = STARBURN_DISC_FILESYSTEM.STARBURN_DISC_FILESYSTEM_UNKNOWN;
                IsDiscBootable = false;
                Status = STARBURN_DISC_STATUS.STARBURN_DISC_STATUS_BLANK;
                ProtectionSystem = STARBURN_DISC_PROTECTION_SYSTEM.STARBURN_DISC_PROTECTION_SYSTEM_NONE;
                DVDRegionMask = 0;
                Sessions = sessions;
                return;
            }

            var values = DriveFolder.ReadValues(drive.MediumFile);
            long fileBlocks = 0;
            if (Directory.Exists(drive.MediumFolder))
            {
                foreach (string file in Directory.GetFiles(drive.MediumFolder, "*", SearchOption.AllDirectories))
                    fileBlocks += (new FileInfo(file).Length + BlockSize - 1) / BlockSize;
            }

            Status = (STARBURN_DISC_STATUS)Enum.Parse(typeof(STARBURN_DISC_STATUS), "STARBURN_DISC_STATUS_" + DriveFolder.Get(values, "status", "closed"), true);
            string fileSystem = DriveFolder.Get(values, "filesystem", Status == STARBURN_DISC_STATUS.STARBURN_DISC_STATUS_BLANK ? "unknown" : "udf");
            FileSystem = (STARBURN_DISC_FILESYSTEM)Enum.Parse(typeof(STARBURN_DISC_FILESYSTEM), "STARBURN_DISC_FILESYSTEM_" + (fileSystem == "joliet" ? "iso9660_joliet" : fileSystem), true);
            ProtectionSystem = (STARBURN_DISC_PROTECTION_SYSTEM)Enum.Parse(typeof(STARBURN_DISC_PROTECTION_SYSTEM), "STARBURN_DISC_PROTECTION_SYSTEM_" + DriveFolder.Get(values, "protection", "none"), true);
            DiscType = DriveFolder.GetInt(values, "type", (int)STARBURN_DISC_TYPE.STARBURN_DISC_TYPE_DVDR);
            TotalSize = DriveFolder.GetInt(values, "capacity", 2297888);
            DiscLabel = DriveFolder.Get(values, "label", string.Empty);
            IsDiscBootable = DriveFolder.Get(values, "bootable", "0") == "1";
            DVDRegionMask = DriveFolder.GetInt(values, "regions", 0);

            int lba = 0;
            foreach (var value in values)
            {
                if (value.Key != "track")
                    continue;
                string[] parts = value.Value.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                int sessionNumber = int.Parse(parts[0]);
                while (sessions.Count < sessionNumber)
                    sessions.Add(new Session());
                var track = new Track(parts[1] == "audio",
                    (STARBURN_TRACK_MODE)Enum.Parse(typeof(STARBURN_TRACK_MODE), "STARBURN_TRACK_MODE_" + parts[2], true),
                    lba, parts.Length > 3 ? int.Parse(parts[3]) : (int)fileBlocks);
                sessions[sessionNumber - 1].Tracks.Add(track);
                lba += track.Size;
            }
            if (sessions.Count == 0 && fileBlocks > 0)
            {
                sessions.Add(new Session());
                sessions[0].Tracks.Add(new Track(false, STARBURN_TRACK_MODE.STARBURN_TRACK_MODE_MODE1, 0, (int)fileBlocks));
                lba = (int)fileBlocks;
            }
            UsedSize = lba;
            Sessions = sessions;
        }
    }

    public interface ISession
    {
        /// <summary>In bytes.</summary>
        long GetSize();
    }

    public class Session : ISession
    {
        public Session()
        {
            Tracks = new List<Track>();
        }

        public List<Track> Tracks { get; private set; }

        public long GetSize()
        {
            long size = 0;
            foreach (Track track in Tracks)
                size += (long)track.Size * track.LogicalBlockSize;
            return size;
        }
    }

    public class Track
    {
        public Track(bool audio, STARBURN_TRACK_MODE trackMode, int startingLBA, int size)
        {
            Audio = audio;
            TrackMode = trackMode;
            StartingLBA = startingLBA;
            Size = size;
            // Audio sectors carry 2352 bytes, data sectors 2048.
            LogicalBlockSize = audio ? 2352 : DiscInfo.BlockSize;
        }

        public bool Audio { get; private set; }
        public STARBURN_TRACK_MODE TrackMode { get; private set; }
        public int StartingLBA { get; private set; }
        public int EndingLBA { get { return StartingLBA + Size - 1; } }
        /// <summary>In blocks.</summary>
        public int Size { get; private set; }
        public int LogicalBlockSize { get; private set; }
    }
}
