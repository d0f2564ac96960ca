/*
 * Lets the user add or edit an HTTP request dispatch item and fire the request as a test. In the
 * edit region the base class supplies the model. On the add page, and after each add, a new
 * service is resolved from the container under the _HttpRequestDispatch name.
 */
using Dispatch.Models;
using Dispatch.Properties;
using Dispatch.Services.Dispatch;
using Dispatch.Services.Dispatch.HttpRequest;
using Microsoft.Practices.Unity;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Regions;

namespace Dispatch.ViewModels
{
    class AddEditHttpReqViewModel : AddEditBaseViewModel
    {
        private string _triggerSrc;
        public string TriggerSrc
        {
            get { return _triggerSrc; }
            private set { SetProperty(ref _triggerSrc, value); }
        }
        public HttpRequestSvc DispatchItem => DispatchModel.DispatchItem as HttpRequestSvc;

        public DelegateCommand TestCmd { get; private set; }

        #region Constructor

        public AddEditHttpReqViewModel()
        {
            TriggerSrc = Resources._TriggerImgSrc;
            TestCmd = new DelegateCommand(Test);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Bound to TestCmd. The image shows the active state while the request's trigger is
        /// awaited, then idle for true or failed for false.
        /// </summary>
        private async void Test()
        {
            TriggerSrc = Resources._TriggerActiveImgSrc;
            var taskResult = await DispatchItem.Trigger();
            TriggerSrc = taskResult ? Resources._TriggerImgSrc : Resources._TriggerFailedImgSrc;
        }

        protected override void Add()
        {
            // Order matters: the model enters the shared collection, the form gets a fresh
            // service, and only then does base.Add save the collection with the new entry.
            DispatchItemCol.Add(DispatchModel);
            DispatchModel = new Models.DispatchItemModel(Container.Resolve<IDispatchSvc>(Resources._HttpRequestDispatch));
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
                    DispatchModel = new Models.DispatchItemModel(Container.Resolve<IDispatchSvc>(Resources._HttpRequestDispatch));
            }
        }

        #endregion
    }
}
