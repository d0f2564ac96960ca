namespace Advantech.AdamForm.AdamRestfulLib
{
    using Advantech.AdamForm;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// The handler receives the whole edited list and returns true when the device accepted it.
    /// </summary>
    public delegate bool EventHandler_TabModbus_ApplyModbusSetting(List<ModbusItem> list);

    public delegate bool EventHandler_TabModbus_TriggerRefreshSetting();

    /// <summary>
    /// View contract for the Modbus service tab. RefreshSetting receives the item list as an
    /// object.
    /// </summary>
    public interface ITabModbuslView
    {
        event EventHandler_TabModbus_ApplyModbusSetting ApplyModbusSetting;

        event EventHandler_TabModbus_TriggerRefreshSetting TriggerRefreshSetting;

        /// <summary>
        /// Refresh TabAccessControl UI setting.
        /// </summary>
        /// <param name="modbusItemList">The modubs service setting list.</param>
        void RefreshSetting(object modbusItemList);

        /// <summary>
        /// Show message on status bar.
        /// </summary>
        /// <param name="isError">true - on, false - off</param>
        /// <param name="message">The message show on the status bar.</param>
        void ShowMessage(bool isError, string message);
    }
}
