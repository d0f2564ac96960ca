namespace EthercatTool.EtherCAT.ESI {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class DeviceTypeMailboxCoE {
        
        private DeviceTypeMailboxCoEObject[] objectField;
        
        private DeviceTypeMailboxCoEInitCmd[] initCmdField;
        
        private bool sdoInfoField;
        
        private bool sdoInfoFieldSpecified;
        
        private bool pdoAssignField;
        
        private bool pdoAssignFieldSpecified;
        
        private bool pdoConfigField;
        
        private bool pdoConfigFieldSpecified;
        
        private bool pdoUploadField;
        
        private bool pdoUploadFieldSpecified;
        
        private bool completeAccessField;
        
        private bool completeAccessFieldSpecified;
        
        private string edsFileField;
        
        private int dS402ChannelsField;
        
        private bool dS402ChannelsFieldSpecified;

        private bool segmentedSdoField;
        
        private bool segmentedSdoFieldSpecified;
        
        private bool diagHistoryField;
        
        private bool diagHistoryFieldSpecified;
        
        private bool sdoUploadWithMaxLengthField;

        private bool timeDistributionField;
        
        public DeviceTypeMailboxCoE() {
            this.sdoUploadWithMaxLengthField = false;
            this.timeDistributionField = false;
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Object")]
        public DeviceTypeMailboxCoEObject[] Object {
            get {
                return this.objectField;
            }
            set {
                this.objectField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("InitCmd")]
        public DeviceTypeMailboxCoEInitCmd[] InitCmd {
            get {
                return this.initCmdField;
            }
            set {
                this.initCmdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool SdoInfo {
            get {
                return this.sdoInfoField;
            }
            set {
                this.sdoInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SdoInfoSpecified {
            get {
                return this.sdoInfoFieldSpecified;
            }
            set {
                this.sdoInfoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool PdoAssign {
            get {
                return this.pdoAssignField;
            }
            set {
                this.pdoAssignField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PdoAssignSpecified {
            get {
                return this.pdoAssignFieldSpecified;
            }
            set {
                this.pdoAssignFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool PdoConfig {
            get {
                return this.pdoConfigField;
            }
            set {
                this.pdoConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PdoConfigSpecified {
            get {
                return this.pdoConfigFieldSpecified;
            }
            set {
                this.pdoConfigFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool PdoUpload {
            get {
                return this.pdoUploadField;
            }
            set {
                this.pdoUploadField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PdoUploadSpecified {
            get {
                return this.pdoUploadFieldSpecified;
            }
            set {
                this.pdoUploadFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool CompleteAccess {
            get {
                return this.completeAccessField;
            }
            set {
                this.completeAccessField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CompleteAccessSpecified {
            get {
                return this.completeAccessFieldSpecified;
            }
            set {
                this.completeAccessFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EdsFile {
            get {
                return this.edsFileField;
            }
            set {
                this.edsFileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int DS402Channels {
            get {
                return this.dS402ChannelsField;
            }
            set {
                this.dS402ChannelsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DS402ChannelsSpecified {
            get {
                return this.dS402ChannelsFieldSpecified;
            }
            set {
                this.dS402ChannelsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool SegmentedSdo {
            get {
                return this.segmentedSdoField;
            }
            set {
                this.segmentedSdoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SegmentedSdoSpecified {
            get {
                return this.segmentedSdoFieldSpecified;
            }
            set {
                this.segmentedSdoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DiagHistory {
            get {
                return this.diagHistoryField;
            }
            set {
                this.diagHistoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DiagHistorySpecified {
            get {
                return this.diagHistoryFieldSpecified;
            }
            set {
                this.diagHistoryFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool SdoUploadWithMaxLength {
            get {
                return this.sdoUploadWithMaxLengthField;
            }
            set {
                this.sdoUploadWithMaxLengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool TimeDistribution {
            get {
                return this.timeDistributionField;
            }
            set {
                this.timeDistributionField = value;
            }
        }
    }
}
