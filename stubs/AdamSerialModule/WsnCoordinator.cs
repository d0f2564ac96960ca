// Stand-in for an ADAM-2000 wireless coordinator and the nodes of its network (devices that are
// not on this machine). It answers on a serial device file, a pseudo-terminal such as one end of
// `socat pty,raw,echo=0,link=A pty,raw,echo=0,link=B`, the binary frames that the library's
// Adam2000 sends (FFh 5Ah, coordinator id, short address, function, flag, address word, length
// word, data; words low byte first): register block reads (00h), block writes (01h) and
// commands (04h), from plain in-memory register blocks of each node. A command (its code in
// bytes 12-13) sets or clears the node's "ready for settings" bit (bit 0 of the advanced status,
// the second word of block 0003h): Ready and SetCfgMode set it, SetNormalMode and Reset clear
// it; Baudrate and RxOn are taken with no change to the blocks (the serial rate and the radio
// are not held here), SetDownloadMode too but that to the coordinator makes its next firmware
// download (WsnCoordinator.Download.cs) one of its wireless module; another code is refused
// (status 0001h).
using System;
using System.Collections.Generic;

namespace AdamSerialModule
{
    public partial class WsnCoordinator : PtyDevice
    {
        public int Id = 1;
        /// <summary>The 64-byte register blocks of each node by short address, then by block number.</summary>
        public readonly Dictionary<ushort, Dictionary<ushort, byte[]>> Nodes = new Dictionary<ushort, Dictionary<ushort, byte[]>>();

        /// <summary>Puts words (low byte first) into a node's register block from byte i_iOffset on.</summary>
        public void SetWords(ushort i_usShortAddr, ushort i_usBlock, int i_iOffset, params ushort[] i_usWords)
        {
            byte[] byBlock = Block(i_usShortAddr, i_usBlock);
            for (int i = 0; i < i_usWords.Length; i++)
                BitConverter.GetBytes(i_usWords[i]).CopyTo(byBlock, i_iOffset + 2 * i);
        }

        public byte[] Block(ushort i_usShortAddr, ushort i_usBlock)
        {
            lock (Nodes)
            {
                if (!Nodes.ContainsKey(i_usShortAddr))
                    Nodes[i_usShortAddr] = new Dictionary<ushort, byte[]>();
                if (!Nodes[i_usShortAddr].ContainsKey(i_usBlock))
                    Nodes[i_usShortAddr][i_usBlock] = new byte[64];
                return Nodes[i_usShortAddr][i_usBlock];
            }
        }

        // Applies a command code to the node; false for an unknown code.
        private bool Command(ushort i_usShortAddr, ushort i_usCode)
        {
            byte[] byBlock = Block(i_usShortAddr, 0x0003);
            ushort usAdvStatus = BitConverter.ToUInt16(byBlock, 2);
            switch (i_usCode)
            {
                case 0x0003:    // Ready
                case 0x0005:    // SetCfgMode
                    usAdvStatus |= 1;
                    break;
                case 0x0001:    // Reset
                case 0x0006:    // SetNormalMode
                    usAdvStatus &= 0xFFFE;
                    break;
                case 0x0007:    // SetDownloadMode
                    m_bWirelessDownload |= i_usShortAddr == 0x0000;
                    break;
                case 0x0002:    // Baudrate
                case 0x0004:    // RxOn
                    break;
                default:
                    return false;
            }
            BitConverter.GetBytes(usAdvStatus).CopyTo(byBlock, 2);
            return true;
        }

        // Takes one whole frame off the buffer (bytes before FFh 5Ah are dropped) and makes its
        // reply: null when it is for another coordinator or an unknown node.
        protected override bool TakeRequest(out byte[] o_byReply)
        {
            o_byReply = null;
            if (m_buffer.Count > 0 && m_buffer[0] != 0xFF)
                return TakeDownloadRequest(out o_byReply);
            while (m_buffer.Count >= 2 && (m_buffer[0] != 0xFF || (m_buffer[1] != 0x5A && m_buffer[1] != 0x5B)))
                m_buffer.RemoveAt(0);
            if (m_buffer.Count >= 2 && m_buffer[1] == 0x5B)
                return TakeRadioRequest(out o_byReply);
            if (m_buffer.Count < 14)
                return false;
            int iLen = m_buffer[6] == 0x01 ? 12 + 64 : 14;
            if (m_buffer.Count < iLen)
                return false;
            byte[] byFrame = m_buffer.GetRange(0, iLen).ToArray();
            m_buffer.RemoveRange(0, iLen);
            ushort usShortAddr = BitConverter.ToUInt16(byFrame, 4);
            ushort usAddress = BitConverter.ToUInt16(byFrame, 8);
            if (BitConverter.ToUInt16(byFrame, 2) != Id || !Nodes.ContainsKey(usShortAddr))
                return true;
            byte[] byData;
            switch (byFrame[6])
            {
                case 0x00:
                    byData = usShortAddr == 0 && usAddress == 0x0004 ? NodeList() : (byte[])Block(usShortAddr, usAddress).Clone();
                    break;
                case 0x01:
                    Array.Copy(byFrame, 12, Block(usShortAddr, usAddress), 0, 64);
                    byData = new byte[2];
                    break;
                case 0x04:
                    byData = new byte[] { (byte)(Command(usShortAddr, BitConverter.ToUInt16(byFrame, 12)) ? 0x00 : 0x01), 0x00 };
                    break;
                default:
                    byData = new byte[] { 0x01, 0x00 };
                    break;
            }
            o_byReply = new byte[12 + byData.Length];
            Array.Copy(byFrame, o_byReply, 12);
            byData.CopyTo(o_byReply, 12);
            return true;
        }
    }
}
