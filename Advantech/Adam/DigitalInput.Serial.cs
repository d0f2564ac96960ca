using System.Globalization;

namespace Advantech.Adam
{
    /// <summary>
    /// Serial (ADAM-4000) DI settings asked with the ASCII commands through AdamCom. The tree
    /// holds no command strings for these: the commands are this library's own, in the style of
    /// the others ("$AA" and a code, the module answering "!AA" and its data in hex).
    /// </summary>
    public partial class DigitalInput
    {
        /// <summary>
        /// "$AAFWc": the minimum high and low signal widths (0.1 ms steps) of channel c's filter,
        /// "!AAhhhhllll" (hex). Not from the tree.
        /// </summary>
        public bool GetDigitalFilterMiniSignalWidth(int i_iChannel, out long o_lHigh, out long o_lLow)
        {
            o_lHigh = o_lLow = 0;
            string szData;
            if (!AsciiCommand(Cmd("$", "FW" + i_iChannel.ToString("X")), true, out szData))
                return false;
            if (szData.Length < 8 || !long.TryParse(szData.Substring(0, 4), NumberStyles.HexNumber, null, out o_lHigh) ||
                !long.TryParse(szData.Substring(4, 4), NumberStyles.HexNumber, null, out o_lLow))
            {
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            return true;
        }

        /// <summary>"$AAFWchhhhllll": sets channel c's filter widths; the module answers "!AA". Not from the tree.</summary>
        public bool SetDigitalFilterMiniSignalWidth(int i_iChannel, long i_lHigh, long i_lLow)
        {
            string szData;
            return AsciiCommand(Cmd("$", "FW" + i_iChannel.ToString("X") + i_lHigh.ToString("X04") + i_lLow.ToString("X04")), true, out szData);
        }

        /// <summary>
        /// "$AADC" ("$AAOC" the outputs'): the configuration byte of each input of a serial module
        /// (ADAM-4150), "!AA" and two hex digits a channel, channel 0 first. Not from the tree.
        /// </summary>
        internal bool GetSerialConfig(string i_szCode, out byte[] o_byConfig)
        {
            string szData;
            o_byConfig = null;
            if (!AsciiCommand(Cmd("$", i_szCode), true, out szData))
                return false;
            byte[] byConfig = new byte[szData.Length / 2];
            for (int i = 0; i < byConfig.Length; i++)
            {
                if (!byte.TryParse(szData.Substring(2 * i, 2), NumberStyles.HexNumber, null, out byConfig[i]))
                {
                    SetError(ERR_INVALID_REPLY);
                    return false;
                }
            }
            o_byConfig = byConfig;
            return true;
        }

        /// <summary>"$AADC" ("$AAOC") and the bytes as GetSerialConfig reads them; the module answers "!AA". Not from the tree.</summary>
        internal bool SetSerialConfig(string i_szCode, byte[] i_byConfig)
        {
            return AsciiSend("$", i_szCode + System.BitConverter.ToString(i_byConfig).Replace("-", ""));
        }

        /// <summary>"$AAIV": the inputs whose level is inverted, "!AAmmmm" (hex), channel 0 in the lowest bit. Not from the tree.</summary>
        public bool GetInvertMask(out bool[] o_bInvert)
        {
            string szData;
            o_bInvert = null;
            if (!AsciiCommand(Cmd("$", "IV"), true, out szData))
                return false;
            if (!ParseMask(szData, 16, out o_bInvert))
            {
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            return true;
        }

        /// <summary>"$AAIVmmmm": inverts the inputs whose bits are set; the module answers "!AA". Not from the tree.</summary>
        public bool SetInvertMask(bool[] i_bInvert)
        {
            string szData;
            return AsciiCommand(Cmd("$", "IV" + MaskText(i_bInvert)), true, out szData);
        }

        /// <summary>A mask reply "mmmm" (hex, channel 0 in the lowest bit) as i_iTotal flags.</summary>
        internal static bool ParseMask(string i_szData, int i_iTotal, out bool[] o_bMask)
        {
            int iMask;
            o_bMask = null;
            if (!int.TryParse(i_szData, NumberStyles.HexNumber, null, out iMask))
                return false;
            o_bMask = new bool[i_iTotal];
            for (int i = 0; i < i_iTotal; i++)
                o_bMask[i] = (iMask & (1 << i)) != 0;
            return true;
        }

        /// <summary>The flags as four hex digits, channel 0 in the lowest bit.</summary>
        internal static string MaskText(bool[] i_bMask)
        {
            int iMask = 0;
            for (int i = 0; i < i_bMask.Length; i++)
                if (i_bMask[i])
                    iMask |= 1 << i;
            return iMask.ToString("X04");
        }
    }
}
