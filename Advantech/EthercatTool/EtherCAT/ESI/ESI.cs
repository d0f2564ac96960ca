#pragma warning disable 1591

namespace EthercatTool.EtherCAT.ESI {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class InfoTypeStateMachineBehavior {
        
        private bool startToInitField;
        
        private bool startToInitFieldSpecified;
        
        private bool startToPreopField;
        
        private bool startToPreopFieldSpecified;
        
        private bool startToSafeopField;
        
        private bool startToSafeopFieldSpecified;
        
        private bool startToSafeopNoSyncField;
        
        private bool startToSafeopNoSyncFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool StartToInit {
            get {
                return this.startToInitField;
            }
            set {
                this.startToInitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartToInitSpecified {
            get {
                return this.startToInitFieldSpecified;
            }
            set {
                this.startToInitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool StartToPreop {
            get {
                return this.startToPreopField;
            }
            set {
                this.startToPreopField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartToPreopSpecified {
            get {
                return this.startToPreopFieldSpecified;
            }
            set {
                this.startToPreopFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool StartToSafeop {
            get {
                return this.startToSafeopField;
            }
            set {
                this.startToSafeopField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartToSafeopSpecified {
            get {
                return this.startToSafeopFieldSpecified;
            }
            set {
                this.startToSafeopFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool StartToSafeopNoSync {
            get {
                return this.startToSafeopNoSyncField;
            }
            set {
                this.startToSafeopNoSyncField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartToSafeopNoSyncSpecified {
            get {
                return this.startToSafeopNoSyncFieldSpecified;
            }
            set {
                this.startToSafeopNoSyncFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class InfoTypeEtherCATController {
        
        private int dpramSizeField;
        
        private bool dpramSizeFieldSpecified;
        
        private int smCountField;
        
        private bool smCountFieldSpecified;
        
        private int fmmuCountField;
        
        private bool fmmuCountFieldSpecified;
        
        /// <remarks/>
        public int DpramSize {
            get {
                return this.dpramSizeField;
            }
            set {
                this.dpramSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DpramSizeSpecified {
            get {
                return this.dpramSizeFieldSpecified;
            }
            set {
                this.dpramSizeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int SmCount {
            get {
                return this.smCountField;
            }
            set {
                this.smCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SmCountSpecified {
            get {
                return this.smCountFieldSpecified;
            }
            set {
                this.smCountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int FmmuCount {
            get {
                return this.fmmuCountField;
            }
            set {
                this.fmmuCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FmmuCountSpecified {
            get {
                return this.fmmuCountFieldSpecified;
            }
            set {
                this.fmmuCountFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class InfoTypePort {
        
        private InfoTypePortType typeField;
        
        private InfoTypePortConnector[] connectorField;
        
        private string labelField;
        
        private int rxDelayField;
        
        private bool rxDelayFieldSpecified;
        
        private int txDelayField;
        
        private bool txDelayFieldSpecified;
        
        private int physicalPhyAddrField;
        
        private bool physicalPhyAddrFieldSpecified;
        
        private InfoTypePortEtherCATp etherCATpField;
        
        /// <remarks/>
        public InfoTypePortType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Connector")]
        public InfoTypePortConnector[] Connector {
            get {
                return this.connectorField;
            }
            set {
                this.connectorField = value;
            }
        }
        
        /// <remarks/>
        public string Label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }
        
        /// <remarks/>
        public int RxDelay {
            get {
                return this.rxDelayField;
            }
            set {
                this.rxDelayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RxDelaySpecified {
            get {
                return this.rxDelayFieldSpecified;
            }
            set {
                this.rxDelayFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int TxDelay {
            get {
                return this.txDelayField;
            }
            set {
                this.txDelayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TxDelaySpecified {
            get {
                return this.txDelayFieldSpecified;
            }
            set {
                this.txDelayFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int PhysicalPhyAddr {
            get {
                return this.physicalPhyAddrField;
            }
            set {
                this.physicalPhyAddrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PhysicalPhyAddrSpecified {
            get {
                return this.physicalPhyAddrFieldSpecified;
            }
            set {
                this.physicalPhyAddrFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public InfoTypePortEtherCATp EtherCATp {
            get {
                return this.etherCATpField;
            }
            set {
                this.etherCATpField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class InfoTypePortEtherCATpUS {
        
        private bool powerSupplyField;
        
        private bool powerSupplyFieldSpecified;
        
        private float maxCurrentField;
        
        private bool maxCurrentFieldSpecified;
        
        private float resistanceField;
        
        /// <remarks/>
        public bool PowerSupply {
            get {
                return this.powerSupplyField;
            }
            set {
                this.powerSupplyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PowerSupplySpecified {
            get {
                return this.powerSupplyFieldSpecified;
            }
            set {
                this.powerSupplyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float MaxCurrent {
            get {
                return this.maxCurrentField;
            }
            set {
                this.maxCurrentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxCurrentSpecified {
            get {
                return this.maxCurrentFieldSpecified;
            }
            set {
                this.maxCurrentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float Resistance {
            get {
                return this.resistanceField;
            }
            set {
                this.resistanceField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class InfoTypePortEtherCATpUP {
        
        private bool powerSupplyField;
        
        private bool powerSupplyFieldSpecified;
        
        private float maxCurrentField;
        
        private bool maxCurrentFieldSpecified;
        
        private float resistanceField;
        
        /// <remarks/>
        public bool PowerSupply {
            get {
                return this.powerSupplyField;
            }
            set {
                this.powerSupplyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PowerSupplySpecified {
            get {
                return this.powerSupplyFieldSpecified;
            }
            set {
                this.powerSupplyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float MaxCurrent {
            get {
                return this.maxCurrentField;
            }
            set {
                this.maxCurrentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxCurrentSpecified {
            get {
                return this.maxCurrentFieldSpecified;
            }
            set {
                this.maxCurrentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public float Resistance {
            get {
                return this.resistanceField;
            }
            set {
                this.resistanceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class InfoTypeExecutionUnit {
        
        private InfoTypeExecutionUnitType typeField;
        
        private int rxDelayField;
        
        private bool rxDelayFieldSpecified;
        
        private int txDelayField;
        
        private bool txDelayFieldSpecified;
        
        /// <remarks/>
        public InfoTypeExecutionUnitType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        public int RxDelay {
            get {
                return this.rxDelayField;
            }
            set {
                this.rxDelayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RxDelaySpecified {
            get {
                return this.rxDelayFieldSpecified;
            }
            set {
                this.rxDelayFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int TxDelay {
            get {
                return this.txDelayField;
            }
            set {
                this.txDelayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TxDelaySpecified {
            get {
                return this.txDelayFieldSpecified;
            }
            set {
                this.txDelayFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DeviceType {
        
        private DeviceTypeType typeField;
        
        private DeviceTypeHideType[] hideTypeField;
        
        private DeviceTypeAlternativeType[] alternativeTypeField;
        
        private DeviceTypeSubDevice[] subDeviceField;
        
        private NameType[] nameField;
        
        private NameType[] commentField;
        
        private NameType[] uRLField;
        
        private InfoType infoField;
        
        private string groupTypeField;
        
        private DeviceTypeProfile[] profileField;
        
        private DeviceTypeFmmu[] fmmuField;
        
        private DeviceTypeSM[] smField;

        private DeviceTypeSU[] suField;

        private PdoType[] rxPdoField;
        
        private PdoType[] txPdoField;
        
        private DeviceTypeMailbox mailboxField;
        
        private DeviceTypeDC dcField;
        
        private DeviceTypeSlots slotsField;
        
        private DeviceTypeESC eSCField;
        
        private DeviceTypeEeprom eepromField;
        
        private object itemField;
        
        private ItemChoiceType5 itemElementNameField;
        
        private VendorSpecificType vendorSpecificField;
        
        /// <remarks/>
        public DeviceTypeType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("HideType")]
        public DeviceTypeHideType[] HideType {
            get {
                return this.hideTypeField;
            }
            set {
                this.hideTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AlternativeType")]
        public DeviceTypeAlternativeType[] AlternativeType {
            get {
                return this.alternativeTypeField;
            }
            set {
                this.alternativeTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SubDevice")]
        public DeviceTypeSubDevice[] SubDevice {
            get {
                return this.subDeviceField;
            }
            set {
                this.subDeviceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Name")]
        public NameType[] Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Comment")]
        public NameType[] Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("URL")]
        public NameType[] URL {
            get {
                return this.uRLField;
            }
            set {
                this.uRLField = value;
            }
        }
        
        /// <remarks/>
        public InfoType Info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
            }
        }
        
        /// <remarks/>
        public string GroupType {
            get {
                return this.groupTypeField;
            }
            set {
                this.groupTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Profile")]
        public DeviceTypeProfile[] Profile {
            get {
                return this.profileField;
            }
            set {
                this.profileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Fmmu")]
        public DeviceTypeFmmu[] Fmmu {
            get {
                return this.fmmuField;
            }
            set {
                this.fmmuField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Sm")]
        public DeviceTypeSM[] Sm {
            get {
                return this.smField;
            }
            set {
                this.smField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Su")]
        public DeviceTypeSU[] Su {
            get {
                return this.suField;
            }
            set {
                this.suField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RxPdo")]
        public PdoType[] RxPdo {
            get {
                return this.rxPdoField;
            }
            set {
                this.rxPdoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TxPdo")]
        public PdoType[] TxPdo {
            get {
                return this.txPdoField;
            }
            set {
                this.txPdoField = value;
            }
        }
        
        /// <remarks/>
        public DeviceTypeMailbox Mailbox {
            get {
                return this.mailboxField;
            }
            set {
                this.mailboxField = value;
            }
        }
        
        /// <remarks/>
        public DeviceTypeDC Dc {
            get {
                return this.dcField;
            }
            set {
                this.dcField = value;
            }
        }
        
        /// <remarks/>
        public DeviceTypeSlots Slots {
            get {
                return this.slotsField;
            }
            set {
                this.slotsField = value;
            }
        }
        
        /// <remarks/>
        public DeviceTypeESC ESC {
            get {
                return this.eSCField;
            }
            set {
                this.eSCField = value;
            }
        }
        
        /// <remarks/>
        public DeviceTypeEeprom Eeprom {
            get {
                return this.eepromField;
            }
            set {
                this.eepromField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Image16x14", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("ImageData16x14", typeof(byte[]), DataType="hexBinary")]
        [System.Xml.Serialization.XmlElementAttribute("ImageFile16x14", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType5 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        /// <remarks/>
        public VendorSpecificType VendorSpecific {
            get {
                return this.vendorSpecificField;
            }
            set {
                this.vendorSpecificField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class DeviceTypeType {
        
        private string productCodeField;
        
        private string revisionNoField;
        
        private string serialNoField;
        
        private DeviceTypeTypeCheckProductCode checkProductCodeField;
        
        private bool checkProductCodeFieldSpecified;
        
        private DeviceTypeTypeCheckRevisionNo checkRevisionNoField;
        
        private bool checkRevisionNoFieldSpecified;
        
        private DeviceTypeTypeCheckSerialNo checkSerialNoField;
        
        private bool checkSerialNoFieldSpecified;
        
        private string tcSmClassField;
        
        private bool tcCfgModeSafeOpField;
        
        private bool tcCfgModeSafeOpFieldSpecified;
        
        private bool useLrdLwrField;
        
        private bool useLrdLwrFieldSpecified;
        
        private int modulePdoGroupField;
        
        private bool modulePdoGroupFieldSpecified;
        
        private bool downloadModuleListField;
        
        private bool downloadModuleListFieldSpecified;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ProductCode {
            get {
                return this.productCodeField;
            }
            set {
                this.productCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RevisionNo {
            get {
                return this.revisionNoField;
            }
            set {
                this.revisionNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SerialNo {
            get {
                return this.serialNoField;
            }
            set {
                this.serialNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DeviceTypeTypeCheckProductCode CheckProductCode {
            get {
                return this.checkProductCodeField;
            }
            set {
                this.checkProductCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CheckProductCodeSpecified {
            get {
                return this.checkProductCodeFieldSpecified;
            }
            set {
                this.checkProductCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DeviceTypeTypeCheckRevisionNo CheckRevisionNo {
            get {
                return this.checkRevisionNoField;
            }
            set {
                this.checkRevisionNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CheckRevisionNoSpecified {
            get {
                return this.checkRevisionNoFieldSpecified;
            }
            set {
                this.checkRevisionNoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public DeviceTypeTypeCheckSerialNo CheckSerialNo {
            get {
                return this.checkSerialNoField;
            }
            set {
                this.checkSerialNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CheckSerialNoSpecified {
            get {
                return this.checkSerialNoFieldSpecified;
            }
            set {
                this.checkSerialNoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TcSmClass {
            get {
                return this.tcSmClassField;
            }
            set {
                this.tcSmClassField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool TcCfgModeSafeOp {
            get {
                return this.tcCfgModeSafeOpField;
            }
            set {
                this.tcCfgModeSafeOpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TcCfgModeSafeOpSpecified {
            get {
                return this.tcCfgModeSafeOpFieldSpecified;
            }
            set {
                this.tcCfgModeSafeOpFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool UseLrdLwr {
            get {
                return this.useLrdLwrField;
            }
            set {
                this.useLrdLwrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UseLrdLwrSpecified {
            get {
                return this.useLrdLwrFieldSpecified;
            }
            set {
                this.useLrdLwrFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ModulePdoGroup {
            get {
                return this.modulePdoGroupField;
            }
            set {
                this.modulePdoGroupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ModulePdoGroupSpecified {
            get {
                return this.modulePdoGroupFieldSpecified;
            }
            set {
                this.modulePdoGroupFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DownloadModuleList {
            get {
                return this.downloadModuleListField;
            }
            set {
                this.downloadModuleListField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DownloadModuleListSpecified {
            get {
                return this.downloadModuleListFieldSpecified;
            }
            set {
                this.downloadModuleListFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
