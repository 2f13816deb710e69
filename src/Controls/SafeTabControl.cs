using System.Windows.Forms;

namespace CDBurnerXP.Controls
{
    /// <summary>
    /// The tab control of the burning dialogs; the program switches its tabs between options and
    /// progress.
    /// </summary>
    public class SafeTabControl : TabControl
    {
    }
}
