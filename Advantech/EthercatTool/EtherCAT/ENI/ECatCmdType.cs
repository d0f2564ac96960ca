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
public class ECatCmdType
{

    private TransitionType[] transitionField;

    private bool beforeSlaveField;

    private bool beforeSlaveFieldSpecified;

    private string commentField;

    private ECatCmdTypeRequires requiresField;

    private bool requiresFieldSpecified;

    private int cmdField;

    private int[] itemsField;

    private ItemsChoiceType[] itemsElementNameField;

    private object itemField;

    private int cntField;

    private bool cntFieldSpecified;

    private int retriesField;

    private bool retriesFieldSpecified;

    private object item1Field;

    [XmlElement("Transition")]
    public TransitionType[] Transition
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

    public bool BeforeSlave
    {
        get
        {
            return this.beforeSlaveField;
        }
        set
        {
            this.beforeSlaveField = value;
        }
    }

    [XmlIgnore]
    public bool BeforeSlaveSpecified
    {
        get
        {
            return this.beforeSlaveFieldSpecified;
        }
        set
        {
            this.beforeSlaveFieldSpecified = value;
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

    public ECatCmdTypeRequires Requires
    {
        get
        {
            return this.requiresField;
        }
        set
        {
            this.requiresField = value;
        }
    }

    [XmlIgnore]
    public bool RequiresSpecified
    {
        get
        {
            return this.requiresFieldSpecified;
        }
        set
        {
            this.requiresFieldSpecified = value;
        }
    }

    public int Cmd
    {
        get
        {
            return this.cmdField;
        }
        set
        {
            this.cmdField = value;
        }
    }

    [XmlElement("Addr", typeof(int))]
    [XmlElement("Ado", typeof(int))]
    [XmlElement("Adp", typeof(int))]
    [XmlChoiceIdentifier("ItemsElementName")]
    public int[] Items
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

    [XmlElement("ItemsElementName")]
    [XmlIgnore]
    public ItemsChoiceType[] ItemsElementName
    {
        get
        {
            return this.itemsElementNameField;
        }
        set
        {
            this.itemsElementNameField = value;
        }
    }

    [XmlElement("Data", typeof(byte[]), DataType = "hexBinary")]
    [XmlElement("DataLength", typeof(int))]
    public object Item
    {
        get
        {
            return this.itemField;
        }
        set
        {
            this.itemField = value;
        }
    }

    public int Cnt
    {
        get
        {
            return this.cntField;
        }
        set
        {
            this.cntField = value;
        }
    }

    [XmlIgnore]
    public bool CntSpecified
    {
        get
        {
            return this.cntFieldSpecified;
        }
        set
        {
            this.cntFieldSpecified = value;
        }
    }

    public int Retries
    {
        get
        {
            return this.retriesField;
        }
        set
        {
            this.retriesField = value;
        }
    }

    [XmlIgnore]
    public bool RetriesSpecified
    {
        get
        {
            return this.retriesFieldSpecified;
        }
        set
        {
            this.retriesFieldSpecified = value;
        }
    }

    [XmlElement("Timeout", typeof(int))]
    [XmlElement("Validate", typeof(ECatCmdTypeValidate))]
    public object Item1
    {
        get
        {
            return this.item1Field;
        }
        set
        {
            this.item1Field = value;
        }
    }
}
