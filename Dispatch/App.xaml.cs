/*
 * Starts the standalone app by running the Prism bootstrapper once base startup has finished.
 */
using System.Windows;
using Prism.Unity;
using Prism.Logging;
using Prism.Modularity;
using Microsoft.Practices.Unity;
using Dranetia.Phoenix.PluginHostInterfaces;
using Dispatch.Views;

namespace Dispatch
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            // The default constructor leaves plugin mode off, so Run ends by showing the main
            // window.
            new Bootstrapper().Run();
        }
    }
}
