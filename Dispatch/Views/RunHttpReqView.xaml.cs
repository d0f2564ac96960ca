/*
 * Builds the HTTP request run view from its markup and uses the given view model as its data
 * context.
 */
using Dispatch.ViewModels;
using Prism.Mvvm;
using System.Windows.Controls;

namespace Dispatch.Views
{
    /// <summary>
    /// Interaction logic for RunHttpReqView.xaml
    /// </summary>
    internal partial class RunHttpReqView : UserControl
    {
        public RunHttpReqView(RunHttpReqViewModel viewModel)
        {
            InitializeComponent();

            DataContext = viewModel;
        }
    }
}
