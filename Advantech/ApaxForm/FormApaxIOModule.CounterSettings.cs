/*
 * Handles the counter, PWM and module-maintenance actions of the APAX I/O module form. Each action
 * handler first asks CheckControllable whether this utility holds global control. It then pauses
 * timer1, validates the list-view selection and any typed input, and builds either a per-channel
 * array or a bit mask. That result goes to the counter, analog-input or configuration interface of
 * m_adamCtl for module m_idxID. Counter actions also update the even/odd partner of each selected
 * channel unless that channel's m_usRanges entry is one of four listed mode codes. Success leads
 * to a refresh or a confirmation, and failure shows the last API error. Repeated double-clicks on
 * the name label reveal hidden maintenance controls, and InitialPage_ODM5081PG builds the counter
 * tab for the 5081PG variant.
 */
using System;
using System.Windows.Forms;

using Advantech.IOUserCtl;
using Advantech.Adam;
using Advantech.Common;

namespace Advantech.ApaxForm
{
	public partial class FormApaxIOModule : System.Windows.Forms.Form
	{
		#region Command and mode codes
		/// <summary>
		/// Mode codes compared against m_usRanges entries. A selected channel in any of these four
		/// modes is handled alone, while a channel in any other mode is handled together with its
		/// partner channel.
		/// </summary>
		private const ushort CNT_MODE_450_DI = 450;
		private const ushort CNT_MODE_451_DI = 451;
		private const ushort CNT_MODE_455_DI = 455;
		private const ushort CNT_MODE_456_DI = 456;

		/// <summary>
		/// Command codes for the configuration interface: 92 is sent by SetDefault, 99 by the
		/// self-diagnosis button and 100 by the factory-calibration button.
		/// </summary>
		private const ushort CMD_SET_TO_DEFAULT_SETTINGS = 92;
		private const ushort CMD_GET_SELF_DIAG_RESULT = 99;
		private const ushort CMD_FACTORY_CALIBRATION = 100;
		#endregion
		
		/// <summary>
		/// Writes one startup value to the selected counter channels, or to every channel when
		/// i_bApplyAll is true, then reloads the startup values on success. The text is parsed
		/// before the selection is checked, so a bad number is reported even when nothing is
		/// selected.
		/// </summary>
		private void settingCNT_ApplyStartupClick(string i_szStartupVal, bool i_bApplyAll)
		{
			/* Take control first */
            if (!CheckControllable()) return;

			// Polling is paused from here on, and every later exit path re-enables timer1,
			// including the parse-failure return. The early return above runs before this, so it
			// leaves the timer untouched.
			timer1.Enabled = false;
			
			UInt32 dwStartupVal = 0;
			bool continueFlag = true;
			try 
			{
				// Convert.ToUInt32 throws on empty, non-numeric, negative or over-range text, and
				// all of those land in the catch below. A null string converts to 0 instead.
				dwStartupVal = Convert.ToUInt32(i_szStartupVal);
			}
			catch 
			{
				MessageBox.Show( "Invalid startup value!" ,"Error",
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

                timer1.Enabled = true;
				
				return;
			}
		
			// With apply-all set, an empty selection is allowed because no index is read from the
			// list.
			if(moduleInfoData_CNT.DataListView.SelectedIndices.Count == 0 && !i_bApplyAll )
			{
				MessageBox.Show( "Please select the target channel in the listview!" ,"Information",
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

				continueFlag = false;
			}

			if( continueFlag )
            {
                // Starts from a copy of the current startup values so unselected channels keep
                // their values and the whole array can be written back in one call.
                uint[] uiStartupCNT = new uint[m_uiStartupCNT.Length];
                Array.Copy(m_uiStartupCNT, 0, uiStartupCNT, 0, m_uiStartupCNT.Length);

				if( i_bApplyAll )
				{
					// Apply-all overwrites every entry, so the pairing rule below is not needed on
					// this path.
					for(int i=0; i<m_uiStartupCNT.Length; i++)
						uiStartupCNT[i] = dwStartupVal;
				}
				else
				{
					for(int i=0; i<moduleInfoData_CNT.DataListView.SelectedIndices.Count; i++)
					{
						uiStartupCNT[moduleInfoData_CNT.DataListView.SelectedIndices[i]] = dwStartupVal;
                        // Pairing rule: unless the selected channel is in one of the four listed
                        // modes, its partner gets the same value. An even index N pairs with N+1
                        // and an odd one with N-1, so selecting channel 2 also sets 3, and
                        // selecting 5 also sets 4.
                        if (m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[i]] != CNT_MODE_450_DI &&
                            m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[i]] != CNT_MODE_451_DI &&
                            m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[i]] != CNT_MODE_455_DI &&
                            m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[i]] != CNT_MODE_456_DI)
                        {
                            if (moduleInfoData_CNT.DataListView.SelectedIndices[i] % 2 == 0)
                            {
                                uiStartupCNT[moduleInfoData_CNT.DataListView.SelectedIndices[i] + 1] = dwStartupVal;
                            }
                            else
                            {
                                uiStartupCNT[moduleInfoData_CNT.DataListView.SelectedIndices[i] - 1] = dwStartupVal;
                            }
                        }	
					}
				}
				int iIdx = (int)m_idxHwIoList[tabControlMain.SelectedIndex-1] ;
                _ = m_aConf.HwIoTotal[iIdx];

				// The full array is sent, not just the changed entries. RefreshCntStartupValues
				// then reloads the view from the module.
				if( m_adamCtl.Counter().SetStartupValues(m_idxID, uiStartupCNT) )
				{
                    RefreshCntStartupValues();
                }
				else
				{
					MessageBox.Show( "Set startup values failed! ApiErr:"+ m_adamCtl.Counter().ApiLastError.ToString() ,"Error",
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				}
			}
			timer1.Enabled = true;
		}

		/// <summary>
		/// Wrapper so the enable button shares settingCNT_MaskSetting with the disable button.
		/// </summary>
		private void settingCNT_MaskEnableClick(bool i_bApplyAll )
		{
			settingCNT_MaskSetting(true, i_bApplyAll);
		}
		
		/// <summary>
		/// Wrapper for the disable button, passing false as the new state.
		/// </summary>
		private void settingCNT_MaskDisableClick(bool i_bApplyAll )
		{
			settingCNT_MaskSetting(false, i_bApplyAll);
		}

		/// <summary>
		/// Enables or disables counter channels by rewriting the whole channel-enable mask. The new
		/// state is copied from m_bChMask, so unselected channels keep their current state while
		/// selected channels and their partners get bEnable. RefreshRanges runs after a successful
		/// write.
		/// </summary>
		private void settingCNT_MaskSetting(bool bEnable, bool i_bApplyAll )
		{
			/* Take control first */
            if (!CheckControllable()) return;

            timer1.Enabled = false;

			bool continueFlag = true;
			
			// Without a selection and without apply-all, nothing is sent, but timer1 is still
			// re-enabled at the end.
			if(moduleInfoData_CNT.DataListView.SelectedIndices.Count == 0 && !i_bApplyAll)
			{
				MessageBox.Show( "Please select the target channel in the listview!" ,"Information",
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

				continueFlag = false;
			}
			
            if (continueFlag)
            {
                bool[] bNewChMask = new bool[m_bChMask.Length];
                UInt32 dwChMask = 0;
                Array.Copy(m_bChMask, 0, bNewChMask, 0, m_bChMask.Length);

                if (i_bApplyAll)
                {
                    for (int iCh = 0; iCh < bNewChMask.Length; iCh++)
                        bNewChMask[iCh] = bEnable;
                }
                else
                {
                    for (int iListIndex = 0; iListIndex < moduleInfoData_CNT.DataListView.SelectedIndices.Count; iListIndex++)
                    {
                        bNewChMask[moduleInfoData_CNT.DataListView.SelectedIndices[iListIndex]] = bEnable;

                        // Same partner rule as for startup values: for example, disabling channel
                        // 3 in a paired mode also disables channel 2.
                        if (m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[iListIndex]] != CNT_MODE_450_DI &&
                            m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[iListIndex]] != CNT_MODE_451_DI &&
                            m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[iListIndex]] != CNT_MODE_455_DI &&
                            m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[iListIndex]] != CNT_MODE_456_DI)
                        {
                            if (moduleInfoData_CNT.DataListView.SelectedIndices[iListIndex] % 2 == 0)
                            {
                                bNewChMask[moduleInfoData_CNT.DataListView.SelectedIndices[iListIndex] + 1] = bEnable;
                            }
                            else
                            {
                                bNewChMask[moduleInfoData_CNT.DataListView.SelectedIndices[iListIndex] - 1] = bEnable;
                            }
                        }
                    }
                }

                // Packs the bool array into a bit mask where bit iCh stands for channel iCh. For
                // example, true at channels 0, 1 and 4 gives 0x13.
                for (int iCh = 0; iCh < bNewChMask.Length; iCh++)
                {
                    if (bNewChMask[iCh])
                        dwChMask = dwChMask | (((UInt32)0x01) << iCh);
                }

                // SetChannelEnabled receives the complete mask, so any bit left 0 here turns that
                // channel off.
                if (m_adamCtl.Counter().SetChannelEnabled(m_idxID, dwChMask))
                {
                    RefreshRanges();
                }
                else
                {
                    MessageBox.Show("Set ChannelEnabled failed! ApiErr:" + m_adamCtl.Counter().ApiLastError.ToString(), "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
            }
            timer1.Enabled = true;
		}

		/// <summary>
		/// Resets the selected counters, plus their partners, to their startup values through
		/// SetToStartup.
		/// </summary>
		private void settingCNT_ResetCntClick(bool i_bApplyAll )
		{
            /* Take control first */
            if (!CheckControllable()) return;

            timer1.Enabled = false;
			
			bool continueFlag = true;
			if(moduleInfoData_CNT.DataListView.SelectedIndices.Count == 0 && !i_bApplyAll)
			{
				MessageBox.Show( "Please select the target channel in the listview!" ,"Information",
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

				continueFlag = false;
			}

			if( continueFlag )
			{
				// Unlike the mask setting, this array starts all false rather than as a copy of
				// m_bChMask, so only channels chosen in this call get a bit. Only its length is
				// taken from m_bChMask.
				bool[] bChMask = new bool[m_bChMask.Length];
				UInt32 dwChMask = 0;

				if(i_bApplyAll)
				{
					// Update
					for(int iCh=0; iCh<bChMask.Length; iCh++)
						bChMask[ iCh ] = true;
				}
				else
				{
					for(int iListIndex=0; iListIndex<moduleInfoData_CNT.DataListView.SelectedIndices.Count; iListIndex++)
					{
						// The selected row index is used directly as the channel number, so list
						// rows are expected to follow channel order.
						bChMask[ moduleInfoData_CNT.DataListView.SelectedIndices[iListIndex] ] = true;

                        if (m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[iListIndex]] != CNT_MODE_450_DI &&
                            m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[iListIndex]] != CNT_MODE_451_DI &&
                            m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[iListIndex]] != CNT_MODE_455_DI &&
                            m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[iListIndex]] != CNT_MODE_456_DI)
                        {
                            if (moduleInfoData_CNT.DataListView.SelectedIndices[iListIndex] % 2 == 0)
                            {
                                bChMask[moduleInfoData_CNT.DataListView.SelectedIndices[iListIndex] + 1] = true;
                            }
                            else
                            {
                                bChMask[moduleInfoData_CNT.DataListView.SelectedIndices[iListIndex] - 1] = true;
                            }
                        }
					}
				}

				// Example: selecting channel 2 in a paired mode marks channels 2 and 3, which
				// gives the mask 0x0C.
				for(int iCh=0; iCh<bChMask.Length; iCh++)
				{
					if( bChMask[iCh] )
						dwChMask = dwChMask | (((UInt32)0x01) << iCh);
				}
                
				// Only a failure produces a message, and no refresh is called after success.
				if( !m_adamCtl.Counter().SetToStartup( m_idxID, dwChMask ) )
				{
					MessageBox.Show( "Reset counter failed! ApiErr:"+ m_adamCtl.Counter().ApiLastError.ToString() ,"Error",
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				}
			}
			timer1.Enabled = true;
		}

		/// <summary>
		/// Clears the overflow flags of the selected counters and their partners. It builds the
		/// mask the same way as the reset and passes it to ClearOverflows.
		/// </summary>
		private void settingCNT_ClearOFClick(bool i_bApplyAll )
		{
            /* Take control first */
            if (!CheckControllable()) return;

            timer1.Enabled = false;

            bool continueFlag = true;
			if(moduleInfoData_CNT.DataListView.SelectedIndices.Count == 0 && !i_bApplyAll)
			{
				MessageBox.Show( "Please select the target channel in the listview!" ,"Information",
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

				continueFlag = false;
			}

			if( continueFlag )
			{
				// The array starts all false, so only selected channels and their partners are
				// cleared.
				bool[] bChMask = new bool[m_bChMask.Length];
				UInt32 dwChMask = 0;

				if(i_bApplyAll)
				{
					// Update
					for(int iCh=0; iCh<bChMask.Length; iCh++)
						bChMask[ iCh ] = true;
				}
				else
				{
					for(int iListIndex=0; iListIndex<moduleInfoData_CNT.DataListView.SelectedIndices.Count; iListIndex++)
					{
						bChMask[ moduleInfoData_CNT.DataListView.SelectedIndices[iListIndex] ] = true;

                        if (m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[iListIndex]] != CNT_MODE_450_DI &&
                            m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[iListIndex]] != CNT_MODE_451_DI &&
                            m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[iListIndex]] != CNT_MODE_455_DI &&
                            m_usRanges[moduleInfoData_CNT.DataListView.SelectedIndices[iListIndex]] != CNT_MODE_456_DI)
                        {
                            if (moduleInfoData_CNT.DataListView.SelectedIndices[iListIndex] % 2 == 0)
                            {
                                bChMask[moduleInfoData_CNT.DataListView.SelectedIndices[iListIndex] + 1] = true;
                            }
                            else
                            {
                                bChMask[moduleInfoData_CNT.DataListView.SelectedIndices[iListIndex] - 1] = true;
                            }
                        }
					}
				}

				for(int iCh=0; iCh<bChMask.Length; iCh++)
				{
					if( bChMask[iCh] )
						dwChMask = dwChMask | (((UInt32)0x01) << iCh);
				}

				// Only a failure is reported; the error text comes from ApiLastError.
				if( !m_adamCtl.Counter().ClearOverflows( m_idxID, dwChMask ) )
				{
					MessageBox.Show( "Clear counter overflow flag failed! ApiErr:"+ m_adamCtl.Counter().ApiLastError.ToString() ,"Error",
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				}
			}
			timer1.Enabled = true;
		}

		/// <summary>
		/// PWM stop wrapper over settingPWM_MaskSetting; the start wrapper below passes true
		/// instead.
		/// </summary>
		private void settingPwm_MaskDisableClick(bool i_bApplyAll )
		{
            settingPWM_MaskSetting(false, i_bApplyAll);
		}

		private void settingPwm_MaskEnableClick(bool i_bApplyAll )
		{
            settingPWM_MaskSetting(true, i_bApplyAll);
		}
		
		/// <summary>
		/// Starts or stops PWM channels with the same SetChannelEnabled call that the counters use.
		/// Selections come from moduleInfoData_PWM and no pairing applies. Both outcomes show a
		/// message, and the error text comes from LastError rather than ApiLastError.
		/// </summary>
		private void settingPWM_MaskSetting(bool bEnable, bool i_bApplyAll )
        {
            /* Take control first */
            if (!CheckControllable()) return;

            timer1.Enabled = false;

            bool continueFlag = true;

            if (moduleInfoData_PWM.DataListView.SelectedIndices.Count == 0 && !i_bApplyAll)
            {
                MessageBox.Show("Please select the target channel in the listview!", "Information",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

                continueFlag = false;
            }

            if (continueFlag)
            {
                // The current state comes from the same m_bChMask array the counter page uses, so
                // unselected PWM channels keep their state.
                bool[] bNewChMask = new bool[m_bChMask.Length];
                UInt32 dwChMask = 0;
                Array.Copy(m_bChMask, 0, bNewChMask, 0, m_bChMask.Length);

                if (i_bApplyAll)
                {
                    for (int iCh = 0; iCh < bNewChMask.Length; iCh++)
                        bNewChMask[iCh] = bEnable;
                }
                else
                {
                    for (int iListIndex = 0; iListIndex < moduleInfoData_PWM.DataListView.SelectedIndices.Count; iListIndex++)
                    {
                        bNewChMask[moduleInfoData_PWM.DataListView.SelectedIndices[iListIndex]] = bEnable;
                    }
                }

                // Only the first Items.Count channels contribute bits, so any entries beyond the
                // number of list rows stay 0 in the mask.
                for (int iCh = 0; iCh < moduleInfoData_PWM.DataListView.Items.Count; iCh++)
                {
                    if (bNewChMask[iCh])
                        dwChMask = dwChMask | (((UInt32)0x01) << iCh);
                }

                if (m_adamCtl.Counter().SetChannelEnabled(m_idxID, dwChMask))
                {
                    // RefreshPwmChannelMask reloads the state before the confirmation appears.
                    RefreshPwmChannelMask();
                    if(bEnable)
                        MessageBox.Show("Set Channel Start done!", "Information",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    else
                        MessageBox.Show("Set Channel Stop done!", "Information",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    if(bEnable)
                        MessageBox.Show("Set Channel Start failed! Err:" + m_adamCtl.Counter().LastError.ToString(), "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    else
                        MessageBox.Show("Set Channel Stop failed! Err:" + m_adamCtl.Counter().LastError.ToString(), "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);                        
                }
            }
            timer1.Enabled = true;
        }

		/// <summary>
		/// Sets frequency and duty cycle for the selected PWM channels, or for all of them with
		/// apply-all. The selection, the frequency and the duty cycle are checked in that order,
		/// and any failure stops before anything is sent.
		/// </summary>
		private void settingPwm_ApplySettingClick(string i_strFrequency, string i_strDutyCycle, bool i_bApplyAll )
		{
			/* Take control first */
            if (!CheckControllable()) return;

            timer1.Enabled = false;

            int			i;
			bool		bContinue = true;
			uint		nFrequency = 0;
			float		fDutyCycle = 0;

			if(moduleInfoData_PWM.DataListView.SelectedIndices.Count == 0 && !i_bApplyAll )
			{
				MessageBox.Show( "Please select the target channel in the listview!" ,"Information",
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

				bContinue = false;
			}
			if( bContinue )
			{
				try
				{
					// Out-of-range values throw so they share the catch and message with parse
					// failures. For example, "0" and "30001" are rejected, while "1" and "30000"
					// are accepted.
					nFrequency = Convert.ToUInt32(i_strFrequency);
					if( (nFrequency < 1) || (nFrequency > 30000) )
						throw new Exception("");
				}
				catch
				{
					MessageBox.Show( "The Frequency is invalid! This value must be between 1 ~ 30000 !!" ,"Error",
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
					bContinue = false;
				}
			}

			if( bContinue )
			{
				try
				{
					// Convert.ToSingle parses with the current culture's decimal separator. Both
					// 0.1 and 99.9 are accepted, while 0.05 and 100 are rejected.
					fDutyCycle = Convert.ToSingle(i_strDutyCycle);

					if( (fDutyCycle < 0.1f) || (fDutyCycle > 99.9f) )
						throw new Exception("");
				}
				catch
				{
					MessageBox.Show( "The Duty Cycle is invalid! This value must be between 0.1 ~ 99.9 !!" ,"Error",
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
					bContinue = false;
				}
			}

			if( bContinue )
			{
				// Each channel is configured in its own call, in list order, using its row index
				// as the channel number. The loop stops at the first failure, and channels written
				// before it stay changed.
				for( i=0; i<moduleInfoData_PWM.DataListView.Items.Count; i++)
				{
					if( i_bApplyAll ||
						moduleInfoData_PWM.DataListView.Items[i].Selected )
					{
						if(!m_adamCtl.Counter().SetChannelConfig(m_idxID, (ushort)i, nFrequency, fDutyCycle ) )
						{
							MessageBox.Show( "Set Channel-"+ i.ToString() + " Config failed! ApiErr:"+ m_adamCtl.Counter().LastError.ToString() ,"Error",
								MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
							break;
						}
					}
				}
				// The refresh runs even after a failure, so the view shows the channels that were
				// written before the break.
				RefreshPwmSetting();

				// i equals Items.Count only when the loop ran to the end. For example, with four
				// rows and a failure on channel 1, i stays 1 and the done message is skipped.
				if( i == moduleInfoData_PWM.DataListView.Items.Count )				
					MessageBox.Show( "Set Channel Config done!" ,"Information",
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

			}
			timer1.Enabled = true;
		}
        /// <summary>
        /// SetDefault repeats the control check itself, so on this path the global active indicator
        /// is read twice.
        /// </summary>
        private void moduleInfoSetting_SetDefaultClick()
        {
            if (!CheckControllable()) return;
            SetDefault();
        }
		/// <summary>
		/// Asks the analog-input interface to record the CJC initial value after the control check,
		/// then reports success or failure.
		/// </summary>
		private void moduleInfoSetting_SetCjcInitValRecordClick()
		{
            if (!CheckControllable()) return;
            if (m_adamCtl.AnalogInput().SetCjcInitValRecord(m_idxID))
            {
                MessageBox.Show("Record CJC initial value done!", "Information",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return;
            }
            else
            {
                MessageBox.Show("Record CJC initial value failed!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }
        /// <summary>
        /// After a Yes answer, sends CMD_SET_TO_DEFAULT_SETTINGS with all five further arguments
        /// set to zero. Nothing happens when m_aConf is null or the user answers No.
        /// </summary>
        private void SetDefault()
		{
            if (!CheckControllable()) return;
            if (m_aConf != null)
			{
				string strMsg = "Do you want to set the module to default setting?";
				string strTitle = "Confirm";
				MessageBoxButtons btn = MessageBoxButtons.YesNo;

				if( MessageBox.Show(strMsg, strTitle, btn,
					MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
				{
					// Set To Default
					if (m_adamCtl.Configuration().SYS_SetCmdWriteRead(m_idxID, CMD_SET_TO_DEFAULT_SETTINGS, 0, 0, 0, 0, 0) )
					{
						MessageBox.Show("Set to default setting done!", "Information",
							MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
					}
					else
					{
						MessageBox.Show("Set to default setting failed!", "Error",
							MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
					}
				}
			}
		}

		#region CReview label border for debug
		/// <summary>
		/// Reveals hidden maintenance controls, but only for modules named 5017, 5018, 5080, 5013
		/// or 5017PE. Each double-click raises m_iCntShowSetToDefault, and the controls appear once
		/// it exceeds 3; starting from 0, the fifth double-click is the first to reveal them.
		/// </summary>
		private void labName_DoubleClick(object sender, System.EventArgs e)
		{
            if (!CheckControllable()) return;
            if (m_aConf != null)
            {
                if ((m_aConf.GetModuleName() == "5017") || (m_aConf.GetModuleName() == "5018")
                    || (m_aConf.GetModuleName() == "5080") || (m_aConf.GetModuleName() == "5013")
                    || (m_aConf.GetModuleName() == "5017PE"))
                {
                    if (m_iCntShowSetToDefault > 3)
                    {
                        moduleInfoSetting.VisibleSetting(true);
                        // The self-diagnosis button is shown only for 5017 and 5018, CJC recording
                        // only for 5018, and factory calibration only for 5013. 5080 and 5017PE
                        // get just the settings panel.
                        if ((m_aConf.GetModuleName() == "5017") || (m_aConf.GetModuleName() == "5018"))
                        {
                            btnSelfDiagResult.Visible = true;

                            if (m_aConf.GetModuleName() == "5018")
                            {
                                moduleInfoSetting.VisibleRecordCJCInitialValue(true);
                            }
                        }
                        if (m_aConf.GetModuleName() == "5013")
                        {
                            btnFactoryCalibration.Visible = true;
                        }
                    }
                    // The increment comes after the check, so the comparison sees the count of
                    // earlier clicks. Counting also goes on past the threshold.
                    m_iCntShowSetToDefault++;
                }
            }
        }
		#endregion

		/// <summary>
		/// Sends CMD_FACTORY_CALIBRATION with a five-entry buffer for returned data. Only the
		/// call's success flag is reported, and the buffer contents are not read.
		/// </summary>
		private void btnFactoryCalibration_Click(object sender, EventArgs e)
		{
            /* Take control first */
            if (!CheckControllable()) return;

            //Factory calibration
            if (m_adamCtl != null)
			{
				uint[] uiRetData = new uint[5];

				if (m_adamCtl.Configuration().TOOL_SetCmdWriteReadRet(m_idxID, CMD_FACTORY_CALIBRATION, uiRetData) )
				{
					MessageBox.Show("Set factory calibration done.", "Information",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				}
				else
				{
					MessageBox.Show("Set factory calibration failed.", "Information",
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				}
			}
		}

		/// <summary>
		/// Requests the module's self-diagnosis result and turns the first returned word into text
		/// for a message box.
		/// </summary>
		private void btnSelfDiagResult_Click(object sender, EventArgs e)
		{
            /* Take control first */
            if (!CheckControllable()) return;

            //Self diagnose button was pressed 
            if (m_adamCtl != null)
            {
                uint uiCode = 0;
                string strSelfDiagResult = "";
                UInt32[] aData = { 0, 0, 0, 0, 0 };
                uint[] ret;

				// The call fills ret with the returned words, and only ret[0] is read.
				if (m_adamCtl.Configuration().TOOL_SetCmdWrite5Read10(m_idxID, CMD_GET_SELF_DIAG_RESULT, aData, out ret) )
                {
                    uiCode = ret[0];
                    // Codes 1 to 4 have names; any other code is shown as its number, so a
                    // returned 7 shows "SelfDiagResult code:7".
                    if (uiCode == 1)
                    {
                        strSelfDiagResult = "Healthy";
                    }
                    else if (uiCode == 2)
                    {
                        strSelfDiagResult = "ADC Error";
                    }
                    else if (uiCode == 3)
                    {
                        strSelfDiagResult = "Voltage Registor Error";
                    }
                    else if (uiCode == 4)
                    {
                        strSelfDiagResult = "Current Registor Error";
                    }
                    else
                    {
                        strSelfDiagResult = uiCode.ToString();
                    }
                    MessageBox.Show("SelfDiagResult code:" + strSelfDiagResult, "Information",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    MessageBox.Show("SelfDiagResult failed!", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
            }
		}

        /// <summary>
        /// Gate that every action handler here runs first. It reads the module's global active
        /// indicator and returns true only when the value is 1. Any other value, or a failed read,
        /// shows a warning and returns false, and the caller then does nothing.
        /// </summary>
        private bool CheckControllable()
        {
            ushort ActiveIndicator;
            if (m_adamCtl.Configuration().SYS_GetGlobalActive(out ActiveIndicator))
            {
                if (ActiveIndicator == 1)
                {
                    return true;
                }
                else
                {
                    MessageBox.Show("There is another controller taking control, so you only can monitor IO data.", "Warning",
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return false;
                }
            }
            else
            {
                // On a failed read, the message shows m_adamCtl.LastError rather than an error
                // from a sub-interface.
                MessageBox.Show("Checking controllable failed, utility only could monitor io data now. (" + m_adamCtl.LastError.ToString() + ")", "Warning",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
        }

        #region ODM5081PG
        /// <summary>
        /// Builds the counter tab for the 5081PG variant. A Setting_ODM_Apax5081PG control is
        /// wrapped in a new ModuleInfoData, and one placeholder row is added per counter channel.
        /// </summary>
        private void InitialPage_ODM5081PG(Apax5000Config aConf)
        {
            // The per-channel buffers are sized from m_aConf, while the rows below use the aConf
            // argument, so m_aConf must already be set before this runs.
            m_ui5081PGDFCnt = new uint[m_aConf.byHwIoTotal_2];
            m_ui5081PGDLCnt = new uint[m_aConf.byHwIoTotal_2];
            m_ui5081PGPWCnt = new uint[m_aConf.byHwIoTotal_2];
            m_byCntCfg = new byte[m_aConf.byHwIoTotal_2];
            System.Windows.Forms.TabPage tbPage1 = new System.Windows.Forms.TabPage();
            tbPage1.Text = _HardwareIOType.HIOT_SUB_5081PG_COUNTER.ToString();

            IOUserCtl.Setting_ODM_Apax5081PG uctl_Apax5081PG=new IOUserCtl.Setting_ODM_Apax5081PG();
            uctl_Apax5081PG.SetTriModeCbxItem(new string[]{"Level", "Edge"});
            uctl_Apax5081PG.SetPOModeCbxItem(new string[]{"Double Pulses", "Single Pulse"});
            // 5081PG setting
            uctl_Apax5081PG.ApplyCntCfgClick += new Advantech.IOUserCtl.Setting_ODM_Apax5081PG.EventHandler_ApplyCntCfgClick(uctl_Apax5081PG_ApplyCntCfgClick);
            uctl_Apax5081PG.ApplyCntFcnClick += new Advantech.IOUserCtl.Setting_ODM_Apax5081PG.EventHandler_ApplyCntFcnClick(uctl_Apax5081PG_ApplyCntFcnClick);
            uctl_Apax5081PG.ClearCntStatusClick += new Advantech.IOUserCtl.Setting_ODM_Apax5081PG.EventHandler_ClearCntStatusClick(uctl_Apax5081PG_ClearCntStatusClick);

            // Replaces moduleInfoData_CNT, so from now on the counter handlers above read this
            // list's selection.
            moduleInfoData_CNT = new ModuleInfoData(uctl_Apax5081PG);
            moduleInfoData_CNT.VisiableShowRawData(true);
            moduleInfoData_CNT.LvChInfo_SelectedIndexChanged += new ModuleInfoData.EventHandler_LvChInfo_SelectedIndexChanged(moduleInfoData_LvChInfo_SelectedIndexChanged);
            // BeginUpdate and EndUpdate suppress redrawing while the rows are added.
            moduleInfoData_CNT.DataListView.BeginUpdate();
            // change column Text
            moduleInfoData_CNT.DataListView.Columns[ModuleInfoData.IDX_COLUMN_MAPPINGCH].Text = "Digital Filter";
            for (int i = 0; i < aConf.HwIoTotal[2]; i++)
            {
                System.Windows.Forms.ListViewItem tmpLi = new System.Windows.Forms.ListViewItem(_HardwareIOType.HIOT_SUB_5081PG_COUNTER.ToString());
                // NUM_DATACOLUMN - 1 sub-items are added because the item's own text fills the
                // first column. This gives each row one cell per column, so the index writes below
                // stay in range.
                for (int iSubItem = 0; iSubItem < ModuleInfoData.NUM_DATACOLUMN - 1; iSubItem++)
                {
                    tmpLi.SubItems.Add("");
                }
                tmpLi.SubItems[ModuleInfoData.IDX_COLUMN_CHANNEL].Text = i.ToString();
                tmpLi.SubItems[ModuleInfoData.IDX_COLUMN_VALUE].Text = "*****";

                // The mode name comes from m_usRanges when that array has an entry for this
                // channel; otherwise the placeholder is shown.
                if (m_usRanges != null && i < m_usRanges.Length)
                {
                    tmpLi.SubItems[ModuleInfoData.IDX_COLUMN_MODE].Text = Counter.GetModeName(m_usRanges[i]);
                }
                else
                {
                    tmpLi.SubItems[ModuleInfoData.IDX_COLUMN_MODE].Text = "*****";
                }
                tmpLi.SubItems[ModuleInfoData.IDX_COLUMN_PULSEOUTSTA].Text = "*****";
                tmpLi.SubItems[ModuleInfoData.IDX_COLUMN_PODELAY].Text = "*****";
                tmpLi.SubItems[ModuleInfoData.IDX_COLUMN_POWIDTH].Text = "*****";
                tmpLi.SubItems[ModuleInfoData.IDX_COLUMN_GATEACTTYPE].Text = "*****";
                tmpLi.SubItems[ModuleInfoData.IDX_COLUMN_GATESETTING].Text = "*****";
                tmpLi.SubItems[ModuleInfoData.IDX_COLUMN_MAPPINGCH].Text = "*****";
                moduleInfoData_CNT.DataListView.Items.Add(tmpLi);
            }
            moduleInfoData_CNT.DataListView.EndUpdate();
            moduleInfoData_CNT.AdjustListViewColumns();
            moduleInfoData_CNT.Dock = System.Windows.Forms.DockStyle.Fill;
            tbPage1.Controls.Add(moduleInfoData_CNT);
            tbPage1.ImageIndex = CmpResource.IDX_IMGTPG_CNT;
            tabControlMain.TabPages.Add(tbPage1);
            // m_idxHwIoList is read at tabControlMain.SelectedIndex-1 in
            // settingCNT_ApplyStartupClick, so each added tab page needs its entry appended in the
            // same order. This page maps to 0.
            m_idxHwIoList.Add(0);

        }
        #endregion
    }
}
