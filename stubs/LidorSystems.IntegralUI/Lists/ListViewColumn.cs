// Stand-in for LidorSystems.IntegralUI.Lists.ListViewColumn (a commercial WinForms control suite):
// a column of a ListView or TreeListView with its header text, width and styles.
using System;
using LidorSystems.IntegralUI.Collections;
using LidorSystems.IntegralUI.Lists.Style;
using LidorSystems.IntegralUI.Style;

namespace LidorSystems.IntegralUI.Lists
{
    /// <summary>Implemented by the lists that show columns, to hear of a column change.</summary>
    internal interface IColumnHost
    {
        void OnColumnsChanged();
    }

    public enum ScrollMode
    {
        Standard,
        VirtualMode
    }

    public class ListViewColumn
    {
        private string headerText = string.Empty;
        private int width = 100;
        private bool styleFromParent = true;

        public ListViewColumn()
        {
            FormatStyle = new ColumnFormatStyle();
            NormalStyle = new ColumnColorStyle();
            HoverStyle = new ColumnColorStyle();
            SelectedStyle = new ColumnColorStyle();
            EventHandler changed = (s, e) => Changed();
            FormatStyle.Changed += changed;
            NormalStyle.Changed += changed;
        }

        internal ListViewColumnCollection Collection { get; set; }

        public string HeaderText
        {
            get { return headerText; }
            set { headerText = value ?? string.Empty; Changed(); }
        }

        public int Width
        {
            get { return width; }
            set { width = Math.Max(0, value); Changed(); }
        }

        /// <summary>Position in the list's Columns, -1 while the column is in none.</summary>
        public int Index
        {
            get { return Collection == null ? -1 : Collection.IndexOf(this); }
        }

        public ColumnFormatStyle FormatStyle { get; }

        public ColumnColorStyle NormalStyle { get; }

        public ColumnColorStyle HoverStyle { get; }

        public ColumnColorStyle SelectedStyle { get; }

        public bool StyleFromParent
        {
            get { return styleFromParent; }
            set { styleFromParent = value; Changed(); }
        }

        internal void SetWidthSilently(int value)
        {
            width = value;
        }

        private void Changed()
        {
            Collection?.Host.OnColumnsChanged();
        }
    }

    /// <summary>A column of a TreeListView; the first one holds the tree.</summary>
    public class TreeListViewColumn : ListViewColumn
    {
    }

    public class ListViewColumnCollection : ObjectCollection
    {
        internal ListViewColumnCollection(object owner) : base(owner)
        {
        }

        internal IColumnHost Host
        {
            get { return (IColumnHost)Owner; }
        }

        public new ListViewColumn this[int index]
        {
            get { return (ListViewColumn)base[index]; }
        }

        public int Add(ListViewColumn column)
        {
            return base.Add(column);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            ((ListViewColumn)value).Collection = this;
            Host.OnColumnsChanged();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            ((ListViewColumn)value).Collection = null;
            Host.OnColumnsChanged();
        }

        protected override void OnClear()
        {
            foreach (ListViewColumn column in InnerList)
                column.Collection = null;
        }

        protected override void OnClearComplete()
        {
            Host.OnColumnsChanged();
        }
    }
}
