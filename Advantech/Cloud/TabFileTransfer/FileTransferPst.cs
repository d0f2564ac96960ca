/*
 * Lets the user push firmware, configuration files or TLS certificates to one device, either by
 * publishing an OTA command over MQTT or by asking a cloud hub (m_edgeHubLib) to notify the
 * device. The constructor subscribes to the view's events, so each handler runs when the view
 * raises it. MQTT transfers validate the file, take a URL from the chosen source, publish a JSON
 * command and wait for an ack. Hub transfers index into cached firmware and config lists that the
 * refresh handler fills. Both paths then show a modal progress form, which UpdateOtaStatus feeds
 * while it is open.
 */
using Advantech.Adam;
using Advantech.AdamForm;
using Advantech.AdamMqttClientHelper;
using Advantech.Cloud.CommonConfigForm.TabFirmware;
using EdgeHubJsonOtaAck = Advantech.Cloud.MqttPayload.EdgeHubJsonOtaAck;
using Advantech.Common;
using Advantech.EdgeHub.Library;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Advantech.Cloud.TabFileTransfer
{
    /// <summary>
    /// Presenter class of TabFileTransfer, obtains model and sends it to the view.
    /// </summary>
    internal class FileTransferPst
    {
        /// <summary>
        /// Prefix of the configuration id sent with each MQTT download; the running m_cfgId counter
        /// is appended to it.
        /// </summary>
        private static string CfgIdPrefix = "Download";
        #region Private Variables
        private IFileTransferlView m_fileTransferView;
        private MqttDeviceInfo m_deviceInfo;
        /// <summary>
        /// Counter for configuration ids; it starts at 0 and goes up by one on each MQTT download
        /// attempt, whether or not the download succeeds.
        /// </summary>
        private int m_cfgId;
        private bool m_isEdgeHub;
        /// <summary>
        /// Holds the local file server from the moment a URL is built until the download dialog
        /// closes; View_OnMqttDownload then stops it and sets it back to null.
        /// </summary>
        private HttpFileServer m_httpFileServer;
        private string m_mqttBrokerIp;
        /// <summary>
        /// Non-null only while a progress dialog is shown modally, so UpdateOtaStatus forwards
        /// status only during a transfer and ignores it at any other time.
        /// </summary>
        private FormFwDlProgress m_formFwDlProgress;
        /// <summary>
        /// Local addresses used to offer and pick the file server IP; left null when the network
        /// lookup fails.
        /// </summary>
        private List<string> m_localIpList;
        private EdgeHubLib m_edgeHubLib;
        /// <summary>
        /// Firmware list from the last refresh, sorted newest first; the view's row index is used
        /// directly as an index into this list.
        /// </summary>
        private List<EdgeHubFirmwareInfo> m_edgeHubFirmwareInfo;
        /// <summary>
        /// Configuration files from the last refresh, filtered to this device's module and sorted
        /// newest first; delete and download use view row indices into this list.
        /// </summary>
        private List<EdgeHubConfigurationFileInfo> m_edgeHubConfigFileInfo;
        #endregion

        #region Public Events
        /// <summary>
        /// Request publishing a message.
        /// </summary>
        public event EventHandler_PublishMsg PublishMsg;
        #endregion

        #region Public Methods
        /// <summary>
        /// Constructor of the class
        /// </summary>
        /// <param name="fileTransferView">view interface</param>
        /// <param name="deviceInfo"></param>
        /// <param name="mqttBrokerIp"></param>
        /// <param name="isEdgeHub"></param>
        /// <param name="edgeHubLib"></param>
        public FileTransferPst(IFileTransferlView fileTransferView, MqttDeviceInfo deviceInfo, string mqttBrokerIp, bool isEdgeHub, EdgeHubLib edgeHubLib)
        {
            //initial data of the class
            this.m_edgeHubLib = edgeHubLib;
            // The counter starts at zero, so the first MQTT download uses id "Download0".
            this.m_deviceInfo = deviceInfo;
            this.m_mqttBrokerIp = mqttBrokerIp;
            this.m_cfgId = 0;
            this.m_fileTransferView = fileTransferView;
            this.m_isEdgeHub = isEdgeHub;
            string[] localIpAddrs;
            // The list is built only when the lookup succeeds; otherwise m_localIpList stays null,
            // and that null is what the view and the server-IP lookup receive.
            if (AdamSocket.GetLocalNetwork(out localIpAddrs))
            {
                this.m_localIpList = new List<string>();
                foreach (string ip in localIpAddrs)
                {
                    this.m_localIpList.Add(ip);
                }
            }
            this.m_fileTransferView.RefreshFileServerIp(m_localIpList);

            //binding events
            fileTransferView.ExecuteMqttDownload += new EventHandler_TabFileTransfer_Download(View_OnMqttDownload);
            // Each view event maps to one handler below; these handlers run on whatever thread the
            // view raises its events on.
            fileTransferView.ExecuteEdgeHubDownload += new EventHandler_TabFileTransfer_EdgeHubDownload(View_OnEdgeHubDownload);
            fileTransferView.LocalFileServerSelected += new EventHandler_TabFileTransfer_LocalFileServerSelected(View_OnLocalFileServerSelected);
            fileTransferView.EdgeHubBlobSelected += new EventHandler_TabFileTransfer_EdgeHubBlobSelected(View_OnRefreshEdgeHubFwList);
            fileTransferView.EdgeHubDeleteFile += new EventHandler_TabFileTransfer_EdgeHubDeleteFile(View_OnEdgeHubDeleteFile);
            fileTransferView.EdgeHubAddFile += new EventHandler_TabFileTransfer_EdgeHubAddFile(View_OnEdgeHubAddConfigFile);
        }

        /// <summary>
        /// Opens the add-file dialog, reads the chosen file, encodes it as Base64 and uploads it
        /// with its name and description under the device name. On success it reloads the
        /// configuration list so the new file shows up.
        /// </summary>
        private void View_OnEdgeHubAddConfigFile()
        {
            FormAddFile dlgFile = new FormAddFile();
            dlgFile.ShowDialog();
            // An empty file name means the user cancelled or chose nothing, so the upload is
            // skipped but the dialog is still disposed.
            if (dlgFile.FileName.Length > 0)
            {
                try
                {
                    string fileName = dlgFile.FileName;
                    byte[] config = File.ReadAllBytes(dlgFile.FilePath);
                    string description = dlgFile.Description;
                    // The file travels as Base64 text, and its length argument is the encoded
                    // length, not the byte count; for example, 3 raw bytes give 4 characters.
                    string data = Convert.ToBase64String(config);
                    if (m_edgeHubLib != null)
                    {
                        // When m_edgeHubLib is null, nothing is uploaded and no message is shown.
                        if (m_edgeHubLib.HttpUloadConfigureFileByUser(m_deviceInfo.DeviceName, fileName, data.Length, data, description))
                        {
                            m_fileTransferView.ShowMessage(false, "Upload file successfully.");
                            // Passing false reloads the configuration list rather than the
                            // firmware list.
                            this.View_OnRefreshEdgeHubFwList(false);
                        }
                        else
                        {
                            // A failed call with an expired token logs out and switches the view
                            // to its logged-out state instead of only reporting an error.
                            if(m_edgeHubLib.IsTokenExpired())
                            {
                                m_edgeHubLib.Logout();
                                m_fileTransferView.ShowMessage(true, "Token expired, please login again!");
                                m_fileTransferView.CloseFormAndSwitchToLogoutState();
                            }
                            else
                            {
                                // Any other failure shows the library's last error text.
                                m_fileTransferView.ShowMessage(true, "Upload file failed. Reason:" + m_edgeHubLib.GetLastErrorContent());
                            }
                        }
                    }
                }
                catch (Exception ee)
                {
                    // Read or encode errors, such as a missing or locked file, end up here.
                    m_fileTransferView.ShowMessage(true, "Upload file failed.Err:" + ee.Message);
                }
            }

            // Disposed on every path after ShowDialog returns, because a modal form is not
            // disposed when it closes.
            dlgFile.Dispose();
            dlgFile = null;
        }

        /// <summary>
        /// Deletes the configuration file at the given row of the cached list by its id, then
        /// reloads the configuration list.
        /// </summary>
        private void View_OnEdgeHubDeleteFile(int fileIndex)
        {
            bool bSuccess = false;
            // An index outside the cached list, or a list that was never loaded, counts as a
            // failure and reaches the error branch below.
            if (m_edgeHubLib != null && m_edgeHubConfigFileInfo != null && fileIndex >= 0 && fileIndex < m_edgeHubConfigFileInfo.Count)
            {
                EdgeHubConfigurationFileInfo info = m_edgeHubConfigFileInfo[fileIndex];
                bSuccess = m_edgeHubLib.HttpDeleteConfigurationFile(info._id);
                if (bSuccess)
                {
                    m_fileTransferView.ShowMessage(false, "Delete file successfully.");
                    this.View_OnRefreshEdgeHubFwList(false);
                }
            }
            // The same token-expiry check as the other handlers decides between logging out and
            // showing a plain error.
            if (!bSuccess)
            {
                if (m_edgeHubLib.IsTokenExpired())
                {
                    m_edgeHubLib.Logout();
                    m_fileTransferView.ShowMessage(false, "Token expired, please login again!");
                    m_fileTransferView.CloseFormAndSwitchToLogoutState();
                }
                else
                    m_fileTransferView.ShowMessage(true, "Failed to delete file.");
            }
        }

        /// <summary>
        /// Asks the hub to notify this single device to fetch either a firmware image or a
        /// configuration file, picked by the view's row index. On success it blocks on a modal
        /// progress dialog and returns true; otherwise it reports and returns false.
        /// </summary>
        private bool View_OnEdgeHubDownload(int fileIndex, FileTransferType fileTransferType)
        {
            bool bSuccess = false;
            if (m_edgeHubLib != null)
            {
                if (fileTransferType == FileTransferType.Firmware)
                {
                    if (m_edgeHubFirmwareInfo != null && fileIndex >= 0 && fileIndex < m_edgeHubFirmwareInfo.Count)
                    {
                        // errorCode is passed by value and is not read afterwards.
                        int errorCode = 0;
                        string[] succDids;
                        EdgeHubFirmwareInfo info = m_edgeHubFirmwareInfo[fileIndex];
                        // The notify calls take an array of device ids; here it holds only this
                        // device.
                        int[] dids = { m_deviceInfo.EdgeHubDeviceId };
                        bSuccess = m_edgeHubLib.HttpNotifyDeviceToUpgradeFw(dids, info._id, errorCode, out succDids);
                        if (bSuccess)
                        {
                            // The progress form's timeout depends only on the transfer type.
                            int timeout = FileTransferHelper.GetMaxTimeout(fileTransferType);
                            m_formFwDlProgress = new FormFwDlProgress(timeout, m_isEdgeHub, fileTransferType);
                            m_formFwDlProgress.ShowDialog();
                            m_formFwDlProgress.Dispose();
                            m_formFwDlProgress = null;
                        }
                    }
                }
                else
                {
                    if (m_edgeHubConfigFileInfo != null && fileIndex >= 0 && fileIndex < m_edgeHubConfigFileInfo.Count)
                    {
                        // Fixed retry count and interval passed through to the hub call for
                        // configuration downloads.
                        int retryTimes = 1000;
                        int retryInterval = 19;
                        EdgeHubConfigurationFileInfo info = m_edgeHubConfigFileInfo[fileIndex];
                        int[] dids = { m_deviceInfo.EdgeHubDeviceId };
                        bSuccess = m_edgeHubLib.HttpNotifyDeviceToDownloadConfigurationFile(dids, info._id, retryTimes, retryInterval);
                        if (bSuccess)
                        {
                            int timeout = FileTransferHelper.GetMaxTimeout(fileTransferType);
                            m_formFwDlProgress = new FormFwDlProgress(timeout, m_isEdgeHub, fileTransferType);
                            m_formFwDlProgress.ShowDialog();
                            m_formFwDlProgress.Dispose();
                            m_formFwDlProgress = null;
                        }
                    }
                }
            }
            // Any failure, including a bad index, gets the shared token-expiry handling or a
            // generic start-failure message.
            if (!bSuccess)
            {
                if (m_edgeHubLib.IsTokenExpired())
                {
                    m_edgeHubLib.Logout();
                    m_fileTransferView.ShowMessage(false, "Token expired, please login again!");
                    m_fileTransferView.CloseFormAndSwitchToLogoutState();
                }
                else
                    m_fileTransferView.ShowMessage(true, "Failed to start downloading file.");
            }
            return bSuccess;
        }

        /// <summary>
        /// Reloads either the firmware list (true) or the configuration list (false) for this
        /// device from the hub, caches it sorted newest first, and sends name, local time and
        /// comment columns to the view.
        /// </summary>
        private void View_OnRefreshEdgeHubFwList(bool isFwDownload)
        {
            if (m_edgeHubLib != null)
            {
                bool bSuccess = false;
                List<string> fileName = new List<string>();
                List<string> dateTime = new List<string>();
                List<string> description=new List<string>();
                if (isFwDownload)
                {
                    // The out parameter replaces the cached list directly, even before the result
                    // is checked.
                    bSuccess = m_edgeHubLib.HttpGetDeviceFirmwareList(m_deviceInfo.EdgeHubDeviceId, out m_edgeHubFirmwareInfo);
                    if( bSuccess )
                    {
                        //order the firmware files by release time in descending order
                        m_edgeHubFirmwareInfo = m_edgeHubFirmwareInfo.OrderByDescending(info => info.releasetime).ToList();
                        // Rows whose time text does not parse are left out of the view but stay in
                        // the cached list.
                        foreach (EdgeHubFirmwareInfo info in m_edgeHubFirmwareInfo)
                        {
                            // The time is turned to text and parsed again, then shown in local
                            // time.
                            if (DateTime.TryParse(info.releasetime.ToString(), out DateTime dt))
                            {
                                DateTime localDateTime = dt.ToLocalTime();
                                fileName.Add(info.version + " " + info.state);
                                dateTime.Add(localDateTime.ToString());
                                description.Add(info.comments);
                            }
                        }
                        m_fileTransferView.RefreshOtaFwFileList(fileName, dateTime, description);
                    }
                }
                else
                {
                    // After loading, only entries whose module equals the device name are kept, so
                    // other modules' files are neither shown nor indexable.
                    bSuccess = m_edgeHubLib.HttpGetDeviceConfigurationList(m_deviceInfo.EdgeHubDeviceId, out m_edgeHubConfigFileInfo);
                    if( bSuccess )
                    {
                        //keep only the configuration files whose module is equal to device name
                        m_edgeHubConfigFileInfo = m_edgeHubConfigFileInfo.Where(info => info.module == m_deviceInfo.DeviceName).ToList();

                        //order the configuration files by creation time in descending order
                        m_edgeHubConfigFileInfo = m_edgeHubConfigFileInfo.OrderByDescending(info => info.createtime).ToList();
                        // Each row shows the stored file name, its creation time in local time,
                        // and the comment.
                        foreach (EdgeHubConfigurationFileInfo info in m_edgeHubConfigFileInfo)
                        {
                            if (DateTime.TryParse(info.createtime.ToString(), out DateTime dtutc))
                            {
                                DateTime localDts = dtutc.ToLocalTime();
                                fileName.Add(info.filename);
                                dateTime.Add(localDts.ToString());
                                description.Add(info.comments);
                            }
                        }
                        m_fileTransferView.RefreshOtaFwFileList(fileName, dateTime, description);
                    }
                }
                // The same failure message is shown whichever list was requested.
                if (!bSuccess)
                {
                    if (m_edgeHubLib.IsTokenExpired())
                    {
                        m_edgeHubLib.Logout();
                        m_fileTransferView.ShowMessage(false, "Token expired, please login again!");
                        m_fileTransferView.CloseFormAndSwitchToLogoutState();
                    }
                    else
                        m_fileTransferView.ShowMessage(true, "Failed to get firmware list from EdgeHub");
                }
            }
        }

        //local http file server
        private void View_OnLocalFileServerSelected()
        {
            // Fills in the server IP field when the local file server source is picked.
            string szServerIpAddress;
            MqttDeviceInfo deviceInfo = m_deviceInfo;
            // Chooses one of the local addresses for the device's IP address; the chosen text is
            // passed to the view as it is.
            HttpFileServer.GetHttpFileServerIpAddress(m_localIpList, deviceInfo.IpAddress, out szServerIpAddress);
            this.m_fileTransferView.SetFileServerIp(szServerIpAddress);
        }

        /// <summary>
        /// publish a message.
        /// </summary>
        /// <param name="jsonString">contents to publish</param>
        /// <param name="devMac">Mac address</param>
        /// <param name="cfgId">configurationId</param>
        /// <param name="ackMessage">ackMessage</param>
        /// <returns>true if success, otherwise false</returns>
        private bool PublishMessage(string jsonString, string devMac, string cfgId, out byte[] ackMessage)
        {
            // Publishes on the device's OTA topic through the PublishMsg subscriber, which also
            // returns the ack bytes. Without a subscriber, or when publishing fails, it returns
            // false with an empty ack so callers can always read the buffer.
            if (this.PublishMsg != null)
            {
                // The topic embeds the device MAC, so each device has its own OTA topic.
                string topic = string.Format("Advantech/{0}/ota", devMac);
                if (this.PublishMsg.Invoke(topic, jsonString, cfgId, out ackMessage))
                {
                    return true;
                }
            }
            // Only reached on failure; an empty array keeps the out parameter set.
            ackMessage = new byte[0];
            return false;
        }

        /// <summary>
        /// Warpper function to start to download firmware.
        /// </summary>
        /// <param name="jsonStr"></param>
        /// <param name="cfgId"></param>
        /// <param name="devMac"></param>
        /// <param name="isEdgeHub"></param>
        /// <param name="fileTransferType"></param>
        /// <returns>if success return true ,otherwise return false</returns>
        private bool StartDownloadFw(string jsonStr, string cfgId, string devMac, bool isEdgeHub, FileTransferType fileTransferType)
        {
            // Publishes the command and decodes the UTF-8 JSON ack; the start counts as successful
            // only when the ack status matches the value expected for this mode and type.
            byte[] ackMessage;
            if (this.PublishMessage(jsonStr, devMac, cfgId, out ackMessage))
            {
                if (isEdgeHub)
                {
                    EdgeHubJsonOtaAck ack = JsonConvert.DeserializeObject<EdgeHubJsonOtaAck>(Encoding.UTF8.GetString(ackMessage, 0, ackMessage.Length));
                    // Hub-format acks are compared as text with "2" for firmware and "1002" for
                    // every other type.
                    int ackstatus = fileTransferType == FileTransferType.Firmware ? 2 : 1002;
                    if (ack.ackstatus == ackstatus.ToString())
                        return true;
                }
                else
                {
                    var ack = JsonConvert.DeserializeObject<JsonOtaAck>(Encoding.UTF8.GetString(ackMessage, 0, ackMessage.Length));
                    // Non-hub acks must carry status "1", compared as a string.
                    if (ack.ackstatus == 1.ToString())
                        return true;
                }
            }

            return false;
        }

        //check file extension by filetransfertype
        private bool VerifyFileExtension(FileTransferType filetransferType, string filePath)
        {
            // Checks the file's extension for the transfer type and, for firmware and
            // configuration files, also checks the content against the connected device. It shows
            // its own message and returns false on any mismatch; types without a case pass.
            try
            {
                FileInfo fileInfo = new FileInfo(filePath);
                switch (filetransferType)
                {
                    case FileTransferType.Firmware:
                        // Extension checks ignore case, so ".BIN" is accepted as ".bin".
                        if ((fileInfo.Extension.ToLower() != ".bin") && (fileInfo.Extension.ToLower() != ".hex"))
                        {
                            m_fileTransferView.ShowMessage(false, "Please select a firmware file (*.bin | *.hex) to download!");
                            return false;
                        }
                        else
                        {                            
                            string szError;
                            try
                            {
                                // Content errors, including exceptions thrown inside VerifyFwFile,
                                // become messages here rather than crashing the caller.
                                if (!this.VerifyFwFile(true, filePath, out szError))
                                {
                                    m_fileTransferView.ShowMessage(false, szError);
                                    return false;
                                }
                            }
                            catch
                            {
                                m_fileTransferView.ShowMessage(false, "The firmware file is invalid!");
                                return false;
                            }
                        }
                        break;

                    case FileTransferType.ConfigurationFileWithoutCloudAndNetworkSetting:
                        if (fileInfo.Extension.ToLower() != ".cfg")
                        {
                            m_fileTransferView.ShowMessage(false, "Please select a configuration file (*cfg) to setting!");
                            return false;
                        }
                        else
                        {
                            // The device type comes from the profile id starting at character 5.
                            Adam6000Type type = UtClass.GetAdam6000Type(this.m_deviceInfo.Profile.Id.Substring(5));
                            // One type value is remapped to another before the comparison, so that
                            // device accepts files of the remapped type.
                            if (type == (Adam6000Type)16024) type = (Adam6000Type)6024;
                            if (!this.VerifyConfigFile(type, filePath))
                            {
                                m_fileTransferView.ShowMessage(false, "The configuration file is invalid!");
                                return false;
                            }
                        }
                        break;

                    case FileTransferType.TlsCertificate:
                        // Certificates are checked by extension only.
                        if ((fileInfo.Extension.ToLower() != ".crt") && (fileInfo.Extension.ToLower() != ".pem") && (fileInfo.Extension.ToLower() != ".der"))
                        {
                            m_fileTransferView.ShowMessage(false, "Please select a Crt/Pem/Der file (*.crt/*.pem/*.der) to download!");
                            return false;
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (ArgumentException)
            {
                // FileInfo throws ArgumentException for an empty path or one with invalid
                // characters.
                m_fileTransferView.ShowMessage(false, "Invalid file path!");
                return false;
            }

            return true;
        }

        //mqtt method for downloading file to the target device
        private bool SendDownloadCommand(string fileUrl, FileTransferType filetransferType)
        {
            // Builds the MQTT transfer command with a fresh configuration id and a fixed file
            // index of 1, publishes it, and on an accepted ack blocks on the progress dialog until
            // it closes.
            int fileIndex = 1;
            // For example, with m_cfgId at 3 the id is "Download3" and the counter becomes 4, even
            // if publishing then fails.
            string cfgId = String.Format("{0}{1}", CfgIdPrefix, m_cfgId);
            m_cfgId += 1;
            MqttDeviceInfo deviceInfo = m_deviceInfo;
            string jsonStr = FileTransferHelper.SetupFileTransferJsonObj(filetransferType, fileUrl, fileIndex, cfgId, m_isEdgeHub);
            bool isStartSuccess = this.StartDownloadFw(jsonStr, cfgId, deviceInfo.MacId, m_isEdgeHub, filetransferType);
            if (isStartSuccess)
            {
                int timeout = FileTransferHelper.GetMaxTimeout(filetransferType);
                // m_formFwDlProgress is set before ShowDialog and cleared after it, which marks
                // the window in which UpdateOtaStatus has a target.
                m_formFwDlProgress = new FormFwDlProgress(timeout, m_isEdgeHub, filetransferType);
                m_formFwDlProgress.ShowDialog();
                m_formFwDlProgress.Dispose();
                m_formFwDlProgress = null;
                return isStartSuccess;
            }
            else
            {
                m_fileTransferView.ShowMessage(true, "Failed to start downloading firmware.");
                return isStartSuccess;
            }
        }

        //get url from file server
        private bool GetUrlFromFileServer(FileTransferType filetransferType, string filePath, string fileServerIpAddr, out string url, out string errMsg)
        {
            // Validates the file, makes sure the file server port is enabled (asking the user when
            // it is not), then serves the file and builds its URL from IP, port and file name.
            // Both out values are empty strings unless set on a path below.
            url = errMsg = "";
            //Verify file extension
            if (!this.VerifyFileExtension(filetransferType, filePath))
            {
                return false;
            }
            else
            {
                int port = FileTransferHelper.HttpFileServerPort;
                //chcek file server port setting
                if (!FileTransferHelper.CheckFileServerPortSetting(port))
                {
                    // Declining, or failing to enable the port, returns false with errMsg set, so
                    // the caller shows that text.
                    DialogResult diaRslt = MessageBox.Show(string.Format("The Http file server port {0} is not enabled, would you like to enable it? you can disable it through Manual>>Setup>>Cloud I/O File Server Port setting", port), "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (diaRslt == DialogResult.Yes)
                    {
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

                // The server stays in the field so it keeps serving while the device downloads;
                // the caller stops it afterwards.
                m_httpFileServer = new HttpFileServer(fileServerIpAddr, port);
                m_httpFileServer.AddFile(filePath);
                string fileName = Path.GetFileName(filePath);
                url = string.Format("https://{0}:{1}/{2}", fileServerIpAddr, port, fileName);
                return true;
            }
        }

        //Mqtt download
        private bool View_OnMqttDownload(FileTransferType filetransferType, FileSourceOption fileSourceOption, string fileLocation, string fileServerIpAddr)
        {
            // Turns the chosen file source into a URL, shows errMsg and stops if that fails,
            // otherwise sends the MQTT command and waits for the dialog. Afterwards it stops any
            // file server started for this transfer.
            bool bSuccess = false;
            string url = "";
            string errMsg = "";
            switch (fileSourceOption)
            {
                case FileSourceOption.LocalFileServer:
                    bSuccess = GetUrlFromFileServer(filetransferType, fileLocation, fileServerIpAddr, out url, out errMsg);
                    break;
                case FileSourceOption.OneDriver:
                    // The link prefix is checked before the link is converted into a download URL.
                    bSuccess = FileTransferHelper.CheckUrlPrefix(fileLocation,out errMsg);
                    if (bSuccess)
                    {
                        bSuccess = FileTransferHelper.GetUrlFromOneDriver(fileLocation, out url, out errMsg);
                    }
                    break;
                case FileSourceOption.BaiduCloud:
                    bSuccess = true;
                    break;
                // A self-hosted location is used unchanged as the URL once its prefix passes the
                // check.
                case FileSourceOption.SlefHosted:
                    url = fileLocation;
                    bSuccess = FileTransferHelper.CheckUrlPrefix(url, out errMsg);
                    break;
                default:
                    break;
            }
            // An unknown source leaves bSuccess false and errMsg empty, so an empty message is
            // shown.
            if (!bSuccess)
            {
                m_fileTransferView.ShowMessage(true, errMsg);
                return false;
            }

            bSuccess = SendDownloadCommand(url, filetransferType);
            // The stop runs only after SendDownloadCommand returns, which is after its modal
            // dialog closes, so the device can fetch the file while progress is shown.
            if (m_httpFileServer != null)
            {
                m_httpFileServer.Stop();
                m_httpFileServer = null;
            }

            return bSuccess;
        }

        #region ota
        //update OTA status in progress bar form
        public void UpdateOtaStatus(JsonOtaCfg otaCfg)
        {
            // Status that arrives when no transfer dialog is open is dropped.
            if (this.m_formFwDlProgress != null)
            {
                this.m_formFwDlProgress.RefreshStatus(otaCfg.progress, otaCfg.otastatus, otaCfg.error);
            }
        }
        #endregion

        #region enable/disable
        /// <summary>
        /// Devices with no analog inputs or outputs accept firmware whose embedded text contains
        /// "6000D"; all other devices need "6000A".
        /// </summary>
        private bool VerifyFwFileAdam6000(string strHideInfo, int iAiTotal, int iAoTotal)
        {
            if (iAiTotal == 0 && iAoTotal == 0)
            {
                if (strHideInfo.Contains("6000D"))
                    return true;
            }
            else
            {
                if (strHideInfo.Contains("6000A"))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Verify HiFile
        /// </summary>
        /// <param name="a6type"></param>
        /// <param name="filePath">binary file path</param>
        /// <returns></returns>
        private bool VerifyConfigFile(Adam6000Type a6type, string filePath)
        {
            // Accepts a configuration file only if it is longer than 128 bytes, its type bytes
            // match the device type, and its leading two bytes equal a CRC16 of the rest.
            int iFileSize;
            bool bRslt = false;
            byte[] btAdamCfgData = null;
            byte[] btCrcData = null;

            try
            {
                string szFileName = filePath.ToString().Trim();
                FileInfo fInfo = new FileInfo(szFileName);
                iFileSize = Convert.ToInt32(fInfo.Length);
                FileStream fsSorce = new FileStream(szFileName, FileMode.Open, FileAccess.Read);
                BinaryReader bBinRead = new BinaryReader(fsSorce);
                btAdamCfgData = bBinRead.ReadBytes(iFileSize);

                bBinRead.Close();
                fsSorce.Close();
            }
            catch
            {
                return bRslt;
            }

            // This length check also guarantees that bytes 13 to 16 exist before they are read.
            if ((btAdamCfgData == null) || (btAdamCfgData.Length <= 128)) return bRslt;

            // The file's type is decoded from the four bytes at offsets 13 to 16.
            Adam6000Type fileType = UtClass.GetAdam6000Type(btAdamCfgData[13], btAdamCfgData[14], btAdamCfgData[15], btAdamCfgData[16]);
            // As with the remap in VerifyFileExtension, one device type value is mapped to another
            // before comparing with the file.
            if (a6type == (Adam6000Type)16018) a6type = (Adam6000Type)6018;
            if (fileType != a6type)
            {
                return bRslt;
            }

            // The checksum covers every byte from offset 2 to the end; for a 200-byte file that is
            // 198 bytes, and its result must equal bytes 0 and 1 in that order.
            btCrcData = new byte[btAdamCfgData.Length - 2];
            System.Array.Copy(btAdamCfgData, 2, btCrcData, 0, btCrcData.Length);
            byte[] ptrCRCResult;
            Tool.CRC16(btCrcData, btCrcData.Length, out ptrCRCResult);
            if ((ptrCRCResult[0] != btAdamCfgData[0]) || (ptrCRCResult[1] != btAdamCfgData[1])) return bRslt;

            bRslt = true;

            return bRslt;
        }

        private bool VerifyFwFile(bool isVeifyFwFile, string filePath, out string szError)
        {
            // Reads the whole firmware file and takes a 4-byte little-endian address from offset
            // 0x204. It then reads 20 ASCII bytes at that address and hands them to
            // VerifyFwFileAdam6000 together with the device's analog input and output counts.
            string szHideInfo = string.Empty;
            int iFileSize;
            byte[] btAdamFwData = null;
            byte[] szHIBuf = new byte[20];
            ushort FW_VERSION_BASE_ADDRESS;


            uint uiDataStartAddress = 0;
            MqttDeviceInfo deviceInfo = this.m_deviceInfo;
            // The analog counts decide which marker text the firmware must contain.
            int iAiTotal = deviceInfo.Profile.AIn;
            int iAoTotal = deviceInfo.Profile.AOn;

            try
            {
                string szFileName = filePath.ToString().Trim();
                FileInfo fInfo = new FileInfo(szFileName);
                iFileSize = Convert.ToInt32(fInfo.Length);
                FileStream fsSorce = new FileStream(szFileName, FileMode.Open, FileAccess.Read);
                BinaryReader bBinRead = new BinaryReader(fsSorce);
                btAdamFwData = bBinRead.ReadBytes(iFileSize);

                bBinRead.Close();
                fsSorce.Close();
            }
            catch
            {
                szError = "Read file failed";
                return false;
            }

            szError = "";
            FW_VERSION_BASE_ADDRESS = 0x204;
            // Files no longer than 0x204 + 28 bytes skip the checks and return false with an empty
            // szError.
            if (btAdamFwData.Length > (FW_VERSION_BASE_ADDRESS + 28))
            {
                try
                {
                    // Bytes are assembled least significant first; for example, 10 02 00 00 gives
                    // address 0x0210.
                    uiDataStartAddress += btAdamFwData[FW_VERSION_BASE_ADDRESS];
                    uiDataStartAddress += Convert.ToUInt32(btAdamFwData[FW_VERSION_BASE_ADDRESS + 1]) << 8;
                    uiDataStartAddress += Convert.ToUInt32(btAdamFwData[FW_VERSION_BASE_ADDRESS + 2]) << 16;
                    uiDataStartAddress += Convert.ToUInt32(btAdamFwData[FW_VERSION_BASE_ADDRESS + 3]) << 24;
                    // An address too close to the end of the file makes Array.Copy throw, and the
                    // exception's message is returned as szError.
                    Array.Copy(btAdamFwData, uiDataStartAddress, szHIBuf, 0, szHIBuf.Length);
                    szHideInfo = Encoding.ASCII.GetString(szHIBuf);
                }
                catch (Exception exErr)
                {
                    szError = exErr.Message;
                    return false;
                }

                // A mismatched marker sets the error text and falls through to return false.
                if (VerifyFwFileAdam6000(szHideInfo, iAiTotal, iAoTotal))
                    return true;
                else
                {
                    szError = "Firmware type is invalid";
                }

            }
            return false;
        }

        #endregion
        #endregion
    }
}
