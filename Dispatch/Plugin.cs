/*
 * Adapts Dispatch to the plugin host interfaces by wrapping a Bootstrapper built in plugin mode.
 * Whichever of CreateControl or Login is called first runs the bootstrapper, and later calls reuse
 * its container. The host given to the constructor becomes the host service, and both Shutdown and
 * Logout persist KVStore.
 */
using System;
using System.Windows;
using Microsoft.Practices.Unity;
using Dranetia.Phoenix.PluginHostInterfaces;
using Dispatch.Services.Host;
using Dispatch.Views;

namespace Dispatch
{
    internal class Plugin : PluginBase, IOCCPlugin1
    {
        /// <summary>
        /// Constructing it loads KVStore and sets plugin mode, so CreateShell returns no window.
        /// </summary>
        private Bootstrapper _bootstrapper = new Bootstrapper(isPlugin: true);

        #region IOCCPlugin1 - Diagram -->
        public void OnCameraOnScreeen(string cameraId, bool onScreen)
        {
            // unused
        }

        public void OnThumbnailPreferenceNotification(bool show)
        {
            // unused
        }

        public bool RequiresCredentials => true;
        #endregion

        #region Constructor
        public Plugin(IHost host)
        {
            // Must happen before Run so that ConfigureContainer registers this host instead of
            // FakeHostSvc.
            _bootstrapper.SetHost(host);
        }
        #endregion

        #region PluginBase --->
        public override string Name => "Dispatch Plugin";

        public override string Description => "Plug-in to dispatch events";

        public override bool IsOverlay => true;

        public override string PluginID => "0FC93107-45ED-4900-8BC0-18547FB9FB6A";

        public override string Version => "1.0.0";
        public override System.Windows.FrameworkElement CreateControl()
        {
            RunBootstrapper();
            // Registered as a container singleton, so repeated calls return the same control.
            return _bootstrapper.Container.Resolve<MainUserControl>();
        }
        public override string GetPluginKey()
        {
            return "YOUR_PLUGIN_KEY";
        }
        public override void Shutdown()
        {
            Common.KVStore.Save();
            // The service is resolved from the container, so Run must have happened before this
            // call.
            _bootstrapper.Container.Resolve<IHostSvc>().RequestClose();
        }
        #endregion

        public string GetPluginState()
        {
            return string.Empty;
        }

        public void Login(string credentials)
        {
            RunBootstrapper();
            _bootstrapper.Container.Resolve<IHostSvc>().StoreCredentials(credentials);
        }

        public void Logout()
        {
            Common.KVStore.Save();
        }

        public void SetPluginState(string pluginState)
        {
        }

        #region Prism --->

        private void RunBootstrapper()
        {
            // HasRun keeps Prism from running twice when both Login and CreateControl call this.
            if (!_bootstrapper.HasRun)
                _bootstrapper.Run();
        }
        #endregion
    }
}
