// Part of the Ethernet module stand-in (see EthernetModule.cs; a device that is not on this
// machine): as an APAX-5070 coupler, a firmware download to a slot or to the coupler itself (its
// slot number 112 on the coupler page, 210 its second image) in slot command frames (see
// EthernetModule.ApaxSlotCommand.cs), as the download page sends them on UDP port 5222: 0 whether
// the slot is ready (it always is), 182 download mode and 70 (46h, the kernel recovery after the
// last packet) acknowledged (the stand-in does not restart), 26 download start, 184 a packet (its
// sequence and length the first two parameters, its bytes after the 27-byte frame; the last one
// numbered FFFFh, the others from 0 in order). The file, whole after the last packet, is kept by
// slot in ApaxFirmware. The message types are the library's choice (Advantech.Adam AdamBase) but
// 26 and 70, which the download page sends.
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
