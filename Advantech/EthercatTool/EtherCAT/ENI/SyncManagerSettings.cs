using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ComponentModel;

namespace EthercatTool.EtherCAT.ENI;

[GeneratedCode("xsd", "4.6.1055.0")]
[Serializable]
[DebuggerStepThrough]
[DesignerCategory("code")]
public class SyncManagerSettings
{

    private SyncManagerSettingsType typeField;

    private int minSizeField;

    private bool minSizeFieldSpecified;

    private int maxSizeField;

    private bool maxSizeFieldSpecified;

    private int defaultSizeField;

    private bool defaultSizeFieldSpecified;

    private int startAddressField;

    private int controlByteField;

    private bool enableField;

    private bool virtualField;

    private bool virtualFieldSpecified;

    private int watchdogField;

    private bool watchdogFieldSpecified;

    private int[] pdoField;

    public SyncManagerSettingsType Type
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

    public int MinSize
    {
        get
        {
            return this.minSizeField;
        }
        set
        {
            this.minSizeField = value;
        }
    }

    [XmlIgnore]
    public bool MinSizeSpecified
    {
        get
        {
            return this.minSizeFieldSpecified;
        }
        set
        {
            this.minSizeFieldSpecified = value;
        }
    }

    public int MaxSize
    {
        get
        {
            return this.maxSizeField;
        }
        set
        {
            this.maxSizeField = value;
        }
    }

    [XmlIgnore]
    public bool MaxSizeSpecified
    {
        get
        {
            return this.maxSizeFieldSpecified;
        }
        set
        {
            this.maxSizeFieldSpecified = value;
        }
    }

    public int DefaultSize
    {
        get
        {
            return this.defaultSizeField;
        }
        set
        {
            this.defaultSizeField = value;
        }
    }

    [XmlIgnore]
    public bool DefaultSizeSpecified
    {
        get
        {
            return this.defaultSizeFieldSpecified;
        }
        set
        {
            this.defaultSizeFieldSpecified = value;
        }
    }

    public int StartAddress
    {
        get
        {
            return this.startAddressField;
        }
        set
        {
            this.startAddressField = value;
        }
    }

    public int ControlByte
    {
        get
        {
            return this.controlByteField;
        }
        set
        {
            this.controlByteField = value;
        }
    }

    public bool Enable
    {
        get
        {
            return this.enableField;
        }
        set
        {
            this.enableField = value;
        }
    }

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

    public int Watchdog
    {
        get
        {
            return this.watchdogField;
        }
        set
        {
            this.watchdogField = value;
        }
    }

    [XmlIgnore]
    public bool WatchdogSpecified
    {
        get
        {
            return this.watchdogFieldSpecified;
        }
        set
        {
            this.watchdogFieldSpecified = value;
        }
    }

    [XmlElement("Pdo")]
    public int[] Pdo
    {
        get
        {
            return this.pdoField;
        }
        set
        {
            this.pdoField = value;
        }
    }
}
