/*
 * Runs a Modbus TCP slave. One thread accepts clients and, when restriction is on, keeps only
 * addresses found in a fixed table. Each kept client gets a TCPSocketListener with its own receive
 * thread, and a low-priority thread removes dead listeners every ten seconds. A listener checks
 * the 6-byte MBAP header of each frame, passes the rest to ModbusServerBase.ModbusParser and sends
 * the reply behind a rebuilt header. Writes to coils or holding registers raise listener events,
 * which the server re-raises to its own subscribers.
 */
using System;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using System.Collections;

namespace Advantech.Protocol
{
    #region Modbus Functions
    /// <summary>
    /// Values are the Modbus function codes; the listener tests the write codes 0x05, 0x0F, 0x06
    /// and 0x10 as raw bytes rather than through this enum.
    /// </summary>
    public enum ModbusFunction : byte
    {
        ReadCoilStatus = 0x01,
        ReadInputStatus = 0x02,
        ReadHoldingResisters = 0x03,
        ReadInputRegisters = 0x04,
        ForceSingleCoil = 0x05,
        PresetSingleRegisters = 0x06,
        ForceMutipleCoils = 0x0F,
        PresetMutipleRegisters = 0x10,
    }
    #endregion

    #region ModbusDataType
    /// <summary>
    /// Numbering skips 2, so casting the int 2 gives no named member.
    /// </summary>
    public enum ModbusDataType : int
    {
        CoilStatus = 0,
        InputStatus = 1,
        InputRegister = 3,
        HoldingRegister = 4
    }
    #endregion

    #region MODBUS Server Class
    /// <summary>
    /// Holds the accept and purge threads plus the shared listener list. The list is recreated by
    /// each Start and set to null by Stop.
    /// </summary>
    public class ModbusTCPServer : ModbusServerBase
    {
        // Events
        public delegate void EventHandler_OnRemoteTcpClientConnectEvent(string i_szIp);
        public event EventHandler_OnRemoteTcpClientConnectEvent OnRemoteTcpClientConnectEvent = null;
        public delegate void EventHandler_OnRemoteTcpClientDisconnectEvent(string i_szIp);
        public event EventHandler_OnRemoteTcpClientDisconnectEvent OnRemoteTcpClientDisconnectEvent = null;
        public event ModbusServerBase.EventHandler_OnCoilChangedEvent OnCoilChangedEvent = null;
        public event ModbusServerBase.EventHandler_OnHoldRegChangedEvent OnHoldRegChangedEvent = null;

        private Thread m_ServerThread;
        private Thread m_PurgingThread;
        private TcpListener m_TcpServer;       
        /// <summary>
        /// Shared between the accept thread, which adds, and the purge thread, which removes; both
        /// lock on the list object itself.
        /// </summary>
        private ArrayList m_SocketListenersList;

        private bool m_bStopServer = false;        
        private bool m_bStopPurging = false;

        /// <summary>
        /// When true, a socket is kept only if its remote address equals a parsed entry of
        /// m_szIpRestric; with every slot null, each new connection is closed.
        /// </summary>
        private bool m_bIpRestric = false;
        private string[] m_szIpRestric;
        /// <summary>
        /// Idle period in milliseconds, handed to each new listener and pushed to running listeners
        /// by SetTcpServerClientIdle.
        /// </summary>
        private long m_lIdleTimeout = ModbusServerBase.DEFAULT_IDLETIMEOUT;

        /// <summary>
        /// Builds the listener on the default endpoint without starting it; Start begins listening.
        /// All MAX_CLIENT restriction slots start null.
        /// </summary>
        public ModbusTCPServer()
        {
            m_szIpRestric = new string[ModbusServerBase.MAX_CLIENT];
            IPEndPoint ServerEndPoint = new IPEndPoint(ModbusServerBase.DEFAULT_SERVER, ModbusServerBase.DEFAULT_PORT); 
            m_TcpServer = new TcpListener(ServerEndPoint);
        }
    
        /// <summary>
        /// Re-creates the listener when Stop has nulled it, resets both stop flags and makes a
        /// fresh list before any thread can use it, then starts listening, the accept thread and
        /// the purge thread. Always returns MODERR_SUCCESS; a failure inside TcpListener.Start
        /// surfaces as an exception instead.
        /// </summary>
        public int Start() // Start modbus server
        {            
            if (m_TcpServer == null)
            {
                m_TcpServer = new TcpListener(new IPEndPoint(ModbusServerBase.DEFAULT_SERVER, ModbusServerBase.DEFAULT_PORT));
            }
            m_bStopServer = false;
            m_bStopPurging = false;
            m_SocketListenersList = new ArrayList();
            m_TcpServer.Start();
            m_ServerThread = new Thread(new ThreadStart( ServerThreadStart ) );
            m_ServerThread.Start();
            m_PurgingThread = new Thread(new ThreadStart(PurgingThreadStart));
            m_PurgingThread.Priority = ThreadPriority.Lowest;
            m_PurgingThread.Start();
            return ModbusServerBase.MODERR_SUCCESS;
        }

        // Thread to accept new socket connection from clients      
        private void ServerThreadStart()
        {
            Socket socket = null;
            TCPSocketListener socketListener = null;
            bool bIpMatch = false; 

            while (!m_bStopServer)
            {
                bIpMatch = false;
                try
                {
                    // Pending is polled instead of blocking in AcceptSocket, so the loop sees
                    // m_bStopServer within about 10 ms. After Stop calls m_TcpServer.Stop, Pending
                    // throws and the catch below ends the loop.
                    if (m_TcpServer.Pending() == true)
                    {
                        socket = m_TcpServer.AcceptSocket();

                        if (m_bIpRestric == true)
                        {
                            for (int i = 0; i < ModbusServerBase.MAX_CLIENT; i++)
                            {
                                // Entries are parsed on every connection; a null entry is an
                                // unused slot and is skipped, as is an entry that is not an address.
                                IPAddress allowedIp;
                                if ((m_szIpRestric[i] != null) && IPAddress.TryParse(m_szIpRestric[i], out allowedIp) && (((IPEndPoint)(socket.RemoteEndPoint)).Address.Equals(allowedIp)))
                                {
                                    bIpMatch = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            bIpMatch = true;
                        }

                        // Subscription and timeout are set before StartSocketListener, so the
                        // listener thread's timer picks up the stored timeout. The listener joins
                        // the list before it starts, so the purge thread can find it once it
                        // fails.
                        if (bIpMatch)
                        {
                            socketListener = new TCPSocketListener(socket);
                            // register events
                            socketListener.CoilChangedEvent += new TCPSocketListener.OnCoilChanged(socketListener_CoilChangedEvent);
                            socketListener.RegChangedEvent += new TCPSocketListener.OnRegChanged(socketListener_RegChangedEvent);
                            socketListener.SetIdleTimeout(m_lIdleTimeout);

                            if (this.OnRemoteTcpClientConnectEvent != null)
                            {
                                OnRemoteTcpClientConnectEvent.Invoke(((IPEndPoint)(socket.RemoteEndPoint)).Address.ToString());
                            }

                            lock (m_SocketListenersList)
                            {
                                m_SocketListenersList.Add(socketListener);
                            }
                            socketListener.StartSocketListener();
                        }
                        else
                        {
                            // Rejected clients are closed at once and raise no connect event.
                            socket.Close();
                        }
                    }
                    else
                        Thread.Sleep(10);
                }
                catch
                {
                    // Any exception, including the one Stop provokes, ends accepting for good;
                    // only a new Start begins again.
                    m_bStopServer = true;                    
                }
            }
        }
      
        /// <summary>
        /// Every 10 seconds, stops and removes listeners that marked themselves dead, raising the
        /// disconnect event with each one's remote address. The address is read before
        /// StopSocketListener, which nulls the socket. Removal waits until after the foreach
        /// because changing an ArrayList while enumerating it throws. Handlers run on this thread
        /// while the lock is held, so new clients wait to be added until those handlers return.
        /// </summary>
        private void PurgingThreadStart()
        {
            while (!m_bStopPurging)
            {
                ArrayList socketListenerHolder = new ArrayList();
                
                lock (m_SocketListenersList)
                {
                    foreach (TCPSocketListener item in m_SocketListenersList)
                    {
                        if (item.IsMarkedForDeletion() == true)
                        {
                            if (this.OnRemoteTcpClientDisconnectEvent != null)
                            {
                                OnRemoteTcpClientDisconnectEvent.Invoke(((IPEndPoint)(item.ClientSocket.RemoteEndPoint)).Address.ToString());
                            }
                            socketListenerHolder.Add(item);
                            item.StopSocketListener();                               
                        }
                    }

                    for (int i = 0; i < socketListenerHolder.Count; i++)
                    {
                        m_SocketListenersList.Remove(socketListenerHolder[i]);
                    }
                }

                socketListenerHolder = null;

                Thread.Sleep(10000);
            }
        }

        /// <summary>
        /// Order matters: the accept loop stops first, so no listener is added after
        /// StopAllSocketListers runs; then the purge thread stops, then every remaining listener. A
        /// second Stop does nothing because m_TcpServer is already null.
        /// </summary>
        public int Stop()
        {
            if (m_TcpServer != null)
            {                
                m_bStopServer = true;
                m_TcpServer.Stop();
                m_ServerThread.Join(1000);
                if (m_ServerThread.IsAlive == true)
                    m_ServerThread.Abort();
                m_ServerThread = null;

                m_bStopPurging = true;
                // The purge thread spends most of its time in a 10 s sleep, so this 1 s wait
                // usually ends with IsAlive still true and the thread being aborted.
                m_PurgingThread.Join(1000);
                if (m_PurgingThread.IsAlive == true)
                    m_PurgingThread.Abort();
                m_PurgingThread = null;

                m_TcpServer = null;
                StopAllSocketListers();
            }
            return ModbusServerBase.MODERR_SUCCESS;
        }

        /// <summary>
        /// Stops each listener, which closes its socket and ends its thread, then drops the list;
        /// SetTcpServerClientIdle checks for this null.
        /// </summary>
        private void StopAllSocketListers()
        {
            foreach (TCPSocketListener item in m_SocketListenersList)
            {
                item.StopSocketListener();
            }
            m_SocketListenersList.Clear();
            m_SocketListenersList = null;
        }

        /// <summary>
        /// Maps 1 (highest) to 5 (lowest) onto the accept thread's ThreadPriority, and any other
        /// value to Normal. It only works between Start and Stop; otherwise the thread field is
        /// null and MODERR_SETPRIO_FAILED is returned.
        /// </summary>
        public int SetTcpServerPriority(uint i_uiPriority)
        {
            if (m_ServerThread != null)
            {
                switch (i_uiPriority)
                {
                    case (uint)1:
                        m_ServerThread.Priority = ThreadPriority.Highest;
                        break;
                    case (uint)2:
                        m_ServerThread.Priority = ThreadPriority.AboveNormal;
                        break;
                    case (uint)3:
                        m_ServerThread.Priority = ThreadPriority.Normal;
                        break;
                    case (uint)4:
                        m_ServerThread.Priority = ThreadPriority.BelowNormal;
                        break;
                    case (uint)5:
                        m_ServerThread.Priority = ThreadPriority.Lowest;
                        break;
                    default:
                        m_ServerThread.Priority = ThreadPriority.Normal;
                        break;
                }
                return ModbusServerBase.MODERR_SUCCESS;
            }
            return ModbusServerBase.MODERR_SETPRIO_FAILED;
        }

        /// <summary>
        /// Only toggles the check, which is applied to connections accepted afterwards, not to ones
        /// already open.
        /// </summary>
        public int SetTcpServerClientIpRestrict(bool i_bRestrict)
        {
            m_bIpRestric = i_bRestrict;
            return ModbusServerBase.MODERR_SUCCESS;
        }

        public int GetTcpServerClientIp(out string[] o_szIp)
        {
            // A copy is returned, so callers cannot edit the live table; unused slots come back
            // null.
            o_szIp = new string[ModbusServerBase.MAX_CLIENT];
            Array.Copy(m_szIpRestric, o_szIp, ModbusServerBase.MAX_CLIENT);
            return ModbusServerBase.MODERR_SUCCESS;
        }

        /// <summary>
        /// Accepts indices 0 to MAX_CLIENT-1 and any non-empty text. The text is not checked here
        /// but parsed at each connection, so an unparsable entry matches nothing. A null i_szIp
        /// passes the empty check and is stored, making that slot unused again.
        /// </summary>
        public int SetTcpServerClientIp(int i_iIndex, string i_szIp)
        {
            if (i_iIndex < 0 || i_iIndex >= ModbusServerBase.MAX_CLIENT)
            {
                return ModbusServerBase.MODERR_PARAMETER_INVALID;
            }
            
            if (i_szIp == "")
            {
                return ModbusServerBase.MODERR_PARAMETER_INVALID;
            }
            
            m_szIpRestric[i_iIndex] = i_szIp;            
            return ModbusServerBase.MODERR_SUCCESS;
        }

        public int GetTcpServerClientIdle(out uint o_iIdleSec)
        {
            // Milliseconds back to whole seconds, for example 30000 gives 30.
            o_iIdleSec = Convert.ToUInt32(m_lIdleTimeout / 1000);
            return ModbusServerBase.MODERR_SUCCESS;
        }

        public int SetTcpServerClientIdle(uint i_iIdleSec)
        {
            // Range is 5 to 600 seconds; 600 * 1000 fits in a uint, so the product cannot overflow
            // before widening.
            if (i_iIdleSec < 5 || i_iIdleSec > 600)
            {
                return ModbusServerBase.MODERR_PARAMETER_INVALID;
            }

            m_lIdleTimeout = Convert.ToInt64(i_iIdleSec * 1000);
            
            // Running listeners get the new period at once; listeners created later read it from
            // m_lIdleTimeout.
            if (m_SocketListenersList != null)
            {
                foreach (TCPSocketListener item in m_SocketListenersList)
                {
                    item.SetIdleTimeout(m_lIdleTimeout);
                }
            }          
            return ModbusServerBase.MODERR_SUCCESS;
        }

        /// <summary>
        /// Runs on the client's listener thread, so OnCoilChangedEvent subscribers are called from
        /// that thread, not from the one that called Start.
        /// </summary>
        private void socketListener_CoilChangedEvent(uint i_iStart, uint i_iLen)
        {
            if (this.OnCoilChangedEvent != null)
            {
                this.OnCoilChangedEvent.Invoke(i_iStart, i_iLen);
            }
        }

        /// <summary>
        /// Same forwarding for holding-register writes from function codes 0x06 and 0x10.
        /// </summary>
        private void socketListener_RegChangedEvent(uint i_iStart, uint i_iLen)
        {
            if (this.OnHoldRegChangedEvent != null)
            {
                this.OnHoldRegChangedEvent.Invoke(i_iStart, i_iLen);
            }
        }
    }
    #endregion

    #region TCP Socket Listener Class
    /// <summary>
    /// Serves one client socket on its own thread and owns a periodic timer that flags the client
    /// as idle. It never removes itself; it only sets m_markedForDeletion for the server's purge
    /// thread.
    /// </summary>
    public class TCPSocketListener
    {
        private Socket m_clientSocket;
        private bool m_stopClient;
        private Thread m_clientListenerThread;

        /// <summary>
        /// Set by the receive loop, the idle timer and StopSocketListener; read by the purge thread
        /// through IsMarkedForDeletion.
        /// </summary>
        private bool m_markedForDeletion;
        /// <summary>
        /// The pair acts as a change detector: the loop stamps m_currentReceiveDateTime after each
        /// Receive, and each timer tick compares it with the value copied at the previous tick.
        /// </summary>
        private DateTime m_lastReceiveDateTime;
        private DateTime m_currentReceiveDateTime;
        private System.Threading.Timer m_TimerCheckIdle;

        /// <summary>
        /// Zero means not set, and the thread then falls back to the base class default.
        /// </summary>
        private long m_lIdleTimeout = 0;

        public delegate void OnCoilChanged(uint i_iStart, uint i_iLen);
        public event OnCoilChanged CoilChangedEvent = null;

        public delegate void OnRegChanged(uint i_iStart, uint i_iLen);
        public event OnRegChanged RegChangedEvent = null;

        public TCPSocketListener(Socket clientSocket)
        {
            m_clientSocket = clientSocket;
        }
    
        public Socket ClientSocket
        {
            get
            {
                return m_clientSocket;
            }
        }

        /// <summary>
        /// Finalizer reuses StopSocketListener, which does nothing once the socket is null.
        /// </summary>
        ~TCPSocketListener()
        {
            StopSocketListener();
        }

        public void StartSocketListener()
        {
            if (m_clientSocket != null)
            {
                m_clientListenerThread = new Thread(new ThreadStart(SocketListenerThreadStart));
                m_clientListenerThread.Start();
            }
        }

        /// <summary>
        /// Each Receive is taken as exactly one Modbus TCP frame: bytes 0-1 transaction id, 2-3
        /// protocol id, 4-5 length, then unit id and PDU. The length must equal the bytes after it;
        /// a 12-byte read request carries length 6. A frame split across reads, or two frames in
        /// one read, fails this check and ends the connection.
        /// </summary>
        private void SocketListenerThreadStart()
        {
            int iRead = 0;
            int i;            
            byte[] aReceived = new byte[1024];

            // Update Received date and time
            m_lastReceiveDateTime = DateTime.Now;
            m_currentReceiveDateTime = DateTime.Now;

            if (m_lIdleTimeout == 0)
            {
                // Use default timeout
                m_TimerCheckIdle = new System.Threading.Timer(new System.Threading.TimerCallback(CheckClientCommInterval), null, ModbusServerBase.DEFAULT_IDLETIMEOUT, ModbusServerBase.DEFAULT_IDLETIMEOUT);
            }
            else
            {
                // Use custom timeout
                m_TimerCheckIdle = new System.Threading.Timer(new System.Threading.TimerCallback(CheckClientCommInterval), null, m_lIdleTimeout, m_lIdleTimeout);
            }
            
            while (m_stopClient == false)
            {
                try
                {
                    iRead = m_clientSocket.Receive(aReceived);

                    // Zero bytes means the client closed its side.
                    if (iRead == 0)
                    {
                        m_stopClient = true;
                        m_markedForDeletion = true;
                    }
                    else if (iRead < 8 || ((aReceived[4] << 8) | aReceived[5]) != iRead - 6)
                    {
                        // Frame shorter than header plus function code, or length field does not match the received data
                        m_stopClient = true;
                        m_markedForDeletion = true;
                    }
                    else
                    {
                        byte[] aSend;
                        // The copy starts at the unit id, so the parser receives the unit id plus
                        // the PDU, iRead - 6 bytes.
                        byte[] request = new byte[iRead-6];

                        for (i = 6; i < iRead; i++)
                        {
                            request[i-6] = aReceived[i];
                        }

                        uint iCount;
                        uint Start;
                        uint Len;
                        byte Fun;

                        ModbusServerBase.ModbusParser(ref request, (uint)(iRead-6), out aSend, out iCount, out Fun, out Start, out Len);

                        // Check if any value is changed
                        if (Fun != 0xFF) // no exception
                        {
                            // Start and Len come from the parser and pass through unchanged; read
                            // functions raise nothing.
                            if (Fun == 0x05 || Fun == 0x0F)     // Coils
                            {
                                if (this.CoilChangedEvent != null)
                                {
                                    this.CoilChangedEvent.Invoke(Start, Len);
                                }
                            }
                            else if (Fun == 0x06 || Fun == 0x10) // Register
                            {
                                if (this.RegChangedEvent != null)
                                {
                                    this.RegChangedEvent(Start,  Len);
                                }
                            }
                        }

                        // iCount is the parser's reply size and becomes the length field, while
                        // bytes 0-3 echo the request so the client can match the reply. For
                        // example, iCount 5 gives resp[4] = 0, resp[5] = 5 and an 11-byte frame.
                        byte[] resp = new byte[iCount+6];
                        resp[0] = aReceived[0];
                        resp[1] = aReceived[1];
                        resp[2] = aReceived[2];
                        resp[3] = aReceived[3];
                        resp[4] =(byte)((iCount & 0xFF00) >> 8);
                        resp[5] =(byte)(iCount & 0xFF);                       

                        for (i = 0; i < iCount; i++)
                        {
                            resp[i+6] = aSend[i];
                        }

                        // A short send is treated like a broken connection.
                        if (m_clientSocket.Send(resp, 0, (int)iCount + 6, 0) != (iCount+6))
                        {
                            m_stopClient = true;
                            m_markedForDeletion = true;
                        }                        
                    }

                    // This stamp changes after every Receive that returns without throwing, even
                    // the one that ends the loop.
                    m_currentReceiveDateTime = System.DateTime.Now;
                }
                catch
                {
                    m_stopClient = true;
                    m_markedForDeletion = true;
                }
            }

            // Stops further ticks once the loop ends, whatever ended it.
            m_TimerCheckIdle.Change(Timeout.Infinite, Timeout.Infinite);
            m_TimerCheckIdle = null;
        }

        /// <summary>
        /// Closing the socket makes a Receive blocked in the listener thread throw, so its catch
        /// ends the loop; the thread then gets 500 ms before it is aborted. Nulling the socket
        /// makes later calls, the finalizer's included, do nothing.
        /// </summary>
        public void StopSocketListener()
        {
            if (m_clientSocket != null)
            {
                m_stopClient = true;
                m_clientSocket.Close();
                m_clientListenerThread.Join(500);
                if (m_clientListenerThread.IsAlive == true)
                    m_clientListenerThread.Abort();
                m_clientListenerThread = null;
                m_clientSocket = null;
                m_markedForDeletion = true;
            }
        }

        public bool IsMarkedForDeletion()
        {
            return m_markedForDeletion;
        }

        /// <summary>
        /// Before the thread starts there is no timer, so the value is stored and used when the
        /// timer is created; afterwards the running timer's due time and period change directly.
        /// </summary>
        public void SetIdleTimeout(long i_lTimeout)
        {
            if (m_TimerCheckIdle != null)
            {
                m_TimerCheckIdle.Change(i_lTimeout, i_lTimeout);
            }
            else
            {
                m_lIdleTimeout = i_lTimeout;
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread once per timeout period and marks the client if no Receive
        /// finished since the previous tick. With 30 s, activity at 5 s makes the stamps differ at
        /// the 30 s tick, which copies them; silence until 60 s leaves them equal and marks the
        /// client. So silence is caught after one to two periods, and removal follows at the next
        /// purge sweep. Setting m_stopClient does not wake a blocked Receive; the purge thread's
        /// StopSocketListener does.
        /// </summary>
        private void CheckClientCommInterval(object o)
        {
            // Disconnect client if no communication for a while
            if (m_lastReceiveDateTime.Equals(m_currentReceiveDateTime))
            {
                // No communications
                m_stopClient = true;
                m_markedForDeletion = true;
            }
            else
            {
                m_lastReceiveDateTime = m_currentReceiveDateTime;
            }
        }
    }//end of class
    #endregion
}
