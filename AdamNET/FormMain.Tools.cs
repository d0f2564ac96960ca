/*
 * Tool-menu handlers for the main window, most of which read the tree view's selected node, pick a
 * branch by its image index, full-path prefix or level, and open a modal dialog. The dialogs work
 * on fields this form shares with them, such as the COM port object, the UDP search lists, the
 * RFID reader and tag list, and the favourite-group data set. SearchFunction and Fcn_Commander
 * load the saved serial settings for the current port into the COM object before a dialog uses it.
 * Fcn_DataStream and MonitorApax open sockets and check device state before handing the socket or
 * list to a form. BindToEdgeFunction reads the module name and firmware over UDP, logs in to
 * EdgeHub if needed and then calls BindDeviceToEdgeHub, while the auto-open setting is kept as a
 * string under a per-user registry key.
 */
namespace AdamNET
{
    using Advantech.AdamForm;
    using Advantech.Adam;
    using Advantech.Common;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Net.Sockets;
    using System.Resources;
    using System.Threading;
    using System.Windows.Forms;

    public partial class FormMain : Form
    {
        /// <summary>
        /// Runs a device search suited to the selected node, and returns at once when nothing is
        /// selected. The first chain of checks is exclusive, but the image-index-78 check after it
        /// stands alone, so it is tested even when an earlier branch already ran.
        /// RefreshMenuAndToolbar is called at the end whatever branch ran, so the menus follow any
        /// nodes the search dialogs added.
        /// </summary>
        private void SearchFunction()
        {
            if (this.treeView1.SelectedNode == null)
            {
                return;
            }
            if (this.treeView1.SelectedNode.ImageIndex == 5)
            {
                // The parent's image index picks the dialog: 4 opens the WsnForm search and 0 the
                // COM search, and both get the same port object by reference after it is
                // configured.
                if (this.treeView1.SelectedNode.Parent.ImageIndex == 4)
                {
                    // The COM object is set to the baud rate, data bits, parity and stop bits
                    // saved in comSet for its own port number, with no flow control. GetPortNum is
                    // used as the index into comSet, so comSet must hold an entry for that port.
                    this.m_adamCom.SetComPortState(this.comSet[this.m_adamCom.GetPortNum()].Baudrate, this.comSet[this.m_adamCom.GetPortNum()].Databits, this.comSet[this.m_adamCom.GetPortNum()].Parity, this.comSet[this.m_adamCom.GetPortNum()].Stopbits, FlowControl.None);
                    // The saved timeout is passed in three slots with 0 in the other two; what
                    // each slot means is set by SetComPortTimeout.
                    this.m_adamCom.SetComPortTimeout(this.comSet[this.m_adamCom.GetPortNum()].Timeout, this.comSet[this.m_adamCom.GetPortNum()].Timeout, 0, this.comSet[this.m_adamCom.GetPortNum()].Timeout, 0);
                    Advantech.WsnForm.FormWSNSearch f = new Advantech.WsnForm.FormWSNSearch(ref this.treeView1, ref this.m_adamCom);
                    f.ShowDialog();
                    f.Dispose();
                    // Focus goes back to the tree after the modal dialog closes, so the keyboard
                    // acts on the tree again.
                    this.treeView1.Focus();
                }
                else if (this.treeView1.SelectedNode.Parent.ImageIndex == 0)
                {
                    this.m_adamCom.SetComPortState(this.comSet[this.m_adamCom.GetPortNum()].Baudrate, this.comSet[this.m_adamCom.GetPortNum()].Databits, this.comSet[this.m_adamCom.GetPortNum()].Parity, this.comSet[this.m_adamCom.GetPortNum()].Stopbits, FlowControl.None);
                    this.m_adamCom.SetComPortTimeout(this.comSet[this.m_adamCom.GetPortNum()].Timeout, this.comSet[this.m_adamCom.GetPortNum()].Timeout, 0, this.comSet[this.m_adamCom.GetPortNum()].Timeout, 0);
                    FormCOMSearch search = new FormCOMSearch(ref this.treeView1, ref this.m_adamCom);
                    search.ShowDialog();
                    search.Dispose();
                    this.treeView1.Focus();
                }
            }
            else if (this.treeView1.SelectedNode.ImageIndex == 1)
            {
                // A user-assigned UDP port is passed only when it is enabled; otherwise 0 is
                // passed to the search form.
                int loc_num_port = m_userAssignedPort.enabled ? m_userAssignedPort.port : 0;
                // Both lists are emptied first, so the count test below reflects only modules
                // found by this search; the dialog fills them through the references it is given.
                this.m_adamList.Clear();
                this.m_adamNetList.Clear();
                FormUDPSearch search2 = new FormUDPSearch(ref this.treeView1, ref this.m_adamList, ref this.m_adamNetList, this.m_iTimeout[2], SearchType.Specific, null, loc_num_port, m_customizedSettings);
                search2.ShowDialog();
                search2.Dispose();
                // An empty m_adamList after the dialog is taken as nothing found, and the user is
                // pointed to the firewall setting.
                if (this.m_adamList.Count == 0)
                {
                    MessageBox.Show("No module was found! Please check your personal firewall setting!!", "Information");
                }
            }
            else if ((this.treeView1.SelectedNode.ImageIndex == 7) || (this.treeView1.SelectedNode.ImageIndex == 9))
            {
                // For image indices 7 and 9 the same UDP search runs only when the parent has
                // image index 1; other parents do nothing here.
                if (this.treeView1.SelectedNode.Parent.ImageIndex == 1)
                {
                    int loc_num_port = m_userAssignedPort.enabled ? m_userAssignedPort.port : 0;
                    this.m_adamList.Clear();
                    this.m_adamNetList.Clear();
                    FormUDPSearch search3 = new FormUDPSearch(ref this.treeView1, ref this.m_adamList, ref this.m_adamNetList, this.m_iTimeout[2], SearchType.Specific, null, loc_num_port, m_customizedSettings);
                    search3.ShowDialog();
                    search3.Dispose();
                    if (this.m_adamList.Count == 0)
                    {
                        MessageBox.Show("No module was found! Please check your personal firewall setting!!", "Information");
                    }
                }
            }
            else if (this.treeView1.SelectedNode.FullPath.IndexOf("RFID") == 0)
            {
                // Nodes whose path starts with RFID: level 0 searches for readers and level 1 for
                // tags, by reusing the menu handlers with null sender and arguments; deeper levels
                // do nothing.
                if (this.treeView1.SelectedNode.Level == 0)
                {
                    this.searchRfidReaderToolStripMenuItem_Click(null, null);
                }
                else if (this.treeView1.SelectedNode.Level == 1)
                {
                    this.searchTagsToolStripMenuItem_Click(null, null);
                }
            }
            // Not part of the chain above, so an index-78 node is tested after whichever branch
            // ran. The cloud list is cleared first so the empty-list message refers only to this
            // search.
            if (this.treeView1.SelectedNode.ImageIndex == 78)
            {
                this.m_adamCloudList.Clear();
                Advantech.Cloud.FormCloudSearch search4 = new Advantech.Cloud.FormCloudSearch(ref this.treeView1, ref this.m_adamCloudList, this.m_iTimeout[2]);
                search4.ShowDialog();
                search4.Dispose();
                if (this.m_adamCloudList.Count == 0)
                {
                    MessageBox.Show("No module was found! Please check your personal firewall setting!!", "Information");
                }
            }
            RefreshMenuAndToolbar(this.treeView1.SelectedNode);
        }

        void BindToEdgeFunction(AdamInformation adamObject)
        {
            string ip = String.Format("{0}.{1}.{2}.{3}", adamObject.IP[0], adamObject.IP[1], adamObject.IP[2], adamObject.IP[3]);

            string moduleName = null;
            string fwVerInModule = null;

            {// Get module information by Adam Socket.
                // A fresh socket is used only for this query and is disconnected afterwards even
                // when Connect failed; on failure both out values stay null and the checks below
                // report it.
                AdamSocket adamSocket = new AdamSocket();

                if (adamSocket.Connect(ip, ProtocolType.Udp, 1025))
                {
                    adamSocket.Configuration().GetModuleName(out moduleName);
                    adamSocket.Configuration().GetFirmwareVer(out fwVerInModule);
                }

                adamSocket.Disconnect();
            }

            if (moduleName == null)
            {
                System.Windows.Forms.MessageBox.Show("Failed to get module type!",
                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }

            if (fwVerInModule == null)
            {
                System.Windows.Forms.MessageBox.Show("Failed to get module fimrware version",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }

            if (moduleName == "6018+")
            {   // to avoid parsing string "6018+" error in SetModuleInformation() of class ModuleInfo.
                // The renamed value is also what the product id lookup and the bind receive, so
                // the lookup asks for "ADAM-6018P".
                moduleName = "6018P";
            }

            // The library object is created once and kept in m_edgeHubLib, so a login made here is
            // reused by later binds.
            if (this.m_edgeHubLib == null)
            {
                this.m_edgeHubLib = new Advantech.EdgeHub.Library.EdgeHubLib();
            }

            if (this.m_edgeHubLib.IsLogin == false)
            {
                // The login form gets the display mode and scaling, and its device-tree-changed
                // event is routed to CallBack_EdgeHubDeviceTreeNodeChanged before it is shown.
                this.frmEdgeHubLogin = new Advantech.EdgeHub.FormEdgeHubLogin(this.m_edgeHubLib, true, this.m_DisplayMode, this.m_Scaling);
                this.frmEdgeHubLogin.EdgeHubDeviceTreeNodeChanged += new Advantech.EdgeHub.FormEdgeHubLogin.EventHandler_EdgeHubDeviceTreeNodeChanged(CallBack_EdgeHubDeviceTreeNodeChanged);

                this.frmEdgeHubLogin.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                // Fonts are rescaled only in Modern display mode with a scale other than 1, so
                // other cases keep the designer sizes.
                if (this.m_DisplayMode == DisplayMode.Modern && this.m_Scaling != 1f)
                {
                    UtClass.ResizeFont(this.frmEdgeHubLogin.Controls, this.m_Scaling);
                }

                this.frmEdgeHubLogin.ShowDialog();
            }

            // IsLogin is read again because the login dialog can close without a login; that case
            // falls to the failure message.
            if (this.m_edgeHubLib.IsLogin == true)
            {
                int productId = this.m_edgeHubLib.GetProductId("ADAM-" + moduleName);

                // GetProductId returns -1 for a model name it has no product for, which is treated
                // as unsupported.
                if (productId != -1)
                {// The device supports EdgeHub

                    // A message appears here only when the bind returns true; on false,
                    // BindDeviceToEdgeHub has either already warned about firmware or its dialog
                    // ended without a bind.
                    if (this.BindDeviceToEdgeHub(this.m_edgeHubLib, adamObject, moduleName, fwVerInModule) == true)
                    {
                        MessageBox.Show("Bind this device to EdgeHub Successfully." + "\r\n\r\n" +
                            "Connecting may take some time. Please right-click on the 'EdgeHub' node afterward and select 'Refresh Subnodes' to update the device status.",
                            "Bind to EdgeHub", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show("This device is not supported by EdgeHub", "Bind to EdgeHub", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show("Failed to login EdgeHub", "Bind to EdgeHub", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            RefreshMenuAndToolbar(this.treeView1.SelectedNode);
        }

        /// <summary>
        /// Checks the firmware against the EdgeHub support list by device id, then shows the
        /// create-device dialog and returns its IsBindSuccessful flag. When the firmware is too
        /// old, the minFwVer filled in by the check goes into the warning and false is returned
        /// before any dialog opens. On success the tree selection is reset and the first
        /// organisation's device nodes are refreshed through the same callback the login form uses.
        /// </summary>
        bool BindDeviceToEdgeHub(Advantech.EdgeHub.Library.EdgeHubLib edgeHubLib, AdamInformation adamObject, string moduleName, string fwVerInModule)
        {
            string minFwVer;

            if (!Advantech.Cloud.EdgeHubEntry.FormEdgeHubModuleSupportList.IsFwVerSupportLimitedFeature(adamObject.DeviceID, fwVerInModule, out minFwVer))
            {
                MessageBox.Show("Bind device failed." + "\r\n" +
                    "The firmware version should be higher than " + minFwVer + "\r\n" +
                    "Please visit the Advantech website to download the appropriate version of the firmware for the update.",
                    "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            Advantech.EdgeHub.FormEdgeHubCreateDevice frmEdgeHubCreateDevice = new Advantech.EdgeHub.FormEdgeHubCreateDevice(edgeHubLib, adamObject, moduleName);
            // A logout request raised by the dialog is routed to
            // CallBack_EdgeHubSwitchToLogoutState.
            frmEdgeHubCreateDevice.EdgeHubSwitchToLogoutState += new Advantech.EdgeHub.FormEdgeHubCreateDevice.EventHandler_EdgeHubSwitchToLogoutState(CallBack_EdgeHubSwitchToLogoutState);

            if (this.m_DisplayMode == DisplayMode.Modern && this.m_Scaling != 1f)
            {
                UtClass.ResizeFont(frmEdgeHubCreateDevice.Controls, this.m_Scaling);
            }

            frmEdgeHubCreateDevice.ShowDialog();

            bool result = frmEdgeHubCreateDevice.IsBindSuccessful;

            if (result == true)
            {

                // Setting SelectedNode to null and back makes the tree select the same node again,
                // so selection handlers rerun for it after the bind.
                if (this.treeView1.SelectedNode != null)
                {
                    TreeNode oldSelectedNode = this.treeView1.SelectedNode;
                    this.treeView1.SelectedNode = null;
                    this.treeView1.SelectedNode = oldSelectedNode;
                }

                // Only the first organisation id is refreshed; with an empty list nothing is
                // refreshed.
                List<string> orgIds;
                this.m_edgeHubLib.GetOrgList(out orgIds);
                if (orgIds.Count > 0)
                {
                    this.CallBack_EdgeHubDeviceTreeNodeChanged(orgIds[0], true);
                }
            }

            return result;
        }

        /// <summary>
        /// Reads the AutoOpenFileInitialization value under the current user's key and ticks the
        /// auto-initial-group menu item only when it equals "AUTO". A missing key or value gives an
        /// empty string and leaves the item unticked. The item's checked state is returned, so the
        /// caller and the menu agree.
        /// </summary>
        private bool GetAutoOpenFileState()
        {
            string subKey = @"Software\Advantech\Adam.NET Utility";
            Microsoft.Win32.RegistryKey rkey;
            string szState = "";

            rkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(subKey, false);
            if (rkey != null)
            {
                szState = (string)rkey.GetValue("AutoOpenFileInitialization", "");
            }

            if (szState == "AUTO")
            {
                this.autoInitialGroupToolStripMenuItem.Checked = true;
            }
            else
            {
                this.autoInitialGroupToolStripMenuItem.Checked = false;
            }
            return this.autoInitialGroupToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Writes szState to the same registry value GetAutoOpenFileState reads, opening the key
        /// for writing. If the key cannot be opened it is created and opened again; true means the
        /// value was written, false that the key still could not be opened.
        /// </summary>
        private bool SetAutoOpenFileState(string szState)
        {
            string subKey = @"Software\Advantech\Adam.NET Utility";
            Microsoft.Win32.RegistryKey rkey;

            rkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(subKey, true);
            if (rkey != null)
            {
                rkey.SetValue("AutoOpenFileInitialization", szState);
                return true;
            }
            else
            {
                Microsoft.Win32.Registry.CurrentUser.CreateSubKey(subKey);

                rkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(subKey, true);
                if (rkey != null)
                {
                    rkey.SetValue("AutoOpenFileInitialization", szState);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The menu handlers from here on mostly just forward to the function of the matching name,
        /// where any node checks are done.
        /// </summary>
        private void searchDeviceToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            this.SearchFunction();
        }

        private void addDevicesToGroupToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.AddDevicesToGroup();
        }

        private void groupConfigurationToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.GroupConfiguration();
        }

        private void terminalForCommandTestingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Fcn_Commander();
        }

        private void printScreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.PrintScreen();
        }

        private void htmlFilesPackagerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Fcn_HtmlFilesPackager();
        }

        private void monitorStreamEventDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Fcn_DataStream();
        }

        private void monitorPeerToPeerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The peer-to-peer UDP event monitor is opened modally with no data from this form and
            // disposed once it closes.
            FormP2P_UdpEvent eventp = new FormP2P_UdpEvent();
            eventp.ShowDialog();
            eventp.Dispose();
        }

        private void monitorGCLIODataMessageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormGCL_IOMsg formgcl = new FormGCL_IOMsg();
            formgcl.ShowDialog();
            formgcl.Dispose();
        }

        private void monitorAPAXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.MonitorApax(this.treeView1.SelectedNode);
        }

        private void searchRfidReaderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Any tag list from an earlier inventory is dropped, so the RFID terminal cannot use
            // tags from a previous reader.
            this.lstTagList = null;

            // The reader object is created only the first time; later it is reused with its COM
            // port closed before the search form gets it by reference.
            if (this.m_RfidReader == null)
            {
                this.m_RfidReader = new Advantech.RFID.RFIDReaderObj();
            }
            else
            {
                Advantech.RFID.RFIDReaderLib.CloseRfidComPort(ref this.m_RfidReader);
            }

            Advantech.RFID.FormSearchReader frmSearch = new Advantech.RFID.FormSearchReader(ref this.treeView1, ref this.m_RfidReader);
            frmSearch.ShowDialog();
            frmSearch.Dispose();
        }

        /// <summary>
        /// Starts an inventory on the reader found by the search. The dialog is shown only if
        /// StartTagInventory succeeds, but the tag list is read either way, so a failed start still
        /// replaces lstTagList with what GetTagList returns. Fcn_Commander uses that list to decide
        /// whether the RFID terminal opens.
        /// </summary>
        private void searchTagsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Advantech.RFID.FormRfidInventory frmTagsInventory = new Advantech.RFID.FormRfidInventory(ref this.treeView1, ref this.m_RfidReader);
            if (frmTagsInventory.StartTagInventory())
            {
                frmTagsInventory.ShowDialog();
            }

            this.lstTagList = frmTagsInventory.GetTagList();
            frmTagsInventory.Dispose();
            frmTagsInventory = null;
        }

        /// <summary>
        /// Opens the terminal that fits the selected node: the serial terminal for image index 5
        /// when both the COM object and frmCom exist, the TCP terminal for any node under the
        /// Ethernet tree, and the RFID ASCII terminal when tags are listed. Every other case shows
        /// a hint message.
        /// </summary>
        private void Fcn_Commander()
        {
            if (this.treeView1.SelectedNode == null)
            {
                return;
            }

            if (this.treeView1.SelectedNode.ImageIndex == 5 && this.m_adamCom != null && this.frmCom != null)
            {
                // The port number is read once and indexes comSet for the port state, the timeout
                // and the scan interval handed to the terminal.
                int portnum = this.m_adamCom.GetPortNum();

                this.m_adamCom.SetComPortState(
                        this.comSet[portnum].Baudrate,
                        this.comSet[portnum].Databits,
                        this.comSet[portnum].Parity,
                        this.comSet[portnum].Stopbits,
                        FlowControl.None);
                this.m_adamCom.SetComPortTimeout(this.comSet[portnum].Timeout,
                        this.comSet[portnum].Timeout,
                        0,
                        this.comSet[portnum].Timeout,
                        0);

                this.frmCOMCommander = new FormCOMCommander(ref this.m_adamCom, this.comSet[portnum].ScanInterval);
                this.frmCOMCommander.ShowDialog();
                this.frmCOMCommander.Dispose();
                // The field is set to null after Dispose, so it is null whenever no serial
                // terminal is open.
                this.frmCOMCommander = null;
                this.treeView1.Focus();
            }
            else if (this.treeView1.SelectedNode.FullPath.IndexOf(EthernetTreeNodeName) == 0)
            {
                // The TCP terminal gets the whole search list with a start index of 0 and the full
                // timeout array.
                int search_index = 0;
                this.frmTCPCommander = new FormTCPCommander(ref this.m_adamList, search_index, this.m_iTimeout);
                this.frmTCPCommander.ShowDialog();
                this.frmTCPCommander.Dispose();
                this.frmTCPCommander = null;
                this.treeView1.Focus();
            }
            else if (this.treeView1.SelectedNode.FullPath.IndexOf("RFID") == 0)
            {
                // The RFID terminal needs a non-empty tag list from the tag search; without one
                // only a message is shown.
                if ((this.lstTagList != null) && (this.lstTagList.Count > 0))
                {
                    Advantech.RFID.FormRfidAsciiCommand frmTagsCommand = new Advantech.RFID.FormRfidAsciiCommand(this.m_RfidReader, this.lstTagList);
                    frmTagsCommand.ShowDialog();
                    frmTagsCommand.Dispose();
                    this.treeView1.Focus();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Please search a COM port node before press 'Terminal' button!",
                        "Information",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Please select a COM port node or the Ethernet node before press 'Terminal' button!",
                    "Information",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Grabs the form's on-screen rectangle before the save dialog opens, so the dialog is not
        /// in the picture, then writes that bitmap to the chosen file only when the user confirms.
        /// </summary>
        private void PrintScreen()
        {
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.InitialDirectory = "C:\\";
            fileDialog.Filter = "image files (*.bmp)|*.bmp";
            fileDialog.FilterIndex = 2;
            fileDialog.RestoreDirectory = true;
            fileDialog.FileName = "ScreenImage";
            PC_Api.ScreenShot screen = new PC_Api.ScreenShot();
            Bitmap image = screen.GetScreen(this.Location.X, this.Location.Y, this.Width, this.Height);

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                // The form is repainted after the dialog closes; the bitmap saved was captured
                // before, so this does not change it.
                this.Update();
                screen.GetScreenShot(fileDialog.FileName, image);
            }
        }

        /// <summary>
        /// Opens the HTML files packager modally, clears the field after disposing it and gives
        /// focus back to the tree.
        /// </summary>
        private void Fcn_HtmlFilesPackager()
        {
            this.frmHtmlFilesPackager = new Advantech.IOUserCtl.FormHtmlFilesPackager();
            this.frmHtmlFilesPackager.ShowDialog();
            this.frmHtmlFilesPackager.Dispose();
            this.frmHtmlFilesPackager = null;
            this.treeView1.Focus();
        }

        /// <summary>
        /// Starts data-stream monitoring for the selected device. Under the Ethernet branch the
        /// node's Tag indexes m_adamList and the two device-id bytes choose the path; under
        /// Favorite the module type string from the group's table in dsUserDfd chooses it. Most
        /// paths make a new FormDataStream the active form and two start a UDP monitor on its own
        /// thread; unsupported Ethernet devices get a message and unsupported favourites get
        /// nothing.
        /// </summary>
        private void Fcn_DataStream()
        {
            if (this.treeView1.SelectedNode == null)
            {
                return;
            }

            if (this.treeView1.SelectedNode.FullPath.IndexOf(EthernetTreeNodeName) == 0)
            {
                // The node's Tag must be a boxed int that is a valid index into m_adamList, or the
                // cast or lookup throws.
                AdamInformation adamInfo = (AdamInformation)this.m_adamList[(int)this.treeView1.SelectedNode.Tag];
                // All the byte pairs listed share one path; only 0x50,0x00 connects as
                // AdamType.Adam5000Tcp below, the rest as Adam6000.
                if ((adamInfo.DeviceID[0] == 0x60 && adamInfo.DeviceID[1] == 0x15)
                    || (adamInfo.DeviceID[0] == 0x60 && adamInfo.DeviceID[1] == 0x17)
                    || (adamInfo.DeviceID[0] == 0x60 && adamInfo.DeviceID[1] == 0x18)
                    || (adamInfo.DeviceID[0] == 0x60 && adamInfo.DeviceID[1] == 0x24)
                    || (adamInfo.DeviceID[0] == 0x60 && adamInfo.DeviceID[1] == 0x50)
                    || (adamInfo.DeviceID[0] == 0x60 && adamInfo.DeviceID[1] == 0x51)
                    || (adamInfo.DeviceID[0] == 0x60 && adamInfo.DeviceID[1] == 0x52)
                    || (adamInfo.DeviceID[0] == 0x60 && adamInfo.DeviceID[1] == 0x60)
                    || (adamInfo.DeviceID[0] == 0x60 && adamInfo.DeviceID[1] == 0x66)
                    || (adamInfo.DeviceID[0] == 0x50 && adamInfo.DeviceID[1] == 0x00))
                {
                    bool viewTab400002 = false;

                    byte[] ip = adamInfo.IP;
                    string ipStr = ip[0].ToString() + "." + ip[1].ToString() + "." + ip[2].ToString() + "." + ip[3].ToString();

                    // A new socket is stored in m_adamUDP and used here only to check firmware and
                    // the logic mode before the form opens.
                    this.m_adamUDP = new AdamSocket();

                    if (adamInfo.DeviceID[0] == 0x50 && adamInfo.DeviceID[1] == 0x00)
                    {
                        if (this.m_adamUDP.Connect(AdamType.Adam5000Tcp, ipStr, ProtocolType.Udp))
                        {
                            // The logic state is read only when the firmware check returns 1
                            // against 1.41; if the connection, the check or the status read fails,
                            // the data stream still opens.
                            if (Advantech.AdamForm.UtClass.ChkFwSup_5kTCP(ref this.m_adamUDP, 1.41f) == 1)
                            {
                                this.frmAdam5000TCP_GCL = new FormAdam5000TCP_GCL(ref this.statusStripMain, ref this.m_adamUDP);
                                byte GCL_Mode;
                                if (this.frmAdam5000TCP_GCL.GetLogicStatus(out GCL_Mode))
                                {//成功讀取
                                    if (GCL_Mode == 0x66)
                                    {//GCL Running Mode
                                        System.Windows.Forms.MessageBox.Show("The GCL of the device is at Run mode!",
                                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                        // Returning here keeps the data-stream form closed while
                                        // the device logic is in run mode.
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (this.m_adamUDP.Connect(AdamType.Adam6000, ipStr, ProtocolType.Udp))
                        {
                            // For the other device ids the firmware must pass the 4.01 check, and
                            // FormGCL does the status read.
                            if (Advantech.AdamForm.UtClass.ChkFwSup(ref this.m_adamUDP, 4.01F) == 1)
                            {
                                this.frmGCL = new FormGCL(ref this.statusStripMain, ref this.m_adamUDP);
                                byte GCL_Mode;
                                if (this.frmGCL.GetLogicStatus(out GCL_Mode))
                                {//成功讀取
                                    if (GCL_Mode == 0x66)
                                    {//GCL Running Mode
                                        System.Windows.Forms.MessageBox.Show("The GCL of the device is at Run mode!",
                                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                        return;
                                    }
                                }
                            }
                        }
                    }

                    this.SetActiveForm(null);
                    this.frmDataStream = new FormDataStream(ref this.treeView1, ref this.m_adamList, viewTab400002);
                    this.SetActiveForm(this.frmDataStream);
                }
                else if (adamInfo.DeviceID[0] == 0x50 && adamInfo.DeviceID[1] == 0x70)
                {
                    // For the pair 0x50,0x70 a UDP monitor starts on a new thread with the dotted
                    // IP, and this method does not wait for it.
                    string ipAddr = String.Format("{0}.{1}.{2}.{3}", adamInfo.IP[0], adamInfo.IP[1], adamInfo.IP[2], adamInfo.IP[3]);
                    ThreadFormUdpMonitor ThreadObj = new ThreadFormUdpMonitor(ipAddr);
                    Thread t = new Thread(new ThreadStart(ThreadObj.InvockFormUdpMonitor));
                    t.Start();
                }
                else if (adamInfo.DeviceID[0] == 0x62)
                {
                    this.SetActiveForm(null);
                    this.frmDataStream = new FormDataStream(ref this.treeView1, ref this.m_adamList, false);
                    this.SetActiveForm(this.frmDataStream);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("This module does not support Data Stream!",
                        "Information",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }
            }
            else if (this.treeView1.SelectedNode.FullPath.IndexOf("Favorite") == 0)
            {
                // The node's index within its group is used as the row number in the table named
                // by the parent's text, so the tree order and the table's row order must match.
                int index = this.treeView1.SelectedNode.Index;
                string modName = this.dsUserDfd.Tables[this.treeView1.SelectedNode.Parent.Text].Rows[index]["ModuleType"].ToString();

                // "MB" is removed only when found after the first character, so "ADAM-6050MB"
                // becomes "ADAM-6050" and matches the list below; a string starting with "MB"
                // gives IndexOf 0 and is left as it is.
                if (modName.IndexOf("MB") > 0)
                {
                    modName = modName.Replace("MB", "");
                }

                if (
                    (modName == "ADAM-6015") ||
                    (modName == "ADAM-6017") ||
                    (modName == "ADAM-6018") ||
                    (modName == "ADAM-6018P") ||
                    (modName == "ADAM-6024") ||
                    (modName == "ADAM-6050") ||
                    (modName == "ADAM-6051") ||
                    (modName == "ADAM-6052") ||
                    (modName == "ADAM-6060") ||
                    (modName == "ADAM-6066") ||
                    (modName == "ADAM-5000/TCP")
                    )
                {
                    bool viewTab400002 = false;

                    // Only the 5000/TCP favourite gets a socket: it connects over TCP with the
                    // first three timeouts and runs the 1.41 firmware check before the form opens,
                    // with no logic-mode check after it.
                    if (modName == "ADAM-5000/TCP")
                    {
                        string ipAddr = this.dsUserDfd.Tables[this.treeView1.SelectedNode.Parent.Text].Rows[index]["IP"].ToString();

                        this.m_adamUDP = new AdamSocket();
                        this.m_adamUDP.SetTimeout(this.m_iTimeout[0], this.m_iTimeout[1], this.m_iTimeout[2]);

                        if (this.m_adamUDP.Connect(AdamType.Adam5000Tcp, ipAddr, ProtocolType.Tcp))
                        {
                            UtClass.ChkFwSup_5kTCP(ref this.m_adamUDP, 1.41f);
                        }
                    }
                    this.SetActiveForm(null);
                    // Favourites pass the data set dsUserDfd by reference where the Ethernet path
                    // passes m_adamList.
                    this.frmDataStream = new FormDataStream(ref this.treeView1, ref this.dsUserDfd, viewTab400002);
                    this.SetActiveForm(this.frmDataStream);
                }
                else if (modName == "APAX-5070")
                {
                    // APAX-5070 favourites take the IP from the row's IP column and start the UDP
                    // monitor thread as the Ethernet path does.
                    string ipAddr = this.dsUserDfd.Tables[this.treeView1.SelectedNode.Parent.Text].Rows[index]["IP"].ToString();

                    ThreadFormUdpMonitor ThreadObj = new ThreadFormUdpMonitor(ipAddr);
                    Thread t = new Thread(new ThreadStart(ThreadObj.InvockFormUdpMonitor));
                    t.Start();
                }
                else if ((modName == "ADAM-6217") ||
                    (modName == "ADAM-6218") ||
                    (modName == "ADAM-6222") ||
                    (modName == "ADAM-6224") ||
                    (modName == "ADAM-6250") ||
                    (modName == "ADAM-6251") ||
                    (modName == "ADAM-6256") ||
                    (modName == "ADAM-6260") ||
                    (modName == "ADAM-6266")
                    )
                {
                    // These module types open the data stream with no socket or firmware check.
                    this.SetActiveForm(null);
                    this.frmDataStream = new FormDataStream(ref this.treeView1, ref this.dsUserDfd, false);
                    this.SetActiveForm(this.frmDataStream);
                }
            }
        }

        /// <summary>
        /// Opens the APAX monitor for node t in one of two ways. A root node with image index 33,
        /// or an index-35 child of one, uses the local AdamControl driver and needs m_bIsApax; the
        /// network patterns connect a socket to the coupler instead. Both ways close and drop the
        /// driver or socket after the dialog, and any exception is shown as its full text.
        /// </summary>
        private void MonitorApax(TreeNode t)
        {
            try
            {
                // Each side of || is a whole pattern: an index-33 root, or an index-35 node whose
                // parent is an index-33 root.
                if (((t.ImageIndex == 33) && (t.Parent == null)) || ((t.ImageIndex == 35) && (t.Parent.ImageIndex == 33) && (t.Parent.Parent == null)))
                {
                    // When m_bIsApax is false the method returns without a message.
                    if (!this.m_bIsApax)
                    {
                        return;
                    }
                    // The driver is opened only when none is held; if OpenDevice fails the field
                    // goes back to null so the next call tries again.
                    if (this.adamCtl == null)
                    {
                        this.adamCtl = new AdamControl(AdamType.Apax5000);
                        if (!this.adamCtl.OpenDevice())
                        {
                            System.Windows.Forms.MessageBox.Show("Failed to open Apax-5000 device driver!",
                                "Error");
                            this.adamCtl = null;
                            return;
                        }
                    }
                    Advantech.ApaxForm.FormApaxMonitor frmApax = new Advantech.ApaxForm.FormApaxMonitor(ref this.adamCtl, this.m_ScanTime_LocalSys[0]);
                    frmApax.ShowDialog();
                    frmApax.Dispose();
                    // The driver is closed and the field cleared after every dialog, so each
                    // monitor session opens it anew.
                    this.adamCtl.CloseDevice();
                    this.adamCtl = null;
                }
                else if ((t.ImageIndex == 33) && ((t.Parent.ImageIndex == 7) || (t.Parent.ImageIndex == 9)) ||
                        (t.ImageIndex == 35) && (t.Parent.ImageIndex == 33) && (t.Parent.Parent.ImageIndex == 7) ||
                        (t.ImageIndex == 33) && (t.Parent.ImageIndex == 28) ||
                        (t.ImageIndex == 35) && (t.Parent.ImageIndex == 33) && (t.Parent.Parent.ImageIndex == 28))
                {
                    // The device comes from the selected node's Tag as an index into m_adamList;
                    // the menu handler passes that same node as t.
                    AdamInformation adamInfo = (AdamInformation)this.m_adamList[(int)this.treeView1.SelectedNode.Tag];
                    string ipStr = String.Format("{0:D}.{1:D}.{2:D}.{3:D}", adamInfo.IP[0], adamInfo.IP[1], adamInfo.IP[2], adamInfo.IP[3]);

                    // A held socket is reused; a new one gets the first three timeouts and
                    // connects over TCP to port 502, the Modbus TCP port. On failure it is
                    // disconnected and cleared so a later call starts fresh.
                    if (this.m_adamModbusSocket == null)
                    {
                        this.m_adamModbusSocket = new AdamSocket(AdamType.Apax5070);
                        this.m_adamModbusSocket.SetTimeout(this.m_iTimeout[0], this.m_iTimeout[1], this.m_iTimeout[2]);

                        if (!this.m_adamModbusSocket.Connect(ipStr, ProtocolType.Tcp, 502))
                        {
                            System.Windows.Forms.MessageBox.Show("Connecting to coupler failed!",
                                "Error");
                            this.m_adamModbusSocket.Disconnect();
                            this.m_adamModbusSocket = null;
                            return;
                        }
                    }
                    // The fourth timeout element goes to the monitor, and the socket is
                    // disconnected and cleared once the dialog closes.
                    Advantech.ApaxForm.FormApaxMonitor frmApax = new Advantech.ApaxForm.FormApaxMonitor(ref this.m_adamModbusSocket, this.m_iTimeout[3], ref adamInfo);
                    frmApax.ShowDialog();
                    frmApax.Dispose();
                    this.m_adamModbusSocket.Disconnect();
                    this.m_adamModbusSocket = null;
                }
            }
            catch (Exception ee)
            {
                System.Windows.Forms.MessageBox.Show(ee.ToString());
            }
        }

        private void aPConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The scanner and topology forms are opened modally with no data from this form and
            // disposed on close.
            Advantech.Wise.WiseScanner frmDeviceList = new Advantech.Wise.WiseScanner();
            frmDeviceList.ShowDialog();
            frmDeviceList.Dispose();
        }

        private void networkMonitoringToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Advantech.Wise.WiseTopology frmTopology = new Advantech.Wise.WiseTopology();
            frmTopology.ShowDialog();
            frmTopology.Dispose();
        }

        private void mQTTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens mqtt.html from the MQTT folder under the application directory with its
                // default handler; any exception, such as a missing file, ends in an information
                // message.
                Process.Start(Application.StartupPath + "\\MQTT\\mqtt.html");
            }
            catch
            {
                MessageBox.Show("Unable to open the MQTT page.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Under Favorite, level 0 adds a group and level 1 adds a device to that group; other
            // nodes do nothing.
            if (this.treeView1.SelectedNode.FullPath.IndexOf("Favorite") == 0)
            {
                if (this.treeView1.SelectedNode.Level == 0)
                {
                    this.AddNewGroup();
                }
                else if (this.treeView1.SelectedNode.Level == 1)
                {
                    this.AddNewDevice();
                }
            }
        }

        private void modifyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Level 1 edits the group and level 2 the device; the Favorite root cannot be modified
            // here.
            if (this.treeView1.SelectedNode.FullPath.IndexOf("Favorite") == 0)
            {
                if (this.treeView1.SelectedNode.Level == 1)
                {
                    this.ModifyTheGroup();
                }
                else if (this.treeView1.SelectedNode.Level == 2)
                {
                    this.ModifyTheDevice();
                }
            }
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The scope of the delete follows the level of the selected node, so at the root every
            // group is removed.
            if (this.treeView1.SelectedNode.FullPath.IndexOf("Favorite") == 0)
            {
                if (this.treeView1.SelectedNode.Level == 0)//Favorite node
                {
                    this.DeleteAllGroups();
                }
                else if (this.treeView1.SelectedNode.Level == 1) //DfdGroup node
                {
                    this.DeleteTheGroup();
                }
                else if (this.treeView1.SelectedNode.Level == 2)//Device node
                {
                    this.DeleteTheDevice();
                }
            }
        }

        private void deviceSortUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.SortTheDeviceUpDown(this.treeView1.SelectedNode, true);//up
        }

        private void deviceSortDownToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.SortTheDeviceUpDown(this.treeView1.SelectedNode, false);//down
        }

        private void diagnoseToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // For a group node the diagnosis runs only when the group info form exists and is done
            // by that form; a device node goes to DiagnoseTheDevice.
            if (this.treeView1.SelectedNode.FullPath.IndexOf("Favorite") == 0)
            {
                if (this.treeView1.SelectedNode.Level == 1)
                {

                    if (this.frmGroupInfo != null)
                    {
                        this.frmGroupInfo.DiagnoseConnection();
                    }

                }
                else if (this.treeView1.SelectedNode.Level == 2)
                {
                    this.DiagnoseTheDevice();
                }
            }
        }
    }
}
