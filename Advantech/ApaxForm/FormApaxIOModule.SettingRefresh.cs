/*
 * Reads an APAX module's current settings back through m_adamCtl for the module at m_idxID and
 * pushes them into the setting controls and channel list views on the form. The methods share form
 * state: m_aConf holds the last module configuration read, m_usRanges the per-channel range or
 * mode codes, and m_uiChMask/m_bChMask the channel enable bits. RefreshRanges reloads m_aConf and
 * m_usRanges and, on the counter tab, calls RefreshCntStartupValues itself. The safety and startup
 * refreshes scale or format values with m_usRanges, so ranges for the current configuration should
 * be loaded before them. Device read failures are reported through AppendStatusBarMesage, and the
 * bool-returning methods catch any exception and return false.
 */
using System;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.IOUserCtl;
using Advantech.AdamForm;
namespace Advantech.ApaxForm
{
    public partial class FormApaxIOModule : Form
    {
        #region Private functions

        /// <summary>
        /// Reloads the module configuration, finds the function slot holding the input-integration
        /// function, and shows its parameter as a list index in the AI setting control. Calling it
        /// replaces m_aConf as a side effect, which later methods read.
        /// </summary>
        private void RefreshAiSetting()
        {
            int intIntegration;
            uint dwFunParam;
            // A null SettingControl skips the whole refresh; a control of another type makes the
            // cast throw, and this method does not catch it.
            SettingAI setting = (SettingAI)moduleInfoData_AI.SettingControl;
            if (setting != null)
            {
                if (m_adamCtl.Configuration().GetModuleConfig(m_idxID, out m_aConf))
                {
                    // Slots are checked in order 0 to 4 and the first match wins, so if two slots
                    // hold the integration function the lower-numbered one is used. If no slot
                    // matches, the method returns and leaves the control unchanged.
                    if (m_aConf.byFunType_0 == (int)ApaxFun._InputIntegration)
                    {
                        dwFunParam = m_aConf.dwFunParam_0;
                    }
                    else if (m_aConf.byFunType_1 == (int)ApaxFun._InputIntegration)
                    {
                        dwFunParam = m_aConf.dwFunParam_1;
                    }
                    else if (m_aConf.byFunType_2 == (int)ApaxFun._InputIntegration)
                    {
                        dwFunParam = m_aConf.dwFunParam_2;
                    }
                    else if (m_aConf.byFunType_3 == (int)ApaxFun._InputIntegration)
                    {
                        dwFunParam = m_aConf.dwFunParam_3;
                    }
                    else if (m_aConf.byFunType_4 == (int)ApaxFun._InputIntegration)
                    {
                        dwFunParam = m_aConf.dwFunParam_4;
                    }
                    else
                    {
                        return;
                    }

                    // Only the low byte of the parameter is passed; for example 0x0102 becomes
                    // 0x02 before the lookup.
                    intIntegration = AnalogInput.GetIntegrationIndex(AdamType.Apax5000, (byte)dwFunParam);
                    setting.RefreshIntegration(intIntegration);
                }
                else
                {
                    AppendStatusBarMesage("GetModuleConfig(Error:" + m_adamCtl.Configuration().ApiLastError + ") Failed! ");
                }
            }
        }

        /// <summary>
        /// Reads the burnout enable mask and/or the burnout value, caching them in m_uiBurnoutMask
        /// and m_uiBurnoutVal. The result reflects only the last read attempted: with both flags
        /// set, a failed mask read followed by a good value read returns true. With both flags
        /// false it returns false.
        /// </summary>
        private bool RefreshBurnoutSetting(bool bUpdateBurnFun, bool bUpdateBurnVal)
        {
            try
            {
                bool bRetVal = false;

                // The wait form runs on its own thread so it can show while the blocking reads
                // below run; this thread is started but not joined here.
                System.Threading.Thread ThreadShowWatingForm = new System.Threading.Thread(new System.Threading.ThreadStart(new ThreadFormWait("Waiting", "Waiting refresh IO modules information", 2500, false).InvockFormWait));
                ThreadShowWatingForm.Start();

                if (bUpdateBurnFun)
                {
                    uint byRetVal = 0;
                    if (!m_adamCtl.AnalogInput().GetBurnoutFunEnable(m_idxID, out byRetVal))
                    {
                        bRetVal = false;
                    }
                    else
                    {
                        bRetVal = true;
                        // The mask is only cached here; unlike the value below, it is not pushed
                        // to the setting control.
                        m_uiBurnoutMask = byRetVal;
                    }

                    // This one-second pause runs whether the mask read succeeded or not, and it
                    // delays the value read that may follow.
                    System.Threading.Thread.Sleep(1000);
                }

                if (bUpdateBurnVal)
                {
                    uint byRetVal = 0;
                    if (!m_adamCtl.AnalogInput().GetBurnoutValue(m_idxID, out byRetVal))
                    {
                        bRetVal = false;
                    }
                    else
                    {
                        bRetVal = true;
                        m_uiBurnoutVal = byRetVal;
                        ((SettingAI)moduleInfoData_AI.SettingControl).RefreshBurnoutValue(m_uiBurnoutVal);
                    }
                }

                return bRetVal;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the AI sample rate and converts it to the selection index for the setting control,
        /// based on the module name from m_aConf. m_aConf must already hold a configuration read
        /// from the module.
        /// </summary>
        private void RefreshAiSampleRate()
        {
            // -1 means a known module reported a rate outside its table; -2 is set below for a
            // module name with no table.
            int intSampleRateIdx = -1;
            uint uiSampleRate;
            SettingAI setting = (SettingAI)moduleInfoData_AI.SettingControl;
            if (setting != null)
            {
                if (m_adamCtl.AnalogInput().GetSampleRate(m_idxID, out uiSampleRate))
                {
                    string strName = m_aConf.GetModuleName();
                    // Worked cases: "5017" reporting 10 gives index 1, "5017H" reporting 1000
                    // gives index 1, "5017H" reporting 10 leaves -1, and any other name gives -2.
                    switch (strName)
                    {
                        case "5017":
                            {
                                if (uiSampleRate == 1)
                                    intSampleRateIdx = 0;
                                else if (uiSampleRate == 10)
                                    intSampleRateIdx = 1;
                                break;
                            }
                        case "5017H":
                            {
                                if (uiSampleRate == 100)
                                    intSampleRateIdx = 0;
                                else if (uiSampleRate == 1000)
                                    intSampleRateIdx = 1;
                                break;
                            }
                        default:
                            {
                                intSampleRateIdx = -2;
                                break;
                            }
                    }
                    

                    if (intSampleRateIdx >= 0)
                    {
                        setting.RefreshSampleRate(intSampleRateIdx);
                    }
                    else
                    {
                        // Negative indices are shown in the status bar as the error code, so -1
                        // and -2 can be told apart.
                        AppendStatusBarMesage("GetSampleRate Index (Err : " + intSampleRateIdx.ToString() + ") Failed! ");
                    }
                }
                else
                {
                    // This path reports m_adamCtl.LastError, not the Configuration object's
                    // ApiLastError used elsewhere.
                    AppendStatusBarMesage("GetSampleRate (Err : " + m_adamCtl.LastError.ToString() + ") Failed! ");
                }
            }
        }

        /// <summary>
        /// Reloads the configuration and refreshes the range or mode columns of the list view for
        /// the selected tab, chosen by the tab's text. It returns true only when the configuration
        /// read succeeds and that tab's list view exists.
        /// </summary>
        private bool RefreshRanges()
        {
            try
            {
                string[] strCountingValues;
                string[] strModeValues;
                // Selected tab index minus one picks the tab's entry in m_idxHwIoList. The count
                // comes from m_aConf before it is reloaded below, so it reflects the previously
                // loaded configuration. An out-of-range index throws and is caught, returning
                // false.
                int intChannels = m_aConf.HwIoTotal[(int)m_idxHwIoList[tabControlMain.SelectedIndex - 1]];

                if (tabControlMain.TabPages[tabControlMain.SelectedIndex] == tpModuleInfo)
                {
                    return false;
                }

                else if (tabControlMain.TabPages[tabControlMain.SelectedIndex].Text == _HardwareIOType._HARDWARE_AI.ToString())
                {
                    if (m_adamCtl.Configuration().GetModuleConfig(m_idxID, out m_aConf))
                    {
                        m_usRanges = m_aConf.wChRange;
                        m_uiChMask = m_aConf.dwChMask;

                        // Expands the channel bit mask into booleans; for example mask 0x5 sets
                        // channels 0 and 2 true and channel 1 false. The loop runs over
                        // m_bChMask's length, not the channel count.
                        for (int i = 0; i < m_bChMask.Length; i++)
                        {
                            m_bChMask[i] = ((m_uiChMask & (1 << i)) > 0);
                        }

                        if (moduleInfoData_AI != null)
                        {
                            // One range name per channel; m_usRanges must hold at least
                            // intChannels entries or the caught exception returns false.
                            string[] strRanges = new string[intChannels];
                            for (int i = 0; i < strRanges.Length; i++)
                            {
                                strRanges[i] = AnalogInput.GetRangeName(m_usRanges[i]);
                            }
                            moduleInfoData_AI.UpdateDataListView(ModuleInfoData.IDX_COLUMN_RANGE, strRanges);
                        }
                        else
                        {
                            return false;
                        }

                        return true;
                    }
                    else
                    {
                        AppendStatusBarMesage("GetModuleConfig(Error:" + m_adamCtl.Configuration().ApiLastError + ") Failed! ");
                    }
                }

                else if (tabControlMain.TabPages[tabControlMain.SelectedIndex].Text == _HardwareIOType._HARDWARE_AO.ToString())
                {
                    if (m_adamCtl.Configuration().GetModuleConfig(m_idxID, out m_aConf))
                    {
                        m_usRanges = m_aConf.wChRange;

                        if (moduleInfoData_AO != null)
                        {
                            // Same conversion as the AI branch but with the AO range table; the
                            // channel mask is not reloaded on this tab.
                            string[] strRanges = new string[intChannels];
                            for (int i = 0; i < strRanges.Length; i++)
                            {
                                strRanges[i] = AnalogOutput.GetRangeName(m_usRanges[i]);
                            }
                            moduleInfoData_AO.UpdateDataListView(ModuleInfoData.IDX_COLUMN_RANGE, strRanges);
                        }
                        else
                        {
                            return false;
                        }

                        return true;
                    }
                    else
                    {
                        AppendStatusBarMesage("GetModuleConfig(Error:" + m_adamCtl.Configuration().ApiLastError + ") Failed! ");
                    }
                }

                else if (tabControlMain.TabPages[tabControlMain.SelectedIndex].Text == _HardwareIOType._HARDWARE_CNT.ToString())
                {
                    if (m_adamCtl.Configuration().GetModuleConfig(m_idxID, out m_aConf))
                    {
                        // A shorter wait form than the burnout refresh covers the counter refresh,
                        // which makes several more device reads below.
                        System.Threading.Thread ThreadShowWatingForm = new System.Threading.Thread(new System.Threading.ThreadStart(new ThreadFormWait("Waiting", "Waiting refresh IO modules information", 1000, false).InvockFormWait));
                        ThreadShowWatingForm.Start();

                        m_usRanges = m_aConf.wChRange;
                        m_uiChMask = m_aConf.dwChMask;

                        for (int i = 0; i < m_bChMask.Length; i++)
                        {
                            m_bChMask[i] = ((m_uiChMask & (1 << i)) > 0);
                        }

                        if (moduleInfoData_CNT != null)
                        {
                            strCountingValues = new string[intChannels];
                            strModeValues = new string[intChannels];
                            
                            // Channels are labelled in even/odd pairs. An even channel gets [P]
                            // for PulseDir, [U] for UpDown or [A] for any AB-phase mode. An odd
                            // channel gets [D] for the first two or [B] for AB-phase. Other modes
                            // get no suffix.
                            for (int i = 0; i < strModeValues.Length; i++)
                            {
                                strModeValues[i] = Counter.GetModeName(m_usRanges[i]);
                                if (i % 2 == 0)
                                {
                                    if (m_usRanges[i] == (int)_CounterMode.PulseDir)
                                        strModeValues[i] += "[P]";
                                    else if (m_usRanges[i] == (int)_CounterMode.UpDown)
                                        strModeValues[i] += "[U]";
                                    else if ((m_usRanges[i] == (int)_CounterMode.AbPhase1X) || (m_usRanges[i] == (int)_CounterMode.AbPhase2X) || (m_usRanges[i] == (int)_CounterMode.AbPhase4X))
                                        strModeValues[i] += "[A]";
                                }
                                else
                                {
                                    if (m_usRanges[i] == (int)_CounterMode.PulseDir)
                                        strModeValues[i] += "[D]";
                                    else if (m_usRanges[i] == (int)_CounterMode.UpDown)
                                        strModeValues[i] += "[D]";
                                    else if ((m_usRanges[i] == (int)_CounterMode.AbPhase1X) || (m_usRanges[i] == (int)_CounterMode.AbPhase2X) || (m_usRanges[i] == (int)_CounterMode.AbPhase4X))
                                        strModeValues[i] += "[B]";
                                }
                                
                            }

                            // A set mask bit shows "Start". Otherwise an odd channel in a mode
                            // other than Up, Frequency, Down or PulseWidth shows "*****", and
                            // everything else shows "Stop". For example, channel 1 in UpDown with
                            // its bit clear shows "*****", and in Up mode it shows "Stop".
                            for (int i = 0; i < strCountingValues.Length; i++)
                            {
                                if (m_bChMask[i])
                                {
                                    strCountingValues[i] = "Start";
                                }
                                else if (((m_usRanges[i] != (int)_CounterMode.Up)
                                    && (m_usRanges[i] != (int)_CounterMode.Frequency)
                                    && (m_usRanges[i] != (int)_CounterMode.Down)
                                    && (m_usRanges[i] != (int)_CounterMode.PulseWidth)
                                    && (i % 2 == 1)))
                                {
                                    strCountingValues[i] = "*****";
                                }
                                else
                                {
                                    strCountingValues[i] = "Stop";
                                }
                            }

                            // Both columns are written before the dependent refreshes so they read
                            // the same reloaded configuration.
                            moduleInfoData_CNT.UpdateDataListView(ModuleInfoData.IDX_COLUMN_COUNTING, strCountingValues);
                            moduleInfoData_CNT.UpdateDataListView(ModuleInfoData.IDX_COLUMN_MODE, strModeValues);
                            RefreshCntCountMode();
                            RefreshCntGateSetting();
                            RefreshCntStartupValues();
                            // The selection handler re-runs for the selected row so the detail
                            // view matches the reloaded data; -1 means no row is selected.
                            if (moduleInfoData_CNT.SelectedListIndex != -1) moduleInfoData_LvChInfo_SelectedIndexChanged(moduleInfoData_CNT.SelectedListIndex);
                        }
                        else
                        {
                            return false;
                        }

                        return true;
                    }
                    else
                    {
                        AppendStatusBarMesage("GetModuleConfig(Error:" + m_adamCtl.Configuration().ApiLastError + ") Failed! ");
                    }
                }

                // Reached for an unmatched tab text or after a failed configuration read.
                return false;
            }
            catch
            {
                return false;
            }
           
        }

        /// <summary>
        /// Shows per-channel safety values for the DO or AO tab, or "Disable" on every channel when
        /// the module's safety function is off. The enable state is cached in m_bIsEnableSafetyFcn.
        /// </summary>
        private bool RefreshSafetySetting()
        {
            // With neither list view present there is nothing to update, so no device call is
            // made.
            if ((moduleInfoData_DO == null) && (moduleInfoData_AO == null))
            {
                return false;
            }
            try
            {
                // Channel count uses the same tab-to-m_idxHwIoList mapping as RefreshRanges; a bad
                // index is caught and returns false.
                int channels = m_aConf.HwIoTotal[(int)m_idxHwIoList[tabControlMain.SelectedIndex - 1]];
                if (!m_adamCtl.Configuration().OUT_GetSafetyEnable(m_idxID, out m_bIsEnableSafetyFcn))
                {
                    AppendStatusBarMesage("OUT_GetSafetyEnable(Error:" + m_adamCtl.Configuration().ApiLastError + ") Failed! ");
                    return false;
                }
                else
                {
                    // When enabled, values are read only if the tab text is DO or AO and that list
                    // view exists; any other case falls through to false.
                    if (m_bIsEnableSafetyFcn)
                    {
                        if ((tabControlMain.TabPages[tabControlMain.SelectedIndex].Text == _HardwareIOType._HARDWARE_DO.ToString())
                            && (moduleInfoData_DO != null))
                        {
                            bool[] bSafetyVal;
                            if (m_adamCtl.DigitalOutput().GetSafetyValues(m_idxID, channels, out bSafetyVal))
                            {
                                // The array read from the device is kept in m_bDOSafetyVals as
                                // well as shown.
                                m_bDOSafetyVals = bSafetyVal;

                                string[] strBuffer = new string[channels];
                                for (int i = 0; i < channels; i++)
                                {
                                    // bool.ToString gives "True" or "False" for each channel.
                                    strBuffer[i] = m_bDOSafetyVals[i].ToString();
                                }
                                moduleInfoData_DO.UpdateDataListView(ModuleInfoData.IDX_COLUMN_SAFETYVALUE, strBuffer);
                                return true;
                            }
                            else
                            {
                                AppendStatusBarMesage("GetSafetyValues(Error:" + m_adamCtl.DigitalOutput().ApiLastError + ") Failed! ");
                            }
                        }
                        else if ((tabControlMain.TabPages[tabControlMain.SelectedIndex].Text == _HardwareIOType._HARDWARE_AO.ToString())
                            && (moduleInfoData_AO != null))
                        {
                            ushort[] uiSafetyVal;
                            if (m_adamCtl.AnalogOutput().GetSafetyValues(m_idxID, channels, out uiSafetyVal))
                            {
                                m_usAOSafetyVals = uiSafetyVal;

                                string[] strBuffer = new string[channels];
                                for (int i = 0; i < channels; i++)
                                {
                                    // Raw safety values are scaled with each channel's range code
                                    // in m_usRanges and shown with three decimals, using separate
                                    // positive and negative format sections.
                                    strBuffer[i] = AnalogOutput.GetScaledValue(m_usRanges[i], m_usAOSafetyVals[i]).ToString("0.000;-0.000");
                                }
                                moduleInfoData_AO.UpdateDataListView(ModuleInfoData.IDX_COLUMN_SAFETYVALUE, strBuffer);
                                return true;
                            }
                            else
                            {
                                AppendStatusBarMesage("GetSafetyValues(Error:" + m_adamCtl.AnalogOutput().ApiLastError + ") Failed! ");
                            }
                        }
                    }
                    else
                    {
                        // The disabled case writes "Disable" whatever the selected tab is, and
                        // prefers the DO list view when both exist.
                        string[] strBuffer = new string[channels];
                        for (int i = 0; i < channels; i++)
                        {
                            strBuffer[i] = "Disable";
                        }
                        if (moduleInfoData_DO != null)
                            moduleInfoData_DO.UpdateDataListView(ModuleInfoData.IDX_COLUMN_SAFETYVALUE, strBuffer);
                        else
                            moduleInfoData_AO.UpdateDataListView(ModuleInfoData.IDX_COLUMN_SAFETYVALUE, strBuffer);

                        return true;
                    }
                    
                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads AO startup values into m_usStartupAO and shows them scaled by each channel's
        /// range. This works only on the AO tab and needs m_usRanges from the current
        /// configuration.
        /// </summary>
        private bool RefreshAoStartupValues()
        {
            try
            {
                string[] strStartups;
                int channels = m_aConf.HwIoTotal[(int)m_idxHwIoList[tabControlMain.SelectedIndex - 1]];

                if (tabControlMain.TabPages[tabControlMain.SelectedIndex] == tpModuleInfo)
                {
                    return false;
                }

                else if (tabControlMain.TabPages[tabControlMain.SelectedIndex].Text == _HardwareIOType._HARDWARE_AO.ToString())
                {
                    if (m_adamCtl.AnalogOutput().GetStartupValues(m_idxID, channels, out m_usStartupAO))
                    {

                        if (moduleInfoData_AO != null)
                        {
                            strStartups = new string[channels];
                            for (int i = 0; i < strStartups.Length; i++)
                            {
                                strStartups[i] = AnalogOutput.GetScaledValue(m_usRanges[i], m_usStartupAO[i]).ToString("0.000;-0.000");
                            }
                            moduleInfoData_AO.UpdateDataListView(ModuleInfoData.IDX_COLUMN_STARTUP, strStartups);
                        }
                        else
                        {
                            return false;
                        }

                        return true;
                    }
                    else
                    {
                        // Unlike the other failure messages, this one carries no API error code.
                        AppendStatusBarMesage("GetStartupValues() Failed! ");
                    }
                }

                return false;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Reads counter startup values into m_uiStartupCNT and shows them unscaled in the startup
        /// column on the counter tab. RefreshRanges calls it after reloading m_usRanges.
        /// </summary>
        private bool RefreshCntStartupValues()
        {
            try
            {
                string[] strStartups;
                int channels = m_aConf.HwIoTotal[(int)m_idxHwIoList[tabControlMain.SelectedIndex - 1]];

                if (tabControlMain.TabPages[tabControlMain.SelectedIndex] == tpModuleInfo)
                {
                    return false;
                }
                else if (tabControlMain.TabPages[tabControlMain.SelectedIndex].Text == _HardwareIOType._HARDWARE_CNT.ToString())
                {
                    if (m_adamCtl.Counter().GetStartupValues(m_idxID, channels, out m_uiStartupCNT))
                    {
                        if (moduleInfoData_CNT != null)
                        {
                            strStartups = new string[channels];
                            for (int i = 0; i < strStartups.Length; i++)
                            {
                                // Same placeholder rule as the counting column in RefreshRanges:
                                // an odd channel in a mode other than Up, Frequency, Down or
                                // PulseWidth shows "*****" instead of its value.
                                if ((m_usRanges[i] != (int)_CounterMode.Up)
                                    && (m_usRanges[i] != (int)_CounterMode.Frequency)
                                    && (m_usRanges[i] != (int)_CounterMode.Down)
                                    && (m_usRanges[i] != (int)_CounterMode.PulseWidth)
                                    && (i % 2 == 1))
                                {
                                    strStartups[i] = "*****";
                                }
                                else
                                {
                                    strStartups[i] = m_uiStartupCNT[i].ToString();
                                }
                            }

                            moduleInfoData_CNT.UpdateDataListView(ModuleInfoData.IDX_COLUMN_STARTUP, strStartups);
                        }
                        else
                        {
                            return false;
                        }

                        return true;
                    }
                    else
                    {
                        // The message is also kept in m_strErr as well as shown in the status bar.
                        m_strErr = "GetStartupValues(Error:" + m_adamCtl.Counter().ApiLastError + ") Failed! ";
                        AppendStatusBarMesage(m_strErr);
                    }
                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        #endregion
    }
}
