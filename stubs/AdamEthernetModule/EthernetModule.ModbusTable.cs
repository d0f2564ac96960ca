// Part of the Ethernet module stand-in (see EthernetModule.cs; a device that is not on this
// machine): the Modbus address table of a firmware 5 module, an XML text kept as it is given, as
// the main window reads it over the ASCII port. "$01PD" gives the table's ID ("!01" and eight hex
// digits; the stand-in's choice is the sum of the table's bytes, so another table has another ID),
// "$01UMBINIT" starts the upload and gives the table's length (">01" and four hex digits), each
// "$01UMBUPLD" the next piece (">01", the piece's number and length, two hex digits each, and its
// text) and, after the last one, ">01FFFF" and the sum of the table's bytes (the low four hex
// digits).
using System.Text;

namespace AdamEthernetModule
{
    public partial class EthernetModule
    {
        // by default the blocks of its own coils: DI status from 00001, DO status from 00017
        private const string PLAIN_MODBUS_TABLE = "<ModbusAddress><ref0x><item name=\"DI status\" base=\"1\"/><item name=\"DO status\" base=\"17\"/></ref0x></ModbusAddress>";
        // (a 6200 module with DI counters also those of its counters, one with pulse outputs their
        // pulse counts: PutCounterTable; one with analog inputs, the channels enabled (--channel-mask
        // or from its start, PutFreshRanges), their values from 40001 and their status words from
        // 40101, two registers a channel, and a 6217/6218 its average at 40009, its channels' and
        // average's highest values from 40011 and 40019, lowest from 40021 and 40029, and their
        // reset coils from 00101, 00109, 00111 and 00119: PutAnalogTable, EthernetModule.Average.cs)
        public string ModbusTable = PLAIN_MODBUS_TABLE;
        private const int MODBUS_TABLE_PIECE = 200;
        // the next character the upload sends
        private int m_iModbusTableAt;

        private void PutAnalogTable()
        {
            if (ModbusTable != PLAIN_MODBUS_TABLE || ChannelMask == 0)
                return;
            ModbusTable = PLAIN_MODBUS_TABLE.Replace("</ref0x>", "</ref0x><ref4x><item name=\"AI value\" base=\"1\"/><item name=\"AI status\" base=\"101\"/></ref4x>");
            if (ModuleName == "6217" || ModuleName == "6218")
                ModbusTable = ModbusTable.Replace("</ref0x>", "<item name=\"Reset historical max AI value\" base=\"101\"/><item name=\"Reset historical max AI average\" base=\"109\"/>"
                    + "<item name=\"Reset historical min AI value\" base=\"111\"/><item name=\"Reset historical min AI average\" base=\"119\"/></ref0x>")
                    .Replace("</ref4x>", "<item name=\"AI average\" base=\"9\"/><item name=\"Historical max AI value\" base=\"11\"/><item name=\"Historical max AI average\" base=\"19\"/>"
                    + "<item name=\"Historical min AI value\" base=\"21\"/><item name=\"Historical min AI average\" base=\"29\"/></ref4x>");
        }

        /// <summary>The reply to a Modbus address table command, null for another command.</summary>
        private byte[] AnswerModbusTable(byte[] i_byData)
        {
            string szCmd = Encoding.ASCII.GetString(i_byData).TrimEnd('\r');
            string szAddr = Address.ToString("X02");
            int iSum = 0;
            foreach (byte by in Encoding.ASCII.GetBytes(ModbusTable))
                iSum += by;
            string szReply;
            if (szCmd == "$" + szAddr + "PD")
                szReply = "!" + szAddr + iSum.ToString("X08");
            else if (szCmd == "$" + szAddr + "UMBINIT")
            {
                m_iModbusTableAt = 0;
                szReply = ">" + szAddr + ModbusTable.Length.ToString("X04");
            }
            else if (szCmd == "$" + szAddr + "UMBUPLD" && m_iModbusTableAt >= ModbusTable.Length)
                szReply = ">" + szAddr + "FFFF" + (iSum & 0xFFFF).ToString("X04");
            else if (szCmd == "$" + szAddr + "UMBUPLD")
            {
                int iLength = System.Math.Min(MODBUS_TABLE_PIECE, ModbusTable.Length - m_iModbusTableAt);
                szReply = ">" + szAddr + (m_iModbusTableAt / MODBUS_TABLE_PIECE).ToString("X02") + iLength.ToString("X02") + ModbusTable.Substring(m_iModbusTableAt, iLength);
                m_iModbusTableAt += iLength;
            }
            else
                return null;
            return Encoding.ASCII.GetBytes(szReply + "\r");
        }
    }
}
