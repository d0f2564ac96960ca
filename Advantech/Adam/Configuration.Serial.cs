using System.Globalization;
using Advantech.Common;

namespace Advantech.Adam
{
    /// <summary>
    /// Serial (ADAM-4000) settings asked with the ASCII commands through AdamCom. The tree holds
    /// no command strings for these: the commands are this library's own, in the style of the
    /// others ("$AA" and a code, the module answering "!AA" and its data).
    /// </summary>
    public partial class Configuration
    {
        /// <summary>
        /// "$AAXP": the setting of the module's COM port, "!AAp" with p the ParityStopbits code
        /// (0 none/1 stop, 1 even, 2 odd, 3 none/2 stop; 8 data bits). Not from the tree.
        /// </summary>
        public bool GetModuleCOMConfig(out AdamCOMConfig o_config)
        {
            o_config = null;
            string szData;
            int iCode;
            if (!AsciiCommand(Cmd("$", "XP"), true, out szData))
                return false;
            if (!int.TryParse(szData, NumberStyles.HexNumber, null, out iCode) || iCode < 0 || iCode > (int)ParityStopbits.N82)
            {
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            o_config = new AdamCOMConfig();
            o_config.Parity = (iCode == (int)ParityStopbits.E81) ? Parity.Even : (iCode == (int)ParityStopbits.O81) ? Parity.Odd : Parity.None;
            o_config.Stopbits = (iCode == (int)ParityStopbits.N82) ? Stopbits.Two : Stopbits.One;
            return true;
        }

        /// <summary>"$AAXPp": sets the COM port to the ParityStopbits code p; the module answers "!AA". Not from the tree.</summary>
        public bool SetModuleCOMConfig(AdamCOMConfig i_config)
        {
            ParityStopbits code = ParityStopbits.N81;
            if (i_config.Stopbits == Stopbits.Two)
                code = ParityStopbits.N82;
            else if (i_config.Parity == Parity.Odd)
                code = ParityStopbits.O81;
            else if (i_config.Parity == Parity.Even)
                code = ParityStopbits.E81;
            string szData;
            return AsciiCommand(Cmd("$", "XP" + ((int)code).ToString()), true, out szData);
        }

        /// <summary>"$AALs": s 1 makes the module blink its LED so it can be found, 0 stops it; the module answers "!AA". Not from the tree.</summary>
        public bool SetModuleLocated(bool i_bLocated)
        {
            string szData;
            return AsciiCommand(Cmd("$", "L" + (i_bLocated ? "1" : "0")), true, out szData);
        }

        /// <summary>
        /// The "Comm. WDT" of the output pages: the host (communication) watchdog timeout in
        /// seconds, the one GetWDTTimeout reads with "~AA2" (0 while it is off).
        /// </summary>
        public bool GetCommunicationSafety(out float o_fTimeout)
        {
            return GetWDTTimeout(out o_fTimeout);
        }

        public bool SetCommunicationSafety(float i_fTimeout)
        {
            return SetWDTTimeout(i_fTimeout);
        }
    }
}
