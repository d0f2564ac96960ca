/*
 * Handlers for the module's peer-to-peer page: they switch P2P between disabled, basic and
 * advanced, write the basic settings, stage and write per-channel advanced rows, and load rows
 * back into the editor controls. Every device access goes through
 * adamUDP.Configuration().GetP2P_Config/SetP2P_Config, where index 255 addresses a module-wide
 * record and 0, 1, … address per-source-channel records. The handlers set the mode in the record
 * at 255: device-ID byte 0 for disabled, 255 with a nonzero period for basic, and 255 with period
 * 0 for advanced. Digital I/O modules use the overloads without a device rate; all other modules
 * pass one more rate value. After a successful write, the handlers call RefreshP2PInfo.
 */
using System;
using System.Windows.Forms;
using System.Net;
using Advantech.Adam;
using Advantech.Common;
using Advantech.Graph;

namespace Advantech.AdamForm
{
	public partial class FormAdamTCPLocal : Form
	{
		/// <summary>
		/// Maps a pair of device-ID bytes to a model. The first byte picks the family (96 for the
		/// 60xx models, 98 for the 62xx models) and the second byte picks the model, so (96, 23)
		/// gives Adam6017 and (98, 23) gives Adam6217. Any pair that is not listed, including an
		/// unknown first byte, returns default(Adam6000Type), the enum member whose value is zero.
		/// </summary>
		protected Adam6000Type GetAdam6000Type(byte i_byDevID_0, byte i_byDevID_1)
		{
			Adam6000Type type = default(Adam6000Type);
			if (i_byDevID_0 == 96)
			{
				if (i_byDevID_1 == 21)
				{
					type = Adam6000Type.Adam6015;
				}
				else if (i_byDevID_1 == 23)
				{
					type = Adam6000Type.Adam6017;
				}
				else if (i_byDevID_1 == 24)
				{
					type = Adam6000Type.Adam6018;
				}
				else if (i_byDevID_1 == 34)
				{
					type = Adam6000Type.Adam6022;
				}
				else if (i_byDevID_1 == 36)
				{
					type = Adam6000Type.Adam6024;
				}
				else if (i_byDevID_1 == 80)
				{
					type = Adam6000Type.Adam6050;
				}
				else if (i_byDevID_1 == 81)
				{
					type = Adam6000Type.Adam6051;
				}
				else if (i_byDevID_1 == 82)
				{
					type = Adam6000Type.Adam6052;
				}
				else if (i_byDevID_1 == 85)
				{
					type = Adam6000Type.Adam6055;
				}
				else if (i_byDevID_1 == 96)
				{
					type = Adam6000Type.Adam6060;
				}
				else if (i_byDevID_1 == 102)
				{
					type = Adam6000Type.Adam6066;
				}
			}
			else if (i_byDevID_0 == 98)
			{
				if (i_byDevID_1 == 23)
				{
					type = Adam6000Type.Adam6217;
				}
				else if (i_byDevID_1 == 24)
				{
					type = Adam6000Type.Adam6218;
				}
				else if (i_byDevID_1 == 34)
				{
					type = Adam6000Type.Adam6222;
				}
				else if (i_byDevID_1 == 36)
				{
					type = Adam6000Type.Adam6224;
				}
				else if (i_byDevID_1 == 80)
				{
					type = Adam6000Type.Adam6250;
				}
				else if (i_byDevID_1 == 81)
				{
					type = Adam6000Type.Adam6251;
				}
				else if (i_byDevID_1 == 86)
				{
					type = Adam6000Type.Adam6256;
				}
				else if (i_byDevID_1 == 96)
				{
					type = Adam6000Type.Adam6260;
				}
				else if (i_byDevID_1 == 102)
				{
					type = Adam6000Type.Adam6266;
				}
			}
			return type;
		}

		/// <summary>
		/// Switches the module's P2P mode to match the radio buttons. By the branches below,
		/// m_byP2PMode is 1 for basic, 2 for advanced and 3 for disabled. If the chosen mode
		/// already matches, no write happens. Otherwise the module-wide record at index 255 is
		/// read, one or two fields are changed, and it is written back.
		/// </summary>
		private void btnApplyP2PMode_Click(object sender, EventArgs e)
		{
			bool bRes = false;

			// The GCL check runs only when P2P is currently disabled and the user picks basic or
			// advanced. Switching between basic and advanced skips it.
			if ((3 == m_byP2PMode) && (!rbtnDisableP2P.Checked))
			{
				byte byEnabled = 0;
				// If the status query fails (bTemp false), the switch goes ahead. It is refused
				// only when the query succeeds and reports logic enabled.
				bool bTemp = (new FormGCL(ref m_statusBarMain, ref adamUDP)).GetLogicStatus(out byEnabled);
				if (bTemp && (byEnabled != 0))
				{
					MessageBox.Show("'GCL' and 'Peer to peer/Event.' can not run at the same time.\nPlease disable 'GCL' first.", "Confirm", MessageBoxButtons.OK, MessageBoxIcon.Information);
					// The handler refreshes the page and returns before any P2P write has been
					// made.
					RefreshP2PInfo();
					return;
				}
			}

			AdamInformation adamInfo = (AdamInformation)adamList[m_iIndex];
			// The DIO and non-DIO branches follow the same steps. The only difference is that
			// non-DIO modules read and write the extra device-rate value.
			if(IsDioModule())
			{
				bRes = false;
				if (rbtnDisableP2P.Checked)
				{
					if (3 == m_byP2PMode)
					{
						// The device is already in the requested mode, so nothing is sent and the
						// final success message is still shown.
						bRes = true;
					}
					else
					{
						bool bEventModeEnabled;
						int iPeriodTime;
						byte[] pbyAddr;
						int iChange;
						byte byDevID;
						bool[] pbChangedChannel;

						// Reading first means that fields this handler does not change are written
						// back exactly as the device holds them. If the read fails, the handler
						// returns with no write and no refresh.
						bRes = adamUDP.Configuration().GetP2P_Config(255, out bEventModeEnabled, out iPeriodTime, out pbyAddr, out iChange, out byDevID, out pbChangedChannel);
						if (bRes)
						{
							// Disabling puts 0 in the device-ID slot and keeps every other field
							// as read, including the period, so that period is still there if
							// basic mode is turned on again.
							bRes = adamUDP.Configuration().SetP2P_Config(255, bEventModeEnabled, iPeriodTime, pbyAddr, iChange, (byte)0, pbChangedChannel);
						}
						else
						{
							MessageBox.Show("GetP2P_Config() failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
					}
				}
				else if (rbtnBasicP2P.Checked)
				{
					// When switching from advanced (2), the user is warned that a default period
					// will be used. bRes stays false, so the read-modify-write below still runs.
					if (1 == m_byP2PMode)
					{
						bRes = true;
					}
					else if (2 == m_byP2PMode)
					{
						MessageBox.Show("The period time of basic mode is set to default value (3 seconds).", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}

					if (false == bRes)
					{
						bool bEventModeEnabled;
						int iPeriodTime;
						byte[] pbyAddr;
						int iChange;
						byte byDevID;
						bool[] pbChangedChannel;

						bRes = adamUDP.Configuration().GetP2P_Config(255, out bEventModeEnabled, out iPeriodTime, out pbyAddr, out iChange, out byDevID, out pbChangedChannel);
						if (bRes)
						{
							// A period of 0 is what advanced mode writes, so basic mode needs a
							// nonzero period. A stored 0 becomes 3, while a stored 5 is kept as 5.
							if (0 == iPeriodTime)
							{
								iPeriodTime = 3;
							}
							bRes = adamUDP.Configuration().SetP2P_Config(255, bEventModeEnabled, iPeriodTime, pbyAddr, iChange, (byte)255, pbChangedChannel);
						}
						else
						{
							MessageBox.Show("GetP2P_Config() failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
					}
				}
				else
				{
					// This is the advanced-mode branch. It writes device-ID 255 with a period of
					// 0, which also switches off a running basic mode.
					if (2 == m_byP2PMode)
					{
						bRes = true;
					}
					else
					{
						if (1 == m_byP2PMode)
						{
							MessageBox.Show("Basic mode will be turned off.(The period time of basic mode is set to 0 seconds.)", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
						}

						bool bEventModeEnabled;
						int iPeriodTime;
						byte[] pbyAddr;
						int iChange;
						byte byDevID;
						bool[] pbChangedChannel;

						bRes = adamUDP.Configuration().GetP2P_Config(255, out bEventModeEnabled, out iPeriodTime, out pbyAddr, out iChange, out byDevID, out pbChangedChannel);
						if (bRes)
						{
							bRes = adamUDP.Configuration().SetP2P_Config(255, bEventModeEnabled, 0, pbyAddr, iChange, (byte)255, pbChangedChannel);
						}
						else
						{
							MessageBox.Show("GetP2P_Config() failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
					}
				}
			}
			else
			{
				bRes = false;
				if (rbtnDisableP2P.Checked)
				{
					if (3 == m_byP2PMode)
					{
						bRes = true;
					}
					else
					{
						bool bEventModeEnabled;
						int iPeriodTime;
						byte[] pbyAddr;
						int iChange;
						byte byDevID;
						bool[] pbChangedChannel;
						// The 5 is overwritten when GetP2P_Config fills the out parameter.
						int iDevRate = 5;

						bRes = adamUDP.Configuration().GetP2P_Config(255, out bEventModeEnabled, out iPeriodTime, out pbyAddr, out iChange, out byDevID, out pbChangedChannel, out iDevRate);
						if (bRes)
						{
							bRes = adamUDP.Configuration().SetP2P_Config(255, bEventModeEnabled, iPeriodTime, pbyAddr, iChange, (byte)0, pbChangedChannel, iDevRate);
						}
						else
						{
							MessageBox.Show("GetP2P_Config() failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
					}
				}
				else if (rbtnBasicP2P.Checked)
				{
					if (1 == m_byP2PMode)
					{
						bRes = true;
					}
					else if (2 == m_byP2PMode)
					{
						MessageBox.Show("The period time of basic mode is set to default value (3 seconds).", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}

					if (false == bRes)
					{
						bool bEventModeEnabled;
						int iPeriodTime;
						byte[] pbyAddr;
						int iChange;
						byte byDevID;
						bool[] pbChangedChannel;
						int iDevRate = 5;

						bRes = adamUDP.Configuration().GetP2P_Config(255, out bEventModeEnabled, out iPeriodTime, out pbyAddr, out iChange, out byDevID, out pbChangedChannel, out iDevRate);
						if (bRes)
						{
							if (0 == iPeriodTime)
							{
								iPeriodTime = 3;
							}
							bRes = adamUDP.Configuration().SetP2P_Config(255, bEventModeEnabled, iPeriodTime, pbyAddr, iChange, (byte)255, pbChangedChannel, iDevRate);
						}
						else
						{
							MessageBox.Show("GetP2P_Config() failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
					}

				}
				else
				{
					if (2 == m_byP2PMode)
					{
						bRes = true;
					}
					else
					{
						if (m_byP2PMode == 1)
						{
							MessageBox.Show("Basic mode will be turned off.(The period time of basic mode is set to 0 seconds.)", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
						}

						bool bEventModeEnabled;
						int iPeriodTime;
						byte[] pbyAddr;
						int iChange;
						byte byDevID;
						bool[] pbChangedChannel;
						int iDevRate = 5;

						bRes = adamUDP.Configuration().GetP2P_Config(255, out bEventModeEnabled, out iPeriodTime, out pbyAddr, out iChange, out byDevID, out pbChangedChannel, out iDevRate);
						if (bRes)
						{
							bRes = adamUDP.Configuration().SetP2P_Config(255, bEventModeEnabled, 0, pbyAddr, iChange, (byte)255, pbChangedChannel, iDevRate);
						}
						else
						{
							MessageBox.Show("GetP2P_Config() failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
					}
				}
			}



			// The result comes from the single Set call, or is true when no write was needed. A
			// failed Get has already returned above.
			if (bRes)
			{
				MessageBox.Show("Apply setting successfully.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
				RefreshP2PInfo();
			}
			else
			{
				MessageBox.Show("Failed to apply setting.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Writes the basic-mode settings straight to the module-wide record at index 255, using
		/// the destination IP, the enable box, the period and the checked channels. The channel
		/// slot and the device-ID slot are both sent as 255, the device-ID value that basic mode
		/// uses.
		/// </summary>
		private void btnP2PApplyBasic_Click(object sender, EventArgs e)
		{
			bool bRes = false;
			if (!IsValidIP(txtIPToP2P_Basic.Text))
			{
				MessageBox.Show("The IP address is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// IsValidIP has already made sure the text has four dotted octets. Parse then gives a
			// 4-byte IPv4 address.
			byte[] byIP = IPAddress.Parse(txtIPToP2P_Basic.Text).GetAddressBytes();
			// Element i is true when row i of the basic list is checked, so the array length
			// always matches the number of rows.
			bool[] bChls = new bool[listViewP2P_Basic.Items.Count];
			for (int i = 0; i < listViewP2P_Basic.Items.Count; ++i)
			{
				if (listViewP2P_Basic.Items[i].Checked)
				{
					bChls[i] = true;
				}
				else
				{
					bChls[i] = false;
				}
			}
			if (IsDioModule())
			{
				bRes = adamUDP.Configuration().SetP2P_Config(255, chbxStateP2P_Basic.Checked, (int)numUDPeriodP2P_Basic.Value, byIP, 255, (byte)255, bChls);
			}
			else
			{
				bRes = adamUDP.Configuration().SetP2P_Config(255, chbxStateP2P_Basic.Checked, (int)numUDPeriodP2P_Basic.Value, byIP, 255, (byte)255, bChls, (int)numUDDevRateP2P_Basic.Value);
			}

			if (bRes)
			{
				MessageBox.Show("Apply setting successfully.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
				RefreshP2PInfo();
			}
			else
			{
				MessageBox.Show("Failed to apply setting.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Updates only the list-view row of the selected source channel; nothing is sent to the
		/// device here. The staged rows are written later by btnConfP2PApply_Click, or thrown away
		/// by a reset.
		/// </summary>
		private void btnP2PApplyAdv_Click(object sender, EventArgs e)
		{
			if (!IsValidIP(txtIPToP2P_Adv.Text))
			{
				MessageBox.Show("The IP address is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// This is a plain text comparison against the local IP box, not a comparison of parsed
			// addresses.
			if (txtIPFromP2P_Adv.Text == txtIPToP2P_Adv.Text)
			{
				MessageBox.Show("The destination IP address can not be the same as local IP!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// The selected index of the source-channel combo is also the row index, because row k
			// holds the setting for source channel k.
			int k = cbxChFromP2P_Adv.SelectedIndex;
			// Column layout, which the readers below rely on: 1 Yes/No enable, 2 period, 3
			// destination IP, 4 destination channel number, 5 model name, and 6 device rate
			// (non-DIO only).
			if (chbxStateP2P_Adv.Checked)
			{
				listViewP2P_Adv.Items[k].SubItems[1].Text = "Yes";
			}
			else
			{
				listViewP2P_Adv.Items[k].SubItems[1].Text = "No";
			}
			listViewP2P_Adv.Items[k].SubItems[2].Text = numUDPeriodP2P_Adv.Value.ToString();
			listViewP2P_Adv.Items[k].SubItems[3].Text = txtIPToP2P_Adv.Text;
			listViewP2P_Adv.Items[k].SubItems[4].Text = cbxChToP2P_Adv.Text;
			listViewP2P_Adv.Items[k].SubItems[5].Text = cbxNameP2P_Adv.Text;
			if (!IsDioModule())
			{
				listViewP2P_Adv.Items[k].SubItems[6].Text = numUDDevRateP2P_Adv.Value.ToString();
			}
		}


		/// <summary>
		/// Writes the whole P2P configuration for the selected mode: basic settings, advanced
		/// header plus every staged row, or disabled. Any exception, for example from parsing row
		/// text or an IP, is caught once at the bottom and reported with a generic message.
		/// </summary>
		private void btnConfP2PApply_Click(object sender, EventArgs e)
		{
			try
			{
				int i;
				bool bRes = false;
				if (rbtnBasicP2P.Checked)
				{
					if (!IsValidIP(txtIPToP2P_Basic.Text))
					{
						MessageBox.Show("The IP address is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					if (txtIPToP2P_Basic.Text == txtIPFromP2P_Basic.Text)
					{
						MessageBox.Show("The destination IP address can not be the same as local IP!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}

					byte[] byIP = IPAddress.Parse(txtIPToP2P_Basic.Text).GetAddressBytes();
					bool[] bChls = new bool[listViewP2P_Basic.Items.Count];
					for (i = 0; i < listViewP2P_Basic.Items.Count; ++i)
					{
						if (listViewP2P_Basic.Items[i].Checked)
						{
							bChls[i] = true;
						}
						else
						{
							bChls[i] = false;
						}
					}
					if (IsDioModule())
					{
						bRes = adamUDP.Configuration().SetP2P_Config(255, chbxStateP2P_Basic.Checked, (int)numUDPeriodP2P_Basic.Value, byIP, 255, (byte)255, bChls);
					}
					else
					{
						bRes = adamUDP.Configuration().SetP2P_Config(255, chbxStateP2P_Basic.Checked, (int)numUDPeriodP2P_Basic.Value, byIP, 255, (byte)255, bChls, (int)numUDDevRateP2P_Basic.Value);
					}
				}
				else if (rbtnAdvP2P.Checked)
				{
					// In advanced mode this is filled by the header read and then passed unchanged
					// to every per-row write.
					bool[] pbChangedChannel;
					if (IsDioModule())
					{
						bool bEventModeEnabled;
						int iPeriodTime;
						byte[] pbyAddr;
						int iChange;
						byte byDevID;

						if (adamUDP.Configuration().GetP2P_Config(255, out bEventModeEnabled, out iPeriodTime, out pbyAddr, out iChange, out byDevID, out pbChangedChannel))
						{
							// First the module is put into advanced mode by writing period 0 with
							// device-ID 255 into the record at 255. The result is overwritten by
							// the row loop, unless the list is empty.
							bRes = adamUDP.Configuration().SetP2P_Config(255, bEventModeEnabled, 0, pbyAddr, iChange, (byte)255, pbChangedChannel);
						}
						else
						{
							MessageBox.Show("GetP2P_Config() failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
					}
					else
					{
						bool bEventModeEnabled;
						int iPeriodTime;
						byte[] pbyAddr;
						int iChange;
						byte byDevID;
						int iDevRate;

						if (adamUDP.Configuration().GetP2P_Config(255, out bEventModeEnabled, out iPeriodTime, out pbyAddr, out iChange, out byDevID, out pbChangedChannel, out iDevRate))
						{
							bRes = adamUDP.Configuration().SetP2P_Config(255, bEventModeEnabled, 0, pbyAddr, iChange, (byte)255, pbChangedChannel, iDevRate);
						}
						else
						{
							MessageBox.Show("GetP2P_Config() failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
					}

					// Row i is written to record index i. If the list is empty, bRes keeps the
					// header write's result.
					for (i = 0; i < listViewP2P_Adv.Items.Count; ++i)
					{
						// IPAddress.Parse throws on text it cannot parse, and the outer catch
						// reports that as a failure.
						byte[] byIP = IPAddress.Parse(listViewP2P_Adv.Items[i].SubItems[3].Text).GetAddressBytes();

						bool bMode;
						if (listViewP2P_Adv.Items[i].SubItems[1].Text == "Yes")
						{
							bMode = true;
						}
						else
						{
							bMode = false;
						}
						int iPeriodTime = Convert.ToInt32(listViewP2P_Adv.Items[i].SubItems[2].Text);

						if (IsDioModule())
						{
							int iDevCH;
							byte byDevID;

							// The destination channel goes to the device with an offset of 17 on
							// DIO modules, so row text "3" is sent as 20.
							// cbxChFromP2P_Adv_SelectedIndexChanged subtracts the same offset.
							iDevCH = Convert.ToInt32(listViewP2P_Adv.Items[i].SubItems[4].Text) + 17;
							// Model names must match the texts in column 5 exactly. A name that is
							// not listed gives byDevID 0, which marks the row as unusable below.
							if (listViewP2P_Adv.Items[i].SubItems[5].Text == "ADAM-6050/W")
							{
								byDevID = 80;
							}
							else if (listViewP2P_Adv.Items[i].SubItems[5].Text == "ADAM-6051/W")
							{
								byDevID = 81;
							}
							else if (listViewP2P_Adv.Items[i].SubItems[5].Text == "ADAM-6052")
							{
								byDevID = 82;
							}
							else if (listViewP2P_Adv.Items[i].SubItems[5].Text == "ADAM-6060/W")
							{
								byDevID = 96;
							}
							else if (listViewP2P_Adv.Items[i].SubItems[5].Text == "ADAM-6066")
							{
								byDevID = 102;
							}
							else if (listViewP2P_Adv.Items[i].SubItems[5].Text == "ADAM-6250")
							{
								byDevID = 132;
							}
							else if (listViewP2P_Adv.Items[i].SubItems[5].Text == "ADAM-6256")
							{
								byDevID = 134;
							}
							else if (listViewP2P_Adv.Items[i].SubItems[5].Text == "ADAM-6260")
							{
								byDevID = 135;
							}
							else if (listViewP2P_Adv.Items[i].SubItems[5].Text == "ADAM-6266")
							{
								byDevID = 136;
							}
							else
							{
								byDevID = 0;
							}
							if (byDevID > 0)
							{
								bRes = adamUDP.Configuration().SetP2P_Config(i, bMode, iPeriodTime, byIP, iDevCH, byDevID, pbChangedChannel);
							}
							else
							{
								bRes = false;
							}
						}
						else
						{
							int iDevCH;
							byte byDevID;
							int iDevRate;

							// Non-DIO modules use an offset of 11, so row text "2" is sent as 13.
							iDevCH = Convert.ToInt32(listViewP2P_Adv.Items[i].SubItems[4].Text) + 11;
							if (listViewP2P_Adv.Items[i].SubItems[5].Text == "ADAM-6024")
							{
								byDevID = 36;
							}
							else if (listViewP2P_Adv.Items[i].SubItems[5].Text == "ADAM-6224")
							{
								byDevID = 131;
							}
							else
							{
								byDevID = 0;
							}
							if (byDevID > 0)
							{
								// Column 6 is read only for a row with a known analog model.
								iDevRate = Convert.ToInt32(listViewP2P_Adv.Items[i].SubItems[6].Text);
								bRes = adamUDP.Configuration().SetP2P_Config(i, bMode, iPeriodTime, byIP, iDevCH, byDevID, pbChangedChannel, iDevRate);
							}
							else
							{
								bRes = false;
							}
						}

						// The loop stops at the first failing row. Rows before it have already
						// been written and are not rolled back.
						if (false == bRes)
						{
							break;
						}
					} // End of for
				}
				else
				{
					// This is the disable branch. It reads the record at 255 and writes it back
					// with device-ID 0, the same way btnApplyP2PMode_Click does.
					if (IsDioModule())
					{
						bool bEventModeEnabled;
						int iPeriodTime;
						byte[] pbyAddr;
						int iChange;
						byte byDevID;
						bool[] pbChangedChannel;

						if (adamUDP.Configuration().GetP2P_Config(255, out bEventModeEnabled, out iPeriodTime, out pbyAddr, out iChange, out byDevID, out pbChangedChannel))
						{
							bRes = adamUDP.Configuration().SetP2P_Config(255, bEventModeEnabled, iPeriodTime, pbyAddr, iChange, (byte)0, pbChangedChannel);
						}
						else
						{
							MessageBox.Show("GetP2P_Config() failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
					}
					else
					{
						bool bEventModeEnabled;
						int iPeriodTime;
						byte[] pbyAddr;
						int iChange;
						byte byDevID;
						bool[] pbChangedChannel;
						int iDevRate;

						if (adamUDP.Configuration().GetP2P_Config(255, out bEventModeEnabled, out iPeriodTime, out pbyAddr, out iChange, out byDevID, out pbChangedChannel, out iDevRate))
						{
							bRes = adamUDP.Configuration().SetP2P_Config(255, bEventModeEnabled, iPeriodTime, pbyAddr, iChange, (byte)0, pbChangedChannel, iDevRate);
						}
						else
						{
							MessageBox.Show("GetP2P_Config() failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
					}
				}

				if (bRes)
				{
					MessageBox.Show("Apply setting successfully.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
					RefreshP2PInfo();
				}
				else
				{
					MessageBox.Show("Failed to apply setting.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			catch
			{
				MessageBox.Show("Failed to apply configuration.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Throws away staged edits by reloading through the same RefreshP2PInfo call that
		/// successful applies use.
		/// </summary>
		private void btnConfP2PReset_Click(object sender, EventArgs e)
		{
			RefreshP2PInfo();
		}

		/// <summary>
		/// Loads the selected source channel's advanced record from the device into the editor
		/// controls: enable, period, destination IP, model and destination channel, plus the rate
		/// on non-DIO modules. The combo index is used directly as the record index.
		/// </summary>
		private void cbxChFromP2P_Adv_SelectedIndexChanged(object sender, EventArgs e)
		{
			bool bEventModeEnabled;
			int iPeriodTime;
			byte[] pbyAddr;
			int iChange;
			byte byDevID;
			bool[] pbChangedChannel;
			int iDevRate = 5;
			Adam6000Type tmpType;

			bool bRes = false;
			if (IsDioModule())
			{
				bRes = adamUDP.Configuration().GetP2P_Config(cbxChFromP2P_Adv.SelectedIndex, out bEventModeEnabled, out iPeriodTime, out pbyAddr, out iChange, out byDevID, out pbChangedChannel);
			}
			else
			{
				bRes = adamUDP.Configuration().GetP2P_Config(cbxChFromP2P_Adv.SelectedIndex, out bEventModeEnabled, out iPeriodTime, out pbyAddr, out iChange, out byDevID, out pbChangedChannel, out iDevRate);
			}

			if (bRes)
			{
				chbxStateP2P_Adv.Checked = bEventModeEnabled;
				numUDPeriodP2P_Adv.Value = iPeriodTime;
				string szTemp;
				if (IsDioModule())
				{
					// The first four bytes of the address are shown as dotted decimal text.
					szTemp = String.Format("{0}.{1}.{2}.{3}", pbyAddr[0], pbyAddr[1], pbyAddr[2], pbyAddr[3]);
					txtIPToP2P_Adv.Text = szTemp;

					// The combo positions set below must follow the same model order as
					// cbxNameP2P_Adv_SelectedIndexChanged and
					// listViewP2P_Adv_SelectedIndexChanged. If the model is not listed, the
					// current selection stays.
					tmpType = GetAdam6000Type(byDevID);
					if (tmpType == Adam6000Type.Adam6050)
					{
						cbxNameP2P_Adv.SelectedIndex = 0;
					}
					else if (tmpType == Adam6000Type.Adam6051)
					{
						cbxNameP2P_Adv.SelectedIndex = 1;
					}
					else if (tmpType == Adam6000Type.Adam6052)
					{
						cbxNameP2P_Adv.SelectedIndex = 2;
					}
					else if (tmpType == Adam6000Type.Adam6060)
					{
						cbxNameP2P_Adv.SelectedIndex = 3;
					}
					else if (tmpType == Adam6000Type.Adam6066)
					{
						cbxNameP2P_Adv.SelectedIndex = 4;
					}
					else if (tmpType == Adam6000Type.Adam6250)
					{
						cbxNameP2P_Adv.SelectedIndex = 5;
					}
					else if (tmpType == Adam6000Type.Adam6256)
					{
						cbxNameP2P_Adv.SelectedIndex = 6;
					}
					else if (tmpType == Adam6000Type.Adam6260)
					{
						cbxNameP2P_Adv.SelectedIndex = 7;
					}
					else if (tmpType == Adam6000Type.Adam6266)
					{
						cbxNameP2P_Adv.SelectedIndex = 8;
					}
				}
				else
				{
					szTemp = String.Format("{0}.{1}.{2}.{3}", pbyAddr[0], pbyAddr[1], pbyAddr[2], pbyAddr[3]);
					txtIPToP2P_Adv.Text = szTemp;

					tmpType = GetAdam6000Type(byDevID);
					if (tmpType == Adam6000Type.Adam6024)
					{
						cbxNameP2P_Adv.SelectedIndex = 0;
					}
					else if (tmpType == Adam6000Type.Adam6224)
					{
						cbxNameP2P_Adv.SelectedIndex = 1;
					}
					numUDDevRateP2P_Adv.Value = iDevRate;
				}
				// This undoes the write offset. With a DIO iChange of 20, channel 3 is selected. A
				// value below the offset, or past the end of the channel list, leaves the current
				// channel selected. As in the list-view handler, the channel is set only after the
				// model.
				if (IsDioModule())
				{
					if (iChange >= 17)
					{
						if (cbxChToP2P_Adv.Items.Count > (iChange - 17))
						{
							cbxChToP2P_Adv.SelectedIndex = iChange - 17;
						}
					}
				}
				else
				{
					if (iChange >= 11)
					{
						if (cbxChToP2P_Adv.Items.Count > (iChange - 11))
						{
							cbxChToP2P_Adv.SelectedIndex = iChange - 11;
						}
					}
				}
			}
			else
			{
				// A failed read is added to the status bar text instead of shown in a dialog, and
				// the editor keeps its previous values.
				m_statusBarMain.Items[2].Text += "GetP2P_Config(Advanced:" + cbxChFromP2P_Adv.SelectedIndex.ToString() + ") failed;";
			}
		}

		/// <summary>
		/// Rebuilds the destination-channel list for the chosen model. The index order (nine DIO
		/// models, two analog models) must stay the same as the name texts and index mappings used
		/// by the other advanced handlers.
		/// </summary>
		private void cbxNameP2P_Adv_SelectedIndexChanged(object sender, EventArgs e)
		{
			Adam6000Type type = default(Adam6000Type);
			// The list is cleared first, so a model with fewer channels does not keep stale
			// entries from the previous model.
			cbxChToP2P_Adv.Items.Clear();
			int totalCh;
			if (IsDioModule())
			{
				if (cbxNameP2P_Adv.SelectedIndex == 0)
				{
					type = Adam6000Type.Adam6050;
				}
				else if (cbxNameP2P_Adv.SelectedIndex == 1)
				{
					type = Adam6000Type.Adam6051;
				}
				else if (cbxNameP2P_Adv.SelectedIndex == 2)
				{
					type = Adam6000Type.Adam6052;
				}
				else if (cbxNameP2P_Adv.SelectedIndex == 3)
				{
					type = Adam6000Type.Adam6060;
				}
				else if (cbxNameP2P_Adv.SelectedIndex == 4)
				{
					type = Adam6000Type.Adam6066;
				}
				else if (cbxNameP2P_Adv.SelectedIndex == 5)
				{
					type = Adam6000Type.Adam6250;
				}
				else if (cbxNameP2P_Adv.SelectedIndex == 6)
				{
					type = Adam6000Type.Adam6256;
				}
				else if (cbxNameP2P_Adv.SelectedIndex == 7)
				{
					type = Adam6000Type.Adam6260;
				}
				else if (cbxNameP2P_Adv.SelectedIndex == 8)
				{
					type = Adam6000Type.Adam6266;
				}
				// An index that is not mapped leaves type at its default value, and the channel
				// count is taken for that default.
				totalCh = DigitalOutput.GetChannelTotal(type);
			}
			else
			{
				if (cbxNameP2P_Adv.SelectedIndex == 0)
				{
					type = Adam6000Type.Adam6024;
				}
				else if (cbxNameP2P_Adv.SelectedIndex == 1)
				{
					type = Adam6000Type.Adam6224;
				}
				totalCh = AnalogOutput.GetChannelTotal(type);
			}

			// The entries are decimal strings "0" to "n-1". This text is copied into column 4 and
			// later parsed back with Convert.ToInt32.
			for (int i = 0; i < totalCh; ++i)
			{
				cbxChToP2P_Adv.Items.Add(i.ToString());
			}
			// The first channel is selected whenever any exist. This resets the channel every time
			// the model changes.
			if (cbxChToP2P_Adv.Items.Count > 0)
			{
				cbxChToP2P_Adv.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Copies the clicked staged row back into the editor, so the editor shows the row's text,
		/// including edits that have not been applied, rather than what the device holds.
		/// </summary>
		private void listViewP2P_Adv_SelectedIndexChanged(object sender, EventArgs e)
		{
			if ((listViewP2P_Adv.Items.Count > 0) && (listViewP2P_Adv.SelectedItems.Count > 0))
			{
				// Rows and source-channel combo items correspond by index, so a row with no
				// matching combo entry is ignored.
				if (cbxChFromP2P_Adv.Items.Count > listViewP2P_Adv.SelectedItems[0].Index)
				{
					// The source channel is selected before the fields are filled, so the row's
					// values are the last ones written into the editor.
					cbxChFromP2P_Adv.SelectedIndex = listViewP2P_Adv.SelectedItems[0].Index;
					try
					{
						int index = listViewP2P_Adv.SelectedItems[0].Index;
						txtIPToP2P_Adv.Text = listViewP2P_Adv.Items[index].SubItems[3].Text;
						if (listViewP2P_Adv.Items[index].SubItems[1].Text == "Yes")
						{
							chbxStateP2P_Adv.Checked = true;
						}
						else
						{
							chbxStateP2P_Adv.Checked = false;
						}
						// If a conversion throws, the outer empty catch ends the copy there, and
						// the controls after that point keep their old values.
						numUDPeriodP2P_Adv.Value = Convert.ToInt32(listViewP2P_Adv.Items[index].SubItems[2].Text);
						if (IsDioModule())
						{
							if (listViewP2P_Adv.Items[index].SubItems[5].Text == "ADAM-6050/W")
							{
								cbxNameP2P_Adv.SelectedIndex = 0;
							}
							else if (listViewP2P_Adv.Items[index].SubItems[5].Text == "ADAM-6051/W")
							{
								cbxNameP2P_Adv.SelectedIndex = 1;
							}
							else if (listViewP2P_Adv.Items[index].SubItems[5].Text == "ADAM-6052")
							{
								cbxNameP2P_Adv.SelectedIndex = 2;
							}
							else if (listViewP2P_Adv.Items[index].SubItems[5].Text == "ADAM-6060/W")
							{
								cbxNameP2P_Adv.SelectedIndex = 3;
							}
							else if (listViewP2P_Adv.Items[index].SubItems[5].Text == "ADAM-6066")
							{
								cbxNameP2P_Adv.SelectedIndex = 4;
							}
							else if (listViewP2P_Adv.Items[index].SubItems[5].Text == "ADAM-6250")
							{
								cbxNameP2P_Adv.SelectedIndex = 5;
							}
							else if (listViewP2P_Adv.Items[index].SubItems[5].Text == "ADAM-6256")
							{
								cbxNameP2P_Adv.SelectedIndex = 6;
							}
							else if (listViewP2P_Adv.Items[index].SubItems[5].Text == "ADAM-6260")
							{
								cbxNameP2P_Adv.SelectedIndex = 7;
							}
							else if (listViewP2P_Adv.Items[index].SubItems[5].Text == "ADAM-6266")
							{
								cbxNameP2P_Adv.SelectedIndex = 8;
							}
							// The channel is set after the model, as the model change clears the channel list
							// and selects 0.
							try
							{
								// A channel that is not a number, or out of range for the newly
								// built list, falls back to channel 0.
								cbxChToP2P_Adv.SelectedIndex = Convert.ToInt32(listViewP2P_Adv.Items[index].SubItems[4].Text);
							}
							catch
							{
								cbxChToP2P_Adv.SelectedIndex = 0;
							}
						}
						else
						{
							if (listViewP2P_Adv.Items[index].SubItems[5].Text == "ADAM-6024")
							{
								cbxNameP2P_Adv.SelectedIndex = 0;
							}
							else if (listViewP2P_Adv.Items[index].SubItems[5].Text == "ADAM-6224")
							{
								cbxNameP2P_Adv.SelectedIndex = 1;
							}
							try
							{
								cbxChToP2P_Adv.SelectedIndex = Convert.ToInt32(listViewP2P_Adv.Items[index].SubItems[4].Text);
							}
							catch
							{
								cbxChToP2P_Adv.SelectedIndex = 0;
							}
							// Only non-DIO rows have a rate in column 6.
							numUDDevRateP2P_Adv.Value = Convert.ToInt32(listViewP2P_Adv.Items[index].SubItems[6].Text);
						}
					}
					catch
					{
					}
				}
			}
		}

		private bool IsValidIP(string i_szIP)
		{
			int i, iTemp;
			string[] pTemp = i_szIP.Split('.');
			if (4 == pTemp.Length)
			{
				for (i = 0; i < 4; ++i)
				{
					if ((pTemp[i].Length > 0) && (pTemp[i].Length <= 3))
					{
						if (!int.TryParse(pTemp[i], out iTemp))
							return false;
						if (iTemp < 0 || iTemp > 255)
							return false;
					}
					else
					{
						return false;
					}
				}
			}
			else
			{
				return false;
			}
			return true;
		}
	}
}
