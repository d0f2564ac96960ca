/*
 * Defines JSON shapes for firmware, configuration files, OTA records and per-channel device
 * settings, plus a converter that turns loosely typed IO settings into typed MQTT configuration
 * objects. ConvertToMqttPayload creates one MqttCfgPayload and passes it through the AI, AO, DI
 * and DO converters in turn, and each converter writes only its own slots. Every converter first
 * builds a key-to-EdgeHubChannelPara map from its part of the parameter message. It then walks the
 * settings dictionaries, uses each matched key's isensing_tag to find the target property whose
 * JsonProperty name equals that tag, and sets the property by reflection after Convert.ChangeType.
 * Keys with no metadata, and tags with no matching property, are dropped without error.
 */
using Advantech.AdamForm;
using Advantech.Cloud.MqttPayload;
using Advantech.Common;
using MQTTnet;
using MQTTnet.Client;
using MQTTnet.Extensions.ManagedClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;

namespace Advantech.EdgeHub.Library
{
    /// <summary>
    /// Has no JsonProperty attributes, so the property names, underscores included, are the JSON
    /// keys. releasetime stays DateTime.MinValue when its key is absent.
    /// </summary>
    public class EdgeHubFirmwareInfo
    {
        public string _id { get; set; }
        public string version { get; set; }
        public string html_version { get; set; }
        public string state { get; set; }
        public DateTime releasetime { get; set; }
        public string creater_name { get; set; }
        public string comments { get; set; }
    }

    public class EdgeHubConfigurationFileInfo
    {
        public string _id { get; set; }
        public DateTime createtime { get; set; }
        public string comments { get; set; }
        public string filename { get; set; }
        public int filesize { get; set; }
        public string downloadurl { get; set; }
        public string module { get; set; }
    }

    public class Owner
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("firstName")]
        public string FirstName { get; set; }

        [JsonProperty("lastName")]
        public string LastName { get; set; }
    }

    /// <summary>
    /// Bound to lowercase JSON keys through JsonProperty, so the C# names can change without
    /// affecting reading or writing.
    /// </summary>
    public class OtaRecord
    {
        [JsonProperty("_id")]
        public string Id { get; set; }

        [JsonProperty("orgid")]
        public int OrgId { get; set; }

        [JsonProperty("devname")]
        public string DevName { get; set; }

        [JsonProperty("fwver")]
        public string FwVer { get; set; }

        [JsonProperty("settime")]
        public DateTime SetTime { get; set; }

        [JsonProperty("cmd")]
        public int Cmd { get; set; }

        [JsonProperty("status")]
        public int Status { get; set; }

        [JsonProperty("ackstatus")]
        public int AckStatus { get; set; }

        [JsonProperty("otastatus")]
        public int OtaStatus { get; set; }

        [JsonProperty("progress")]
        public int Progress { get; set; }

        /// <summary>
        /// Nullable, so a JSON null or a missing value is kept as null. SetTime and UpdateTime are
        /// plain DateTime, and a JSON null for either makes Newtonsoft throw during
        /// deserialization.
        /// </summary>
        [JsonProperty("downloadtime")]
        public DateTime? DownloadTime { get; set; }

        [JsonProperty("upgradebegtime")]
        public DateTime? UpgradeBegTime { get; set; }

        [JsonProperty("upgradespendtime")]
        public int UpgradeSpendTime { get; set; }

        [JsonProperty("updatetime")]
        public DateTime UpdateTime { get; set; }

        [JsonProperty("ackmsg")]
        public string AckMsg { get; set; }

        [JsonProperty("otamsg")]
        public string OtaMsg { get; set; }

        [JsonProperty("owners")]
        public List<Owner> Owners { get; set; }
    }

    /// <summary>
    /// Wraps a list of OtaRecord under "data", together with a processing flag and the current
    /// firmware string.
    /// </summary>
    public class EdgeHubOtaRecords
    {
        [JsonProperty("data")]
        public List<OtaRecord> Data { get; set; }

        [JsonProperty("ota_processing")]
        public bool OtaProcessing { get; set; }

        [JsonProperty("curfwver")]
        public string CurFwVer { get; set; }
    }

    /// <summary>
    /// Settings as read, before conversion. Each list element holds one channel's settings, keyed
    /// by the same names used in the parameter message, and each GenCfg is a single dictionary of
    /// general settings. Values are whatever Newtonsoft produced for object, so whole numbers
    /// arrive as long and decimals as double.
    /// </summary>
    public class EdgeHubIoConfig
    {
        [JsonProperty("AICfg")]
        public List<Dictionary<string, object>> AICfg { get; set; }

        [JsonProperty("AIGenCfg")]
        public Dictionary<string, object> AIGenCfg { get; set; }

        [JsonProperty("AIVal")]
        public List<Dictionary<string, object>> AIVal { get; set; }

        [JsonProperty("AOCfg")]
        public List<Dictionary<string, object>> AOCfg { get; set; }

        [JsonProperty("AOGenCfg")]
        public Dictionary<string, object> AOGenCfg { get; set; }

        [JsonProperty("AOVal")]
        public List<Dictionary<string, object>> AOVal { get; set; }

        [JsonProperty("DICfg")]
        public List<Dictionary<string, object>> DICfg { get; set; }

        [JsonProperty("DIVal")]
        public List<Dictionary<string, object>> DIVal { get; set; }

        [JsonProperty("DOGenCfg")]
        public Dictionary<string, object> DOGenCfg { get; set; }

        [JsonProperty("DOCfg")]
        public List<Dictionary<string, object>> DOCfg { get; set; }

        [JsonProperty("DOVal")]
        public List<Dictionary<string, object>> DOVal { get; set; }
    }

    public class ValueHideId
    {
        public int Value { get; set; }
        public List<int> hide_id { get; set; }
    }

    /// <summary>
    /// Metadata for one setting key. The converter reads only isensing_tag, which must equal a
    /// JsonProperty name on the target type for the value to be copied.
    /// </summary>
    public class EdgeHubChannelPara
    {
        public string name { get; set; }
  
        public object value { get; set; }
        public List<ValueHideId> value_hide_id { get; set; }
        public string data_type { get; set; }        
        public string isensing_tag { get; set; }
        public int rw_mask { get; set; }
        public string order { get; set; }
    }

    /// <summary>
    /// With JsonExtensionData and no other members, every JSON member of this object lands in
    /// Channels, keyed by its member name. Each value is kept as a JToken for later ToObject calls.
    /// </summary>
    public class EdgeHubPara
    {
        [JsonExtensionData]
        public IDictionary<string, JToken> Channels { get; set; }
    }

    /// <summary>
    /// Holds one part per IO kind. Any part may be absent and is then null, which the converters
    /// treat as an empty map.
    /// </summary>
    public class EdgeHubParameterMessage
    {
        public EdgeHubPara DI { get; set; }
        public EdgeHubPara DO { get; set; }
        public EdgeHubPara AI { get; set; }
        public EdgeHubPara AO { get; set; }
    }

    public class EdgeHubDeviceParameter
    {
        public List<EdgeHubParameterMessage> Messages { get; set; }
    }


    /// <summary>
    /// Stateless static converter: the reflection lookups run on each call and nothing is cached.
    /// </summary>
    public class EdgeHubIoCfgHelper
    {
        /// <summary>
        /// Example: an AI part {"k1": {"isensing_tag": "t1"}} with AICfg [{"k1": 5, "k2": 7}]. The
        /// AI step maps k1 to tag t1, sets the JsonAiChCfg property whose JsonProperty name is t1
        /// to 5, skips k2 because it has no metadata, and adds one entry. The steps touch separate
        /// slots, so their order does not change the result.
        /// </summary>
        public static MqttCfgPayload ConvertToMqttPayload(EdgeHubIoConfig edgeHubIoConfig, EdgeHubParameterMessage edgeHubParameterMessage)
        {
            MqttCfgPayload cfgPayload = new MqttCfgPayload();
            AiConvertToMqttPayload(edgeHubIoConfig, edgeHubParameterMessage, ref cfgPayload);
            AoConvertToMqttPayload(edgeHubIoConfig, edgeHubParameterMessage, ref cfgPayload);
            DiConvertToMqttPayload(edgeHubIoConfig, edgeHubParameterMessage, ref cfgPayload);

            DoConvertToMqttPayload(edgeHubIoConfig, edgeHubParameterMessage, ref cfgPayload);
            return cfgPayload;
        }

        public static void AiConvertToMqttPayload(EdgeHubIoConfig edgeHubIoConfig, EdgeHubParameterMessage edgeHubParameterMessage, ref MqttCfgPayload mqttPayload)
        {
            // Rebuilt on each call from this kind's part only, so AI keys never resolve through
            // AO, DI or DO metadata.
            Dictionary<string, EdgeHubChannelPara> channelParaDict = new Dictionary<string, EdgeHubChannelPara>();
            // Replaced with a new empty list before any check, so after this call AICfg is never
            // null, even when the settings carry no AI channels.
            mqttPayload.AICfg = new List<JsonAiChCfg>();

            // When the AI part or its map is missing, the map stays empty and every settings key
            // below is skipped. Each AICfg element still yields a default-valued entry.
            if (edgeHubParameterMessage.AI?.Channels != null)
            {
                foreach (var channelPair in edgeHubParameterMessage.AI.Channels)
                {
                    JToken channelData = channelPair.Value;
                    var element = channelData.ToObject<EdgeHubChannelPara>();
                    channelParaDict.Add(channelPair.Key, element);
                }
            }

            if (edgeHubIoConfig.AICfg != null)
            {
                // Creates one JsonAiChCfg per settings element and appends it in input order, so
                // list positions line up with the source channels.
                foreach (Dictionary<string, object> item in edgeHubIoConfig.AICfg)
                {
                    JsonAiChCfg jsonAiChCfg = new JsonAiChCfg();
                    Type jsonAiChCfgType = typeof(JsonAiChCfg);

                    foreach (KeyValuePair<string, object> kvp in item)
                    {
                        if (channelParaDict.ContainsKey(kvp.Key))
                        {
                            string jsonFieldNameStr = channelParaDict[kvp.Key].isensing_tag;
                            // Scans all public properties for each key and compares the
                            // JsonProperty name with ==, which is exact and case-sensitive.
                            // Properties without the attribute yield null here, so a null
                            // isensing_tag selects the first such property returned by
                            // GetProperties.
                            PropertyInfo property = jsonAiChCfgType.GetProperties().FirstOrDefault(p => p.GetCustomAttribute<JsonPropertyAttribute>()?.PropertyName == jsonFieldNameStr);
                            if (property != null)
                            {
                                // Convert.ChangeType needs an IConvertible value, so a long 5
                                // becomes int 5 for an int property. A nested object or array
                                // throws InvalidCastException, as does a null value for a
                                // value-type property, and a long beyond the int range throws
                                // OverflowException. None of these are caught, so one bad value
                                // aborts the whole conversion.
                                property.SetValue(jsonAiChCfg, Convert.ChangeType(kvp.Value, property.PropertyType));
                            }
                        }
                    }

                    mqttPayload.AICfg.Add(jsonAiChCfg);
                }
            }


            // General settings reuse the same AI channel map for tag lookup. When AIGenCfg is
            // null, the payload's AIGenCfg is left untouched, which means null on a payload from
            // ConvertToMqttPayload.
            if (edgeHubIoConfig.AIGenCfg != null)
            {
                JsonAiGenCfg jsonAiGenCfg = new JsonAiGenCfg();
                Type jsonAiGenCfgType = typeof(JsonAiGenCfg);

                foreach (KeyValuePair<string, object> item in edgeHubIoConfig.AIGenCfg)
                {
                    if (channelParaDict.ContainsKey(item.Key))
                    {
                        string jsonFieldNameStr = channelParaDict[item.Key].isensing_tag;
                        PropertyInfo property = jsonAiGenCfgType.GetProperties().FirstOrDefault(p => p.GetCustomAttribute<JsonPropertyAttribute>()?.PropertyName == jsonFieldNameStr);
                        if (property != null)
                        {
                            property.SetValue(jsonAiGenCfg, Convert.ChangeType(item.Value, property.PropertyType));
                        }
                    }
                }

                mqttPayload.AIGenCfg = jsonAiGenCfg;

            }
        }

        /// <summary>
        /// Follows the same steps as the AI converter, applied to the AO part, AOCfg and AOGenCfg,
        /// and fills JsonAoChCfg and JsonAoGenCfg.
        /// </summary>
        public static void AoConvertToMqttPayload(EdgeHubIoConfig edgeHubIoConfig, EdgeHubParameterMessage edgeHubParameterMessage, ref MqttCfgPayload mqttPayload)
        {
            Dictionary<string, EdgeHubChannelPara> channelParaDict = new Dictionary<string, EdgeHubChannelPara>();
            // Always reset to a new list, like AICfg, so a payload passed in twice loses its
            // earlier AO entries.
            mqttPayload.AOCfg = new List<JsonAoChCfg>();

            if (edgeHubParameterMessage.AO?.Channels != null)
            {
                foreach (var channelPair in edgeHubParameterMessage.AO.Channels)
                {
                    JToken channelData = channelPair.Value;
                    var element = channelData.ToObject<EdgeHubChannelPara>();
                    channelParaDict.Add(channelPair.Key, element);
                }
            }

            if (edgeHubIoConfig.AOCfg != null)
            {
                foreach (Dictionary<string, object> item in edgeHubIoConfig.AOCfg)
                {
                    JsonAoChCfg jsonAoChCfg = new JsonAoChCfg();
                    Type jsonAoChCfgType = typeof(JsonAoChCfg);

                    foreach (KeyValuePair<string, object> kvp in item)
                    {
                        if (channelParaDict.ContainsKey(kvp.Key))
                        {
                            string jsonFieldNameStr = channelParaDict[kvp.Key].isensing_tag;
                            PropertyInfo property = jsonAoChCfgType.GetProperties().FirstOrDefault(p => p.GetCustomAttribute<JsonPropertyAttribute>()?.PropertyName == jsonFieldNameStr);
                            if (property != null)
                            {
                                property.SetValue(jsonAoChCfg, Convert.ChangeType(kvp.Value, property.PropertyType));
                            }
                        }
                    }

                    mqttPayload.AOCfg.Add(jsonAoChCfg);
                }
            }

            // AO general settings resolve their tags through the AO channel map built above.
            if (edgeHubIoConfig.AOGenCfg != null)
            {
                JsonAoGenCfg jsonAoGenCfg = new JsonAoGenCfg();
                Type jsonAoGenCfgType = typeof(JsonAoGenCfg);

                foreach (KeyValuePair<string, object> item in edgeHubIoConfig.AOGenCfg)
                {
                    if (channelParaDict.ContainsKey(item.Key))
                    {
                        string jsonFieldNameStr = channelParaDict[item.Key].isensing_tag;
                        PropertyInfo property = jsonAoGenCfgType.GetProperties().FirstOrDefault(p => p.GetCustomAttribute<JsonPropertyAttribute>()?.PropertyName == jsonFieldNameStr);
                        if (property != null)
                        {
                            property.SetValue(jsonAoGenCfg, Convert.ChangeType(item.Value, property.PropertyType));
                        }
                    }
                }

                mqttPayload.AOGenCfg = jsonAoGenCfg;

            }
        }

        /// <summary>
        /// Handles only the per-channel DI list; neither the settings nor MqttCfgPayload has a
        /// general DI block.
        /// </summary>
        public static void DiConvertToMqttPayload(EdgeHubIoConfig edgeHubIoConfig, EdgeHubParameterMessage edgeHubParameterMessage, ref MqttCfgPayload mqttPayload)
        {
            Dictionary<string, EdgeHubChannelPara> channelParaDict = new Dictionary<string, EdgeHubChannelPara>();
            // Reset before any check, so DICfg is an empty list when the settings carry no DI
            // channels.
            mqttPayload.DICfg = new List<JsonDiChCfg>();

            if (edgeHubParameterMessage.DI?.Channels != null)
            {
                foreach (var channelPair in edgeHubParameterMessage.DI.Channels)
                {
                    JToken channelData = channelPair.Value;
                    var element = channelData.ToObject<EdgeHubChannelPara>();
                    channelParaDict.Add(channelPair.Key, element);
                }
            }

            if (edgeHubIoConfig.DICfg != null)
            {
                foreach (Dictionary<string, object> item in edgeHubIoConfig.DICfg)
                {
                    JsonDiChCfg jsonDiChCfg = new JsonDiChCfg();
                    Type jsonDiChCfgType = typeof(JsonDiChCfg);

                    foreach (KeyValuePair<string, object> kvp in item)
                    {
                        if (channelParaDict.ContainsKey(kvp.Key))
                        {
                            string jsonFieldNameStr = channelParaDict[kvp.Key].isensing_tag;
                            PropertyInfo property = jsonDiChCfgType.GetProperties().FirstOrDefault(p => p.GetCustomAttribute<JsonPropertyAttribute>()?.PropertyName == jsonFieldNameStr);
                            if (property != null)
                            {
                                property.SetValue(jsonDiChCfg, Convert.ChangeType(kvp.Value, property.PropertyType));
                            }
                        }
                    }

                    mqttPayload.DICfg.Add(jsonDiChCfg);
                }
            }


        }

        /// <summary>
        /// Private, unlike the other three converters, so DO settings can only be converted through
        /// ConvertToMqttPayload.
        /// </summary>
        private static void DoConvertToMqttPayload(EdgeHubIoConfig edgeHubIoConfig, EdgeHubParameterMessage edgeHubParameterMessage, ref MqttCfgPayload mqttPayload)
        {
            Dictionary<string, EdgeHubChannelPara> channelParaDict = new Dictionary<string, EdgeHubChannelPara>();
            mqttPayload.DOCfg = new List<JsonDoChCfg>();

            if (edgeHubParameterMessage.DO?.Channels != null)
            {
                foreach (var channelPair in edgeHubParameterMessage.DO.Channels)
                {
                    JToken channelData = channelPair.Value;
                    var element = channelData.ToObject<EdgeHubChannelPara>();
                    channelParaDict.Add(channelPair.Key, element);
                }
            }

            if (edgeHubIoConfig.DOCfg != null)
            {
                foreach (Dictionary<string, object> item in edgeHubIoConfig.DOCfg)
                {
                    JsonDoChCfg jsonDoChCfg = new JsonDoChCfg();
                    Type jsonDoChCfgType = typeof(JsonDoChCfg);

                    foreach (KeyValuePair<string, object> kvp in item)
                    {
                        if (channelParaDict.ContainsKey(kvp.Key))
                        {
                            string jsonFieldNameStr = channelParaDict[kvp.Key].isensing_tag;
                            PropertyInfo property = jsonDoChCfgType.GetProperties().FirstOrDefault(p => p.GetCustomAttribute<JsonPropertyAttribute>()?.PropertyName == jsonFieldNameStr);
                            if (property != null)
                            {
                                property.SetValue(jsonDoChCfg, Convert.ChangeType(kvp.Value, property.PropertyType));
                            }
                        }
                    }

                    mqttPayload.DOCfg.Add(jsonDoChCfg);
                }
            }

            // DO general settings resolve their tags through the DO channel map, as AI and AO do
            // for theirs.
            if (edgeHubIoConfig.DOGenCfg != null)
            {
                JsonDoGenCfg jsonDoGenCfg = new JsonDoGenCfg();
                Type jsonDoGenCfgType = typeof(JsonDoGenCfg);

                foreach (KeyValuePair<string, object> item in edgeHubIoConfig.DOGenCfg)
                {
                    if (channelParaDict.ContainsKey(item.Key))
                    {
                        string jsonFieldNameStr = channelParaDict[item.Key].isensing_tag;
                        PropertyInfo property = jsonDoGenCfgType.GetProperties().FirstOrDefault(p => p.GetCustomAttribute<JsonPropertyAttribute>()?.PropertyName == jsonFieldNameStr);
                        if (property != null)
                        {
                            property.SetValue(jsonDoGenCfg, Convert.ChangeType(item.Value, property.PropertyType));
                        }
                    }
                }

                mqttPayload.DOGenCfg = jsonDoGenCfg;

            }
        }

        /// <summary>
        /// Nested in EdgeHubIoCfgHelper, so outside code names it
        /// EdgeHubIoCfgHelper.MqttCfgPayload. Every converter call sets the channel lists, but the
        /// general objects are set only when the settings carry them.
        /// </summary>
        public class MqttCfgPayload
        {
            public List<JsonAiChCfg> AICfg { get; set; }
            public JsonAiGenCfg AIGenCfg { get; set; }

            public List<JsonAoChCfg> AOCfg { get; set; }
            public JsonAoGenCfg AOGenCfg { get; set; }

            /// <summary>
            /// DICfg has no general-settings partner, matching the DI converter.
            /// </summary>
            public List<JsonDiChCfg> DICfg { get; set; }

            public JsonDoGenCfg DOGenCfg { get; set; }

            public List<JsonDoChCfg> DOCfg { get; set; }

        }
    }


}
