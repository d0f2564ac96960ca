using System.Xml;
using System.Xml.Serialization;

namespace EthercatTool.EtherCAT.ENI;

// The EtherCATConfig (ENI) schema types that the generated classes beside this file refer to: the
// root element, the slave's parts and the enumerations. Names follow the ENI schema.

/// <summary>Root element of an ENI file.</summary>
[XmlRoot("EtherCATConfig", IsNullable = false)]
public class EtherCATConfig
{
    [XmlAttribute] public string Version = "1.3";
    public EtherCATConfigConfig Config;
}

[XmlType(AnonymousType = true)]
public class EtherCATConfigConfig
{
    [XmlElement("Slave")] public EtherCATConfigConfigSlave[] Slave;
    [XmlAnyElement] public XmlElement[] Any;
}

[XmlType(AnonymousType = true)]
public class EtherCATConfigConfigSlaveInfoIdentification
{
    public int Ado;
    public int Value;
}

[XmlType(AnonymousType = true)]
public class EtherCATConfigConfigSlaveMailbox
{
    public EtherCATConfigConfigSlaveMailboxArea Send;
    public EtherCATConfigConfigSlaveMailboxArea Recv;
    [XmlAnyElement] public XmlElement[] Any;
    [XmlAttribute] public bool DataLinkLayer;
    [XmlIgnore] public bool DataLinkLayerSpecified;
}

public class EtherCATConfigConfigSlaveMailboxArea
{
    public int Start;
    public int Length;
}

[XmlType(AnonymousType = true)]
public class EtherCATConfigConfigSlavePreviousPort
{
    public int DeviceId;
    [XmlIgnore] public bool DeviceIdSpecified;
    public string Port;
    public int PhysAddr;
    [XmlAttribute] public bool Selected;
    [XmlIgnore] public bool SelectedSpecified;
}

[XmlType(AnonymousType = true)]
public class EtherCATConfigConfigSlaveHotConnect
{
    public string GroupName;
    public int GroupMemberCnt;
    [XmlElement("IdentifyCmd")] public ECatCmdType[] IdentifyCmd;
}

[XmlType(AnonymousType = true)]
public class EtherCATConfigConfigSlaveDC
{
    public bool PotentialReferenceClock;
    public bool ReferenceClock;
    public int CycleTime0;
    [XmlIgnore] public bool CycleTime0Specified;
    public int CycleTime1;
    [XmlIgnore] public bool CycleTime1Specified;
    public int ShiftTime;
    [XmlIgnore] public bool ShiftTimeSpecified;
}

/// <summary>Where the slave's outputs lie in the master's output image.</summary>
[XmlType(AnonymousType = true)]
public class EtherCATConfigConfigSlaveProcessDataSend
{
    public int BitStart;
    public int BitLength;
}

/// <summary>Where the slave's inputs lie in the master's input image.</summary>
[XmlType(AnonymousType = true)]
public class EtherCATConfigConfigSlaveProcessDataRecv
{
    public int BitStart;
    public int BitLength;
}

/// <summary>The sync manager kinds of a slave.</summary>
public enum SyncManagerSettingsType { MBoxOut, MBoxIn, Outputs, Inputs }

public enum ECatCmdTypeRequires { frame, cycle }

public enum ECatCmdTypeValidateType { EQ, NE, LT, LE, GT, GE }

/// <summary>The state transitions in which a command is sent.</summary>
public enum TransitionType { IP, PS, PI, SP, SO, SI, OS, OP, OI, IB, BI, II, PP, SS }

[XmlType(IncludeInSchema = false)]
public enum ItemsChoiceType { Addr, Ado, Adp }

[XmlType(IncludeInSchema = false)]
public enum ItemsChoiceType1 { RxPdo, TxPdo }
