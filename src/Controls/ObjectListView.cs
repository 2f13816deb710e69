/*
 * Keeps its own list of row objects and shows them as ready-made items or, in virtual mode, as
 * items built on request. CreateItem asks each OLVColumn for its cell value; owner drawing passes
 * cells of columns with a Renderer to it, taking the row from the item's Tag. Resizing places the
 * empty-list label below the header and widens the filling column.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CDBurnerXP.Controls
{
    /// <summary>
    /// A details list whose rows are objects; OLVColumns get each cell's text and image from them.
    /// EmptyListMsg is shown while there is no row.
    /// </summary>
    public class ObjectListView : ListView, ISupportInitialize
    {
        private readonly List<OLVColumn> m_AllColumns = new List<OLVColumn>();
        private readonly Label m_EmptyLabel = new Label { TextAlign = ContentAlignment.MiddleCenter, ForeColor = SystemColors.GrayText, BackColor = SystemColors.Window };
        /// <summary>
        /// The rows as last passed to SetObjects; virtual items and IndexOf index into this list.
        /// </summary>
        private List<object> m_Objects = new List<object>();

        public ObjectListView()
        {
            Controls.Add(m_EmptyLabel);
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<OLVColumn> AllColumns
        {
            get { return m_AllColumns; }
        }

        public Color AlternateRowBackColor { get; set; }
        public OLVColumn AlwaysGroupByColumn { get; set; }
        public SortOrder AlwaysGroupBySortOrder { get; set; }
        public Color HighlightBackgroundColor { get; set; }
        public Color HighlightForegroundColor { get; set; }
        public OLVColumn LastSortColumn { get; set; }
        public SortOrder LastSortOrder { get; set; }
        public bool ShowSortIndicators { get; set; }

        public string EmptyListMsg
        {
            get { return m_EmptyLabel.Text; }
            set { m_EmptyLabel.Text = value; }
        }

        public void SetObjects(IEnumerable objects)
        {
            // A new list is filled from the sequence, so later changes to the caller's collection
            // are not shown until SetObjects is called again.
            m_Objects = new List<object>();
            foreach (object rowObject in objects)
                m_Objects.Add(rowObject);

            BeginUpdate();
            if (VirtualMode)
            {
                // In virtual mode only the count is set; items are built in OnRetrieveVirtualItem
                // when rows are shown.
                VirtualListSize = m_Objects.Count;
            }
            else
            {
                Items.Clear();
                foreach (object rowObject in m_Objects)
                    Items.Add(CreateItem(rowObject));
            }
            EndUpdate();
            // The label covers the list area and is hidden as soon as there is a row.
            m_EmptyLabel.Visible = m_Objects.Count == 0;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public int IndexOf(object rowObject)
        {
            return m_Objects.IndexOf(rowObject);
        }

        /// <summary>
        /// Shows the row object's current values; may be called from any thread.
        /// </summary>
        public void RefreshObject(object rowObject)
        {
            if (InvokeRequired)
            {
                // Queued to the UI thread without waiting; the call then runs again there.
                BeginInvoke(new MethodInvoker(() => RefreshObject(rowObject)));
                return;
            }

            int index = IndexOf(rowObject);
            if (index < 0)
                return;
            // Virtual rows are redrawn, which makes the list ask for a newly built item; ordinary
            // rows are replaced by a new item.
            if (VirtualMode)
                RedrawItems(index, index, false);
            else
                Items[index] = CreateItem(rowObject);
        }

        private ListViewItem CreateItem(object rowObject)
        {
            ListViewItem item = null;
            // Columns are walked in order: the first gives the item text and image index, each
            // later one a sub-item; a header that is not an OLVColumn gets empty text.
            foreach (ColumnHeader header in Columns)
            {
                OLVColumn column = header as OLVColumn;
                object value = column == null ? null : column.GetValue(rowObject);
                string text = value == null ? string.Empty : value.ToString();
                if (item == null)
                {
                    item = new ListViewItem(text);
                    if (column != null && column.ImageGetter != null)
                        item.ImageIndex = Convert.ToInt32(column.ImageGetter(rowObject));
                }
                else
                {
                    item.SubItems.Add(text);
                }
            }
            // With no columns an empty item is returned; Tag keeps the row object for
            // OnDrawSubItem.
            item = item ?? new ListViewItem();
            item.Tag = rowObject;
            return item;
        }

        protected override void OnRetrieveVirtualItem(RetrieveVirtualItemEventArgs e)
        {
            base.OnRetrieveVirtualItem(e);
            e.Item = CreateItem(m_Objects[e.ItemIndex]);
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawColumnHeader(e);
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            OLVColumn column = e.Header as OLVColumn;
            if (column == null || column.Renderer == null)
            {
                e.DrawDefault = true;
            }
            else
            {
                e.DrawBackground();
                column.Renderer.Render(e.Graphics, e.Bounds, column.GetValue(e.Item.Tag));
            }
            base.OnDrawSubItem(e);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The header height is estimated from the font, so the label starts roughly below it.
            int headerHeight = Font.Height + 10;
            m_EmptyLabel.SetBounds(1, headerHeight, Math.Max(0, ClientSize.Width - 2), Math.Max(0, ClientSize.Height - headerHeight - 1));

            int otherWidths = 0;
            OLVColumn filling = null;
            // Of several filling columns the last one wins; none of them adds to otherWidths.
            foreach (ColumnHeader header in Columns)
            {
                OLVColumn column = header as OLVColumn;
                if (column != null && column.FillsFreeSpace)
                    filling = column;
                else
                    otherWidths += header.Width;
            }
            // E.g. a 400 px client with other columns of 120 and 80 px gives the filling column
            // 200 px; below 250 px it stays at 50.
            if (filling != null)
                filling.Width = Math.Max(50, ClientSize.Width - otherWidths);
        }
    }
}
