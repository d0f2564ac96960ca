/*
 * Maps ESI XML to objects through XmlSerializer: EtherCATInfo is the root, and each public field
 * becomes a child element of its own name unless an attribute makes it an XML attribute, the
 * element's text, or one of several alternative elements. An optional value-type attribute or
 * element comes with an ignored XxxSpecified flag that the serializer sets on reading and checks
 * on writing, so an absent value can be told from a default one. Content the types do not model is
 * kept as raw XmlElement arrays, and binary fields travel as hex text.
 */
namespace EthercatTool.EtherCAT.ESI
{
    using System.Xml;
    using System.Xml.Serialization;

    // The EtherCATInfo (ESI) schema types that the generated classes beside this file refer to:
    // the root element, the shared base types (names, PDOs, dictionary, modules, slots) and the
    // enumerations. Element and attribute names follow the ESI schema.

    /// <summary>Root element of an ESI file.</summary>
    [XmlRoot("EtherCATInfo", IsNullable = false)]
    public class EtherCATInfo
    {
        [XmlAttribute] public string Version;
        /// <summary>
        /// XmlElement on an array makes each item a repeated InfoReference element straight under
        /// the root with no wrapping element; every array marked this way below works the same.
        /// </summary>
        [XmlElement("InfoReference")] public string[] InfoReference;
        /// <summary>
        /// Fields without an attribute map to a child element named like the field; a missing one
        /// reads as null.
        /// </summary>
        public VendorType Vendor;
        public EtherCATInfoDescriptions Descriptions;
    }

    public class VendorType
    {
        /// <summary>
        /// Kept as a string, so the serializer neither parses nor checks its number format.
        /// </summary>
        public string Id;
        /// <summary>
        /// One Name element per language, told apart by NameType.LcId.
        /// </summary>
        [XmlElement("Name")] public NameType[] Name;
        /// <summary>
        /// Collects every child element the fields above do not match, so vendor content is kept
        /// instead of dropped.
        /// </summary>
        [XmlAnyElement] public XmlElement[] Any;
    }

    /// <summary>A text with its language id.</summary>
    public class NameType
    {
        [XmlAttribute] public int LcId;
        /// <summary>
        /// False when the LcId attribute is absent; on writing the attribute is left out unless
        /// this is true, so a text without a language id does not gain LcId 0.
        /// </summary>
        [XmlIgnore] public bool LcIdSpecified;
        /// <summary>
        /// The element's own text: &lt;Name LcId="1033"&gt;Motor&lt;/Name&gt; gives LcId 1033,
        /// LcIdSpecified true and Value "Motor".
        /// </summary>
        [XmlText] public string Value;
    }

    public class VendorSpecificType
    {
        [XmlAnyElement] public XmlElement[] Any;
    }

    public class InfoType
    {
        public InfoTypeEtherCATController EtherCATController;
        [XmlElement("Port")] public InfoTypePort[] Port;
        [XmlElement("ExecutionUnit")] public InfoTypeExecutionUnit[] ExecutionUnit;
        public VendorSpecificType VendorSpecific;
    }

    /// <summary>
    /// Enum members must match the XML text exactly, case included; any other text makes reading
    /// fail.
    /// </summary>
    public enum InfoTypePortType { MII, EBUS, EtherCATp }

    public enum InfoTypePortConnector { RJ45, M8, M12, Mini, M8sbr }

    /// <summary>
    /// AnonymousType marks a type the schema declares inline in its parent element; it does not
    /// change how the fields map.
    /// </summary>
    [XmlType(AnonymousType = true)]
    public class InfoTypePortEtherCATp
    {
        public InfoTypePortEtherCATpUS US;
        public InfoTypePortEtherCATpUP UP;
    }

    public enum InfoTypeExecutionUnitType { PRIMARY, SECONDARY, RESERVED }

    /// <summary>
    /// Each attribute goes to the field of its name and the element text to Value; a missing string
    /// attribute stays null.
    /// </summary>
    [XmlType(AnonymousType = true)]
    public class DeviceTypeHideType
    {
        [XmlAttribute] public string ProductCode;
        [XmlAttribute] public string RevisionNo;
        [XmlAttribute] public string ProductRevision;
        [XmlText] public string Value;
    }

    [XmlType(AnonymousType = true)]
    public class DeviceTypeAlternativeType
    {
        [XmlAttribute] public string ProductCode;
        [XmlAttribute] public string RevisionNo;
        [XmlText] public string Value;
    }

    public enum DeviceTypeTypeCheckProductCode { NONE, EQ }

    public enum DeviceTypeTypeCheckRevisionNo { NONE, EQ, EQ_OR_G, LW, LW_EQ, LW_EQ_OR_G, HW, HW_EQ, HW_EQ_OR_G }

    public enum DeviceTypeTypeCheckSerialNo { NONE, EQ }

    /// <summary>Which element the choice item of a device or group holds.</summary>
    [XmlType(IncludeInSchema = false)]
    public enum ItemChoiceType5 { Image16x14, ImageData16x14, ImageFile16x14 }

    /// <summary>
    /// Same members as ItemChoiceType5; IncludeInSchema = false keeps both out of any schema
    /// exported from these types.
    /// </summary>
    [XmlType(IncludeInSchema = false)]
    public enum ItemChoiceType1 { Image16x14, ImageData16x14, ImageFile16x14 }

    [XmlType(AnonymousType = true)]
    public class PdoTypeIndex
    {
        [XmlAttribute] public bool DependOnSlot;
        /// <summary>
        /// DependOnSlot and DependOnSlotGroup are written only when their Specified flags are true,
        /// so setting the bool alone changes nothing in the output.
        /// </summary>
        [XmlIgnore] public bool DependOnSlotSpecified;
        [XmlAttribute] public bool DependOnSlotGroup;
        [XmlIgnore] public bool DependOnSlotGroupSpecified;
        /// <summary>
        /// The index stays text, in whatever notation the file uses.
        /// </summary>
        [XmlText] public string Value;
    }

    [XmlType(AnonymousType = true)]
    public class PdoTypeExclude
    {
        [XmlText] public string Value;
    }

    /// <summary>One entry of a PDO: an object index, sub-index, bit length, name and data type.</summary>
    [XmlType(AnonymousType = true)]
    public class PdoTypeEntry
    {
        public EntryTypeIndex Index;
        public string SubIndex;
        /// <summary>
        /// Read as xs:int, so non-numeric text makes reading fail.
        /// </summary>
        public int BitLen;
        [XmlElement("Name")] public NameType[] Name;
        public string Comment;
        public EntryTypeDataType DataType;
        [XmlAttribute] public bool Fixed;
        /// <summary>
        /// While FixedSpecified is false, Fixed is left out on writing, whatever its value.
        /// </summary>
        [XmlIgnore] public bool FixedSpecified;
    }

    [XmlType(AnonymousType = true)]
    public class EntryTypeIndex
    {
        [XmlAttribute] public bool DependOnSlot;
        [XmlIgnore] public bool DependOnSlotSpecified;
        [XmlAttribute] public bool DependOnSlotGroup;
        [XmlIgnore] public bool DependOnSlotGroupSpecified;
        [XmlText] public string Value;
    }

    [XmlType(AnonymousType = true)]
    public class EntryTypeDataType
    {
        [XmlAttribute] public bool DScale;
        [XmlIgnore] public bool DScaleSpecified;
        [XmlText] public string Value;
    }

    public class ProfileType
    {
        public string ProfileNo;
        public string AddInfo;
        [XmlElement("ChannelCount")] public int ChannelCount;
        /// <summary>
        /// ChannelCount is an element, but its Specified flag works as for attributes: false means
        /// the element is absent.
        /// </summary>
        [XmlIgnore] public bool ChannelCountSpecified;
        [XmlElement("DictionaryFile", typeof(string))]
        [XmlElement("Dictionary", typeof(DictionaryType))]
        public object Item;
        [XmlElement("DiagMessages")] public DiagnosticsType DiagMessages;
        public VendorSpecificType VendorSpecific;
    }

    /// <summary>The object dictionary of a profile: its data types and objects.</summary>
    public class DictionaryType
    {
        /// <summary>
        /// XmlArrayItem wraps the array in a DataTypes element with one DataType child per item;
        /// IsNullable = false keeps null entries from being written as nil elements.
        /// </summary>
        [XmlArrayItem("DataType", IsNullable = false)] public DataTypeType[] DataTypes;
        [XmlArrayItem("Object", IsNullable = false)] public ObjectType[] Objects;
    }

    public class DataTypeType
    {
        public string Index;
        public string Name;
        public string BaseType;
        public string Comment;
        public int BitSize;
        [XmlElement("ArrayInfo", typeof(ArrayInfoType))]
        [XmlElement("EnumInfo", typeof(EnumInfoType))]
        [XmlElement("SubItem", typeof(SubItemType))]
        public object[] Items;
    }

    public class ArrayInfoType
    {
        public int LBound;
        public int Elements;
    }

    public class EnumInfoType
    {
        [XmlElement("Text")] public NameType[] Text;
        /// <summary>
        /// Enum is read as xs:int; Text holds one NameType per language.
        /// </summary>
        public int Enum;
    }

    public class SubItemType
    {
        public string SubIdx;
        public string Name;
        [XmlElement("DisplayName")] public NameType[] DisplayName;
        public string Type;
        public int BitSize;
        public int BitOffs;
        [XmlAnyElement] public XmlElement[] Any;
    }

    public class ObjectType
    {
        public ObjectTypeIndex Index;
        [XmlElement("Name")] public NameType[] Name;
        public string Comment;
        public string Type;
        public int BitSize;
        public ObjectTypeInfo Info;
        [XmlAnyElement] public XmlElement[] Any;
    }

    /// <summary>Default values of an object; for a composite object, one per sub-item.</summary>
    [XmlType(AnonymousType = true)]
    public class ObjectTypeInfo
    {
        /// <summary>
        /// Each SubItem child becomes one entry, in document order.
        /// </summary>
        [XmlElement("SubItem")] public ObjectTypeInfoSubItem[] Items;
        [XmlAnyElement] public XmlElement[] Any;
    }

    [XmlType(AnonymousType = true)]
    public class ObjectTypeInfoSubItem
    {
        public string Name;
        public ObjectInfoType Info;
    }

    public class ObjectInfoType
    {
        [XmlElement("DefaultData", typeof(byte[]), DataType = "hexBinary")]
        [XmlElement("DefaultString", typeof(string))]
        public object[] Items;
    }

    [XmlType(AnonymousType = true)]
    public class ObjectTypeIndex
    {
        [XmlAttribute] public bool DependOnSlot;
        [XmlIgnore] public bool DependOnSlotSpecified;
        [XmlText] public string Value;
    }

    public class DiagnosticsType
    {
        [XmlAnyElement] public XmlElement[] Any;
    }

    public class EepromType
    {
        [XmlElement("ByteSize", typeof(int))]
        [XmlElement("Data", typeof(byte[]), DataType = "hexBinary")]
        public object[] Items;
        /// <summary>
        /// Hex text on disk, bytes in memory; an absent element leaves the field null.
        /// </summary>
        [XmlElement("ConfigData", DataType = "hexBinary")] public byte[] ConfigData;
        [XmlElement("BootStrap", DataType = "hexBinary")] public byte[] BootStrap;
        [XmlElement("Category")] public EepromTypeCategory[] Category;
        public VendorSpecificType VendorSpecific;
    }

    [XmlType(AnonymousType = true)]
    public class EepromTypeCategory
    {
        public int CatNo;
        [XmlElement("Data", DataType = "hexBinary")] public byte[] Data;
    }

    /// <summary>A module description (Descriptions/Modules/Module) of a slotted device.</summary>
    public class ModuleType
    {
        public ModuleTypeType Type;
        [XmlElement("Name")] public NameType[] Name;
        [XmlElement("RxPdo")] public PdoType[] RxPdo;
        [XmlElement("TxPdo")] public PdoType[] TxPdo;
        public DeviceTypeMailbox Mailbox;
        [XmlElement("Profile")] public DeviceTypeProfile[] Profile;
        [XmlElement("DcOpModeName")] public string[] DcOpModeName;
        /// <summary>
        /// Here the image data and file are separate fields, so both may be set;
        /// SlotTypeModuleClass makes them a choice instead.
        /// </summary>
        [XmlElement("ImageData16x14", DataType = "hexBinary")] public byte[] ImageData16x14;
        public string ImageFile16x14;
        public VendorSpecificType VendorSpecific;
    }

    [XmlType(AnonymousType = true)]
    public class ModuleTypeType
    {
        [XmlAttribute] public string ModuleIdent;
        [XmlAttribute] public string ModuleClass;
        [XmlText] public string Value;
    }

    /// <summary>A slot of a modular device and the modules that may be placed in it.</summary>
    public class SlotType
    {
        [XmlElement("Name")] public NameType[] Name;
        [XmlElement("ModuleClass", typeof(SlotTypeModuleClass))]
        [XmlElement("ModuleIdent", typeof(SlotTypeModuleIdent))]
        public object[] Items;
        [XmlElement("ImageData16x14", DataType = "hexBinary")] public byte[] ImageData16x14;
        public string ImageFile16x14;
        /// <summary>
        /// Kept as strings: a missing attribute reads as null and no number is parsed here.
        /// </summary>
        [XmlAttribute] public string MinInstances;
        [XmlAttribute] public string MaxInstances;
        [XmlAttribute] public string SlotGroup;
        [XmlAttribute] public string SlotPdoIncrement;
        [XmlAttribute] public string SlotIndexIncrement;
    }

    [XmlType(AnonymousType = true)]
    public class SlotTypeModuleIdent
    {
        [XmlAttribute] public string Default;
        [XmlText] public string Value;
    }

    [XmlType(AnonymousType = true)]
    public class SlotTypeModuleClass
    {
        [XmlElement("Name")] public NameType[] Name;
        [XmlElement("ImageData16x14", typeof(byte[]), DataType = "hexBinary")]
        [XmlElement("ImageFile16x14", typeof(string))]
        public object Item;
        [XmlAttribute] public string Class;
    }

    [XmlType(AnonymousType = true)]
    public class DeviceTypeSlotsSlotGroupData
    {
        [XmlAttribute] public string SlotGroup;
        [XmlElement("Name")] public NameType[] Name;
        [XmlAnyElement] public XmlElement[] Any;
    }

    [XmlType(AnonymousType = true)]
    public class DeviceTypeSlotsModulePdoGroup
    {
        [XmlAttribute] public string Alignment;
        [XmlAttribute] public bool RxFixed;
        /// <summary>
        /// Each bool attribute is written only when its Specified flag is true.
        /// </summary>
        [XmlIgnore] public bool RxFixedSpecified;
        [XmlAttribute] public bool TxFixed;
        [XmlIgnore] public bool TxFixedSpecified;
        [XmlText] public string Value;
    }

    [XmlType(AnonymousType = true)]
    public class DeviceTypeSlotsSlotSelections
    {
        [XmlAnyElement] public XmlElement[] Any;
    }

    public enum DeviceTypeSlotsIdentifyModuleBy { ModuleIdent, ModuleClass }

    [XmlType(AnonymousType = true)]
    public class DeviceTypeDCOpModeCycleTimeSync0
    {
        [XmlAttribute] public int Factor;
        [XmlIgnore] public bool FactorSpecified;
        /// <summary>
        /// The element text is read as xs:int and Factor as an optional attribute beside it.
        /// </summary>
        [XmlText] public int Value;
    }

    [XmlType(AnonymousType = true)]
    public class DeviceTypeDCOpModeCycleTimeSync1
    {
        [XmlAttribute] public int Factor;
        [XmlIgnore] public bool FactorSpecified;
        [XmlText] public int Value;
    }

    [XmlType(AnonymousType = true)]
    public class DeviceTypeDCOpModeSMCycleTime
    {
        [XmlAttribute] public int Factor;
        [XmlIgnore] public bool FactorSpecified;
        [XmlText] public int Value;
    }

    [XmlType(AnonymousType = true)]
    public class DeviceTypeDCOpModeSMPdo
    {
        [XmlAttribute] public int OSFac;
        [XmlIgnore] public bool OSFacSpecified;
        [XmlText] public string Value;
    }

    [XmlType(AnonymousType = true)]
    public class DeviceTypeMailboxVoE
    {
        [XmlAnyElement] public XmlElement[] Any;
    }

    /// <summary>The state transitions in which an init command is sent.</summary>
    public enum DeviceTypeMailboxCoEInitCmdTransition { IP, PS, PI, SP, SO, SI, OS, OP, OI, IB, BI, II, PP, SS }

    /// <summary>
    /// Same transition names as the CoE list; each mailbox protocol has its own enum type, so
    /// values do not convert between them without a cast.
    /// </summary>
    public enum DeviceTypeMailboxAoEInitCmdTransition { IP, PS, PI, SP, SO, SI, OS, OP, OI, IB, BI, II, PP, SS }

    public enum DeviceTypeMailboxEoEInitCmdTransition { IP, PS, PI, SP, SO, SI, OS, OP, OI, IB, BI, II, PP, SS }

    public enum DeviceTypeMailboxSoEInitCmdTransition { IP, PS, PI, SP, SO, SI, OS, OP, OI, IB, BI, II, PP, SS }
}
