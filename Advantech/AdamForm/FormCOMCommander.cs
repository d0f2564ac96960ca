/*
 * Terminal form around an AdamCom handed in by its creator. The public constructor names the
 * window after the port number; the protected one only builds the controls and sets the timer.
 * SendCommand is the single path for the Send button, the Enter key and each timer tick: it trims
 * the text, calls the virtual Transaction and appends a Send/Recv pair to the list. Transaction
 * branches on the ASCII radio button, and a derived form can override it while reusing ToBytes and
 * ToHex. Closing stops the timer, and Dispose releases it.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.AdamForm
{
	/// <summary>
	/// The terminal of a COM port: an ASCII command ("$01M") or a Modbus RTU request (hex bytes,
	/// the slave address first, "01 03 00 00 00 01"; the CRC is added) typed and sent to the
	/// modules on the port, the reply shown below it, or "Timeout" when none comes within the
	/// port's timeout. "Repeat" sends the command again every scan interval.
	/// </summary>
	public class FormCOMCommander : System.Windows.Forms.Form
	{
		/// <summary>
		/// Not owned here: this class never closes or disposes the port.
		/// </summary>
		private AdamCom m_adamCom;
		protected RadioButton rdoAscii;
		protected RadioButton rdoModbus;
		private TextBox txtCommand;
		private Button btnSend;
		private CheckBox chbxRepeat;
		private Button btnClear;
		private ListBox lbxResult;
		private Timer timer1;

		public FormCOMCommander(ref AdamCom adamCom, int i_iScanInterval)
			: this(i_iScanInterval)
		{
			m_adamCom = adamCom;
			this.Text = "COM" + m_adamCom.GetPortNum().ToString() + " Terminal";
		}

		protected FormCOMCommander(int i_iScanInterval)
		{
			InitializeComponent();
			// A Windows Forms timer rejects an interval below 1, so a scan interval of 0 or less
			// becomes 1 ms instead of throwing.
			timer1.Interval = Math.Max(i_iScanInterval, 1);
		}

		/// <summary>
		/// Sends one command and gives the reply as the page shows it: the ASCII reply without its
		/// "\r", a Modbus reply as hex bytes (slave address first, no CRC).
		/// </summary>
		protected virtual bool Transaction(string i_szCommand, out string o_szReply)
		{
			if (rdoAscii.Checked)
			{
				// The carriage return ends the command on the wire; it is stripped from the reply
				// so only the text is shown.
				bool bRet = m_adamCom.AdamTransaction(i_szCommand + "\r", out o_szReply);
				o_szReply = o_szReply.TrimEnd('\r');
				return bRet;
			}
			o_szReply = "";
			// For "01 03 00 00 00 01" this gives six bytes: byFrame[0] = 0x01 is the slave, and
			// the other five form the PDU. A FormatException from ToBytes is passed up to
			// SendCommand.
			byte[] byFrame = ToBytes(i_szCommand);
			byte[] byPdu = new byte[byFrame.Length - 1], byReply;
			Array.Copy(byFrame, 1, byPdu, 0, byPdu.Length);
			if (!m_adamCom.ModbusTransaction(byFrame[0], byPdu, out byReply))
				return false;
			// The reply is prefixed with the slave address so it reads in the same layout as the
			// request.
			o_szReply = byFrame[0].ToString("X02") + " " + ToHex(byReply);
			return true;
		}

		/// <summary>"01 03 00 00" as bytes; throws FormatException on text that is not hex bytes.</summary>
		protected static byte[] ToBytes(string i_szHex)
		{
			// Only spaces are removed, so a "0x" prefix fails: "0x01" yields the pair "0x", which
			// byte.Parse rejects with FormatException.
			string szHex = i_szHex.Replace(" ", "");
			// Fewer than four digits (the address alone) or an odd digit count is rejected, so
			// both "01" and "010" throw and the PDU is never empty.
			if (szHex.Length < 4 || szHex.Length % 2 != 0)
				throw new FormatException();
			byte[] byData = new byte[szHex.Length / 2];
			for (int i = 0; i < byData.Length; i++)
				byData[i] = byte.Parse(szHex.Substring(2 * i, 2), NumberStyles.HexNumber);
			return byData;
		}

		protected static string ToHex(byte[] i_byData)
		{
			// BitConverter gives "01-03-02", and the dashes become spaces.
			return BitConverter.ToString(i_byData).Replace("-", " ");
		}

		private void SendCommand()
		{
			string szCommand = txtCommand.Text.Trim(), szReply;
			if (szCommand.Length == 0)
				return;
			bool bRet;
			try
			{
				bRet = Transaction(szCommand, out szReply);
			}
			catch (FormatException)
			{
				// A malformed request also stops repeating; without this, every tick would raise
				// the same message box again.
				timer1.Enabled = chbxRepeat.Checked = false;
				MessageBox.Show("Please type the Modbus request as hex bytes, the slave address first.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			lbxResult.Items.Add("Send: " + szCommand);
			// Any false return from Transaction is shown as Timeout, whatever its cause.
			lbxResult.Items.Add("Recv: " + (bRet ? szReply : "Timeout"));
			// Scrolls so that the newest Send/Recv pair stays in view.
			lbxResult.TopIndex = lbxResult.Items.Count - 1;
		}

		private void btnSend_Click(object sender, EventArgs e)
		{
			SendCommand();
		}

		private void txtCommand_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				// Marking the key handled keeps the Enter press from reaching the text box after
				// the send.
				e.Handled = true;
				SendCommand();
			}
		}

		private void chbxRepeat_CheckedChanged(object sender, EventArgs e)
		{
			timer1.Enabled = chbxRepeat.Checked;
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			SendCommand();
		}

		private void btnClear_Click(object sender, EventArgs e)
		{
			lbxResult.Items.Clear();
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// Stops the ticks before the form goes away, so no send starts on a closing form.
			timer1.Enabled = false;
			base.OnFormClosing(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				timer1.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.rdoAscii = new RadioButton();
			this.rdoModbus = new RadioButton();
			this.txtCommand = new TextBox();
			this.btnSend = new Button();
			this.chbxRepeat = new CheckBox();
			this.btnClear = new Button();
			this.lbxResult = new ListBox();
			this.timer1 = new Timer();
			this.SuspendLayout();

			this.rdoAscii.Location = new Point(12, 10);
			this.rdoAscii.Size = new Size(80, 22);
			this.rdoAscii.Name = "rdoAscii";
			this.rdoAscii.Text = "ASCII";
			this.rdoAscii.Checked = true;
			this.rdoModbus.Location = new Point(100, 10);
			this.rdoModbus.Size = new Size(120, 22);
			this.rdoModbus.Name = "rdoModbus";
			this.rdoModbus.Text = "Modbus";

			this.txtCommand.Location = new Point(12, 40);
			this.txtCommand.Size = new Size(300, 21);
			this.txtCommand.Name = "txtCommand";
			this.txtCommand.KeyPress += new KeyPressEventHandler(this.txtCommand_KeyPress);
			this.btnSend.Location = new Point(320, 39);
			this.btnSend.Name = "btnSend";
			this.btnSend.Text = "Send";
			this.btnSend.Click += new EventHandler(this.btnSend_Click);
			this.chbxRepeat.Location = new Point(12, 68);
			this.chbxRepeat.Size = new Size(200, 22);
			this.chbxRepeat.Name = "chbxRepeat";
			this.chbxRepeat.Text = "Repeat every scan interval";
			this.chbxRepeat.CheckedChanged += new EventHandler(this.chbxRepeat_CheckedChanged);
			this.btnClear.Location = new Point(320, 67);
			this.btnClear.Text = "Clear";
			this.btnClear.Click += new EventHandler(this.btnClear_Click);
			this.lbxResult.Location = new Point(12, 98);
			this.lbxResult.Size = new Size(383, 238);
			this.lbxResult.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.lbxResult.Name = "lbxResult";
			this.timer1.Tick += new EventHandler(this.timer1_Tick);

			this.ClientSize = new Size(408, 348);
			this.Controls.AddRange(new Control[] { this.rdoAscii, this.rdoModbus, this.txtCommand, this.btnSend, this.chbxRepeat, this.btnClear, this.lbxResult });
			this.FormBorderStyle = FormBorderStyle.Sizable;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Name = "FormCOMCommander";
			this.Text = "Terminal";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
