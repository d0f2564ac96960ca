using System;
using System.Net.Sockets;

namespace Dispatch.Connection
{
    /// <summary>
    /// A TCP or UDP connection to a device or server; the constructor connects.
    /// </summary>
    internal class SocketConnection : IDisposable
    {
        private const int TimeoutMs = 3000;
        private readonly Socket _socket;

        public SocketConnection(string ipAddress, int port, bool udp)
        {
            _socket = udp
                ? new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp)
                : new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            _socket.SendTimeout = TimeoutMs;
            _socket.ReceiveTimeout = TimeoutMs;
            _socket.Connect(ipAddress, port);
        }

        public void Send(byte[] data)
        {
            _socket.Send(data);
        }

        /// <summary>
        /// Reads what arrives (one datagram, or what the stream holds) into the buffer; returns the
        /// count. Throws on time-out.
        /// </summary>
        public int Receive(byte[] buffer)
        {
            return _socket.Receive(buffer);
        }

        public void Dispose()
        {
            _socket.Dispose();
        }
    }
}
