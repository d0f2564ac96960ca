using System;
using Dispatch.Services.Dispatch;
using Prism.Mvvm;

namespace Dispatch.Models
{
    /// <summary>
    /// A dispatch item as a row of the lists: the service and whether the row is selected.
    /// </summary>
    internal class DispatchItemModel : BindableBase, IDisposable
    {
        private bool _isSelected;

        public DispatchItemModel(IDispatchSvc dispatchItem)
        {
            DispatchItem = dispatchItem;
        }

        public IDispatchSvc DispatchItem { get; private set; }

        public bool IsSelected
        {
            get { return _isSelected; }
            set { SetProperty(ref _isSelected, value); }
        }

        public void Dispose()
        {
            DispatchItem?.Dispose();
        }
    }
}
