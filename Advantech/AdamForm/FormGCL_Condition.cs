/*
 * Dialog that edits the condition of one GCL rule: its type, either an execution period in
 * milliseconds or a hand-off to the next rule, plus a numeric parameter. The caller's RuleClass
 * array is kept by reference, so OK writes straight into the caller's rules, including the next
 * rule's second input when the hand-off is chosen or cleared. Load and Refresh copy the stored
 * values into the controls, the two combo boxes' change handlers enable or fill the value box, and
 * OK validates the value and commits it. The device type name only feeds the read-only tag text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.AdamForm
{
	/// <summary>
	/// Summary description for FormGCL_Condition.
	/// </summary>
	public class FormGCL_Condition : Form
	{
		private GroupBox gbxOp;
		private Label labOpType;
		private Label labOpVal;
		private Button btnOK;
		private Panel panelTag;
		private TextBox txtTag;
		private Label labTag;
		private Button btnCancel;
		private ComboBox cbxOpType;
		private System.ComponentModel.Container components = null;
		// RuleClass
		private RuleClass [] m_Rules;
		private TextBox txtOpVal;
		/// <summary>
		/// Zero-based index of the rule being edited; 15 is treated as the last rule.
		/// </summary>
		private int  m_IdxRule;
        private Label labUnit;
        private Button btnRefresh;
        private ComboBox cbxExecution_Period;
        private Label labExecution_Period;
        private Label labNote;
        /// <summary>
        /// Enum name of the device type passed to the constructor, used as the prefix of the tag
        /// text.
        /// </summary>
        private string m_AdamTypeName;

        /// <summary>
        /// The two constructors differ only in the device enum type; each calls InitializeComponent
        /// first, because InitializeCommon fills controls that it creates.
        /// </summary>
        public FormGCL_Condition(Int32 i_IdxRule, ref RuleClass[] i_Rules, Adam6000Type i_Adam6000Type)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            
            m_AdamTypeName = i_Adam6000Type.ToString();
            InitializeCommon(i_IdxRule, ref i_Rules);
		}


        public FormGCL_Condition(Int32 i_IdxRule, ref RuleClass[] i_Rules, Adam500Type i_Adam500Type)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            m_AdamTypeName = i_Adam500Type.ToString();
            InitializeCommon(i_IdxRule, ref i_Rules);
        }

        private void InitializeCommon(Int32 i_IdxRule, ref RuleClass[] i_Rules)
        {
			m_IdxRule = i_IdxRule;         
			// Only the array reference is stored, so changes to its elements reach the caller's
			// array.
			m_Rules = i_Rules;

            labNote.Text = "Note:\nThe execution period value should not be 0 (Full Speed) when output is in remote mode. It makes network traffic busy.";

            // Item order matters, because RefreshConfiguration selects index 0 for
            // Execution_Period and index 1 for SendToNextRule.
            cbxOpType.Items.Add(GCL_ConditionType.Execution_Period);

            // Rule 15 has no following rule, so it gets no SendToNextRule entry.
            if (m_IdxRule != 15)
                cbxOpType.Items.Add(GCL_ConditionType.SendToNextRule);

            // Index 0 means a typed value and index 1 means 0; for each later entry, the number
            // before " ms" is copied into the value box by
            // cbxExecution_Period_SelectedIndexChanged.
            cbxExecution_Period.Items.Add("Customize");
            cbxExecution_Period.Items.Add("Full Speed");
            cbxExecution_Period.Items.Add("1 ms");
            cbxExecution_Period.Items.Add("10 ms");
            cbxExecution_Period.Items.Add("50 ms");
            cbxExecution_Period.Items.Add("100 ms");
            cbxExecution_Period.Items.Add("200 ms");
            cbxExecution_Period.Items.Add("500 ms");
            cbxExecution_Period.Items.Add("1000 ms");
            cbxExecution_Period.Items.Add("2000 ms");
            cbxExecution_Period.Items.Add("5000 ms");
            cbxExecution_Period.Items.Add("10000 ms");
            cbxExecution_Period.Items.Add("20000 ms");
            cbxExecution_Period.Items.Add("50000 ms");
            cbxExecution_Period.Items.Add("60000 ms");
            cbxExecution_Period.SelectedIndex = 0;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGCL_Condition));
            this.gbxOp = new System.Windows.Forms.GroupBox();
            this.cbxExecution_Period = new System.Windows.Forms.ComboBox();
            this.txtOpVal = new System.Windows.Forms.TextBox();
            this.cbxOpType = new System.Windows.Forms.ComboBox();
            this.labOpType = new System.Windows.Forms.Label();
            this.labOpVal = new System.Windows.Forms.Label();
            this.labUnit = new System.Windows.Forms.Label();
            this.labExecution_Period = new System.Windows.Forms.Label();
            this.labNote = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.panelTag = new System.Windows.Forms.Panel();
            this.txtTag = new System.Windows.Forms.TextBox();
            this.labTag = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.gbxOp.SuspendLayout();
            this.panelTag.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxOp
            // 
            this.gbxOp.Controls.Add(this.cbxExecution_Period);
            this.gbxOp.Controls.Add(this.txtOpVal);
            this.gbxOp.Controls.Add(this.cbxOpType);
            this.gbxOp.Controls.Add(this.labOpType);
            this.gbxOp.Controls.Add(this.labOpVal);
            this.gbxOp.Controls.Add(this.labUnit);
            this.gbxOp.Controls.Add(this.labExecution_Period);
            this.gbxOp.Controls.Add(this.labNote);
            this.gbxOp.Location = new System.Drawing.Point(8, 51);
            this.gbxOp.Name = "gbxOp";
            this.gbxOp.Size = new System.Drawing.Size(291, 197);
            this.gbxOp.TabIndex = 11;
            this.gbxOp.TabStop = false;
            this.gbxOp.Text = "Operation";
            // 
            // cbxExecution_Period
            // 
            this.cbxExecution_Period.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxExecution_Period.Location = new System.Drawing.Point(106, 57);
            this.cbxExecution_Period.Name = "cbxExecution_Period";
            this.cbxExecution_Period.Size = new System.Drawing.Size(168, 22);
            this.cbxExecution_Period.TabIndex = 2;
            this.cbxExecution_Period.SelectedIndexChanged += new System.EventHandler(this.cbxExecution_Period_SelectedIndexChanged);
            // 
            // txtOpVal
            // 
            this.txtOpVal.Location = new System.Drawing.Point(105, 91);
            this.txtOpVal.MaxLength = 5;
            this.txtOpVal.Name = "txtOpVal";
            this.txtOpVal.Size = new System.Drawing.Size(113, 20);
            this.txtOpVal.TabIndex = 3;
            this.txtOpVal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // cbxOpType
            // 
            this.cbxOpType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOpType.Location = new System.Drawing.Point(106, 23);
            this.cbxOpType.Name = "cbxOpType";
            this.cbxOpType.Size = new System.Drawing.Size(168, 22);
            this.cbxOpType.TabIndex = 1;
            this.cbxOpType.SelectedIndexChanged += new System.EventHandler(this.cbxOpType_SelectedIndexChanged);
            // 
            // labOpType
            // 
            this.labOpType.Location = new System.Drawing.Point(11, 16);
            this.labOpType.Name = "labOpType";
            this.labOpType.Size = new System.Drawing.Size(91, 31);
            this.labOpType.TabIndex = 0;
            this.labOpType.Text = "Type:";
            this.labOpType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labOpVal
            // 
            this.labOpVal.Location = new System.Drawing.Point(11, 86);
            this.labOpVal.Name = "labOpVal";
            this.labOpVal.Size = new System.Drawing.Size(91, 31);
            this.labOpVal.TabIndex = 0;
            this.labOpVal.Text = "Value:";
            this.labOpVal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labUnit
            // 
            this.labUnit.Location = new System.Drawing.Point(226, 88);
            this.labUnit.Name = "labUnit";
            this.labUnit.Size = new System.Drawing.Size(54, 31);
            this.labUnit.TabIndex = 0;
            this.labUnit.Text = "(Unit)";
            this.labUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labExecution_Period
            // 
            this.labExecution_Period.Location = new System.Drawing.Point(11, 51);
            this.labExecution_Period.Name = "labExecution_Period";
            this.labExecution_Period.Size = new System.Drawing.Size(91, 31);
            this.labExecution_Period.TabIndex = 0;
            this.labExecution_Period.Text = "Execution Period:";
            this.labExecution_Period.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labNote
            // 
            this.labNote.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labNote.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labNote.ForeColor = System.Drawing.Color.Red;
            this.labNote.Location = new System.Drawing.Point(12, 121);
            this.labNote.Name = "labNote";
            this.labNote.Size = new System.Drawing.Size(272, 67);
            this.labNote.TabIndex = 0;
            this.labNote.Text = "labNote";
            this.labNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(165, 257);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(63, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panelTag
            // 
            this.panelTag.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelTag.Controls.Add(this.txtTag);
            this.panelTag.Controls.Add(this.labTag);
            this.panelTag.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTag.Location = new System.Drawing.Point(0, 0);
            this.panelTag.Name = "panelTag";
            this.panelTag.Size = new System.Drawing.Size(311, 41);
            this.panelTag.TabIndex = 8;
            // 
            // txtTag
            // 
            this.txtTag.Location = new System.Drawing.Point(49, 5);
            this.txtTag.Name = "txtTag";
            this.txtTag.ReadOnly = true;
            this.txtTag.Size = new System.Drawing.Size(250, 20);
            this.txtTag.TabIndex = 0;
            // 
            // labTag
            // 
            this.labTag.Location = new System.Drawing.Point(4, 6);
            this.labTag.Name = "labTag";
            this.labTag.Size = new System.Drawing.Size(43, 22);
            this.labTag.TabIndex = 0;
            this.labTag.Text = "Tag:";
            this.labTag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(235, 257);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(63, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(9, 257);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(63, 23);
            this.btnRefresh.TabIndex = 4;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // FormGCL_Condition
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(311, 292);
            this.Controls.Add(this.gbxOp);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.panelTag);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnRefresh);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGCL_Condition";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GCL Condition Properties";
            this.Load += new System.EventHandler(this.FormGCL_Condition_Load);
            this.gbxOp.ResumeLayout(false);
            this.gbxOp.PerformLayout();
            this.panelTag.ResumeLayout(false);
            this.panelTag.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		private void FormGCL_Condition_Load(object sender, System.EventArgs e)
		{
			RefreshConfiguration();
		}

		private void RefreshConfiguration()
		{
			try
			{
                // Resetting to Customize first keeps the value box enabled under Execution_Period,
                // so the stored parameter shown below can still be edited.
                cbxExecution_Period.SelectedIndex = 0;
				Byte Type = m_Rules[m_IdxRule].byConditionType;
				UInt32 Val = m_Rules[m_IdxRule].iConditionParameter;

				// For example, rule index 2 gives the tag "<type name>.Rule3.Condition".
				txtTag.Text = m_AdamTypeName + ".Rule" + Convert.ToString(m_IdxRule + 1) + ".Condition";
				
				// A change of SelectedIndex raises cbxOpType_SelectedIndexChanged, which enables
				// or disables the value controls; stored types that are not recognised fall back
				// to Execution_Period.
				switch( Type )
				{
				    case (Byte)GCL_ConditionType.Execution_Period:
						cbxOpType.SelectedIndex = 0;
						break;
                    case (Byte)GCL_ConditionType.SendToNextRule:
						cbxOpType.SelectedIndex = 1;
						break;
					default:
						cbxOpType.SelectedIndex = 0;
						break;
				}
				txtOpVal.Text = Val.ToString();
			}
			catch(Exception Ex)
			{
				MessageBox.Show(Ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return;
			}			
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				UInt32 Val = 0;
				try
				{
					// Empty, non-numeric, negative or over-large text makes Convert throw and
					// lands in the catch; typed input is already limited to five digits, so the
					// check below rejects values from 65536 to 99999.
					Val = Convert.ToUInt32(txtOpVal.Text);		
					if( Val > 65535 )
					{
						MessageBox.Show("The value is between 0~65535!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
						return;
					}
				}
				catch
				{
					MessageBox.Show("The value is between 0~65535!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
					return;
				}			
						
				// The value is parsed and stored even for SendToNextRule, where its box is
				// disabled.
				GCL_ConditionType Type = (GCL_ConditionType)cbxOpType.SelectedItem;
                
                // Choosing the hand-off turns off all three outputs of this rule and sets the next
                // rule's input index 1 to Rule_Is_Matched; any other type undoes that link by
                // setting the input to Disable, but only if it is still Rule_Is_Matched.
                if (Type == GCL_ConditionType.SendToNextRule)
                {
                    for (Int32 i = 0; i < 3; i++)
                        m_Rules[m_IdxRule].byOutputType[i] = (byte)GCL_OutputType.Disable;

                    // Set Next Rule Input to GCL Module
                    if (m_IdxRule + 1 < 16)                         
                        m_Rules[m_IdxRule + 1].byInputType[1] = (byte)GCL_InputType.Rule_Is_Matched;
                }
                else
                    if ((m_IdxRule + 1 < 16) && (m_Rules[m_IdxRule + 1].byInputType[1] == (byte)GCL_InputType.Rule_Is_Matched))
                        m_Rules[m_IdxRule + 1].byInputType[1] = (byte)GCL_InputType.Disable;


                // Type and parameter are written only after validation; any exception skips both
                // the write and the close, so the dialog stays open.
                m_Rules[m_IdxRule].byConditionType = (Byte)Type;
                m_Rules[m_IdxRule].iConditionParameter = Val;
			}
			catch(Exception Ex)
			{
				MessageBox.Show(Ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return;
			}
			// DialogResult OK is set only after a successful commit; Cancel takes its result from
			// the button's own DialogResult.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void txt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Only the digits 0 to 9 and backspace (0x08) pass; setting Handled to true discards
			// any other key.
			if( e.KeyChar.CompareTo('0') >= 0 && e.KeyChar.CompareTo('9') <= 0 )
				e.Handled = false;
			else if( e.KeyChar == 0x08 )
				e.Handled = false; // Backspace
			else
				e.Handled = true;   	    
		}

		private void cbxOpType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// This starting value is replaced at once by the selected item.
			GCL_ConditionType Type = GCL_ConditionType.Execution_Period;
			
            Type = (GCL_ConditionType)cbxOpType.SelectedItem;            

            // The hand-off uses no period, so the value box, the unit label and the period list
            // are all turned off.
            if (Type == GCL_ConditionType.SendToNextRule)
            {
                txtOpVal.Enabled = false;
                labUnit.Visible = false;
                cbxExecution_Period.Enabled = false;
            }
            else
            {
                // The "(ms)" unit text is set and the period list re-enabled only for
                // Execution_Period.
                if (Type == GCL_ConditionType.Execution_Period)
                {
                    labUnit.Text = "(ms)";
                    cbxExecution_Period.Enabled = true;
                }
                txtOpVal.Enabled = true;
                labUnit.Visible = true;
            }
		}

		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			RefreshConfiguration();
		}

        private void cbxExecution_Period_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Customize (index 0) unlocks the box without changing its text, while Full Speed
            // (index 1) locks it at 0.
            if (cbxExecution_Period.SelectedIndex == 0)
            {
                txtOpVal.Enabled = true;
            }
            else if (cbxExecution_Period.SelectedIndex == 1)
            {
                txtOpVal.Enabled = false;
                txtOpVal.Text = "0";
            }
            else
            {
                txtOpVal.Enabled = false;
                string s = cbxExecution_Period.Text;                
                // For example, "500 ms" gives "500"; an entry without " ms" leaves the text
                // unchanged.
                if (s.IndexOf(" ms") != -1)
                {
                    txtOpVal.Text = s.Substring(0, s.IndexOf(" ms"));
                }
            }
        }
	}

}
