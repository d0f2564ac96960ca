/*
 * Reuses the COM terminal page but sends each command to an Ethernet module chosen from the
 * caller's list of found modules. Transaction overrides the base's send step: each command opens a
 * new socket with the caller's timeouts. The command goes as ASCII over UDP or as a Modbus frame
 * over TCP, and the socket is always closed afterwards.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.AdamForm
{
	/// <summary>
	/// The terminal of the Ethernet modules found: the COM terminal's page with a module list
	/// above it. ASCII commands go to the chosen module over UDP (port 1025), Modbus requests
	/// (unit id first, "01 03 00 00 00 01") over Modbus/TCP (port 502).
	/// </summary>
	public class FormTCPCommander : FormCOMCommander
	{
		private ArrayList m_adamList;
		private int[] m_iTimeout;
		private ComboBox cbxModule;

		public FormTCPCommander(ref ArrayList adamList, int i_iIndex, int[] i_iTimeout)
			: base(1000)
		{
			m_adamList = adamList;
			m_iTimeout = i_iTimeout;
			this.cbxModule = new ComboBox();
			this.cbxModule.Name = "cbxModule";
			this.cbxModule.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbxModule.Location = new Point(230, 10);
			this.cbxModule.Size = new Size(165, 21);
			this.Controls.Add(this.cbxModule);
			// Items keep the list's order, so the combo's SelectedIndex indexes m_adamList
			// directly.
			foreach (AdamInformation adamInfo in m_adamList)
				cbxModule.Items.Add(GetIP(adamInfo) + " (" + adamInfo.DeviceID[0].ToString("X02") + adamInfo.DeviceID[1].ToString("X02") + ")");
			// An index out of range leaves no module selected, and every command fails until the
			// user picks one.
			if (i_iIndex >= 0 && i_iIndex < cbxModule.Items.Count)
				cbxModule.SelectedIndex = i_iIndex;
			this.Text = "Ethernet Terminal";
		}

		private static string GetIP(AdamInformation i_adamInfo)
		{
			return i_adamInfo.IP[0] + "." + i_adamInfo.IP[1] + "." + i_adamInfo.IP[2] + "." + i_adamInfo.IP[3];
		}

		protected override bool Transaction(string i_szCommand, out string o_szReply)
		{
			o_szReply = "";
			if (cbxModule.SelectedIndex < 0)
				return false;
			AdamSocket adamSocket = new AdamSocket();
			adamSocket.SetTimeout(m_iTimeout[0], m_iTimeout[1], m_iTimeout[2]);
			string szIP = GetIP((AdamInformation)m_adamList[cbxModule.SelectedIndex]);
			try
			{
				if (rdoAscii.Checked)
				{
					bool bRet = adamSocket.Connect(AdamType.Adam6000, szIP, ProtocolType.Udp) && adamSocket.AdamTransaction(i_szCommand + "\r", out o_szReply);
					// Trailing carriage returns are trimmed from the reply for display.
					o_szReply = o_szReply.TrimEnd('\r');
					return bRet;
				}
				byte[] byFrame = ToBytes(i_szCommand);
				// The first byte is the unit id and the rest is the PDU; for example, "01 03 00 00
				// 00 01" sends 03 00 00 00 01 to unit 1.
				byte[] byPdu = new byte[byFrame.Length - 1], byReply;
				Array.Copy(byFrame, 1, byPdu, 0, byPdu.Length);
				if (!adamSocket.Connect(AdamType.Adam6000, szIP, ProtocolType.Tcp) || !adamSocket.ModbusTransaction(byFrame[0], byPdu, out byReply))
					return false;
				// The unit id is put back in front, so the reply reads in the same form the
				// request was typed.
				o_szReply = byFrame[0].ToString("X02") + " " + ToHex(byReply);
				return true;
			}
			finally
			{
				// Runs on every path, early return and exception included.
				adamSocket.Disconnect();
			}
		}
	}
}
