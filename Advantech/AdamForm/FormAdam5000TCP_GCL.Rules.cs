/*
 * Reads and sets the module's logic state over adamUDP using short ASCII commands, and draws and
 * checks the up to 32 logic rules held in m_Rules. Each query sends one command addressed "01",
 * waits for one reply, and reads fields at fixed byte offsets; a missing or malformed reply yields
 * false with no retry. The display helpers all read m_IdxRule, the selected rule (0-31), so
 * RefreshPanelSingle sets it before redrawing anything. The rule strip shows 16 rules starting at
 * m_IdxRuleBase. CheckRuleConfig compares each rule's channels against the slot totals in
 * m_SlotDetailList and shows or hides the question labels, and btnRun_Click refuses to start while
 * a half-level question label is visible.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Threading;
using System.Text;
using Advantech.Adam;
using Advantech.Common;

namespace Advantech.AdamForm
{
	//----------------------------------------------------------------
	/// <summary>
	/// Summary description for FormAdam5000TCP_GCL.
	/// </summary>
	public partial class FormAdam5000TCP_GCL : System.Windows.Forms.Form
    {
        #region FormAdam5000TCP_GCL.cs

        /// <summary>
        /// Sends "$01VP" and splits the reply into one status byte and one change-number byte per
        /// rule. A reply is used only if it is longer than 68 bytes, starts with '&gt;', and byte 3
        /// holds a rule count of exactly 32. The pairs start at byte 4: rule i has its status at
        /// 4+2i and its change number at 5+2i. For example, rule 5 (i=4) reads bytes 12 and 13, and
        /// the last rule (i=31) reads bytes 66 and 67, which the length check covers. On failure
        /// both outputs stay null.
        /// </summary>
        private bool GetLogicProgressStatus(out byte[] o_byStatus, out byte[] o_byChangeNum)
		{
			o_byStatus = null;
			o_byChangeNum = null;
			int i;
			string stSend;
			byte[] byCmdSend;
			byte[] byRecv = new byte[1200];
			int iLength_Recv;

			i = 1;
			// The address is the constant 1 formatted as two hex digits, so the command is "$01VP"
			// followed by a carriage return.
			stSend = "$" + i.ToString("X02") + "VP" + "\r";
			byCmdSend = System.Text.Encoding.ASCII.GetBytes(stSend);
			if(adamUDP.Send(byCmdSend, byCmdSend.Length))
			{
				if(adamUDP.Receive(byRecv, out iLength_Recv))
				{
					if(iLength_Recv > 68)
					{
						if(byRecv[0] == '>')
						{
							byte byRuleNum = byRecv[3];

							if(byRuleNum != 32)
							{
								return false;
							}

							o_byStatus = new byte[byRuleNum];
							o_byChangeNum = new byte[byRuleNum];
							for(i=0;i<byRuleNum;i++)
							{
								o_byStatus[i] = byRecv[4 + i*2];
								o_byChangeNum[i] = byRecv[4 + i*2 + 1];
							}

							return true;
						}
					}
				}

				// The 100 ms pause happens only when the send succeeded but the reply was missing
				// or unusable; the method still returns false afterwards.
				Thread.Sleep(100);
			}

			return false;
		}

		/// <summary>
		/// Sends "$01Ve" and decodes 16 auxiliary flags and 16 timer values. The reply must be
		/// longer than 74 bytes and start with '&gt;', and the counts at bytes 6 and 10 must both
		/// be 16, or the outputs stay null. The flags come from one 16-bit word in bytes 7-8, and
		/// the timers from 64 bytes starting at byte 11. The last timer ends at byte 74, which a
		/// length of at least 75 guarantees.
		/// </summary>
		private bool GetLogicProgressItem(out bool[] o_bAuxFlag, out uint[] o_iTimer)
		{
			o_bAuxFlag = null;
			o_iTimer = null;
			int i;
			string stSend;
			byte[] byCmdSend;
			byte[] byRecv = new byte[1200];
			int iLength_Recv;

			i = 1;
			stSend = "$" + i.ToString("X02") + "Ve" + "\r";
			byCmdSend = System.Text.Encoding.ASCII.GetBytes(stSend);
			if(adamUDP.Send(byCmdSend, byCmdSend.Length))
			{
				if(adamUDP.Receive(byRecv, out iLength_Recv))
				{
					if(iLength_Recv > 74)
					{
						if(byRecv[0] == '>')
						{
							byte byAuxNum = byRecv[6];
							byte byTimerNum = byRecv[10];

							if( byAuxNum == 16 && byTimerNum == 16 )
							{
								o_bAuxFlag = new bool[byAuxNum];
								o_iTimer = new uint[byTimerNum];

								byte buf0 = byRecv[7];
								byte buf1 = byRecv[8];
								// Bytes 7 and 8 form a big-endian word, and bit i gives flag i.
								// For example, 0x01 then 0x80 gives 0x0180, so only flags 7 and 8
								// are set.
								uint uiBuf = (uint)(buf0) << 8;
								uiBuf += (uint)(buf1);
								for(i=0;i<byAuxNum;i++)
								{
									if(((uiBuf >> i) & 0x01) > 0)
									{
										o_bAuxFlag[i] = true;
									}
									else
									{
										o_bAuxFlag[i] = false;
									}
								}

								// 4 Bytes/item * 16 = 64 Bytes
								for( i=0; i<byTimerNum; i++ )
								{
									// Each timer is four big-endian bytes starting at 11+4i. For
									// example, bytes 00 00 01 F4 give 500.
									o_iTimer[i] = (uint)(byRecv[i*4 + 11]) << 24;
									o_iTimer[i] |= (uint)(byRecv[i*4 + 12]) << 16;
									o_iTimer[i] |= (uint)(byRecv[i*4 + 13]) << 8;
									o_iTimer[i] |= (uint)(byRecv[i*4 + 14]);
								}

								return true;
							}
						}
					}
				}

				Thread.Sleep(100);
			}

			return false;
		}

		/// <summary>
		/// Same "$01Ve" decode as the two-output overload, with the same length check. It
		/// additionally requires a counter count of exactly 8 at byte 75, then reads eight
		/// big-endian 32-bit counters from the bytes that follow. If any count does not match, all
		/// three outputs stay null.
		/// </summary>
		private bool GetLogicProgressItem(out bool[] o_bAuxFlag, out uint[] o_iTimer, out uint[] o_iCounter)
		{
			o_bAuxFlag = null;
			o_iTimer = null;
			o_iCounter = null;
			int i;
			string stSend;
			byte[] byCmdSend;
			byte[] byRecv = new byte[1200];
			int iLength_Recv;

			i = 1;
			stSend = "$" + i.ToString("X02") + "Ve" + "\r";
			byCmdSend = System.Text.Encoding.ASCII.GetBytes(stSend);
			if(adamUDP.Send(byCmdSend, byCmdSend.Length))
			{
				if(adamUDP.Receive(byRecv, out iLength_Recv))
				{
					if(iLength_Recv > 74)
					{
						if(byRecv[0] == '>')
						{
							byte byAuxNum = byRecv[6];
							byte byTimerNum = byRecv[10];
							byte byCounterNum = byRecv[75];

							if( byAuxNum == 16 && byTimerNum == 16 && byCounterNum == 8 )
							{
								o_bAuxFlag = new bool[byAuxNum];
								o_iTimer = new uint[byTimerNum];
								o_iCounter = new uint[byCounterNum];

								byte buf0 = byRecv[7];
								byte buf1 = byRecv[8];
								uint uiBuf = (uint)(buf0) << 8;
								uiBuf += (uint)(buf1);
								for(i=0;i<byAuxNum;i++)
								{
									if(((uiBuf >> i) & 0x01) > 0)
									{
										o_bAuxFlag[i] = true;
									}
									else
									{
										o_bAuxFlag[i] = false;
									}
								}

								// 4 Bytes/item * 16 = 64 Bytes
								for( i=0; i<byTimerNum; i++ )
								{
									o_iTimer[i] = (uint)(byRecv[i*4 + 11]) << 24;
									o_iTimer[i] |= (uint)(byRecv[i*4 + 12]) << 16;
									o_iTimer[i] |= (uint)(byRecv[i*4 + 13]) << 8;
									o_iTimer[i] |= (uint)(byRecv[i*4 + 14]);
								}

								// 4 Bytes/item * 8 = 32 Bytes
								for( i=0; i<byCounterNum; i++ )
								{
									// Counter i occupies bytes 76+4i through 79+4i of the receive
									// buffer, so the eight counters span bytes 76 to 107.
									o_iCounter[i] = (uint)(byRecv[i*4 + 76]) << 24;
									o_iCounter[i] |= (uint)(byRecv[i*4 + 77]) << 16;
									o_iCounter[i] |= (uint)(byRecv[i*4 + 78]) << 8;
									o_iCounter[i] |= (uint)(byRecv[i*4 + 79]);
								}

								return true;
							}
						}
					}
				}

				Thread.Sleep(100);
			}

			return false;
		}


		/// <summary>
		/// Writes a new logic status as "#01VD" plus the byte in two hex digits. For example, 102
		/// is sent as "66" and 0xff as "FF". Any reply longer than 2 bytes that starts with '&gt;'
		/// counts as success, and the rest of the reply is ignored.
		/// </summary>
		public bool SetLogicStatus(byte i_byStatus)
		{
			int i;
			string stSend;
			byte[] byCmdSend;
			byte[] byRecv = new byte[1200];
			int iLength_Recv;

			i = 1;
			stSend = "#" + i.ToString("X02") + "VD" + i_byStatus.ToString("X02") + "\r";
			byCmdSend = System.Text.Encoding.ASCII.GetBytes(stSend);
			if(adamUDP.Send(byCmdSend, byCmdSend.Length))
			{
				if(adamUDP.Receive(byRecv, out iLength_Recv))
				{
					if(iLength_Recv > 2)
					{
						if(byRecv[0] == '>')
						{
							return true;
						}
					}
				}

				Thread.Sleep(100);
			}

			return false;
		}

		/// <summary>
		/// Sends "$01VD" and reads the status as two ASCII hex characters at bytes 3 and 4. For
		/// example, '6' and '6' parse to 0x66, which is 102. Convert.ToByte throws a
		/// FormatException if those bytes are not hex digits. On any other failure the output is 0
		/// and the method returns false.
		/// </summary>
		public bool GetLogicStatus(out byte o_byStatus)
		{
			o_byStatus = 0;
			int i;
			string stSend;
			byte[] byCmdSend;
			byte[] byRecv = new byte[1200];
			int iLength_Recv;

			i = 1;
			stSend = "$" + i.ToString("X02") + "VD" + "\r";
			byCmdSend = System.Text.Encoding.ASCII.GetBytes(stSend);
			if(adamUDP.Send(byCmdSend, byCmdSend.Length))
			{
				if(adamUDP.Receive(byRecv, out iLength_Recv))
				{
					if(iLength_Recv > 4)
					{
						if(byRecv[0] == '>')
						{
							byte[] byTemp = new byte[2];
							byTemp[0] = byRecv[3];
							byTemp[1] = byRecv[4];
							byte byValue = System.Convert.ToByte(System.Text.Encoding.ASCII.GetString(byTemp, 0, byTemp.Length), 16);
							o_byStatus = byValue;

							return true;
						}
					}
				}

				Thread.Sleep(100);
			}

			return false;
		}

		/// <summary>
		/// Hides every question label: both half-level labels, the 16 rule labels, and the 3 input
		/// and 3 output labels.
		/// </summary>
		private void HideAllQuestionLabel()
		{
			labRule1to16Question.Visible = false;
			labRule17to32Question.Visible = false;
			for(int i=0;i<16;i++)
			{
				labRuleQuestion_All[i].Visible = false;
			}
			for(int i=0;i<3;i++)
			{
				labInputQuestion_All[i].Visible = false;
				labOutputQuestion_All[i].Visible = false;
			}

		}

		/// <summary>
		/// Rechecks only the half of the rules currently shown: rules 16-31 when m_IdxRuleBase is
		/// 16, otherwise rules 0-15. It passes false, so the input and output labels are left as
		/// they are. It stops at the first invalid rule, so later rules in that half keep their
		/// previous per-rule label state.
		/// </summary>
		private void CheckHalfRuleConfig()
		{
			if(m_IdxRuleBase != 16)
			{
				labRule1to16Question.Visible = false;
				for(int i=0; i<16; i++)
				{
					if(!CheckRuleConfig(i, false))
					{
						labRule1to16Question.Visible = true;
						return;
					}
				}
				
			}
			else
			{
				labRule17to32Question.Visible = false;
				for(int i=16; i<32; i++)
				{
					if(!CheckRuleConfig(i, false))
					{
						labRule17to32Question.Visible = true;
						return;
					}
				}
			}
		}

		// Only the selected rule shows question labels for its inputs and outputs;
		// the other rules are only checked.
		private void CheckAllRuleConfig()
		{
			// Both half labels are cleared first, so each one ends up visible only if at least one
			// rule in its half fails. Unlike CheckHalfRuleConfig, there is no early exit, so every
			// rule's own label is refreshed.
			labRule1to16Question.Visible = false;
			labRule17to32Question.Visible = false;
			for(int i=0;i<16;i++)
			{
                bool bIsSelected;
                if (i == m_IdxRule)
                    bIsSelected = CheckRuleConfig(i, true);
                else
                    bIsSelected = CheckRuleConfig(i, false);

				if(!bIsSelected)
				{
					labRule1to16Question.Visible = true;						
				}
			}

			for(int i=16;i<32;i++)
			{
                bool bIsSelected;
                if (i == m_IdxRule)
                    bIsSelected = CheckRuleConfig(i, true);
                else
                    bIsSelected = CheckRuleConfig(i, false);

                if (!bIsSelected)
				{
					labRule17to32Question.Visible = true;
				}
			}
		}

		/// <summary>
		/// Checks up to three input/output pairs of one rule against the hardware in their slots
		/// and returns false if any pair is invalid. Channel-based types fail when the slot has no
		/// channels of that kind or fewer channels than the index. For example, DI channel 8 on a
		/// slot with Di_Total 8 passes (8 &lt; 8 is false), while channel 9 fails. Time, type 9 and
		/// the timer-like output types only require the slot type to be something other than NONE.
		/// Types not listed in the switches are treated as valid.
		/// </summary>
		private bool CheckRuleConfig(int i_RuleIndex, bool i_IsSelected)
		{
			// Rules 16-31 reuse the 16 per-rule labels, so i becomes the label index 0-15. For
			// example, rule 20 uses label 4.
			int i = i_RuleIndex;		// to get the correct picbox index
			bool bValidConfiguration = true;
			bool[] bInputValid = new bool[3];
			bool[] bOutputValid = new bool[3];
			Adam5000TCP_RuleClass r = m_Rules[i_RuleIndex];
			if(i_RuleIndex >= 16)
			{
				i = i_RuleIndex - 16;
			}

			for(int j=0;j<3;j++)
			{
				byte byInputSlot = r.byInputSlot[j];
				byte byOutputSlot = r.byOutputSlot[j];
				Adam5000Type InputSlotType = Adam5000Type.NONE;
				Adam5000Type OutputSlotType = Adam5000Type.NONE;
				bInputValid[j] = true;
				bOutputValid[j] = true;

				InputSlotType = m_SlotDetailList[byInputSlot].GetAdam5000Type();
				int InputSlotAiNum = m_SlotDetailList[byInputSlot].Ai_Total;
				int InputSlotAoNum = m_SlotDetailList[byInputSlot].Ao_Total;
				int InputSlotDiNum = m_SlotDetailList[byInputSlot].Di_Total;
				int InputSlotDoNum = m_SlotDetailList[byInputSlot].Do_Total;
				int InputSlotCntNum = m_SlotDetailList[byInputSlot].Cnt_Total;

				OutputSlotType = m_SlotDetailList[byOutputSlot].GetAdam5000Type();
				int OutputSlotAiNum = m_SlotDetailList[byOutputSlot].Ai_Total;
				int OutputSlotAoNum = m_SlotDetailList[byOutputSlot].Ao_Total;
				int OutputSlotDiNum = m_SlotDetailList[byOutputSlot].Di_Total;
				int OutputSlotDoNum = m_SlotDetailList[byOutputSlot].Do_Total;
				int OutputSlotCntNum = m_SlotDetailList[byOutputSlot].Cnt_Total;

				RuleDetailsClass d = r.ruleDetails[j];

				byte byInputType = r.byInputType[j];
				byte byInputCh = r.byInputIdxCh[j];
				byte byOutputType = r.byOutputType[j];
				// Casting to byte keeps only the low 8 bits of the output address. For example,
				// 0x0103 is checked as channel 3.
				byte byOutputCh = (byte)(r.iOutputMbAddr[j]);
				switch(byInputType)
				{
					case 0:		// NOP
						bInputValid[j] = true;
						break;

					case 4:		// AI
						if(InputSlotAiNum <= 0 || InputSlotAiNum < byInputCh)
						{
							bValidConfiguration = false;
							bInputValid[j] = false;
						}
						break;

					case 11:	// AO
						if(InputSlotAoNum <= 0 || InputSlotAoNum < byInputCh)
						{
							bValidConfiguration = false;
							bInputValid[j] = false;
						}
						break;

					case 1:		// DI
						if(InputSlotDiNum <= 0 || InputSlotDiNum < byInputCh)
						{
							bValidConfiguration = false;
							bInputValid[j] = false;
						}
						break;

					case 8:		// DO
						if(InputSlotDoNum <= 0 || InputSlotDoNum < byInputCh)
						{
							bValidConfiguration = false;
							bInputValid[j] = false;
						}
						break;

					case 7:		// Time
						if(InputSlotType == Adam5000Type.NONE)
						{
							bValidConfiguration = false;
							bInputValid[j] = false;
						}
						break;

					case 9:
						if(InputSlotType == Adam5000Type.NONE)
						{
							bValidConfiguration = false;
							bInputValid[j] = false;
						}
						break;

					case 10:	// Counter
						if(InputSlotCntNum <= 0 || InputSlotCntNum < byInputCh)
						{
							bValidConfiguration = false;
							bInputValid[j] = false;
						}
						break;

					default:
						break;
				}

				// Outputs are checked only when byIdxIP is 15, the value for which
				// RefreshPicBoxOutput shows no IP address. For any other index the output counts
				// as valid.
				if(d.byIdxIP == 15)
				{
					switch(byOutputType)
					{
						case 0:		// NOP
							bOutputValid[j] = true;
							break;

						case 2:		// AO
							if(OutputSlotAoNum <= 0 || OutputSlotAoNum < byOutputCh)
							{
								bValidConfiguration = false;
								bOutputValid[j] = false;
							}
							break;

						case 1:		// DO
							if(OutputSlotDoNum <= 0 || OutputSlotDoNum < byOutputCh)
							{
								bValidConfiguration = false;
								bOutputValid[j] = false;
							}
							break;

						case 6:		// Timer
							if(OutputSlotType == Adam5000Type.NONE)
							{
								bValidConfiguration = false;
								bOutputValid[j] = false;
							}
							break;

						case 7:
							if(OutputSlotType == Adam5000Type.NONE)
							{
								bValidConfiguration = false;
								bOutputValid[j] = false;
							}
							break;

						case 8:		// Counter
							if(OutputSlotCntNum <= 0 || OutputSlotCntNum < byOutputCh)
							{
								bValidConfiguration = false;
								bOutputValid[j] = false;
							}
							break;

						default:
							break;
					}
				}
				else
				{
					bOutputValid[j] = true;
				}
			}

            // The per-rule label is updated only when the index minus m_IdxRuleBase is below 16.
            // For example, with a base of 0, rules 0-15 update their labels and rules 16-31 do
            // not.
            if (i_RuleIndex - m_IdxRuleBase < 16)
            {
				if(bValidConfiguration)
				{
					labRuleQuestion_All[i].Visible = false;
				}
				else
				{
					labRuleQuestion_All[i].Visible = true;
				}
			}

            // Only a call made for the rule open in the edit panel may touch the three input and
            // three output labels, because there is only one set of them.
            if (i_IsSelected)
            {
				for(int j=0;j<3;j++)
				{
					if(bInputValid[j])
					{
						labInputQuestion_All[j].Visible = false;
					}
					else
					{
						labInputQuestion_All[j].Visible = true;
					}

					if(bOutputValid[j])
					{
						labOutputQuestion_All[j].Visible = false;
					}
					else
					{
						labOutputQuestion_All[j].Visible = true;
					}
				}
			}

			return bValidConfiguration;
		}

		/// <summary>
		/// Redraws the visible rule pictures for rules m_IdxRuleBase through m_IdxRuleBase+15. The
		/// image depends on two things: whether iTimeUnit is 0, and whether the condition type is
		/// 5. With a nonzero time unit, the image is 0, or 1 for condition 5. With a time unit of
		/// 0, it is 2, or 3 for condition 5.
		/// </summary>
		private void RefreshPicBoxRules()
		{
			for(int i = 0;i<pBoxRuleAll.Length;i++)
			{
				if(m_Rules[i+m_IdxRuleBase].iTimeUnit == 0)
				{
					if(m_Rules[i+m_IdxRuleBase].byConditionType ==5)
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
                    if (m_Rules[i + m_IdxRuleBase].byConditionType == 5)
					{
						pBoxRuleAll[i].Image = imgList_Rule.Images[1];
					}
					else
					{
						pBoxRuleAll[i].Image = imgList_Rule.Images[0];
					}
				}
                // The selected rule is mapped into 0-15 to pick its label. For example, m_IdxRule
                // 20 highlights position 4. This mapping does not look at m_IdxRuleBase.
                if ((m_IdxRule < 16 && i == m_IdxRule)||
					(m_IdxRule >= 16 && i == (m_IdxRule-16)))
				{
					labRule_All[i].BorderStyle = BorderStyle.FixedSingle;
					labRule_All[i].BackColor = Color.Lime;
				}
				else
				{
					labRule_All[i].BorderStyle = BorderStyle.None;
					labRule_All[i].BackColor = Color.WhiteSmoke;
				}
				// Sending the picture to the back keeps it behind any controls that overlap it on
				// the panel.
				pBoxRuleAll[i].SendToBack();
			}

		}

		/// <summary>
		/// Makes i_RuleIdx the selected rule and loads everything about it into the edit panel.
		/// m_IdxRule must be set first, because RefreshPicBoxRules and the input and output helpers
		/// all index m_Rules through it.
		/// </summary>
		private void RefreshPanelSingle(int i_RuleIdx)
		{
			m_IdxRule = i_RuleIdx;
			RefreshPicBoxRules();
			Adam5000TCP_RuleClass r = m_Rules[m_IdxRule];

			gbxRuleSetting.Text = "Rule " + Convert.ToString(m_IdxRule+1);

			// A time unit of 0 is shown as an unchecked Enable box; any other value checks it.
			numUD_TimeUnit.Value = r.iTimeUnit;
			if(numUD_TimeUnit.Value == 0)
			{
				chbxEnable.Checked = false;
			}
			else
			{
				chbxEnable.Checked = true;
			}

			if(r.byReverseDigitalVal == 1)
			{
				chbxReverseDigitalVal.Checked = true;
			}
			else
			{
				chbxReverseDigitalVal.Checked = false;
			}

			for(int i=0;i<3;i++)
			{
				RefreshPicBoxInput(i, r.byInputType[i]);
				RefreshPicBoxOutput(i, r.byOutputType[i]);
			}

			RefreshPicBoxLogic(r.byLogicType);
            RefreshPicBoxCondition(r.byConditionType, r.iConditionParameter);
            // When a rule passes its result to the next rule, the second output is redrawn as a
            // link to that rule. "m_IdxRule + 2" is the next rule's 1-based number: rule index 4
            // (shown as "Rule 5") displays "Rule6". This has to come after the loop, because
            // RefreshPicBoxOutput has already drawn that box.
            if (m_Rules[m_IdxRule].byConditionType == 5)
            {
                pBoxOutputAll[1].Text = "Rule" + Convert.ToString(m_IdxRule + 2);
                pBoxOutputAll[1].ImageIndex = 10;
            }

			txtRuleNote.Text = m_strRuleNoteAll[m_IdxRule];
		}

		/// <summary>
		/// Builds the caption for one input: the slot as "(S&lt;slot&gt;)" on its own line, then
		/// the type name and channel. The NOT marker is shown only for DI, DO and AuxFlag inputs
		/// whose post-operation type is 5. Unknown types show "*****" with image 12.
		/// </summary>
		private void RefreshPicBoxInput(int i_IdxInput, byte i_InputType)
		{
			int i_idxCh = m_Rules[m_IdxRule].byInputIdxCh[i_IdxInput];
			string target = "(S" + m_Rules[m_IdxRule].byInputSlot[i_IdxInput].ToString() + ")" + Environment.NewLine;
			RuleDetailsClass d = m_Rules[m_IdxRule].ruleDetails[i_IdxInput];

			switch(i_InputType)
			{
				case 0: //NOP
					pBoxInputAll[i_IdxInput].Text = target + "NOP";
					pBoxInputAll[i_IdxInput].ImageIndex = 14;
					pBoxNotAll[i_IdxInput].Visible = false;
					break;
				case 1:	//DI
					pBoxInputAll[i_IdxInput].Text = target + "DI" + i_idxCh.ToString();
					pBoxInputAll[i_IdxInput].ImageIndex = 1;
					if(d.byPostOperationType == 5)
					{
						pBoxNotAll[i_IdxInput].Visible = true;
					}
					else
					{
						pBoxNotAll[i_IdxInput].Visible = false;
					}
					break;
				case 2:	//DiCtr
					pBoxInputAll[i_IdxInput].Text = target + "DiCtr" + i_idxCh.ToString();
					pBoxInputAll[i_IdxInput].ImageIndex = 5;
					pBoxNotAll[i_IdxInput].Visible = false;
					break;
                case 10:	//Ctr
                    pBoxInputAll[i_IdxInput].Text = target + "Ctr" + i_idxCh.ToString();
                    pBoxInputAll[i_IdxInput].ImageIndex = 15;
                    pBoxNotAll[i_IdxInput].Visible = false;
                    break;
				case 3:	//DiFreq
					pBoxInputAll[i_IdxInput].Text = target + "DiFreq" + i_idxCh.ToString();
					pBoxInputAll[i_IdxInput].ImageIndex = 6;
					pBoxNotAll[i_IdxInput].Visible = false;
					break;
				case 6:	//ConditionResult
					// The caption uses the 0-based m_IdxRule, which is the 1-based number of the
					// previous rule. For example, when rule index 4 is selected, it shows "Rule4".
					pBoxInputAll[i_IdxInput].Text = target + "Rule" + Convert.ToString(m_IdxRule);
					pBoxInputAll[i_IdxInput].ImageIndex = 10;
					pBoxNotAll[i_IdxInput].Visible = false;
					break;
				case 8:	//DO
					pBoxInputAll[i_IdxInput].Text = target + "DO" + i_idxCh.ToString();
					pBoxInputAll[i_IdxInput].ImageIndex = 2;
					if(d.byPostOperationType == 5)
					{
						pBoxNotAll[i_IdxInput].Visible = true;
					}
					else
					{
						pBoxNotAll[i_IdxInput].Visible = false;
					}
					break;
				case 4:	//AI
					pBoxInputAll[i_IdxInput].Text = target + "AI" + i_idxCh.ToString();
					pBoxInputAll[i_IdxInput].ImageIndex = 3;
					pBoxNotAll[i_IdxInput].Visible = false;
					break;
				case 11: //AO
					pBoxInputAll[i_IdxInput].Text = target + "AO" + i_idxCh.ToString();
					pBoxInputAll[i_IdxInput].ImageIndex = 3;
					pBoxNotAll[i_IdxInput].Visible = false;
					break;
				case 7:	//Time
					pBoxInputAll[i_IdxInput].Text = target + "Time" + i_idxCh.ToString();
					pBoxInputAll[i_IdxInput].ImageIndex = 9;
					pBoxNotAll[i_IdxInput].Visible = false;
					break;
				case 9:	//AuxFlag
					pBoxInputAll[i_IdxInput].Text = target + "AuxFlag" + i_idxCh.ToString();
					pBoxInputAll[i_IdxInput].ImageIndex = 13;
					if(d.byPostOperationType == 5)
					{
						pBoxNotAll[i_IdxInput].Visible = true;
					}
					else
					{
						pBoxNotAll[i_IdxInput].Visible = false;
					}
					break;

				default: //****
					pBoxInputAll[i_IdxInput].Text = target + "*****";
					pBoxInputAll[i_IdxInput].ImageIndex = 12;
					pBoxNotAll[i_IdxInput].Visible = false;
					break;
			}
		}

		/// <summary>
		/// Draws one output box. Its channel comes from the full iOutputMbAddr without the byte
		/// truncation used in CheckRuleConfig. When byIdxIP is not 15 and the output is not NOP,
		/// the four bytes of m_byIPs[ip] are shown as a dotted address, and the slot prefix comes
		/// from byRemoteMsgSourceSlot instead of byOutputSlot.
		/// </summary>
		private void RefreshPicBoxOutput(int i_IdxOutput, byte i_OutputType)
		{
			int i_idxCh = (int)(m_Rules[m_IdxRule].iOutputMbAddr[i_IdxOutput]);
			string target = "(S" + m_Rules[m_IdxRule].byOutputSlot[i_IdxOutput].ToString() + ")" + Environment.NewLine;
			byte ip = m_Rules[m_IdxRule].ruleDetails[i_IdxOutput].byIdxIP;

			if(ip != 15 && i_OutputType != 0)
			{
				labOutputIP_All[i_IdxOutput].Text = string.Format("{0}.{1}.{2}.{3}", m_byIPs[ip][0], m_byIPs[ip][1], m_byIPs[ip][2], m_byIPs[ip][3]);
				target = "(S" + m_Rules[m_IdxRule].byRemoteMsgSourceSlot[i_IdxOutput].ToString() + ")" + Environment.NewLine;
			}
			else
			{
				labOutputIP_All[i_IdxOutput].Text = "";
			}

			switch(i_OutputType)
			{
				case 0: //NOP
					pBoxOutputAll[i_IdxOutput].Text = target + "NOP";
					pBoxOutputAll[i_IdxOutput].ImageIndex = 14;
					break;
				case 1:	//DO
					pBoxOutputAll[i_IdxOutput].Text = target + "DO" + i_idxCh.ToString();
					pBoxOutputAll[i_IdxOutput].ImageIndex = 2;
					break;
				case 2:	//AO
					pBoxOutputAll[i_IdxOutput].Text = target + "AO" + i_idxCh.ToString();
					pBoxOutputAll[i_IdxOutput].ImageIndex = 4;
					break;
				case 3:	//DO_DiCtrCnt
                    pBoxOutputAll[i_IdxOutput].Text = target + "DiCtr" + i_idxCh.ToString();
					pBoxOutputAll[i_IdxOutput].ImageIndex = 5;
					break;
                case 8:	//Ctr
                    pBoxOutputAll[i_IdxOutput].Text = target + "Ctr" + i_idxCh.ToString();
                    pBoxOutputAll[i_IdxOutput].ImageIndex = 15;
                    break;
				case 4: //DO_Pulse
					pBoxOutputAll[i_IdxOutput].Text = target + "DO_Pulse" + i_idxCh.ToString();
					pBoxOutputAll[i_IdxOutput].ImageIndex = 7;
					break;
				case 5: //SendingMsg
					pBoxOutputAll[i_IdxOutput].Text = target + "Msg";
					pBoxOutputAll[i_IdxOutput].ImageIndex = 8;
					break;
				case 6: //Timer
					pBoxOutputAll[i_IdxOutput].Text = target + "Timer" + i_idxCh.ToString();
					pBoxOutputAll[i_IdxOutput].ImageIndex = 9;
					break;
				case 7:	//AuxFlag
					pBoxOutputAll[i_IdxOutput].Text = target + "AuxFlag" + i_idxCh.ToString();
					pBoxOutputAll[i_IdxOutput].ImageIndex = 13;
					break;

				default: //****
					pBoxOutputAll[i_IdxOutput].Text = target + "*****";
					pBoxOutputAll[i_IdxOutput].ImageIndex = 12;
					break;
			}
		}

		/// <summary>
		/// Only logic codes 0, 1, 4 and 5 have names. Any other code shows the AND image with an
		/// empty label.
		/// </summary>
		private void RefreshPicBoxLogic(byte i_LogicType)
		{
			switch(i_LogicType)
			{
				case 0:	//AND
					pBoxLogic.Image = imgList_Logic.Images[0];
					labLogic.Text = "AND";
					break;
				case 1:	//OR
					pBoxLogic.Image = imgList_Logic.Images[1];
					labLogic.Text = "OR";
					break;
				case 4:	//NAND
					pBoxLogic.Image = imgList_Logic.Images[4];
					labLogic.Text = "NAND";
					break;
				case 5: //NOR
					pBoxLogic.Image = imgList_Logic.Images[5];
					labLogic.Text = "NOR";
					break;

				default:
					pBoxLogic.Image = imgList_Logic.Images[0];
					labLogic.Text = "";
					break;
			}
		}

		/// <summary>
		/// Condition 1 shows the parameter as a period in milliseconds, so 500 appears as
		/// "500(ms)". Condition 5 shows no time. Every other condition shows the period image with
		/// blank labels.
		/// </summary>
		private void RefreshPicBoxCondition(byte i_ConditionType, uint iConditionParameter)
		{
			switch(i_ConditionType)
			{
				case 1: //Execution period
					pBoxCondition.Image = imgList_Condition.Images[1];
					labCondition.Text = "Execution Period";
					labConditionTime.Text = iConditionParameter.ToString() + "(ms)";
					break;
				case 5:	//Condition To Next Rule
					pBoxCondition.Image = imgList_Condition.Images[2];
					labCondition.Text = "SendToNextRule";
					labConditionTime.Text = "";
					break;

				default:
					pBoxCondition.Image = imgList_Condition.Images[1];
					labCondition.Text = "";
					labConditionTime.Text = "";
					break;
			}
		}

		/// <summary>
		/// Starts the rules, with guard steps in this order. First, resolve unsaved edits: Yes
		/// downloads, No uploads, and Cancel aborts. Next, refuse when m_GCL_Status is 17. When
		/// m_GCL_Status is 0, it sends 0xff and uploads first. Then it refuses while either
		/// half-level question label is visible. Finally it sends 102, refreshes the configuration,
		/// hides the question labels and calls Monitoring.
		/// </summary>
		private void btnRun_Click(object sender, System.EventArgs e)
		{
			if(txtRuleNote.Focused)
			{
				return;
			}

			// check status modidified
			if(m_bIsModified)
			{
				DialogResult result = MessageBox.Show("The project had been modified!\nDo you want to download the modified project before run?", "Confirm", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
				if(result == DialogResult.Yes)
				{
					ProjectDownload();
				}
				else if (result == DialogResult.Cancel) 
				{
					return;
				}
				else if(result == DialogResult.No)
				{
					ProjectUpload();
				}
			}

			//check module status
			if(m_GCL_Status == 17)
			{
				MessageBox.Show("There is an invalid project in the module!\nPlease download a new project again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				return;
			}
			// The 0xff step comes before the validation check, so it still runs when the start is
			// later refused because of a visible question label.
			if(m_GCL_Status == 0)
			{
				if(SetLogicStatus(0xff))
				{
					tBarBtnEnable.Enabled = false;
					tBarBtnDisable.Enabled = true;
                    ProjectUpload();
				}
				else
				{
					MessageBox.Show("Failed to set logic status!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					return;
				}
			}

			//check validation
			if(labRule1to16Question.Visible || labRule17to32Question.Visible)
			{
				MessageBox.Show("Invalid configuration!\nPlease check related settings and try again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				return;
			}

			if(SetLogicStatus(102))
			{
				RefreshConfiguration();
				HideAllQuestionLabel();
                // If the selected rule is disabled (time unit 0), selection moves to the first
                // enabled rule in the same half. If none is enabled, the selection stays where it
                // is.
                if (m_Rules[m_IdxRule].iTimeUnit == 0)
				{
					if(m_IdxRule < 16)
					{
						for(int i=0;i<16;i++)
						{
							if(m_Rules[i].iTimeUnit != 0)
							{
								RefreshPanelSingle(i);
								break;
							}
						}
					}
					else
					{
						for(int i=16;i<32;i++)
						{
							if(m_Rules[i].iTimeUnit != 0)
							{
								RefreshPanelSingle(i);
								break;
							}
						}
					}
				}
				Monitoring();
			}
			else
			{
				MessageBox.Show("Failed to set logic status!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Two cases. When the run panel is lime, it sends 119, resets the scan and fail counters
		/// and the timer stage, and reruns CheckAllRuleConfig to bring back the question labels
		/// that btnRun_Click hid; then it returns. When the disable panel is lime and the button is
		/// enabled, it sends 0xff and swaps the button states.
		/// </summary>
		private void btnProg_Click(object sender, System.EventArgs e)
		{
			if(panelRun.BackColor == Color.Lime)	//in RUN
			{
				if(SetLogicStatus(119))
				{
					m_iFailCount = 0;
					m_iScanCount = 0;
					m_TimerStage = 0;
					RefreshConfiguration();
					CheckAllRuleConfig();
				}
				else
				{
					MessageBox.Show("Failed to set logic status!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				}
				return;
			}

			if(panelDisable.BackColor == Color.Lime && btnProg.Enabled == true)	//in DISABLE
			{
				if(SetLogicStatus(0xff))
				{
					RefreshConfiguration();
					btnRun.Enabled = false;
					btnProg.Enabled = false;
					btnDisable.Enabled = true;
					// The upload happens only if m_GCL_Status equals 0xff after
					// RefreshConfiguration.
					if(m_GCL_Status == 0xff)
					{
						ProjectUpload();
					}
				}
				else
				{
					MessageBox.Show("Failed to set logic status!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				}
			}

		}

		/// <summary>
		/// The two checks are independent. A click while the run panel is lime first sends 119, and
		/// if btnDisable is enabled it then also sends 0. A failed 119 does not stop the second
		/// step.
		/// </summary>
		private void btnDisable_Click(object sender, System.EventArgs e)
		{
			if(panelRun.BackColor == Color.Lime) //in RUN, set to hold
			{
				if(SetLogicStatus(119))
				{
					m_iFailCount = 0;
					m_iScanCount = 0;
					m_TimerStage = 0;
				}
				else
				{
					MessageBox.Show("Failed to set logic status!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				}
			}

			// This step is chosen by btnDisable.Enabled, not by a panel colour.
			if(btnDisable.Enabled == true) //in HOLD, set to disable
			{
				if(SetLogicStatus(0))
				{
					btnRun.Enabled = true;
					btnProg.Enabled = true;
					btnDisable.Enabled = false;
					RefreshConfiguration();
					HideAllQuestionLabel();
				}
				else
				{
					MessageBox.Show("Failed to set logic status!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				}
			}
		}

		private void pBoxRule1_Click(object sender, System.EventArgs e)
		{
		}

		private void pBoxRule2_Click(object sender, System.EventArgs e)
		{
		}

		private void pBoxRule3_Click(object sender, System.EventArgs e)
		{
		}

		private void pBoxRule4_Click(object sender, System.EventArgs e)
		{
		}

		private void pBoxRule5_Click(object sender, System.EventArgs e)
		{
		}

		private void pBoxRule6_Click(object sender, System.EventArgs e)
		{
		}

		private void pBoxRule7_Click(object sender, System.EventArgs e)
		{
		}

		private void pBoxRule8_Click(object sender, System.EventArgs e)
		{
		}

		private void pBoxRule9_Click(object sender, System.EventArgs e)
		{
		}

		private void pBoxRule10_Click(object sender, System.EventArgs e)
		{
		}

		private void pBoxRule11_Click(object sender, System.EventArgs e)
		{
		}

		private void pBoxRule12_Click(object sender, System.EventArgs e)
		{
		}

		private void pBoxRule13_Click(object sender, System.EventArgs e)
		{
		}

		private void pBoxRule14_Click(object sender, System.EventArgs e)
		{
		}

		private void pBoxRule15_Click(object sender, System.EventArgs e)
		{
		}

		private void pBoxRule16_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Keeps the checkbox and the time unit in step. Unchecking sets the time unit to 0.
		/// Checking while it is 0 raises it to 1, the smallest nonzero value, so the rule becomes
		/// enabled.
		/// </summary>
		private void chbxEnable_CheckedChanged(object sender, System.EventArgs e)
		{
			if(chbxEnable.Checked == false)
			{
				numUD_TimeUnit.Value = 0;
			}
			else
			{
				if(numUD_TimeUnit.Value == 0)
				{
					numUD_TimeUnit.Value = 1;
				}
			}
		}

		private void numUD_TimeUnit_ValueChanged(object sender, System.EventArgs e)
		{
			SetNumUD_TimeUnit();
		}

		/// <summary>
		/// Stores the spinner value in the selected rule as a uint, then sets the checkbox to
		/// match: any nonzero value means checked. Because WinForms raises CheckedChanged and
		/// ValueChanged only on an actual change, this round trip with chbxEnable_CheckedChanged
		/// settles after at most one extra step.
		/// </summary>
		private void SetNumUD_TimeUnit()
		{
			m_Rules[m_IdxRule].iTimeUnit = (uint)(numUD_TimeUnit.Value);
			
			if(numUD_TimeUnit.Value != 0)
			{
				chbxEnable.Checked = true;
			}
			else
			{
				chbxEnable.Checked = false;
			}

		}

		private void ShowFormGCL_Input(int i_IdxInput)
		{
            // The dialog receives m_Rules by reference, together with the selected rule and input
            // indices, so its edits go straight into the shared rule array.
            FormAdam5000TCP_GCL_Input formInput = new FormAdam5000TCP_GCL_Input(ref adamUDP, m_IdxRule, i_IdxInput, ref m_Rules, m_Adam5000TypeList, m_szSlots, m_SlotDetailList);

			DialogResult rt = formInput.ShowDialog();
			// Redraws and marks the project modified only when the dialog returns OK. The rule
			// strip is also redrawn when the second input (index 1) is edited.
			if(rt == DialogResult.OK)
			{
				RefreshPicBoxInput(i_IdxInput, m_Rules[m_IdxRule].byInputType[i_IdxInput]);
				if(i_IdxInput == 1)
				{
					RefreshPicBoxRules();
				}

				m_bIsModified = true;
			}
		}

		private void pBoxInput1_Click(object sender, System.EventArgs e)
		{
			// Editing is blocked while m_GCL_Status is 102, the status btnRun_Click sends to start
			// the rules.
			if(m_GCL_Status == 102)
			{
				return;
			}

			ShowFormGCL_Input(0);
			// Both checks run even when the dialog is cancelled. The first updates the selected
			// rule's input and output labels, and the second updates the half-level label.
			CheckRuleConfig(m_IdxRule, true);
			CheckHalfRuleConfig();
		}

		private void pBoxInput2_Click(object sender, System.EventArgs e)
		{
			if(m_GCL_Status == 102)
			{
				return;
			}

			// The second input cannot be edited when the previous rule's condition type is 5. Such
			// a rule feeds this one, and RefreshPanelSingle shows that link on its second output.
			// Rule 0 has no previous rule, so it can always be edited.
			if(m_IdxRule >0)
			{
				if(m_Rules[m_IdxRule-1].byConditionType != 5)
				{
					ShowFormGCL_Input(1);
				}
			}
			else
			{
				ShowFormGCL_Input(1);
			}

			CheckRuleConfig(m_IdxRule, true);
			CheckHalfRuleConfig();

		}

		private void pBoxInput3_Click(object sender, System.EventArgs e)
		{
			if(m_GCL_Status == 102)
			{
				return;
			}

			ShowFormGCL_Input(2);
			CheckRuleConfig(m_IdxRule, true);
			CheckHalfRuleConfig();

		}

		#endregion
	}//end of class
}//end of namespace
