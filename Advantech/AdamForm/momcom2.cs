using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using Advantech.Adam;

namespace Advantech.AdamForm
{
    /// <summary>
    /// The ROM monitor helper of the firmware download (FormFwDownload): commands to a module's
    /// ROM monitor over the TCP link FormFwDownload opens (port 5450 to download to the module,
    /// 5452 to read from it), in the packets of EVA_ROMMON_CTX2 (package 0 out, package 1 in).
    /// Not from the tree: on the wire a packet is its first 13 bytes as the context holds them
    /// (header "EVAROM" and a zero, control, command and body length, two bytes each, low first),
    /// then its body. The module answers a command with control 1, the same command and a
    /// one-byte body, its status (0 done). A transfer from the module starts with a packet of
    /// command 0x30 whose body is its length (four bytes), then packets of command 0x31 carry it.
    /// </summary>
    public static class momcom2
    {
        public const ushort ADV_ROMMON_CMD_HELLO = 0x01;
        public const ushort ADV_ROMMON_CMD_BOOT = 0x10;
        public const ushort ADV_ROMMON_CMD_ACTIVE = 0x11;
        public const ushort ADV_ROMMON_CMD_UPLOAD = 0x20;
        public const ushort ADV_ROMMON_CMD_UPLOAD_DATA = 0x21;
        public const ushort ADV_ROMMON_CMD_UPLOAD_FINAL = 0x22;
        public const ushort ADV_ROMMON_CMD_TRANSFER = 0x30;
        public const ushort ADV_ROMMON_CMD_TRANSFER_DATA = 0x31;
        // results beside the module's status, as FormFwDownload reports them
        public const int ERR_SEND = -1;
        public const int ERR_RECV = -2;
        private const int PKG0 = 42, PKG1 = 2103, PKG_HEAD = 13, PKG_BODY = 2048;
        private static readonly byte[] s_byHeader = Encoding.ASCII.GetBytes("EVAROM\0");
        // the link of each context (the layout's sk field holds no object)
        private static readonly ConditionalWeakTable<EVA_ROMMON_CTX2, AdamSocket> s_links = new ConditionalWeakTable<EVA_ROMMON_CTX2, AdamSocket>();

        public static void AdvRomMonInit(ref EVA_ROMMON_CTX2 c, AdamSocket i_adam)
        {
            c = new EVA_ROMMON_CTX2();
            s_links.Add(c, i_adam);
        }

        public static void AdvRomMonFinal(ref EVA_ROMMON_CTX2 c)
        {
            s_links.Remove(c);
        }

        public static void AdvRomMonCmdSetHelloA(ref EVA_ROMMON_CTX2 c)
        {
            SetCommand(c, ADV_ROMMON_CMD_HELLO, 0);
        }

        public static void AdvRomMonCmdSetReboot(ref EVA_ROMMON_CTX2 c)
        {
            SetCommand(c, ADV_ROMMON_CMD_BOOT, 0);
        }

        public static void AdvRomMonCmdSetActivePartition(ref EVA_ROMMON_CTX2 c, uint i_uPartition)
        {
            c.pkg0_partition_offs = i_uPartition;
            SetCommand(c, ADV_ROMMON_CMD_ACTIVE, 4);
        }

        /// <summary>Starts a download of i_uLen bytes to i_uAddr (body: the address, then the length).</summary>
        public static void AdvRomMonCmdSetDownloadInit(ref EVA_ROMMON_CTX2 c, uint i_uAddr, uint i_uLen)
        {
            c.pkg0_offs = i_uAddr;
            c.SetUInt32(PKG0 + PKG_HEAD + 4, i_uLen);
            c.download_sum = 0;
            c.length0 = 0;
            SetCommand(c, ADV_ROMMON_CMD_UPLOAD, 8);
        }

        /// <summary>The next block of the download; 0, or ERR_SEND when it does not fit a packet.</summary>
        public static int AdvRomMonCmdSetDownloadUpdate(ref EVA_ROMMON_CTX2 c, byte[] i_byData, ushort i_usLen)
        {
            if (i_usLen > PKG_BODY || i_usLen > i_byData.Length)
                return ERR_SEND;
            byte[] byBody = new byte[PKG_BODY];
            Array.Copy(i_byData, byBody, i_usLen);
            c.pkg0_msg = byBody;
            uint uSum = c.download_sum;
            for (int i = 0; i < i_usLen; i++)
                uSum += i_byData[i];
            c.download_sum = uSum;
            c.length0 += i_usLen;
            SetCommand(c, ADV_ROMMON_CMD_UPLOAD_DATA, i_usLen);
            return 0;
        }

        /// <summary>Ends the download with its checksum (sum of its bytes) and length, which the module checks.</summary>
        public static void AdvRomMonCmdSetDownloadFinal(ref EVA_ROMMON_CTX2 c)
        {
            c.pkg0_checksum = c.download_sum;
            c.SetUInt32(PKG0 + PKG_HEAD + 4, (uint)c.length0);
            SetCommand(c, ADV_ROMMON_CMD_UPLOAD_FINAL, 8);
        }

        /// <summary>Sends package 0 and reads the module's answer: 0 done, else its status, ERR_SEND or ERR_RECV.</summary>
        public static int AdvRomMonSend(ref EVA_ROMMON_CTX2 c)
        {
            AdamSocket adam;
            if (!s_links.TryGetValue(c, out adam) || adam == null)
                return c.status = ERR_SEND;
            byte[] byFrame = c.GetSlice(PKG0, PKG_HEAD + c.pkg0_length);
            if (!adam.Send(byFrame, byFrame.Length))
                return c.status = ERR_SEND;
            if (!RecvPackage(c, adam) || c.pkg1_command != c.pkg0_command || c.pkg1_length < 1)
                return c.status = ERR_RECV;
            return c.status = c.GetSlice(PKG1 + PKG_HEAD, 1)[0];
        }

        /// <summary>The whole transfer from the module into o_byData: as the block form.</summary>
        public static int AdvRomMonRecv(ref EVA_ROMMON_CTX2 c, ref byte[] o_byData)
        {
            List<byte[]> blocks = new List<byte[]>();
            int iRet;
            while ((iRet = AdvRomMonRecv(ref c, ref blocks)) == 0)
            {
            }
            MemoryStream stream = new MemoryStream();
            foreach (byte[] block in blocks)
                stream.Write(block, 0, block.Length);
            o_byData = stream.ToArray();
            return iRet;
        }

        /// <summary>The next block of the transfer, written to io_writer: as the block form.</summary>
        public static int AdvRomMonRecv(ref EVA_ROMMON_CTX2 c, ref BinaryWriter io_writer)
        {
            List<byte[]> blocks = new List<byte[]>();
            int iRet = AdvRomMonRecv(ref c, ref blocks);
            foreach (byte[] block in blocks)
                io_writer.Write(block);
            return iRet;
        }

        /// <summary>
        /// The next packet of the transfer from the module, its block added to io_blocks (c.total_len
        /// tells the length once known): 0 while more is to come, 1 when all has come, ERR_RECV when
        /// the module does not send it.
        /// </summary>
        public static int AdvRomMonRecv(ref EVA_ROMMON_CTX2 c, ref List<byte[]> io_blocks)
        {
            AdamSocket adam;
            if (!s_links.TryGetValue(c, out adam) || adam == null || !RecvPackage(c, adam))
                return c.status = ERR_RECV;
            if (c.pkg1_command == ADV_ROMMON_CMD_TRANSFER && c.pkg1_length >= 4)
            {
                c.total_len = c.pkg1_total_len;
                c.cursor1 = 0;
            }
            else if (c.pkg1_command == ADV_ROMMON_CMD_TRANSFER_DATA)
            {
                io_blocks.Add(c.GetSlice(PKG1 + PKG_HEAD, c.pkg1_length));
                c.cursor1 += c.pkg1_length;
            }
            else
                return c.status = ERR_RECV;
            return c.status = (c.cursor1 >= c.total_len) ? 1 : 0;
        }

        private static void SetCommand(EVA_ROMMON_CTX2 c, ushort i_usCommand, int i_iBodyLength)
        {
            c.pkg0_header = s_byHeader;
            c.pkg0_control = 0;
            c.pkg0_command = i_usCommand;
            c.pkg0_length = (ushort)i_iBodyLength;
        }

        // reads one packet into package 1
        private static bool RecvPackage(EVA_ROMMON_CTX2 c, AdamSocket i_adam)
        {
            byte[] byHead, byBody;
            if (!ReadAll(i_adam, PKG_HEAD, out byHead))
                return false;
            c.SetSlice(PKG1, PKG_HEAD, byHead);
            if (c.pkg1_length > PKG_BODY || !ReadAll(i_adam, c.pkg1_length, out byBody))
                return false;
            c.SetSlice(PKG1 + PKG_HEAD, byBody.Length, byBody);
            return true;
        }

        // TCP may hand the bytes over in pieces: reads until i_iLen have come, no more
        private static bool ReadAll(AdamSocket i_adam, int i_iLen, out byte[] o_byData)
        {
            o_byData = new byte[i_iLen];
            int iHave = 0;
            while (iHave < i_iLen)
            {
                byte[] byBuf = new byte[i_iLen - iHave];
                int iGot;
                if (!i_adam.Receive(byBuf, out iGot))
                    return false;
                Array.Copy(byBuf, 0, o_byData, iHave, iGot);
                iHave += iGot;
            }
            return true;
        }
    }
}
