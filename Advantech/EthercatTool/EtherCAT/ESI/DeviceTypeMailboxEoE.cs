namespace EthercatTool.EtherCAT.ESI {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class DeviceTypeMailboxEoE {
        
        private DeviceTypeMailboxEoEInitCmd[] initCmdField;
        
        private bool ipField;
        
        private bool mACField;

        private bool timeStampField;
        
        public DeviceTypeMailboxEoE() {
            this.ipField = false;
            this.mACField = false;
            this.timeStampField = false;
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("InitCmd")]
        public DeviceTypeMailboxEoEInitCmd[] InitCmd {
            get {
                return this.initCmdField;
            }
            set {
                this.initCmdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool IP {
            get {
                return this.ipField;
            }
            set {
                this.ipField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool MAC {
            get {
                return this.mACField;
            }
            set {
                this.mACField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool TimeStamp {
            get {
                return this.timeStampField;
            }
            set {
                this.timeStampField = value;
            }
        }
    }
}
