using System;
using System.Text;
using Advantech.Common;

namespace Advantech.Adam
{
    /// <summary>The local controller's system functions (AdamControl, through ApaxAPI / AdsdioAPI).</summary>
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

        /// <summary>The configuration block of an APAX slot (SYS_GetSlotInfo).</summary>
        public bool GetModuleConfig(int i_iSlot, out Apax5000Config o_config)
        {
            o_config = null;
            byte[] byInfo = new byte[SlotInfoSize];
            if (!Api(h => ApaxAPI.SYS_GetSlotInfo(h, (ushort)i_iSlot, byInfo)))
                return false;
            o_config = ParseModuleConfig(byInfo, 0);
            return true;
        }

        /// <summary>
        /// The module name of every slot ("5017", "5051", ...); an empty slot (one the driver
        /// refuses) gives "". An ADAM-5550 has 8 slots, an APAX controller APAX_MaxSlot.
        /// </summary>
        public bool GetSlotInfo(out string[] o_szSlots)
        {
            o_szSlots = null;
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
        /// The module name of a slot and its order among modules of the same kind
        /// (SYS_GetModuleID_EX); the name is the module ID in hex digits ("5017").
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
                szName = Apax5000Config.GetModuleName(dwID);
            }
            else
            {
                ushort usID = 0;
                if (!Api(h => AdsdioAPI.SYS_GetModuleID_EX(h, (ushort)i_iSlot, out usID, out iOrder)))
                    return false;
                szName = usID.ToString("X04");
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

        public bool SYS_GetGlobalActive(out ushort o_usActive)
        {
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
            return Api(h => ApaxAPI.SYS_SetCmdWriteRead(h, (ushort)i_iSlot, i_usMsgType, i_uiPara1, i_uiPara2, i_uiPara3, i_uiPara4, i_uiPara5));
        }

        /// <summary>One command with up to five parameters (missing ones 0) whose reply is its status.</summary>
        public bool TOOL_SetCmdWriteReadRet(int i_iSlot, ushort i_usMsgType, uint[] i_uiParam0To4)
        {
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
            bool bRet = Api(h => ApaxAPI.TOOL_SetCmdWrite5Read10(h, (ushort)i_iSlot, i_usMsgType, uiIn, uiOut));
            o_uiParam0To9 = bRet ? uiOut : null;
            return bRet;
        }

        /// <summary>Blinks the module's LED i_usTimes times (0 stops, 255 keeps it blinking).</summary>
        public bool SYS_SetLocateModule(int i_iSlot, ushort i_usTimes)
        {
            return Api(h => ApaxAPI.SYS_SetLocateModule(h, (ushort)i_iSlot, i_usTimes));
        }

        public bool SYS_SetDownloadMode(int i_iSlot)
        {
            return Api(h => ApaxAPI.SYS_SetDownloadMode(h, (ushort)i_iSlot));
        }

        public bool SYS_SetDownloadStart(int i_iSlot)
        {
            return Api(h => ApaxAPI.SYS_SetDownloadStart(h, (ushort)i_iSlot));
        }

        /// <summary>One packet of a firmware download, numbered i_usSequence.</summary>
        public bool SYS_SetDownloadPacket(int i_iSlot, ushort i_usSequence, byte[] i_byData)
        {
            return Api(h => ApaxAPI.SYS_SetDownloadPacket(h, (ushort)i_iSlot, i_usSequence, (ushort)i_byData.Length, i_byData));
        }

        /// <summary>Whether the slot's outputs go to their safety values when communication is lost.</summary>
        public bool OUT_GetSafetyEnable(int i_iSlot, out bool o_bEnable)
        {
            bool b = false;
            bool bRet = Api(h => ApaxAPI.OUT_GetSaftyEnable(h, (ushort)i_iSlot, out b));
            o_bEnable = b;
            return bRet;
        }
    }
}
