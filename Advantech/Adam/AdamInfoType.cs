namespace Advantech.Adam
{
    /// <summary>
    /// What a UDP query or setup command of an Ethernet module carries. The query types are the
    /// command codes that the module answers with 0x80 added to the first byte: Name 0x0000,
    /// Basic 0x0010, Serial 0x0020, Timeout 0x0030, Wireless 0x0040, WifiMode 0x0041, BroadCast
    /// 0x00A0, and 0x0100/0x0110 for the WISE replies of Name and Basic; the setup types follow
    /// from 0x0200.
    /// </summary>
    public enum AdamInfoType
    {
        Name = 0x0000,
        Basic = 0x0010,
        Serial = 0x0020,
        Timeout = 0x0030,
        Wireless = 0x0040,
        WifiMode = 0x0041,
        BroadCast = 0x00A0,
        NameWise = 0x0100,
        BasicWise = 0x0110,
        AdamInfo_Name = 0x0200,
        Description = 0x0201,
        DeviceName = 0x0202,
        IP = 0x0203,
        ClientIP = 0x0204,
        HostTime = 0x0205,
        RS485 = 0x0206,
        Modbus = 0x0207,
        Port2Setting = 0x0208,
        Port2Mode = 0x0209,
        InitWireless = 0x020A,
        Set = 0x020B,
        Reset = 0x020C,
        Reboot = 0x020D,
        RestartSystem = 0x020E,
        INFO_REINIT = 0x020F,
    }
}
