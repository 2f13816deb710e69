namespace CDBurnerXP.Forms
{
  using RocketDivision.StarBurnX;
  using System;

public partial class BurnVideoDvdDialog : CDBurnerXP.Forms.BurningBaseForm
{
        internal System.Windows.Forms.Label lblSourceDevice;
        internal CDBurnerXP.Controls.DeviceSelect cbDevice;
        internal System.Windows.Forms.PictureBox picVideo;
        internal System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        internal CDBurnerXP.Controls.SpeedSelect cdbSpeed;
        internal CDBurnerXP.Controls.Separator sepSettings;
        internal System.Windows.Forms.CheckBox chkDoubleLayerCompatible;
        internal System.Windows.Forms.CheckBox chkEject;
        internal System.Windows.Forms.CheckBox chkShutdown;
        internal System.Windows.Forms.CheckBox chkModifyFiles;
        internal System.Windows.Forms.CheckBox chkPadSize;
        private System.Windows.Forms.Button bSaveAsIso;
        private System.Windows.Forms.ToolTip toolTip;
        internal System.Windows.Forms.NumericUpDown numCopies;
        private System.Windows.Forms.Panel pnlVideoTSSelection;
        private System.Windows.Forms.Button bSelectFolder;
        private System.Windows.Forms.TextBox txtVideoTS;
        private System.Windows.Forms.Label lblDiscName;
        private System.Windows.Forms.TextBox txtDiscName;
        private System.Windows.Forms.Label lblVideoTS;
        internal System.Windows.Forms.Label lblCopies;
        internal System.Windows.Forms.CheckBox chkVerify;

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.

        protected override void Dispose(bool disposing)
        {
          if (disposing && components != null)
          {
            components.Dispose();
          }
          base.Dispose(disposing);
        }

        private void InitializeComponent()
  {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BurnVideoDvdDialog));
            this.lblSourceDevice = new System.Windows.Forms.Label();
            this.cbDevice = new CDBurnerXP.Controls.DeviceSelect();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.numCopies = new System.Windows.Forms.NumericUpDown();
            this.pnlVideoTSSelection = new System.Windows.Forms.Panel();
            this.bSelectFolder = new System.Windows.Forms.Button();
            this.txtVideoTS = new System.Windows.Forms.TextBox();
            this.lblDiscName = new System.Windows.Forms.Label();
            this.txtDiscName = new System.Windows.Forms.TextBox();
            this.lblVideoTS = new System.Windows.Forms.Label();
            this.lblCopies = new System.Windows.Forms.Label();
            this.picVideo = new System.Windows.Forms.PictureBox();
            this.cdbSpeed = new CDBurnerXP.Controls.SpeedSelect();
            this.sepSettings = new CDBurnerXP.Controls.Separator();
            this.chkEject = new System.Windows.Forms.CheckBox();
            this.chkShutdown = new System.Windows.Forms.CheckBox();
            this.chkDoubleLayerCompatible = new System.Windows.Forms.CheckBox();
            this.chkPadSize = new System.Windows.Forms.CheckBox();
            this.chkModifyFiles = new System.Windows.Forms.CheckBox();
            this.bSaveAsIso = new System.Windows.Forms.Button();
            this.chkVerify = new System.Windows.Forms.CheckBox();
            this.tabBurnTabs.SuspendLayout();
            this.tabBurnOptions.SuspendLayout();
            this.tabBurnProgress.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCopies)).BeginInit();
            this.pnlVideoTSSelection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picVideo)).BeginInit();
            this.SuspendLayout();
            // 
            // tabBurnTabs
            // 
            this.tabBurnTabs.Size = new System.Drawing.Size(493, 241);
            this.tabBurnTabs.TabIndex = 0;
            // 
            // tabBurnOptions
            // 
            this.tabBurnOptions.Controls.Add(this.chkVerify);
            this.tabBurnOptions.Controls.Add(this.chkEject);
            this.tabBurnOptions.Controls.Add(this.chkShutdown);
            this.tabBurnOptions.Controls.Add(this.chkModifyFiles);
            this.tabBurnOptions.Controls.Add(this.chkPadSize);
            this.tabBurnOptions.Controls.Add(this.chkDoubleLayerCompatible);
            this.tabBurnOptions.Controls.Add(this.sepSettings);
            this.tabBurnOptions.Controls.Add(this.tableLayoutPanel);
            this.tabBurnOptions.Size = new System.Drawing.Size(485, 215);
            // 
            // tabBurnProgress
            // 
            this.tabBurnProgress.Size = new System.Drawing.Size(485, 215);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(430, 259);
            this.cmdCancel.TabIndex = 19;
            // 
            // cmdStartBurn
            // 
            this.cmdStartBurn.Location = new System.Drawing.Point(178, 259);
            this.cmdStartBurn.MinimumSize = new System.Drawing.Size(85, 0);
            this.cmdStartBurn.Size = new System.Drawing.Size(120, 23);
            // 
            // lvwStatus
            // 
            this.lvwStatus.Size = new System.Drawing.Size(478, 141);
            // 
            // lblStatus
            // 
            this.lblStatus.Size = new System.Drawing.Size(440, 16);
            // 
            // prgProgress
            // 
            this.prgProgress.Size = new System.Drawing.Size(479, 21);
            // 
            // lblSourceDevice
            // 
            this.lblSourceDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSourceDevice.AutoSize = true;
            this.lblSourceDevice.Location = new System.Drawing.Point(3, 78);
            this.lblSourceDevice.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.lblSourceDevice.Name = "lblSourceDevice";
            this.lblSourceDevice.Size = new System.Drawing.Size(44, 31);
            this.lblSourceDevice.TabIndex = 5;
            this.lblSourceDevice.Text = "&Device:";
            this.lblSourceDevice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbDevice
            // 
            this.cbDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDevice.FormattingEnabled = true;
            this.cbDevice.Location = new System.Drawing.Point(101, 82);
            this.cbDevice.Margin = new System.Windows.Forms.Padding(0, 6, 0, 3);
            this.cbDevice.Name = "cbDevice";
            this.cbDevice.Size = new System.Drawing.Size(199, 21);
            this.cbDevice.TabIndex = 6;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 4;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.Controls.Add(this.numCopies, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.pnlVideoTSSelection, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.lblDiscName, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.txtDiscName, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.lblVideoTS, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.lblCopies, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.lblSourceDevice, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.cbDevice, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.picVideo, 3, 0);
            this.tableLayoutPanel.Controls.Add(this.cdbSpeed, 2, 3);
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 3);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 4;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(481, 106);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // numCopies
            // 
            this.numCopies.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.numCopies.AutoSize = true;
            this.tableLayoutPanel.SetColumnSpan(this.numCopies, 2);
            this.numCopies.Location = new System.Drawing.Point(101, 56);
            this.numCopies.Margin = new System.Windows.Forms.Padding(0);
            this.numCopies.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCopies.Name = "numCopies";
            this.numCopies.Size = new System.Drawing.Size(41, 20);
            this.numCopies.TabIndex = 4;
            this.numCopies.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numCopies.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // pnlVideoTSSelection
            // 
            this.tableLayoutPanel.SetColumnSpan(this.pnlVideoTSSelection, 2);
            this.pnlVideoTSSelection.Controls.Add(this.bSelectFolder);
            this.pnlVideoTSSelection.Controls.Add(this.txtVideoTS);
            this.pnlVideoTSSelection.Location = new System.Drawing.Point(101, 27);
            this.pnlVideoTSSelection.Margin = new System.Windows.Forms.Padding(0, 1, 0, 2);
            this.pnlVideoTSSelection.Name = "pnlVideoTSSelection";
            this.pnlVideoTSSelection.Size = new System.Drawing.Size(323, 27);
            this.pnlVideoTSSelection.TabIndex = 2;
            // 
            // bSelectFolder
            // 
            this.bSelectFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bSelectFolder.Location = new System.Drawing.Point(288, 2);
            this.bSelectFolder.Name = "bSelectFolder";
            this.bSelectFolder.Size = new System.Drawing.Size(33, 22);
            this.bSelectFolder.TabIndex = 1;
            this.bSelectFolder.Text = "...";
            this.bSelectFolder.UseVisualStyleBackColor = true;
            this.bSelectFolder.Click += new System.EventHandler(this.bSelectFolder_Click);
            // 
            // txtVideoTS
            // 
            this.txtVideoTS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtVideoTS.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtVideoTS.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystemDirectories;
            this.txtVideoTS.Location = new System.Drawing.Point(0, 3);
            this.txtVideoTS.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.txtVideoTS.MaxLength = 260;
            this.txtVideoTS.Name = "txtVideoTS";
            this.txtVideoTS.Size = new System.Drawing.Size(282, 20);
            this.txtVideoTS.TabIndex = 0;
            this.txtVideoTS.TextChanged += new System.EventHandler(this.txtVideoTS_TextChanged);
            // 
            // lblDiscName
            // 
            this.lblDiscName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDiscName.AutoSize = true;
            this.lblDiscName.Location = new System.Drawing.Point(3, 0);
            this.lblDiscName.Name = "lblDiscName";
            this.lblDiscName.Size = new System.Drawing.Size(60, 26);
            this.lblDiscName.TabIndex = 0;
            this.lblDiscName.Text = "Dis&c name:";
            this.lblDiscName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDiscName
            // 
            this.tableLayoutPanel.SetColumnSpan(this.txtDiscName, 2);
            this.txtDiscName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDiscName.Location = new System.Drawing.Point(101, 3);
            this.txtDiscName.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.txtDiscName.MaxLength = 32;
            this.txtDiscName.Name = "txtDiscName";
            this.txtDiscName.Size = new System.Drawing.Size(320, 20);
            this.txtDiscName.TabIndex = 1;
            // 
            // lblVideoTS
            // 
            this.lblVideoTS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblVideoTS.AutoSize = true;
            this.lblVideoTS.Location = new System.Drawing.Point(3, 26);
            this.lblVideoTS.Margin = new System.Windows.Forms.Padding(3, 0, 6, 2);
            this.lblVideoTS.Name = "lblVideoTS";
            this.lblVideoTS.Size = new System.Drawing.Size(92, 28);
            this.lblVideoTS.TabIndex = 2;
            this.lblVideoTS.Text = "&VIDEO_TS folder:";
            this.lblVideoTS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCopies
            // 
            this.lblCopies.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCopies.AutoSize = true;
            this.lblCopies.Location = new System.Drawing.Point(3, 59);
            this.lblCopies.Margin = new System.Windows.Forms.Padding(3);
            this.lblCopies.Name = "lblCopies";
            this.lblCopies.Size = new System.Drawing.Size(93, 14);
            this.lblCopies.TabIndex = 3;
            this.lblCopies.Text = "&Number of copies:";
            this.lblCopies.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picVideo
            // 
            this.picVideo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picVideo.Image = ((System.Drawing.Image)(resources.GetObject("picVideo.Image")));
            this.picVideo.Location = new System.Drawing.Point(430, 3);
            this.picVideo.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.picVideo.Name = "picVideo";
            this.tableLayoutPanel.SetRowSpan(this.picVideo, 2);
            this.picVideo.Size = new System.Drawing.Size(48, 48);
            this.picVideo.TabIndex = 28;
            this.picVideo.TabStop = false;
            // 
            // cdbSpeed
            // 
            this.cdbSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left))));
            this.cdbSpeed.AutoSize = true;
            this.cdbSpeed.BurnSpeedLabel = "";
            this.cdbSpeed.Location = new System.Drawing.Point(300, 79);
            this.cdbSpeed.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.cdbSpeed.Name = "cdbSpeed";
            this.cdbSpeed.Size = new System.Drawing.Size(124, 30);
            this.cdbSpeed.TabIndex = 7;
            // 
            // sepSettings
            // 
            this.sepSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sepSettings.Location = new System.Drawing.Point(3, 116);
            this.sepSettings.Name = "sepSettings";
            this.sepSettings.Size = new System.Drawing.Size(478, 23);
            this.sepSettings.TabIndex = 4;
            this.sepSettings.Text = "Burn Options";
            // 
            // chkEject
            // 
            this.chkEject.Location = new System.Drawing.Point(229, 190);
            this.chkEject.Name = "chkEject";
            this.chkEject.Size = new System.Drawing.Size(249, 17);
            this.chkEject.TabIndex = 12;
            this.chkEject.Text = "Eject Disc After Burn";
            // 
            // chkShutdown
            // 
            this.chkShutdown.Location = new System.Drawing.Point(229, 167);
            this.chkShutdown.Name = "chkShutdown";
            this.chkShutdown.Size = new System.Drawing.Size(249, 17);
            this.chkShutdown.TabIndex = 11;
            this.chkShutdown.Text = "Shutdown computer after completion";
            this.chkShutdown.UseVisualStyleBackColor = true;
            // 
            // chkDoubleLayerCompatible
            // 
            this.chkDoubleLayerCompatible.Location = new System.Drawing.Point(9, 144);
            this.chkDoubleLayerCompatible.Name = "chkDoubleLayerCompatible";
            this.chkDoubleLayerCompatible.Size = new System.Drawing.Size(202, 17);
            this.chkDoubleLayerCompatible.TabIndex = 5;
            this.chkDoubleLayerCompatible.Text = "Double &Layer compatible mode";
            this.chkDoubleLayerCompatible.UseVisualStyleBackColor = true;
            // 
            // chkPadSize
            // 
            this.chkPadSize.Location = new System.Drawing.Point(9, 167);
            this.chkPadSize.Name = "chkPadSize";
            this.chkPadSize.Size = new System.Drawing.Size(202, 17);
            this.chkPadSize.TabIndex = 7;
            this.chkPadSize.Text = "&Pad DVD size to 1GB";
            this.chkPadSize.UseVisualStyleBackColor = true;
            // 
            // chkModifyFiles
            // 
            this.chkModifyFiles.Location = new System.Drawing.Point(9, 190);
            this.chkModifyFiles.Name = "chkModifyFiles";
            this.chkModifyFiles.Size = new System.Drawing.Size(202, 17);
            this.chkModifyFiles.TabIndex = 9;
            this.chkModifyFiles.Text = "&Modify IFO/BUP files if necessary";
            this.chkModifyFiles.UseVisualStyleBackColor = true;
            // 
            // bSaveAsIso
            // 
            this.bSaveAsIso.Location = new System.Drawing.Point(304, 259);
            this.bSaveAsIso.MinimumSize = new System.Drawing.Size(85, 0);
            this.bSaveAsIso.Name = "bSaveAsIso";
            this.bSaveAsIso.Size = new System.Drawing.Size(120, 23);
            this.bSaveAsIso.TabIndex = 18;
            this.bSaveAsIso.Text = "&Save as ISO...";
            this.bSaveAsIso.UseVisualStyleBackColor = true;
            this.bSaveAsIso.Click += new System.EventHandler(bSaveAsIso_Click);
            // 
            // chkVerify
            // 
            this.chkVerify.Location = new System.Drawing.Point(229, 144);
            this.chkVerify.Name = "chkVerify";
            this.chkVerify.Size = new System.Drawing.Size(249, 17);
            this.chkVerify.TabIndex = 10;
            this.chkVerify.Text = "&Verify data";
            this.chkVerify.UseVisualStyleBackColor = true;
            // 
            // BurnVideoDvdDialog
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(517, 294);
            this.Controls.Add(this.bSaveAsIso);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "BurnVideoDvdDialog";
            this.Text = "Burn Video DVD";
            this.Controls.SetChildIndex(this.cmdStartBurn, 0);
            this.Controls.SetChildIndex(this.bSaveAsIso, 0);
            this.Controls.SetChildIndex(this.cmdCancel, 0);
            this.Controls.SetChildIndex(this.tabBurnTabs, 0);
            this.tabBurnTabs.ResumeLayout(false);
            this.tabBurnOptions.ResumeLayout(false);
            this.tabBurnProgress.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCopies)).EndInit();
            this.pnlVideoTSSelection.ResumeLayout(false);
            this.pnlVideoTSSelection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picVideo)).EndInit();
            this.ResumeLayout(false);

  }
}
}
