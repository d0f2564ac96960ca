/*
 * Handles the main window's device-tree commands: opening the group configuration dialog that fits
 * the selected node, adding devices to a group, rebuilding serial-port and network-adapter
 * subnodes, and filling the EdgeHub device list with credentials and profiles. It also downloads a
 * module's Modbus address table. It tries a chunked UDP text exchange with a sum checksum first,
 * then falls back to a TCP download form, and caches the result by device IP and table ID. The
 * remaining methods read and write utility settings in the registry and raise the browser
 * emulation level under the current user's key. Most branches key off the selected tree node's
 * image index or its Tag, which several methods use as an index into device or port arrays.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Advantech.Adam;
using Advantech.AdamForm;
using Advantech.AdamMqttClientHelper;
using Advantech.Common;
using Advantech.EdgeHub.Library;
using Advantech.ApaxForm;
using Advantech.BrilatiaForm;
using Advantech.Cloud;
using Advantech.Cloud.CloudGroupConfig;
using ValvaVia;
using Microsoft.Win32;
using Registry = Microsoft.Win32.Registry;
using Advantech.Cloud.MqttPayload;
using System.Security.AccessControl;
using Advantech.WsnForm;
using Advantech.IOUserCtl;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace AdamNET
{
	public partial class FormMain : Form
	{
        /// <summary>
        /// Opens the configuration dialog for the group the selected node stands for, chosen by the
        /// node's image index; any index not listed falls into the final WSN branch. Every dialog
        /// is modal, so control returns here only after it closes.
        /// </summary>
        private void GroupConfiguration()
        {
            {
                if (treeView1.SelectedNode.ImageIndex == 1) // IsAdam4xxEthernetGroup
                {
                    // Passes the shared Ethernet module list by ref and hooks ReSearch so the
                    // dialog can ask the main form to search again.
                    var d = new FormGroupConfig(ref m_adamList, m_tlsServer);
                    d.ReSearch += new FormGroupConfig.EventHandler_ReSearch(this.CallBack_GroupConfig_ReSearch);
                    d.ShowDialog();
                    d.Dispose();
                }
                else if (treeView1.SelectedNode.ImageIndex == 54) // IsApaxEthernetGroup
                {
                    int i = System.Convert.ToInt32(treeView1.SelectedNode.Tag);
                    AdamInformation adaminfo = null;
                    adaminfo = (AdamInformation)m_adamList[i];
                    string strPeerAddr = string.Format(CultureInfo.InvariantCulture, "{0}.{1}.{2}.{3}", adaminfo.IP[0], adaminfo.IP[1], adaminfo.IP[2], adaminfo.IP[3]);
                    if (UtPasswordUtility.Tool_VerifyPassword(AdamType.Apax5070, strPeerAddr, ref adaminfo, m_szSuperPwd))
                    {
                        FormApaxGroupConfig d = new FormApaxGroupConfig(frmApax5070.ModuleIpAddrInfo, frmApax5070.ModuleSlotInfo);
                        d.ShowDialog();
                        d.Dispose();
                    }
                }
                else if (treeView1.SelectedNode.ImageIndex == 78) // IsCloudEthernetGroup
                {
                    var d = new FormCloudGroupConfig(ref m_adamCloudList, false);
                    d.ReSearch += new FormCloudGroupConfig.EventHandler_ReSearch(this.CallBack_CloudGroupConfig_ReSearch);
                    // The presenter shows the dialog. On a high-DPI display with a scaling factor
                    // other than 1 the form's fonts are resized first so the layout fits. The
                    // using block disposes the presenter once the dialog closes.
                    using (var presenter = new CloudGroupConfigPst(d, false)) {
                        if (m_DisplayMode == DisplayMode.Hdpi && m_Scaling != 1) {
                            UtClass.ResizeFont(d.Controls, m_Scaling); }
                        presenter.ShowDialog();
                    }
                }
                else if (treeView1.SelectedNode.ImageIndex == 79) // IsEdgeHubEthernetGroup
                {
                    // Same dialog as the cloud branch, but built on the EdgeHub device list with
                    // the EdgeHub flag set; it also gets the EdgeHub library and a callback that
                    // switches the main form to its logged-out state.
                    var d = new FormCloudGroupConfig(ref m_edgeHubDeviceInfoList, true);
                    d.ReSearch += new FormCloudGroupConfig.EventHandler_ReSearch(this.CallBack_EdgeHubGroupConfig_ReSearch);
                    d.SwithToLogoutState += new FormCloudGroupConfig.EventHandler_SwithToLogoutState(this.CallBack_EdgeHubSwitchToLogoutState);
                    using (var presenter = new CloudGroupConfigPst(d, true, m_edgeHubLib))
                    {
                        if (m_DisplayMode == DisplayMode.Hdpi && m_Scaling != 1)
                        {
                            UtClass.ResizeFont(d.Controls, m_Scaling);
                        }
                        presenter.ShowDialog();
                    }
                }
                else if (treeView1.SelectedNode.ImageIndex == 5) // IsSerial485Group
                {
                    // The RS-485 dialog works on the selected node and the shared serial object
                    // directly; no module type is chosen, so the default AdamType is passed.
                    using (var frm = new Advantech.AdamForm.FormGroupConfigRS485.FormGroupConfigRS485(this.treeView1.SelectedNode, ref m_adamCom, default(AdamType))) { frm.ShowDialog(); }
                }
                else // WsnGroup
                {
                    string WsnGroupName = this.treeView1.SelectedNode.Text;
                    bool bIsDemoMode = false;
                    // Demo mode is read from the node text: the first character after the first
                    // '(' must be '*', so "Name(*x)" is demo and "Name(x)" is not. This expects
                    // the text to contain '(' followed by at least one character.
                    bIsDemoMode = (string.Compare(WsnGroupName.Split('(')[1].Substring(0, 1), "*") == 0) ? true : false; //Check coordinator is in demo mode or not
                    // A wait window runs on its own thread while the WSN subform is built; the
                    // stop flag is set right after construction so the wait window goes away
                    // before the modal subform appears.
                    ThreadFormWait OpenFormWaitThread = new ThreadFormWait("Waiting", "Waiting refresh information of all modules.", 0, true);
                    Thread InvokeFormWaitThread = new Thread(new ThreadStart(OpenFormWaitThread.InvockFormWait));
                    InvokeFormWaitThread.Start(); //stop when open the subform
                    FormWsnGroupConfig subFormWnsConfig = new FormWsnGroupConfig(ref m_adamCom, ref this.treeView1, ref this.CoorList, ((int)this.treeView1.SelectedNode.Tag), bIsDemoMode);
                    OpenFormWaitThread.SetStopFlag(true);
                    subFormWnsConfig.ShowDialog();
                    subFormWnsConfig.Dispose();
                }
            }
        }

        /// <summary>
        /// Loads every EdgeHub device of the logged-in account into m_edgeHubDeviceInfoList with
        /// its MQTT client settings. It returns false, after telling the user why, when not logged
        /// in, when the device list can't be read or is empty, or when a credential batch fails.
        /// Devices are appended to the list as it stands.
        /// </summary>
        private bool RefreshEdgeHubDeviceInfoList()
        {
            if (!m_edgeHubLib.IsLogin)
            {
                MessageBox.Show("EdgeHub not logged in!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (!m_edgeHubLib.HttpGetDeviceList())
            {
                // A failed request is split into two cases: an expired token forces a logout so
                // the user must sign in again, anything else is reported as a plain failure.
                if (m_edgeHubLib.IsTokenExpired())
                {
                    m_edgeHubLib.Logout();
                    MessageBox.Show("Token expired, please login again!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Failed to get device list from EdgeHub!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return false;
            }
            List<AdvDevice> deviceList;
            m_edgeHubLib.GetDeviceList(out deviceList);
            if (deviceList == null || deviceList.Count == 0)
            {
                MessageBox.Show("No device found in EdgeHub!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            int numOfDevices = deviceList.Count;
            int getCredCntInOnce = 0;
            List<EdgeHubCredential> credList = new List<EdgeHubCredential>();
            // EdgehHub limits how many items can be queried in once, 
            // so we need to split it into multiple times here
            do
            {
                // Credentials are requested in batches of at most 100 device IDs, walking the list
                // from the front; startIndex is the count already fetched. With 250 devices the
                // batches are 100 from index 0, 100 from index 100 and 50 from index 200.
                if (numOfDevices >= 100)
                {
                    getCredCntInOnce = 100;
                }
                else
                {
                    getCredCntInOnce = numOfDevices;
                }
                int[] devIds = new int[getCredCntInOnce];
                int startIndex = deviceList.Count - numOfDevices;
                for (int i = 0; i < getCredCntInOnce; i++)
                {
                    devIds[i] = deviceList[startIndex + i].Devid;
                }
                if (!m_edgeHubLib.HttpGetDeviceCredentialList(devIds))
                {
                    break;
                }
                List<EdgeHubCredential> tmpCredList;
                m_edgeHubLib.GetDeviceCredentialList(out tmpCredList);
                // Each batch must return exactly as many credentials as IDs sent. A short or
                // missing answer stops the loop with numOfDevices still above zero, which the
                // check below reports as a failure.
                if (tmpCredList == null || tmpCredList.Count != getCredCntInOnce)
                {
                    break;
                }
                else
                {
                    credList.AddRange(tmpCredList);
                    numOfDevices -= getCredCntInOnce;
                }
            } while (numOfDevices > 0);
            if (numOfDevices > 0) // Failed to get MQTT credential
            {
                MessageBox.Show("Failed to get device credential list from EdgeHub!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Pairs each device with its credential by DevId using a linear search; a device with
            // no matching credential is skipped rather than added without MQTT settings.
            int cnt = deviceList.Count;
            for (int i = 0; i < cnt; i++)
            {
                EdgeHubCredential cred = null;
                foreach (var item in credList)
                {
                    if (item.DevId == deviceList[i].Devid)
                    {
                        cred = item;
                        break;
                    }
                }
                if (cred == null)
                {
                    continue;
                }
                var device = new MqttDeviceInfo();
                device.UserDefinedName = deviceList[i].Name;
                device.DeviceName = deviceList[i].Type;
                device.MacId = deviceList[i].Mac;
                device.EdgeHubDeviceId = deviceList[i].Devid;
                device.IpAddress = deviceList[i].ipAddr;
                // Any positive Active value counts as connected. The default profile carries only
                // the device type as its Id and is kept for offline devices or when the profile
                // request fails.
                device.Connected = deviceList[i].Active > 0 ? true : false;
                device.MqttClientConf = EdgeHubHelpFunc.GetEdgeHubMqttClientConfig(cred);
                device.Profile = new JsonProfile();
                device.Profile.Id = deviceList[i].Type;
                // An online device's profile, loaded as the organisation page loads it, gives its
                // pages their channels.
                if (device.Connected && m_edgeHubLib.HttpGetDeviceProfile(device.EdgeHubDeviceId))
                    device.Profile = EdgeHubHelpFunc.GetEdgeHubDeviceProfile(m_edgeHubLib.RetrivedDeviceProfile);
                m_edgeHubDeviceInfoList.Add(device);
            }
            return true;
        }
        private void AddDevicesToGroup()
        {
            // Acts only on a selected node that already has children. A level-1 node whose path
            // starts with "Serial" uses its Tag as the index into comSet so the dialog edits that
            // port's settings. A level-1 node under the Ethernet root gets the shared timeout and
            // module list instead, and other nodes do nothing.
            if (this.treeView1.SelectedNode.Nodes.Count > 0)
            {
                if (this.treeView1.SelectedNode.FullPath.IndexOf("Serial")==0 && this.treeView1.SelectedNode.Level==1)
                {
                    int iIdx = System.Convert.ToInt32(this.treeView1.SelectedNode.Tag);
                    FormAddDevicesToGroup frmAddDevicesToGroup = new FormAddDevicesToGroup(ref this.treeView1, ref this.dsUserDfd, ref this.comSet[iIdx]);
                    frmAddDevicesToGroup.ShowDialog();
                    frmAddDevicesToGroup.Dispose();
                }
                else if (this.treeView1.SelectedNode.FullPath.IndexOf(EthernetTreeNodeName) == 0 && this.treeView1.SelectedNode.Level == 1)
                {
                    FormAddDevicesToGroup frmAddDevicesToGroup2 = new FormAddDevicesToGroup(ref this.treeView1, ref this.dsUserDfd, ref this.m_iTimeout, ref this.m_adamList);
                    frmAddDevicesToGroup2.ShowDialog();
                    frmAddDevicesToGroup2.Dispose();
                }
                else { return; }
            }
        }
        
		private void searchDeviceToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			SearchFunction();
		}

        private void groupConfigurationToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            GroupConfiguration();
        }

		private void groupConfigurationToolStripMenuItem2_Click(object sender, EventArgs e)
		{
			GroupConfiguration();
		}

		/// <summary>
		/// Rebuilds the children of a top-level node. For image index 0, 3 or 4 it clears the
		/// top-level node at that same position and lists the COM ports. For 1 it lists the local
		/// network adapters, and for 79 it reloads EdgeHub data for the first organisation. The
		/// wait cursor covers the whole refresh.
		/// </summary>
		private void refreshSubnodesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			if (this.treeView1.SelectedNode.ImageIndex == 0 || this.treeView1.SelectedNode.ImageIndex == 3 || this.treeView1.SelectedNode.ImageIndex == 4)
			{
				TreeNode parent;
				if (this.treeView1.SelectedNode.ImageIndex == 0)
				{
					parent = this.treeView1.Nodes[0];
				}
				else if (this.treeView1.SelectedNode.ImageIndex == 3)
				{
					parent = this.treeView1.Nodes[3];
				}
				else
				{
					parent = this.treeView1.Nodes[4];
				}
				parent.Nodes.Clear();
				if (this.comSet != null)
				{
					this.comSet = null;
				}
				// comSet is replaced with 256 fresh settings indexed by port number, so per-port
				// settings held before are dropped. Index 0 gets an entry but is never probed, so
				// only COM1 to COM255 are checked.
				this.comSet = new ComSetting[256];
				for (int i = 0; i < 256; i++)
				{
					this.comSet[i] = new ComSetting();
					if (i > 0)
					{
						ComPort comPort = new ComPort(i);
						// A port is listed when it opens, or when opening fails with Win32 error 5
						// (access denied), meaning the port exists but another program holds it.
						// Ports that open are closed at once, and the node's Tag keeps the port
						// number.
						if (comPort.OpenComPort() || Marshal.GetLastWin32Error() == 5)
						{
							comPort.CloseComPort();
							comPort = null;
							TreeNode n = new TreeNode("COM" + i.ToString())
							{
								Tag = i,
								ImageIndex = 5,
								SelectedImageIndex = 6
							};
							parent.Nodes.Add(n);
						}
					}
				}
			}
			else if (this.treeView1.SelectedNode.ImageIndex == 1)
			{
				// The Ethernet module list is reset here, so modules found earlier are dropped.
				// m_szAdapters joins the adapter entries with ";  ", e.g. two adapters A and B
				// give "A;  B".
				this.m_adamList = new ArrayList();
				this.treeView1.Nodes[1].Nodes.Clear();
                this.m_szAdapters = "";
				string[] szLocalAdapter;
				if (AdamSocket.GetLocalNetwork(out szLocalAdapter))
				{
					if (szLocalAdapter != null)
					{
						int nCount = szLocalAdapter.Length;
						for (int i = 0; i < nCount; i++)
						{
							if (i > 0)
							{
								this.m_szAdapters += ";  ";
							}
							this.m_szAdapters += szLocalAdapter[i];
							TreeNode n = new TreeNode(szLocalAdapter[i])
							{
								ImageIndex = 7,
								SelectedImageIndex = 8
							};
							this.treeView1.Nodes[1].Nodes.Add(n);
						}
					}
					// The "Others" node follows the adapters and is added only when reading the
					// local network succeeds.
					TreeNode nodeOthers = new TreeNode("Others")
					{
						ImageIndex = 9,
						SelectedImageIndex = 10
					};
					this.treeView1.Nodes[1].Nodes.Add(nodeOthers);
				}
			}
			else if (this.treeView1.SelectedNode.ImageIndex == 79) // EdgeHub data
			{
                if (m_edgeHubLib != null && m_edgeHubLib.IsLogin)
                {
                    List<string> orgList;
                    m_edgeHubLib.GetOrgList(out orgList);
                    // With no organisations nothing is reloaded.
                    if (orgList.Count > 0)    // select first org as defalut
                    {
                        CallBack_EdgeHubDeviceTreeNodeChanged(orgList[0], true);
                    }
                }
            }
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// A close by the user only hides the window so the program keeps running in the tray;
		/// closes for any other reason, such as Windows shutting down, go through.
		/// </summary>
		private void AdamNET_FormClosing(object sender, FormClosingEventArgs e)
		{
			// place this into tray 
			if (e.CloseReason == CloseReason.UserClosing)
			{
                e.Cancel = true;
                Hide();
			}
		}
        private void addCOMPortsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormNewComNode frmNewComnode = new FormNewComNode(ref this.treeView1);
            frmNewComnode.ShowDialog();
            frmNewComnode.Dispose();
        }
        /// <summary>
        /// Runs only when the coordinator form exists. The coordinator's index is read from the
        /// parent node's Tag, so the selected node must sit below a coordinator node. The wait
        /// window is stopped once the auto-configuration form is built, and that form stays
        /// referenced in frmAutoConfigSlaveId after it closes.
        /// </summary>
        private void autoConfigDeviceSlaveIDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (frmAdamCoordinator != null)
            {
                ThreadFormWait OpenFormWaitThread = new ThreadFormWait("Waiting", "Waiting refresh information of all modules.", 0, true);
                Thread InvokeFormWaitThread = new Thread(new ThreadStart(OpenFormWaitThread.InvockFormWait));
                InvokeFormWaitThread.Start(); //stop when open the subform
                int iCoordinatorIndex = Convert.ToInt32(this.treeView1.SelectedNode.Parent.Tag);
                this.frmAutoConfigSlaveId = new FormAutoConfigSlaveId(ref this.treeView1, iCoordinatorIndex, this.m_iCoordinatorSlaveId_Auto, ref this.m_adamCom);
                OpenFormWaitThread.SetStopFlag(true);
                this.frmAutoConfigSlaveId.ShowDialog();
            }
        }

        /// <summary>
        /// Pulls the address table from the module in numbered chunks, asking with the same command
        /// until it sends the FFFF end marker. The loop ends on the end marker, a chunk out of
        /// order or a chunk shorter than its stated length. A failed transaction or a reply
        /// without the expected prefix also ends the loop.
        /// </summary>
        private bool DownloadModbusAddrGetData(int expectedTotalLen, ref string szXmlContent)
        {
            // iSend is the sequence number the next chunk must carry, and iStr is the running
            // count of content characters. On the end marker the download is accepted only if iStr
            // equals the total announced by the INIT reply and the checksum matches.
            int iStr = 0;
            int iSend = 0;
            int iRecvLen = 0;
            szXmlContent = "";
            string szRecv = "";
            bool bRet = false;
            string szSend = "$01UMBUPLD" + "\r";
            while (true)
            {
                if (m_adamUDP.AdamTransaction(szSend, out szRecv))
                {
                    if (szRecv.Length > 6)
                    {
                        // Only the ">01" prefix counts as a reply. Any other text, or a reply of
                        // six characters or fewer, ends the download.
                        if (szRecv.Substring(0, 3) == ">01")                         //">01XXXX YYYYY...." XXXX=Sequence number, YYYYY=XML content
                        {
                            if (szRecv.Substring(3, 4) == "FFFF")               //">01FFFFYYYYY" "exchange complete"
                            {
                                if (iStr == expectedTotalLen)
                                {
                                    bRet = DownloadModbusAddrVerifyCheckSum(szRecv, ref szXmlContent);
                                }
                                break;
                            }
                            else
                            {
                                // A chunk reads ">01", two hex digits of sequence, two hex digits
                                // of length, then the content. For ">010005hello..." the sequence
                                // 0 matches iSend 0 and the length is 5. The reply must be at
                                // least 13 characters long, one more than the prefix and content,
                                // before "hello" is appended.
                                if (int.Parse(szRecv.Substring(3, 2), System.Globalization.NumberStyles.HexNumber) == iSend)
                                {
                                    iSend++;
                                    iRecvLen = int.Parse(szRecv.Substring(5, 2), System.Globalization.NumberStyles.HexNumber);
                                    if (szRecv.Length > (iRecvLen + 7))
                                    {
                                        szXmlContent += szRecv.Substring(7, iRecvLen);
                                        iStr += iRecvLen;
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                else
                {
                    break;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Checks the end-marker reply. The four characters after "&gt;01FFFF" are the expected
        /// checksum in hex, compared with the sum of the ASCII bytes of all content. Only the last
        /// four hex digits of the sum count: "AB" sums to 131 and gives "0083", while a sum of
        /// 70000 prints as "11170" and is compared as "1170". The comparison is case-sensitive
        /// against uppercase digits.
        /// </summary>
        private bool DownloadModbusAddrVerifyCheckSum(string szRecv, ref string szXmlContent)
        {
            bool ret = false;
            string szRecvChkSum = szRecv.Substring(7, 4);
            byte[] charArrayRcv = Encoding.ASCII.GetBytes(szXmlContent);
            int iCalCheckSum = 0;
            for (int i = 0; i < charArrayRcv.Length; i++)
            {
                iCalCheckSum += charArrayRcv[i];
            }
            string hexCheckSum = iCalCheckSum.ToString("X4");
            if (hexCheckSum.Substring(hexCheckSum.Length - 4, 4) == szRecvChkSum)
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Starts a UDP download. The INIT reply "&gt;01" plus four hex digits gives the total
        /// content length, e.g. "&gt;010120" announces 288 characters, which the chunk loop must
        /// then collect exactly. Up to three attempts are made with 100 ms pauses, and each resends
        /// INIT and collects the content anew. An empty string means every attempt failed.
        /// </summary>
        private string DownloadModbusAddrViaUdp()
        {
            string szXmlContent = string.Empty;
            int iExpectedTotalDataLen;
            string szSend = "$01UMBINIT" + "\r";
            string szRecv = "";
            int iRepeatTime = 3;
            bool bRet = false;
            for (int i = 0; i < iRepeatTime; i++)
            {
                if (m_adamUDP.AdamTransaction(szSend, out szRecv) && szRecv.Length > 7)
                {
                    if (szRecv.Substring(0, 3) == ">01")         //return value without ">"=space
                    {
                        iExpectedTotalDataLen = int.Parse(szRecv.Substring(3, 4), NumberStyles.HexNumber); //total data length
                        bRet = DownloadModbusAddrGetData(iExpectedTotalDataLen, ref szXmlContent);               //XML content load
                        if (bRet) break; // xml ready    // download ok
                    }
                }
                if (i == iRepeatTime - 1)
                {
                    szXmlContent = string.Empty;
                }
                else
                {
                    Thread.Sleep(100); // xml not ready 
                }
            }

            if (bRet != true) szXmlContent = string.Empty;
            return szXmlContent;
        }

        /// <summary>
        /// Sends the UMB command and, as soon as one transaction succeeds, gives the module's IP to
        /// the download form and takes the table text it returns. The reply is not inspected, and
        /// the first success ends the retries even if the form returns nothing. Three failed
        /// transactions give an empty string.
        /// </summary>
        private string DownloadModbusAddrViaTcpip()
        {
            string szXmlContent = string.Empty;
            int iRepeatTime = 3;
            string szSend = "$01UMB" + "\r";
            string szRecv = "";
            for (int i = 0; i < iRepeatTime; i++)
            {
                if (m_adamUDP.AdamTransaction(szSend, out szRecv))
                {
                    FormDownload2 frmDownloadXml = new FormDownload2(m_adamUDP.GetIP(), false);
                    szXmlContent = frmDownloadXml.GetXmlModbusAddrTable();
                    frmDownloadXml.Clear();
                    frmDownloadXml.Dispose();
                    break;
                }
                if (i == iRepeatTime - 1)
                {
                    szXmlContent = string.Empty;
                }
                else
                {
                    Thread.Sleep(100); // xml not ready 
                }
            }
            return szXmlContent;
        }

        /// <summary>
        /// Makes sure m_szLastModbusXml holds the current module's address table. The PD command
        /// carries the module's Modbus address as two hex digits, e.g. address 1 gives "$01PD", and
        /// the eight hex characters after the reply's three-character prefix are the table ID. If
        /// the module IP and that ID match the last successful download, the cached XML is reused
        /// without downloading.
        /// </summary>
        private bool RefreshModbusTable()
        {
            string szSend;
            string szRecv;
            ulong ulRandonId = 0;
            int iRepeatTime = 3;

            szSend = "$" + m_adamUDP.Modbus().Address.ToString("X02") + "PD" + "\r";
            for (int i = 0; i < iRepeatTime; i++)
            {
                if (m_adamUDP.AdamTransaction(szSend, out szRecv))
                {
                    ulRandonId = ulong.Parse(szRecv.Substring(3, 8), NumberStyles.AllowHexSpecifier);
                    break;
                }
                if (i == iRepeatTime - 1)
                {
                    MessageBox.Show("Failed to get the ID number of current Modbus address table!",
                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return false;
                }
                else
                {
                    Thread.Sleep(100);
                }
            }

            // Store the last Modbus data here for saving the downloading time with the same Modbus Device.
            if ((m_szLastModbusIP != "") && (m_szLastModbusIP == m_adamUDP.GetIP()))
            {
                if (m_ReceiveUlongId != 0 && m_ReceiveUlongId == ulRandonId)
                {
                    return true;
                }
                else
                {
                    m_ReceiveUlongId = 0;
                }
            }
            else
            {
                m_ReceiveUlongId = 0;
            }

            // UDP is tried first and TCP only when it returns nothing. The ID is recorded only
            // with a table that arrived, so a later call can reuse it.
            m_szLastModbusXml = DownloadModbusAddrViaUdp();
            if (m_szLastModbusXml != string.Empty)
            {
                m_ReceiveUlongId = ulRandonId;
            }
            else
            {
                m_szLastModbusXml = DownloadModbusAddrViaTcpip();
                if (m_szLastModbusXml != string.Empty)
                {
                    m_ReceiveUlongId = ulRandonId;
                }
            }

            // On total failure the IP and ID are cleared, so the next call downloads again instead
            // of using the cache.
            if (m_szLastModbusXml == string.Empty)
            {
                m_szLastModbusIP = string.Empty;
                m_ReceiveUlongId = 0;
                MessageBox.Show("Failed to get MODBUS XML!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else
            {
                m_szLastModbusIP = m_adamUDP.GetIP();
            }
            return true;
        }

        /// <summary>
        /// Reads an on/off item under the utility's registry key. "TRUE" in any letter case starts
        /// an update check, whose result comes back through CallBack_ReturnRevisionInfoSafe;
        /// leading or trailing spaces keep the value from matching. A missing, unreadable or blank
        /// item is written as "FALSE", and any other value is left as it is. It returns false only
        /// when that write fails.
        /// </summary>
        private bool CheckAutomaticUpdateRegistrySetting(string strRegistryKeyValueItem)
        {
            bool bReturn = true;
            //Load registry setting
            string strRegistryKeyValuePath = "SOFTWARE\\Advantech\\Adam.NET Utility";
            string strRegistryKeyValueItemData = string.Empty;

            if (ClassBasicFcn.GetRegistryKeyContext(strRegistryKeyValuePath, strRegistryKeyValueItem, out strRegistryKeyValueItemData))
            {
                if (strRegistryKeyValueItemData.Trim() != string.Empty)
                {
                    if (strRegistryKeyValueItemData.ToUpper() == "TRUE")
                    {
                        frmUtilityCheckUpToDate = new FormCheckUpToDate();
                        frmUtilityCheckUpToDate.ReturnRevisionInfoSafe += new FormCheckUpToDate.EventHandler_ReturnRevisionInfoSafe(this.CallBack_ReturnRevisionInfoSafe);
                        frmUtilityCheckUpToDate.CheckForUpdate();
                    }
                }
                else
                {
                    if (!ClassBasicFcn.SetRegistryKeyContext(strRegistryKeyValuePath, strRegistryKeyValueItem, "FALSE"))
                    {
                        bReturn = false;
                    }
                }
            }
            else
            {
                if (!ClassBasicFcn.SetRegistryKeyContext(strRegistryKeyValuePath, strRegistryKeyValueItem, "FALSE"))
                {
                    bReturn = false;
                }
            }
            return bReturn;
        }

        /// <summary>
        /// Stores the display mode as its decimal text, e.g. 2 becomes "2"; returns false if the
        /// write fails.
        /// </summary>
        private bool SetDisplayModeRegistrySetting(int value)
        {
            bool bReturn = true;
            string strRegistryKeyValuePath = "SOFTWARE\\Advantech\\Adam.NET Utility";
            string strRegistryKeyValueItemData = string.Empty;
            string strRegistryKeyValueItem = "DisplayMode";
            if (!ClassBasicFcn.SetRegistryKeyContext(strRegistryKeyValuePath, strRegistryKeyValueItem, value.ToString()))
            {
                bReturn = false;
            }
            return bReturn;
        }

        /// <summary>
        /// Stores the flag as bool.ToString gives it, "True" or "False", so its letter case differs
        /// from the "TRUE"/"FALSE" text used by the update setting.
        /// </summary>
        private bool SetShowUserSpecifiedLocalPortRegistrySetting(bool enabled)
        {
            string strRegistryKeyValuePath = "SOFTWARE\\Advantech\\Adam.NET Utility";
            string strRegistryKeyValueItemData = string.Empty;
            string strRegistryKeyValueItem = "ShowUserSpecifiedDeviceSearchLocalPortSetting";
            if (!ClassBasicFcn.SetRegistryKeyContext(strRegistryKeyValuePath, strRegistryKeyValueItem, enabled.ToString()))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Makes sure the current user's browser emulation value, named by the argument, is at
        /// least the level for the installed browser. The major version comes from the text before
        /// the first dot of WebBrowser.Version, e.g. "11.0.19041.1" gives 11. Any failure falls
        /// back to 8, which maps to Default, as does anything below 9.
        /// </summary>
        private bool CheckBrowserRegistrySetting(string strRegistryKeyValueItem)
        {
            bool bReturn = false;
            string strRegistryKeyValuePath = "Software\\Microsoft\\Internet Explorer\\Main\\FeatureControl\\FEATURE_BROWSER_EMULATION";
            int iRegistryValueData;

            // check OS installed IE version 
            int iBrowserVersion = 8;
            try
            {
                WebBrowser ieBrowser = new WebBrowser();
                string strClrVersion = ieBrowser.Version.ToString();
                int index = strClrVersion.IndexOf('.');
                iBrowserVersion = int.Parse(strClrVersion.Substring(0, index));
            }
            catch
            {
                iBrowserVersion = 8;
            }
            if (iBrowserVersion >= 11)
            {
                iRegistryValueData = (int)BrowserEmulationVersion.Version11;
            }
            else if(iBrowserVersion >= 10)
            {
                iRegistryValueData = (int)BrowserEmulationVersion.Version10;
            }
            else if (iBrowserVersion >= 9)
            {
                iRegistryValueData = (int)BrowserEmulationVersion.Version9;
            }
            else
            {
                iRegistryValueData = (int)BrowserEmulationVersion.Default;
            }
            // An existing value is only raised, never lowered; a missing value reads as 0, so it
            // is always written. Both outcomes return true. If the key is missing it is created
            // and reopened for writing, and false comes back only when that reopen fails.
            RegistryKey rk = Registry.CurrentUser.OpenSubKey(strRegistryKeyValuePath, true);
            if (rk != null)
            {
                if ((int)rk.GetValue(strRegistryKeyValueItem, 0) < iRegistryValueData)
                {
                    rk.SetValue(strRegistryKeyValueItem, iRegistryValueData, RegistryValueKind.DWord);
                    bReturn = true;
                }
                else
                {
                    bReturn = true;
                }
            }
            else
            {
                Registry.CurrentUser.CreateSubKey(strRegistryKeyValuePath);
                rk = Registry.CurrentUser.OpenSubKey(strRegistryKeyValuePath, true);
                if (rk != null)
                {
                    rk.SetValue(strRegistryKeyValueItem, iRegistryValueData, RegistryValueKind.DWord);
                    bReturn = true;
                }
                else
                {
                    bReturn = false;
                }
            }
            return bReturn;
        }
    }
}
