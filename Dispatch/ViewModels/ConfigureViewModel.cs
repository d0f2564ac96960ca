/*
 * Drives the configuration screen: its commands return to the main list, open an add or edit form
 * chosen by dispatch type in sub-regions, and remove selected items. It works on the item
 * collection that arrives as a navigation parameter in OnNavigatedTo, and OnNavigatedFrom saves
 * that collection and restores the dock side, so entering and leaving go through navigation of the
 * main region.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Dispatch.Common;
using Dispatch.Models;
using Dispatch.Properties;
using Dispatch.Services.Dispatch;
using Dispatch.Services.Dispatch.ASCII;
using Dispatch.Services.Dispatch.HttpRequest;
using Prism.Commands;
using Prism.Regions;
using Dispatch.Services.Host;
using Dispatch.Services.Dispatch.Adam6060;
using Dispatch.Collections;

namespace Dispatch.ViewModels
{
  [ExcludeFromCodeCoverage]
  internal class ConfigureViewModel : BaseViewModel
  {
    #region Constructor.

    public ConfigureViewModel()
    {
      CloseCmd = new DelegateCommand(Close);
      EditItemCmd = new DelegateCommand<object>(EditItem);
      AddItemSelectedCmd = new DelegateCommand<string>(AddItemSelected);
      RemoveItemsCmd = new DelegateCommand(RemoveItems);
    }
    #endregion

    #region Properties.

    public DelegateCommand CloseCmd { get; private set; }

    public DelegateCommand<object> EditItemCmd { get; private set; }

    public DelegateCommand<string> AddItemSelectedCmd { get; private set; }

    public DelegateCommand RemoveItemsCmd { get; private set; }

    public IRegionManager AddDispatchRegionMgr { get; set; }

    public IRegionManager EditDispatchRegionMgr { get; set; }

    #endregion
    #region Methods.

    private void Close()
    {
      // Navigating the main region away runs OnNavigatedFrom, which saves the items and restores
      // docking.
      RegionMgr.RequestNavigate(Resources._RegionMainUserControl, Resources._ViewMainList);
    }

    private void EditItem(object item)
    {
      // A null or non-model argument clears the edit region instead of opening a form.
      var itemModel = item as DispatchItemModel;
      if (itemModel == null)
      {
        var region = EditDispatchRegionMgr.Regions[Resources._RegionDispatchEditItem];
        region.Views.ToList().ForEach(v => region.Remove(v));
        return;
      }

      // Any type other than the three checked, such as HttpRequestSvc, falls through to the HTTP
      // request form.
      var viewName = string.Empty;
      if (itemModel.DispatchItem is A6060DispatchSvc)
      {
        viewName = Resources._ViewAddEditA6060;
      }
      else if (itemModel.DispatchItem is ASCIIAlarmDispatchSvc)
      {
        viewName = Resources._ViewAddEditASCIIAlarm;
      }
      else if (itemModel.DispatchItem is ASCIICommandSvc)
      {
        viewName = Resources._ViewAddEditASCIICommand;
      }
      else
      {
        viewName = Resources._ViewAddEditHttpReq;
      }

      var parameters = new NavigationParameters();
      parameters.Add(Resources._ArgsDispatchModel, itemModel);

      EditDispatchRegionMgr.RequestNavigate(Resources._RegionDispatchEditItem, viewName, parameters);
    }

    private void AddItemSelected(string selectedItem)
    {
      var viewName = string.Empty;

      if (selectedItem == Resources._Adam6060)
      {
        viewName = Resources._ViewAddEditA6060;
      }
      else if (selectedItem == Resources._ASCIIAlarm)
      {
        viewName = Resources._ViewAddEditASCIIAlarm;
      }
      else if (selectedItem == Resources._ASCIICommand)
      {
        viewName = Resources._ViewAddEditASCIICommand;
      }
      else if (selectedItem == Resources._HttpRequest)
      {
        viewName = Resources._ViewAddEditHttpReq;
      }

      AddDispatchRegionMgr.RequestNavigate(Resources._RegionDispatchAddItem, viewName);
    }

    private void RemoveItems()
    {
      // ToList takes a snapshot so items can be removed from the collection while looping; each
      // removed item is disposed, and SaveItems runs once after all removals.
      var selecetedItems = DispatchItemCol.Where(item => item.IsSelected).ToList();
      foreach (var item in selecetedItems)
      {
        DispatchItemCol.Remove(item);
        item.Dispose();
      }
      SaveItems();
    }



    /// <summary>
    /// Called when we have navigated to this view.
    /// </summary>
    public override void OnNavigatedTo(NavigationContext navigationContext)
    {
      base.OnNavigatedTo(navigationContext);

      if (navigationContext.NavigationService.Region.Name == Resources._RegionMainUserControl)
      {
        // Only arrivals in the main user-control region load state; the collection is the object
        // MainListViewModel.Configure put under the items key, or null if it is of another type.
        DispatchItemCol = navigationContext.Parameters[Resources._ArgsDispatchItems] as DispatchItemCollection;
        HostSvc.SetDockLocation(DockLocation.InFront);
        // Preselects the Adam6060 add form.
        AddItemSelected(Resources._Adam6060);
      }
    }

    /// <summary>
    /// Called when we have navigated away from this view.
    /// </summary>
    public override void OnNavigatedFrom(NavigationContext navigationContext)
    {
      if (navigationContext.NavigationService.Region.Name == Resources._RegionMainUserControl)
      {
        SaveItems();

        var view = navigationContext.NavigationService.Region.Views.FirstOrDefault(v => v is Views.ConfigureView);
        navigationContext.NavigationService.Region.Remove(view);

        // bool.Parse accepts the "True"/"False" text that MainListViewModel.ToggleAnchor stores,
        // and throws on null or on text that is not a boolean.
        var isDockRight = bool.Parse(KVStore.PermInstance.Get(Resources._PermIsDockedRight));
        HostSvc.DockRight(isDockRight);
      }
      base.OnNavigatedFrom(navigationContext);
    }
    #endregion 
  }
}
