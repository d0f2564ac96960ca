using Dispatch.Models;
using Dispatch.Services.Dispatch.ASCII;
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
        /// Bound per row through the item container style: triggers the row's alarm.
        /// </summary>
        void ListViewItem_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ASCIIAlarmDispatchSvc item = (sender as ListViewItem).Content as ASCIIAlarmDispatchSvc;
            ((RunASCIIAlarmViewModel)DataContext).TriggerCmd.Execute(item);
        }
    }
}
