/*
 * WPF code-behind whose constructor runs InitializeComponent to build the markup's elements, then
 * sets the given AddEditASCIICommandViewModel as DataContext, the source for its bindings.
 */
using System.Windows.Controls;
using Dispatch.ViewModels;

namespace Dispatch.Views
{
    /// <summary>
    /// Interaction logic for AddEditASCIICommandView.xaml
    /// </summary>
    internal partial class AddEditASCIICommandView : UserControl
    {
        public AddEditASCIICommandView(AddEditASCIICommandViewModel viewModel)
        {
            InitializeComponent();

            DataContext = viewModel;
        }
    }
}
