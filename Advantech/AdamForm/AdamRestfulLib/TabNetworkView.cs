#region using

using System;
using System.Windows.Forms;

#endregion

namespace Advantech.AdamForm.AdamRestfulLib
{
    /// <summary>
    /// The network tab of the secure-mode page: address mode, address, mask, gateway, MAC and host
    /// idle time. Apply hands the edited values to the presenter through the Apply event.
    /// </summary>
    public partial class TabNetworkView : System.Windows.Forms.UserControl, ITabNetworkView
    {
        #region Defined event

        public event EventHandler_TabNetwork_Apply Apply;

        #endregion

        #region -- ITabNetworkView Members --

        public TabNetworkView()
        {
            InitializeComponent();
        }

        public string IpAddr
        {
            get { return txtIP.Text; }
            set { txtIP.Text = value; }
        }

        public string SubnetAddr
        {
            get { return txtSubnet.Text; }
            set { txtSubnet.Text = value; }
        }

        public string DefaultGateway
        {
            get { return txtGateway.Text; }
            set { txtGateway.Text = value; }
        }

        public string MacAddr
        {
            get { return txtMac.Text; }
            set { txtMac.Text = value; }
        }

        /// <summary>
        /// Seconds; text that is no number reads as 0.
        /// </summary>
        public int HostIdle
        {
            get
            {
                int iIdle;
                int.TryParse(txtHostIdle.Text, out iIdle);
                return iIdle;
            }
            set { txtHostIdle.Text = value.ToString(); }
        }

        /// <summary>
        /// The EnEthernetMode value the presenter sends as ipMd: 0 DHCP (Auto), 1 static.
        /// </summary>
        public int IpMode
        {
            get
            {
                if (rbtnDhcp.Checked) return (int)Advantech.Adam.EnEthernetMode.Auto;
                else return (int)Advantech.Adam.EnEthernetMode.Static;
            }
            set
            {
                if (value == (int)Advantech.Adam.EnEthernetMode.Auto) rbtnDhcp.Checked = true;
                else rbtnStatic.Checked = true;
            }
        }

        public void ShowMessage(bool isError, string message)
        {
            if (isError)
                MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            else
                MessageBox.Show(message, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        #region event handler

        private void rbtnStatic_CheckedChanged(object sender, EventArgs e)
        {
            // Under DHCP the module gets its address from the server, so the static fields are locked.
            txtIP.Enabled = txtSubnet.Enabled = txtGateway.Enabled = rbtnStatic.Checked;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            if (Apply != null) Apply();
        }

        #endregion
    }
}
