/*
 * Trims one analog output channel step by step. The plus and minus buttons move a trim count by 1,
 * 10 or 100; each proposed count is clamped to 0..maximum and sent to the owner through
 * CalibrateClick, and the shown count changes only when the handler returns true. The count starts
 * at 0 for every dialog instance, slot and channel are for display only, and OK resends the
 * current count before closing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Advantech.IOUserCtl
{
	/// <summary>
	/// Summary description for FormAOCalibration.
	/// </summary>
	public class FormAOCalibration : System.Windows.Forms.Form
	{
		#region Private Members

		private int m_iSlot;
		private int m_iChannel;
		/// <summary>
		/// Trim count last accepted by the CalibrateClick handler, kept within 0..m_iMaxCounts.
		/// </summary>
		private int m_iCounts;
		private int m_iMaxCounts;

		private System.ComponentModel.IContainer components;
		private Label lblSlot;
		private Label labCount;
		private Button Apply;
		private Button btnPlus10;
		private Button btnPlus1;
		private Button btnMinus1;
		private Button btnMinus10;
		private TextBox txtCalibVal;
		private TextBox txtChannel;
		private TextBox txtSlot;
		private Label labCalibVal;
		private Label lblChannel;
		private Label label1;
		private Button btnPlus100;
		private Button btnMinus100;
        private TextBox txtCalibCount;
		#endregion

		#region Construction & Deconstruction
		
		public FormAOCalibration(int i_iSlot, int i_iChannel, string i_strCalibVal, string i_szTitle, int i_iMaxCounts)
		{
			InitializeComponent();
						
			m_iSlot = i_iSlot;
			m_iChannel = i_iChannel;
			m_iCounts = 0;
			m_iMaxCounts = i_iMaxCounts;

			txtSlot.Text = m_iSlot.ToString();
			txtChannel.Text = m_iChannel.ToString();
			txtCalibVal.Text = i_strCalibVal;
            // Appends to the "AO Calibration" text set by InitializeComponent, so this line must
            // run after that call.
            this.Text += " : " + i_szTitle;
		}

		/// <summary>
		/// Hide slot information, only display channel
		/// </summary>
		public void HideSlotInfo()
		{
			// nothing in the parameter now. It is a interface for future.
			this.lblSlot.Visible = false; 
			this.txtSlot.Visible = false;
			
			// The channel label and box move into the hidden slot controls' positions so no gap is
			// left.
			this.lblChannel.Location = this.lblSlot.Location;
			this.txtChannel.Location = this.txtSlot.Location;
		}

        public int CalibrationCounts
        {
            // Write-only; values outside 0..m_iMaxCounts are ignored silently and leave both the
            // field and the count box unchanged.
            set
            {
                if (value >= 0 && value <= m_iMaxCounts)
                {
                    m_iCounts = value;
                    txtCalibCount.Text = m_iCounts.ToString();
                }
            }
        }

		#endregion

		#region Event handler
		
		private void CalibrateAO(int i_iCounts)
		{
            int counts;
            // Zero or positive steps go up and negative steps go down. Example with maximum 100:
            // at 95, +10 proposes 105, which is clamped to 100; at 5, -10 proposes -5, which is
            // clamped to 0. A step is refused with a warning only when the count already sits at
            // the limit it moves toward.
            if (i_iCounts >= 0)
            {
                if(m_iCounts<m_iMaxCounts)
                {
                    counts = m_iCounts+i_iCounts;
                    if(counts > m_iMaxCounts) counts = m_iMaxCounts;

                    // A CalibrateClick handler must be attached before any button is used, because
                    // the event is invoked without a null check; a false return leaves the count
                    // where it was.
                    if (CalibrateClick(m_iChannel, counts))
                    {
                        CalibrationCounts = counts;
                    }
                }
                else
                {
                    MessageBox.Show("The counts has already reached the maximun calibration counts (" + m_iMaxCounts.ToString() + ")!", 
									 "Warning",
									MessageBoxButtons.OK,
									MessageBoxIcon.Warning);
                }
            }
            else
            {
                if(m_iCounts>0)
                {
                    counts = m_iCounts + i_iCounts;
                    if(counts<0) counts=0;
                                                          
                    if (CalibrateClick(m_iChannel, counts))
                    {
						 CalibrationCounts = counts;
					}				
                }				
                else
                {
                    MessageBox.Show("The counts has already reached the minimun calibration counts (0)!", 
									 "Warning",
									 MessageBoxButtons.OK,
									 MessageBoxIcon.Warning);
                }
            }
		}

        private void btnPlus1_Click(object sender, System.EventArgs e)
        {
            CalibrateAO(1);
        }

        private void btnPlus10_Click(object sender, System.EventArgs e)
        {
            CalibrateAO(10);           
        }

        private void btnPlus100_Click(object sender, System.EventArgs e)
        {
            CalibrateAO(100);	
        }

        private void btnMinus1_Click(object sender, System.EventArgs e)
		{
			CalibrateAO(-1);
		}

        private void btnMinus10_Click(object sender, System.EventArgs e)
		{
			CalibrateAO(-10);
		}		

        private void btnMinus100_Click(object sender, System.EventArgs e)
        {
            CalibrateAO(-100);
        }

        public event EventHandler_CalibrateClick CalibrateClick;
        /// <summary>
        /// Returns true when the owner accepted the count for that channel.
        /// </summary>
        public delegate bool EventHandler_CalibrateClick(int i_iChannel, int i_iCounts);

		private void Apply_Click(object sender, System.EventArgs e)
		{
			// A zero step resends the current count through the upward branch, so at the maximum
			// it shows the warning instead; the dialog closes whatever the outcome.
			CalibrateAO(0);
			this.Close();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAOCalibration));
            this.lblSlot = new System.Windows.Forms.Label();
            this.labCount = new System.Windows.Forms.Label();
            this.Apply = new System.Windows.Forms.Button();
            this.btnPlus10 = new System.Windows.Forms.Button();
            this.btnPlus1 = new System.Windows.Forms.Button();
            this.btnMinus1 = new System.Windows.Forms.Button();
            this.btnMinus10 = new System.Windows.Forms.Button();
            this.txtCalibVal = new System.Windows.Forms.TextBox();
            this.txtChannel = new System.Windows.Forms.TextBox();
            this.txtSlot = new System.Windows.Forms.TextBox();
            this.labCalibVal = new System.Windows.Forms.Label();
            this.lblChannel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnPlus100 = new System.Windows.Forms.Button();
            this.btnMinus100 = new System.Windows.Forms.Button();
            this.txtCalibCount = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblSlot
            // 
            this.lblSlot.Location = new System.Drawing.Point(123, 14);
            this.lblSlot.Name = "lblSlot";
            this.lblSlot.Size = new System.Drawing.Size(56, 28);
            this.lblSlot.TabIndex = 2;
            this.lblSlot.Text = "Slot";
            // 
            // labCount
            // 
            this.labCount.Location = new System.Drawing.Point(10, 111);
            this.labCount.Name = "labCount";
            this.labCount.Size = new System.Drawing.Size(117, 28);
            this.labCount.TabIndex = 8;
            this.labCount.Text = "Counts to trim:";
            // 
            // Apply
            // 
            this.Apply.Location = new System.Drawing.Point(129, 177);
            this.Apply.Name = "Apply";
            this.Apply.Size = new System.Drawing.Size(120, 28);
            this.Apply.TabIndex = 16;
            this.Apply.Text = "OK";
            this.Apply.Click += new System.EventHandler(this.Apply_Click);
            // 
            // btnPlus10
            // 
            this.btnPlus10.Location = new System.Drawing.Point(271, 90);
            this.btnPlus10.Name = "btnPlus10";
            this.btnPlus10.Size = new System.Drawing.Size(40, 28);
            this.btnPlus10.TabIndex = 11;
            this.btnPlus10.Text = "+10";
            this.btnPlus10.Click += new System.EventHandler(this.btnPlus10_Click);
            // 
            // btnPlus1
            // 
            this.btnPlus1.Location = new System.Drawing.Point(231, 90);
            this.btnPlus1.Name = "btnPlus1";
            this.btnPlus1.Size = new System.Drawing.Size(40, 28);
            this.btnPlus1.TabIndex = 10;
            this.btnPlus1.Text = "+1";
            this.btnPlus1.Click += new System.EventHandler(this.btnPlus1_Click);
            // 
            // btnMinus1
            // 
            this.btnMinus1.Location = new System.Drawing.Point(231, 125);
            this.btnMinus1.Name = "btnMinus1";
            this.btnMinus1.Size = new System.Drawing.Size(40, 28);
            this.btnMinus1.TabIndex = 13;
            this.btnMinus1.Text = "-1";
            this.btnMinus1.Click += new System.EventHandler(this.btnMinus1_Click);
            // 
            // btnMinus10
            // 
            this.btnMinus10.Location = new System.Drawing.Point(271, 125);
            this.btnMinus10.Name = "btnMinus10";
            this.btnMinus10.Size = new System.Drawing.Size(40, 28);
            this.btnMinus10.TabIndex = 14;
            this.btnMinus10.Text = "-10";
            this.btnMinus10.Click += new System.EventHandler(this.btnMinus10_Click);
            // 
            // txtCalibVal
            // 
            this.txtCalibVal.Location = new System.Drawing.Point(125, 51);
            this.txtCalibVal.Name = "txtCalibVal";
            this.txtCalibVal.ReadOnly = true;
            this.txtCalibVal.Size = new System.Drawing.Size(98, 20);
            this.txtCalibVal.TabIndex = 7;
            // 
            // txtChannel
            // 
            this.txtChannel.Location = new System.Drawing.Point(291, 10);
            this.txtChannel.Name = "txtChannel";
            this.txtChannel.ReadOnly = true;
            this.txtChannel.Size = new System.Drawing.Size(37, 20);
            this.txtChannel.TabIndex = 5;
            // 
            // txtSlot
            // 
            this.txtSlot.Location = new System.Drawing.Point(185, 10);
            this.txtSlot.Name = "txtSlot";
            this.txtSlot.ReadOnly = true;
            this.txtSlot.Size = new System.Drawing.Size(38, 20);
            this.txtSlot.TabIndex = 3;
            // 
            // labCalibVal
            // 
            this.labCalibVal.Location = new System.Drawing.Point(10, 55);
            this.labCalibVal.Name = "labCalibVal";
            this.labCalibVal.Size = new System.Drawing.Size(117, 28);
            this.labCalibVal.TabIndex = 6;
            this.labCalibVal.Text = "Calibration value:";
            // 
            // lblChannel
            // 
            this.lblChannel.Location = new System.Drawing.Point(229, 14);
            this.lblChannel.Name = "lblChannel";
            this.lblChannel.Size = new System.Drawing.Size(56, 28);
            this.lblChannel.TabIndex = 4;
            this.lblChannel.Text = "Channel";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(117, 28);
            this.label1.TabIndex = 1;
            this.label1.Text = "Meter attaches to:";
            // 
            // btnPlus100
            // 
            this.btnPlus100.Location = new System.Drawing.Point(311, 90);
            this.btnPlus100.Name = "btnPlus100";
            this.btnPlus100.Size = new System.Drawing.Size(50, 28);
            this.btnPlus100.TabIndex = 12;
            this.btnPlus100.Text = "+100";
            this.btnPlus100.Click += new System.EventHandler(this.btnPlus100_Click);
            // 
            // btnMinus100
            // 
            this.btnMinus100.Location = new System.Drawing.Point(311, 125);
            this.btnMinus100.Name = "btnMinus100";
            this.btnMinus100.Size = new System.Drawing.Size(50, 28);
            this.btnMinus100.TabIndex = 15;
            this.btnMinus100.Text = "-100";
            this.btnMinus100.Click += new System.EventHandler(this.btnMinus100_Click);
            // 
            // txtCalibCount
            // 
            this.txtCalibCount.Location = new System.Drawing.Point(125, 107);
            this.txtCalibCount.Name = "txtCalibCount";
            this.txtCalibCount.ReadOnly = true;
            this.txtCalibCount.Size = new System.Drawing.Size(98, 20);
            this.txtCalibCount.TabIndex = 9;
            // 
            // FormAOCalibration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(379, 219);
            this.ControlBox = false;
            this.Controls.Add(this.txtCalibCount);
            this.Controls.Add(this.lblSlot);
            this.Controls.Add(this.Apply);
            this.Controls.Add(this.btnPlus100);
            this.Controls.Add(this.btnPlus10);
            this.Controls.Add(this.btnPlus1);
            this.Controls.Add(this.btnMinus1);
            this.Controls.Add(this.btnMinus100);
            this.Controls.Add(this.btnMinus10);
            this.Controls.Add(this.txtCalibVal);
            this.Controls.Add(this.txtChannel);
            this.Controls.Add(this.txtSlot);
            this.Controls.Add(this.labCalibVal);
            this.Controls.Add(this.lblChannel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labCount);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAOCalibration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AO Calibration";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

	}
	
}
