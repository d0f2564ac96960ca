namespace Dispatch.Services.Host
{
  /// <summary>
  /// Where the overlay is anchored. The values match the host's DockLocation, which HostSvc casts
  /// to.
  /// </summary>
  public enum DockLocation
  {
    BottomLeft,
    BottomRight,
    InFront
  }

  /// <summary>
  /// The calls the plug-in makes on its host (HostSvc), or on the stand-in for it (FakeHostSvc).
  /// </summary>
  public interface IHostSvc
  {
    void RequestClose();
    void SetDockLocation(DockLocation location);
    void DockRight(bool right);
    void StoreCredentials(string credentials);
  }
}
