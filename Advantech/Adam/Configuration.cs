using System;
using System.Globalization;

namespace Advantech.Adam
{
    /// <summary>
    /// Module configuration: the baud rates that serial modules take (code 0x03 is 1200 bps,
    /// each next code doubles it up to 0x08, then 0x09 is 57600 and 0x0A 115200 bps) and the
    /// parsing of a firmware version text. The instance members (a device's configuration) are in
    /// Configuration.Device.cs.
    /// </summary>
    public partial class Configuration
    {
        private static readonly byte[] m_byBaudCodes = { 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0A };
        private static readonly int[] m_iBaudrates = { 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200 };

        public static byte GetBaudrateTotal() { return (byte)m_byBaudCodes.Length; }

        /// <summary>The code of the i_iIndex-th baud rate; 0x06 (9600 bps) past the list.</summary>
        public static byte GetBaudrateCode(int i_iIndex)
        {
            return (i_iIndex >= 0 && i_iIndex < m_byBaudCodes.Length) ? m_byBaudCodes[i_iIndex] : (byte)0x06;
        }

        /// <summary>The index of a baud rate code; -1 for an unknown code.</summary>
        public static int GetBaudrateIndex(int i_iCode)
        {
            if (i_iCode < 0 || i_iCode > 0xFF)
                return -1;
            return Array.IndexOf(m_byBaudCodes, (byte)i_iCode);
        }

        /// <summary>The name of a baud rate code, e.g. "9600 bps".</summary>
        public static string GetBaudrateName(int i_iCode)
        {
            int idx = GetBaudrateIndex(i_iCode);
            return (idx >= 0) ? m_iBaudrates[idx].ToString() + " bps" : "Unknown";
        }

        /// <summary>
        /// Splits a firmware version text such as "A1.05 B03" into its prefix ("A"), main version
        /// (1.05) and build (3, the hex digits after "B"). The text is trimmed in place. Parts that
        /// are missing or do not parse give "", 0 and 0.
        /// </summary>
        public static void ParseVersion(ref string io_szVersion, out string o_szPrefix, out float o_fMainVer, out int o_iBuild)
        {
            o_szPrefix = string.Empty;
            o_fMainVer = 0F;
            o_iBuild = 0;
            if (io_szVersion == null)
                return;
            io_szVersion = io_szVersion.Trim();
            int i = 0;
            while (i < io_szVersion.Length && char.IsLetter(io_szVersion[i]))
                i++;
            o_szPrefix = io_szVersion.Substring(0, i);
            int iEnd = i;
            while (iEnd < io_szVersion.Length && (char.IsDigit(io_szVersion[iEnd]) || io_szVersion[iEnd] == '.'))
                iEnd++;
            float.TryParse(io_szVersion.Substring(i, iEnd - i), NumberStyles.Float, CultureInfo.InvariantCulture, out o_fMainVer);
            int iB = io_szVersion.IndexOf('B', iEnd);
            if (iB >= 0)
            {
                string szBuild = io_szVersion.Substring(iB + 1).Trim();
                int.TryParse(szBuild, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out o_iBuild);
            }
        }
    }
}
