/*
 * Edits the broker connection stored by MqttClientConfigHelper. The constructor fills the fields
 * from the saved config. Apply writes them back into that config, or into a new one with default
 * timings when none is saved yet. The stored Host holds address and port together as "host:port".
 */
using System;
using System.Windows.Forms;
using Advantech.AdamMqttClientHelper;

namespace Advantech.Cloud
{
    /// <summary>
    /// The page of the User Cloud root: the MQTT broker the utility reaches its cloud modules
    /// through (address, port, account, TLS), kept by MqttClientConfigHelper for the search and
    /// the device pages.
    /// </summary>
    public class FormCloudMqttSetting : Form
    {
        private TextBox txtHost;
        private NumericUpDown nudPort;
        private TextBox txtUserName;
        private TextBox txtPassword;
        private CheckBox chbxTls;
        private Button btnApply;

        public FormCloudMqttSetting()
        {
            InitializeComponent();
            MqttClientConfig cfg = MqttClientConfigHelper.LoadMqttClientConfig();
            if (cfg != null)
            {
                // For example, "broker.local:8883" splits into the address "broker.local" and port
                // 8883; a host without a port, or with a port outside 1 to 65535, leaves the port
                // box at 1883.
                string[] szHost = (cfg.Host ?? "").Split(':');
                txtHost.Text = szHost[0];
                int iPort;
                if (szHost.Length > 1 && int.TryParse(szHost[1], out iPort) && iPort >= 1 && iPort <= 65535)
                    nudPort.Value = iPort;
                txtUserName.Text = cfg.UserName;
                txtPassword.Text = cfg.Password;
                // Any protocol other than TLS shows the box unchecked.
                chbxTls.Checked = cfg.Protocol == (int)AdamMqttEnumStringDef.Protocol.MqttTls;
            }
        }

        /// <summary>
        /// Builds the controls in code; label i sits at 28 + 30·i so that it lines up with the
        /// field rows at 25, 55, 85 and 115.
        /// </summary>
        private void InitializeComponent()
        {
            GroupBox gbxBroker = new GroupBox { Text = "MQTT Broker", Left = 12, Top = 12, Width = 360, Height = 190 };
            txtHost = new TextBox { Name = "txtHost", Left = 120, Top = 25, Width = 220 };
            nudPort = new NumericUpDown { Name = "nudPort", Minimum = 1, Maximum = 65535, Value = 1883, Left = 120, Top = 55, Width = 80 };
            txtUserName = new TextBox { Name = "txtUserName", Left = 120, Top = 85, Width = 220 };
            txtPassword = new TextBox { Name = "txtPassword", Left = 120, Top = 115, Width = 220, UseSystemPasswordChar = true };
            chbxTls = new CheckBox { Name = "chbxTls", Text = "TLS (" + AdamMqttEnumStringDef.GetSslTlsVersionEnumString(AdamMqttEnumStringDef.SslTlsVersion.TlsV1_2) + ")", Left = 120, Top = 145, Width = 200 };
            string[] szLabels = { "Address", "Port", "User name", "Password" };
            for (int i = 0; i < szLabels.Length; i++)
                gbxBroker.Controls.Add(new Label { Text = szLabels[i], Left = 12, Top = 28 + 30 * i, Width = 100 });
            gbxBroker.Controls.AddRange(new Control[] { txtHost, nudPort, txtUserName, txtPassword, chbxTls });
            btnApply = new Button { Name = "btnApply", Text = "Apply", Left = 297, Top = 210, Width = 75 };
            btnApply.Click += btnApply_Click;
            Controls.AddRange(new Control[] { gbxBroker, btnApply });
            Text = "User Cloud";
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            if (txtHost.Text.Trim() == "")
            {
                MessageBox.Show("Please enter the broker's address.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // An existing config is reused, so fields this page does not show, such as keep-alive
            // and client id, keep their saved values.
            MqttClientConfig cfg = MqttClientConfigHelper.LoadMqttClientConfig() ?? new MqttClientConfig
            {
                ClientId = "", ReconnectPeriod = 5, ConnTimeout = 3000, KeepAlive = 60, CleanSession = true, WillTopic = ""
            };
            // The port box has no decimal places, so this stores, for example,
            // "broker.local:8883".
            cfg.Host = txtHost.Text.Trim() + ":" + nudPort.Value;
            cfg.UserName = txtUserName.Text;
            cfg.Password = txtPassword.Text;
            cfg.Protocol = (int)(chbxTls.Checked ? AdamMqttEnumStringDef.Protocol.MqttTls : AdamMqttEnumStringDef.Protocol.MqttTcp);
            // The TLS version and certificate type are written even when TLS is off.
            cfg.SslTlsVersion = (int)AdamMqttEnumStringDef.SslTlsVersion.TlsV1_2;
            cfg.SslTlsCertificateType = (int)AdamMqttEnumStringDef.SslTlsCerType.CaSignedServerCer;
            // On failure the fields stay as typed and nothing is reloaded.
            if (!MqttClientConfigHelper.SaveMqttClientConfig(cfg))
                MessageBox.Show("Failed to save the MQTT client setting.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
