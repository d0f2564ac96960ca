/*
 * Builds the counter, serial-port and PWM tabs of the module form, and handles the button events
 * of the DO alarm, DO, AI and AO setting panels. Each InitialPage_ method reads channel totals
 * from the Apax5000Config and, where it shows a list, fills it with one placeholder row per
 * channel. It then adds a tab to tabControlMain and appends idxType to m_idxHwIoList, so that list
 * follows tab order. The handlers later map tabControlMain.SelectedIndex - 1 back through
 * m_idxHwIoList to get the channel total of the active tab. Most handlers call CheckControllable
 * first, stop timer1 while they talk to the module through m_adamSocket, then refresh the view and
 * restart timer1.
 */
using System;
using System.Windows.Forms;

using Advantech.Adam;
using Advantech.AdamForm;

using Advantech.IOUserCtl;

namespace Advantech.ApaxForm
{
	public partial class FormApax5070IOModule : Form
	{
	#region Initial CNT Page

    /// <summary>
    /// Builds the counter tab for hardware I/O group idxType. It queries the group's supported
    /// counter modes into m_usRanges_supAI, fills the mode combo box with their names, wires each
    /// SettingCNT event and adds one row per counter channel. Values 0 to 3 pick the matching
    /// wHwIoType_N_Range field, and any other value is treated as group 4.
    /// </summary>
    private void InitialPage_CNT(Apax5000Config aConf, int idxType)
    {      
      // [*] Counter Setting
      // 此動作主要是取得CNT的Mode的種類
      if (idxType == 0)
      {
        m_adamSocket.Configuration().GetModuleTotalRange((int)m_idxID, aConf, 0);
        m_usRanges_supAI = aConf.wHwIoType_0_Range;
      }
      else if (idxType == 1)
      {
        m_adamSocket.Configuration().GetModuleTotalRange((int)m_idxID, aConf, 1);
        m_usRanges_supAI = aConf.wHwIoType_1_Range;
      }
      else if (idxType == 2)
      {
        m_adamSocket.Configuration().GetModuleTotalRange((int)m_idxID, aConf, 2);
        m_usRanges_supAI = aConf.wHwIoType_2_Range;
      }
      else if (idxType == 3)
      {
        m_adamSocket.Configuration().GetModuleTotalRange((int)m_idxID, aConf, 3);
        m_usRanges_supAI = aConf.wHwIoType_3_Range;
      }
      else
      {
        m_adamSocket.Configuration().GetModuleTotalRange((int)m_idxID, aConf, 4);
        m_usRanges_supAI = aConf.wHwIoType_4_Range;
      }
      
			// crate Count page
			TabPage pageCNT = new TabPage();
			pageCNT.Text = _HardwareIOType.COUNTER.ToString();            
			// crate settingCNT
			ListViewItem lv;
			string [] ranges;
			SettingCNT settingCNT = new SettingCNT();
            // ranges gets one entry per supported mode (HwIoType_TotalRange), while m_usCNTConfig
            // is sized by channel count (HwIoTotal). For example, a group with 4 channels and 3
            // modes gives 3 combo entries and a 4-element config array.
            ranges = new string[(int)aConf.HwIoType_TotalRange[idxType]];
			m_usCNTConfig = new ushort[(int)aConf.HwIoTotal[idxType]];
			for (int i=0; i<ranges.Length; i++)
			{
				// Reads the first TotalRange entries of m_usRanges_supAI, so that array must hold
				// at least that many codes or this throws IndexOutOfRangeException.
				ranges[i] = Counter.GetModeName(m_usRanges_supAI[i]);
			}			

			settingCNT.SetMappingChComboBox((int)aConf.HwIoTotal[0]);
			settingCNT.SetGateTriggerModeComboBox(new string[]{"Non-Retrigger","Retrigger","Edge Start"});
			settingCNT.SetGateTypeComboBox(new string[]{"Low level","Falling edge","High level","Rising edge"});			
			settingCNT.SetRangeComboBox(ranges);					
			// The subscriptions go onto a freshly created SettingCNT, so building the page again
			// does not attach a second handler to the same control.
			settingCNT.ApplyFilterClick += new SettingCNT.EventHandler_ApplyFilterClick(settingCNT_ApplyFilterClick);
			settingCNT.ApplyFreqAcqTimeClick += new SettingCNT.EventHandler_ApplyFreqAcqTimeClick(settingCNT_ApplyFreqAcqTimeClick);
			settingCNT.ApplySetRangeClick += new SettingCNT.EventHandler_ApplySetRangeClick(settingCNT_ApplySetRangeClick);
			settingCNT.ApplyStartupClick  += new SettingCNT.EventHandler_ApplyStartupClick(settingCNT_ApplyStartupClick);
			settingCNT.MaskEnableClick += new SettingCNT.EventHandler_MaskEnableClick(settingCNT_MaskEnableClick);
			settingCNT.MaskDisableClick += new SettingCNT.EventHandler_MaskDisableClick(settingCNT_MaskDisableClick);
			settingCNT.ResetCntClick += new SettingCNT.EventHandler_ResetCntClick(settingCNT_ResetCntClick);;
			settingCNT.ClearOFClick += new SettingCNT.EventHandler_ClearOFClick(settingCNT_ClearOFClick);
			settingCNT.ApplyGateSettingClick +=new SettingCNT.EventHandler_ApplyGateSettingClick(settingCNT_ApplyGateSettingClick);
			settingCNT.ApplyCntTypeClick +=new  SettingCNT.EventHandler_ApplyCntTypeClick(settingCNT_ApplyCntTypeClick);;
            
			settingCNT.ClrTrigerClick +=new SettingCNT.EventHandler_ClrTriger_Click(settingCNT_ClrTrigerClick);
			// ModuleInfoData hosts the settings panel beside the channel list view; of the three
			// pages built here, only the counter page turns on raw data display.
			moduleInfoData_CNT = new ModuleInfoData(settingCNT);
      moduleInfoData_CNT.VisiableShowRawData(true);
      

			// init form's controls
			moduleInfoData_CNT.LvChInfo_SelectedIndexChanged += new ModuleInfoData.EventHandler_LvChInfo_SelectedIndexChanged(moduleInfoData_LvChInfo_SelectedIndexChanged);
		
			// BeginUpdate and EndUpdate suspend repainting, so adding all rows causes a single
			// redraw.
			moduleInfoData_CNT.DataListView.BeginUpdate();
			for (int i=0; i<aConf.HwIoTotal[idxType]; i++)
			{
				lv = new ListViewItem(_HardwareIOType.COUNTER.ToString());
              
				// The item text fills the first column, so NUM_DATACOLUMN - 1 empty subitems are
				// added to make every column index addressable before the named columns are set.
				for (int iCol=0; iCol<(ModuleInfoData.NUM_DATACOLUMN-1); iCol++)
					lv.SubItems.Add("");

				lv.SubItems[ModuleInfoData.IDX_COLUMN_CHANNEL].Text = i.ToString();		
				// Asterisks mark values that have not been read yet.
				lv.SubItems[ModuleInfoData.IDX_COLUMN_VALUE].Text = "*****";
				// m_usRanges may be null or shorter than the channel count here; such rows show
				// the placeholder instead of a mode name.
				if (m_usRanges != null && i < m_usRanges.Length)
				{
					lv.SubItems[ModuleInfoData.IDX_COLUMN_MODE].Text = Counter.GetModeName(m_usRanges[i]);
				}
				else
				{
					lv.SubItems[ModuleInfoData.IDX_COLUMN_MODE].Text = "*****";
				}
                if (m_adamType == AdamType.Apax5070)
                {
                    // Each counter uses two consecutive Modbus registers starting at m_usStart,
                    // labelled H and L. With m_usStart = 1, channel 2 shows "5[H] 6[L]".
                    lv.SubItems[ModuleInfoData.IDX_COLUMN_MODBUSADD].Text = Convert.ToString(m_usStart + i * 2) + "[H] " + Convert.ToString(m_usStart + i * 2 + 1) + "[L]";
                    lv.SubItems[ModuleInfoData.IDX_COLUMN_STARTUP].Text = "*****";
                    lv.SubItems[ModuleInfoData.IDX_COLUMN_COUNTING].Text = "*****";
                    lv.SubItems[ModuleInfoData.IDX_COLUMN_STATUS].Text = "*****";
                    lv.SubItems[ModuleInfoData.IDX_COLUMN_COUNTTYPE].Text = "*****";
                    lv.SubItems[ModuleInfoData.IDX_COLUMN_MAPPINGCH].Text = "*****";
                    lv.SubItems[ModuleInfoData.IDX_COLUMN_GATEACTTYPE].Text = "*****";
                    lv.SubItems[ModuleInfoData.IDX_COLUMN_GATESETTING].Text = "*****";
                }

				moduleInfoData_CNT.DataListView.Items.Add(lv);
			}
			
			moduleInfoData_CNT.DataListView.EndUpdate();		
			moduleInfoData_CNT.AdjustListViewColumns();

			moduleInfoData_CNT.Dock = DockStyle.Fill;
			pageCNT.Controls.Add(moduleInfoData_CNT);
			pageCNT.ImageIndex = CmpResource.IDX_IMGTPG_CNT;
			this.tabControlMain.TabPages.Add(pageCNT);

      // Adding idxType after the tab keeps m_idxHwIoList in step with tab order, which the
      // handlers depend on through SelectedIndex - 1.
      m_idxHwIoList.Add(idxType);
		}

    /// <summary>
    /// Builds the serial port tab; the port count from HwIoTotal[idxType] goes both to the
    /// constructor and to ComPortNumTotal.
    /// </summary>
    private void InitialPage_COM(Apax5000Config aConf, int idxType)
    {
			// create com port setting
			TabPage pageCOM = new TabPage();
			// Replaces the underscore in the enum name with a space for the tab caption.
			pageCOM.Text = _HardwareIOType.QSPI_COM.ToString().Replace("_"," ")+" Setting";
			pageCOM.ImageIndex = CmpResource.IDX_IMGTPG_COMPORT;
			moduleInfoData_ComPort = new SettingSerialComPort((int)aConf.HwIoTotal[idxType]);
			moduleInfoData_ComPort.SetComPortParametersClick +=new SettingSerialComPort.EventHandler_SetComPortParametersClick(SettingComPort_SetComPortParametersClick);
			moduleInfoData_ComPort.Dock = DockStyle.Fill;
			moduleInfoData_ComPort.ComPortNumTotal = (int)aConf.HwIoTotal[idxType];
			pageCOM.Controls.Add(moduleInfoData_ComPort);
			this.tabControlMain.TabPages.Add(pageCOM);

      m_idxHwIoList.Add(idxType);
    }

    /// <summary>
    /// Builds the PWM tab in the same way as the counter tab, but without querying modes. Each
    /// row's Tag holds its channel index as a boxed int.
    /// </summary>
    private void InitialPage_PWM(Apax5000Config aConf, int idxType)
    {
			// create pwm page
			TabPage pagePWM = new TabPage();
			pagePWM.Text = _HardwareIOType.PWM.ToString();            
			// create pwm				
			ListViewItem lv;
			SettingPWM settingPwm = new SettingPWM();
			settingPwm.ApplySettingClick += new SettingPWM.EventHandler_ApplySettingClick(settingPwm_ApplySettingClick);
			settingPwm.MaskEnableClick += new SettingPWM.EventHandler_MaskEnableClick(settingPwm_MaskEnableClick);
			settingPwm.MaskDisableClick += new SettingPWM.EventHandler_MaskDisableClick(settingPwm_MaskDisableClick);			
			((ScrollableControl)(settingPwm)).AutoScroll = true;
			moduleInfoData_PWM = new ModuleInfoData(settingPwm);
			// init form's controls

			moduleInfoData_PWM.DataListView.BeginUpdate();
			for (int i=0; i<aConf.HwIoTotal[idxType]; i++)
			{
				lv = new ListViewItem(_HardwareIOType.PWM.ToString());                
				lv.Tag = i;
				for (int iCol=0; iCol<(ModuleInfoData.NUM_DATACOLUMN-1); iCol++)
					lv.SubItems.Add("");				
                
				lv.SubItems[ModuleInfoData.IDX_COLUMN_CHANNEL].Text = i.ToString();
				lv.SubItems[ModuleInfoData.IDX_COLUMN_STATUS].Text = "*****";
				lv.SubItems[ModuleInfoData.IDX_COLUMN_FREQUENCY].Text = "*****";
				lv.SubItems[ModuleInfoData.IDX_COLUMN_DUTYCYCLE].Text = "*****";
                if (m_adamType == AdamType.Apax5070)
                {
                    // Same two-register layout as the counter rows: channel i occupies m_usStart +
                    // 2i and the next register.
                    lv.SubItems[ModuleInfoData.IDX_COLUMN_MODBUSADD].Text = Convert.ToString(m_usStart + i * 2) + "[H] " + Convert.ToString(m_usStart + i * 2 + 1) + "[L]";
                }
				
				moduleInfoData_PWM.DataListView.Items.Add(lv);
			}
			moduleInfoData_PWM.DataListView.EndUpdate();
			moduleInfoData_PWM.AdjustListViewColumns();
			moduleInfoData_PWM.Dock = DockStyle.Fill;
      
			pagePWM.Controls.Add(moduleInfoData_PWM);
			// The PWM tab uses the DO tab image.
			pagePWM.ImageIndex = CmpResource.IDX_IMGTPG_DO;
			this.tabControlMain.TabPages.Add(pagePWM);

      m_idxHwIoList.Add(idxType);
    }

	#endregion
		#region Event handler Setting DO Alarm
    
		/// <summary>
		/// Clears the alarm flags of the selected DO rows by sending a mask in which bit n stands
		/// for list row n; selecting rows 0 and 3 gives 0x9. With no selection, it prompts the
		/// user, restores timer1 and returns.
		/// </summary>
		private void settingDOAlarm_AlarmClearClick()
		{
			if (!CheckControllable()) return;
      
			uint uiVal = 0;
      
			// timer1 is stopped while the module is written and message boxes are open; each exit
			// path after this line turns it back on.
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
				uiVal |= (uint)(1 << ((int)moduleInfoData_DO.DataListView.SelectedIndices[i]));
			}
			if (m_adamSocket.Alarm().ClearAlarmFlags((int)this.m_idxID,uiVal))
			{
				this.RefreshData();
			}
			else
			{
        // The Modbus layer's LastError is appended so the failure cause is visible.
        MessageBox.Show("Clear alarm flags failed! Err:"+this.m_adamSocket.Modbus().LastError.ToString(),"Error",MessageBoxButtons.OK,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
			}
			this.timer1.Enabled = true;
		}        
		#endregion

		#region Event handler Setting DO
    
    /// <summary>
    /// Opens FormSafetySetting as a modal dialog, passing the active tab's channel total and the
    /// current DO safety values m_bDOSafetyVals; both range arguments are null.
    /// </summary>
    private void settingDO_ApplySetSafetyValueClick()
    {
      if (!CheckControllable()) return;
      this.timer1.Enabled = false;

      float[] fRangeMax = null;
      string[] strRangeMin = null;
      int totalChannel = m_aConf.HwIoTotal[(int)m_idxHwIoList[this.tabControlMain.SelectedIndex-1]]; //取得目前設定的頻道數
  
        // For the six listed module names, the safety trigger time is read first and passed to the
        // dialog. If that read fails, the handler restores timer1 and returns without showing a
        // dialog.
        if(m_aConf.GetModuleName()=="6150EI" || m_aConf.GetModuleName()=="6156EI" || m_aConf.GetModuleName()=="6160EI" || m_aConf.GetModuleName()=="6150PN" || m_aConf.GetModuleName()=="6156PN" || m_aConf.GetModuleName()=="6160PN")
        {
          ushort trigTime;
          if (m_adamSocket.AnalogOutput().GetSafetyTrigTime((int)this.m_idxID, out trigTime))
          {
              formSafetySetting = new FormSafetySetting(totalChannel, m_aConf.wDevType, fRangeMax, strRangeMin, m_bDOSafetyVals, (int)trigTime);
          }
          else
          {
            this.timer1.Enabled = true;
            return;
          }
        }
        else
        {
          formSafetySetting = new FormSafetySetting(totalChannel, m_aConf.wDevType, fRangeMax, strRangeMin, m_bDOSafetyVals);
        }
      
      // ShowDialog blocks until the dialog closes, so ApplySafetyValueClick fires during this
      // call; the reference is cleared afterwards.
      formSafetySetting.ApplySafetyValueClick +=new FormSafetySetting.EventHandler_ApplySafetyValueClick(formSafetySetting_ApplySafetyValueClick);
      formSafetySetting.ShowDialog();
      formSafetySetting = null;
			this.timer1.Enabled = true;
    }

    /// <summary>
    /// Turns the output safety function on or off, then rereads the safety setting whether or not
    /// the write succeeded, so the view follows the module. timer1 is not paused here.
    /// </summary>
    private void settingDO_ApplyEnableSafetyFcnClick(bool bEnable)
    {
		if (!CheckControllable()) return;
        if (!m_adamSocket.Configuration().OUT_SetSafetyEnable((int)this.m_idxID, bEnable))
		{
			MessageBox.Show("Set safety function failed! (Err: "+this.m_adamSocket.Modbus().LastError.ToString()+")","Error",MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
		}
		RefreshSafetySetting();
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

    /// <summary>
    /// Writes bState to the selected DO channels. One selection uses SetValue on SelectedListIndex
    /// plus m_iDoOffset. Several selections send one full state array built from the list.
    /// </summary>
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
                if (m_adamSocket.DigitalOutput().SetValue((int)this.m_idxID, moduleInfoData_DO.SelectedListIndex + m_iDoOffset, bState))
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
            // Walks all rows while moving idxSelItem through SelectedItems, which a ListView keeps
            // in ascending row order. Selected rows get bState; other rows keep the value shown in
            // their Value column. Example: rows 1 and 3 selected, bState false, and rows 0 and 2
            // showing "True" gives {true,false,true,false}.
            int idxSelItem = 0;
            for (int iRow = 0; iRow < this.moduleInfoData_DO.DataListView.Items.Count; iRow++)
            {
                if (idxSelItem < this.moduleInfoData_DO.DataListView.SelectedItems.Count && iRow == this.moduleInfoData_DO.DataListView.SelectedItems[idxSelItem].Index)
                {
                    _state[iRow] = bState;
                    idxSelItem++;
                }
                else
                {
                    // Only the exact text "True" counts as on; placeholders or any other text
                    // become false.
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
            if (m_adamSocket.DigitalOutput().SetValues((int)this.m_idxID, _state))
            {
                this.RefreshData();
            }
            else
            {
                MessageBox.Show("Set digital output failed!"+this.m_adamSocket.Modbus().LastError.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);                
            }
        }
		this.timer1.Enabled = true;
    }    

    /// <summary>
    /// Same flow as the click handler above, except that the failure box uses the error icon.
    /// </summary>
    private void settingDO_EnableSafetyFcnChecked(bool bEnable)
    {
		if (!CheckControllable()) return;
        if (!m_adamSocket.Configuration().OUT_SetSafetyEnable((int)this.m_idxID, bEnable))
		{
			MessageBox.Show("Set safety function failed! (Err: "+this.m_adamSocket.Modbus().LastError.ToString()+")","Error",MessageBoxButtons.OK,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
		}
		RefreshSafetySetting();
    }

		#endregion

		#region Event handler Setting AI

    /// <summary>
    /// Builds a new range array from a copy of m_usRanges and changes either the selected channels
    /// or, with i_bApplyAll, every channel. It then writes the whole array for the active tab's
    /// channel total and rereads the ranges on success. Without a selection and without apply-all,
    /// nothing is written.
    /// </summary>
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
				// Copying keeps unselected channels at their current range and leaves m_usRanges
				// untouched until the refresh.
				System.Array.Copy(m_usRanges,0,usNewRange,0,m_usRanges.Length);
				if (i_bApplyAll)
				{
					for (int i = 0 ; i < usNewRange.Length ; i++)
					{
						// Apply-all always converts the combo item's text, even for the module
						// handled separately below.
						usNewRange[i] = AnalogInput.GetRangeCode2Byte(i_cbxRange.SelectedItem.ToString());
					}
				}
				else if (m_aConf.GetModuleName() == "5015V")
				{
					for (int i = 0 ; i < this.moduleInfoData_AI.DataListView.SelectedIndices.Count ; i++)
					{
						// For this module, the code comes from the combo position rather than the
						// item text: positions 0, 1 and 2 map to fixed codes, and any other
						// position maps to the last one.
						switch (i_cbxRange.SelectedIndex)
						{
							case 0:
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
        if (this.m_adamSocket.AnalogInput().SetRanges((int)this.m_idxID, m_aConf.HwIoTotal[(int)m_idxHwIoList[this.tabControlMain.SelectedIndex - 1]], usNewRange))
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

    /// <summary>
    /// Updates m_uiBurnoutMask, where bit n belongs to channel n, and writes it to the module.
    /// Apply-all either sets the low totalChannel bits or clears them all; for example, 8 channels
    /// give (1&lt;&lt;8)-1 = 0xFF. Otherwise, only the selected rows' bits change, and the other
    /// bits keep their previous state.
    /// </summary>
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
					// Row index is the bit position, matching the apply-all mask above.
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
			// The full mask is sent, including bits left from earlier calls, so m_uiBurnoutMask
			// must reflect the module's state before this runs.
			if (this.m_adamSocket.AnalogInput().SetBurnoutFunEnable((int)this.m_idxID,this.m_uiBurnoutMask))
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
			if (this.m_adamSocket.AnalogInput().SetBurnoutValue((int)this.m_idxID, uiVal))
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

    /// <summary>
    /// Turns the combo index into the value passed to SetSampleRate. Index 0 picks the smaller
    /// value of a pair and any other index the larger one. The two named modules share one pair,
    /// and all other modules use the other.
    /// </summary>
    private void settingAI_ApplySampleRateClick(int iIdx)
    {
			if (!CheckControllable()) return;
			this.timer1.Enabled = false;
			uint uiAIType;
			if (m_aConf.GetModuleName()=="5017")
			{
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
			if (this.m_adamSocket.AnalogInput().SetSampleRate((int)this.m_idxID, uiAIType))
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

    /// <summary>
    /// For modules other than the one named, combo index 0 is replaced by 2 before conversion, so
    /// indices 0 and 2 send the same code. The lookup always uses AdamType.Adam5000Tcp.
    /// </summary>
    private void settingAI_ApplySetIntegrationClick(int idxIntegration)
    {
			if (!CheckControllable()) return;
			this.timer1.Enabled = false;
			if (m_aConf.GetModuleName()!="5013")
			{
				idxIntegration = (idxIntegration==0)?(2):(idxIntegration);
			}
            uint uiIntegration = AnalogInput.GetIntegrationCode(AdamType.Adam5000Tcp, idxIntegration);
			if (this.m_adamSocket.AnalogInput().SetIntegration((int)this.m_idxID, uiIntegration))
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
    
		#endregion
		#region Event handler Setting AO

    /// <summary>
    /// Validates strVal and writes it to AO channel idxChannel. The text is parsed, the channel's
    /// limits are looked up from m_usRanges, and values outside fMin..fMax are refused. For
    /// example, with a 0 to 10 range, 12 is rejected with a message naming both limits.
    /// </summary>
    private void settingAO_ApplySetOutputClick(int idxChannel, string strVal)
    {
			if (!CheckControllable()) return;
			this.timer1.Enabled = false;
			
			SettingAO sAO = (SettingAO)this.moduleInfoData_AO.SettingControl;
			// An empty string is refused before parsing, with timer1 restored.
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
				AnalogOutput.GetRangeHighLow(m_usRanges[idxChannel], out fMax, out fMin);
				// A zero span means no limits were found for the channel's range code, so the
				// write is abandoned.
				if (fMax - fMin == 0)
				{
					MessageBox.Show("GetRangeHighLow() failed!","Error",MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
					this.timer1.Enabled = true;
					return;
				}
				if ((fVal > fMax) || (fVal < fMin))
				{
					MessageBox.Show("Illegal value! Please enter the value "+fMin.ToString()+
						" ~ "+fMax.ToString()+".","Error",MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
					this.timer1.Enabled = true;
					return;
				}
		  
				// The two named modules use the call that takes an explicit resolution of 12; all
				// others use SetCurrentValue with the same channel and range.
				if(m_aConf.GetModuleName()=="6124EI" || m_aConf.GetModuleName() == "6124PN")
				{
					if(m_adamSocket.AnalogOutput().SetCurrentValueWithResolution((int)this.m_idxID, idxChannel, m_usRanges[idxChannel], fVal, (byte)12))
					{
						// The output panel is redrawn from the value just written, not from a
						// reread.
						sAO.RefreshOutputPanel(fMax, fMin, fVal);
					}
					else
					{
						MessageBox.Show("Change current value failed!","Error",MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
						this.timer1.Enabled = true;
						return;
					}
				}				
				else if (this.m_adamSocket.AnalogOutput().SetCurrentValue((int)this.m_idxID, idxChannel, this.m_usRanges[idxChannel], fVal))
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
			// RefreshData and the success message run only after a successful write, because every
			// failure path returns earlier.
			this.RefreshData();
			MessageBox.Show("Set output value done!","Information",MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
			this.timer1.Enabled = true;

    }
    
    /// <summary>
    /// Same flow as the DO safety toggle: write the enable flag, report a failure together with
    /// LastError, then reread the safety setting.
    /// </summary>
    private void settingAO_EnableSafetyFcnChecked(bool bEnable)
    {
		if (!CheckControllable()) return;
        if (!this.m_adamSocket.Configuration().OUT_SetSafetyEnable((int)this.m_idxID, bEnable))
		{
			MessageBox.Show("Set safety function failed! (Err: "+this.m_adamSocket.Modbus().LastError.ToString()+")","Error",MessageBoxButtons.OK,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
		}
		RefreshSafetySetting();
    }
		#endregion
	}
}
