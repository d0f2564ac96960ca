/*
 * Hosts a caller-supplied setting control above a two-column tree list in which each root is a
 * channel and each child row is one field of that channel. Callers first build roots with
 * InitColumnTreeViewNode and then fill cells through the Update methods, which find roots and rows
 * by index or by root text. While a root is collapsed it can echo one row's value in its own Value
 * cell, and expanding clears that echo through the NotifyBeforeExpand handler. A selection
 * anywhere in a channel's subtree is reported as that root's index, and a checkbox collapses or
 * restores the setting panel.
 */
using System;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.IOUserCtl;

namespace Advantech.AdamForm
{
    /// <summary>
    /// Module information panel of the ADAM pages (IAdamModuleInfoData): a setting control above a
    /// tree list with one root node per channel and one row per channel field (Name, Value).
    /// </summary>
    public class AdamModuleInfoData : UserControl, IAdamModuleInfoData
    {
        /// <summary>
        /// Index of the Value cell in each node's data array; index 0 holds the name, matching the
        /// column order set in the constructor.
        /// </summary>
        private const int COL_VALUE = 1;

        /// <summary>
        /// Handlers receive the index of the selected node's root (its channel), never the child
        /// row's own index.
        /// </summary>
        public delegate void EventHandler_CboTreeViewChInfo_SelectedIndexChanged(int idxSel);
        public event EventHandler_CboTreeViewChInfo_SelectedIndexChanged CboTreeViewChInfo_SelectedIndexChanged;

        /// <summary>
        /// Cleared by the constructor; otherwise this class only stores it and reads it back
        /// through CheckStatusChanged.
        /// </summary>
        private bool m_bCheckStatusChanged;
        private SplitContainer splitContainerSetting;
        private CheckBox chbxHide;
        private SplitContainer splitContainerMain;
        private GroupBox gbxChannel;
        private TreeListViewEx columnTreeViewChInfo;

        public AdamModuleInfoData(Control settingCtl, AdamType adamType)
        {
            InitializeComponent();
            m_bCheckStatusChanged = false;
            // Panel1 is fixed, so its height is set to the setting control's current height before
            // that control is docked to fill the panel.
            this.splitContainerMain.SplitterDistance = settingCtl.Size.Height;
            settingCtl.Dock = DockStyle.Fill;
            splitContainerMain.Panel1.Controls.Add(settingCtl);

            // Each node's data array follows this column order: element 0 is the name and element
            // 1 (COL_VALUE) is the value.
            TreeListColumn trvColumn1 = new TreeListColumn("name", "Name");
            TreeListColumn trvColumn2 = new TreeListColumn("value", "Value");
            trvColumn1.AutoSizeMinSize = 100;
            trvColumn1.Width = 164;
            trvColumn2.AutoSizeMinSize = 100;
            trvColumn2.Width = 100;
            this.columnTreeViewChInfo.Columns.AddRange(new TreeListColumn[] { trvColumn1, trvColumn2 });
            this.columnTreeViewChInfo.AfterSelect += columnTreeViewChInfo_SelectedIndexChanged;
            // On expand, the handler clears the echoed value that UpdateColumnTreeViewNodeMainData
            // writes on collapsed roots.
            this.columnTreeViewChInfo.NotifyBeforeExpand += columnTreeViewChInfo_NotifyBeforeExpand;
        }

        /// <summary>
        /// The outer split keeps the checkbox in a fixed 32-pixel top panel. The inner split's top
        /// panel later receives the setting control, and its bottom panel holds the grouped tree.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainerSetting = new SplitContainer();
            this.chbxHide = new CheckBox();
            this.splitContainerMain = new SplitContainer();
            this.gbxChannel = new GroupBox();
            this.columnTreeViewChInfo = new TreeListViewEx();
            this.splitContainerSetting.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.gbxChannel.SuspendLayout();
            this.SuspendLayout();
            this.splitContainerSetting.Dock = DockStyle.Fill;
            this.splitContainerSetting.FixedPanel = FixedPanel.Panel1;
            this.splitContainerSetting.IsSplitterFixed = true;
            this.splitContainerSetting.Orientation = Orientation.Horizontal;
            this.splitContainerSetting.Panel1.Controls.Add(this.chbxHide);
            this.splitContainerSetting.Panel2.Controls.Add(this.splitContainerMain);
            this.splitContainerSetting.Size = new System.Drawing.Size(630, 402);
            this.splitContainerSetting.SplitterDistance = 32;
            this.chbxHide.AutoSize = true;
            this.chbxHide.Location = new System.Drawing.Point(3, 3);
            this.chbxHide.Text = "Hide Setting Panel";
            this.chbxHide.CheckedChanged += new EventHandler(this.chbxHide_CheckedChanged);
            this.splitContainerMain.Dock = DockStyle.Fill;
            this.splitContainerMain.FixedPanel = FixedPanel.Panel1;
            this.splitContainerMain.IsSplitterFixed = true;
            this.splitContainerMain.Orientation = Orientation.Horizontal;
            this.splitContainerMain.Panel2.Controls.Add(this.gbxChannel);
            this.splitContainerMain.Size = new System.Drawing.Size(630, 365);
            this.splitContainerMain.SplitterDistance = 105;
            this.gbxChannel.Controls.Add(this.columnTreeViewChInfo);
            this.gbxChannel.Dock = DockStyle.Fill;
            this.gbxChannel.Text = "Channel Information";
            this.columnTreeViewChInfo.Dock = DockStyle.Fill;
            this.Controls.Add(this.splitContainerSetting);
            this.Font = new System.Drawing.Font("Arial", 8.25F);
            this.Size = new System.Drawing.Size(630, 402);
            this.gbxChannel.ResumeLayout(false);
            this.splitContainerMain.ResumeLayout(false);
            this.splitContainerSetting.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public bool CheckStatusChanged
        {
            get { return m_bCheckStatusChanged; }
            set { m_bCheckStatusChanged = value; }
        }

        public TreeListViewEx DataListTreeView
        {
            get { return this.columnTreeViewChInfo; }
        }

        /// <summary>
        /// The channel of the row in focus: its root's index, or -1 when none is.
        /// </summary>
        public int SelectedListIndex
        {
            get { return SelectedRootNodeIndex; }
        }

        public int SelectedRootNodeIndex
        {
            // Walks up from the focused node to its root. For example, a focused row under the
            // third root gives 2.
            get
            {
                Node focusedNode = this.columnTreeViewChInfo.FocusedNode;
                if (focusedNode == null)
                    return -1;
                while (focusedNode.Parent != null)
                    focusedNode = focusedNode.Parent;
                return focusedNode.NodeIndex;
            }
            set
            {
                NodeCollection rootNodes = this.columnTreeViewChInfo.Nodes;
                // Values at or past the root count leave the focus unchanged.
                if (value < rootNodes.Count) this.columnTreeViewChInfo.FocusedNode = rootNodes[value];
            }
        }

        /// <summary>
        /// Adds one root with one row per field name; the rows start with only their name.
        /// </summary>
        public void InitColumnTreeViewNode(string root, string[] DataAreaColumnNames)
        {
            // The BeginUpdate/EndUpdate pair lets the tree repaint once after all rows are added.
            // The null value leaves each cell empty until an update fills it.
            this.columnTreeViewChInfo.BeginUpdate();
            Node modGroupNode = new Node(new object[] { root, null });
            this.columnTreeViewChInfo.Nodes.Add(modGroupNode);
            for (int j = 0; j < DataAreaColumnNames.Length; j++)
                modGroupNode.Nodes.Add(new Node(new object[] { DataAreaColumnNames[j], null }));
            this.columnTreeViewChInfo.EndUpdate();
        }

        /// <summary>
        /// Fills the rows of the root named root, one data array a row, while it is expanded.
        /// </summary>
        public void UpdateColumnTreeViewNode(string root, string[][] rowsDataArray)
        {
            foreach (Node rootNode in this.columnTreeViewChInfo.Nodes)
            {
                // Only the first root whose ToString text equals root and that is expanded gets
                // filled. Collapsed roots keep their old row values.
                if (rootNode.ToString() != root || !rootNode.Expanded)
                    continue;
                this.columnTreeViewChInfo.BeginUpdate();
                // Stops at the shorter of rows and arrays. For example, 5 rows and 3 arrays fill
                // rows 0 to 2 only.
                for (int j = 0; j < rootNode.Nodes.Count && j < rowsDataArray.Length; j++)
                    rootNode.Nodes[j].SetData(rowsDataArray[j]);
                this.columnTreeViewChInfo.EndUpdate();
                return;
            }
        }

        public void UpdateColumnTreeViewNode(int rootIdx, int columnIdx, int rowIdx, string data)
        {
            NodeCollection rootNodes = this.columnTreeViewChInfo.Nodes;
            // Indices past the end return without writing anything. No BeginUpdate is needed for
            // this single cell.
            if (rootIdx >= rootNodes.Count) return;
            NodeCollection rowNodes = rootNodes[rootIdx].Nodes;
            if (rowIdx >= rowNodes.Count) return;
            rowNodes[rowIdx].SetDataByIdx(columnIdx, data);
        }

        /// <summary>
        /// Writes the row's cell and shows it on the root too while the root is collapsed.
        /// </summary>
        public void UpdateColumnTreeViewNodeMainData(int rootIdx, int columnIdx, int rowIdx, string data)
        {
            NodeCollection rootNodes = this.columnTreeViewChInfo.Nodes;
            if (rootIdx >= rootNodes.Count) return;
            NodeCollection rowNodes = rootNodes[rootIdx].Nodes;
            if (rowIdx >= rowNodes.Count) return;
            rowNodes[rowIdx].SetDataByIdx(columnIdx, data);
            // The root's Value always copies the row's Value cell, whichever columnIdx was
            // written. For example, writing "5.0" to row 1 of collapsed root 0 shows "5.0" on the
            // root, while an expanded root gets null.
            rootNodes[rootIdx].SetDataByIdx(COL_VALUE, rootNodes[rootIdx].Expanded ? null : rowNodes[rowIdx].GetDataByIdx(COL_VALUE));
        }

        /// <summary>
        /// Writes strVal[i] to row idxColumn of root i.
        /// </summary>
        public void UpdateChannelInfoListView(int idxColumn, string[] strVal)
        {
            // strVal needs at least one entry per root, and every root needs a row at index
            // idxColumn, because nothing here checks those bounds.
            if (strVal == null) return;
            this.columnTreeViewChInfo.BeginUpdate();
            NodeCollection rootNodes = this.columnTreeViewChInfo.Nodes;
            for (int i = 0; i < rootNodes.Count; i++)
                rootNodes[i].Nodes[idxColumn].SetDataByIdx(COL_VALUE, strVal[i]);
            this.columnTreeViewChInfo.EndUpdate();
        }

        /// <summary>
        /// Fits each column to the wider of its caption and its cells, not below its minimum.
        /// </summary>
        public void AdjustListViewColumns()
        {
            TreeListColumnCollection columns = this.columnTreeViewChInfo.Columns;
            for (int i = 0; i < columns.Count; i++)
            {
                // The caption width plus 8 pixels of padding is floored at AutoSizeMinSize. For
                // example, a 40-pixel caption gives 48, which is raised to 100.
                int iWidth = Math.Max(columns[i].AutoSizeMinSize, TextRenderer.MeasureText(columns[i].Caption, this.Font).Width + 8);
                columns[i].Width = Math.Max(iWidth, MeasureColumn(this.columnTreeViewChInfo.Nodes, i));
            }
            this.columnTreeViewChInfo.Invalidate();
        }

        /// <summary>
        /// Recurses depth-first through every node, collapsed children included. Null cells are
        /// ignored, and an empty collection gives 0.
        /// </summary>
        private int MeasureColumn(NodeCollection i_nodes, int i_iColumn)
        {
            int iWidth = 0;
            foreach (Node node in i_nodes)
            {
                object data = node.GetDataByIdx(i_iColumn);
                if (data != null)
                    iWidth = Math.Max(iWidth, TextRenderer.MeasureText(data.ToString(), this.Font).Width + 8);
                iWidth = Math.Max(iWidth, MeasureColumn(node.Nodes, i_iColumn));
            }
            return iWidth;
        }

        public void CollapseSplitContainerSetting(bool bIsCollapse)
        {
            // Collapses the outer panel that holds the checkbox, not the setting panel that the
            // checkbox itself toggles.
            this.splitContainerSetting.Panel1Collapsed = bIsCollapse;
        }

        public void EnableShowSettingPanel(bool bIsEnable)
        {
            this.chbxHide.Enabled = bIsEnable;
        }

        public void Hide(bool bchbxHide)
        {
            // Passing false changes nothing. Setting Checked raises chbxHide_CheckedChanged only
            // if the value changes, so the next line also collapses the panel when the box was
            // already checked.
            if (bchbxHide)
            {
                this.chbxHide.Checked = true;
                this.splitContainerMain.Panel1Collapsed = true;
            }
        }

        public void SetDockingModeFill()
        {
            this.Dock = DockStyle.Fill;
        }

        private void chbxHide_CheckedChanged(object sender, EventArgs e)
        {
            splitContainerMain.Panel1Collapsed = this.chbxHide.Checked;
        }

        private void columnTreeViewChInfo_NotifyBeforeExpand(Node node, bool isExpanding)
        {
            // Clears the root's echoed value without looking at isExpanding. The next call to
            // UpdateColumnTreeViewNodeMainData on a collapsed root writes it again.
            if (node.HasChildren)
                node.SetDataByIdx(COL_VALUE, null);
        }

        /// <summary>
        /// The tree passes the selected node as sender; its root's index is reported.
        /// </summary>
        private void columnTreeViewChInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            Node node = (Node)sender;
            // Climbs to the root so that selecting any field row reports its channel.
            while (node.Parent != null)
                node = node.Parent;
            if (CboTreeViewChInfo_SelectedIndexChanged != null)
                CboTreeViewChInfo_SelectedIndexChanged(node.NodeIndex);
        }
    }
}
