using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace Advantech.AdamForm
{
    /// <summary>
    /// Local listener that secure-mode modules connect back to for their password commands
    /// (TlsCmd). The main window creates one, runs ServiceThread on a task and stops it when it
    /// closes. Only one utility can hold the port, so a second instance stays not started and the
    /// password utilities refuse secure mode there.
    /// </summary>
    public class TlsServer
    {
        /// <summary>
        /// The port the modules connect to; the ADAM_TLS_PORT setting overrides it.
        /// </summary>
        public const int DefaultPort = 5049;

        private TcpListener m_listener;
        private readonly List<TcpClient> m_clients = new List<TcpClient>();
        private volatile bool m_bStarted;

        public bool IsStarted
        {
            get { return m_bStarted; }
        }

        /// <summary>
        /// Binds the port and accepts the modules' connections until Stop; returns at once when
        /// the port is already held.
        /// </summary>
        public void ServiceThread()
        {
            int iPort;
            if (!int.TryParse(Environment.GetEnvironmentVariable("ADAM_TLS_PORT"), out iPort))
                iPort = DefaultPort;
            try
            {
                m_listener = new TcpListener(IPAddress.Any, iPort);
                m_listener.Start();
            }
            catch (SocketException)
            {
                m_listener = null;
                return;
            }
            m_bStarted = true;
            try
            {
                while (m_bStarted)
                {
                    TcpClient client = m_listener.AcceptTcpClient();
                    lock (m_clients)
                        m_clients.Add(client);
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        public void Stop()
        {
            m_bStarted = false;
            if (m_listener != null)
                m_listener.Stop();
            lock (m_clients)
            {
                foreach (TcpClient client in m_clients)
                    client.Close();
                m_clients.Clear();
            }
        }
    }
}
