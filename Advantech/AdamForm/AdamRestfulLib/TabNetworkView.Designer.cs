namespace Advantech.AdamForm.AdamRestfulLib
{
    partial class TabNetworkView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.Windows.Forms.Label AddLabel(string i_szText, int i_iY)
        {
            System.Windows.Forms.Label label = new System.Windows.Forms.Label();
            label.AutoSize = true;
            label.Location = new System.Drawing.Point(16, i_iY + 3);
            label.Text = i_szText;
            this.gbxNetwork.Controls.Add(label);
            return label;
        }

        private System.Windows.Forms.TextBox AddTextBox(string i_szName, int i_iY)
        {
            System.Windows.Forms.TextBox textBox = new System.Windows.Forms.TextBox();
            textBox.Location = new System.Drawing.Point(150, i_iY);
            textBox.Name = i_szName;
            textBox.Size = new System.Drawing.Size(150, 21);
            this.gbxNetwork.Controls.Add(textBox);
            return textBox;
        }

        private void InitializeComponent()
        {
            this.gbxNetwork = new System.Windows.Forms.GroupBox();
            this.rbtnDhcp = new System.Windows.Forms.RadioButton();
            this.rbtnStatic = new System.Windows.Forms.RadioButton();
            this.btnApply = new System.Windows.Forms.Button();
            this.gbxNetwork.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxNetwork
            // 
            this.gbxNetwork.Location = new System.Drawing.Point(12, 12);
            this.gbxNetwork.Name = "gbxNetwork";
            this.gbxNetwork.Size = new System.Drawing.Size(420, 250);
            this.gbxNetwork.Text = "Network Setting";
            // 
            // rbtnDhcp, rbtnStatic
            // 
            this.AddLabel("IP mode", 24);
            this.rbtnDhcp.Size = new System.Drawing.Size(70, 24);
            this.rbtnDhcp.Location = new System.Drawing.Point(150, 24);
            this.rbtnDhcp.Name = "rbtnDhcp";
            this.rbtnDhcp.Text = "DHCP";
            this.rbtnStatic.AutoSize = true;
            this.rbtnStatic.Checked = true;
            this.rbtnStatic.Location = new System.Drawing.Point(230, 24);
            this.rbtnStatic.Name = "rbtnStatic";
            this.rbtnStatic.Text = "Static";
            this.rbtnStatic.CheckedChanged += new System.EventHandler(this.rbtnStatic_CheckedChanged);
            this.gbxNetwork.Controls.Add(this.rbtnDhcp);
            this.gbxNetwork.Controls.Add(this.rbtnStatic);
            // 
            // text boxes
            // 
            this.AddLabel("MAC address", 54);
            this.txtMac = this.AddTextBox("txtMac", 54);
            this.txtMac.ReadOnly = true;
            this.AddLabel("IP address", 84);
            this.txtIP = this.AddTextBox("txtIP", 84);
            this.AddLabel("Subnet mask", 114);
            this.txtSubnet = this.AddTextBox("txtSubnet", 114);
            this.AddLabel("Default gateway", 144);
            this.txtGateway = this.AddTextBox("txtGateway", 144);
            this.AddLabel("Host idle (timeout, sec)", 174);
            this.txtHostIdle = this.AddTextBox("txtHostIdle", 174);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(320, 210);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(80, 25);
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            this.gbxNetwork.Controls.Add(this.btnApply);
            // 
            // TabNetworkView
            // 
            this.Controls.Add(this.gbxNetwork);
            this.Name = "TabNetworkView";
            this.Size = new System.Drawing.Size(669, 541);
            this.gbxNetwork.ResumeLayout(false);
            this.gbxNetwork.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gbxNetwork;
        private System.Windows.Forms.RadioButton rbtnDhcp;
        private System.Windows.Forms.RadioButton rbtnStatic;
        private System.Windows.Forms.TextBox txtMac;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.TextBox txtSubnet;
        private System.Windows.Forms.TextBox txtGateway;
        private System.Windows.Forms.TextBox txtHostIdle;
        private System.Windows.Forms.Button btnApply;
    }
}
