using Dispatch.Models;
using Dispatch.Services.Dispatch.Adam6060;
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
        /// Bound per row through the item container style: triggers the row's relay.
        /// </summary>
        void ListViewItem_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            A6060DispatchSvc item = (sender as ListViewItem).Content as A6060DispatchSvc;
            ((RunA6060ViewModel)DataContext).TriggerCmd.Execute(item);
        }
    }
}
