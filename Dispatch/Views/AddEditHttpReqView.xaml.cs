/*
 * Shows the add/edit HTTP request form, bound to the view model that the container injects.
 */
using System.Windows;
using System.Windows.Controls;
using Dispatch.ViewModels;

namespace Dispatch.Views
{
    /// <summary>
    /// Interaction logic for AddEditHttpReqView.xaml
    /// </summary>
    internal partial class AddEditHttpReqView : UserControl
    {
        public AddEditHttpReqView(AddEditHttpReqViewModel viewModel)
        {
            InitializeComponent();

            this.DataContext = viewModel;
        }

    }
}
