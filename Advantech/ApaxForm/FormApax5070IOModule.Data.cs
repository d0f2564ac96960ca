/*
 * Polls the connected module for the I/O tab the user is viewing and turns each reading into
 * display strings for that tab's ModuleInfoData list. The data tabs are also built here.
 * InitialDataTabPages creates one tab per hardware I/O type in configuration order, and each page
 * initializer appends its idxType to m_idxHwIoList, so the tab at position k maps back to
 * m_idxHwIoList[k-1]. RefreshData and the PWM refresh methods rely on that mapping to find a
 * channel count. They also share state: m_iDoOffset from the DI page, plus m_bChMask, m_usRanges
 * and m_strErr.
 */
namespace Advantech.ApaxForm
{
    using Adam;
    using IOUserCtl;
    using System;
    using System.Windows.Forms;

    public partial class FormApax5070IOModule : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns true when the visible tab was read and its list updated, and false on a read
        /// failure, on the module-info tab, or on any tab without a matching initialized list. Each
        /// branch matches the tab text against a _HardwareIOType name. Any exception, including one
        /// from indexing or conversion, is caught and also returns false.
        /// </summary>
        private bool RefreshData()
        {
            int channelCount = 0;
            try
            {
                // Data tabs sit one position after a leading tab, so the selected index minus one
                // gives the entry m_idxHwIoList recorded when the tab was built. This is computed
                // before the module-info check.
                channelCount = m_aConf.HwIoTotal[(int)m_idxHwIoList[tabControlMain.SelectedIndex - 1]];
                if (tabControlMain.TabPages[tabControlMain.SelectedIndex] == tpModuleInfo)
                {
                    return false;
                }
                else if (tabControlMain.TabPages[tabControlMain.SelectedIndex].Text == _HardwareIOType.Digital_Input.ToString() && moduleInfoData_DI != null)
                {
                    bool[] DIsStatus;
                    // The status bar gets the Modbus LastError, and the method returns without
                    // touching the list, so the previous values stay on screen.
                    if (!m_adamSocket.DigitalInput().GetValues(m_idxID, channelCount, out DIsStatus))
                    {
                        AppendStatusBarMesage("Err:" + m_adamSocket.Modbus().LastError.ToString() + " ");
                        return false;
                    }
                    string[] strDIStatus = new string[DIsStatus.Length];
                    for (int i = 0; i < strDIStatus.Length; i++) strDIStatus[i] = DIsStatus[i].ToString();

                    // For these two module names, the per-channel DI state comes from a packed
                    // status word shown in its own column, not from the bool array read above.
                    if (m_aConf.GetModuleName() == "6124EI" || m_aConf.GetModuleName() == "6124PN")
                    {
                        string[] strDIStatus6124 = new string[channelCount];
                        int[] Buff;
                        if (!m_adamSocket.DigitalInput().Get6124DIStatus(m_idxID, channelCount, out Buff))
                        {
                            MessageBox.Show("Error : Get Trigger Status Fail");
                        }
                        for (int i = 0; i < channelCount; i++)
                        {
                            // Channel i is true when bit i of the low byte of Buff[0] is set. For
                            // example, Buff[0] = 5 gives channels 0 and 2 True and the rest False.
                            // Convert.ToByte throws above 255, and the outer catch then returns
                            // false.
                            if ((Convert.ToByte(Buff[0]) & (1 << i)) == 0)
                                strDIStatus6124[i] = "False";
                            else
                                strDIStatus6124[i] = "True";
                        }
                        moduleInfoData_DI.UpdateDataListView.Invoke(ModuleInfoData.IDX_COLUMN_GETDIDATA, strDIStatus6124);
                    }
                    else
                        moduleInfoData_DI.UpdateDataListView.Invoke(ModuleInfoData.IDX_COLUMN_VALUE, strDIStatus);
                }
                else if (tabControlMain.TabPages[tabControlMain.SelectedIndex].Text == _HardwareIOType.Discrete_Output.ToString() && moduleInfoData_DO != null)
                {
                    bool[] DOs;
                    // Reads the DI and DO bits together: m_iDoOffset (the DI channel count set in
                    // InitialPage_DI) plus the DO count. The DO values start after the DI part.
                    if (!m_adamSocket.DigitalOutput().GetValues(m_idxID, m_iDoOffset + channelCount, out DOs))
                    {
                        AppendStatusBarMesage("Err:" + m_adamSocket.Modbus().LastError.ToString() + " ");
                        return false;
                    }
                    // Drops the first m_iDoOffset entries. For example, with 8 DI and 8 DO, 16
                    // values are read and DOs[8] through DOs[15] are shown as DO channels 0–7.
                    string[] strDO = new string[DOs.Length - m_iDoOffset];
                    for (int i = 0; i < strDO.Length; i++) strDO[i] = DOs[m_iDoOffset + i].ToString();
                    moduleInfoData_DO.UpdateDataListView.Invoke(ModuleInfoData.IDX_COLUMN_VALUE, strDO);

                    if (m_aConf.GetModuleName() == "5080")
                    {
                        uint nAlarmFlags;
                        if (!m_adamSocket.Alarm().GetAlarmFlags(m_idxID, out nAlarmFlags))
                        {
                            AppendStatusBarMesage("Err:" + m_adamSocket.Modbus().LastError.ToString() + " ");
                            return false;
                        }
                        string[] strAlarmFlag = new string[channelCount];
                        for (int i = 0; i < strAlarmFlag.Length; i++)
                        {
                            // Bit i of the alarm word flags channel i. For example, nAlarmFlags =
                            // 0x3 marks channels 0 and 1 True.
                            if (((nAlarmFlags >> i) & 1) > 0)
                                strAlarmFlag[i] = "True";
                            else
                                strAlarmFlag[i] = "False";
                        }

                        moduleInfoData_DO.UpdateDataListView.Invoke(ModuleInfoData.IDX_COLUMN_ALARMFLAG, strAlarmFlag);
                    }
                }
                else if (tabControlMain.TabPages[tabControlMain.SelectedIndex].Text == _HardwareIOType.Analog_Input.ToString() && moduleInfoData_AI != null)
                {
                    // For this module name, values and status are blanked on every poll and no
                    // analog read is made. The method still reports success.
                    if (m_aConf.GetModuleName() == "5017PG")
                    {
                        string[] strAI = new string[channelCount];
                        for (int i = 0; i < strAI.Length; i++) strAI[i] = "";
                        moduleInfoData_AI.UpdateDataListView.Invoke(ModuleInfoData.IDX_COLUMN_VALUE, strAI);
                        moduleInfoData_AI.UpdateDataListView.Invoke(ModuleInfoData.IDX_COLUMN_CHANNEL_STATUS, strAI);
                        return true;
                    }
                    else
                    {
                        ushort[] usAIs;
                        Apax5000_ChannelStatus[] aChStatus;
                        double[] dblAIScaledValueList;
                        bool isTCCJ = false;
                        string[] strAI;
                        string[] strCh;
                        // When m_uiChMask is zero, every channel is disabled and the else branch
                        // fills placeholders without reading the module.
                        if (m_uiChMask != 0)
                        {
                            if (!m_adamSocket.AnalogInput().GetChannelStatus((int)m_idxID, channelCount, out aChStatus))
                            {
                                AppendStatusBarMesage("[GetChannelStatus] Err:" + m_adamSocket.Modbus().LastError.ToString() + " ");
                                return false;
                            }
                            if (!m_adamSocket.AnalogInput().GetValues(m_idxID, channelCount, out usAIs))
                            {
                                AppendStatusBarMesage("[GetValues] Err:" + m_adamSocket.Modbus().LastError.ToString() + " ");
                                return false;
                            }
                            strAI = new string[channelCount];
                            strCh = new string[channelCount];
                            dblAIScaledValueList = new double[channelCount];
                            for (int i = 0; i < strAI.Length; i++)
                            {
                                // Chooses the scaling. Packet version 2 or later uses the
                                // resolution reported in the configuration. 5017H is fixed at 12
                                // bits. 5015V maps the raw 0–65535 linearly onto 0–10, so raw
                                // 32768 becomes about 5.000. Any other module uses the range's
                                // default scaling.
                                if (m_aConf.wPktVer >= 2)
                                    dblAIScaledValueList[i] = AnalogInput.GetScaledValueWithResolution(m_usRanges[i], usAIs[i], m_aConf.wHwIoType_0_Resolution);
                                else if (m_aConf.GetModuleName() == "5017H")
                                {
                                    dblAIScaledValueList[i] = AnalogInput.GetScaledValueWithResolution(m_usRanges[i], usAIs[i], 12);  //5017H fix to resolution 12bits
                                }
                                else if (m_aConf.GetModuleName() == "5015V")
                                    dblAIScaledValueList[i] = (10.0 * Convert.ToSingle(usAIs[i]) / 65535) + 0;
                                else
                                {
                                    dblAIScaledValueList[i] = AnalogInput.GetScaledValue(m_usRanges[i], usAIs[i]);
                                }
                                // Range codes 1024 to 1279 set isTCCJ. That enables the periodic
                                // CJC sensor check below when any channel is in that band.
                                if (m_usRanges[i] >= 1024 && m_usRanges[i] < 1280)
                                    isTCCJ = true;
                                // m_bChMask holds one flag per channel. PWM mask refreshes also
                                // write it, and cleared channels show "*****" and "Disable"
                                // instead of a value.
                                if (m_bChMask[i])
                                {
                                    // Raw mode prints the 16-bit count as four hex digits, for
                                    // example 0x1A2B as "1A2B".
                                    if (moduleInfoData_AI.IsShowRawData)
                                        strAI[i] = usAIs[i].ToString("X04");
                                    else
                                    {
                                        if (m_aConf.GetModuleName() == "5015V")
                                            strAI[i] = dblAIScaledValueList[i].ToString("0.000;-0.000");
                                        else
                                            strAI[i] = dblAIScaledValueList[i].ToString(AnalogInput.GetFloatFormat(m_usRanges[i]));
                                    }
                                    strCh[i] = aChStatus[i].ToString();
                                }
                                else
                                {
                                    strAI[i] = "*****";
                                    strCh[i] = "Disable";
                                }
                            }
                            // The wave scan gets the scaled values of all channels, including
                            // those masked off for display.
                            if (frmWaveScan != null && frmWaveScan.bStart == true)
                            {
                                frmWaveScan.RefreshWaveScanGraph(dblAIScaledValueList);
                            }
                            // Runs the CJC check only when the elapsed scan time (m_iScanCount
                            // times the timer interval) modulo 5000 is below 1. With a 1000 ms
                            // interval and integer counts, that is scans 0, 5, 10 and so on.
                            if (isTCCJ && (m_iScanCount * timer1.Interval) % 5000 >= 0 && (m_iScanCount * timer1.Interval) % 5000 < 1)
                            {
                                float fltCJCValue;
                                Apax5000_ChannelStatus aChCjcStatus;
                                if (m_adamSocket.AnalogInput().GetCJCValue(m_idxID, out fltCJCValue, out aChCjcStatus) &&
                                    aChCjcStatus == Apax5000_ChannelStatus.CJC_Failure)
                                {
                                    // Stopping timer1 before the modal box keeps further ticks
                                    // from queuing more polls and more failure messages while the
                                    // user reads it.
                                    timer1.Enabled = false;
                                    MessageBox.Show("The CJC temperature sensor failed!\nPlease check device is install correctly.",
                                                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                                    AppendStatusBarMesage("The CJC temperature sensor failed! Please check device is install correctly.");
                                }
                            }
                        }
                        else
                        {
                            strAI = new string[channelCount];
                            strCh = new string[channelCount];
                            for (int i = 0; i < strAI.Length; i++)
                            {
                                strAI[i] = "******";
                                strCh[i] = "******";
                            }
                        }
                        // The value and status columns are pushed together, so a masked or unread
                        // channel never shows a stale status next to a new value.
                        moduleInfoData_AI.UpdateDataListView.Invoke(ModuleInfoData.IDX_COLUMN_VALUE, strAI);
                        moduleInfoData_AI.UpdateDataListView.Invoke(ModuleInfoData.IDX_COLUMN_CHANNEL_STATUS, strCh);
                    }
                }
                else if (tabControlMain.TabPages[tabControlMain.SelectedIndex].Text == _HardwareIOType.Analog_Output.ToString() && moduleInfoData_AO != null)
                {
                    float fHigh = 0, fLow = 0;
                    ushort[] usAOs;
                    if (!m_adamSocket.AnalogOutput().GetValues(m_idxID, channelCount, out usAOs))
                    {
                        AppendStatusBarMesage("Err:" + m_adamSocket.Modbus().LastError.ToString() + " ");
                        return false;
                    }
                    // Strings are sized from the returned array, not channelCount, and each index
                    // i also reads m_usRanges[i].
                    string[] strAO = new string[usAOs.Length];
                    for (int i = 0; i < strAO.Length; i++)
                    {
                        if (moduleInfoData_AO.IsShowRawData)
                            strAO[i] = usAOs[i].ToString("X04");
                        else
                        {
                            // Support AO 12 bits
                            if ((int)m_adamType == 26100)
                            {
                                strAO[i] = AnalogOutput.GetScaledValueWithResolution(m_usRanges[i], usAOs[i], 12).ToString(AnalogOutput.GetFloatFormat(m_usRanges[i]));
                            }
                            else
                                strAO[i] = AnalogOutput.GetScaledValue(m_usRanges[i], usAOs[i]).ToString(AnalogOutput.GetFloatFormat(m_usRanges[i]));
                        }
                    }

                    if ((int)m_adamType == 26100)
                    {
                        int[] value = new int[channelCount];
                        SettingAO aoControl = (SettingAO)moduleInfoData_AO.SettingControl;
                        // The output panel is refreshed only when the user has no pending edit, so
                        // polling does not overwrite a value being typed. The panel gets the range
                        // limits and the current output of the selected row.
                        if (!aoControl.AOValueModified)
                        {
                            AnalogOutput.GetRangeHighLow(m_usRanges[moduleInfoData_AO.SelectedListIndex], out fHigh, out fLow);
                            aoControl.RefreshOutputPanel(fHigh, fLow, AnalogOutput.GetScaledValueWithResolution(m_usRanges[moduleInfoData_AO.SelectedListIndex], usAOs[moduleInfoData_AO.SelectedListIndex], 12));
                        }

                        if (m_aConf.GetModuleName() == "6124EI" || m_aConf.GetModuleName() == "6124PN")
                        {
                            if (!m_adamSocket.AnalogOutput().GetAOBurnStatus(m_idxID, channelCount, out value))
                                MessageBox.Show("Get AO Burn Status Fail");
                            else
                            {
                                // Bit i of the low byte of value[0] marks channel i burned out,
                                // and that channel's text is replaced with "Burn Out". For
                                // example, 0x02 flags channel 1 only. If the burn status read
                                // fails, the list is not updated on this poll.
                                byte b = Convert.ToByte(value[0]);
                                for (int i = 0; i < channelCount; i++)
                                {
                                    if ((b & (1 << i)) > 0)
                                    {
                                        strAO[i] = "Burn Out";
                                    }
                                }
                                moduleInfoData_AO.UpdateDataListView.Invoke(ModuleInfoData.IDX_COLUMN_VALUE, strAO);
                            }
                        }
                        else
                            moduleInfoData_AO.UpdateDataListView.Invoke(ModuleInfoData.IDX_COLUMN_VALUE, strAO);
                    }
                    else
                    {
                        // Other adam types take the channel from the setting control itself and
                        // use the range's default scaling.
                        SettingAO aoControl = (SettingAO)moduleInfoData_AO.SettingControl;
                        if (!aoControl.AOValueModified)
                        {
                            AnalogOutput.GetRangeHighLow(m_usRanges[aoControl.GetCurrentChannel()], out fHigh, out fLow);
                            aoControl.RefreshOutputPanel(fHigh, fLow, AnalogOutput.GetScaledValue(m_usRanges[aoControl.GetCurrentChannel()], usAOs[aoControl.GetCurrentChannel()]));
                        }
                        moduleInfoData_AO.UpdateDataListView.Invoke(ModuleInfoData.IDX_COLUMN_VALUE, strAO);
                    }
                }
                else if (tabControlMain.TabPages[tabControlMain.SelectedIndex].Text == _HardwareIOType.Counter.ToString() && moduleInfoData_CNT != null)
                {
                    uint[] uiCNTs;
                    Apax5000_ChannelStatus[] apaxChStatus;
                    if (!m_adamSocket.Counter().GetChannelStatus(m_idxID, channelCount, out apaxChStatus))
                    {
                        AppendStatusBarMesage("Err:" + m_adamSocket.Modbus().LastError.ToString() + " ");
                        return false;
                    }
                    // GetValues returns counts for all channels without a length argument. The
                    // loops below index uiCNTs, apaxChStatus and m_usRanges with the same i, so
                    // those arrays must be at least as long as uiCNTs.
                    if (!m_adamSocket.Counter().GetValues(m_idxID, out uiCNTs))
                    {
                        AppendStatusBarMesage("Err:" + m_adamSocket.Modbus().LastError.ToString() + " ");
                        return false;
                    }
                    string[] strCNT = new string[uiCNTs.Length];
                    string[] strChStatus = new string[apaxChStatus.Length];

                    for (int i = 0; i < strChStatus.Length; i++)
                    {
                        bool bGateTriggerState;
                        // Gate trigger state is read one channel at a time. The first failure
                        // aborts the whole refresh, so some gate markers may already be updated.
                        if (!m_adamSocket.Counter().GetGateTriggerStatus(m_idxID, i, out bGateTriggerState))
                        {
                            AppendStatusBarMesage("Err:" + m_adamSocket.Modbus().LastError.ToString() + " ");
                            return false;
                        }
                        // A triggered gate is shown by appending "(*)" to the gate-setting text,
                        // and an idle gate by removing it. Checking the last three characters
                        // keeps the marker from being added twice. The text must be at least three
                        // characters long, or Substring throws and the outer catch returns false.
                        if (bGateTriggerState)
                        {
                            if (moduleInfoData_CNT.DataListView.Items[i].SubItems[ModuleInfoData.IDX_COLUMN_GATESETTING].Text.Substring(moduleInfoData_CNT.DataListView.Items[i].SubItems[ModuleInfoData.IDX_COLUMN_GATESETTING].Text.Length - 3, 3) != "(*)")
                                moduleInfoData_CNT.DataListView.Items[i].SubItems[ModuleInfoData.IDX_COLUMN_GATESETTING].Text += "(*)";
                        }
                        else
                        {
                            if (moduleInfoData_CNT.DataListView.Items[i].SubItems[ModuleInfoData.IDX_COLUMN_GATESETTING].Text.Substring(moduleInfoData_CNT.DataListView.Items[i].SubItems[ModuleInfoData.IDX_COLUMN_GATESETTING].Text.Length - 3, 3) == "(*)")
                                moduleInfoData_CNT.DataListView.Items[i].SubItems[ModuleInfoData.IDX_COLUMN_GATESETTING].Text = moduleInfoData_CNT.DataListView.Items[i].SubItems[ModuleInfoData.IDX_COLUMN_GATESETTING].Text.Substring(0, moduleInfoData_CNT.DataListView.Items[i].SubItems[ModuleInfoData.IDX_COLUMN_GATESETTING].Text.Length - 3);
                        }
                    }
                    float[] dblValue = new float[uiCNTs.Length];
                    for (int i = 0; i < strCNT.Length; i++)
                    {
                        strChStatus[i] = apaxChStatus[i].ToString();
                        // On odd channels whose range is not 450, 451, 455 or 456, value and
                        // status are hidden. For those ranges, odd channels are shown like even
                        // ones.
                        if (m_usRanges[i] != 450 &&
                            m_usRanges[i] != 451 &&
                            m_usRanges[i] != 455 &&
                            m_usRanges[i] != 456 &&
                            (i % 2 == 1))
                        {
                            strCNT[i] = "*****";
                            strChStatus[i] = "*****";
                        }
                            // 5050 63xx freq bit means 0.1Hz. Display as 0.1Hz unit.
                        else if (m_usRanges[i] == 451)
                        {
                            // A raw count of 1234 becomes 123.4, shown with one decimal. Raw mode
                            // still shows the unscaled count as eight hex digits.
                            dblValue[i] = Convert.ToSingle(uiCNTs[i]) / 10;
                            if (moduleInfoData_CNT.IsShowRawData)
                                strCNT[i] = uiCNTs[i].ToString("X08");
                            else
                                strCNT[i] = dblValue[i].ToString("0.0");
                        }
                        else if (m_usRanges[i] == 455)
                        {
                            // This range is scaled by 1/10000. For example, raw 12345 is shown as
                            // "1.2345".
                            dblValue[i] = Convert.ToSingle(uiCNTs[i]) / 10000;
                            if (moduleInfoData_CNT.IsShowRawData)
                                strCNT[i] = uiCNTs[i].ToString("X08");
                            else
                                strCNT[i] = dblValue[i].ToString("0.0000");
                        }
                        else
                        {
                            if (moduleInfoData_CNT.IsShowRawData)
                                strCNT[i] = uiCNTs[i].ToString("X08");
                            else
                                strCNT[i] = uiCNTs[i].ToString();
                        }
                    }
                    moduleInfoData_CNT.UpdateDataListView.Invoke(ModuleInfoData.IDX_COLUMN_VALUE, strCNT);
                    moduleInfoData_CNT.UpdateDataListView.Invoke(ModuleInfoData.IDX_COLUMN_STATUS, strChStatus);
                }
                else if (tabControlMain.TabPages[tabControlMain.SelectedIndex].Text == _HardwareIOType.PWM_Output.ToString() && moduleInfoData_PWM != null) //PWM Output
                {
                    uint[] uiFrequency = new uint[channelCount];
                    float[] dblDutyCycle = new float[channelCount];
                    string[] strFrequency = new string[channelCount];
                    string[] strDutyCycle = new string[channelCount];
                    for (int i = 0; i < channelCount; i++)
                    {
                        // Unlike the other branches, a failed channel read does not abort. That
                        // channel shows "*****", the error goes to the status bar, and the
                        // remaining channels are still read.
                        if (m_adamSocket.Counter().GetChannelConfig(m_idxID, (ushort)i, out uiFrequency[i], out dblDutyCycle[i]))
                        {
                            strFrequency[i] = uiFrequency[i].ToString();
                            strDutyCycle[i] = dblDutyCycle[i].ToString("0.0");
                        }
                        else
                        {
                            strFrequency[i] = "*****";
                            strDutyCycle[i] = "*****";
                            AppendStatusBarMesage("GetChannelConfig(Error:" + m_adamSocket.Modbus().LastError.ToString() + ") Failed! ");
                        }
                    }
                    moduleInfoData_PWM.UpdateDataListView.Invoke(ModuleInfoData.IDX_COLUMN_FREQUENCY, strFrequency);
                    moduleInfoData_PWM.UpdateDataListView.Invoke(ModuleInfoData.IDX_COLUMN_DUTYCYCLE, strDutyCycle);
                }
                else
                    return false;
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns zero-filled arrays sized to the type's channel count. They are filled only when
        /// idxType is PWM output (type code 8). A channel whose read fails stays at 0, and its
        /// error message is left in m_strErr.
        /// </summary>
        private void RefreshPwmSetting(int idxType, out uint[] o_uiFerquency, out float[] o_fDutyCycle)
        {
            int channelCount = 0;
            channelCount = m_aConf.HwIoTotal[idxType];
            o_uiFerquency = new uint[channelCount];
            o_fDutyCycle = new float[channelCount];
            if (m_aConf.HwIoType[idxType] == 8)
            {
                for (int i = 0; i < channelCount; i++)
                {
                    uint uiFrequency;
                    float dblDutyCycle;
                    if (m_adamSocket.Counter().GetChannelConfig(m_idxID, (ushort)i, out uiFrequency, out dblDutyCycle))
                    {
                        o_uiFerquency[i] = uiFrequency;
                        o_fDutyCycle[i] = dblDutyCycle;
                    }
                    else
                    {
                        m_strErr = "GetChannelConfig(Error:" + m_adamSocket.Modbus().LastError.ToString() + ") Failed! ";
                        AppendStatusBarMesage(m_strErr);
                    }
                }
            }
        }

        /// <summary>
        /// Repeats the PWM branch of RefreshData for the selected tab, but without the outer catch
        /// and without the null check on moduleInfoData_PWM. It returns true for every tab except
        /// module info, and the last failure text stays in m_strErr.
        /// </summary>
        private bool RefreshPwmSetting()
        {
            int channelCount = 0;
            channelCount = m_aConf.HwIoTotal[(int)m_idxHwIoList[tabControlMain.SelectedIndex - 1]];
            if (tabControlMain.TabPages[tabControlMain.SelectedIndex] == tpModuleInfo)
            {
                return false;
            }
            else if (tabControlMain.TabPages[tabControlMain.SelectedIndex].Text == _HardwareIOType.PWM_Output.ToString()) //PWM Output
            {
                uint[] uiFrequency = new uint[channelCount];
                float[] dblDutyCycle = new float[channelCount];
                string[] strFrequency = new string[channelCount];
                string[] strDutyCycle = new string[channelCount];
                for (int i = 0; i < channelCount; i++)
                {
                    if (m_adamSocket.Counter().GetChannelConfig(m_idxID, (ushort)i, out uiFrequency[i], out dblDutyCycle[i]))
                    {
                        strFrequency[i] = uiFrequency[i].ToString();
                        strDutyCycle[i] = dblDutyCycle[i].ToString("0.0");
                    }
                    else
                    {
                        strFrequency[i] = "*****";
                        strDutyCycle[i] = "*****";
                        m_strErr = "GetChannelConfig(Error:" + m_adamSocket.Modbus().LastError.ToString() + ") Failed! ";
                        AppendStatusBarMesage(m_strErr);
                    }
                }
                moduleInfoData_PWM.UpdateDataListView.Invoke(ModuleInfoData.IDX_COLUMN_FREQUENCY, strFrequency);
                moduleInfoData_PWM.UpdateDataListView.Invoke(ModuleInfoData.IDX_COLUMN_DUTYCYCLE, strDutyCycle);
            }
            return true;
        }

        /// <summary>
        /// Gives 0 unless idxType is PWM output and GetModuleCurrentChMsk, which is passed m_aConf,
        /// succeeds. In that case the result is m_aConf.dwChMask as it stands after the call.
        /// </summary>
        private void RefreshPwmChannelMask(int idxType, out uint ChMaskValue)
        {
            ChMaskValue = 0;
            if (m_aConf.HwIoType[idxType] == 8)
            {
                if (m_adamSocket.Configuration().GetModuleCurrentChMsk(m_idxID, m_aConf))
                {
                    ChMaskValue = m_aConf.dwChMask;
                }
            }
        }

        private void RefreshPwmChannelMask()
        {
            // The cast yields null when no setting control is attached, so the list is left
            // unchanged. A control of another type would throw an invalid cast instead.
            if ((Advantech.IOUserCtl.SettingPWM)moduleInfoData_PWM.SettingControl != null)
            {
                if (m_adamSocket.Configuration().GetModuleCurrentChMsk(m_idxID, m_aConf))
                {// refresh ChMask value from module
                    int i;
                    string[] strChMask = new string[moduleInfoData_PWM.DataListView.Items.Count];
                    for (i = 0; i < strChMask.Length; i++)
                    {
                        // Bit i of dwChMask sets m_bChMask[i], which the AI branch of RefreshData
                        // also reads. For example, mask 0x5 gives Start, Stop, Start for channels
                        // 0–2. One entry is made per list row.
                        m_bChMask[i] = Convert.ToBoolean(m_aConf.dwChMask & Convert.ToUInt32(1 << i));
                        if (m_bChMask[i])
                            strChMask[i] = "Start";
                        else
                            strChMask[i] = "Stop";
                    }
                    moduleInfoData_PWM.UpdateDataListView.Invoke(ModuleInfoData.IDX_COLUMN_STATUS, strChMask);
                }
            }
        }

        /// <summary>
        /// Fills the PWM output panel for one channel: the selected row, or row 0, which is then
        /// selected when nothing is. On a read failure it shows placeholders and records the error
        /// in m_strErr.
        /// </summary>
        private void RefreshPwmSettingFormInfo()
        {
            int idx;
            Advantech.IOUserCtl.SettingPWM pwmControl = (Advantech.IOUserCtl.SettingPWM)moduleInfoData_PWM.SettingControl;
            if (pwmControl != null)
            {
                if (moduleInfoData_PWM.DataListView.SelectedIndices.Count == 0)
                {
                    moduleInfoData_PWM.DataListView.Items[0].Selected = true;
                    idx = 0;
                }
                else
                    idx = moduleInfoData_PWM.DataListView.SelectedIndices[0];
                uint uiFrequency = 0;
                float dblDutyCycle = 0;
                String strFrequency, strDutyCycle;

                if (m_adamSocket.Counter().GetChannelConfig(m_idxID, (ushort)idx, out uiFrequency, out dblDutyCycle))
                {
                    strFrequency = uiFrequency.ToString();
                    strDutyCycle = dblDutyCycle.ToString("0.0");
                }
                else
                {
                    strFrequency = "*****";
                    strDutyCycle = "**";
                    m_strErr = "GetChannelConfig(Error:" + m_adamSocket.Modbus().LastError.ToString() + ") Failed! ";
                    AppendStatusBarMesage(m_strErr);
                }
                pwmControl.RefreshOutputPanel(strFrequency, strDutyCycle);
            }
        }

        private void InitialDataTabPages(Apax5000Config aConf)
        {
            int idx = 0;
            // Window painting is locked while tabs are added, to avoid repeated redraws. The
            // handle is released with 0 after the loop.
            Advantech.IOUserCtl.ClassBasicFcn.LockWindowUpdate(tabControlMain.Handle.ToInt32());
            for (idx = 0; idx < aConf.HwIoType.Length; idx++)
            {
                // The Modbus address setting is refreshed before each page is built, because the
                // page initializers format row addresses from m_usStart.
                RefreshModbusAddressSetting(idx);
                if (aConf.HwIoType[idx] == 1)
                    InitialPage_DI(aConf, idx);
                else if (aConf.HwIoType[idx] == 2)
                    InitialPage_DO(aConf, idx);
                else if (aConf.HwIoType[idx] == 3)
                    InitialPage_AI(aConf, idx);
                else if (aConf.HwIoType[idx] == 4)
                    InitialPage_AO(aConf, idx);
                else if (aConf.HwIoType[idx] == 5)
                    InitialPage_CNT(aConf, idx);
                else if (aConf.HwIoType[idx] == 8)
                    InitialPage_PWM(aConf, idx);
                else
                {
                    //Serial port configuration
                    if (aConf.HwIoType[idx] != 9 || adamObject.HardwareType[0] == 1 || adamObject.HardwareType[1] == 1)
                        break;
                    InitialPage_COM(aConf, idx);
                }
            }
            Advantech.IOUserCtl.ClassBasicFcn.LockWindowUpdate(0);
        }

        /// <summary>
        /// Builds the DI tab and records its position in m_idxHwIoList. It also sets m_iDoOffset to
        /// the DI channel count, which the DO refresh uses to skip the DI bits it reads along with
        /// the DO bits.
        /// </summary>
        private void InitialPage_DI(Apax5000Config aConf, int idxType)
        {
            m_iDoOffset = aConf.HwIoTotal[idxType];
            TabPage tpDI = new TabPage();
            tpDI.Text = _HardwareIOType.Digital_Input.ToString();
            // The setting panel depends on the module. 5080 gets a list with no settings control.
            // 6124EI/6124PN get a trigger-mode selector with five modes. All others get a DI
            // filter control with a module-specific minimum filter width.
            if (m_aConf.GetModuleName() == "5080")
            {
                moduleInfoData_DI = new ModuleInfoData();
            }
            else if (m_aConf.GetModuleName() == "6124EI" || m_aConf.GetModuleName() == "6124PN")
            {
                SettingAOGate settingAOGate = new SettingAOGate();
                settingAOGate.SetDIMode(new string[] { "Normal", 
                            "True Triggers to Startup Value", 
                            "False Triggers to Startup Value", 
                            "True Triggers to Safety Value", 
                            "False Triggers to Safety Value" });
                settingAOGate.ApplySettingClick += new SettingAOGate.EventHandler_ApplySettingClick(settingAOGate_ApplySettingClick);
                settingAOGate.AutoScroll = true;
                moduleInfoData_DI = new ModuleInfoData(settingAOGate);
            }
            else
            {
                SettingDI settingDI = new SettingDI();
                settingDI.ApplySettingClick += new SettingDI.EventHandler_ApplySettingClick(settingDI_ApplySettingClick);
                settingDI.AutoScroll = true;

                if (m_aConf.GetModuleName() == "5040" || m_aConf.GetModuleName() == "5045")
                {
                    m_iDiFilterMin = FormApax5000.DI_FILTER_WIDTH_MIN_3MS;
                }
                if (m_aConf.GetModuleName() == "5040PE")
                {
                    m_iDiFilterMin = FormApax5000.DI_FILTER_WIDTH_MIN_1MS;
                }

                settingDI.RefreshDiFilterRange(m_iDiFilterMin, m_iDiFilterMax);
                if ((int)m_adamType == 26100)
                {
                    settingDI.ChangeDiFilterUnit("* 1 ms");
                }
                moduleInfoData_DI = new ModuleInfoData(settingDI);
            }
            {//Initial items for DI module information table
                moduleInfoData_DI.DataListView.BeginUpdate();
                ListViewItem lItem;
                for (int i = 0; i < aConf.HwIoTotal[idxType]; i++)
                {
                    lItem = new ListViewItem(_HardwareIOType.Digital_Input.ToString());
                    // Each row gets a first text plus NUM_DATACOLUMN - 1 empty sub-items, so every
                    // column index used below exists.
                    for (int j = 0; j < ModuleInfoData.NUM_DATACOLUMN - 1; j++) lItem.SubItems.Add("");
                    lItem.SubItems[ModuleInfoData.IDX_COLUMN_CHANNEL].Text = i.ToString();
                    if (!(m_aConf.GetModuleName() == "6124EI" || m_aConf.GetModuleName() == "6124PN"))
                        lItem.SubItems[ModuleInfoData.IDX_COLUMN_VALUE].Text = "*****";
                    lItem.SubItems[ModuleInfoData.IDX_COLUMN_MODE].Text = "BOOL";
                    if (m_aConf.GetModuleName() == "6124EI" || m_aConf.GetModuleName() == "6124PN")
                    {
                        int[] bGetMode;
                        // The whole trigger-mode array is read again for each row. A failed read
                        // shows a message box and leaves that row's mode blank.
                        if (!m_adamSocket.DigitalInput().GetAOGateTriggerMode(m_idxID, out bGetMode))
                        {
                            MessageBox.Show("Error : Get Trigger Mode Fail");
                        }
                        else if (bGetMode[i] == 0)
                            lItem.SubItems[ModuleInfoData.IDX_COLUMN_GETDIMODE].Text = "Normal";
                        else if (bGetMode[i] == 0x55)
                            lItem.SubItems[ModuleInfoData.IDX_COLUMN_GETDIMODE].Text = "True Triggers To Startup";
                        else if (bGetMode[i] == 0xA5)
                            lItem.SubItems[ModuleInfoData.IDX_COLUMN_GETDIMODE].Text = "False Triggers To Startup";
                        else if (bGetMode[i] == 0x5A)
                            lItem.SubItems[ModuleInfoData.IDX_COLUMN_GETDIMODE].Text = "True Triggerss To Safety";
                        else if (bGetMode[i] == 0xAA)
                            lItem.SubItems[ModuleInfoData.IDX_COLUMN_GETDIMODE].Text = "False Trigger To Safety";
                    }

                    // For these modules, with m_bFixed false, every channel shares one register
                    // placed after m_usStart plus twice the count of hardware type entry 2.
                    // Channel i is shown as bit [i]. For example, start 1 and 8 entries give
                    // "00017[3]" for channel 3.
                    if (m_bFixed == false && (m_aConf.GetModuleName() == "5080" || m_aConf.GetModuleName() == "5082"))
                        lItem.SubItems[ModuleInfoData.IDX_COLUMN_MODBUSADD].Text = string.Format("{0:D5}", m_usStart + (aConf.HwIoTotal[2] * 2)) + "[" + (i).ToString() + "]";
                    else if ((int)m_adamType == 25070)
                    {
                        // Above 40000, sixteen channels pack into each register. For example,
                        // start 40001 and channel 20 give "40002[4]". Lower starts give one
                        // five-digit address per channel. Modules not matched here leave the
                        // address column blank.
                        if (m_usStart > 40000)
                        {
                            lItem.SubItems[ModuleInfoData.IDX_COLUMN_MODBUSADD].Text = Convert.ToString(m_usStart + (i / 16)) + "[" + Convert.ToString(i % 16) + "]";
                        }
                        else
                            lItem.SubItems[ModuleInfoData.IDX_COLUMN_MODBUSADD].Text = string.Format("{0:D5}", m_usStart + i);
                    }
                    moduleInfoData_DI.DataListView.Items.Add(lItem);
                }
                moduleInfoData_DI.DataListView.EndUpdate();
            }
            moduleInfoData_DI.AdjustListViewColumns();
            moduleInfoData_DI.Dock = System.Windows.Forms.DockStyle.Fill;
            tpDI.Controls.Add(moduleInfoData_DI);
            tpDI.ImageIndex = CmpResource.IDX_IMGTPG_DI;
            tabControlMain.TabPages.Add(tpDI);
            // Appending idxType right after the tab is added keeps m_idxHwIoList aligned with tab
            // positions, which RefreshData reads as SelectedIndex - 1.
            m_idxHwIoList.Add(idxType);
        }
    }
}
