namespace Advantech.Adam
{
    /// <summary>
    /// The gate trigger flags of an APAX counter slot, on a local controller (AdamControl) and on
    /// an APAX-5070 (AdamSocket), as a slot command: the tree reads a counter slot's status
    /// with command 118 (status bits in its first value) and clears the flags of the channels
    /// in a mask with command 120 (the APAX-5070 page's "clear trigger", channel i as bit i).
    /// That the gate trigger flags are those first-value bits is this library's reading.
    /// </summary>
    public partial class Counter
    {
        private const ushort CMD_GET_CNT_STATUS = 118;

        /// <summary>Whether channel i's gate has triggered (bit i of command 118's first value) since its flag was last cleared.</summary>
        public bool GetGateTriggerStatus(int i_iSlot, int i_iChannel, out bool o_bTriggered)
        {
            o_bTriggered = false;
            uint[] uiValues;
            bool bRet = SlotCommand(i_iSlot, CMD_GET_CNT_STATUS, null, out uiValues);
            if (bRet)
                o_bTriggered = (uiValues[0] & (1u << i_iChannel)) != 0;
            return bRet;
        }
    }
}
