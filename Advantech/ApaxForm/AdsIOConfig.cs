/*
 * Describes one APAX 5000 module's I/O configuration as an object tree that XmlSerializer turns
 * into and out of XML under a "Module" root. ModuleIOConfig holds the module type, name,
 * description and a set of Is...Module flags. Next to these it has one optional section per I/O
 * kind: digital, analog, counter, serial, PWM and DO alarm. Each section holds a channel total,
 * module-wide settings and an array of per-channel records. Properties without an attribute map to
 * elements named after the property, and a null section is left out of the written XML, so a
 * module need only fill in the sections it uses.
 */
using System;
using System.Xml.Serialization;
using Advantech.Adam;

namespace Advantech.ApaxForm
{
    /// <summary>
    /// "Module" is the root element name, so an XML document must start with a Module element for
    /// XmlSerializer to read it into this type.
    /// </summary>
    [Serializable, XmlRoot("Module")]
    public class ModuleIOConfig
    {
        [XmlElement("Apax5000Type")]
        public Apax5000Type Apax5kType { get; set; }
        [XmlElement("Name")]
        public string Name { get; set; }
        [XmlElement("Description")]
        public string Description { get; set; }
        /// <summary>
        /// Each flag is written as its own element; nothing in this class ties a flag to whether
        /// the matching section below is filled in.
        /// </summary>
        [XmlElement("IsDiModule")]
        public bool IsDiModule { get; set; }
        [XmlElement("IsDoModule")]
        public bool IsDoModule { get; set; }
        [XmlElement("IsAiModule")]
        public bool IsAiModule { get; set; }
        [XmlElement("IsAoModule")]
        public bool IsAoModule { get; set; }
        [XmlElement("IsCntModule")]
        public bool IsCntModule { get; set; }
        [XmlElement("IsSerialModule")]
        public bool IsSerialModule { get; set; }
        [XmlElement("IsPwmModule")]
        public bool IsPwmModule { get; set; }

        /// <summary>
        /// Each section is a reference that stays null unless set, and XmlSerializer writes no
        /// element for a null section.
        /// </summary>
        [XmlElement("DI")]
        public DI Di { get; set; }
        [XmlElement("DO")]
        public DO Do { get; set; }
        [XmlElement("AI")]
        public AI Ai { get; set; }
        [XmlElement("AO")]
        public AO Ao { get; set; }
        [XmlElement("DoAlarm")]
        public DoAlarm DoAlarm { get; set; }
        [XmlElement("CNT")]
        public CNT Cnt { get; set; }
        [XmlElement("SERIAL")]
        public SERIAL Serial { get; set; }
        [XmlElement("PWM")]
        public PWM Pwm { get; set; }
    }

    public class DI
    {
        public int DiTotal { get; set; }
        public bool DiFilterEnable { get; set; }
        public uint DigitalFilterMiniSignalWidth { get; set; }
    }

    public class DO
    {
        public int DoTotal { get; set; }
        public bool SafetyFunctionEnable { get; set; }
        /// <summary>
        /// XmlElement on an array makes each entry a repeated DoChannelStatus element placed
        /// directly inside DO with no wrapper element around the list; a null or empty array writes
        /// no entries.
        /// </summary>
        [XmlElement("DoChannelStatus")]
        public DoChannelStatus[] ChannelStatus { get; set; }
    }

    public class DoChannelStatus
    {
        public int ChannelNum { get; set; }
        public bool OnOffChannelValue { get; set; }
        public bool OnOffSafetyValue { get; set; }
    }

    public class AlarmChannelStatus
    {
        public int ChannelNum { get; set; }
        public bool AlarmEnable { get; set; }
        public bool AutoReloadEnable { get; set; }
        public int AlarmType { get; set; }
        public int MappingChannelNum { get; set; }
        public uint LimitValue { get; set; }
        public int DoBehavior { get; set; }
        public uint DoPulseWidth { get; set; }
    }

    /// <summary>
    /// Each per-channel record here carries both a plain DO setting and an alarm setting for the
    /// same channel.
    /// </summary>
    public class DoAlarm
    {
        public int DoTotal { get; set; }
        [XmlElement("DoAlarmChannelStatus")]
        public DoAlarmChannelStatus[] ChannelStatus { get; set; }
    }

    public class DoAlarmChannelStatus
    {
        public int ChannelNum { get; set; }
        public bool IsAlarm { get; set; }
        /// <summary>
        /// Reuses the DoChannelStatus type, so this nested element has the same shape as the
        /// entries listed under DO.
        /// </summary>
        [XmlElement("DoChannelStatus")]
        public DoChannelStatus DoChannelStatus { get; set; }
        [XmlElement("AlarmChannelStatus")]
        public AlarmChannelStatus AlarmChannelStatus { get; set; }
    }

    public class AI
    {
        public int AiTotal { get; set; }
        /// <summary>
        /// Each Visible... flag is stored as its own element next to the value that follows it; the
        /// class does not link the two.
        /// </summary>
        public bool VisibleIntegration { get; set; }
        public int IntegrationValue { get; set; }
        public bool VisibleChannelMask { get; set; }
        public uint ChannelMaskValue { get; set; }
        public bool VisibleBurnoutFcn { get; set; }
        public uint BurnoutMaskValue { get; set; }
        public bool VisibleBurnoutVal { get; set; }
        public uint BurnoutSettingValue { get; set; }
        public bool VisibleSampleRate { get; set; }
        public int SampleRateValue { get; set; }

        [XmlElement("AiChannelStatus")]
        public AiChannelStatus[] ChannelStatus { get; set; }
    }

    public class AiChannelStatus
    {
        public int ChannelNum { get; set; }
        /// <summary>
        /// RangeCode is an unsigned 16-bit value, so XML text outside 0 to 65535 makes
        /// deserialization fail.
        /// </summary>
        public ushort RangeCode { get; set; }
    }

    public class AO
    {
        public int AoTotal { get; set; }
        public bool SafetyFunctionEnable { get; set; }
        [XmlElement("AoChannelStatus")]
        public AoChannelStatus[] ChannelStatus { get; set; }
    }

    public class AoChannelStatus
    {
        public int ChannelNum { get; set; }
        public ushort RangeCode { get; set; }
        public ushort StartUpValue { get; set; }
        public ushort SafetyValue { get; set; }
    }

    public class SERIAL
    {
        public int ComPortNumTotal { get; set; }
        [XmlElement("SerialComPortParameters")]
        public SerialComPortParameters[] ComPortParameters { get; set; }
    }

    public class SerialComPortParameters
    {
        public int ComPortNum { get; set; }
        public int BaudRate { get; set; }
        public int DataBit { get; set; }
        public int StopBit { get; set; }
        public int Parity { get; set; }
        public int FlowControl { get; set; }
    }

    public class CNT
    {
        public int CntTotal { get; set; }
        public int DigitalFilter { get; set; }
        public int FreqAcqTime { get; set; }
        [XmlElement("CntChannelStatus")]
        public CntChannelStatus[] ChannelStatus { get; set; }
    }

    public class CntChannelStatus
    {
        public int ChannelNum { get; set; }
        public ushort RangeCode { get; set; }
        public uint StartUpValue { get; set; }
        public bool OnceRepeatEnable { get; set; }
        public bool ReloadToStartupEnable { get; set; }
        public bool CntGateSettingEnable { get; set; }
        public int MappingGateChannel { get; set; }
        public int GateActiveType { get; set; }
        public int TriggerMode { get; set; }
    }

    public class PWM
    {
        public int PwmTotal { get; set; }
        public uint ChannelMaskValue { get; set; }
        [XmlElement("PwmChannelStatus")]
        public PwmChannelStatus[] ChannelStatus { get; set; }
    }

    public class PwmChannelStatus
    {
        public int ChannelNum { get; set; }
        public uint Frequency { get; set; }
        /// <summary>
        /// DutyCycle is a float that XmlSerializer writes in culture-invariant form, so 12.5 is
        /// written as "12.5" whatever the machine's locale.
        /// </summary>
        public float DutyCycle { get; set; }
    }
}
