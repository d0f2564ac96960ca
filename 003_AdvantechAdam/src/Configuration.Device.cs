using System;

namespace Advantech.Adam
{
    /// <summary>The module's own settings and identity, asked with the ADAM ASCII commands.</summary>
    public partial class Configuration : AdamBase
    {
        public Configuration(AdamSocket i_adamSocket)
            : base(i_adamSocket)
        {
        }

        public Configuration(AdamCom i_adamCom, int i_iAddr)
            : base(i_adamCom, i_iAddr)
        {
        }

        /// <summary>"$AAM": the module name, e.g. "!014017" gives "4017".</summary>
        public bool GetModuleName(out string o_szName)
        {
            return AsciiCommand(Cmd("$", "M"), true, out o_szName);
        }

        /// <summary>"$AAF": the firmware version, e.g. "!01A1.01" gives "A1.01".</summary>
        public bool GetFirmwareVer(out string o_szVersion)
        {
            return AsciiCommand(Cmd("$", "F"), true, out o_szVersion);
        }
    }
}
