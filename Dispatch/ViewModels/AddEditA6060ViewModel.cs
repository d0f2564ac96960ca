/*
 * Lets the user add or edit an A6060 dispatch item. The base class supplies the model being edited
 * and does the saving. This class creates a new A6060 service from the container whenever the add
 * form needs one, resolving it by the _A6060Dispatch name and overriding the constructor parameter
 * named by _ipAddress with a resource value.
 */
using Dispatch.Collections;
using Dispatch.Common;
using Dispatch.Models;
using Dispatch.Properties;
using Dispatch.Services.Dispatch;
using Dispatch.Services.Dispatch.Adam6060;
using Microsoft.Practices.Unity;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Regions;

namespace Dispatch.ViewModels
{
    class AddEditA6060ViewModel : AddEditBaseViewModel
    {
        /// <summary>
        /// Null when the model holds a service of another type, because the cast uses as.
        /// </summary>
        public A6060DispatchSvc DispatchItem => DispatchModel.DispatchItem as A6060DispatchSvc;

        #region Constructor

        public AddEditA6060ViewModel()
        {
        }

        #endregion

        #region Private Methods

        protected override void Add()
        {
            // The current model joins the shared collection before it is replaced, so the save in
            // base.Add includes it.
            DispatchItemCol.Add(DispatchModel);
            DispatchModel = new Models.DispatchItemModel(Container.Resolve<IDispatchSvc>(Resources._A6060Dispatch,
                new ParameterOverride(Resources._ipAddress, Resources._FakeIp)
            ));
            base.Add();
        }

        #endregion

        #region INavigationAware Implementation

        public override void OnNavigatedTo(NavigationContext navigationContext)
        {
            base.OnNavigatedTo(navigationContext);

            // Only the add region needs a blank model; in the edit region the base class takes the
            // model from the navigation parameters.
            if (navigationContext.NavigationService.Region.Name == Resources._RegionDispatchAddItem)
            {
                // "DispatchModel" is used for new item if this view is navigated from "_RegionDispatchEditItem"
                if (DispatchModel == null)
                {
                    DispatchModel = new Models.DispatchItemModel(Container.Resolve<IDispatchSvc>(Resources._A6060Dispatch, 
                        new ParameterOverride(Resources._ipAddress, Resources._FakeIp)
                    ));
                }
            }
        }

        #endregion
    }
}
