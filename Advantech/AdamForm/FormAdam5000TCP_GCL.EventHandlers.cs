/*
 * Event handlers for the rule editor form, in three groups. Clicks on the logic, condition and
 * output pictures open dialogs that edit the shared m_Rules array, then redraw the form and set
 * m_bIsModified. The mouse enter and leave handlers swap highlight colors or images. timer1 polls
 * status and animates each rule row's lights in a four-stage cycle: RefreshMonitoring_RulesLight
 * reads m_iStatusChange and m_bStatus to pick a light pattern, and RefreshRuleLight sets the
 * picture boxes. m_IdxRuleBase (0 or 16) maps the sixteen on-screen rows to rules 0–15 or 16–31;
 * the two radio buttons switch it, shift m_IdxRule, refresh the view and restart polling.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Advantech.Common;
using Advantech.Adam;
using Advantech.Graph;
using NLog;

namespace Advantech.AdamForm
{
    #region for GCL Use
    /// <summary>
    /// Light patterns passed to RefreshRuleLight. All_Off, All_On, I_On, C_On and O_On each have
    /// their own case there. Off and On have none, so they reach the default branch and hide every
    /// light, the same as All_Off.
    /// </summary>
    public enum GCL_StatusLight : byte
    {
        Off = 0,
        On = 1,
        All_Off = 2,
        All_On = 3,
        /// <summary>
        /// I_On, C_On and O_On show only the first, second or third of a rule row's three lights,
        /// and the matching group of the seven detail lights for the selected rule.
        /// </summary>
        I_On = 4,
        C_On = 5,
        O_On = 6
    }
    #endregion


    public partial class FormAdam5000TCP_GCL : System.Windows.Forms.Form
    {




        #region for GCL List Edit
        /// <summary>
        /// Opens the logic dialog for the selected rule (m_IdxRule). When m_GCL_Status is 102 the
        /// click is ignored, as in the other diagram handlers, so the diagram cannot be edited in
        /// that state.
        /// </summary>
        private void pBoxLogic_Click(object sender, System.EventArgs e)
        {
            if (this.m_GCL_Status == 102) return;
            // m_Rules is passed by ref, so the dialog works on the form's own rule array rather
            // than on a separate one.
            FormAdam5000TCP_GCL_Logic dlg = new FormAdam5000TCP_GCL_Logic(m_IdxRule, ref m_Rules);
            DialogResult dlgRes = dlg.ShowDialog();
            if (dlgRes == DialogResult.OK)
            {
                // Only an OK result redraws the logic picture from the rule's new byLogicType and
                // marks the configuration modified; Cancel leaves the form untouched.
                RefreshPicBoxLogic(m_Rules[m_IdxRule].byLogicType);
                m_bIsModified = true;
            }
        }

        /// <summary>
        /// Opens the condition dialog for the selected rule and, on OK, redraws both the
        /// single-rule panel and the rule list pictures, because the condition affects how both are
        /// drawn.
        /// </summary>
        private void pBoxCondition_Click(object sender, System.EventArgs e)
        {
            if (this.m_GCL_Status == 102) return;
            FormAdam5000TCP_GCL_Condition dlg = new FormAdam5000TCP_GCL_Condition(m_IdxRule, ref m_Rules);
            DialogResult dlgRes = dlg.ShowDialog();
            if (dlgRes == DialogResult.OK)
            {
                RefreshPanelSingle(m_IdxRule);
                RefreshPicBoxRules();
                m_bIsModified = true; 
            }
        }


        /// <summary>
        /// Shared by the three output click handlers; i_IdxOutput is the 0-based output slot (0..2)
        /// and indexes the rule's byOutputType array.
        /// </summary>
        private void ShowFormGCL_Output(int i_IdxOutput)
        {
            //GCL_ANOUT digital cannot edit output, it is a fixed DO as Alarm output
            if (m_Rules[m_IdxRule].byConditionType == (uint)ADAM5000TCPGCL_CON.GCL_ANOUT)
                return;

            // The output dialog receives the rules by ref plus the device type list, slot names
            // and details, IP bytes, device index, the adamList reference and the timeout, so it
            // can work with the device while editing.
            FormAdam5000TCP_GCL_Output dlg = new FormAdam5000TCP_GCL_Output(m_IdxRule, i_IdxOutput, 
                ref m_Rules, m_Adam5000TypeList, m_szSlots, m_SlotDetailList, m_byIPs, this.m_iIndex, ref this.adamList,this.m_iTimeout);

            DialogResult dlgRes = dlg.ShowDialog();
            if (dlgRes == DialogResult.OK)
            {
                // On OK only the picture for the edited slot is redrawn, using the output type the
                // dialog stored for that slot.
                this.RefreshPicBoxOutput(i_IdxOutput, m_Rules[m_IdxRule].byOutputType[i_IdxOutput]);
                m_bIsModified = true;
            }
        }
        /// <summary>
        /// Edits output slot 0. CheckRuleConfig and CheckHalfRuleConfig run after the dialog
        /// whatever its result, including when ShowFormGCL_Output returned early for a GCL_ANOUT
        /// rule.
        /// </summary>
        private void pBoxOutput1_Click(object sender, System.EventArgs e)
        {
            if (this.m_GCL_Status == 102) return;

            ShowFormGCL_Output(0);
            CheckRuleConfig(m_IdxRule, true);
            CheckHalfRuleConfig();
        }

        /// <summary>
        /// Same as pBoxOutput1_Click, for output slot 1.
        /// </summary>
        private void pBoxOutput2_Click(object sender, System.EventArgs e)
        {
            if (this.m_GCL_Status == 102) return;

            ShowFormGCL_Output(1);
            CheckRuleConfig(m_IdxRule, true);
            CheckHalfRuleConfig();
        }

        /// <summary>
        /// Same as pBoxOutput1_Click, for output slot 2.
        /// </summary>
        private void pBoxOutput3_Click(object sender, System.EventArgs e)
        {
            if (this.m_GCL_Status == 102) return;

            ShowFormGCL_Output(2);
            CheckRuleConfig(m_IdxRule, true);
            CheckHalfRuleConfig();
        }
        #endregion

        #region for monitoring GCL rule status(i.e. False, True, Wait....)

        /// <summary>
        /// Runs the monitoring cycle. m_TimerStage goes 0,1,2,3,0…; the device is polled only at
        /// stage 0, and every stage animates the rule lights. While m_iScanCount is 1 or less the
        /// stage never advances, so polling repeats on every tick until two polls have succeeded.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            if (m_TimerStage == 0)
            {
                m_statusBarMain.Items[1].ForeColor = Color.Black;
                m_statusBarMain.Items[1].Text = "Polling (Interval = " + timer1.Interval.ToString() + " ms): ";
                // On success the scan count grows and the fail count resets. Failures therefore
                // only add up across consecutive polls.
                if (RefreshMonitoring_Polling())
                {
                    m_iScanCount++;
                    m_iFailCount = 0;
                    m_statusBarMain.Items[1].BackColor = Color.Lime;
                    m_statusBarMain.Items[1].Text += m_iScanCount.ToString() + " times...";

                    // Cycles the status picture through images 8–11; for example scan count 5
                    // gives 8 + 5 % 4 = image 9, and scan count 6 gives image 10.
                    pictureBox_Status.Image = imageList1.Images[8 + m_iScanCount % 4];
                }
                else
                {
                    // A failed poll leaves m_iScanCount unchanged, so m_TimerStage stays at 0 and
                    // the next tick polls again.
                    m_iFailCount++;
                    m_statusBarMain.Items[1].BackColor = Color.Yellow;
                    m_statusBarMain.Items[1].Text += m_iFailCount.ToString() + " failures...";
                }

                // Triggers on the sixth consecutive failure (count 6 > 5). Disabling timer1 stops
                // polling, and the status bar turns red before the message box is shown.
                if (m_iFailCount > 5)
                {
                    timer1.Enabled = false;
                    m_statusBarMain.Items[1].BackColor = Color.Red;
                    m_statusBarMain.Items[1].ForeColor = Color.White;
                    m_statusBarMain.Items[1].Text += " polling suspended!!";
                    MessageBox.Show("Failed more than 5 times! Please check the physical connection!"
                        , "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }

                // Forces a garbage collection every 50 successful scans. The test is also true
                // while m_iScanCount is still 0, so it runs on each stage-0 tick before the first
                // successful poll.
                if (m_iScanCount % 50 == 0)
                    GC.Collect();
            }

            // Example: poll 1 succeeds (count 1) and the lights are skipped; poll 2 succeeds
            // (count 2) and the lights are drawn for stage 0, moving to stage 1; the next three
            // ticks draw stages 1–3 without polling, and stage 3 wraps back to 0.
            if (m_iScanCount > 1) //To avoid to call GetActionAtOnce() API if there is no any rule
            {
                RefreshMonitoring_RulesLight(m_TimerStage);
                if (m_TimerStage == 3)
                    m_TimerStage = 0;
                else
                    m_TimerStage++;
            }
        }

        /// <summary>
        /// Applies one light pattern to on-screen row iRule (0..15). pBoxRL_All[iRule] holds that
        /// row's three lights; pBoxSLight_All holds the seven detail lights.
        /// </summary>
        private void RefreshRuleLight(int iRule, GCL_StatusLight gcl_StatusLight)
        {
            int s;
            switch (gcl_StatusLight)
            {
                case GCL_StatusLight.All_Off:
                    {
                        pBoxRL_All[iRule][0].Visible = false;
                        pBoxRL_All[iRule][1].Visible = false;
                        pBoxRL_All[iRule][2].Visible = false;

                        // The detail lights belong to the selected rule only, so they change only
                        // when this row, shifted by m_IdxRuleBase, is m_IdxRule; for example row 2
                        // with base 16 is rule 18.
                        if (m_IdxRule == iRule + this.m_IdxRuleBase)
                        {
                            for (s = 0; s < 7; s++)
                            {
                                pBoxSLight_All[s].Visible = false;
                            }
                        }
                        break;
                    }
                case GCL_StatusLight.All_On:
                    {
                        pBoxRL_All[iRule][0].Visible = true;
                        pBoxRL_All[iRule][1].Visible = true;
                        pBoxRL_All[iRule][2].Visible = true;

                        if (m_IdxRule == iRule + this.m_IdxRuleBase)
                        {
                            for (s = 0; s < 7; s++)
                            {
                                pBoxSLight_All[s].Visible = true;
                            }
                        }
                        break;
                    }
                case GCL_StatusLight.I_On:
                    {
                        pBoxRL_All[iRule][0].Visible = true;
                        pBoxRL_All[iRule][1].Visible = false;
                        pBoxRL_All[iRule][2].Visible = false;

                        if (m_IdxRule == iRule + this.m_IdxRuleBase)
                        {
                            // The I_On pattern lights detail lights 0–2 and hides 3–6.
                            for (s = 0; s < 3; s++)
                            {
                                pBoxSLight_All[s].Visible = true;
                            }
                            for (s = 3; s < 7; s++)
                            {
                                pBoxSLight_All[s].Visible = false;
                            }
                        }
                        break;
                    }
                case GCL_StatusLight.C_On:
                    {
                        pBoxRL_All[iRule][0].Visible = false;
                        pBoxRL_All[iRule][1].Visible = true;
                        pBoxRL_All[iRule][2].Visible = false;

                        if (m_IdxRule == iRule + this.m_IdxRuleBase)
                        {
                            // The C_On pattern hides all detail lights and then shows only light
                            // 3.
                            for (s = 0; s < 7; s++)
                            {
                                pBoxSLight_All[s].Visible = false;
                            }
                            pBoxSLight_All[3].Visible = true;
                        }
                        break;
                    }
                case GCL_StatusLight.O_On:
                    {
                        pBoxRL_All[iRule][0].Visible = false;
                        pBoxRL_All[iRule][1].Visible = false;
                        pBoxRL_All[iRule][2].Visible = true;

                        if (m_IdxRule == iRule + this.m_IdxRuleBase)
                        {
                            // The O_On pattern hides detail lights 0–3 and shows 4–6.
                            for (s = 0; s < 4; s++)
                            {
                                pBoxSLight_All[s].Visible = false;
                            }
                            for (s = 4; s < 7; s++)
                            {
                                pBoxSLight_All[s].Visible = true;
                            }
                        }
                        break;
                    }
                // Reached by Off, On and any value not listed above; it hides everything, the same
                // as All_Off.
                default:
                    {
                        pBoxRL_All[iRule][0].Visible = false;
                        pBoxRL_All[iRule][1].Visible = false;
                        pBoxRL_All[iRule][2].Visible = false;

                        if (m_IdxRule == iRule + this.m_IdxRuleBase)
                        {
                            for (s = 0; s < 7; s++)
                            {
                                pBoxSLight_All[s].Visible = false;
                            }
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Updates the lights of the sixteen visible rules from the polled arrays.
        /// m_iStatusChange[i] selects either a fixed display (0) or an animation over the four
        /// timer stages (1–10), and 999 blanks the row. iTimerStage comes from timer1_Tick.
        /// </summary>
        private void RefreshMonitoring_RulesLight(int iTimerStage)
        {
            try
            {
                if (m_iStatusChange == null || m_bStatus == null || m_byStatusChangeNum == null) return; //Jump over when GCL is still stop

                int i;
                int s;
                int iStart, iEnd;

                // Only the half of the 32 rules now shown is processed: base 16 gives rules
                // 16..31, and any other base gives 0..15.
                if (this.m_IdxRuleBase == 16)
                {
                    iStart = 16;
                    iEnd = 32;
                }
                else
                {
                    iStart = 0;
                    iEnd = 16;
                }

                for (i = iStart; i < iEnd; i++)
                {
                    // Converts the absolute rule index into the on-screen row used by pBoxRL_All;
                    // for example rule 20 with base 16 is row 4.
                    int iTempIdx = i - this.m_IdxRuleBase;
                    switch (m_iStatusChange[i])
                    {
                        // Status 0 shows a fixed light chosen from m_bStatus, checked in priority
                        // order: any of entries 0–2 lights the first light, else entry 3 the
                        // second, else any of 4–6 the third, else none.
                        case 0:
                            {
                                if (m_bStatus[i][0] || m_bStatus[i][1] || m_bStatus[i][2]) //I1~I3 True
                                {
                                    pBoxRL_All[iTempIdx][0].Visible = true;
                                    pBoxRL_All[iTempIdx][1].Visible = false;
                                    pBoxRL_All[iTempIdx][2].Visible = false;
                                }
                                else if (m_bStatus[i][3]) //CNT True
                                {
                                    pBoxRL_All[iTempIdx][0].Visible = false;
                                    pBoxRL_All[iTempIdx][1].Visible = true;
                                    pBoxRL_All[iTempIdx][2].Visible = false;
                                }
                                else if (m_bStatus[i][4] || m_bStatus[i][5] || m_bStatus[i][6]) //S1~S3 True
                                {
                                    pBoxRL_All[iTempIdx][0].Visible = false;
                                    pBoxRL_All[iTempIdx][1].Visible = false;
                                    pBoxRL_All[iTempIdx][2].Visible = true;
                                }
                                else //None True
                                {
                                    pBoxRL_All[iTempIdx][0].Visible = false;
                                    pBoxRL_All[iTempIdx][1].Visible = false;
                                    pBoxRL_All[iTempIdx][2].Visible = false;
                                }

                                // For the selected rule, the seven detail lights copy m_bStatus
                                // entries 0–6 one to one.
                                if (m_IdxRule == i)
                                {
                                    for (s = 0; s < 7; s++)
                                    {
                                        pBoxSLight_All[s].Visible = m_bStatus[m_IdxRule][s];
                                    }
                                }
                            }
                            break;
                        // Cases 1–9 cycle the lights over the four stages. Statuses 1–3 start at
                        // the first light, 4–6 at the second and 7–9 at the third, each moving on
                        // one light per stage. They differ only in stage 3: status 1 shows I_On,
                        // while status 3 repeats O_On.
                        case 1:
                            if (iTimerStage == 0)
                                RefreshRuleLight(iTempIdx, GCL_StatusLight.I_On);
                            else if (iTimerStage == 1)
                                RefreshRuleLight(iTempIdx, GCL_StatusLight.C_On);
                            else if (iTimerStage == 2)
                                RefreshRuleLight(iTempIdx, GCL_StatusLight.O_On);
                            else
                                RefreshRuleLight(iTempIdx, GCL_StatusLight.I_On);
                            break;
                        case 2:
                            if (iTimerStage == 0) 
                                RefreshRuleLight(iTempIdx, GCL_StatusLight.I_On); 
                            else if (iTimerStage == 1) 
                                RefreshRuleLight(iTempIdx, GCL_StatusLight.C_On);
                            else if (iTimerStage == 2) 
                                RefreshRuleLight(iTempIdx, GCL_StatusLight.O_On);
                            else 
                                RefreshRuleLight(iTempIdx, GCL_StatusLight.I_On); 
                            
                            break;
                        // Stage 3 repeats the stage-2 light (O_On) here, where status 1 and 2 show
                        // I_On.
                        case 3:
                            if (iTimerStage == 0)
                                RefreshRuleLight(iTempIdx, GCL_StatusLight.I_On);
                            else if (iTimerStage == 1)
                                RefreshRuleLight(iTempIdx, GCL_StatusLight.C_On);
                            else if (iTimerStage == 2)
                                RefreshRuleLight(iTempIdx, GCL_StatusLight.O_On);
                            else
                                RefreshRuleLight(iTempIdx, GCL_StatusLight.O_On);

                            break;
                        // Example for status 4: stage 0 gives C_On, stage 1 O_On, stage 2 I_On and
                        // stage 3 I_On again.
                        case 4:
                            if (iTimerStage == 0)
                                RefreshRuleLight(iTempIdx, GCL_StatusLight.C_On);
                            else if (iTimerStage == 1)
                                RefreshRuleLight(iTempIdx, GCL_StatusLight.O_On);
                            else if (iTimerStage == 2)
                                RefreshRuleLight(iTempIdx, GCL_StatusLight.I_On);
                            else
                                RefreshRuleLight(iTempIdx, GCL_StatusLight.I_On);
                            break;
                        case 5:
                            if (iTimerStage == 0)
                                RefreshRuleLight(iTempIdx, GCL_StatusLight.C_On);
                            else if (iTimerStage == 1)
                                RefreshRuleLight(iTempIdx, GCL_StatusLight.O_On);
                            else if (iTimerStage == 2)
                                RefreshRuleLight(iTempIdx, GCL_StatusLight.I_On);
                            else
                                RefreshRuleLight(iTempIdx, GCL_StatusLight.C_On);
                            break;
                        case 6:
                            if(iTimerStage==0)
                                RefreshRuleLight(iTempIdx, GCL_StatusLight.C_On);
                            else if(iTimerStage==1)
                                RefreshRuleLight(iTempIdx, GCL_StatusLight.O_On);
                            else if(iTimerStage==2)
                                RefreshRuleLight(iTempIdx, GCL_StatusLight.I_On);
                            else 
                                RefreshRuleLight(iTempIdx, GCL_StatusLight.C_On);
                            break;
                        // Status 7 starts on the third light: O_On, I_On, C_On, then O_On at stage
                        // 3; status 8 ends on C_On instead.
                        case 7:
                            if (iTimerStage == 0)
                                RefreshRuleLight(iTempIdx, GCL_StatusLight.O_On);
                            else if (iTimerStage == 1)
                                RefreshRuleLight(iTempIdx, GCL_StatusLight.I_On);
                            else if (iTimerStage == 2)
                                RefreshRuleLight(iTempIdx, GCL_StatusLight.C_On);
                            else
                                RefreshRuleLight(iTempIdx, GCL_StatusLight.O_On);
                            break;
                        case 8:
                            if (iTimerStage == 0)
                                RefreshRuleLight(iTempIdx, GCL_StatusLight.O_On);
                            else if (iTimerStage == 1)
                                RefreshRuleLight(iTempIdx, GCL_StatusLight.I_On);
                            else if (iTimerStage == 2)
                                RefreshRuleLight(iTempIdx, GCL_StatusLight.C_On);
                            else
                                RefreshRuleLight(iTempIdx, GCL_StatusLight.C_On);
                            break;
                        case 9:
                            if (iTimerStage == 0)
                                RefreshRuleLight(iTempIdx, GCL_StatusLight.O_On);
                            else if (iTimerStage == 1)
                                RefreshRuleLight(iTempIdx, GCL_StatusLight.I_On);
                            else if (iTimerStage == 2)
                                RefreshRuleLight(iTempIdx, GCL_StatusLight.C_On);
                            else
                                RefreshRuleLight(iTempIdx, GCL_StatusLight.O_On);
                            break;
                        // Status 10 blinks the whole row: all lights on at stage 0 and all off at
                        // stages 1–3.
                        case 10:
                            {
                                bool bState = false;
                                if (iTimerStage == 0) bState = true; else bState = false;
                                if (bState) RefreshRuleLight(iTempIdx, GCL_StatusLight.All_On); else RefreshRuleLight(iTempIdx, GCL_StatusLight.All_Off);
                            }
                            break;
                        // Status 999 hides all lights of the row on every stage.
                        case 999:
                            RefreshRuleLight(iTempIdx, GCL_StatusLight.All_Off);
                            break;
                        // Any other status leaves the row's lights as they were.
                        default:
                            break;
                    }
                }

            }
            catch
            {
                // Any exception in the loop, such as an array shorter than the index used, ends
                // the update and is reported in the third status bar item. Rows not yet reached
                // keep their old lights.
                m_statusBarMain.Items[2].Text = "RefreshMonitoring_RulesLight() failed";
            }
        }


        #endregion

        #region for input box change config
        /// <summary>
        /// Toggling a rule's enable box marks the configuration modified and redraws the rule list
        /// pictures so the change shows at once.
        /// </summary>
        private void chbxEnable_Click(object sender, System.EventArgs e)
        {
            m_bIsModified = true;
            RefreshPicBoxRules();
        }
        #endregion

        #region for label mouse hover to change back color and for Configuration Editor
        /// <summary>
        /// Highlights an input label in yellow on hover. The cast means the handler must only be
        /// attached to Label controls.
        /// </summary>
        private void pBoxInput_MouseEnter(object sender, System.EventArgs e)
        {
            if(this.m_GCL_Status == 102) return;

            Label lbl = (Label)sender;
            // When the previous rule is GCL_ANOUT, the label named pBoxInput2 is not highlighted.
            // The m_IdxRule - 1 >= 0 test keeps rule 0 from reading index -1.
            if (m_IdxRule - 1 >= 0 && m_Rules[m_IdxRule - 1].byConditionType == (uint)ADAM5000TCPGCL_CON.GCL_ANOUT)
                if (lbl.Name == "pBoxInput2")
                    return;
            
            lbl.BackColor = Color.Yellow;
        }

        /// <summary>
        /// Restores the silver background on leave. It does not check which label it is, so it also
        /// resets the pBoxInput2 label that was skipped on enter.
        /// </summary>
        private void pBoxInput_MouseLeave(object sender, System.EventArgs e)
        {
            if(this.m_GCL_Status == 102) return;
            Label lbl = (Label)sender;
            lbl.BackColor = Color.Silver;
        }

        /// <summary>
        /// Output labels are highlighted only when the selected rule is not GCL_ANOUT, matching
        /// ShowFormGCL_Output, which refuses to edit such a rule.
        /// </summary>
        private void pBoxOutput_MouseEnter(object sender, System.EventArgs e)
        {
            if(this.m_GCL_Status == 102) return;

            Label lbl = (Label)sender;
            if (m_Rules[m_IdxRule].byConditionType != (uint)ADAM5000TCPGCL_CON.GCL_ANOUT)
                lbl.BackColor = Color.Yellow;
        }

        private void pBoxOutput_MouseLeave(object sender, System.EventArgs e)
        {
            if(this.m_GCL_Status == 102) return;
            Label lbl = (Label)sender;
            lbl.BackColor = Color.Silver;
        }

        /// <summary>
        /// The hover images for AND, OR, AND_NOT and OR_NOT are 2, 3, 6 and 7; any other logic type
        /// falls back to the AND hover image 2.
        /// </summary>
        private void pBoxLogic_MouseEnter(object sender, System.EventArgs e)
        {
            if(this.m_GCL_Status == 102) return;
            byte bLogicType = m_Rules[m_IdxRule].byLogicType;
            if (bLogicType == (byte)GCL_LOGIC.AND)
                pBoxLogic.Image = imgList_Logic.Images[2];
            else if (bLogicType == (byte)GCL_LOGIC.OR)
                pBoxLogic.Image = imgList_Logic.Images[3];
            else if (bLogicType == (byte)GCL_LOGIC.AND_NOT)
                pBoxLogic.Image = imgList_Logic.Images[6];
            else if (bLogicType == (byte)GCL_LOGIC.OR_NOT)
                pBoxLogic.Image = imgList_Logic.Images[7];
            else
                pBoxLogic.Image = imgList_Logic.Images[2];
        }
        /// <summary>
        /// The normal images for AND, OR, AND_NOT and OR_NOT are 0, 1, 4 and 5; the leave images
        /// are thus each hover image minus 2.
        /// </summary>
        private void pBoxLogic_MouseLeave(object sender, System.EventArgs e)
        {
            if(this.m_GCL_Status == 102) return;
            byte bLogicType = m_Rules[m_IdxRule].byLogicType;
            if (bLogicType == (byte)GCL_LOGIC.AND)
                pBoxLogic.Image = imgList_Logic.Images[0];
            else if (bLogicType == (byte)GCL_LOGIC.OR)
                pBoxLogic.Image = imgList_Logic.Images[1];
            else if (bLogicType == (byte)GCL_LOGIC.AND_NOT)
                pBoxLogic.Image = imgList_Logic.Images[4];
            else if (bLogicType == (byte)GCL_LOGIC.OR_NOT)
                pBoxLogic.Image = imgList_Logic.Images[5];
            else
                pBoxLogic.Image = imgList_Logic.Images[0];
        }

        /// <summary>
        /// The hover image is 5 for GCL_ANOUT and 4 for GCL_WAIT and every other condition type.
        /// </summary>
        private void pBoxCondition_MouseEnter(object sender, System.EventArgs e)
        {
            if(this.m_GCL_Status == 102) return;
            byte bConditionType = m_Rules[m_IdxRule].byConditionType;
            if (bConditionType == (byte)ADAM5000TCPGCL_CON.GCL_WAIT)
                pBoxCondition.Image = imgList_Condition.Images[4];
            else if (bConditionType == (byte)ADAM5000TCPGCL_CON.GCL_ANOUT)
                pBoxCondition.Image = imgList_Condition.Images[5];
            else
                pBoxCondition.Image = imgList_Condition.Images[4];
        }
        /// <summary>
        /// The normal image is 2 for GCL_ANOUT and 1 for all others, the hover image minus 3.
        /// </summary>
        private void pBoxCondition_MouseLeave(object sender, System.EventArgs e)
        {
            if(this.m_GCL_Status == 102) return;
            byte bConditionType = m_Rules[m_IdxRule].byConditionType;
            if (bConditionType == (byte)ADAM5000TCPGCL_CON.GCL_WAIT)
                pBoxCondition.Image = imgList_Condition.Images[1];
            else if (bConditionType == (byte)ADAM5000TCPGCL_CON.GCL_ANOUT)
                pBoxCondition.Image = imgList_Condition.Images[2];
            else
                pBoxCondition.Image = imgList_Condition.Images[1];
        }
        #endregion

        #region for chbxReverseDigitalVal
        /// <summary>
        /// Only a user click marks the configuration modified. The rule value itself is written in
        /// CheckedChanged, so setting Checked from code updates the rule without setting
        /// m_bIsModified.
        /// </summary>
        private void chbxReverseDigitalVal_Click(object sender, System.EventArgs e)
        {
            m_bIsModified = true;
        }
        /// <summary>
        /// Stores the checkbox state in the selected rule as a byte: 1 when checked, 0 when not.
        /// </summary>
        private void chbxReverseDigitalVal_CheckedChanged(object sender, System.EventArgs e)
        {
            Adam5000TCP_RuleClass ruleClass = m_Rules[m_IdxRule];
            if(chbxReverseDigitalVal.Checked)
                ruleClass.byReverseDigitalVal = 1;
            else
                ruleClass.byReverseDigitalVal = 0;
        }
        #endregion

        #region for RichTextEdit to edit fulltext    2010-11-21
        /// <summary>
        /// Opens the full-text note editor on the shared note array (passed by ref) for the
        /// selected rule. On OK the text box shows the edited entry. m_bIsModified is not set here.
        /// </summary>
        private void btnNoteEdit_Click(object sender, System.EventArgs e)
        {
            FormRichTextBoxEdit dlg = new FormRichTextBoxEdit(ref m_strRuleNoteAll, m_IdxRule);
            DialogResult dlgRes = dlg.ShowDialog();
            if (dlgRes == DialogResult.OK)
            { 
                txtRuleNote.Text = m_strRuleNoteAll[m_IdxRule];
            }
        }
        #endregion

        #region for EnableALLRules and DisableALLRules and Enable 1-16,17-32 and Disable 1-16,17-32       2010-11-24
        /// <summary>
        /// Sets the enable value in every rule of m_Rules, then redraws the rule list and the
        /// selected rule's panel.
        /// </summary>
        private void mItemEnableAllRules_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < this.m_Rules.Length; i++)
            {
                m_Rules[i].iTimeUnit = 1;//0 = disable (sec for E1200, ms for other) 1 = enable, 
            }
            RefreshPicBoxRules();
            RefreshPanelSingle(m_IdxRule);
            m_bIsModified = true;
        }
        /// <summary>
        /// Clears the enable value in every rule, then redraws as in mItemEnableAllRules_Click.
        /// </summary>
        private void mItemDisableAllRules_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < m_Rules.Length; i++)
            {
                m_Rules[i].iTimeUnit = 0;//0 = disable (sec for E1200, ms for other) 1 = enable, 
            }
            RefreshPicBoxRules();
            RefreshPanelSingle(m_IdxRule);
            m_bIsModified = true;
        }

        /// <summary>
        /// Enables rules 0–15 only, which are the rules shown when the 1–16 view is active.
        /// </summary>
        private void mItemEnable1to16_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < 16; i++)
            {
                m_Rules[i].iTimeUnit = 1;//0 = disable (sec for E1200, ms for other) 1 = enable, 
            }
            RefreshPicBoxRules();
            RefreshPanelSingle(m_IdxRule);
            m_bIsModified = true;
        }

        /// <summary>
        /// Disables rules 0–15 only.
        /// </summary>
        private void mItemDisable1to16_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < 16; i++)
            {
                m_Rules[i].iTimeUnit = 0;//0 = disable (sec for E1200, ms for other) 1 = enable, 
            }
            RefreshPicBoxRules();
            RefreshPanelSingle(m_IdxRule);
            m_bIsModified = true;
        }

        /// <summary>
        /// Enables rules 16–31; m_Rules must hold at least 32 entries, or the loop throws
        /// IndexOutOfRangeException.
        /// </summary>
        private void mItemEnable17to32_Click(object sender, System.EventArgs e)
        {
            for (int i = 16; i < 32; i++)
            {
                m_Rules[i].iTimeUnit = 1;//0 = disable (sec for E1200, ms for other) 1 = enable, 
            }
            RefreshPicBoxRules();
            RefreshPanelSingle(m_IdxRule);
            m_bIsModified = true;
        }

        /// <summary>
        /// Disables rules 16–31, with the same 32-entry requirement as mItemEnable17to32_Click.
        /// </summary>
        private void mItemDisable17to32_Click(object sender, System.EventArgs e)
        {
            for (int i = 16; i < 32; i++)
            {
                m_Rules[i].iTimeUnit = 0;//0 = disable (sec for E1200, ms for other) 1 = enable, 
            }
            RefreshPicBoxRules();
            RefreshPanelSingle(m_IdxRule);
            m_bIsModified = true;
        }

        /// <summary>
        /// Builds the rule context menu when it opens. The menu items appear only when m_GCL_Status
        /// is 255 or 17. Of the range items, only the pair for the half holding the selected rule
        /// is shown; for example m_IdxRule 20 shows the 17–32 pair.
        /// </summary>
        private void ctxMenuRule_Popup(object sender, System.EventArgs e)
        {
            if (this.m_GCL_Status == 255 || this.m_GCL_Status == 17)
            {
                mItemEnableAllRules.Visible = true;
                mItemDisableAllRules.Visible = true;

                if (m_IdxRule < 16)
                {
                    mItemEnable1to16.Visible = true;
                    mItemDisable1to16.Visible = true;
                    mItemEnable17to32.Visible = false;
                    mItemDisable17to32.Visible = false;
                }
                else
                {
                    mItemEnable1to16.Visible = false;
                    mItemDisable1to16.Visible = false;
                    mItemEnable17to32.Visible = true;
                    mItemDisable17to32.Visible = true;
                }
            }
            else
            {
                mItemEnableAllRules.Visible = false;
                mItemDisableAllRules.Visible = false;
                mItemEnable1to16.Visible = false;
                mItemDisable1to16.Visible = false;
                mItemEnable17to32.Visible = false;
                mItemDisable17to32.Visible = false;
            }
        }
        #endregion

        #region for pBoxRule
        /// <summary>
        /// Selects the rule shown in row 1; with base 16 that is rule 16. Only a left press shows
        /// its panel. When m_GCL_Status is 255 or 119, the rule's configuration is checked on any
        /// mouse button.
        /// </summary>
        private void pBoxRule1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int iIdx = 0 + this.m_IdxRuleBase;
            if (e.Button == MouseButtons.Left)
                RefreshPanelSingle(iIdx);

            if (m_GCL_Status == 255 || m_GCL_Status == 119)
                CheckRuleConfig(iIdx, true);
        }

        /// <summary>
        /// Row 2 works like row 1; the row offset 1 plus m_IdxRuleBase gives rule 1 or 17.
        /// </summary>
        private void pBoxRule2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int iIdx = 1 + this.m_IdxRuleBase;
            if (e.Button == MouseButtons.Left)
                RefreshPanelSingle(iIdx);

            if (m_GCL_Status == 255 || m_GCL_Status == 119)
                CheckRuleConfig(iIdx, true);
        }

        private void pBoxRule3_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int iIdx = 2 + this.m_IdxRuleBase;
            if (e.Button == MouseButtons.Left)
                RefreshPanelSingle(iIdx);

            if (m_GCL_Status == 255 || m_GCL_Status == 119)
                CheckRuleConfig(iIdx, true);
        }

        private void pBoxRule4_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int iIdx = 3 + this.m_IdxRuleBase;
            if (e.Button == MouseButtons.Left)
                RefreshPanelSingle(iIdx);

            if (m_GCL_Status == 255 || m_GCL_Status == 119)
                CheckRuleConfig(iIdx, true);
        }

        private void pBoxRule5_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int iIdx = 4 + this.m_IdxRuleBase;
            if (e.Button == MouseButtons.Left)
                RefreshPanelSingle(iIdx);

            if (m_GCL_Status == 255 || m_GCL_Status == 119)
                CheckRuleConfig(iIdx, true);
        }

        /// <summary>
        /// Row 6: offset 5 plus the base gives rule 5 or 21.
        /// </summary>
        private void pBoxRule6_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int iIdx = 5 + this.m_IdxRuleBase;
            if (e.Button == MouseButtons.Left)
                RefreshPanelSingle(iIdx);

            if (m_GCL_Status == 255 || m_GCL_Status == 119)
                CheckRuleConfig(iIdx, true);
        }

        private void pBoxRule7_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int iIdx = 6 + this.m_IdxRuleBase;
            if (e.Button == MouseButtons.Left)
                RefreshPanelSingle(iIdx);

            if (m_GCL_Status == 255 || m_GCL_Status == 119)
                CheckRuleConfig(iIdx, true);
        }

        private void pBoxRule8_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int iIdx = 7 + this.m_IdxRuleBase;
            if (e.Button == MouseButtons.Left)
                RefreshPanelSingle(iIdx);

            if (m_GCL_Status == 255 || m_GCL_Status == 119)
                CheckRuleConfig(iIdx, true);
        }

        private void pBoxRule9_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int iIdx = 8 + this.m_IdxRuleBase;
            if (e.Button == MouseButtons.Left)
                RefreshPanelSingle(iIdx);

            if (m_GCL_Status == 255 || m_GCL_Status == 119)
                CheckRuleConfig(iIdx, true);
        }

        /// <summary>
        /// Row 10: offset 9 plus the base gives rule 9 or 25.
        /// </summary>
        private void pBoxRule10_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int iIdx = 9 + this.m_IdxRuleBase;
            if (e.Button == MouseButtons.Left)
                RefreshPanelSingle(iIdx);

            if (m_GCL_Status == 255 || m_GCL_Status == 119)
                CheckRuleConfig(iIdx, true);
        }

        private void pBoxRule11_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int iIdx = 10 + this.m_IdxRuleBase;
            if (e.Button == MouseButtons.Left)
                RefreshPanelSingle(iIdx);

            if (m_GCL_Status == 255 || m_GCL_Status == 119)
                CheckRuleConfig(iIdx, true);
        }

        private void pBoxRule12_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int iIdx = 11 + this.m_IdxRuleBase;
            if (e.Button == MouseButtons.Left)
                RefreshPanelSingle(iIdx);

            if (m_GCL_Status == 255 || m_GCL_Status == 119)
                CheckRuleConfig(iIdx, true);
        }

        private void pBoxRule13_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int iIdx = 12 + this.m_IdxRuleBase;
            if (e.Button == MouseButtons.Left)
                RefreshPanelSingle(iIdx);

            if (m_GCL_Status == 255 || m_GCL_Status == 119)
                CheckRuleConfig(iIdx, true);
        }

        private void pBoxRule14_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int iIdx = 13 + this.m_IdxRuleBase;
            if (e.Button == MouseButtons.Left)
                RefreshPanelSingle(iIdx);

            if (m_GCL_Status == 255 || m_GCL_Status == 119)
                CheckRuleConfig(iIdx, true);
        }

        private void pBoxRule15_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int iIdx = 14 + this.m_IdxRuleBase;
            if (e.Button == MouseButtons.Left)
                RefreshPanelSingle(iIdx);

            if (m_GCL_Status == 255 || m_GCL_Status == 119)
                CheckRuleConfig(iIdx, true);
        }

        /// <summary>
        /// The last row, offset 15, gives rule 15 or 31, the highest index either view can reach.
        /// </summary>
        private void pBoxRule16_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int iIdx = 15 + this.m_IdxRuleBase;
            if (e.Button == MouseButtons.Left)
                RefreshPanelSingle(iIdx);

            if (m_GCL_Status == 255 || m_GCL_Status == 119)
                CheckRuleConfig(iIdx, true);
        }
        #endregion

        #region for GCL connection Line
        /// <summary>
        /// Recomputes the line endpoints with InitialGCLLine on every repaint, so the lines follow
        /// the current layout, then draws them on the panel.
        /// </summary>
        private void panelGCL_Paint(object sender, PaintEventArgs e)
        {
            this.InitialGCLLine();

            Graphics g1 = e.Graphics;

            // Draws 12 black segments from ptLS[i] to ptLE[i]; both arrays must hold at least 12
            // points.
            for (int i = 0; i < 12; i++)
            {
                g1.DrawLine(Pens.Black, ptLS[i], ptLE[i]);
            }
        }
        #endregion


        #region for doubleclick trigger signal    2010-07-15
        private void pBoxInput1_DoubleClick(object sender, EventArgs e)
        {
        }

        private void pBoxInput2_DoubleClick(object sender, EventArgs e)
        {
        }

        private void pBoxInput3_DoubleClick(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Writes the inverse of an auxiliary-flag input's displayed value back to the device. It
        /// acts only when m_GCL_Status is 102 and input iIdx of the selected rule has type
        /// AUX_FLAG; otherwise it does nothing.
        /// </summary>
        private void SetAuxFlagStatus(int iIdx)
        {
            if (m_GCL_Status == 102)
            {
                Adam5000TCP_RuleClass ruleClass = m_Rules[m_IdxRule];

                bool bReverseAuxFlagVal = false;
                if (ruleClass.byInputType[iIdx] == (uint)ADAM5000TCPGCL_INPUT.AUX_FLAG)
                {
                    // The input's channel index gives the bit position of the flag in the
                    // register.
                    int iAuxFlagNum = ruleClass.byInputIdxCh[iIdx];
                    string DIData;
                    // iIdx 0 and 1 read labInput1 and labInput2; any other value reads labInput3.
                    if (iIdx == 0)
                        DIData = labInput1.Text;
                    else if (iIdx == 1)
                        DIData = labInput2.Text;
                    else 
                        DIData = labInput3.Text;

                    // Only the exact text "True" counts as set, so the flag is then cleared; any
                    // other text, including empty, sets it.
                    if (DIData == "True")
                        bReverseAuxFlagVal = false;
                    else
                        bReverseAuxFlagVal = true;

                    int[] iAuxStaVal;
                    // Reads one holding register at address 305, changes one bit and writes the
                    // register back. This way the other flag bits keep their values.
                    if (this.adamModbus.Modbus().ReadHoldingRegs(305, 1, out iAuxStaVal))
                    {
                        // Example: flag 3, register 0x000F and label "True" gives 0x000F & ~0x0008
                        // = 0x0007. With any other label the bit is ORed back in, giving 0x000F.
                        iAuxStaVal[0] = iAuxStaVal[0] & ~(1 << iAuxFlagNum);
                        if (bReverseAuxFlagVal)
                            iAuxStaVal[0] = iAuxStaVal[0] | (1 << iAuxFlagNum);

                        // A failed write or read shows an error and stops there; the register is
                        // not retried and the label text is not changed.
                        if (!this.adamModbus.Modbus().PresetSingleReg(305, iAuxStaVal[0]))
                        {
                            MessageBox.Show("Failed to set GCL Auxiliary Flag Status.\n Please check communication or firmware version.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Failed to get GCL Auxiliary Flag Status.\n Please check communication or firmware version.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    
                }
            }
        }
        #endregion


        #region for rdoBtnRule1to16 rdoBtnRule17to32 chk       2010-11-25
        /// <summary>
        /// CheckedChanged fires for both the button being checked and the one being cleared, so the
        /// work runs only for the button that becomes checked.
        /// </summary>
        private void rdoBtnRule1to16_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoBtnRule1to16.Checked)
            {
                // The monitoring button state is saved here and set again after
                // RefreshConfiguration, so the button keeps the state it had before the refresh.
                bool bMonitoring = tBarBtnMonitoring.Pushed;
                this.m_IdxRuleBase = 0;
                for (int i = 0; i < labRule_All.Length; i++)
                {
                    // Renames the sixteen row labels to Rule1..Rule16.
                    labRule_All[i].Text = "Rule" + (i + 1).ToString();
                }

                // Keeps the same row selected in the new half; for example rule 20 becomes rule 4.
                if (this.m_IdxRule >= 16)
                    this.m_IdxRule = this.m_IdxRule - 16;
                
                RefreshConfiguration();

                tBarBtnMonitoring.Pushed = bMonitoring;
                // When status is 102 and monitoring is on, the input labels are shown and the
                // counters and stage are reset before timer1 restarts. Polling therefore starts
                // again from stage 0, and the lights wait until two polls have succeeded.
                if (this.m_GCL_Status == 102 && tBarBtnMonitoring.Pushed)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        labInput_All[i].Visible = true;
                        labInputS_All[i].Visible = true;
                    }
                    m_iFailCount = 0;
                    m_iScanCount = 0;
                    m_TimerStage = 0;
                    timer1.Enabled = true;
                }
                else if (m_GCL_Status == 255 || m_GCL_Status == 119)
                {
                    // When status is 255 or 119, every rule's configuration is checked again and
                    // the rule list is redrawn for the new half.
                    this.CheckAllRuleConfig();
                    this.RefreshPicBoxRules();
                }
            }
        }

        /// <summary>
        /// Mirror of rdoBtnRule1to16_CheckedChanged for the second half: the base becomes 16 and
        /// the rows are labelled Rule17..Rule32.
        /// </summary>
        private void rdoBtnRule17to32_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoBtnRule17to32.Checked)
            {
                bool bMonitoring = tBarBtnMonitoring.Pushed;
                this.m_IdxRuleBase = 16;
                for (int i = 0; i < labRule_All.Length; i++)
                {
                    labRule_All[i].Text = "Rule" + (i + 1 + m_IdxRuleBase).ToString();
                }

                // Maps the selected row into the second half; for example rule 3 becomes rule 19.
                if (this.m_IdxRule < 16)
                    this.m_IdxRule = this.m_IdxRule + 16;

                RefreshConfiguration();
                
                tBarBtnMonitoring.Pushed = bMonitoring;
                // Restarts polling from stage 0 exactly as the 1–16 handler does, or checks the
                // configuration again when status is 255 or 119.
                if (this.m_GCL_Status == 102 && tBarBtnMonitoring.Pushed)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        labInput_All[i].Visible = true;
                        labInputS_All[i].Visible = true;
                    }
                    m_iFailCount = 0;
                    m_iScanCount = 0;
                    m_TimerStage = 0;
                    timer1.Enabled = true;
                }
                else if (m_GCL_Status == 255 || m_GCL_Status == 119)
                {
                    this.CheckAllRuleConfig();
                    this.RefreshPicBoxRules();
                }

            }
        }
        #endregion
    }
}
