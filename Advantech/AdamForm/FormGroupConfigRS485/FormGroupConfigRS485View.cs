namespace Advantech.AdamForm.FormGroupConfigRS485
{
    using System;
    using System.Windows.Forms;
    using System.Collections.Generic;

    /// <summary>
    /// Set data grid column index.
    /// </summary>
    internal enum DataGridColumn
    {
        /// <summary>
        /// Column of checkbox on the left.
        /// </summary>
        SELECT,

        /// <summary>
        /// ADAM-5000 module continuous piggyback. Set addresses from 1 to 9.
        /// </summary>
        ADDRESS,

        /// <summary>
        /// The ADAM-5000 module kind name.
        /// </summary>
        MODULE,

        /// <summary>
        /// Communication protocol supported by module.
        /// </summary>
        PROTOCOL,

        /// <summary>
        /// Version of firmware that module installed.
        /// </summary>
        VERSION,

        /// <summary>
        /// This module can upgrade firmware. Actually, all module support.
        /// </summary>
        SUPPORT,
        /// <summary>
        /// The current firmware upgrade status.
        /// </summary>
        STATUS,
    };

    /// <summary>
    /// The progess status while upgrade firmware.
    /// </summary>
    public enum DeviceStatus
    {
        /// <summary>
        /// Start state, or install firmware is successed, not check it yet.
        /// </summary>
        Normal = 0,

        /// <summary>
        /// While check module can download firmware.
        /// </summary>
        Initializing,

        /// <summary>
        /// The module is able to download firmware.
        /// </summary>
        Initialized,

        /// <summary>
        /// Installing firmware.
        /// </summary>
        Downloading,

        /// <summary>
        /// Firmware installation interruption by user.
        /// </summary>
        Suspended,

        /// <summary>
        /// Firmware installation is successed.
        /// </summary>
        Successed,

        /// <summary>
        /// Firmware installation is failed.
        /// </summary>
        Failed
    };

    /// <summary>
    /// View contract for the RS-485 group firmware upgrade form. Rows are keyed by module address.
    /// </summary>
    public interface FormGroupConfigRS485IView
    {
        /// <summary>
        /// Show status message.
        /// </summary>
        /// <param name="is_error"></param>
        /// <param name="msg"></param>
        void ShowMessage(bool is_error, string msg);

        /// <summary>
        /// Set the UI status to editable, upgrading or finish.
        /// </summary>
        /// <param name="ui_status"></param>
        void SetUIStatus(UIStatus ui_status);

        /// <summary>
        /// Add one datagrid item.
        /// </summary>
        /// <param name="row_data"></param>
        void AddModuleDataItem(DataGridRow row_data);

        /// <summary>
        /// Update the progress of address.
        /// </summary>
        /// <param name="address"></param>
        /// <param name="name"></param>
        void UpdateDeviceName(int address, string name);

        /// <summary>
        /// Update the status of address.
        /// </summary>
        /// <param name="address"></param>
        /// <param name="status"></param>
        void UpdateDeviceStatus(int address, string status);

        /// <summary>
        /// Refresh the module list.
        /// </summary>
        /// <param name="row_data_list"></param>
        void RefreshModuleList(List<DataGridRow> row_data_list);

        /// <summary>
        /// Update the progressbar value.
        /// </summary>
        /// <param name="max"></param>
        /// <param name="value"></param>
        void UpdateProgressPercentage(int max, int value);
    }

    /// <summary>
    /// The UI change state when command sending to device.
    /// </summary>
    public enum UIStatus
    {
        /// <summary>
        /// It can be set by user.
        /// </summary>
        Editable,

        /// <summary>
        /// Disable user operation imme command is sending.
        /// </summary>
        Upgrading,

        /// <summary>
        /// Show firmware upgrade result.
        /// </summary>
        Finish
    }

    /// <summary>
    /// Modbus register index to get firmware.
    /// </summary>
    public enum ModbusRegIndex
    {
        // ADAM-4511S.
        SWITCH_MODE_4000 = 212,

        // ADAM-4511S.
        FW_VER_4000 = 213,

        // ADAM-5000/TCP.
        SWITCH_MODE_500 = 2001,

        // ADAM-5000/TCP.
        FW_VER_500 = 233
    }
}
