using System.Globalization;

namespace Advantech.Adam
{
    /// <summary>
    /// The DI settings of an ADAM-5000 slot, over a serial port (AdamCom) or an ADAM-5000/TCP's
    /// ASCII port (AdamSocket): the serial module's commands (DigitalInput.Serial.cs) with "Si"
    /// after the address, as the library's other slot forms ("$AASi6"). The tree holds no
    /// command strings for these. Not from the tree.
    /// </summary>
    public partial class DigitalInput
    {
        /// <summary>"$AASiIV": the slot's inputs 0-15 whose level is inverted, "!AAmmmm" (hex), input 0 in the lowest bit.</summary>
        public bool GetInvertMask(int i_iSlot, out bool[] o_bInvert)
        {
            return GetSlotMask(i_iSlot, "IV", out o_bInvert);
        }

        /// <summary>"$AASiIVmmmm": inverts the slot's inputs 0-15 whose bits are set; the module answers "!AA".</summary>
        public bool SetInvertMask(int i_iSlot, bool[] i_bInvert)
        {
            string szData;
            return AsciiCommand(Cmd("$", Slot(i_iSlot) + "IV" + MaskText(i_bInvert)), true, out szData);
        }

        /// <summary>"$AASiIH": as "$AASiIV" for the slot's inputs 16-31, input 16 in the lowest bit.</summary>
        public bool GetInvertMaskHighWord(int i_iSlot, out bool[] o_bInvert)
        {
            return GetSlotMask(i_iSlot, "IH", out o_bInvert);
        }

        /// <summary>"$AASiIHmmmm": inverts the slot's inputs 16-31 whose bits are set (input 16 in the lowest bit).</summary>
        public bool SetInvertMaskHighWord(int i_iSlot, bool[] i_bInvert)
        {
            string szData;
            return AsciiCommand(Cmd("$", Slot(i_iSlot) + "IH" + MaskText(i_bInvert)), true, out szData);
        }

        /// <summary>"$AASiFW": the minimum high and low signal widths of the slot's filter, "!AAhhhhllll" (hex).</summary>
        public bool GetDigitalFilterMiniSignalWidth(int i_iSlot, out ushort o_usHigh, out ushort o_usLow)
        {
            o_usHigh = o_usLow = 0;
            string szData;
            if (!AsciiCommand(Cmd("$", Slot(i_iSlot) + "FW"), true, out szData))
                return false;
            if (szData.Length < 8 || !ushort.TryParse(szData.Substring(0, 4), NumberStyles.HexNumber, null, out o_usHigh) ||
                !ushort.TryParse(szData.Substring(4, 4), NumberStyles.HexNumber, null, out o_usLow))
            {
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            return true;
        }

        /// <summary>"$AASiFWhhhhllll": sets the slot's filter widths; the module answers "!AA".</summary>
        public bool SetDigitalFilterMiniSignalWidth(int i_iSlot, ushort i_usHigh, ushort i_usLow)
        {
            string szData;
            return AsciiCommand(Cmd("$", Slot(i_iSlot) + "FW" + i_usHigh.ToString("X04") + i_usLow.ToString("X04")), true, out szData);
        }

        private bool GetSlotMask(int i_iSlot, string i_szCode, out bool[] o_bMask)
        {
            string szData;
            o_bMask = null;
            if (!AsciiCommand(Cmd("$", Slot(i_iSlot) + i_szCode), true, out szData))
                return false;
            if (!ParseMask(szData, 16, out o_bMask))
            {
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            return true;
        }
    }
}
