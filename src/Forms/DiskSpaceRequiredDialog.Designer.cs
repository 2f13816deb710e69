namespace CDBurnerXP.Forms
{
    partial class DiskSpaceRequiredDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bCancel = new System.Windows.Forms.Button();
            this.tblInformation = new System.Windows.Forms.TableLayoutPanel();
            this.lblLocation = new System.Windows.Forms.Label();
            this.lblValueRequired = new System.Windows.Forms.Label();
            this.lblRequiredSpace = new System.Windows.Forms.Label();
            this.lblAvailableSpace = new System.Windows.Forms.Label();
            this.lblValueAvailable = new System.Windows.Forms.Label();
            this.lblValueLocation = new System.Windows.Forms.Label();
            this.tmrRefresh = new System.Windows.Forms.Timer(this.components);
            this.lblDesc = new System.Windows.Forms.Label();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.tblInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // bCancel
            // 
            this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bCancel.Location = new System.Drawing.Point(269, 138);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 0;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            // 
            // tblInformation
            // 
            this.tblInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tblInformation.AutoSize = true;
            this.tblInformation.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblInformation.ColumnCount = 2;
            this.tblInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblInformation.Controls.Add(this.lblLocation, 0, 2);
            this.tblInformation.Controls.Add(this.lblValueRequired, 1, 1);
            this.tblInformation.Controls.Add(this.lblRequiredSpace, 0, 1);
            this.tblInformation.Controls.Add(this.lblAvailableSpace, 0, 0);
            this.tblInformation.Controls.Add(this.lblValueAvailable, 1, 0);
            this.tblInformation.Controls.Add(this.lblValueLocation, 1, 2);
            this.tblInformation.Location = new System.Drawing.Point(12, 69);
            this.tblInformation.Name = "tblInformation";
            this.tblInformation.RowCount = 3;
            this.tblInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblInformation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblInformation.Size = new System.Drawing.Size(332, 54);
            this.tblInformation.TabIndex = 1;
            // 
            // lblLocation
            // 
            this.lblLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lblLocation.AutoSize = true;
            this.lblLocation.Location = new System.Drawing.Point(3, 34);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.lblLocation.Size = new System.Drawing.Size(105, 20);
            this.lblLocation.TabIndex = 4;
            this.lblLocation.Text = "Required at location:";
            this.lblLocation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblValueRequired
            // 
            this.lblValueRequired.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lblValueRequired.AutoSize = true;
            this.lblValueRequired.ForeColor = System.Drawing.Color.Red;
            this.lblValueRequired.Location = new System.Drawing.Point(114, 17);
            this.lblValueRequired.Name = "lblValueRequired";
            this.lblValueRequired.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.lblValueRequired.Size = new System.Drawing.Size(0, 17);
            this.lblValueRequired.TabIndex = 6;
            this.lblValueRequired.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRequiredSpace
            // 
            this.lblRequiredSpace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lblRequiredSpace.AutoSize = true;
            this.lblRequiredSpace.Location = new System.Drawing.Point(3, 17);
            this.lblRequiredSpace.Name = "lblRequiredSpace";
            this.lblRequiredSpace.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.lblRequiredSpace.Size = new System.Drawing.Size(85, 17);
            this.lblRequiredSpace.TabIndex = 4;
            this.lblRequiredSpace.Text = "Required space:";
            this.lblRequiredSpace.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAvailableSpace
            // 
            this.lblAvailableSpace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lblAvailableSpace.AutoSize = true;
            this.lblAvailableSpace.Location = new System.Drawing.Point(3, 0);
            this.lblAvailableSpace.Name = "lblAvailableSpace";
            this.lblAvailableSpace.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.lblAvailableSpace.Size = new System.Drawing.Size(85, 17);
            this.lblAvailableSpace.TabIndex = 3;
            this.lblAvailableSpace.Text = "Available space:";
            this.lblAvailableSpace.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblValueAvailable
            // 
            this.lblValueAvailable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lblValueAvailable.AutoSize = true;
            this.lblValueAvailable.Location = new System.Drawing.Point(114, 0);
            this.lblValueAvailable.Name = "lblValueAvailable";
            this.lblValueAvailable.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.lblValueAvailable.Size = new System.Drawing.Size(0, 17);
            this.lblValueAvailable.TabIndex = 5;
            this.lblValueAvailable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblValueLocation
            // 
            this.lblValueLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lblValueLocation.AutoSize = true;
            this.lblValueLocation.Location = new System.Drawing.Point(114, 34);
            this.lblValueLocation.Name = "lblValueLocation";
            this.lblValueLocation.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.lblValueLocation.Size = new System.Drawing.Size(0, 20);
            this.lblValueLocation.TabIndex = 7;
            this.lblValueLocation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tmrRefresh
            // 
            this.tmrRefresh.Enabled = true;
            this.tmrRefresh.Interval = 2000;
            this.tmrRefresh.Tick += new System.EventHandler(this.tmrRefresh_Tick);
            // 
            // lblDesc
            // 
            this.lblDesc.Location = new System.Drawing.Point(66, 12);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(281, 54);
            this.lblDesc.TabIndex = 2;
            this.lblDesc.Text = "There is not currently enough free disk space available to continue the operation. Please try to free up some more space by deleting or moving unnecessary files.";
            // 
            // picIcon
            // 
            this.picIcon.Image = global::CsLib.Properties.Resources.DiskSpaceLow;
            this.picIcon.Location = new System.Drawing.Point(12, 12);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(48, 48);
            this.picIcon.TabIndex = 3;
            this.picIcon.TabStop = false;
            // 
            // DiskSpaceRequiredDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(356, 173);
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.lblDesc);
            this.Controls.Add(this.tblInformation);
            this.Controls.Add(this.bCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DiskSpaceRequiredDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Disk Space Required";
            this.tblInformation.ResumeLayout(false);
            this.tblInformation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.TableLayoutPanel tblInformation;
        private System.Windows.Forms.Timer tmrRefresh;
        private System.Windows.Forms.Label lblRequiredSpace;
        private System.Windows.Forms.Label lblAvailableSpace;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.PictureBox picIcon;
        private System.Windows.Forms.Label lblValueRequired;
        private System.Windows.Forms.Label lblValueAvailable;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.Label lblValueLocation;
    }
}
