using System.Globalization;
using System.Net;

namespace Advantech.Adam
{
    /// <summary>
    /// The settings of an ADAM-6000 Ethernet module that its configuration pages keep: peer to
    /// peer (P2P), data streaming, event trigger, the ports of its services, the network
    /// diagnostic and the watchdog mask. The tree holds no command strings for these: each is
    /// asked with "$AA" and a four-character code of this library's own ("$01MBPT" gives
    /// "!01" and the Modbus/TCP port in four hex digits) and set with the same code followed by
    /// the value ("$01MBPT01F6"); the module answers "!AA". An APAX-5070 coupler, reached by
    /// Modbus/TCP, keeps its data stream settings in registers instead (see ApaxStreamReg).
    /// Not from the tree.
    /// </summary>
    public partial class Configuration
    {
        /// <summary>
        /// The APAX-5070's data stream block: 60201-60202 the interval in milliseconds (high word
        /// first), 60203 the port, 60204-60211 each host's enable flag (0 or 1), 60212-60227 each
        /// host's IP address in two registers (a.b and c.d, high byte first), clear of the
        /// coupler page's Modbus window (60101-60164). Not from the tree.
        /// </summary>
        internal const int ApaxStreamReg = 60201;
        internal const int StreamHostTotal = 8;

        private bool IsApaxSocket
        {
            get { return m_adamSocket != null && m_adamSocket.IsApax; }
        }

        private bool GetSetting(string i_szCode, out string o_szValue)
        {
            return AsciiCommand(Cmd("$", i_szCode), true, out o_szValue);
        }

        private bool SetSetting(string i_szCode, string i_szValue)
        {
            string szData;
            return AsciiCommand(Cmd("$", i_szCode + i_szValue), true, out szData);
        }

        /// <summary>A setting of exactly i_iDigits hex digits; any other reply is invalid.</summary>
        private bool GetHexSetting(string i_szCode, int i_iDigits, out int o_iValue)
        {
            o_iValue = 0;
            string szData;
            if (!GetSetting(i_szCode, out szData))
                return false;
            if (szData.Length != i_iDigits || !int.TryParse(szData, NumberStyles.HexNumber, null, out o_iValue))
            {
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            return true;
        }

        private bool SetHexSetting(string i_szCode, int i_iDigits, int i_iValue)
        {
            return SetSetting(i_szCode, i_iValue.ToString("X" + i_iDigits));
        }

        /// <summary>A flag setting: "1" on, "0" off.</summary>
        private bool GetFlagSetting(string i_szCode, out bool o_bFlag)
        {
            int iValue;
            bool bRet = GetHexSetting(i_szCode, 1, out iValue);
            o_bFlag = iValue != 0;
            return bRet;
        }

        private bool SetFlagSetting(string i_szCode, bool i_bFlag)
        {
            return SetSetting(i_szCode, i_bFlag ? "1" : "0");
        }

        private bool GetApaxRegs(int i_iOffset, int i_iTotal, out int[] o_iData)
        {
            if (m_adamSocket.Modbus().ReadAdvantechRegs(ApaxStreamReg + i_iOffset, i_iTotal, out o_iData))
                return true;
            m_lastError = m_adamSocket.Modbus().LastError;
            return false;
        }

        private bool SetApaxRegs(int i_iOffset, params int[] i_iData)
        {
            if (m_adamSocket.Modbus().WriteAdvantechRegs(ApaxStreamReg + i_iOffset, i_iData))
                return true;
            m_lastError = m_adamSocket.Modbus().LastError;
            return false;
        }

        /// <summary>Bit i of the mask for entry i of the array (at most i_iBits entries).</summary>
        private static uint ToMask(bool[] i_bFlags, int i_iBits)
        {
            uint uiMask = 0;
            for (int i = 0; i < i_bFlags.Length && i < i_iBits; i++)
                if (i_bFlags[i])
                    uiMask |= 1u << i;
            return uiMask;
        }

        private static bool[] FromMask(uint i_uiMask, int i_iBits)
        {
            bool[] bFlags = new bool[i_iBits];
            for (int i = 0; i < i_iBits; i++)
                bFlags[i] = (i_uiMask & (1u << i)) != 0;
            return bFlags;
        }

        /// <summary>An IPv4 address as four bytes; text that is no address (an empty host box) is 0.0.0.0.</summary>
        private static byte[] ToIPBytes(string i_szIP)
        {
            IPAddress ip;
            if (i_szIP == null || !IPAddress.TryParse(i_szIP.Trim(), out ip) || ip.GetAddressBytes().Length != 4)
                return new byte[4];
            return ip.GetAddressBytes();
        }

        private static string ToHex(byte[] i_byData)
        {
            string szHex = "";
            foreach (byte by in i_byData)
                szHex += by.ToString("X02");
            return szHex;
        }

        #region Peer to peer
        /// <summary>
        /// "$AAP2cc": the peer to peer record of channel cc (FF: the module's own record, which
        /// tells the mode), "!AA" then E (1 when the channel sends on a change of state), PPPP the
        /// period, IIIIIIII the target IP address, TT the target channel, MM the target module's
        /// id (FF on the module's record while P2P is on), KKKKKKKK the channels it sends (bit i
        /// channel i) and DDDD the deviation rate of an analog module, all hex. Not from the tree.
        /// </summary>
        public bool GetP2P_Config(int i_iChannel, out bool o_bEnable, out int o_iPeriod, out byte[] o_byIP, out int o_iTargetChannel, out byte o_byModule, out bool[] o_bMask, out int o_iDeviation)
        {
            o_bEnable = false;
            o_iPeriod = o_iTargetChannel = o_iDeviation = 0;
            o_byIP = new byte[4];
            o_byModule = 0;
            o_bMask = new bool[32];
            string szData;
            uint uiMask;
            if (!GetSetting("P2" + (i_iChannel & 0xFF).ToString("X02"), out szData))
                return false;
            if (szData.Length != 29 || (szData[0] != '0' && szData[0] != '1') ||
                !int.TryParse(szData.Substring(1, 4), NumberStyles.HexNumber, null, out o_iPeriod) ||
                !int.TryParse(szData.Substring(13, 2), NumberStyles.HexNumber, null, out o_iTargetChannel) ||
                !byte.TryParse(szData.Substring(15, 2), NumberStyles.HexNumber, null, out o_byModule) ||
                !uint.TryParse(szData.Substring(17, 8), NumberStyles.HexNumber, null, out uiMask) ||
                !int.TryParse(szData.Substring(25, 4), NumberStyles.HexNumber, null, out o_iDeviation))
            {
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            for (int i = 0; i < 4; i++)
            {
                if (!byte.TryParse(szData.Substring(5 + 2 * i, 2), NumberStyles.HexNumber, null, out o_byIP[i]))
                {
                    SetError(ERR_INVALID_REPLY);
                    return false;
                }
            }
            o_bEnable = szData[0] == '1';
            o_bMask = FromMask(uiMask, 32);
            return true;
        }

        /// <summary>A digital module's record: as the analog one, without the deviation rate.</summary>
        public bool GetP2P_Config(int i_iChannel, out bool o_bEnable, out int o_iPeriod, out byte[] o_byIP, out int o_iTargetChannel, out byte o_byModule, out bool[] o_bMask)
        {
            int iDeviation;
            return GetP2P_Config(i_iChannel, out o_bEnable, out o_iPeriod, out o_byIP, out o_iTargetChannel, out o_byModule, out o_bMask, out iDeviation);
        }

        /// <summary>"$AAP2cc" and the record as GetP2P_Config reads it. Not from the tree.</summary>
        public bool SetP2P_Config(int i_iChannel, bool i_bEnable, int i_iPeriod, byte[] i_byIP, int i_iTargetChannel, byte i_byModule, bool[] i_bMask, int i_iDeviation)
        {
            return SetSetting("P2" + (i_iChannel & 0xFF).ToString("X02"), (i_bEnable ? "1" : "0") + (i_iPeriod & 0xFFFF).ToString("X04") +
                ToHex(i_byIP) + (i_iTargetChannel & 0xFF).ToString("X02") + i_byModule.ToString("X02") +
                ToMask(i_bMask, 32).ToString("X08") + (i_iDeviation & 0xFFFF).ToString("X04"));
        }

        /// <summary>A digital module's record, its deviation rate 0.</summary>
        public bool SetP2P_Config(int i_iChannel, bool i_bEnable, int i_iPeriod, byte[] i_byIP, int i_iTargetChannel, byte i_byModule, bool[] i_bMask)
        {
            return SetP2P_Config(i_iChannel, i_bEnable, i_iPeriod, i_byIP, i_iTargetChannel, i_byModule, i_bMask, 0);
        }

        /// <summary>"$AAP2VS": 1 when P2P sends the upper half of the values. Not from the tree.</summary>
        public bool GetP2PValueStatus(out bool o_bStatus)
        {
            return GetFlagSetting("P2VS", out o_bStatus);
        }

        public bool SetP2PValueStatus(bool i_bStatus)
        {
            return SetFlagSetting("P2VS", i_bStatus);
        }

        /// <summary>"$AAP2PT": the UDP port of peer to peer and GCL, four hex digits. Not from the tree.</summary>
        public bool GetP2pGclPort(out int o_iPort)
        {
            return GetHexSetting("P2PT", 4, out o_iPort);
        }

        public bool SetP2pGclPort(int i_iPort)
        {
            return SetHexSetting("P2PT", 4, i_iPort);
        }
        #endregion

        #region Data streaming and event trigger
        /// <summary>"$AADSIV": the data stream interval in milliseconds, eight hex digits. Not from the tree.</summary>
        public bool GetDataStreamingInterval(out int o_iInterval)
        {
            o_iInterval = 0;
            if (!IsApaxSocket)
                return GetHexSetting("DSIV", 8, out o_iInterval);
            int[] iData;
            if (!GetApaxRegs(0, 2, out iData))
                return false;
            o_iInterval = (iData[0] << 16) | iData[1];
            return true;
        }

        public bool SetDataStreamingInterval(int i_iInterval)
        {
            if (IsApaxSocket)
                return SetApaxRegs(0, (i_iInterval >> 16) & 0xFFFF, i_iInterval & 0xFFFF);
            return SetHexSetting("DSIV", 8, i_iInterval);
        }

        /// <summary>"$AADSPT": the UDP port the data stream is sent to, four hex digits. Not from the tree.</summary>
        public bool GetDatastreamPort(out int o_iPort)
        {
            o_iPort = 0;
            if (!IsApaxSocket)
                return GetHexSetting("DSPT", 4, out o_iPort);
            int[] iData;
            if (!GetApaxRegs(2, 1, out iData))
                return false;
            o_iPort = iData[0];
            return true;
        }

        public bool SetDatastreamPort(int i_iPort)
        {
            if (IsApaxSocket)
                return SetApaxRegs(2, i_iPort & 0xFFFF);
            return SetHexSetting("DSPT", 4, i_iPort);
        }

        /// <summary>"$AADIhh": the IP address of stream host hh (0-7), eight hex digits. Not from the tree.</summary>
        public bool GetDataStreamingIP(int i_iIndex, out string o_szIP)
        {
            o_szIP = "";
            byte[] byIP = new byte[4];
            if (IsApaxSocket)
            {
                int[] iData;
                if (!GetApaxRegs(11 + 2 * i_iIndex, 2, out iData))
                    return false;
                byIP = new byte[] { (byte)(iData[0] >> 8), (byte)iData[0], (byte)(iData[1] >> 8), (byte)iData[1] };
            }
            else
            {
                int iValue;
                if (!GetHexSetting("DI" + i_iIndex.ToString("X02"), 8, out iValue))
                    return false;
                for (int i = 0; i < 4; i++)
                    byIP[i] = (byte)(iValue >> (24 - 8 * i));
            }
            o_szIP = new IPAddress(byIP).ToString();
            return true;
        }

        public bool SetDataStreamingIP(int i_iIndex, string i_szIP)
        {
            byte[] byIP = ToIPBytes(i_szIP);
            if (IsApaxSocket)
                return SetApaxRegs(11 + 2 * i_iIndex, (byIP[0] << 8) | byIP[1], (byIP[2] << 8) | byIP[3]);
            return SetSetting("DI" + i_iIndex.ToString("X02"), ToHex(byIP));
        }

        /// <summary>"$AADMhh": 1 when stream host hh (0-7) receives the data stream. Not from the tree.</summary>
        public bool GetDataStreamingMask(int i_iIndex, out bool o_bEnable)
        {
            o_bEnable = false;
            if (!IsApaxSocket)
                return GetFlagSetting("DM" + i_iIndex.ToString("X02"), out o_bEnable);
            int[] iData;
            if (!GetApaxRegs(3 + i_iIndex, 1, out iData))
                return false;
            o_bEnable = iData[0] != 0;
            return true;
        }

        public bool SetDataStreamingMask(int i_iIndex, bool i_bEnable)
        {
            if (IsApaxSocket)
                return SetApaxRegs(3 + i_iIndex, i_bEnable ? 1 : 0);
            return SetFlagSetting("DM" + i_iIndex.ToString("X02"), i_bEnable);
        }

        /// <summary>The IP addresses of the eight stream hosts.</summary>
        public bool GetDataStreamingIP(out string[] o_szIPs)
        {
            o_szIPs = new string[StreamHostTotal];
            for (int i = 0; i < StreamHostTotal; i++)
                if (!GetDataStreamingIP(i, out o_szIPs[i]))
                    return false;
            return true;
        }

        /// <summary>Sets the first eight entries as the stream hosts' IP addresses.</summary>
        public bool SetDataStreamingIP(string[] i_szIPs)
        {
            for (int i = 0; i < StreamHostTotal && i < i_szIPs.Length; i++)
                if (!SetDataStreamingIP(i, i_szIPs[i]))
                    return false;
            return true;
        }

        /// <summary>Which of the eight stream hosts receive the data stream.</summary>
        public bool GetDataStreamingMask(out bool[] o_bEnables)
        {
            o_bEnables = new bool[StreamHostTotal];
            for (int i = 0; i < StreamHostTotal; i++)
                if (!GetDataStreamingMask(i, out o_bEnables[i]))
                    return false;
            return true;
        }

        public bool SetDataStreamingMask(bool[] i_bEnables)
        {
            for (int i = 0; i < StreamHostTotal && i < i_bEnables.Length; i++)
                if (!SetDataStreamingMask(i, i_bEnables[i]))
                    return false;
            return true;
        }

        /// <summary>
        /// "$AAEMtt": the event trigger mask of event type tt, the 32 hex characters the pages
        /// show in eight groups of four, as the module keeps them. Not from the tree.
        /// </summary>
        public bool GetEventTriggerMask(Adam_EventType i_type, out string o_szMask)
        {
            return GetSetting("EM" + ((int)i_type).ToString("X02"), out o_szMask);
        }

        public bool SetEventTriggerMask(Adam_EventType i_type, string i_szMask)
        {
            return SetSetting("EM" + ((int)i_type).ToString("X02"), i_szMask);
        }

        /// <summary>"$AAETPT": the UDP port event trigger messages are sent to, four hex digits. Not from the tree.</summary>
        public bool GetEventTriggerPort(out int o_iPort)
        {
            return GetHexSetting("ETPT", 4, out o_iPort);
        }

        public bool SetEventTriggerPort(int i_iPort)
        {
            return SetHexSetting("ETPT", 4, i_iPort);
        }
        #endregion

        #region Services, diagnostic and watchdog
        /// <summary>"$AAMBEN": 1 while the module's Modbus/TCP server is on. Not from the tree.</summary>
        public bool GetModbusTcpEnable(out bool o_bEnable)
        {
            return GetFlagSetting("MBEN", out o_bEnable);
        }

        public bool SetModbusTcpEnable(bool i_bEnable)
        {
            return SetFlagSetting("MBEN", i_bEnable);
        }

        /// <summary>"$AAMBPT": the TCP port of the module's Modbus/TCP server, four hex digits. Not from the tree.</summary>
        public bool GetModbusTcpPort(out int o_iPort)
        {
            return GetHexSetting("MBPT", 4, out o_iPort);
        }

        public bool SetModbusTcpPort(int i_iPort)
        {
            return SetHexSetting("MBPT", 4, i_iPort);
        }

        /// <summary>"$AAPNEN": 1 while the module's PROFINET port is on. Not from the tree.</summary>
        public bool GetProfinetEnable(out bool o_bEnable)
        {
            return GetFlagSetting("PNEN", out o_bEnable);
        }

        public bool SetProfinetEnable(bool i_bEnable)
        {
            return SetFlagSetting("PNEN", i_bEnable);
        }

        /// <summary>"$AANDEN": 1 while the network diagnostic is on. Not from the tree.</summary>
        public bool GetNetworkDiagEnable(out bool o_bEnable)
        {
            return GetFlagSetting("NDEN", out o_bEnable);
        }

        public bool SetNetworkDiagEnable(bool i_bEnable)
        {
            return SetFlagSetting("NDEN", i_bEnable);
        }

        /// <summary>
        /// "$AAWDMK": which of the eight watchdog items the host watchdog (GetWDTTimeout) guards,
        /// two hex digits, bit i item i. Not from the tree.
        /// </summary>
        public bool GetWDTMask(out bool[] o_bMask)
        {
            int iValue;
            bool bRet = GetHexSetting("WDMK", 2, out iValue);
            o_bMask = FromMask((uint)iValue, 8);
            return bRet;
        }

        public bool SetWDTMask(bool[] i_bMask)
        {
            return SetHexSetting("WDMK", 2, (int)ToMask(i_bMask, 8));
        }

        /// <summary>The host watchdog timeout in whole seconds.</summary>
        public bool GetWDTTimeout(out int o_iTimeout)
        {
            float fTimeout;
            bool bRet = GetWDTTimeout(out fTimeout);
            o_iTimeout = (int)System.Math.Round(fTimeout);
            return bRet;
        }
        #endregion
    }
}
