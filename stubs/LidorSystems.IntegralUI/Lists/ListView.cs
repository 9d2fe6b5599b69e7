// Stand-in for LidorSystems.IntegralUI.Lists.ListView (a commercial WinForms control suite): a
// control that shows its Columns and Items in a WinForms ListView in Details view, raises
// ColumnClick with the clicked ListViewColumn, and places the controls its sub-items host in
// their cells.
using System;
using System.Drawing;
using System.Windows.Forms;
using LidorSystems.IntegralUI.Style;
using LidorSystems.IntegralUI.Lists.Style;
using WinForms = System.Windows.Forms;

namespace LidorSystems.IntegralUI.Lists
{
    public class ListView : Control, IColumnHost
    {
        internal readonly WinForms.ListView NativeList;
        private int updateLevel;
        private bool syncingColumns;
        private ColumnFormatStyle columnFormatStyle;

        public ListView()
        {
            NativeList = new WinForms.ListView
            {
                Dock = DockStyle.Fill,
                View = View.Details,
                FullRowSelect = true,
                HideSelection = false,
                MultiSelect = false,
                ShowItemToolTips = true,
                HeaderStyle = ColumnHeaderStyle.Clickable,
                OwnerDraw = true
            };
            NativeList.DrawColumnHeader += DrawColumnHeader;
            NativeList.DrawItem += (s, e) => e.DrawDefault = true;
            NativeList.DrawSubItem += (s, e) => e.DrawDefault = true;
            Columns = new ListViewColumnCollection(this);
            Items = new ListViewItemCollection(this);
            ColumnFormatStyle = new ColumnFormatStyle();
            NativeList.ColumnClick += (s, e) =>
                ColumnClick?.Invoke(this, new ObjectClickEventArgs(Columns[e.Column]));
            NativeList.ColumnWidthChanged += (s, e) =>
            {
                if (!syncingColumns && e.ColumnIndex < Columns.Count)
                    Columns[e.ColumnIndex].SetWidthSilently(NativeList.Columns[e.ColumnIndex].Width);
                PlaceHostedControls();
            };
            NativeList.Resize += (s, e) => PlaceHostedControls();
            Controls.Add(NativeList);
        }

        /// <summary>Raised when a column header is clicked; Object is the ListViewColumn.</summary>
        public event ObjectClickEventHandler ColumnClick;

        public ListViewColumnCollection Columns { get; }

        public ListViewItemCollection Items { get; }

        /// <summary>Header format of the columns whose StyleFromParent is set.</summary>
        public ColumnFormatStyle ColumnFormatStyle
        {
            get { return columnFormatStyle; }
            set
            {
                StyleBase.Hook(ref columnFormatStyle, value, (s, e) => ((IColumnHost)this).OnColumnsChanged());
                ((IColumnHost)this).OnColumnsChanged();
            }
        }

        public void SuspendUpdate()
        {
            if (updateLevel++ == 0)
                NativeList.BeginUpdate();
        }

        public void ResumeUpdate()
        {
            if (updateLevel == 0)
                return;
            if (--updateLevel == 0)
            {
                NativeList.EndUpdate();
                PlaceHostedControls();
            }
        }

        public void UpdateLayout()
        {
            ((IColumnHost)this).OnColumnsChanged();
            NativeList.Invalidate();
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            NativeList.BackColor = BackColor;
        }

        void IColumnHost.OnColumnsChanged()
        {
            syncingColumns = true;
            try
            {
                while (NativeList.Columns.Count > Columns.Count)
                    NativeList.Columns.RemoveAt(NativeList.Columns.Count - 1);
                while (NativeList.Columns.Count < Columns.Count)
                    NativeList.Columns.Add(string.Empty);
                for (int i = 0; i < Columns.Count; i++)
                {
                    ListViewColumn column = Columns[i];
                    ColumnHeader header = NativeList.Columns[i];
                    header.Text = column.HeaderText;
                    if (header.Width != column.Width)
                        header.Width = column.Width;
                    ContentAlignment align = column.StyleFromParent && columnFormatStyle != null ? columnFormatStyle.HeaderTextAlign : column.FormatStyle.HeaderTextAlign;
                    HorizontalAlignment horizontal = ToHorizontal(align);
                    if (i > 0 && header.TextAlign != horizontal)
                        header.TextAlign = horizontal;
                }
            }
            finally
            {
                syncingColumns = false;
            }
            PlaceHostedControls();
        }

        private static HorizontalAlignment ToHorizontal(ContentAlignment align)
        {
            switch (align)
            {
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    return HorizontalAlignment.Center;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    return HorizontalAlignment.Right;
                default:
                    return HorizontalAlignment.Left;
            }
        }

        /// <summary>Draws a header with its column's colours, back image, font and alignment.</summary>
        private void DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            if (e.ColumnIndex >= Columns.Count)
            {
                e.DrawDefault = true;
                return;
            }
            ListViewColumn column = Columns[e.ColumnIndex];
            ColumnColorStyle style = column.NormalStyle;
            if (style.HeaderBackImage != null)
                e.Graphics.DrawImage(style.HeaderBackImage, e.Bounds);
            else if (!style.HeaderColor.IsEmpty)
                using (var brush = new SolidBrush(style.HeaderColor))
                    e.Graphics.FillRectangle(brush, e.Bounds);
            else
                e.DrawBackground();
            ContentAlignment align = column.StyleFromParent && columnFormatStyle != null ? columnFormatStyle.HeaderTextAlign : column.FormatStyle.HeaderTextAlign;
            HorizontalAlignment horizontal = ToHorizontal(align);
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix
                | (horizontal == HorizontalAlignment.Center ? TextFormatFlags.HorizontalCenter : horizontal == HorizontalAlignment.Right ? TextFormatFlags.Right : TextFormatFlags.Left);
            Color text = !Enabled ? SystemColors.GrayText : style.HeaderTextColor.IsEmpty ? ForeColor : style.HeaderTextColor;
            TextRenderer.DrawText(e.Graphics, column.HeaderText, column.FormatStyle.HeaderFont ?? Font, e.Bounds, text, flags);
            if (!style.HeaderBorderColor.IsEmpty)
                using (var pen = new Pen(style.HeaderBorderColor))
                    e.Graphics.DrawLine(pen, e.Bounds.Right - 1, e.Bounds.Top, e.Bounds.Right - 1, e.Bounds.Bottom - 1);
        }

        /// <summary>
        /// Puts each control a sub-item hosts over the sub-item's cell. They are children of this
        /// control, above the WinForms list: Mono keeps a list's own children below its item area.
        /// </summary>
        internal void PlaceHostedControls()
        {
            if (updateLevel > 0)
                return;
            foreach (ListViewItem item in Items)
            {
                int x = 0;
                Rectangle row;
                try
                {
                    row = item.Native.Bounds;
                }
                catch (Exception)
                {
                    continue;
                }
                for (int i = 0; i < item.SubItems.Count && i < Columns.Count; i++)
                {
                    ListViewSubItem sub = item.SubItems[i];
                    int width = Columns[i].Width;
                    foreach (Control control in sub.Controls)
                    {
                        if (control.Parent != this)
                            Controls.Add(control);
                        control.Location = PointToClient(NativeList.PointToScreen(new Point(row.X + x + (width - control.Width) / 2, row.Y + (row.Height - control.Height) / 2)));
                        control.Visible = sub.Visible && width > 0 && row.Height > 0 && row.Y >= 0;
                        control.BringToFront();
                    }
                    x += width;
                }
            }
        }

        internal void RemoveHostedControls(ListViewItem item)
        {
            foreach (ListViewSubItem sub in item.SubItems)
                foreach (Control control in sub.Controls)
                    if (control.Parent == this)
                        Controls.Remove(control);
        }
    }
}
