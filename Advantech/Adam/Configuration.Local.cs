using System;
using System.Text;
using Advantech.Common;

namespace Advantech.Adam
{
    /// <summary>
    /// The system functions of an APAX or ADAM-5550 system: a local controller's (AdamControl)
    /// through its driver (ApaxAPI / AdsdioAPI), an APAX-5070 coupler's through its socket.
    /// </summary>
    public partial class Configuration
    {
        /// <summary>The size of the buffer SYS_GetSlotInfo fills (larger than the block Apax5000Config reads).</summary>
        internal const int SlotInfoSize = 1024;

        public Configuration(AdamControl i_adamCtl)
            : base(i_adamCtl)
        {
        }

        /// <summary>
        /// Reads an APAX slot's configuration block into an Apax5000Config. The tree does not give
        /// the block's layout: it is read as the fields of Apax5000Config in their declared order,
        /// packed, little-endian.
        /// </summary>
        internal static Apax5000Config ParseModuleConfig(byte[] i_byData, int i_iOffset)
        {
            int i = i_iOffset;
            Func<ushort> w = () => { ushort us = BitConverter.ToUInt16(i_byData, i); i += 2; return us; };
            Func<uint> dw = () => { uint ui = BitConverter.ToUInt32(i_byData, i); i += 4; return ui; };
            Func<byte> by = () => i_byData[i++];
            Apax5000Config config = new Apax5000Config();
            config.wDevType = w();
            config.wPktVer = w();
            config.wFwVerNo = w();
            config.wSupportFwVer = w();
            config.wHwVer = w();
            config.byFwVerBld = by();
            config.byUID = by();
            config.dwModName = dw();
            config.byChTotal = by();
            config.dwChMask = dw();
            for (int j = 0; j < Apax5000Config.MaxChannel; j++)
                config.wChRange[j] = w();
            for (int j = 0; j < Apax5000Config.MaxHwIoType; j++)
                config.HwIoType[j] = by();
            for (int j = 0; j < Apax5000Config.MaxHwIoType; j++)
                config.HwIoTotal[j] = by();
            for (int j = 0; j < Apax5000Config.MaxHwIoType; j++)
                config.HwIoType_TotalRange[j] = by();
            foreach (ushort[] wRanges in new ushort[][] { config.wHwIoType_0_Range, config.wHwIoType_1_Range, config.wHwIoType_2_Range, config.wHwIoType_3_Range, config.wHwIoType_4_Range })
                for (int j = 0; j < Apax5000Config.MaxRange; j++)
                    wRanges[j] = w();
            config.wHwIoType_0_Resolution = w();
            config.byFunType_0 = by();
            config.byFunType_1 = by();
            config.byFunType_2 = by();
            config.byFunType_3 = by();
            config.byFunType_4 = by();
            config.dwFunParam_0 = dw();
            config.dwFunParam_1 = dw();
            config.dwFunParam_2 = dw();
            config.dwFunParam_3 = dw();
            config.dwFunParam_4 = dw();
            return config;
        }

        /// <summary>The size in bytes of the block ParseModuleConfig reads.</summary>
        internal const int ModuleConfigSize = 447;
        /// <summary>The registers of each slot's block on an APAX-5070 (slot i's from i x 1800 + 1).</summary>
        internal const int SlotRegBlock = 1800;

        /// <summary>
        /// The configuration block of an APAX slot: on a local controller SYS_GetSlotInfo, on an
        /// APAX-5070 the first registers of the slot's 1800-register block (whose third register,
        /// wFwVerNo, the pages check for the boot loader markers). Each register holds two bytes
        /// of the block, the first in its low byte; the tree gives no other order.
        /// </summary>
        public bool GetModuleConfig(int i_iSlot, out Apax5000Config o_config)
        {
            o_config = null;
            byte[] byInfo = new byte[SlotInfoSize];
            if (m_adamCtl == null && m_adamSocket != null)
            {
                int iRegs = (ModuleConfigSize + 1) / 2;
                for (int iDone = 0; iDone < iRegs; )
                {
                    int iCount = Math.Min(120, iRegs - iDone);
                    int[] iData;
                    if (!m_adamSocket.Modbus().ReadAdvantechRegs(i_iSlot * SlotRegBlock + 1 + iDone, iCount, out iData))
                    {
                        m_lastError = m_adamSocket.Modbus().LastError;
                        return false;
                    }
                    for (int i = 0; i < iCount; i++)
                    {
                        byInfo[2 * (iDone + i)] = (byte)iData[i];
                        byInfo[2 * (iDone + i) + 1] = (byte)(iData[i] >> 8);
                    }
                    iDone += iCount;
                }
            }
            else if (!Api(h => ApaxAPI.SYS_GetSlotInfo(h, (ushort)i_iSlot, byInfo)))
                return false;
            o_config = ParseModuleConfig(byInfo, 0);
            return true;
        }

        /// <summary>The ranges the slot's i_iHwIoType-th I/O type supports, into io_config.wHwIoType_N_Range.</summary>
        public bool GetModuleTotalRange(int i_iSlot, Apax5000Config io_config, int i_iHwIoType)
        {
            Apax5000Config config;
            if (io_config == null || i_iHwIoType < 0 || i_iHwIoType >= Apax5000Config.MaxHwIoType || !GetModuleConfig(i_iSlot, out config))
                return false;
            ushort[][] wRanges = { config.wHwIoType_0_Range, config.wHwIoType_1_Range, config.wHwIoType_2_Range, config.wHwIoType_3_Range, config.wHwIoType_4_Range };
            ushort[][] wTo = { io_config.wHwIoType_0_Range, io_config.wHwIoType_1_Range, io_config.wHwIoType_2_Range, io_config.wHwIoType_3_Range, io_config.wHwIoType_4_Range };
            Array.Copy(wRanges[i_iHwIoType], wTo[i_iHwIoType], Apax5000Config.MaxRange);
            io_config.HwIoType_TotalRange[i_iHwIoType] = config.HwIoType_TotalRange[i_iHwIoType];
            return true;
        }

        /// <summary>The channels' present ranges, into io_config.wChRange.</summary>
        public bool GetModuleCurrentRange(int i_iSlot, Apax5000Config io_config)
        {
            Apax5000Config config;
            if (io_config == null || !GetModuleConfig(i_iSlot, out config))
                return false;
            Array.Copy(config.wChRange, io_config.wChRange, Apax5000Config.MaxChannel);
            return true;
        }

        /// <summary>The enabled channels (channel i as bit i), into io_config.dwChMask.</summary>
        public bool GetModuleCurrentChMsk(int i_iSlot, Apax5000Config io_config)
        {
            Apax5000Config config;
            if (io_config == null || !GetModuleConfig(i_iSlot, out config))
                return false;
            io_config.dwChMask = config.dwChMask;
            return true;
        }

        /// <summary>The function types and parameters, into io_config.byFunType_N and dwFunParam_N.</summary>
        public bool GetModuleFunPara(int i_iSlot, Apax5000Config io_config)
        {
            Apax5000Config config;
            if (io_config == null || !GetModuleConfig(i_iSlot, out config))
                return false;
            io_config.byFunType_0 = config.byFunType_0;
            io_config.byFunType_1 = config.byFunType_1;
            io_config.byFunType_2 = config.byFunType_2;
            io_config.byFunType_3 = config.byFunType_3;
            io_config.byFunType_4 = config.byFunType_4;
            io_config.dwFunParam_0 = config.dwFunParam_0;
            io_config.dwFunParam_1 = config.dwFunParam_1;
            io_config.dwFunParam_2 = config.dwFunParam_2;
            io_config.dwFunParam_3 = config.dwFunParam_3;
            io_config.dwFunParam_4 = config.dwFunParam_4;
            return true;
        }

        /// <summary>
        /// The module name of every slot ("5017", "5051", ...); an empty slot (module ID 0, or one
        /// the driver refuses) gives "". An ADAM-5550 has 8 slots, an APAX controller APAX_MaxSlot; an
        /// ADAM-5000 over a serial port or its TCP port lists its own (Configuration.Slot5000.cs).
        /// </summary>
        public bool GetSlotInfo(out string[] o_szSlots)
        {
            o_szSlots = null;
            if (m_adamCtl == null && m_adamSocket != null && m_adamSocket.IsApax)
                return GetApaxSlotInfo(out o_szSlots);
            if (m_adamCtl == null && (m_adamCom != null || m_adamSocket != null))
                return Get5000SlotInfo(out o_szSlots);
            if (m_adamCtl == null)
            {
                SetError(ERR_NOT_CONNECTED);
                return false;
            }
            int iTotal = IsLocalApax ? AdamControl.APAX_MaxSlot : AdamControl.ADAM5550_MaxSlot;
            string[] szSlots = new string[iTotal];
            for (int i = 0; i < iTotal; i++)
            {
                string szName = "";
                int iOrder = 0;
                if (!GetModuleOrder(i, ref szName, ref iOrder) && ApiLastError == ApaxAPI.ERR_ApiException)
                    return false;
                szSlots[i] = szName;
            }
            o_szSlots = szSlots;
            return true;
        }

        /// <summary>
        /// An APAX-5070's slots: registers 20001-20002 hold the mask of the slots in use (high
        /// word first, slot i as bit i), each such slot's name comes from its configuration
        /// block; a slot not in use is null.
        /// </summary>
        private bool GetApaxSlotInfo(out string[] o_szSlots)
        {
            o_szSlots = null;
            int[] iData;
            if (!m_adamSocket.Modbus().ReadHoldingRegs(20001, 2, out iData))
            {
                m_lastError = m_adamSocket.Modbus().LastError;
                return false;
            }
            uint uiMask = ((uint)iData[0] << 16) | (uint)iData[1];
            string[] szSlots = new string[AdamControl.APAX_MaxSlot];
            for (int i = 0; i < szSlots.Length; i++)
            {
                Apax5000Config config;
                if ((uiMask & (1u << i)) == 0)
                    continue;
                if (!GetModuleConfig(i, out config))
                    return false;
                szSlots[i] = config.GetModuleName();
            }
            o_szSlots = szSlots;
            return true;
        }

        /// <summary>
        /// The module name of a slot and its order among modules of the same kind
        /// (SYS_GetModuleID_EX); the name is the module ID in hex digits ("5017"), "" for an empty
        /// slot.
        /// </summary>
        public bool GetModuleOrder(int i_iSlot, ref string o_szName, ref int o_iOrder)
        {
            int iOrder = -1;
            string szName;
            if (IsLocalApax)
            {
                uint dwID = 0;
                if (!Api(h => ApaxAPI.SYS_GetModuleID_EX(h, (ushort)i_iSlot, out dwID, out iOrder)))
                    return false;
                szName = dwID == 0 ? "" : Apax5000Config.GetModuleName(dwID);
            }
            else
            {
                ushort usID = 0;
                if (!Api(h => AdsdioAPI.SYS_GetModuleID_EX(h, (ushort)i_iSlot, out usID, out iOrder)))
                    return false;
                szName = usID == 0 ? "" : usID.ToString("X04");
            }
            o_szName = szName;
            o_iOrder = iOrder;
            return true;
        }

        public bool GetFpgaVersion(out uint o_uiVersion)
        {
            uint dw = 0;
            bool bRet = Api(h => ApaxAPI.SYS_GetFpgaVersion(h, out dw));
            o_uiVersion = dw;
            return bRet;
        }

        /// <summary>The driver's version, e.g. 0x147 for V1.47.</summary>
        public bool SYS_GetVersion(out uint o_uiVersion)
        {
            uint dw = 0;
            bool bRet = Api(h => ApaxAPI.SYS_GetVersion(h, out dw));
            o_uiVersion = dw;
            return bRet;
        }

        /// <summary>
        /// Whether this utility holds control of the slots (1; else another controller holds it):
        /// on an APAX-5070 register 60010, which the tree does not name (this library's choice).
        /// </summary>
        public bool SYS_GetGlobalActive(out ushort o_usActive)
        {
            o_usActive = 0;
            int[] iData;
            if (m_adamCtl == null)
            {
                if (!ReadApaxRegs(60010, 1, out iData))
                    return false;
                o_usActive = (ushort)iData[0];
                return true;
            }
            ushort us = 0;
            bool bRet = Api(h => ApaxAPI.SYS_GetGlobalActive(h, out us));
            o_usActive = us;
            return bRet;
        }

        /// <summary>The driver's timeout for a slot's reply, in milliseconds.</summary>
        public bool SYS_SetInnerTimeout(int i_iTimeout)
        {
            return Api(h => ApaxAPI.SYS_SetInnerTimeout(h, (ushort)i_iTimeout));
        }

        /// <summary>Whether the driver maps the second channel block of a slot (the channels past 32).</summary>
        public bool SYS_SetDspChannelFlag(bool i_bFlag)
        {
            return Api(h => ApaxAPI.SYS_SetDspChannelFlag(h, (ushort)(i_bFlag ? 1 : 0)));
        }

        /// <summary>One command (message type) with five parameters to a slot.</summary>
        public bool SYS_SetCmdWriteRead(int i_iSlot, ushort i_usMsgType, uint i_uiPara1, uint i_uiPara2, uint i_uiPara3, uint i_uiPara4, uint i_uiPara5)
        {
            if (m_adamCtl == null)
                return SocketCommand(i_iSlot, i_usMsgType, new uint[] { i_uiPara1, i_uiPara2, i_uiPara3, i_uiPara4, i_uiPara5 }, out byte[] byReply);
            return Api(h => ApaxAPI.SYS_SetCmdWriteRead(h, (ushort)i_iSlot, i_usMsgType, i_uiPara1, i_uiPara2, i_uiPara3, i_uiPara4, i_uiPara5));
        }

        /// <summary>One command with up to five parameters (missing ones 0) whose reply is its status.</summary>
        public bool TOOL_SetCmdWriteReadRet(int i_iSlot, ushort i_usMsgType, uint[] i_uiParam0To4)
        {
            if (m_adamCtl == null)
                return SocketCommand(i_iSlot, i_usMsgType, i_uiParam0To4, out byte[] byReply);
            uint[] ui = new uint[5];
            if (i_uiParam0To4 != null)
                Array.Copy(i_uiParam0To4, ui, Math.Min(5, i_uiParam0To4.Length));
            return Api(h => ApaxAPI.TOOL_SetCmdWriteReadRet(h, (ushort)i_iSlot, i_usMsgType, ui[0], ui[1], ui[2], ui[3], ui[4]));
        }

        /// <summary>One command with five parameters that answers ten values.</summary>
        public bool TOOL_SetCmdWrite5Read10(int i_iSlot, ushort i_usMsgType, uint[] i_uiParam0To4, out uint[] o_uiParam0To9)
        {
            uint[] uiIn = new uint[5];
            if (i_uiParam0To4 != null)
                Array.Copy(i_uiParam0To4, uiIn, Math.Min(5, i_uiParam0To4.Length));
            uint[] uiOut = new uint[10];
            if (m_adamCtl == null)
            {
                // over an APAX-5070 the ten values follow the reply's status, from byte 11, each
                // four bytes high byte first as the frame's parameters (this library's choice)
                byte[] byReply;
                o_uiParam0To9 = null;
                if (!SocketCommand(i_iSlot, i_usMsgType, uiIn, out byReply))
                    return false;
                for (int i = 0; i < 10 && 11 + 4 * i + 3 < byReply.Length; i++)
                    uiOut[i] = ((uint)byReply[11 + 4 * i] << 24) | ((uint)byReply[12 + 4 * i] << 16) | ((uint)byReply[13 + 4 * i] << 8) | byReply[14 + 4 * i];
                o_uiParam0To9 = uiOut;
                return true;
            }
            bool bRet = Api(h => ApaxAPI.TOOL_SetCmdWrite5Read10(h, (ushort)i_iSlot, i_usMsgType, uiIn, uiOut));
            o_uiParam0To9 = bRet ? uiOut : null;
            return bRet;
        }

        /// <summary>A slot command in the APAX-5070's command frame (AdamSocket.CommandTransaction).</summary>
        private bool SocketCommand(int i_iSlot, ushort i_usMsgType, uint[] i_uiParams, out byte[] o_byReply, byte[] i_byData = null)
        {
            o_byReply = null;
            if (m_adamSocket == null)
            {
                SetError(ERR_NOT_CONNECTED);
                return false;
            }
            bool bRet = m_adamSocket.CommandTransaction(i_iSlot, i_usMsgType, i_uiParams, out o_byReply, i_byData);
            m_lastError = bRet ? Advantech.Common.ErrorCode.Win32_Error_None : m_adamSocket.LastError;
            return bRet;
        }

        /// <summary>Blinks the module's LED i_usTimes times (0 stops, 255 keeps it blinking); over an APAX-5070 command 142 with the times.</summary>
        public bool SYS_SetLocateModule(int i_iSlot, ushort i_usTimes)
        {
            if (m_adamCtl == null && m_adamSocket != null)
                return SlotSet(i_iSlot, CMD_SET_LOCATE, i_usTimes);
            return Api(h => ApaxAPI.SYS_SetLocateModule(h, (ushort)i_iSlot, i_usTimes));
        }

        /// <summary>Puts the module in download mode; over an APAX-5070 command 182.</summary>
        public bool SYS_SetDownloadMode(int i_iSlot)
        {
            if (m_adamCtl == null && m_adamSocket != null)
                return SlotSet(i_iSlot, CMD_SET_DOWNLOAD_MODE);
            return Api(h => ApaxAPI.SYS_SetDownloadMode(h, (ushort)i_iSlot));
        }

        /// <summary>Starts a firmware download; over an APAX-5070 command 26, as the download page sends it to a module already in download mode.</summary>
        public bool SYS_SetDownloadStart(int i_iSlot)
        {
            if (m_adamCtl == null && m_adamSocket != null)
                return SlotSet(i_iSlot, CMD_SET_DOWNLOAD_START);
            return Api(h => ApaxAPI.SYS_SetDownloadStart(h, (ushort)i_iSlot));
        }

        /// <summary>One packet of a firmware download, numbered i_usSequence; over an APAX-5070 command 184 with the sequence and the length, the bytes after the frame.</summary>
        public bool SYS_SetDownloadPacket(int i_iSlot, ushort i_usSequence, byte[] i_byData)
        {
            if (m_adamCtl == null && m_adamSocket != null)
                return SocketCommand(i_iSlot, CMD_SET_DOWNLOAD_PACKET, new uint[] { i_usSequence, (uint)i_byData.Length }, out byte[] byReply, i_byData);
            return Api(h => ApaxAPI.SYS_SetDownloadPacket(h, (ushort)i_iSlot, i_usSequence, (ushort)i_byData.Length, i_byData));
        }

        /// <summary>Whether the slot's outputs go to their safety values when communication is lost (over an APAX-5070 command 146, 1 on).</summary>
        public bool OUT_GetSafetyEnable(int i_iSlot, out bool o_bEnable)
        {
            uint uiEnable;
            if (m_adamCtl == null && m_adamSocket != null)
            {
                bool bSocket = SlotCommandValue(i_iSlot, CMD_GET_SAFETY_ENABLE, out uiEnable);
                o_bEnable = uiEnable != 0;
                return bSocket;
            }
            bool b = false;
            bool bRet = Api(h => ApaxAPI.OUT_GetSaftyEnable(h, (ushort)i_iSlot, out b));
            o_bEnable = b;
            return bRet;
        }
    
        /// <summary>Turns the safety values of the slot's outputs on or off (OUT_SetSaftyEnable; over an APAX-5070 command 144, 1 on).</summary>
        public bool OUT_SetSafetyEnable(int i_iSlot, bool i_bEnable)
        {
            if (m_adamCtl == null && m_adamSocket != null)
                return SlotSet(i_iSlot, CMD_SET_SAFETY_ENABLE, i_bEnable ? 1u : 0u);
            return Api(h => ApaxAPI.OUT_SetSaftyEnable(h, (ushort)i_iSlot, i_bEnable));
        }
    
        /// <summary>
        /// An APAX-5070's Modbus address mode: register 60009 is 0 in the fixed layout (true), else
        /// the slots' addresses are user set; over a serial port or an ADAM-5000/TCP's socket an
        /// ADAM-5000's "$AAPD", whose reply "!AA" is followed by 0 in the fixed layout and 1 in the
        /// user-set one, as its TCP page reads it.
        /// </summary>
        public bool GetModbusAddressMode(out bool o_bFixed)
        {
            o_bFixed = false;
            int[] iData;
            if ((m_adamSocket == null && m_adamCom != null) || (m_adamSocket != null && m_adamSocket.AdamSeriesType == AdamType.Adam5000TCP))
            {
                string szData;
                if (!AsciiCommand(Cmd("$", "PD"), true, out szData))
                    return false;
                if (szData.Length == 0 || (szData[0] != '0' && szData[0] != '1'))
                {
                    SetError(ERR_INVALID_REPLY);
                    return false;
                }
                o_bFixed = szData[0] == '0';
                return true;
            }
            if (!ReadApaxRegs(60009, 1, out iData))
                return false;
            o_bFixed = iData[0] == 0;
            return true;
        }

        /// <summary>
        /// A slot's user-set Modbus window on an APAX-5070: registers 60101 + 2 x slot, the start
        /// with its area (40005 is register 5 of the 4X area) and the length.
        /// </summary>
        public bool GetModbusAddressConfig(int i_iSlot, out int o_iStart, out int o_iLength)
        {
            o_iStart = 0;
            o_iLength = 0;
            int[] iData;
            if (!ReadApaxRegs(60101 + 2 * i_iSlot, 2, out iData))
                return false;
            o_iStart = iData[0];
            o_iLength = iData[1];
            return true;
        }
    
        private bool ReadApaxRegs(int i_iStart, int i_iTotal, out int[] o_iData)
        {
            o_iData = null;
            if (m_adamSocket == null)
            {
                SetError(ERR_NOT_CONNECTED);
                return false;
            }
            bool bRet = m_adamSocket.Modbus().ReadAdvantechRegs(i_iStart, i_iTotal, out o_iData);
            m_lastError = m_adamSocket.Modbus().LastError;
            return bRet;
        }
    }
}
