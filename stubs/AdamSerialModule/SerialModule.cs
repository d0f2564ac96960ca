// Stand-in for an ADAM-4000 serial I/O module (a device that is not on this machine). It
// answers on a serial device file, a pseudo-terminal such as one end of
// `socat pty,raw,echo=0,link=A pty,raw,echo=0,link=B`, as a module at one address does: the
// ADAM ASCII commands (with or without checksum) and Modbus RTU requests, from plain in-memory
// state (module name, firmware, configuration, channel values) given on the command line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Threading;

namespace AdamSerialModule
{
    public partial class SerialModule : PtyDevice
    {
        public int Address = 1;
        public bool Init;         // its INIT* terminal grounded: it answers at address 00 (its own address in the replies), where the pages change baud rate, checksum and integration time
        public string ModuleName = "4017";
        public string Firmware = "A1.00";
        public string Config;     // "$AA2" reply body: type code, baud rate code, data format byte (a fresh module's where --config gives none, PutFreshSettings)
        public bool Checksum;
        public float[] AnalogValues = new float[8];
        // the digital states, up to 16 channels each: the coils from 00001 (inputs) and from 00017 (outputs), where the Modbus RTU pages read them
        public ushort DigitalInputs { get { return CoilBits(0); } set { PutCoilBits(0, value); } }
        public ushort DigitalOutputs { get { return CoilBits(16); } set { PutCoilBits(16, value); } }
        public readonly ushort[] Registers = new ushort[65536];
        public readonly bool[] Coils = new bool[65536];
        // Other settings, by lead character and command letters ("$9C0", "@GM"): the command
        // alone reads the value ("!AA" + value; ">" + value for a "#" command), the command with data after it stores the data.
        public readonly Dictionary<string, string> Settings = new Dictionary<string, string>();

        private static bool IsAsciiLead(byte i_by)
        {
            return i_by == '$' || i_by == '#' || i_by == '%' || i_by == '@' || i_by == '~';
        }

        // Takes one whole request off the buffer and makes its reply (null: not for this module).
        protected override bool TakeRequest(out byte[] o_byReply)
        {
            o_byReply = null;
            if (IsController)
                return TakeControllerInput(out o_byReply);
            if (m_buffer.Count == 0)
                return false;
            if (IsAsciiLead(m_buffer[0]))
            {
                int iCR = m_buffer.IndexOf((byte)'\r');
                if (iCR < 0)
                    return false;
                string szCmd = Encoding.ASCII.GetString(m_buffer.GetRange(0, iCR).ToArray());
                m_buffer.RemoveRange(0, iCR + 1);
                string szReply = AnswerAscii(szCmd);
                if (szReply != null)
                    o_byReply = Encoding.ASCII.GetBytes(szReply + "\r");
                return true;
            }
            if (m_buffer.Count < 8)
                return false;
            int iLen = 8;
            if (m_buffer[1] == 15 || m_buffer[1] == 16)
                iLen = 9 + m_buffer[6];
            if (m_buffer.Count < iLen)
                return false;
            byte[] byFrame = m_buffer.GetRange(0, iLen).ToArray();
            m_buffer.RemoveRange(0, iLen);
            o_byReply = AnswerRtu(byFrame);
            return true;
        }

        /// <summary>The reply to one ASCII command (without "\r"); null when it is for another address or its checksum is wrong.</summary>
        public string AnswerAscii(string i_szCmd)
        {
            if (Checksum)
            {
                if (i_szCmd.Length < 3 || Sum(i_szCmd.Substring(0, i_szCmd.Length - 2)) != i_szCmd.Substring(i_szCmd.Length - 2).ToUpper())
                    return null;
                i_szCmd = i_szCmd.Substring(0, i_szCmd.Length - 2);
            }
            string szAddr = Address.ToString("X02");
            if (i_szCmd.Length < 3 || i_szCmd.Substring(1, 2) != (Init ? "00" : szAddr))
                return null;
            string szBody = i_szCmd.Substring(3);
            string szReply = "?" + szAddr, szDownload;
            lock (this)
            {
                string szPage = AnswerPages(i_szCmd[0], szBody, szAddr) ?? AnswerAlarm(i_szCmd[0], szBody, szAddr) ?? AnswerCalibration(i_szCmd[0], szBody, szAddr);
                if (szPage != null)
                    szReply = szPage;
                else if (i_szCmd[0] == '$' && szBody == "M")
                    szReply = "!" + szAddr + ModuleName;
                else if (i_szCmd[0] == '$' && szBody == "F")
                    szReply = "!" + szAddr + Firmware;
                else if (i_szCmd[0] == '$' && szBody == "2")
                    szReply = "!" + szAddr + Config;
                else if (i_szCmd[0] == '%' && szBody.Length == 8)
                {
                    Address = int.Parse(szBody.Substring(0, 2), NumberStyles.HexNumber);
                    Config = szBody.Substring(2);
                    szReply = "!" + szBody.Substring(0, 2);
                }
                else if (i_szCmd[0] == '$' && szBody == "6")
                    szReply = "!" + DigitalStates() + "00";
                else if (i_szCmd[0] == '#' && szBody == "")
                {
                    StringBuilder sb = new StringBuilder(">");
                    foreach (float fValue in AnalogValues)
                        sb.Append(Value(fValue));
                    szReply = sb.ToString();
                }
                else if (i_szCmd[0] == '#' && szBody.Length == 2 && szBody[0] == 'C' && Uri.IsHexDigit(szBody[1]))
                    szReply = ">" + Value(AnalogValues[int.Parse(szBody.Substring(1), NumberStyles.HexNumber) % AnalogValues.Length]);
                else if (i_szCmd[0] == '#' && szBody.Length == 4 && szBody[0] == '1')
                {
                    int iCh = int.Parse(szBody.Substring(1, 1), NumberStyles.HexNumber);
                    if (szBody.Substring(2) == "01")
                        DigitalOutputs |= (ushort)(1 << iCh);
                    else
                        DigitalOutputs &= (ushort)~(1 << iCh);
                    szReply = ">";
                }
                else if (i_szCmd[0] == '$' && (szDownload = AnswerDownload(szAddr, szBody)) != null)
                    szReply = szDownload;
                else if (Setting(Settings, i_szCmd[0] + szBody) != null)
                {
                    string szKey = Setting(Settings, i_szCmd[0] + szBody);
                    if (szKey.Length == szBody.Length + 1)
                        szReply = (i_szCmd[0] == '#' ? ">" : "!" + szAddr) + Settings[szKey];
                    else
                    {
                        Settings[szKey] = szBody.Substring(szKey.Length - 1);
                        szReply = "!" + szAddr;
                    }
                }
            }
            return Checksum ? szReply + Sum(szReply) : szReply;
        }

        private static string Value(float i_fValue)
        {
            return (i_fValue < 0 ? "-" : "+") + Math.Abs(i_fValue).ToString("00.000", CultureInfo.InvariantCulture);
        }

        // The longest key of i_settings the command starts with; null when there is none.
        public static string Setting(IDictionary<string, string> i_settings, string i_szCmd)
        {
            string szFound = null;
            foreach (string szKey in i_settings.Keys)
                if (i_szCmd.StartsWith(szKey, StringComparison.Ordinal) && (szFound == null || szKey.Length > szFound.Length))
                    szFound = szKey;
            return szFound;
        }

        private static string Sum(string i_sz)
        {
            int iSum = 0;
            foreach (char c in i_sz)
                iSum += c;
            return (iSum & 0xFF).ToString("X02");
        }

        /// <summary>The reply frame to one Modbus RTU frame; null for another slave or a bad CRC.</summary>
        public byte[] AnswerRtu(byte[] i_byFrame)
        {
            int iLen = i_byFrame.Length;
            if (i_byFrame[0] != Address || Crc(i_byFrame, iLen - 2) != (i_byFrame[iLen - 2] | (i_byFrame[iLen - 1] << 8)))
                return null;
            byte byFun = i_byFrame[1];
            int iStart = (i_byFrame[2] << 8) | i_byFrame[3];
            int iCount = (i_byFrame[4] << 8) | i_byFrame[5];
            List<byte> reply = new List<byte> { (byte)Address, byFun };
            lock (this)
            {
                PutCounterRegs();
                switch (byFun)
                {
                    case 1:
                    case 2:
                        byte[] byBits = new byte[(iCount + 7) / 8];
                        for (int i = 0; i < iCount; i++)
                            if (Coils[(iStart + i) & 0xFFFF])
                                byBits[i / 8] |= (byte)(1 << (i % 8));
                        reply.Add((byte)byBits.Length);
                        reply.AddRange(byBits);
                        break;
                    case 3:
                    case 4:
                        reply.Add((byte)(2 * iCount));
                        for (int i = 0; i < iCount; i++)
                        {
                            reply.Add((byte)(Registers[(iStart + i) & 0xFFFF] >> 8));
                            reply.Add((byte)Registers[(iStart + i) & 0xFFFF]);
                        }
                        break;
                    case 5:
                        Coils[iStart] = i_byFrame[4] == 0xFF;
                        ClearCount(iStart, Coils[iStart]);
                        reply.AddRange(new byte[] { i_byFrame[2], i_byFrame[3], i_byFrame[4], i_byFrame[5] });
                        break;
                    case 6:
                        Registers[iStart] = (ushort)iCount;
                        reply.AddRange(new byte[] { i_byFrame[2], i_byFrame[3], i_byFrame[4], i_byFrame[5] });
                        break;
                    case 16:
                        for (int i = 0; i < iCount; i++)
                            Registers[(iStart + i) & 0xFFFF] = (ushort)((i_byFrame[7 + 2 * i] << 8) | i_byFrame[8 + 2 * i]);
                        reply.AddRange(new byte[] { i_byFrame[2], i_byFrame[3], i_byFrame[4], i_byFrame[5] });
                        break;
                    default:
                        reply[1] = (byte)(byFun | 0x80);
                        reply.Add(0x01);
                        break;
                }
            }
            int iCrc = Crc(reply.ToArray(), reply.Count);
            reply.Add((byte)iCrc);
            reply.Add((byte)(iCrc >> 8));
            return reply.ToArray();
        }

        private static int Crc(byte[] i_byData, int i_iLen)
        {
            int iCrc = 0xFFFF;
            for (int i = 0; i < i_iLen; i++)
            {
                iCrc ^= i_byData[i];
                for (int j = 0; j < 8; j++)
                    iCrc = (iCrc & 1) != 0 ? (iCrc >> 1) ^ 0xA001 : iCrc >> 1;
            }
            return iCrc;
        }

        /// <summary>
        /// Arguments: --device PATH --address N --name NAME --firmware VER --config BODY
        /// --checksum 0|1, --init 0|1, and state: --ai CH=VALUE, --di HEX, --do HEX, --reg N=VALUE (40001 is 1),
        /// --setting KEY=VALUE (an ASCII setting as Settings keeps it, e.g. "$9C0=+00.000").
        /// </summary>
        public static SerialModule FromArgs(string[] i_args)
        {
            SerialModule module = new SerialModule();
            for (int i = 0; i + 1 < i_args.Length; i += 2)
            {
                string szValue = i_args[i + 1];
                string[] kv = szValue.Split('=');
                switch (i_args[i])
                {
                    case "--device": module.Device = szValue; break;
                    case "--address": module.Address = int.Parse(szValue); break;
                    case "--name": module.ModuleName = szValue; break;
                    case "--firmware": module.Firmware = szValue; break;
                    case "--config": module.Config = szValue; break;
                    case "--checksum": module.Checksum = szValue == "1"; break;
                    case "--init": module.Init = szValue == "1"; break;
                    case "--ai": module.AnalogValues[int.Parse(kv[0])] = float.Parse(kv[1], CultureInfo.InvariantCulture); break;
                    case "--di": module.DigitalInputs = ushort.Parse(szValue, NumberStyles.HexNumber); break;
                    case "--do": module.DigitalOutputs = ushort.Parse(szValue, NumberStyles.HexNumber); break;
                    case "--setting": module.Settings[kv[0]] = kv[1]; break;
                    case "--reg": module.Registers[int.Parse(kv[0]) - 1] = ushort.Parse(kv[1]); break;
                    default: throw new ArgumentException("unknown option " + i_args[i]);
                }
            }
            module.PutSlotSettings();
            module.PutPageSettings();
            module.PutPidSettings();
            module.PutFreshSettings();
            return module;
        }

        public static int Main(string[] args)
        {
            SerialModule module = FromArgs(args);
            module.Start();
            Console.WriteLine("ADAM-" + module.ModuleName + " stand-in at address " + module.Address + " on " + module.Device + "; Ctrl+C ends it");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
