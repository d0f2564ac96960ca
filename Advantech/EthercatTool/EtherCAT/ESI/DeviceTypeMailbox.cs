namespace EthercatTool.EtherCAT.ESI {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class DeviceTypeMailbox {
        
        private DeviceTypeMailboxAoE aoEField;
        
        private DeviceTypeMailboxEoE eoEField;
        
        private DeviceTypeMailboxCoE coEField;
        
        private DeviceTypeMailboxFoE foEField;
        
        private DeviceTypeMailboxSoE soEField;
        
        private DeviceTypeMailboxVoE voEField;
        
        private VendorSpecificType vendorSpecificField;
        
        private bool dataLinkLayerField;

        private bool realTimeModeField;
        
        public DeviceTypeMailbox() {
            this.dataLinkLayerField = false;
            this.realTimeModeField = false;
        }
        public DeviceTypeMailboxAoE AoE {
            get {
                return this.aoEField;
            }
            set {
                this.aoEField = value;
            }
        }
        
        /// <remarks/>
        public DeviceTypeMailboxEoE EoE {
            get {
                return this.eoEField;
            }
            set {
                this.eoEField = value;
            }
        }
        
        /// <remarks/>
        public DeviceTypeMailboxCoE CoE {
            get {
                return this.coEField;
            }
            set {
                this.coEField = value;
            }
        }
        
        /// <remarks/>
        public DeviceTypeMailboxFoE FoE {
            get {
                return this.foEField;
            }
            set {
                this.foEField = value;
            }
        }
        
        /// <remarks/>
        public DeviceTypeMailboxSoE SoE {
            get {
                return this.soEField;
            }
            set {
                this.soEField = value;
            }
        }
        
        /// <remarks/>
        public DeviceTypeMailboxVoE VoE {
            get {
                return this.voEField;
            }
            set {
                this.voEField = value;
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool DataLinkLayer {
            get {
                return this.dataLinkLayerField;
            }
            set {
                this.dataLinkLayerField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool RealTimeMode {
            get {
                return this.realTimeModeField;
            }
            set {
                this.realTimeModeField = value;
            }
        }
    }
}
