using System;
using System.Globalization;

namespace Advantech.Adam
{
    /// <summary>
    /// The cold junction offset of a thermocouple module, written with an ASCII command over a
    /// serial port (AdamCom) or over Ethernet (AdamSocket).
    /// </summary>
    public partial class AnalogInput
    {
        // The tree builds no CJC offset command of its own: "$AA9(data)" follows "$AA3" (the CJC
        // value); the data is the offset in degrees, signed, as the library's other engineering
        // unit fields ("+00.500"), and an ADAM-5000 slot takes "Si" after the address, as the
        // library's other slot forms. The module answers "!AA".

        /// <summary>"$AA9(data)": the CJC offset of a module of its own, in degrees.</summary>
        public bool SetCJCOffset(float i_fOffset)
        {
            string szData;
            return AsciiCommand(Cmd("$", "9" + FormatOffset(i_fOffset)), true, out szData);
        }

        /// <summary>"$AASi9(data)": the CJC offset of the module in slot i, in degrees.</summary>
        public bool SetCJCOffset(int i_iSlot, float i_fOffset)
        {
            string szData;
            return AsciiCommand(Cmd("$", Slot(i_iSlot) + "9" + FormatOffset(i_fOffset)), true, out szData);
        }

        private static string FormatOffset(float i_fOffset)
        {
            return (i_fOffset < 0 ? "-" : "+") + Math.Abs(i_fOffset).ToString("00.000", CultureInfo.InvariantCulture);
        }
    }
}
