/*
 * Shows the dispatch list with its own scoped region manager for the run region. Double-clicking a
 * row hands that row's model to the view model's ViewDispatchItemCmd.
 */
using Dispatch.Models;
using Dispatch.ViewModels;
using Prism.Mvvm;
using Prism.Regions;
using System.Windows.Controls;
using System.Windows.Input;

namespace Dispatch.Views
{
    /// <summary>
    /// Interaction logic for MainListView.xaml
    /// </summary>
    internal partial class MainListView : UserControl
    {
        public MainListView(MainListViewModel viewModel, IRegionManager regionMgr)
        {
            InitializeComponent();

            viewModel.RunRegionMgr = regionMgr.CreateRegionManager();
            RegionManager.SetRegionManager(regionRunItem, viewModel.RunRegionMgr);
            DataContext = viewModel;
        }

        void ListViewItem_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A row whose content is not a DispatchItemModel passes null to the command.
            DispatchItemModel item = (sender as ListViewItem).Content as DispatchItemModel;
            ((MainListViewModel)DataContext).ViewDispatchItemCmd.Execute(item);
        }
    }
}
