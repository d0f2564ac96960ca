using System;

namespace Advantech.Adam
{
    /// <summary>
    /// A wireless sensor network (ADAM-2000) seen through its coordinator on a serial port
    /// (AdamCom.Adam2000(coordinator id)). The requests are the binary frames that the WSN pages
    /// send (FormWsnGroupConfig.Msg_SendAndRecv): FFh 5Ah, the coordinator id, the node's short
    /// address, the function code and a flag byte, an address word, a length word and the data,
    /// every word low byte first. The node's answer comes back through the coordinator with the
    /// same first bytes. The coordinator itself is the node at short address 0000h.
    /// </summary>
    public partial class Adam2000 : AdamBase
    {
        /// <summary>Register blocks of a RegisterRead: 0001h "cyclic" is the one the pages read
        /// (reply of 76 bytes: 12 header bytes and a block of 64); the two information blocks are
        /// read and written the same way. Not from the tree.</summary>
        private const ushort BLOCK_FIX = 0x0002;
        private const ushort BLOCK_VARIATION = 0x0003;
        private const int HEADER_LEN = 12;
        private const int BLOCK_LEN = 64;
        private const ushort COORDINATOR_ADDR = 0x0000;

        internal Adam2000(AdamCom i_adamCom, int i_iAddr)
            : base(i_adamCom, i_iAddr)
        {
        }

        private byte[] Frame(ushort i_usShortAddr, MessageType i_type, ushort i_usAddress, byte[] i_byData)
        {
            byte[] byFrame = new byte[HEADER_LEN + i_byData.Length];
            byFrame[0] = 0xFF;
            byFrame[1] = 0x5A;
            byFrame[2] = (byte)(m_iAddr & 0xFF);
            byFrame[3] = (byte)((m_iAddr >> 8) & 0xFF);
            byFrame[4] = (byte)(i_usShortAddr & 0xFF);
            byFrame[5] = (byte)(i_usShortAddr >> 8);
            byFrame[6] = (byte)i_type;
            byFrame[7] = 0x00;
            byFrame[8] = (byte)(i_usAddress & 0xFF);
            byFrame[9] = (byte)(i_usAddress >> 8);
            byFrame[10] = 0x01; // Length
            byFrame[11] = 0x00;
            Array.Copy(i_byData, 0, byFrame, HEADER_LEN, i_byData.Length);
            return byFrame;
        }

        /// <summary>
        /// Sends one frame and takes a reply of i_iReplyLen bytes whose first six bytes and
        /// function code are those of the request.
        /// </summary>
        private bool Transaction(byte[] i_byFrame, int i_iReplyLen, out byte[] o_byReply)
        {
            if (!m_adamCom.WsnTransaction(i_byFrame, i_iReplyLen, out o_byReply))
            {
                SetError(ERR_TIMEOUT);
                return false;
            }
            for (int i = 0; i < 7; i++)
            {
                if (o_byReply[i] != i_byFrame[i])
                {
                    SetError(ERR_INVALID_REPLY);
                    return false;
                }
            }
            m_lastError = Advantech.Common.ErrorCode.Win32_Error_None;
            return true;
        }

        /// <summary>A Command frame (function 04h) with the command code as its data; the node
        /// answers with 14 bytes, status 0000h in bytes 12-13 when it takes the command.</summary>
        public bool GeneralQuery(ushort i_usShortAddr, CmdCode i_cmdCode)
        {
            byte[] byReply;
            if (!Transaction(Frame(i_usShortAddr, MessageType.Command, 0x0001, BitConverter.GetBytes((ushort)i_cmdCode)), HEADER_LEN + 2, out byReply))
                return false;
            if (byReply[12] != 0x00 || byReply[13] != 0x00)
            {
                SetError(ERR_COMMAND_FAILED);
                return false;
            }
            return true;
        }

        private bool ReadBlock(ushort i_usShortAddr, ushort i_usBlock, out byte[] o_byBlock)
        {
            o_byBlock = null;
            byte[] byReply;
            if (!Transaction(Frame(i_usShortAddr, MessageType.RegisterRead, i_usBlock, new byte[2]), HEADER_LEN + BLOCK_LEN, out byReply))
                return false;
            o_byBlock = new byte[BLOCK_LEN];
            Array.Copy(byReply, HEADER_LEN, o_byBlock, 0, BLOCK_LEN);
            return true;
        }

        /// <summary>
        /// The fixed information of a node (register block 0002h, words low byte first): module
        /// type, network role, short address, PAN ID, RF channel, Modbus slave ID, the data cycle
        /// (a double word, low word first), firmware version and build, the parent's short address,
        /// the kernel firmware version and build, a coordinator's baud rate (a double word) and port.
        /// Not from the tree.
        /// </summary>
        public bool GetFixInformation(ushort i_usShortAddr, ref Adam2000Config o_config)
        {
            byte[] byBlock;
            if (!ReadBlock(i_usShortAddr, BLOCK_FIX, out byBlock))
                return false;
            o_config.w430DevType = BitConverter.ToUInt16(byBlock, 0);
            o_config.wDevType = BitConverter.ToUInt16(byBlock, 2);
            o_config.wShortAddr = BitConverter.ToUInt16(byBlock, 4);
            o_config.wPanID = BitConverter.ToUInt16(byBlock, 6);
            o_config.wWirelessCh = BitConverter.ToUInt16(byBlock, 8);
            o_config.wMBSlaveID = BitConverter.ToUInt16(byBlock, 10);
            o_config.dwActCycle = BitConverter.ToUInt32(byBlock, 12);
            o_config.wFwVerNo = BitConverter.ToUInt16(byBlock, 16);
            o_config.wFwVerBld = BitConverter.ToUInt16(byBlock, 18);
            o_config.wParentAddr = BitConverter.ToUInt16(byBlock, 20);
            o_config.w430FwVerNo = BitConverter.ToUInt16(byBlock, 22);
            o_config.w430FwVerBld = BitConverter.ToUInt16(byBlock, 24);
            o_config.dwBaudRate = BitConverter.ToUInt32(byBlock, 26);
            o_config.wComPort = BitConverter.ToUInt16(byBlock, 30);
            return true;
        }

        /// <summary>
        /// The state of a node (register block 0003h): the module status (bit 0 initialised,
        /// bit 1 external power) and the advanced status (bit 0 ready for settings). Not from the tree.
        /// </summary>
        public bool GetVariationInformation(ushort i_usShortAddr, ref Adam2000Config o_config)
        {
            byte[] byBlock;
            if (!ReadBlock(i_usShortAddr, BLOCK_VARIATION, out byBlock))
                return false;
            o_config.wModuleStatus = BitConverter.ToUInt16(byBlock, 0);
            o_config.wAdvStatus = BitConverter.ToUInt16(byBlock, 2);
            return true;
        }

        /// <summary>
        /// Writes the fixed information block (laid out as GetFixInformation reads it) with a
        /// RegisterWrite frame; the node keeps what may be set (PAN ID, RF channel, slave ID, data
        /// cycle, a coordinator's baud rate and port) and answers with 14 bytes, status 0000h in
        /// bytes 12-13. Not from the tree.
        /// </summary>
        public bool SetFixInformation(ushort i_usShortAddr, ref Adam2000Config i_config)
        {
            byte[] byBlock = new byte[BLOCK_LEN];
            ushort[] usWords = { i_config.w430DevType, i_config.wDevType, i_config.wShortAddr, i_config.wPanID, i_config.wWirelessCh, i_config.wMBSlaveID,
                (ushort)(i_config.dwActCycle & 0xFFFF), (ushort)(i_config.dwActCycle >> 16), i_config.wFwVerNo, i_config.wFwVerBld, i_config.wParentAddr,
                i_config.w430FwVerNo, i_config.w430FwVerBld, (ushort)(i_config.dwBaudRate & 0xFFFF), (ushort)(i_config.dwBaudRate >> 16), i_config.wComPort };
            for (int i = 0; i < usWords.Length; i++)
                BitConverter.GetBytes(usWords[i]).CopyTo(byBlock, 2 * i);
            byte[] byReply;
            if (!Transaction(Frame(i_usShortAddr, MessageType.RegisterWrite, BLOCK_FIX, byBlock), HEADER_LEN + 2, out byReply))
                return false;
            if (byReply[12] != 0x00 || byReply[13] != 0x00)
            {
                SetError(ERR_COMMAND_FAILED);
                return false;
            }
            return true;
        }

        /// <summary>The coordinator's own fixed information and state (short address 0000h).</summary>
        public bool GetCoordinator(ref Adam2000Config o_config)
        {
            return GetFixInformation(COORDINATOR_ADDR, ref o_config) && GetVariationInformation(COORDINATOR_ADDR, ref o_config);
        }
    }

    public partial class AdamCom
    {
        public Adam2000 Adam2000(int i_iAddr)
        {
            return Part(i_iAddr, () => new Adam2000(this, i_iAddr));
        }

        /// <summary>
        /// One binary frame of the wireless network: sends it and takes a reply of i_iReplyLen
        /// bytes (false when fewer come within the port's read timeout).
        /// </summary>
        internal bool WsnTransaction(byte[] i_byFrame, int i_iReplyLen, out byte[] o_byReply)
        {
            o_byReply = new byte[i_iReplyLen];
            lock (m_lock)
            {
                SetPurge((int)(Advantech.Common.Purge.RXClear | Advantech.Common.Purge.TXClear));
                if (Send(i_byFrame.Length, i_byFrame) != i_byFrame.Length)
                    return false;
                byte[] byPart = new byte[i_iReplyLen];
                int iLen = 0;
                while (iLen < i_iReplyLen)
                {
                    int iRead = Recv(i_iReplyLen - iLen, ref byPart);
                    if (iRead <= 0)
                        return false;
                    Array.Copy(byPart, 0, o_byReply, iLen, iRead);
                    iLen += iRead;
                }
            }
            return true;
        }
    }
}
