using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Dispatch.Controls
{
    /// <summary>
    /// A ListView that runs MouseUpCommand with the selected item when a mouse button is released
    /// over it (null when nothing is selected).
    /// </summary>
    internal class MouseUpListView : ListView
    {
        public static readonly DependencyProperty MouseUpCommandProperty = DependencyProperty.Register(
            nameof(MouseUpCommand), typeof(ICommand), typeof(MouseUpListView));

        public ICommand MouseUpCommand
        {
            get { return (ICommand)GetValue(MouseUpCommandProperty); }
            set { SetValue(MouseUpCommandProperty, value); }
        }

        protected override void OnPreviewMouseUp(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseUp(e);
            MouseUpCommand?.Execute(SelectedItem);
        }
    }
}
