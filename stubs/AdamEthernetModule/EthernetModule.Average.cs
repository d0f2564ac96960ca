// Part of the Ethernet module stand-in (see EthernetModule.cs; a device that is not on this
// machine): an ADAM-6217/6218's average and historical values, in the blocks its Modbus address
// table names (PutAnalogTable). Before it answers a Modbus request it puts in "AI average" the mean
// of the "AI value" registers of the channels whose average coils (one a channel from 00601, as the
// average tab writes them) are on, 0 while none is, and keeps in "Historical max/min AI value" each
// channel's highest and lowest value and in "Historical max/min AI average" the average's (since a
// channel is averaged), since its start or since a 1 was written to that row's "Reset historical
// max/min AI value/average" coil, which starts the row again from the present value and reads 0
// again. Its channel 8, the average, reads the range of the channels it averages (PutAverageRange).
namespace AdamEthernetModule
{
    public partial class EthernetModule
    {
        // the channels of a 6217/6218, and its first average coil (00601 is 600)
        private const int AVERAGE_CHANNELS = 8, AVERAGE_COIL = 600;
        // whether the historical values have taken the present ones since the start, and whether
        // a channel was averaged when they last did
        private bool m_bHistoryKept, m_bAveraged;

        private void KeepAverageAndHistory()
        {
            if (ModuleName != "6217" && ModuleName != "6218")
                return;
            int iValue = TableBase("ref4x", "AI value") - 1, iAverage = TableBase("ref4x", "AI average") - 1, iSum = 0, iTotal = 0;
            if (iValue < 0 || iAverage < 0)
                return;
            for (int i = 0; i < AVERAGE_CHANNELS; i++)
                if (Coils[AVERAGE_COIL + i])
                {
                    iSum += Registers[iValue + i];
                    iTotal++;
                }
            Registers[iAverage] = (ushort)(iTotal == 0 ? 0 : (iSum + iTotal / 2) / iTotal);
            KeepHistory("max AI value", iValue, AVERAGE_CHANNELS, !m_bHistoryKept);
            KeepHistory("min AI value", iValue, AVERAGE_CHANNELS, !m_bHistoryKept);
            KeepHistory("max AI average", iAverage, 1, !m_bAveraged || iTotal == 0);
            KeepHistory("min AI average", iAverage, 1, !m_bAveraged || iTotal == 0);
            m_bHistoryKept = true;
            m_bAveraged = iTotal > 0;
        }

        // Channel 8 takes the range of the first averaged channel (the average tab averages only
        // channels of one range), and keeps its last while none is averaged.
        private void PutAverageRange()
        {
            if (ModuleName != "6217" && ModuleName != "6218")
                return;
            for (int i = 0; i < AVERAGE_CHANNELS; i++)
                if (Coils[AVERAGE_COIL + i] && Ranges.ContainsKey(i))
                {
                    Ranges[AVERAGE_CHANNELS] = Ranges[i];
                    return;
                }
        }

        // The block "Historical <i_szName>" of i_iTotal rows follows the present values from
        // register i_iFrom (00001/40001 is 0): each row keeps the higher (max) or lower (min) of
        // the two, or the present one where its reset coil is set, which it clears, or where
        // i_bFresh (at the start; the average's when it starts or while no channel is averaged).
        private void KeepHistory(string i_szName, int i_iFrom, int i_iTotal, bool i_bFresh)
        {
            int iKept = TableBase("ref4x", "Historical " + i_szName) - 1, iReset = TableBase("ref0x", "Reset historical " + i_szName) - 1;
            if (iKept < 0)
                return;
            for (int i = 0; i < i_iTotal; i++)
            {
                ushort usNow = Registers[i_iFrom + i];
                bool bReset = i_bFresh || (iReset >= 0 && Coils[iReset + i]);
                if (bReset || (i_szName.StartsWith("max") ? usNow > Registers[iKept + i] : usNow < Registers[iKept + i]))
                    Registers[iKept + i] = usNow;
                if (iReset >= 0)
                    Coils[iReset + i] = false;
            }
        }
    }
}
