namespace EthercatTool.EtherCAT.ESI {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class DeviceTypeMailboxAoE {
        
        private DeviceTypeMailboxAoEInitCmd[] initCmdField;
        
        private bool adsRouterField;
        
        private bool adsRouterFieldSpecified;

        private bool generateOwnNetIdField;
        
        private bool generateOwnNetIdFieldSpecified;
        
        private bool initializeOwnNetIdField;
        
        private bool initializeOwnNetIdFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("InitCmd")]
        public DeviceTypeMailboxAoEInitCmd[] InitCmd {
            get {
                return this.initCmdField;
            }
            set {
                this.initCmdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AdsRouter {
            get {
                return this.adsRouterField;
            }
            set {
                this.adsRouterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdsRouterSpecified {
            get {
                return this.adsRouterFieldSpecified;
            }
            set {
                this.adsRouterFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool GenerateOwnNetId {
            get {
                return this.generateOwnNetIdField;
            }
            set {
                this.generateOwnNetIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GenerateOwnNetIdSpecified {
            get {
                return this.generateOwnNetIdFieldSpecified;
            }
            set {
                this.generateOwnNetIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool InitializeOwnNetId {
            get {
                return this.initializeOwnNetIdField;
            }
            set {
                this.initializeOwnNetIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InitializeOwnNetIdSpecified {
            get {
                return this.initializeOwnNetIdFieldSpecified;
            }
            set {
                this.initializeOwnNetIdFieldSpecified = value;
            }
        }
    }
}
