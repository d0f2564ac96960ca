/*
 * Edits one favorite device's settings in public fields that the caller reads after OK. The row
 * constructor copies the row's columns into the fields, ShowValues puts the fields into the
 * controls, and OK copies the controls back and sets bAddDevice. Parity, data bits, stop bits and
 * account type have no control, so they keep whatever the row or the defaults gave.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.Common;

namespace Advantech.AdamForm
{
    /// <summary>
    /// A favorite device: a serial module (COM port, address, baud rate, protocol) or a network
    /// module (IP, password, timeouts). Given a group table's row it opens with the row's values,
    /// to modify them. OK sets bAddDevice; the caller reads the m_ fields and writes the row.
    /// </summary>
    public class FormNewDeviceAdam : System.Windows.Forms.Form
    {
        /// <summary>
        /// Parallel to m_szTypes: the type combo's item index picks the AdamType here, so both
        /// arrays must keep the same order.
        /// </summary>
        private static readonly AdamType[] m_types = { AdamType.Adam4000, AdamType.Adam5000, AdamType.Adam6000, AdamType.Adam6200,
            AdamType.Adam5000Tcp, AdamType.Apax5070, AdamType.Adam6300 };
        private static readonly string[] m_szTypes = { "ADAM-4000", "ADAM-5000", "ADAM-6000", "ADAM-6200", "ADAM-5000/TCP", "APAX-5070", "ADAM-6300" };
        private static readonly string[] m_szProtocols = { "ADVANTECH", "ADVANTECH-CS", "MODBUS" };
        /// <summary>
        /// The baud combo's items are built from this array in order, so the combo's index maps
        /// straight back into it.
        /// </summary>
        private static readonly Baudrate[] m_baudrates = { Baudrate.Baud1200, Baudrate.Baud2400, Baudrate.Baud4800, Baudrate.Baud9600,
            Baudrate.Baud19200, Baudrate.Baud38400, Baudrate.Baud57600, Baudrate.Baud115200 };

        /// <summary>
        /// Stays false on Cancel or when the window is closed; only a valid OK sets it.
        /// </summary>
        public bool bAddDevice;
        public AdamType m_AdamType = AdamType.Adam4000;
        public string m_Title = "";
        public string m_ModuleType = "";
        public string m_IP = "";
        public string m_Password = "";
        public string m_Protocol = "ADVANTECH";
        public int m_Timeout0 = 2000;
        public int m_Timeout1 = 2000;
        public int m_Timeout2 = 1000;
        public int m_Timeout3 = 1000;
        public int m_ComPort = 1;
        public int m_Address = 1;
        public int m_AccountType = 0;
        public Baudrate m_Baudrate = Baudrate.Baud9600;
        public Parity m_Parity = Parity.None;
        public Databits m_Databits = Databits.Eight;
        public Stopbits m_Stopbits = Stopbits.One;

        private System.Windows.Forms.ComboBox cbxType;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.TextBox txtModuleType;
        private System.Windows.Forms.NumericUpDown numComPort;
        private System.Windows.Forms.NumericUpDown numAddress;
        private System.Windows.Forms.ComboBox cbxBaudrate;
        private System.Windows.Forms.ComboBox cbxProtocol;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.NumericUpDown[] numTimeout;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        public FormNewDeviceAdam()
        {
            InitializeComponent();
            ShowValues();
        }

        /// <summary>The row's values (the columns AddNewGroup makes); a value that does not parse keeps its default.</summary>
        public FormNewDeviceAdam(ref DataRow i_row)
        {
            InitializeComponent();
            // The fields are read in order, so the first column that is missing or fails to parse
            // ends the block. That value and every later one keep their defaults, while earlier
            // ones keep the row's values. Example: a bad Baudrate leaves Parity, Databits,
            // Stopbits and AccountType at their defaults.
            try
            {
                m_AdamType = (AdamType)Enum.Parse(typeof(AdamType), i_row["AdamType"].ToString());
                m_Title = i_row["Title"].ToString();
                m_ModuleType = i_row["ModuleType"].ToString();
                m_IP = i_row["IP"].ToString();
                m_Password = i_row["Password"].ToString();
                m_Protocol = i_row["Protocol"].ToString();
                m_Timeout0 = Convert.ToInt32(i_row["Timeout0"].ToString());
                m_Timeout1 = Convert.ToInt32(i_row["Timeout1"].ToString());
                m_Timeout2 = Convert.ToInt32(i_row["Timeout2"].ToString());
                m_Timeout3 = Convert.ToInt32(i_row["Timeout3"].ToString());
                m_ComPort = Convert.ToInt32(i_row["ComPort"].ToString());
                m_Address = Convert.ToInt32(i_row["Address"].ToString());
                m_Baudrate = (Baudrate)Enum.Parse(typeof(Baudrate), i_row["Baudrate"].ToString());
                m_Parity = (Parity)Enum.Parse(typeof(Parity), i_row["Parity"].ToString());
                m_Databits = (Databits)Enum.Parse(typeof(Databits), i_row["Databits"].ToString());
                m_Stopbits = (Stopbits)Enum.Parse(typeof(Stopbits), i_row["Stopbits"].ToString());
                m_AccountType = Convert.ToInt32(i_row["AccountType"].ToString());
            }
            catch (Exception)
            {
            }
            ShowValues();
        }

        private static void SetNumber(NumericUpDown i_num, int i_iValue)
        {
            // Clamps the value into the control's range, since an out-of-range Value throws; a
            // stored timeout of 10 shows as 50, and a COM port of 0 shows as 1.
            i_num.Value = Math.Min(i_num.Maximum, Math.Max(i_num.Minimum, i_iValue));
        }

        private void ShowValues()
        {
            // A value not in the list gives IndexOf -1, so the first item is chosen. For example,
            // protocol "XYZ" shows as ADVANTECH, and OK will then save ADVANTECH.
            cbxType.SelectedIndex = Math.Max(0, Array.IndexOf(m_types, m_AdamType));
            txtTitle.Text = m_Title;
            txtModuleType.Text = m_ModuleType;
            SetNumber(numComPort, m_ComPort);
            SetNumber(numAddress, m_Address);
            cbxBaudrate.SelectedIndex = Math.Max(0, Array.IndexOf(m_baudrates, m_Baudrate));
            cbxProtocol.SelectedIndex = Math.Max(0, Array.IndexOf(m_szProtocols, m_Protocol));
            txtIP.Text = m_IP;
            txtPassword.Text = m_Password;
            // Same order as numTimeout: connect, send, timeout, scan interval.
            int[] iTimeouts = { m_Timeout0, m_Timeout1, m_Timeout2, m_Timeout3 };
            for (int i = 0; i < numTimeout.Length; i++)
                SetNumber(numTimeout[i], iTimeouts[i]);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // SelectedIndex is never -1 here, since ShowValues always selects an item in each
            // combo.
            m_AdamType = m_types[cbxType.SelectedIndex];
            // Only ADAM-4000 and ADAM-5000 count as serial; every other type must have a parsable
            // IP before anything is saved.
            bool bSerial = m_AdamType == AdamType.Adam4000 || m_AdamType == AdamType.Adam5000;
            System.Net.IPAddress ip;
            // Returning leaves the dialog open with all fields unchanged.
            if (!bSerial && !System.Net.IPAddress.TryParse(txtIP.Text.Trim(), out ip))
            {
                MessageBox.Show("Please enter the module's IP address.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            m_Title = txtTitle.Text;
            m_ModuleType = txtModuleType.Text;
            m_ComPort = (int)numComPort.Value;
            m_Address = (int)numAddress.Value;
            m_Baudrate = m_baudrates[cbxBaudrate.SelectedIndex];
            m_Protocol = m_szProtocols[cbxProtocol.SelectedIndex];
            // A serial device drops any IP text, so the row keeps an empty IP.
            m_IP = bSerial ? "" : txtIP.Text.Trim();
            m_Password = txtPassword.Text;
            m_Timeout0 = (int)numTimeout[0].Value;
            m_Timeout1 = (int)numTimeout[1].Value;
            m_Timeout2 = (int)numTimeout[2].Value;
            m_Timeout3 = (int)numTimeout[3].Value;
            bAddDevice = true;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Lays out a label and its control in a grid of two columns 260 pixels apart and rows 28
        /// pixels apart. For example, column 1, row 2 puts the label at (272, 72) and the control
        /// at (384, 68).
        /// </summary>
        private void AddRow(string i_szLabel, Control i_control, int i_iColumn, int i_iRow)
        {
            Label label = new Label();
            label.Location = new System.Drawing.Point(12 + i_iColumn * 260, 16 + i_iRow * 28);
            label.Size = new System.Drawing.Size(110, 20);
            label.Text = i_szLabel;
            i_control.Location = new System.Drawing.Point(124 + i_iColumn * 260, 12 + i_iRow * 28);
            i_control.Size = new System.Drawing.Size(124, 20);
            this.Controls.Add(label);
            this.Controls.Add(i_control);
        }

        private void InitializeComponent()
        {
            string[] szTimeouts = { "Connect timeout", "Send timeout", "Timeout", "Scan interval" };
            this.cbxType = new System.Windows.Forms.ComboBox();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.txtModuleType = new System.Windows.Forms.TextBox();
            this.numComPort = new System.Windows.Forms.NumericUpDown();
            this.numAddress = new System.Windows.Forms.NumericUpDown();
            this.cbxBaudrate = new System.Windows.Forms.ComboBox();
            this.cbxProtocol = new System.Windows.Forms.ComboBox();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.numTimeout = new System.Windows.Forms.NumericUpDown[szTimeouts.Length];
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.cbxType.Name = "cbxType";
            this.cbxType.Items.AddRange(m_szTypes);
            this.cbxBaudrate.Name = "cbxBaudrate";
            foreach (Baudrate baud in m_baudrates)
                this.cbxBaudrate.Items.Add(((int)baud).ToString());
            this.cbxProtocol.Name = "cbxProtocol";
            this.cbxProtocol.Items.AddRange(m_szProtocols);
            this.cbxType.DropDownStyle = this.cbxBaudrate.DropDownStyle = this.cbxProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtTitle.Name = "txtTitle";
            this.txtModuleType.Name = "txtModuleType";
            this.numComPort.Name = "numComPort";
            this.numComPort.Minimum = 1;
            this.numComPort.Maximum = 255;
            this.numAddress.Name = "numAddress";
            this.numAddress.Maximum = 255;
            this.txtIP.Name = "txtIP";
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            AddRow("Type", this.cbxType, 0, 0);
            AddRow("Title", this.txtTitle, 0, 1);
            AddRow("Module", this.txtModuleType, 0, 2);
            AddRow("COM port", this.numComPort, 0, 3);
            AddRow("Address", this.numAddress, 0, 4);
            AddRow("Baud rate", this.cbxBaudrate, 0, 5);
            AddRow("Protocol", this.cbxProtocol, 0, 6);
            AddRow("IP", this.txtIP, 1, 0);
            AddRow("Password", this.txtPassword, 1, 1);
            for (int i = 0; i < szTimeouts.Length; i++)
            {
                this.numTimeout[i] = new System.Windows.Forms.NumericUpDown();
                this.numTimeout[i].Name = "numTimeout" + i.ToString();
                this.numTimeout[i].Minimum = 50;
                this.numTimeout[i].Maximum = 60000;
                AddRow(szTimeouts[i] + " (ms)", this.numTimeout[i], 1, 2 + i);
            }
            this.btnOK.Location = new System.Drawing.Point(304, 208);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(96, 24);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(408, 208);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(96, 24);
            this.btnCancel.Text = "Cancel";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(520, 244);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Favorite Device";
            this.ResumeLayout(false);
        }
    }
}
