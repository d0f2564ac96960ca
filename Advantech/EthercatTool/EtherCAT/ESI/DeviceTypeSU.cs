namespace EthercatTool.EtherCAT.ESI {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class DeviceTypeSU {
        
        private bool separateSuField;
        
        private bool separateSuFieldSpecified;
        
        private bool separateFrameField;
        
        private bool separateFrameFieldSpecified;
        
        private bool dependOnInputStateField;
        
        private bool dependOnInputStateFieldSpecified;
        
        private bool frameRepeatSupportField;
        
        private bool frameRepeatSupportFieldSpecified;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool SeparateSu {
            get {
                return this.separateSuField;
            }
            set {
                this.separateSuField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SeparateSuSpecified {
            get {
                return this.separateSuFieldSpecified;
            }
            set {
                this.separateSuFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool SeparateFrame {
            get {
                return this.separateFrameField;
            }
            set {
                this.separateFrameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SeparateFrameSpecified {
            get {
                return this.separateFrameFieldSpecified;
            }
            set {
                this.separateFrameFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DependOnInputState {
            get {
                return this.dependOnInputStateField;
            }
            set {
                this.dependOnInputStateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DependOnInputStateSpecified {
            get {
                return this.dependOnInputStateFieldSpecified;
            }
            set {
                this.dependOnInputStateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool FrameRepeatSupport {
            get {
                return this.frameRepeatSupportField;
            }
            set {
                this.frameRepeatSupportField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FrameRepeatSupportSpecified {
            get {
                return this.frameRepeatSupportFieldSpecified;
            }
            set {
                this.frameRepeatSupportFieldSpecified = value;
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
