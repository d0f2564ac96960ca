/*
 * Shows and edits platform information for an APAX controller. Loading the form reads the module
 * name, firmware and FPGA versions, the backup setting and the slot contents through the shared
 * AdamControl, and fills the two embedded user controls with them. Events from the setting control
 * start a firmware download, store a new scan interval, or write the backup setting back to the
 * device. Device calls are bracketed by SYS_SetDspChannelFlag(true) and
 * SYS_SetDspChannelFlag(false), and failures are appended to the third status bar item rather than
 * thrown. RefreshConfiguration sets m_idxID and m_aConf, and the download and backup handlers then
 * rely on them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Data;

using Advantech.Adam;
using Advantech.IOUserCtl;
using Advantech.Common;

namespace Advantech.ApaxForm
{
    /// <summary>
    /// Borderless child form hosted by the caller, which supplies the status bar, scan-time array,
    /// device control and module DataSet it works with.
    /// </summary>
    public class FormApax5000 : Form
    {
        /// <summary>
        /// Shared names and limits exposed as public statics; within this class only
        /// APAX_INFO_PRODUCT is read, as the DataSet table name for module lookups.
        /// </summary>
        public static string APAX_INFO_NAME = "APAX";
        public static string APAX_INFO_PRODUCT = "APAX-5000";
        public static string ADAM_61XX_INFO_PRODUCT = "ADAM-6100";
        public static int DI_FILTER_WIDTH_MAX = 400;
        public static int DI_FILTER_WIDTH_MIN = 5;
        public static int DI_FILTER_WIDTH_MIN_3MS = 30;
        public static int DI_FILTER_WIDTH_MIN_1MS = 10;
        public static UInt16 DEFAULT_TIMEOUT = 500;

        private StatusStrip m_statusBarMain;
        private PlatformInfoDescription platformInfoDescription;
        private PlatformInfoSetting platformInfoSetting;
        /// <summary>
        /// Same array object the caller passed in, so writing element 0 here changes the caller's
        /// scan interval too.
        /// </summary>
        private int[] m_iScanTime;
        private AdamControl adamCtl;
        private DataSet m_dsInfo;
        /// <summary>
        /// True when the last configuration read matched the device type checked in
        /// RefreshConfiguration; it is passed on to FormApaxDownload.
        /// </summary>
        private bool m_bIsDownloadMode;
        /// <summary>
        /// Configuration from the last successful GetModuleConfig; the download handler reads its
        /// build byte.
        /// </summary>
        private Apax5000Config m_aConf;
        /// <summary>
        /// Target ID for every device command; it starts at the value set in the constructor and is
        /// replaced by byUID after a successful configuration read.
        /// </summary>
        private int m_idxID;
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// Win32 last-error code, shown to the user when GetModuleConfig fails.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetLastError")]
        public static extern UInt32 GetLastError();

        /// <summary>
        /// Native call that writes the module name into rntStr and its length into rntLen; the
        /// caller trims the buffer to that length.
        /// </summary>
        [DllImport("ADSDIO.dll", EntryPoint = "SYS_GetModuleNameFromBios")]
        public static extern Int64 SYS_GetModuleNameFromBios(StringBuilder rntStr, ref int rntLen);

        /// <summary>
        /// Initializes a new instance of the FormApax5000 class.
        /// </summary>
        public FormApax5000(ref StatusStrip i_statusBarMain, ref int[] i_iScanTime, ref AdamControl i_adamCtl, ref DataSet i_dsInfo)
        {
            // Creates the two user controls and wires their events before any field below is
            // assigned.
            InitializeComponent();

            m_statusBarMain = i_statusBarMain;
            m_iScanTime = i_iScanTime;
            adamCtl = i_adamCtl;
            m_dsInfo = i_dsInfo;
            m_bIsDownloadMode = false;
            // Initial ID used for the first GetModuleConfig call, before the device reports its
            // own UID.
            m_idxID = 210;
        }

        #region Form Click event handler

        /// <summary>
        /// Every device read happens here, so the page shows live data each time the form loads.
        /// </summary>
        private void FormApax5000_Load(object sender, EventArgs e)
        {
            RefreshConfiguration();
        }

        private void FormApax5000_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void platformInfoSetting_DownloadClick()
        {
            string strPath;
            // Asks for confirmation and an .ldr file; only FILE_ERROR_SUCCESS leads to a download,
            // and any other result skips it.
            int iResult = ClassBasicFcn.OpenFileProcessYN("Download firmware?", "Confirm", "ldr files (*.ldr)|*.ldr", out strPath);
            if (iResult == ClassBasicFcn.FILE_ERROR_SUCCESS)
            {
                // The DSP channel flag must be set before the download dialog talks to the device,
                // and it is cleared again at the end of this branch whether the dialog succeeded
                // or not.
                if (adamCtl.Configuration().SYS_SetDspChannelFlag(true))
                {


                    // Passes the current target ID, a fixed numeric argument, the shared control,
                    // the chosen path and the current download-mode flag to the download dialog.
                    FormApaxDownload f = new FormApaxDownload(m_idxID, 1349517312u, ref adamCtl, strPath, m_bIsDownloadMode, false);
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        MessageBox.Show("Download firmware done!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        if (m_bIsDownloadMode)
                        {
                            RefreshConfiguration();
                        }
                        else
                        {
                            RefreshConfiguration();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Download firmware failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    }
                    // ShowDialog does not dispose a modal form, so it is disposed here once its
                    // result has been read.
                    f.Dispose();

                    if (!adamCtl.Configuration().SYS_SetDspChannelFlag(false))
                    {
                        m_statusBarMain.Items[2].Text += "SYS_SetDspChannelFlag(fasle) Failed! ";
                    }
                }
                else
                {
                    m_statusBarMain.Items[2].Text += "SYS_SetDspChannelFlag(true) Failed! ";
                }
            }
            else if (iResult == ClassBasicFcn.FILE_ERROR_INCORRECT_FILE)
            {
                MessageBox.Show("Incorrect file!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            #region Force add APAX-5070 B02 (Special case)
            // Runs even when no file was chosen and appends the build byte as two hex digits, so a
            // build byte of 2 gives " B02".
            platformInfoSetting.AddBuildString(" B" + m_aConf.byFwVerBld.ToString("X02"));
            #endregion
        }

        #endregion

        #region My function

        /// <summary>
        /// Reads the module name from the BIOS, then the module configuration and backup setting
        /// inside a DSP-channel bracket, then the FPGA version and scan interval, and finally fills
        /// both list views from the DataSet.
        /// </summary>
        private void RefreshConfiguration()
        {
            try
            {
                #region Only For APAX-5070 Build 02 (There is no EE for moudle name)
                string strModuleName = string.Empty;
                UInt32 FpgaVersion;

                int iModuleNameLen = 0;
                StringBuilder rntStr = new StringBuilder();
                try
                {
                    // If the native library or entry point is missing, the inner catch shows a
                    // message and strModuleName stays empty instead of the refresh being aborted.
                    SYS_GetModuleNameFromBios(rntStr, ref iModuleNameLen);
                    if (iModuleNameLen > 0)
                    {
                        // Keeps only the reported length, so a length of 9 takes the first 9
                        // characters of the buffer.
                        strModuleName = rntStr.ToString().Substring(0, iModuleNameLen);
                    }
                    else
                    {
                        // Placeholder used when the BIOS reports a zero length.
                        strModuleName = "APAX-XXXX";
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Get Module Information Failed! Please Update APAX IO Library!");
                }
                #endregion

                if (adamCtl.Configuration().SYS_SetDspChannelFlag(true))
                {
                    if (adamCtl.Configuration().GetModuleConfig(m_idxID, out m_aConf))
                    {
                        // Later commands, including the backup read below and the event handlers,
                        // go to the UID the device reports.
                        m_idxID = m_aConf.byUID;

                        // A device type equal to this fixed value marks download mode, which is
                        // shown next to the version and stored in m_bIsDownloadMode.
                        if (m_aConf.wDevType == 64719)
                        {
                            // Formats the version as four hex digits with a dot after the second,
                            // so 0x0105 becomes "01.05".
                            platformInfoSetting.SetInfoString(strModuleName, m_aConf.wFwVerNo.ToString("X04").Insert(2, ".") + " (Download Mode)");
                            m_bIsDownloadMode = true;
                        }
                        else
                        {
                            platformInfoSetting.SetInfoString(strModuleName, m_aConf.wFwVerNo.ToString("X04").Insert(2, "."));
                            m_bIsDownloadMode = false;
                        }
                    }
                    else
                    {
                        m_statusBarMain.Items[2].Text += 
                            "GetModuleConfig(Platform) Failed! (ApiErr:" + adamCtl.Configuration().ApiLastError.ToString() + ") ";
                        MessageBox.Show("Internal error:" + GetLastError().ToString());
                    }

                    // The five request words are left at zero; the out parameter replaces the
                    // result array.
                    UInt32[] u32ReadValue5 = new UInt32[5];
                    UInt32[] u32Result10 = new UInt32[10];
                    if (adamCtl.Configuration().TOOL_SetCmdWrite5Read10(m_idxID, (UInt16)108, u32ReadValue5, out u32Result10))
                    {

                        bool bEnable = false;
                        // Any nonzero value in result word 1 counts as backup enabled.
                        if (u32Result10[1] > 0)
                        {
                            bEnable = true;
                        }
                        // Result word 0 is passed through only when it is 0 or 1; any larger
                        // value, such as 3, is shown as 0.
                        if (u32Result10[0] <= 1)
                        {
                            platformInfoSetting.SetBackupSetting(bEnable, (int)u32Result10[0]);
                        }
                        else
                        {
                            platformInfoSetting.SetBackupSetting(bEnable, 0);
                        }
                    }
                    else
                    {
                        m_statusBarMain.Items[2].Text += "TOOL_SetCmdWrite5Read10(GetBackupSetting) Failed! (ApiErr:" + adamCtl.Configuration().ApiLastError.ToString() + ") ";
                    }
                    
                    // Clears the channel flag even when the reads above failed, so the channel is
                    // not left open.
                    if (!adamCtl.Configuration().SYS_SetDspChannelFlag(false))
                    {
                        m_statusBarMain.Items[2].Text += "SYS_SetDspChannelFlag(fasle) Failed! ";
                    }
                }
                else
                {
                    m_statusBarMain.Items[2].Text += "SYS_SetDspChannelFlag(true) Failed! ";
                }

                // Read outside the DSP-channel bracket; "X2" pads to at least two hex digits, so
                // 0x1A shows as "1A" and 0x5 as "05".
                if (adamCtl.Configuration().GetFpgaVersion(out FpgaVersion))
                {
                    platformInfoSetting.SetInfoString(FpgaVersion.ToString("X2"), 3);
                }
                else
                {
                    m_statusBarMain.Items[2].Text += "Unable to get FPGA version (ApiErr:" + adamCtl.Configuration().ApiLastError.ToString() + ") ";
                }


                #region 輪詢時間
                // Shows the caller's current scan interval, taken from element 0 of the shared
                // array.
                platformInfoSetting.SetInfoValue(m_iScanTime[0]);
                #endregion

                // Loads the module DataSet from XML only when none was supplied; the result is
                // kept in the field, not in the caller's variable.
                if (m_dsInfo == null)
                {
                    ClassBasicFcn.GetXmlDataset(out m_dsInfo);
                }

                // Both list refreshes return false without changing anything when the DataSet is
                // still null.
                RefreshCurrentModuleInfo(ref m_dsInfo);
                RefreshSupportModules(ref m_dsInfo);
            }
            catch (Exception err)
            {
                // Any exception from the steps above skips the remaining steps and is shown to the
                // user here.
                string message = err.Message;
                string caption = "Exception";
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// RefreshCurrentModuleInfo()
        /// data contains modul sensor information
        /// </summary>
        /// <returns></returns>
        private bool RefreshCurrentModuleInfo(ref DataSet ds)
        {
            if (ds == null)
            {
                return false;
            }

            int i, j;
            i = j = 0;

            try
            {
                string[] istrID;
                // GetSlotInfo yields one ID string per slot; an empty string is treated as an
                // empty slot.
                if (adamCtl.Configuration().GetSlotInfo(out istrID))
                {
                    ListViewItem[] it_0 = new ListViewItem[istrID.Length];
                    for (i = 0; i < it_0.Length; i++)
                    {
                        // Each row holds the slot index, the module ID and a description.
                        it_0[i] = new ListViewItem(i.ToString());
                        it_0[i].SubItems.Add(istrID[i]);

                        if (istrID[i].Length > 0)
                        {
                            // When the ID is found in the ModuleType column of the product table,
                            // j is used as the matching row index.
                            if (ClassBasicFcn.CheckDsTableStringExist(istrID[i], APAX_INFO_PRODUCT, "ModuleType", ref ds, ref j))
                            {
                                it_0[i].SubItems.Add(ds.Tables[APAX_INFO_PRODUCT].Rows[j]["Description"].ToString());
                            }
                            else
                            {
                                // IDs present in a slot but missing from the table are labelled
                                // "Others".
                                it_0[i].SubItems.Add("Others");
                            }
                        }
                        else
                        {
                            // Empty slots get a blank description, so every row has the same three
                            // columns.
                            it_0[i].SubItems.Add("");
                        }
                    }
                    platformInfoDescription.SetDescriptionListView(it_0);

                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                string message = e.Message;
                string caption = "Exception";
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
        }

        /// <summary>
        /// RefreshSupportModules()
        /// data contains modul sensor information
        /// </summary>
        /// <returns></returns>
        private bool RefreshSupportModules(ref DataSet ds)
        {
            if (ds == null)
            {
                return false;
            }

            int i;
            string strModuleType, strDescription;
            // There is no try block here, so a missing product table throws into
            // RefreshConfiguration's handler.
            ListViewItem[] it_0 = new ListViewItem[ds.Tables[APAX_INFO_PRODUCT].Rows.Count];

            for (i = 0; i < it_0.Length; i++)
            {
                // Prefixes each table entry, so a ModuleType of "5017" is listed as "APAX-5017".
                strModuleType = "APAX-" + ds.Tables[APAX_INFO_PRODUCT].Rows[i]["ModuleType"].ToString();
                strDescription = ds.Tables[APAX_INFO_PRODUCT].Rows[i]["Description"].ToString();
                it_0[i] = new ListViewItem(strModuleType);
                it_0[i].SubItems.Add(strDescription);
            }

            platformInfoDescription.SetSupportModuleListView(it_0);

            return true;
        }

        #endregion

        #region Custom event handler

        private void platformInfoSetting_Scan_ValueChanged(int iScanInterval)
        {
            // Writes into the shared array, so the caller sees the new interval right away.
            m_iScanTime[0] = iScanInterval;
        }

        private void platformInfoSetting_ApplyBackupSettingClick(bool bEnableBackup, int iID)
        {
            string caption = "Do you want to apply the backup setting?\nIf result is 'yes', please 'power cycle' the system after applying!";
            string message = "Confirm";
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            DialogResult r3 = MessageBox.Show(this, caption, message, buttons, MessageBoxIcon.Question);

            // Nothing is sent to the device unless the user answers Yes.
            if (r3 == DialogResult.Yes)
            {
                if (adamCtl.Configuration().SYS_SetDspChannelFlag(true))
                {
                    // APAX-5070R
                    UInt32 u32ReadValue3 = 0;
                    // The checkbox state is sent as 1 for enabled and 0 for disabled.
                    if (bEnableBackup)
                    {
                        u32ReadValue3 = 1;
                    }
                    // Sends command 106 with the selected ID and the enable value, with the
                    // remaining arguments at zero, inside the DSP-channel bracket.
                    if (adamCtl.Configuration().SYS_SetCmdWriteRead(
                        m_idxID,
                        (UInt16)106,
                        (UInt32)iID,
                        u32ReadValue3,
                        0,
                        0,
                        0
                        ))
                    {
                        MessageBox.Show(
                            "Set backup setting done! Please 'power cycle'(turn the power off and turn on again) the system.",
                            "Information",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk,
                            MessageBoxDefaultButton.Button1);

                        // Reads the setting back with the same query RefreshConfiguration uses, so
                        // the control shows what the device now reports rather than what was
                        // requested.
                        UInt32[] u32ReadValue5 = new UInt32[5];
                        UInt32[] u32Result10 = new UInt32[10];
                        if (adamCtl.Configuration().TOOL_SetCmdWrite5Read10(m_idxID, (UInt16)108, u32ReadValue5, out u32Result10))
                        {
                            bool bEnable = false;
                            if (u32Result10[1] > 0)
                            {
                                bEnable = true;
                            }
                            if (u32Result10[0] <= 1)
                            {
                                platformInfoSetting.SetBackupSetting(bEnable, (int)u32Result10[0]);
                            }
                            else
                            {
                                platformInfoSetting.SetBackupSetting(bEnable, 0);
                            }
                        }
                        else
                        {
                            m_statusBarMain.Items[2].Text += "TOOL_SetCmdWrite5Read10(GetBackupSetting) Failed! (ApiErr:" + adamCtl.Configuration().ApiLastError.ToString() + ") ";
                        }
                    }
                    else
                    {
                        m_statusBarMain.Items[2].Text += "SYS_SetCmdWriteRead(SetBackupSetting) Failed! (ApiErr:" + adamCtl.Configuration().ApiLastError.ToString() + ") ";
                    }

                    // Cleared whether the write succeeded or not, matching the bracket used in the
                    // other device calls.
                    if (!adamCtl.Configuration().SYS_SetDspChannelFlag(false))
                    {
                        m_statusBarMain.Items[2].Text += "SYS_SetDspChannelFlag(fasle) Failed! ";
                    }
                }
                else
                {
                    m_statusBarMain.Items[2].Text += "SYS_SetDspChannelFlag(true) Failed! ";
                }
            }
        }

        #endregion

        #region Dispose()

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer component container is disposed here; the shared objects passed to
            // the constructor belong to the caller.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.platformInfoDescription = new Advantech.IOUserCtl.PlatformInfoDescription();
            this.platformInfoSetting = new Advantech.IOUserCtl.PlatformInfoSetting();
            this.SuspendLayout();
            // 
            // platformInfoDescription
            // 
            this.platformInfoDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.platformInfoDescription.Location = new System.Drawing.Point(0, 242);
            this.platformInfoDescription.Name = "platformInfoDescription";
            this.platformInfoDescription.Size = new System.Drawing.Size(542, 224);
            this.platformInfoDescription.TabIndex = 1;
            // 
            // platformInfoSetting
            // 
            this.platformInfoSetting.Dock = System.Windows.Forms.DockStyle.Top;
            this.platformInfoSetting.Location = new System.Drawing.Point(0, 0);
            this.platformInfoSetting.Name = "platformInfoSetting";
            this.platformInfoSetting.Size = new System.Drawing.Size(542, 242);
            this.platformInfoSetting.TabIndex = 0;
            this.platformInfoSetting.DownloadClick += new Advantech.IOUserCtl.PlatformInfoSetting.EventHandler_DownloadClick(this.platformInfoSetting_DownloadClick);
            this.platformInfoSetting.Scan_ValueChanged += new Advantech.IOUserCtl.PlatformInfoSetting.EventHandler_Scan_ValueChanged(this.platformInfoSetting_Scan_ValueChanged);
            this.platformInfoSetting.ApplyBackupSettingClick += new Advantech.IOUserCtl.PlatformInfoSetting.EventHandler_ApplyBackupSettingClick(this.platformInfoSetting_ApplyBackupSettingClick);
            // 
            // FormApax5000
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(542, 466);
            this.Controls.Add(this.platformInfoDescription);
            this.Controls.Add(this.platformInfoSetting);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormApax5000";
            this.ShowIcon = false;
            this.Text = "FormApax5000";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormApax5000_FormClosed);
            this.Load += new System.EventHandler(this.FormApax5000_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
