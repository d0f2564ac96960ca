/*
 * Runs the HTTP request item received through navigation. TriggerCmd awaits the request's trigger
 * while TriggerSrc shows the active image, then shows the idle image if the trigger returned true
 * and the failed one if it returned false.
 */
using Dispatch.Models;
using Dispatch.Properties;
using Dispatch.Services.Dispatch.HttpRequest;
using Prism.Commands;
using Prism.Regions;

namespace Dispatch.ViewModels
{
    class RunHttpReqViewModel : RunBaseViewModel
    {
        private string _triggerSrc;
        public string TriggerSrc
        {
            get { return _triggerSrc; }
            private set { SetProperty(ref _triggerSrc, value); }
        }
        /// <summary>
        /// The as cast gives null when the navigated model carries a different service type.
        /// </summary>
        public HttpRequestSvc DispatchItem => _dispatchModel.DispatchItem as HttpRequestSvc;
        public DelegateCommand TriggerCmd { get; private set; }

        #region Constructor

        public RunHttpReqViewModel()
        {
            TriggerSrc = Resources._TriggerImgSrc;
            TriggerCmd = new DelegateCommand(Trigger);
        }

        #endregion

        #region Private Methods

        private async void Trigger()
        {
            TriggerSrc = Resources._TriggerActiveImgSrc;
            var taskResult = await DispatchItem.Trigger();
            TriggerSrc = taskResult ? Resources._TriggerImgSrc : Resources._TriggerFailedImgSrc;
        }

        #endregion
    }
}
