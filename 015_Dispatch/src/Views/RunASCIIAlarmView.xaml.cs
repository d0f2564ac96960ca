using Dispatch.Models;
using Dispatch.ViewModels;
using Prism.Mvvm;
using System.Windows.Controls;
using System.Windows.Input;

namespace Dispatch.Views
{
    /// <summary>
    /// Interaction logic for RunASCIIAlarmView.xaml
    /// </summary>
    internal partial class RunASCIIAlarmView : UserControl
    {
        /// <summary>
        /// The view model comes from the container and becomes the binding source for the trigger
        /// list.
        /// </summary>
        public RunASCIIAlarmView(RunASCIIAlarmViewModel viewModel)
        {
            InitializeComponent();

            DataContext = viewModel;
        }

        /// <summary>
        /// Casts DataContext to MainListViewModel, although this view's DataContext is set to a
        /// RunASCIIAlarmViewModel.
        /// </summary>
        void ListViewItem_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            DispatchItemModel item = (sender as ListViewItem).Content as DispatchItemModel;
            ((MainListViewModel)DataContext).ViewDispatchItemCmd.Execute(item);
        }
    }
}
