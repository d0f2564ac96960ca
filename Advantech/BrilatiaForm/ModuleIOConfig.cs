/*
 * Holds one module's I/O configuration as an object graph that XmlSerializer maps to and from a
 * "Module" XML document. Boolean flags say which kinds of I/O the module has, and a matching
 * section object carries each kind's settings. Each section holds a total count beside an array of
 * per-channel or per-port entries, and nothing in these types keeps the count equal to the array
 * length.
 */
using System;
using System.Xml.Serialization;

namespace Advantech.BrilatiaForm
{
    /// <summary>
    /// The Is*Module flags and the sections are independent properties; a null section is simply
    /// left out when serialized, whatever its flag says.
    /// </summary>
    [Serializable]
    [XmlRoot("Module")]
    public class ModuleIOConfig
    {
        [XmlElement("Name")]
        public string Name { get; set; }
        [XmlElement("Description")]
        public string Description { get; set; }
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
        [XmlElement("IsComModule")]
        public bool IsComModule { get; set; }

        /// <summary>
        /// Element names here, not property names, define the XML format, so renaming one stops
        /// earlier files from loading into that property.
        /// </summary>
        [XmlElement("DI")]
        public DI Di { get; set; }
        [XmlElement("DO")]
        public DO Do { get; set; }
        [XmlElement("AI")]
        public AI Ai { get; set; }
        [XmlElement("AO")]
        public AO Ao { get; set; }
        [XmlElement("CNT")]
        public CNT Cnt { get; set; }
        [XmlElement("COM")]
        public COM Com { get; set; }
    }

    public class DI 
    {
        //--- DI 
        public int DiTotal { get; set; }
        public ushort DiFilterTime { get; set; }
        public bool DiFilterEnable { get; set; }
        /// <summary>
        /// With no XmlElement attribute, this array is written inside a CntSetting wrapper element
        /// holding one DiCntSetting per entry, unlike the DO, AI and COM arrays.
        /// </summary>
        public DiCntSetting[] CntSetting { get; set; }
    }

    public class DiCntSetting 
    {
        public byte DiMode { get; set; }
        public uint DiCntBoundary { get; set; }
        public uint DiCntStartupValue { get; set; }
    }

    public class DO 
    {
        public int DoTotal { get; set; }
        /// <summary>
        /// XmlElement on an array writes each entry as a sibling DoChannelStatus element directly
        /// under DO, without a wrapper.
        /// </summary>
        [XmlElement("DoChannelStatus")]
        public DoChannelStatus[] ChannelStatus { get; set; }
    }

    public class DoChannelStatus 
    {
        //--- DO 
        public int ChannelNum { get; set; }
        public bool SafetyValue { get; set; }
        public bool SafetyFunctionEnable { get; set; }
        public byte DoMode { get; set; }
        public uint PulseHighWidth { get; set; }
        public uint PulseLowWidth { get; set; }
        public uint PulseCount { get; set; }
    }

    public class AI 
    {
        //--- AI 
        public int AiTotal { get; set; }
        public ushort SampleRateValue { get; set; }
        public bool EnableWindFlow { get; set; }
        [XmlElement("AiChannelStatus")]
        public AiChannelStatus[] ChannelStatus { get; set; }
    }

    public class COM 
    {
        public int ComTotal { get; set; }
        [XmlElement("ComPortSetting")]
        public ComPortSetting[] ComPortSetting { get; set; }
    }

    public class ComPortSetting 
    {
        //--- COM 
        public int BaudrateId { get; set; }
        public int DataFrameId { get; set; }
        public int ComPortInterfaceId { get; set; }
        public bool TerminalResistor { get; set; }
        public int ReceiveTimeout { get; set; }
        public ushort ModbusRtuPort { get; set; }
    }
}
