using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace CDBurnerXP.IO
{
    /// <summary>
    /// Puts data on the clipboard, trying again while another program holds it.
    /// </summary>
    public static class SafeClipboard
    {
        public static void SetData(object data, bool copy)
        {
            for (int attempt = 0; attempt < 5; attempt++)
            {
                try
                {
                    Clipboard.SetDataObject(data, copy);
                    return;
                }
                catch (ExternalException)
                {
                    Thread.Sleep(100);
                }
            }
        }
    }
}
