namespace Advantech.Adam
{
    /// <summary>
    /// Serial (ADAM-4000) DO settings asked with the ASCII commands through AdamCom. The tree
    /// holds no command strings for these: the commands are this library's own, in the style of
    /// the others (the module answering "!AA" and its mask in hex, output 0 in the lowest bit).
    /// </summary>
    public partial class DigitalOutput
    {
        /// <summary>"$AAKL": the outputs that keep their last value, "!AAmmmm". Not from the tree.</summary>
        public bool GetKLVMask(int i_iTotal, out bool[] o_bMask)
        {
            return GetSerialMask(Cmd("$", "KL"), i_iTotal, out o_bMask);
        }

        /// <summary>
        /// "~AAWM": the outputs that go to their safe value when the host watchdog ("~AA2",
        /// "~AA3EVVV") fires, "!AAmmmm". Not from the tree.
        /// </summary>
        public bool GetWDTMask(out bool[] o_bMask)
        {
            return GetSerialMask(Cmd("~", "WM"), KLV_TOTAL, out o_bMask);
        }

        /// <summary>"~AAWMmmmm": sets the watchdog mask; the module answers "!AA". Not from the tree.</summary>
        public bool SetWDTMask(bool[] i_bMask)
        {
            string szData;
            return AsciiCommand(Cmd("~", "WM" + DigitalInput.MaskText(i_bMask)), true, out szData);
        }

        /// <summary>
        /// "$AAPTc": output c's pulse high and low widths and its low-to-high and high-to-low delays,
        /// "!AA" and eight hex digits each ("$AAPTc" and the same digits sets them). Not from the tree.
        /// </summary>
        private bool GetSerialPulse(int i_iChannel, out long o_lPulseHigh, out long o_lPulseLow, out long o_lDelayHigh, out long o_lDelayLow)
        {
            string szData;
            long[] lValues = new long[4];
            o_lPulseHigh = o_lPulseLow = o_lDelayHigh = o_lDelayLow = 0;
            if (!AsciiCommand(Cmd("$", "PT" + i_iChannel.ToString("X")), true, out szData))
                return false;
            for (int i = 0; i < 4; i++)
            {
                if (szData.Length < 32 || !long.TryParse(szData.Substring(8 * i, 8), System.Globalization.NumberStyles.HexNumber, null, out lValues[i]))
                {
                    SetError(ERR_INVALID_REPLY);
                    return false;
                }
            }
            o_lPulseHigh = lValues[0];
            o_lPulseLow = lValues[1];
            o_lDelayHigh = lValues[2];
            o_lDelayLow = lValues[3];
            return true;
        }

        private bool GetSerialMask(string i_szCmd, int i_iTotal, out bool[] o_bMask)
        {
            string szData;
            o_bMask = null;
            if (!AsciiCommand(i_szCmd, true, out szData))
                return false;
            if (!DigitalInput.ParseMask(szData, i_iTotal, out o_bMask))
            {
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            return true;
        }
    }
}
