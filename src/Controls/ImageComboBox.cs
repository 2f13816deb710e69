/*
 * Draws each combo box entry as an optional image from ImageList followed by its text. ItemImages
 * maps item positions to ImageList positions and is read during OnDrawItem. Items without a map
 * entry, or any item while ImageList is null, get text only.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Collections.Generic;

namespace CDBurnerXP.Controls
{
	public class ImageComboBox : ComboBox
	{
		/// <summary>
		/// Keys are item indexes in Items and values are image indexes in imageList; the dictionary
		/// is exposed through ItemImages for callers to fill.
		/// </summary>
		private Dictionary<int, int> itemImages = new Dictionary<int, int>();
		private ImageList imageList;
		[DefaultValue(null)]
		public ImageList ImageList
		{
			get
			{
				return imageList;
			}
			set
			{
				this.imageList = value;
			}
		}
		public Dictionary<int, int> ItemImages
		{
			get
			{
				return this.itemImages;
			}
		}
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			base.OnDrawItem(e);
			// Out-of-range indexes such as -1 have no item, so nothing is drawn.
			if (e.Index < 0 || e.Index >= base.Items.Count)
			{
				return;
			}
			e.DrawBackground();
			e.DrawFocusRectangle();
			StringFormat stringFormat = new StringFormat();
			stringFormat.FormatFlags = StringFormatFlags.NoClip;
			stringFormat.LineAlignment = StringAlignment.Center;
			string itemText = base.GetItemText(base.Items[e.Index]);
			Image image = (itemImages.ContainsKey(e.Index) && this.imageList != null) ? this.imageList.Images[itemImages[e.Index]] : null;
			// Space reserved for the image: its width plus a 3-pixel gap, so a 16-pixel image
			// gives 19.
			int width = (image == null) ? 0 : (image.Width + 3);
			// In right-to-left mode only the text is drawn, right-aligned in a rectangle shortened
			// by width.
			if (base.RightToLeft == RightToLeft.Yes)
			{
				stringFormat.Alignment = StringAlignment.Far;
				using (SolidBrush brush = new SolidBrush(e.ForeColor))
					e.Graphics.DrawString(itemText, base.Font, brush, new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width - width, e.Bounds.Height), stringFormat);
				stringFormat.Dispose();
				return;
			}
			stringFormat.Alignment = StringAlignment.Near;
			if (image != null)
			{
				// The image is drawn at the top-left of the bounds at its own size.
				e.Graphics.DrawImageUnscaled(image, e.Bounds);
			}
			using (SolidBrush brush = new SolidBrush(e.ForeColor))
				e.Graphics.DrawString(itemText, base.Font, brush, new RectangleF(e.Bounds.X + width, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height), stringFormat);
			stringFormat.Dispose();
		}
	}
}
