/*
 * Shows one ADAM-5000 analog input slot: a list row per channel with its value and range, a range
 * picker, and calibration buttons. The serial constructor works over ASCII or Modbus RTU as
 * i_bModbus says, and the socket one always over ASCII; both end in Init, which sizes the channel
 * table from the module type. On load the ranges are read before the values, because each value is
 * scaled, formatted and labelled by its channel's range code in m_byRange. The timer then repeats
 * RefreshValues, and writes and dialogs stop the timer and start it again when done.
 */
using System;
using System.Windows.Forms;

using Advantech.Adam;

namespace Advantech.AdamForm
{
	/// <summary>
	/// The page of an analog input module in a slot of an ADAM-5000 (on a serial port, or an
	/// ADAM-5000/TCP through its ASCII port), on the pattern of the ADAM-5550's slot page
	/// FormAdam5017H_17UH_18P_A5550: every channel's value and range, polled, and a channel's
	/// range to set. Over ASCII the slot commands of AnalogInput ("#AASiCj", "$AASi8Cj",
	/// "$AASi7CjRrr"); over Modbus RTU the values in counts from register slot x 8 + 1 and the
	/// ranges in the bytes of the registers from 10201 + slot x 8, as FormAdam5024 reads an
	/// output slot's, which are only shown. With Allow Calibration on (EnableCalibration), over
	/// ASCII, the slot's zero and span calibration and a 5018's or 5018P's CJC calibration, in
	/// the dialogs the ADAM-4000 pages open, given the slot.
	/// </summary>
	public class FormAdam5000AI : Form
	{
		/// <summary>
		/// Exactly one of adamCom and adamUDP is set, by whichever constructor is used; Calibrate
		/// and btnCjcCalib_Click choose their dialog by testing adamCom for null.
		/// </summary>
		AdamCom adamCom;
		AdamSocket adamUDP;
		AnalogInput m_ai;
		/// <summary>
		/// Non-null only while the CJC dialog is open, and that is what makes RefreshValues feed
		/// it.
		/// </summary>
		FormCJCCalibrationMultiCh5018 m_frmCJC;
		string m_szName;
		Adam5000Type m_Adam5000Type;
		int m_iAddr;
		int m_iSlot;
		int m_iChTotal;
		int m_iInterval;
		int m_iFailCount;
		bool m_bModbus;
		/// <summary>
		/// Range code per channel as last read by RefreshRanges; channel 0's code also names the
		/// zero and span calibration values and sets the CJC dialog's number format.
		/// </summary>
		byte[] m_byRange;

		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.ListView listViewChannel;
		private System.Windows.Forms.ComboBox cbxChannel;
		private System.Windows.Forms.ComboBox cbxRange;
		private System.Windows.Forms.Button btnApplyRange;
		private System.Windows.Forms.Panel panelCalibration;
		private System.Windows.Forms.Button btnZeroCalib;
		private System.Windows.Forms.Button btnSpanCalib;
		private System.Windows.Forms.Button btnCjcCalib;
		private System.Windows.Forms.StatusStrip m_statusBarMain;
		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components;

		public FormAdam5000AI(ref StatusStrip statusBarMain, ref AdamCom adamCom, int i_iAddr, int i_iSlot, Adam5000Type i_Adam5000Type, int i_iScanInterval, bool i_bModbus)
		{
			this.adamCom = adamCom;
			m_iAddr = i_iAddr;
			m_bModbus = i_bModbus;
			m_ai = adamCom.AnalogInput(i_iAddr);
			Init(ref statusBarMain, i_iSlot, i_Adam5000Type, i_iScanInterval);
		}

		/// <summary>
		/// Element 3 of i_iTimeout becomes the polling interval; m_bModbus stays false and m_iAddr
		/// stays 0, so this page never takes the Modbus RTU paths.
		/// </summary>
		public FormAdam5000AI(ref StatusStrip statusBarMain, ref AdamSocket adamUDP, ref AdamSocket adamModbus, int i_iSlot, Adam5000Type i_Adam5000Type, int[] i_iTimeout)
		{
			this.adamUDP = adamUDP;
			m_ai = adamUDP.AnalogInput();
			Init(ref statusBarMain, i_iSlot, i_Adam5000Type, i_iTimeout[3]);
		}

		private void Init(ref StatusStrip statusBarMain, int i_iSlot, Adam5000Type i_Adam5000Type, int i_iScanInterval)
		{
			Cursor.Current = Cursors.WaitCursor;
			InitializeComponent();
			m_statusBarMain = statusBarMain;
			m_iSlot = i_iSlot;
			m_Adam5000Type = i_Adam5000Type;
			m_iInterval = i_iScanInterval;
			m_iChTotal = AnalogInput.GetChannelTotal(i_Adam5000Type);
			m_byRange = new byte[m_iChTotal];

			// 15017 is the 5017P, 25017 the 5017H, 35017 the 5017UH (Adam5000Type's names).
			int iType = (int)i_Adam5000Type;
			// For 25017, 25017 % 10000 gives 5017 and 25017 / 10000 gives 2, which picks "H", so
			// the name is ADAM-5017H; a value under 10000 gets no suffix, and Math.Min keeps the
			// index within the four suffixes.
			m_szName = "ADAM-" + (iType % 10000).ToString() + new string[] { "", "P", "H", "UH" }[Math.Min(iType / 10000, 3)];
			lblTitle.Text = m_szName + " (Slot " + i_iSlot.ToString() + ")";
			m_statusBarMain.Items[0].Text = lblTitle.Text + ":";
			for (int i = 0; i < m_iChTotal; i++)
			{
				cbxChannel.Items.Add(i.ToString());
				ListViewItem item = new ListViewItem(i.ToString());
				item.SubItems.Add("");
				item.SubItems.Add("");
				listViewChannel.Items.Add(item);
			}
			for (int i = 0; i < AnalogInput.GetRangeTotal(i_Adam5000Type); i++)
				cbxRange.Items.Add(AnalogInput.GetRangeName(i_Adam5000Type, AnalogInput.GetRangeCode(i_Adam5000Type, i)));
			// Range writes go through the ASCII SetInputRange, so Modbus RTU pages only show
			// ranges.
			cbxRange.Enabled = btnApplyRange.Enabled = !m_bModbus;
			btnCjcCalib.Visible = (i_Adam5000Type == Adam5000Type.Adam5018 || i_Adam5000Type == Adam5000Type.Adam5018P);
		}

		public void EnableCalibration(bool bEnable)
		{
			// the dialogs send ASCII, as the range's Apply
			this.panelCalibration.Enabled = bEnable && !m_bModbus;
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
			this.listViewChannel = new System.Windows.Forms.ListView();
			this.cbxChannel = new System.Windows.Forms.ComboBox();
			this.cbxRange = new System.Windows.Forms.ComboBox();
			this.btnApplyRange = new System.Windows.Forms.Button();
			this.panelCalibration = new System.Windows.Forms.Panel();
			this.btnZeroCalib = new System.Windows.Forms.Button();
			this.btnSpanCalib = new System.Windows.Forms.Button();
			this.btnCjcCalib = new System.Windows.Forms.Button();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();

			this.lblTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.lblTitle.Location = new System.Drawing.Point(8, 8);
			this.lblTitle.Size = new System.Drawing.Size(400, 24);
			this.lblTitle.Name = "lblTitle";
			this.Controls.Add(this.lblTitle);

			this.listViewChannel.Location = new System.Drawing.Point(16, 40);
			this.listViewChannel.Size = new System.Drawing.Size(440, 240);
			this.listViewChannel.Name = "listViewChannel";
			this.listViewChannel.View = System.Windows.Forms.View.Details;
			this.listViewChannel.FullRowSelect = true;
			this.listViewChannel.Columns.Add("Channel", 60);
			this.listViewChannel.Columns.Add("Value", 140);
			this.listViewChannel.Columns.Add("Range", 220);
			this.Controls.Add(this.listViewChannel);

			this.cbxChannel.Location = new System.Drawing.Point(16, 292);
			this.cbxChannel.Size = new System.Drawing.Size(60, 20);
			this.cbxChannel.Name = "cbxChannel";
			this.cbxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxChannel.SelectedIndexChanged += new System.EventHandler(this.cbxChannel_SelectedIndexChanged);
			this.Controls.Add(this.cbxChannel);
			this.cbxRange.Location = new System.Drawing.Point(84, 292);
			this.cbxRange.Size = new System.Drawing.Size(220, 20);
			this.cbxRange.Name = "cbxRange";
			this.cbxRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Controls.Add(this.cbxRange);
			this.btnApplyRange.Location = new System.Drawing.Point(312, 291);
			this.btnApplyRange.Size = new System.Drawing.Size(80, 23);
			this.btnApplyRange.Name = "btnApplyRange";
			this.btnApplyRange.Text = "Apply";
			this.btnApplyRange.Click += new System.EventHandler(this.btnApplyRange_Click);
			this.Controls.Add(this.btnApplyRange);

			this.panelCalibration.BackColor = System.Drawing.Color.SkyBlue;
			this.panelCalibration.Enabled = false;
			this.panelCalibration.Location = new System.Drawing.Point(16, 324);
			this.panelCalibration.Size = new System.Drawing.Size(440, 48);
			this.panelCalibration.Name = "panelCalibration";
			this.btnZeroCalib.BackColor = System.Drawing.SystemColors.Control;
			this.btnZeroCalib.Location = new System.Drawing.Point(8, 8);
			this.btnZeroCalib.Size = new System.Drawing.Size(136, 32);
			this.btnZeroCalib.Name = "btnZeroCalib";
			this.btnZeroCalib.Text = "Zero calibration";
			this.btnZeroCalib.Click += new System.EventHandler(this.btnZeroCalib_Click);
			this.btnSpanCalib.BackColor = System.Drawing.SystemColors.Control;
			this.btnSpanCalib.Location = new System.Drawing.Point(152, 8);
			this.btnSpanCalib.Size = new System.Drawing.Size(136, 32);
			this.btnSpanCalib.Name = "btnSpanCalib";
			this.btnSpanCalib.Text = "Span calibration";
			this.btnSpanCalib.Click += new System.EventHandler(this.btnSpanCalib_Click);
			this.btnCjcCalib.BackColor = System.Drawing.SystemColors.Control;
			this.btnCjcCalib.Location = new System.Drawing.Point(296, 8);
			this.btnCjcCalib.Size = new System.Drawing.Size(136, 32);
			this.btnCjcCalib.Name = "btnCjcCalib";
			this.btnCjcCalib.Text = "CJC calibration";
			this.btnCjcCalib.Visible = false;
			this.btnCjcCalib.Click += new System.EventHandler(this.btnCjcCalib_Click);
			this.panelCalibration.Controls.Add(this.btnZeroCalib);
			this.panelCalibration.Controls.Add(this.btnSpanCalib);
			this.panelCalibration.Controls.Add(this.btnCjcCalib);
			this.Controls.Add(this.panelCalibration);

			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);

			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(576, 430);
			this.Font = new System.Drawing.Font("Arial", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormAdam5000AI";
			this.Text = "FormAdam5000AI";
			this.Load += new System.EventHandler(this.FormAdam5000AI_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAdam5000AI_Closing);
			this.ResumeLayout(false);
		}

		private void FormAdam5000AI_Load(object sender, System.EventArgs e)
		{
			// Ranges come first because RefreshValues formats with m_byRange; selecting channel 0
			// then fires cbxChannel_SelectedIndexChanged, which also needs those codes.
			RefreshRanges();
			RefreshValues();
			if (m_iChTotal > 0)
				cbxChannel.SelectedIndex = 0;
			m_iFailCount = 0;
			timer1.Interval = m_iInterval;
			timer1.Enabled = true;
			EnableCalibration(Advantech.IOUserCtl.ClassBasicFcn.GetEnableCalibrationKey());
			Cursor.Current = Cursors.Default;
		}

		private void FormAdam5000AI_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			timer1.Enabled = false;
		}

		private bool RefreshRanges()
		{
			// Over Modbus all ranges come in one read: channel 0 takes byte buf[1], channel 1
			// takes buf[0], and channel 2 takes buf[3], following the swap below.
			if (m_bModbus)
			{
				byte[] buf;
				// Slot 2, for example, reads the 8 registers from 10217; a failed read leaves
				// m_byRange and the list unchanged.
				if (!adamCom.Modbus(m_iAddr).ReadHoldingRegs(10201 + m_iSlot * 8, 8, out buf))
				{
					m_statusBarMain.Items[2].Text += "ReadHoldingRegs(GetInputRange) failed;";
					return false;
				}
				// Two channels a register, high byte first, the even channel in the low byte.
				for (int i = 0; i < m_iChTotal; i++)
					m_byRange[i] = buf[(i % 2 == 0) ? i + 1 : i - 1];
			}
			else
			{
				for (int i = 0; i < m_iChTotal; i++)
				{
					// Stops at the first failing channel, so later codes keep their old values and
					// the list is not updated.
					if (!m_ai.GetInputRange(m_iSlot, i, out m_byRange[i]))
					{
						m_statusBarMain.Items[2].Text += "GetInputRange() failed;";
						return false;
					}
				}
			}
			for (int i = 0; i < m_iChTotal; i++)
				listViewChannel.Items[i].SubItems[2].Text = AnalogInput.GetRangeName(m_Adam5000Type, m_byRange[i]);
			return true;
		}

		private bool RefreshValues()
		{
			int[] buf = null;
			double[] dValues = new double[m_iChTotal];
			// Over Modbus one read brings m_iChTotal registers of counts starting at slot x 8 + 1,
			// for example register 17 for slot 2; GetScaledValue turns each count into engineering
			// units by its channel's range.
			if (m_bModbus && !adamCom.Modbus(m_iAddr).ReadHoldingRegs(m_iSlot * 8 + 1, m_iChTotal, out buf))
				return false;
			// An ASCII read failure returns false in mid-loop, leaving earlier rows updated and
			// the CJC dialog unfed for that tick.
			for (int i = 0; i < m_iChTotal; i++)
			{
				float fValue;
				if (m_bModbus)
					fValue = AnalogInput.GetScaledValue(m_Adam5000Type, m_byRange[i], buf[i]);
				else if (!m_ai.GetValue(m_iSlot, i, out fValue))
					return false;
				listViewChannel.Items[i].SubItems[1].Text = fValue.ToString(AnalogInput.GetFloatFormat(m_Adam5000Type, m_byRange[i])) + " " + AnalogInput.GetUnitName(m_Adam5000Type, m_byRange[i]);
				dValues[i] = fValue;
			}
			if (m_frmCJC != null)
				RefreshCjcCalibration(dValues);
			return true;
		}

		/// <summary>
		/// Feeds the open CJC dialog with the values and each channel's CJC temperature, the slot's
		/// CJC value plus the channel's offset, as the ADAM-4118 page feeds its dialog.
		/// </summary>
		private void RefreshCjcCalibration(double[] i_dValues)
		{
			float fCjc;
			float[] fOffsets;
			m_frmCJC.RefreshMeasuredValue(i_dValues);
			// The measured values have already gone to the dialog; if either CJC read fails, the
			// temperatures are not updated this tick.
			if (!m_ai.GetCJCValue(m_iSlot, out fCjc) || !m_ai.GetCJCOffset(m_iSlot, out fOffsets))
			{
				m_statusBarMain.Items[2].Text += "GetCJCValue() failed;";
				return;
			}
			// Offsets become temperatures in place: a CJC value of 25.0 with an offset of 0.3
			// gives 25.3.
			for (int i = 0; i < fOffsets.Length; i++)
				fOffsets[i] += fCjc;
			m_frmCJC.RefreshCjcTemperature(fOffsets);
		}

		private void cbxChannel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Selects the range the chosen channel holds in m_byRange, not one that was picked but
			// never applied.
			cbxRange.SelectedIndex = AnalogInput.GetRangeIndex(m_Adam5000Type, m_byRange[cbxChannel.SelectedIndex]);
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			UtClass.ShowPolling(m_statusBarMain, timer1, RefreshValues(), ref m_iFailCount, true);
		}

		private void btnApplyRange_Click(object sender, System.EventArgs e)
		{
			int iCh = cbxChannel.SelectedIndex;
			if (iCh < 0 || cbxRange.SelectedIndex < 0)
				return;
			// The timer stays off through the write and any error box, whose message loop would
			// otherwise let ticks poll in the meantime.
			timer1.Enabled = false;
			if (m_ai.SetInputRange(m_iSlot, iCh, AnalogInput.GetRangeCode(m_Adam5000Type, cbxRange.SelectedIndex)))
			{
				// Rereads all ranges so the list, the scaling and the range combo follow what the
				// module now holds.
				RefreshRanges();
				cbxChannel_SelectedIndexChanged(null, EventArgs.Empty);
			}
			else
				MessageBox.Show("Set input range failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			timer1.Enabled = true;
		}

		private void btnZeroCalib_Click(object sender, System.EventArgs e)
		{
			Calibrate(FormAICalibration.CaliType.Zero, " zero calibration", AnalogInput.GetZeroCalibrationName(m_Adam5000Type, m_byRange[0]));
		}

		private void btnSpanCalib_Click(object sender, System.EventArgs e)
		{
			Calibrate(FormAICalibration.CaliType.Span, " span calibration", AnalogInput.GetSpanCalibrationName(m_Adam5000Type, m_byRange[0]));
		}

		// The dialog of the slot's zero or span calibration, prompting for channel 0's value, over the serial port or the 5000/TCP's socket.
		private void Calibrate(FormAICalibration.CaliType i_type, string i_szTitle, string i_szValue)
		{
			timer1.Enabled = false;
			FormAICalibration form = (adamCom != null) ? new FormAICalibration(ref adamCom, i_type, m_iAddr, m_iSlot, m_szName + i_szTitle, i_szValue) : new FormAICalibration(ref adamUDP, i_type, m_iSlot, m_szName + i_szTitle, i_szValue);
			form.ShowDialog();
			form.Dispose();
			timer1.Enabled = true;
		}

		private void btnCjcCalib_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			// While this modal dialog is open the polling feeds it (RefreshCjcCalibration); it starts the timer and stops it when it closes.
			string szFormat = AnalogInput.GetFloatFormat(m_Adam5000Type, m_byRange[0]);
			// m_frmCJC is assigned before ShowDialog so that ticks during the dialog feed it, and
			// it is cleared afterwards so they stop.
			m_frmCJC = (adamCom != null) ? new FormCJCCalibrationMultiCh5018(adamCom, m_iAddr, m_iSlot, timer1, m_iChTotal, szFormat) : new FormCJCCalibrationMultiCh5018(adamUDP, m_iSlot, timer1, m_iChTotal, szFormat);
			m_frmCJC.ShowDialog();
			m_frmCJC.Dispose();
			m_frmCJC = null;
			timer1.Enabled = true;
		}
	}
}
