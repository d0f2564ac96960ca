using System;
using System.Text;
using System.Windows.Forms;
using Advantech.ApaxForm;

namespace Advantech.AdamForm
{
	/// <summary>
	/// The UDP messages an ADAM-6000 module sends by itself: its data stream and event trigger
	/// messages to the stream hosts, peer to peer and GCL I/O messages to the P2P/GCL port. Their
	/// layout is this library's own (not from the tree): "#ADAMMSG", the type (MSG_*), the
	/// sequence number (two bytes, high first), the module id (0x60 0x50 for an ADAM-6050), the
	/// states of coils 00001-00016 (two bytes, coil 00001 the lowest bit of the first), the number
	/// of registers n and registers 40001 onwards (two bytes each, high first). Listed on the APAX
	/// monitor's page, with their types named as it names its own ("Alarm" an event message).
	/// </summary>
	public class uCtl_AdamUdpServer : uCtl_UdpServer
	{
		public const string HEADER = "#ADAMMSG";
		public const byte MSG_STREAM = 1, MSG_EVENT = 2, MSG_P2P = 3, MSG_GCL = 4;
		private static readonly string[] TypeNames = { "", "Stream", "Alarm", "P2P", "GCL" };
		private readonly byte[] m_byTypes;

		/// <summary>Lists the messages of the given types only.</summary>
		public uCtl_AdamUdpServer(params byte[] i_byTypes)
		{
			m_byTypes = i_byTypes;
		}

		protected override bool ReadMessage(byte[] i_byData, int iLen, out string type, out string dataCol4, out bool bKeepRaw)
		{
			type = dataCol4 = "";
			bKeepRaw = true;
			if (iLen < 16 || Encoding.ASCII.GetString(i_byData, 0, 8) != HEADER || Array.IndexOf(m_byTypes, i_byData[8]) < 0)
				return false;
			int iRegs = Math.Min(i_byData[15], (iLen - 16) / 2);
			string szRegs = "";
			for (int i = 0; i < iRegs; i++)
				szRegs += (i == 0 ? "" : ",") + ((i_byData[16 + 2 * i] << 8) | i_byData[17 + 2 * i]).ToString();
			type = TypeNames[i_byData[8]];
			dataCol4 = "SeqNum= " + ((i_byData[9] << 8) | i_byData[10]) + ",Module= " + i_byData[11].ToString("X2") + i_byData[12].ToString("X2") +
				",DIO= 0x" + i_byData[14].ToString("X2") + i_byData[13].ToString("X2") + ",Reg= " + szRegs;
			return true;
		}
	}

	/// <summary>A window with the monitor of the ADAM-6000 messages of the given types.</summary>
	public class FormAdamUdpMonitor : System.Windows.Forms.Form
	{
		protected uCtl_AdamUdpServer uctl_UdpServer;

		public FormAdamUdpMonitor(string i_szTitle, params byte[] i_byTypes)
		{
			this.uctl_UdpServer = new uCtl_AdamUdpServer(i_byTypes);
			this.uctl_UdpServer.Dock = DockStyle.Fill;
			this.uctl_UdpServer.Name = "uctl_UdpServer";
			this.ClientSize = new System.Drawing.Size(902, 660);
			this.Controls.Add(this.uctl_UdpServer);
			this.Text = i_szTitle;
			uctl_UdpServer.DataLvClick += new uCtl_UdpServer.EventHandler_DataLvClick(uctl_UdpServer_DataLvClick);
		}

		// A message chosen in the list: its coils and registers in the analysis list.
		private void uctl_UdpServer_DataLvClick(ListViewItem selItem)
		{
			string szRaw = selItem.SubItems[uCtl_UdpServer.IDX_RAWDATA].Text;
			byte[] data = new byte[szRaw.Length / 2];
			for (int i = 0; i < data.Length; i++)
				data[i] = Convert.ToByte(szRaw.Substring(i * 2, 2), 16);
			string szModule = "ADAM-" + data[11].ToString("X2") + data[12].ToString("X2"), szCoils = "", szRegs = "";
			for (int i = 0; i < 16; i++)
				szCoils += (i == 0 ? "" : ", ") + (i + 1).ToString("00000") + "=" + ((data[13 + i / 8] >> (i % 8)) & 1);
			for (int i = 0; i < data[15] && 17 + 2 * i < data.Length; i++)
				szRegs += (i == 0 ? "" : ", ") + (40001 + i) + "=" + ((data[16 + 2 * i] << 8) | data[17 + 2 * i]);
			uctl_UdpServer.UpdataAnalysisListView(new ListViewItem(new string[] { "0", szModule, "Coil", szCoils }));
			uctl_UdpServer.UpdataAnalysisListView(new ListViewItem(new string[] { "0", szModule, "Register", szRegs }));
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			uctl_UdpServer.uCtl_UdpServerClosingProcess();
			base.OnFormClosing(e);
		}

		protected override void Dispose(bool disposing)
		{
			// a page in FormMain's panel is disposed without closing
			if (disposing)
				uctl_UdpServer.uCtl_UdpServerClosingProcess();
			base.Dispose(disposing);
		}
	}

	/// <summary>Monitor Peer to Peer: the P2P messages that come to this computer.</summary>
	public class FormP2P_UdpEvent : FormAdamUdpMonitor
	{
		public FormP2P_UdpEvent()
			: base("Peer to Peer Monitor", uCtl_AdamUdpServer.MSG_P2P)
		{
		}
	}

	/// <summary>Monitor GCL IO Data Message: the GCL I/O messages that come to this computer.</summary>
	public class FormGCL_IOMsg : FormAdamUdpMonitor
	{
		public FormGCL_IOMsg()
			: base("GCL IO Data Message Monitor", uCtl_AdamUdpServer.MSG_GCL)
		{
		}
	}
}
