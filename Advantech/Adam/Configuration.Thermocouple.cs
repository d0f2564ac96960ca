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
            return AsciiHex("$", "T", out o_iMode);
        }

        /// <summary>"$AATm": sets it; the module answers "!AA".</summary>
        public bool SetThermocoupleMode(int i_iMode)
        {
            return AsciiSend("$", "T" + i_iMode.ToString("X"));
        }
    }
}
