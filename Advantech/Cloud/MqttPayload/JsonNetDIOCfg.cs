using Newtonsoft.Json;

namespace Advantech.Cloud.MqttPayload
{
    /// <summary>
    /// Digital input reading; CtFq holds the counter and Fq the frequency as separate keys.
    /// </summary>
    public class JsonDiValue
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
        /// Reference DIMd
        /// </summary>
        [JsonProperty("Md")]
        public int Mode { get; set; }

        /// <summary>
        /// 0: Low
        /// 1: High
        /// </summary>
        [JsonProperty("Stat")]
        public int SignalLogicStatus { get; set; }
        /// <summary>
        /// Read discrete input value from hardware even when the Mode state is Counter/Frequency mode.
        /// </summary>
        [JsonProperty("Val")]
        public double ChannelValue { get; set; }

        /// <summary>
        /// 0: Stop
        /// 1: Start
        /// </summary>
        [JsonProperty("Cnting")]
        public int StartCounter { get; set; }

        /// <summary>
        /// 0: Don't clear
        /// 1: Clear
        /// </summary>
        [JsonProperty("ClrCnt")]
        public int ClearCounter { get; set; }

        /// <summary>
        /// 0: Normal
        /// 1: Counter/Frequency value is overflow
        /// or LatchStatus(Lch/Hch) is Hi to Lo / Lo to Hi
        /// </summary>
        [JsonProperty("OvLch")]
        public int CounterOverflowOrLatchStatus { get; set; }

        /// <summary>
        /// Counter as int, so counts beyond int range cannot be represented; OvLch reports
        /// overflow.
        /// </summary>
        [JsonProperty("CtFq")]
        public int CounterValue { get; set; }

        [JsonProperty("Fq")]
        public double FrequencyValue { get; set; }

        /// <summary>
        /// 0: Normal
        /// 1: Low to High
        /// </summary>
        [JsonProperty("Lch")]
        public int L2HLatchStatus { get; set; }

        /// <summary>
        /// 0: Normal
        /// 1: High to Low
        /// </summary>
        [JsonProperty("Hch")]
        public int H2LLatchStatus { get; set; }
    }

    /// <summary>
    /// Partial write for clearing counter and latch flags on one channel.
    /// </summary>
    public class JsonDiValueClearCntAndLatch
    {
        [JsonProperty("Ch")]
        public int ChannelNumber { get; set; }

        /// <summary>
        /// 0: Don't clear
        /// 1: Clear
        /// </summary>
        [JsonProperty("ClrCnt")]
        public int ClearCounter { get; set; }

        /// <summary>
        /// 0: Normal
        /// 1: Counter/Frequency value is overflow
        /// or LatchStatus(Lch/Hch) is Hi to Lo / Lo to Hi
        /// </summary>
        [JsonProperty("OvLch")]
        public int CounterOverflowOrLatchStatus { get; set; }

        /// <summary>
        /// 0: Normal
        /// 1: Low to High
        /// </summary>
        [JsonProperty("Lch")]
        public int L2HLatchStatus { get; set; }

        /// <summary>
        /// 0: Normal
        /// 1: High to Low
        /// </summary>
        [JsonProperty("Hch")]
        public int H2LLatchStatus { get; set; }

        [JsonProperty("cfg_id")]
        public string ConfigId { get; set; }
    }

    /// <summary>
    /// Partial write to start or stop counting on one channel.
    /// </summary>
    public class JsonDiValueStartCnt
    {
        [JsonProperty("Ch")]
        public int ChannelNumber { get; set; }

        /// <summary>
        /// 0: Stop
        /// 1: Start
        /// </summary>
        [JsonProperty("Cnting")]
        public int StartCounter { get; set; }

        [JsonProperty("cfg_id")]
        public string ConfigId { get; set; }
    }

    public class JsonDiChCfg
    {
        [JsonProperty("Ch")]
        public int ChannelNumber { get; set; }

        /// <summary>
        /// Reference DIMd
        /// </summary>
        [JsonProperty("Md")]
        public int Mode { get; set; }

        /// <summary>
        /// 0: Disable
        /// 1: Enable
        /// </summary>
        [JsonProperty("Inv")]
        public int InvertSignal { get; set; }

        /// <summary>
        /// Reference Fltr
        /// </summary>
        [JsonProperty("Fltr")]
        public int DigitalFilter { get; set; }

        /// <summary>
        /// uint widths reject negative JSON values on deserialization.
        /// </summary>
        [JsonProperty("FtLo")]
        public uint MinLowSignalWidth { get; set; }

        [JsonProperty("FtHi")]
        public uint MinHighSignalWidth { get; set; }

        /// <summary>
        /// Reference Frq
        /// </summary>
        [JsonProperty("FqP")]
        public int FrequencyPrecise { get; set; }

        /// <summary>
        /// 0: Can't keep
        /// 1: Can keep
        /// </summary>
        [JsonProperty("CntKp")]
        public int KeepCounterValueWhenPoweroff { get; set; }

        [JsonProperty("Tag")]
        public string TagName { get; set; }

        [JsonProperty("cfg_id")]
        public string ConfigId { get; set; }
    }

    /// <summary>
    /// Digital output reading and control; Val and Stat both use 0 Low, 1 High.
    /// </summary>
    public class JsonDoValue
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
        /// Reference DOMd
        /// </summary>
        [JsonProperty("Md")]
        public int Mode { get; set; }

        /// <summary>
        /// 0: Low
        /// 1: High
        /// </summary>
        [JsonProperty("Stat")]
        public int SignalLogicStatus { get; set; }

        /// <summary>
        /// 0: Low
        /// 1: High
        /// </summary>
        [JsonProperty("Val")]
        public int ChannelValue { get; set; }

        /// <summary>
        /// Reference DOPsCtn
        /// </summary>
        [JsonProperty("PsCtn")]
        public int PulseOutputContinueState { get; set; }

        /// <summary>
        /// 0: Disable
        /// 1: Enable
        /// </summary>
        [JsonProperty("PsStop")]
        public int StopPulseOutput { get; set; }

        [JsonProperty("PsIV")]
        public int IncrementalPulseOutputValue { get; set; }

        [JsonProperty("cfg_id")]
        public string ConfigId { get; set; }
    }
    /// <summary>
    /// Minimal DO write with only Val and cfg_id.
    /// </summary>
    public class Json6024DoValue
    {
        /// <summary>
        /// 0: Low
        /// 1: High
        /// </summary>
        [JsonProperty("Val")]
        public int ChannelValue { get; set; }

        [JsonProperty("cfg_id")]
        public string ConfigId { get; set; }
    }

    public class JsonDoChCfg
    {
        [JsonProperty("Ch")]
        public int ChannelNumber { get; set; }

        /// <summary>
        /// Reference DOMd
        /// </summary>
        [JsonProperty("Md")]
        public int Mode { get; set; }

        /// <summary>
        /// 0: Low
        /// 1: High
        /// </summary>
        [JsonProperty("FSV")]
        public int FailSafetyValue { get; set; }

        /// <summary>
        /// uint pulse widths; a negative JSON number fails to deserialize.
        /// </summary>
        [JsonProperty("PsLo")]
        public uint LowSignalWidth { get; set; }

        [JsonProperty("PsHi")]
        public uint HighSignalWidth { get; set; }

        [JsonProperty("HDT")]
        public uint HighToLowDelayTime { get; set; }

        [JsonProperty("LDT")]
        public uint LowToHighDelayTime { get; set; }

        /// <summary>
        /// 0: Disable
        /// 1: Enable
        /// </summary>
        [JsonProperty("LKp")]
        public int KeepLastDOValue { get; set; }

        /// <summary>
        /// Analog input channel whose alarm drives this output.
        /// </summary>
        [JsonProperty("ACh")]
        public int AiChDrivingAlarm { get; set; }

        /// <summary>
        /// Reference DOAMd
        /// </summary>
        [JsonProperty("AMd")]
        public int DrivingAlarmMode { get; set; }

        [JsonProperty("Tag")]
        public string TagName { get; set; }

        [JsonProperty("cfg_id")]
        public string ConfigId { get; set; }
    }

    /// <summary>
    /// Output-wide settings; property cfg_id keeps the raw key name unlike the ConfigId used
    /// elsewhere.
    /// </summary>
    public class JsonDoGenCfg
    {
        /// <summary>
        /// 0: Disable
        /// 1: Enable
        /// </summary>
        [JsonProperty("WDT")]
        public int CommunicationWdtEnable { get; set; }

        [JsonProperty("HI")]
        public int HostIdle { get; set; }

        [JsonProperty("cfg_id")]
        public string cfg_id { get; set; }
    }
}
