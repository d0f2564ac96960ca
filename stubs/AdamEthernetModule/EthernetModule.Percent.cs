// Stand-in for an ADAM/WISE Ethernet module (a device): its "%AA" commands of the wireless and
// cloud settings, kept by name in Settings: a query "%01GETAPNUM" answers "!" and the value kept
// under "%GETAPNUM"; a setting "%01SETMQTTEN00" is kept under "%SETMQTTEN00" and answers ">01";
// a slot's COM to TCP ports "%01SETCOMTPss" + ports are also kept where "%01GETCOMTPss" reads them,
// an APAX-5090 slot's (its name in the slot's block, register slot x 1800 + 8) from its start
// 1026 + 4 x slot on, COM1 first.
using System.Globalization;

namespace AdamEthernetModule
{
    public partial class EthernetModule
    {
        /// <summary>The reply to "%" and a module's address and szBody; null for a query the module does not hold.</summary>
        private string AnswerPercent(string szBody, string szAddr)
        {
            lock (Settings)
            {
                if (szBody.StartsWith("SET"))
                {
                    Settings["%" + szBody] = "";
                    if (szBody.StartsWith("SETCOMTP") && szBody.Length > 10)
                        Settings["%GETCOMTP" + szBody.Substring(8, 2)] = szBody.Substring(10);
                    return ">" + szAddr;
                }
                string szValue;
                int iSlot;
                if (szBody.StartsWith("GETCOMTP") && int.TryParse(szBody.Substring(8), NumberStyles.HexNumber, null, out iSlot)
                    && iSlot < 32 && Registers[iSlot * 1800 + 7] == 0x5090 && !Settings.ContainsKey("%" + szBody))
                    Settings["%" + szBody] = string.Format("{0:X04}{1:X04}{2:X04}{3:X04}", 1026 + 4 * iSlot, 1027 + 4 * iSlot, 1028 + 4 * iSlot, 1029 + 4 * iSlot);
                return Settings.TryGetValue("%" + szBody, out szValue) ? "!" + szValue : null;
            }
        }
    }
}
