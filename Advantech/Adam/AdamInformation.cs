/*
 * Holds the settings that the UDP configuration replies of a module carry, and copies them between
 * objects. A caller takes a reply buffer and calls each SetXxx with the buffer and the offset
 * constant of the field it wants. The setters only copy bytes, join big-endian words or cut ASCII
 * text at its first NUL, and each needs the buffer to reach the end of its field. Every field is
 * public and mutable, so CopyTo makes an independent copy by reflection before a caller edits one.
 * AdamMacComparer orders these objects byte by byte over their six MAC bytes.
 */
using System;
using System.Collections;
using System.Text;

namespace Advantech.Adam
{
    /// <summary>
    /// What the UDP configuration packets of an Ethernet module tell: the search (Basic, Name,
    /// Serial, Timeout, Wireless, WifiMode) replies fill it by the SetXxx methods, each reading
    /// its field at the offset that the CATEGORY_ constants give; the setup commands are built
    /// from its properties.
    /// </summary>
    /// <remarks>
    /// Packet layout: a 56-byte header (magic "UCES", command byte, message ID, version,
    /// category layers, total pages, the MAC in 8 bytes as 0,m0,m1,m2,0,m3,m4,m5, the 2-byte
    /// command code, the payload length in bytes 54-55), then the payload from byte 56. A reply
    /// carries the command code with 0x80 set in its first byte.
    /// </remarks>
    public class AdamInformation
    {
        // header
        public const int ADAM_MAGIC_OFFSET_BYTE0 = 0;
        public const int ADAM_MAGIC_OFFSET_BYTE1 = 1;
        public const int ADAM_MAGIC_OFFSET_BYTE2 = 2;
        public const int ADAM_MAGIC_OFFSET_BYTE3 = 3;
        public const int ADAM_COMMAND_OFFSET_BYTE0 = 4;
        public const int ADAM_MESSAGE_ID_OFFSET = 5;
        public const int ADAM_VERSION_OFFSET_BYTE0 = 8;
        public const int ADAM_VERSION_OFFSET_BYTE1 = 9;
        public const int CATEGORY_CATEGORY_LAYER1 = 10;
        public const int CATEGORY_CATEGORY_LAYER2 = 11;
        public const int CATEGORY_TOTAL_PAGE = 12;
        public const int CATEGORY_HEADER_RESERVED = 14;
        /// <summary>
        /// The MAC field runs 8 bytes, 16 to 23, which is why the command code starts at 24; SetMac
        /// reads it from here.
        /// </summary>
        public const int CATEGORY_MAC_ADDRESS = 16;
        public const int ADAM_COMMAND_CODE_OFFSET_BYTE0 = 24;
        public const int ADAM_COMMAND_CODE_OFFSET_BYTE1 = 25;
        /// <summary>
        /// Names the whole two-byte code at 24 and 25, where ADAM_COMMAND_CODE_OFFSET_BYTE0 and
        /// _BYTE1 name its single bytes.
        /// </summary>
        public const int CATEGORY_COMMAND_CODE = 24;
        /// <summary>
        /// The payload length takes bytes 54 and 55, the last two of the header, so the payload
        /// begins right after it at ADAM_HEADER_LENGTH.
        /// </summary>
        public const int ADAM_PAYLOAD_LENGTH_OFFSET = 54;
        public const int ADAM_HEADER_LENGTH = 56;
        // Basic reply (0x8010 / 0x8110), 92 bytes
        public const int CATEGORY_DEVICE_ID = 56;
        public const int CATEGORY_HARDWARE_TYPE = 58;
        /// <summary>
        /// The password takes PASSWORD_LENGTH bytes, 60 to 67, ending just before the Ethernet mode
        /// at 68.
        /// </summary>
        public const int CATEGORY_PASSWORD = 60;
        public const int CATEGORY_ETHERNET_MODE = 68;
        public const int CATEGORY_WEB_HTTP_SUPPORT = 69;
        /// <summary>
        /// A two-byte word at 70 and 71, read by both SetHostIdle and SetHostIdleTime, so the next
        /// field sits at 72.
        /// </summary>
        public const int CATEGORY_HOST_IDLE_TIMEOUT = 70;
        public const int CATEGORY_ADAM_NET_PACKET_SIZE = 72;
        public const int CATEGORY_HOST_IDLE_TIMEOUT_VALUE_65536 = 73;
        public const int CATEGORY_PORT__NUMBER = 74;
        public const int CATEGORY_NET_CONFIG_PROTOCOL = 76;
        /// <summary>
        /// IP, subnet and gateway are four bytes each, 80 to 91, so the reply ends at 92, the 92
        /// bytes noted above.
        /// </summary>
        public const int CATEGORY_IP_ADDRESS = 80;
        public const int CATEGORY_SUBNET_MASK = 84;
        public const int CATEGORY_GATEWAY = 88;
        // Name reply (0x8000 / 0x8100), at least 88 bytes; from version 0x0101 the password
        // length at 280 and the password at 282.
        public const int CATEGORY_MODULE_STATUS = 56;
        public const int CATEGORY_FWVERSION = 60;
        public const int CATEGORY_DEVICE_NAME_LENGTH = 64;
        public const int CATEGORY_DESCRIPTION_LENGTH = 65;
        public const int CATEGORY_DEVICE_NAME = 66;
        // Timeout reply (0x8030), 96 bytes
        public const int CATEGORY_FRAMETIMEOUT = 92;
        // Serial reply (0x8020), 104 bytes
        public const int CATEGORY_DATABITS = 96;
        public const int CATEGORY_PARITY = 97;
        public const int CATEGORY_STOPBITS = 98;
        public const int CATEGORY_FLOW_CONTROL = 99;
        public const int CATEGORY_BAUDRATE = 100;
        // Wireless reply (0x8040), 420 bytes
        public const int CATEGORY_INIT_SSID_LENGTH = 60;
        public const int CATEGORY_INIT_SSID = 61;
        public const int CATEGORY_WIRELESS_REGION_FLAG = 93;
        public const int CATEGORY_WIRELESS_REGION = 94;
        public const int CATEGORY_WIRELESS_MODE_FLAG = 95;
        public const int CATEGORY_WIRELESS_MODE = 96;
        public const int CATEGORY_WIRELESS_CHANNEL = 97;
        public const int CATEGORY_WIRELESS_BASIC_RATE = 98;
        public const int CATEGORY_SSID_LENGTH = 99;
        public const int CATEGORY_SSID = 100;
        public const int CATEGORY_WEP_ENCRYPTION = 132;
        public const int CATEGORY_WEP_KEY_INDEX = 133;
        /// <summary>
        /// Each 64-bit WEP key is 5 bytes, so the four keys fill 134 to 153.
        /// </summary>
        public const int CATEGORY_WEP_KEY_64 = 134;
        public const int CATEGORY_WEP_KEY_64_2 = 139;
        public const int CATEGORY_WEP_KEY_64_3 = 144;
        public const int CATEGORY_WEP_KEY_64_4 = 149;
        // WifiMode reply (0x8041), 292 bytes
        public const int CATEGORY_CUR_WIFI_MODE = 56;
        public const int CATEGORY_INFRA_SSID_LENGTH = 57;
        public const int CATEGORY_INFRA_SSID = 58;
        public const int CATEGORY_INFRA_SECURITY_TYPE = 90;
        public const int CATEGORY_INFRA_SECURITY_KEY_LENGTH = 91;
        public const int CATEGORY_INFRA_SECURITY_KEY = 92;
        public const int CATEGORY_INFRA_IP = 156;
        public const int CATEGORY_INFRA_SUBNET = 160;
        public const int CATEGORY_INFRA_GATEWAY = 164;
        public const int CATEGORY_INFRA_DNS = 168;
        public const int CATEGORY_SSID_HIDDEN_FLAG = 172;
        public const int CATEGORY_AP_SSID_LENGTH = 173;
        public const int CATEGORY_AP_SSID = 174;
        public const int CATEGORY_AP_SECURITY_TYPE = 206;
        public const int CATEGORY_AP_SECURITY_KEY_LENGTH = 207;
        public const int CATEGORY_AP_SECURITY_KEY = 208;
        public const int CATEGORY_AP_WIRELESS_REGION = 272;
        public const int CATEGORY_AP_WIRELESS_CHANNEL = 273;
        public const int CATEGORY_AP_IP = 276;
        public const int CATEGORY_AP_SUBNET = 280;
        public const int CATEGORY_AP_GATEWAY = 284;

        /// <summary>
        /// The number of bytes SetPassword always reads, and the starting value of
        /// PasswordMaxLength until SetPasswordMaxLength replaces it.
        /// </summary>
        private const int PASSWORD_LENGTH = 8;

        /// <summary>
        /// Array fields start zeroed at the size of their packet field; each setter replaces the
        /// array with a new one instead of writing into it, so a reference taken earlier keeps the
        /// old bytes.
        /// </summary>
        public byte[] DeviceID = new byte[2];
        public byte[] HardwareType = new byte[2];
        public byte[] Mac = new byte[6];
        public byte[] NewMac = new byte[6];
        public byte[] IP = new byte[4];
        public byte[] Subnet = new byte[4];
        public byte[] Gateway = new byte[4];
        public byte[] ClientIP = new byte[4];
        public byte[] FwVer = new byte[4];
        public byte[] ModuleStatus = new byte[4];
        public byte[] HeaderReserved = new byte[2];
        public string Password = "";
        public string PasswordCache = "";
        public int PasswordMaxLength = PASSWORD_LENGTH;
        public string DeviceName = "";
        public string Description = "";
        public int EthernetMode;
        public bool SupportWebHttp;
        public int NetConfigProtocol;
        public int PortNumber;
        public bool HostIdle;
        public int HostIdleTime;
        public bool HostIdleTimeSupportMs;
        public int HostIdleTimeMsPart;
        public int AdamNetPacketSize;
        public int FrameTimeout;
        public int Databits;
        public int Parity;
        public int Stopbits;
        public int FlowControl;
        public int Baudrate;
        public string InitSSID = "";
        public int InitSSIDLength;
        public int WirelessRegionFlag;
        public int WirelessRegion;
        public int WirelessModeFlag;
        public int WirelessMode;
        public int WirelessChannel;
        public int BasicRate;
        public string SSID = "";
        public byte SSIDLength;
        public int WEP;
        public int WEPKeyIndex;
        public byte[] WEPKey64 = new byte[5];
        public byte[] WEPKey64_2 = new byte[5];
        public byte[] WEPKey64_3 = new byte[5];
        public byte[] WEPKey64_4 = new byte[5];
        public byte[] WEPKey128 = new byte[13];
        /// <summary>
        /// Filled through its own setters from the WifiMode reply; CopyTo clones it rather than
        /// sharing it.
        /// </summary>
        public WiseWirelessInfo WiseWirelessInformation = new WiseWirelessInfo();

        /// <summary>
        /// Copies the bytes out so the field never shares memory with the receive buffer;
        /// Array.Copy throws when the buffer holds fewer than offset plus length bytes, and the
        /// field then keeps its old value.
        /// </summary>
        private static byte[] Take(byte[] i_byBuf, int i_iOffset, int i_iLen)
        {
            byte[] byRet = new byte[i_iLen];
            Array.Copy(i_byBuf, i_iOffset, byRet, 0, i_iLen);
            return byRet;
        }

        /// <summary>
        /// Decodes a fixed-size, zero-padded field as ASCII and cuts it at the first NUL: the 8
        /// bytes 'a', 'b', 'c' and five zeros give "abc", while a field with no NUL is kept whole.
        /// Bytes above 0x7F decode to '?'.
        /// </summary>
        private static string Text(byte[] i_byBuf, int i_iOffset, int i_iLen)
        {
            string szText = Encoding.ASCII.GetString(i_byBuf, i_iOffset, i_iLen);
            int iEnd = szText.IndexOf('\0');
            return (iEnd >= 0) ? szText.Substring(0, iEnd) : szText;
        }

        /// <summary>
        /// Reads two bytes big-endian, high byte first: 0x01, 0xF6 give 1 * 256 + 246 = 502, so the
        /// result always lies in 0 to 65535.
        /// </summary>
        private static int Word(byte[] i_byBuf, int i_iOffset)
        {
            return i_byBuf[i_iOffset] * 256 + i_byBuf[i_iOffset + 1];
        }

        public void SetDeviceID(byte[] i_byBuf, int i_iOffset) { DeviceID = Take(i_byBuf, i_iOffset, 2); }
        public void SetHardwareType(byte[] i_byBuf, int i_iOffset) { HardwareType = Take(i_byBuf, i_iOffset, 2); }
        /// <summary>The MAC stands in 8 bytes as 0,m0,m1,m2,0,m3,m4,m5.</summary>
        public void SetMac(byte[] i_byBuf, int i_iOffset)
        {
            // Reads offset to offset + 7 and skips the pad bytes at +0 and +4, so the buffer must
            // reach offset + 8.
            Mac = new byte[] { i_byBuf[i_iOffset + 1], i_byBuf[i_iOffset + 2], i_byBuf[i_iOffset + 3],
                i_byBuf[i_iOffset + 5], i_byBuf[i_iOffset + 6], i_byBuf[i_iOffset + 7] };
        }
        public void SetPassword(byte[] i_byBuf, int i_iOffset) { Password = Text(i_byBuf, i_iOffset, PASSWORD_LENGTH); }
        /// <summary>
        /// Takes the big-endian word as the password length, replacing the default of 8.
        /// </summary>
        public void SetPasswordMaxLength(byte[] i_byBuf, int i_iOffset) { PasswordMaxLength = Word(i_byBuf, i_iOffset); }
        public void SetPasswordEx(byte[] i_byBuf, int i_iOffset, int i_iLen)
        {
            // A reply too short for the field leaves Password as it was, for example the 8
            // characters SetPassword read, instead of throwing.
            if (i_iOffset + i_iLen <= i_byBuf.Length)
                Password = Text(i_byBuf, i_iOffset, i_iLen);
        }
        public void SetEthernetMode(byte[] i_byBuf, int i_iOffset) { EthernetMode = i_byBuf[i_iOffset]; }
        public void SetWebHttp(byte[] i_byBuf, int i_iOffset) { SupportWebHttp = i_byBuf[i_iOffset] != 0; }
        public void SetNetConfigProtocol(byte[] i_byBuf, int i_iOffset) { NetConfigProtocol = i_byBuf[i_iOffset]; }
        public void SetPortNumber(byte[] i_byBuf, int i_iOffset) { PortNumber = Word(i_byBuf, i_iOffset); }
        public void SetClientIP(byte[] i_byBuf, int i_iOffset) { ClientIP = Take(i_byBuf, i_iOffset, 4); }
        /// <summary>Host idle: the timeout in seconds, 0 when it is off.</summary>
        public void SetHostIdle(byte[] i_byBuf, int i_iOffset) { HostIdle = Word(i_byBuf, i_iOffset) != 0; }
        public void SetHostIdleTime(byte[] i_byBuf, int i_iOffset) { HostIdleTime = Word(i_byBuf, i_iOffset); }
        /// <summary>
        /// The only setter that takes no buffer: the caller decides whether the millisecond part
        /// applies.
        /// </summary>
        public void SetHostIdleTimeSupportMs(bool i_bSupport) { HostIdleTimeSupportMs = i_bSupport; }
        public void SetHostIdleTimeMsPart(byte[] i_byBuf, int i_iOffset) { HostIdleTimeMsPart = i_byBuf[i_iOffset]; }
        public void SetAdamNetPacketSize(byte[] i_byBuf, int i_iOffset) { AdamNetPacketSize = i_byBuf[i_iOffset]; }
        public void SetIP(byte[] i_byBuf, int i_iOffset) { IP = Take(i_byBuf, i_iOffset, 4); }
        public void SetSubnet(byte[] i_byBuf, int i_iOffset) { Subnet = Take(i_byBuf, i_iOffset, 4); }
        public void SetGateway(byte[] i_byBuf, int i_iOffset) { Gateway = Take(i_byBuf, i_iOffset, 4); }
        public void SetDeviceName(byte[] i_byBuf, int i_iOffset, int i_iLen) { DeviceName = Text(i_byBuf, i_iOffset, i_iLen); }
        public void SetDescription(byte[] i_byBuf, int i_iOffset, int i_iLen) { Description = Text(i_byBuf, i_iOffset, i_iLen); }
        public void SetModuleStatus(byte[] i_byBuf, int i_iOffset) { ModuleStatus = Take(i_byBuf, i_iOffset, 4); }
        public void SetFwVer(byte[] i_byBuf, int i_iOffset) { FwVer = Take(i_byBuf, i_iOffset, 4); }
        public void SetFrameTimeout(byte[] i_byBuf, int i_iOffset) { FrameTimeout = Word(i_byBuf, i_iOffset); }
        public void SetDatabits(byte[] i_byBuf, int i_iOffset) { Databits = i_byBuf[i_iOffset]; }
        public void SetParity(byte[] i_byBuf, int i_iOffset) { Parity = i_byBuf[i_iOffset]; }
        public void SetStopbits(byte[] i_byBuf, int i_iOffset) { Stopbits = i_byBuf[i_iOffset]; }
        public void SetFlowControl(byte[] i_byBuf, int i_iOffset) { FlowControl = i_byBuf[i_iOffset]; }
        /// <summary>
        /// Joins two big-endian words into one 32-bit value: bytes 00 01 C2 00 give (1 &lt;&lt; 16)
        /// | 0xC200 = 65536 + 49664 = 115200.
        /// </summary>
        public void SetBaudrate(byte[] i_byBuf, int i_iOffset) { Baudrate = (Word(i_byBuf, i_iOffset) << 16) | Word(i_byBuf, i_iOffset + 2); }
        public void SetHeaderReserved(byte[] i_byBuf, int i_iOffset) { HeaderReserved = Take(i_byBuf, i_iOffset, 2); }
        public void SetInitSSIDLength(byte[] i_byBuf, int i_iOffset) { InitSSIDLength = i_byBuf[i_iOffset]; }
        /// <summary>
        /// The length comes from the caller, not from InitSSIDLength; Text still cuts the result at
        /// the first NUL, as it does for SSID.
        /// </summary>
        public void SetInitSSID(byte[] i_byBuf, int i_iOffset, int i_iLen) { InitSSID = Text(i_byBuf, i_iOffset, i_iLen); }
        public void SetWirelessRegionFlag(byte[] i_byBuf, int i_iOffset) { WirelessRegionFlag = i_byBuf[i_iOffset]; }
        public void SetWirelessRegion(byte[] i_byBuf, int i_iOffset) { WirelessRegion = i_byBuf[i_iOffset]; }
        public void SetWirelessModeFlag(byte[] i_byBuf, int i_iOffset) { WirelessModeFlag = i_byBuf[i_iOffset]; }
        public void SetWirelessMode(byte[] i_byBuf, int i_iOffset) { WirelessMode = i_byBuf[i_iOffset]; }
        public void SetWirelessChannel(byte[] i_byBuf, int i_iOffset) { WirelessChannel = i_byBuf[i_iOffset]; }
        public void SetBasicRate(byte[] i_byBuf, int i_iOffset) { BasicRate = i_byBuf[i_iOffset]; }
        public void SetSSIDLength(byte[] i_byBuf, int i_iOffset) { SSIDLength = i_byBuf[i_iOffset]; }
        public void SetSSID(byte[] i_byBuf, int i_iOffset, int i_iLen) { SSID = Text(i_byBuf, i_iOffset, i_iLen); }
        public void SetWEP(byte[] i_byBuf, int i_iOffset) { WEP = i_byBuf[i_iOffset]; }
        public void SetWEPKeyIndex(byte[] i_byBuf, int i_iOffset) { WEPKeyIndex = i_byBuf[i_iOffset]; }
        /// <summary>
        /// Keys are kept as raw bytes, so unlike the Text fields a zero inside a key is kept.
        /// </summary>
        public void SetWEPKey64(byte[] i_byBuf, int i_iOffset) { WEPKey64 = Take(i_byBuf, i_iOffset, 5); }
        public void SetWEPKey64_2(byte[] i_byBuf, int i_iOffset) { WEPKey64_2 = Take(i_byBuf, i_iOffset, 5); }
        public void SetWEPKey64_3(byte[] i_byBuf, int i_iOffset) { WEPKey64_3 = Take(i_byBuf, i_iOffset, 5); }
        public void SetWEPKey64_4(byte[] i_byBuf, int i_iOffset) { WEPKey64_4 = Take(i_byBuf, i_iOffset, 5); }

        /// <summary>
        /// Copies every field into o_adamInfo (a new object when it is null), arrays by value,
        /// so that the copy can be changed and written back.
        /// </summary>
        public void CopyTo(ref AdamInformation o_adamInfo)
        {
            // With a null argument a new object is made and handed back through ref; otherwise the
            // given object is overwritten in place.
            if (o_adamInfo == null)
                o_adamInfo = new AdamInformation();
            AdamInformation dst = o_adamInfo;
            // GetFields returns public fields only, so a new public field is copied with no change
            // here, while a private one would not be.
            foreach (System.Reflection.FieldInfo fi in typeof(AdamInformation).GetFields())
            {
                // Constants such as the CATEGORY_ offsets are literal fields that cannot be set,
                // so they are skipped.
                if (fi.IsLiteral)
                    continue;
                object val = fi.GetValue(this);
                // Arrays are cloned so that editing the copy's IP or MAC leaves this object
                // unchanged; strings are shared, which changes nothing since they are immutable,
                // and any other reference type would be shared too.
                if (val is byte[])
                    val = ((byte[])val).Clone();
                else if (val is WiseWirelessInfo)
                    val = ((WiseWirelessInfo)val).Clone();
                // Value-type fields arrive boxed from GetValue and are unboxed by SetValue, so
                // ints and bools copy by value.
                fi.SetValue(dst, val);
            }
        }

        /// <summary>
        /// What the WifiMode reply (0x8041) of a WISE module tells of its infrastructure and AP modes.
        /// </summary>
        public class WiseWirelessInfo
        {
            /// <summary>
            /// Strings and their lengths come from separate setters; the length fields are stored,
            /// but this class does not use them to cut the strings.
            /// </summary>
            public string InfrastructureModeSSID = "";
            public int InfrastructureModeSSIDLength;
            public int InfrastructureModeSecurityType;
            public int InfrastructureModeSecurityKeyLength;
            public string InfrastructureModeSecurityKey = "";
            public byte[] InfrastructureModeIP = new byte[4];
            public byte[] InfrastructureModeSubnet = new byte[4];
            public byte[] InfrastructureModeGateway = new byte[4];
            public byte[] InfrastructureModeDNS = new byte[4];
            /// <summary>
            /// True for any nonzero flag byte.
            /// </summary>
            public bool ApModeSSIDHidden;
            public string ApModeSSID = "";
            public int ApModeSSIDLength;
            public int ApModeSecurityType;
            public int ApModeSecurityKeyLength;
            public string ApModeSecurityKey = "";
            public byte[] ApModeIP = new byte[4];
            public byte[] ApModeSubnet = new byte[4];
            public byte[] ApModeGateway = new byte[4];

            public void SetInfrastructureModeSSIDLength(byte[] i_byBuf, int i_iOffset) { InfrastructureModeSSIDLength = i_byBuf[i_iOffset]; }
            public void SetInfrastructureModeSSID(byte[] i_byBuf, int i_iOffset, int i_iLen) { InfrastructureModeSSID = Text(i_byBuf, i_iOffset, i_iLen); }
            public void SetInfrastructureModeSecurityType(byte[] i_byBuf, int i_iOffset) { InfrastructureModeSecurityType = i_byBuf[i_iOffset]; }
            public void SetInfrastructureModeSecurityKeyLength(byte[] i_byBuf, int i_iOffset) { InfrastructureModeSecurityKeyLength = i_byBuf[i_iOffset]; }
            public void SetInfrastructureModeSecurityKey(byte[] i_byBuf, int i_iOffset, int i_iLen) { InfrastructureModeSecurityKey = Text(i_byBuf, i_iOffset, i_iLen); }
            public void SetInfrastructureModeIP(byte[] i_byBuf, int i_iOffset) { InfrastructureModeIP = Take(i_byBuf, i_iOffset, 4); }
            public void SetInfrastructureModeSubnet(byte[] i_byBuf, int i_iOffset) { InfrastructureModeSubnet = Take(i_byBuf, i_iOffset, 4); }
            public void SetInfrastructureModeGateway(byte[] i_byBuf, int i_iOffset) { InfrastructureModeGateway = Take(i_byBuf, i_iOffset, 4); }
            public void SetInfrastructureModeDNS(byte[] i_byBuf, int i_iOffset) { InfrastructureModeDNS = Take(i_byBuf, i_iOffset, 4); }
            public void SetApModeSSIDHiddenFlag(byte[] i_byBuf, int i_iOffset) { ApModeSSIDHidden = i_byBuf[i_iOffset] != 0; }
            public void SetApModeSSIDLength(byte[] i_byBuf, int i_iOffset) { ApModeSSIDLength = i_byBuf[i_iOffset]; }
            public void SetApModeSSID(byte[] i_byBuf, int i_iOffset, int i_iLen) { ApModeSSID = Text(i_byBuf, i_iOffset, i_iLen); }
            public void SetApModeSecurityType(byte[] i_byBuf, int i_iOffset) { ApModeSecurityType = i_byBuf[i_iOffset]; }
            public void SetApModeSecurityKeyLength(byte[] i_byBuf, int i_iOffset) { ApModeSecurityKeyLength = i_byBuf[i_iOffset]; }
            public void SetApModeSecurityKey(byte[] i_byBuf, int i_iOffset, int i_iLen) { ApModeSecurityKey = Text(i_byBuf, i_iOffset, i_iLen); }
            public void SetApModeIP(byte[] i_byBuf, int i_iOffset) { ApModeIP = Take(i_byBuf, i_iOffset, 4); }
            public void SetApModeSubnet(byte[] i_byBuf, int i_iOffset) { ApModeSubnet = Take(i_byBuf, i_iOffset, 4); }
            public void SetApModeGateway(byte[] i_byBuf, int i_iOffset) { ApModeGateway = Take(i_byBuf, i_iOffset, 4); }

            /// <summary>
            /// MemberwiseClone copies the ints, bools and string references, but the seven address
            /// arrays would still be shared, so each is replaced with its own clone.
            /// </summary>
            public WiseWirelessInfo Clone()
            {
                WiseWirelessInfo copy = (WiseWirelessInfo)MemberwiseClone();
                copy.InfrastructureModeIP = (byte[])InfrastructureModeIP.Clone();
                copy.InfrastructureModeSubnet = (byte[])InfrastructureModeSubnet.Clone();
                copy.InfrastructureModeGateway = (byte[])InfrastructureModeGateway.Clone();
                copy.InfrastructureModeDNS = (byte[])InfrastructureModeDNS.Clone();
                copy.ApModeIP = (byte[])ApModeIP.Clone();
                copy.ApModeSubnet = (byte[])ApModeSubnet.Clone();
                copy.ApModeGateway = (byte[])ApModeGateway.Clone();
                return copy;
            }
        }
    }

    /// <summary>
    /// Orders AdamInformation objects by their MAC, so that the search lists can be sorted and
    /// searched by it.
    /// </summary>
    public class AdamMacComparer : IComparer
    {
        /// <summary>
        /// Compares the six MAC bytes in order as unsigned bytes and returns at the first
        /// difference: {0,1,...} sorts before {0,2,...} because index 1 gives 1 &lt; 2; equal MACs
        /// return 0.
        /// </summary>
        public int Compare(object x, object y)
        {
            // Both arguments must be non-null AdamInformation objects with at least six MAC bytes,
            // or the cast or the indexing throws.
            byte[] a = ((AdamInformation)x).Mac;
            byte[] b = ((AdamInformation)y).Mac;
            for (int i = 0; i < 6; i++)
            {
                if (a[i] != b[i])
                    return a[i].CompareTo(b[i]);
            }
            return 0;
        }
    }
}
