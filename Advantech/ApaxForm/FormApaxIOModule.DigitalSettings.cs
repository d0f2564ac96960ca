/*
 * Event handlers for the APAX I/O module child form that turn user actions in the DI, DO, AO, AI
 * and counter setting panels into configuration calls on the module addressed by m_idxID, then
 * refresh the matching view. Selection changes copy cached per-channel arrays (m_usRanges,
 * m_usAlarmsConfig, m_usCNTConfig and others) into the active setting control. Apply, clear and
 * calibrate handlers first pass CheckControllable, pause timer1 while they talk to the device or
 * show dialogs, and re-enable it on each normal exit path. Counter handlers keep paired channels
 * in step for range codes outside 450, 451, 455 and 456, writing the partner channel as well.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.AdamForm;
using Advantech.IOUserCtl;
using FormAICalibration = Advantech.IOUserCtl.FormAICalibration;




namespace Advantech.ApaxForm {
    /// <summary>
    /// The child form of APAXII-4017/4024/5017/5024/5042/5080/5081PG module
    /// </summary>
    public partial class FormApaxIOModule : System.Windows.Forms.Form {
        #region Private method

        /// <summary>
        /// Pushes the cached settings of channel idxSel into whichever setting control is active.
        /// The branch order matters: a "5081PG" module is handled first whatever tab is open, and
        /// the first DO branch catches every DO tab except on a "5080" module, so the DO alarm
        /// branch further down is reached only for "5080" modules whose HwIoType[1] is 2.
        /// </summary>
        private void moduleInfoData_LvChInfo_SelectedIndexChanged(int idxSel) {
            try {
                if (m_aConf.GetModuleName() == "5081PG") {  // counter module
                    if (null != moduleInfoData_CNT) {
                        Setting_ODM_Apax5081PG scCnt = (Setting_ODM_Apax5081PG)moduleInfoData_CNT.SettingControl;
                        // Per-channel values are taken at idxSel, while the function configuration
                        // and the two counters passed next are module-wide and shared by every
                        // channel.
                        scCnt.SetCnfCfgInfo(m_bChMask[idxSel], m_ui5081PGDFCnt[idxSel], m_ui5081PGPWCnt[idxSel], m_ui5081PGDLCnt[idxSel], m_byCntCfg[idxSel]);
                        scCnt.SetFcnCfgInfo(m_uiFcnCfg, m_uiWDTCnt, m_uiERRCnt);
                    }
                }
                else if (tabControlMain.TabPages[tabControlMain.SelectedIndex].Text == _HardwareIOType.DO.ToString() && m_aConf.GetModuleName() != "5080") {
                    // The cast throws InvalidCastException if the DO panel holds another control
                    // type; the catch below turns that into a message box.
                    SettingDO scDo = (SettingDO)moduleInfoData_DO.SettingControl;
                    scDo.RefreshSafetySetting(m_bIsEnableSafetyFcn);
                }
                else if (tabControlMain.TabPages[tabControlMain.SelectedIndex].Text == _HardwareIOType.AO.ToString()) {
                    SettingAO scAO = (SettingAO)moduleInfoData_AO.SettingControl;
                    scAO.AOValueModified = false;
                    // The AO text box is filled from the AO list's own selection, not from idxSel.
                    int idxCurSel = moduleInfoData_AO.SelectedListIndex;
                    scAO.SetChannelTextBox(idxCurSel);
                    scAO.RefreshSafetyFcn(m_bIsEnableSafetyFcn);
                }
                // If tabControlMain.TabPages[tabControlMain.SelectedIndex] is "AI", we need to adjust channel mask, burnout mask and channel config settings
                // also to refresh item info
                else if (tabControlMain.TabPages[tabControlMain.SelectedIndex].Text == _HardwareIOType.AI.ToString()) {
                    // adjust channel mask, channel range config and burnout settings
                    SettingAI scAI = (SettingAI)moduleInfoData_AI.SettingControl;
                    // The stored range code is turned into its range name and then into the combo
                    // box index, so the AI panel shows the range the channel is set to.
                    scAI.SetChannelInfo(scAI.GetChannelRangeIdx(AnalogInput.GetRangeName(m_usRanges[idxSel])), true);
                    // Burnout settings are enabled only for range codes 1025 to 1217 or 512 to
                    // 801, both ends included; for example 600 enables them and 900 disables them.
                    if (m_usRanges[idxSel] <= 1217 && m_usRanges[idxSel] >= 1025 || m_usRanges[idxSel] <= 801 && m_usRanges[idxSel] >= 512) //判断mv range,TC range
                    {
                        scAI.EnableBurnoutFcn(true);
                    }
                    else {
                        scAI.EnableBurnoutFcn(false);
                    }
                    // Runs whether or not burnout was enabled, so the mask display always follows
                    // the selected channel.
                    scAI.RefreshBurnoutMask(idxSel, m_uiBurnoutMask);
                }
                // If tabControlMain.TabPages[tabControlMain.SelectedIndex] is "DO", we need to adjust alarm settings and refresh item info
                else if (tabControlMain.TabPages[tabControlMain.SelectedIndex].Text == _HardwareIOType.DO.ToString() && m_aConf.HwIoType[1] == 2) {
                    // Decodes m_usAlarmsConfig for the channel: for 0x024D, bit 0x40 gives bAR
                    // true, bit 0x04 gives bAlarm true, bits 0x38 shifted by 3 give trigger
                    // condition 1, bit 0x01 gives alarm type 1, and the high byte gives DO config
                    // 2.
                    bool bAR = ((m_usAlarmsConfig[idxSel] & 0x40) > 0);
                    bool bAlarm = ((m_usAlarmsConfig[idxSel] & 0x04) > 0);
                    byte byAlarmType;
                    int iDOTriggerCond = (int)((m_usAlarmsConfig[idxSel] & 0x38) >> 3);
                    byAlarmType = (byte)((m_usAlarmsConfig[idxSel]) & 0x01);
                    byte byDoConfig = (byte)(m_usAlarmsConfig[idxSel] / 0x100);
                    uint uiLimitValue = m_uiAlarmLimitValue[idxSel];
                    uint uiPulseWidth = m_uiDOPulseWidth[idxSel];
                    //refresh the user control
                    ((SettingDOAlarm)moduleInfoData_DO.SettingControl).RefreshAlarmInfo(bAlarm, bAR, byAlarmType, iDOTriggerCond, uiLimitValue, byDoConfig, uiPulseWidth);
                }
                // If tabControlMain.TabPages[tabControlMain.SelectedIndex] is "CNT", we need to load cnt/timer and refresh timer value
                else if (tabControlMain.TabPages[tabControlMain.SelectedIndex].Text == _HardwareIOType.CNT.ToString()) {
                    // An odd channel whose range code is not 450, 451, 455 or 456 is the second
                    // half of a pair, so its panel only shows the range and is locked; every other
                    // channel goes to the editable path below.
                    if (m_usRanges[idxSel] != 450
                        && m_usRanges[idxSel] != 451
                        && m_usRanges[idxSel] != 455
                        && m_usRanges[idxSel] != 456
                        && idxSel % 2 == 1) {
                        SettingCNT scCNT = (SettingCNT)moduleInfoData_CNT.SettingControl;
                        scCNT.RefreshComboBoxRangeIdx(AnalogInput.GetRangeName(m_usRanges[idxSel]));
                        scCNT.DisableControlPanel();
                    }
                    else {
                        bool bBuzzerMuteRS, bBuzzerMuteOV;
                        // The mode fields are in the high byte of m_usCNTConfig: for 0x3501 the
                        // high byte 0x35 gives invert true (0x10), filter width 1 (0x0C >> 2),
                        // input signal mode 1 (0x03) and mode type 1 (0x60 >> 5).
                        bool bIsInputInvert = ((m_usCNTConfig[idxSel] / 0x100 & 0x10) > 0);
                        byte byFilterWidth = (byte)(((m_usCNTConfig[idxSel] / 0x100) & 0x0C) >> 2);
                        byte byInputSignalMode = (byte)((m_usCNTConfig[idxSel] / 0x100) & 0x03);
                        int dwModeType = (int)(((m_usCNTConfig[idxSel] / 0x100) & 0x60) >> 5);
                        long dwStartupVal = (long)m_uiStartupCNT[idxSel];
                        // The two buzzer mute flags are in the low byte, bits 0x01 and 0x02;
                        // 0x3501 gives the RS mute on and the OV mute off.
                        bBuzzerMuteRS = ((m_usCNTConfig[idxSel] & 0x01) > 0);
                        bBuzzerMuteOV = ((m_usCNTConfig[idxSel] & 0x02) > 0);
                        //refresh CNT user control
                        SettingCNT scCNT = (SettingCNT)moduleInfoData_CNT.SettingControl;
                        // The panel is unlocked first because an earlier odd-channel selection may
                        // have disabled it.
                        scCNT.EnableControlPanel();
                        scCNT.RefreshGate();
                        scCNT.RefreshCNTInfo(dwStartupVal, bBuzzerMuteOV, bBuzzerMuteRS, bIsInputInvert, byFilterWidth, byInputSignalMode, dwModeType, AnalogInput.GetRangeName(m_usRanges[idxSel]));
                    }
                }
            }
            catch (Exception ex) {
                // Any exception, such as a failed cast or an index beyond the cached arrays, is
                // only shown to the user, and the control keeps what it showed before.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Checks the DI filter width text and writes it with the enable flag to the module, then
        /// rereads the DI settings on success.
        /// </summary>
        private void settingDI_ApplySettingClick(bool bDiFilterEnable, string strDiFilterWidth) {
            if (CheckControllable() == false) return;
            // Pauses timer1 because modal message boxes pump messages and its ticks would
            // otherwise run during the device call and dialogs.
            timer1.Enabled = false;
            bool bRetVal = true; //set to true avoid coverity hint Value stored to'bRetVal' is never read.
            UInt32 dwFilterWidth = 10;
            try {
                // A non-numeric, negative or oversized value makes Convert throw; the catch
                // handles this the same way as an out-of-range value.
                dwFilterWidth = Convert.ToUInt32(strDiFilterWidth);
                // The accepted range is m_iDiFilterMin to m_iDiFilterMax, both ends included, in
                // the 0.1 ms units named in the error message.
                if (dwFilterWidth > m_iDiFilterMax || dwFilterWidth < m_iDiFilterMin) {
                    bRetVal = false;
                }
            }
            catch {
                bRetVal = false;
            }

            if (!bRetVal) {
                MessageBox.Show("Error: Illegal parameter. The range of DI filter width is " + m_iDiFilterMin + "~" + m_iDiFilterMax + " (0.1ms).\nAnd the width value have to be multiple of 5.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                timer1.Enabled = true;
                return;
            }

            // Values that are not multiples of 5 are still sent; only the confirmation text
            // differs.
            if (m_adamCtl.DigitalInput().SetDigitalFilterMiniSignalWidth(m_idxID, dwFilterWidth, bDiFilterEnable)) {
                if (dwFilterWidth % 5 == 0) {
                    MessageBox.Show("Set digital filter width done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                else {
                    // The notice shows the value rounded down to a multiple of 5, for example 23
                    // becomes 20.
                    MessageBox.Show("Set digital filter width done!\nThe width value have to be multiple of 5.\n (" + dwFilterWidth + " => " + Convert.ToString(dwFilterWidth - dwFilterWidth % 5) + ")", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                RefreshDiSetting();
                timer1.Enabled = true;
            }
            else {
                MessageBox.Show("Set digital filter width failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Sends the clear-latch command for either all counter channels or the selected rows,
        /// packing channel numbers into a bit mask in args[0].
        /// </summary>
        private void settingCNT_ClrTrigerClick(ref ComboBox i_cbxRange, bool i_bApplyAll) {
            try {
                if (CheckControllable() == false) return;
                timer1.Enabled = false;
                UInt32[] args = new UInt32[5];
                if (i_bApplyAll) {
                    // Mask 0xff sets bits for channels 0 to 7.
                    args[0] = 0xff;
                }
                else {
                    for (int i = 0; i < moduleInfoData_CNT.DataListView.SelectedIndices.Count; i++) {
                        // Each selected row sets the bit of its index; selecting rows 0 and 3
                        // gives 0x09.
                        args[0] |= (UInt32)(1 << moduleInfoData_CNT.DataListView.SelectedIndices[i]);
                    }
                }
                // Only args[0] carries data; the other four entries stay zero.
                m_adamCtl.Configuration().TOOL_SetCmdWriteReadRet(m_idxID, (ushort)ConfigurationCommand.CNT_CLR_LATCH, args);
            }
            catch (Exception eX) {
                MessageBox.Show(eX.Message);
            }
            // Reached after both success and a caught exception, so the timer always resumes here
            // once CheckControllable has passed.
            timer1.Enabled = true;
        }

        /// <summary>
        /// Writes one local gate configuration to all counter channels or to the selected ones,
        /// then rereads the gate settings.
        /// </summary>
        private void settingCNT_ApplyGateSettingClick(bool i_bIsEnable, int i_iGateType, int i_iTriggerMode, int i_iMappingCh, bool i_bApplyAll) {
            if (CheckControllable() == false) return;
            int i = 0;
            bool bRetVal = true; //set to true avoid coverity hint Value stored to'bRetVal' is never read.
            timer1.Enabled = false;
            // With no row selected and apply-all off there is nothing to write, so the handler
            // stops before any device call.
            if (moduleInfoData_CNT.DataListView.SelectedIndices.Count == 0 && !i_bApplyAll) {
                MessageBox.Show("Please select the target channel in the listview!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                timer1.Enabled = true;
                return;
            }

            if (bRetVal == true) {
                if (i_bApplyAll) {
                    i = 0;
                    // The list view row count is used as the channel count; the first failure
                    // stops the loop, so channels before it keep the new setting.
                    for (; i < moduleInfoData_CNT.DataListView.Items.Count; i++) {
                        if (!m_adamCtl.Counter().SetLocalGateConfiguration(m_idxID, (byte)i, i_bIsEnable, (byte)i_iTriggerMode, (byte)i_iGateType, i_iMappingCh)) {
                            MessageBox.Show("Set gate" + i + " configuration failed! ApiErr:" + m_adamCtl.Counter().ApiLastError.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                            timer1.Enabled = true;
                            return;
                        }
                    }
                    if (bRetVal == true) {
                        RefreshCntGateSetting();
                        timer1.Enabled = true;
                    }
                }
                else {
                    i = 0;
                    for (; i < moduleInfoData_CNT.DataListView.SelectedIndices.Count; i++) {
                        // Each selected channel is written first; its partner may then be written
                        // as well, depending on its range code.
                        if (!m_adamCtl.Counter().SetLocalGateConfiguration(m_idxID, (byte)moduleInfoData_CNT.DataListView.SelectedIndices[i], i_bIsEnable, (byte)i_iTriggerMode, (byte)i_iGateType, i_iMappingCh)) {
                            MessageBox.Show("Set gate" + moduleInfoData_CNT.DataListView.SelectedIndices[i] + " configuration failed! ApiErr:" + m_adamCtl.Counter().ApiLastError.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                            timer1.Enabled = true;
                            return;
                        }
                        // For range codes other than 450, 451, 455 and 456 the two channels of a
                        // pair are set together: selecting channel 2 also writes channel 3, and
                        // selecting channel 3 also writes channel 2.
                        if (m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[i]] != 450
                            && m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[i]] != 451
                            && m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[i]] != 455
                            && m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[i]] != 456) {
                            if (moduleInfoData_CNT.DataListView.SelectedIndices[i] % 2 == 0) {
                                if (!m_adamCtl.Counter().SetLocalGateConfiguration(m_idxID, (byte)(moduleInfoData_CNT.DataListView.SelectedIndices[i] + 1), i_bIsEnable, (byte)i_iTriggerMode, (byte)i_iGateType, i_iMappingCh)) {
                                    MessageBox.Show("Set gate" + moduleInfoData_CNT.DataListView.SelectedIndices[i] + " configuration failed! ApiErr:" + m_adamCtl.Counter().ApiLastError.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                                    timer1.Enabled = true;
                                    return;
                                }
                            }
                            else {
                                if (!m_adamCtl.Counter().SetLocalGateConfiguration(m_idxID, (byte)(moduleInfoData_CNT.DataListView.SelectedIndices[i] - 1), i_bIsEnable, (byte)i_iTriggerMode, (byte)i_iGateType, i_iMappingCh)) {
                                    MessageBox.Show("Set gate" + moduleInfoData_CNT.DataListView.SelectedIndices[i] + " configuration failed! ApiErr:" + m_adamCtl.Counter().ApiLastError.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                                    timer1.Enabled = true;
                                    return;
                                }
                            }
                        }
                    }
                    if (bRetVal == true) {
                        RefreshCntGateSetting();
                        timer1.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the once/repeat and reload-to-startup count type to all counter channels or to
        /// the selected ones, then rereads the count mode.
        /// </summary>
        private void settingCNT_ApplyCntTypeClick(bool i_bOnceRepeat, bool i_bReloadToStartup, bool i_bApplyAll) {
            if (CheckControllable() == false) return;
            int i = 0;
            bool bRetVal = true; //set to true avoid coverity hint Value stored to'bRetVal' is never read.
            timer1.Enabled = false;
            if (moduleInfoData_CNT.DataListView.SelectedIndices.Count == 0 && !i_bApplyAll) {
                MessageBox.Show("Please select the target channel in the listview!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                timer1.Enabled = true;
                return;
            }

            if (bRetVal == true) {
                if (i_bApplyAll) {			//Apply to all channels setting
                    i = 0;
                    // Uses the row count as the channel count and stops at the first failure, so
                    // channels already written keep the new type.
                    for (; i < moduleInfoData_CNT.DataListView.Items.Count; i++) {
                        if (!m_adamCtl.Counter().SetCntTypeConfiguration(m_idxID, (byte)i, i_bOnceRepeat, i_bReloadToStartup)) {
                            MessageBox.Show("Set count type" + i + " configuration failed! ApiErr:" + m_adamCtl.Counter().ApiLastError.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                            timer1.Enabled = true;
                            return;
                        }
                    }
                    if (bRetVal == true) {
                        RefreshCntCountMode();
                        timer1.Enabled = true;
                    }
                }
                else {						// Set apply channels one by one
                    i = 0;
                    for (; i < moduleInfoData_CNT.DataListView.SelectedIndices.Count; i++) {
                        if (!m_adamCtl.Counter().SetCntTypeConfiguration(m_idxID, (byte)moduleInfoData_CNT.DataListView.SelectedIndices[i], i_bOnceRepeat, i_bReloadToStartup)) {
                            MessageBox.Show("Set count type" + moduleInfoData_CNT.DataListView.SelectedIndices[i] + " configuration failed! ApiErr:" + m_adamCtl.Counter().ApiLastError.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                            timer1.Enabled = true;
                            return;
                        }
                        // Same pairing rule as the gate handler: for range codes other than 450,
                        // 451, 455 and 456 the partner channel (index plus one for even, minus one
                        // for odd) is written with the same values.
                        if (m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[i]] != 450
                            && m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[i]] != 451
                            && m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[i]] != 455
                            && m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[i]] != 456) {
                            if (moduleInfoData_CNT.DataListView.SelectedIndices[i] % 2 == 0) {
                                if (!m_adamCtl.Counter().SetCntTypeConfiguration(m_idxID, (byte)(moduleInfoData_CNT.DataListView.SelectedIndices[i] + 1), i_bOnceRepeat, i_bReloadToStartup)) {
                                    MessageBox.Show("Set count type" + moduleInfoData_CNT.DataListView.SelectedIndices[i] + " configuration failed! ApiErr:" + m_adamCtl.Counter().ApiLastError.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                                    timer1.Enabled = true;
                                    return;
                                }
                            }
                            else {
                                if (!m_adamCtl.Counter().SetCntTypeConfiguration(m_idxID, (byte)(moduleInfoData_CNT.DataListView.SelectedIndices[i] - 1), i_bOnceRepeat, i_bReloadToStartup)) {
                                    MessageBox.Show("Set count type" + moduleInfoData_CNT.DataListView.SelectedIndices[i] + " configuration failed! ApiErr:" + m_adamCtl.Counter().ApiLastError.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                                    timer1.Enabled = true;
                                    return;
                                }
                            }
                        }
                    }
                    if (bRetVal == true) {
                        // Only the selected-channel path shows a done message; the apply-all path
                        // refreshes without one.
                        MessageBox.Show("Set count type configuration done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        RefreshCntCountMode();
                        timer1.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Checks the mapping channel, limit value and pulse width, then writes one local alarm
        /// configuration to all DO channels or to the selected ones and rereads the alarm settings.
        /// </summary>
        private void settingDOAlarm_ApplySettingClick(bool i_bIsAlarm, bool i_bAutoRL, int i_iAlarmType, int i_iMappingCh, string i_szLimitVal, int i_iDOBehavior, string i_szPulseWidth, bool i_bApplyAll) {
            if (CheckControllable() == false) return;
            int i = 0;
            bool bRetVal = true; //set to true avoid coverity hint Value stored to'bRetVal' is never read.
            UInt32 limitValue = 0;
            UInt32 dwPulseWidth = 1;
            timer1.Enabled = false;
            // An odd mapping channel is rejected when its range name matches the name of code 448,
            // 449, 452, 453 or 454; the check compares names, not codes.
            if (i_iMappingCh % 2 == 1 && (AnalogInput.GetRangeName(m_usRanges[i_iMappingCh]) == AnalogInput.GetRangeName((ushort)448) ||
                AnalogInput.GetRangeName(m_usRanges[i_iMappingCh]) == AnalogInput.GetRangeName((ushort)449) ||
                AnalogInput.GetRangeName(m_usRanges[i_iMappingCh]) == AnalogInput.GetRangeName((ushort)452) ||
                AnalogInput.GetRangeName(m_usRanges[i_iMappingCh]) == AnalogInput.GetRangeName((ushort)453) ||
                AnalogInput.GetRangeName(m_usRanges[i_iMappingCh]) == AnalogInput.GetRangeName((ushort)454))) {
                MessageBox.Show("For the counter mode '" + AnalogInput.GetRangeName(m_usRanges[i_iMappingCh]) + "', only even channel can be selected to map an alarm!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                timer1.Enabled = true;
                return;
            }

            try {
                // An empty string gets the same prompt as invalid text; any text that
                // Convert.ToUInt32 rejects, including values above 4294967295, is caught below.
                if (i_szLimitVal.Length == 0) {
                    MessageBox.Show("Please input the alarm limit value between (0~4294967295).", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    timer1.Enabled = true;
                    return;
                }
                limitValue = Convert.ToUInt32(i_szLimitVal);
            }
            catch {
                MessageBox.Show("Please input the alarm limit value between (0~4294967295).", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                timer1.Enabled = true;
                return;
            }
            try {
                if (i_szPulseWidth.Length == 0) {
                    MessageBox.Show("Please input the DO pulse width value between (1~85899 ms).", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    timer1.Enabled = true;
                    return;
                }
                // The pulse width must be 1 to 85899 ms; zero, larger values and non-numeric text
                // all end in the same prompt.
                dwPulseWidth = Convert.ToUInt32(i_szPulseWidth);
                if (dwPulseWidth == 0 || dwPulseWidth > 85899) {
                    MessageBox.Show("Please input the DO pulse width value between (1~85899 ms).", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    timer1.Enabled = true;
                    return;
                }
            }
            catch {
                MessageBox.Show("Please input the DO pulse width value between (1~85899 ms).", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                timer1.Enabled = true;
                return;
            }

            // All input checks run before the selection check, so a bad value is reported even
            // when no row is selected.
            if (moduleInfoData_DO.DataListView.SelectedIndices.Count == 0 && !i_bApplyAll) {
                MessageBox.Show("Please select the target channel in the listview!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                timer1.Enabled = true;
                return;
            }

            if (bRetVal == true) {
                if (i_bApplyAll) {
                    i = 0;
                    // Every DO row gets the same alarm settings, including the same mapping
                    // channel; the first failure stops the loop and leaves earlier channels
                    // updated.
                    for (; i < moduleInfoData_DO.DataListView.Items.Count; i++) {
                        if (!m_adamCtl.Alarm().SetLocalAlarmConfiguration(m_idxID, (byte)i, i_bIsAlarm, i_bAutoRL, (byte)i_iAlarmType, i_iMappingCh, limitValue, (byte)i_iDOBehavior, dwPulseWidth)) {
                            MessageBox.Show("Set alarm" + i + " configuration failed! ApiErr:" + m_adamCtl.Alarm().ApiLastError.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                            timer1.Enabled = true;
                            return;
                        }
                    }
                    if (bRetVal == true) {
                        MessageBox.Show("Set alarm configuration done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        RefreshDoAlarmSetting();
                        timer1.Enabled = true;
                    }
                }
                else {
                    i = 0;
                    for (; i < moduleInfoData_DO.DataListView.SelectedIndices.Count; i++) {
                        // Selected DO channels are written one by one with no pairing; on failure,
                        // channels already written keep the new settings.
                        if (!m_adamCtl.Alarm().SetLocalAlarmConfiguration(m_idxID, (byte)moduleInfoData_DO.DataListView.SelectedIndices[i], i_bIsAlarm, i_bAutoRL, (byte)i_iAlarmType, i_iMappingCh, limitValue, (byte)i_iDOBehavior, dwPulseWidth)) {
                            MessageBox.Show("Set alarm" + moduleInfoData_DO.DataListView.SelectedIndices[i] + " configuration failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                            timer1.Enabled = true;
                            return;
                        }
                    }
                    if (bRetVal == true) {
                        MessageBox.Show("Set gate configuration done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        RefreshDoAlarmSetting();
                        timer1.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Updates the DO alarm panel labels when the mapping channel changes; only done when
        /// HwIoType[1] is 2, where the DO panel is expected to hold a SettingDOAlarm.
        /// </summary>
        private void settingDO_LocalAlarmMapCh_SelectedIndexChanged(int idx, int i_iDOBehavior) {
            try {
                if (m_aConf.HwIoType[1] == 2) {
                    SettingDOAlarm scDoa = (SettingDOAlarm)moduleInfoData_DO.SettingControl;
                    // Range codes 451 and 455 pass true to the label refresh and all other codes
                    // pass false; the range name is passed in both cases.
                    if (m_usRanges[idx] == 451 ||
                        m_usRanges[idx] == 455) {
                        scDoa.RefreshLabelnfo(true, AnalogInput.GetRangeName(m_usRanges[idx]));
                    }
                    else {
                        scDoa.RefreshLabelnfo(false, AnalogInput.GetRangeName(m_usRanges[idx]));
                    }
                    // DO behavior values 2 and 3 pass true and all others pass false, matching the
                    // DO behavior handler below.
                    if (i_iDOBehavior == 2 || i_iDOBehavior == 3) {
                        scDoa.RefreshDoBehavior(true);
                    }
                    else {
                        scDoa.RefreshDoBehavior(false);
                    }
                }
            }
            catch (Exception eX) {
                MessageBox.Show(eX.Message);
            }
        }

        /// <summary>
        /// Clears the module's alarm flags and reloads the data when at least one DO row is
        /// selected.
        /// </summary>
        private void settingDO_ClearAllClick() {
            if (CheckControllable() == false) return;
            timer1.Enabled = false;
            if (moduleInfoData_DO.DataListView.SelectedIndices.Count == 0) {
                MessageBox.Show("Please select the target channel in the listview!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                timer1.Enabled = true;
                return;
            }

            // The mask passed is 0x0f whatever rows are selected; the selection only decides
            // whether the call is made.
            if (m_adamCtl.Alarm().ClearAlarmFlags(m_idxID, 0x0f)) {
                RefreshData();
            }
            else {
                MessageBox.Show("Clear alarm flags failed! Err:" + m_adamCtl.Alarm().LastError.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            timer1.Enabled = true;
        }

        /// <summary>
        /// Keeps the DO behavior part of the alarm panel in step with the chosen behavior: values 2
        /// and 3 pass true, the rest false.
        /// </summary>
        private void settingDO_DoBehaviorSelectedIndexChanged(int i_iDOBehavior) {
            try {
                SettingDOAlarm scDoa = (SettingDOAlarm)moduleInfoData_DO.SettingControl;
                if (i_iDOBehavior == 2 || i_iDOBehavior == 3) {
                    scDoa.RefreshDoBehavior(true);
                }
                else {
                    scDoa.RefreshDoBehavior(false);
                }
            }
            catch (Exception eX) {
                MessageBox.Show(eX.Message);
            }
        }

        /// <summary>
        /// Runs zero calibration after two confirmations: a warning dialog and a calibration form
        /// naming the input to apply.
        /// </summary>
        private void settingAI_CalZeroClick() {
            if (CheckControllable() == false) return;
            timer1.Enabled = false;
            if (ClassBasicFcn.ShowConfirmDialog("You have to use accurate instrument to calibrate the module, otherwise the channel value will be not accurate.\nContinue?")) {
                // The name shown comes from the module name and the range of channel 0 only,
                // whatever channel is selected.
                FormAICalibration frmZaCalibration = new FormAICalibration("Zero Calibration", AnalogInput.GetZeroCalibrationName(m_aConf.dwModName, m_usRanges[0]));
                if (frmZaCalibration.ShowDialog() == DialogResult.OK) {
                    if (m_adamCtl.AnalogInput().SetZeroCalibration(m_idxID)) {
                        MessageBox.Show("Set AI zero-calibration process done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    }
                    else {
                        MessageBox.Show("Set AI zero-calibration process failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    }
                }
                // Disposed after the dialog closes whether or not OK was pressed, since a form
                // shown with ShowDialog is not disposed on close.
                frmZaCalibration.Dispose();
            }
            timer1.Enabled = true;
        }

        /// <summary>
        /// Span calibration, with the same confirmation, timer and dispose order as zero
        /// calibration; only the displayed name and the device call differ.
        /// </summary>
        private void settingAI_CalSpanClick() {
            if (CheckControllable() == false) return;
            timer1.Enabled = false;
            if (ClassBasicFcn.ShowConfirmDialog("You have to use accurate instrument to calibrate the module, otherwise the channel value will be not accurate.\nContinue?")) {
                FormAICalibration frmSpCalibration = new FormAICalibration("Span Calibration", AnalogInput.GetSpanCalibrationName(m_aConf.dwModName, m_usRanges[0]));
                if (frmSpCalibration.ShowDialog() == DialogResult.OK) {
                    if (m_adamCtl.AnalogInput().SetSpanCalibration(m_idxID)) {
                        MessageBox.Show("Set AI span-calibration process done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    }
                    else {
                        MessageBox.Show("Set AI span-calibration process failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    }
                }
                frmSpCalibration.Dispose();
            }
            timer1.Enabled = true;
        }

        private void settingAI_CalMidPointClick() {
            if (CheckControllable() == false) return;
            timer1.Enabled = false;
            if (ClassBasicFcn.ShowConfirmDialog("You have to use accurate instrument to calibrate the module, otherwise the channel value will be not accurate.\nContinue?")) {
                float fHigh, fLow;
                // Reads the high and low limits of the range of channel 0 to work out the input
                // the user must apply.
                AnalogInput.GetRangeHighLow(m_usRanges[0], out fHigh, out fLow);
                // The prompt is the midpoint of that range with a V suffix; high 10 and low -10
                // give "0V", and high 10 and low 0 give "5V".
                FormAICalibration frmMidCalibration = new FormAICalibration("Mid-Point Calibration", Convert.ToString((fHigh + fLow) / 2) + "V");
                if (frmMidCalibration.ShowDialog() == DialogResult.OK) {
                    UInt32[] args = new UInt32[5];
                    // The auto-calibration command is sent with all five arguments zero; the
                    // result only chooses which message is shown.
                    if (m_adamCtl.Configuration().TOOL_SetCmdWriteReadRet(m_idxID, (ushort)ConfigurationCommand.CAL_AI_AUTO, args)) {
                        MessageBox.Show("Set AI mid-point calibration process done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    }
                    else {
                        MessageBox.Show("Set AI mid-point calibration process failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    }
                }
                // Disposed whether or not the user confirmed, so each click creates and releases
                // its own form.
                frmMidCalibration.Dispose();
            }
            timer1.Enabled = true;
        }

        #endregion Private method
    }// End of class FormApaxIOModule
}// End of namespace Advantech.ApaxForm
