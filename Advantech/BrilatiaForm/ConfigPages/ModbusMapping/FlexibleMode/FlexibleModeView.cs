/*
 * Shows the flexible-mode Modbus mapping screen and forwards user actions as events without
 * deciding anything itself. Two tree views are built over tree models supplied by the caller: the
 * coil tree sits on the 0x tab and the register tree on the 4x tab. Button clicks and group
 * changes become events, most of them carrying the group id selected in the combo box. The caller
 * attaches the models with Init, fills the group list with InitGroupIdList, and reports back
 * through UpdateTopologyStatus, ShowMessage and TreeViewBeginUpdate/TreeViewEndUpdate. Init must
 * run before the update pair, which uses the trees it creates.
 */
using Aga.Controls.Tree;
using Advantech.ValvaVia;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Advantech.BrilatiaForm.ConfigPages.ModbusMapping.FlexibleMode {
    public partial class FlexibleModeView: UserControl, IFlexibleModeView {
        /// <summary>
        /// Handler types for the view's events; the group-id variants receive the value returned by
        /// GetSelectedGroupId at the moment of the click or selection change.
        /// </summary>
        public delegate void GroupIdChangedEventHandler( int groupId );
        public delegate void UpdateTopologyEventHandler( int groupId );
        public delegate void ShowDeviceRecordEventHandler( int groupId );
        public delegate void UpdateAllGroupEventHandler();
        public delegate void ExportCsvEventHandler();
        public delegate void ManualAddConfigHandler();

        /// <summary>
        /// Both trees stay null until Init creates them; the register tree backs the 4x tab and the
        /// coil tree the 0x tab.
        /// </summary>
        private TreeViewAdv m_treeViewAdvRegister;
        private TreeViewAdv m_treeViewAdvCoil;
        public event GroupIdChangedEventHandler GroupIdChanged;
        public event UpdateTopologyEventHandler UpdateTopology;
        public event ShowDeviceRecordEventHandler ShowDeviceRecord;
        public event UpdateAllGroupEventHandler UpdateAllGroup;
        public event ExportCsvEventHandler ExportCsv;
        public event ManualAddConfigHandler ManualAddConfig;

        public FlexibleModeView() {
            InitializeComponent();

            // The tooltip hangs on the info picture beside the topology status box and explains
            // the Check Topology and Update Topology buttons.
            ToolTip topologyInfoTool = new ToolTip();
            topologyInfoTool.SetToolTip( this.pbTopologyStatusInfo, "If the current typology doesn't match the saved one, the modbus address are unable to be set.\r\nPlease click the \"Check Topology\" button to view the saved list,\r\nor click the \"Update Topology\" button to overwrite the saved topology." );
            topologyInfoTool.ToolTipIcon = ToolTipIcon.Info;
            topologyInfoTool.ForeColor = System.Drawing.Color.Blue;
            topologyInfoTool.BackColor = System.Drawing.Color.Gray;
            topologyInfoTool.ShowAlways = true;
            // A long AutoPopDelay keeps the tip on screen while the pointer rests on the icon
            // instead of letting it vanish after the default few seconds.
            topologyInfoTool.AutoPopDelay = 32767;
            topologyInfoTool.ToolTipTitle = "Information";

            // The 0x tab is selected first, and the tab-change handler below keeps this button
            // disabled on that tab, so it starts disabled to match.
            btnManualAddConfig.Enabled = false;
        }

        /// <summary>
        /// Each tree is created only once; a later call leaves an existing tree and its model in
        /// place and ignores the model passed for it.
        /// </summary>
        public void Init( TreeModel treeModelRegister, TreeModel treeModelCoil ) {
            if ( m_treeViewAdvRegister == null ) {
                InitFlexibleModeTreeViewAdv( treeModelRegister, out this.m_treeViewAdvRegister );
                panel4xModbusTable.Controls.Add( this.m_treeViewAdvRegister );
            }

            if ( m_treeViewAdvCoil == null ) {
                InitFlexibleModeTreeViewAdv( treeModelCoil, out this.m_treeViewAdvCoil );
                panel0xModbusTable.Controls.Add( this.m_treeViewAdvCoil );
            }
            
        }

        /// <summary>
        /// An empty list fails at the SelectedIndex = 0 assignment, because there is no item at
        /// index 0. Setting the index raises SelectedIndexChanged, which fires GroupIdChanged for
        /// the first group.
        /// </summary>
        public void InitGroupIdList( List<string> groupIdList ) {
            cboFlexGroupId.Items.Clear();
            cboFlexGroupId.Items.AddRange( groupIdList.ToArray() );
            SortingFlexibleModeGroupIdComboBox( cboFlexGroupId );
            cboFlexGroupId.SelectedIndex = 0;
        }

        /// <summary>
        /// Sorts the group ids as numbers rather than strings: items "10", "2", "1" come back as
        /// "1", "2", "10", where a text sort would give "1", "10", "2". Any item that is not an
        /// integer makes int.Parse throw.
        /// </summary>
        private void SortingFlexibleModeGroupIdComboBox( ComboBox comboBox ) {
            int[] arrayList = new int[comboBox.Items.Count];
            for ( int i = 0; i < comboBox.Items.Count; i++ ) {
                arrayList[i] = int.Parse( comboBox.Items[i].ToString() );
            }
            Array.Sort( arrayList );
            comboBox.Items.Clear();
            foreach ( var val in arrayList ) {
                comboBox.Items.Add( val.ToString() );
            }
        }

        /// <summary>
        /// Builds one tree over the given model and gives it a context menu whose Expand All and
        /// Collapse All handlers are shared by both trees.
        /// </summary>
        private void InitFlexibleModeTreeViewAdv( TreeModel treeViewModel, out TreeViewAdv treeViewAdv ) {
            treeViewAdv = new TreeViewAdv();
            treeViewAdv.Dock = DockStyle.Fill;
            treeViewAdv.Model = treeViewModel;

            ContextMenuStrip cm = new ContextMenuStrip();
            treeViewAdv.ContextMenuStrip = cm;
            ToolStripMenuItem itemExpandAll = new ToolStripMenuItem( "Expand All" );
            ToolStripMenuItem itemCollapseAll = new ToolStripMenuItem( "Collapse All" );
            itemExpandAll.Click += new EventHandler( btnExpandAll_Click );
            itemCollapseAll.Click += new EventHandler( btnCollapseAll_Click );
            cm.Items.Add( itemExpandAll );
            cm.Items.Add( itemCollapseAll );
            treeViewAdv.MouseDown += new MouseEventHandler( treeViewModbus_MouseDown );
            InitModbusColumnTreeViewAdvColumns( treeViewAdv, true ); 
        }

        private void btnExpandAll_Click( object sender, EventArgs e ) {
            ToolStripMenuItem itemExpandAll = (ToolStripMenuItem)sender;
            try {
                // The handler is shared, so it finds the tree to act on through the menu's
                // SourceControl; any failed cast is reported in a message box instead of being
                // thrown.
                ContextMenuStrip contextMenuStrip = (ContextMenuStrip)itemExpandAll.GetCurrentParent();
                TreeViewAdv contextMenuSourceTreeview = (TreeViewAdv)contextMenuStrip.SourceControl;
                contextMenuSourceTreeview.ExpandAll();
            }
            catch ( Exception ex ) {
                MessageBox.Show( ex.Message );
            }
        }

        private void btnCollapseAll_Click( object sender, EventArgs e ) {
            ToolStripMenuItem itemExpandAll = (ToolStripMenuItem)sender;
            try {
                ContextMenuStrip contextMenuStrip = (ContextMenuStrip)itemExpandAll.GetCurrentParent();
                TreeViewAdv contextMenuSourceTreeview = (TreeViewAdv)contextMenuStrip.SourceControl;
                contextMenuSourceTreeview.CollapseAll();
            }
            catch ( Exception ex ) {
                MessageBox.Show( ex.Message );
            }
        }

        private void treeViewModbus_MouseDown( object sender, MouseEventArgs e ) {
            TreeViewAdv treeViewAdv = (TreeViewAdv)sender;
            // A right button press shows the tree's context menu directly from MouseDown.
            if ( e.Button == MouseButtons.Right ) {
                treeViewAdv.ContextMenuStrip.Show(); // Show Contextmenu
            }
        }

        /// <summary>
        /// Adds three columns (Name, Modbus Address, Modbus Length) and binds text boxes to the
        /// DeviceName, DataOffset and DataLength properties of the node objects. The column indexes
        /// come from ModbusMapping.ModbusTreeViewColumnDefine, so that enum's order must match the
        /// order the columns are added here.
        /// </summary>
        private void InitModbusColumnTreeViewAdvColumns( TreeViewAdv treeViewAdv, bool isCheckable ) {
            TreeColumn column;
            column = new TreeColumn( "Name", 330 );
            treeViewAdv.Columns.Add( column );
            column = new TreeColumn( "Modbus Address", 100 );
            treeViewAdv.Columns.Add( column );
            column = new TreeColumn( "Modbus Length", 100 );
            treeViewAdv.Columns.Add( column );
            //NodeControls add Controller
            if ( isCheckable ) {
                Aga.Controls.Tree.NodeControls.NodeCheckBox nodeCheckBox = new NodeCheckBoxEx( "CheckState", 1, 2 );
                // ThreeState is off, so a node is only ever checked or unchecked; a parent with
                // some children checked shows as checked.
                nodeCheckBox.ThreeState = false;
                treeViewAdv.NodeControls.Add( nodeCheckBox );
                nodeCheckBox.CheckStateChanged += CheckStateChanged;
            }
            Aga.Controls.Tree.NodeControls.NodeTextBox nodeText1 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            Aga.Controls.Tree.NodeControls.NodeTextBox nodeText2 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            Aga.Controls.Tree.NodeControls.NodeTextBox nodeText3 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            nodeText1.DataPropertyName = "DeviceName";
            nodeText1.Column = (int)ModbusMapping.ModbusTreeViewColumnDefine.Name;
            treeViewAdv.NodeControls.Add( nodeText1 );
            nodeText2.DataPropertyName = "DataOffset";
            nodeText2.Column = (int)ModbusMapping.ModbusTreeViewColumnDefine.ModbusAddress;
            treeViewAdv.NodeControls.Add( nodeText2 );
            nodeText3.DataPropertyName = "DataLength";
            nodeText3.Column = (int)ModbusMapping.ModbusTreeViewColumnDefine.ModbusLength;
            treeViewAdv.NodeControls.Add( nodeText3 );
            treeViewAdv.UseColumns = true;
            treeViewAdv.FullRowSelect = true;
        }

        /// <summary>
        /// The path length tells the depth of the clicked node: 1 means a top-level group, 2 means
        /// a device or slot directly under it. Deeper nodes are ignored.
        /// </summary>
        private void CheckStateChanged( object sender, TreePathEventArgs args ) {
            int fullPathCounter = args.Path.FullPath.Length;
            //click to the group
            if ( fullPathCounter == 1 ) {
                ExtendNode treeNode = (ExtendNode)args.Path.LastNode;
                // Checking or unchecking a group copies its state to every direct child.
                foreach ( var childNode in treeNode.Nodes ) {
                    childNode.IsChecked = treeNode.IsChecked;
                }
            }
            //click to the device or slots
            else if ( fullPathCounter == 2 ) {
                ExtendNode treeParentNode = (ExtendNode)args.Path.FullPath[0];
                //clear mother node check state
                bool motherNodeIsChecked = false;
                foreach ( Node childNode in treeParentNode.Nodes ) {
                    if ( childNode.IsChecked == true ) {
                        motherNodeIsChecked = true;
                    }
                }
                treeParentNode.IsChecked = motherNodeIsChecked;
            }
        }

        private void cboFlexGroupId_SelectedIndexChanged( object sender, EventArgs e ) {
            int selectedGroupId = this.GetSelectedGroupId();
            GroupIdChanged?.Invoke( selectedGroupId );
        }

        /// <summary>
        /// Writes into the disabled text box; the user sees the status but cannot edit it.
        /// </summary>
        public void UpdateTopologyStatus( string status ) {
            this.txtFlexibleModeStatus.Text = status;
        }

        public void ShowMessage( string msg, bool isError ) {
            if ( isError ) {
                MessageBox.Show( msg, "Modbus Mapping", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1 );
            }
            else {
                MessageBox.Show( msg, "Modbus Mapping", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1 );
            }
        }

        /// <summary>
        /// ReadInputRegister selects the register (4x) tree and every other command type selects
        /// the coil (0x) tree. Each call should be paired with TreeViewEndUpdate for the same type
        /// so that drawing resumes.
        /// </summary>
        public void TreeViewBeginUpdate( ModbusCommandType modbusType ) {
            if ( modbusType == ModbusCommandType.ReadInputRegister ) {
                m_treeViewAdvRegister.BeginUpdate();
            }
            else {
                m_treeViewAdvCoil.BeginUpdate();
            }
        }

        public void TreeViewEndUpdate( ModbusCommandType modbusType ) {
            if ( modbusType == ModbusCommandType.ReadInputRegister ) {
                m_treeViewAdvRegister.EndUpdate();
            }
            else {
                m_treeViewAdvCoil.EndUpdate();
            }
        }

        private void btnShowDevicesRecord_Click( object sender, EventArgs e ) {
            int groupId = this.GetSelectedGroupId();
            ShowDeviceRecord?.Invoke( groupId );
        }

        /// <summary>
        /// Requires a selected item: with SelectedIndex at -1, as happens when the list is empty,
        /// the indexer throws.
        /// </summary>
        public int GetSelectedGroupId() {
            return Convert.ToInt32( cboFlexGroupId.Items[cboFlexGroupId.SelectedIndex] );
        }

        private void btnFlexApply_Click( object sender, EventArgs e ) {
            this.UpdateTopology?.Invoke( this.GetSelectedGroupId() );
        }

        private void btnFlexibleModeAllGroup_Click( object sender, EventArgs e ) {
            UpdateAllGroup?.Invoke();
        }

        private void btnFlexibleModeExport_Click( object sender, EventArgs e ) {
            ExportCsv?.Invoke();
        }

        private void btnTestTabSelectedChanged_Click( object sender, EventArgs e ) {
        }

        private void FlexibleModeView_Load( object sender, EventArgs e ) {

        }     

        private void btnManualAddConfig_Click( object sender, EventArgs e ) {
            ManualAddConfig?.Invoke();
        }

        /// <summary>
        /// Manual config entry is enabled only on the 4x (register) tab and disabled on the 0x tab.
        /// </summary>
        private void tabControlModbusTable_SelectedIndexChanged( object sender, EventArgs e ) {
            if ( this.tabControlModbusTable.SelectedTab == this.tabPage0x ) {
                this.btnManualAddConfig.Enabled = false;
            }
            else {
                this.btnManualAddConfig.Enabled = true;
            }
        }
    }
}
