// Stand-in for LidorSystems.IntegralUI.Lists.TreeListViewNode and TreeListViewSubItem (a commercial
// WinForms control suite): a WinForms TreeNode whose sub-items fill the TreeListView's columns (the
// first one is the node's text), with child Nodes of its own kind and a Visible switch.
using System.Drawing;
using LidorSystems.IntegralUI.Collections;
using LidorSystems.IntegralUI.Lists.Collections;
using WinForms = System.Windows.Forms;

namespace LidorSystems.IntegralUI.Lists
{
    public class TreeListViewNode : WinForms.TreeNode
    {
        private bool visible = true;

        public TreeListViewNode()
        {
            Nodes = new TreeListViewNodeCollection(this);
            SubItems = new TreeListViewSubItemCollection(this);
        }

        /// <summary>The collection the node is in, null while it is in none.</summary>
        internal TreeListViewNodeCollection Collection { get; set; }

        internal WinForms.TreeNodeCollection BaseNodes
        {
            get { return base.Nodes; }
        }

        public new TreeListViewNodeCollection Nodes { get; }

        public new TreeListViewNode Parent
        {
            get { return Collection?.ParentNode; }
        }

        public new int Level
        {
            get { return Parent == null ? 0 : Parent.Level + 1; }
        }

        /// <summary>The TreeListView the node is shown in, null while it is in none.</summary>
        internal TreeListView TreeListView
        {
            get { return Collection?.TreeListView; }
        }

        /// <summary>The node's row while it is on screen, an empty rectangle otherwise.</summary>
        public new Rectangle Bounds
        {
            get
            {
                if (TreeView == null || !IsVisible)
                    return Rectangle.Empty;
                Rectangle bounds = base.Bounds;
                if (bounds.Bottom <= 0 || bounds.Top >= TreeView.ClientSize.Height)
                    return Rectangle.Empty;
                return bounds;
            }
        }

        public new int ImageIndex
        {
            get { return base.ImageIndex; }
            set
            {
                base.ImageIndex = value;
                SelectedImageIndex = value;
            }
        }

        public TreeListViewSubItemCollection SubItems { get; }

        public string TagString { get; set; }

        /// <summary>A node that is not visible stays in its collection but is not shown.</summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value)
                    return;
                visible = value;
                Collection?.ShowOrHide(this);
            }
        }
    }

    public class TreeListViewSubItem
    {
        private string text = string.Empty;

        internal TreeListViewNode Node { get; set; }

        public string Text
        {
            get { return text; }
            set
            {
                text = value ?? string.Empty;
                Node?.SubItems.Refresh();
            }
        }

        public object Tag { get; set; }
    }

    public class TreeListViewSubItemCollection : ObjectCollection
    {
        internal TreeListViewSubItemCollection(TreeListViewNode owner) : base(owner)
        {
        }

        public new TreeListViewSubItem this[int index]
        {
            get { return (TreeListViewSubItem)base[index]; }
        }

        public int Add(TreeListViewSubItem subItem)
        {
            return base.Add(subItem);
        }

        /// <summary>The first sub-item is the node's text; the others are drawn in their columns.</summary>
        internal void Refresh()
        {
            var node = (TreeListViewNode)Owner;
            if (Count > 0 && node.Text != this[0].Text)
                node.Text = this[0].Text;
            node.TreeView?.Invalidate();
        }

        protected override void OnInsertComplete(int index, object value)
        {
            ((TreeListViewSubItem)value).Node = (TreeListViewNode)Owner;
            Refresh();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            ((TreeListViewSubItem)value).Node = null;
            Refresh();
        }
    }
}
