namespace EthercatTool.EtherCAT.ESI
{
    using System.Xml.Serialization;


    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class DeviceTypeMailboxSoE
    {

        private DeviceTypeMailboxSoEInitCmd[] initCmdField;

        private object[] itemsField;

        private int channelCountField;

        private bool channelCountFieldSpecified;

        private bool driveFollowsBit3SupportField;

        private bool driveFollowsBit3SupportFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute("InitCmd")]
        public DeviceTypeMailboxSoEInitCmd[] InitCmd
        {
            get
            {
                return this.initCmdField;
            }
            set
            {
                this.initCmdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("DiagFile", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("DiagMessages", typeof(DiagnosticsType))]
        public object[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int ChannelCount
        {
            get
            {
                return this.channelCountField;
            }
            set
            {
                this.channelCountField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ChannelCountSpecified
        {
            get
            {
                return this.channelCountFieldSpecified;
            }
            set
            {
                this.channelCountFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DriveFollowsBit3Support
        {
            get
            {
                return this.driveFollowsBit3SupportField;
            }
            set
            {
                this.driveFollowsBit3SupportField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DriveFollowsBit3SupportSpecified
        {
            get
            {
                return this.driveFollowsBit3SupportFieldSpecified;
            }
            set
            {
                this.driveFollowsBit3SupportFieldSpecified = value;
            }
        }
    }
}
