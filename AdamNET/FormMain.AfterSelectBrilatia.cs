/*
 * Handles tree-view selections for BRILATIA 5070/5072, APAX, ADAM EiPn and RFID nodes: each
 * handler connects to the device, rebuilds child nodes where needed, and opens a configuration
 * form through SetActiveForm. For BRILATIA main nodes, AfterSelect_BRILATIA5070Device connects an
 * ECatSys and reads its topology and optional ENI file. ReformBrilatia5070SubDeviceList then
 * splits the flat sub-device list into coupler-led groups, and GenerateBrilatia5070TreeNode turns
 * those groups into tree nodes. ECatSys connections are kept per IP in m_ecatSysList, which
 * AfterSelect_BRILATIA5000SubDevice searches when a sub-device is selected. The APAX and EiPn
 * handlers share m_adamModbusSocket; the main-node handlers disconnect it and set it to null,
 * while the slot handlers hand it to an IO module form by reference.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

using Advantech.Wise;

using Advantech.Adam;
using Advantech.ValvaVia;
using Advantech.WsnForm;
using Advantech.IOUserCtl;

using Advantech.AdamForm;
using Advantech.ApaxForm;
using Advantech.BrilatiaForm;
using Advantech.Cloud;
using Advantech.RFID;


namespace AdamNET
{
	public partial class FormMain : System.Windows.Forms.Form
	{
        /// <summary>
        /// Builds an ArrayList of List&lt;DeviceInfo&gt; groups, each headed by a coupler and
        /// followed by its modules. For example, lead coupler L followed by slaves [A, B, coupler
        /// C, D] gives [[L, A, B], [C, D]]. Coupler names get "(G&lt;group id&gt;)" and module
        /// names get "(S&lt;slot id&gt;)" appended to ProductType.
        /// </summary>
        private void ReformBrilatia5070SubDeviceList(ECatSys ecatSys, string[] slaveList, out ArrayList subDeviceList)
        {
            subDeviceList = new ArrayList();
            List<DeviceInfo> group = new List<DeviceInfo>();
            
            // The lead coupler always heads the first group, even when slaveList is null and no
            // other device is read.
            DeviceInfo info = ecatSys.GetLeadCouplerDeviceInfo();
            info.ProductType += string.Format("(G{0})", info.GroupId);
            group.Add(info);

            if (slaveList != null)
            {
                for (int i = 0; i < slaveList.Length; i++)
                {
                    DeviceInfo subDevInfo = new DeviceInfo();
                    // Index i of slaveList is used as the device index for GetDeviceInfo. Info is
                    // fetched for every index, but entries whose slaveList value is null are
                    // dropped.
                    ecatSys.GetDeviceInfo(i, ref subDevInfo);

                    if (slaveList[i] != null)
                    {
                        // A coupler closes the current group and starts a new one with itself at
                        // index 0. GenerateBrilatia5070TreeNode relies on index 0 being the
                        // group's head.
                        if (subDevInfo.IsCoupler)
                        {
                            subDeviceList.Add(group);
                            group = new List<DeviceInfo>();

                            subDevInfo.ProductType += string.Format("(G{0})", subDevInfo.GroupId);
                            group.Add(subDevInfo);
                        }
                        else
                        {
                            subDevInfo.ProductType += string.Format("(S{0})", subDevInfo.SlotId);

                            // COM-x Nxxx-xxspd add "_Pn" to indicate its port
                            if (subDevInfo.CurrentState == ErrSubDeviceState.NoError)
                            {
                                // The module is queried only for error-free sub-devices. The
                                // direct cast requires GetModule to return a BrilatiaComModule or
                                // null, because any other type throws an InvalidCastException.
                                BrilatiaComModule com = (BrilatiaComModule)ecatSys.GetModule(i, FunctionBitMap.ModbusRtu);
                                if (com != null)
                                {
                                    UInt16 port = 0;
                                    // The port suffix is added only when the port read succeeds.
                                    // For example, a module in slot 3 on port 2 is named
                                    // "...(S3)_P2".
                                    if (com.GetModbusRtuPort(ref port) == BrilatiaErr.NoError)
                                    {
                                        subDevInfo.ProductType += string.Format("_P{0}", port);
                                    }
                                }
                            }

                            group.Add(subDevInfo);
                        }
                    }
                }
            }
            // Adds the trailing group, which holds the last coupler seen together with the modules
            // that followed it.
            if (group.Count != 0)
            {
                subDeviceList.Add(group);
            }
        }

        /// <summary>
        /// Each group becomes one node under parentNode, built from its head coupler at index 0,
        /// and the group's remaining entries become that node's children. Every node's Tag holds
        /// the SubDeviceId.
        /// </summary>
        private void GenerateBrilatia5070TreeNode(ref ArrayList treeList, ref TreeNode parentNode)
        {
            // Records group ids already shown, so a later coupler reusing an id is drawn with the
            // Op icon instead of a coupler icon.
            List<int> groupIdList = new List<int>();
            for (int i = 0; i < treeList.Count; ++i ) // each group list
            {
                List<DeviceInfo> info= (List<DeviceInfo>) treeList[i];
                TreeNode rNodes = new TreeNode(info[0].ProductType);

                rNodes.Tag = info[0].SubDeviceId; // Add tag value
                // Duplicate, invalid or reserved group ids get the Op icon, and only a first valid
                // occurrence is recorded. For example, groups with ids 1, 2, 1 give lead or sub
                // icons to the first two and the Op icon to the third.
                if (groupIdList.Contains(info[0].GroupId) || 
                    info[0].GroupId == ECatSys.InvalidGroupId ||
                    info[0].GroupId == ECatSys.ReservedGroupId)
                {
                    rNodes.ImageIndex = (int)TreeViewImageIndex.Brilatia5070Op; 
                }
                else
                {
                    if (info[0].GroupId == ECatSys.GroupIdOfLeadCoupler)
	                {
                        rNodes.ImageIndex = (int)TreeViewImageIndex.Brilatia5070LeadCp; 
	                }
	                else
                    {
                        rNodes.ImageIndex = (int)TreeViewImageIndex.Brilatia5070SubCp; 
                    }
                    groupIdList.Add(info[0].GroupId);
                }
                // This check runs after the icon choice above, so an error state always overrides
                // it with the warning coupler icon.
                if (info[0].CurrentState != ErrSubDeviceState.NoError)
                {
                    rNodes.ImageIndex = (int)TreeViewImageIndex.Brilatia5070WarnCp;
                }
                rNodes.SelectedImageIndex = (int)TreeViewImageIndex.DeviceSelect;

                parentNode.Nodes.Add(rNodes);
      
                // The loop starts at 1 because index 0 is the coupler already shown as the group
                // node.
                for (int j = 1; j < info.Count; j++)
                {
                    TreeNode rNodes_ = new TreeNode(info[j].ProductType);

                    rNodes_.Tag = info[j].SubDeviceId;

                    // Icon precedence is: error state first, then a missing PDO assignment for
                    // predefined mapping, then a missing one for slots, and otherwise the normal
                    // icon. The PDO warnings are skipped for names containing "Unknown".
                    if (info[j].CurrentState != ErrSubDeviceState.NoError)
                    {
                        rNodes_.ImageIndex = (int)TreeViewImageIndex.Brilatia5070Lose;
                    }
                    else if (info[j].IsPreDefineSupported && !info[j].IsPredefinePdoAssigned && !info[j].ProductType.Contains("Unknown"))
                    {
                        rNodes_.ImageIndex = (int)TreeViewImageIndex.Brilatia5070Warn; // it support predefineMapping but no pdo assigned
                    }
                    else if (info[j].IsSlotsSupported && !info[j].IsSlotsPdoAssigned && !info[j].ProductType.Contains("Unknown"))
                    {
                        rNodes_.ImageIndex = (int)TreeViewImageIndex.Brilatia5070Warn; // it support slot but no custom PDO assigned
                    }
                    else
                    {
                        rNodes_.ImageIndex = (int)TreeViewImageIndex.Brilatia5070;
                    }
                    rNodes_.SelectedImageIndex= (int)TreeViewImageIndex.DeviceSelect; // select

                    rNodes.Nodes.Add(rNodes_);
                }
            }
        }

        /// <summary>
        /// Rebuilds the selected BRILATIA main node's children and opens its configuration form.
        /// Connections are reused per IP through m_ecatSysList; under an Brilatia5050 parent a fresh
        /// ECatSys is always created and not stored.
        /// </summary>
        private void AfterSelect_BRILATIA5070Device(
            string szIP, TreeNode selectedNode, ref ArrayList i_adamList, int iIndex, bool bShowOther, int[] iTimeout)
        {
            string[] stRecvStrings = null;
            string szDSPFWVersion = "";

            ECatSys ecatSys = null;
            // ESI folder under the application startup path; it is appended to every ECatSys this
            // method creates.
            string szCurDir = Application.StartupPath + @"//Data//EtherCatESI";

            // make sure it is brilatia5070 or brilatia5072
            AdamType adamType = AdamType.Brilatia5070;
            // Only the Brilatia5072 main icon switches the type; every other node is treated as
            // Brilatia5070.
            if (selectedNode.ImageIndex == (int)TreeViewImageIndex.Brilatia5072Main)
                adamType = AdamType.Brilatia5072;

            if (m_ecatSysList == null)
                m_ecatSysList = new List<ECatSys>();

            AdamInformation adamInfo = (AdamInformation)i_adamList[iIndex];

            // Children are cleared before connecting, so every early return leaves the selected
            // node with no child nodes.
            selectedNode.Nodes.Clear();

            if (selectedNode.Parent.ImageIndex != (int)TreeViewImageIndex.Brilatia5050Main)
            {
                bool bNew = false;
                // The first stored ECatSys with a matching IpAddress is reused; matching is by
                // exact string comparison.
                foreach (ECatSys item in m_ecatSysList)
                {
                    if (item.IpAddress == szIP)
                    {
                        ecatSys = item;
                        break;
                    }
                }
                if (ecatSys == null) // add new one
                {
                    bNew = true;
                }
                if (bNew)
                {
                    ecatSys = new ECatSys(adamType);
                    ecatSys.AppendEsiFolder(szCurDir);
                    // A new ECatSys is stored before Connect is called, so it stays in
                    // m_ecatSysList even when the connection fails, and later selections reuse it.
                    m_ecatSysList.Add(ecatSys);
                }
                else
                {
                    // A reused connection is dropped first, so that Connect below starts a fresh
                    // session on the stored object.
                    ecatSys.Disconnect();
                }
                if (!ecatSys.Connect(szIP, iTimeout))
                {
                    MessageBox.Show("Unable to connect to the device. Please check the network setting.", "Error");
                    return;
                }

                TopologyStatus status = new TopologyStatus();
                // When the topology cannot be read, the error is shown and the form is still
                // opened, through the constructor without a firmware version. No sub-device nodes
                // are built in that case.
                if (!ecatSys.GetTopologyStatus(ref status))
                {
                    MessageBox.Show("Unable to get topology status of the device. Please check the network setting.", "Error");
                    m_adamModbusSocket = null;
                    frmBrilatia5070 = new FormBrilatia5070(ref statusStripMain, ref i_adamList, iIndex, ref selectedNode, ref treeView1, ref ecatSys);
					frmBrilatia5070.NetworkSettingChanged += CallBack_AdamTCPLocal2_NetworkSettingChanged;
                    SetActiveForm(frmBrilatia5070);
                    return;
                }
                else
                {
                    // While the device reports a scan in progress, no tree is built, but the
                    // configuration form is still opened below.
                    if (status.ScanBusy == 1)
                    {
                        MessageBox.Show("Unable to initialize subDevice list because the device is busy. Please wait for a while and try again.", "Error");
                    }
                    else
                    {
                        // get eni
                        waitFormFunc.Show();
                        // The wait form stays up through the ENI download and RefreshSystem, and
                        // it is closed before the tree is rebuilt.
                        System.Threading.Thread.Sleep(300);
                        string remoteFileName = "ENI.xml";
                        string localPath = FtpHelper.GetTempPath();
                        string message;
                        // ENI.xml is copied from the device's /ENI folder into a temp folder. If
                        // the download fails, no ENI is set. If SetEniFile throws, the message is
                        // shown as a warning. In both cases the refresh continues.
                        if (FtpHelper.ReadBackConfigFromDevice(ecatSys, localPath, remoteFileName, "/ENI", out message))
                        {
                            try
                            {
                                ecatSys.SetEniFile(localPath + @"\" + remoteFileName);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }

                        // RefreshSystem must run before GetSubDeviceList and before
                        // ReformBrilatia5070SubDeviceList, which reads device info by index from
                        // the same ECatSys.
                        ecatSys.RefreshSystem();
                        stRecvStrings = ecatSys.GetSubDeviceList();
                        waitFormFunc.Close();

                        // BeginUpdate/EndUpdate hold off redrawing while the groups are turned
                        // into nodes and expanded.
                        treeView1.BeginUpdate();

                        ArrayList treeList;
                        ReformBrilatia5070SubDeviceList(ecatSys, stRecvStrings, out treeList);
                        GenerateBrilatia5070TreeNode(ref treeList, ref selectedNode);
                        selectedNode.ExpandAll();
                        treeView1.EndUpdate();
                    }

                    if (m_customizedSettings != null)
                    {
                        AdamInformation info = (AdamInformation)i_adamList[iIndex];
                        // Replace returns the string unchanged when the text is absent, so this is
                        // harmless on non-BRILATIA names; it changes the shared list entry in place.
                        info.DeviceName = info.DeviceName.Replace("BRILATIA-5070", 
                            m_customizedSettings.CustomBrilatia5070DeviceName); // if not found, return the origin string
                        info.Description = info.Description.Replace("BRILATIA-5000", 
                            m_customizedSettings.CustomBrilatia5070SeriesName); // if not found, return the origin string
                    }
                    
                    // szDSPFWVersion is never assigned in this method, so the form receives its
                    // initial value.
                    frmBrilatia5070 = new FormBrilatia5070(
                        szDSPFWVersion, ref statusStripMain, ref i_adamList, iIndex, ref selectedNode, ref treeView1, ref ecatSys);
                    frmBrilatia5070.NetworkSettingChanged += CallBack_AdamTCPLocal2_NetworkSettingChanged;
                    // When bShowOther is false, the buttons on the form's network tab are
                    // disabled.
                    if (!bShowOther)
                    {
                        frmBrilatia5070.DisableButtonsOnNetworkTab();
                    }
                    SetActiveForm(frmBrilatia5070);
                }
            }
            else
            {
                // Under a Brilatia5050 parent, a fresh connection is made each time. No topology,
                // ENI or sub-device tree is read, so the selected node stays empty.
                ecatSys = new ECatSys(adamType);
                ecatSys.AppendEsiFolder(szCurDir);
                if (!ecatSys.Connect(szIP, iTimeout))
                {
                    MessageBox.Show("EcatSys can't be initialed. Please check the network setting.", "Error");
                    return;
                }
                m_adamModbusSocket = null;
                frmBrilatia5070 = new FormBrilatia5070(ref statusStripMain, ref i_adamList, iIndex, ref selectedNode, ref treeView1, ref ecatSys);
				frmBrilatia5070.NetworkSettingChanged += CallBack_AdamTCPLocal2_NetworkSettingChanged;
                SetActiveForm(frmBrilatia5070);
            }
        }

        /// <summary>
        /// Connects the shared socket as Apax5070 over TCP and opens an IO module form for one
        /// slot. The slot is cast to byte, so it must lie in 0–255.
        /// </summary>
        private void AfterSelect_APAX5000Slot(string szIP, int iSlot, int[] iTimeOutParameters, ref ArrayList i_adamList, int iIndex)
        {
            AdamInformation adamInfo = null;

            adamInfo = (AdamInformation)i_adamList[iIndex];

            if (m_adamModbusSocket.Connect(AdamType.Apax5070, szIP, ProtocolType.Tcp))
            {
                frmApax5070IOModule = new FormApax5070IOModule(
                    ref statusStripMain, ref adamInfo, ref m_adamModbusSocket, (byte)iSlot, ref m_dsInfoLocalSys, AdamType.Apax5070, iTimeOutParameters);

                // The form is made active only if its first configuration read succeeds; otherwise
                // the field is cleared. The socket is not disconnected here, because the form
                // holds it by reference.
                if (frmApax5070IOModule.RefreshConfiguration(true))
                {
                    SetActiveForm(frmApax5070IOModule);
                }
                else
                {
                    frmApax5070IOModule = null;
                }
            }
            else
            {
                MessageBox.Show("Connection error ( Err : " + m_adamModbusSocket.LastError.ToString() + " ). Please check the network setting.", "Error");
            }

        }

        /// <summary>
        /// Looks up the ECatSys stored by AfterSelect_BRILATIA5070Device for this IP and renews its
        /// connection instead of creating a new one. The sub-device id is passed to the IO module
        /// form.
        /// </summary>
        private void AfterSelect_BRILATIA5000SubDevice(string szIP, int iSubDeviceId, int iScanInterval, ref ArrayList i_adamList, int iIndex)
        {
            AdamInformation adamInfo = null;

            adamInfo = (AdamInformation)i_adamList[iIndex];
            ECatSys found = null;

            // m_ecatSysList is created in AfterSelect_BRILATIA5070Device; iteration here needs
            // that list to exist.
            foreach (ECatSys item in m_ecatSysList)
            {
                if (item.IpAddress == szIP)
                {
                    found = item;
                    break;
                }
            }
            if (found == null)
            {
                MessageBox.Show("Connection error ( Err : " + m_adamModbusSocket.LastError.ToString() + " ). Please check the network setting.", "Error");
                return;
            }
            else
            {
                if (!found.RenewConnection(szIP))
                {
                    MessageBox.Show("EcatSys can't be initialed. Please check the network setting.", "Error");
                    return;
                }
                else
                {
                    frmBrilatia5070IOModule = new FormBrilatia5070IOModule(
                        ref statusStripMain, ref adamInfo, ref found, 
                        iSubDeviceId, ref m_dsInfoLocalSys, AdamType.Brilatia5070, iScanInterval);

                    // As with the APAX slot form, the form becomes active only when
                    // RefreshConfiguration(true) succeeds; otherwise the field is set to null.
                    if (frmBrilatia5070IOModule.RefreshConfiguration(true))
                    {
                        SetActiveForm(frmBrilatia5070IOModule);
                    }
                    else
                    {
                        frmBrilatia5070IOModule = null;
                    }
                }
            }
        }

        /// <summary>
        /// Under an Apax5000 main parent, connects over UDP port 5048, adds a single child node for
        /// the first slot string with Tag 0 and the parent's icons, then reads the DSP firmware
        /// version. The form is opened in every case; when the parent differs or the connection
        /// fails, it receives a null slot array and an unread version.
        /// </summary>
        private void AfterSelect_ADAMEiPnDevice(string szIP, TreeNode selectedNode, ref ArrayList i_adamList, int iIndex)
        {
            string[] stRecvStrings = null;
            string szDSPFWVersion = "";

            AdamInformation adamInfo = null;

            adamInfo = (AdamInformation)i_adamList[iIndex];

            selectedNode.Nodes.Clear();

            if (selectedNode.Parent.ImageIndex == (int)TreeViewImageIndex.Apax5000Main)
            {
                if (m_adamModbusSocket.Connect(szIP, ProtocolType.Udp, 5048))
                {
                    m_adamModbusSocket.Configuration().GetSlotInfo(out stRecvStrings);

                    treeView1.BeginUpdate();
                    // Reading element 0 requires GetSlotInfo to have returned at least one entry.
                    TreeNode rNodes = new TreeNode(stRecvStrings[0]);
                    rNodes.Tag = 0;
                    rNodes.ImageIndex = selectedNode.ImageIndex;
                    rNodes.SelectedImageIndex = selectedNode.SelectedImageIndex;
                    selectedNode.Nodes.Add(rNodes);
                    selectedNode.ExpandAll();
                    treeView1.EndUpdate();

                    m_adamModbusSocket.GetDSPFWVer(ref szDSPFWVersion);

                    // The socket is disconnected and the field set to null once the slot and
                    // version reads are done.
                    m_adamModbusSocket.Disconnect();
                    m_adamModbusSocket = null;
                }
            }

            frmApax5072 = new FormApax5072(szDSPFWVersion, ref statusStripMain, ref adamInfo, ref selectedNode, ref stRecvStrings, ref treeView1, m_iTimeout);
            SetActiveForm(frmApax5072);
        }

        /// <summary>
        /// Connects the shared socket over UDP port 5048 and opens an IO module form for slot 0,
        /// using the caller's AdamType.
        /// </summary>
        private void AfterSelect_ADAMEiPnDeviceSub(AdamType atype, string szIP, int[] iTimeOutParameters, ref ArrayList i_adamList, int iIndex)
        {
            AdamInformation adamInfo = null;

            adamInfo = (AdamInformation)i_adamList[iIndex];

            if (m_adamModbusSocket.Connect(szIP, ProtocolType.Udp, 5048))
            {
                frmApax5070IOModule = new FormApax5070IOModule(
                    ref statusStripMain, ref adamInfo, ref m_adamModbusSocket, (byte)0, ref m_dsInfoLocalSys, atype, iTimeOutParameters);
                if (frmApax5070IOModule.RefreshConfiguration(true))
                {
                    SetActiveForm(frmApax5070IOModule);
                }
                else
                {
                    frmApax5070IOModule = null;
                }
            }
            else
            {
                MessageBox.Show("Connection error ( Err:" + m_adamModbusSocket.LastError.ToString() + " )", "Error");
            }
        }

        /// <summary>
        /// Refreshes the device's IO information, then lists every populated slot as a child node.
        /// Whether or not the refresh succeeds, the socket is disconnected, set to null, and the
        /// form is opened.
        /// </summary>
        private void AfterSelect_APAXEiPnDevice(string szIP, TreeNode selectedNode, ref ArrayList i_adamList, int iIndex)
        {
            string[] stRecvStrings = null;
            string szDSPFWVersion = "";

            AdamInformation adamInfo = null;

            adamInfo = (AdamInformation)i_adamList[iIndex];

            selectedNode.Nodes.Clear();

            if (m_adamModbusSocket.Connect(szIP, ProtocolType.Udp, 5048))
            {
                #region Update slot info which replaced by customer
				if (m_adamModbusSocket.RefreshIOInfo())
				{
					// The modal wait dialog blocks until it closes, before the slot information is
					// read back.
					FormWait fw = new FormWait("Waiting", "Waiting refresh IO modules information", 1500);
					fw.ShowDialog();
					fw.Dispose();
                    m_adamModbusSocket.Configuration().GetSlotInfo(out stRecvStrings);
				    treeView1.BeginUpdate();

                    // Null slot entries are skipped, but the index still counts them. For example,
                    // ["A", null, "B"] gives nodes "A(S0)" with Tag 0 and "B(S2)" with Tag 2.
                    for (int i = 0; i < stRecvStrings.Length; i++)
                    {
                        if (stRecvStrings[i] != null)
                        {
                            TreeNode rNodes = new TreeNode(stRecvStrings[i] + "(S" + i.ToString() + ")");

                            rNodes.Tag = (byte)i;
                            rNodes.ImageIndex = (int)TreeViewImageIndex.Apax5000Sub;
                            rNodes.SelectedImageIndex = (int)TreeViewImageIndex.DeviceSelect;
                            selectedNode.Nodes.Add(rNodes);
                        }
                    }
                    selectedNode.ExpandAll();
                    treeView1.EndUpdate();
                    m_adamModbusSocket.GetDSPFWVer(ref szDSPFWVersion);
				}
                #endregion
                m_adamModbusSocket.Disconnect();
                m_adamModbusSocket = null;
            }
            frmApax5072 = new FormApax5072(
                szDSPFWVersion, ref statusStripMain, ref adamInfo, ref selectedNode, 
                ref stRecvStrings, ref treeView1, m_iTimeout);
            SetActiveForm(frmApax5072);
        }

        /// <summary>
        /// Same flow as AfterSelect_ADAMEiPnDeviceSub, but for the given slot, which is cast to
        /// byte and so must lie in 0–255.
        /// </summary>
        private void AfterSelect_APAXEiPnSlot(AdamType atype, string szIP, int iSlot, int[] iTimeOutParameters, ref ArrayList i_adamList, int iIndex)
        {
            AdamInformation adamInfo = null;

            adamInfo = (AdamInformation)i_adamList[iIndex];

            if (m_adamModbusSocket.Connect(szIP, ProtocolType.Udp, 5048))
            {
                frmApax5070IOModule = new FormApax5070IOModule(
                    ref statusStripMain, ref adamInfo, ref m_adamModbusSocket,
                    (byte)iSlot, ref m_dsInfoLocalSys, atype, iTimeOutParameters);

                if (frmApax5070IOModule.RefreshConfiguration(true))
                {
                    SetActiveForm(frmApax5070IOModule);
                }
                else
                {
                    frmApax5070IOModule = null;
                }
            }
            else
            {
                MessageBox.Show("Connection error ( Err:" + m_adamModbusSocket.LastError.ToString() + " )", "Error");
            }
        }

        /// <summary>
        /// A node titled "Batch" opens the batch form; any other node must carry an RFIDTagObj in
        /// its Tag.
        /// </summary>
        private void AfterSelect_RfidDevice(TreeNode selectedNode)
        {
            if (selectedNode == null) return;

            if (selectedNode.Text == "Batch")
            {
                frmRfidBatch = new FormRfidBatch(m_RfidReader, lstTagList, ref statusStripMain);
                SetActiveForm(frmRfidBatch);
            }
            else
            {
                // A null Tag or a tag with an empty epc returns without opening a form; a Tag of
                // another type makes the cast throw.
                RFIDTagObj tagItem = (RFIDTagObj)selectedNode.Tag;
                if (tagItem == null || tagItem.epc == "")
                    return;

                // Check if the module has power
                String resp;
                String writeString = "$01M";
                String errMsg = "ADAM module seems to be in Power-Off mode." + Environment.NewLine +
                                "Do you want to enter Power-Off mode?" + Environment.NewLine + Environment.NewLine +
                                "(Press No will scan again to try to enter Power-On mode)";
                String Caption = "Please Choose";

                // Sends "$01M" until it succeeds or the user accepts offline mode. A non-zero
                // result prompts the user: Yes marks the tag offline and stops, while No sends the
                // command again, so the loop can repeat indefinitely.
                while (true)
                {
                    if (RFIDReaderLib.rfid_writeAsciiCommand(m_RfidReader.portHandler, m_RfidReader.comAddress, ref tagItem, writeString, out resp) != 0)
                    {
                        if (MessageBox.Show(errMsg, Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            tagItem.bIsOnLineMode = false;
                            break;
                        }
                    }
                    else
                    {
                        tagItem.bIsOnLineMode = true;
                        break;
                    }
                }

                // Only the five listed module types get the IO form; every other type gets the
                // not-supported form. The module type is computed again when the IO form is
                // created.
                switch (RFIDReaderLib.GetAdam4100Type(tagItem.moduleId))
                {
                    case Adam4000Type.ADAM4115:
                    case Adam4000Type.ADAM4117:
                    case Adam4000Type.ADAM4118:
                    case Adam4000Type.ADAM4150:
                    case Adam4000Type.ADAM4168:
                        frmRfidAdam41XX = new FormAdamIO(RFIDReaderLib.GetAdam4100Type(tagItem.moduleId), m_RfidReader, tagItem, ref statusStripMain);
                        SetActiveForm(frmRfidAdam41XX);
                        break;
                    default:
                        frmRfidNotSupport = new FormRfidModuleNotSupport(m_RfidReader, tagItem);
                        SetActiveForm(frmRfidNotSupport);
                        break;
                }
            }
        }
	}
}
