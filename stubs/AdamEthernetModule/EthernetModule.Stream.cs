// Part of the Ethernet module stand-in (a device that is not on this machine): the UDP messages
// an ADAM-6000 module sends by itself, from its settings as the configuration pages set them:
// the data stream every "DSIV" milliseconds to the stream hosts ("DIhh" enabled by "DMhh") on
// port "DSPT", an event message to them on port "ETPT" when coils 00001-00016 change, and each
// enabled peer to peer record's message ("P2cc") every its period to its target on port "P2PT".
// The messages' layout is the library's (Advantech.AdamForm.uCtl_AdamUdpServer). A module holds
// these settings from the start (PutDefaultSettings), each kept as written from then on.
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
        public const byte MSG_STREAM = 1, MSG_EVENT = 2, MSG_P2P = 3;
        private int m_iSeq;

        private int HexSetting(string i_szCode)
        {
            string szValue;
            int iValue;
            lock (Settings)
                if (!Settings.TryGetValue(i_szCode, out szValue))
                    return 0;
            return int.TryParse(szValue, NumberStyles.HexNumber, null, out iValue) ? iValue : 0;
        }

        /// <summary>
        /// Gives the settings the module holds from the start, where none was given: peer to peer
        /// in basic mode (the module's record "P2FF": change of state off, every 3 s, to 0.0.0.0,
        /// no channel, deviation 5), and for each of channels 00-1F a record that is off (period 0)
        /// and names the same channel of a module of its own type (counted from 17 on a digital
        /// module, from 11 on an analog one, as the P2P page counts them) at 0.0.0.0; P2P on port
        /// 1025, not the upper half of the values ("P2VS" 0); the data stream every 1000 ms to none
        /// of its eight hosts (0.0.0.0) on port 5168; no event trigger ("EM00"-"EM03" all 0) on
        /// port 8168; the network diagnostic off ("NDEN" 0); the watchdog guarding no slot ("WDMK" 00).
        /// </summary>
        private void PutDefaultSettings()
        {
            string szId = (ModuleName.Substring(ModuleName.IndexOf('-') + 1) + "0000").Substring(2, 2);
            int iFirst = "50 51 52 60 66".Contains(szId) ? 0x11 : 0x0B;
            Dictionary<string, string> defaults = new Dictionary<string, string>
            {
                { "P2FF", "0" + "0003" + "00000000" + "FF" + "FF" + "00000000" + "0005" },
                { "P2PT", 1025.ToString("X04") },
                { "P2VS", "0" },
                { "NDEN", "0" },
                { "WDMK", "00" },
                { "DSIV", 1000.ToString("X08") },
                { "DSPT", 5168.ToString("X04") },
                { "ETPT", 8168.ToString("X04") }
            };
            for (int i = 0; i < 32; i++)
                defaults["P2" + i.ToString("X02")] = "0" + "0000" + "00000000" + (iFirst + i).ToString("X02") + szId + "00000000" + "0005";
            for (int i = 0; i < 8; i++)
            {
                defaults["DI" + i.ToString("X02")] = "00000000";
                defaults["DM" + i.ToString("X02")] = "0";
            }
            for (int i = 0; i < 4; i++)
                defaults["EM" + i.ToString("X02")] = new string('0', 32);
            lock (Settings)
                foreach (KeyValuePair<string, string> setting in defaults)
                    if (!Settings.ContainsKey(setting.Key))
                        Settings[setting.Key] = setting.Value;
        }

        /// <summary>The message of the given type: header, type, sequence, module id, coils 00001-00016, registers 40001-40008.</summary>
        public byte[] Message(byte i_byType)
        {
            List<byte> msg = new List<byte>(Encoding.ASCII.GetBytes("#ADAMMSG"));
            int iSeq = Interlocked.Increment(ref m_iSeq);
            string szId = (ModuleName + "0000").Substring(0, 4);
            msg.AddRange(new byte[] { i_byType, (byte)(iSeq >> 8), (byte)iSeq,
                byte.Parse(szId.Substring(0, 2), NumberStyles.HexNumber), byte.Parse(szId.Substring(2, 2), NumberStyles.HexNumber) });
            lock (this)
            {
                int iCoils = CoilBits();
                msg.Add((byte)iCoils);
                msg.Add((byte)(iCoils >> 8));
                msg.Add(8);
                for (int i = 0; i < 8; i++)
                {
                    msg.Add((byte)(Registers[i] >> 8));
                    msg.Add((byte)Registers[i]);
                }
            }
            return msg.ToArray();
        }

        private int CoilBits()
        {
            int iCoils = 0;
            for (int i = 0; i < 16; i++)
                if (Coils[i])
                    iCoils |= 1 << i;
            return iCoils;
        }

        private void SendTo(UdpClient i_udp, byte[] i_byMsg, int i_iIP, int i_iPort)
        {
            if (i_iIP == 0 || i_iPort <= 0)
                return;
            byte[] byIP = { (byte)(i_iIP >> 24), (byte)(i_iIP >> 16), (byte)(i_iIP >> 8), (byte)i_iIP };
            try
            {
                i_udp.Send(i_byMsg, i_byMsg.Length, new IPEndPoint(new IPAddress(byIP), i_iPort));
            }
            catch (SocketException)
            {
            }
        }

        private void StreamLoop()
        {
            Dictionary<string, DateTime> dtLast = new Dictionary<string, DateTime>();
            int iLastCoils = CoilBits();
            using (UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Parse(IP), 0)))
            {
                while (m_bRun)
                {
                    Thread.Sleep(10);
                    DateTime dtNow = DateTime.Now;
                    int iCoils;
                    lock (this)
                        iCoils = CoilBits();
                    bool bEvent = iCoils != iLastCoils;
                    iLastCoils = iCoils;
                    SendApaxStream(udp, dtLast, dtNow);
                    int iInterval = HexSetting("DSIV");
                    bool bStream = iInterval > 0 && (!dtLast.ContainsKey("DSIV") || (dtNow - dtLast["DSIV"]).TotalMilliseconds >= iInterval);
                    if (bStream)
                        dtLast["DSIV"] = dtNow;
                    for (int i = 0; i < 8; i++)
                    {
                        if (HexSetting("DM" + i.ToString("X02")) != 1)
                            continue;
                        if (bStream)
                            SendTo(udp, Message(MSG_STREAM), HexSetting("DI" + i.ToString("X02")), HexSetting("DSPT"));
                        if (bEvent)
                            SendTo(udp, Message(MSG_EVENT), HexSetting("DI" + i.ToString("X02")), HexSetting("ETPT"));
                    }
                    List<KeyValuePair<string, string>> records;
                    lock (Settings)
                        records = new List<KeyValuePair<string, string>>(Settings);
                    foreach (KeyValuePair<string, string> record in records)
                    {
                        // an enabled channel record "P2cc" (E, PPPP period, IIIIIIII target, ...)
                        int iPeriod, iTarget;
                        if (!record.Key.StartsWith("P2") || record.Key == "P2FF" || record.Value.Length != 29 || record.Value[0] != '1' ||
                            !int.TryParse(record.Value.Substring(1, 4), NumberStyles.HexNumber, null, out iPeriod) ||
                            !int.TryParse(record.Value.Substring(5, 8), NumberStyles.HexNumber, null, out iTarget))
                            continue;
                        DateTime dtSent;
                        if (dtLast.TryGetValue(record.Key, out dtSent) && (dtNow - dtSent).TotalMilliseconds < Math.Max(iPeriod, 10))
                            continue;
                        dtLast[record.Key] = dtNow;
                        SendTo(udp, Message(MSG_P2P), iTarget, HexSetting("P2PT"));
                    }
                }
            }
        }
    }
}
