/*
 * Fills a cell in proportion to where its value lies in the range, with a border around the bar.
 */
using System;
using System.Drawing;

namespace CDBurnerXP.Controls
{
    /// <summary>
    /// Draws a cell's number as a bar between a minimum and a maximum.
    /// </summary>
    public class BarRenderer
    {
        private readonly int m_Minimum;
        private readonly int m_Maximum;

        public BarRenderer(int minimum, int maximum)
        {
            m_Minimum = minimum;
            m_Maximum = maximum;
        }

        public void Render(Graphics graphics, Rectangle cell, object value)
        {
            Rectangle frame = new Rectangle(cell.X + 2, cell.Y + 2, cell.Width - 5, cell.Height - 5);
            // Math.Max keeps the divisor at least 1 for an empty range; e.g. range 0 to 100, value
            // 25 and a 100 px frame fill 25 px, and values outside the range give an empty or full
            // bar.
            double share = (Convert.ToDouble(value) - m_Minimum) / Math.Max(1, m_Maximum - m_Minimum);
            share = Math.Max(0, Math.Min(1, share));
            graphics.FillRectangle(Brushes.SeaGreen, frame.X, frame.Y, (int)(frame.Width * share), frame.Height);
            graphics.DrawRectangle(SystemPens.ControlDark, frame);
        }
    }
}
