// Stand-in for Prism 6 Prism.Wpf Bootstrapper and Prism.Unity UnityBootstrapper: the start-up
// sequence (logger, container, services, shell) that Dispatch overrides.
using System.Windows;
using Microsoft.Practices.Unity;
using Prism.Events;
using Prism.Logging;
using Prism.Modularity;
using Prism.Regions;

namespace Prism.Modularity
{
    /// <summary>The modules to load; the plug-in loads none, so the catalogue stays empty.</summary>
    public class ModuleCatalog
    {
    }
}

namespace Prism
{
    public abstract class Bootstrapper
    {
        public ILoggerFacade Logger { get; protected set; }
        public ModuleCatalog ModuleCatalog { get; protected set; }
        public DependencyObject Shell { get; protected set; }

        protected virtual ILoggerFacade CreateLogger() => new TextLogger(System.Console.Out);
        protected abstract DependencyObject CreateShell();
        protected virtual void InitializeShell() { }
        public abstract void Run();
    }
}

namespace Prism.Unity
{
    public abstract class UnityBootstrapper : Bootstrapper
    {
        public IUnityContainer Container { get; protected set; }

        protected virtual IUnityContainer CreateContainer() => new UnityContainer();

        /// <summary>Registers the logger and the shared services the views take by injection.</summary>
        protected virtual void ConfigureContainer()
        {
            var container = Container;
            container.RegisterInstance<ILoggerFacade>(Logger);
            container.RegisterInstance<IRegionManager>(new RegionManager(name => container.Resolve<object>(name)));
            container.RegisterInstance<IEventAggregator>(new EventAggregator());
        }

        /// <summary>
        /// Logger, container, services, then the shell: a shell gets the region manager and is
        /// initialized; without a shell (as a plug-in) InitializeShell is skipped.
        /// </summary>
        public override void Run()
        {
            Logger = CreateLogger();
            ModuleCatalog = new ModuleCatalog();
            Container = CreateContainer();
            ConfigureContainer();
            Shell = CreateShell();
            if (Shell != null)
            {
                RegionManager.SetRegionManager(Shell, Container.Resolve<IRegionManager>());
                InitializeShell();
            }
        }
    }
}
