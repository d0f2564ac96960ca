using Advantech.Common;

namespace Advantech.AdamMqttClientHelper
{
    /// <summary>
    /// Returns whether the publish succeeded; ackMessage carries the device reply bytes to the
    /// caller through the out parameter.
    /// </summary>
    public delegate bool EventHandler_PublishMsg(string topic, string msg, string cfgId, out byte[] ackMessage);

    /// <summary>
    /// Members rely on implicit numbering from zero, so inserting or reordering entries changes the
    /// stored and compared values.
    /// </summary>
    public enum FileSourceOption
    {
        /// <summary>
        /// Use local file server
        /// </summary>
        LocalFileServer,
        /// <summary>
        /// Use OneDrive file server
        /// </summary>
        OneDriver,
        /// <summary>
        /// Use Baidu file server
        /// </summary>
        BaiduCloud,
        /// <summary>
        /// Use Self-hosted cloud service
        /// </summary>
        SlefHosted,
        /// <summary>
        /// Default EdgeHub repo in Azure Blob
        /// </summary>
        EdgeHubBlob
    }

    /// <summary>
    /// Values are explicit and non-contiguous, so they are meant to match codes outside this enum;
    /// do not renumber them.
    /// </summary>
    public enum FileTransferType
    {
        /// <summary>
        /// Firmware export/import
        /// </summary>
        Firmware = 0x00,
        /// <summary>
        /// Configuration export/import
        /// </summary>
        ConfigurationFile = 0x04,
        /// <summary>
        /// Sits between the configuration codes, so a new member must not reuse 0x0C or any other
        /// existing value.
        /// </summary>
        TlsCertificate = 0x0C,

        /// <summary>
        /// Configuration export/import WITHOUT CLOUD setting
        /// </summary>
        ConfigurationFileWithoutCloudSetting = 0x12, /* FOR CLOUD */

        /// <summary>
        /// Configuration export/import WITHOUT CLASS_X_CLOUD_SETTING and CLASS_X_NETWORK_INTERFACE, CLASS_X_NetworkPort
        /// </summary>
        ConfigurationFileWithoutCloudAndNetworkSetting = 0x13, /* FOR CLOUD */

        /// <summary>
        /// System OTA update (edge hub, Cmd 0). The files give no code for it: 0x14 is the next
        /// free one.
        /// </summary>
        SystemOTA = 0x14,

        /// <summary>
        /// Firmware of the EdgeHub's own list (read-only in FormCouldConfigFileSelect). The files give
        /// no code for it: 0x15 is the next free one.
        /// </summary>
        IIoTFirmware = 0x15,
    }
}
