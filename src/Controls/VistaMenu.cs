using System.ComponentModel;
using System.Windows.Forms;

namespace CDBurnerXP.Controls
{
    /// <summary>
    /// Extends the menus of a form with images, as Windows Vista draws them; the designer
    /// initialises it with its form.
    /// </summary>
    public class VistaMenu : Component, ISupportInitialize
    {
        public VistaMenu(IContainer container)
        {
            container.Add(this);
        }

        public ContainerControl ContainerControl { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
