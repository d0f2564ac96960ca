/*
 * Presents the settings window for one coupler device taken from a caller's device list. It
 * combines device information, network, cable-redundancy, topology, fail-safe and host-idle
 * settings with mapping, diagnostics and alarm pages. Each constructor stores the state that every
 * handler relies on: the list entry, the ECatSys object, the status strip, the device tree and the
 * node for this device. The mapping, diagnostics and alarm pages are built on their first
 * selection, while the Setting tab is refilled from the device on each visit. Actions that restart
 * or rescan the device wait in a FormWaitFoStatus dialog that polls CheckTopologyScanFinished,
 * then clear and reselect the device's node, and network edits go to a copy of the list entry that
 * is written back only after the device accepts them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Advantech.ValvaVia;
using Advantech.AdamForm;
using Advantech.BrilatiaForm.ConfigPages;
using Advantech.BrilatiaForm.ConfigPages.Alarm;
using Advantech.BrilatiaForm.ConfigPages.CommDiagnostics;
using Advantech.BrilatiaForm.ConfigPages.ModbusMapping;
using Advantech.BrilatiaForm.ConfigPages.PdoAssignmentSetting;
using Advantech.BrilatiaForm.ConfigPages.TcpWatchDogFsv;
using Advantech.IOUserCtl;
using Advantech.Adam;
using System.Linq;
using Aga.Controls.Tree;
using System.Drawing;
namespace Advantech.BrilatiaForm
{
    //-------------------------------------------------------------------//
    /// <summary>
    /// Form for Brilatia-5070 Device
    /// </summary>
    public class FormBrilatia5070 : System.Windows.Forms.Form
    {
        #region delegate event
        /// <summary>
        /// This is raised after a successful network apply, with a copy of the device MAC.
        /// </summary>
        public delegate void EventHandler_NetworkSettingChanged(byte[] byMac);
        /// <summary>
        /// Only btnApplyNetwork_Click raises this, and only after ApplyNetwork returned true.
        /// Handlers run on the UI thread before the Apply click handler returns, so a slow handler
        /// delays the form.
        /// </summary>
        public event EventHandler_NetworkSettingChanged NetworkSettingChanged;
        #endregion

        //-------------------------------------------------------------------//
        #region Members
        /// <summary>
        /// adamObject for device
        /// </summary>
        private AdamInformation adamObject = null;

        /// <summary>
        /// m_adamList
        /// </summary>
        private System.Collections.ArrayList m_adamList;

        /// <summary>
        /// m_iAdamIndex
        /// </summary>
        private int m_iAdamIndex;

        /// <summary>
        /// Indicate Brilatia-5070/5072
        /// </summary>
        private bool m_isBrilatia5070;
        #endregion

        /// <summary>
        /// TreeView device tree root
        /// </summary>
        private System.Windows.Forms.TreeView m_TreeView;

        /// <summary>
        /// selNode
        /// </summary>
        private System.Windows.Forms.TreeNode selNode;

        /// <summary>
        /// StatusStrip
        /// </summary>
        private System.Windows.Forms.StatusStrip m_statusBarMain;

        /// <summary>
        /// Name for APAX info
        /// </summary>
        public static string APAX_INFO_NAME = "APAX";

        /// <summary>
        /// Name for APAX info
        /// </summary>
        public static string APAX_INFO_PRODUCT = "APAX-5000";

        /// <summary>
        /// EthernetMode
        /// </summary>
        private EthernetMode m_EthernetMode;

        /// <summary>
        /// m_bCanChangeMac
        /// </summary>
        private bool m_bCanChangeMac;

        /// <summary>
        /// m_iMacDoubleClickCount
        /// </summary>
        private int m_iMacDoubleClickCount;

        /// <summary>
        /// Sub device information store here
        /// </summary>
        private string[] m_szSubDeviceInfo;

        /// <summary>
        /// COM port parameters
        /// </summary>
        private enum emSerialComPortParameters
        {
            SwitchId_ = 0,
            ModuleName_ = 1,
            ComPort_ = 2,
            MapTcpPort_ = 3,
        }

        /// <summary>
        /// A target EtherCAT system under managed
        /// </summary>
        private ValvaVia.ECatSys m_ecatSys;

        /// <summary>
        /// This is created on the first visit to the EtherNet/IP tab and stays null until then.
        /// </summary>
        private EthernetIpMappingView m_ethernetIpMappingView;

        /// <summary>
        /// This is created on the first visit to the Modbus Mapping tab and stays null until then.
        /// </summary>
        private ModbusMapping m_modbusMappingView;

        // For show pdo assignment information.
        private PdoAssignmentView m_pdoAssignmentView;
        /// <summary>
        /// This is created together with m_pdoAssignmentView in InitPdoAssignmentPage. Its
        /// RescanSubDevices event is routed to this form's RescanSubDevices, so a rescan asked for
        /// from the EtherCAT Mapping page takes the same wait-and-reselect path as the Rescan
        /// button.
        /// </summary>
        private PdoAssignmentPres m_pdoAssignmentPres;

        /// <summary>
        /// The communication diagnostics view
        /// </summary>
        private CommDiagView m_commDiagView;

        /// <summary>
        /// The communication diagnostics presenter
        /// </summary>
        private CommDiagPres m_commDiagPres;

        /// <summary>
        /// Unlike the tab pages, this pair is never placed in a tab. The view is shown modally from
        /// btnTcpFsvSetting_Click, and these fields only keep the most recent pair.
        /// </summary>
        private TcpWatchDogFsvPres m_tcpWatchDogFsvPres;
        private TcpWatchDogFsvView m_tcpWatchDogFsvView;

        /// <summary>
        /// The alarm view
        /// </summary>
        private AlarmView m_alarmView;

        /// <summary>
        /// The alarm presenter
        /// </summary>
        private AlarmPres m_alarmPres;

        /// <summary>
        /// 200 * 1000 ms = 200 s, the wait limit for a system restart or a cable redundancy change.
        /// </summary>
        private const int m_maxRebootWaitTime = 200 * 1000; // unit:ms

        #region FormBrilatia5070(string m_sDSPFWVer, ref System.Windows.Forms.StatusStrip i_statusBarMain, ref System.Collections.ArrayList i_adamList, int iIndex, ref System.Windows.Forms.TreeNode e, ref System.Windows.Forms.TreeView tree, ref ValvaVia.ECatSys ecatSys)
        /// <summary>
        /// Constructor
        /// </summary>
        public FormBrilatia5070(string m_sDSPFWVer, ref System.Windows.Forms.StatusStrip i_statusBarMain, ref System.Collections.ArrayList i_adamList, int iIndex, ref System.Windows.Forms.TreeNode e, ref System.Windows.Forms.TreeView tree, ref ValvaVia.ECatSys ecatSys)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The list and index are kept so that btnApplyNetwork_Click can read the same entry
            // again after an apply, and so that ApplyNetwork can rebuild the whole device tree
            // from every entry in the list.
            this.m_adamList = i_adamList;
            this.m_iAdamIndex = iIndex;
            // i_adamList[iIndex] must exist and be an AdamInformation, or this line throws.
            this.adamObject = (AdamInformation)i_adamList[iIndex];
            // ecatSys must not be null. This constructor calls it directly below, and most
            // handlers use m_ecatSys without testing it; only RefreshNetwork checks it for null.
            m_ecatSys = ecatSys;
            // RefreshNetwork blanks Items[2] of this strip, and InitAlarmPage passes the same
            // strip on to the alarm presenter by reference.
            m_statusBarMain = i_statusBarMain;
            this.m_TreeView = tree;
            // selNode is the tree node for this device. Firmware update, rescan, restart and
            // redundancy changes clear its children and select it again once the device is back.
            this.selNode = e;

            /// <summary>
            /// Get sub device information list
            /// </summary>
            m_szSubDeviceInfo = ecatSys.GetSubDeviceList();

            // Any type other than Brilatia5070 is treated as a 5072 for the product name and for the
            // tabs removed on Load.
            if (m_ecatSys.m_adamType == AdamType.Brilatia5070)
            {
                // The model is taken from m_ecatSys, not from the list entry. The product name,
                // the tabs removed on Load and the Load-time checks all follow this flag.
                m_isBrilatia5070 = true;
            }
            else
            {
                m_isBrilatia5070 = false;
            }


            // The Information tab's header is filled from the cached list entry, not from a device
            // read. It shows whatever name and description the list held when the form was built.
            this.platformInfoSetting.GBXSetDeviceName(this.adamObject.DeviceName);
            this.platformInfoSetting.GBXSetDeviceDesc(this.adamObject.Description);
            this.platformInfoSetting.GBXVisibleDeviceInf(true);
            bool bVisibleFWDL = false;
            // The download box appears only on firmware that CheckFwSupport accepts for "v1.2.6".
            if (m_ecatSys.CheckFwSupport("v1.2.6"))
            {
                bVisibleFWDL = true;
            }
            this.platformInfoSetting.GBXVisibleFWDL(bVisibleFWDL);
            // The support list is filled on every construction of the full form, while the
            // current-module list below depends on the sub-device list being present.
            this.RefreshSupportModules();
            // RefreshCurrentModules walks m_szSubDeviceInfo, so it is skipped when the list is
            // null.
            if (m_szSubDeviceInfo != null)
            {
                this.RefreshCurrentModules();
            }
            // These three handlers are wired only by this constructor. The Setting-only
            // constructor removes the Information tab and leaves them unattached.
            this.platformInfoSetting.ApplyDeviceInfClick += new BrilatiaPlatformInfoSetting.EventHandler_ApplyDeviceInfClick(platformInfoSetting_ApplyDeviceInfClick);
            this.platformInfoSetting.LabelFwDoubleClick += new BrilatiaPlatformInfoSetting.EventHandler_LabelFwDoubleClick(platformInfoSetting_LabelFwDoubleClick);
            this.platformInfoSetting.DownloadClick += new BrilatiaPlatformInfoSetting.EventHandler_DownloadClick(platformInfoSetting_DownloadClick);

            string strControllerFw = m_ecatSys.GetFwVersion();
            string strProductName = ValvaVia.ECatSys.productNameOfBrilatia5070;
            if (!m_isBrilatia5070)
            {
                strProductName = ValvaVia.ECatSys.productNameOfBrilatia5072;
            }
            // The group starts hidden in the designer. RefreshNetwork hides it again when the
            // system is not communicable.
            if (m_ecatSys.IsSupportHostIdleTime)
            {
                gpxHostIdleTimeout.Visible = true;
            }
            // This constructor does not fill the Setting tab; that happens when the tab is
            // selected.
            lblSwitchId.Text = strProductName + " Switch ID:";
            // SetInfoString receives the product name chosen above and the firmware text read from
            // the device just before.
            this.platformInfoSetting.SetInfoString(strProductName, strControllerFw);
            string strTips = "The number reflects the setting of rotary switch on " + strProductName + ". \r\nSuggest to set this number to match the last number of IP address \r\nfor better identification on local network ";
            // Both tooltips are attached to the small picture boxes beside their fields. The
            // switch ID text embeds the product name, so it differs between the two models.
            UtClass.SetToolTip(pbxSwitchIdTip, "Information", strTips);
            strTips = "Specifies how long the host can remain inactive before the system automatically disconnects the session.\r\nThis setting affects the TCP connection. Set to 0 to disable.";
            UtClass.SetToolTip(pbxHostIdleTimeout, "Information", strTips);
        }

        /// <summary>
        /// Asks for a .bin file, transfers it through FormBrilatiaDownload, starts the image
        /// update, and then waits for the device to finish its topology scan before reloading this
        /// device's tree node. ErasePreviousData is passed unchanged to ImageFwUpdate. If the file
        /// dialog does not succeed, or the download dialog does not end with OK, nothing further
        /// happens and no message is shown.
        /// </summary>
        private void platformInfoSetting_DownloadClick(bool ErasePreviousData)
        {
            string filter = "bin files (*.bin)|*.bin";
            string FilePath;
            // Only FILE_ERROR_SUCCESS goes on. Any other result from the combined confirm-and-open
            // dialog ends the handler with no message.
            if (ClassBasicFcn.OpenFileProcessYN("Download firmware?", "Confirm", filter, out FilePath) == ClassBasicFcn.FILE_ERROR_SUCCESS)
            {

                // The download form performs the transfer and records the outcome in m_lastErr. A
                // DialogResult of OK does not by itself mean success, so m_lastErr is tested next.
                FormBrilatiaDownload form = new FormBrilatiaDownload(m_ecatSys, FilePath, BrilatiaDlType.Image);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    if (form.m_lastErr == BrilatiaDlErr.NoErr)
                    {
                        m_ecatSys.ImageFwUpdate(ErasePreviousData);  // device will reboot when image updated.

                        MessageBox.Show("Start updating. It will take about 4 minutes. If it exceeds the time limit without an automatic restart, please manually power cycle the device to access the new version.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // checking reboot time here
                        FormWaitFoStatus dlg = new FormWaitFoStatus(30 * 1000, 240 * 1000, true);
                        // The wait dialog above gets 240 * 1000 as its second argument, the same
                        // position m_maxRebootWaitTime (ms) takes elsewhere. That is 240 000 ms =
                        // 4 minutes, matching the message just shown.
                        dlg.GetStatus += CheckTopologyScanFinished;
                        // ShowDialog blocks this handler until the wait dialog closes. The outcome
                        // is taken from WaitingStatus rather than from the DialogResult.
                        dlg.ShowDialog();
                        TaskWaitingStatus ret = dlg.WaitingStatus;
                        dlg.Dispose();

                        // A WaitingStatus other than Timeout or Finished ends the handler with no
                        // message and leaves the node as it was.
                        if (ret == TaskWaitingStatus.Timeout)
                        {
                            MessageBox.Show("Device rescan is timeout !", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (ret == TaskWaitingStatus.Finished)
                        {
                            // The children are removed so the node no longer lists the sub-devices
                            // seen before the update.
                            this.selNode.Nodes.Clear();

                            // Setting SelectedNode to null first makes the next assignment a real
                            // change, so the tree raises its selection events again for this node
                            // after its children were cleared. Assigning the node that is already
                            // selected raises none.
                            this.m_TreeView.SelectedNode = null;
                            this.m_TreeView.SelectedNode = this.selNode;

                        }
                    }
                    else
                    {
                        // erStr stays empty for any code that the switch does not list. Such a
                        // code still shows an error box, but with no text.
                        string erStr = "";
                        switch (form.m_lastErr)
                        {
                            case BrilatiaDlErr.CreateRemoteFolderFailed:
                                erStr = "Create remote folder failed!";
                                break;
                            case BrilatiaDlErr.DisableFtpFailed:
                                erStr = "Disable Ftp failed!";
                                break;
                            case BrilatiaDlErr.EnableFtpFailed:
                                erStr = "Enable Ftp failed!Please confirm that the image version is above 1.26 to use this function.";
                                break;
                            case BrilatiaDlErr.IncorrectCheckSum:
                                erStr = "The check sum of file is incorrect!";
                                break;
                            case BrilatiaDlErr.IncorrectFileFormat:
                                erStr = "The format of file is incorrect!";
                                break;
                            case BrilatiaDlErr.TransferFileToDeviceFailed:
                                erStr = "Transfer file to device failed!";
                                break;
                        }
                        MessageBox.Show(erStr, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
        #endregion
        #region FormBrilatia5070(ref System.Windows.Forms.StatusStrip i_statusBarMain, ref System.Collections.ArrayList i_adamList, int iIndex, ref System.Windows.Forms.TreeNode e, ref System.Windows.Forms.TreeView tree, ref ValvaVia.ECatSys ecatSys)
        /// <summary>
        /// Constructor
        /// </summary>
        public FormBrilatia5070(ref System.Windows.Forms.StatusStrip i_statusBarMain, ref System.Collections.ArrayList i_adamList, int iIndex, ref System.Windows.Forms.TreeNode e, ref System.Windows.Forms.TreeView tree, ref ValvaVia.ECatSys ecatSys)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // This sets the same fields as the full constructor. It does not fetch the sub-device
            // list, fill the Information tab or wire its handlers, and it sets no tooltips.
            this.m_adamList = i_adamList;
            this.m_iAdamIndex = iIndex;
            this.adamObject = (AdamInformation)i_adamList[iIndex];
            m_ecatSys = ecatSys;
            m_statusBarMain = i_statusBarMain;
            this.m_TreeView = tree;
            this.selNode = e;

            // This variant leaves only the Setting tab. With a single tab no selection change
            // follows, so RefreshNetwork is called at the end of the constructor.
            this.tabControlMain.Controls.Remove(this.tabInfomation);
            this.tabControlMain.Controls.Remove(this.tabModbusAddressSetting);
            this.tabControlMain.Controls.Remove(this.tabEthernetIp);
            this.tabControlMain.Controls.Remove(this.tabCommDiag);
            this.tabControlMain.Controls.Remove(this.tabEcatMapping);
            this.tabControlMain.Controls.Remove(this.tabAlarm);
            // FormBrilatia5070_Load still runs for this variant and removes pages by model and
            // firmware. A 5070 is still checked for PDO assignment and port conflicts when the
            // form loads.
            if (m_ecatSys.m_adamType == AdamType.Brilatia5070)
            {
                m_isBrilatia5070 = true;
            }
            else
            {
                m_isBrilatia5070 = false;
            }

            string strProductName = ValvaVia.ECatSys.productNameOfBrilatia5070;
            if (!m_isBrilatia5070)
            {
                strProductName = ValvaVia.ECatSys.productNameOfBrilatia5072;
            }
            if (m_ecatSys.IsSupportHostIdleTime)
            {
                gpxHostIdleTimeout.Visible = true;
            }
            lblSwitchId.Text = strProductName + " Switch ID:";
            // RefreshNetwork reads adamObject and m_ecatSys, so it must come after both are
            // assigned above.
            RefreshNetwork();
        }
        #endregion

        #region rdobtStatic_CheckedChanged(object sender, System.EventArgs e)
        /// <summary>
        /// This runs both when the button becomes checked and when it becomes unchecked. Only the
        /// checked case changes the mode, but the panel state is re-applied either way.
        /// </summary>
        private void rdobtStatic_CheckedChanged(object sender, System.EventArgs e)
        {
            // Both radio buttons sit in gbxIpMode, so checking one unchecks the other and both
            // handlers run for a single click. Each handler sets the mode only when its own button
            // becomes checked, so m_EthernetMode ends as the newly checked button's mode.
            if (rdobtStatic.Checked == true)
            {
                m_EthernetMode = EthernetMode.Static;
            }
            ChangeIpConfigOption();
        }
        #endregion
        #region rdobtDhcp_CheckedChanged(object sender, System.EventArgs e)
        /// <summary>
        /// The order in which the two handlers run does not matter. ChangeIpConfigOption reads only
        /// the final mode, so after both have run the panel state matches the checked button.
        /// </summary>
        private void rdobtDhcp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rdobtDhcp.Checked == true)
            {
                m_EthernetMode = EthernetMode.DHCP;
            }
            ChangeIpConfigOption();
        }
        #endregion

        #region ChangeIpConfigOption()
        /// <summary>
        /// Static unlocks the address panel, while DHCP and BootP lock it. The panel also holds the
        /// MAC box, so an unlocked MAC still cannot be edited in DHCP mode. Any other mode leaves
        /// the panel as it is.
        /// </summary>
        private void ChangeIpConfigOption()
        {
            // BootP has a case here although neither radio button selects it. It can only come
            // from the device's stored mode through the cast in RefreshNetwork.
            switch (m_EthernetMode)
            {
                case EthernetMode.Static:
                    {
                        panelNetworkSettingInfo.Enabled = true;
                    }
                    break;
                case EthernetMode.DHCP:
                    {
                        panelNetworkSettingInfo.Enabled = false;
                    }
                    break;
                case EthernetMode.BootP:
                    {
                        panelNetworkSettingInfo.Enabled = false;
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region RefreshNetwork()
        /// <summary>
        /// This fills the Setting tab from adamObject and, if the system is communicable, from live
        /// device reads. It expects IP, Subnet and Gateway with at least 4 bytes, Mac with 6, and a
        /// status strip with at least three items.
        /// </summary>
        private void RefreshNetwork()
        {
            byte[] buf;

            // This local has the same name as the field and refers to the same object, so the
            // reads below see the shared list entry directly.
            AdamInformation adamObject = this.adamObject;

            // The third status-strip item is blanked on every Setting-tab refresh, so any text
            // another part of the form left there disappears when this tab is shown.
            m_statusBarMain.Items[2].Text = string.Empty;
            buf = adamObject.IP;
            txtIPAddress.Text = string.Format("{0}.{1}.{2}.{3}", buf[0], buf[1], buf[2], buf[3]);

            buf = adamObject.Subnet;
            txtSubnetAddress.Text = string.Format("{0}.{1}.{2}.{3}", buf[0], buf[1], buf[2], buf[3]);

            buf = adamObject.Gateway;
            txtDefaultGateway.Text = string.Format("{0}.{1}.{2}.{3}", buf[0], buf[1], buf[2], buf[3]);

            // Each byte gets two uppercase hex digits, e.g. "00-1A-2B-3C-4D-5E". ApplyNetwork
            // parses this same layout back when the MAC is unlocked.
            txtMacAddress.Text = string.Format("{0:X02}-{1:X02}-{2:X02}-{3:X02}-{4:X02}-{5:X02}",
                adamObject.Mac[0], adamObject.Mac[1], adamObject.Mac[2],
                adamObject.Mac[3], adamObject.Mac[4], adamObject.Mac[5]);

            // The stored byte is cast directly. Values other than Static and DHCP leave both radio
            // buttons as they were.
            m_EthernetMode = (EthernetMode)adamObject.EthernetMode;

            switch (m_EthernetMode)
            {
                case EthernetMode.Static:
                    {
                        rdobtStatic.Checked = true;
                        break;
                    }
                case EthernetMode.DHCP:
                    {
                        rdobtDhcp.Checked = true;
                        break;
                    }
                default:
                    break;
            }

            // This is called directly because checking a radio button that is already checked
            // raises no CheckedChanged, so the handlers would not run.
            ChangeIpConfigOption();

            // Without communication, the groups that need live device reads are hidden instead of
            // filled.
            if ((null != m_ecatSys) && (m_ecatSys.IsCommunicable))
            {
                // Each of these three reads handles its own failure. Only RefreshTopologyStatus
                // shows an error box; the other two leave their boxes unchanged and show no
                // message.
                RefreshCableRedundancySetting();
                this.RefreshTopologyStatus();
                RefreshCouplerSwitchId();
                
                // The FSV group follows device support, and its values are read only when it is
                // shown.
                gbxFsvSetting.Visible = m_ecatSys.IsSupportFsvWdt;
                if (m_ecatSys.IsSupportFsvWdt)
                {
                    RefreshFsvWdtSetting();
                }

                if(m_ecatSys.IsSupportHostIdleTime)
                { 
                    // The visibility of this group is set by the constructors and by the branch
                    // below. This branch only refills the value.
                    RefreshHostIdleTimeout();
                }
            }
            else
            {
                // Nothing in this form shows these controls again, except gbxFsvSetting, which the
                // branch above sets on each refresh. Once a refresh finds the system not
                // communicable, the others stay hidden for the life of the form.
                gbxResetConnection.Visible = false;
                gbxSystemRestart.Visible = false;
                gbxFsvSetting.Visible = false;
                gpxRedundant.Visible = false;
                this.gpxHostIdleTimeout.Visible = false;
                panelSwitchID.Visible = false;
            }
        }
        #endregion

        /// <summary>
        /// This is called only from RefreshNetwork while the system is communicable. The switch ID
        /// box is left untouched otherwise.
        /// </summary>
        void RefreshCouplerSwitchId()
        {
            /// <summary>
            /// For Brilatia5070, Update Switch ID
            /// </summary>
            ValvaVia.BrilatiaCouplerModule module;
            // If no lead coupler is returned, or it is null, the text box keeps its previous text.
            if (m_ecatSys.GetLeadCouplerModule(out module))
            {
                if (module != null)
                {
                    // nId starts at 0 and is passed by ref. Its value is shown only when
                    // GetCoupleSwitchId returns true.
                    int nId = 0;
                    if (module.GetCoupleSwitchId(ref nId))
                    {
                        // The ID is shown in decimal and in lowercase hex, e.g. 26 gives "26
                        // (0x1a)".
                        txbBrilatia5070SwitchId.Text = nId.ToString() + string.Format(" (0x{0})", nId.ToString("x"));
                    }
                    else
                    {
                        txbBrilatia5070SwitchId.Text = "Unknown";
                    }
                }
            }
        }

        /// <summary>
        /// A failed read leaves the status text and radio buttons as they were, with no message.
        /// The link status is read independently afterwards.
        /// </summary>
        void RefreshCableRedundancySetting()
        {
            // Checking one of the pair in panel2 clears the other, so after a successful read the
            // device's current setting is the selected one. btnCableRedundApply_Click treats the
            // selected button as the requested state, so pressing Apply without changing it
            // reports "already" instead of sending.
            bool isEnable = false;
            if (m_ecatSys.GetCableRedundancyStatus(ref isEnable))
            {
                this.txbCableRedundStatus.Text = isEnable ? "Enabled" : "Disabled";
                if (isEnable)
                {
                    rdoCableRedundEnable.Checked = true;
                }
                else
                {
                    rdoCableRedundDisable.Checked = true;
                }
            }
            bool isLinked = false;
            if (m_ecatSys.GetCableRedundancyLinkStatus(ref isLinked))
            {
                this.txbCableRedundLinkStatus.Text = isLinked ? "Linked" : "Unlinked";
            }
        }

        /// <summary>
        /// Disable buttons of setting page.
        /// </summary>
        public void DisableButtonsOnNetworkTab()
        {
            // Only the network Apply button is disabled. Nothing in this form enables it again.
            this.btnApplyNetwork.Enabled = false;
        }

        ///<summary>
        ///Refresh supported device information.
        ///</summary>
        private bool RefreshSupportModules()
        {
            // This always returns true. Each pair fills the first two columns, key then value.
            List<KeyValuePair<string, string>> SupportModules;
            // Each support entry becomes one row. An empty list is passed on as a zero-length
            // array.
            m_ecatSys.GetSupportList(out SupportModules);
            ListViewItem[] items = new ListViewItem[SupportModules.Count];
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = new ListViewItem(SupportModules[i].Key);
                items[i].SubItems.Add(SupportModules[i].Value);
            }
            platformInfoDescription.SetSupportModuleListView(items);
            return true;
        }

        /// <summary>
        /// The column order matches the three subitems built in RefreshCurrentModules.
        /// </summary>
        private readonly string[] DescriptionColumnNames_Brilatia5000 = { "Group/Slot ID", "Module", "Description" };

        ///<summary>
        ///Refresh current device information.
        ///</summary>
        private bool RefreshCurrentModules()
        {
            // modules is read fresh, while m_szSubDeviceInfo comes from the constructor. Both are
            // indexed by the same i, so they must share order, and modules must be at least as
            // long. Null entries are skipped. Any exception, such as an index past the end of
            // modules, is shown in a box and the method returns false.
            string[] modules = this.m_ecatSys.GetSubDeviceList();
            var items = new List<ListViewItem>();
            try
            {
                for (int i = 0; i < this.m_szSubDeviceInfo.Length; i++)
                {
                    if (this.m_szSubDeviceInfo[i] != null)
                    {
                        DeviceInfo devInfo = new DeviceInfo();
                        // devInfo is a fresh instance for each row, so no value carries over from
                        // the previous sub-device.
                        this.m_ecatSys.GetDeviceInfo(i, ref devInfo);
                        ListViewItem subDeviceView;
                        if (devInfo.IsCoupler)
                        {
                            // A coupler shows only its group, e.g. "(G2)"; other modules add the
                            // slot, e.g. "(G2)(S3)".
                            subDeviceView = new ListViewItem(string.Format("(G{0})", devInfo.GroupId));
                        }
                        else
                        {
                            subDeviceView = new ListViewItem(string.Format("(G{0})(S{1})", devInfo.GroupId, devInfo.SlotId));
                        }

                        subDeviceView.SubItems.Add(modules[i]);
                        subDeviceView.SubItems.Add(devInfo.Description);
                        items.Add(subDeviceView);
                    }
                }
                // The columns are set before the rows so that each row's three cells line up with
                // DescriptionColumnNames_Brilatia5000.
                this.platformInfoDescription.SetColumnsOfDescriptionListView(
                    this.DescriptionColumnNames_Brilatia5000);
                this.platformInfoDescription.SetDescriptionListView(items.ToArray());
                return true;
            }
            catch (Exception ex)
            {
                // When the loop throws, neither the columns nor the rows are set, so the list view
                // keeps its earlier contents. Only the exception message is shown, under the title
                // "Exception".
                string sFlashAPI = ex.Message;
                string sError = "Exception";
                MessageBox.Show(sFlashAPI, sError, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
        }

        /// <summary>
        /// Handles the Information tab's apply. It pushes the edited name and description to the
        /// device, with 1000 as the timeout argument, and relabels this device's tree node on
        /// success.
        /// </summary>
        private void platformInfoSetting_ApplyDeviceInfClick()
        {
            this.adamObject.DeviceName = this.platformInfoSetting.GBXGetDeviceName();
            this.adamObject.Description = this.platformInfoSetting.GBXGetDeviceDesc();

            // This uses the parent text of the currently selected tree node, so the selected node
            // must have a parent. Name and description are written into adamObject before sending
            // and stay there even if the send times out. Only the tree label waits for success.
            if (AdamSocket.SetAdamInformation(AdamInfoType.DeviceName, 1000, this.adamObject, m_TreeView.SelectedNode.Parent.Text))
            {
                MessageBox.Show("Device description change success!", "Device Description Setting", MessageBoxButtons.OK, MessageBoxIcon.Information);

                this.selNode.Text =
                    string.Format("{0:X2}.{1:X2}.{2:X2}.{3:X2}", this.adamObject.IP[0].ToString(), this.adamObject.IP[1].ToString(), this.adamObject.IP[2].ToString(), this.adamObject.IP[3].ToString()) +
                    "-[" + this.adamObject.DeviceName + "]";
            }
            else
            {
                MessageBox.Show("Set device information timeout!", "Error", System.Windows.Forms.MessageBoxButtons.OK,
                                 System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Validates the Setting tab's text, sends the IP settings and then a reset, waits, and on
        /// success copies the edited copy into the shared entry. It returns true only when the IP
        /// send was accepted. A failed validation, a MAC that cannot be parsed, or a rejected send
        /// returns false.
        /// </summary>
        private bool ApplyNetwork(string strIP, string strSubnet, string strGateway)
        {
            int i;

            AdamInformation adamObject = this.adamObject;

            AdamInformation adamTempObject = new AdamInformation();
            AdamInformation adamObj1;
            string strBufMac = this.txtMacAddress.Text;
            // The MAC text is split even when MAC editing is locked, but the parts are used only
            // inside the m_bCanChangeMac branch.
            string[] buf = strBufMac.Split('-');
            string orgIP;
            // doing carries the outcome through validation, MAC parsing and sending. Once it is
            // false, no later error box appears, nothing is sent, and false is returned.
            bool doing = true;

            // All edits go to this copy. It is copied back to adamObject only after the device
            // accepted the settings, so a rejected input or a failed send leaves adamObject as it
            // was.
            adamObject.CopyTo(ref adamTempObject);
            // orgIP holds the IP text just entered, not the address the device had before.
            // RenewConnection receives this value below.
            orgIP = strIP;
            // Checks run only for a static IP and stop at the first failure, so at most one error
            // box appears from here. No message is added when IsValidIPClassWithYesNoQuestion
            // returns false. In DHCP mode the address fields are not checked at all.
            if (m_EthernetMode == EthernetMode.Static)
            {
                // Each validator receives adamTempObject by ref, so any value it writes lands in
                // the copy. Such values reach adamObject only through the CopyTo calls after a
                // successful send.
                if (!UtClass.IsValidIP(strIP, ref adamTempObject))
                {
                    MessageBox.Show("The IP address is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    doing = false;
                }
                if (doing == true && !UtClass.IsValidSubnet(strSubnet, ref adamTempObject))
                {
                    MessageBox.Show("The subnet address is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    doing = false;
                }
                if (doing == true && !ClassBasicFcn.IsValidIPClassWithYesNoQuestion(strIP, strSubnet))
                {
                    doing = false;
                }
                if (doing == true && !UtClass.IsValidGateway(strGateway, ref adamTempObject))
                {
                    MessageBox.Show("The default gateway is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    doing = false;
                }
            }

            // Modes other than Static and DHCP keep the mode copied from adamObject.
            switch (this.m_EthernetMode)
            {
                case EthernetMode.Static:
                    adamTempObject.EthernetMode = (byte)EthernetMode.Static;
                    break;
                case EthernetMode.DHCP:
                    adamTempObject.EthernetMode = (byte)EthernetMode.DHCP;
                    break;
                default:
                    break;
            }

            // Allow change mac now.
            if (m_bCanChangeMac == true)
            {
                // This expects the '-' separated hex pairs that RefreshNetwork writes, e.g.
                // "00-1A-2B-3C-4D-5E" gives 0x00 through 0x5E. With fewer than six parts the
                // trailing bytes stay 0. A part that is not hex, or more than six parts, shows an
                // error and stops the apply.
                byte[] newMac = new byte[6];
                try
                {
                    for (i = 0; i < buf.Length; i++)
                        newMac[i] = Convert.ToByte(buf[i], 16);
                }
                catch (Exception)
                {
                    if (doing == true)
                    {
                        MessageBox.Show("The MAC address is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                    doing = false;
                }
                // NewMac is assigned even when parsing failed. In that case doing is already
                // false, so the copy is never sent.
                adamTempObject.NewMac = newMac;
            }

            if (doing == true)
            {
                // Cursor.Current is put back to the default at the end of this block, whether the
                // send succeeded or failed.
                Cursor.Current = Cursors.WaitCursor;
                // Network settings are sent first, and the reset is sent only if they were
                // accepted. The form then waits in FormWait before reporting success.
                doing = UtClass.SetAdamInformationEx(AdamInfoType.IP, 1000, adamTempObject);
                if (doing == true)
                {
                    // The reset's return value is not used. "Change network done!" is shown after
                    // the FormWait dialog closes, whatever the reset returned.
                    UtClass.SetAdamInformationEx(AdamInfoType.Reset, 1000, adamTempObject);
                    FormWait frm = new FormWait(9000);
                    frm.ShowDialog();
                    frm.Dispose();

                    MessageBox.Show("Change network done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Only an IP change rebuilds the whole device tree from m_adamList and renews
                    // the connection. Other changes just update the stored object.
                    // BeginUpdate/EndUpdate keep the tree from repainting on every inserted node.
                    if (adamTempObject.IP[0] != adamObject.IP[0] || adamTempObject.IP[1] != adamObject.IP[1] ||
                        adamTempObject.IP[2] != adamObject.IP[2] || adamTempObject.IP[3] != adamObject.IP[3])
                    {
                        // The IP comparison above reads adamObject's old values, so this copy must
                        // come after it. Copying first would make the two sides match and skip the
                        // tree rebuild.
                        adamTempObject.CopyTo(ref adamObject);

                        m_TreeView.BeginUpdate();
                        // Every entry in m_adamList is inserted again by its index, so the updated
                        // entry appears under its new address in the rebuilt tree.
                        FormUDPSearch.ClearNodes(ref m_TreeView);

                        for (i = 0; i < m_adamList.Count; i++)
                        {
                            adamObj1 = (AdamInformation)m_adamList[i];
                            FormUDPSearch.InsertNode(ref m_TreeView, i, adamObj1);
                        }

                        m_TreeView.EndUpdate();
                        // The connection is renewed only on this path, after the tree has been
                        // rebuilt, using the IP text the user entered.
                        m_ecatSys.RenewConnection(orgIP);
                    }
                    else
                    {
                        adamTempObject.CopyTo(ref adamObject);
                    }
                    doing = true;
                }
                else
                {
                    doing = false;
                    MessageBox.Show("Change network failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }

                Cursor.Current = Cursors.Default;
            }
            adamTempObject = null;

            return doing;
        }

        #region btnApplyNetwork_Click(object sender, System.EventArgs e)
        /// <summary>
        /// The two lines after this if run whether or not the apply succeeded.
        /// </summary>
        private void btnApplyNetwork_Click(object sender, System.EventArgs e)
        {
            if (this.ApplyNetwork(this.txtIPAddress.Text, this.txtSubnetAddress.Text, this.txtDefaultGateway.Text))
            {
                AdamInformation fatherInf = (AdamInformation)m_adamList[m_iAdamIndex];
                byte[] byMac = new byte[6];
                // fatherInf.Mac must hold at least six bytes, or Array.Copy throws.
                Array.Copy(fatherInf.Mac, byMac, 6);
                // The event is raised without a null check, so a subscriber must be attached
                // before Apply can succeed. Subscribers get a six-byte copy of the MAC from the
                // list entry, not the stored array itself.
                NetworkSettingChanged(byMac);
            }

            AdamInformation adamTempObject = new AdamInformation();
            this.adamObject.CopyTo(ref adamTempObject);
        }
        #endregion

        #region platformInfoSetting_LabelFwDoubleClick()
        private void platformInfoSetting_LabelFwDoubleClick()
        {
            // The build text comes from two firmware bytes: byte 2 as at least one hex digit and
            // byte 3 as two. E.g. 0x1 and 0x0A give "10A".
            this.platformInfoSetting.AddBuildString(this.adamObject.FwVer[2].ToString("X1") + this.adamObject.FwVer[3].ToString("X2"));
        }
        #endregion

        #region label4_DoubleClick(object sender, System.EventArgs e)
        /// <summary>
        /// This handler is shared by the MAC Address label and the switch ID label (see
        /// InitializeComponent), so double-clicks on either add to one count. The first three
        /// double-clicks only raise the count from 0 to 3, and the fourth unlocks MAC editing.
        /// Nothing resets the count, so once unlocked it stays unlocked for this form.
        /// </summary>
        private void label4_DoubleClick(object sender, System.EventArgs e)
        {
            // Allow to change Mac after double clicked 3 times.
            if (m_iMacDoubleClickCount == 3)
            {
                // ApplyNetwork reads this flag to decide whether to send a new MAC parsed from the
                // text box.
                m_bCanChangeMac = true;
                // The count stays at 3 once MAC editing is unlocked, so each later double-click
                // only repeats these two assignments.
                txtMacAddress.ReadOnly = false;
            }
            else
                m_iMacDoubleClickCount++;
        }
        #endregion

        #region treeViewModbus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        /// <summary>
        /// The cast requires the sender to be a TreeViewAdv with a ContextMenuStrip. Any
        /// right-click opens the menu, whatever node is under the pointer, and other buttons are
        /// ignored.
        /// </summary>
        private void treeViewModbus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Aga.Controls.Tree.TreeViewAdv theTreeView = (Aga.Controls.Tree.TreeViewAdv)sender;

            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                theTreeView.ContextMenuStrip.Show();
            }
        }
        #endregion
        #region tabControlMain_SelectedIndexChanged(object sender, System.EventArgs e)
        /// <summary>
        /// The Setting tab re-reads the device on every visit. The other tabs build their view on
        /// the first visit only and keep it afterwards.
        /// </summary>
        private void tabControlMain_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            if ((tabControlMain.SelectedTab == this.tabSetting))
            {
                RefreshNetwork();
            }
            else if (tabControlMain.SelectedTab == this.tabModbusAddressSetting)
            {
                // Each lazy page is built at most once, because its Init method leaves the tested
                // view field non-null.
                if (null == m_modbusMappingView)
                {
                    InitBrilatiaModbusMappingView();
                }
            }
            else if (tabControlMain.SelectedTab == this.tabEthernetIp)
            {
                if (null == m_ethernetIpMappingView)
                {
                    InitBrilatiaEthernetIpMappingPage();
                }
            }
            else if (tabControlMain.SelectedTab == this.tabCommDiag)
            {
                if (null == m_commDiagView)
                {
                    InitBrilatiaCommDiagPage();
                }
            }
            else if (tabControlMain.SelectedTab == this.tabEcatMapping)
            {
                if (null == m_pdoAssignmentView)
                {
                    InitPdoAssignmentPage();
                }
            }
            else if (tabControlMain.SelectedTab == this.tabAlarm)
            {
                if (null == m_alarmView)
                {
                    // The status strip passed here is the same one the constructor stored, handed
                    // on by reference.
                    InitAlarmPage(ref m_statusBarMain);
                }
                // The alarm presenter's timer runs only while the Alarm tab is selected; the check
                // below stops it on any other tab.
                this.m_alarmPres.TimerStatus = true;
            }

            // m_alarmPres stays null until the Alarm tab has been visited once.
            if ((this.m_alarmPres != null) && (tabControlMain.SelectedTab != this.tabAlarm))
            {
                this.m_alarmPres.TimerStatus = false;

            }
        }

        /// <summary>
        /// Unlike the other pages, this presenter also receives selNode, this device's tree node.
        /// </summary>
        private void InitBrilatiaCommDiagPage()
        {
            m_commDiagView = new CommDiagView();
            m_commDiagView.AutoSize = true;
            this.tabCommDiag.Controls.Add(m_commDiagView);

            m_commDiagPres = new CommDiagPres(this.m_commDiagView, this.m_ecatSys, this.selNode);
        }

        private void InitBrilatiaEthernetIpMappingPage()
        {
            m_ethernetIpMappingView = new EthernetIpMappingView();
            m_ethernetIpMappingView.AutoSize = true;
            m_ethernetIpMappingView.Size = new System.Drawing.Size(594, 556);
            this.tabEthernetIp.Controls.Add(m_ethernetIpMappingView);

            // The presenter goes into m_ethernetIpMappingPres, declared just below.
            // tabControlMain_SelectedIndexChanged tests the view field, not the presenter.
            m_ethernetIpMappingPres = new EthernetIpMappingPres(this.m_ethernetIpMappingView, this.m_ecatSys);
        }

        private EthernetIpMappingPres m_ethernetIpMappingPres;
        /// <summary>
        /// The Modbus page is a single control built from m_ecatSys, with no separate presenter.
        /// </summary>
        private void InitBrilatiaModbusMappingView()
        {
            m_modbusMappingView = new ModbusMapping(this.m_ecatSys);
            m_modbusMappingView.AutoSize = true;
            this.tabModbusAddressSetting.Controls.Add(m_modbusMappingView);
        }

        private void InitPdoAssignmentPage()
        {
            m_pdoAssignmentView = new PdoAssignmentView();
            m_pdoAssignmentView.AutoSize = true;
            this.tabEcatMapping.Controls.Add(m_pdoAssignmentView);
            this.m_pdoAssignmentPres = new PdoAssignmentPres(this.m_pdoAssignmentView, this.m_ecatSys);
            // The event is attached once, because this method runs only on the first visit to the
            // tab.
            this.m_pdoAssignmentPres.RescanSubDevices += this.RescanSubDevices;
        }

        private void InitAlarmPage(ref System.Windows.Forms.StatusStrip i_statusBarMain)
        {
            this.m_alarmView = new AlarmView();
            this.m_alarmView.AutoSize = true;
            this.tabAlarm.Controls.Add(m_alarmView);
            // The caller switches the presenter's timer on right after this returns, on the same
            // first visit.
            this.m_alarmPres = new AlarmPres(this.m_alarmView, this.m_ecatSys, ref i_statusBarMain);
        }

        #endregion
        private void timer_Tick(object sender, EventArgs e)
        {
        }

        private void FormBrilatia5070_Load(object sender, EventArgs e)
        {
            // This runs for both constructors. The 5070 loses the EtherNet/IP tab and is checked
            // for unassigned mappings and port conflicts. Any other type loses the Modbus and
            // EtherCAT mapping tabs.
            if(m_isBrilatia5070)
            {
                tabControlMain.TabPages.Remove(this.tabEthernetIp);

                CheckPdoAssignment();
                CheckComModuleModbusTcpPortConflict();
            }
            else
            {
                tabControlMain.TabPages.Remove(this.tabModbusAddressSetting);
                tabControlMain.TabPages.Remove(this.tabEcatMapping);
            }

            //remove alarm page if fw lower than the version
            if(!m_ecatSys.CheckFwSupport("v1.3.3_70.1.024"))
            {
                tabControlMain.TabPages.Remove(this.tabAlarm);
            }
        }

        /// <summary>
        /// This warns once about COM modules sharing a Modbus port. Only sub-devices in state
        /// Initing that have a UartCom function take part. The first module seen with a port
        /// becomes the reference, and each later one with the same port is flagged along with it.
        /// E.g. if modules 0, 2 and 5 all use port 502, list keeps (502, 0) and the warning names
        /// 0, 2 and 5, with 0 listed once.
        /// </summary>
        private void CheckComModuleModbusTcpPortConflict()
        {
            // list holds one (port, sub-device index) pair per distinct port, for the first module
            // seen with that port. conflictedModule collects display names in the order the
            // conflicts are found.
            List<Tuple<ushort, int>> list = new List<Tuple<ushort, int>>();
            List<string> conflictedModule = new List<string>();
            // The count is read once, so the loop covers the sub-devices present when the form
            // loads.
            int subDevCnt = m_ecatSys.GetSubDeviceCount();
            for (int i = 0; i < subDevCnt; i++)
            {
                ECatModule module = m_ecatSys.GetEcatModule(i);
                // Only modules in the Initing state are compared. A module in any other state
                // never counts as conflicting, even if it shares a port.
                if (module.GetDeviceInfo().CurrentState == ErrSubDeviceState.Initing)
                {
                    // A null result means the sub-device has no UartCom function, and it is
                    // skipped. Any non-null result is treated as a BrilatiaComModule.
                    BrilatiaComModule com = (BrilatiaComModule)m_ecatSys.GetModule(i, FunctionBitMap.UartCom);
                    if (com != null)
                    {
                        ushort port = 0;
                        // A module whose port read does not return NoErr is skipped and takes no
                        // part in the comparison.
                        if (com.GetModbusRtuPort(ref port) == BrilatiaErr.NoErr)
                        {
                            var tuple = Tuple.Create(port, i);
                            // Tuple is a reference type, so FirstOrDefault yields null when no
                            // earlier module uses this port.
                            var conflictedTuple = list.FirstOrDefault(p => p.Item1 == port);
                            if (conflictedTuple != null)
                            {
                                // The earlier module's name is fetched again through the index
                                // stored in its tuple.
                                string first = m_ecatSys.GetEcatModule(conflictedTuple.Item2).GetDeviceInfo().UniqueDeviceName;
                                string second = module.GetDeviceInfo().UniqueDeviceName;
                                if (!conflictedModule.Contains(first))
                                {
                                    conflictedModule.Add(first);
                                }
                                conflictedModule.Add(second);
                            }
                            else
                            {
                                list.Add(tuple);
                            }
                        }
                    }
                }
            }
            if (conflictedModule.Count > 0)
            {
                // The names follow the header one per line. Only one box appears, however many
                // ports conflict.
                string warnMsg = "The Modbus TCP port setting of the following COM modules is conflicted:\n";
                foreach (string name in conflictedModule)
                {
                    warnMsg += (name + "\n");
                }
                MessageBox.Show(warnMsg, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// This warns once if any Initing sub-device supports predefined or slot PDO assignment but
        /// has none assigned. Product types containing "Unknown" are exempt. The loop stops at the
        /// first device that fails.
        /// </summary>
        private void CheckPdoAssignment()
        {
            bool isPass = true;

            int count = m_ecatSys.GetSubDeviceCount();
            for (int i = 0; i < count; i++)
            {
                ValvaVia.DeviceInfo info = m_ecatSys.GetEcatModule(i).GetDeviceInfo();
#pragma warning disable CS0618
                if (info.CurrentState == ErrSubDeviceState.Initing)
                {
                    if (info.IsPreDefineSupported && !info.IsPredefinePdoAssigned && !info.ProductType.Contains("Unknown"))
                    {
                        isPass = false;
                        break;
                    }
                    if (info.IsSlotsSupported && !info.ProductType.Contains("Unknown") && !info.IsSlotsPdoAssigned)
                    {
                        isPass = false;
                        break;
                    }
                }
#pragma warning restore CS0618
            }

            if (!isPass)
            {
                string warnMsg = "The EtherCAT Mapping of some devices has not been configured (marked with an exclamation mark). "
                    + "Please update it in the EtherCAT Mapping tab before using the devices.";
                MessageBox.Show(warnMsg, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnRescanConnection_Click(object sender, EventArgs e)
        {
            this.RescanSubDevices();
        }

        /// <summary>
        /// This is called by the Rescan button and also by the PDO assignment presenter's
        /// RescanSubDevices event (see InitPdoAssignmentPage).
        /// </summary>
        void RescanSubDevices()
        {
            ValvaVia.BrilatiaCouplerModule coupler;
            // Only the null check below decides whether to go on; the return value of
            // GetLeadCouplerModule is not used.
            m_ecatSys.GetLeadCouplerModule(out coupler);
            if (null == coupler)
            {
                MessageBox.Show("The coupler is not initialized correctly.", "Rescan setting", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }

            // The wait cursor is set only after the coupler check, so the early return above
            // leaves the cursor as it was.
            Cursor.Current = Cursors.WaitCursor;
            // The rescan is requested before the wait dialog opens. CheckTopologyScanFinished then
            // polls until ScanBusy reads 0 or the time limit passes.
            coupler.Rescan();

            // The second argument is the time limit in ms, as with m_maxRebootWaitTime: 180 * 1000
            // = 3 minutes for a rescan.
            FormWaitFoStatus dlg = new FormWaitFoStatus(5 * 1000, 180 * 1000, true);
            dlg.GetStatus += CheckTopologyScanFinished;
            dlg.ShowDialog();
            TaskWaitingStatus ret = dlg.WaitingStatus;
            dlg.Dispose();

            Cursor.Current = Cursors.Default;
            // A status other than Timeout or Finished falls through and does nothing, leaving the
            // node as it was.
            if (ret == TaskWaitingStatus.Timeout)
            {
                MessageBox.Show("Device rescan is timeout !", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (ret == TaskWaitingStatus.Finished)
            {
                this.selNode.Nodes.Clear();

                // This uses the same null-then-reselect step as after a firmware update, so the
                // tree raises selection events for this node again.
                this.m_TreeView.SelectedNode = null;
                this.m_TreeView.SelectedNode = this.selNode;
            }
        }

        FuncCheckStatus CheckTopologyScanFinished()
        {
            FuncCheckStatus status = FuncCheckStatus.NotFinished;
            TopologyStatus topologyInfo = new TopologyStatus();
            // A failed status read counts as not finished, the same as a non-zero ScanBusy. While
            // the device is rebooting and unreachable, the wait dialog keeps polling until its own
            // time limit.
            if (m_ecatSys.GetTopologyStatus(ref topologyInfo) && (topologyInfo.ScanBusy == 0))
            {
                status = FuncCheckStatus.Finished;
            }

            return status;
        }

        /// <summary>
        /// Requests a system restart and, if the request is accepted, waits for the topology scan
        /// to go idle before reloading this device's node. A refused request shows an error and
        /// returns at once.
        /// </summary>
        private void btnSystemReset_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // ret starts as Timeout, but the failure branch returns before it is read, so only a
            // dialog result reaches the checks below.
            TaskWaitingStatus ret = TaskWaitingStatus.Timeout;
            if (m_ecatSys.ResetSystem())
            {
                // The time limit is m_maxRebootWaitTime = 200 000 ms (200 s).
                // CheckTopologyScanFinished decides when the restart counts as done.
                FormWaitFoStatus dlg = new FormWaitFoStatus(0, m_maxRebootWaitTime, true);
                dlg.GetStatus += CheckTopologyScanFinished;
                dlg.ShowDialog();
                ret = dlg.WaitingStatus;
                dlg.Dispose();
            }
            else
            {
                MessageBox.Show("System restart failed !", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Cursor.Current = Cursors.Default;
            if (ret == TaskWaitingStatus.Timeout)
            {
                MessageBox.Show("System restart is timeout !", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (ret == TaskWaitingStatus.Finished)
            {
                this.selNode.Nodes.Clear();

                // This uses the same null-then-reselect step, so the tree raises selection events
                // for this node again after a restart.
                this.m_TreeView.SelectedNode = null;
                this.m_TreeView.SelectedNode = this.selNode;
            }
        }

        /// <summary>
        /// The current setting is read first. A failed read aborts before anything is sent, and a
        /// request that matches the current state sends nothing. The modal instruction box holds
        /// the send until the user closes it.
        /// </summary>
        private void btnCableRedundApply_Click(object sender, EventArgs e)
        {

            // isEnable is the requested state from the radio pair, which
            // RefreshCableRedundancySetting last set from the device.
            bool isEnable = this.rdoCableRedundEnable.Checked;
            bool isEnableBeforeSetting = false;
            // deviceName is used only in the message texts below.
            string deviceName = m_ecatSys.GetCouplerDeviceName();

            if (!m_ecatSys.GetCableRedundancyStatus(ref isEnableBeforeSetting))
            {
                MessageBox.Show("Communication Failed with " + deviceName + ".", "Cable-Redundancy Setting", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            if (isEnableBeforeSetting == isEnable)
            {
                MessageBox.Show("Cable Redundancy is already " + (isEnable ? "Enabled" : "Disabled"), "Cable-Redundancy Setting",
                                                                MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }

            if (isEnable)
            {
                MessageBox.Show("Please connect the redundancy cable from Ethernet port2 of " + deviceName + " to the last BRILATIA etherCat device", "Cable-Redundancy Setting", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            else
            {
                MessageBox.Show("Please Remove the redundancy cable from Ethernet port2 of " + deviceName, "Cable-Redundancy Setting", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }

            // The setting is sent only after the instruction box above has been closed.
            m_ecatSys.SetCableRedundancyEnable(isEnable);

            MessageBox.Show("Setting up cable redundancy setup succeeded. It takes about 50 seconds to reset " + deviceName, "Cable-Redundancy Setting", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            // This uses the same 200 s limit as a system restart, well above the roughly 50 s
            // reset announced just before.
            FormWaitFoStatus dlg = new FormWaitFoStatus(0, m_maxRebootWaitTime, true);
            dlg.GetStatus += CheckTopologyScanFinished;
            dlg.ShowDialog();
            TaskWaitingStatus ret = dlg.WaitingStatus;
            dlg.Dispose();

            if (ret == TaskWaitingStatus.Timeout)
            {
                MessageBox.Show("Setting up cable redundancy setup is timeout !", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (ret == TaskWaitingStatus.Finished)
            {
                this.selNode.Nodes.Clear();

                // This uses the same null-then-reselect step, so the tree raises selection events
                // for this node again after the redundancy change.
                this.m_TreeView.SelectedNode = null;
                this.m_TreeView.SelectedNode = this.selNode;
            }
        }

        // char check for IP address string
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, '.', ',' and backspace get through; every other key is swallowed.
            // KeyPress does not see pasted text. The handler is wired to the FSV timeout box,
            // where a ',' still reaches Convert.ToInt32 and is rejected there with the range
            // message.
            if (e.KeyChar.CompareTo('0') >= 0 &&
                e.KeyChar.CompareTo('9') <= 0)
            {
                e.Handled = false;
            }
            else if (e.KeyChar.CompareTo('.') == 0 ||
                    e.KeyChar.CompareTo(',') == 0)
            {
                // allow input '.'
                e.Handled = false;
            }
            else if (e.KeyChar == 0x08)
            {
                // backspace
                e.Handled = false;
            }
            else
            {
                // Setting Handled drops the character before the text box receives it.
                e.Handled = true;
            }
        }

        private void btnRefreshTopologyStatus_Click(object sender, EventArgs e)
        {
            this.RefreshTopologyStatus();
        }

        /// <summary>
        /// RefreshNetwork also calls this, so a failed read shows this error box each time the
        /// Setting tab is opened.
        /// </summary>
        private void RefreshTopologyStatus()
        {
            // topologyInfo starts as a default instance and is filled through the ref call. On
            // failure the four boxes keep their old values.
            TopologyStatus topologyInfo = new TopologyStatus();
            if (m_ecatSys.GetTopologyStatus(ref topologyInfo))
            {
                this.txbTotalSlaveCnt.Text = topologyInfo.TotalSlaveCount.ToString();
                this.txbRing0SlaveCnt.Text = topologyInfo.Ring0SlaveCcount.ToString();
                this.txbRing1SlaveCnt.Text = topologyInfo.Ring1SlaveCcount.ToString();
                this.txbTopologyScanBusy.Text = topologyInfo.ScanBusy.ToString();
            }
            else
            {
                MessageBox.Show("Refresh Topology Status Failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        private void btnRefreshCableRedundancyLinkStatus_Click(object sender, EventArgs e)
        {
            // Nothing happens when the system is not communicable, not even an error box.
            if (m_ecatSys.IsCommunicable)
            {
                bool isLinked = false;
                if (m_ecatSys.GetCableRedundancyLinkStatus(ref isLinked))
                {
                    this.txbCableRedundLinkStatus.Text = isLinked ? "Linked" : "Unlinked";
                }
                else
                {
                    MessageBox.Show("Refresh Cable Redundancy Link Status Failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// This only takes effect on a ListView that has OwnerDraw set and this handler attached.
        /// The text is centred vertically and left aligned in the sub-item bounds.
        /// </summary>
        private void ListView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // The item's fore color is used for the text, and no background is painted here.
            Color cellBackColor = e.Item.ForeColor;
            TextRenderer.DrawText(e.Graphics, e.SubItem.Text,
                              e.SubItem.Font, e.Bounds, cellBackColor,
                              TextFormatFlags.VerticalCenter);
        }

        /// <summary>
        /// Column 1 gets its own header color, and all other columns share the first one. The using
        /// block disposes the brush.
        /// </summary>
        private void ListView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // The white text is drawn after the fill, so it appears over either header colour,
            // centred both ways.
            Color headerBackColor = Color.FromArgb(101, 153, 255);
            if (e.ColumnIndex == 1)
            {
                headerBackColor = Color.FromArgb(101, 105, 224);
            }
            using (Brush brush = new SolidBrush(headerBackColor))
            {
                e.Graphics.FillRectangle(brush, e.Bounds);
            }

            TextRenderer.DrawText(e.Graphics, e.Header.Text,
                e.Font, e.Bounds, Color.White,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        /// <summary>
        /// A new view and presenter are created on every click, replacing the previous ones.
        /// </summary>
        private void btnTcpFsvSetting_Click(object sender, EventArgs e)
        {
            // The presenter is built before ShowDialog, which blocks this handler until the dialog
            // closes.
            m_tcpWatchDogFsvView = new TcpWatchDogFsvView();
            m_tcpWatchDogFsvPres = new TcpWatchDogFsvPres(m_tcpWatchDogFsvView, m_ecatSys);
            m_tcpWatchDogFsvView.ShowDialog();
        }

        /// <summary>
        /// The accepted range is 1..65535. Text that is empty, non-numeric or too large for Int32
        /// makes Convert.ToInt32 throw, and the catch shows the same range message. The timeout is
        /// sent before the enable flag, and both are attempted even if the first one fails.
        /// </summary>
        private void btnApplyFsv_Click(object sender, EventArgs e)
        {
            bool isSuccess;

            bool isEnable = this.chbxEnableFsv.Checked;

            // This starting value is either replaced by the parsed text or rejected before any
            // use.
            int timeoutValue = 1;
            int lowerBound = 1, upperBound = 65535;

            bool isValidInput = true;
            try
            {
                timeoutValue = Convert.ToInt32(this.txtFsvTimeout.Text);
                // For example, "30" passes, while "0" and "70000" fail the range test and show the
                // message.
                if (timeoutValue < lowerBound || timeoutValue > upperBound)
                {
                    isValidInput = false;
                }
            }
            catch (Exception)
            {
                isValidInput = false;
            }
            if (!isValidInput)
            {
                MessageBox.Show("The timeout value should be between " + lowerBound.ToString() +
                    " and " + upperBound.ToString() + "!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            isSuccess = m_ecatSys.SetFsvWdtTimeoutValue(timeoutValue);
            if (!isSuccess)
            {
                MessageBox.Show("Set FSV timeout value failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // isSuccess is overwritten here, so the success message and the refresh depend only on
            // the enable step.
            isSuccess = m_ecatSys.SetFsvWdtEnable(isEnable);
            if (!isSuccess)
            {
                MessageBox.Show("Set FSV enable failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if (isSuccess)
            {
                MessageBox.Show("Set FSV setting successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The refresh reads both values back, so the check box and the timeout box show
                // what the device now reports.
                RefreshFsvWdtSetting();
            }
        }

        /// <summary>
        /// The two reads are independent, so a failure of one still lets the other update.
        /// </summary>
        private void RefreshFsvWdtSetting()
        {
            bool isEnable = false;
            if (m_ecatSys.GetFsvWdtEnable(ref isEnable))
            {
                this.chbxEnableFsv.Checked = isEnable;
            }
            else
            {
                MessageBox.Show("Get FSV enable failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            int timeoutValue = 0;
            // A successful read overwrites any text typed into the timeout box that was not yet
            // applied.
            if (m_ecatSys.GetFsvWdtTimeoutValue(ref timeoutValue))
            {
                this.txtFsvTimeout.Text = timeoutValue.ToString();
            }
            else
            {
                MessageBox.Show("Get FSV timeout value failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows the device's host idle timeout as a plain unsigned number of seconds, matching the
        /// "second(s)" label. A failed read leaves the box unchanged.
        /// </summary>
        private void RefreshHostIdleTimeout()
        {
            uint timeout = 0;
            if (m_ecatSys.GetHostIdleTimeout(ref timeout))
            {
                this.txtHostIdleTimeout.Text = timeout.ToString();
            }
            else
            {
                MessageBox.Show("Get Host Idle timeout value failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The range is 0..65535 seconds, and 0 disables the timeout per the tooltip text.
        /// </summary>
        private void btnApplyHostIdleTime_Click(object sender, EventArgs e)
        {
            uint timeout = 0;
            uint lowerBound = 0, upperBound = 65535;

            bool isValidInput = true;
            try
            {
                // For example, "300" passes and "70000" fails the range test, while "" or "abc"
                // make Convert.ToUInt32 throw and fail through the catch.
                timeout = Convert.ToUInt32(this.txtHostIdleTimeout.Text);
                // For a uint the lower-bound test can never fail. Negative text such as "-1" makes
                // Convert.ToUInt32 throw OverflowException and lands in the catch instead.
                if (timeout < lowerBound || timeout > upperBound)
                {
                    isValidInput = false;
                }
            }
            catch (Exception)
            {
                isValidInput = false;
            }
            if (!isValidInput)
            {
                MessageBox.Show("The timeout value should be between " + lowerBound.ToString() +
                    " and " + upperBound.ToString() + "!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // After success the value is read back, so the box shows the device's stored value
            // rather than the typed text.
            if (m_ecatSys.SetHostIdleTimeout(timeout))
            {
                MessageBox.Show("Set Host Idle timeout value successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.RefreshHostIdleTimeout();
            }
            else
            {
                MessageBox.Show("Set Host Idle timeout value failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the timer created in InitializeComponent. Controls added to tab
            // pages at run time are released with the form through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// This is created first in InitializeComponent and is the container that Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The pages at design time, in order, are Information, Setting, Modbus Mapping,
        /// EtherNet/IP Mapping, Alarm, EtherCAT Mapping and Communication Diagnostics. The
        /// constructors and Load remove pages by model and firmware.
        /// </summary>
        private System.Windows.Forms.TabControl tabControlMain;
        /// <summary>
        /// This page holds the platform description and platform setting controls. The Setting-only
        /// constructor removes it.
        /// </summary>
        private System.Windows.Forms.TabPage tabInfomation;
        private System.Windows.Forms.TabPage tabSetting;
        private System.Windows.Forms.Button button1;
        private Advantech.IOUserCtl.PlatformInfoDescription platformInfoDescription;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox gbxNetwork;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// The box starts read-only, and only label4_DoubleClick clears that.
        /// </summary>
        private System.Windows.Forms.TextBox txtMacAddress;
        private System.Windows.Forms.Button btnApplyNetwork;
        private System.Windows.Forms.TabPage tabModbusAddressSetting;
        /// <summary>
        /// This timer has a 1000 ms interval and calls timer_Tick. InitializeComponent leaves it
        /// disabled.
        /// </summary>
        private System.Windows.Forms.Timer timerCableRedundancyLinkStatus;
        private System.Windows.Forms.GroupBox gbxResetConnection;
        private System.Windows.Forms.Button btnResetConnection;
        /// <summary>
        /// The Static button starts checked, so Static is the default until RefreshNetwork applies
        /// the device's mode.
        /// </summary>
        private System.Windows.Forms.RadioButton rdobtStatic;
        private System.Windows.Forms.RadioButton rdobtDhcp;
        /// <summary>
        /// This panel contains the MAC, IP, subnet and gateway boxes with their labels. Its Enabled
        /// state is set by ChangeIpConfigOption.
        /// </summary>
        private System.Windows.Forms.Panel panelNetworkSettingInfo;
        private System.Windows.Forms.TextBox txtDefaultGateway;
        private System.Windows.Forms.TextBox txtIPAddress;
        private System.Windows.Forms.TextBox txtSubnetAddress;
        private System.Windows.Forms.TabPage tabCommDiag;
        private System.Windows.Forms.TextBox txbBrilatia5070SwitchId;
        private System.Windows.Forms.Label lblSwitchId;
        /// <summary>
        /// This group holds the redundancy status, the link status, the enable/disable pair and the
        /// Topology Status box. Hiding it also hides the topology counts.
        /// </summary>
        private System.Windows.Forms.GroupBox gpxRedundant;
        private System.Windows.Forms.TextBox txbCableRedundLinkStatus;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rdoCableRedundDisable;
        private System.Windows.Forms.RadioButton rdoCableRedundEnable;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnCableRedundApply;
        private System.Windows.Forms.TextBox txbCableRedundStatus;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.PictureBox pbxSwitchIdTip;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txbRing0SlaveCnt;
        private System.Windows.Forms.TextBox txbTopologyScanBusy;
        private System.Windows.Forms.TextBox txbTotalSlaveCnt;
        private System.Windows.Forms.TextBox txbRing1SlaveCnt;
        private System.Windows.Forms.Button btnRefreshTopologyStatus;
        private System.Windows.Forms.GroupBox gbxSystemRestart;
        private System.Windows.Forms.Button btnSystemReset;
        private System.Windows.Forms.Button btnRefreshCableRedundancyStatus;
        private System.Windows.Forms.TabPage tabEthernetIp;
        /// <summary>
        /// This control raises the apply, firmware-label double-click and download events that the
        /// full constructor handles.
        /// </summary>
        private BrilatiaPlatformInfoSetting platformInfoSetting;
        private System.Windows.Forms.GroupBox gbxFsvSetting;
        /// <summary>
        /// The box starts with "30" and filters keystrokes through txt_KeyPress.
        /// </summary>
        private System.Windows.Forms.TextBox txtFsvTimeout;
        private System.Windows.Forms.Button btnTcpFsvSetting;
        private System.Windows.Forms.Button btnApplyFsv;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chbxEnableFsv;
        private System.Windows.Forms.TabPage tabEcatMapping;
        private System.Windows.Forms.TabPage tabAlarm;
        private System.Windows.Forms.GroupBox gpxHostIdleTimeout;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtHostIdleTimeout;
        private System.Windows.Forms.Button btnApplyHostIdleTime;
        private System.Windows.Forms.PictureBox pbxHostIdleTimeout;
        /// <summary>
        /// This panel holds the switch ID label, box and tip icon. RefreshNetwork hides the whole
        /// panel when the system is not communicable.
        /// </summary>
        private System.Windows.Forms.Panel panelSwitchID;
        private System.Windows.Forms.GroupBox gbxIpMode;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBrilatia5070));
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabInfomation = new System.Windows.Forms.TabPage();
            this.platformInfoDescription = new Advantech.IOUserCtl.PlatformInfoDescription();
            this.platformInfoSetting = new BrilatiaPlatformInfoSetting();
            this.tabSetting = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gpxHostIdleTimeout = new System.Windows.Forms.GroupBox();
            this.pbxHostIdleTimeout = new System.Windows.Forms.PictureBox();
            this.btnApplyHostIdleTime = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtHostIdleTimeout = new System.Windows.Forms.TextBox();
            this.gbxFsvSetting = new System.Windows.Forms.GroupBox();
            this.txtFsvTimeout = new System.Windows.Forms.TextBox();
            this.btnTcpFsvSetting = new System.Windows.Forms.Button();
            this.btnApplyFsv = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.chbxEnableFsv = new System.Windows.Forms.CheckBox();
            this.gbxSystemRestart = new System.Windows.Forms.GroupBox();
            this.btnSystemReset = new System.Windows.Forms.Button();
            this.gpxRedundant = new System.Windows.Forms.GroupBox();
            this.btnRefreshCableRedundancyStatus = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnRefreshTopologyStatus = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txbRing1SlaveCnt = new System.Windows.Forms.TextBox();
            this.txbRing0SlaveCnt = new System.Windows.Forms.TextBox();
            this.txbTopologyScanBusy = new System.Windows.Forms.TextBox();
            this.txbTotalSlaveCnt = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.btnCableRedundApply = new System.Windows.Forms.Button();
            this.txbCableRedundStatus = new System.Windows.Forms.TextBox();
            this.txbCableRedundLinkStatus = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rdoCableRedundDisable = new System.Windows.Forms.RadioButton();
            this.rdoCableRedundEnable = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.gbxResetConnection = new System.Windows.Forms.GroupBox();
            this.btnResetConnection = new System.Windows.Forms.Button();
            this.gbxNetwork = new System.Windows.Forms.GroupBox();
            this.gbxIpMode = new System.Windows.Forms.GroupBox();
            this.rdobtStatic = new System.Windows.Forms.RadioButton();
            this.rdobtDhcp = new System.Windows.Forms.RadioButton();
            this.panelSwitchID = new System.Windows.Forms.Panel();
            this.txbBrilatia5070SwitchId = new System.Windows.Forms.TextBox();
            this.pbxSwitchIdTip = new System.Windows.Forms.PictureBox();
            this.lblSwitchId = new System.Windows.Forms.Label();
            this.panelNetworkSettingInfo = new System.Windows.Forms.Panel();
            this.txtDefaultGateway = new System.Windows.Forms.TextBox();
            this.txtIPAddress = new System.Windows.Forms.TextBox();
            this.txtSubnetAddress = new System.Windows.Forms.TextBox();
            this.txtMacAddress = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnApplyNetwork = new System.Windows.Forms.Button();
            this.tabModbusAddressSetting = new System.Windows.Forms.TabPage();
            this.tabEthernetIp = new System.Windows.Forms.TabPage();
            this.tabAlarm = new System.Windows.Forms.TabPage();
            this.tabEcatMapping = new System.Windows.Forms.TabPage();
            this.tabCommDiag = new System.Windows.Forms.TabPage();
            this.button1 = new System.Windows.Forms.Button();
            this.timerCableRedundancyLinkStatus = new System.Windows.Forms.Timer(this.components);
            this.tabControlMain.SuspendLayout();
            this.tabInfomation.SuspendLayout();
            this.tabSetting.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gpxHostIdleTimeout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxHostIdleTimeout)).BeginInit();
            this.gbxFsvSetting.SuspendLayout();
            this.gbxSystemRestart.SuspendLayout();
            this.gpxRedundant.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gbxResetConnection.SuspendLayout();
            this.gbxNetwork.SuspendLayout();
            this.gbxIpMode.SuspendLayout();
            this.panelSwitchID.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSwitchIdTip)).BeginInit();
            this.panelNetworkSettingInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabInfomation);
            this.tabControlMain.Controls.Add(this.tabSetting);
            this.tabControlMain.Controls.Add(this.tabModbusAddressSetting);
            this.tabControlMain.Controls.Add(this.tabEthernetIp);
            this.tabControlMain.Controls.Add(this.tabAlarm);
            this.tabControlMain.Controls.Add(this.tabEcatMapping);
            this.tabControlMain.Controls.Add(this.tabCommDiag);
            this.tabControlMain.Location = new System.Drawing.Point(16, 16);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(598, 553);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.SelectedIndexChanged += new System.EventHandler(this.tabControlMain_SelectedIndexChanged);
            // 
            // tabInfomation
            // 
            this.tabInfomation.Controls.Add(this.platformInfoDescription);
            this.tabInfomation.Controls.Add(this.platformInfoSetting);
            this.tabInfomation.Location = new System.Drawing.Point(4, 23);
            this.tabInfomation.Name = "tabInfomation";
            this.tabInfomation.Padding = new System.Windows.Forms.Padding(3);
            this.tabInfomation.Size = new System.Drawing.Size(590, 526);
            this.tabInfomation.TabIndex = 0;
            this.tabInfomation.Text = "Information";
            this.tabInfomation.UseVisualStyleBackColor = true;
            // 
            // platformInfoDescription
            // 
            this.platformInfoDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.platformInfoDescription.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.platformInfoDescription.Location = new System.Drawing.Point(3, 262);
            this.platformInfoDescription.Name = "platformInfoDescription";
            this.platformInfoDescription.Size = new System.Drawing.Size(584, 261);
            this.platformInfoDescription.TabIndex = 1;
            // 
            // platformInfoSetting
            // 
            this.platformInfoSetting.Dock = System.Windows.Forms.DockStyle.Top;
            this.platformInfoSetting.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.platformInfoSetting.Location = new System.Drawing.Point(3, 3);
            this.platformInfoSetting.Name = "platformInfoSetting";
            this.platformInfoSetting.Size = new System.Drawing.Size(584, 259);
            this.platformInfoSetting.TabIndex = 2;
            // 
            // tabSetting
            // 
            this.tabSetting.Controls.Add(this.panel1);
            this.tabSetting.Location = new System.Drawing.Point(4, 23);
            this.tabSetting.Name = "tabSetting";
            this.tabSetting.Padding = new System.Windows.Forms.Padding(3);
            this.tabSetting.Size = new System.Drawing.Size(590, 526);
            this.tabSetting.TabIndex = 1;
            this.tabSetting.Text = "Setting";
            this.tabSetting.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gpxHostIdleTimeout);
            this.panel1.Controls.Add(this.gbxFsvSetting);
            this.panel1.Controls.Add(this.gbxSystemRestart);
            this.panel1.Controls.Add(this.gpxRedundant);
            this.panel1.Controls.Add(this.gbxResetConnection);
            this.panel1.Controls.Add(this.gbxNetwork);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(584, 520);
            this.panel1.TabIndex = 21;
            // 
            // gpxHostIdleTimeout
            // 
            this.gpxHostIdleTimeout.Controls.Add(this.pbxHostIdleTimeout);
            this.gpxHostIdleTimeout.Controls.Add(this.btnApplyHostIdleTime);
            this.gpxHostIdleTimeout.Controls.Add(this.label2);
            this.gpxHostIdleTimeout.Controls.Add(this.txtHostIdleTimeout);
            this.gpxHostIdleTimeout.Location = new System.Drawing.Point(3, 147);
            this.gpxHostIdleTimeout.Name = "gpxHostIdleTimeout";
            this.gpxHostIdleTimeout.Size = new System.Drawing.Size(283, 61);
            this.gpxHostIdleTimeout.TabIndex = 30;
            this.gpxHostIdleTimeout.TabStop = false;
            this.gpxHostIdleTimeout.Text = "Host Idle TImeout";
            this.gpxHostIdleTimeout.Visible = false;
            // 
            // pbxHostIdleTimeout
            // 
            this.pbxHostIdleTimeout.Image = ((System.Drawing.Image)(resources.GetObject("pbxHostIdleTimeout.Image")));
            this.pbxHostIdleTimeout.Location = new System.Drawing.Point(149, 23);
            this.pbxHostIdleTimeout.Name = "pbxHostIdleTimeout";
            this.pbxHostIdleTimeout.Size = new System.Drawing.Size(22, 18);
            this.pbxHostIdleTimeout.TabIndex = 60;
            this.pbxHostIdleTimeout.TabStop = false;
            // 
            // btnApplyHostIdleTime
            // 
            this.btnApplyHostIdleTime.Location = new System.Drawing.Point(177, 19);
            this.btnApplyHostIdleTime.Name = "btnApplyHostIdleTime";
            this.btnApplyHostIdleTime.Size = new System.Drawing.Size(100, 29);
            this.btnApplyHostIdleTime.TabIndex = 0;
            this.btnApplyHostIdleTime.Text = "Apply";
            this.btnApplyHostIdleTime.UseVisualStyleBackColor = true;
            this.btnApplyHostIdleTime.Click += new System.EventHandler(this.btnApplyHostIdleTime_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(91, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "second(s)";
            // 
            // txtHostIdleTimeout
            // 
            this.txtHostIdleTimeout.Location = new System.Drawing.Point(8, 22);
            this.txtHostIdleTimeout.Name = "txtHostIdleTimeout";
            this.txtHostIdleTimeout.Size = new System.Drawing.Size(79, 20);
            this.txtHostIdleTimeout.TabIndex = 0;
            // 
            // gbxFsvSetting
            // 
            this.gbxFsvSetting.Controls.Add(this.txtFsvTimeout);
            this.gbxFsvSetting.Controls.Add(this.btnTcpFsvSetting);
            this.gbxFsvSetting.Controls.Add(this.btnApplyFsv);
            this.gbxFsvSetting.Controls.Add(this.label1);
            this.gbxFsvSetting.Controls.Add(this.chbxEnableFsv);
            this.gbxFsvSetting.Location = new System.Drawing.Point(3, 215);
            this.gbxFsvSetting.Name = "gbxFsvSetting";
            this.gbxFsvSetting.Size = new System.Drawing.Size(578, 69);
            this.gbxFsvSetting.TabIndex = 29;
            this.gbxFsvSetting.TabStop = false;
            this.gbxFsvSetting.Text = "Fail Safe Value Setting";
            // 
            // txtFsvTimeout
            // 
            this.txtFsvTimeout.Location = new System.Drawing.Point(149, 39);
            this.txtFsvTimeout.Name = "txtFsvTimeout";
            this.txtFsvTimeout.Size = new System.Drawing.Size(128, 20);
            this.txtFsvTimeout.TabIndex = 4;
            this.txtFsvTimeout.Text = "30";
            this.txtFsvTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // btnTcpFsvSetting
            // 
            this.btnTcpFsvSetting.Location = new System.Drawing.Point(467, 30);
            this.btnTcpFsvSetting.Name = "btnTcpFsvSetting";
            this.btnTcpFsvSetting.Size = new System.Drawing.Size(100, 29);
            this.btnTcpFsvSetting.TabIndex = 3;
            this.btnTcpFsvSetting.Text = "Setting";
            this.btnTcpFsvSetting.UseVisualStyleBackColor = true;
            this.btnTcpFsvSetting.Click += new System.EventHandler(this.btnTcpFsvSetting_Click);
            // 
            // btnApplyFsv
            // 
            this.btnApplyFsv.Location = new System.Drawing.Point(331, 30);
            this.btnApplyFsv.Name = "btnApplyFsv";
            this.btnApplyFsv.Size = new System.Drawing.Size(100, 29);
            this.btnApplyFsv.TabIndex = 3;
            this.btnApplyFsv.Text = "Apply";
            this.btnApplyFsv.UseVisualStyleBackColor = true;
            this.btnApplyFsv.Click += new System.EventHandler(this.btnApplyFsv_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "Timeout (sec)";
            // 
            // chbxEnableFsv
            // 
            this.chbxEnableFsv.AutoSize = true;
            this.chbxEnableFsv.Location = new System.Drawing.Point(14, 20);
            this.chbxEnableFsv.Name = "chbxEnableFsv";
            this.chbxEnableFsv.Size = new System.Drawing.Size(157, 18);
            this.chbxEnableFsv.TabIndex = 0;
            this.chbxEnableFsv.Text = "Enable Communication FSV";
            this.chbxEnableFsv.UseVisualStyleBackColor = true;
            // 
            // gbxSystemRestart
            // 
            this.gbxSystemRestart.Controls.Add(this.btnSystemReset);
            this.gbxSystemRestart.Location = new System.Drawing.Point(452, 147);
            this.gbxSystemRestart.Name = "gbxSystemRestart";
            this.gbxSystemRestart.Size = new System.Drawing.Size(129, 61);
            this.gbxSystemRestart.TabIndex = 28;
            this.gbxSystemRestart.TabStop = false;
            this.gbxSystemRestart.Text = "System Restart";
            // 
            // btnSystemReset
            // 
            this.btnSystemReset.Location = new System.Drawing.Point(18, 19);
            this.btnSystemReset.Name = "btnSystemReset";
            this.btnSystemReset.Size = new System.Drawing.Size(100, 29);
            this.btnSystemReset.TabIndex = 0;
            this.btnSystemReset.Text = "Apply";
            this.btnSystemReset.UseVisualStyleBackColor = true;
            this.btnSystemReset.Click += new System.EventHandler(this.btnSystemReset_Click);
            // 
            // gpxRedundant
            // 
            this.gpxRedundant.Controls.Add(this.btnRefreshCableRedundancyStatus);
            this.gpxRedundant.Controls.Add(this.groupBox2);
            this.gpxRedundant.Controls.Add(this.btnCableRedundApply);
            this.gpxRedundant.Controls.Add(this.txbCableRedundStatus);
            this.gpxRedundant.Controls.Add(this.txbCableRedundLinkStatus);
            this.gpxRedundant.Controls.Add(this.panel2);
            this.gpxRedundant.Controls.Add(this.label9);
            this.gpxRedundant.Controls.Add(this.label10);
            this.gpxRedundant.Controls.Add(this.label8);
            this.gpxRedundant.Location = new System.Drawing.Point(3, 290);
            this.gpxRedundant.Name = "gpxRedundant";
            this.gpxRedundant.Size = new System.Drawing.Size(578, 224);
            this.gpxRedundant.TabIndex = 27;
            this.gpxRedundant.TabStop = false;
            this.gpxRedundant.Text = "Cable-Redundancy Setting";
            // 
            // btnRefreshCableRedundancyStatus
            // 
            this.btnRefreshCableRedundancyStatus.Location = new System.Drawing.Point(332, 51);
            this.btnRefreshCableRedundancyStatus.Name = "btnRefreshCableRedundancyStatus";
            this.btnRefreshCableRedundancyStatus.Size = new System.Drawing.Size(100, 29);
            this.btnRefreshCableRedundancyStatus.TabIndex = 0;
            this.btnRefreshCableRedundancyStatus.Text = "Refresh";
            this.btnRefreshCableRedundancyStatus.UseVisualStyleBackColor = true;
            this.btnRefreshCableRedundancyStatus.Click += new System.EventHandler(this.btnRefreshCableRedundancyLinkStatus_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnRefreshTopologyStatus);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.txbRing1SlaveCnt);
            this.groupBox2.Controls.Add(this.txbRing0SlaveCnt);
            this.groupBox2.Controls.Add(this.txbTopologyScanBusy);
            this.groupBox2.Controls.Add(this.txbTotalSlaveCnt);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Location = new System.Drawing.Point(6, 130);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(566, 88);
            this.groupBox2.TabIndex = 27;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Topology Status";
            // 
            // btnRefreshTopologyStatus
            // 
            this.btnRefreshTopologyStatus.Location = new System.Drawing.Point(461, 47);
            this.btnRefreshTopologyStatus.Name = "btnRefreshTopologyStatus";
            this.btnRefreshTopologyStatus.Size = new System.Drawing.Size(100, 29);
            this.btnRefreshTopologyStatus.TabIndex = 0;
            this.btnRefreshTopologyStatus.Text = "Refresh";
            this.btnRefreshTopologyStatus.UseVisualStyleBackColor = true;
            this.btnRefreshTopologyStatus.Click += new System.EventHandler(this.btnRefreshTopologyStatus_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(230, 62);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(123, 14);
            this.label13.TabIndex = 0;
            this.label13.Text = "Ring1 SubDevice Count:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(230, 28);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(123, 14);
            this.label12.TabIndex = 0;
            this.label12.Text = "Ring0 SubDevice Count:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(14, 62);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(63, 14);
            this.label14.TabIndex = 0;
            this.label14.Text = "Scan Busy:";
            // 
            // txbRing1SlaveCnt
            // 
            this.txbRing1SlaveCnt.Enabled = false;
            this.txbRing1SlaveCnt.Location = new System.Drawing.Point(358, 56);
            this.txbRing1SlaveCnt.Name = "txbRing1SlaveCnt";
            this.txbRing1SlaveCnt.Size = new System.Drawing.Size(78, 20);
            this.txbRing1SlaveCnt.TabIndex = 2;
            // 
            // txbRing0SlaveCnt
            // 
            this.txbRing0SlaveCnt.Enabled = false;
            this.txbRing0SlaveCnt.Location = new System.Drawing.Point(358, 22);
            this.txbRing0SlaveCnt.Name = "txbRing0SlaveCnt";
            this.txbRing0SlaveCnt.Size = new System.Drawing.Size(78, 20);
            this.txbRing0SlaveCnt.TabIndex = 2;
            // 
            // txbTopologyScanBusy
            // 
            this.txbTopologyScanBusy.Enabled = false;
            this.txbTopologyScanBusy.Location = new System.Drawing.Point(134, 56);
            this.txbTopologyScanBusy.Name = "txbTopologyScanBusy";
            this.txbTopologyScanBusy.Size = new System.Drawing.Size(78, 20);
            this.txbTopologyScanBusy.TabIndex = 2;
            // 
            // txbTotalSlaveCnt
            // 
            this.txbTotalSlaveCnt.Enabled = false;
            this.txbTotalSlaveCnt.Location = new System.Drawing.Point(134, 22);
            this.txbTotalSlaveCnt.Name = "txbTotalSlaveCnt";
            this.txbTotalSlaveCnt.Size = new System.Drawing.Size(78, 20);
            this.txbTotalSlaveCnt.TabIndex = 2;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(14, 28);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(118, 14);
            this.label11.TabIndex = 0;
            this.label11.Text = "Total SubDevice Count:";
            // 
            // btnCableRedundApply
            // 
            this.btnCableRedundApply.Location = new System.Drawing.Point(332, 92);
            this.btnCableRedundApply.Name = "btnCableRedundApply";
            this.btnCableRedundApply.Size = new System.Drawing.Size(100, 29);
            this.btnCableRedundApply.TabIndex = 3;
            this.btnCableRedundApply.Text = "Apply";
            this.btnCableRedundApply.UseVisualStyleBackColor = true;
            this.btnCableRedundApply.Click += new System.EventHandler(this.btnCableRedundApply_Click);
            // 
            // txbCableRedundStatus
            // 
            this.txbCableRedundStatus.Enabled = false;
            this.txbCableRedundStatus.Location = new System.Drawing.Point(149, 21);
            this.txbCableRedundStatus.Name = "txbCableRedundStatus";
            this.txbCableRedundStatus.Size = new System.Drawing.Size(128, 20);
            this.txbCableRedundStatus.TabIndex = 2;
            // 
            // txbCableRedundLinkStatus
            // 
            this.txbCableRedundLinkStatus.Enabled = false;
            this.txbCableRedundLinkStatus.Location = new System.Drawing.Point(149, 56);
            this.txbCableRedundLinkStatus.Name = "txbCableRedundLinkStatus";
            this.txbCableRedundLinkStatus.Size = new System.Drawing.Size(128, 20);
            this.txbCableRedundLinkStatus.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rdoCableRedundDisable);
            this.panel2.Controls.Add(this.rdoCableRedundEnable);
            this.panel2.Location = new System.Drawing.Point(143, 92);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(180, 32);
            this.panel2.TabIndex = 1;
            // 
            // rdoCableRedundDisable
            // 
            this.rdoCableRedundDisable.AutoSize = true;
            this.rdoCableRedundDisable.Location = new System.Drawing.Point(102, 2);
            this.rdoCableRedundDisable.Name = "rdoCableRedundDisable";
            this.rdoCableRedundDisable.Size = new System.Drawing.Size(60, 18);
            this.rdoCableRedundDisable.TabIndex = 0;
            this.rdoCableRedundDisable.TabStop = true;
            this.rdoCableRedundDisable.Text = "Disable";
            this.rdoCableRedundDisable.UseVisualStyleBackColor = true;
            // 
            // rdoCableRedundEnable
            // 
            this.rdoCableRedundEnable.AutoSize = true;
            this.rdoCableRedundEnable.Location = new System.Drawing.Point(6, 2);
            this.rdoCableRedundEnable.Name = "rdoCableRedundEnable";
            this.rdoCableRedundEnable.Size = new System.Drawing.Size(57, 18);
            this.rdoCableRedundEnable.TabIndex = 0;
            this.rdoCableRedundEnable.TabStop = true;
            this.rdoCableRedundEnable.Text = "Enable";
            this.rdoCableRedundEnable.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(14, 58);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(93, 14);
            this.label9.TabIndex = 0;
            this.label9.Text = "Cable Link Status:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(14, 92);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(43, 14);
            this.label10.TabIndex = 0;
            this.label10.Text = "Setting:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(14, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 14);
            this.label8.TabIndex = 0;
            this.label8.Text = "Current Status:";
            // 
            // gbxResetConnection
            // 
            this.gbxResetConnection.Controls.Add(this.btnResetConnection);
            this.gbxResetConnection.Location = new System.Drawing.Point(292, 147);
            this.gbxResetConnection.Name = "gbxResetConnection";
            this.gbxResetConnection.Size = new System.Drawing.Size(154, 61);
            this.gbxResetConnection.TabIndex = 25;
            this.gbxResetConnection.TabStop = false;
            this.gbxResetConnection.Text = "Device Topology Rescan ";
            // 
            // btnResetConnection
            // 
            this.btnResetConnection.Location = new System.Drawing.Point(42, 19);
            this.btnResetConnection.Name = "btnResetConnection";
            this.btnResetConnection.Size = new System.Drawing.Size(100, 29);
            this.btnResetConnection.TabIndex = 0;
            this.btnResetConnection.Text = "Apply";
            this.btnResetConnection.UseVisualStyleBackColor = true;
            this.btnResetConnection.Click += new System.EventHandler(this.btnRescanConnection_Click);
            // 
            // gbxNetwork
            // 
            this.gbxNetwork.Controls.Add(this.gbxIpMode);
            this.gbxNetwork.Controls.Add(this.panelSwitchID);
            this.gbxNetwork.Controls.Add(this.panelNetworkSettingInfo);
            this.gbxNetwork.Controls.Add(this.btnApplyNetwork);
            this.gbxNetwork.Location = new System.Drawing.Point(3, 3);
            this.gbxNetwork.Name = "gbxNetwork";
            this.gbxNetwork.Size = new System.Drawing.Size(578, 138);
            this.gbxNetwork.TabIndex = 20;
            this.gbxNetwork.TabStop = false;
            this.gbxNetwork.Text = "Network";
            // 
            // gbxIpMode
            // 
            this.gbxIpMode.Controls.Add(this.rdobtStatic);
            this.gbxIpMode.Controls.Add(this.rdobtDhcp);
            this.gbxIpMode.Location = new System.Drawing.Point(331, 47);
            this.gbxIpMode.Name = "gbxIpMode";
            this.gbxIpMode.Size = new System.Drawing.Size(236, 49);
            this.gbxIpMode.TabIndex = 28;
            this.gbxIpMode.TabStop = false;
            this.gbxIpMode.Text = "IP Mode";
            // 
            // rdobtStatic
            // 
            this.rdobtStatic.AutoSize = true;
            this.rdobtStatic.Checked = true;
            this.rdobtStatic.Location = new System.Drawing.Point(7, 19);
            this.rdobtStatic.Name = "rdobtStatic";
            this.rdobtStatic.Size = new System.Drawing.Size(52, 18);
            this.rdobtStatic.TabIndex = 0;
            this.rdobtStatic.TabStop = true;
            this.rdobtStatic.Text = "Static";
            this.rdobtStatic.UseVisualStyleBackColor = true;
            this.rdobtStatic.CheckedChanged += new System.EventHandler(this.rdobtStatic_CheckedChanged);
            // 
            // rdobtDhcp
            // 
            this.rdobtDhcp.AutoSize = true;
            this.rdobtDhcp.Location = new System.Drawing.Point(65, 19);
            this.rdobtDhcp.Name = "rdobtDhcp";
            this.rdobtDhcp.Size = new System.Drawing.Size(52, 18);
            this.rdobtDhcp.TabIndex = 1;
            this.rdobtDhcp.Text = "DHCP";
            this.rdobtDhcp.UseVisualStyleBackColor = true;
            this.rdobtDhcp.CheckedChanged += new System.EventHandler(this.rdobtDhcp_CheckedChanged);
            // 
            // panelSwitchID
            // 
            this.panelSwitchID.Controls.Add(this.txbBrilatia5070SwitchId);
            this.panelSwitchID.Controls.Add(this.pbxSwitchIdTip);
            this.panelSwitchID.Controls.Add(this.lblSwitchId);
            this.panelSwitchID.Location = new System.Drawing.Point(331, 106);
            this.panelSwitchID.Name = "panelSwitchID";
            this.panelSwitchID.Size = new System.Drawing.Size(241, 27);
            this.panelSwitchID.TabIndex = 60;
            // 
            // txbBrilatia5070SwitchId
            // 
            this.txbBrilatia5070SwitchId.Enabled = false;
            this.txbBrilatia5070SwitchId.Location = new System.Drawing.Point(135, 3);
            this.txbBrilatia5070SwitchId.Name = "txbBrilatia5070SwitchId";
            this.txbBrilatia5070SwitchId.Size = new System.Drawing.Size(74, 20);
            this.txbBrilatia5070SwitchId.TabIndex = 58;
            // 
            // pbxSwitchIdTip
            // 
            this.pbxSwitchIdTip.Image = ((System.Drawing.Image)(resources.GetObject("pbxSwitchIdTip.Image")));
            this.pbxSwitchIdTip.Location = new System.Drawing.Point(213, 5);
            this.pbxSwitchIdTip.Name = "pbxSwitchIdTip";
            this.pbxSwitchIdTip.Size = new System.Drawing.Size(22, 18);
            this.pbxSwitchIdTip.TabIndex = 59;
            this.pbxSwitchIdTip.TabStop = false;
            // 
            // lblSwitchId
            // 
            this.lblSwitchId.AutoSize = true;
            this.lblSwitchId.Location = new System.Drawing.Point(4, 5);
            this.lblSwitchId.Name = "lblSwitchId";
            this.lblSwitchId.Size = new System.Drawing.Size(118, 14);
            this.lblSwitchId.TabIndex = 56;
            this.lblSwitchId.Text = "BRILATIA-5070 Switch ID:";
            this.lblSwitchId.DoubleClick += new System.EventHandler(this.label4_DoubleClick);
            // 
            // panelNetworkSettingInfo
            // 
            this.panelNetworkSettingInfo.Controls.Add(this.txtDefaultGateway);
            this.panelNetworkSettingInfo.Controls.Add(this.txtIPAddress);
            this.panelNetworkSettingInfo.Controls.Add(this.txtSubnetAddress);
            this.panelNetworkSettingInfo.Controls.Add(this.txtMacAddress);
            this.panelNetworkSettingInfo.Controls.Add(this.label7);
            this.panelNetworkSettingInfo.Controls.Add(this.label6);
            this.panelNetworkSettingInfo.Controls.Add(this.label5);
            this.panelNetworkSettingInfo.Controls.Add(this.label4);
            this.panelNetworkSettingInfo.Location = new System.Drawing.Point(6, 16);
            this.panelNetworkSettingInfo.Name = "panelNetworkSettingInfo";
            this.panelNetworkSettingInfo.Size = new System.Drawing.Size(320, 119);
            this.panelNetworkSettingInfo.TabIndex = 57;
            // 
            // txtDefaultGateway
            // 
            this.txtDefaultGateway.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDefaultGateway.Location = new System.Drawing.Point(143, 92);
            this.txtDefaultGateway.Name = "txtDefaultGateway";
            this.txtDefaultGateway.Size = new System.Drawing.Size(128, 20);
            this.txtDefaultGateway.TabIndex = 59;
            // 
            // txtIPAddress
            // 
            this.txtIPAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIPAddress.Location = new System.Drawing.Point(143, 31);
            this.txtIPAddress.Name = "txtIPAddress";
            this.txtIPAddress.Size = new System.Drawing.Size(128, 20);
            this.txtIPAddress.TabIndex = 57;
            // 
            // txtSubnetAddress
            // 
            this.txtSubnetAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSubnetAddress.Location = new System.Drawing.Point(143, 61);
            this.txtSubnetAddress.Name = "txtSubnetAddress";
            this.txtSubnetAddress.Size = new System.Drawing.Size(128, 20);
            this.txtSubnetAddress.TabIndex = 58;
            // 
            // txtMacAddress
            // 
            this.txtMacAddress.Location = new System.Drawing.Point(143, 4);
            this.txtMacAddress.Name = "txtMacAddress";
            this.txtMacAddress.ReadOnly = true;
            this.txtMacAddress.Size = new System.Drawing.Size(128, 20);
            this.txtMacAddress.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 96);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(89, 14);
            this.label7.TabIndex = 53;
            this.label7.Text = "Default Gateway";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 67);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(69, 14);
            this.label6.TabIndex = 54;
            this.label6.Text = "Subnet Mask";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 38);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 14);
            this.label5.TabIndex = 55;
            this.label5.Text = "IP Address";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 14);
            this.label4.TabIndex = 56;
            this.label4.Text = "MAC Address";
            this.label4.DoubleClick += new System.EventHandler(this.label4_DoubleClick);
            // 
            // btnApplyNetwork
            // 
            this.btnApplyNetwork.Location = new System.Drawing.Point(467, 14);
            this.btnApplyNetwork.Name = "btnApplyNetwork";
            this.btnApplyNetwork.Size = new System.Drawing.Size(100, 29);
            this.btnApplyNetwork.TabIndex = 5;
            this.btnApplyNetwork.Text = "Apply";
            this.btnApplyNetwork.Click += new System.EventHandler(this.btnApplyNetwork_Click);
            // 
            // tabModbusAddressSetting
            // 
            this.tabModbusAddressSetting.Location = new System.Drawing.Point(4, 22);
            this.tabModbusAddressSetting.Name = "tabModbusAddressSetting";
            this.tabModbusAddressSetting.Padding = new System.Windows.Forms.Padding(3);
            this.tabModbusAddressSetting.Size = new System.Drawing.Size(590, 527);
            this.tabModbusAddressSetting.TabIndex = 2;
            this.tabModbusAddressSetting.Text = "Modbus Mapping";
            this.tabModbusAddressSetting.UseVisualStyleBackColor = true;
            // 
            // tabEthernetIp
            // 
            this.tabEthernetIp.Location = new System.Drawing.Point(4, 22);
            this.tabEthernetIp.Name = "tabEthernetIp";
            this.tabEthernetIp.Size = new System.Drawing.Size(590, 527);
            this.tabEthernetIp.TabIndex = 4;
            this.tabEthernetIp.Text = "EtherNet/IP Mapping";
            this.tabEthernetIp.UseVisualStyleBackColor = true;
            // 
            // tabAlarm
            // 
            this.tabAlarm.Location = new System.Drawing.Point(4, 22);
            this.tabAlarm.Name = "tabAlarm";
            this.tabAlarm.Size = new System.Drawing.Size(590, 527);
            this.tabAlarm.TabIndex = 6;
            this.tabAlarm.Text = "Alarm";
            this.tabAlarm.UseVisualStyleBackColor = true;
            // 
            // tabEcatMapping
            // 
            this.tabEcatMapping.Location = new System.Drawing.Point(4, 22);
            this.tabEcatMapping.Name = "tabEcatMapping";
            this.tabEcatMapping.Size = new System.Drawing.Size(590, 527);
            this.tabEcatMapping.TabIndex = 5;
            this.tabEcatMapping.Text = "EtherCAT Mapping";
            this.tabEcatMapping.UseVisualStyleBackColor = true;
            // 
            // tabCommDiag
            // 
            this.tabCommDiag.Location = new System.Drawing.Point(4, 22);
            this.tabCommDiag.Name = "tabCommDiag";
            this.tabCommDiag.Size = new System.Drawing.Size(590, 527);
            this.tabCommDiag.TabIndex = 3;
            this.tabCommDiag.Text = "Communication Diagnostics";
            this.tabCommDiag.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(161, 103);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // timerCableRedundancyLinkStatus
            // 
            this.timerCableRedundancyLinkStatus.Interval = 1000;
            this.timerCableRedundancyLinkStatus.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // FormBrilatia5070
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(627, 581);
            this.Controls.Add(this.tabControlMain);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormBrilatia5070";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FormBrilatia5070_Load);
            this.tabControlMain.ResumeLayout(false);
            this.tabInfomation.ResumeLayout(false);
            this.tabSetting.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.gpxHostIdleTimeout.ResumeLayout(false);
            this.gpxHostIdleTimeout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxHostIdleTimeout)).EndInit();
            this.gbxFsvSetting.ResumeLayout(false);
            this.gbxFsvSetting.PerformLayout();
            this.gbxSystemRestart.ResumeLayout(false);
            this.gpxRedundant.ResumeLayout(false);
            this.gpxRedundant.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.gbxResetConnection.ResumeLayout(false);
            this.gbxNetwork.ResumeLayout(false);
            this.gbxIpMode.ResumeLayout(false);
            this.gbxIpMode.PerformLayout();
            this.panelSwitchID.ResumeLayout(false);
            this.panelSwitchID.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSwitchIdTip)).EndInit();
            this.panelNetworkSettingInfo.ResumeLayout(false);
            this.panelNetworkSettingInfo.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
