/*
 * View contract for a flexible Modbus mapping page that shows register and coil data from two
 * TreeModels, lists group IDs and raises six events.
 */
using System.Collections.Generic;
using Aga.Controls.Tree;
using Advantech.ValvaVia;

namespace Advantech.BrilatiaForm.ConfigPages.ModbusMapping.FlexibleMode
{
    public interface IFlexibleModeView
    {
        #region Event

        event FlexibleModeView.ShowDeviceRecordEventHandler ShowDeviceRecord;
        event FlexibleModeView.ExportCsvEventHandler ExportCsv;
        event FlexibleModeView.GroupIdChangedEventHandler GroupIdChanged;
        event FlexibleModeView.UpdateAllGroupEventHandler UpdateAllGroup;
        event FlexibleModeView.UpdateTopologyEventHandler UpdateTopology;
        event FlexibleModeView.ManualAddConfigHandler ManualAddConfig;

        #endregion Event

        void Init(TreeModel treeModelRegister, TreeModel treeModelCoil);
        void InitGroupIdList(List<string> groupIdList);

        void UpdateTopologyStatus(string status);
        void ShowMessage(string msg, bool isError);

        int GetSelectedGroupId();
        /// <summary>
        /// Begin and end take a ModbusCommandType, so each call names which of the two trees it
        /// brackets; pair them on the same type.
        /// </summary>
        void TreeViewBeginUpdate(ModbusCommandType modbusType);
        void TreeViewEndUpdate(ModbusCommandType modbusType);
    }
}
