/*
 * Reads module settings from the device through m_adamSocket and either stores them in form fields
 * or writes formatted text into the ModuleInfoData list views on the tabs. Most routines come in
 * pairs. One overload takes a type index or a channel count and only reads values into fields. The
 * parameterless overload uses the selected tab to pick the IO type, reads the values, formats them
 * and updates the matching user control. m_aConf, m_usRanges and the channel mask are shared:
 * RefreshRanges replaces m_aConf and sets m_usRanges, and the safety, startup and counter
 * formatting read them afterwards. Read failures usually go to the status bar, and exceptions are
 * caught and turned into a false result.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;


using Advantech.Common;
using Advantech.Adam;
using Advantech.IOUserCtl;

namespace Advantech.ApaxForm
{
    public partial class FormApax5070IOModule : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads the burnout enable mask and/or the burnout value, depending on the two flags. Each
        /// block sets bRst to true before its read, so the result comes from the last block that
        /// ran. If both flags are false it stays false. Any exception, including a failed cast of
        /// the AI setting control, returns false.
        /// </summary>
        bool RefreshBurnoutSetting(bool bUpdateBurnFun, bool bUpdateBurnVal)
        {
            bool bRst = false;
            try
            {
                if (bUpdateBurnFun == true)
                {
                    // The mask is copied into m_uiBurnoutMask only after a successful read, so a
                    // failed read leaves the previous mask in place.
                    UInt32 uiMask;
                    bRst = true;
                    if (m_adamSocket.AnalogInput().GetBurnoutFunEnable(m_idxID, out uiMask) == false)
                    {
                        bRst = false;
                    }
                    else
                    {
                        m_uiBurnoutMask = uiMask;
                    }
                    // Blocks the calling thread for one second after the mask read, whether or not
                    // the value is read next.
                    System.Threading.Thread.Sleep(1000);
                }
                if (bUpdateBurnVal == true)
                {
                    UInt32 uiVal;
                    bRst = true;
                    if (m_adamSocket.AnalogInput().GetBurnoutValue(m_idxID, out uiVal) == false)
                    {
                        bRst = false;
                    }
                    else
                    {
                        m_uiBurnoutVal = uiVal;
                        // The value is pushed into the AI setting control right away, so the
                        // displayed burnout value follows every successful read.
                        SettingAI settingCtrl = (SettingAI)moduleInfoData_AI.SettingControl;
                        settingCtrl.RefreshBurnoutValue(m_uiBurnoutVal);
                    }
                }
            }
            catch { return false; }
            return bRst;
        }
        /// <summary>
        /// Reads the AI sample rate, converts the raw rate into a list index for the setting
        /// control and selects it. The index starts at -1 and stays there for a rate the module
        /// table does not know. It becomes -2 for a module name with no table.
        /// </summary>
        void RefreshAiSampleRate()
        {
            m_iSampleRateIndex = -1;
            UInt32 uiSampleRate;
            // Casting a null SettingControl gives null, and the null check then skips the whole
            // refresh without a message.
            SettingAI settingCtrl = (SettingAI)moduleInfoData_AI.SettingControl;

            if (settingCtrl != null)
            {
                if (m_adamSocket.AnalogInput().GetSampleRate(m_idxID, out uiSampleRate) == true)
                {
                    // convert to index for 5017
                    if (m_aConf.GetModuleName() == "5017")
                    {
                        // For 5017 and 5017PE, a raw rate of 1 maps to index 0 and 10 maps to
                        // index 1. Any other rate leaves -1, so a rate of 100 on a 5017 produces
                        // the "Err : -1" status message.
                        if (uiSampleRate == 1)
                        {
                            m_iSampleRateIndex = 0;
                        }
                        else if (uiSampleRate == 10)
                        {
                            m_iSampleRateIndex = 1;
                        }
                    }
                    else if (m_aConf.GetModuleName() == "5017PE")
                    {
                        if (uiSampleRate == 1)
                        {
                            m_iSampleRateIndex = 0;
                        }
                        else if (uiSampleRate == 10)
                        {
                            m_iSampleRateIndex = 1;
                        }
                    }
                    // convert to index for 5017H
                    else if (m_aConf.GetModuleName() == "5017H")
                    {
                        // For 5017H, 100 maps to index 0 and 1000 maps to index 1. For example, a
                        // reading of 1000 selects entry 1 in the setting control.
                        if (uiSampleRate == 100)
                        {
                            m_iSampleRateIndex = 0;
                        }
                        else if (uiSampleRate == 1000)
                        {
                            m_iSampleRateIndex = 1;
                        }
                    }
                    else
                    {
                        // -2 marks a module with no rate table, as distinct from -1 for an
                        // unmatched rate on a known module.
                        m_iSampleRateIndex = -2;
                    }
                    // Only a non-negative index reaches the control. 5017V is excluded from the
                    // error message, so for it a failed mapping passes silently.
                    if (m_iSampleRateIndex >= 0)
                    {
                        settingCtrl.RefreshSampleRate(m_iSampleRateIndex);
                    }
                    else if (m_aConf.GetModuleName() != "5017V")
                    {
                        AppendStatusBarMesage("GetSampleRate Index (Err : " + m_iSampleRateIndex.ToString() + ") Failed! ");
                    }
                }
                else
                {
                    AppendStatusBarMesage("GetSampleRate (Err : " + m_adamSocket.Modbus().LastError.ToString() + ") Failed! ");
                }
            }
        }
        /// <summary>
        /// Reads the module configuration, the current range codes and, for AI and CNT, the channel
        /// mask, for the hardware type at idxType. Nothing is displayed. The result is true only
        /// when GetModuleConfig succeeds; the range and mask reads that follow do not affect it.
        /// </summary>
        private bool RefreshRanges(int idxType)
        {
            bool bRst = false;
            try
            {
                int iTotal = m_aConf.HwIoTotal[idxType];
                // The type test uses HwIoType from the configuration held before this call,
                // because GetModuleConfig replaces m_aConf only inside the chosen branch.
                if (m_aConf.HwIoType[idxType] == (int)_HardwareIOType.IDX_HARDWARETYPE_AI)
                {
                    if (m_adamSocket.Configuration().GetModuleConfig(m_idxID, out m_aConf) == true)
                    {
                        // GetModuleCurrentRange fills wChRange on the freshly read m_aConf, so the
                        // order matters: the config must be fetched first, then ranges and mask
                        // are read into it.
                        m_adamSocket.Configuration().GetModuleCurrentRange(Convert.ToInt32(m_idxID), m_aConf);
                        m_usRanges = m_aConf.wChRange;

                        m_adamSocket.Configuration().GetModuleCurrentChMsk(Convert.ToInt32(m_idxID), m_aConf);
                        m_uiChMask = m_aConf.dwChMask;

                        // Expands the mask into one flag per channel, where bit i is channel i.
                        // For example, a mask of 0x5 sets channels 0 and 2 to true and the others
                        // to false. The loop length comes from m_bChMask, not from the channel
                        // count.
                        for (int i = 0; i < m_bChMask.Length; i++)
                        {
                            m_bChMask[i] = ((m_uiChMask & (1 << i)) > 0) ? true : false;
                        }

                        bRst = true;
                    }
                    else
                    {
                        AppendStatusBarMesage("GetModuleConfig(Error:" + m_adamSocket.Modbus().LastError.ToString() + ") Failed! ");
                    }
                }
                else if (m_aConf.HwIoType[idxType] == (int)_HardwareIOType.IDX_HARDWARETYPE_AO)
                {
                    // The AO branch reads ranges only and leaves m_uiChMask and m_bChMask as they
                    // were.
                    if (m_adamSocket.Configuration().GetModuleConfig(m_idxID, out m_aConf) == true)
                    {
                        m_adamSocket.Configuration().GetModuleCurrentRange(Convert.ToInt32(m_idxID), m_aConf);
                        m_usRanges = m_aConf.wChRange;

                        bRst = true;
                    }
                    else
                    {
                        AppendStatusBarMesage("GetModuleConfig(Error:" + m_adamSocket.Modbus().LastError.ToString() + ") Failed! ");
                    }
                }
                else if (m_aConf.HwIoType[idxType] == (int)_HardwareIOType.IDX_HARDWARETYPE_CNT)
                {
                    if (m_adamSocket.Configuration().GetModuleConfig(m_idxID, out m_aConf) == true)
                    {
                        m_adamSocket.Configuration().GetModuleCurrentRange(Convert.ToInt32(m_idxID), m_aConf);
                        m_usRanges = m_aConf.wChRange;

                        m_adamSocket.Configuration().GetModuleCurrentChMsk(Convert.ToInt32(m_idxID), m_aConf);
                        m_uiChMask = m_aConf.dwChMask;

                        for (int i = 0; i < m_bChMask.Length; i++)
                        {
                            m_bChMask[i] = ((m_uiChMask & (1 << i)) > 0) ? true : false;
                        }

                        bRst = true;
                    }
                    else
                    {
                        AppendStatusBarMesage("GetModuleConfig(Error:" + m_adamSocket.Modbus().LastError.ToString() + ") Failed! ");
                    }
                }
            }
            catch { }
            return bRst;
        }
        /// <summary>
        /// Refreshes the range or mode column of the selected IO tab. It re-reads configuration,
        /// ranges and the channel mask, then builds one label per channel. The IO type is
        /// identified by comparing the tab's Text with the enum name. It returns false if the
        /// selected tab has no matching user control, if the config read fails, or on any
        /// exception.
        /// </summary>
        private bool RefreshRanges()
        {
            bool bRst = false;
            try
            {
                string[] sRange;
                // Tabs after the first map to m_idxHwIoList entries one position lower. A lookup
                // outside the list throws and ends in the catch with a false result.
                int iTotal = m_aConf.HwIoTotal[(int)m_idxHwIoList[tabControlMain.SelectedIndex - 1]];
                if (tabControlMain.TabPages[tabControlMain.SelectedIndex] != tpModuleInfo)
                {
                    if (tabControlMain.TabPages[tabControlMain.SelectedIndex].Text == ((_HardwareIOType)_HardwareIOType.IDX_HARDWARETYPE_AI).ToString())
                    {
                        if (m_adamSocket.Configuration().GetModuleConfig(m_idxID, out m_aConf) == true)
                        {
                            m_adamSocket.Configuration().GetModuleCurrentRange(Convert.ToInt32(m_idxID), m_aConf);
                            m_usRanges = m_aConf.wChRange;

                            m_adamSocket.Configuration().GetModuleCurrentChMsk(Convert.ToInt32(m_idxID), m_aConf);
                            m_uiChMask = m_aConf.dwChMask;

                            for (int i = 0; i < m_bChMask.Length; i++)
                            {
                                m_bChMask[i] = ((m_uiChMask & (1 << i)) > 0) ? true : false;
                            }

                            if (moduleInfoData_AI != null)   //if have UserCtl
                            {
                                sRange = new string[iTotal];
                                // 5015V uses its own range codes, each a 0~10V range with a
                                // different filter. A code outside 328, 331, 332 and 333 leaves
                                // that array entry null.
                                if (m_aConf.GetModuleName() == "5015V")
                                {
                                    for (int i = 0; i < iTotal; i++)
                                    {
                                        if (m_usRanges[i] == 328) { sRange[i] = "0~10V(Filter 10ms)"; }
                                        else if (m_usRanges[i] == 331) { sRange[i] = "0~10V(Filter 20ms)"; }
                                        else if (m_usRanges[i] == 332) { sRange[i] = "0~10V(Filter 30ms)"; }
                                        else if (m_usRanges[i] == 333) { sRange[i] = "0~10V(No Filter)"; }
                                    }
                                }
                                else
                                {
                                    for (int i = 0; i < iTotal; i++)
                                    {
                                        // For other AI modules the library turns each range code
                                        // into its display name.
                                        sRange[i] = AnalogInput.GetRangeName(m_usRanges[i]);
                                    }
                                }
                                // The AI user control is used directly rather than the tab's own
                                // control, so the tab and moduleInfoData_AI are expected to be the
                                // same view.
                                this.moduleInfoData_AI.UpdateDataListView(ModuleInfoData.IDX_COLUMN_RANGE, sRange);
                            }
                            else
                            {
                                return false;
                            }
                            bRst = true;
                        }
                        else
                        {
                            AppendStatusBarMesage("GetModuleConfig(Error:" + m_adamSocket.Modbus().LastError.ToString() + ") Failed! ");
                        }
                    }
                    else if (tabControlMain.TabPages[tabControlMain.SelectedIndex].Text == ((_HardwareIOType)_HardwareIOType.IDX_HARDWARETYPE_AO).ToString())
                    {
                        if (m_adamSocket.Configuration().GetModuleConfig(m_idxID, out m_aConf) == true)
                        {
                            m_adamSocket.Configuration().GetModuleCurrentRange(Convert.ToInt32(m_idxID), m_aConf);
                            m_usRanges = m_aConf.wChRange;

                            ModuleInfoData moduleInfoData = (ModuleInfoData)tabControlMain.TabPages[tabControlMain.SelectedIndex].Controls[0];    //Ao userControl
                            if (moduleInfoData_AO != null)   //if have UserCtl
                            {
                                sRange = new string[iTotal];

                                for (int i = 0; i < iTotal; i++)
                                {
                                    sRange[i] = AnalogOutput.GetRangeName(m_usRanges[i]);
                                }
                                this.moduleInfoData_AO.UpdateDataListView(ModuleInfoData.IDX_COLUMN_RANGE, sRange);
                            }
                            else
                            {
                                return false;
                            }

                            bRst = true;
                        }
                        else
                        {
                            AppendStatusBarMesage("GetModuleConfig(Error:" + m_adamSocket.Modbus().LastError.ToString() + ") Failed! ");
                        }
                    }
                    else if (tabControlMain.TabPages[tabControlMain.SelectedIndex].Text == ((_HardwareIOType)_HardwareIOType.IDX_HARDWARETYPE_CNT).ToString())
                    {
                        if (m_adamSocket.Configuration().GetModuleConfig(m_idxID, out m_aConf) == true)
                        {
                            // Starts a separate thread showing a wait form before the counter
                            // reads. The current thread then goes on with the device reads without
                            // waiting for that thread.
                            System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ThreadStart(new ThreadFormWait("Waiting", "Waiting refresh IO modules information", 1000, false).InvockFormWait));
                            t.Start();
                            m_adamSocket.Configuration().GetModuleCurrentRange(Convert.ToInt32(m_idxID), m_aConf);
                            m_usRanges = m_aConf.wChRange;

                            m_adamSocket.Configuration().GetModuleCurrentChMsk(Convert.ToInt32(m_idxID), m_aConf);
                            m_uiChMask = m_aConf.dwChMask;

                            for (int i = 0; i < m_bChMask.Length; i++)
                            {
                                m_bChMask[i] = ((m_uiChMask & (1 << i)) > 0) ? true : false;
                            }

                            if (moduleInfoData_CNT != null)   //if have UserCtl
                            {
                                sRange = new string[iTotal];

                                for (int i = 0; i < iTotal; i++)
                                {
                                    // Each counter label is the mode name plus a suffix that
                                    // depends on whether the channel is even or odd. For mode 448,
                                    // an even channel gets "[P]" and an odd one "[D]". For 449 the
                                    // suffixes are "[U]" and "[D]". For 452, 453 or 454 they are
                                    // "[A]" and "[B]". For example, channel 0 at 452 shows
                                    // name+"[A]" and channel 1 at 452 shows name+"[B]". Other
                                    // modes get no suffix.
                                    sRange[i] = Counter.GetModeName(m_usRanges[i]);
                                    if (i % 2 == 0)
                                    {
                                        if (m_usRanges[i] == 448)
                                        {
                                            sRange[i] += "[P]";
                                        }
                                        else if (m_usRanges[i] == 449)
                                        {
                                            sRange[i] += "[U]";
                                        }
                                        else if (m_usRanges[i] == 452
                                            || m_usRanges[i] == 453
                                            || m_usRanges[i] == 454)
                                        {
                                            sRange[i] += "[A]";
                                        }
                                    }
                                    else
                                    {
                                        if (m_usRanges[i] == 448)
                                        {
                                            sRange[i] += "[D]";
                                        }
                                        else if (m_usRanges[i] == 449)
                                        {
                                            sRange[i] += "[D]";
                                        }
                                        else if (m_usRanges[i] == 452
                                            || m_usRanges[i] == 453
                                            || m_usRanges[i] == 454)
                                        {
                                            sRange[i] += "[B]";
                                        }
                                    }
                                }

                                // Builds the Counting column. A channel whose mask bit is set
                                // shows "Start". A cleared channel shows "Stop" if it is even or
                                // its mode is 450, 451, 455 or 456, otherwise "*****". For
                                // example, odd channel 3 in mode 448 with its bit cleared shows
                                // "*****". m_bChMask must hold at least iTotal entries.
                                string[] strCnt = new string[iTotal];
                                for (int iI = 0; iI < strCnt.Length; iI++)
                                {
                                    if (m_bChMask[iI] == true)
                                    {
                                        strCnt[iI] = "Start";
                                    }
                                    else
                                    {
                                        // 取得Counting的值 - 0:stop; 1:start
                                        if (m_usRanges[iI] == 450
                                        || m_usRanges[iI] == 451
                                        || m_usRanges[iI] == 455
                                        || m_usRanges[iI] == 456
                                        || iI % 2 == 0)
                                        {
                                            strCnt[iI] = "Stop";
                                        }
                                        else
                                        {
                                            strCnt[iI] = "*****";
                                        }
                                    }
                                }
                                // Counting is written before the mode column, and both use the
                                // values just read, so they describe the same snapshot.
                                this.moduleInfoData_CNT.UpdateDataListView(ModuleInfoData.IDX_COLUMN_COUNTING, strCnt);
                                this.moduleInfoData_CNT.UpdateDataListView(ModuleInfoData.IDX_COLUMN_MODE, sRange);

                                // Chains the other counter refreshes. RefreshCntStartupValues
                                // reads the startup values again using the m_usRanges set above,
                                // so it has to come after the range read.
                                RefreshCntCountMode();
                                RefreshCntGateSetting();
                                RefreshCntStartupValues();
                                // Re-runs the selection handler for a selected row so any detail
                                // view tied to that channel reflects the new settings. -1 means no
                                // row is selected.
                                if (moduleInfoData_CNT.SelectedListIndex != -1)
                                {
                                    this.moduleInfoData_LvChInfo_SelectedIndexChanged(moduleInfoData_CNT.SelectedListIndex);
                                }
                            }
                            else
                            {
                                return false;
                            }
                            bRst = true;
                        }
                        else
                        {
                            AppendStatusBarMesage("GetModuleConfig(Error:" + m_adamSocket.Modbus().LastError.ToString() + ") Failed! ");
                        }
                    }
                }
            }
            catch { }
            return bRst;
        }

        /// <summary>
        /// Reads the safety-function enable flag and, when it is on, the DO or AO safety values for
        /// the type at idxType, storing them without display. It returns false when the enable read
        /// fails (with a status message), when safety is disabled (without a message), for other IO
        /// types, or on an exception.
        /// </summary>
        private bool RefreshSafetySetting(int idxType)
        {
            bool bRst = false;
            try
            {
                int iTotal = m_aConf.HwIoTotal[idxType];
                // m_bIsEnableSafetyFcn is written by this read even when later steps fail, so
                // other code sees the latest enable state.
                if (m_adamSocket.Configuration().OUT_GetSafetyEnable(m_idxID, out m_bIsEnableSafetyFcn) == false)
                {
                    AppendStatusBarMesage("OUT_GetSafetyEnable(Error:" + m_adamSocket.Modbus().LastError.ToString() + ") Failed! ");
                    return bRst;
                }
                if (m_bIsEnableSafetyFcn == true)
                {
                    if (m_aConf.HwIoType[idxType] == (int)_HardwareIOType.IDX_HARDWARETYPE_DO)
                    {
                        bool[] bSafetyVals;
                        if (m_adamSocket.DigitalOutput().GetSafetyValues(m_idxID, iTotal, out bSafetyVals) == true)
                        {
                            m_bDOSafetyVals = bSafetyVals;
                            bRst = true;
                        }
                        else
                        {
                            AppendStatusBarMesage("GetSafetyValues(Error:" + m_adamSocket.Modbus().LastError.ToString() + ") Failed! ");
                        }
                    }
                    else if (m_aConf.HwIoType[idxType] == (int)_HardwareIOType.IDX_HARDWARETYPE_AO)
                    {
                        UInt16[] uiSafetyVals;
                        // Both branches make the same AnalogOutput call. The 6124EI/6124PN path
                        // differs only in the status text on failure.
                        if (m_aConf.GetModuleName() == "6124EI" || m_aConf.GetModuleName() == "6124PN")
                        {
                            if (m_adamSocket.AnalogOutput().GetSafetyValues(m_idxID, iTotal, out uiSafetyVals) == true)
                            {
                                m_usAOSafetyVals = uiSafetyVals;
                                bRst = true;
                            }
                            else
                            {
                                AppendStatusBarMesage("GetSafetyValueswith(Error:" + m_adamSocket.Modbus().LastError.ToString() + ") Failed! ");
                            }
                        }
                        else
                        {
                            if (m_adamSocket.AnalogOutput().GetSafetyValues(m_idxID, iTotal, out uiSafetyVals) == true)
                            {
                                m_usAOSafetyVals = uiSafetyVals;
                                bRst = true;
                            }
                            else
                            {
                                AppendStatusBarMesage("GetSafetyValues(Error:" + m_adamSocket.Modbus().LastError.ToString() + ") Failed! ");
                            }
                        }
                    }
                }
            }
            catch { }
            return bRst;
        }
        /// <summary>
        /// Refreshes the safety-value column of the selected DO or AO tab. When safety is enabled
        /// it reads and formats the values. When it is disabled it fills the column with "Disable".
        /// It returns false at once if neither a DO nor an AO control exists.
        /// </summary>
        private bool RefreshSafetySetting()
        {
            if (moduleInfoData_DO == null && moduleInfoData_AO == null)
            {
                return false;
            }
            bool bRst = false;
            try
            {
                string[] sSafeVals;
                string[] sDisable;
                // The channel count comes from the selected tab's hardware entry. It sizes both
                // the device read and the label arrays.
                int iTotal = m_aConf.HwIoTotal[(int)m_idxHwIoList[tabControlMain.SelectedIndex - 1]];

                if (m_adamSocket.Configuration().OUT_GetSafetyEnable(m_idxID, out m_bIsEnableSafetyFcn) == false)
                {
                    AppendStatusBarMesage("OUT_GetSafetyEnable(Error:" + m_adamSocket.Modbus().LastError.ToString() + ") Failed! ");
                    return bRst;
                }
                if (m_bIsEnableSafetyFcn == true)
                {
                    if (tabControlMain.TabPages[tabControlMain.SelectedIndex].Text == ((_HardwareIOType)_HardwareIOType.IDX_HARDWARETYPE_DO).ToString() && moduleInfoData_DO != null)
                    {
                        bool[] bSafetyVals;
                        if (m_adamSocket.DigitalOutput().GetSafetyValues(m_idxID, iTotal, out bSafetyVals) == true)
                        {
                            m_bDOSafetyVals = bSafetyVals;
                            sSafeVals = new string[iTotal];
                            for (int i = 0; i < iTotal; i++)
                            {
                                // DO safety values are shown as the boolean's text, "True" or
                                // "False".
                                sSafeVals[i] = m_bDOSafetyVals[i].ToString();
                            }
                            this.moduleInfoData_DO.UpdateDataListView(ModuleInfoData.IDX_COLUMN_SAFETYVALUE, sSafeVals);
                            bRst = true;
                        }
                        else
                        {
                            AppendStatusBarMesage("GetSafetyValues(Error:" + m_adamSocket.Modbus().LastError.ToString() + ") Failed! ");
                        }
                    }
                    else if (tabControlMain.TabPages[tabControlMain.SelectedIndex].Text == ((_HardwareIOType)_HardwareIOType.IDX_HARDWARETYPE_AO).ToString() && moduleInfoData_AO != null)
                    {
                        UInt16[] uiSafetyVals;
                        if (m_aConf.GetModuleName() == "6124EI" || m_aConf.GetModuleName() == "6124PN")
                        {
                            if (m_adamSocket.AnalogOutput().GetSafetyValues(m_idxID, iTotal, out uiSafetyVals) == true)
                            {
                                m_usAOSafetyVals = uiSafetyVals;
                                sSafeVals = new string[iTotal];
                                for (int i = 0; i < iTotal; i++)
                                {
                                    // For 6124EI/6124PN each raw value is scaled with a resolution
                                    // argument of 12 against that channel's range from m_usRanges,
                                    // so RefreshRanges must have run for the current module. The
                                    // format gives three decimals and a leading minus on
                                    // negatives, for example 2.5 as "2.500" and -1.25 as "-1.250".
                                    sSafeVals[i] = AnalogOutput.GetScaledValueWithResolution(m_usRanges[i], m_usAOSafetyVals[i], 12).ToString("0.000;-0.000");
                                }
                                this.moduleInfoData_AO.UpdateDataListView(ModuleInfoData.IDX_COLUMN_SAFETYVALUE, sSafeVals);
                                bRst = true;
                            }
                            else
                            {
                                AppendStatusBarMesage("GetSafetyValueswith(Error:" + m_adamSocket.Modbus().LastError.ToString() + ") Failed! ");
                            }
                        }
                        else
                        {
                            if (m_adamSocket.AnalogOutput().GetSafetyValues(m_idxID, iTotal, out uiSafetyVals) == true)
                            {
                                m_usAOSafetyVals = uiSafetyVals;
                                sSafeVals = new string[iTotal];
                                for (int i = 0; i < iTotal; i++)
                                {
                                    // Other AO modules scale with GetScaledValue using the same
                                    // per-channel range code and the same three-decimal format.
                                    sSafeVals[i] = AnalogOutput.GetScaledValue(m_usRanges[i], m_usAOSafetyVals[i]).ToString("0.000;-0.000");
                                }
                                this.moduleInfoData_AO.UpdateDataListView(ModuleInfoData.IDX_COLUMN_SAFETYVALUE, sSafeVals);
                                bRst = true;
                            }
                            else
                            {
                                AppendStatusBarMesage("GetSafetyValues(Error:" + m_adamSocket.Modbus().LastError.ToString() + ") Failed! ");
                            }
                        }
                    }
                }
                else
                {
                    // When safety is off, every channel shows "Disable". The selected tab is not
                    // checked here: the DO control is written if it exists, otherwise the AO
                    // control, which the early return guarantees is not null.
                    sDisable = new string[iTotal];
                    for (int i = 0; i < iTotal; i++)
                    {
                        sDisable[i] = "Disable";
                    }
                    if ((ModuleInfoData)moduleInfoData_DO != null)
                    {
                        this.moduleInfoData_DO.UpdateDataListView(ModuleInfoData.IDX_COLUMN_SAFETYVALUE, sDisable);
                    }
                    else
                    {
                        this.moduleInfoData_AO.UpdateDataListView(ModuleInfoData.IDX_COLUMN_SAFETYVALUE, sDisable);
                    }
                    bRst = true;
                }
            }
            catch { }
            return bRst;
        }

        /// <summary>
        /// Reads iChannelTotal AO startup values into m_usStartupAO without displaying them. The
        /// failure message carries no Modbus error code, unlike the other reads.
        /// </summary>
        private bool RefreshAoStartupValues(int iChannelTotal)
        {
            bool bRst = false;
            try
            {
                if (m_adamSocket.AnalogOutput().GetStartupValues(m_idxID, iChannelTotal, out m_usStartupAO) == true)
                {
                    bRst = true;
                }
                else
                {
                    AppendStatusBarMesage("GetStartupValues() Failed! ");
                }
            }
            catch { }
            return bRst;
        }
        /// <summary>
        /// Refreshes the AO tab's Startup column. It reads startup values into m_usStartupAO and
        /// scales each value against its channel range from m_usRanges. It returns false if the AO
        /// user control is missing and does nothing for other tabs.
        /// </summary>
        private bool RefreshAoStartupValues()
        {
            bool bRst = false;
            try
            {
                string[] sStartupVals;
                int iTotal = m_aConf.HwIoTotal[(int)m_idxHwIoList[tabControlMain.SelectedIndex - 1]];
                if (tabControlMain.TabPages[tabControlMain.SelectedIndex] != tpModuleInfo)
                {
                    if (tabControlMain.TabPages[tabControlMain.SelectedIndex].Text == ((_HardwareIOType)_HardwareIOType.IDX_HARDWARETYPE_AO).ToString())
                    {
                        if (m_adamSocket.AnalogOutput().GetStartupValues(m_idxID, iTotal, out m_usStartupAO) == true)
                        {
                            if (moduleInfoData_AO != null)   //if have UserCtl
                            {
                                sStartupVals = new string[iTotal];
                                for (int i = 0; i < iTotal; i++)
                                {
                                    // The module name is checked per channel. 6124EI/6124PN scale
                                    // with resolution 12, as in the safety column, so startup and
                                    // safety values for the same channel use the same scaling.
                                    if (m_aConf.GetModuleName() == "6124EI" || m_aConf.GetModuleName() == "6124PN")
                                    {
                                        sStartupVals[i] = AnalogOutput.GetScaledValueWithResolution(m_usRanges[i], m_usStartupAO[i], 12).ToString("0.000;-0.000");
                                    }
                                    else
                                    {
                                        sStartupVals[i] = AnalogOutput.GetScaledValue(m_usRanges[i], m_usStartupAO[i]).ToString("0.000;-0.000");
                                    }
                                }
                                this.moduleInfoData_AO.UpdateDataListView(ModuleInfoData.IDX_COLUMN_STARTUP, sStartupVals);
                            }
                            else
                            {
                                return false;
                            }
                            bRst = true;
                        }
                        else
                        {
                            AppendStatusBarMesage("GetStartupValues() Failed! ");
                        }
                    }
                }
            }
            catch { }
            return bRst;
        }
        /// <summary>
        /// Reads counter startup values for the type at idxType into m_uiStartupCNT without
        /// display. It does nothing unless that type is CNT.
        /// </summary>
        private bool RefreshCntStartupValues(int idxType)
        {
            bool bRst = false;
            // This lookup sits outside the try, so an idxType outside HwIoTotal throws to the
            // caller instead of returning false.
            int iTotal = m_aConf.HwIoTotal[idxType];
            try
            {
                if (m_aConf.HwIoType[idxType] == (int)_HardwareIOType.IDX_HARDWARETYPE_CNT)
                {
                    if (m_adamSocket.Counter().GetStartupValues(m_idxID, iTotal, out m_uiStartupCNT) == true)
                    {
                        bRst = true;
                    }
                    else
                    {
                        // The message is kept in m_strErr as well as shown, so the last counter
                        // error stays readable after the call.
                        m_strErr = "GetStartupValues(Error:" + m_adamSocket.Modbus().LastError.ToString() + ") Failed! ";
                        AppendStatusBarMesage(m_strErr);
                    }
                }
            }
            catch { }
            return bRst;

        }
        /// <summary>
        /// Refreshes the CNT tab's Startup column from a new read of m_uiStartupCNT, using
        /// m_usRanges to decide which channels show a value. It returns false if the counter
        /// control is missing, the read fails, or an exception occurs.
        /// </summary>
        private bool RefreshCntStartupValues()
        {
            bool bRst = false;
            try
            {
                string[] sStartupVals;
                int iTotal = m_aConf.HwIoTotal[(int)m_idxHwIoList[tabControlMain.SelectedIndex - 1]];
                if (tabControlMain.TabPages[tabControlMain.SelectedIndex] != tpModuleInfo)
                {
                    if (tabControlMain.TabPages[tabControlMain.SelectedIndex].Text == ((_HardwareIOType)_HardwareIOType.IDX_HARDWARETYPE_CNT).ToString())
                    {
                        if (m_adamSocket.Counter().GetStartupValues(m_idxID, iTotal, out m_uiStartupCNT) == true)
                        {
                            if ((ModuleInfoData)moduleInfoData_CNT != null)   //if have UserCtl
                            {
                                sStartupVals = new string[iTotal];
                                for (int i = 0; i < iTotal; i++)
                                {
                                    // Uses the same hiding rule as the Counting column. An odd
                                    // channel whose mode is not 450, 451, 455 or 456 shows
                                    // "*****", and every other channel shows its startup value.
                                    // For example, channel 3 in mode 448 is hidden, while channel
                                    // 3 in mode 450 and channel 2 in any mode show the number.
                                    if (m_usRanges[i] != 450
                                        && m_usRanges[i] != 451
                                        && m_usRanges[i] != 455
                                        && m_usRanges[i] != 456
                                        && i % 2 == 1)
                                    {
                                        sStartupVals[i] = "*****";
                                    }
                                    else
                                    {
                                        sStartupVals[i] = m_uiStartupCNT[i].ToString();
                                    }
                                }
                                // Only the Startup column is updated, so the Mode and Counting
                                // columns keep what RefreshRanges last wrote.
                                this.moduleInfoData_CNT.UpdateDataListView(ModuleInfoData.IDX_COLUMN_STARTUP, sStartupVals);
                            }
                            else
                            {
                                return false;
                            }
                            bRst = true;
                        }
                        else
                        {
                            m_strErr = "GetStartupValues(Error:" + m_adamSocket.Modbus().LastError.ToString() + ") Failed! ";
                            AppendStatusBarMesage(m_strErr);
                        }


                    }
                }
            }
            catch { }
            return bRst;

        }
    }
}
