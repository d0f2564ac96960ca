/*
 * Shows and edits the settings of one I/O module, selected by slot index, on an APAX or ADAM-6100
 * unit, and polls its live data while an I/O tab is open. The constructor keeps the shared
 * AdamSocket, status strip, timeouts and dataset. Every other handler talks to the module through
 * that socket using m_idxID. Switching tabs refreshes the settings of the chosen I/O type and
 * turns the polling timer on or off. Apply handlers for AO gate trigger mode and slew rate read
 * the current per-channel values, change only the chosen channels, write them back and redraw the
 * list column. For Apax5070 the TCP link is reopened before most operations, and firmware
 * downloads run over a separate socket handed to FormApaxDownload.
 */
using Advantech.Adam;
using Advantech.IOUserCtl;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.ApaxForm
{
    public partial class FormApax5070IOModule : Form
    {
        /// <summary>
        /// One flag per channel, sized to the largest analog channel count AdamControl allows, so
        /// any module's channels fit.
        /// </summary>
        private bool[] m_bChMask = new bool[AdamControl.APAX_MaxAIOCh];

        private StatusStrip m_statusBarMain;

        /// <summary>
        /// Connect, send and receive timeouts in milliseconds, copied from elements 0 to 2 of the
        /// constructor's timeout array.
        /// </summary>
        private int m_iConnectTimeout;

        private int m_iSendTimeout;

        private int m_iRecvTimeout;

        /// <summary>
        /// Polling period from element 3 of the timeout array, used as timer1's interval.
        /// </summary>
        private int m_iInterval;

        private int m_iDiFilterMin = FormApax5000.DI_FILTER_WIDTH_MIN;

        private int m_iDiFilterMax = FormApax5000.DI_FILTER_WIDTH_MAX;

        /// <summary>
        /// Slot index of this module on the unit, passed as the first argument of every device
        /// call.
        /// </summary>
        private byte m_idxID;

        /// <summary>
        /// Shared connection owned by the caller. FormClosing disconnects it, and Apax5070 handlers
        /// reconnect it over TCP before talking to the module.
        /// </summary>
        private AdamSocket m_adamSocket;

        /// <summary>
        /// Created in the constructor, and disconnected and cleared when the form closes.
        /// </summary>
        private AdamSocket adamUDP;

        private AdamInformation adamObject;

        private string m_IPAddress;

        /// <summary>
        /// Module configuration read from the device. HwIoTotal, HwIoType, wDevType and
        /// GetModuleName drive most of the branching here.
        /// </summary>
        private Apax5000Config m_aConf;

        private string m_strDescription = "Others";

        /// <summary>
        /// Consecutive polling failures. A successful tick resets it to 0, and more than 5 in a row
        /// stops polling.
        /// </summary>
        private int m_iFailCount;

        /// <summary>
        /// Successful polls since the count was last reset. Shown in the status bar and used to
        /// space out GC.Collect calls.
        /// </summary>
        private int m_iScanCount;

        private int m_iIntegrationIndex;

        private int m_iSampleRateIndex;

        private int m_iCntDigitalFilter;

        private int m_iCntFreqAcqTime;

        private UInt16[] m_usRanges_supAI;

        private UInt16[] m_usRanges_supAO;

        private UInt16[] m_usRanges;

        private UInt16[] m_usStartupAO;

        private UInt16[] m_usAOSafetyVals;

        private UInt32[] m_uiStartupCNT;

        private bool[] m_bDOSafetyVals;

        private UInt32 m_uiChMask;

        private UInt32 m_uiBurnoutMask;

        private UInt32 m_uiBurnoutVal;

        private UInt32[] m_uiAlarmLimitValue;

        private UInt32[] m_uiDOPulseWidth;

        private UInt16[] m_usAlarmsConfig;

        private UInt16[] m_usCNTConfig;

        private ModuleInfoData moduleInfoData_DI;

        private ModuleInfoData moduleInfoData_DO;

        private ModuleInfoData moduleInfoData_AI;

        private ModuleInfoData moduleInfoData_AO;

        private ModuleInfoData moduleInfoData_CNT;

        private ModuleInfoData moduleInfoData_PWM;

        private SettingSerialComPort moduleInfoData_ComPort;

        private DataSet m_dsInfo;

        /// <summary>
        /// Maps each I/O tab to an index into m_aConf.HwIoTotal. Tab 0 is module information, so
        /// tab N uses element N-1.
        /// </summary>
        private ArrayList m_idxHwIoList;

        /// <summary>
        /// Set true in the constructor. After a firmware download it is passed to
        /// RefreshConfiguration.
        /// </summary>
        private bool m_bIsDownloadMode;

        private bool m_bIsEnableSafetyFcn;

        private bool m_bIsSupportSampleRate;

        private int m_iDoOffset;

        private int m_iCntShowSetToDefault;

        private FormCJCCalibration frmCJCCali;

        private FormSafetySetting formSafetySetting;

        private string m_strErr;

        private FormWaveScan frmWaveScan;

        private AdamType m_adamType;

        private string m_strProductLine;

        private string m_strModuleName;

        /// <summary>
        /// Modbus start address and register count filled by RefreshModbusAddressSetting.
        /// </summary>
        private UInt16 m_usStart;

        private UInt16 m_usLength;

        /// <summary>
        /// When true, RefreshModbusAddressSetting works the addresses out from the slot index
        /// instead of reading them from the module.
        /// </summary>
        private bool m_bFixed;

        private bool m_bIsCalZero;

        private const int ASCII_CMD_UDP_PORT = 1025;

        private IContainer components;

        private Panel panelTitle;

        private Button btnSelfDiagResult;

        private Label labName;

        private TabControl tabControlMain;

        private TabPage tpModuleInfo;

        private Timer timer1;

        private Button btnFactoryCalibration;

        private Button btnEnableLocate;

        private Label label1;

        private ModuleInfoSetting moduleInfoSetting;

        /// <summary>
        /// i_iTimeout must hold at least four values: connect, send and receive timeouts, then
        /// polling interval. m_strProductLine is set only for the Apax5070/5071/5072 and ADAM6100
        /// types and stays null for any other type.
        /// </summary>
        public FormApax5070IOModule(ref StatusStrip i_statusBarMain, ref AdamInformation adamObject, ref AdamSocket i_adamSocket, byte i_idxID, ref DataSet i_dsInfo, AdamType i_adamType, int[] i_iTimeout)
        {
            InitializeComponent();
            moduleInfoSetting.EnableDownload(true, false);
            moduleInfoSetting.VisibleConfigSetting(true);
            m_idxID = i_idxID;
            this.adamObject = adamObject;
            m_statusBarMain = i_statusBarMain;
            m_iConnectTimeout = i_iTimeout[0];
            m_iSendTimeout = i_iTimeout[1];
            m_iRecvTimeout = i_iTimeout[2];
            m_iInterval = i_iTimeout[3];
            timer1.Interval = m_iInterval;
            m_adamSocket = i_adamSocket;
            m_IPAddress = i_adamSocket.GetIP();
            m_dsInfo = i_dsInfo;
            m_idxHwIoList = new ArrayList();
            tabControlMain.ImageList = CmpResource.Instance.imgListTpg;
            m_bIsDownloadMode = true;
            m_adamType = i_adamType;
            if (m_adamType == AdamType.Apax5070 || m_adamType == AdamType.Apax5071 || m_adamType == AdamType.Apax5072)
            {
                m_strProductLine = FormApax5000.APAX_INFO_PRODUCT;
            }
            else if (m_adamType == AdamType.ADAM6100)
            {
                m_strProductLine = FormApax5000.ADAM_61XX_INFO_PRODUCT;
            }
            m_bIsSupportSampleRate = false;
            adamUDP = new AdamSocket();
        }

        /// <summary>
        /// Closing reopens the link so the locate indicator can be switched off. Apax5070 first
        /// disconnects and then reconnects over TCP 502. Other types connect over UDP 5048 without
        /// disconnecting first. Both use 2-second timeouts.
        /// </summary>
        private void FormApax5070IOModule_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_adamType == AdamType.Apax5070)
            {
                if (m_adamSocket != null)
                {
                    m_adamSocket.Disconnect();
                    m_adamSocket.SetTimeout(2000, 2000, 2000);
                    m_adamSocket.Connect(m_adamSocket.GetIP(), System.Net.Sockets.ProtocolType.Tcp, 502);
                }
            }
            else if (m_adamSocket != null)
            {
                m_adamSocket.SetTimeout(2000, 2000, 2000);
                m_adamSocket.Connect(m_adamSocket.GetIP(), System.Net.Sockets.ProtocolType.Udp, 5048);
            }
            if (m_adamSocket != null)
            {
                // Writing 0 turns off the locate function that btnEnableLocate may have left on,
                // before the link is closed.
                m_adamSocket.Configuration().SYS_SetLocateModule(m_idxID, 0);
                m_adamSocket.Disconnect();
            }
            if (adamUDP != null)
            {
                adamUDP.Disconnect();
                adamUDP = null;
            }
            // Stopping the timer keeps ticks from polling through a socket that has just been
            // disconnected.
            timer1.Enabled = false;
        }

        /// <summary>
        /// Sends the fail-safe trigger time to the module and shows the Modbus LastError if the
        /// write is refused.
        /// </summary>
        private void formSafetySetting_ApplySafetyTrigTimeClick(ushort usFsvTrigTime)
        {
            if (!m_adamSocket.AnalogOutput().SetSafetyTrigTime(m_idxID, usFsvTrigTime))
            {
                MessageBox.Show("Set safety value trig time failed! (Err: " + m_adamSocket.Modbus().LastError + ")", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            else
            {
                MessageBox.Show("Set safety value trig time ok!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// The channel count comes from the selected tab through m_idxHwIoList, because tab 0 is
        /// module information. The current modes are read first so that channels not being changed
        /// keep their value when the whole array is written back.
        /// </summary>
        private void settingAOGate_ApplySettingClick(ref ComboBox i_cbxRange, bool i_bApplyAll)
        {
            int num = m_aConf.HwIoTotal[(int)m_idxHwIoList[tabControlMain.SelectedIndex - 1]];
            int[] array = new int[num];
            _ = new int[num];
            if (!m_adamSocket.DigitalInput().GetAOGateTriggerMode(m_idxID, out array))
            {
                MessageBox.Show("Error : Get Trigger Mode Fail");
            }
            // The tab's first control is taken to be its ModuleInfoData, whose list rows line up
            // with channel numbers.
            ModuleInfoData moduleInfoData = (ModuleInfoData)tabControlMain.SelectedTab.Controls[0];
            if (i_bApplyAll)
            {
                // Combo positions 0 to 4 map to mode codes 0, 85, 165, 90 and 170. Any other
                // position leaves a channel's mode as read. For example, position 2 stores 165,
                // which RefreshTrigerMode shows as "False Triggers To Startup Value".
                for (int i = 0; i < num; i++)
                {
                    if (i_cbxRange.SelectedIndex == 0)
                    {
                        array[i] = 0;
                    }
                    else if (i_cbxRange.SelectedIndex == 1)
                    {
                        array[i] = 85;
                    }
                    else if (i_cbxRange.SelectedIndex == 2)
                    {
                        array[i] = 165;
                    }
                    else if (i_cbxRange.SelectedIndex == 3)
                    {
                        array[i] = 90;
                    }
                    else if (i_cbxRange.SelectedIndex == 4)
                    {
                        array[i] = 170;
                    }
                }
            }
            else
            {
                // With Apply All off and no rows selected, nothing is written and the column is
                // not refreshed.
                if (moduleInfoData.DataListView.SelectedIndices.Count == 0)
                {
                    return;
                }
                for (int j = 0; j < moduleInfoData.DataListView.SelectedIndices.Count; j++)
                {
                    if (i_cbxRange.SelectedIndex == 0)
                    {
                        array[moduleInfoData.DataListView.SelectedIndices[j]] = 0;
                    }
                    else if (i_cbxRange.SelectedIndex == 1)
                    {
                        array[moduleInfoData.DataListView.SelectedIndices[j]] = 85;
                    }
                    else if (i_cbxRange.SelectedIndex == 2)
                    {
                        array[moduleInfoData.DataListView.SelectedIndices[j]] = 165;
                    }
                    else if (i_cbxRange.SelectedIndex == 3)
                    {
                        array[moduleInfoData.DataListView.SelectedIndices[j]] = 90;
                    }
                    else if (i_cbxRange.SelectedIndex == 4)
                    {
                        array[moduleInfoData.DataListView.SelectedIndices[j]] = 170;
                    }
                }
            }
            if (!m_adamSocket.DigitalInput().SetAOGateTriggerMode(m_idxID, array))
            {
                MessageBox.Show("Error : Set Trigger Mode Fail");
            }
            // Reads the modes back from the module, so the list shows what the device accepted
            // rather than what was sent.
            RefreshTrigerMode();
        }

        /// <summary>
        /// bEnable is not used. Only CheckControllable runs, and its result is discarded.
        /// </summary>
        private void settingAOGate_ApplyAllChecked(bool bEnable)
        {
            CheckControllable();
        }

        /// <summary>
        /// The timer is stopped before any reads or writes so polling cannot interleave with the
        /// slew-rate exchange. It restarts only after the refresh. If the module is not
        /// controllable, the method returns before the timer is touched.
        /// </summary>
        private void settingAO_ApplySlewRateClick(ref ComboBox i_cbxSlewRate, bool i_bSlewRateApplyAll)
        {
            if (!CheckControllable())
            {
                return;
            }
            timer1.Stop();
            ModuleInfoData i_infoData = (ModuleInfoData)tabControlMain.TabPages[tabControlMain.SelectedIndex].Controls[0];
            byte SlewOutputInterval;
            byte SlewOutputRate;
            byte IsCal;
            int num = m_aConf.HwIoTotal[(int)m_idxHwIoList[tabControlMain.SelectedIndex - 1]];
            if (i_bSlewRateApplyAll)
            {
                for (int i = 0; i < num; i++)
                {
                    // Read-modify-write: the rate and calibration bytes read here are written back
                    // unchanged, and only the interval is replaced by the combo index.
                    m_adamSocket.AnalogOutput().GetSlewRate(m_idxID, i, out SlewOutputInterval, out SlewOutputRate, out IsCal);
                    SlewOutputInterval = (byte)i_cbxSlewRate.SelectedIndex;
                    m_adamSocket.AnalogOutput().SetSlewRate(m_idxID, i, SlewOutputInterval, SlewOutputRate, IsCal);
                    m_adamSocket.AnalogOutput().GetSlewRate(m_idxID, i, out SlewOutputInterval, out SlewOutputRate, out IsCal);
                }
            }
            else
            {
                // Only selected rows are changed. Row index is used as the channel number.
                for (int j = 0; j < i_infoData.DataListView.SelectedIndices.Count; j++)
                {
                    m_adamSocket.AnalogOutput().GetSlewRate(m_idxID, i_infoData.DataListView.SelectedIndices[j], out SlewOutputInterval, out SlewOutputRate, out IsCal);
                    SlewOutputInterval = (byte)i_cbxSlewRate.SelectedIndex;
                    m_adamSocket.AnalogOutput().SetSlewRate(m_idxID, i_infoData.DataListView.SelectedIndices[j], SlewOutputInterval, SlewOutputRate, IsCal);
                }
            }
            RefreshSlewRate();
            timer1.Start();
        }

        /// <summary>
        /// Reads every channel's gate trigger mode and writes a readable label into the
        /// trigger-mode column. Labels are filled only for 6124EI and 6124PN modules. For other
        /// modules, or for codes outside the five known values, the entry stays null.
        /// </summary>
        private void RefreshTrigerMode()
        {
            int num = m_aConf.HwIoTotal[(int)m_idxHwIoList[tabControlMain.SelectedIndex - 1]];
            int[] array = new int[num];
            ModuleInfoData moduleInfoData = (ModuleInfoData)tabControlMain.SelectedTab.Controls[0];
            string[] item = new string[num];
            if (!m_adamSocket.DigitalInput().GetAOGateTriggerMode(m_idxID, out array))
            {
                MessageBox.Show("Error : Get Trigger Mode Fail");
            }
            for (int i = 0; i < num; i++)
            {
                if (m_aConf.GetModuleName() == "6124EI" || m_aConf.GetModuleName() == "6124PN")
                {
                    if (array[i] == 0)
                    {
                        item[i] = "Normal";
                    }
                    else if (array[i] == 85)
                    {
                        item[i] = "True Triggers To Startup Value";
                    }
                    else if (array[i] == 165)
                    {
                        item[i] = "False Triggers To Startup Value";
                    }
                    else if (array[i] == 90)
                    {
                        item[i] = "True Triggers To Safety Value";
                    }
                    else if (array[i] == 170)
                    {
                        item[i] = "False Triggers To Safety Value";
                    }
                }
            }
            moduleInfoData.UpdateDataListView(ModuleInfoData.IDX_COLUMN_GETDIMODE, item);
        }

        /// <summary>
        /// Reads each channel's slew settings and shows only the interval, turned into text by
        /// Get6124SlewRateName.
        /// </summary>
        private void RefreshSlewRate()
        {
            int num = m_aConf.HwIoTotal[(int)m_idxHwIoList[tabControlMain.SelectedIndex - 1]];
            byte SlewOutputInterval;
            byte SlewOutputRate;
            byte IsCal;
            ModuleInfoData moduleInfoData = (ModuleInfoData)tabControlMain.TabPages[tabControlMain.SelectedIndex].Controls[0];
            string[] item = new string[num];
            for (int i = 0; i < num; i++)
            {
                m_adamSocket.AnalogOutput().GetSlewRate(m_idxID, i, out SlewOutputInterval, out SlewOutputRate, out IsCal);
                item[i] = Convert.ToString(AnalogOutput.Get6124SlewRateName(SlewOutputInterval));
            }
            moduleInfoData.UpdateDataListView(ModuleInfoData.IDX_COLUMN_GETSLEWRATE, item);
        }

        /// <summary>
        /// In fixed mode the start address depends on the slot and the I/O type. For m_idxID = 2,
        /// types 1 and 2 start at 64*2+1 = 129, and types 3 and 4 start at 32*2+40001 = 40065.
        /// Types 5 and 8 use the same start with length byHwIoTotal_2*2+1, so 4 gives 9. Any other
        /// type leaves both fields unchanged.
        /// </summary>
        private void RefreshModbusAddressSetting(int i_idxType)
        {
            if (m_bFixed)
            {
                if (m_aConf.HwIoType[i_idxType] == 1 || m_aConf.HwIoType[i_idxType] == 2)
                {
                    m_usStart = Convert.ToUInt16(64 * m_idxID + 1);
                    m_usLength = m_aConf.byChTotal;
                    return;
                }
                if (m_aConf.HwIoType[i_idxType] == 3 || m_aConf.HwIoType[i_idxType] == 4)
                {
                    m_usStart = Convert.ToUInt16(32 * m_idxID + 40001);
                    m_usLength = m_aConf.byChTotal;
                    return;
                }
                if (m_aConf.HwIoType[i_idxType] == 5 || m_aConf.HwIoType[i_idxType] == 8)
                {
                    m_usStart = Convert.ToUInt16(32 * m_idxID + 40001);
                    m_usLength = Convert.ToUInt16(m_aConf.byHwIoTotal_2 * 2 + 1);
                    return;
                }
            }
            else if (m_adamSocket.Configuration().GetModbusAddressConfig(m_idxID, out var usStart, out var usLength))
            {
                m_usStart = Convert.ToUInt16(usStart);
                m_usLength = Convert.ToUInt16(usLength);
            }
        }

        /// <summary>
        /// wDevType 3 enables calibration on the AI settings control and 4 on the AO control. Any
        /// other value changes nothing.
        /// </summary>
        public void EnableCalibration(bool bEnable)
        {
            if (m_aConf.wDevType == 3)
            {
                ((SettingAI)moduleInfoData_AI.SettingControl).EnableCalibration(bEnable);
            }
            else if (m_aConf.wDevType == 4)
            {
                ((SettingAO)moduleInfoData_AO.SettingControl).EnableCalibration(bEnable);
            }
        }

        /// <summary>
        /// Appends to status strip item 2, which is cleared on every tab change, so messages pile
        /// up only within one tab visit.
        /// </summary>
        private void AppendStatusBarMesage(string szMsg)
        {
            m_statusBarMain.Items[2].Text += szMsg;
        }

        /// <summary>
        /// The button caption holds the state. "Enable" sends byte.MaxValue to start locating and
        /// anything else sends 0 to stop it. The caption flips only when the module accepts the
        /// write, so a failure leaves it in step with the device.
        /// </summary>
        private void btnEnableLocate_Click(object sender, EventArgs e)
        {
            if (m_adamType == AdamType.Apax5070)
            {
                m_adamSocket.Disconnect();
                m_adamSocket.Connect(m_adamSocket.GetIP(), System.Net.Sockets.ProtocolType.Tcp, 502);
            }
            if (btnEnableLocate.Text == "Enable")
            {
                if (m_adamSocket.Configuration().SYS_SetLocateModule(m_idxID, byte.MaxValue))
                {
                    btnEnableLocate.Text = "Disable";
                }
                else
                {
                    MessageBox.Show("Locate module failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else if (m_adamSocket.Configuration().SYS_SetLocateModule(m_idxID, 0))
            {
                btnEnableLocate.Text = "Enable";
            }
            else
            {
                MessageBox.Show("Locate module failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Tabs are told apart by their caption text. Each I/O branch runs only when its
        /// ModuleInfoData exists, then refreshes that type's settings from the module before
        /// polling resumes.
        /// </summary>
        private void tabControlMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            ModuleInfoData moduleInfoData = null;
            string text = tabControlMain.TabPages[tabControlMain.SelectedIndex].Text;
            // Status items 1 and 2 are cleared so messages from the previous tab do not stay on
            // screen.
            m_statusBarMain.Items[1].BackColor = Color.White;
            m_statusBarMain.Items[1].Text = "";
            m_statusBarMain.Items[2].Text = "";
            if (m_adamType == AdamType.Apax5070)
            {
                m_adamSocket.Disconnect();
                m_adamSocket.Connect(m_adamSocket.GetIP(), System.Net.Sockets.ProtocolType.Tcp, 502);
            }
            // Scan and failure counts restart only on the module-information and COM port tabs.
            // Switching between I/O tabs keeps them running.
            if (text == "Module Information")
            {
                m_iScanCount = 0;
                m_iFailCount = 0;
            }
            else if (text == "DI" && moduleInfoData_DI != null)
            {
                moduleInfoData = moduleInfoData_DI;
                // Module 5080 skips the DI setting refresh. For DO it uses the alarm settings
                // control instead of the safety control.
                if (!(m_aConf.GetModuleName() == "5080"))
                {
                    RefreshDiSetting();
                }
            }
            else if (text == "DO" && moduleInfoData_DO != null)
            {
                moduleInfoData = moduleInfoData_DO;
                if (m_aConf.GetModuleName() == "5080")
                {
                    RefreshDoAlarmSetting();
                    ((SettingDOAlarm)moduleInfoData_DO.SettingControl).cbxLocalAlarmMapCh_SelectedIndexChanged(this, null);
                }
                else
                {
                    RefreshSafetySetting();
                    ((SettingDO)moduleInfoData.SettingControl).RefreshSafetySetting(m_bIsEnableSafetyFcn);
                }
            }
            else if (text == "AI" && moduleInfoData_AI != null)
            {
                moduleInfoData = moduleInfoData_AI;
                RefreshRanges();
                RefreshAiSetting();
                // Burnout refresh uses (true, true) for 5013, 5018, 5017H, 6118EI and 6118PN, and
                // (false, true) for 5017, 5017PE, 6117EI and 6117PN. Sample rate is refreshed only
                // for the 5017 family.
                if (m_aConf.GetModuleName() == "5013" || m_aConf.GetModuleName() == "5018" || m_aConf.GetModuleName() == "5017H")
                {
                    RefreshBurnoutSetting(true, true);
                }
                if (m_aConf.GetModuleName() == "5017" || m_aConf.GetModuleName() == "5017PE")
                {
                    RefreshBurnoutSetting(false, true);
                }
                if (m_aConf.GetModuleName() == "6117EI" || m_aConf.GetModuleName() == "6117PN")
                {
                    RefreshBurnoutSetting(false, true);
                }
                if (m_aConf.GetModuleName() == "6118EI" || m_aConf.GetModuleName() == "6118PN")
                {
                    RefreshBurnoutSetting(true, true);
                }
                if (m_aConf.GetModuleName() == "5017" || m_aConf.GetModuleName() == "5017PE" || m_aConf.GetModuleName() == "5017H" || m_aConf.GetModuleName() == "5017V")
                {
                    RefreshAiSampleRate();
                }
                ((SettingAI)moduleInfoData_AI.SettingControl).EnableCalibration(ClassBasicFcn.GetEnableCalibrationKey());
            }
            else if (text == "AO" && moduleInfoData_AO != null)
            {
                moduleInfoData = moduleInfoData_AO;
                RefreshRanges();
                RefreshAoStartupValues();
                RefreshSafetySetting();
                // Index 0 sets up the AO settings panel as if its first choice had been picked.
                settingAO_SelectedIndexChanged(0);
                ((SettingAO)moduleInfoData_AO.SettingControl).EnableCalibration(ClassBasicFcn.GetEnableCalibrationKey());
            }
            else if (text == "CNT" && moduleInfoData_CNT != null)
            {
                moduleInfoData = moduleInfoData_CNT;
                RefreshRanges();
                RefreshCntSetting();
            }
            else if (text == "PWM" && moduleInfoData_PWM != null)
            {
                moduleInfoData = moduleInfoData_PWM;
                RefreshPwmSetting();
                RefreshPwmSettingFormInfo();
                RefreshPwmChannelMask();
            }
            else if (text == "COM Port Setting")
            {
                m_iScanCount = 0;
                m_iFailCount = 0;
                RefreshSerialComPortSetting();
            }
            // Selects the first row when none is selected, so apply handlers that work on selected
            // rows have a target.
            if (moduleInfoData != null && moduleInfoData.DataListView.SelectedIndices.Count == 0)
            {
                moduleInfoData.DataListView.Items[0].Selected = true;
            }
            // Polling runs on every tab except module information and COM port settings. This
            // includes I/O tabs whose data control was null.
            if (tabControlMain.TabPages[tabControlMain.SelectedIndex] == tpModuleInfo || text == "COM Port Setting")
            {
                timer1.Enabled = false;
            }
            else
            {
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Each tick polls once through RefreshData and shows the running count. After six failures
        /// in a row, the count exceeds 5 and polling stops. A single success in between resets the
        /// count to 0.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            m_statusBarMain.Items[1].ForeColor = Color.Black;
            m_statusBarMain.Items[1].Text = "Polling (Interval=" + timer1.Interval + "ms): ";
            if (RefreshData())
            {
                m_iScanCount++;
                m_iFailCount = 0;
                m_statusBarMain.Items[1].BackColor = Color.Lime;
                m_statusBarMain.Items[1].Text += m_iScanCount + " times...";
            }
            else
            {
                m_iFailCount++;
                m_statusBarMain.Items[1].BackColor = Color.Yellow;
                m_statusBarMain.Items[1].Text += m_iFailCount + " failures...";
            }

            if (m_iFailCount > 5)
            {
                // The timer is stopped before the modal message box so further ticks cannot keep
                // opening new boxes.
                timer1.Stop();
                m_statusBarMain.Items[1].BackColor = Color.Red;
                m_statusBarMain.Items[1].ForeColor = Color.White;
                m_statusBarMain.Items[1].Text += " polling suspended!!";
                // Only the Apax5070 message also points to the MODBUS address setting.
                if (m_adamType == AdamType.Apax5070)
                {
                    MessageBox.Show("Failed more than 5 times! Please check the physical connection and MODBUS address setting!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show("Failed more than 5 times! Please check the physical connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            // Runs whenever m_iScanCount is a multiple of 50. A failing tick leaves the count
            // unchanged, so it also runs on those ticks when the count sits on such a value, 0
            // included.
            if (m_iScanCount % 50 == 0)
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Firmware download over a new socket built for Apax5070. Apax5070 connects on UDP 5222,
        /// and 5071, 5072 and ADAM6100 on UDP 5048. Any other type leaves the flag false and ends
        /// at "Fail to connect!". Cancelling the file dialog, or any result other than success or
        /// incorrect file, does nothing.
        /// </summary>
        private void moduleInfoSetting_DownloadClick()
        {
            if (m_adamType == AdamType.Apax5070)
            {
                m_adamSocket.Disconnect();
                m_adamSocket.Connect(m_adamSocket.GetIP(), System.Net.Sockets.ProtocolType.Tcp, 502);
            }
            if (!CheckControllable())
            {
                return;
            }
            string i_pszFilename;
            bool bDisableRestart = false;
            AdamSocket adamSocket = new AdamSocket(AdamType.Apax5070);
            int num = ClassBasicFcn.OpenFileProcessYN("Download firmware?", "Confirm", "bin files (*.bin)|*.bin", out i_pszFilename);
            if (num == ClassBasicFcn.FILE_ERROR_SUCCESS)
            {
                bool flag = false;
                if (m_adamType == AdamType.Apax5070)
                {
                    flag = adamSocket.Connect(m_adamSocket.GetIP(), System.Net.Sockets.ProtocolType.Udp, 5222);
                }
                else if (m_adamType == AdamType.Apax5071 || m_adamType == AdamType.Apax5072 || m_adamType == AdamType.ADAM6100)
                {
                    flag = adamSocket.Connect(m_adamSocket.GetIP(), System.Net.Sockets.ProtocolType.Udp, 5048);
                }
                if (!flag)
                {
                    MessageBox.Show("Fail to connect!");
                    if (adamSocket != null)
                    {
                        adamSocket.Disconnect();
                        adamSocket = null;
                    }
                    return;
                }
                adamSocket.SetTimeout(5000, 5000, 5000);
                // Restart is disabled for wDevType 1, 2 and 64175. Modules 5045 and 5080 turn it
                // back on whatever their type.
                if (m_aConf.wDevType == 1 || m_aConf.wDevType == 2 || m_aConf.wDevType == 64175)
                {
                    bDisableRestart = true;
                }
                if (m_aConf.GetModuleName() == "5045" || m_aConf.GetModuleName() == "5080")
                {
                    bDisableRestart = false;
                }
                FormApaxDownload formApaxDownload = new FormApaxDownload(m_idxID, m_aConf.dwModName, ref adamSocket, i_pszFilename, m_bIsDownloadMode, bDisableRestart);
                if (formApaxDownload.ShowDialog() == DialogResult.OK)
                {
                    // After a successful download on Apax5070, the main TCP link is reopened.
                    // Module 5017 first waits through a FormWait dialog so the module has time to
                    // come back before the reconnect.
                    if (m_adamType == AdamType.Apax5070)
                    {
                        m_adamSocket.Disconnect();
                        if (m_aConf.GetModuleName() == "5017")
                        {
                            Advantech.AdamForm.FormWait formWait = new Advantech.AdamForm.FormWait(9000);
                            formWait.ShowDialog();
                            formWait.Dispose();
                        }
                        m_adamSocket.Connect(m_adamSocket.GetIP(), System.Net.Sockets.ProtocolType.Tcp, 502);
                    }
                    // Module I/O information is read again before the configuration is refreshed.
                    // If that read fails, the configuration is not refreshed and the error goes to
                    // the status bar.
                    if (m_adamSocket.RefreshIOInfo())
                    {
                        MessageBox.Show("Download firmware done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        // Both branches pass m_bIsDownloadMode to RefreshConfiguration.
                        if (m_bIsDownloadMode)
                        {
                            RefreshConfiguration(true);
                        }
                        else
                        {
                            RefreshConfiguration(false);
                        }
                    }
                    else
                    {
                        AppendStatusBarMesage("RefreshIOInfo (Error:" + m_adamSocket.Modbus().LastError + ") Failed! ");
                    }
                }
                else
                {
                    MessageBox.Show("Download firmware failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                formApaxDownload.Dispose();
            }
            else if (num == ClassBasicFcn.FILE_ERROR_INCORRECT_FILE)
            {
                MessageBox.Show("Incorrect file!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void moduleInfoSetting_LabelADDoubleClick()
        {
        }

        /// <summary>
        /// Appends the firmware build number as "B" plus two uppercase hex digits, so build 10
        /// shows as "B0A".
        /// </summary>
        private void moduleInfoSetting_LabelFWDoubleClick()
        {
            moduleInfoSetting.AddBuildString("B" + m_aConf.byFwVerBld.ToString("X02"));
        }

        /// <summary>
        /// Same flow as the firmware download, with these differences. The file filter is .hex,
        /// except for 6124EI and 6124PN, which take .bin. Download mode is always true. The
        /// 5045/5080 override of bDisableRestart is absent. The main socket is not reopened
        /// afterwards.
        /// </summary>
        private void moduleInfoSetting_ADDownloadClick()
        {
            if (m_adamType == AdamType.Apax5070)
            {
                m_adamSocket.Disconnect();
                m_adamSocket.Connect(m_adamSocket.GetIP(), System.Net.Sockets.ProtocolType.Tcp, 502);
            }
            if (!CheckControllable())
            {
                return;
            }
            string i_pszFilename;
            bool bDisableRestart = false;
            AdamSocket adamSocket = new AdamSocket(AdamType.Apax5070);
            int num = (!(m_aConf.GetModuleName() == "6124EI") && !(m_aConf.GetModuleName() == "6124PN")) ? ClassBasicFcn.OpenFileProcessYN("Download firmware? After downloading, the configuration of module will be default.", "Confirm", "hex files (*.hex)|*.hex", out i_pszFilename) : ClassBasicFcn.OpenFileProcessYN("Download firmware? After downloading, the configuration of module will be default.", "Confirm", "bin files (*.bin)|*.bin", out i_pszFilename);
            if (num == ClassBasicFcn.FILE_ERROR_SUCCESS)
            {
                bool flag = false;
                if (m_adamType == AdamType.Apax5070)
                {
                    flag = adamSocket.Connect(m_adamSocket.GetIP(), System.Net.Sockets.ProtocolType.Udp, 5222);
                }
                else if (m_adamType == AdamType.Apax5071 || m_adamType == AdamType.Apax5072 || m_adamType == AdamType.ADAM6100)
                {
                    flag = adamSocket.Connect(m_adamSocket.GetIP(), System.Net.Sockets.ProtocolType.Udp, 5048);
                }
                if (!flag)
                {
                    MessageBox.Show("Fail to connect!");
                    if (adamSocket != null)
                    {
                        adamSocket.Disconnect();
                        adamSocket = null;
                    }
                    return;
                }
                adamSocket.SetTimeout(5000, 5000, 5000);
                if (m_aConf.wDevType == 1 || m_aConf.wDevType == 2 || m_aConf.wDevType == 64175)
                {
                    bDisableRestart = true;
                }
                FormApaxDownload formApaxDownload = new FormApaxDownload(m_idxID, m_aConf.dwModName, ref adamSocket, i_pszFilename, true, bDisableRestart);
                if (formApaxDownload.ShowDialog() == DialogResult.OK)
                {
                    MessageBox.Show("Download firmware done! Please reset the module.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    // Passes true only when wDevType is strictly between 61727 and 65535. For
                    // example, 64175 gives true and 3 gives false.
                    RefreshConfiguration(m_aConf.wDevType > 61727 && m_aConf.wDevType < 65535);
                }
                else
                {
                    MessageBox.Show("Download firmware failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                formApaxDownload.Dispose();
            }
            else if (num == ClassBasicFcn.FILE_ERROR_INCORRECT_FILE)
            {
                MessageBox.Show("Incorrect file!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
