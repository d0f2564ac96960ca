/*
 * Drives a rule editor form that configures and watches logic rules on a device, plus the small
 * redraw helpers those handlers use. The input, logic, condition and output picture boxes open
 * modal dialogs that edit the shared m_Rules array by reference; on OK the handler redraws the
 * matching box and sets m_bIsModified. The Run, Prog and Disable buttons move the module between
 * DISABLE, ENABLE, PROGRAM and RUN through SetLogicStatus. Every editing and hover handler does
 * nothing while m_GCL_Status is RUN. During monitoring, timer1 polls the device, counts successes
 * and failures, and steps m_TimerStage through 0..3 to animate per-rule I/C/O lights from
 * m_iStatusChange and m_bStatus.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using Advantech.Common;
using Advantech.Adam;
using System.Threading;

namespace Advantech.AdamForm
{
    public partial class FormGCL : System.Windows.Forms.Form
    {
        #region Subroutines

        /// <summary>
        /// Redraws output slot i_IdxOutput of the current rule m_IdxRule: the IP label above it,
        /// the slot caption and the image index. The caption is the type name plus the slot's bus
        /// address, so a DO output with address 3 shows "DO3". NOP and Msg show the bare name, and
        /// any unrecognised type code shows "*****".
        /// </summary>
        private void RefreshPicBoxOutput(int i_IdxOutput, byte i_OutputType)
        {
            // The address comes from the current rule's iOutputMbAddr entry for this slot. It is
            // appended to the caption for every type except NOP and Msg.
            int iAddr = (int)m_Rules[m_IdxRule].iOutputMbAddr[i_IdxOutput];
            // byIdx selects an entry of m_byIPs. Each entry is read as four bytes.
            byte byIdx = m_Rules[m_IdxRule].ruleDetails[i_IdxOutput].byIdxIP;

            // m_byIPs is read only when byIdx is not 15 and the output type is nonzero. Otherwise
            // the label is cleared, so those two cases never index the IP table.
            if (byIdx != 15 && i_OutputType != 0)
            {
                // Each of the four bytes is formatted in decimal and joined with dots, so bytes a,
                // b, c, d become "a.b.c.d".
                labOutputIP_All[i_IdxOutput].Text = string.Format("{0}.{1}.{2}.{3}", m_byIPs[byIdx][0], m_byIPs[byIdx][1], m_byIPs[byIdx][2], m_byIPs[byIdx][3]);
            }
            else
            {
                labOutputIP_All[i_IdxOutput].Text = "";
            }

            // Each branch pairs a caption prefix with an ePIC image index. A new OUTPUT_TYPE needs
            // its own branch here, or it falls through to the "*****" case.
            if (i_OutputType == (byte)OUTPUT_TYPE.NOP)
            {
                this.pBoxOutputAll[i_IdxOutput].Text = "NOP";
                pBoxOutputAll[i_IdxOutput].ImageIndex = (int)ePIC.eP_IdxNull;
            }
            else if (i_OutputType == (byte)OUTPUT_TYPE.DO)
            {
                pBoxOutputAll[i_IdxOutput].Text = "DO" + iAddr.ToString();
                pBoxOutputAll[i_IdxOutput].ImageIndex = (int)ePIC.eP_IdxDO;
            }
            else if (i_OutputType == (byte)OUTPUT_TYPE.AO)
            {
                pBoxOutputAll[i_IdxOutput].Text = "AO" + iAddr.ToString();
                pBoxOutputAll[i_IdxOutput].ImageIndex = (int)ePIC.eP_IdxAO;
            }
            else if (i_OutputType == (byte)OUTPUT_TYPE.DiCtr)
            {
                pBoxOutputAll[i_IdxOutput].Text = "DiCtr" + iAddr.ToString();
                pBoxOutputAll[i_IdxOutput].ImageIndex = (int)ePIC.eP_IdxCtrDi;
            }
            else if (i_OutputType == (byte)OUTPUT_TYPE.Ctr)
            {
                pBoxOutputAll[i_IdxOutput].Text = "Ctr" + iAddr.ToString();
                pBoxOutputAll[i_IdxOutput].ImageIndex = (int)ePIC.eP_IdxCtr;
            }
            else if (i_OutputType == (byte)OUTPUT_TYPE.DO_Pulse)
            {
                pBoxOutputAll[i_IdxOutput].Text = "DO_Pulse" + iAddr.ToString();
                pBoxOutputAll[i_IdxOutput].ImageIndex = (int)ePIC.eP_IdxDoPulse;
            }
            else if (i_OutputType == (byte)OUTPUT_TYPE.Msg)
            {
                pBoxOutputAll[i_IdxOutput].Text = "Msg";
                pBoxOutputAll[i_IdxOutput].ImageIndex = (int)ePIC.eP_IdxMsg;
            }
            else if (i_OutputType == (byte)OUTPUT_TYPE.Timer)
            {
                pBoxOutputAll[i_IdxOutput].Text = "Timer" + iAddr.ToString();
                pBoxOutputAll[i_IdxOutput].ImageIndex = (int)ePIC.eP_IdxTimer;
            }
            else if (i_OutputType == (byte)OUTPUT_TYPE.AuxFlag)
            {
                pBoxOutputAll[i_IdxOutput].Text = "AuxFlag" + iAddr.ToString();
                pBoxOutputAll[i_IdxOutput].ImageIndex = (int)ePIC.eP_IdxAuxFlag;
            }
            else
            {
                // Fallback for any type code not matched above. It shows the eP_IdxNone picture so
                // an unknown value stays visible.
                pBoxOutputAll[i_IdxOutput].Text = "*****";
                pBoxOutputAll[i_IdxOutput].ImageIndex = (int)ePIC.eP_IdxNone;
            }
        }

        /// <summary>
        /// Shows the logic operator of the current rule as an image from imgList_Logic and a text
        /// label. The hover handlers below swap in the highlighted variants of the same four
        /// images.
        /// </summary>
        private void RefreshPicBoxLogic(byte i_LogicType)
        {
            if (i_LogicType == (byte)LOGIC_TYPE.AND)
            {
                pBoxLogic.Image = imgList_Logic.Images[(int)ePIC.eP_IdxAND];
                labLogic.Text = "AND";
            }
            else if (i_LogicType == (byte)LOGIC_TYPE.OR)
            {
                pBoxLogic.Image = imgList_Logic.Images[(int)ePIC.eP_IdxOR];
                labLogic.Text = "OR";
            }
            else if (i_LogicType == (byte)LOGIC_TYPE.NAND)
            {
                pBoxLogic.Image = imgList_Logic.Images[(int)ePIC.eP_IdxNAND];
                labLogic.Text = "NAND";
            }
            else if (i_LogicType == (byte)LOGIC_TYPE.NOR)
            {
                pBoxLogic.Image = imgList_Logic.Images[(int)ePIC.eP_IdxNOR];
                labLogic.Text = "NOR";
            }
            else
            {
                // For an unrecognised logic type the AND picture is shown but the label is empty.
                // The cleared text is the only thing that tells this case apart from a real AND.
                pBoxLogic.Image = imgList_Logic.Images[(int)ePIC.eP_IdxAND];
                labLogic.Text = "";
            }
        }

        /// <summary>
        /// Shows the rule condition as an image plus a caption. Only EXECUTION_PERIOD uses
        /// iConditionParameter: it is printed as milliseconds, so 500 becomes "500(ms)".
        /// </summary>
        private void RefreshPicBoxCondition(byte i_ConditionType, uint iConditionParameter)
        {
            if (i_ConditionType == (byte)CONDITION_TYPE.EXECUTION_PERIOD)
            {
                pBoxCondition.Image = imgList_Condition.Images[(int)ePIC.eP_IdxExecPeriod];
                labCondition.Text = "Execution Period";
                labConditionTime.Text = iConditionParameter.ToString() + "(ms)";
            }
            else if (i_ConditionType == (byte)CONDITION_TYPE.SND_TO_NEXT_RULE)
            {
                pBoxCondition.Image = imgList_Condition.Images[(int)ePIC.eP_IdxSndToNextRule];
                labCondition.Text = "SendToNextRule";
                labConditionTime.Text = "";
            }
            else
            {
                // An unknown condition type reuses the execution-period image but clears both
                // labels.
                pBoxCondition.Image = imgList_Condition.Images[(int)ePIC.eP_IdxExecPeriod];
                labCondition.Text = "";
                labConditionTime.Text = "";
            }
        }

        #endregion  //Subroutines

        #region Event_Handlers
        /// <summary>
        /// Starts logic execution. Unsaved edits are settled first. An invalid project stops the
        /// click. From DISABLE the module is taken to ENABLE, and from ENABLE it is switched to
        /// RUN, so one successful click can go DISABLE -&gt; ENABLE -&gt; RUN. After that,
        /// monitoring starts on an enabled rule.
        /// </summary>
        private void btnRun_Click(object sender, System.EventArgs e)
        {
            // The click is ignored while the rule-note text box has focus. The user has to move
            // focus away before Run takes effect.
            if (txtRuleNote.Focused == true)
            {
                return;
            }

            if (m_bIsModified == true)
            {
                // Yes calls ProjectDownload and No calls ProjectUpload, then the run sequence
                // continues. Cancel returns without touching the module; closing the box with its
                // close button also yields Cancel.
                DialogResult result = MessageBox.Show("The project had been modified!\nDo you want to download the modified project before run?", "Confirm", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (result == DialogResult.Yes)
                {
                    ProjectDownload();
                }
                else if (result == DialogResult.Cancel)
                {
                    return;
                }
                else if (result == DialogResult.No)
                {
                    ProjectUpload();
                }
            }

            #region Determine what to do

            // An invalid project aborts before any status change is tried, so the module keeps its
            // current state.
            if (m_GCL_Status == (byte)LOGIC_STATUS.INVALID_PROJECT)
            {
                MessageBox.Show("There is an invalid project in the module!\nPlease download a new project again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                return;
            }

            // GCL Disable -> Enabled
            if (m_GCL_Status == (byte)LOGIC_STATUS.DISABLE)
            {
                // The module is asked for ENABLE first. Run is only attempted from ENABLE, further
                // down.
                if (this.SetLogicStatus((byte)LOGIC_STATUS.ENABLE))  // Try to enable GCL first
                {
                    // After a successful enable, the Run and Prog buttons are disabled and Disable
                    // is enabled, matching the layout btnProg_Click uses for the same transition.
                    this.RefreshConfiguration();
                    this.btnRun.Enabled = false;
                    this.btnProg.Enabled = false;
                    this.btnDisable.Enabled = true;

                    // m_GCL_Status is checked again after RefreshConfiguration rather than assumed
                    // from the successful SetLogicStatus call. ProjectUpload runs only when the
                    // status is ENABLE.
                    if (this.m_GCL_Status == (byte)LOGIC_STATUS.ENABLE)
                    {
                        this.ProjectUpload();
                    }
                }
                else
                {
                    MessageBox.Show("Failed to set logic status!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                    return;
                }
            }

            // Only ENABLE goes on to RUN. Any other status, including PROGRAM or a module already
            // in RUN, ends the click here with no change.
            if (m_GCL_Status != (byte)LOGIC_STATUS.ENABLE) { return; }

            if (this.SetLogicStatus((byte)LOGIC_STATUS.RUN))      // Enabled -> Run
            {
                this.RefreshConfiguration();

                // A rule with iTimeUnit 0 is disabled, as chbxEnable and numUD_TimeUnit keep them
                // in step. The first rule with a nonzero iTimeUnit becomes the shown panel. If
                // every rule is disabled, the loop finds nothing and the panel stays as it was.
                if (this.m_Rules[m_IdxRule].iTimeUnit == 0)       // If the current rule is disabled, then switch to another enabled rule
                {
                    for (int i = 0; i < MAX_NUM_RULES; i++)
                    {
                        if (m_Rules[i].iTimeUnit != 0)
                        {
                            this.RefreshPanelSingle(i);
                            break;
                        }
                    }
                }

                // Monitoring is started only after the switch to RUN succeeded.
                this.Monitoring();
            }
            else
            {
                MessageBox.Show("Failed to set logic status!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                return;
            }

            #endregion  //Determine what to do
        }

        /// <summary>
        /// Moves the module into PROGRAM from RUN, or into ENABLE from DISABLE. The current state
        /// is read from which status panel is painted Lime, not from m_GCL_Status. If neither panel
        /// is Lime, the click does nothing.
        /// </summary>
        private void btnProg_Click(object sender, System.EventArgs e)
        {
            if (this.panelRun.BackColor == Color.Lime)                  // Run -> Parameter
            {
                if (this.SetLogicStatus((byte)LOGIC_STATUS.PROGRAM))
                {
                    // Clearing the counters and m_TimerStage makes the next monitoring session
                    // start fresh. timer1_Tick animates lights only once m_iScanCount exceeds 1,
                    // and it polls only at stage 0.
                    m_iFailCount = 0;
                    m_iScanCount = 0;
                    m_TimerStage = 0;
                    this.RefreshConfiguration();
                }
                else
                {
                    MessageBox.Show("Failed to set logic status!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            else if (this.panelDisable.BackColor == Color.Lime)         // Disable -> Parameter
            {
                // From DISABLE the step runs only when btnProg is enabled. btnDisable_Click
                // re-enables it after a successful disable.
                if (this.btnProg.Enabled == true)
                {
                    // When the peer-to-peer function is on, the user must confirm that enabling
                    // GCL turns it off. Any answer other than Yes leaves the module as it was.
                    if (CheckP2PEnable())
                    {
                        if (MessageBox.Show("The 'Peer to peer' function will be disabled. Are you sure to enable GCL?", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                    // Same enable sequence as in btnRun_Click: set ENABLE, refresh, flip the
                    // button states, and upload the project if the status reads back as ENABLE.
                    if (this.SetLogicStatus((byte)LOGIC_STATUS.ENABLE))
                    {
                        this.RefreshConfiguration();
                        this.btnRun.Enabled = false;
                        this.btnProg.Enabled = false;
                        this.btnDisable.Enabled = true;

                        if (this.m_GCL_Status == (byte)LOGIC_STATUS.ENABLE)
                        {
                            this.ProjectUpload();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Failed to set logic status!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                    }
                }

            }
        }

        /// <summary>
        /// Takes the module to DISABLE. If it is running, it first goes to PROGRAM and the
        /// monitoring counters are reset. The disable step then runs whenever btnDisable is
        /// enabled.
        /// </summary>
        private void btnDisable_Click(object sender, System.EventArgs e)
        {
            if (this.panelRun.BackColor == Color.Lime)                  // Run -> Disable
            {
                if (this.SetLogicStatus((byte)LOGIC_STATUS.PROGRAM))
                {
                    m_iFailCount = 0;
                    m_iScanCount = 0;
                    m_TimerStage = 0;
                }
                else
                {
                    // A failed switch to PROGRAM shows a message but does not return. The disable
                    // attempt below still runs.
                    MessageBox.Show("Failed to set logic status!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                }
            }

            if (this.btnDisable.Enabled == true)
            {
                // On success the button states are reversed so Run and Prog can be used again, and
                // then the configuration is refreshed.
                if (this.SetLogicStatus((byte)LOGIC_STATUS.DISABLE))
                {
                    this.btnRun.Enabled = true;
                    this.btnProg.Enabled = true;
                    this.btnDisable.Enabled = false;
                    this.RefreshConfiguration();
                }
                else
                {
                    MessageBox.Show("Failed to set logic status!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                    return;
                }
            }
        }

        /// <summary>
        /// This handler and SetNumUD_TimeUnit keep the check box and the time unit in step.
        /// Checking raises a zero time unit to 1, and unchecking forces it to 0. The loop between
        /// the two settles because WinForms raises no change event when a value is set to what it
        /// already holds. Example: unchecking sets Value to 0, ValueChanged stores 0 and sets
        /// Checked to false, which is unchanged, so no further event fires.
        /// </summary>
        private void chbxEnable_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chbxEnable.Checked == true)
            {
                if (numUD_TimeUnit.Value == 0)
                {
                    numUD_TimeUnit.Value = 1;
                }
            }
            else
            {
                numUD_TimeUnit.Value = 0;
            }
        }

        private void numUD_TimeUnit_ValueChanged(object sender, System.EventArgs e)
        {
            SetNumUD_TimeUnit();
        }

        /// <summary>
        /// Writes the spinner value into the current rule as iTimeUnit; a nonzero value means the
        /// rule is enabled. The check box is then set from it, so the two controls agree whichever
        /// one the user changed.
        /// </summary>
        private void SetNumUD_TimeUnit()
        {
            m_Rules[m_IdxRule].iTimeUnit = (uint)numUD_TimeUnit.Value;

            if (numUD_TimeUnit.Value != 0)
            {
                chbxEnable.Checked = true;
            }
            else
            {
                chbxEnable.Checked = false;
            }
        }

        /// <summary>
        /// Opens the input editor for slot i_IdxInput of the current rule. The dialog gets m_Rules
        /// by reference together with the module's range and mode tables.
        /// </summary>
        private void ShowFormGCL_Input(int i_IdxInput)
        {
            AdamInformation adamInfo = (AdamInformation)this.adamList[m_iIndex];
            FormGCL_Input fmIn;

            // The first DeviceID byte picks the module family. The Adam5 family is passed
            // m_Adam500Type and every other module is passed m_Adam6000Type.
            if (adamInfo.DeviceID[0] == (byte)PRODUCT_LINE.eAdam5Family)
            {
                fmIn = new FormGCL_Input(adamInfo, m_IdxRule, i_IdxInput, ref m_Rules, m_Adam500Type, m_usAiRange, m_usAoRange, m_byDiMode, m_byDoMode);
            }
            else
            {
                fmIn = new FormGCL_Input(adamInfo, m_IdxRule, i_IdxInput, ref m_Rules, m_Adam6000Type, m_usAiRange, m_usAoRange, m_byDiMode, m_byDoMode);
            }

            // Only OK counts as an edit. Any other dialog result leaves both the display and
            // m_bIsModified untouched.
            if (fmIn.ShowDialog() == DialogResult.OK)
            {
                this.RefreshPicBoxInput(i_IdxInput, m_Rules[m_IdxRule].byInputType[i_IdxInput]);

                // Editing the second input (index 1) also redraws the rules overview, in addition
                // to the input box itself.
                if (i_IdxInput == 1)
                {
                    RefreshPicBoxRules();
                }

                m_bIsModified = true;
            }

            fmIn = null;
        }

        /// <summary>
        /// Input 1 click. Inputs cannot be edited while logic runs.
        /// </summary>
        private void pBoxInput1_Click(object sender, System.EventArgs e)
        {
            if (m_GCL_Status == (byte)LOGIC_STATUS.RUN)
            {
                return;
            }

            ShowFormGCL_Input(0);
        }

        private void pBoxInput2_Click(object sender, System.EventArgs e)
        {
            if (m_GCL_Status == (byte)LOGIC_STATUS.RUN)
            {
                return;
            }

            // Input 2 of a rule cannot be edited when the previous rule's condition is
            // SND_TO_NEXT_RULE. Rule 0 has no previous rule, so its second input is always
            // editable outside RUN.
            if (m_IdxRule > 0)  // if the previous Rule is SndtoNextROW
            {
                if (m_Rules[m_IdxRule - 1].byConditionType == (byte)CONDITION_TYPE.SND_TO_NEXT_RULE)
                {
                    return;
                }
                else
                {
                    ShowFormGCL_Input(1);
                }
            }
            else
            {
                ShowFormGCL_Input(1);
            }
        }

        private void pBoxInput3_Click(object sender, System.EventArgs e)
        {
            if (m_GCL_Status == (byte)LOGIC_STATUS.RUN)
            {
                return;
            }

            ShowFormGCL_Input(2);
        }

        /// <summary>
        /// Opens the logic-operator dialog for the current rule. The module-family choice works the
        /// same way as in ShowFormGCL_Input.
        /// </summary>
        private void pBoxLogic_Click(object sender, System.EventArgs e)
        {
            if (m_GCL_Status == (byte)LOGIC_STATUS.RUN)
            {
                return;
            }

            FormGCL_Logic fmLOC;
            if (((AdamInformation)this.adamList[m_iIndex]).DeviceID[0] == (byte)PRODUCT_LINE.eAdam5Family)
            {
                fmLOC = new FormGCL_Logic(m_IdxRule, ref m_Rules, m_Adam500Type);
            }
            else
            {
                fmLOC = new FormGCL_Logic(m_IdxRule, ref m_Rules, m_Adam6000Type);
            }

            if (fmLOC.ShowDialog() == DialogResult.OK)
            {
                // Only the logic picture and label are redrawn on OK; the other boxes of the panel
                // are left as they are.
                this.RefreshPicBoxLogic(m_Rules[m_IdxRule].byLogicType);
                m_bIsModified = true;
            }

            fmLOC = null;
        }

        /// <summary>
        /// Opens the condition dialog for the current rule. On OK the whole single-rule panel and
        /// the rules overview are redrawn, not just the condition box. A condition of
        /// SND_TO_NEXT_RULE changes whether this rule's outputs and the next rule's second input
        /// can be edited.
        /// </summary>
        private void pBoxCondition_Click(object sender, System.EventArgs e)
        {
            if (m_GCL_Status == (byte)LOGIC_STATUS.RUN)
            {
                return;
            }

            FormGCL_Condition fmCondition;
            if (((AdamInformation)this.adamList[m_iIndex]).DeviceID[0] == (byte)PRODUCT_LINE.eAdam5Family)
            {
                fmCondition = new FormGCL_Condition(m_IdxRule, ref m_Rules, m_Adam500Type);
            }
            else
            {
                fmCondition = new FormGCL_Condition(m_IdxRule, ref m_Rules, m_Adam6000Type);
            }

            if (fmCondition.ShowDialog() == DialogResult.OK)
            {
                this.RefreshPanelSingle(m_IdxRule);
                this.RefreshPicBoxRules();
                m_bIsModified = true;
            }
            fmCondition = null;
        }

        /// <summary>
        /// Opens the output editor for slot i_IdxOutput. Nothing opens when the current rule's
        /// condition is SND_TO_NEXT_RULE, which is also when pBoxOutput_MouseEnter skips its
        /// highlight.
        /// </summary>
        private void ShowFormGCL_Output(int i_IdxOutput)
        {
            if (m_Rules[m_IdxRule].byConditionType == (byte)CONDITION_TYPE.SND_TO_NEXT_RULE)
            {
                return;
            }

            FormGCL_Output fmOut;
            AdamInformation adamInfo = (AdamInformation)this.adamList[m_iIndex];

            // The Adam5 family always uses the constructor without AO ranges. Other modules pass
            // m_usAoRange only when m_iAoTotal is above zero.
            if (adamInfo.DeviceID[0] == (byte)PRODUCT_LINE.eAdam5Family)
            {
                fmOut = new FormGCL_Output(adamInfo, m_IdxRule, i_IdxOutput, ref m_Rules, m_Adam500Type, m_byIPs, m_iIndex, ref adamList, m_iTimeout, m_byDiMode, m_byDoMode);
            }
            else
            {
                if (m_iAoTotal <= 0)
                {
                    fmOut = new FormGCL_Output(adamInfo, m_IdxRule, i_IdxOutput, ref m_Rules, m_Adam6000Type, m_byIPs, m_iIndex, ref adamList, m_iTimeout, m_byDiMode, m_byDoMode);
                }
                else    // iAo > 0
                {
                    fmOut = new FormGCL_Output(adamInfo, m_IdxRule, i_IdxOutput, ref m_Rules, m_Adam6000Type, m_byIPs, m_iIndex, ref adamList, m_iTimeout, m_byDiMode, m_byDoMode, m_usAoRange);
                }
            }

            if (fmOut.ShowDialog() == DialogResult.OK)
            {
                // The output type is read back from m_Rules after the dialog. The dialog writes
                // its result there through the shared reference.
                this.RefreshPicBoxOutput(i_IdxOutput, m_Rules[m_IdxRule].byOutputType[i_IdxOutput]);
                m_bIsModified = true;
            }

            fmOut = null;
        }

        /// <summary>
        /// Output 1 click. Outputs cannot be edited while logic runs.
        /// </summary>
        private void pBoxOutput1_Click(object sender, System.EventArgs e)
        {
            if (m_GCL_Status == (byte)LOGIC_STATUS.RUN)
            {
                return;
            }

            ShowFormGCL_Output(0);
        }

        private void pBoxOutput2_Click(object sender, System.EventArgs e)
        {
            if (m_GCL_Status == (byte)LOGIC_STATUS.RUN)
            {
                return;
            }

            ShowFormGCL_Output(1);
        }

        private void pBoxOutput3_Click(object sender, System.EventArgs e)
        {
            if (m_GCL_Status == (byte)LOGIC_STATUS.RUN)
            {
                return;
            }

            ShowFormGCL_Output(2);
        }

        /// <summary>
        /// Monitoring tick. The device is polled only when m_TimerStage is 0. While m_iScanCount is
        /// 0 or 1 the stage never advances, so every tick polls. After that the stage cycles 0..3
        /// and polling happens once every four ticks. Example: at an interval of 250 ms, one poll
        /// per second once two polls have succeeded.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            if (m_TimerStage == 0)
            {
                m_statusBarMain.Items[(int)StatusBarIndex.PLC].ForeColor = Color.Black;
                // The status text is rebuilt from scratch at each polling tick and then gets the
                // success or failure count appended.
                m_statusBarMain.Items[(int)StatusBarIndex.PLC].Text = "Polling (Interval = " + timer1.Interval.ToString() + " ms): ";

                if (RefreshMonitoring_Polling())
                {
                    m_iScanCount++;
                    m_iFailCount = 0;
                    m_statusBarMain.Items[(int)StatusBarIndex.PLC].BackColor = Color.Lime;
                    m_statusBarMain.Items[(int)StatusBarIndex.PLC].Text += m_iScanCount.ToString() + " times...";
                    // Cycles the status picture through image-list entries 8 to 11, moving one
                    // step per successful poll.
                    this.pictureBox_Status.Image = this.imageList1.Images[8 + (m_iScanCount % 4)];
                }
                else
                {
                    // m_iFailCount counts consecutive failures only, because every success resets
                    // it to 0.
                    m_iFailCount++;
                    m_statusBarMain.Items[(int)StatusBarIndex.PLC].BackColor = Color.Yellow;
                    m_statusBarMain.Items[(int)StatusBarIndex.PLC].Text += m_iFailCount.ToString() + " failures...";
                }

                // The sixth consecutive failure (count above 5) stops polling. The timer is
                // disabled before the modal message box opens, so no further tick runs while the
                // box is shown.
                if (m_iFailCount > 5)
                {
                    this.timer1.Enabled = false;
                    m_statusBarMain.Items[(int)StatusBarIndex.PLC].BackColor = Color.Red;
                    m_statusBarMain.Items[(int)StatusBarIndex.PLC].ForeColor = Color.White;
                    m_statusBarMain.Items[(int)StatusBarIndex.PLC].Text += " polling suspended!!";
                    MessageBox.Show("Failed more than 5 times! Please check the physical connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                }

                // A forced collection runs every 50 successful scans. It also runs on any polling
                // tick while m_iScanCount is still 0, since 0 % 50 is 0.
                if (m_iScanCount % 50 == 0)
                {
                    GC.Collect();
                }
            }

            // Lights animate only after two successful polls. The stage wraps from 3 back to 0,
            // which is the next polling tick.
            if (m_iScanCount > 1)
            {
                RefreshMonitoring_RulesLight(m_TimerStage);
                if (m_TimerStage == 3)
                {
                    this.m_TimerStage = 0;
                }
                else
                {
                    m_TimerStage++;
                }
            }
        }

        /// <summary>
        /// Sets the three overview lights (eI, eC, eO) of rule iRule and, when iRule is the rule
        /// shown in the panel, the detailed lights in pBoxSLight_All. The loops use the order of
        /// InputConditionOutput: indices before Condition are inputs, Condition stands alone, and
        /// Output1 up to ALL are outputs.
        /// </summary>
        private void RefreshRuleLight(int iRule, GCL_StatusLight gcl_StatusLight)
        {
            int i = 0;
            switch (gcl_StatusLight)
            {
                case GCL_StatusLight.All_Off:
                    pBoxRL_All[iRule][(int)StatusLight.eI].Visible = false;
                    pBoxRL_All[iRule][(int)StatusLight.eC].Visible = false;
                    pBoxRL_All[iRule][(int)StatusLight.eO].Visible = false;
                    if (iRule == m_IdxRule)   // Current Rule
                    {
                        for (i = (int)InputConditionOutput.Input1; i < (int)InputConditionOutput.ALL; i++)
                        {
                            pBoxSLight_All[i].Visible = false;
                        }
                    }
                    break;
                case GCL_StatusLight.All_On:
                    pBoxRL_All[iRule][(int)StatusLight.eI].Visible = true;
                    pBoxRL_All[iRule][(int)StatusLight.eC].Visible = true;
                    pBoxRL_All[iRule][(int)StatusLight.eO].Visible = true;
                    if (iRule == m_IdxRule)   // Current Rule
                    {
                        for (i = (int)InputConditionOutput.Input1; i < (int)InputConditionOutput.ALL; i++)
                        {
                            pBoxSLight_All[i].Visible = true;
                        }
                    }
                    break;
                // Input stage: lights the input lights of the detail view, i.e. indices before
                // Condition, and turns off Condition and the outputs.
                case GCL_StatusLight.I_On:
                    pBoxRL_All[iRule][(int)StatusLight.eI].Visible = true;
                    pBoxRL_All[iRule][(int)StatusLight.eC].Visible = false;
                    pBoxRL_All[iRule][(int)StatusLight.eO].Visible = false;
                    if (iRule == m_IdxRule)   // Current Rule
                    {
                        for (i = (int)InputConditionOutput.Input1; i < (int)InputConditionOutput.Condition; i++)
                        {
                            pBoxSLight_All[i].Visible = true;
                        }
                        for (i = (int)InputConditionOutput.Condition; i < (int)InputConditionOutput.ALL; i++)
                        {
                            pBoxSLight_All[i].Visible = false;
                        }
                    }
                    break;

                // Condition stage: everything in the detail view is cleared first, then only the
                // Condition light is turned on.
                case GCL_StatusLight.C_On:
                    pBoxRL_All[iRule][(int)StatusLight.eI].Visible = false;
                    pBoxRL_All[iRule][(int)StatusLight.eC].Visible = true;
                    pBoxRL_All[iRule][(int)StatusLight.eO].Visible = false;
                    if (iRule == m_IdxRule)   // Current Rule
                    {
                        for (i = (int)InputConditionOutput.Input1; i < (int)InputConditionOutput.ALL; i++)
                        {
                            pBoxSLight_All[i].Visible = false;
                        }
                        pBoxSLight_All[(int)InputConditionOutput.Condition].Visible = true;
                    }
                    break;
                case GCL_StatusLight.O_On:
                    pBoxRL_All[iRule][(int)StatusLight.eI].Visible = false;
                    pBoxRL_All[iRule][(int)StatusLight.eC].Visible = false;
                    pBoxRL_All[iRule][(int)StatusLight.eO].Visible = true;
                    if (iRule == m_IdxRule)   // Current Rule
                    {
                        for (i = (int)InputConditionOutput.Input1; i < (int)InputConditionOutput.Output1; i++)
                        {
                            pBoxSLight_All[i].Visible = false;
                        }
                        for (i = (int)InputConditionOutput.Output1; i < (int)InputConditionOutput.ALL; i++)
                        {
                            pBoxSLight_All[i].Visible = true;
                        }
                    }
                    break;
                // Any other light value behaves like All_Off.
                default:
                    pBoxRL_All[iRule][(int)StatusLight.eI].Visible = false;
                    pBoxRL_All[iRule][(int)StatusLight.eC].Visible = false;
                    pBoxRL_All[iRule][(int)StatusLight.eO].Visible = false;
                    if (iRule == m_IdxRule)   // Current Rule
                    {
                        for (i = (int)InputConditionOutput.Input1; i < (int)InputConditionOutput.ALL; i++)
                        {
                            pBoxSLight_All[i].Visible = false;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Updates every rule's lights for one animation stage. Each rule's m_iStatusChange value
        /// selects a sequence of stages that RefreshRuleLight shows; for eChangeFromI, stages 0..3
        /// show I, C, O, I. eNoChange shows steady lights taken from m_bStatus. eTransient blinks,
        /// eError shows nothing, and unknown codes are skipped.
        /// </summary>
        private void RefreshMonitoring_RulesLight(int iTimerStage)
        {
            try
            {
                // The status arrays are filled outside this method. Until all three exist, no
                // lights are drawn.
                if ((m_iStatusChange == null) || (m_bStatus == null) || (m_byStatusChangeNum == null))
                {
                    return;
                }

                int i = 0, j;
                for (i = 0; i < MAX_NUM_RULES; i++)   // i = Rules
                {
                    switch (m_iStatusChange[i])
                    {
                        case (int)GCL_StatusChange.eChangeFromI:
                            if (iTimerStage == 0)
                            {
                                RefreshRuleLight(i, GCL_StatusLight.I_On);
                            }
                            else if (iTimerStage == 1)
                            {
                                RefreshRuleLight(i, GCL_StatusLight.C_On);
                            }
                            else if (iTimerStage == 2)
                            {
                                RefreshRuleLight(i, GCL_StatusLight.O_On);
                            }
                            else
                            {
                                RefreshRuleLight(i, GCL_StatusLight.I_On);
                            }
                            // continue and break act the same in this switch, because nothing
                            // follows it inside the loop body.
                            continue;
                        case (int)GCL_StatusChange.eChangeFromIC:
                            if (iTimerStage == 0)
                            {
                                RefreshRuleLight(i, GCL_StatusLight.I_On);
                            }
                            else if (iTimerStage == 1)
                            {
                                RefreshRuleLight(i, GCL_StatusLight.C_On);
                            }
                            else if (iTimerStage == 2)
                            {
                                RefreshRuleLight(i, GCL_StatusLight.O_On);
                            }
                            else
                            {
                                RefreshRuleLight(i, GCL_StatusLight.I_On);
                            }
                            continue;
                        case (int)GCL_StatusChange.eChangeFromIO:
                            if (iTimerStage == 0)
                            {
                                RefreshRuleLight(i, GCL_StatusLight.I_On);
                            }
                            else if (iTimerStage == 1)
                            {
                                RefreshRuleLight(i, GCL_StatusLight.C_On);
                            }
                            else if (iTimerStage == 2)
                            {
                                RefreshRuleLight(i, GCL_StatusLight.O_On);
                            }
                            else
                            {
                                // For eChangeFromIO stage 3 shows O instead of returning to I, so
                                // the sequence is I, C, O, O.
                                RefreshRuleLight(i, GCL_StatusLight.O_On);
                            }
                            continue;
                        case (int)GCL_StatusChange.eChangeFromC:
                            if (iTimerStage == 0)
                            {
                                RefreshRuleLight(i, GCL_StatusLight.C_On);
                            }
                            else if (iTimerStage == 1)
                            {
                                RefreshRuleLight(i, GCL_StatusLight.O_On);
                            }
                            else if (iTimerStage == 2)
                            {
                                RefreshRuleLight(i, GCL_StatusLight.I_On);
                            }
                            else
                            {
                                RefreshRuleLight(i, GCL_StatusLight.I_On);
                            }
                            continue;
                        case (int)GCL_StatusChange.eChangeFromCI:
                            if (iTimerStage == 0)
                            {
                                RefreshRuleLight(i, GCL_StatusLight.C_On);
                            }
                            else if (iTimerStage == 1)
                            {
                                RefreshRuleLight(i, GCL_StatusLight.O_On);
                            }
                            else if (iTimerStage == 2)
                            {
                                RefreshRuleLight(i, GCL_StatusLight.I_On);
                            }
                            else
                            {
                                RefreshRuleLight(i, GCL_StatusLight.C_On);
                            }
                            continue;
                        case (int)GCL_StatusChange.eChangeFromCO:
                            if (iTimerStage == 0)
                            {
                                RefreshRuleLight(i, GCL_StatusLight.C_On);
                            }
                            else if (iTimerStage == 1)
                            {
                                RefreshRuleLight(i, GCL_StatusLight.O_On);
                            }
                            else if (iTimerStage == 2)
                            {
                                RefreshRuleLight(i, GCL_StatusLight.I_On);
                            }
                            else
                            {
                                RefreshRuleLight(i, GCL_StatusLight.C_On);
                            }
                            continue;
                        case (int)GCL_StatusChange.eChangeFromO:
                            if (iTimerStage == 0)
                            {
                                RefreshRuleLight(i, GCL_StatusLight.O_On);
                            }
                            else if (iTimerStage == 1)
                            {
                                // The change-from-O sequences start at O, then I, then C. Stage 3
                                // shows O for eChangeFromO and eChangeFromOIC and C for
                                // eChangeFromOI.
                                RefreshRuleLight(i, GCL_StatusLight.I_On);
                            }
                            else if (iTimerStage == 2)
                            {
                                RefreshRuleLight(i, GCL_StatusLight.C_On);
                            }
                            else
                            {
                                RefreshRuleLight(i, GCL_StatusLight.O_On);
                            }
                            continue;
                        case (int)GCL_StatusChange.eChangeFromOI:
                            if (iTimerStage == 0)
                            {
                                RefreshRuleLight(i, GCL_StatusLight.O_On);
                            }
                            else if (iTimerStage == 1)
                            {
                                RefreshRuleLight(i, GCL_StatusLight.I_On);
                            }
                            else if (iTimerStage == 2)
                            {
                                RefreshRuleLight(i, GCL_StatusLight.C_On);
                            }
                            else
                            {
                                RefreshRuleLight(i, GCL_StatusLight.C_On);
                            }
                            continue;
                        case (int)GCL_StatusChange.eChangeFromOIC:
                            if (iTimerStage == 0)
                            {
                                RefreshRuleLight(i, GCL_StatusLight.O_On);
                            }
                            else if (iTimerStage == 1)
                            {
                                RefreshRuleLight(i, GCL_StatusLight.I_On);
                            }
                            else if (iTimerStage == 2)
                            {
                                RefreshRuleLight(i, GCL_StatusLight.C_On);
                            }
                            else
                            {
                                RefreshRuleLight(i, GCL_StatusLight.O_On);
                            }
                            continue;
                        case (int)GCL_StatusChange.eNoChange:
                            // With no change the overview shows a single steady light, with inputs
                            // taking priority over the condition and the condition over outputs.
                            // Example: an active input and an active output together show only I.
                            if (this.m_bStatus[i][(int)InputConditionOutput.Input1] || this.m_bStatus[i][(int)InputConditionOutput.Input2] || this.m_bStatus[i][(int)InputConditionOutput.Input3])
                            {
                                pBoxRL_All[i][(int)StatusLight.eI].Visible = true;
                                pBoxRL_All[i][(int)StatusLight.eC].Visible = false;
                                pBoxRL_All[i][(int)StatusLight.eO].Visible = false;
                            }
                            else if (this.m_bStatus[i][(int)InputConditionOutput.Condition])
                            {
                                pBoxRL_All[i][(int)StatusLight.eI].Visible = false;
                                pBoxRL_All[i][(int)StatusLight.eC].Visible = true;
                                pBoxRL_All[i][(int)StatusLight.eO].Visible = false;
                            }
                            else if (this.m_bStatus[i][(int)InputConditionOutput.Output1] || this.m_bStatus[i][(int)InputConditionOutput.Output2] || this.m_bStatus[i][(int)InputConditionOutput.Output3])
                            {
                                pBoxRL_All[i][(int)StatusLight.eI].Visible = false;
                                pBoxRL_All[i][(int)StatusLight.eC].Visible = false;
                                pBoxRL_All[i][(int)StatusLight.eO].Visible = true;
                            }
                            else
                            {
                                pBoxRL_All[i][(int)StatusLight.eI].Visible = false;
                                pBoxRL_All[i][(int)StatusLight.eC].Visible = false;
                                pBoxRL_All[i][(int)StatusLight.eO].Visible = false;
                            }

                            // Current Rule
                            if (m_IdxRule == i)
                            {
                                // The detail lights of the current rule mirror m_bStatus one to
                                // one, so several can be on at once, unlike the single overview
                                // light. m_bStatus[m_IdxRule] needs at least ALL entries.
                                for (j = 0; j < (int)InputConditionOutput.ALL; j++)
                                {
                                    pBoxSLight_All[j].Visible = this.m_bStatus[m_IdxRule][j];
                                }
                            }
                            break;
                        case (int)GCL_StatusChange.eTransient:
                            // A transient rule is drawn fully lit at stage 0 and dark at stages 1
                            // to 3, so it flashes on one tick in four.
                            bool bDisplay = false;

                            if (iTimerStage == 0)
                            {
                                bDisplay = true;
                            }
                            else
                            {
                                bDisplay = false;
                            }

                            if (bDisplay == true)
                            {
                                RefreshRuleLight(i, GCL_StatusLight.All_On);
                            }
                            else
                            {
                                RefreshRuleLight(i, GCL_StatusLight.All_Off);
                            }
                            continue;
                        case (int)GCL_StatusChange.eError:
                            RefreshRuleLight(i, GCL_StatusLight.All_Off);
                            continue;
                        default:
                            continue;
                    }
                }
            }
            catch
            {
                // The try covers the whole loop. One failure skips the remaining rules for this
                // tick and writes a note to status bar item 2.
                m_statusBarMain.Items[2].Text = "RefreshMonitoring_RulesLight() failed";
            }
        }

        /// <summary>
        /// Click fires for user clicks but not for programmatic Checked changes. Loading a rule
        /// into the panel therefore does not mark the project modified.
        /// </summary>
        private void chbxEnable_Click(object sender, System.EventArgs e)
        {
            m_bIsModified = true;
            RefreshPicBoxRules();
        }

        #endregion  //#region Event_Handlers

        #region Mouse event handlers

        /// <summary>
        /// Highlights an input box in yellow as a hint that it can be clicked. The sender is cast
        /// to Label, so this handler must only be attached to Label controls.
        /// </summary>
        private void pBoxInput_MouseEnter(object sender, System.EventArgs e)
        {
            if (m_GCL_Status == (byte)LOGIC_STATUS.RUN)
            {
                return;
            }

            Label txtbox = (Label)sender;

            // No highlight for the second input when the previous rule's condition type is 5. The
            // control is identified by its Name "pBoxInput2", so renaming the control changes this
            // behaviour.
            if (m_IdxRule - 1 >= 0)
            {
                if (m_Rules[m_IdxRule - 1].byConditionType == 5 && txtbox.Name == "pBoxInput2")
                {
                    return;
                }
            }

            txtbox.BackColor = Color.Yellow;
        }

        /// <summary>
        /// Always restores Silver rather than a remembered color, so the box's base color must be
        /// Silver for hover to leave it unchanged.
        /// </summary>
        private void pBoxInput_MouseLeave(object sender, System.EventArgs e)
        {
            if (m_GCL_Status == (byte)LOGIC_STATUS.RUN)
            {
                return;
            }

            Label txtbox = (Label)sender;
            txtbox.BackColor = Color.Silver;
        }

        private void pBoxOutput_MouseEnter(object sender, System.EventArgs e)
        {
            if (m_GCL_Status == (byte)LOGIC_STATUS.RUN)
            {
                return;
            }

            Label txtbox = (Label)sender;
            // No highlight when the current rule's condition is SND_TO_NEXT_RULE, matching
            // ShowFormGCL_Output, which opens no dialog in that case.
            if (m_Rules[m_IdxRule].byConditionType == (byte)CONDITION_TYPE.SND_TO_NEXT_RULE)
            {
                return;
            }

            txtbox.BackColor = Color.Yellow;
        }

        private void pBoxOutput_MouseLeave(object sender, System.EventArgs e)
        {
            if (m_GCL_Status == (byte)LOGIC_STATUS.RUN)
            {
                return;
            }

            Label txtbox = (Label)sender;
            txtbox.BackColor = Color.Silver;
        }

        /// <summary>
        /// Hover swaps the logic picture for its "_C" variant. An unknown logic type falls back to
        /// the AND variant, as RefreshPicBoxLogic does.
        /// </summary>
        private void pBoxLogic_MouseEnter(object sender, System.EventArgs e)
        {
            if (m_GCL_Status == (byte)LOGIC_STATUS.RUN)
            {
                return;
            }

            byte byLogic = m_Rules[m_IdxRule].byLogicType;

            if (byLogic == (byte)LOGIC_TYPE.AND)
            {
                pBoxLogic.Image = imgList_Logic.Images[(int)ePIC.eP_IdxAND_C];
            }
            else if (byLogic == (byte)LOGIC_TYPE.OR)
            {
                pBoxLogic.Image = imgList_Logic.Images[(int)ePIC.eP_IdxOR_C];
            }
            else if (byLogic == (byte)LOGIC_TYPE.NAND)
            {
                pBoxLogic.Image = imgList_Logic.Images[(int)ePIC.eP_IdxNAND_C];
            }
            else if (byLogic == (byte)LOGIC_TYPE.NOR)
            {
                pBoxLogic.Image = imgList_Logic.Images[(int)ePIC.eP_IdxNOR_C];
            }
            else
            {
                pBoxLogic.Image = imgList_Logic.Images[(int)ePIC.eP_IdxAND_C];
            }

        }

        /// <summary>
        /// Restores the plain logic image chosen from the same current-rule logic type, undoing
        /// pBoxLogic_MouseEnter.
        /// </summary>
        private void pBoxLogic_MouseLeave(object sender, System.EventArgs e)
        {
            if (m_GCL_Status == (byte)LOGIC_STATUS.RUN)
            {
                return;
            }

            byte byLogic = m_Rules[m_IdxRule].byLogicType;

            if (byLogic == (byte)LOGIC_TYPE.AND)
            {
                pBoxLogic.Image = imgList_Logic.Images[(int)ePIC.eP_IdxAND];
            }
            else if (byLogic == (byte)LOGIC_TYPE.OR)
            {
                pBoxLogic.Image = imgList_Logic.Images[(int)ePIC.eP_IdxOR];
            }
            else if (byLogic == (byte)LOGIC_TYPE.NAND)
            {
                pBoxLogic.Image = imgList_Logic.Images[(int)ePIC.eP_IdxNAND];
            }
            else if (byLogic == (byte)LOGIC_TYPE.NOR)
            {
                pBoxLogic.Image = imgList_Logic.Images[(int)ePIC.eP_IdxNOR];
            }
            else
            {
                pBoxLogic.Image = imgList_Logic.Images[(int)ePIC.eP_IdxAND];
            }
        }

        /// <summary>
        /// Hover swaps in the "_C" condition image. Any type other than SND_TO_NEXT_RULE uses the
        /// execution-period variant.
        /// </summary>
        private void pBoxCondition_MouseEnter(object sender, System.EventArgs e)
        {
            if (m_GCL_Status == (byte)LOGIC_STATUS.RUN)
            {
                return;
            }

            byte byCondition = m_Rules[m_IdxRule].byConditionType;

            if (byCondition == (byte)CONDITION_TYPE.EXECUTION_PERIOD)
            {
                pBoxCondition.Image = imgList_Condition.Images[(int)ePIC.eP_Idx_Exec_C];
            }
            else if (byCondition == (byte)CONDITION_TYPE.SND_TO_NEXT_RULE)
            {
                pBoxCondition.Image = imgList_Condition.Images[(int)ePIC.eP_Idx_Snd_C];
            }
            else
            {
                pBoxCondition.Image = imgList_Condition.Images[(int)ePIC.eP_Idx_Exec_C];
            }
        }

        /// <summary>
        /// Restores the plain condition image, with the same fallback to the execution-period
        /// picture.
        /// </summary>
        private void pBoxCondition_MouseLeave(object sender, System.EventArgs e)
        {
            if (m_GCL_Status == (byte)LOGIC_STATUS.RUN)
            {
                return;
            }

            byte byCondition = m_Rules[m_IdxRule].byConditionType;

            if (byCondition == (byte)CONDITION_TYPE.EXECUTION_PERIOD)
            {
                pBoxCondition.Image = imgList_Condition.Images[(int)ePIC.eP_IdxExecPeriod];
            }
            else if (byCondition == (byte)CONDITION_TYPE.SND_TO_NEXT_RULE)
            {
                pBoxCondition.Image = imgList_Condition.Images[(int)ePIC.eP_IdxSndToNextRule];
            }
            else
            {
                pBoxCondition.Image = imgList_Condition.Images[(int)ePIC.eP_IdxExecPeriod];
            }
        }

        #endregion  //Mouse event handlers

        #region Subroutine

        /// <summary>
        /// Only a user click marks the project modified. Programmatic changes to the check box
        /// still update the rule through CheckedChanged below.
        /// </summary>
        private void chbxReverseDigitalVal_Click(object sender, System.EventArgs e)
        {
            m_bIsModified = true;
        }

        private void chbxReverseDigitalVal_CheckedChanged(object sender, System.EventArgs e)
        {
            // Checked maps to 1 and unchecked to 0 in byReverseDigitalVal on ruleClass, which is
            // taken from the current rule entry.
            RuleClass ruleClass = m_Rules[m_IdxRule];

            if (chbxReverseDigitalVal.Checked == true)
            {
                ruleClass.byReverseDigitalVal = 1;
            }
            else
            {
                ruleClass.byReverseDigitalVal = 0;
            }

        }
        #endregion

        /// <summary>
        /// The editor gets the whole note array by reference plus the current rule index. On OK the
        /// text box is reloaded from that array entry.
        /// </summary>
        private void btnNoteEdit_Click(object sender, System.EventArgs e)
        {
            FormRichTextBoxEdit rtbEdit = new FormRichTextBoxEdit(ref m_strRuleNoteAll, m_IdxRule);

            if (rtbEdit.ShowDialog() == DialogResult.OK)
            {
                txtRuleNote.Text = m_strRuleNoteAll[m_IdxRule];
            }
        }

        /// <summary>
        /// Enables every rule by setting iTimeUnit to 1. Any larger time unit a rule had before is
        /// overwritten with 1.
        /// </summary>
        private void mItemEnableAllRules_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < m_Rules.Length; i++)
            {
                m_Rules[i].iTimeUnit = 1;
            }

            // The overview is redrawn first, then the current panel, so both show the new time
            // units.
            this.RefreshPicBoxRules();
            this.RefreshPanelSingle(m_IdxRule);
            m_bIsModified = true;
        }

        /// <summary>
        /// Disables every rule by setting iTimeUnit to 0, the same value unchecking chbxEnable
        /// stores, then redraws the overview and the current panel.
        /// </summary>
        private void mItemDisableAllRules_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < m_Rules.Length; i++)
            {
                m_Rules[i].iTimeUnit = 0;
            }

            this.RefreshPicBoxRules();
            this.RefreshPanelSingle(m_IdxRule);
            m_bIsModified = true;
        }
    }
}
