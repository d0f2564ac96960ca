/*
 * Lets the user add or edit an ASCII alarm dispatch item and fire it as a test. In the edit region
 * the base class supplies the model. On the add page, and after each add, a new service is
 * resolved from the container by the _ASCIIAlarmDispatch name.
 */
using Dispatch.Properties;
using Dispatch.Services.Dispatch;
using Dispatch.Services.Dispatch.ASCII;
using Microsoft.Practices.Unity;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Regions;

namespace Dispatch.ViewModels
{
    class AddEditASCIIAlarmViewModel : AddEditBaseViewModel
    {
        private string _triggerSrc;
        public string TriggerSrc
        {
            get { return _triggerSrc; }
            private set { SetProperty(ref _triggerSrc, value); }
        }
        public ASCIIAlarmDispatchSvc DispatchItem => DispatchModel.DispatchItem as ASCIIAlarmDispatchSvc;

        public DelegateCommand TestCmd { get; private set; }

        #region Constructor

        public AddEditASCIIAlarmViewModel()
        {
            TriggerSrc = Resources._TriggerImgSrc;
            TestCmd = new DelegateCommand(Test);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// TestCmd runs this. The button image shows the active state while the trigger is awaited,
        /// then goes back to idle when it returns true or to the failed image when it returns
        /// false.
        /// </summary>
        private async void Test()
        {
            TriggerSrc = Resources._TriggerActiveImgSrc;
            var taskResult = await DispatchItem.Trigger();
            TriggerSrc = taskResult ? Resources._TriggerImgSrc : Resources._TriggerFailedImgSrc;
        }

        protected override void Add()
        {
            // Adding before replacing matters: base.Add serializes the shared collection, so the
            // entry just added is saved while the form resets to a blank service.
            DispatchItemCol.Add(DispatchModel);
            DispatchModel = new Models.DispatchItemModel(Container.Resolve<IDispatchSvc>(Resources._ASCIIAlarmDispatch));
            base.Add();
        }

        #endregion

        #region INavigationAware Implementation

        public override void OnNavigatedTo(NavigationContext navigationContext)
        {
            base.OnNavigatedTo(navigationContext);

            if (navigationContext.NavigationService.Region.Name == Resources._RegionDispatchAddItem)
            {
                // "DispatchModel" is used for new item if this view is navigated from "_RegionDispatchEditItem"
                if (DispatchModel == null)
                    DispatchModel = new Models.DispatchItemModel(Container.Resolve<IDispatchSvc>(Resources._ASCIIAlarmDispatch));
            }
        }

        #endregion
    }
}
