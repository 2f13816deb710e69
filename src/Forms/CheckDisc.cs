using System.Runtime.InteropServices;
using System.Windows.Forms;
using CDBurnerXP.Burning;
using CDBurnerXP.IO;
using RocketDivision.StarBurnX;

namespace CDBurnerXP.Forms
{
    /// <summary>
    /// Checks that the medium in a drive suits what is to be burned, and lets the user insert
    /// another disc (Retry) or give up (Cancel) while it does not.
    /// </summary>
    public static class CheckDisc
    {
        public enum DiscFeature
        {
            Writable
        }

        public enum DiscType
        {
            DVD
        }

        /// <summary>
        /// The disc type bits of all DVD media.
        /// </summary>
        private const int DvdMediaTypes = 65408;

        /// <summary>
        /// True when the disc in the drive is a blank (or, with allowAppend, an open) writable disc
        /// of the type with room for size bytes; false when the user cancels.
        /// </summary>
        public static bool Show(IWin32Window owner, Drive drive, DiscFeature feature, DiscType type, long size, bool allowAppend, bool allowErase)
        {
            string problem;
            while ((problem = FindProblem(drive, size, allowAppend)) != null)
            {
                if (drive == null || MessageBox.Show(owner, problem + "\r\n\r\n" + BaseForm.RM.GetString("Please insert a suitable disc and press Retry, or press Cancel."),
                    Application.ProductName, MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation) != DialogResult.Retry)
                {
                    return false;
                }
            }
            return true;
        }

        private static string FindProblem(Drive drive, long size, bool allowAppend)
        {
            if (drive == null)
                return BaseForm.RM.GetString("No drive is selected.");

            DiscInfo discInfo = drive.DiscInfo;
            try
            {
                discInfo.Refresh();
            }
            catch (COMException ex)
            {
                return ex.Message;
            }

            if (discInfo.DiscType == 0)
                return BaseForm.FormatTranslation("There is no disc in drive {0}.", drive.DriveLetter);
            if ((discInfo.DiscType & DvdMediaTypes) == 0)
                return BaseForm.FormatTranslation("The disc in drive {0} is not a DVD.", drive.DriveLetter);
            bool blank = discInfo.Status == STARBURN_DISC_STATUS.STARBURN_DISC_STATUS_BLANK
                || (allowAppend && discInfo.Status == STARBURN_DISC_STATUS.STARBURN_DISC_STATUS_OPEN);
            if (!blank || (discInfo.DiscType & drive.DriveInfo.SupportedMediaWrite) == 0)
                return BaseForm.FormatTranslation("The disc in drive {0} cannot be written.", drive.DriveLetter);

            long freeBytes = FormatFileSize.BlocksToDataBytes(discInfo.TotalSize - discInfo.UsedSize);
            if (size > freeBytes)
                return BaseForm.FormatTranslation("The disc in drive {0} has {1} free, but {2} are needed.", drive.DriveLetter, FormatFileSize.Format(freeBytes), FormatFileSize.Format(size));
            return null;
        }
    }
}
