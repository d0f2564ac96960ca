using System;

namespace Advantech.AdamForm
{
    /// <summary>
    /// Modbus TCP/RTU AI model Alarm bit parse for 6017/6018
    /// </summary>
    public class Json6017AiValueLowAlarm
    {
        /// <summary>
        /// LoA is joined LoA0 to LoA7. the LoA0~LoA7 is low-limit alarm bit
        /// </summary>
        [Newtonsoft.Json.JsonProperty("LoA")]
        public int LowAlarmStatus { get; set; }
        /// <summary>
        /// Immediate action. For this command, use cfg_id = “setting_read”, and the response data will be “Done” or “Decline”
        /// </summary>
        [Newtonsoft.Json.JsonProperty("cfg_id")]
        public string ConfigId { get; set; }
    }
    /// <summary>
    /// Modbus TCP/RTU AI model Alarm bit parse for 6017/6018
    /// </summary>
    public class Json6017AiValueHighAlarm
    {
        /// <summary>
        /// HiA is joined HiA0 to HiA7. the HiA0~HiA7 is High-limit alarm bit
        /// </summary>
        [Newtonsoft.Json.JsonProperty("HiA")]
        public int HighAlarmStatus { get; set; }
        /// <summary>
        /// Immediate action. For this command, use cfg_id = “setting_read”, and the response data will be “Done” or “Decline”
        /// </summary>
        [Newtonsoft.Json.JsonProperty("cfg_id")]
        public string ConfigId { get; set; }
    }
    /// <summary>
    /// Modbus TCP/RTU AI model clear command for 6017/6018
    /// </summary>
    public class Json6017AiMaxValueClear
    {
        /// <summary>
        /// ClrH is joined ClrH0 to ClrH7. ClrH0~ClrH7 is clear high value regiter for loop0~loop7 channel
        /// </summary>
        [Newtonsoft.Json.JsonProperty("ClrH")]
        public int ClearMaximumValue { get; set; }
        /// <summary>
        /// Immediate action. For this command, use cfg_id = “setting_read”, and the response data will be “Done” or “Decline”
        /// </summary>
        [Newtonsoft.Json.JsonProperty("cfg_id")]
        public string ConfigId { get; set; }
    }
    /// <summary>
    /// Modbus TCP/RTU AI model clear command for 6017/6018
    /// </summary>
    public class Json6017AiMinValueClear
    {
        /// <summary>
        /// ClrL is joined ClrL0 to ClrL7, ClrL0~ClrL7 is clear low value regiter for loop0~loop7 channel
        /// </summary>
        [Newtonsoft.Json.JsonProperty("ClrL")]
        public int ClearMinimumValue { get; set; }
        /// <summary>
        /// Immediate action. For this command, use cfg_id = “setting_read”, and the response data will be “Done” or “Decline”
        /// </summary>
        [Newtonsoft.Json.JsonProperty("cfg_id")]
        public string ConfigId { get; set; }
    }
    /// <summary>
    /// Enable/Disable, setting the range, startup, safty value, slew rate for each AO channel and tagname
    /// </summary>
    public class JsonAoChCfg
    {
        /// <summary>
        /// AO channel 0~1
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Ch")]
        public int ChannelNumber { get; set; }
        /// <summary>
        /// The AO channel output range。
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Rng")]
        public int OutputRange { get; set; }
        /// <summary>
        /// The AO startup value (raw data)，display as hex. after powering on, the default value for AO channel
        /// note: each model range is not the same
        /// </summary>
        [Newtonsoft.Json.JsonProperty("AoIV")]
        public int StartupValue { get; set; }
        /// <summary>
        /// The AO safty value (raw data)，display as hex.
        /// note: each model range is not the same
        /// </summary>
        [Newtonsoft.Json.JsonProperty("SV")]
        public int SafetyValue { get; set; }
        /// <summary>
        /// The slew rate is the rate of change in output for AO channel. units in V/Sec or mA/Sec
        /// 0: Slew rate value = Infinite
        /// 1: Slew rate value = 0V/Sec or 0mA/Sec
        /// 2: Slew rate value = 0.015625V/Sec or 0.03125mA/Sec
        /// 3: Slew rate value = 0.03125V/Sec or 0.0625mA/Sec
        /// 4: Slew rate value = 0.125V/Sec or 0.25mA/Sec
        /// 5: Slew rate value = 0.5V/Sec or 1mA/Sec
        /// 6: Slew rate value = 2V/Sec or 4mA/Sec
        /// 7: Slew rate value = 8V/Sec or 16mA/Sec
        /// 8: Slew rate value = 16V/Sec or 32mA/Sec
        /// 9: Slew rate value = 32V/Sec or 64mA/Sec
        /// 10: Slew rate value = 64V/Sec or 128mA/Sec
        /// 255: Slew rate value = Factory Default
        /// </summary>
        [Newtonsoft.Json.JsonProperty("SR")]
        public int SlewRate { get; set; }
        /// <summary>
        /// The tagname is the name of AO channel. Although a tag name is entered, it must be updated to the Adam device by sending a update command to save the tag name to device
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Tag")]
        public string TagName { get; set; }
        /// <summary>
        /// Immediate action. For this command, use cfg_id = “setting_read”, and the response data will be “Done” or “Decline”
        /// </summary>
        [Newtonsoft.Json.JsonProperty("cfg_id")]
        public string ConfigId { get; set; }
    }
    /// <summary>
    /// General configeration for the AO channel, including setting enable/disable safty value setting, setting number of resolution
    /// </summary>
    public class JsonAoGenCfg
    {
        /// <summary>
        /// The resolution of AO channel defines the number of bits that the ADC pulse can output, the setting value is 16 or 24
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Res")]
        public int Resolution { get; set; }
        /// <summary>
        /// The safty value enable of AO channel
        /// 0: Disable safty
        /// 1: Enable safty
        /// </summary>
        [Newtonsoft.Json.JsonProperty("EnSV")]
        public int EnableSafetyValue { get; set; }
        /// <summary>
        /// The default value for AO channel. Immediate action. For this command, use cfg_id = “setting_read”, and the response data will be “Done” or “Decline”
        /// </summary>
        [Newtonsoft.Json.JsonProperty("cfg_id")]
        public string ConfigId { get; set; }
    }
    /// <summary>
    /// read the value and event status for the AO channel
    /// </summary>
    public class JsonAoValue
    {
        /// <summary>
        /// The AO channel number
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Ch")]
        public int ChannelNumber { get; set; }
        /// <summary>
        /// The channel enable of AO channel
        /// 0: Disable
        /// 1: Enable
        /// </summary>
        [Newtonsoft.Json.JsonProperty("En")]
        public int ChannelEnable { get; set; }
        /// <summary>
        /// The AO range for the AO channel
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Rng")]
        public int OutputRange { get; set; }
        /// <summary>
        /// The AO value for the AO channel
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Val")]
        public int ChannelRawValue { get; set; }
        /// <summary>
        /// The AO value for the AO channel in engineering unit (V / mA)
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Eg")]
        public float ChannelEngineeringData { get; set; }
        /// <summary>
        /// The event status of AO channel
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Evt")]
        public int ChannelEventStatus { get; set; }
        /// <summary>
        /// The event status of AO channel unit
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Uni")]
        public string MappingUnit { get; set; }
        /// <summary>
        /// Immediate action. For this command, use cfg_id = “setting_read”, and the response data will be “Done” or “Decline”
        /// </summary>
        [Newtonsoft.Json.JsonProperty("cfg_id")]
        public string ConfigId { get; set; }
    }
    /// <summary>
    /// Modbus TCP/RTU Command set and request for 6024.It can set the value for Ao range
    /// </summary>
    public class Json6024AoValue
    {
        /// <summary>
        /// The AO value for the AO channel in engineering unit (V / mA)
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Eg")]
        public float ChannelEngineeringData { get; set; }
        /// <summary>
        /// Immediate action. For this command, use cfg_id = “setting_read”, and the response data will be “Done” or “Decline”
        /// </summary>
        [Newtonsoft.Json.JsonProperty("cfg_id")]
        public string ConfigId { get; set; }
    }
    /// <summary>
    /// Modbus TCP/RTU Command set and request.It can set the mode, clear counter and latch status for Di channel and fetch the Di value, mode, signal logic status, etc.
    /// </summary>
    public class JsonDiValue
    {
        /// <summary>
        /// the channel for 6060/6066 DI model
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Ch")]
        public int ChannelNumber { get; set; }
        /// <summary>
        /// the channel enable. Only 6060/6066 are available to control this field
        /// </summary>
        [Newtonsoft.Json.JsonProperty("En")]
        public int ChannelEnable { get; set; }
        /// <summary>
        /// the mode status of Di channel
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Md")]
        public int Mode { get; set; }
        /// <summary>
        /// the Di signal logic status
        /// 0: Signal low logic: non-conductive, Disconnect, High.
        /// 1: Signal High logic: conductive, Connect, Low.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Stat")]
        public int SignalLogicStatus { get; set; }
        /// <summary>
        /// if Mode is 0, Val is Di. otherwise is counter or frequency value
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Val")]
        public double ChannelValue { get; set; }
        /// <summary>
        /// start counter to count
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Cnting")]
        public int StartCounter { get; set; }
        /// <summary>
        /// clear and return to zero the counter value, then control it by modbus 
        /// </summary>
        [Newtonsoft.Json.JsonProperty("ClrCnt")]
        public int ClearCounter { get; set; }
        /// <summary>
        /// When 1, it means counter overflow or not use clear, for thel L2HLatchStatus and H2LLatchStatus
        /// </summary>
        [Newtonsoft.Json.JsonProperty("OvLch")]
        public int CounterOverflowOrLatchStatus { get; set; }
        /// <summary>
        /// Counter value
        /// </summary>
        [Newtonsoft.Json.JsonProperty("CtFq")]
        public int CounterValue { get; set; }
        /// <summary>
        /// Frequency value
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Fq")]
        public double FrequencyValue { get; set; }
        /// <summary>
        /// When 1, it tips the signal is low logic to high
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Lch")]
        public int L2HLatchStatus { get; set; }
        /// <summary>
        /// When 1, it tips the signal is high logic to low
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Hch")]
        public int H2LLatchStatus { get; set; }
    }

    /// <summary>
    /// Modbus TCP/RTU Command set and request,setting counter value and latch status of High to Low or Low to High
    /// </summary>
    public class JsonDiValueClearCntAndLatch
    {
        /// <summary>
        /// the DI channel number for the DI group
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Ch")]
        public int ChannelNumber { get; set; }
        /// <summary>
        /// Clear counter value and latch status for counter
        /// 0: No action
        /// 1: Clear counter value or latch status
        /// 2: No action
        /// 3: No action
        /// </summary>
        [Newtonsoft.Json.JsonProperty("ClrCnt")]
        public int ClearCounter { get; set; }
        /// <summary>
        /// When 1, it means counter overflow or not use clear, for thel L2HLatchStatus and H2LLatchStatus
        /// </summary>
        [Newtonsoft.Json.JsonProperty("OvLch")]
        public int CounterOverflowOrLatchStatus { get; set; }
        /// <summary>
        /// When 1, the status will clear the rising signal latch status (Rising from Low to High)
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Lch")]
        public int L2HLatchStatus { get; set; }
        /// <summary>
        /// When 1, the status will clear the falling signal latch status ( Falling from High to Low)
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Hch")]
        public int H2LLatchStatus { get; set; }
        /// <summary>
        /// Immediate action. For this command, use cfg_id = “setting_read”, and the response data will be “Done” or “Decline”
        /// </summary>
        [Newtonsoft.Json.JsonProperty("cfg_id")]
        public string ConfigId { get; set; }
    }
    /// <summary>
    /// Modbus TCP/RTU Command set and request,start collecting counter value
    /// </summary>
    public class JsonDiValueStartCnt
    {
        /// <summary>
        /// the DI channel number for the DI group
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Ch")]
        public int ChannelNumber { get; set; }
        /// <summary>
        /// Start counter when use Counter or Frequency measurement
        /// 0: Counting will start when do read action by HMI(or device driver)
        /// 1: Start counter
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Cnting")]
        public int StartCounter { get; set; }
        /// <summary>
        /// Immediate action. For this command, use cfg_id = “setting_read”, and the response data will be “Done” or “Decline”
        /// </summary>
        [Newtonsoft.Json.JsonProperty("cfg_id")]
        public string ConfigId { get; set; }
    }
    /// <summary>
    /// Modbus TCP/RTU Command set and request.It can set the mode and parameters for the DI channel.
    /// </summary>
    public class JsonDiChCfg
    {
        /// <summary>
        /// the DI channel number for the DI group
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Ch")]
        public int ChannelNumber { get; set; }
        /// <summary>
        /// the mode for the DI group
        /// 0: DI mode
        /// 1: Counter mode
        /// 2: Frequency mode
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Md")]
        public int Mode { get; set; }
        /// <summary>
        /// Enable or disable the inverted signal for the DI group.
        /// 0: Signal low-to-high = 0-to-1
        /// 1: Signal high-to-low = 1-to-0
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Inv")]
        public int InvertSignal { get; set; }
        /// <summary>
        /// DI digital filter for the DI group
        /// 0: disabled
        /// 1: enable
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Fltr")]
        public int DigitalFilter { get; set; }
        /// <summary>
        /// Set the minmum low signal width. It takes effect when DigitalFilter is set as 0
        /// </summary>
        [Newtonsoft.Json.JsonProperty("FtLo")]
        public uint MinLowSignalWidth { get; set; }
        /// <summary>
        /// Set the minmum High signal width. It takes effect when DigitalFilter is set as 1
        /// </summary>
        [Newtonsoft.Json.JsonProperty("FtHi")]
        public uint MinHighSignalWidth { get; set; }
        /// <summary>
        /// Frequency measurement precision
        /// 0: 0.01% or 1 second gate time
        /// 1: 0.1% or 0.1 second gate time
        /// </summary>
        [Newtonsoft.Json.JsonProperty("FqP")]
        public int FrequencyPrecise { get; set; }
        /// <summary>
        /// 保留当前计数器计数值
        /// </summary>
        [Newtonsoft.Json.JsonProperty("CntKp")]
        public int KeepCounterValueWhenPoweroff { get; set; }
        /// <summary>
        /// The tagname is the name of DI channel. Although a tag name is entered, it must be updated to the Adam device by sending a update command to save the tag name to device
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Tag")]
        public string TagName { get; set; }
        /// <summary>
        /// cfg_id is "setting_read" for immediate action
        /// </summary>
        [Newtonsoft.Json.JsonProperty("cfg_id")]
        public string ConfigId { get; set; }
    }
    /// <summary>
    /// Read DO value.Json Commandline:{"current_channel": {"Ch": 0, "En":1, "Md":0, "Stat":0,"Val":0, "PsCtn":0, "PsStop":0, "PsIV":0, "cfg_id":"setting_read"}},
    /// </summary>
    public class JsonDoValue
    {
        /// <summary>
        /// the DO channel number for the DO group
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Ch")]
        public int ChannelNumber { get; set; }
        /// <summary>
        /// the DO channel enable. Read DO mode reurn ChannelEnable =1
        /// </summary>
        [Newtonsoft.Json.JsonProperty("En")]
        public int ChannelEnable { get; set; }
        /// <summary>
        /// the mode for the DO
        /// 0: ON/OFF DO mode
        /// 1: PulseOut DO mode
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Md")]
        public int Mode { get; set; }
        /// <summary>
        /// DO output mode enable or disable the inverted signal for the DO
        /// 0: Signal low-to-high = 0-to-1
        /// 1: Signal high-to-low = 1-to-0
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Stat")]
        public int SignalLogicStatus { get; set; }
        /// <summary>
        /// the value of channel.
        /// 0:input low
        /// 1:input high
        /// 2:output low
        /// 3:output high
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Val")]
        public int ChannelValue { get; set; }
        /// <summary>
        /// Set the continue pulse output in a infinite loop. The pulse width is set by the DO Pulse Low/High Time.
        /// 0: Disable continue output. When the pulse count value decrements to zero, the pulse output will stop
        /// 1: Enable continue output. The pulse count value will keep the original value that inputted by user.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("PsCtn")]
        public int PulseOutputContinueState { get; set; }
        /// <summary>
        /// Immediately stop DO pulse output
        /// 0: No action
        /// 1: Stop DO pulse output
        /// 2: No action
        /// 3: No action
        /// </summary>
        [Newtonsoft.Json.JsonProperty("PsStop")]
        public int StopPulseOutput { get; set; }
        /// <summary>
        /// incremental pulse output value.Valid range: 1 to 4,294,960,600 The output pulse width will depend on the LO to HI and HI to LO setting
        /// </summary>
        [Newtonsoft.Json.JsonProperty("PsIV")]
        public int IncrementalPulseOutputValue { get; set; }
        /// <summary>
        /// If fetching DO value and mode status, must set cfg_id = “setting_read”.
        /// If wants to control this define command, please change cfg_id = “update” and send command to Adam.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("cfg_id")]
        public string ConfigId { get; set; }
    }
    /// <summary>
    /// Modbus TCP/RTU Command set and request for 6042/6043 DO model.【Read/write】Only control digital Output type for channel 0 on DO. Boot up value is low.
    /// </summary>
    public class Json6024DoValue
    {
        /// <summary>
        /// the value of channel 0 on DO
        /// 0:input low
        /// 1:input high
        /// 2:output low
        /// 3:output high
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Val")]
        public int ChannelValue { get; set; }
        /// <summary>
        /// cfg_id = “setting_read” is for immediate action
        /// </summary>
        [Newtonsoft.Json.JsonProperty("cfg_id")]
        public string ConfigId { get; set; }
    }
    /// <summary>
    /// DO Channel configure parameters.Json Commandline: {"current_channel": { "Ch": 0, "Md":0, "FSV":0, "PsLo":0, "PsHi":0, "HDT":0, "LDT":0, "LKp":0, "ACh":0, "AMd":0, "Tag":"Tag0","cfg_id":"setting_read"}}
    /// </summary>
    public class JsonDoChCfg
    {
        /// <summary>
        /// the DO channel number for the DO
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Ch")]
        public int ChannelNumber { get; set; }
        /// <summary>
        /// the mode for the DO
        /// 0:DO mode
        /// 1:/PulseOut mode
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Md")]
        public int Mode { get; set; }
        /// <summary>
        /// the fail safty value selection for channel out.supprt 6060/6024 module
        /// 0:low level
        /// 1:high level
        /// </summary>
        [Newtonsoft.Json.JsonProperty("FSV")]
        public int FailSafetyValue { get; set; }
        /// <summary>
        /// Low singal width. ms => Range: 5-4294960600. Set the DO Pulse low width time.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("PsLo")]
        public uint LowSignalWidth { get; set; }
        /// <summary>
        /// High singal width. ms => Range: 5-4294960600. Set the DO Pulse high width time.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("PsHi")]
        public uint HighSignalWidth { get; set; }
        /// <summary>
        /// High To Low delay time.ms => Range: 0 to 4,294,960,600 . This is used for Pulse output mode only
        /// 0: disable
        /// 1: enable
        /// </summary>
        [Newtonsoft.Json.JsonProperty("HDT")]
        public uint HighToLowDelayTime { get; set; }
        /// <summary>
        /// Low To High delay time. ms => Range: 0 to 4,294,960,600 . This is used for Pulse output mode only
        /// 0: disable
        /// 1: enable
        /// </summary>
        [Newtonsoft.Json.JsonProperty("LDT")]
        public uint LowToHighDelayTime { get; set; }
        /// <summary>
        /// When Host idle, will keep the last DO value or get fail safe value according to the LKp value
        /// 0: Host idle state and set the DO channel to Fail safety value
        /// 1: Host idle state and keep the last DO value before host idle
        /// </summary>
        [Newtonsoft.Json.JsonProperty("LKp")]
        public int KeepLastDOValue { get; set; }
        /// <summary>
        /// The channel to compare slope driving. Seletec AI channel for slope driving
        /// </summary>
        [Newtonsoft.Json.JsonProperty("ACh")]
        public int AiChDrivingAlarm { get; set; }
        /// <summary>
        /// Mode setting for slop driving alarm.Select a mode between low alarm, hight alarm and both
        /// 0: Low alarm
        /// 1: High alarm
        /// 2: Both
        /// </summary>
        [Newtonsoft.Json.JsonProperty("AMd")]
        public int DrivingAlarmMode { get; set; }
        /// <summary>
        /// The tagname is the name of DO channel.While a tag name is entered, it must be updated to the Adam device by sending a update command to save the tag name to device
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Tag")]
        public string TagName { get; set; }
        /// <summary>
        /// cfg_id = “setting_read” is for immediate action
        /// </summary>
        [Newtonsoft.Json.JsonProperty("cfg_id")]
        public string ConfigId { get; set; }
    }
    /// <summary>
    /// Modbus TCP/RTU Command set and request
    /// </summary>
    public class JsonDoGenCfg
    {
        /// <summary>
        /// Watch Dog Timer
        /// 0: Disable
        /// 1: Enable,Check whether Host connection is loss, For safety considerations.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("WDT")]
        public int CommunicationWdtEnable { get; set; }
        /// <summary>
        /// Host idle time. Range: 0 to 120 sec
        /// </summary>
        [Newtonsoft.Json.JsonProperty("HI")]
        public int HostIdle { get; set; }
        /// <summary>
        /// cfg_id = “setting_read” is for immediate action
        /// </summary>
        [Newtonsoft.Json.JsonProperty("cfg_id")]
        public string cfg_id { get; set; }
    }
    /// <summary>
    /// json字符串中的关键字定义
    /// </summary>
    public class JsonFieldDef
    {
        /// <summary>
        /// 命令请求号定义
        /// </summary>
        public static string CfgId = "cfg_id";
        /// <summary>
        /// 模块通讯协议
        /// </summary>
        public static string CtlMd = "CtlMd";
        /// <summary>
        /// 返回指定序列号的访问控制启用的字段名
        /// </summary>
        /// <param name="index">序列号，支持1-10</param>
        /// <returns>例如，传入2，则返回"EN2"字段名</returns>
        public static string GetAccessCtrlEnableString(int index)
        {
            // No range check is done here, so any integer is formatted as given: 10 gives "EN10",
            // 0 gives "EN0", and -1 gives "EN-1".
            return string.Format("EN{0}", index);
        }
        /// <summary>
        /// 返回指定序列号的访问控制的IP字段名
        /// </summary>
        /// <param name="index">序列号，支持1-10</param>
        /// <returns>例如，传入2，则返回"IP2"字段名</returns>
        public static string GetAccessCtrlIpString(int index)
        {
            // Uses the same "IP" prefix plus index pattern as the enable field, so entry 3's IP
            // and enable keys are "IP3" and "EN3".
            return string.Format("IP{0}", index);
        }
        /// <summary>
        /// 返回指定序列号的访问控制的MAC地址字段名
        /// </summary>
        /// <param name="index">序列号，支持1-10</param>
        /// <returns>例如，传入2，则返回"MAC2"字段名</returns>
        public static string GetAccessCtrlMacString(int index)
        {
            // Uses the same prefix plus index pattern, so entry 3's MAC key is "MAC3".
            return string.Format("MAC{0}", index);
        }
    }
}
