/*
 * Shared contracts for the Brilatia setting pages: a mapping mode enum, three delegate shapes, and
 * interfaces for a module data tree view, a fixed mode view that holds coil and register trees,
 * and a tab page. The tab page interface declares its error and timer events with those delegate
 * types, plus refresh, tab change and config get and set calls.
 */
using System.Windows.Forms;

using Advantech.Adam;
using Advantech.ValvaVia;
using Advantech.IOUserCtl;

namespace Advantech.BrilatiaForm
{
    #region enum
    public enum EthernetIpMappingMode
    {
        FixedMode,
        FlexibleMode,
    }

    #endregion enum

    #region delegate
    /// <summary>
    /// Any handler attached to ShowErrorMessage, AppendErrorMessage or SetTimerEnable must match
    /// one of these signatures exactly.
    /// </summary>
    public delegate void EventHandler_ShowErrorMessage(bool isError, string title, string errMsg);
    public delegate void EventHandler_AppendErrorMessage(string errMsg);
    public delegate void EventHandler_SetTimerEnable(bool enable);

    #endregion delegate


    public interface IBrilatiaModuleInfoData
    {
        TreeListViewEx DataListTreeView { get; }
        bool CheckStatusChanged { get; set; }
        int SelectedRootNodeIndex { get; set; }
        int SelectedListIndex { get; }
        event BrilatiaModuleInfoData.EventHandler_CboTreeViewChInfo_SelectedIndexChanged CboTreeViewChInfo_SelectedIndexChanged;

        void UpdateChannelInfoListView(int idxColumn, string[] strVal);
        void AdjustListViewColumns();
        void CollapseSplitContainerSetting(bool bIsCollapse);
        void EnableShowSettingPanel(bool bIsEnable);
        void Hide(bool bchbxHide);
        void InitColumnTreeViewNode(string root, string[] DataAreaColumnNames);
        void UpdateColumnTreeViewNode(string root, string[][] rowsDataArray);
        /// <summary>
        /// This overload addresses one cell by root, column and row index; the string overload
        /// above takes whole rows as a jagged array.
        /// </summary>
        void UpdateColumnTreeViewNode(int rootIdx, int columnIdx, int rowIdx, string data);
        void UpdateColumnTreeViewNodeMainData(int rootIdx, int columnIdx, int rowIdx, string data);
        void SetDockingModeFill();
    }

    public interface IFixedModeView
    {
        TreeListViewEx DataListTreeViewCoil { get;}
        TreeListViewEx DataListTreeViewReg { get; }
        event FixedModeView.EventHandler_BrilatiaModbusAddressSetting_Load BrilatiaModbusAddressSettingLoad;
        event FixedModeView.EventHandler_SaveClick SaveClick;

        void InitColumnTreeViewNode(TreeListViewEx columnTreeViewChInfo, string mainNodeName, string groupName, string subDeviceDesc, string[] DataAreaColumnNames);
        void UpdateColumnTreeViewNode(string root, string[][] rowsDataArray);
        /// <summary>
        /// The target tree is a parameter, so one method serves both DataListTreeViewCoil and
        /// DataListTreeViewReg.
        /// </summary>
        void UpdateColumnTreeViewNode(TreeListViewEx columnTreeViewChInfo, int mainNodeIndex, int groupIndex, int subDeviceId, int columnIdx, int rowIdx, string data);
        void ExpandFirstLayerColumnTreeViewNode(TreeListViewEx columnTreeViewChInfo);
    }

    public interface TabBrilatiaPageBase
    {
        event EventHandler_SetTimerEnable SetTimerEnable;
        event EventHandler_AppendErrorMessage AppendErrorMessage;
        event EventHandler_ShowErrorMessage ShowErrorMessage;

        //Refresh data
        bool RefreshData();
        void TabSelectedIndexChanged();

        /// <summary>
        /// ref lets an implementation write back to the caller's ModuleIOConfig variable itself.
        /// </summary>
        bool GetConfigFromDevice(ref ModuleIOConfig moduleIOConfig);
        bool SetConfigToDevice(ref ModuleIOConfig moduleIOConfig);
        bool IsSupportLoadSaveConfig();
    }

}
