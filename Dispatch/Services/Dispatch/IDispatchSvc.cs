using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Threading.Tasks;

namespace Dispatch.Services.Dispatch
{
  /// <summary>
  /// A dispatch action: something the user triggers (a relay, an HTTP request, an ASCII alarm or
  /// command). Items are saved by serialization, and an item may hold child items.
  /// </summary>
  public interface IDispatchSvc : INotifyPropertyChanged, ISerializable, IDisposable
  {
    string Name { get; set; }
    bool IsEnabled { get; set; }
    List<IDispatchSvc> Children { get; }
    string ButtonImageSource { get; set; }

    /// <summary>
    /// Runs the action; true when it succeeded.
    /// </summary>
    Task<bool> Trigger();
  }
}
