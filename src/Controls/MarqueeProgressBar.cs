using System.Windows.Forms;

namespace CDBurnerXP.Controls
{
    /// <summary>
    /// A progress bar that can switch to a running marquee while the progress is unknown.
    /// </summary>
    public class MarqueeProgressBar : ProgressBar
    {
        public bool ShowMarquee
        {
            get { return Style == ProgressBarStyle.Marquee; }
            set { Style = value ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks; }
        }
    }
}
