using System;
using System.Drawing;
using System.Windows.Forms;
using CDBurnerXP.Controls;
using CDBurnerXP.Forms;
using CDBurnerXP.Burning;

#region Using directives
#endregion

namespace CDBurnerXP.Forms
{
	public partial class FileSystemDialog
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.bCancel = new System.Windows.Forms.Button();
			this.bOK = new System.Windows.Forms.Button();
			this.lblInfo = new System.Windows.Forms.Label();
			this.lblFileSystem = new System.Windows.Forms.Label();
			this.cboFileSystem = new System.Windows.Forms.ComboBox();
			this.cboUdfVersion = new System.Windows.Forms.ComboBox();
			this.lblUdfVersion = new System.Windows.Forms.Label();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.separator1 = new CDBurnerXP.Controls.Separator();
			this.olvRestrictions = new CDBurnerXP.Controls.ObjectListView();
			this.colLimitation = new CDBurnerXP.Controls.OLVColumn();
			this.colSolution = new CDBurnerXP.Controls.OLVColumn();
			this.linkFileSystems = new CDBurnerXP.Controls.WebLink();
			this.tableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.olvRestrictions)).BeginInit();
			this.SuspendLayout();
			// 
			// bCancel
			// 
			this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bCancel.Location = new System.Drawing.Point(333, 263);
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new System.Drawing.Size(75, 23);
			this.bCancel.TabIndex = 6;
			this.bCancel.Text = "Cancel";
			this.bCancel.UseVisualStyleBackColor = true;
			// 
			// bOK
			// 
			this.bOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.bOK.Location = new System.Drawing.Point(252, 263);
			this.bOK.Name = "bOK";
			this.bOK.Size = new System.Drawing.Size(75, 23);
			this.bOK.TabIndex = 5;
			this.bOK.Text = "OK";
			this.bOK.UseVisualStyleBackColor = true;
			this.bOK.Click += new System.EventHandler(this.bOK_Click);
			// 
			// lblInfo
			// 
			this.lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblInfo.Location = new System.Drawing.Point(12, 9);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(396, 31);
			this.lblInfo.TabIndex = 0;
			this.lblInfo.Text = "Depending on the file system you use, there are limitations to the layout of the" +
    " disc.";
			
			// 
			// lblFileSystem
			// 
			this.lblFileSystem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.lblFileSystem.AutoSize = true;
			this.lblFileSystem.Location = new System.Drawing.Point(0, 0);
			this.lblFileSystem.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.lblFileSystem.Name = "lblFileSystem";
			this.lblFileSystem.Size = new System.Drawing.Size(61, 27);
			this.lblFileSystem.TabIndex = 0;
			this.lblFileSystem.Text = "&File system:";
			this.lblFileSystem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cboFileSystem
			// 
			this.cboFileSystem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.cboFileSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboFileSystem.FormattingEnabled = true;
			this.cboFileSystem.Items.AddRange(new object[] {
            "ISO 9660 / Joliet",
            "UDF"});
			this.cboFileSystem.Location = new System.Drawing.Point(64, 3);
			this.cboFileSystem.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.cboFileSystem.Name = "cboFileSystem";
			this.cboFileSystem.Size = new System.Drawing.Size(173, 21);
			this.cboFileSystem.TabIndex = 1;
			this.cboFileSystem.SelectedIndexChanged += new System.EventHandler(this.cboFileSystem_SelectedIndexChanged);
			// 
			// cboUdfVersion
			// 
			this.cboUdfVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.cboUdfVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboUdfVersion.Enabled = false;
			this.cboUdfVersion.FormattingEnabled = true;
			this.cboUdfVersion.Items.AddRange(new object[] {
            "1.02",
            "1.50",
            "2.00",
            "2.01",
            "2.50",
            "2.60"});
			this.cboUdfVersion.Location = new System.Drawing.Point(64, 30);
			this.cboUdfVersion.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.cboUdfVersion.Name = "cboUdfVersion";
			this.cboUdfVersion.Size = new System.Drawing.Size(173, 21);
			this.cboUdfVersion.TabIndex = 3;
			this.cboUdfVersion.SelectedIndexChanged += new System.EventHandler(this.cboUdfVersion_SelectedIndexChanged);
			// 
			// lblUdfVersion
			// 
			this.lblUdfVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.lblUdfVersion.AutoSize = true;
			this.lblUdfVersion.Location = new System.Drawing.Point(0, 27);
			this.lblUdfVersion.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.lblUdfVersion.Name = "lblUdfVersion";
			this.lblUdfVersion.Size = new System.Drawing.Size(45, 27);
			this.lblUdfVersion.TabIndex = 2;
			this.lblUdfVersion.Text = "&Version:";
			this.lblUdfVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel.ColumnCount = 2;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel.Controls.Add(this.lblFileSystem, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.cboUdfVersion, 1, 1);
			this.tableLayoutPanel.Controls.Add(this.cboFileSystem, 1, 0);
			this.tableLayoutPanel.Controls.Add(this.lblUdfVersion, 0, 1);
			this.tableLayoutPanel.Location = new System.Drawing.Point(12, 43);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 2;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.Size = new System.Drawing.Size(396, 54);
			this.tableLayoutPanel.TabIndex = 1;
			// 
			// separator1
			// 
			this.separator1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.separator1.Location = new System.Drawing.Point(12, 111);
			this.separator1.Name = "separator1";
			this.separator1.Size = new System.Drawing.Size(396, 23);
			this.separator1.TabIndex = 2;
			this.separator1.Text = "Resulting restrictions";
			// 
			// olvRestrictions
			// 
			this.olvRestrictions.AllColumns.Add(this.colLimitation);
			this.olvRestrictions.AllColumns.Add(this.colSolution);
			this.olvRestrictions.AlternateRowBackColor = System.Drawing.Color.Empty;
			this.olvRestrictions.AlwaysGroupByColumn = null;
			this.olvRestrictions.AlwaysGroupBySortOrder = System.Windows.Forms.SortOrder.None;
			this.olvRestrictions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.olvRestrictions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colLimitation,
            this.colSolution});
			this.olvRestrictions.EmptyListMsg = "No notable restrictions";
			this.olvRestrictions.FullRowSelect = true;
			this.olvRestrictions.HighlightBackgroundColor = System.Drawing.Color.Empty;
			this.olvRestrictions.HighlightForegroundColor = System.Drawing.Color.Empty;
			this.olvRestrictions.LastSortColumn = null;
			this.olvRestrictions.LastSortOrder = System.Windows.Forms.SortOrder.None;
			this.olvRestrictions.Location = new System.Drawing.Point(15, 137);
			this.olvRestrictions.Name = "olvRestrictions";
			this.olvRestrictions.ShowGroups = false;
			this.olvRestrictions.ShowItemToolTips = true;
			this.olvRestrictions.ShowSortIndicators = false;
			this.olvRestrictions.Size = new System.Drawing.Size(393, 103);
			this.olvRestrictions.TabIndex = 3;
			this.olvRestrictions.UseCompatibleStateImageBehavior = false;
			this.olvRestrictions.View = System.Windows.Forms.View.Details;
			// 
			// colLimitation
			// 
			this.colLimitation.AspectName = "Limitation";
			this.colLimitation.Text = "Limitation";
			this.colLimitation.Width = 207;
			// 
			// colSolution
			// 
			this.colSolution.AspectName = "Solution";
			this.colSolution.Text = "Solution";
			this.colSolution.Width = 165;
			// 
			// linkFileSystems
			// 
			this.linkFileSystems.AutoSize = true;
			this.linkFileSystems.Location = new System.Drawing.Point(12, 268);
			this.linkFileSystems.Name = "linkFileSystems";
			this.linkFileSystems.Size = new System.Drawing.Size(156, 13);
			this.linkFileSystems.TabIndex = 7;
			this.linkFileSystems.TabStop = true;
			this.linkFileSystems.Text = "Which restrictions are possible?";
			this.linkFileSystems.Url = "http://discburner.example/help/Appendices/filesystem";
			// 
			// FileSystemDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(420, 298);
			this.Controls.Add(this.linkFileSystems);
			this.Controls.Add(this.olvRestrictions);
			this.Controls.Add(this.separator1);
			this.Controls.Add(this.tableLayoutPanel);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.bOK);
			this.Controls.Add(this.bCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FileSystemDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "File System Settings";
			this.tableLayoutPanel.ResumeLayout(false);
			this.tableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.olvRestrictions)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Button bCancel;
		private System.Windows.Forms.Button bOK;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Label lblFileSystem;
		private System.Windows.Forms.ComboBox cboFileSystem;
		private System.Windows.Forms.ComboBox cboUdfVersion;
		private System.Windows.Forms.Label lblUdfVersion;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private CDBurnerXP.Controls.Separator separator1;
		private CDBurnerXP.Controls.ObjectListView olvRestrictions;
		private CDBurnerXP.Controls.OLVColumn colLimitation;
		private CDBurnerXP.Controls.OLVColumn colSolution;
		private CDBurnerXP.Controls.WebLink linkFileSystems;
	}
}
