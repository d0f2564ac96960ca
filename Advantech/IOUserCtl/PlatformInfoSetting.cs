/*
 * A WinForms user control that shows a module name, firmware, kernel and FPGA version strings, a
 * scan interval, backup settings and a device name and description. It turns its clicks, label
 * double-clicks and spinner changes into its own events, which carry either nothing or the values
 * the host needs. The host fills the fields through the Set and Add methods, shows or hides groups
 * with the GBXVisible methods, and reads the device text back through the getters. The designer
 * places several groups at the same spot, so the visibility methods also move the device group,
 * and the last of those calls decides where it ends up.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.IOUserCtl
{
    public partial class PlatformInfoSetting : UserControl
    {
        /// <summary>
        /// Raised from the Firmware group's Download button with no arguments, so a subscriber must
        /// fetch any state it needs itself.
        /// </summary>
        public delegate void EventHandler_DownloadClick();
        public event EventHandler_DownloadClick DownloadClick;

        public delegate void EventHandler_Fw2DownloadClick();
        public event EventHandler_Fw2DownloadClick Fw2DownloadClick;

        /// <summary>
        /// Receives the scan spinner value, which the designer keeps between 100 and 50000 ms in
        /// steps of 100, starting at 500.
        /// </summary>
        public delegate void EventHandler_Scan_ValueChanged(Int32 iScanInterval);
        public event EventHandler_Scan_ValueChanged Scan_ValueChanged;

        /// <summary>
        /// Passes the Enable checkbox state and the controller ID, which the designer limits to 0
        /// or 1.
        /// </summary>
        public delegate void EventHandler_ApplyBackupSettingClick(bool bEnableBackup, int iID);
        public event EventHandler_ApplyBackupSettingClick ApplyBackupSettingClick;

        public delegate void EventHandler_ApplyDeviceInfClick();
        public event EventHandler_ApplyDeviceInfClick ApplyDeviceInfClick;

        public delegate void EventHandler_LabelFw2DoubleClick();
        public event EventHandler_LabelFw2DoubleClick LabelFw2DoubleClick;

        public delegate void EventHandler_LabelFwDoubleClick();
        public event EventHandler_LabelFwDoubleClick LabelFwDoubleClick;

        public PlatformInfoSetting()
        {
            InitializeComponent();
        }

        private void btnFwDownload_Click(object sender, EventArgs e)
        {
            // Every handler below checks for subscribers first, so with none attached the action
            // does nothing.
            if (this.DownloadClick != null)
                this.DownloadClick();
        }

        private void numUD_Scan_ValueChanged(object sender, EventArgs e)
        {
            // Because the spinner raises ValueChanged only when its value actually changes, this
            // fires both for user edits and when SetInfoValue assigns a new value.
            if (this.Scan_ValueChanged != null)
                this.Scan_ValueChanged((int)numUD_Scan.Value);
        }

        private void btnApplyBackupSetting_Click(object sender, EventArgs e)
        {
            if (this.ApplyBackupSettingClick != null)
                this.ApplyBackupSettingClick(this.chbxEnableBackup.Checked, (int)numUD_ID.Value);
        }

        private void btnApplyDeviceInf_Click(object sender, EventArgs e)
        {
            if (this.ApplyDeviceInfClick != null)
                this.ApplyDeviceInfClick();
        }

        private void labFwVer2_DoubleClick(object sender, EventArgs e)
        {
            if (LabelFw2DoubleClick != null)
                this.LabelFw2DoubleClick();
        }

        private void labFwVer_DoubleClick(object sender, EventArgs e)
        {
            if(LabelFwDoubleClick != null)
                this.LabelFwDoubleClick();
        }

        private void btnFw2Download_Click(object sender, EventArgs e)
        {
            if (Fw2DownloadClick != null)
                this.Fw2DownloadClick();
        }


        //--------------------------------------------
        #region "Function"
        public void SetInfoString(string szModuleName, string szFw)
        {
            this.labName.Text = szModuleName;
            this.txtFwVer.Text = szFw;
        }

        public void SetInfoString(string szModuleName, string szFw1, string szFw2)
        {
            this.labName.Text = szModuleName;
            this.txtFwVer.Text = szFw1;
            this.txtFwVerDsp.Text = szFw2;
        }

        /// <summary>
        /// if (i_idx == 1) -> fw, if(i_idx == 2) -> Fw2, else -> fw FPGA
        /// </summary>
        public void SetInfoString(string szFw, int i_idx)
        {
            // Any index other than 1 or 2, for example 0 or 3, writes the FPGA box.
            if (i_idx == 1)
                txtFwVer.Text = szFw;
            else
            {
                if (i_idx == 2)
                    txtFwVerDsp.Text = szFw;
                else
                    txtFwVerFpga.Text = szFw;
            }
        }

        public void SetInfoValue(Int32 iScanInterval)
        {
            Int32 iScanMsec = iScanInterval;
            // Clamping to the spinner's range first avoids the exception NumericUpDown throws for
            // out-of-range values: 70000 becomes 50000 and 50 becomes 100.
            if (iScanMsec > numUD_Scan.Maximum)
            {
                iScanMsec = (int)numUD_Scan.Maximum;
            }
            else if (iScanMsec < numUD_Scan.Minimum)
            {
                iScanMsec = (int)numUD_Scan.Minimum;
            }
            // If the clamped value differs from the current one, this assignment also raises
            // Scan_ValueChanged back to subscribers.
            this.numUD_Scan.Value = iScanMsec;
        }

        public void AddBuildString(string i_szFwBuild)
        {
            // Cuts off everything from the first '(' so repeated calls replace the build rather
            // than stacking it, for example "1.02(B03)" with "B04" gives "1.02(B04)".
            if (txtFwVer.Text.IndexOf("(") != -1)
                txtFwVer.Text = txtFwVer.Text.Substring(0, txtFwVer.Text.IndexOf("("));
            txtFwVer.Text += "(" + i_szFwBuild + ")"; 
        }

        public void AddBuild2String(string i_szFwBuild)
        {
            if (txtFwVerDsp.Text.IndexOf("(") != -1)
                txtFwVerDsp.Text = txtFwVerDsp.Text.Substring(0, txtFwVerDsp.Text.IndexOf("("));
            txtFwVerDsp.Text += "(" + i_szFwBuild + ")";
        }

        public void EnableBackupCheckbox(Boolean i_bEnable)
        {
            this.chbxEnableBackup.Enabled = i_bEnable;
        }

        public void VisibleBackupCheckbox(Boolean i_bVisible)
        {
            this.chbxEnableBackup.Visible = i_bVisible;
            // The ID label and spin box move left on every call, whichever flag is passed.
            this.labID.Location = new Point(8, 19);
            this.numUD_ID.Location = new Point(85, 14);
        }

        public void SetBackupSetting(Boolean i_bEnBackup, int i_iID)
        {
            this.chbxEnableBackup.Checked = i_bEnBackup;
            // The ID is clamped to the spinner's range of 0 to 1, so 5 becomes 1 and -3 becomes 0.
            if (i_iID > this.numUD_ID.Maximum)
            {
                this.numUD_ID.Value = this.numUD_ID.Maximum;
            }
            else if (i_iID < this.numUD_ID.Minimum)
            {
                this.numUD_ID.Value = this.numUD_ID.Minimum;
            }
            else
            {
                this.numUD_ID.Value = i_iID;
            }
        }

        public void GBXVisibleBackupSystemSetting(Boolean bVisible)
        {
            this.gbxBackupSetting.Visible = bVisible;
            // Showing the group puts the device group just below it at y = 222 (174 + 46 + 2).
            // Hiding it leaves the device group where it was.
            if (bVisible)                
                this.gbxDeviceInf.Location = new Point (5, 222);
        }

        public void GBXVisibleScanIntervalSetting(bool bVisible)
        {
            this.gbxSetting.Visible = bVisible;
        }

        public void GBXVisibleDeviceInf(Boolean bVisible)
        {
            this.gbxDeviceInf.Visible = bVisible;
        }

        public void GBXVisibleDSPFW(Boolean bVisible)
        {
            this.gbxDSPFW.Visible = bVisible;
            // Hiding the kernel group gives its slot at (5, 126) to the device group. Showing it
            // does not move the device group back.
            if (bVisible == false)
                this.gbxDeviceInf.Location = this.gbxDSPFW.Location;
        }

        public void GBXVisibleFPGA(Boolean bVisible)
        {
            this.gbxFPGA.Visible = bVisible;
            // Hiding the FPGA group moves the device group up to (5, 78), replacing any position
            // set by the other visibility methods.
            if (bVisible == false)
                this.gbxDeviceInf.Location = this.gbxFPGA.Location;
        }

        /// <summary>
        /// Firmware-only layout: one firmware version, so the kernel and FPGA groups are hidden and
        /// the device group takes the FPGA group's slot.
        /// </summary>
        public void GBXVisibleFwOnly()
        {
            // The order matters, because each hide overwrites the device group's location. Calling
            // them the other way round would leave it at (5, 126) instead of (5, 78).
            GBXVisibleDSPFW(false);
            GBXVisibleFPGA(false);
        }

        public void GBXSetDeviceName(String DeviceName)
        {
            this.txtDeviceName.Text = DeviceName;
        }
        public String GBXGetDeviceName()
        {
            return this.txtDeviceName.Text;
        }

        public void EnableDeviceNameAndDesc(Boolean bEnableDeviceName, Boolean bEnableDeviceDesc)
        {
            // Each text box is enabled separately, so the name can be locked while the description
            // stays editable.
            this.txtDeviceName.Enabled = bEnableDeviceName;
            this.txtDeviceDesc.Enabled = bEnableDeviceDesc;
        }
        public void GBXSetDeviceDesc(String DeviceDesc)
        {
            this.txtDeviceDesc.Text = DeviceDesc;
        }
        public String GBXGetDeviceDesc()
        {
            return this.txtDeviceDesc.Text;
        }
        #endregion
    }
}
