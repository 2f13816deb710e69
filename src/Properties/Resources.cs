using System.Drawing;
using System.Globalization;
using System.Resources;

namespace CsLib.Properties
{
    /// <summary>
    /// The images of Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                    resourceManager = new ResourceManager("CsLib.Properties.Resources", typeof(Resources).Assembly);
                return resourceManager;
            }
        }

        internal static CultureInfo Culture { get; set; }

        private static Bitmap GetBitmap(string name)
        {
            return (Bitmap)ResourceManager.GetObject(name, Culture);
        }

        internal static Bitmap DiscInformation { get { return GetBitmap("DiscInformation"); } }
        internal static Bitmap DiskSpaceLow { get { return GetBitmap("DiskSpaceLow"); } }
        internal static Bitmap Session { get { return GetBitmap("Session"); } }
        internal static Bitmap Track { get { return GetBitmap("Track"); } }
        internal static Bitmap SymbolCheck { get { return GetBitmap("SymbolCheck"); } }
        internal static Bitmap SymbolDelete { get { return GetBitmap("SymbolDelete"); } }
        internal static Bitmap SymbolInformation { get { return GetBitmap("SymbolInformation"); } }
    }
}
