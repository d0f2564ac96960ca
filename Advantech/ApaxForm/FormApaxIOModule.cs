/*
 * Windows form that shows and configures one I/O module at a virtual slot of an APAX system,
 * through an AdamControl connection shared with its caller. RefreshConfiguration reads the module
 * configuration into m_aConf and fills the information page. For normal modules it can also build
 * the data tab pages, while download-mode device types are left with only the first tab. Switching
 * tabs clears the status strip, runs the refresh methods that fit the tab and the module name, and
 * starts the polling timer on every tab except module information. Each timer tick calls
 * RefreshData and counts successes and failures in the shared status strip, and polling stops
 * after six failures in a row.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.IOUserCtl;

namespace Advantech.ApaxForm
{
    /// <summary>
    /// Apax IO module Form
    /// </summary>
    public partial class FormApaxIOModule : System.Windows.Forms.Form
    {
        /// <summary>
        /// required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Shows the prefix name joined to the module name with a hyphen; RefreshConfiguration
        /// copies the same text, plus a colon, into status strip item 0.
        /// </summary>
        private System.Windows.Forms.Label labName;
        /// <summary>
        /// Status bar to display module type, polling status and alarm status. <br/>
        /// The position of strip is 0,1,2. <br/>
        /// </summary>
        private System.Windows.Forms.StatusStrip m_statusBarMain;
        /// <summary>
        /// Polling period in milliseconds, copied into timer1.Interval by the constructor and
        /// echoed in the polling status text on every tick.
        /// </summary>
        private int m_iInterval;
        /// <summary>
        /// 0~15, virtual slot number.
        /// </summary>
        private byte m_idxID;
        /// <summary>
        /// Adam Control
        /// </summary>
        private Adam.AdamControl m_adamCtl;
        /// <summary>
        /// Cached module configuration; RefreshConfiguration, RefreshDiSetting and
        /// RefreshCntSetting all overwrite it from GetModuleConfig, so any code reading it sees the
        /// most recent read.
        /// </summary>
        private Adam.Apax5000Config m_aConf;
        private System.Windows.Forms.Panel panelTitle;
        /// <summary>
        /// Consecutive failed polls: reset to zero by a successful tick and by selecting the module
        /// information tab, and polling stops once it passes 5.
        /// </summary>
        private int m_iFailCount = 0;
        /// <summary>
        /// Successful polls since the module information tab was last selected; it is shown in the
        /// status strip and drives the periodic garbage collection in timer1_Tick.
        /// </summary>
        private int m_iScanCount = 0;
        /// <summary>
        /// One data page per I/O kind; each stays null when the module has no such page, and the
        /// tab handler checks for null before using it.
        /// </summary>
        private Advantech.IOUserCtl.ModuleInfoData moduleInfoData_DI;
        private Advantech.IOUserCtl.ModuleInfoData moduleInfoData_DO;
        private Advantech.IOUserCtl.ModuleInfoData moduleInfoData_AI;
        private Advantech.IOUserCtl.ModuleInfoData moduleInfoData_AO;
        private Advantech.IOUserCtl.ModuleInfoData moduleInfoData_CNT;
        private Advantech.IOUserCtl.ModuleInfoData moduleInfoData_PWM;
        private Advantech.IOUserCtl.ModuleInfoData moduleInfoData_SWVAL;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tpModuleInfo;
        private Advantech.IOUserCtl.ModuleInfoSetting moduleInfoSetting;
        /// <summary>
        /// Product data set that RefreshConfiguration searches for the module description; if it is
        /// null there, it is loaded through GetXmlDataset.
        /// </summary>
        private System.Data.DataSet m_dsInfo;
        private System.Collections.ArrayList m_idxHwIoList;
        /// <summary>
        /// True when the reported device type is one of the four download-mode values in
        /// RefreshConfiguration; it is passed on to the firmware download dialog.
        /// </summary>
        private bool m_bIsDownloadMode;
        private ushort[] m_usRanges_supAI;
        private ushort[] m_usRanges_supAO;
        /// <summary>
        /// One flag per channel, unpacked from m_uiChMask bit by bit, so bit n of the mask sets
        /// element n.
        /// </summary>
        private bool[] m_bChMask = new bool[AdamControl.APAX_MaxAIOCh];
        /// <summary>
        /// Per-channel range or mode codes taken from wChRange. The DO alarm and counter refreshes
        /// compare entries against IOMODE values, so the array must cover every list row they walk.
        /// </summary>
        private ushort[] m_usRanges;
        private ushort[] m_usStartupAO;
        private ushort[] m_usAOSafetyVals;
        private uint[] m_uiStartupCNT;
        private bool[] m_bDOSafetyVals;
        /// <summary>
        /// Safety function state passed to the DO settings control after RefreshSafetySetting runs
        /// on the DO tab.
        /// </summary>
        private bool m_bIsEnableSafetyFcn;
        private uint m_uiChMask;
        private uint m_uiBurnoutMask;
        private uint m_uiBurnoutVal;
        /// <summary>
        /// Set true by RefreshConfiguration for 5017 or 5017H firmware that meets the version
        /// checks; only the constructor sets it false, so once true it stays true for the life of
        /// the form.
        /// </summary>
        private bool m_bIsSupportSampleRate;
        private uint[] m_uiAlarmLimitValue;
        private uint[] m_uiDOPulseWidth;
        /// <summary>
        /// Packed alarm setting per DO row built by RefreshDoAlarmSetting. It must have at least as
        /// many entries as the DO list has rows, as do m_uiAlarmLimitValue and m_uiDOPulseWidth.
        /// </summary>
        private ushort[] m_usAlarmsConfig;
        /// <summary>
        /// Per-counter packed word: RefreshCntGateSetting owns the high byte (gate bits) and
        /// RefreshCntCountMode owns the low byte (repeat and reload bits), and each keeps the
        /// other's byte.
        /// </summary>
        private ushort[] m_usCNTConfig;
        private int m_iDoOffset;
        /// <summary>
        /// Lower bound for the DI filter width; RefreshDiSetting writes this value back whenever
        /// the module reports a smaller width or a disabled filter.
        /// </summary>
        private int m_iDiFilterMin = FormApax5000.DI_FILTER_WIDTH_MIN;
        private int m_iDiFilterMax = FormApax5000.DI_FILTER_WIDTH_MAX;
        /// <summary>
        /// Initialised to zero by the constructor.
        /// </summary>
        private int m_iCntShowSetToDefault;
        private Advantech.IOUserCtl.FormCJCCalibration frmCJCCali;
        private Advantech.IOUserCtl.FormSafetySetting formSafetySetting;
        /// <summary>
        /// Holds the last error text built by the DO alarm and counter refreshes before it is
        /// appended to the status strip.
        /// </summary>
        private string m_strErr;
        private Advantech.IOUserCtl.FormWaveScan frmWaveScan;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnSelfDiagResult;
        private System.Windows.Forms.Button btnFactoryCalibration;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnEnableLocate;
        private uint[] m_ui5081PGDFCnt; // DF cnt
        private uint[] m_ui5081PGDLCnt; // D cnt
        private uint[] m_ui5081PGPWCnt; // PulseWidth
        private byte[] m_byCntCfg;      // DF/D/Pwide
        private uint m_uiERRCnt;
        private uint m_uiWDTCnt;
        private uint m_uiFcnCfg;        //for ERR//WD Cnt to clean
        private uint m_uiFcnStatus;     //to make sure that ERR/WD counter real has disable 
        private ulong m_ul5017PGIdxMsk; //for 5017PG SW Value, bit0~bit7:Slot0~Slot7
        private uint m_ui5017PGChMsk;   //for 5017PG SW Value
        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="i_statusBarMain">Status bar to display module type, polling status and alarm status. </param>
        /// <param name="i_iInterval">Polling interval(ms).</param>
        /// <param name="i_adamCtl">Adam Control</param>
        /// <param name="i_idxID">0~15, virtual slot number.</param>
        /// <param name="i_dsInfo">data set about Apax-5000</param>
        public FormApaxIOModule(ref StatusStrip i_statusBarMain, int i_iInterval, ref AdamControl i_adamCtl, byte i_idxID, ref DataSet i_dsInfo)
        {
            // Designer controls must exist before the fields below reach into moduleInfoSetting,
            // timer1 and tabControlMain.
            InitializeComponent();
            // Download is enabled at construction; RefreshConfiguration turns it off again if
            // reading the configuration throws.
            this.moduleInfoSetting.EnableDownload(true, false);
            m_idxID = i_idxID;
            m_statusBarMain = i_statusBarMain;
            m_iInterval = i_iInterval;
            // The timer takes the polling interval but is not started here; the tab-change handler
            // enables it once a data tab is selected.
            this.timer1.Interval = m_iInterval;
            // The AdamControl reference is shared, so closing or reopening the device here also
            // affects the caller's connection.
            m_adamCtl = i_adamCtl;
            m_dsInfo = i_dsInfo;
            // Starts empty.
            m_idxHwIoList = new ArrayList();
            // Tab icons come from the shared resource image list.
            this.tabControlMain.ImageList = Advantech.IOUserCtl.CmpResource.Instance.imgListTpg;
            m_bIsDownloadMode = false;
            m_iDoOffset = 0;
            m_iCntShowSetToDefault = 0;
            m_bIsSupportSampleRate = false;
        }
        #region Basic of Apax Form

        /// <summary>
        /// Event handler - Form closing
        /// </summary>
        /// <param name="sender">System sender object</param>
        /// <param name="e">System.Windows.Forms.FormClosingEventArgs</param>
        private void FormApaxIOModule_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Sends a locate value of 0 for this slot before closing, whatever the button
            // currently shows, and ignores the result; then polling stops so no tick runs against
            // a closing form.
            this.m_adamCtl.Configuration().SYS_SetLocateModule(m_idxID, (ushort)0);
            this.timer1.Enabled = false;
        }
        /// <summary>
        /// Switches calibration on the settings control that fits the module: device type 3 uses
        /// the AI page and type 4 the AO page; any other type does nothing. The matching data page
        /// must exist, since the cast is made on its SettingControl.
        /// </summary>
        public void EnableCalibration(bool bEnable)
        {
            if (this.m_aConf.wDevType == 3)
            {
                ((Advantech.IOUserCtl.SettingAI)this.moduleInfoData_AI.SettingControl).EnableCalibration(bEnable);
            }
            else if (this.m_aConf.wDevType == 4)
            {
                ((Advantech.IOUserCtl.SettingAO)this.moduleInfoData_AO.SettingControl).EnableCalibration(bEnable);
            }
        }
        /// <summary>
        /// Appends rather than replaces, so several failed reads during one refresh pile up in
        /// status strip item 2 until a tab change clears it.
        /// </summary>
        private void AppendStatusBarMesage(string szMsg)
        {
            m_statusBarMain.Items[2].Text += szMsg;
        }
        /// <summary>
        /// Enable or disable locating the module
        /// </summary>
        /// <param name="sender">System sender object</param>
        /// <param name="e">System.EventArgs</param>
        private void btnEnableLocate_Click(object sender, System.EventArgs e)
        {
            // The button caption doubles as the locate state, so it only changes after the module
            // accepts the request; on failure the caption stays and the next click retries the
            // same action.
            if (btnEnableLocate.Text == "Enable")
            {
                // A locate value of 255 turns locating on and 0 turns it off, the same value the
                // closing handler sends.
                if (m_adamCtl.Configuration().SYS_SetLocateModule(m_idxID, (ushort)255))
                {
                    btnEnableLocate.Text = "Disable";
                }
                else
                {
                    MessageBox.Show("Locate module failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                if (m_adamCtl.Configuration().SYS_SetLocateModule(m_idxID, (ushort)0))
                {
                    btnEnableLocate.Text = "Enable";
                }
                else
                {
                    MessageBox.Show("Locate module failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion Basic of Apax Form

        #region Event-driven Function
        /// <summary>
        /// Event handler - Select index changed
        /// </summary>
        /// <param name="sender">System sender object</param>
        /// <param name="e">System.EventArgs</param>
        private void tabControlMain_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Stays null for the module information tab and for any tab whose data page is
            // missing, which skips the row selection below.
            ModuleInfoData objSelected = null;
            // Dispatch is by the tab's caption text, so these strings must match the captions
            // given to the pages.
            string szSelected = this.tabControlMain.TabPages[this.tabControlMain.SelectedIndex].Text;
            // Status items 1 and 2 are reset so that messages from the previous tab and polling
            // state do not carry over.
            m_statusBarMain.Items[1].BackColor = Color.White;
            m_statusBarMain.Items[1].Text = "";
            m_statusBarMain.Items[2].Text = "";
            if (szSelected == "Module Information")
            {
                // Entering the information page restarts both poll counters, so the next data tab
                // starts counting from zero and gets a fresh six-failure allowance.
                m_iScanCount = 0;
                m_iFailCount = 0;
            }
            else if (szSelected == "DI" && null != this.moduleInfoData_DI)
            {
                objSelected = this.moduleInfoData_DI;
                // 5080 modules skip the DI filter refresh; every other module reads the filter and
                // may have it raised to the minimum.
                if (m_aConf.GetModuleName() != "5080")
                {
                    this.RefreshDiSetting();
                }
            }
            else if (szSelected == "DO" && null != this.moduleInfoData_DO)
            {
                objSelected = this.moduleInfoData_DO;
                // 5080 modules show counter-driven alarm settings on the DO page, while other
                // modules show safety settings instead.
                if (m_aConf.GetModuleName() == "5080")
                {
                    this.RefreshDoAlarmSetting();
                }
                else
                {
                    // Reads the safety state first so that m_bIsEnableSafetyFcn is current when it
                    // is passed to the DO control on the next line.
                    RefreshSafetySetting();
                    ((Advantech.IOUserCtl.SettingDO)objSelected.SettingControl).RefreshSafetySetting(m_bIsEnableSafetyFcn);
                }
            }
            else if (szSelected == "AI" && null != this.moduleInfoData_AI)
            {
                objSelected = this.moduleInfoData_AI;
                // Ranges are reread before the AI settings so that the page shows the module's
                // current range codes.
                this.RefreshRanges();
                this.RefreshAiSetting();
                // Burnout settings are read for 5013, 5018 and 5017H with both flags true, and for
                // 5017 with the first flag false.
                if (m_aConf.GetModuleName() == "5013" || m_aConf.GetModuleName() == "5018" || m_aConf.GetModuleName() == "5017H")
                {
                    this.RefreshBurnoutSetting(true, true);
                }
                if (m_aConf.GetModuleName() == "5017")
                { 
                    this.RefreshBurnoutSetting(false, true);
                }
                // Only 5017 and 5017H query the sample rate.
                if (m_aConf.GetModuleName() == "5017" || m_aConf.GetModuleName() == "5017H")
                {
                    this.RefreshAiSampleRate();
                }
                ((Advantech.IOUserCtl.SettingAI)objSelected.SettingControl).EnableCalibration(Advantech.IOUserCtl.ClassBasicFcn.GetEnableCalibrationKey());

            }
            else if (szSelected == "AO" && null != this.moduleInfoData_AO)
            {
                objSelected = this.moduleInfoData_AO;
                // AO refresh order: ranges, startup values, safety state, then channel 0 is
                // selected in the settings control.
                this.RefreshRanges();
                this.RefreshAoStartupValues();
                this.RefreshSafetySetting();
                this.settingAO_SelectedIndexChanged(0);
                ((Advantech.IOUserCtl.SettingAO)objSelected.SettingControl).EnableCalibration(Advantech.IOUserCtl.ClassBasicFcn.GetEnableCalibrationKey());
            }
            else if (szSelected == "CNT" && null != this.moduleInfoData_CNT)
            {
                objSelected = this.moduleInfoData_CNT;
                // 5081PG uses its own counter refresh; other counter modules reread the ranges and
                // then the filter and timeout settings.
                if (m_aConf.GetModuleName() == "5081PG")
                {
                    Refresh5081PGSetting();
                }
                else
                {
                    this.RefreshRanges();
                    this.RefreshCntSetting();
                }
            }
            else if (szSelected == "PWM" && null != this.moduleInfoData_PWM)
            {
                objSelected = this.moduleInfoData_PWM;
                // The PWM page runs three refreshes in a row.
                this.RefreshPwmSetting();
                this.RefreshPwmSettingFormInfo();
                this.RefreshPwmChannelMask();
            }
            else if (szSelected == "S/W Value" && null != this.moduleInfoData_SWVAL)
            {
                objSelected = this.moduleInfoData_SWVAL;
                // The S/W Value page only exists for modules that fill moduleInfoData_SWVAL, and
                // it uses the 5017PG refresh.
                this.Refresh5017PGSetting();
            }
            // Makes sure a row is selected so that the settings control has a channel to act on;
            // this expects the list to hold at least one item.
            if (null != objSelected && objSelected.DataListView.SelectedIndices.Count == 0)//Force item index to 0
            {
                objSelected.DataListView.Items[0].Selected = true;
            }
            // Polling runs only while a data tab is shown; the module information tab stops it.
            if (this.tabControlMain.TabPages[this.tabControlMain.SelectedIndex] == this.tpModuleInfo)
            {
                this.timer1.Enabled = false;
            }
            else
            {
                this.timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Event handler - timer tick
        /// </summary>
        /// <param name="sender">System sender object</param>
        /// <param name="e">System.EventArgs</param>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // The fore colour is reset each tick because a stop after too many failures turns it
            // white on red.
            m_statusBarMain.Items[1].ForeColor = Color.Black;
            m_statusBarMain.Items[1].Text = "Polling (Interval=" + this.timer1.Interval.ToString() + "ms): ";
            // RefreshData does the actual read; its result alone picks the success or failure
            // branch.
            if (this.RefreshData())
            {
                // A success clears the failure count, so only failures in a row lead to the stop
                // below.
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
            // The timer is stopped on the sixth failure in a row: for example, counts 1 to 5 only
            // turn the item yellow, and count 6 turns it red and shows the message box.
            if (m_iFailCount > 5)
            { // Diconnect
                this.timer1.Stop();
                m_statusBarMain.Items[1].BackColor = Color.Red;
                m_statusBarMain.Items[1].ForeColor = Color.White;
                m_statusBarMain.Items[1].Text += " polling suspended!!";
                MessageBox.Show("Failed more than 5 times! Please check the physical connection!", "Error"
                    , MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            // Forces a collection every 50 successful scans; the check also passes whenever the
            // scan count is still zero, so ticks before the first success collect as well.
            if (m_iScanCount % 50 == 0)
            { // Dec MemoryUsage
                System.GC.Collect();
            }
        }
        #endregion Event-driven Function

        #region Event-driven for ModuleInfoData

        /// <summary>
        /// Event handler - Download firmware of Bootloader and Application
        /// (download function of FactoryStandard)
        /// </summary>
        private void moduleInfoSetting_DownloadClick()
        {
            // Stops at once if CheckControllable returns false.
            if (!CheckControllable()) return;

            string szText;
            bool bPreReordFileName = false;

            // Asks for confirmation and a .bin file; only success goes on, the incorrect-file code
            // shows a message, and any other code does nothing.
            int iErrCode = Advantech.IOUserCtl.ClassBasicFcn.OpenFileProcessYN("Download firmware?", "Confirm", "bin files (*.bin)|*.bin", out szText);
            if (iErrCode == Advantech.IOUserCtl.ClassBasicFcn.FILE_ERROR_SUCCESS)
            {
                // Device types 1, 2 and 0xFAAF turn on the file-name record flag for the download
                // dialog.
                if (m_aConf.wDevType == 1 || m_aConf.wDevType == 2 || m_aConf.wDevType == 0xFAAF)
                {
                    bPreReordFileName = true;
                }
                // 5045 and 5080 clear the flag again after the device-type check, whatever that
                // check decided.
                if(m_aConf.GetModuleName() == "5045" || m_aConf.GetModuleName() == "5080")// 5045/5080 don't need this record name setting.
                {
                    bPreReordFileName = false;
                }
                // The download dialog gets the slot, module name, shared AdamControl, chosen path
                // and current download-mode state.
                FormApaxDownload frmDownload = new FormApaxDownload((int)m_idxID, m_aConf.dwModName, ref m_adamCtl, szText, this.m_bIsDownloadMode, bPreReordFileName);
                if (DialogResult.OK == frmDownload.ShowDialog())
                {
                    // After a successful download the connection is closed and reopened; for 5017
                    // modules a wait dialog is shown in between, before the device is opened
                    // again.
                    m_adamCtl.CloseDevice();
                    if (m_aConf.GetModuleName() == "5017")
                    {
                        Advantech.AdamForm.FormWait frmWait = new Advantech.AdamForm.FormWait(9000);
                        frmWait.ShowDialog();
                        frmWait.Dispose();
                    }
                    m_adamCtl.OpenDevice();
                    MessageBox.Show("Download firmware done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    // Rereads the configuration and builds the data pages only when wDevType is
                    // between 61728 and 65534 inclusive; for example 0xFAAF (64175) rebuilds the
                    // pages, while 3 only refreshes the information page.
                    this.RefreshConfiguration((((m_aConf.wDevType < 61728) || (m_aConf.wDevType > 65534)) ? false : true));
                }
                else
                {
                    // The connection is also closed and reopened after a failed or cancelled
                    // download, but the configuration is not reread.
                    m_adamCtl.CloseDevice();
                    m_adamCtl.OpenDevice();
                    MessageBox.Show("Download firmware failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                // The dialog is disposed on both paths after ShowDialog returns.
                frmDownload.Dispose();
            }
            else if (iErrCode == ClassBasicFcn.FILE_ERROR_INCORRECT_FILE)
            {
                MessageBox.Show("Incorrect file!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// AP Version label handler
        /// </summary>
        private void moduleInfoSetting_LabelADDoubleClick()
        {
        }
        /// <summary>
        /// FW Version label handler - show build number
        /// </summary>
        private void moduleInfoSetting_LabelFWDoubleClick()
        {
            // Adds the firmware build byte as two upper-case hex digits after "B"; for example a
            // build value of 3 gives "B03" and 26 gives "B1A".
            moduleInfoSetting.AddBuildString("B" + m_aConf.byFwVerBld.ToString("X02"));
        }
        /// <summary>
        /// AP Version label handler -show module firmware download string
        /// (FW Update Lite - Protecode download)
        /// </summary>
        private void moduleInfoSetting_ADDownloadClick()
        {
            // Unlike the bin download, this path takes a .hex file, always passes true as the
            // download-mode argument, does not close and reopen the device, and asks the user to
            // reset the module afterwards.
            if (!CheckControllable()) return;

            string szText;
            bool bPreReordFileName = false;
            int iErrCode = Advantech.IOUserCtl.ClassBasicFcn.OpenFileProcessYN("Download firmware? After downloading, the configuration of module will be default.", "Confirm", "hex files (*.hex)|*.hex", out szText);
            if (iErrCode == Advantech.IOUserCtl.ClassBasicFcn.FILE_ERROR_SUCCESS)
            {
                // Only the device-type check sets the file-name record flag here; 5045 and 5080
                // are not treated separately on this path.
                if (m_aConf.wDevType == 1 || m_aConf.wDevType == 2 || m_aConf.wDevType == 0xFAAF)
                {
                    bPreReordFileName = true;
                }
                FormApaxDownload frmDownload = new FormApaxDownload((int)m_idxID, m_aConf.dwModName, ref m_adamCtl, szText, true, bPreReordFileName);
                if (DialogResult.OK == frmDownload.ShowDialog())
                {
                    MessageBox.Show("Download firmware done! Please reset the module.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    // Uses the same 61728 to 65534 device-type range as the other download handler
                    // to decide whether the data pages are rebuilt.
                    this.RefreshConfiguration((((m_aConf.wDevType < 61728) || (m_aConf.wDevType > 65534)) ? false : true));
                }
                else
                {
                    MessageBox.Show("Download firmware failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                frmDownload.Dispose();
            }
            else if (iErrCode == ClassBasicFcn.FILE_ERROR_INCORRECT_FILE)
            {
                MessageBox.Show("Incorrect file!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion Event-driven for ModuleInfoData

        #region self-method
        /// <summary>
        /// Refresh Module Information
        /// </summary>
        /// <param name="bDoInitiPage">enable to refresh tab page</param>
        /// <returns>true is refresh succeed / false is refresh fail</returns>
        public bool RefreshConfiguration(bool bDoInitiPage)
        {
            try
            {
                // All of the work happens only if the configuration read succeeds; a failed read
                // shows the API error and returns false without touching the page.
                if (this.m_adamCtl.Configuration().GetModuleConfig(m_idxID, out m_aConf))
                {
                    int iIO;
                    string szModuleName, szDescription, szContext;
                    string szAttr1, szAttr2, szAttr3, szAttr4;
                    // szAttr2 stays empty, so pages filled through the paths that use it show an
                    // empty hardware version.
                    szAttr1 = szAttr2 = szAttr3 = szAttr4 = "";
                    szDescription = "Others";
                    m_usRanges = m_aConf.wChRange;
                    m_uiChMask = m_aConf.dwChMask;
                    // Unpacks the channel mask, with the least significant bit as channel 0; for
                    // example a mask of 0x5 sets channels 0 and 2 and clears the rest.
                    for (iIO = 0; iIO < m_bChMask.Length; iIO++)
                        m_bChMask[iIO] = (((m_uiChMask >> iIO) & 0x1) > 0) ? true : false;
                    //refresh main status bar
                    szModuleName = m_aConf.GetModuleName();
                    labName.Text = FormApax5000.APAX_INFO_NAME + "-" + szModuleName;
                    m_statusBarMain.Items[0].Text = labName.Text + ":";
                    //refresh dataset
                    if (null == m_dsInfo) Advantech.IOUserCtl.ClassBasicFcn.GetXmlDataset(out m_dsInfo);
                    // The description defaults to "Others" and is replaced only when the product
                    // data set has a row for this module name.
                    if (Advantech.IOUserCtl.ClassBasicFcn.GetTargetRowContext(szModuleName, FormApax5000.APAX_INFO_PRODUCT, "ModuleType", ref m_dsInfo, "Description", out szContext))
                    {
                        szDescription = szContext;
                    }
                    //refresh module info page
                    if (m_aConf.wDevType == 0xFAAF || m_aConf.wDevType == 0xFBBF || m_aConf.wDevType == 0xF22F || m_aConf.wDevType == 0xFDDF)
                    { 
                        // Versions are shown as four hex digits with a dot after the second; for
                        // example 0xA120 becomes "A1.20".
                        moduleInfoSetting.SetInfoString(szModuleName, m_aConf.wFwVerNo.ToString("X04").Insert(2, ".") + " (Download Mode)",
                        m_idxID, szDescription, szAttr2, m_aConf.wSupportFwVer.ToString("X04").Insert(2, "."));
                        m_bIsDownloadMode = true;
                        while (tabControlMain.TabPages.Count > 1)
                        { tabControlMain.TabPages.RemoveAt(tabControlMain.TabPages.Count - 1); }
                    }
                    else
                    {
                        // Device types 3 and 6 also show the hardware version, and type 6 also
                        // sets the AD information text to "FPGA"; other types leave the hardware
                        // field empty.
                        if (m_aConf.wDevType == 3)
                        {
                            moduleInfoSetting.SetInfoString(szModuleName, m_aConf.wFwVerNo.ToString("X04").Insert(2, ".")
                            , m_idxID, szDescription, m_aConf.wHwVer.ToString("X04").Insert(2, "."), m_aConf.wSupportFwVer.ToString("X04").Insert(2, "."));
                        }
                        else if (m_aConf.wDevType == 6)
                        {
                            moduleInfoSetting.SetInfoString(szModuleName, m_aConf.wFwVerNo.ToString("X04").Insert(2, ".")
                        , m_idxID, szDescription, m_aConf.wHwVer.ToString("X04").Insert(2, "."), m_aConf.wSupportFwVer.ToString("X04").Insert(2, "."));
                            moduleInfoSetting.SetADInfo("FPGA");
                        }
                        else
                        {
                            moduleInfoSetting.SetInfoString(szModuleName, m_aConf.wFwVerNo.ToString("X04").Insert(2, ".")
                        , m_idxID, szDescription, szAttr2, m_aConf.wSupportFwVer.ToString("X04").Insert(2, "."));
                        }
                        m_bIsDownloadMode = false;
                        if (szModuleName == "5017")
                        {
                            // A 5017 supports sample rates with firmware at least 0xA120, build at
                            // least 3 and hardware at least 0xA103, or with firmware at least
                            // 0xB100, build at least 1 and hardware at least 0xA200. Each check
                            // compares the raw numbers, so the build must pass on its own whatever
                            // the firmware version.
                            if (m_aConf.wFwVerNo >= 0xA120 && 
                                m_aConf.byFwVerBld >= 3 && 
                                m_aConf.wHwVer >= 0xA103)
                            {
                                this.m_bIsSupportSampleRate = true;
                            }
                            else if (m_aConf.wFwVerNo >= 0xB100 &&
                                m_aConf.byFwVerBld >= 1 &&
                                m_aConf.wHwVer >= 0xA200)
                            {
                                this.m_bIsSupportSampleRate = true;
                            }
                        }
                        // A 5017H needs only firmware 0xA108 or newer; the build and hardware
                        // versions are not checked.
                        if (szModuleName == "5017H" && m_aConf.wFwVerNo >= 0xA108)
                        {
                            this.m_bIsSupportSampleRate = true;
                        }
                        // Data pages are built only on request and only outside download mode,
                        // from the configuration just read.
                        if (bDoInitiPage) this.InitialDataTabPages(m_aConf);
                    }
                }
                else
                {
                    MessageBox.Show("GetModuleConfig failed! (Error:" + this.m_adamCtl.Configuration().ApiLastError.ToString() + ")"
                        , "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // On an exception the download buttons are disabled and the message is shown as
                // information; the method reports failure.
                moduleInfoSetting.EnableDownload(false, false);
                MessageBox.Show(ex.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the module configuration and the DI filter, shows them, and raises the filter to
        /// its minimum when needed. A failed configuration read is only logged, and the filter is
        /// still read.
        /// </summary>
        private void RefreshDiSetting()
        {
            uint D_Val;
            bool FilterEnable;

            // Nothing happens when the module has no DI page.
            if (null == moduleInfoData_DI) return;

            SettingDI settingDI = (SettingDI)moduleInfoData_DI.SettingControl;
            if (null != settingDI)
            {
                /*Retrieve module config*/
                if (!m_adamCtl.Configuration().GetModuleConfig(m_idxID, out m_aConf))  
                {
                    AppendStatusBarMesage("GetModuleConfig(Error:" + this.m_adamCtl.Configuration().ApiLastError.ToString() + ") Failed! ");
                }
                if (m_adamCtl.DigitalInput().GetDigitalFilterMiniSignalWidth((int)m_idxID, out D_Val, out FilterEnable))
                {
                    settingDI.RefreshDiFilter(FilterEnable, D_Val.ToString());
                    // A filter that is off or narrower than the minimum is rewritten as enabled
                    // with the minimum width; for example a read of width 0 with the filter off
                    // writes the minimum with the filter on and shows that value.
                    if ((!(FilterEnable)) || (D_Val < m_iDiFilterMin))
                    {
                        if (m_adamCtl.DigitalInput().SetDigitalFilterMiniSignalWidth(m_idxID, (uint)m_iDiFilterMin, true))
                        {
                            settingDI.RefreshDiFilter(true, m_iDiFilterMin.ToString());
                        }
                        else
                        {
                            MessageBox.Show("Set default digital filter width failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
                else
                {
                    AppendStatusBarMesage("GetDigitalFilterMiniSignalWidth(Error:" + this.m_adamCtl.DigitalInput().ApiLastError.ToString() + ") Failed! ");
                }
            }
        }
        /// <summary>
        /// Shows the counter digital filter width and a timeout value taken from the first function
        /// slot whose type is 3. Each value shows "???" when it could not be read.
        /// </summary>
        private void RefreshCntSetting()
        {
            SettingCNT settingCNT = (SettingCNT)moduleInfoData_CNT.SettingControl;
            if (null != settingCNT)
            {
                int iFilterConfig = 0;
                string szDFW = "???", szTOW = "???";
                uint dwTOW = 0;
                if (m_adamCtl.Counter().GetDigitalFilter(m_idxID, out iFilterConfig))
                {
                    // The raw filter value is shown divided by ten; for example 25 shows as "2.5".
                    szDFW = (iFilterConfig / 10.0f).ToString();
                }
                else
                {
                    AppendStatusBarMesage("GetDigitalFilter(Error:" + this.m_adamCtl.Counter().ApiLastError.ToString() + ") Failed! ");
                }
                if (m_adamCtl.Configuration().GetModuleConfig(m_idxID, out m_aConf))
                {
                    // Function slots 0 to 4 are checked in order and the first of type 3 wins; if
                    // none has type 3 the method returns early and the settings control is not
                    // updated at all.
                    if (m_aConf.byFunType_0 == 3)
                    {
                        dwTOW = m_aConf.dwFunParam_0;
                    }
                    else if (m_aConf.byFunType_1 == 3)
                    {
                        dwTOW = m_aConf.dwFunParam_1;
                    }
                    else if (m_aConf.byFunType_2 == 3)
                    {
                        dwTOW = m_aConf.dwFunParam_2;
                    }
                    else if (m_aConf.byFunType_3 == 3)
                    {
                        dwTOW = m_aConf.dwFunParam_3;
                    }
                    else if (m_aConf.byFunType_4 == 3)
                    {
                        dwTOW = m_aConf.dwFunParam_4;
                    }
                    else
                    {
                        return;
                    }
                    // Integer division by 1000 drops the remainder; for example 2500 shows as "2"
                    // and 999 shows as "0".
                    dwTOW = dwTOW / 1000;
                    szTOW = dwTOW.ToString();
                }
                else
                {
                    // When the configuration read fails the timeout stays "???", but the filter
                    // value is still sent to the control.
                    m_strErr = "GetModuleConfig(Error:" + this.m_adamCtl.Configuration().ApiLastError.ToString() + ") Failed! ";
                    AppendStatusBarMesage(m_strErr);
                }
                settingCNT.RefreshSetting(szDFW, szTOW);
            }
        }
        /// <summary>
        /// Reads the local alarm setting of each DO row, packs it into m_usAlarmsConfig, stores the
        /// limit and pulse width, and fills five columns of the DO list. It relies on m_usRanges
        /// and the packed arrays covering every row.
        /// </summary>
        private void RefreshDoAlarmSetting()
        {
            SettingDOAlarm settingDO = (SettingDOAlarm)moduleInfoData_DO.SettingControl;
            // Walks the first HwIoTotal[2] range codes and marks each one as DF or DF2 or not,
            // passing the range name to the DO alarm control.
            string[] szModeType_Disable = new string[m_aConf.HwIoTotal[2]];
            for (int i = 0; i < m_aConf.HwIoTotal[2]; i++)
            {
                if (m_usRanges[i] == (ushort)IOMODE.DF || m_usRanges[i] == (ushort)IOMODE.DF2)
                    settingDO.RefreshLabelnfo(true, AnalogInput.GetRangeName(m_usRanges[i]));
                else
                    settingDO.RefreshLabelnfo(false, AnalogInput.GetRangeName(m_usRanges[i]));
            }
            if (null != settingDO)
            {
                bool bIsAlarmEnable, bIsAutoReloadEnable;
                byte bIsPositiveLogic, bMode;
                int iAlarmCntSrc;
                uint dwLimit = 0, dwPulseWidth = 0;
                string[] szAlarmType = new string[moduleInfoData_DO.DataListView.Items.Count];
                string[] szAlarmCnt = new string[moduleInfoData_DO.DataListView.Items.Count];
                string[] szAlarmLimit = new string[moduleInfoData_DO.DataListView.Items.Count];
                string[] szAlarmAction = new string[moduleInfoData_DO.DataListView.Items.Count];
                string[] szOutputType = new string[moduleInfoData_DO.DataListView.Items.Count];

                // Each row's packed value, pulse width and limit are cleared first, so a failed
                // read leaves zeros rather than stale data.
                for (int idx = 0; idx < moduleInfoData_DO.DataListView.Items.Count; idx++)
                {
                    m_usAlarmsConfig[idx] = 0;
                    m_uiDOPulseWidth[idx] = 0;
                    m_uiAlarmLimitValue[idx] = 0;

                    // A failed read fills four columns with "*****" and logs the error; the output
                    // type entry stays null.
                    if (!m_adamCtl.Alarm().GetLocalAlarmConfiguration(m_idxID, idx, out bIsAlarmEnable, out bIsAutoReloadEnable, out bIsPositiveLogic, out iAlarmCntSrc, out dwLimit, out bMode, out dwPulseWidth))
                    {
                        szAlarmType[idx] = "*****";
                        szAlarmCnt[idx] = "*****";
                        szAlarmLimit[idx] = "*****";
                        szAlarmAction[idx] = "*****";
                        m_strErr = "GetLocalAlarmConfiguration(Error:" + this.m_adamCtl.Counter().ApiLastError.ToString() + ") Failed! ";
                        AppendStatusBarMesage(m_strErr);
                    }
                    else
                    {
                        // Packing: bit 0 holds the logic bit, iAlarmCntSrc is shifted up by 3 and
                        // bMode up by 8, then 0x0004 marks enable and 0x0040 marks auto reload.
                        // For example logic 1, counter 2, mode 3, enabled with auto reload gives 1
                        // + 16 + 768 + 4 + 64 = 853 (0x355).
                        m_usAlarmsConfig[idx] += (ushort)(bIsPositiveLogic & 0x01);
                        m_usAlarmsConfig[idx] += (ushort)(iAlarmCntSrc << 3);
                        m_usAlarmsConfig[idx] += (ushort)(bMode << 8);  

                        m_uiAlarmLimitValue[idx] = dwLimit;
                        m_uiDOPulseWidth[idx] = dwPulseWidth;

                        // Only enabled alarms get the 0x0004 bit and a full description; disabled
                        // rows show "DO" as the type and "Disable" in the other four columns.
                        if (bIsAlarmEnable)
                        {
                            m_usAlarmsConfig[idx] += 0x0004;
                            szOutputType[idx] = "Alarm";
                            if (bIsPositiveLogic == 0)
                            {
                                szAlarmType[idx] = "Low";
                            }
                            else if (bIsPositiveLogic == 1)
                            {
                                szAlarmType[idx] = "High";
                            }
                            else
                            {
                                szAlarmType[idx] = "???";
                            }
                            szAlarmCnt[idx] = "Cnt" + iAlarmCntSrc.ToString();
                            if (bIsAutoReloadEnable)
                            {
                                m_usAlarmsConfig[idx] += 0x0040;
                                szAlarmCnt[idx] += "(AutoRL)";
                            }
                            szAlarmLimit[idx] = dwLimit.ToString();
                            // Modes 0 and 1 are levels and modes 2 and 3 are pulses whose width is
                            // appended to the text; any other mode shows "???".
                            if (bMode == 0)
                            {
                                szAlarmAction[idx] = "Low Level";    
                            }
                            else if (bMode == 1)
                            {
                                szAlarmAction[idx] = "High Level";
                            }
                            else
                            {
                                if (bMode == 2)    //mode =2: pull low
                                    szAlarmAction[idx] = "PulseLo Width" + dwPulseWidth.ToString();
                                else if (bMode == 3)//mode =3: pull high
                                    szAlarmAction[idx] = "PulseHi Width" + dwPulseWidth.ToString();
                                else
                                    szAlarmAction[idx] = "???";
                            }
                        }
                        else
                        {
                            szOutputType[idx] = "DO";
                            szAlarmType[idx] = "Disable";
                            szAlarmCnt[idx] = "Disable";
                            szAlarmLimit[idx] = "Disable";
                            szAlarmAction[idx] = "Disable";
                        }
                    }
                }
                // The columns are written only after every row has been read, each from an array
                // with one entry per list row.
                moduleInfoData_DO.UpdateDataListView(ModuleInfoData.IDX_COLUMN_TYPE, szOutputType);
                moduleInfoData_DO.UpdateDataListView(ModuleInfoData.IDX_COLUMN_ALARMTYPE, szAlarmType);
                moduleInfoData_DO.UpdateDataListView(ModuleInfoData.IDX_COLUMN_MAPPINGCH, szAlarmCnt);
                moduleInfoData_DO.UpdateDataListView(ModuleInfoData.IDX_COLUMN_ALARMLIMIT, szAlarmLimit);
                moduleInfoData_DO.UpdateDataListView(ModuleInfoData.IDX_COLUMN_DOBEHAVIOR, szAlarmAction);
            }
        }
        /// <summary>
        /// Reads the gate setting of each counter row, merges it into the high byte of
        /// m_usCNTConfig, and fills the gate columns of the counter list.
        /// </summary>
        private void RefreshCntGateSetting()
        {
            SettingCNT settingCNT = (SettingCNT)moduleInfoData_CNT.SettingControl;
            if (null != settingCNT)
            {
                bool bIsGateEnable;
                byte bCtrlType, bActType;
                int iGateNum;
                string[] szGateSetting = new string[moduleInfoData_CNT.DataListView.Items.Count];
                string[] szGateActType = new string[moduleInfoData_CNT.DataListView.Items.Count];
                string[] szGateNum = new string[moduleInfoData_CNT.DataListView.Items.Count];

                for (int idx = 0; idx < moduleInfoData_CNT.DataListView.Items.Count; idx++)
                {
                    if (m_adamCtl.Counter().GetLocalGateConfiguration(m_idxID, idx, out bIsGateEnable, out bActType, out bCtrlType, out iGateNum))
                    {
                        // The gate fields are packed as ((((gate*2 + enable)*4 + act)*4 +
                        // ctrl)*256). For example gate 1, enabled, act 1, ctrl 3 gives 3, then 13,
                        // then 55, and 55*256 = 14080 (0x3700): ctrl in bits 8-9, act in bits
                        // 10-11, enable in bit 12, gate number from bit 13.
                        ushort usTemp = (ushort)(((((iGateNum * 2) + (System.Convert.ToUInt16(bIsGateEnable))) * 4 + bActType) * 4 + bCtrlType) * 256);
                        //Switch gate configuration
                        m_usCNTConfig[idx] = (ushort)((m_usCNTConfig[idx] & 0x00FF) + usTemp);

                        // Odd rows whose range code is not CNT, DF, DF2 or PGM3 are shown as
                        // "*****"; their packed word has already been updated above.
                        if ((m_usRanges[idx] != ((ushort)IOMODE.CNT)) && (m_usRanges[idx] != ((ushort)IOMODE.DF)) && (m_usRanges[idx] != (ushort)IOMODE.DF2) &&  (m_usRanges[idx] != ((ushort)IOMODE.PGM3)) && idx % 2 == 1)
                        {
                            szGateSetting[idx] = "*****";
                            szGateActType[idx] = "*****";
                            szGateNum[idx] = "*****";
                            continue;
                        }
                        // The action and control codes map to fixed captions and unknown codes
                        // show "???"; a disabled gate shows "Disable" in all three columns.
                        if (bIsGateEnable)
                        {
                            if (bActType == 0)
                            {
                                szGateSetting[idx] = "Non-Retrigger";
                            }
                            else if (bActType == 1)
                            {
                                szGateSetting[idx] = "Retrigger";
                            }
                            else if (bActType == 2)
                            {
                                szGateSetting[idx] = "Edge Start";
                            }
                            else
                            {
                                szGateSetting[idx] = "???";
                            }
                            if (bCtrlType == 0)
                            {
                                szGateActType[idx] = "Low level";
                            }
                            else if (bCtrlType == 1)
                            {
                                szGateActType[idx] = "Falling edge";
                            }
                            else if (bCtrlType == 2)
                            {
                                szGateActType[idx] = "High level";
                            }
                            else if (bCtrlType == 3)
                            {
                                szGateActType[idx] = "Rising edge";
                            }
                            else
                            {
                                szGateActType[idx] = "???";
                            }
                            szGateNum[idx] = "Gate" + iGateNum.ToString();
                        }
                        else
                        {
                            szGateActType[idx] = "Disable";
                            szGateSetting[idx] = "Disable";
                            szGateNum[idx] = "Disable";
                        }
                    }
                    else
                    {
                        szGateActType[idx] = "*****";
                        szGateSetting[idx] = "*****";
                        szGateNum[idx] = "*****";
                        m_strErr = "GetLocalGateConfiguration(Error:" + this.m_adamCtl.Counter().ApiLastError.ToString() + ") Failed! ";
                        AppendStatusBarMesage(m_strErr);
                    }
                    // Pauses 20 ms after each row's request whatever the outcome, so a refresh
                    // takes at least 20 ms per row.
                    System.Threading.Thread.Sleep(20);//for safe
                }
                // The three gate columns are written once, after every row has been read.
                moduleInfoData_CNT.UpdateDataListView(ModuleInfoData.IDX_COLUMN_GATESETTING, szGateSetting);
                moduleInfoData_CNT.UpdateDataListView(ModuleInfoData.IDX_COLUMN_GATEACTTYPE, szGateActType);
                moduleInfoData_CNT.UpdateDataListView(ModuleInfoData.IDX_COLUMN_MAPPINGCH, szGateNum);
            }
        }
        /// <summary>
        /// Reads the count mode of each counter row, merges it into the low byte of m_usCNTConfig,
        /// and fills the count-type column.
        /// </summary>
        private void RefreshCntCountMode()
        {
            SettingCNT settingCNT = (SettingCNT)moduleInfoData_CNT.SettingControl;
            if (null != settingCNT)
            {
                bool bIsRepeat, bIsReloadStartup;
                string[] szCountType = new string[moduleInfoData_CNT.DataListView.Items.Count];

                for (int idx = 0; idx < moduleInfoData_CNT.DataListView.Items.Count; idx++)
                {
             
                    if (m_adamCtl.Counter().GetCntTypeConfiguration(m_idxID, idx, out bIsRepeat, out bIsReloadStartup))
                    {
                        // Repeat goes in bit 1 and reload-to-startup in bit 0; for example repeat
                        // with reload to startup gives 3, and the mask keeps the gate bits that
                        // RefreshCntGateSetting stored in the high byte.
                        ushort usTemp = (ushort)(System.Convert.ToUInt16(bIsRepeat) * 2 + System.Convert.ToUInt16(bIsReloadStartup));
                        //Switch cnt configuration   
                        m_usCNTConfig[idx] = (ushort)((m_usCNTConfig[idx] & 0xFF00) + usTemp);

                        // Uses the same odd-row rule as the gate refresh, so both methods hide the
                        // same rows while still storing their packed bits.
                        if ((m_usRanges[idx] != ((ushort)IOMODE.CNT)) && (m_usRanges[idx] != ((ushort)IOMODE.DF)) && (m_usRanges[idx] != (ushort)IOMODE.DF2) && (m_usRanges[idx] != ((ushort)IOMODE.PGM3)) && idx % 2 == 1)
                        {
                            szCountType[idx] = "*****";
                            continue;
                        }
                        // The text joins the repeat choice and the reload target, for example
                        // "Repeat//ReloadToStartup" or "Once//ReloadToZero".
                        if (bIsRepeat)
                        {
                            szCountType[idx] = "Repeat";
                        }
                        else
                        {
                            szCountType[idx] = "Once";
                        }
                        if (bIsReloadStartup)
                        {
                            szCountType[idx] += "//ReloadToStartup";
                        }
                        else
                        {
                            szCountType[idx] += "//ReloadToZero";
                        }
                    }
                    else
                    {
                        // A failed read shows "*****" for that row, logs the error and leaves its
                        // packed word unchanged.
                        szCountType[idx] = "*****";
                        m_strErr = "GetCntConfiguration(Error:" + this.m_adamCtl.Counter().ApiLastError.ToString() + ") Failed! ";
                        AppendStatusBarMesage(m_strErr);
                    }
                    // The same 20 ms pause per row as in the gate refresh.
                    System.Threading.Thread.Sleep(20);//for safe
                }
                // The count-type column is written once, after all rows have been read.
                moduleInfoData_CNT.UpdateDataListView(ModuleInfoData.IDX_COLUMN_COUNTTYPE, szCountType);
            }
        }

        #endregion self-method
    }
}
