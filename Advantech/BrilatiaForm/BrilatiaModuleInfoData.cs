/*
 * Hosts a caller-supplied setting control above a tree-list view of channel data, and lets callers
 * build and refresh that view. The constructor first docks the setting control into the upper
 * panel of splitContainerMain, then adds the columns. After that, callers add groups with
 * InitColumnTreeViewNode and write cells through the Update… methods, by group label or by index.
 * Each group is a root node whose children are rows. A collapsed root can show a copy of a row's
 * cells, and those cells are cleared again when the group is expanded. Selecting any node raises
 * CboTreeViewChInfo_SelectedIndexChanged with the index of its root.
 */
using System;
using System.Collections.Generic;
using Advantech.Adam;
using System.Windows.Forms;
using System.Drawing;
using Advantech.IOUserCtl;

namespace Advantech.BrilatiaForm
{
    public partial class BrilatiaModuleInfoData : UserControl , IBrilatiaModuleInfoData 
    {
        /// <summary>
        /// Cell indices into a node's four-cell data array. COL_FW_VER, COL_HW_VER and COL_R0_VALUE
        /// (1, 2, 3) address the same cells as the Value column and the two extra-info columns, so
        /// the clear and copy helpers below act on every cell except the name.
        /// </summary>
        private const int COL_DESC = 0;
        private const int COL_VALUE = 1;
        private const int COL_FW_VER = 1;
        private const int COL_HW_VER = 2;
        private const int COL_R0_VALUE = 3;

        /// <summary>
        /// The columns a page writes a row's data into: the value (1) and the two extra columns,
        /// the Modbus 4x / EtherNet/IP address (2) and the Modbus 0x address (3).
        /// </summary>
        public enum ColumnDef
        {
            IDX_COLUMN_TYPE = 1,
            IDX_COLUMN_DATA1 = 2,
            IDX_COLUMN_DATA2 = 3
        }

        /// <summary>
        /// The signature matches UpdateChannelInfoListView, so that method can be assigned to this
        /// field.
        /// </summary>
        public delegate void DataListViewCallback(int idxColumn, string[] strVal);
        public DataListViewCallback UpdateDataListView;

        /// <summary>
        /// Raised from the selection handler with the index of the selected node's root, not the
        /// index of the node itself.
        /// </summary>
        public delegate void EventHandler_CboTreeViewChInfo_SelectedIndexChanged(int idxSel);
        public event EventHandler_CboTreeViewChInfo_SelectedIndexChanged CboTreeViewChInfo_SelectedIndexChanged;

        /// <summary>
        /// Backing field for CheckStatusChanged. It is reset to false here, and this control never
        /// reads or sets it anywhere else.
        /// </summary>
        private bool m_bCheckStatusChanged;
        public BrilatiaModuleInfoData(Control settingCtl, AdamType adamType, int brilatia5072MappingMode)
        {
            // InitializeComponent has to run first, because AddSettingControl and the column setup
            // both use controls it creates. settingCtl must be non-null, since its Size is read at
            // once.
            InitializeComponent();

			m_bCheckStatusChanged = false;

            AddSettingControl(settingCtl);
            InitColumnTreeViewColumns(adamType, brilatia5072MappingMode);
        }

        public void InitColumnTreeViewNode(string root, string[] DataAreaColumnNames)
        {
            // BeginUpdate and EndUpdate bracket the additions so the view is updated once for the
            // whole batch.
            this.columnTreeViewChInfo.BeginUpdate();

            Advantech.IOUserCtl.NodeCollection nodes = this.columnTreeViewChInfo.Nodes;
            
            // Each node holds four cells: name, value and the two extra-info cells. A root starts
            // with only its label, and each child starts with only its row name.
            Advantech.IOUserCtl.Node modGroupNode = new Advantech.IOUserCtl.Node(new object[] { root, null, null, null });
            nodes.Add(modGroupNode);

            for (int j = 0; j < DataAreaColumnNames.Length; j++)
            {
                Advantech.IOUserCtl.Node node = new Advantech.IOUserCtl.Node(new object[] { DataAreaColumnNames[j], null, null, null });
                modGroupNode.Nodes.Add(node);
            }

            this.columnTreeViewChInfo.EndUpdate();
        }
        
        /// <summary>
        /// Replaces the cells of every row in one group at once. For example, a group with 3
        /// children and 3 arrays writes array j into child j. With 2 arrays nothing is written at
        /// all.
        /// </summary>
        public void UpdateColumnTreeViewNode(string root, string[][] rowsDataArray)
        {
            this.columnTreeViewChInfo.BeginUpdate();

            Advantech.IOUserCtl.Node modGroupNode = null;
            Advantech.IOUserCtl.NodeCollection rootNodes = this.columnTreeViewChInfo.Nodes;
            for (int i = 0; i < rootNodes.Count; i++)
            {
                // The group is matched by the text of its name cell. If two roots share a label,
                // only the first one is updated.
                if (rootNodes[i].GetDataByIdx(COL_DESC).ToString() == root)
                {
                    modGroupNode = rootNodes[i];
                    break;
                }
            }
            // An unknown label still reaches EndUpdate before returning, so every BeginUpdate is
            // matched by an EndUpdate.
            if (modGroupNode == null)
            {
                this.columnTreeViewChInfo.EndUpdate();
                return;
            }

            Advantech.IOUserCtl.NodeCollection columnNodes = modGroupNode.Nodes;
            // The child count is compared with the number of rows, since the loop reads one
            // row per child.
            if (columnNodes.Count != rowsDataArray.Length)
            {
                this.columnTreeViewChInfo.EndUpdate();
                return;
            }
            // Rows of a collapsed group are left untouched here, so their old values stay until
            // the next call made while the group is expanded.
            if (modGroupNode.Expanded)
            {
                for (int j = 0; j < columnNodes.Count; j++)
                {
                    Advantech.IOUserCtl.Node columnNode = columnNodes[j];
                    object[] columnDatas = rowsDataArray[j];
                    // The row arrays are passed straight to SetData, so each one needs a cell for
                    // every column position.
                    columnNode.SetData(columnDatas);
                }
            }

            this.columnTreeViewChInfo.EndUpdate();
        }

        // Node.Nodes <===> ListView.Items
        // TreeNode.SubNodes <===> ListViewItem.Subitems

        #region Function For Update ColumnTreeView
        /// <summary>
        /// Update Node SubItem data
        /// </summary>
        /// <param name="rootIdx"></param>
        /// <param name="columnIdx"></param>
        /// <param name="rowIdx"></param>
        /// <param name="data"></param>
        public void UpdateColumnTreeViewNode(int rootIdx, int columnIdx, int rowIdx, string data)
        {
            // If rootIdx is past the last root, or rowIdx is past that root's last row, the call
            // returns without doing anything. Unlike the by-label overload, this one does not call
            // BeginUpdate.
            Advantech.IOUserCtl.NodeCollection rootNodes = this.columnTreeViewChInfo.Nodes;
            if (rootIdx >= rootNodes.Count) return;

            Advantech.IOUserCtl.NodeCollection rowNodes = rootNodes[rootIdx].Nodes;
            if (rowIdx >= rowNodes.Count) return;
            
            rowNodes[rowIdx].SetDataByIdx(columnIdx, data);
        }
        /// <summary>
        /// Update Root Node data
        /// </summary>
        /// <param name="rootIdx"></param>
        /// <param name="columnIdx"></param>
        /// <param name="rowIdx"></param>
        /// <param name="data"></param>
        public void UpdateColumnTreeViewNodeMainData(int rootIdx, int columnIdx, int rowIdx, string data)
        {
            // Writes a row cell and keeps the group header in step with it. For example, when root
            // 0 is collapsed and row 2, column 1 is set to "5", cells 1–3 of row 2 (including the
            // new "5") are copied onto root 0. The collapsed header then shows that row's values.
            // When root 0 is expanded, the header's cells are cleared instead, so the data is not
            // shown twice.
            Advantech.IOUserCtl.NodeCollection rootNodes = this.columnTreeViewChInfo.Nodes;
            if (rootIdx >= rootNodes.Count) return;

            Advantech.IOUserCtl.NodeCollection rowNodes = rootNodes[rootIdx].Nodes;
            if (rowIdx >= rowNodes.Count) return;
            // Update source data
            rowNodes[rowIdx].SetDataByIdx(columnIdx, data);

            // If group node is expand, clear All data
            if (rootNodes[rootIdx].Expanded)
            {
                Advantech.IOUserCtl.Node updateRoot = rootNodes[rootIdx];
                this.ColumnTreeViewNodeClearData(ref updateRoot);
            }
            else
            {
                Advantech.IOUserCtl.Node src = rowNodes[rowIdx];
                Advantech.IOUserCtl.Node dest = rootNodes[rootIdx];
                ColumnTreeViewNodeCopyData(ref src, ref dest);
            }
        }
        
        /// <summary>
        /// Sets cells 1–3 of the node to null and leaves the name cell as it is. A null node is
        /// ignored.
        /// </summary>
        private void ColumnTreeViewNodeClearData(ref Node node)
        {
            if (node != null)
            {
                node.SetDataByIdx(COL_FW_VER, null);
                node.SetDataByIdx(COL_HW_VER, null);
                node.SetDataByIdx(COL_R0_VALUE, null);
            }
        }
        /// <summary>
        /// Copies cells 1–3 from src onto dest. A null dest is ignored, but src must not be null.
        /// </summary>
        private void ColumnTreeViewNodeCopyData(ref Node src, ref Node dest)
        {
            if (dest != null)
            {
                int idx = COL_FW_VER;
                dest.SetDataByIdx(idx, src.GetDataByIdx(idx));
                idx = COL_HW_VER;
                dest.SetDataByIdx(idx, src.GetDataByIdx(idx));
                idx = COL_R0_VALUE;
                dest.SetDataByIdx(idx, src.GetDataByIdx(idx));
            }
        }

        private void AddChannelInfoNode(ref Advantech.IOUserCtl.Node parentNode, string[] dataArray)
        {
            Advantech.IOUserCtl.Node node = new Advantech.IOUserCtl.Node(dataArray);
            parentNode.Nodes.Add(node);
        }

        /// <summary>
        /// Brilatia35070 gets two Modbus address columns. Other types get one EtherNet/IP column plus a
        /// zero-width fourth column. Brilatia35072 in mapping mode 1 gets only Name and Value, although
        /// node data arrays still hold four cells.
        /// </summary>
        private void InitColumnTreeViewColumns(AdamType adamType, int brilatia5072MappingMode)
        {
            string extraInfo, extraInfo2;
            int extraInfo_W, extraInfo2_W;

            // Brilatia35070 gets two 120-pixel Modbus address columns. Every other type gets one
            // 200-pixel EtherNet/IP column and an unnamed fourth column of width 0.
            if (adamType == AdamType.Brilatia35070)
            {
                extraInfo = "Modbus Address(4x)";
                extraInfo2 = "Modbus Address(0x)";
                extraInfo_W = 120;
                extraInfo2_W = 120;
            }
            else
            {
                extraInfo = "EtherNet/IP Mapping";
                extraInfo2 = "";
                extraInfo_W = 200;
                extraInfo2_W = 0;
            }

            Advantech.IOUserCtl.TreeListColumn trvColumn1 = new Advantech.IOUserCtl.TreeListColumn("name", "Name");
            Advantech.IOUserCtl.TreeListColumn trvColumn2 = new Advantech.IOUserCtl.TreeListColumn("value", "Value");
            Advantech.IOUserCtl.TreeListColumn trvColumn3 = new Advantech.IOUserCtl.TreeListColumn("extraInfo", extraInfo);
            Advantech.IOUserCtl.TreeListColumn trvColumn4 = new Advantech.IOUserCtl.TreeListColumn("extraInfo2", extraInfo2);  
            trvColumn1.AutoSizeMinSize = 100;
            trvColumn1.Width = 164;            
            trvColumn2.AutoSizeMinSize = 100;
            trvColumn2.CellFormat.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            trvColumn2.HeaderFormat.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            trvColumn2.Width = 100;
            // AutoSizeMinSize is set to 0 for both extra columns, which lets the fourth column
            // stay at zero width.
            trvColumn3.AutoSizeMinSize = 0;
            trvColumn3.CellFormat.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            trvColumn3.HeaderFormat.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            trvColumn3.Width = extraInfo_W;
            trvColumn4.AutoSizeMinSize = 0;
            trvColumn4.CellFormat.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            trvColumn4.HeaderFormat.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            trvColumn4.Width = extraInfo2_W;

            // Brilatia35072 in mapping mode 1 shows only the Name and Value columns. Cells 2 and 3
            // of each node are still stored, but they are not displayed.
            if (adamType == AdamType.Brilatia35072 && brilatia5072MappingMode == 1)
            {
                this.columnTreeViewChInfo.Columns.AddRange(new Advantech.IOUserCtl.TreeListColumn[] {
                    trvColumn1,
                    trvColumn2});
            }
            else
            {
                this.columnTreeViewChInfo.Columns.AddRange(new Advantech.IOUserCtl.TreeListColumn[] {
                    trvColumn1,
                    trvColumn2,
                    trvColumn3,
                    trvColumn4});
            }
            
            this.columnTreeViewChInfo.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.columnTreeViewChInfo.Images = null;
            this.columnTreeViewChInfo.Location = new System.Drawing.Point(3, 33);
            this.columnTreeViewChInfo.Size = new System.Drawing.Size(610, 239);
            this.columnTreeViewChInfo.TabIndex = 0;
            this.columnTreeViewChInfo.ViewOptions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // Selection and expansion are wired here rather than in the designer. This is the only
            // place the tree's events are subscribed.
            this.columnTreeViewChInfo.AfterSelect += columnTreeViewChInfo_SelectedIndexChanged;
            this.columnTreeViewChInfo.NotifyBeforeExpand += columnTreeViewChInfo_NotifyBeforeExpand;
        }

        // If subnodes of a root node expand, clear the root node value
        private void columnTreeViewChInfo_NotifyBeforeExpand(Advantech.IOUserCtl.Node node, bool isExpanding)
        {
            // Any node with children has its cells 1–3 cleared before expansion. This undoes the
            // summary that UpdateColumnTreeViewNodeMainData copies onto a collapsed root. The
            // clear does not depend on isExpanding.
            if (node.HasChildren)
            {
                this.ColumnTreeViewNodeClearData(ref node);
            }
        }

        #endregion

        /// <summary>
        /// Exposes the inner tree view so callers can work with nodes or columns directly.
        /// </summary>
        public Advantech.IOUserCtl.TreeListViewEx DataListTreeView
        {
            get
            {
                return this.columnTreeViewChInfo;
            }
        }

        public Control SettingControl
        {
            get
            {
                // AddSettingControl clears Panel1 before adding, so the first control found there
                // is the setting control.
                if (splitContainerMain.Panel1.Controls.Count > 0)
                    return splitContainerMain.Panel1.Controls[0];
                return null;
            }
        }

        public void AddSettingControl(Control settingCtl)
        {
            // The splitter distance is taken from the control's height before it is docked to
            // Fill, so the upper panel is sized to the control's original height.
            this.splitContainerMain.SplitterDistance = settingCtl.Size.Height;
            settingCtl.Dock = DockStyle.Fill;
            splitContainerMain.Panel1.Controls.Clear();
            splitContainerMain.Panel1.Controls.Add(settingCtl);
        }
        private void chbxHide_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box collapses the upper panel of splitContainerMain, which holds the
            // setting control, and gives its space to the channel view.
            splitContainerMain.Panel1Collapsed = this.chbxHide.Checked;
        }

        private void listViewChInfo_DoubleClick(object sender, EventArgs e)
        {
        }

        private void columnTreeViewChInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // AfterSelect supplies the selected node as sender. The loop climbs to its root so the
            // event reports the group rather than the row.
            Advantech.IOUserCtl.Node node = (Advantech.IOUserCtl.Node)sender;
            while (node.Parent != null)
            {
                node = node.Parent;
            }
            int rootIdx = node.NodeIndex;
            if (CboTreeViewChInfo_SelectedIndexChanged != null)
                this.CboTreeViewChInfo_SelectedIndexChanged(rootIdx);
        }

        private void listViewChInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
        
        /// <summary>
        /// Sets the Value cell of the child at position idxColumn in every root, taking one string
        /// per root. For example, idxColumn 2 with {"1","0"} sets child 2 of root 0 to "1" and
        /// child 2 of root 1 to "0". strVal needs at least one entry per root, and each root needs
        /// a child at that position.
        /// </summary>
        public void UpdateChannelInfoListView(int idxColumn, string[] strVal)
        {
            if (strVal == null) return;

            this.columnTreeViewChInfo.BeginUpdate();

            Advantech.IOUserCtl.NodeCollection rootNodes = this.columnTreeViewChInfo.Nodes;
            for(int i = 0; i < rootNodes.Count; i++)
            {
                rootNodes[i].Nodes[idxColumn].SetDataByIdx(COL_VALUE, strVal[i]);
            }

            this.columnTreeViewChInfo.EndUpdate();
        }

        public void AdjustListViewColumns()
        {
        }

        public int SelectedListIndex
        {
            get
            {
                // This property always returns -1.
                return -1;
            }
        }

        public int SelectedRootNodeIndex
        {
            get
            {
                // Returns -1 when nothing is focused. Otherwise it climbs from the focused node to
                // its root and returns that root's index.
                Advantech.IOUserCtl.Node focusedNode = this.columnTreeViewChInfo.FocusedNode;
                if (focusedNode == null)
                    return -1;
                else
                {
                    while (focusedNode.Parent != null)
                    {
                        focusedNode = focusedNode.Parent;
                    }
                    return focusedNode.NodeIndex;
                }
            }
            set
            {
                Advantech.IOUserCtl.NodeCollection rootNodes = this.columnTreeViewChInfo.Nodes;
                // Only indices below the root count are applied, and a larger value is ignored.
                // The setter focuses the root node itself, not one of its rows.
                if(value < rootNodes.Count) this.columnTreeViewChInfo.FocusedNode = rootNodes[value];
            }
        }

        private void listViewChInfo_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
        }

        private void chbxShowRawData_CheckedChanged(object sender, EventArgs e)
        {
        }


        #region IBrilatiaModuleInfoData 成員
        public bool CheckStatusChanged
        {
            get
            {
                // This is a plain flag, and the control never acts on it.
                return m_bCheckStatusChanged;
            }
            set
            {
                m_bCheckStatusChanged = value;
            }
        }
        #endregion

        #region IBrilatiaModuleInfoData 成員

        public void Hide(bool bchbxHide)
        {
            // Only true has an effect. Passing false does not show the panel again.
            if (bchbxHide)
            {
                this.chbxHide.Checked = true;
                // Setting Checked raises CheckedChanged only when the value actually changes, so
                // the panel is also collapsed explicitly here for a box that was already checked.
                this.splitContainerMain.Panel1Collapsed = chbxHide.Checked;
            }
        }

        #endregion


        public void EnableShowSettingPanel(bool bIsEnable)
        {
            // Only enables or disables the checkbox. The panel's current collapsed state is left
            // as it is.
            this.chbxHide.Enabled = bIsEnable;
        }

        public void CollapseSplitContainerSetting(bool bIsCollapse)
        {
            // Collapsing the upper panel of splitContainerSetting hides the row with the Hide
            // checkbox, and the remaining panel fills the whole control.
            this.splitContainerSetting.Panel1Collapsed = bIsCollapse;
        }
        
        public void SetDockingModeFill()
        {
            this.Dock = System.Windows.Forms.DockStyle.Fill;
        }
    }
}
