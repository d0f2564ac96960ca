// Stand-in for the outside host's plug-in interfaces (Dranetia.Phoenix.PluginHostInterfaces): a
// plain set of the types a plug-in implements (PluginBase, IOCCPlugin1) and the host services it
// calls (IHost, IOCCHostOverlay, IOCCHost1). The host itself is not here.
using System;
using System.Windows;

namespace Dranetia.Phoenix.PluginHostInterfaces
{
    /// <summary>Where the host anchors an overlay plug-in.</summary>
    public enum DockLocation
    {
        BottomLeft,
        BottomRight,
        InFront
    }

    /// <summary>What every plug-in gives the host; the host makes it with its IHost.</summary>
    public abstract class PluginBase
    {
        public abstract string Name { get; }
        public abstract string Description { get; }
        public abstract bool IsOverlay { get; }
        public abstract string PluginID { get; }
        public abstract string Version { get; }
        public abstract FrameworkElement CreateControl();
        public abstract string GetPluginKey();
        public abstract void Shutdown();
    }

    /// <summary>The calls the host makes on a plug-in that signs in and keeps a state.</summary>
    public interface IOCCPlugin1
    {
        void OnCameraOnScreeen(string cameraId, bool onScreen);
        void OnThumbnailPreferenceNotification(bool show);
        bool RequiresCredentials { get; }
        string GetPluginState();
        void SetPluginState(string pluginState);
        void Login(string credentials);
        void Logout();
    }

    /// <summary>The host as a plug-in sees it; further services are had through GetService.</summary>
    public interface IHost : IServiceProvider
    {
        void RequestClose();
    }

    public interface IOCCHostOverlay
    {
        void SetOverlayAnchor(DockLocation location, int marginX, int marginY, int width);
    }

    public interface IOCCHost1
    {
        void StoreCredentials(string credentials);
    }

    public static class ServiceProviderUtil
    {
        /// <summary>The host's service of type T, or null when it has none.</summary>
        public static T GetService<T>(IServiceProvider provider) where T : class
            => provider?.GetService(typeof(T)) as T;
    }
}
