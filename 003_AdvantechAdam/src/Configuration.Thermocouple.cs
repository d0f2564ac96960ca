using System.Globalization;

namespace Advantech.Adam
{
    /// <summary>
    /// The thermocouple mode of an ADAM-4118+ and ADAM-518 (the index of the pages' list,
    /// ThermocoupleMode), asked with an ASCII command over AdamCom or AdamSocket. The tree shows
    /// no command: "$AAT", the module answering "!AAm". Not from the tree.
    /// </summary>
    public partial class Configuration
    {
        /// <summary>"$AAT": the thermocouple mode, "!AAm" (hex).</summary>
        public bool GetThermocoupleMode(out int o_iMode)
        {
            o_iMode = 0;
            string szData;
            if (!AsciiCommand(Cmd("$", "T"), true, out szData))
                return false;
            if (!int.TryParse(szData, NumberStyles.HexNumber, null, out o_iMode))
            {
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            return true;
        }

        /// <summary>"$AATm": sets it; the module answers "!AA".</summary>
        public bool SetThermocoupleMode(int i_iMode)
        {
            string szData;
            return AsciiCommand(Cmd("$", "T" + i_iMode.ToString("X")), true, out szData);
        }
    }
}
