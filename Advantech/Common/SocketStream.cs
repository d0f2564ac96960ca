using System;
using System.Net;
using System.Net.Sockets;

namespace Advantech.Common
{
    /// <summary>
    /// A UDP server socket bound to a local port on every address.
    /// </summary>
    public class UDPSocketServer
    {
        private Socket m_socket;

        public bool Create(int i_iPort)
        {
            Terminate();
            m_socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            m_socket.Bind(new IPEndPoint(IPAddress.Any, i_iPort));
            return true;
        }

        public Socket ServerSocket()
        {
            return m_socket;
        }

        public void Terminate()
        {
            if (m_socket != null)
            {
                m_socket.Close();
                m_socket = null;
            }
        }
    }

    /// <summary>
    /// Reads and writes on a socket with the given send and receive timeouts, in milliseconds.
    /// </summary>
    public class SocketStream
    {
        private Socket m_socket;

        public SocketStream(ref Socket i_socket, int i_iSendTimeout, int i_iRecvTimeout)
        {
            m_socket = i_socket;
            m_socket.SendTimeout = i_iSendTimeout;
            m_socket.ReceiveTimeout = i_iRecvTimeout;
        }

        /// <summary>
        /// True when data can be read within i_iTimeout milliseconds.
        /// </summary>
        public bool DataArrive(int i_iTimeout)
        {
            return m_socket.Poll(i_iTimeout * 1000, SelectMode.SelectRead);
        }

        public bool RecvUDP(out EndPoint o_remoteEP, byte[] o_byData, out int o_iLen)
        {
            o_remoteEP = new IPEndPoint(IPAddress.Any, 0);
            try
            {
                o_iLen = m_socket.ReceiveFrom(o_byData, ref o_remoteEP);
                return true;
            }
            catch (SocketException)
            {
                o_iLen = 0;
                return false;
            }
        }
    }
}
