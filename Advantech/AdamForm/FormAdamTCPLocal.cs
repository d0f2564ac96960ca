/*
 * Reads and writes module settings for three groups of controls on the form: the RS-485 port and
 * watchdog, the data stream and event trigger masks, and the password. Each Refresh method looks
 * up the cached AdamInformation at adamList[m_iIndex], branches on its DeviceID entries to enable
 * or clear panels, and fills the controls from reads through adamUDP.Configuration(). Click
 * handlers check the text boxes first and only then write to the module, showing a message box for
 * each outcome. Read failures are not shown as dialogs; each is appended, ending in ";", to status
 * bar item 2, which the Refresh methods empty first. Password changes open their own TCP
 * AdamSocket to the same IP and disconnect it afterwards.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.Common;
using Advantech.Graph;
using Advantech.IOUserCtl;
namespace Advantech.AdamForm;

public partial class FormAdamTCPLocal : Form
{
	/// <summary>
	/// Fills the RS-485 and watchdog controls for the selected module. Only a module whose first
	/// DeviceID entry is 80 gets the panel; any other ID disables it and blanks every field and
	/// checkbox. When b5000TCPmanual is true, the serial fields are disabled and not reloaded, but
	/// the watchdog timeout and mask are still read.
	/// </summary>
	private void RefreshRS485WDT()
	{
		int wdt = default(int);
		bool[] mask;
		AdamInformation config = (AdamInformation)adamList[m_iIndex];
		m_statusBarMain.Items[2].Text = string.Empty;
		if (config.DeviceID[0] == 80)
		{
			panelRS485.Enabled = true;
			if (!b5000TCPmanual)
			{
				cbxBaudrate.Enabled = true;
				cbxParity.Enabled = true;
				cbxDatabits.Enabled = true;
				cbxStopbits.Enabled = true;
				btnApplyRS485.Enabled = true;
				txtRTUTimeout.Enabled = true;
				btnApplyModbus.Enabled = true;
				// Maps the cached baud rate to a combo index. 9600 has no test of its own: it and
				// any rate not listed fall to index 7, so 14400 is index 8 and 115200 is index 12.
				// ApplyRS485 uses the same table in reverse.
				if (config.Baudrate == 300)
				{
					cbxBaudrate.SelectedIndex = 0;
				}
				else
				{
					if (config.Baudrate == 600)
					{
						cbxBaudrate.SelectedIndex = 1;
					}
					else
					{
						if (config.Baudrate == 1200)
						{
							cbxBaudrate.SelectedIndex = 2;
						}
						else
						{
							if (config.Baudrate == 1800)
							{
								cbxBaudrate.SelectedIndex = 3;
							}
							else
							{
								if (config.Baudrate == 2400)
								{
									cbxBaudrate.SelectedIndex = 4;
								}
								else
								{
									if (config.Baudrate == 4800)
									{
										cbxBaudrate.SelectedIndex = 5;
									}
									else
									{
										if (config.Baudrate == 7200)
										{
											cbxBaudrate.SelectedIndex = 6;
										}
										else
										{
											if (config.Baudrate == 14400)
											{
												cbxBaudrate.SelectedIndex = 8;
											}
											else
											{
												if (config.Baudrate == 19200)
												{
													cbxBaudrate.SelectedIndex = 9;
												}
												else
												{
													if (config.Baudrate == 38400)
													{
														cbxBaudrate.SelectedIndex = 10;
													}
													else
													{
														if (config.Baudrate == 57600)
														{
															cbxBaudrate.SelectedIndex = 11;
														}
														else
														{
															if (config.Baudrate == 115200)
															{
																cbxBaudrate.SelectedIndex = 12;
															}
															else
															{
																cbxBaudrate.SelectedIndex = 7;
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
				// Parity is stored as the index itself. Data bits are offset by 4, so 8 data bits
				// select index 4. Stop bits are halved, so a stored 2 selects index 1, which
				// matches the doubling in ApplyRS485.
				cbxParity.SelectedIndex = config.Parity;
				cbxDatabits.SelectedIndex = config.Databits - 4;
				cbxStopbits.SelectedIndex = config.Stopbits / 2;
				txtRTUTimeout.Text = config.FrameTimeout.ToString();
			}
			else
			{
				cbxBaudrate.Enabled = false;
				cbxParity.Enabled = false;
				cbxDatabits.Enabled = false;
				cbxStopbits.Enabled = false;
				btnApplyRS485.Enabled = false;
				txtRTUTimeout.Enabled = false;
				btnApplyModbus.Enabled = false;
			}
			if (adamUDP.Configuration().GetWDTTimeout(out wdt))
			{
				txtWDTTimeout.Text = wdt.ToString();
			}
			else
			{
				m_statusBarMain.Items[2].Text += "GetWDTTimeout() failed;";
			}
			// The mask is used only when the read succeeds and holds at least 8 entries. The first
			// 8 are kept in m_WDTMask and shown on the eight checkboxes, and any further entries
			// are ignored.
			if (adamUDP.Configuration().GetWDTMask(out mask) && mask.Length >= 8)
			{
				Array.Copy(mask, 0, m_WDTMask, 0, 8);
				chkboxWDT0.Checked = mask[0];
				chkboxWDT1.Checked = mask[1];
				chkboxWDT2.Checked = mask[2];
				chkboxWDT3.Checked = mask[3];
				chkboxWDT4.Checked = mask[4];
				chkboxWDT5.Checked = mask[5];
				chkboxWDT6.Checked = mask[6];
				chkboxWDT7.Checked = mask[7];
			}
			else
			{
				m_statusBarMain.Items[2].Text += "GetWDTMask() failed;";
			}
		}
		else
		{
			panelRS485.Enabled = false;
			cbxBaudrate.SelectedIndex = -1;
			cbxParity.SelectedIndex = -1;
			cbxDatabits.SelectedIndex = -1;
			cbxStopbits.SelectedIndex = -1;
			txtRTUTimeout.Text = "";
			txtWDTTimeout.Text = "";
			chkboxWDT0.Checked = false;
			chkboxWDT1.Checked = false;
			chkboxWDT2.Checked = false;
			chkboxWDT3.Checked = false;
			chkboxWDT4.Checked = false;
			chkboxWDT5.Checked = false;
			chkboxWDT6.Checked = false;
			chkboxWDT7.Checked = false;
		}
	}

	/// <summary>
	/// Sends a new RS-485 setting built from combo indexes. It edits infoModify, filled from the
	/// cached config, and copies it back into config only after SetAdamInformationEx returns true,
	/// so a failed write leaves the cached values as they were. An index outside 0 to 12 leaves the
	/// baud rate as copied, while parity and stop bits are always set from their indexes. bShowDone
	/// only silences the success message; a failure always shows a dialog.
	/// </summary>
	private void ApplyRS485(int idxBaudrate, int idxParity, int idxStopbits, bool bShowDone)
	{
		AdamInformation config = (AdamInformation)adamList[m_iIndex];
		AdamInformation infoModify = new AdamInformation();
		config.CopyTo(ref infoModify);
		Cursor.Current = Cursors.WaitCursor;
		if (idxBaudrate == 0)
		{
			infoModify.Baudrate = 300;
		}
		else
		{
			if (idxBaudrate == 1)
			{
				infoModify.Baudrate = 600;
			}
			else
			{
				if (idxBaudrate == 2)
				{
					infoModify.Baudrate = 1200;
				}
				else
				{
					if (idxBaudrate == 3)
					{
						infoModify.Baudrate = 1800;
					}
					else
					{
						if (idxBaudrate == 4)
						{
							infoModify.Baudrate = 2400;
						}
						else
						{
							if (idxBaudrate == 5)
							{
								infoModify.Baudrate = 4800;
							}
							else
							{
								if (idxBaudrate == 6)
								{
									infoModify.Baudrate = 7200;
								}
								else
								{
									if (idxBaudrate == 7)
									{
										infoModify.Baudrate = 9600;
									}
									else
									{
										if (idxBaudrate == 8)
										{
											infoModify.Baudrate = 14400;
										}
										else
										{
											if (idxBaudrate == 9)
											{
												infoModify.Baudrate = 19200;
											}
											else
											{
												if (idxBaudrate == 10)
												{
													infoModify.Baudrate = 38400;
												}
												else
												{
													if (idxBaudrate == 11)
													{
														infoModify.Baudrate = 57600;
													}
													else
													{
														if (idxBaudrate == 12)
														{
															infoModify.Baudrate = 115200;
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		infoModify.Parity = idxParity;
		// This is the inverse of the halving in RefreshRS485WDT: index 1 becomes a stored value of
		// 2.
		infoModify.Stopbits = idxStopbits * 2;
		if (UtClass.SetAdamInformationEx(AdamInfoType.RS485, m_iTimeout[2], infoModify))
		{
			infoModify.CopyTo(ref config);
			if (bShowDone)
			{
				MessageBox.Show("Change RS-485 port setting done!", "Information");
			}
		}
		else
		{
			MessageBox.Show("Change RS-485 port setting failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
		}
		Cursor.Current = Cursors.Default;
	}

	private void btnApplyRS485_Click(object sender, EventArgs e)
	{
		ApplyRS485(cbxBaudrate.SelectedIndex, cbxParity.SelectedIndex, cbxStopbits.SelectedIndex, bShowDone: true);
	}

	/// <summary>
	/// Writes the RTU frame timeout text. FormAdamTCPLocal_RS485_WDT.IsValidFrameTimeout decides
	/// whether the text is acceptable and receives infoModify by reference. When it returns false,
	/// nothing is sent and the 1 to 65535 message appears. As in ApplyRS485, the cached config is
	/// updated only after a successful write.
	/// </summary>
	private void ApplyModbus(string RTUTimeout, bool bShowDone)
	{
		AdamInformation config = (AdamInformation)adamList[m_iIndex];
		AdamInformation infoModify = new AdamInformation();
		config.CopyTo(ref infoModify);
		if (FormAdamTCPLocal_RS485_WDT.IsValidFrameTimeout(RTUTimeout, ref infoModify))
		{
			Cursor.Current = Cursors.WaitCursor;
			if (UtClass.SetAdamInformationEx(AdamInfoType.Modbus, m_iTimeout[2], infoModify))
			{
				infoModify.CopyTo(ref config);
				if (bShowDone)
				{
					MessageBox.Show("Change RTU frame timeout done!", "Information");
				}
			}
			else
			{
				MessageBox.Show("Change RTU frame timeout failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
			Cursor.Current = Cursors.Default;
		}
		else
		{
			MessageBox.Show("The timeout value must be between 1~65535!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
		}
	}

	private void btnApplyModbus_Click(object sender, EventArgs e)
	{
		ApplyModbus(txtRTUTimeout.Text, bShowDone: true);
	}

	/// <summary>
	/// The mask is sent only after the timeout write returns true, because &amp;&amp; stops at the
	/// first false. A false from either call gives the same failure dialog, which does not say
	/// which write failed.
	/// </summary>
	private void ApplyWDT(int i_iTime, bool[] bMask, bool bShowDone)
	{
		if (adamUDP.Configuration().SetWDTTimeout(i_iTime) && adamUDP.Configuration().SetWDTMask(bMask))
		{
			if (bShowDone)
			{
				MessageBox.Show("Change WDT setting done!", "Information");
			}
		}
		else
		{
			MessageBox.Show("Change WDT setting failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
		}
	}

	/// <summary>
	/// Collects the watchdog timeout and the eight channel checkboxes and applies them. Accepted
	/// times run from 1 to 9999; for example, "0" or "10000" shows the range message and nothing is
	/// sent.
	/// </summary>
	private void btnApplyWDT_Click(object sender, EventArgs e)
	{
		bool[] mask = new bool[8];
		if (txtWDTTimeout.Text.Length > 0)
		{
			// Only emptiness is checked first; text that is not a number leaves time at 0, which
			// the range check rejects.
			int.TryParse(txtWDTTimeout.Text, out int time);
			if (time >= 1 && time <= 9999)
			{
				Cursor.Current = Cursors.WaitCursor;
				mask[0] = chkboxWDT0.Checked;
				mask[1] = chkboxWDT1.Checked;
				mask[2] = chkboxWDT2.Checked;
				mask[3] = chkboxWDT3.Checked;
				mask[4] = chkboxWDT4.Checked;
				mask[5] = chkboxWDT5.Checked;
				mask[6] = chkboxWDT6.Checked;
				mask[7] = chkboxWDT7.Checked;
				ApplyWDT(time, mask, bShowDone: true);
				Cursor.Current = Cursors.Default;
			}
			else
			{
				MessageBox.Show("The timeout value must be between 1~9999!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
		}
		else
		{
			MessageBox.Show("The timeout value must be between 1~9999!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
		}
	}

	/// <summary>
	/// Shows or hides the eight host enable checkboxes together; the IP text boxes stay visible.
	/// </summary>
	private void UpdateStreamIPCheckbox(bool bEnabled)
	{
		chkboxIP0.Visible = bEnabled;
		chkboxIP1.Visible = bEnabled;
		chkboxIP2.Visible = bEnabled;
		chkboxIP3.Visible = bEnabled;
		chkboxIP4.Visible = bEnabled;
		chkboxIP5.Visible = bEnabled;
		chkboxIP6.Visible = bEnabled;
		chkboxIP7.Visible = bEnabled;
	}

	/// <summary>
	/// Puts one host slot's enable flag and IP into its checkbox and text box. Indexes outside 0 to
	/// 7 change nothing.
	/// </summary>
	private void UpdateStreamIP(int i_iIndex, bool i_bMask, string i_szIP)
	{
		if (i_iIndex == 0)
		{
			chkboxIP0.Checked = i_bMask;
			txtIP0.Text = i_szIP;
			return;
		}
		if (i_iIndex == 1)
		{
			chkboxIP1.Checked = i_bMask;
			txtIP1.Text = i_szIP;
			return;
		}
		if (i_iIndex == 2)
		{
			chkboxIP2.Checked = i_bMask;
			txtIP2.Text = i_szIP;
			return;
		}
		if (i_iIndex == 3)
		{
			chkboxIP3.Checked = i_bMask;
			txtIP3.Text = i_szIP;
			return;
		}
		if (i_iIndex == 4)
		{
			chkboxIP4.Checked = i_bMask;
			txtIP4.Text = i_szIP;
			return;
		}
		if (i_iIndex == 5)
		{
			chkboxIP5.Checked = i_bMask;
			txtIP5.Text = i_szIP;
			return;
		}
		if (i_iIndex == 6)
		{
			chkboxIP6.Checked = i_bMask;
			txtIP6.Text = i_szIP;
			return;
		}
		if (i_iIndex == 7)
		{
			chkboxIP7.Checked = i_bMask;
			txtIP7.Text = i_szIP;
		}
	}

	/// <summary>
	/// Splits a millisecond interval into the four text boxes by repeated division. For 3,723,456
	/// ms: dividing by 3,600,000 gives 1 hour with 123,456 left, dividing that by 60,000 gives 2
	/// minutes with 3,456 left, dividing by 1,000 gives 3 seconds, and 456 ms remain.
	/// btnApplyStream_Click rebuilds the same total.
	/// </summary>
	private void UpdateStreamInterval(int i_iInterval)
	{
		int remain = i_iInterval;
		int div = remain / 3600000;
		txtStreamHours.Text = div.ToString();
		remain -= div * 3600000;
		div = remain / 60000;
		txtStreamMins.Text = div.ToString();
		remain -= div * 60000;
		div = remain / 1000;
		txtStreamSecs.Text = div.ToString();
		remain -= div * 1000;
		txtStreamMSecs.Text = remain.ToString();
	}

	/// <summary>
	/// Spreads a mask string over eight boxes of four characters each, taken in order from the
	/// start. The string must have at least 32 characters or Substring throws.
	/// cbxEventType_SelectedIndexChanged checks that before calling, and any characters past the
	/// 32nd are dropped.
	/// </summary>
	private void UpdateEventMask(string i_szEventMask)
	{
		txtEventMaskS0.Text = i_szEventMask.Substring(0, 4);
		txtEventMaskS1.Text = i_szEventMask.Substring(4, 4);
		txtEventMaskS2.Text = i_szEventMask.Substring(8, 4);
		txtEventMaskS3.Text = i_szEventMask.Substring(12, 4);
		txtEventMaskS4.Text = i_szEventMask.Substring(16, 4);
		txtEventMaskS5.Text = i_szEventMask.Substring(20, 4);
		txtEventMaskS6.Text = i_szEventMask.Substring(24, 4);
		txtEventMaskS7.Text = i_szEventMask.Substring(28, 4);
	}

	private void ClearEventMask()
	{
		cbxEventType.SelectedIndex = -1;
		txtEventMaskS0.Text = "";
		txtEventMaskS1.Text = "";
		txtEventMaskS2.Text = "";
		txtEventMaskS3.Text = "";
		txtEventMaskS4.Text = "";
		txtEventMaskS5.Text = "";
		txtEventMaskS6.Text = "";
		txtEventMaskS7.Text = "";
	}

	/// <summary>
	/// Fills the data stream and event trigger controls. For IDs 96 and 80, it first asks the
	/// matching GCL form whether logic is running. A nonzero status warns the user, disables the
	/// stream group and tab control, and stops. If the status read itself fails, the check is
	/// passed over and loading continues. A module with ID entries 96 and 34 keeps the stream panel
	/// disabled.
	/// </summary>
	private void RefreshStreamEvent()
	{
		byte GCLStatus = 0;
		int i = default(int);
		int intervalMillisecond = default(int);
		bool mask = default(bool);
		string ip = default(string);
		AdamInformation config = (AdamInformation)adamList[m_iIndex];
		m_statusBarMain.Items[2].Text = string.Empty;
		if (config.DeviceID[0] == 96)
		{
			FormGCL formGCL = new FormGCL(ref m_statusBarMain, ref adamUDP);
			if (formGCL.GetLogicStatus(out GCLStatus) && GCLStatus != 0)
			{
				MessageBox.Show("'GCL' and 'Data Stream' can not run at the same time.\nPlease disable 'GCL' first.", "Confirm", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				gbxStreamData.Enabled = false;
				tabControlStream.Enabled = false;
				return;
			}
		}
		else if (config.DeviceID[0] == 80)
		{
			FormAdam5000TCP_GCL form5000GCL = new FormAdam5000TCP_GCL(ref m_statusBarMain, ref adamUDP);
			if (form5000GCL.GetLogicStatus(out GCLStatus) && GCLStatus != 0)
			{
				MessageBox.Show("'GCL' and 'Data Stream' can not run at the same time.\nPlease disable 'GCL' first.", "Confirm", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				gbxStreamData.Enabled = false;
				tabControlStream.Enabled = false;
				return;
			}
		}
		gbxStreamData.Enabled = true;
		tabControlStream.Enabled = true;
		if (config.DeviceID[0] == 96 && config.DeviceID[1] == 34)
		{
			panelStream.Enabled = false;
			return;
		}
		panelStream.Enabled = true;
		// Reads all eight host slots. A slot is shown only when both its mask and its IP read
		// succeed, and each failed slot appends its own message, so the status text can repeat up
		// to eight times.
		for (i = 0; i < 8; i++)
		{
			if (adamUDP.Configuration().GetDataStreamingMask(i, out mask) && adamUDP.Configuration().GetDataStreamingIP(i, out ip))
			{
				UpdateStreamIP(i, mask, ip);
			}
			else
			{
				m_statusBarMain.Items[2].Text += "GetDataStreamingMask() & GetDataStreamingIP() failed;";
			}
		}
		if (adamUDP.Configuration().GetDataStreamingInterval(out intervalMillisecond))
		{
			UpdateStreamInterval(intervalMillisecond);
		}
		else
		{
			m_statusBarMain.Items[2].Text += "GetDataStreamingInterval() failed;";
		}
		// For ID 80, the host checkboxes are visible only on the first tab. Other modules get the
		// event panel disabled and cleared.
		if (config.DeviceID[0] == 80)
		{
			if (tabControlStream.SelectedIndex == 0)
			{
				UpdateStreamIPCheckbox(bEnabled: true);
			}
			else
			{
				UpdateStreamIPCheckbox(bEnabled: false);
			}
			panelEventTrigger.Enabled = true;
			// Setting -1 before 0 makes SelectedIndexChanged fire even when 0 was already
			// selected. The -1 pass returns early in the handler, and the 0 pass reloads the mask
			// for the first event type.
			cbxEventType.SelectedIndex = -1;
			cbxEventType.SelectedIndex = 0;
		}
		else
		{
			panelEventTrigger.Enabled = false;
			ClearEventMask();
		}
	}

	/// <summary>
	/// Lets through only digits, uppercase A to F and backspace. Lowercase hex letters and all
	/// other typed keys are dropped, since setting Handled to true stops the character from
	/// reaching the box.
	/// </summary>
	private void txtEventMask_KeyPress(object sender, KeyPressEventArgs e)
	{
		if ((e.KeyChar.CompareTo('0') >= 0 && e.KeyChar.CompareTo('9') <= 0) || (e.KeyChar.CompareTo('A') >= 0 && e.KeyChar.CompareTo('F') <= 0) || e.KeyChar == '\b')
		{
			e.Handled = false;
		}
		else
		{
			e.Handled = true;
		}
	}

	/// <summary>
	/// Writes one host slot. The IP text is checked with IsValidIP before anything is sent, and the
	/// IP is written only after the mask write returns true. On success, m_bIsRefreshStreamEvent is
	/// cleared, as the interval and event handlers also do.
	/// </summary>
	private void ChangeHostInformation(int i_iIndex, bool i_bMask, string i_szIP)
	{
		Cursor.Current = Cursors.WaitCursor;
		if (IsValidIP(i_szIP))
		{
			if (adamUDP.Configuration().SetDataStreamingMask(i_iIndex, i_bMask) && adamUDP.Configuration().SetDataStreamingIP(i_iIndex, i_szIP))
			{
				MessageBox.Show("Change Host information done!", "Information");
				m_bIsRefreshStreamEvent = false;
			}
			else
			{
				MessageBox.Show("Change Host information failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
		}
		else
		{
			MessageBox.Show("Please enter a correct IP format!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
		}
		Cursor.Current = Cursors.Default;
	}

	private void btnApplyIP0_Click(object sender, EventArgs e)
	{
		ChangeHostInformation(0, chkboxIP0.Checked, txtIP0.Text);
	}

	private void btnApplyIP1_Click(object sender, EventArgs e)
	{
		ChangeHostInformation(1, chkboxIP1.Checked, txtIP1.Text);
	}

	private void btnApplyIP2_Click(object sender, EventArgs e)
	{
		ChangeHostInformation(2, chkboxIP2.Checked, txtIP2.Text);
	}

	private void btnApplyIP3_Click(object sender, EventArgs e)
	{
		ChangeHostInformation(3, chkboxIP3.Checked, txtIP3.Text);
	}

	private void btnApplyIP4_Click(object sender, EventArgs e)
	{
		ChangeHostInformation(4, chkboxIP4.Checked, txtIP4.Text);
	}

	private void btnApplyIP5_Click(object sender, EventArgs e)
	{
		ChangeHostInformation(5, chkboxIP5.Checked, txtIP5.Text);
	}

	private void btnApplyIP6_Click(object sender, EventArgs e)
	{
		ChangeHostInformation(6, chkboxIP6.Checked, txtIP6.Text);
	}

	private void btnApplyIP7_Click(object sender, EventArgs e)
	{
		ChangeHostInformation(7, chkboxIP7.Checked, txtIP7.Text);
	}

	/// <summary>
	/// On the first tab, the host checkboxes show and the interval is read again. On any other tab,
	/// a module with ID 80 hides them and reloads the event mask through the same -1 then 0 reset;
	/// other modules just get the event fields cleared.
	/// </summary>
	private void tabControlStream_SelectedIndexChanged(object sender, EventArgs e)
	{
		int intervalMillisecond = default(int);
		AdamInformation config = (AdamInformation)adamList[m_iIndex];
		if (tabControlStream.SelectedIndex == 0)
		{
			UpdateStreamIPCheckbox(bEnabled: true);
			if (adamUDP.Configuration().GetDataStreamingInterval(out intervalMillisecond))
			{
				UpdateStreamInterval(intervalMillisecond);
			}
			else
			{
				m_statusBarMain.Items[2].Text += "GetDataStreamingInterval() failed;";
			}
		}
		else if (config.DeviceID[0] == 80)
		{
			UpdateStreamIPCheckbox(bEnabled: false);
			cbxEventType.SelectedIndex = -1;
			cbxEventType.SelectedIndex = 0;
		}
		else
		{
			ClearEventMask();
		}
	}

	/// <summary>
	/// Validates the four interval fields and writes their total. Each field is checked in turn:
	/// hours up to 10, minutes and seconds up to 59, and at 10 hours every other field must be 0.
	/// Milliseconds have no upper limit of their own, so 0 h 0 m 0 s 1500 ms is accepted as 1500.
	/// </summary>
	private void btnApplyStream_Click(object sender, EventArgs e)
	{
		if (txtStreamHours.Text.Length == 0 || txtStreamMins.Text.Length == 0 || txtStreamSecs.Text.Length == 0 || txtStreamMSecs.Text.Length == 0)
		{
			MessageBox.Show("No value can be empty!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			return;
		}
		// Empty fields were rejected above and non-numeric text is rejected here, but there is
		// no check for negative values.
		if (!int.TryParse(txtStreamHours.Text, out int hours) || !int.TryParse(txtStreamMins.Text, out int mins) || !int.TryParse(txtStreamSecs.Text, out int secs) || !int.TryParse(txtStreamMSecs.Text, out int msecs))
		{
			MessageBox.Show("Each value must be a number!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			return;
		}
		if (hours > 10)
		{
			MessageBox.Show("The hours must be between 0~10!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
		}
		else if (mins > 59)
		{
			MessageBox.Show("The minutes must be between 0~59!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
		}
		else if (secs > 59)
		{
			MessageBox.Show("The seconds must be between 0~59!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
		}
		else if (hours == 10 && (mins > 0 || secs > 0 || msecs > 0))
		{
			MessageBox.Show("The maximum interval is 10 hours!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
		}
		else
		{
			// The total must then fall between 50 ms and 36,000,000 ms, which is 10 hours; 0 h 0 m
			// 0 s 40 ms gives 40 and is rejected.
			int intervalMillisecond = hours * 3600000 + mins * 60000 + secs * 1000 + msecs;
			if (intervalMillisecond < 50 || intervalMillisecond > 36000000)
			{
				MessageBox.Show("The input value has to be between 50ms ~ 10hr!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
			else
			{
				Cursor.Current = Cursors.WaitCursor;
				if (adamUDP.Configuration().SetDataStreamingInterval(intervalMillisecond))
				{
					MessageBox.Show("Change interval done!", "Information");
					m_bIsRefreshStreamEvent = false;
				}
				else
				{
					MessageBox.Show("Change interval failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				}
				Cursor.Current = Cursors.Default;
			}
		}
	}

	/// <summary>
	/// Loads the mask for the chosen event type. Index -1 returns at once, which the -1 then 0
	/// reset depends on. Indexes 0 to 2 map to their types, and any higher index reads the
	/// AllDigitalValueSoftware mask.
	/// </summary>
	private void cbxEventType_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (cbxEventType.SelectedIndex < 0)
		{
			return;
		}
		Adam_EventType type = default(Adam_EventType);
		if (cbxEventType.SelectedIndex == 0)
		{
			type = Adam_EventType.AllSensorStateHardware;
		}
		else if (cbxEventType.SelectedIndex == 1)
		{
			type = Adam_EventType.AllSensorStateSoftware;
		}
		else if (cbxEventType.SelectedIndex == 2)
		{
			type = Adam_EventType.AllDigitalValueHardware;
		}
		else
		{
			type = Adam_EventType.AllDigitalValueSoftware;
		}
		if (adamUDP.Configuration().GetEventTriggerMask(type, out var mask) && mask.Length >= 32)
		{
			UpdateEventMask(mask);
		}
		else
		{
			m_statusBarMain.Items[2].Text += "GetEventTriggerMask() failed;";
		}
	}

	/// <summary>
	/// Joins the eight 4-character boxes into one 32-character mask and writes it for the selected
	/// event type. Length is the only check here; the KeyPress filter is what limits typed
	/// characters to hex. With no type selected, index -1 falls to the last branch and the mask
	/// goes to AllDigitalValueSoftware.
	/// </summary>
	private void btnApplyEvent_Click(object sender, EventArgs e)
	{
		if (txtEventMaskS0.Text.Length != 4 || txtEventMaskS1.Text.Length != 4 || txtEventMaskS2.Text.Length != 4 || txtEventMaskS3.Text.Length != 4 || txtEventMaskS4.Text.Length != 4 || txtEventMaskS5.Text.Length != 4 || txtEventMaskS6.Text.Length != 4 || txtEventMaskS7.Text.Length != 4)
		{
			MessageBox.Show("Mask value must be 4 HEX long!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			return;
		}
		Adam_EventType type = default(Adam_EventType);
		string mask = txtEventMaskS0.Text + txtEventMaskS1.Text + txtEventMaskS2.Text + txtEventMaskS3.Text + txtEventMaskS4.Text + txtEventMaskS5.Text + txtEventMaskS6.Text + txtEventMaskS7.Text;
		if (cbxEventType.SelectedIndex == 0)
		{
			type = Adam_EventType.AllSensorStateHardware;
		}
		else if (cbxEventType.SelectedIndex == 1)
		{
			type = Adam_EventType.AllSensorStateSoftware;
		}
		else if (cbxEventType.SelectedIndex == 2)
		{
			type = Adam_EventType.AllDigitalValueHardware;
		}
		else
		{
			type = Adam_EventType.AllDigitalValueSoftware;
		}
		Cursor.Current = Cursors.WaitCursor;
		if (adamUDP.Configuration().SetEventTriggerMask(type, mask))
		{
			MessageBox.Show("Change Event trigger mask done!", "Information");
			m_bIsRefreshStreamEvent = false;
		}
		else
		{
			MessageBox.Show("Change Event trigger mask failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
		}
		Cursor.Current = Cursors.Default;
	}

	/// <summary>
	/// Empties the three password boxes and the status text. The reset button is hidden for a
	/// module with ID 80 and shown for all others.
	/// </summary>
	private void RefreshChangePassword()
	{
		AdamInformation config = (AdamInformation)adamList[m_iIndex];
		m_statusBarMain.Items[2].Text = string.Empty;
		txtOldPassword.Text = "";
		txtNewPassword.Text = "";
		txtVerifyPassword.Text = "";
		if (config.DeviceID[0] == 80)
		{
			btnResetPassword.Visible = false;
		}
		else
		{
			btnResetPassword.Visible = true;
		}
	}

	/// <summary>
	/// Requires a non-empty old and new password and an identical verify entry, then opens a
	/// separate TCP connection to the module's IP. The old password is checked with
	/// IsValidPasswordEx before ChangePasswordEx is tried, and both calls are given the cached
	/// PasswordMaxLength. Once connected, the socket is disconnected whatever those two calls
	/// return.
	/// </summary>
	private void btnApplyPassword_Click(object sender, EventArgs e)
	{
		if (txtOldPassword.Text.Length == 0)
		{
			MessageBox.Show("The old password cannot be empty!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
		}
		else if (txtNewPassword.Text.Length == 0)
		{
			MessageBox.Show("The new password cannot be empty!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
		}
		else if (txtNewPassword.Text != txtVerifyPassword.Text)
		{
			MessageBox.Show("The verify password is different from new password!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
		}
		else
		{
			Cursor.Current = Cursors.WaitCursor;
			AdamInformation info = (AdamInformation)adamList[m_iIndex];
			AdamSocket uc = new AdamSocket();
			if (uc.Connect(adamUDP.AdamSeriesType, adamUDP.GetIP(), ProtocolType.Tcp))
			{
				if (uc.Configuration().IsValidPasswordEx(txtOldPassword.Text, info.PasswordMaxLength))
				{
					if (uc.Configuration().ChangePasswordEx(txtOldPassword.Text, txtNewPassword.Text, info.PasswordMaxLength))
					{
						MessageBox.Show("Change password done!", "Information");
					}
					else
					{
						MessageBox.Show("Change password failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
					}
				}
				else
				{
					MessageBox.Show("Password verification failed!\nIt might caused by the invalid password or anything would cause network communication jam! Ex. GCL communication.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				}
				uc.Disconnect();
			}
			else
			{
				MessageBox.Show("Failed to connect module!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
			uc = null;
			Cursor.Current = Cursors.Default;
		}
	}

	/// <summary>
	/// Opens a TCP connection, asks the module to reset its password, and disconnects before
	/// reporting. A true result only tells the user to power off the module within 10 seconds, and
	/// that dialog is shown after the socket is already closed.
	/// </summary>
	private void btnResetPassword_Click(object sender, EventArgs e)
	{
		Cursor.Current = Cursors.WaitCursor;
		bool result = false;
		AdamSocket uc = new AdamSocket();
		if (uc.Connect(adamUDP.AdamSeriesType, adamUDP.GetIP(), ProtocolType.Tcp))
		{
			result = uc.Configuration().ResetPassword();
			uc.Disconnect();
			if (result)
			{
				MessageBox.Show("Please poweroff the module within 10 seconds...", "Information");
			}
			else
			{
				MessageBox.Show("Reset password failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
		}
		else
		{
			MessageBox.Show("Failed to connect module!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
		}
		uc = null;
		Cursor.Current = Cursors.Default;
	}
}
