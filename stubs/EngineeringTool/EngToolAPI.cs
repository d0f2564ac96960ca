// Stand-in for the WSN radio configuration API (Engineering_Tool.EngToolAPI, a device driver's):
// the members WsnForm's FormCoordinator and FormConnectNodeDIO call. Over a COM port ("COMn"; the
// setting ADAM_COMn names the device file to open instead, as for the utility's own ports) it
// asks the radio for its 49-byte configuration, or the one of the radio it links to ("through"),
// and writes them, in frames of its own: FFh 5Bh, command (01h get, 02h set, 03h get through,
// 04h set through), data length, data; the radio answers FFh 5Bh, the command, status (00h) and,
// for a get, the 49 bytes. The LAN gateway (Modbus TCP) is not stood in: its calls fail with 1.
// Return codes: 0 success, 1 no link or no answer.
using System;
using System.IO;
using System.IO.Ports;
using System.Threading.Tasks;

namespace Engineering_Tool
{
    public class EngToolAPI
    {
        private const int CONFIG_LEN = 49;
        private const int TIMEOUT = 1000;
        private FileStream m_port;

        public int OpenUART(string portName, uint baudRate, int dataBits, Parity parity, StopBits stopBits)
        {
            CloseUART();
            string szDevice = Environment.GetEnvironmentVariable("ADAM_" + portName) ?? portName;
            try
            {
                m_port = new FileStream(szDevice, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1, true);
                return 0;
            }
            catch (Exception)
            {
                return 1;
            }
        }

        public void CloseUART()
        {
            if (m_port != null)
                m_port.Dispose();
            m_port = null;
        }

        public int OpenLANInterface(int mode, string ip, ushort port)
        {
            return 1;
        }

        public void CloseLANInterface()
        {
        }

        public uint GetCoordinatorLANConfig(string ip, ref byte[] rxData)
        {
            return 1;
        }

        public uint SetCoordinatorLANConfig(string ip, byte[] config)
        {
            return 1;
        }

        /// <summary>A node's first Modbus register: 8 registers a node, node 1 from register 1.</summary>
        public void GetModbusStartAddress(int type, ushort nodeId, ref uint startAddress)
        {
            startAddress = (uint)(1 + 8 * Math.Max(nodeId - 1, 0));
        }

        public int GetZBConfig(ref byte[] data) { return (int)Get(0x01, data); }
        public int SetZBConfig(ref byte[] data) { return (int)Set(0x02, data); }
        public int GetZBConfigThrough(ref byte[] data) { return (int)Get(0x03, data); }
        public int SetZBConfigThrough(ref byte[] data) { return (int)Set(0x04, data); }

        private uint Get(byte i_byCmd, byte[] o_byData)
        {
            byte[] byReply;
            if (!Transaction(i_byCmd, new byte[0], 4 + CONFIG_LEN, out byReply))
                return 1;
            Array.Copy(byReply, 4, o_byData, 0, Math.Min(CONFIG_LEN, o_byData.Length));
            return 0;
        }

        private uint Set(byte i_byCmd, byte[] i_byData)
        {
            byte[] byReply;
            return Transaction(i_byCmd, i_byData, 4, out byReply) ? 0u : 1u;
        }

        private bool Transaction(byte i_byCmd, byte[] i_byData, int i_iReplyLen, out byte[] o_byReply)
        {
            o_byReply = new byte[i_iReplyLen];
            if (m_port == null)
                return false;
            byte[] byFrame = new byte[4 + i_byData.Length];
            byFrame[0] = 0xFF;
            byFrame[1] = 0x5B;
            byFrame[2] = i_byCmd;
            byFrame[3] = (byte)i_byData.Length;
            i_byData.CopyTo(byFrame, 4);
            m_port.Write(byFrame, 0, byFrame.Length);
            m_port.Flush();
            for (int iLen = 0; iLen < i_iReplyLen; )
            {
                Task<int> read = m_port.ReadAsync(o_byReply, iLen, i_iReplyLen - iLen);
                if (!read.Wait(TIMEOUT) || read.Result <= 0)
                    return false;
                iLen += read.Result;
            }
            return o_byReply[0] == 0xFF && o_byReply[1] == 0x5B && o_byReply[2] == i_byCmd && o_byReply[3] == 0x00;
        }
    }
}
