using System;
using System.Globalization;

namespace Advantech.Adam
{
    /// <summary>
    /// What an Ethernet module tells of itself beyond its name and firmware: its series, its
    /// clock as SNTP set it, and the access points a wireless module sees. The tree holds no
    /// command strings for these: the commands are this library's own, in the style of the
    /// "%AAGET..." commands of the Ethernet modules, answered "!" and the data.
    /// </summary>
    public partial class Configuration
    {
        /// <summary>The module's series as the device tree sorts it (ADAM-6200 or none), from the type its socket was connected with.</summary>
        public AdamSeriesType AdamSeriesType
        {
            get
            {
                if (m_adamSocket != null && m_adamSocket.AdamSeriesType == AdamType.Adam6200)
                    return AdamSeriesType.ADAMSERIES_ADAM6200;
                return AdamSeriesType.None;
            }
        }

        /// <summary>
        /// "%AAGETSNTPTM": the module's clock, "!" and yyyyMMddHHmmss, given as
        /// "yyyy-MM-ddTHH:mm:ss" (which DateTime.Parse reads in any culture). Not from the tree.
        /// </summary>
        public bool GetSntpTime(out string o_szTime)
        {
            o_szTime = "";
            string szData;
            DateTime dt;
            if (!AsciiCommand(Cmd("%", "GETSNTPTM"), false, out szData))
                return false;
            if (!DateTime.TryParseExact(szData.Trim(), "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
            {
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            o_szTime = dt.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
            return true;
        }

        /// <summary>"%AAGETAPNUM": how many access points the wireless module found, "!" and two hex digits. Not from the tree.</summary>
        public bool GetWirelessAPTotal(out int o_iTotal)
        {
            o_iTotal = 0;
            string szData;
            if (!AsciiCommand(Cmd("%", "GETAPNUM"), false, out szData))
                return false;
            if (szData.Length < 2 || !int.TryParse(szData.Substring(0, 2), NumberStyles.HexNumber, null, out o_iTotal))
            {
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            return true;
        }

        /// <summary>
        /// "%AAGETAPINFii": access point ii (from 0), "!" and its MAC (12 hex digits), channel (2
        /// hex digits), mode (0 infrastructure, 2 ad hoc), WEP (0/1), signal strength in percent
        /// (2 hex digits) and, in the rest, its SSID. Not from the tree.
        /// </summary>
        public bool GetWirelessAPInfo(int i_iIndex, out AdamWirelessAP o_ap)
        {
            o_ap = null;
            string szData;
            if (!AsciiCommand(Cmd("%", "GETAPINF" + i_iIndex.ToString("X02")), false, out szData))
                return false;
            AdamWirelessAP ap = new AdamWirelessAP();
            byte[] byMac = new byte[6];
            bool bOK = szData.Length >= 18;
            for (int i = 0; bOK && i < 6; i++)
                bOK = byte.TryParse(szData.Substring(2 * i, 2), NumberStyles.HexNumber, null, out byMac[i]);
            bOK = bOK && int.TryParse(szData.Substring(12, 2), NumberStyles.HexNumber, null, out ap.Channel) &&
                int.TryParse(szData.Substring(14, 1), out ap.Mode) &&
                int.TryParse(szData.Substring(16, 2), NumberStyles.HexNumber, null, out ap.Strength);
            if (!bOK)
            {
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            ap.MAC = BitConverter.ToString(byMac);
            ap.WepUsed = szData[15] == '1';
            ap.SSID = szData.Substring(18);
            o_ap = ap;
            return true;
        }
    }
}
