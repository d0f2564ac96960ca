/*
 * Sets up the configure screen. Two child region managers are created from the given one and
 * attached to the add and edit region hosts, so each host keeps its own regions, and the view
 * model keeps both for navigation.
 */
using Dispatch.Common;
using Dispatch.ViewModels;
using Prism.Commands;
using Prism.Events;
using Prism.Mvvm;
using Prism.Regions;
using System.Windows.Controls;

namespace Dispatch.Views
{
    /// <summary>
    /// Interaction logic for ConfigureView.xaml
    /// </summary>
    internal partial class ConfigureView : UserControl
    {
        public ConfigureView(ConfigureViewModel viewModel, IRegionManager regionMgr)
        {
            InitializeComponent();

            viewModel.AddDispatchRegionMgr = regionMgr.CreateRegionManager();
            viewModel.EditDispatchRegionMgr = regionMgr.CreateRegionManager();
            RegionManager.SetRegionManager(dispatchRegionAddItem, viewModel.AddDispatchRegionMgr);
            RegionManager.SetRegionManager(dispatchRegionEditItem, viewModel.EditDispatchRegionMgr);
            DataContext = viewModel;
        }
    }
}
