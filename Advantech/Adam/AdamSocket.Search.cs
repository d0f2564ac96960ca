/*
 * Builds and exchanges the UDP configuration datagrams with modules. A search broadcasts queries
 * and collects the replies into a list of AdamInformation kept in MAC order. A setup command
 * addresses one module by its MAC and waits for that module's acknowledgement. GetAdamDeviceList
 * runs QueryInfo twice on one socket: first the basic query, which creates the list entries, then
 * the detail queries, which only fill entries already found. BuildAdamInfoCommandData makes the
 * header that BuildAdamSetupCommandPacket extends with a message id, the MAC and a payload. Every
 * send to the broadcast address goes through GetConfigTarget, and SetAdamInformation takes its
 * message ids from one static counter.
 */
using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Advantech.Adam
{
    /// <summary>
    /// The configuration datagrams of UDP port 5048 (a 56-byte header, the command code in bytes
    /// 24-25): the search queries, answered by each module with its fields at the AdamInformation
    /// offsets, and the setup commands. What goes to the broadcast address goes instead to the
    /// address that the setting ADAM_SEARCH_IP (an environment variable) names, where it is set,
    /// e.g. a stand-in on this machine.
    /// </summary>
    public partial class AdamSocket
    {
        /// <summary>
        /// GetConfigTarget compares strings exactly, so only this spelling of the broadcast address
        /// is redirected; any other address is used as given.
        /// </summary>
        private const string SearchBroadcastIP = "255.255.255.255";

        /// <summary>Where a datagram for i_szIP goes: the broadcast address is replaced by the ADAM_SEARCH_IP setting where it is set.</summary>
        private static string GetConfigTarget(string i_szIP)
        {
            // The setting is read on every call, so a change to the environment takes effect at
            // the next send. An empty or missing value leaves the broadcast address as it is, and
            // a single module's address is never replaced.
            string szTarget = Environment.GetEnvironmentVariable("ADAM_SEARCH_IP");
            return (i_szIP == SearchBroadcastIP && !string.IsNullOrEmpty(szTarget)) ? szTarget : i_szIP;
        }

        /// <summary>The query for one kind of information: magic "UCES", the command code at bytes 24-25.</summary>
        public static byte[] BuildAdamInfoCommandData(AdamInfoType i_infoType)
        {
            // All bytes stay zero except the ones set below, so the query carries no payload past
            // the header.
            byte[] byCmd = new byte[AdamInformation.ADAM_HEADER_LENGTH];
            byCmd[AdamInformation.ADAM_MAGIC_OFFSET_BYTE0] = 0x55;
            byCmd[AdamInformation.ADAM_MAGIC_OFFSET_BYTE1] = 0x43;
            byCmd[AdamInformation.ADAM_MAGIC_OFFSET_BYTE2] = 0x45;
            byCmd[AdamInformation.ADAM_MAGIC_OFFSET_BYTE3] = 0x53;
            byCmd[AdamInformation.ADAM_COMMAND_OFFSET_BYTE0] = 0x03;
            byCmd[AdamInformation.CATEGORY_CATEGORY_LAYER1] = 0x01;
            byCmd[AdamInformation.CATEGORY_TOTAL_PAGE] = 0x50;
            // The command code goes out big-endian: a code of 0x0102 puts 0x01 at BYTE0 and 0x02
            // at BYTE1.
            int iCode = (int)i_infoType;
            byCmd[AdamInformation.ADAM_COMMAND_CODE_OFFSET_BYTE0] = (byte)(iCode >> 8);
            byCmd[AdamInformation.ADAM_COMMAND_CODE_OFFSET_BYTE1] = (byte)iCode;
            return byCmd;
        }

        /// <summary>
        /// Asks the module(s) at i_szIP (one module's address, or the broadcast address) for their
        /// basic information (id, MAC, addresses), then their names, description, status and
        /// firmware, serial settings and Modbus RTU frame timeout (asked together, in one wait), with,
        /// where a WISE module (device ID 56h, 6Ah-6Ch) answered, the wireless and Wi-Fi mode settings.
        /// The list is ordered by MAC. True when a module answered; false when none did, or, with
        /// the list null, when the query cannot be sent.
        /// </summary>
        public static bool GetAdamDeviceList(string i_szIP, int i_iTimeout, out ArrayList o_adamList)
        {
            // Local port 0 lets the system choose a free port for the search.
            return GetAdamDeviceList(i_szIP, i_iTimeout, 0, out o_adamList);
        }

        /// <summary>
        /// As above, sent from the local UDP port i_iLocalPort (0: any free port), the port the
        /// user assigns where a firewall lets only it through. Not from the tree.
        /// </summary>
        public static bool GetAdamDeviceList(string i_szIP, int i_iTimeout, int i_iLocalPort, out ArrayList o_adamList)
        {
            // The list exists before the try, so a search that fails partway can still replace it
            // with null in the catch below.
            o_adamList = new ArrayList();
            try
            {
                using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
                {
                    socket.EnableBroadcast = true;
                    // Binding to IPAddress.Any sends the broadcast from whichever adapter the
                    // system routes it through, unlike SetAdamInformation, which can choose the
                    // adapter.
                    socket.Bind(new IPEndPoint(IPAddress.Any, i_iLocalPort));
                    // IPAddress.Parse throws on a malformed address; the catch turns that into a
                    // false return with a null list, and nothing is sent.
                    IPEndPoint target = new IPEndPoint(IPAddress.Parse(GetConfigTarget(i_szIP)), ConfigUdpPort);
                    // This first pass is the only one that adds entries; each later reply is
                    // matched by MAC to an entry created here.
                    QueryInfo(socket, target, i_iTimeout, o_adamList, AdamInfoType.Basic);
                    // QueryInfo already inserts at the BinarySearch position; sorting with the
                    // same comparer keeps the list in the order the second pass searches.
                    o_adamList.Sort(new AdamMacComparer());
                    bool bWise = false;
                    // One WISE module in the list is enough to add the wireless queries, which
                    // then go to all modules; QueryInfo only requires that a reply be long enough
                    // before reading it.
                    foreach (AdamInformation adamFound in o_adamList)
                        bWise |= Array.IndexOf(new byte[] { 0x56, 0x6A, 0x6B, 0x6C }, adamFound.DeviceID[0]) >= 0;
                    // With no module found there is nothing to fill, so the second wait of
                    // i_iTimeout is skipped and the call returns false.
                    if (o_adamList.Count > 0)
                        QueryInfo(socket, target, i_iTimeout, o_adamList, bWise ? new[] { AdamInfoType.Name, AdamInfoType.Serial, AdamInfoType.Timeout, AdamInfoType.Wireless, AdamInfoType.WifiMode }
                            : new[] { AdamInfoType.Name, AdamInfoType.Serial, AdamInfoType.Timeout });
                }
            }
            catch (Exception)
            {
                o_adamList = null;
                return false;
            }
            return o_adamList.Count > 0;
        }

        /// <summary>
        /// Sends every query at once, then listens for one window of i_iTimeout milliseconds.
        /// Replies of all the asked types are taken in whatever order they come. The loop ends only
        /// when the time runs out, never when every module has answered, so a search always takes
        /// the full timeout.
        /// </summary>
        private static void QueryInfo(Socket i_socket, IPEndPoint i_target, int i_iTimeout, ArrayList io_adamList, params AdamInfoType[] i_infoTypes)
        {
            foreach (AdamInfoType infoType in i_infoTypes)
                i_socket.SendTo(BuildAdamInfoCommandData(infoType), i_target);
            // The deadline is fixed once, so the window does not grow as datagrams keep arriving.
            DateTime dtEnd = DateTime.Now.AddMilliseconds(i_iTimeout);
            byte[] byRecv = new byte[ADAMTCP_BUFSIZE];
            IComparer comparer = new AdamMacComparer();
            while (true)
            {
                // Poll takes microseconds, so the remaining milliseconds are multiplied by 1000;
                // if the deadline has passed or nothing comes in time, the pass ends.
                int iWait = (int)(dtEnd - DateTime.Now).TotalMilliseconds;
                if (iWait <= 0 || !i_socket.Poll(iWait * 1000, SelectMode.SelectRead))
                    return;
                // The sender's address is filled in by ReceiveFrom; the basic branch keeps it as
                // the client IP.
                EndPoint remote = new IPEndPoint(IPAddress.Any, 0);
                int n = i_socket.ReceiveFrom(byRecv, ref remote);
                // A reply carries the query's code with 0x80 set in its first byte; masking that
                // bit recovers the query type. For example, 0x81 0x05 becomes type 0x0105.
                AdamInfoType infoType = (AdamInfoType)(((byRecv[AdamInformation.CATEGORY_COMMAND_CODE] & 0x7F) << 8) | byRecv[AdamInformation.CATEGORY_COMMAND_CODE + 1]);
                // Datagrams shorter than the header, datagrams without the reply bit, and replies
                // to types not asked in this pass are skipped before any field is read.
                if (n < AdamInformation.ADAM_HEADER_LENGTH || (byRecv[AdamInformation.CATEGORY_COMMAND_CODE] & 0x80) == 0 ||
                    Array.IndexOf(i_infoTypes, infoType) < 0)
                    continue;
                // This object holds only the MAC and is used as a search key; it enters the list
                // only in the basic branch.
                AdamInformation adamObject = new AdamInformation();
                adamObject.SetMac(byRecv, AdamInformation.CATEGORY_MAC_ADDRESS);
                // A negative result is the bitwise complement of the position where this MAC would
                // go, so ~i keeps the list sorted when the entry is inserted.
                int i = io_adamList.BinarySearch(adamObject, comparer);
                // A module answering the basic query twice keeps its first entry, because i is no
                // longer negative. Replies shorter than 92 bytes are dropped whole, with nothing
                // read from them.
                if (infoType == AdamInfoType.Basic && n >= 92 && i < 0)
                {
                    adamObject.SetDeviceID(byRecv, AdamInformation.CATEGORY_DEVICE_ID);
                    adamObject.SetHardwareType(byRecv, AdamInformation.CATEGORY_HARDWARE_TYPE);
                    adamObject.SetPassword(byRecv, AdamInformation.CATEGORY_PASSWORD);
                    adamObject.SetEthernetMode(byRecv, AdamInformation.CATEGORY_ETHERNET_MODE);
                    adamObject.SetHostIdle(byRecv, AdamInformation.CATEGORY_HOST_IDLE_TIMEOUT);
                    adamObject.SetHostIdleTime(byRecv, AdamInformation.CATEGORY_HOST_IDLE_TIMEOUT);
                    adamObject.SetAdamNetPacketSize(byRecv, AdamInformation.CATEGORY_ADAM_NET_PACKET_SIZE);
                    adamObject.SetWebHttp(byRecv, AdamInformation.CATEGORY_WEB_HTTP_SUPPORT);
                    // The protocol, port and client IP are read only when the module reports web
                    // HTTP support; otherwise they keep their default values.
                    if (adamObject.SupportWebHttp)
                    {
                        adamObject.SetNetConfigProtocol(byRecv, AdamInformation.CATEGORY_NET_CONFIG_PROTOCOL);
                        adamObject.SetPortNumber(byRecv, AdamInformation.CATEGORY_PORT__NUMBER);
                        // The client IP comes from the datagram's source address, not from the
                        // payload.
                        adamObject.SetClientIP(((IPEndPoint)remote).Address.GetAddressBytes(), 0);
                    }
                    adamObject.SetIP(byRecv, AdamInformation.CATEGORY_IP_ADDRESS);
                    adamObject.SetSubnet(byRecv, AdamInformation.CATEGORY_SUBNET_MASK);
                    adamObject.SetGateway(byRecv, AdamInformation.CATEGORY_GATEWAY);
                    io_adamList.Insert(~i, adamObject);
                }
                else if (infoType == AdamInfoType.Name && n >= 88 && i >= 0)
                {
                    // The name and description lengths come from the reply itself.
                    AdamInformation adamFound = (AdamInformation)io_adamList[i];
                    int iNameLength = byRecv[AdamInformation.CATEGORY_DEVICE_NAME_LENGTH];
                    int iDescriptionLength = byRecv[AdamInformation.CATEGORY_DESCRIPTION_LENGTH];
                    adamFound.SetDeviceName(byRecv, AdamInformation.CATEGORY_DEVICE_NAME, iNameLength);
                    // The description follows the name directly: with an 8-byte name, it starts 8
                    // bytes after CATEGORY_DEVICE_NAME.
                    adamFound.SetDescription(byRecv, AdamInformation.CATEGORY_DEVICE_NAME + iNameLength, iDescriptionLength);
                    adamFound.SetModuleStatus(byRecv, AdamInformation.CATEGORY_MODULE_STATUS);
                    adamFound.SetFwVer(byRecv, AdamInformation.CATEGORY_FWVERSION);
                }
                else if (infoType == AdamInfoType.Serial && n >= 104 && i >= 0)
                {
                    AdamInformation adamFound = (AdamInformation)io_adamList[i];
                    adamFound.SetDatabits(byRecv, AdamInformation.CATEGORY_DATABITS);
                    adamFound.SetParity(byRecv, AdamInformation.CATEGORY_PARITY);
                    adamFound.SetStopbits(byRecv, AdamInformation.CATEGORY_STOPBITS);
                    adamFound.SetFlowControl(byRecv, AdamInformation.CATEGORY_FLOW_CONTROL);
                    adamFound.SetBaudrate(byRecv, AdamInformation.CATEGORY_BAUDRATE);
                }
                else if (infoType == AdamInfoType.Timeout && n >= 96 && i >= 0)
                    ((AdamInformation)io_adamList[i]).SetFrameTimeout(byRecv, AdamInformation.CATEGORY_FRAMETIMEOUT);
                else if (infoType == AdamInfoType.Wireless && n >= 420 && i >= 0)
                {
                    // Both SSIDs are read with the length byte the reply gives for each.
                    AdamInformation adamFound = (AdamInformation)io_adamList[i];
                    adamFound.SetHeaderReserved(byRecv, AdamInformation.CATEGORY_HEADER_RESERVED);
                    adamFound.SetInitSSIDLength(byRecv, AdamInformation.CATEGORY_INIT_SSID_LENGTH);
                    adamFound.SetInitSSID(byRecv, AdamInformation.CATEGORY_INIT_SSID, byRecv[AdamInformation.CATEGORY_INIT_SSID_LENGTH]);
                    adamFound.SetWirelessRegionFlag(byRecv, AdamInformation.CATEGORY_WIRELESS_REGION_FLAG);
                    adamFound.SetWirelessRegion(byRecv, AdamInformation.CATEGORY_WIRELESS_REGION);
                    adamFound.SetWirelessModeFlag(byRecv, AdamInformation.CATEGORY_WIRELESS_MODE_FLAG);
                    adamFound.SetWirelessMode(byRecv, AdamInformation.CATEGORY_WIRELESS_MODE);
                    adamFound.SetWirelessChannel(byRecv, AdamInformation.CATEGORY_WIRELESS_CHANNEL);
                    adamFound.SetBasicRate(byRecv, AdamInformation.CATEGORY_WIRELESS_BASIC_RATE);
                    adamFound.SetSSIDLength(byRecv, AdamInformation.CATEGORY_SSID_LENGTH);
                    adamFound.SetSSID(byRecv, AdamInformation.CATEGORY_SSID, byRecv[AdamInformation.CATEGORY_SSID_LENGTH]);
                    adamFound.SetWEP(byRecv, AdamInformation.CATEGORY_WEP_ENCRYPTION);
                    adamFound.SetWEPKeyIndex(byRecv, AdamInformation.CATEGORY_WEP_KEY_INDEX);
                    adamFound.SetWEPKey64(byRecv, AdamInformation.CATEGORY_WEP_KEY_64);
                    adamFound.SetWEPKey64_2(byRecv, AdamInformation.CATEGORY_WEP_KEY_64_2);
                    adamFound.SetWEPKey64_3(byRecv, AdamInformation.CATEGORY_WEP_KEY_64_3);
                    adamFound.SetWEPKey64_4(byRecv, AdamInformation.CATEGORY_WEP_KEY_64_4);
                }
                else if (infoType == AdamInfoType.WifiMode && n >= 292 && i >= 0)
                {
                    // The mode, region and channel are written to the same fields the Wireless
                    // reply fills. Both replies arrive in one wait, so the one that comes later
                    // decides their values.
                    AdamInformation adamFound = (AdamInformation)io_adamList[i];
                    AdamInformation.WiseWirelessInfo wise = adamFound.WiseWirelessInformation;
                    adamFound.SetWirelessMode(byRecv, AdamInformation.CATEGORY_CUR_WIFI_MODE);
                    wise.SetInfrastructureModeSSIDLength(byRecv, AdamInformation.CATEGORY_INFRA_SSID_LENGTH);
                    wise.SetInfrastructureModeSSID(byRecv, AdamInformation.CATEGORY_INFRA_SSID, byRecv[AdamInformation.CATEGORY_INFRA_SSID_LENGTH]);
                    wise.SetInfrastructureModeSecurityType(byRecv, AdamInformation.CATEGORY_INFRA_SECURITY_TYPE);
                    wise.SetInfrastructureModeSecurityKeyLength(byRecv, AdamInformation.CATEGORY_INFRA_SECURITY_KEY_LENGTH);
                    wise.SetInfrastructureModeSecurityKey(byRecv, AdamInformation.CATEGORY_INFRA_SECURITY_KEY, byRecv[AdamInformation.CATEGORY_INFRA_SECURITY_KEY_LENGTH]);
                    wise.SetInfrastructureModeIP(byRecv, AdamInformation.CATEGORY_INFRA_IP);
                    wise.SetInfrastructureModeSubnet(byRecv, AdamInformation.CATEGORY_INFRA_SUBNET);
                    wise.SetInfrastructureModeGateway(byRecv, AdamInformation.CATEGORY_INFRA_GATEWAY);
                    wise.SetInfrastructureModeDNS(byRecv, AdamInformation.CATEGORY_INFRA_DNS);
                    wise.SetApModeSSIDHiddenFlag(byRecv, AdamInformation.CATEGORY_SSID_HIDDEN_FLAG);
                    wise.SetApModeSSIDLength(byRecv, AdamInformation.CATEGORY_AP_SSID_LENGTH);
                    wise.SetApModeSSID(byRecv, AdamInformation.CATEGORY_AP_SSID, byRecv[AdamInformation.CATEGORY_AP_SSID_LENGTH]);
                    wise.SetApModeSecurityType(byRecv, AdamInformation.CATEGORY_AP_SECURITY_TYPE);
                    wise.SetApModeSecurityKeyLength(byRecv, AdamInformation.CATEGORY_AP_SECURITY_KEY_LENGTH);
                    wise.SetApModeSecurityKey(byRecv, AdamInformation.CATEGORY_AP_SECURITY_KEY, byRecv[AdamInformation.CATEGORY_AP_SECURITY_KEY_LENGTH]);
                    adamFound.SetWirelessRegion(byRecv, AdamInformation.CATEGORY_AP_WIRELESS_REGION);
                    adamFound.SetWirelessChannel(byRecv, AdamInformation.CATEGORY_AP_WIRELESS_CHANNEL);
                    wise.SetApModeIP(byRecv, AdamInformation.CATEGORY_AP_IP);
                    wise.SetApModeSubnet(byRecv, AdamInformation.CATEGORY_AP_SUBNET);
                    wise.SetApModeGateway(byRecv, AdamInformation.CATEGORY_AP_GATEWAY);
                }
            }
        }

        /// <summary>
        /// A single counter is shared by all setup calls in the process and is advanced before each
        /// packet; after 255 it wraps to 0.
        /// </summary>
        private static byte m_byMsgID;

        /// <summary>
        /// A setup command for one module (its MAC in the header, the setup type as its command
        /// code): the name and description, the serial settings, the Ethernet mode and
        /// addresses (IP, Set, ClientIP), the host idle time (HostTime, and Set) or a WISE module's wireless
        /// settings (Wireless, InitWireless), at the offsets where the search replies carry them;
        /// the other setup types (reboot, reset, ...) go without payload. Null for another query type.
        /// </summary>
        public static byte[] BuildAdamSetupCommandPacket(AdamInfoType i_infoType, AdamInformation i_adamObject, byte i_byMsgID)
        {
            // Codes below AdamInfo_Name are query types, which cannot be set, so they yield null;
            // Wireless is the one query type also accepted as a setup.
            int iCode = (int)i_infoType;
            if (iCode < (int)AdamInfoType.AdamInfo_Name && i_infoType != AdamInfoType.Wireless)
                return null;
            // The scratch buffer covers the longest payload below; the packet returned is trimmed
            // to iLength.
            byte[] byCmd = new byte[160];
            // The setup starts from the query header, so its magic bytes and fixed fields match
            // the search.
            Array.Copy(BuildAdamInfoCommandData(i_infoType), byCmd, AdamInformation.ADAM_HEADER_LENGTH);
            byCmd[AdamInformation.ADAM_MESSAGE_ID_OFFSET] = i_byMsgID;
            byCmd[AdamInformation.ADAM_COMMAND_CODE_OFFSET_BYTE0] = (byte)(iCode >> 8);
            byCmd[AdamInformation.ADAM_COMMAND_CODE_OFFSET_BYTE1] = (byte)iCode;
            // The MAC takes 8 bytes: a zero, the first three MAC bytes, a zero, then the last
            // three. SetAdamInformation compares all 8 bytes against the reply.
            byCmd[AdamInformation.CATEGORY_MAC_ADDRESS] = 0;
            Array.Copy(i_adamObject.Mac, 0, byCmd, AdamInformation.CATEGORY_MAC_ADDRESS + 1, 3);
            byCmd[AdamInformation.CATEGORY_MAC_ADDRESS + 4] = 0;
            Array.Copy(i_adamObject.Mac, 3, byCmd, AdamInformation.CATEGORY_MAC_ADDRESS + 5, 3);
            // Setup types with no branch below, such as reboot or reset, send the header alone,
            // with a payload length of 0.
            int iLength = AdamInformation.ADAM_HEADER_LENGTH;
            if (i_infoType == AdamInfoType.AdamInfo_Name || i_infoType == AdamInfoType.Description || i_infoType == AdamInfoType.DeviceName)
            {
                // A null name or description is sent as empty. Non-ASCII characters are replaced
                // by the ASCII encoder.
                byte[] byName = System.Text.Encoding.ASCII.GetBytes(i_adamObject.DeviceName ?? "");
                byte[] byDescription = System.Text.Encoding.ASCII.GetBytes(i_adamObject.Description ?? "");
                // Each text is cut to 30 bytes: a 40-character name sends its first 30 bytes, and
                // its length byte says 30.
                int iNameLength = Math.Min(byName.Length, 30), iDescriptionLength = Math.Min(byDescription.Length, 30);
                byCmd[AdamInformation.CATEGORY_DEVICE_NAME_LENGTH] = (byte)iNameLength;
                byCmd[AdamInformation.CATEGORY_DESCRIPTION_LENGTH] = (byte)iDescriptionLength;
                Array.Copy(byName, 0, byCmd, AdamInformation.CATEGORY_DEVICE_NAME, iNameLength);
                Array.Copy(byDescription, 0, byCmd, AdamInformation.CATEGORY_DEVICE_NAME + iNameLength, iDescriptionLength);
                // The packet ends right after the description, so its length varies with the two
                // texts.
                iLength = AdamInformation.CATEGORY_DEVICE_NAME + iNameLength + iDescriptionLength;
            }
            else if (i_infoType == AdamInfoType.RS485 || i_infoType == AdamInfoType.Port2Setting || i_infoType == AdamInfoType.Modbus)
            {
                // The frame timeout is written big-endian in two bytes: 300 becomes 0x01, 0x2C.
                byCmd[AdamInformation.CATEGORY_FRAMETIMEOUT] = (byte)(i_adamObject.FrameTimeout >> 8);
                byCmd[AdamInformation.CATEGORY_FRAMETIMEOUT + 1] = (byte)i_adamObject.FrameTimeout;
                byCmd[AdamInformation.CATEGORY_DATABITS] = (byte)i_adamObject.Databits;
                byCmd[AdamInformation.CATEGORY_PARITY] = (byte)i_adamObject.Parity;
                byCmd[AdamInformation.CATEGORY_STOPBITS] = (byte)i_adamObject.Stopbits;
                byCmd[AdamInformation.CATEGORY_FLOW_CONTROL] = (byte)i_adamObject.FlowControl;
                // The baud rate is written big-endian in four bytes: 9600 (0x2580) becomes 00 00
                // 25 80.
                for (int i = 0; i < 4; i++)
                    byCmd[AdamInformation.CATEGORY_BAUDRATE + i] = (byte)(i_adamObject.Baudrate >> (24 - 8 * i));
                iLength = AdamInformation.CATEGORY_BAUDRATE + 4;
            }
            else if (i_infoType == AdamInfoType.IP || i_infoType == AdamInfoType.Set || i_infoType == AdamInfoType.ClientIP)
            {
                // The IP, subnet and gateway are copied as 4 bytes each from the object's byte
                // arrays.
                byCmd[AdamInformation.CATEGORY_ETHERNET_MODE] = (byte)i_adamObject.EthernetMode;
                Array.Copy(i_adamObject.IP, 0, byCmd, AdamInformation.CATEGORY_IP_ADDRESS, 4);
                Array.Copy(i_adamObject.Subnet, 0, byCmd, AdamInformation.CATEGORY_SUBNET_MASK, 4);
                Array.Copy(i_adamObject.Gateway, 0, byCmd, AdamInformation.CATEGORY_GATEWAY, 4);
                // Only Set also carries the host idle time, in the same two big-endian bytes as
                // HostTime.
                if (i_infoType == AdamInfoType.Set)
                {
                    byCmd[AdamInformation.CATEGORY_HOST_IDLE_TIMEOUT] = (byte)(i_adamObject.HostIdleTime >> 8);
                    byCmd[AdamInformation.CATEGORY_HOST_IDLE_TIMEOUT + 1] = (byte)i_adamObject.HostIdleTime;
                }
                // The packet ends after the gateway, so fields placed beyond it are not sent.
                iLength = AdamInformation.CATEGORY_GATEWAY + 4;
            }
            else if (i_infoType == AdamInfoType.HostTime)
            {
                // HostTime carries only the two bytes of the idle time, so the packet ends right
                // after them.
                byCmd[AdamInformation.CATEGORY_HOST_IDLE_TIMEOUT] = (byte)(i_adamObject.HostIdleTime >> 8);
                byCmd[AdamInformation.CATEGORY_HOST_IDLE_TIMEOUT + 1] = (byte)i_adamObject.HostIdleTime;
                iLength = AdamInformation.CATEGORY_HOST_IDLE_TIMEOUT + 2;
            }
            else if (i_infoType == AdamInfoType.Wireless || i_infoType == AdamInfoType.InitWireless)
            {
                // A null SSID is sent as empty; each SSID and its length byte are capped at 32
                // bytes.
                byte[] byInitSSID = System.Text.Encoding.ASCII.GetBytes(i_adamObject.InitSSID ?? "");
                byte[] bySSID = System.Text.Encoding.ASCII.GetBytes(i_adamObject.SSID ?? "");
                byCmd[AdamInformation.CATEGORY_INIT_SSID_LENGTH] = (byte)Math.Min(byInitSSID.Length, 32);
                Array.Copy(byInitSSID, 0, byCmd, AdamInformation.CATEGORY_INIT_SSID, Math.Min(byInitSSID.Length, 32));
                byCmd[AdamInformation.CATEGORY_WIRELESS_REGION_FLAG] = (byte)i_adamObject.WirelessRegionFlag;
                byCmd[AdamInformation.CATEGORY_WIRELESS_REGION] = (byte)i_adamObject.WirelessRegion;
                byCmd[AdamInformation.CATEGORY_WIRELESS_MODE_FLAG] = (byte)i_adamObject.WirelessModeFlag;
                byCmd[AdamInformation.CATEGORY_WIRELESS_MODE] = (byte)i_adamObject.WirelessMode;
                byCmd[AdamInformation.CATEGORY_WIRELESS_CHANNEL] = (byte)i_adamObject.WirelessChannel;
                byCmd[AdamInformation.CATEGORY_WIRELESS_BASIC_RATE] = (byte)i_adamObject.BasicRate;
                byCmd[AdamInformation.CATEGORY_SSID_LENGTH] = (byte)Math.Min(bySSID.Length, 32);
                Array.Copy(bySSID, 0, byCmd, AdamInformation.CATEGORY_SSID, Math.Min(bySSID.Length, 32));
                byCmd[AdamInformation.CATEGORY_WEP_ENCRYPTION] = (byte)i_adamObject.WEP;
                byCmd[AdamInformation.CATEGORY_WEP_KEY_INDEX] = (byte)i_adamObject.WEPKeyIndex;
                // The loop places the four keys 5 bytes apart from CATEGORY_WEP_KEY_64, copying at
                // most 5 bytes of each. A shorter key leaves the rest of its slot zero.
                byte[][] byKeys = { i_adamObject.WEPKey64, i_adamObject.WEPKey64_2, i_adamObject.WEPKey64_3, i_adamObject.WEPKey64_4 };
                for (int i = 0; i < 4; i++)
                    Array.Copy(byKeys[i], 0, byCmd, AdamInformation.CATEGORY_WEP_KEY_64 + 5 * i, Math.Min(byKeys[i].Length, 5));
                // The length runs to the end of the fourth key's 5 bytes.
                iLength = AdamInformation.CATEGORY_WEP_KEY_64_4 + 5;
            }
            // The payload length excludes the header and is written big-endian. A 100-byte packet
            // has 100 - 56 = 44, written as 0x00, 0x2C.
            byCmd[AdamInformation.ADAM_PAYLOAD_LENGTH_OFFSET] = (byte)((iLength - AdamInformation.ADAM_HEADER_LENGTH) >> 8);
            byCmd[AdamInformation.ADAM_PAYLOAD_LENGTH_OFFSET + 1] = (byte)(iLength - AdamInformation.ADAM_HEADER_LENGTH);
            byte[] byPacket = new byte[iLength];
            Array.Copy(byCmd, byPacket, iLength);
            return byPacket;
        }

        /// <summary>
        /// Sends a setup command to the module with i_adamObject's MAC (by broadcast, as its
        /// address may be on another network) and waits for its reply: the command code with
        /// 0x80 set, the same MAC and a result of 0 in bytes 56-59.
        /// </summary>
        public static bool SetAdamInformation(AdamInfoType i_infoType, int i_iTimeout, AdamInformation i_adamObject)
        {
            // A null local address makes the overload below bind to any adapter.
            return SetAdamInformation(i_infoType, i_iTimeout, i_adamObject, null);
        }

        /// <summary>As above, sent from the local network adapter i_szLocalIP (the tree's adapter node above the module).</summary>
        public static bool SetAdamInformation(AdamInfoType i_infoType, int i_iTimeout, AdamInformation i_adamObject, string i_szLocalIP)
        {
            IPAddress localIP;
            // A null or unparsable adapter address falls back to any adapter rather than failing.
            if (i_szLocalIP == null || !IPAddress.TryParse(i_szLocalIP, out localIP))
                localIP = IPAddress.Any;
            // The message id is taken even when the type proves invalid and no packet goes out.
            byte[] byCmd = BuildAdamSetupCommandPacket(i_infoType, i_adamObject, unchecked(++m_byMsgID));
            if (byCmd == null)
                return false;
            try
            {
                using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
                {
                    socket.EnableBroadcast = true;
                    // Binding to the adapter's address with port 0 sends the broadcast through
                    // that adapter from a free port.
                    socket.Bind(new IPEndPoint(localIP, 0));
                    // The packet always goes to the broadcast address, or to ADAM_SEARCH_IP where
                    // that is set, never to the module's own IP.
                    socket.SendTo(byCmd, new IPEndPoint(IPAddress.Parse(GetConfigTarget(SearchBroadcastIP)), ConfigUdpPort));
                    DateTime dtEnd = DateTime.Now.AddMilliseconds(i_iTimeout);
                    byte[] byRecv = new byte[ADAMTCP_BUFSIZE];
                    while (true)
                    {
                        // Each pass waits only for the time left, so unrelated datagrams cannot
                        // stretch the wait past i_iTimeout.
                        int iWait = (int)(dtEnd - DateTime.Now).TotalMilliseconds;
                        if (iWait <= 0 || !socket.Poll(iWait * 1000, SelectMode.SelectRead))
                            return false;
                        EndPoint remote = new IPEndPoint(IPAddress.Any, 0);
                        int n = socket.ReceiveFrom(byRecv, ref remote);
                        // A valid reply holds at least the header and a 4-byte result, and carries
                        // this command's code with 0x80 set in its first byte. Anything else is
                        // skipped, and waiting continues.
                        if (n < AdamInformation.ADAM_HEADER_LENGTH + 4 ||
                            byRecv[AdamInformation.CATEGORY_COMMAND_CODE] != (byCmd[AdamInformation.CATEGORY_COMMAND_CODE] | 0x80) ||
                            byRecv[AdamInformation.CATEGORY_COMMAND_CODE + 1] != byCmd[AdamInformation.CATEGORY_COMMAND_CODE + 1])
                            continue;
                        // All 8 MAC bytes must match, including the two zeros, so acknowledgements
                        // from other modules set at the same time are passed over.
                        bool bSameMac = true;
                        for (int i = 0; i < 8; i++)
                            bSameMac &= byRecv[AdamInformation.CATEGORY_MAC_ADDRESS + i] == byCmd[AdamInformation.CATEGORY_MAC_ADDRESS + i];
                        // The result is read in the machine's byte order, but zero is the same in
                        // any order, so success never depends on it.
                        if (bSameMac)
                            return BitConverter.ToInt32(byRecv, AdamInformation.ADAM_HEADER_LENGTH) == 0;
                    }
                }
            }
            catch (Exception)
            {
                // A socket or bind failure counts the same as no answer.
                return false;
            }
        }
    }
}
