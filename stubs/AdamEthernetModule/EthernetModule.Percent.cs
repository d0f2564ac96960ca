// Stand-in for an ADAM/WISE Ethernet module (a device): its "%AA" commands of the wireless and
// cloud settings, kept by name in Settings: a query "%01GETAPNUM" answers "!" and the value kept
// under "%GETAPNUM"; a setting "%01SETMQTTEN00" is kept under "%SETMQTTEN00" and answers ">01".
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
                    return ">" + szAddr;
                }
                string szValue;
                return Settings.TryGetValue("%" + szBody, out szValue) ? "!" + szValue : null;
            }
        }
    }
}
