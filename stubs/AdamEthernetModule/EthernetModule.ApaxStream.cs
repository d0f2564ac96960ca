// Part of the Ethernet module stand-in (see EthernetModule.cs; a device that is not on this
// machine): as an APAX-5070 coupler, the data stream it sends by itself, from its data stream
// settings as the coupler page sets them (registers 60201-60202 the interval in milliseconds, high
// word first, 60203 the port, 60204-60211 each host's enable flag, 60212-60227 each host's
// address, a.b and c.d; from its start every 1000 ms on port 5168 to no host). Each message is laid out as the library's monitor reads it
// (Advantech.ApaxForm.FormApax5070UDPServer): a 30-byte header ("#APAXMSG", 55h AAh, sequence,
// type 1 stream, the slots' mask and event trigger mask high byte first, the slot count), then
// a 16-byte block for each slot in use (20001-20002), lowest first (its module name, high byte
// first; the start of its data in the message and the data's length in bytes; its data type, the
// slot's first I/O type), then the slots' data in the coupler's fixed layout, each as the monitor
// reads it by its module's name: a slot whose name's second byte is 40h or more but a 5080's 80h
// (a 5040, 5045, 5082) its channels, one bit each, from its coils (slot x 64 + 1), another its
// channels, two bytes each, high byte first, from its registers (slot x 32 + 1; a counter slot's
// counts, two registers a channel, high word first: their low word); the channel count, I/O types and name from the
// slot's configuration block (slot x 1800 + 1, two bytes a register, the first in the low byte).
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace AdamEthernetModule
{
    public partial class EthernetModule
    {
        public const int APAX_STREAM_REG = 60200, APAX_WINDOW_REG = 60100, APAX_SLOT_MASK_REG = 20000;
        private int m_iApaxSeq;

        // a byte of slot i_iSlot's configuration block
        private byte ApaxConfigByte(int i_iSlot, int i_iByte)
        {
            ushort usReg = Registers[i_iSlot * 1800 + i_iByte / 2];
            return (byte)((i_iByte % 2 == 0) ? usReg : usReg >> 8);
        }

        /// <summary>
        /// An APAX-5070's or 5072's (the same coupler page) user-set Modbus window (60101 + 2 x
        /// slot: the start with its area, 40033 register 33 of 4X, then the length), from its start
        /// where the slot mask gives a slot other than a 5090 (no Modbus area; its name in the
        /// block's eighth register) and no window is given, as the fixed layout places it: a
        /// digital slot's (device type 1 or 2, the block's first register) 64 coils from
        /// slot x 64 + 1, another's 32 registers from slot x 32 + 1 of 4X.
        /// </summary>
        private void PutModbusWindow()
        {
            int iMask = (Registers[APAX_SLOT_MASK_REG] << 16) | Registers[APAX_SLOT_MASK_REG + 1];
            for (int i = 0; i < 32 && (ModuleName == "5070" || ModuleName == "5072"); i++)
            {
                bool bDigital = Registers[i * 1800] == 1 || Registers[i * 1800] == 2;
                if ((iMask & (1 << i)) != 0 && Registers[i * 1800 + 7] != 0x5090 && Registers[APAX_WINDOW_REG + 2 * i] == 0 && Registers[APAX_WINDOW_REG + 2 * i + 1] == 0)
                {
                    Registers[APAX_WINDOW_REG + 2 * i] = (ushort)(bDigital ? 64 * i + 1 : 40000 + 32 * i + 1);
                    Registers[APAX_WINDOW_REG + 2 * i + 1] = (ushort)(bDigital ? 64 : 32);
                }
            }
        }

        /// <summary>
        /// An APAX-5070's data stream from its start where none is given, as the coupler page's Data
        /// Stream tab gives its defaults and an ADAM-6000's starts ("DSIV", "DSPT"): every 1000 ms
        /// (60201-60202) on port 5168 (60203), to no host.
        /// </summary>
        private void PutApaxStream()
        {
            if (ModuleName == "5070" && Registers[APAX_STREAM_REG] == 0 && Registers[APAX_STREAM_REG + 1] == 0)
                Registers[APAX_STREAM_REG + 1] = 1000;
            if (ModuleName == "5070" && Registers[APAX_STREAM_REG + 2] == 0)
                Registers[APAX_STREAM_REG + 2] = 5168;
        }

        /// <summary>The data stream message of an APAX-5070, from its slots' registers and coils.</summary>
        public byte[] ApaxStreamMessage()
        {
            List<byte> head = new List<byte>(Encoding.ASCII.GetBytes("#APAXMSG"));
            List<byte> blocks = new List<byte>(), data = new List<byte>();
            int iSeq = Interlocked.Increment(ref m_iApaxSeq);
            lock (this)
            {
                int iMask = (Registers[APAX_SLOT_MASK_REG] << 16) | Registers[APAX_SLOT_MASK_REG + 1];
                List<int> slots = new List<int>();
                for (int i = 0; i < 32; i++)
                    if ((iMask & (1 << i)) != 0)
                        slots.Add(i);
                head.AddRange(new byte[] { 0x55, 0xAA, (byte)(iSeq >> 8), (byte)iSeq, 1, 0, 0, 0, 0,
                    (byte)(iMask >> 24), (byte)(iMask >> 16), (byte)(iMask >> 8), (byte)iMask, 0, 0, 0, 0, (byte)slots.Count, 0, 0, 0, 0 });
                foreach (int iSlot in slots)
                {
                    int iChTotal = ApaxConfigByte(iSlot, 16);
                    byte byIoType = ApaxConfigByte(iSlot, 85), byName = ApaxConfigByte(iSlot, 14);
                    int iStart = head.Count + 16 * slots.Count + data.Count;
                    List<byte> slotData = new List<byte>();
                    bool bCounter = false;
                    for (int i = 85; i < 90; i++)
                        bCounter |= ApaxConfigByte(iSlot, i) == 5;
                    if (byName >= 0x40 && byName != 0x80)
                    {
                        for (int i = 0; i < iChTotal; i += 8)
                        {
                            int iByte = 0;
                            for (int j = 0; j < 8 && i + j < iChTotal; j++)
                                if (Coils[iSlot * 64 + i + j])
                                    iByte |= 1 << j;
                            slotData.Add((byte)iByte);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < iChTotal; i++)
                        {
                            int iReg = iSlot * 32 + (bCounter ? 2 * i + 1 : i);
                            slotData.Add((byte)(Registers[iReg] >> 8));
                            slotData.Add((byte)Registers[iReg]);
                        }
                    }
                    blocks.AddRange(new byte[] { ApaxConfigByte(iSlot, 15), ApaxConfigByte(iSlot, 14), ApaxConfigByte(iSlot, 13), ApaxConfigByte(iSlot, 12),
                        (byte)(iStart >> 8), (byte)iStart, (byte)slotData.Count, byIoType, 0, 0, 0, 0, 0, 0, 0, 0 });
                    data.AddRange(slotData);
                }
            }
            head.AddRange(blocks);
            head.AddRange(data);
            return head.ToArray();
        }

        /// <summary>
        /// As an APAX-5070, sends the data stream to each enabled host on its port when the
        /// interval has passed since i_dtLast's last sending.
        /// </summary>
        private void SendApaxStream(UdpClient i_udp, Dictionary<string, DateTime> i_dtLast, DateTime i_dtNow)
        {
            int iInterval, iPort;
            int[] iHosts = new int[8];
            bool[] bEnabled = new bool[8];
            lock (this)
            {
                iInterval = (Registers[APAX_STREAM_REG] << 16) | Registers[APAX_STREAM_REG + 1];
                iPort = Registers[APAX_STREAM_REG + 2];
                for (int i = 0; i < 8; i++)
                {
                    bEnabled[i] = Registers[APAX_STREAM_REG + 3 + i] != 0;
                    iHosts[i] = (Registers[APAX_STREAM_REG + 11 + 2 * i] << 16) | Registers[APAX_STREAM_REG + 12 + 2 * i];
                }
            }
            DateTime dtSent;
            if (ModuleName != "5070" || iInterval <= 0 || (i_dtLast.TryGetValue("APAX", out dtSent) && (i_dtNow - dtSent).TotalMilliseconds < iInterval))
                return;
            i_dtLast["APAX"] = i_dtNow;
            byte[] byMsg = ApaxStreamMessage();
            for (int i = 0; i < 8; i++)
                if (bEnabled[i])
                    SendTo(i_udp, byMsg, iHosts[i], iPort);
        }
    }
}
