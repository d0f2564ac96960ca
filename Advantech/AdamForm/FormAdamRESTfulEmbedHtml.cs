/*
 * Hosts a device's web configuration page in an embedded browser and keeps the shared device lists
 * in step with changes the page reports. The constructor reads one entry from two parallel lists,
 * builds the config URL and calls LoadHtmlPage, which starts a background worker that navigates
 * and waits for DocumentCompleted, while a timer started on each navigation can cancel the wait.
 * When loading ends normally, the login fields are filled and, with a stored password, the page's
 * submit button is clicked. Page script calls UtSyncCallBackFun, which wraps the payload in XML
 * and dispatches to handlers that check the MAC, then copy values into the local object and the
 * list entry, clear a stored password, or show a wait dialog and raise NetworkSettingChanged so
 * the device can be found again. The toolbar adds account switching, a device info drop-down, a QR
 * code, SSH and a Wi-Fi site survey.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections;
using System.ComponentModel;
using Advantech.Adam;
using System.Security.Permissions;
using System.IO;
using System.Threading;
using Advantech.Common;
using System.Drawing;

namespace Advantech.AdamForm {
    /// <summary>
    /// COM visibility is required because the form itself is handed to the browser as
    /// ObjectForScripting, so page script can call UtSyncCallBackFun.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public class FormAdamRESTfulEmbedHtml : Form {
        /// <summary>
        /// Set only while InvokeUdpSearchWithMacInfo shows the modal wait dialog, and reset to null
        /// once it is disposed.
        /// </summary>
        private FormWait wait;
        private TreeView tcpTree;

        private StatusStrip m_statusBarMain;
        /// <summary>
        /// Parallel lists shared with the caller; the entry at m_iIndex in each describes the
        /// device shown here, and the update handlers write changed values back into that adamList
        /// entry.
        /// </summary>
        private ArrayList adamList, adamNetList;

        /// <summary>
        /// Navigation timeout in milliseconds, copied into timerTimeOut.Interval.
        /// </summary>
        private int m_iIndex, m_iPortNumber, m_iNavigateTimeout = 20000;
        /// <summary>
        /// m_szDeviceConfigWebSiteUrl is built once in the constructor, and every navigation, QR
        /// code and device info link uses it; m_szLoginId is the account name written into the
        /// page's ACT0 field.
        /// </summary>
        private string m_szDeviceIP, m_szDeviceConfigWebSiteUrl, m_szLoginId;
        /// <summary>
        /// m_bTimeoutOnNavigation is cleared when DoWork starts and set by the timer tick;
        /// mCompleted is reset by LoadHtmlPage and set by DocumentCompleted, and both flags are
        /// read by the worker loop, RunWorkerCompleted and FormClosing.
        /// </summary>
        private bool m_bTimeoutOnNavigation, mCompleted;

        /// <summary>
        /// Taken from adamList[m_iIndex] in the constructor; the handlers receive it by ref, change
        /// it, then mirror each change into the list entry.
        /// </summary>
        private Advantech.Adam.AdamInformation m_adamObject;
        /// <summary>
        /// Holds the account type and stored password used for auto-login; the account menu
        /// handlers rewrite both.
        /// </summary>
        private AdamNetInfo m_adamNetInfoObject;

        /// <summary>
        /// Loaded after a timeout, and excluded by the Navigating handler so it never starts the
        /// timeout timer.
        /// </summary>
        private const string EMPTY_URL = "about:blank";

        /// <summary>
        /// Element ids looked up in the loaded page: ACT0 receives the account name, PWD0 the
        /// password, and APY0 is clicked to submit.
        /// </summary>
        private const string FIELD_ID = "ACT0";
        private const string FIELD_PW = "PWD0";
        private const string FIELD_APY = "APY0";
        /// <summary>
        /// Account names written into ACT0, chosen from the stored user type or the account menu.
        /// </summary>
        private const string FIELD_ROOT = "root";
        private const string FIELD_ADMIN = "admin";
        private const string FIELD_USER = "user";

        /// <summary>
        /// URI names compared after UtSyncCallBackFun strips every slash, so "/net_basic/" also
        /// matches CALLBACK_NET_BASIC.
        /// </summary>
        private const string CALLBACK_NET_BASIC = "net_basic";
        private const string CALLBACK_NET_CONFIG = "net_config";
        private const string CALLBACK_PROFILE = "profile";
        private const string CALLBACK_SYS_INFO = "sys_info";
        private const string CALLBACK_SYS_CONTROL = "control";
        private const string CALLBACK_WLAN_CONFIG = "wlan_config";

        /// <summary>
        /// Compared with HardwareType[1]; a match makes network changes go through rediscovery
        /// instead of local updates.
        /// </summary>
        private const int HW_WIFI_TYPE_MODULE = 0x02;

        /// <summary>
        /// Subscribers receive a six-byte copy of the device MAC after the wait dialog closes, so
        /// they can search for the device again.
        /// </summary>
        public delegate void EventHandler_NetworkSettingChanged(byte[] byMac);
        public event EventHandler_NetworkSettingChanged NetworkSettingChanged;

        /// <summary>
        /// Compared with the DHCP value in net_basic; 1 means the device takes its address from
        /// DHCP.
        /// </summary>
        public enum EthernetMode : int {
            Static = 0,
            DHCP = 1
        }

        /// <summary>
        /// The lists come in by ref and the form keeps the references, so updates here are seen by
        /// the caller; i_iIndex must be valid in both lists.
        /// </summary>
        public FormAdamRESTfulEmbedHtml(ref StatusStrip statusBarMain, ref TreeView tree,
                                        ref ArrayList adamList, ref ArrayList adamNetList,
                                        int i_iIndex, bool bUnderFavoriteGroup) {
            // Controls must exist before the browser, status bar and toolbar settings below are
            // applied.
            InitializeComponent();

            // The account selector is hidden when the form is opened under the favorite group.
            if (bUnderFavoriteGroup) {
                this.accountDropDownButton.Visible = false;
            }

            // Dropping files, the context menu and browser shortcuts are turned off so the user
            // cannot leave the config page through the browser's own controls.
            this.embedWebBrowser.AllowWebBrowserDrop = false;
            this.embedWebBrowser.IsWebBrowserContextMenuEnabled = false;
            this.embedWebBrowser.WebBrowserShortcutsEnabled = false;
            // Exposes this form's public members to script on the loaded page.
            this.embedWebBrowser.ObjectForScripting = this;

            this.m_statusBarMain = statusBarMain;
            // Status item 2 carries this form's browser notice and is cleared on open and close.
            this.m_statusBarMain.Items[2].Text = string.Empty;
            this.tcpTree = tree;

            // The timer interval must be set before any navigation, since the Navigating handler
            // starts the timer.
            this.timerTimeOut.Interval = this.m_iNavigateTimeout;

            this.adamList = adamList;
            this.adamNetList = adamNetList;
            this.m_iIndex = i_iIndex;
            // Casts throw if an entry holds another type; both objects are kept for the whole life
            // of the form.
            this.m_adamObject = (Advantech.Adam.AdamInformation)adamList[m_iIndex];
            this.m_adamNetInfoObject = (AdamNetInfo)adamNetList[m_iIndex];
            this.m_iPortNumber = m_adamObject.PortNumber;
            this.m_szDeviceIP = string.Format("{0}.{1}.{2}.{3}", m_adamObject.IP[0], m_adamObject.IP[1], m_adamObject.IP[2], m_adamObject.IP[3]);
            switch (m_adamObject.DeviceID[0]) {
                case 103:
                    this.m_szDeviceConfigWebSiteUrl = "https://" + this.m_szDeviceIP + ":" + this.m_iPortNumber.ToString() + "/config";
                    break;
                case 86:
                    this.m_szDeviceConfigWebSiteUrl = "https://" + this.m_szDeviceIP + ":" + this.m_iPortNumber.ToString() + "/config";
                    break;
                default:
                    this.m_szDeviceConfigWebSiteUrl = "http://" + this.m_szDeviceIP + ":" + this.m_iPortNumber.ToString() + "/config";
                    break;
            }

            // Runs before the page load so the status notice is in place while the worker is still
            // navigating.
            CheckInternetExplorerVersion();
            // The argument is not used for navigation; DoWork always navigates to
            // m_szDeviceConfigWebSiteUrl.
            LoadHtmlPage(m_szDeviceConfigWebSiteUrl);

            ((TextBox)this.toolStripTxtLoginPw.Control).PasswordChar = '*';
            // The animation is shown only while LoadHtmlPage has a load running and is hidden
            // again when the worker ends.
            this.pictureBox.Image = Advantech.AdamForm.Properties.Resources.Animation;

            // Site survey is offered only when HardwareType[1] is 0x02 and both WirelessMode and
            // ModuleStatus[1] are 0.
            if ((this.m_adamObject.HardwareType[1] == HW_WIFI_TYPE_MODULE) &&
                (this.m_adamObject.WirelessMode == 0x00) &&
                (this.m_adamObject.ModuleStatus[1] == 0x00)) {
                this.toolStripBtnWifiSiteSurvey.Visible = true;
            }
            else {
                this.toolStripBtnWifiSiteSurvey.Visible = false;
            }

            // The SSH button is kept only for device ID 86, one of the https device IDs.
            if (this.m_adamObject.DeviceID[0] != 86) {
                this.toolStripBtnSSH.Visible = false;
            }
        }

        /// <summary>
        /// Entry point the page's script calls through ObjectForScripting. The URI has its slashes
        /// stripped and becomes the wrapping element name, so "/net_basic" plus a body gives
        /// "&lt;net_basic&gt;body&lt;/net_basic&gt;". URIs not matched below are ignored.
        /// </summary>
        public void UtSyncCallBackFun(string strURI, string strJson2Xml) {
            //remove the "/" symbols in a URI string.
            strURI = strURI.Replace("/", "");
            //put the coded message in XML string.
            strJson2Xml = "<" + strURI + ">" + strJson2Xml + "</" + strURI + ">";

            //decide the JSON for which URI.
            switch (strURI.Trim()) {
                // Each handler parses the wrapped XML into its structure through
                // web_resource.GetHttpUrlProfile and acts only when the parse succeeds and the MAC
                // matches this device.
                case CALLBACK_NET_BASIC:
                    UpdateAdamObjectNetBasicInfo(strJson2Xml, ref m_adamObject);
                    break;
                case CALLBACK_NET_CONFIG:
                    UpdateAdamObjectNetAppInfo(strJson2Xml, ref m_adamObject);
                    break;
                case CALLBACK_PROFILE:
                    UpdateAdamObjectFwVer(strJson2Xml, ref m_adamObject);
                    break;
                case CALLBACK_SYS_INFO:
                    UpdateAdamObjectDeviceInfo(strJson2Xml, ref m_adamObject);
                    break;
                case CALLBACK_SYS_CONTROL:
                    UpdateAdamObjectSysControl(strJson2Xml, ref m_adamObject);
                    break;
                case CALLBACK_WLAN_CONFIG:
                    UpdateAdamObjectWlanConfig(strJson2Xml, ref m_adamObject);
                    break;
            }
        }

        /// <summary>
        /// Matches the page's MAC text against "XX-XX-XX-XX-XX-XX" in upper-case hex, for example
        /// "00-D0-C9-0A-1B-2C". Only the incoming side is trimmed, and the comparison is
        /// case-sensitive. Every update handler checks this first, so data for another device is
        /// dropped.
        /// </summary>
        private bool CheckMacAddr(string iMacAddress, AdamInformation adamObject) {
            // adamObject.Mac needs at least six bytes; only the first six are compared.
            bool bRet = false;
            byte[] byMac = adamObject.Mac;
            string szMac = string.Empty;

            szMac = byMac[0].ToString("X02") + '-' + byMac[1].ToString("X02") + '-' + byMac[2].ToString("X02") + '-' +
                    byMac[3].ToString("X02") + '-' + byMac[4].ToString("X02") + '-' + byMac[5].ToString("X02");

            // The locally built string is already upper case, so page text in lower case such as
            // "00-d0-..." does not match.
            if (iMacAddress.Trim() == szMac) {
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// Any wlan_config change for this MAC triggers a rediscovery after 10000.
        /// </summary>
        private void UpdateAdamObjectWlanConfig(string strResourceXml, ref Advantech.Adam.AdamInformation adamObject) {
            // Passed to FormWait as its wait value before rediscovery.
            int i_intWaitSecond = 10000;
            web_resource.wlan_config structProfile = new web_resource.wlan_config();

            // A false result leaves the device untouched and raises no event.
            bool bRet = web_resource.GetHttpUrlProfile(strResourceXml, out structProfile);

            if (bRet) {
                if (CheckMacAddr(structProfile.MAC, adamObject)) {
                    InvokeUdpSearchWithMacInfo(adamObject, i_intWaitSecond);
                }
            }
        }

        /// <summary>
        /// A factory reset (RFD) waits 20000 and a reset (Rst) waits 10000 before rediscovery. A
        /// password change only clears the stored password, so the next page load does not
        /// auto-submit the old one.
        /// </summary>
        private void UpdateAdamObjectSysControl(string strResourceXml, ref Advantech.Adam.AdamInformation adamObject) {
            // Default wait; the reset branches below set their own value.
            int i_intWaitSecond = 10000;
            web_resource.sys_control structProfile = new web_resource.sys_control();
            bool bRet = web_resource.GetHttpUrlProfile(strResourceXml, out structProfile);

            if (bRet) {
                if (CheckMacAddr(structProfile.MAC, adamObject)) {
                    // The checks are exclusive and ordered: a payload with RFD=1 and Rst=1 takes
                    // only the 20000 path, and a password in the same payload is then ignored.
                    if (structProfile.RFD > 0) {
                        i_intWaitSecond = 20000;
                        InvokeUdpSearchWithMacInfo(adamObject, i_intWaitSecond);
                    }
                    else if (structProfile.Rst > 0) {
                        i_intWaitSecond = 10000;
                        InvokeUdpSearchWithMacInfo(adamObject, i_intWaitSecond);
                    }
                    else if (structProfile.Pw != null && structProfile.Pw != string.Empty) {//this is change Password
                        ((AdamNetInfo)adamNetList[m_iIndex]).Password = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the four FwVer bytes from the page's version text, and only when it differs
        /// from the local text. With FwVer {'A',0x1,0x05,0x10} the text is "A1.05 B10". Parsing
        /// "A1.05B10" (spaces removed) takes "10" as byte 3, cuts to "A1.05" and takes "05" as byte
        /// 2. It then cuts to "A1", uses 'A' as byte 0 and hex "1" as byte 1. A text too short or
        /// not hex throws, and the catch leaves FwVer unchanged.
        /// </summary>
        private void UpdateAdamObjectFwVer(string strResourceXml, ref Advantech.Adam.AdamInformation adamObject) {
            web_resource.profile structProfile = new web_resource.profile();
            bool bRet = web_resource.GetHttpUrlProfile(strResourceXml, out structProfile);


            if (bRet) {
                if (CheckMacAddr(structProfile.MAC, adamObject)) {
                    // Text from the page such as "A1.05 B10"; it is compared with the local value
                    // before any parse.
                    string fw_version = structProfile.Dev.FwVer;
                    // Same format as the Device Info drop-down, so equal versions skip the parse.
                    if (string.Format("{0}{1:X}.{2:X2} B{3:X2}", ((char)adamObject.FwVer[0]).ToString(), adamObject.FwVer[1],
                                                                adamObject.FwVer[2], adamObject.FwVer[3]) != fw_version) {
                        try {
                            byte[] version_bytes = new byte[4];
                            fw_version = fw_version.Replace(" ", "");
                            // Convert.ToByte with base 16 turns "10" into 0x10; a non-hex pair
                            // throws into the catch below.
                            version_bytes[3] = System.Convert.ToByte(fw_version.Substring(fw_version.Length - 2, 2), 16);
                            // Removing three characters drops the two digits and the separator
                            // before them, e.g. "A1.05B10" becomes "A1.05".
                            fw_version = fw_version.Substring(0, fw_version.Length - 3);
                            version_bytes[2] = System.Convert.ToByte(fw_version.Substring(fw_version.Length - 2, 2), 16);
                            fw_version = fw_version.Substring(0, fw_version.Length - 3);

                            // The first character is stored as its character code, so 'A' becomes
                            // 65.
                            char[] main_version = fw_version.Substring(0, 1).ToCharArray();
                            version_bytes[0] = System.Convert.ToByte(main_version[0]);

                            fw_version = fw_version.Substring(1);
                            // Everything after the letter is read as one hex byte, so "1" gives
                            // 0x01 and "1A" gives 0x1A.
                            version_bytes[1] = System.Convert.ToByte(fw_version, 16);

                            // The new array replaces FwVer only after all four bytes parsed, so a
                            // throw part-way leaves the old version.
                            adamObject.FwVer = version_bytes;
                            ((Advantech.Adam.AdamInformation)adamList[m_iIndex]).FwVer = adamObject.FwVer;
                        }
                        catch { }
                    }
                }
            }
        }

        /// <summary>
        /// Name and description are compared and copied independently, so one can change without
        /// the other.
        /// </summary>
        private void UpdateAdamObjectDeviceInfo(string strResourceXml, ref Advantech.Adam.AdamInformation adamObject) {
            web_resource.sys_info structProfile = new web_resource.sys_info();
            bool bRet = web_resource.GetHttpUrlProfile(strResourceXml, out structProfile);

            if (bRet) {
                if (CheckMacAddr(structProfile.MAC, adamObject)) {
                    // A rename also updates the selected tree node text in the form
                    // "a.b.c.d-[name]".
                    if (structProfile.Nm != adamObject.DeviceName) {
                        adamObject.DeviceName = structProfile.Nm;
                        ((Advantech.Adam.AdamInformation)adamList[m_iIndex]).DeviceName = adamObject.DeviceName;
                        tcpTree.SelectedNode.Text = string.Format("{0}.{1}.{2}.{3}-[{4}]", adamObject.IP[0], adamObject.IP[1],
                                                                  adamObject.IP[2], adamObject.IP[3], adamObject.DeviceName);
                    }
                    if (structProfile.Des != adamObject.Description) {
                        adamObject.Description = structProfile.Des;
                        ((Advantech.Adam.AdamInformation)adamList[m_iIndex]).Description = adamObject.Description;
                    }
                }
            }
        }

        /// <summary>
        /// Wi-Fi modules rediscover. Other modules copy the host idle time and web port into both
        /// the local object and the shared list entry.
        /// </summary>
        private void UpdateAdamObjectNetAppInfo(string strResourceXml, ref Advantech.Adam.AdamInformation adamObject) {
            int i_intWaitSecond = 10000;
            web_resource.net_config structProfile = new web_resource.net_config();
            bool bRet = web_resource.GetHttpUrlProfile(strResourceXml, out structProfile);


            if (bRet) {
                if (CheckMacAddr(structProfile.MAC, adamObject)) {
                    // Wi-Fi modules skip the idle time and port comparison and only rediscover.
                    if (adamObject.HardwareType[1] == HW_WIFI_TYPE_MODULE) {
                        InvokeUdpSearchWithMacInfo(adamObject, i_intWaitSecond);
                    }
                    else {
                        // Each value is copied only when it differs, first into adamObject and
                        // then into the list entry.
                        if (structProfile.Idl != adamObject.HostIdleTime) {
                            adamObject.HostIdleTime = structProfile.Idl;
                            ((Advantech.Adam.AdamInformation)adamList[m_iIndex]).HostIdleTime = adamObject.HostIdleTime;
                        }
                        // m_szDeviceConfigWebSiteUrl is built in the constructor and is not
                        // rebuilt here after a port change.
                        if (structProfile.PWeb != adamObject.PortNumber) {
                            adamObject.PortNumber = structProfile.PWeb;
                            ((Advantech.Adam.AdamInformation)adamList[m_iIndex]).PortNumber = adamObject.PortNumber;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The IP is cloned before UpdateIPInfo writes into adamObject.IP in place, so a
        /// rediscovery runs only when the address really changed.
        /// </summary>
        private void UpdateAdamObjectNetBasicInfo(string strResourceXml, ref Advantech.Adam.AdamInformation adamObject) {
            // byOrigni keeps the IP from entry, byNew the IP after the updates.
            byte[] byNew, byOrigni;
            byOrigni = (byte[])adamObject.IP.Clone();
            int i_intWaitSecond = 10000;
            web_resource.net_basic structProfile = new web_resource.net_basic();
            bool bRet = web_resource.GetHttpUrlProfile(strResourceXml, out structProfile);


            if (bRet) {
                if (CheckMacAddr(structProfile.MAC, adamObject)) {
                    // Wi-Fi modules always trigger a rediscovery instead of a local update.
                    if (adamObject.HardwareType[1] == HW_WIFI_TYPE_MODULE) {
                        InvokeUdpSearchWithMacInfo(adamObject, i_intWaitSecond);
                    }
                    else {
                        // In DHCP mode the new address is unknown here, so the device is found
                        // again by MAC instead of being updated locally.
                        if (structProfile.DHCP == (int)EthernetMode.DHCP) {
                            InvokeUdpSearchWithMacInfo(adamObject, i_intWaitSecond);
                        }
                        else {
                            //Update the device object from the received static settings
                            if (UpdateIPInfo(structProfile.IP, ref adamObject)) {
                                ((Advantech.Adam.AdamInformation)adamList[m_iIndex]).IP = adamObject.IP;
                            }

                            // Subnet and gateway are applied independently; a failure in one does
                            // not stop the other.
                            if (UpdateSubnet(structProfile.Msk, ref adamObject)) {
                                ((Advantech.Adam.AdamInformation)adamList[m_iIndex]).Subnet = adamObject.Subnet;
                            }

                            if (UpdateGateway(structProfile.GW, ref adamObject)) {
                                ((Advantech.Adam.AdamInformation)adamList[m_iIndex]).Gateway = adamObject.Gateway;
                            }

                            // Compared against the clone taken at entry; byNew refers to the array
                            // UpdateIPInfo just wrote.
                            byNew = adamObject.IP;
                            if (byNew[0] != byOrigni[0] || byNew[1] != byOrigni[1] || byNew[2] != byOrigni[2] || byNew[3] != byOrigni[3]) {
                                InvokeUdpSearchWithMacInfo(adamObject, i_intWaitSecond);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The MAC is copied before the modal wait so the event carries the MAC as it was at the
        /// call. The wait value goes to FormWait, shown modally, and the change is reported only
        /// after that dialog closes.
        /// </summary>
        private void InvokeUdpSearchWithMacInfo(Advantech.Adam.AdamInformation adamObject, int i_intWaitSecond) {
            // The copy is taken so that changes to adamObject.Mac while the dialog is open do not
            // reach the event.
            byte[] newMac = new byte[6];
            Array.Copy(adamObject.Mac, newMac, 6);

            // ShowDialog blocks this handler, and so the script call that led here, until the
            // dialog closes.
            wait = new FormWait(i_intWaitSecond);
            wait.ShowDialog();
            wait.Dispose();
            wait = null;

            // Raised on the UI thread after the dialog, with the MAC copied before it opened.
            this.NetworkSettingChanged(newMac);
        }

        private bool UpdateIPInfo(string i_szIP, ref Advantech.Adam.AdamInformation adamObject) {
            string[] tmpAry;
            char[] chcSeparator = new char[] { '.' };
            tmpAry = i_szIP.Split(chcSeparator);
            int tmpBuffer, i;
            if (tmpAry.Length == 4) {
                for (i = 0; i < 4; i++) {
                    if (tmpAry[i].Length > 0 && tmpAry[i].Length <= 3) {
                        tmpBuffer = System.Convert.ToInt32(tmpAry[i]);
                        if (tmpBuffer >= 0 && tmpBuffer <= 255) {
                            adamObject.IP[i] = System.Convert.ToByte(tmpBuffer);
                        }
                        else {
                            return false;
                        }
                    }
                    else {
                        return false;
                    }
                }
                //check 0.0.0.0
                if (adamObject.IP[0] == 0x00 && adamObject.IP[1] == 0x00 && adamObject.IP[2] == 0x00 && adamObject.IP[3] == 0x00) {
                    return false;
                }
            }
            else {
                return false;
            }

            return true;
        }

        private bool UpdateSubnet(string i_szSubnet, ref Advantech.Adam.AdamInformation adamObject) {
            bool bFirstZeroInMaskRegister = false;
            string[] tmpAry;
            int tmpBuffer, i;
            char[] chcSeparator = new char[] { '.' };
            tmpAry = i_szSubnet.Split(chcSeparator);
            if (tmpAry.Length == 4) {
                for (i = 0; i < 4; i++) {
                    if (tmpAry[i].Length > 0 && tmpAry[i].Length <= 3) {
                        tmpBuffer = System.Convert.ToInt32(tmpAry[i]);
                        if (tmpBuffer >= 0 && tmpBuffer <= 255) {
                            // Tested before the octet is written, so a 255 in the last place never
                            // reaches Subnet.
                            if (i == 3 && tmpBuffer == 255) {
                                return false;
                            }
                            else {
                                // The octet is stored before its bits are checked, so an octet
                                // that breaks the contiguity rule is already in Subnet when false
                                // is returned.
                                adamObject.Subnet[i] = System.Convert.ToByte(tmpBuffer);
                                // Bits are checked most significant first, across all four octets
                                // in order, because bFirstZeroInMaskRegister carries over between
                                // octets.
                                for (int j = 0; j < 8; j++) {
                                    // Example: 0xF0 gives bits 1,1,1,1,0,0,0,0, which pass; 0xF4
                                    // sets the flag at the first zero and fails at the later one
                                    // bit.
                                    if (((tmpBuffer >> (7 - j)) & 0x01) > 0) {
                                        if (bFirstZeroInMaskRegister) {
                                            return false;
                                        }
                                    }
                                    else {
                                        bFirstZeroInMaskRegister = true;
                                    }
                                }
                            }
                        }
                        else {
                            return false;
                        }
                    }
                    else {
                        return false;
                    }
                }
            }
            else {
                return false;
            }
            return true;
        }

        private bool UpdateGateway(string i_szGateway, ref Advantech.Adam.AdamInformation adamObject) {
            string[] tmpAry;
            int tmpBuffer, i;
            char[] chcSeparator = new char[] { '.' };
            tmpAry = i_szGateway.Split(chcSeparator);
            if (tmpAry.Length == 4) {
                for (i = 0; i < 4; i++) {
                    if (tmpAry[i].Length > 0 && tmpAry[i].Length <= 3) {
                        tmpBuffer = System.Convert.ToInt32(tmpAry[i]);
                        if (tmpBuffer >= 0 && tmpBuffer <= 255) {
                            adamObject.Gateway[i] = System.Convert.ToByte(tmpBuffer);
                        }
                        else {
                            return false;
                        }
                    }
                    else {
                        return false;
                    }
                }
            }
            else {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Selects the account menu item and login id from the stored user type, then starts the
        /// load. Navigation always goes to m_szDeviceConfigWebSiteUrl.
        /// </summary>
        public void LoadHtmlPage(string strURL) {
            // root and admin are matched by value; any other user type selects the user account.
            if (this.m_adamNetInfoObject.UserType == AdamNetUserType.root) {
                toolStripMenuItemRootAccount.Checked = true;
                toolStripMenuItemAdminAccount.Checked = false;
                toolStripMenuItemUserAccount.Checked = false;
                m_szLoginId = FIELD_ROOT;
            }
            else if (this.m_adamNetInfoObject.UserType == AdamNetUserType.admin) {
                toolStripMenuItemRootAccount.Checked = false;
                toolStripMenuItemAdminAccount.Checked = true;
                toolStripMenuItemUserAccount.Checked = false;
                m_szLoginId = FIELD_ADMIN;
            }
            else {
                toolStripMenuItemRootAccount.Checked = false;
                toolStripMenuItemAdminAccount.Checked = false;
                toolStripMenuItemUserAccount.Checked = true;
                m_szLoginId = FIELD_USER;
            }

            // Loading label and animation stay visible until RunWorkerCompleted hides the
            // animation.
            this.labMsg.Visible = true;
            this.pictureBox.Visible = true;

            // Reset before starting the worker, since DocumentCompleted sets it and the loop in
            // DoWork waits on it.
            mCompleted = false;
            // If a load is still running, no second worker starts; the running loop sees
            // mCompleted reset and keeps waiting for the next DocumentCompleted.
            if (!bgWorker.IsBusy) {
                bgWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Enter writes the trimmed password into the page's PWD0 field and keeps it for later
        /// auto-login. An empty box is ignored.
        /// </summary>
        private void toolStripTxtLoginPw_KeyPress(object sender, KeyPressEventArgs e) {
            // '\r' is the Enter key; other keys are left to the text box.
            if (e.KeyChar == '\r') {
                if (this.toolStripTxtLoginPw.Text != null && toolStripTxtLoginPw.Text != string.Empty) {
                    // The password is only written into the page field; the page is not submitted
                    // here.
                    this.insertInfoToinnerHtml(FIELD_PW, toolStripTxtLoginPw.Text.ToString().Trim());
                    this.m_adamNetInfoObject.Password = this.toolStripTxtLoginPw.Text.ToString().Trim();
                }
            }
        }

        /// <summary>
        /// Switching account clears the typed and stored password and reloads, so no password from
        /// another account is submitted.
        /// </summary>
        private void toolStripMenuItemRootAccount_Click(object sender, EventArgs e) {
            this.toolStripMenuItemRootAccount.Checked = true;
            this.toolStripMenuItemAdminAccount.Checked = false;
            this.toolStripMenuItemUserAccount.Checked = false;
            this.m_szLoginId = FIELD_ROOT;
            this.toolStripTxtLoginPw.Text = string.Empty;
            this.m_adamNetInfoObject.UserType = AdamNetUserType.root;
            this.m_adamNetInfoObject.Password = string.Empty;
            LoadHtmlPage(m_szDeviceConfigWebSiteUrl);
        }

        /// <summary>
        /// Same steps as the root handler, for the admin account.
        /// </summary>
        private void toolStripMenuItemAdminAccount_Click(object sender, EventArgs e) {
            this.toolStripMenuItemRootAccount.Checked = false;
            this.toolStripMenuItemAdminAccount.Checked = true;
            this.toolStripMenuItemUserAccount.Checked = false;
            this.m_szLoginId = FIELD_ADMIN;
            this.toolStripTxtLoginPw.Text = string.Empty;
            this.m_adamNetInfoObject.UserType = AdamNetUserType.admin;
            this.m_adamNetInfoObject.Password = string.Empty;
            LoadHtmlPage(m_szDeviceConfigWebSiteUrl);
        }

        /// <summary>
        /// Same steps as the root handler, for the user account.
        /// </summary>
        private void toolStripMenuItemUserAccount_Click(object sender, EventArgs e) {
            this.toolStripMenuItemRootAccount.Checked = false;
            this.toolStripMenuItemAdminAccount.Checked = false;
            this.toolStripMenuItemUserAccount.Checked = true;
            this.m_szLoginId = FIELD_USER;
            this.toolStripTxtLoginPw.Text = string.Empty;
            this.m_adamNetInfoObject.UserType = AdamNetUserType.user;
            this.m_adamNetInfoObject.Password = string.Empty;
            LoadHtmlPage(m_szDeviceConfigWebSiteUrl);
        }

        /// <summary>
        /// Fails silently when the page has no such element or no document yet.
        /// </summary>
        public void insertInfoToinnerHtml(string elementId, string strVal) {
            try {
                // Body.All is indexed by element id, and InnerText replaces the element's text
                // with strVal.
                this.embedWebBrowser.Document.Body.All[elementId].InnerText = strVal;
            }
            catch {
            }
        }

        /// <summary>
        /// Takes the major version before the first dot of the browser control version. Any failure
        /// falls back to 8, which shows the upgrade notice; 9 and above clear it.
        /// </summary>
        private void CheckInternetExplorerVersion() {
            // The fallback value is kept if any step below throws, such as a version string
            // without a dot.
            int ieVersion = 8;
            try {
                // A separate WebBrowser instance is created only to read the control's version; a
                // version starting "10." gives 10.
                string ver = new WebBrowser().Version.ToString();
                int index = ver.IndexOf('.');
                ieVersion = int.Parse(ver.Substring(0, index));
            }
            catch {
                ieVersion = 8;
            }

            if (ieVersion >= 9) {
                this.m_statusBarMain.Items[2].Text = string.Empty;
            }
            else {
                // The notice is built in two parts and joined with a line break.
                this.m_statusBarMain.Items[2].Text = "Sorry, Internet Explorer " + ieVersion.ToString() + " isn't compatible with configuration web page, \n";
                this.m_statusBarMain.Items[2].Text += "please upgrade your Internet Explorer (9.0, 10.0 or above).";
            }
        }

        /// <summary>
        /// Cancels a load still in progress, then releases the browser control before the form
        /// goes.
        /// </summary>
        private void FormAdamRESTfulEmbedHtml_FormClosing(object sender, FormClosingEventArgs e) {
            // Clears the browser notice this form wrote into status item 2.
            this.m_statusBarMain.Items[2].Text = string.Empty;
            // A load that already reached DocumentCompleted has no loop left to stop.
            if (!mCompleted) {
                bgWorker.CancelAsync();
            }

            try {
                // The browser is disposed, its DocumentCompleted handler removed and the field set
                // to null; the catch hides any error from these steps.
                this.embedWebBrowser.Dispose();
                this.embedWebBrowser.DocumentCompleted -= new WebBrowserDocumentCompletedEventHandler(this.embedWebBrowser_DocumentCompleted);
                this.embedWebBrowser = null;
            }
            catch { }

            // Forces a collection right after the browser is released.
            GC.Collect();
        }

        private void embedWebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e) {
            // Set on the UI thread; the DoWork loop reads it to stop waiting.
            mCompleted = true;
        }

        /// <summary>
        /// The loop ends when the page raises DocumentCompleted (mCompleted) or cancellation is
        /// requested by the timer or by closing the form.
        /// </summary>
        private void bgWorker_DoWork(object sender, DoWorkEventArgs e) {
            // Cancellation is checked only once here, before navigation starts; the loop below
            // just exits on a later cancel.
            if (bgWorker.CancellationPending)
                e.Cancel = true;

            // Cleared before navigating so a flag left from an earlier timeout is not taken for
            // this load.
            m_bTimeoutOnNavigation = false;
            this.embedWebBrowser.Navigate(m_szDeviceConfigWebSiteUrl);
            // Each pass pumps messages, sleeps 1 ms and reports progress with -1 and the loading
            // text, so the label updates while the page loads.
            while (!bgWorker.CancellationPending && !mCompleted) {
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(1);
                bgWorker.ReportProgress(-1, "Loading, please wait...");
            }
        }

        private void bgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            // Only string states are shown, so other UserState values leave the label as it is.
            if (e.UserState is string)
                this.labMsg.Text = (string)e.UserState;
        }

        /// <summary>
        /// DoWork sets e.Cancel only if cancellation was already pending when it began. A timeout
        /// therefore usually arrives through m_bTimeoutOnNavigation, and both paths show the same
        /// message.
        /// </summary>
        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            if (e.Cancelled) {
                this.labMsg.Text = "Timeout on navigation, Please check the module!";
                this.pictureBox.Visible = false;
                // about:blank is excluded in the Navigating handler, so this navigation does not
                // restart the timeout.
                this.embedWebBrowser.Navigate(EMPTY_URL);
                // Gives focus to the blank document after the timeout message is shown.
                this.embedWebBrowser.Document.Focus();
                timerTimeOut.Stop();
                return;
            }

            if (this.m_bTimeoutOnNavigation) {
                this.labMsg.Text = "Timeout on navigation, Please check the module!";
                this.pictureBox.Visible = false;
                this.embedWebBrowser.Navigate(EMPTY_URL);
                this.embedWebBrowser.Document.Focus();
                timerTimeOut.Stop();
                return;
            }

            // Login fill: ACT0 gets the account name and PWD0 gets the stored password. APY0 is
            // clicked to submit only when a password is stored. A missing element is swallowed.
            timerTimeOut.Stop();
            // Hides the loading label and animation before the page fields are filled.
            this.labMsg.Visible = false;
            this.pictureBox.Visible = false;
            // Writes the account name every time, even when no password is stored.
            this.insertInfoToinnerHtml(FIELD_ID, m_szLoginId);
            if (this.m_adamNetInfoObject.Password != string.Empty) {
                this.insertInfoToinnerHtml(FIELD_PW, this.m_adamNetInfoObject.Password);
            }
            try {
                if (this.m_adamNetInfoObject.Password != string.Empty) {
                    // InvokeMember("click") runs the submit button's click as if pressed; with no
                    // stored password the user enters it through the Password box.
                    this.embedWebBrowser.Document.GetElementById(FIELD_APY).InvokeMember("click");
                }
            }
            catch {
            }
        }

        /// <summary>
        /// Fires once per navigation after m_iNavigateTimeout ms, 20000 being 20 s. It flags the
        /// timeout before cancelling so RunWorkerCompleted can tell it apart.
        /// </summary>
        private void timerTimeOut_Tick(object sender, EventArgs e) {
            // Stopped first so a later tick cannot cancel a newer load.
            timerTimeOut.Stop();
            m_bTimeoutOnNavigation = true;
            bgWorker.CancelAsync();
        }

        /// <summary>
        /// Each real navigation starts the timeout, including redirects and form submits made on
        /// the page.
        /// </summary>
        private void embedWebBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e) {
            // Any URL containing "about:blank" is skipped, so the blank page loaded after a
            // timeout does not start the timer again.
            if (!e.Url.ToString().Contains(EMPTY_URL)) {
                timerTimeOut.Start();
            }
        }

        /// <summary>
        /// Each line is its Tag prefix followed by the current value, so repeated openings do not
        /// stack text.
        /// </summary>
        private void deviceInfoDropDownButton_DropDownOpening(object sender, EventArgs e) {
            string tmpStr = string.Empty;
            byte[] tmpByteAry;

            // The Tag holds the fixed label set in InitializeComponent, e.g. "Device Name : "
            // followed by the name.
            this.toolStripTxtDeviceName.Text = this.toolStripTxtDeviceName.Tag.ToString() + m_adamObject.DeviceName;
            this.toolStripTxtDeviceDescription.Text = this.toolStripTxtDeviceDescription.Tag.ToString() + m_adamObject.Description;
            this.toolStripTxtFwVer.Text = this.toolStripTxtFwVer.Tag.ToString() + string.Format("{0}{1:X}.{2:X2} B{3:X2}", ((char)m_adamObject.FwVer[0]).ToString(), m_adamObject.FwVer[1],
                                          m_adamObject.FwVer[2], m_adamObject.FwVer[3]);
            tmpByteAry = m_adamObject.Mac;
            // Same "XX-XX-XX-XX-XX-XX" format that CheckMacAddr builds.
            this.toolStripTxtMacAddr.Text = this.toolStripTxtMacAddr.Tag.ToString() + tmpByteAry[0].ToString("X02") + '-' + tmpByteAry[1].ToString("X02") + '-' + tmpByteAry[2].ToString("X02") +
                                            '-' + tmpByteAry[3].ToString("X02") + '-' + tmpByteAry[4].ToString("X02") + '-' + tmpByteAry[5].ToString("X02");
            tmpByteAry = m_adamObject.IP;
            tmpStr = string.Format("{0}.{1}.{2}.{3}", tmpByteAry[0], tmpByteAry[1], tmpByteAry[2], tmpByteAry[3]);
            this.toolStripTxtIpAddr.Text = this.toolStripTxtIpAddr.Tag.ToString() + tmpStr;
            tmpByteAry = m_adamObject.Subnet;
            this.toolStripTxtSubnetAddr.Text = this.toolStripTxtSubnetAddr.Tag.ToString() + string.Format("{0}.{1}.{2}.{3}", tmpByteAry[0], tmpByteAry[1], tmpByteAry[2], tmpByteAry[3]);
            tmpByteAry = m_adamObject.Gateway;
            this.toolStripTxtGatewayAddr.Text = this.toolStripTxtGatewayAddr.Tag.ToString() + string.Format("{0}.{1}.{2}.{3}", tmpByteAry[0], tmpByteAry[1], tmpByteAry[2], tmpByteAry[3]);

            // Written without a Tag prefix because the click handler opens this text as the URL.
            this.toolStripTxtWebConfigUri.Text = this.m_szDeviceConfigWebSiteUrl;
        }

        private void toolStripTxtWebConfigUri_MouseHover(object sender, EventArgs e) {
            // Sets the cursor for the whole form; nothing here sets it back.
            this.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Shell execute opens the URL with the system's default handler.
        /// </summary>
        private void toolStripTxtWebConfigUri_Click(object sender, EventArgs e) {
            // The shown URL is trimmed and opened as it is, so its scheme decides which handler
            // opens it.
            string tmpStr = toolStripTxtWebConfigUri.Text.ToString().Trim();
            System.Diagnostics.Process myProcess = new Process();
            try {
                myProcess.StartInfo.UseShellExecute = true;
                myProcess.StartInfo.FileName = tmpStr;
                myProcess.Start();
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// The QR code encodes the config URL and is labelled with the device name.
        /// </summary>
        private void toolStripBtnShowQR_Click(object sender, EventArgs e) {
            string tmpStr = string.Empty, tmpStr2 = string.Empty;
            byte[] tmpByteAry;

            int i_intPortNumber = m_adamObject.PortNumber;
            tmpByteAry = m_adamObject.IP;
            tmpStr = string.Format("{0}.{1}.{2}.{3}", tmpByteAry[0], tmpByteAry[1], tmpByteAry[2], tmpByteAry[3]);

            // The QR text is the config URL built in the constructor, not one rebuilt from the
            // current IP or port.
            tmpStr2 = this.m_szDeviceConfigWebSiteUrl;

            IOUserCtl.FormQRCoder qrForm = new IOUserCtl.FormQRCoder(m_adamObject.DeviceName, tmpStr2);
            // Shown modally, so the form is disposed as soon as it closes.
            qrForm.ShowDialog();
            qrForm.Dispose();
        }

        /// <summary>
        /// The button stays disabled until the launch attempt ends. The new thread marshals
        /// straight back to the UI thread, where PuTTY is started from the "bin" folder next to the
        /// executable with "-ssh &lt;ip&gt;".
        /// </summary>
        private void toolStripBtnSSH_Click(object sender, EventArgs e) {
            try {
                this.toolStripBtnSSH.Enabled = false;
                // The new thread only hands the work back to the UI thread through Invoke, so the
                // process start and the button update run there.
                new Thread(()=> { this.Invoke(new MethodInvoker(() => {
                    string startupPath = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
                    ProcessStartInfo startInfo = new ProcessStartInfo();

                    startInfo.Arguments = "-ssh " + this.m_szDeviceIP;
                    startInfo.FileName = startupPath + "\\bin\\PUTTY.EXE";

                    try {
                        // The using block disposes the Process object right after the start; it
                        // does not wait for the program to exit.
                        using (Process exeProcess = Process.Start(startInfo)) {
                        }
                    }
                    catch (Exception ex) {
                        MessageBox.Show(ex.Message);
                    }

                    // Re-enabled whether the start succeeded or the error message was shown.
                    this.toolStripBtnSSH.Enabled = true;
                })); }).Start();
            }
            catch (Exception ex) {
                // Catches errors from creating or starting the thread itself; errors inside the
                // start are shown by the inner catch.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// When the stored infrastructure SSID is empty, the device list is queried again at this
        /// IP with a 2000 timeout. The first entry supplies the SSID. Without an SSID the survey is
        /// not opened.
        /// </summary>
        private void toolStripBtnWifiSiteSurvey_Click(object sender, EventArgs e) {
            // bRet ends true when an SSID is already stored or a new query supplies one.
            bool bRet = true;
            if (this.m_adamObject.WiseWirelessInformation.InfrastructureModeSSIDLength <= 0 ||
                this.m_adamObject.WiseWirelessInformation.InfrastructureModeSSID.Trim() == string.Empty) {
                //Can't get the infrastruture mode SSID in the module, retry with get_device_list
                ArrayList deviceList_new;
                // Queries the device list at this IP with 2000 as its timeout; a false result goes
                // straight to the error message.
                if (AdamSocket.GetAdamDeviceList(this.m_szDeviceIP, 2000, out deviceList_new)) {
                    if (((Advantech.Adam.AdamInformation)deviceList_new[0]).WiseWirelessInformation.InfrastructureModeSSIDLength <= 0 ||
                        ((Advantech.Adam.AdamInformation)deviceList_new[0]).WiseWirelessInformation.InfrastructureModeSSID.Trim() == string.Empty) {
                        bRet = false;
                    }
                    else {
                        // Length and SSID are copied together into m_adamObject, so the next click
                        // finds a stored SSID and skips the query.
                        this.m_adamObject.WiseWirelessInformation.InfrastructureModeSSIDLength = ((Advantech.Adam.AdamInformation)deviceList_new[0]).WiseWirelessInformation.InfrastructureModeSSIDLength;
                        this.m_adamObject.WiseWirelessInformation.InfrastructureModeSSID = ((Advantech.Adam.AdamInformation)deviceList_new[0]).WiseWirelessInformation.InfrastructureModeSSID;
                        bRet = true;
                    }
                }
                else {
                    bRet = false;
                }
            }
            else {
                bRet = true;
            }

            if (bRet) {
                // The site survey receives m_adamObject with the SSID filled in and is shown
                // modally.
                FormWiseSiteSurvey wfrm = new FormWiseSiteSurvey(m_adamObject);
                wfrm.ShowDialog();
                wfrm.Dispose();
            }
            else {
                MessageBox.Show("Get Infrastructure mode SSID information failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Container for components created with it, such as timerTimeOut, and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GroupBox gbxEmbedHtml;
        private WebBrowser embedWebBrowser;
        private System.Windows.Forms.Timer timerTimeOut;
        private Label labMsg;
        private Panel panelEmbedHtml;
        private ToolStrip toolStrip1;
        private ToolStripDropDownButton accountDropDownButton;
        private ToolStripDropDownButton deviceInfoDropDownButton;
        private ToolStripTextBox toolStripTxtDeviceName;
        private ToolStripTextBox toolStripTxtDeviceDescription;
        private ToolStripTextBox toolStripTxtFwVer;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripTextBox toolStripTxtMacAddr;
        private ToolStripTextBox toolStripTxtIpAddr;
        private ToolStripTextBox toolStripTxtSubnetAddr;
        private ToolStripTextBox toolStripTxtGatewayAddr;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripTextBox toolStripTxtWebConfigUri;
        private ToolStripMenuItem toolStripMenuItemRootAccount;
        private ToolStripMenuItem toolStripMenuItemAdminAccount;
        private ToolStripMenuItem toolStripMenuItemUserAccount;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem toolStripMenuItemLoginPw;
        private ToolStripTextBox toolStripTxtLoginPw;
        private ToolStripButton toolStripBtnShowQR;
        private PictureBox pictureBox;
        private BackgroundWorker bgWorker;
        private ToolStripButton toolStripBtnWifiSiteSurvey;
        private ToolStripButton toolStripBtnSSH;

        /// <summary>
        /// Disposes the component container before the base form releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the handlers this form relies on: DocumentCompleted and
        /// Navigating on the browser, Tick on the timeout timer, progress and cancellation on the
        /// worker, the account, toolbar and drop-down events, and FormClosing, which removes the
        /// DocumentCompleted handler again.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdamRESTfulEmbedHtml));
            this.gbxEmbedHtml = new System.Windows.Forms.GroupBox();
            this.labMsg = new System.Windows.Forms.Label();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.embedWebBrowser = new System.Windows.Forms.WebBrowser();
            this.timerTimeOut = new System.Windows.Forms.Timer(this.components);
            this.panelEmbedHtml = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.accountDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItemRootAccount = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAdminAccount = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUserAccount = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemLoginPw = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTxtLoginPw = new System.Windows.Forms.ToolStripTextBox();
            this.deviceInfoDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripTxtDeviceName = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripTxtDeviceDescription = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripTxtFwVer = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripTxtMacAddr = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripTxtIpAddr = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripTxtSubnetAddr = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripTxtGatewayAddr = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripTxtWebConfigUri = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripBtnShowQR = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnWifiSiteSurvey = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnSSH = new System.Windows.Forms.ToolStripButton();
            this.bgWorker = new System.ComponentModel.BackgroundWorker();
            this.gbxEmbedHtml.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.panelEmbedHtml.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxEmbedHtml
            // 
            this.gbxEmbedHtml.Controls.Add(this.labMsg);
            this.gbxEmbedHtml.Controls.Add(this.pictureBox);
            this.gbxEmbedHtml.Controls.Add(this.embedWebBrowser);
            this.gbxEmbedHtml.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxEmbedHtml.Location = new System.Drawing.Point(0, 0);
            this.gbxEmbedHtml.Name = "gbxEmbedHtml";
            this.gbxEmbedHtml.Size = new System.Drawing.Size(626, 670);
            this.gbxEmbedHtml.TabIndex = 0;
            this.gbxEmbedHtml.TabStop = false;
            // 
            // labMsg
            // 
            this.labMsg.AutoSize = true;
            this.labMsg.BackColor = System.Drawing.Color.Transparent;
            this.labMsg.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labMsg.Location = new System.Drawing.Point(68, 61);
            this.labMsg.Name = "labMsg";
            this.labMsg.Size = new System.Drawing.Size(287, 15);
            this.labMsg.TabIndex = 1;
            this.labMsg.Text = "Timeout on navigation, Please check the module!";
            this.labMsg.Visible = false;
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox.Location = new System.Drawing.Point(10, 47);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(48, 51);
            this.pictureBox.TabIndex = 4;
            this.pictureBox.TabStop = false;
            this.pictureBox.Visible = false;
            // 
            // embedWebBrowser
            // 
            this.embedWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.embedWebBrowser.Location = new System.Drawing.Point(3, 16);
            this.embedWebBrowser.MinimumSize = new System.Drawing.Size(20, 23);
            this.embedWebBrowser.Name = "embedWebBrowser";
            this.embedWebBrowser.Size = new System.Drawing.Size(620, 651);
            this.embedWebBrowser.TabIndex = 0;
            this.embedWebBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.embedWebBrowser_DocumentCompleted);
            this.embedWebBrowser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.embedWebBrowser_Navigating);
            // 
            // timerTimeOut
            // 
            this.timerTimeOut.Tick += new System.EventHandler(this.timerTimeOut_Tick);
            // 
            // panelEmbedHtml
            // 
            this.panelEmbedHtml.Controls.Add(this.gbxEmbedHtml);
            this.panelEmbedHtml.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEmbedHtml.Location = new System.Drawing.Point(0, 0);
            this.panelEmbedHtml.Name = "panelEmbedHtml";
            this.panelEmbedHtml.Size = new System.Drawing.Size(626, 670);
            this.panelEmbedHtml.TabIndex = 1;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Silver;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.accountDropDownButton,
            this.deviceInfoDropDownButton,
            this.toolStripBtnShowQR,
            this.toolStripBtnWifiSiteSurvey,
            this.toolStripBtnSSH});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(626, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // accountDropDownButton
            // 
            this.accountDropDownButton.AutoToolTip = false;
            this.accountDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemRootAccount,
            this.toolStripMenuItemAdminAccount,
            this.toolStripMenuItemUserAccount,
            this.toolStripSeparator3,
            this.toolStripMenuItemLoginPw});
            this.accountDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("accountDropDownButton.Image")));
            this.accountDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.accountDropDownButton.Name = "accountDropDownButton";
            this.accountDropDownButton.Size = new System.Drawing.Size(93, 22);
            this.accountDropDownButton.Text = "Login Info";
            // 
            // toolStripMenuItemRootAccount
            // 
            this.toolStripMenuItemRootAccount.Checked = true;
            this.toolStripMenuItemRootAccount.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItemRootAccount.Name = "toolStripMenuItemRootAccount";
            this.toolStripMenuItemRootAccount.Size = new System.Drawing.Size(127, 22);
            this.toolStripMenuItemRootAccount.Text = "root";
            this.toolStripMenuItemRootAccount.Click += new System.EventHandler(this.toolStripMenuItemRootAccount_Click);
            // 
            // toolStripMenuItemAdminAccount
            // 
            this.toolStripMenuItemAdminAccount.Name = "toolStripMenuItemAdminAccount";
            this.toolStripMenuItemAdminAccount.Size = new System.Drawing.Size(127, 22);
            this.toolStripMenuItemAdminAccount.Text = "admin";
            this.toolStripMenuItemAdminAccount.Click += new System.EventHandler(this.toolStripMenuItemAdminAccount_Click);
            // 
            // toolStripMenuItemUserAccount
            // 
            this.toolStripMenuItemUserAccount.Name = "toolStripMenuItemUserAccount";
            this.toolStripMenuItemUserAccount.Size = new System.Drawing.Size(127, 22);
            this.toolStripMenuItemUserAccount.Text = "user";
            this.toolStripMenuItemUserAccount.Click += new System.EventHandler(this.toolStripMenuItemUserAccount_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(124, 6);
            // 
            // toolStripMenuItemLoginPw
            // 
            this.toolStripMenuItemLoginPw.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTxtLoginPw});
            this.toolStripMenuItemLoginPw.Name = "toolStripMenuItemLoginPw";
            this.toolStripMenuItemLoginPw.Size = new System.Drawing.Size(127, 22);
            this.toolStripMenuItemLoginPw.Text = "Password";
            // 
            // toolStripTxtLoginPw
            // 
            this.toolStripTxtLoginPw.BackColor = System.Drawing.Color.LightCyan;
            this.toolStripTxtLoginPw.MaxLength = 8;
            this.toolStripTxtLoginPw.Name = "toolStripTxtLoginPw";
            this.toolStripTxtLoginPw.Size = new System.Drawing.Size(80, 23);
            this.toolStripTxtLoginPw.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.toolStripTxtLoginPw_KeyPress);
            // 
            // deviceInfoDropDownButton
            // 
            this.deviceInfoDropDownButton.AutoToolTip = false;
            this.deviceInfoDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTxtDeviceName,
            this.toolStripTxtDeviceDescription,
            this.toolStripTxtFwVer,
            this.toolStripSeparator1,
            this.toolStripTxtMacAddr,
            this.toolStripTxtIpAddr,
            this.toolStripTxtSubnetAddr,
            this.toolStripTxtGatewayAddr,
            this.toolStripSeparator2,
            this.toolStripTxtWebConfigUri});
            this.deviceInfoDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("deviceInfoDropDownButton.Image")));
            this.deviceInfoDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deviceInfoDropDownButton.Name = "deviceInfoDropDownButton";
            this.deviceInfoDropDownButton.Size = new System.Drawing.Size(99, 22);
            this.deviceInfoDropDownButton.Text = "Device Info";
            this.deviceInfoDropDownButton.DropDownOpening += new System.EventHandler(this.deviceInfoDropDownButton_DropDownOpening);
            // 
            // toolStripTxtDeviceName
            // 
            this.toolStripTxtDeviceName.BackColor = System.Drawing.Color.White;
            this.toolStripTxtDeviceName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.toolStripTxtDeviceName.Enabled = false;
            this.toolStripTxtDeviceName.Name = "toolStripTxtDeviceName";
            this.toolStripTxtDeviceName.ReadOnly = true;
            this.toolStripTxtDeviceName.Size = new System.Drawing.Size(250, 16);
            this.toolStripTxtDeviceName.Tag = "Device Name : ";
            this.toolStripTxtDeviceName.Text = "Device Name : ";
            // 
            // toolStripTxtDeviceDescription
            // 
            this.toolStripTxtDeviceDescription.BackColor = System.Drawing.Color.White;
            this.toolStripTxtDeviceDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.toolStripTxtDeviceDescription.Enabled = false;
            this.toolStripTxtDeviceDescription.Name = "toolStripTxtDeviceDescription";
            this.toolStripTxtDeviceDescription.ReadOnly = true;
            this.toolStripTxtDeviceDescription.Size = new System.Drawing.Size(250, 16);
            this.toolStripTxtDeviceDescription.Tag = "Device Description : ";
            this.toolStripTxtDeviceDescription.Text = "Device Description : ";
            // 
            // toolStripTxtFwVer
            // 
            this.toolStripTxtFwVer.BackColor = System.Drawing.Color.White;
            this.toolStripTxtFwVer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.toolStripTxtFwVer.Enabled = false;
            this.toolStripTxtFwVer.Name = "toolStripTxtFwVer";
            this.toolStripTxtFwVer.Size = new System.Drawing.Size(250, 16);
            this.toolStripTxtFwVer.Tag = "Firmware Version : ";
            this.toolStripTxtFwVer.Text = "Firmware Version : ";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(307, 6);
            // 
            // toolStripTxtMacAddr
            // 
            this.toolStripTxtMacAddr.BackColor = System.Drawing.Color.White;
            this.toolStripTxtMacAddr.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.toolStripTxtMacAddr.Enabled = false;
            this.toolStripTxtMacAddr.Name = "toolStripTxtMacAddr";
            this.toolStripTxtMacAddr.Size = new System.Drawing.Size(250, 16);
            this.toolStripTxtMacAddr.Tag = "MAC Address : ";
            this.toolStripTxtMacAddr.Text = "MAC Address : ";
            // 
            // toolStripTxtIpAddr
            // 
            this.toolStripTxtIpAddr.BackColor = System.Drawing.Color.White;
            this.toolStripTxtIpAddr.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.toolStripTxtIpAddr.Enabled = false;
            this.toolStripTxtIpAddr.Name = "toolStripTxtIpAddr";
            this.toolStripTxtIpAddr.Size = new System.Drawing.Size(250, 16);
            this.toolStripTxtIpAddr.Tag = "IP Address : ";
            this.toolStripTxtIpAddr.Text = "IP Address : ";
            // 
            // toolStripTxtSubnetAddr
            // 
            this.toolStripTxtSubnetAddr.BackColor = System.Drawing.Color.White;
            this.toolStripTxtSubnetAddr.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.toolStripTxtSubnetAddr.Enabled = false;
            this.toolStripTxtSubnetAddr.Name = "toolStripTxtSubnetAddr";
            this.toolStripTxtSubnetAddr.Size = new System.Drawing.Size(250, 16);
            this.toolStripTxtSubnetAddr.Tag = "Subnet Address : ";
            this.toolStripTxtSubnetAddr.Text = "Subnet Address : ";
            // 
            // toolStripTxtGatewayAddr
            // 
            this.toolStripTxtGatewayAddr.BackColor = System.Drawing.Color.White;
            this.toolStripTxtGatewayAddr.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.toolStripTxtGatewayAddr.Enabled = false;
            this.toolStripTxtGatewayAddr.Name = "toolStripTxtGatewayAddr";
            this.toolStripTxtGatewayAddr.Size = new System.Drawing.Size(250, 16);
            this.toolStripTxtGatewayAddr.Tag = "Default Gateway : ";
            this.toolStripTxtGatewayAddr.Text = "Default Gateway : ";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(307, 6);
            // 
            // toolStripTxtWebConfigUri
            // 
            this.toolStripTxtWebConfigUri.BackColor = System.Drawing.Color.White;
            this.toolStripTxtWebConfigUri.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.toolStripTxtWebConfigUri.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Underline);
            this.toolStripTxtWebConfigUri.ForeColor = System.Drawing.Color.Blue;
            this.toolStripTxtWebConfigUri.HideSelection = false;
            this.toolStripTxtWebConfigUri.Name = "toolStripTxtWebConfigUri";
            this.toolStripTxtWebConfigUri.ReadOnly = true;
            this.toolStripTxtWebConfigUri.Size = new System.Drawing.Size(250, 16);
            this.toolStripTxtWebConfigUri.Tag = "Web Config Uri : ";
            this.toolStripTxtWebConfigUri.Click += new System.EventHandler(this.toolStripTxtWebConfigUri_Click);
            this.toolStripTxtWebConfigUri.MouseHover += new System.EventHandler(this.toolStripTxtWebConfigUri_MouseHover);
            // 
            // toolStripBtnShowQR
            // 
            this.toolStripBtnShowQR.AutoToolTip = false;
            this.toolStripBtnShowQR.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnShowQR.Image")));
            this.toolStripBtnShowQR.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnShowQR.Name = "toolStripBtnShowQR";
            this.toolStripBtnShowQR.Size = new System.Drawing.Size(45, 22);
            this.toolStripBtnShowQR.Text = "QR";
            this.toolStripBtnShowQR.Click += new System.EventHandler(this.toolStripBtnShowQR_Click);
            // 
            // toolStripBtnWifiSiteSurvey
            // 
            this.toolStripBtnWifiSiteSurvey.AutoToolTip = false;
            this.toolStripBtnWifiSiteSurvey.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnWifiSiteSurvey.Image")));
            this.toolStripBtnWifiSiteSurvey.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnWifiSiteSurvey.Name = "toolStripBtnWifiSiteSurvey";
            this.toolStripBtnWifiSiteSurvey.Size = new System.Drawing.Size(88, 22);
            this.toolStripBtnWifiSiteSurvey.Text = "Site Survey";
            this.toolStripBtnWifiSiteSurvey.Click += new System.EventHandler(this.toolStripBtnWifiSiteSurvey_Click);
            // 
            // toolStripBtnSSH
            // 
            this.toolStripBtnSSH.AutoToolTip = false;
            this.toolStripBtnSSH.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnSSH.Image")));
            this.toolStripBtnSSH.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnSSH.Name = "toolStripBtnSSH";
            this.toolStripBtnSSH.Size = new System.Drawing.Size(50, 22);
            this.toolStripBtnSSH.Text = "SSH";
            this.toolStripBtnSSH.Click += new System.EventHandler(this.toolStripBtnSSH_Click);
            // 
            // bgWorker
            // 
            this.bgWorker.WorkerReportsProgress = true;
            this.bgWorker.WorkerSupportsCancellation = true;
            this.bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker_DoWork);
            this.bgWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgWorker_ProgressChanged);
            this.bgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorker_RunWorkerCompleted);
            // 
            // FormAdamRESTfulEmbedHtml
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(626, 670);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.panelEmbedHtml);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormAdamRESTfulEmbedHtml";
            this.Text = "FormAdamRESTfulEmbedHtml";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAdamRESTfulEmbedHtml_FormClosing);
            this.gbxEmbedHtml.ResumeLayout(false);
            this.gbxEmbedHtml.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.panelEmbedHtml.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
