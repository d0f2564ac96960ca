namespace Advantech.AdamForm.AdamRestfulLib
{
    using Advantech.AdamForm;
    using System.Windows.Forms;

    /// <summary>
    /// Network access control mode.
    /// </summary>
    public enum ControledModeEnum
    {
        /// <summary>
        /// Access control via IP address
        /// </summary>
        IpMode,

        /// <summary>
        /// Access control via MAC address
        /// </summary>
        MacMode
    }

    /// <summary>
    /// Certification status
    /// </summary>
    public enum CertificationStatus
    {
        /// <summary>
        /// Rejected
        /// </summary>
        Rejected,

        /// <summary>
        /// Trusted
        /// </summary>
        Trusted
    }

    /// <summary>
    /// Handlers return true when the device accepted the change.
    /// </summary>
    public delegate bool EventHandler_TabAccessCtrl_ApplySecurityMode(int mode);

    /// <summary>
    /// mode chooses between IP and MAC entries, index is the list row, and ipMac holds the address
    /// text for that mode.
    /// </summary>
    public delegate bool EventHandler_TabAccessCtrl_ApplySecuritySetting(int mode, int index, bool enState, string ipMac);

    public delegate bool EventHandler_TabAccessCtrl_TriggerRefreshSetting();

    /// <summary>
    /// View contract for the access control tab. ControlledMode holds a ControledModeEnum value as
    /// an int.
    /// </summary>
    public interface ITabAccessCtrlView
    {
        /// <summary>
        /// Get or set UI control mode.
        /// </summary>
        int ControlledMode { get; set; }

        event EventHandler_TabAccessCtrl_ApplySecurityMode ApplySecurityMode;

        event EventHandler_TabAccessCtrl_ApplySecuritySetting ApplySecuritySetting;

        event EventHandler_TabAccessCtrl_TriggerRefreshSetting TriggerRefreshSetting;

        /// <summary>
        /// Get security list item value.
        /// </summary>
        /// <param name="rowIndex">The row index of datagridview control.</param>
        /// <param name="columnIndex">The columnIndex of datagridview control.</param>
        string GetSecrityColumnValue(int rowIndex, int columnIndex);

        /// <summary>
        /// Get the enable state of specified item.
        /// </summary>
        /// <param name="index">The DataGridView item row index.</param>
        bool GetSecrityEnableState(int index);

        /// <summary>
        /// Refresh TabAccessControl UI setting.
        /// </summary>
        /// <param name="accessCtrlJsonFormat">The access control parameter in Json format.</param>
        void RefreshSetting(object accessCtrlJsonFormat);

        /// <summary>
        /// Show message on status bar.
        /// </summary>
        /// <param name="isError">true - on, false - off</param>
        /// <param name="message">The message show on the status bar.</param>
        void ShowMessage(bool isError, string message);        
    }
}
