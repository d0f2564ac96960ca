/*
 * Shows a module's identity and network addresses on two tabs and changes the addresses over the
 * search protocol. ReInitialize must run before the page is used. It stores the main window's
 * status strip, device list, list index, UDP socket and timeouts, then fills the Information tab
 * from socket queries and the Network tab from the list entry. Apply checks the edits on a copy of
 * the entry and sends a set command and then a reboot. It waits, writes the copy back into the
 * list entry and raises NetworkSettingChanged with the MAC.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.AdamForm;
using Advantech.IOUserCtl;

namespace Advantech.OpcUa
{
    /// <summary>
    /// Device page of an ADAM-6300 (OPC UA) module, on the simple ADAM-6000 device page's
    /// pattern: its information (name, model, firmware) and its network settings (static
    /// address, subnet, gateway), applied with the search protocol's setup command and a
    /// reboot; the main window then searches for the module again (NetworkSettingChanged).
    /// The page keeps the OPC UA client's keys under KeyContainerPath and opens only where
    /// that folder can be written.
    /// </summary>
    public class FormOpcUa : System.Windows.Forms.Form
    {
        /// <summary>
        /// The handler receives a new six-byte copy of the MAC, not the list entry's own array.
        /// </summary>
        public delegate void EventHandler_NetworkSettingChanged(byte[] byMac);
        public event EventHandler_NetworkSettingChanged NetworkSettingChanged;

        private System.ComponentModel.IContainer components = null;
        private Label lblTitle;
        private TabControl tabControlMain;
        private TabPage tabPageInfo, tabPageNetwork;
        private TextBox txtName, txtModule, txtFwVersion, txtMacAddress, txtIPAddress, txtSubnetAddress, txtDefaultGateway;
        private Button btnApplyNetwork;

        private StatusStrip m_statusBarMain;
        private TreeView tcpTree;
        private ArrayList adamList;
        private int m_iIndex;
        private AdamSocket adamUDP;
        private int[] m_iTimeout;

        /// <summary>The folder of the OPC UA client's key container.</summary>
        public static string KeyContainerPath
        {
            // Two fixed subfolders under the per-user local application data folder; the nested
            // Path.Combine calls use the two-argument form.
            get { return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Advantech"), "OpcUa"); }
        }

        public FormOpcUa()
        {
            InitializeComponent();
        }

        /// <summary>Whether the key container's folder exists or can be made, and takes a file.</summary>
        public bool IsKeyContainerPathWritable
        {
            // Tests with a real write: create the folder, write an empty file with a unique name,
            // then delete it. Any exception at any step, such as a denied permission or a
            // read-only medium, gives false. The GUID "N" name avoids overwriting an existing
            // file. A folder created here stays even when a later step fails.
            get
            {
                try
                {
                    Directory.CreateDirectory(KeyContainerPath);
                    string szProbe = Path.Combine(KeyContainerPath, Guid.NewGuid().ToString("N") + ".tmp");
                    File.WriteAllText(szProbe, "");
                    File.Delete(szProbe);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// The fields must be stored first, because both refresh methods read them; the ref
        /// parameters are only read.
        /// </summary>
        public void ReInitialize(ref StatusStrip statusBarMain, ref TreeView tree, int i_iIndex, ref ArrayList adamList, ref AdamSocket adamUDP, int[] i_iTimeout)
        {
            m_statusBarMain = statusBarMain;
            tcpTree = tree;
            m_iIndex = i_iIndex;
            this.adamList = adamList;
            this.adamUDP = adamUDP;
            m_iTimeout = i_iTimeout;
            RefreshModuleInfo();
            RefreshNetwork();
        }

        /// <summary>
        /// Only the Apply button is disabled; the address boxes stay editable.
        /// </summary>
        public void DisableButtonsOnNetworkTab()
        {
            btnApplyNetwork.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.tabControlMain = new TabControl();
            this.tabPageInfo = new TabPage();
            this.tabPageNetwork = new TabPage();
            this.txtName = NewBox("txtName", 8, true);
            this.txtModule = NewBox("txtModule", 36, true);
            this.txtFwVersion = NewBox("txtFwVersion", 64, true);
            this.txtMacAddress = NewBox("txtMacAddress", 8, true);
            this.txtIPAddress = NewBox("txtIPAddress", 36, false);
            this.txtSubnetAddress = NewBox("txtSubnetAddress", 64, false);
            this.txtDefaultGateway = NewBox("txtDefaultGateway", 92, false);
            this.btnApplyNetwork = new Button();
            this.SuspendLayout();
            this.lblTitle.Location = new Point(8, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(584, 22);
            this.lblTitle.Text = "ADAM-6300 (OPC UA)";
            this.tabPageInfo.Name = "tabPageInfo";
            this.tabPageInfo.Text = "Information";
            this.tabPageInfo.Controls.AddRange(new Control[] { NewLabel("Name", 8), NewLabel("Module", 36), NewLabel("Firmware version", 64), txtName, txtModule, txtFwVersion });
            this.btnApplyNetwork.Location = new Point(136, 124);
            this.btnApplyNetwork.Name = "btnApplyNetwork";
            this.btnApplyNetwork.Size = new Size(100, 23);
            this.btnApplyNetwork.Text = "Apply";
            this.btnApplyNetwork.Click += new EventHandler(this.btnApplyNetwork_Click);
            this.tabPageNetwork.Name = "tabPageNetwork";
            this.tabPageNetwork.Text = "Network";
            this.tabPageNetwork.Controls.AddRange(new Control[] { NewLabel("MAC address", 8), NewLabel("IP address", 36), NewLabel("Subnet address", 64),
                NewLabel("Default gateway", 92), txtMacAddress, txtIPAddress, txtSubnetAddress, txtDefaultGateway, btnApplyNetwork });
            this.tabControlMain.Controls.Add(this.tabPageInfo);
            this.tabControlMain.Controls.Add(this.tabPageNetwork);
            this.tabControlMain.Location = new Point(8, 32);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.Size = new Size(584, 300);
            this.AutoScroll = true;
            this.ClientSize = new Size(604, 340);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.tabControlMain);
            this.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormOpcUa";
            this.Text = "FormOpcUa";
            this.ResumeLayout(false);
        }

        private static Label NewLabel(string i_szText, int i_iTop)
        {
            // Labels sit 3 pixels lower than the text box in the same row so the text lines up.
            return new Label { Text = i_szText, Location = new Point(8, i_iTop + 3), Size = new Size(120, 18) };
        }

        private static TextBox NewBox(string i_szName, int i_iTop, bool i_bReadOnly)
        {
            return new TextBox { Name = i_szName, Location = new Point(136, i_iTop), Size = new Size(240, 20), ReadOnly = i_bReadOnly };
        }

        private static string Dotted(byte[] i_byAddr)
        {
            return string.Format("{0}.{1}.{2}.{3}", i_byAddr[0], i_byAddr[1], i_byAddr[2], i_byAddr[3]);
        }

        private void RefreshModuleInfo()
        {
            // Status item 2 collects failures as "…failed;" entries; it is cleared first so
            // messages left from another module do not remain.
            m_statusBarMain.Items[2].Text = string.Empty;
            AdamInformation adamInformation = (AdamInformation)adamList[m_iIndex];
            txtName.Text = adamInformation.DeviceName;
            string szText;
            // Each query is a separate request on adamUDP; a failure leaves the box's previous
            // text.
            if (adamUDP.Configuration().GetFirmwareVer(out szText))
                txtFwVersion.Text = szText;
            else
                m_statusBarMain.Items[2].Text += "GetFirmwareVer() failed;";
            if (adamUDP.Configuration().GetModuleName(out szText))
            {
                // Trailing CR, LF and NUL characters and leading zeros are stripped before the
                // prefix, e.g. "0123\r\n" becomes "123".
                szText = "ADAM-" + szText.TrimEnd(new char[] { '\r', '\n', '\0' }).TrimStart('0');
                txtModule.Text = szText;
                lblTitle.Text = szText + " (OPC UA)";
                m_statusBarMain.Items[0].Text = szText + ":";
            }
            else
                m_statusBarMain.Items[2].Text += "GetModuleName() failed;";
        }

        private void RefreshNetwork()
        {
            AdamInformation adamInformation = (AdamInformation)adamList[m_iIndex];
            byte[] mac = adamInformation.Mac;
            // Only the first six bytes are shown, as hyphenated hex such as "00-11-22-33-44-55".
            txtMacAddress.Text = BitConverter.ToString(mac, 0, 6);
            txtIPAddress.Text = Dotted(adamInformation.IP);
            txtSubnetAddress.Text = Dotted(adamInformation.Subnet);
            txtDefaultGateway.Text = Dotted(adamInformation.Gateway);
        }

        /// <summary>
        /// Checks the addresses on a copy of the list entry, then sets them and reboots the
        /// module; the list entry takes them only when the module accepts them.
        /// </summary>
        private void btnApplyNetwork_Click(object sender, EventArgs e)
        {
            // The list entry itself stays unchanged until the module has accepted the set command.
            AdamInformation adamInformation = (AdamInformation)adamList[m_iIndex];
            AdamInformation adamInformation2 = new AdamInformation();
            adamInformation.CopyTo(ref adamInformation2);
            // Each validator gets the copy by ref; the copy is what is sent and later written
            // back.
            if (!UtClass.IsValidIP(txtIPAddress.Text, ref adamInformation2))
            {
                MessageBox.Show("The IP address is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (!UtClass.IsValidSubnet(txtSubnetAddress.Text, ref adamInformation2))
            {
                MessageBox.Show("The subnet address is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // This check asks the user a yes/no question; answering no returns without another
            // message.
            if (!ClassBasicFcn.IsValidIPClassWithYesNoQuestion(txtIPAddress.Text, txtSubnetAddress.Text))
                return;
            if (!UtClass.IsValidGateway(txtDefaultGateway.Text, ref adamInformation2))
            {
                MessageBox.Show("The default gateway is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            adamInformation2.EthernetMode = 0;
            Cursor.Current = Cursors.WaitCursor;
            // m_iTimeout[2] is the timeout for both set and reboot, so the array needs at least
            // three entries.
            if (!UtClass.SetAdamInformationEx(AdamInfoType.Set, m_iTimeout[2], adamInformation2))
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Change network failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            UtClass.SetAdamInformationEx(AdamInfoType.Reboot, m_iTimeout[2], adamInformation2);
            // The modal wait dialog blocks, so the list update, the success message and the event
            // all come after it closes.
            FormWait formWait = new FormWait(8000);
            formWait.ShowDialog();
            formWait.Dispose();
            Cursor.Current = Cursors.Default;
            // The new addresses reach the list entry only on this path, after the set command
            // succeeded.
            adamInformation2.CopyTo(ref adamInformation);
            MessageBox.Show("Change network done!", "Information");
            if (NetworkSettingChanged != null)
            {
                // A copy of the MAC, so a handler cannot change the list entry's array.
                byte[] byMac = new byte[6];
                Array.Copy(adamInformation.Mac, byMac, 6);
                NetworkSettingChanged(byMac);
            }
        }
    }
}
