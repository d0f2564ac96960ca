/*
 * Gives the standalone window its content by registering MainUserControl with the main window
 * region.
 */
#region Using Statements

using Microsoft.Practices.Unity;
using Prism.Regions;
using System.Windows;
using Dispatch.Views;

#endregion

namespace Dispatch
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow(IUnityContainer container, IRegionManager regionMgr)
        {
            InitializeComponent();
            // The factory runs when the region is created and resolves the container's single
            // MainUserControl.
            regionMgr.RegisterViewWithRegion(Properties.Resources._RegionMainWindow, () => container.Resolve<MainUserControl>());
        }
    }
}
