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
    public class UtClass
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
        /// Detail version check: "6.11 B09" is version 6.11 build 9. The module's version is read
        /// with "$01F" (e.g. "A6.11 B10"); 1 when it is i_szVersion or later, 0 when older, -1
        /// when it cannot be read.
        /// </summary>
        public static int ChkFwDetailVersionSupport(ref AdamSocket adamUDP, string i_szVersion)
        {
            string szFwVer;
            if (!adamUDP.Configuration().GetFirmwareVer(out szFwVer))
                return -1;
            double dVer, dReq;
            int iBuild, iReqBuild;
            if (!ParseDetailVersion(szFwVer, out dVer, out iBuild) || !ParseDetailVersion(i_szVersion, out dReq, out iReqBuild))
                return -1;
            return CompareDetailVersion(dVer, iBuild, dReq, iReqBuild) >= 0 ? 1 : 0;
        }

        /// <summary>
        /// The same check on a version text already read (e.g. a cloud device's profile).
        /// </summary>
        public static bool ChkFwDetailVersionSupport(string i_szFwVer, string i_szVersion)
        {
            double dVer, dReq;
            int iBuild, iReqBuild;
            if (i_szFwVer == null || !ParseDetailVersion(i_szFwVer, out dVer, out iBuild) || !ParseDetailVersion(i_szVersion, out dReq, out iReqBuild))
                return false;
            return CompareDetailVersion(dVer, iBuild, dReq, iReqBuild) >= 0;
        }

        private static int CompareDetailVersion(double i_dVer, int i_iBuild, double i_dReq, int i_iReqBuild)
        {
            int iCmp = Math.Round(i_dVer, 3).CompareTo(Math.Round(i_dReq, 3));
            return (iCmp != 0) ? iCmp : i_iBuild.CompareTo(i_iReqBuild);
        }

        /// <summary>
        /// The number after any leading letters, and the number after "B" (0 without one).
        /// </summary>
        private static bool ParseDetailVersion(string i_szVersion, out double o_dVersion, out int o_iBuild)
        {
            o_dVersion = 0;
            o_iBuild = 0;
            int iStart = 0;
            while (iStart < i_szVersion.Length && !char.IsDigit(i_szVersion[iStart]))
                iStart++;
            int iEnd = iStart;
            while (iEnd < i_szVersion.Length && (char.IsDigit(i_szVersion[iEnd]) || i_szVersion[iEnd] == '.'))
                iEnd++;
            if (!double.TryParse(i_szVersion.Substring(iStart, iEnd - iStart), NumberStyles.Float, CultureInfo.InvariantCulture, out o_dVersion))
                return false;
            int iB = i_szVersion.IndexOf('B', iEnd);
            if (iB >= 0)
            {
                int iDigits = iB + 1;
                while (iDigits < i_szVersion.Length && char.IsDigit(i_szVersion[iDigits]))
                    iDigits++;
                int.TryParse(i_szVersion.Substring(iB + 1, iDigits - iB - 1), out o_iBuild);
            }
            return true;
        }

        /// <summary>
        /// The type of a model name such as "6050", "6050W" or "6018P" ("ADAM-" already cut off):
        /// the suffixes P, D and H are the 1xxxx members, W the 2xxxx ones. NA for any other name.
        /// </summary>
        public static Adam6000Type GetAdam6000Type(string i_szName)
        {
            if (string.IsNullOrEmpty(i_szName))
                return Adam6000Type.NA;
            string szName = i_szName.Trim().ToUpperInvariant();
            int iDigits = 0;
            while (iDigits < szName.Length && char.IsDigit(szName[iDigits]))
                iDigits++;
            int iModel;
            if (iDigits == 0 || !int.TryParse(szName.Substring(0, iDigits), out iModel))
                return Adam6000Type.NA;
            string szSuffix = szName.Substring(iDigits);
            if (szSuffix == "P" || szSuffix == "D" || szSuffix == "H")
                iModel += 10000;
            else if (szSuffix == "W")
                iModel += 20000;
            else if (szSuffix.Length > 0)
                return Adam6000Type.NA;
            // an H that names no type of its own is the plain model's other name ("6268H" the 6268)
            if (szSuffix == "H" && !Enum.IsDefined(typeof(Adam6000Type), iModel))
                iModel -= 10000;
            return Enum.IsDefined(typeof(Adam6000Type), iModel) ? (Adam6000Type)iModel : Adam6000Type.NA;
        }

        /// <summary>
        /// The type from the device ID bytes of the search reply, which give the model number in
        /// hex digits (0x60 0x50 is 6050); a hardware type ending in 0x02 is the wireless (W) model.
        /// </summary>
        public static Adam6000Type GetAdam6000Type(byte i_byID0, byte i_byID1, byte i_byHw0, byte i_byHw1)
        {
            string szModel = i_byID0.ToString("X02") + i_byID1.ToString("X02");
            if (i_byHw1 == 0x02)
            {
                Adam6000Type wireless = GetAdam6000Type(szModel + "W");
                if (wireless != Adam6000Type.NA)
                    return wireless;
            }
            return GetAdam6000Type(szModel);
        }

        /// <summary>
        /// True for the hardware of the M4 board, whose search reply gives the hardware type 65
        /// (0x41 0x00), or 5 (0x05 0x00) while it runs its boot loader; the firmware checks of the
        /// Ethernet pages treat the two alike.
        /// </summary>
        public static bool IsM4AdamHwardware(Int16 i_sHardwareType)
        {
            return i_sHardwareType == 0x41 || i_sHardwareType == 0x05;
        }

        /// <summary>
        /// The model name shown in page titles, e.g. "ADAM-6050W" for Adam6050W.
        /// </summary>
        public static string GetAdam6000Description(Adam6000Type i_type)
        {
            int iValue = (int)i_type;
            if (iValue >= 20000 && iValue < 30000)
                return "ADAM-" + (iValue - 20000).ToString() + "W";
            if (iValue >= 10000 && iValue < 20000)
            {
                // The member named after the model and its letter, e.g. Adam6018P for 16018.
                string szModel = "Adam" + (iValue - 10000).ToString();
                foreach (string szName in Enum.GetNames(typeof(Adam6000Type)))
                {
                    if (szName.Length == szModel.Length + 1 && szName.StartsWith(szModel) && char.IsLetter(szName[szModel.Length]) &&
                        (int)Enum.Parse(typeof(Adam6000Type), szName) == iValue)
                        return "ADAM-" + (iValue - 10000).ToString() + char.ToUpperInvariant(szName[szModel.Length]);
                }
                return "ADAM-" + (iValue - 10000).ToString();
            }
            return "ADAM-" + iValue.ToString();
        }

        /// <summary>
        /// The module name as the tree shows it and the type lookups read it: a module that reports
        /// "6018+" is shown as "6018P".
        /// </summary>
        public static string GetModuleDisplayName(string i_szName)
        {
            return i_szName.Replace("+", "P");
        }

        /// <summary>
        /// The main window's title: the utility's name and the program's version.
        /// </summary>
        public string GetUtilityTitle()
        {
            return "Adam.NET Utility Version " + Application.ProductVersion;
        }

        /// <summary>
        /// The title of a customized build: the company name from UtCustomizedSetting.json in
        /// place of the utility's own.
        /// </summary>
        public string GetCustomizedUtilityTitle(string i_szCompanyName)
        {
            return i_szCompanyName + " .NET Utility Version " + Application.ProductVersion;
        }

        /// <summary>
        /// The QR code matrix as a black-on-white bitmap of the same size.
        /// </summary>
        public static System.Drawing.Bitmap ToQrBitmap(com.google.zxing.common.ByteMatrix i_matrix)
        {
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(i_matrix.Width, i_matrix.Height);
            for (int y = 0; y < i_matrix.Height; y++)
                for (int x = 0; x < i_matrix.Width; x++)
                    bitmap.SetPixel(x, y, i_matrix.get(x, y) != 0 ? System.Drawing.Color.Black : System.Drawing.Color.White);
            return bitmap;
        }

        /// <summary>
        /// The length (channels) of each user-defined Modbus item of a secure-mode module, keyed by
        /// the item names of its UserDefMBAddr settings: DI and DO status in 0X, AI and AO values in 4X.
        /// </summary>
        public static System.Collections.Generic.Dictionary<string, int> InitialModbusLengthDictionary(int i_iDiCount, int i_iDoCount, int i_iAiCount, int i_iAoCount)
        {
            System.Collections.Generic.Dictionary<string, int> lengths = new System.Collections.Generic.Dictionary<string, int>();
            lengths["0x_DIStatus"] = i_iDiCount;
            lengths["0x_DOStatus"] = i_iDoCount;
            lengths["4x_AIVal"] = i_iAiCount;
            lengths["4x_AOVal"] = i_iAoCount;
            return lengths;
        }

        /// <summary>
        /// A decimal text in 0 ~ 4294967295 into o_lValue; false (o_lValue kept) for anything else.
        /// </summary>
        public static bool ConvertTextToUInt32(string i_szText, ref long o_lValue)
        {
            uint uiValue;
            if (!uint.TryParse(i_szText.Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out uiValue))
                return false;
            o_lValue = uiValue;
            return true;
        }

        /// <summary>
        /// Four dotted decimal numbers in 0 ~ 255.
        /// </summary>
        private static bool ParseDottedAddress(string i_szText, out byte[] o_byAddr)
        {
            o_byAddr = new byte[4];
            string[] szParts = (i_szText ?? "").Trim().Split('.');
            if (szParts.Length != 4)
                return false;
            for (int i = 0; i < 4; i++)
            {
                if (!byte.TryParse(szParts[i], NumberStyles.None, CultureInfo.InvariantCulture, out o_byAddr[i]))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// A host address (first number 1 ~ 223, not 127) into io_adamObject.IP.
        /// </summary>
        public static bool IsValidIP(string i_szIP, ref AdamInformation io_adamObject)
        {
            byte[] byAddr;
            if (!ParseDottedAddress(i_szIP, out byAddr) || byAddr[0] == 0 || byAddr[0] == 127 || byAddr[0] > 223)
                return false;
            io_adamObject.IP = byAddr;
            return true;
        }

        /// <summary>
        /// A subnet mask (ones then zeros, not all zeros) into io_adamObject.Subnet.
        /// </summary>
        public static bool IsValidSubnet(string i_szSubnet, ref AdamInformation io_adamObject)
        {
            byte[] byAddr;
            if (!ParseDottedAddress(i_szSubnet, out byAddr))
                return false;
            uint uiMask = ((uint)byAddr[0] << 24) | ((uint)byAddr[1] << 16) | ((uint)byAddr[2] << 8) | byAddr[3];
            if (uiMask == 0 || ((~uiMask + 1) & ~uiMask) != 0)
                return false;
            io_adamObject.Subnet = byAddr;
            return true;
        }

        /// <summary>
        /// A gateway address (0.0.0.0 for none) into io_adamObject.Gateway.
        /// </summary>
        public static bool IsValidGateway(string i_szGateway, ref AdamInformation io_adamObject)
        {
            byte[] byAddr;
            if (!ParseDottedAddress(i_szGateway, out byAddr) || byAddr[0] == 127 || byAddr[0] > 223)
                return false;
            io_adamObject.Gateway = byAddr;
            return true;
        }

        /// <summary>
        /// The host idle time, 5 ~ 4095 seconds, into io_adamObject.HostIdleTime.
        /// </summary>
        public static bool IsValidIdle(string i_szIdle, ref AdamInformation io_adamObject)
        {
            int iIdle;
            if (!int.TryParse((i_szIdle ?? "").Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out iIdle) || iIdle < 5 || iIdle > 4095)
                return false;
            io_adamObject.HostIdleTime = iIdle;
            return true;
        }

        /// <summary>
        /// The peer-to-peer modes of the ADAM-6000 P2P page, as the module's global record gives
        /// them.
        /// </summary>
        public enum P2P_Page : byte
        {
            Cfg_Basic_P2P = 1,
            Cfg_Advanced_P2P = 2,
            Cfg_Disable_P2P = 3
        }

        /// <summary>
        /// A module with host idle on drops a host that stays silent longer than its host idle
        /// time; the page's scan interval is kept under it.
        /// </summary>
        public static class HostIdleTimeHelper
        {
            /// <summary>
            /// An interval that reaches the host idle time becomes half of it.
            /// </summary>
            public static void AdjustScanIntervalByHostIdleTime(AdamInformation i_adamObject, ref int io_iInterval)
            {
                if (i_adamObject == null || !i_adamObject.HostIdle || i_adamObject.HostIdleTime <= 0)
                    return;
                int iIdleMs = i_adamObject.HostIdleTime * 1000;
                if (io_iInterval >= iIdleMs)
                    io_iInterval = iIdleMs / 2;
            }
        }

        /// <summary>
        /// Scales the fonts of the controls and of their children by i_fScale. A child whose font
        /// follows its parent's is left alone, as it follows the parent's new font.
        /// </summary>
        public static void ResizeFont(Control.ControlCollection i_controls, float i_fScale)
        {
            foreach (Control ctl in i_controls)
            {
                ctl.Font = new System.Drawing.Font(ctl.Font.FontFamily, ctl.Font.Size * i_fScale, ctl.Font.Style, ctl.Font.Unit);
                ResizeChildFont(ctl, i_fScale);
            }
        }

        private static void ResizeChildFont(Control i_parent, float i_fScale)
        {
            foreach (Control ctl in i_parent.Controls)
            {
                if (!ctl.Font.Equals(i_parent.Font))
                    ctl.Font = new System.Drawing.Font(ctl.Font.FontFamily, ctl.Font.Size * i_fScale, ctl.Font.Style, ctl.Font.Unit);
                ResizeChildFont(ctl, i_fScale);
            }
        }

        /// <summary>
        /// Lays i_ctrls out on i_page in rows 30 apart below the page's title, each named
        /// i_szNames[i] with its label i_szLabels[i] (i_iLabelWidth wide) on its left; a combo box
        /// is a drop-down list.
        /// </summary>
        public static void AddLabelledRows(Control i_page, string[] i_szLabels, Control[] i_ctrls, string[] i_szNames, int i_iLabelWidth, int i_iWidth)
        {
            for (int i = 0; i < i_ctrls.Length; i++)
            {
                Label lbl = new Label();
                lbl.Text = i_szLabels[i];
                lbl.Location = new System.Drawing.Point(16, 44 + i * 30);
                lbl.Size = new System.Drawing.Size(i_iLabelWidth, 20);
                i_page.Controls.Add(lbl);
                i_ctrls[i].Name = i_szNames[i];
                i_ctrls[i].Location = new System.Drawing.Point(i_iLabelWidth + 20, 40 + i * 30);
                i_ctrls[i].Size = new System.Drawing.Size(i_iWidth, 20);
                if (i_ctrls[i] is ComboBox)
                    ((ComboBox)i_ctrls[i]).DropDownStyle = ComboBoxStyle.DropDownList;
                i_page.Controls.Add(i_ctrls[i]);
            }
        }

        /// <summary>
        /// Shows one poll of a page's timer in the status bar's polling item (item 1): lime on a
        /// read, yellow with the failures in a row. Six failures in a row stop i_timer until the page
        /// starts it again (red), with a message box where i_bWarn.
        /// </summary>
        public static void ShowPolling(StatusStrip i_statusBar, Timer i_timer, bool i_bRead, ref int io_iFailCount, bool i_bWarn)
        {
            ToolStripItem item = i_statusBar.Items[1];
            item.ForeColor = System.Drawing.Color.Black;
            item.Text = "Polling (Interval=" + i_timer.Interval.ToString() + "ms): ";
            if (i_bRead)
            {
                io_iFailCount = 0;
                item.BackColor = System.Drawing.Color.Lime;
                return;
            }
            io_iFailCount++;
            item.BackColor = System.Drawing.Color.Yellow;
            item.Text += io_iFailCount.ToString() + " failures...";
            if (io_iFailCount > 5)
            {
                i_timer.Enabled = false;
                item.BackColor = System.Drawing.Color.Red;
                item.ForeColor = System.Drawing.Color.White;
                item.Text += " polling suspended!!";
                if (i_bWarn)
                    MessageBox.Show("Failed more than 5 times! Please check the physical connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>As above, a read also counted in io_iScanCount and shown ("n times...").</summary>
        public static void ShowPolling(StatusStrip i_statusBar, Timer i_timer, bool i_bRead, ref int io_iScanCount, ref int io_iFailCount, bool i_bWarn)
        {
            ShowPolling(i_statusBar, i_timer, i_bRead, ref io_iFailCount, i_bWarn);
            if (i_bRead)
                i_statusBar.Items[1].Text += (++io_iScanCount).ToString() + " times...";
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

        /// <summary>
        /// The base address (or the length) of one block of the module's Modbus address table,
        /// the XML that FormMain downloads ("$01UMBINIT"): i_szRef names the table ("ref0x" coils,
        /// "ref4x" registers), i_szName the block ("DO status"). The tree holds no such XML: this
        /// reads it as an element named after the table holding one element a block, whose name,
        /// base and length stand as attributes or child elements. 0 and false when the block is
        /// not found or the text is no XML.
        /// </summary>
        public static bool GetFlexibleModbusAddressInfo(string i_szXmlContent, string i_szRef, string i_szName, FlexibleModbusAddr_QueryType i_type, out int o_iValue)
        {
            o_iValue = 0;
            if (string.IsNullOrEmpty(i_szXmlContent))
                return false;
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            try
            {
                doc.LoadXml(i_szXmlContent);
            }
            catch (System.Xml.XmlException)
            {
                return false;
            }
            string szField = i_type == FlexibleModbusAddr_QueryType.Base ? "base" : "length";
            foreach (System.Xml.XmlNode table in doc.SelectNodes("//*[translate(local-name(),'REFX','refx')='" + i_szRef.ToLower() + "']"))
            {
                foreach (System.Xml.XmlNode block in table.ChildNodes)
                {
                    if (string.Compare(XmlField(block, "name"), i_szName, true) == 0)
                        return int.TryParse(XmlField(block, szField), out o_iValue);
                }
            }
            return false;
        }

        // An attribute or a child element of the node, whatever its letter case.
        private static string XmlField(System.Xml.XmlNode i_node, string i_szName)
        {
            if (i_node.Attributes != null)
                foreach (System.Xml.XmlAttribute attr in i_node.Attributes)
                    if (string.Compare(attr.Name, i_szName, true) == 0)
                        return attr.Value.Trim();
            foreach (System.Xml.XmlNode child in i_node.ChildNodes)
                if (string.Compare(child.Name, i_szName, true) == 0)
                    return child.InnerText.Trim();
            return null;
        }
    }
}
