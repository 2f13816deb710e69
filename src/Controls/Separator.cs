/*
 * Paints its text at the top left and an etched line from just after the text to the right edge,
 * half a text height down.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CDBurnerXP.Controls
{
    /// <summary>
    /// A caption followed by a horizontal line, dividing groups of controls.
    /// </summary>
    public class Separator : Control
    {
        public Separator()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
            TabStop = false;
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            // The text is drawn only in OnPaint, so a new text needs a repaint.
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Size textSize = TextRenderer.MeasureText(e.Graphics, Text, Font);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Point(0, 0), ForeColor);
            int y = textSize.Height / 2;
            // Without text the line starts at the left edge; otherwise 2 px after the text.
            int x = string.IsNullOrEmpty(Text) ? 0 : textSize.Width + 2;
            e.Graphics.DrawLine(SystemPens.ControlDark, x, y, Width, y);
            e.Graphics.DrawLine(SystemPens.ControlLightLight, x, y + 1, Width, y + 1);
        }
    }
}
