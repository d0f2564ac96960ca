// Stand-in for an ADAM-2000 wireless coordinator (a device): the download of its own firmware, in
// the frames FormDownload sends, which have no FFh 5Ah header: the address word (0000h, the
// coordinator), the function (00h register query, 04h command, 06h block), a flag byte, the block
// address word (01h 00h), then the length word and the command code (0004h starts a download) or a
// block's sequence and its 64 bytes (sequence FFFFh: the last 16). The file goes to the wireless
// module after a SetDownloadMode command to the coordinator, else to its kernel; a kernel taken
// ends the firmware-update mode (bit 15 of the module type).
using System;
using System.Collections.Generic;
using System.Linq;

namespace AdamSerialModule
{
    public partial class WsnCoordinator
    {
        /// <summary>The last firmware files taken, for the kernel (MSP430) and the wireless module (CC2530).</summary>
        public byte[] KernelFirmware, WirelessFirmware;
        private bool m_bWirelessDownload;
        private readonly List<byte> m_firmware = new List<byte>();

        private bool TakeDownloadRequest(out byte[] o_byReply)
        {
            o_byReply = null;
            if (m_buffer.Count < 10)
                return false;
            if (m_buffer[3] != 0x00 || m_buffer[4] != 0x01 || m_buffer[5] != 0x00)
            {
                m_buffer.RemoveAt(0);
                return true;
            }
            bool bLast = m_buffer[6] == 0xFF && m_buffer[7] == 0xFF;
            int iLen = m_buffer[2] != 0x06 ? 10 : (bLast ? 8 + 16 : 8 + 64);
            if (m_buffer.Count < iLen)
                return false;
            byte[] byFrame = m_buffer.GetRange(0, iLen).ToArray();
            m_buffer.RemoveRange(0, iLen);
            ushort usShortAddr = BitConverter.ToUInt16(byFrame, 0);
            if (!Nodes.ContainsKey(usShortAddr))
                return true;
            byte[] byData = { 0x00, 0x00 };
            if (byFrame[2] == 0x00)
                byData = (byte[])Block(usShortAddr, BitConverter.ToUInt16(byFrame, 4)).Clone();
            else if (byFrame[2] == 0x04 && BitConverter.ToUInt16(byFrame, 8) == 0x0004)
                m_firmware.Clear();
            else if (byFrame[2] == 0x06)
                m_firmware.AddRange(byFrame.Skip(8));
            else
                byData[0] = 0x01;
            if (byFrame[2] == 0x06 && bLast)
            {
                if (m_bWirelessDownload)
                    WirelessFirmware = m_firmware.ToArray();
                else
                {
                    KernelFirmware = m_firmware.ToArray();
                    SetWords(usShortAddr, 0x0002, 0, (ushort)(BitConverter.ToUInt16(Block(usShortAddr, 0x0002), 0) & 0x7FFF));
                }
                m_bWirelessDownload = false;
            }
            o_byReply = new byte[8 + byData.Length];
            Array.Copy(byFrame, o_byReply, 8);
            byData.CopyTo(o_byReply, 8);
            return true;
        }
    }
}
