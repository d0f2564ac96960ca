/*
 * A user control that shows Modbus address data in two four-level trees, one on the "4x" tab
 * (register tree) and one on the "0x" tab (coil tree), each with Name, Modbus Address and Modbus
 * Length columns. It does no loading or saving itself: it raises events when it loads and when
 * Export is clicked, and outside code fills the trees through the public methods.
 * InitColumnTreeViewNode builds the main, group, subdevice and column-name levels. The two
 * UpdateColumnTreeViewNode overloads then write cell data into nodes that already exist. The
 * overload keyed by a root string only works on the register tree.
 */
using Advantech.IOUserCtl;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.BrilatiaForm
{
    public partial class FixedModeView : UserControl, IFixedModeView
    {

        /// <summary>
        /// Raised from the control's Load handler with no arguments; if nothing is subscribed,
        /// loading does nothing further.
        /// </summary>
        public delegate void EventHandler_BrilatiaModbusAddressSetting_Load();
        public event EventHandler_BrilatiaModbusAddressSetting_Load BrilatiaModbusAddressSettingLoad;
        /// <summary>
        /// Raised when the Export button is clicked; the control does no saving of its own.
        /// </summary>
        public delegate void EventHandler_SaveClick();
        public event EventHandler_SaveClick SaveClick;

        /// <summary>
        /// Both trees are created in the constructor and handed out through the DataListTreeViewReg
        /// and DataListTreeViewCoil properties, so outside code receives these same instances.
        /// </summary>
        TreeListViewEx columnTreeViewChInfoReg;
        TreeListViewEx columnTreeViewChInfoCoil;

        public FixedModeView()
        {
            // Must run first, because the tab pages are created here; adding the trees to them
            // before this call would dereference null fields.
            InitializeComponent();

            columnTreeViewChInfoReg = new TreeListViewEx();
            columnTreeViewChInfoReg.Dock = DockStyle.Fill;
            InitColumnTreeViewColumns(columnTreeViewChInfoReg);
            tabPageFixReg.Controls.Add(columnTreeViewChInfoReg);

            columnTreeViewChInfoCoil = new TreeListViewEx();
            columnTreeViewChInfoCoil.Dock = DockStyle.Fill;
            InitColumnTreeViewColumns(columnTreeViewChInfoCoil);
            tabPageFixCoil.Controls.Add(columnTreeViewChInfoCoil);
        }
        public TreeListViewEx DataListTreeViewReg
        {
            get
            {
                return columnTreeViewChInfoReg;
            }
        }
        public TreeListViewEx DataListTreeViewCoil
        {
            get
            {
                return columnTreeViewChInfoCoil;
            }
        }

        private void BrilatiaModbusAddressSetting_Load(object sender, EventArgs e)
        {
            if (BrilatiaModbusAddressSettingLoad != null)
            {
                BrilatiaModbusAddressSettingLoad();
            }
        }

        /// <summary>
        /// Builds new column objects on each call, so the register tree and the coil tree each own
        /// a separate set of three columns.
        /// </summary>
        private void InitColumnTreeViewColumns(TreeListViewEx columnTreeView)
        {
            TreeListColumn Pyservice_Name = new TreeListColumn("name", "Name");
            TreeListColumn Pyservice_ModbusAddress = new TreeListColumn("absoluteIndex", "Modbus Address");
            TreeListColumn Pyservice_ModbusLength = new TreeListColumn("visibleIndex", "Modbus Length");
            Pyservice_Name.AutoSizeMinSize = 100;
            Pyservice_Name.Width = 164;
            Pyservice_ModbusAddress.AutoSizeMinSize = 100;
            Pyservice_ModbusAddress.CellFormat.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            Pyservice_ModbusAddress.HeaderFormat.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            Pyservice_ModbusAddress.Width = 100;
            Pyservice_ModbusLength.AutoSizeMinSize = 0;
            Pyservice_ModbusLength.CellFormat.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            Pyservice_ModbusLength.HeaderFormat.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            Pyservice_ModbusLength.Width = 100;
            columnTreeView.Columns.AddRange(new TreeListColumn[] { Pyservice_Name, Pyservice_ModbusAddress, Pyservice_ModbusLength });
            columnTreeView.Cursor = Cursors.Arrow;
            columnTreeView.Images = null;
            columnTreeView.TabIndex = 0;
            columnTreeView.ViewOptions.BorderStyle = BorderStyle.FixedSingle;
        }

        /// <summary>
        /// Finds or creates the main node and then the group node by matching the first cell's
        /// text, but always adds a new subdevice node. For example, two calls with the same main
        /// and group names put two subdevice nodes under one group. Each column name becomes a leaf
        /// under the new subdevice node.
        /// </summary>
        public void InitColumnTreeViewNode(TreeListViewEx columnTreeViewChInfo, string mainNodeName, string groupName, string subDeviceDesc, string[] DataAreaColumnNames)
        {
            columnTreeViewChInfo.BeginUpdate();
            NodeCollection rootNodes = columnTreeViewChInfo.Nodes;//1.Root nodes
            Node mainNode = null;
            foreach (Node node in rootNodes)
            {

                // Exact, case-sensitive string match; the first match wins.
                if (node[0].ToString() == mainNodeName)
                {
                    mainNode = node;
                    break;
                }
            }
            if (mainNode == null)
            {
                mainNode = new Node(new object[] { mainNodeName, null, null, null });
                rootNodes.Add(mainNode);
            }

            NodeCollection mainNodes = mainNode.Nodes;//2.Second layer nodes
            Node groupNode = null;
            foreach (Node node in mainNodes)
            {

                if (node[0].ToString() == groupName)
                {
                    groupNode = node;
                    break;
                }
            }
            if (groupNode == null)
            {
                groupNode = new Node(new object[] { groupName, null, null, null });
                mainNodes.Add(groupNode);
            }

            Node subdeviceNode = new Node(new object[] { subDeviceDesc, null, null, null });
            groupNode.Nodes.Add(subdeviceNode);//3.third layer
            for (int idx = 0; idx < DataAreaColumnNames.Length; idx++)
            {
                Node columnsNode = new Node(new object[] { DataAreaColumnNames[idx], null, null, null });
                subdeviceNode.Nodes.Add(columnsNode);//4.fourth layer
            }

            columnTreeViewChInfo.EndUpdate();
        }

        /// <summary>
        /// Looks for a root whose first child node's string form equals root, then writes one row
        /// array into each child of that root. It only uses the register tree, and every early exit
        /// still calls EndUpdate to balance BeginUpdate.
        /// </summary>
        public void UpdateColumnTreeViewNode(string root, string[][] rowsDataArray)
        {
            columnTreeViewChInfoReg.BeginUpdate();
            Node dataArea = null;
            NodeCollection nodes = columnTreeViewChInfoReg.Nodes;
            for (int idx = 0; idx < nodes.Count; idx++)
            {
                if (nodes[idx].Nodes[0].ToString() == root)
                {
                    dataArea = nodes[idx];
                    break;
                }
            }
            if (dataArea == null)
            {
                columnTreeViewChInfoReg.EndUpdate();
                return;
            }
            NodeCollection subNodes = dataArea.Nodes;

            // The number of child nodes must equal the number of row arrays, or nothing
            // is written.
            if (subNodes.Count != rowsDataArray.Length)
            {
                columnTreeViewChInfoReg.EndUpdate();
                return;
            }
            // Rows are written only while the matched root is expanded; a collapsed root is left
            // as it was.
            if (dataArea.Expanded)
            {
                for (int idx = 0; idx < subNodes.Count; idx++)
                {
                    Node nodeTemp;
                    nodeTemp = subNodes[idx];
                    object[] rowDataTemp;
                    rowDataTemp = rowsDataArray[idx];
                    nodeTemp.SetData(rowDataTemp);
                }
            }
            columnTreeViewChInfoReg.EndUpdate();
        }

        /// <summary>
        /// Walks main, group, subdevice and then row by index and sets one cell. For example, (0,
        /// 1, 2, c, 3) targets row 3 under subdevice 2 of group 1 of main node 0. Each index is
        /// checked only against its collection's count, so an index past the end returns without a
        /// change. Unlike the other update, this one has no BeginUpdate/EndUpdate bracket.
        /// </summary>
        public void UpdateColumnTreeViewNode(TreeListViewEx columnTreeViewChInfo, int mainNodeIndex, int groupIndex, int subDeviceId, int columnIdx, int rowIdx, string data)
        {

            NodeCollection nodes = columnTreeViewChInfo.Nodes;
            if (mainNodeIndex >= nodes.Count)
            {
                return;
            }

            NodeCollection nodeCollection_1 = nodes[mainNodeIndex].Nodes;
            if (groupIndex >= nodeCollection_1.Count)
            {
                return;
            }

            NodeCollection nodeCollection_2 = nodeCollection_1[groupIndex].Nodes;
            if (subDeviceId >= nodeCollection_2.Count)
            {
                return;
            }

            NodeCollection nodeCollection_3 = nodeCollection_2[subDeviceId].Nodes;
            if (rowIdx >= nodeCollection_3.Count)
            {
                return;
            }
            // columnIdx is passed to SetDataByIdx without a check here.
            nodeCollection_3[rowIdx].SetDataByIdx(columnIdx, data);
        }

        /// <summary>
        /// Expands only the root level; group and deeper nodes keep their expanded state.
        /// </summary>
        public void ExpandFirstLayerColumnTreeViewNode(TreeListViewEx columnTreeViewChInfo)
        {
            NodeCollection rootNodes = columnTreeViewChInfo.Nodes;
            for (int idx = 0; idx < rootNodes.Count; idx++)
            {
                if (!rootNodes[idx].Expanded)
                {
                    rootNodes[idx].Expand();
                }
            }
        }

        /// <summary>
        /// Export button handler, wired in the designer; it only forwards to SaveClick subscribers.
        /// </summary>
        private void btnSaveConfig_Click(object sender, EventArgs e)
        {
            if (SaveClick != null)
            {
                SaveClick();
            }
        }
    }

}
