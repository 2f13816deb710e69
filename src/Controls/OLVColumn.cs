using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace CDBurnerXP.Controls
{
    public delegate object AspectGetterDelegate(object rowObject);

    public delegate object ImageGetterDelegate(object rowObject);

    /// <summary>
    /// A column of an ObjectListView: its text comes from AspectGetter, else from the row object's
    /// property or field named AspectName; the first column's image index from ImageGetter.
    /// </summary>
    public class OLVColumn : ColumnHeader
    {
        [DefaultValue(null)]
        public string AspectName { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AspectGetterDelegate AspectGetter { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ImageGetterDelegate ImageGetter { get; set; }

        /// <summary>
        /// Draws the column's cells when the list is owner drawn.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BarRenderer Renderer { get; set; }

        /// <summary>
        /// The column takes the width the other columns leave.
        /// </summary>
        [DefaultValue(false)]
        public bool FillsFreeSpace { get; set; }

        public object GetValue(object rowObject)
        {
            if (AspectGetter != null)
                return AspectGetter(rowObject);
            if (string.IsNullOrEmpty(AspectName))
                return null;

            PropertyInfo property = rowObject.GetType().GetProperty(AspectName);
            if (property != null)
                return property.GetValue(rowObject, null);
            FieldInfo field = rowObject.GetType().GetField(AspectName);
            return field == null ? null : field.GetValue(rowObject);
        }
    }
}
