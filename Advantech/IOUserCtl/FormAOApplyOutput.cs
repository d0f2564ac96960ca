/*
 * Edits one analog output value for a channel picked from a combo box. A 0–4095 track bar and a
 * text box are kept in step through a linear mapping onto the range given by SetHighLowInfo or
 * RefreshOutputPanel; until one of them is called, the range is the bar's own 0–4095 scale. The
 * value reaches the owner through ApplySetOutputClick, raised by the Apply button or by Enter in
 * the text box. A flag records user edits since the last apply, and the chosen channel index is
 * remembered so a rebuilt channel list can restore it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Advantech.IOUserCtl
{
	/// <summary>
    /// Summary description for FormAOApplyOutput.
	/// </summary>
	public class FormAOApplyOutput : System.Windows.Forms.Form
	{
        /// <summary>
        /// Receives the selected channel index (-1 when nothing is selected) and the text box
        /// contents exactly as typed; no number parsing happens here.
        /// </summary>
        public delegate void EventHandler_ApplySetOutputClick(int idxChannel, string strVal);
        public delegate void EventHandler_SelectedIndexChanged(int idx);
		
		#region Private Members

        /// <summary>
        /// Engineering range the track bar is mapped onto; both start as the bar's own limits, 4095
        /// and 0.
        /// </summary>
        private float m_fHigh;
        private float m_fLow;
        private int m_iInitialChannel;       
        /// <summary>
        /// Set when the user types in the value box or presses on the track bar, and cleared
        /// whenever the value is applied; exposed through AOValueModified.
        /// </summary>
        private bool b_AOValueModified;


		private System.ComponentModel.IContainer components;
        private Panel panelOutputValue;
        private Label labHigh;
        private Label labLow;
        private TextBox txtOutputVal;
        private Button btnApplyOutput;
        private TrackBar tBarOutputVal;
        private Label labOutputVal;
        private Label labChannel;
        private ComboBox cbxChannel;
		#endregion

		#region Construction & Deconstruction

        public FormAOApplyOutput()
        {
            InitializeComponent();

            m_fHigh = this.tBarOutputVal.Maximum;
            m_fLow = this.tBarOutputVal.Minimum;           
            b_AOValueModified = false;
            m_iInitialChannel = 0;
        }

        public FormAOApplyOutput(string i_strTitle, int i_iInitialChannel)
		{
			InitializeComponent();
			
            m_fHigh = this.tBarOutputVal.Maximum;        
            m_fLow  = this.tBarOutputVal.Minimum;
            m_iInitialChannel = i_iInitialChannel;

            this.Text = i_strTitle;
		}
		#endregion
		
        #region Events
        public event EventHandler_ApplySetOutputClick ApplySetOutputClick;
        public event EventHandler_SelectedIndexChanged SelectedIndexChanged;
        #endregion

        #region public properties

        public bool AOValueModified
        {
            set { b_AOValueModified = value; }
            get { return b_AOValueModified; }
        }

        public int iInitialChannel
        {
            get { return m_iInitialChannel; }
            set { m_iInitialChannel = value; }
        }

        #endregion

        #region Event handler
        private void btnApplyOutput_Click(object sender, System.EventArgs e)
        {	
            b_AOValueModified = false;

            if(ApplySetOutputClick!=null)
                ApplySetOutputClick(this.cbxChannel.SelectedIndex, txtOutputVal.Text);
        }

        private void tBarOutputVal_ValueChanged(object sender, System.EventArgs e)
        {
            // Linear map from bar position to output range. Example: low 0, high 10, bar at 2048
            // gives 10 * 2048 / 4095 = 5.0012, shown as "5.001".
            float fOutput = (m_fHigh - m_fLow) * (this.tBarOutputVal.Value - this.tBarOutputVal.Minimum) / (this.tBarOutputVal.Maximum - this.tBarOutputVal.Minimum) + m_fLow;
                                                    
            txtOutputVal.Text = fOutput.ToString("0.000");
        }
        #endregion
        private void txtOutputVal_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {           
            // Any key press, even one that is then rejected, marks the value as modified before
            // filtering; Enter clears the flag again because it applies the value.
            b_AOValueModified = true;
            //从0~9 ，小数点和删除键，其他返回
            if (e.KeyChar >= '0' && e.KeyChar <= '9')
                e.Handled = false;
            else if (e.KeyChar == '.' || e.KeyChar == ',')
                e.Handled = false;
            else if (e.KeyChar == (char)8) // 删除
                e.Handled = false;
            else if (e.KeyChar == (char)13) // 回车
            {
                this.b_AOValueModified = false;
                if (ApplySetOutputClick != null)
                    ApplySetOutputClick(this.cbxChannel.SelectedIndex, txtOutputVal.Text);

                e.Handled = false;
            }
            else
                e.Handled = true;
        }

        #region Event_handler
        private void cbxChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Remembering the index lets a later SetChannelComboBox call reselect this channel.
            this.iInitialChannel = this.cbxChannel.SelectedIndex;
            if(SelectedIndexChanged!=null)
                SelectedIndexChanged(this.cbxChannel.SelectedIndex);
        }
        #endregion

        private void tBarOutputVal_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void txtOutputVal_MouseDown(object sender, MouseEventArgs e)
        {
            txtOutputVal.SelectAll();
        }

        private void tBarOutputVal_MouseDown(object sender, MouseEventArgs e)
        {
            b_AOValueModified = true;
            txtOutputVal.SelectAll();

        }
	
        #region Public function

        public void SetChannelComboBox(int iChNum)
        {                                              
            // Rebuilds the list as the strings "0" to iChNum-1. Selecting m_iInitialChannel raises
            // SelectedIndexChanged, so the owner is told which channel was restored. An index not
            // below iChNum makes the SelectedIndex setter throw, and an iChNum of 0 leaves nothing
            // selected.
            this.cbxChannel.BeginUpdate();

            this.cbxChannel.Items.Clear();
            for (int i = 0; i < iChNum; ++i)
            {
                this.cbxChannel.Items.Add(i.ToString());
            }

            if (this.cbxChannel.Items.Count > 0)
                this.cbxChannel.SelectedIndex = m_iInitialChannel;
            this.cbxChannel.EndUpdate();
        }

        public void SetHighLowInfo(float fHigh, float fLow)
        {	
            // Only later bar movements use the new range; the current text and bar position are
            // not recomputed here.
            m_fHigh = fHigh;
            m_fLow = fLow;
            
            labHigh.Text = m_fHigh.ToString();
            labLow.Text = m_fLow.ToString();
        }

        public void RefreshOutputPanel(float fHigh, float fLow, float fOutputVal)
        {
            SetHighLowInfo(fHigh, fLow);
            txtOutputVal.Text = fOutputVal.ToString("0.000");


            // Inverse of the bar mapping, rounded by Convert.ToInt32 with halves going to even:
            // low 0, high 10, output 5 gives 2047.5, which becomes 2048. A result outside 0–4095
            // makes the TrackBar throw, and equal high and low give a non-finite value that
            // Convert rejects with an OverflowException. If the position changes, ValueChanged
            // rewrites the text with the bar's quantised value.
            this.tBarOutputVal.Value = Convert.ToInt32(this.tBarOutputVal.Minimum + (this.tBarOutputVal.Maximum - this.tBarOutputVal.Minimum) * (fOutputVal - fLow) / (fHigh - fLow));
        }
	    #endregion

		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

        #region Windows Form Designer generated code
		
        private void InitializeComponent()
		{
            this.panelOutputValue = new System.Windows.Forms.Panel();
            this.labHigh = new System.Windows.Forms.Label();
            this.labLow = new System.Windows.Forms.Label();
            this.txtOutputVal = new System.Windows.Forms.TextBox();
            this.btnApplyOutput = new System.Windows.Forms.Button();
            this.tBarOutputVal = new System.Windows.Forms.TrackBar();
            this.labOutputVal = new System.Windows.Forms.Label();
            this.labChannel = new System.Windows.Forms.Label();
            this.cbxChannel = new System.Windows.Forms.ComboBox();
            this.panelOutputValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tBarOutputVal)).BeginInit();
            this.SuspendLayout();
            // 
            // panelOutputValue
            // 
            this.panelOutputValue.BackColor = System.Drawing.Color.SkyBlue;
            this.panelOutputValue.Controls.Add(this.labHigh);
            this.panelOutputValue.Controls.Add(this.labLow);
            this.panelOutputValue.Controls.Add(this.txtOutputVal);
            this.panelOutputValue.Controls.Add(this.btnApplyOutput);
            this.panelOutputValue.Controls.Add(this.tBarOutputVal);
            this.panelOutputValue.Controls.Add(this.labOutputVal);
            this.panelOutputValue.Controls.Add(this.labChannel);
            this.panelOutputValue.Controls.Add(this.cbxChannel);
            this.panelOutputValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelOutputValue.Location = new System.Drawing.Point(0, 0);
            this.panelOutputValue.Name = "panelOutputValue";
            this.panelOutputValue.Size = new System.Drawing.Size(284, 183);
            this.panelOutputValue.TabIndex = 4;
            // 
            // labHigh
            // 
            this.labHigh.AutoSize = true;
            this.labHigh.Location = new System.Drawing.Point(244, 111);
            this.labHigh.Name = "labHigh";
            this.labHigh.Size = new System.Drawing.Size(28, 14);
            this.labHigh.TabIndex = 5;
            this.labHigh.Text = "High";
            // 
            // labLow
            // 
            this.labLow.AutoSize = true;
            this.labLow.Location = new System.Drawing.Point(8, 111);
            this.labLow.Name = "labLow";
            this.labLow.Size = new System.Drawing.Size(29, 14);
            this.labLow.TabIndex = 4;
            this.labLow.Text = "Low";
            // 
            // txtOutputVal
            // 
            this.txtOutputVal.Location = new System.Drawing.Point(59, 40);
            this.txtOutputVal.Name = "txtOutputVal";
            this.txtOutputVal.Size = new System.Drawing.Size(198, 20);
            this.txtOutputVal.TabIndex = 3;
            this.txtOutputVal.Text = "0";
            this.txtOutputVal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOutputVal_KeyPress);
            this.txtOutputVal.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtOutputVal_MouseDown);
            // 
            // btnApplyOutput
            // 
            this.btnApplyOutput.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyOutput.Location = new System.Drawing.Point(15, 139);
            this.btnApplyOutput.Name = "btnApplyOutput";
            this.btnApplyOutput.Size = new System.Drawing.Size(255, 27);
            this.btnApplyOutput.TabIndex = 0;
            this.btnApplyOutput.Text = "Apply Output";
            this.btnApplyOutput.UseVisualStyleBackColor = false;
            this.btnApplyOutput.Click += new System.EventHandler(this.btnApplyOutput_Click);
            // 
            // tBarOutputVal
            // 
            this.tBarOutputVal.LargeChange = 16;
            this.tBarOutputVal.Location = new System.Drawing.Point(5, 72);
            this.tBarOutputVal.Maximum = 4095;
            this.tBarOutputVal.Name = "tBarOutputVal";
            this.tBarOutputVal.Size = new System.Drawing.Size(265, 45);
            this.tBarOutputVal.TabIndex = 2;
            this.tBarOutputVal.TickFrequency = 256;
            this.tBarOutputVal.ValueChanged += new System.EventHandler(this.tBarOutputVal_ValueChanged);
            this.tBarOutputVal.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tBarOutputVal_MouseDown);
            this.tBarOutputVal.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tBarOutputVal_MouseUp);
            // 
            // labOutputVal
            // 
            this.labOutputVal.AutoSize = true;
            this.labOutputVal.Location = new System.Drawing.Point(3, 43);
            this.labOutputVal.Name = "labOutputVal";
            this.labOutputVal.Size = new System.Drawing.Size(40, 14);
            this.labOutputVal.TabIndex = 0;
            this.labOutputVal.Text = "Value :";
            // 
            // labChannel
            // 
            this.labChannel.AutoSize = true;
            this.labChannel.Location = new System.Drawing.Point(3, 10);
            this.labChannel.Name = "labChannel";
            this.labChannel.Size = new System.Drawing.Size(52, 14);
            this.labChannel.TabIndex = 0;
            this.labChannel.Text = "Channel :";
            // 
            // cbxChannel
            // 
            this.cbxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxChannel.FormattingEnabled = true;
            this.cbxChannel.Location = new System.Drawing.Point(59, 7);
            this.cbxChannel.Name = "cbxChannel";
            this.cbxChannel.Size = new System.Drawing.Size(198, 22);
            this.cbxChannel.TabIndex = 1;
            this.cbxChannel.SelectedIndexChanged += new System.EventHandler(this.cbxChannel_SelectedIndexChanged);
            // 
            // FormAOApplyOutput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 183);
            this.Controls.Add(this.panelOutputValue);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAOApplyOutput";
            this.Text = "AO ApplyOutput";
            this.panelOutputValue.ResumeLayout(false);
            this.panelOutputValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tBarOutputVal)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

    }
}
