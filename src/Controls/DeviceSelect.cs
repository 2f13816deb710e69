using System.ComponentModel;
using System.Windows.Forms;
using CDBurnerXP.Burning;
using RocketDivision.StarBurnX;

namespace CDBurnerXP.Controls
{
    /// <summary>
    /// Drop-down list of the burning engine's drives; writers only unless IncludeReadonly is set.
    /// The list is read again when the control is shown, keeping the selection or taking the first
    /// drive.
    /// </summary>
    public class DeviceSelect : ComboBox
    {
        private bool m_IncludeReadonly;

        private class DeviceItem
        {
            public readonly Drive Drive;

            public DeviceItem(Drive drive)
            {
                Drive = drive;
            }

            public override string ToString()
            {
                return BurningEngine.FormatDevice(Drive);
            }
        }

        public DeviceSelect()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            FillDevices();
        }

        [DefaultValue(false)]
        public bool IncludeReadonly
        {
            get { return m_IncludeReadonly; }
            set
            {
                m_IncludeReadonly = value;
                FillDevices();
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Drive SelectedDevice
        {
            get
            {
                DeviceItem item = SelectedItem as DeviceItem;
                return item == null ? null : item.Drive;
            }
            set
            {
                foreach (DeviceItem item in Items)
                {
                    if (item.Drive == value)
                    {
                        SelectedItem = item;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// The letter of the selected drive, e.g. "E:"; a letter that names no drive in the list
        /// leaves the selection as it is.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SelectedDeviceLetter
        {
            get
            {
                Drive drive = SelectedDevice;
                return drive == null ? null : drive.DriveLetter;
            }
            set { SelectedDevice = BurningEngine.GetStarBurnDriveByLetter(value); }
        }

        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            FillDevices();
        }

        private void FillDevices()
        {
            Drive selected = SelectedDevice;
            Items.Clear();
            foreach (Drive drive in BurningEngine.Drives)
            {
                if (m_IncludeReadonly || drive.DriveInfo.SupportedMediaWrite != 0)
                {
                    Items.Add(new DeviceItem(drive));
                }
            }

            SelectedDevice = selected;
            if (SelectedIndex < 0 && Items.Count > 0)
            {
                SelectedIndex = 0;
            }
        }
    }
}
