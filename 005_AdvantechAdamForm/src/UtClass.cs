using System;
using System.Globalization;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.AdamForm
{
    /// <summary>
    /// Helpers the device pages share: firmware version checks and the info icons' tool tips.
    /// The firmware checks return 1 when the module's firmware is the given version or later,
    /// 0 when it is older, -1 when the version cannot be read.
    /// </summary>
    public static class UtClass
    {
        /// <summary>
        /// "$AAF" on a serial module, e.g. "A4.08" against 4.08f gives 1.
        /// </summary>
        public static int ChkFwSup(ref AdamCom adamCom, int i_iAddr, float i_fVersion)
        {
            string szFwVer;
            if (!adamCom.Configuration(i_iAddr).GetFirmwareVer(out szFwVer))
                return -1;
            return CompareFwVersion(szFwVer, i_fVersion);
        }

        /// <summary>
        /// 1 when the serial module's firmware version starts with i_szPrefix (e.g. "A."), else 0.
        /// </summary>
        public static int ChkFwSup(ref AdamCom adamCom, int i_iAddr, string i_szPrefix)
        {
            string szFwVer;
            if (!adamCom.Configuration(i_iAddr).GetFirmwareVer(out szFwVer))
                return -1;
            return szFwVer.StartsWith(i_szPrefix, StringComparison.OrdinalIgnoreCase) ? 1 : 0;
        }

        /// <summary>
        /// "$01F" to an Ethernet module over its UDP socket.
        /// </summary>
        public static int ChkFwSup(ref AdamSocket adamUDP, float i_fVersion)
        {
            string szFwVer;
            if (!adamUDP.Configuration().GetFirmwareVer(out szFwVer))
                return -1;
            return CompareFwVersion(szFwVer, i_fVersion);
        }

        /// <summary>
        /// ADAM-5000/TCP: its firmware version, as "$01F" gives it, to the thousandth (e.g. 1.426).
        /// </summary>
        public static int ChkFwSup_5kTCP(ref AdamSocket adamUDP, float i_fVersion)
        {
            return ChkFwSup(ref adamUDP, i_fVersion);
        }

        /// <summary>
        /// Modbus RTU module: register 213 holds the version as two hex bytes, 0x04 0x12 for 4.12.
        /// </summary>
        public static int ModbusChkFwSup(ref AdamCom adamCom, int i_iAddr, float i_fVersion)
        {
            int[] iRegs;
            if (!adamCom.Modbus(i_iAddr).ReadHoldingRegs(213, 1, out iRegs) || iRegs == null || iRegs.Length < 1)
                return -1;
            string szFwVer = ((iRegs[0] >> 8) & 0xFF).ToString("X") + "." + (iRegs[0] & 0xFF).ToString("X02");
            return CompareFwVersion(szFwVer, i_fVersion);
        }

        /// <summary>
        /// Compares the number in a version text (letters before it are skipped, e.g. "A4.08" or
        /// "4.12") with i_fVersion, to the thousandth.
        /// </summary>
        private static int CompareFwVersion(string i_szFwVer, float i_fVersion)
        {
            int iStart = 0;
            while (iStart < i_szFwVer.Length && !char.IsDigit(i_szFwVer[iStart]))
                iStart++;
            int iEnd = iStart;
            while (iEnd < i_szFwVer.Length && (char.IsDigit(i_szFwVer[iEnd]) || i_szFwVer[iEnd] == '.'))
                iEnd++;
            double dVersion;
            if (!double.TryParse(i_szFwVer.Substring(iStart, iEnd - iStart), NumberStyles.Float, CultureInfo.InvariantCulture, out dVersion))
                return -1;
            return Math.Round(dVersion, 3) >= Math.Round((double)i_fVersion, 3) ? 1 : 0;
        }

        /// <summary>
        /// Sends a setup command (name, IP, serial settings, restart ...) to the Ethernet module
        /// i_adamObject describes and waits up to i_iTimeout ms for its acknowledgement.
        /// </summary>
        public static bool SetAdamInformationEx(AdamInfoType i_infoType, int i_iTimeout, AdamInformation i_adamObject)
        {
            return AdamSocket.SetAdamInformation(i_infoType, i_iTimeout, i_adamObject);
        }

        /// <summary>
        /// Shows i_szText with the title i_szTitle while the pointer rests on i_control, for as long
        /// as the longest text takes to read.
        /// </summary>
        public static void SetToolTip(Control i_control, string i_szTitle, string i_szText)
        {
            ToolTip toolTip = new ToolTip();
            toolTip.ToolTipTitle = i_szTitle;
            toolTip.ToolTipIcon = ToolTipIcon.Info;
            toolTip.AutoPopDelay = 32767;
            toolTip.InitialDelay = 200;
            toolTip.SetToolTip(i_control, i_szText);
        }
    }
}
