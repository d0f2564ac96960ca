using System.Diagnostics.CodeAnalysis;
using Dispatch.Services.Logging;

namespace Dispatch.Services.Host
{
  /// <summary>
  /// Fake Host Service so that we can step into the <see cref="HostSvc"/> from the <see cref="Callisto.MockHost"/>
  /// </summary>
  [ExcludeFromCodeCoverage]
  internal class FakeHostSvc : IHostSvc
  {
    private readonly ILoggerSvc _logger;

    /// <summary>
    /// Stands in for the host, logging each call instead of acting on it.
    /// </summary>
    public FakeHostSvc(ILoggerSvc logger)
    {
      _logger = logger;
    }

    /// <summary>
    /// Simulates a request close.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public void RequestClose()
    {
      _logger.Log("Called RequestClose");
    }

    /// <summary>
    /// Simulates a OCC SetOverlay anchor.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public void SetDockLocation(DockLocation location)
    {
      _logger.Log($"Called SetDockLocation: {location}");
    }

    /// <summary>
    /// Simulates toggle dock left or right.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public void DockRight(bool right)
    {
      _logger.Log($"Called DockRight: {(right ? "true" : "false")}");
    }

    /// <summary>
    /// Simulates storing a username and password.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public void StoreCredentials(string credentials)
    {
      // The credentials themselves are left out of the log.
      _logger.Log("Called StoreCredentials");
    }
  }
}
