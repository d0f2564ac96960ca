/*
 * Hosts the view of one sub-device of the shared ECatSys: a fixed Module Information tab plus one
 * tab for each function the device reports. The constructor checks the coupler group ID and
 * disables the whole form on a conflict. RefreshConfiguration then fills the info panel, builds
 * the tabs on its first call, and registers each page object in m_BrilatiaPageBaseMap under the
 * same text as its tab. Tab selection and timer1 ticks look pages up by that text to poll them,
 * while info-panel events run firmware and EEPROM downloads, XML config load and save, and module
 * reset against the same sub-device.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Advantech.ValvaVia;
using Advantech.Adam;
using Advantech.IOUserCtl;
using System.Xml.Serialization;
using System.IO;
using Advantech.AdamForm;
using System.Threading;

namespace Advantech.BrilatiaForm
{
    public partial class FormBrilatia5070IOModule : Form
    {
        /// <summary>
        /// Replaced with the device's own description in RefreshConfiguration; it is written into
        /// saved config files and passed to the info panel.
        /// </summary>
        private String m_strDescription = "Others";

        /// <summary>
        /// Status strip owned by the caller. Item 0 shows the module name, item 1 the polling
        /// status, and item 2 accumulates error text, so the strip must have at least three items.
        /// </summary>
        private StatusStrip m_statusBarMain;
        /// <summary>
        /// Index of the sub-device this form shows. The value ECatSys.SLAVEID_LOCALIO makes
        /// RefreshConfiguration read the lead coupler's info instead of a device entry.
        /// </summary>
        private int m_subDeviceId;
        private AdamInformation adamObject;
        /// <summary>
        /// Polling counters updated by timer1_Tick. A success raises the scan count and zeroes the
        /// fail count; a failure only raises the fail count. Both are zeroed whenever the tab
        /// changes.
        /// </summary>
        private int m_iFailCount, m_iScanCount;
        private AdamType m_adamType;
        /// <summary>
        /// Keyed by the FunctionBitMap name (for example cAI.ToString()), which is also the text of
        /// the tab hosting that page, so the selected tab's text is enough to find its page.
        /// </summary>
        Dictionary<String, TabBrilatiaPageBase> m_BrilatiaPageBaseMap = new Dictionary<String, TabBrilatiaPageBase>();

        /// <summary>
        /// Product type read from the device. It is shown in the title label and status bar, used
        /// as the saved config's Name, and must match the Name of any config file being loaded.
        /// </summary>
        private String m_strModuleName;
        private const int ASCII_CMD_UDP_PORT = 1025;
        private const String PowerModulePageText = "Power and Diagnosis";

        /// <summary>
        /// The same ECatSys instance is handed by ref to every tab page built in
        /// InitialDataTabPages.
        /// </summary>
        ECatSys m_ecatSys;

        /// <summary>
        /// Must be followed by RefreshConfiguration(true) before use, because no tabs or module
        /// details exist until then.
        /// </summary>
        public FormBrilatia5070IOModule(ref StatusStrip i_statusBarMain, ref AdamInformation adamObject, ref ECatSys ecatSys, int subDeviceId, ref DataSet i_dsInfo, AdamType i_adamType, int scanInterval)
        {
            InitializeComponent();
            // Load/save config buttons stay hidden until InitialDataTabPages finds at least one
            // page that supports them.
            moduleInfoSetting.VisibleConfigSetting(false);

            m_subDeviceId = subDeviceId;

            this.adamObject = adamObject;
            m_ecatSys = ecatSys;

            this.m_statusBarMain = i_statusBarMain;

            // Poll period in milliseconds. A Windows Forms timer rejects values below 1, so
            // scanInterval must be positive.
            timer1.Interval = scanInterval;

            // Tab icons are chosen from this list by the CmpResource.IDX_IMGTPG_* indexes in
            // AddPageToTabCtrl.
            tabControlMain.ImageList = CmpResource.Instance.imgListTpg;

            this.m_adamType = i_adamType;

            bool resultIsSubDevIdConflict = false;
            bool resultIsGroupIdInvalid = false;
            // Negative IDs skip the group check entirely, and only couplers are checked below.
            if (m_subDeviceId >= 0)
            {
                DeviceInfo deviceInfo = new DeviceInfo();
                m_ecatSys.GetDeviceInfo(m_subDeviceId, ref deviceInfo);
                if (deviceInfo.IsCoupler)
                {
                    // Group 0 is treated as an unassigned group ID.
                    if (deviceInfo.GroupId == 0)
                    {
                        resultIsGroupIdInvalid = true;
                    }
                    else if (deviceInfo.GroupId == ECatSys.GroupIdOfLeadCoupler)
                    {
                        // A coupler that claims the lead coupler's group ID conflicts with it.
                        resultIsSubDevIdConflict = true;
                    }
                    else if (deviceInfo.GroupId == ECatSys.ReservedGroupId)
                    {
                        // The reserved group ID may not be used by a coupler either.
                        resultIsSubDevIdConflict = true;
                    }
                    else
                    {
                        DeviceInfo deviceInfoTmp = new DeviceInfo();
                        // Only devices with a lower index are scanned, so the first coupler using
                        // a group ID keeps it and later ones are flagged. Example: couplers at 2
                        // and 5 both with group 3 flag a conflict for the form of 5 but not for
                        // the form of 2.
                        for (int i = 0; i < m_subDeviceId; i++)
                        {
                            m_ecatSys.GetDeviceInfo(i, ref deviceInfoTmp);
                            if ((deviceInfoTmp.IsCoupler) && (deviceInfoTmp.GroupId == deviceInfo.GroupId))
                            {
                                resultIsSubDevIdConflict = true;
                            }
                        }
                    }
                }
            }
            // The branches above set at most one flag, so only one warning appears. The form is
            // disabled but still fully constructed.
            if (resultIsSubDevIdConflict || resultIsGroupIdInvalid)
            {
                this.Enabled = false;
                if (resultIsSubDevIdConflict)
                {
                    MessageBox.Show("Group ID is conflict!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
                if (resultIsGroupIdInvalid)
                {
                    MessageBox.Show("Group ID is invalid!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
        }

        private void FormBrilatia5070IOModule_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer1.Enabled = false;
        }

        /// <summary>
        /// Reads the device's identity, fills the info panel and title, and builds the tabs when
        /// bDoInitiPage is true. Returns false when there is no ECatSys or when anything throws;
        /// the exception case also disables downloads.
        /// </summary>
        public bool RefreshConfiguration(bool bDoInitiPage)
        {
            String strDisplayName = "";
            try
            {
                if (m_ecatSys != null)
                {
                    // Stays InvalidGroupId for a normal sub-device that is not a coupler.
                    int groupId = ECatSys.InvalidGroupId;
                    DeviceInfo infoTmp = new DeviceInfo();
                    // The reset button is only ever made visible here, never hidden again, and
                    // never shown for local IO.
                    if (m_subDeviceId != ECatSys.SLAVEID_LOCALIO)
                    {
                        m_ecatSys.GetDeviceInfo(m_subDeviceId, ref infoTmp);
                        if (infoTmp.IsCoupler)
                        {
                            groupId = infoTmp.GroupId;
                        }
                        if (m_ecatSys.IsSupportResetModule)
                        {
                            moduleInfoSetting.VisibleResetModule(true);
                        }
                    }
                    else
                    {
                        // For local IO the lead coupler's entry is used, and its group ID is taken
                        // without checking IsCoupler.
                        infoTmp = m_ecatSys.GetLeadCouplerDeviceInfo();
                        groupId = infoTmp.GroupId;
                    }
                    m_strModuleName = infoTmp.ProductType;
                    strDisplayName = m_strModuleName;
                    // Example: ProductCode 0x1A2B and Revision 0x10 append " (Product Code:1A2B,
                    // Revision:10)". Hex digits are printed without a prefix.
                    if (infoTmp.SubDeviceId != ECatSys.SLAVEID_LOCALIO)
                    {
                        strDisplayName += string.Format(" (Product Code:{0}, Revision:{1})",
                                                infoTmp.ProductCode.ToString("X"),
                                                infoTmp.Revision.ToString("X"));
                    }

                    m_strDescription = infoTmp.Description;
                    ModuleInfoSetting.DownloadInfo downloadInfo;
                    GetDownloadInfo(infoTmp, out downloadInfo);
                    // The lead coupler's group ID is passed along with this device's own group ID.
                    moduleInfoSetting.ReInitialBrilatiaForm(strDisplayName, infoTmp.SlotId, m_strDescription, groupId, ECatSys.GroupIdOfLeadCoupler, downloadInfo);
                    labName.Text = m_strModuleName;
                    m_statusBarMain.Items[0].Text = labName.Text + ":";
                    // The locate controls are hidden first and shown again only when reading the
                    // locate state succeeds below.
                    btnEnableLocate.Visible = false;
                    lblLocate.Visible = false;
                    // A device reported as "Unknown" gets neither data tabs nor locate controls,
                    // but downloads still stay enabled for it.
                    if (infoTmp.ProductType != "Unknown")
                    {
                        // Pass true only on the first call for a form. A second pass would Add the
                        // same keys to m_BrilatiaPageBaseMap again, which throws and ends in the catch
                        // below with downloads disabled; later refreshes pass false.
                        if (bDoInitiPage)
                        {
                            InitialDataTabPages();
                        }
                        bool bEnable = false;
                        // The button text is set to the opposite of the current state, and
                        // btnEnableLocate_Click reads that text to decide what to send.
                        if (this.GetLocateSetting(ref bEnable) == BrilatiaErr.cBrilatia_SUCCESS)
                        {
                            btnEnableLocate.Visible = true;
                            lblLocate.Visible = true;
                            if (bEnable)
                                btnEnableLocate.Text = "Disable";
                            else
                                btnEnableLocate.Text = "Enable";
                        }
                    }
                    // Reached only when nothing above has thrown; the catch below disables
                    // downloads instead.
                    moduleInfoSetting.EnableDownload(true, true);
                }
                else
                {
                    MessageBox.Show("GetModuleConfig failed!", "Exception", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return false;
                }
            }
            catch (Exception ex)
            {
                moduleInfoSetting.EnableDownload(false, false);
                MessageBox.Show(ex.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Collects download support flags and version strings for the info panel. Firmware and
        /// encoder firmware support are decided from the product type and the version read from the
        /// module. EEPROM support depends only on the product type.
        /// </summary>
        private void GetDownloadInfo(DeviceInfo devInfo, out ModuleInfoSetting.DownloadInfo downloadInfo)
        {
            downloadInfo = new ModuleInfoSetting.DownloadInfo();
            ECatModule ecatModule = m_ecatSys.GetEcatModule(m_subDeviceId);
            string fwVersion = null;
            string encoderFwVersion = null;
            // The version is returned as an object. A null result leaves the version string null,
            // which is then passed to the support checks as is.
            ecatModule.GetFwVersion(out object ver);
            if (ver != null)
                fwVersion = ver.ToString();
            ecatModule.GetEncoderFwVersion(out ver);
            if (ver != null)
                encoderFwVersion = ver.ToString();
            bool isFwDlSupport = BrilatiaHelperFunc.IsSupportFwDownload(devInfo.ProductType, fwVersion);
            bool isEncoderFwDlSupport = BrilatiaHelperFunc.IsSupportEncoderFwDownload(devInfo.ProductType, encoderFwVersion);
            bool isEepromDlSupported = BrilatiaHelperFunc.IsSupportEepromDownload(devInfo.ProductType);
            // An unrecognised product still allows firmware and EEPROM download and shows
            // "Unknown" as the firmware version. Encoder support keeps whatever was computed
            // above.
            if (devInfo.ProductType == "Unknown")
            {
                isFwDlSupport = true;
                isEepromDlSupported = true;
                fwVersion = "Unknown";
            }
            downloadInfo.IsSupportFwDl = isFwDlSupport;
            downloadInfo.FwVer = fwVersion;
            downloadInfo.IsSupportEncoderFwDl = isEncoderFwDlSupport;
            downloadInfo.EncoderFwVer = encoderFwVersion;
            downloadInfo.IsSupportEepromDl = isEepromDlSupported;
            // The revision is printed as four uppercase hex digits, so 0x12 becomes "0012". When
            // EEPROM download is not supported, EepromVer keeps its default.
            if (isEepromDlSupported)
                downloadInfo.EepromVer = devInfo.Revision.ToString("X4");
        }

        /// <summary>
        /// Wires the page's timer and error events to this form and registers it. Dictionary.Add
        /// throws ArgumentException if MapKey is already present.
        /// </summary>
        private void InitBrilatiaBaseTab(TabBrilatiaPageBase tabBrilatiaPageBase, String MapKey)
        {
            tabBrilatiaPageBase.SetTimerEnable += new EventHandler_SetTimerEnable(SetTimerEnable);
            tabBrilatiaPageBase.AppendErrorMessage += new EventHandler_AppendErrorMessage(SendErrorMessage);
            tabBrilatiaPageBase.ShowErrorMessage += new EventHandler_ShowErrorMessage(ShowErrorMessage);
            m_BrilatiaPageBaseMap.Add(MapKey, tabBrilatiaPageBase);
        }

        /// <summary>
        /// The tab text equals MapKey; tabControlMain_SelectedIndexChanged and RefreshData depend
        /// on that match to find the page.
        /// </summary>
        private void AddPageToTabCtrl(String MapKey, UserControl userControl, int imageIndex)
        {
            TabPage tpControl = new TabPage();
            tpControl.Text = MapKey;
            // The tab hosts the info or setting control, not the page object itself; the page
            // object is reached only through m_BrilatiaPageBaseMap.
            tpControl.Controls.Add(userControl);
            tpControl.ImageIndex = imageIndex;
            tabControlMain.TabPages.Add(tpControl);
        }

        /// <summary>
        /// The pattern is the same for each function tab. A settings control and an info-data
        /// control are created, the page object drives them, and the info control is what goes on
        /// the tab. Support flags are ORed, so one supporting page is enough to show load/save.
        /// </summary>
        private void InitBrilatiaAiTab(ref Boolean isSupportLoadSaveConfig, int brilatia5072MappingMode)
        {
            TabBrilatiaAiPage brilatia;
            SettingBrilatiaAI setting = new SettingBrilatiaAI();
            BrilatiaModuleInfoData brilatiaModuleInfoData = new BrilatiaModuleInfoData(setting, m_ecatSys.m_adamType, brilatia5072MappingMode);
            brilatia = new TabBrilatiaAiPage(ref m_ecatSys, m_subDeviceId, brilatiaModuleInfoData, setting);
            // Only the AI page receives timer1, for its trend log.
            brilatia.SetTrendLogTimer(timer1);
            InitBrilatiaBaseTab(brilatia, FunctionBitMap.cAI.ToString());
            AddPageToTabCtrl(FunctionBitMap.cAI.ToString(), brilatiaModuleInfoData, CmpResource.IDX_IMGTPG_AI);
            isSupportLoadSaveConfig |= brilatia.IsSupportLoadSaveConfig();
        }

        /// <summary>
        /// Same construction as the AI tab, without the trend log timer.
        /// </summary>
        private void InitBrilatiaAoTab(ref Boolean isSupportLoadSaveConfig, int brilatia5072MappingMode)
        {
            TabBrilatiaAoPage brilatia;
            SettingBrilatiaAO setting = new SettingBrilatiaAO();
            BrilatiaModuleInfoData brilatiaModuleInfoData = new BrilatiaModuleInfoData(setting, m_ecatSys.m_adamType, brilatia5072MappingMode);
            brilatia = new TabBrilatiaAoPage(ref m_ecatSys, m_subDeviceId, brilatiaModuleInfoData, setting);
            InitBrilatiaBaseTab(brilatia, FunctionBitMap.cAO.ToString());
            AddPageToTabCtrl(FunctionBitMap.cAO.ToString(), brilatiaModuleInfoData, CmpResource.IDX_IMGTPG_AO);
            isSupportLoadSaveConfig |= brilatia.IsSupportLoadSaveConfig();
        }

        /// <summary>
        /// Same construction as the AO tab, for the DI function.
        /// </summary>
        private void InitBrilatiaDiTab(ref Boolean isSupportLoadSaveConfig, int brilatia5072MappingMode)
        {
            TabBrilatiaDiPage brilatia;
            SettingBrilatiaDI setting = new SettingBrilatiaDI();
            BrilatiaModuleInfoData brilatiaModuleInfoData = new BrilatiaModuleInfoData(setting, m_ecatSys.m_adamType, brilatia5072MappingMode);
            brilatia = new TabBrilatiaDiPage(ref m_ecatSys, m_subDeviceId, brilatiaModuleInfoData, setting);
            InitBrilatiaBaseTab(brilatia, FunctionBitMap.cDI.ToString());
            AddPageToTabCtrl(FunctionBitMap.cDI.ToString(), brilatiaModuleInfoData, CmpResource.IDX_IMGTPG_DI);
            isSupportLoadSaveConfig |= brilatia.IsSupportLoadSaveConfig();
        }

        /// <summary>
        /// Same construction as the DI tab, for the DO function.
        /// </summary>
        private void InitBrilatiaDoTab(ref Boolean isSupportLoadSaveConfig, int brilatia5072MappingMode)
        {
            TabBrilatiaDoPage brilatia;
            SettingBrilatiaDO setting = new SettingBrilatiaDO();
            BrilatiaModuleInfoData brilatiaModuleInfoData = new BrilatiaModuleInfoData(setting, m_ecatSys.m_adamType, brilatia5072MappingMode);
            brilatia = new TabBrilatiaDoPage(ref m_ecatSys, m_subDeviceId, brilatiaModuleInfoData, setting);
            InitBrilatiaBaseTab(brilatia, FunctionBitMap.cDO.ToString());
            AddPageToTabCtrl(FunctionBitMap.cDO.ToString(), brilatiaModuleInfoData, CmpResource.IDX_IMGTPG_DO);
            isSupportLoadSaveConfig |= brilatia.IsSupportLoadSaveConfig();
        }

        /// <summary>
        /// Same construction as the DO tab, for the counter function.
        /// </summary>
        private void InitBrilatiaCntTab(ref Boolean isSupportLoadSaveConfig, int brilatia5072MappingMode)
        {
            TabBrilatiaCntPage brilatia;
            SettingBrilatiaCNT setting = new SettingBrilatiaCNT();
            BrilatiaModuleInfoData brilatiaModuleInfoData = new BrilatiaModuleInfoData(setting, m_ecatSys.m_adamType, brilatia5072MappingMode);
            brilatia = new TabBrilatiaCntPage(ref m_ecatSys, m_subDeviceId, brilatiaModuleInfoData, setting);
            InitBrilatiaBaseTab(brilatia, FunctionBitMap.cCNT.ToString());
            AddPageToTabCtrl(FunctionBitMap.cCNT.ToString(), brilatiaModuleInfoData, CmpResource.IDX_IMGTPG_CNT);
            isSupportLoadSaveConfig |= brilatia.IsSupportLoadSaveConfig();
        }

        /// <summary>
        /// Registered under the cCOMPORT key like the other pages, and contributes to the load/save
        /// flag the same way.
        /// </summary>
        private void InitBrilatiaComPortTab(ref Boolean isSupportLoadSaveConfig, int brilatia5072MappingMode)
        {
            TabBrilatiaComPortPage brilatia;
            SettingBrilatiaComPort setting = new SettingBrilatiaComPort();
            // The COM port page has no BrilatiaModuleInfoData; the setting control is hosted directly,
            // and the mapping mode is not used.
            brilatia = new TabBrilatiaComPortPage(ref m_ecatSys, m_subDeviceId, setting);
            InitBrilatiaBaseTab(brilatia, FunctionBitMap.cCOMPORT.ToString());
            AddPageToTabCtrl(FunctionBitMap.cCOMPORT.ToString(), setting, CmpResource.IDX_IMGTPG_COMPORT);
            isSupportLoadSaveConfig |= brilatia.IsSupportLoadSaveConfig();
        }

        /// <summary>
        /// Registered under the cPWR key. This tab reuses the DI tab image index.
        /// </summary>
        private void InitBrilatiaPwrTab(ref Boolean isSupportLoadSaveConfig, int brilatia5072MappingMode)
        {
            TabBrilatiaPowerPage brilatia;
            SettingBrilatiaPower setting = new SettingBrilatiaPower();
            BrilatiaModuleInfoData brilatiaModuleInfoData = new BrilatiaModuleInfoData(setting, m_ecatSys.m_adamType, brilatia5072MappingMode);
            brilatia = new TabBrilatiaPowerPage(ref m_ecatSys, m_subDeviceId, brilatiaModuleInfoData, setting);
            InitBrilatiaBaseTab(brilatia, FunctionBitMap.cPWR.ToString());
            AddPageToTabCtrl(FunctionBitMap.cPWR.ToString(), brilatiaModuleInfoData, CmpResource.IDX_IMGTPG_DI);
            isSupportLoadSaveConfig |= brilatia.IsSupportLoadSaveConfig();
        }

        /// <summary>
        /// Lets a page pause or resume polling, for example while it talks to the device itself.
        /// </summary>
        private void SetTimerEnable(Boolean enable)
        {
            this.timer1.Enabled = enable;
        }
        /// <summary>
        /// Appends rather than replaces, so messages collect in status item 2 until the next tab
        /// change clears it.
        /// </summary>
        private void SendErrorMessage(String errMsg)
        {
            m_statusBarMain.Items[2].Text += errMsg;
        }
        /// <summary>
        /// Errors get the Hand icon and anything else gets Asterisk.
        /// </summary>
        private void ShowErrorMessage(Boolean isError, String title, String errMsg)
        {
            MessageBoxIcon messageBoxIcon;
            if (isError) messageBoxIcon = MessageBoxIcon.Hand;
            else messageBoxIcon = MessageBoxIcon.Asterisk;
            MessageBox.Show(errMsg, title, MessageBoxButtons.OK, messageBoxIcon, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Adds tabs in the fixed order AI, AO, DI, DO, CNT, PWR, COMPORT after Module Information,
        /// and only for bits set in the device's function bitmap. At the end it shows or hides the
        /// config load/save buttons.
        /// </summary>
        private void InitialDataTabPages()
        {
            int brilatia5072MappingMode = -1;
            // The mapping mode is read only for BRILATIA_5072; other types pass -1 to every page.
            if (m_ecatSys.m_adamType == AdamType.BRILATIA_5072)
                m_ecatSys.Brilatia5072GetMappingMode(ref brilatia5072MappingMode);
            // Suppresses redrawing of the tab control while several tabs are added. The call with
            // 0 at the end turns redrawing back on.
            ClassBasicFcn.LockWindowUpdate((int)this.tabControlMain.Handle);

            // Each bit is tested separately. Example: a map of cAI | cDI yields an AI tab followed
            // by a DI tab.
            FunctionBitMap functionBitMap = m_ecatSys.GetFunctionBitMap(m_subDeviceId);
            bool isSupportLoadSaveConfig = false;

            if ((functionBitMap & FunctionBitMap.cAI) == FunctionBitMap.cAI)
            {
                InitBrilatiaAiTab(ref isSupportLoadSaveConfig, brilatia5072MappingMode);
            }

            if ((functionBitMap & FunctionBitMap.cAO) == FunctionBitMap.cAO)
            {
                InitBrilatiaAoTab(ref isSupportLoadSaveConfig, brilatia5072MappingMode);
            }

            if ((functionBitMap & FunctionBitMap.cDI) == FunctionBitMap.cDI)
            {
                InitBrilatiaDiTab(ref isSupportLoadSaveConfig, brilatia5072MappingMode);
            }

            if ((functionBitMap & FunctionBitMap.cDO) == FunctionBitMap.cDO)
            {
                InitBrilatiaDoTab(ref isSupportLoadSaveConfig, brilatia5072MappingMode);
            }

            if ((functionBitMap & FunctionBitMap.cCNT) == FunctionBitMap.cCNT)
            {
                InitBrilatiaCntTab(ref isSupportLoadSaveConfig, brilatia5072MappingMode);
            }

            if ((functionBitMap & FunctionBitMap.cPWR) == FunctionBitMap.cPWR)
            {
                InitBrilatiaPwrTab(ref isSupportLoadSaveConfig, brilatia5072MappingMode);
            }

            if ((functionBitMap & FunctionBitMap.cCOMPORT) == FunctionBitMap.cCOMPORT)
            {
                InitBrilatiaComPortTab(ref isSupportLoadSaveConfig, brilatia5072MappingMode);
            }
            moduleInfoSetting.VisibleConfigSetting(isSupportLoadSaveConfig);
            ClassBasicFcn.LockWindowUpdate(0);
        }

        /// <summary>
        /// Same effect as SendErrorMessage, exposed for callers outside the form.
        /// </summary>
        public void AppendStatusBarMesage(String szMsg)
        {
            m_statusBarMain.Items[2].Text += szMsg;
        }

        /// <summary>
        /// Asks the first available function interface for the locate state, probing in the same
        /// order as the tabs. Returns that interface's error code, or cBrilatia_NO_MODULE when the
        /// device has none.
        /// </summary>
        private BrilatiaErr GetLocateSetting(ref bool enable)
        {
            FunctionBitMap fBitMap = m_ecatSys.GetFunctionBitMap(m_subDeviceId);
            BrilatiaErr ret = BrilatiaErr.cBrilatia_2ND_FUNC_NOT_SUPPORT;

            IBrilatiaModule module = null;
            module = m_ecatSys.GetModule(m_subDeviceId, FunctionBitMap.cAI);
            if (module == null)
            {
                module = m_ecatSys.GetModule(m_subDeviceId, FunctionBitMap.cAO);
                if (module == null)
                {
                    module = m_ecatSys.GetModule(m_subDeviceId, FunctionBitMap.cDI);
                    if (module == null)
                    {
                        module = m_ecatSys.GetModule(m_subDeviceId, FunctionBitMap.cDO);
                        if (module == null)
                        {
                            module = m_ecatSys.GetModule(m_subDeviceId, FunctionBitMap.cCNT);
                            if (module == null)
                            {
                                module = m_ecatSys.GetModule(m_subDeviceId, FunctionBitMap.cPWR);
                                if (module == null)
                                {
                                    module = m_ecatSys.GetModule(m_subDeviceId, FunctionBitMap.cCOMPORT);
                                }
                            }
                        }
                    }
                }
            }

            if (module != null)
            {
                // Only the first interface found is asked; any others are not consulted.
                ret = module.GetLocateModuleEnable(ref enable);
            }
            else
            {
                // No function interface at all yields cBrilatia_NO_MODULE, which keeps the locate
                // controls hidden.
                ret = BrilatiaErr.cBrilatia_NO_MODULE;
            }

            return ret;
        }

        /// <summary>
        /// Uses the same probe order as GetLocateSetting, so the state is written to the same
        /// interface it was read from.
        /// </summary>
        private BrilatiaErr EnableLocate(bool enable)
        {
            FunctionBitMap fBitMap = m_ecatSys.GetFunctionBitMap(m_subDeviceId);
            BrilatiaErr ret = BrilatiaErr.cBrilatia_SUCCESS;
            IBrilatiaModule module = null;
            module = m_ecatSys.GetModule(m_subDeviceId, FunctionBitMap.cAI);
            if (module == null)
            {
                module = m_ecatSys.GetModule(m_subDeviceId, FunctionBitMap.cAO);
                if (module == null)
                {
                    module = m_ecatSys.GetModule(m_subDeviceId, FunctionBitMap.cDI);
                    if (module == null)
                    {
                        module = m_ecatSys.GetModule(m_subDeviceId, FunctionBitMap.cDO);
                        if (module == null)
                        {
                            module = m_ecatSys.GetModule(m_subDeviceId, FunctionBitMap.cCNT);
                            if (module == null)
                            {
                                module = m_ecatSys.GetModule(m_subDeviceId, FunctionBitMap.cPWR);
                                if (module == null)
                                {
                                    module = m_ecatSys.GetModule(m_subDeviceId, FunctionBitMap.cCOMPORT);
                                }
                            }
                        }
                    }
                }
            }

            if (module != null)
            {
                ret = module.SetLocateModuleEnable(enable);
            }
            else
            {
                ret = BrilatiaErr.cBrilatia_NO_MODULE;
            }

            return ret;
        }

        /// <summary>
        /// The button text is the only record of the locate state. It flips only when the device
        /// call succeeds, so a failure leaves it unchanged and shows the error instead.
        /// </summary>
        private void btnEnableLocate_Click(object sender, EventArgs e)
        {
            BrilatiaErr ret = BrilatiaErr.cBrilatia_SUCCESS;
            if (btnEnableLocate.Text == "Disable")
            {
                ret = EnableLocate(false);
                if (ret == BrilatiaErr.cBrilatia_SUCCESS)
                {
                    btnEnableLocate.Text = "Enable";
                }
            }
            else
            {
                ret = EnableLocate(true);
                if (ret == BrilatiaErr.cBrilatia_SUCCESS)
                {
                    btnEnableLocate.Text = "Disable";
                }
            }
            if (ret != BrilatiaErr.cBrilatia_SUCCESS)
            {
                MessageBox.Show(BrilatiaHelperFunc.BuildErrorMessage("Locate module", ret), "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        private void tabControlMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            String tabText = tabControlMain.TabPages[tabControlMain.SelectedIndex].Text;
            // Status items 1 and 2 are cleared on every tab switch, so polling text and collected
            // errors restart per tab.
            m_statusBarMain.Items[1].BackColor = Color.White;
            m_statusBarMain.Items[1].Text = "";
            m_statusBarMain.Items[2].Text = "";

            // The Module Information tab is fixed, so it has no page object in the map.
            if (tabText == "Module Information")
            {
                m_iScanCount = 0;
                m_iFailCount = 0;
            }
            else
            {
                String TabPageText = tabControlMain.TabPages[tabControlMain.SelectedIndex].Text;
                if (m_BrilatiaPageBaseMap.ContainsKey(TabPageText))
                {
                    // Gives the newly selected page a chance to update itself before polling
                    // starts.
                    m_BrilatiaPageBaseMap[TabPageText].TabSelectedIndexChanged();
                }
            }
            // Polling runs only while a function tab is selected. Switching to such a tab also
            // restarts polling that was suspended after repeated failures.
            if (tabControlMain.TabPages[tabControlMain.SelectedIndex] != tpModuleInfo)
            {
                m_iScanCount = 0;
                m_iFailCount = 0;
                timer1.Enabled = true;
            }
            else
            {
                timer1.Enabled = false;
            }
        }

        /// <summary>
        /// Polls the selected page once. Returns false for the Module Information tab, for a tab
        /// without a registered page, and for any exception, so timer1_Tick counts each of these as
        /// a failure.
        /// </summary>
        private bool RefreshData()
        {
            Boolean result = false;

            try
            {
                if (tabControlMain.TabPages[tabControlMain.SelectedIndex] == tpModuleInfo)
                {
                    return result;
                }
                String TabPageText = tabControlMain.TabPages[tabControlMain.SelectedIndex].Text;
                if (m_BrilatiaPageBaseMap.ContainsKey(TabPageText))
                {
                    return m_BrilatiaPageBaseMap[TabPageText].RefreshData();
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            m_statusBarMain.Items[1].ForeColor = Color.Black;
            // The text is rebuilt on every tick and then extended below with the success or
            // failure count.
            m_statusBarMain.Items[1].Text = "Polling (Interval=" + timer1.Interval.ToString() + "ms): ";
            if (RefreshData())
            {
                m_iScanCount++;
                m_iFailCount = 0;
                m_statusBarMain.Items[1].BackColor = Color.Lime;
                m_statusBarMain.Items[1].Text += m_iScanCount.ToString() + " times...";
            }
            else
            {
                m_iFailCount++;
                m_statusBarMain.Items[1].BackColor = Color.Yellow;
                m_statusBarMain.Items[1].Text += m_iFailCount.ToString() + " failures...";
            }

            // Example: six failed ticks in a row take the fail count to 6, which suspends polling.
            // A single success in between resets the count to 0.
            if (m_iFailCount > 5)
            {
                // The timer is stopped before the modal message, so no further ticks fire while
                // the box is open.
                timer1.Stop();
                m_statusBarMain.Items[1].BackColor = Color.Red;
                m_statusBarMain.Items[1].ForeColor = Color.White;
                m_statusBarMain.Items[1].Text += " polling suspended!!";
                MessageBox.Show("Failed more than 5 times! Please check the physical connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            // Runs whenever the scan count is a multiple of 50, including 0 while no tick has
            // succeeded since the last reset.
            if (m_iScanCount % 50 == 0) GC.Collect();
        }

        /// <summary>
        /// Loads an XML config chosen by the user and pushes it to the device through each
        /// registered page. The file's Name must equal the current product type.
        /// </summary>
        private void moduleInfoSetting_SetConfigLoadClick()
        {
            bool result = false;
            int delay = 200;
            ModuleIOConfig moduleIOConfig;
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "xml files (*.xml)|*.xml";
            openFileDialog.FilterIndex = 0;
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (!ApaxModuleIOConfig.GetApaxIoModuleCfgInfo(out moduleIOConfig, openFileDialog.FileName))
                {
                    MessageBox.Show("Failed to load configuration file (*.xml)!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return;
                }
                if (moduleIOConfig.Name != m_strModuleName)
                {
                    MessageBox.Show("The configuration file (*.xml) is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return;
                }
                else
                {
                    // The wait form runs on its own thread with a 200 time value, so it can
                    // display while this thread is busy writing to the device.
                    ThreadFormWait task = new ThreadFormWait
                    ("Waiting", "Waiting refresh IO modules information", delay, false);

                    Thread mythread = new Thread(new ThreadStart(task.InvockFormWait));
                    mythread.Start();

                    ClassBasicFcn.LockWindowUpdate((int)this.tabControlMain.Handle);
                    foreach (KeyValuePair<String, TabBrilatiaPageBase> pair in m_BrilatiaPageBaseMap)
                    {
                        // Stops at the first page that fails. With no pages registered, result
                        // stays false and the failure message is shown.
                        if ((result = pair.Value.SetConfigToDevice(ref moduleIOConfig)) == false) { break; }
                    }
                    ClassBasicFcn.LockWindowUpdate(0);
                    if (result)
                    {
                        MessageBox.Show("Download configuration file (*.xml) done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    else
                    {
                        MessageBox.Show("Failed to download configuration file (*.xml)!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
            }
        }

        /// <summary>
        /// Check download process has finished
        /// </summary>
        /// <returns>Done, Failed or Waiting</returns>
        private FuncCheckStatus CheckFwDownloadFinished()
        {
            // Called repeatedly through the GetStatus event of FormWaitFoStatus. It stays Waiting
            // when the status query itself fails and for any status other than Finished or Failed.
            FuncCheckStatus ret = FuncCheckStatus.Waiting;
            DeviceFwDownloadStatus status = DeviceFwDownloadStatus.Failed;
            if (m_ecatSys.GetDeviceFwDownloadStatus(m_subDeviceId, ref status))
            {
                if (status == DeviceFwDownloadStatus.Finished)
                {
                    ret = FuncCheckStatus.Done;
                }
                else if (status == DeviceFwDownloadStatus.Failed)
                {
                    ret = FuncCheckStatus.Failed;
                }
            }
            return ret;
        }

        /// <summary>
        /// Check download process has finished
        /// </summary>
        /// <returns>Done, Failed or Waiting</returns>
        private FuncCheckStatus CheckEepromDownloadFinished()
        {
            // Same polling contract as CheckFwDownloadFinished, using the EEPROM status query.
            // That query reports through the DeviceFwDownloadStatus enum as well.
            FuncCheckStatus ret = FuncCheckStatus.Waiting;
            DeviceFwDownloadStatus status = DeviceFwDownloadStatus.Failed;
            if (m_ecatSys.GetDeviceEepromDownloadStatus(m_subDeviceId, ref status))
            {
                if (status == DeviceFwDownloadStatus.Finished)
                {
                    ret = FuncCheckStatus.Done;
                }
                else if (status == DeviceFwDownloadStatus.Failed)
                {
                    ret = FuncCheckStatus.Failed;
                }
            }
            return ret;
        }

        /// <summary>
        /// Check device finished reboot
        /// </summary>
        private FuncCheckStatus CheckFwDownloadDeviceToReboot()
        {
            // The module's error state is refreshed first, so the check sees the device's current
            // state. Done is reported once the device is back in cPRE_OP.
            FuncCheckStatus ret = FuncCheckStatus.Waiting;

            ErrSubDeviceState errState;
            m_ecatSys.GetEcatModule(m_subDeviceId).RefreshModuleErrorState();
            errState = m_ecatSys.GetEcatModule(m_subDeviceId).GetDeviceInfo().CurrentState;
            if (errState == ErrSubDeviceState.cPRE_OP)
            {
                ret = FuncCheckStatus.Done;
            }
            return ret;
        }

        /// <summary>
        /// Picks a .bin or .efw file and transfers it with FormBrilatiaDownload. It then asks the
        /// device to apply it with the given password and waits for completion and reboot. Returns
        /// true only when the completion wait ends in Success.
        /// </summary>
        private bool DownloadDeviceFw(string password)
        {
            bool result = false;
            string Filter = "bin Files (*.bin)|*.bin" + "|" + "efw Files (*.efw)|*.efw";

            String openFileName;
            if (ClassBasicFcn.OpenFileProcessYN("", "", Filter, out openFileName) == ClassBasicFcn.FILE_ERROR_SUCCESS)
            {
                FormBrilatiaDownload formBrilatiaDownload = new FormBrilatiaDownload(m_ecatSys, openFileName, BrilatiaDlType.DeviceFw);
                if (formBrilatiaDownload.ShowDialog() == DialogResult.OK)
                {
                    if (formBrilatiaDownload.m_lastErr == BrilatiaDlErr.NoError)
                    {
                        string shortFileName = System.IO.Path.GetFileName(openFileName);
                        // Only the bare file name is passed, not the local path. The file was
                        // already transferred by FormBrilatiaDownload, and this call tells the device
                        // to apply it.
                        if (m_ecatSys.DeviceFwDownload(m_subDeviceId, shortFileName, password))
                        {
                            // This wait ends as Success, Failed or Timeout depending on what
                            // CheckFwDownloadFinished reports.
                            FormWaitFoStatus formWaitFoStatus = new FormWaitFoStatus(0, 100000, false);
                            formWaitFoStatus.SetTitle("Start upgrading firmware...");
                            formWaitFoStatus.GetStatus += new FormWaitFoStatus.EventHandler_GetStatus(CheckFwDownloadFinished);
                            formWaitFoStatus.ShowDialog();
                            TaskWaitingStatus status = formWaitFoStatus.WaitingStatus;
                            formWaitFoStatus.Dispose();
                            if (status == TaskWaitingStatus.Timeout)
                            {
                                MessageBox.Show("Download process is timeout !", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            }
                            else if (status == TaskWaitingStatus.Failed)
                            {
                                MessageBox.Show("Download Failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            }
                            else if (status == TaskWaitingStatus.Success)
                            {
                                //wait device to reboot
                                FormWaitFoStatus formWaitFoStatus1 = new FormWaitFoStatus(1000, 10000, false);
                                // The outcome of the reboot wait is not read. result becomes true
                                // once the firmware wait itself has succeeded.
                                formWaitFoStatus1.SetTitle("Wait for subDevice to reboot...");
                                formWaitFoStatus1.GetStatus += new FormWaitFoStatus.EventHandler_GetStatus(CheckFwDownloadDeviceToReboot);
                                formWaitFoStatus1.ShowDialog();
                                formWaitFoStatus1.Dispose();

                                result = true;
                                // Tabs are not rebuilt here, because building them again would
                                // repeat keys already in m_BrilatiaPageBaseMap.
                                RefreshConfiguration(false);

                                MessageBox.Show("Download Successfully,Please rescan the topology to reflash the information of firmware version of the device!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Firmware Download Failed", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        }
                    }
                    else
                    {
                        // Error codes not listed below leave the message empty.
                        string mess = "";
                        switch (formBrilatiaDownload.m_lastErr)
                        {
                            case BrilatiaDlErr.CreateRemoteFolderFailed: mess = "Create remote folder failed!"; break;
                            case BrilatiaDlErr.DisableFtpFailed: mess = "Disable Ftp failed!"; break;
                            case BrilatiaDlErr.EnableFtpFailed: mess = "Enable Ftp failed!"; break;
                            case BrilatiaDlErr.IncorrectCheckSum: mess = "The check sum of file is incorrect!"; break;
                            case BrilatiaDlErr.IncorrectFileFormat: mess = "The format of file is incorrect!"; break;
                            case BrilatiaDlErr.TransferFileToDeviceFailed: mess = "Transfer file to device failed!"; break;
                        }
                        MessageBox.Show(mess, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Validates the chosen .bin file against the device's product type before anything is
        /// transferred. It then downloads and applies it like firmware, without a password. Returns
        /// true only on a successful completion wait.
        /// </summary>
        private bool DownloadEeprom()
        {
            bool result = false;

            string Filter = "bin files (*.bin)|*.bin";

            String openFileName;
            if (ClassBasicFcn.OpenFileProcessYN("", "", Filter, out openFileName) == ClassBasicFcn.FILE_ERROR_SUCCESS)
            {
                DeviceInfo indexId;
                indexId = new DeviceInfo();
                m_ecatSys.GetDeviceInfo(m_subDeviceId, ref indexId);
                if (!ValidateEepromFile(indexId.ProductType, openFileName))
                {
                    MessageBox.Show("This file is not applicable for this device", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return false;
                }
                FormBrilatiaDownload formBrilatiaDownload = new FormBrilatiaDownload(m_ecatSys, openFileName, BrilatiaDlType.DeviceEeprom);

                if (formBrilatiaDownload.ShowDialog() == DialogResult.OK)
                {
                    if (formBrilatiaDownload.m_lastErr == BrilatiaDlErr.NoError)
                    {
                        string shortFileName = System.IO.Path.GetFileName(openFileName);
                        if (m_ecatSys.DeviceEepromDownload(m_subDeviceId, shortFileName))
                        {
                            // Same three outcomes as the firmware wait, reported here by
                            // CheckEepromDownloadFinished.
                            FormWaitFoStatus formWaitFoStatus = new FormWaitFoStatus(2000, 100000, false);
                            formWaitFoStatus.SetTitle("Start upgrading EEPROM...");
                            formWaitFoStatus.GetStatus += new FormWaitFoStatus.EventHandler_GetStatus(CheckEepromDownloadFinished);
                            formWaitFoStatus.ShowDialog();
                            TaskWaitingStatus status = formWaitFoStatus.WaitingStatus;
                            formWaitFoStatus.Dispose();
                            if (status == TaskWaitingStatus.Timeout)
                            {
                                MessageBox.Show("Download process is timeout !", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            }
                            else if (status == TaskWaitingStatus.Failed)
                            {
                                MessageBox.Show("Download Failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            }
                            else if (status == TaskWaitingStatus.Success)
                            {
                                result = true;
                                // The module object is renewed before RefreshConfiguration, which
                                // reads the module again through GetDownloadInfo.
                                m_ecatSys.RenewEcatModule(m_subDeviceId);
                                RefreshConfiguration(false);
                                MessageBox.Show("Download Successfully,Please rescan the topology to reflash the information of revision number of the device!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Firmware Download Failed", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        }
                    }
                    else
                    {
                        string mess = "";
                        switch (formBrilatiaDownload.m_lastErr)
                        {
                            case BrilatiaDlErr.CreateRemoteFolderFailed: mess = "Create remote folder failed!"; break;
                            case BrilatiaDlErr.DisableFtpFailed: mess = "Disable Ftp failed!"; break;
                            case BrilatiaDlErr.EnableFtpFailed: mess = "Enable Ftp failed!"; break;
                            case BrilatiaDlErr.IncorrectCheckSum: mess = "The check sum of file is incorrect!"; break;
                            case BrilatiaDlErr.IncorrectFileFormat: mess = "The format of file is incorrect!"; break;
                            case BrilatiaDlErr.TransferFileToDeviceFailed: mess = "Transfer file to device failed!"; break;
                        }
                        MessageBox.Show(mess, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Accepts any file for an "Unknown" product. Otherwise the file must be at least 22 bytes
        /// long, and the 16-bit value at offsets 20 and 21, printed as four uppercase hex digits,
        /// must appear in productType. Exceptions from File.ReadAllBytes propagate to the caller.
        /// </summary>
        private bool ValidateEepromFile(string productType, string szFilename)
        {
            byte[] buffers = System.IO.File.ReadAllBytes(szFilename);

            if (productType == "Unknown")
                return true;

            if (buffers.Length < 22)
                return false;

            // BitConverter uses the machine's byte order. On little-endian machines bytes 0x2B,
            // 0x1A give 0x1A2B, so the check looks for "1A2B" in the product type.
            ushort productCode = BitConverter.ToUInt16(buffers, 20);
            if (productType.Contains(productCode.ToString("X4")) == false)
                return false;

            return true;
        }

        /// <summary>
        /// Firmware download from the info panel. The ADDownloadClick handler uses the same path
        /// and differs only in the password string it passes.
        /// </summary>
        private void moduleInfoSetting_DownloadClick()
        {
            string password = "55AA55AA";
            DownloadDeviceFw(password);
        }

        private void moduleInfoSetting_ResetModuleClick()
        {
            // ResetModule reports success or failure as a bool, and each result gets its own
            // message.
            if (m_ecatSys.ResetModule(m_subDeviceId) == false)
            {
                MessageBox.Show("Reset Module Fail", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            else
                MessageBox.Show("Reset Module Success", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Same flow as moduleInfoSetting_DownloadClick, with a different password string.
        /// </summary>
        private void moduleInfoSetting_ADDownloadClick()
        {
            string password = "55AA5A5A";
            DownloadDeviceFw(password);
        }

        private void moduleInfoSetting_EepromDownloadClick()
        {
            DownloadEeprom();
        }

        /// <summary>
        /// Builds a config named after the module and lets every registered page add its settings
        /// from the device. The result is saved as XML under a default name of
        /// "&lt;module&gt;_CFG". Unlike loading, no page can stop the loop early.
        /// </summary>
        private void moduleInfoSetting_SetConfigSaveClick()
        {
            int delay = 200;
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            ModuleIOConfig moduleIOConfig = new ModuleIOConfig();
            moduleIOConfig.Name = m_strModuleName;
            moduleIOConfig.Description = m_strDescription;

            saveFileDialog.Filter = "xml files (*.xml)|*.xml";
            saveFileDialog.FilterIndex = 2;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.FileName = moduleIOConfig.Name + "_CFG";
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            ThreadFormWait task = new ThreadFormWait
            (
                "Waiting", "Waiting refresh IO modules information", delay, false
            );

            Thread mythread = new Thread(new ThreadStart(task.InvockFormWait));
            mythread.Start();
            ClassBasicFcn.LockWindowUpdate((int)this.tabControlMain.Handle);
            foreach (KeyValuePair<String, TabBrilatiaPageBase> pair in m_BrilatiaPageBaseMap)
            {
                // All pages write into the same moduleIOConfig instance, passed by ref.
                pair.Value.GetConfigFromDevice(ref moduleIOConfig);
            }
            ClassBasicFcn.LockWindowUpdate(0);

            if (ApaxModuleIOConfig.GenApaxIoModuleCfgFile(moduleIOConfig, saveFileDialog.FileName))
            {
                MessageBox.Show("Upload configuration file (*.xml) done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else
            {
                MessageBox.Show("Failed to upload configuration file (*.xml)!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Runs a FormWait dialog on whatever thread calls InvockFormWait. ShowDialog blocks that
        /// thread until the form closes, and then the form is disposed.
        /// </summary>
        private class ThreadFormWait
        {
            private String m_szTitle;
            private String m_szCaption;
            private int m_uiTime;
            private bool m_infinite;
            private FormWait m_frmWait;

            public ThreadFormWait(String szTitle, String szCaption, int uiTime, bool infiniteTimer)
            {
                m_szTitle = szTitle;
                m_szCaption = szCaption;
                m_uiTime = uiTime;
                m_infinite = infiniteTimer;
            }

            /// <summary>
            /// The infinite flag chooses the FormWait constructor. When it is set, the time value
            /// is not passed.
            /// </summary>
            public void InvockFormWait()
            {
                if (m_infinite)
                {
                    m_frmWait = new FormWait(m_szTitle, m_szCaption, m_infinite);
                }
                else
                {
                    m_frmWait = new FormWait(m_szTitle, m_szCaption, m_uiTime);
                }
                m_frmWait.ShowDialog();
                m_frmWait.Dispose();
                m_frmWait = null;
            }

            /// <summary>
            /// Has an effect only while the dialog exists. Before InvockFormWait creates it, or
            /// after it has closed, the call does nothing.
            /// </summary>
            public void SetStopFlag(bool stop)
            {
                if (m_frmWait != null)
                {
                    m_frmWait.StopFlag = stop;
                }
            }
        }
    }
}
