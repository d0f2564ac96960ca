using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace AdamNET
{
    /// <summary>
    /// The NTP Server of the tool bar: answers the SNTP requests of modules (RFC 4330) with this
    /// PC's clock, on UDP port 123, until it is stopped.
    /// </summary>
    public class NtpServer
    {
        public const int NTP_PORT = 123;
        private static readonly DateTime m_ntpEpoch = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        private UdpClient m_udp;
        private Thread m_thread;

        public bool Start()
        {
            try
            {
                m_udp = new UdpClient(new IPEndPoint(IPAddress.Any, NTP_PORT));
            }
            catch (SocketException)
            {
                return false;
            }
            m_thread = new Thread(Serve) { IsBackground = true };
            m_thread.Start();
            return true;
        }

        public void Stop()
        {
            m_udp.Close();
            m_thread.Join(1000);
        }

        private void Serve()
        {
            IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
            while (true)
            {
                byte[] request;
                try
                {
                    request = m_udp.Receive(ref remote);
                }
                catch (SocketException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                // Only a client request (mode 3) of the NTP header's length is answered.
                if (request.Length < 48 || (request[0] & 0x07) != 3)
                {
                    continue;
                }
                DateTime received = DateTime.UtcNow;
                byte[] reply = new byte[48];
                reply[0] = (byte)((request[0] & 0x38) | 4);     // LI 0, the client's version, mode 4 (server)
                reply[1] = 1;                                   // stratum 1: the PC's own clock
                reply[2] = request[2];                          // poll interval as asked
                reply[3] = 0xEC;                                // precision about 2^-20 s
                reply[12] = (byte)'L'; reply[13] = (byte)'O'; reply[14] = (byte)'C'; reply[15] = (byte)'L';
                WriteTimestamp(reply, 16, received);            // reference
                Array.Copy(request, 40, reply, 24, 8);          // originate: the client's transmit time
                WriteTimestamp(reply, 32, received);            // receive
                WriteTimestamp(reply, 40, DateTime.UtcNow);     // transmit
                try
                {
                    m_udp.Send(reply, reply.Length, remote);
                }
                catch (SocketException) { }
                catch (ObjectDisposedException)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// An NTP timestamp: seconds since 1900 and the fraction, both big-endian.
        /// </summary>
        private static void WriteTimestamp(byte[] buf, int offset, DateTime time)
        {
            TimeSpan span = time - m_ntpEpoch;
            ulong seconds = (ulong)span.TotalSeconds;
            ulong fraction = (ulong)((span.TotalSeconds - seconds) * 0x100000000L);
            for (int i = 0; i < 4; i++)
            {
                buf[offset + 3 - i] = (byte)(seconds >> (8 * i));
                buf[offset + 7 - i] = (byte)(fraction >> (8 * i));
            }
        }
    }
}
