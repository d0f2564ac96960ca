using System;
using System.Globalization;

namespace Advantech.Adam
{
    /// <summary>
    /// The data logger of an ADAM-4018M: which channels it records, how (stand-alone, record
    /// and buffer modes, interval), whether it is recording, how many records it holds and the
    /// records themselves. The tree shows no commands: "@AA" and two letters, as the module's
    /// alarm commands ("@AARH"), the module answering "!AA" and its data. Not from the tree.
    /// </summary>
    public partial class AnalogInput
    {
        private bool MemCommand(string i_szBody, out string o_szData)
        {
            return AsciiCommand(Cmd("@", i_szBody), true, out o_szData);
        }

        /// <summary>
        /// "@AAGM": "!AAmmsrbiiii", the recorded channels mm (hex, channel 0 the lowest bit), s 1
        /// for stand-alone recording, the record mode r and buffer mode b (the pages' list
        /// indexes) and the interval iiii in seconds (hex).
        /// </summary>
        public bool GetMemConfig(out bool[] o_bChannels, out bool o_bStandalone, out byte o_byRecordMode, out byte o_byBufferMode, out int o_iInterval)
        {
            o_bChannels = null;
            o_bStandalone = false;
            o_byRecordMode = o_byBufferMode = 0;
            o_iInterval = 0;
            string szData;
            int iMask;
            if (!MemCommand("GM", out szData))
                return false;
            if (szData.Length != 9 || !int.TryParse(szData.Substring(0, 2), NumberStyles.HexNumber, null, out iMask) ||
                !int.TryParse(szData.Substring(5, 4), NumberStyles.HexNumber, null, out o_iInterval))
            {
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            o_bChannels = new bool[8];
            for (int i = 0; i < 8; i++)
                o_bChannels[i] = (iMask & (1 << i)) != 0;
            o_bStandalone = szData[2] == '1';
            o_byRecordMode = (byte)(szData[3] - '0');
            o_byBufferMode = (byte)(szData[4] - '0');
            return true;
        }

        /// <summary>"@AASMmmsrbiiii": sets what GetMemConfig reads.</summary>
        public bool SetMemConfig(bool[] i_bChannels, bool i_bStandalone, byte i_byRecordMode, byte i_byBufferMode, int i_iInterval)
        {
            string szData;
            return MemCommand("SM" + ToMask(i_bChannels).ToString("X02") + (i_bStandalone ? "1" : "0") + i_byRecordMode.ToString() +
                i_byBufferMode.ToString() + Math.Min(Math.Max(i_iInterval, 0), 0xFFFF).ToString("X04"), out szData);
        }

        /// <summary>"@AAGO": "!AAo", 1 while the module records.</summary>
        public bool GetMemOperation(out bool o_bRecording)
        {
            int iValue;
            bool bRet = AsciiHex("@", "GO", out iValue);
            o_bRecording = iValue != 0;
            return bRet;
        }

        /// <summary>"@AASOo": starts (1) or stops (0) the recording.</summary>
        public bool SetMemOperation(bool i_bRecording)
        {
            string szData;
            return MemCommand("SO" + (i_bRecording ? "1" : "0"), out szData);
        }

        /// <summary>"@AAGS": the number of standard records, "!AAnnnn" (hex).</summary>
        public bool GetMemStandardRecordCount(out int o_iCount)
        {
            return AsciiHex("@", "GS", out o_iCount);
        }

        /// <summary>"@AAGE": the number of event records, "!AAnnnn" (hex).</summary>
        public bool GetMemEventRecordCount(out int o_iCount)
        {
            return AsciiHex("@", "GE", out o_iCount);
        }

        /// <summary>
        /// "@AARDnnnn": record nnnn (hex; the standard records first, then the event records),
        /// "!AAc(data)tttttttt": its channel c (hex), its value ("+01.234") and its time tttttttt,
        /// the seconds since the recording started (hex).
        /// </summary>
        public bool GetMemRecordData(int i_iIndex, out int o_iChannel, out float o_fValue, out long o_lTime)
        {
            o_iChannel = 0;
            o_fValue = 0;
            o_lTime = 0;
            string szData;
            if (!MemCommand("RD" + i_iIndex.ToString("X04"), out szData))
                return false;
            if (szData.Length < 10 ||
                !int.TryParse(szData.Substring(0, 1), NumberStyles.HexNumber, null, out o_iChannel) ||
                !float.TryParse(szData.Substring(1, szData.Length - 9), NumberStyles.Float, CultureInfo.InvariantCulture, out o_fValue) ||
                !long.TryParse(szData.Substring(szData.Length - 8), NumberStyles.HexNumber, null, out o_lTime))
            {
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            return true;
        }
    }
}
