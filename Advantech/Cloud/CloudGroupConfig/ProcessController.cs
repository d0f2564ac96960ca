/*
 * Runs an over-the-air update for a batch of devices. Callers fill DeviceQueue and call
 * SetFileURL, then StartProcess launches a worker thread that dequeues each device and starts one
 * thread per device. Each device thread sends an fw or cfg download command, then blocks on an
 * AutoResetEvent until status callbacks report success or failure, or until the transfer-type
 * timeout passes. Per-device progress lives in a concurrent map keyed by MAC, which
 * GetUpdateProgress and StopProcess also use. When all device threads end, clients are disposed
 * and EvtProcessFinished reports whether any upgrade finished.
 */
using Advantech.AdamForm;
using Advantech.AdamMqttClientHelper;
using Advantech.EdgeHub.Library;
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Advantech.Cloud.CloudGroupConfig
{
    public class ProcessController
    {
        public enum otaState { processing, finished, failed };

        public delegate void ShowMessageDelegate(string id, string msg);

        public delegate void UpdateOtaProgressDelegate(string mac, string statusMsg, otaState otaStatus);

        public delegate void ProcessFinished(bool needReset);

        public class DeviceSpec
        {
            public FileTransferType fileTransferType;
            public MqttDeviceInfo deviceInfo;
        }

        public ShowMessageDelegate EvtShowMessage;
        public UpdateOtaProgressDelegate EvtUpdateOTAProgress;
        public ProcessFinished EvtProcessFinished;

        bool m_startFromEdgeHuhRestful;
        string m_x509_url = string.Empty;
        string m_fw_url = string.Empty;
        string m_config_url = string.Empty;
        bool m_isEdgeHub;
        EdgeHubLib m_edgeHubLib;
        ConcurrentDictionary<string, UpdateProgress> m_dev_prog_map;
        WaitingQueue<DeviceSpec> m_dev_queue = new WaitingQueue<DeviceSpec>();
        Thread m_proc_thread;
        int m_finishDownloadCount;
        OtaStatusCode m_otaStatusCode;
        FileTransferType m_fileTransferType;
        /// <summary>
        /// Volatile because StopProcess writes it on the caller's thread while the worker and
        /// device threads read it.
        /// </summary>
        volatile bool m_stop_requested;
        public bool IsRunUpdate { get; set; }

        public ProcessController(bool isEdgeHub, EdgeHubLib edgeHubLib)
        {
            m_edgeHubLib = edgeHubLib;
            m_dev_prog_map = new ConcurrentDictionary<string, UpdateProgress>();
            m_isEdgeHub = isEdgeHub;
        }

        public WaitingQueue<DeviceSpec> DeviceQueue
        {
            get { return m_dev_queue; }
        }

        public void SetFileURL(string x509_url, string fw_url, string config_url, bool startFromEdgeHuhRestful)
        {
            m_x509_url = x509_url;
            m_fw_url = fw_url;
            m_config_url = config_url;
            m_startFromEdgeHuhRestful = startFromEdgeHuhRestful;
        }

        /// <summary>
        /// Returns null when no device with this MAC has been started, or after cleanup has cleared
        /// the map.
        /// </summary>
        public UpdateProgress GetUpdateProgress(string mac)
        {
            if (m_dev_prog_map.ContainsKey(mac) == true)
            {
                return m_dev_prog_map[mac];
            }
            return null;
        }

        /// <summary>
        /// Maps a device status report to a display message and a state. For example, dlInProgress
        /// at 40 gives "Downloading...40%" with processing, and dlInProgress or dlFinished at 100
        /// gives "Download Finished". A status that matches no branch sends an empty message with
        /// processing. The event releasing the waiting device thread is set only on upgradeFinished
        /// at progress 100, or on either failure code.
        /// </summary>
        public void OnReceiveClientOTAData(string mac, Advantech.Cloud.MqttPayload.JsonOtaCfg ota_cfg, ref UpdateProgress prog)
        {
            string StatusMsg = "";
            otaState otaStatus = otaState.processing;

            if (ota_cfg.otastatus == m_otaStatusCode.dlInProgress || ota_cfg.otastatus == m_otaStatusCode.dlFinished)
            {
                StatusMsg = "Downloading...";
                StatusMsg += ota_cfg.progress.ToString() + "%";
                if (ota_cfg.progress == 100)
                {
                    StatusMsg = "Download Finished";
                }
            }
            else if (ota_cfg.otastatus == m_otaStatusCode.upgradeStarted)
            {
                StatusMsg = "Start Upgrade";
            }
            else if (ota_cfg.otastatus == m_otaStatusCode.upgradeFinished)
            {
                StatusMsg = "Upgrade Finished";
                otaStatus = otaState.finished;
            }
            else if (ota_cfg.otastatus == m_otaStatusCode.dlFailed)
            {
                StatusMsg = "Download Failed";
                otaStatus = otaState.failed;
            }
            else if (ota_cfg.otastatus == m_otaStatusCode.upgradeFailed)
            {
                StatusMsg = "Upgrade Failed";
                otaStatus = otaState.failed;
            }
            EvtUpdateOTAProgress?.Invoke(mac, StatusMsg, otaStatus);
            // These values are stored before the signal is set, so AutoDepolyDevice sees the final
            // status when its wait is released.
            prog.otaStatus = ota_cfg.otastatus;
            prog.Progress = ota_cfg.progress;


            if (ota_cfg.progress == 100 && ota_cfg.otastatus == m_otaStatusCode.upgradeFinished)
            {
                prog.Signal.Set();
            }
            if (ota_cfg.otastatus == m_otaStatusCode.dlFailed || ota_cfg.otastatus == m_otaStatusCode.upgradeFailed)
            {
                prog.Signal.Set();
            }
        }

        /// <summary>
        /// Runs on its own thread for each device. It blocks until that device's signal is set or
        /// the timeout ends.
        /// </summary>
        public void AutoDepolyDevice(DeviceSpec devSpec)
        {
            bool bStart = false;
            UpdateProgress prog = new UpdateProgress();
            MqttDeviceInfo deviceInfo = devSpec.deviceInfo;

            prog.Signal = new AutoResetEvent(false);
            prog.SettingClinet = new DeviceSetting(deviceInfo, m_isEdgeHub);
            // The handler captures prog, so status callbacks update the same UpdateProgress that
            // this method waits on.
            prog.SettingClinet.EvtReceiveClientOTAData += new DeviceSetting.ReceiveClientOTADataDelegate
                (delegate (Advantech.Cloud.MqttPayload.JsonOtaCfg ota_cfg)
                     {
                         OnReceiveClientOTAData(deviceInfo.MacId, ota_cfg, ref prog);
                     });
            prog.Progress = 0;
            prog.IsRestfulApiUpdataFw = m_startFromEdgeHuhRestful;

            // for restfulApi upgrade, only RestfulApi
            if (!prog.IsRestfulApiUpdataFw)
            {
                // Each MQTT flag is on only when its URL is non-empty. In RESTful mode these flags
                // are left unset here.
                prog.IsMqttUpdateX509 = !string.IsNullOrEmpty(m_x509_url);
                prog.IsMqttUpdataFW = !string.IsNullOrEmpty(m_fw_url);
                prog.IsMqttUpdataConfig = !string.IsNullOrEmpty(m_config_url);
            }

            // The device is registered in the map before the stop check, so StopProcess, which
            // sets every mapped signal, can also release this device.
            m_dev_prog_map[deviceInfo.MacId] = prog;
            // If a stop arrived before registration, the signal is preset so the later wait
            // returns at once.
            if (m_stop_requested)
            {
                prog.Signal.Set();
            }
            string StatusMsg = "Start Failed";
            // Firmware takes priority over config: when both URLs are set, only the fw download
            // command is sent.
            if (prog.IsRestfulApiUpdataFw)
            {
                // restfulApi update fw
                bStart = true;
            }
            else if (prog.IsMqttUpdataFW)
            {
                Thread.Sleep(3000);
                bStart = prog.SettingClinet.SendDownloadCommand("fw", deviceInfo, m_fw_url, m_isEdgeHub, devSpec.fileTransferType);
            }
            else if (prog.IsMqttUpdataConfig)
            {
                Thread.Sleep(3000);
                bStart = prog.SettingClinet.SendDownloadCommand("cfg", deviceInfo, m_config_url, m_isEdgeHub, devSpec.fileTransferType);
            }
            if (bStart == true)
            {
                // The timeout comes from the transfer type passed to StartProcess, not from the
                // per-device devSpec.fileTransferType.
                if (!prog.Signal.WaitOne(FileTransferHelper.GetMaxTimeout(m_fileTransferType)))
                {
                    EvtUpdateOTAProgress?.Invoke(deviceInfo.MacId, "Timeout", otaState.failed);
                }
                else
                {
                    // A released wait counts only when the last stored status is upgradeFinished.
                    // Failures and waits released by a stop do not count.
                    if (prog.otaStatus == m_otaStatusCode.upgradeFinished)
                    {
                        m_finishDownloadCount++;
                    }
                }
            }
            else
            {
                EvtUpdateOTAProgress?.Invoke(deviceInfo.MacId, StatusMsg, otaState.failed);
            }
        }

        public void AutoDepolyProcess()
        {
            Thread thr;
            bool needReset;
            System.Collections.Generic.List<Thread> ThrList = new System.Collections.Generic.List<Thread>();

            do
            {
                DeviceSpec devSpec = m_dev_queue.Dequeue();
                // After a stop request, dequeued items are dropped without starting a thread.
                if (devSpec != null && !m_stop_requested)
                {
                    thr = new Thread(delegate () { AutoDepolyDevice(devSpec); });
                    ThrList.Add(thr);
                    thr.Start();
                    Thread.Sleep(100);
                }
            } while (m_dev_queue.Count > 0 && !m_stop_requested);
            // Joining every device thread ensures cleanup does not dispose clients that are still
            // in use.
            foreach (Thread thrV in ThrList)
            {
                thrV.Join();
            }

            ClearnUP();
            // needReset is true when at least one device reached upgradeFinished; for example, 2
            // finished out of 5 gives true.
            needReset = m_finishDownloadCount > 0;
            EvtProcessFinished?.Invoke(needReset);
        }


        /// <summary>
        /// Resets the counter and stop flag and loads the status codes for this transfer type
        /// before starting the worker, since device threads read them. Always returns true.
        /// </summary>
        public bool StartProcess(FileTransferType fileTransferType)
        {
            m_otaStatusCode = AdamMqttEnumStringDef.GetOtaStatusCode(m_isEdgeHub, fileTransferType);
            IsRunUpdate = true;
            m_fileTransferType = fileTransferType;
            m_finishDownloadCount = 0;
            m_stop_requested = false;
            m_proc_thread = new Thread(delegate () { AutoDepolyProcess(); });
            m_proc_thread.Name = "AutoDepolymentThread";
            m_proc_thread.Start();

            return true;
        }

        /// <summary>
        /// Must follow StartProcess, because m_proc_thread is only created there. Setting every
        /// mapped signal releases waiting device threads early. Join then waits for the worker,
        /// which joins those threads and runs ClearnUP itself, so the ClearnUP call here finds the
        /// map already empty.
        /// </summary>
        public bool StopProcess()
        {
            m_stop_requested = true;
            foreach (System.Collections.Generic.KeyValuePair<string, UpdateProgress> KV in m_dev_prog_map)
            {
                KV.Value.Signal.Set();
            }
            m_proc_thread.Join();
            ClearnUP();

            return true;
        }

        /// <summary>
        /// Releases the queue, disposes each device's setting client and empties the map, so
        /// GetUpdateProgress returns null afterward.
        /// </summary>
        void ClearnUP()
        {
            DeviceQueue.ReleaseQueue();
            foreach (System.Collections.Generic.KeyValuePair<string, UpdateProgress> KV in m_dev_prog_map)
            {
                KV.Value.SettingClinet.Dispose();
            }
            m_dev_prog_map.Clear();
        }
    }
}
