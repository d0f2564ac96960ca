/*
 * WPF code-behind: the constructor builds the XAML-defined content, then sets the passed
 * AddEditASCIIAlarmViewModel as DataContext so the markup's bindings resolve against it.
 */
using System.Windows.Controls;
using Dispatch.ViewModels;

namespace Dispatch.Views
{
    /// <summary>
    /// Interaction logic for AddEditASCIIAlarmView.xaml
    /// </summary>
    internal partial class AddEditASCIIAlarmView : UserControl
    {
        public AddEditASCIIAlarmView(AddEditASCIIAlarmViewModel viewModel)
        {
            InitializeComponent();

            DataContext = viewModel;
        }
    }
}
