namespace EthercatTool.EtherCAT.ESI {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class DeviceTypeSM {
        
        private string minSizeField;
        
        private string maxSizeField;
        
        private string defaultSizeField;
        
        private string startAddressField;
        
        private string controlByteField;
        
        private string enableField;
        
        private bool oneByteModeField;
        
        private bool oneByteModeFieldSpecified;
        
        private bool virtualField;
        
        private bool virtualFieldSpecified;
        
        private bool watchdogField;
        
        private bool watchdogFieldSpecified;
        
        private bool opOnlyField;
        
        private bool opOnlyFieldSpecified;
        
        private bool fixedAssignmentField;
        
        private bool fixedAssignmentFieldSpecified;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MinSize {
            get {
                return this.minSizeField;
            }
            set {
                this.minSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MaxSize {
            get {
                return this.maxSizeField;
            }
            set {
                this.maxSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultSize {
            get {
                return this.defaultSizeField;
            }
            set {
                this.defaultSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string StartAddress {
            get {
                return this.startAddressField;
            }
            set {
                this.startAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ControlByte {
            get {
                return this.controlByteField;
            }
            set {
                this.controlByteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Enable {
            get {
                return this.enableField;
            }
            set {
                this.enableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool OneByteMode {
            get {
                return this.oneByteModeField;
            }
            set {
                this.oneByteModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OneByteModeSpecified {
            get {
                return this.oneByteModeFieldSpecified;
            }
            set {
                this.oneByteModeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Virtual {
            get {
                return this.virtualField;
            }
            set {
                this.virtualField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VirtualSpecified {
            get {
                return this.virtualFieldSpecified;
            }
            set {
                this.virtualFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Watchdog {
            get {
                return this.watchdogField;
            }
            set {
                this.watchdogField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WatchdogSpecified {
            get {
                return this.watchdogFieldSpecified;
            }
            set {
                this.watchdogFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool OpOnly {
            get {
                return this.opOnlyField;
            }
            set {
                this.opOnlyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OpOnlySpecified {
            get {
                return this.opOnlyFieldSpecified;
            }
            set {
                this.opOnlyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool FixedAssignment {
            get {
                return this.fixedAssignmentField;
            }
            set {
                this.fixedAssignmentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FixedAssignmentSpecified {
            get {
                return this.fixedAssignmentFieldSpecified;
            }
            set {
                this.fixedAssignmentFieldSpecified = value;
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
