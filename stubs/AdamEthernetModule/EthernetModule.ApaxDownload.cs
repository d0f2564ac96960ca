// Part of the Ethernet module stand-in (see EthernetModule.cs; a device that is not on this
// machine): as an APAX-5070 or 5072 coupler, a firmware download to a slot or to the coupler itself (its
// slot number 112 on the coupler page, 210 its second image) in slot command frames (see
// EthernetModule.ApaxSlotCommand.cs), as the download page sends them on UDP port 5222: 0 whether
// the slot is ready (it always is; its reply carries the version and build at bytes 7-9, in place
// of the status, where the pages read them after a download), 182 download mode and 70 (46h, the
// kernel recovery after the last packet) acknowledged (the stand-in does not restart), 26 download
// start, 184 a packet (its sequence and length the first two parameters, its bytes after the
// 27-byte frame; the last one numbered FFFFh, the others from 0 in order). The file, whole after
// the last packet, is kept by slot in ApaxFirmware. The message types are the library's choice
// (Advantech.Adam AdamBase) but 26 and 70, which the download page sends.
using System.Collections.Generic;
using System.Linq;

namespace AdamEthernetModule
{
    public partial class EthernetModule
    {
        /// <summary>The last firmware file taken whole, by slot.</summary>
        public readonly Dictionary<int, byte[]> ApaxFirmware = new Dictionary<int, byte[]>();
        // the packets of a download under way, by slot
        private readonly Dictionary<int, List<byte[]>> m_apaxPackets = new Dictionary<int, List<byte[]>>();
        // the frame whose command runs (a packet's bytes follow its 27 bytes)
        private byte[] m_bySlotFrame;

        // the ready reply's bytes 7-9: a slot's firmware version (wFwVerNo, high byte first) and
        // build (byFwVerBld) from its configuration block, the kernel's (210) from registers
        // 60004-60005 (as GetDSPFWVer reads them), the coupler's own (112) as the search reply
        // gives it (its first two bytes, as the coupler page shows them, and the build)
        private byte[] ApaxReadyVersion(int i_iSlot)
        {
            if (i_iSlot == 210)
                return new[] { (byte)(Registers[60003] >> 8), (byte)Registers[60003], (byte)Registers[60004] };
            if (i_iSlot >= 32)
                return new[] { FirmwareBytes()[0], FirmwareBytes()[1], FirmwareBytes()[3] };
            return new[] { ApaxConfigByte(i_iSlot, 5), ApaxConfigByte(i_iSlot, 4), ApaxConfigByte(i_iSlot, 10) };
        }

        /// <summary>Adds the download's commands to SlotCommands.</summary>
        private void PutSlotDownloadCommands()
        {
            SlotCommandHandler ack = (s, p, v) => true;
            SlotCommands[0] = ack;                    // ready
            SlotCommands[182] = ack;                  // download mode
            SlotCommands[70] = ack;                   // kernel recovery
            SlotCommands[26] = (s, p, v) => { m_apaxPackets[s] = new List<byte[]>(); return true; };
            SlotCommands[184] = (s, p, v) =>
            {
                List<byte[]> packets;
                if (!m_apaxPackets.TryGetValue(s, out packets) || (p[0] != 0xFFFF && p[0] != packets.Count) || m_bySlotFrame.Length < SLOT_COMMAND_FRAME_SIZE + p[1])
                    return false;
                packets.Add(m_bySlotFrame.Skip(SLOT_COMMAND_FRAME_SIZE).Take((int)p[1]).ToArray());
                if (p[0] == 0xFFFF)
                {
                    ApaxFirmware[s] = packets.SelectMany(b => b).ToArray();
                    m_apaxPackets.Remove(s);
                }
                return true;
            };
        }
    }
}
