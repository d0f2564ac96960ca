// Stand-in for an ADAM/APAX Ethernet I/O module (a device that is not on this machine). It
// answers as the module does on one loopback address: Modbus/TCP (port 502) from plain
// in-memory coils and registers, the ADAM ASCII commands (and Modbus frames) over UDP (port
// 1025; the settings of the configuration pages from a plain store keyed by their code), and
// the search and setup commands over UDP (port 5048); as an EtherCAT coupler, the error state
// and input process data of its sub-devices. Module type, firmware, MAC, address and state
// come from the command line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace AdamEthernetModule
{
    public partial class EthernetModule
    {
        public string IP = "127.0.0.2";
        public string ModuleName = "6050";
        public string Firmware = "A1.00";
        public byte[] Mac = { 0x00, 0xD0, 0xC9, 0x00, 0x00, 0x01 };
        public int ModbusPort = 502, AsciiPort = 1025, SearchPort = 5048;
        public int Address = 1;
        // one table each, numbered as the frames carry them (coil 00001 is index 0)
        public readonly bool[] Coils = new bool[65536];
        public readonly ushort[] Registers = new ushort[65536];
        public readonly Dictionary<int, ushort> Ranges = new Dictionary<int, ushort>();
        // the enabled analog input channels, bit i for channel i ("$AA6" gives it)
        public int ChannelMask;
        // as an EtherCAT coupler: the error state of each sub-device behind it, by sub-device id
        public readonly Dictionary<int, int> SubDeviceStates = new Dictionary<int, int>();
        // and the input process data (PDO image) of each sub-device
        public readonly Dictionary<int, byte[]> SubDeviceInputs = new Dictionary<int, byte[]>();
        // the settings kept by a four-character code ("$01MBPT" reads one, "$01MBPT01F6" writes it)
        public readonly Dictionary<string, string> Settings = new Dictionary<string, string>();
        // the module's password: a check of another one (its ASCII characters, NUL-padded, two a
        // register, written from register 62011) is answered with an exception; null takes none
        public string Password;
        public const int PASSWORD_CHECK_REG = 62010;
        // an APAX coupler's register 60010: 1 while no other controller holds its slots' control
        public const int GLOBAL_ACTIVE_REG = 60009;

        private TcpListener m_listener;
        private UdpClient m_ascii, m_search;
        private volatile bool m_bRun;
        private readonly List<Thread> m_threads = new List<Thread>();

        public void Start()
        {
            IPAddress address = IPAddress.Parse(IP);
            // the module's own Modbus/TCP port, as the library asks it
            Settings["MBPT"] = ModbusPort.ToString("X04");
            PutDefaultSettings();
            PutCounterTable();
            PutFreshRanges();
            PutAnalogTable();
            PutPidLoops();
            PutWirelessSettings();
            PutCouplerSettings();
            PutModbusWindow();
            PutApaxStream();
            m_listener = new TcpListener(address, ModbusPort);
            // a connection the module closed last time stays in TIME_WAIT on this port
            m_listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            m_listener.Start();
            m_ascii = new UdpClient(new IPEndPoint(address, AsciiPort));
            m_search = new UdpClient(new IPEndPoint(address, SearchPort));
            m_bRun = true;
            Run(AcceptLoop);
            Run(() => UdpLoop(m_ascii, AnswerAscii));
            Run(() => UdpLoop(m_search, AnswerSearchPort));
            Run(StreamLoop);
            StartFtp();
            StartRommon(address);
            StartWeb(address);
            StartSlotCommands(address);
            if (ExplorerPort > 0)
                StartExplorer(address);
        }

        // The loops poll rather than block, so that they end here before their sockets close: a
        // socket closed while another thread waits on it may stay bound under Mono and take the
        // requests meant for a module started next on the same address.
        public void Stop()
        {
            m_bRun = false;
            Thread[] threads;
            lock (m_threads)
                threads = m_threads.ToArray();
            foreach (Thread thread in threads)
                thread.Join(1000);
            m_listener.Stop();
            m_ascii.Close();
            m_search.Close();
            StopFtp();
            StopRommon();
            StopWeb();
            StopSlotCommands();
        }

        private void Run(ThreadStart i_start)
        {
            Thread thread = new Thread(i_start) { IsBackground = true };
            lock (m_threads)
                m_threads.Add(thread);
            thread.Start();
        }

        private void AcceptLoop()
        {
            while (m_bRun)
            {
                TcpClient client;
                try
                {
                    if (!m_listener.Pending())
                    {
                        Thread.Sleep(10);
                        continue;
                    }
                    client = m_listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                Run(() => Serve(client));
            }
        }

        private void Serve(TcpClient i_client)
        {
            using (i_client)
            {
                NetworkStream stream = i_client.GetStream();
                byte[] byHeader = new byte[7];
                try
                {
                    while (m_bRun && WaitData(i_client) && AnswerAsciiOnTcp(i_client) && ReadAll(stream, byHeader, 7))
                    {
                        byte[] byPdu = new byte[((byHeader[4] << 8) | byHeader[5]) - 1];
                        if (!ReadAll(stream, byPdu, byPdu.Length))
                            return;
                        byte[] byReply = AnswerModbus(byPdu);
                        byte[] byFrame = new byte[7 + byReply.Length];
                        Array.Copy(byHeader, byFrame, 7);
                        byFrame[4] = (byte)((byReply.Length + 1) >> 8);
                        byFrame[5] = (byte)(byReply.Length + 1);
                        Array.Copy(byReply, 0, byFrame, 7, byReply.Length);
                        stream.Write(byFrame, 0, byFrame.Length);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        private bool WaitData(TcpClient i_client)
        {
            while (m_bRun && !i_client.Client.Poll(10000, SelectMode.SelectRead))
            {
            }
            return m_bRun;
        }

        private static bool ReadAll(NetworkStream i_stream, byte[] o_byBuf, int i_iLen)
        {
            int iAt = 0;
            while (iAt < i_iLen)
            {
                int iRead = i_stream.Read(o_byBuf, iAt, i_iLen - iAt);
                if (iRead <= 0)
                    return false;
                iAt += iRead;
            }
            return true;
        }

        private void UdpLoop(UdpClient i_udp, Func<byte[], byte[]> i_answer)
        {
            while (m_bRun)
            {
                IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
                try
                {
                    if (i_udp.Available == 0)
                    {
                        Thread.Sleep(5);
                        continue;
                    }
                    byte[] byData = i_udp.Receive(ref remote);
                    byte[] byReply = i_answer(byData);
                    if (byReply != null)
                        i_udp.Send(byReply, byReply.Length, remote);
                }
                catch (Exception)
                {
                    if (!m_bRun)
                        return;
                }
            }
        }

        /// <summary>The reply PDU to a request PDU (function codes 1-6, 15, 16).</summary>
        public byte[] AnswerModbus(byte[] i_byPdu)
        {
            lock (this)
            {
                KeepAverageAndHistory();
                byte byFun = i_byPdu[0];
                int iStart = (i_byPdu[1] << 8) | i_byPdu[2];
                int iCount = (i_byPdu[3] << 8) | i_byPdu[4];
                switch (byFun)
                {
                    case 1:
                    case 2:
                        {
                            byte[] byReply = new byte[2 + (iCount + 7) / 8];
                            byReply[0] = byFun;
                            byReply[1] = (byte)(byReply.Length - 2);
                            for (int i = 0; i < iCount; i++)
                                if (Coils[(iStart + i) & 0xFFFF])
                                    byReply[2 + i / 8] |= (byte)(1 << (i % 8));
                            return byReply;
                        }
                    case 3:
                    case 4:
                        {
                            byte[] byReply = new byte[2 + 2 * iCount];
                            byReply[0] = byFun;
                            byReply[1] = (byte)(2 * iCount);
                            for (int i = 0; i < iCount; i++)
                            {
                                ushort usValue = Registers[(iStart + i) & 0xFFFF];
                                byReply[2 + 2 * i] = (byte)(usValue >> 8);
                                byReply[3 + 2 * i] = (byte)usValue;
                            }
                            return byReply;
                        }
                    case 5:
                        Coils[iStart] = i_byPdu[3] == 0xFF;
                        if (Coils[iStart])
                            ClearCounter(iStart);
                        return (byte[])i_byPdu.Clone();
                    case 6:
                        Registers[iStart] = (ushort)iCount;
                        return (byte[])i_byPdu.Clone();
                    case 15:
                        for (int i = 0; i < iCount; i++)
                        {
                            Coils[(iStart + i) & 0xFFFF] = (i_byPdu[6 + i / 8] & (1 << (i % 8))) != 0;
                            if (Coils[(iStart + i) & 0xFFFF])
                                ClearCounter((iStart + i) & 0xFFFF);
                        }
                        return new byte[] { byFun, i_byPdu[1], i_byPdu[2], i_byPdu[3], i_byPdu[4] };
                    case 16:
                        // a password check or change is answered, not kept
                        if (iStart == PASSWORD_CHECK_REG || iStart == PASSWORD_CHANGE_REG)
                            return (iStart == PASSWORD_CHECK_REG ? IsPassword(i_byPdu, 6, 2 * iCount) : ChangePassword(i_byPdu, iCount)) ? new byte[] { byFun, i_byPdu[1], i_byPdu[2], i_byPdu[3], i_byPdu[4] } : new byte[] { (byte)(byFun | 0x80), 0x03 };
                        for (int i = 0; i < iCount; i++)
                            Registers[(iStart + i) & 0xFFFF] = (ushort)((i_byPdu[6 + 2 * i] << 8) | i_byPdu[7 + 2 * i]);
                        return new byte[] { byFun, i_byPdu[1], i_byPdu[2], i_byPdu[3], i_byPdu[4] };
                    default:
                        return new byte[] { (byte)(byFun | 0x80), 0x01 };
                }
            }
        }

        private bool IsPassword(byte[] i_byPdu, int i_iOffset, int i_iLength)
        {
            string szGiven = Encoding.ASCII.GetString(i_byPdu, i_iOffset, i_iLength).TrimEnd('\0');
            return Password != null && szGiven == Password;
        }

        public string Description = "";
        // the hardware type (search reply bytes 58-59: 02h 02h a wireless W variant) and the secure mode
        public byte[] HardwareType = new byte[2];
        public bool SecureMode;

        /// <summary>
        /// The reply to a search query datagram (magic "UCES", command code in bytes 24-25):
        /// 0x0010 asks the basic information (device id at 56, hardware type at 58, or in secure
        /// mode the mark 55h AAh 55h AAh at 56, Ethernet mode at 68, IP, mask and
        /// gateway at 80, 84, 88: EthernetMode, NetworkIP, SubnetMask, Gateway), 0x0020 and 0x0030
        /// the serial settings and the frame timeout (PutSerialSettings), 0x0040 and 0x0041 a WISE
        /// module's wireless settings (AnswerWireless), 0x0000 the name
        /// (status at 56, firmware at 60 as its letter, major, minor and build, name and description
        /// lengths at 64 and 65, the texts
        /// from 66). The reply repeats the header with the code's high bit
        /// set and the module's MAC at 16 (as 0,m0,m1,m2,0,m3,m4,m5). Setup commands (0x0200 to
        /// 0x020F, and 0x0040 with its settings) for this MAC are answered with the header and a
        /// result of 0 in bytes 56-59 (TakeSetup); null for anything else.
        /// </summary>
        public byte[] AnswerSearch(byte[] i_byData)
        {
            if (i_byData.Length < 56 || i_byData[0] != 0x55 || i_byData[1] != 0x43 || i_byData[2] != 0x45 || i_byData[3] != 0x53)
                return null;
            int iCode = (i_byData[24] << 8) | i_byData[25];
            byte[] byReply = new byte[128];
            Array.Copy(i_byData, byReply, 56);
            byReply[24] = (byte)(0x80 | (iCode >> 8));
            byReply[16] = 0;
            Array.Copy(Mac, 0, byReply, 17, 3);
            byReply[20] = 0;
            Array.Copy(Mac, 3, byReply, 21, 3);
            if (iCode == 0x0010)
            {
                // the model number's digits as two hex bytes: "6050" gives 0x60, 0x50 (as
                // "BRILATIA-5070", a name given whole, gives 0x50, 0x70)
                string szId = (ModuleName.Substring(ModuleName.IndexOf('-') + 1) + "0000").Substring(0, 4);
                byReply[56] = byte.Parse(szId.Substring(0, 2), NumberStyles.HexNumber);
                byReply[57] = byte.Parse(szId.Substring(2, 2), NumberStyles.HexNumber);
                Array.Copy(HardwareType, 0, byReply, 58, 2);
                // in secure mode the secure mark in place of the hardware type, the device ID its own
                if (SecureMode)
                    Array.Copy(new byte[] { 0x55, 0xAA }, 0, byReply, 58, 2);
                PutNetworkSettings(byReply);
                return byReply;
            }
            if (iCode == 0x0020 || iCode == 0x0030)
            {
                PutSerialSettings(byReply);
                Array.Resize(ref byReply, iCode == 0x0020 ? 104 : 96);
                return byReply;
            }
            if ((iCode == 0x0040 && i_byData.Length <= 56) || iCode == 0x0041)
                return AnswerWireless(iCode, byReply);
            bool bOurs = byReply[17] == Mac[0] && byReply[18] == Mac[1] && byReply[19] == Mac[2] &&
                i_byData[17] == Mac[0] && i_byData[18] == Mac[1] && i_byData[19] == Mac[2] &&
                i_byData[21] == Mac[3] && i_byData[22] == Mac[4] && i_byData[23] == Mac[5];
            if (((iCode >= 0x0200 && iCode <= 0x020F) || iCode == 0x0040) && bOurs)
            {
                // setup: 0x0200-0x0202 carry the name and description (lengths at 64, 65, texts from 66)
                if (iCode >= 0x0200 && iCode <= 0x0202)
                    Description = Encoding.ASCII.GetString(i_byData, 66 + i_byData[64], i_byData[65]);
                TakeSetup(iCode, i_byData);
                Array.Resize(ref byReply, 60);
                return byReply;
            }
            if (iCode == 0x0000)
            {
                byte[] byName = Encoding.ASCII.GetBytes((ModuleName.Contains("-") ? "" : "ADAM") + ModuleName);
                byte[] byDescription = Encoding.ASCII.GetBytes(Description);
                Array.Copy(FirmwareBytes(), 0, byReply, 60, 4);
                byReply[64] = (byte)byName.Length;
                byReply[65] = (byte)byDescription.Length;
                Array.Copy(byName, 0, byReply, 66, byName.Length);
                Array.Copy(byDescription, 0, byReply, 66 + byName.Length, byDescription.Length);
                return byReply;
            }
            return null;
        }

        /// <summary>The firmware as the search reply carries it: its letter, then major, minor and build as numbers ("A4.01 B02" gives 'A', 4, 1, 2; hex digits, no build gives 0).</summary>
        public byte[] FirmwareBytes()
        {
            string[] szParts = (Firmware.Substring(1) + ". . B").Split('.', ' ');
            return new byte[] { (byte)Firmware[0], Hex(szParts[0]), Hex(szParts[1]), Hex(szParts[2].TrimStart('B')) };
        }

        private static byte Hex(string i_szText)
        {
            byte byValue;
            byte.TryParse(i_szText, NumberStyles.HexNumber, null, out byValue);
            return byValue;
        }

        /// <summary>The reply to one ADAM ASCII command datagram ("$01M\r" gives "!01" + name + "\r"), or to a Modbus frame sent by UDP.</summary>
        public byte[] AnswerAscii(byte[] i_byData)
        {
            if (i_byData.Length >= 8 && "$#%@~".IndexOf((char)i_byData[0]) < 0)
            {
                // a Modbus frame (MBAP header) in a datagram
                byte[] byPdu = new byte[i_byData.Length - 7];
                Array.Copy(i_byData, 7, byPdu, 0, byPdu.Length);
                byte[] byReply = AnswerModbus(byPdu);
                byte[] byFrame = new byte[7 + byReply.Length];
                Array.Copy(i_byData, byFrame, 7);
                byFrame[4] = (byte)((byReply.Length + 1) >> 8);
                byFrame[5] = (byte)(byReply.Length + 1);
                Array.Copy(byReply, 0, byFrame, 7, byReply.Length);
                return byFrame;
            }
            byte[] byCoupler = AnswerCoupler(i_byData);
            if (byCoupler != null)
                return byCoupler;
            byte[] byEthercat = AnswerEthercat(i_byData);
            if (byEthercat != null)
                return byEthercat;
            byte[] byGcl = AnswerGcl(i_byData);
            if (byGcl != null)
                return byGcl;
            byte[] byTable = AnswerSlots(i_byData) ?? AnswerSlotIo(i_byData) ?? AnswerModbusTable(i_byData) ?? AnswerWeb(i_byData);
            if (byTable != null)
                return byTable;
            string szCmd = Encoding.ASCII.GetString(i_byData).TrimEnd('\r');
            string szAddr = Address.ToString("X02");
            string szReply = "?" + szAddr;
            int iId, iState;
            // a coupler answers for its sub-devices: "#iiSS" gives ">ii" and the state
            if (szCmd.Length == 5 && szCmd[0] == '#' && szCmd.EndsWith("SS")
                && int.TryParse(szCmd.Substring(1, 2), NumberStyles.HexNumber, null, out iId)
                && SubDeviceStates.TryGetValue(iId, out iState))
                return Encoding.ASCII.GetBytes(">" + szCmd.Substring(1, 2) + iState + "\r");
            // "#iiPDOIN" gives ">ii" and the input image, one character a byte
            byte[] byImage;
            if (szCmd.Length == 8 && szCmd[0] == '#' && szCmd.EndsWith("PDOIN")
                && int.TryParse(szCmd.Substring(1, 2), NumberStyles.HexNumber, null, out iId)
                && SubDeviceInputs.TryGetValue(iId, out byImage))
            {
                List<byte> byReply = new List<byte>(Encoding.ASCII.GetBytes(">" + szCmd.Substring(1, 2)));
                byReply.AddRange(byImage);
                byReply.Add((byte)'\r');
                return byReply.ToArray();
            }
            if (szCmd.Length >= 3 && szCmd.Substring(1, 2) == szAddr)
            {
                string szBody = szCmd.Substring(3), sz518E;
                if (szCmd[0] == '$' && szBody == "M")
                    szReply = "!" + szAddr + ModuleName;
                else if (szCmd[0] == '$' && szBody == "6")
                    szReply = "!" + szAddr + ChannelMask.ToString("X02");
                else if (szCmd[0] == '$' && szBody == "F")
                    szReply = "!" + szAddr + Firmware;
                else if (szCmd[0] == '%' && szBody == "GETSECEN")
                    szReply = "!" + SecurityMode.ToString("X02");
                else if (szCmd[0] == '$' && (szBody.StartsWith("8C") || szBody.StartsWith("8OC")))
                {
                    Dictionary<int, ushort> ranges = RangesOf(ref szBody);
                    int iCh = int.Parse(szBody.Substring(2), NumberStyles.HexNumber);
                    ushort usRange;
                    ranges.TryGetValue(iCh, out usRange);
                    szReply = "!" + szAddr + "C" + iCh.ToString("X") + "R" + usRange.ToString("X04");
                }
                else if (szCmd[0] == '~')
                    szReply = AnswerWatchdog(szBody, szAddr) ?? szReply;
                else if (szCmd[0] == '%')
                    szReply = AnswerPercent(szBody, szAddr) ?? szReply;
                else if (szCmd[0] == '$' && SetRange(szBody))
                    szReply = "!" + szAddr;
                // a zero ("$AA1") or span ("$AA0") calibration, of channel i "$AA1Ci"/"$AA0Ci", is acknowledged
                else if (szCmd[0] == '$' && (szBody == "0" || szBody == "1" || (szBody.Length == 3 && (szBody[0] == '0' || szBody[0] == '1') && szBody[1] == 'C')))
                    szReply = "!" + szAddr;
                else if (szCmd[0] == '$' && (sz518E = Answer518E(szBody, szAddr)) != null)
                    szReply = sz518E;
                else if (szCmd[0] == '$' && szBody.Length >= 4)
                {
                    string szKey = szBody.Substring(0, 4), szValue;
                    lock (Settings)
                    {
                        if (szBody.Length > 4)
                        {
                            Settings[szKey] = szBody.Substring(4);
                            szReply = "!" + szAddr;
                        }
                        else if (Settings.TryGetValue(szKey, out szValue))
                            szReply = "!" + szAddr + szValue;
                    }
                }
            }
            return Encoding.ASCII.GetBytes(szReply + "\r");
        }

        /// <summary>
        /// Arguments: --ip A --type NAME --firmware VER --description TEXT --password TEXT --ssid TEXT (a WISE module's) --mac XX:XX:XX:XX:XX:XX --address N
        /// --modbus-port P --ascii-port P --search-port P, --explorer-port P --explorer-phrase TEXT (the file server), and state: --coil N=0|1 (00001 is 1),
        /// --reg N=VALUE (40001 is 1), --range CH=HEX, --ao-range CH=HEX (an output's), --hardware-type HEX4 (0202 a W variant), --secure-mode 1, --channel-mask HEX (the enabled AI channels), --modbus-table XML, --slots NAME,NAME,... (an ADAM-5000/TCP's), --subdevice ID=STATE (a coupler's sub-device),
        /// --pdoin ID=HEX,HEX,... (its input process data), --web-page PATH (a W variant's web page).
        /// </summary>
        public static EthernetModule FromArgs(string[] i_args)
        {
            EthernetModule module = new EthernetModule();
            module.Registers[GLOBAL_ACTIVE_REG] = 1;
            for (int i = 0; i + 1 < i_args.Length; i += 2)
            {
                string szValue = i_args[i + 1];
                string[] kv = szValue.Split('=');
                switch (i_args[i])
                {
                    case "--ip": module.IP = szValue; break;
                    case "--type": module.ModuleName = szValue; break;
                    case "--firmware": module.Firmware = szValue; break;
                    case "--description": module.Description = szValue; break;
                    case "--password": module.Password = szValue; break;
                    case "--ssid": module.Ssid = szValue; break;
                    case "--address": module.Address = int.Parse(szValue); break;
                    case "--modbus-port": module.ModbusPort = int.Parse(szValue); break;
                    case "--ascii-port": module.AsciiPort = int.Parse(szValue); break;
                    case "--search-port": module.SearchPort = int.Parse(szValue); break;
                    case "--explorer-port": module.ExplorerPort = int.Parse(szValue); break;
                    case "--explorer-phrase": module.ExplorerPhrase = szValue; break;
                    case "--mac":
                        string[] parts = szValue.Split(':', '-');
                        for (int j = 0; j < 6; j++)
                            module.Mac[j] = byte.Parse(parts[j], NumberStyles.HexNumber);
                        break;
                    case "--coil": module.Coils[int.Parse(kv[0]) - 1] = kv[1] == "1"; break;
                    case "--reg": module.Registers[int.Parse(kv[0]) - 1] = ushort.Parse(kv[1]); break;
                    case "--hardware-type": module.HardwareType = new[] { byte.Parse(szValue.Substring(0, 2), NumberStyles.HexNumber), byte.Parse(szValue.Substring(2, 2), NumberStyles.HexNumber) }; break;
                    case "--secure-mode": module.SecureMode = szValue == "1"; break;
                    case "--channel-mask": module.ChannelMask = int.Parse(szValue, NumberStyles.HexNumber); break;
                    case "--modbus-table": module.ModbusTable = szValue; break;
                    case "--slots": module.Slots = szValue.Split(','); module.PutSlotSettings(); break;
                    case "--range": module.Ranges[int.Parse(kv[0])] = ushort.Parse(kv[1], NumberStyles.HexNumber); break;
                    case "--ao-range": module.AoRanges[int.Parse(kv[0])] = ushort.Parse(kv[1], NumberStyles.HexNumber); break;
                    case "--subdevice": module.SubDeviceStates[int.Parse(kv[0])] = int.Parse(kv[1]); break;
                    case "--pdoin":
                        string[] szBytes = kv[1].Split(',');
                        module.SubDeviceInputs[int.Parse(kv[0])] = Array.ConvertAll(szBytes, b => byte.Parse(b, NumberStyles.HexNumber));
                        break;
                    default:
                        if (!module.CouplerArg(i_args[i], szValue) && !module.EthercatArg(i_args[i], szValue) && !module.WebArg(i_args[i], szValue))
                            throw new ArgumentException("unknown option " + i_args[i]);
                        break;
                }
            }
            return module;
        }

        public static int Main(string[] args)
        {
            EthernetModule module = FromArgs(args);
            module.Start();
            Console.WriteLine("ADAM-" + module.ModuleName + " stand-in on " + module.IP + " (Modbus/TCP " + module.ModbusPort + ", UDP " + module.AsciiPort + ", search " + module.SearchPort + "); Ctrl+C ends it");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
