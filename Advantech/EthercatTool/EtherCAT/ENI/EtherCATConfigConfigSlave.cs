using System;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.Diagnostics;

namespace EthercatTool.EtherCAT.ENI;

[GeneratedCode("xsd", "4.6.1055.0")]
[Serializable]
[DebuggerStepThrough]
[XmlType(AnonymousType = true)]
[System.ComponentModel.DesignerCategory("code")]
public class EtherCATConfigConfigSlave
{

    private EtherCATConfigConfigSlaveInfo infoField;

    private EtherCATConfigConfigSlaveProcessData processDataField;

    private EtherCATConfigConfigSlaveMailbox mailboxField;

    private ECatCmdType[] initCmdsField;

    private EtherCATConfigConfigSlavePreviousPort[] previousPortField;

    private EtherCATConfigConfigSlaveHotConnect hotConnectField;

    private EtherCATConfigConfigSlaveDC dcField;

    public object Clone()
    {
        return this.MemberwiseClone();
    }

    public EtherCATConfigConfigSlaveInfo Info
    {
        get
        {
            return this.infoField;
        }
        set
        {
            this.infoField = value;
        }
    }

    public EtherCATConfigConfigSlaveProcessData ProcessData
    {
        get
        {
            return this.processDataField;
        }
        set
        {
            this.processDataField = value;
        }
    }

    public EtherCATConfigConfigSlaveMailbox Mailbox
    {
        get
        {
            return this.mailboxField;
        }
        set
        {
            this.mailboxField = value;
        }
    }

    [XmlArrayItem("InitCmd", IsNullable = false)]
    public ECatCmdType[] InitCmds
    {
        get
        {
            return this.initCmdsField;
        }
        set
        {
            this.initCmdsField = value;
        }
    }

    [XmlElement("PreviousPort")]
    public EtherCATConfigConfigSlavePreviousPort[] PreviousPort
    {
        get
        {
            return this.previousPortField;
        }
        set
        {
            this.previousPortField = value;
        }
    }

    public EtherCATConfigConfigSlaveHotConnect HotConnect
    {
        get
        {
            return this.hotConnectField;
        }
        set
        {
            this.hotConnectField = value;
        }
    }

    public EtherCATConfigConfigSlaveDC DC
    {
        get
        {
            return this.dcField;
        }
        set
        {
            this.dcField = value;
        }
    }
}
