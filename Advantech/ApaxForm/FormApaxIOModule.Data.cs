/*
 * Polls the module's current I/O values into the form's data tabs and builds those tabs.
 * RefreshData looks at the selected tab and picks a branch by its text (DI, DO, AI, AO, Counter,
 * PWM or "S/W Value"). Each branch reads values through m_adamCtl for module m_idxID, turns them
 * into display strings and writes them into one or more columns of the matching ModuleInfoData
 * list view. Tabs and the hardware-type indexes in m_idxHwIoList are filled together by
 * InitialDataTabPages and the InitialPage_* builders, so those builders must run before any
 * refresh. The PWM helpers re-read channel frequency, duty cycle and the channel mask for the PWM
 * tab and its settings panel.
 */
using System;
using System.Timers;

using System.Windows.Forms;
using ERROR = Advantech.Common.ErrorCode;
using Advantech.IOUserCtl;
using Advantech.Adam;
using Advantech.AdamForm;

namespace Advantech.ApaxForm
{
    public partial class FormApaxIOModule : Form
    {
        /// <summary>
        /// Returns true once the selected data tab has been filled. Returns false on the
        /// module-info tab, when the tab's ModuleInfoData is null, on a failed device read (after
        /// posting the API error to the status bar), on an unknown tab, or on any exception.
        /// </summary>
        private bool RefreshData()
        {
            string[] strVal, strChSta;

            int iChCount = 0;
            try
            {
                // Entry n of m_idxHwIoList belongs to tab n+1, so the selected index is shifted
                // down by one to find the hardware-type slot whose channel count is used below.
                iChCount = m_aConf.HwIoTotal[(int)m_idxHwIoList[tabControlMain.SelectedIndex - 1] ];
                if (tabControlMain.TabPages[tabControlMain.SelectedIndex] == tpModuleInfo)
                {
                    return false;
                }
                else if (tabControlMain.TabPages[tabControlMain.SelectedIndex].Text == _HardwareIOType.DI.ToString())
                {
                    if (moduleInfoData_DI != null)
                    {
                        bool[] bVal;
                        // Reads iChCount digital inputs. The booleans are shown as "True"/"False"
                        // in the value column.
                        if (!m_adamCtl.DigitalInput().GetValues(m_idxID, iChCount, out bVal))
                        {
                            AppendStatusBarMesage("ApiErr:" + m_adamCtl.DigitalInput().ApiLastError.ToString());
                            return false;
                        }
                        
                        strVal = new string[bVal.Length];
                        for (int i = 0; i < strVal.Length; i++)
                        {
                            strVal[i] = bVal[i].ToString();
                        }

                        moduleInfoData_DI.UpdateDataListView(ModuleInfoData.IDX_COLUMN_VALUE, strVal);
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (tabControlMain.TabPages[tabControlMain.SelectedIndex].Text == _HardwareIOType.DO.ToString())
                {
                    if (moduleInfoData_DO != null)
                    {
                        bool[] bVal;
                        // Reads m_iDoOffset + iChCount values and then skips the first m_iDoOffset
                        // of them. InitialPage_DI sets m_iDoOffset to the DI channel count.
                        // Example: 8 DI and 8 DO request 16 values, strVal gets 16 - 8 = 8
                        // entries, and strVal[0] comes from bVal[8].
                        if (!m_adamCtl.DigitalOutput().GetValues(m_idxID, m_iDoOffset + iChCount, out bVal))
                        {
                            AppendStatusBarMesage("ApiErr:" + m_adamCtl.DigitalOutput().ApiLastError.ToString() + " ");
                            return false;
                        }
                        strVal = new string[bVal.Length - m_iDoOffset];
                        for (int i = 0; i < strVal.Length; i++)
                        {
                            strVal[i] = bVal[m_iDoOffset + i].ToString();
                        }
                        moduleInfoData_DO.UpdateDataListView(ModuleInfoData.IDX_COLUMN_VALUE, strVal); 
                        
                        // For module "5080" the DO tab also shows alarm flags. Bit i of the flag
                        // word sets channel i, so flags 0x05 with 4 channels give True, False,
                        // True, False.
                        if (m_aConf.GetModuleName() == "5080")
                        {
                            uint tempAlarmFlags;
                            if (!m_adamCtl.Alarm().GetAlarmFlags(m_idxID, out tempAlarmFlags))
                            {
                                AppendStatusBarMesage("ApiErr:" + m_adamCtl.Alarm().ApiLastError.ToString() + " ");
                                return false;
                            }

                            strVal = new string[iChCount];
                            for (int i = 0; i < strVal.Length; i++)
                            {
                                if(((tempAlarmFlags>>i)&1)>0)
                                {
                                     strVal[i] = "True";
                                }
                                else
                                {
                                    strVal[i] = "False";
                                }                               
                            }
                            moduleInfoData_DO.UpdateDataListView(ModuleInfoData.IDX_COLUMN_ALARMFLAG, strVal);
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (tabControlMain.TabPages[tabControlMain.SelectedIndex].Text == _HardwareIOType.AI.ToString())
                {
                    if (moduleInfoData_AI != null)
                    {
                        // For "5017PG" the AI tab blanks both the value and the channel-status
                        // columns. That module's readings are shown on the "S/W Value" tab
                        // instead.
                        if (m_aConf.GetModuleName() == "5017PG")
                        {
                            strVal = new string[iChCount];
                            for (int i = 0; i < strVal.Length; i++)
                            {
                                strVal[i] = "";
                            }
                            moduleInfoData_AI.UpdateDataListView(ModuleInfoData.IDX_COLUMN_VALUE, strVal);
                            moduleInfoData_AI.UpdateDataListView(ModuleInfoData.IDX_COLUMN_CHANNEL_STATUS, strVal);
                        }
                        else
                        {
                            ushort[] usVal;
                            Apax5000_ChannelStatus[] apax5k_cs;
                            bool bShowInUserOffset = false;
							double[] tempScaleVal;
							// A zero m_uiChMask skips every device read, and all channels are
							// shown as "******".
							if (m_uiChMask != 0)
                            {
                                // Channel status is read before the values. Either read failing
                                // ends the refresh without touching the list.
                                if (!m_adamCtl.AnalogInput().GetChannelStatus(m_idxID, iChCount, out apax5k_cs))
                                {
                                    AppendStatusBarMesage("[GetChannelStatus] ApiErr:" + m_adamCtl.AnalogInput().ApiLastError.ToString() + " ");
                                    return false;
                                }
                                if (!m_adamCtl.AnalogInput().GetValues(m_idxID, iChCount, out usVal))
                                {
                                    AppendStatusBarMesage("[GetValues] ApiErr:" + m_adamCtl.AnalogInput().ApiLastError.ToString() + " ");
                                    return false;
                                }


                                strVal = new string[iChCount];
                                strChSta = new string[iChCount];

                                tempScaleVal = new double[iChCount];
                                for (int i = 0; i < strVal.Length; i++)
                                {
									// Picks the scaling per channel. Packet version 2 or higher
									// uses the resolution reported in the config. An older "5017H"
									// uses a fixed resolution argument of 0x0c. Anything else uses
									// the plain range-based scaling.
									if (m_aConf.wPktVer >= 0x02)
									{
										tempScaleVal[i] = AnalogInput.GetScaledValueWithResolution(m_usRanges[i], usVal[i],m_aConf.wHwIoType_0_Resolution);
									}
									else if (m_aConf.GetModuleName() == "5017H") // Follow manual setting
									{
										tempScaleVal[i] = AnalogInput.GetScaledValueWithResolution(m_usRanges[i],usVal[i],0x0c);
									}
									else
									{
										tempScaleVal[i] = AnalogInput.GetScaledValue(m_usRanges[i], usVal[i]);
									}

                                    // Any channel with a range code from 0x0400 up to 0x04FF turns
                                    // on the CJC sensor check further down.
                                    if (m_usRanges[i] >= 0x0400 && m_usRanges[i] < 0x0500)
                                    {
                                        bShowInUserOffset = true;
                                    }

                                    // m_bChMask decides which channels are shown. tempScaleVal is
                                    // still filled for masked-off channels, so the wave scan graph
                                    // gets a value for every channel.
                                    if (m_bChMask[i])
                                    {
                                        if (moduleInfoData_AI.IsShowRawData)
                                        {
                                            // Raw mode shows the 16-bit reading as four hex
                                            // digits, e.g. 1234 becomes "04D2". Scaled mode uses
                                            // the number format given for the channel's range.
                                            strVal[i] = usVal[i].ToString("X04");
                                        }
                                        else
                                        {
                                            strVal[i] = tempScaleVal[i].ToString(AnalogInput.GetFloatFormat(m_usRanges[i]));
                                        }

                                        strChSta[i] = apax5k_cs[i].ToString();
                                    }
                                    else
                                    {
                                        strVal[i] = "*****";
                                        strChSta[i] = "Disable";
                                    }
                                }
                                // The graph is fed only while the wave scan form exists and bStart
                                // is set.
                                if (frmWaveScan != null)
                                {
                                    if (frmWaveScan.bStart)
                                    {
                                        frmWaveScan.RefreshWaveScanGraph(tempScaleVal);
                                    }
                                }                                

                                if (bShowInUserOffset)
                                {
                                    float fCJCValue = 0; // CJC Temperature (C)
                                    Apax5000_ChannelStatus cjcStatus = 0;
                                    // The CJC check runs only when m_iScanCount times the timer
                                    // interval leaves a remainder below 1 when divided by 5000.
                                    // Example: an interval of 500 and a count of 10 give 5000,
                                    // remainder 0, so the check runs.
                                    if (m_iScanCount * this.timer1.Interval % 5000 >= 0 && m_iScanCount * this.timer1.Interval % 5000 < 0x01)
                                    {
                                        // Only a successful read that reports SensorFailure acts.
                                        // It disables timer1 before the modal message box, and the
                                        // same text also goes to the status bar. A failed CJC read
                                        // is ignored.
                                        if (m_adamCtl.AnalogInput().GetCJCValue(m_idxID, out fCJCValue, out cjcStatus) && cjcStatus == Apax5000_ChannelStatus.SensorFailure)
                                        {
                                            timer1.Enabled = false;
                                            MessageBox.Show("The CJC temperature sensor failed!\nPlease check device is install correctly.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                                            AppendStatusBarMesage("The CJC temperature sensor failed! Please check device is install correctly.");
                                        }
                                    }
                                }
                            }
                            else
                            {
                                strVal = new string[iChCount];
                                strChSta = new string[iChCount];
                                for (int i = 0; i < strVal.Length; i++)
                                {
                                    strVal[i] = "******";
                                    strChSta[i] = "******";
                                }
                            }                            

                            moduleInfoData_AI.UpdateDataListView(ModuleInfoData.IDX_COLUMN_VALUE, strVal);
                            moduleInfoData_AI.UpdateDataListView(ModuleInfoData.IDX_COLUMN_CHANNEL_STATUS, strChSta);
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (tabControlMain.TabPages[tabControlMain.SelectedIndex].Text == _HardwareIOType.AO.ToString())
                {
                    if (moduleInfoData_AO != null)
                    {
                        float fHighLimit = (float)0.0, fLowLimit = (float)0.0;
                        ushort[] usVal;
                        if (!m_adamCtl.AnalogOutput().GetValues(m_idxID, iChCount, out usVal))
                        {
                            AppendStatusBarMesage("ApiErr:" + m_adamCtl.AnalogOutput().ApiLastError.ToString() + " "); 
                            return false;
                        }
 
                        // Each AO channel is shown either as four hex digits or scaled by its
                        // m_usRanges entry with that range's float format.
                        strVal = new string[usVal.Length];
                        for (int i = 0; i < strVal.Length; i++)
                        {
                            if (moduleInfoData_AO.IsShowRawData)
                            {
                                strVal[i] = usVal[i].ToString("X04");
                            }
                            else
                            {
                                strVal[i] = AnalogOutput.GetScaledValue(m_usRanges[i], usVal[i]).ToString(AnalogOutput.GetFloatFormat(m_usRanges[i]));
                            }
                        }

                        // The settings panel gets the current channel's range limits and scaled
                        // output only while AOValueModified is false. This keeps the refresh from
                        // overwriting a value that was changed in the panel but not yet applied.
                        SettingAO tempSettingAO = (SettingAO)moduleInfoData_AO.SettingControl;
                        if (!tempSettingAO.AOValueModified)
                        {
                            AnalogOutput.GetRangeHighLow(m_usRanges[tempSettingAO.GetCurrentChannel()], out fHighLimit, out fLowLimit);
                            tempSettingAO.RefreshOutputPanel(
                                fHighLimit, fLowLimit,
                                AnalogOutput.GetScaledValue(m_usRanges[tempSettingAO.GetCurrentChannel()], usVal[tempSettingAO.GetCurrentChannel()]));
                        }

                        moduleInfoData_AO.UpdateDataListView(ModuleInfoData.IDX_COLUMN_VALUE, strVal);                        
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (tabControlMain.TabPages[tabControlMain.SelectedIndex].Text == _HardwareIOType.Counter.ToString())
                {
                    if (moduleInfoData_CNT != null)
                    {
                        // "5081PG" fills its counter tab from three reads: DI channel 0, all
                        // counter values, and tool command 118. Any of them failing ends the
                        // refresh.
                        if (m_aConf.GetModuleName() == "5081PG")
                        {
                            uint[] uaVal;

                            uint[] uaSettingCommand = new uint[5];
                            uint[] uaValue;
                            bool[] bDIStatus;

                            Setting_ODM_Apax5081PG odmSetting = (Setting_ODM_Apax5081PG)moduleInfoData_CNT.SettingControl;

                            if (!m_adamCtl.DigitalInput().GetValues(m_idxID, 1, out bDIStatus))
                            {
                                AppendStatusBarMesage("ApiErr:" + m_adamCtl.DigitalInput().ApiLastError.ToString() + " ");
                                return false;
                            }

                            if (!m_adamCtl.Counter().GetValues(m_idxID, out uaVal))
                            {
                                AppendStatusBarMesage("ApiErr:" + m_adamCtl.Counter().ApiLastError.ToString() + " ");
                                return false;
                            }

                            // Command 118 is sent with five zero words. From the reply, word 0
                            // holds status bits, word 1 holds one pulse-output bit per channel,
                            // and word 2 is passed to SetErrCntValue.
                            if (!m_adamCtl.Configuration().TOOL_SetCmdWrite5Read10(m_idxID, (ushort)118, uaSettingCommand, out uaValue))
                            {
                                AppendStatusBarMesage("ApiErr:" + m_adamCtl.Configuration().ApiLastError.ToString() + " ");
                                return false;
                            }

                            odmSetting.SetErrCntValue(uaValue[2]);
                            strVal = new string[uaVal.Length];
                            strChSta = new string[uaVal.Length];

                            // Word 0 bits map as follows: 0x02 to bERRSTA, 0x04 to bMFFSTA, 0x01
                            // to bDOGateTriggered. Example: 0x05 sets DO gate and MFF and clears
                            // ERR.
                            if ((uaValue[0] & 0x02) == 0x02)
                            {
                                odmSetting.bERRSTA = true;
                            }
                            else
                            {
                                odmSetting.bERRSTA = false;
                            }

                            if ((uaValue[0] & 0x04) == 0x04)
                            {
                                odmSetting.bMFFSTA = true;
                            }
                            else
                            {
                                odmSetting.bMFFSTA = false;
                            }
                            if ((uaValue[0] & 0x01) == 0x01)
                            {
                                odmSetting.bDOGateTriggered = true;
                            }
                            else
                            {
                                odmSetting.bDOGateTriggered = false;
                            }

                            // The DI gate flag comes from the first digital input read above.
                            odmSetting.bDIGateTriggered = bDIStatus[0];

                            for (int i = 0; i < strVal.Length; i++)
                            {
                                if (m_bChMask[i])
                                {
                                    // A nonzero count is shown as 2000000 divided by the count,
                                    // using unsigned integer division. For example, 4000 gives
                                    // "500" and 3 gives "666666". A zero count is shown as "0", so
                                    // the division never sees zero.
                                    if (uaVal[i] != 0)
                                    {
                                        strVal[i] = Convert.ToString(2000000 / uaVal[i]);
                                    }
                                    else
                                    {
                                        strVal[i] = uaVal[i].ToString();
                                    }
                                    // The shift binds tighter than the AND, so this tests bit i of
                                    // reply word 1. Example: word 1 = 0x02 gives FALSE for channel
                                    // 0 and TRUE for channel 1.
                                    if ((uaValue[1] >> i & 1) == 1)
                                    {
                                        strChSta[i] = "TRUE";
                                    }
                                    else
                                    {
                                        strChSta[i] = "FALSE";
                                    }
                                }
                                else
                                {
                                    // Channels off in m_bChMask show "Disable" in both columns,
                                    // whatever the device returned.
                                    strVal[i] = "Disable";
                                    strChSta[i] = "Disable";
                                }
                            }

                            moduleInfoData_CNT.UpdateDataListView(ModuleInfoData.IDX_COLUMN_VALUE, strVal);

                           moduleInfoData_CNT.UpdateDataListView(ModuleInfoData.IDX_COLUMN_PULSEOUTSTA, strChSta);

                        }
                        else
                        {
							uint[] uaVal;
							Apax5000_ChannelStatus[] apax5k_cs;
                            // Other counter modules read channel status and values first, then
                            // query each channel's gate trigger state one by one. Any failure ends
                            // the refresh.
                            if (! m_adamCtl.Counter().GetChannelStatus(m_idxID, iChCount, out apax5k_cs))
                            {
                                AppendStatusBarMesage("ApiErr:" + m_adamCtl.Counter().ApiLastError.ToString() + " ");
                                return false;
                            }
							if (!m_adamCtl.Counter().GetValues(m_idxID, out uaVal))
                            {
                                AppendStatusBarMesage("ApiErr:" + m_adamCtl.Counter().ApiLastError.ToString() + " ");
                                return false;
                            }
                            
                            strVal = new string[uaVal.Length];
                            strChSta = new string[apax5k_cs.Length];
                            // This loop runs over the status array. The loop further down indexes
                            // strChSta by the value count, so the device must report at least as
                            // many statuses as values.
                            for (int i = 0; i < strChSta.Length; i++)
                            {
								bool bFlag;
								if (!m_adamCtl.Counter().GetGateTriggerStatus(m_idxID, i, out bFlag))
								{
									AppendStatusBarMesage("ApiErr:" + m_adamCtl.Counter().ApiLastError.ToString() + " ");
									return false;
								}
								if (bFlag)
								{
									// A triggered gate appends "(*)" to the gate-setting text
									// once, and an untriggered gate strips it. Each text needs at
									// least three characters; a shorter one makes Substring throw,
									// and the outer catch returns false.
									if (moduleInfoData_CNT.DataListView.Items[i].SubItems[ModuleInfoData.IDX_COLUMN_GATESETTING].Text.Substring(moduleInfoData_CNT.DataListView.Items[i].SubItems[ModuleInfoData.IDX_COLUMN_GATESETTING].Text.Length - 3, 3) != "(*)")
									{
										moduleInfoData_CNT.DataListView.Items[i].SubItems[ModuleInfoData.IDX_COLUMN_GATESETTING].Text += "(*)";
									}
								}
								else
								{
									if (moduleInfoData_CNT.DataListView.Items[i].SubItems[ModuleInfoData.IDX_COLUMN_GATESETTING].Text.Substring(moduleInfoData_CNT.DataListView.Items[i].SubItems[ModuleInfoData.IDX_COLUMN_GATESETTING].Text.Length - 3, 3) == "(*)")
									{
										moduleInfoData_CNT.DataListView.Items[i].SubItems[ModuleInfoData.IDX_COLUMN_GATESETTING].Text = moduleInfoData_CNT.DataListView.Items[i].SubItems[ModuleInfoData.IDX_COLUMN_GATESETTING].Text.Substring(0, moduleInfoData_CNT.DataListView.Items[i].SubItems[ModuleInfoData.IDX_COLUMN_GATESETTING].Text.Length - 3);
									}
								}
							}

							float[] scalingValue = new float[uaVal.Length];

							for (int i = 0; i < strVal.Length; i++)
                            {
								strChSta[i] = apax5k_cs[i].ToString();

								// An odd-indexed channel shows "*****" in both columns unless its
								// range is one of the four listed axis ranges. Channel 0, 2 and so
								// on always fall through to the branches below.
								if (m_usRanges[i] != (ushort)Apax5000_AI_RangeSet.AxisC_7_5_7_5 && (m_usRanges[i] != (ushort)Apax5000_AI_RangeSet.AxisC_Frequency_Up_To_20MHz) && m_usRanges[i] != (ushort)Apax5000_AI_RangeSet.AxisC_QD_24V_PNP_90 && m_usRanges[i] != (ushort)Apax5000_AI_RangeSet.AxisC_QD_24V_PNP_360 && (i % 2) == 1)
								{
									strVal[i] = "*****";
									strChSta[i] = "*****";
								}

								else if (m_usRanges[i] == (ushort)Apax5000_AI_RangeSet.AxisC_Frequency_Up_To_20MHz)
								{
									// The 20 MHz frequency range divides the raw count by 10 and
									// shows one decimal, e.g. 12345 becomes "1234.5". Raw mode
									// shows eight hex digits instead.
									scalingValue[i] = Convert.ToSingle(uaVal[i]) / 10.0f;
									if (moduleInfoData_CNT.IsShowRawData)
									{
										strVal[i] = uaVal[i].ToString("X08");
									}
									else
									{
										strVal[i] = scalingValue[i].ToString("0.0");
									}
								}
								else if (m_usRanges[i] == (ushort)Apax5000_AI_RangeSet.AxisC_QD_24V_PNP_90)
								{
									// The QD 24V PNP 90 range divides by 10000 and shows four
									// decimals, e.g. 12345 becomes "1.2345".
									scalingValue[i] = Convert.ToSingle(uaVal[i]) / 10000.0f;
									if (moduleInfoData_CNT.IsShowRawData)
									{
										strVal[i] = uaVal[i].ToString("X08");
									}
									else
									{
										strVal[i] = scalingValue[i].ToString("0.0000");
									}
								}
								else
								{
									// Every other range shows the count unscaled, in decimal or as
									// eight hex digits.
									if (moduleInfoData_CNT.IsShowRawData)
									{
										strVal[i] = uaVal[i].ToString("X08");
									}
									else
									{
										strVal[i] = uaVal[i].ToString();
									}
								}
                            }
                            moduleInfoData_CNT.UpdateDataListView(ModuleInfoData.IDX_COLUMN_VALUE, strVal);
                            moduleInfoData_CNT.UpdateDataListView(ModuleInfoData.IDX_COLUMN_STATUS, strChSta);
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (tabControlMain.TabPages[tabControlMain.SelectedIndex].Text == _HardwareIOType.PWM.ToString())
                {
                    if (moduleInfoData_PWM != null)
                    {
                        // A failed channel read here does not stop the loop. That channel shows
                        // "*****", the error goes to the status bar, and the method still returns
                        // true.
                        uint[] uaFreqVal = new uint[iChCount];
                        float[] faDutyCycleVal = new float[iChCount];
                        string[] saFreqVal = new string[iChCount];
                        string[] saDutyCycleVal = new string[iChCount];

                        for (int i = 0 ; i < iChCount ; i ++)
                        {
                            if (m_adamCtl.Counter().GetChannelConfig(m_idxID, (ushort)i, out uaFreqVal[i], out faDutyCycleVal[i]))
                            {
                                saFreqVal[i] = uaFreqVal[i].ToString();
                                saDutyCycleVal[i] = faDutyCycleVal[i].ToString("0.0");
                            }
                            else
                            {
                                saFreqVal[i] = "*****";
                                saDutyCycleVal[i] = "*****";
                                AppendStatusBarMesage("ApiErr:" + m_adamCtl.Counter().ApiLastError.ToString() + " ");
                            }
                        }
                        moduleInfoData_PWM.UpdateDataListView(ModuleInfoData.IDX_COLUMN_FREQUENCY, saFreqVal);
                        moduleInfoData_PWM.UpdateDataListView(ModuleInfoData.IDX_COLUMN_DUTYCYCLE, saDutyCycleVal);
                    }
                    else
                    {
                        return false;
                    }
                }else if (tabControlMain.TabPages[tabControlMain.SelectedIndex].Text == "S/W Value")
				{
					// The "S/W Value" tab reads 18 analog values. A failed read ends the refresh
					// only when m_ul5017PGIdxMsk is nonzero; otherwise the error stays on the
					// status bar and formatting goes on.
					if (m_ui5017PGChMsk != 0)
					{
						ushort[] usVal;
						if (!m_adamCtl.AnalogInput().GetValues(m_idxID, 18, out usVal))
						{
							AppendStatusBarMesage("[GetValues] ApiErr:" + m_adamCtl.AnalogInput().ApiLastError.ToString() + " ");
							if (m_ul5017PGIdxMsk != 0)
							{
								return false;
							}
						}

						strVal = new string[Setting_ODM_Apax5017PG.NUMBER_OF_MAX_INDEX];

						int iDisplayCount = 0;
						// Each set bit i in m_ui5017PGChMsk copies usVal[i] into the next free
						// display slot as four hex digits. The remaining slots get "******".
						// Example: mask 0x05 puts usVal[0] in slot 0, usVal[2] in slot 1, and
						// asterisks in the rest.
						for (int i = 0; i < strVal.Length; i++)
						{
							if (((ulong)m_ui5017PGChMsk & (((ulong)0x01) << i)) > 0)
							{
								strVal[iDisplayCount] = usVal[i].ToString("X04");
								iDisplayCount++;
							}
						}
						if (iDisplayCount < strVal.Length)
						{
							for (int i = iDisplayCount; i < strVal.Length; i++)
							{
								strVal[i] = "******";
							}
						}
					}
					else
					{
						// A zero mask fills every index slot with asterisks without reading the
						// device.
						strVal = new string[Setting_ODM_Apax5017PG.NUMBER_OF_MAX_INDEX];
						for (int i = 0; i < strVal.Length; i++)
						{
							strVal[i] = "******";
						}
					}

					moduleInfoData_SWVAL.UpdateDataListView(ModuleInfoData.IDX_COLUMN_VALUE, strVal);
				}
				else
                {
                    // A tab whose text matches no known I/O type is not refreshed.
                    return false;
                }
                return true;
            }
            catch
            {
                // Any exception in the steps above, such as an index outside an array or list,
                // ends the refresh with false.
                return false;
            }
        }

        /// <summary>
        /// Refreshes only the PWM tab's frequency and duty-cycle columns, the same way the PWM
        /// branch of RefreshData does. The difference is in errors: this one reports LastError with
        /// a "GetChannelConfig" prefix and keeps that text in m_strErr. No exception handling is
        /// done here. The result is false only on the module-info tab; any other tab, PWM or not,
        /// returns true.
        /// </summary>
        private bool RefreshPwmSetting()
        {            
            int iChCount = 0;            
            iChCount = m_aConf.HwIoTotal[(int)m_idxHwIoList[tabControlMain.SelectedIndex - 1]];
            if (tabControlMain.TabPages[tabControlMain.SelectedIndex] == tpModuleInfo)
            {
                return false;
            }                      
            else if (tabControlMain.TabPages[tabControlMain.SelectedIndex].Text == _HardwareIOType.PWM.ToString())
            {
                uint[] uaFreqVal = new uint[iChCount];
                float[] faDutyCycleVal = new float[iChCount];
                string[] saFreqVal = new string[iChCount];
                string[] saDutyCycleVal = new string[iChCount];

                for (int i = 0; i < iChCount; i++)
                {
                    // A failed channel gets "*****" in both columns, and the loop continues with
                    // the next channel.
                    if (m_adamCtl.Counter().GetChannelConfig(m_idxID, (ushort)i, out uaFreqVal[i], out faDutyCycleVal[i]))
                    {
                        saFreqVal[i] = uaFreqVal[i].ToString();
                        saDutyCycleVal[i] = faDutyCycleVal[i].ToString("0.0");
                    }
                    else
                    {
                        saFreqVal[i] = "*****";
                        saDutyCycleVal[i] = "*****";
                        m_strErr = "GetChannelConfig(Error:" + m_adamCtl.Counter().LastError.ToString() + ") Failed! ";
                        AppendStatusBarMesage(m_strErr);
                    }
                }
                moduleInfoData_PWM.UpdateDataListView(ModuleInfoData.IDX_COLUMN_FREQUENCY, saFreqVal);
                moduleInfoData_PWM.UpdateDataListView(ModuleInfoData.IDX_COLUMN_DUTYCYCLE, saDutyCycleVal);
            }            
            return true;
        }

        /// <summary>
        /// Reloads the module configuration into the shared m_aConf, which RefreshData later uses
        /// for channel counts. It then rebuilds m_bChMask from dwChMask for every row of the PWM
        /// list. Nothing changes if the settings control is null or the config read fails.
        /// </summary>
        private void RefreshPwmChannelMask()
        {
            SettingPWM tempSettingPWM = (SettingPWM)(moduleInfoData_PWM.SettingControl);
            if (tempSettingPWM != null)
            {
                if (m_adamCtl.Configuration().GetModuleConfig(m_idxID, out m_aConf))
                {
                    int i = 0;
                    string[] saValue = new string[moduleInfoData_PWM.DataListView.Items.Count];

                    for (i = 0; i < saValue.Length; i++)
                    {
                        // Bit i of dwChMask sets the flag for channel i and its "Start"/"Stop"
                        // status. Example: 0x3 with four rows gives Start, Start, Stop, Stop.
                        m_bChMask[i] = Convert.ToBoolean(m_aConf.dwChMask & Convert.ToUInt32(1 << i));
                        if (m_bChMask[i])
                        {
                            saValue[i] = "Start";
                        }
                        else
                        {
                            saValue[i] = "Stop";
                        }
                    }

                    moduleInfoData_PWM.UpdateDataListView(ModuleInfoData.IDX_COLUMN_STATUS, saValue);
                }
            }
        }

        /// <summary>
        /// Fills the PWM settings panel with the frequency and duty cycle of the selected row. With
        /// no row selected, row 0 is selected first and used.
        /// </summary>
        private void RefreshPwmSettingFormInfo()
        {
            int idx;
            SettingPWM tempSettingPWM = (SettingPWM)(moduleInfoData_PWM.SettingControl);
            if (tempSettingPWM != null)
            {
                if (moduleInfoData_PWM.DataListView.SelectedIndices.Count == 0)
                {
                    moduleInfoData_PWM.DataListView.Items[0].Selected = true;
                    idx = 0;
                }
                else
                {
                    idx = moduleInfoData_PWM.DataListView.SelectedIndices[0];
                }

                uint uiFreqVal = 0;
                float fDutyCycleVal = 0;

                string strFreqVal, strDutyCycleVal;
                // On a failed read the panel gets "*****" for frequency and "**" for duty cycle,
                // and the error goes to m_strErr and the status bar.
                if (m_adamCtl.Counter().GetChannelConfig(m_idxID, (ushort)idx, out uiFreqVal, out fDutyCycleVal))
                {
                    strFreqVal = uiFreqVal.ToString();
                    strDutyCycleVal = fDutyCycleVal.ToString("0.0");
                }
                else
                {
                    strFreqVal = "*****";
                    strDutyCycleVal = "**";                    
                    m_strErr = "GetChannelConfig(Error:" + m_adamCtl.Counter().LastError.ToString() + ") Failed! ";
                    AppendStatusBarMesage(m_strErr);
                }

                tempSettingPWM.RefreshOutputPanel(strFreqVal, strDutyCycleVal);
            }           
        }

		/// <summary>
		/// Creates one data tab per entry of aConf.HwIoType, in order. The InitialPage_* builders
		/// record each entry's index in m_idxHwIoList, which RefreshData uses to find channel
		/// counts. Redraw of the tab control is locked while pages are added and unlocked at the
		/// end.
		/// </summary>
		private void InitialDataTabPages(Apax5000Config aConf)
		{
			int i = 0;
			ClassBasicFcn.LockWindowUpdate(tabControlMain.Handle.ToInt32());

			// "5081PG" gets only its dedicated page set, and the type list is not walked.
			if (aConf.GetModuleName() == "5081PG")
			{
				InitialPage_ODM5081PG(aConf);
			}
            else
            {
                // Type codes 0x01, 0x02, 0x03, 0x04, 0x05 and 0x08 build the DI, DO, AI, AO,
                // Counter and PWM pages. The first other code stops the loop, so later entries get
                // no page.
                for (i = 0; i < aConf.HwIoType.Length; i++)
                {
                    if (aConf.HwIoType[i] == 0x01)
                    {
                        InitialPage_DI(aConf, i);
                    }
                    else if (aConf.HwIoType[i] == 0x02)
                    {
                        InitialPage_DO(aConf, i);
                    }
                    else if (aConf.HwIoType[i] == 0x03)
                    {
                        InitialPage_AI(aConf, i);

                        // For "5017PG" an extra page is built right after the AI page, using the
                        // following type index.
                        if (aConf.GetModuleName() == "5017PG")
                        {
                            InitialPage_ODM5017PG(aConf, i + 1);
                        }
                    }
                    else if (aConf.HwIoType[i] == 0x04)
                    {
                        InitialPage_AO(aConf, i);
                    }
                    else if (aConf.HwIoType[i] == 0x05)
                    {
                        InitialPage_CNT(aConf, i);
                    }
                    else if (aConf.HwIoType[i] == 0x08)
                    {
                        InitialPage_PWM(aConf, i);
                    }
                    else
                    {
                        break;
                    }
                }
            }
			ClassBasicFcn.LockWindowUpdate(0);
		}

        /// <summary>
        /// Builds the DI tab for hardware slot idxType. It also stores that slot's channel count in
        /// m_iDoOffset, which the DO refresh uses to skip past the DI values.
        /// </summary>
        private void InitialPage_DI(Apax5000Config aConf, int idxType)
        {           
            m_iDoOffset = aConf.HwIoTotal[idxType];

            // Initial Tag page
            TabPage tpTmp = new TabPage();
            tpTmp.Text = _HardwareIOType.DI.ToString();

            // Module "5080" gets a list without a settings control. Other modules get a SettingDI
            // panel wired to settingDI_ApplySettingClick.
            if(m_aConf.GetModuleName() == "5080")
            {
                moduleInfoData_DI = new ModuleInfoData();
            }
            else
            {
                SettingDI setting_DI = new SettingDI();
                setting_DI.ApplySettingClick += new SettingDI.EventHandler_ApplySettingClick(settingDI_ApplySettingClick);
				// "5040" and "5045" lower m_iDiFilterMin to the 3 ms constant, and "5040PE" to the
				// 1 ms constant. Other modules keep the current value. m_iDiFilterMax is used as
				// it is.
				if (m_aConf.GetModuleName() == "5040" || m_aConf.GetModuleName() == "5045")
				{
					m_iDiFilterMin = FormApax5000.DI_FILTER_WIDTH_MIN_3MS;
				}

				if (m_aConf.GetModuleName() == "5040PE")
				{
					m_iDiFilterMin = FormApax5000.DI_FILTER_WIDTH_MIN_1MS;
				}
				setting_DI.RefreshDiFilterRange(m_iDiFilterMin, m_iDiFilterMax);
				moduleInfoData_DI = new ModuleInfoData(setting_DI);
            }

            // Initial listView
            ListViewItem lvItem;
            moduleInfoData_DI.DataListView.BeginUpdate();
            // One row per channel. Each row is padded to NUM_DATACOLUMN cells before the channel,
            // value and mode cells are set by index. The value stays "*****" until the first
            // refresh.
            for (int i = 0; i < aConf.HwIoTotal[idxType]; i++)
            {
                lvItem = new ListViewItem(_HardwareIOType.DI.ToString());
                for (int j = 0; j < (ModuleInfoData.NUM_DATACOLUMN - 1); j++)
                {
                    lvItem.SubItems.Add("");
                }
                lvItem.SubItems[ModuleInfoData.IDX_COLUMN_CHANNEL].Text = i.ToString();
                lvItem.SubItems[ModuleInfoData.IDX_COLUMN_VALUE].Text = "*****";
                lvItem.SubItems[ModuleInfoData.IDX_COLUMN_MODE].Text = "BOOL";

                moduleInfoData_DI.DataListView.Items.Add(lvItem);
            }
            moduleInfoData_DI.DataListView.EndUpdate();
            moduleInfoData_DI.AdjustListViewColumns();

            moduleInfoData_DI.Dock = DockStyle.Fill; 
            tpTmp.Controls.Add(moduleInfoData_DI);
            tpTmp.ImageIndex = CmpResource.IDX_IMGTPG_DI;
            // The tab is added and idxType is appended in the same step. This keeps tab n+1
            // matched to entry n of m_idxHwIoList.
            tabControlMain.TabPages.Add(tpTmp);
            m_idxHwIoList.Add(idxType);            
        }
    }
}
