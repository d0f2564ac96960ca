using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Advantech.IOUserCtl
{
    /// <summary>
    /// Helpers the setting pages share: registry values under the program's HKCU key, data set
    /// XML files, file dialogs asked behind a Yes/No question, list view columns and IP checks.
    /// </summary>
    public class ClassBasicFcn
    {
        public const int FILE_ERROR_SUCCESS = 0;
        public const int FILE_ERROR_NOP = 1;
        public const int FILE_ERROR_INCORRECT_FILE = 2;

        /// <summary>
        /// The local product information file (one table per product line, columns ModuleType and
        /// Description), beside the program.
        /// </summary>
        public const string STR_PRODUCT_INFO_FILE = "Data\\AdvModuleInfo.xml";

        private static bool m_bEnableCalibrationKey = false;
        private static Control m_ctlLockedWindow = null;

        #region Calibration key
        public static void SetEnableCalibrationKey(bool i_bEnable)
        {
            m_bEnableCalibrationKey = i_bEnable;
        }

        public static bool GetEnableCalibrationKey()
        {
            return m_bEnableCalibrationKey;
        }
        #endregion

        #region Registry
        /// <summary>
        /// Writes a string value under HKEY_CURRENT_USER\i_szKeyPath, creating the key when missing.
        /// </summary>
        public static bool SetRegistryKeyContext(string i_szKeyPath, string i_szItem, string i_szContext)
        {
            try
            {
                using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(i_szKeyPath))
                {
                    if (rk == null)
                        return false;
                    rk.SetValue(i_szItem, i_szContext);
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads a value under HKEY_CURRENT_USER\i_szKeyPath as text. False when the key or the
        /// value is missing.
        /// </summary>
        public static bool GetRegistryKeyContext(string i_szKeyPath, string i_szItem, out string o_szContext)
        {
            o_szContext = string.Empty;
            try
            {
                using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(i_szKeyPath, false))
                {
                    if (rk == null)
                        return false;
                    object objValue = rk.GetValue(i_szItem);
                    if (objValue == null)
                        return false;
                    o_szContext = objValue.ToString();
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion

        #region Data set XML
        /// <summary>
        /// Reads a data set written by SaveXmlDataset (or any data set XML). False when the file
        /// cannot be read; o_ds is then null.
        /// </summary>
        public static bool GetXmlDataset(string i_szFileName, out DataSet o_ds)
        {
            o_ds = null;
            try
            {
                DataSet ds = new DataSet();
                ds.ReadXml(i_szFileName);
                o_ds = ds;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the local product information file beside the program.
        /// </summary>
        public static bool GetXmlDataset(out DataSet o_ds)
        {
            return GetXmlDataset(Path.Combine(Application.StartupPath, STR_PRODUCT_INFO_FILE), out o_ds);
        }

        /// <summary>
        /// Writes the data set with its schema, so names and empty tables read back as written.
        /// </summary>
        public static void SaveXmlDataset(string i_szFileName, ref DataSet i_ds)
        {
            i_ds.WriteXml(i_szFileName, XmlWriteMode.WriteSchema);
        }

        /// <summary>
        /// Finds the first row of table i_szTable whose column i_szColumn equals i_szTarget.
        /// </summary>
        public static bool CheckDsTableStringExist(string i_szTarget, string i_szTable, string i_szColumn, ref DataSet i_ds, ref int o_iRowIdx)
        {
            if (i_ds == null || !i_ds.Tables.Contains(i_szTable))
                return false;
            DataTable dt = i_ds.Tables[i_szTable];
            if (!dt.Columns.Contains(i_szColumn))
                return false;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i][i_szColumn].ToString() == i_szTarget)
                {
                    o_iRowIdx = i;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Gives the i_szTargetColumn text of the row found by CheckDsTableStringExist.
        /// </summary>
        public static bool GetTargetRowContext(string i_szTarget, string i_szTable, string i_szColumn, ref DataSet i_ds, string i_szTargetColumn, out string o_szContext)
        {
            int iRowIdx = 0;
            o_szContext = string.Empty;
            if (!CheckDsTableStringExist(i_szTarget, i_szTable, i_szColumn, ref i_ds, ref iRowIdx))
                return false;
            if (!i_ds.Tables[i_szTable].Columns.Contains(i_szTargetColumn))
                return false;
            o_szContext = i_ds.Tables[i_szTable].Rows[iRowIdx][i_szTargetColumn].ToString();
            return true;
        }

        #endregion

        #region File dialogs
        /// <summary>
        /// Asks i_szText; on Yes lets the user pick an existing file. FILE_ERROR_NOP when the user
        /// answers No or cancels, FILE_ERROR_INCORRECT_FILE when the file does not fit the filter.
        /// </summary>
        public static int OpenFileProcessYN(string i_szText, string i_szCaption, string i_szFilter, out string o_szFileName)
        {
            o_szFileName = string.Empty;
            if (MessageBox.Show(i_szText, i_szCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return FILE_ERROR_NOP;
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = i_szFilter;
                dlg.RestoreDirectory = true;
                if (dlg.ShowDialog() != DialogResult.OK)
                    return FILE_ERROR_NOP;
                o_szFileName = dlg.FileName;
            }
            return CheckFileFilter(o_szFileName, i_szFilter);
        }

        /// <summary>
        /// Asks i_szText; on Yes lets the user name the file to write.
        /// </summary>
        public static int SaveFileProcessYN(string i_szText, string i_szCaption, string i_szFilter, out string o_szFileName)
        {
            o_szFileName = string.Empty;
            if (MessageBox.Show(i_szText, i_szCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return FILE_ERROR_NOP;
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = i_szFilter;
                dlg.RestoreDirectory = true;
                if (dlg.ShowDialog() != DialogResult.OK)
                    return FILE_ERROR_NOP;
                o_szFileName = dlg.FileName;
            }
            return CheckFileFilter(o_szFileName, i_szFilter);
        }

        /// <summary>
        /// FILE_ERROR_SUCCESS when the name ends with one of the filter's patterns ("*.bin"),
        /// FILE_ERROR_INCORRECT_FILE otherwise.
        /// </summary>
        internal static int CheckFileFilter(string i_szFileName, string i_szFilter)
        {
            string[] szParts = i_szFilter.Split('|');
            for (int i = 1; i < szParts.Length; i += 2)
            {
                foreach (string szPattern in szParts[i].Split(';'))
                {
                    string szExt = szPattern.Trim().TrimStart('*');
                    if (szExt == ".*" || szExt == string.Empty
                        || i_szFileName.EndsWith(szExt, StringComparison.OrdinalIgnoreCase))
                        return FILE_ERROR_SUCCESS;
                }
            }
            return FILE_ERROR_INCORRECT_FILE;
        }

        public static bool ShowConfirmDialog(string i_szText)
        {
            return MessageBox.Show(i_szText, "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
        #endregion

        #region Controls
        /// <summary>
        /// Stops the window i_iHandle from redrawing until LockWindowUpdate(0); one window at a time.
        /// </summary>
        public static bool LockWindowUpdate(int i_iHandle)
        {
            if (m_ctlLockedWindow != null)
            {
                m_ctlLockedWindow.ResumeLayout(true);
                m_ctlLockedWindow.Invalidate(true);
                m_ctlLockedWindow = null;
            }
            if (i_iHandle == 0)
                return true;
            m_ctlLockedWindow = Control.FromHandle(new IntPtr(i_iHandle));
            if (m_ctlLockedWindow == null)
                return false;
            m_ctlLockedWindow.SuspendLayout();
            return true;
        }

        public static void SetListViewColumns(ref ListView io_listView, string[] i_szColumnNames)
        {
            io_listView.BeginUpdate();
            io_listView.Columns.Clear();
            foreach (string szName in i_szColumnNames)
            {
                io_listView.Columns.Add(szName);
            }
            io_listView.EndUpdate();
            AdjustListViewColumns(ref io_listView);
        }

        /// <summary>
        /// Fits each column to the wider of its header and its contents.
        /// </summary>
        public static void AdjustListViewColumns(ref ListView io_listView)
        {
            foreach (ColumnHeader column in io_listView.Columns)
            {
                column.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
                int iHeaderWidth = column.Width;
                if (io_listView.Items.Count > 0)
                {
                    column.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                    if (column.Width < iHeaderWidth)
                        column.Width = iHeaderWidth;
                }
            }
        }

        /// <summary>
        /// Fills a combo box whose list is still empty; the items can be set only once.
        /// </summary>
        public static void SetCbxItem(ref ComboBox io_cbx, string[] i_szItem)
        {
            if (io_cbx.Items.Count > 0 || i_szItem == null)
                return;
            io_cbx.Items.AddRange(i_szItem);
        }
        #endregion

        #region Values
        /// <summary>
        /// Parses a number written with a dot as decimal separator, whatever the culture.
        /// </summary>
        public static float ConvertUSSingle(string i_szValue)
        {
            return Convert.ToSingle(i_szValue, CultureInfo.GetCultureInfo("en-US"));
        }

        /// <summary>
        /// The 32-bit byte sum of a firmware image without its last four bytes (the checksum
        /// itself), most significant byte first.
        /// </summary>
        public static void GetChecksum(byte[] i_byData, out byte[] o_bySum)
        {
            uint uiSum = 0;
            for (int i = 0; i < i_byData.Length - 4; i++)
            {
                uiSum += i_byData[i];
            }
            o_bySum = new byte[] { (byte)(uiSum >> 24), (byte)(uiSum >> 16), (byte)(uiSum >> 8), (byte)uiSum };
        }
        #endregion

        #region IP address
        /// <summary>
        /// The class mask of an address: A 255.0.0.0, B 255.255.0.0, C 255.255.255.0; 0 for
        /// others (loopback, multicast, reserved) and for text that is no address.
        /// </summary>
        private static uint GetClassMask(uint i_uiAddress)
        {
            uint uiFirst = i_uiAddress >> 24;
            if (uiFirst >= 1 && uiFirst <= 126) return 0xFF000000;
            if (uiFirst >= 128 && uiFirst <= 191) return 0xFFFF0000;
            if (uiFirst >= 192 && uiFirst <= 223) return 0xFFFFFF00;
            return 0;
        }

        private static bool ParseAddress(string i_szAddress, out uint o_uiAddress)
        {
            o_uiAddress = 0;
            string[] szOctets = (i_szAddress ?? string.Empty).Trim().Split('.');
            if (szOctets.Length != 4)
                return false;
            foreach (string szOctet in szOctets)
            {
                byte byOctet;
                if (!byte.TryParse(szOctet, out byOctet))
                    return false;
                o_uiAddress = (o_uiAddress << 8) | byOctet;
            }
            return true;
        }

        /// <summary>
        /// Checks that the subnet mask keeps at least the network part of the address's class.
        /// </summary>
        private static bool CheckIPClass(string i_szIP, string i_szSubnet, out string o_szError)
        {
            uint uiIP, uiMask;
            o_szError = null;
            if (!ParseAddress(i_szIP, out uiIP) || GetClassMask(uiIP) == 0)
                o_szError = "The IP address is not a class A, B or C address!";
            else if (!ParseAddress(i_szSubnet, out uiMask) || (uiMask & GetClassMask(uiIP)) != GetClassMask(uiIP))
                o_szError = "The subnet mask does not fit the class of the IP address!";
            return o_szError == null;
        }

        public static bool IsValidIPClass(string i_szIP, string i_szSubnet)
        {
            string szError;
            if (CheckIPClass(i_szIP, i_szSubnet, out szError))
                return true;
            MessageBox.Show(szError, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        /// <summary>
        /// As IsValidIPClass, but lets the user keep a mask that does not fit the class.
        /// </summary>
        public static bool IsValidIPClassWithYesNoQuestion(string i_szIP, string i_szSubnet)
        {
            string szError;
            if (CheckIPClass(i_szIP, i_szSubnet, out szError))
                return true;
            return MessageBox.Show(szError + "\nDo you want to apply it anyway?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
        }

        /// <summary>
        /// The gateway must lie in the class network of the IP address and differ from it.
        /// </summary>
        public static bool IsValidGateway(string i_szIP, string i_szGateway)
        {
            uint uiIP, uiGateway;
            if (ParseAddress(i_szIP, out uiIP) && ParseAddress(i_szGateway, out uiGateway)
                && uiGateway != uiIP && GetClassMask(uiIP) != 0
                && (uiGateway & GetClassMask(uiIP)) == (uiIP & GetClassMask(uiIP)))
                return true;
            MessageBox.Show("The default gateway is not in the network of the IP address!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }
        #endregion
    }
}
