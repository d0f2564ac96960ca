/*
 * Describes how a cloud group-configuration form talks to its controller. The form raises events
 * when downloads over MQTT or EdgeHub are requested, a search is repeated, the local file server
 * is chosen or the EdgeHub firmware list is asked for. The controller reads device rows by index
 * and pushes file-server addresses, per-device status, UI state and the selected firmware back.
 * Small enums give the apply state, the kind of update file and the columns of the updating list.
 */
using System.Drawing;
using static Advantech.Cloud.CloudGroupConfig.FormCloudGroupConfig;

namespace Advantech.Cloud.CloudGroupConfig
{
    public interface IFormCloudGroupConfig
    {
        event EventHandler_OnDownloadWithMqttClick OnDownloadWithMqttClick;
        event EventHandler_OnDownloadWithEdgeHubClick OnDownloadWithEdgeHubClick;
        event EventHandler_ReSearch ReSearch;
        event EventHandler_OnLocalFileServerSelected OnLocalFileServerSelected;
        event FormCloudGroupConfig.EventHandler_OnShowEdgeHubFwListClicked OnShowEdgeHubFwListClicked;

        void ShowConfigDialog();
        void ShowMessage(bool isError, string message);
        int GetConfigFileOption(int rowIndex);
        void RefreshFileServerIp(object fileServerIpList);
        void SetFileServerIp(string fileServerIp);
        string GetIpAddressOfDevice(int rowIndex);
        Advantech.AdamMqttClientHelper.MqttDeviceInfo GetDeviceInfo(int rowIndex);
        void ModifyUpdateingListItem(string mac, string statusMsg, Color cellColor);
        void RefreshUserInterfaceState(bool isStart);
        void WaitForReset(int iWaitTime);
        void RefreshSelectedFw(string selectedFirmwareStr, int firmwareIdx);
        void CloseFormAndSwitchToLogoutState();
    }

    public enum ConfigStatus
    {
        NOT_APPLY = 0,
        APPLIED = 1
    }
    public enum UpdateFileType
    {
        X509 = 0,
        Firmware = 1,
        Configuration = 2
    }

    /// <summary>
    /// Values are explicit and zero-based in grid order, so a member can be cast straight to a
    /// column index.
    /// </summary>
    public enum UpdatingListCol : int
    {
        MAC = 0,
        NAME = 1,
        FIRMWARE = 2,
        CONFIG = 3,
        STATUS = 4,
    }
}
