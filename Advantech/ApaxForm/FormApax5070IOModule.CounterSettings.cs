/*
 * Carries out the analog-output calibration actions and the counter and PWM setting actions of the
 * module form. Each working handler first checks CheckControllable, then validates typed text or
 * the channels selected in a list view, builds a value array or a channel bit mask, and sends it
 * through the AnalogOutput or Counter API of m_adamSocket, showing a message box with the Modbus
 * LastError on failure. Most handlers turn timer1 off before the write or modal dialog and back on
 * at every later exit, so periodic refreshing does not run in between. The two trim handlers open
 * a FormAOCalibration dialog whose Calibrate clicks reach frmAOCalib_CalibrateClick, with
 * m_bIsCalZero telling that callback whether a zero or span trim is running. Counter handlers
 * treat channels as even/odd pairs and usually copy a change to the partner channel, deciding by
 * the current codes in m_usRanges.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;
using Advantech.Common;
using Advantech.Adam;
using Advantech.AdamForm;
using Advantech.IOUserCtl;
using FormAOCalibration = Advantech.IOUserCtl.FormAOCalibration;

namespace Advantech.ApaxForm
{
	/// <summary>
	/// Summary description for FormApax5070IOModule.
	/// </summary>
	public partial class FormApax5070IOModule : System.Windows.Forms.Form
	{
        #region Other Private Functions
        /// <summary>
        /// Zero-point trim of the first selected analog-output channel. It labels the zero point
        /// from the channel's range code and opens the calibration dialog. For modules other than
        /// 6124EI/6124PN, the dialog is wrapped by SetCalibrationMode before it and
        /// SetZeroCalibration after it, both sent on a temporary UDP socket.
        /// </summary>
        private void settingAO_CalTrim4Click()
		{
			// CheckControllable is tested before timer1 is touched, so returning here leaves the
			// timer in whatever state it already had.
			if (!CheckControllable())
				return;

            // Polling stays off while the modal dialog is open; each return path below turns it
            // back on.
            this.timer1.Enabled = false;
            // Default label, kept when the channel's range code matches none of the cases below.
            string szOutputMode = "-10 V";
            int NodeId = 0;
            
            // Without range codes the channel cannot be labelled, so the action stops without a
            // message.
            if (m_usRanges == null)
            {
                this.timer1.Enabled = true;
                return;
            }

            if (this.moduleInfoData_AO.DataListView.SelectedIndices.Count == 0)
            {
                MessageBox.Show("Please select the target channel in the listview!", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                this.timer1.Enabled = true;
                return;
            }

            // Only the first selected row is trimmed; its index is used as the channel number in
            // every call below.
            NodeId = this.moduleInfoData_AO.DataListView.SelectedIndices[0];

            // For 6124EI/6124PN, six codes are recognised: 0x147 and 0x148 both give "0 V" and
            // 0x180 gives "4 mA". Other modules recognise only the first three codes; for example,
            // 0x182 gives "0 mA" on either branch.
            if (m_aConf.GetModuleName() == "6124EI" || m_aConf.GetModuleName() == "6124PN")
            {
                if (m_usRanges[NodeId] == 0x143)
                    szOutputMode = "-10 V";
                else if (m_usRanges[NodeId] == 0x142)
                    szOutputMode = "-5 V";
                else if (m_usRanges[NodeId] == 0x182)
                    szOutputMode = "0 mA";
                else if (m_usRanges[NodeId] == 0x147)
                    szOutputMode = "0 V";
                else if (m_usRanges[NodeId] == 0x148)
                    szOutputMode = "0 V";
                else if (m_usRanges[NodeId] == 0x180)
                    szOutputMode = "4 mA";
            }
            else // Check Input Range of module 5024
            {
                if (m_usRanges[NodeId] == 0x143)
                    szOutputMode = "-10 V";
                else if (m_usRanges[NodeId] == 0x142)
                    szOutputMode = "-5 V";
                else if (m_usRanges[NodeId] == 0x182)
                    szOutputMode = "0 mA";
            }

            // A separate socket carries the calibration-mode and final zero-write commands. It
            // uses UDP port 5222 when m_adamType is Apax5070 and port 5048 otherwise.
            AdamSocket aTempSocket = new AdamSocket(AdamType.Apax5070);
            if (this.m_adamType == AdamType.Apax5070)
                aTempSocket.Connect(m_adamSocket.GetIP(), ProtocolType.Udp, 5222);
            else
                aTempSocket.Connect(m_adamSocket.GetIP(), ProtocolType.Udp, 5048);
            if (m_aConf.GetModuleName() == "6124EI" || m_aConf.GetModuleName() == "6124PN")
            {
                // Set before ShowDialog so that each Calibrate click in the dialog is written as
                // zero calibration by frmAOCalib_CalibrateClick.
                m_bIsCalZero = true;
                // This family passes 4095 as the last constructor argument, where the other path
                // passes 65535, and starts the dialog at 16 counts with slot information hidden.
                // No calibration-mode command is sent for it.
                FormAOCalibration frmAOCalib = new FormAOCalibration(this.m_idxID, NodeId, szOutputMode, "Zero", 4095);
                frmAOCalib.HideSlotInfo();
                frmAOCalib.CalibrationCounts = 16;
                frmAOCalib.CalibrateClick += new FormAOCalibration.EventHandler_CalibrateClick(this.frmAOCalib_CalibrateClick);
                frmAOCalib.ShowDialog();
                frmAOCalib.Dispose();
            }
            else
            {
                // Other modules must be switched into calibration mode first; if that command
                // fails, the dialog never opens.
                if (aTempSocket.AnalogOutput().SetCalibrationMode(this.m_idxID))
                {
                    FormAOCalibration frmAOCalib = new FormAOCalibration(this.m_idxID, NodeId, szOutputMode, "Zero", 65535);
                    // The count handed to the dialog depends on the label: 1024 for "0 mA" and 848
                    // for every voltage label, including the "-10 V" default.
                    if (szOutputMode == "0 mA")
                        frmAOCalib.CalibrationCounts = 1024;
                    else
                        frmAOCalib.CalibrationCounts = 848;
                    frmAOCalib.CalibrateClick += new FormAOCalibration.EventHandler_CalibrateClick(this.frmAOCalib_CalibrateClick);
                    frmAOCalib.ShowDialog();
                    frmAOCalib.Dispose();

                    frmAOCalib = null;

                    // After the dialog closes, zero calibration with value 0 is sent for the same
                    // channel through the temporary socket.
                    if (!aTempSocket.AnalogOutput().SetZeroCalibration(this.m_idxID, NodeId, (UInt16)0))
                        MessageBox.Show("Set zero calibration failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }
                else
                    MessageBox.Show("Set calibration mode failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
            // Reached on both the 6124 path and the other path, including when calibration mode
            // failed, so the temporary socket is always disconnected before the timer restarts.
            aTempSocket.Disconnect();
            aTempSocket = null;

            this.timer1.Enabled = true;
        }
        /// <summary>
        /// Span counterpart of settingAO_CalTrim4Click. It uses the same checks, socket and dialog
        /// flow, but labels the full-scale point, clears m_bIsCalZero, and finishes with
        /// SetSpanCalibration instead of a zero write.
        /// </summary>
        private void settingAO_CalTrim20Click()
        {
            if (!CheckControllable())
                return;
            
            this.timer1.Enabled = false;
            // Default full-scale label, kept when the channel's range code matches none of the
            // cases below.
            string szOutputMode = "10 V";
            int NodeId = 0;

            if (m_usRanges == null)
            {
                this.timer1.Enabled = true;
                return;
            }

            if (this.moduleInfoData_AO.DataListView.SelectedIndices.Count == 0)
            {
                MessageBox.Show("Please select the target channel in the listview!", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                this.timer1.Enabled = true;
                return;
            }

            NodeId = this.moduleInfoData_AO.DataListView.SelectedIndices[0];

            // The same codes map to full-scale labels here. For example, 0x147 gives "5 V" where
            // the zero trim gave "0 V", and 0x148 gives "10 V".
            if (m_aConf.GetModuleName() == "6124EI" || m_aConf.GetModuleName() == "6124PN")
            {
                if (m_usRanges[NodeId] == 0x143)
                    szOutputMode = "10 V";
                else if (m_usRanges[NodeId] == 0x142)
                    szOutputMode = "5 V";
                else if (m_usRanges[NodeId] == 0x182)
                    szOutputMode = "20 mA";
                else if (m_usRanges[NodeId] == 0x147)
                    szOutputMode = "5 V";
                else if (m_usRanges[NodeId] == 0x148)
                    szOutputMode = "10 V";
                else if (m_usRanges[NodeId] == 0x180)
                    szOutputMode = "20 mA";
            }
            else // Check Input Range of module 5024
            {
                if (m_usRanges[NodeId] == 0x143)
                    szOutputMode = "10 V";
                else if (m_usRanges[NodeId] == 0x142)
                    szOutputMode = "5 V";
                else if (m_usRanges[NodeId] == 0x182)
                    szOutputMode = "20 mA";
            }

            AdamSocket aTempSocket = new AdamSocket(AdamType.Apax5070);
            if (this.m_adamType == AdamType.Apax5070)
                aTempSocket.Connect(m_adamSocket.GetIP(), ProtocolType.Udp, 5222);
            else
                aTempSocket.Connect(m_adamSocket.GetIP(), ProtocolType.Udp, 5048);
            if (m_aConf.GetModuleName() == "6124EI" || m_aConf.GetModuleName() == "6124PN")
            {
                // Setting false sends the dialog's Calibrate clicks to SetSpanCalibration instead
                // of SetZeroCalibration.
                m_bIsCalZero = false;
                FormAOCalibration frmAOCalib = new FormAOCalibration(this.m_idxID, NodeId, szOutputMode, "Span", 4095);
                frmAOCalib.HideSlotInfo();
                // This family starts the span dialog at 4079 counts, against 16 for the zero
                // dialog.
                frmAOCalib.CalibrationCounts = 4079;
                frmAOCalib.CalibrateClick += new FormAOCalibration.EventHandler_CalibrateClick(this.frmAOCalib_CalibrateClick);
                frmAOCalib.ShowDialog();
                frmAOCalib.Dispose();
            }
            else
            {
                // Same calibration-mode precondition as the zero trim; on failure only an error
                // message is shown before disconnecting.
                if (aTempSocket.AnalogOutput().SetCalibrationMode(this.m_idxID))
                {
                    FormAOCalibration frmAOCalib = new FormAOCalibration(this.m_idxID, NodeId, szOutputMode, "Span", 65535);
                    // The span count is 61696 for "20 mA" and 64512 for every voltage label.
                    if (szOutputMode == "20 mA")
                        frmAOCalib.CalibrationCounts = 61696;
                    else
                        frmAOCalib.CalibrationCounts = 64512;
                    frmAOCalib.CalibrateClick += new FormAOCalibration.EventHandler_CalibrateClick(this.frmAOCalib_CalibrateClick);
                    frmAOCalib.ShowDialog();
                    frmAOCalib.Dispose();

                    frmAOCalib = null;

                    // After the dialog closes, span calibration with value 0 is sent for the
                    // channel through the temporary socket.
                    if (!aTempSocket.AnalogOutput().SetSpanCalibration(this.m_idxID, NodeId, (UInt16)0))
                        MessageBox.Show("Set span calibration failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }
                else
                    MessageBox.Show("Set calibration mode failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
            aTempSocket.Disconnect();
            aTempSocket = null;

            this.timer1.Enabled = true;
        }
        /// <summary>
        /// Callback the calibration dialog invokes with a channel and a count value; it writes
        /// through the main m_adamSocket, not the temporary socket. For 6124EI/6124PN it chooses
        /// SetZeroCalibration or SetSpanCalibration by m_bIsCalZero, which the trim handler must
        /// set before ShowDialog. Other modules get SetCalibrationCounts with the count narrowed to
        /// UInt16. It returns false after a message on failure, or silently when CheckControllable
        /// fails, and true otherwise.
        /// </summary>
        private bool frmAOCalib_CalibrateClick(int i_iChannel, int i_iCounts)
        {
            if (!CheckControllable())
                return false;

            string szModuleName = m_aConf.GetModuleName();
            if (szModuleName == "6124EI" || szModuleName == "6124PN")
            {
                if (m_bIsCalZero)
                {
                    if (!this.m_adamSocket.AnalogOutput().SetZeroCalibration(this.m_idxID, i_iChannel, i_iCounts))
                    {
                        MessageBox.Show("Set calibration counts failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        return false;
                    }

                }
                else
                {
                    if (!this.m_adamSocket.AnalogOutput().SetSpanCalibration(this.m_idxID, i_iChannel, i_iCounts))
                    {
                        MessageBox.Show("Set calibration counts failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        return false;
                    }
                }
            }
            else
            {
                // For modules outside the 6124 family, each click sends the raw count through
                // SetCalibrationCounts; the zero or span write happens only once, after the dialog
                // closes.
                if (!this.m_adamSocket.AnalogOutput().SetCalibrationCounts(this.m_idxID, i_iChannel, (UInt16)i_iCounts))
                {
                    MessageBox.Show("Set calibration counts failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Applies the counter digital filter from typed microseconds, using one decimal place. Any
        /// exception in the block, such as unparsable text, ends in the catch with a single generic
        /// message, and the timer is not touched.
        /// </summary>
        private void settingCNT_ApplyFilterClick(String i_szFilterVal)
		{
			if (!CheckControllable())
				return;

            try
            {
                // An empty string gets a prompt and nothing is sent; a null string would throw on
                // Length and end in the catch instead.
                if (i_szFilterVal.Length == 0)
                {
                    MessageBox.Show("Please input the DO pulse width value between (0~40000 us).", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    return;
                }
                else
                {
                    // The text is scaled by 10 and truncated to an int, so "12.5" becomes 125 and
                    // "0.05" becomes 0. The upper limit of 400000 therefore corresponds to 40000.0
                    // us, and 0 means the filter is disabled.
                    int iFilterVal = (int)(Convert.ToDouble(i_szFilterVal) * 10);
                    if (iFilterVal > 400000)
                    {
                        MessageBox.Show("Please input the Digital filter value between (0~40000 us).", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                        return;
                    }

                    if (this.m_adamSocket.Counter().SetDigitalFilter(this.m_idxID, iFilterVal))
                    {
                        if (iFilterVal == 0)
                            MessageBox.Show("Digital filter disable", "Information");
                        else
                        {
                            // Integer division drops the tenths before the float division. For
                            // example, 125 gives 125 / 10 = 12, and 1000000 / 12 is reported as
                            // about 83333.33 Hz. RefreshCntSetting runs only on this non-zero
                            // success path.
                            float fFreq = (float) 1000000 / (iFilterVal / 10);
                            MessageBox.Show("Digital filter frequency: " + fFreq.ToString() + " Hz", "Information");
                            this.RefreshCntSetting();
                        }
                    }
                    else
                        MessageBox.Show("Set digital filter failed! ApiErr:" + this.m_adamSocket.Modbus().LastError.ToString(), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }
            }
            catch
            {
                MessageBox.Show("Invalid digital filter value!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
        }
        /// <summary>
        /// Sets the counter frequency acquisition time from integer text. Values from 1 to 10000
        /// inclusive are accepted, and the counter settings are refreshed only when the write
        /// succeeds.
        /// </summary>
        private void settingCNT_ApplyFreqAcqTimeClick(String i_szFreqAcqTimeVal)
        {
            if (!CheckControllable())
                return;

            try
            {
                int iFreqAcqTimeVal;
                // Non-numeric text, or text outside the Int32 range, throws and goes to the catch.
                // A null string converts to 0 and is then rejected by the range check.
                iFreqAcqTimeVal = Convert.ToInt32(i_szFreqAcqTimeVal);

                if (iFreqAcqTimeVal < 1 || iFreqAcqTimeVal > 10000)
                {
                    MessageBox.Show("Invalid frequency acquisition time value! (1~10000)", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    return;
                }

                if (this.m_adamSocket.Counter().SetFreqAcqTime(this.m_idxID, iFreqAcqTimeVal))
                    this.RefreshCntSetting();
                else
                    MessageBox.Show("Set frequency acquisition time failed! ApiErr:" + this.m_adamSocket.Modbus().LastError.ToString(), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
            catch
            {
                MessageBox.Show("Invalid frequency acquisition time value!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
        }
        /// <summary>
        /// Writes new counter range codes, either to every channel or to the selected rows and
        /// their even/odd partners. i_cbxRange is passed by ref but only read here.
        /// </summary>
        private void settingCNT_ApplySetRangeClick(ref ComboBox i_cbxRange, bool i_bApplyAll)
		{
			if ( !CheckControllable() )
				return;

			timer1.Enabled = false;

			bool bIsContinue = true;
			// With nothing selected and i_bApplyAll false, only the prompt is shown, and the timer
			// still gets re-enabled at the end.
			if ((moduleInfoData_CNT.DataListView.SelectedIndices.Count == 0) && i_bApplyAll==false)
			{
				MessageBox.Show("Please select the target channel in the listview!", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
				bIsContinue = false;
			}
			
			if ( bIsContinue )
			{	
				// A copy of m_usRanges is edited so that unselected channels keep their codes;
				// m_usRanges itself is not changed by this method.
				ushort[] usRange = new ushort[this.m_usRanges.Length];
				Array.Copy((Array)this.m_usRanges, 0, (Array)usRange, 0, this.m_usRanges.Length);
				if ( i_bApplyAll )
				{
					// Apply-to-all gives every channel the same code, so no partner handling is
					// needed.
					for ( int i=0; i<usRange.Length; ++i )
						usRange[i] = Counter.GetRangeCode2Byte(i_cbxRange.SelectedItem.ToString());
				}
				else
				{
					for ( int i=0; i<this.moduleInfoData_CNT.DataListView.SelectedIndices.Count; ++i )
					{
						// For combo index 0, 1, 4, 5 or 6, the partner of the selected channel is
						// always forced to the same code: even channel i pairs with i+1, and odd
						// channel i pairs with i-1. For example, selecting channel 3 sets both
						// usRange[3] and usRange[2].
						if (i_cbxRange.SelectedIndex == 0 || i_cbxRange.SelectedIndex == 1 
							|| i_cbxRange.SelectedIndex == 4 || i_cbxRange.SelectedIndex == 5 || i_cbxRange.SelectedIndex == 6)
						{
							usRange[moduleInfoData_CNT.DataListView.SelectedIndices[i]] = Counter.GetRangeCode2Byte(i_cbxRange.SelectedItem.ToString());

							if ((int)(moduleInfoData_CNT.DataListView.SelectedIndices[i] % 2) == 0)
							{
								usRange[moduleInfoData_CNT.DataListView.SelectedIndices[i]+1] = Counter.GetRangeCode2Byte(i_cbxRange.SelectedItem.ToString());
							}
							else
							{
								usRange[moduleInfoData_CNT.DataListView.SelectedIndices[i]-1] = Counter.GetRangeCode2Byte(i_cbxRange.SelectedItem.ToString());
							}
								
						}
						else
						{
							// For any other combo index, the partner follows only if its code in
							// the working copy is not 0x1C2, 0x1C3, 0x1C7 or 0x1C8. Because the
							// copy is edited inside this loop, a partner already changed for an
							// earlier selected row is judged by its new code.
							usRange[moduleInfoData_CNT.DataListView.SelectedIndices[i]] = Counter.GetRangeCode2Byte(i_cbxRange.SelectedItem.ToString());
							if ((int)(moduleInfoData_CNT.DataListView.SelectedIndices[i] % 2) == 0)
							{
								if ( usRange[moduleInfoData_CNT.DataListView.SelectedIndices[i]+1] != 0x1C2
									&& usRange[moduleInfoData_CNT.DataListView.SelectedIndices[i]+1] != 0x1C3
									&& usRange[moduleInfoData_CNT.DataListView.SelectedIndices[i]+1] != 0x1C7
									&& usRange[moduleInfoData_CNT.DataListView.SelectedIndices[i]+1] != 0x1C8)
								{
									usRange[moduleInfoData_CNT.DataListView.SelectedIndices[i]+1] = Counter.GetRangeCode2Byte(i_cbxRange.SelectedItem.ToString());
								}
							}
							else
							{
								if ( usRange[moduleInfoData_CNT.DataListView.SelectedIndices[i]-1] != 0x1C2
									&& usRange[moduleInfoData_CNT.DataListView.SelectedIndices[i]-1] != 0x1C3
									&& usRange[moduleInfoData_CNT.DataListView.SelectedIndices[i]-1] != 0x1C7
									&& usRange[moduleInfoData_CNT.DataListView.SelectedIndices[i]-1] != 0x1C8)
								{
									usRange[moduleInfoData_CNT.DataListView.SelectedIndices[i]-1] = Counter.GetRangeCode2Byte(i_cbxRange.SelectedItem.ToString());
								}
							}
						}
					}
				}

				// The selected tab index minus one picks the entry of m_idxHwIoList that indexes
				// HwIoTotal. The resulting value goes to SetModes together with the whole code
				// array.
				int idx = m_aConf.HwIoTotal[(int)m_idxHwIoList[this.tabControlMain.SelectedIndex-1]];
				if ( this.m_adamSocket.Counter().SetModes(this.m_idxID, idx, usRange) )
					this.RefreshRanges();
				else
					MessageBox.Show("Set modes failed! ApiErr:" + this.m_adamSocket.Modbus().LastError.ToString(), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
			}

			timer1.Enabled = true;
		}
		/// <summary>
		/// Writes counter startup values, either to all channels or to the selected rows and,
		/// depending on their range code, their partners. The counters are re-read through
		/// RefreshCntStartupValues when the write succeeds.
		/// </summary>
		private void settingCNT_ApplyStartupClick(String i_szStartupVal, bool i_bApplyAll)
		{
			if ( !CheckControllable() )
				return;

			timer1.Enabled = false;	

			uint uiStartupVal = 0;
			bool bIsContinue = true;

			try
			{
				// Convert.ToUInt32 throws on negative, non-numeric or too-large text. Because the
				// timer is already off, this path re-enables it before returning.
				uiStartupVal = Convert.ToUInt32(i_szStartupVal);
			}
			catch
			{
				MessageBox.Show("Invalid startup value!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
				timer1.Enabled = true;	
				return;
			}

			if ((moduleInfoData_CNT.DataListView.SelectedIndices.Count == 0) && i_bApplyAll==false)
			{
				MessageBox.Show("Please select the target channel in the listview!", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
				bIsContinue = false;
			}
			
			if (bIsContinue)
			{	
				// Works on a copy of m_uiStartupCNT, so unselected channels keep their current
				// startup value in the array that is sent.
				uint[] uiStartupVal_Array = new uint[this.m_uiStartupCNT.Length];
				Array.Copy((Array)this.m_uiStartupCNT, 0, (Array)uiStartupVal_Array, 0, this.m_uiStartupCNT.Length);
				if (i_bApplyAll)
				{
					for (int i=0; i<this.m_uiStartupCNT.Length; ++i)
						uiStartupVal_Array[i] = uiStartupVal;
				}
				else
				{
					for (int i=0; i<this.moduleInfoData_CNT.DataListView.SelectedIndices.Count; ++i)
					{
						uiStartupVal_Array[moduleInfoData_CNT.DataListView.SelectedIndices[i]] = uiStartupVal;
						// Here the partner check uses the selected channel's own current code from
						// m_usRanges, not the partner's code. For example, if channel 4 is
						// selected and its code is not one of the four listed, channel 5 receives
						// the same value.
						if ( m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[i]] != 0x1C2
							&& m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[i]] != 0x1C3
							&& m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[i]] != 0x1C7
							&& m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[i]] != 0x1C8)
						{
							if ((int)(moduleInfoData_CNT.DataListView.SelectedIndices[i] % 2) == 0)
								uiStartupVal_Array[moduleInfoData_CNT.DataListView.SelectedIndices[i]+1] = uiStartupVal;
							else
								uiStartupVal_Array[moduleInfoData_CNT.DataListView.SelectedIndices[i]-1] = uiStartupVal;
						}
					}
				}

				int idx = m_aConf.HwIoTotal[(int)m_idxHwIoList[this.tabControlMain.SelectedIndex-1]];
				if ( this.m_adamSocket.Counter().SetStartupValues(this.m_idxID, uiStartupVal_Array) )
					this.RefreshCntStartupValues();
				else
					MessageBox.Show("Set startup values failed! ApiErr:" + this.m_adamSocket.Modbus().LastError.ToString(), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
			}

			timer1.Enabled = true;	
		}
		/// <summary>
		/// Thin wrapper that enables channels through settingCNT_MaskSetting.
		/// </summary>
		private void settingCNT_MaskEnableClick(bool i_bApplyAll)
		{
			this.settingCNT_MaskSetting(true, i_bApplyAll);
		}
		/// <summary>
		/// Thin wrapper that disables channels through settingCNT_MaskSetting.
		/// </summary>
		private void settingCNT_MaskDisableClick(bool i_bApplyAll)
		{
			this.settingCNT_MaskSetting(false, i_bApplyAll);
		}
		/// <summary>
		/// Enables or disables counter channels by sending a full bit mask to SetChannelEnabled. It
		/// starts from m_bChMask so unselected channels keep their state, and calls RefreshRanges
		/// on success.
		/// </summary>
		private void settingCNT_MaskSetting(bool bEnable, bool i_bApplyAll)
		{
			if ( !CheckControllable() )
				return;

			timer1.Enabled = false;	

			bool bIsContinue = true;
			if ((moduleInfoData_CNT.DataListView.SelectedIndices.Count == 0) && i_bApplyAll==false)
			{
				MessageBox.Show("Please select the target channel in the listview!", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
				bIsContinue = false;
			}
			
			if ( bIsContinue )
			{	
				bool[] bChEn = new bool[this.m_bChMask.Length];
				uint uiChEn = 0;
				Array.Copy((Array)this.m_bChMask, 0, (Array)bChEn, 0, this.m_bChMask.Length);
				if ( i_bApplyAll )
				{
					for ( int i=0; i<bChEn.Length; ++i )
						bChEn[i] = bEnable;
				}
				else
				{
					for ( int i=0; i<this.moduleInfoData_CNT.DataListView.SelectedIndices.Count; ++i )
					{
						bChEn[moduleInfoData_CNT.DataListView.SelectedIndices[i]] = bEnable;
						// A selected channel whose own code is not 0x1C2, 0x1C3, 0x1C7 or 0x1C8
						// takes its even/odd partner along with it.
						if ( m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[i]] != 0x1C2
							&& m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[i]] != 0x1C3
							&& m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[i]] != 0x1C7
							&& m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[i]] != 0x1C8)
						{
							if ((int)(moduleInfoData_CNT.DataListView.SelectedIndices[i] % 2) == 0)
								bChEn[moduleInfoData_CNT.DataListView.SelectedIndices[i]+1] = bEnable;
							else
								bChEn[moduleInfoData_CNT.DataListView.SelectedIndices[i]-1] = bEnable;
						}
					}
				}
				// Bit i is set for each enabled channel. For example, enabled channels 0 and 2
				// give 0b101 = 5.
				for ( int i=0; i<bChEn.Length; ++i )
				{
					if ( bChEn[i] )
						uiChEn = (uint)(uiChEn | (uint)(0x01 << i));
				}

				if ( this.m_adamSocket.Counter().SetChannelEnabled(this.m_idxID, uiChEn) )
					this.RefreshRanges();
				else
					MessageBox.Show("Set ChannelEnabled failed! ApiErr:" + this.m_adamSocket.Modbus().LastError.ToString(), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
			}

			timer1.Enabled = true;	
		}
		/// <summary>
		/// Resets the chosen counters to their startup values with SetToStartup. The mask starts
		/// all false rather than from m_bChMask, so it names only the selected channels and their
		/// partners, or every channel when i_bApplyAll is true. Nothing is refreshed on success.
		/// </summary>
		private void settingCNT_ResetCntClick(bool i_bApplyAll)
		{
			if ( !CheckControllable() )
				return;

			timer1.Enabled = false;	

			bool bIsContinue = true;
			if ((moduleInfoData_CNT.DataListView.SelectedIndices.Count == 0) && i_bApplyAll==false)
			{
				MessageBox.Show("Please select the target channel in the listview!", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
				bIsContinue = false;
			}
			
			if ( bIsContinue )
			{	
				bool[] bChEn = new bool[this.m_bChMask.Length];
				uint uiChEn = 0;
				if ( i_bApplyAll )
				{
					for ( int i=0; i<bChEn.Length; ++i )
						bChEn[i] = true;
				}
				else
				{
					for ( int i=0; i<this.moduleInfoData_CNT.DataListView.SelectedIndices.Count; ++i )
					{
						// Same partner rule as the mask setting: the partner is included unless
						// the selected channel's own code is one of the four listed.
						bChEn[moduleInfoData_CNT.DataListView.SelectedIndices[i]] = true;
						if ( m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[i]] != 0x1C2
							&& m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[i]] != 0x1C3
							&& m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[i]] != 0x1C7
							&& m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[i]] != 0x1C8)
						{
							if ((int)(moduleInfoData_CNT.DataListView.SelectedIndices[i] % 2) == 0)
								bChEn[moduleInfoData_CNT.DataListView.SelectedIndices[i]+1] = true;
							else
								bChEn[moduleInfoData_CNT.DataListView.SelectedIndices[i]-1] = true;
						}
					}
				}
				// The flags are packed into bits in the same way as in settingCNT_MaskSetting.
				for ( int i=0; i<bChEn.Length; ++i )
				{
					if ( bChEn[i] )
						uiChEn = (uint)(uiChEn | (uint)(0x01 << i));
				}

				if ( !this.m_adamSocket.Counter().SetToStartup(this.m_idxID, uiChEn) )
					MessageBox.Show("Reset counter failed! ApiErr:" + this.m_adamSocket.Modbus().LastError.ToString(), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
			}

			timer1.Enabled = true;	
		}
		/// <summary>
		/// Clears the counter overflow flags with ClearOverflows. The channel mask is built exactly
		/// as in settingCNT_ResetCntClick, starting from all false, and nothing is refreshed
		/// afterwards.
		/// </summary>
		private void settingCNT_ClearOFClick(bool i_bApplyAll)
		{
			if ( !CheckControllable() )
				return;

			timer1.Enabled = false;	

			bool bIsContinue = true;
			if ((moduleInfoData_CNT.DataListView.SelectedIndices.Count == 0) && i_bApplyAll==false)
			{
				MessageBox.Show("Please select the target channel in the listview!", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
				bIsContinue = false;
			}
			
			if ( bIsContinue )
			{	
				bool[] bChEn = new bool[this.m_bChMask.Length];
				uint uiChEn = 0;
				if ( i_bApplyAll )
				{
					for ( int i=0; i<bChEn.Length; ++i )
						bChEn[i] = true;
				}
				else
				{
					for ( int i=0; i<this.moduleInfoData_CNT.DataListView.SelectedIndices.Count; ++i )
					{
						bChEn[moduleInfoData_CNT.DataListView.SelectedIndices[i]] = true;
						if ( m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[i]] != 0x1C2
							&& m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[i]] != 0x1C3
							&& m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[i]] != 0x1C7
							&& m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[i]] != 0x1C8)
						{
							if ((int)(moduleInfoData_CNT.DataListView.SelectedIndices[i] % 2) == 0)
								bChEn[moduleInfoData_CNT.DataListView.SelectedIndices[i]+1] = true;
							else
								bChEn[moduleInfoData_CNT.DataListView.SelectedIndices[i]-1] = true;
						}
					}
				}
				for ( int i=0; i<bChEn.Length; ++i )
				{
					if ( bChEn[i] )
						uiChEn = (uint)(uiChEn | (uint)(0x01 << i));
				}

				if ( !this.m_adamSocket.Counter().ClearOverflows(this.m_idxID, uiChEn) )
					MessageBox.Show("Clear counter overflow flag failed! ApiErr:" + this.m_adamSocket.Modbus().LastError.ToString(), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
			}

			timer1.Enabled = true;	
		}
        /// <summary>
        /// Thin wrapper that stops PWM channels through settingPWM_MaskSetting.
        /// </summary>
        private void settingPwm_MaskDisableClick(bool i_bApplyAll)
        {
            settingPWM_MaskSetting(false, i_bApplyAll);
        }
        /// <summary>
        /// Thin wrapper that starts PWM channels through settingPWM_MaskSetting.
        /// </summary>
        private void settingPwm_MaskEnableClick(bool i_bApplyAll)
		{
			settingPWM_MaskSetting(true, i_bApplyAll);
		}
        /// <summary>
        /// Starts or stops PWM channels with SetChannelEnabled, working from a copy of m_bChMask.
        /// Unlike the counter handlers, it has no even/odd partner rule: only the selected rows
        /// change. On success it refreshes the PWM mask and confirms with a message.
        /// </summary>
        private void settingPWM_MaskSetting(bool bEnable, bool i_bApplyAll)
        {
            if (!CheckControllable())
                return;

            timer1.Enabled = false;

            bool bIsContinue = true;
            if ((moduleInfoData_PWM.DataListView.SelectedIndices.Count == 0) && i_bApplyAll == false)
            {
                MessageBox.Show("Please select the target channel in the listview!", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                bIsContinue = false;
            }

            if (bIsContinue)
            {
                bool[] bChEn = new bool[this.m_bChMask.Length];
                uint uiChEn = 0;
                Array.Copy((Array)this.m_bChMask, 0, (Array)bChEn, 0, this.m_bChMask.Length);
                if (i_bApplyAll)
                {
                    for (int i = 0; i < bChEn.Length; ++i)
                        bChEn[i] = bEnable;
                }
                else
                {
                    for (int i = 0; i < this.moduleInfoData_PWM.DataListView.SelectedIndices.Count; ++i)
                    {
                        bChEn[moduleInfoData_PWM.DataListView.SelectedIndices[i]] = bEnable;
                    }
                }
                // Bits are taken only from the first Items.Count entries of bChEn, where the list
                // view's row count is treated as the channel count.
                for (int i = 0; i < this.moduleInfoData_PWM.DataListView.Items.Count; ++i)
                {
                    if (bChEn[i])
                        uiChEn = (uint)(uiChEn | (uint)(0x01 << i));
                }

                // The failure message differs for start and stop, and both include the Modbus
                // LastError.
                if (this.m_adamSocket.Counter().SetChannelEnabled(this.m_idxID, uiChEn))
                {
                    this.RefreshPwmChannelMask();
                    if (bEnable)
                        MessageBox.Show("Set Channel Start done!", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    else
                        MessageBox.Show("Set Channel Stop done!", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
                else if (bEnable)
                    MessageBox.Show("Set Channel Start failed! Err:" + this.m_adamSocket.Modbus().LastError.ToString(), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                else
                    MessageBox.Show("Set Channel Stop failed! Err:" + this.m_adamSocket.Modbus().LastError.ToString(), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }

            timer1.Enabled = true;
        }
#endregion
	}
}
