using System;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.Cloud.TabInformation
{
    /// <summary>
    /// Information tab: IP address, model, its description and firmware version (read-only), and
    /// the user-defined name and description, which Apply sends to the device. On an EdgeHub
    /// device the IP address is not shown.
    /// </summary>
    public class InformationView : UserControl, IInformationView
    {
        private Label lblIp;
        private TextBox txtIp;
        private Label lblModel;
        private TextBox txtModel;
        private Label lblModelDesc;
        private TextBox txtModelDesc;
        private Label lblFwVer;
        private TextBox txtFwVer;
        private Label lblUserName;
        private TextBox txtUserName;
        private Label lblUserDesc;
        private TextBox txtUserDesc;
        private Button btnApply;

        public event EventHandler_TabAccessCtrl_ApplyDeviceInfo ApplyDeviceInfo;

        public InformationView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblIp = NewLabel("IP Address", 0);
            this.txtIp = NewTextBox("txtIp", 0, true);
            this.lblModel = NewLabel("Module Name", 1);
            this.txtModel = NewTextBox("txtModel", 1, true);
            this.lblModelDesc = NewLabel("Description", 2);
            this.txtModelDesc = NewTextBox("txtModelDesc", 2, true);
            this.lblFwVer = NewLabel("Firmware Version", 3);
            this.txtFwVer = NewTextBox("txtFwVer", 3, true);
            this.lblUserName = NewLabel("Device Name", 4);
            this.txtUserName = NewTextBox("txtUserName", 4, false);
            this.lblUserDesc = NewLabel("Device Description", 5);
            this.txtUserDesc = NewTextBox("txtUserDesc", 5, false);
            this.btnApply = new Button();
            this.btnApply.Name = "btnApply";
            this.btnApply.Text = "Apply";
            this.btnApply.Location = new Point(425, 20 + 6 * 32 + 8);
            this.btnApply.Size = new Size(75, 25);
            this.btnApply.Click += new EventHandler(this.btnApply_Click);
            this.Controls.AddRange(new Control[] { lblIp, txtIp, lblModel, txtModel, lblModelDesc, txtModelDesc, lblFwVer, txtFwVer,
                lblUserName, txtUserName, lblUserDesc, txtUserDesc, btnApply });
            this.Name = "InformationView";
            this.Size = new Size(732, 544);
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

        private TextBox NewTextBox(string name, int row, bool isReadOnly)
        {
            TextBox textBox = new TextBox();
            textBox.Name = name;
            textBox.ReadOnly = isReadOnly;
            textBox.Location = new Point(180, 20 + row * 32);
            textBox.Size = new Size(320, 20);
            return textBox;
        }

        // Implement IInformationView

        public void InitPage(string ipAddr, string deviceName, string userDefinedName, string adam6kDesc, string fwVer, bool isEdgeHub)
        {
            txtIp.Text = ipAddr;
            lblIp.Visible = !isEdgeHub;
            txtIp.Visible = !isEdgeHub;
            txtModel.Text = deviceName;
            txtModelDesc.Text = adam6kDesc;
            txtFwVer.Text = fwVer;
            txtUserName.Text = userDefinedName;
        }

        public void ShowMessage(bool isError, string message)
        {
            if (isError)
                MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            else
                MessageBox.Show(message, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public string userDefinedName { get { return txtUserName.Text; } set { txtUserName.Text = value; } }
        public string userDefinedDesc { get { return txtUserDesc.Text; } set { txtUserDesc.Text = value; } }
        public string fwVer { get { return txtFwVer.Text; } set { txtFwVer.Text = value; } }

        private void btnApply_Click(object sender, EventArgs e)
        {
            if (ApplyDeviceInfo != null && !ApplyDeviceInfo())
            {
                MessageBox.Show("Failed to apply device information!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
