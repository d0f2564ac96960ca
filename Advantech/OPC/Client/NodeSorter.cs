/*
 * Orders tree nodes by their text, but only among the direct children of one given node. Every
 * other pair compares as equal.
 */
namespace Advantech.OPC.Client
{
    using System.Windows.Forms;
    using System.Collections;
    
    public class NodeSorter : IComparer
    {
        private TreeNode _nodeToSort;
        private string _sortType;

        public NodeSorter(TreeNode node, string sortType)
        {
            _nodeToSort = node;
            _sortType = sortType;
        }
        public int Compare(object x, object y)
        {
            TreeNode tx = x as TreeNode;
            TreeNode ty = y as TreeNode;
            if (tx.Parent == _nodeToSort && ty.Parent == _nodeToSort)
            {
                // Sort types match exact, case-sensitive strings; any other value returns 0,
                // leaving children unordered.
                if (_sortType == "Ascending")
                {
                    return (string.Compare(tx.Text, ty.Text));
                }
                else if (_sortType == "Descending")
                {
                    // Swapping the arguments reverses the order: with "a" and "b", Compare("b",
                    // "a") is positive, so "b" sorts first.
                    return (string.Compare(ty.Text, tx.Text));
                }
                else
                {
                    return (0);
                }
            }
            else
            {
                return (0);
            }

        }

    }

}
