/*
 * Holds the model that an add or edit form binds to and persists the shared dispatch collection.
 * Navigating into the edit region sets IsEdit and takes the model from the navigation parameters.
 * Navigating away saves first and, when leaving the edit region, removes every view from that
 * region.
 */
using Dispatch.Common;
using Dispatch.Models;
using Dispatch.Properties;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Regions;
using System.Linq;
using System.Runtime.CompilerServices;
using Dispatch;

namespace Dispatch.ViewModels
{
    class AddEditBaseViewModel : BaseViewModel
    {
        private DispatchItemModel _dispatchModel;
        private bool _isEdit;
        // The add button is hidden while an item is edited.
        public bool IsEdit
        {
            get { return _isEdit; }
            protected set { SetProperty(ref _isEdit, value); }
        }
        public DelegateCommand AddCmd { get; private set; }

        #region Constructor

        public AddEditBaseViewModel() : base()
        {
            AddCmd = new DelegateCommand(Add);
        }

        #endregion

        #region Properties

        public DispatchItemModel DispatchModel
        {
            get { return _dispatchModel; }
            // Subclasses expose DispatchItem as a cast of this model, so its change is raised by
            // hand. It is raised even when the same reference is assigned and SetProperty changes
            // nothing.
            protected set
            {
                SetProperty(ref _dispatchModel, value);
                OnPropertyChanged("DispatchItem");
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Subclass overrides update the collection and then call this last, so the save sees their
        /// changes.
        /// </summary>
        protected virtual void Add()
        {
            SaveItems();
        }

        #endregion
        
        #region INavigationAware Implementation

        public override void OnNavigatedTo(NavigationContext navigationContext)
        {
            base.OnNavigatedTo(navigationContext);

            if (navigationContext.NavigationService.Region.Name == Resources._RegionDispatchEditItem)
            {
                IsEdit = true;

                var dispatchItem = navigationContext.Parameters[Resources._ArgsDispatchModel];
                // A parameter of another type leaves DispatchModel null through the as cast.
                if (dispatchItem != null)
                    DispatchModel = dispatchItem as DispatchItemModel;
            }
        }

        public override void OnNavigatedFrom(NavigationContext navigationContext)
        {
            SaveItems();

            if (navigationContext.NavigationService.Region.Name == Resources._RegionDispatchEditItem)
                navigationContext.NavigationService.Region.Views.ToList().ForEach(view => navigationContext.NavigationService.Region.Remove(view));

            base.OnNavigatedFrom(navigationContext);
        }

        #endregion
    }
}
