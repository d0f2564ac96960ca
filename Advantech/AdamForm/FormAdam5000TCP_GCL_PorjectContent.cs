/*
 * Shows a fixed set of GCL rules in a ten-column list view, one row per rule, and lets the user
 * save them to a .gcl binary file or load them from one. The constructor keeps references to the
 * caller's rule, address and note arrays. Loading writes into those same arrays, so the caller
 * sees the loaded content. RefreshConfiguration turns each rule into text through the GetStr
 * helpers; it runs when the form loads and again after each successful open. Closing returns
 * DialogResult.OK only if a file was loaded while the dialog was open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.IO;

using Advantech.Adam;
using Advantech.IOUserCtl;

namespace Advantech.AdamForm
{
	/// <summary>
	/// Summary description for FormAdam5000TCP_GCL_PorjectContent.
	/// </summary>
	public class FormAdam5000TCP_GCL_PorjectContent : System.Windows.Forms.Form
	{
        private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.ListView listViewProj;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.ColumnHeader columnHeader9;
		private System.Windows.Forms.ToolBarButton tBarBtnSave;
		private System.Windows.Forms.ToolBarButton tBarBtnOpen;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ToolBarButton tBarBtnOK;
        /// <summary>
        /// Required designer variable.
        /// </summary>
		private System.ComponentModel.IContainer components;

        /// <summary>
        /// Rule objects shared with the caller; each one fills one list row and is serialised in
        /// order by ProjectSave and ProjectOpen.
        /// </summary>
        private Adam5000TCP_RuleClass[] m_Rules;
        /// <summary>
        /// Per-slot module details, indexed by slot number, used only to find module type and
        /// analog range when formatting analog inputs.
        /// </summary>
        private SlotDetail[] m_SlotDetailList;
        /// <summary>
        /// Table of 4-byte IP addresses shared with the caller; an output whose byIdxIP is not 15
        /// uses that value as an index into this table.
        /// </summary>
        private byte[][] m_byIPs;
        /// <summary>
        /// One note per rule, shown in the last column and stored in fixed 300-byte slots in the
        /// file.
        /// </summary>
        private string[] m_strNotes;
        private System.Windows.Forms.ToolBarButton toolBarButton1;
        private ColumnHeader columnHeader10;
        /// <summary>
        /// Set only when ProjectOpen succeeds; ProjectOK reads it to decide whether to report OK to
        /// the caller.
        /// </summary>
        private bool m_bIsOpen;
        private Panel panelTool;
        private Panel panelUp;
        private Panel panelBtn;
        private Button btnOK;
        private Panel panelListView;
        /// <summary>
        /// Fixed byte size of each note slot in the file; both save and open use it to find where
        /// the address table starts.
        /// </summary>
        private const int GCL_NoteMaxSize = 300;

		/// <summary>
		/// The array lengths here fix the number of rows for the life of the form, because opening
		/// a file only overwrites array contents and never resizes them.
		/// </summary>
		public FormAdam5000TCP_GCL_PorjectContent(ref Adam5000TCP_RuleClass[] i_Rules, ref byte[][] i_byIPs, ref string[] i_strNotes, SlotDetail[] i_SlotDetailList)
		{
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // These are plain reference copies, so later element writes in ProjectOpen show up in
            // the caller's arrays.
            m_Rules = i_Rules;
            m_byIPs = i_byIPs;
            m_strNotes = i_strNotes;
            m_SlotDetailList = i_SlotDetailList;

            // Create the list view items & sub items.
            for (int i = 0; i < m_Rules.Length; i++)
            {
                // The first cell holds the 1-based rule number until RefreshConfiguration replaces
                // it with the marked form from GetStrRuleIdx.
                listViewProj.Items.Add(Convert.ToString(i + 1));
                // Nine extra sub-items make ten cells per row, matching the ten columns and the
                // indexes 0 to 9 that RefreshConfiguration writes.
                for (int j = 0; j < 9; j++)
                {
                    listViewProj.Items[i].SubItems.Add("");
                }
            }

            // A new dialog starts as "nothing loaded", so pressing Exit without opening a file
            // does not report OK.
            m_bIsOpen = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdam5000TCP_GCL_PorjectContent));
            this.toolBar1 = new System.Windows.Forms.ToolBar();
            this.tBarBtnSave = new System.Windows.Forms.ToolBarButton();
            this.tBarBtnOpen = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
            this.tBarBtnOK = new System.Windows.Forms.ToolBarButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panelTool = new System.Windows.Forms.Panel();
            this.panelUp = new System.Windows.Forms.Panel();
            this.panelBtn = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.listViewProj = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.panelListView = new System.Windows.Forms.Panel();
            this.panelTool.SuspendLayout();
            this.panelUp.SuspendLayout();
            this.panelBtn.SuspendLayout();
            this.panelListView.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolBar1
            // 
            this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tBarBtnSave,
            this.tBarBtnOpen,
            this.toolBarButton1,
            this.tBarBtnOK});
            this.toolBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolBar1.DropDownArrows = true;
            this.toolBar1.ImageList = this.imageList1;
            this.toolBar1.Location = new System.Drawing.Point(0, 0);
            this.toolBar1.Name = "toolBar1";
            this.toolBar1.ShowToolTips = true;
            this.toolBar1.Size = new System.Drawing.Size(112, 44);
            this.toolBar1.TabIndex = 1;
            this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
            // 
            // tBarBtnSave
            // 
            this.tBarBtnSave.ImageIndex = 1;
            this.tBarBtnSave.Name = "tBarBtnSave";
            // 
            // tBarBtnOpen
            // 
            this.tBarBtnOpen.ImageIndex = 0;
            this.tBarBtnOpen.Name = "tBarBtnOpen";
            // 
            // toolBarButton1
            // 
            this.toolBarButton1.Name = "toolBarButton1";
            this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tBarBtnOK
            // 
            this.tBarBtnOK.ImageIndex = 2;
            this.tBarBtnOK.Name = "tBarBtnOK";
            this.tBarBtnOK.Visible = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            // 
            // panelTool
            // 
            this.panelTool.Controls.Add(this.toolBar1);
            this.panelTool.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelTool.Location = new System.Drawing.Point(0, 0);
            this.panelTool.Name = "panelTool";
            this.panelTool.Size = new System.Drawing.Size(112, 48);
            this.panelTool.TabIndex = 3;
            // 
            // panelUp
            // 
            this.panelUp.Controls.Add(this.panelBtn);
            this.panelUp.Controls.Add(this.panelTool);
            this.panelUp.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelUp.Location = new System.Drawing.Point(0, 0);
            this.panelUp.Name = "panelUp";
            this.panelUp.Size = new System.Drawing.Size(864, 48);
            this.panelUp.TabIndex = 4;
            // 
            // panelBtn
            // 
            this.panelBtn.Controls.Add(this.btnOK);
            this.panelBtn.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelBtn.Location = new System.Drawing.Point(776, 0);
            this.panelBtn.Name = "panelBtn";
            this.panelBtn.Size = new System.Drawing.Size(88, 48);
            this.panelBtn.TabIndex = 4;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(8, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(64, 32);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "Exit";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // listViewProj
            // 
            this.listViewProj.BackColor = System.Drawing.Color.LemonChiffon;
            this.listViewProj.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10});
            this.listViewProj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewProj.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.listViewProj.FullRowSelect = true;
            this.listViewProj.GridLines = true;
            this.listViewProj.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewProj.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.listViewProj.Location = new System.Drawing.Point(0, 0);
            this.listViewProj.Name = "listViewProj";
            this.listViewProj.Size = new System.Drawing.Size(864, 477);
            this.listViewProj.TabIndex = 2;
            this.listViewProj.UseCompatibleStateImageBehavior = false;
            this.listViewProj.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Rule";
            this.columnHeader1.Width = 54;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Input1";
            this.columnHeader2.Width = 110;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Input2";
            this.columnHeader3.Width = 110;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Input3";
            this.columnHeader4.Width = 110;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Logic";
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Condition";
            this.columnHeader6.Width = 84;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Output1";
            this.columnHeader7.Width = 90;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Output2";
            this.columnHeader8.Width = 90;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Output3";
            this.columnHeader9.Width = 90;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Note";
            // 
            // panelListView
            // 
            this.panelListView.Controls.Add(this.listViewProj);
            this.panelListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelListView.Location = new System.Drawing.Point(0, 48);
            this.panelListView.Name = "panelListView";
            this.panelListView.Size = new System.Drawing.Size(864, 477);
            this.panelListView.TabIndex = 5;
            // 
            // FormAdam5000TCP_GCL_PorjectContent
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
            this.ClientSize = new System.Drawing.Size(864, 525);
            this.Controls.Add(this.panelListView);
            this.Controls.Add(this.panelUp);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAdam5000TCP_GCL_PorjectContent";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GCL Project Content";
            this.Load += new System.EventHandler(this.FormAdam5000TCP_GCL_PorjectContent_Load);
            this.panelTool.ResumeLayout(false);
            this.panelTool.PerformLayout();
            this.panelUp.ResumeLayout(false);
            this.panelBtn.ResumeLayout(false);
            this.panelListView.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        private void FormAdam5000TCP_GCL_PorjectContent_Load(object sender, System.EventArgs e)
        {
            // Text must be filled before the columns are adjusted so the widths can fit the real
            // content.
            RefreshConfiguration();
            ClassBasicFcn.AdjustListViewColumns(ref this.listViewProj);
        }

        // Refresh configuration on list view.
        private void RefreshConfiguration()
        {
            // Cell layout per row: 0 rule, 1 to 3 inputs, 4 logic, 5 condition, 6 to 8 outputs, 9
            // note.
            for (int idxRule = 0; idxRule < m_Rules.Length; idxRule++)
            {
                // An exception in any helper, for example a slot or channel index outside
                // m_SlotDetailList, is swallowed. That row keeps whatever cells were already set,
                // and the loop continues with the next rule.
                try
                {
                    // Assign value of rule index on list view.
                    listViewProj.Items[idxRule].SubItems[0].Text = GetStrRuleIdx(idxRule);

                    // Assign value of input on list view.
                    for (int idxInput = 0; idxInput < 3; idxInput++)
                    {
                        listViewProj.Items[idxRule].SubItems[1 + idxInput].Text = GetStrInput(idxRule, idxInput);
                    }
                    // Assign value of logic type on list view.
                    listViewProj.Items[idxRule].SubItems[4].Text = GetStrLogic(idxRule);
                    // Assign value of condition type on list view.
                    listViewProj.Items[idxRule].SubItems[5].Text = GetStrCondition(idxRule);
                    // Assign value of output on list view.
                    for (int idxOutput = 0; idxOutput < 3; idxOutput++)
                    {
                        listViewProj.Items[idxRule].SubItems[6 + idxOutput].Text = GetStrOutput(idxRule, idxOutput);
                    }
                    // Assign value of notes on list view
                    listViewProj.Items[idxRule].SubItems[9].Text = m_strNotes[idxRule];
                }
                catch { }
            }
        }

        // Get description of rule.
        private string GetStrRuleIdx(int idxRule)
        {
            // A nonzero iTimeUnit gives the "(O)" prefix and zero gives "(X)", so rule index 0 is
            // shown as "(O)1" or "(X)1".
            string strRuleIdx = "";
            if (m_Rules[idxRule].iTimeUnit != 0)
            {
                strRuleIdx = "(O)" + Convert.ToString(idxRule + 1);
            }
            else
            {
                strRuleIdx = "(X)" + Convert.ToString(idxRule + 1);
            }
            return strRuleIdx;
        }

        // Get description of input.
        private string GetStrInput(int idxRule, int idxInput)
        {
            // Builds text as "(S<slot>) <source><channel> <operator> <value>". For example, a DI
            // on slot 2, channel 5 with post-operation OFF reads "(S2) DI5 = False".
            string strInput = "";
            string strSlot = "(S" + m_Rules[idxRule].byInputSlot[idxInput].ToString() + ") ";
            byte type = m_Rules[idxRule].byInputType[idxInput];
            byte channel = m_Rules[idxRule].byInputIdxCh[idxInput];
            byte slot = m_Rules[idxRule].byInputSlot[idxInput];
            RuleDetailsClass detail = m_Rules[idxRule].ruleDetails[idxInput];
            // Starting value only; the analog branches set it to 4095 or 65535 before using it.
            UInt32 maxval = UInt16.MaxValue;
            // NOP
            if (type == (byte)RULE_INPUT_TYPE.NOP)
                strInput = strSlot + "NOP";
            else
            switch (type)
            {
                // DigitalInput , DigitalOutput , AuxiliaryFlag
                case (byte)RULE_INPUT_TYPE.DI:
                case (byte)RULE_INPUT_TYPE.DO:
                case (byte)RULE_INPUT_TYPE.AUX:
                    // 比対照 Digital status , OffOnStatus
                    if (type == (byte)RULE_INPUT_TYPE.DI)
                        strInput = strSlot + "DI" + channel.ToString();
                    else if (type == (byte)RULE_INPUT_TYPE.DO)
                        strInput = strSlot + "DO" + channel.ToString();
                    else
                        strInput = strSlot + "AuxFlag" + channel.ToString();

                    // Any post-operation value other than ON or OFF is shown as " = True", the
                    // same as ON.
                    if (detail.byPostOperationType == (byte)SCALING_TYPE_GCL.ON)
                    {
                        strInput += " = True";
                    }
                    else if (detail.byPostOperationType == (byte)SCALING_TYPE_GCL.OFF)
                    {
                        strInput += " = False";
                    }
                    else
                        strInput += " = True";
                    break;
                // DigitalCounter, Counter
                case (byte)RULE_INPUT_TYPE.DICOUNTER:
                case (byte)RULE_INPUT_TYPE.INTERNAL_COUNTER:
                    // 描述。
                    if (type == (byte)RULE_INPUT_TYPE.DICOUNTER)
                        strInput = strSlot + "DiCnt" + channel.ToString();
                    else
                        strInput = strSlot + "Cnt" + channel.ToString();
                    // 符号 Greater than, Less Than, Equal To
                    if (detail.byPostOperationType == (byte)SCALING_TYPE_GCL.GREATER_THAN)
                    {
                        // For counters, an unknown post-operation value falls back to the same "
                        // >= " shown for GREATER_THAN.
                        strInput += " >= ";
                    }
                    else if (detail.byPostOperationType == (byte)SCALING_TYPE_GCL.LESS_THAN)
                    {
                        strInput += " <= ";
                    }
                    else if (detail.byPostOperationType == (byte)SCALING_TYPE_GCL.IGNORE)
                    {
                        strInput += " = ";
                    }
                    else
                        strInput += " >= ";
                    // 比対值。
                    strInput += detail.iScalingResult.ToString();
                    // The raw stored count is printed as-is, without scaling.
                    break;
                // DigitalPulseScaler
                case (byte)RULE_INPUT_TYPE.DIPULSE:
                    // 描述
                    strInput = strSlot + "DiFreq" + channel.ToString();
                    // 符号 Greater than, Less Than, Equal To
                    if (detail.byPostOperationType == (byte)SCALING_TYPE_GCL.GREATER_THAN)
                    {
                        strInput += " >= ";
                    }
                    else if (detail.byPostOperationType == (byte)SCALING_TYPE_GCL.LESS_THAN)
                    {
                        strInput += " <= ";
                    }
                    else if (detail.byPostOperationType == (byte)SCALING_TYPE_GCL.IGNORE)
                    {
                        strInput += " = ";
                    }
                    else
                        strInput += " >= ";
                    // 比対值
                    strInput = strInput + Convert.ToString(detail.iScalingResult / 10) + "(Hz)";
                    // The stored value divided by 10 is shown with an "(Hz)" suffix.
                    break;
                // AnalogInput
                case (byte)RULE_INPUT_TYPE.AI:
                    // 描述
                    strInput = strSlot + "AI" + channel.ToString() + " ";
                    // The analog input value is shown either as a percent of full scale or
                    // converted into engineering units across a range.
                    float ai;
                    string strAi = string.Empty;

                    // Check Scaling value.
                    bool IsScaling = false;
                    float prebypass_h, prebypass_l;
                    // The module range is looked up before the percent check, so slot and channel
                    // must index valid entries even for percent results. Otherwise the exception
                    // is swallowed in RefreshConfiguration.
                    AnalogInput.GetRangeHighLow(this.m_SlotDetailList[slot].GetAdam5000Type(), this.m_SlotDetailList[slot].Analog_Range[channel], out prebypass_h, out prebypass_l);
                    float ScaleLow = detail.Get_ScalingsF(0); //input scaling
                    float ScaleHigh = detail.Get_ScalingsF(1);
                    // Scaling counts as set when either endpoint is nonzero; with both at zero,
                    // the module's own range is used and no "(S)" marker is added.
                    if (ScaleLow == 0 && ScaleHigh == 0)
                        IsScaling = false;
                    else
                        IsScaling = true;

                    // In percent mode the raw number is printed with no decimals plus " % FSR",
                    // and the range and scaling values are not used.
                    if (detail.byOperationType == (byte)SCALING_RESULT_GCL.PERCENT_RESULT)
                    {
                        ai = (float)Convert.ToUInt32(detail.iScalingResult);
                        strAi = ai.ToString("0") + " % FSR";
                    }
                    else
                    {
                        // Full scale value depends on module type.
                        if (m_SlotDetailList[slot].GetAdam5000Type() == Adam5000Type.Adam5017H || m_SlotDetailList[slot].GetAdam5000Type() == Adam5000Type.Adam5017UH)
                            maxval = 4095;
                        else
                            maxval = 65535;
                        // The value is low + raw * (high - low) / maxval. For example, with a
                        // range of 0 to 10, a raw value of 32768 and maxval 65535, the result is
                        // 5.00008, printed as "5.00".
                        if (IsScaling == false)
                            ai = prebypass_l + Convert.ToSingle(detail.iScalingResult * (prebypass_h - prebypass_l) / maxval);
                        else
                            ai = ScaleLow + Convert.ToSingle(detail.iScalingResult * (ScaleHigh - ScaleLow) / maxval);
                        strAi = ai.ToString("0.00");
                    }
                    // The "(S)" marker goes before the operator, giving text such as "(S1) AI0 (S)
                    // >= 5.00".
                    if (IsScaling) strInput += "(S)";

                    // 符号 Greater than, Less Than, Equal To
                    if (detail.byPostOperationType == (byte)SCALING_TYPE_GCL.GREATER_THAN)
                    {
                        strInput += " >= ";
                    }
                    else if (detail.byPostOperationType == (byte)SCALING_TYPE_GCL.LESS_THAN)
                    {
                        strInput += " <= ";
                    }
                    else if (detail.byPostOperationType == (byte)SCALING_TYPE_GCL.IGNORE)
                    {
                        strInput += " = ";
                    }
                    else
                        strInput += " >= ";
                    // 比対值
                    strInput += strAi;
                    break;
                // Same steps as the analog input case. The differences are that the range comes
                // from the output slot detail and that the full scale drops to 4095 only for
                // Adam5024.
                case (byte)RULE_INPUT_TYPE.AO:
                    // 描述
                    strInput = strSlot + "AO" + channel.ToString() + " ";
                    float ao;
                    string strAo = string.Empty;

                    // Check Scaling value.
                    bool IsScalingAo = false;
                    float prebypass_ho, prebypass_lo;
                    // This reuses the AnalogInput range lookup with the slot's module type and the
                    // channel's Analog_Range entry.
                    AnalogInput.GetRangeHighLow(this.m_SlotDetailList[slot].GetAdam5000Type(), this.m_SlotDetailList[slot].Analog_Range[channel], out prebypass_ho, out prebypass_lo);
                    float ScaleLowo = detail.Get_ScalingsF(0); //input scaling
                    float ScaleHigho = detail.Get_ScalingsF(1);
                    if (ScaleLowo == 0 && ScaleHigho == 0)
                        IsScalingAo = false;
                    else
                        IsScalingAo = true;

                    if (detail.byOperationType == (byte)SCALING_RESULT_GCL.PERCENT_RESULT)
                    {
                        ao = (float)Convert.ToUInt32(detail.iScalingResult);
                        strAo = ao.ToString("0") + " % FSR";
                    }
                    else
                    {
                        // Full scale value depends on module type.
                        if (this.m_SlotDetailList[slot].GetAdam5000Type() == Adam5000Type.Adam5024)
                            maxval = 4095;
                        else
                            maxval = 65535;
                        // The formula is the same linear mapping as for AI. For example, with
                        // scaling 0 to 100, raw 2048 and maxval 4095, the result is about 50.01.
                        if (IsScalingAo == false)
                            ao = prebypass_lo + Convert.ToSingle(detail.iScalingResult * (prebypass_ho - prebypass_lo) / maxval);
                        else
                            ao = ScaleLowo + Convert.ToSingle(detail.iScalingResult * (ScaleHigho - ScaleLowo) / maxval);
                        strAo = ao.ToString("0.00");
                    }
                    if (IsScalingAo) strInput += "(S)";

                    // 符号 Greater than, Less Than, Equal To
                    if (detail.byPostOperationType == (byte)SCALING_TYPE_GCL.GREATER_THAN)
                    {
                        strInput += " >= ";
                    }
                    else if (detail.byPostOperationType == (byte)SCALING_TYPE_GCL.LESS_THAN)
                    {
                        strInput += " <= ";
                    }
                    else if (detail.byPostOperationType == (byte)SCALING_TYPE_GCL.IGNORE)
                    {
                        strInput += " = ";
                    }
                    else
                        strInput += " >= ";
                    // 比対值
                    strInput += strAo;
                    break;
                // TimeScaler
                case (byte)RULE_INPUT_TYPE.CLOCK:
                    // The stored value divided by 100 is shown as seconds, and the comparison is
                    // always shown as " >= ".
                    strInput = strSlot + "Timer" + channel.ToString() + " >= " + Convert.ToString(detail.iScalingResult / 100) + "(sec)";
                    break;
                // RuleScaler
                case (byte)RULE_INPUT_TYPE.RULE:
                    // The label uses idxRule - 1, so the row at index 2 (displayed as rule 3)
                    // shows "Rule1".
                    strInput = strSlot + "Rule" + Convert.ToString(idxRule - 1);
                    break;
                // Bypass
                default:
                    // Any type code not handled above, including unknown ones, is shown as Bypass
                    // with its slot prefix.
                    strInput = strSlot + "Bypass";
                    break;
            }
            return strInput;
        }

        // Get description of logic.
        private string GetStrLogic(int idxRule)
        {
            string strLogic = "";
            // Only the four known expressions are named; any other code is shown as "AND".
            byte logic = m_Rules[idxRule].byLogicType;

            if (logic == (byte)RULE_EXPRESSION.AND) strLogic = "AND";
            else if (logic == (byte)RULE_EXPRESSION.OR) strLogic = "OR";
            else if (logic == (byte)RULE_EXPRESSION.NAND) strLogic = "NAND";
            else if (logic == (byte)RULE_EXPRESSION.NOR) strLogic = "NOR";
            else strLogic = "AND";

            return strLogic;
        }

        // Get description of condition.
        private string GetStrCondition(int idxRule)
        {
            string strCondition = "";
            byte condtype = m_Rules[idxRule].byConditionType;
            // The parameter is used only by the expiration case, where it is printed in
            // milliseconds.
            UInt32 para = m_Rules[idxRule].iConditionParameter;
            // 条件：EXPIRATION_PERIOD 
            if (condtype == (byte)RULE_CONDITION.EXPIRATION)
            {
                strCondition = "Ex.Period " + Convert.ToString(para) + "(ms)";
            }
            else if (condtype == (byte)RULE_CONDITION.REMOTE_MESSAGE_RELAY_NEXT_RULE)
            {
                // The number shown is the 1-based number of this same rule (idxRule + 1).
                strCondition = "SendToNextRule" + Convert.ToString(idxRule + 1);
            }
            else strCondition = "???";
            return strCondition;
        }

        // Get descripiton of output.
        private string GetStrOutput(int idxRule, int idxOutput)
        {
            // The prefix is either the local slot "(S<n>) " or "<ip>:" for a remote target,
            // followed by the action. Bypass drops the prefix.
            string strOutput = "";
            string strSlot = "(S" + m_Rules[idxRule].byOutputSlot[idxOutput].ToString() + ") ";
            RuleDetailsClass detail = m_Rules[idxRule].ruleDetails[idxOutput];
            byte type = m_Rules[idxRule].byOutputType[idxOutput];
            // The cast keeps only the low 8 bits of the stored address for the label.
            byte mbAddr = (byte)m_Rules[idxRule].iOutputMbAddr[idxOutput];
            int idxip = detail.byIdxIP;
            if (idxip == 15)
            {
                strOutput += strSlot;
            }
            else
            {
                string strip = string.Format("{0}.{1}.{2}.{3}", this.m_byIPs[idxip][0], this.m_byIPs[idxip][1], this.m_byIPs[idxip][2], this.m_byIPs[idxip][3]);
                strOutput += strip + ":";
            }
            // 条件：NOA 
            if (type == (byte)RULE_OUTPUT.NOA)
            {
                // This returns at once, so the NOP text keeps the slot or IP prefix.
                strOutput += "NOP";
                return strOutput;
            }
            #region /// 條件：DO , AUXILIARY 
            if (type == (byte)RULE_OUTPUT.DO || type == (byte)RULE_OUTPUT.AUXILIARY)
            {
                if (type == (byte)RULE_OUTPUT.DO) strOutput += "DO" + mbAddr.ToString();
                else strOutput += "AuxFlag" + mbAddr.ToString();

                // The status byte is compared against both the plain and the pulse status codes.
                // If it matches neither, nothing is added after the channel name.
                if (detail.byTargetRange[1] == (byte)DO_STATUS.OFF || detail.byTargetRange[1] == (byte)DO_PULSE_STATUS.OFF)
                {
                    strOutput += " False";
                }
                else if (detail.byTargetRange[1] == (byte)DO_STATUS.ON || detail.byTargetRange[1] == (byte)DO_PULSE_STATUS.ON)
                {
                    strOutput += " True";
                }
            }
            #endregion
            #region /// 條件：DicCnt , Counter 
            else if (type == (byte)RULE_OUTPUT.DICNT)
            {
                strOutput += "DiCnt" + mbAddr.ToString();
                // A counter status other than stop, start or reset leaves only "DiCnt<n>".
                if (detail.byTargetRange[1] == (byte)DICNT_STATUS.STOP)
                {
                    strOutput += " Stop";
                }
                else if (detail.byTargetRange[1] == (byte)DICNT_STATUS.START)
                {
                    strOutput += " Start";
                }
                else if (detail.byTargetRange[1] == (byte)DICNT_STATUS.RESET)
                {
                    strOutput += " Reset";
                }
            }
            else if (type == (byte)RULE_OUTPUT.CNT)
            {
                strOutput += "Cnt" + mbAddr.ToString();
                // A status other than START or RESET adds nothing after "Cnt<n>".
                if (detail.byTargetRange[1] == (byte)CNT_STATUS.START)
                {
                    strOutput += " Positive edge trigger";
                }
                else if (detail.byTargetRange[1] == (byte)CNT_STATUS.RESET)
                {
                    strOutput += " Reset";
                }
            }
            #endregion
            #region /// 條件：PULSE .
            else if (type == (byte)RULE_OUTPUT.PULSE)
            {
                strOutput += "Pulse" + mbAddr.ToString();
                // When the status is neither ON nor OFF, the pulse count from iOutputVal is shown
                // instead.
                if (detail.byTargetRange[1] == (byte)CMD_NUM.ON)
                {
                    strOutput += " Continue";
                }
                else if (detail.byTargetRange[1] == (byte)CMD_NUM.OFF)
                {
                    strOutput += " Stop";
                }
                else
                {
                    strOutput = strOutput + " Output #:" + detail.iOutputVal.ToString();
                }
            }
            #endregion
            #region /// 條件：AO
            else if (type == (byte)RULE_OUTPUT.AO)
            {
                // Output values are always mapped over 12 bits here, whatever the module type.
                uint maxval = 4095;
                strOutput = strOutput + "AO" + mbAddr.ToString() + " ";
                // The two ID bytes are passed in swapped order. On a little-endian machine this
                // reads byTargetID[0] as the high byte. Only an ID equal to 0x2400 gets a value;
                // any other ID leaves just "AO<n> ".
                if (BitConverter.ToUInt16(new byte[] { detail.byTargetID[1], detail.byTargetID[0] }, 0) == 0x2400)
                {
                    // 0 ~ 20 mA
                    float fUpperBound, fLowerBound, outao;
                    string sunit = "mA";
                    // Range code 0x30 selects 0 to 20 mA, 0x31 selects 4 to 20 mA, and every other
                    // code is treated as 0 to 10 V.
                    if (detail.byTargetRange[1] == 0x30)
                    {
                        fUpperBound = 20;
                        fLowerBound = 0;
                        sunit = "mA";
                    }
                    else if (detail.byTargetRange[1] == 0x31) //4 ~ 20mA
                    {
                        fUpperBound = 20;
                        fLowerBound = 4;
                        sunit = "mA";
                    }
                    else // 0 ~ 10V
                    {
                        fUpperBound = 10;
                        fLowerBound = 0;
                        sunit = "V";
                    }
                    // For example, on the 4 to 20 mA range an output value of 2048 gives 4 + 2048
                    // * 16 / 4095 = 12.0, printed as "12.0mA".
                    outao = fLowerBound + Convert.ToSingle(detail.iOutputVal * (fUpperBound - fLowerBound) / maxval);
                    strOutput += outao.ToString("0.0") + sunit;

                }
            }
            #endregion .
            #region /// 條件：REMOTE_MESSAGE
            else if (type == (byte)RULE_OUTPUT.REMOTE_MESSAGE)
            {
                strOutput += "RemoteMsg";
            }
            #endregion
            #region /// 條件：TIMER
            else if (type == (byte)RULE_OUTPUT.TIMER)
            {
                strOutput += "Timer" + mbAddr.ToString();
                // Any timer type other than OFFDELAY is shown as ON-Delay.
                if (detail.byTargetRange[1] == (byte)TIMER_TYPE.OFFDELAY)
                {
                    strOutput += " OFF-Delay";
                }
                else
                {
                    strOutput += " ON-Delay";
                }
            }
            #endregion .
            #region /// 條件：BYPASS
            else
            {
                // The string is replaced rather than appended to, so Bypass outputs show no slot
                // or IP prefix.
                strOutput = "Bypass";
                return strOutput;
            }
            #endregion .
            return strOutput;
        }

        // Save file.
        private void ProjectSave()
        {
            // Streams are closed by hand on both the success and the failure path, and null is
            // checked first so a failure before they open is handled too.
            FileStream fs = null;
            BinaryWriter bw = null;
            byte[] tmpbyte;
            byte[] writebyte;

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "GCL file (*.gcl)|*.gcl";
            saveFileDialog.RestoreDirectory = true;
            // This is only the suggested name in the dialog; the filter adds the .gcl extension.
            saveFileDialog.FileName = "GCL_ADAM-5000 TCP Ethernet IO";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // FileMode.Create overwrites an existing file of the same name.
                    fs = new FileStream(saveFileDialog.FileName, FileMode.Create);
                    bw = new BinaryWriter(fs);

                    // This ASCII tag fills exactly bytes 0 to 15 of the 28-byte header.
                    string head = "ADAM5000_GCL4.01";
                    byte[] bresult = Encoding.ASCII.GetBytes(head);

                    // The size of the first rule is used as the record size for every rule, so all
                    // rules must serialise to the same length. An empty rule array throws here and
                    // ends in the error message.
                    tmpbyte = m_Rules[0].GetAllBytesArray();
                    // Total size = 28 + ruleBytes * rules + 300 * notes + 4 * addresses. For
                    // example, with 3 rules of 50 bytes, 3 notes and 2 addresses, the size is 28 +
                    // 150 + 900 + 8 = 1086.
                    UInt32 lensize = Convert.ToUInt32(28 + tmpbyte.Length * m_Rules.Length + GCL_NoteMaxSize * m_strNotes.Length + m_byIPs.Length * 4);

                    writebyte = new byte[lensize];

                    Array.Copy(bresult, 0, writebyte, 0, bresult.Length);
                    // The checksum is the plain byte sum of everything written after the header.
                    // The zero padding in note slots adds nothing, so this matches a sum over the
                    // whole payload.
                    UInt64 sum = 0;
                    for (int i = 0; i < m_Rules.Length; i++)
                    {
                        tmpbyte = m_Rules[i].GetAllBytesArray();
                        Array.Copy(tmpbyte, 0, writebyte, 28 + i * tmpbyte.Length, tmpbyte.Length);
                        for (int j = 0; j < tmpbyte.Length; j++)
                        {
                            sum = sum + tmpbyte[j];
                        }
                    }
                    // Each note is ASCII-encoded into the start of its 300-byte slot, and the rest
                    // of the slot stays zero.
                    for (int i = 0; i < m_strNotes.Length; i++)
                    {
                        byte[] btmpNote = Encoding.ASCII.GetBytes(m_strNotes[i]);
                        Array.Copy(btmpNote, 0, writebyte, 28 + m_Rules.Length * tmpbyte.Length + i * GCL_NoteMaxSize, btmpNote.Length);
                        for (int j = 0; j < btmpNote.Length; j++)
                        {
                            sum = sum + btmpNote[j];
                        }
                    }
                    for (int j = 0; j < m_byIPs.Length; j++)
                    {
                        // Addresses follow the note slots in table order, 4 bytes each.
                        Array.Copy(m_byIPs[j], 0, writebyte, 28 + m_Rules.Length * tmpbyte.Length + m_strNotes.Length * GCL_NoteMaxSize + j * 4, 4);
                        for (int jj = 0; jj < 4; jj++)
                        {
                            sum = sum + m_byIPs[j][jj];
                        }
                    }

                    // Bytes 16 to 19 hold the payload length in big-endian order. For example,
                    // 1058 = 0x422 is stored as 00 00 04 22.
                    UInt32 tmplenfile = lensize - 28;
                    writebyte[16] = (byte)(tmplenfile >> 24);
                    writebyte[17] = (byte)(tmplenfile >> 16);
                    writebyte[18] = (byte)(tmplenfile >> 8);
                    writebyte[19] = (byte)(tmplenfile);

                    // Bytes 20 to 27 hold the 64-bit sum in big-endian order, most significant
                    // byte first.
                    writebyte[20] = (byte)(sum >> 56);
                    writebyte[21] = (byte)(sum >> 48);
                    writebyte[22] = (byte)(sum >> 40);
                    writebyte[23] = (byte)(sum >> 32);
                    writebyte[24] = (byte)(sum >> 24);
                    writebyte[25] = (byte)(sum >> 16);
                    writebyte[26] = (byte)(sum >> 8);
                    writebyte[27] = (byte)(sum);
                    // The header, rules, notes and addresses are written in a single call from the
                    // assembled buffer.
                    bw.Write(writebyte);

                    if (bw != null)
                    {
                        bw.Close();
                        bw = null;
                    }
                    if (fs != null)
                    {
                        fs.Close();
                        fs = null;
                    }
                    // Success is reported only after both streams are closed.
                    MessageBox.Show("Save GCL project successfully.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
                catch (Exception ee)
                {
                    if (bw != null)
                    {
                        bw.Close();
                        bw = null;
                    }
                    if (fs != null)
                    {
                        fs.Close();
                        fs = null;
                    }
                    // Any failure, including a note longer than its slot, ends here, and the
                    // message shows the exception text.
                    MessageBox.Show("Failed to save project.\n" + ee.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
        }

        // Open file.
        private bool ProjectOpen()
        {
            // Returns true only when the file passes the size, length and checksum tests and its
            // content has been copied into the shared arrays.
            byte[] bGCL;
            int size = 0;
            bool bNowReadOk = false;
            int addr = 0;

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "GCL file (*.gcl)|*.gcl";
            openFileDialog.RestoreDirectory = true;

            FileStream fs = null;
            BinaryReader reader = null;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    fs = new FileStream(openFileDialog.FileName, FileMode.Open, FileAccess.Read);
                    reader = new BinaryReader(fs);

                    FileInfo fi = new FileInfo(openFileDialog.FileName);
                    // The whole file is read into memory, with the size taken from the file
                    // system.
                    size = Convert.ToInt32(fi.Length);
                    bGCL = new byte[size];

                    bGCL = reader.ReadBytes(size);
                    // Files of 28 bytes or fewer cannot hold any payload, so they skip straight to
                    // the "illegal" message.
                    if (size > 28)
                    {
                        // Rebuilds the big-endian payload length that ProjectSave stored in bytes
                        // 16 to 19.
                        UInt32 lenfilerule = Convert.ToUInt32((uint)bGCL[16] << 24) | Convert.ToUInt32((uint)bGCL[17] << 16) | Convert.ToUInt32((uint)bGCL[18] << 8) | Convert.ToUInt32(bGCL[19]);
                        // Each rule's record size is derived by removing the note and address
                        // sizes and dividing by the rule count. For example, (1058 - 900 - 8) / 3
                        // = 50. A zero rule count or a negative result throws and is reported by
                        // the catch.
                        byte[] temparray = new byte[(lenfilerule - m_Rules.Length * GCL_NoteMaxSize - m_byIPs.Length * 4) / m_Rules.Length];
                        // The stored length must equal the file size minus the 28-byte header,
                        // which rejects files that are cut short or padded.
                        if (lenfilerule + 28 == size)
                        {
                            UInt64 sum = 0;
                            // Every byte after the header is added up, the same bytes ProjectSave
                            // summed.
                            for (addr = 28; addr < size; addr++)
                            {
                                sum = sum + bGCL[addr];
                            }
                            UInt64 sumf = Convert.ToUInt64(bGCL[20] << 24) | Convert.ToUInt64(bGCL[21] << 16) | Convert.ToUInt64(bGCL[22] << 8) | Convert.ToUInt64(bGCL[23]) | Convert.ToUInt64(bGCL[24] << 24) | Convert.ToUInt64(bGCL[25] << 16) | Convert.ToUInt64(bGCL[26] << 8) | Convert.ToUInt64(bGCL[27]);

                            // The rule, note and address arrays change only after the checksum
                            // test passes. A file that fails leaves all of them as they were.
                            if (sumf == sum)
                            {
                                for (addr = 0; addr < m_Rules.Length; addr++)
                                {
                                    Array.Copy(bGCL, 28 + addr * temparray.Length, temparray, 0, temparray.Length);
                                    // Each rule object is refilled in place from its slice of the
                                    // buffer, so the caller's rule array sees the loaded values.
                                    m_Rules[addr].SetAllBytesArray(ref temparray);
                                }
                                byte[] tmpNote = new byte[GCL_NoteMaxSize];
                                for (addr = 0; addr < m_Rules.Length; addr++)
                                {
                                    Array.Copy(bGCL, 28 + m_Rules.Length * temparray.Length + addr * GCL_NoteMaxSize, tmpNote, 0, GCL_NoteMaxSize);
                                    // The full 300-byte slot is decoded, so the note string is
                                    // always 300 characters long, including any zero padding.
                                    m_strNotes[addr] = Encoding.ASCII.GetString(tmpNote);
                                }
                                for (addr = 0; addr < m_byIPs.Length; addr++)
                                {
                                    // Bytes are copied into the existing 4-byte arrays of m_byIPs,
                                    // not into new arrays, so the caller's address table is
                                    // updated.
                                    Array.Copy(bGCL, 28 + m_Rules.Length * temparray.Length + m_Rules.Length * GCL_NoteMaxSize + addr * 4, m_byIPs[addr], 0, 4);
                                }
                                // This records that a file was loaded, so that ProjectOK can
                                // return DialogResult.OK on exit.
                                m_bIsOpen = true;
                                bNowReadOk = true;
                            }
                        }
                    }
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (fs != null)
                    {
                        fs.Close();
                        fs = null;
                    }

                    // 如果失敗就返回。
                    if (bNowReadOk == false)
                    {
                        // One message covers all three failures: too short, wrong length and wrong
                        // checksum.
                        MessageBox.Show("The file format is illegal GCL project file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return false;
                    }

                    MessageBox.Show("Open GCL project successfully.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    return true;
                }
                catch (Exception ee)
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    if (fs != null)
                    {
						fs.Close();
						fs = null;
					}

					MessageBox.Show("Failed to open project.\n"+ee.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					return false;
				}
			}
			else return false;	//user clicked the cancel button
		}

        // When press OK button		
        private void ProjectOK()
        {
            // DialogResult is set to OK only after a successful open. Otherwise the form just
            // closes, and the caller gets the result that closing normally gives.
            if (m_bIsOpen)
                this.DialogResult = DialogResult.OK;
            this.Close();
        }    

        // When click tool bar buttons
        private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            // Save.
            if (e.Button.Equals(this.tBarBtnSave))
            {
                // Saving does not change the list, so no refresh follows it.
                ProjectSave();
            }
            // Open.
            else if (e.Button.Equals(this.tBarBtnOpen))
            {
                // The list is rebuilt only after a successful open, because failed opens leave the
                // data unchanged.
                if (ProjectOpen())
                {
                    RefreshConfiguration();
                    ClassBasicFcn.AdjustListViewColumns(ref this.listViewProj);
                }
            }
            // OK.
            else if (e.Button.Equals(this.tBarBtnOK))
            {
                // The OK toolbar button is created hidden, so in the form as built, the Exit
                // button is the path that reaches ProjectOK.
                ProjectOK();
            }
        }

        // When click Exit button.
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The Exit button leads to the same OK logic, so leaving after a successful open
            // reports DialogResult.OK.
            ProjectOK();
        }
	}
}
