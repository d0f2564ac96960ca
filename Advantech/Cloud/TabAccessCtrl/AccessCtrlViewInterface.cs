/*
 * Defines the IP/MAC access-control view. The view raises bool-returning events to apply the mode,
 * apply one row (mode, index, enabled, address) or ask for a refresh, and exposes the mode as a
 * plain int.
 */
namespace Advantech.Cloud.TabAccessCtrl
{
    public delegate bool EventHandler_TabAccessCtrl_TriggerRefreshSetting();

    public delegate bool EventHandler_TabAccessCtrl_ApplySecurityMode(int mode);

    public delegate bool EventHandler_TabAccessCtrl_ApplySecuritySetting(int mode, int index, bool enState, string ipMac);

    /// <summary>
    /// IpMode and MacMode take implicit values 0 and 1, so inserting a member would shift them.
    /// </summary>
    public enum ControledModeEnum
    {
        IpMode,
        MacMode
    }
    public interface IAccessCtrlView
    {
        event EventHandler_TabAccessCtrl_ApplySecurityMode ApplySecurityMode;
        event EventHandler_TabAccessCtrl_ApplySecuritySetting ApplySecuritySetting;
        event EventHandler_TabAccessCtrl_TriggerRefreshSetting TriggerRefreshSetting;

        int ControlledMode { get; set; }
        void RefreshSetting(object accessCtrlJsonFormat);
        void ShowMessage(bool isError, string message);
        bool GetSecrityEnableState(int index);
        string GetSecrityColumnValue(int rowIndex, int columnIndex);
    }
}
