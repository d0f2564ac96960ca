using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace EthercatTool.EtherCAT.ENI;

[GeneratedCode("xsd", "4.6.1055.0")]
[Serializable]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType = true)]
public class ECatCmdTypeValidate
{

    private byte[] dataField;

    private byte[] dataMaskField;

    private int timeoutField;

    private ECatCmdTypeValidateType typeField;

    private bool signedField;

    public ECatCmdTypeValidate()
    {
        this.typeField = ECatCmdTypeValidateType.EQ;
        this.signedField = false;
    }

    [XmlElement(DataType = "hexBinary")]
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

    [XmlElement(DataType = "hexBinary")]
    public byte[] DataMask
    {
        get
        {
            return this.dataMaskField;
        }
        set
        {
            this.dataMaskField = value;
        }
    }

    public int Timeout
    {
        get
        {
            return this.timeoutField;
        }
        set
        {
            this.timeoutField = value;
        }
    }

    [XmlAttribute]
    [DefaultValue(ECatCmdTypeValidateType.EQ)]
    public ECatCmdTypeValidateType Type
    {
        get
        {
            return this.typeField;
        }
        set
        {
            this.typeField = value;
        }
    }

    [XmlAttribute]
    [DefaultValue(false)]
    public bool Signed
    {
        get
        {
            return this.signedField;
        }
        set
        {
            this.signedField = value;
        }
    }
}
