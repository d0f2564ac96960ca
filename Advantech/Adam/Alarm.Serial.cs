namespace Advantech.Adam
{
    /// <summary>
    /// The per-channel alarm limits of an ADAM-4018M and the two extra outputs of an ADAM-4016,
    /// with "@AA" commands as Alarm.Device.cs's. The tree shows no channel or extra-output
    /// form: "Cj" before the command names channel j, "@AADO1D" the second output pair as
    /// "@AADO0D" the first. Not from the tree.
    /// </summary>
    public partial class Alarm
    {
        /// <summary>"@AACjRH" and "@AACjRL": the high and low limit of channel j, "!AA(data)".</summary>
        public bool GetLimit(int i_iChannel, out float o_fHigh, out float o_fLow)
        {
            o_fLow = 0;
            string szCh = "C" + i_iChannel.ToString("X");
            return GetLimit(szCh + "RH", out o_fHigh) && GetLimit(szCh + "RL", out o_fLow);
        }

        /// <summary>"@AACjHI(data)" and "@AACjLO(data)": sets them.</summary>
        public bool SetLimit(int i_iChannel, float i_fHigh, float i_fLow)
        {
            string szCh = "C" + i_iChannel.ToString("X");
            return SetLimit(szCh + "HI", i_fHigh) && SetLimit(szCh + "LO", i_fLow);
        }

        /// <summary>"@AADO1D": sets the extra outputs (DO2 and DO3 as the bits of D); the module answers "!AA".</summary>
        public bool SetExtDO(bool[] i_bValues)
        {
            int iValue = 0;
            for (int i = 0; i < i_bValues.Length && i < 4; i++)
                if (i_bValues[i])
                    iValue |= 1 << i;
            string szData;
            return AsciiCommand(Cmd("@", "DO1" + iValue.ToString("X")), true, out szData);
        }
    }
}
