/*
 * Serves as the base of the add, edit and run view models. Unity fills the service properties, one
 * static dispatch collection is shared by all instances, and SaveItems persists that collection.
 * Prism calls the navigation hooks, which are empty here and are overridden by subclasses.
 */
using Dispatch.Collections;
using Dispatch.Common;
using Dispatch.Models;
using Dispatch.Properties;
using Dispatch.Services.Dispatch;
using Dispatch.Services.Host;
using Dispatch.Services.Logging;
using Microsoft.Practices.Unity;
using Prism.Events;
using Prism.Mvvm;
using Prism.Regions;
using System.Collections.Generic;
using System.Windows.Automation;
using System.Windows.Threading;

namespace Dispatch.ViewModels
{
    class BaseViewModel : BindableBase, INavigationAware
    {
        #region Properties

        /// <summary>
        /// Unity's property injection happens after construction, so these properties are still
        /// null inside any constructor of this class or its subclasses.
        /// </summary>
        [DependencyAttribute]
        public IUnityContainer Container { get; set; }

        [DependencyAttribute]
        public IRegionManager RegionMgr { get; set; }

        [DependencyAttribute]
        public IEventAggregator EventAgg { get; set; }

        [DependencyAttribute]
        public IHostSvc HostSvc { get; set; }

        [DependencyAttribute]
        public ILoggerSvc LoggerSvc { get; set; }

        /// <summary>
        /// Created once in the static constructor, so every view model reads and changes the same
        /// collection.
        /// </summary>
        public static DispatchItemCollection DispatchItemCol { get; protected set; }

        protected Dispatcher Dispatcher { get; private set; }

        #endregion

        #region Constructor

        static BaseViewModel()
        {
            DispatchItemCol = new DispatchItemCollection();
        }

        public BaseViewModel()
        {
            // Captures the dispatcher of the thread that constructs the view model, so code that
            // runs later can marshal updates back to that thread.
            Dispatcher = Dispatcher.CurrentDispatcher;
        }

        #endregion

        #region Protected Methods
        protected void SaveItems()
        {
            var dispatchItems = new List<IDispatchSvc>();
            foreach (var item in DispatchItemCol)
                dispatchItems.Add(item.DispatchItem);

            // Only the service inside each item is serialized. The resulting string is stored
            // under the _PermDispatchItemCol key, and KVStore.Save then writes it out.
            string serializedStr = Dispatch.Common.Utils.Serialize(dispatchItems);
            KVStore.PermInstance.AddOrUpdate(Resources._PermDispatchItemCol, serializedStr);
            KVStore.Save();
        }

        #endregion

        #region INavigationAware Implementation - Template Method Pattern

        #region User Triggerable

        public virtual void UserControl_Loaded()
        {
        }

        #endregion

        #region Container Triggerable

        public virtual bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Returning true lets Prism reuse an existing instance of the view when navigating to
            // it, instead of creating a new one.
            return true;
        }

        public virtual void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public virtual void OnNavigatedTo(NavigationContext navigationContext)
        {
        }

        #endregion 

        #endregion
    }
}
