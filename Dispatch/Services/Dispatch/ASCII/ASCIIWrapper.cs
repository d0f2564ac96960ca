using System;
using System.Text;
using Dispatch.Connection;
using Dispatch.Properties;

namespace Dispatch.Services.Dispatch.ASCII
{
  /// <summary>
  /// Sends ASCII commands, one line each (CR LF), over TCP or UDP (Resources._TCP, _UDP). The
  /// constructor connects and throws when it cannot.
  /// </summary>
  internal class ASCIIWrapper : IDisposable
  {
    private readonly SocketConnection _connection;

    public ASCIIWrapper(string ipAddress, int port, string connectionType)
    {
      IPAddress = ipAddress;
      Port = port;
      ConnectionType = connectionType;
      _connection = new SocketConnection(ipAddress, port, connectionType == Resources._UDP);
    }

    public string IPAddress { get; private set; }
    public int Port { get; private set; }
    public string ConnectionType { get; private set; }

    /// <summary>
    /// Sends "ALARM n".
    /// </summary>
    public void TriggerAlarm(int alarm)
    {
      Send($"ALARM {alarm}");
    }

    public void Send(string command)
    {
      _connection.Send(Encoding.ASCII.GetBytes(command + "\r\n"));
    }

    public void Dispose()
    {
      _connection.Dispose();
    }
  }
}
