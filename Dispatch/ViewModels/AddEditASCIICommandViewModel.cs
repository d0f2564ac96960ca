/*
 * Lets the user add or edit an ASCII command dispatch item and test-run it. In the edit region the
 * base class supplies the model. On the add page, and after every add, a new command service is
 * resolved from the container by the _ASCIICommandDispatch name.
 */
using Dispatch.Models;
using Dispatch.Properties;
using Dispatch.Services.Dispatch;
using Dispatch.Services.Dispatch.ASCII;
using Microsoft.Practices.Unity;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Regions;
using System;

namespace Dispatch.ViewModels
{
    class AddEditASCIICommandViewModel : AddEditBaseViewModel
    {
        private string _triggerSrc;
        public string TriggerSrc
        {
            get { return _triggerSrc; }
            private set { SetProperty(ref _triggerSrc, value); }
        }
        /// <summary>
        /// The as cast yields null if the model carries a different service type.
        /// </summary>
        public ASCIICommandSvc DispatchItem => DispatchModel.DispatchItem as ASCIICommandSvc;

        public DelegateCommand TestCmd { get; private set; }

        #region Constructor

        public AddEditASCIICommandViewModel()
        {
            TriggerSrc = Resources._TriggerImgSrc;
            TestCmd = new DelegateCommand(Test);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Sets the active image, awaits the command's trigger, then shows the idle image when it
        /// returned true and the failed image when it returned false.
        /// </summary>
        private async void Test()
        {
            TriggerSrc = Resources._TriggerActiveImgSrc;
            var taskResult = await DispatchItem.Trigger();
            TriggerSrc = taskResult ? Resources._TriggerImgSrc : Resources._TriggerFailedImgSrc;
        }

        protected override void Add()
        {
            // The current model goes into the shared collection first, so the save in base.Add
            // writes it out before the form switches to a fresh service.
            DispatchItemCol.Add(DispatchModel);
            DispatchModel = new Models.DispatchItemModel(Container.Resolve<IDispatchSvc>(Resources._ASCIICommandDispatch));
            base.Add();
        }

        #endregion

        #region INavigationAware Implementation

        public override void OnNavigatedTo(NavigationContext navigationContext)
        {
            base.OnNavigatedTo(navigationContext);

            if (navigationContext.NavigationService.Region.Name == Resources._RegionDispatchAddItem)
            {
                // "DispatchModel" is used for new item if this view is navigated from "RegionDispatchEditItem"
                if (DispatchModel == null)
                    DispatchModel = new Models.DispatchItemModel(Container.Resolve<IDispatchSvc>(Resources._ASCIICommandDispatch));
            }
        }

        #endregion
    }
}
