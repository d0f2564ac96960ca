/*
 * WPF code-behind whose constructor loads the control's XAML, then makes the supplied
 * AddEditA6060ViewModel its data context for bindings.
 */
using System.Windows.Controls;
using Dispatch.ViewModels;

namespace Dispatch.Views
{
    /// <summary>
    /// Interaction logic for AddEditA6060View.xaml
    /// </summary>
    internal partial class AddEditA6060View : UserControl
    {
        public AddEditA6060View(AddEditA6060ViewModel viewModel)
        {
            InitializeComponent();

            DataContext = viewModel;
        }
    }
}
