/*
 * Builds the Unity container, logger, host service and named view registrations, either for a
 * standalone window or for a plugin. The constructor seeds KVStore first, and then Prism's Run
 * calls CreateLogger, ConfigureContainer, CreateShell and InitializeShell in that order.
 * ConfigureContainer uses the logger from CreateLogger and any host passed to SetHost, so SetHost
 * must come before Run to take effect.
 */
using Microsoft.Practices.Unity;
using Prism.Logging;
using Prism.Modularity;
using Prism.Unity;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using Dranetia.Phoenix.PluginHostInterfaces;
using Dispatch.Services.Dispatch;
using Dispatch.Services.Host;
using Dispatch.Services.Logging;
using Dispatch.Views;
using Dispatch.Common;
using Prism;

namespace Dispatch
{
    internal class Bootstrapper : UnityBootstrapper
    {
        #region Logging Constants
        /// <summary>
        /// The log file sits beside the calling assembly's file.
        /// </summary>
        private static readonly string LogFilePath =
            Path.Combine(Directory.GetParent(Assembly.GetCallingAssembly().Location).FullName, @"Dispatch.txt");
        #endregion

        private ILoggerSvc _logger;
        private IHostSvc _hostSvc;

        /// <summary>
        /// Assigned at the end of ConfigureContainer, so it stays null until Run has configured the
        /// container.
        /// </summary>
        public static Microsoft.Practices.Unity.IUnityContainer MainContainer { get; private set; }

        #region Constructor
        public Bootstrapper(bool isPlugin = false)
        {
            KVStore.Load();
            KVStore.TransInstance.AddOrUpdate(Properties.Resources._IsPlugin, isPlugin.ToString());
            // AddIfKeyEmpty supplies a docking value when none is stored, which gives
            // ConfigureContainer something to parse.
            KVStore.PermInstance.AddIfKeyEmpty(Properties.Resources._PermIsDockedRight, true.ToString());
        }
        #endregion

        /// <summary>
        /// Container is assigned only during Run, so this is false until then; Plugin checks it to
        /// run just once.
        /// </summary>
        public bool HasRun => Container != null;
        public void SetHost(IHost host)
        {
            _hostSvc = new Dispatch.Services.Host.HostSvc(host);
        }

        #region Overrides
        protected override ILoggerFacade CreateLogger()
        {
            TextWriter outTw = Console.Out;
            // Under a debugger, log lines go to the console; otherwise they are appended to the
            // file, flushed after every write.
            if (!System.Diagnostics.Debugger.IsAttached)
            {
                FileStream fs = File.Open(LogFilePath, FileMode.Append, FileAccess.Write, FileShare.Write);
                outTw = new StreamWriter(fs) { AutoFlush = true };
            }

            _logger = new LoggerSvc(outTw);
            return _logger;
        }

        protected override void ConfigureContainer()
        {
            base.ConfigureContainer();

            // Relies on CreateLogger having set _logger, which Prism's call order ensures.
            Container.RegisterInstance(_logger);

            // Register our services for the plugin
            Container.RegisterType<IHostSvc, FakeHostSvc>(Properties.Resources._HostFakeSvc);
            // Without a host from SetHost, as in the standalone app, the named FakeHostSvc is
            // used; either way the docking side is applied before the instance is registered.
            var hostSvc = _hostSvc == null ? Container.Resolve<IHostSvc>(Properties.Resources._HostFakeSvc) : _hostSvc;
            // bool.Parse throws unless the stored text is a boolean such as True or False.
            bool isDockedRigt = bool.Parse(KVStore.PermInstance.Get(Properties.Resources._PermIsDockedRight));
            hostSvc.DockRight(isDockedRigt);
            Container.RegisterInstance(hostSvc);

            // Register the dispatch services
            Container.RegisterType<IDispatchSvc, Dispatch.Services.Dispatch.Adam6060.A6060DispatchSvc>(Properties.Resources._A6060Dispatch);
            // Each dispatch service has its own registration name, so a caller picks the
            // implementation by resolving IDispatchSvc with that name.
            Container.RegisterType<IDispatchSvc, Dispatch.Services.Dispatch.HttpRequest.HttpRequestSvc>(Properties.Resources._HttpRequestDispatch);
            Container.RegisterType<IDispatchSvc, Dispatch.Services.Dispatch.ASCII.ASCIIAlarmDispatchSvc>(Properties.Resources._ASCIIAlarmDispatch);
            Container.RegisterType<IDispatchSvc, Dispatch.Services.Dispatch.ASCII.ASCIICommandSvc>(Properties.Resources._ASCIICommandDispatch);

            // Register window
            Container.RegisterType<MainWindow>(new ContainerControlledLifetimeManager());
            // Container-controlled lifetime makes every resolve of these two types return the same
            // instance.
            Container.RegisterType<MainUserControl>(new ContainerControlledLifetimeManager());

            // Register views
            Container.RegisterType<object, MainListView>(Properties.Resources._ViewMainList);
            // Views are registered as object under names so that Prism navigation can resolve them
            // from the view name passed to RequestNavigate.
            Container.RegisterType<object, ConfigureView>(Properties.Resources._ViewConfigure);
            Container.RegisterType<object, AddEditA6060View>(Properties.Resources._ViewAddEditA6060);
            Container.RegisterType<object, RunA6060View>(Properties.Resources._ViewRunA6060);
            Container.RegisterType<object, AddEditHttpReqView>(Properties.Resources._ViewAddEditHttpReq);
            Container.RegisterType<object, RunHttpReqView>(Properties.Resources._ViewRunHttpReq);
            Container.RegisterType<object, AddEditASCIIAlarmView>(Properties.Resources._ViewAddEditASCIIAlarm);
            Container.RegisterType<object, AddEditASCIICommandView>(Properties.Resources._ViewAddEditASCIICommand);
            Container.RegisterType<object, RunASCIIAlarmView>(Properties.Resources._ViewRunASCIIAlarm);
            Container.RegisterType<object, RunASCIICommandView>(Properties.Resources._ViewRunASCIICommand);

            // We have our object graphed build, so store a reference to the root container
            Bootstrapper.MainContainer = this.Container;
        }

        protected override DependencyObject CreateShell()
        {
            LoadResources();
            // The constructor stored isPlugin.ToString(), so "True" matches bool.TrueString;
            // returning null makes Prism skip InitializeShell, and no window appears.
            if (KVStore.TransInstance.Get(Properties.Resources._IsPlugin) == bool.TrueString)
                return null;
            else
                return Container.Resolve<MainWindow>();
        }

        protected override void InitializeShell()
        {
            base.InitializeShell();
            // Reached only in standalone mode, where CreateShell returned a MainWindow.
            Application.Current.MainWindow = (Window)Shell;
            Application.Current.MainWindow.Show();
        }
        #endregion

        private void LoadResources()
        {
            List<string> resourceList = new List<string>()
            {
                "Resources/Constants.xaml",
                 "Resources/Colors.xaml",
                "Resources/UXGGlobalStyles.xaml",
                "Resources/GlobalStyles.xaml",
                "Resources/PluginMasterStyles.xaml",
            };
            // Merge order matters: a later dictionary overrides keys defined by an earlier one.
            // The dictionaries are this assembly's, not the application's (the host or DispatchApp).
            foreach (string resourceName in resourceList)
            {
                ResourceDictionary resourceDict = new ResourceDictionary();
                // For example, Resources/Colors.xaml becomes
                // /Dispatch;component/Resources/Colors.xaml.
                resourceDict.Source = new System.Uri("/Dispatch;component/" + resourceName, UriKind.Relative);
                Application.Current.Resources.MergedDictionaries.Add(resourceDict);
            }
        }
    }
}
