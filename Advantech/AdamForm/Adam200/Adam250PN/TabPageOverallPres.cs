/*
 * Presents the ADAM-250 overall tab. It reads channel modes, diagnostics and DI/DO bit masks over
 * Modbus, caches them per channel and pushes them to the IOverall view. It also writes back a DO
 * mask when the view asks to toggle one output. TabSelectedIndexChanged loads the per-channel
 * modes, which each later RefreshData call uses to decide whether a channel shows its DI or its DO
 * bit. RefreshData reads diagnostics before values so the alarm flags passed with each value are
 * current. The toggle handler pauses the refresh timer through SetTimerEnable while it writes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.AdamForm.Adam200.Common;

namespace Advantech.AdamForm.Adam200.Adam250PN
{
    internal class TabPageOverallPres : TabPageBase
    {
        private IOverall m_overallView;
        private AdamSocket m_adamModbus;

        /// <summary>
        /// Per-channel DioOperationMode stored as int. The array starts all zeros, which is DoMode,
        /// until RefreshOperationMode has read the device.
        /// </summary>
        private int[] m_opMode;
        private int m_channelTotal;
        /// <summary>
        /// Last DO bits read from the device; the toggle handler flips one channel of this cached
        /// copy.
        /// </summary>
        private bool[] m_doValue;
        /// <summary>
        /// Alarm flags from the last diagnostic read; a channel with no diagnostic messages has
        /// them cleared.
        /// </summary>
        private bool[] m_isChlErrorAlarm;
        private bool[] m_isChlMaintainAlarm;
        /// <summary>
        /// Flipped on every RefreshData and ANDed with the alarm flags, so an active alarm reaches
        /// the view only on alternate refreshes.
        /// </summary>
        private bool m_errorToggle; // switch to show error alarm

        public event EventHandler_SetTimerEnable SetTimerEnable;

        public event EventHandler_AppendErrorMessage AppendErrorMessage;

        public event EventHandler_ShowErrorMessage ShowErrorMessage;

        public bool RefreshData()
        {
            m_errorToggle = !m_errorToggle;
            // Stops at the first failed read, so the later reads are skipped and false is
            // returned.
            bool ret = RefreshDiagnosticStatus();
            if (ret)
            {
                ret = RefreshDoValue();
            }

            if (ret)
            {
                ret = RefreshDiValue();
            }

            return ret;
        }

        public void TabSelectedIndexChanged()
        {
            RefreshOperationMode();
            m_overallView.RefreshDioMode(m_opMode);
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="overall">The child view of ADAM-250 overall tab.</param>
        /// <param name="adamModbus">The ADAM-250 modbus object.</param>
        public TabPageOverallPres(IOverall overall, AdamSocket adamModbus)
        {
            m_overallView = overall;
            m_adamModbus = adamModbus;

            // Every per-channel array is sized from this count, and bit i of each mask register
            // maps to index i.
            m_channelTotal = DigitalOutput.GetChannelTotal(Adam200Type.Adam250);
            m_opMode = new int[m_channelTotal];
            m_doValue = new bool[m_channelTotal];
            m_isChlErrorAlarm = new bool[m_channelTotal];
            m_isChlMaintainAlarm = new bool[m_channelTotal];

            m_overallView.ApplyToggleDoStatusClick += OverallView_ApplyToggleDoStatusClick;
        }

        /// <summary>
        /// Refresh digital input value.
        /// </summary>
        public bool RefreshDiValue()
        {
            int[] diValArray;
            if (m_adamModbus.Modbus().ReadInputRegs(A250PnMbAddr.Addr4xDiValue, 1, out diValArray))
            {
                // A successful read that returns an empty array still yields true without updating
                // anything.
                if (diValArray.Length != 0)
                {
                    for (int i = 0; i < m_channelTotal; i++)
                    {
                        // Example: register value 5 (binary 101) sets channels 0 and 2.
                        bool val = (diValArray[0] & (1 << i)) != 0;
                        if (m_opMode[i] == (int)DioOperationMode.DiMode)
                        {
                            m_overallView.RefreshDiValue(i, val, m_isChlErrorAlarm[i] & m_errorToggle, m_isChlMaintainAlarm[i] & m_errorToggle);
                        }
                    }
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        private bool RefreshDoValue()
        {
            int[] doValArray;
            if (m_adamModbus.Modbus().ReadInputRegs(A250PnMbAddr.Addr4xDoValue, 1, out doValArray))
            {
                if (doValArray.Length != 0)
                {
                    for (int i = 0; i < m_channelTotal; i++)
                    {
                        // Cached for every channel regardless of mode, but only DO-mode channels
                        // are sent to the view.
                        m_doValue[i] = (doValArray[0] & (1 << i)) != 0;
                        if (m_opMode[i] == (int)DioOperationMode.DoMode)
                        {
                            m_overallView.RefreshDiValue(i, m_doValue[i], m_isChlErrorAlarm[i] & m_errorToggle, m_isChlMaintainAlarm[i] & m_errorToggle);
                        }
                    }
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        private bool RefreshDiagnosticStatus()
        {
            int[] diagnosticStatusArray;
            // Reads one diagnostic register per channel, starting at the channel diagnostic
            // address.
            if (m_adamModbus.Modbus().ReadInputRegs(A250PnMbAddr.Addr4xChannelDiagInfo, m_channelTotal, out diagnosticStatusArray))
            {
                if (diagnosticStatusArray.Length != 0)
                {
                    List<string> allErrMsg = new List<string>();
                    for (int i = 0; i < m_channelTotal; i++)
                    {
                        bool isErrorAlarm = false;
                        bool isMaintainAlarm = false;
                        List<string> errMsg = A250PnMbAddr.GetDiagnosticStatusDetail(diagnosticStatusArray[i], ref isErrorAlarm, ref isMaintainAlarm);

                        if (errMsg.Count > 0)
                        {
                            for (int j = 0; j < errMsg.Count; j++)
                            {
                                // Prefixes each message with its channel, for example "Ch2: " for
                                // channel 2.
                                errMsg[j] = $"Ch{i}: {errMsg[j]}";
                            }

                            m_isChlErrorAlarm[i] = isErrorAlarm;
                            m_isChlMaintainAlarm[i] = isMaintainAlarm;
                        }
                        else
                        {
                            m_isChlErrorAlarm[i] = false;
                            m_isChlMaintainAlarm[i] = false;
                        }

                        allErrMsg.AddRange(errMsg);
                    }

                    // The view receives the combined list even when it is empty.
                    m_overallView.RefreshDiagnosticsStatus(allErrMsg);
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        private void OverallView_ApplyToggleDoStatusClick(int channel)
        {
            // Pauses the refresh timer so a periodic read does not run during the write; the timer
            // is re-enabled after both success and failure.
            if (SetTimerEnable != null)
            {
                SetTimerEnable(false);
            }

            bool[] doStatus = new bool[m_channelTotal];
            // Works from the cached DO values, so the written mask is based on the last
            // RefreshDoValue.
            Array.Copy(m_doValue, doStatus, m_channelTotal);
            doStatus[channel] = !doStatus[channel];

            int mixedVal = 0;
            for (int i = 0; i < m_channelTotal; i++)
            {
                // Example with three channels: cached {true, false, true} with channel 1 toggled
                // gives 1 + 2 + 4 = 7.
                mixedVal |= doStatus[i] ? (1 << i) : 0;
            }

            if (m_adamModbus.Modbus().PresetMultiRegs(A250PnMbAddr.Addr4xDoValue, new int[] { mixedVal }))
            {
                // Re-reads so the cache and the view hold what the device now reports.
                RefreshDoValue();
            }
            else
            {
                MessageBox.Show("Failed to set DO status.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if (SetTimerEnable != null)
            {
                SetTimerEnable(true);
            }
        }

        private bool RefreshOperationMode()
        {
            int[] dioMode;
            if (m_adamModbus.Modbus().ReadInputRegs(A250PnMbAddr.Addr4xIoMode, 1, out dioMode))
            {
                if (dioMode.Length != 0)
                {
                    int val = dioMode[0];
                    for (int i = 0; i < m_channelTotal; i++)
                    {
                        // A set bit means DI and a clear bit means DO; value 2 makes channel 1 DI
                        // and the rest DO.
                        m_opMode[i] = ((val & (1 << i)) != 0) ? (int)DioOperationMode.DiMode : (int)DioOperationMode.DoMode;
                    }
                }
            }
            else
            {
                // On failure m_opMode keeps its previous values, and TabSelectedIndexChanged still
                // pushes them to the view.
                return false;
            }
           
            return true;
        }
    }
}
