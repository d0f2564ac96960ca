/*
 * Exercises the Modbus TCP and RTU servers from the client side with hand-built frames. The TCP
 * tests connect to port 502 on loopback, send requests through Exchange and compare the reply PDUs
 * byte for byte. They use the register and coil change events to see which start address a write
 * reported. Every server is stopped in finally so the next test can bind the port again. The RTU
 * test puts a register value into storage through a static helper, then acts as master on the
 * other end of a PtyPair and checks the CRC-framed reply.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Advantech.Common;
using Advantech.Protocol;
using Xunit;

namespace AdamNET.Tests
{
    public class ModbusTCPServerTests
    {
        /// <summary>
        /// Wraps a PDU in a Modbus TCP header and returns the reply without its header. Bytes 0-1
        /// are the transaction id (1), bytes 2-3 the protocol id (zero), and bytes 4-5 the length
        /// of what follows, which includes the unit id because every PDU here starts with it.
        /// Example: a 6-byte read becomes 00 01 00 00 00 06 followed by the PDU.
        /// </summary>
        private static byte[] Exchange(NetworkStream stream, byte[] pdu)
        {
            byte[] frame = new byte[6 + pdu.Length];
            frame[1] = 1;
            // Only the low length byte is written, so PDUs passed in must stay under 256 bytes.
            frame[5] = (byte)pdu.Length;
            Array.Copy(pdu, 0, frame, 6, pdu.Length);
            stream.Write(frame, 0, frame.Length);
            byte[] reply = new byte[260];
            // A single Read takes the whole reply, which for these short loopback replies arrives
            // in one piece. 260 bytes is the largest Modbus TCP frame: a 7-byte header plus a
            // 253-byte PDU.
            int n = stream.Read(reply, 0, reply.Length);
            // The body keeps the unit id, so replies compare as unit, function, then data.
            byte[] body = new byte[n - 6];
            Array.Copy(reply, 6, body, 0, n - 6);
            return body;
        }

        [Fact]
        public void ClientWritesAndReadsRegistersAndCoils()
        {
            ModbusTCPServer server = new ModbusTCPServer();
            uint regStart = 0, coilStart = 0;
            // The handlers keep the start address of the latest change, so the asserts after the
            // exchanges see the last write of each kind.
            server.OnHoldRegChangedEvent += (s, l) => regStart = s;
            server.OnCoilChangedEvent += (s, l) => coilStart = s;
            Assert.Equal(0, server.Start());
            try
            {
                using (TcpClient client = new TcpClient("127.0.0.1", 502))
                {
                    NetworkStream stream = client.GetStream();
                    stream.ReadTimeout = 3000;
                    // preset registers 50-51 with function 16: the register event
                    Exchange(stream, new byte[] { 1, 0x10, 0, 50, 0, 2, 4, 0, 1, 0, 2 });
                    Assert.Equal(50u, regStart);
                    // preset single register 40 = 0x1234, read it back with function 3
                    Assert.Equal(new byte[] { 1, 6, 0, 40, 0x12, 0x34 }, Exchange(stream, new byte[] { 1, 6, 0, 40, 0x12, 0x34 }));
                    // The reply is unit, function 3, byte count 2 and the register's two bytes,
                    // which shows the write at 40 was stored.
                    Assert.Equal(new byte[] { 1, 3, 2, 0x12, 0x34 }, Exchange(stream, new byte[] { 1, 3, 0, 40, 0, 1 }));
                    // force coil 17 on, read coils 16..23
                    Exchange(stream, new byte[] { 1, 5, 0, 17, 0xFF, 0 });
                    // Writing FF 00 turns a coil on. Coils 16 to 23 fit in one byte with coil 16
                    // as bit 0, so coil 17 on reads back as 0x02.
                    Assert.Equal(new byte[] { 1, 1, 1, 0x02 }, Exchange(stream, new byte[] { 1, 1, 0, 16, 0, 8 }));
                    // an unknown function code gets the exception reply
                    Assert.Equal(new byte[] { 1, 0xC1, 1 }, Exchange(stream, new byte[] { 1, 0x41, 0, 0, 0, 1 }));
                }
                // The register event fired last for the function 6 write at 40, which came after
                // the write at 50.
                Assert.Equal(40u, regStart);
                Assert.Equal(17u, coilStart);
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void ClientOutsideTheAllowedListIsRefused()
        {
            ModbusTCPServer server = new ModbusTCPServer();
            server.SetTcpServerClientIp(0, "127.0.0.9");
            server.SetTcpServerClientIpRestrict(true);
            server.Start();
            try
            {
                using (TcpClient client = new TcpClient("127.0.0.1", 502))
                {
                    NetworkStream stream = client.GetStream();
                    stream.ReadTimeout = 3000;
                    // This is a complete frame with transaction id 1 and length 6, carrying a
                    // function 3 read of register 0 for unit 1.
                    byte[] frame = { 0, 1, 0, 0, 0, 6, 1, 3, 0, 0, 0, 1 };
                    int n;
                    try
                    {
                        stream.Write(frame, 0, frame.Length);
                        // A refused client sees either an orderly close, where Read returns 0, or
                        // a reset, which surfaces as IOException. The 3-second read timeout also
                        // ends in IOException, so a server that simply stays silent passes too.
                        n = stream.Read(new byte[64], 0, 64);
                    }
                    catch (IOException)
                    {
                        n = 0;
                    }
                    Assert.Equal(0, n);
                }
            }
            finally
            {
                server.Stop();
            }
        }

        // A server stopped and started again, whose allow-list holds an entry that is not an
        // address, serves the allowed client.
        [Fact]
        public void ServerStartedAgainServesAnAllowedClientBesideAnEntryThatIsNotAnAddress()
        {
            ModbusTCPServer server = new ModbusTCPServer();
            server.SetTcpServerClientIp(0, "plc-1");
            server.SetTcpServerClientIp(1, "127.0.0.1");
            server.SetTcpServerClientIpRestrict(true);
            // Starting, stopping and starting again checks that the listener can be set up a
            // second time on port 502, with an entry that is not an address in slot 0 of the list.
            Assert.Equal(0, server.Start());
            server.Stop();
            Assert.Equal(0, server.Start());
            try
            {
                using (TcpClient client = new TcpClient("127.0.0.1", 502))
                {
                    NetworkStream stream = client.GetStream();
                    stream.ReadTimeout = 3000;
                    Assert.Equal(new byte[] { 1, 6, 0, 41, 0, 7 }, Exchange(stream, new byte[] { 1, 6, 0, 41, 0, 7 }));
                }
            }
            finally
            {
                server.Stop();
            }
        }
    }

    public class ModbusRTUServerTests
    {
        [Fact]
        public void AnswersARegisterReadWithAValidCrc()
        {
            // PtyPair and ModbusRTUServer take the same number, 97, so the server opens the port
            // whose other end the test writes through pty.Device.
            PtyPair pty = new PtyPair(97);
            try
            {
                ModbusRTUServer server = new ModbusRTUServer(97);
                byte[] value = { 0xAB, 0xCD };
                // The value goes in through a static call on ModbusServerBase before the server
                // starts, and the reply below shows the server reads register 7 from that same
                // storage.
                ModbusServerBase.TOOLSetHoldReg(7, 1, ref value);
                Assert.Equal(0, server.Start(5));
                // the listener purges what came before it started
                Thread.Sleep(300);
                try
                {
                    // A buffer size of 1 turns off FileStream buffering, so each Write reaches the
                    // device at once.
                    using (FileStream master = new FileStream(pty.Device, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
                    {
                        byte[] request = { 5, 3, 0, 7, 0, 1, 0, 0 };
                        byte[] crc;
                        // The CRC is computed over the first 6 bytes, and its two bytes fill the
                        // last two slots in the order CRC16 returns them. The request is addressed
                        // to unit 5, the number passed to Start.
                        Tool.CRC16(request, 6, out crc);
                        request[6] = crc[0];
                        request[7] = crc[1];
                        master.Write(request, 0, 8);
                        master.Flush();
                        byte[] reply = new byte[7];
                        // The blocking reads run in a task so that Wait(3000) can bound them; a
                        // reply that never comes fails the test instead of hanging it.
                        Task<int> read = Task.Run(() =>
                        {
                            int n = 0;
                            while (n < 7)
                                n += master.Read(reply, n, 7 - n);
                            return n;
                        });
                        Assert.True(read.Wait(3000));
                        int len = 7;
                        // ValidateCRC checks the trailing CRC and shortens len to the payload,
                        // from 7 to 5, as the next assert confirms.
                        Assert.True(Tool.ValidateCRC(ref reply, ref len));
                        Assert.Equal(5, len);
                        Assert.Equal(new byte[] { 5, 3, 2, 0xAB, 0xCD }, new ArraySegment<byte>(reply, 0, 5));
                    }
                }
                finally
                {
                    server.Stop();
                }
            }
            finally
            {
                pty.Dispose();
            }
        }
    }
}
