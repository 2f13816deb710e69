using System;
using System.Drawing;
using System.Windows.Forms;

namespace CDBurnerXP
{
    public static class Utility
    {
        /// <summary>
        /// The time span cut to whole seconds.
        /// </summary>
        public static TimeSpan TimeSpanSeconds(TimeSpan span)
        {
            return TimeSpan.FromSeconds(Math.Floor(span.TotalSeconds));
        }

        /// <summary>
        /// Shortens text by putting "..." in its middle until it, followed by suffix, fits into
        /// width pixels in the font.
        /// </summary>
        public static string CompactString(string text, int width, Font font, string suffix)
        {
            string result = text + suffix;
            for (int cut = 1; cut < text.Length && TextRenderer.MeasureText(result, font).Width > width; cut++)
            {
                int keep = text.Length - cut;
                result = text.Substring(0, keep / 2) + "..." + text.Substring(text.Length - (keep - keep / 2)) + suffix;
            }
            return result;
        }
    }
}
