using System.Diagnostics.CodeAnalysis;
using Dranetia.Phoenix.PluginHostInterfaces;

namespace Dispatch.Services.Host
{
  /// <summary>
  /// Service for wrapping calls to the host.
  /// </summary>
  [ExcludeFromCodeCoverage]
  internal class HostSvc : IHostSvc
  {
    #region Fields.

    private readonly IHost _host;
    private readonly IOCCHostOverlay _overlay;
    private readonly IOCCHost1 _host1;
    #endregion

    #region Constructor.

    /// <summary>
    /// Constructor.
    /// </summary>
    public HostSvc(IHost host)
    {
      _host = host;
      // The overlay and credential interfaces are looked up once from the host and then reused.
      _overlay = ServiceProviderUtil.GetService<IOCCHostOverlay>(host);
      _host1 = ServiceProviderUtil.GetService<IOCCHost1>(host);
    }
    #endregion

    #region Methods.

    /// <summary>
    /// Requests the host get rid of this plugin.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public void RequestClose()
    {
      _host.RequestClose();
    }

    /// <summary>
    /// Sets the anchor of the overlay.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public void SetDockLocation(DockLocation location)
    {
      // The plugin DockLocation value is cast straight to the host enum, so both enums must keep
      // matching numeric values.
      _overlay.SetOverlayAnchor((Dranetia.Phoenix.PluginHostInterfaces.DockLocation)location, 30, 50, 500);
    }

    /// <summary>
    /// Toggles the anchor on the overlay
    /// </summary>
    [ExcludeFromCodeCoverage]
    public void DockRight(bool right)
    {
      // Right maps to BottomRight and anything else to BottomLeft.
      var location = right ? DockLocation.BottomRight : DockLocation.BottomLeft;
      SetDockLocation(location);
    }

    /// <summary>
    /// Calls into the host to store the credentials in the keystore.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public void StoreCredentials(string credentials)
    {
      _host1.StoreCredentials(credentials);
    }

    #endregion
  }
}
