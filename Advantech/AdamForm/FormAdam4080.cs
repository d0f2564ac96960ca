/*
 * Shows a counter/frequency module over the ASCII command set. Loading reads its address, firmware
 * and module configuration, and the configuration decides whether the module counts or measures
 * frequency. Selecting a channel then shows its value, and the timer keeps polling it. The mode is
 * read only on load, and it sets both the unit shown and whether the clear button is enabled.
 */
using System;
using System.Windows.Forms;

using Advantech.Adam;

namespace Advantech.AdamForm
{
	/// <summary>
	/// The page of the ADAM-4080 counter/frequency module over ASCII, on FormAdam4080Mod's
	/// pattern: the module's address, firmware and mode, then the selected channel's count or
	/// frequency, polled, and its clear button.
	/// </summary>
	public class FormAdam4080 : Form
	{
		AdamCom adamCom;
		Adam4000Type m_Adam4000Type;
		/// <summary>
		/// Stays NONE until a configuration read succeeds; RefreshCurrentValue treats NONE like
		/// counter mode and uses unit code 0.
		/// </summary>
		Adam4080_CounterMode m_counterType;

		int m_iAddr;
		int m_iInterval;
		int m_iFailCount;
		int m_iScanCount;

		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.TextBox txtAddrHex;
		private System.Windows.Forms.TextBox txtVersion;
		private System.Windows.Forms.TextBox txtCounterMode;
		private System.Windows.Forms.ComboBox cbxChannel;
		private System.Windows.Forms.TextBox txtCurrentValue;
		private System.Windows.Forms.Button btnClearCounter;
		private System.Windows.Forms.StatusStrip m_statusBarMain;
		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components;

		public FormAdam4080(ref StatusStrip statusBarMain, ref TreeView tree, ref AdamCom adamCom, int i_iAddr, Adam4000Type i_Adam4000Type, int i_iInterval)
		{
			Cursor.Current = Cursors.WaitCursor;
			InitializeComponent();

			m_statusBarMain = statusBarMain;
			this.adamCom = adamCom;
			m_iAddr = i_iAddr;
			m_Adam4000Type = i_Adam4000Type;
			m_counterType = Adam4080_CounterMode.NONE;
			m_iInterval = i_iInterval;

			// Only the D type gets its own title; every other type is shown as the plain model.
			lblTitle.Text = (i_Adam4000Type == Adam4000Type.ADAM4080D) ? "ADAM-4080D" : "ADAM-4080";
			m_statusBarMain.Items[0].Text = lblTitle.Text + ":";
			for (int i = 0; i < Counter.GetChannelTotal(m_Adam4000Type); i++)
				cbxChannel.Items.Add(i.ToString());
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
			this.txtAddrHex = new System.Windows.Forms.TextBox();
			this.txtVersion = new System.Windows.Forms.TextBox();
			this.txtCounterMode = new System.Windows.Forms.TextBox();
			this.cbxChannel = new System.Windows.Forms.ComboBox();
			this.txtCurrentValue = new System.Windows.Forms.TextBox();
			this.btnClearCounter = new System.Windows.Forms.Button();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();

			this.lblTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.lblTitle.Location = new System.Drawing.Point(8, 8);
			this.lblTitle.Size = new System.Drawing.Size(400, 24);
			this.lblTitle.Name = "lblTitle";
			this.Controls.Add(this.lblTitle);

			string[] szLabels = { "Address (hex)", "Firmware version", "Counter mode", "Channel", "Current value" };
			Control[] ctrls = { this.txtAddrHex, this.txtVersion, this.txtCounterMode, this.cbxChannel, this.txtCurrentValue };
			string[] szNames = { "txtAddrHex", "txtVersion", "txtCounterMode", "cbxChannel", "txtCurrentValue" };
			UtClass.AddLabelledRows(this, szLabels, ctrls, szNames, 120, 160);
			this.txtAddrHex.ReadOnly = this.txtVersion.ReadOnly = this.txtCounterMode.ReadOnly = this.txtCurrentValue.ReadOnly = true;
			this.cbxChannel.SelectedIndexChanged += new System.EventHandler(this.cbxChannel_SelectedIndexChanged);

			this.btnClearCounter.Location = new System.Drawing.Point(310, 159);
			this.btnClearCounter.Size = new System.Drawing.Size(100, 23);
			this.btnClearCounter.Name = "btnClearCounter";
			this.btnClearCounter.Text = "Clear counter";
			this.btnClearCounter.Click += new System.EventHandler(this.btnClearCounter_Click);
			this.Controls.Add(this.btnClearCounter);

			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);

			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(576, 430);
			this.Font = new System.Drawing.Font("Arial", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormAdam4080";
			this.Text = "FormAdam4080";
			this.Load += new System.EventHandler(this.FormAdam4080_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAdam4080_Closing);
			this.ResumeLayout(false);
		}

		private void FormAdam4080_Load(object sender, System.EventArgs e)
		{
			m_iFailCount = 0;
			m_iScanCount = 0;
			timer1.Interval = m_iInterval;
			// The configuration is read before a channel is selected, so the first value read
			// already carries the right unit.
			RefreshConfiguration();
			if (cbxChannel.Items.Count > 0)
				cbxChannel.SelectedIndex = 0;	// starts the polling
			Cursor.Current = Cursors.Default;
		}

		private void FormAdam4080_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			timer1.Enabled = false;
		}

		private void RefreshConfiguration()
		{
			Adam4000Config config;
			string szVersion;
			// The address is shown as two hex digits, so 10 shows as "0A".
			txtAddrHex.Text = m_iAddr.ToString("X02");
			if (adamCom.Configuration(m_iAddr).GetFirmwareVer(out szVersion))
				txtVersion.Text = szVersion;
			else
				m_statusBarMain.Items[2].Text += "GetFirmwareVer() failed;";
			// The type code of "$AA2" is the mode: 50h counter, 51h frequency.
			if (adamCom.Configuration(m_iAddr).GetModuleConfig(out config))
			{
				// Any type code other than the frequency one is taken as counter mode.
				m_counterType = (config.TypeCode == (byte)Adam4080_CounterMode.FREQUANCY) ? Adam4080_CounterMode.FREQUANCY : Adam4080_CounterMode.COUNTER;
				txtCounterMode.Text = (m_counterType == Adam4080_CounterMode.COUNTER) ? "Counter" : "Frequency";
				// If the configuration read fails, the button keeps its default enabled state.
				btnClearCounter.Enabled = (m_counterType == Adam4080_CounterMode.COUNTER);
			}
			else
				m_statusBarMain.Items[2].Text += "GetModuleConfig() failed;";
		}

		private bool RefreshCurrentValue(int i_iChannel)
		{
			long lValue;
			if (!adamCom.Counter(m_iAddr).GetValue(i_iChannel, out lValue))
			{
				m_statusBarMain.Items[2].Text += "GetValue() failed;";
				return false;
			}
			// The unit code is 1 for frequency and 0 otherwise.
			txtCurrentValue.Text = lValue.ToString() + " " + Counter.GetUnitName(m_Adam4000Type, (byte)(m_counterType == Adam4080_CounterMode.FREQUANCY ? 1 : 0));
			return true;
		}

		private void cbxChannel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			// A failed first read is only logged here; the timer keeps retrying it.
			RefreshCurrentValue(cbxChannel.SelectedIndex);
			m_iFailCount = 0;
			timer1.Enabled = true;
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			UtClass.ShowPolling(m_statusBarMain, timer1, RefreshCurrentValue(cbxChannel.SelectedIndex), ref m_iScanCount, ref m_iFailCount, true);
		}

		private void btnClearCounter_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			int iCh = cbxChannel.SelectedIndex;
			// A successful clear is followed by a re-read, so the box shows the cleared count at
			// once rather than on the next tick.
			if (adamCom.Counter(m_iAddr).SetClear(iCh))
				RefreshCurrentValue(iCh);
			else
				MessageBox.Show("Clear counter failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
			// Polling resumes whether or not the clear succeeded.
			timer1.Enabled = true;
		}
	}
}
