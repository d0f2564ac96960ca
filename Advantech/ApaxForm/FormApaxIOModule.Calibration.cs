/*
 * Handles the settings-page actions for an Apax I/O module. These cover analog-input CJC,
 * thermocouple and auto calibration, channel enable masks, the trend-log window, safety values for
 * digital and analog outputs, analog-output zero and span trimming, and the counter filter,
 * acquisition time and modes. Most handlers pass CheckControllable, stop timer1 so polling does
 * not overlap the module commands, confirm with the user, call m_adamCtl for module m_idxID and
 * restart timer1. Long module operations are bridged by FormWait dialogs of fixed length. Shared
 * state such as m_usRanges, m_bChMask and m_aConf is reloaded through the Refresh* helpers after
 * successful writes.
 */
using System;

using System.Windows.Forms;

using Advantech.Adam;
using Advantech.AdamForm;
using Advantech.Common;
using Advantech.IOUserCtl;
using FormAOCalibration = Advantech.IOUserCtl.FormAOCalibration;

namespace Advantech.ApaxForm
{
    public partial class FormApaxIOModule : Form
    {
        #region Event
        /// <summary>
        /// Event handler of ai cal cjc button
        /// </summary>
        private void settingAI_CalCJCClick()
        {
            // if control is locked, do nothing 
            if (!CheckControllable())
                return;

            // Polling is paused while the module is read and the calibration dialog is open. The
            // timer is switched back on at the end of this method whatever happens, including a
            // declined confirmation or a failed read.
            timer1.Enabled = false;

            // Pop up a message to let user double check that whether he/she is using accurate instrument
            if (ClassBasicFcn.ShowConfirmDialog("You have to use accurate instrument to calibrate the module, otherwise the channel value will be not accurate.\nContinue?"))
            {
                // read CJC value from module
                float fCJCVal;
                Apax5000_ChannelStatus cStatus;
                // The current CJC reading is passed as text into the calibration dialog, so the
                // user sees the present value before entering an offset. If the read fails, the
                // dialog is never opened and the API's last error code is shown instead.
                if (m_adamCtl.AnalogInput().GetCJCValue((int)m_idxID, out fCJCVal, out cStatus))
                {
                    // The form is kept in the frmCJCCali field rather than a local because
                    // frmCJCCali_CJCApplyClick needs it to close the dialog after writing the
                    // offset.
                    frmCJCCali = new FormCJCCalibration(fCJCVal.ToString());
                    // The apply handler runs while ShowDialog below is still blocking, so the
                    // offset is written from inside the dialog's modal loop.
                    frmCJCCali.CJCApplyClick += new Advantech.IOUserCtl.FormCJCCalibration.EventHandler_CJCApplyClick(frmCJCCali_CJCApplyClick);
                    frmCJCCali.ShowDialog();
                    // The field is cleared once the modal dialog has returned, so no later code
                    // keeps a reference to the closed form.
                    frmCJCCali = null;
                }
                else
                {
                    MessageBox.Show("Get CJC calibration value failed! ApiErr:" + m_adamCtl.AnalogInput().ApiLastError.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
            }
            
            timer1.Enabled = true;
        }

        /// <summary>
        /// Event handler of ai trend log button
        /// </summary>
        private void settingAI_TrendLogClick()
        {
            // The four arrays are sized by byChTotal and filled from m_usRanges, so m_usRanges
            // must hold at least byChTotal range codes.
            float[] fRangeHigh = new float[m_aConf.byChTotal];
            float[] fRangeLow = new float[m_aConf.byChTotal];

            string[] szUnitName = new string[m_aConf.byChTotal];
            string[] szChName = new string[m_aConf.byChTotal];
            for (int idx = 0; idx < m_aConf.byChTotal; idx++)
            {
                // Each channel's range code is turned into its high and low limits and its unit
                // name. These values are handed to the wave-scan form.
                AnalogInput.GetRangeHighLow((UInt16)m_usRanges[idx], out fRangeHigh[idx], out fRangeLow[idx]);
                szUnitName[idx] = AnalogInput.GetUnitName((UInt16)m_usRanges[idx]);
                // Labels are zero-based. For example, a 4-channel module gives CH0, CH1, CH2 and
                // CH3.
                szChName[idx] = "CH" + idx.ToString();
            }

            if (frmWaveScan != null)
                frmWaveScan = null;

            // timer1 and m_bChMask are passed by reference, so the wave-scan form works on this
            // form's own polling timer and channel-mask variables rather than on copies of the
            // references.
            frmWaveScan = new FormWaveScan("Apax-" + m_aConf.GetModuleName(), ref timer1, ref m_bChMask, m_aConf.byChTotal, ref fRangeHigh, ref fRangeLow, ref szUnitName, m_iInterval);
            frmWaveScan.SetChComboBox(szChName);
            frmWaveScan.ShowDialog();
            // Disposed explicitly because a form shown with ShowDialog is not disposed
            // automatically when it closes.
            frmWaveScan.Dispose();
            frmWaveScan = null;

            // Resets the polling interval to m_iInterval after the dialog, undoing any change made
            // through the shared timer reference.
            timer1.Interval = m_iInterval;
        }

        /// <summary>
        /// Event handler of ai cal thermo button
        /// </summary>
        private void settingAI_CalThermoClick()
        {
            // if control is locked, do nothing 
            if (!CheckControllable())
                return;

            timer1.Enabled = false;

            // Pop up a message to let user double check that whether he/she is using accurate instrument
            if (ClassBasicFcn.ShowConfirmDialog("You have to use accurate instrument to calibrate the module, otherwise the channel value will be not accurate.\nContinue?"))
            {
                // The return value only tells whether the module accepted the command. No
                // calibration result is read back afterwards.
                bool bRet = m_adamCtl.AnalogInput().SetThermoCalibration((int)m_idxID);

                if (bRet)
                {
                    // After the command is accepted, the fixed 3000 ms wait gives the module time
                    // before the done message appears.
                    FormWait frmWait = new FormWait("Waiting for calibration...", "Waiting...", 3000);
                    frmWait.ShowDialog();
                    frmWait.Dispose();

                    MessageBox.Show("Set AI thermo-calibration process done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                else
                    MessageBox.Show("Set AI thermo-calibration process failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            timer1.Enabled = true;
        }

        /// <summary>
        /// Event handler of AI Cal_Auto button
        /// </summary>
        private void settingAI_CalAutoClick()
        {
            // if control is locked, do nothing 
            if (!CheckControllable())
                return;

            // Polling is paused for the whole auto-calibration, including every follow-up prompt
            // and wait dialog below.
            timer1.Enabled = false;

            // Pop up a message to let user double check that whether the user is using accurate instrument
            string strMsg = "Do you want to do the auto-calibration?\n The process will consume about 30 seconds.";
            string strCapation = "Confirm";
            MessageBoxButtons msgBtn = MessageBoxButtons.YesNo;
            // This prompt asks about duration rather than showing the accurate-instrument warning
            // used by the CJC and thermo handlers. Only Yes proceeds; No skips straight to
            // restarting the timer.
            if (MessageBox.Show(strMsg, strCapation, msgBtn, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                // Change API inner timeout to 12000 ms temporarily.
                m_adamCtl.Configuration().SYS_SetInnerTimeout(12000);

                // Start Inovke form wait
                ThreadFormWait formThreadWait = new ThreadFormWait("Wait to start calibration process...", "Waiting...", 0, true);
                // The start-up wait form runs on its own thread so it can stay on screen while
                // SetAutoCalibration blocks this UI thread. Both the success and failure paths
                // call SetStopFlag(true) to end it.
                System.Threading.Thread thrd = new System.Threading.Thread(new System.Threading.ThreadStart(formThreadWait.InvockFormWait));
                thrd.Start();

                // The raised 12000 ms inner timeout applies to this call and to every module call
                // that follows, until it is reset near the end of the Yes branch.
                if (m_adamCtl.AnalogInput().SetAutoCalibration((int)m_idxID))
                {
                    // The start-up wait is ended before the next modal wait opens, so the two wait
                    // windows do not stack.
                    formThreadWait.SetStopFlag(true);

                    // A further fixed 25000 ms wait covers the calibration itself. Together with
                    // the start-up wait, this roughly matches the 30 seconds announced in the
                    // prompt.
                    FormWait frmWait = new FormWait("Calibrating...", "Please wait...", 25000);
                    frmWait.ShowDialog();
                    frmWait.Dispose();

                    // Reading the configuration back both refreshes m_aConf and acts as the
                    // liveness check. A failed read is reported as the module not being alive.
                    if(m_adamCtl.Configuration().GetModuleConfig((int)m_idxID, out m_aConf))
                        MessageBox.Show("Set AI auto-calibration process done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    else
                        MessageBox.Show("Set AI auto-calibration process failed! Module is not alive.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    // The start-up wait is stopped before any further prompt, so it does not stay
                    // over the follow-up dialogs.
                    formThreadWait.SetStopFlag(true);
                    // ask Factory Calibration or not
                    if (m_adamCtl.AnalogInput().ApiLastError == Advantech.Common.ApaxAPI.ERR_COMMAND_FAILED + 6)
                    {
                        strMsg = "The module does not do the factory calibration setting.\nDo you want to do the factory calibration?\nIf result is 'yes', please make sure that the calibration instrument is ready!";
                        strCapation = "Confirm";
                        msgBtn = MessageBoxButtons.YesNo;
                        if (MessageBox.Show(strMsg, strCapation, msgBtn, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            string szMsg = "Please make sure that the calibration instrument is ready!\n";
                            // The instrument hint depends on the module name. 5017 and 5017PE get
                            // one value, 5018 gets another, and any other module gets only the
                            // generic first line.
                            if (m_aConf.GetModuleName() == "5017" || m_aConf.GetModuleName() == "5017PE")
                                szMsg += "The calibration instrument: 150 mV";
                            else if (m_aConf.GetModuleName() == "5018")
                                szMsg += "The calibration instrument: 20 mV";

                            string szCap = "Confirm ";
                            MessageBoxButtons msgB = MessageBoxButtons.YesNo;
                            // A second Yes is needed, so factory calibration starts only after
                            // both prompts are accepted.
                            if (MessageBox.Show(szMsg, szCap, msgB, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                            {
                                // Factory calibration is started through a generic command
                                // write/read with code 0x64 and zero parameters, rather than
                                // through a dedicated analog-input method.
                                if (m_adamCtl.Configuration().SYS_SetCmdWriteRead((int)m_idxID, 0x64, 0, 0, 0, 0, 0))
                                {
                                    // A fixed 30000 ms wait follows. After it, the configuration
                                    // is read back the same way as after auto-calibration to check
                                    // that the module still responds.
                                    FormWait frmWait = new FormWait("Waiting for calibration...", "Waiting...", 30000);
                                    frmWait.ShowDialog();
                                    frmWait.Dispose();

                                    if (m_adamCtl.Configuration().GetModuleConfig((int)m_idxID, out m_aConf))
                                        MessageBox.Show("Factory calibration done.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                                    else
                                        MessageBox.Show("Factory calibration failed.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                                }
                                else
                                {
                                    MessageBox.Show("Set Factory calibration failed!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                                }
                            }
                        }
                    }
                    else
                        MessageBox.Show("Set AI auto-calibration process failed!" + "ApiErr:" + m_adamCtl.AnalogInput().ApiLastError.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }

                // Restores the default API timeout on every path inside the Yes branch, including
                // declined or failed factory calibration. It is not touched when the first prompt
                // is answered No, because the timeout was never raised in that case.
                m_adamCtl.Configuration().SYS_SetInnerTimeout(FormApax5000.DEFAULT_TIMEOUT);
            }
            timer1.Enabled = true;
        }

        /// <summary>
        /// Event handler of AI Mask Enable button
        /// </summary>
        private void settingAI_MaskEnableClick(bool i_bApplyAll)
        {
            // if control is locked, do nothing 
            if (!CheckControllable())
                return;

            // The enable and disable wrappers differ only in the target state they pass.
            // settingAI_MaskSetting performs its own controllability check and the actual write.
            settingAI_MaskSetting(true, i_bApplyAll);
        }

        /// <summary>
        /// Event handler of AI Mask Disable button
        /// </summary>
        private void settingAI_MaskDisableClick(bool i_bApplyAll)
        {
            // if control is locked, do nothing 
            if (!CheckControllable())
                return;

            settingAI_MaskSetting(false, i_bApplyAll);
        }

        /// <summary>
        /// Event handler of AI Mask enable/disable button
        /// </summary>
        private void settingAI_MaskSetting(bool bEnable, bool i_bApplyAll)
        {
            // if control is locked, do nothing 
            if (!CheckControllable())
                return;

            // Polling is paused for the mask write and the range refresh that follows it.
            timer1.Enabled = false;

            // confirm user has select the target channel
            bool bSelectChannel = true;
            // Without Apply All, at least one list row must be selected. Row indices are then used
            // directly as channel numbers.
            if ((moduleInfoData_AI.DataListView.SelectedIndices.Count == 0) && (!i_bApplyAll))
            {
                MessageBox.Show("Please select the target channel in the listview!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                bSelectChannel = false;
            }

            // setting channel enable/disable
            if (bSelectChannel)
            {
                // copy m_bChMask status to bChMask and update bChannelEnabled status according to listview selection
                bool[] bChMask = new bool[m_bChMask.Length];
                uint uiChMask = 0;

                // The new mask is built on a copy, so m_bChMask itself is not changed here even if
                // the module accepts the write.
                Array.Copy(m_bChMask, 0, bChMask, 0, m_bChMask.Length);

                if (i_bApplyAll)
                {
                    for (int idx = 0; idx < bChMask.Length; idx++)
                        bChMask[idx] = bEnable;
                }
                else
                {
                    // Only the selected rows change; unselected channels keep their current state
                    // from the copy.
                    for (int idx = 0; idx < moduleInfoData_AI.DataListView.SelectedIndices.Count; idx++)
                        bChMask[moduleInfoData_AI.DataListView.SelectedIndices[idx]] = bEnable;
                }

                // convert bChMask[] to iChMask
                for (int idx = 0; idx < bChMask.Length; idx++)
                {
                    if (bChMask[idx])
                    {
                        // Packs channel idx into bit idx. For example, a current mask {T,F,F,T}
                        // with row 1 enabled becomes {T,T,F,T}, which sets bits 0, 1 and 3 and
                        // gives 0b1011 = 11. A result of 0 means every channel would be off, and
                        // that case is refused below.
                        uiChMask |= (uint)0x00000001 << idx;
                    }
                }

                // At least one channel has to be alive.
                if (uiChMask != 0x00)
                {
                    // set channel enable/disable
                    if (m_adamCtl.AnalogInput().SetChannelEnabled(m_idxID, uiChMask))
                    {
                        // since module will change range to default when affier SetChannelEnabled() commaned, so
                        // we need to refresh ranges again.
                        RefreshRanges();
                    }
                    else
                        MessageBox.Show("Set ChannelEnabled failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                else
                    MessageBox.Show("Cannot disable all channel!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            timer1.Enabled = true;
        }
        #endregion

        #region Event
        /// <summary>
        /// Event handler of formSafetySetting, ApplySafetyValueClick
        /// </summary>
        private void formSafetySetting_ApplySafetyValueClick(string[] szVal, bool[] bVal)
        {
            // as DO
            if (m_aConf.wDevType == 2 || m_aConf.wDevType == 13)
            {
                // Device types 2 and 13 take this digital-output path and type 4 takes the
                // analog-output path below; any other type returns without writing anything. The
                // active tab index minus one selects the entry in m_idxHwIoList, whose HwIoTotal
                // value is the channel count.
                int iChType = m_aConf.HwIoTotal[(int)m_idxHwIoList[tabControlMain.SelectedIndex - 1]];

                // convert bVal to bSafety
                bool[] bSafety = new bool[bVal.Length];
                // The checkbox states are copied, so the module call receives an array separate
                // from the caller's bVal.
                Array.Copy(bVal, 0, bSafety, 0, bVal.Length);

                // fill the safety value to module.
                if (!m_adamCtl.DigitalOutput().SetSafetyValues(m_idxID, bSafety))
                {
                    // The module's last error code is included in the message so a failed write
                    // can be told apart from other failures. The display is refreshed on both
                    // outcomes.
                    MessageBox.Show("Set safety value failed! (Err: " + m_adamCtl.DigitalOutput().ApiLastError.ToString() + ")", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                else
                    MessageBox.Show("Set safety value ok!", "Info",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);

                // update UI
                RefreshSafetySetting();
                // Returns here so a digital-output module never reaches the analog-output branch.
                return;
            }
            // as AO
            if (m_aConf.wDevType == 4)
            {
                // The channel count is found the same way as in the digital branch. szVal and
                // m_usRanges must each have at least this many entries.
                int iChType = m_aConf.HwIoTotal[(int)m_idxHwIoList[tabControlMain.SelectedIndex - 1]]; // use ChType* controls

                // convert szVal to usSafetyVal
                ushort[] usSafetyVal = new ushort[iChType];
                float fSzVal, fMaxVal, fMinVal;
                for (int idx = 0; idx < iChType; idx++)
                {
                    fSzVal = ClassBasicFcn.ConvertUSSingle(szVal[idx]);

                    // compare szVal with the channel range
                    AnalogOutput.GetRangeHighLow(m_usRanges[idx], out fMaxVal, out fMinVal);
                    // A zero-width range is treated as a failed lookup. It aborts before the
                    // division by (fMaxVal - fMinVal) further down.
                    if (fMaxVal - fMinVal == 0)
                    {
                        MessageBox.Show("GetRangeHighLow() failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        return;
                    }

                    // One out-of-range channel aborts the whole apply, so nothing is sent to the
                    // module unless every channel passes this check.
                    if (fSzVal > fMaxVal || fSzVal < fMinVal)
                    {
                        MessageBox.Show("Channel " + idx.ToString() + $" is illegal value! Please enter the value {fMinVal.ToString()} ~ {fMaxVal.ToString()}.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        return;
                    }

                    // Scales linearly onto 0..65535. For a -10..10 range, an entry of 5 gives (5 +
                    // 10) / 20 = 0.75, times 65535 = 49151.25, which Convert.ToUInt16 rounds to
                    // 49151. The range ends map to 0 and 65535.
                    usSafetyVal[idx] = Convert.ToUInt16(65535f * ((fSzVal - fMinVal) / (fMaxVal - fMinVal)));
                }

                // fill the safety value to module.
                if (!m_adamCtl.AnalogOutput().SetSafetyValues(m_idxID, iChType, usSafetyVal))
                {
                    // Unlike the digital branch, success is not announced; only a failure is
                    // shown. The safety display is refreshed either way.
                    MessageBox.Show("Set safety value failed! (Err: " + m_adamCtl.AnalogOutput().ApiLastError.ToString() + ")", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }

                // update UI
                RefreshSafetySetting();
            }
        }

        /// <summary>
        /// Event Handler of CJC Offset Setting.
        /// </summary>
        private void frmCJCCali_CJCApplyClick(string szCJCOffsetVal)
        {
            // if control is locked, do nothing 
            if (!CheckControllable())
                return;

            // Malformed text makes Convert.ToSingle throw, and the catch below reports that as a
            // failed write.
            try
            {
                float fCJCOffsetVal = Convert.ToSingle(szCJCOffsetVal);
                // Only offsets from -10.0 to 10.0 inclusive are sent. Outside that range, only a
                // message is shown and the CJC dialog stays open for another entry.
                if (fCJCOffsetVal >= -10.0 && fCJCOffsetVal <= 10.0)
                {
                    // write CJC offset to module for Thermocouple measurement
                    if (m_adamCtl.AnalogInput().SetCJCOffset((ushort)m_idxID, ref fCJCOffsetVal))
                    {
                        // A fixed 3000 ms wait follows the write, as in the thermo-calibration
                        // handler, before the dialog is closed.
                        FormWait frmWait = new FormWait("Waiting for calibration...", "Waiting...", 3000);
                        frmWait.ShowDialog();
                        frmWait.Dispose();
                    }
                    else
                        MessageBox.Show("Set CJC offset failed! ApiErr:" + m_adamCtl.AnalogInput().ApiLastError.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

                    // close cjc offset form
                    frmCJCCali.Close();
                }
                else
                {
                    MessageBox.Show("The CJC offset must be between -10.0~10.0!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
            }
            catch
            {
                // Any exception in the try block, including a parse failure, ends up in this
                // single generic message.
                MessageBox.Show("Set CJC offset failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Event handler of AO Cal_Trim4 button
        /// </summary>
        private void settingAO_CalTrim4Click()
        {
            // if control is locked, do nothing 
            if (!CheckControllable())
                return;

            // Polling is paused for the whole trim session, including the modal calibration
            // dialog.
            timer1.Enabled = false;

            bool bAllowed = false;
            // szCnt is the zero-point target label shown in the dialog. The initial value is only
            // a default that the range checks below replace.
            string szCnt = "-10 V";
            int chCount = 0;
            if (m_usRanges == null)
                return;

            if (moduleInfoData_AO.DataListView.SelectedIndices.Count == 0)
            {
                MessageBox.Show("Please select the target channel in the listview!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                timer1.Enabled = true;
                return;
            }


            // Only the first selected row is trimmed; any additional selections are ignored.
            chCount = moduleInfoData_AO.DataListView.SelectedIndices[0];
            // Only the three range codes 323, 322 and 386 are accepted. Each is paired with the
            // low-end target named in szCnt, and any other code leads to the range error message.
            if (m_usRanges[chCount] == 323)
            {
                szCnt = "-10 V";
                bAllowed = true;
            }
            else if (m_usRanges[chCount] == 322)
            {
                szCnt = "-5 V";
                bAllowed = true;
            }
            else if (m_usRanges[chCount] == 386)
            {
                szCnt = "0 mA";
                bAllowed = true;
            }
            else
            {
                bAllowed = false;
            }

            if (bAllowed)
            {
                // The module has to accept calibration mode before the dialog opens. If it
                // refuses, no counts are written and only an error is shown.
                if (m_adamCtl.AnalogOutput().SetCalibrationMode(m_idxID))
                {
                    // The dialog receives the channel, the target label, the text Zero and 65535.
                    // Each CalibrateClick it raises is handled by frmAOCalib_CalibrateClick, which
                    // writes counts to the module.
                    FormAOCalibration frmAOCalib = new FormAOCalibration(m_idxID, chCount, szCnt, "Zero", 65535);
                    // Starting counts are 65536 / 256 = 256 in integer arithmetic, a point near
                    // the bottom of the 16-bit scale for the zero trim.
                    frmAOCalib.CalibrationCounts = 65536 / 256; // Get and use Ad Offset to write AO Offset
                    frmAOCalib.CalibrateClick += new FormAOCalibration.EventHandler_CalibrateClick(frmAOCalib_CalibrateClick);
                    frmAOCalib.ShowDialog();
                    // Once the dialog closes, however it was closed, SetZeroCalibration is called
                    // for the same channel with 0 to conclude the zero trim.
                    frmAOCalib.Dispose();

                    // after complete AO calibration action
                    if (!m_adamCtl.AnalogOutput().SetZeroCalibration(m_idxID, chCount, 0))
                    {
                        MessageBox.Show("Set zero calibration failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                    MessageBox.Show("Set calibration mode failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            else
                MessageBox.Show("The range of the channel " + chCount.ToString() + " has to be +/-10V, +/-5V or 0~20mA.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

            timer1.Enabled = true;
        }

        /// <summary>
        /// Event handler of AO Cal_Trim20 button
        /// </summary>
        private void settingAO_CalTrim20Click()
        {
            // if control is locked, do nothing 
            if (!CheckControllable())
                return;

            timer1.Enabled = false;

            bool bAllowed = false;
            string szCnt = "10 V";
            int chCount = 0;
            if (m_usRanges == null)
                return;

            if (moduleInfoData_AO.DataListView.SelectedIndices.Count == 0)
            {
                MessageBox.Show("Please select the target channel in the listview!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                timer1.Enabled = true;
                return;
            }
            // The same first-selected-row rule and the same three range codes apply as in the zero
            // trim. Here each code is paired with the high-end target.
            chCount = moduleInfoData_AO.DataListView.SelectedIndices[0];
            if (m_usRanges[chCount] == 323)
            {
                szCnt = "10 V";
                bAllowed = true;
            }
            else if (m_usRanges[chCount] == 322)
            {
                szCnt = "5 V";
                bAllowed = true;
            }
            else if (m_usRanges[chCount] == 386)
            {
                szCnt = "20 mA";
                bAllowed = true;
            }
            else
            {
                bAllowed = false;
            }

            if (bAllowed)
            {
                if (m_adamCtl.AnalogOutput().SetCalibrationMode(m_idxID))
                {
                    // Span trim uses the same dialog and callback as the zero trim. Only the
                    // label, the starting counts and the concluding call differ.
                    FormAOCalibration frmAOCalib = new FormAOCalibration(m_idxID, chCount, szCnt, "Span", 65535);
                    // Starting counts are 65535 - 256 = 65279, mirroring the zero trim's 256 but
                    // counted down from the top of the scale.
                    frmAOCalib.CalibrationCounts = 65535 - (65536 / 256); // Get and use Ad Offset to write AO Gain
                    frmAOCalib.CalibrateClick += new FormAOCalibration.EventHandler_CalibrateClick(frmAOCalib_CalibrateClick);
                    frmAOCalib.ShowDialog();
                    // After the dialog closes, the span trim is concluded with
                    // SetSpanCalibration(…, 0), in the same way the zero trim is.
                    frmAOCalib.Dispose();

                    // after complete AO calibration action
                    if (!m_adamCtl.AnalogOutput().SetSpanCalibration(m_idxID, chCount, 0))
                        MessageBox.Show("Set span calibration failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                else
                    MessageBox.Show("Set calibration mode failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            else
                MessageBox.Show("The range of the channel " + chCount.ToString() + " has to be +/-10V or +/-5V or 0~20mA.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

            timer1.Enabled = true;
        }

        /// <summary>
        /// Shared callback for both AO trim dialogs. It writes the counts for the given channel and
        /// returns true only when the module accepts them; the result goes back to the dialog as
        /// the event's return value. The int is cast to ushort, so counts must stay within
        /// 0..65535.
        /// </summary>
        private bool frmAOCalib_CalibrateClick(int i_iChannel, int i_iCounts)
        {
            // if control is locked, do nothing 
            if (!CheckControllable())
                return false;

            // apply new AD counts offset to module
            if (!m_adamCtl.AnalogOutput().SetCalibrationCounts(m_idxID, i_iChannel, (ushort)i_iCounts))
            {
                MessageBox.Show("Set calibration counts failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return false;
            }

            return true;
        }
        #endregion

        #region Counter
        /// <summary>
        /// Event handler of CNT_ApplyFilter button
        /// </summary>
        private void settingCNT_ApplyFilterClick(string i_szFilterVal)
        {
            // if control is locked, do nothing 
            if (!CheckControllable())
                return;

            try
            {
                // An empty entry is rejected up front instead of relying on the parse exception.
                if (i_szFilterVal.Length == 0)
                {
                    MessageBox.Show("Please input the DO pulse width value between (0~40000 us).", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return;
                }

                // unit in 0.1 us
                int iFilterVal = (int)(Convert.ToDouble(i_szFilterVal) * 10);
                // The value is handled in tenths of a microsecond, so the 40000 us limit becomes
                // 400000; for example, 12.5 us becomes 125. The int cast truncates anything finer
                // than 0.1 us.
                if (iFilterVal > 400000)
                {
                    MessageBox.Show("Please input the Digital filter value between (0~40000 us).", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return;
                }

                if (m_adamCtl.Counter().SetDigitalFilter(m_idxID, iFilterVal))
                {
                    // A value of 0 is still sent to the module and is reported as the filter being
                    // disabled.
                    if (iFilterVal == 0)
                        MessageBox.Show("Digital filter disable", "Information");
                    else
                    {
                        // iFilterVal / 10 is integer division back to whole microseconds, and 1e6
                        // divided by that is reported as a frequency. For example, 125 becomes 12
                        // us, which gives about 83333.33 Hz.
                        float fCntValue = 1000000f / (iFilterVal / 10);
                        MessageBox.Show("Digital filter frequency: " + fCntValue.ToString() + " Hz", "Information");
                        // Only this non-zero path reloads the counter settings display.
                        RefreshCntSetting();
                    }
                }
                else
                    MessageBox.Show("Set digital filter failed! ApiErr:" + m_adamCtl.Counter().LastError.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            catch
            {
                MessageBox.Show("Invalid digital filter value!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Event handler of CNT_ApplyFreqAcqTime button
        /// </summary>
        private void settingCNT_ApplyFreqAcqTimeClick(string i_szFreqAcqTimeVal)
        {
            // if control is locked, do nothing 
            if (!CheckControllable())
                return;

            try
            {
                // Parse failures go to the catch below. A parsed value must lie in 1..10000
                // inclusive before anything is sent.
                int iFreqAcqTime = Convert.ToInt32(i_szFreqAcqTimeVal);
                if (iFreqAcqTime < 1 || iFreqAcqTime > 10000)
                {
                    MessageBox.Show("Invalid frequency acquisition time value! (1~10000)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return;
                }

                if (m_adamCtl.Counter().SetFreqAcqTime((int)m_idxID, iFreqAcqTime))
                {
                    // On success, the counter settings display is reloaded.
                    RefreshCntSetting();
                }
                else
                {
                    MessageBox.Show("Set frequency acquisition time failed! ApiErr:" + m_adamCtl.Counter().ApiLastError.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
            }
            catch
            {
                MessageBox.Show("Invalid frequency acquisition time value!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Event handler of CNT_ApplySetRange button
        /// </summary>
        private void settingCNT_ApplySetRangeClick(ref ComboBox i_cbxRange, bool i_bApplyAll)
        {
            // if control is locked, do nothing 
            if (!CheckControllable())
                return;

            // Polling is paused for the mode write and the range refresh that follows it.
            timer1.Enabled = false;

            // confirm user has select the target channel
            bool bSelectChannel = true;
            // Without Apply All, at least one row must be selected. Row indices double as channel
            // indices into the mode array.
            if ((moduleInfoData_CNT.DataListView.SelectedIndices.Count == 0) && (!i_bApplyAll))
            {
                MessageBox.Show("Please select the target channel in the listview!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                bSelectChannel = false;
            }

            // Set operational mode
            if (bSelectChannel)
            {
                // The new modes are built on a copy of the current codes, so untouched channels
                // keep their present mode and m_usRanges itself is not edited here.
                ushort[] usOpMode = new ushort[m_usRanges.Length];
                Array.Copy(m_usRanges, 0, usOpMode, 0, m_usRanges.Length);

                if (i_bApplyAll)
                {
                    // Apply All gives every channel the code for the selected combo text, without
                    // the pairing rules below.
                    for (int idx = 0; idx < usOpMode.Length; idx++)
                        usOpMode[idx] = (UInt16)Counter.GetRangeCode2Byte(i_cbxRange.SelectedItem.ToString());
                }
                else
                {
                    for (int idx = 0; idx < moduleInfoData_CNT.DataListView.SelectedIndices.Count; idx++)
                    {
                        // Channels are handled in even/odd pairs: 0 with 1, 2 with 3, and so on.
                        // For combo entries 0, 1, 4, 5 and 6, the partner always receives the same
                        // code. For example, selecting row 2 also sets row 3, and selecting row 3
                        // also sets row 2.
                        if (i_cbxRange.SelectedIndex == 0 || i_cbxRange.SelectedIndex == 1 || i_cbxRange.SelectedIndex == 4 || i_cbxRange.SelectedIndex == 5 || i_cbxRange.SelectedIndex == 6)
                        {
                            usOpMode[moduleInfoData_CNT.DataListView.SelectedIndices[idx]] = (UInt16)Counter.GetRangeCode2Byte(i_cbxRange.SelectedItem.ToString());
                            // An even index pairs with the next channel and an odd index with the
                            // previous one, so the partner index is always inside the pair.
                            if (moduleInfoData_CNT.DataListView.SelectedIndices[idx] % 2 == 0)
                            {
                                usOpMode[moduleInfoData_CNT.DataListView.SelectedIndices[idx] + 1] = (UInt16)Counter.GetRangeCode2Byte(i_cbxRange.SelectedItem.ToString());
                            }
                            else
                            {
                                usOpMode[moduleInfoData_CNT.DataListView.SelectedIndices[idx] - 1] = (UInt16)Counter.GetRangeCode2Byte(i_cbxRange.SelectedItem.ToString());
                            }
                        }
                        else
                        {
                            // For the other combo entries the selected channel always changes. Its
                            // partner follows only if it does not already hold code 450, 451, 455
                            // or 456; a partner holding one of those keeps it.
                            usOpMode[moduleInfoData_CNT.DataListView.SelectedIndices[idx]] = (UInt16)Counter.GetRangeCode2Byte(i_cbxRange.SelectedItem.ToString());
                            if (moduleInfoData_CNT.DataListView.SelectedIndices[idx] % 2 == 0)
                            {
                                if ((usOpMode[moduleInfoData_CNT.DataListView.SelectedIndices[idx] + 1] != 450) &&
                                  (usOpMode[moduleInfoData_CNT.DataListView.SelectedIndices[idx] + 1] != 451) &&
                                  (usOpMode[moduleInfoData_CNT.DataListView.SelectedIndices[idx] + 1] != 455) &&
                                  (usOpMode[moduleInfoData_CNT.DataListView.SelectedIndices[idx] + 1] != 456))
                                {
                                    usOpMode[moduleInfoData_CNT.DataListView.SelectedIndices[idx] + 1] = (UInt16)Counter.GetRangeCode2Byte(i_cbxRange.SelectedItem.ToString());
                                }

                            }
                            else
                            {
                                if ((usOpMode[moduleInfoData_CNT.DataListView.SelectedIndices[idx] - 1] != 450) &&
                                  (usOpMode[moduleInfoData_CNT.DataListView.SelectedIndices[idx] - 1] != 451) &&
                                  (usOpMode[moduleInfoData_CNT.DataListView.SelectedIndices[idx] - 1] != 455) &&
                                  (usOpMode[moduleInfoData_CNT.DataListView.SelectedIndices[idx] - 1] != 456))
                                {
                                    usOpMode[moduleInfoData_CNT.DataListView.SelectedIndices[idx] - 1] = (UInt16)Counter.GetRangeCode2Byte(i_cbxRange.SelectedItem.ToString());
                                }
                            }
                        }
                    }
                }

                // response to be written to tabMain and hardware
                int iHwChType = m_aConf.HwIoTotal[(int)m_idxHwIoList[tabControlMain.SelectedIndex - 1]]; // use ChType* controls

                // set operational mode
                if (m_adamCtl.Counter().SetModes(m_idxID, iHwChType, usOpMode))
                {
                    // After the module accepts the new modes, RefreshRanges is called; the local
                    // usOpMode array is not copied back into m_usRanges here.
                    RefreshRanges();
                }
                else
                    MessageBox.Show("Set modes failed! ApiErr:" + m_adamCtl.Counter().ApiLastError.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            // Polling restarts on every path that got past the controllability check, including a
            // missing selection and a failed write.
            timer1.Enabled = true;
        }
        #endregion
    }
}
