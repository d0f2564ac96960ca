using System;
using System.Globalization;

namespace Advantech.Adam
{
    /// <summary>
    /// Serial (ADAM-4000) output settings asked with the ASCII commands through AdamCom: the
    /// ADAM-4021's single output, the ADAM-4024's outputs by channel ("Cn"), the ADAM-4016's
    /// excitation output and an ADAM-5000 slot's outputs ("SiCj", also over an ADAM-5000/TCP's
    /// UDP ASCII port). The tree holds no command strings for these: the commands are this
    /// library's own, in the style of the others ("$AA" and a code, the module answering "!AA"
    /// and its data; values as "#AACn(data)" writes them).
    /// </summary>
    public partial class AnalogOutput
    {
        #region ADAM-4021: the single output
        /// <summary>
        /// "#AA(data)" in the module's data format (Adam4000_DataFormat): engineering units
        /// "10.500", percent of span "+050.00", hex counts "7FF"; the module answers ">".
        /// </summary>
        public bool SetCurrentValue(byte i_byFormat, float i_fValue)
        {
            string szValue;
            if (i_byFormat == (byte)Adam4000_DataFormat.Percent)
                szValue = (i_fValue < 0 ? "-" : "+") + Math.Abs(i_fValue).ToString("000.00", CultureInfo.InvariantCulture);
            else if (i_byFormat == (byte)Adam4000_DataFormat.Hex)
                szValue = ((int)Math.Round(i_fValue)).ToString("X03");
            else
                return SetCurrentValue(i_fValue);
            string szData;
            return AsciiCommand(Cmd("#", szValue), false, out szData);
        }

        /// <summary>"$AA4": the present output becomes the startup value; the module answers "!AA". Not from the tree.</summary>
        public bool SetCurrentToStartup()
        {
            return AsciiSend("$", "4");
        }

        /// <summary>"$AA5": the present output becomes the value the host watchdog sets. Not from the tree.</summary>
        public bool SetCurrentToSafety()
        {
            return AsciiSend("$", "5");
        }

        /// <summary>
        /// "$AAKL": whether output i_iChannel keeps its last value at power on (else it loads
        /// the startup value), from the mask "!AAmmmm" as the DO modules give it. Not from the tree.
        /// </summary>
        public bool GetChannelKeepLastValueEnabled(int i_iChannel, ref bool o_bEnabled)
        {
            int iMask;
            if (!AsciiHex("$", "KL", out iMask))
                return false;
            o_bEnabled = (iMask & (1 << i_iChannel)) != 0;
            return true;
        }

        /// <summary>"$AAKLmmmm": sets the channel's bit of the keep-last-value mask, the other bits as read. Not from the tree.</summary>
        public bool SetChannelKeepLastValueEnabled(int i_iChannel, bool i_bEnabled)
        {
            int iMask;
            if (!AsciiHex("$", "KL", out iMask))
                return false;
            iMask = i_bEnabled ? iMask | (1 << i_iChannel) : iMask & ~(1 << i_iChannel);
            return AsciiSend("$", "KL" + iMask.ToString("X04"));
        }
        #endregion

        #region ADAM-4024: settings by channel
        /// <summary>"$AAPVCn": channel n's startup (power-on) value, "!AA(data)". Not from the tree.</summary>
        public bool GetStartupValue(int i_iChannel, out float o_fValue)
        {
            return AsciiFloat("$", "PV" + Ch(i_iChannel), out o_fValue);
        }

        /// <summary>"$AAPVCn(data)": sets channel n's startup value; the module answers "!AA". Not from the tree.</summary>
        public bool SetStartupValue(int i_iChannel, float i_fValue)
        {
            return AsciiSend("$", "PV" + Ch(i_iChannel) + FormatValue(i_fValue));
        }

        /// <summary>"$AAFVCn": the value channel n takes when the host watchdog fires, "!AA(data)". Not from the tree.</summary>
        public bool GetSafetyValue(int i_iChannel, out float o_fValue)
        {
            return AsciiFloat("$", "FV" + Ch(i_iChannel), out o_fValue);
        }

        /// <summary>"$AAFVCn(data)": sets channel n's fail-safe value. Not from the tree.</summary>
        public bool SetSafetyValue(int i_iChannel, float i_fValue)
        {
            return AsciiSend("$", "FV" + Ch(i_iChannel) + FormatValue(i_fValue));
        }

        /// <summary>"$AAEVCn": the value channel n takes when its emergency input is raised, "!AA(data)". Not from the tree.</summary>
        public bool GetEmergencyValue(int i_iChannel, out float o_fValue)
        {
            return AsciiFloat("$", "EV" + Ch(i_iChannel), out o_fValue);
        }

        /// <summary>"$AAEVCn(data)": sets channel n's emergency value. Not from the tree.</summary>
        public bool SetEmergencyValue(int i_iChannel, float i_fValue)
        {
            return AsciiSend("$", "EV" + Ch(i_iChannel) + FormatValue(i_fValue));
        }

        /// <summary>"$AAEFCn": whether channel n follows its emergency input, "!AAf" (1 on, 0 off). Not from the tree.</summary>
        public bool GetEmergencyFlag(int i_iChannel, out bool o_bEnabled)
        {
            int iFlag;
            bool bRet = AsciiHex("$", "EF" + Ch(i_iChannel), out iFlag);
            o_bEnabled = iFlag != 0;
            return bRet;
        }

        /// <summary>"$AAEFCnf": turns channel n's emergency function on (f = 1) or off. Not from the tree.</summary>
        public bool SetEmergencyFlag(int i_iChannel, bool i_bEnabled)
        {
            return AsciiSend("$", "EF" + Ch(i_iChannel) + (i_bEnabled ? "1" : "0"));
        }

        /// <summary>"$AAED": the states of the emergency inputs, "!AAmm" (hex), input 0 in the lowest bit. Not from the tree.</summary>
        public bool GetEmergencyDI(int i_iTotal, out bool[] o_bValues)
        {
            o_bValues = null;
            int iMask;
            if (!AsciiHex("$", "ED", out iMask))
                return false;
            o_bValues = new bool[i_iTotal];
            for (int i = 0; i < i_iTotal; i++)
                o_bValues[i] = (iMask & (1 << i)) != 0;
            return true;
        }
        #endregion

        #region ADAM-4016: the excitation output
        /// <summary>"$AAEX": the excitation voltage, "!AA(data)" in volts. Not from the tree.</summary>
        public bool GetExcitationValue(out float o_fValue)
        {
            return AsciiFloat("$", "EX", out o_fValue);
        }

        /// <summary>"$AAEX(data)": sets the excitation voltage, e.g. "$01EX+05.000"; the module answers "!AA". Not from the tree.</summary>
        public bool SetExcitationValue(float i_fValue)
        {
            return AsciiSend("$", "EX" + FormatValue(i_fValue));
        }

        /// <summary>"$AAEX4": the present excitation becomes its startup value. Not from the tree.</summary>
        public bool SetExcitationToStartup()
        {
            return AsciiSend("$", "EX4");
        }
        #endregion

        #region ADAM-5000: a slot's outputs
        /// <summary>
        /// "$AASiCj8": channel j's range and slew rate codes, "!AARrrSss" (hex), the slot form of
        /// "$AA8Ci". Not from the tree.
        /// </summary>
        public bool GetConfiguration(int i_iSlot, int i_iChannel, out byte o_byRange, out byte o_bySlew)
        {
            o_byRange = 0;
            o_bySlew = 0;
            string szData;
            if (!AsciiCommand(Cmd("$", SlotCh(i_iSlot, i_iChannel) + "8"), true, out szData))
                return false;
            int iR = szData.IndexOf('R'), iS = szData.IndexOf('S');
            if (iR < 0 || iS < iR || !byte.TryParse(szData.Substring(iR + 1, iS - iR - 1), NumberStyles.HexNumber, null, out o_byRange)
                || !byte.TryParse(szData.Substring(iS + 1), NumberStyles.HexNumber, null, out o_bySlew))
            {
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            return true;
        }

        public bool GetConfiguration(int i_iSlot, int i_iChannel, out byte o_byRange)
        {
            byte bySlew;
            return GetConfiguration(i_iSlot, i_iChannel, out o_byRange, out bySlew);
        }

        /// <summary>"$AASiCj7RrrSss": sets channel j's range and slew rate; the module answers "!AA". Not from the tree.</summary>
        public bool SetConfiguration(int i_iSlot, int i_iChannel, byte i_byRange, byte i_bySlew)
        {
            return AsciiSend("$", SlotCh(i_iSlot, i_iChannel) + "7R" + i_byRange.ToString("X02") + "S" + i_bySlew.ToString("X02"));
        }

        /// <summary>"$AASiCj7Rrr": sets channel j's range, its slew rate left as it is. Not from the tree.</summary>
        public bool SetConfiguration(int i_iSlot, int i_iChannel, byte i_byRange)
        {
            return AsciiSend("$", SlotCh(i_iSlot, i_iChannel) + "7R" + i_byRange.ToString("X02"));
        }

        /// <summary>"$AASiCjPV": channel j's startup value, "!AA(data)". Not from the tree.</summary>
        public bool GetStartupValue(int i_iSlot, int i_iChannel, out float o_fValue)
        {
            return AsciiFloat("$", SlotCh(i_iSlot, i_iChannel) + "PV", out o_fValue);
        }

        /// <summary>"$AASiCj4": channel j's present output becomes its startup value (the slot form of "$AA4"). Not from the tree.</summary>
        public bool SetCurrentToStartup(int i_iSlot, int i_iChannel)
        {
            return AsciiSend("$", SlotCh(i_iSlot, i_iChannel) + "4");
        }
        #endregion

        private static string Ch(int i_iChannel)
        {
            return "C" + i_iChannel.ToString("X");
        }
    }
}
