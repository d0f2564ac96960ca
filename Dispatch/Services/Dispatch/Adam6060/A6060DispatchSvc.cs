/*
 * Drives an ADAM-6060's relays over Modbus/TCP. The public constructor builds a parent item and
 * one child per relay. The children share the parent's address and port, and the parent pushes
 * every later change of either down to them. All writes of one trigger share a single socket.
 * Saved items keep only the parent's name, state, address and port, and the children are rebuilt
 * on load.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using Dispatch.Connection;
using Dispatch.Properties;
using Microsoft.Practices.Unity;

namespace Dispatch.Services.Dispatch.Adam6060
{
  /// <summary>
  /// Closes the relays of an ADAM-6060 (six relay outputs, Modbus/TCP coils 17 to 22). The item
  /// holds one child per relay; triggering the item closes every relay, a child closes its own.
  /// </summary>
  [Serializable]
  internal class A6060DispatchSvc : BaseDispatch
  {
    #region Fields.
    private const int RelayCount = 6;
    /// <summary>
    /// Modbus requests carry zero-based addresses, so relays 0 to 5 are sent as addresses 16 to 21.
    /// </summary>
    private const int FirstRelayCoil = 16;
    private string _ipAddress;
    private int _port;
    /// <summary>
    /// -1 marks the parent item; children hold 0 to 5.
    /// </summary>
    private int _relay = -1;
    #endregion

    #region Constructor.

    [InjectionConstructor]
    public A6060DispatchSvc(string ipAddress)
    {
      Name = "Adam 6060";
      IsEnabled = true;
      // 502 is the standard Modbus/TCP port.
      _port = 502;
      // Set through the property before Children exists, so nothing is pushed yet; each child then
      // copies the address in its own constructor.
      IPAddress = ipAddress;
      ButtonImageSource = Resources._TriggerImgSrc;
      Children = new List<IDispatchSvc>();
      for (var relay = 0; relay < RelayCount; relay++)
      {
        Children.Add(new A6060DispatchSvc(this, relay));
      }
    }

    private A6060DispatchSvc(A6060DispatchSvc parent, int relay)
    {
      Name = $"Relay {relay}";
      IsEnabled = true;
      ButtonImageSource = Resources._TriggerImgSrc;
      // Children copy the fields directly and create no children of their own.
      _ipAddress = parent._ipAddress;
      _port = parent._port;
      _relay = relay;
    }

    public A6060DispatchSvc(SerializationInfo info, StreamingContext context)
      : this((string)info.GetValue("IPAddress", typeof(string)))
    {
      Name = (string)info.GetValue("Name", typeof(string));
      IsEnabled = (bool)info.GetValue("IsEnabled", typeof(bool));
      Port = (int)info.GetValue("Port", typeof(int));
    }
    #endregion

    #region Properties.

    /// <summary>
    /// Setting the address or the port on the item also sets it on its relays.
    /// </summary>
    public string IPAddress
    {
      get { return _ipAddress; }
      set
      {
        if (_ipAddress != value)
        {
          _ipAddress = value;
          // The ?. skips the push while Children is not yet built.
          Children?.ForEach(child => ((A6060DispatchSvc)child).IPAddress = value);
          FirePropertyChanged(nameof(IPAddress));
        }
      }
    }

    public int Port
    {
      get { return _port; }
      set
      {
        if (_port != value)
        {
          _port = value;
          Children?.ForEach(child => ((A6060DispatchSvc)child).Port = value);
          FirePropertyChanged(nameof(Port));
        }
      }
    }
    #endregion

    #region Methods.

    public override Task<bool> Trigger()
    {
      return Task.Run(() =>
      {
        try
        {
          using (var connection = new SocketConnection(_ipAddress, _port, false))
          {
            if (_relay >= 0)
            {
              // A child writes only its own coil, so relay 2 writes address 18.
              return WriteCoil(connection, FirstRelayCoil + _relay, true);
            }
            var success = true;
            for (var relay = 0; relay < RelayCount; relay++)
            {
              // &= evaluates every write, so all six are attempted and any single failure makes
              // the result false.
              success &= WriteCoil(connection, FirstRelayCoil + relay, true);
            }
            return success;
          }
        }
        catch (Exception e)
        {
          LoggerSvc.Log($"Threw while triggering ADAM-6060 {_ipAddress}", e);
          return false;
        }
      });
    }

    /// <summary>
    /// Modbus/TCP "write single coil" (function 5); true when the module echoes it.
    /// </summary>
    private static bool WriteCoil(SocketConnection connection, int coil, bool on)
    {
      // MBAP header: transaction 1, protocol 0, length 6, unit 1. Then come function 5, the coil
      // address high and low bytes, and FF00 to switch on or 0000 to switch off.
      var request = new byte[] { 0, 1, 0, 0, 0, 6, 1, 5, (byte)(coil >> 8), (byte)coil, (byte)(on ? 0xFF : 0), 0 };
      connection.Send(request);
      var reply = new byte[260];
      var count = connection.Receive(reply);
      // A normal reply echoes the 12-byte request with function 5 at index 7, while an exception
      // reply carries 0x85 there.
      return count >= 12 && reply[7] == 5;
    }

    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      // The children are not written, because the serialization constructor rebuilds them.
      info.AddValue("Name", Name, typeof(string));
      info.AddValue("IsEnabled", IsEnabled, typeof(bool));
      info.AddValue("IPAddress", IPAddress, typeof(string));
      info.AddValue("Port", Port, typeof(int));
    }
    #endregion
  }
}
