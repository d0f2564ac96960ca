/*
 * Presenter that connects the group-update form's events to a ProcessController, which updates a
 * list of scheduled devices. On start it either resolves a download URL for MQTT (a local HTTPS
 * file server, a converted OneDrive link or a self-hosted link) or asks the EdgeHub server over
 * HTTP to notify the devices. It then queues one DeviceSpec per scheduled row and starts the
 * controller. The controller reports per-device progress, shown as colored rows, and completion,
 * which restores the form. EdgeHub firmware and configuration lists fetched in the file-selection
 * dialog are cached in fields, and the index the user picks is later used to look up an id in that
 * cache. An expired EdgeHub token logs out and switches the form to its logged-out state.
 */
using Advantech.AdamMqttClientHelper;
using Advantech.Cloud.CommonConfigForm.TabFirmware;
using Advantech.Cloud.CommonConfigForm.CloudGroupConfig;
using Advantech.EdgeHub.Library;
using Microsoft.Win32;
using Mqtt_managedClient;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using Binder = Microsoft.CSharp.RuntimeBinder.Binder;

namespace Advantech.Cloud.CloudGroupConfig
{
    /// <summary>
    /// Holds flags for each transfer kind together with a progress value, a DeviceSetting, a wait
    /// handle and an OTA status.
    /// </summary>
    public class UpdateProgress
    {
        public bool IsMqttUpdateX509 { get; set; }

        public bool IsMqttUpdataFW { get; set; }

        public bool IsMqttUpdataConfig { get; set; }

        public bool IsRestfulApiUpdataFw { get; set; }
        public int Progress { get; set; }

        public DeviceSetting SettingClinet { get; set; }

        public AutoResetEvent Signal { get; set; }

        public int otaStatus { get; set; }
    }

    /// <summary>
    /// Holds per-module join state, config file option, status text and device info; retryLimit
    /// always starts at 0.
    /// </summary>
    class ModuleItem
    {
        public int retryLimit;
        public bool isJoin;
        public int configFileOption;
        public string configStatus;
        public MqttDeviceInfo AdamInfo;
        public ModuleItem(bool isJoin, int configFileOption, string configStatus, MqttDeviceInfo adamInfo)
        {
            this.retryLimit = 0;
            this.configFileOption = configFileOption;
            this.isJoin = isJoin;
            this.configStatus = configStatus;
            this.AdamInfo = adamInfo;
        }
    }
    public class CloudGroupConfigPst : IDisposable
    {
        IFormCloudGroupConfig m_groupConfigView;
        private List<int> m_ListSchedule;
        private FileTransferType m_transferType;
        private HttpFileServer m_httpFileServer = null;
        EdgeHubLib m_edgeHubLib;
        private List<EdgeHubFirmwareInfo> m_edgeHubFirmwareInfo;
        private List<EdgeHubConfigurationFileInfo> m_edgeHubConfigFileInfo;

        List<string> m_localIpList;
        /// <summary>
        /// Event handlers are attached before the IP list and controller are set up. If
        /// GetLocalNetwork fails, m_localIpList stays null and null is what RefreshFileServerIp
        /// receives.
        /// </summary>
        public CloudGroupConfigPst(IFormCloudGroupConfig groupConfigView, bool isEdgeHub, EdgeHubLib edgeHubLib = null)
        {
            m_edgeHubLib = edgeHubLib;
            m_groupConfigView = groupConfigView;
            m_groupConfigView.OnDownloadWithMqttClick += ViewerOnDownloadWithMqtt;
            m_groupConfigView.OnDownloadWithEdgeHubClick += ViewerOnDownloadWithEdgeHub;
            m_groupConfigView.OnLocalFileServerSelected += ViewerOnLocalFileServerSelected;
            m_groupConfigView.OnShowEdgeHubFwListClicked += ViewerOnShowEdgeHubFwListClicked;
            if (Advantech.Adam.AdamSocket.GetLocalNetwork(out string[] ips))
            {
                m_localIpList = new List<string>();
                foreach (var ip in ips)
                {
                    m_localIpList.Add(ip);
                }
            }
            m_groupConfigView.RefreshFileServerIp(m_localIpList);

            // The controller reports each device's state through OnUpdateOTAProgress and the end
            // of a run through OnProcessFinished.
            m_processCtrl = new ProcessController(isEdgeHub, m_edgeHubLib);
            m_processCtrl.EvtUpdateOTAProgress += OnUpdateOTAProgress;
            m_processCtrl.EvtProcessFinished += OnProcessFinished;
        }
        /// <summary>
        /// When isStart is false, the running process is stopped. When it is true, devices are
        /// queued first and the server is notified next; the controller starts only if that
        /// notification succeeds.
        /// </summary>
        private void ViewerOnDownloadWithEdgeHub(bool isStart, FileTransferType fileTransferType, int fileIndex, List<int> listSchedule)
        {
            // preparing process
            if (isStart)
            {
                m_transferType = fileTransferType;
                m_ListSchedule = listSchedule;
                // EdgeHub runs pass no URLs and true as the last argument; the MQTT path passes
                // URLs and false.
                m_processCtrl.SetFileURL(null, null, null, true);

                // enqueue devices
                int[] targetDeviceIds = new int[m_ListSchedule.Count];
                // Device ids are collected in the same order as the queue, so targetDeviceIds[i]
                // belongs to the i-th scheduled row.
                for (int i = 0; i < m_ListSchedule.Count; i++)
                {
                    var spec = new ProcessController.DeviceSpec();
                    spec.deviceInfo = m_groupConfigView.GetDeviceInfo(m_ListSchedule[i]);
                    spec.fileTransferType = m_transferType;
                    m_processCtrl.DeviceQueue.Enqueue(spec);
                    targetDeviceIds[i] = spec.deviceInfo.EdgeHubDeviceId;
                }

                int upgradeTimeout = 0;
                var success = false;
                // Firmware uses timeout 0. Other types use 1000, and m_transferType is switched to
                // ConfigurationFileWithoutCloudAndNetworkSetting, which is sent as an int and also
                // passed to StartProcess. The specs already queued keep the type they were given.
                if (m_transferType == FileTransferType.Firmware)
                {
                    upgradeTimeout = 0;
                    // Yields "" when the firmware list has not been fetched or the index is
                    // outside it.
                    string firmwareId = GetEdgeHubFirmwareId(fileIndex);
                    success = m_edgeHubLib.HttpNotifyDeviceToUpgradeFw(targetDeviceIds, firmwareId, upgradeTimeout, out var errmsg);
                }
                else
                {
                    upgradeTimeout = 1000;
                    string fileId = GetEdgeHubCfgFileId(fileIndex);
                    m_transferType = FileTransferType.ConfigurationFileWithoutCloudAndNetworkSetting;
                    success = m_edgeHubLib.HttpNotifyDeviceToDownloadConfigurationFile(targetDeviceIds, fileId, upgradeTimeout, (int)m_transferType);
                }

                if (!success)
                {
                    // On an expired token the form is closed and the method returns without
                    // starting the controller.
                    if (m_edgeHubLib.IsTokenExpired())
                    {
                        m_edgeHubLib.Logout();
                        m_groupConfigView.ShowMessage(false, "Token expired, please login again!");
                        m_groupConfigView.CloseFormAndSwitchToLogoutState();
                        return;
                    }
                    else
                    {
                        // The error body is read as JSON and its "result" member is shown. If
                        // parsing or member access throws, the raw body prefixed with "error:" is
                        // shown instead.
                        var jResult = m_edgeHubLib.GetLastErrorContent();
                        string errMsg = "";
                        try
                        {
                            dynamic jres = JsonConvert.DeserializeObject(jResult);
                            errMsg = jres.result;
                        }
                        catch (Exception)
                        {
                            errMsg = ("error:" + jResult);
                        }
                        m_groupConfigView.ShowMessage(true, $"Failed to initiate the update process,{errMsg}");
                        return;
                    }
                }

                // start processing
                m_processCtrl.StartProcess(m_transferType);
                // change state of UI to processing
                m_groupConfigView.RefreshUserInterfaceState(true);
            }
            // canceling process
            else
            {
                // Stops the controller before restoring the idle UI state.
                m_processCtrl.StopProcess();
                m_groupConfigView.RefreshUserInterfaceState(false);
            }
        }

        /// <summary>
        /// Returns the _id at firmwareIndex in the cached list, which RefreshEdgeHubOtaFileList
        /// stores sorted newest release first. Returns "" if there is no EdgeHub library, no list
        /// or the index is out of range.
        /// </summary>
        private string GetEdgeHubFirmwareId(int firmwareIndex)
        {
            var uploadId = "";
            if (m_edgeHubLib != null)
            {
                if (m_edgeHubFirmwareInfo != null && firmwareIndex >= 0 && firmwareIndex < m_edgeHubFirmwareInfo.Count)
                {
                    var info = m_edgeHubFirmwareInfo[firmwareIndex];
                    uploadId = info._id;
                }
            }
            return uploadId;
        }

        /// <summary>
        /// Same lookup against the cached configuration list, which is filtered to the device's
        /// module name and sorted newest first; returns "" on the same conditions.
        /// </summary>
        private string GetEdgeHubCfgFileId(int cfgFileIndex)
        {
            var fileId = "";
            if (m_edgeHubLib != null)
            {
                if (m_edgeHubConfigFileInfo != null && cfgFileIndex >= 0 && cfgFileIndex < m_edgeHubConfigFileInfo.Count)
                {
                    var info = m_edgeHubConfigFileInfo[cfgFileIndex];
                    fileId = info._id;
                }
            }
            return fileId;
        }

        /// <summary>
        /// Opens the selection dialog modally, wired to the three list callbacks. After it closes,
        /// an expired token logs out, but the dialog's selected text and index are still passed to
        /// the view.
        /// </summary>
        private void ViewerOnShowEdgeHubFwListClicked(MqttDeviceInfo mqttDeviceInfo, FileTransferType fileTransferType)
        {
            if (m_edgeHubLib != null)
            {
                // launch form
                var formCouldConfigFileSelect = new FormCouldConfigFileSelect(mqttDeviceInfo, fileTransferType);
                formCouldConfigFileSelect.AddToEdgeHubOtaFileList += AddToEdgeHubOtaFileList;
                formCouldConfigFileSelect.RefreshEdgeHubOtaFileList += RefreshEdgeHubOtaFileList;
                formCouldConfigFileSelect.DeleteFromEdgeHubOtaFileList += DeleteFromEdgeHubOtaFileList;
                formCouldConfigFileSelect.ShowDialog();
                if (formCouldConfigFileSelect.IsTokenExpired)
                {
                    m_edgeHubLib.Logout();
                    m_groupConfigView.ShowMessage(false, "Token expired, please login again!");
                    m_groupConfigView.CloseFormAndSwitchToLogoutState();
                }

                var selectedFirmwareStr = formCouldConfigFileSelect.SelectedFirmwareStr;
                var selectedFileIndex = formCouldConfigFileSelect.SelectedFileIndex;
                m_groupConfigView.RefreshSelectedFw(selectedFirmwareStr, selectedFileIndex);
            }
        }

        /// <summary>
        /// Deletes by configuration-file index. A failure caused by token expiry is reported
        /// through the ref flag rather than a message, leaving the handling to the dialog.
        /// </summary>
        private bool DeleteFromEdgeHubOtaFileList(int fileIndex, ref bool isTokenExpired)
        {
            var success = false;
            if (m_edgeHubLib != null)
            {
                var fileId = GetEdgeHubCfgFileId(fileIndex);
                success = m_edgeHubLib.HttpDeleteConfigurationFile(fileId);
                if (!success)
                {
                    if (m_edgeHubLib.IsTokenExpired())
                    {
                        isTokenExpired = true;
                    }
                    else
                    {
                        m_groupConfigView.ShowMessage(true, "Upload file failed. Reason:" + m_edgeHubLib.GetLastErrorContent());
                    }
                }
            }
            return success;
        }

        /// <summary>
        /// Nothing is uploaded and false is returned when the dialog yields an empty file name. The
        /// file is sent Base64-encoded with the encoded length, so 3 bytes count as 4. Exceptions
        /// such as an unreadable path are shown as a message and return false. The dialog is
        /// disposed after either outcome.
        /// </summary>
        private bool AddToEdgeHubOtaFileList(MqttDeviceInfo mqttDeviceInfo, ref bool isTokenExpired)
        {
            // show file selection dialog
            var fcfa = new FormAddFile();
            fcfa.ShowDialog();

            // upload selected file and latest information to edgehub server
            // and then get list information back to display on UI
            var success = false;
            if (fcfa.FileName.Length != 0)
            {
                try
                {
                    var fileName = fcfa.FileName;
                    var fileBytes = File.ReadAllBytes(fcfa.FilePath);
                    var comments = fcfa.Description;
                    var fileData = System.Convert.ToBase64String(fileBytes);
                    if (m_edgeHubLib != null)
                    {
                        success = m_edgeHubLib.HttpUloadConfigureFileByUser(mqttDeviceInfo.DeviceName, fileName, fileData.Length, fileData, comments);
                        if (!success)
                        {
                            if (m_edgeHubLib.IsTokenExpired())
                            {
                                isTokenExpired = true;
                            }
                            else
                            {
                                m_groupConfigView.ShowMessage(true, "Upload file failed. Reason:" + m_edgeHubLib.GetLastErrorContent());
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    m_groupConfigView.ShowMessage(true, "Upload file failed.Err:" + ex.Message);
                    success = false;
                }
            }

            // dispose dialog
            fcfa.Dispose();
            fcfa = null;
            return success;
        }

        /// <summary>
        /// Fills three parallel lists (title, date, description) for the dialog and replaces the
        /// cached list that the index lookups use. An entry is shown only when its time parses as a
        /// DateTime; the time is shown in local time.
        /// </summary>
        private bool RefreshEdgeHubOtaFileList(MqttDeviceInfo mqttDeviceInfo, FileTransferType fileTransferType, out List<string> titleList, out List<string> dateList, out List<string> descList, ref bool isTokenExpired)
        {
            var success = false;
            titleList = null;
            dateList = null;
            descList = null;
            if (m_edgeHubLib != null)
            {
                titleList = new List<string>();
                dateList = new List<string>();
                descList = new List<string>();
                if (fileTransferType == FileTransferType.Firmware)
                {
                    success = m_edgeHubLib.HttpGetDeviceFirmwareList(mqttDeviceInfo.EdgeHubDeviceId, out m_edgeHubFirmwareInfo);
                    if (success)
                    {
                        // Sorted newest release first; GetEdgeHubFirmwareId indexes this same
                        // order.
                        m_edgeHubFirmwareInfo = m_edgeHubFirmwareInfo.OrderByDescending(info => info.releasetime).ToList(); //sort by time
                        foreach (var info in m_edgeHubFirmwareInfo)
                        {
                            if (DateTime.TryParse(info.releasetime.ToString(), out DateTime dtTime))
                            {
                                var releaseTime = dtTime.ToLocalTime();
                                titleList.Add(info.version + " " + info.state);
                                dateList.Add(releaseTime.ToString());
                                descList.Add(info.comments);
                            }
                        }
                    }
                }
                else
                {
                    success = m_edgeHubLib.HttpGetDeviceConfigurationList(mqttDeviceInfo.EdgeHubDeviceId, out m_edgeHubConfigFileInfo);
                    if (success)
                    {
                        // Keeps only files whose module equals this device's name, then sorts
                        // newest created first.
                        m_edgeHubConfigFileInfo = m_edgeHubConfigFileInfo.Where(info => info.module == mqttDeviceInfo.DeviceName).ToList();
                        m_edgeHubConfigFileInfo = m_edgeHubConfigFileInfo.OrderByDescending(info => info.createtime).ToList(); //sort by time
                        foreach (var info in m_edgeHubConfigFileInfo)
                        {
                            if (DateTime.TryParse(info.createtime.ToString(), out DateTime dtTime))
                            {
                                var updataTime = dtTime.ToLocalTime();
                                titleList.Add(info.filename);
                                dateList.Add(updataTime.ToString());
                                descList.Add(info.comments);
                            }
                        }
                    }
                }
            }
            else
            {
                if (m_edgeHubLib.IsTokenExpired())
                {
                    isTokenExpired = true;
                }
            }

            return success;
        }

        /// <summary>
        /// When a reset is needed, 25000 is passed to WaitForReset before the UI returns to its
        /// idle state.
        /// </summary>
        private void OnProcessFinished(bool needReset)
        {
            if (needReset)
                m_groupConfigView.WaitForReset(25000);
            m_groupConfigView.RefreshUserInterfaceState(false);
        }

        /// <summary>
        /// finished maps to LightGreen and failed to Red; every other state stays Yellow.
        /// </summary>
        private void OnUpdateOTAProgress(string mac, string statusMsg, ProcessController.otaState otaState)
        {
            var color = Color.Yellow;
            if (otaState == ProcessController.otaState.finished)
            {
                color = Color.LightGreen;
            }
            else if (otaState == ProcessController.otaState.failed)
            {
                color = Color.Red;
            }
            m_groupConfigView.ModifyUpdateingListItem(mac, statusMsg, color);
        }

        private void ViewerOnLocalFileServerSelected()
        {
            // The device IP at row 0 decides which local address is chosen; nothing changes if
            // that IP is "".
            var mechineIp = m_groupConfigView.GetIpAddressOfDevice(0); //all devices are in same subnet
            if (mechineIp != "")
            {
                HttpFileServer.GetHttpFileServerIpAddress(m_localIpList, mechineIp, out string serverIp);
                m_groupConfigView.SetFileServerIp(serverIp);
            }
        }

        #region Mqtt group udpate

        /// <summary>
        /// Stops the local HTTP file server if one is running, so its port is released.
        /// </summary>
        public void Dispose()
        {
            if (m_httpFileServer != null)
            {
                m_httpFileServer.Stop();
                m_httpFileServer = null;
            }
        }

        private ProcessController m_processCtrl;
        /// <summary>
        /// Status texts for the update list.
        /// </summary>
        public const string UpdateResultTimeout = "Time out";
        public const string UpdateResultFinish = "Finish";
        public const string UpdateResultPrepare = "Prepare";
        public const string UpdateResultReseting = "Reseting";
        public const string UpdateResultProcessing = "Processing";
        public const string UpdateResultFailed = "Failed";

        bool GetUrlFromFileServer(string filePath, string fileServerIpAddr, out string url, out string errMsg)
        {
            url = errMsg = "";
            //使用local file server
            if (!FileTransferHelper.CheckFileServerPortSetting(FileTransferHelper.HttpFileServerPort))
            {
                if (MessageBox.Show($"The Http file server port {FileTransferHelper.HttpFileServerPort} is not enabled, would you like to enable it? " +
                                    "you can disable it through Manual>>Setup>>Cloud I/O File Server Port setting", "Information",
                                     MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    //enable 
                    if (!FileTransferHelper.EnableFileServerPortSetting())
                    {
                        errMsg = "Failed to enable file server port";
                        return false;
                    }
                }
                else
                {
                    errMsg = "File server port is not enabled.";
                    return false;
                }
            }

            if (m_httpFileServer != null)
            {
                m_httpFileServer.Stop();
                m_httpFileServer = null;
            }
            m_httpFileServer = new HttpFileServer(fileServerIpAddr, FileTransferHelper.HttpFileServerPort);
            m_httpFileServer.AddFile(filePath);
            var fileName = Path.GetFileName(filePath);
            url = $"https://{fileServerIpAddr}:{FileTransferHelper.HttpFileServerPort}/{fileName}";
            return true;
        }

        /// <summary>
        /// resultUrl starts as fileLocation. LocalFileServer builds a served URL. OneDriver checks
        /// the URL prefix before converting the link. SlefHosted is converted through the same
        /// OneDrive routine. Any other option leaves isOk false and shows an empty message.
        /// </summary>
        private void ViewerOnDownloadWithMqtt(bool isStart, string fileLocation, FileTransferType type, FileSourceOption option, string fileServerIpAddr, List<int> listSchedule)
        {
            string tlsUrl = "";
            string fwStorageUrl = "";
            string cfgFileUrl = "";

            string resultUrl = fileLocation;

            // preparing process
            if (isStart)
            {
                m_transferType = type;
                m_ListSchedule = listSchedule;
                //check file source option
                bool isOk = false;
                string errMsg = "";
                switch (option)
                {
                    case FileSourceOption.LocalFileServer:
                        isOk = GetUrlFromFileServer(fileLocation, fileServerIpAddr, out resultUrl, out errMsg);
                        break;
                    case FileSourceOption.OneDriver:
                        isOk = FileTransferHelper.CheckUrlPrefix(resultUrl, out errMsg);
                        if (isOk)
                            isOk = FileTransferHelper.GetUrlFromOneDriver(fileLocation, out resultUrl, out errMsg);   //轉換後的OneDriver url
                        else break;                                                                                 //原本的OneDriver url 失效
                        break;
                    case FileSourceOption.SlefHosted:
                        resultUrl = fileLocation;
                        isOk = FileTransferHelper.GetUrlFromOneDriver(fileLocation, out resultUrl, out errMsg);  //轉換為download 連結
                        break;
                }

                if (!isOk)
                {
                    m_groupConfigView.ShowMessage(true, errMsg);
                    return;
                }
                // Only the URL that matches the transfer type is filled; the other two stay "".
                if (m_transferType == FileTransferType.Firmware)                             // firmware
                    fwStorageUrl = resultUrl;
                else if (m_transferType == FileTransferType.TlsCertificate)                  // tls
                    tlsUrl = resultUrl;
                else                                                                         // config
                    cfgFileUrl = resultUrl;
                // False marks the MQTT path; the EdgeHub path passes null URLs with true.
                m_processCtrl.SetFileURL(tlsUrl, fwStorageUrl, cfgFileUrl, false);

                // enqueue devices
                for (int i = 0; i < m_ListSchedule.Count; i++)
                {
                    // For ConfigurationFile, each row's own config option from the view is cast to
                    // FileTransferType, so devices in one run can get different variants; other
                    // types use the common type.
                    var spec = new ProcessController.DeviceSpec();
                    spec.deviceInfo = m_groupConfigView.GetDeviceInfo(m_ListSchedule[i]);
                    if (m_transferType == FileTransferType.ConfigurationFile)
                        spec.fileTransferType = (FileTransferType)m_groupConfigView.GetConfigFileOption(m_ListSchedule[i]);
                    else
                        spec.fileTransferType = m_transferType;
                    m_processCtrl.DeviceQueue.Enqueue(spec);
                }

                // start processing
                m_processCtrl.StartProcess(m_transferType);
                // change state of UI to processing
                m_groupConfigView.RefreshUserInterfaceState(true);
            }
            // canceling process
            else
            {
                // Stops the controller before restoring the idle UI state.
                m_processCtrl.StopProcess();
                m_groupConfigView.RefreshUserInterfaceState(false);
            }
        }

        /// <summary>
        /// Shows the group-configuration form through the view.
        /// </summary>
        public void ShowDialog()
        {
            m_groupConfigView.ShowConfigDialog();
        }
        #endregion
    }
}
