/*
 * Defines the file-transfer tab's view and the status codes used while a transfer runs. The view
 * raises events for an MQTT download (transfer type, file source, path and server IP), for an
 * EdgeHub download by firmware index, for choosing the local server or EdgeHub blob, for adding or
 * deleting EdgeHub files, and for logging out. The controller fills in server IPs and the OTA file
 * list and shows messages.
 */
using Advantech.AdamMqttClientHelper;
using System.Collections.Generic;

namespace Advantech.Cloud.TabFileTransfer
{
    /// <summary>
    /// Returns bool, so the controller can report whether the download request was accepted.
    /// </summary>
    public delegate bool EventHandler_TabFileTransfer_Download(FileTransferType filetransferType, FileSourceOption fileSourceOptions, string filePath, string fileServerIpAddr);
    /// <summary>
    /// The firmware is picked by its index in the list shown by RefreshOtaFwFileList, not by name.
    /// </summary>
    public delegate bool EventHandler_TabFileTransfer_EdgeHubDownload(int firmwareIndex, FileTransferType filetransferType);
    public delegate void EventHandler_TabFileTransfer_LocalFileServerSelected();
    public delegate void EventHandler_TabFileTransfer_EdgeHubBlobSelected(bool isFwDownload);
    public delegate void EventHandler_TabFileTransfer_CallParentToSwithToLogoutState();
    public delegate void EventHandler_TabFileTransfer_EdgeHubDeleteFile(int fileIndex);
    public delegate void EventHandler_TabFileTransfer_EdgeHubAddFile();

    /// <summary>
    /// The hundreds digit gives the stage (1 download, 2 start upgrade, 3 upgrade), the last digit
    /// 1 marks failure and 2 marks a finished download, and COTA codes add 1000 to the matching
    /// FOTA code. For example, 1301 is 301 plus 1000: a failed configuration upgrade.
    /// </summary>
    public enum EdgeHubOtaStatusCode
    {
        /***** FOTA ***************************************************/
        //Firmware related status
        FotaDownloadInProgress = 100,

        FotaStartUpgrade = 200,

        FotaUpgradeFinished = 300,

        FotaDownloadFailed = 101,
        FotaDownloadFinished = 102,
        FotaUpgradeFailed = 301,

        /***** COTA ***************************************************/
        //Configuration related status
        CotaDownloadInProgress = 1100,

        CotaStartUpgrade = 1200,

        CotaUpgradeFinished = 1300,

        CotaDownloadFailed = 1101,
        CotaDownloadFinished = 1102,
        CotaUpgradeFailed = 1301
    }

    /// <summary>
    /// Uses the same numbers as the FOTA codes, for example 301 for a failed upgrade, so values can
    /// be compared across the two enums by number.
    /// </summary>
    public enum AdamMqttOtaStatusCode
    {
        OtaDownloadInProgress = 100,
        OtaDownloadFailed = 101,
        OtaDownloadFinished = 102,
        OtaStartUpgrade = 200,
        OtaUpgradeFinished = 300,
        OtaUpgradeFailed = 301
    }

    public interface IFileTransferlView
    {
        event EventHandler_TabFileTransfer_Download ExecuteMqttDownload;
        event EventHandler_TabFileTransfer_EdgeHubDownload ExecuteEdgeHubDownload;
        event EventHandler_TabFileTransfer_LocalFileServerSelected LocalFileServerSelected;
        event EventHandler_TabFileTransfer_EdgeHubBlobSelected EdgeHubBlobSelected;
        event EventHandler_TabFileTransfer_CallParentToSwithToLogoutState CallParentToSwithToLogoutState;
        event EventHandler_TabFileTransfer_EdgeHubDeleteFile EdgeHubDeleteFile;
        event EventHandler_TabFileTransfer_EdgeHubAddFile EdgeHubAddFile;

        void CloseFormAndSwitchToLogoutState();
        void RefreshFileServerIp(object fileServerIpList);
        /// <summary>
        /// File titles, dates and descriptions arrive as three separate lists rather than as one
        /// record per file.
        /// </summary>
        void RefreshOtaFwFileList(List<string> titleList, List<string> dateList, List<string> descList);
        void SetFileServerIp(string fileServerIp);
        void ShowMessage(bool isError, string message);
    }
}
