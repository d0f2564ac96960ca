using System;
using System.Collections;
using System.Data;
using System.Net.Sockets;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.AdamForm
{
	/// <summary>
	/// Monitor Stream/Event Data of the ADAM-6000, ADAM-5000/TCP or ADAM-6200 module selected in
	/// the tree: its data stream and event trigger messages, listened for on the module's data
	/// stream port (read from the module; the page's default when it does not answer). The page
	/// has no other tab to show for i_bViewTab400002 (the main window always gives false).
	/// </summary>
	public class FormDataStream : FormAdamUdpMonitor
	{
		private string m_szIP;

		/// <summary>A module found by the search: the node's Tag is its index in the list.</summary>
		public FormDataStream(ref TreeView treeView, ref ArrayList adamList, bool i_bViewTab400002)
			: this(GetIP((AdamInformation)adamList[Convert.ToInt32(treeView.SelectedNode.Tag)]))
		{
		}

		/// <summary>A favorite: the node's row in its group's table (the group node's text) holds the IP.</summary>
		public FormDataStream(ref TreeView treeView, ref DataSet dsUserDfd, bool i_bViewTab400002)
			: this(dsUserDfd.Tables[treeView.SelectedNode.Parent.Text].Rows[treeView.SelectedNode.Index]["IP"].ToString())
		{
		}

		private FormDataStream(string i_szIP)
			: base("Stream/Event Data Monitor", uCtl_AdamUdpServer.MSG_STREAM, uCtl_AdamUdpServer.MSG_EVENT)
		{
			m_szIP = i_szIP;
			this.Text += " (" + m_szIP + ")";
			AdamSocket adamSocket = new AdamSocket();
			int iPort;
			if (adamSocket.Connect(AdamType.Adam6000, m_szIP, ProtocolType.Udp) && adamSocket.Configuration().GetDatastreamPort(out iPort))
				uctl_UdpServer.ListenPort = iPort;
			adamSocket.Disconnect();
		}

		private static string GetIP(AdamInformation i_adamInfo)
		{
			return i_adamInfo.IP[0] + "." + i_adamInfo.IP[1] + "." + i_adamInfo.IP[2] + "." + i_adamInfo.IP[3];
		}
	}
}
