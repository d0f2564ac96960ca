/*
 * Handles the module form's setting-panel events for DO local alarms, AI calibration (zero, span,
 * CJC, thermocouple, auto and factory), AI channel enabling, safety values and the AI trend
 * window. Most handlers first call CheckControllable, then stop timer1 so the periodic refresh
 * does not run alongside the configuration calls, and turn it back on at every exit after that
 * point. Most commands go through the shared m_adamSocket addressed by m_idxID, while zero, span
 * and auto calibration open a separate UDP AdamSocket to the same IP. Results are reported with
 * message boxes and followed by refresh calls such as RefreshDoAlarmSetting, RefreshRanges or
 * RefreshSafetySetting so the panels show the module's new state.
 */
using System;
using System.Windows.Forms;
using System.Net.NetworkInformation;

using Advantech.Adam;
using Advantech.IOUserCtl;

namespace Advantech.ApaxForm
{
	public partial class FormApax5070IOModule : System.Windows.Forms.Form
	{
		/// <summary>
		/// Validates the mapping channel, limit and pulse width, then writes one identical local
		/// alarm configuration either to every DO row in the list or to the selected rows only,
		/// stopping at the first channel the module rejects.
		/// </summary>
		private void settingDOAlarm_ApplySettingClick(bool i_bIsAlarm, bool i_bAutoRL, int i_iAlarmType, int i_iMappingCh, string i_szLimitVal, int i_iDOBehavior, string i_szPulseWidth, bool i_bApplyAll)
		{
			if (!CheckControllable())
			{
				return;
			}

			int l=0;
			bool bReturn = true;
			// uu receives the parsed alarm limit and vv the pulse width; both are only sent after
			// the checks below have replaced these defaults.
			UInt32 uu = 0;
			UInt32 vv = 1;

			timer1.Enabled = false;

			// Check the MappingCh whether is valid value.
			if (i_iMappingCh%2 == 1)
			{
				// get range name
				string szRangeName = AnalogInput.GetRangeName(m_usRanges[i_iMappingCh]);
				// Odd mapping channels are refused when their range name equals the name of range
				// code 448, 449, 452, 453 or 454; names are compared, not raw codes, so any code
				// sharing one of those names is refused as well.
				if (szRangeName == AnalogInput.GetRangeName((ushort)448)
					|| szRangeName == AnalogInput.GetRangeName((ushort)449)
					|| szRangeName == AnalogInput.GetRangeName((ushort)452)
					|| szRangeName == AnalogInput.GetRangeName((ushort)453)
					|| szRangeName == AnalogInput.GetRangeName((ushort)454))
				{
					MessageBox.Show("For the counter mode '" + szRangeName + "', only even channel can be selected to map an alarm!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
					timer1.Enabled = true;
					return;
				}
			}

			// Check the limit value
			try
			{
				if (i_szLimitVal.Length == 0)
				{
					MessageBox.Show("Please input the alarm limit value between (0~4294967295).", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
					timer1.Enabled = true;
					return;
				}
				// Convert.ToUInt32 throws on non-numeric, negative or too large text such as "-1"
				// or "4294967296", and the catch turns that into the same prompt as an empty
				// field.
				uu = System.Convert.ToUInt32(i_szLimitVal);
			}
			catch
			{
				MessageBox.Show("Please input the alarm limit value between (0~4294967295).", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				timer1.Enabled = true;
				return;
			}

			// Check the wid value
			try
			{
				if (i_szPulseWidth.Length == 0)
				{
					MessageBox.Show("Please input the DO pulse width value between (1~85899 ms).", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
					timer1.Enabled = true;
					return;
				}
				vv = System.Convert.ToUInt32(i_szPulseWidth);
				// Zero parses without error, so the 1 to 85899 range has to be checked separately
				// here.
				if ((vv == 0) || (vv > 85899))
				{
					MessageBox.Show("Please input the DO pulse width value between (1~85899 ms).", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
					timer1.Enabled = true;
					return;
				}
			}
			catch
			{
				MessageBox.Show("Please input the DO pulse width value between (1~85899 ms).", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				timer1.Enabled = true;
				return;
			}

			// The nested if has no braces: the prompt appears only when nothing is selected and
			// apply-all is off; with apply-all the selection is ignored.
			if (moduleInfoData_DO.DataListView.SelectedIndices.Count == 0)
				if(!i_bApplyAll)
				{
					MessageBox.Show("Please select the target channel in the listview!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
					timer1.Enabled = true;
					return;
				}

			//Set do alarm config
			if(bReturn)
			{
				if(i_bApplyAll)
				{
					// set all DO alarm config
					for (l=0; l<moduleInfoData_DO.DataListView.Items.Count; l++)
					{
						// With apply-all the row index l is used directly as the channel number,
						// so the channels written are 0 up to DataListView.Items.Count - 1.
						if (!m_adamSocket.Alarm().SetLocalAlarmConfiguration(m_idxID, l, i_bIsAlarm, i_bAutoRL, (byte)i_iAlarmType, i_iMappingCh, uu, (byte)(i_iDOBehavior), vv) )
						{
							MessageBox.Show("Set alarm" + l.ToString() + " configuration failed! Err:" + m_adamSocket.Modbus().LastError, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
							timer1.Enabled = true;
							return;
						}
					}
					if(bReturn)
					{
						// Reached only when every channel was written; the settings are then read
						// back and the mapping-channel handler of the setting control is re-run so
						// labels and buttons match the stored mapping.
						MessageBox.Show("Set alarm configuration done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
						RefreshDoAlarmSetting();
						((SettingDOAlarm)moduleInfoData_DO.SettingControl).cbxLocalAlarmMapCh_SelectedIndexChanged(this, null);
						timer1.Enabled = true;
						return;
					}
				}
				else
				{
					// set selected DO alarm config
					for (l=0; l<moduleInfoData_DO.DataListView.SelectedIndices.Count; l++)
					{
						// Each selected row index is taken as the DO channel number.
						if (!m_adamSocket.Alarm().SetLocalAlarmConfiguration(m_idxID, moduleInfoData_DO.DataListView.SelectedIndices[l], i_bIsAlarm, i_bAutoRL, (byte)i_iAlarmType, i_iMappingCh, uu, (byte)(i_iDOBehavior), vv) )
						{
							MessageBox.Show("Set alarm" + moduleInfoData_DO.DataListView.SelectedIndices[l].ToString() + " configuration failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
							timer1.Enabled = true;
							return;
						}
					}
					if(bReturn)
					{
						MessageBox.Show("Set gate configuration done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
						RefreshDoAlarmSetting();
						((SettingDOAlarm)moduleInfoData_DO.SettingControl).cbxLocalAlarmMapCh_SelectedIndexChanged(this, null);
						timer1.Enabled = true;
						return;
					}
				}
			}
		}
		/// <summary>
		/// Updates the DO alarm panel for a newly chosen mapping channel idx; it only acts when
		/// HwIoType[1] equals 0x2, otherwise nothing changes.
		/// </summary>
		private void settingDO_LocalAlarmMapCh_SelectedIndexChanged(int idx, int i_iDOBehavior)
		{
			// combobox of mapping channel selected change
			try
			{
				if ((int)m_aConf.HwIoType[1] == (int)0x2)
				{
					SettingDOAlarm ctlSettingDOAlarm = (SettingDOAlarm)moduleInfoData_DO.SettingControl;

					// The apply button is enabled first so that a disable left over from an
					// earlier choice of range 455 or 456 does not stick.
					ctlSettingDOAlarm.SetApplyBtnStatus(true);

					// Ranges 451 and 455 switch the panel to the variant without limit labels;
					// other ranges keep the limit labels, both showing the range name.
					if (m_usRanges[idx] == 451 || m_usRanges[idx] == 455)
					{
						// hide low limit and high limit label.
						ctlSettingDOAlarm.RefreshLabelnfo(true, AnalogInput.GetRangeName(m_usRanges[idx]));
					}
					else
					{
						// Enable limit of mapping channel status or against with limit value.
						ctlSettingDOAlarm.RefreshLabelnfo(false, AnalogInput.GetRangeName(m_usRanges[idx]));

					}
					// Behaviors 0x2 and 0x3 take the same branch as in
					// settingDO_DoBehaviorSelectedIndexChanged.
					if(i_iDOBehavior == 0x2 || i_iDOBehavior == 0x3)
					{
						ctlSettingDOAlarm.RefreshDoBehavior(true);
					}
					else
					{
						ctlSettingDOAlarm.RefreshDoBehavior(false);
					}

					// Ranges 455 and 456 leave the apply button disabled for this mapping channel.
					if (m_usRanges[idx] == 455 || m_usRanges[idx] == 456)
					{
						ctlSettingDOAlarm.SetApplyBtnStatus(false);
					}
				}
			}
			catch(Exception err)
			{
				// Any exception, such as a failed cast of SettingControl or an idx outside
				// m_usRanges, is shown as a message instead of propagating.
				MessageBox.Show(err.Message);
			}
		}
		/// <summary>
		/// A selected row is required before clearing, but the clear call itself uses the fixed
		/// mask 0x000F for module m_idxID rather than the selected indices.
		/// </summary>
		private void settingDO_ClearAllClick()
		{
			if (!CheckControllable())
			{
				return;
			}

			timer1.Enabled = false;

			if(moduleInfoData_DO.DataListView.SelectedIndices.Count == 0)
			{
				MessageBox.Show("Please select the target channel in the listview!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				timer1.Enabled = true;
				return;
			}

			// Clear DO Alarm Config
			if (m_adamSocket.Alarm().ClearAlarmFlags(m_idxID, (UInt32)0x000F))
			{
				// Data is refreshed only after a successful clear; a failure shows the Modbus
				// LastError.
				RefreshData();
			}
			else
			{
				MessageBox.Show("Clear alarm flags failed! Err:" + m_adamSocket.Modbus().LastError, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			}
			
			timer1.Enabled = true;
		}
		/// <summary>
		/// Toggles the behavior-dependent part of the DO alarm panel: on for behaviors 0x2 and 0x3,
		/// off for all others.
		/// </summary>
		private void settingDO_DoBehaviorSelectedIndexChanged(int i_iDOBehavior)
		{
			try
			{
				SettingDOAlarm ctlSettingDOAlarm = (SettingDOAlarm)moduleInfoData_DO.SettingControl;
				if(i_iDOBehavior == 0x2 || i_iDOBehavior == 0x3)
				{
					ctlSettingDOAlarm.RefreshDoBehavior(true);
				}
				else
				{
					ctlSettingDOAlarm.RefreshDoBehavior(false);
				}
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}
		// AI calibration control related events begin...
		private void settingAI_CalZeroClick()
		{
			if (!CheckControllable())
			{
				return;
			}
			timer1.Enabled = false;

			// Zero calibration runs only after the user confirms the warning and then presses OK
			// in the calibration dialog.
			if(ClassBasicFcn.ShowConfirmDialog("You have to use accurate instrument to calibrate the module, otherwise the channel value will be not accurate.\nContinue?"))
			{
				// The calibration name shown in the dialog is derived from the module name and the
				// range of channel 0 only.
				FormAICalibration formAICalibration = new FormAICalibration("Zero Calibration", AnalogInput.GetZeroCalibrationName(m_aConf.dwModName, m_usRanges[0]));
				if(formAICalibration.ShowDialog() == DialogResult.OK)
				{
					bool bConnectSuccess;
					// A separate UDP socket to the module's IP is used, with the port chosen by
					// whether m_adamType is Apax5070.
					AdamSocket adamSocket = new AdamSocket(AdamType.Apax5070);
					if(m_adamType == AdamType.Apax5070)
						bConnectSuccess= adamSocket.Connect(m_adamSocket.GetIP(), System.Net.Sockets.ProtocolType.Udp, 5222);
					else
						bConnectSuccess = adamSocket.Connect(m_adamSocket.GetIP(), System.Net.Sockets.ProtocolType.Udp, 5048);

					if (bConnectSuccess)
					{
						if (adamSocket.AnalogInput().SetZeroCalibration(m_idxID))
						{
							MessageBox.Show("Set AI zero-calibration process done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
						}
						else
						{
							MessageBox.Show("Set AI zero-calibration process failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
						}
					}
					// Disconnect runs whether or not Connect succeeded, and the dialog is disposed
					// afterwards on both OK and cancel.
					adamSocket.Disconnect();
					adamSocket = null;
				}
				formAICalibration.Dispose();
			}

			timer1.Enabled = true;
		}
		/// <summary>
		/// Span calibration follows the same confirm, dialog, separate-socket and disconnect
		/// sequence as zero calibration.
		/// </summary>
		private void settingAI_CalSpanClick()
		{
			if (!CheckControllable())
			{
				return;
			}

			bool bConnectSuccess = false;
			timer1.Enabled = false;

			if(ClassBasicFcn.ShowConfirmDialog("You have to use accurate instrument to calibrate the module, otherwise the channel value will be not accurate.\nContinue?"))
			{
				FormAICalibration formAICalibration = new FormAICalibration("Span Calibration", AnalogInput.GetSpanCalibrationName(m_aConf.dwModName, m_usRanges[0]));

				if(formAICalibration.ShowDialog() == DialogResult.OK)
				{
					AdamSocket adamSocket = new AdamSocket(AdamType.Apax5070);

					if(m_adamType == AdamType.Apax5070)
						bConnectSuccess= adamSocket.Connect(m_adamSocket.GetIP(), System.Net.Sockets.ProtocolType.Udp, 5222);
					else
						bConnectSuccess = adamSocket.Connect(m_adamSocket.GetIP(), System.Net.Sockets.ProtocolType.Udp, 5048);
					if (bConnectSuccess)
					{
						// SetSpanCalibration is sent only to module m_idxID; the outcome is
						// reported either way.
						if (adamSocket.AnalogInput().SetSpanCalibration(m_idxID))
						{
							MessageBox.Show("Set AI span-calibration process done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
						}
						else
						{
							MessageBox.Show("Set AI span-calibration process failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
						}
					}
					adamSocket.Disconnect();
					adamSocket = null;
				}
				formAICalibration.Dispose();
			}

			timer1.Enabled = true;
		}
		private void settingAI_CalMidPointClick()
		{
		}
		/// <summary>
		/// Reads the current CJC value, shows it in a modal dialog, and lets that dialog's apply
		/// event write a new offset through frmCJCCali_CJCApplyClick while timer1 stays off.
		/// </summary>
		private void settingAI_CalCJCClick()
		{
			if (!CheckControllable())
			{
				return;
			}

			timer1.Enabled = false;

			if(ClassBasicFcn.ShowConfirmDialog("You have to use accurate instrument to calibrate the module, otherwise the channel value will be not accurate.\nContinue?"))
			{
				float nCJCCali;
				Apax5000_ChannelStatus wStatus;

				if (m_adamSocket.AnalogInput().GetCJCValue(m_idxID, out nCJCCali, out wStatus))
				{
					// The event handler is attached before ShowDialog so applies made while the
					// dialog is open reach this form; the field is cleared once it closes.
					frmCJCCali = new FormCJCCalibration(nCJCCali.ToString());
					frmCJCCali.CJCApplyClick += new FormCJCCalibration.EventHandler_CJCApplyClick(frmCJCCali_CJCApplyClick);
					frmCJCCali.ShowDialog();
					frmCJCCali = null;
				}
				else
				{
					MessageBox.Show("Get CJC calibration value failed! Err:" + m_adamSocket.Modbus().LastError, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				}
			}

			timer1.Enabled = true;
		}
		/// <summary>
		/// Builds per-channel plot bounds, units and labels, then opens the trend window modally
		/// with these arrays.
		/// </summary>
		private void settingAI_TrendLogClick()
		{
			float[]		aWaveMax = new float[m_aConf.byChTotal];
			float[]		aWaveMin = new float[m_aConf.byChTotal];
			string[]	sUnitStr = new string[m_aConf.byChTotal];
			string[]	sLabel = new string[m_aConf.byChTotal];

			for (int i=0; i<m_aConf.byChTotal; i++)
			{
				// Module 5015V uses a fixed 0 to 10 V scale for every channel; other modules take
				// bounds and units from each channel's range in m_usRanges.
				if (m_aConf.GetModuleName() == "5015V")
				{
					aWaveMax[i] = 10;
					aWaveMin[i] = 0;
					sUnitStr[i] = "V";
					sLabel[i] = "CH"+i.ToString();
				}
				else
				{
					AnalogInput.GetRangeHighLow(m_usRanges[i], out aWaveMax[i], out aWaveMin[i]);
					sUnitStr[i] = AnalogInput.GetUnitName(m_usRanges[i]);
					sLabel[i] = "CH"+i.ToString();
				}
			}
			
			if (frmWaveScan != null)
				frmWaveScan = null;

			// timer1 and m_bChMask are passed by ref so the trend window works on the form's own
			// timer and channel mask; the timer interval is set back to m_iInterval once the
			// window closes.
			frmWaveScan = new FormWaveScan("Apax-" + m_aConf.GetModuleName(), 
										   ref timer1,
										   ref m_bChMask,
										   m_aConf.byChTotal,
										   ref aWaveMax , 
										   ref aWaveMin,
										   ref sUnitStr,
										   m_iInterval);
			
			frmWaveScan.SetChComboBox(sLabel);
			frmWaveScan.ShowDialog();
			frmWaveScan.Dispose();
			frmWaveScan = null;

			// Restore the interval of timer1
			this.timer1.Interval = m_iInterval;
		}
		private void settingAI_CalThermoClick()
		{
			if (!CheckControllable())
			{
				return;
			}

			timer1.Enabled = false;

			// After a successful thermo-calibration command a fixed wait form runs before the done
			// message; a rejected command skips the wait.
			if(ClassBasicFcn.ShowConfirmDialog("You have to use accurate instrument to calibrate the module, otherwise the channel value will be not accurate.\nContinue?"))
			{
				if (m_adamSocket.AnalogInput().SetThermoCalibration(m_idxID))
				{
					Advantech.AdamForm.FormWait formWait = new Advantech.AdamForm.FormWait("Waiting for calibration...", "Waiting...", 3000);
					formWait.ShowDialog();
					formWait.Dispose();

					MessageBox.Show("Set AI thermo-calibration process done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				}
				else
				{
					MessageBox.Show("Set AI thermo-calibration process failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				}
			}
			timer1.Enabled = true;
		}
		// AI calibration control related events end

		#region "Safety Setting Events"
		private void formSafetySetting_ApplySafetyValueClick(string[] szVal, bool[] bVal)
		{
			// Device types 2 and 13 take the digital path, type 4 the analog path; any other type
			// does nothing.
			if ((m_aConf.wDevType == 2) || (m_aConf.wDevType == 13))
			{
				int nChTotal = m_aConf.HwIoTotal[(int)m_idxHwIoList[tabControlMain.SelectedIndex-1]];
				bool[] bSafetyVal = new bool[bVal.Length];

				// The flags are copied into a new array of the same length before being sent, so
				// the whole bVal array is written regardless of nChTotal.
				Array.Copy(bVal, 0, bSafetyVal, 0, bVal.Length);

				if (!m_adamSocket.DigitalOutput().SetSafetyValues(m_idxID, bSafetyVal))
				{
					MessageBox.Show("Set safety value failed! (Err: " + m_adamSocket.Modbus().LastError + ")", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				}
				else
				{
					MessageBox.Show("Set safety value ok!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}

				RefreshSafetySetting();
			}
			else if (m_aConf.wDevType == 4)
			{
				float fTmp, fHighBnd, fLowBnd;
				// The channel count comes from HwIoTotal for the IO entry mapped from the selected
				// tab index minus one; szVal must hold at least that many entries.
				int nChTotal = m_aConf.HwIoTotal[(int)m_idxHwIoList[tabControlMain.SelectedIndex-1]];
				ushort[] wSafetyVal = new ushort[nChTotal];

				for (int i=0; i<nChTotal; i++)
				{
					fTmp = ClassBasicFcn.ConvertUSSingle(szVal[i]);

					AnalogOutput.GetRangeHighLow(m_usRanges[i], out fHighBnd, out fLowBnd);

					// A zero-width range would make the scaling below divide by zero, so the whole
					// apply stops with an error.
					if ((fHighBnd - fLowBnd) == 0)
					{
						MessageBox.Show("GetRangeHighLow() failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
						return;
					}

					// Any out-of-range channel aborts before anything is sent, so no channel's
					// safety value is written.
					if (fTmp > fHighBnd || fTmp < fLowBnd)
					{
						MessageBox.Show("Channel " + i.ToString() + " is illegal value! Please enter the value " + fLowBnd.ToString() + " ~ " + fHighBnd.ToString() + ".", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
						return;
					}

					// The value is scaled linearly into raw counts: for a 0 to 10 range and 2.5,
					// modules 6124EI and 6124PN get 4095*0.25 = 1023.75, rounded to 1024, and
					// others 65535*0.25 = 16383.75, rounded to 16384.
					if (m_aConf.GetModuleName() == "6124EI" || m_aConf.GetModuleName() == "6124PN")
					{
						wSafetyVal[i] = Convert.ToUInt16((4095.0f*((fTmp-fLowBnd)/(fHighBnd-fLowBnd))));
					}
					else
					{
						wSafetyVal[i] = Convert.ToUInt16((65535.0f*((fTmp-fLowBnd)/(fHighBnd-fLowBnd))));
					}
				}

				if (!m_adamSocket.AnalogOutput().SetSafetyValues(m_idxID, nChTotal, wSafetyVal))
				{
					MessageBox.Show("Set safety value failed! (Err: " + m_adamSocket.Modbus().LastError + ")", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				}
				// The settings are reloaded whether the write failed or succeeded; only a failure
				// produces a message in this branch.
				RefreshSafetySetting();
			}
		}
		/// <summary>
		/// Parses the CJC offset, encodes it as four bytes and writes it to module m_idxID; format
		/// errors from the parse are caught below.
		/// </summary>
		private void frmCJCCali_CJCApplyClick(string szCJCOffsetVal)
		{
			if (!CheckControllable())
			{
				return;
			}

			try
			{
				float fCJCOffset = System.Convert.ToSingle(szCJCOffsetVal);
				// Offsets outside -10 to 10, inclusive bounds, are refused before anything is
				// encoded.
				if ((fCJCOffset >= -10) && (fCJCOffset <= 10))
				{
					int iTmp;
					// convert to hex
					// The CJC calibration range is +/-10.
					iTmp = System.Convert.ToInt32(System.Math.Abs(fCJCOffset)*550); // alignment to (-10 ~ 10)
					byte[] szCJCCompVal = new byte[4];

					for (int iIdx=3; iIdx>=0; iIdx--)
					{
						// Bytes are stored big-endian: index 3 gets the lowest byte and index 0
						// the highest, so 1100 becomes 00 00 04 4C.
						szCJCCompVal[iIdx] = System.Convert.ToByte((iTmp & (0xFF<<(8*(3-iIdx)))) >> (8*(3-iIdx)));
					}

					if (fCJCOffset > 0)
					{
						// A positive offset sets the top bit of the first byte as a sign flag: 2.0
						// becomes 80 00 04 4C, -2.0 stays 00 00 04 4C, and 0 has no flag.
						szCJCCompVal[0] |= System.Convert.ToByte(0x80);
					}

					if (!m_adamSocket.AnalogOutput().SetCjcCompensationValue(m_idxID, ref szCJCCompVal))
					{
						MessageBox.Show("Set CJC offset failed! (Err: " + m_adamSocket.Modbus().LastError + ")", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
					}
					else
					{
						MessageBox.Show("Set CJC offset ok!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
				}
				else
				{
					MessageBox.Show("The CJC offset must be between -10.0~10.0!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				}
			}
			catch
			{
				MessageBox.Show("Set CJC offset failed!\nPlease check your input value format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			}
		}
		#endregion

		/// <summary>
		/// Asks for confirmation, starts auto-calibration over a separate socket, and if the module
		/// rejects it offers a factory calibration with instrument-specific prompts.
		/// </summary>
		private void settingAI_CalAutoClick()
		{
			if (!CheckControllable())
			{
				return;
			}

			timer1.Enabled = false;

			// Show a waiting form.
			string szCaption = "Do you want to do the auto-calibration?\n The process will consume about 30 seconds.";
			string szMessageboxTitle = "Confirm";
			bool	bConnectSuccess = false;
			MessageBoxButtons messageboxButtons = MessageBoxButtons.YesNo;
			DialogResult iCalibrationFormResult;

			iCalibrationFormResult = MessageBox.Show(szCaption, szMessageboxTitle, messageboxButtons, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
			if (iCalibrationFormResult == DialogResult.Yes)
			{
				AdamSocket adamSocket = new AdamSocket(AdamType.Apax5070);
				// The calibration socket gets its own timeouts before connecting, since the
				// calibration calls block for a long time.
				adamSocket.SetTimeout(6000, 6000, 1000*12);

				if(m_adamType == AdamType.Apax5070)
					bConnectSuccess= adamSocket.Connect(m_adamSocket.GetIP(), System.Net.Sockets.ProtocolType.Udp, 5222);
				else
					bConnectSuccess = adamSocket.Connect(m_adamSocket.GetIP(), System.Net.Sockets.ProtocolType.Udp, 5048);

				// A waiting form runs on its own thread while the blocking calibration call runs
				// here. Both branches stop it, and a failed Connect stops it at once.
				ThreadFormWait threadFormWait = new ThreadFormWait("Wait to start calibration process...", "Waiting...", 0, true);
				System.Threading.Thread threadWait = new System.Threading.Thread(new System.Threading.ThreadStart(threadFormWait.InvockFormWait));
				threadWait.Start();
				if (!bConnectSuccess)
					threadFormWait.SetStopFlag(true);

				// Set auto-calibration to module
				if (bConnectSuccess)
				{
					// A false result here is treated as the module lacking factory calibration
					// data, which leads to the factory calibration offer below.
					bConnectSuccess = adamSocket.AnalogInput().SetAutoCalibration(m_idxID);

					if (bConnectSuccess)
					{
						// The background wait form is stopped before the fixed-length modal wait
						// starts, so only one wait window is active.
						threadFormWait.SetStopFlag(true);

						Advantech.AdamForm.FormWait formWait = new Advantech.AdamForm.FormWait("Calibrating...", "Please wait...", 25000);
						formWait.ShowDialog();
						formWait.Dispose();

						MessageBox.Show("Set AI auto-calibration process done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
					}
					else
					{
						threadFormWait.SetStopFlag(true);

						string szCaptionFactoryCali = "The module doesn't contain factory calibration setting.\nDo you want to do factory calibration?\n"
												 + "If result is 'yes', please make sure that the calibration instrument is ready!";
						string szMessageboxTitleFactoryCali = "Confirm";
						MessageBoxButtons messageboxButtonsFactoryCali = MessageBoxButtons.YesNo;
						DialogResult FactoryCaliButtonsFormResult;

						FactoryCaliButtonsFormResult = MessageBox.Show(this, szCaptionFactoryCali, szMessageboxTitleFactoryCali, messageboxButtonsFactoryCali, MessageBoxIcon.Question);
						if (FactoryCaliButtonsFormResult == DialogResult.Yes)
						{
							string szMessageRange = "Please make sure that the calibration instrument is ready!\n";

							// An instrument hint is added only for modules 5017, 5017PE and 5018;
							// any other module sees just the base reminder.
							if (m_aConf.GetModuleName() == "5017" || m_aConf.GetModuleName() == "5017PE")
							{
								szMessageRange += "The calibration instrument: 150 mV";
							}
							else if (m_aConf.GetModuleName() == "5018")
							{
								szMessageRange += "The calibration instrument: 20 mV";
							}

							string szCaption_2 = "Confirm ";
							MessageBoxButtons messageboxButtons_2 = MessageBoxButtons.YesNo;
							DialogResult iCalibrationFormResult_2;

							iCalibrationFormResult_2 = MessageBox.Show(this, szMessageRange, szCaption_2, messageboxButtons_2, MessageBoxIcon.Question);
							if (iCalibrationFormResult_2 == DialogResult.Yes)
							{
								// The factory calibration command is sent through the calibration
								// socket with command value 100 and all other arguments zero.
								if (adamSocket.Configuration().SYS_SetCmdWriteRead(m_idxID, 100, 0, 0, 0, 0, 0))
								{
									Advantech.AdamForm.FormWait formWait = new Advantech.AdamForm.FormWait("Waiting for calibration...", "Waiting...", 30000);
									formWait.ShowDialog();
									formWait.Dispose();

									// After the wait the module configuration is read again into
									// m_aConf, replacing the form's copy; a failed read is
									// reported as a failed calibration.
									if (adamSocket.Configuration().GetModuleConfig(m_idxID, out m_aConf))
									{
										MessageBox.Show("Factory calibration done.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
									}
									else
									{
										MessageBox.Show("Factory calibration failed.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
									}
								}
								else
								{
									MessageBox.Show("Set Factory calibration failed!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
								}
							}
						}
					}
				}
			}
			timer1.Enabled = true;
		}
		/// <summary>
		/// Enables channels; settingAI_MaskSetting repeats the controllability check before doing
		/// the work.
		/// </summary>
		private void settingAI_MaskEnableClick(bool i_bApplyAll)
		{
			if (!CheckControllable())
			{
				return;
			}

			settingAI_MaskSetting(true, i_bApplyAll);
		}
		/// <summary>
		/// Disables channels through the same path as enabling, with bEnable false.
		/// </summary>
		private void settingAI_MaskDisableClick(bool i_bApplyAll)
		{
			if (!CheckControllable())
			{
				return;
			}

			settingAI_MaskSetting(false, i_bApplyAll);
		}
		/// <summary>
		/// Builds a new channel-enable bitmask from the current mask plus the requested change and
		/// writes it, refusing any mask with no channel enabled.
		/// </summary>
		private void settingAI_MaskSetting(bool bEnable, bool i_bApplyAll)
		{
			if (!CheckControllable())
			{
				return;
			}

			timer1.Enabled = false;

			bool bReturn = true;

			if(moduleInfoData_AI.DataListView.SelectedIndices.Count == 0)
				if(!i_bApplyAll)
				{
					MessageBox.Show("Please select the target channel in the listview!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
					bReturn = false;
				}

			if(bReturn)
			{
				// Set channel enable flag
				bool[] bChEnable = new bool[m_bChMask.Length];
				UInt32 dwEnable = 0;

				// Starting from a copy of m_bChMask keeps unselected channels as they are; only
				// the selected or all entries are overwritten.
				Array.Copy(m_bChMask, 0, bChEnable , 0, m_bChMask.Length);

				if(i_bApplyAll)
				{
					for (int i=0; i<bChEnable.Length; i++)
					{
						bChEnable[i] = bEnable;
					}
				}
				else
				{
					for (int i=0; i<moduleInfoData_AI.DataListView.SelectedIndices.Count; i++)
					{
						bChEnable[moduleInfoData_AI.DataListView.SelectedIndices[i]] = bEnable;
					}
				}

				// Channel i maps to bit i, e.g. flags true, false, true, true give 0b1101 = 13.
				for (int i=0; i<bChEnable.Length; i++)
				{
					if (bChEnable[i])
					{
						dwEnable |= (uint)0x01 << i;
					}
				}

				// A result of zero would disable every channel, so it is refused; on a successful
				// write the ranges are reloaded, which refreshes the displayed state.
				if (dwEnable != 0)
				{
					if (m_adamSocket.AnalogInput().SetChannelEnabled(m_idxID, dwEnable))
					{
						// Get ranges
						RefreshRanges();
					}
					else
					{
						MessageBox.Show("Set ChannelEnabled failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
					}
				}
				else
				{
					MessageBox.Show("Cannot disable all channel!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				}
			}

			timer1.Enabled = true;
		}
	}
}
