// Stand-in for an RFID reader (a device that is not on this machine) and the RFID tags of the
// ADAM modules in its field. It answers on a serial device file, a pseudo-terminal such as one
// end of `socat pty,raw,echo=0,link=A pty,raw,echo=0,link=B`, the commands of Advantech.RFID's
// RFIDReaderLib ("~AA" and a command, CR): its name and firmware, the tags (EPC and module),
// an ADAM command passed to a powered module, and the settings kept in a tag's memory, all from
// plain in-memory state given on the command line.
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using AdamSerialModule;

namespace RfidReader
{
    public class RfidReader : PtyDevice
    {
        public class Tag
        {
            public string Epc = "";
            public string ModuleId = "";
            // a powered module answers commands through its tag
            public bool Online = true;
            public readonly Dictionary<string, string> Memory = new Dictionary<string, string>();
        }

        public int Address = 1;
        public string ReaderName = "CF-RU5202";
        public string Firmware = "V1.00";
        public readonly List<Tag> Tags = new List<Tag>();

        protected override bool TakeRequest(out byte[] o_byReply)
        {
            o_byReply = null;
            int iCR = m_buffer.IndexOf((byte)'\r');
            if (iCR < 0)
                return false;
            string szCmd = Encoding.ASCII.GetString(m_buffer.GetRange(0, iCR).ToArray());
            m_buffer.RemoveRange(0, iCR + 1);
            string szReply = Answer(szCmd);
            if (szReply != null)
                o_byReply = Encoding.ASCII.GetBytes(szReply + "\r");
            return true;
        }

        /// <summary>The reply to one command ("~01M" gives "!01CF-RU5202"), null when it is not for this reader.</summary>
        public string Answer(string i_szCmd)
        {
            string szAddr = Address.ToString("X02");
            if (i_szCmd.Length < 4 || i_szCmd[0] != '~' || i_szCmd.Substring(1, 2) != szAddr)
                return null;
            string szBody = i_szCmd.Substring(3);
            lock (Tags)
            {
                if (szBody == "M")
                    return "!" + szAddr + ReaderName;
                if (szBody == "F")
                    return "!" + szAddr + Firmware;
                if (szBody == "INV")
                    return "!" + szAddr + string.Join(",", Tags.ConvertAll(t => t.Epc + ":" + t.ModuleId).ToArray());
                int iComma = szBody.IndexOf(',');
                Tag tag = iComma < 1 ? null : Tags.Find(t => t.Epc == szBody.Substring(1, iComma - 1));
                if (tag == null)
                    return "?" + szAddr;
                string szArg = szBody.Substring(iComma + 1), szValue;
                switch (szBody[0])
                {
                    case 'T':
                        // the module answers its name and firmware, and nothing while powered off
                        if (!tag.Online)
                            return "?" + szAddr;
                        if (szArg.Length == 4 && szArg[0] == '$' && szArg[3] == 'M')
                            return "!" + szAddr + "!" + szArg.Substring(1, 2) + tag.ModuleId;
                        return "!" + szAddr + "?" + (szArg.Length >= 3 ? szArg.Substring(1, 2) : "");
                    case 'R':
                        return "!" + szAddr + (tag.Memory.TryGetValue(szArg, out szValue) ? szValue : "");
                    case 'W':
                        int iEq = szArg.IndexOf('=');
                        if (iEq < 1)
                            return "?" + szAddr;
                        tag.Memory[szArg.Substring(0, iEq)] = szArg.Substring(iEq + 1);
                        return "!" + szAddr;
                }
            }
            return "?" + szAddr;
        }

        /// <summary>
        /// Arguments: --device PATH --address N --name NAME --firmware VER, and the tags:
        /// --tag EPC=MODULE (a powered module) or EPC=MODULE,off, --memory EPC:KEY=VALUE (a setting in
        /// the tag's memory).
        /// </summary>
        public static RfidReader FromArgs(string[] i_args)
        {
            RfidReader reader = new RfidReader();
            for (int i = 0; i + 1 < i_args.Length; i += 2)
            {
                string szValue = i_args[i + 1];
                string[] kv = szValue.Split(new[] { '=' }, 2);
                switch (i_args[i])
                {
                    case "--device": reader.Device = szValue; break;
                    case "--address": reader.Address = int.Parse(szValue); break;
                    case "--name": reader.ReaderName = szValue; break;
                    case "--firmware": reader.Firmware = szValue; break;
                    case "--tag":
                        string[] parts = kv[1].Split(',');
                        reader.Tags.Add(new Tag { Epc = kv[0], ModuleId = parts[0], Online = parts.Length < 2 || parts[1] != "off" });
                        break;
                    case "--memory":
                        string[] epcKey = kv[0].Split(':');
                        reader.Tags.Find(t => t.Epc == epcKey[0]).Memory[epcKey[1]] = kv[1];
                        break;
                    default: throw new ArgumentException("unknown option " + i_args[i]);
                }
            }
            return reader;
        }

        public static int Main(string[] args)
        {
            RfidReader reader = FromArgs(args);
            reader.Start();
            Console.WriteLine(reader.ReaderName + " stand-in at address " + reader.Address + " on " + reader.Device + " with " + reader.Tags.Count + " tags; Ctrl+C ends it");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
