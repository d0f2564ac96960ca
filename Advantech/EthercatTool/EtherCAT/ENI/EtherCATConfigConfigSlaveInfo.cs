using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.Diagnostics;

namespace EthercatTool.EtherCAT.ENI;

[GeneratedCode("xsd", "4.6.1055.0")]
[Serializable]
[DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[XmlType(AnonymousType = true)]
public class EtherCATConfigConfigSlaveInfo
{

    private string nameField;

    private int physAddrField;

    private int autoIncAddrField;

    private EtherCATConfigConfigSlaveInfoIdentification identificationField;

    private string physicsField;

    private long vendorIdField;

    private long productCodeField;

    private long revisionNoField;

    private int serialNoField;

    private string productRevisionField;

    public object Clone()
    {
        return this.MemberwiseClone();
    }

    public string Name
    {
        get
        {
            return this.nameField;
        }
        set
        {
            this.nameField = value;
        }
    }

    public int PhysAddr
    {
        get
        {
            return this.physAddrField;
        }
        set
        {
            this.physAddrField = value;
        }
    }

    public int AutoIncAddr
    {
        get
        {
            return this.autoIncAddrField;
        }
        set
        {
            this.autoIncAddrField = value;
        }
    }

    public EtherCATConfigConfigSlaveInfoIdentification Identification
    {
        get
        {
            return this.identificationField;
        }
        set
        {
            this.identificationField = value;
        }
    }

    public string Physics
    {
        get
        {
            return this.physicsField;
        }
        set
        {
            this.physicsField = value;
        }
    }

    public long VendorId
    {
        get
        {
            return this.vendorIdField;
        }
        set
        {
            this.vendorIdField = value;
        }
    }

    public long ProductCode
    {
        get
        {
            return this.productCodeField;
        }
        set
        {
            this.productCodeField = value;
        }
    }

    public long RevisionNo
    {
        get
        {
            return this.revisionNoField;
        }
        set
        {
            this.revisionNoField = value;
        }
    }

    public int SerialNo
    {
        get
        {
            return this.serialNoField;
        }
        set
        {
            this.serialNoField = value;
        }
    }

    public string ProductRevision
    {
        get
        {
            return this.productRevisionField;
        }
        set
        {
            this.productRevisionField = value;
        }
    }
}
