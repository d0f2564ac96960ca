/*
 * Shows a "Please wait..." dialog that fills a progress indicator over a duration given in
 * milliseconds and then closes itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Graph;

namespace Advantech.Adam5550
{
	public class FormWait_A5550 : Form
	{
		private int m_iTime;

		private int m_iMilliSec;

		private IContainer components = null;

		private Label label1;

		private AdamIndicator adamIndicator1;

		private Timer timer1;

		public FormWait_A5550(int i_iMilliSec)
		{
			InitializeComponent();
			m_iTime = 0;
			m_iMilliSec = i_iMilliSec;
		}

		private void FormWait_A5550_Load(object sender, EventArgs e)
		{
			timer1.Enabled = true;
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			// Time is counted as one Interval per tick (100 ms by default); with 3000 ms, five
			// ticks give 500*100/3000 = 16. A zero or negative duration closes on the first tick,
			// before any division.
			m_iTime += timer1.Interval;
			if (m_iTime >= m_iMilliSec)
			{
				adamIndicator1.Value = 100f;
				timer1.Enabled = false;
				Close();
				return;
			}
			adamIndicator1.Value = m_iTime * 100 / m_iMilliSec;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.adamIndicator1 = new Advantech.Graph.AdamIndicator();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(10, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(304, 24);
			this.label1.TabIndex = 2;
			this.label1.Text = "Please wait...";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// adamIndicator1
			// 
			this.adamIndicator1.IndicatorOffColor = System.Drawing.Color.Gray;
			this.adamIndicator1.IndicatorOnColor = System.Drawing.Color.Lime;
			this.adamIndicator1.LineWidth = 2;
			this.adamIndicator1.Location = new System.Drawing.Point(2, 65);
			this.adamIndicator1.Maximum = 100F;
			this.adamIndicator1.Minimum = 0F;
			this.adamIndicator1.Name = "adamIndicator1";
			this.adamIndicator1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.adamIndicator1.Registration = "";
			this.adamIndicator1.Shape = Advantech.Graph.Shape.Rounded;
			this.adamIndicator1.Size = new System.Drawing.Size(312, 32);
			this.adamIndicator1.TabIndex = 3;
			this.adamIndicator1.Text = "adamIndicator1";
			this.adamIndicator1.Value = 0F;
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// FormWait_A5550
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(316, 115);
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.adamIndicator1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormWait_A5550";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Configuration";
			this.Load += new System.EventHandler(this.FormWait_A5550_Load);
			this.ResumeLayout(false);
		}
	}
}
