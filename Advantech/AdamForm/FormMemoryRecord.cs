/*
 * Reads memory records from an analog input module one at a time on a timer and adds each one as a
 * row in the ListView the caller passed in. The constructor stores the connection, module address
 * and the standard and event record counts, then AutoGetRecord clears the list and starts the
 * timer. Each tick turns the timer off and reads one record through AddMemRecordData. It turns the
 * timer back on only when that read succeeds. The Done button only sets a flag, which the next
 * tick acts on, and closing the form stops the timer and ends the batched list update.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.AdamForm
{
    /// <summary>
    /// Summary description for FormMemoryRecord.
    /// </summary>
    public class FormMemoryRecord : Form
    {
        private ProgressBar progressBar1;
        private Timer timer1;

        private System.ComponentModel.IContainer components;       // Required designer variable.
        private Advantech.Adam.AdamCom adamCom;

        private int m_iAddr;
        /// <summary>
        /// Total number of records to read: standard count plus event count.
        /// </summary>
        private int m_iMax;
        /// <summary>
        /// Number of records read so far. It is also the row index of the next ListView item,
        /// because the list starts empty.
        /// </summary>
        private int m_iCount;
        private ListView m_listView;
        private int	m_iRecordMode;
        private int	m_iStdCnt;
        private Panel panel1;
        private Label label20;
        private Label label19;
        private TextBox textBox1;
        private TextBox textBox2;
        private Button btnCancel;
        private int	m_iEvtCnt;
        /// <summary>
        /// Set by the Done button and checked at the start of each tick, so reading stops after the
        /// current record rather than in the middle of one.
        /// </summary>
        private bool m_CloseFlag;

        public FormMemoryRecord(ref Advantech.Adam.AdamCom adamCom, ref ListView listView, int i_iAddr, string i_szTitle, int iRecordMode, int iStdCnt, int iEvtCnt)
        {
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            this.adamCom = adamCom;
            m_iAddr = i_iAddr;
            this.Text = i_szTitle;
            m_listView = listView;

            m_iRecordMode = iRecordMode;
            m_iStdCnt = iStdCnt;
            m_iEvtCnt = iEvtCnt;

            textBox1.Text = m_iStdCnt.ToString();
            textBox2.Text = m_iEvtCnt.ToString();

            m_CloseFlag = false;
            AutoGetRecord();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) 
        {
            if(disposing && components != null) 
                components.Dispose();
            
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMemoryRecord));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(8, 79);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(400, 33);
            this.progressBar1.TabIndex = 6;
            // 
            // timer1
            // 
            this.timer1.Interval = 10;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.label20);
            this.panel1.Controls.Add(this.label19);
            this.panel1.Controls.Add(this.textBox2);
            this.panel1.Location = new System.Drawing.Point(8, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(320, 72);
            this.panel1.TabIndex = 12;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(136, 8);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(144, 20);
            this.textBox1.TabIndex = 6;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(16, 40);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(112, 24);
            this.label20.TabIndex = 4;
            this.label20.Text = "Event record:";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(16, 8);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(112, 24);
            this.label19.TabIndex = 5;
            this.label19.Text = "Standard record:";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(136, 40);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(144, 20);
            this.textBox2.TabIndex = 6;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(344, 40);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(64, 24);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Done";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormMemoryRecord
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(416, 128);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.progressBar1);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMemoryRecord";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormMemoryRecord";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormMemoryRecord_Closing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region event handlers
		private void timer1_Tick(object sender, System.EventArgs e) 
		{
			// Turning the timer off first means no further tick fires while a read or a message
			// box is in progress. The success branches below turn it back on.
			timer1.Enabled = false;

            if (m_CloseFlag)
            {
                MessageBox.Show("Get record done!", "Information");
                this.Close();
                return;
            }

            if (m_iCount < m_iMax)
            {
                int iIdx;

                // In modes 0 and 1 the device index is simply the running count, 0 to m_iMax-1.
                if ((m_iRecordMode == 0) || (m_iRecordMode == 1))
                {
                    iIdx = m_iCount;
                    if (AddMemRecordData(iIdx))
                        timer1.Enabled = true;
                    else
                    {
                        MessageBox.Show("Get record failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        this.Close();
                    }
                }
                else
                {
                    if (m_iCount < m_iStdCnt)
                    {
                        iIdx = m_iCount;
                        if (AddMemRecordData(iIdx))
                            timer1.Enabled = true;
                        else
                        {
                            MessageBox.Show("Get record failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            this.Close();
                        }
                    }
                    else
                    {
                        // Event records follow the standard ones at device index 5000 and up. For
                        // example, with 3 standard records, the fourth read (count 3) asks for
                        // 5000 and the fifth asks for 5001.
                        iIdx = 5000 + m_iCount - m_iStdCnt;
                        if (AddMemRecordData(iIdx))
                            timer1.Enabled = true;
                        else
                        {
                            MessageBox.Show("Get record failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            this.Close();
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("Get record done!", "Information");
                this.Close();
            }

		}

        private void FormMemoryRecord_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			timer1.Enabled = false;

			// Pairs with BeginUpdate in AutoGetRecord so the list repaints on every close path,
			// whether the read finished, failed or was stopped.
			m_listView.EndUpdate();
		}

		private void btnGetRecord_Click(object sender, System.EventArgs e) 
		{
		}
        #endregion

        #region user define function
        private void AutoGetRecord() 
		{
			m_iMax = m_iStdCnt + m_iEvtCnt;
			m_iCount = 0;

			m_listView.Items.Clear();
			// Suppresses repainting while rows arrive, one row per tick.
			m_listView.BeginUpdate();

			timer1.Enabled = true;
		}

		private bool AddMemRecordData(int iIdx)
		{
			int		iValue;
			float	fValue;
			long	lValue;

			if (adamCom.AnalogInput(m_iAddr).GetMemRecordData(iIdx, out iValue, out fValue, out lValue))
			{
				// The first column is the device index padded to four digits, for example 0007 or
				// 5001.
				m_listView.Items.Add(new ListViewItem(iIdx.ToString("0000")));
				m_listView.Items[m_iCount].SubItems.Add(iValue.ToString());
				m_listView.Items[m_iCount].SubItems.Add(fValue.ToString());
				m_listView.Items[m_iCount].SubItems.Add(lValue.ToString());
				
				m_iCount ++;

				// Percentage of records read. For example, 3 of 12 gives 25. The caller only
				// reaches this when count < max, so m_iMax is at least 1 and the value stays
				// within 0 to 100.
				progressBar1.Value = m_iCount * 100 / m_iMax;

				return true;
			} 
			else
				return false;
		}
		#endregion

        private void btnCancel_Click(object sender, EventArgs e)
        {
            m_CloseFlag = true;
        }

    }
}
