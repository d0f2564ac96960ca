/*
 * Holds one socket to a module, TCP or UDP, which Connect opens and Disconnect closes, and carries
 * the request-reply exchanges the parts make through it. AdamTransaction sends ASCII commands, and
 * ModbusTransaction wraps a PDU in an MBAP frame. Both take the same lock, so exchanges over one
 * socket never interleave, and over UDP both first drop datagrams still queued. Receive and
 * ReceiveExact wait with Socket.Poll against the receive timeout and record failures in LastError.
 * The part objects are created on first request and reused afterwards, all sharing this socket.
 * GetLocalNetwork lists the adapter addresses a search can bind to.
 */
using System;
using System.Collections;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Advantech.Common;

namespace Advantech.Adam
{
    /// <summary>
    /// An Ethernet module (ADAM-6000/6200/6300, ADAM-5000/TCP, APAX-5070, WISE): Modbus/TCP on
    /// port 502, the ADAM ASCII commands over UDP on port 1025, and the search and setup
    /// commands over UDP on port 5048. The parts (Modbus(), Configuration(), DigitalInput(), ...)
    /// send their requests through it.
    /// </summary>
    public partial class AdamSocket
    {
        public const int ModbusTcpPort = 502;
        public const int AsciiUdpPort = 1025;
        public const int ConfigUdpPort = 5048;
        /// <summary>
        /// Every receive buffer in both files uses this size, so a longer datagram or Modbus frame
        /// does not fit.
        /// </summary>
        internal const int ADAMTCP_BUFSIZE = 1200;

        private AdamType m_adamType;
        private Socket m_socket;
        private ProtocolType m_protocol = ProtocolType.Tcp;
        private string m_szIP = "";
        private int m_iPort;
        /// <summary>
        /// All three timeouts are in milliseconds. The send and receive timeouts go to each new
        /// socket, and the connect timeout bounds the wait in Connect.
        /// </summary>
        private int m_iConnectTimeout = 2000, m_iSendTimeout = 2000, m_iRecvTimeout = 2000;
        /// <summary>
        /// Advanced before every Modbus request and written into its MBAP header, so replies can be
        /// matched to requests.
        /// </summary>
        private ushort m_usTransID;
        /// <summary>
        /// Holds a socket error code or one of AdamBase's codes, each cast to ErrorCode; a
        /// successful Connect resets it to none.
        /// </summary>
        private ErrorCode m_lastError = ErrorCode.Win32_Error_None;
        /// <summary>
        /// Serializes the exchanges of every part sharing this socket.
        /// </summary>
        private readonly object m_lock = new object();

        private Modbus m_modbus;
        private Configuration m_configuration;
        private DigitalInput m_digitalInput;
        private DigitalOutput m_digitalOutput;
        private AnalogInput m_analogInput;
        private AnalogOutput m_analogOutput;
        private Counter m_counter;
        private Alarm m_alarm;
        private Pid m_pid;
        private Adam6300 m_adam6300;

        /// <summary>
        /// Without a type the socket defaults to Adam6000.
        /// </summary>
        public AdamSocket()
            : this(AdamType.Adam6000)
        {
        }

        public AdamSocket(AdamType i_adamType)
        {
            m_adamType = i_adamType;
        }

        public AdamType AdamSeriesType
        {
            get { return m_adamType; }
            set { m_adamType = value; }
        }

        /// <summary>
        /// True for any of the four APAX types.
        /// </summary>
        internal bool IsApax
        {
            get
            {
                return m_adamType == AdamType.Apax5000 || m_adamType == AdamType.Apax5070 ||
                    m_adamType == AdamType.Apax5071 || m_adamType == AdamType.Apax5072;
            }
        }

        /// <summary>
        /// A UDP socket has no connection state, so it counts as connected whenever it exists. A
        /// TCP socket also needs Socket.Connected.
        /// </summary>
        public bool Connected
        {
            get { return m_socket != null && (m_protocol == ProtocolType.Udp || m_socket.Connected); }
        }

        public ErrorCode LastError
        {
            get { return m_lastError; }
        }

        /// <summary>
        /// The parts record their own error codes here with the same cast.
        /// </summary>
        internal void SetLastError(int i_iCode)
        {
            m_lastError = (ErrorCode)i_iCode;
        }

        public string GetIP()
        {
            return m_szIP;
        }

        public int GetPort()
        {
            return m_iPort;
        }

        /// <summary>Timeouts in milliseconds for connecting, sending and receiving.</summary>
        public void SetTimeout(int i_iConnectTimeout, int i_iSendTimeout, int i_iRecvTimeout)
        {
            // The connect timeout applies from the next Connect; the other two also change at once
            // on an open socket.
            m_iConnectTimeout = i_iConnectTimeout;
            m_iSendTimeout = i_iSendTimeout;
            m_iRecvTimeout = i_iRecvTimeout;
            if (m_socket != null)
            {
                m_socket.SendTimeout = m_iSendTimeout;
                m_socket.ReceiveTimeout = m_iRecvTimeout;
            }
        }

        /// <summary>Connects to the module's own port for the protocol: Modbus/TCP 502, ASCII commands over UDP 1025.</summary>
        public bool Connect(AdamType i_adamType, string i_szIP, ProtocolType i_protocol)
        {
            m_adamType = i_adamType;
            // Over UDP the ASCII port 1025 is used, and any other protocol goes to Modbus/TCP on
            // port 502.
            return Connect(i_szIP, i_protocol, i_protocol == ProtocolType.Udp ? AsciiUdpPort : ModbusTcpPort);
        }

        /// <summary>
        /// Opens a TCP connection (waiting at most the connect timeout) or a UDP socket bound to
        /// the module's address and port. False, with LastError set, when the module refuses or
        /// does not answer in time.
        /// </summary>
        public bool Connect(string i_szIP, ProtocolType i_protocol, int i_iPort)
        {
            // Any earlier socket is closed first. The address, port and protocol are stored before
            // validation, so GetIP and GetPort report them even after a failed Connect.
            Disconnect();
            m_szIP = i_szIP;
            m_iPort = i_iPort;
            m_protocol = i_protocol;
            IPAddress address;
            if (!IPAddress.TryParse(i_szIP, out address))
            {
                // Only a literal IPv4 or IPv6 address is accepted; a host name fails here without
                // any lookup.
                m_lastError = (ErrorCode)(int)SocketError.AddressNotAvailable;
                return false;
            }
            Socket socket;
            if (i_protocol == ProtocolType.Udp)
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            else
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            socket.SendTimeout = m_iSendTimeout;
            socket.ReceiveTimeout = m_iRecvTimeout;
            try
            {
                // For UDP, Connect only fixes the remote endpoint that Send and Receive use;
                // nothing is exchanged with the module.
                if (i_protocol == ProtocolType.Udp)
                    socket.Connect(new IPEndPoint(address, i_iPort));
                else
                {
                    // Socket.Connect has no timeout of its own, so BeginConnect with a bounded
                    // wait limits it to m_iConnectTimeout.
                    IAsyncResult ar = socket.BeginConnect(new IPEndPoint(address, i_iPort), null, null);
                    if (!ar.AsyncWaitHandle.WaitOne(m_iConnectTimeout))
                    {
                        // On timeout the pending socket is closed, which ends the attempt, and
                        // m_socket stays null.
                        socket.Close();
                        m_lastError = (ErrorCode)(int)SocketError.TimedOut;
                        return false;
                    }
                    socket.EndConnect(ar);
                    // Turning off send coalescing makes each small request leave at once.
                    socket.NoDelay = true;
                }
            }
            catch (SocketException e)
            {
                socket.Close();
                m_lastError = (ErrorCode)e.ErrorCode;
                return false;
            }
            catch (Exception)
            {
                socket.Close();
                // Any error other than a socket error is reported as not connected.
                m_lastError = (ErrorCode)AdamBase.ERR_NOT_CONNECTED;
                return false;
            }
            // The socket is kept only after a successful connect, so Connected stays false after
            // any failure.
            m_socket = socket;
            m_lastError = ErrorCode.Win32_Error_None;
            return true;
        }

        public void Disconnect()
        {
            if (m_socket != null)
            {
                try
                {
                    // Only a connected TCP socket is shut down; errors there are ignored so that
                    // Close always runs.
                    if (m_protocol == ProtocolType.Tcp && m_socket.Connected)
                        m_socket.Shutdown(SocketShutdown.Both);
                }
                catch (Exception)
                {
                }
                m_socket.Close();
                m_socket = null;
            }
        }

        /// <summary>Sends i_iLength bytes as they are (one datagram over UDP).</summary>
        public bool Send(byte[] i_byData, int i_iLength)
        {
            // Without a socket, the call fails with ERR_NOT_CONNECTED and sends nothing.
            if (m_socket == null)
            {
                m_lastError = (ErrorCode)AdamBase.ERR_NOT_CONNECTED;
                return false;
            }
            try
            {
                // A partial send returns false with LastError left as it was.
                return m_socket.Send(i_byData, 0, i_iLength, SocketFlags.None) == i_iLength;
            }
            catch (SocketException e)
            {
                m_lastError = (ErrorCode)e.ErrorCode;
                return false;
            }
        }

        /// <summary>Receives what comes within the receive timeout (one datagram over UDP) into o_byData.</summary>
        public bool Receive(byte[] o_byData, out int o_iLength)
        {
            return Receive(o_byData, 0, out o_iLength);
        }

        /// <summary>
        /// Reads at i_iOffset up to the end of the buffer in one call. Over TCP it returns whatever
        /// part of the reply has arrived; a return of 0 means the peer closed the connection and is
        /// treated as failure.
        /// </summary>
        private bool Receive(byte[] o_byData, int i_iOffset, out int o_iLength)
        {
            o_iLength = 0;
            if (m_socket == null)
            {
                m_lastError = (ErrorCode)AdamBase.ERR_NOT_CONNECTED;
                return false;
            }
            try
            {
                // Poll takes microseconds: the default 2000 ms waits 2,000,000 µs.
                if (!m_socket.Poll(m_iRecvTimeout * 1000, SelectMode.SelectRead))
                {
                    m_lastError = (ErrorCode)(int)SocketError.TimedOut;
                    return false;
                }
                o_iLength = m_socket.Receive(o_byData, i_iOffset, o_byData.Length - i_iOffset, SocketFlags.None);
                return o_iLength > 0;
            }
            catch (SocketException e)
            {
                m_lastError = (ErrorCode)e.ErrorCode;
                return false;
            }
        }

        /// <summary>
        /// Sends an ADAM ASCII command ("$01M\r") and returns the module's reply ("!01ADAM-6050\r"),
        /// one character a byte (ISO-8859-1), so that the binary data some commands carry (an
        /// EtherCAT coupler's process data) pass unchanged.
        /// </summary>
        public bool AdamTransaction(string i_szSend, out string o_szRecv)
        {
            o_szRecv = "";
            lock (m_lock)
            {
                // ISO-8859-1 maps each character 0-255 to one byte and back, so no byte changes on
                // the way.
                byte[] bySend = Encoding.GetEncoding("ISO-8859-1").GetBytes(i_szSend);
                // Over UDP a reply arriving after an earlier timeout would otherwise be read as
                // this command's reply.
                if (m_protocol == ProtocolType.Udp)
                    DropPending();
                if (!Send(bySend, bySend.Length))
                    return false;
                byte[] byRecv = new byte[ADAMTCP_BUFSIZE];
                int iLen;
                // Over TCP a single receive is taken as the whole reply.
                if (!Receive(byRecv, out iLen))
                    return false;
                o_szRecv = Encoding.GetEncoding("ISO-8859-1").GetString(byRecv, 0, iLen);
                return true;
            }
        }

        // A late reply to an earlier datagram would otherwise be taken for the next one's.
        private void DropPending()
        {
            byte[] byDrop = new byte[ADAMTCP_BUFSIZE];
            while (m_socket != null && m_socket.Available > 0)
                m_socket.Receive(byDrop);
        }

        /// <summary>
        /// One Modbus request in a Modbus/TCP frame (MBAP header: transaction id, protocol 0,
        /// length, unit id); returns the reply PDU of the same transaction.
        /// </summary>
        internal bool ModbusTransaction(byte i_byUnit, byte[] i_byPdu, out byte[] o_byPdu)
        {
            o_byPdu = null;
            lock (m_lock)
            {
                // Fails without touching LastError when there is no socket.
                if (m_socket == null)
                    return false;
                // The id advances before the frame is built and wraps from 65535 to 0.
                m_usTransID++;
                // The 7-byte MBAP header is followed by the PDU. Bytes 2-3 stay zero for the
                // Modbus protocol id, and the length counts the unit id plus the PDU: a 5-byte PDU
                // gives a length of 6 and a 12-byte frame.
                byte[] byFrame = new byte[7 + i_byPdu.Length];
                byFrame[0] = (byte)(m_usTransID >> 8);
                byFrame[1] = (byte)m_usTransID;
                byFrame[4] = (byte)((i_byPdu.Length + 1) >> 8);
                byFrame[5] = (byte)(i_byPdu.Length + 1);
                byFrame[6] = i_byUnit;
                Array.Copy(i_byPdu, 0, byFrame, 7, i_byPdu.Length);
                if (m_protocol == ProtocolType.Udp)
                    DropPending();
                if (!Send(byFrame, byFrame.Length))
                    return false;
                byte[] byRecv = new byte[ADAMTCP_BUFSIZE];
                int iLen;
                // One deadline covers every read of the reply, including replies passed over, so
                // stale frames cannot extend the wait.
                DateTime dtEnd = DateTime.Now.AddMilliseconds(m_iRecvTimeout);
                // Over TCP, frames with another transaction id are read in full and passed over
                // until the id matches. Over UDP one datagram is read, and a wrong id fails the
                // check below.
                do
                {
                    if (m_protocol == ProtocolType.Udp)
                    {
                        if (!Receive(byRecv, out iLen))
                            return false;
                    }
                    else
                    {
                        // a frame may come in pieces: the MBAP header, then the length it gives;
                        // a late reply to an earlier request is passed over
                        if (!ReceiveExact(byRecv, 0, 6, dtEnd))
                            return false;
                        // The length field counts everything after its own 6 bytes, so the frame
                        // is 6 plus that value.
                        iLen = 6 + ((byRecv[4] << 8) | byRecv[5]);
                        // A length beyond the 1200-byte buffer fails here instead of overrunning
                        // it.
                        if (iLen > byRecv.Length || !ReceiveExact(byRecv, 6, iLen - 6, dtEnd))
                            return false;
                    }
                }
                while (m_protocol == ProtocolType.Tcp && (byRecv[0] != byFrame[0] || byRecv[1] != byFrame[1]));
                // A frame of 8 bytes or more holds the header plus at least a function code; the
                // id check matters for UDP, which has no retry loop.
                if (iLen < 8 || byRecv[0] != byFrame[0] || byRecv[1] != byFrame[1])
                    return false;
                // The PDU returned excludes the 7-byte header: a 12-byte frame yields 5 bytes.
                o_byPdu = new byte[iLen - 7];
                Array.Copy(byRecv, 7, o_byPdu, 0, o_byPdu.Length);
                return true;
            }
        }

        /// <summary>
        /// Fills exactly i_iCount bytes from i_iOffset, with as many reads as the data needs, and
        /// fails once i_dtEnd passes before they arrive.
        /// </summary>
        private bool ReceiveExact(byte[] o_byData, int i_iOffset, int i_iCount, DateTime i_dtEnd)
        {
            while (i_iCount > 0)
            {
                int iRead;
                // The wait is at least 1 ms, because a negative value could reach Poll if the
                // deadline passes between the two clock reads, and a negative value makes Poll
                // wait without limit.
                if (DateTime.Now > i_dtEnd || !m_socket.Poll(Math.Max(1, (int)(i_dtEnd - DateTime.Now).TotalMilliseconds) * 1000, SelectMode.SelectRead))
                {
                    m_lastError = (ErrorCode)(int)SocketError.TimedOut;
                    return false;
                }
                try
                {
                    iRead = m_socket.Receive(o_byData, i_iOffset, i_iCount, SocketFlags.None);
                }
                catch (SocketException e)
                {
                    m_lastError = (ErrorCode)e.ErrorCode;
                    return false;
                }
                // A read of 0 bytes means the peer closed the connection, so the frame can never
                // be completed.
                if (iRead <= 0)
                    return false;
                i_iOffset += iRead;
                i_iCount -= iRead;
            }
            return true;
        }

        #region parts
        public Modbus Modbus()
        {
            // Each part is created on first call and reused afterwards, so every call returns the
            // same object bound to this socket. The accessors below work the same way.
            return m_modbus ?? (m_modbus = new Modbus(this));
        }

        public Configuration Configuration()
        {
            return m_configuration ?? (m_configuration = new Configuration(this));
        }

        public DigitalInput DigitalInput()
        {
            return m_digitalInput ?? (m_digitalInput = new DigitalInput(this));
        }

        public DigitalOutput DigitalOutput()
        {
            return m_digitalOutput ?? (m_digitalOutput = new DigitalOutput(this));
        }

        public AnalogInput AnalogInput()
        {
            return m_analogInput ?? (m_analogInput = new AnalogInput(this));
        }

        public AnalogOutput AnalogOutput()
        {
            return m_analogOutput ?? (m_analogOutput = new AnalogOutput(this));
        }

        public Counter Counter()
        {
            return m_counter ?? (m_counter = new Counter(this));
        }

        public Alarm Alarm()
        {
            return m_alarm ?? (m_alarm = new Alarm(this));
        }

        public Pid Pid()
        {
            return m_pid ?? (m_pid = new Pid(this));
        }

        public Adam6300 Adam6300()
        {
            return m_adam6300 ?? (m_adam6300 = new Adam6300(this));
        }
        #endregion

        /// <summary>
        /// The IPv4 addresses of this machine's network adapters that are up (not the loopback),
        /// which the search binds to one by one.
        /// </summary>
        public static bool GetLocalNetwork(out string[] o_szIPs)
        {
            // Errors while listing adapters are swallowed; the addresses gathered so far are still
            // returned.
            ArrayList ips = new ArrayList();
            try
            {
                foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
                {
                    // Adapters that are down and loopback adapters are skipped, and then loopback
                    // addresses and non-IPv4 addresses are skipped on the rest.
                    if (adapter.OperationalStatus != OperationalStatus.Up || adapter.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                        continue;
                    foreach (UnicastIPAddressInformation address in adapter.GetIPProperties().UnicastAddresses)
                        if (address.Address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(address.Address))
                            ips.Add(address.Address.ToString());
                }
            }
            catch (Exception)
            {
            }
            // Never null: with nothing found, the array is empty and the result is false.
            o_szIPs = (string[])ips.ToArray(typeof(string));
            return o_szIPs.Length > 0;
        }
    }
}
