/*
 * Shows and changes one analog output channel of a module reached over Modbus through the shared
 * AdamCom. Loading reads the firmware register and selects channel 0. Each channel selection reads
 * that channel's range code first and then its output, and restarts the timer that keeps
 * re-reading the output. The two Apply buttons write a range code or an output count, pausing the
 * timer around the write and reading back afterwards. Every scaling and limit check depends on
 * m_byRange, so the range must be read before any value is shown or written.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

using Advantech.Adam;

namespace Advantech.AdamForm
{
	/// <summary>
	/// The page of the ADAM-4024 (four analog outputs) set to Modbus RTU, the Modbus twin of
	/// FormAdam4024 with FormAdam4021Mod's registers: the firmware version in register 213, each
	/// channel's output in counts of its range (0-4095) from register 1 + channel and its range
	/// code from register 201 + channel.
	/// </summary>
	public class FormAdam4024Mod : Form
	{
		/// <summary>
		/// Base register of the per-channel range codes: channel n's code is at this address + n,
		/// so channel 2 is at 203.
		/// </summary>
		private const int modbusAddrTypeCode = 0xC9; //201

		AdamCom adamCom;
		Adam4000Type m_Adam4000Type;
		int m_iAddr;
		int m_iInterval;
		int m_iFailCount;
		int m_iScanCount;
		/// <summary>
		/// Range code of the selected channel as last read from the module; it is 0 until
		/// RefreshChannelRange first succeeds and only changes when a read succeeds.
		/// </summary>
		byte m_byRange;
		string m_szModuleName = "4024";

		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.TextBox txtVersion;
		private System.Windows.Forms.TextBox txtBaudrate;
		private System.Windows.Forms.ComboBox cbxChannel;
		private System.Windows.Forms.ComboBox cbxOutputRange;
		private System.Windows.Forms.TextBox txtCurrentValue;
		private System.Windows.Forms.TextBox txtOutputValue;
		private System.Windows.Forms.Button btnApplyRange;
		private System.Windows.Forms.Button btnApplyOutput;
		private System.Windows.Forms.StatusStrip m_statusBarMain;
		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The range list is filled in the library's index order, so a combo index turns into a
		/// range code through GetRangeCode, and a code turns back into an index through
		/// GetRangeIndex.
		/// </summary>
		public FormAdam4024Mod(ref StatusStrip statusBarMain, ref TreeView tree, ref AdamCom adamCom, int i_iAddr, Adam4000Type i_Adam4000Type, int i_iBaud, int i_iInterval)
		{
			Cursor.Current = Cursors.WaitCursor;
			InitializeComponent();

			m_statusBarMain = statusBarMain;
			this.adamCom = adamCom;
			m_iAddr = i_iAddr;
			m_Adam4000Type = i_Adam4000Type;
			m_iInterval = i_iInterval;
			txtBaudrate.Text = i_iBaud.ToString() + " bps";
			// Going through the property sets the title and status item 0, so the status strip
			// needs at least one item before this runs.
			ModuleName = m_szModuleName;

			for (int i = 0; i < AnalogOutput.GetChannelTotal(m_Adam4000Type); i++)
				cbxChannel.Items.Add(i.ToString());
			for (int i = 0; i < AnalogOutput.GetRangeTotal(m_Adam4000Type); i++)
				cbxOutputRange.Items.Add(AnalogOutput.GetRangeName(m_Adam4000Type, AnalogOutput.GetRangeCode(m_Adam4000Type, i)));
		}

		/// <summary>The name shown in the title ("4024", or "0000HB" for a module of that name).</summary>
		public string ModuleName
		{
			get { return m_szModuleName; }
			set
			{
				m_szModuleName = value;
				lblTitle.Text = "ADAM-" + value + " (MODBUS)";
				m_statusBarMain.Items[0].Text = "ADAM-" + value + ":";
			}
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
			this.txtVersion = new System.Windows.Forms.TextBox();
			this.txtBaudrate = new System.Windows.Forms.TextBox();
			this.cbxChannel = new System.Windows.Forms.ComboBox();
			this.cbxOutputRange = new System.Windows.Forms.ComboBox();
			this.txtCurrentValue = new System.Windows.Forms.TextBox();
			this.txtOutputValue = new System.Windows.Forms.TextBox();
			this.btnApplyRange = new System.Windows.Forms.Button();
			this.btnApplyOutput = new System.Windows.Forms.Button();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();

			this.lblTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.lblTitle.Location = new System.Drawing.Point(8, 8);
			this.lblTitle.Size = new System.Drawing.Size(400, 24);
			this.lblTitle.Name = "lblTitle";
			this.Controls.Add(this.lblTitle);

			string[] szLabels = { "Firmware version", "Baud rate", "Channel", "Output range", "Current value", "Output value" };
			Control[] ctrls = { this.txtVersion, this.txtBaudrate, this.cbxChannel, this.cbxOutputRange, this.txtCurrentValue, this.txtOutputValue };
			string[] szNames = { "txtVersion", "txtBaudrate", "cbxChannel", "cbxOutputRange", "txtCurrentValue", "txtOutputValue" };
			UtClass.AddLabelledRows(this, szLabels, ctrls, szNames, 120, 160);
			this.txtVersion.ReadOnly = this.txtBaudrate.ReadOnly = this.txtCurrentValue.ReadOnly = true;
			this.cbxChannel.SelectedIndexChanged += new System.EventHandler(this.cbxChannel_SelectedIndexChanged);

			this.btnApplyRange.Location = new System.Drawing.Point(310, 129);
			this.btnApplyRange.Size = new System.Drawing.Size(80, 23);
			this.btnApplyRange.Name = "btnApplyRange";
			this.btnApplyRange.Text = "Apply";
			this.btnApplyRange.Click += new System.EventHandler(this.btnApplyRange_Click);
			this.Controls.Add(this.btnApplyRange);

			this.btnApplyOutput.Location = new System.Drawing.Point(310, 189);
			this.btnApplyOutput.Size = new System.Drawing.Size(80, 23);
			this.btnApplyOutput.Name = "btnApplyOutput";
			this.btnApplyOutput.Text = "Apply output";
			this.btnApplyOutput.Click += new System.EventHandler(this.btnApplyOutput_Click);
			this.Controls.Add(this.btnApplyOutput);

			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);

			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(576, 430);
			this.Font = new System.Drawing.Font("Arial", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormAdam4024Mod";
			this.Text = "FormAdam4024Mod";
			this.Load += new System.EventHandler(this.FormAdam4024Mod_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAdam4024Mod_Closing);
			this.ResumeLayout(false);
		}

		private void FormAdam4024Mod_Load(object sender, System.EventArgs e)
		{
			byte[] msg;
			m_iFailCount = 0;
			m_iScanCount = 0;
			timer1.Interval = m_iInterval;
			// Register 213's two bytes in hex: 04 12 gives "4.12".
			if (adamCom.Modbus(m_iAddr).ReadInputRegs(213, 1, out msg))
				txtVersion.Text = msg[0].ToString("X") + "." + msg[1].ToString("X02");
			else
				m_statusBarMain.Items[2].Text += "ReadInputRegs() failed;";
			if (cbxChannel.Items.Count > 0)
				cbxChannel.SelectedIndex = 0;	// reads the range and starts the polling
			Cursor.Current = Cursors.Default;
		}

		private void FormAdam4024Mod_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			timer1.Enabled = false;
		}

		/// <summary>
		/// On a failed read, m_byRange and the selected range stay as they were and false is
		/// returned, so the caller skips the value read that would scale with the wrong range.
		/// </summary>
		private bool RefreshChannelRange(int i_iChannel)
		{
			int[] msg;
			if (!adamCom.Modbus(m_iAddr).ReadInputRegs(modbusAddrTypeCode + i_iChannel, 1, out msg))
			{
				m_statusBarMain.Items[2].Text += "ReadInputRegs() failed;";
				return false;
			}
			m_byRange = (byte)msg[0];
			cbxOutputRange.SelectedIndex = AnalogOutput.GetRangeIndex(m_Adam4000Type, m_byRange);
			return true;
		}

		/// <summary>
		/// The register holds raw counts; GetScaledValue turns them into the range's units using
		/// m_byRange, and the range's own number format and unit name are applied.
		/// </summary>
		private bool RefreshCurrentValue(int i_iChannel)
		{
			int[] msg;
			if (!adamCom.Modbus(m_iAddr).ReadInputRegs(1 + i_iChannel, 1, out msg))
			{
				m_statusBarMain.Items[2].Text += "ReadInputRegs() failed;";
				return false;
			}
			float fValue = AnalogOutput.GetScaledValue(m_Adam4000Type, m_byRange, msg[0]);
			txtCurrentValue.Text = fValue.ToString(AnalogOutput.GetFloatFormat(m_Adam4000Type, m_byRange)) + " " + AnalogOutput.GetUnitName(m_Adam4000Type, m_byRange);
			return true;
		}

		private void cbxChannel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			// The output is only read when the range read succeeds. The fail count restarts at
			// zero for the newly chosen channel.
			int iCh = cbxChannel.SelectedIndex;
			if (RefreshChannelRange(iCh))
				RefreshCurrentValue(iCh);
			m_iFailCount = 0;
			timer1.Enabled = true;
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// Each tick re-reads the selected channel and hands the outcome to
			// UtClass.ShowPolling; the two counters exist only for that call and are passed by
			// reference.
			UtClass.ShowPolling(m_statusBarMain, timer1, RefreshCurrentValue(cbxChannel.SelectedIndex), ref m_iScanCount, ref m_iFailCount, true);
		}

		private void btnApplyRange_Click(object sender, System.EventArgs e)
		{
			int iCh = cbxChannel.SelectedIndex;
			// With no channel or no range selected (index -1), nothing is written and the timer is
			// left as it was.
			if (iCh < 0 || cbxOutputRange.SelectedIndex < 0)
				return;
			timer1.Enabled = false;
			// After a successful write, the code is read back, so m_byRange and the list show what
			// the module actually holds.
			if (adamCom.Modbus(m_iAddr).PresetSingleReg(modbusAddrTypeCode + iCh, AnalogOutput.GetRangeCode(m_Adam4000Type, cbxOutputRange.SelectedIndex)))
				RefreshChannelRange(iCh);
			else
				MessageBox.Show("Set output range failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			// Polling resumes whether or not the write succeeded.
			timer1.Enabled = true;
		}

		private void btnApplyOutput_Click(object sender, System.EventArgs e)
		{
			float fValue, fHigh, fLow;
			int iCh = cbxChannel.SelectedIndex;
			// The limits come from m_byRange, the range last read from the module, and not from an
			// unapplied choice in the range list.
			AnalogOutput.GetRangeHighLow(m_Adam4000Type, m_byRange, out fHigh, out fLow);
			// Parsing uses the invariant culture, so the decimal separator is always a dot. The
			// fHigh <= fLow test also keeps the division below from using a zero or negative span.
			if (iCh < 0 || !float.TryParse(txtOutputValue.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out fValue) ||
				fValue < fLow || fValue > fHigh || fHigh <= fLow)
			{
				MessageBox.Show("Please input a value between " + fLow.ToString() + " and " + fHigh.ToString() + "!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				return;
			}
			timer1.Enabled = false;
			// The value in counts of the range, 0 at its low end and 4095 at its high end.
			int iRaw = (int)Math.Round((fValue - fLow) / (fHigh - fLow) * 4095);
			// With low 0 and high 10, an input of 2.5 gives 2.5 / 10 * 4095 = 1023.75, which is
			// written as 1024. Inputs at the two ends give exactly 0 and 4095.
			if (adamCom.Modbus(m_iAddr).PresetSingleReg(1 + iCh, iRaw))
				RefreshCurrentValue(iCh);
			else
				MessageBox.Show("Set output value failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			timer1.Enabled = true;
		}
	}
}
