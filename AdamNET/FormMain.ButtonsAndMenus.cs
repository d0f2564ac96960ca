using Advantech.Adam;
using Advantech.AdamForm;
using Advantech.AdamForm.AdamRestfulLib;
using Advantech.AdamMqttClientHelper;
using Advantech.Common;
using Advantech.EdgeHub;
using Advantech.IOUserCtl;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Windows.Forms;

namespace AdamNET
{
    /// <summary>
    /// The handlers that InitializeComponent wires to the title bar, the tool bar and the menus,
    /// and the helpers that the tree pages call.
    /// </summary>
    public partial class FormMain
    {
        /// <summary>
        /// The tree's width before Show TreeView hid it.
        /// </summary>
        private int m_iTreeViewWidth = 247;
        /// <summary>
        /// The local time server that the NTP Server button starts and stops.
        /// </summary>
        private NtpServer m_ntpServer = null;

        #region Title bar
        private void FormMain_Resize(object sender, EventArgs e)
        {
            // The maximize button restores a maximized window, so it shows which way it acts.
            btnWndMax.Text = (WindowState == FormWindowState.Maximized) ? "=" : "+";
        }

        private void btnWndClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnWndMax_Click(object sender, EventArgs e)
        {
            WindowState = (WindowState == FormWindowState.Maximized) ? FormWindowState.Normal : FormWindowState.Maximized;
        }

        private void btnWndMin_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void panelHeader_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Dragging the header moves the window as its caption would; where there is no
                // user32 (Mono on X11) the header does not move the window.
                try
                {
                    ReleaseCapture();
                    SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
                }
                catch (DllNotFoundException) { }
                catch (EntryPointNotFoundException) { }
            }
        }
        #endregion

        #region Favorite device drag and drop
        private void treeView1_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Only a favorite device is dragged, to another favorite group.
            TreeNode node = e.Item as TreeNode;
            if (node != null && node.FullPath.IndexOf("Favorite") == 0 && node.Level == 2)
            {
                DoDragDrop(node, DragDropEffects.Move);
            }
        }

        private void treeView1_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(typeof(TreeNode)) ? DragDropEffects.Move : DragDropEffects.None;
        }

        private void treeView1_DragOver(object sender, DragEventArgs e)
        {
            TreeNode target = GetFavoriteDropGroup(e);
            e.Effect = (target != null) ? DragDropEffects.Move : DragDropEffects.None;
        }

        private void treeView1_DragDrop(object sender, DragEventArgs e)
        {
            TreeNode target = GetFavoriteDropGroup(e);
            if (target == null)
            {
                return;
            }
            TreeNode node = (TreeNode)e.Data.GetData(typeof(TreeNode));
            DataTable dtOld = dsUserDfd.Tables[node.Parent.Text];
            DataTable dtNew = dsUserDfd.Tables[target.Text];
            // The row moves with its node, so the group's rows stay in the order of its nodes.
            DataRow row = dtNew.NewRow();
            for (int i = 0; i < dtOld.Columns.Count && i < dtNew.Columns.Count; i++)
            {
                row[i] = dtOld.Rows[node.Index][i];
            }
            treeView1.BeginUpdate();
            dtOld.Rows.RemoveAt(node.Index);
            node.Remove();
            dtNew.Rows.Add(row);
            target.Nodes.Add(node);
            target.Expand();
            treeView1.EndUpdate();
            treeView1.SelectedNode = node;
            m_bDataSetChanged = true;
        }

        /// <summary>
        /// The favorite group under the pointer that a dragged favorite device can go to, or null.
        /// </summary>
        private TreeNode GetFavoriteDropGroup(DragEventArgs e)
        {
            TreeNode node = e.Data.GetData(typeof(TreeNode)) as TreeNode;
            TreeNode target = treeView1.GetNodeAt(treeView1.PointToClient(new Point(e.X, e.Y)));
            if (node == null || target == null || target.FullPath.IndexOf("Favorite") != 0 || target.Level != 1 || target == node.Parent)
            {
                return null;
            }
            return target;
        }
        #endregion

        #region Tool bar
        private void toolBarButtonOpen_Click(object sender, EventArgs e)
        {
            OpenDsXmlFile();
        }

        private void toolBarButtonSave_Click(object sender, EventArgs e)
        {
            SaveDsXmlFile();
        }

        private void toolBarButtonSearch_Click(object sender, EventArgs e)
        {
            SearchFunction();
        }

        private void toolBarButtonAddDvzToGroup_Click(object sender, EventArgs e)
        {
            AddDevicesToGroup();
        }

        private void toolBarButtonTerminal_Click(object sender, EventArgs e)
        {
            Fcn_Commander();
        }

        private void toolBarButtonGroupConfig_Click(object sender, EventArgs e)
        {
            GroupConfiguration();
        }

        private void toolBarButtonDataStream_Click(object sender, EventArgs e)
        {
            Fcn_DataStream();
        }

        private void toolBarButtonPrintScreen_Click(object sender, EventArgs e)
        {
            PrintScreen();
        }

        private void toolBarButtonApaxMonitor_Click(object sender, EventArgs e)
        {
            MonitorApax(treeView1.SelectedNode);
        }

        private void toolStripButtonAdjSize_Click(object sender, EventArgs e)
        {
            // The tool bar switches between its small and its large height; the buttons follow.
            int iHeight = (mainToolStrip.Height < mainToolStripMaxHeigh) ? mainToolStripMaxHeigh : mainToolStripMinHeigh;
            mainToolStrip.Height = iHeight;
            foreach (ToolStripItem item in mainToolStrip.Items)
            {
                if (item is ToolStripButton)
                {
                    item.Size = new Size(iHeight - 3, iHeight - 3);
                }
            }
        }

        private void toolStripButtonNTP_Click(object sender, EventArgs e)
        {
            // The button starts this PC's time server, which modules set to SNTP ask for the
            // time, and stops it again.
            if (m_ntpServer == null)
            {
                m_ntpServer = new NtpServer();
                if (!m_ntpServer.Start())
                {
                    MessageBox.Show("Failed to start the NTP server: UDP port " + NtpServer.NTP_PORT + " is in use.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    m_ntpServer = null;
                    return;
                }
                toolStripButtonNTP.Checked = true;
                toolStripButtonNTP.ToolTipText = "NTP Server (running)";
            }
            else
            {
                m_ntpServer.Stop();
                m_ntpServer = null;
                toolStripButtonNTP.Checked = false;
                toolStripButtonNTP.ToolTipText = "NTP Server";
            }
        }

        private void toolStripButtonBindToEdgeHub_Click(object sender, EventArgs e)
        {
            bindToEdgehubToolStripMenuItem_Click(sender, e);
        }
        #endregion

        #region Menus
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(m_UTC.GetUtilityTitle(), "About", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void addCOMPortsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            addCOMPortsToolStripMenuItem_Click(sender, e);
        }

        private void allowCalibrationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The open page (its EnableCalibration, where it has one) is told at once; a new page clears the key.
            allowCalibrationToolStripMenuItem.Checked = !allowCalibrationToolStripMenuItem.Checked;
            ClassBasicFcn.SetEnableCalibrationKey(allowCalibrationToolStripMenuItem.Checked);
            m_frmActive?.GetType().GetMethod("EnableCalibration", new[] { typeof(bool) })?.Invoke(m_frmActive, new object[] { allowCalibrationToolStripMenuItem.Checked });
        }

        private void bindToEdgehubToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode tn = treeView1.SelectedNode;
            if (tn != null && tn.FullPath.IndexOf(EthernetTreeNodeName) == 0 && tn.Level == 2)
            {
                BindToEdgeFunction((AdamInformation)m_adamList[Convert.ToInt32(tn.Tag)]);
            }
        }

        private void removeFromEdgeHubToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode tn = treeView1.SelectedNode;
            MqttDeviceInfo device = (MqttDeviceInfo)m_edgeHubDeviceInfoList[Convert.ToInt32(tn.Tag)];
            if (MessageBox.Show("Remove " + tn.Text + " from EdgeHub?", "Remove Device", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            if (!m_edgeHubLib.HttpDeleteDevice(device.EdgeHubDeviceId))
            {
                MessageBox.Show("Failed to remove the device from EdgeHub!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            CallBack_EdgeHubDeviceTreeNodeChanged(tn.Parent.Text, true);
        }

        private void associateDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode tn = treeView1.SelectedNode;
            MqttDeviceInfo device = (MqttDeviceInfo)m_edgeHubDeviceInfoList[Convert.ToInt32(tn.Tag)];
            int iAssignedPort = m_userAssignedPort.enabled ? m_userAssignedPort.port : 0;
            using (FormEdgeHubAssociateDevice frm = new FormEdgeHubAssociateDevice(m_edgeHubLib, device.MacId, iAssignedPort, m_iTimeout[2]))
            {
                frm.ShowDialog();
            }
            CallBack_EdgeHubDeviceTreeNodeChanged(tn.Parent.Text, true);
        }

        private void checkUpToDateOnTheWebToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormCheckUpToDate frm = new FormCheckUpToDate())
            {
                frm.ShowDialog();
            }
        }

        private void CloudIoFileServerPortSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The port of the local file server that cloud modules download an OTA file from.
            using (Form frm = new Form())
            {
                NumericUpDown nud = new NumericUpDown { Minimum = 1, Maximum = 65535, Value = Advantech.AdamMqttClientHelper.FileTransferHelper.HttpFileServerPort, Location = new Point(12, 12), Width = 120 };
                Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(140, 10) };
                // the port's firewall setting, as the OTA prompts offer to enable it
                bool bEnabled = Advantech.AdamMqttClientHelper.FileTransferHelper.CheckFileServerPortSetting((int)nud.Value);
                CheckBox chbxEnable = new CheckBox { Text = "Enable the port", Checked = bEnabled, Location = new Point(12, 44), AutoSize = true };
                frm.Text = CloudIoFileServerPortSettingToolStripMenuItem.Text;
                frm.FormBorderStyle = FormBorderStyle.FixedDialog;
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ClientSize = new Size(230, 74);
                frm.Controls.Add(nud);
                frm.Controls.Add(btnOk);
                frm.Controls.Add(chbxEnable);
                frm.AcceptButton = btnOk;
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    Advantech.AdamMqttClientHelper.FileTransferHelper.HttpFileServerPort = (int)nud.Value;
                    if (chbxEnable.Checked != bEnabled && !(chbxEnable.Checked ? Advantech.AdamMqttClientHelper.FileTransferHelper.EnableFileServerPortSetting() : Advantech.AdamMqttClientHelper.FileTransferHelper.DisableFileServerPortSetting()))
                    {
                        MessageBox.Show(chbxEnable.Checked ? "Failed to enable file server port" : "Failed to disable file server port", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void FontAdjustToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The mode is kept in the registry and takes effect at the next start.
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            if (SetDisplayModeRegistrySetting(int.Parse(item.Tag.ToString())))
            {
                foreach (ToolStripMenuItem tsmi in FontAdjustToolStripMenuItem.DropDownItems)
                {
                    tsmi.Checked = (tsmi == item);
                    tsmi.Enabled = (tsmi != item);
                }
                MessageBox.Show("The font setting takes effect when the utility starts again.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void refreshSerialAndEthernetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The roots' own Refresh Subnodes, on the Serial root and then the Ethernet root.
            treeView1.SelectedNode = treeView1.Nodes[0];
            refreshSubnodesToolStripMenuItem_Click(sender, e);
            treeView1.SelectedNode = treeView1.Nodes[1];
            refreshSubnodesToolStripMenuItem_Click(sender, e);
        }

        private void showDeviceSearchLocalPortToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool bShow = !showDeviceSearchLocalPortToolStripMenuItem.Checked;
            if (SetShowUserSpecifiedLocalPortRegistrySetting(bShow))
            {
                showDeviceSearchLocalPortToolStripMenuItem.Checked = bShow;
                if (frmTCP != null && m_frmActive == frmTCP)
                {
                    frmTCP.ShowUserSpecifiedLocalPortRegistrySetting(bShow);
                }
            }
        }

        private void showTreeViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The splitter's move handler sets the check mark from the tree's width.
            if (treeView1.Width > 20)
            {
                m_iTreeViewWidth = treeView1.Width;
                treeView1.Width = 0;
            }
            else
            {
                treeView1.Width = m_iTreeViewWidth;
            }
            splitter1_Move(sender, e);
        }
        #endregion

        #region Helpers of the tree pages
        /// <summary>
        /// Auto-Initial Group: the favorite groups and the COM ports saved by SaveFileInitial.
        /// </summary>
        private void OpenFileInitial()
        {
            string path = Application.StartupPath + "\\Data\\AdvInitialGroup.xml";
            if (File.Exists(path))
            {
                LoadDsXmlFile(path);
            }
            OpenFileInitial_COM();
        }

        /// <summary>
        /// The main window's own controls in the scaled font; the device page panel is resized
        /// after them.
        /// </summary>
        private void ResizeFontInit(Control.ControlCollection i_controls, float i_fScale)
        {
            foreach (Control ctl in i_controls)
            {
                if (ctl != panelActive)
                {
                    ctl.Font = new Font(ctl.Font.FontFamily, ctl.Font.Size * i_fScale, ctl.Font.Style, ctl.Font.Unit);
                }
            }
        }

        /// <summary>
        /// True when the module's access control lets this PC in (the list reads back); otherwise
        /// the page opens without its Modbus functions.
        /// </summary>
        private bool CheckAccessControl()
        {
            bool bEnabled;
            if (m_adamUDP.Configuration().VerifyAccessControl(out bEnabled))
            {
                return true;
            }
            MessageBox.Show("This PC is not in the module's access control list.", "Access Control", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        /// <summary>
        /// Like GetAdam4000Type, for the ADAM-500 modules: "518(...)", or "0518" as the module
        /// names itself over Ethernet, gives ADAM518.
        /// </summary>
        protected Adam500Type GetAdam500Type(string i_szName)
        {
            int p = i_szName.IndexOf("(");
            string szModule = (p > 0) ? i_szName.Substring(0, p) : i_szName;
            switch (szModule.Replace("ADAM-", ""))
            {
                case "518":
                case "0518":
                    return Adam500Type.ADAM518;
                default:
                    return Adam500Type.Non;
            }
        }

        /// <summary>
        /// A favorite serial device's port timeout, scan interval and line settings, from its
        /// group row (the port timeout in Timeout2, as FormWait reads it, the scan interval in
        /// Timeout3).
        /// </summary>
        private void GetCOMsetting(out int o_iTimeout, out int o_iScanInterval, out Baudrate o_baudrate, out Databits o_databits,
            out Parity o_parity, out Stopbits o_stopbits, DataRow i_Row)
        {
            o_iTimeout = Convert.ToInt32(i_Row["Timeout2"].ToString());
            o_iScanInterval = Convert.ToInt32(i_Row["Timeout3"].ToString());
            o_baudrate = (Baudrate)Enum.Parse(typeof(Baudrate), i_Row["Baudrate"].ToString());
            o_databits = (Databits)Enum.Parse(typeof(Databits), i_Row["Databits"].ToString());
            o_parity = (Parity)Enum.Parse(typeof(Parity), i_Row["Parity"].ToString());
            o_stopbits = (Stopbits)Enum.Parse(typeof(Stopbits), i_Row["Stopbits"].ToString());
        }

        /// <summary>
        /// An AMAT module keeps its model in the favorite's module type ("AMAT-6266"); that model
        /// wins over the name the module reports.
        /// </summary>
        private Adam6000Type GetAdamTypeForAmatModule(Adam6000Type i_type, string i_szModuleType)
        {
            if (i_szModuleType.StartsWith("AMAT-"))
            {
                Adam6000Type amatType = UtClass.GetAdam6000Type(i_szModuleType.Substring(5));
                if (amatType != Adam6000Type.NA)
                {
                    return amatType;
                }
            }
            return i_type;
        }

        /// <summary>
        /// True when another module under the same adapter has the same IP address.
        /// </summary>
        private bool IsDuplicateDeviceIpAddress(TreeNode i_parent, string i_szIP, int i_iIndex)
        {
            foreach (TreeNode node in i_parent.Nodes)
            {
                int iIndex = Convert.ToInt32(node.Tag);
                if (iIndex == i_iIndex || iIndex >= m_adamList.Count)
                {
                    continue;
                }
                byte[] ip = ((AdamInformation)m_adamList[iIndex]).IP;
                if (string.Format("{0}.{1}.{2}.{3}", ip[0], ip[1], ip[2], ip[3]) == i_szIP)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region EdgeHub tree
        /// <summary>
        /// Shows an organisation's devices under the EdgeHub root: the organisation node, and a
        /// node for each device whose Tag is its index in m_edgeHubDeviceInfoList; no organisation
        /// (the logout) leaves the root empty.
        /// </summary>
        private void CallBack_EdgeHubDeviceTreeNodeChanged(string org, bool expendTree)
        {
            TreeNode root = FindRootNode(EdgeHubTreeNodeName);
            // Read before the nodes are cleared: Mono reports no selected node once it is removed.
            TreeNode selected = treeView1.SelectedNode;
            m_edgeHubDeviceInfoList.Clear();
            bool bListed = org != null && RefreshEdgeHubDeviceInfoList();
            // The organisation shown already keeps its node, so a selection on it stays with its
            // page; its devices are listed again.
            TreeNode orgNode = root.Nodes.Count == 1 && root.Nodes[0].Text == org ? root.Nodes[0] : new TreeNode(org) { ImageIndex = 79, SelectedImageIndex = 79 };
            // A device node selected while the devices are cleared would hand the selection to the
            // next device, whose Tag no longer fits the list read now: the organisation takes it,
            // and its page lists the devices read now.
            if (selected != null && orgNode.Parent != null && selected.FullPath.StartsWith(orgNode.FullPath + treeView1.PathSeparator))
            {
                treeView1.SelectedNode = orgNode;
            }
            treeView1.BeginUpdate();
            if (orgNode.Parent == null)
            {
                root.Nodes.Clear();
                if (org != null)
                {
                    root.Nodes.Add(orgNode);
                }
            }
            orgNode.Nodes.Clear();
            treeView1.EndUpdate();
            if (bListed)
            {
                treeView1.BeginUpdate();
                for (int i = 0; i < m_edgeHubDeviceInfoList.Count; i++)
                {
                    MqttDeviceInfo device = (MqttDeviceInfo)m_edgeHubDeviceInfoList[i];
                    int iImage = device.Connected ? 53 : 52;
                    orgNode.Nodes.Add(new TreeNode(device.UserDefinedName + " (" + device.DeviceName + ")") { ImageIndex = iImage, SelectedImageIndex = iImage, Tag = i });
                }
                treeView1.EndUpdate();
            }
            if (expendTree)
            {
                root.ExpandAll();
            }
            // The selected node was one of those removed (a removed device, the old organisation
            // node): the new organisation node takes its place.
            if (selected != null && selected.TreeView == null)
            {
                treeView1.SelectedNode = org != null ? orgNode : root;
            }
            RefreshMenuAndToolbar(treeView1.SelectedNode);
        }

        /// <summary>
        /// Logged out of EdgeHub: the organisation and its devices leave the tree and the page
        /// goes back to the login page.
        /// </summary>
        private void CallBack_EdgeHubSwitchToLogoutState()
        {
            m_edgeHubDeviceInfoList.Clear();
            TreeNode root = FindRootNode(EdgeHubTreeNodeName);
            root.Nodes.Clear();
            if (treeView1.SelectedNode == root)
            {
                treeView1.SelectedNode = null;
            }
            treeView1.SelectedNode = root;
        }

        /// <summary>
        /// Selects the device node of the module with this MAC id, as the list read last holds it.
        /// </summary>
        private void CallBack_EdgeHubSelectDeviceNode(string macId)
        {
            TreeNode root = FindRootNode(EdgeHubTreeNodeName);
            if (root.Nodes.Count == 0)
            {
                return;
            }
            foreach (TreeNode node in root.Nodes[0].Nodes)
            {
                if (((MqttDeviceInfo)m_edgeHubDeviceInfoList[Convert.ToInt32(node.Tag)]).MacId == macId)
                {
                    treeView1.SelectedNode = node;
                    return;
                }
            }
        }

        private TreeNode FindRootNode(string i_szText)
        {
            foreach (TreeNode node in treeView1.Nodes)
            {
                if (node.Text == i_szText)
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>
        /// An EdgeHub device: its setting page over the broker EdgeHub gives it, and its I/O node.
        /// </summary>
        private void AfterSelect_EdgeHubDeviceTreeNode(TreeViewEventArgs e)
        {
            MqttDeviceInfo device = (MqttDeviceInfo)m_edgeHubDeviceInfoList[Convert.ToInt32(e.Node.Tag)];
            if (e.Node.Nodes.Count == 0)
            {
                e.Node.Nodes.Add(new TreeNode(device.DeviceName) { ImageIndex = 25, SelectedImageIndex = 26 });
            }
            // 31 asks for every setting tab, as the User Cloud device page does.
            frmCloudDeviceSetting = new Advantech.Cloud.FormCloudDeviceSetting(device, 31, true, m_edgeHubLib);
            frmCloudDeviceSetting.EdgeHubRefreshDeviceList += new Advantech.Cloud.FormCloudDeviceSetting.EventHandler_EdgeHubRefreshDeviceList(CallBack_EdgeHubDeviceTreeNodeChanged);
            frmCloudDeviceSetting.EdgeHubSelectDeviceNode += new Advantech.Cloud.FormCloudDeviceSetting.EventHandler_EdgeHubSelectDeviceNode(CallBack_EdgeHubSelectDeviceNode);
            frmCloudDeviceSetting.SwithToLogoutState += new Advantech.Cloud.FormCloudDeviceSetting.EventHandler_SwithToLogoutState(CallBack_EdgeHubSwitchToLogoutState);
            SetActiveForm(frmCloudDeviceSetting);
        }
        #endregion

        #region ADAM-200/500 and secure-mode pages
        /// <summary>
        /// An ADAM-500 module (ASCII): its page through the COM port.
        /// </summary>
        private void AfterSelect_ADAM500DeviceASCII(Adam500Type a500type, TreeNode selectedNode, int iPort, int iAddr, int iScanInterval)
        {
            selectedNode.Nodes.Clear();
            switch (a500type)
            {
                case Adam500Type.ADAM518:
                    frmAdam518 = new FormAdam518(ref statusStripMain, ref treeView1, ref m_adamCom, iAddr, a500type, iScanInterval);
                    SetActiveForm(frmAdam518);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// An ADAM-500 (5024D, 5028D) module or an ADAM-6300 TCP device with its ADAM-200 module
        /// on the network: the device page, the module node (with the device's image, which the
        /// sub-node pages are chosen by) and, for the ADAM-500, its GCL node.
        /// </summary>
        private void AfterSelect_ADAM500_ADAM200Device(TreeNode selectedNode, ref ArrayList i_adamList, int iIndex, bool bShowOther, int[] iTimeOutParameters)
        {
            selectedNode.Nodes.Clear();
            if (m_adamUDP.Configuration().GetModuleName(out string Item))
            {
                treeView1.BeginUpdate();
                Item = UtClass.GetModuleDisplayName(Item.TrimEnd(new char[] { '\r', '\n', '\0' }));
                selectedNode.Nodes.Add(new TreeNode(Item) { ImageIndex = selectedNode.ImageIndex, SelectedImageIndex = selectedNode.ImageIndex, Tag = 0 });
                if (selectedNode.ImageIndex == 88)
                {
                    selectedNode.Nodes.Add(new TreeNode(Item + " GCL") { ImageIndex = 32, SelectedImageIndex = 32, Tag = 1 });
                }
                selectedNode.Expand();
                treeView1.EndUpdate();
                frmAdamTCPLocal2 = new FormAdamTCPLocal2();
                frmAdamTCPLocal2.NetworkSettingChanged += CallBack_AdamTCPLocal2_NetworkSettingChanged;
                frmAdamTCPLocal2.ReInitialize(ref statusStripMain, ref treeView1, iIndex, ref i_adamList, ref m_adamUDP, iTimeOutParameters);
                frmAdamTCPLocal2.SetTlsServer(ref m_tlsServer);
                if (!bShowOther)
                {
                    frmAdamTCPLocal2.DisableButtonsOnNetworkTab();
                }
                SetActiveForm(frmAdamTCPLocal2);
                return;
            }
            MessageBox.Show("Connect module failed! Please check subnet mask or IP address.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            if (bShowOther)
            {
                frmAdamTCPOther = new FormAdamTCPOther();
                frmAdamTCPOther.ReInitialize(ref statusStripMain, ref treeView1, iIndex, ref i_adamList, ref m_adamUDP, iTimeOutParameters);
                SetActiveForm(frmAdamTCPOther);
            }
        }

        /// <summary>
        /// The ADAM-6000 module in secure mode: its page over the module's web interface, with
        /// one REST client a module.
        /// </summary>
        private void AfterSelect_ADAM6000ModSecuDevice(TreeNode selectedNode, ref ArrayList i_adamList, int iIndex, bool bShowOther, int[] iTimeOutParameters)
        {
            selectedNode.Nodes.Clear();
            AdamInformation adamInfo = (AdamInformation)i_adamList[iIndex];
            string szIP = string.Format("{0}.{1}.{2}.{3}", adamInfo.IP[0], adamInfo.IP[1], adamInfo.IP[2], adamInfo.IP[3]);
            AdamRestfulClient client;
            if (!m_adamRestfulClientDict.TryGetValue(szIP, out client))
            {
                client = new AdamRestfulClient(szIP, BitConverter.ToString(adamInfo.Mac).Replace("-", ""), new AdvHttpClient(), true);
                m_adamRestfulClientDict[szIP] = client;
            }
            formAdamTCPLocalSecure = new FormAdamTCPLocalSecure(ref statusStripMain, ref treeView1, iIndex, ref i_adamList, ref client, iTimeOutParameters);
            formAdamTCPLocalSecure.SwitchToLogoutState += CallBack_AdamTCPLocalSecure_SwitchToLogoutState;
            formAdamTCPLocalSecure.NetworkSettingChanged += CallBack_AdamTCPLocal2_NetworkSettingChanged;
            SetActiveForm(formAdamTCPLocalSecure);
        }

        /// <summary>
        /// The secure-mode module page signed out (its logout, or a network setting applied): the
        /// module's page again, at its sign-in.
        /// </summary>
        private void CallBack_AdamTCPLocalSecure_SwitchToLogoutState(int index)
        {
            // once the page's own handler has returned, as SetActiveForm disposes the page
            BeginInvoke((MethodInvoker)(() => AfterSelect_ADAM6000ModSecuDevice(treeView1.SelectedNode, ref m_adamList, index, true, m_iTimeout)));
        }

        /// <summary>
        /// The ADAM-217 module node of an ADAM-6300 TCP device: its AI setting page.
        /// </summary>
        private void AfterSelect_ADAM217SubDeviceNode(TreeViewEventArgs e, string szIP, int[] iTimeOutParameters)
        {
            int iIndex = Convert.ToInt32(e.Node.Parent.Tag);
            ConnectSubDeviceModbus(AdamType.Adam6000, szIP);
            form217AISetting = new Form217AISetting(ref statusStripMain, ref treeView1, iIndex, ref m_adamList, ref m_adamUDP, ref m_adamModbusSocket,
                Adam6000Type.ADAM_6217, iTimeOutParameters, m_szLastModbusXml);
            SetActiveForm(form217AISetting);
        }

        /// <summary>
        /// The ADAM-250 module node of an ADAM-6300 TCP device: its PROFINET/DIO setting page.
        /// </summary>
        private void AfterSelect_ADAM250SubDeviceNode(TreeViewEventArgs e, string szIP, int[] iTimeOutParameters)
        {
            int iIndex = Convert.ToInt32(e.Node.Parent.Tag);
            ConnectSubDeviceModbus(AdamType.Adam6000, szIP);
            frm250pnSetting = new Form250pnSetting(ref statusStripMain, ref treeView1, iIndex, ref m_adamList, ref m_adamUDP, ref m_adamModbusSocket,
                Adam200Type.Adam250, iTimeOutParameters, m_szLastModbusXml);
            SetActiveForm(frm250pnSetting);
        }

        /// <summary>
        /// A module node or GCL node of an ADAM-6200 family device, as the ADAM-6000 branch does:
        /// the password, access control, the Modbus connection, then the page.
        /// </summary>
        private void AfterSelect_Adam6200FamilySubDeviceNode(TreeViewEventArgs e, string szIP, int[] iTimeOutParameters)
        {
            int iIndex = Convert.ToInt32(e.Node.Parent.Tag);
            AdamInformation adamInfo = (AdamInformation)m_adamList[iIndex];
            if (false == UtPasswordUtility.Tool_VerifyPassword(AdamType.Adam6200, szIP, ref adamInfo, m_szSuperPwd))
            {
                return;
            }
            if (false == CheckAccessControl())
            {
                return;
            }
            if (false == RefreshModbusTable())
            {
                return;
            }
            ConnectSubDeviceModbus(AdamType.Adam6200, szIP);
            Adam6000Type type = UtClass.GetAdam6000Type(e.Node.Parent.Nodes[0].Text);
            if (e.Node.ImageIndex == 50)
            {
                AfterSelect_ADAM6200DeviceSub(type, e.Node, ref m_adamList, iIndex, iTimeOutParameters);
            }
            else if (e.Node.ImageIndex == 32)
            {
                AfterSelect_ADAM6200GCL(type, e.Node, ref m_adamList, iIndex, iTimeOutParameters);
            }
        }

        /// <summary>
        /// The Modbus/TCP connection of a module's sub-node, on the port the module reports (502
        /// when it reports none).
        /// </summary>
        private void ConnectSubDeviceModbus(AdamType i_type, string szIP)
        {
            int port;
            if (false == m_adamUDP.Configuration().GetModbusTcpPort(out port))
            {
                port = 502;
            }
            m_adamModbusSocket.AdamSeriesType = i_type;
            m_adamModbusSocket.Connect(szIP, ProtocolType.Tcp, port);
        }
        #endregion
    }
}
