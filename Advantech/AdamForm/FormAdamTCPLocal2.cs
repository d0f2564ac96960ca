/*
 * Adds a Modbus/TCP tab, built in code, to the tab control of the inherited device page and fills
 * it from the module each time the page is reinitialized. ReInitialize runs the base
 * reinitialization, forgets any cached password and reads the module name, Modbus/TCP enable flag
 * and port again. Apply checks the port locally, works out the security mode and password length,
 * and asks for the password through UtPasswordUtility with the TLS server given to SetTlsServer.
 * Only after that does it write the enable flag and the port.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.AdamForm
{
    /// <summary>
    /// The device page of an ADAM-6000 with firmware 5 or later and of an ADAM-6200: the
    /// ADAM-6000 page (FormAdamTCPLocal) with the module's name and its Modbus/TCP setting
    /// (enabled, port) on a tab of their own. A change of the Modbus/TCP setting asks for the
    /// module's password first, through the main window's TLS server when the module is in
    /// secure mode.
    /// </summary>
    public class FormAdamTCPLocal2 : FormAdamTCPLocal
    {
        /// <summary>
        /// Null until SetTlsServer is called; it is handed by reference to
        /// UtPasswordUtility.ValidatePassword on every Apply.
        /// </summary>
        private TlsServer m_tlsServer;
        /// <summary>
        /// Passed by reference to ValidatePassword on every Apply so the call can update it between
        /// clicks. ReInitialize empties it, so a password is not carried over to another module.
        /// </summary>
        private string m_szPassword = "";
        private TabPage tabPageModbusTcp;
        private TextBox txtModuleName;
        private CheckBox chbxModbusTcpEnable;
        private TextBox txtModbusTcpPort;
        private Button btnApplyModbusTcp;

        public FormAdamTCPLocal2()
        {
            tabPageModbusTcp = new TabPage { Name = "tabPageModbusTcp", Text = "Modbus/TCP" };
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            txtModuleName = new TextBox { Name = "txtModuleName", ReadOnly = true, Width = 160 };
            chbxModbusTcpEnable = new CheckBox { Name = "chbxModbusTcpEnable", Text = "Modbus/TCP enabled", AutoSize = true };
            txtModbusTcpPort = new TextBox { Name = "txtModbusTcpPort", Width = 80 };
            btnApplyModbusTcp = new Button { Name = "btnApplyModbusTcp", Text = "Apply" };
            btnApplyModbusTcp.Click += new EventHandler(btnApplyModbusTcp_Click);
            panel.Controls.Add(new Label { Text = "Module Name", AutoSize = true });
            panel.Controls.Add(txtModuleName);
            panel.Controls.Add(chbxModbusTcpEnable);
            panel.Controls.Add(new Label { Text = "Modbus/TCP Port", AutoSize = true });
            panel.Controls.Add(txtModbusTcpPort);
            panel.Controls.Add(btnApplyModbusTcp);
            tabPageModbusTcp.Controls.Add(panel);
            // Relies on the base constructor having already added a direct child named
            // tabControlMain. Find with false searches only direct children, and [0] throws when
            // nothing is found.
            TabControl tabMain = (TabControl)Controls.Find("tabControlMain", false)[0];
            tabMain.TabPages.Add(tabPageModbusTcp);
        }

        /// <summary>
        /// Declared with new, so it hides the base method instead of overriding it. A call made
        /// through a FormAdamTCPLocal-typed reference skips the password reset and the Modbus/TCP
        /// refresh.
        /// </summary>
        public new void ReInitialize(ref StatusStrip statusBarMain, ref TreeView tree, int i_iIndex, ref ArrayList i_adamList, ref AdamSocket i_adamUDP, int[] i_iTimeout)
        {
            base.ReInitialize(ref statusBarMain, ref tree, i_iIndex, ref i_adamList, ref i_adamUDP, i_iTimeout);
            m_szPassword = "";
            RefreshModbusTcp();
        }

        /// <summary>The main window's TLS server, through which a module in secure mode checks the password.</summary>
        public void SetTlsServer(ref TlsServer tlsServer)
        {
            m_tlsServer = tlsServer;
        }

        /// <summary>This computer is not on the module's access control list: only the information tab stays.</summary>
        public void SetAsLimitedFunctionPage()
        {
            TabControl tabMain = (TabControl)Controls.Find("tabControlMain", false)[0];
            // Counts down and stops above 0, so the first tab always stays and removing a tab
            // never shifts an index still to be visited. With four tabs it removes 3, 2, then 1.
            for (int i = tabMain.TabPages.Count - 1; i > 0; i--)
                tabMain.TabPages.RemoveAt(i);
        }

        private void RefreshModbusTcp()
        {
            AdamSocket adam = Module;
            string szName;
            bool bEnable;
            int iPort;
            // A failed read shows an empty box. A successful read drops trailing CR, LF and NUL
            // characters, so a name padded with NULs shows without them.
            txtModuleName.Text = adam.Configuration().GetModuleName(out szName) ? szName.TrimEnd('\r', '\n', '\0') : "";
            if (adam.Configuration().GetModbusTcpEnable(out bEnable))
                chbxModbusTcpEnable.Checked = bEnable;
            txtModbusTcpPort.Text = adam.Configuration().GetModbusTcpPort(out iPort) ? iPort.ToString() : "";
        }

        private void btnApplyModbusTcp_Click(object sender, EventArgs e)
        {
            int iPort;
            // This check comes before any password prompt, so an unparsable, zero or too-large
            // port (for example 70000) returns without contacting the module.
            if (!int.TryParse(txtModbusTcpPort.Text, out iPort) || iPort < 1 || iPort > 65535)
            {
                MessageBox.Show("The port must be between 1~65535!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            AdamSocket adam = Module;
            TlsSecurityMode securityMode;
            // A failed read of the security mode is treated as Disable, and a failed read of the
            // maximum password length falls back to 8.
            if (!UtPasswordUtility.GetTlsSecurityModeEnable(ref adam, out securityMode))
                securityMode = TlsSecurityMode.Disable;
            int iMaxLength;
            if (!adam.Configuration().GetPasswordMaxLength(out iMaxLength))
                iMaxLength = 8;
            if (!UtPasswordUtility.ValidatePassword(ref m_tlsServer, adam.GetIP(), adam.AdamSeriesType, securityMode, ref m_szPassword, iMaxLength, true))
            {
                // A cancelled prompt ends silently; only other failures show the utility's last
                // error message.
                if (!UtPasswordUtility.isCancelled())
                    MessageBox.Show(UtPasswordUtility.GetLastErrorMessage(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The && writes the port only after the enable flag is accepted. A failed enable write
            // leaves the port unchanged, while a failed port write still leaves the new enable
            // flag on the module.
            if (adam.Configuration().SetModbusTcpEnable(chbxModbusTcpEnable.Checked) && adam.Configuration().SetModbusTcpPort(iPort))
                MessageBox.Show("Change Modbus/TCP setting done!", "Information");
            else
                MessageBox.Show("Change Modbus/TCP setting failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }
}
