namespace Advantech.Adam
{
    public enum AdamInfoType
    {
        Description = 0,
        AdamInfo_Name = 1,
        RestartSystem = 2,
        RS485 = 3,
        Modbus = 4,
        Set = 5,
        Reboot = 6,
        Port2Setting = 7,
        Port2Mode = 8,
        Wireless = 9,
        InitWireless = 10,
        Basic = 11,
        BasicWise = 12,
        Name = 13,
        NameWise = 14,
        Serial = 15,
        Timeout = 16,
        WifiMode = 17,
        BroadCast = 18,
        DeviceName = 19,
        IP = 20,
        Reset = 21,
        ClientIP = 22,
        HostTime = 23,
        INFO_REINIT = 24,
    }
}
