/*
 * Edits connection settings the caller shares through arrays: Apply writes the timeouts and the
 * first password slot in place, so the caller sees them without reading the form. The constructor
 * clamps the stored values into the controls' ranges before showing them. The local port group
 * starts hidden. Only while it is shown does Apply copy its values into the UserAssignedLocalPort
 * object and pass them to that class's two static setters.
 */
using System;
using System.Windows.Forms;

namespace Advantech.AdamForm
{
    /// <summary>
    /// The Ethernet page: on the root, this computer's network adapters (their addresses joined by
    /// ";  "); on an adapter node, that adapter. It sets what the main window connects with: the
    /// connect, send and receive timeouts and the scan interval (its timeout array, kept by
    /// reference), the preset password offered to a module that asks for one, and the local port
    /// the device search sends from where the user assigns one.
    /// </summary>
    public class FormTCPIP : System.Windows.Forms.Form
    {
        private int[] m_iTimeout;
        private string[] m_szSuperPwd;
        private UserAssignedLocalPort m_userAssignedPort;

        private System.Windows.Forms.Label labelAdapters;
        private System.Windows.Forms.TextBox txtAdapters;
        private System.Windows.Forms.RichTextBox rtbInfo;
        private System.Windows.Forms.NumericUpDown[] numTimeout;
        private System.Windows.Forms.TextBox txtPresetPassword;
        private System.Windows.Forms.GroupBox groupLocalPort;
        private System.Windows.Forms.CheckBox chkLocalPort;
        private System.Windows.Forms.NumericUpDown numLocalPort;
        private System.Windows.Forms.Button btnApply;

        /// <summary>
        /// i_szAdapters is the adapters' addresses (i_bRoot) or the one adapter's node text.
        /// </summary>
        public FormTCPIP(string i_szAdapters, bool i_bRoot, ref int[] io_iTimeout, ref string[] io_szSuperPwd, UserAssignedLocalPort i_userAssignedPort)
        {
            InitializeComponent();
            m_iTimeout = io_iTimeout;
            m_szSuperPwd = io_szSuperPwd;
            m_userAssignedPort = i_userAssignedPort;
            labelAdapters.Text = i_bRoot ? "Network adapters of this computer" : "Network adapter";
            txtAdapters.Text = i_szAdapters;
            // Both array lengths bound the loop, so a shorter timeout array leaves later boxes at
            // their minimum and Apply never writes past its end. A stored 10 shows as 50, and a
            // stored 90000 as 60000.
            for (int i = 0; i < numTimeout.Length && i < m_iTimeout.Length; i++)
                numTimeout[i].Value = Math.Min(numTimeout[i].Maximum, Math.Max(numTimeout[i].Minimum, m_iTimeout[i]));
            // A null password shows as empty, and Apply then stores an empty string in its place.
            txtPresetPassword.Text = m_szSuperPwd[0] ?? "";
            chkLocalPort.Checked = m_userAssignedPort.enabled;
            // Ports outside 1 to 65535 are clamped; for example, 0 shows as 1.
            numLocalPort.Value = Math.Min(numLocalPort.Maximum, Math.Max(numLocalPort.Minimum, m_userAssignedPort.port));
            // Stays hidden until the caller calls ShowUserSpecifiedLocalPortRegistrySetting(true).
            groupLocalPort.Visible = false;
        }

        /// <summary>The support text below the adapters.</summary>
        public string CustomRtbInfoText
        {
            get { return rtbInfo.Text; }
            set { rtbInfo.Text = value; }
        }

        /// <summary>Shows the device search's local port setting (menu Setup > Show Device Search Local Port).</summary>
        public void ShowUserSpecifiedLocalPortRegistrySetting(bool i_bShow)
        {
            groupLocalPort.Visible = i_bShow;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // The values written always lie in 50 to 60000, the boxes' range.
            for (int i = 0; i < numTimeout.Length && i < m_iTimeout.Length; i++)
                m_iTimeout[i] = (int)numTimeout[i].Value;
            m_szSuperPwd[0] = txtPresetPassword.Text;
            // A hidden group leaves the stored local port setting untouched, whatever its controls
            // hold.
            if (groupLocalPort.Visible)
            {
                m_userAssignedPort.enabled = chkLocalPort.Checked;
                m_userAssignedPort.port = (int)numLocalPort.Value;
                UserAssignedLocalPort.SetEnableUserSpecifiedLocalPortRegistrySetting(m_userAssignedPort.enabled);
                UserAssignedLocalPort.SetUserSpecifiedLocalPortValueRegistrySetting(m_userAssignedPort.port);
            }
        }

        private void InitializeComponent()
        {
            string[] szTimeouts = { "Connect timeout (ms)", "Send timeout (ms)", "Receive timeout (ms)", "Scan interval (ms)" };
            this.labelAdapters = new System.Windows.Forms.Label();
            this.txtAdapters = new System.Windows.Forms.TextBox();
            this.rtbInfo = new System.Windows.Forms.RichTextBox();
            this.numTimeout = new System.Windows.Forms.NumericUpDown[szTimeouts.Length];
            this.txtPresetPassword = new System.Windows.Forms.TextBox();
            this.groupLocalPort = new System.Windows.Forms.GroupBox();
            this.chkLocalPort = new System.Windows.Forms.CheckBox();
            this.numLocalPort = new System.Windows.Forms.NumericUpDown();
            this.btnApply = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.labelAdapters.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.labelAdapters.Location = new System.Drawing.Point(16, 16);
            this.labelAdapters.Size = new System.Drawing.Size(520, 20);
            this.txtAdapters.Location = new System.Drawing.Point(16, 40);
            this.txtAdapters.Name = "txtAdapters";
            this.txtAdapters.ReadOnly = true;
            this.txtAdapters.Size = new System.Drawing.Size(520, 20);
            this.Controls.Add(this.labelAdapters);
            this.Controls.Add(this.txtAdapters);
            for (int i = 0; i < szTimeouts.Length; i++)
            {
                Label label = new Label();
                label.Location = new System.Drawing.Point(16, 76 + i * 28);
                label.Size = new System.Drawing.Size(150, 20);
                label.Text = szTimeouts[i];
                this.numTimeout[i] = new System.Windows.Forms.NumericUpDown();
                this.numTimeout[i].Name = "numTimeout" + i.ToString();
                this.numTimeout[i].Location = new System.Drawing.Point(170, 72 + i * 28);
                this.numTimeout[i].Size = new System.Drawing.Size(100, 20);
                this.numTimeout[i].Minimum = 50;
                this.numTimeout[i].Maximum = 60000;
                this.Controls.Add(label);
                this.Controls.Add(this.numTimeout[i]);
            }
            Label labelPassword = new Label();
            labelPassword.Location = new System.Drawing.Point(290, 76);
            labelPassword.Size = new System.Drawing.Size(110, 20);
            labelPassword.Text = "Preset password";
            this.txtPresetPassword.Location = new System.Drawing.Point(400, 72);
            this.txtPresetPassword.Name = "txtPresetPassword";
            this.txtPresetPassword.PasswordChar = '*';
            this.txtPresetPassword.Size = new System.Drawing.Size(136, 20);
            this.Controls.Add(labelPassword);
            this.Controls.Add(this.txtPresetPassword);
            this.chkLocalPort.Location = new System.Drawing.Point(8, 20);
            this.chkLocalPort.Name = "chkLocalPort";
            this.chkLocalPort.Size = new System.Drawing.Size(130, 20);
            this.chkLocalPort.Text = "Search from port";
            this.numLocalPort.Location = new System.Drawing.Point(140, 20);
            this.numLocalPort.Name = "numLocalPort";
            this.numLocalPort.Size = new System.Drawing.Size(80, 20);
            this.numLocalPort.Minimum = 1;
            this.numLocalPort.Maximum = 65535;
            this.groupLocalPort.Controls.Add(this.chkLocalPort);
            this.groupLocalPort.Controls.Add(this.numLocalPort);
            this.groupLocalPort.Location = new System.Drawing.Point(290, 104);
            this.groupLocalPort.Name = "groupLocalPort";
            this.groupLocalPort.Size = new System.Drawing.Size(246, 52);
            this.groupLocalPort.Text = "Device search local port";
            this.Controls.Add(this.groupLocalPort);
            this.btnApply.Location = new System.Drawing.Point(170, 188);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(100, 24);
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            this.Controls.Add(this.btnApply);
            this.rtbInfo.Location = new System.Drawing.Point(16, 224);
            this.rtbInfo.Name = "rtbInfo";
            this.rtbInfo.ReadOnly = true;
            this.rtbInfo.Size = new System.Drawing.Size(520, 120);
            this.rtbInfo.Text = "ADAM-6000/6200, ADAM-5000/TCP, APAX-5070 and WISE modules on the network.\n" +
                "Search an adapter (Tools > Search Device) to list the modules that answer on its network;\n" +
                "modules of other networks are listed under Others.";
            this.Controls.Add(this.rtbInfo);
            this.ClientSize = new System.Drawing.Size(552, 360);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormTCPIP";
            this.Text = "Ethernet";
            this.ResumeLayout(false);
        }
    }
}
