/*
 * A Windows Forms user control that shows EtherNet/IP mapping data in two column trees on a tab
 * control whose tab strip is hidden. Page 0 holds a read-only fixed-mode tree. Page 1 holds a
 * flexible-mode tree with checkboxes, plus a topology status box and two topology buttons. An
 * outside caller fills each tree with the clear and append methods, reads the flexible nodes back,
 * and picks the visible page with ShowMappingMode. User actions come back out as events, and a
 * mode is always passed as 0 for fixed and 1 for flexible. The constructor must finish before
 * either tree exists, and the tab strip is covered only once the Load event runs.
 */
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Advantech.BrilatiaForm.ConfigPages
{
    /// <summary>
    /// Holds no mapping logic of its own: it shows the nodes it is given and turns button clicks
    /// and page changes into events, which are dropped when nobody has subscribed.
    /// </summary>
    public class EthernetIpMappingView : UserControl, IEthernetIpMappingView
    {
        #region Define

        public delegate void EventHandler_GenerateEdsFile();
        public delegate void EventHandler_UpdateEthernetIpMapToDevice();
        /// <summary>
        /// The int is 1 when the flexible page became visible and 0 otherwise, as worked out in
        /// tabCtlMode_SelectedIndexChanged.
        /// </summary>
        public delegate void EventHandler_Mode_SelectedChanged(int mode);
        public delegate void EventHandler_CheckTopology();
        /// <summary>
        /// The int is 1 when the Flexible Mode radio button is checked and 0 otherwise, as worked
        /// out in btnModeApply_Click.
        /// </summary>
        public delegate void EventHandler_ApplyMappingMode(int mode);

        #endregion Define

        #region Field

        /// <summary>
        /// Both trees and their models are built in code by InitTreeViewAdv rather than by the
        /// designer, so they stay null until the constructor has run past InitializeComponent.
        /// </summary>
        private Aga.Controls.Tree.TreeViewAdv m_treeViewFlex;
        private TreeModel m_treeViewModelFlex;
        private Aga.Controls.Tree.TreeViewAdv m_treeViewFixed;
        private TreeModel m_treeViewModelFixed;

        /// <summary>
        /// These two constants only supply the radio button captions set in InitializeComponent.
        /// </summary>
        private const string FixedModeText = "Fixed Mode";
        private const string FlexibleModeText = "Flexible Mode";
        #endregion Field

        #region Event

        public event EventHandler_GenerateEdsFile GenerateEdsFile;
        public event EventHandler_UpdateEthernetIpMapToDevice UpdateEthernetIpMapToDevice;
        /// <summary>
        /// Raised by code changes of the page too, because ShowMappingMode sets SelectedTab, which
        /// raises the tab control's SelectedIndexChanged.
        /// </summary>
        public event EventHandler_Mode_SelectedChanged Mode_SelectedChanged;
        public event EventHandler_CheckTopology CheckTopology;
        /// <summary>
        /// Raised only by the Apply button, and it carries the radio choice even when that differs
        /// from the page on show.
        /// </summary>
        public event EventHandler_ApplyMappingMode ApplyMappingMode;

        #endregion Event

        #region Constructor

        public EthernetIpMappingView()
        {
            // Must run first, because the panels the trees are added to are created here.
            InitializeComponent();

            // The flexible tree gets checkboxes and goes into panelFlexibleMode, which sits below
            // the topology status panel; the fixed tree fills its whole page.
            this.InitTreeViewAdv(out m_treeViewFlex, out m_treeViewModelFlex, true);
            panelFlexibleMode.Controls.Add(m_treeViewFlex);

            this.InitTreeViewAdv(out m_treeViewFixed, out m_treeViewModelFixed, false);
            panelFixedMode.Controls.Add(m_treeViewFixed);
        }

        #endregion Constructor

        #region Tree Function

        /// <summary>
        /// Keeps parent and child ticks in step in the flexible tree. FullPath includes the hidden
        /// root, so a length of 2 is a module and 3 is one of its children. Deeper nodes are left
        /// alone.
        /// </summary>
        private void CheckStateChanged(object sender, TreePathEventArgs args)
        {
            if (args.Path.FullPath.Length == 2) //An first layer node.
            {
                // The cast throws InvalidCastException if the model holds a plain Node, so the
                // flexible tree must be filled with ExtendNode items.
                ExtendNode extdNode_1 = (ExtendNode)args.Path.LastNode;
                // Children are read as plain Node, so only the parent level needs to be an
                // ExtendNode for this handler.
                foreach (Aga.Controls.Tree.Node extdNode_2 in extdNode_1.Nodes)
                {
                    // Ticking or unticking a module applies the same state to all of its children.
                    extdNode_2.IsChecked = extdNode_1.IsChecked;
                }
            }
            else if (args.Path.FullPath.Length == 3)
            {
                // The parent is ticked if any child is still ticked, and unticked only when none
                // are. A module with no children ends up unticked.
                ExtendNode extdNode_1 = (ExtendNode)args.Path.FullPath[1];
                bool isChangeCheck = false;
                foreach (Aga.Controls.Tree.Node extdNode_2 in extdNode_1.Nodes)
                {
                    if (extdNode_2.IsChecked == true)
                    {
                        isChangeCheck = true;
                    }
                }
                extdNode_1.IsChecked = isChangeCheck;
            }
        }
        /// <summary>
        /// Empties the flexible model's top-level collection, which removes the children with their
        /// parents.
        /// </summary>
        public void TreeViewFlexClearNodes()
        {
            this.m_treeViewModelFlex.Nodes.Clear();
        }
        /// <summary>
        /// Appends to whatever is already in the model, so call TreeViewFlexClearNodes first to
        /// replace the content.
        /// </summary>
        public void TreeViewFlexAppendNodes(Collection<Aga.Controls.Tree.Node> nodes)
        {
            // BeginUpdate and EndUpdate wrap the adds so the tree is not redrawn once per node.
            m_treeViewFlex.BeginUpdate();
            // Nodes keep the order of the given collection; a null collection throws when the
            // foreach starts.
            foreach (Aga.Controls.Tree.Node extdNode in nodes)
            {
                this.m_treeViewModelFlex.Nodes.Add(extdNode);
            }
            foreach (TreeNodeAdv node in this.m_treeViewFlex.AllNodes)
            {
                // Level 0 is the hidden root, so only the top-level modules are expanded and their
                // children stay visible.
                if (node.Level == 1)
                {
                    node.IsExpanded = true;
                }
            }
            m_treeViewFlex.EndUpdate();
        }
        /// <summary>
        /// The ref argument is overwritten, so whatever the caller passed in is ignored and only
        /// the model's Nodes collection comes back.
        /// </summary>
        public void TreeViewFlexGetNodes(ref Collection<Aga.Controls.Tree.Node> nodes)
        {
            nodes = this.m_treeViewModelFlex.Nodes;
        }
        /// <summary>
        /// Empties the fixed model the same way TreeViewFlexClearNodes empties the flexible one.
        /// </summary>
        public void TreeViewFixedClearNodes()
        {
            this.m_treeViewModelFixed.Nodes.Clear();
        }
        /// <summary>
        /// Appends like TreeViewFlexAppendNodes, so clear the model first to replace the content.
        /// </summary>
        public void TreeViewFixedAppendNodes(Collection<Aga.Controls.Tree.Node> nodes)
        {
            m_treeViewFixed.BeginUpdate();
            // The fixed tree has no checkbox handler, so unlike the flexible tree it can hold
            // plain Node items at any level.
            foreach (Aga.Controls.Tree.Node extdNode in nodes)
            {
                this.m_treeViewModelFixed.Nodes.Add(extdNode);
            }
            foreach (TreeNodeAdv node in this.m_treeViewFixed.AllNodes)
            {
                if (node.Level == 1)
                {
                    node.IsExpanded = true;
                }
            }
            m_treeViewFixed.EndUpdate();
        }

        /// <summary>
        /// Opened from either tree's context menu and expands every node of that tree, not just the
        /// selected branch.
        /// </summary>
        private void btnExpandAll_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem itemCurrent = (ToolStripMenuItem)sender;
            try
            {
                // Both trees share this handler. The menu's SourceControl tells which tree opened
                // it. A sender that is not inside a ContextMenuStrip fails the cast before the try
                // block.
                TreeViewAdv source = (TreeViewAdv)((ContextMenuStrip)itemCurrent.GetCurrentParent()).SourceControl;
                source.ExpandAll();
            }
            catch (Exception exception)
            {
                // Any failure is shown to the user instead of being thrown to the caller.
                MessageBox.Show(exception.Message);
            }
        }
        /// <summary>
        /// Collapses every node of whichever tree opened the menu; the top-level expansion done by
        /// the append methods is undone too.
        /// </summary>
        private void btnCollapseAll_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem itemCurrent = (ToolStripMenuItem)sender;
            try
            {
                // Same lookup as Expand All, so it works for either tree.
                TreeViewAdv source = (TreeViewAdv)((ContextMenuStrip)itemCurrent.GetCurrentParent()).SourceControl;
                source.CollapseAll();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }
        /// <summary>
        /// Gives each tree its own model and context menu while sharing the handlers. The flexible
        /// tree passes true to get checkboxes.
        /// </summary>
        private void InitTreeViewAdv(
            out Aga.Controls.Tree.TreeViewAdv treeViewAdv,
            out TreeModel treeViewModel,
            bool isCheckable)
        {
            // Dock Fill makes the tree take the whole of the panel it is added to in the
            // constructor.
            treeViewAdv = new Aga.Controls.Tree.TreeViewAdv();
            treeViewAdv.Dock = DockStyle.Fill;

            treeViewModel = new TreeModel();
            treeViewAdv.Model = treeViewModel;
            treeViewModel.NodesChanged += new EventHandler<TreeModelEventArgs>(this.NodeChanged);

            // A separate menu per tree is what lets SourceControl in the Expand All and Collapse
            // All handlers tell the two trees apart.
            ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
            treeViewAdv.ContextMenuStrip = contextMenuStrip;

            ToolStripMenuItem itemExpandAll = new System.Windows.Forms.ToolStripMenuItem("Expand All");
            ToolStripMenuItem itemCollapseAll = new System.Windows.Forms.ToolStripMenuItem("Collapse All");
            itemExpandAll.Click += new System.EventHandler(this.btnExpandAll_Click);
            itemCollapseAll.Click += new System.EventHandler(this.btnCollapseAll_Click);

            contextMenuStrip.Items.Add(itemExpandAll);
            contextMenuStrip.Items.Add(itemCollapseAll);

            treeViewAdv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeViewModbus_MouseDown);

            // Columns and node controls are added after the model is set, which leaves the model
            // and bindings independent of each other.
            this.InitTreeViewAdvColumns(treeViewAdv, isCheckable);
        }

        private void NodeChanged(object sender, TreeModelEventArgs args)
        {
        }

        /// <summary>
        /// Builds three columns 330, 100 and 100 pixels wide (530 in all). It then binds a text
        /// control to each column, on the flexible tree putting a checkbox in front of the name.
        /// </summary>
        private void InitTreeViewAdvColumns(Aga.Controls.Tree.TreeViewAdv treeViewAdv, bool isCheckable)
        {
            #region Column

            // The bound property names below, and "CheckState", must match properties on the node
            // objects, or the cells stay empty.
            TreeColumn column = new TreeColumn("Name", 330);
            treeViewAdv.Columns.Add(column);
            column = new TreeColumn("Data Size(Bytes)", 100);
            treeViewAdv.Columns.Add(column);
            column = new TreeColumn("Offset", 100);
            treeViewAdv.Columns.Add(column);

            #endregion Column

            if (isCheckable == true)
            {
                Aga.Controls.Tree.NodeControls.NodeCheckBox nodeCheckBox = new NodeCheckBoxEx("CheckState", 2, 3);
                // Two states only, which matches CheckStateChanged treating a parent as simply
                // ticked or unticked.
                nodeCheckBox.ThreeState = false;
                // Added before the text boxes and left on column 0, so the box is drawn ahead of
                // the module name.
                treeViewAdv.NodeControls.Add(nodeCheckBox);
                nodeCheckBox.CheckStateChanged += new EventHandler<TreePathEventArgs>(this.CheckStateChanged);
            }

            // Column 0 shows the node's DeviceName, column 1 its DataLength and column 2 its
            // DataOffset, so a node without one of these properties leaves that cell blank.
            Aga.Controls.Tree.NodeControls.NodeTextBox txtParameterName = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            txtParameterName.DataPropertyName = "DeviceName";
            txtParameterName.Column = 0;
            treeViewAdv.NodeControls.Add(txtParameterName);
            Aga.Controls.Tree.NodeControls.NodeTextBox txtLength = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            txtLength.DataPropertyName = "DataLength";
            txtLength.Column = 1;
            treeViewAdv.NodeControls.Add(txtLength);
            Aga.Controls.Tree.NodeControls.NodeTextBox txtOffset = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            txtOffset.DataPropertyName = "DataOffset";
            txtOffset.Column = 2;
            treeViewAdv.NodeControls.Add(txtOffset);

            // UseColumns turns on the column header and layout; FullRowSelect highlights the whole
            // row rather than a single cell.
            treeViewAdv.UseColumns = true;
            treeViewAdv.FullRowSelect = true;
        }

        /// <summary>
        /// Shared by both trees. It opens the tree's own context menu on a right click.
        /// </summary>
        private void treeViewModbus_MouseDown(object sender, MouseEventArgs e)
        {
            // The cast holds because InitTreeViewAdv attaches this handler only to TreeViewAdv
            // instances.
            TreeViewAdv tree = (TreeViewAdv)sender;
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // The menu opens at the click point in the tree's own coordinates.
                tree.ContextMenuStrip.Show(tree, e.Location);
            }
        }
        #endregion Tree Function

        /// <summary>
        /// Shrinks the tab strip to 1 pixel high and covers it with a 5-pixel panel (4 + 1) in the
        /// control's background colour. The user then changes pages only through ShowMappingMode,
        /// not by clicking tabs.
        /// </summary>
        private void HideTabHeaders(TabControl tabControl)
        {
            var tabHeaderHeight = 1;
            tabControl.ItemSize = new Size(0, tabHeaderHeight);
            var panel = new Panel();
            panel.Location = tabControl.Location;
            var panelHeight = 4;
            panel.Size = new Size(tabControl.Size.Width, panelHeight + tabControl.ItemSize.Height);
            panel.BackColor = tabControl.BackColor;
            // The panel is added to this control rather than the tab control, so its Location
            // matches the tab control's only because tabCtlMode is a direct child of this control.
            Controls.Add(panel);
            // Without BringToFront the panel would be drawn behind the tab control and the thin
            // tab strip would stay visible.
            panel.BringToFront();
        }
        #region UI Event
        /// <summary>
        /// The Generate EDS button lies outside the tab control, so it is available in both modes.
        /// </summary>
        private void btnGenerateEds_Click(object sender, EventArgs e)
        {
            if (this.GenerateEdsFile != null)
            {
                this.GenerateEdsFile();
            }
        }

        /// <summary>
        /// At Load the designer has already sized tabCtlMode, so the cover panel copies its width
        /// of 576 pixels at that moment.
        /// </summary>
        private void EthernetIpMapping_Load(object sender, EventArgs e)
        {
            //Hide Tab Headers
            this.HideTabHeaders(this.tabCtlMode);
        }

        /// <summary>
        /// Shows a modal OK box and returns only after the user closes it; an error gets the Hand
        /// icon and any other message the Asterisk icon.
        /// </summary>
        public void ShowMessageBox(bool isError, string message)
        {
            string caption; ;
            MessageBoxIcon icon;
            if (isError == true)
            {
                caption = "Error";
                icon = MessageBoxIcon.Hand;
            }
            else
            {
                caption = "Infomation";
                icon = MessageBoxIcon.Asterisk;
            }
            MessageBox.Show(message,
                            caption,
                            MessageBoxButtons.OK,
                            icon);
        }
        /// <summary>
        /// The caller picks the icon; isError only selects the caption.
        /// </summary>
        public void ShowMessageBox(bool isError, string message, MessageBoxIcon icon)
        {
            string caption;
            if (isError == true)
            {
                caption = "Error";
            }
            else
            {
                caption = "Infomation";
            }
            MessageBox.Show(message,
                            caption,
                            MessageBoxButtons.OK,
                            icon);
        }
        #endregion
        #region IEthernetIpMappingView Member
        /// <summary>
        /// The box is disabled in InitializeComponent, so this method is the only way its text
        /// changes.
        /// </summary>
        public void SetFlexibleModeStatus(string status)
        {
            this.txtFlexibleModeStatus.Text = status;
        }
        /// <summary>
        /// Sets the page and the matching radio button together. Checking a radio button raises no
        /// event here, so only Mode_SelectedChanged can fire. For example, mode 2 shows the fixed
        /// page and checks Fixed Mode.
        /// </summary>
        public void ShowMappingMode(int mode)
        {
            // 1 means flexible mode; any other value falls back to fixed mode.
            if (mode == 1) //Flex mode
            {
                // Changing SelectedTab raises tabCtlMode_SelectedIndexChanged, so
                // Mode_SelectedChanged also fires whenever the page actually changes.
                tabCtlMode.SelectedTab = this.tabPageFlexibleMode;
                rdoFlexibleMode.Checked = true;
            }
            else
            {
                tabCtlMode.SelectedTab = this.tabPageFixedMode;
                // Because the two radio buttons share groupBox1, checking one unchecks the other.
                rdoFixedMode.Checked = true;
            }
        }
        #endregion IEthernetIpMappingView Member

        private void btnModeApply_Click(object sender, EventArgs e)
        {
            // Sends only the radio choice, 0 for fixed and 1 for flexible. The visible page is not
            // switched here.
            int mode = 0;//Fix mode.

            if (this.rdoFlexibleMode.Checked == true)
            {
                mode = 1; //Flex mode
            }

            if (this.ApplyMappingMode != null)
            {
                this.ApplyMappingMode(mode);
            }
        }

        private void tabCtlMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            int mode = 0;//Fix mode.
            // The mode is worked out only when there is a subscriber. The mode values are the same
            // as in btnModeApply_Click.
            if (this.Mode_SelectedChanged != null)
            {
                if (this.tabCtlMode.SelectedTab == this.tabPageFlexibleMode)
                {
                    mode = 1;
                }
                this.Mode_SelectedChanged(mode);
            }
        }

        /// <summary>
        /// The button is captioned Update Topology and sits in the status panel on the flexible
        /// page only.
        /// </summary>
        private void btnUpdateJsonToDevice_Click(object sender, EventArgs e)
        {
            // With no subscriber the button does nothing. The same holds for the other button
            // events.
            if (this.UpdateEthernetIpMapToDevice != null)
            {
                this.UpdateEthernetIpMapToDevice();
            }
        }

        /// <summary>
        /// The Check Topology button also lies only on the flexible page, so it can be clicked only
        /// while that page is on show.
        /// </summary>
        private void btnCheckTopology_Click(object sender, EventArgs e)
        {
            if (this.CheckTopology != null)
            {
                this.CheckTopology();
            }
        }

        #region [New] Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose disposes the child controls, which include the two trees placed in the
            // panels by the constructor.
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelFixedMode = new System.Windows.Forms.Panel();
            this.panelEthernetIpStatus = new System.Windows.Forms.Panel();
            this.txtFlexibleModeStatus = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnUpdateJsonToDevice = new System.Windows.Forms.Button();
            this.btnCheckTopology = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tabCtlMode = new System.Windows.Forms.TabControl();
            this.tabPageFixedMode = new System.Windows.Forms.TabPage();
            this.tabPageFlexibleMode = new System.Windows.Forms.TabPage();
            this.panelFlexibleMode = new System.Windows.Forms.Panel();
            this.rdoFixedMode = new System.Windows.Forms.RadioButton();
            this.rdoFlexibleMode = new System.Windows.Forms.RadioButton();
            this.btnModeApply = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnGenerateEds = new System.Windows.Forms.Button();
            this.panelEthernetIpStatus.SuspendLayout();
            this.tabCtlMode.SuspendLayout();
            this.tabPageFixedMode.SuspendLayout();
            this.tabPageFlexibleMode.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelFixedMode
            // 
            this.panelFixedMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFixedMode.Location = new System.Drawing.Point(3, 3);
            this.panelFixedMode.Name = "panelFixedMode";
            this.panelFixedMode.Size = new System.Drawing.Size(562, 330);
            this.panelFixedMode.TabIndex = 4;
            // 
            // panelEthernetIpStatus
            // 
            this.panelEthernetIpStatus.Controls.Add(this.txtFlexibleModeStatus);
            this.panelEthernetIpStatus.Controls.Add(this.label3);
            this.panelEthernetIpStatus.Controls.Add(this.btnUpdateJsonToDevice);
            this.panelEthernetIpStatus.Controls.Add(this.btnCheckTopology);
            this.panelEthernetIpStatus.Location = new System.Drawing.Point(6, 6);
            this.panelEthernetIpStatus.Name = "panelEthernetIpStatus";
            this.panelEthernetIpStatus.Size = new System.Drawing.Size(558, 44);
            this.panelEthernetIpStatus.TabIndex = 5;
            // 
            // txtFlexibleModeStatus
            // 
            this.txtFlexibleModeStatus.Enabled = false;
            this.txtFlexibleModeStatus.Location = new System.Drawing.Point(102, 10);
            this.txtFlexibleModeStatus.Name = "txtFlexibleModeStatus";
            this.txtFlexibleModeStatus.Size = new System.Drawing.Size(103, 22);
            this.txtFlexibleModeStatus.TabIndex = 13;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 12);
            this.label3.TabIndex = 12;
            this.label3.Text = "Topology Status:";
            // 
            // btnUpdateJsonToDevice
            // 
            this.btnUpdateJsonToDevice.Location = new System.Drawing.Point(326, 10);
            this.btnUpdateJsonToDevice.Name = "btnUpdateJsonToDevice";
            this.btnUpdateJsonToDevice.Size = new System.Drawing.Size(105, 23);
            this.btnUpdateJsonToDevice.TabIndex = 11;
            this.btnUpdateJsonToDevice.Text = "Update Topology";
            this.btnUpdateJsonToDevice.UseVisualStyleBackColor = true;
            this.btnUpdateJsonToDevice.Click += new System.EventHandler(this.btnUpdateJsonToDevice_Click);
            // 
            // btnCheckTopology
            // 
            this.btnCheckTopology.Location = new System.Drawing.Point(448, 10);
            this.btnCheckTopology.Name = "btnCheckTopology";
            this.btnCheckTopology.Size = new System.Drawing.Size(93, 23);
            this.btnCheckTopology.TabIndex = 10;
            this.btnCheckTopology.Text = "Check Topology";
            this.btnCheckTopology.UseVisualStyleBackColor = true;
            this.btnCheckTopology.Click += new System.EventHandler(this.btnCheckTopology_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "Mode:";
            // 
            // tabCtlMode
            // 
            this.tabCtlMode.Controls.Add(this.tabPageFixedMode);
            this.tabCtlMode.Controls.Add(this.tabPageFlexibleMode);
            this.tabCtlMode.Location = new System.Drawing.Point(10, 49);
            this.tabCtlMode.Name = "tabCtlMode";
            this.tabCtlMode.SelectedIndex = 0;
            this.tabCtlMode.Size = new System.Drawing.Size(576, 362);
            this.tabCtlMode.TabIndex = 8;
            this.tabCtlMode.SelectedIndexChanged += new System.EventHandler(this.tabCtlMode_SelectedIndexChanged);
            // 
            // tabPageFixedMode
            // 
            this.tabPageFixedMode.Controls.Add(this.panelFixedMode);
            this.tabPageFixedMode.Location = new System.Drawing.Point(4, 22);
            this.tabPageFixedMode.Name = "tabPageFixedMode";
            this.tabPageFixedMode.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFixedMode.Size = new System.Drawing.Size(568, 336);
            this.tabPageFixedMode.TabIndex = 0;
            this.tabPageFixedMode.Text = "tabPageFixedMode";
            this.tabPageFixedMode.UseVisualStyleBackColor = true;
            // 
            // tabPageFlexibleMode
            // 
            this.tabPageFlexibleMode.Controls.Add(this.panelFlexibleMode);
            this.tabPageFlexibleMode.Controls.Add(this.panelEthernetIpStatus);
            this.tabPageFlexibleMode.Location = new System.Drawing.Point(4, 22);
            this.tabPageFlexibleMode.Name = "tabPageFlexibleMode";
            this.tabPageFlexibleMode.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFlexibleMode.Size = new System.Drawing.Size(568, 336);
            this.tabPageFlexibleMode.TabIndex = 1;
            this.tabPageFlexibleMode.Text = "tabPageFlexibleMode";
            this.tabPageFlexibleMode.UseVisualStyleBackColor = true;
            // 
            // panelFlexibleMode
            // 
            this.panelFlexibleMode.Location = new System.Drawing.Point(6, 57);
            this.panelFlexibleMode.Name = "panelFlexibleMode";
            this.panelFlexibleMode.Size = new System.Drawing.Size(558, 273);
            this.panelFlexibleMode.TabIndex = 6;
            // 
            // rdoFixedMode
            // 
            this.rdoFixedMode.AutoSize = true;
            this.rdoFixedMode.Checked = true;
            this.rdoFixedMode.Location = new System.Drawing.Point(53, 18);
            this.rdoFixedMode.Name = "rdoFixedMode";
            this.rdoFixedMode.Size = new System.Drawing.Size(79, 16);
            this.rdoFixedMode.TabIndex = 9;
            this.rdoFixedMode.TabStop = true;
            this.rdoFixedMode.Text = FixedModeText;
            this.rdoFixedMode.UseVisualStyleBackColor = true;
            // 
            // rdoFlexibleMode
            // 
            this.rdoFlexibleMode.AutoSize = true;
            this.rdoFlexibleMode.Location = new System.Drawing.Point(144, 18);
            this.rdoFlexibleMode.Name = "rdoFlexibleMode";
            this.rdoFlexibleMode.Size = new System.Drawing.Size(90, 16);
            this.rdoFlexibleMode.TabIndex = 9;
            this.rdoFlexibleMode.Text = FlexibleModeText;
            this.rdoFlexibleMode.UseVisualStyleBackColor = true;
            // 
            // btnModeApply
            // 
            this.btnModeApply.Location = new System.Drawing.Point(476, 11);
            this.btnModeApply.Name = "btnModeApply";
            this.btnModeApply.Size = new System.Drawing.Size(75, 23);
            this.btnModeApply.TabIndex = 10;
            this.btnModeApply.Text = "Apply";
            this.btnModeApply.UseVisualStyleBackColor = true;
            this.btnModeApply.Click += new System.EventHandler(this.btnModeApply_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnModeApply);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.rdoFlexibleMode);
            this.groupBox1.Controls.Add(this.rdoFixedMode);
            this.groupBox1.Location = new System.Drawing.Point(10, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(572, 41);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Setting";
            // 
            // btnGenerateEds
            // 
            this.btnGenerateEds.Location = new System.Drawing.Point(486, 417);
            this.btnGenerateEds.Name = "btnGenerateEds";
            this.btnGenerateEds.Size = new System.Drawing.Size(93, 25);
            this.btnGenerateEds.TabIndex = 0;
            this.btnGenerateEds.Text = "Generate EDS";
            this.btnGenerateEds.UseVisualStyleBackColor = true;
            this.btnGenerateEds.Click += new System.EventHandler(this.btnGenerateEds_Click);
            // 
            // EthernetIpMappingView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnGenerateEds);
            this.Controls.Add(this.tabCtlMode);
            this.Controls.Add(this.groupBox1);
            this.Name = "EthernetIpMappingView";
            this.Size = new System.Drawing.Size(600, 453);
            this.Load += new System.EventHandler(this.EthernetIpMapping_Load);
            this.panelEthernetIpStatus.ResumeLayout(false);
            this.panelEthernetIpStatus.PerformLayout();
            this.tabCtlMode.ResumeLayout(false);
            this.tabPageFixedMode.ResumeLayout(false);
            this.tabPageFlexibleMode.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion [New] Component Designer generated code

        #region Fields Declaration
        private IContainer components;
        /// <summary>
        /// Docked to fill the fixed page and hosting the fixed tree.
        /// </summary>
        private System.Windows.Forms.Panel panelFixedMode;
        private System.Windows.Forms.Panel panelEthernetIpStatus;
        /// <summary>
        /// Disabled display of the topology status text written by SetFlexibleModeStatus.
        /// </summary>
        private System.Windows.Forms.TextBox txtFlexibleModeStatus;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnUpdateJsonToDevice;
        private System.Windows.Forms.Button btnCheckTopology;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Page 0 is the fixed page and page 1 the flexible page, and it starts on page 0. Its tab
        /// strip is covered at Load, so only ShowMappingMode switches pages.
        /// </summary>
        private System.Windows.Forms.TabControl tabCtlMode;
        private System.Windows.Forms.TabPage tabPageFixedMode;
        private System.Windows.Forms.TabPage tabPageFlexibleMode;
        /// <summary>
        /// Not docked; placed at a fixed position under panelEthernetIpStatus and hosting the
        /// flexible tree.
        /// </summary>
        private System.Windows.Forms.Panel panelFlexibleMode;
        /// <summary>
        /// Checked at design time, so Apply sends 0 until something checks the other button.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoFixedMode;
        /// <summary>
        /// Read only by btnModeApply_Click and set only by the user or ShowMappingMode.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoFlexibleMode;
        private System.Windows.Forms.Button btnModeApply;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnGenerateEds;
        #endregion Fields Declaration
    }
}
