/*
 * A self-drawn tree list control built from columns, nested nodes and view options, each of which
 * keeps a reference back to the view so that a change can repaint or rebuild it. Adding, removing,
 * clearing or expanding nodes and setting cell data all end in TreeListView.NodesChanged. That
 * method flattens the expanded tree into a list of visible rows, sizes the scroll bar and
 * repaints. BeginUpdate/EndUpdate (and BeginInit/EndInit) count nesting so that the rebuild waits
 * for the outermost EndUpdate. Painting and mouse hit tests both index the visible list from the
 * scroll bar's value, with fixed-height rows and a first column indented by node depth.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.IOUserCtl
{
    /// <summary>
    /// Text alignment of a column's header or cells.
    /// </summary>
    public class TreeListFormat
    {
        public ContentAlignment TextAlignment = ContentAlignment.MiddleLeft;
    }

    public class TreeListColumn
    {
        public string FieldName;
        public string Caption;
        public int Width = 50;
        public int AutoSizeMinSize = 0;
        public TreeListFormat CellFormat = new TreeListFormat();
        public TreeListFormat HeaderFormat = new TreeListFormat();

        public TreeListColumn(string i_szFieldName, string i_szCaption)
        {
            FieldName = i_szFieldName;
            Caption = i_szCaption;
        }
    }

    /// <summary>
    /// Only AddRange is hidden with new, so it alone repaints the owner; the inherited Add, Remove
    /// and indexer change the list without a repaint, and AddRange called through a
    /// List&lt;TreeListColumn&gt; reference also skips the repaint.
    /// </summary>
    public class TreeListColumnCollection : List<TreeListColumn>
    {
        private TreeListView m_owner;

        internal TreeListColumnCollection(TreeListView i_owner)
        {
            m_owner = i_owner;
        }

        public new void AddRange(IEnumerable<TreeListColumn> i_columns)
        {
            base.AddRange(i_columns);
            m_owner.Invalidate();
        }
    }

    /// <summary>
    /// Only BorderStyle repaints when set; Indent and ShowHeader are plain fields, read at the next
    /// paint, rebuild or mouse hit test.
    /// </summary>
    public class TreeListViewOptions
    {
        private TreeListView m_owner;
        private BorderStyle m_borderStyle = BorderStyle.Fixed3D;
        public int Indent = 16;
        public bool ShowHeader = true;

        internal TreeListViewOptions(TreeListView i_owner)
        {
            m_owner = i_owner;
        }

        public BorderStyle BorderStyle
        {
            get { return m_borderStyle; }
            set { m_borderStyle = value; m_owner.Invalidate(); }
        }
    }

    /// <summary>
    /// The child list of a node, or the view's list of root nodes.
    /// </summary>
    public class NodeCollection : IEnumerable<Node>
    {
        private List<Node> m_nodes = new List<Node>();
        /// <summary>
        /// Null for the view's root collection; for a child collection it is the node that holds
        /// it.
        /// </summary>
        private Node m_owner;
        private TreeListView m_view;

        internal NodeCollection(Node i_owner, TreeListView i_view)
        {
            m_owner = i_owner;
            m_view = i_view;
        }

        /// <summary>
        /// A child collection asks its owner node, which asks its own collection, so the lookup
        /// climbs to the root collection that holds the view; a subtree not yet added to a view
        /// yields null, and its changes skip the rebuild.
        /// </summary>
        internal TreeListView View
        {
            get { return m_owner != null ? m_owner.OwnerView : m_view; }
        }

        public int Count
        {
            get { return m_nodes.Count; }
        }

        public Node this[int index]
        {
            get { return m_nodes[index]; }
        }

        /// <summary>
        /// Parent becomes this collection's owner node (null for roots, which GetLevel counts as
        /// depth 0) and Owner becomes this collection; then the view rebuilds.
        /// </summary>
        public void Add(Node i_node)
        {
            i_node.Parent = m_owner;
            i_node.Owner = this;
            m_nodes.Add(i_node);
            Changed();
        }

        /// <summary>
        /// A node that is not in the list is ignored, with no rebuild.
        /// </summary>
        public void Remove(Node i_node)
        {
            if (m_nodes.Remove(i_node))
            {
                i_node.Owner = null;
                Changed();
            }
        }

        public void Clear()
        {
            m_nodes.Clear();
            Changed();
        }

        public int IndexOf(Node i_node)
        {
            return m_nodes.IndexOf(i_node);
        }

        /// <summary>
        /// Does nothing while the collection is not reachable from a view.
        /// </summary>
        internal void Changed()
        {
            if (View != null)
                View.NodesChanged();
        }

        public IEnumerator<Node> GetEnumerator()
        {
            return m_nodes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return m_nodes.GetEnumerator();
        }
    }

    /// <summary>
    /// One row: a cell per column (cell 0 is shown beside the tree lines) and its child rows.
    /// </summary>
    public class Node
    {
        /// <summary>
        /// Cells by column index; the array may be shorter than the column count, and the missing
        /// cells read as null.
        /// </summary>
        private object[] m_data;
        private NodeCollection m_nodes;
        private bool m_bExpanded;

        public Node()
            : this(new object[0])
        {
        }

        public Node(object[] i_data)
        {
            // Clone is shallow, so later changes to the caller's array do not alter the row, but
            // the cell objects are shared.
            m_data = (object[])i_data.Clone();
            // The child collection gets no view of its own; it finds the view through this node.
            m_nodes = new NodeCollection(this, null);
        }

        public Node Parent { get; internal set; }
        internal NodeCollection Owner { get; set; }
        public object Tag { get; set; }

        internal TreeListView OwnerView
        {
            get { return Owner != null ? Owner.View : null; }
        }

        public NodeCollection Nodes
        {
            get { return m_nodes; }
        }

        public bool HasChildren
        {
            get { return m_nodes.Count > 0; }
        }

        public int NodeIndex
        {
            get { return Owner != null ? Owner.IndexOf(this) : -1; }
        }

        public bool Expanded
        {
            get { return m_bExpanded; }
            // An unchanged value returns before the hook and the rebuild. The hook runs while the
            // old state is still set, and the rebuild runs after it, so children that a handler
            // adds are shown in the same pass. With no view, the flag is only stored.
            set
            {
                if (m_bExpanded == value)
                    return;
                if (OwnerView != null)
                    OwnerView.RaiseBeforeExpand(this, value);
                m_bExpanded = value;
                if (Owner != null)
                    Owner.Changed();
            }
        }

        public void Expand()
        {
            Expanded = true;
        }

        public void Collapse()
        {
            Expanded = false;
        }

        public object this[int index]
        {
            get { return GetDataByIdx(index); }
            set { SetDataByIdx(index, value); }
        }

        public object GetDataByIdx(int index)
        {
            // Indexes past the end read as null; a negative index throws.
            return index < m_data.Length ? m_data[index] : null;
        }

        public void SetDataByIdx(int index, object i_value)
        {
            // Grows on demand: with 2 cells, setting index 4 gives length 5, and cells 2 and 3 are
            // null.
            if (index >= m_data.Length)
                Array.Resize(ref m_data, index + 1);
            m_data[index] = i_value;
            Invalidate();
        }

        public void SetData(object[] i_data)
        {
            m_data = (object[])i_data.Clone();
            Invalidate();
        }

        /// <summary>
        /// Rebuilds the whole visible list through the view, not just a repaint.
        /// </summary>
        private void Invalidate()
        {
            if (OwnerView != null)
                OwnerView.NodesChanged();
        }

        public override string ToString()
        {
            object cell = GetDataByIdx(0);
            return cell == null ? string.Empty : cell.ToString();
        }
    }

    /// <summary>
    /// A list view whose first column is a tree: rows are nodes, expanded with the +/- box or
    /// by double click; a click focuses a row.
    /// </summary>
    public class TreeListView : Control, ISupportInitialize
    {
        private TreeListColumnCollection m_columns;
        private NodeCollection m_nodes;
        private TreeListViewOptions m_viewOptions;
        private VScrollBar m_scrollBar;
        /// <summary>
        /// The expanded tree in display order; entry i is content row i, and the scroll bar's value
        /// is the first one drawn.
        /// </summary>
        private List<Node> m_visibleNodes = new List<Node>();
        private Node m_focusedNode;
        /// <summary>
        /// Nesting depth of BeginUpdate; NodesChanged returns early while it is above zero.
        /// </summary>
        private int m_iUpdateCount;

        public event EventHandler AfterSelect;

        public TreeListView()
        {
            m_columns = new TreeListColumnCollection(this);
            m_nodes = new NodeCollection(null, this);
            m_viewOptions = new TreeListViewOptions(this);
            m_scrollBar = new VScrollBar();
            m_scrollBar.Dock = DockStyle.Right;
            m_scrollBar.Visible = false;
            // Scrolling only repaints; the visible list stays as it is.
            m_scrollBar.ValueChanged += delegate { Invalidate(); };
            Controls.Add(m_scrollBar);
            // UserPaint and double buffering make OnPaint draw everything, and ResizeRedraw
            // repaints on every size change.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TreeListColumnCollection Columns
        {
            get { return m_columns; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public NodeCollection Nodes
        {
            get { return m_nodes; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TreeListViewOptions ViewOptions
        {
            get { return m_viewOptions; }
        }

        public ImageList Images { get; set; }

        public int RowHeight
        {
            // The header and body rows share this height: a font 13 px high gives 17 px rows.
            get { return Font.Height + 4; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Node FocusedNode
        {
            get { return m_focusedNode; }
            set
            {
                // Setting the same node again raises nothing. A null clears the highlight without
                // AfterSelect, and the event's sender is the node, not the control.
                if (m_focusedNode == value)
                    return;
                m_focusedNode = value;
                Invalidate();
                if (value != null && AfterSelect != null)
                    AfterSelect(value, EventArgs.Empty);
            }
        }

        public void BeginInit()
        {
            BeginUpdate();
        }

        public void EndInit()
        {
            EndUpdate();
        }

        public void BeginUpdate()
        {
            m_iUpdateCount++;
        }

        public void EndUpdate()
        {
            // Surplus EndUpdate calls at zero do nothing; the rebuild runs only on the step from 1
            // to 0.
            if (m_iUpdateCount > 0 && --m_iUpdateCount == 0)
                NodesChanged();
        }

        /// <summary>
        /// Raised before a node opens or closes.
        /// </summary>
        protected virtual void OnBeforeExpand(Node i_node, bool i_bExpanding)
        {
        }

        /// <summary>
        /// Lets Node reach the protected virtual hook.
        /// </summary>
        internal void RaiseBeforeExpand(Node i_node, bool i_bExpanding)
        {
            OnBeforeExpand(i_node, i_bExpanding);
        }

        internal void NodesChanged()
        {
            if (m_iUpdateCount > 0)
                return;
            // The whole list is rebuilt on every change, not patched.
            m_visibleNodes.Clear();
            AddVisible(m_nodes);
            int iHeaderHeight = m_viewOptions.ShowHeader ? RowHeight : 0;
            // With a client height of 200, a shown header and 17 px rows, (200 - 17) / 17 = 10
            // rows; the floor of 1 keeps LargeChange positive on a tiny control.
            int iRowsShown = Math.Max(1, (ClientSize.Height - iHeaderHeight) / RowHeight);
            m_scrollBar.Visible = m_visibleNodes.Count > iRowsShown;
            // A scroll bar's reachable Value tops out at Maximum - LargeChange + 1, so 25 rows
            // with 10 shown allow values up to 15, and the last page shows rows 15 to 24.
            m_scrollBar.Maximum = Math.Max(0, m_visibleNodes.Count - 1);
            m_scrollBar.LargeChange = iRowsShown;
            // When all rows fit, Value is reset so that no row stays hidden above the top.
            if (!m_scrollBar.Visible)
                m_scrollBar.Value = 0;
            Invalidate();
        }

        /// <summary>
        /// Depth-first in display order; the children of a collapsed node are skipped even if they
        /// are themselves expanded.
        /// </summary>
        private void AddVisible(NodeCollection i_nodes)
        {
            foreach (Node node in i_nodes)
            {
                m_visibleNodes.Add(node);
                if (node.Expanded)
                    AddVisible(node.Nodes);
            }
        }

        /// <summary>
        /// Counts Parent links: a root is 0, its child is 1.
        /// </summary>
        private int GetLevel(Node i_node)
        {
            int iLevel = 0;
            for (Node parent = i_node.Parent; parent != null; parent = parent.Parent)
                iLevel++;
            return iLevel;
        }

        /// <summary>
        /// The row under a point of the client area, or null.
        /// </summary>
        public Node GetNodeAt(Point i_pt)
        {
            int iHeaderHeight = m_viewOptions.ShowHeader ? RowHeight : 0;
            if (i_pt.Y < iHeaderHeight)
                return null;
            // A 17 px header and rows, y = 60 and scroll value 5 give (60 - 17) / 17 = 2, plus 5,
            // which is row 7.
            int iRow = (i_pt.Y - iHeaderHeight) / RowHeight + m_scrollBar.Value;
            return iRow < m_visibleNodes.Count ? m_visibleNodes[iRow] : null;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            NodesChanged();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Takes keyboard focus, which the Selectable style allows.
            Focus();
            Node node = GetNodeAt(e.Location);
            if (node == null)
                return;
            // The box is drawn inside the band from level*Indent to level*Indent+Indent, so a
            // click in that band on a node with children toggles it without changing focus; a
            // click anywhere else focuses the row.
            int iGlyphLeft = GetLevel(node) * m_viewOptions.Indent;
            if (node.HasChildren && e.X >= iGlyphLeft && e.X < iGlyphLeft + m_viewOptions.Indent)
                node.Expanded = !node.Expanded;
            else
                FocusedNode = node;
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            Node node = GetNodeAt(e.Location);
            if (node != null && node.HasChildren)
                node.Expanded = !node.Expanded;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!m_scrollBar.Visible)
                return;
            // Moves three rows per wheel notch, up for a positive Delta; the clamp uses the same
            // Maximum - LargeChange + 1 limit, and setting Value repaints through ValueChanged.
            int iValue = m_scrollBar.Value - Math.Sign(e.Delta) * 3;
            m_scrollBar.Value = Math.Max(0, Math.Min(iValue, m_scrollBar.Maximum - m_scrollBar.LargeChange + 1));
        }

        /// <summary>
        /// Only the horizontal part of the alignment is used; text is always single-line,
        /// vertically centred and cut with an ellipsis, and left is the default with no flag.
        /// </summary>
        private static TextFormatFlags GetFlags(ContentAlignment i_align)
        {
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine;
            if (i_align == ContentAlignment.MiddleRight || i_align == ContentAlignment.TopRight || i_align == ContentAlignment.BottomRight)
                flags |= TextFormatFlags.Right;
            else if (i_align == ContentAlignment.MiddleCenter || i_align == ContentAlignment.TopCenter || i_align == ContentAlignment.BottomCenter)
                flags |= TextFormatFlags.HorizontalCenter;
            return flags;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int iRowHeight = RowHeight;
            int y = 0;
            if (m_viewOptions.ShowHeader)
            {
                int x = 0;
                foreach (TreeListColumn column in m_columns)
                {
                    Rectangle rcHeader = new Rectangle(x, 0, column.Width, iRowHeight);
                    g.FillRectangle(SystemBrushes.Control, rcHeader);
                    g.DrawRectangle(SystemPens.ControlDark, rcHeader.X, rcHeader.Y, rcHeader.Width - 1, rcHeader.Height - 1);
                    TextRenderer.DrawText(g, column.Caption, Font, Rectangle.Inflate(rcHeader, -3, 0), ForeColor, GetFlags(column.HeaderFormat.TextAlignment));
                    x += column.Width;
                }
                y = iRowHeight;
            }

            // Starts at the scroll bar's row and stops at the end of the list or the bottom of the
            // client area.
            for (int iRow = m_scrollBar.Value; iRow < m_visibleNodes.Count && y < ClientSize.Height; iRow++, y += iRowHeight)
            {
                Node node = m_visibleNodes[iRow];
                Color textColor = ForeColor;
                if (node == m_focusedNode)
                {
                    // The highlight spans the full client width, past the last column.
                    g.FillRectangle(SystemBrushes.Highlight, 0, y, ClientSize.Width, iRowHeight);
                    textColor = SystemColors.HighlightText;
                }
                int x = 0;
                for (int iCol = 0; iCol < m_columns.Count; iCol++)
                {
                    TreeListColumn column = m_columns[iCol];
                    Rectangle rcCell = new Rectangle(x, y, column.Width, iRowHeight);
                    if (iCol == 0)
                    {
                        // For level 2 and Indent 16, the box spans x 36 to 44 inside the band 32
                        // to 48, which the mouse test uses, and the text starts at 48.
                        int iIndent = GetLevel(node) * m_viewOptions.Indent;
                        if (node.HasChildren)
                        {
                            Rectangle rcBox = new Rectangle(iIndent + 4, y + iRowHeight / 2 - 4, 8, 8);
                            g.DrawRectangle(SystemPens.ControlDarkDark, rcBox);
                            // The horizontal bar alone draws a minus; the vertical bar added when
                            // collapsed turns it into a plus.
                            g.DrawLine(SystemPens.ControlDarkDark, rcBox.Left + 2, rcBox.Top + 4, rcBox.Right - 2, rcBox.Top + 4);
                            if (!node.Expanded)
                                g.DrawLine(SystemPens.ControlDarkDark, rcBox.Left + 4, rcBox.Top + 2, rcBox.Left + 4, rcBox.Bottom - 2);
                        }
                        // The text width is clamped to 0 when the nesting is deeper than the
                        // column is wide.
                        rcCell = new Rectangle(x + iIndent + m_viewOptions.Indent, y, Math.Max(0, column.Width - iIndent - m_viewOptions.Indent), iRowHeight);
                    }
                    // Cell index equals column index; null cells draw nothing.
                    object cell = node[iCol];
                    if (cell != null)
                        TextRenderer.DrawText(g, cell.ToString(), Font, Rectangle.Inflate(rcCell, -2, 0), textColor, GetFlags(column.CellFormat.TextAlignment));
                    x += column.Width;
                }
            }
            // Drawn last, over the rows; every style but None draws the same solid line.
            if (m_viewOptions.BorderStyle != BorderStyle.None)
                ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }
    }

    public delegate void NotifyBeforeExpandHandler(Node node, bool isExpanding);

    /// <summary>
    /// The tree list that tells its page before a node opens or closes.
    /// </summary>
    public class TreeListViewEx : TreeListView
    {
        public event NotifyBeforeExpandHandler NotifyBeforeExpand;

        /// <summary>
        /// Raised synchronously from Node.Expanded, before the flag changes.
        /// </summary>
        protected override void OnBeforeExpand(Node i_node, bool i_bExpanding)
        {
            if (NotifyBeforeExpand != null)
                NotifyBeforeExpand(i_node, i_bExpanding);
        }
    }
}
