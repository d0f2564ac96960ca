/*
 * Plain data classes that Newtonsoft.Json maps to and from JSON, where each JsonProperty attribute
 * pairs a descriptive C# name with a short key, e.g. Resolution is read and written as "Res". They
 * cover general settings, per-channel settings and per-channel readings for analog inputs and
 * outputs, plus small classes that hold one field and cfg_id. Every class maps ConfigId to
 * "cfg_id". No class holds logic or checks ranges. A key missing from incoming JSON leaves its
 * property at 0, 0.0 or null.
 */
using Newtonsoft.Json;

namespace Advantech.Cloud.MqttPayload
{
    /// <summary>
    /// Has no Ch key, unlike JsonAiChCfg, so its settings are not tied to one channel number.
    /// </summary>
    public class JsonAiGenCfg
    {
        [JsonProperty("Res")]
        public int Resolution { get; set; }

        [JsonProperty("BMd")]
        public int BurnOutMode { get; set; }

        [JsonProperty("EnB")]
        public int BurnOutEnable { get; set; }

        [JsonProperty("AiT")]
        public int AiFilterMode { get; set; }

        [JsonProperty("cfg_id")]
        public string ConfigId { get; set; }
    }

    /// <summary>
    /// Per-channel analog input settings selected by ChannelNumber ("Ch"); the alarm thresholds are
    /// carried as strings rather than numbers.
    /// </summary>
    public class JsonAiChCfg
    {
        /// <summary>
        /// 0: Uninitialized
        /// 1: Initialized
        /// </summary>
        [JsonProperty("Inited")]
        public int Inited { get; set; }

        [JsonProperty("Ch")]
        public int ChannelNumber { get; set; }

        /// <summary>
        /// 0: Disable
        /// 1: Enable
        /// </summary>
        [JsonProperty("En")]
        public int ChannelEnable { get; set; }

        /// <summary>
        /// Reference Rng_L2H
        /// </summary>
        [JsonProperty("Rng")]
        public int InputRange { get; set; }

        /// <summary>
        /// 0: Disable
        /// 1: Enable
        /// </summary>
        [JsonProperty("EnLA")]
        public int EnableLowAlarm { get; set; }

        /// <summary>
        /// 0: Disable
        /// 1: Enable
        /// </summary>
        [JsonProperty("EnHA")]
        public int EnableHighAlarm { get; set; }

        /// <summary>
        /// Reference AlarmLogic
        /// </summary>
        [JsonProperty("LAMd")]
        public int AlarmLowMode { get; set; }

        /// <summary>
        /// Reference AlarmLogic
        /// </summary>
        [JsonProperty("HAMd")]
        public int AlarmHighMode { get; set; }

        /// <summary>
        /// The key LoA holds a string here but an int status in JsonAiValue, so a text value such
        /// as "1.5" cannot be read into the other class's int property without a deserialization
        /// error.
        /// </summary>
        [JsonProperty("LoA")]
        public string LowAlarmValue { get; set; }

        /// <summary>
        /// As with LoA, HiA is a string threshold here but an int status in JsonAiValue.
        /// </summary>
        [JsonProperty("HiA")]
        public string HighAlarmValue { get; set; }

        [JsonProperty("Tag")]
        public string TagName { get; set; }

        [JsonProperty("cfg_id")]
        public string ConfigId { get; set; }
    }

    public class JsonAiValue
    {
        /// <summary>
        /// 0: Uninitialized
        /// 1: Initialized
        /// </summary>
        [JsonProperty("Inited")]
        public int Inited { get; set; }

        [JsonProperty("Ch")]
        public int ChannelNumber { get; set; }

        /// <summary>
        /// Reference Rng_L2H
        /// </summary>
        [JsonProperty("Rng")]
        public int InputRange { get; set; }

        /// <summary>
        /// 0: Disable
        /// 1: Enable
        /// </summary>
        [JsonProperty("En")]
        public int ChannelEnable { get; set; }

        /// <summary>
        /// 0: Disable
        /// 1: Enable
        /// </summary>
        [JsonProperty("EnLA")]
        public int EnableLowAlarm { get; set; }

        /// <summary>
        /// 0: Disable
        /// 1: Enable
        /// </summary>
        [JsonProperty("EnHA")]
        public int EnableHighAlarm { get; set; }

        /// <summary>
        /// The raw reading and its maximum and minimum (HVal, LVal) are ints, while the engineering
        /// counterparts below are floats; they are separate fields and nothing here converts one
        /// into the other.
        /// </summary>
        [JsonProperty("Val")]
        public int ChannelRawValue { get; set; }

        [JsonProperty("Evt")]
        public int ChannelEventStatus { get; set; }

        [JsonProperty("LoA")]
        public int LowAlarmStatus { get; set; }

        [JsonProperty("HiA")]
        public int HighAlarmStatus { get; set; }

        [JsonProperty("HVal")]
        public int MaximumAIRawValue { get; set; }

        [JsonProperty("LVal")]
        public int MinimumAIRawValue { get; set; }

        /// <summary>
        /// The engineering keys end in F (EgF, HEgF, LEgF), whereas the analog output classes use
        /// plain Eg, so the keys do not carry over between input and output payloads.
        /// </summary>
        [JsonProperty("EgF")]
        public float ChannelEngineeringData { get; set; }

        [JsonProperty("HEgF")]
        public float MaximumAIEngineeringData { get; set; }

        [JsonProperty("LEgF")]
        public float MinimumAIEngineeringData { get; set; }

        [JsonProperty("Uni")]
        public string MappingUnit { get; set; }

        [JsonProperty("cfg_id")]
        public string ConfigId { get; set; }
    }

    /// <summary>
    /// Serializes to just LoA and cfg_id, reusing the key that JsonAiValue maps to LowAlarmStatus;
    /// a new instance gives {"LoA":0,"cfg_id":null} with default settings.
    /// </summary>
    public class Json6017AiValueLowAlarm
    {
        [JsonProperty("LoA")]
        public int LowAlarmStatus { get; set; }

        [JsonProperty("cfg_id")]
        public string ConfigId { get; set; }
    }

    /// <summary>
    /// Counterpart of Json6017AiValueLowAlarm for the HiA key.
    /// </summary>
    public class Json6017AiValueHighAlarm
    {
        [JsonProperty("HiA")]
        public int HighAlarmStatus { get; set; }

        [JsonProperty("cfg_id")]
        public string ConfigId { get; set; }
    }

    /// <summary>
    /// ClrH, and ClrL below, appear in no other class here, so these two classes are the only way
    /// shown to put those keys in a payload.
    /// </summary>
    public class Json6017AiMaxValueClear
    {
        [JsonProperty("ClrH")]
        public int ClearMaximumValue { get; set; }

        [JsonProperty("cfg_id")]
        public string ConfigId { get; set; }
    }

    public class Json6017AiMinValueClear
    {
        [JsonProperty("ClrL")]
        public int ClearMinimumValue { get; set; }

        [JsonProperty("cfg_id")]
        public string ConfigId { get; set; }
    }

    /// <summary>
    /// Per-channel analog output settings keyed by Ch; unlike JsonAoValue it has no enable flag and
    /// no value fields.
    /// </summary>
    public class JsonAoChCfg
    {
        [JsonProperty("Ch")]
        public int ChannelNumber { get; set; }

        /// <summary>
        /// Reference Rng_012Cur
        /// </summary>
        [JsonProperty("Rng")]
        public int OutputRange { get; set; }

        /// <summary>
        /// Reference AoIV
        /// </summary>
        [JsonProperty("AoIV")]
        public int StartupValue { get; set; }

        /// <summary>
        /// Reference AoSV
        /// </summary>
        [JsonProperty("SV")]
        public int SafetyValue { get; set; }

        /// <summary>
        /// Reference Sltn
        /// </summary>
        [JsonProperty("SR")]
        public int SlewRate { get; set; }

        [JsonProperty("Tag")]
        public string TagName { get; set; }

        [JsonProperty("cfg_id")]
        public string ConfigId { get; set; }
    }

    /// <summary>
    /// Has no Ch key; EnableSafetyValue is a 0/1 flag, while the per-channel SafetyValue sits in
    /// JsonAoChCfg.
    /// </summary>
    public class JsonAoGenCfg
    {
        [JsonProperty("Res")]
        public int Resolution { get; set; }

        /// <summary>
        /// 0: Disable
        /// 1: Enable
        /// </summary>
        [JsonProperty("EnSV")]
        public int EnableSafetyValue { get; set; }

        [JsonProperty("cfg_id")]
        public string ConfigId { get; set; }
    }

    /// <summary>
    /// Holds both a raw int (Val) and an engineering float (Eg), and with default serializer
    /// settings, serializing a whole instance writes both keys.
    /// </summary>
    public class JsonAoValue
    {
        [JsonProperty("Ch")]
        public int ChannelNumber { get; set; }

        /// <summary>
        /// 0: Disable
        /// 1: Enable
        /// </summary>
        [JsonProperty("En")]
        public int ChannelEnable { get; set; }

        /// <summary>
        /// Reference Rng_012Cur
        /// </summary>
        [JsonProperty("Rng")]
        public int OutputRange { get; set; }

        /// <summary>
        /// When writing this property, the device will ignore ChannelEngineeringData
        /// </summary>
        [JsonProperty("Val")]
        public int ChannelRawValue { get; set; }

        /// <summary>
        /// When writing this property, the device will ignore ChannelRawValue
        /// </summary>
        [JsonProperty("Eg")]
        public float ChannelEngineeringData { get; set; }

        [JsonProperty("Evt")]
        public int ChannelEventStatus { get; set; }

        [JsonProperty("Uni")]
        public string MappingUnit { get; set; }

        [JsonProperty("cfg_id")]
        public string ConfigId { get; set; }
    }
    /// <summary>
    /// Carries only Eg and cfg_id, so a serialized instance sends the engineering value with no Val
    /// key.
    /// </summary>
    public class Json6024AoValue
    {
        [JsonProperty("Eg")]
        public float ChannelEngineeringData { get; set; }

        [JsonProperty("cfg_id")]
        public string ConfigId { get; set; }
    }
}
