// Stand-in for the outside library Aga.Controls (TreeViewAdv): the model side, Node and TreeModel,
// with the members BrilatiaForm calls. Written from BrilatiaForm's callers.
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Aga.Controls.Tree
{
    /// <summary>A model node: text, tag, check state and child nodes. Subclasses add bound properties.</summary>
    public class Node
    {
        private Node m_parent;
        private TreeModel m_model;
        private readonly NodeCollection m_nodes;
        private object m_tag;
        private CheckState m_checkState;

        public Node()
        {
            m_nodes = new NodeCollection(this);
        }

        internal Node(TreeModel i_model) : this()
        {
            m_model = i_model;
        }

        public Node Parent { get { return m_parent; } }

        public Collection<Node> Nodes { get { return m_nodes; } }

        public object Tag
        {
            get { return m_tag; }
            set { m_tag = value; }
        }

        public virtual CheckState CheckState
        {
            get { return m_checkState; }
            set { if (m_checkState != value) { m_checkState = value; NotifyModel(); } }
        }

        public bool IsChecked
        {
            get { return CheckState != CheckState.Unchecked; }
            set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        }

        /// <summary>The model this node belongs to, found through its parents; null while it hangs nowhere.</summary>
        internal TreeModel FindModel()
        {
            Node node = this;
            while (node.m_parent != null)
                node = node.m_parent;
            return node.m_model;
        }

        /// <summary>Tells the tree that this node's values changed, so its row is drawn again.</summary>
        protected void NotifyModel()
        {
            TreeModel model = FindModel();
            if (model != null && m_parent != null)
                model.OnNodesChanged(this);
        }

        /// <summary>Child list that keeps each child's parent and tells the model of every change of structure.</summary>
        private class NodeCollection : Collection<Node>
        {
            private readonly Node m_owner;

            public NodeCollection(Node i_owner)
            {
                m_owner = i_owner;
            }

            protected override void InsertItem(int index, Node item)
            {
                if (item == null)
                    throw new ArgumentNullException("item");
                if (item.m_parent != null)
                    item.m_parent.Nodes.Remove(item);
                item.m_parent = m_owner;
                base.InsertItem(index, item);
                OnStructureChanged();
            }

            protected override void SetItem(int index, Node item)
            {
                this[index].m_parent = null;
                item.m_parent = m_owner;
                base.SetItem(index, item);
                OnStructureChanged();
            }

            protected override void RemoveItem(int index)
            {
                this[index].m_parent = null;
                base.RemoveItem(index);
                OnStructureChanged();
            }

            protected override void ClearItems()
            {
                foreach (Node node in this)
                    node.m_parent = null;
                base.ClearItems();
                OnStructureChanged();
            }

            private void OnStructureChanged()
            {
                TreeModel model = m_owner.FindModel();
                if (model != null)
                    model.OnStructureChanged();
            }
        }
    }

    /// <summary>The tree's data: a hidden root whose children are the top rows.</summary>
    public class TreeModel
    {
        private readonly Node m_root;

        public TreeModel()
        {
            m_root = new Node(this);
        }

        internal Node Root { get { return m_root; } }

        public Collection<Node> Nodes { get { return m_root.Nodes; } }

        /// <summary>Raised when the values of nodes change (their rows are drawn again).</summary>
        public event EventHandler<TreeModelEventArgs> NodesChanged;

        /// <summary>Raised when nodes are added or removed anywhere in the model.</summary>
        internal event EventHandler StructureChanged;

        internal void OnNodesChanged(Node i_node)
        {
            if (NodesChanged != null)
                NodesChanged(this, new TreeModelEventArgs(TreePath.Of(i_node.Parent)));
        }

        internal void OnStructureChanged()
        {
            if (StructureChanged != null)
                StructureChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>The path of a node from the top row down to it; the hidden root is not part of it.</summary>
    public class TreePath
    {
        private readonly object[] m_path;

        public TreePath(object[] i_path)
        {
            m_path = i_path;
        }

        public object[] FullPath { get { return m_path; } }

        public object LastNode { get { return m_path.Length > 0 ? m_path[m_path.Length - 1] : null; } }

        internal static TreePath Of(Node i_node)
        {
            var path = new System.Collections.Generic.List<object>();
            for (Node node = i_node; node != null && node.Parent != null; node = node.Parent)
                path.Insert(0, node);
            return new TreePath(path.ToArray());
        }
    }

    public class TreePathEventArgs : EventArgs
    {
        private readonly TreePath m_path;

        public TreePathEventArgs(TreePath i_path)
        {
            m_path = i_path;
        }

        public TreePath Path { get { return m_path; } }
    }

    /// <summary>Tells that the children of the node at Path changed.</summary>
    public class TreeModelEventArgs : TreePathEventArgs
    {
        public TreeModelEventArgs(TreePath i_parent) : base(i_parent)
        {
        }
    }
}
