/*
 * Shows a module name and firmware version, with an optional firmware download panel and device
 * name and description fields, and passes clicks and a label double-click to listeners as events.
 * The host fills the fields through the setters and shows or enables parts of the control. When
 * ApplyDeviceInfClick fires, it reads the edited name and description back.
 */
using System;
using System.Windows.Forms;

namespace Advantech.BrilatiaForm
{
    public partial class BrilatiaPlatformInfoSetting : UserControl
    {
        public delegate void EventHandler_DownloadClick(bool KeepPreviousData);
        public event EventHandler_DownloadClick DownloadClick;
        public delegate void EventHandler_ApplyDeviceInfClick();
        public event EventHandler_ApplyDeviceInfClick ApplyDeviceInfClick;
        public delegate void EventHandler_LabelFwDoubleClick();
        public event EventHandler_LabelFwDoubleClick LabelFwDoubleClick;

        public BrilatiaPlatformInfoSetting()
        {
            InitializeComponent();
        }

        private void btnFwDownload_Click(object sender, EventArgs e)
        {
            // Events fire only when something is subscribed, so with no subscriber a click does
            // nothing.
            if (DownloadClick != null)
            {
                // The value is true unless erase is chosen, and since keep is checked by default,
                // a plain click passes true.
                bool KeepPreviousData = !this.rdoFwDlEraseData.Checked;
                DownloadClick(KeepPreviousData);
            }
        }

        private void btnApplyDeviceInf_Click(object sender, EventArgs e)
        {
            if (ApplyDeviceInfClick != null)
            {
                ApplyDeviceInfClick();
            }
        }

        private void labFwVer_DoubleClick(object sender, EventArgs e)
        {
            if (LabelFwDoubleClick != null)
            {
                LabelFwDoubleClick();
            }
        }

        /// <summary>
        /// This overwrites the whole version box, including any build suffix, so call
        /// AddBuildString afterwards.
        /// </summary>
        public void SetInfoString(string szModuleName, string szFw)
        {
            labName.Text = szModuleName;
            txtFwVer.Text = szFw;
        }

        public void AddBuildString(string i_szFwBuild)
        {
            // Everything from the first "(" onward is cut before appending, so "1.0(B01)" with
            // "B02" becomes "1.0(B02)" rather than stacking suffixes.
            if (txtFwVer.Text.IndexOf("(") != -1)
            {
                txtFwVer.Text = txtFwVer.Text.Substring(0, txtFwVer.Text.IndexOf("("));
            }
            txtFwVer.Text += "(" + i_szFwBuild + ")";
        }

        /// <summary>
        /// The device group starts hidden, so it appears only after this is called with true.
        /// </summary>
        public void GBXVisibleDeviceInf(bool bVisible)
        {
            gbxDeviceInf.Visible = bVisible;
        }

        public void GBXVisibleFWDL(bool bVisible)
        {
            panelFwDownload.Visible = bVisible;
        }

        public void GBXSetDeviceName(string DeviceName)
        {
            txtDeviceName.Text = DeviceName;
        }

        public string GBXGetDeviceName()
        {
            return txtDeviceName.Text;
        }

        public void EnableDeviceNameAndDesc(bool bEnabled)
        {
            gbxDeviceInf.Enabled = bEnabled;
        }

        public void GBXSetDeviceDesc(string DeviceDesc)
        {
            txtDeviceDesc.Text = DeviceDesc;
        }
        public string GBXGetDeviceDesc()
        {
            return txtDeviceDesc.Text;
        }
    }
}
