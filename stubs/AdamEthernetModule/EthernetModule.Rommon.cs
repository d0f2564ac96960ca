// Stand-in for an ADAM-6000 Ethernet module's ROM monitor (part of the device): the firmware
// download on TCP port 5450 and the transfer of a file from the module on port 5452, in the
// packets of the utility's ROM monitor helper (AdamForm's momcom2: header "EVAROM" and a zero, control,
// command and body length, two bytes each, low first, then the body). It keeps the file it is
// sent whole and sends the file it holds; and it keeps the network setting (address, subnet,
// gateway) a setup command (0x020B) gives it and answers its secure mode ("%01GETSECEN").
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace AdamEthernetModule
{
    public partial class EthernetModule
    {
        public int RommonPort = 5450, RommonSendPort = 5452;
        // the file last downloaded to the module whole (set when the download's final packet checks out)
        public byte[] ReceivedFile;
        // the file the module sends on port 5452 (e.g. its Modbus address table)
        public byte[] FileToSend = new byte[0];
        // the secure (TLS) mode: 0 off, 1 on, 255 on without a password yet
        public int SecurityMode;

        private TcpListener m_rommon, m_rommonSend;

        private void StartRommon(IPAddress i_address)
        {
            m_rommon = new TcpListener(i_address, RommonPort);
            m_rommonSend = new TcpListener(i_address, RommonSendPort);
            foreach (TcpListener listener in new[] { m_rommon, m_rommonSend })
            {
                listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                listener.Start();
            }
            Run(() => AcceptRommon(m_rommon, ServeDownload));
            Run(() => AcceptRommon(m_rommonSend, ServeSend));
        }

        private void StopRommon()
        {
            m_rommon.Stop();
            m_rommonSend.Stop();
        }

        private void AcceptRommon(TcpListener i_listener, Action<TcpClient> i_serve)
        {
            while (m_bRun)
            {
                TcpClient client;
                try
                {
                    if (!i_listener.Pending())
                    {
                        Thread.Sleep(10);
                        continue;
                    }
                    client = i_listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                Run(() => { using (client) i_serve(client); });
            }
        }

        // commands: 0x01 hello, 0x20 download start (address, length), 0x21 a block, 0x22 end
        // (checksum, length), 0x11 active partition, 0x10 restart; each answered with its status
        private void ServeDownload(TcpClient i_client)
        {
            NetworkStream stream = i_client.GetStream();
            MemoryStream file = null;
            uint uLength = 0;
            byte[] byHead = new byte[13];
            try
            {
                while (m_bRun && WaitData(i_client) && ReadAll(stream, byHead, 13))
                {
                    int iCommand = byHead[9] | (byHead[10] << 8);
                    byte[] byBody = new byte[byHead[11] | (byHead[12] << 8)];
                    if (!ReadAll(stream, byBody, byBody.Length))
                        return;
                    byte byStatus = 0;
                    if (iCommand == 0x20 && byBody.Length >= 8)
                    {
                        file = new MemoryStream();
                        uLength = BitConverter.ToUInt32(byBody, 4);
                    }
                    else if (iCommand == 0x21 && file != null)
                        file.Write(byBody, 0, byBody.Length);
                    else if (iCommand == 0x22 && file != null && byBody.Length >= 8)
                    {
                        byte[] byFile = file.ToArray();
                        uint uSum = 0;
                        foreach (byte b in byFile)
                            uSum += b;
                        if (byFile.Length == uLength && BitConverter.ToUInt32(byBody, 4) == uLength && BitConverter.ToUInt32(byBody, 0) == uSum)
                        {
                            ReceivedFile = byFile;
                            TakeDownload(byFile);
                        }
                        else
                            byStatus = 1;
                    }
                    else if (iCommand != 0x01 && iCommand != 0x10 && iCommand != 0x11)
                        byStatus = 2;
                    byte[] byReply = Packet(1, iCommand, new[] { byStatus });
                    stream.Write(byReply, 0, byReply.Length);
                }
            }
            catch (IOException)
            {
            }
        }

        // the file in packets: 0x30 with its length, then 0x31 blocks of up to 1024 bytes
        private void ServeSend(TcpClient i_client)
        {
            NetworkStream stream = i_client.GetStream();
            try
            {
                byte[] byPacket = Packet(0, 0x30, BitConverter.GetBytes((uint)FileToSend.Length));
                stream.Write(byPacket, 0, byPacket.Length);
                for (int iAt = 0; iAt < FileToSend.Length; iAt += 1024)
                {
                    byte[] byBlock = new byte[Math.Min(1024, FileToSend.Length - iAt)];
                    Array.Copy(FileToSend, iAt, byBlock, 0, byBlock.Length);
                    byPacket = Packet(0, 0x31, byBlock);
                    stream.Write(byPacket, 0, byPacket.Length);
                }
                Thread.Sleep(100);
            }
            catch (IOException)
            {
            }
        }

        private static byte[] Packet(int i_iControl, int i_iCommand, byte[] i_byBody)
        {
            byte[] byPacket = new byte[13 + i_byBody.Length];
            Encoding.ASCII.GetBytes("EVAROM").CopyTo(byPacket, 0);
            byPacket[7] = (byte)i_iControl;
            byPacket[9] = (byte)i_iCommand;
            byPacket[11] = (byte)i_byBody.Length;
            byPacket[12] = (byte)(i_byBody.Length >> 8);
            i_byBody.CopyTo(byPacket, 13);
            return byPacket;
        }
    }
}
