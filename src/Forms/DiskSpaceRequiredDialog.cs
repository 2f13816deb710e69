using System;
using System.IO;
using System.Text;
using Microsoft.Win32;
using System.Windows.Forms;

using CDBurnerXP.IO;

namespace CDBurnerXP.Forms
{
    /// <summary>
    /// Implements a dialog to notify the user the required disk space for the current operation is not available.
    /// </summary>
    public partial class DiskSpaceRequiredDialog : BaseForm
    {
        /// <summary>
        /// This is 4 GB minus one byte, the largest file size FAT32 allows.
        /// </summary>
        private const long fatMaxFileSize = 4294967295L;  // Maximum file size for files stored on a FAT32 volume.
        private long m_NumberOfFreeBytesRequired;
        private string m_LocationToCheck;

        #region Properties

        protected override bool AutoTranslate
        {
            get
            {
                return true;
            }
        }

        protected long FreeBytesRequired
        {
            get { return m_NumberOfFreeBytesRequired; }
            set { m_NumberOfFreeBytesRequired = value; }
        }

        protected string TargetLocation
        {
            get
            {
                // With no location given, the temp path from the application settings is checked.
                return m_LocationToCheck == null ? ApplicationSettings.GetTempPath(): m_LocationToCheck;
            }
            set
            {
                m_LocationToCheck = value;
            }
        }

        protected long FreeDiskSpace
        {
            get
            {
                long freeBytesAvailable = 0L;
                long totalNumberOfBytes = 0L;
                long totalNumberOfFreeBytes = 0L;
                // Free space is read for the volume root that holds the target, so a folder on any
                // volume is measured against that volume.
                string rootPath = Microsoft.Win32.Kernel32.GetVolumePathName(TargetLocation);
                Microsoft.Win32.Kernel32.GetDiskFreeSpaceEx(rootPath, ref freeBytesAvailable, ref totalNumberOfBytes, ref totalNumberOfFreeBytes);
                // This is the space available to the caller, which can be less than the volume's
                // total free space when quotas apply.
                return freeBytesAvailable;
            }
        }

        protected long TotalFreeBytesRequired
        {
            get
            {
                // The reserve is 10% of the request, at least 50 MB. For example, 100 MB required
                // gives 10 MB, which is raised to 50 MB, so 150 MB is needed; 2 GB required gives
                // about 205 MB of reserve.
                long reserve = Convert.ToInt64(m_NumberOfFreeBytesRequired * 0.1);   // Reserve 10% additional.
                int reserveThreshold = 50 * 1024 * 1024;  // 50MB

                reserve = reserve < reserveThreshold ? reserveThreshold : reserve;
                return FreeBytesRequired + reserve;
            }
        }

        protected bool EnoughFreeSpaceAvailable
        {
            get
            {
                // A zero or negative reading, such as when the volume query fails and leaves the
                // value at 0, counts as enough space, so the dialog is skipped or closes instead
                // of blocking.
                return FreeDiskSpace <= 0L ||
                       FreeDiskSpace >= TotalFreeBytesRequired;
            }
        }

        #endregion // Properties


        private DiskSpaceRequiredDialog()
        {
            this.InitializeComponent();
            this.CancelButton = this.bCancel;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.lblValueAvailable.Text = FormatFileSize.Format(this.FreeDiskSpace);
            this.lblValueRequired.Text = FormatFileSize.Format(this.TotalFreeBytesRequired);
            // The path is shortened to fit the value column of the table, with 15 pixels of
            // margin.
            this.lblValueLocation.Text = Utility.CompactString(this.TargetLocation, this.tblInformation.Width - this.lblLocation.Width - 15, this.Font, "");
        }

        /// <summary>
        /// The timer fires every two seconds. Only the available value is refreshed, since the
        /// required value does not change.
        /// </summary>
        private void tmrRefresh_Tick(object sender, EventArgs e)
        {
            long freeBytes = this.FreeDiskSpace;
            this.lblValueAvailable.Text = FormatFileSize.Format(freeBytes);

            if (EnoughFreeSpaceAvailable)
            {
                // Setting OK here is what lets Show return true once space has been freed.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Display a dialog that informs the user the required disk space for the current operation is not available.
        /// </summary>
        /// <param name="owner">IWin32Window the dialog's owner.</param>
        /// <param name="bytesRequired">long the additional disk space in bytes that is required.</param>
        /// <returns>bool true if there is enough disk available or the user decides to ignore the insufficient space; false otherwise.</returns>
        public static bool Show(IWin32Window owner, long bytesRequired)
        {
            return DiskSpaceRequiredDialog.Show(owner, bytesRequired, null);
        }

        /// <summary>
        /// Display a dialog that informs the user the required disk space at the given location for the current operation is not available.
        /// </summary>
        /// <param name="owner">IWin32Window the dialog's owner.</param>
        /// <param name="bytesRequired">long the additional disk space in bytes that is required.</param>
        /// <param name="location">string the location where the required disk space is needed.</param>
        /// <returns>bool true if there is enough disk available or the user decides to ignore the insufficient space; false otherwise.</returns>
        public static bool Show(IWin32Window owner, long bytesRequired, string location)
        {
            // Both values are set before the dialog is shown, because OnLoad and the timer read
            // them.
            using (DiskSpaceRequiredDialog dlg = new DiskSpaceRequiredDialog() { FreeBytesRequired = bytesRequired, TargetLocation = location } )
            {
                // Do we possibly need to show the notification that the target drive with FAT32 file system cannot hold files greater than 4GB?
                if (bytesRequired > fatMaxFileSize)
                {
                    // TargetLocation gives the temp path for a null location, the folder whose
                    // space is checked below.
                    string rootPath = Microsoft.Win32.Kernel32.GetVolumePathName(dlg.TargetLocation);

                    // Get a list of all devices on the computer.
                    foreach (DriveInfo drvInfo in DriveInfo.GetDrives())
                    {
                        // Check if the device's name matches the target's volume path.
                        if (String.Compare(drvInfo.Name, rootPath, true) == 0 &&
                            drvInfo.DriveFormat == "FAT32")
                        {
                            // Returning false right away rejects a FAT32 target regardless of free
                            // space, because one file this large could never be stored there.
                            MessageBox.Show(owner, String.Format(RM.GetString("The data cannot be saved to drive {0}, because its file system is FAT32 and cannot hold any files greater than 4GB ({1} bytes).\r\n\r\nIn order to proceed, use a different drive, which uses the NTFS file system, as target."), drvInfo.Name, fatMaxFileSize),
                                            System.Windows.Forms.Application.ProductName, 
                                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            return false;
                        }
                    }
                }

                // Are there other issues with the required minimum disk space?
                return dlg.EnoughFreeSpaceAvailable || dlg.ShowDialog(owner) != DialogResult.Cancel;
            }
        }
    }
}
