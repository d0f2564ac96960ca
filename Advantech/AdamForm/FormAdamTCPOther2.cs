/*
 * Adds a Network group to the base page's panelMain, holding text boxes for address, subnet and
 * gateway and an Apply button. RefreshInformation lets the base page refresh first, then fills the
 * three boxes from the module's IP, Subnet and Gateway through Dotted. Apply passes the three
 * texts to ApplyNetwork with the third entry of m_iTimeout. Only when that call returns true does
 * the page refresh its boxes and raise NetworkSettingChanged with a copy of the module's MAC.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.AdamForm
{
    /// <summary>
    /// The page of a web-configured module under "Others" (FormAdamTCPOther) with its network
    /// setting: address, subnet and gateway, set by the module's setup command. The main window
    /// searches again when the module took a new setting (NetworkSettingChanged).
    /// </summary>
    public class FormAdamTCPOther2 : FormAdamTCPOther
    {
        /// <summary>
        /// The handler gets a clone of the MAC, so a listener may keep or change the array without
        /// touching the module's own bytes.
        /// </summary>
        public delegate void EventHandler_NetworkSettingChanged(byte[] byMac);
        public event EventHandler_NetworkSettingChanged NetworkSettingChanged;
        private TextBox txtIPAddress;
        private TextBox txtSubnetAddress;
        private TextBox txtDefaultGateway;
        private Button btnApplyNetwork;

        public FormAdamTCPOther2()
        {
            GroupBox gbxNetwork = new GroupBox { Text = "Network", Size = new Size(420, 150) };
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
            txtIPAddress = new TextBox { Name = "txtIPAddress", Width = 120 };
            txtSubnetAddress = new TextBox { Name = "txtSubnetAddress", Width = 120 };
            txtDefaultGateway = new TextBox { Name = "txtDefaultGateway", Width = 120 };
            btnApplyNetwork = new Button { Name = "btnApplyNetwork", Text = "Apply" };
            btnApplyNetwork.Click += new EventHandler(btnApplyNetwork_Click);
            panel.Controls.Add(new Label { Text = "IP Address", Width = 100 });
            panel.Controls.Add(txtIPAddress);
            panel.Controls.Add(new Label { Text = "Subnet Address", Width = 100 });
            panel.Controls.Add(txtSubnetAddress);
            panel.Controls.Add(new Label { Text = "Default Gateway", Width = 100 });
            panel.Controls.Add(txtDefaultGateway);
            panel.Controls.Add(btnApplyNetwork);
            // The flow breaks give three rows: IP label and box, then subnet label and box, then
            // gateway label, box and the Apply button together.
            panel.SetFlowBreak(txtIPAddress, true);
            panel.SetFlowBreak(txtSubnetAddress, true);
            gbxNetwork.Controls.Add(panel);
            // The group is appended to whatever the base page already placed in panelMain.
            panelMain.Controls.Add(gbxNetwork);
        }

        /// <summary>A module reached through its web interface: the page needs no socket.</summary>
        public new void ReInitialize(ref StatusStrip statusBarMain, ref TreeView tree, int i_iIndex, ref ArrayList i_adamList, int[] i_iTimeout)
        {
            // Declared with new rather than override, so a caller holding this page as a
            // FormAdamTCPOther runs the base method directly, and this one is reached only through
            // a FormAdamTCPOther2 reference.
            base.ReInitialize(ref statusBarMain, ref tree, i_iIndex, ref i_adamList, i_iTimeout);
        }

        protected override void RefreshInformation()
        {
            base.RefreshInformation();
            txtIPAddress.Text = Dotted(Module.IP);
            txtSubnetAddress.Text = Dotted(Module.Subnet);
            txtDefaultGateway.Text = Dotted(Module.Gateway);
        }

        private void btnApplyNetwork_Click(object sender, EventArgs e)
        {
            // One local keeps the same module object for both the apply call and the MAC read
            // after it.
            AdamInformation adamObject = Module;
            if (ApplyNetwork(adamObject, txtIPAddress.Text, txtSubnetAddress.Text, txtDefaultGateway.Text, "", true, m_iTimeout[2]))
            {
                // Re-reads the module so the boxes show its setting after the apply; the null
                // check skips raising the event when nobody has subscribed.
                RefreshInformation();
                if (NetworkSettingChanged != null)
                    NetworkSettingChanged((byte[])adamObject.Mac.Clone());
            }
        }
    }
}
