// Stand-in for LidorSystems.IntegralUI.Lists.ListViewItem and ListViewSubItem (a commercial WinForms
// control suite): a row of a ListView whose sub-items fill its columns in order; a sub-item may
// host controls (such as a PictureBox button) in its cell.
using System.Drawing;
using LidorSystems.IntegralUI.Collections;
using LidorSystems.IntegralUI.Lists.Style;
using WinForms = System.Windows.Forms;

namespace LidorSystems.IntegralUI.Lists
{
    public class ListViewItem
    {
        internal readonly WinForms.ListViewItem Native = new WinForms.ListViewItem { UseItemStyleForSubItems = false };

        public ListViewItem()
        {
            SubItems = new ListViewSubItemCollection(this);
            Native.Tag = this;
        }

        internal ListView ListView { get; set; }

        public ListViewSubItemCollection SubItems { get; }

        public string ToolTip
        {
            get { return Native.ToolTipText; }
            set { Native.ToolTipText = value; }
        }

        /// <summary>Copies the sub-items into the WinForms row.</summary>
        internal void Refresh()
        {
            int count = System.Math.Max(1, SubItems.Count);
            while (Native.SubItems.Count < count)
                Native.SubItems.Add(string.Empty);
            while (Native.SubItems.Count > count)
                Native.SubItems.RemoveAt(Native.SubItems.Count - 1);
            for (int i = 0; i < SubItems.Count; i++)
            {
                ListViewSubItem sub = SubItems[i];
                WinForms.ListViewItem.ListViewSubItem cell = Native.SubItems[i];
                cell.Text = sub.Visible ? sub.Text : string.Empty;
                if (!sub.NormalStyle.TextColor.IsEmpty)
                    cell.ForeColor = sub.NormalStyle.TextColor;
                if (sub.FormatStyle.Font != null)
                    cell.Font = sub.FormatStyle.Font;
            }
            ListView?.PlaceHostedControls();
        }
    }

    public class ListViewSubItem
    {
        private string text = string.Empty;
        private bool visible = true;

        public ListViewSubItem()
        {
            Controls = new ObjectCollection(this);
            FormatStyle = new ItemFormatStyle();
            NormalStyle = new ItemColorStyle();
            HoverStyle = new ItemColorStyle();
            SelectedStyle = new ItemColorStyle();
            FormatStyle.Changed += (s, e) => Item?.Refresh();
            NormalStyle.Changed += (s, e) => Item?.Refresh();
        }

        internal ListViewItem Item { get; set; }

        public string Text
        {
            get { return text; }
            set { text = value ?? string.Empty; Item?.Refresh(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Item?.Refresh(); }
        }

        /// <summary>Controls shown inside the sub-item's cell.</summary>
        public ObjectCollection Controls { get; }

        public ItemFormatStyle FormatStyle { get; }

        public ItemColorStyle NormalStyle { get; }

        public ItemColorStyle HoverStyle { get; }

        public ItemColorStyle SelectedStyle { get; }

        public bool StyleFromParent { get; set; } = true;
    }

    public class ListViewSubItemCollection : ObjectCollection
    {
        internal ListViewSubItemCollection(ListViewItem owner) : base(owner)
        {
        }

        public new ListViewSubItem this[int index]
        {
            get { return (ListViewSubItem)base[index]; }
        }

        public int Add(ListViewSubItem subItem)
        {
            return base.Add(subItem);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            ((ListViewSubItem)value).Item = (ListViewItem)Owner;
            ((ListViewItem)Owner).Refresh();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            ((ListViewSubItem)value).Item = null;
            ((ListViewItem)Owner).Refresh();
        }

        protected override void OnClearComplete()
        {
            ((ListViewItem)Owner).Refresh();
        }
    }

    public class ListViewItemCollection : ObjectCollection
    {
        internal ListViewItemCollection(ListView owner) : base(owner)
        {
        }

        public new ListViewItem this[int index]
        {
            get { return (ListViewItem)base[index]; }
        }

        public int Add(ListViewItem item)
        {
            return base.Add(item);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            var item = (ListViewItem)value;
            item.ListView = (ListView)Owner;
            item.Refresh();
            item.ListView.NativeList.Items.Insert(index, item.Native);
            item.ListView.PlaceHostedControls();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            var item = (ListViewItem)value;
            item.ListView.RemoveHostedControls(item);
            item.ListView.NativeList.Items.Remove(item.Native);
            item.ListView = null;
            ((ListView)Owner).PlaceHostedControls();
        }

        protected override void OnClear()
        {
            foreach (ListViewItem item in InnerList)
            {
                item.ListView.RemoveHostedControls(item);
                item.ListView = null;
            }
        }

        protected override void OnClearComplete()
        {
            ((ListView)Owner).NativeList.Items.Clear();
        }
    }
}
