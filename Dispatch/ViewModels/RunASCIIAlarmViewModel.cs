/*
 * Runs ASCII alarm items row by row. TriggerCmd receives a row's service and shows progress on
 * that service's own ButtonImageSource: active first, then idle or failed. DelayedExecute waits
 * the given number of milliseconds and then runs an action on the captured dispatcher.
 */
using Dispatch.Common;
using Dispatch.Models;
using Dispatch.Properties;
using Dispatch.Services.Dispatch.ASCII;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Regions;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

namespace Dispatch.ViewModels
{
    class RunASCIIAlarmViewModel : RunBaseViewModel
    {
        public ASCIIAlarmDispatchSvc DispatchItem => _dispatchModel.DispatchItem as ASCIIAlarmDispatchSvc;
        public DelegateCommand<ASCIIAlarmDispatchSvc> TriggerCmd { get; private set; }

        #region Constructor

        public RunASCIIAlarmViewModel()
        {
            TriggerCmd = new DelegateCommand<ASCIIAlarmDispatchSvc>(Trigger);
        }

        #endregion

        #region Private Methods

        private async void Trigger(ASCIIAlarmDispatchSvc dispatchItem)
        {
            // Dispatcher.Invoke runs the setter synchronously on the thread whose dispatcher was
            // captured in the base constructor, whichever thread reaches this point.
            Dispatcher.Invoke(() =>
            {
                dispatchItem.ButtonImageSource = Resources._TriggerActiveImgSrc;
            });

            var taskResult = await dispatchItem.Trigger();
            if (!taskResult)
            {
                Dispatcher.Invoke(() =>
                {
                    dispatchItem.ButtonImageSource = Resources._TriggerFailedImgSrc;
                });
            }
            else
            {
                Dispatcher.Invoke(() =>
                {
                    dispatchItem.ButtonImageSource = Resources._TriggerImgSrc;
                });
            }
        }

        public async Task DelayedExecute(Action action, int timeoutInMilliseconds)
        {
            // A delay of zero returns at once and -1 waits indefinitely; any other negative value
            // makes Task.Delay throw.
            await Task.Delay(timeoutInMilliseconds);
            Dispatcher.Invoke(action);
        }

        #endregion
    }
}
