// Stand-in for the outside library Aga.Controls (TreeViewAdv): one row of the tree, standing for one
// model node, with the members BrilatiaForm calls.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Aga.Controls.Tree
{
    public class TreeNodeAdv
    {
        private readonly TreeViewAdv m_tree;
        private readonly object m_tag;
        private bool m_isExpanded;
        internal TreeNodeAdv m_parent;
        internal readonly List<TreeNodeAdv> m_children = new List<TreeNodeAdv>();

        internal TreeNodeAdv(TreeViewAdv i_tree, object i_tag, bool i_isExpanded)
        {
            m_tree = i_tree;
            m_tag = i_tag;
            m_isExpanded = i_isExpanded;
        }

        /// <summary>The model node this row shows.</summary>
        public object Tag { get { return m_tag; } }

        public ReadOnlyCollection<TreeNodeAdv> Children { get { return m_children.AsReadOnly(); } }

        /// <summary>0 for the hidden root, 1 for the top rows.</summary>
        public int Level
        {
            get
            {
                int level = 0;
                for (TreeNodeAdv node = m_parent; node != null; node = node.m_parent)
                    level++;
                return level;
            }
        }

        public bool IsExpanded
        {
            get { return m_isExpanded; }
            set
            {
                if (m_isExpanded != value)
                {
                    m_isExpanded = value;
                    m_tree.OnExpandedChanged();
                }
            }
        }
    }
}
