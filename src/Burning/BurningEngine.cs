/*
 * Static helpers around the burning engine's drives and the audio library. InitialiseBass keeps a
 * flag so that the library is started at most once successfully. The drive lookup, the device and
 * disc-type texts and the region decoding read only the drive list or their arguments and keep no
 * state. TryLock and TryUnlock turn a COM error from the tray call into false, so callers test a
 * result instead of catching.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CDBurnerXP.Forms;
using RocketDivision.StarBurnX;
using Un4seen.Bass;

namespace CDBurnerXP.Burning
{
    /// <summary>
    /// Access to the drives of the burning engine.
    /// </summary>
    public static class BurningEngine
    {
        /// <summary>
        /// True only after a BASS_Init call has succeeded; a failed start leaves it false, so the
        /// next InitialiseBass call tries again.
        /// </summary>
        private static bool m_BassInitialised;

        /// <summary>
        /// Starts the audio library for decoding (on its "no sound" device), once.
        /// </summary>
        public static void InitialiseBass()
        {
            if (!m_BassInitialised)
            {
                // 44100 is the rate asked for; the call's result alone decides whether later calls
                // skip the start.
                m_BassInitialised = Bass.BASS_Init(0, 44100, BASSInit.BASS_DEVICE_DEFAULT, IntPtr.Zero);
            }
        }

        public static IList<Drive> Drives
        {
            get { return DriveFolder.Drives; }
        }

        /// <summary>
        /// Finds a drive by its letter ("E", "E:" or "E:\"); null when there is none.
        /// </summary>
        public static Drive GetStarBurnDriveByLetter(string letter)
        {
            // Null or empty input finds no drive instead of failing in Substring.
            if (string.IsNullOrEmpty(letter))
                return null;

            // Only the first character counts: "e", "e:" and "e:\" all become "E:", which must
            // equal DriveLetter exactly for a match.
            string driveLetter = letter.Substring(0, 1).ToUpperInvariant() + ":";
            foreach (Drive drive in Drives)
            {
                if (drive.DriveLetter == driveLetter)
                    return drive;
            }
            return null;
        }

        public static string FormatDevice(Drive drive)
        {
            // Letter, vendor, product and revision separated by single spaces; DeviceSelect shows
            // this as an item's text.
            return string.Format("{0} {1} {2} {3}", drive.DriveLetter, drive.DriveInfo.Vendor, drive.DriveInfo.Product, drive.DriveInfo.Revision);
        }

        public static string GetDiscDescription(STARBURN_DISC_TYPE discType)
        {
            switch (discType)
            {
                case STARBURN_DISC_TYPE.STARBURN_DISC_TYPE_CDROM: return "CD-ROM";
                case STARBURN_DISC_TYPE.STARBURN_DISC_TYPE_CDR: return "CD-R";
                case STARBURN_DISC_TYPE.STARBURN_DISC_TYPE_CDRW: return "CD-RW";
                case STARBURN_DISC_TYPE.STARBURN_DISC_TYPE_DVDROM: return "DVD-ROM";
                case STARBURN_DISC_TYPE.STARBURN_DISC_TYPE_DVDRAM: return "DVD-RAM";
                case STARBURN_DISC_TYPE.STARBURN_DISC_TYPE_DVDR: return "DVD-R";
                // Both DVD-RW cases share one name.
                case STARBURN_DISC_TYPE.STARBURN_DISC_TYPE_DVDRW_RO:
                case STARBURN_DISC_TYPE.STARBURN_DISC_TYPE_DVDRW_SR: return "DVD-RW";
                case STARBURN_DISC_TYPE.STARBURN_DISC_TYPE_DVDPLUSR: return "DVD+R";
                case STARBURN_DISC_TYPE.STARBURN_DISC_TYPE_DVDPLUSRW: return "DVD+RW";
                case STARBURN_DISC_TYPE.STARBURN_DISC_TYPE_DVDPLUSR_DL: return "DVD+R DL";
                case STARBURN_DISC_TYPE.STARBURN_DISC_TYPE_DVDR_DL: return "DVD-R DL";
                case STARBURN_DISC_TYPE.STARBURN_DISC_TYPE_HDDVDROM: return "HD-DVD-ROM";
                case STARBURN_DISC_TYPE.STARBURN_DISC_TYPE_HDDVDR: return "HD-DVD-R";
                case STARBURN_DISC_TYPE.STARBURN_DISC_TYPE_HDDVDRW: return "HD-DVD-RW";
                case STARBURN_DISC_TYPE.STARBURN_DISC_TYPE_HDDVDRW_DL: return "HD-DVD-RW DL";
                case STARBURN_DISC_TYPE.STARBURN_DISC_TYPE_HDDVDR_DL: return "HD-DVD-R DL";
                case STARBURN_DISC_TYPE.STARBURN_DISC_TYPE_BDROM: return "BD-ROM";
                case STARBURN_DISC_TYPE.STARBURN_DISC_TYPE_BDR: return "BD-R";
                case STARBURN_DISC_TYPE.STARBURN_DISC_TYPE_BDRE: return "BD-RE";
                case STARBURN_DISC_TYPE.STARBURN_DISC_TYPE_BDRE_DL: return "BD-RE DL";
                case STARBURN_DISC_TYPE.STARBURN_DISC_TYPE_BDR_DL: return "BD-R DL";
                // Any type not listed gets the localised text for "Unknown" from the forms'
                // resources.
                default: return BaseForm.RM.GetString("Unknown");
            }
        }

        /// <summary>
        /// The eight DVD regions, each with whether its bit (region 1 is bit 0) is set in the mask.
        /// </summary>
        public static Dictionary<string, bool> GetRegionInfo(int regionMask)
        {
            var regions = new Dictionary<string, bool>();
            for (int i = 0; i < 8; i++)
            {
                // Bit i marks region i + 1; e.g. a mask of 5 (bits 0 and 2) gives Region 1 and
                // Region 3 true and the other six false. Bits above the eighth are not read.
                regions.Add(string.Format("Region {0}", i + 1), (regionMask & (1 << i)) != 0);
            }
            return regions;
        }

        public static bool TryLock(Drive drive)
        {
            try
            {
                drive.LockTray();
                return true;
            }
            catch (COMException)
            {
                // Only COM errors become false; any other exception still reaches the caller.
                return false;
            }
        }

        public static bool TryUnlock(Drive drive)
        {
            try
            {
                drive.UnlockTray();
                return true;
            }
            catch (COMException)
            {
                // As in TryLock, a COM error gives false and other exceptions pass through.
                return false;
            }
        }
    }
}
