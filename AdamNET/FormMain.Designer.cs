using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AdamNET
{
	public partial class FormMain : Form
	{
		/// <summary>
		/// Root node image indexes point into imageList2, so 78 and 79 must stay Cloud and EdgeHub.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FormMain));
			TreeNode treeNode = new TreeNode("Serial", 0, 0);
			TreeNode treeNode2 = new TreeNode(EthernetTreeNodeName, 1, 1);
			TreeNode treeNode3 = new TreeNode("Favorite Group", 2, 2);
			TreeNode treeNode4 = new TreeNode("ADAM4500_5510Series", 3, 3);
			TreeNode treeNode5 = new TreeNode("Wireless Sensor Networks", 4, 4);
            TreeNode treeNode6 = new TreeNode(UserCloudTreeNodeName, 78, 78);
            TreeNode treeNode7 = new TreeNode(EdgeHubTreeNodeName, 79, 79);
            this.imageList1 = new ImageList(this.components);
			this.imageList2 = new ImageList(this.components);
			this.treeView1 = new TreeView();
			this.panelActive = new Panel();
			this.ctxMenuDevice = new ContextMenuStrip(this.components);
			this.modifyTheDeviceToolStripMenuItem = new ToolStripMenuItem();
			this.deleteTheDeviceToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripMenuItem2 = new ToolStripSeparator();
			this.sortUpToolStripMenuItem = new ToolStripMenuItem();
			this.sortDownToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripMenuItem1 = new ToolStripSeparator();
			this.diagnoseToolStripMenuItem = new ToolStripMenuItem();
			this.ctxMenuGroupRoot = new ContextMenuStrip(this.components);
			this.addNewGroupToolStripMenuItem = new ToolStripMenuItem();
			this.deleteAllGroupsToolStripMenuItem = new ToolStripMenuItem();
			this.ctxMenuGroup = new ContextMenuStrip(this.components);
			this.addNewDeviceToolStripMenuItem = new ToolStripMenuItem();
			this.modifyTheGroupToolStripMenuItem = new ToolStripMenuItem();
			this.deleteTheGroupToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripMenuItem3 = new ToolStripSeparator();
			this.diagnoseConnectionToolStripMenuItem = new ToolStripMenuItem();
			this.ctxMenuComLan = new ContextMenuStrip(this.components);
			this.searchDeviceToolStripMenuItem = new ToolStripMenuItem();
			this.addDevicesToGroupToolStripMenuItem = new ToolStripMenuItem();
			this.deleteTheCOMPortToolStripMenuItem = new ToolStripMenuItem();
			this.groupConfigurationToolStripMenuItem3 = new ToolStripMenuItem();
			this.ctxMenuMainRoot = new ContextMenuStrip(this.components);
			this.searchDeviceToolStripMenuItem1 = new ToolStripMenuItem();
			this.refreshSubnodesToolStripMenuItem = new ToolStripMenuItem();
			this.addCOMPortsToolStripMenuItem = new ToolStripMenuItem();
			this.groupConfigurationToolStripMenuItem = new ToolStripMenuItem();
			this.searchRfidReaderToolStripMenuItem = new ToolStripMenuItem();
			this.searchTagsToolStripMenuItem = new ToolStripMenuItem();
			this.bindToEdgehubToolStripMenuItem = new ToolStripMenuItem();
			this.removeFromEdgeHubToolStripMenuItem = new ToolStripMenuItem();
			this.associateDeviceToolStripMenuItem = new ToolStripMenuItem();
			this.ctxMenuWsn = new ContextMenuStrip(this.components);
			this.autoConfigDeviceSlaveIDToolStripMenuItem = new ToolStripMenuItem();
			this.groupConfigurationToolStripMenuItem2 = new ToolStripMenuItem();
			this.menuStripMain = new MenuStrip();
			this.fileToolStripMenuItem = new ToolStripMenuItem();
			this.openFavoriteGroupToolStripMenuItem = new ToolStripMenuItem();
			this.saveFavoriteGroupToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripMenuItem4 = new ToolStripSeparator();
			this.autoInitialGroupToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.exitToolStripMenuItem = new ToolStripMenuItem();
			this.toolsToolStripMenuItem = new ToolStripMenuItem();
			this.searchDeviceToolStripMenuItem2 = new ToolStripMenuItem();
			this.addDevicesToGroupToolStripMenuItem1 = new ToolStripMenuItem();
			this.groupConfigurationToolStripMenuItem1 = new ToolStripMenuItem();
			this.toolStripMenuItem5 = new ToolStripSeparator();
			this.terminalForCommandTestingToolStripMenuItem = new ToolStripMenuItem();
			this.printScreenToolStripMenuItem = new ToolStripMenuItem();
			this.htmlFilesPackagerToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripMenuItem6 = new ToolStripSeparator();
			this.monitorStreamEventDataToolStripMenuItem = new ToolStripMenuItem();
			this.monitorPeerToPeerToolStripMenuItem = new ToolStripMenuItem();
			this.monitorGCLIODataMessageToolStripMenuItem = new ToolStripMenuItem();
			this.monitorAPAXToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripMenuItem12 = new ToolStripSeparator();
			this.wISEToolStripMenuItem = new ToolStripMenuItem();
			this.aPConfigurationToolStripMenuItem = new ToolStripMenuItem();
			this.networkMonitoringToolStripMenuItem = new ToolStripMenuItem();
			this.mQTTToolStripMenuItem = new ToolStripMenuItem();
			this.setupToolStripMenuItem = new ToolStripMenuItem();
			this.favoriteGroupToolStripMenuItem = new ToolStripMenuItem();
			this.newToolStripMenuItem = new ToolStripMenuItem();
			this.modifyToolStripMenuItem = new ToolStripMenuItem();
			this.deleteToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripMenuItem7 = new ToolStripSeparator();
			this.deviceSortUpToolStripMenuItem = new ToolStripMenuItem();
			this.deviceSortDownToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripMenuItem8 = new ToolStripSeparator();
			this.diagnoseToolStripMenuItem1 = new ToolStripMenuItem();
			this.refreshSerialAndEthernetToolStripMenuItem = new ToolStripMenuItem();
			this.addCOMPortsToolStripMenuItem1 = new ToolStripMenuItem();
			this.CloudIoFileServerPortSettingToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripMenuItem9 = new ToolStripSeparator();
			this.showTreeViewToolStripMenuItem = new ToolStripMenuItem();
			this.allowCalibrationToolStripMenuItem = new ToolStripMenuItem();
			this.FontAdjustToolStripMenuItem = new ToolStripMenuItem();
			this.TextSize100toolStripMenuItem = new ToolStripMenuItem();
			this.TextSize120toolStripMenuItem = new ToolStripMenuItem();
			this.autoFontSizeToolStripMenuItem = new ToolStripMenuItem();
			this.showDeviceSearchLocalPortToolStripMenuItem = new ToolStripMenuItem();
			this.helpToolStripMenuItem = new ToolStripMenuItem();
			this.checkUpToDateOnTheWebToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripMenuItem10 = new ToolStripSeparator();
			this.aboutToolStripMenuItem = new ToolStripMenuItem();
			this.statusStripMain = new StatusStrip();
			this.toolStripStatusLabelMod = new ToolStripStatusLabel();
			this.toolStripStatusLabelAct = new ToolStripStatusLabel();
			this.toolStripStatusLabelMsg = new ToolStripStatusLabel();
			this.toolBarButtonOpen = new ToolStripButton();
			this.toolBarButtonSave = new ToolStripButton();
			this.toolBarButtonSearch = new ToolStripButton();
			this.toolBarButtonAddDvzToGroup = new ToolStripButton();
			this.toolBarButtonTerminal = new ToolStripButton();
			this.toolBarButtonGroupConfig = new ToolStripButton();
			this.toolBarButtonDataStream = new ToolStripButton();
			this.toolBarButtonPrintScreen = new ToolStripButton();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.toolBarButtonApaxMonitor = new ToolStripButton();
			this.mainToolStrip = new ToolStrip();
			this.toolStripButtonAdjSize = new ToolStripButton();
			this.toolStripButtonNTP = new ToolStripButton();
			this.toolStripButtonBindToEdgeHub = new ToolStripButton();
			this.panelHeader = new Panel();
			this.lblHeaderText = new Label();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.btnWndClose = new Button();
			this.btnWndMax = new Button();
			this.btnWndMin = new Button();
			this.splitter1 = new Splitter();
			this.ctxMenuDevice.SuspendLayout();
			this.ctxMenuGroupRoot.SuspendLayout();
			this.ctxMenuGroup.SuspendLayout();
			this.ctxMenuComLan.SuspendLayout();
			this.ctxMenuMainRoot.SuspendLayout();
			this.ctxMenuWsn.SuspendLayout();
			this.menuStripMain.SuspendLayout();
			this.statusStripMain.SuspendLayout();
			this.mainToolStrip.SuspendLayout();
			this.panelHeader.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			base.SuspendLayout();
			this.imageList1.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("imageList1.ImageStream");
			this.imageList1.TransparentColor = Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "");
			this.imageList1.Images.SetKeyName(1, "");
			this.imageList1.Images.SetKeyName(2, "");
			this.imageList1.Images.SetKeyName(3, "");
			this.imageList1.Images.SetKeyName(4, "");
			this.imageList1.Images.SetKeyName(5, "");
			this.imageList1.Images.SetKeyName(6, "");
			this.imageList1.Images.SetKeyName(7, "APAX2.ico");
			this.imageList1.Images.SetKeyName(8, "1-0024-48.ico");
			this.imageList2.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("imageList2.ImageStream");
			this.imageList2.TransparentColor = Color.Transparent;
			this.imageList2.Images.SetKeyName(0, "");
			this.imageList2.Images.SetKeyName(1, "");
			this.imageList2.Images.SetKeyName(2, "");
			this.imageList2.Images.SetKeyName(3, "");
			this.imageList2.Images.SetKeyName(4, "Adam2000.ico");
			this.imageList2.Images.SetKeyName(5, "");
			this.imageList2.Images.SetKeyName(6, "");
			this.imageList2.Images.SetKeyName(7, "");
			this.imageList2.Images.SetKeyName(8, "");
			this.imageList2.Images.SetKeyName(9, "");
			this.imageList2.Images.SetKeyName(10, "");
			this.imageList2.Images.SetKeyName(11, "");
			this.imageList2.Images.SetKeyName(12, "");
			this.imageList2.Images.SetKeyName(13, "");
			this.imageList2.Images.SetKeyName(14, "");
			this.imageList2.Images.SetKeyName(15, "");
			this.imageList2.Images.SetKeyName(16, "");
			this.imageList2.Images.SetKeyName(17, "");
			this.imageList2.Images.SetKeyName(18, "");
			this.imageList2.Images.SetKeyName(19, "");
			this.imageList2.Images.SetKeyName(20, "");
			this.imageList2.Images.SetKeyName(21, "");
			this.imageList2.Images.SetKeyName(22, "");
			this.imageList2.Images.SetKeyName(23, "");
			this.imageList2.Images.SetKeyName(24, "");
			this.imageList2.Images.SetKeyName(25, "");
			this.imageList2.Images.SetKeyName(26, "");
			this.imageList2.Images.SetKeyName(27, "");
			this.imageList2.Images.SetKeyName(28, "");
			this.imageList2.Images.SetKeyName(29, "");
			this.imageList2.Images.SetKeyName(30, "");
			this.imageList2.Images.SetKeyName(31, "");
			this.imageList2.Images.SetKeyName(32, "");
			this.imageList2.Images.SetKeyName(33, "");
			this.imageList2.Images.SetKeyName(34, "");
			this.imageList2.Images.SetKeyName(35, "");
			this.imageList2.Images.SetKeyName(36, "");
			this.imageList2.Images.SetKeyName(37, "");
			this.imageList2.Images.SetKeyName(38, "");
			this.imageList2.Images.SetKeyName(39, "");
			this.imageList2.Images.SetKeyName(40, "");
			this.imageList2.Images.SetKeyName(41, "Adam2000.ico");
			this.imageList2.Images.SetKeyName(42, "FolderClose.ico");
			this.imageList2.Images.SetKeyName(43, "FolderOpen.ico");
			this.imageList2.Images.SetKeyName(44, "Adam2000.ico");
			this.imageList2.Images.SetKeyName(45, "FolderClose.ico");
			this.imageList2.Images.SetKeyName(46, "FolderOpen.ico");
			this.imageList2.Images.SetKeyName(47, "Adam2000.ico");
			this.imageList2.Images.SetKeyName(48, "2-0021-32.ico");
			this.imageList2.Images.SetKeyName(49, "2-0020-32.ico");
			this.imageList2.Images.SetKeyName(50, "A6200.ico");
			this.imageList2.Images.SetKeyName(51, "A6200Sel.ico");
			this.imageList2.Images.SetKeyName(52, "ADAM5000-32.ico");
			this.imageList2.Images.SetKeyName(53, "ADAM-32.ico");
			this.imageList2.Images.SetKeyName(54, "Apax5070.ico");
			this.imageList2.Images.SetKeyName(55, "Apax5071.ico");
			this.imageList2.Images.SetKeyName(56, "Apax5072.ico");
			this.imageList2.Images.SetKeyName(57, "ADAMT100.bmp");
			this.imageList2.Images.SetKeyName(58, "ADAMT200.bmp");
			this.imageList2.Images.SetKeyName(59, "ADAM3600.bmp");
			this.imageList2.Images.SetKeyName(60, "rfid.png");
			this.imageList2.Images.SetKeyName(61, "BRILATIA5070.bmp");
			this.imageList2.Images.SetKeyName(62, "BRILATIA5072.bmp");
			this.imageList2.Images.SetKeyName(63, "BRILATIA5074CommErrMiddle.bmp");
			this.imageList2.Images.SetKeyName(64, "BRILATIA5074CommErrHight.bmp");
			this.imageList2.Images.SetKeyName(65, "BRILATIA5074Conflict.bmp");
			this.imageList2.Images.SetKeyName(66, "BRILATIA5074.bmp");
			this.imageList2.Images.SetKeyName(67, "BRILATIA5000IO.bmp");
			this.imageList2.Images.SetKeyName(68, "BRILATIA5000IO_CommErrMiddle.bmp");
			this.imageList2.Images.SetKeyName(69, "BRILATIA5000IO_CommErrHight.bmp");
			this.imageList2.Images.SetKeyName(70, "BRILATIA-5000IO_disconnected.bmp");
			this.imageList2.Images.SetKeyName(71, "BRILATIA-5074_disconnected.bmp");
			this.imageList2.Images.SetKeyName(72, "BRILATIA5000IO_CommNormal.bmp");
			this.imageList2.Images.SetKeyName(73, "BRILATIA5074CommNormal.bmp");
			this.imageList2.Images.SetKeyName(74, "AMAT6200.BMP");
			this.imageList2.Images.SetKeyName(75, "AMAT6200Sel.BMP");
			this.imageList2.Images.SetKeyName(76, "ADAM25Z1.BMP");
			this.imageList2.Images.SetKeyName(77, "ADAM25Z1Sel .BMP");
            this.imageList2.Images.SetKeyName(78, "Cloud.BMP");
            this.imageList2.Images.SetKeyName(79, "EdgeHub.png");
            this.imageList2.Images.SetKeyName(80, "ADAM-32-offline.ico");
            this.imageList2.Images.SetKeyName(81, "BRILATIA5000IO_Not_Config.bmp");
			this.imageList2.Images.SetKeyName(82, "ADAM-500.png");
			this.imageList2.Images.SetKeyName(83, "ADAM-500 Selected.png");
			this.imageList2.Images.SetKeyName(84, "Adam500Chk.png");
			this.imageList2.Images.SetKeyName(85, "ADAM-500 Selected.png");
			this.imageList2.Images.SetKeyName(86, "ADAM-500 Modbus.png");
			this.imageList2.Images.SetKeyName(87, "ADAM-500 Modbus selected.png");
			this.imageList2.Images.SetKeyName(88, "ADAM-500E Modbus.png");
			this.imageList2.Images.SetKeyName(89, "ADAM-500E Modbus selected.png");
			this.imageList2.Images.SetKeyName(90, "ADAM-200PN Modbus.png");
			this.imageList2.Images.SetKeyName(91, "ADAM-200PN Selected.png");

            this.imageList2.Images.SetKeyName(92, "ADAM6000SecureMode.BMP");
            this.imageList2.Images.SetKeyName(93, "ADAM6000SecureModeSel.BMP");
            this.treeView1.AllowDrop = true;
			this.treeView1.BackColor = SystemColors.ControlLight;
			this.treeView1.Dock = DockStyle.Left;
			this.treeView1.HideSelection = false;
			this.treeView1.ImageIndex = 0;
			this.treeView1.ImageList = this.imageList2;
			this.treeView1.Location = new Point(0, 83);
			this.treeView1.Name = "treeView1";
			treeNode.ImageIndex = 0;
			treeNode.Name = "";
			treeNode.SelectedImageIndex = 0;
			treeNode.Text = "Serial";
			treeNode2.ImageIndex = 1;
			treeNode2.Name = "";
			treeNode2.SelectedImageIndex = 1;
			treeNode2.Text = EthernetTreeNodeName;
			treeNode3.ImageIndex = 2;
			treeNode3.Name = "";
			treeNode3.SelectedImageIndex = 2;
			treeNode3.Text = "Favorite Group";
			treeNode4.ImageIndex = 3;
			treeNode4.Name = "";
			treeNode4.SelectedImageIndex = 3;
			treeNode4.Text = "ADAM4500_5510Series";
			treeNode5.ImageIndex = 4;
			treeNode5.Name = "";
			treeNode5.SelectedImageIndex = 4;
			treeNode5.Text = "Wireless Sensor Networks";
			treeNode6.ImageIndex = 78;
            treeNode6.Name = "Node0";
            treeNode6.SelectedImageIndex = 78;
            treeNode6.Text = UserCloudTreeNodeName;
			treeNode7.ImageIndex = 79;
			treeNode7.Name = "Node0";
			treeNode7.SelectedImageIndex = 79;
			treeNode7.Text = EdgeHubTreeNodeName;
            this.treeView1.Nodes.AddRange(new TreeNode[]
			{
				treeNode,
				treeNode2,
				treeNode3,
				treeNode4,
				treeNode5,
				treeNode6,
				treeNode7
			});
			this.treeView1.SelectedImageIndex = 0;
			this.treeView1.ShowNodeToolTips = true;
			this.treeView1.Size = new Size(247, 578);
			this.treeView1.TabIndex = 4;
			this.treeView1.ItemDrag += new ItemDragEventHandler(this.treeView1_ItemDrag);
			this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
			this.treeView1.DragDrop += new DragEventHandler(this.treeView1_DragDrop);
			this.treeView1.DragEnter += new DragEventHandler(this.treeView1_DragEnter);
			this.treeView1.DragOver += new DragEventHandler(this.treeView1_DragOver);
			this.treeView1.MouseUp += new MouseEventHandler(this.treeView1_MouseUp);
			this.panelActive.AutoScroll = true;
			this.panelActive.BorderStyle = BorderStyle.Fixed3D;
			this.panelActive.Dock = DockStyle.Fill;
			this.panelActive.Location = new Point(249, 83);
			this.panelActive.Name = "panelActive";
			this.panelActive.Size = new Size(762, 578);
			this.panelActive.TabIndex = 7;
			this.ctxMenuDevice.ImageScalingSize = new Size(20, 20);
			this.ctxMenuDevice.Items.AddRange(new ToolStripItem[]
			{
				this.modifyTheDeviceToolStripMenuItem,
				this.deleteTheDeviceToolStripMenuItem,
				this.toolStripMenuItem2,
				this.sortUpToolStripMenuItem,
				this.sortDownToolStripMenuItem,
				this.toolStripMenuItem1,
				this.diagnoseToolStripMenuItem
			});
			this.ctxMenuDevice.Name = "ctxMenuDevice";
			this.ctxMenuDevice.Size = new Size(181, 126);
			this.modifyTheDeviceToolStripMenuItem.Name = "modifyTheDeviceToolStripMenuItem";
			this.modifyTheDeviceToolStripMenuItem.Size = new Size(180, 22);
			this.modifyTheDeviceToolStripMenuItem.Text = "Modify The Device";
			this.modifyTheDeviceToolStripMenuItem.Click += new EventHandler(this.modifyTheDeviceToolStripMenuItem_Click);
			this.deleteTheDeviceToolStripMenuItem.Name = "deleteTheDeviceToolStripMenuItem";
			this.deleteTheDeviceToolStripMenuItem.Size = new Size(180, 22);
			this.deleteTheDeviceToolStripMenuItem.Text = "Delete The Device";
			this.deleteTheDeviceToolStripMenuItem.Click += new EventHandler(this.deleteTheDeviceToolStripMenuItem_Click);
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new Size(177, 6);
			this.sortUpToolStripMenuItem.Name = "sortUpToolStripMenuItem";
			this.sortUpToolStripMenuItem.Size = new Size(180, 22);
			this.sortUpToolStripMenuItem.Text = "Sort Up";
			this.sortUpToolStripMenuItem.Click += new EventHandler(this.sortUpToolStripMenuItem_Click);
			this.sortDownToolStripMenuItem.Name = "sortDownToolStripMenuItem";
			this.sortDownToolStripMenuItem.Size = new Size(180, 22);
			this.sortDownToolStripMenuItem.Text = "Sort Down";
			this.sortDownToolStripMenuItem.Click += new EventHandler(this.sortDownToolStripMenuItem_Click);
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new Size(177, 6);
			this.diagnoseToolStripMenuItem.Name = "diagnoseToolStripMenuItem";
			this.diagnoseToolStripMenuItem.Size = new Size(180, 22);
			this.diagnoseToolStripMenuItem.Text = "Diagnose";
			this.diagnoseToolStripMenuItem.Click += new EventHandler(this.diagnoseToolStripMenuItem_Click);
			this.ctxMenuGroupRoot.ImageScalingSize = new Size(20, 20);
			this.ctxMenuGroupRoot.Items.AddRange(new ToolStripItem[]
			{
				this.addNewGroupToolStripMenuItem,
				this.deleteAllGroupsToolStripMenuItem
			});
			this.ctxMenuGroupRoot.Name = "ctxMenuGroupRoot";
			this.ctxMenuGroupRoot.Size = new Size(173, 48);
			this.addNewGroupToolStripMenuItem.Name = "addNewGroupToolStripMenuItem";
			this.addNewGroupToolStripMenuItem.Size = new Size(172, 22);
			this.addNewGroupToolStripMenuItem.Text = "Add New Group";
			this.addNewGroupToolStripMenuItem.Click += new EventHandler(this.addNewGroupToolStripMenuItem_Click);
			this.deleteAllGroupsToolStripMenuItem.Name = "deleteAllGroupsToolStripMenuItem";
			this.deleteAllGroupsToolStripMenuItem.Size = new Size(172, 22);
			this.deleteAllGroupsToolStripMenuItem.Text = "Delete All Groups";
			this.deleteAllGroupsToolStripMenuItem.Click += new EventHandler(this.deleteAllGroupsToolStripMenuItem_Click);
			this.ctxMenuGroup.ImageScalingSize = new Size(20, 20);
			this.ctxMenuGroup.Items.AddRange(new ToolStripItem[]
			{
				this.addNewDeviceToolStripMenuItem,
				this.modifyTheGroupToolStripMenuItem,
				this.deleteTheGroupToolStripMenuItem,
				this.toolStripMenuItem3,
				this.diagnoseConnectionToolStripMenuItem
			});
			this.ctxMenuGroup.Name = "ctxMenuGroup";
			this.ctxMenuGroup.Size = new Size(197, 98);
			this.addNewDeviceToolStripMenuItem.Name = "addNewDeviceToolStripMenuItem";
			this.addNewDeviceToolStripMenuItem.Size = new Size(196, 22);
			this.addNewDeviceToolStripMenuItem.Text = "Add New Device";
			this.addNewDeviceToolStripMenuItem.Click += new EventHandler(this.addNewDeviceToolStripMenuItem_Click);
			this.modifyTheGroupToolStripMenuItem.Name = "modifyTheGroupToolStripMenuItem";
			this.modifyTheGroupToolStripMenuItem.Size = new Size(196, 22);
			this.modifyTheGroupToolStripMenuItem.Text = "Modify The Group";
			this.modifyTheGroupToolStripMenuItem.Click += new EventHandler(this.modifyTheGroupToolStripMenuItem_Click);
			this.deleteTheGroupToolStripMenuItem.Name = "deleteTheGroupToolStripMenuItem";
			this.deleteTheGroupToolStripMenuItem.Size = new Size(196, 22);
			this.deleteTheGroupToolStripMenuItem.Text = "Delete The Group";
			this.deleteTheGroupToolStripMenuItem.Click += new EventHandler(this.deleteTheGroupToolStripMenuItem_Click);
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new Size(193, 6);
			this.diagnoseConnectionToolStripMenuItem.Name = "diagnoseConnectionToolStripMenuItem";
			this.diagnoseConnectionToolStripMenuItem.Size = new Size(196, 22);
			this.diagnoseConnectionToolStripMenuItem.Text = "Diagnose Connection";
			this.diagnoseConnectionToolStripMenuItem.Click += new EventHandler(this.diagnoseConnectionToolStripMenuItem_Click);
			this.ctxMenuComLan.ImageScalingSize = new Size(20, 20);
			this.ctxMenuComLan.Items.AddRange(new ToolStripItem[]
			{
				this.searchDeviceToolStripMenuItem,
				this.addDevicesToGroupToolStripMenuItem,
				this.deleteTheCOMPortToolStripMenuItem,
				this.groupConfigurationToolStripMenuItem3
			});
			this.ctxMenuComLan.Name = "ctxMenuComLan";
			this.ctxMenuComLan.Size = new Size(199, 92);
			this.searchDeviceToolStripMenuItem.Name = "searchDeviceToolStripMenuItem";
			this.searchDeviceToolStripMenuItem.Size = new Size(198, 22);
			this.searchDeviceToolStripMenuItem.Text = "Search Device";
			this.searchDeviceToolStripMenuItem.Click += new EventHandler(this.searchDeviceToolStripMenuItem_Click);
			this.addDevicesToGroupToolStripMenuItem.Name = "addDevicesToGroupToolStripMenuItem";
			this.addDevicesToGroupToolStripMenuItem.Size = new Size(198, 22);
			this.addDevicesToGroupToolStripMenuItem.Text = "Add Devices to Group";
			this.addDevicesToGroupToolStripMenuItem.Click += new EventHandler(this.addDevicesToGroupToolStripMenuItem_Click);
			this.deleteTheCOMPortToolStripMenuItem.Name = "deleteTheCOMPortToolStripMenuItem";
			this.deleteTheCOMPortToolStripMenuItem.Size = new Size(198, 22);
			this.deleteTheCOMPortToolStripMenuItem.Text = "Delete The COM port";
			this.deleteTheCOMPortToolStripMenuItem.Click += new EventHandler(this.deleteTheCOMPortToolStripMenuItem_Click);
			this.groupConfigurationToolStripMenuItem3.Name = "groupConfigurationToolStripMenuItem3";
			this.groupConfigurationToolStripMenuItem3.Size = new Size(198, 22);
			this.groupConfigurationToolStripMenuItem3.Text = "Group Configuration";
			this.groupConfigurationToolStripMenuItem3.Click += new EventHandler(this.groupConfigurationToolStripMenuItem_Click);
			this.ctxMenuMainRoot.ImageScalingSize = new Size(20, 20);
			this.ctxMenuMainRoot.Items.AddRange(new ToolStripItem[]
			{
				this.searchDeviceToolStripMenuItem1,
				this.refreshSubnodesToolStripMenuItem,
				this.addCOMPortsToolStripMenuItem,
				this.groupConfigurationToolStripMenuItem,
				this.searchRfidReaderToolStripMenuItem,
				this.searchTagsToolStripMenuItem,
				this.bindToEdgehubToolStripMenuItem,
				this.removeFromEdgeHubToolStripMenuItem,
				this.associateDeviceToolStripMenuItem
			});
			this.ctxMenuMainRoot.Name = "ctxMenuMainRoot";
			this.ctxMenuMainRoot.Size = new Size(192, 202);
			this.searchDeviceToolStripMenuItem1.Name = "searchDeviceToolStripMenuItem1";
			this.searchDeviceToolStripMenuItem1.Size = new Size(191, 22);
			this.searchDeviceToolStripMenuItem1.Text = "Search Device";
			this.searchDeviceToolStripMenuItem1.Click += new EventHandler(this.searchDeviceToolStripMenuItem1_Click);
			this.refreshSubnodesToolStripMenuItem.Name = "refreshSubnodesToolStripMenuItem";
			this.refreshSubnodesToolStripMenuItem.Size = new Size(191, 22);
			this.refreshSubnodesToolStripMenuItem.Text = "Refresh Subnodes";
			this.refreshSubnodesToolStripMenuItem.Click += new EventHandler(this.refreshSubnodesToolStripMenuItem_Click);
			this.addCOMPortsToolStripMenuItem.Name = "addCOMPortsToolStripMenuItem";
			this.addCOMPortsToolStripMenuItem.Size = new Size(191, 22);
			this.addCOMPortsToolStripMenuItem.Text = "Add COM Ports";
			this.addCOMPortsToolStripMenuItem.Click += new EventHandler(this.addCOMPortsToolStripMenuItem_Click);
			this.groupConfigurationToolStripMenuItem.Name = "groupConfigurationToolStripMenuItem";
			this.groupConfigurationToolStripMenuItem.Size = new Size(191, 22);
			this.groupConfigurationToolStripMenuItem.Text = "Group Configuration";
			this.groupConfigurationToolStripMenuItem.Click += new EventHandler(this.groupConfigurationToolStripMenuItem_Click_1);
			this.searchRfidReaderToolStripMenuItem.Name = "searchRfidReaderToolStripMenuItem";
			this.searchRfidReaderToolStripMenuItem.Size = new Size(191, 22);
			this.searchRfidReaderToolStripMenuItem.Text = "Search Reader";
			this.searchRfidReaderToolStripMenuItem.Click += new EventHandler(this.searchRfidReaderToolStripMenuItem_Click);
			this.searchTagsToolStripMenuItem.Name = "searchTagsToolStripMenuItem";
			this.searchTagsToolStripMenuItem.Size = new Size(191, 22);
			this.searchTagsToolStripMenuItem.Text = "Search Tags";
			this.searchTagsToolStripMenuItem.Click += new EventHandler(this.searchTagsToolStripMenuItem_Click);
			this.bindToEdgehubToolStripMenuItem.Name = "bindToEdgehubToolStripMenuItem";
			this.bindToEdgehubToolStripMenuItem.Size = new Size(191, 22);
			this.bindToEdgehubToolStripMenuItem.Text = "Bind To EdgeHub";
			this.bindToEdgehubToolStripMenuItem.Click += new EventHandler(this.bindToEdgehubToolStripMenuItem_Click);
			this.removeFromEdgeHubToolStripMenuItem.Name = "removeFromEdgeHubToolStripMenuItem";
			this.removeFromEdgeHubToolStripMenuItem.Size = new Size(191, 22);
			this.removeFromEdgeHubToolStripMenuItem.Text = "Remove Device";
			this.removeFromEdgeHubToolStripMenuItem.Click += new EventHandler(this.removeFromEdgeHubToolStripMenuItem_Click);
			this.associateDeviceToolStripMenuItem.Name = "associateDeviceToolStripMenuItem";
			this.associateDeviceToolStripMenuItem.Size = new Size(191, 22);
			this.associateDeviceToolStripMenuItem.Text = "Associate Device";
			this.associateDeviceToolStripMenuItem.Click += new EventHandler(this.associateDeviceToolStripMenuItem_Click);
			this.ctxMenuWsn.ImageScalingSize = new Size(20, 20);
			this.ctxMenuWsn.Items.AddRange(new ToolStripItem[]
			{
				this.autoConfigDeviceSlaveIDToolStripMenuItem,
				this.groupConfigurationToolStripMenuItem2
			});
			this.ctxMenuWsn.Name = "ctxMenuWsn";
			this.ctxMenuWsn.Size = new Size(232, 48);
			this.autoConfigDeviceSlaveIDToolStripMenuItem.Name = "autoConfigDeviceSlaveIDToolStripMenuItem";
			this.autoConfigDeviceSlaveIDToolStripMenuItem.Size = new Size(231, 22);
			this.autoConfigDeviceSlaveIDToolStripMenuItem.Text = "Auto Config Device Slave ID";
			this.autoConfigDeviceSlaveIDToolStripMenuItem.Visible = false;
			this.autoConfigDeviceSlaveIDToolStripMenuItem.Click += new EventHandler(this.autoConfigDeviceSlaveIDToolStripMenuItem_Click);
			this.groupConfigurationToolStripMenuItem2.Name = "groupConfigurationToolStripMenuItem2";
			this.groupConfigurationToolStripMenuItem2.Size = new Size(231, 22);
			this.groupConfigurationToolStripMenuItem2.Text = "Group Configuration";
			this.groupConfigurationToolStripMenuItem2.Click += new EventHandler(this.groupConfigurationToolStripMenuItem2_Click);
			this.menuStripMain.BackColor = Color.White;
			this.menuStripMain.ImageScalingSize = new Size(20, 20);
			this.menuStripMain.Items.AddRange(new ToolStripItem[]
			{
				this.fileToolStripMenuItem,
				this.toolsToolStripMenuItem,
				this.setupToolStripMenuItem,
				this.helpToolStripMenuItem
			});
			this.menuStripMain.Location = new Point(0, 27);
			this.menuStripMain.Name = "menuStripMain";
			this.menuStripMain.Size = new Size(1011, 24);
			this.menuStripMain.TabIndex = 8;
			this.menuStripMain.Text = "menuStrip1";
			this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.openFavoriteGroupToolStripMenuItem,
				this.saveFavoriteGroupToolStripMenuItem,
				this.toolStripMenuItem4,
				this.autoInitialGroupToolStripMenuItem,
				this.toolStripSeparator1,
				this.exitToolStripMenuItem
			});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new Size(38, 20);
			this.fileToolStripMenuItem.Text = "&File";
			this.openFavoriteGroupToolStripMenuItem.Name = "openFavoriteGroupToolStripMenuItem";
			this.openFavoriteGroupToolStripMenuItem.Size = new Size(193, 22);
			this.openFavoriteGroupToolStripMenuItem.Text = "&Open Favorite Group";
			this.openFavoriteGroupToolStripMenuItem.Click += new EventHandler(this.openFavoriteGroupToolStripMenuItem_Click);
			this.saveFavoriteGroupToolStripMenuItem.Name = "saveFavoriteGroupToolStripMenuItem";
			this.saveFavoriteGroupToolStripMenuItem.Size = new Size(193, 22);
			this.saveFavoriteGroupToolStripMenuItem.Text = "&Save Favorite Group";
			this.saveFavoriteGroupToolStripMenuItem.Click += new EventHandler(this.saveFavoriteGroupToolStripMenuItem_Click);
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new Size(190, 6);
			this.autoInitialGroupToolStripMenuItem.Name = "autoInitialGroupToolStripMenuItem";
			this.autoInitialGroupToolStripMenuItem.Size = new Size(193, 22);
			this.autoInitialGroupToolStripMenuItem.Text = "&Auto-Initial Group";
			this.autoInitialGroupToolStripMenuItem.Click += new EventHandler(this.autoInitialGroupToolStripMenuItem_Click);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new Size(190, 6);
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new Size(193, 22);
			this.exitToolStripMenuItem.Text = "&Exit";
			this.exitToolStripMenuItem.Click += new EventHandler(this.exitToolStripMenuItem_Click);
			this.toolsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.searchDeviceToolStripMenuItem2,
				this.addDevicesToGroupToolStripMenuItem1,
				this.groupConfigurationToolStripMenuItem1,
				this.toolStripMenuItem5,
				this.terminalForCommandTestingToolStripMenuItem,
				this.printScreenToolStripMenuItem,
				this.htmlFilesPackagerToolStripMenuItem,
				this.toolStripMenuItem6,
				this.monitorStreamEventDataToolStripMenuItem,
				this.monitorPeerToPeerToolStripMenuItem,
				this.monitorGCLIODataMessageToolStripMenuItem,
				this.monitorAPAXToolStripMenuItem,
				this.toolStripMenuItem12,
				this.wISEToolStripMenuItem,
				this.mQTTToolStripMenuItem
			});
			this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
			this.toolsToolStripMenuItem.Size = new Size(50, 20);
			this.toolsToolStripMenuItem.Text = "&Tools";
			this.searchDeviceToolStripMenuItem2.Name = "searchDeviceToolStripMenuItem2";
			this.searchDeviceToolStripMenuItem2.Size = new Size(249, 22);
			this.searchDeviceToolStripMenuItem2.Text = "&Search Device";
			this.searchDeviceToolStripMenuItem2.Click += new EventHandler(this.searchDeviceToolStripMenuItem2_Click);
			this.addDevicesToGroupToolStripMenuItem1.Name = "addDevicesToGroupToolStripMenuItem1";
			this.addDevicesToGroupToolStripMenuItem1.Size = new Size(249, 22);
			this.addDevicesToGroupToolStripMenuItem1.Text = "&Add Devices to Group";
			this.addDevicesToGroupToolStripMenuItem1.Click += new EventHandler(this.addDevicesToGroupToolStripMenuItem1_Click);
			this.groupConfigurationToolStripMenuItem1.Name = "groupConfigurationToolStripMenuItem1";
			this.groupConfigurationToolStripMenuItem1.Size = new Size(249, 22);
			this.groupConfigurationToolStripMenuItem1.Text = "&Group Configuration";
			this.groupConfigurationToolStripMenuItem1.Click += new EventHandler(this.groupConfigurationToolStripMenuItem1_Click);
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Size = new Size(246, 6);
			this.terminalForCommandTestingToolStripMenuItem.Name = "terminalForCommandTestingToolStripMenuItem";
			this.terminalForCommandTestingToolStripMenuItem.Size = new Size(249, 22);
			this.terminalForCommandTestingToolStripMenuItem.Text = "&Terminal for Command Testing";
			this.terminalForCommandTestingToolStripMenuItem.Click += new EventHandler(this.terminalForCommandTestingToolStripMenuItem_Click);
			this.printScreenToolStripMenuItem.Name = "printScreenToolStripMenuItem";
			this.printScreenToolStripMenuItem.Size = new Size(249, 22);
			this.printScreenToolStripMenuItem.Text = "&Print Screen";
			this.printScreenToolStripMenuItem.Click += new EventHandler(this.printScreenToolStripMenuItem_Click);
			this.htmlFilesPackagerToolStripMenuItem.Name = "htmlFilesPackagerToolStripMenuItem";
			this.htmlFilesPackagerToolStripMenuItem.Size = new Size(249, 22);
			this.htmlFilesPackagerToolStripMenuItem.Text = "Html Files Packager";
			this.htmlFilesPackagerToolStripMenuItem.Click += new EventHandler(this.htmlFilesPackagerToolStripMenuItem_Click);
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			this.toolStripMenuItem6.Size = new Size(246, 6);
			this.monitorStreamEventDataToolStripMenuItem.Name = "monitorStreamEventDataToolStripMenuItem";
			this.monitorStreamEventDataToolStripMenuItem.Size = new Size(249, 22);
			this.monitorStreamEventDataToolStripMenuItem.Text = "Monitor Stream/Event Data";
			this.monitorStreamEventDataToolStripMenuItem.Click += new EventHandler(this.monitorStreamEventDataToolStripMenuItem_Click);
			this.monitorPeerToPeerToolStripMenuItem.Name = "monitorPeerToPeerToolStripMenuItem";
			this.monitorPeerToPeerToolStripMenuItem.Size = new Size(249, 22);
			this.monitorPeerToPeerToolStripMenuItem.Text = "Monitor Peer to Peer";
			this.monitorPeerToPeerToolStripMenuItem.Click += new EventHandler(this.monitorPeerToPeerToolStripMenuItem_Click);
			this.monitorGCLIODataMessageToolStripMenuItem.Name = "monitorGCLIODataMessageToolStripMenuItem";
			this.monitorGCLIODataMessageToolStripMenuItem.Size = new Size(249, 22);
			this.monitorGCLIODataMessageToolStripMenuItem.Text = "Monitor GCL IO Data Message";
			this.monitorGCLIODataMessageToolStripMenuItem.Click += new EventHandler(this.monitorGCLIODataMessageToolStripMenuItem_Click);
			this.monitorAPAXToolStripMenuItem.Enabled = false;
			this.monitorAPAXToolStripMenuItem.Name = "monitorAPAXToolStripMenuItem";
			this.monitorAPAXToolStripMenuItem.Size = new Size(249, 22);
			this.monitorAPAXToolStripMenuItem.Text = "Monitor APAX";
			this.monitorAPAXToolStripMenuItem.Click += new EventHandler(this.monitorAPAXToolStripMenuItem_Click);
			this.toolStripMenuItem12.Name = "toolStripMenuItem12";
			this.toolStripMenuItem12.Size = new Size(246, 6);
			this.wISEToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.aPConfigurationToolStripMenuItem,
				this.networkMonitoringToolStripMenuItem
			});
			this.wISEToolStripMenuItem.Name = "wISEToolStripMenuItem";
			this.wISEToolStripMenuItem.Size = new Size(249, 22);
			this.wISEToolStripMenuItem.Text = "WISE";
			this.aPConfigurationToolStripMenuItem.Name = "aPConfigurationToolStripMenuItem";
			this.aPConfigurationToolStripMenuItem.Size = new Size(137, 22);
			this.aPConfigurationToolStripMenuItem.Text = "AP Scanner";
			this.aPConfigurationToolStripMenuItem.Click += new EventHandler(this.aPConfigurationToolStripMenuItem_Click);
			this.networkMonitoringToolStripMenuItem.Name = "networkMonitoringToolStripMenuItem";
			this.networkMonitoringToolStripMenuItem.Size = new Size(137, 22);
			this.networkMonitoringToolStripMenuItem.Text = "Topology";
			this.networkMonitoringToolStripMenuItem.Click += new EventHandler(this.networkMonitoringToolStripMenuItem_Click);
			this.mQTTToolStripMenuItem.Name = "mQTTToolStripMenuItem";
			this.mQTTToolStripMenuItem.Size = new Size(249, 22);
			this.mQTTToolStripMenuItem.Text = "MQTT (For web socket only)";
			this.mQTTToolStripMenuItem.Click += new EventHandler(this.mQTTToolStripMenuItem_Click);
			this.setupToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.favoriteGroupToolStripMenuItem,
				this.refreshSerialAndEthernetToolStripMenuItem,
				this.addCOMPortsToolStripMenuItem1,
                this.CloudIoFileServerPortSettingToolStripMenuItem,
                this.toolStripMenuItem9,
				this.showTreeViewToolStripMenuItem,
				this.allowCalibrationToolStripMenuItem,
				this.FontAdjustToolStripMenuItem,
				this.showDeviceSearchLocalPortToolStripMenuItem
			});
			this.setupToolStripMenuItem.Name = "setupToolStripMenuItem";
			this.setupToolStripMenuItem.Size = new Size(52, 20);
			this.setupToolStripMenuItem.Text = "&Setup";
			this.favoriteGroupToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.newToolStripMenuItem,
				this.modifyToolStripMenuItem,
				this.deleteToolStripMenuItem,
				this.toolStripMenuItem7,
				this.deviceSortUpToolStripMenuItem,
				this.deviceSortDownToolStripMenuItem,
				this.toolStripMenuItem8,
				this.diagnoseToolStripMenuItem1
			});
			this.favoriteGroupToolStripMenuItem.Name = "favoriteGroupToolStripMenuItem";
			this.favoriteGroupToolStripMenuItem.Size = new Size(258, 22);
			this.favoriteGroupToolStripMenuItem.Text = "&Favorite Group";
			this.newToolStripMenuItem.Name = "newToolStripMenuItem";
			this.newToolStripMenuItem.Size = new Size(174, 22);
			this.newToolStripMenuItem.Text = "New";
			this.newToolStripMenuItem.Click += new EventHandler(this.newToolStripMenuItem_Click);
			this.modifyToolStripMenuItem.Name = "modifyToolStripMenuItem";
			this.modifyToolStripMenuItem.Size = new Size(174, 22);
			this.modifyToolStripMenuItem.Text = "Modify";
			this.modifyToolStripMenuItem.Click += new EventHandler(this.modifyToolStripMenuItem_Click);
			this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
			this.deleteToolStripMenuItem.Size = new Size(174, 22);
			this.deleteToolStripMenuItem.Text = "Delete";
			this.deleteToolStripMenuItem.Click += new EventHandler(this.deleteToolStripMenuItem_Click);
			this.toolStripMenuItem7.Name = "toolStripMenuItem7";
			this.toolStripMenuItem7.Size = new Size(171, 6);
			this.deviceSortUpToolStripMenuItem.Name = "deviceSortUpToolStripMenuItem";
			this.deviceSortUpToolStripMenuItem.Size = new Size(174, 22);
			this.deviceSortUpToolStripMenuItem.Text = "Device Sort Up";
			this.deviceSortUpToolStripMenuItem.Click += new EventHandler(this.deviceSortUpToolStripMenuItem_Click);
			this.deviceSortDownToolStripMenuItem.Name = "deviceSortDownToolStripMenuItem";
			this.deviceSortDownToolStripMenuItem.Size = new Size(174, 22);
			this.deviceSortDownToolStripMenuItem.Text = "Device Sort Down";
			this.deviceSortDownToolStripMenuItem.Click += new EventHandler(this.deviceSortDownToolStripMenuItem_Click);
			this.toolStripMenuItem8.Name = "toolStripMenuItem8";
			this.toolStripMenuItem8.Size = new Size(171, 6);
			this.diagnoseToolStripMenuItem1.Name = "diagnoseToolStripMenuItem1";
			this.diagnoseToolStripMenuItem1.Size = new Size(174, 22);
			this.diagnoseToolStripMenuItem1.Text = "Diagnose";
			this.diagnoseToolStripMenuItem1.Click += new EventHandler(this.diagnoseToolStripMenuItem1_Click);
			this.refreshSerialAndEthernetToolStripMenuItem.Name = "refreshSerialAndEthernetToolStripMenuItem";
			this.refreshSerialAndEthernetToolStripMenuItem.Size = new Size(258, 22);
			this.refreshSerialAndEthernetToolStripMenuItem.Text = "&Refresh Serial and Ethernet";
			this.refreshSerialAndEthernetToolStripMenuItem.Click += new EventHandler(this.refreshSerialAndEthernetToolStripMenuItem_Click);
			this.addCOMPortsToolStripMenuItem1.Name = "addCOMPortsToolStripMenuItem1";
			this.addCOMPortsToolStripMenuItem1.Size = new Size(258, 22);
			this.addCOMPortsToolStripMenuItem1.Text = "&Add COM Ports";
			this.addCOMPortsToolStripMenuItem1.Click += new EventHandler(this.addCOMPortsToolStripMenuItem1_Click);
            this.CloudIoFileServerPortSettingToolStripMenuItem.Name = "CloudIoFileServerPortSettingToolStripMenuItem";
            this.CloudIoFileServerPortSettingToolStripMenuItem.Size = new Size(258, 22);
            this.CloudIoFileServerPortSettingToolStripMenuItem.Text = "Cloud I/O File Server Port Setting";
            this.CloudIoFileServerPortSettingToolStripMenuItem.Click += new EventHandler(this.CloudIoFileServerPortSettingToolStripMenuItem_Click);
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
			this.toolStripMenuItem9.Size = new Size(255, 6);
			this.showTreeViewToolStripMenuItem.Checked = true;
			this.showTreeViewToolStripMenuItem.CheckState = CheckState.Checked;
			this.showTreeViewToolStripMenuItem.Name = "showTreeViewToolStripMenuItem";
			this.showTreeViewToolStripMenuItem.Size = new Size(258, 22);
			this.showTreeViewToolStripMenuItem.Text = "&Show TreeView";
			this.showTreeViewToolStripMenuItem.Click += new EventHandler(this.showTreeViewToolStripMenuItem_Click);
			this.allowCalibrationToolStripMenuItem.Name = "allowCalibrationToolStripMenuItem";
			this.allowCalibrationToolStripMenuItem.Size = new Size(258, 22);
			this.allowCalibrationToolStripMenuItem.Text = "Allow &Calibration";
			this.allowCalibrationToolStripMenuItem.Click += new EventHandler(this.allowCalibrationToolStripMenuItem_Click);
			this.FontAdjustToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.TextSize100toolStripMenuItem,
				this.TextSize120toolStripMenuItem,
				this.autoFontSizeToolStripMenuItem
			});
			this.FontAdjustToolStripMenuItem.Name = "FontAdjustToolStripMenuItem";
			this.FontAdjustToolStripMenuItem.Size = new Size(258, 22);
			this.FontAdjustToolStripMenuItem.Text = "Font Adjust";
			this.TextSize100toolStripMenuItem.Name = "TextSize100toolStripMenuItem";
			this.TextSize100toolStripMenuItem.Size = new Size(200, 22);
			this.TextSize100toolStripMenuItem.Tag = "0";
			this.TextSize100toolStripMenuItem.Text = "Default Setting";
			this.TextSize100toolStripMenuItem.Click += new EventHandler(this.FontAdjustToolStripMenuItem_Click);
			this.TextSize120toolStripMenuItem.Name = "TextSize120toolStripMenuItem";
			this.TextSize120toolStripMenuItem.Size = new Size(200, 22);
			this.TextSize120toolStripMenuItem.Tag = "1";
			this.TextSize120toolStripMenuItem.Text = "Disable DPI Awareness";
			this.TextSize120toolStripMenuItem.Click += new EventHandler(this.FontAdjustToolStripMenuItem_Click);
			this.autoFontSizeToolStripMenuItem.Name = "autoFontSizeToolStripMenuItem";
			this.autoFontSizeToolStripMenuItem.Size = new Size(200, 22);
			this.autoFontSizeToolStripMenuItem.Tag = "2";
			this.autoFontSizeToolStripMenuItem.Text = "Auto Font Size";
			this.autoFontSizeToolStripMenuItem.Click += new EventHandler(this.FontAdjustToolStripMenuItem_Click);
			this.showDeviceSearchLocalPortToolStripMenuItem.Name = "showDeviceSearchLocalPortToolStripMenuItem";
			this.showDeviceSearchLocalPortToolStripMenuItem.Size = new Size(258, 22);
			this.showDeviceSearchLocalPortToolStripMenuItem.Text = "Show Device Search Local Port";
			this.showDeviceSearchLocalPortToolStripMenuItem.Click += new EventHandler(this.showDeviceSearchLocalPortToolStripMenuItem_Click);
			this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.checkUpToDateOnTheWebToolStripMenuItem,
				this.toolStripMenuItem10,
				this.aboutToolStripMenuItem
			});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new Size(46, 20);
			this.helpToolStripMenuItem.Text = "&Help";
			this.checkUpToDateOnTheWebToolStripMenuItem.Name = "checkUpToDateOnTheWebToolStripMenuItem";
			this.checkUpToDateOnTheWebToolStripMenuItem.Size = new Size(252, 22);
			this.checkUpToDateOnTheWebToolStripMenuItem.Text = "&Check Up-To-Date on The Web";
			this.checkUpToDateOnTheWebToolStripMenuItem.Click += new EventHandler(this.checkUpToDateOnTheWebToolStripMenuItem_Click);
			this.toolStripMenuItem10.Name = "toolStripMenuItem10";
			this.toolStripMenuItem10.Size = new Size(249, 6);
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new Size(252, 22);
			this.aboutToolStripMenuItem.Text = "&About";
			this.aboutToolStripMenuItem.Click += new EventHandler(this.aboutToolStripMenuItem_Click);
			this.statusStripMain.ImageScalingSize = new Size(20, 20);
			this.statusStripMain.Items.AddRange(new ToolStripItem[]
			{
				this.toolStripStatusLabelMod,
				this.toolStripStatusLabelAct,
				this.toolStripStatusLabelMsg
			});
			this.statusStripMain.Location = new Point(0, 661);
			this.statusStripMain.Name = "statusStripMain";
			this.statusStripMain.Size = new Size(1011, 25);
			this.statusStripMain.TabIndex = 9;
			this.statusStripMain.Text = "statusStrip1";
			this.toolStripStatusLabelMod.AutoSize = false;
			this.toolStripStatusLabelMod.BackColor = Color.SkyBlue;
			this.toolStripStatusLabelMod.Name = "toolStripStatusLabelMod";
			this.toolStripStatusLabelMod.Size = new Size(200, 20);
			this.toolStripStatusLabelMod.Text = "I/O Module";
			this.toolStripStatusLabelAct.AutoSize = false;
			this.toolStripStatusLabelAct.BackColor = Color.White;
			this.toolStripStatusLabelAct.Name = "toolStripStatusLabelAct";
			this.toolStripStatusLabelAct.Size = new Size(380, 20);
			this.toolStripStatusLabelMsg.Name = "toolStripStatusLabelMsg";
			this.toolStripStatusLabelMsg.Size = new Size(43, 20);
			this.toolStripStatusLabelMsg.Text = "Ready";
			this.toolBarButtonOpen.AutoSize = false;
			this.toolBarButtonOpen.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolBarButtonOpen.Image = (Image)componentResourceManager.GetObject("toolBarButtonOpen.Image");
			this.toolBarButtonOpen.ImageScaling = ToolStripItemImageScaling.None;
			this.toolBarButtonOpen.ImageTransparentColor = Color.Magenta;
			this.toolBarButtonOpen.Name = "toolBarButtonOpen";
			this.toolBarButtonOpen.Size = new Size(35, 35);
			this.toolBarButtonOpen.Text = "toolStripButton1";
			this.toolBarButtonOpen.ToolTipText = "Open Favorite Group";
			this.toolBarButtonOpen.Click += new EventHandler(this.toolBarButtonOpen_Click);
			this.toolBarButtonSave.AutoSize = false;
			this.toolBarButtonSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolBarButtonSave.Image = (Image)componentResourceManager.GetObject("toolBarButtonSave.Image");
			this.toolBarButtonSave.ImageScaling = ToolStripItemImageScaling.None;
			this.toolBarButtonSave.ImageTransparentColor = Color.Magenta;
			this.toolBarButtonSave.Name = "toolBarButtonSave";
			this.toolBarButtonSave.Size = new Size(35, 35);
			this.toolBarButtonSave.Text = "toolStripButton2";
			this.toolBarButtonSave.ToolTipText = "Save Favorite Group";
			this.toolBarButtonSave.Click += new EventHandler(this.toolBarButtonSave_Click);
			this.toolBarButtonSearch.AutoSize = false;
			this.toolBarButtonSearch.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolBarButtonSearch.Image = (Image)componentResourceManager.GetObject("toolBarButtonSearch.Image");
			this.toolBarButtonSearch.ImageTransparentColor = Color.Magenta;
			this.toolBarButtonSearch.Name = "toolBarButtonSearch";
			this.toolBarButtonSearch.Size = new Size(35, 35);
			this.toolBarButtonSearch.Text = "toolStripButton3";
			this.toolBarButtonSearch.ToolTipText = "Search Modules";
			this.toolBarButtonSearch.Click += new EventHandler(this.toolBarButtonSearch_Click);
			this.toolBarButtonAddDvzToGroup.AutoSize = false;
			this.toolBarButtonAddDvzToGroup.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolBarButtonAddDvzToGroup.Image = (Image)componentResourceManager.GetObject("toolBarButtonAddDvzToGroup.Image");
			this.toolBarButtonAddDvzToGroup.ImageScaling = ToolStripItemImageScaling.None;
			this.toolBarButtonAddDvzToGroup.ImageTransparentColor = Color.Magenta;
			this.toolBarButtonAddDvzToGroup.Name = "toolBarButtonAddDvzToGroup";
			this.toolBarButtonAddDvzToGroup.Size = new Size(35, 35);
			this.toolBarButtonAddDvzToGroup.Text = "toolStripButton1";
			this.toolBarButtonAddDvzToGroup.ToolTipText = "Add Devices to Group";
			this.toolBarButtonAddDvzToGroup.Click += new EventHandler(this.toolBarButtonAddDvzToGroup_Click);
			this.toolBarButtonTerminal.AutoSize = false;
			this.toolBarButtonTerminal.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolBarButtonTerminal.Image = (Image)componentResourceManager.GetObject("toolBarButtonTerminal.Image");
			this.toolBarButtonTerminal.ImageScaling = ToolStripItemImageScaling.None;
			this.toolBarButtonTerminal.ImageTransparentColor = Color.Magenta;
			this.toolBarButtonTerminal.Name = "toolBarButtonTerminal";
			this.toolBarButtonTerminal.Size = new Size(35, 35);
			this.toolBarButtonTerminal.Text = "toolStripButton4";
			this.toolBarButtonTerminal.ToolTipText = "Terminal for Command Testing";
			this.toolBarButtonTerminal.Click += new EventHandler(this.toolBarButtonTerminal_Click);
			this.toolBarButtonGroupConfig.AutoSize = false;
			this.toolBarButtonGroupConfig.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolBarButtonGroupConfig.Image = (Image)componentResourceManager.GetObject("toolBarButtonGroupConfig.Image");
			this.toolBarButtonGroupConfig.ImageScaling = ToolStripItemImageScaling.None;
			this.toolBarButtonGroupConfig.ImageTransparentColor = Color.Magenta;
			this.toolBarButtonGroupConfig.Name = "toolBarButtonGroupConfig";
			this.toolBarButtonGroupConfig.Size = new Size(35, 35);
			this.toolBarButtonGroupConfig.Text = "toolStripButton5";
			this.toolBarButtonGroupConfig.ToolTipText = "Group Configuration";
			this.toolBarButtonGroupConfig.Click += new EventHandler(this.toolBarButtonGroupConfig_Click);
			this.toolBarButtonDataStream.AutoSize = false;
			this.toolBarButtonDataStream.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolBarButtonDataStream.Image = (Image)componentResourceManager.GetObject("toolBarButtonDataStream.Image");
			this.toolBarButtonDataStream.ImageTransparentColor = Color.Magenta;
			this.toolBarButtonDataStream.Name = "toolBarButtonDataStream";
			this.toolBarButtonDataStream.Size = new Size(35, 35);
			this.toolBarButtonDataStream.Text = "toolStripButton6";
			this.toolBarButtonDataStream.ToolTipText = "Monitor Stream/Even Data";
			this.toolBarButtonDataStream.Click += new EventHandler(this.toolBarButtonDataStream_Click);
			this.toolBarButtonPrintScreen.AutoSize = false;
			this.toolBarButtonPrintScreen.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolBarButtonPrintScreen.Image = (Image)componentResourceManager.GetObject("toolBarButtonPrintScreen.Image");
			this.toolBarButtonPrintScreen.ImageScaling = ToolStripItemImageScaling.None;
			this.toolBarButtonPrintScreen.ImageTransparentColor = Color.Magenta;
			this.toolBarButtonPrintScreen.Name = "toolBarButtonPrintScreen";
			this.toolBarButtonPrintScreen.Size = new Size(35, 35);
			this.toolBarButtonPrintScreen.Text = "toolStripButton1";
			this.toolBarButtonPrintScreen.ToolTipText = "Print Screen";
			this.toolBarButtonPrintScreen.Click += new EventHandler(this.toolBarButtonPrintScreen_Click);
			this.toolStripSeparator2.AutoSize = false;
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new Size(6, 25);
			this.toolBarButtonApaxMonitor.AutoSize = false;
			this.toolBarButtonApaxMonitor.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolBarButtonApaxMonitor.Image = (Image)componentResourceManager.GetObject("toolBarButtonApaxMonitor.Image");
			this.toolBarButtonApaxMonitor.ImageTransparentColor = Color.Magenta;
			this.toolBarButtonApaxMonitor.Name = "toolBarButtonApaxMonitor";
			this.toolBarButtonApaxMonitor.Size = new Size(23, 22);
			this.toolBarButtonApaxMonitor.Text = "toolStripButton1";
			this.toolBarButtonApaxMonitor.ToolTipText = "Apax Monitor";
			this.toolBarButtonApaxMonitor.Visible = false;
			this.toolBarButtonApaxMonitor.Click += new EventHandler(this.toolBarButtonApaxMonitor_Click);
			this.mainToolStrip.AutoSize = false;
			this.mainToolStrip.BackColor = SystemColors.Control;
			this.mainToolStrip.GripStyle = ToolStripGripStyle.Hidden;
			this.mainToolStrip.ImageScalingSize = new Size(20, 20);
			this.mainToolStrip.Items.AddRange(new ToolStripItem[]
			{
				this.toolBarButtonOpen,
				this.toolBarButtonSave,
				this.toolBarButtonSearch,
				this.toolBarButtonAddDvzToGroup,
				this.toolBarButtonTerminal,
				this.toolBarButtonGroupConfig,
				this.toolBarButtonDataStream,
				this.toolBarButtonPrintScreen,
				this.toolStripSeparator2,
				this.toolBarButtonApaxMonitor,
				this.toolStripButtonAdjSize,
				this.toolStripButtonNTP,
				this.toolStripButtonBindToEdgeHub
			});
			this.mainToolStrip.Location = new Point(0, 51);
			this.mainToolStrip.Name = "mainToolStrip";
			this.mainToolStrip.Size = new Size(1011, 32);
			this.mainToolStrip.TabIndex = 10;
			this.mainToolStrip.Text = "mainToolStrip";
			this.toolStripButtonAdjSize.AutoSize = false;
			this.toolStripButtonAdjSize.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripButtonAdjSize.Image = (Image)componentResourceManager.GetObject("toolStripButtonAdjSize.Image");
			this.toolStripButtonAdjSize.ImageTransparentColor = Color.Magenta;
			this.toolStripButtonAdjSize.Name = "toolStripButtonAdjSize";
			this.toolStripButtonAdjSize.Size = new Size(35, 35);
			this.toolStripButtonAdjSize.Text = "toolStripButton1";
			this.toolStripButtonAdjSize.ToolTipText = "Adjust Button Size";
			this.toolStripButtonAdjSize.Click += new EventHandler(this.toolStripButtonAdjSize_Click);
			this.toolStripButtonNTP.AutoSize = false;
			this.toolStripButtonNTP.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripButtonNTP.Image = (Image)componentResourceManager.GetObject("toolStripButtonNTP.Image");
			this.toolStripButtonNTP.ImageScaling = ToolStripItemImageScaling.None;
			this.toolStripButtonNTP.ImageTransparentColor = Color.Magenta;
			this.toolStripButtonNTP.Name = "toolStripButtonNTP";
			this.toolStripButtonNTP.Size = new Size(35, 35);
			this.toolStripButtonNTP.Text = "toolStripButton1";
			this.toolStripButtonNTP.ToolTipText = "NTP Server";
			this.toolStripButtonNTP.Click += new EventHandler(this.toolStripButtonNTP_Click);
			this.toolStripButtonBindToEdgeHub.AutoSize = false;
			this.toolStripButtonBindToEdgeHub.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripButtonBindToEdgeHub.Image = (Image)componentResourceManager.GetObject("toolStripButtonBindToEdgeHub.Image");
			this.toolStripButtonBindToEdgeHub.ImageScaling = ToolStripItemImageScaling.None;
			this.toolStripButtonBindToEdgeHub.ImageTransparentColor = Color.Magenta;
			this.toolStripButtonBindToEdgeHub.Name = "toolStripButtonBindToEdgeHub";
			this.toolStripButtonBindToEdgeHub.Size = new Size(35, 35);
			this.toolStripButtonBindToEdgeHub.Text = "Bind To EdgeHub";
			this.toolStripButtonBindToEdgeHub.Click += new EventHandler(this.toolStripButtonBindToEdgeHub_Click);
			this.panelHeader.BackColor = Color.Navy;
			this.panelHeader.Controls.Add(this.lblHeaderText);
			this.panelHeader.Controls.Add(this.tableLayoutPanel1);
			this.panelHeader.Dock = DockStyle.Top;
			this.panelHeader.Location = new Point(0, 0);
			this.panelHeader.Name = "panelHeader";
			this.panelHeader.Size = new Size(1011, 27);
			this.panelHeader.TabIndex = 0;
			this.panelHeader.MouseDown += new MouseEventHandler(this.panelHeader_MouseDown);
			this.lblHeaderText.AutoSize = true;
			this.lblHeaderText.BackColor = Color.Transparent;
			this.lblHeaderText.Dock = DockStyle.Left;
			this.lblHeaderText.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblHeaderText.ForeColor = Color.Gainsboro;
			this.lblHeaderText.Location = new Point(0, 0);
			this.lblHeaderText.Margin = new Padding(3, 3, 3, 0);
			this.lblHeaderText.Name = "lblHeaderText";
			this.lblHeaderText.Padding = new Padding(10, 0, 0, 0);
			this.lblHeaderText.Size = new Size(61, 19);
			this.lblHeaderText.TabIndex = 1;
			this.lblHeaderText.Text = "label1";
			this.lblHeaderText.MouseDown += new MouseEventHandler(this.panelHeader_MouseDown);
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.08f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.92f));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33f));
			this.tableLayoutPanel1.Controls.Add(this.btnWndClose, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.btnWndMax, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.btnWndMin, 0, 0);
			this.tableLayoutPanel1.Dock = DockStyle.Right;
			this.tableLayoutPanel1.Location = new Point(798, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel1.Size = new Size(213, 27);
			this.tableLayoutPanel1.TabIndex = 0;
			this.btnWndClose.FlatStyle = FlatStyle.Flat;
			this.btnWndClose.Font = new Font("Calibri", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnWndClose.ForeColor = Color.White;
			this.btnWndClose.Location = new Point(145, 3);
			this.btnWndClose.Name = "btnWndClose";
			this.btnWndClose.Size = new Size(63, 21);
			this.btnWndClose.TabIndex = 2;
			this.btnWndClose.TabStop = false;
			this.btnWndClose.Text = "X";
			this.btnWndClose.UseVisualStyleBackColor = true;
			this.btnWndClose.Click += new EventHandler(this.btnWndClose_Click);
			this.btnWndMax.FlatStyle = FlatStyle.Flat;
			this.btnWndMax.ForeColor = Color.White;
			this.btnWndMax.Location = new Point(73, 3);
			this.btnWndMax.Name = "btnWndMax";
			this.btnWndMax.Size = new Size(63, 21);
			this.btnWndMax.TabIndex = 1;
			this.btnWndMax.TabStop = false;
			this.btnWndMax.Text = "+";
			this.btnWndMax.UseVisualStyleBackColor = true;
			this.btnWndMax.Click += new EventHandler(this.btnWndMax_Click);
			this.btnWndMin.FlatStyle = FlatStyle.Flat;
			this.btnWndMin.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 136);
			this.btnWndMin.ForeColor = Color.White;
			this.btnWndMin.Location = new Point(3, 3);
			this.btnWndMin.Name = "btnWndMin";
			this.btnWndMin.Size = new Size(63, 21);
			this.btnWndMin.TabIndex = 0;
			this.btnWndMin.TabStop = false;
			this.btnWndMin.Text = "-";
			this.btnWndMin.UseVisualStyleBackColor = true;
			this.btnWndMin.Click += new EventHandler(this.btnWndMin_Click);
			this.splitter1.Location = new Point(247, 83);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new Size(2, 578);
			this.splitter1.TabIndex = 11;
			this.splitter1.TabStop = false;
			base.AutoScaleBaseSize = new Size(5, 15);
			base.ClientSize = new Size(1012, 688);
			base.Controls.Add(this.panelActive);
			base.Controls.Add(this.splitter1);
			base.Controls.Add(this.treeView1);
			base.Controls.Add(this.statusStripMain);
			base.Controls.Add(this.mainToolStrip);
			base.Controls.Add(this.menuStripMain);
			base.Controls.Add(this.panelHeader);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.MainMenuStrip = this.menuStripMain;
			base.Name = "FormMain";
			base.Padding = new Padding(0, 0, 1, 2);
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Fabrikam I/O Module Utility (Win32) Version 1.00.00";
			base.FormClosing += new FormClosingEventHandler(this.FormMain_FormClosing);
			base.Load += new EventHandler(this.FormMain_Load);
			base.Resize += new EventHandler(this.FormMain_Resize);
			this.ctxMenuDevice.ResumeLayout(false);
			this.ctxMenuGroupRoot.ResumeLayout(false);
			this.ctxMenuGroup.ResumeLayout(false);
			this.ctxMenuComLan.ResumeLayout(false);
			this.ctxMenuMainRoot.ResumeLayout(false);
			this.ctxMenuWsn.ResumeLayout(false);
			this.menuStripMain.ResumeLayout(false);
			this.menuStripMain.PerformLayout();
			this.statusStripMain.ResumeLayout(false);
			this.statusStripMain.PerformLayout();
			this.mainToolStrip.ResumeLayout(false);
			this.mainToolStrip.PerformLayout();
			this.panelHeader.ResumeLayout(false);
			this.panelHeader.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
