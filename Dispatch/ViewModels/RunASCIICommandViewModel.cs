/*
 * Runs the single ASCII command item received through navigation. TriggerSrc holds one image for
 * the whole view: active while the trigger is awaited, then idle on true or failed on false.
 */
using Dispatch.Connection;
using Dispatch.Models;
using Dispatch.Properties;
using Dispatch.Services.Dispatch.ASCII;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Regions;
using System;

namespace Dispatch.ViewModels
{
    class RunASCIICommandViewModel : RunBaseViewModel
    {
        private string _triggerSrc;
        public string TriggerSrc
        {
            get { return _triggerSrc; }
            private set { SetProperty(ref _triggerSrc, value); }
        }
        /// <summary>
        /// Reads the base class field, which RunBaseViewModel sets from the navigation parameter.
        /// Null if the model holds another service type.
        /// </summary>
        public ASCIICommandSvc DispatchItem => _dispatchModel.DispatchItem as ASCIICommandSvc;
        public DelegateCommand TriggerCmd { get; private set; }

        #region Constructor

        public RunASCIICommandViewModel()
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
