/*
 * Runs A6060 dispatch items. The view passes the double-clicked row's service as the command
 * parameter and TriggerCmd triggers it, while DispatchItem exposes the model received through
 * navigation.
 */
using Dispatch.Common;
using Dispatch.Connection;
using Dispatch.Models;
using Dispatch.Properties;
using Dispatch.Services.Dispatch;
using Dispatch.Services.Dispatch.Adam6060;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Regions;
using System.Windows;
using System.Windows.Automation.Provider;

namespace Dispatch.ViewModels
{
    class RunA6060ViewModel : RunBaseViewModel
    {
        public A6060DispatchSvc DispatchItem => _dispatchModel.DispatchItem as A6060DispatchSvc;

        public DelegateCommand<A6060DispatchSvc> TriggerCmd { get; private set; }

        #region Constructor

        public RunA6060ViewModel()
        {
            TriggerCmd = new DelegateCommand<A6060DispatchSvc>(Trigger);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The service to trigger comes from the command parameter, not from DispatchItem.
        /// </summary>
        private void Trigger(A6060DispatchSvc dispatchItem)
        {
            dispatchItem.Trigger(); 
        }

        #endregion
    }
}
