// Stand-in for the outside library Aga.Controls (TreeViewAdv): a column of the tree, with the members
// BrilatiaForm calls.
namespace Aga.Controls.Tree
{
    public class TreeColumn
    {
        private readonly string m_header;
        private readonly int m_width;

        public TreeColumn(string i_header, int i_width)
        {
            m_header = i_header;
            m_width = i_width;
        }

        internal string Header { get { return m_header; } }

        internal int Width { get { return m_width; } }
    }
}
