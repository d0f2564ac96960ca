/*
 * Drives alarm numbers out over an ASCIIWrapper connection as a dispatch item. A top-level item
 * turns its comma-separated Alarms text into one child item per distinct number. Address, port and
 * connection settings set on the parent are copied down to those children. Trigger makes or reuses
 * a cached wrapper and sends either every listed number or the child's single number.
 * GetObjectData writes the settings and the item's own alarm number.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using Dispatch.Common;
using Dispatch.Properties;
using Microsoft.Practices.Unity;

namespace Dispatch.Services.Dispatch.ASCII
{
  [ExcludeFromCodeCoverage]
  [Serializable]
  internal class ASCIIAlarmDispatchSvc : BaseDispatch
  {
    #region Fields.
    private string _ipAddress;
    private int _port;
    private string _alarms;
    private string _connection;

    private ASCIIAlarmDispatchSvc _parent;
    /// <summary>
    /// Zero marks a top-level item that sends its whole list; a child holds the single number it
    /// sends.
    /// </summary>
    private int _alarmNumber;
    /// <summary>
    /// Cached across Trigger calls and replaced only when the settings it was built with no longer
    /// match.
    /// </summary>
    private ASCIIWrapper _asciiWrapper;
    #endregion

    #region Constructor.

    [InjectionConstructor]
    public ASCIIAlarmDispatchSvc()
    {
      Name = "ASCII Alarm";
      Children = new List<IDispatchSvc>();
      IsEnabled = true;
      // Assigned to the field rather than the property, so no change event fires and no child
      // update runs while Children is still empty.
      _connection = Resources._TCP;

    }

    /// <summary>
    /// Child for a single alarm number, which keeps a reference to its parent.
    /// </summary>
    private ASCIIAlarmDispatchSvc(ASCIIAlarmDispatchSvc parent, int alarm)
    {
      // Assigned before IPAddress so the address push that follows walks an empty list. A child's
      // Alarms stays null, so a child never gets children of its own.
      Children = new List<IDispatchSvc>();
      IPAddress = parent.IPAddress;
      _parent = parent;
      _alarmNumber = alarm;
    }

    public ASCIIAlarmDispatchSvc(SerializationInfo info, StreamingContext context)
    {
      Name = (string)info.GetValue("Name", typeof(string));
      IsEnabled = (bool)info.GetValue("IsEnabled", typeof(bool));
      ButtonImageSource = Resources._TriggerImgSrc;
      // Children is still null at this point, so the property setter's push to children returns at
      // its null check.
      IPAddress = (string)info.GetValue("IPAddress", typeof(string));
      Port = (int)info.GetValue("Port", typeof(int));
      Connection = (string) info.GetValue("Connection", typeof (string));
      Alarms = (string)info.GetValue("Alarms", typeof(string));
      // A top-level item holds 0 here, and a child holds its alarm number.
      _alarmNumber = (int)info.GetValue("Alarm", typeof(int));
      // Runs after Port and Connection are restored so new children copy them. It also ensures
      // Children is non-null when Alarms is null, because the Alarms setter skips UpdateChildren
      // when the value stays null.
      UpdateChildren();
    }
    #endregion

    #region Properties.

    public string IPAddress
    {
      get { return _ipAddress; }
      set
      {
        if (_ipAddress != value)
        {
          _ipAddress = value;
          // Setting the address, port or connection on a parent also sets it on every current
          // child.
          UpdateChildrenAddress(_ipAddress);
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
          UpdateChildrenPort(_port);
          FirePropertyChanged(nameof(Port));
        }
      }
    }

    public string Alarms
    {
      get { return _alarms; }
      set
      {
        if (_alarms != value)
        {
          _alarms = value;
          UpdateChildren();
          FirePropertyChanged(nameof(Alarms));
        }
      }
    }

    public string Connection
    {
      get { return _connection; }
      set
      {
        if (_connection != value)
        {
          _connection = value;
          UpdateChildrenConnection(_connection);
          FirePropertyChanged(nameof(Connection));
        }
      }
    }

    #endregion
    #region Methods.

    /// <summary>
    /// Rebuilds the children from the comma list. Example: "3, x,3,5" gives "Alarm 3" and "Alarm
    /// 5", because " x" fails to parse and the second 3 is a duplicate. int.TryParse allows
    /// surrounding spaces.
    /// </summary>
    private void UpdateChildren()
    {
      // Replaces the old children outright. This happens on every change to Alarms, so child
      // objects are never reused.
      Children = new List<IDispatchSvc>();
      var alarmStrs = Alarms?.Split(',');
      if (alarmStrs == null)
      {
        return;
      }
      for (var i = 0; i < alarmStrs.Count(); i++)
      {
        int alarm;
        if (int.TryParse(alarmStrs[i], out alarm))
        {
          var alarmName = $"Alarm {alarm}";
          // Duplicates are found by the generated name. Entries such as "-2" or "0" still parse
          // and make a child, but Trigger on such a child returns false.
          if (!Children.Exists(x => x.Name == alarmName))
          {
            var newChild = new ASCIIAlarmDispatchSvc(this, alarm);
            newChild.Name = alarmName;
            newChild.IsEnabled = true;
            newChild.ButtonImageSource = Resources._TriggerImgSrc;
            newChild.IPAddress = _ipAddress;
            newChild.Port = _port;
            newChild.Connection = _connection;
            Children.Add(newChild);
          }
        }
      }
    }

    private void UpdateChildrenAddress(string ipAddress)
    {
      if (Children == null)
      {
        return;
      }
      // The cast requires that Children holds only this type, which UpdateChildren guarantees when
      // it builds the list.
      foreach (var child in Children)
      {
        ((ASCIIAlarmDispatchSvc)child).IPAddress = ipAddress;
      }
    }

    private void UpdateChildrenPort(int port)
    {
      if (Children == null)
      {
        return;
      }
      foreach (var child in Children)
      {
        ((ASCIIAlarmDispatchSvc)child).Port = port;
      }
    }

    private void UpdateChildrenConnection(string connection)
    {
      if (Children == null)
      {
        return;
      }
      foreach (var child in Children)
      {
        ((ASCIIAlarmDispatchSvc)child).Connection = connection;
      }
    }

    public override string ButtonImageSource
    {
      get { return _imageSource; }
      set
      {
        if (_imageSource != value)
        {
          _imageSource = value;
          FirePropertyChanged(nameof(ButtonImageSource));
        }
      }
    }

    public override async Task<bool> Trigger()
    {
      // The connection is remade only when none exists yet or the type, address or port has
      // changed since it was made.
      if (_asciiWrapper == null || _asciiWrapper.ConnectionType != _connection || _asciiWrapper.IPAddress != _ipAddress ||
          _asciiWrapper.Port != _port)
      {
        try
        {
          // If this throws, the wrapper stays null and Trigger returns false. The next call tries
          // to connect again because the null check is met.
          _asciiWrapper = new ASCIIWrapper(_ipAddress, _port, _connection);
        }
        catch (Exception e)
        {
          LoggerSvc.Log($"Threw while connecting to ASCII Alarm ", e);
          _asciiWrapper = null;
        }
      }
      var success = false;
      if (_asciiWrapper != null)
      {
        // Number 0 triggers every alarm in the list. Success reflects only the last alarm that
        // parsed, so one earlier failure can still end in true.
        if (_alarmNumber == 0)
        {
          if (!string.IsNullOrEmpty(_alarms))
          {
            var allAlarms = _alarms?.Split(',');
            if (allAlarms != null)
            {
              // The loop keeps going after a failed or unparsable entry, so later numbers are
              // still sent.
              for (var i = 0; i < allAlarms.Count(); i++)
              {
                int alarm;
                if (int.TryParse(allAlarms[i], out alarm))
                {
                  try
                  {
                    _asciiWrapper.TriggerAlarm(alarm);
                    success = true;
                  }
                  catch (Exception e)
                  {
                    LoggerSvc.Log("Threw while triggering ASCII Alarm " + alarm, e);
                    success = false;
                  }
                }
              }
            }
          }
        }
        else if(_alarmNumber > 0)
        {
          try
          {
            _asciiWrapper.TriggerAlarm(_alarmNumber);
            success = true;
          }
          catch (Exception e)
          {
            LoggerSvc.Log("Threw while triggering ASCII Alarm " + _alarmNumber, e);
          }
        }
      }
      return success;
    }

    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      info.AddValue("Name", Name, typeof(string));
      info.AddValue("IsEnabled", IsEnabled, typeof(bool));
      info.AddValue("IPAddress", IPAddress, typeof(string));
      info.AddValue("Port", Port, typeof(int));
      info.AddValue("Connection", Connection, typeof(string));
      info.AddValue("Alarms", Alarms, typeof(string));
      info.AddValue("Alarm", _alarmNumber, typeof(int));

      // Each child is stored as its own serialized string, and the deserialization constructor
      // rebuilds children from Alarms instead.
      var children = new List<string>();
      // Requires Children to be non-null; every constructor path sets it. Each child's serialized
      // form also carries its own Alarm number.
      Children.ForEach(child => children.Add(Utils.Serialize(child)));
      info.AddValue("Children", children, typeof(List<string>));
    }

    protected override void Dispose(bool disposing)
    {
      // Adds nothing over the base class; the cached wrapper is not touched here.
      base.Dispose(disposing);
    }
    #endregion
  }
}
