using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.Diagnostics;
using EthercatTool.EtherCAT.ESI;

namespace EthercatTool.EtherCAT.ENI;

[GeneratedCode("xsd", "4.6.1055.0")]
[Serializable]
[DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[XmlType(AnonymousType = true)]
public class EtherCATConfigConfigSlaveProcessData
{

    private EtherCATConfigConfigSlaveProcessDataSend[] sendField;

    private EtherCATConfigConfigSlaveProcessDataRecv[] recvField;

    private SyncManagerSettings sm0Field;

    private SyncManagerSettings sm1Field;

    private SyncManagerSettings sm2Field;

    private SyncManagerSettings sm3Field;

    private SyncManagerSettings sm4Field;

    private SyncManagerSettings sm5Field;

    private SyncManagerSettings sm6Field;

    private SyncManagerSettings sm7Field;

    private SyncManagerSettings sm8Field;

    private SyncManagerSettings sm9Field;

    private SyncManagerSettings sm10Field;

    private SyncManagerSettings sm11Field;

    private SyncManagerSettings sm12Field;

    private SyncManagerSettings sm13Field;

    private SyncManagerSettings sm14Field;

    private SyncManagerSettings sm15Field;

    private PdoType[] itemsField;

    private ItemsChoiceType1[] itemsElementNameField;

    [XmlElement("Send")]
    public EtherCATConfigConfigSlaveProcessDataSend[] Send
    {
        get
        {
            return this.sendField;
        }
        set
        {
            this.sendField = value;
        }
    }

    public object Clone()
    {
        return this.MemberwiseClone();
    }

    [XmlElement("Recv")]
    public EtherCATConfigConfigSlaveProcessDataRecv[] Recv
    {
        get
        {
            return this.recvField;
        }
        set
        {
            this.recvField = value;
        }
    }

    public SyncManagerSettings Sm0
    {
        get
        {
            return this.sm0Field;
        }
        set
        {
            this.sm0Field = value;
        }
    }

    public SyncManagerSettings Sm1
    {
        get
        {
            return this.sm1Field;
        }
        set
        {
            this.sm1Field = value;
        }
    }

    public SyncManagerSettings Sm2
    {
        get
        {
            return this.sm2Field;
        }
        set
        {
            this.sm2Field = value;
        }
    }

    public SyncManagerSettings Sm3
    {
        get
        {
            return this.sm3Field;
        }
        set
        {
            this.sm3Field = value;
        }
    }

    public SyncManagerSettings Sm4
    {
        get
        {
            return this.sm4Field;
        }
        set
        {
            this.sm4Field = value;
        }
    }

    public SyncManagerSettings Sm5
    {
        get
        {
            return this.sm5Field;
        }
        set
        {
            this.sm5Field = value;
        }
    }

    public SyncManagerSettings Sm6
    {
        get
        {
            return this.sm6Field;
        }
        set
        {
            this.sm6Field = value;
        }
    }

    public SyncManagerSettings Sm7
    {
        get
        {
            return this.sm7Field;
        }
        set
        {
            this.sm7Field = value;
        }
    }

    public SyncManagerSettings Sm8
    {
        get
        {
            return this.sm8Field;
        }
        set
        {
            this.sm8Field = value;
        }
    }

    public SyncManagerSettings Sm9
    {
        get
        {
            return this.sm9Field;
        }
        set
        {
            this.sm9Field = value;
        }
    }

    public SyncManagerSettings Sm10
    {
        get
        {
            return this.sm10Field;
        }
        set
        {
            this.sm10Field = value;
        }
    }

    public SyncManagerSettings Sm11
    {
        get
        {
            return this.sm11Field;
        }
        set
        {
            this.sm11Field = value;
        }
    }

    public SyncManagerSettings Sm12
    {
        get
        {
            return this.sm12Field;
        }
        set
        {
            this.sm12Field = value;
        }
    }

    public SyncManagerSettings Sm13
    {
        get
        {
            return this.sm13Field;
        }
        set
        {
            this.sm13Field = value;
        }
    }

    public SyncManagerSettings Sm14
    {
        get
        {
            return this.sm14Field;
        }
        set
        {
            this.sm14Field = value;
        }
    }

    public SyncManagerSettings Sm15
    {
        get
        {
            return this.sm15Field;
        }
        set
        {
            this.sm15Field = value;
        }
    }

    [XmlElement("RxPdo", typeof(PdoType))]
    [XmlElement("TxPdo", typeof(PdoType))]
    [XmlChoiceIdentifier("ItemsElementName")]
    public PdoType[] Items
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
    public ItemsChoiceType1[] ItemsElementName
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
}
