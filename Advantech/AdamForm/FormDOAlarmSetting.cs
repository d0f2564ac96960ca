/*
 * Shows one output channel in a slot, polled on a timer, lets the user switch it on or off, and
 * reads and writes the counter alarm tied to it. The three constructors differ only in where the
 * output and alarm objects come from: one serial address, the Modbus socket for outputs with the
 * UDP socket for alarms, or a local control object. The alarm is read on load and after each
 * successful Apply, never by the timer, which refreshes only the output.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

using Advantech.Adam;

namespace Advantech.AdamForm
{
	/// <summary>
	/// The page of one output of a counter module (ADAM-5081) in a slot of an ADAM-5000 (serial
	/// port or 5000/TCP) or of the local ADAM-5550, the output side of FormAlarmSetting: the
	/// output's state, polled, with buttons to set it, and the counter alarm that drives it (its
	/// mode, the limit it watches, its counter and the limit; Alarm.Get/SetLocalAlarmConfiguration).
	/// </summary>
	public class FormDOAlarmSetting : Form
	{
		DigitalOutput m_do;
		Alarm m_alarm;
		Adam5000Type m_Adam5000Type;
		int m_iSlot;
		int m_iCh;
		int m_iInterval;
		int m_iFailCount;

		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.TextBox txtValue;
		private System.Windows.Forms.Button btnOn;
		private System.Windows.Forms.Button btnOff;
		private System.Windows.Forms.ComboBox cbxMode;
		private System.Windows.Forms.ComboBox cbxType;
		private System.Windows.Forms.ComboBox cbxCounter;
		private System.Windows.Forms.TextBox txtLimit;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.StatusStrip m_statusBarMain;
		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components;

		public FormDOAlarmSetting(ref StatusStrip statusBarMain, ref AdamCom adamCom, int i_iAddr, int i_iSlot, int i_iCh, Adam5000Type i_Adam5000Type, int i_iScanInterval)
		{
			m_do = adamCom.DigitalOutput(i_iAddr);
			m_alarm = adamCom.Alarm(i_iAddr);
			Init(ref statusBarMain, i_iSlot, i_iCh, i_Adam5000Type, i_iScanInterval);
		}

		public FormDOAlarmSetting(ref StatusStrip statusBarMain, ref AdamSocket adamUDP, ref AdamSocket adamModbus, int i_iSlot, int i_iCh, Adam5000Type i_Adam5000Type, int i_iScanInterval)
		{
			m_do = adamModbus.DigitalOutput();
			m_alarm = adamUDP.Alarm();
			Init(ref statusBarMain, i_iSlot, i_iCh, i_Adam5000Type, i_iScanInterval);
		}

		public FormDOAlarmSetting(ref StatusStrip statusBarMain, ref AdamControl adamCtl, int i_iSlot, int i_iCh, Adam5000Type i_Adam5000Type, int i_iScanInterval)
		{
			m_do = adamCtl.DigitalOutput();
			m_alarm = adamCtl.Alarm();
			Init(ref statusBarMain, i_iSlot, i_iCh, i_Adam5000Type, i_iScanInterval);
		}

		private void Init(ref StatusStrip statusBarMain, int i_iSlot, int i_iCh, Adam5000Type i_Adam5000Type, int i_iScanInterval)
		{
			Cursor.Current = Cursors.WaitCursor;
			InitializeComponent();
			m_statusBarMain = statusBarMain;
			m_iSlot = i_iSlot;
			m_iCh = i_iCh;
			m_Adam5000Type = i_Adam5000Type;
			m_iInterval = i_iScanInterval;
			// The type's value modulo 10000 gives the model number shown in the title.
			lblTitle.Text = "ADAM-" + ((int)i_Adam5000Type % 10000).ToString() + " DO[" + i_iCh.ToString() + "] setting:";
			m_statusBarMain.Items[0].Text = lblTitle.Text;
			cbxMode.Items.AddRange(new object[] { Adam5000_CounterAlarmMode.AUTO_CLEAR, Adam5000_CounterAlarmMode.ALARM, Adam5000_CounterAlarmMode.DO });
			cbxType.Items.AddRange(new object[] { Adam_LocalAlarmType.Low, Adam_LocalAlarmType.High });
			// One entry is added for each counter channel the type reports. RefreshAlarm and Apply
			// use the selected index directly as the counter number.
			for (int i = 0; i < Counter.GetChannelTotal(i_Adam5000Type); i++)
				cbxCounter.Items.Add(i.ToString());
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
			this.btnOn = new System.Windows.Forms.Button();
			this.btnOff = new System.Windows.Forms.Button();
			this.cbxMode = new System.Windows.Forms.ComboBox();
			this.cbxType = new System.Windows.Forms.ComboBox();
			this.cbxCounter = new System.Windows.Forms.ComboBox();
			this.txtLimit = new System.Windows.Forms.TextBox();
			this.btnApply = new System.Windows.Forms.Button();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();

			this.lblTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.lblTitle.Location = new System.Drawing.Point(8, 8);
			this.lblTitle.Size = new System.Drawing.Size(500, 24);
			this.lblTitle.Name = "lblTitle";
			this.Controls.Add(this.lblTitle);

			string[] szLabels = { "Output", "Alarm mode", "Alarm on", "Counter", "Limit" };
			Control[] ctrls = { this.txtValue, this.cbxMode, this.cbxType, this.cbxCounter, this.txtLimit };
			string[] szNames = { "txtValue", "cbxMode", "cbxType", "cbxCounter", "txtLimit" };
			UtClass.AddLabelledRows(this, szLabels, ctrls, szNames, 120, 160);
			this.txtValue.ReadOnly = true;

			this.btnOn.Location = new System.Drawing.Point(310, 39);
			this.btnOn.Size = new System.Drawing.Size(60, 23);
			this.btnOn.Name = "btnOn";
			this.btnOn.Text = "ON";
			this.btnOn.Click += new System.EventHandler(this.btnOn_Click);
			this.Controls.Add(this.btnOn);
			this.btnOff.Location = new System.Drawing.Point(376, 39);
			this.btnOff.Size = new System.Drawing.Size(60, 23);
			this.btnOff.Name = "btnOff";
			this.btnOff.Text = "OFF";
			this.btnOff.Click += new System.EventHandler(this.btnOff_Click);
			this.Controls.Add(this.btnOff);

			this.btnApply.Location = new System.Drawing.Point(140, 190);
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
			this.Name = "FormDOAlarmSetting";
			this.Text = "FormDOAlarmSetting";
			this.Load += new System.EventHandler(this.FormDOAlarmSetting_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormDOAlarmSetting_Closing);
			this.ResumeLayout(false);
		}

		private void FormDOAlarmSetting_Load(object sender, System.EventArgs e)
		{
			RefreshAlarm();
			RefreshValue();
			m_iFailCount = 0;
			timer1.Interval = m_iInterval;
			timer1.Enabled = true;
			Cursor.Current = Cursors.Default;
		}

		private void FormDOAlarmSetting_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			timer1.Enabled = false;
		}

		private bool RefreshAlarm()
		{
			Adam5000_CounterAlarmMode mode;
			Adam_LocalAlarmType type;
			int iCounter;
			long lLimit;
			// A failed read disables Apply, so unread fields cannot be written back. The message
			// is appended to status item 2 rather than replacing its text.
			if (!m_alarm.GetLocalAlarmConfiguration(m_iSlot, m_iCh, out mode, out type, out iCounter, out lLimit))
			{
				btnApply.Enabled = false;
				m_statusBarMain.Items[2].Text += "GetLocalAlarmConfiguration() failed;";
				return false;
			}
			btnApply.Enabled = true;
			cbxMode.SelectedItem = mode;
			cbxType.SelectedItem = type;
			// A counter number past the end of the list leaves no selection, and Apply then
			// refuses until one is chosen.
			cbxCounter.SelectedIndex = (iCounter < cbxCounter.Items.Count) ? iCounter : -1;
			txtLimit.Text = lLimit.ToString();
			return true;
		}

		private bool RefreshValue()
		{
			// Asks for channel + 1 outputs, so channel 2 fetches three values and reads index 2.
			// The length check covers a shorter reply.
			bool[] bDO;
			// the outputs up to this one
			if (!m_do.GetValues(m_iSlot, m_iCh + 1, out bDO) || m_iCh >= bDO.Length)
				return false;
			txtValue.Text = bDO[m_iCh] ? "ON" : "OFF";
			return true;
		}

		private void SetOutput(bool i_bValue)
		{
			// Polling pauses so that no tick runs during the write or while the error box is
			// showing. It always resumes afterwards.
			timer1.Enabled = false;
			if (m_do.SetValue(m_iSlot, m_iCh, i_bValue))
				RefreshValue();
			else
				MessageBox.Show("Set digital output failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			timer1.Enabled = true;
		}

		private void btnOn_Click(object sender, System.EventArgs e) { SetOutput(true); }
		private void btnOff_Click(object sender, System.EventArgs e) { SetOutput(false); }

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			uint uiLimit;
			// Every combo needs a selection, and the limit must be plain digits. NumberStyles.None
			// rejects signs, spaces and separators, and "4294967296" fails as too large.
			if (cbxMode.SelectedIndex < 0 || cbxType.SelectedIndex < 0 || cbxCounter.SelectedIndex < 0 ||
				!uint.TryParse(txtLimit.Text, NumberStyles.None, CultureInfo.InvariantCulture, out uiLimit))
			{
				MessageBox.Show("Please input a limit between 0 and " + uint.MaxValue.ToString() + "!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				return;
			}
			timer1.Enabled = false;
			// Mode and type come back from SelectedItem as the enum values Init added, and the
			// counter is the selected index. A successful write is read back, so the fields show
			// what the module now holds.
			if (m_alarm.SetLocalAlarmConfiguration(m_iSlot, m_iCh, (Adam5000_CounterAlarmMode)cbxMode.SelectedItem, (Adam_LocalAlarmType)cbxType.SelectedItem, cbxCounter.SelectedIndex, uiLimit))
				RefreshAlarm();
			else
				MessageBox.Show("Set alarm failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			timer1.Enabled = true;
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// Only the output is polled here; the refresh result and the failure count go to the
			// shared helper.
			UtClass.ShowPolling(m_statusBarMain, timer1, RefreshValue(), ref m_iFailCount, true);
		}
	}
}
