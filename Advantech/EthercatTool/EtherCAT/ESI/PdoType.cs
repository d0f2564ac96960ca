using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

// The PDO type is shared by the ESI and ENI schemas: one class serves both.
namespace EthercatTool.EtherCAT.ESI;

[GeneratedCode("xsd", "4.6.1055.0")]
[Serializable]
[DebuggerStepThrough]
[DesignerCategory("code")]
public class PdoType
{

    private PdoTypeIndex indexField;

    private NameType[] nameField;

    private PdoTypeExclude[] excludeField;

    private PdoTypeEntry[] entryField;

    private bool fixedField;

    private bool fixedFieldSpecified;

    private bool mandatoryField;

    private bool mandatoryFieldSpecified;

    private bool virtualField;

    private bool virtualFieldSpecified;

    private int smField;

    private bool smFieldSpecified;

    private int suField;

    private bool suFieldSpecified;

    private int pdoOrderField;

    private bool pdoOrderFieldSpecified;

    private int oSFacField;

    private bool oSFacFieldSpecified;

    private int oSMinField;

    private bool oSMinFieldSpecified;

    private int oSMaxField;

    private bool oSMaxFieldSpecified;

    private int oSIndexIncField;

    private bool oSIndexIncFieldSpecified;

    private bool overwrittenByModuleField;

    private bool overwrittenByModuleFieldSpecified;

    public PdoTypeIndex Index
    {
        get
        {
            return this.indexField;
        }
        set
        {
            this.indexField = value;
        }
    }

    [XmlElement("Name")]
    public NameType[] Name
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

    [XmlElement("Exclude")]
    public PdoTypeExclude[] Exclude
    {
        get
        {
            return this.excludeField;
        }
        set
        {
            this.excludeField = value;
        }
    }

    [XmlElement("Entry")]
    public PdoTypeEntry[] Entry
    {
        get
        {
            return this.entryField;
        }
        set
        {
            this.entryField = value;
        }
    }

    [XmlAttribute]
    public bool Fixed
    {
        get
        {
            return this.fixedField;
        }
        set
        {
            this.fixedField = value;
        }
    }

    [XmlIgnore]
    public bool FixedSpecified
    {
        get
        {
            return this.fixedFieldSpecified;
        }
        set
        {
            this.fixedFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public bool Mandatory
    {
        get
        {
            return this.mandatoryField;
        }
        set
        {
            this.mandatoryField = value;
        }
    }

    [XmlIgnore]
    public bool MandatorySpecified
    {
        get
        {
            return this.mandatoryFieldSpecified;
        }
        set
        {
            this.mandatoryFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public bool Virtual
    {
        get
        {
            return this.virtualField;
        }
        set
        {
            this.virtualField = value;
        }
    }

    [XmlIgnore]
    public bool VirtualSpecified
    {
        get
        {
            return this.virtualFieldSpecified;
        }
        set
        {
            this.virtualFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public int Sm
    {
        get
        {
            return this.smField;
        }
        set
        {
            this.smField = value;
        }
    }

    [XmlIgnore]
    public bool SmSpecified
    {
        get
        {
            return this.smFieldSpecified;
        }
        set
        {
            this.smFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public int Su
    {
        get
        {
            return this.suField;
        }
        set
        {
            this.suField = value;
        }
    }

    [XmlIgnore]
    public bool SuSpecified
    {
        get
        {
            return this.suFieldSpecified;
        }
        set
        {
            this.suFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public int PdoOrder
    {
        get
        {
            return this.pdoOrderField;
        }
        set
        {
            this.pdoOrderField = value;
        }
    }

    [XmlIgnore]
    public bool PdoOrderSpecified
    {
        get
        {
            return this.pdoOrderFieldSpecified;
        }
        set
        {
            this.pdoOrderFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public int OSFac
    {
        get
        {
            return this.oSFacField;
        }
        set
        {
            this.oSFacField = value;
        }
    }

    [XmlIgnore]
    public bool OSFacSpecified
    {
        get
        {
            return this.oSFacFieldSpecified;
        }
        set
        {
            this.oSFacFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public int OSMin
    {
        get
        {
            return this.oSMinField;
        }
        set
        {
            this.oSMinField = value;
        }
    }

    [XmlIgnore]
    public bool OSMinSpecified
    {
        get
        {
            return this.oSMinFieldSpecified;
        }
        set
        {
            this.oSMinFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public int OSMax
    {
        get
        {
            return this.oSMaxField;
        }
        set
        {
            this.oSMaxField = value;
        }
    }

    [XmlIgnore]
    public bool OSMaxSpecified
    {
        get
        {
            return this.oSMaxFieldSpecified;
        }
        set
        {
            this.oSMaxFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public int OSIndexInc
    {
        get
        {
            return this.oSIndexIncField;
        }
        set
        {
            this.oSIndexIncField = value;
        }
    }

    [XmlIgnore]
    public bool OSIndexIncSpecified
    {
        get
        {
            return this.oSIndexIncFieldSpecified;
        }
        set
        {
            this.oSIndexIncFieldSpecified = value;
        }
    }

    [XmlAttribute]
    public bool OverwrittenByModule
    {
        get
        {
            return this.overwrittenByModuleField;
        }
        set
        {
            this.overwrittenByModuleField = value;
        }
    }

    [XmlIgnore]
    public bool OverwrittenByModuleSpecified
    {
        get
        {
            return this.overwrittenByModuleFieldSpecified;
        }
        set
        {
            this.overwrittenByModuleFieldSpecified = value;
        }
    }
}
