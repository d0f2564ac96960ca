/*
 * Declares the Modbus view, which raises events to refresh settings or apply a list of ModbusItem
 * entries and shows a given item list.
 */
using Advantech.AdamForm.AdamRestfulLib;
using System.Collections.Generic;

namespace Advantech.Cloud.TabModbus
{
    public delegate bool EventHandler_TabModbus_TriggerRefreshSetting();
    public delegate bool EventHandler_TabModbus_ApplyModbusSetting(List<ModbusItem> list);

    public interface IModbuslView
    {
        event EventHandler_TabModbus_ApplyModbusSetting ApplyModbusSetting;
        event EventHandler_TabModbus_TriggerRefreshSetting TriggerRefreshSetting;

        void RefreshSetting(object modbusItemList);
    }
}
