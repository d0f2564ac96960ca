/*
 * Hosts the main region and, once loaded, navigates that region to the main list view.
 */
using Prism.Regions;
using Dispatch.Common;
using System.Windows;
using System.Windows.Controls;

namespace Dispatch
{
    /// <summary>
    /// Interaction logic for MainUserControl.xaml
    /// </summary>
    public partial class MainUserControl : UserControl
    {
        private IRegionManager _regionMgr;

        public MainUserControl(IRegionManager regionMgr)
        {
            _regionMgr = regionMgr;

            InitializeComponent();
            // Binds the region element to the injected manager so that the Loaded navigation can
            // find the region.
            RegionManager.SetRegionManager(this.regionMainUserControl, _regionMgr);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
            => _regionMgr.RequestNavigate(Dispatch.Properties.Resources._RegionMainUserControl, Dispatch.Properties.Resources._ViewMainList);
    }
}
