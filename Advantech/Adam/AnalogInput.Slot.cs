using System;

namespace Advantech.Adam
{
    /// <summary>
    /// The analog input module in a slot of an ADAM-5000 (over AdamCom, or the ADAM-5000/TCP's
    /// UDP ASCII port through AdamSocket): "Si" after the address names the slot, as in the
    /// library's other slot forms ("$AASi9(data)", "$AASiCj6"). Not from the tree.
    /// </summary>
    public partial class AnalogInput
    {
        /// <summary>
        /// "$AASiM": the name of the module in slot i that the base lists only by its kind
        /// ("5000AI", "5000AO", ...), e.g. "!01ADAM-5017+" gives "ADAM-5017+".
        /// </summary>
        public bool GetUnknownModuleName(int i_iSlot, out string o_szName)
        {
            return AsciiCommand(Cmd("$", Slot(i_iSlot) + "M"), true, out o_szName);
        }

        /// <summary>"$AASi2": the range and integration time codes of the module in slot i, "!AARRII" (hex).</summary>
        public bool GetRangeIntegration(int i_iSlot, out byte o_byRange, out byte o_byIntegration)
        {
            int iValue;
            bool bRet = AsciiHex("$", Slot(i_iSlot) + "2", out iValue);
            o_byRange = (byte)(iValue >> 8);
            o_byIntegration = (byte)iValue;
            return bRet;
        }

        /// <summary>"#AASiCj": the value of channel j of slot i in engineering units, ">+01.234".</summary>
        public bool GetValue(int i_iSlot, int i_iChannel, out float o_fValue)
        {
            float[] fValues;
            Adam4000_ChannelStatus[] status;
            bool bRet = GetValues(Slot(i_iSlot) + "C" + i_iChannel.ToString("X"), 1, out fValues, out status);
            o_fValue = bRet ? fValues[0] : 0F;
            return bRet;
        }

        /// <summary>
        /// "$AASi3": the CJC temperature of slot i, ">+0025.5"; on an APAX controller its driver's
        /// (AI_GetCjcValue). The ADAM-5550's driver (AdsdioAPI) has no CJC call: there it fails.
        /// </summary>
        public bool GetCJCValue(int i_iSlot, out float o_fValue)
        {
            Apax5000_ChannelStatus status;
            if (IsLocalApax)
                return GetCJCValue(i_iSlot, out o_fValue, out status);
            o_fValue = 0F;
            string szData;
            if (!AsciiCommand(Cmd("$", Slot(i_iSlot) + "3"), false, out szData))
                return false;
            if (!float.TryParse(szData, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out o_fValue))
            {
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            return true;
        }

        /// <summary>"$AASi9": the CJC offset of every channel of slot i, "!AA+01.500-00.250..." in degrees.</summary>
        public bool GetCJCOffset(int i_iSlot, out float[] o_fOffsets)
        {
            string szData;
            o_fOffsets = null;
            if (!AsciiCommand(Cmd("$", Slot(i_iSlot) + "9"), true, out szData))
                return false;
            if (!SplitValues(szData, out o_fOffsets) || o_fOffsets.Length == 0)
            {
                o_fOffsets = null;
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            return true;
        }

        /// <summary>"$AASi9Cj(data)": the CJC offset of each channel j of slot i; stops at the first that fails.</summary>
        public bool SetCJCOffset(int i_iSlot, float[] i_fOffsets)
        {
            for (int i = 0; i < i_fOffsets.Length; i++)
            {
                if (!AsciiSend("$", Slot(i_iSlot) + "9C" + i.ToString("X") + FormatOffset(i_fOffsets[i])))
                    return false;
            }
            return true;
        }

        /// <summary>"$AASi6": the channel enable mask of slot i, "!AAmm" (hex), as "$AA6" a module's (over AdamCom or AdamSocket).</summary>
        private bool GetSlotChannelEnabled(int i_iSlot, int i_iTotal, out bool[] o_bEnabled)
        {
            int iMask;
            o_bEnabled = null;
            if (!AsciiHex("$", Slot(i_iSlot) + "6", out iMask))
                return false;
            o_bEnabled = new bool[i_iTotal];
            for (int i = 0; i < i_iTotal; i++)
                o_bEnabled[i] = (iMask & (1 << i)) != 0;
            return true;
        }

        /// <summary>"$AASi8Cj": the range code of channel j of slot i, "!AASiCjRrr", as "$AA8Ci" a module's.</summary>
        private bool GetSlotInputRange(int i_iSlot, int i_iChannel, out byte o_byRange)
        {
            ushort usRange;
            bool bRet = GetInputRange(Slot(i_iSlot) + "8C" + i_iChannel.ToString("X"), out usRange);
            o_byRange = (byte)usRange;
            return bRet;
        }
    }
}
