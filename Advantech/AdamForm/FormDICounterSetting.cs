/*
 * Shows one digital input's state or one counter's count, read once on load and then on every
 * timer tick, and can clear the counter. The serial constructor uses either Modbus or AdamCom's
 * ASCII calls. The socket constructors always use Modbus, taking each coil and register base from
 * the XML where it gives one. All constructors end in Init, which decodes the tag into a mode and
 * a channel. Every later read and write branches on whether m_modbus is null.
 */
using System;
using System.Windows.Forms;

using Advantech.Adam;

namespace Advantech.AdamForm
{
	/// <summary>
	/// The page of one digital input channel, or of its counter, of an ADAM-4150/4168 (serial,
	/// ASCII or Modbus RTU) or an ADAM-6000 DIO module: the input's state or the count, polled,
	/// and the clear counter button. Tags as Form62XXDICounterSetting takes them: below 100 the
	/// input, from 200 the counter. Over Modbus the inputs are the coils from 00001 and the
	/// counts two input registers a channel from 30001 (low word first), cleared by coil
	/// 00034 + 4 x channel, but for the bases the module's Modbus XML gives, as for
	/// Form62XXDICounterSetting.
	/// </summary>
	public class FormDICounterSetting : Form
	{
		/// <summary>
		/// Only the serial constructor sets this. The socket constructors leave it null, but
		/// m_modbus is never null there, so the ASCII branches that use it are not reached.
		/// </summary>
		AdamCom adamCom;
		Advantech.Adam.Modbus m_modbus;	// null: the serial module speaks ASCII
		int m_iAddr;
		int m_iCh;
		int m_iType;	// 0 DI, 1 counter
		int m_iInterval;
		int m_iFailCount;
		bool m_bClearFromXml;	// the XML's clear counter coils are one a channel
		int m_iDiStart = 1;
		int m_iCounterFreqStart = 1;
		/// <summary>
		/// Default first clear counter coil; with this base each channel's coil lies 4 after the
		/// previous one.
		/// </summary>
		int m_iClearCounterStart = 34;

		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.TextBox txtValue;
		private System.Windows.Forms.Button btnClearCounter;
		private System.Windows.Forms.StatusStrip m_statusBarMain;
		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components;

		public FormDICounterSetting(ref StatusStrip statusBarMain, ref AdamCom adamCom, int i_iAddr, int i_iTag, Adam4000Type i_Adam4000Type, int i_iScanInterval, bool i_bModbus)
		{
			this.adamCom = adamCom;
			m_iAddr = i_iAddr;
			m_modbus = i_bModbus ? adamCom.Modbus(i_iAddr) : null;
			Init(ref statusBarMain, "ADAM-" + ((int)i_Adam4000Type).ToString(), i_iTag, i_iScanInterval);
		}

		public FormDICounterSetting(ref StatusStrip statusBarMain, ref AdamSocket adamUDP, ref AdamSocket adamModbus, int i_iTag, Adam6000Type i_Adam6000Type, int i_iScanInterval)
			: this(ref statusBarMain, ref adamUDP, ref adamModbus, i_iTag, i_Adam6000Type, i_iScanInterval, null)
		{
		}

		public FormDICounterSetting(ref StatusStrip statusBarMain, ref AdamSocket adamUDP, ref AdamSocket adamModbus, int i_iTag, Adam6000Type i_Adam6000Type, int i_iScanInterval, string i_szXmlContent)
		{
			m_modbus = adamModbus.Modbus();
			// Each base the XML does not give keeps its default.
			if (!UtClass.GetFlexibleModbusAddressInfo(i_szXmlContent, "ref0x", "DI status", FlexibleModbusAddr_QueryType.Base, out m_iDiStart))
				m_iDiStart = 1;
			if (!UtClass.GetFlexibleModbusAddressInfo(i_szXmlContent, "ref4x", "Counter frequency", FlexibleModbusAddr_QueryType.Base, out m_iCounterFreqStart))
				m_iCounterFreqStart = 1;
			// When the XML gives a clear counter base, its coils are taken as one per channel.
			// Otherwise the default base 34 with a stride of 4 applies.
			m_bClearFromXml = UtClass.GetFlexibleModbusAddressInfo(i_szXmlContent, "ref0x", "Clear counter", FlexibleModbusAddr_QueryType.Base, out m_iClearCounterStart);
			if (!m_bClearFromXml)
				m_iClearCounterStart = 34;
			Init(ref statusBarMain, UtClass.GetAdam6000Description(i_Adam6000Type), i_iTag, i_iScanInterval);
		}

		private void Init(ref StatusStrip statusBarMain, string i_szName, int i_iTag, int i_iScanInterval)
		{
			Cursor.Current = Cursors.WaitCursor;
			InitializeComponent();
			m_statusBarMain = statusBarMain;
			m_iInterval = i_iScanInterval;
			// A tag below 100 selects that input; any other tag selects counter tag − 200, so tag
			// 203 opens counter 3.
			m_iType = (i_iTag < 100) ? 0 : 1;
			m_iCh = (i_iTag < 100) ? i_iTag : i_iTag - 200;
			lblTitle.Text = i_szName + ((m_iType == 0) ? " DI[" : " Counter[") + m_iCh.ToString() + "] setting:";
			btnClearCounter.Visible = (m_iType == 1);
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
			this.btnClearCounter = new System.Windows.Forms.Button();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();

			this.lblTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.lblTitle.Location = new System.Drawing.Point(8, 8);
			this.lblTitle.Size = new System.Drawing.Size(500, 24);
			this.lblTitle.Name = "lblTitle";
			this.Controls.Add(this.lblTitle);

			UtClass.AddLabelledRows(this, new[] { "Value" }, new Control[] { this.txtValue }, new[] { "txtValue" }, 120, 140);
			this.txtValue.ReadOnly = true;

			this.btnClearCounter.Location = new System.Drawing.Point(290, 39);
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
			this.Name = "FormDICounterSetting";
			this.Text = "FormDICounterSetting";
			this.Load += new System.EventHandler(this.FormDICounterSetting_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormDICounterSetting_Closing);
			this.ResumeLayout(false);
		}

		private void FormDICounterSetting_Load(object sender, System.EventArgs e)
		{
			// One read runs before polling starts, so the value shows at once. Its result is not
			// checked here, and the failure count starts from zero.
			RefreshValue();
			m_iFailCount = 0;
			timer1.Interval = m_iInterval;
			timer1.Enabled = true;
			Cursor.Current = Cursors.Default;
		}

		private void FormDICounterSetting_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			timer1.Enabled = false;
		}

		private bool RefreshValue()
		{
			if (m_iType == 0)
			{
				bool[] bDI, bDO;
				// Modbus reads only this channel's coil, so the value sits at index 0. ASCII
				// returns every input and is indexed by channel, with the length check guarding a
				// short reply.
				if (m_modbus != null ? !m_modbus.ReadCoilStatus(m_iDiStart + m_iCh, 1, out bDI) :
					(!adamCom.DigitalInput(m_iAddr).GetValues(out bDI, out bDO) || m_iCh >= bDI.Length))
					return false;
				txtValue.Text = bDI[(m_modbus != null) ? 0 : m_iCh] ? "ON" : "OFF";
				return true;
			}
			long lValue;
			if (m_modbus != null)
			{
				int[] iRegs;
				// Each counter takes two input registers, so channel 3 with the default base 1
				// reads registers 7 and 8. The second register is passed first.
				if (!m_modbus.ReadInputRegs(m_iCounterFreqStart + m_iCh * 2, 2, out iRegs))
					return false;
				lValue = (long)DigitalInput.GetCounterScaledValue(iRegs[1], iRegs[0]);
			}
			else if (!adamCom.Counter(m_iAddr).GetValue(m_iCh, out lValue))
				return false;
			txtValue.Text = lValue.ToString() + " times";
			return true;
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// The refresh result and the failure count, passed by reference, go to the shared
			// polling helper on every tick.
			UtClass.ShowPolling(m_statusBarMain, timer1, RefreshValue(), ref m_iFailCount, true);
		}

		private void btnClearCounter_Click(object sender, System.EventArgs e)
		{
			// Polling pauses so that no tick fires while the write runs or the error box is open.
			// It restarts whether or not the clear worked.
			timer1.Enabled = false;
			// The clear coil is base + channel × stride. With the defaults, channel 2 forces coil
			// 34 + 8 = 42; with a base from the XML the stride is 1.
			bool bRet = (m_modbus != null) ? m_modbus.ForceSingleCoil(m_iClearCounterStart + m_iCh * (m_bClearFromXml ? 1 : 4), true) :
				adamCom.Counter(m_iAddr).SetClear(m_iCh);
			if (bRet)
				RefreshValue();
			else
				MessageBox.Show("Clear counter failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			timer1.Enabled = true;
		}
	}
}
