using System;

namespace Advantech.Adam
{
    /// <summary>
    /// The APAX-5070 coupler's own requests: its slot commands in command frames, and the
    /// versions and slot list it keeps in registers.
    /// </summary>
    public partial class AdamSocket
    {
        internal const int CommandFrameSize = 27;

        /// <summary>
        /// A slot command frame as the download page builds it: byte 0 the slot, bytes 1-4
        /// 0x00 0x01 0x00 0x01, bytes 5-6 the message type and from byte 7 the five parameters,
        /// each four bytes, high byte first; a download packet's bytes follow (this library's choice).
        /// </summary>
        internal static byte[] CommandFrame(int i_iSlot, ushort i_usMsgType, uint[] i_uiParams, byte[] i_byData = null)
        {
            byte[] byFrame = new byte[CommandFrameSize + (i_byData == null ? 0 : i_byData.Length)];
            byFrame[0] = (byte)i_iSlot;
            byFrame[2] = 0x01;
            byFrame[4] = 0x01;
            byFrame[5] = (byte)(i_usMsgType >> 8);
            byFrame[6] = (byte)i_usMsgType;
            for (int i = 0; i_uiParams != null && i < i_uiParams.Length && i < 5; i++)
                for (int j = 0; j < 4; j++)
                    byFrame[7 + 4 * i + j] = (byte)(i_uiParams[i] >> (24 - 8 * j));
            if (i_byData != null)
                i_byData.CopyTo(byFrame, CommandFrameSize);
            return byFrame;
        }

        /// <summary>
        /// Sends a command frame and takes the reply; the command succeeded when the reply has
        /// at least 10 bytes with 0x00 0x01 at bytes 8 and 9 (as the download page checks it).
        /// The ready reply (message type 0) has no status there: it succeeded when it holds the
        /// bytes the pages read of it, up to byte 11 (SYS_CheckReady).
        /// </summary>
        internal bool CommandTransaction(int i_iSlot, ushort i_usMsgType, uint[] i_uiParams, out byte[] o_byReply, byte[] i_byData = null)
        {
            o_byReply = null;
            byte[] byFrame = CommandFrame(i_iSlot, i_usMsgType, i_uiParams, i_byData);
            byte[] byRecv = new byte[ADAMTCP_BUFSIZE];
            int iLen;
            lock (m_lock)
            {
                if (m_protocol == System.Net.Sockets.ProtocolType.Udp)
                    DropPending();
                if (!Send(byFrame, byFrame.Length) || !Receive(byRecv, out iLen))
                    return false;
            }
            o_byReply = new byte[iLen];
            Array.Copy(byRecv, o_byReply, iLen);
            if (i_usMsgType == 0 ? iLen < 12 : (iLen < 10 || byRecv[8] != 0x00 || byRecv[9] != 0x01))
            {
                m_lastError = (Advantech.Common.ErrorCode)AdamBase.ERR_COMMAND_FAILED;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Whether a slot (or the coupler's firmware image, 210) is ready: a command frame of
        /// message type 0, whose reply the pages read (the version at bytes 7-8, its build at 9,
        /// the device type at 10-11). The tree names no message type for it: 0 is this library's choice.
        /// </summary>
        public bool SYS_CheckReady(int i_iSlot, out byte[] o_byStatus)
        {
            return CommandTransaction(i_iSlot, 0, null, out o_byStatus);
        }

        /// <summary>
        /// Reads again which slots hold a module: registers 20001-20002, the slot mask the
        /// coupler keeps (as GetSlotInfo reads it). False when the coupler does not answer.
        /// </summary>
        public bool RefreshIOInfo()
        {
            int[] iData;
            return Modbus().ReadHoldingRegs(20001, 2, out iData);
        }

        /// <summary>
        /// The coupler's firmware version: register 60004 in four hex digits (0xA105 is "A105",
        /// which the pages show as "A1.05"), then "B" and the build number in 60005. The tree
        /// reads 60004 as the firmware version; the build register is this library's choice.
        /// </summary>
        public bool GetDSPFWVer(ref string o_szVersion)
        {
            int[] iData;
            if (!Modbus().ReadAdvantechRegs(60004, 2, out iData))
                return false;
            o_szVersion = iData[0].ToString("X4") + "B" + iData[1].ToString();
            return true;
        }
    }
}
