using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using Dispatch.Services.Logging;
using Microsoft.Practices.Unity;

namespace Dispatch.Services.Dispatch
{
  /// <summary>
  /// Common part of the dispatch services: name, enabled state, children, button image and change
  /// notification. Each service writes its own fields in GetObjectData.
  /// </summary>
  [Serializable]
  internal abstract class BaseDispatch : IDispatchSvc
  {
    #region Fields.
    [field: NonSerialized]
    public event PropertyChangedEventHandler PropertyChanged;

    protected string _imageSource;
    private string _name;
    private bool _isEnabled;
    [NonSerialized]
    private ILoggerSvc _loggerSvc;
    #endregion

    #region Properties.

    public string Name
    {
      get { return _name; }
      set
      {
        if (_name != value)
        {
          _name = value;
          FirePropertyChanged(nameof(Name));
        }
      }
    }

    public bool IsEnabled
    {
      get { return _isEnabled; }
      set
      {
        if (_isEnabled != value)
        {
          _isEnabled = value;
          FirePropertyChanged(nameof(IsEnabled));
        }
      }
    }

    public List<IDispatchSvc> Children { get; protected set; }

    public virtual string ButtonImageSource
    {
      get { return _imageSource; }
      set { _imageSource = value; }
    }

    /// <summary>
    /// Set by the container; an item made by deserialization takes the logger of the main
    /// container, or logs to the console when there is none.
    /// </summary>
    [Dependency]
    public ILoggerSvc LoggerSvc
    {
      get { return _loggerSvc ?? (_loggerSvc = Bootstrapper.MainContainer?.Resolve<ILoggerSvc>() ?? new LoggerSvc(Console.Out)); }
      set { _loggerSvc = value; }
    }
    #endregion

    #region Methods.

    public abstract Task<bool> Trigger();

    public abstract void GetObjectData(SerializationInfo info, StreamingContext context);

    protected void FirePropertyChanged(string propertyName)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        Children?.ForEach(child => child.Dispose());
      }
    }
    #endregion
  }
}
