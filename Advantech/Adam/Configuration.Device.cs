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

        /// <summary>
        /// "$AA2" on a serial module: "!AATTCCFF", the type (range) code, the baud rate code and
        /// the data format byte FF: bits 0-1 the data format, bits 2-5 the slew rate of an
        /// output, bit 6 the checksum, bit 7 the integration time. Without an answer, a
        /// configuration of zeros.
        /// </summary>
        public bool GetModuleConfig(out Adam4000Config o_config)
        {
            o_config = new Adam4000Config();
            string szData;
            if (!AsciiCommand(Cmd("$", "2"), false, out szData))
                return false;
            byte[] byValues = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                if (szData.Length < 2 * i + 2 ||
                    !byte.TryParse(szData.Substring(2 * i, 2), System.Globalization.NumberStyles.HexNumber, null, out byValues[i]))
                {
                    SetError(ERR_INVALID_REPLY);
                    return false;
                }
            }
            o_config.Address = byValues[0];
            o_config.TypeCode = byValues[1];
            o_config.Baudrate = byValues[2];
            o_config.Status = byValues[3];
            o_config.Format = (Adam4000_DataFormat)(byValues[3] & 0x03);
            o_config.Checksum = ((byValues[3] & 0x40) != 0) ? Adam_Checksum.Enabled : Adam_Checksum.Disabled;
            o_config.Integration = (Adam4000_Integration)((byValues[3] >> 7) & 0x01);
            return true;
        }

        /// <summary>
        /// "%AANNTTCCFF" on a serial module: new address NN and the settings as GetModuleConfig
        /// reads them, FF bits 2-5 as Status holds them (the slew rate, an input's burnout return
        /// value in bit 3, a 4100 input's high speed in bit 5); the module answers "!NN".
        /// </summary>
        public bool SetModuleConfig(Adam4000Config i_config)
        {
            int iFF = ((int)i_config.Format & 0x03) | (i_config.Status & 0x3C) |
                (i_config.Checksum == Adam_Checksum.Enabled ? 0x40 : 0) | (((int)i_config.Integration & 0x01) << 7);
            string szData;
            if (!AsciiCommand(Cmd("%", i_config.Address.ToString("X02") + i_config.TypeCode.ToString("X02") + i_config.Baudrate.ToString("X02") + iFF.ToString("X02")), true, out szData))
                return false;
            return true;
        }

        /// <summary>
        /// "~AA2": the host watchdog, "!AAEVVV": E is 1 when it is on, VVV the timeout in tenths
        /// of a second (hex). The timeout is given in seconds, 0 while the watchdog is off.
        /// </summary>
        public bool GetWDTTimeout(out float o_fTimeout)
        {
            o_fTimeout = 0;
            string szData;
            int iValue;
            if (!AsciiCommand(Cmd("~", "2"), true, out szData))
                return false;
            if (szData.Length < 4 || !int.TryParse(szData.Substring(1, 3), System.Globalization.NumberStyles.HexNumber, null, out iValue))
            {
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            if (szData[0] == '1')
                o_fTimeout = iValue / 10f;
            return true;
        }

        /// <summary>"~AA3EVVV": a timeout above 0 seconds turns the host watchdog on with it, 0 turns it off.</summary>
        public bool SetWDTTimeout(float i_fTimeout)
        {
            int iValue = (int)Math.Round(i_fTimeout * 10);
            string szData;
            return AsciiCommand(Cmd("~", "3" + (iValue > 0 ? "1" : "0") + Math.Min(Math.Max(iValue, 0), 0xFFF).ToString("X03")), true, out szData);
        }
    }
}
