// Stand-in for a WSN radio (WSN-4000 series, a device) on the coordinator's port: its 49-byte
// configuration and the one of the radio it links to, read and written in the frames of the
// radio configuration API's stand-in (stubs/EngineeringTool): FFh 5Bh, command (01h get, 02h set,
// 03h get through, 04h set through), length, data. A set writes its first 30 bytes over bytes
// 13-42 of the configuration (the places the pages read them from).
using System;

namespace AdamSerialModule
{
    public partial class WsnCoordinator
    {
        public readonly byte[] RadioConfig = new byte[49];
        public readonly byte[] RadioConfigThrough = new byte[49];

        private bool TakeRadioRequest(out byte[] o_byReply)
        {
            o_byReply = null;
            if (m_buffer.Count < 4 || m_buffer.Count < 4 + m_buffer[3])
                return false;
            byte byCmd = m_buffer[2];
            byte[] byData = m_buffer.GetRange(4, m_buffer[3]).ToArray();
            m_buffer.RemoveRange(0, 4 + byData.Length);
            byte[] byConfig = byCmd <= 0x02 ? RadioConfig : RadioConfigThrough;
            o_byReply = new byte[] { 0xFF, 0x5B, byCmd, 0x00 };
            if (byCmd == 0x01 || byCmd == 0x03)
            {
                Array.Resize(ref o_byReply, 4 + byConfig.Length);
                byConfig.CopyTo(o_byReply, 4);
            }
            else
            {
                Array.Copy(byData, 0, byConfig, 13, Math.Min(30, byData.Length));
            }
            return true;
        }
    }
}
