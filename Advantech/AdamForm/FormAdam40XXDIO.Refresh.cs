/*
 * Shows one ADAM-4000 digital I/O module on two tabs: a settings tab that reads and writes
 * address, baud rate, checksum, protocol and firmware version, and a data tab that polls input and
 * output states on a timer and edits the watchdog, invert, keep-last-value and grouping settings.
 * The constructor sizes the per-channel arrays from the channel totals of the module type, and it
 * maps the 16 fixed control rows to channels through DIChannelOfRow and DOChannelOfRow, which
 * every later row loop reuses. Switching tabs stops the timer and refreshes the selected tab; only
 * entering the data tab starts polling, and timer1_Tick calls RefreshDIOValues until six failures
 * in a row suspend it. The Modbus subclass calls UseModbus right after construction, which
 * switches reads to coils and input registers and hides the ASCII-only settings. Each write stops
 * the timer around its bus call and then enables it again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.IOUserCtl;

namespace Advantech.AdamForm
{
	/// <summary>
	/// The page of the ADAM-4000 digital I/O modules (4050 ... 4069, 4150, 4168): the module
	/// setting tab and the data area tab, whose 16 channel rows show DI channels from row 0 and
	/// DO channels from row 8 (from row 0 on a module without inputs).
	/// </summary>
	public partial class FormAdam40XXDIO : System.Windows.Forms.Form
	{
		public FormAdam40XXDIO(ref StatusStrip statusBarMain, ref TreeView tree, ref AdamCom adamCom, int i_iAddr, Adam4000Type i_Adam4000Type, int i_iInterval)
		{
			// The wait cursor set here is reset to Default only at the end of
			// FormAdam40XXDIO_Load, so it covers construction and the first configuration read.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			InitializeComponent();

			m_ComTree = tree;
			m_statusBarMain = statusBarMain;
			this.adamCom = adamCom;
			m_iAddr = i_iAddr;
			m_Adam4000Type = i_Adam4000Type;
			m_adamConfig = null;
			m_iInterval = i_iInterval;
			// The two totals come from the module type alone; they size every per-channel array
			// below and drive the row mapping.
			m_iDITotal = DigitalInput.GetChannelTotal(m_Adam4000Type);
			m_iDOTotal = DigitalOutput.GetChannelTotal(m_Adam4000Type);
			m_bWDT = new bool[m_iDOTotal];
			m_lHigh = new Int64[m_iDITotal];
			m_lLow = new Int64[m_iDITotal];
			m_lPulseHigh = new Int64[m_iDOTotal];
			m_lPulseLow = new Int64[m_iDOTotal];
			m_lDelayHigh = new Int64[m_iDOTotal];
			m_lDelayLow = new Int64[m_iDOTotal];

			// Items are added in Configuration's index order, so cbxBaud.SelectedIndex is the same
			// index that GetBaudrateIndex returns and GetBaudrateCode takes.
			for (int i = 0; i < Configuration.GetBaudrateTotal(); i++)
			{
				cbxBaud.Items.Add(Configuration.GetBaudrateName(Configuration.GetBaudrateCode(i)));
			}
			// RefreshConfiguration and ApplyModule cast between Adam_Protocol and SelectedIndex,
			// so the order of these two items has to follow the enum's numeric order.
			cbxProtocol.Items.Add(Adam_Protocol.ADAM4000.ToString());
			cbxProtocol.Items.Add(Adam_Protocol.Modbus_RTU.ToString());

			// Except for the 4056SO, the name is the numeric value of the type after "ADAM-"; a
			// value of 4060 gives "ADAM-4060".
			string szName = (m_Adam4000Type == Adam4000Type.Adam4056SO) ? "ADAM-4056SO" : "ADAM-" + ((int)m_Adam4000Type).ToString();
			lblTitle.Text = szName;
			m_statusBarMain.Items[0].Text = szName + ":";

			// These arrays are indexed by row, not by channel; use the two row functions to get
			// from a row to a channel.
			m_panelCh = new Panel[] { panelCh0, panelCh1, panelCh2, panelCh3, panelCh4, panelCh5, panelCh6, panelCh7,
				panelCh8, panelCh9, panelCh10, panelCh11, panelCh12, panelCh13, panelCh14, panelCh15 };
			m_adamLight = new Advantech.Graph.AdamLight[] { adamLight0, adamLight1, adamLight2, adamLight3, adamLight4, adamLight5, adamLight6, adamLight7,
				adamLight8, adamLight9, adamLight10, adamLight11, adamLight12, adamLight13, adamLight14, adamLight15 };
			m_btnCh = new Button[] { btnCh0, btnCh1, btnCh2, btnCh3, btnCh4, btnCh5, btnCh6, btnCh7,
				btnCh8, btnCh9, btnCh10, btnCh11, btnCh12, btnCh13, btnCh14, btnCh15 };
			m_cbxWDT = new CheckBox[] { cbxWDT0, cbxWDT1, cbxWDT2, cbxWDT3, cbxWDT4, cbxWDT5, cbxWDT6, cbxWDT7,
				cbxWDT8, cbxWDT9, cbxWDT10, cbxWDT11, cbxWDT12, cbxWDT13, cbxWDT14, cbxWDT15 };
			m_cbxInvert = new CheckBox[] { cbxInvert0, cbxInvert1, cbxInvert2, cbxInvert3, cbxInvert4, cbxInvert5, cbxInvert6, cbxInvert7,
				cbxInvert8, cbxInvert9, cbxInvert10, cbxInvert11, cbxInvert12, cbxInvert13, cbxInvert14, cbxInvert15 };

			bool bWDT = IsWDTSupported();
			// With 4 DI and 4 DO, rows 0 to 3 show DI 0 to 3, rows 8 to 11 show DO 0 to 3, and
			// every other row panel is hidden.
			for (int iRow = 0; iRow < 16; iRow++)
			{
				int iDI = DIChannelOfRow(iRow), iDO = DOChannelOfRow(iRow);
				m_panelCh[iRow].Visible = (iDI >= 0 || iDO >= 0);
				m_cbxWDT[iRow].Visible = bWDT && (iDO >= 0);
				m_cbxInvert[iRow].Visible = (m_Adam4000Type == Adam4000Type.Adam4051) && (iDI >= 0);
				if (iDI >= 0)
				{
					m_btnCh[iRow].Text = "DI " + iDI.ToString();
					// Input buttons are disabled because an input cannot be set; ToggleOutput
					// ignores non-output rows as well.
					m_btnCh[iRow].Enabled = false;
				}
				else if (iDO >= 0)
					m_btnCh[iRow].Text = "DO " + iDO.ToString();
			}
			panelWDT.Visible = bWDT;
			btnApplyInvert.Visible = (m_Adam4000Type == Adam4000Type.Adam4051);

			if (m_Adam4000Type == Adam4000Type.Adam4150 || m_Adam4000Type == Adam4000Type.Adam4168)
			{
				// The DO diagnostics and the output grouping of these modules
				panelSource.Visible = true;
				btnApplyGroup.Visible = true;
				// The group panels follow the row layout: panels 4 to 7 when the outputs start at
				// row 8, panels 0 to 3 when they start at row 0.
				if (m_iDITotal > 0)
					panelGp4.Visible = panelGp5.Visible = panelGp6.Visible = panelGp7.Visible = true;
				else
					panelGp0.Visible = panelGp1.Visible = panelGp2.Visible = panelGp3.Visible = true;
				btnLocatModule.Visible = true;
				cbxProtocol.Visible = true;
				labelProtocol.Visible = true;
			}
		}

		/// <summary>
		/// Set only by UseModbus; while false every read and write goes through the ASCII command
		/// objects of adamCom.
		/// </summary>
		private bool m_bModbus;

		/// <summary>
		/// Modbus RTU (FormAdam40XXDIOMod): the inputs are the coils from 00001, the outputs the
		/// coils from 00017; the module's settings, set over ASCII, are only shown (nor saved or loaded).
		/// </summary>
		protected void UseModbus(int i_iBaud)
		{
			// Must be set before the form loads, because FormAdam40XXDIO_Load calls
			// RefreshConfiguration, which branches on it; the subclass constructor does this.
			m_bModbus = true;
			lblTitle.Text += " (MODBUS)";
			btnApplyModule.Enabled = false;
			panelWDT.Visible = panelSource.Visible = btnApplyGroup.Visible = btnApplyInvert.Visible = btnLocatModule.Visible = gbxConfig.Visible = false;
			// The baud rate is matched by item text, such as "9600 bps"; if no item matches,
			// IndexOf gives -1 and the combo box shows no selection.
			cbxBaud.SelectedIndex = cbxBaud.Items.IndexOf(i_iBaud.ToString() + " bps");
		}

		/// <summary>
		/// The DI channel shown in a row, or -1.
		/// </summary>
		private int DIChannelOfRow(int i_iRow)
		{
			// Rows 0 to m_iDITotal - 1 map one to one onto DI channels.
			return (i_iRow < m_iDITotal) ? i_iRow : -1;
		}

		/// <summary>
		/// The DO channel shown in a row, or -1: DO channels start at row 8 after inputs.
		/// </summary>
		private int DOChannelOfRow(int i_iRow)
		{
			// With 8 DI and 8 DO, row 10 gives DO 2; with no DI and 16 DO, row 10 gives DO 10; a
			// row past the last output gives -1.
			int iFirst = (m_iDITotal > 0) ? 8 : 0;
			int iCh = i_iRow - iFirst;
			return (iCh >= 0 && iCh < m_iDOTotal) ? iCh : -1;
		}

		/// <summary>
		/// The modules whose outputs take fail safe values when the host watchdog times out.
		/// </summary>
		private bool IsWDTSupported()
		{
			return (m_Adam4000Type == Adam4000Type.Adam4050) ||
				(m_Adam4000Type == Adam4000Type.Adam4055) ||
				(m_Adam4000Type == Adam4000Type.Adam4056S) ||
				(m_Adam4000Type == Adam4000Type.Adam4056SO) ||
				(m_Adam4000Type == Adam4000Type.Adam4060) ||
				(m_Adam4000Type == Adam4000Type.Adam4068) ||
				(m_Adam4000Type == Adam4000Type.Adam4069) ||
				(m_Adam4000Type == Adam4000Type.Adam4150) ||
				(m_Adam4000Type == Adam4000Type.Adam4168);
		}

		/// <summary>
		/// Keep-last-value: the 4050, the 4150 from firmware 4.08, the 4060 and 4168 from 4.04.
		/// </summary>
		private bool IsKLVSupported()
		{
			// Only ChkFwSup returning 1 counts as supported; any other result, and every type not
			// listed, gives false.
			if (m_Adam4000Type == Adam4000Type.Adam4050)
				return true;
			if (m_Adam4000Type == Adam4000Type.Adam4150)
				return UtClass.ChkFwSup(ref adamCom, m_iAddr, 4.08f) == 1;
			if (m_Adam4000Type == Adam4000Type.Adam4060 || m_Adam4000Type == Adam4000Type.Adam4168)
				return UtClass.ChkFwSup(ref adamCom, m_iAddr, 4.04f) == 1;
			return false;
		}

		private void FormAdam40XXDIO_Load(object sender, System.EventArgs e)
		{
			// The timer is given its interval but is not enabled here; polling starts only when
			// the data tab is selected.
			RefreshConfiguration();
			m_iFailCount = 0;
			m_iScanCount = 0;
			timer1.Interval = m_iInterval;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		private void FormAdam40XXDIO_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Stops polling so that no tick touches the bus or the controls after the form closes.
			timer1.Enabled = false;
		}

		private void RefreshConfiguration()
		{
			string fw;

			// Address 0 is the initial mode: only there are baud rate, checksum and protocol editable.
			if (m_iAddr == 0)
			{
				cbxBaud.Enabled = true;
				chkboxChecksum.Enabled = true;
				cbxProtocol.Enabled = true;
			}

			if (m_bModbus)
			{
				// In Modbus mode no configuration is read, so the fields show the address the form
				// was opened with.
				txtAddrHex.Text = m_iAddr.ToString("X02");
				numAddrDec.Value = m_iAddr;
			}
			else if (adamCom.Configuration(m_iAddr).GetModuleConfig(out m_adamConfig))
			{
				btnApplyModule.Enabled = true;
				if (m_iAddr == 0)
					txtAddrHex.Text = "*" + m_adamConfig.Address.ToString("X02");
				else
					txtAddrHex.Text = m_adamConfig.Address.ToString("X02");
				numAddrDec.Value = m_adamConfig.Address;
				cbxBaud.SelectedIndex = Configuration.GetBaudrateIndex(m_adamConfig.Baudrate);
				chkboxChecksum.Checked = (m_adamConfig.Checksum == Adam_Checksum.Enabled);
				// The protocol is selected only when the box is shown and the value has a matching
				// item, so an unexpected value leaves the selection unchanged.
				if (cbxProtocol.Visible && (int)m_adamConfig.Protocol < cbxProtocol.Items.Count)
					cbxProtocol.SelectedIndex = (int)m_adamConfig.Protocol;
			}
			else
			{
				m_adamConfig = null;
				btnApplyModule.Enabled = false;
				// Failure texts are appended to status item 2, which
				// tabControlChannel_SelectedIndexChanged clears.
				m_statusBarMain.Items[2].Text += "GetModuleConfig() failed;";
			}

			if (m_bModbus)
			{
				// Over Modbus RTU the version is in input register 213 (bytes 4 and 5 of the block from
				// 211), a second part in 214 where nonzero, as the analog Modbus pages read it.
				byte[] byVer;
				if (adamCom.Modbus(m_iAddr).ReadInputRegs(211, 4, out byVer))
				{
					// Each byte is printed in hex, the second one with two digits: bytes 0x01 and
					// 0x05 give "1.05".
					txtVersion.Text = byVer[4].ToString("X") + "." + byVer[5].ToString("X02");
					if (byVer[6] != 0)
						txtVersion.Text += byVer[6].ToString("X") + "." + byVer[7].ToString("X02");
				}
				else
					m_statusBarMain.Items[2].Text += "ReadInputRegs() failed;";
			}
			else if (adamCom.Configuration(m_iAddr).GetFirmwareVer(out fw))
				txtVersion.Text = (fw.Length >= 10) ? fw.Substring(0, 10) : fw;
			else
				m_statusBarMain.Items[2].Text += "GetFirmwareVer() failed;";
		}

		/// <summary>
		/// Reads what the data area sets: the watchdog timeout and fail safe mask, the invert mask,
		/// the keep-last-value mask and the output grouping.
		/// </summary>
		private void RefreshDataArea()
		{
			// Watchdog, invert, keep-last-value and grouping are read over ASCII commands only, so
			// none of them is read in Modbus mode.
			if (m_bModbus)
				return;
			if (panelWDT.Visible)
			{
				float fTimeout;
				bool[] bWDT;
				if (adamCom.Configuration(m_iAddr).GetWDTTimeout(out fTimeout))
				{
					// The invariant culture makes the decimal separator a dot, matching
					// txt_KeyPress, which allows only '.', and the parse in ApplyWDT.
					m_strWDT = fTimeout.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture);
					txtWDT.Text = m_strWDT;
				}
				else
					m_statusBarMain.Items[2].Text += "GetWDTTimeout() failed;";
				// The mask is taken only if it covers every output; the channel values are then
				// copied onto the check boxes of the output rows.
				if (adamCom.DigitalOutput(m_iAddr).GetWDTMask(out bWDT) && bWDT.Length >= m_iDOTotal)
				{
					Array.Copy(bWDT, m_bWDT, m_iDOTotal);
					for (int iRow = 0; iRow < 16; iRow++)
					{
						if (DOChannelOfRow(iRow) >= 0)
							m_cbxWDT[iRow].Checked = m_bWDT[DOChannelOfRow(iRow)];
					}
				}
				else
					m_statusBarMain.Items[2].Text += "GetWDTMask() failed;";
			}

			if (m_Adam4000Type == Adam4000Type.Adam4051)
			{
				bool[] bInvert;
				// The invert mask needs 16 entries, and entry i goes to row i, since DI channels
				// start at row 0.
				if (adamCom.DigitalInput(m_iAddr).GetInvertMask(out bInvert) && bInvert.Length >= 16)
				{
					Array.Copy(bInvert, m_bInvert, 16);
					for (int i = 0; i < 16; i++)
						m_cbxInvert[i].Checked = m_bInvert[i];
				}
				else
					m_statusBarMain.Items[2].Text += "GetInvertMask() failed;";
			}

			RefreshKLV();

			if (panelSource.Visible)
			{
				RefreshGroupingStatus();
				RefreshGroupingValue();
			}
		}

		/// <summary>
		/// Shows one "KLV" check box beside each output once the module answers the mask query.
		/// </summary>
		private void RefreshKLV()
		{
			bool[] bData;
			// An unsupported module or a failed read returns quietly and leaves any boxes from an
			// earlier call unchanged.
			if (!IsKLVSupported() || !adamCom.DigitalOutput(m_iAddr).GetKLVMask(m_iDOTotal, out bData) || bData.Length < m_iDOTotal)
				return;

			m_bKeepLastValue = new bool[m_iDOTotal];
			Array.Copy(bData, m_bKeepLastValue, m_iDOTotal);
			// The boxes are created once per form, one per output row in row order, so list index
			// i is DO channel i; later calls only update Checked.
			if (m_keepLastValueControl == null)
			{
				m_keepLastValueControl = new List<Control>();
				for (int iRow = 0; iRow < 16; iRow++)
				{
					if (DOChannelOfRow(iRow) < 0)
						continue;
					CheckBox cbxKLV = new CheckBox();
					cbxKLV.Text = "KLV";
					// Each box is placed at the same spot inside its row panel.
					cbxKLV.Location = new Point(166, 4);
					cbxKLV.Size = new Size(64, 24);
					m_panelCh[iRow].Controls.Add(cbxKLV);
					m_keepLastValueControl.Add(cbxKLV);
				}
				btnApplyKLV.Visible = true;
			}
			for (int i = 0; i < m_keepLastValueControl.Count; i++)
				((CheckBox)m_keepLastValueControl[i]).Checked = m_bKeepLastValue[i];
		}

		/// <summary>
		/// Reads the inputs and outputs and shows them on the lights.
		/// </summary>
		private bool RefreshDIOValues()
		{
			bool[] bDI = null, bDO = null;
			if (m_bModbus)
			{
				// A total of zero skips that read and leaves the array null, which the row loop
				// below allows for.
				if ((m_iDITotal > 0 && !adamCom.Modbus(m_iAddr).ReadCoilStatus(1, m_iDITotal, out bDI)) ||
					(m_iDOTotal > 0 && !adamCom.Modbus(m_iAddr).ReadCoilStatus(17, m_iDOTotal, out bDO)))
					return false;
			}
			else if (!adamCom.DigitalInput(m_iAddr).GetValues(m_iDITotal, m_iDOTotal, out bDI, out bDO))
				return false;

			for (int iRow = 0; iRow < 16; iRow++)
			{
				int iDI = DIChannelOfRow(iRow), iDO = DOChannelOfRow(iRow);
				// The bounds checks keep a shorter array from the module from throwing; rows
				// without data keep their last light value.
				if (iDI >= 0 && bDI != null && iDI < bDI.Length)
					m_adamLight[iRow].Value = bDI[iDI];
				else if (iDO >= 0 && bDO != null && iDO < bDO.Length)
					m_adamLight[iRow].Value = bDO[iDO];
			}
			// On the 4150 and 4168 the output diagnostics are read again after every successful
			// value read.
			if (panelSource.Visible)
				RefreshSRC();
			return true;
		}

		private void tabControlChannel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Switching tabs always stops polling and clears the status text. Polling restarts
			// only when the data tab is entered, with a fresh fail count.
			timer1.Enabled = false;
			m_statusBarMain.Items[1].BackColor = Color.White;
			m_statusBarMain.Items[1].Text = "";
			m_statusBarMain.Items[2].Text = "";
			// Index 0 is the settings tab, index 1 the data tab.
			if (tabControlChannel.SelectedIndex == 0)
			{
				RefreshConfiguration();
			}
			else
			{
				RefreshDataArea();
				// Earlier failures are dropped, so each visit to the data tab gets six fresh
				// tries.
				m_iFailCount = 0;
				timer1.Enabled = true;
			}
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// A tick that arrives while another tab is shown does nothing.
			if (tabControlChannel.SelectedIndex != 1)
				return;

			m_statusBarMain.Items[1].ForeColor = Color.Black;
			m_statusBarMain.Items[1].Text = "Polling (Interval=" + timer1.Interval.ToString() + "ms): ";
			if (RefreshDIOValues())
			{
				m_iScanCount++;
				// A success resets the fail count, so only failures in a row are counted; the scan
				// count is reset only on Load.
				m_iFailCount = 0;
				m_statusBarMain.Items[1].BackColor = Color.Lime;
				m_statusBarMain.Items[1].Text += m_iScanCount.ToString() + " times...";
			}
			else
			{
				m_iFailCount++;
				m_statusBarMain.Items[1].BackColor = Color.Yellow;
				m_statusBarMain.Items[1].Text += m_iFailCount.ToString() + " failures...";
			}

			// Six failures in a row stop polling.
			if (m_iFailCount > 5)
			{
				// The timer is stopped before the message box opens, so no further ticks poll
				// while the error is on screen.
				timer1.Enabled = false;
				m_statusBarMain.Items[1].BackColor = Color.Red;
				m_statusBarMain.Items[1].ForeColor = Color.White;
				m_statusBarMain.Items[1].Text += " polling suspended!!";
				MessageBox.Show("Failed more than 5 times! Please check the physical connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Turns the output of a row the other way from what its light shows.
		/// </summary>
		private void ToggleOutput(int i_iRow)
		{
			int iDO = DOChannelOfRow(i_iRow);
			if (iDO < 0)
				return;
			// Stopping the timer keeps a tick from polling during the write; it is enabled again
			// at the end whatever its earlier state was.
			timer1.Enabled = false;
			// The new value is the opposite of the last polled light; over Modbus DO 3 is coil 20.
			// A successful write is read back at once so the light follows.
			if (m_bModbus ? adamCom.Modbus(m_iAddr).ForceSingleCoil(17 + iDO, !m_adamLight[i_iRow].Value) :
				adamCom.DigitalOutput(m_iAddr).SetValue(iDO, !m_adamLight[i_iRow].Value))
				RefreshDIOValues();
			else
				MessageBox.Show("Set digital output failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			timer1.Enabled = true;
		}

		/// <summary>
		/// Each handler passes its row; ToggleOutput turns the row into a DO channel.
		/// </summary>
		private void btnCh0_Click(object sender, System.EventArgs e) { ToggleOutput(0); }
		private void btnCh1_Click(object sender, System.EventArgs e) { ToggleOutput(1); }
		private void btnCh2_Click(object sender, System.EventArgs e) { ToggleOutput(2); }
		private void btnCh3_Click(object sender, System.EventArgs e) { ToggleOutput(3); }
		private void btnCh4_Click(object sender, System.EventArgs e) { ToggleOutput(4); }
		private void btnCh5_Click(object sender, System.EventArgs e) { ToggleOutput(5); }
		private void btnCh6_Click(object sender, System.EventArgs e) { ToggleOutput(6); }
		private void btnCh7_Click(object sender, System.EventArgs e) { ToggleOutput(7); }
		private void btnCh8_Click(object sender, System.EventArgs e) { ToggleOutput(8); }
		private void btnCh9_Click(object sender, System.EventArgs e) { ToggleOutput(9); }
		private void btnCh10_Click(object sender, System.EventArgs e) { ToggleOutput(10); }
		private void btnCh11_Click(object sender, System.EventArgs e) { ToggleOutput(11); }
		private void btnCh12_Click(object sender, System.EventArgs e) { ToggleOutput(12); }
		private void btnCh13_Click(object sender, System.EventArgs e) { ToggleOutput(13); }
		private void btnCh14_Click(object sender, System.EventArgs e) { ToggleOutput(14); }
		private void btnCh15_Click(object sender, System.EventArgs e) { ToggleOutput(15); }

		/// <summary>
		/// Address (1..255), baud rate, checksum and protocol; idxCOMSetting is the serial format
		/// of cbxCOMSetting, written only at address 0 while that box is shown.
		/// </summary>
		private void ApplyModule(int idxBaud, bool bChecksum, int idxProtocol, int idxCOMSetting, bool bShowMessage)
		{
			// An address below 1 is reset to 1 and nothing is written.
			if (numAddrDec.Value < 1)
			{
				MessageBox.Show("Please input decimal address between 1 ~ 255!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				numAddrDec.Value = 1;
				return;
			}
			// Null after a failed configuration read and in Modbus mode, so no write is sent then.
			if (m_adamConfig == null)
				return;

			if (m_iAddr == 0 && cbxCOMSetting.Visible)
			{
				// Index 1 gives even parity, 2 odd, 3 two stop bits with no parity, any other
				// index no parity with one stop bit; a failure here stops before the main
				// configuration is written.
				AdamCOMConfig comConfig = new AdamCOMConfig();
				comConfig.Parity = (idxCOMSetting == 1) ? Advantech.Common.Parity.Even :
					(idxCOMSetting == 2) ? Advantech.Common.Parity.Odd : Advantech.Common.Parity.None;
				comConfig.Stopbits = (idxCOMSetting == 3) ? Advantech.Common.Stopbits.Two : Advantech.Common.Stopbits.One;
				if (!adamCom.Configuration(m_iAddr).SetModuleCOMConfig(comConfig))
				{
					MessageBox.Show("Change configuration failed!(SetModuleCOMConfig)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					return;
				}
			}

			m_adamConfig.Address = Convert.ToByte(numAddrDec.Value);
			// The baud index is turned back into the module's code through the same table that
			// filled cbxBaud.
			m_adamConfig.Baudrate = Configuration.GetBaudrateCode(idxBaud);
			m_adamConfig.Checksum = bChecksum ? Adam_Checksum.Enabled : Adam_Checksum.Disabled;
			if (cbxProtocol.Visible && idxProtocol >= 0)
				m_adamConfig.Protocol = (Adam_Protocol)idxProtocol;

			if (adamCom.Configuration(m_iAddr).SetModuleConfig(m_adamConfig))
			{
				// A changed address moves the tree node, whose tag the program reads the address from.
				if (m_iAddr != 0 && m_iAddr != Convert.ToInt32(numAddrDec.Value))
				{
					// Only a changed, nonzero address renames the node, e.g. "4050(0A)" for new
					// address 10; m_iAddr takes the new value so later commands reach the module.
					int iNewAddr = Convert.ToInt32(numAddrDec.Value);
					m_ComTree.BeginUpdate();
					TreeNode node = m_ComTree.SelectedNode;
					node.Tag = iNewAddr;
					node.Text = lblTitle.Text.Substring("ADAM-".Length) + "(" + iNewAddr.ToString("X02") + ")";
					m_ComTree.EndUpdate();
					m_iAddr = iNewAddr;
				}
				if (bShowMessage)
				{
					FormWait wait = new FormWait(4000);
					wait.ShowDialog();
					wait.Dispose();
					MessageBox.Show("Change configuration done!", "Information");
				}
				// The fields are reloaded so they show what the module now reports.
				RefreshConfiguration();
			}
			else if (bShowMessage)
			{
				MessageBox.Show("Change configuration failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			}
		}

		private void btnApplyModule_Click(object sender, System.EventArgs e)
		{
			ApplyModule(cbxBaud.SelectedIndex, chkboxChecksum.Checked, cbxProtocol.SelectedIndex, cbxCOMSetting.SelectedIndex, true);
		}

		/// <summary>
		/// The watchdog timeout in seconds (0.0 ~ 6553.5, 0 disables it) and the outputs that take
		/// their fail safe value when it times out.
		/// </summary>
		private void ApplyWDT(string i_szTimeout, bool[] i_bMask, bool bShowMessage)
		{
			float fTimeout;
			try
			{
				// Only a FormatException is caught; it becomes -1 so the range check below rejects
				// it.
				fTimeout = ClassBasicFcn.ConvertUSSingle(i_szTimeout);
			}
			catch (FormatException)
			{
				fTimeout = -1;
			}
			// "6553.5" and "0" pass; "6553.6" fails.
			if (fTimeout < 0 || fTimeout > 6553.5f)
			{
				if (bShowMessage)
					MessageBox.Show("Please input WDT timeout between 0.0 ~ 6553.5!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				return;
			}

			// The mask is written only after the timeout succeeds, and both must succeed for the
			// done message.
			if (adamCom.Configuration(m_iAddr).SetWDTTimeout(fTimeout) && adamCom.DigitalOutput(m_iAddr).SetWDTMask(i_bMask))
			{
				if (bShowMessage)
					MessageBox.Show("Change WDT setting done!", "Information");
			}
			else if (bShowMessage)
				MessageBox.Show("Change WDT setting failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			// The data area is read back whether or not the write worked, so the boxes show the
			// module's state.
			RefreshDataArea();
		}

		private void btnApplyWDT_Click(object sender, System.EventArgs e)
		{
			// The mask is indexed by DO channel, built from the check boxes of the output rows.
			bool[] bMask = new bool[m_iDOTotal];
			for (int iRow = 0; iRow < 16; iRow++)
			{
				if (DOChannelOfRow(iRow) >= 0)
					bMask[DOChannelOfRow(iRow)] = m_cbxWDT[iRow].Checked;
			}
			timer1.Enabled = false;
			ApplyWDT(txtWDT.Text, bMask, true);
			timer1.Enabled = true;
		}

		private void ApplyInvert(bool[] i_bInvert, bool bShowMessage)
		{
			if (adamCom.DigitalInput(m_iAddr).SetInvertMask(i_bInvert))
			{
				if (bShowMessage)
					MessageBox.Show("Change invert setting done!", "Information");
			}
			else if (bShowMessage)
				MessageBox.Show("Change invert setting failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			RefreshDataArea();
		}

		private void btnApplyInvert_Click(object sender, System.EventArgs e)
		{
			// All 16 boxes are read, including those of rows that are not DI rows.
			bool[] bInvert = new bool[16];
			for (int i = 0; i < 16; i++)
				bInvert[i] = m_cbxInvert[i].Checked;
			timer1.Enabled = false;
			ApplyInvert(bInvert, true);
			timer1.Enabled = true;
		}

		private void ApplyKLV(bool[] i_bKeepLastValue, bool bShowMessage)
		{
			if (adamCom.DigitalOutput(m_iAddr).SetKLVMask(i_bKeepLastValue))
			{
				if (bShowMessage)
					MessageBox.Show("Change keep last value setting done!", "Information");
			}
			else if (bShowMessage)
				MessageBox.Show("Change keep last value setting failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			// RefreshKLV reads the mask back after every attempt, so the boxes match the module.
			RefreshKLV();
		}

		/// <summary>
		/// The timeout box takes digits, one decimal point and editing keys only.
		/// </summary>
		private void txt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			TextBox txt = (TextBox)sender;
			// Control characters stay allowed so Backspace works; a '.' is taken only while the
			// text has none.
			if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar) || (e.KeyChar == '.' && txt.Text.IndexOf('.') < 0))
				e.Handled = false;
			else
				e.Handled = true;
		}
	}
}
