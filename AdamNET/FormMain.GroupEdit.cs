/*
 * Manages the group branch of the main form's tree, where each group is a DataTable in dsUserDfd
 * named after a child node of treeView1.Nodes[2], and each device in it is both a row of that
 * table and a child node of the group node. Menu click handlers pass straight to methods that add,
 * rename or delete groups and add devices, and each change to the data set sets m_bDataSetChanged.
 * DiagnoseTheDevice reads the selected device's row, opens a serial port or a TCP socket depending
 * on its AdamType, reads the module's identity, compares it with the stored ModuleType and reports
 * the result in a message box. Row lookup relies on the tree order of device nodes matching the
 * row order of their group table.
 */
using System;
using System.Data;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.AdamForm;
using Advantech.Common;
namespace AdamNET;

public partial class FormMain : Form
{
	/// <summary>
	/// Expects the selected node to be a device node whose parent's text is a table name in
	/// dsUserDfd. Any serial or socket connection left in the fields is closed first, so the fields
	/// hold only this probe's connection.
	/// </summary>
	private void DiagnoseTheDevice()
	{
		int iComPort;
		int iAddress;
		string szId = "";
		string szAdamType;
		string protocol;
		// These defaults only stand until GetCOMsetting fills them from the row on the serial
		// path.
		int Timeout0 = 500;
		int Timeout1 = 500;
		Baudrate comBaudrate = Baudrate.Baud_9600;
		Databits comDatabits = Databits.Eight;
		Parity comParity = Parity.None;
		Stopbits comStopbits = Stopbits.One;
		if (m_adamCom != null)
		{
			m_adamCom.CloseComPort();
			m_adamCom = null;
		}
		if (m_adamUDP != null)
		{
			m_adamUDP.Disconnect();
			m_adamUDP = null;
		}
		// The table is chosen by the parent node's text and the row by the node's index among its
		// siblings, so the third device node maps to row 2.
		DataRow currentRow = dsUserDfd.Tables[treeView1.SelectedNode.Parent.Text].Rows[treeView1.SelectedNode.Index];
		szAdamType = currentRow["AdamType"].ToString();
		protocol = currentRow["Protocol"].ToString();
		if (szAdamType == "Adam4000" || szAdamType == "Adam5000")
		{
			// ComPort and Address are stored as strings, and Convert.ToInt32 throws on an empty or
			// non-numeric value.
			iComPort = Convert.ToInt32(currentRow["ComPort"].ToString());
			iAddress = Convert.ToInt32(currentRow["Address"].ToString());
			m_adamCom = new AdamCom(iComPort);
			if (m_adamCom.OpenComPort())
			{
				GetCOMsetting(out Timeout0, out Timeout1, out comBaudrate, out comDatabits, out comParity, out comStopbits, currentRow);
				m_adamCom.SetComPortState(comBaudrate, comDatabits, comParity, comStopbits, FlowControl.None);
				// Timeout0 is passed for three of the five timeout slots, with zero for the other
				// two.
				m_adamCom.SetComPortTimeout(Timeout0, Timeout0, 0, Timeout0, 0);
				if (protocol == "MODBUS")
				{
					m_adamCom.Checksum = true;
					bool result = false;
					byte[] aryValue;
					if (szAdamType == "Adam5000")
					{
						// Two registers return four bytes: the first two encode the numeric model
						// ID and, for Adam4000, the last two may hold an ASCII suffix.
						result = m_adamCom.Modbus(iAddress).ReadHoldingRegs(10001, 2, out aryValue);
					}
					else
					{
						result = m_adamCom.Modbus(iAddress).ReadInputRegs(211, 2, out aryValue);
					}
					if (result)
					{
						// Each byte becomes two hex digits, so bytes 0x40 and 0x17 give "4017".
						// For Adam4000, a nonzero third byte adds one ASCII character, and the
						// fourth byte adds a second one only when it is nonzero too, so 0x50 then
						// 0x00 gives "4017P".
						szId = aryValue[0].ToString("X02") + aryValue[1].ToString("X02");
						if (szAdamType == "Adam4000")
						{
							if (aryValue[2] != 0)
							{
								if (aryValue[3] == 0)
								{
									szId += Encoding.ASCII.GetString(aryValue, 2, 1);
								}
								else
								{
									szId += Encoding.ASCII.GetString(aryValue, 2, 2);
								}
							}
							// The row's ModuleType is mapped to an Adam4000Type and matched by
							// enum name, so "Adam" plus the read ID must equal that name exactly,
							// such as "Adam4017".
							Adam4000Type Type = Get4000ModuleType_Group(currentRow["ModuleType"].ToString());
							szId = "Adam" + szId;
							if (szId == Type.ToString())
							{
								MessageBox.Show("The connection of " + szId + " is GOOD!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							}
							else
							{
								MessageBox.Show("Fail to connect correct module.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
								// On a mismatch the selected node's children are cleared.
								treeView1.SelectedNode.Nodes.Clear();
							}
						}
						else if (szId == "5485" || szId == "500E")
						{
							// Over Modbus, an Adam5000 passes only when it reports "5485" or
							// "500E", and each ID is turned into a display name for the message.
							if (szId == "5485")
							{
								szId = "ADAM-5000/485";
							}
							else
							{
								szId = "ADAM-5000E";
							}
							MessageBox.Show("The connection of " + szId + " is GOOD!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
						else
						{
							MessageBox.Show("Fail to connect correct module.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							treeView1.SelectedNode.Nodes.Clear();
						}
					}
					else
					{
						MessageBox.Show("Fail to connect " + szAdamType + " according to the address.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						treeView1.SelectedNode.Nodes.Clear();
					}
				}
				else
				{
					// Over the ASCII protocol the name is first requested without a checksum and
					// then, if that fails, with one, so a module set either way still answers.
					bool blnResult = false;
					m_adamCom.Checksum = false;
					if (m_adamCom.Configuration(iAddress).GetModuleName(out szId))
					{
						blnResult = true;
					}
					if (!blnResult)
					{
						m_adamCom.Checksum = true;
						if (m_adamCom.Configuration(iAddress).GetModuleName(out szId))
						{
							blnResult = true;
						}
					}
					if (blnResult)
					{
						if (szAdamType == "Adam4000")
						{
							Adam4000Type Type = Get4000ModuleType_Group(currentRow["ModuleType"].ToString());
							szId = "Adam" + szId;
							if (szId == Type.ToString())
							{
								MessageBox.Show("The connection of " + szId + " is GOOD!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							}
							else
							{
								MessageBox.Show("Fail to connect correct module.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
								treeView1.SelectedNode.Nodes.Clear();
							}
						}
						else if (szId == "5000E" || szId == "5000")
						{
							// Here the raw reply "5000E" or "5000" is shown as the module name.
							MessageBox.Show("The connection of " + szId + " is GOOD!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
						else
						{
							MessageBox.Show("Fail to connect correct module.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							treeView1.SelectedNode.Nodes.Clear();
						}
					}
					else
					{
						MessageBox.Show("Fail to connect " + szAdamType + " according to the address.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						treeView1.SelectedNode.Nodes.Clear();
					}
				}
			}
			else
			{
				MessageBox.Show("Fail to open COM port.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				treeView1.SelectedNode.Nodes.Clear();
			}
			// The port is closed and the field cleared after every serial outcome, including a
			// failed open.
			m_adamCom.CloseComPort();
			m_adamCom = null;
		}
		else
		{
			// Network devices: the row's AdamType string is mapped to the SDK enum, where both
			// "APAX-5070" and "Apax5070" give Apax5070, and any other string gives AdamNone.
			string ip = currentRow["IP"].ToString();
			m_adamUDP = new AdamSocket();
			AdamType commonType;
			if (szAdamType == "Adam6000")
			{
				commonType = AdamType.Adam6000;
			}
			else if (szAdamType == "Adam6200")
			{
				commonType = AdamType.Adam6200;
			}
			else if (szAdamType == "Adam5000Tcp")
			{
				commonType = AdamType.Adam5000Tcp;
			}
			else if (szAdamType == "APAX-5070" || szAdamType == "Apax5070")
			{
				commonType = AdamType.Apax5070;
			}
			else if (szAdamType == "Wise4000L")
			{
				commonType = AdamType.Wise4000L;
			}
			else if (szAdamType == "Wise4000")
			{
				commonType = AdamType.Wise4000;
			}
			else if (szAdamType == "Wise4000E")
			{
				commonType = AdamType.Wise4000E;
			}
			else if (szAdamType == "Adam3600")
			{
				commonType = AdamType.Adam3600;
			}
			else
			{
				commonType = AdamType.AdamNone;
			}
			// Unsupported types stop here, before any connection is attempted.
			if (commonType == AdamType.AdamNone)
			{
				MessageBox.Show("NotSupport.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				treeView1.SelectedNode.Nodes.Clear();
				return;
			}
			// Row columns Timeout0, Timeout1 and Timeout2 become the connect, send and receive
			// timeouts, and a non-numeric value throws.
			int iConnectTimeout = Convert.ToInt32(currentRow["Timeout0"].ToString());
			int iSendTimeout = Convert.ToInt32(currentRow["Timeout1"].ToString());
			int iRecvTimeout = Convert.ToInt32(currentRow["Timeout2"].ToString());
			m_adamUDP.SetTimeout(iConnectTimeout, iSendTimeout, iRecvTimeout);
			if (m_adamUDP.Connect(commonType, ip, ProtocolType.Tcp))
			{
				string ModuleType = currentRow["ModuleType"].ToString();
				if (commonType == AdamType.Apax5070)
				{
					string FW = "";
					// For Apax5070, the check passes on any non-empty DSP firmware version string,
					// and the model name is not compared.
					m_adamUDP.GetDSPFWVer(ref FW);
					if (FW != "")
					{
						MessageBox.Show("The connection of " + ModuleType + " is GOOD!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
					else
					{
						MessageBox.Show("Fail to get correct module.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						treeView1.SelectedNode.Nodes.Clear();
					}
				}
				else
				{
					switch (commonType)
					{
					case AdamType.Wise4000L:
					case AdamType.Wise4000:
					case AdamType.Wise4000E:
					{
						// Reads three holding registers from 65501. The first always gives the
						// four-hex-digit model number, for example 0x4012 gives "4012".
						int iStart = 65501;
						int iTotal = 3;
						szId = string.Empty;
						if (m_adamUDP.Modbus().ReadHoldingRegs(iStart, iTotal, out int[] values))
						{
							szId += values[0].ToString("X04").Substring(0, 2);
							szId += values[0].ToString("X04").Substring(2, 2);
							if (commonType == AdamType.Wise4000L)
							{
								// Wise4000L appends all four bytes of registers two and three as
								// characters, high byte first, so 0x4142 adds "AB". Wise4000E
								// appends only the high byte of register two, and plain Wise4000
								// appends nothing.
								szId += Convert.ToChar(Convert.ToInt32(values[1].ToString("X04").Substring(0, 2), 16)).ToString();
								szId += Convert.ToChar(Convert.ToInt32(values[1].ToString("X04").Substring(2, 2), 16)).ToString();
								szId += Convert.ToChar(Convert.ToInt32(values[2].ToString("X04").Substring(0, 2), 16)).ToString();
								szId += Convert.ToChar(Convert.ToInt32(values[2].ToString("X04").Substring(2, 2), 16)).ToString();
							}
							else if (commonType == AdamType.Wise4000E)
							{
								szId += Convert.ToChar(Convert.ToInt32(values[1].ToString("X04").Substring(0, 2), 16)).ToString();
							}
							// The stored ModuleType must equal "WISE-" plus the built ID.
							if (ModuleType == "WISE-" + szId)
							{
								MessageBox.Show("The connection of " + ModuleType + " is GOOD!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							}
							else
							{
								MessageBox.Show("Fail to get correct module.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							}
						}
						else
						{
							MessageBox.Show("Fail to read registers.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						break;
					}
					default:
					{
						if (commonType == AdamType.Adam3600)
						{
							// Adam3600 reads two registers and builds "four hex digits-three hex
							// digits". For example, 0x3600 and 0x123 give "3600-123", which must
							// match a stored "ADAM-3600-123". A second value above 0xFFF keeps
							// only its first three digits.
							int iStart2 = 65501;
							int iTotal2 = 2;
							szId = string.Empty;
							if (m_adamUDP.Modbus().ReadHoldingRegs(iStart2, iTotal2, out int[] values2))
							{
								szId += values2[0].ToString("X04").Substring(0, 4);
								szId += "-";
								szId += values2[1].ToString("X03").Substring(0, 3);
								if (ModuleType == "ADAM-" + szId)
								{
									MessageBox.Show("The connection of " + ModuleType + " is GOOD!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
								}
								else
								{
									MessageBox.Show("Fail to get correct module.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
								}
							}
							else
							{
								MessageBox.Show("Fail to read registers.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							}
						}
						else if (m_adamUDP.Configuration().GetModuleName(out szId))
						{
							// Other types use the module's reported name. For Adam6200, every "MB"
							// is removed from the stored ModuleType first, so a stored
							// "ADAM-6250MB" matches a reply of "6250".
							if (szAdamType == "Adam6200")
							{
								ModuleType = ModuleType.Replace("MB", "");
							}
							if (ModuleType == "ADAM-" + szId)
							{
								MessageBox.Show("The connection of " + ModuleType + " is GOOD!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							}
							else
							{
								MessageBox.Show("Fail to get correct module.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
								treeView1.SelectedNode.Nodes.Clear();
							}
						}
						else
						{
							MessageBox.Show("Fail to get module name.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							treeView1.SelectedNode.Nodes.Clear();
						}
						break;
					}
					}
				}
			}
			else
			{
				MessageBox.Show("Fail to connect the module.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				treeView1.SelectedNode.Nodes.Clear();
			}
			// The socket is closed and the field cleared after both a successful and a failed
			// connect.
			m_adamUDP.Disconnect();
			m_adamUDP = null;
		}
	}

	private void addNewGroupToolStripMenuItem_Click(object sender, EventArgs e)
	{
		AddNewGroup();
	}

	private void deleteAllGroupsToolStripMenuItem_Click(object sender, EventArgs e)
	{
		DeleteAllGroups();
	}

	/// <summary>
	/// The first free default name is found by probing the table collection, whose indexer returns
	/// null for an unknown name. This yields "NewGroup", then "NewGroup1", "NewGroup2" and so on.
	/// </summary>
	private void AddNewGroup()
	{
		string szTitle = "NewGroup";
		bool bSucceed = false;
		int i = 0;
		bool group_name_used = false;
		while (dsUserDfd.Tables[szTitle] != null)
		{
			i++;
			szTitle = "NewGroup" + i.ToString();
		}
		FormNewGroup dlg = new FormNewGroup(szTitle);
		// The dialog is shown again after each OK that fails, that is, when bAddGroup is false or
		// the name is already a table. The loop ends on a successful add or when the dialog
		// returns anything other than OK.
		while (dlg.ShowDialog() == DialogResult.OK)
		{
			bSucceed = dlg.bAddGroup;
			szTitle = dlg.szTitle;
			if (dsUserDfd.Tables[szTitle] != null)
			{
				bSucceed = false;
				group_name_used = true;
			}
			if (bSucceed)
			{
				// New group nodes go under the third root node, the same branch that
				// DeleteAllGroups clears.
				TreeNode parentNode = treeView1.Nodes[2];
				string title = szTitle;
				treeView1.BeginUpdate();
				TreeNode tn = new TreeNode(title);
				tn.ImageIndex = 28;
				tn.SelectedImageIndex = 29;
				parentNode.Nodes.Add(tn);
				parentNode.Expand();
				treeView1.EndUpdate();
				// Column order matters: AddNewDevice writes cells by position 0 to 17, and
				// DiagnoseTheDevice reads them by name. Columns after AccountType are left empty
				// by AddNewDevice.
				DataTable dtNew = new DataTable(szTitle);
				DataColumn dcNew = new DataColumn("AdamType");
				DataColumn dcNew2 = new DataColumn("Title");
				DataColumn dcNew3 = new DataColumn("ModuleType");
				DataColumn dcNew4 = new DataColumn("IP");
				DataColumn dcNew5 = new DataColumn("Timeout0");
				DataColumn dcNew6 = new DataColumn("Timeout1");
				DataColumn dcNew7 = new DataColumn("Timeout2");
				DataColumn dcNew8 = new DataColumn("Timeout3");
				DataColumn dcNew9 = new DataColumn("Password");
				DataColumn dcNew10 = new DataColumn("ComPort");
				DataColumn dcNew11 = new DataColumn("Address");
				DataColumn dcNew12 = new DataColumn("Baudrate");
				DataColumn dcNew13 = new DataColumn("Parity");
				DataColumn dcNew14 = new DataColumn("Databits");
				DataColumn dcNew15 = new DataColumn("Stopbits");
				DataColumn dcNew16 = new DataColumn("Protocol");
				DataColumn dcNew17 = new DataColumn("Buffer");
				DataColumn dcNew18 = new DataColumn("AccountType");
				DataColumn dcNew19 = new DataColumn("Subnet");
				DataColumn dcNew20 = new DataColumn("Gateway");
				DataColumn dcNew21 = new DataColumn("MAC");
				DataColumn dcNew22 = new DataColumn("ModuleStatus");
				DataColumn dcNew23 = new DataColumn("FWVer");
				DataColumn dcNew24 = new DataColumn("DeviceName");
				DataColumn dcNew25 = new DataColumn("DeviceDesc");
				DataColumn dcNew26 = new DataColumn("PortNumber");
				dtNew.Columns.Add(dcNew);
				dtNew.Columns.Add(dcNew2);
				dtNew.Columns.Add(dcNew3);
				dtNew.Columns.Add(dcNew4);
				dtNew.Columns.Add(dcNew5);
				dtNew.Columns.Add(dcNew6);
				dtNew.Columns.Add(dcNew7);
				dtNew.Columns.Add(dcNew8);
				dtNew.Columns.Add(dcNew9);
				dtNew.Columns.Add(dcNew10);
				dtNew.Columns.Add(dcNew11);
				dtNew.Columns.Add(dcNew12);
				dtNew.Columns.Add(dcNew13);
				dtNew.Columns.Add(dcNew14);
				dtNew.Columns.Add(dcNew15);
				dtNew.Columns.Add(dcNew16);
				dtNew.Columns.Add(dcNew17);
				dtNew.Columns.Add(dcNew18);
				dtNew.Columns.Add(dcNew19);
				dtNew.Columns.Add(dcNew20);
				dtNew.Columns.Add(dcNew21);
				dtNew.Columns.Add(dcNew22);
				dtNew.Columns.Add(dcNew23);
				dtNew.Columns.Add(dcNew24);
				dtNew.Columns.Add(dcNew25);
				dtNew.Columns.Add(dcNew26);
				dsUserDfd.Tables.Add(dtNew);
				m_bDataSetChanged = true;
				// Ends the dialog loop once the node and its table have both been added.
				break;
			}
			if (group_name_used)
			{
				MessageBox.Show("The same group name has been used", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}
		dlg = null;
	}

	private void DeleteAllGroups()
	{
		// Only an explicit Yes continues.
		if (MessageBox.Show(this, "Delete all group?", "Delete message", MessageBoxButtons.YesNo) != DialogResult.Yes)
		{
			return;
		}
		// The data set is replaced with an empty one named m_DataSetTitle only when one exists.
		// The group branch is cleared either way, and the changed flag is reset because nothing
		// remains to save.
		if (dsUserDfd != null)
		{
			dsUserDfd = null;
			dsUserDfd = new DataSet(m_DataSetTitle);
		}
		treeView1.Nodes[2].Nodes.Clear();
		m_bDataSetChanged = false;
	}

	private void addNewDeviceToolStripMenuItem_Click(object sender, EventArgs e)
	{
		AddNewDevice();
	}

	private void modifyTheGroupToolStripMenuItem_Click(object sender, EventArgs e)
	{
		ModifyTheGroup();
	}

	private void deleteTheGroupToolStripMenuItem_Click(object sender, EventArgs e)
	{
		DeleteTheGroup();
	}

	private void diagnoseConnectionToolStripMenuItem_Click(object sender, EventArgs e)
	{
		// Diagnosis goes to frmGroupInfo, and nothing happens when that form is null.
		if (frmGroupInfo != null)
		{
			frmGroupInfo.DiagnoseConnection();
		}
	}

	/// <summary>
	/// Expects a group node to be selected, since its text is used as the table name for the new
	/// row. Nothing is added unless the dialog sets bAddDevice.
	/// </summary>
	private void AddNewDevice()
	{
		string szGroupName = "";
		TreeNode tvNode = treeView1.SelectedNode;
		szGroupName = treeView1.SelectedNode.Text;
		FormNewDeviceAdam dlg = new FormNewDeviceAdam();
		dlg.ShowDialog();
		if (dlg.bAddDevice)
		{
			AdamType AdamType = dlg.m_AdamType;
			string Title = dlg.m_Title;
			string ModuleType = dlg.m_ModuleType;
			string IP = dlg.m_IP;
			string Password = dlg.m_Password;
			string Protocol = dlg.m_Protocol;
			int Timeout0 = dlg.m_Timeout0;
			int Timeout1 = dlg.m_Timeout1;
			int Timeout2 = dlg.m_Timeout2;
			int Timeout3 = dlg.m_Timeout3;
			int ComPort = dlg.m_ComPort;
			int Address = dlg.m_Address;
			int AccountType = dlg.m_AccountType;
			Baudrate Baudrate = dlg.m_Baudrate;
			Parity Parity = dlg.m_Parity;
			Databits Databits = dlg.m_Databits;
			Stopbits Stopbits = dlg.m_Stopbits;
			TreeNode parentNode = treeView1.SelectedNode;
			treeView1.BeginUpdate();
			TreeNode newNode = null;
			switch (AdamType)
			{
			case AdamType.Adam4000:
				newNode = new TreeNode("COM" + ComPort + "-[" + Title + "]");
				// "MODBUS", "ADVANTECH-CS" and any other protocol string each choose a different
				// image pair.
				if (Protocol == "MODBUS")
				{
					newNode.ImageIndex = 15;
					newNode.SelectedImageIndex = 16;
				}
				else if (Protocol == "ADVANTECH-CS")
				{
					newNode.ImageIndex = 13;
					newNode.SelectedImageIndex = 14;
				}
				else
				{
					newNode.ImageIndex = 11;
					newNode.SelectedImageIndex = 12;
				}
				break;
			case AdamType.Adam5000:
				newNode = new TreeNode("COM" + ComPort + "-[" + Title + "]");
				if (Protocol == "MODBUS")
				{
					newNode.ImageIndex = 21;
					newNode.SelectedImageIndex = 22;
				}
				else if (Protocol == "ADVANTECH-CS")
				{
					newNode.ImageIndex = 19;
					newNode.SelectedImageIndex = 20;
				}
				else
				{
					newNode.ImageIndex = 17;
					newNode.SelectedImageIndex = 18;
				}
				break;
			case AdamType.Adam6000:
				newNode = new TreeNode(IP + "-[" + Title + "]");
				newNode.ImageIndex = 53;
				newNode.SelectedImageIndex = 53;
				break;
			case AdamType.Adam5000Tcp:
				newNode = new TreeNode(IP + "-[" + Title + "]");
				newNode.ImageIndex = 52;
				newNode.SelectedImageIndex = 52;
				break;
			case AdamType.Apax5070:
				newNode = new TreeNode(IP + "-[" + Title + "]");
				newNode.ImageIndex = 54;
				newNode.SelectedImageIndex = 54;
				break;
			case AdamType.Wise4000L:
				newNode = new TreeNode(IP + "-[" + Title + "]");
				newNode.ImageIndex = 57;
				newNode.SelectedImageIndex = 57;
				break;
			case AdamType.Wise4000:
			case AdamType.Wise4000E:
				newNode = new TreeNode(IP + "-[" + Title + "]");
				newNode.ImageIndex = 58;
				newNode.SelectedImageIndex = 58;
				break;
			case AdamType.Adam3600:
				newNode = new TreeNode(IP + "-[" + Title + "]");
				newNode.ImageIndex = 59;
				newNode.SelectedImageIndex = 59;
				break;
			case AdamType.Adam6300:
				newNode = new TreeNode(IP + "-[" + Title + "]");
				newNode.ImageIndex = 53;
				newNode.SelectedImageIndex = 53;
				break;
			case AdamType.Adam5070:
				newNode = new TreeNode(IP + "-[" + Title + "]");
				newNode.ImageIndex = 61;
				newNode.SelectedImageIndex = 61;
				break;
			case AdamType.Adam5072:
				newNode = new TreeNode(IP + "-[" + Title + "]");
				newNode.ImageIndex = 62;
				newNode.SelectedImageIndex = 62;
				break;
			case AdamType.Adam6200E:
				newNode = new TreeNode(IP + "-[" + Title + "]");
				newNode.ImageIndex = 74;
				newNode.SelectedImageIndex = 51;
				break;
			default:
				newNode = new TreeNode(IP + "-[" + Title + "]");
				newNode.ImageIndex = 50;
				newNode.SelectedImageIndex = 51;
				break;
			}
			parentNode.Nodes.Add(newNode);
			parentNode.Expand();
			treeView1.EndUpdate();
			// Cells are filled by column position in the order AddNewGroup created them, with
			// Buffer set to the fixed text "BUFFnull". Every value is stored as a string, and
			// DiagnoseTheDevice later parses ComPort, Address and the timeouts back with
			// Convert.ToInt32.
			DataRow drNew = dsUserDfd.Tables[szGroupName].NewRow();
			drNew[dsUserDfd.Tables[szGroupName].Columns[0]] = AdamType.ToString();
			drNew[dsUserDfd.Tables[szGroupName].Columns[1]] = Title.ToString();
			drNew[dsUserDfd.Tables[szGroupName].Columns[2]] = ModuleType.ToString();
			drNew[dsUserDfd.Tables[szGroupName].Columns[3]] = IP.ToString();
			drNew[dsUserDfd.Tables[szGroupName].Columns[4]] = Timeout0.ToString();
			drNew[dsUserDfd.Tables[szGroupName].Columns[5]] = Timeout1.ToString();
			drNew[dsUserDfd.Tables[szGroupName].Columns[6]] = Timeout2.ToString();
			drNew[dsUserDfd.Tables[szGroupName].Columns[7]] = Timeout3.ToString();
			drNew[dsUserDfd.Tables[szGroupName].Columns[8]] = Password.ToString();
			drNew[dsUserDfd.Tables[szGroupName].Columns[9]] = ComPort.ToString();
			drNew[dsUserDfd.Tables[szGroupName].Columns[10]] = Address.ToString();
			drNew[dsUserDfd.Tables[szGroupName].Columns[11]] = Baudrate.ToString();
			drNew[dsUserDfd.Tables[szGroupName].Columns[12]] = Parity.ToString();
			drNew[dsUserDfd.Tables[szGroupName].Columns[13]] = Databits.ToString();
			drNew[dsUserDfd.Tables[szGroupName].Columns[14]] = Stopbits.ToString();
			drNew[dsUserDfd.Tables[szGroupName].Columns[15]] = Protocol.ToString();
			drNew[dsUserDfd.Tables[szGroupName].Columns[16]] = "BUFFnull";
			drNew[dsUserDfd.Tables[szGroupName].Columns[17]] = AccountType.ToString();
			dsUserDfd.Tables[szGroupName].Rows.Add(drNew);
			m_bDataSetChanged = true;
			// Clearing the selection and then restoring it raises the selection change again for
			// the same group node.
			treeView1.SelectedNode = null;
			treeView1.SelectedNode = tvNode;
		}
		dlg.Dispose();
		dlg = null;
	}

	/// <summary>
	/// Renames the selected group's table and node together. An unused non-empty name is applied at
	/// once, an empty name re-shows the dialog, and keeping the original name ends the loop with no
	/// change.
	/// </summary>
	private void ModifyTheGroup()
	{
		string szModified = "";
		string szOriginal = treeView1.SelectedNode.Text;
		FormNewGroup dlg = new FormNewGroup(szOriginal, ModifyMode: true);
		while (dlg.ShowDialog() == DialogResult.OK)
		{
			szModified = dlg.szTitle;
			if (dsUserDfd.Tables[szModified] == null)
			{
				if (!(szModified != ""))
				{
					continue;
				}
				dsUserDfd.Tables[szOriginal].TableName = szModified;
				treeView1.SelectedNode.Text = szModified;
				m_bDataSetChanged = true;
				return;
			}
			else if (szModified == szOriginal)
			{
				break;
			}
			// Reached when the new name belongs to another existing table, and the dialog is then
			// shown again.
			MessageBox.Show("The modified group name is used!\n You have to change another one.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
	}

	private void DeleteTheGroup()
	{
		if (MessageBox.Show("Delete the group '" + treeView1.SelectedNode.Text + "'?", "Delete Group", MessageBoxButtons.YesNo) == DialogResult.Yes)
		{
			TreeNode tnReplace;
			TreeNode tnCurNode = treeView1.SelectedNode;
			// The node to select after deletion is chosen before removal: the previous sibling,
			// else the next sibling, else the parent.
			if (treeView1.SelectedNode.PrevNode != null)
			{
				tnReplace = treeView1.SelectedNode.PrevNode;
			}
			else if (treeView1.SelectedNode.NextNode != null)
			{
				tnReplace = treeView1.SelectedNode.NextNode;
			}
			else
			{
				tnReplace = treeView1.SelectedNode.Parent;
			}
			// The table is looked up by the node's text, so node text and table name must stay in
			// step, as ModifyTheGroup keeps them.
			dsUserDfd.Tables.Remove(dsUserDfd.Tables[tnCurNode.Text]);
			treeView1.BeginUpdate();
			tnCurNode.Remove();
			treeView1.SelectedNode = tnReplace;
			treeView1.EndUpdate();
			m_bDataSetChanged = true;
		}
	}

	private void searchDeviceToolStripMenuItem_Click(object sender, EventArgs e)
	{
		SearchFunction();
	}

	private void groupConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
	{
		GroupConfiguration();
	}

	private void addDevicesToGroupToolStripMenuItem_Click(object sender, EventArgs e)
	{
		AddDevicesToGroup();
	}

	/// <summary>
	/// Only the tree node is removed here; dsUserDfd and m_bDataSetChanged are left untouched.
	/// </summary>
	private void deleteTheCOMPortToolStripMenuItem_Click(object sender, EventArgs e)
	{
		if (MessageBox.Show("Delete the '" + treeView1.SelectedNode.Text + "'?", "Delete COM port", MessageBoxButtons.YesNo) == DialogResult.Yes)
		{
			TreeNode tnCurNode = treeView1.SelectedNode;
			TreeNode tnReplace;
			// As in DeleteTheGroup, the selection falls back to the previous sibling, then the
			// next sibling, then the parent.
			if (treeView1.SelectedNode.PrevNode != null)
			{
				tnReplace = treeView1.SelectedNode.PrevNode;
			}
			else if (treeView1.SelectedNode.NextNode != null)
			{
				tnReplace = treeView1.SelectedNode.NextNode;
			}
			else
			{
				tnReplace = treeView1.SelectedNode.Parent;
			}
			treeView1.BeginUpdate();
			tnCurNode.Remove();
			treeView1.SelectedNode = tnReplace;
			treeView1.EndUpdate();
		}
	}
}
