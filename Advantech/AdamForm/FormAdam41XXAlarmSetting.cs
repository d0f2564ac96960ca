/*
 * Shows one analog input channel's live value and lets the user read and write its high and low
 * alarm limits over the shared AdamCom link. The constructor only stores the address, channel and
 * scan interval. Load reads the limits, then the value, then starts the timer at the given
 * interval, and Closing stops the timer. Apply checks the two limits, pauses the timer while it
 * writes them, and reads them back after a successful write. Read failures are added to the third
 * status strip item, while Apply reports its errors in message boxes.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

using Advantech.Adam;

namespace Advantech.AdamForm
{
	/// <summary>
	/// The alarm page of one analog input channel of an ADAM-4117 over ASCII, the serial sibling
	/// of Form62XXAlarmSetting: the channel's value, polled, and its high and low alarm limits
	/// (Alarm.GetLimit/SetLimit).
	/// </summary>
	public class FormAdam41XXAlarmSetting : Form
	{
		/// <summary>
		/// Every read and write on this page goes through this connection, addressed by m_iAddr and
		/// the channel m_iCh.
		/// </summary>
		AdamCom adamCom;
		Adam4000Type m_Adam4000Type;
		int m_iAddr;
		int m_iCh;
		/// <summary>
		/// Poll period in milliseconds, handed to timer1.Interval on Load.
		/// </summary>
		int m_iInterval;
		/// <summary>
		/// Passed by ref to UtClass.ShowPolling on every tick, and reset to zero on Load.
		/// </summary>
		int m_iFailCount;

		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.TextBox txtValue;
		private System.Windows.Forms.TextBox txtHighLimit;
		private System.Windows.Forms.TextBox txtLowLimit;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.StatusStrip m_statusBarMain;
		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components;

		public FormAdam41XXAlarmSetting(ref StatusStrip statusBarMain, ref AdamCom adamCom, int i_iAddr, int i_iCh, Adam4000Type i_Adam4000Type, int i_iScanInterval, string i_szXmlContent)
		{
			Cursor.Current = Cursors.WaitCursor;
			InitializeComponent();

			m_statusBarMain = statusBarMain;
			this.adamCom = adamCom;
			m_iAddr = i_iAddr;
			m_iCh = i_iCh;
			m_Adam4000Type = i_Adam4000Type;
			m_iInterval = i_iScanInterval;
			// The title uses the type's numeric value, so a type whose value is 4117 on channel 2
			// gives "ADAM-4117 Channel[2] alarm setting:".
			lblTitle.Text = "ADAM-" + ((int)i_Adam4000Type).ToString() + " Channel[" + i_iCh.ToString() + "] alarm setting:";
			m_statusBarMain.Items[0].Text = lblTitle.Text;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblTitle = new System.Windows.Forms.Label();
			this.txtValue = new System.Windows.Forms.TextBox();
			this.txtHighLimit = new System.Windows.Forms.TextBox();
			this.txtLowLimit = new System.Windows.Forms.TextBox();
			this.btnApply = new System.Windows.Forms.Button();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();

			this.lblTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.lblTitle.Location = new System.Drawing.Point(8, 8);
			this.lblTitle.Size = new System.Drawing.Size(500, 24);
			this.lblTitle.Name = "lblTitle";
			this.Controls.Add(this.lblTitle);

			string[] szLabels = { "Current value", "High alarm limit", "Low alarm limit" };
			TextBox[] txts = { this.txtValue, this.txtHighLimit, this.txtLowLimit };
			string[] szNames = { "txtValue", "txtHighLimit", "txtLowLimit" };
			UtClass.AddLabelledRows(this, szLabels, txts, szNames, 120, 120);
			this.txtValue.ReadOnly = true;

			this.btnApply.Location = new System.Drawing.Point(140, 130);
			this.btnApply.Size = new System.Drawing.Size(80, 23);
			this.btnApply.Name = "btnApply";
			this.btnApply.Text = "Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			this.Controls.Add(this.btnApply);

			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);

			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(576, 430);
			this.Font = new System.Drawing.Font("Arial", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormAdam41XXAlarmSetting";
			this.Text = "FormAdam41XXAlarmSetting";
			this.Load += new System.EventHandler(this.FormAdam41XXAlarmSetting_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAdam41XXAlarmSetting_Closing);
			this.ResumeLayout(false);
		}

		private void FormAdam41XXAlarmSetting_Load(object sender, System.EventArgs e)
		{
			// Limits are read first because a failed read disables Apply, so limits that were
			// never read cannot be written back. The value is read once before the timer starts,
			// so the box fills without waiting a whole interval.
			RefreshLimits();
			RefreshValue();
			m_iFailCount = 0;
			timer1.Interval = m_iInterval;
			timer1.Enabled = true;
			Cursor.Current = Cursors.Default;
		}

		private void FormAdam41XXAlarmSetting_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			timer1.Enabled = false;
		}

		private bool RefreshLimits()
		{
			float fHigh, fLow;
			// On failure the limit boxes keep their old text, and each failure appends another
			// message to Items[2].
			if (!adamCom.Alarm(m_iAddr).GetLimit(m_iCh, out fHigh, out fLow))
			{
				btnApply.Enabled = false;
				m_statusBarMain.Items[2].Text += "GetLimit() failed;";
				return false;
			}
			btnApply.Enabled = true;
			// Formatting with the invariant culture and "0.000" matches the invariant parse in
			// btnApply_Click, so 12.5 shows as "12.500" in any locale.
			txtHighLimit.Text = fHigh.ToString("0.000", CultureInfo.InvariantCulture);
			txtLowLimit.Text = fLow.ToString("0.000", CultureInfo.InvariantCulture);
			return true;
		}

		private bool RefreshValue()
		{
			float fValue;
			Adam4000_ChannelStatus status;
			if (!adamCom.AnalogInput(m_iAddr).GetValue(m_iCh, out fValue, out status))
				return false;
			// A channel status other than Normal shows the status name instead of a number. A
			// failed read leaves the previous text in place.
			txtValue.Text = (status == Adam4000_ChannelStatus.Normal) ? fValue.ToString("0.000", CultureInfo.InvariantCulture) : status.ToString();
			return true;
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			UtClass.ShowPolling(m_statusBarMain, timer1, RefreshValue(), ref m_iFailCount, true);
		}

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			float fHigh, fLow;
			// Both limits must parse as invariant floats, and equal limits are accepted.
			// NumberStyles.Float allows no group separator, so "1,5" is rejected.
			if (!float.TryParse(txtHighLimit.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out fHigh) ||
				!float.TryParse(txtLowLimit.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out fLow) || fLow > fHigh)
			{
				MessageBox.Show("Please input a low limit not above the high limit!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				return;
			}
			// The timer is off during the write and the read-back, and it is turned back on
			// whether or not the write succeeded.
			timer1.Enabled = false;
			if (adamCom.Alarm(m_iAddr).SetLimit(m_iCh, fHigh, fLow))
				RefreshLimits();
			else
				MessageBox.Show("Set alarm limits failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			timer1.Enabled = true;
		}
	}
}
