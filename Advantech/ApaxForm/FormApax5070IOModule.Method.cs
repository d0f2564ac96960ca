/*
 * Reads an I/O module's configuration through m_adamSocket and shows it on this form: module name,
 * firmware and hardware versions, and the digital input, counter, DO alarm and analog input
 * settings and list views. RefreshConfiguration fills m_aConf, m_usRanges and the channel mask
 * first. The other refresh methods reuse that state, so it should run before them. The DO alarm
 * and counter refreshes also pack what they read into m_usAlarmsConfig and m_usCNTConfig. The COM
 * port methods use a separate UDP link (adamUDP) that each call opens, uses and closes on its own.
 * Read failures are mostly reported in the status bar or a message box instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.IOUserCtl;

namespace Advantech.ApaxForm
{
    public partial class FormApax5070IOModule : Form
    {
        /// <summary>
        /// Loads the module configuration for slot m_idxID and updates the header label, status bar
        /// text, info panel and the capability flags m_bIsDownloadMode and m_bIsSupportSampleRate.
        /// When bDoInitiPage is true it also rebuilds the data tab pages from the new
        /// configuration. Returns true only when every step finishes. A failed read shows a message
        /// box and returns false. Any exception is caught, disables the download controls through
        /// EnableDownload(false, false), is shown to the user and also gives false.
        /// </summary>
        public bool RefreshConfiguration(bool bDoInitiPage)
        {
            // Everything below runs inside this try, so an exception thrown by a device call or a
            // string operation ends in the catch block and returns false.
            try
            {
                // Nothing can be read without an open socket, so a null socket goes to the failure
                // branch.
                if (m_adamSocket != null)
                {
                    //Refresh module configuration
                    if (m_adamSocket.Configuration().GetModuleConfig((int)m_idxID, out m_aConf))
                    {

                        //Refresh AIs input ranges & enable/disable
                        m_adamSocket.Configuration().GetModuleCurrentRange((int)m_idxID, m_aConf);
                        // Keeps the per-channel range codes for later refreshes. The DO alarm
                        // labels and the counter column hiding both index m_usRanges by channel.
                        m_usRanges = m_aConf.wChRange;

                        // The channel mask query fills m_aConf in place, like the range query
                        // above. dwChMask must therefore be read after this call and not before
                        // it.
                        m_adamSocket.Configuration().GetModuleCurrentChMsk((int)m_idxID, m_aConf);
                        // Bit i of the mask is the enable flag for channel i.
                        m_uiChMask = m_aConf.dwChMask;
                        // Only as many bits are unpacked as m_bChMask has entries. Higher mask
                        // bits are ignored.
                        for (int i = 0; i < m_bChMask.Length; i++)
                        {
                            // Shifts bit i down and tests it. For example, a mask of 5 (binary
                            // 101) gives true, false, true for channels 0, 1 and 2.
                            m_bChMask[i] = (((m_uiChMask >> i) & 0x1) > 0);
                        }

                        // The module name drives the label prefix, the description lookup and the
                        // sample-rate checks further down.
                        m_strModuleName = m_aConf.GetModuleName();

                        // The key used for the description lookup in the XML dataset. It is
                        // derived differently for the two device families.
                        string moduleFullName;
                        // The 6100 family gets an "ADAM-" prefix and a four-character lookup key.
                        // Any other type gets an "APAX-" prefix and the full name as its key.
                        if (m_adamType == AdamType.Adam6100)
                        {
                            labName.Text = "ADAM-" + m_strModuleName;
                            // Substring(0, 4) throws when the name is shorter than four
                            // characters, and that exception is handled by the catch block.
                            moduleFullName = m_strModuleName.Substring(0, 4);
                            moduleInfoSetting.ReInitial6100Form(m_strModuleName);
                        }
                        else
                        {
                            // GetModuleName is called again here instead of reusing
                            // m_strModuleName. Both read the same m_aConf.
                            labName.Text = "APAX-" + m_aConf.GetModuleName();
                            moduleFullName = m_aConf.GetModuleName();

                            //Get Address Mode
                            m_adamSocket.Configuration().GetModbusAddressMode(out m_bFixed);
                        }
                        // The first status bar item repeats the header label followed by a colon.
                        m_statusBarMain.Items[0].Text = labName.Text + @":";

                        //Description
                        if (m_dsInfo == null)
                            ClassBasicFcn.GetXmlDataset(out m_dsInfo);

                        // strDesc is used only when the lookup succeeds. Otherwise
                        // m_strDescription keeps its earlier value.
                        string strDesc;
                        // Finds the dataset row whose "ModuleType" matches the key within
                        // m_strProductLine and reads its "Description" column.
                        if (ClassBasicFcn.GetTargetRowContext(moduleFullName, m_strProductLine, "ModuleType", ref m_dsInfo, "Description", out strDesc))
                            m_strDescription = strDesc;

                        // The code treats these four device type values as download mode. In that
                        // mode only version information is shown and the data tabs are removed.
                        if (m_aConf.wDevType == 0xFAAF || //Download Mode
                            m_aConf.wDevType == 0xFBBF ||
                            m_aConf.wDevType == 0xF22F ||
                            m_aConf.wDevType == 0xFDDF)
                        {
                            // Firmware and supported-firmware words are printed as four hex digits
                            // with a dot after the second. For example, 0xA120 becomes "A120" and
                            // then "A1.20". The hardware version is left empty in this mode.
                            moduleInfoSetting.SetInfoString(m_strModuleName, m_aConf.wFwVerNo.ToString(@"X04").Insert(2, @".") + " (Download Mode)", (int)m_idxID, m_strDescription, "", m_aConf.wSupportFwVer.ToString("X04").Insert(2, "."));

                            // Other code can read this flag to tell that the module is in download
                            // mode.
                            m_bIsDownloadMode = true;

                            // Removes tabs from the end until only the first one is left, so the
                            // module's data pages cannot be opened in this mode.
                            while (tabControlMain.TabPages.Count > 1)
                                tabControlMain.TabPages.RemoveAt(tabControlMain.TabPages.Count - 1);
                        }
                        else
                        {
                            // Device types 3 and 6 show the hardware version as well. Type 6 also
                            // labels the AD information as "FPGA".
                            if (m_aConf.wDevType == 3)
                            {
                                moduleInfoSetting.SetInfoString(m_strModuleName, m_aConf.wFwVerNo.ToString("X04").Insert(2, "."), (int)m_idxID, m_strDescription, m_aConf.wHwVer.ToString("X04").Insert(2, "."), m_aConf.wSupportFwVer.ToString("X04").Insert(2, "."));
                            }
                            else if (m_aConf.wDevType == 6)
                            {
                                // Same info string as for type 3. The difference is the FPGA label
                                // on the next line.
                                moduleInfoSetting.SetInfoString(m_strModuleName, m_aConf.wFwVerNo.ToString("X04").Insert(2, "."), (int)m_idxID, m_strDescription, m_aConf.wHwVer.ToString("X04").Insert(2, "."), m_aConf.wSupportFwVer.ToString("X04").Insert(2, "."));
                                // The "FPGA" label is set only for device type 6.
                                moduleInfoSetting.SetADInfo("FPGA");
                            }
                            else if (m_adamType == AdamType.Adam6100)
                            {
                                // On the 6100 family, device types 1 and 2 leave the hardware
                                // version blank. Every other 6100 type shows it.
                                if (m_aConf.wDevType == 1 || m_aConf.wDevType == 2)
                                    moduleInfoSetting.SetInfoString(m_strModuleName, m_aConf.wFwVerNo.ToString("X04").Insert(2, "."), (int)m_idxID, m_strDescription, "", m_aConf.wSupportFwVer.ToString("X04").Insert(2, "."));
                                else
                                    moduleInfoSetting.SetInfoString(m_strModuleName, m_aConf.wFwVerNo.ToString("X04").Insert(2, "."), (int)m_idxID, m_strDescription, m_aConf.wHwVer.ToString("X04").Insert(2, "."), m_aConf.wSupportFwVer.ToString("X04").Insert(2, "."));
                            }
                            else
                                moduleInfoSetting.SetInfoString(m_aConf.GetModuleName(), m_aConf.wFwVerNo.ToString("X04").Insert(2, "."), (int)m_idxID, m_strDescription, "", m_aConf.wSupportFwVer.ToString("X04").Insert(2, "."));

                            // Cleared on every non-download refresh, so a module that has left
                            // download mode is handled normally again.
                            m_bIsDownloadMode = false;

                            // m_bIsSupportSampleRate is only changed for these four module names.
                            // For any other name it keeps the value it already had.
                            if (m_strModuleName == "5017")
                            {
                                // Two firmware lines qualify, each with minimum firmware, build
                                // and hardware values. For example, firmware 0xA120, build 3 and
                                // hardware 0xA103 pass the first test. Firmware 0xA120 with build
                                // 2 fails it. The hex words compare as plain numbers, so 0xB100 is
                                // greater than any 0xA1xx value.
                                if ((m_aConf.wFwVerNo >= 0xA120 && m_aConf.byFwVerBld >= 3 && m_aConf.wHwVer >= 0xA103) ||
                                    (m_aConf.wFwVerNo >= 0xB100 && m_aConf.byFwVerBld >= 1 && m_aConf.wHwVer >= 0xA200))
                                    m_bIsSupportSampleRate = true;
                            }
                            else if (m_strModuleName == "5017PE")
                            {
                                // All three minimums must be met together: firmware 0xA102, build
                                // 5 and hardware 0xA103.
                                if (m_aConf.wFwVerNo >= 0xA102 && m_aConf.byFwVerBld >= 5 && m_aConf.wHwVer >= 0xA103)
                                    m_bIsSupportSampleRate = true;
                            }
                            else if (m_strModuleName == "5017H")
                            {
                                // For this model only the firmware word is checked. Build and
                                // hardware are ignored.
                                if (m_aConf.wFwVerNo >= 0xA108)
                                    m_bIsSupportSampleRate = true;
                            }
                            else if (m_strModuleName == "5017V")
                            {
                                // This model is set to not support a sample rate, whatever its
                                // versions.
                                m_bIsSupportSampleRate = false;
                            }

                            // Rebuilding the pages is optional, so a caller that only needs fresh
                            // configuration values can skip it.
                            if (bDoInitiPage == true)
                                InitialDataTabPages(m_aConf);
                        }
                    }
                    else
                    {
                        // The device returned an error instead of throwing, so its LastError code
                        // is put into the message.
                        MessageBox.Show("GetModuleConfig failed! (Error:" + m_adamSocket.Configuration().LastError.ToString() + ")",
                            "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        // The info panel and flags are left as they were when the read fails.
                        return false;
                    }
                    //Refresh module configuration end
                }
                else
                {
                    // Reached when there is no socket. The message uses the same text as a failed
                    // configuration read.
                    MessageBox.Show("GetModuleConfig failed! (Error:" + m_adamSocket.Configuration().LastError.ToString() + ")",
                        "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }
            }
            catch (Exception exp)
            {
                // Turns the download controls off, so a half-refreshed module cannot be used to
                // start a download.
                moduleInfoSetting.EnableDownload(false, false);

                // Unlike the device error branches, exceptions are shown with an information icon.
                MessageBox.Show(exp.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            // Reached only when the configuration read succeeded and no exception was thrown.
            return true;
        }

        #region Refresh function

        /// <summary>
        /// Reads the digital filter's minimum signal width and its enable flag without touching the
        /// UI. Both outputs are 0 and false unless the device read succeeds. The models 6124EI and
        /// 6124PN return false straight away without any device call.
        /// </summary>
        private bool RefreshDiSetting(out uint uiWidth, out bool bEnable)
        {
            uiWidth = 0;
            // Out parameters must be assigned before the early return below.
            bEnable = false;

            // These two models skip the filter query.
            if (m_aConf.GetModuleName() == "6124EI" || m_aConf.GetModuleName() == "6124PN")
                return false;

            //Refresh module configuration
            if (!m_adamSocket.Configuration().GetModuleConfig((int)m_idxID, out m_aConf))
                AppendStatusBarMesage("GetModuleConfig(Error:" + m_adamSocket.Modbus().LastError.ToString() + ") Failed! ");

            // The result of this call alone decides the return value.
            if (m_adamSocket.DigitalInput().GetDigitalFilterMiniSignalWidth((int)m_idxID, out uiWidth, out bEnable))
                return true;
            else
            {
                // The error text takes its code from the Modbus channel, not from Configuration().
                AppendStatusBarMesage("GetDigitalFilterMiniSignalWidth(Error:" + m_adamSocket.Modbus().LastError.ToString() + ") Failed! ");
                return false;
            }
        }
        /// <summary>
        /// Refreshes the DI settings control from the device and writes a minimum width back when
        /// the device reports an unusable filter. It does nothing when there is no DI page, no
        /// settings control, or the module is 6124EI or 6124PN.
        /// </summary>
        private void RefreshDiSetting()
        {
            uint uiWidth;
            // This initial value is overwritten by the out parameter of the read below.
            bool bEnable = true;

            // The DI page exists only for modules that have digital inputs, so the null check
            // guards the cast below.
            if (moduleInfoData_DI == null)
                return;
            if (m_aConf.GetModuleName() == "6124EI" || m_aConf.GetModuleName() == "6124PN")
                return;

            // A direct cast, so a settings control of another type throws InvalidCastException
            // here.
            SettingDI setting = (SettingDI)moduleInfoData_DI.SettingControl;

            if (setting != null)
            {
                //Refresh module configuration
                if (!m_adamSocket.Configuration().GetModuleConfig((int)m_idxID, out m_aConf))
                    AppendStatusBarMesage("GetModuleConfig(Error:" + m_adamSocket.Modbus().LastError.ToString() + ") Failed! ");

                // The UI first shows the values exactly as read. The correction below may then
                // replace them.
                if (m_adamSocket.DigitalInput().GetDigitalFilterMiniSignalWidth((int)m_idxID, out uiWidth, out bEnable))
                {
                    // The width is shown as a plain decimal string.
                    setting.RefreshDiFilter(bEnable, uiWidth.ToString());

                    //invalide value
                    if (bEnable == false || uiWidth < m_iDiFilterMin)
                    {
                        // A disabled filter, or a width below m_iDiFilterMin, is replaced by the
                        // minimum with the filter turned on. For example, with a minimum of 10 and
                        // a device width of 4, the method writes 10 and enabled.
                        if (m_adamSocket.DigitalInput().SetDigitalFilterMiniSignalWidth((int)m_idxID, (uint)m_iDiFilterMin, true))
                        {
                            // The UI is updated only after the write succeeds, so it matches the
                            // device.
                            setting.RefreshDiFilter(true, m_iDiFilterMin.ToString());
                            return;
                        }
                        else
                        {
                            // On a failed write the UI keeps showing the value that was read.
                            MessageBox.Show("Set default digital filter width failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                }
                else
                    AppendStatusBarMesage("GetDigitalFilterMiniSignalWidth(Error:" + m_adamSocket.Modbus().LastError.ToString() + ") Failed! ");
            }
        }

        /// <summary>
        /// Fills the counter settings control with the digital filter value and the frequency
        /// acquisition time. Each value shows "???" when its read fails. If no function slot is
        /// marked as counter frequency, the method returns without updating the control at all.
        /// </summary>
        private void RefreshCntSetting()
        {
            // The CNT page is used without a null check, unlike the DI refresh, so this method
            // expects moduleInfoData_CNT to exist.
            SettingCNT setting = (SettingCNT)moduleInfoData_CNT.SettingControl;

            if (setting != null)
            {
                // Placeholders shown for any value that cannot be read.
                string strFilter = "???";
                string strFreqAcqTime = "???";

                // Raw acquisition parameter before it is converted to the displayed unit.
                uint uiTemp = 0;

                //Counter Settings
                if (m_adamSocket.Counter().GetDigitalFilter((int)m_idxID, out m_iCntDigitalFilter))
                    strFilter = (m_iCntDigitalFilter / 10F).ToString();
                else
                    AppendStatusBarMesage("GetDigitalFilter(Error:" + m_adamSocket.Modbus().LastError.ToString() + ") Failed! ");


                // Reloads the five function type/parameter pairs into m_aConf.
                if (m_adamSocket.Configuration().GetModuleFunPara((int)m_idxID, m_aConf))
                {
                    // The first slot whose function type is 3 supplies the parameter. Later slots
                    // with type 3 are not checked.
                    if (m_aConf.byFunType_0 == 3) //Counter frequency
                        uiTemp = m_aConf.dwFunParam_0;
                    else if (m_aConf.byFunType_1 == 3)
                        uiTemp = m_aConf.dwFunParam_1;
                    else if (m_aConf.byFunType_2 == 3)
                        uiTemp = m_aConf.dwFunParam_2;
                    else if (m_aConf.byFunType_3 == 3)
                        uiTemp = m_aConf.dwFunParam_3;
                    else if (m_aConf.byFunType_4 == 3)
                        uiTemp = m_aConf.dwFunParam_4;
                    else
                        return;

                    // Integer division by 1000 drops the remainder. For example, 5000 gives 5 and
                    // 1999 gives 1.
                    uiTemp = (uiTemp / 1000);

                    // Kept in a field as well, so other code can reuse it without another device
                    // read.
                    m_iCntFreqAcqTime = (int)uiTemp;
                    strFreqAcqTime = uiTemp.ToString();
                }
                else
                {
                    // The message names GetModuleConfig even though the failing call is
                    // GetModuleFunPara.
                    m_strErr = "GetModuleConfig(Error:" + m_adamSocket.Modbus().LastError.ToString() + ") Failed! ";
                    AppendStatusBarMesage(m_strErr);
                }

                // Sends both strings at once. Either one may still be "???" when its read failed.
                setting.RefreshSetting(strFilter, strFreqAcqTime);
            }
        }
        /// <summary>
        /// Reads the local alarm configuration of every DO channel in I/O group idxType into
        /// parallel arrays, one entry per channel. The arrays are always allocated with
        /// HwIoTotal[idxType] entries. They are filled only when that group's type code is 2. A
        /// channel whose read fails keeps the array defaults (false or 0).
        /// </summary>
        private void RefreshDoAlarmSetting(int idxType, out bool[] o_bAlarmEnable, out bool[] o_bAutoReloadEn, out byte[] o_byAlarmType,
            out int[] o_iMappingCh, out uint[] o_uiLimitVal, out byte[] o_byDOBehavior, out uint[] o_uiPulseWidth)
        {
            // The channel count of the selected I/O group sizes every output array.
            int count = m_aConf.HwIoTotal[idxType];

            o_bAlarmEnable = new bool[count];
            o_bAutoReloadEn = new bool[count];
            o_byAlarmType = new byte[count];
            o_iMappingCh = new int[count];
            o_uiLimitVal = new uint[count];
            o_byDOBehavior = new byte[count];
            o_uiPulseWidth = new uint[count];

            // Only DO groups are queried. For other groups the caller gets arrays of defaults.
            if (m_aConf.HwIoType[idxType] == 2) //DO
            {
                bool bEnable;
                bool bAutoReload;
                byte byType;
                int iChannel;
                uint dwLimitVal;
                byte byDOBehavior;
                uint uiDOPulseWidth;

                for (int i = 0; i < count; ++i)
                {
                    // The packed config, pulse width and limit fields are cleared for each
                    // channel, but this overload does not repack them.
                    m_usAlarmsConfig[i] = 0;
                    m_uiDOPulseWidth[i] = 0;
                    m_uiAlarmLimitValue[i] = 0;

                    // One device request per channel, addressed by module slot and channel index.
                    if (m_adamSocket.Alarm().GetLocalAlarmConfiguration((int)m_idxID, i, out bEnable, out bAutoReload,
                        out byType, out iChannel, out dwLimitVal, out byDOBehavior, out uiDOPulseWidth))
                    {
                        o_bAlarmEnable[i] = bEnable;
                        o_bAutoReloadEn[i] = bAutoReload;
                        o_byAlarmType[i] = byType;
                        o_iMappingCh[i] = iChannel;
                        o_uiLimitVal[i] = dwLimitVal;
                        o_byDOBehavior[i] = byDOBehavior;
                        o_uiPulseWidth[i] = uiDOPulseWidth;
                    }
                    else
                    {
                        // The error is logged and the loop moves on, so later channels are still
                        // read.
                        m_strErr = "GetLocalAlarmConfiguration(Error:" + m_adamSocket.Modbus().LastError.ToString() + ") Failed! ";
                        AppendStatusBarMesage(m_strErr);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the DO page: range labels for each channel, then the alarm columns of the list
        /// view. It also packs each channel's alarm settings into m_usAlarmsConfig. It relies on
        /// m_usRanges from RefreshConfiguration and on the list view already having one row per DO
        /// channel.
        /// </summary>
        private void RefreshDoAlarmSetting()
        {
            SettingDOAlarm setting = (SettingDOAlarm)moduleInfoData_DO.SettingControl;

            // The labels are refreshed only when the setting control exists.
            for (int i = 0; setting != null && i < m_aConf.HwIoTotal[2]; i++)
            {
                // The range codes 0x1C3 and 0x1C7 pass true to the label refresh. Every other code
                // passes false. Both cases show the range name.
                if (m_usRanges[i] == 0x1C3 || m_usRanges[i] == 0x1C7)
                    setting.RefreshLabelnfo(true, AnalogInput.GetRangeName(m_usRanges[i]));
                else
                    setting.RefreshLabelnfo(false, AnalogInput.GetRangeName(m_usRanges[i]));
            }

            // All the work below, including the packed config update, happens only when the
            // settings control exists.
            if (setting != null)
            {
                bool bEnable;
                bool bAutoReload;
                byte byType;
                int iChannel;
                uint dwLimitVal;
                byte byDOBehavior;
                uint uiDOPulseWidth;

                // The column arrays are sized to the list view rows, not to the hardware count.
                // Each row index is also used as the channel index.
                string[] strAlarmType = new string[moduleInfoData_DO.DataListView.Items.Count];
                string[] strMappingCh = new string[moduleInfoData_DO.DataListView.Items.Count];
                string[] strLimitVal = new string[moduleInfoData_DO.DataListView.Items.Count];

                string[] strDOBehavior = new string[moduleInfoData_DO.DataListView.Items.Count];
                string[] strType = new string[moduleInfoData_DO.DataListView.Items.Count];
                for (int i = 0; i < moduleInfoData_DO.DataListView.Items.Count; ++i)
                {
                    // Cleared before the read, so a failed read leaves the packed value, limit and
                    // pulse width at zero.
                    m_usAlarmsConfig[i] = 0;
                    m_uiDOPulseWidth[i] = 0;
                    m_uiAlarmLimitValue[i] = 0;

                    if (m_adamSocket.Alarm().GetLocalAlarmConfiguration((int)m_idxID, i, out bEnable, out bAutoReload,
                        out byType, out iChannel, out dwLimitVal, out byDOBehavior, out uiDOPulseWidth))
                    {
                        // Packed layout: bit 0 is the alarm type, bit 2 is enable, the channel
                        // starts at bit 3, bit 6 is auto reload, and the DO behavior starts at bit
                        // 8. The parts are added, not ORed. For example, type 1, enabled, channel
                        // 2, auto reload on and behavior 3 give 1 + 4 + 16 + 64 + 768 = 853.
                        m_usAlarmsConfig[i] += (ushort)((byType & 0x01) * 1);
                        m_usAlarmsConfig[i] += (ushort)(iChannel << 3);
                        m_usAlarmsConfig[i] += (ushort)(byDOBehavior << 8);

                        // Limit and pulse width are stored even for a disabled alarm, while the
                        // columns below show "Disable".
                        m_uiAlarmLimitValue[i] = dwLimitVal;
                        m_uiDOPulseWidth[i] = uiDOPulseWidth;

                        // The enable and auto-reload bits are added only here, so a disabled alarm
                        // is packed without them.
                        if (bEnable == true)
                        {
                            m_usAlarmsConfig[i] += (ushort)(1 << 2);
                            strType[i] = "Alarm";
                            if (byType == 0)
                                strAlarmType[i] = "Low";
                            else if (byType == 1)
                                strAlarmType[i] = "High";
                            else
                                strAlarmType[i] = "???";

                            // The mapped counter is shown as "Cnt" plus its index, for example
                            // "Cnt2".
                            strMappingCh[i] = "Cnt" + iChannel.ToString();
                            if (bAutoReload == true)
                            {
                                m_usAlarmsConfig[i] += (ushort)(1 << 6);
                                strMappingCh[i] += "(AutoRL)";
                            }

                            strLimitVal[i] = dwLimitVal.ToString();

                            // Behaviors 2 and 3 add the pulse width straight after the text. For
                            // example, width 50 gives "PulseHi Width50".
                            if (byDOBehavior == 0)
                                strDOBehavior[i] = "Low Level";
                            else if (byDOBehavior == 1)
                                strDOBehavior[i] = "High Level";
                            else if (byDOBehavior == 2)
                                strDOBehavior[i] = "PulseLo Width" + uiDOPulseWidth.ToString();
                            else if (byDOBehavior == 3)
                                strDOBehavior[i] = "PulseHi Width" + uiDOPulseWidth.ToString();
                            else
                                strDOBehavior[i] = "???";
                        }
                        else
                        {
                            // A disabled alarm makes the channel a plain DO, and every alarm
                            // column says "Disable".
                            strType[i] = "DO";
                            strAlarmType[i] = "Disable";
                            strMappingCh[i] = "Disable";
                            strLimitVal[i] = "Disable";
                            strDOBehavior[i] = "Disable";
                        }
                    }
                    else
                    {
                        // Asterisks mark a channel whose read failed. strType is not set here, so
                        // its cell gets a null entry.
                        strAlarmType[i] = "*****";
                        strMappingCh[i] = "*****";
                        strLimitVal[i] = "*****";
                        strDOBehavior[i] = "*****";
                        m_strErr = "GetLocalAlarmConfiguration(Error:" + m_adamSocket.Modbus().LastError.ToString() + ") Failed! ";
                        AppendStatusBarMesage(m_strErr);
                    }
                }

                // Each column is written in one call from its own array, in the order of the
                // column indices.
                moduleInfoData_DO.UpdateDataListView(ModuleInfoData.IDX_COLUMN_TYPE, strType);
                moduleInfoData_DO.UpdateDataListView(ModuleInfoData.IDX_COLUMN_ALARMTYPE, strAlarmType);
                moduleInfoData_DO.UpdateDataListView(ModuleInfoData.IDX_COLUMN_MAPPINGCH, strMappingCh);
                moduleInfoData_DO.UpdateDataListView(ModuleInfoData.IDX_COLUMN_ALARMLIMIT, strLimitVal);
                moduleInfoData_DO.UpdateDataListView(ModuleInfoData.IDX_COLUMN_DOBEHAVIOR, strDOBehavior);
            }
        }
        //Counter
        private void RefreshCntGateSetting(int idxType, out bool[] o_bEnableCntGateSetting, out byte[] o_byGateActiveType,
       out byte[] o_byRetriggerMode, out int[] o_iMappingCh)
        {
            // Array size comes from the group's hardware channel count.
            int count = m_aConf.HwIoTotal[idxType];

            o_bEnableCntGateSetting = new bool[count];
            o_byGateActiveType = new byte[count];
            o_byRetriggerMode = new byte[count];
            o_iMappingCh = new int[count];

            // Only counter groups are queried. For any other group the arrays hold defaults.
            if (m_aConf.HwIoType[idxType] == 5) //Counter
            {
                bool bEnable;
                byte byType;
                byte byRetriggerMode;
                int iChannel;

                for (int i = 0; i < count; ++i)
                {
                    // The out parameters come back in the order enable, retrigger mode, active
                    // type, mapped channel. That differs from the order of this method's own
                    // outputs.
                    if (m_adamSocket.Counter().GetLocalGateConfiguration((int)m_idxID, i, out bEnable, out byRetriggerMode, out byType, out iChannel))
                    {
                        o_bEnableCntGateSetting[i] = bEnable;
                        o_byRetriggerMode[i] = byRetriggerMode;
                        o_byGateActiveType[i] = byType;
                        o_iMappingCh[i] = iChannel;
                    }
                    else
                    {
                        m_strErr = "GetLocalGateConfiguration(Error:" + m_adamSocket.Modbus().LastError.ToString() + ") Failed! ";
                        AppendStatusBarMesage(m_strErr);
                    }
                    // The pause runs after each channel, whether its read succeeded or failed.
                    System.Threading.Thread.Sleep(20);
                }
            }
        }
        /// <summary>
        /// Fills the gate columns of the counter list view and writes the gate settings into the
        /// high byte of m_usCNTConfig. RefreshCntCountMode keeps that high byte and writes only the
        /// low byte, so the two methods can run in either order.
        /// </summary>
        private void RefreshCntGateSetting()
        {
            // The cast on a null value yields null, so this works only as a test that the counter
            // page has a settings control.
            if ((SettingCNT)moduleInfoData_CNT.SettingControl != null)
            {
                bool bEnable;
                byte byType;
                byte byRetriggerMode;
                int iChannel;

                // One entry per list view row. The row index is also used as the counter channel
                // index.
                string[] strGateActType = new string[moduleInfoData_CNT.DataListView.Items.Count];
                string[] strRetrigger = new string[moduleInfoData_CNT.DataListView.Items.Count];
                string[] strMappingCh = new string[moduleInfoData_CNT.DataListView.Items.Count];

                for (int i = 0; i < moduleInfoData_CNT.DataListView.Items.Count; ++i)
                {
                    if (m_adamSocket.Counter().GetLocalGateConfiguration((int)m_idxID, i, out bEnable, out byRetriggerMode, out byType, out iChannel))
                    {
                        // High byte = mapped channel × 32 + enable × 16 + retrigger × 4 + active
                        // type. For example, channel 1, enabled, retrigger 1 and type 3 give 55,
                        // and 55 × 256 = 14080 (0x3700).
                        UInt16 usTmp = (UInt16)((iChannel * 32 + Convert.ToUInt16(bEnable) * 16 + byRetriggerMode * 4 + byType) * 256);
                        // Keeps the low byte, which belongs to the count mode, and replaces the
                        // high byte.
                        m_usCNTConfig[i] = (UInt16)((m_usCNTConfig[i] & 0x00FF) + usTmp);

                        // Odd-numbered channels show asterisks unless their range code is 450,
                        // 451, 455 or 456. Their packed config is still updated above before the
                        // skip.
                        if (m_usRanges[i] != 450 &&
                            m_usRanges[i] != 451 &&
                            m_usRanges[i] != 455 &&
                            m_usRanges[i] != 456 && i % 2 == 1)
                        {
                            strRetrigger[i] = "*****";
                            strGateActType[i] = "*****";
                            strMappingCh[i] = "*****";
                            // The continue also skips the pause at the end of the loop body, so
                            // skipped channels are read without the 20 ms wait.
                            continue;
                        }

                        // Mode and type names are shown only for enabled gates. Any value outside
                        // the known codes shows "???".
                        if (bEnable == true)
                        {
                            if (byRetriggerMode == 0)
                                strRetrigger[i] = "Non-Retrigger";
                            else if (byRetriggerMode == 1)
                                strRetrigger[i] = "Retrigger";
                            else if (byRetriggerMode == 2)
                                strRetrigger[i] = "Edge Start";
                            else
                                strRetrigger[i] = "???";

                            if (byType == 0)
                                strGateActType[i] = "Low level";
                            else if (byType == 1)
                                strGateActType[i] = "Falling edge";
                            else if (byType == 2)
                                strGateActType[i] = "High level";
                            else if (byType == 3)
                                strGateActType[i] = "Rising edge";
                            else
                                strGateActType[i] = "???";

                            // The mapped gate is shown as "Gate" plus its index, for example
                            // "Gate1".
                            strMappingCh[i] = "Gate" + iChannel.ToString();
                        }
                        else
                        {
                            strGateActType[i] = "Disable";
                            strRetrigger[i] = "Disable";
                            strMappingCh[i] = "Disable";
                        }
                    }
                    else
                    {
                        // A failed read shows asterisks in all three gate columns and logs the
                        // Modbus error.
                        strGateActType[i] = "*****";
                        strRetrigger[i] = "*****";
                        strMappingCh[i] = "*****";
                        m_strErr = "GetLocalGateConfiguration(Error:" + m_adamSocket.Modbus().LastError.ToString() + ") Failed! ";
                        AppendStatusBarMesage(m_strErr);
                    }

                    // Paces the next per-channel request by 20 ms.
                    System.Threading.Thread.Sleep(20);
                }

                // The retrigger mode goes into the column named GATESETTING.
                moduleInfoData_CNT.UpdateDataListView(ModuleInfoData.IDX_COLUMN_GATESETTING, strRetrigger);
                moduleInfoData_CNT.UpdateDataListView(ModuleInfoData.IDX_COLUMN_GATEACTTYPE, strGateActType);
                moduleInfoData_CNT.UpdateDataListView(ModuleInfoData.IDX_COLUMN_MAPPINGCH, strMappingCh);
            }
        }
        /// <summary>
        /// Reads each counter channel's repeat flag and reload flag in group idxType into two
        /// arrays. They are filled only when the group type code is 5. Channels whose read fails
        /// stay false. There is a 20 ms pause after every channel.
        /// </summary>
        private void RefreshCntCountMode(int idxType, out bool[] o_bOnceRepeat, out bool[] o_bReloadIniti)
        {
            // Both arrays always have the group's hardware channel count.
            int count = m_aConf.HwIoTotal[idxType];

            o_bOnceRepeat = new bool[count];
            o_bReloadIniti = new bool[count];

            // Groups of any other type return all-false arrays.
            if (m_aConf.HwIoType[idxType] == 5) //Counter
            {
                bool bCntRepeat;
                bool bReload;

                for (int i = 0; i < count; ++i)
                {
                    // The first flag is repeat versus once. The second chooses between reloading
                    // to the startup value and reloading to zero.
                    if (m_adamSocket.Counter().GetCntTypeConfiguration((int)m_idxID, i, out bCntRepeat, out bReload))
                    {
                        o_bOnceRepeat[i] = bCntRepeat;
                        o_bReloadIniti[i] = bReload;
                    }
                    else
                    {
                        // The message names GetCntConfiguration, while the call is
                        // GetCntTypeConfiguration.
                        m_strErr = "GetCntConfiguration(Error:" + m_adamSocket.Modbus().LastError.ToString() + ") Failed! ";
                        AppendStatusBarMesage(m_strErr);
                    }
                    // Waits 20 ms before the next channel's request.
                    System.Threading.Thread.Sleep(20);
                }
            }
        }
        /// <summary>
        /// Fills the count-mode column of the counter list view and writes the mode bits into the
        /// low byte of m_usCNTConfig. It uses the same odd-channel hiding rule as the gate refresh.
        /// </summary>
        private void RefreshCntCountMode()
        {
            // A null check on the settings control, done through a cast as in the gate refresh.
            if ((SettingCNT)moduleInfoData_CNT.SettingControl != null)
            {
                bool bCntRepeat;
                bool bReload;

                string[] strCountMode = new string[moduleInfoData_CNT.DataListView.Items.Count];

                for (int i = 0; i < moduleInfoData_CNT.DataListView.Items.Count; ++i)
                {
                    if (m_adamSocket.Counter().GetCntTypeConfiguration((int)m_idxID, i, out bCntRepeat, out bReload))
                    {
                        // Low byte = repeat × 2 + reload. For example, repeat with reload to
                        // startup gives 3, and once with reload to zero gives 0.
                        UInt16 usTmp = (UInt16)(Convert.ToUInt16(bCntRepeat) * 2 + Convert.ToUInt16(bReload));
                        // Keeps the high byte written by the gate refresh and replaces only the
                        // mode bits.
                        m_usCNTConfig[i] = (UInt16)((m_usCNTConfig[i] & 0xFF00) + usTmp);

                        // Odd-numbered channels are hidden unless their range code is 450, 451,
                        // 455 or 456. The continue also skips the 20 ms pause.
                        if (m_usRanges[i] != 450 &&
                            m_usRanges[i] != 451 &&
                            m_usRanges[i] != 455 &&
                            m_usRanges[i] != 456 && i % 2 == 1)
                        {
                            strCountMode[i] = "*****";
                            continue;
                        }

                        // The two flags are joined with a double slash, for example
                        // "Repeat//ReloadToZero".
                        if (bCntRepeat == true)
                            strCountMode[i] = "Repeat";
                        else
                            strCountMode[i] = "Once";

                        if (bReload == true)
                            strCountMode[i] += "//ReloadToStartup";
                        else
                            strCountMode[i] += "//ReloadToZero";
                    }
                    else
                    {
                        // A failed read shows asterisks and logs the Modbus error.
                        strCountMode[i] = "*****";
                        m_strErr = "GetCntConfiguration(Error:" + m_adamSocket.Modbus().LastError.ToString() + ") Failed! ";
                        AppendStatusBarMesage(m_strErr);
                    }
                    System.Threading.Thread.Sleep(20);
                }

                // Only this one column is replaced. The gate columns stay as they were.
                moduleInfoData_CNT.UpdateDataListView(ModuleInfoData.IDX_COLUMN_COUNTTYPE, strCountMode);
            }
        }

        /// <summary>
        /// Shows the analog input integration setting. The parameter of the first function slot
        /// whose type is 2 is turned into an integration index. If no slot has type 2, nothing is
        /// updated.
        /// </summary>
        private void RefreshAiSetting()
        {
            uint uiValue;
            // The same direct cast as the other refreshes, so a control of another type throws
            // here.
            SettingAI setting = (SettingAI)moduleInfoData_AI.SettingControl;

            if (setting != null)
            {
                if (m_adamSocket.Configuration().GetModuleFunPara((int)m_idxID, m_aConf))
                {
                    // Slots are checked in order 0 to 4, and the first type-2 slot wins.
                    if (m_aConf.byFunType_0 == 2) //AI
                        uiValue = m_aConf.dwFunParam_0;
                    else if (m_aConf.byFunType_1 == 2)
                        uiValue = m_aConf.dwFunParam_1;
                    else if (m_aConf.byFunType_2 == 2)
                        uiValue = m_aConf.dwFunParam_2;
                    else if (m_aConf.byFunType_3 == 2)
                        uiValue = m_aConf.dwFunParam_3;
                    else if (m_aConf.byFunType_4 == 2)
                        uiValue = m_aConf.dwFunParam_4;
                    else
                        return;

                    // Only the low 8 bits of the parameter are passed. For example, 0x0105 becomes
                    // 5. The index is looked up for the Apax5000 type even when the form is
                    // showing a 6100 module.
                    m_iIntegrationIndex = AnalogInput.GetIntegrationIndex(AdamType.Apax5000, (byte)uiValue);
                    // The index is also kept in m_iIntegrationIndex for other code on the form.
                    setting.RefreshIntegration(m_iIntegrationIndex);
                }
                else
                {
                    // The function parameter read failed, so the integration shown is left
                    // unchanged.
                    AppendStatusBarMesage("GetModuleConfig (Err : " + m_adamSocket.Modbus().LastError.ToString() + ") Failed! ");
                }
            }
        }
        #endregion

        #region Serial ComPort
        /// <summary>
        /// Handles the COM port page's set request. A port number from 1 up to the collection's
        /// length writes only that port, using its own entry. Any other number, such as 0, writes
        /// the first entry's parameters to ports 1 to 4. Every failed port is reported in one
        /// message. The page is re-read only when all writes succeed.
        /// </summary>
        private void SettingComPort_SetComPortParametersClick(int comPortNum, SettingSerialComPort.ComPortParameters[] comPortParametersCollection)
        {
            // The fixed port list used for the write-all case.
            int[] intComPortNum_ary = new int[] { 1, 2, 3, 4 };
            List<String> strErrorComPortNum = new List<string>();

            // CheckControllable decides whether writes are allowed. If it returns false, nothing
            // is sent.
            if (!CheckControllable())
                return;

            // The upper bound is the collection length, so comPortNum - 1 is a valid index in this
            // branch.
            if (comPortNum > 0 && comPortNum <= comPortParametersCollection.Length)
            {
                if (!SetSerialComPortSetting(m_idxID, comPortNum, comPortParametersCollection[comPortNum - 1]))
                    strErrorComPortNum.Add(comPortNum.ToString());
            }
            else
            {
                foreach (int i in intComPortNum_ary)
                {
                    // Every port gets the same parameters taken from index 0.
                    if (!SetSerialComPortSetting(m_idxID, i, comPortParametersCollection[0]))
                        strErrorComPortNum.Add(i.ToString());
                }
            }

            if (strErrorComPortNum.Count > 0)
            {
                // Failed ports are listed by number. For example, failures on 2 and 4 show "[ 2, 4
                // ]".
                string strErrorNum = string.Join(", ", strErrorComPortNum.ToArray());

                MessageBox.Show(@"Set COM port [ " + strErrorNum + @" ] parameters failed!", @"Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // After any failure the method returns here, before the refresh, so the page keeps
                // showing the values that were entered.
                return;
            }
            else
                MessageBox.Show(@"Set COM port parameters done!", @"Information", MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Reads the ports back, so the page shows what the device stored.
            RefreshSerialComPortSetting();
        }
        /// <summary>
        /// ReInitial "COM Port" Information page.
        /// </summary>
        private void RefreshSerialComPortSetting()
        {
            // Stops redrawing of the tab control while the page is rebuilt. Each exit from this
            // method must call LockWindowUpdate(0) to release it.
            ClassBasicFcn.LockWindowUpdate(tabControlMain.Handle.ToInt32());

            // Without a COM port page there is nothing to refresh. The lock is released before
            // returning.
            if (moduleInfoData_ComPort == null)
            {
                ClassBasicFcn.LockWindowUpdate(0);
                return;
            }

            // One parameter entry and one TCP port per COM port the page reports.
            SettingSerialComPort.ComPortParameters[] o_comPortParametersCollection = new SettingSerialComPort.ComPortParameters[moduleInfoData_ComPort.ComPortNumTotal];
            int[] o_tcpPortMappingAry = new int[moduleInfoData_ComPort.ComPortNumTotal];

            // Ports are numbered from 1, and array slots from 0. Each read opens and closes its
            // own UDP connection.
            for (int i = 1; i <= moduleInfoData_ComPort.ComPortNumTotal; i++)
                GetSerialComPortSetting((int)m_idxID, i, out o_comPortParametersCollection[i - 1]);

            // This replaces the array allocated above with a new four-entry array.
            GetSerialComPortTcpPortMapping((int)m_idxID, out o_tcpPortMappingAry);

            moduleInfoData_ComPort.ComPortParametersCollection = o_comPortParametersCollection;
            moduleInfoData_ComPort.SerialComPortTcpPortMappingAry = o_tcpPortMappingAry;
            // The page redraws from the two collections assigned just before, so they must be set
            // first.
            moduleInfoData_ComPort.RefreshComPortParametersCollection();

            ClassBasicFcn.LockWindowUpdate(0);
        }
        /// <summary>
        /// Get TCP port of COM port.
        /// </summary>
        /// <param name="i_intSlotId">Slot (Array index) of module (0~7).</param>
        /// <param name="o_tcpPortMappingAry">TCP port map to COM port.[0~3].</param>
        /// <returns>Return [true] if get TCP port succeeded, otherwise [false].</returns>
        private bool GetSerialComPortTcpPortMapping(int i_intSlotId, out int[] o_tcpPortMappingAry)
        {
            bool ok = false;
            o_tcpPortMappingAry = new int[4];

            if (adamUDP.Connect(m_IPAddress, System.Net.Sockets.ProtocolType.Udp, ASCII_CMD_UDP_PORT))
            {
                // Timeouts are set on each new connection, after connecting and before the
                // request.
                adamUDP.SetTimeout(m_iConnectTimeout, m_iSendTimeout, m_iRecvTimeout);
                ok = adamUDP.Configuration().GetModuleCOMTcpPortMapping(i_intSlotId, out o_tcpPortMappingAry);
            }
            else
            {
                MessageBox.Show(@"Failed to connect module!", @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);//Error
                ok = false;
            }
            // Disconnect is called whether or not the connection succeeded, so no connection stays
            // open between calls.
            adamUDP.Disconnect();

            return ok;
        }
        /// <summary>
        /// Set communication parameters of COM port.
        /// </summary>
        /// <param name="i_intSlotId">Slot (Array index) of module (0~7).</param>
        /// <param name="i_intComPortNum">Com port 1~4.</param>
        /// <param name="i_comPortParameters">Communication parameters.</param>
        /// <returns>Return [true] if set communication parameters succeeded, otherwise [false].</returns>
        private bool SetSerialComPortSetting(int i_intSlotId, int i_intComPortNum, SettingSerialComPort.ComPortParameters i_comPortParameters)
        {
            bool ok = false;
            // The values are copied into local ints in the order SetModuleCOMConfig expects them.
            int intBaudRate = i_comPortParameters.BaudRate;
            int intDataBits = i_comPortParameters.DataBit;
            int intStopBits = i_comPortParameters.StopBit;
            int intParity = i_comPortParameters.Parity;
            int intFlowControl = i_comPortParameters.FlowControl;

            if (adamUDP.Connect(m_IPAddress, System.Net.Sockets.ProtocolType.Udp, ASCII_CMD_UDP_PORT))
            {
                adamUDP.SetTimeout(m_iConnectTimeout, m_iSendTimeout, m_iRecvTimeout);
                ok = adamUDP.Configuration().SetModuleCOMConfig(i_intSlotId, i_intComPortNum, intBaudRate, intDataBits, intStopBits, intParity, intFlowControl);
            }
            else
            {
                i_comPortParameters.StatusMsg = @"Write ComPort Config : Failed to connect module!";
                ok = false;
            }

            // Closes the connection on both paths, the same way as the read methods.
            adamUDP.Disconnect();

            return ok;
        }
        /// <summary>
        /// Get communication parameters of COM port.
        /// </summary>
        /// <param name="i_intSlotId">Slot (Array index) of module (0~7).</param>
        /// <param name="i_intComPortNum">Com port 1~4.</param>
        /// <param name="o_comPortParameters">Communication parameters.</param>
        /// <returns>Return [true] if get communication parameters succeeded, otherwise [false].</returns>
        private bool GetSerialComPortSetting(int i_intSlotId, int i_intComPortNum, out SettingSerialComPort.ComPortParameters o_comPortParameters)
        {
            // 255 is the value left in every field when nothing is read from the device.
            int intReadDefault = 255;
            bool ok = false;

            // Slot and port number are set at creation and do not depend on the read result.
            o_comPortParameters = new SettingSerialComPort.ComPortParameters(i_intSlotId, i_intComPortNum,
                                  intReadDefault, intReadDefault, intReadDefault, intReadDefault, intReadDefault);

            if (adamUDP.Connect(m_IPAddress, System.Net.Sockets.ProtocolType.Udp, ASCII_CMD_UDP_PORT))
            {
                adamUDP.SetTimeout(m_iConnectTimeout, m_iSendTimeout, m_iRecvTimeout);

                int intBaudRate;
                int intDataBits;
                int intStopBits;
                int intParity;
                int intFlowControl;

                // The parameters are copied only when this call reports success.
                ok = adamUDP.Configuration().GetModuleCOMConfig(i_intSlotId, i_intComPortNum, out intBaudRate, out intDataBits, out intStopBits, out intParity, out intFlowControl);
                if (ok)
                {
                    o_comPortParameters.BaudRate = intBaudRate;
                    o_comPortParameters.DataBit = intDataBits;
                    o_comPortParameters.StopBit = intStopBits;
                    o_comPortParameters.Parity = intParity;
                    o_comPortParameters.FlowControl = intFlowControl;

                    // StatusFlag is true only on this path.
                    o_comPortParameters.StatusFlag = true;

                    ok = true;
                }
                else
                {
                    // The UDP client's LastError code is stored as the status text.
                    o_comPortParameters.StatusMsg = adamUDP.LastError.ToString();
                    o_comPortParameters.StatusFlag = false;

                    ok = false;
                }
            }
            else
            {
                // A failed connection also sets a status text. StatusFlag keeps whatever value the
                // constructor gave it.
                o_comPortParameters.StatusMsg = @"Read ComPort Config : Failed to connect module!";//Error
                ok = false;
            }

            // Disconnect is called on every path, as in the other COM port methods.
            adamUDP.Disconnect();

            return ok;
        }

        #endregion
    }
}
