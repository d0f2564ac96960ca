/*
 * Holds the device and MQTT client settings types, saves and loads the client settings as one JSON
 * file under the machine-wide application data folder, and translates range and operation-mode
 * codes between Adam values and EdgeHub values through fixed two-way tables. It also turns the
 * QoS, protocol, TLS and certificate enums into display text, picks OTA status codes by target and
 * transfer type, reads the cfg_id and error fields from JSON acknowledgement payloads, and wraps
 * transfer types and file source options as combo box items whose ToString gives the shown text.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Advantech.Cloud.MqttPayload;
using System.IO;
using System.Security.Authentication;
using System.Data;
using Microsoft.Win32;
using System.Windows.Forms;

namespace Advantech.AdamMqttClientHelper
{
    /// <summary>
    /// Groups the identity, network address, profile and MQTT client settings of one device;
    /// Connected and EdgeHubDeviceId are plain values with no logic behind them.
    /// </summary>
    public class MqttDeviceInfo
    {
        public string DeviceName { get; set; }
        public string UserDefinedName { get; set; }
        public string MacId { get; set; }
        public string IpAddress { get; set; }
        public JsonProfile Profile;
        public MqttClientConfig MqttClientConf;
        public bool Connected { get; set; }
        public int EdgeHubDeviceId { get; set; }

    }
    /// <summary>
    /// MQTT connection settings as saved to JSON. Protocol, SslTlsVersion and SslTlsCertificateType
    /// hold the integer values of the matching AdamMqttEnumStringDef enums. AdamMqttClient reads
    /// Host as an address and a port split by one colon, ConnTimeout as milliseconds, and KeepAlive
    /// and ReconnectPeriod as seconds.
    /// </summary>
    public class MqttClientConfig
    {
        public string ClientName { get; set; }
        public string ClientId { get; set; }
        public int Protocol { get; set; }
        public string Host { get; set; }
        public int SslTlsVersion { get; set; }
        public int SslTlsCertificateType { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public int ReconnectPeriod { get; set; }
        public int ConnTimeout { get; set; }
        public int KeepAlive { get; set; }
        public int ScanInterval { get; set; }
        public bool CleanSession { get; set; }
        public bool ReschedulePings { get; set; }
        public string WillTopic { get; set; }
        public int WillQos { get; set; }
        public bool WillRetain { get; set; }
        public string WillPayload { get; set; }
        public string CaFilePath { get; set; }
        public string ClientCerFilePath { get; set; }
        public string ClientKeyFilePath { get; set; }
        public string ClientKeyPassphrase { get; set; }
    }

    public class MqttClientConfigHelper
    {
        static private string mqttClientConfigFileName = "mqttClientConfig.json";
        static private string mqttClientConfigFileFolder = "Advantech//IoModuleUtility";
        /// <summary>
        /// Builds the settings file path under the common application data folder and creates the
        /// folder first when it is missing, so the later write does not fail on an absent
        /// directory.
        /// </summary>
        static private string GetFilePath()
        {
            string targetPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\" + mqttClientConfigFileFolder;
            if (!Directory.Exists(targetPath))
            {
                Directory.CreateDirectory(targetPath);
            }

            return targetPath + "\\" + mqttClientConfigFileName;
        }
        /// <summary>
        /// Serializes every public property with Newtonsoft defaults and overwrites any existing
        /// file; any serialization or write exception becomes a false result instead of being
        /// thrown.
        /// </summary>
        static public bool SaveMqttClientConfig(MqttClientConfig mqttClientConfig)
        {
            string filePath = GetFilePath();
            if (filePath == "")
            {
                return false;
            }

            try
            {
                var jsonString = JsonConvert.SerializeObject(mqttClientConfig);
                File.WriteAllText(filePath, jsonString);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns null when no settings file exists yet, so callers must supply defaults in that
        /// case; properties absent from the JSON keep their type defaults, and read or parse errors
        /// are not caught here.
        /// </summary>
        static public MqttClientConfig LoadMqttClientConfig()
        {
            MqttClientConfig mqttClientConfig = null;
            string filePath = GetFilePath();
            if (filePath == "")
            {
                return mqttClientConfig;
            }

            if (File.Exists(filePath))
            {
                mqttClientConfig = JsonConvert.DeserializeObject<MqttClientConfig>(File.ReadAllText(filePath));             
            }
            return mqttClientConfig;
        }
    }

    /// <summary>
    /// Two-way table between Adam AI range codes and EdgeHub range codes; every value is unique,
    /// which keeps the reverse lookup in ToAdam unambiguous.
    /// </summary>
    public class AiRangeCodeConverter
    {
        private static readonly Dictionary<byte, int> AdamToEdgeHubMap = new Dictionary<byte, int>
        {
            { 7, 384 },
            { 8, 323 },
            { 9, 322 },
            { 10, 320 },
            { 11, 260 },
            { 12, 259 },
            { 13, 386 },
            { 14, 1024 },
            { 15, 1056 },
            { 16, 1088 },
            { 17, 1120 },
            { 18, 1152 },
            { 19, 1184 },
            { 20, 1216 }
        };

        /// <summary>
        /// Looks the Adam code up directly and returns -1 for an unknown code, e.g. 7 gives 384
        /// while 6 gives -1.
        /// </summary>
        public static int ToEdgeHub(byte source)
        {
            if (AdamToEdgeHubMap.TryGetValue(source, out var result))
            {
                return result;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Scans the entries for the EdgeHub value and returns its key, or 0xFF when none matches,
        /// e.g. 1024 gives 14. A miss shows up as the default pair (0, 0), and no entry here equals
        /// it because no key is 0.
        /// </summary>
        public static byte ToAdam(int source)
        {
            var foundItem = AdamToEdgeHubMap.FirstOrDefault(x => x.Value == source);
            if (!foundItem.Equals(default(KeyValuePair<byte, int>)))
            {
                return foundItem.Key;
            }
            else
            {
                return (byte)0xFF;
            }
        }
    }

    /// <summary>
    /// Same scheme for Adam AO range codes. The table is separate from the AI one, so EdgeHub 384
    /// maps to AO code 1 here but to AI code 7 there.
    /// </summary>
    public class AoRangeCodeConverter
    {
        private static readonly Dictionary<byte, int> AdamToEdgeHubMap = new Dictionary<byte, int>
        {
            { 2, 328 },
            { 1, 384 },
            { 0, 386 }
        };

        public static int ToEdgeHub(byte source)
        {
            if (AdamToEdgeHubMap.TryGetValue(source, out var result))
            {
                return result;
            }
            else
            {
                return -1;
            }
        }

        public static byte ToAdam(int source)
        {
            var foundItem = AdamToEdgeHubMap.FirstOrDefault(x => x.Value == source);
            // The miss check compares against the default pair (0, 0); the real key 0 is paired
            // with 386, so a lookup of 386 still returns 0 rather than 0xFF.
            if (!foundItem.Equals(default(KeyValuePair<byte, int>)))
            {
                return foundItem.Key;
            }
            else
            {
                return (byte)0xFF;
            }
        }
    }

    /// <summary>
    /// Two-way table between Adam DI operation mode codes and EdgeHub codes; unlike the range
    /// tables, it holds a 0 to 0 entry.
    /// </summary>
    public class DiOperationModeConverter
    {
        private static readonly Dictionary<byte, int> AdamToEdgeHubMap = new Dictionary<byte, int>
        {
            { 0, 0 },
            { 9, 85 },
            { 10, 165 },
            { 11, 90 },
            { 12, 170 }
        };

        public static int ToEdgeHub(byte source)
        {
            if (AdamToEdgeHubMap.TryGetValue(source, out var result))
            {
                return result;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Compares each value in turn instead of testing for a default pair, because the entry (0,
        /// 0) is itself the default pair. This way EdgeHub 0 returns mode 0, and only a real miss
        /// returns 0xFF.
        /// </summary>
        public static byte ToAdam(int source)
        {
            foreach (var item in AdamToEdgeHubMap)
            {
                if (item.Value == source)
                {
                    return item.Key;
                }
            }
            return (byte)0xFF;
        }
    }

    public class AdamMqttEnumStringDef
    {  
        public enum QosLevel
        {
            L0AlmostOnce,
            L1AtLeastOnce,
            L2ExactlyOnce
        }

        /// <summary>
        /// Returns the label shown for a QoS level; an integer cast to the enum that is outside its
        /// members yields an empty string.
        /// </summary>
        static public string GetQosLevelEnumString(QosLevel enumValue)
        {
            string enumString = "";
            switch (enumValue)
            {
                case QosLevel.L0AlmostOnce:
                    {
                        enumString = "0 - Almost Once";
                        break;
                    }
                case QosLevel.L1AtLeastOnce:
                    {
                        enumString = "1 - Atleast Once";
                        break;
                    }
                case QosLevel.L2ExactlyOnce:
                    {
                        enumString = "2 - Exactly Once";
                        break;
                    }
            }

            return enumString;
        }
        public enum Protocol
        {
            MqttTcp,
            MqttTls
        }

        /// <summary>
        /// The enum's integer values, 0 for MqttTcp and 1 for MqttTls, are what
        /// MqttClientConfig.Protocol stores and what AdamMqttClient compares against.
        /// </summary>
        static public string GetProtocolEnumString(Protocol enumValue)
        {
            string enumString = "";
            switch (enumValue)
            {
                case Protocol.MqttTcp:
                    {
                        enumString = "mqtt/Tcp";
                        break;
                    }
                case Protocol.MqttTls:
                    {
                        enumString = "mqtts/Tls";
                        break;
                    }
            }

            return enumString;
        }

        public enum SslTlsVersion
        {
            TlsV1_2
        }      
        static public string GetSslTlsVersionEnumString(SslTlsVersion enumValue)
        {
            string enumString = "";
            switch (enumValue)
            {
                case SslTlsVersion.TlsV1_2:
                    {
                        enumString = "TLS V1.2";
                        break;
                    }
            }

            return enumString;
        }
        /// <summary>
        /// Starts from Tls12, so any value, including one outside the enum, maps to TLS 1.2.
        /// </summary>
        static public SslProtocols GetSslProtocolEnum(SslTlsVersion enumValue)
        {
            SslProtocols sslProtocol = SslProtocols.Tls12;
            switch (enumValue)
            {
                case SslTlsVersion.TlsV1_2:
                    {
                        sslProtocol = SslProtocols.Tls12;
                        break;
                    }
            }

            return sslProtocol;
        }

        public enum SslTlsCerType
        {
            CaSignedServerCer
        }

        static public string GetSslTlsCerTypeEnumString(SslTlsCerType enumValue)
        {
            string enumString = "";
            switch (enumValue)
            {
                case SslTlsCerType.CaSignedServerCer:
                    {
                        enumString = "CA Signed Serer Certificate";
                        break;
                    }
            }

            return enumString;
        }

        /// <summary>
        /// Picks the numbers reported at each OTA stage. For EdgeHub targets, non-firmware
        /// transfers are offset by 1000 from the firmware set; a failed download, for example, is
        /// 101 for firmware and 1101 otherwise. Other targets use the firmware set whatever the
        /// transfer type.
        /// </summary>
        static public OtaStatusCode GetOtaStatusCode(bool isEdgeHub, FileTransferType fileTransferType)
        {
            OtaStatusCode statusCode = new OtaStatusCode();

            if (isEdgeHub)
            {
                if (fileTransferType == FileTransferType.Firmware)
                {
                    statusCode.dlInProgress = 100;
                    statusCode.dlFailed = 101;
                    statusCode.dlFinished = 102;
                    statusCode.upgradeStarted = 200;
                    statusCode.upgradeFinished = 300;
                    statusCode.upgradeFailed = 301;
                }
                else
                {
                    statusCode.dlInProgress = 1100;
                    statusCode.dlFailed = 1101;
                    statusCode.dlFinished = 1102;
                    statusCode.upgradeStarted = 1200;
                    statusCode.upgradeFinished = 1300;
                    statusCode.upgradeFailed = 1301;               
                }
            }
            else
            {
                //Common Code
                statusCode.dlInProgress = 100;
                statusCode.dlFailed = 101;
                statusCode.dlFinished = 102;
                statusCode.upgradeStarted = 200;
                statusCode.upgradeFinished = 300;
                statusCode.upgradeFailed = 301;

            }

            return statusCode;
        }
    }

    public class OtaStatusCode
    {
        public int dlInProgress = 0;
        public int dlFailed = 0;
        public int dlFinished = 0;
        public int upgradeStarted = 0;
        public int upgradeFinished = 0;
        public int upgradeFailed = 0;
    }

    /// <summary>
    /// Parses an acknowledgement payload once as UTF-8 JSON and answers field lookups from the
    /// parsed object; AdamMqttClient.PublishWithAck uses it to match acks by cfg_id.
    /// </summary>
    public class CloudAckHelper
    {
        static public string NoError = "No error";

        JObject _messageObject;

        string _payloadString;

        /// <summary>
        /// Throws when the payload is null or is not a JSON object, since JObject.Parse rejects any
        /// other text.
        /// </summary>
        public CloudAckHelper(byte[] payload)
        {
            _payloadString = Encoding.UTF8.GetString(payload, 0, payload.Length);
            _messageObject = JObject.Parse(_payloadString);
        }

        public string GetPayloadString()
        {
            return _payloadString;
        }
        /// <summary>
        /// Returns true whenever the key exists, even when its value is JSON null, in which case
        /// value is null. Numeric tokens are converted to text, so "cfg_id": 5 gives "5".
        /// </summary>
        private bool JsonGetStringValue(string key, out string value)
        {
            bool bResult = false;
            value = null;

            try
            {
                JToken token;
                if (_messageObject.TryGetValue(key, out token))
                {
                    value = token.Value<string>();
                    bResult = true;
                }
            }
            catch (Newtonsoft.Json.JsonReaderException)
            {
            }

            return bResult;
        }
        public bool GetCfgId(out string cfgId)
        {
            return JsonGetStringValue("cfg_id", out cfgId);
        }

        public bool GetErrorMessage(out string errMsg)
        {
            return JsonGetStringValue("error", out errMsg);
        }
    }

    /// <summary>
    /// Combo box item pairing a display name and a filter string with a transfer type; WinForms
    /// combo boxes show the ToString result, which is the name.
    /// </summary>
    public class ComboTransferType
    {
        protected string m_Name;
        protected string m_FileFilter;

        protected FileTransferType m_DownloadType;

        public ComboTransferType(string name, string fileFilter, FileTransferType downloadType)
        {
            m_Name = name;
            m_FileFilter = fileFilter;
            m_DownloadType = downloadType;
        }
        public FileTransferType GetDownloadType()
        {
            return m_DownloadType;
        }

        public string GetFileFilter()
        {
            return m_FileFilter;
        }
        public override string ToString()
        {
            return m_Name;
        }
    }

    public class ComboOptions
    {
        protected string m_Name;

        protected FileSourceOption m_FileSourceOptions;

        public ComboOptions(string name, FileSourceOption fileSourceOptions)
        {
            m_Name = name;
            m_FileSourceOptions = fileSourceOptions;
        }

        public FileSourceOption GetFileSourceOptions()
        {
            return m_FileSourceOptions;
        }
        public override string ToString()
        {
            return m_Name;
        }

        /// <summary>
        /// Builds an item whose shown name comes from FileTransferHelper.GetFileSourceOptionsName
        /// for the given option.
        /// </summary>
        public static ComboOptions InitComboOptions(FileSourceOption fileSourceOptions)
        {
            return new ComboOptions(FileTransferHelper.GetFileSourceOptionsName(fileSourceOptions), fileSourceOptions);
        }
    }
}
