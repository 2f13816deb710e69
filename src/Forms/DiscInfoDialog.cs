/*
 * Shows what is known about the disc in one drive as a tree: space used and free, disc type, file
 * system, boot, open and protection state, DVD regions, and each session's tracks. The caller sets
 * DriveLetter before the form loads, and OnLoad turns it into a Drive and starts a refresh. The
 * disc is read on a worker thread, and every UI update is sent back to the UI thread with Invoke.
 * A shared media-loaded event also rebuilds the tree when it carries this drive's DiscInfo, and
 * OnClosed removes that subscription.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using CDBurnerXP.Burning;
using CDBurnerXP.Controls;
using CDBurnerXP.IO;
using RocketDivision.StarBurnX;

namespace CDBurnerXP.Forms
{
    public class DiscInfoDialog : BaseForm
    {
        /// <summary>
        /// Holds the value set through DriveLetter. OnLoad reads it once to look up the drive.
        /// </summary>
        private string driveLetter;
        /// <summary>
        /// Stays null when the lookup fails or throws a COMException. In that case the Refresh Disc
        /// button is disabled and the media event handler returns at once.
        /// </summary>
        private Drive drive;

        private IContainer components;
        private Button bClose;
        private PictureBox picMain;
        private Label lblDevice;
        private DiscSpaceBar discSpaceBar;
        private Label lblSize;
        private TreeViewEx tvInfo;
        private ImageList imlIcons;
        private Button bRefreshDisc;
        internal MenuItem mnuCopy;
        private ContextMenu cmuCopy;
        private VistaMenu m_VistaMenu;

        protected override bool AutoTranslate { get { return true; } }

        /// <summary>
        /// Write-only. Setting it after OnLoad has no effect, because the drive is looked up only
        /// once there.
        /// </summary>
        public string DriveLetter { set { driveLetter = value; } }

        public DiscInfoDialog()
        {
            InitializeComponent();

            CancelButton = bClose;
            tvInfo.ContextMenu = cmuCopy;

            mnuCopy.Text = RM.GetString("Copy");

            // The event is static, so it holds a reference to this form until OnClosed
            // unsubscribes.
            MediaNotifier.AnyMediaInfoLoaded += MediaNotifier_AnyMediaInfoLoaded;

            // Replaces the Depth8Bit set in InitializeComponent, and must run before the images
            // are added. The keys "Yes", "No", "Session" and "Track" are the image keys that
            // RefreshDiscInfo(DiscInfo) gives to its nodes.
            imlIcons.ColorDepth = ColorDepth.Depth32Bit;
            imlIcons.Images.Add("Info", CsLib.Properties.Resources.SymbolInformation);
            imlIcons.Images.Add("Yes", CsLib.Properties.Resources.SymbolCheck);
            imlIcons.Images.Add("No", CsLib.Properties.Resources.SymbolDelete);
            imlIcons.Images.Add("Session", CsLib.Properties.Resources.Session);
            imlIcons.Images.Add("Track", CsLib.Properties.Resources.Track);
        }

        /// <summary>
        /// Raised for any drive's media load, possibly off the UI thread, so it is marshalled with
        /// Invoke before the tree is rebuilt. Another drive's disc is left out.
        /// </summary>
        void MediaNotifier_AnyMediaInfoLoaded(DiscInfo discInfo)
        {
            // A reference comparison, so only the DiscInfo object owned by this dialog's drive
            // triggers a rebuild.
            if (drive == null || discInfo != drive.DiscInfo)
                return;
            Invoke(new MethodInvoker(delegate
            {
                try
                {
                    RefreshDiscInfo(discInfo);
                }
                catch (COMException ex)
                {
                    HandleStarBurnError(this, ex, drive);
                }
            }));
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            try
            {
                // A COMException is swallowed so the dialog still opens, with "Unknown" labels and
                // no refresh.
                drive = BurningEngine.GetStarBurnDriveByLetter(driveLetter);
            }
            catch (COMException) { }

            if (drive == null)
            {
                lblDevice.Text = "(" + RM.GetString("Unknown") + ")";
                lblSize.Text = "(" + RM.GetString("Unknown") + ")";
                bRefreshDisc.Enabled = false;
            }
            else
            {
                lblDevice.Text = BurningEngine.FormatDevice(drive);
                // Starts a refresh in the background. The tree stays empty until the worker thread
                // calls back.
                RefreshDiscInfo();
            }
        }

        private void mnuCopy_Click(object sender, EventArgs e)
        {
            if (tvInfo.SelectedNode != null)
            {
                SafeClipboard.SetData(tvInfo.SelectedNode.Text, true);
            }
        }

        private void bRefreshDisc_Click(object sender, EventArgs e)
        {
            RefreshDiscInfo();
        }

        protected override void OnClosed(EventArgs e)
        {
            // Without this, the static event would keep the form alive and later call Invoke on a
            // disposed form.
            MediaNotifier.AnyMediaInfoLoaded -= MediaNotifier_AnyMediaInfoLoaded;

            base.OnClosed(e);
        }

        /// <summary>
        /// Runs the blocking DiscInfo.Refresh on a new thread so the UI keeps responding. The wait
        /// cursor and the disabled button stop the button from starting a second refresh until this
        /// one ends. It expects drive to be non-null: OnLoad calls it only in that case, and the
        /// button is disabled otherwise.
        /// </summary>
        private void RefreshDiscInfo()
        {
            Cursor = Cursors.WaitCursor;
            bRefreshDisc.Enabled = false;

            Thread thread = new Thread(delegate()
            {
                try
                {
                    try
                    {
                        drive.DiscInfo.Refresh();
                        Invoke(new MethodInvoker(delegate
                        {
                            RefreshDiscInfo(drive.DiscInfo);
                        }));
                    }
                    catch (COMException ex)
                    {
                        // COM failures are reported on the UI thread, since HandleStarBurnError
                        // receives this form.
                        Invoke(new MethodInvoker(delegate
                        {
                            HandleStarBurnError(this, ex, drive);
                        }));
                    }
                    finally
                    {
                        // Runs whether the refresh succeeded or failed, so the button and cursor
                        // are always restored.
                        Invoke(new MethodInvoker(delegate
                        {
                            bRefreshDisc.Enabled = true;
                            Cursor = Cursors.Default;
                        }));
                    }
                }
                catch (ObjectDisposedException) { }
                catch (InvalidOperationException) { }
            });
            thread.Start();
        }

        /// <summary>
        /// Rebuilds the space bar, the size label and the whole tree from one DiscInfo, and must
        /// run on the UI thread. Sizes arrive as block counts and are turned into bytes first. Free
        /// space is always shown as total minus used.
        /// </summary>
        private void RefreshDiscInfo(DiscInfo discInfo)
        {
            long totalSize = FormatFileSize.BlocksToDataBytes(discInfo.TotalSize);
            long usedSize = FormatFileSize.BlocksToDataBytes(discInfo.UsedSize);
            discSpaceBar.MaxValue = totalSize;
            discSpaceBar.CurrentValue = usedSize;
            lblSize.Text = string.Format(RM.GetString("{0} free of {1}"), FormatFileSize.Format(totalSize - usedSize), FormatFileSize.Format(totalSize));

            // Suspends redrawing while the nodes are cleared and added again. The finally block
            // makes sure EndUpdate still runs if reading a DiscInfo property throws.
            tvInfo.BeginUpdate();
            try
            {
                tvInfo.Nodes.Clear();

                // A DiscType of 0 is shown as "No Disc" and nothing else. The space bar and size
                // label above have already been updated from the same DiscInfo.
                if (discInfo.DiscType == 0)
                {
                    tvInfo.Nodes.Add(RM.GetString("No Disc"));
                }
                else
                {
                    tvInfo.Nodes.Add(RM.GetString("Title:") + " " + (string.IsNullOrEmpty(discInfo.DiscLabel) ? "(" + RM.GetString("None") + ")" : discInfo.DiscLabel));
                    tvInfo.Nodes.Add(RM.GetString("Total Space:") + " " + FormatFileSize.Format(totalSize));
                    tvInfo.Nodes.Add(RM.GetString("Used Space:") + " " + FormatFileSize.Format(usedSize));
                    tvInfo.Nodes.Add(RM.GetString("Free Space:") + " " + FormatFileSize.Format(totalSize - usedSize));
                    tvInfo.Nodes.Add(RM.GetString("Type:") + " " + BurningEngine.GetDiscDescription((STARBURN_DISC_TYPE)discInfo.DiscType));
                    string text = RM.GetString("File system:") + " ";
                    // Values not listed here add nothing, which leaves the line ending in "File
                    // system: ". The protection and mode switches below behave the same way.
                    switch (discInfo.FileSystem)
                    {
                        case STARBURN_DISC_FILESYSTEM.STARBURN_DISC_FILESYSTEM_ISO9660: text += "ISO9660"; break;
                        case STARBURN_DISC_FILESYSTEM.STARBURN_DISC_FILESYSTEM_ISO9660_JOLIET: text += "ISO9660 / Joliet"; break;
                        case STARBURN_DISC_FILESYSTEM.STARBURN_DISC_FILESYSTEM_UDF: text += "UDF"; break;
                        case STARBURN_DISC_FILESYSTEM.STARBURN_DISC_FILESYSTEM_UNKNOWN: text += RM.GetString("Unknown"); break;
                    }
                    tvInfo.Nodes.Add(text);
                    if (discInfo.IsDiscBootable)
                        tvInfo.Nodes.Add("", RM.GetString("Bootable:") + " " + RM.GetString("Yes"), "Yes", "Yes");
                    else
                        tvInfo.Nodes.Add("", RM.GetString("Bootable:") + " " + RM.GetString("No"), "No", "No");
                    // Any status other than CLOSED is shown as open.
                    if (discInfo.Status == STARBURN_DISC_STATUS.STARBURN_DISC_STATUS_CLOSED)
                        tvInfo.Nodes.Add("", RM.GetString("Disc Is Open:") + " " + RM.GetString("No"), "No", "No");
                    else
                        tvInfo.Nodes.Add("", RM.GetString("Disc Is Open:") + " " + RM.GetString("Yes"), "Yes", "Yes");
                    text = RM.GetString("Protection:") + " ";
                    switch (discInfo.ProtectionSystem)
                    {
                        case STARBURN_DISC_PROTECTION_SYSTEM.STARBURN_DISC_PROTECTION_SYSTEM_CPRM: text += "CPRM (Content Protection for Recordable Media)"; break;
                        case STARBURN_DISC_PROTECTION_SYSTEM.STARBURN_DISC_PROTECTION_SYSTEM_CSS: text += "CSS (Content Scramble System)"; break;
                        case STARBURN_DISC_PROTECTION_SYSTEM.STARBURN_DISC_PROTECTION_SYSTEM_NONE: text += RM.GetString("None"); break;
                    }
                    tvInfo.Nodes.Add(text);
    
                    // A mask of 0 means there is no region information. Otherwise each entry that
                    // GetRegionInfo returns becomes a child node named by its key, with a check
                    // icon when its value is true and a cross icon when it is false.
                    if (discInfo.DVDRegionMask == 0) { tvInfo.Nodes.Add(RM.GetString("DVD region: No information")); }
                    else
                    {
                        TreeNode node = tvInfo.Nodes.Add("DVD regions");
                        Dictionary<string, bool> regions = BurningEngine.GetRegionInfo(discInfo.DVDRegionMask);
                        foreach (KeyValuePair<string, bool> kv in regions)
                        {
                            node.Nodes.Add(kv.Key, RM.GetString(kv.Key), kv.Value ? "Yes" : "No", kv.Value ? "Yes" : "No");
                        }
                        node.Expand();
                    }
                    // Sessions and tracks are numbered from 1 and padded to two digits. For
                    // example, i = 0 gives "Session: 01" and j = 9 gives "Track: 10".
                    for (int i = 0; i < discInfo.Sessions.Count; i++)
                    {
                        Session session = discInfo.Sessions[i];
                        TreeNode nodeSession = tvInfo.Nodes.Add("", RM.GetString("Session:") + string.Format(" {0:00}", i + 1), "Session", "Session");
                        for (int j = 0; j < session.Tracks.Count; j++)
                        {
                            Track track = session.Tracks[j];
                            TreeNode nodeTrack = nodeSession.Nodes.Add("", RM.GetString("Track:") + string.Format(" {0:00}", j + 1), "Track", "Track");
                            if (track.Audio)
                                nodeTrack.Nodes.Add(RM.GetString("Track Type:") + " " + RM.GetString("Audio"));
                            else
                                nodeTrack.Nodes.Add(RM.GetString("Track Type:") + " " + RM.GetString("Data"));
                            nodeTrack.Nodes.Add("LBA: " + track.StartingLBA + " / " + track.EndingLBA);
                            // Both values are widened to long before multiplying to avoid int
                            // overflow. For example, 2048 × 1,100,000 = 2,252,800,000, which is
                            // more than int.MaxValue.
                            long trackSize = ((long)track.LogicalBlockSize) * ((long)track.Size);
                            nodeTrack.Nodes.Add(RM.GetString("Size:") + " " + FormatFileSize.Format(trackSize));
                            text = RM.GetString("Mode:") + " ";
                            switch (track.TrackMode)
                            {
                                case STARBURN_TRACK_MODE.STARBURN_TRACK_MODE_MODE1: text += "Mode 1"; break;
                                case STARBURN_TRACK_MODE.STARBURN_TRACK_MODE_MODE2: text += "Mode 2"; break;
                                case STARBURN_TRACK_MODE.STARBURN_TRACK_MODE_UNKNOWN: text += RM.GetString("Unknown"); break;
                            }
                            nodeTrack.Nodes.Add(text);
                        }
                        nodeSession.Expand();
                    }
                }
            }
            finally
            {
                tvInfo.EndUpdate();
            }
        }

        /// <summary>
        /// Disposing the container also disposes the ImageList and VistaMenu that were registered
        /// with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the designer layout. The ImageList colour depth set here is replaced in the
        /// constructor, and the constructor also attaches cmuCopy to tvInfo.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bClose = new System.Windows.Forms.Button();
            this.picMain = new System.Windows.Forms.PictureBox();
            this.lblDevice = new System.Windows.Forms.Label();
            this.discSpaceBar = new CDBurnerXP.Controls.DiscSpaceBar();
            this.lblSize = new System.Windows.Forms.Label();
            this.tvInfo = new CDBurnerXP.Controls.TreeViewEx();
            this.imlIcons = new System.Windows.Forms.ImageList(this.components);
            this.bRefreshDisc = new System.Windows.Forms.Button();
            this.cmuCopy = new System.Windows.Forms.ContextMenu();
            this.mnuCopy = new System.Windows.Forms.MenuItem();
            this.m_VistaMenu = new CDBurnerXP.Controls.VistaMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_VistaMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // bClose
            // 
            this.bClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.bClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bClose.Location = new System.Drawing.Point(331, 405);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(75, 23);
            this.bClose.TabIndex = 5;
            this.bClose.Text = "Close";
            this.bClose.UseVisualStyleBackColor = true;
            // 
            // picMain
            // 
            this.picMain.Image = CsLib.Properties.Resources.DiscInformation;
            this.picMain.Location = new System.Drawing.Point(12, 12);
            this.picMain.Name = "picMain";
            this.picMain.Size = new System.Drawing.Size(50, 50);
            this.picMain.TabIndex = 1;
            this.picMain.TabStop = false;
            // 
            // lblDevice
            // 
            this.lblDevice.AutoSize = true;
            this.lblDevice.Location = new System.Drawing.Point(68, 12);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Size = new System.Drawing.Size(35, 13);
            this.lblDevice.TabIndex = 0;
            this.lblDevice.Text = "Drive:";
            // 
            // discSpaceBar
            // 
            this.discSpaceBar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.discSpaceBar.CurrentValue = 0F;
            this.discSpaceBar.Location = new System.Drawing.Point(71, 32);
            this.discSpaceBar.MaxValue = 0F;
            this.discSpaceBar.Name = "discSpaceBar";
            this.discSpaceBar.Size = new System.Drawing.Size(335, 14);
            this.discSpaceBar.TabIndex = 1;
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.ForeColor = System.Drawing.Color.Gray;
            this.lblSize.Location = new System.Drawing.Point(68, 49);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(27, 13);
            this.lblSize.TabIndex = 2;
            this.lblSize.Text = "Size";
            // 
            // tvInfo
            // 
            this.tvInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tvInfo.ImageIndex = 0;
            this.tvInfo.ImageList = this.imlIcons;
            this.tvInfo.Location = new System.Drawing.Point(12, 68);
            this.tvInfo.Name = "tvInfo";
            this.tvInfo.SelectedImageIndex = 0;
            this.tvInfo.Size = new System.Drawing.Size(394, 320);
            this.tvInfo.TabIndex = 3;
            // 
            // imlIcons
            // 
            this.imlIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imlIcons.ImageSize = new System.Drawing.Size(16, 16);
            this.imlIcons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // bRefreshDisc
            // 
            this.bRefreshDisc.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.bRefreshDisc.Location = new System.Drawing.Point(12, 405);
            this.bRefreshDisc.Name = "bRefreshDisc";
            this.bRefreshDisc.Size = new System.Drawing.Size(123, 23);
            this.bRefreshDisc.TabIndex = 4;
            this.bRefreshDisc.Text = "Refresh Disc";
            this.bRefreshDisc.UseVisualStyleBackColor = true;
            this.bRefreshDisc.Click += new System.EventHandler(this.bRefreshDisc_Click);
            // 
            // cmuCopy
            // 
            this.cmuCopy.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuCopy});
            // 
            // mnuCopy
            // 
            this.mnuCopy.Index = 0;
            this.mnuCopy.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
            this.mnuCopy.Text = "Copy";
            this.mnuCopy.Click += new System.EventHandler(this.mnuCopy_Click);
            // 
            // m_VistaMenu
            // 
            this.m_VistaMenu.ContainerControl = this;
            // 
            // DiscInfoDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(418, 440);
            this.Controls.Add(this.bRefreshDisc);
            this.Controls.Add(this.tvInfo);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.discSpaceBar);
            this.Controls.Add(this.lblDevice);
            this.Controls.Add(this.picMain);
            this.Controls.Add(this.bClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DiscInfoDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Disc Information";
            ((System.ComponentModel.ISupportInitialize)(this.picMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_VistaMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
