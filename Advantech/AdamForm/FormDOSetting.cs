/*
 * Shows one digital output's state, read once on load and then on each timer tick, and switches it
 * on or off. The serial constructor chooses between Modbus and ASCII commands. The socket
 * constructors always use Modbus, with the coil base from the XML when it gives one. All of them
 * feed Init, which turns the tag into a channel, and every read and write branches on whether
 * m_modbus is null.
 */
using System;
using System.Windows.Forms;

using Advantech.Adam;

namespace Advantech.AdamForm
{
	/// <summary>
	/// The page of one digital output channel of an ADAM-4150/4168 (serial, ASCII or Modbus RTU)
	/// or an ADAM-6000 DIO module, on FormDICounterSetting's pattern: the output's state, polled,
	/// and buttons to set it. The tag is 100 + channel, as Form62XXDOSetting takes it. Over
	/// Modbus the outputs are the coils from 00017, unless the module's Modbus XML gives the base.
	/// </summary>
	public class FormDOSetting : Form
	{
		/// <summary>
		/// Only the serial constructor sets this. Elsewhere m_modbus is never null, so the ASCII
		/// paths that use it are not reached.
		/// </summary>
		AdamCom adamCom;
		Advantech.Adam.Modbus m_modbus;	// null: the serial module speaks ASCII
		int m_iAddr;
		int m_iCh;
		int m_iInterval;
		int m_iFailCount;
		/// <summary>
		/// First output coil when the XML gives none; with it, channel 3 maps to coil 20.
		/// </summary>
		int m_iDoStart = 17;

		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.TextBox txtValue;
		private System.Windows.Forms.Button btnOn;
		private System.Windows.Forms.Button btnOff;
		private System.Windows.Forms.StatusStrip m_statusBarMain;
		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components;

		public FormDOSetting(ref StatusStrip statusBarMain, ref AdamCom adamCom, int i_iAddr, int i_iTag, Adam4000Type i_Adam4000Type, int i_iScanInterval, bool i_bModbus)
		{
			this.adamCom = adamCom;
			m_iAddr = i_iAddr;
			m_modbus = i_bModbus ? adamCom.Modbus(i_iAddr) : null;
			Init(ref statusBarMain, "ADAM-" + ((int)i_Adam4000Type).ToString(), i_iTag, i_iScanInterval);
		}

		public FormDOSetting(ref StatusStrip statusBarMain, ref AdamSocket adamUDP, ref AdamSocket adamModbus, int i_iTag, Adam6000Type i_Adam6000Type, int i_iScanInterval)
			: this(ref statusBarMain, ref adamUDP, ref adamModbus, i_iTag, i_Adam6000Type, i_iScanInterval, null)
		{
		}

		public FormDOSetting(ref StatusStrip statusBarMain, ref AdamSocket adamUDP, ref AdamSocket adamModbus, int i_iTag, Adam6000Type i_Adam6000Type, int i_iScanInterval, string i_szXmlContent)
		{
			m_modbus = adamModbus.Modbus();
			if (!UtClass.GetFlexibleModbusAddressInfo(i_szXmlContent, "ref0x", "DO status", FlexibleModbusAddr_QueryType.Base, out m_iDoStart))
				m_iDoStart = 17;
			Init(ref statusBarMain, UtClass.GetAdam6000Description(i_Adam6000Type), i_iTag, i_iScanInterval);
		}

		private void Init(ref StatusStrip statusBarMain, string i_szName, int i_iTag, int i_iScanInterval)
		{
			Cursor.Current = Cursors.WaitCursor;
			InitializeComponent();
			m_statusBarMain = statusBarMain;
			m_iInterval = i_iScanInterval;
			// Tags are 100 + channel, so tag 103 opens channel 3.
			m_iCh = i_iTag - 100;
			lblTitle.Text = i_szName + " DO[" + m_iCh.ToString() + "] setting:";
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
			this.btnOn = new System.Windows.Forms.Button();
			this.btnOff = new System.Windows.Forms.Button();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();

			this.lblTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.lblTitle.Location = new System.Drawing.Point(8, 8);
			this.lblTitle.Size = new System.Drawing.Size(500, 24);
			this.lblTitle.Name = "lblTitle";
			this.Controls.Add(this.lblTitle);

			UtClass.AddLabelledRows(this, new[] { "Output" }, new Control[] { this.txtValue }, new[] { "txtValue" }, 120, 80);
			this.txtValue.ReadOnly = true;

			this.btnOn.Location = new System.Drawing.Point(230, 39);
			this.btnOn.Size = new System.Drawing.Size(60, 23);
			this.btnOn.Name = "btnOn";
			this.btnOn.Text = "ON";
			this.btnOn.Click += new System.EventHandler(this.btnOn_Click);
			this.Controls.Add(this.btnOn);
			this.btnOff.Location = new System.Drawing.Point(296, 39);
			this.btnOff.Size = new System.Drawing.Size(60, 23);
			this.btnOff.Name = "btnOff";
			this.btnOff.Text = "OFF";
			this.btnOff.Click += new System.EventHandler(this.btnOff_Click);
			this.Controls.Add(this.btnOff);

			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);

			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(576, 430);
			this.Font = new System.Drawing.Font("Arial", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormDOSetting";
			this.Text = "FormDOSetting";
			this.Load += new System.EventHandler(this.FormDOSetting_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormDOSetting_Closing);
			this.ResumeLayout(false);
		}

		private void FormDOSetting_Load(object sender, System.EventArgs e)
		{
			// The first read happens before polling starts, so the value appears at once; the
			// failure count restarts at zero.
			RefreshValue();
			m_iFailCount = 0;
			timer1.Interval = m_iInterval;
			timer1.Enabled = true;
			Cursor.Current = Cursors.Default;
		}

		private void FormDOSetting_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			timer1.Enabled = false;
		}

		private bool RefreshValue()
		{
			bool[] bDI, bDO;
			// Modbus reads only this channel's coil, which sits at index 0. ASCII returns both
			// inputs and outputs, and the output array is indexed by channel after a length check.
			if (m_modbus != null ? !m_modbus.ReadCoilStatus(m_iDoStart + m_iCh, 1, out bDO) :
				(!adamCom.DigitalOutput(m_iAddr).GetValues(out bDI, out bDO) || m_iCh >= bDO.Length))
				return false;
			txtValue.Text = bDO[(m_modbus != null) ? 0 : m_iCh] ? "ON" : "OFF";
			return true;
		}

		private void SetOutput(bool i_bValue)
		{
			// Polling pauses while the write runs and while any error box is open, and it resumes
			// either way. A successful write is read back at once.
			timer1.Enabled = false;
			// Modbus forces the same coil that RefreshValue reads, base + channel.
			bool bRet = (m_modbus != null) ? m_modbus.ForceSingleCoil(m_iDoStart + m_iCh, i_bValue) :
				adamCom.DigitalOutput(m_iAddr).SetValue(m_iCh, i_bValue);
			if (bRet)
				RefreshValue();
			else
				MessageBox.Show("Set digital output failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			timer1.Enabled = true;
		}

		private void btnOn_Click(object sender, System.EventArgs e) { SetOutput(true); }
		private void btnOff_Click(object sender, System.EventArgs e) { SetOutput(false); }

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			UtClass.ShowPolling(m_statusBarMain, timer1, RefreshValue(), ref m_iFailCount, true);
		}
	}
}
