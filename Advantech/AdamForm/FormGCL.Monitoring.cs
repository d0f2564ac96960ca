/*
 * Polls a networked I/O module for the state of its logic rules and shows it on the form.
 * RefreshMonitoring_Polling is the per-poll entry point. It snapshots the previous rule status,
 * fetches fresh status and change counters over adamUDP with ASCII commands, and calls
 * RefreshInputValue. RefreshInputValue reads over Modbus only the data blocks that the selected
 * rule's three inputs need, then fills the input labels. From the old and new status it computes a
 * transition code per rule in m_iStatusChange. The remaining methods send single logic commands or
 * redraw the rule editor panel. All of them share m_IdxRule and m_Rules, so m_IdxRule must be set
 * before any redraw or refresh runs.
 */
using System;
using System.Net.Sockets;
using System.Drawing;
using System.Windows.Forms;

using Advantech.Adam;
using Advantech.Common;

namespace Advantech.AdamForm
{
	public partial class FormGCL : System.Windows.Forms.Form
	{
		/// <summary>
		/// Fills labInput_All and labInputS_All for the three inputs of rule m_IdxRule. It returns
		/// false only when a reconnect fails. A failed block read just appends to status bar item 2
		/// and continues. Its array then stays null, so those inputs show "Fail", or 0 for counter
		/// and frequency slots, which keep their zero defaults.
		/// </summary>
		private Boolean RefreshInputValue()
		{
			int i = 0, j = 0;
			int[] values = null, aoValues = null;
			// fValueAI and fValueAO are indexed by channel number, so they are sized to the full
			// channel counts.
			float[] fValueAI = new float[m_iAiTotal];
			float[] fValueAO = new float[m_iAoTotal];
			float high_limit = 0, low_limit = 0, scale_value = 0;
			int Hi_value = 0;
			int idx_ch;
			// The counter and frequency results are indexed by rule input slot (0..2), not by
			// channel, hence the fixed size of 3.
			double[] dValueDICnt = new double[3];
			double[] dValueDIFrq = new double[3];
			double frequency_value = 0;
			int Lo_value = 0;
			bool[] bChannelStatus = null;
			bool[] bValueDO = null;
			// Supplies the device ID and firmware version that choose the aux-item query and the
			// analog scaling overloads below.
			AdamInformation adamInfo = (AdamInformation)adamList[m_iIndex];

			bool[] auxFlagValue = null;
			uint[] timerValue = null, counterValue = null;

			bool bDI = false;
			bool bDO = false;
			bool bDiCnt = false;
			bool bCnt = false;
			bool bDIFrq = false;
			bool bFreqency = false;
			bool bAI = false;
			bool bAuxItem = false;
			bool bAO = false;

			// On success the status text is replaced; on failure it is appended to and the whole
			// refresh is abandoned.
			if (!adamModbus.Connected)
			{
				if (adamModbus.Connect(adamModbus.GetIP(), ProtocolType.Tcp, adamModbus.GetPort()))
				{
					m_statusBarMain.Items[2].Text = "adamModbus Reconnected";
				}
				else
				{
					m_statusBarMain.Items[2].Text += "adamModbus Reconnect() failed";
					return false;
				}
			}

			i = 0;
			// First pass: turns the three input types into flags so that each register block is
			// read at most once per kind. For DiCtr and DiFreq, a channel index at or below
			// m_iDiTotal - 1 uses the DI counter block; a higher index uses the separate counter
			// block. Example: with m_iDiTotal = 12, channel 5 sets bDiCnt and channel 13 sets
			// bCnt.
			while (i < 3)
			{
				if (m_Rules[m_IdxRule].byInputType[i] == Convert.ToByte(InputType.DI))
				{
					bDI = true;
				}
				else if (m_Rules[m_IdxRule].byInputType[i] == Convert.ToByte(InputType.DO))
				{
					bDO = true;
				}
				else if (m_Rules[m_IdxRule].byInputType[i] == Convert.ToByte(InputType.DiCtr))
				{
					if (m_Rules[m_IdxRule].byInputIdxCh[i] <= m_iDiTotal - 1)
					{
						bDiCnt = true;
					}
					else
					{
						bCnt = true;
					}
				}
				else if (m_Rules[m_IdxRule].byInputType[i] == Convert.ToByte(InputType.DiFreq))
				{
					if (m_Rules[m_IdxRule].byInputIdxCh[i] <= m_iDiTotal - 1)
					{
						bDIFrq = true;
					}
					else
					{
						bFreqency = true;
					}
				}
				else if (m_Rules[m_IdxRule].byInputType[i] == Convert.ToByte(InputType.AI))
				{
					bAI = true;
				}
				else if (m_Rules[m_IdxRule].byInputType[i] == Convert.ToByte(InputType.AO))
				{
					bAO = true;
				}
				else if ((m_Rules[m_IdxRule].byInputType[i] == Convert.ToByte(InputType.Aux_Timer))
						|| (m_Rules[m_IdxRule].byInputType[i] == Convert.ToByte(InputType.Aux_Flag))
						|| (m_Rules[m_IdxRule].byInputType[i] == Convert.ToByte(InputType.Aux_Counter)))
				{
					bAuxItem = true;
				}
				i++;
			}

			// These device types, or firmware at or above m_NewAdam6000FwVer, use the query that
			// also returns counters. Otherwise counterValue stays null and any Aux_Counter input
			// shows "Fail".
			if (bAuxItem)
			{
				if ((m_Adam6000Type == Adam6000Type.Adam6050) ||
					(m_Adam6000Type == Adam6000Type.Adam6051) ||
					(m_Adam6000Type == Adam6000Type.Adam6052) ||
					(m_Adam6000Type == Adam6000Type.Adam6055) ||
					(m_Adam6000Type == Adam6000Type.Adam6060) ||
					(m_Adam6000Type == Adam6000Type.Adam6066) ||
					(adamInfo.FwVer[1] >= m_NewAdam6000FwVer) ||
					(m_Adam500Type == Adam500Type.Adam500_518) ||
					(adamInfo.DeviceID[0] == (int)Adam5000Type.Adam5018_P)
					)
				{
					if (!GetLogicProgressItem(out auxFlagValue, out timerValue, out counterValue))
					{
						m_statusBarMain.Items[2].Text += "GetLogicProgressItem(Aux_Timer) failed;";
					}
				}
				else
				{
					if (!GetLogicProgressItem(out auxFlagValue, out timerValue))
					{
						m_statusBarMain.Items[2].Text += "GetLogicProgressItem(Aux_Timer) failed;";
					}
				}
			}

			if (bDI)
			{
				// Reads every DI channel as coils; the result is indexed by channel number in the
				// display pass.
				if (!adamModbus.Modbus().ReadCoilStatus(m_iDiStart, m_iDiTotal, out bChannelStatus))
				{
					m_statusBarMain.Items[2].Text += "ReadCoilStatus(DI) failed;";
				}
			}

			if (bDO)
			{
				if (!adamModbus.Modbus().ReadCoilStatus(m_iDoStart, m_iDoTotal, out bValueDO))
				{
					m_statusBarMain.Items[2].Text += "ReadCoilStatus(DO) failed;";
				}
			}

			if (bDiCnt)
			{
				int[] dwValue = null;

				// Each DI channel takes two registers from m_iCounterFrequencyStart: word 2n holds
				// the low part and 2n+1 the high part. Example: channel 3 uses words 6 and 7.
				if (adamModbus.Modbus().ReadInputRegs(m_iCounterFrequencyStart, 2 * m_iDiTotal, out dwValue))
				{
					i = 0;
					while (i < 3)
					{
						idx_ch = m_Rules[m_IdxRule].byInputIdxCh[i];

						if ((m_Rules[m_IdxRule].byInputType[i] == (byte)InputType.DiCtr)
							&& (idx_ch <= m_iDiTotal - 1))
						{
							Lo_value = dwValue[idx_ch * 2 + 0];
							Hi_value = dwValue[idx_ch * 2 + 1];
							frequency_value = Advantech.Adam.DigitalInput.GetCounterScaledValue(Hi_value, Lo_value);
							dValueDICnt[i] = frequency_value;
						}

						i++;
					}
				}
				else
				{
					m_statusBarMain.Items[2].Text += "ReadInputRegs(Counter) failed;";
				}
			}

			if (bCnt)
			{
				int[] dwValue = null;

				int startChannel_Counter = Advantech.Adam.Counter.GetChannelStart(m_Adam6000Type);
				// Channels above the DI range are rebased with idx2 = idx_ch - m_iDiTotal into
				// this block of 2 * m_iCntTotal words. Example: m_iDiTotal = 12 and channel 13
				// gives idx2 = 1, words 2 and 3.
				if (adamModbus.Modbus().ReadInputRegs(startChannel_Counter * 2 + 1, 2 * m_iCntTotal, out dwValue))
				{
					i = 0;
					while (i < 3)
					{
						idx_ch = m_Rules[m_IdxRule].byInputIdxCh[i];

						if ((m_Rules[m_IdxRule].byInputType[i] == (byte)InputType.DiCtr)
							&& (idx_ch > m_iDiTotal - 1))
						{
							int idx2 = idx_ch - m_iDiTotal;
							Lo_value = dwValue[idx2 * 2 + 0];
							Hi_value = dwValue[idx2 * 2 + 1];
							// Scaling here also depends on the channel's mode in m_byDiMode,
							// indexed by the unrebased channel.
							frequency_value = Advantech.Adam.Counter.GetScaledValue(m_Adam6000Type, m_byDiMode[idx_ch], Hi_value, Lo_value);
							dValueDICnt[i] = frequency_value;
						}

						i++;
					}
				}
				else
				{
					m_statusBarMain.Items[2].Text += "ReadInputRegs(Counter) failed;";
				}
			}

			if (bDIFrq)
			{
				int[] dwValue = null;

				// This reads the same block as the DI counter path, so a rule with both kinds of
				// input reads it twice.
				if (adamModbus.Modbus().ReadInputRegs(m_iCounterFrequencyStart, 2 * m_iDiTotal, out dwValue))
				{
					i = 0;
					while (i < 3)
					{
						idx_ch = m_Rules[m_IdxRule].byInputIdxCh[i];

						if ((m_Rules[m_IdxRule].byInputType[i] == (byte)InputType.DiFreq) 
							&& (idx_ch <= m_iDiTotal - 1))
						{
							Lo_value = dwValue[idx_ch * 2 + 0];
							Hi_value = dwValue[idx_ch * 2 + 1];
							// The precision comes from m_fFrequencyPrecise indexed by input slot
							// i, not by channel.
							frequency_value = Advantech.Adam.DigitalInput.GetFrequencyScaledValue(Hi_value, Lo_value, m_fFrequencyPrecise[i]);
							dValueDIFrq[i] = frequency_value;
						}

						i++;
					}
				}
				else
				{
					m_statusBarMain.Items[2].Text += "ReadInputRegs(Frequency) failed;";
				}
			}

			if (bFreqency)
			{
				int[] dwValue = null;

				int startChannel_Counter = Advantech.Adam.Counter.GetChannelStart(m_Adam6000Type);
				// This is the same rebasing as the counter path; only the scaling call differs.
				if (adamModbus.Modbus().ReadInputRegs(startChannel_Counter * 2 + 1, 2 * m_iCntTotal, out dwValue))
				{
					i = 0;
					while (i < 3)
					{
						idx_ch = m_Rules[m_IdxRule].byInputIdxCh[i];

						if ((m_Rules[m_IdxRule].byInputType[i] == (byte)InputType.DiFreq)
							&& (idx_ch > m_iDiTotal - 1))
						{
							int idx2 = idx_ch - m_iDiTotal;
							Lo_value = dwValue[idx2 * 2 + 0];
							Hi_value = dwValue[idx2 * 2 + 1];
							frequency_value = Advantech.Adam.Counter.GetFrequencyScaledValue(m_Adam6000Type, Hi_value, Lo_value, m_fFrequencyPrecise[i]);
							dValueDIFrq[i] = frequency_value;
						}

						i++;
					}
				}
				else
				{
					m_statusBarMain.Items[2].Text += "ReadInputRegs(Counter) failed;";
				}
			}

			if (bAI)
			{
				// values holds the AI raw words and aoValues the AO ones, so a rule with both kinds
				// of input scales each from its own read.
				if (adamModbus.Modbus().ReadInputRegs(m_iAiStart, m_iAiTotal, out values))
				{
					j = 0;
					while (j < m_iAiTotal)
					{
						// Three device cases use the range-code overload with the raw word as
						// UInt16: Adam5018_P, Adam5000 with new firmware, and Adam5000_TCP. All
						// others use the 6000-type overload with the range as a byte.
						if (adamInfo.DeviceID[0] == (int)Adam5000Type.Adam5018_P)
						{
							fValueAI[j] = Advantech.Adam.AnalogInput.GetScaledValue(m_usAiRange[j], (UInt16)values[j]);
						}
						else if ((adamInfo.DeviceID[0] == (int)Adam5000Type.Adam5000)
						  && (adamInfo.FwVer[1] >= m_NewAdam6000FwVer))
						{
							fValueAI[j] = Advantech.Adam.AnalogInput.GetScaledValue(m_usAiRange[j], (UInt16)values[j]);
						}
						else if (adamInfo.DeviceID[0] == (int)Adam5000Type.Adam5000_TCP)
						{
							//Adam5000/TCP
							fValueAI[j] = Advantech.Adam.AnalogInput.GetScaledValue(m_usAiRange[j], (UInt16)values[j]);
						}
						else
						{
							fValueAI[j] = Advantech.Adam.AnalogInput.GetScaledValue(m_Adam6000Type, (Byte)m_usAiRange[j], values[j]);
						}
						j++;
					}
				}
				else
				{
					m_statusBarMain.Items[2].Text += "ReadInputRegs(AI) failed;";
				}
			}

			if (bAO)
			{
				//Resolution
				byte resolution = 12;

				// The fixed 12-bit resolution applies only to the Adam5018_P and new-firmware
				// Adam5000 branches; the 6000-type overload ignores it.
				if (adamModbus.Modbus().ReadInputRegs(m_iAoStart, m_iAoTotal, out aoValues))
				{
					j = 0;
					while (j < m_iAoTotal)
					{
						if (adamInfo.DeviceID[0] == (int)Adam5000Type.Adam5018_P)
						{
							fValueAO[j] = Advantech.Adam.AnalogOutput.GetScaledValueWithResolution(m_usAoRange[j], Convert.ToUInt16(aoValues[j]), resolution);
						}
						else if ((adamInfo.DeviceID[0] == (int)Adam5000Type.Adam5000)
						  && (adamInfo.FwVer[1] >= m_NewAdam6000FwVer))
						{
							fValueAO[j] = Advantech.Adam.AnalogOutput.GetScaledValueWithResolution(m_usAoRange[j], Convert.ToUInt16(aoValues[j]), resolution);
						}
						else
						{
							fValueAO[j] = Advantech.Adam.AnalogOutput.GetScaledValue(m_Adam6000Type, (Byte)m_usAoRange[j], aoValues[j]);
						}
						j++;
					}
				}
				else
				{
					m_statusBarMain.Items[2].Text += "ReadInputRegs(AO) failed;";
				}
			}

			//Update interface
			i = 0;
			// Second pass builds the label text per slot. Aux types are handled first whatever
			// their operation type. Other types are shown only when the slot's operation is
			// Normal; otherwise both labels are cleared.
			while (i < 3)
			{
				RuleDetailsClass ruleD = m_Rules[m_IdxRule].ruleDetails[i];
				if (m_Rules[m_IdxRule].byInputType[i] == (byte)InputType.Aux_Timer)
				{
					idx_ch = m_Rules[m_IdxRule].byInputIdxCh[i];
					if (timerValue != null)
					{
						// The division is done on the uint before the conversion to float, so a
						// raw 1234 displays as "12(s)".
						if (idx_ch < timerValue.Length)
							labInput_All[i].Text = Convert.ToString(Convert.ToSingle(timerValue[idx_ch] / 100)) + "(s)";
						else
							labInput_All[i].Text = "Fail";
					}
					else
						labInput_All[i].Text = "Fail";
				}
				else if (m_Rules[m_IdxRule].byInputType[i] == (byte)InputType.Aux_Flag)
				{
					idx_ch = m_Rules[m_IdxRule].byInputIdxCh[i];
					if (auxFlagValue != null)
					{
						if (idx_ch < auxFlagValue.Length)
						{
							if (auxFlagValue[idx_ch] == true)
								labInput_All[i].Text = "True";
							else
								labInput_All[i].Text = "False";
						}
						else
							labInput_All[i].Text = "Fail";
					}
					else
						labInput_All[i].Text = "Fail";
				}
				else if (m_Rules[m_IdxRule].byInputType[i] == (byte)InputType.Aux_Counter)
				{
					idx_ch = m_Rules[m_IdxRule].byInputIdxCh[i];
					if (counterValue != null)
					{
						if (idx_ch < counterValue.Length)
						{
							labInput_All[i].Text = counterValue[idx_ch].ToString();
						}
						else
							labInput_All[i].Text = "Fail";
					}
					else
						labInput_All[i].Text = "Fail";
				}
				else if (ruleD.byOperationType == (byte)OperationType.Normal)
				{
					idx_ch = m_Rules[m_IdxRule].byInputIdxCh[i];

					// On a device with no analog channels, this branch also shows counter and
					// frequency values. In the analog branch those types fall to the final else
					// and show blank.
					if ((m_iAiTotal == 0) && (m_iAoTotal == 0))
					{
						if (m_Rules[m_IdxRule].byInputType[i] == (byte)InputType.DI)
						{
							if (bChannelStatus != null)
							{
								if (bChannelStatus[idx_ch] == true)
									labInput_All[i].Text = "True";
								else
									labInput_All[i].Text = "False";
							}
							else
								labInput_All[i].Text = "Fail";
						}
						else if (m_Rules[m_IdxRule].byInputType[i] == (byte)InputType.DO)
						{
							if (bValueDO != null)
							{
								if (bValueDO[idx_ch] == true)
									labInput_All[i].Text = "True";
								else
									labInput_All[i].Text = "False";
							}
							else
								labInput_All[i].Text = "Fail";
						}
						else if (m_Rules[m_IdxRule].byInputType[i] == (byte)InputType.DiCtr)
						{
							labInput_All[i].Text = dValueDICnt[i].ToString();
						}
						else if (m_Rules[m_IdxRule].byInputType[i] == (byte)InputType.DiFreq)
						{
							labInput_All[i].Text = dValueDIFrq[i].ToString();
						}
						else
						{
							labInput_All[i].Text = "";
						}
						labInputS_All[i].Text = "";
					}
					else
					{
						if (m_Rules[m_IdxRule].byInputType[i] == (byte)InputType.AI)
						{
							if (values != null)
							{
								// A channel switched off in m_bChEnabled shows "Disable" instead
								// of a value.
								if (m_bChEnabled[idx_ch] == true)
								{
									if (m_Rules[m_IdxRule].byInputType[i] == (byte)InputType.AI)
									{
										//Get current channel value
										RefreshAiSingleChannel(idx_ch, ref labInput_All[i], fValueAI[idx_ch]);

										//Get high/low limit setting value
										low_limit = ruleD.Get_ScalingsF(0);
										high_limit = ruleD.Get_ScalingsF(1);

										//Do scaling
										if ((high_limit == 0) && (low_limit == 0))
										{
											labInputS_All[i].Text = "";
										}
										else
										{
											// Maps the raw word linearly from 0..65535 onto
											// low..high. Example: low 0, high 100 and raw 32768
											// give 3276800 / 65535 ≈ 50.00076, shown as "50.001".
											scale_value = low_limit + Convert.ToSingle(values[idx_ch] * (high_limit - low_limit) / 65535f);
											labInputS_All[i].Text = scale_value.ToString("0.000");
										}
									}
									else
									{
										labInput_All[i].Text = "";
										labInputS_All[i].Text = "";
									}
								}
								else
								{
									labInput_All[i].Text = "Disable";
									labInputS_All[i].Text = "";
								}
							}
							else
							{
								labInput_All[i].Text = "Fail";
								labInputS_All[i].Text = "";
							}
						}
						else if (m_Rules[m_IdxRule].byInputType[i] == (byte)InputType.AO)
						{
							if (aoValues != null)
							{
								//Show current value
								RefreshAoSingleChannel(idx_ch, ref labInput_All[i], fValueAO[idx_ch]);

								//Get high/low limit setting value
								low_limit = ruleD.Get_ScalingsF(0);
								high_limit = ruleD.Get_ScalingsF(1);

								//Do scaling
								if ((high_limit == 0) && (low_limit == 0))
								{
									labInputS_All[i].Text = "";
								}
								else
								{
									// This is the same linear map as for AI, applied to the raw AO
									// word.
									scale_value = low_limit + Convert.ToSingle(aoValues[idx_ch] * (high_limit - low_limit) / 65535f);
									labInputS_All[i].Text = scale_value.ToString("0.000");
								}
							}
							else
							{
								labInput_All[i].Text = "Fail";
								labInputS_All[i].Text = "";
							}
						}
						else if (m_Rules[m_IdxRule].byInputType[i] == (byte)InputType.DI)
						{
							if (bChannelStatus != null)
							{
								if (bChannelStatus[idx_ch] == true)
									labInput_All[i].Text = "True";
								else
									labInput_All[i].Text = "False";
							}
							else
								labInput_All[i].Text = "Fail";
						}
						else if (m_Rules[m_IdxRule].byInputType[i] == (byte)InputType.DO)
						{
							if (bValueDO != null)
							{
								if (bValueDO[idx_ch] == true)
									labInput_All[i].Text = "True";
								else
									labInput_All[i].Text = "False";
							}
							else
								labInput_All[i].Text = "Fail";
						}
						else
						{
							labInput_All[i].Text = "";
							labInputS_All[i].Text = "";
						}
					}
				}
				else
				{
					labInput_All[i].Text = "";
					labInputS_All[i].Text = "";
				}

				i++;
			}

			return true;
		}

		/// <summary>
		/// The old status must be copied before GetLogicProgressStatus overwrites m_bStatus and
		/// m_byStatusChangeNum. Any exception is swallowed, replaces the status text and returns
		/// false.
		/// </summary>
		private Boolean RefreshMonitoring_Polling()
		{
			try
			{
				//Monitoring if there are some change
				//----------------------
				int i = 0;
				byte[] byNum_Old = null;
				bool[][] bStatus_Old = null;
				// On the first poll nothing is stored yet, so no snapshot is made and no
				// transition codes are computed.
				if ((m_bStatus != null) && (m_byStatusChangeNum != null))
				{
					byNum_Old = new byte[m_byStatusChangeNum.Length];
					Array.Copy(m_byStatusChangeNum, 0, byNum_Old, 0, m_byStatusChangeNum.Length);
					bStatus_Old = new bool[m_byStatusChangeNum.Length][];
					i = 0;
					while (i < m_byStatusChangeNum.Length)
					{
						bStatus_Old[i] = new bool[8];
						i++;
					}

					i = 0;
					while (i < m_byStatusChangeNum.Length)
					{
						// Copies the 8 expanded bits of each rule.
						Array.Copy(m_bStatus[i], 0, bStatus_Old[i], 0, 8);
						i++;
					}

					// m_iStatusChange is created once, and only when 16 change counters exist; the
					// comparison loop takes its length from it.
					if ((m_iStatusChange == null) && (m_byStatusChangeNum.Length == 16))
					{
						m_iStatusChange = new int[m_byStatusChangeNum.Length];
					}
				}

				// The && short-circuits, so input values are refreshed only after the status fetch
				// succeeds.
				if (GetLogicProgressStatus(out m_bStatus, out m_byStatusChangeNum) && RefreshInputValue())
				{
					if ((m_bStatus != null) && (m_byStatusChangeNum != null) && (bStatus_Old != null) && (byNum_Old != null))
					{
						i = 0;
						while (i < m_iStatusChange.Length)
						{
							// A changed counter means the rule changed since the last poll. Each
							// side is placed in a group: any of bits 0–2, else bit 3, else any of
							// bits 4–6. The code is 1..9 by old group row and new group column, 10
							// when either side is in no group, and 0 when the counter is
							// unchanged. Example: old bit 3 and new bit 5 give 6.
							if ((byNum_Old[i] - m_byStatusChangeNum[i]) != 0)
							{
								if (bStatus_Old[i][0] || bStatus_Old[i][1] || bStatus_Old[i][2])
								{
									if (m_bStatus[i][0] || m_bStatus[i][1] || m_bStatus[i][2])
									{
										m_iStatusChange[i] = 1;
									}
									else if (m_bStatus[i][3])
									{
										m_iStatusChange[i] = 2;
									}
									else if (m_bStatus[i][4] || m_bStatus[i][5] || m_bStatus[i][6])
									{
										m_iStatusChange[i] = 3;
									}
									else
									{
										m_iStatusChange[i] = 10;
									}
								}
								else if (bStatus_Old[i][3])
								{
									if (m_bStatus[i][0] || m_bStatus[i][1] || m_bStatus[i][2])
									{
										m_iStatusChange[i] = 4;
									}
									else if (m_bStatus[i][3])
									{
										m_iStatusChange[i] = 5;
									}
									else if (m_bStatus[i][4] || m_bStatus[i][5] || m_bStatus[i][6])
									{
										m_iStatusChange[i] = 6;
									}
									else
									{
										m_iStatusChange[i] = 10;
									}
								}
								else if (bStatus_Old[i][4] || bStatus_Old[i][5] || bStatus_Old[i][6])
								{
									if (m_bStatus[i][0] || m_bStatus[i][1] || m_bStatus[i][2])
									{
										m_iStatusChange[i] = 7;
									}
									else if (m_bStatus[i][3])
									{
										m_iStatusChange[i] = 8;
									}
									else if (m_bStatus[i][4] || m_bStatus[i][5] || m_bStatus[i][6])
									{
										m_iStatusChange[i] = 9;
									}
									else
									{
										m_iStatusChange[i] = 10;
									}
								}
								else
								{
									m_iStatusChange[i] = 10;
								}
							}
							else
							{
								m_iStatusChange[i] = 0;
							}

							i++;
						}
					}

					return true;
				}
				else
				{
					return false;
				}
			}
			catch
			{
				m_statusBarMain.Items[2].Text = "RefreshMonitoring_RulesLight() failed";
				return false;
			}
		}

		/// <summary>
		/// Shows or hides all monitoring widgets with fixed counts: 7 lights, 16 rules with 3
		/// lights each, and 3 input label pairs. Each array must be at least that long.
		/// </summary>
		private void ShowAllMonitorInfo(bool bShow)
		{
			int i = 0;
			while (i < 7)
			{
				pBoxSLight_All[i].Visible = bShow;
				i++;
			}

			i = 0;
			while (i < 16)
			{
				int j = 0;
				while (j < 3)
				{
					pBoxRL_All[i][j].Visible = bShow;
					j++;
				}
				i++;
			}

			i = 0;
			while (i < 3)
			{
				labInput_All[i].Visible = bShow;
				labInputS_All[i].Visible = bShow;
				i++;
			}
		}

		#region GCL
		/// <summary>
		/// Converts the status bytes returned by GetLogicProgressStatus into bool arrays, one per bit
		/// </summary>
		/// <param name="o_bStatus">Bits of each status byte as a bool array</param>
		/// <param name="o_byChangeNum">Change counters of the 16 rules, index 0~15 for rule 1~16</param>
		private bool GetLogicProgressStatus(out bool[][] o_bStatus, out byte[] o_byChangeNum)
		{
			// Bits are taken most significant first, so index 0 is bit 7. Example: status byte
			// 0xA0 gives true, false, true, then five false.
			o_bStatus = null;
			o_byChangeNum = null;
			int i = 0;
			int j = 0;
			byte[] byStatus;
			if (!GetLogicProgressStatus(out byStatus, out o_byChangeNum))
			{
				return false;
			}
			else
			{
				o_bStatus = new bool[byStatus.Length][];
				i = 0;
				while (i < o_bStatus.Length)
				{
					o_bStatus[i] = new bool[8];
					i++;
				}

				i = 0;
				while (i < o_bStatus.Length)
				{
					j = 0;
					while (j < 8)
					{
						o_bStatus[i][j] = Convert.ToBoolean((byStatus[i] >> (7 - j)) & 1);
						j++;
					}
					i++;
				}
				return true;
			}

		}

		/// <summary>
		/// Sends "$01VP\r" (module 1 formatted as two hex digits) and expects a reply longer than
		/// 36 bytes that starts with '&gt;'. Byte 3 must give 16 rules. Pairs start at byte 4
		/// (status, then change counter), so rule i uses bytes 4+2i and 5+2i. Rule 16 ends at byte
		/// 35. Send or receive failures and short or bad replies sleep 100 ms before returning
		/// false; a wrong count returns at once.
		/// </summary>
		private bool GetLogicProgressStatus(out byte[] o_byStatus, out byte[] o_byChangeNum)
		{
			o_byStatus = null;
			o_byChangeNum = null;

			int modNum_P = 1;
			string s1_query_command = String.Format("${0}VP\r", modNum_P.ToString("X02"));
			byte[] buffer_s1 = System.Text.Encoding.ASCII.GetBytes(s1_query_command);

			if (adamUDP.Send(buffer_s1, buffer_s1.Length))
			{
				byte[] bySend = new byte[1200];
				int iLength;

				if (adamUDP.Receive(bySend, out iLength))
				{
					if ((iLength <= 36) || (bySend[0] != '>'))
					{
						System.Threading.Thread.Sleep(100);
					}
					else
					{
						byte bLength = bySend[3];

						if (bLength != 16)
							return false;

						o_byStatus = new byte[bLength];
						o_byChangeNum = new byte[bLength];

						for (int i = 0; i < bLength; i++)
						{
							o_byStatus[i] = bySend[4 + i * 2];
							o_byChangeNum[i] = bySend[4 + i * 2 + 1];
						}

						return true;
					}

				}
				else
				{
					System.Threading.Thread.Sleep(100);
				}

			}

			return false;
		}
		/// <summary>
		/// Sends "$01Ve\r" and expects more than 74 bytes starting with '&gt;'. Byte 6 gives the
		/// flag count and byte 10 the timer count, and both must be 16. Flags come from bytes 7 and
		/// 8 as a 16-bit word with the high byte first; flag i is bit i counted from the least
		/// significant end. Example: 0x00, 0x05 sets flags 0 and 2.
		/// </summary>
		private bool GetLogicProgressItem(out bool[] o_bAuxFlag, out uint[] o_iTimer)
		{
			o_bAuxFlag = null;
			o_iTimer = null;

			int modNum_P = 1; 
			string s1_query_command = String.Format("${0}Ve\r", modNum_P.ToString("X02"));
			byte[] buffer_s1 = System.Text.Encoding.ASCII.GetBytes(s1_query_command);

			if (adamUDP.Send(buffer_s1, buffer_s1.Length))
			{
				byte[] bySend = new byte[1200];
				int iLength;

				if (adamUDP.Receive(bySend, out iLength))
				{
					if ((iLength <= 74) || (bySend[0] != '>'))
					{
						System.Threading.Thread.Sleep(100);
					}
					else
					{
						byte bFlagLength = bySend[6];
						byte bTimerLength = bySend[10];

						if ((bFlagLength != 16) || (bTimerLength != 16))
						{
							System.Threading.Thread.Sleep(100);
						}
						else
						{
							o_bAuxFlag = new bool[bFlagLength];
							o_iTimer = new uint[bTimerLength];

							byte byAuxFlag1 = bySend[7];
							byte byAuxFlag2 = bySend[8];

							uint auxFlag = (uint)byAuxFlag1 << 8;
							auxFlag += (uint)byAuxFlag2;

							int i = 0;
							while (i < bFlagLength)
							{
								uint bitMask = 0x01;

								if (((auxFlag >> i) & bitMask) > 0)
								{
									o_bAuxFlag[i] = true;
								}
								else
								{
									o_bAuxFlag[i] = false;
								}

								i++;
							}

							i = 0;
							// Each timer is 4 bytes, big-endian, starting at byte 11, so timer i
							// spans 11+4i to 14+4i. Timer 16 ends at byte 74.
							while (i < bTimerLength)
							{
								// Example: Timer 1 (Send index = 0)
								o_iTimer[i] = (uint)bySend[i * 4 + 0 * 4 + 11] << 24;
								o_iTimer[i] += (uint)bySend[i * 4 + 0 * 4 + 12] << 16;
								o_iTimer[i] += (uint)bySend[i * 4 + 0 * 4 + 13] << 8;
								o_iTimer[i] += (uint)bySend[i * 4 + 0 * 4 + 14];

								i++;
							}

							return true;
						}
					}

				}
				else
				{
					System.Threading.Thread.Sleep(100);
				}

			}

			return false;
		}
		/// <summary>
		/// This is the same query and flag and timer layout as the two-output overload. It also
		/// requires byte 75 to give 8 counters.
		/// </summary>
		private bool GetLogicProgressItem(out bool[] o_bAuxFlag, out uint[] o_iTimer, out uint[] o_iCounter)
		{
			o_bAuxFlag = null;
			o_iTimer = null;
			o_iCounter = null;

			int modNum_P = 1;
			string s1_query_command = String.Format("${0}Ve\r", modNum_P.ToString("X02"));
			byte[] buffer_s1 = System.Text.Encoding.ASCII.GetBytes(s1_query_command);

			if (adamUDP.Send(buffer_s1, buffer_s1.Length))
			{
				byte[] bySend = new byte[1200];
				int iLength;

				if (adamUDP.Receive(bySend, out iLength))
				{
					if ((iLength <= 74) || (bySend[0] != '>'))
					{
						System.Threading.Thread.Sleep(100);
					}
					else
					{
						byte bFlagLength = bySend[6];
						byte bTimerLength = bySend[10];
						byte bCounterLength = bySend[75];

						if ((bFlagLength != 16) || (bTimerLength != 16) || (bCounterLength != 8))
						{
							System.Threading.Thread.Sleep(100);
						}
						else
						{
							o_bAuxFlag = new bool[bFlagLength];
							o_iTimer = new uint[bTimerLength];
							o_iCounter = new uint[bCounterLength];

							byte byAuxFlag1 = bySend[7];
							byte byAuxFlag2 = bySend[8];

							uint auxFlag = (uint)byAuxFlag1 << 8;
							auxFlag += (uint)byAuxFlag2;

							int i = 0;
							while (i < bFlagLength)
							{
								uint bitMask = 0x01;

								if (((auxFlag >> i) & bitMask) > 0)
								{
									o_bAuxFlag[i] = true;
								}
								else
								{
									o_bAuxFlag[i] = false;
								}

								i++;
							}

							i = 0;
							while (i < bTimerLength)
							{
								// Example: Timer 1 (Send index = 0)
								o_iTimer[i] = (uint)bySend[i * 4 + 0 * 4 + 11] << 24;
								o_iTimer[i] += (uint)bySend[i * 4 + 0 * 4 + 12] << 16;
								o_iTimer[i] += (uint)bySend[i * 4 + 0 * 4 + 13] << 8;
								o_iTimer[i] += (uint)bySend[i * 4 + 0 * 4 + 14];

								i++;
							}

							i = 0;
							// Each counter is 4 bytes, big-endian, starting at byte 76, so counter
							// i spans 76+4i to 79+4i. Counter 8 ends at byte 107.
							while (i < bCounterLength)
							{
								o_iCounter[i] = (uint)bySend[i * 4 + 0 * 4 + 76] << 24;
								o_iCounter[i] += (uint)bySend[i * 4 + 0 * 4 + 77] << 16;
								o_iCounter[i] += (uint)bySend[i * 4 + 0 * 4 + 78] << 8;
								o_iCounter[i] += (uint)bySend[i * 4 + 0 * 4 + 79];

								i++;
							}
							return true;
						}
					}

				}
				else
				{
					System.Threading.Thread.Sleep(100);
				}

			}

			return false;
		}

		/// <summary>
		/// Writes the status as two hex digits; for example, status 5 sends "#01VD05\r". Any reply
		/// longer than 2 bytes that starts with '&gt;' counts as success, with no further checks.
		/// </summary>
		public bool SetLogicStatus(byte i_byStatus)
		{

			int modNum_P = 1;
			string s1_query_command = String.Format("#{0}VD{1}\r", modNum_P.ToString("X02"), i_byStatus.ToString("X02"));
			byte[] buffer_s1 = System.Text.Encoding.ASCII.GetBytes(s1_query_command);

			if (adamUDP.Send(buffer_s1, buffer_s1.Length))
			{
				byte[] bySend = new byte[1200];
				int iLength;

				if (adamUDP.Receive(bySend, out iLength))
				{
					if ((iLength > 2) && (bySend[0] == '>'))
					{
						return true;
					}
					else
					{
						System.Threading.Thread.Sleep(100);
					}
				}
				else
				{
					System.Threading.Thread.Sleep(100);
				}
			}

			return false;
		}
		/// <summary>
		/// Sends "$01VD\r" and reads reply bytes 3 and 4 as two ASCII hex digits; for example, "1F"
		/// gives 31. Convert.ToByte throws FormatException on non-hex characters, and nothing here
		/// catches it.
		/// </summary>
		public bool GetLogicStatus(out byte o_byStatus)
		{
			o_byStatus = 0;

			int modNum_P = 1;
			string s1_query_command = String.Format("${0}VD\r", modNum_P.ToString("X02"));
			byte[] buffer_s1 = System.Text.Encoding.ASCII.GetBytes(s1_query_command);

			if (adamUDP.Send(buffer_s1, buffer_s1.Length))
			{
				byte[] bySend = new byte[1200];
				int iLength;

				if (adamUDP.Receive(bySend, out iLength))
				{
					if ((iLength > 4) && (bySend[0] == '>'))
					{
						byte[] buffer = new byte[2];
						buffer[0] = bySend[3];
						buffer[1] = bySend[4];

						byte body = Convert.ToByte(System.Text.Encoding.ASCII.GetString(buffer, 0, buffer.Length), 16);
						o_byStatus = body;
						return true;
					}
					else
					{
						System.Threading.Thread.Sleep(100);
					}
				}
				else
				{
					System.Threading.Thread.Sleep(100);
				}
			}

			return false;
		}

		/// <summary>
		/// The image is chosen from two facts: whether the rule is enabled (iTimeUnit not 0) and
		/// whether it latches on. Enabled gives image 0, or 1 when latching; disabled gives image
		/// 2, or 3 when latching. The loop runs over pBoxRuleAll and indexes m_Rules and
		/// labRule_All with the same i. The rule at m_IdxRule gets a lime, bordered label.
		/// </summary>
		private void RefreshPicBoxRules()
		{
			for (int i = 0; i < pBoxRuleAll.Length; i++)
			{
				if (m_Rules[i].iTimeUnit == 0)
				{
					if (m_Rules[i].byConditionType == (byte)GCLConditionType.LatchOn)
					{
						pBoxRuleAll[i].Image = imgList_Rule.Images[3];
					}
					else
					{
						pBoxRuleAll[i].Image = imgList_Rule.Images[2];
					}
				}
				else
				{
					if (m_Rules[i].byConditionType == (byte)GCLConditionType.LatchOn)
					{
						pBoxRuleAll[i].Image = imgList_Rule.Images[1];
					}
					else
					{
						pBoxRuleAll[i].Image = imgList_Rule.Images[0];
					}
				}

				if (i == m_IdxRule)
				{
					labRule_All[i].BorderStyle = BorderStyle.FixedSingle;
					labRule_All[i].BackColor = Color.Lime;
				}
				else
				{
					labRule_All[i].BorderStyle = BorderStyle.None;
					labRule_All[i].BackColor = Color.WhiteSmoke;
				}
				pBoxRuleAll[i].SendToBack();
			}
		}

		private void RefreshPanelSingle(int i_RuleIdx)
		{
			// m_IdxRule must be set first, because RefreshPicBoxRules and RefreshPicBoxInput read
			// it.
			m_IdxRule = i_RuleIdx;
			RefreshPicBoxRules();

			RuleClass rule = m_Rules[m_IdxRule];

			gbxRuleSetting.Text = "Rule " + Convert.ToString(m_IdxRule + 1);

			// The enable checkbox is derived from the time unit: 0 means disabled.
			numUD_TimeUnit.Value = rule.iTimeUnit;
			if (numUD_TimeUnit.Value == (decimal)0)
			{
				chbxEnable.Checked = false;
			}
			else
			{
				chbxEnable.Checked = true;
			}

			if (rule.byReverseDigitalVal == 1)
			{
				chbxReverseDigitalVal.Checked = true;
			}
			else
			{
				chbxReverseDigitalVal.Checked = false;
			}		

			int i = 0;
			while (i < 3)
			{   
				// Each rule has three input and three output slots, which are redrawn in pairs.
				RefreshPicBoxInput(i, rule.byInputType[i]);
				RefreshPicBoxOutput(i, rule.byOutputType[i]);
				i++;
			}

			RefreshPicBoxLogic(rule.byLogicType);
			RefreshPicBoxCondition(rule.byConditionType, rule.iConditionParameter);

			// This runs after the output slots are drawn, so a latching rule's output slot 1 is
			// overwritten to show the next rule. The label is one-based, so rule index 3 ("Rule
			// 4") shows "Rule5".
			if (m_Rules[m_IdxRule].byConditionType == (byte)GCLConditionType.LatchOn)
			{
				pBoxOutputAll[1].Text = "Rule" + Convert.ToString(m_IdxRule + 2);
				pBoxOutputAll[1].ImageIndex = (int)Advantech.Adam.Relay.GCLInputType.DIASSIGNRULE;
			}

			txtRuleNote.Text = m_strRuleNoteAll[m_IdxRule];
		}

		/// <summary>
		/// Sets the caption, image and NOT marker for one input slot of rule m_IdxRule. The caption
		/// number is the slot's channel index. The NOT marker is shown only for DI, DO and Aux_Flag
		/// inputs whose post operation is InverseDigital.
		/// </summary>
		private void RefreshPicBoxInput(int i_IdxInput, byte i_InputType)
		{
			int iChIdx = m_Rules[m_IdxRule].byInputIdxCh[i_IdxInput];
			RuleDetailsClass ruleD = m_Rules[m_IdxRule].ruleDetails[i_IdxInput];
			if (i_InputType == (byte)InputType.NOP)
			{
				pBoxInputAll[i_IdxInput].Text = "NOP";
				pBoxInputAll[i_IdxInput].ImageIndex = (int)Advantech.Adam.Relay.GCLInputType.NOP;
				pBoxNotAll[i_IdxInput].Visible = false;
			}
			else if (i_InputType == Convert.ToByte(InputType.DI))
			{
				pBoxInputAll[i_IdxInput].Text = "DI" + Convert.ToString(iChIdx);
				pBoxInputAll[i_IdxInput].ImageIndex = (int)Advantech.Adam.Relay.GCLInputType.DICHANNEL;
				if (ruleD.byPostOperationType == (byte)OperationType.InverseDigital)
					pBoxNotAll[i_IdxInput].Visible = true;
				else
					pBoxNotAll[i_IdxInput].Visible = false;
			}
			else if (i_InputType == (byte)InputType.DiCtr)
			{
				pBoxInputAll[i_IdxInput].Text = "DiCtr" + Convert.ToString(iChIdx);
				pBoxInputAll[i_IdxInput].ImageIndex = (int)Advantech.Adam.Relay.GCLInputType.DICOUNTER;
				pBoxNotAll[i_IdxInput].Visible = false;
			}
			else if (i_InputType == (byte)InputType.Aux_Counter)
			{
				pBoxInputAll[i_IdxInput].Text = "Ctr" + Convert.ToString(iChIdx);
				pBoxInputAll[i_IdxInput].ImageIndex = (int)Advantech.Adam.Relay.GCLInputType.ADAM6066COUNTER;
				pBoxNotAll[i_IdxInput].Visible = false;
			}
			else if (i_InputType == (byte)InputType.DiFreq)
			{
				pBoxInputAll[i_IdxInput].Text = "DiFreq" + Convert.ToString(iChIdx);
				pBoxInputAll[i_IdxInput].ImageIndex = (int)Advantech.Adam.Relay.GCLInputType.DIFREQUENCY;
				pBoxNotAll[i_IdxInput].Visible = false;
			}
			else if (i_InputType == (byte)InputType.RuleInput)
			{
				// The caption uses the zero-based index of the current rule, which is the
				// one-based number of the previous rule; for example, Rule 3 shows "Rule2".
				pBoxInputAll[i_IdxInput].Text = "Rule" + Convert.ToString(m_IdxRule);
				pBoxInputAll[i_IdxInput].ImageIndex = (int)Advantech.Adam.Relay.GCLInputType.DIASSIGNRULE;
				pBoxNotAll[i_IdxInput].Visible = false;
			}
			else if (i_InputType == (byte)InputType.DO)
			{
				pBoxInputAll[i_IdxInput].Text = "DO" + Convert.ToString(iChIdx);
				pBoxInputAll[i_IdxInput].ImageIndex = (int)Advantech.Adam.Relay.GCLInputType.DOCHANNEL;
				if (ruleD.byPostOperationType == (byte)OperationType.InverseDigital)
					pBoxNotAll[i_IdxInput].Visible = true;
				else
					pBoxNotAll[i_IdxInput].Visible = false;
			}
			else if (i_InputType == Convert.ToByte(InputType.AI))
			{
				pBoxInputAll[i_IdxInput].Text = "AI" + Convert.ToString(iChIdx);
				if (m_Adam6000Type == Adam6000Type.Adam6018)
				{
					pBoxInputAll[i_IdxInput].ImageIndex = (int)Advantech.Adam.Relay.GCLInputType.ADAM6018AICHANNEL;
				}
				else pBoxInputAll[i_IdxInput].ImageIndex = (int)Advantech.Adam.Relay.GCLInputType.AICHANNEL;

				// This is checked after the 6018 test, so an Adam500_518 always gets the 6018
				// image.
				if (m_Adam500Type == Adam500Type.Adam500_518)
				{
					pBoxInputAll[i_IdxInput].ImageIndex = (int)Advantech.Adam.Relay.GCLInputType.ADAM6018AICHANNEL;
				}
				pBoxNotAll[i_IdxInput].Visible = false;
			}
			else if (i_InputType == (byte)InputType.AO)
			{
				pBoxInputAll[i_IdxInput].Text = "AO" + Convert.ToString(iChIdx);
				pBoxInputAll[i_IdxInput].ImageIndex = (int)Advantech.Adam.Relay.GCLInputType.AICHANNEL;
				pBoxNotAll[i_IdxInput].Visible = false;
			}
			else if (i_InputType == (byte)InputType.Aux_Timer)
			{
				pBoxInputAll[i_IdxInput].Text = "Time" + Convert.ToString(iChIdx);
				pBoxInputAll[i_IdxInput].ImageIndex = (int)Advantech.Adam.Relay.GCLInputType.ADAM6066TIMER;
				pBoxNotAll[i_IdxInput].Visible = false;
			}
			else if (i_InputType == (byte)InputType.Aux_Flag)
			{
				pBoxInputAll[i_IdxInput].Text = "AuxFlag" + Convert.ToString(iChIdx);
				pBoxInputAll[i_IdxInput].ImageIndex = (int)Advantech.Adam.Relay.GCLInputType.ADAM6066AUX;
				if (ruleD.byPostOperationType == (byte)OperationType.InverseDigital)
					pBoxNotAll[i_IdxInput].Visible = true;
				else
					pBoxNotAll[i_IdxInput].Visible = false;
			}
			else
			{
				// Any input type not matched above is shown as unknown, with no NOT marker.
				pBoxInputAll[i_IdxInput].Text = "*****";
				pBoxInputAll[i_IdxInput].ImageIndex = (int)Advantech.Adam.Relay.GCLInputType.UNKNOWN;
				pBoxNotAll[i_IdxInput].Visible = false;
			}
		}
		#endregion GCL
	}
}
