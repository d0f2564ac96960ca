using System.ComponentModel;
using System.Net.Sockets;
using Advantech.Adam;

namespace Advantech.Graph
{
	/// <summary>
	/// The Ethernet link a DAQ component talks through: a Modbus/TCP AdamSocket to IPAddress,
	/// connected and disconnected by the DAQ.
	/// </summary>
	public class AdamSocketComponent : Advantech.Graph.AdamCommunicationBase
	{
		private string m_szIPAddress;
		private int m_iPort;
		private AdamSocket m_adamSocket;

		public AdamSocketComponent()
		{
			m_szIPAddress = "";
			m_iPort = 502;
			m_adamSocket = new AdamSocket();
		}

		[Category("AdamSocketComponent"), Description("The IP address of the device.")]
		public string IPAddress
		{
			get { return m_szIPAddress; }
			set { m_szIPAddress = value; }
		}

		[Category("AdamSocketComponent"), Description("The Modbus/TCP port of the device.")]
		public int Port
		{
			get { return m_iPort; }
			set { m_iPort = value; }
		}

		[Browsable(false)]
		public bool Connected
		{
			get { return m_adamSocket.Connected; }
		}

		public bool Connect()
		{
			return m_adamSocket.Connect(m_szIPAddress, ProtocolType.Tcp, m_iPort);
		}

		public void Disconnect()
		{
			m_adamSocket.Disconnect();
		}

		/// <summary>
		/// The Modbus functions, addressed to unit i_iAddr.
		/// </summary>
		public Advantech.Adam.Modbus Modbus(int i_iAddr)
		{
			Advantech.Adam.Modbus modbus = m_adamSocket.Modbus();
			modbus.Address = i_iAddr;
			return modbus;
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
				m_adamSocket.Disconnect();
			base.Dispose(disposing);
		}
	}
}
