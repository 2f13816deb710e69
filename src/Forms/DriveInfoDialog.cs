/*
 * Shows a read-only summary of one optical drive: its identity strings, maximum speeds, the media
 * it can read and write, and its write modes. The constructor takes an optional drive, and OnLoad
 * pushes it into the device combo. Each selection change in the combo runs UpdateDeviceInfo. That
 * method copies strings from the drive's DriveInfo into text boxes and tests bitmask properties to
 * tick checkboxes. Because the user cannot change the checkboxes, they show only the last drive
 * read.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CDBurnerXP.Controls;
using RocketDivision.StarBurnX;

namespace CDBurnerXP.Forms
{
	public class DriveInfoDialog : BaseForm
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Drive passed to the constructor and kept until OnLoad. It may be null, in which case the
		/// combo keeps whatever selection it starts with.
		/// </summary>
		private RocketDivision.StarBurnX.Drive preselectedDrive;
		
		private Controls.DeviceSelect cboDevice;
		private TableLayoutPanel tableLayoutPanel1;
		internal Label lblSourceDevice;
		internal PictureBox picIcon;
		private Label lblVendor;
		private Label lblModel;
		private Label lblFirmware;
		private TextBox txtVendorInfo;
		private TextBox txtModelInfo;
		private TextBox txtFirmwareInfo;
		internal Button cmdClose;
		private TableLayoutPanel tableLayoutPanel2;
		/// <summary>
		/// The media and feature boxes are display-only. InitializeComponent sets AutoCheck and
		/// TabStop to false on each one, so only UpdateDeviceInfo changes their Checked state.
		/// </summary>
		private CheckBox chkCDRW;
		private CheckBox chkDVDplusR;
		private CheckBox chkDVDRW;
		private CheckBox chkDVDROM;
		private CheckBox chkDVDplusRDL;
		private CheckBox chkDVDRAM;
		private CheckBox chkDVDplusRW;
		private CheckBox chkDVDR;
		private CheckBox chkCDR;
		private Separator sepMediaRead;
		private CheckBox chkCDROM;
		private CheckBox chkDVDRDL;
		private CheckBox chkHDDVDROM;
		private CheckBox chkHDDVDRW;
		private CheckBox chkHDDVDR;
		private CheckBox chkHDDVDRWDL;
		private CheckBox chkHDDVDRDL;
		private CheckBox chkBDRDL;
		private CheckBox chkBDREDL;
		private CheckBox chkBDROM;
		private CheckBox chkBDRE;
		private CheckBox chkBDR;
		private Separator sepMediaWrite;
		private CheckBox chkWriteBDRDL;
		private CheckBox chkWriteBDREDL;
		private CheckBox chkWriteBDRE;
		private CheckBox chkWriteBDR;
		private CheckBox chkWriteDVDplusR;
		private CheckBox chkWriteDVDplusRDL;
		private CheckBox chkWriteDVDplusRW;
		private CheckBox chkWriteHDDVDRDL;
		private CheckBox chkWriteHDDVDRWDL;
		private CheckBox chkWriteHDDVDRW;
		private CheckBox chkWriteHDDVDR;
		private CheckBox chkWriteDVDRDL;
		private CheckBox chkWriteCDRW;
		private CheckBox chkWriteDVDRW;
		private CheckBox chkWriteCDR;
		private CheckBox chkWriteDVDR;
		private CheckBox chkWriteDVDRAM;
		private Separator sepFeatures;
		private CheckBox chkTestWrite;
		private CheckBox chkBufferProtection;
		private CheckBox chkDAOPW;
		private CheckBox chkDAOPQ;
		private CheckBox chkSAO;
		private CheckBox chkTAO;
		private Label lblReadSpeed;
		private TextBox txtReadSpeedInfo;
		private Label lblWriteSpeed;
		private TextBox txtWriteSpeedInfo;
		
		protected override bool AutoTranslate {
			get { return true; }
		}
		
		public DriveInfoDialog(RocketDivision.StarBurnX.Drive drive)
		{
			InitializeComponent();
			// Pressing Esc clicks cmdClose, whose DialogResult is Cancel, and that closes the
			// dialog.
			this.CancelButton = this.cmdClose;
			this.preselectedDrive = drive;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// The drive is applied after base.OnLoad, not in the constructor. The fields get
			// filled through cboDevice_SelectedIndexChanged if this assignment raises that event.
			if (this.preselectedDrive != null) {
				this.cboDevice.SelectedDevice = this.preselectedDrive;
			}
		}

		/// <summary>
		/// The only caller of UpdateDeviceInfo. InitializeComponent attaches it to the combo's
		/// SelectedIndexChanged event.
		/// </summary>
		private void cboDevice_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateDeviceInfo();
		}

		private void UpdateDeviceInfo()
		{
			RocketDivision.StarBurnX.Drive drive = this.cboDevice.SelectedDevice;
			// With no selection the fields keep what they already show. On first load that is the
			// "NA" text set in InitializeComponent.
			if (drive == null) return;
			
			this.txtFirmwareInfo.Text = drive.DriveInfo.Revision;
			this.txtModelInfo.Text = drive.DriveInfo.Product;
			this.txtVendorInfo.Text = drive.DriveInfo.Vendor;

			// Speeds at or below zero are not formatted and show the Unknown text instead. The
			// "0,0" format adds current-culture group separators and keeps at least two digits, so
			// in en-US 8467 shows as "8,467 KB/s" and 5 as "05 KB/s".
			this.txtReadSpeedInfo.Text = (drive.DriveInfo.MaxReadSpeed > 0 ? string.Format("{0:0,0}", drive.DriveInfo.MaxReadSpeed) + " KB/s" : RM.GetString("Unknown"));
			this.txtWriteSpeedInfo.Text = (drive.DriveInfo.MaxWriteSpeed > 0 ? string.Format("{0:0,0}", drive.DriveInfo.MaxWriteSpeed) + " KB/s" : RM.GetString("Unknown"));
			
			// Media which can be read
			this.chkBDR.Checked = (drive.DriveInfo.SupportedMediaRead & 4194304) > 0;
			// Each box tests one bit of SupportedMediaRead, and any nonzero result ticks the box.
			// For example, 33554432 is bit 25 alone.
			this.chkBDRDL.Checked = (drive.DriveInfo.SupportedMediaRead & 33554432) > 0;
			this.chkBDRE.Checked = (drive.DriveInfo.SupportedMediaRead & 8388608) > 0;
			this.chkBDREDL.Checked = (drive.DriveInfo.SupportedMediaRead & 16777216) > 0;
			this.chkBDROM.Checked = (drive.DriveInfo.SupportedMediaRead & 2097152) > 0;
			this.chkCDR.Checked = (drive.DriveInfo.SupportedMediaRead & 4) > 0;
			this.chkCDROM.Checked = (drive.DriveInfo.SupportedMediaRead & 2) > 0;
			this.chkCDRW.Checked = (drive.DriveInfo.SupportedMediaRead & 8) > 0;
			this.chkDVDplusR.Checked = (drive.DriveInfo.SupportedMediaRead & 4096) > 0;
			this.chkDVDplusRW.Checked = (drive.DriveInfo.SupportedMediaRead & 8192) > 0;
			this.chkDVDplusRDL.Checked = (drive.DriveInfo.SupportedMediaRead & 16384) > 0;
			this.chkDVDR.Checked = (drive.DriveInfo.SupportedMediaRead & 512) > 0;
			this.chkDVDRAM.Checked = (drive.DriveInfo.SupportedMediaRead & 256) > 0;
			this.chkDVDRDL.Checked = (drive.DriveInfo.SupportedMediaRead & 32768) > 0;
			this.chkDVDROM.Checked = (drive.DriveInfo.SupportedMediaRead & 128) > 0;
			// 3072 is 1024 | 2048, two bits, so DVD-RW is ticked when either is set. A mask
			// holding only 2048 still ticks it.
			this.chkDVDRW.Checked = (drive.DriveInfo.SupportedMediaRead & 3072) > 0;
			this.chkHDDVDR.Checked = (drive.DriveInfo.SupportedMediaRead & 131072) > 0;
			this.chkHDDVDRDL.Checked = (drive.DriveInfo.SupportedMediaRead & 1048576) > 0;
			this.chkHDDVDROM.Checked = (drive.DriveInfo.SupportedMediaRead & 65536) > 0;
			this.chkHDDVDRW.Checked = (drive.DriveInfo.SupportedMediaRead & 262144) > 0;
			this.chkHDDVDRWDL.Checked = (drive.DriveInfo.SupportedMediaRead & 524288) > 0;
			
			// Media which can be written
			this.chkWriteBDR.Checked = (drive.DriveInfo.SupportedMediaWrite & 4194304) > 0;
			// Each write box tests the same bit as its read counterpart. There are no ROM boxes
			// here, so the bits 2, 128, 65536 and 2097152 have no effect on this section.
			this.chkWriteBDRDL.Checked = (drive.DriveInfo.SupportedMediaWrite & 33554432) > 0;
			this.chkWriteBDRE.Checked = (drive.DriveInfo.SupportedMediaWrite & 8388608) > 0;
			this.chkWriteBDREDL.Checked = (drive.DriveInfo.SupportedMediaWrite & 16777216) > 0;
			this.chkWriteCDR.Checked = (drive.DriveInfo.SupportedMediaWrite & 4) > 0;
			this.chkWriteCDRW.Checked = (drive.DriveInfo.SupportedMediaWrite & 8) > 0;
			this.chkWriteDVDplusR.Checked = (drive.DriveInfo.SupportedMediaWrite & 4096) > 0;
			this.chkWriteDVDplusRW.Checked = (drive.DriveInfo.SupportedMediaWrite & 8192) > 0;
			this.chkWriteDVDplusRDL.Checked = (drive.DriveInfo.SupportedMediaWrite & 16384) > 0;
			this.chkWriteDVDR.Checked = (drive.DriveInfo.SupportedMediaWrite & 512) > 0;
			this.chkWriteDVDRAM.Checked = (drive.DriveInfo.SupportedMediaWrite & 256) > 0;
			this.chkWriteDVDRDL.Checked = (drive.DriveInfo.SupportedMediaWrite & 32768) > 0;
			this.chkWriteDVDRW.Checked = (drive.DriveInfo.SupportedMediaWrite & 3072) > 0;
			this.chkWriteHDDVDR.Checked = (drive.DriveInfo.SupportedMediaWrite & 131072) > 0;
			this.chkWriteHDDVDRDL.Checked = (drive.DriveInfo.SupportedMediaWrite & 1048576) > 0;
			this.chkWriteHDDVDRW.Checked = (drive.DriveInfo.SupportedMediaWrite & 262144) > 0;
			this.chkWriteHDDVDRWDL.Checked = (drive.DriveInfo.SupportedMediaWrite & 524288) > 0;
			
			this.chkTestWrite.Checked = drive.DriveInfo.SupportTestWrite;
			this.chkBufferProtection.Checked = drive.DriveInfo.SupportBufferUnderrunProtection;
			
			// SupportedModesWrite uses its own four low bits, 1, 2, 4 and 8, one per mode box.
			this.chkTAO.Checked = (drive.DriveInfo.SupportedModesWrite & 1) > 0;
			this.chkSAO.Checked = (drive.DriveInfo.SupportedModesWrite & 2) > 0;
			this.chkDAOPQ.Checked = (drive.DriveInfo.SupportedModesWrite & 4) > 0;
			this.chkDAOPW.Checked = (drive.DriveInfo.SupportedModesWrite & 8) > 0;
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Only the components container is released here. The child controls are disposed by
		/// base.Dispose through the Controls collection.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates every control, places the media boxes at fixed coordinates in three sections
		/// under separators, and attaches the combo's selection handler. Layout is suspended during
		/// setup and resumed at the end, so it is calculated once.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DriveInfoDialog));
			this.cboDevice = new Controls.DeviceSelect();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.lblSourceDevice = new System.Windows.Forms.Label();
			this.picIcon = new System.Windows.Forms.PictureBox();
			this.lblVendor = new System.Windows.Forms.Label();
			this.lblModel = new System.Windows.Forms.Label();
			this.lblFirmware = new System.Windows.Forms.Label();
			this.txtVendorInfo = new System.Windows.Forms.TextBox();
			this.txtModelInfo = new System.Windows.Forms.TextBox();
			this.txtFirmwareInfo = new System.Windows.Forms.TextBox();
			this.cmdClose = new System.Windows.Forms.Button();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.lblWriteSpeed = new System.Windows.Forms.Label();
			this.lblReadSpeed = new System.Windows.Forms.Label();
			this.txtReadSpeedInfo = new System.Windows.Forms.TextBox();
			this.txtWriteSpeedInfo = new System.Windows.Forms.TextBox();
			this.chkCDRW = new System.Windows.Forms.CheckBox();
			this.chkDVDplusR = new System.Windows.Forms.CheckBox();
			this.chkDVDRW = new System.Windows.Forms.CheckBox();
			this.chkDVDROM = new System.Windows.Forms.CheckBox();
			this.chkDVDplusRDL = new System.Windows.Forms.CheckBox();
			this.chkDVDRAM = new System.Windows.Forms.CheckBox();
			this.chkDVDplusRW = new System.Windows.Forms.CheckBox();
			this.chkDVDR = new System.Windows.Forms.CheckBox();
			this.chkCDR = new System.Windows.Forms.CheckBox();
			this.sepMediaRead = new CDBurnerXP.Controls.Separator();
			this.chkCDROM = new System.Windows.Forms.CheckBox();
			this.chkDVDRDL = new System.Windows.Forms.CheckBox();
			this.chkHDDVDROM = new System.Windows.Forms.CheckBox();
			this.chkHDDVDRW = new System.Windows.Forms.CheckBox();
			this.chkHDDVDR = new System.Windows.Forms.CheckBox();
			this.chkHDDVDRWDL = new System.Windows.Forms.CheckBox();
			this.chkHDDVDRDL = new System.Windows.Forms.CheckBox();
			this.chkBDRDL = new System.Windows.Forms.CheckBox();
			this.chkBDREDL = new System.Windows.Forms.CheckBox();
			this.chkBDROM = new System.Windows.Forms.CheckBox();
			this.chkBDRE = new System.Windows.Forms.CheckBox();
			this.chkBDR = new System.Windows.Forms.CheckBox();
			this.sepMediaWrite = new CDBurnerXP.Controls.Separator();
			this.chkWriteBDRDL = new System.Windows.Forms.CheckBox();
			this.chkWriteBDREDL = new System.Windows.Forms.CheckBox();
			this.chkWriteBDRE = new System.Windows.Forms.CheckBox();
			this.chkWriteBDR = new System.Windows.Forms.CheckBox();
			this.chkWriteDVDplusR = new System.Windows.Forms.CheckBox();
			this.chkWriteDVDplusRDL = new System.Windows.Forms.CheckBox();
			this.chkWriteDVDplusRW = new System.Windows.Forms.CheckBox();
			this.chkWriteHDDVDRDL = new System.Windows.Forms.CheckBox();
			this.chkWriteHDDVDRWDL = new System.Windows.Forms.CheckBox();
			this.chkWriteHDDVDRW = new System.Windows.Forms.CheckBox();
			this.chkWriteHDDVDR = new System.Windows.Forms.CheckBox();
			this.chkWriteDVDRDL = new System.Windows.Forms.CheckBox();
			this.chkWriteCDRW = new System.Windows.Forms.CheckBox();
			this.chkWriteDVDRW = new System.Windows.Forms.CheckBox();
			this.chkWriteCDR = new System.Windows.Forms.CheckBox();
			this.chkWriteDVDR = new System.Windows.Forms.CheckBox();
			this.chkWriteDVDRAM = new System.Windows.Forms.CheckBox();
			this.sepFeatures = new CDBurnerXP.Controls.Separator();
			this.chkTestWrite = new System.Windows.Forms.CheckBox();
			this.chkBufferProtection = new System.Windows.Forms.CheckBox();
			this.chkDAOPW = new System.Windows.Forms.CheckBox();
			this.chkDAOPQ = new System.Windows.Forms.CheckBox();
			this.chkSAO = new System.Windows.Forms.CheckBox();
			this.chkTAO = new System.Windows.Forms.CheckBox();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
			this.tableLayoutPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// cboDevice
			// 
			this.cboDevice.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cboDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDevice.FormattingEnabled = true;
			this.cboDevice.IncludeReadonly = true;
			this.cboDevice.Location = new System.Drawing.Point(50, 3);
			this.cboDevice.Name = "cboDevice";
			this.cboDevice.Size = new System.Drawing.Size(325, 21);
			this.cboDevice.TabIndex = 0;
			this.cboDevice.SelectedIndexChanged += new System.EventHandler(this.cboDevice_SelectedIndexChanged);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.lblSourceDevice, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.cboDevice, 1, 0);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(67, 12);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(378, 26);
			this.tableLayoutPanel1.TabIndex = 1;
			// 
			// lblSourceDevice
			// 
			this.lblSourceDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.lblSourceDevice.AutoSize = true;
			this.lblSourceDevice.Location = new System.Drawing.Point(0, 0);
			this.lblSourceDevice.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.lblSourceDevice.Name = "lblSourceDevice";
			this.lblSourceDevice.Size = new System.Drawing.Size(44, 26);
			this.lblSourceDevice.TabIndex = 2;
			this.lblSourceDevice.Text = "&Device:";
			this.lblSourceDevice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picIcon
			// 
			this.picIcon.Image = ((System.Drawing.Image)(resources.GetObject("picIcon.Image")));
			this.picIcon.Location = new System.Drawing.Point(12, -7);
			this.picIcon.Name = "picIcon";
			this.picIcon.Size = new System.Drawing.Size(49, 49);
			this.picIcon.TabIndex = 2;
			this.picIcon.TabStop = false;
			// 
			// lblVendor
			// 
			this.lblVendor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.lblVendor.AutoSize = true;
			this.lblVendor.Location = new System.Drawing.Point(0, 2);
			this.lblVendor.Margin = new System.Windows.Forms.Padding(0, 2, 3, 0);
			this.lblVendor.Name = "lblVendor";
			this.lblVendor.Size = new System.Drawing.Size(44, 17);
			this.lblVendor.TabIndex = 3;
			this.lblVendor.Text = "Vendor:";
			// 
			// lblModel
			// 
			this.lblModel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.lblModel.AutoSize = true;
			this.lblModel.Location = new System.Drawing.Point(0, 21);
			this.lblModel.Margin = new System.Windows.Forms.Padding(0, 2, 3, 0);
			this.lblModel.Name = "lblModel";
			this.lblModel.Size = new System.Drawing.Size(39, 17);
			this.lblModel.TabIndex = 4;
			this.lblModel.Text = "Model:";
			// 
			// lblFirmware
			// 
			this.lblFirmware.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.lblFirmware.AutoSize = true;
			this.lblFirmware.Location = new System.Drawing.Point(0, 40);
			this.lblFirmware.Margin = new System.Windows.Forms.Padding(0, 2, 3, 0);
			this.lblFirmware.Name = "lblFirmware";
			this.lblFirmware.Size = new System.Drawing.Size(90, 17);
			this.lblFirmware.TabIndex = 5;
			this.lblFirmware.Text = "Firmware Version:";
			// 
			// txtVendorInfo
			// 
			this.txtVendorInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.txtVendorInfo.BorderStyle = BorderStyle.None;
			this.txtVendorInfo.Location = new System.Drawing.Point(99, 3);
			this.txtVendorInfo.Name = "txtVendorInfo";
			this.txtVendorInfo.ReadOnly = true;
			this.txtVendorInfo.Size = new System.Drawing.Size(228, 13);
			this.txtVendorInfo.TabIndex = 6;
			this.txtVendorInfo.Text = "NA";
			// 
			// txtModelInfo
			// 
			this.txtModelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.txtModelInfo.BorderStyle = BorderStyle.None;
			this.txtModelInfo.Location = new System.Drawing.Point(99, 22);
			this.txtModelInfo.Name = "txtModelInfo";
			this.txtModelInfo.ReadOnly = true;
			this.txtModelInfo.Size = new System.Drawing.Size(228, 13);
			this.txtModelInfo.TabIndex = 7;
			this.txtModelInfo.Text = "NA";
			// 
			// txtFirmwareInfo
			// 
			this.txtFirmwareInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.txtFirmwareInfo.BorderStyle = BorderStyle.None;
			this.txtFirmwareInfo.Location = new System.Drawing.Point(99, 41);
			this.txtFirmwareInfo.Name = "txtFirmwareInfo";
			this.txtFirmwareInfo.ReadOnly = true;
			this.txtFirmwareInfo.Size = new System.Drawing.Size(228, 13);
			this.txtFirmwareInfo.TabIndex = 8;
			this.txtFirmwareInfo.Text = "NA";
			// 
			// cmdClose
			// 
			this.cmdClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdClose.DialogResult = DialogResult.Cancel;
			this.cmdClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdClose.Location = new System.Drawing.Point(370, 530);
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.Size = new System.Drawing.Size(75, 23);
			this.cmdClose.TabIndex = 30;
			this.cmdClose.Text = "Close";
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel2.ColumnCount = 2;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Controls.Add(this.lblWriteSpeed, 0, 4);
			this.tableLayoutPanel2.Controls.Add(this.lblReadSpeed, 0, 3);
			this.tableLayoutPanel2.Controls.Add(this.lblVendor, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.lblModel, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.txtFirmwareInfo, 1, 2);
			this.tableLayoutPanel2.Controls.Add(this.txtVendorInfo, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.lblFirmware, 0, 2);
			this.tableLayoutPanel2.Controls.Add(this.txtModelInfo, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.txtReadSpeedInfo, 1, 3);
			this.tableLayoutPanel2.Controls.Add(this.txtWriteSpeedInfo, 1, 4);
			this.tableLayoutPanel2.Location = new System.Drawing.Point(12, 53);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 5;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(430, 102);
			this.tableLayoutPanel2.TabIndex = 10;
			// 
			// lblWriteSpeed
			// 
			this.lblWriteSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.lblWriteSpeed.AutoSize = true;
			this.lblWriteSpeed.Location = new System.Drawing.Point(0, 79);
			this.lblWriteSpeed.Margin = new System.Windows.Forms.Padding(0, 2, 3, 0);
			this.lblWriteSpeed.Name = "lblWriteSpeed";
			this.lblWriteSpeed.Size = new System.Drawing.Size(89, 23);
			this.lblWriteSpeed.TabIndex = 11;
			this.lblWriteSpeed.Text = "Max Burn Speed:";
			// 
			// lblReadSpeed
			// 
			this.lblReadSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.lblReadSpeed.AutoSize = true;
			this.lblReadSpeed.Location = new System.Drawing.Point(0, 59);
			this.lblReadSpeed.Margin = new System.Windows.Forms.Padding(0, 2, 3, 0);
			this.lblReadSpeed.Name = "lblReadSpeed";
			this.lblReadSpeed.Size = new System.Drawing.Size(93, 18);
			this.lblReadSpeed.TabIndex = 9;
			this.lblReadSpeed.Text = "Max Read Speed:";
			// 
			// txtReadSpeedInfo
			// 
			this.txtReadSpeedInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.txtReadSpeedInfo.BorderStyle = BorderStyle.None;
			this.txtReadSpeedInfo.Location = new System.Drawing.Point(99, 60);
			this.txtReadSpeedInfo.Name = "txtReadSpeedInfo";
			this.txtReadSpeedInfo.ReadOnly = true;
			this.txtReadSpeedInfo.Size = new System.Drawing.Size(228, 13);
			this.txtReadSpeedInfo.TabIndex = 10;
			this.txtReadSpeedInfo.Text = "NA (max.)";
			// 
			// txtWriteSpeedInfo
			// 
			this.txtWriteSpeedInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.txtWriteSpeedInfo.BorderStyle = BorderStyle.None;
			this.txtWriteSpeedInfo.Location = new System.Drawing.Point(99, 80);
			this.txtWriteSpeedInfo.Name = "txtWriteSpeedInfo";
			this.txtWriteSpeedInfo.ReadOnly = true;
			this.txtWriteSpeedInfo.Size = new System.Drawing.Size(228, 13);
			this.txtWriteSpeedInfo.TabIndex = 12;
			this.txtWriteSpeedInfo.Text = "NA (max.)";
			// 
			// chkCDRW
			// 
			this.chkCDRW.AutoCheck = false;
			this.chkCDRW.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkCDRW.Location = new System.Drawing.Point(14, 227);
			this.chkCDRW.Name = "chkCDRW";
			this.chkCDRW.Size = new System.Drawing.Size(63, 17);
			this.chkCDRW.TabIndex = 11;
			this.chkCDRW.TabStop = false;
			this.chkCDRW.Text = "CD-RW";
			// 
			// chkDVDplusR
			// 
			this.chkDVDplusR.AutoCheck = false;
			this.chkDVDplusR.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkDVDplusR.Location = new System.Drawing.Point(174, 181);
			this.chkDVDplusR.Name = "chkDVDplusR";
			this.chkDVDplusR.Size = new System.Drawing.Size(63, 17);
			this.chkDVDplusR.TabIndex = 14;
			this.chkDVDplusR.TabStop = false;
			this.chkDVDplusR.Text = "DVD+R";
			// 
			// chkDVDRW
			// 
			this.chkDVDRW.AutoCheck = false;
			this.chkDVDRW.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkDVDRW.Location = new System.Drawing.Point(89, 227);
			this.chkDVDRW.Name = "chkDVDRW";
			this.chkDVDRW.Size = new System.Drawing.Size(89, 17);
			this.chkDVDRW.TabIndex = 16;
			this.chkDVDRW.TabStop = false;
			this.chkDVDRW.Text = "DVD-RW";
			// 
			// chkDVDROM
			// 
			this.chkDVDROM.AutoCheck = false;
			this.chkDVDROM.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkDVDROM.Location = new System.Drawing.Point(89, 181);
			this.chkDVDROM.Name = "chkDVDROM";
			this.chkDVDROM.Size = new System.Drawing.Size(77, 17);
			this.chkDVDROM.TabIndex = 19;
			this.chkDVDROM.TabStop = false;
			this.chkDVDROM.Text = "DVD-ROM";
			// 
			// chkDVDplusRDL
			// 
			this.chkDVDplusRDL.AutoCheck = false;
			this.chkDVDplusRDL.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkDVDplusRDL.Location = new System.Drawing.Point(174, 227);
			this.chkDVDplusRDL.Name = "chkDVDplusRDL";
			this.chkDVDplusRDL.Size = new System.Drawing.Size(80, 17);
			this.chkDVDplusRDL.TabIndex = 20;
			this.chkDVDplusRDL.TabStop = false;
			this.chkDVDplusRDL.Text = "DVD+R DL";
			// 
			// chkDVDRAM
			// 
			this.chkDVDRAM.AutoCheck = false;
			this.chkDVDRAM.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkDVDRAM.Location = new System.Drawing.Point(174, 250);
			this.chkDVDRAM.Name = "chkDVDRAM";
			this.chkDVDRAM.Size = new System.Drawing.Size(76, 17);
			this.chkDVDRAM.TabIndex = 18;
			this.chkDVDRAM.TabStop = false;
			this.chkDVDRAM.Text = "DVD-RAM";
			// 
			// chkDVDplusRW
			// 
			this.chkDVDplusRW.AutoCheck = false;
			this.chkDVDplusRW.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkDVDplusRW.Location = new System.Drawing.Point(174, 204);
			this.chkDVDplusRW.Name = "chkDVDplusRW";
			this.chkDVDplusRW.Size = new System.Drawing.Size(74, 17);
			this.chkDVDplusRW.TabIndex = 15;
			this.chkDVDplusRW.TabStop = false;
			this.chkDVDplusRW.Text = "DVD+RW";
			// 
			// chkDVDR
			// 
			this.chkDVDR.AutoCheck = false;
			this.chkDVDR.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkDVDR.Location = new System.Drawing.Point(89, 204);
			this.chkDVDR.Name = "chkDVDR";
			this.chkDVDR.Size = new System.Drawing.Size(60, 17);
			this.chkDVDR.TabIndex = 13;
			this.chkDVDR.TabStop = false;
			this.chkDVDR.Text = "DVD-R";
			// 
			// chkCDR
			// 
			this.chkCDR.AutoCheck = false;
			this.chkCDR.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkCDR.Location = new System.Drawing.Point(14, 204);
			this.chkCDR.Name = "chkCDR";
			this.chkCDR.Size = new System.Drawing.Size(52, 17);
			this.chkCDR.TabIndex = 9;
			this.chkCDR.TabStop = false;
			this.chkCDR.Text = "CD-R";
			// 
			// sepMediaRead
			// 
			this.sepMediaRead.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.sepMediaRead.Location = new System.Drawing.Point(9, 155);
			this.sepMediaRead.Name = "sepMediaRead";
			this.sepMediaRead.Size = new System.Drawing.Size(436, 23);
			this.sepMediaRead.TabIndex = 12;
			this.sepMediaRead.Text = "Supported media for reading";
			// 
			// chkCDROM
			// 
			this.chkCDROM.AutoCheck = false;
			this.chkCDROM.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkCDROM.Location = new System.Drawing.Point(14, 181);
			this.chkCDROM.Name = "chkCDROM";
			this.chkCDROM.Size = new System.Drawing.Size(63, 17);
			this.chkCDROM.TabIndex = 21;
			this.chkCDROM.TabStop = false;
			this.chkCDROM.Text = "CD-ROM";
			// 
			// chkDVDRDL
			// 
			this.chkDVDRDL.AutoCheck = false;
			this.chkDVDRDL.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkDVDRDL.Location = new System.Drawing.Point(89, 250);
			this.chkDVDRDL.Name = "chkDVDRDL";
			this.chkDVDRDL.Size = new System.Drawing.Size(73, 17);
			this.chkDVDRDL.TabIndex = 22;
			this.chkDVDRDL.TabStop = false;
			this.chkDVDRDL.Text = "DVD-R DL";
			// 
			// chkHDDVDROM
			// 
			this.chkHDDVDROM.AutoCheck = false;
			this.chkHDDVDROM.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkHDDVDROM.Location = new System.Drawing.Point(262, 181);
			this.chkHDDVDROM.Name = "chkHDDVDROM";
			this.chkHDDVDROM.Size = new System.Drawing.Size(88, 17);
			this.chkHDDVDROM.TabIndex = 25;
			this.chkHDDVDROM.TabStop = false;
			this.chkHDDVDROM.Text = "HD-DVD-ROM";
			// 
			// chkHDDVDRW
			// 
			this.chkHDDVDRW.AutoCheck = false;
			this.chkHDDVDRW.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkHDDVDRW.Location = new System.Drawing.Point(262, 227);
			this.chkHDDVDRW.Name = "chkHDDVDRW";
			this.chkHDDVDRW.Size = new System.Drawing.Size(88, 17);
			this.chkHDDVDRW.TabIndex = 24;
			this.chkHDDVDRW.TabStop = false;
			this.chkHDDVDRW.Text = "HD-DVD-RW";
			// 
			// chkHDDVDR
			// 
			this.chkHDDVDR.AutoCheck = false;
			this.chkHDDVDR.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkHDDVDR.Location = new System.Drawing.Point(262, 204);
			this.chkHDDVDR.Name = "chkHDDVDR";
			this.chkHDDVDR.Size = new System.Drawing.Size(88, 17);
			this.chkHDDVDR.TabIndex = 23;
			this.chkHDDVDR.TabStop = false;
			this.chkHDDVDR.Text = "HD-DVD-R";
			// 
			// chkHDDVDRWDL
			// 
			this.chkHDDVDRWDL.AutoCheck = false;
			this.chkHDDVDRWDL.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkHDDVDRWDL.Location = new System.Drawing.Point(262, 273);
			this.chkHDDVDRWDL.Name = "chkHDDVDRWDL";
			this.chkHDDVDRWDL.Size = new System.Drawing.Size(99, 17);
			this.chkHDDVDRWDL.TabIndex = 26;
			this.chkHDDVDRWDL.TabStop = false;
			this.chkHDDVDRWDL.Text = "HD-DVD-RW DL";
			// 
			// chkHDDVDRDL
			// 
			this.chkHDDVDRDL.AutoCheck = false;
			this.chkHDDVDRDL.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkHDDVDRDL.Location = new System.Drawing.Point(262, 250);
			this.chkHDDVDRDL.Name = "chkHDDVDRDL";
			this.chkHDDVDRDL.Size = new System.Drawing.Size(88, 17);
			this.chkHDDVDRDL.TabIndex = 27;
			this.chkHDDVDRDL.TabStop = false;
			this.chkHDDVDRDL.Text = "HD-DVD-R DL";
			// 
			// chkBDRDL
			// 
			this.chkBDRDL.AutoCheck = false;
			this.chkBDRDL.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkBDRDL.Location = new System.Drawing.Point(374, 250);
			this.chkBDRDL.Name = "chkBDRDL";
			this.chkBDRDL.Size = new System.Drawing.Size(88, 17);
			this.chkBDRDL.TabIndex = 32;
			this.chkBDRDL.TabStop = false;
			this.chkBDRDL.Text = "BD-R DL";
			// 
			// chkBDREDL
			// 
			this.chkBDREDL.AutoCheck = false;
			this.chkBDREDL.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkBDREDL.Location = new System.Drawing.Point(374, 273);
			this.chkBDREDL.Name = "chkBDREDL";
			this.chkBDREDL.Size = new System.Drawing.Size(90, 17);
			this.chkBDREDL.TabIndex = 31;
			this.chkBDREDL.TabStop = false;
			this.chkBDREDL.Text = "BD-RE DL";
			// 
			// chkBDROM
			// 
			this.chkBDROM.AutoCheck = false;
			this.chkBDROM.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkBDROM.Location = new System.Drawing.Point(374, 181);
			this.chkBDROM.Name = "chkBDROM";
			this.chkBDROM.Size = new System.Drawing.Size(88, 17);
			this.chkBDROM.TabIndex = 30;
			this.chkBDROM.TabStop = false;
			this.chkBDROM.Text = "BD-ROM";
			// 
			// chkBDRE
			// 
			this.chkBDRE.AutoCheck = false;
			this.chkBDRE.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkBDRE.Location = new System.Drawing.Point(374, 227);
			this.chkBDRE.Name = "chkBDRE";
			this.chkBDRE.Size = new System.Drawing.Size(88, 17);
			this.chkBDRE.TabIndex = 29;
			this.chkBDRE.TabStop = false;
			this.chkBDRE.Text = "BD-RE";
			// 
			// chkBDR
			// 
			this.chkBDR.AutoCheck = false;
			this.chkBDR.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkBDR.Location = new System.Drawing.Point(374, 204);
			this.chkBDR.Name = "chkBDR";
			this.chkBDR.Size = new System.Drawing.Size(88, 17);
			this.chkBDR.TabIndex = 28;
			this.chkBDR.TabStop = false;
			this.chkBDR.Text = "BD-R";
			// 
			// sepMediaWrite
			// 
			this.sepMediaWrite.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.sepMediaWrite.Location = new System.Drawing.Point(9, 295);
			this.sepMediaWrite.Name = "sepMediaWrite";
			this.sepMediaWrite.Size = new System.Drawing.Size(436, 23);
			this.sepMediaWrite.TabIndex = 33;
			this.sepMediaWrite.Text = "Supported media for writing";
			// 
			// chkWriteBDRDL
			// 
			this.chkWriteBDRDL.AutoCheck = false;
			this.chkWriteBDRDL.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkWriteBDRDL.Location = new System.Drawing.Point(374, 367);
			this.chkWriteBDRDL.Name = "chkWriteBDRDL";
			this.chkWriteBDRDL.Size = new System.Drawing.Size(88, 17);
			this.chkWriteBDRDL.TabIndex = 54;
			this.chkWriteBDRDL.TabStop = false;
			this.chkWriteBDRDL.Text = "BD-R DL";
			// 
			// chkWriteBDREDL
			// 
			this.chkWriteBDREDL.AutoCheck = false;
			this.chkWriteBDREDL.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkWriteBDREDL.Location = new System.Drawing.Point(374, 390);
			this.chkWriteBDREDL.Name = "chkWriteBDREDL";
			this.chkWriteBDREDL.Size = new System.Drawing.Size(90, 17);
			this.chkWriteBDREDL.TabIndex = 53;
			this.chkWriteBDREDL.TabStop = false;
			this.chkWriteBDREDL.Text = "BD-RE DL";
			// 
			// chkWriteBDRE
			// 
			this.chkWriteBDRE.AutoCheck = false;
			this.chkWriteBDRE.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkWriteBDRE.Location = new System.Drawing.Point(374, 344);
			this.chkWriteBDRE.Name = "chkWriteBDRE";
			this.chkWriteBDRE.Size = new System.Drawing.Size(88, 17);
			this.chkWriteBDRE.TabIndex = 51;
			this.chkWriteBDRE.TabStop = false;
			this.chkWriteBDRE.Text = "BD-RE";
			// 
			// chkWriteBDR
			// 
			this.chkWriteBDR.AutoCheck = false;
			this.chkWriteBDR.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkWriteBDR.Location = new System.Drawing.Point(374, 321);
			this.chkWriteBDR.Name = "chkWriteBDR";
			this.chkWriteBDR.Size = new System.Drawing.Size(88, 17);
			this.chkWriteBDR.TabIndex = 50;
			this.chkWriteBDR.TabStop = false;
			this.chkWriteBDR.Text = "BD-R";
			// 
			// chkWriteDVDplusR
			// 
			this.chkWriteDVDplusR.AutoCheck = false;
			this.chkWriteDVDplusR.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkWriteDVDplusR.Location = new System.Drawing.Point(174, 321);
			this.chkWriteDVDplusR.Name = "chkWriteDVDplusR";
			this.chkWriteDVDplusR.Size = new System.Drawing.Size(63, 17);
			this.chkWriteDVDplusR.TabIndex = 37;
			this.chkWriteDVDplusR.TabStop = false;
			this.chkWriteDVDplusR.Text = "DVD+R";
			// 
			// chkWriteDVDplusRDL
			// 
			this.chkWriteDVDplusRDL.AutoCheck = false;
			this.chkWriteDVDplusRDL.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkWriteDVDplusRDL.Location = new System.Drawing.Point(174, 367);
			this.chkWriteDVDplusRDL.Name = "chkWriteDVDplusRDL";
			this.chkWriteDVDplusRDL.Size = new System.Drawing.Size(80, 17);
			this.chkWriteDVDplusRDL.TabIndex = 42;
			this.chkWriteDVDplusRDL.TabStop = false;
			this.chkWriteDVDplusRDL.Text = "DVD+R DL";
			// 
			// chkWriteDVDplusRW
			// 
			this.chkWriteDVDplusRW.AutoCheck = false;
			this.chkWriteDVDplusRW.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkWriteDVDplusRW.Location = new System.Drawing.Point(174, 344);
			this.chkWriteDVDplusRW.Name = "chkWriteDVDplusRW";
			this.chkWriteDVDplusRW.Size = new System.Drawing.Size(74, 17);
			this.chkWriteDVDplusRW.TabIndex = 38;
			this.chkWriteDVDplusRW.TabStop = false;
			this.chkWriteDVDplusRW.Text = "DVD+RW";
			// 
			// chkWriteHDDVDRDL
			// 
			this.chkWriteHDDVDRDL.AutoCheck = false;
			this.chkWriteHDDVDRDL.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkWriteHDDVDRDL.Location = new System.Drawing.Point(262, 367);
			this.chkWriteHDDVDRDL.Name = "chkWriteHDDVDRDL";
			this.chkWriteHDDVDRDL.Size = new System.Drawing.Size(88, 17);
			this.chkWriteHDDVDRDL.TabIndex = 49;
			this.chkWriteHDDVDRDL.TabStop = false;
			this.chkWriteHDDVDRDL.Text = "HD-DVD-R DL";
			// 
			// chkWriteHDDVDRWDL
			// 
			this.chkWriteHDDVDRWDL.AutoCheck = false;
			this.chkWriteHDDVDRWDL.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkWriteHDDVDRWDL.Location = new System.Drawing.Point(262, 390);
			this.chkWriteHDDVDRWDL.Name = "chkWriteHDDVDRWDL";
			this.chkWriteHDDVDRWDL.Size = new System.Drawing.Size(99, 17);
			this.chkWriteHDDVDRWDL.TabIndex = 48;
			this.chkWriteHDDVDRWDL.TabStop = false;
			this.chkWriteHDDVDRWDL.Text = "HD-DVD-RW DL";
			// 
			// chkWriteHDDVDRW
			// 
			this.chkWriteHDDVDRW.AutoCheck = false;
			this.chkWriteHDDVDRW.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkWriteHDDVDRW.Location = new System.Drawing.Point(262, 344);
			this.chkWriteHDDVDRW.Name = "chkWriteHDDVDRW";
			this.chkWriteHDDVDRW.Size = new System.Drawing.Size(88, 17);
			this.chkWriteHDDVDRW.TabIndex = 46;
			this.chkWriteHDDVDRW.TabStop = false;
			this.chkWriteHDDVDRW.Text = "HD-DVD-RW";
			// 
			// chkWriteHDDVDR
			// 
			this.chkWriteHDDVDR.AutoCheck = false;
			this.chkWriteHDDVDR.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkWriteHDDVDR.Location = new System.Drawing.Point(262, 321);
			this.chkWriteHDDVDR.Name = "chkWriteHDDVDR";
			this.chkWriteHDDVDR.Size = new System.Drawing.Size(88, 17);
			this.chkWriteHDDVDR.TabIndex = 45;
			this.chkWriteHDDVDR.TabStop = false;
			this.chkWriteHDDVDR.Text = "HD-DVD-R";
			// 
			// chkWriteDVDRDL
			// 
			this.chkWriteDVDRDL.AutoCheck = false;
			this.chkWriteDVDRDL.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkWriteDVDRDL.Location = new System.Drawing.Point(89, 367);
			this.chkWriteDVDRDL.Name = "chkWriteDVDRDL";
			this.chkWriteDVDRDL.Size = new System.Drawing.Size(73, 17);
			this.chkWriteDVDRDL.TabIndex = 44;
			this.chkWriteDVDRDL.TabStop = false;
			this.chkWriteDVDRDL.Text = "DVD-R DL";
			// 
			// chkWriteCDRW
			// 
			this.chkWriteCDRW.AutoCheck = false;
			this.chkWriteCDRW.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkWriteCDRW.Location = new System.Drawing.Point(14, 344);
			this.chkWriteCDRW.Name = "chkWriteCDRW";
			this.chkWriteCDRW.Size = new System.Drawing.Size(63, 17);
			this.chkWriteCDRW.TabIndex = 35;
			this.chkWriteCDRW.TabStop = false;
			this.chkWriteCDRW.Text = "CD-RW";
			// 
			// chkWriteDVDRW
			// 
			this.chkWriteDVDRW.AutoCheck = false;
			this.chkWriteDVDRW.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkWriteDVDRW.Location = new System.Drawing.Point(89, 344);
			this.chkWriteDVDRW.Name = "chkWriteDVDRW";
			this.chkWriteDVDRW.Size = new System.Drawing.Size(89, 17);
			this.chkWriteDVDRW.TabIndex = 39;
			this.chkWriteDVDRW.TabStop = false;
			this.chkWriteDVDRW.Text = "DVD-RW";
			// 
			// chkWriteCDR
			// 
			this.chkWriteCDR.AutoCheck = false;
			this.chkWriteCDR.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkWriteCDR.Location = new System.Drawing.Point(14, 321);
			this.chkWriteCDR.Name = "chkWriteCDR";
			this.chkWriteCDR.Size = new System.Drawing.Size(52, 17);
			this.chkWriteCDR.TabIndex = 34;
			this.chkWriteCDR.TabStop = false;
			this.chkWriteCDR.Text = "CD-R";
			// 
			// chkWriteDVDR
			// 
			this.chkWriteDVDR.AutoCheck = false;
			this.chkWriteDVDR.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkWriteDVDR.Location = new System.Drawing.Point(89, 321);
			this.chkWriteDVDR.Name = "chkWriteDVDR";
			this.chkWriteDVDR.Size = new System.Drawing.Size(60, 17);
			this.chkWriteDVDR.TabIndex = 36;
			this.chkWriteDVDR.TabStop = false;
			this.chkWriteDVDR.Text = "DVD-R";
			// 
			// chkWriteDVDRAM
			// 
			this.chkWriteDVDRAM.AutoCheck = false;
			this.chkWriteDVDRAM.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkWriteDVDRAM.Location = new System.Drawing.Point(174, 390);
			this.chkWriteDVDRAM.Name = "chkWriteDVDRAM";
			this.chkWriteDVDRAM.Size = new System.Drawing.Size(76, 17);
			this.chkWriteDVDRAM.TabIndex = 40;
			this.chkWriteDVDRAM.TabStop = false;
			this.chkWriteDVDRAM.Text = "DVD-RAM";
			// 
			// sepFeatures
			// 
			this.sepFeatures.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.sepFeatures.Location = new System.Drawing.Point(9, 413);
			this.sepFeatures.Name = "sepFeatures";
			this.sepFeatures.Size = new System.Drawing.Size(436, 23);
			this.sepFeatures.TabIndex = 55;
			this.sepFeatures.Text = "Features";
			// 
			// chkTestWrite
			// 
			this.chkTestWrite.AutoCheck = false;
			this.chkTestWrite.AutoSize = true;
			this.chkTestWrite.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkTestWrite.Location = new System.Drawing.Point(202, 462);
			this.chkTestWrite.Name = "chkTestWrite";
			this.chkTestWrite.Size = new System.Drawing.Size(108, 18);
			this.chkTestWrite.TabIndex = 57;
			this.chkTestWrite.TabStop = false;
			this.chkTestWrite.Text = "Write Simulation";
			// 
			// chkBufferProtection
			// 
			this.chkBufferProtection.AutoCheck = false;
			this.chkBufferProtection.AutoSize = true;
			this.chkBufferProtection.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkBufferProtection.Location = new System.Drawing.Point(202, 439);
			this.chkBufferProtection.Name = "chkBufferProtection";
			this.chkBufferProtection.Size = new System.Drawing.Size(203, 18);
			this.chkBufferProtection.TabIndex = 56;
			this.chkBufferProtection.TabStop = false;
			this.chkBufferProtection.Text = "Supports Buffer Underrun Protection";
			// 
			// chkDAOPW
			// 
			this.chkDAOPW.AutoCheck = false;
			this.chkDAOPW.AutoSize = true;
			this.chkDAOPW.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkDAOPW.Location = new System.Drawing.Point(14, 508);
			this.chkDAOPW.Name = "chkDAOPW";
			this.chkDAOPW.Size = new System.Drawing.Size(164, 18);
			this.chkDAOPW.TabIndex = 61;
			this.chkDAOPW.TabStop = false;
			this.chkDAOPW.Text = "Disc-At-Once RW (DAO 96)";
			// 
			// chkDAOPQ
			// 
			this.chkDAOPQ.AutoCheck = false;
			this.chkDAOPQ.AutoSize = true;
			this.chkDAOPQ.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkDAOPQ.Location = new System.Drawing.Point(14, 485);
			this.chkDAOPQ.Name = "chkDAOPQ";
			this.chkDAOPQ.Size = new System.Drawing.Size(160, 18);
			this.chkDAOPQ.TabIndex = 60;
			this.chkDAOPQ.TabStop = false;
			this.chkDAOPQ.Text = "Disc-At-Once PQ (DAO 16)";
			// 
			// chkSAO
			// 
			this.chkSAO.AutoCheck = false;
			this.chkSAO.AutoSize = true;
			this.chkSAO.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkSAO.Location = new System.Drawing.Point(14, 462);
			this.chkSAO.Name = "chkSAO";
			this.chkSAO.Size = new System.Drawing.Size(111, 18);
			this.chkSAO.TabIndex = 59;
			this.chkSAO.TabStop = false;
			this.chkSAO.Text = "Session-At-Once";
			// 
			// chkTAO
			// 
			this.chkTAO.AutoCheck = false;
			this.chkTAO.AutoSize = true;
			this.chkTAO.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkTAO.Location = new System.Drawing.Point(14, 439);
			this.chkTAO.Name = "chkTAO";
			this.chkTAO.Size = new System.Drawing.Size(102, 18);
			this.chkTAO.TabIndex = 58;
			this.chkTAO.TabStop = false;
			this.chkTAO.Text = "Track-At-Once";
			// 
			// DriveInfoDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(457, 565);
			this.Controls.Add(this.chkDAOPW);
			this.Controls.Add(this.chkDAOPQ);
			this.Controls.Add(this.chkSAO);
			this.Controls.Add(this.chkTAO);
			this.Controls.Add(this.chkTestWrite);
			this.Controls.Add(this.chkBufferProtection);
			this.Controls.Add(this.sepFeatures);
			this.Controls.Add(this.chkWriteBDRDL);
			this.Controls.Add(this.chkWriteBDREDL);
			this.Controls.Add(this.chkWriteBDRE);
			this.Controls.Add(this.chkWriteBDR);
			this.Controls.Add(this.chkWriteDVDplusR);
			this.Controls.Add(this.chkWriteDVDplusRDL);
			this.Controls.Add(this.chkWriteDVDplusRW);
			this.Controls.Add(this.chkWriteHDDVDRDL);
			this.Controls.Add(this.chkWriteHDDVDRWDL);
			this.Controls.Add(this.chkWriteHDDVDRW);
			this.Controls.Add(this.chkWriteHDDVDR);
			this.Controls.Add(this.chkWriteDVDRDL);
			this.Controls.Add(this.chkWriteCDRW);
			this.Controls.Add(this.chkWriteDVDRW);
			this.Controls.Add(this.chkWriteCDR);
			this.Controls.Add(this.chkWriteDVDR);
			this.Controls.Add(this.chkWriteDVDRAM);
			this.Controls.Add(this.sepMediaWrite);
			this.Controls.Add(this.chkBDRDL);
			this.Controls.Add(this.chkBDREDL);
			this.Controls.Add(this.chkBDROM);
			this.Controls.Add(this.chkBDRE);
			this.Controls.Add(this.chkBDR);
			this.Controls.Add(this.chkDVDplusR);
			this.Controls.Add(this.chkDVDplusRDL);
			this.Controls.Add(this.chkDVDplusRW);
			this.Controls.Add(this.chkHDDVDRDL);
			this.Controls.Add(this.chkHDDVDRWDL);
			this.Controls.Add(this.chkHDDVDROM);
			this.Controls.Add(this.chkHDDVDRW);
			this.Controls.Add(this.chkHDDVDR);
			this.Controls.Add(this.chkDVDRDL);
			this.Controls.Add(this.chkCDROM);
			this.Controls.Add(this.sepMediaRead);
			this.Controls.Add(this.chkCDRW);
			this.Controls.Add(this.tableLayoutPanel2);
			this.Controls.Add(this.cmdClose);
			this.Controls.Add(this.picIcon);
			this.Controls.Add(this.chkDVDRW);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.chkDVDROM);
			this.Controls.Add(this.chkCDR);
			this.Controls.Add(this.chkDVDR);
			this.Controls.Add(this.chkDVDRAM);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DriveInfoDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Device Information";
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
