/*
 * Backs a configuration and monitoring form for one analog-input module at address m_iAddr,
 * reached through the shared adamCom link. The constructor fills the option lists and uses
 * firmware checks to pick which features and burn-out handlers exist; Load and each tab switch
 * then read the device into the controls. While the Data area tab is shown, timer1 polls channel
 * values into listViewChannel and the status bar, and it suspends itself after repeated failures.
 * Most buttons stop timer1, write settings back through adamCom, re-read them and restart polling.
 * Save and Load copy the control state to and from an XML DataSet and replay it through the same
 * apply methods.
 */
using System;
using System.Drawing;
using System.Threading;

using System.Windows.Forms;
using System.Data;

using Advantech.Adam;
using Advantech.Common;
using Advantech.IOUserCtl;


namespace Advantech.AdamForm
{
    public partial class FormAdam4019P : Form
    {
        /// <summary>
        /// Tree owned by the caller; ApplyModule renames its selected node and changes its Tag when
        /// the module's address changes.
        /// </summary>
        private TreeView m_ComTree;
        /// <summary>
        /// Shared status bar: item 0 shows the module name, item 1 the polling state, and item 2
        /// gathers error text that the refresh methods append with "+=" until a tab switch clears
        /// it.
        /// </summary>
        private StatusStrip m_statusBarMain;
        /// <summary>
        /// Shared communication object; every read and write to the module goes through it, using
        /// m_iAddr as the target.
        /// </summary>
        private AdamCom adamCom;
        private Adam4000Type m_Adam4000Type;
        /// <summary>
        /// Last configuration read by RefreshConfiguration; it stays null until GetModuleConfig
        /// succeeds. ApplyModule edits it in place and writes it back, and the value display reads
        /// its Format.
        /// </summary>
        private Adam4000Config m_adamConfig;
        /// <summary>
        /// Per-channel enable flags; the constructor sizes it to m_iChTotal, and
        /// RefreshChannelEnable replaces it with whatever array GetChannelEnabled returns.
        /// </summary>
        private bool[] m_bChEnable;
        /// <summary>
        /// Range code of each channel as last read by RefreshChannelRange; it drives value
        /// formatting, trend-log scaling, calibration names and the saved file.
        /// </summary>
        private byte[] m_byRange;
        /// <summary>
        /// Module address; 0 puts the form in initial mode, which unlocks baud rate, checksum,
        /// integration, format, protocol and COM settings.
        /// </summary>
        private int m_iAddr;
        private int m_iChTotal;
        private int m_iInterval;
        /// <summary>
        /// Consecutive failed polls; reset by any success and by a switch to the Data area tab, and
        /// polling stops once it passes 5.
        /// </summary>
        private int m_iFailCount;
        /// <summary>
        /// Successful polls since Load; it feeds the status text and the periodic GC.Collect.
        /// </summary>
        private int m_iScanCount;
        private FormWait wait;
        private FormWaveScan frmWaveScan;

        #region Windows Form Designer generated code

        /// <summary>
        /// Keeps references to the caller's status bar, tree and link, then fills every option list
        /// before any device value is read, because the refresh methods select items by index. The
        /// wait cursor set here is restored at the end of FormAdam4019P_Load.
        /// </summary>
        public FormAdam4019P(ref StatusStrip statusBarMain, ref TreeView tree, ref AdamCom adamCom, int i_iAddr, Adam4000Type i_Adam4000Type, int i_iInterval)
        {
            Cursor.Current = Cursors.WaitCursor;

            //
            // Windows Form Designer 支援所必須的
            //
            InitializeComponent();

            m_ComTree = tree;
            m_statusBarMain = statusBarMain;
            this.adamCom = adamCom;
            m_iAddr = i_iAddr;
            m_Adam4000Type = i_Adam4000Type;
            m_adamConfig = null;
            m_iInterval = i_iInterval;

            int i;

            //設定Baudrate參數列表
            int count = Configuration.GetBaudrateTotal();
            for (i = 0; i < count; i++)
            {
                // Each list position i holds the name of GetBaudrateCode(i), so a SelectedIndex
                // maps back to a baud code through the same call in ApplyModule.
                cbxBaud.Items.Add(Configuration.GetBaudrateName(Configuration.GetBaudrateCode(i)));
            }

            //設定Dataformat參數列表
            count = AnalogInput.GetDataFormatTotal(m_Adam4000Type);
            for (i = 0; i < count; i++)
            {
                // Same index-to-code pairing for data formats; GetDataFormatIndex and
                // GetDataFormatCode convert between the two.
                cbxDataformat.Items.Add(AnalogInput.GetDataFormatName(m_Adam4000Type, AnalogInput.GetDataFormatCode(m_Adam4000Type, i)));
            }

            //設定Protocol參數列表
            cbxProtocol.Items.Add(Adam_Protocol.Engineer.ToString());
            // Engineer is added first and Modbus second; ApplyModule and RefreshConfiguration
            // treat the list index as the Adam_Protocol value.
            cbxProtocol.Items.Add(Adam_Protocol.Modbus.ToString());

            //設定Integration參數列表
            for (i = 0; i < AnalogInput.GetIntegrationTotal(AdamType.Adam4000); i++)
            {
                // Integration choices use the generic AdamType.Adam4000 tables rather than
                // m_Adam4000Type, and so do GetIntegrationIndex and GetIntegrationCode elsewhere
                // in this class.
                cbxIntegration.Items.Add(AnalogInput.GetIntegrationName(AdamType.Adam4000, AnalogInput.GetIntegrationCode(AdamType.Adam4000, i)));
            }

            //填入樹狀圖的Module名稱
            lblTitle.Text = "ADAM-4019P";
            // Item 0 of the shared status bar is relabelled for this module.
            m_statusBarMain.Items[0].Text = "ADAM-4019P:";

            //設定Channel參數列表
            m_iChTotal = AnalogInput.GetChannelTotal(m_Adam4000Type);
            for (i = 0; i < m_iChTotal; i++)
            {
                // Channel numbers start at 0, so the selected index is also the channel number
                // passed to RefreshChannelRange and ApplyRange.
                cbxChannel.Items.Add(i.ToString());
            }

            //設定Range參數列表
            if (UtClass.ChkFwSup(ref adamCom, m_iAddr, 4f) == 1)
            {
                // When ChkFwSup reports 1 for 4f, the longer range table from GetRangeTotalEx is
                // listed; otherwise the basic table is used.
                count = AnalogInput.GetRangeTotalEx(m_Adam4000Type); //ADAM-4019P增加An Input Signal的功能是sup
            }
            else
            {
                count = AnalogInput.GetRangeTotal(m_Adam4000Type); //不兼容新ADAM-4019P的功能
            }
            for (i = 0; i < count; i++)
            {
                // The list index is turned back into a range code with GetRangeCode in ApplyRange,
                // so the list order must stay in step with that table.
                cbxInputRange.Items.Add(AnalogInput.GetRangeName(m_Adam4000Type, AnalogInput.GetRangeCode(m_Adam4000Type, i)));
            }
            // Both per-channel arrays get one slot per channel reported for m_Adam4000Type.
            m_byRange = new byte[m_iChTotal];
            m_bChEnable = new bool[m_iChTotal];
            //Check firmware support or not
            if (UtClass.ChkFwSup(ref adamCom, m_iAddr, 3f) == 1)
            {
                // The firmware-update button is only shown here; RefreshConfiguration enables it
                // only in initial mode.
                btnFWUpdate.Visible = true;
            }

            //if support COM2, enable cbxCOMSetting
            if (UtClass.ChkFwSup(ref adamCom, m_iAddr, 4.01f) == 1)
            {
                // COM-setting controls appear only when ChkFwSup reports 1 for 4.01f; index 0 is a
                // default until RefreshConfiguration reads the real setting.
                cbxCOMSetting.SelectedIndex = 0;
                cbxCOMSetting.Visible = true;
                labelCOMSetting.Visible = true;
            }

            for (i = 0; i < m_iChTotal; i++)
            {
                // Each row holds the channel number, a value column and a range column, both
                // starting as "*****" until the first read fills them.
                listViewChannel.Items.Add(new ListViewItem(i.ToString()));
                listViewChannel.Items[i].SubItems.Add("*****");
                listViewChannel.Items[i].SubItems.Add("*****");
            }

            if (UtClass.ChkFwSup(ref adamCom, m_iAddr, 4.15f) == 1)
            {
                // The burn-out handlers are chosen once here as delegates, so the Load handler,
                // the tab handler and btnLoad_Click call them without repeating the firmware
                // check.
                RefreshBurnOutReturnValueAction = new Action(RefreshBurnOutReturnValue);
                ApplyBurnOutReturnValueAction = new Action<int>(ApplyBurnOutReturnValue);

                RefreshBurnOutEnableAction = new Action(RefreshBurnOutEnableSetting);
                ApplyBurnOutEnableAction = new Action<int>(ApplyBurnOutEnable);
            }
            else
            {
                // On firmware without return-value support, the return-value refresh and apply
                // become no-ops and their controls are hidden, while the enable handlers stay the
                // same as in the other branch.
                RefreshBurnOutReturnValueAction = new Action(EmptyFunction);
                ApplyBurnOutReturnValueAction = new Action<int>(EmptyFunction2);

                RefreshBurnOutEnableAction = new Action(RefreshBurnOutEnableSetting);
                ApplyBurnOutEnableAction = new Action<int>(ApplyBurnOutEnable);

                HideBurnOutReturnValueUI();
            }


        }

        /// <summary>
        /// Hides the three return-value controls and moves the enable label, combo box and button
        /// 10 pixels down; for example, the enable combo box moves from Y 20 to Y 30.
        /// </summary>
        private void HideBurnOutReturnValueUI()
        {
            cbxBurnOutReturnValue.Visible = false;
            lblBurnOutReturnValue.Visible = false;
            btnBurnOutReturnValueApply.Visible = false;

            // 动态调整位置
            lblBurnOutEnable.Location = new Point(lblBurnOutEnable.Location.X, lblBurnOutEnable.Location.Y + 10);
            cbxBurnOutEnable.Location = new Point(cbxBurnOutEnable.Location.X, cbxBurnOutEnable.Location.Y + 10);
            btnBurnOutEnableApply.Location = new Point(btnBurnOutEnableApply.Location.X, btnBurnOutEnableApply.Location.Y + 10);
        }

        /// <summary>
        /// Turns the zero, span and CJC calibration buttons on or off together through their shared
        /// panel.
        /// </summary>
        public void EnableCalibration(bool bEnable)
        {
            panelCalibration.Enabled = bEnable;
        }


        #endregion

        #region Windows 視窗

        /// <summary>
        /// Reads configuration, then ranges for channels 7 down to 0 with i_bRefresh false so
        /// cbxInputRange is left unselected, then the enable flags. Only the timer interval is set
        /// here; polling starts when the Data area tab is selected.
        /// </summary>
        private void FormAdam4019P_Load(object sender, EventArgs e)
        {
            RefreshConfiguration();
            RefreshChannelRange(7, false);
            RefreshChannelRange(6, false);
            RefreshChannelRange(5, false);
            RefreshChannelRange(4, false);
            RefreshChannelRange(3, false);
            RefreshChannelRange(2, false);
            RefreshChannelRange(1, false);
            RefreshChannelRange(0, false);
            RefreshChannelEnable();

            //讀取通道啟動參數之後才能啟動輪詢
            m_iFailCount = 0;
            m_iScanCount = 0;
            timer1.Interval = m_iInterval;
            // Calibration availability comes from ClassBasicFcn.GetEnableCalibrationKey() rather
            // than from the module.
            EnableCalibration(ClassBasicFcn.GetEnableCalibrationKey());

            // Restores the cursor set to WaitCursor in the constructor, once the first device
            // reads are done.
            Cursor.Current = Cursors.Default;

            // Runs whichever burn-out handlers the constructor chose; on older firmware the
            // return-value call does nothing.
            RefreshBurnOutReturnValueAction();
            RefreshBurnOutEnableAction();
        }

        private void FormAdam4019P_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Stops polling so no tick reaches the link while the form is closing.
            timer1.Enabled = false;//關閉詢問timer
        }

        #endregion

        #region Module setting

        /// <summary>
        /// Loads the module's settings into the Module setting tab; each failed read appends a note
        /// to status item 2 and leaves the matching control as it was.
        /// </summary>
        private void RefreshConfiguration()
        {
            float f;
            string s;

            //Set format and protocol editable at initial mode          
            if (m_iAddr == 0)
            {
                // These controls are disabled in the designer and only become editable when the
                // form talks to address 0.
                cbxBaud.Enabled = true;
                chkboxChecksum.Enabled = true;
                cbxIntegration.Enabled = true;
                cbxDataformat.Enabled = true;
                cbxProtocol.Enabled = true;
                btnZeroCalib.Enabled = true;//用來做0的校正
                btnSpanCalib.Enabled = true;//圓來做FS的校正
                if (btnFWUpdate.Visible) btnFWUpdate.Enabled = true;
                if (cbxCOMSetting.Visible) cbxCOMSetting.Enabled = true;
            }

            if (cbxCOMSetting.Visible)
            {
                AdamCOMConfig comConfig;
                // Maps the reply to the four combo entries: two stop bits takes precedence, then
                // odd parity, then even; anything else selects index 0 (no parity, one stop bit).
                if (adamCom.Configuration(m_iAddr).GetModuleCOMConfig(out comConfig))
                {
                    if (comConfig.Stopbits == Stopbits.Two)
                        cbxCOMSetting.SelectedIndex = 3;
                    else if (comConfig.Parity == Parity.Odd)
                        cbxCOMSetting.SelectedIndex = 2;
                    else if (comConfig.Parity == Parity.Even)
                        cbxCOMSetting.SelectedIndex = 1;
                    else
                        cbxCOMSetting.SelectedIndex = 0;
                }
                else
                {
                    m_statusBarMain.Items[2].Text += "GetModuleCOMConfig() failed;";
                }
            }

            //取得組態設定
            if (adamCom.Configuration(m_iAddr).GetModuleConfig(out m_adamConfig))
            {
                // Apply is enabled only when a configuration was read, since ApplyModule edits
                // m_adamConfig in place.
                btnApplyModule.Enabled = true;
                //Show the normal Address or the initial mode Address
                if (m_iAddr == 0)
                {
                    // In initial mode the hex text gets a leading "*"; for example, address 0x1A
                    // shows as "*1A", and otherwise as "1A".
                    txtAddrHex.Text = "*" + m_adamConfig.Address.ToString("X02");
                }
                else
                {
                    txtAddrHex.Text = m_adamConfig.Address.ToString("X02");
                }
                numAddrDec.Value = m_adamConfig.Address;
                // Each stored code is turned back into a list position with the same tables the
                // constructor used to fill the lists.
                cbxBaud.SelectedIndex = Configuration.GetBaudrateIndex(m_adamConfig.Baudrate);
                chkboxChecksum.Checked = (m_adamConfig.Checksum == Adam_Checksum.Enabled);
                cbxIntegration.SelectedIndex = AnalogInput.GetIntegrationIndex(AdamType.Adam4000, (byte)m_adamConfig.Integration);
                // The integration time box always shows the fixed text "50/60", whatever the
                // module reports.
                this.txtIntTime.Text = "50/60"; 
                cbxDataformat.SelectedIndex = AnalogInput.GetDataFormatIndex(m_Adam4000Type, (byte)m_adamConfig.Format);
                cbxProtocol.SelectedIndex = (int)m_adamConfig.Protocol;
            }
            else
            {
                btnApplyModule.Enabled = false;
                m_statusBarMain.Items[2].Text += "GetModuleConfig() failed;";//組態設定參數顯示異常時，關閉ApplyChange功能
            }

            //取得版本字串
            if (adamCom.Configuration(m_iAddr).GetFirmwareVer(out s))
            {
                // Versions of 10 characters or more are cut to their first 10; shorter strings are
                // shown whole.
                if (s.Length >= 10)
                    txtVersion.Text = s.Substring(0, 10);
                else
                    txtVersion.Text = s;
            }
            else
            {
                m_statusBarMain.Items[2].Text += "GetFirmwareVer() failed;";
            }

            if (adamCom.Configuration(m_iAddr).GetWDTTimeout(out f))
            {
                // The watchdog timeout is shown with float.ToString(), so its decimal separator
                // follows the current culture.
                txtCommWDT.Text = f.ToString();
            }
            else
            {
                m_statusBarMain.Items[2].Text += "GetWDTTimeout() failed;";
            }
        }

        #endregion

        #region AI

        /// <summary>
        /// Reads one channel's range code into m_byRange and the list's range column; when
        /// i_bRefresh is true it also selects that range in cbxInputRange, which is only wanted for
        /// the channel chosen in cbxChannel.
        /// </summary>
        private void RefreshChannelRange(int i_iChannel, bool i_bRefresh)
        {
            byte byRange;

            // On a failed read, m_byRange keeps its old value for that channel, so later
            // formatting uses the previous range.
            if (adamCom.AnalogInput(m_iAddr).GetInputRange(i_iChannel, out byRange))
            {
                m_byRange[i_iChannel] = byRange;

                //取得量測範圍名稱
                string strRange = AnalogInput.GetRangeName(m_Adam4000Type, byRange);

                listViewChannel.Items[i_iChannel].SubItems[2].Text = strRange;

                if (i_bRefresh)
                {
                    //設定量測範圍參數
                    cbxInputRange.SelectedIndex = AnalogInput.GetRangeIndex(m_Adam4000Type, byRange);
                }
            }
            else
            {
                m_statusBarMain.Items[2].Text += "GetRangeCode() failed;";
            }
        }

        //Get AI values and show on listviewChannel
        private bool RefreshAIValues()
        {
            // One poll: Hex format reads raw integers, and every other format reads floats with a
            // status per channel. It returns true when the read succeeded and false after adding a
            // note to status item 2.
            float[] aiValues;
            int[] aiRawValues;
            Adam4000_ChannelStatus[] aiStatus;

            int channel = 0;
            // m_adamConfig must already be set by RefreshConfiguration, because its Format picks
            // the read path.
            if (m_adamConfig.Format == Adam4000_DataFormat.Hex)
            {
                //讀取類比輸入通道的數值
                if (adamCom.AnalogInput(m_iAddr).GetValues(8, out aiRawValues))
                {
                    //call wave
                    if (this.frmWaveScan != null)
                    {
                        // frmWaveScan is non-null only while btnWaveScan_Click's dialog is open,
                        // so the graph is fed only then; raw counts are copied into doubles one by
                        // one.
                        double[] _aiValues = new double[aiRawValues.Length];
                        for (channel = 0; channel < aiRawValues.Length; channel++)
                        {
                            _aiValues[channel] = aiRawValues[channel];
                        }
                        this.frmWaveScan.RefreshWaveScanGraph(_aiValues);
                    }

                    //顯示讀到的通道值
                    for (channel = 0; channel < m_iChTotal; channel++)
                    {
                        // Enabled channels show four hex digits, so a raw value of 4660 becomes
                        // "0x1234"; disabled channels show "*****".
                        if (m_bChEnable[channel])
                            listViewChannel.Items[channel].SubItems[1].Text = "0x" + aiRawValues[channel].ToString("X04");
                        else
                            listViewChannel.Items[channel].SubItems[1].Text = "*****";
                    }
                    return true;
                }
                else
                {
                    m_statusBarMain.Items[2].Text += "GetValues() failed;";
                }
            }
            else
            {
                //讀取類比輸入通道的數值
                if (adamCom.AnalogInput(m_iAddr).GetValues(8, out aiValues, out aiStatus))
                {
                    //call wave
                    if (this.frmWaveScan != null)
                    {
                        double[] _aiValues = new double[aiValues.Length];
                        for (channel = 0; channel < aiValues.Length; channel++)
                        {
                            // Over-range channels are plotted at the top of their range, taken
                            // from GetRangeHighLow for the stored range code, rather than at the
                            // reported value.
                            if (aiStatus[channel] == Adam4000_ChannelStatus.OverRange)
                            {
                                AnalogInput.GetRangeHighLow(this.m_Adam4000Type, this.m_byRange[channel], out float high, out float low);
                                _aiValues[channel] = high;
                            }
                            else
                            {
                                _aiValues[channel] = aiValues[channel];
                            }
                        }
                        this.frmWaveScan.RefreshWaveScanGraph(_aiValues);
                    }

                    //顯示讀到的通道值
                    string strText = "";
                    // strText is reused for every channel and RefreshValue writes it through ref,
                    // so each enabled row gets the text built for that channel.
                    for (channel = 0; channel < m_iChTotal; channel++)
                    {
                        if (m_bChEnable[channel])
                        {
                            //呼叫這函數可以根據不同的激活通道，對應到正確的量測範圍
                            RefreshValue(ref strText, aiStatus[channel], aiValues[channel], m_byRange[channel]);
                            listViewChannel.Items[channel].SubItems[1].Text = strText;
                        }
                        else
                            listViewChannel.Items[channel].SubItems[1].Text = "*****";
                    }
                    return true;
                }
                else
                {
                    m_statusBarMain.Items[2].Text += "GetValues() failed;";
                }
            }
            return false;
        }

        /// <summary>
        /// Shows a raw value in hex in a text box, or "Disable" when that channel's flag is off.
        /// </summary>
        private void RefreshValue(int i_iCh, ref TextBox i_txtCh, int i_iValue)
        {
            if (m_bChEnable[i_iCh])
                i_txtCh.Text = "0x" + i_iValue.ToString("X04");
            else
                i_txtCh.Text = "Disable";
        }

        /// <summary>
        /// Builds the display text for one channel: a normal reading in Engineering format uses the
        /// range's number format plus its unit, and Percent uses two decimals, so 12.5 gives "12.50
        /// %". Any other status is shown by its enum name. For a normal reading in another format
        /// the string is left as passed in.
        /// </summary>
        private void RefreshValue(ref string i_txtCh, Adam4000_ChannelStatus i_status, float i_fValue, byte i_byRange)
        {
            if (i_status == Adam4000_ChannelStatus.Normal)
            {
                if (m_adamConfig.Format == Adam4000_DataFormat.Engineering)
                {
                    i_txtCh = i_fValue.ToString(AnalogInput.GetFloatFormat(m_Adam4000Type, i_byRange)) + " " + AnalogInput.GetUnitName(m_Adam4000Type, i_byRange);
                }
                else if (m_adamConfig.Format == Adam4000_DataFormat.Percent)
                {
                    i_txtCh = i_fValue.ToString("#0.00") + " %";
                }
            }
            else
            {
                i_txtCh = i_status.ToString();
            }
        }

        /// <summary>
        /// Same formatting as the string overload, but it writes into a text box and looks up the
        /// range from m_byRange by channel.
        /// </summary>
        private void RefreshValue(int i_iCh, ref TextBox i_txtCh, Adam4000_ChannelStatus i_status, float i_fValue)
        {
            if (i_status == Adam4000_ChannelStatus.Normal)
            {
                if (m_adamConfig.Format == Adam4000_DataFormat.Engineering)
                {
                    i_txtCh.Text = i_fValue.ToString(AnalogInput.GetFloatFormat(m_Adam4000Type, m_byRange[i_iCh])) + " " + AnalogInput.GetUnitName(m_Adam4000Type, m_byRange[i_iCh]);
                }
                else if (m_adamConfig.Format == Adam4000_DataFormat.Percent)
                {
                    i_txtCh.Text = i_fValue.ToString("#0.00") + " %";
                }
            }
            else
            {
                i_txtCh.Text = i_status.ToString();
            }
        }

        #endregion

        #region Channel setting
        //讀取"已啟動的通道"
        private bool RefreshChannelEnable()
        {
            //讀取"已啟動的通道"
            if (adamCom.AnalogInput(m_iAddr).GetChannelEnabled(8, out m_bChEnable))
            {
                // Checks each list row to match the module's flags, and sets the value column of
                // disabled channels to "*****" so no stale reading stays visible.
                for (int i = 0; i < m_iChTotal; i++)
                {
                    listViewChannel.Items[i].Checked = m_bChEnable[i];

                    //若無此通道，清除此通道顯示數值
                    if (!m_bChEnable[i])
                    {
                        listViewChannel.Items[i].SubItems[1].Text = "*****";
                    }
                }
                return true;
            }
            else
            {
                m_statusBarMain.Items[2].Text += "GetChannelEnabled() failed;";
            }
            return false;
        }

        #endregion

        #region Buttons

        /// <summary>
        /// Any tab change stops polling and clears status items 1 and 2; only the Data area branch
        /// turns timer1 back on, so the other tabs stay idle.
        /// </summary>
        private void tabControlChannel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            m_statusBarMain.Items[1].BackColor = Color.White;
            m_statusBarMain.Items[1].Text = "";
            m_statusBarMain.Items[2].Text = "";

            if (tabControlChannel.SelectedIndex == 0)//Module setting
            {
                RefreshConfiguration();
            }
            else if (tabControlChannel.SelectedIndex == 1)//Channel setting
            {
                // If a channel is already chosen, only that one is re-read with its range selected
                // in the combo box.
                if (cbxChannel.SelectedIndex >= 0)
                {
                    RefreshChannelRange(cbxChannel.SelectedIndex, true);
                }
                else
                {
                    // With no channel chosen, channels 7 to 1 are read quietly. Setting
                    // SelectedIndex to 0 then fires cbxChannel_SelectedIndexChanged, which reads
                    // channel 0 with the combo refresh and enables timer1.
                    RefreshChannelRange(7, false);
                    RefreshChannelRange(6, false);
                    RefreshChannelRange(5, false);
                    RefreshChannelRange(4, false);
                    RefreshChannelRange(3, false);
                    RefreshChannelRange(2, false);
                    RefreshChannelRange(1, false);
                    cbxChannel.SelectedIndex = 0;
                }

                // Enable flags are read before polling restarts, because RefreshAIValues uses them
                // to decide which rows to fill.
                RefreshChannelEnable();

                //讀取通道啟動參數之後才能啟動輪詢
                m_iFailCount = 0;
                timer1.Enabled = true;
            }
            else if (tabControlChannel.SelectedIndex == 2)//Advanced setup
            {
                // The Advanced setup tab re-reads burn-out settings through the delegates chosen
                // in the constructor.
                RefreshBurnOutReturnValueAction();
                RefreshBurnOutEnableAction();
            }
        }

        #endregion

        #region Input check

        /// <summary>
        /// Limits typed input to digits, '.', ',' and backspace (character 8); other keys are
        /// swallowed. Pasted text is not filtered by this handler.
        /// </summary>
        private void txt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9')
                || e.KeyChar == '.' || e.KeyChar == ',' || e.KeyChar == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        #endregion

        #region Timer

        /// <summary>
        /// Ticks do nothing unless the Data area tab is selected, even if timer1 is still running.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            if (tabControlChannel.SelectedIndex == 1)
            {
                m_statusBarMain.Items[1].ForeColor = Color.Black;
                m_statusBarMain.Items[1].Text = "Polling (Interval=" + timer1.Interval.ToString() + "ms): ";

                // A success adds to the total count and clears the failure streak; a failure
                // extends the streak and turns item 1 yellow.
                if (RefreshAIValues())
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

                // The sixth failure in a row stops the timer, marks item 1 red and shows a modal
                // error; polling resumes only through a later action that enables timer1.
                if (m_iFailCount > 5)
                {
                    timer1.Enabled = false;
                    m_statusBarMain.Items[1].BackColor = Color.Red;
                    m_statusBarMain.Items[1].ForeColor = Color.White;
                    m_statusBarMain.Items[1].Text += " polling suspended!!";
                    MessageBox.Show("Failed more than 5 times! Please check the physical connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Forces a collection whenever the success count is a multiple of 50, including
                // while it is still 0, so every tick before the first success also collects.
                if (m_iScanCount % 50 == 0)
                {
                    GC.Collect();
                }
            }
        }
        #endregion

        #region Button Module Setting

        /// <summary>
        /// Writes module settings from list indices and a watchdog string, so it serves both the
        /// Apply button and a loaded file. It checks the address and watchdog text first, writes
        /// the COM setting in initial mode, then the main configuration, then the watchdog timeout,
        /// and re-reads everything at the end.
        /// </summary>
        private void ApplyModule(int idxIntegration, int idxBaud, bool bChecksum, string strCommWDT, int idxProtocol, int idxDataformat, int idxCOMSetting)
        {
            int i;
            float f;
            string s = "";

            // Address 0 cannot be applied from here; the spinner is reset to 1 and nothing is
            // written.
            if (numAddrDec.Value < 1m)
            {
                MessageBox.Show("Please input decimal address between 1 ~ 255!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                numAddrDec.Value = 1m;
                return;
            }

            //檢查 Comm. WDT 是否為數字
            try
            {
                // ConvertUSSingle is expected to throw on text it cannot parse, and this block
                // turns that into an error box.
                f = Advantech.IOUserCtl.ClassBasicFcn.ConvertUSSingle(strCommWDT);
            }
            catch
            {
                MessageBox.Show("Comm. WDT is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //檢查 Comm. WDT 是否為空白
            if (txtCommWDT.Text.Length == 0)
            {
                // This check reads the text box itself, not strCommWDT, so a call from
                // btnLoad_Click tests what the form shows.
                MessageBox.Show("Comm. WDT is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The COM setting is written only in initial mode and when this firmware shows the COM
            // control; a failure stops the apply before the main configuration is touched.
            if (m_iAddr == 0 && cbxCOMSetting.Visible)
            {
                //設定通訊參數
                AdamCOMConfig newCOMconfig = new AdamCOMConfig();
                // Indices 0 to 3 follow the designer's list order; an index outside that range
                // sets none of the fields.
                if (idxCOMSetting == 0)
                {
                    newCOMconfig.Parity = Parity.None;
                    newCOMconfig.Databits = Databits.Eight;
                    newCOMconfig.Stopbits = Stopbits.One;
                }
                else if (idxCOMSetting == 1)
                {
                    newCOMconfig.Parity = Parity.Even;
                    newCOMconfig.Databits = Databits.Eight;
                    newCOMconfig.Stopbits = Stopbits.One;
                }
                else if (idxCOMSetting == 2)
                {
                    newCOMconfig.Parity = Parity.Odd;
                    newCOMconfig.Databits = Databits.Eight;
                    newCOMconfig.Stopbits = Stopbits.One;
                }
                else if (idxCOMSetting == 3)
                {
                    newCOMconfig.Parity = Parity.None;
                    newCOMconfig.Databits = Databits.Eight;
                    newCOMconfig.Stopbits = Stopbits.Two;
                }

                if (!adamCom.Configuration(m_iAddr).SetModuleCOMConfig(newCOMconfig))
                {
                    MessageBox.Show("Change configuration failed!(SetModuleCOMConfig)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            //設定組態參數
            m_adamConfig.Address = Convert.ToByte(numAddrDec.Value);
            m_adamConfig.Baudrate = Configuration.GetBaudrateCode(idxBaud);

            if (bChecksum)
                m_adamConfig.Checksum = Adam_Checksum.Enabled;
            else
                m_adamConfig.Checksum = Adam_Checksum.Disabled;

            m_adamConfig.Integration = (Adam4000_Integration)AnalogInput.GetIntegrationCode(AdamType.Adam4000, idxIntegration);
            m_adamConfig.Format = (Adam4000_DataFormat)AnalogInput.GetDataFormatCode(m_Adam4000Type, idxDataformat);
            // The protocol list index is cast straight to Adam_Protocol, the reverse of the
            // mapping in RefreshConfiguration.
            m_adamConfig.Protocol = (Adam_Protocol)(byte)idxProtocol;

            //設定模組組態
            if (adamCom.Configuration(m_iAddr).SetModuleConfig(m_adamConfig))
            {
                // After a changed address outside initial mode, the tree node and m_iAddr move to
                // the new address. For example, 26 gives the node text "4019P(1A)", and the
                // watchdog write below already goes to the new address.
                if (m_iAddr != 0 && m_iAddr != Convert.ToInt32(numAddrDec.Value))
                {
                    s = "4019P";
                    m_ComTree.BeginUpdate();
                    m_ComTree.SelectedNode.Tag = i = Convert.ToInt32(numAddrDec.Value);
                    m_ComTree.SelectedNode.Text = s + "(" + i.ToString("X02") + ")";
                    m_ComTree.EndUpdate();
                    m_ComTree.Refresh();
                    m_iAddr = Convert.ToInt32(numAddrDec.Value);
                }

                // A modal FormWait is shown after the configuration write and before any further
                // command; the dialog is disposed and the field cleared right after.
                wait = new FormWait(4000);
                wait.ShowDialog();
                wait.Dispose();
                wait = null;

                //設定Communication WatchDog
                if (adamCom.Configuration(m_iAddr).SetWDTTimeout(f))
                {
                    // The configuration write has already succeeded at this point, so a watchdog
                    // failure only reports that step; RefreshConfiguration runs either way.
                    MessageBox.Show("Change configuration done!", "Information");
                }
                else
                {
                    MessageBox.Show("Change Comm. WDT failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                //重新讀取組態
                RefreshConfiguration();
            }
            else
            {
                MessageBox.Show("Change configuration failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnApplyModule_Click(object sender, EventArgs e)
        {
            // Passes the current control state, so Apply writes exactly what the Module setting
            // tab shows.
            ApplyModule(this.cbxIntegration.SelectedIndex, this.cbxBaud.SelectedIndex,
                        this.chkboxChecksum.Checked, this.txtCommWDT.Text,
                        this.cbxProtocol.SelectedIndex, this.cbxDataformat.SelectedIndex, this.cbxCOMSetting.SelectedIndex);
        }

        /// <summary>
        /// Stops polling while the modal calibration dialog runs and turns it back on afterwards,
        /// whatever the dialog's result.
        /// </summary>
        private void btnZeroCalib_Click(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            string strTitle = "ADAM-4019P zero calibration";

            // When ChkFwSup reports 1 for 4.18f, the dialog gets a list built from every channel's
            // range; otherwise it gets one zero-calibration name taken from channel 0's range.
            if (UtClass.ChkFwSup(ref adamCom, m_iAddr, 4.18f) == 1)
            {
                var items = FormAICalibration.BuildCalibItemList(this.m_byRange, this.m_Adam4000Type, FormAICalibration.CaliType.Zero);
                FormAICalibration frmCalibration = new FormAICalibration(ref adamCom, FormAICalibration.CaliType.Zero, m_iAddr, -1, strTitle, items);
                frmCalibration.ShowDialog();
                frmCalibration.Dispose();
            }
            else
            {
                string strName = AnalogInput.GetZeroCalibrationName(m_Adam4000Type, m_byRange[0]);
                FormAICalibration frmCalibration = new FormAICalibration(ref adamCom, FormAICalibration.CaliType.Zero, m_iAddr, -1, strTitle, strName);
                frmCalibration.ShowDialog();
                frmCalibration.Dispose();
            }

            timer1.Enabled = true;
        }

        private void btnSpanCalib_Click(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            string strTitle = "ADAM-4019P span calibration";

            // Same firmware split as zero calibration, with span items or channel 0's
            // span-calibration name.
            if (UtClass.ChkFwSup(ref adamCom, m_iAddr, 4.18f) == 1)
            {
                var items = FormAICalibration.BuildCalibItemList(this.m_byRange, this.m_Adam4000Type, FormAICalibration.CaliType.Span);
                FormAICalibration frmCalibration = new FormAICalibration(ref adamCom, FormAICalibration.CaliType.Span, m_iAddr, -1, strTitle, items);
                frmCalibration.ShowDialog();
                frmCalibration.Dispose();
            }
            else
            {
                string strName = AnalogInput.GetSpanCalibrationName(m_Adam4000Type, m_byRange[0]);
                FormAICalibration frmCalibration = new FormAICalibration(ref adamCom, FormAICalibration.CaliType.Span, m_iAddr, -1, strTitle, strName);
                frmCalibration.ShowDialog();
                frmCalibration.Dispose();
            }

            timer1.Enabled = true;
        }
        private void btnCJCCalib_Click(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            string strTitle = "ADAM-4019P CJC calibration";

            // The current CJC reading is fetched first and given to the dialog as text; if that
            // read fails, no dialog opens.
            if (adamCom.AnalogInput(m_iAddr).GetCJCValue(out float cjcValue))
            {
                FormCJCCalibration frmCalibration = new FormCJCCalibration(ref adamCom, m_iAddr, -1, strTitle, cjcValue.ToString());
                frmCalibration.ShowDialog();
                frmCalibration.Dispose();
            }
            else
            {
                MessageBox.Show("Get CJC calibration value failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            timer1.Enabled = true;
        }
        #endregion

        #region Button Channel Setting
        //啟動通道，由參數決定
        private void ApplyCh(bool[] bEnable)
        {
            // On success the flags are read back from the module, so the list shows what the
            // module accepted rather than what was sent.
            if (adamCom.AnalogInput(m_iAddr).SetChannelEnabled(bEnable))
            {
                MessageBox.Show("Set channels done!", "Information");
                RefreshChannelEnable();
            }
            else
            {
                MessageBox.Show("Set channels failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnApplyCh_Click(object sender, EventArgs e)
        {
            // The array always has eight slots; only the first m_iChTotal are taken from the list,
            // and the rest stay false.
            bool[] bEnable = new bool[8];

            timer1.Enabled = false;

            //啟動配置通道
            for (int i = 0; i < m_iChTotal; i++)
            {
                bEnable[i] = listViewChannel.Items[i].Checked;
            }
            ApplyCh(bEnable);

            timer1.Enabled = true;
        }

        private void cbxChannel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Polling pauses during the read so a tick cannot use the link at the same time; note
            // that setting SelectedIndex from code also runs this handler and enables timer1.
            timer1.Enabled = false;
            RefreshChannelRange(cbxChannel.SelectedIndex, true);
            timer1.Enabled = true;
        }

        /// <summary>
        /// Writes an input range given as a list index. With bAllFollowCH0 it writes every channel
        /// and stops at the first failure; otherwise it writes only idxChannel. bShowDone false
        /// swaps the success message for a 500 ms pause, which btnLoad_Click uses for all but the
        /// last channel.
        /// </summary>
        private void ApplyRange(bool bAllFollowCH0, int idxChannel, int idxRange, bool bShowDone)
        {
            int i;
            byte range;
            bool err = false;

            if (bAllFollowCH0 == true)
            {
                //設定量測範圍，由參數決定
                cbxChannel.SelectedIndex = 0;
                // The combo index becomes a range code once, and every channel gets that same
                // code.
                range = AnalogInput.GetRangeCode(m_Adam4000Type, idxRange);

                //顯示進度條
                FormPrompt frmPrompt = new FormPrompt();
                frmPrompt.label1.Text = "Set InputRange.....";
                frmPrompt.Show();
                frmPrompt.IncreaseBar(5);
                frmPrompt.Update();

                for (i = 0; i < m_iChTotal; i++)
                {
                    // err holds the SetInputRange result, so true means the write succeeded, and
                    // each write is followed by a 500 ms pause.
                    err = adamCom.AnalogInput(m_iAddr).SetInputRange(i, range);
                    Thread.Sleep(500);

                    // The progress bar is set to 10 + 10 × i; with eight channels it reaches 10,
                    // 20 … 80, and jumps to 100 only after all writes succeed.
                    frmPrompt.IncreaseBar(10 + 10 * i);
                    frmPrompt.Update();
                    if (err == false)
                    {
                        break;
                    }
                }

                if (err == true)
                {
                    frmPrompt.IncreaseBar(100);
                    frmPrompt.Update();
                    frmPrompt.Close();
                    frmPrompt = null;
                }
                else
                {
                    frmPrompt.Close();
                    frmPrompt = null;
                }

                if (err == true)
                {
                    MessageBox.Show("Change all slot configuration done!", "Information");
                    for (i = 0; i < m_iChTotal; i++)
                    {
                        // After a full success every channel's range is re-read without changing
                        // the combo selection; after a failure nothing is re-read.
                        RefreshChannelRange(i, false);
                    }
                }
                else
                {
                    MessageBox.Show("Change slot configuration failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                //設定要更改的參數索引
                i = idxChannel;

                //設定量測範圍的參數--------------------------------
                range = AnalogInput.GetRangeCode(m_Adam4000Type, idxRange);

                //設定量測範圍到模組
                if (adamCom.AnalogInput(m_iAddr).SetInputRange(i, range))
                {
                    if (bShowDone == true)
                    {
                        MessageBox.Show("Change input range done!", "Information");
                    }
                    else
                    {
                        Thread.Sleep(500);
                    }
                    // The written channel is re-read so m_byRange and the list show the module's
                    // value.
                    RefreshChannelRange(i, false);
                }
                else
                {
                    MessageBox.Show("Change input range failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        private void btnApplyRange_Click(object sender, EventArgs e)
        {
            //設定是否為套用所有通道
            timer1.Enabled = false;
            // The follow-CH0 box decides between writing every channel and writing only the chosen
            // one.
            ApplyRange(cbRangeFollowCH0.Checked, cbxChannel.SelectedIndex, cbxInputRange.SelectedIndex, true);
            timer1.Enabled = true;
        }

        /// <summary>
        /// Builds each channel's low and high limits and unit from m_byRange, then shows the
        /// trend-log dialog while frmWaveScan is set, so RefreshAIValues feeds the graph during
        /// that time.
        /// </summary>
        private void btnWaveScan_Click(object sender, EventArgs e)
        {
            //停止輪詢
            timer1.Enabled = false;

            float[] high = new float[m_iChTotal];
            float[] low = new float[m_iChTotal];
            string[] unit = new string[m_iChTotal];
            for (int i = 0; i < m_iChTotal; i++)
            {
                AnalogInput.GetRangeHighLow(m_Adam4000Type, m_byRange[i], out high[i], out low[i]);
                unit[i] = AnalogInput.GetUnitName(m_Adam4000Type, m_byRange[i]);
            }

            if (frmWaveScan != null)
            {
                frmWaveScan = null;
            }
            // The dialog receives timer1, the enable array and the limit arrays by reference,
            // which is why the interval is reset to m_iInterval once it closes.
            frmWaveScan = new FormWaveScan(m_Adam4000Type.ToString(), ref timer1, ref m_bChEnable, m_iChTotal, ref high, ref low, ref unit, m_iInterval);
            frmWaveScan.ShowDialog();
            frmWaveScan.Dispose();
            frmWaveScan = null;
            timer1.Interval = m_iInterval;

            timer1.Enabled = true;
        }

        #endregion

        #region FW update
        /// <summary>
        /// After confirmation, it sends the download-mode command; on success the form closes,
        /// because the module no longer answers as before until it is searched again.
        /// </summary>
        private void btnFWUpdate_Click(object sender, EventArgs e)
        {
            string strMessage = "This action will switch the module \nto the download mode, continue?";
            string strCaption = "Confirm";
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            if (MessageBox.Show(this, strMessage, strCaption, buttons, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (SwitchNormalDownloadMode())
                {
                    MessageBox.Show("Please search again!", "Information");
                    this.Close();
                }
                else
                {
                    MessageBox.Show("Failed to send request!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private bool SwitchNormalDownloadMode()
        {
            string sendBuf = "";
            string recvBuf = "";

            // The command is '#', the address as two hex digits, then "OS" and a carriage return;
            // for address 3 that is "#03OS\r".
            sendBuf = "#" + m_iAddr.ToString("X02") + "OS\r";

            Thread.Sleep(100);
            //發送指令
            if (adamCom.AdamTransaction(sendBuf, out recvBuf))
            {
                // Any reply containing '!' counts as success; a reply without it, or a failed
                // transaction, returns false.
                if (recvBuf.IndexOf("!") != -1)
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// While all channels follow channel 0, the channel selector is locked to 0 so the range
        /// shown is channel 0's.
        /// </summary>
        private void cbRangeFollowCH0_CheckedChanged(object sender, EventArgs e)
        {
            if (cbRangeFollowCH0.Checked == true)
            {
                cbxChannel.SelectedIndex = 0;
                cbxChannel.Enabled = false;
            }
            else
            {
                cbxChannel.Enabled = true;
            }
        }

        /// <summary>
        /// Only checks or unchecks the list rows; nothing is sent until Apply change is pressed.
        /// </summary>
        private void cbEnableAll_CheckedChanged(object sender, EventArgs e)
        {
            int i = 0;
            if (cbEnableAll.Checked)
            {
                for (i = 0; i < m_iChTotal; i++)
                    listViewChannel.Items[i].Checked = true;
            }
            else
            {
                for (i = 0; i < m_iChTotal; i++)
                    listViewChannel.Items[i].Checked = false;
            }

        }

        #region BurnOut Enable - 4019P_B1b15

        /// <summary>
        /// Values match the order of the "Disable" and "Enable" entries in cbxBurnOutEnable.
        /// </summary>
        enum BurnoutEnableIndex
        {
            Disable = 0,
            Enable = 1
        }

        /// <summary>
        /// Values match the order of the "Up Scale" and "Down Scale" entries in
        /// cbxBurnOutReturnValue.
        /// </summary>
        enum BurnoutReturnValueIndex
        {
            UpScale = 0,
            DownScale = 1
        }



        /// <summary>
        /// Selects Enable or Disable from the module's burn-out flag; on failure it replaces status
        /// item 2 with its own message instead of appending to it.
        /// </summary>
        private void RefreshBurnOutEnableSetting()
        {
            Boolean burnOutEnable = true;

            if (this.adamCom.AnalogInput(this.m_iAddr).GetBurnoutDetect4019P(out burnOutEnable))
            {
                if (!burnOutEnable)
                {
                    this.cbxBurnOutEnable.SelectedIndex = (int)BurnoutEnableIndex.Disable;
                }
                else
                {
                    this.cbxBurnOutEnable.SelectedIndex = (int)BurnoutEnableIndex.Enable;
                }
            }
            else
            {
                m_statusBarMain.Items[2].Text = "GetBurnoutStatus() failed!";
            }
        }

        /// <summary>
        /// Reads the return-value choice from bit 3 of the configuration Status byte: Status 0x0C
        /// gives (0x0C &gt;&gt; 3) % 2 = 1, so Down Scale; 0x04 gives 0, so Up Scale.
        /// </summary>
        private void RefreshBurnOutReturnValue()
        {
            Adam4000Config adamConfig;

            if (this.adamCom.Configuration(this.m_iAddr).GetModuleConfig(out adamConfig))
            {
                if (((adamConfig.Status >> 3) % 2) == 1)
                {
                    this.cbxBurnOutReturnValue.SelectedIndex = (int)BurnoutReturnValueIndex.DownScale;
                }
                else
                {
                    this.cbxBurnOutReturnValue.SelectedIndex = (int)BurnoutReturnValueIndex.UpScale;
                }
            }
            else
            {
                m_statusBarMain.Items[2].Text = "GetModuleConfig() failed!";
            }
        }

        /// <summary>
        /// Read-modify-write of the Status byte: it clears bit 3 with 0xF7, then sets it with 8 for
        /// Down Scale, leaving the other bits as read. For example, 0x0C becomes 0x04 for Up Scale
        /// and stays 0x0C for Down Scale.
        /// </summary>
        private void ApplyBurnOutReturnValue(int selectedIndex)
        {
            Adam4000Config adamConfig;
            if (this.adamCom.Configuration(this.m_iAddr).GetModuleConfig(out adamConfig))
            {
                adamConfig.Status &= 0xF7;
                if (selectedIndex == (int)BurnoutReturnValueIndex.DownScale)
                {
                    adamConfig.Status |= 8;
                }

                if (this.adamCom.Configuration(this.m_iAddr).SetModuleConfig(adamConfig))
                {
                    MessageBox.Show("Apply burnout return value setting successfully!", "Information");

                    // Goes through the delegate so the read-back uses the handler chosen for this
                    // firmware.
                    RefreshBurnOutReturnValueAction();
                }
                else
                {
                    MessageBox.Show("Failed to apply burnout return value setting!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("GetModuleConfig() failed!", "Error");
            }
        }

        /// <summary>
        /// err holds the SetBurnoutDetect result, so true means success; index 0 disables detection
        /// and any other index enables it.
        /// </summary>
        private void ApplyBurnOutEnable(int selectedIndex)
        {
            bool err = false;
            if (selectedIndex == (int)BurnoutEnableIndex.Disable)
            {
                err = this.adamCom.AnalogInput(this.m_iAddr).SetBurnoutDetect(false);
            }
            else
            {
                err = this.adamCom.AnalogInput(this.m_iAddr).SetBurnoutDetect(true);
            }

            if (err)
            {
                MessageBox.Show("Apply burnout enable setting successfully!", "Information");

                RefreshBurnOutReturnValueAction();
            }
            else
            {
                MessageBox.Show("Failed to apply burnout enable setting!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// These four delegates are set in the constructor from the 4.15f firmware check and must
        /// not be called before it runs.
        /// </summary>
        private Action RefreshBurnOutReturnValueAction;
        private Action<int> ApplyBurnOutReturnValueAction;

        private Action RefreshBurnOutEnableAction;
        private Action<int> ApplyBurnOutEnableAction;

        private void btnBurnOutReturnValueApply_Click(object sender, EventArgs e)
        {
            // On firmware without return-value support, this calls the no-op EmptyFunction2.
            ApplyBurnOutReturnValueAction(this.cbxBurnOutReturnValue.SelectedIndex);
        }

        private void btnBurnOutEnableApply_Click(object sender, EventArgs e)
        {
            // This calls ApplyBurnOutEnable directly; the constructor assigns that same method to
            // the enable delegate on every firmware.
            ApplyBurnOutEnable(this.cbxBurnOutEnable.SelectedIndex);
        }

        private void EmptyFunction()
        {

        }

        private void EmptyFunction2(int index)
        {

        }
        #endregion

        /// <summary>
        /// Saves the form's current control state, not a fresh read from the module, as a DataSet
        /// named "CFG_" plus the module type, with one row in each of the Module, AiRange and
        /// AiMask tables.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "xml files (*.xml)|*.xml";
            saveFileDialog1.FilterIndex = 2;
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.FileName = "CFG_" + m_Adam4000Type.ToString();

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    DataSet ds = new DataSet("CFG_" + m_Adam4000Type.ToString());
                    DataTable dt = null;
                    DataRow drCurrent;
                    string idxCom = null;

                    // The ComSetting column is written only when the COM control is visible, and
                    // btnLoad_Click treats it as optional.
                    if (cbxCOMSetting.Visible)
                    {
                        idxCom = cbxCOMSetting.SelectedIndex.ToString();
                    }

                    //Module
                    dt = new DataTable("Module");
                    dt.Columns.Add("IntegrationTime");
                    dt.Columns.Add("Baudrate");
                    dt.Columns.Add("Checksum");
                    dt.Columns.Add("CommWDT");
                    dt.Columns.Add("Protocol");
                    dt.Columns.Add("Dataformat");
                    dt.Columns.Add("BurnoutReturnValue");
                    dt.Columns.Add("BurnoutEnable");
                    if (idxCom != null)
                    {
                        dt.Columns.Add("ComSetting");
                    }

                    drCurrent = dt.NewRow();
                    // Module values are stored as list indices, so the file only makes sense with
                    // the same list order this constructor builds.
                    drCurrent["IntegrationTime"] = cbxIntegration.SelectedIndex.ToString();
                    drCurrent["Baudrate"] = cbxBaud.SelectedIndex.ToString();
                    drCurrent["Checksum"] = chkboxChecksum.Checked.ToString();
                    drCurrent["CommWDT"] = txtCommWDT.Text;
                    drCurrent["Protocol"] = cbxProtocol.SelectedIndex.ToString();
                    drCurrent["Dataformat"] = cbxDataformat.SelectedIndex.ToString();
                    drCurrent["BurnoutReturnValue"] = cbxBurnOutReturnValue.SelectedIndex.ToString();
                    drCurrent["BurnoutEnable"] = cbxBurnOutEnable.SelectedIndex.ToString();
                    if (idxCom != null)
                    {
                        drCurrent["ComSetting"] = idxCom;
                    }
                    dt.Rows.Add(drCurrent);
                    ds.Tables.Add(dt);

                    //列出Range
                    dt = new DataTable("AiRange");
                    for (int i = 0; i < m_iChTotal; i++)
                    {
                        dt.Columns.Add("Ch" + i.ToString());
                    }
                    drCurrent = dt.NewRow();
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        // Ranges are stored as raw range codes, not list indices; btnLoad_Click
                        // turns them back into indices with GetRangeIndex.
                        drCurrent[j] = m_byRange[j].ToString();
                    }
                    dt.Rows.Add(drCurrent);
                    ds.Tables.Add(dt);

                    //列出MASK
                    dt = new DataTable("AiMask");
                    for (int i = 0; i < m_iChTotal; i++)
                    {
                        dt.Columns.Add("Ch" + i.ToString());
                    }
                    drCurrent = dt.NewRow();
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        // Enable flags are stored as "True" or "False" and read back with
                        // Convert.ToBoolean.
                        drCurrent[j] = m_bChEnable[j].ToString();
                    }
                    dt.Rows.Add(drCurrent);
                    ds.Tables.Add(dt);

                    Cursor.Current = Cursors.WaitCursor;
                    ClassBasicFcn.SaveXmlDataset(saveFileDialog1.FileName, ref ds);
                    Cursor.Current = Cursors.Default;
                }
                catch (Exception excp)
                {
                    // Any failure while building or writing the file is shown as a message box;
                    // nothing is rethrown.
                    string messageBoxText = excp.Message;
                    string caption = "Exception";
                    MessageBox.Show(messageBoxText, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Replays a saved file in a fixed order: module settings, burn-out settings, input ranges,
        /// then channel enables. Each step goes through the same apply methods as the buttons, so
        /// each shows its own result message.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "xml files (*.xml)|*.xml";
            openFileDialog1.FilterIndex = 0;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    DataSet ds;
                    if (ClassBasicFcn.GetXmlDataset(openFileDialog1.FileName, out ds))
                    {
                        // A file whose DataSet name is not "CFG_" plus this module's type is
                        // rejected before anything is written.
                        if (ds.DataSetName != "CFG_" + m_Adam4000Type.ToString())
                        {
                            MessageBox.Show("The file is illegal!\nPlease select the configuration file of " + m_Adam4000Type.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        DataTable dt = ds.Tables["Module"];
                        if (dt != null)
                        {
                            int idxCom;

                            //initial mode can change format and protocol
                            if (this.m_iAddr == 0)
                            {
                                // In initial mode the integration and COM values come from the
                                // file when those columns exist and fall back to the current
                                // selection when they don't; Baudrate, Checksum, CommWDT, Protocol
                                // and Dataformat are read without such a fallback.
                                int idxIntegration = this.cbxIntegration.SelectedIndex;
                                if (dt.Columns.Contains("IntegrationTime")) 
                                {
                                    idxIntegration =
                                        Convert.ToInt32(dt.Rows[0]["IntegrationTime"].ToString());
                                }

                                idxCom = this.cbxCOMSetting.SelectedIndex;
                                if (dt.Columns.Contains("ComSetting"))
                                {
                                    idxCom = Convert.ToInt32(dt.Rows[0]["ComSetting"].ToString());
                                }

                                ApplyModule(idxIntegration,
                                            Convert.ToInt32(dt.Rows[0]["Baudrate"].ToString()),
                                            Convert.ToBoolean(dt.Rows[0]["Checksum"].ToString()),
                                            dt.Rows[0]["CommWDT"].ToString(),
                                            Convert.ToInt32(dt.Rows[0]["Protocol"].ToString()),
                                            Convert.ToInt32(dt.Rows[0]["Dataformat"].ToString()), idxCom);
                            }
                            else
                            {
                                //normal mode: can't change format and protocol
                                MessageBox.Show("Basic module setting can only be set at initial mode.\nEx: Baudrate, Checksum, Protocol, Dataformat", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // Outside initial mode only the file's watchdog value is used;
                                // every other argument repeats what the form already shows.
                                ApplyModule(this.cbxIntegration.SelectedIndex, this.cbxBaud.SelectedIndex,
                                            this.chkboxChecksum.Checked, dt.Rows[0]["CommWDT"].ToString(),
                                            this.cbxProtocol.SelectedIndex, this.cbxDataformat.SelectedIndex, this.cbxCOMSetting.SelectedIndex);
                            }

                            
                                // idxCom is reused here for the return-value index; the delegate
                                // is a no-op on firmware without that feature.
                                idxCom = this.cbxBurnOutReturnValue.SelectedIndex;
                            if (dt.Columns.Contains("BurnoutReturnValue"))
                            {
                                idxCom = Convert.ToInt32(dt.Rows[0]["BurnoutReturnValue"].ToString());
                                ApplyBurnOutReturnValueAction(idxCom);
                            }

                            int idxBurnOutEnable = this.cbxBurnOutEnable.SelectedIndex;
                            if (dt.Columns.Contains("BurnoutEnable"))
                            {
                                idxBurnOutEnable = Convert.ToInt32(dt.Rows[0]["BurnoutEnable"].ToString());
                                // Burn-out enable is applied only when the column exists, so older
                                // files leave the module setting as it is.
                                ApplyBurnOutEnableAction(idxBurnOutEnable);
                            }
                        }
                        // Repaints the form between the slow device steps so the dialogs just
                        // closed don't leave blank areas.
                        Update();

                        //讀取Range
                        dt = ds.Tables["AiRange"];
                        if (dt != null)
                        {
                            DataRow drCurrent = dt.Rows[0];

                            Cursor.Current = Cursors.WaitCursor;

                            for (int i = 0; i < dt.Columns.Count; i++)
                            {
                                // Only the last channel shows a success message; the earlier ones
                                // pause 500 ms each inside ApplyRange instead.
                                if (i == dt.Columns.Count - 1)//Last Item
                                {
                                    ApplyRange(false, i, AnalogInput.GetRangeIndex(m_Adam4000Type, Convert.ToByte(drCurrent[i])), true);
                                }
                                else
                                {
                                    ApplyRange(false, i, AnalogInput.GetRangeIndex(m_Adam4000Type, Convert.ToByte(drCurrent[i])), false);
                                }
                            }

                            Cursor.Current = Cursors.Default;
                        }
                        Update();

                        dt = ds.Tables["AiMask"];
                        if (dt != null)
                        {
                            // The array is sized from the file's column count, not m_iChTotal, and
                            // the file's flags are passed to ApplyCh as they are.
                            bool[] bEnable = new bool[dt.Columns.Count];
                            DataRow drCurrent = dt.Rows[0];
                            for (int i = 0; i < dt.Columns.Count; i++)
                            {
                                bEnable[i] = Convert.ToBoolean(drCurrent[i]);
                            }

                            ApplyCh(bEnable);
                        }
                    }
                }
                catch (Exception excp)
                {
                    // Conversion or device errors from any step end the load here with a message
                    // box, and steps already applied stay applied.
                    string messageBoxText = excp.Message;
                    string caption = "Exception";
                    MessageBox.Show(messageBoxText, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
