using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Advantech.Adam
{
    /// <summary>
    /// The device search: a query datagram to UDP port 5048 (a 56-byte header, the command code
    /// in bytes 24-25), answered by each module with its fields at the AdamInformation offsets.
    /// The query goes to the broadcast address; the setting ADAM_SEARCH_IP (an environment
    /// variable) names another target, e.g. a stand-in on this machine.
    /// </summary>
    public partial class AdamSocket
    {
        private const string SearchBroadcastIP = "255.255.255.255";

        private static string GetSearchTarget()
        {
            string szTarget = Environment.GetEnvironmentVariable("ADAM_SEARCH_IP");
            return string.IsNullOrEmpty(szTarget) ? SearchBroadcastIP : szTarget;
        }

        private static int GetInfoCommandCode(AdamInfoType i_infoType)
        {
            switch (i_infoType)
            {
                case AdamInfoType.Basic: return 0x0010;
                case AdamInfoType.BasicWise: return 0x0110;
                case AdamInfoType.Name: return 0x0000;
                case AdamInfoType.NameWise: return 0x0100;
                case AdamInfoType.Serial: return 0x0020;
                default: return 0x0010;
            }
        }

        /// <summary>The query for one kind of information: magic "UCES", the command code at bytes 24-25.</summary>
        public static byte[] BuildAdamInfoCommandData(AdamInfoType i_infoType)
        {
            byte[] byCmd = new byte[AdamInformation.ADAM_HEADER_LENGTH];
            byCmd[AdamInformation.ADAM_MAGIC_OFFSET_BYTE0] = 0x55;
            byCmd[AdamInformation.ADAM_MAGIC_OFFSET_BYTE1] = 0x43;
            byCmd[AdamInformation.ADAM_MAGIC_OFFSET_BYTE2] = 0x45;
            byCmd[AdamInformation.ADAM_MAGIC_OFFSET_BYTE3] = 0x53;
            byCmd[AdamInformation.ADAM_COMMAND_OFFSET_BYTE0] = 0x03;
            byCmd[AdamInformation.CATEGORY_CATEGORY_LAYER1] = 0x01;
            byCmd[AdamInformation.CATEGORY_TOTAL_PAGE] = 0x50;
            int iCode = GetInfoCommandCode(i_infoType);
            byCmd[AdamInformation.ADAM_COMMAND_CODE_OFFSET_BYTE0] = (byte)(iCode >> 8);
            byCmd[AdamInformation.ADAM_COMMAND_CODE_OFFSET_BYTE1] = (byte)iCode;
            return byCmd;
        }

        /// <summary>
        /// Searches the modules reachable from the adapter with address i_szBindIP: the basic
        /// information (id, MAC, addresses) of each, then their names, description, status and
        /// firmware. The list is ordered by MAC. False when the query cannot be sent.
        /// </summary>
        public static bool GetAdamDeviceList(string i_szBindIP, int i_iTimeout, out ArrayList o_adamList)
        {
            o_adamList = new ArrayList();
            try
            {
                using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
                {
                    socket.EnableBroadcast = true;
                    socket.Bind(new IPEndPoint(IPAddress.Parse(i_szBindIP), 0));
                    IPEndPoint target = new IPEndPoint(IPAddress.Parse(GetSearchTarget()), ConfigUdpPort);
                    QueryInfo(socket, target, AdamInfoType.Basic, i_iTimeout, o_adamList);
                    o_adamList.Sort(new AdamMacComparer());
                    if (o_adamList.Count > 0)
                        QueryInfo(socket, target, AdamInfoType.Name, i_iTimeout, o_adamList);
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        private static void QueryInfo(Socket i_socket, IPEndPoint i_target, AdamInfoType i_infoType, int i_iTimeout, ArrayList io_adamList)
        {
            byte[] byQuery = BuildAdamInfoCommandData(i_infoType);
            i_socket.SendTo(byQuery, i_target);
            int iReply = GetInfoCommandCode(i_infoType) | 0x8000;
            DateTime dtEnd = DateTime.Now.AddMilliseconds(i_iTimeout);
            byte[] byRecv = new byte[ADAMTCP_BUFSIZE];
            IComparer comparer = new AdamMacComparer();
            while (true)
            {
                int iWait = (int)(dtEnd - DateTime.Now).TotalMilliseconds;
                if (iWait <= 0 || !i_socket.Poll(iWait * 1000, SelectMode.SelectRead))
                    return;
                EndPoint remote = new IPEndPoint(IPAddress.Any, 0);
                int n = i_socket.ReceiveFrom(byRecv, ref remote);
                if (n < AdamInformation.ADAM_HEADER_LENGTH ||
                    byRecv[AdamInformation.CATEGORY_COMMAND_CODE] != (byte)(iReply >> 8) ||
                    byRecv[AdamInformation.CATEGORY_COMMAND_CODE + 1] != (byte)iReply)
                    continue;
                AdamInformation adamObject = new AdamInformation();
                adamObject.SetMac(byRecv, AdamInformation.CATEGORY_MAC_ADDRESS);
                int i = io_adamList.BinarySearch(adamObject, comparer);
                if (i_infoType == AdamInfoType.Basic && n >= 92 && i < 0)
                {
                    adamObject.SetDeviceID(byRecv, AdamInformation.CATEGORY_DEVICE_ID);
                    adamObject.SetPassword(byRecv, AdamInformation.CATEGORY_PASSWORD);
                    adamObject.SetEthernetMode(byRecv, AdamInformation.CATEGORY_ETHERNET_MODE);
                    adamObject.SetHostIdle(byRecv, AdamInformation.CATEGORY_HOST_IDLE_TIMEOUT);
                    adamObject.SetHostIdleTime(byRecv, AdamInformation.CATEGORY_HOST_IDLE_TIMEOUT);
                    adamObject.SetAdamNetPacketSize(byRecv, AdamInformation.CATEGORY_ADAM_NET_PACKET_SIZE);
                    adamObject.SetWebHttp(byRecv, AdamInformation.CATEGORY_WEB_HTTP_SUPPORT);
                    if (adamObject.SupportWebHttp)
                    {
                        adamObject.SetNetConfigProtocol(byRecv, AdamInformation.CATEGORY_NET_CONFIG_PROTOCOL);
                        adamObject.SetPortNumber(byRecv, AdamInformation.CATEGORY_PORT__NUMBER);
                        adamObject.SetClientIP(((IPEndPoint)remote).Address.GetAddressBytes(), 0);
                    }
                    adamObject.SetIP(byRecv, AdamInformation.CATEGORY_IP_ADDRESS);
                    adamObject.SetSubnet(byRecv, AdamInformation.CATEGORY_SUBNET_MASK);
                    adamObject.SetGateway(byRecv, AdamInformation.CATEGORY_GATEWAY);
                    io_adamList.Insert(~i, adamObject);
                }
                else if (i_infoType == AdamInfoType.Name && n >= 88 && i >= 0)
                {
                    AdamInformation adamFound = (AdamInformation)io_adamList[i];
                    int iNameLength = byRecv[AdamInformation.CATEGORY_DEVICE_NAME_LENGTH];
                    int iDescriptionLength = byRecv[AdamInformation.CATEGORY_DESCRIPTION_LENGTH];
                    adamFound.SetDeviceName(byRecv, AdamInformation.CATEGORY_DEVICE_NAME, iNameLength);
                    adamFound.SetDescription(byRecv, AdamInformation.CATEGORY_DEVICE_NAME + iNameLength, iDescriptionLength);
                    adamFound.SetModuleStatus(byRecv, AdamInformation.CATEGORY_MODULE_STATUS);
                    adamFound.SetFwVer(byRecv, AdamInformation.CATEGORY_FWVERSION);
                }
            }
        }
    }
}
