namespace EthercatTool.EtherCAT.ESI
{
    using System.Xml.Serialization;
    using System.ComponentModel;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class DeviceTypeMailboxSoEInitCmd
    {

        private DeviceTypeMailboxSoEInitCmdTransition[] transitionField;

        private int iDNField;

        private byte[] dataField;

        private string commentField;

        private int chnField;

        public DeviceTypeMailboxSoEInitCmd() {
            this.chnField = 0;
        }

        [System.Xml.Serialization.XmlElementAttribute("Transition")]
        public DeviceTypeMailboxSoEInitCmdTransition[] Transition
        {
            get
            {
                return this.transitionField;
            }
            set
            {
                this.transitionField = value;
            }
        }

        public int IDN
        {
            get
            {
                return this.iDNField;
            }
            set
            {
                this.iDNField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "hexBinary")]
        public byte[] Data
        {
            get
            {
                return this.dataField;
            }
            set
            {
                this.dataField = value;
            }
        }

        public string Comment
        {
            get
            {
                return this.commentField;
            }
            set
            {
                this.commentField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int Chn
        {
            get
            {
                return this.chnField;
            }
            set
            {
                this.chnField = value;
            }
        }
    }
}
