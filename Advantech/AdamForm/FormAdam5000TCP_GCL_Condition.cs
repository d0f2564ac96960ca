/*
 * Edits the condition of one GCL rule inside a rule array shared with the caller. The constructor
 * keeps the rule index and array, then fills the type list and the execution-period presets. Load
 * and Refresh copy the rule's stored condition type and parameter into the controls, and the two
 * combo-box handlers enable or disable the value box to match. OK checks that the value is
 * 0–65535, then writes the type and parameter into the array, links or unlinks the next rule, and
 * closes with DialogResult.OK. Nothing is written to the array before OK succeeds.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net.Sockets;
using Advantech.Adam;

namespace Advantech.AdamForm
{
	/// <summary>
	/// FileName: FormAdam5000TCP_GCL_Condition.cs
	/// =========================================
	/// Function: Configuring condition of GCL rule of Adam-5000/TCP module
	/// </summary>  
	public class FormAdam5000TCP_GCL_Condition : Form
	{
		private System.Windows.Forms.GroupBox gbxOp;
        private System.Windows.Forms.Label	  labOpType;
        private System.Windows.Forms.Label	  labOpVal;
        private System.Windows.Forms.Button   btnOK;
		private System.Windows.Forms.Panel    panelTag;
		private System.Windows.Forms.TextBox  txtTag;
		private System.Windows.Forms.Label    labTag;
  		private System.Windows.Forms.Button   btnCancel;
		private System.Windows.Forms.ComboBox cbxOpType;

		private System.ComponentModel.Container components;


		/// <summary>
		///Constructor
		/// </summary>
		public FormAdam5000TCP_GCL_Condition(int i_IdxRule, ref Adam5000TCP_RuleClass[] i_Rules)
		{
			InitializeComponent();

			m_IdxRule = i_IdxRule;
			// The array passed in is kept, not copied, so the writes in btnOK_Click change the
			// caller's rule array.
			m_Rules = i_Rules;
			cbxOpType.Items.Add(GCL_ConditionType.Execution_Period);

			// btnOK_Click treats indexes below 32 as valid next rules, so index 31 has no next
			// rule and only gets Execution_Period.
			if( m_IdxRule != 31)
                cbxOpType.Items.Add(GCL_ConditionType.SendToNextRule);

			// The order matters: index 0 (Customize) and index 1 (Full Speed) are handled by index
			// in cbxExecution_Period_SelectedIndexChanged, and every later entry is parsed from
			// its text.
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
			// The handler is already wired by InitializeComponent, so this runs it and leaves
			// txtOpVal enabled.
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
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdam5000TCP_GCL_Condition));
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
            this.labNote.Text = "Note:                                                                        The ex" +
                "ecution period value should not be 0 (Full Speed) when output is in remote mo" +
                "de. It makes network traffic busy.";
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
            // FormAdam5000TCP_GCL_Condition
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
            this.Name = "FormAdam5000TCP_GCL_Condition";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GCL Condition Properties";
            this.Load += new System.EventHandler(this.FormAdam5000TCP_GCL_Condition_Load);
            this.gbxOp.ResumeLayout(false);
            this.gbxOp.PerformLayout();
            this.panelTag.ResumeLayout(false);
            this.panelTag.PerformLayout();
            this.ResumeLayout(false);
        }
		#endregion
		#region *** Function ***
		/// <summary>
		/// Process 'FormAdam5000TCP_GCL_Condition' form_load event
		/// </summary>
		private void FormAdam5000TCP_GCL_Condition_Load(object sender, System.EventArgs e)
		{
			RefreshConfiguration();
		}
		/// <summary>
		/// Update form configuration
		/// </summary>
		private void RefreshConfiguration()
		{
			// Any exception, such as m_IdxRule outside m_Rules, is shown in a message box and
			// leaves the remaining controls unchanged.
			try
			{
				// By default - [Execution Period]: Customize
				cbxExecution_Period.SelectedIndex = 0;

				// Get condition type & parameter
				byte condition_type = m_Rules[m_IdxRule].byConditionType;
				UInt32 Cond_parameter = m_Rules[m_IdxRule].iConditionParameter;

				// The tag is one-based, so index 0 shows "Rule1.Condition".
				txtTag.Text = "Rule" + Convert.ToString(m_IdxRule+1) + ".Condition";

				// Condition Type
				if(condition_type == 1)	// Execution period
				{
					cbxOpType.SelectedIndex = 0;
				}
				else if(condition_type == 5)	// Send to next rule
				{
					// Index 1 exists only if SendToNextRule was added. For rule 31 this throws
					// ArgumentOutOfRangeException, which the catch below reports, and txtOpVal is
					// then not updated.
					cbxOpType.SelectedIndex = 1;
				}
				else
				{
					// Any other stored type code falls back to the Execution_Period entry.
					cbxOpType.SelectedIndex = 0;
				}

				// condition parameter
				txtOpVal.Text = Cond_parameter.ToString();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// Process 'FormAdam5000TCP_GCL_Condition' btnOK_Click event
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				UInt32 Cond_parameter = 0;

				// Check condition parameter value
				try
				{
					// Non-numeric text throws FormatException, which the inner catch reports with
					// the same range message.
					Cond_parameter = Convert.ToUInt32(txtOpVal.Text);

					// MaxLength 5 allows typing up to 99999, so 65536–99999 are rejected here.
					if(Cond_parameter > 65535)
					{
						MessageBox.Show("The value is between 0~65535!","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
						return;
					}
				}
				catch
				{
					MessageBox.Show("The value is between 0~65535!","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
        
				// SelectedItem holds the boxed enum added in the constructor. If nothing is
				// selected, the cast throws and the outer catch reports it.
				GCL_ConditionType condition_type = (GCL_ConditionType)cbxOpType.SelectedItem;

				if(condition_type == GCL_ConditionType.SendToNextRule)
				{
					// Sending to the next rule clears this rule's first three output types and
					// sets input slot 1 of the following rule to 6.
					for( int i=0 ;i < 3 ; i++ )
						m_Rules[m_IdxRule].byOutputType[i] = 0;	// Disable

					if( m_IdxRule+1 < 32 )
						m_Rules[m_IdxRule+1].byInputType[1] = 6;	// Remote rule trigger
				}
				else
				{
					// The next rule's slot 1 is reset only when it still holds 6, so any other
					// input type set there is kept.
					if (m_IdxRule+1 < 32 && m_Rules[m_IdxRule+1].byInputType[1] == 6)
					{
						m_Rules[m_IdxRule+1].byInputType[1] = 0;	// Normal
					}
				}

				// This is reached only after the value passes validation, so the type and
				// parameter are stored together.
				m_Rules[m_IdxRule].byConditionType = (byte)condition_type;
				m_Rules[m_IdxRule].iConditionParameter = Cond_parameter;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}

			// This is reached only when no exception occurred. Any error returns early and keeps
			// the dialog open.
			DialogResult = DialogResult.OK;
			Close();
		}
		/// <summary>
		/// Process 'FormAdam5000TCP_GCL_Condition' txt_KeyPress event
		/// </summary>
		private void txt_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Numeric value or ASCII 8(BackSpace)
			if(((e.KeyChar>='0')&&(e.KeyChar<='9'))||(e.KeyChar==8)) 
				e.Handled = false;
			else 
				e.Handled=true;
		}
		/// <summary>
		/// Process 'cbxOpType' SelectedIndexChanged event
		/// </summary>
		private void cbxOpType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			GCL_ConditionType condition_type = GCL_ConditionType.Execution_Period;

			// RefreshConfiguration sets SelectedIndex, which also runs this handler.
			condition_type = (GCL_ConditionType)cbxOpType.SelectedItem;
    
			// Update visible status
			if (condition_type == GCL_ConditionType.SendToNextRule)
			{
				// The value box is only disabled. Its text is still parsed and stored by
				// btnOK_Click.
				txtOpVal.Enabled = false;
				labUnit.Visible = false;
				cbxExecution_Period.Enabled = false;
			}
			else
			{
				if (condition_type == GCL_ConditionType.Execution_Period)
				{
					labUnit.Text = "(ms)";
					cbxExecution_Period.Enabled = true;
				}
				// The value box is re-enabled here even when a preset period is chosen in
				// cbxExecution_Period.
				txtOpVal.Enabled = true;
				labUnit.Visible = true;
			}
		}
		/// <summary>
		/// Process 'btnRefresh' Click
		/// </summary>
		private void btnRefresh_Click(object sender, EventArgs e)
		{
			RefreshConfiguration();
		}
		/// <summary>
		/// Process 'cbxExecution_Period' SelectedIndexChanged event
		/// </summary>
		private void cbxExecution_Period_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Customize
			if (cbxExecution_Period.SelectedIndex == 0)
			{
				// Customize leaves the current value in place for the user to edit.
				txtOpVal.Enabled = true;
			}
			// Full Speed
			else if (cbxExecution_Period.SelectedIndex == 1)
			{
				txtOpVal.Enabled = false;
				// Full Speed is stored as a period of 0.
				txtOpVal.Text = "0";
			}
			// Preset period
			else
			{
				txtOpVal.Enabled = false;
				string period = cbxExecution_Period.Text;
				// The text before " ms" becomes the value, so "500 ms" gives "500".
				if (period.IndexOf(" ms") != -1)
					txtOpVal.Text = period.Substring(0, period.IndexOf(" ms"));
			}
		}
		#endregion
		#region *** Definition ***
		const int NUM_RULE			= 16;
		const int NUM_RULE_DETAILS	= 3;	// support max 3 digital input/output channel
       
	    /// <summary>
	    /// This is the caller's array, indexed by m_IdxRule and by m_IdxRule+1 for the next rule.
	    /// </summary>
	    private Adam5000TCP_RuleClass[] m_Rules;
		private TextBox txtOpVal;
		private int m_IdxRule;
		private Label labUnit;
		private Button btnRefresh;
		private ComboBox cbxExecution_Period;
		private Label labExecution_Period;
		private Label labNote;
		#endregion

	}
}
