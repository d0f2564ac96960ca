/*
 * Keeps each opened COM port in a static table keyed by an integer handle, which OpenRfidComPort
 * writes into the reader object and every later call passes back. Every reader command goes
 * through Transaction, which serializes exchanges on each port, frames the command with the
 * reader's address as two hex digits, and strips the "!AA" prefix and the CR from the answer. The
 * tag setting methods build on ReadTagSetting and WriteTagSetting, encoding each setting as a
 * fixed number of comma-separated integers. Port and reply failures come back as one of the RFID_
 * codes below.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Advantech.Adam;
using Advantech.Common;

namespace Advantech.RFID
{
    /// <summary>
    /// The command exchange with an RFID reader on a COM port (9600 8N1). The reader takes
    /// "~AA" (its address in hex) and a command, ending in CR, and answers "!AA" and data, or
    /// "?AA" for a command it refuses. Not from the tree: the commands are the library's own,
    /// after the ADAM ASCII commands: "M" the reader's name, "F" its firmware, "INV" the tags in
    /// the field (EPC:module, comma separated), "T" + EPC + "," + an ADAM command for the tag's
    /// module (the module's reply follows "!AA"), "R" + EPC + "," + key reads a setting in the
    /// tag's memory, "W" + EPC + "," + key + "=" + value writes one.
    /// </summary>
    public static class RFIDReaderLib
    {
        /// <summary>
        /// These are the result codes of the public calls; GetErrorDesc turns one into text.
        /// </summary>
        public const int RFID_SUCCESS = 0;
        public const int RFID_ERR_OPEN_PORT = 1;
        public const int RFID_ERR_NO_REPLY = 2;
        public const int RFID_ERR_REFUSED = 3;
        public const int RFID_ERR_NOT_OPEN = 4;

        /// <summary>
        /// This table and s_nextHandle are guarded by the table's lock, so concurrent opens get
        /// distinct handles; handles start at 1 because 0 marks a reader whose port is not open.
        /// </summary>
        private static readonly Dictionary<int, ComPort> s_ports = new Dictionary<int, ComPort>();
        private static int s_nextHandle = 1;

        public static int OpenRfidComPort(ref RFIDReaderObj reader)
        {
            ComPort port = new ComPort(reader.comPort);
            // On failure nothing is registered, and reader.portHandler keeps its old value.
            if (!port.OpenComPort())
                return RFID_ERR_OPEN_PORT;
            port.SetComPortState(Baudrate.Baud9600, Databits.Eight, Parity.None, Stopbits.One);
            port.SetComPortTimeout(50, 500, 0, 500, 0);
            lock (s_ports)
            {
                // The handle written into the reader here is its only link to the port.
                reader.portHandler = s_nextHandle++;
                s_ports[reader.portHandler] = port;
            }
            return RFID_SUCCESS;
        }

        public static void CloseRfidComPort(ref RFIDReaderObj reader)
        {
            ComPort port;
            lock (s_ports)
            {
                // An unknown or already closed handle is not an error; the reader's handle is
                // still reset to 0 below.
                if (s_ports.TryGetValue(reader.portHandler, out port))
                    s_ports.Remove(reader.portHandler);
            }
            if (port != null)
                port.CloseComPort();
            reader.portHandler = 0;
        }

        public static string GetErrorDesc(int errorCode, int portCode)
        {
            // Every text except success's begins with a space. RFID_ERR_NOT_OPEN and any unknown
            // code share the default text, and portCode appears only in the open-port text.
            switch (errorCode)
            {
                case RFID_SUCCESS: return "";
                case RFID_ERR_OPEN_PORT: return " Cannot open the COM port (" + portCode + ").";
                case RFID_ERR_NO_REPLY: return " The reader does not answer.";
                case RFID_ERR_REFUSED: return " The reader refused the command.";
                default: return " The COM port is not open.";
            }
        }

        /// <summary>
        /// Sends "~AA" + command and takes the data of the reply.
        /// </summary>
        private static int Transaction(int portHandler, int comAddress, string command, out string reply)
        {
            reply = "";
            ComPort port;
            lock (s_ports)
            {
                // A handle that was never opened, or is already closed, fails before anything is
                // sent.
                if (!s_ports.TryGetValue(portHandler, out port))
                    return RFID_ERR_NOT_OPEN;
            }
            string answer = "";
            // Locking the port keeps two threads from interleaving their commands and replies on
            // one reader.
            lock (port)
            {
                // Purging first drops any late bytes from an earlier exchange, which would
                // otherwise be read as the start of this reply.
                port.SetPurge((int)(Purge.RXClear | Purge.TXClear));
                // The address goes out as two uppercase hex digits, so address 1 with the name
                // command sends "~01M\r".
                port.Send("~" + comAddress.ToString("X02") + command + "\r");
                string part;
                // Parts are appended until the text ends in CR or Recv returns nothing more, so a
                // reply split over several reads is joined.
                while (!answer.EndsWith("\r") && port.Recv(out part) > 0)
                    answer += part;
            }
            // The shortest valid answer is "!AA\r". An answer without a CR means the reader
            // stopped mid-reply or never answered.
            if (!answer.EndsWith("\r") || answer.Length < 4)
                return RFID_ERR_NO_REPLY;
            // A "?AA" refusal and an answer bearing another address are both reported as refused.
            if (answer[0] != '!' || answer.Substring(1, 2) != comAddress.ToString("X02"))
                return RFID_ERR_REFUSED;
            // This drops the three-character prefix and the CR: "!01ABC\r" (length 7) gives
            // Substring(3, 3), which is "ABC".
            reply = answer.Substring(3, answer.Length - 4);
            return RFID_SUCCESS;
        }

        public static int GetReaderInfo(ref RFIDReaderObj reader)
        {
            string name, firmware;
            int ret = Transaction(reader.portHandler, reader.comAddress, "M", out name);
            // Firmware is asked for only after the name succeeds, and the reader's fields change
            // only when both succeed; otherwise ret is the first failing code.
            if (ret == RFID_SUCCESS && (ret = Transaction(reader.portHandler, reader.comAddress, "F", out firmware)) == RFID_SUCCESS)
            {
                reader.readerName = name;
                reader.firmware = firmware;
            }
            return ret;
        }

        public static int TagInventory(RFIDReaderObj reader, out List<RFIDTagObj> tagList)
        {
            tagList = new List<RFIDTagObj>();
            string reply;
            int ret = Transaction(reader.portHandler, reader.comAddress, "INV", out reply);
            if (ret != RFID_SUCCESS)
                return ret;
            // For example, "E1:4117,E2" gives two tags, the second with an empty moduleId. An
            // empty reply gives an empty list and success.
            foreach (string item in reply.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = item.Split(':');
                tagList.Add(new RFIDTagObj { epc = parts[0], moduleId = parts.Length > 1 ? parts[1] : "" });
            }
            return RFID_SUCCESS;
        }

        /// <summary>
        /// Sends an ADAM ASCII command to the tag's module; resp is the module's reply.
        /// </summary>
        public static int rfid_writeAsciiCommand(int portHandler, int comAddress, ref RFIDTagObj tag, string command, out string resp)
        {
            // The module's answer arrives as the data of the reader's reply, so resp holds it with
            // the "!AA" prefix and the CR removed.
            return Transaction(portHandler, comAddress, "T" + tag.epc + "," + command, out resp);
        }

        public static int ReadTagSetting(RFIDReaderObj reader, RFIDTagObj tag, string key, out string value)
        {
            return Transaction(reader.portHandler, reader.comAddress, "R" + tag.epc + "," + key, out value);
        }

        public static int WriteTagSetting(RFIDReaderObj reader, RFIDTagObj tag, string key, string value)
        {
            string reply;
            return Transaction(reader.portHandler, reader.comAddress, "W" + tag.epc + "," + key + "=" + value, out reply);
        }

        /// <summary>
        /// The module type of a tag's module number ("4117"); None for another.
        /// </summary>
        public static Adam4000Type GetAdam4100Type(string moduleId)
        {
            int number;
            // NumberStyles.Integer accepts surrounding whitespace and a sign. A number that is not
            // a member of Adam4000Type gives None, just as text that is not a number does.
            if (int.TryParse(moduleId, NumberStyles.Integer, CultureInfo.InvariantCulture, out number) && Enum.IsDefined(typeof(Adam4000Type), number))
                return (Adam4000Type)number;
            return Adam4000Type.None;
        }

        // The I/O settings in the tag's memory: one key a channel ("DO0"), the fields of RFID's
        // setting classes in order, comma separated, flags as 1 or 0.

        public static int GetDoSetting(RFIDReaderObj reader, RFIDTagObj tag, int channel, out AdamDoSetting setting)
        {
            // The default setting is the result whenever the read fails or the tag holds no DO
            // setting yet; ret still tells which case occurred.
            setting = new AdamDoSetting(channel);
            int[] v;
            int ret = ReadFields(reader, tag, "DO" + channel, 8, out v);
            if (ret == RFID_SUCCESS && v != null)
                setting = new AdamDoSetting(channel, v[0], v[1] != 0, v[2], v[3], v[4], v[5], v[6], v[7]);
            return ret;
        }

        public static int SetDoSetting(RFIDReaderObj reader, RFIDTagObj tag, AdamDoSetting s)
        {
            return WriteFields(reader, tag, "DO" + s.channel, s.mode, s.FSV ? 1 : 0, s.PulseLowWidth, s.PulseHighWidth, s.PulseMode, s.PulseCount, s.LowDelayWidth, s.HighDelayWidth);
        }

        public static int GetDiSetting(RFIDReaderObj reader, RFIDTagObj tag, int channel, out AdamDiSetting setting)
        {
            setting = new AdamDiSetting(channel);
            int[] v;
            int ret = ReadFields(reader, tag, "DI" + channel, 6, out v);
            if (ret == RFID_SUCCESS && v != null)
                setting = new AdamDiSetting(channel, v[0], v[1] != 0, v[2] != 0, v[3], v[4], v[5] != 0);
            return ret;
        }

        public static int SetDiSetting(RFIDReaderObj reader, RFIDTagObj tag, AdamDiSetting s)
        {
            return WriteFields(reader, tag, "DI" + s.channel, s.mode, s.bInvert ? 1 : 0, s.bDigitalFilter ? 1 : 0, s.filterLowWidth, s.filterHighWidth, s.bKeepLastValue ? 1 : 0);
        }

        public static int GetAiSetting(RFIDReaderObj reader, RFIDTagObj tag, int channel, out AdamAiSetting setting)
        {
            setting = new AdamAiSetting(channel);
            int[] v;
            int ret = ReadFields(reader, tag, "AI" + channel, 6, out v);
            if (ret == RFID_SUCCESS && v != null)
                setting = new AdamAiSetting(channel, v[0], v[1] != 0, v[2] != 0, v[3], v[4] != 0, v[5]);
            return ret;
        }

        public static int SetAiSetting(RFIDReaderObj reader, RFIDTagObj tag, AdamAiSetting s)
        {
            return WriteFields(reader, tag, "AI" + s.channel, s.range, s.channelEnable ? 1 : 0, s.bSoftwareFilter ? 1 : 0, s.filterRate, s.bBurnOutEnable ? 1 : 0, s.BurnOutSetting);
        }

        /// <summary>
        /// The general setting; its watchdog time is kept in tenths of a second.
        /// </summary>
        public static int GetGeneralSetting(RFIDReaderObj reader, RFIDTagObj tag, out AdamGeneralSetting setting)
        {
            setting = new AdamGeneralSetting();
            int[] v;
            int ret = ReadFields(reader, tag, "GEN", 8, out v);
            if (ret == RFID_SUCCESS && v != null)
                setting = new AdamGeneralSetting { addressId = v[0], baudRate = v[1], bCheckSumEnable = v[2] != 0, bHighSpeedEnable = v[3] != 0, integration = v[4], dataFormat = v[5], protocol = v[6], wdt = v[7] / 10.0f };
            return ret;
        }

        public static int SetGeneralSetting(RFIDReaderObj reader, RFIDTagObj tag, AdamGeneralSetting s)
        {
            // The value is rounded to whole tenths before it is stored, so 2.5 is written as 25.
            return WriteFields(reader, tag, "GEN", s.addressId, s.baudRate, s.bCheckSumEnable ? 1 : 0, s.bHighSpeedEnable ? 1 : 0, s.integration, s.dataFormat, s.protocol, (int)Math.Round(s.wdt * 10));
        }

        // values null when the tag holds no such setting yet (an empty reply)
        private static int ReadFields(RFIDReaderObj reader, RFIDTagObj tag, string key, int count, out int[] values)
        {
            values = null;
            string reply;
            int ret = ReadTagSetting(reader, tag, key, out reply);
            // An empty reply returns success with values null, which the Get methods take to mean
            // no stored setting.
            if (ret != RFID_SUCCESS || reply.Length == 0)
                return ret;
            string[] parts = reply.Split(',');
            // A field count other than the expected one is reported as a refusal. A field that is
            // not an integer makes int.Parse throw FormatException.
            if (parts.Length != count)
                return RFID_ERR_REFUSED;
            values = Array.ConvertAll(parts, p => int.Parse(p, CultureInfo.InvariantCulture));
            return RFID_SUCCESS;
        }

        private static int WriteFields(RFIDReaderObj reader, RFIDTagObj tag, string key, params int[] values)
        {
            // The invariant culture keeps the numbers independent of the machine's culture. For DO
            // channel 0, values 2,1,0,... send "W" + epc + ",DO0=2,1,0,...".
            return WriteTagSetting(reader, tag, key, string.Join(",", Array.ConvertAll(values, v => v.ToString(CultureInfo.InvariantCulture))));
        }
    }
}
