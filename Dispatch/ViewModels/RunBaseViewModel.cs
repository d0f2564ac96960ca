/*
 * Receives the dispatch model for a run view through the _ArgsDispatchModel navigation parameter
 * and notifies bindings of DispatchItem, which subclasses compute from that model.
 */
using Dispatch.Common;
using Dispatch.Connection;
using Dispatch.Models;
using Dispatch.Properties;
using Dispatch.Services.Dispatch;
using Dispatch.Services.Dispatch.ASCII;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Regions;

namespace Dispatch.ViewModels
{
    class RunBaseViewModel : BaseViewModel
    {
        protected DispatchItemModel _dispatchModel;

        #region Constructor

        public RunBaseViewModel() : base()
        {
        }

        #endregion

        #region INavigationAware Implementation

        public override void OnNavigatedTo(NavigationContext navigationContext)
        {
            base.OnNavigatedTo(navigationContext);

            var val = navigationContext.Parameters[Resources._ArgsDispatchModel];
            // Without the parameter, the previous model is kept. The notification is raised by
            // hand because the field has no change event of its own.
            if (val != null)
            {
                _dispatchModel = val as DispatchItemModel;
                OnPropertyChanged("DispatchItem");
            }
        }

        #endregion
    }
}
