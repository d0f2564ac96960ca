using Dispatch.Models;
using Dispatch.ViewModels;
using Prism.Mvvm;
using System.Windows.Controls;
using System.Windows.Input;

namespace Dispatch.Views
{
    /// <summary>
    /// Interaction logic for RunA6060View.xaml
    /// </summary>
    internal partial class RunA6060View : UserControl
    {
        /// <summary>
        /// The view model comes from the container, so each run view gets the instance the
        /// container hands out.
        /// </summary>
        public RunA6060View(RunA6060ViewModel viewModel)
        {
            InitializeComponent();

            DataContext = viewModel;
        }

        /// <summary>
        /// Casts DataContext to MainListViewModel, although this view's DataContext is set to a
        /// RunA6060ViewModel.
        /// </summary>
        void ListViewItem_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            DispatchItemModel item = (sender as ListViewItem).Content as DispatchItemModel;
            ((MainListViewModel)DataContext).ViewDispatchItemCmd.Execute(item);
        }
    }
}
