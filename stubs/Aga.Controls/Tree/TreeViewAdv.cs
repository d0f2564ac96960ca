// Stand-in for the outside library Aga.Controls (TreeViewAdv): a Windows Forms tree with columns that
// shows a TreeModel, with the members BrilatiaForm calls. Rows are indented by level with an expand glyph;
// each column shows the node controls whose Column is its index.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Aga.Controls.Tree.NodeControls;

namespace Aga.Controls.Tree
{
    public class TreeViewAdv : Control
    {
        private const int Indent = 16;

        private readonly Collection<TreeColumn> m_columns = new Collection<TreeColumn>();
        private readonly Collection<NodeControl> m_nodeControls = new Collection<NodeControl>();
        private readonly TreeNodeAdv m_root;
        /// <summary>
        /// This stub has only a vertical scroll bar, so columns past the right edge are cut off;
        /// the library's TreeViewAdv also has a horizontal scroll bar.
        /// </summary>
        private readonly VScrollBar m_vScroll = new VScrollBar();
        private Dictionary<Node, TreeNodeAdv> m_nodeMap = new Dictionary<Node, TreeNodeAdv>();
        private List<TreeNodeAdv> m_rows = new List<TreeNodeAdv>();
        private TreeModel m_model;
        private TreeNodeAdv m_selectedNode;
        private bool m_isTreeDirty;
        private bool m_isRowsDirty;
        private int m_updateCount;
        private TextBox m_editor;
        private TreeNodeAdv m_editNode;
        private NodeTextBox m_editControl;

        public event EventHandler SelectionChanged;

        public TreeViewAdv()
        {
            m_root = new TreeNodeAdv(this, null, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            m_vScroll.Dock = DockStyle.Right;
            m_vScroll.Visible = false;
            m_vScroll.ValueChanged += delegate { EndEdit(true); Invalidate(); };
            Controls.Add(m_vScroll);
        }

        #region Properties

        public TreeModel Model
        {
            get { return m_model; }
            set
            {
                if (m_model != null)
                {
                    m_model.StructureChanged -= Model_StructureChanged;
                    m_model.NodesChanged -= Model_NodesChanged;
                }
                m_model = value;
                if (m_model != null)
                {
                    m_model.StructureChanged += Model_StructureChanged;
                    m_model.NodesChanged += Model_NodesChanged;
                }
                Model_StructureChanged(this, EventArgs.Empty);
            }
        }

        public Collection<TreeColumn> Columns { get { return m_columns; } }

        public Collection<NodeControl> NodeControls { get { return m_nodeControls; } }

        /// <summary>Shows the column headers and lays the node controls out by column; else all in one column.</summary>
        public bool UseColumns { get; set; }

        /// <summary>The selection is drawn across the whole row; else only over the first column.</summary>
        public bool FullRowSelect { get; set; }

        /// <summary>Rows of nodes that come into the model start expanded.</summary>
        public bool KeepNodesExpanded { get; set; }

        /// <summary>
        /// In this stub the property is read-only and holds at most one node; in the library,
        /// SelectedNode can also be set, and the control can select several nodes through
        /// SelectedNodes.
        /// </summary>
        public TreeNodeAdv SelectedNode
        {
            get { EnsureRows(); return m_selectedNode; }
        }

        /// <summary>Every row below the hidden root, parents before their children.</summary>
        public IEnumerable<TreeNodeAdv> AllNodes
        {
            get
            {
                EnsureRows();
                var nodes = new List<TreeNodeAdv>();
                AddAll(m_root, nodes);
                return nodes;
            }
        }

        private int RowHeight { get { return Math.Max(Font.Height + 4, 18); } }

        private int HeaderHeight { get { return UseColumns ? Font.Height + 8 : 0; } }

        #endregion

        #region Methods

        /// <summary>Holds off drawing until the matching EndUpdate.</summary>
        public void BeginUpdate()
        {
            m_updateCount++;
        }

        public void EndUpdate()
        {
            if (m_updateCount > 0 && --m_updateCount == 0)
                Invalidate();
        }

        public void ExpandAll()
        {
            SetExpanded(true);
        }

        public void CollapseAll()
        {
            SetExpanded(false);
        }

        private void SetExpanded(bool i_isExpanded)
        {
            BeginUpdate();
            foreach (TreeNodeAdv node in AllNodes)
                node.IsExpanded = i_isExpanded;
            EndUpdate();
        }

        internal static TreePath GetPath(TreeNodeAdv i_node)
        {
            var path = new List<object>();
            for (TreeNodeAdv node = i_node; node != null && node.m_parent != null; node = node.m_parent)
                path.Insert(0, node.Tag);
            return new TreePath(path.ToArray());
        }

        private static void AddAll(TreeNodeAdv i_parent, List<TreeNodeAdv> o_nodes)
        {
            foreach (TreeNodeAdv child in i_parent.m_children)
            {
                o_nodes.Add(child);
                AddAll(child, o_nodes);
            }
        }

        internal void OnExpandedChanged()
        {
            m_isRowsDirty = true;
            Redraw();
        }

        private void Redraw()
        {
            if (m_updateCount == 0)
                Invalidate();
        }

        private void Model_StructureChanged(object sender, EventArgs e)
        {
            m_isTreeDirty = true;
            Redraw();
        }

        private void Model_NodesChanged(object sender, TreeModelEventArgs e)
        {
            Redraw();
        }

        /// <summary>Builds the rows again from the model after it changed; rows of nodes still there keep their state.</summary>
        private void EnsureRows()
        {
            if (m_isTreeDirty)
            {
                m_isTreeDirty = false;
                Dictionary<Node, TreeNodeAdv> oldMap = m_nodeMap;
                m_nodeMap = new Dictionary<Node, TreeNodeAdv>();
                m_root.m_children.Clear();
                if (m_model != null)
                    AddChildren(m_root, m_model.Root, oldMap);
                m_isRowsDirty = true;
                if (m_selectedNode != null && !m_nodeMap.ContainsKey((Node)m_selectedNode.Tag))
                    Select(null);
            }
            if (m_isRowsDirty)
            {
                m_isRowsDirty = false;
                m_rows = new List<TreeNodeAdv>();
                AddVisible(m_root, m_rows);
                UpdateScrollBar();
            }
        }

        private void AddChildren(TreeNodeAdv i_parent, Node i_node, Dictionary<Node, TreeNodeAdv> i_oldMap)
        {
            foreach (Node child in i_node.Nodes)
            {
                TreeNodeAdv row;
                if (!i_oldMap.TryGetValue(child, out row))
                    row = new TreeNodeAdv(this, child, KeepNodesExpanded);
                row.m_parent = i_parent;
                row.m_children.Clear();
                i_parent.m_children.Add(row);
                m_nodeMap[child] = row;
                AddChildren(row, child, i_oldMap);
            }
        }

        private static void AddVisible(TreeNodeAdv i_parent, List<TreeNodeAdv> o_rows)
        {
            foreach (TreeNodeAdv child in i_parent.m_children)
            {
                o_rows.Add(child);
                if (child.IsExpanded)
                    AddVisible(child, o_rows);
            }
        }

        private void UpdateScrollBar()
        {
            int visibleRows = Math.Max(1, (ClientSize.Height - HeaderHeight) / RowHeight);
            m_vScroll.Visible = m_rows.Count > visibleRows;
            m_vScroll.Maximum = Math.Max(0, m_rows.Count - 1);
            m_vScroll.LargeChange = visibleRows;
            m_vScroll.SmallChange = 1;
            if (m_vScroll.Value > Math.Max(0, m_rows.Count - visibleRows))
                m_vScroll.Value = Math.Max(0, m_rows.Count - visibleRows);
            if (!m_vScroll.Visible)
                m_vScroll.Value = 0;
        }

        private void Select(TreeNodeAdv i_node)
        {
            if (m_selectedNode == i_node)
                return;
            m_selectedNode = i_node;
            if (i_node != null)
            {
                int index = m_rows.IndexOf(i_node);
                int visibleRows = Math.Max(1, (ClientSize.Height - HeaderHeight) / RowHeight);
                if (index >= 0 && index < m_vScroll.Value)
                    m_vScroll.Value = index;
                else if (index >= m_vScroll.Value + visibleRows)
                    m_vScroll.Value = Math.Min(m_vScroll.Maximum, index - visibleRows + 1);
            }
            Redraw();
            if (SelectionChanged != null)
                SelectionChanged(this, EventArgs.Empty);
        }

        #endregion

        #region Layout and drawing

        /// <summary>Left edge and width of each column; without columns one column spans the control.</summary>
        private List<Rectangle> GetColumnBounds()
        {
            var bounds = new List<Rectangle>();
            int width = ClientSize.Width - (m_vScroll.Visible ? m_vScroll.Width : 0);
            if (!UseColumns || m_columns.Count == 0)
            {
                bounds.Add(new Rectangle(0, 0, width, 0));
                return bounds;
            }
            int x = 0;
            foreach (TreeColumn column in m_columns)
            {
                bounds.Add(new Rectangle(x, 0, column.Width, 0));
                x += column.Width;
            }
            return bounds;
        }

        private Rectangle GetRowBounds(int i_rowIndex)
        {
            return new Rectangle(0, HeaderHeight + (i_rowIndex - m_vScroll.Value) * RowHeight, ClientSize.Width, RowHeight);
        }

        private Rectangle GetGlyphBounds(TreeNodeAdv i_node, Rectangle i_row)
        {
            return new Rectangle((i_node.Level - 1) * Indent, i_row.Y, Indent, i_row.Height);
        }

        /// <summary>The cells of a row: each visible node control with its bounds.</summary>
        private List<KeyValuePair<NodeControl, Rectangle>> GetCells(TreeNodeAdv i_node, Rectangle i_row)
        {
            var cells = new List<KeyValuePair<NodeControl, Rectangle>>();
            List<Rectangle> columns = GetColumnBounds();
            for (int c = 0; c < columns.Count; c++)
            {
                int x = columns[c].X + (c == 0 ? i_node.Level * Indent : 0);
                int right = columns[c].Right;
                foreach (NodeControl control in m_nodeControls)
                {
                    bool isInColumn = (columns.Count == 1) || control.Column == c;
                    if (!isInColumn || !control.IsVisible(i_node) || x >= right)
                        continue;
                    int width = control.GetWidth(i_node);
                    width = width < 0 ? right - x : Math.Min(width, right - x);
                    cells.Add(new KeyValuePair<NodeControl, Rectangle>(control, new Rectangle(x, i_row.Y, width, i_row.Height)));
                    x += width;
                }
            }
            return cells;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            EnsureRows();
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            List<Rectangle> columns = GetColumnBounds();
            int width = ClientSize.Width - (m_vScroll.Visible ? m_vScroll.Width : 0);

            for (int i = m_vScroll.Value; i < m_rows.Count; i++)
            {
                Rectangle row = GetRowBounds(i);
                if (row.Y > ClientSize.Height)
                    break;
                TreeNodeAdv node = m_rows[i];
                bool isSelected = node == m_selectedNode;
                if (isSelected)
                {
                    int left = FullRowSelect ? 0 : node.Level * Indent;
                    int right = FullRowSelect ? width : columns[0].Right;
                    g.FillRectangle(Focused ? SystemBrushes.Highlight : SystemBrushes.ControlDark, left, row.Y, right - left, row.Height);
                }
                if (node.m_children.Count > 0)
                    DrawGlyph(g, GetGlyphBounds(node, row), node.IsExpanded);
                foreach (KeyValuePair<NodeControl, Rectangle> cell in GetCells(node, row))
                    cell.Key.Draw(node, g, cell.Value, Font, isSelected);
            }

            // In this stub the headers are only drawn, and clicks on them find no row; the
            // library's control also lets the user drag a header edge to resize a column.
            if (UseColumns)
            {
                for (int c = 0; c < columns.Count && c < m_columns.Count; c++)
                {
                    Rectangle header = new Rectangle(columns[c].X, 0, columns[c].Width, HeaderHeight);
                    g.FillRectangle(SystemBrushes.Control, header);
                    ControlPaint.DrawBorder3D(g, header, Border3DStyle.Etched, Border3DSide.Right | Border3DSide.Bottom);
                    TextRenderer.DrawText(g, m_columns[c].Header, Font, Rectangle.Inflate(header, -3, 0), SystemColors.ControlText,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                }
            }
            base.OnPaint(e);
        }

        private static void DrawGlyph(Graphics i_graphics, Rectangle i_bounds, bool i_isExpanded)
        {
            Rectangle box = new Rectangle(i_bounds.X + (i_bounds.Width - 9) / 2, i_bounds.Y + (i_bounds.Height - 9) / 2, 8, 8);
            i_graphics.FillRectangle(SystemBrushes.Window, box);
            i_graphics.DrawRectangle(SystemPens.ControlDark, box);
            int middle = box.Y + 4;
            i_graphics.DrawLine(SystemPens.WindowText, box.X + 2, middle, box.Right - 2, middle);
            if (!i_isExpanded)
                i_graphics.DrawLine(SystemPens.WindowText, box.X + 4, box.Y + 2, box.X + 4, box.Bottom - 2);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            m_isRowsDirty = true;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        #endregion

        #region Mouse and keys

        /// <summary>The row at a point, or -1 for the header and the empty space below the rows.</summary>
        private int GetRowIndexAt(Point i_point)
        {
            EnsureRows();
            if (i_point.Y < HeaderHeight)
                return -1;
            int index = m_vScroll.Value + (i_point.Y - HeaderHeight) / RowHeight;
            return index < m_rows.Count ? index : -1;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            EndEdit(true);
            Focus();
            int index = GetRowIndexAt(e.Location);
            if (index >= 0)
            {
                TreeNodeAdv node = m_rows[index];
                Rectangle row = GetRowBounds(index);
                if (e.Button == MouseButtons.Left && node.m_children.Count > 0 && GetGlyphBounds(node, row).Contains(e.Location))
                {
                    node.IsExpanded = !node.IsExpanded;
                }
                else
                {
                    Select(node);
                    if (e.Button == MouseButtons.Left)
                    {
                        foreach (KeyValuePair<NodeControl, Rectangle> cell in GetCells(node, row))
                        {
                            NodeCheckBox checkBox = cell.Key as NodeCheckBox;
                            if (checkBox != null && cell.Value.Contains(e.Location))
                                checkBox.Toggle(node);
                        }
                    }
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            int index = GetRowIndexAt(e.Location);
            if (index >= 0 && e.Button == MouseButtons.Left)
            {
                TreeNodeAdv node = m_rows[index];
                Rectangle row = GetRowBounds(index);
                foreach (KeyValuePair<NodeControl, Rectangle> cell in GetCells(node, row))
                {
                    NodeTextBox textBox = cell.Key as NodeTextBox;
                    if (textBox != null && textBox.EditEnabled && textBox.CanSetValue(node) && cell.Value.Contains(e.Location))
                    {
                        BeginEdit(node, textBox, cell.Value);
                        return;
                    }
                }
                if (node.m_children.Count > 0 && !GetGlyphBounds(node, row).Contains(e.Location))
                    node.IsExpanded = !node.IsExpanded;
            }
            base.OnMouseDoubleClick(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            int value = m_vScroll.Value - Math.Sign(e.Delta) * 3;
            m_vScroll.Value = Math.Max(0, Math.Min(value, m_vScroll.Maximum - m_vScroll.LargeChange + 1));
            base.OnMouseWheel(e);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            EnsureRows();
            int index = m_selectedNode == null ? -1 : m_rows.IndexOf(m_selectedNode);
            // This stub handles only the four arrow keys; the library's control also moves the
            // selection with keys such as Home, End, PageUp and PageDown.
            if (e.KeyCode == Keys.Down && index + 1 < m_rows.Count)
                Select(m_rows[index + 1]);
            else if (e.KeyCode == Keys.Up && index > 0)
                Select(m_rows[index - 1]);
            else if (e.KeyCode == Keys.Right && m_selectedNode != null)
                m_selectedNode.IsExpanded = true;
            else if (e.KeyCode == Keys.Left && m_selectedNode != null)
            {
                if (m_selectedNode.IsExpanded && m_selectedNode.m_children.Count > 0)
                    m_selectedNode.IsExpanded = false;
                else if (m_selectedNode.m_parent != m_root)
                    Select(m_selectedNode.m_parent);
            }
            base.OnKeyDown(e);
        }

        #endregion

        #region Editing

        private void BeginEdit(TreeNodeAdv i_node, NodeTextBox i_control, Rectangle i_bounds)
        {
            m_editNode = i_node;
            m_editControl = i_control;
            m_editor = new TextBox();
            m_editor.Font = Font;
            m_editor.Text = i_control.GetText(i_node);
            m_editor.Bounds = new Rectangle(i_bounds.X, i_bounds.Y, i_bounds.Width, Math.Max(i_bounds.Height, m_editor.PreferredHeight));
            m_editor.KeyDown += Editor_KeyDown;
            m_editor.LostFocus += delegate { EndEdit(true); };
            Controls.Add(m_editor);
            m_editor.Focus();
            m_editor.SelectAll();
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
            {
                EndEdit(e.KeyCode == Keys.Enter);
                Focus();
                e.Handled = true;
            }
        }

        /// <summary>Closes the edit box; with i_apply its text goes into the node's property.</summary>
        private void EndEdit(bool i_apply)
        {
            TextBox editor = m_editor;
            if (editor == null)
                return;
            m_editor = null;
            try
            {
                if (i_apply)
                    m_editControl.SetValue(m_editNode, editor.Text);
            }
            catch (FormatException)
            {
                // Text that the property's type can't take leaves the value as it was.
            }
            Controls.Remove(editor);
            editor.Dispose();
            Invalidate();
        }

        #endregion
    }
}
