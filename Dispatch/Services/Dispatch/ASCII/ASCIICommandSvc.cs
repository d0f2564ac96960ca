/*
 * Sends a configured ASCII command to an address and port over the chosen connection type. Trigger
 * runs on a worker task and opens a wrapper for that one command, then disposes it. Any exception
 * becomes a logged false result. The settings are saved and restored through the ISerializable
 * pair: GetObjectData writes the keys that the serialization constructor reads.
 */
using System;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using Dispatch.Properties;
using Microsoft.Practices.Unity;

namespace Dispatch.Services.Dispatch.ASCII
{
  /// <summary>
  /// Sends one ASCII command line to a receiver over TCP or UDP.
  /// </summary>
  [Serializable]
  internal class ASCIICommandSvc : BaseDispatch
  {
    #region Fields.
    private string _ipAddress;
    private int _port;
    private string _connection;
    private string _command;
    #endregion

    #region Constructor.

    /// <summary>
    /// Unity builds the service through this constructor, and the connection starts as TCP.
    /// </summary>
    [InjectionConstructor]
    public ASCIICommandSvc()
    {
      Name = "ASCII Command";
      IsEnabled = true;
      _connection = Resources._TCP;
    }

    /// <summary>
    /// Reads the same keys GetObjectData writes. GetValue throws on a missing key, so renaming a
    /// key breaks loading of saved items.
    /// </summary>
    public ASCIICommandSvc(SerializationInfo info, StreamingContext context)
    {
      Name = (string)info.GetValue("Name", typeof(string));
      IsEnabled = (bool)info.GetValue("IsEnabled", typeof(bool));
      IPAddress = (string)info.GetValue("IPAddress", typeof(string));
      Port = (int)info.GetValue("Port", typeof(int));
      Connection = (string)info.GetValue("Connection", typeof(string));
      Command = (string)info.GetValue("Command", typeof(string));
    }
    #endregion

    #region Properties.

    public string IPAddress
    {
      get { return _ipAddress; }
      // Raises the change notice only when the value actually changes; the other setters do the
      // same.
      set { if (_ipAddress != value) { _ipAddress = value; FirePropertyChanged(nameof(IPAddress)); } }
    }

    public int Port
    {
      get { return _port; }
      set { if (_port != value) { _port = value; FirePropertyChanged(nameof(Port)); } }
    }

    public string Connection
    {
      get { return _connection; }
      set { if (_connection != value) { _connection = value; FirePropertyChanged(nameof(Connection)); } }
    }

    public string Command
    {
      get { return _command; }
      set { if (_command != value) { _command = value; FirePropertyChanged(nameof(Command)); } }
    }
    #endregion

    #region Methods.

    /// <summary>
    /// Connects, sends the command and closes; false when that fails or there is no command.
    /// </summary>
    public override Task<bool> Trigger()
    {
      return Task.Run(() =>
      {
        // A null or empty command returns false without connecting.
        if (string.IsNullOrEmpty(_command))
        {
          return false;
        }
        try
        {
          // The wrapper is disposed right after Send, so each trigger uses a new connection.
          using (var asciiWrapper = new ASCIIWrapper(_ipAddress, _port, _connection))
          {
            asciiWrapper.Send(_command);
          }
          return true;
        }
        catch (Exception e)
        {
          LoggerSvc.Log("Threw while sending ASCII Command " + _command, e);
          return false;
        }
      });
    }

    /// <summary>
    /// The key names and types must stay in step with the serialization constructor.
    /// </summary>
    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      info.AddValue("Name", Name, typeof(string));
      info.AddValue("IsEnabled", IsEnabled, typeof(bool));
      info.AddValue("IPAddress", IPAddress, typeof(string));
      info.AddValue("Port", Port, typeof(int));
      info.AddValue("Connection", Connection, typeof(string));
      info.AddValue("Command", Command, typeof(string));
    }
    #endregion
  }
}
