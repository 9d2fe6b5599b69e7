// Stand-in for LidorSystems.IntegralUI.Lists.Collections.TreeListViewNodeCollection (a commercial
// WinForms control suite): the child nodes of a TreeListView or of a node. It keeps every node
// added, shows the visible ones in the WinForms tree and raises the TreeListView's NodeAdded.
using System.Windows.Forms;
using LidorSystems.IntegralUI.Collections;

namespace LidorSystems.IntegralUI.Lists.Collections
{
    public class TreeListViewNodeCollection : ObjectCollection
    {
        private readonly TreeListView treeListView;

        internal TreeListViewNodeCollection(TreeListView owner) : base(owner)
        {
            treeListView = owner;
        }

        internal TreeListViewNodeCollection(TreeListViewNode owner) : base(owner)
        {
            ParentNode = owner;
        }

        internal TreeListViewNode ParentNode { get; }

        internal TreeListView TreeListView
        {
            get { return treeListView ?? ParentNode.TreeListView; }
        }

        private TreeNodeCollection Native
        {
            get { return ParentNode != null ? ParentNode.BaseNodes : treeListView.NativeTree.Nodes; }
        }

        public new TreeListViewNode this[int index]
        {
            get { return (TreeListViewNode)base[index]; }
        }

        public int Add(TreeListViewNode node)
        {
            return base.Add(node);
        }

        /// <summary>Shows a visible node at its place in the tree and takes a hidden one out.</summary>
        internal void ShowOrHide(TreeListViewNode node)
        {
            if (!node.Visible)
            {
                if (Native.Contains(node))
                    Native.Remove(node);
                return;
            }
            if (Native.Contains(node))
                return;
            int position = 0;
            foreach (TreeListViewNode before in InnerList)
            {
                if (before == node)
                    break;
                if (before.Visible)
                    position++;
            }
            Native.Insert(position, node);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            var node = (TreeListViewNode)value;
            node.Collection = this;
            if (node.Visible)
                ShowOrHide(node);
            TreeListView?.RaiseNodeAdded(node);
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            var node = (TreeListViewNode)value;
            if (Native.Contains(node))
                Native.Remove(node);
            node.Collection = null;
        }

        protected override void OnClear()
        {
            foreach (TreeListViewNode node in InnerList)
                node.Collection = null;
            Native.Clear();
        }
    }
}
