namespace CDBurnerXP.Forms
{
    partial class IdentifyingAudioTracks
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IdentifyingAudioTracks));
            this.bCancel = new System.Windows.Forms.Button();
            this.lblDesc = new System.Windows.Forms.Label();
            this.olvProgress = new CDBurnerXP.Controls.FastObjectListView();
            this.cFile = new CDBurnerXP.Controls.OLVColumn();
            this.cProgress = new CDBurnerXP.Controls.OLVColumn();
            this.cInfo = new CDBurnerXP.Controls.OLVColumn();
            this.ilStatus = new System.Windows.Forms.ImageList(this.components);
            this.m_Worker = new System.ComponentModel.BackgroundWorker();
            this.bOK = new System.Windows.Forms.Button();
            this.lnkPoweredBy = new System.Windows.Forms.LinkLabel();
            this.chkRenameFiles = new System.Windows.Forms.CheckBox();
            this.cboDisplayFormats = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.olvProgress)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bCancel
            // 
            this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(474, 297);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 5;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            // 
            // lblDesc
            // 
            this.lblDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDesc.AutoSize = true;
            this.lblDesc.Location = new System.Drawing.Point(12, 9);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(274, 13);
            this.lblDesc.TabIndex = 0;
            this.lblDesc.Text = "Please wait while your audio tracks are being processed.";
            // 
            // olvProgress
            // 
            this.olvProgress.AllColumns.Add(this.cFile);
            this.olvProgress.AllColumns.Add(this.cProgress);
            this.olvProgress.AllColumns.Add(this.cInfo);
            this.olvProgress.AlternateRowBackColor = System.Drawing.Color.Empty;
            this.olvProgress.AlwaysGroupByColumn = null;
            this.olvProgress.AlwaysGroupBySortOrder = System.Windows.Forms.SortOrder.None;
            this.olvProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.olvProgress.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cFile,
            this.cProgress,
            this.cInfo});
            this.olvProgress.FullRowSelect = true;
            this.olvProgress.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvProgress.HighlightBackgroundColor = System.Drawing.Color.Empty;
            this.olvProgress.HighlightForegroundColor = System.Drawing.Color.Empty;
            this.olvProgress.LastSortColumn = null;
            this.olvProgress.LastSortOrder = System.Windows.Forms.SortOrder.None;
            this.olvProgress.Location = new System.Drawing.Point(15, 25);
            this.olvProgress.Name = "olvProgress";
            this.olvProgress.OwnerDraw = true;
            this.olvProgress.ShowGroups = false;
            this.olvProgress.ShowItemToolTips = true;
            this.olvProgress.Size = new System.Drawing.Size(534, 226);
            this.olvProgress.SmallImageList = this.ilStatus;
            this.olvProgress.TabIndex = 1;
            this.olvProgress.UseCompatibleStateImageBehavior = false;
            this.olvProgress.View = System.Windows.Forms.View.Details;
            this.olvProgress.VirtualMode = true;
            // 
            // cFile
            // 
            this.cFile.AspectName = null;
            this.cFile.Text = "File";
            this.cFile.Width = 195;
            // 
            // cProgress
            // 
            this.cProgress.AspectName = null;
            this.cProgress.Text = "Progress";
            this.cProgress.Width = 101;
            // 
            // cInfo
            // 
            this.cInfo.AspectName = "Status";
            this.cInfo.FillsFreeSpace = true;
            this.cInfo.Text = "Status";
            this.cInfo.Width = 200;
            // 
            // ilStatus
            // 
            this.ilStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilStatus.ImageStream")));
            this.ilStatus.TransparentColor = System.Drawing.Color.Transparent;
            this.ilStatus.Images.SetKeyName(0, "current.png");
            this.ilStatus.Images.SetKeyName(1, "statusOK.png");
            this.ilStatus.Images.SetKeyName(2, "statusError.png");
            // 
            // m_Worker
            // 
            this.m_Worker.WorkerSupportsCancellation = true;
            this.m_Worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.OnWorkerDoWork);
            this.m_Worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_Worker_RunWorkerCompleted);
            // 
            // bOK
            // 
            this.bOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOK.Location = new System.Drawing.Point(365, 297);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(103, 23);
            this.bOK.TabIndex = 4;
            this.bOK.Text = "&Save new tags";
            this.bOK.UseVisualStyleBackColor = true;
            this.bOK.Visible = false;
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // lnkPoweredBy
            // 
            this.lnkPoweredBy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lnkPoweredBy.AutoSize = true;
            this.lnkPoweredBy.Location = new System.Drawing.Point(12, 302);
            this.lnkPoweredBy.Name = "lnkPoweredBy";
            this.lnkPoweredBy.Size = new System.Drawing.Size(116, 13);
            this.lnkPoweredBy.TabIndex = 6;
            this.lnkPoweredBy.TabStop = true;
            this.lnkPoweredBy.Text = "Powered by MooMa.sh";
            this.lnkPoweredBy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkPoweredBy_LinkClicked);
            // 
            // chkRenameFiles
            // 
            this.chkRenameFiles.AutoSize = true;
            this.chkRenameFiles.Location = new System.Drawing.Point(3, 5);
            this.chkRenameFiles.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.chkRenameFiles.Name = "chkRenameFiles";
            this.chkRenameFiles.Size = new System.Drawing.Size(90, 17);
            this.chkRenameFiles.TabIndex = 2;
            this.chkRenameFiles.Text = "&Rename files:";
            this.chkRenameFiles.UseVisualStyleBackColor = true;
            // 
            // cboDisplayFormats
            // 
            this.cboDisplayFormats.FormattingEnabled = true;
            this.cboDisplayFormats.Items.AddRange(new object[] {
            "{artist} - {title}",
            "{title} - {artist}"});
            this.cboDisplayFormats.Location = new System.Drawing.Point(99, 3);
            this.cboDisplayFormats.Name = "cboDisplayFormats";
            this.cboDisplayFormats.Size = new System.Drawing.Size(186, 21);
            this.cboDisplayFormats.Sorted = true;
            this.cboDisplayFormats.TabIndex = 3;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.chkRenameFiles, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.cboDisplayFormats, 1, 0);
            this.tableLayoutPanel.Location = new System.Drawing.Point(12, 256);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(534, 34);
            this.tableLayoutPanel.TabIndex = 2;
            // 
            // IdentifyingAudioTracks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(561, 332);
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.lnkPoweredBy);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.olvProgress);
            this.Controls.Add(this.lblDesc);
            this.Controls.Add(this.bCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IdentifyingAudioTracks";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Identifying Music";
            ((System.ComponentModel.ISupportInitialize)(this.olvProgress)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblDesc;
        private CDBurnerXP.Controls.OLVColumn cFile;
        private CDBurnerXP.Controls.OLVColumn cProgress;
        private System.Windows.Forms.ImageList ilStatus;
        protected CDBurnerXP.Controls.FastObjectListView olvProgress;
        protected System.ComponentModel.BackgroundWorker m_Worker;
        protected System.Windows.Forms.Button bCancel;
        private CDBurnerXP.Controls.OLVColumn cInfo;
        private System.Windows.Forms.Button bOK;
        private System.Windows.Forms.LinkLabel lnkPoweredBy;
        private System.Windows.Forms.CheckBox chkRenameFiles;
        internal System.Windows.Forms.ComboBox cboDisplayFormats;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
    }
}
