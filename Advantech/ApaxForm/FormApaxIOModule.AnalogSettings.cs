using System;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.AdamForm;
using Advantech.Common;
using Advantech.IOUserCtl;

namespace Advantech.ApaxForm
{
	/// <summary>
	/// Handlers of the DO, AI and AO setting panels and of the channel list, as the coupler page
	/// has them, writing through the local controller.
	/// </summary>
	public partial class FormApaxIOModule : Form
	{
		private void settingDOAlarm_AlarmClearClick()
		{
			// When CheckControllable fails, the method returns before the timer is touched, so its
			// state is left as it was.
			if (!CheckControllable()) return;
      
			uint uiVal = 0;
      
			// The polling timer is stopped while a write is in progress. Every exit after this
			// point must turn it back on, including the early return for an empty selection.
			this.timer1.Enabled = false;
			if (this.moduleInfoData_DO.DataListView.SelectedIndices.Count == 0)
			{
				MessageBox.Show("Please select the target channel in the listview!","Information",MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);				
				this.timer1.Enabled = true;
				return;
			}
			// get updated data
			uiVal = 0;
			for (int i = 0 ; i < this.moduleInfoData_DO.DataListView.SelectedIndices.Count ; i++)
			{
				// Each selected row index becomes one bit, for example rows 0 and 3 give 0x9. The
				// result is sent as a single mask, so only rows 0 to 31 can be addressed.
				uiVal |= (uint)(1 << ((int)moduleInfoData_DO.DataListView.SelectedIndices[i]));
			}
			if (m_adamCtl.Alarm().ClearAlarmFlags((int)this.m_idxID,uiVal))
			{
				this.RefreshData();
			}
			else
			{
        MessageBox.Show("Clear alarm flags failed! Err:"+this.m_adamCtl.LastError.ToString(),"Error",MessageBoxButtons.OK,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
			}
			this.timer1.Enabled = true;
		}

    private void settingDO_ApplySetSafetyValueClick()
    {
      if (!CheckControllable()) return;
      this.timer1.Enabled = false;

      float[] fRangeMax = null;
      string[] strRangeMin = null;
      // The tab index is shifted by one to look up m_idxHwIoList, so the first tab in
      // tabControlMain must not be a hardware I/O page. Each InitialPage_* call appends one entry,
      // so list order must match the order in which pages are added.
      int totalChannel = m_aConf.HwIoTotal[(int)m_idxHwIoList[this.tabControlMain.SelectedIndex-1]]; //取得目前設定的頻道數
  
      formSafetySetting = new FormSafetySetting(totalChannel, m_aConf.wDevType, fRangeMax, strRangeMin, m_bDOSafetyVals);
      formSafetySetting.ApplySafetyValueClick +=new FormSafetySetting.EventHandler_ApplySafetyValueClick(formSafetySetting_ApplySafetyValueClick);
      // The dialog is modal, so polling stays off until it closes. Clearing the field afterwards
      // drops the reference, while the handler stays attached to the old dialog object.
      formSafetySetting.ShowDialog();
      formSafetySetting = null;
			this.timer1.Enabled = true;
    }

    private void settingDO_SetTrueClick()
    {
		if (!CheckControllable()) return;
		settingDO_SetTF(true);
    }

    private void settingDO_SetFalseClick()
    {
		if (!CheckControllable()) return;
		settingDO_SetTF(false);
    }

    private void settingDO_SetTF(bool bState)	
    {
		if (!CheckControllable()) return;
		this.timer1.Enabled = false;		
		if (moduleInfoData_DO.DataListView.SelectedIndices.Count == 0)
		{
			MessageBox.Show("Please select the target channel in the listview!","Information",MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);			
			this.timer1.Enabled = true;
			return;
		}

        if (moduleInfoData_DO.DataListView.SelectedIndices.Count == 1)//只選一個
        {
            for (int i = 0; i < moduleInfoData_DO.DataListView.SelectedIndices.Count; i++)
            {
                // Exactly one row is selected, so this loop body runs once. It writes only that
                // channel, with the row index shifted by m_iDoOffset.
                if (m_adamCtl.DigitalOutput().SetValue((int)this.m_idxID, moduleInfoData_DO.SelectedListIndex + m_iDoOffset, bState))
                {
                    this.RefreshData();
                }
                else
                {
                    MessageBox.Show("Set digital output failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
            }
        }
        else
        {
            //設定好已選取的狀態
            bool[] _state = new bool[this.moduleInfoData_DO.DataListView.Items.Count];
            int idxSelItem = 0;
            for (int iRow = 0; iRow < this.moduleInfoData_DO.DataListView.Items.Count; iRow++)
            {
                // This relies on SelectedItems being in ascending index order. It walks the
                // selection once alongside iRow, and each selected row gets bState.
                if (idxSelItem < this.moduleInfoData_DO.DataListView.SelectedItems.Count && iRow == this.moduleInfoData_DO.DataListView.SelectedItems[idxSelItem].Index)
                {
                    _state[iRow] = bState;
                    idxSelItem++;
                }
                else
                {
                    // Unselected rows keep the value shown in the list, because SetValues writes
                    // every channel at once. A cell that does not read exactly "True", including
                    // the "*****" placeholder, is written as false.
                    if (moduleInfoData_DO.DataListView.Items[iRow].SubItems[ModuleInfoData.IDX_COLUMN_VALUE].Text == "True")
                    {
                        _state[iRow] = true;
                    }
                    else
                    {
                        _state[iRow] = false;
                    }
                }
            }
            if (m_adamCtl.DigitalOutput().SetValues((int)this.m_idxID, _state))
            {
                this.RefreshData();
            }
            else
            {
                MessageBox.Show("Set digital output failed!"+this.m_adamCtl.LastError.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);                
            }
        }
		this.timer1.Enabled = true;
    }

    private void settingDO_EnableSafetyFcnChecked(bool bEnable)
    {
		if (!CheckControllable()) return;
        if (!m_adamCtl.Configuration().OUT_SetSafetyEnable((int)this.m_idxID, bEnable))
		{
			MessageBox.Show("Set safety function failed! (Err: "+this.m_adamCtl.LastError.ToString()+")","Error",MessageBoxButtons.OK,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
		}
		RefreshSafetySetting();
    }

    private void settingAI_ApplySetRangeClick(ref ComboBox i_cbxRange, bool i_bApplyAll)
    {
			if (!CheckControllable()) return;
			this.timer1.Enabled = false;
			bool bContinue = true;
			if (this.moduleInfoData_AI.DataListView.SelectedIndices.Count == 0 && !i_bApplyAll)
			{
				MessageBox.Show("Please select the target channel in the listview!","Information",MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
				bContinue = false;
			}
			if (bContinue)
			{
				// get updated index list of range
				ushort[] usNewRange = new ushort[m_usRanges.Length];
				System.Array.Copy(m_usRanges,0,usNewRange,0,m_usRanges.Length);
				if (i_bApplyAll)
				{
					for (int i = 0 ; i < usNewRange.Length ; i++)
					{
						// Apply-all writes the same range code to every entry, including channels
						// with no row selected.
						usNewRange[i] = AnalogInput.GetRangeCode2Byte(i_cbxRange.SelectedItem.ToString());
					}
				}
				else if (m_aConf.GetModuleName() == "5015V")
				{
					for (int i = 0 ; i < this.moduleInfoData_AI.DataListView.SelectedIndices.Count ; i++)
					{
						switch (i_cbxRange.SelectedIndex)
						{
							case 0:
								// For this module the combo index is mapped straight to a range
								// code instead of parsing the item text. Index 3 and any higher
								// index fall through to the last code.
								usNewRange[((int)this.moduleInfoData_AI.DataListView.SelectedIndices[i])] = 328;
								break;
							case 1:
								usNewRange[((int)this.moduleInfoData_AI.DataListView.SelectedIndices[i])] = 331;
								break;
							case 2:
								usNewRange[((int)this.moduleInfoData_AI.DataListView.SelectedIndices[i])] = 332;
								break;
							default:
								usNewRange[((int)this.moduleInfoData_AI.DataListView.SelectedIndices[i])] = 333;
								break;
						}
					}
				}
				else
				{
					for (int i = 0 ; i < this.moduleInfoData_AI.DataListView.SelectedIndices.Count ; i++)
					{
						usNewRange[((int)this.moduleInfoData_AI.DataListView.SelectedIndices[i])] = AnalogInput.GetRangeCode2Byte(i_cbxRange.SelectedItem.ToString());
					}
				}
				// set
        if (this.m_adamCtl.AnalogInput().SetRanges((int)this.m_idxID, m_aConf.HwIoTotal[(int)m_idxHwIoList[this.tabControlMain.SelectedIndex - 1]], usNewRange))
				{
					this.RefreshRanges();
				}
				else
				{
					MessageBox.Show("Set ranges failed!","Error",MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
				}
			}
			this.timer1.Enabled = true;
    }

    private void settingAI_ApplyEnableBurnoutFcnClick(bool bApplyAll, bool bEnable)
    {
			if (!CheckControllable()) return;
			this.timer1.Enabled = false;
			System.UInt32 uiVal = 0;
            
			// calculate the burnout enable function mask			
			if (bApplyAll)
			{
			    int totalChannel = m_aConf.HwIoTotal[(int)m_idxHwIoList[this.tabControlMain.SelectedIndex - 1]];
				if (bEnable)
				{
					// This builds a mask with the low totalChannel bits set, for example 8
					// channels gives (1<<8)-1 = 0xFF. The shift is done on an int, so only counts
					// up to 31 give the intended mask.
					this.m_uiBurnoutMask = (uint)((1 << totalChannel)-1);
				}
				else
				{
					this.m_uiBurnoutMask = 0;
				}
			}
			else
			{
				for (int i=0; i<this.moduleInfoData_AI.DataListView.SelectedIndices.Count; i++)
				{
					// A per-channel change only flips the selected bits in the stored
					// m_uiBurnoutMask. Every other channel keeps the state from the last apply or
					// refresh, and the full mask is then written in one call.
					uiVal = Convert.ToUInt32(1 << ((int)this.moduleInfoData_AI.DataListView.SelectedIndices[i]));
					if (bEnable)
					{
						this.m_uiBurnoutMask |= uiVal;
					}
					else
					{
						this.m_uiBurnoutMask &= ~uiVal;
					}
				}
			}
			if (this.m_adamCtl.AnalogInput().SetBurnoutFunEnable((int)this.m_idxID,this.m_uiBurnoutMask))
			{
				MessageBox.Show("Set burnout enable function done!","Information",MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
				this.RefreshBurnoutSetting(true,false);
			}
			else
			{
				MessageBox.Show("Set burnout enable function failed!","Error",MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
			}
			this.timer1.Enabled = true;
    }

    private void settingAI_ApplyBurnoutValueClick(uint uiVal)
    {
			if (!CheckControllable()) return;
			this.timer1.Enabled = false;
			if (this.m_adamCtl.AnalogInput().SetBurnoutValue((int)this.m_idxID, uiVal))
			{
				MessageBox.Show("Set burnout value done!","Information",MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
				this.RefreshBurnoutSetting(false,true);
			}
			else
			{
				MessageBox.Show("Set burnout value failed!","Error",MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
			}
			this.timer1.Enabled = true;
    }

    private void settingAI_ApplySampleRateClick(int iIdx)
    {
			if (!CheckControllable()) return;
			this.timer1.Enabled = false;
			uint uiAIType;
			if (m_aConf.GetModuleName()=="5017")
			{
				// The value sent depends on the module. These two modules get 1 or 10, and all
				// others get 100 or 1000. Only index 0 picks the lower value, and any other index
				// picks the higher one.
				uiAIType = (uint)((iIdx==0)?(1):(10));
			}
			else if (m_aConf.GetModuleName()=="5017PE")
			{
				uiAIType = (uint)((iIdx==0)?(1):(10));
			}
			else
			{
				uiAIType = (uint)((iIdx==0)?(100):(1000));
			}
			if (this.m_adamCtl.AnalogInput().SetSampleRate((int)this.m_idxID, uiAIType))
			{
				MessageBox.Show("Set sampling rate done!","Information",MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
				this.RefreshAiSampleRate();
			}
			else
			{
				MessageBox.Show("Set sampling rate failed!","Error",MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
			}
			this.timer1.Enabled = true;
    }

    private void settingAI_ApplySetIntegrationClick(int idxIntegration)
    {
			if (!CheckControllable()) return;
			this.timer1.Enabled = false;
			if (m_aConf.GetModuleName()!="5013")
			{
				// Except on 5013, index 0 is sent as index 2 before it is turned into an
				// integration code. Other indices pass through unchanged.
				idxIntegration = (idxIntegration==0)?(2):(idxIntegration);
			}
            // The code is always looked up with the Adam5000Tcp type, whatever m_adamType holds.
            uint uiIntegration = AnalogInput.GetIntegrationCode(AdamType.Adam5000Tcp, idxIntegration);
			if (this.m_adamCtl.AnalogInput().SetIntegration((int)this.m_idxID, uiIntegration))
			{
				MessageBox.Show("Set integration time done!","Information",MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
				this.RefreshAiSetting();
			}
			else
			{
				MessageBox.Show("Set integration time failed!","Error",MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
			}
			this.timer1.Enabled = true;
    }

    private void settingAO_ApplySetOutputClick(int idxChannel, string strVal)
    {
			if (!CheckControllable()) return;
			this.timer1.Enabled = false;
			
			SettingAO sAO = (SettingAO)this.moduleInfoData_AO.SettingControl;
			// An empty string is rejected here. Text that cannot be parsed throws inside the try
			// below, and the catch shows the exception and turns the timer back on.
			if (strVal.Length == 0)
			{
				MessageBox.Show("Illegal value!","Error",MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);				
				this.timer1.Enabled = true;
				return;
			}
			float fMax, fMin, fVal;
			try
			{    
                fVal = ClassBasicFcn.ConvertUSSingle(strVal);
				// The range code for the selected channel gives the allowed high and low values
				// for the output.
				AnalogOutput.GetRangeHighLow(m_usRanges[idxChannel], out fMax, out fMin);
				// A range whose high and low values are equal is treated as an unknown range code,
				// and nothing is written.
				if (fMax - fMin == 0)
				{
					MessageBox.Show("GetRangeHighLow() failed!","Error",MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
					this.timer1.Enabled = true;
					return;
				}
				// The bounds are inclusive, so fMin and fMax themselves are accepted.
				if ((fVal > fMax) || (fVal < fMin))
				{
					MessageBox.Show("Illegal value! Please enter the value "+fMin.ToString()+
						" ~ "+fMax.ToString()+".","Error",MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
					this.timer1.Enabled = true;
					return;
				}
		  
				if (this.m_adamCtl.AnalogOutput().SetCurrentValue((int)this.m_idxID, idxChannel, this.m_usRanges[idxChannel], fVal))
				{
					sAO.RefreshOutputPanel(fMax, fMin, fVal);
				}
				else
				{
					MessageBox.Show("Change current value failed!","Error",MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
					this.timer1.Enabled = true;
					return;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
				this.timer1.Enabled = true;
				return;
			}
			// The refresh and the success message run only when the write succeeded; every failure
			// path returns before this point.
			this.RefreshData();
			MessageBox.Show("Set output value done!","Information",MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
			this.timer1.Enabled = true;

    }

    private void settingAO_EnableSafetyFcnChecked(bool bEnable)
    {
		if (!CheckControllable()) return;
        if (!this.m_adamCtl.Configuration().OUT_SetSafetyEnable((int)this.m_idxID, bEnable))
		{
			MessageBox.Show("Set safety function failed! (Err: "+this.m_adamCtl.LastError.ToString()+")","Error",MessageBoxButtons.OK,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
		}
		RefreshSafetySetting();
    }

		private void settingAO_ApplySetSafetyValueClick()
		{
			if (!CheckControllable()) return;
			// Polling is paused while the modal dialog is open so timer reads don't run against
			// the module mid-edit; it is enabled again after the dialog closes.
			timer1.Enabled = false;
			// The tab index is offset by one when looking up the hardware I/O list.
			int nChannelCount = m_aConf.HwIoTotal[ (int)m_idxHwIoList[tabControlMain.SelectedIndex-1] ];
			float[] aSafetyVals = new float[nChannelCount];
			ushort[] shoryArray = new ushort[nChannelCount];
			ushort[] pSafetyValues;
				
			// If the read fails, shoryArray keeps its zero-filled contents, so the dialog shows
			// each channel's value for raw 0.
			if ( m_adamCtl.AnalogOutput().GetSafetyValues( (int)m_idxID, nChannelCount, out pSafetyValues) )
				shoryArray = pSafetyValues;

			for(int i=0;i<nChannelCount;i++)
				aSafetyVals[i] = AnalogOutput.GetScaledValue(m_usRanges[i], shoryArray[i]);
			string[] saRangeNames = new string[nChannelCount];			
			for(int i=0;i<saRangeNames.Length;i++)
				saRangeNames[i] = AnalogInput.GetRangeName(m_usRanges[i]);

			formSafetySetting = new FormSafetySetting(nChannelCount, m_aConf.wDevType, aSafetyVals, saRangeNames, m_bDOSafetyVals);	// init

			formSafetySetting.ApplySafetyValueClick += new FormSafetySetting.EventHandler_ApplySafetyValueClick(this.formSafetySetting_ApplySafetyValueClick);
			formSafetySetting.ShowDialog();
			formSafetySetting.Dispose();
				formSafetySetting = null;
			timer1.Enabled = true;
		}

		private void settingAO_ApplySetAsSafetyClick(int idxChannel, String strVal)
		{
			if (!CheckControllable()) return;
			try
			{
				float vValue, vScaleMax, vScaleMin;
				int nChannelCount = m_aConf.HwIoTotal[ (int)m_idxHwIoList[tabControlMain.SelectedIndex-1] ];
				vValue = ClassBasicFcn.ConvertUSSingle(strVal);
				AnalogOutput.GetRangeHighLow( m_usRanges[moduleInfoData_AO.SelectedListIndex], out vScaleMax, out vScaleMin );
				// A zero span would make the scaling below divide by zero, so it is treated as a
				// failed range lookup.
				if( vScaleMax-vScaleMin == 0 )
				{
					MessageBox.Show("GetRangeHighLow() failed!","Error",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
					return;
				}
				// Values outside the channel's range are rejected before scaling, which keeps the
				// raw result within 0~65535.
				if( vValue > vScaleMax  || vValue < vScaleMin )
				{		
					MessageBox.Show("Illegal value! Please enter the value " + vScaleMin.ToString() + " ~ " + vScaleMax.ToString() + ".","Error",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
					return;
				}

				ushort[] settingValues = new ushort[m_usAOSafetyVals.Length];
				Array.Copy( m_usAOSafetyVals, 0, settingValues, 0, m_usAOSafetyVals.Length );
				// Scaling at 16 bits. 65535 * 0.5 = 32767.5 rounds to 32768.
				settingValues[moduleInfoData_AO.SelectedListIndex] = Convert.ToUInt16(65535 * ( (vValue-vScaleMin)/(vScaleMax-vScaleMin) ));

				if ( !m_adamCtl.AnalogOutput().SetSafetyValues( (int)m_idxID, nChannelCount, settingValues) )
					MessageBox.Show("Set safety value failed! (Err: " + m_adamCtl.LastError + ")","Error",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
							
				RefreshSafetySetting();
			}
			catch
			{				
				// Parse or conversion errors end the operation silently here, with no message
				// shown.
				return;
			}
		}

		private void settingAO_ApplySetRangeClick(ref ComboBox i_cbxRange, bool i_bApplyAll)
		{
			if (!CheckControllable()) return;
			timer1.Enabled = false;
			// A range change invalidates the stored startup values, so the user must confirm
			// first; declining leaves everything unchanged.
			if ( ClassBasicFcn.ShowConfirmDialog("After changing range setting, you need to configure proper start-up value again!") )
			{			
				bool bEnableOp = true;
				if( moduleInfoData_AO.DataListView.SelectedIndices.Count==0 && !i_bApplyAll )
				{
					MessageBox.Show("Please select the target channel in the listview!","Information",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
					bEnableOp = false;
				}			
				if( bEnableOp )
				{
					ushort[] settingValues = new ushort[ m_usRanges.Length ];
					// Start from the current ranges so unselected channels are written back with
					// their existing codes.
					Array.Copy(m_usRanges, 0, settingValues, 0, m_usRanges.Length);				
					if(i_bApplyAll)
					{
					  for(int i=0;i<settingValues.Length;i++)
					  {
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
					// All channels are written in one call, so the refreshes below reload the
					// ranges plus the safety and startup values that are scaled by them.
					if ( m_adamCtl.AnalogOutput().SetRanges( (int)m_idxID, nChannelCount, settingValues ) )
					{
						MessageBox.Show("Set ranges done!","Information",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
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

		private void settingAO_ApplySetStartupClick(int idxChannel, String strVal)
		{
			if (!CheckControllable()) return;
			timer1.Enabled = false;
			// An empty string is rejected before conversion; other bad text is caught by the catch
			// block below.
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
				// Copy the current startup values so only the selected channel changes when the
				// whole array is written.
				ushort[] settingValues = new ushort[ m_usStartupAO.Length ];
				Array.Copy(m_usStartupAO, 0, settingValues, 0, m_usStartupAO.Length);				
				settingValues[moduleInfoData_AO.SelectedListIndex] = Convert.ToUInt16(65535 * ( (vValue-vScaleMin)/(vScaleMax-vScaleMin) ));

				if ( m_adamCtl.AnalogOutput().SetStartupValues( (int)m_idxID, settingValues) )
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

		private void settingAO_SelectedIndexChanged( int idx )
		{
			float vMax = 0, vMin = 0, inV = 0;
			ushort value;
			SettingAO sepSetting = (SettingAO)moduleInfoData_AO.SettingControl;

			// If the read fails, the output panel keeps its previous values and only the status
			// bar reports it.
			if( m_adamCtl.AnalogOutput().GetCurrentValue((int)m_idxID, idx, out value) )
			{
				AnalogOutput.GetRangeHighLow( m_usRanges[idx], out vMax, out vMin );
				inV = AnalogOutput.GetScaledValue( m_usRanges[idx], value );
				sepSetting.RefreshOutputPanel( vMax, vMin, inV );
			}
			else
				AppendStatusBarMesage("GetValues() filed!");

			// Keep the list view selection limited to the channel chosen in the setting panel.
			for(int i=0;i<moduleInfoData_AO.DataListView.Items.Count;i++)
			{
				if(i==idx)
					moduleInfoData_AO.DataListView.Items[i].Selected = true;
				else
					moduleInfoData_AO.DataListView.Items[i].Selected = false;
			}

			string strRangeName = AnalogInput.GetRangeName(m_usRanges[idx]);
			// Select the combo item by range name; if no name matches, the combo keeps its current
			// selection.
			for(int i=0;i<sepSetting.cbxRange.Items.Count;i++)
			{					
				if( strRangeName==sepSetting.cbxRange.Items[i].ToString() )
				{
					sepSetting.cbxRange.SelectedIndex = i;
					break;
				}
			}
		}

		private void moduleInfoData_DataLvDoubleClick(int idxSel, String strVal)
		{			
			if (!CheckControllable()) return;
			bool bTrigerVal;
			// Double-clicking flips the state shown in the list: "True" turns the output off,
			// anything else turns it on.
			if(strVal=="True")
				bTrigerVal = false;
			else
				bTrigerVal = true;
			settingDO_SetTF( bTrigerVal );	//	Trigger digital channel.
		}
	}
}
