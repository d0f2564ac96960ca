namespace EthercatTool.EtherCAT.ESI {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class DeviceTypeMailboxCoEInitCmd {
        
        private DeviceTypeMailboxCoEInitCmdTransition[] transitionField;
        
        private string indexField;
        
        private string subIndexField;
        
        private DeviceTypeMailboxCoEInitCmdData dataField;
        
        private string commentField;
        
        private bool fixedField;
        
        private bool fixedFieldSpecified;
        
        private bool completeAccessField;
        
        private bool completeAccessFieldSpecified;
        
        private bool overwrittenByModuleField;
        
        private bool overwrittenByModuleFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute("Transition")]
        public DeviceTypeMailboxCoEInitCmdTransition[] Transition {
            get {
                return this.transitionField;
            }
            set {
                this.transitionField = value;
            }
        }
        
        /// <remarks/>
        public string Index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }
        
        /// <remarks/>
        public string SubIndex {
            get {
                return this.subIndexField;
            }
            set {
                this.subIndexField = value;
            }
        }
        
        /// <remarks/>
        public DeviceTypeMailboxCoEInitCmdData Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
        
        /// <remarks/>
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Fixed {
            get {
                return this.fixedField;
            }
            set {
                this.fixedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FixedSpecified {
            get {
                return this.fixedFieldSpecified;
            }
            set {
                this.fixedFieldSpecified = value;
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
        public bool OverwrittenByModule {
            get {
                return this.overwrittenByModuleField;
            }
            set {
                this.overwrittenByModuleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OverwrittenByModuleSpecified {
            get {
                return this.overwrittenByModuleFieldSpecified;
            }
            set {
                this.overwrittenByModuleFieldSpecified = value;
            }
        }
    }
}
