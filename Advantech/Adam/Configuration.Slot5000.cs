namespace Advantech.Adam
{
    public partial class Configuration
    {
        /// <summary>
        /// "$AAI" on an ADAM-5000 (over AdamCom or the ADAM-5000/TCP's ASCII port): the module
        /// name of every slot, "!AA5017,5051,,5000AI" (comma separated, "" for an empty slot, a
        /// kind such as "5000AI" where AnalogInput.GetUnknownModuleName gives the name). Not from
        /// the tree.
        /// </summary>
        private bool Get5000SlotInfo(out string[] o_szSlots)
        {
            string szData;
            o_szSlots = null;
            if (!AsciiCommand(Cmd("$", "I"), true, out szData))
                return false;
            o_szSlots = szData.Split(',');
            return true;
        }
    }
}
