/*
 * Numeric OTA status codes are grouped by hundreds: 1xx for download, 2xx for upgrade start and
 * 3xx for upgrade result.
 */
using System.Security.Cryptography;
using Newtonsoft.Json;
using MQTTnet.Client;
using MQTTnet.Extensions.ManagedClient;
using Advantech.AdamMqttClientHelper;

namespace Advantech.Cloud.TabFileTransfer
{
    public enum OtaStatusCode
    {
        OtaDownloadInProgress = 100,
        OtaDownloadFailed = 101,
        OtaDownloadFinished = 102,
        OtaStartUpgrade = 200,
        OtaUpgradeFinished = 300,
        OtaUpgradeFailed = 301,
    };
}
