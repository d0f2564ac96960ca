/*
 * Drives the monitoring side of the GCL logic form. On load and after each toolbar action it reads
 * the module's logic status and rebuilds which panels, buttons and status lights are enabled.
 * Project upload and download go through a modal transfer dialog that shares m_Rules and m_byIPs
 * by reference, and each transfer ends with RefreshConfiguration. Monitoring toggles timer1; each
 * poll snapshots the previous rule status bytes, reads fresh ones plus the current rule's three
 * inputs over Modbus, and turns the difference into per-rule light codes in m_iStatusChange. Read
 * failures are appended to the third status bar item rather than thrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Drawing.Drawing2D;
using Advantech.Adam;
using Advantech.AdamForm;

namespace Advantech.AdamForm
{
	public partial class FormAdam5000TCP_GCL:System.Windows.Forms.Form
	{

		/// <summary>
		/// Runs RefreshConfiguration first because it fills m_GCL_Status, which the branches below
		/// test. In Logic_On the project is pulled from the module at once. In Run it is pulled
		/// too, and the user is then asked whether to start monitoring. Prog and the update states
		/// get no upload here. Any exception escaping these steps, including from the dialogs, is
		/// shown in a message box instead of aborting the form load.
		/// </summary>
		private void FormAdam5000TCP_GCL_Load(object sender, System.EventArgs e)
		{
			try
			{
				RefreshConfiguration();

                // 若目前現況是LogicON，則跳出下圖，讓user可以很方便的下載GCL。
                if (m_GCL_Status == (int)AdamModbus.LogicStatus.Logic_On)
                {
                    // ProjectUpload ends with its own RefreshConfiguration, so the form state is
                    // rebuilt again after the rules arrive from the module.
                    ProjectUpload();
                }// 如果是Tag載入時就發現已活邏輯程式在跑：先跳出一個問卷，詢問user是否要開始監測邏輯的執行。
                else if (m_GCL_Status == (int)AdamModbus.LogicStatus.Run)
                {
                    // 只是先把規則更新(因由module上載入)：好顯示亮燈的規則用(若不是""無法上傳程式)
                    ProjectUpload();

                    // 一開啟就先不顯示如下的問題Label
                    HideAllQuestionLabel();

                    // Declining leaves timer1 stopped, because the RefreshConfiguration calls
                    // above disabled it; monitoring can still be started later from the toolbar
                    // button.
                    if (MessageBox.Show("Do you want to monitor the GCL process?", "Information",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        Monitoring();
                    }  
                }
			}
            catch (Exception ex)
			{
                // Only the exception message is shown, and the form stays open in whatever state
                // the steps before the failure left it.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// timer1 is switched off first so the form timer raises no further Tick events once the
		/// shared rule and IP arrays are released.
		/// </summary>
		private void FormGCL_Closed(object sender, System.EventArgs e)
		{
            timer1.Enabled = false;

            // just let GC release resources in "non-deterministic" fashion ASAP.
            if (m_Rules != null) m_Rules = null;
            if (m_byIPs != null) m_byIPs = null;
		}

		/// <summary>
		/// Dispatches on which toolbar button raised the click, comparing by reference against each
		/// button field. The Enable and Disable branches also check that button's Enabled flag
		/// before sending anything to the module. Each branch that changes logic status or
		/// transfers a project ends in RefreshConfiguration, directly or through ProjectUpload or
		/// ProjectDownload. As a result, toolbar enablement is recomputed from the status the
		/// module reports rather than left as set here.
		/// </summary>
		private void toolBar1_ButtonClick(object sender, 
			System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
            // Set Enable LogicProgram
            if (e.Button.Equals(tBarBtnEnable))
			{
                if (tBarBtnEnable.Enabled)
				{
                    // Switching to Logic_On and then uploading pulls the project the module holds,
                    // so the editor shows the module's current rules. The two button flags set
                    // here are overwritten by RefreshConfiguration, which ProjectUpload calls and
                    // which is called once more below.
                    if (SetLogicStatus((int)AdamModbus.LogicStatus.Logic_On))
					{
                        tBarBtnEnable.Enabled = false;
                        tBarBtnDisable.Enabled = true;

						ProjectUpload();
                        RefreshConfiguration();
					}
					else
                        MessageBox.Show("Failed to set logic status!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

            // Set Disable LogicProgram
            else if (e.Button.Equals(tBarBtnDisable))
			{
                if (tBarBtnDisable.Enabled)
				{
                    // Prog serves as the disabled state here: after this succeeds,
                    // RefreshConfiguration lights panelDisable and takes the locked layout that
                    // greys the rule panels.
                    if (SetLogicStatus((int)AdamModbus.LogicStatus.Prog))
					{
                        tBarBtnEnable.Enabled = true;
                        tBarBtnDisable.Enabled = false;

                        RefreshConfiguration();
					}
					else
                        MessageBox.Show("Failed to set logic status!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

            // Show IP Table
            else if (e.Button.Equals(tBarBtnIPtable))
            {
                // The IP table dialog receives m_byIPs directly. On OK this handler only marks the
                // project modified and redraws the panel of the rule at m_IdxRule; it does not
                // re-read the logic status.
                FormGCL_IPtable m_FormIPtable = new FormGCL_IPtable(m_byIPs);
                
                if (m_FormIPtable.ShowDialog() == DialogResult.OK)
                {
                    m_bIsModified = true;
                    
                    RefreshPanelSingle(m_IdxRule);
                }
            }
            
            // Monitoring
            else if (e.Button.Equals(this.tBarBtnMonitoring))
            {
                // Monitoring toggles on the button's pushed state, so a second click on the same
                // button stops polling.
                Monitoring();
            }
            
            // Upload Project
            else if (e.Button.Equals(this.tBarBtnUploadProj))
            {
                ProjectUpload();
            }

			// Download Project
			else if (e.Button.Equals(tBarBtnDownloadProj))
			{
				// 要傳送GCL前先檢查有無錯誤規則或連結至不支援的動作
                if (labRule1to16Question.Visible == true || labRule17to32Question.Visible == true)
				{
                    // 跳出警告視窗，停止下載的動作
                    MessageBox.Show("Invalid configuration!\nPlease check related settings and try again.", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Returning here skips ProjectDownload entirely while either question label is
                    // visible, so nothing is sent to the module.
                    return;
				}

                // 無指定規則錯誤：可進行GCL下載的動作
                ProjectDownload();
            }

            // Project Content
            else if (e.Button.Equals(this.tBarBtnProjContent))
            {
                // Unlike download, opening the project content dialog is not gated on the question
                // labels.
                ProjectContent();
            }
		}

        // Project Content
        private void ProjectContent()
        {
            // The content dialog takes the rules, IP table and rule notes by ref, so it can
            // replace those arrays themselves; the slot list is passed by value. On OK the form is
            // marked modified and fully refreshed, which also re-reads the logic status from the
            // module.
            FormAdam5000TCP_GCL_PorjectContent m_FormProjContent = new FormAdam5000TCP_GCL_PorjectContent(
                ref m_Rules, ref m_byIPs, ref m_strRuleNoteAll, m_SlotDetailList);

            if (m_FormProjContent.ShowDialog() == DialogResult.OK)
            {
                m_bIsModified = true;
                RefreshConfiguration();
            }
        }

		// Refresh Configuration
		private void RefreshConfiguration()
		{
			// Rebuilds the whole form state from the module's logic status in two passes. First
			// everything is reset to a neutral state: labels blanked, status panels grey, toolbar
			// buttons disabled, and monitoring stopped with its counters zeroed. Then
			// GetLogicStatus decides what to enable. m_bCanConfig ends true for Logic_On,
			// RuleUpdate, IPTableUpdate and when the status read fails; it then selects the
			// editable, running or locked panel layout. Exceptions are caught and shown, leaving
			// whatever part of the reset already happened.
			try
			{
                for (int i = 0; i < 3; i++)
                {
                    labInput_All[i].Text = "";
                    labInputS_All[i].Text = "";
                }

                // m_bCanConfig is cleared before the switch, so Prog, Run and any status value not
                // listed below leave editing off.
                m_bCanConfig = false;

                // initial states
                panelRun.BackColor = Color.Gray; // Run page disable
                panelProg.BackColor = Color.Gray; // Prog page disable
                panelDisable.BackColor = Color.Gray; // Disable page disable

                // The state, table, monitoring and transfer buttons are all disabled up front, so
                // each status case enables only what it needs; tBarBtnProjContent is not touched
                // by this method.
                this.tBarBtnEnable.Enabled = false;
                this.tBarBtnDisable.Enabled = false;
                this.tBarBtnIPtable.Enabled = false;
                this.tBarBtnMonitoring.Enabled = false;
                this.tBarBtnUploadProj.Enabled = false;
                this.tBarBtnDownloadProj.Enabled = false;

                // Stopping timer1 and releasing the Monitoring button here means any refresh also
                // ends an active monitoring session, and the user has to start it again.
                timer1.Enabled = false;
                this.tBarBtnMonitoring.Pushed = false;
                m_iFailCount = 0;
                m_iScanCount = 0;
                // The status text is reset because polling failures append to this item and would
                // otherwise keep accumulating across refreshes.
                m_statusBarMain.Items[2].Text = "It is ready!";

                this.ShowAllMonitorInfo(false);

				// GetLogicStatus writes the module's current state straight into m_GCL_Status,
				// which the form Load handler reads after this method returns.
				if (GetLogicStatus(out m_GCL_Status))
				{
					switch (m_GCL_Status)
					{
                        // Prog lights only panelDisable. btnDisable is disabled since the module
                        // is already in that state, and among the toolbar buttons only Enable
                        // becomes available.
                        case (int)AdamModbus.LogicStatus.Prog:
							{
                                panelRun.BackColor = Color.Gray; // Run page disable
                                panelProg.BackColor = Color.Gray; // Prog page disable
                                panelDisable.BackColor = Color.Lime; // Disable page Enable

                                this.btnRun.Enabled = true;
                                this.btnProg.Enabled = true;
                                this.btnDisable.Enabled = false;

                                this.tBarBtnEnable.Enabled = true;
                                this.tBarBtnDisable.Enabled = false;
							}
							break;
                        // Logic_On is the editable state: besides Disable it enables the IP table,
                        // upload and download buttons, and it is the only case in this method that
                        // enables upload.
                        case (int)AdamModbus.LogicStatus.Logic_On:
							{
                                panelRun.BackColor = Color.Gray; // Run page disable
                                panelProg.BackColor = Color.Lime; // Prog page Enable
                                panelDisable.BackColor = Color.Gray; // Disable page Disable

                                m_bCanConfig = true;
                                
                                this.btnRun.Enabled = true;
                                this.btnProg.Enabled = false;
                                this.btnDisable.Enabled = true;

                                this.tBarBtnEnable.Enabled = false;
                                this.tBarBtnDisable.Enabled = true;
                                this.tBarBtnIPtable.Enabled = true;
                                this.tBarBtnUploadProj.Enabled = true;
                                this.tBarBtnDownloadProj.Enabled = true;
							}
							break;
                        // RuleUpdate and IPTableUpdate share one branch. The form becomes editable
                        // like Logic_On, but upload stays disabled and the user is told the
                        // module's project is invalid, so only a fresh download is offered.
                        case (int)AdamModbus.LogicStatus.RuleUpdate:
                        case (int)AdamModbus.LogicStatus.IPTableUpdate:
							{
                                panelRun.BackColor = Color.Gray; // Run page disable
                                panelProg.BackColor = Color.Lime; // Prog page Enable
                                panelDisable.BackColor = Color.Gray; // Disable page Disable

                                m_bCanConfig = true;
                                
                                this.btnRun.Enabled = true;
                                this.btnProg.Enabled = false;
                                this.btnDisable.Enabled = true;

                                this.tBarBtnEnable.Enabled = false;
                                this.tBarBtnDisable.Enabled = true;
                                this.tBarBtnIPtable.Enabled = true;
                                this.tBarBtnDownloadProj.Enabled = true;

                                MessageBox.Show("There is an invalid project in the module!\n" + 
                                    "Please download a new project again.", 
                                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							break;
                        // In Run the configuration is read-only; of the toolbar buttons only
                        // Monitoring is enabled. Since m_bCanConfig stays false, the running
                        // layout below is chosen.
                        case (int)AdamModbus.LogicStatus.Run:
							{
                                panelRun.BackColor = Color.Lime; // Run page Enable
                                panelProg.BackColor = Color.Gray; // Prog page disable
                                panelDisable.BackColor = Color.Gray; // Disable page disable
                                panelDisable.BackColor = Color.Gray; // Disable page disable

                                this.btnRun.Enabled = false;
                                this.btnProg.Enabled = true;
                                this.btnDisable.Enabled = true;

                                this.tBarBtnMonitoring.Enabled = true;
							}
							break;
					}

                    // Three layouts follow. In the editable one, the rule list, single-rule panel
                    // and settings are all enabled. In the running one, the rule list is enabled
                    // and the settings are locked. In the locked one, the rule panels are
                    // disabled, every rule picture and label is reset, and pBoxBaseGCLDisable is
                    // brought in front.
                    if (m_bCanConfig)
                    {
                        panelRule.Enabled = true;
                        panelSingle.Enabled = true;
                        panelRulerSetting.Enabled = true; // allow the settings to be changed

                        RefreshPanelSingle(m_IdxRule);

                        pictureBox_Status.Image = imageList1.Images[13];

                        pBoxBaseGCLDisable.Visible = false;
                    }
                    else if (m_GCL_Status == (int)AdamModbus.LogicStatus.Run)
                    {
                        panelRule.Enabled = true;
                        panelRulerSetting.Enabled = false;

                        RefreshPanelSingle(m_IdxRule);

                        pictureBox_Status.Image = imageList1.Images[12];

                        pBoxBaseGCLDisable.Visible = false;
                    }
                    else
                    {
                        panelRule.Enabled = false;
                        panelSingle.Enabled = false;

                        panelRulerSetting.Enabled = true; // allow the settings to be changed

                        pictureBox_Status.Image = imageList1.Images[2];

                        // pBoxRuleAll and labRule_All are walked with the same index, so
                        // labRule_All must be at least as long as pBoxRuleAll.
                        for (int k = 0; k < pBoxRuleAll.Length; k++)
                        {
                            pBoxRuleAll[k].Image = imgList_Rule.Images[4];
                            labRule_All[k].BackColor = Color.WhiteSmoke;
                        }

                        this.pBoxBaseGCLDisable.Visible = true;
                        this.pBoxBaseGCLDisable.BringToFront();
                    }
				}
				else
				{
					// When the status cannot be read, the form falls back to the same editable
					// layout and invalid-project message as the RuleUpdate case.
					panelRun.BackColor = Color.Gray; // Run page disable
                    panelProg.BackColor = Color.Lime; // Prog page Enable
					panelDisable.BackColor = Color.Gray; // Disable page disable

                    m_bCanConfig = true;

                    this.btnRun.Enabled = true;
                    this.btnProg.Enabled = false;
                    this.btnDisable.Enabled = true;

                    this.tBarBtnEnable.Enabled = false;
                    this.tBarBtnDisable.Enabled = true;
                    this.tBarBtnIPtable.Enabled = true;
                    this.tBarBtnDownloadProj.Enabled = true;

                    MessageBox.Show("There is an invalid project in the module!\n" + 
                        "Please download a new project again.", 
                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // m_bCanConfig was set true just above, so this block runs each time this
                    // fallback is taken and produces the editable panel layout.
                    if (m_bCanConfig)
                    {
                        panelRule.Enabled = true;
                        panelSingle.Enabled = true;
                        panelRulerSetting.Enabled = true; // allow the settings to be changed

                        RefreshPanelSingle(m_IdxRule);

                        pictureBox_Status.Image = imageList1.Images[13];

                        pBoxBaseGCLDisable.Visible = false;
                    }
				}

			}
			catch (Exception ex)
			{
				MessageBox.Show("Failed to refresh configuration.\n" + ex.Message, 
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

        // Project Upload
        private void ProjectUpload()
        {
            // The transfer dialog is constructed with true in this direction and false in
            // ProjectDownload. It shares adamUDP, m_Rules and m_byIPs by ref, so it can replace
            // the form's own arrays. Only an OK result clears m_bIsModified; on any other result
            // the flag keeps its value, but the refresh steps below run either way.
            FormAdam5000TCP_GCL_Download TmpFormGCL_Download = new FormAdam5000TCP_GCL_Download(
                true, ref adamUDP, ref m_Rules, ref m_byIPs);
            
            if (TmpFormGCL_Download.ShowDialog() == DialogResult.OK)            
                m_bIsModified = false;

            RefreshConfiguration();

            // 讀回規則後，更新亮燈圖示，及檢查目前設定有無錯誤
            RefreshPicBoxRules();
            // RefreshPicBoxRules and CheckAllRuleConfig run regardless of the dialog's result, so
            // the rule lights and error checks reflect whatever m_Rules holds after the dialog
            // closes and the status refresh.
            CheckAllRuleConfig();
        }

        // Project Download
        private void ProjectDownload()
        {
            // Unlike ProjectUpload, this does not redraw rule pictures or re-run the rule checks
            // afterwards; the rule-check gate is applied in the toolbar handler before this is
            // called.
            FormAdam5000TCP_GCL_Download TmpFormGCL_Download = new FormAdam5000TCP_GCL_Download(
                false, ref adamUDP, ref m_Rules, ref m_byIPs);
            
            if (TmpFormGCL_Download.ShowDialog() == DialogResult.OK)            
                m_bIsModified = false;

            RefreshConfiguration();
        }

        // Monitoring
        private void Monitoring()
        {            
            // The Pushed state of the Monitoring toolbar button is the on/off flag.
            // RefreshConfiguration clears Pushed and stops timer1 together, so the two stay
            // consistent with this method.
            if (this.tBarBtnMonitoring.Pushed) // Stop
            {
                this.tBarBtnMonitoring.Pushed = false;
                this.tBarBtnMonitoring.ToolTipText = "Run Monitoring";
                ShowAllMonitorInfo(false);
                timer1.Enabled = false;
            }
            else // Monitoring
            {
                this.tBarBtnMonitoring.Pushed = true;
                this.tBarBtnMonitoring.ToolTipText = "Stop Monitoring";

                // Only the three input value and scaled labels are made visible at start;
                // ShowAllMonitorInfo is not called with true here.
                for (int i = 0; i < 3; i++)
                {
                    labInput_All[i].Visible = true;
                    labInputS_All[i].Visible = true;
                }

                // The failure and scan counters and m_TimerStage restart at zero on each start, so
                // a new session does not inherit values from the previous one.
                m_iFailCount = 0;
                m_iScanCount = 0;
                m_TimerStage = 0;

                // 確認是否有Connect；如沒有則在程式一開始Reconnect
                if (!adamModbus.Connected)
                {
                    // Reconnects with the IP the Modbus object already reports, over TCP. Success
                    // appends a note to the status bar, while a failed reconnect is not reported
                    // here and the timer is started anyway.
                    if (adamModbus.Connect(Advantech.Adam.AdamType.Adam5000TCP,
                        adamModbus.GetIP(), System.Net.Sockets.ProtocolType.Tcp))
                        this.m_statusBarMain.Items[2].Text +=
                            "adamModbus Reconnect()";
                }

                timer1.Enabled = true;

            }
        }

        // Refresh Ao Input Channel Single Channel: All Input
        private void RefreshAoSingleChannel(int i_iIndex, ref Label labCh, float fValue,
            Adam5000Type i_adam5000Type, byte[] byAoRange)
        {
            // Formats one output channel's engineering value with the decimal format and unit that
            // AnalogOutput reports for this module type and the channel's range byte. i_iIndex
            // selects the range entry, and the caller passes the value for the same channel. labCh
            // is passed by ref but only its Text is set.
            string strFloatFormat = AnalogOutput.GetFloatFormat(i_adam5000Type, byAoRange[i_iIndex]);
            labCh.Text = fValue.ToString(strFloatFormat) + " " +
                AnalogOutput.GetUnitName(i_adam5000Type, byAoRange[i_iIndex]);

        }

        // Refresh Ai Input Channel Single Channel: All Input
        private void RefreshAiSingleChannel(int i_iIndex, ref Label labCh, float fValue,
            Adam5000Type i_adam5000Type, byte[] byAiRange, bool[] bChEnabled)
        {
            // Works like the output version but is gated on bChEnabled: a disabled channel shows
            // "Disable" without its range being looked up. The caller already checks Ch_Enabled
            // before calling, so in that path only the enabled branch is reached.
            if (bChEnabled[i_iIndex])
            {
                string strFloatFormat = AnalogInput.GetFloatFormat(i_adam5000Type, byAiRange[i_iIndex]);
                labCh.Text = fValue.ToString(strFloatFormat) + " " +
                    AnalogInput.GetUnitName(i_adam5000Type, byAiRange[i_iIndex]);
            }
            else
            {
                labCh.Text = "Disable";
            }
        }

        // Refresh Input Value
        private bool RefreshInputValue()
        {
            // Reads and displays the live values of the three inputs of the rule at m_IdxRule, in
            // three phases. It first flags which input kinds are present, then reads each kind
            // from its slot over Modbus, then writes each input's label. Every per-input array
            // slot starts null and is filled only by a successful read, so a failed read shows
            // later as "Fail" while a message is appended to the status bar. Every path that
            // finishes returns true.
            int i = 0;
            int j = 0;
            // Each outer array has one slot per rule input i, from 0 to 2. iAi_Values[i] holds the
            // raw registers of whatever analog or counter input sits at i, and the display phase
            // reuses them for scaling.
            int[][] iAi_Values = new int[3][];
            bool[][] bDi_Values = new bool[3][];   // for Di and Do channel
            bool[][] bDo_Values = new bool[3][];   // for Di and Do channel
            float[][] fAi_Value = new float[3][];
            float[][] fAo_Value = new float[3][];
            uint[][] uiCNT_Value = new uint[3][];   // for GCNT1:GCNT3
            float fTemp, fTemp2, fTempS2;
            int iIdx;
            double[] Timer_Counter_Bank = new double[3];
            double[] GCNT_Bank = new double[3];
            bool[] Aux_Bank = null;
            uint[] Timer_Counter_Value = null;
            // End
            bool hasInputDi = false;
            bool hasInputDo = false;
            bool hasInputAi = false;
            bool hasInputAo = false;
            bool hasInputCNT = false;
            bool hasInputTimerCounter = false;
            // Initial
            i = 0;

            // Several inputs may share a kind; the flags only let the read loops below be skipped
            // for kinds the rule does not use.
            for (; i < 3; i++)
            {
                if (m_Rules[m_IdxRule].byInputType[i] == (int)RuleEventType.GclDiInput)
                {
                    hasInputDi = true;
                }

                if (m_Rules[m_IdxRule].byInputType[i] == (int)RuleEventType.GclDoInput)
                {
                    hasInputDo = true;
                }

                if (m_Rules[m_IdxRule].byInputType[i] == (int)RuleEventType.AiInput)
                {
                    hasInputAi = true;
                }

                if (m_Rules[m_IdxRule].byInputType[i] == (int)RuleEventType.AoInput)
                {
                    hasInputAo = true;
                }

                if (m_Rules[m_IdxRule].byInputType[i] == (int)RuleEventType.UpCounterInput)
                {
                    hasInputCNT = true;
                }

                if (m_Rules[m_IdxRule].byInputType[i] == (int)RuleEventType.GclTimerInput ||
                    m_Rules[m_IdxRule].byInputType[i] == (int)RuleEventType.GclAuxInput)
                {
                    hasInputTimerCounter = true;
                }
            }


            // Check Timer_Counter fail
            if (hasInputTimerCounter && (!GetLogicProgressItem(out Aux_Bank, out Timer_Counter_Value)))
            {
                this.m_statusBarMain.Items[2].Text +=
                    "GetLogicProgressItem(Aux_Timer_Counter) failed;";
            }
            
            //  Start Input Di
            if (hasInputDi)
            {
                i = 0;

                for (; i < 3; i++)
                {
                    if (m_Rules[m_IdxRule].byInputType[i] == (int)RuleEventType.GclDiInput)
                    {
                        // The slot's start address carries a Modbus type digit. Above 30000 and
                        // below 50000 it is read as a register; below 20000 it is read as coils.
                        // Any other value is not read, leaving bDi_Values[i] null.
                        int iBaseAddr = m_SlotDetailList[m_Rules[m_IdxRule].byInputSlot[i]].StartModbusAddr;
                        int iDi_Counts = m_SlotDetailList[m_Rules[m_IdxRule].byInputSlot[i]].Di_Total;
                        int iDo_Counts = m_SlotDetailList[m_Rules[m_IdxRule].byInputSlot[i]].Do_Total;

                        if (iBaseAddr > 30000 && iBaseAddr < 50000)
                        {
                            // Clear off the "Type" digits
                            int iOffset = iBaseAddr % 10000;
                            // Example: a start address of 40005 gives offset 5 (40005 % 10000).
                            // Only one register is read, so at most 16 channel bits are available.
                            int[] byTemp = null;

                            // iValue[0]: bit0,1,2(D0), 3,4,5(D1), 6,7,8(D2), 9,10,11(D3) 
                            if (adamModbus.Modbus().ReadHoldingRegs(iOffset, 1, out byTemp))
                            {
                                bDi_Values[i] = new bool[iDi_Counts];
                                for (int k = 0; k < iDi_Counts; k++)
                                {
                                    // Within the register the DO bits come first and the DI bits
                                    // follow, so DI channel k sits at bit iDo_Counts + k; for
                                    // example, with 4 DO channels, DI channel 2 is bit 6.
                                    bDi_Values[i][k] = Convert.ToBoolean((byTemp[0] >> (iDo_Counts + k)) & 1);
                                }
                            }
                        }
                        else if (iBaseAddr < 20000) // 0xxxx:Read Input status
                        {
                            // 1. 若是解DI的模組，必須跳過16 offset
                            // 2. 若是解DO的模組，不用特別去做 +16 offset
                            iBaseAddr += iDo_Counts;
                            // iValue[i]: Channel n status
                            if ((adamModbus.Modbus().ReadCoilStatus(iBaseAddr, iDi_Counts, out bDi_Values[i])) == false)
                            {
                                // The failure is only appended to the status text; the display
                                // phase decides between a value and "Fail" by whether
                                // bDi_Values[i] is null.
                                this.m_statusBarMain.Items[2].Text +=
                                    "ReadCoilStatus(DI) failed;";
                            }
                        }
                    }
                }

            } // End Input Di


            // Start Input Do
            if (hasInputDo)
            {
                i = 0;

                for (; i < 3; i++)
                {
                    if (m_Rules[m_IdxRule].byInputType[i] == (int)RuleEventType.GclDoInput) // 0xxxx:Read Input status
                    {
                        int iBaseAddr = m_SlotDetailList[m_Rules[m_IdxRule].byInputSlot[i]].StartModbusAddr;
                        int iDo_Counts = m_SlotDetailList[m_Rules[m_IdxRule].byInputSlot[i]].Do_Total;

                        if (iBaseAddr > 30000 && iBaseAddr < 50000)
                        {
                            // Clear off the "Type" digits
                            int iOffset = iBaseAddr % 10000;
                            int[] byTemp = null;

                            // iValue[0]: bit0,1,2(D0), 3,4,5(D1), 6,7,8(D2), 9,10,11(D3) 
                            if (adamModbus.Modbus().ReadHoldingRegs(iOffset, 1, out byTemp))
                            {
                                bDo_Values[i] = new bool[iDo_Counts];
                                for (int k = 0; k < iDo_Counts; k++)
                                {
                                    // For a DO input the channels start at bit 0 of the same
                                    // register, so for example DO channel 3 is bit 3.
                                    bDo_Values[i][k] = Convert.ToBoolean((byTemp[0] >> k) & 1);
                                }
                            }
                        }
                        else if (iBaseAddr < 20000) //0xxxx:Read Input status
                        {
                            // DO coils are read from the slot's start address without the DO-count
                            // shift applied on the DI path, because on a mixed module the DO coils
                            // come first.
                            if ((adamModbus.Modbus().ReadCoilStatus(iBaseAddr, iDo_Counts, out bDo_Values[i])) == false)
                            {
                                this.m_statusBarMain.Items[2].Text +=
                                    "ReadCoilStatus(DO) failed;";
                            }
                        }
                    }
                }

            } // End Input Do


            // Start Input Ai
            if (hasInputAi)
            {
                i = 0;

                for (; i < 3; i++)
                {
                    if (m_Rules[m_IdxRule].byInputType[i] == (int)RuleEventType.AiInput) // 3xxxx:Read Input Reg
                    {
                        // Analog inputs are read as input registers after the type digit is
                        // stripped, for example 30021 becomes 21, whichever range the start
                        // address is in.
                        int iBaseAddr = m_SlotDetailList[m_Rules[m_IdxRule].byInputSlot[i]].StartModbusAddr;
                        int iAi_Counts = m_SlotDetailList[m_Rules[m_IdxRule].byInputSlot[i]].Ai_Total;
                        byte[] byAi_Ranges = m_SlotDetailList[m_Rules[m_IdxRule].byInputSlot[i]].Analog_Range;

                        // Clear off the "Type" digits
                        iBaseAddr = iBaseAddr % 10000;

                        // reading Input Reg should use Modbus Fnc. No.:04
                        if (adamModbus.Modbus().ReadInputRegs(iBaseAddr, iAi_Counts, out iAi_Values[i]))
                        {
                            // Raw counts are converted to engineering units per channel using that
                            // channel's range byte, so Analog_Range must have at least iAi_Counts
                            // entries.
                            fAi_Value[i] = new float[iAi_Counts];
                            j = 0;

                            for (; j < iAi_Counts; j++)
                            {
                                // unit: mA or V etc..
                                fAi_Value[i][j] = AnalogInput.GetScaledValue(
                                    m_SlotDetailList[m_Rules[m_IdxRule].byInputSlot[i]].GetAdam5000Type(),
                                    byAi_Ranges[j], iAi_Values[i][j]);
                            }
                        }
                        else
                        {
                            m_statusBarMain.Items[2].Text +=
                                "ReadInputRegs(AI) failed;";
                        }
                    }
                }

            } // End Input Ai


            // Start Input Ao
            if (hasInputAo)
            {
                i = 0;

                for (; i < 3; i++)
                {
                    if (m_Rules[m_IdxRule].byInputType[i] == (int)RuleEventType.AoInput) // 3xxxx:Read Input Reg
                    {
                        int iBaseAddr = m_SlotDetailList[m_Rules[m_IdxRule].byInputSlot[i]].StartModbusAddr;
                        int iAo_Counts = m_SlotDetailList[m_Rules[m_IdxRule].byInputSlot[i]].Ao_Total;
                        byte[] byAo_Ranges = m_SlotDetailList[m_Rules[m_IdxRule].byInputSlot[i]].Analog_Range;

                        // Clear off the "Type" digits
                        iBaseAddr = iBaseAddr % 10000;

                        // reading Input Reg should use Modbus Fnc. No.:04
                        // 同時讀取是為了得到register的值，來轉換為實際單位的值(e.g.100mA,4095 => 5mA)！
                        if (adamModbus.Modbus().ReadInputRegs(iBaseAddr, iAo_Counts, out iAi_Values[i]))
                        {
                            // Output readbacks use AnalogOutput scaling but keep their raw
                            // registers in iAi_Values[i], which the display phase also reads for
                            // the scaled output value.
                            fAo_Value[i] = new float[iAo_Counts];
                            j = 0;

                            for (; j < iAo_Counts; j++)
                            {
                                // unit: mA or V etc..
                                fAo_Value[i][j] = AnalogOutput.GetScaledValue(
                                    m_SlotDetailList[m_Rules[m_IdxRule].byInputSlot[i]].GetAdam5000Type(),
                                    byAo_Ranges[j], iAi_Values[i][j]);
                            }
                        }
                        else
                        {
                            m_statusBarMain.Items[2].Text +=
                                "ReadInputRegs(AO) failed;";
                        }
                    }
                }

            } // End Input Ao

            // Start Input CNT
            if (hasInputCNT)
            {
                i = 0;

                for (; i < 3; i++)
                {
                    if (m_Rules[m_IdxRule].byInputType[i] == (int)RuleEventType.UpCounterInput) // 3xxxx:Read Input Reg
                    {
                        int iBaseAddr = m_SlotDetailList[m_Rules[m_IdxRule].byInputSlot[i]].StartModbusAddr;
                        int iCNT_Counts = m_SlotDetailList[m_Rules[m_IdxRule].byInputSlot[i]].Cnt_Total;
                        // 1 UpDown-Counter uses two modbus Regs
                        int iCNT_Regs = iCNT_Counts * 2;

                        // Clear off the "Type" digits
                        iBaseAddr = iBaseAddr % 10000;

                        // reading Input Reg should use Modbus Fnc. No.:04
                        if (adamModbus.Modbus().ReadInputRegs(iBaseAddr, iCNT_Regs, out iAi_Values[i]))
                        {
                            // Each counter takes two registers, low word first: for counter j,
                            // index 2j is the low word and 2j+1 the high word, so iCNT_Regs
                            // registers are read.
                            uiCNT_Value[i] = new uint[iCNT_Counts];
                            j = 0;

                            for (; j < iCNT_Counts; j++)
                            {
                                int msw, lsw;    // most significant word & least            
                                // roof up base modbus addr
                                int iAddr = j * 2;
                                lsw = iAi_Values[i][iAddr];
                                msw = iAi_Values[i][iAddr + 1];
                                // Example: a low word of 10 and a high word of 1 give 1 * 65536 +
                                // 10 = 65546.
                                uiCNT_Value[i][j] = (uint)(msw * 65536 + lsw);
                            }
                        }
                        else
                        {
                            this.m_statusBarMain.Items[2].Text +=
                                "ReadInputRegs(CNT) failed;";
                        }
                    }
                }
            } // End Input CNT


            // Start Display Input
            i = 0;
            for (; i < 3; i++)
            {
                // The order of checks matters. Timer, aux and counter inputs are shown whatever
                // the operation type, while other inputs are shown only when the rule detail's
                // operation is ReachSetPoint. Any other case blanks both labels.
                RuleDetailsClass ruleDetails = m_Rules[m_IdxRule].ruleDetails[i];

                // timer values
                if (m_Rules[m_IdxRule].byInputType[i] == (int)RuleEventType.GclTimerInput)
                {
                    // byInputIdxCh picks the index into the timer bank here; it is range-checked
                    // against the bank length, and an index past the end shows "Fail".
                    iIdx = m_Rules[m_IdxRule].byInputIdxCh[i];

                    if (Timer_Counter_Value != null)
                    {
                        if (iIdx < Timer_Counter_Value.Length)
                        {
                            // The count is divided by 100 before display; for example, a count of
                            // 250 shows as "2.5(s)".
                            labInput_All[i].Text = Convert.ToString(Convert.ToSingle(Timer_Counter_Value[iIdx]) / 100);
                            labInput_All[i].Text += "(s)";
                        }
                        else
                        {
                            labInput_All[i].Text = "Fail";
                        }
                    }
                    else
                    {
                        labInput_All[i].Text = "Fail";
                    }
                }
                // aux status
                else if (m_Rules[m_IdxRule].byInputType[i] == (int)RuleEventType.GclAuxInput)
                {
                    iIdx = m_Rules[m_IdxRule].byInputIdxCh[i];
                    if (Aux_Bank != null)
                    {
                        if (iIdx < Aux_Bank.Length)
                        {
                            if (Aux_Bank[iIdx] == true)
                            {
                                labInput_All[i].Text = "True";
                            }
                            else
                            {
                                labInput_All[i].Text = "False";
                            }
                        }
                        else
                        {
                            labInput_All[i].Text = "Fail";
                        }
                    }
                    else
                    {
                        labInput_All[i].Text = "Fail";
                    }
                }
                // fetch cnt values
                else if (m_Rules[m_IdxRule].byInputType[i] == (int)RuleEventType.UpCounterInput)
                {
                    iIdx = m_Rules[m_IdxRule].byInputIdxCh[i];
                    // uiCNT_Value[i] is still null when this input's counter read failed, which
                    // shows "Fail" rather than a stale value.
                    if (uiCNT_Value[i] != null)
                    {
                        if (iIdx < uiCNT_Value[i].Length)
                        {
                            labInput_All[i].Text = uiCNT_Value[i][iIdx].ToString();
                        }
                        else
                        {
                            labInput_All[i].Text = "Fail";
                        }
                    }
                    else
                    {
                        labInput_All[i].Text = "Fail";
                    }
                }
                else if (ruleDetails.byOperationType == (int)RuleOperationType.ReachSetPoint)
                {
                    // Digital versus analog is decided from the slot's channel totals, not from
                    // the input type. A slot with no AI and no AO channels takes the digital path,
                    // which also blanks the scaled label.
                    iIdx = m_Rules[m_IdxRule].byInputIdxCh[i];

                    // digital(DIO) module has no Ai_Total nad Ao_Total
                    if ((m_SlotDetailList[m_Rules[m_IdxRule].byInputSlot[i]].Ai_Total == 0) &&
                    m_SlotDetailList[m_Rules[m_IdxRule].byInputSlot[i]].Ao_Total == 0)
                    {
                        if (m_Rules[m_IdxRule].byInputType[i] == (int)RuleEventType.GclDiInput)
                        {
                            if (bDi_Values[i] != null)
                            {
                                if (bDi_Values[i][iIdx] == true)
                                {
                                    labInput_All[i].Text = "True";
                                }
                                else
                                {
                                    labInput_All[i].Text = "False";
                                }
                            }
                            else
                            {
                                labInput_All[i].Text = "Fail";
                            }
                        }
                        else if (m_Rules[m_IdxRule].byInputType[i] == (int)RuleEventType.GclDoInput)
                        {
                            if (bDo_Values[i] != null)
                            {
                                if (bDo_Values[i][iIdx] == true)
                                {
                                    labInput_All[i].Text = "True";
                                }
                                else
                                {
                                    labInput_All[i].Text = "False";
                                }
                            }
                            else
                            {
                                labInput_All[i].Text = "Fail";
                            }
                        }
                        else if (m_Rules[m_IdxRule].byInputType[i] == (int)RuleEventType.GclCounterInput)
                        {
                            labInput_All[i].Text = Timer_Counter_Bank[i].ToString();
                        }
                        else if (m_Rules[m_IdxRule].byInputType[i] == (int)RuleEventType.GcntInput)
                        {
                            labInput_All[i].Text = GCNT_Bank[i].ToString();
                        }
                        else
                        {
                            labInput_All[i].Text = "";
                        }
                        labInputS_All[i].Text = "";
                    }
                    else // analog module uses 16 bits register to express values
                    {
                        // The full-scale raw count starts at 16 bits and is narrowed to 12 bits
                        // for the module types named in the comments below.
                        uint uiMaxValue = 0xFFFF; // 65535

                        // Ai
                        if (m_Rules[m_IdxRule].byInputType[i] == (int)RuleEventType.AiInput)
                        {
                            if (fAi_Value[i] != null)
                            {
                                // only work when selected channel were enabled
                                if (m_SlotDetailList[m_Rules[m_IdxRule].byInputSlot[i]].Ch_Enabled[iIdx])
                                {
                                    if (m_Rules[m_IdxRule].byInputType[i] == (int)RuleEventType.AiInput)
                                    {
                                        RefreshAiSingleChannel(iIdx, ref labInput_All[i], fAi_Value[i][iIdx],
                                            m_SlotDetailList[m_Rules[m_IdxRule].byInputSlot[i]].GetAdam5000Type(),
                                            m_SlotDetailList[m_Rules[m_IdxRule].byInputSlot[i]].Analog_Range,
                                            m_SlotDetailList[m_Rules[m_IdxRule].byInputSlot[i]].Ch_Enabled);

                                        // calc. and refresh scalings values.
                                        fTemp = ruleDetails.Get_ScalingsF(0);
                                        // The low and high ends of the scaled range are the rule's
                                        // two scaling values. When both are 0, no scaled value is
                                        // shown.
                                        fTemp2 = ruleDetails.Get_ScalingsF(1);

                                        if (fTemp == 0 && fTemp2 == 0)
                                        {
                                            labInputS_All[i].Text = "";
                                        }
                                        else
                                        {
                                            // 4095   for 5017/5018/5019/5017P/5018P
                                            // 65535   for 5013/5015/5017H/5017FH/5017L/5018L/5018H/5017UF/5018F/5018F8/5018R/5018H/5018M/5069
                                            if (m_SlotDetailList[m_Rules[m_IdxRule].byInputSlot[i]].GetAdam5000Type() ==
                                                Adam5000Type.Adam5017 || m_SlotDetailList[m_Rules[m_IdxRule].byInputSlot[i]].GetAdam5000Type()
                                                == Adam5000Type.Adam5017P)
                                            {
                                                uiMaxValue = 0xFFF; //4095
                                            }
                                            else
                                            {
                                                uiMaxValue = 0xFFFF; //65535
                                            }

                                            // The raw count is mapped linearly from 0..uiMaxValue
                                            // onto low..high. For example, low 0, high 100 and raw
                                            // 2048 on a 4095-count module give 0 + 2048 * 100 /
                                            // 4095 ≈ 50.012, displayed as "50.012".
                                            fTempS2 = fTemp + Convert.ToSingle(iAi_Values[i][iIdx] * (fTemp2 - fTemp) /
                                                (float)uiMaxValue);

                                            labInputS_All[i].Text = fTempS2.ToString("0.000");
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

                        // Ao
                        else if (m_Rules[m_IdxRule].byInputType[i] == (int)RuleEventType.AoInput)
                        {
                            if (fAo_Value[i] != null)
                            {
                                // Unlike the analog input branch, there is no channel-enabled
                                // check before an output value is displayed.
                                RefreshAoSingleChannel(iIdx, ref labInput_All[i], fAo_Value[i][iIdx],
                                    m_SlotDetailList[m_Rules[m_IdxRule].byInputSlot[i]].GetAdam5000Type(),
                                    m_SlotDetailList[m_Rules[m_IdxRule].byInputSlot[i]].Analog_Range);

                                // calc. and refresh scalings values.
                                fTemp = ruleDetails.Get_ScalingsF(0);
                                fTemp2 = ruleDetails.Get_ScalingsF(1);

                                if (fTemp == 0 && fTemp2 == 0)
                                {
                                    labInputS_All[i].Text = "";
                                }
                                else
                                {
                                    // 4095   for 5024
                                    // 65535   for 5028
                                    if (m_SlotDetailList[m_Rules[m_IdxRule].byInputSlot[i]].GetAdam5000Type()
                                        == Adam5000Type.Adam5024)
                                    {
                                        uiMaxValue = 0xFFF; //4095
                                    }
                                    else
                                    {
                                        uiMaxValue = 0xFFFF; //65535
                                    }

                                    // This uses the same linear mapping as for inputs. For
                                    // example, low 4, high 20 and raw 65535 on a 16-bit module
                                    // give 4 + 65535 * 16 / 65535 = 20.
                                    fTempS2 = fTemp + Convert.ToSingle(iAi_Values[i][iIdx] * (fTemp2 - fTemp) / (float)uiMaxValue);

                                    labInputS_All[i].Text = fTempS2.ToString("0.000");
                                }
                            }
                            else
                            {
                                labInput_All[i].Text = "Fail";
                                labInputS_All[i].Text = "";
                            }
                        }
                        // Di
                        else if (m_Rules[m_IdxRule].byInputType[i] == (int)RuleEventType.GclDiInput)
                        {
                            // Di and Do inputs on a slot that also has analog channels end up here
                            // and are shown as in the digital branch, but labInputS_All[i] is left
                            // unchanged.
                            if (bDi_Values[i] != null)
                            {
                                if (bDi_Values[i][iIdx] == true)
                                {
                                    labInput_All[i].Text = "True";
                                }
                                else
                                {
                                    labInput_All[i].Text = "False";
                                }
                            }
                            else
                            {
                                labInput_All[i].Text = "Fail";
                            }
                        }

                        // Do
                        else if (m_Rules[m_IdxRule].byInputType[i] == (int)RuleEventType.GclDoInput)
                        {
                            if (bDo_Values[i] != null)
                            {
                                if (bDo_Values[i][iIdx] == true)
                                {
                                    labInput_All[i].Text = "True";
                                }
                                else
                                {
                                    labInput_All[i].Text = "False";
                                }
                            }
                            else
                            {
                                labInput_All[i].Text = "Fail";
                            }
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
            } // End Start Display Input

            return true;
        }

        // Refresh Monitoring: Polling Status
        private bool RefreshMonitoring_Polling()
        {
            // Compares logic-progress status between consecutive polls. Before reading, it copies
            // the previous change counters and status bits into local arrays, because
            // GetLogicProgressStatus then replaces m_bStatus and m_byStatusChangeNum through out
            // parameters. On the first poll both are null, so no comparison happens and the new
            // values are only stored. Returns true when the status read and RefreshInputValue both
            // succeed.
            try
            {
                int i = 0;
                byte[] byProcessChangeNum = null;
                bool[][] bProcessBA = null;

                if (m_bStatus != null && m_byStatusChangeNum != null)
                {
                    // The copies are separate arrays, so the comparison below works from the
                    // values as they stood before this poll.
                    byProcessChangeNum = new byte[m_byStatusChangeNum.Length];
                    Array.Copy(m_byStatusChangeNum, 0, byProcessChangeNum, 0, m_byStatusChangeNum.Length);

                    // Each rule's status is 8 bits, the width GetLogicProgressStatus produces, so
                    // exactly 8 values are copied per entry.
                    bProcessBA = new bool[m_byStatusChangeNum.Length][];
                    for (i = 0; i < m_byStatusChangeNum.Length; i++)
                    {
                        bProcessBA[i] = new bool[8];
                    }
                    for (i = 0; i < m_byStatusChangeNum.Length; i++)
                    {
                        Array.Copy(m_bStatus[i], 0, bProcessBA[i], 0, 8);
                    }

                    // m_iStatusChange is created once, on the first poll that finds a previous
                    // snapshot of 32 entries, and is then kept for later polls.
                    if (m_iStatusChange == null && m_byStatusChangeNum.Length == 32)
                    {
                        m_iStatusChange = new int[m_byStatusChangeNum.Length];
                    }
                }

                // get new values
                if (GetLogicProgressStatus(out m_bStatus, out m_byStatusChangeNum) &&
                    RefreshInputValue())
                {
                    // The comparison runs only when both a previous snapshot and a fresh reading
                    // exist. Its length comes from m_iStatusChange, so the previous and new arrays
                    // are indexed up to that many entries.
                    if (m_bStatus != null && m_byStatusChangeNum != null &&
                        bProcessBA != null && byProcessChangeNum != null)
                    {
                        // A rule whose change counter moved gets a code from its previous and new
                        // bit groups: bits 0-2 are group 0, bit 3 is group 1 and bits 4-6 are
                        // group 2, tested in that order. The code is 3 * previous group + new
                        // group + 1. For example, previous bit 3 set and new bit 5 set give 3 * 1
                        // + 2 + 1 = 6. Code 10 is used when either side has none of bits 0-6 set.
                        for (i = 0; i < m_iStatusChange.Length; i++)
                        {
                            // if has changed
                            if ((byProcessChangeNum[i] - m_byStatusChangeNum[i]) != 0)
                            {
                                // red
                                if ((bProcessBA[i][0] == true) || (bProcessBA[i][1] == true) || (bProcessBA[i][2] == true))
                                {
                                    if (m_bStatus[i][0] == true || m_bStatus[i][1] == true || m_bStatus[i][2] == true)
                                    {
                                        m_iStatusChange[i] = 1;
                                    }
                                    else if (m_bStatus[i][3] == true)
                                    {
                                        m_iStatusChange[i] = 2;
                                    }
                                    else if (m_bStatus[i][4] == true || m_bStatus[i][5] == true || m_bStatus[i][6] == true)
                                    {
                                        m_iStatusChange[i] = 3;
                                    }
                                    else
                                    {
                                        m_iStatusChange[i] = 10; //black
                                    }
                                }
                                    // green
                                else if (bProcessBA[i][3] == true)
                                {
                                    if (m_bStatus[i][0] == true || m_bStatus[i][1] == true || m_bStatus[i][2] == true)
                                    {
                                        m_iStatusChange[i] = 4;
                                    }
                                    else if (m_bStatus[i][3] == true)
                                    {
                                        m_iStatusChange[i] = 5;
                                    }
                                    else if (m_bStatus[i][4] == true || m_bStatus[i][5] == true || m_bStatus[i][6] == true)
                                    {
                                        m_iStatusChange[i] = 6;
                                    }
                                    else
                                    {
                                        m_iStatusChange[i] = 10; //black
                                    }
                                }
                                    // yellow
                                else if ((bProcessBA[i][4] == true) || (bProcessBA[i][5] == true) || (bProcessBA[i][6] == true))
                                {
                                    if (m_bStatus[i][0] == true || m_bStatus[i][1] == true || m_bStatus[i][2] == true)
                                    {
                                        m_iStatusChange[i] = 7;
                                    }
                                    else if (m_bStatus[i][3] == true)
                                    {
                                        m_iStatusChange[i] = 8;
                                    }
                                    else if (m_bStatus[i][4] == true || m_bStatus[i][5] == true || m_bStatus[i][6] == true)
                                    {
                                        m_iStatusChange[i] = 9;
                                    }
                                    else
                                    {
                                        m_iStatusChange[i] = 10; //black
                                    }
                                }
                                else
                                {
                                    m_iStatusChange[i] = 10; //black
                                }
                            }
                            else
                            {
                                // An unchanged counter gives 0 even if the status bits differ,
                                // since only the counter difference is tested.
                                m_iStatusChange[i] = 0; // transparent
                            }

                        } // END Refresh Logic Progress Status
                    }

                    return true;
                }

                return false;
            }
            catch
            {
                // This is an assignment, not an append, so an exception replaces any failure
                // messages collected so far in the status text.
                m_statusBarMain.Items[2].Text = "RefreshMonitoring_RulesLight() failed";
                return false;
            }
        }

        // Show All Monitor Information
        private void ShowAllMonitorInfo(bool bShow)
        {
            // Toggles visibility of three fixed groups: 7 bullet pictures, 3 lights for each of 16
            // rules, and the 3 input value and scaled labels. The counts are fixed here, so those
            // arrays must be at least that large.
            int i = 0;

            // Show all buleets
            for (; i < 7; i++)
            {
                pBoxSLight_All[i].Visible = bShow;            
            }

            // Show all Rule lights
            i = 0;
            for (; i < 16; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    pBoxRL_All[i][j].Visible = bShow;                    
                }
            }

            // Show input info
            i = 0;
            for (; i < 3; i++)
            {
                labInput_All[i].Visible = bShow;
                labInputS_All[i].Visible = bShow;
            }            
        }

        // Convert Boolean Array of the Logic progress Status
        private bool GetLogicProgressStatus(out bool[][] o_bStatus, out byte[] o_byChangeNum)
        {
            // Wraps the byte-level overload and expands each status byte into 8 bools, most
            // significant bit first, so o_bStatus[i][0] is bit 7 and o_bStatus[i][7] is bit 0. For
            // example, a byte of 0x90 (1001 0000) gives true at positions 0 and 3 and false
            // elsewhere. Both outputs are null on failure, and o_byChangeNum comes straight from
            // the inner call.
            o_bStatus = null;
            o_byChangeNum = null;
            int i = 0;
            int j = 0;

            byte[] byStatus;

            if (GetLogicProgressStatus(out byStatus, out o_byChangeNum))
            {
                o_bStatus = new bool[byStatus.Length][];

                // static array size
                i = 0;
                for (; i < o_bStatus.Length; i++)
                {
                    o_bStatus[i] = new bool[8];
                }

                // process
                i = 0;
                for (; i < o_bStatus.Length; i++)
                {
                    j = 0;
                    for (; j < 8; j++)
                    {
                        // Shift binds tighter than &, so this evaluates as (byStatus[i] >> (7 -
                        // j)) & 1, a single bit converted to bool.
                        o_bStatus[i][j] = Convert.ToBoolean(byStatus[i] >> (7 - j) & 1);
                    }
                }

                return true;
            }
            return false;
        }

    }
}
