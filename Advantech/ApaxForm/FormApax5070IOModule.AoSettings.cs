/*
 * Event handlers that turn settings-panel actions into device calls on the open socket for analog
 * output, digital input/output, counter and analog input channels, then reload the affected
 * settings. Most handlers first call CheckControllable and stop if it fails, then turn timer1 off
 * so polling does not run during the device exchange, and turn it back on before each exit once it
 * was stopped. Channel values live in shared arrays such as m_usRanges, m_usAOSafetyVals and
 * m_usStartupAO, indexed by the list-view selection. Writes start from a copy of the current array
 * so channels the user did not touch keep their values, and each successful write is followed by
 * the matching Refresh call so the arrays and panels match the device again.
 */
using System;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.AdamForm;
using Advantech.IOUserCtl;
using Advantech.Common;

namespace Advantech.ApaxForm
{
	public partial class FormApax5070IOModule : Form
	{	
		/// <summary>
		/// Opens the modal safety-value dialog for the analog output channels, filled with the
		/// device's current safety values in engineering units plus each channel's range name and
		/// the digital safety values.
		/// </summary>
		private void settingAO_ApplySetSafetyValueClick()
		{
			if (!CheckControllable()) return;
			timer1.Enabled = false;
			// The selected tab index minus one picks this tab's entry in m_idxHwIoList, which in
			// turn indexes HwIoTotal to give the channel count.
			int nChannelCount = m_aConf.HwIoTotal[ (int)m_idxHwIoList[tabControlMain.SelectedIndex-1] ];
			float[] aSafetyVals = new float[nChannelCount];
			// Starts as all zeros, so if the safety-value read fails the dialog shows the scaled
			// value of raw 0 for every channel.
			ushort[] shoryArray = new ushort[nChannelCount];
			ushort[] pSafetyValues;
				
			if ( m_adamSocket.AnalogOutput().GetSafetyValues( (int)m_idxID, nChannelCount, out pSafetyValues) )
				shoryArray = pSafetyValues;

			// The 6124EI and 6124PN modules hold 12-bit raw values, so they are scaled with an
			// explicit resolution of 12; other modules use the default scaling.
			if( m_aConf.GetModuleName()=="6124EI" || m_aConf.GetModuleName()=="6124PN")
			{
				for(int i=0;i<nChannelCount;i++)
					aSafetyVals[i] = AnalogOutput.GetScaledValueWithResolution(m_usRanges[i], shoryArray[i], 12);
			}
			else
			{
				for(int i=0;i<nChannelCount;i++)
					aSafetyVals[i] = AnalogOutput.GetScaledValue(m_usRanges[i], shoryArray[i]);
			}
			// Range names are looked up through AnalogInput, with the same range codes as used for
			// the output scaling above.
			string[] saRangeNames = new string[nChannelCount];			
			for(int i=0;i<saRangeNames.Length;i++)
				saRangeNames[i] = AnalogInput.GetRangeName(m_usRanges[i]);

			// Only these modules get a trigger time. If that read fails, the dialog is not shown
			// and polling resumes.
			if( m_aConf.GetModuleName()=="6124EI" || m_aConf.GetModuleName()=="6124PN")
			{
				ushort usSafetyTrigTime;
				if( m_adamSocket.AnalogOutput().GetSafetyTrigTime((int)m_idxID, out usSafetyTrigTime) )
					formSafetySetting = new FormSafetySetting(nChannelCount, m_aConf.wDevType, aSafetyVals, saRangeNames, m_bDOSafetyVals, (int)usSafetyTrigTime);	// init
				else
				{
					AppendStatusBarMesage("GetSafetyTrigTime() failed!");
					timer1.Enabled = true;
					return;
				}
			}
			else
				formSafetySetting = new FormSafetySetting(nChannelCount, m_aConf.wDevType, aSafetyVals, saRangeNames, m_bDOSafetyVals);	// init

			// The handler is attached before ShowDialog because ShowDialog blocks until the dialog
			// closes; the form is then disposed and the field cleared so a stale dialog is never
			// reused.
			formSafetySetting.ApplySafetyValueClick += new FormSafetySetting.EventHandler_ApplySafetyValueClick(this.formSafetySetting_ApplySafetyValueClick);
			formSafetySetting.ShowDialog();
			formSafetySetting.Dispose();
				formSafetySetting = null;
			timer1.Enabled = true;
		}

		/// <summary>
		/// Writes one channel's safety value: checks the text against the selected channel's range,
		/// converts it to a raw count and writes the whole safety-value array back. idxChannel is
		/// not used; the target is moduleInfoData_AO.SelectedListIndex.
		/// </summary>
		private void settingAO_ApplySetAsSafetyClick(int idxChannel, String strVal)
		{
			if (!CheckControllable()) return;
			try
			{
				float vValue, vScaleMax, vScaleMin;
				int nChannelCount = m_aConf.HwIoTotal[ (int)m_idxHwIoList[tabControlMain.SelectedIndex-1] ];
				vValue = ClassBasicFcn.ConvertUSSingle(strVal);
				AnalogOutput.GetRangeHighLow( m_usRanges[moduleInfoData_AO.SelectedListIndex], out vScaleMax, out vScaleMin );
				// A zero span means no high/low limits were found for the range code; the check
				// also keeps the later division from dividing by zero.
				if( vScaleMax-vScaleMin == 0 )
				{
					MessageBox.Show("GetRangeHighLow() failed!","Error",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
					return;
				}
				if( vValue > vScaleMax  || vValue < vScaleMin )
				{		
					MessageBox.Show("Illegal value! Please enter the value " + vScaleMin.ToString() + " ~ " + vScaleMax.ToString() + ".","Error",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
					return;
				}

				// Unlike the other handlers, this one leaves timer1 running, and any exception
				// (bad number text, index out of range) is swallowed by the catch without a
				// message.
				ushort[] settingValues = new ushort[m_usAOSafetyVals.Length];
				if( m_aConf.GetModuleName()=="6124EI" || m_aConf.GetModuleName()=="6124PN")
				{
					// Only the first nChannelCount safety values are copied here; any entries
					// beyond that stay zero.
					Array.Copy( m_usAOSafetyVals, 0, settingValues, 0, nChannelCount );		// get the safety values(12 bit) before.
					// Linear scaling to a 12-bit count: for a span of 0 to 10 and an entry of 2.5,
					// 4095 * 0.25 = 1023.75, which Convert.ToUInt16 rounds to 1024.
					settingValues[moduleInfoData_AO.SelectedListIndex] = Convert.ToUInt16(4095 * ( (vValue-vScaleMin)/(vScaleMax-vScaleMin) ));
				}
				else
				{
					Array.Copy( m_usAOSafetyVals, 0, settingValues, 0, m_usAOSafetyVals.Length );
					// Same scaling over the full 16-bit range: with the span 0 to 10 and 2.5,
					// 65535 * 0.25 = 16383.75 rounds to 16384.
					settingValues[moduleInfoData_AO.SelectedListIndex] = Convert.ToUInt16(65535 * ( (vValue-vScaleMin)/(vScaleMax-vScaleMin) ));
				}
			
				if ( !m_adamSocket.AnalogOutput().SetSafetyValues( (int)m_idxID, nChannelCount, settingValues) )
					MessageBox.Show("Set safety value failed! (Err: " + m_adamSocket.Modbus().LastError + ")","Error",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
							
				// Runs whether the write worked or not, so the panel shows what the device holds.
				RefreshSafetySetting();
			}
			catch
			{				
				return;
			}
		}

		/// <summary>
		/// Turns the output safety function on or off for the whole module and reloads the safety
		/// settings even when the write fails.
		/// </summary>
		private void settingAO_ApplyEnableSafetyFcnClick(bool bEnable)
		{
			if (!CheckControllable()) return;
			if ( !m_adamSocket.Configuration().OUT_SetSafetyEnable( (int)m_idxID, bEnable ) )
				MessageBox.Show("Set safety function failed! (Err: " + m_adamSocket.Modbus().LastError + ")","Error",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
			RefreshSafetySetting();
		}

		/// <summary>
		/// Sets the range of either every analog output channel or only the channels selected in
		/// the list view to the range chosen in the combo box, after the user confirms the warning
		/// about start-up values.
		/// </summary>
		private void settingAO_ApplySetRangeClick(ref ComboBox i_cbxRange, bool i_bApplyAll)
		{
			if (!CheckControllable()) return;
			timer1.Enabled = false;
			if ( ClassBasicFcn.ShowConfirmDialog("After changing range setting, you need to configure proper start-up value again!") )
			{			
				// If the user declines the confirmation, nothing is written and the method only
				// turns polling back on.
				bool bEnableOp = true;
				if( moduleInfoData_AO.DataListView.SelectedIndices.Count==0 && !i_bApplyAll )
				{
					MessageBox.Show("Please select the target channel in the listview!","Information",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
					bEnableOp = false;
				}			
				if( bEnableOp )
				{
					ushort[] settingValues = new ushort[ m_usRanges.Length ];
					// Starting from a copy of the current ranges keeps unselected channels
					// unchanged when only some channels are set.
					Array.Copy(m_usRanges, 0, settingValues, 0, m_usRanges.Length);				
					if(i_bApplyAll)
					{
					  for(int i=0;i<settingValues.Length;i++)
					  {
						// Every channel receives the same range code, derived from the combo box
						// text.
						settingValues[i] = AnalogOutput.GetRangeCode2Byte(i_cbxRange.SelectedItem.ToString());
					  }
					}
					else
					{
						for(int i=0;i<moduleInfoData_AO.DataListView.SelectedIndices.Count;i++)
					  {
						  settingValues[moduleInfoData_AO.DataListView.SelectedIndices[i]] = AnalogOutput.GetRangeCode2Byte(i_cbxRange.SelectedItem.ToString());
					  }
					}				

					int nChannelCount = m_aConf.HwIoTotal[ (int)m_idxHwIoList[tabControlMain.SelectedIndex-1] ];
					if ( m_adamSocket.AnalogOutput().SetRanges( (int)m_idxID, nChannelCount, settingValues ) )
					{
						MessageBox.Show("Set ranges done!","Information",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
						// A range change also changes how safety and start-up values are scaled,
						// so all three are reloaded.
						RefreshRanges();		
						RefreshSafetySetting();
						RefreshAoStartupValues();
					}
					else
						MessageBox.Show("Set ranges failed!","Error",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);			
				}
			}
			timer1.Enabled = true;
		}
		
		/// <summary>
		/// Writes one channel's start-up value using the same range check and raw scaling as the
		/// safety value, then reloads the start-up values. idxChannel is not used; the channel
		/// comes from the list selection.
		/// </summary>
		private void settingAO_ApplySetStartupClick(int idxChannel, String strVal)
		{
			if (!CheckControllable()) return;
			timer1.Enabled = false;
			// Empty text is rejected here; text that cannot be parsed as a number throws and is
			// reported by the catch below with the same message.
			if(strVal.Length==0)
			{
				MessageBox.Show("Illegal value!","Error",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
				timer1.Enabled = true;
				return;
			}
			try
			{
				float vValue = ClassBasicFcn.ConvertUSSingle(strVal);
				float vScaleMax, vScaleMin;
				AnalogOutput.GetRangeHighLow( m_usRanges[moduleInfoData_AO.SelectedListIndex], out vScaleMax, out vScaleMin );
				if( vScaleMax-vScaleMin == 0 )
				{
					MessageBox.Show("GetRangeHighLow() failed!","Error",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
					timer1.Enabled = true;
					return;
				}

				if( vValue > vScaleMax  || vValue < vScaleMin )
				{		
					MessageBox.Show("Illegal value! Please enter the value " + vScaleMin.ToString() + " ~ " + vScaleMax.ToString() + ".","Error",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
					timer1.Enabled = true;
					return;
				}
				ushort[] settingValues = new ushort[ m_usStartupAO.Length ];
				// The other channels keep their current start-up values because the array is
				// copied first and only the selected index is replaced.
				Array.Copy(m_usStartupAO, 0, settingValues, 0, m_usStartupAO.Length);				
				if( m_aConf.GetModuleName()=="6124EI" || m_aConf.GetModuleName()=="6124PN")
				{
					// 12-bit count for the 6124EI and 6124PN modules, 16-bit count for the others,
					// by the same linear formula as the safety value.
					settingValues[moduleInfoData_AO.SelectedListIndex] = Convert.ToUInt16(4095 * ( (vValue-vScaleMin)/(vScaleMax-vScaleMin) ));
				}
				else
				{
					settingValues[moduleInfoData_AO.SelectedListIndex] = Convert.ToUInt16(65535 * ( (vValue-vScaleMin)/(vScaleMax-vScaleMin) ));
				}
			
				if ( m_adamSocket.AnalogOutput().SetStartupValues( (int)m_idxID, settingValues) )
				{
					MessageBox.Show("Set AO startup values done!","Information",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);					
					RefreshAoStartupValues();
				}
				else
					MessageBox.Show("Set AO startup values failed!","Error",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);				
			}
			catch
			{
				MessageBox.Show("Illegal value!","Error",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
				timer1.Enabled = true;
				return;
			}
			timer1.Enabled = true;
		}
	
		/// <summary>
		/// Runs when an analog output channel is picked in the settings panel: reads that channel's
		/// present output, scales it for the output panel, selects only that row in the list view,
		/// and moves the range combo box to the channel's range.
		/// </summary>
		private void settingAO_SelectedIndexChanged( int idx )
		{
			float vMax = 0, vMin = 0, inV = 0;
			ushort value;
			SettingAO sepSetting = (SettingAO)moduleInfoData_AO.SettingControl;

			// If the read fails, only a status message is written; row selection and the combo box
			// are still updated.
			if( m_adamSocket.AnalogOutput().GetCurrentValue((int)m_idxID, idx, out value) )
			{
				AnalogOutput.GetRangeHighLow( m_usRanges[idx], out vMax, out vMin );
				if( m_aConf.GetModuleName()=="6124EI" || m_aConf.GetModuleName()=="6124PN")
					inV = AnalogOutput.GetScaledValueWithResolution( m_usRanges[idx], value, 12 );
				else
					inV = AnalogOutput.GetScaledValue( m_usRanges[idx], value );
				sepSetting.RefreshOutputPanel( vMax, vMin, inV );
			}
			else
				AppendStatusBarMesage("GetValues() filed!");

			for(int i=0;i<moduleInfoData_AO.DataListView.Items.Count;i++)
			{
				if(i==idx)
					moduleInfoData_AO.DataListView.Items[i].Selected = true;
				else
					moduleInfoData_AO.DataListView.Items[i].Selected = false;
			}

			string strRangeName = AnalogInput.GetRangeName(m_usRanges[idx]);
			// The combo box is matched by range name text; when no item matches, its selection is
			// left as it was.
			for(int i=0;i<sepSetting.cbxRange.Items.Count;i++)
			{					
				if( strRangeName==sepSetting.cbxRange.Items[i].ToString() )
				{
					sepSetting.cbxRange.SelectedIndex = i;
					break;
				}
			}
		}	

		/// <summary>
		/// A double click on a digital output row flips that channel: the text "True" sends false
		/// and any other text sends true.
		/// </summary>
		private void moduleInfoData_DataLvDoubleClick(int idxSel, String strVal)
		{			
			if (!CheckControllable()) return;
			bool bTrigerVal;
			if(strVal=="True")
				bTrigerVal = false;
			else
				bTrigerVal = true;
			settingDO_SetTF( bTrigerVal );	//	Trigger digital channel.
		}

		/// <summary>
		/// Refreshes the settings panel of the current tab for the newly selected channel idxSel,
		/// choosing the branch by comparing the tab text with the I/O type names. Any exception is
		/// shown in a message box.
		/// </summary>
		private void moduleInfoData_LvChInfo_SelectedIndexChanged( int idxSel )
		{
			try
			{
				// DO Setting
				if( tabControlMain.TabPages[ tabControlMain.SelectedIndex ].Text==_HardwareIOType._DO.ToString() && m_aConf.GetModuleName()!="5080" )
					((SettingDO)moduleInfoData_DO.SettingControl).RefreshSafetySetting( m_bIsEnableSafetyFcn );
				else if( tabControlMain.TabPages[ tabControlMain.SelectedIndex ].Text==_HardwareIOType._AO.ToString() )
				{
					SettingAO sepSetting = (SettingAO)moduleInfoData_AO.SettingControl;
					// Clearing the modified flag lets the panel reload the channel value instead
					// of keeping an unsaved edit.
					sepSetting.AOValueModified = false;	// refresh it.						
					int idx = moduleInfoData_AO.SelectedListIndex;
					sepSetting.SetChannelTextBox( idx );
					sepSetting.RefreshSafetyFcn( m_bIsEnableSafetyFcn );
				}
				else if( tabControlMain.TabPages[ tabControlMain.SelectedIndex ].Text==_HardwareIOType._AI.ToString() )
				{
					SettingAI sepSetting = (SettingAI)moduleInfoData_AI.SettingControl;

					// For "5015V" four range codes map to fixed combo box indexes; any code other
					// than the first three falls to index 3.
					if(m_aConf.GetModuleName()=="5015V")
					{
						if( m_usRanges[idxSel]==(ushort)0x148 )		// 328->+/-30	
							sepSetting.SetChannelInfo(0,true);
						else if( m_usRanges[idxSel]==(ushort)0x14B ) // 331->+/-750		
							sepSetting.SetChannelInfo(1,true);
						else if( m_usRanges[idxSel]==(ushort)0x14C ) // 332->+/-3000		
							sepSetting.SetChannelInfo(2,true);
						else // 333		// +/-5000
							sepSetting.SetChannelInfo(3,true);
					}
					else
						sepSetting.SetChannelInfo(sepSetting.GetChannelRangeIdx(AnalogInput.GetRangeName(m_usRanges[idxSel])),true);	

					// Burnout detection is offered only for range codes 0x401 to 0x4C1 and 0x200
					// to 0x321, both ends included; every other range disables it.
					if( (m_usRanges[idxSel]<=0x4C1 && m_usRanges[idxSel]>=0x401) ||
						(m_usRanges[idxSel]<=0x321 && m_usRanges[idxSel]>=0x200)	)
					{
						sepSetting.EnableBurnoutFcn(true);
					}
					else
					{
						sepSetting.EnableBurnoutFcn(false);
					}
					sepSetting.RefreshBurnoutMask(idxSel,m_uiBurnoutMask);
				}
				else if( tabControlMain.TabPages[ tabControlMain.SelectedIndex ].Text==_HardwareIOType._DO.ToString() && m_aConf.HwIoType[1]==(byte)_HardwareIOType._DO )
				{
				   	// The alarm word packs bit 2 as enable, bit 6 as latch, bits 3 to 5 as trigger
				   	// type, bit 0 as signal type and the high byte as counter mode. For 0x0245:
				   	// enable on, latch on, trigger 0, signal 1, counter mode 2.
				   	bool bIsEnable = (m_usAlarmsConfig[idxSel]&0x4) > 0;
					bool bIsLatchEnable = (m_usAlarmsConfig[idxSel]&0x40) > 0;
					byte bTriggerType = (byte)((m_usAlarmsConfig[idxSel]&0x38)>>3);
					byte bSigType = (byte)(m_usAlarmsConfig[idxSel]&0x1);

					uint uiLimitValue;
					byte bCounterMode = (byte)(m_usAlarmsConfig[idxSel]/0x100);
					uiLimitValue = m_uiAlarmLimitValue[idxSel];

					uint uiDoPulseWidth = m_uiDOPulseWidth[idxSel];
					((SettingDOAlarm)moduleInfoData_DO.SettingControl).RefreshAlarmInfo(
						bIsEnable, bIsLatchEnable, bSigType, bTriggerType, uiLimitValue, bCounterMode, uiDoPulseWidth);
				}
				else if( tabControlMain.TabPages[ tabControlMain.SelectedIndex ].Text==_HardwareIOType._CNT.ToString() )
				{
					// Channels whose range is not 450, 451, 455 or 456 work in even/odd pairs; an
					// odd channel of such a pair only shows its range and has its controls
					// disabled.
					if( m_usRanges[idxSel]!=450 && m_usRanges[idxSel]!=451 &&
						   m_usRanges[idxSel]!=455 && m_usRanges[idxSel]!=456 &&
						   idxSel%2==1 )
					{
						SettingCNT sepSetting = (SettingCNT)moduleInfoData_CNT.SettingControl;
						sepSetting.RefreshComboBoxRangeIdx(AnalogInput.GetRangeName(m_usRanges[idxSel]));
						sepSetting.DisableControlPanel();

                     }
					else
					{
						bool bIsLatchEnable, bIsSimultaneousMode;
						// The high byte of the counter word holds count direction in bit 4, count
						// type in bits 2 and 3, arrangement in bits 0 and 1 and gate type in bits
						// 5 and 6; the low byte holds latch in bit 0 and simultaneous mode in bit
						// 1. Division by 0x100 is done before each mask because it binds tighter
						// than &.
						bool bCountUp = (m_usCNTConfig[idxSel]/0x100&0x10)==0x10 ? true:false;
						byte bCountType = (byte)((m_usCNTConfig[idxSel]/0x100&0xC)>>2);
						byte bArrangement = (byte)(m_usCNTConfig[idxSel]/0x100&0x3);
						int bGateType = (int)(m_usCNTConfig[idxSel]/0x100&0x60)>>5;
						long lStartup = m_uiStartupCNT[idxSel];
						bIsLatchEnable = (m_usCNTConfig[idxSel]&0x1)==0x1 ? true:false;
						bIsSimultaneousMode = (m_usCNTConfig[idxSel]&0x2)==0x2 ? true:false;		
				
						SettingCNT sepSetting = (SettingCNT)moduleInfoData_CNT.SettingControl;
						sepSetting.EnableControlPanel();
						sepSetting.RefreshGate();
						sepSetting.RefreshCNTInfo(
							lStartup, bIsSimultaneousMode, bIsLatchEnable, 
							bCountUp,
							bCountType, bArrangement, bGateType,
							AnalogInput.GetRangeName(m_usRanges[idxSel]));					
					}
				}
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message);
			}
		}

		/// <summary>
		/// Checks and writes the digital input filter width, given in units of 0.1 ms. bIsCheckFail
		/// ends true only when the text parses as an unsigned integer within m_iDiFilterMin to
		/// m_iDiFilterMax.
		/// </summary>
		private void settingDI_ApplySettingClick(bool bDiFilterEnable, string strDiFilterWidth)
		{
			if (!CheckControllable()) return;
			timer1.Enabled = false;
			bool bIsCheckFail = true;
			// The start value of 10 is only used if the parse throws, and that case is rejected
			// before any write.
			uint uiDiFilterWidth=10;
			try
			{
				uiDiFilterWidth = Convert.ToUInt32( strDiFilterWidth );			
				if( uiDiFilterWidth>m_iDiFilterMax || uiDiFilterWidth<m_iDiFilterMin )	bIsCheckFail = false;				
			}
			catch
			{
				bIsCheckFail = false;
			}

			if( !bIsCheckFail )
			{
				MessageBox.Show("Error: Illegal parameter. The range of DI filter width is " + m_iDiFilterMin + "~" + m_iDiFilterMax + " (0.1ms).\nAnd the width value have to be multiple of 5.","Error",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
				timer1.Enabled = true;
				return;
			}
			
			if( m_adamSocket.DigitalInput().SetDigitalFilterMiniSignalWidth( (int)m_idxID, uiDiFilterWidth, bDiFilterEnable ) )
			{
				// A width that is not a multiple of 5 is still written; the message shows it
				// rounded down, so 23 is reported as 23 => 20.
				if( uiDiFilterWidth%5==0 )
					MessageBox.Show("Set digital filter width done!","Information",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
				else
					MessageBox.Show("Set digital filter width done!\nThe width value have to be multiple of 5.\n (" + uiDiFilterWidth + " => " + Convert.ToString( uiDiFilterWidth-(uiDiFilterWidth%5) ) + ")","Information",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);

				RefreshDiSetting();
				timer1.Enabled = true;
			}
			else
			{
				MessageBox.Show("Set digital filter width failed!","Error",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
				timer1.Enabled = true;
			}
		}
	
		/// <summary>
		/// Sends command 0x78 with a channel bitmask in the first of five words to clear counter
		/// triggers. The combo box is not used.
		/// </summary>
		private void settingCNT_ClrTrigerClick(ref ComboBox i_cbxRange, bool i_bApplyAll)
		{
			try
			{
				if (!CheckControllable()) return;
				timer1.Enabled = false;
				uint[] clrTrigger_cfg = new uint[5];
				if(i_bApplyAll)
				{				
					// Apply-all sets the low eight mask bits.
					clrTrigger_cfg[0] = 0xFF;
				}
				else
				{
					for(int i=0;i<moduleInfoData_CNT.DataListView.SelectedIndices.Count;i++)
					clrTrigger_cfg[0] |= (uint)(0x1<<moduleInfoData_CNT.DataListView.SelectedIndices[i]);
				}
				// The result of the command is not checked, and no refresh follows.
				m_adamSocket.Configuration().TOOL_SetCmdWriteReadRet( (int)m_idxID, (ushort)0x78, clrTrigger_cfg );
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message);
			}
			timer1.Enabled = true;
		}

		/// <summary>
		/// Writes the same local gate configuration to every listed counter channel, or to each
		/// selected channel and its pair partner. The first failing write shows the error and
		/// stops, leaving channels already written as they are.
		/// </summary>
		private void settingCNT_ApplyGateSettingClick(bool i_bIsEnable, int i_iGateType, int i_iTriggerMode, int i_iMappingCh, bool i_bApplyAll)
		{
			if (!CheckControllable()) return;
			int seletedIdx = 0;
			bool bEnence;
			timer1.Enabled = false;
			bEnence = true;

			if( moduleInfoData_CNT.DataListView.SelectedIndices.Count==0 && !i_bApplyAll )
			{
				MessageBox.Show("Please select the target channel in the listview!","Information",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
				timer1.Enabled = true;
				return;
			}

			if( bEnence )
			{						
				if(i_bApplyAll)
				{
					seletedIdx = 0;
					// Apply-all writes every row of the list, so pair partners are covered without
					// the extra write used below.
					for(; seletedIdx<moduleInfoData_CNT.DataListView.Items.Count; seletedIdx++)
					{
						if( !m_adamSocket.Counter().SetLocalGateConfiguration( (int)m_idxID, seletedIdx, i_bIsEnable, (byte)i_iTriggerMode, (byte)i_iGateType, i_iMappingCh ) )
						{
							MessageBox.Show("Set gate" + seletedIdx + " configuration failed! ApiErr:" + m_adamSocket.Modbus().LastError,"Error",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
							timer1.Enabled = true;
							return;
						}
					}					

					if( bEnence )
					{
						RefreshCntGateSetting();
						timer1.Enabled = true;
					}
				}
				else
				{	
					seletedIdx = 0;
					for(; seletedIdx<moduleInfoData_CNT.DataListView.SelectedIndices.Count; seletedIdx++)
					{
						if( !m_adamSocket.Counter().SetLocalGateConfiguration( (int)m_idxID, moduleInfoData_CNT.DataListView.SelectedIndices[seletedIdx], i_bIsEnable, (byte)i_iTriggerMode, (byte)i_iGateType, i_iMappingCh ) )
						{
							MessageBox.Show("Set gate" + moduleInfoData_CNT.DataListView.SelectedIndices[seletedIdx] + " configuration failed! Err:" + m_adamSocket.Modbus().LastError,"Error",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
							timer1.Enabled = true;
							return;
						}
						else
						{
							// For the paired range codes (anything but 450, 451, 455, 456) the
							// partner channel gets the same gate settings: an even channel 2 also
							// writes channel 3, an odd channel 5 also writes channel 4.
							if( m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[seletedIdx]]!=450 && m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[seletedIdx]]!=451 &&
								m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[seletedIdx]]!=455 && m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[seletedIdx]]!=456 )
							{
								if(moduleInfoData_CNT.DataListView.SelectedIndices[seletedIdx]%2==0)
								{
									if( !m_adamSocket.Counter().SetLocalGateConfiguration( (int)m_idxID, moduleInfoData_CNT.DataListView.SelectedIndices[seletedIdx]+1, i_bIsEnable, (byte)i_iTriggerMode, (byte)i_iGateType, i_iMappingCh ) )
									{
										// The message names the selected channel, not the partner
										// whose write failed.
										MessageBox.Show("Set gate" + moduleInfoData_CNT.DataListView.SelectedIndices[seletedIdx] + " configuration failed! Err:" + m_adamSocket.Modbus().LastError,"Error",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
										timer1.Enabled = true;
										return;
									}
								}
								else
								{
									if( !m_adamSocket.Counter().SetLocalGateConfiguration( (int)m_idxID, moduleInfoData_CNT.DataListView.SelectedIndices[seletedIdx]-1, i_bIsEnable, (byte)i_iTriggerMode, (byte)i_iGateType, i_iMappingCh ) )
									{
										MessageBox.Show("Set gate" + moduleInfoData_CNT.DataListView.SelectedIndices[seletedIdx] + " configuration failed! Err:" + m_adamSocket.Modbus().LastError,"Error",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
										timer1.Enabled = true;
										return;
									}
								}
							}
						}
					}
					if( bEnence )
					{
						RefreshCntGateSetting();
						timer1.Enabled = true;
					}
				}
			}
		}
		
		/// <summary>
		/// Writes the count type (once or repeat, reload to start-up) the same way as the gate
		/// settings: every row for apply-all, otherwise each selected channel plus its partner,
		/// stopping at the first failure.
		/// </summary>
		private void settingCNT_ApplyCntTypeClick(bool i_bOnceRepeat, bool i_bReloadToStartup, bool i_bApplyAll)
		{
			if (!CheckControllable()) return;
			// bEnence is set to true and never changed, so each check on it always passes.
			int seletedIdx = 0;bool bEnence;
			timer1.Enabled = false;
			bEnence = true;			
			if( moduleInfoData_CNT.DataListView.SelectedIndices.Count==0 && !i_bApplyAll )
			{
				MessageBox.Show("Please select the target channel in the listview!","Information",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
				timer1.Enabled = true;
				return;
			}
			if( bEnence )
			{		
				if(i_bApplyAll)
				{
					seletedIdx = 0;
					for(; seletedIdx<moduleInfoData_CNT.DataListView.Items.Count; seletedIdx++)
					{
						if ( !m_adamSocket.Counter().SetCntTypeConfiguration( (int)m_idxID, seletedIdx, i_bOnceRepeat, i_bReloadToStartup ) )
						{
							MessageBox.Show("Set count type" + seletedIdx + " configuration failed! Err:" + m_adamSocket.Modbus().LastError,"Error",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
							timer1.Enabled = true;
							return;
						}
					}
					if( bEnence )
					{
						RefreshCntCountMode();
						timer1.Enabled = true;
					}
				}
				else
				{
					seletedIdx = 0;
					for(; seletedIdx<moduleInfoData_CNT.DataListView.SelectedIndices.Count; seletedIdx++)
					{
						if ( !m_adamSocket.Counter().SetCntTypeConfiguration( (int)m_idxID, moduleInfoData_CNT.DataListView.SelectedIndices[seletedIdx], i_bOnceRepeat, i_bReloadToStartup ) )
						{
							MessageBox.Show("Set count type" + moduleInfoData_CNT.DataListView.SelectedIndices[seletedIdx] + " configuration failed! Err:" + m_adamSocket.Modbus().LastError,"Error",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
							timer1.Enabled = true;
							return;
						}
						else
						{
							// The same pairing rule as the gate settings: a selected even channel
							// also writes the next channel and an odd one writes the previous
							// channel.
							if( m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[seletedIdx]]!=450 && m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[seletedIdx]]!=451 &&
								m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[seletedIdx]]!=455 && m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[seletedIdx]]!=456 )
							{
								if(moduleInfoData_CNT.DataListView.SelectedIndices[seletedIdx]%2==0)
								{
									if( !m_adamSocket.Counter().SetCntTypeConfiguration( (int)m_idxID, moduleInfoData_CNT.DataListView.SelectedIndices[seletedIdx]+1, i_bOnceRepeat, i_bReloadToStartup ) )
									{
										MessageBox.Show("Set count type" + moduleInfoData_CNT.DataListView.SelectedIndices[seletedIdx] + " configuration failed! Err:" + m_adamSocket.Modbus().LastError,"Error",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
										timer1.Enabled = true;
										return;
									}
								}
								else
								{
									if( !m_adamSocket.Counter().SetCntTypeConfiguration( (int)m_idxID, moduleInfoData_CNT.DataListView.SelectedIndices[seletedIdx]-1, i_bOnceRepeat, i_bReloadToStartup ) )
									{
										MessageBox.Show("Set count type" + moduleInfoData_CNT.DataListView.SelectedIndices[seletedIdx] + " configuration failed! Err:" + m_adamSocket.Modbus().LastError,"Error",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
										timer1.Enabled = true;
										return;
									}
								}
							}
						}
					}
					if( bEnence )
					{
						// Only the selected-channel path shows a completion message; the apply-all
						// path just reloads the count modes.
						MessageBox.Show("Set count type configuration done!","Information",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
						RefreshCntCountMode();					
						timer1.Enabled = true;
					}
				}
			}
		}
	}
}
