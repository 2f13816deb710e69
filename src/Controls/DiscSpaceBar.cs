/*
 * Paints a bordered bar whose filled part is CurrentValue over MaxValue; each setter repaints at
 * once.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CDBurnerXP.Controls
{
    /// <summary>
    /// A bar that shows how much of a disc's space is used; the used part turns red when it is
    /// more than the disc holds.
    /// </summary>
    public class DiscSpaceBar : Control
    {
        private float m_MaxValue;
        private float m_CurrentValue;

        public DiscSpaceBar()
        {
            // ResizeRedraw repaints the whole bar on a size change, since the fill depends on the
            // width.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        [DefaultValue(0F)]
        public float MaxValue
        {
            get { return m_MaxValue; }
            set
            {
                m_MaxValue = value;
                Invalidate();
            }
        }

        [DefaultValue(0F)]
        public float CurrentValue
        {
            get { return m_CurrentValue; }
            set
            {
                m_CurrentValue = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // One pixel less than the size, because DrawRectangle's border covers width + 1
            // pixels.
            Rectangle bounds = new Rectangle(0, 0, Width - 1, Height - 1);
            e.Graphics.FillRectangle(SystemBrushes.Window, bounds);
            // With MaxValue zero or below only the background and border are drawn.
            if (m_MaxValue > 0)
            {
                float share = m_CurrentValue / m_MaxValue;
                // A share over 1 is capped to the full width and drawn red; e.g. 800 of 700 fills
                // all of it in red, 350 of 700 fills half in green.
                int used = (int)(bounds.Width * (share > 1 ? 1 : share));
                e.Graphics.FillRectangle(share > 1 ? Brushes.Firebrick : Brushes.SeaGreen, 0, 0, used, bounds.Height);
            }
            e.Graphics.DrawRectangle(SystemPens.ControlDark, bounds);
        }
    }
}
