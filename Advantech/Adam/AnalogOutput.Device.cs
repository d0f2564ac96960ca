using System;
using System.Globalization;

namespace Advantech.Adam
{
    /// <summary>The analog outputs of a module; over a serial port the ADAM-4021/4024 commands.</summary>
    public partial class AnalogOutput : AdamBase
    {
        public AnalogOutput(AdamSocket i_adamSocket)
            : base(i_adamSocket)
        {
        }

        public AnalogOutput(AdamCom i_adamCom, int i_iAddr)
            : base(i_adamCom, i_iAddr)
        {
        }

        /// <summary>"#AA(data)": the output value in engineering units, e.g. 10.5 mA is "#0110.500"; the module answers ">".</summary>
        public bool SetCurrentValue(float i_fValue)
        {
            string szData;
            return AsciiCommand(Cmd("#", i_fValue.ToString("00.000", CultureInfo.InvariantCulture)), false, out szData);
        }

        /// <summary>"#AACn(data)" on a module with several outputs: channel n's value, e.g. "#01C1+05.000".</summary>
        public bool SetCurrentValue(int i_iChannel, float i_fValue)
        {
            string szData;
            return AsciiCommand(Cmd("#", "C" + i_iChannel.ToString("X") + FormatValue(i_fValue)), false, out szData);
        }

        private static string FormatValue(float i_fValue)
        {
            return (i_fValue < 0 ? "-" : "+") + Math.Abs(i_fValue).ToString("00.000", CultureInfo.InvariantCulture);
        }

        /// <summary>"$AA6" on a single-output module (ADAM-4021): the last output value, "!AA(data)"; i_byFormat is the module's data format (hex: the counts, e.g. "7FF").</summary>
        public bool GetCurrentValue(byte i_byFormat, out float o_fValue)
        {
            if (i_byFormat != (byte)Adam4000_DataFormat.Hex)
                return AsciiFloat("$", "6", out o_fValue);
            int iCounts;
            bool bRet = AsciiHex("$", "6", out iCounts);
            o_fValue = iCounts;
            return bRet;
        }

        /// <summary>"$AA6Cn" on a module with several outputs: channel n's last output value, "!AA(data)".</summary>
        public bool GetCurrentValue(int i_iChannel, out float o_fValue)
        {
            return AsciiFloat("$", "6C" + i_iChannel.ToString("X"), out o_fValue);
        }

        /// <summary>An ADAM-4022T output: the tree gives it no other command than the multi-output "$AA6Cn".</summary>
        public bool GetValue(int i_iChannel, out float o_fValue)
        {
            return GetCurrentValue(i_iChannel, out o_fValue);
        }

        /// <summary>Sets an ADAM-4022T output with "#AACn(data)", as SetCurrentValue does.</summary>
        public bool SetValue(int i_iChannel, float i_fValue)
        {
            return SetCurrentValue(i_iChannel, i_fValue);
        }

    
        /// <summary>
        /// "$AA8Ci" (over Ethernet "$AA8OCi"): the range code of output i; the module answers
        /// "!AACiRrr" (hex), as for the inputs.
        /// </summary>
        public bool GetOutputRange(int i_iChannel, out ushort o_usRange)
        {
            return GetOutputRange(i_iChannel, m_adamSocket != null, out o_usRange);
        }

        private bool GetOutputRange(int i_iChannel, bool i_bApart, out ushort o_usRange)
        {
            o_usRange = 0;
            string szData;
            if (!AsciiCommand(Cmd("$", RangeChannel("8", i_iChannel, i_bApart)), true, out szData))
                return false;
            int iR = szData.IndexOf('R');
            if (iR < 0 || !ushort.TryParse(szData.Substring(iR + 1), NumberStyles.HexNumber, null, out o_usRange))
            {
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            return true;
        }

        public bool GetOutputRange(int i_iChannel, out byte o_byRange)
        {
            ushort usRange;
            bool bRet = GetOutputRange(i_iChannel, out usRange);
            o_byRange = (byte)usRange;
            return bRet;
        }

        /// <summary>"$AA7CiRrr" (over Ethernet "$AA7OCiRrr"): sets output i to range code rr; the module answers "!AA".</summary>
        public bool SetOutputRange(int i_iChannel, byte i_byRange)
        {
            return SetOutputRange(i_iChannel, m_adamSocket != null, i_byRange);
        }

        private bool SetOutputRange(int i_iChannel, bool i_bApart, byte i_byRange)
        {
            string szData;
            return AsciiCommand(Cmd("$", RangeChannel("7", i_iChannel, i_bApart) + "R" + i_byRange.ToString("X02")), true, out szData);
        }

        // An Ethernet module's "$AA8Ci"/"$AA7CiRrr" are its inputs' (AnalogInput), and so are an
        // ADAM-4022T's: their outputs' go with an "O" before the channel (i_bApart). Not from the
        // tree. The other serial modules' outputs keep "Ci".
        private string RangeChannel(string i_szCode, int i_iChannel, bool i_bApart)
        {
            return i_szCode + (i_bApart ? "OC" : "C") + i_iChannel.ToString("X");
        }
    
        /// <summary>The ADAM-4022T's GetOutputRange: "$AA8OCi", apart from its inputs' "$AA8Ci".</summary>
        public bool GetRange(int i_iChannel, out byte o_byRange)
        {
            ushort usRange;
            bool bRet = GetOutputRange(i_iChannel, true, out usRange);
            o_byRange = (byte)usRange;
            return bRet;
        }

        /// <summary>The ADAM-4022T's SetOutputRange: "$AA7OCiRrr", apart from its inputs' "$AA7CiRrr".</summary>
        public bool SetRange(int i_iChannel, byte i_byRange)
        {
            return SetOutputRange(i_iChannel, true, i_byRange);
        }
    }
}
