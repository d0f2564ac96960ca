/*
 * Builds the ASCII command run view from its markup and makes the given view model its data
 * context for bindings.
 */
using Dispatch.ViewModels;
using Prism.Mvvm;
using System.Windows;
using System.Windows.Controls;

namespace Dispatch.Views
{
    /// <summary>
    /// Interaction logic for RunASCIICommandView.xaml
    /// </summary>
    internal partial class RunASCIICommandView : UserControl
    {
        public RunASCIICommandView(RunASCIICommandViewModel viewModel)
        {
            InitializeComponent();

            DataContext = viewModel;
        }
    }
}
