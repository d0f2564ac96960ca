using System;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.Cloud.TabNetwork
{
    /// <summary>
    /// Network tab: MAC address (read-only), IP mode, address, subnet mask, gateway and host idle
    /// time, with an Apply button. The address boxes are read-only in DHCP mode.
    /// </summary>
    public class NetworkView : UserControl, INetworkView
    {
        private Label lblMac;
        private TextBox txtMac;
        private Label lblIpMode;
        private ComboBox cbxIpMode;
        private Label lblIp;
        private TextBox txtIp;
        private Label lblSubnet;
        private TextBox txtSubnet;
        private Label lblGateway;
        private TextBox txtGateway;
        private Label lblHostIdle;
        private NumericUpDown nudHostIdle;
        private Button btnApply;

        public event EventHandler_TabNetwork_Apply Apply;

        public NetworkView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblMac = NewLabel("MAC Address", 0);
            this.txtMac = NewTextBox("txtMac", 0);
            this.txtMac.ReadOnly = true;
            this.lblIpMode = NewLabel("IP Mode", 1);
            this.cbxIpMode = new ComboBox();
            this.cbxIpMode.Name = "cbxIpMode";
            this.cbxIpMode.DropDownStyle = ComboBoxStyle.DropDownList;
            // Item order follows NetworkMode: 0 static, 1 DHCP.
            this.cbxIpMode.Items.AddRange(new object[] { "Static", "DHCP" });
            this.cbxIpMode.Location = new Point(180, 20 + 1 * 32);
            this.cbxIpMode.Size = new Size(160, 21);
            this.cbxIpMode.SelectedIndexChanged += new EventHandler(this.cbxIpMode_SelectedIndexChanged);
            this.lblIp = NewLabel("IP Address", 2);
            this.txtIp = NewTextBox("txtIp", 2);
            this.lblSubnet = NewLabel("Subnet Mask", 3);
            this.txtSubnet = NewTextBox("txtSubnet", 3);
            this.lblGateway = NewLabel("Default Gateway", 4);
            this.txtGateway = NewTextBox("txtGateway", 4);
            this.lblHostIdle = NewLabel("Host Idle (sec)", 5);
            this.nudHostIdle = new NumericUpDown();
            this.nudHostIdle.Name = "nudHostIdle";
            this.nudHostIdle.Maximum = 65535;
            this.nudHostIdle.Location = new Point(180, 20 + 5 * 32);
            this.nudHostIdle.Size = new Size(160, 20);
            this.btnApply = new Button();
            this.btnApply.Name = "btnApply";
            this.btnApply.Text = "Apply";
            this.btnApply.Location = new Point(265, 20 + 6 * 32 + 8);
            this.btnApply.Size = new Size(75, 25);
            this.btnApply.Click += new EventHandler(this.btnApply_Click);
            this.Controls.AddRange(new Control[] { lblMac, txtMac, lblIpMode, cbxIpMode, lblIp, txtIp, lblSubnet, txtSubnet,
                lblGateway, txtGateway, lblHostIdle, nudHostIdle, btnApply });
            this.Name = "NetworkView";
            this.Size = new Size(732, 544);
            this.cbxIpMode.SelectedIndex = (int)NetworkMode.StaticMode;
            this.ResumeLayout(false);
        }

        private Label NewLabel(string text, int row)
        {
            Label label = new Label();
            label.Text = text;
            label.AutoSize = true;
            label.Location = new Point(30, 24 + row * 32);
            return label;
        }

        private TextBox NewTextBox(string name, int row)
        {
            TextBox textBox = new TextBox();
            textBox.Name = name;
            textBox.Location = new Point(180, 20 + row * 32);
            textBox.Size = new Size(160, 20);
            return textBox;
        }

        // Implement INetworkView

        public string DefaultGateway { get { return txtGateway.Text; } set { txtGateway.Text = value; } }
        public int HostIdle { get { return (int)nudHostIdle.Value; } set { nudHostIdle.Value = Math.Max(nudHostIdle.Minimum, Math.Min(nudHostIdle.Maximum, value)); } }
        public string IpAddr { get { return txtIp.Text; } set { txtIp.Text = value; } }
        public int IpMode { get { return cbxIpMode.SelectedIndex; } set { cbxIpMode.SelectedIndex = value; } }
        public string MacAddr { get { return txtMac.Text; } set { txtMac.Text = value; } }
        public string SubnetAddr { get { return txtSubnet.Text; } set { txtSubnet.Text = value; } }

        public void ShowMessage(bool isError, string message)
        {
            if (isError)
                MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            else
                MessageBox.Show(message, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void cbxIpMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool isStatic = cbxIpMode.SelectedIndex == (int)NetworkMode.StaticMode;
            txtIp.ReadOnly = !isStatic;
            txtSubnet.ReadOnly = !isStatic;
            txtGateway.ReadOnly = !isStatic;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            if (Apply != null)
            {
                Apply();
            }
        }
    }
}
