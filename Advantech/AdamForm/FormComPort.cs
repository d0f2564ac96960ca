/*
 * The constructor keeps the ComSetting and selects, in each combo box, the position of the current
 * value in the matching static array. Timeout and scan interval are clamped into the spinners'
 * 50–60000 ms range. Apply maps the selected positions back through the same arrays and writes all
 * six values to that setting. AddRow lays out each label-and-control pair at 32-pixel steps.
 */
using System;
using System.Windows.Forms;
using Advantech.Common;

namespace Advantech.AdamForm
{
    /// <summary>
    /// A COM port's page: the baud rate, data format and timeouts that the main window opens the
    /// port with for each module under it. Apply writes them to the port's ComSetting (the main
    /// window's own entry, kept by reference).
    /// </summary>
    public class FormComPort : System.Windows.Forms.Form
    {
        /// <summary>
        /// Each array's order must match the items added to its combo box, since positions are used
        /// in both directions.
        /// </summary>
        private static readonly Baudrate[] m_baudrates = { Baudrate.Baud1200, Baudrate.Baud2400, Baudrate.Baud4800, Baudrate.Baud9600,
            Baudrate.Baud19200, Baudrate.Baud38400, Baudrate.Baud57600, Baudrate.Baud115200 };
        private static readonly Parity[] m_parities = { Parity.None, Parity.Odd, Parity.Even };
        private static readonly Databits[] m_databits = { Databits.Seven, Databits.Eight };
        private static readonly Stopbits[] m_stopbits = { Stopbits.One, Stopbits.Two };

        private int m_iPort;
        private ComSetting m_comSetting;

        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.ComboBox cbxBaudrate;
        private System.Windows.Forms.ComboBox cbxParity;
        private System.Windows.Forms.ComboBox cbxDatabits;
        private System.Windows.Forms.ComboBox cbxStopbits;
        private System.Windows.Forms.NumericUpDown numTimeout;
        private System.Windows.Forms.NumericUpDown numScanInterval;
        private System.Windows.Forms.Button btnApply;

        public FormComPort(int i_iPort, ref ComSetting io_comSetting)
        {
            InitializeComponent();
            m_iPort = i_iPort;
            m_comSetting = io_comSetting;
            labelPort.Text = "COM" + m_iPort.ToString();
            // IndexOf returns -1 for a value missing from the array, and Math.Max turns that into
            // the first item. An unlisted rate then shows as 1200, and Apply would write 1200.
            cbxBaudrate.SelectedIndex = Math.Max(0, Array.IndexOf(m_baudrates, m_comSetting.Baudrate));
            cbxParity.SelectedIndex = Math.Max(0, Array.IndexOf(m_parities, m_comSetting.Parity));
            cbxDatabits.SelectedIndex = Math.Max(0, Array.IndexOf(m_databits, m_comSetting.Databits));
            cbxStopbits.SelectedIndex = Math.Max(0, Array.IndexOf(m_stopbits, m_comSetting.Stopbits));
            // Setting a NumericUpDown outside its bounds throws, so values are clamped first: a
            // stored timeout of 20 shows as 50.
            numTimeout.Value = Math.Min(numTimeout.Maximum, Math.Max(numTimeout.Minimum, m_comSetting.Timeout));
            numScanInterval.Value = Math.Min(numScanInterval.Maximum, Math.Max(numScanInterval.Minimum, m_comSetting.ScanInterval));
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // SelectedIndex is never -1 here, because the constructor selects every list and
            // DropDownList allows no typed text.
            m_comSetting.Baudrate = m_baudrates[cbxBaudrate.SelectedIndex];
            m_comSetting.Parity = m_parities[cbxParity.SelectedIndex];
            m_comSetting.Databits = m_databits[cbxDatabits.SelectedIndex];
            m_comSetting.Stopbits = m_stopbits[cbxStopbits.SelectedIndex];
            // The spinners show no decimals, so the casts to int keep the shown value.
            m_comSetting.Timeout = (int)numTimeout.Value;
            m_comSetting.ScanInterval = (int)numScanInterval.Value;
        }

        private void AddRow(string i_szLabel, Control i_control, int i_iRow)
        {
            Label label = new Label();
            // The label sits 4 px below its control so the text lines up; the last row (5) lands
            // at y 212, above Apply at 248.
            label.Location = new System.Drawing.Point(16, 56 + i_iRow * 32);
            label.Size = new System.Drawing.Size(140, 20);
            label.Text = i_szLabel;
            i_control.Location = new System.Drawing.Point(160, 52 + i_iRow * 32);
            i_control.Size = new System.Drawing.Size(120, 20);
            this.Controls.Add(label);
            this.Controls.Add(i_control);
        }

        private void InitializeComponent()
        {
            this.labelPort = new System.Windows.Forms.Label();
            this.cbxBaudrate = new System.Windows.Forms.ComboBox();
            this.cbxParity = new System.Windows.Forms.ComboBox();
            this.cbxDatabits = new System.Windows.Forms.ComboBox();
            this.cbxStopbits = new System.Windows.Forms.ComboBox();
            this.numTimeout = new System.Windows.Forms.NumericUpDown();
            this.numScanInterval = new System.Windows.Forms.NumericUpDown();
            this.btnApply = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.labelPort.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.labelPort.Location = new System.Drawing.Point(16, 16);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(264, 24);
            this.cbxBaudrate.Name = "cbxBaudrate";
            foreach (Baudrate baud in m_baudrates)
                this.cbxBaudrate.Items.Add(((int)baud).ToString());
            this.cbxParity.Name = "cbxParity";
            this.cbxParity.Items.AddRange(new object[] { "None", "Odd", "Even" });
            this.cbxDatabits.Name = "cbxDatabits";
            this.cbxDatabits.Items.AddRange(new object[] { "7", "8" });
            this.cbxStopbits.Name = "cbxStopbits";
            this.cbxStopbits.Items.AddRange(new object[] { "1", "2" });
            this.cbxBaudrate.DropDownStyle = this.cbxParity.DropDownStyle = this.cbxDatabits.DropDownStyle =
                this.cbxStopbits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.numTimeout.Name = "numTimeout";
            this.numTimeout.Minimum = 50;
            this.numTimeout.Maximum = 60000;
            this.numScanInterval.Name = "numScanInterval";
            this.numScanInterval.Minimum = 50;
            this.numScanInterval.Maximum = 60000;
            this.btnApply.Location = new System.Drawing.Point(160, 248);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(120, 24);
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            this.ClientSize = new System.Drawing.Size(552, 304);
            this.Controls.Add(this.labelPort);
            AddRow("Baud rate", this.cbxBaudrate, 0);
            AddRow("Parity", this.cbxParity, 1);
            AddRow("Data bits", this.cbxDatabits, 2);
            AddRow("Stop bits", this.cbxStopbits, 3);
            AddRow("Timeout (ms)", this.numTimeout, 4);
            AddRow("Scan interval (ms)", this.numScanInterval, 5);
            this.Controls.Add(this.btnApply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormComPort";
            this.Text = "COM port";
            this.ResumeLayout(false);
        }
    }
}
