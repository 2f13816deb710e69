using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CDBurnerXP.Burning;
using CDBurnerXP.Forms;
using RocketDivision.StarBurnX;

namespace CDBurnerXP.Controls
{
    /// <summary>
    /// Drop-down list of the write speeds the chosen drive offers for its medium, "Maximum" first.
    /// The chosen speed is kept when the list is read again.
    /// </summary>
    public class SpeedSelect : ComboBox
    {
        private Drive m_Drive;
        private long m_LastWriteSpeed = -1;

        private class SpeedItem
        {
            public readonly int Speed;
            public readonly string ShortText;

            public SpeedItem(int speed, double baseSpeed)
            {
                Speed = speed;
                ShortText = speed < 0 ? BaseForm.RM.GetString("Maximum") : Math.Round(speed / baseSpeed) + "x";
            }

            public override string ToString()
            {
                return Speed < 0 ? ShortText : string.Format("{0} ({1:0,0} KB/s)", ShortText, Speed);
            }
        }

        public SpeedSelect()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            UpdateBurningSpeeds();
        }

        /// <summary>
        /// Text put before each speed.
        /// </summary>
        [DefaultValue("")]
        public string BurnSpeedLabel { get; set; } = string.Empty;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string BurnSpeedDeviceLetter
        {
            set
            {
                m_Drive = BurningEngine.GetStarBurnDriveByLetter(value);
                UpdateBurningSpeeds();
            }
        }

        /// <summary>
        /// The speed (KB/s, -1 for the maximum) to choose when the list offers it.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public long SetLastWriteSpeed
        {
            set
            {
                m_LastWriteSpeed = value;
                SelectLastWriteSpeed();
            }
        }

        /// <summary>
        /// The chosen speed in KB/s; -1 for the maximum.
        /// </summary>
        public int WriteSpeedLongValue
        {
            get { return SelectedItem == null ? -1 : ((SpeedItem)SelectedItem).Speed; }
        }

        /// <summary>
        /// The chosen speed as a factor, e.g. "8x".
        /// </summary>
        public string WriteSpeedShortValue
        {
            get { return SelectedItem == null ? string.Empty : ((SpeedItem)SelectedItem).ShortText; }
        }

        public string WriteSpeedDescription
        {
            get { return SelectedItem == null ? string.Empty : BurnSpeedLabel + SelectedItem; }
        }

        /// <summary>
        /// Reads the speeds of the drive's current medium again.
        /// </summary>
        public void UpdateBurningSpeeds()
        {
            Items.Clear();
            Items.Add(new SpeedItem(-1, 1));
            if (m_Drive != null)
            {
                try
                {
                    int[] speeds = m_Drive.WriteSpeeds;
                    double baseSpeed = m_Drive.DiscInfo.IsCDMediaType() ? DiscType.CDBaseSpeedInKBs : DiscType.DVDBaseSpeedInKBs;
                    for (int i = speeds.Length - 1; i >= 0; i--)
                    {
                        Items.Add(new SpeedItem(speeds[i], baseSpeed));
                    }
                }
                catch (COMException)
                {
                }
            }
            SelectLastWriteSpeed();
        }

        private void SelectLastWriteSpeed()
        {
            SelectedIndex = 0;
            for (int i = 0; i < Items.Count; i++)
            {
                if (((SpeedItem)Items[i]).Speed == m_LastWriteSpeed)
                {
                    SelectedIndex = i;
                }
            }
        }

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            base.OnSelectionChangeCommitted(e);
            m_LastWriteSpeed = WriteSpeedLongValue;
        }
    }
}
