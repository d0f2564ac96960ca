/*
 * Backs the main list screen: on construction it loads the stored dock side and the stored
 * dispatch items, wrapping each deserialized IDispatchSvc in a DispatchItemModel. Its commands
 * flip and persist the dock side, close the plugin, clear or fill the run region with a view
 * chosen by item type, and hand the item collection to the configuration screen.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Dispatch.Common;
using Dispatch.Models;
using Dispatch.Properties;
using Dispatch.Services.Dispatch;
using Dispatch.Services.Dispatch.Adam6060;
using Dispatch.Services.Dispatch.ASCII;
using Dispatch.Services.Dispatch.HttpRequest;
using Dispatch.Services.Host;
using Prism.Commands;
using Prism.Regions;

namespace Dispatch.ViewModels
{
  [ExcludeFromCodeCoverage]
  internal class MainListViewModel : BaseViewModel
  {
    #region Fields.
    private bool _dockRight;
    #endregion

    #region Constructor.

    public MainListViewModel()
    {
      // bool.Parse throws if the stored value is null or not a boolean; ToggleAnchor writes it as
      // "True" or "False".
      DockRight = bool.Parse(KVStore.PermInstance.Get(Resources._PermIsDockedRight));

      CloseCmd = new DelegateCommand(Close);
      CloseRunCmd = new DelegateCommand(CloseRun);
      ToggleAnchorCmd = new DelegateCommand(ToggleAnchor);
      ConfigureCmd = new DelegateCommand(Configure);
      ViewDispatchItemCmd = new DelegateCommand<DispatchItemModel>(ViewDispatchItem);

      var dispatchItemCol = KVStore.PermInstance.Get(Resources._PermDispatchItemCol);
      // With no stored collection nothing is added; otherwise items are added in stored order.
      if (dispatchItemCol != null)
      {
        Utils.Deserialize<List<IDispatchSvc>>(dispatchItemCol).ForEach(item =>
        {
          DispatchItemCol.Add(new DispatchItemModel(item));
        });
      }
    }
    #endregion

    #region Properties.

    public bool DockRight
    {
      get { return _dockRight; }
      set { SetProperty(ref _dockRight, value); }
    }

    public DelegateCommand CloseCmd { get; private set; }

    public DelegateCommand CloseRunCmd { get; private set; }

    public DelegateCommand ToggleAnchorCmd { get; private set; }

    public DelegateCommand ConfigureCmd { get; private set; }

    public DelegateCommand<DispatchItemModel> ViewDispatchItemCmd { get; private set; }

    public IRegionManager RunRegionMgr { get; set; }

    #endregion
    #region Methods.

    /// <summary>
    /// Toggles between right and left dock.
    /// </summary>
    private void ToggleAnchor()
    {
      // Flips the flag, stores it as bool.ToString text ("True"/"False") under the key
      // ConfigureViewModel also reads, then moves the overlay.
      DockRight = !DockRight;
      KVStore.PermInstance.AddOrUpdate(Resources._PermIsDockedRight, DockRight.ToString());
      HostSvc.DockRight(DockRight);
    }

    /// <summary>
    /// Closes the plugin.
    /// </summary>
    private void Close()
    {
      HostSvc.RequestClose();
    }

    private void CloseRun()
    {
      var region = RunRegionMgr.Regions[Resources._RegionDispatchRun];
      // ToList copies the view list first, so removing views does not change the sequence being
      // looped over.
      region.Views.ToList().ForEach(view => region.Remove(view));
    }

    /// <summary>
    /// Navigates to Configuration view.
    /// </summary>
    private void Configure()
    {
      var parameters = new NavigationParameters();
      // The collection object itself is passed, and ConfigureViewModel.OnNavigatedTo reads it
      // under the same key.
      parameters.Add(Resources._ArgsDispatchItems, DispatchItemCol);

      RegionMgr.RequestNavigate(Resources._RegionMainUserControl, Resources._ViewConfigure, parameters);
    }

    private void ViewDispatchItem(DispatchItemModel dispatchModel)
    {
      var viewName = string.Empty;

      // The run view is chosen by the concrete dispatch type; the model itself travels to it under
      // the dispatch-model key.
      if (dispatchModel.DispatchItem is A6060DispatchSvc)
      {
        viewName = Resources._ViewRunA6060;
      }
      else if (dispatchModel.DispatchItem is HttpRequestSvc)
      {
        viewName = Resources._ViewRunHttpReq;
      }
      else if (dispatchModel.DispatchItem is ASCIIAlarmDispatchSvc)
      {
        viewName = Resources._ViewRunASCIIAlarm;
      }
      else if (dispatchModel.DispatchItem is ASCIICommandSvc)
      {
        viewName = Resources._ViewRunASCIICommand;
      }

      var parameters = new NavigationParameters();
      parameters.Add(Resources._ArgsDispatchModel, dispatchModel);

      RunRegionMgr.RequestNavigate(Resources._RegionDispatchRun, viewName, parameters);
    }
    #endregion
  }
}
