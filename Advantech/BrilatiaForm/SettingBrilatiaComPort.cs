/*
 * A WinForms panel for editing serial-port settings. The owner first fills each drop-down list
 * with the Set*ComboBox methods, then shows the device's current values with the Refresh* methods.
 * Those methods need the lists filled first, because a selected index must fall inside the current
 * items. When the user presses Apply, the click handler checks that every list has a selection and
 * the port text parses. It then packs the values into a new BrilatiaComSetting and passes it to
 * ApplySettingClick subscribers. All state lives in the child controls, and nothing is cached
 * between calls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.BrilatiaForm
{
    /// <summary>
    /// Serial-port panel. The owner fills the lists with the Set*ComboBox methods, shows device
    /// values with the Refresh* methods and handles ApplySettingClick.
    /// </summary>
    public class SettingBrilatiaComPort : UserControl, ISettingBrilatiaComPort
    {
        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private IContainer components;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private Panel panel1;
        private Button btnApply;
        private Label label1;
        private ComboBox cbxDataBits;
        private ComboBox cbxParity;
        private ComboBox cbxStopBits;
        private NumericUpDown updownTimeout;
        private ComboBox cbxComPortInterface;
        private ComboBox cbxBaudrate;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label8;
        private Label label3;
        private Label label2;
        private ComboBox cbxTerminalResistor;
        private Label label7;
        private TextBox txbModbusRtuPort;
        private Label label9;
        private Label labelError;
        private TextBox txbComModuleMode;
        private Label label10;

        /// <summary>
        /// The lists start with the items set at design time until the owner replaces them through
        /// the Set methods.
        /// </summary>
        public SettingBrilatiaComPort()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Every list needs a selection. Only the first missing one is reported, and nothing is
        /// raised.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // Assigned only by the TryParse in the last check and read only in the branch where
            // that parse succeeded.
            ushort modbusRtuPort;
            // The checks run in this order: baud rate, interface, data bits, parity, stop bits,
            // terminal resistor, then port text. If both baud rate and parity are missing, only
            // the baud rate message appears.
            if (this.cbxBaudrate.SelectedIndex == -1)
            {
                MessageBox.Show("Please select Baudrate.");
            }
            else if (this.cbxComPortInterface.SelectedIndex == -1)
            {
                MessageBox.Show("Please select Com Port Interface.");
            }
            else if (this.cbxDataBits.SelectedIndex == -1)
            {
                MessageBox.Show("Please select Data Bits.");
            }
            else if (this.cbxParity.SelectedIndex == -1)
            {
                MessageBox.Show("Please select Parity.");
            }
            else if (this.cbxStopBits.SelectedIndex == -1)
            {
                MessageBox.Show("Please select Stop Bits.");
            }
            else if (this.cbxTerminalResistor.SelectedIndex == -1)
            {
                MessageBox.Show("Please select Terminal Resistor.");
            }
            else if (!ushort.TryParse(this.txbModbusRtuPort.Text, out modbusRtuPort))
            {
                MessageBox.Show("Please enter a valid Modbus TCP Port.");
            }
            else
            {
                // Baud rate and interface travel as list indices, so their meaning follows the
                // order given to SetBaudrateComboBox and SetComPortInterfaceComboBox. Data bits,
                // parity and stop bits travel as the shown text. The terminal resistor is on when
                // item 1 is selected, the same mapping RefreshTerminalResistor uses. Port text
                // that is empty or above 65535 is asked for again above. The timeout stays
                // within 0 to 65535 ms because of the control's range.
                BrilatiaComSetting comSetting = new BrilatiaComSetting
                {
                    BaudrateIdx = this.cbxBaudrate.SelectedIndex,
                    ComPortInterfaceIdx = this.cbxComPortInterface.SelectedIndex,
                    DataBits = this.cbxDataBits.Text,
                    Parity = this.cbxParity.Text,
                    StopBits = this.cbxStopBits.Text,
                    TerminalResistor = this.cbxTerminalResistor.SelectedIndex == 1,
                    ReceiveTimeout = (int)this.updownTimeout.Value,
                    ModbusRtuPort = modbusRtuPort
                };
                // Without a subscriber, Apply only validates and does nothing else.
                if (this.ApplySettingClick != null)
                {
                    this.ApplySettingClick(comSetting);
                }
            }
        }

        /// <summary>
        /// base.Dispose runs whether or not disposing is true, after the owned components are
        /// released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit on the NumericUpDown defers range checks until EndInit, so Value can be set
        /// here without regard to when Maximum is set. The red conflict label starts visible until
        /// RefreshModbusRtuPort sets it.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.panel1 = new Panel();
            this.labelError = new Label();
            this.txbComModuleMode = new TextBox();
            this.txbModbusRtuPort = new TextBox();
            this.label10 = new Label();
            this.btnApply = new Button();
            this.label9 = new Label();
            this.label1 = new Label();
            this.cbxDataBits = new ComboBox();
            this.cbxParity = new ComboBox();
            this.cbxTerminalResistor = new ComboBox();
            this.cbxStopBits = new ComboBox();
            this.updownTimeout = new NumericUpDown();
            this.cbxComPortInterface = new ComboBox();
            this.cbxBaudrate = new ComboBox();
            this.label7 = new Label();
            this.label6 = new Label();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label8 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.updownTimeout.BeginInit();
            base.SuspendLayout();
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new Point(3, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(0x1f0, 0x1c0);
            this.tabControl1.TabIndex = 1;
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Location = new Point(4, 0x16);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new Size(488, 422);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Setting";
            this.panel1.Controls.Add(this.labelError);
            this.panel1.Controls.Add(this.txbComModuleMode);
            this.panel1.Controls.Add(this.txbModbusRtuPort);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.btnApply);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cbxDataBits);
            this.panel1.Controls.Add(this.cbxParity);
            this.panel1.Controls.Add(this.cbxTerminalResistor);
            this.panel1.Controls.Add(this.cbxStopBits);
            this.panel1.Controls.Add(this.updownTimeout);
            this.panel1.Controls.Add(this.cbxComPortInterface);
            this.panel1.Controls.Add(this.cbxBaudrate);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(488, 422);
            this.panel1.TabIndex = 0x23;
            this.labelError.AutoSize = true;
            this.labelError.ForeColor = Color.Red;
            this.labelError.Location = new Point(0x7e, 0x13e);
            this.labelError.Name = "labelError";
            this.labelError.Size = new Size(0x86, 12);
            this.labelError.TabIndex = 0x23;
            this.labelError.Text = "Conflict with other module.";
            this.txbComModuleMode.Enabled = false;
            this.txbComModuleMode.Location = new Point(0x80, 0x157);
            this.txbComModuleMode.Name = "txbComModuleMode";
            this.txbComModuleMode.Size = new Size(0xc7, 0x16);
            this.txbComModuleMode.TabIndex = 0x22;
            this.txbComModuleMode.KeyPress += new KeyPressEventHandler(this.numUD_KeyPress);
            this.txbModbusRtuPort.Location = new Point(0x80, 0x127);
            this.txbModbusRtuPort.Name = "txbModbusRtuPort";
            this.txbModbusRtuPort.Size = new Size(0x73, 0x16);
            this.txbModbusRtuPort.TabIndex = 0x22;
            this.txbModbusRtuPort.KeyPress += new KeyPressEventHandler(this.numUD_KeyPress);
            this.label10.Location = new Point(0x10, 0x158);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0x6a, 0x18);
            this.label10.TabIndex = 0x21;
            this.label10.Text = "Com Module Mode:";
            this.btnApply.Location = new Point(0x172, 0x14d);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new Size(80, 0x20);
            this.btnApply.TabIndex = 9;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new EventHandler(this.btnApply_Click);
            this.label9.Location = new Point(0x10, 0x128);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x60, 0x18);
            this.label9.TabIndex = 0x21;
            this.label9.Text = "Modbus TCP Port:";
            this.label1.Location = new Point(0x10, 0x10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x6a, 0x18);
            this.label1.TabIndex = 0x21;
            this.label1.Text = "Com Port Interface:";
            this.cbxDataBits.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxDataBits.Items.AddRange(new object[] { "None", "Odd", "Even" });
            this.cbxDataBits.Location = new Point(0x80, 0x85);
            this.cbxDataBits.Name = "cbxDataBits";
            this.cbxDataBits.Size = new Size(0x73, 20);
            this.cbxDataBits.TabIndex = 3;
            this.cbxParity.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxParity.Items.AddRange(new object[] { "None", "Odd", "Even" });
            this.cbxParity.Location = new Point(0x80, 0x5d);
            this.cbxParity.Name = "cbxParity";
            this.cbxParity.Size = new Size(0x73, 20);
            this.cbxParity.TabIndex = 3;
            this.cbxTerminalResistor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxTerminalResistor.Items.AddRange(new object[] { "1", "2" });
            this.cbxTerminalResistor.Location = new Point(0x80, 0xd5);
            this.cbxTerminalResistor.Name = "cbxTerminalResistor";
            this.cbxTerminalResistor.Size = new Size(0x73, 20);
            this.cbxTerminalResistor.TabIndex = 5;
            this.cbxStopBits.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxStopBits.Items.AddRange(new object[] { "1", "2" });
            this.cbxStopBits.Location = new Point(0x80, 0xad);
            this.cbxStopBits.Name = "cbxStopBits";
            this.cbxStopBits.Size = new Size(0x73, 20);
            this.cbxStopBits.TabIndex = 5;
            this.updownTimeout.Increment = new decimal(new int[] { 20, 0, 0, 0 });
            this.updownTimeout.Location = new Point(0x80, 0xfd);
            this.updownTimeout.Maximum = new decimal(new int[] { 0xffff, 0, 0, 0 });
            this.updownTimeout.Name = "updownTimeout";
            this.updownTimeout.Size = new Size(0x71, 0x16);
            this.updownTimeout.TabIndex = 6;
            this.updownTimeout.Value = new decimal(new int[] { 0x3e8, 0, 0, 0 });
            this.cbxComPortInterface.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxComPortInterface.Items.AddRange(new object[] {
                "1200",
                "2400",
                "4800",
                "9600",
                "19200",
                "38400",
                "57600",
                "115200"
             });
            this.cbxComPortInterface.Location = new Point(0x80, 13);
            this.cbxComPortInterface.Name = "cbxComPortInterface";
            this.cbxComPortInterface.Size = new Size(0x73, 20);
            this.cbxComPortInterface.TabIndex = 2;
            this.cbxBaudrate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxBaudrate.Items.AddRange(new object[] {
                "1200",
                "2400",
                "4800",
                "9600",
                "19200",
                "38400",
                "57600",
                "115200"
             });
            this.cbxBaudrate.Location = new Point(0x80, 0x35);
            this.cbxBaudrate.Name = "cbxBaudrate";
            this.cbxBaudrate.Size = new Size(0x73, 20);
            this.cbxBaudrate.TabIndex = 2;
            this.label7.Location = new Point(0x10, 0xd8);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x60, 0x18);
            this.label7.TabIndex = 0x1b;
            this.label7.Text = "Terminal resistor:";
            this.label6.Location = new Point(0x10, 0x100);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x60, 0x18);
            this.label6.TabIndex = 0x1b;
            this.label6.Text = "Timeout:";
            this.label5.Location = new Point(0x10, 0xb0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x60, 0x18);
            this.label5.TabIndex = 28;
            this.label5.Text = "Stopbits:";
            this.label4.Location = new Point(0x10, 0x88);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x60, 0x18);
            this.label4.TabIndex = 0x1d;
            this.label4.Text = "Databits:";
            this.label8.Location = new Point(0xf7, 0x102);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x20, 0x18);
            this.label8.TabIndex = 0x11;
            this.label8.Text = "ms";
            this.label3.Location = new Point(0x10, 0x60);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x60, 0x18);
            this.label3.TabIndex = 30;
            this.label3.Text = "Parity:";
            this.label2.Location = new Point(0x10, 0x38);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x60, 0x18);
            this.label2.TabIndex = 0x1f;
            this.label2.Text = "Baudrate:";
            base.Controls.Add(this.tabControl1);
            base.Name = "SettingBrilatiaComPort";
            base.Size = new Size(0x1f8, 0x1cd);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.updownTimeout.EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Accepts digits and Backspace only, so a port cannot get a sign or separator by typing.
        /// Pasted text is not filtered.
        /// </summary>
        private void numUD_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits '0' through '9' leave Handled false and return early, so the character
            // reaches the text box.
            if (e.KeyChar.CompareTo('0') >= 0)
            {
                if (e.KeyChar.CompareTo('9') <= 0)
                {
                    e.Handled = false;
                    return;
                }
            }
            // '\b' is the Backspace character, which stays allowed so typed digits can be erased.
            if (e.KeyChar == '\b')
            {
                e.Handled = false;
            }
            else
            {
                // Any other character, such as '-' or '.', is swallowed. This handler is shared by
                // both text boxes.
                e.Handled = true;
            }
        }

        /// <summary>
        /// The index must be -1 or within the list filled by SetBaudrateComboBox, or the setter
        /// throws.
        /// </summary>
        public void RefreshBaudrate(int index)
        {
            this.cbxBaudrate.SelectedIndex = index;
        }

        /// <summary>
        /// The mode box is disabled, so users only read this text, and Apply never reads it.
        /// </summary>
        public void RefreshComModuleMode(string comModuleMode)
        {
            this.txbComModuleMode.Text = comModuleMode;
        }

        /// <summary>
        /// The index refers to the order given to SetComPortInterfaceComboBox, and the same -1 or
        /// in-range rule as RefreshBaudrate applies.
        /// </summary>
        public void RefreshComPortInterface(int index)
        {
            this.cbxComPortInterface.SelectedIndex = index;
        }

        /// <summary>
        /// An unmatched value gives -1 and clears the selection, so Apply asks for it again.
        /// Matching ignores case.
        /// </summary>
        public void RefreshDataBits(string dataBits)
        {
            this.cbxDataBits.SelectedIndex = this.cbxDataBits.FindStringExact(dataBits);
        }

        /// <summary>
        /// The conflict warning starts visible and is shown or hidden only here.
        /// </summary>
        public void RefreshModbusRtuPort(int portNumber, bool isConflict)
        {
            // Any int is shown, but a negative value or one above 65535 fails the ushort parse
            // when Apply is pressed, unless the user edits it first.
            this.txbModbusRtuPort.Text = portNumber.ToString();
            if (isConflict)
            {
                this.labelError.Visible = true;
            }
            else
            {
                this.labelError.Visible = false;
            }
        }

        /// <summary>
        /// Like RefreshDataBits, this finds the first exact match ignoring case, so "even" selects
        /// "Even". No match clears the selection.
        /// </summary>
        public void RefreshParity(string parity)
        {
            this.cbxParity.SelectedIndex = this.cbxParity.FindStringExact(parity);
        }

        /// <summary>
        /// A value outside 0 to 65535 makes the control throw ArgumentOutOfRangeException.
        /// </summary>
        public void RefreshReceiveTimeout(int m_iRxOptimizationTimeOut)
        {
            // The int converts implicitly to decimal before the control checks it against its 0 to
            // 65535 range.
            this.updownTimeout.Value = m_iRxOptimizationTimeOut;
        }

        /// <summary>
        /// The lookup works the same as for parity. For example, "1.5" selects nothing unless the
        /// list holds that exact text.
        /// </summary>
        public void RefreshStopBits(string stopBits)
        {
            this.cbxStopBits.SelectedIndex = this.cbxStopBits.FindStringExact(stopBits);
        }

        /// <summary>
        /// Item 1 means enabled, so the list needs at least two items.
        /// </summary>
        public void RefreshTerminalResistor(bool m_bIsEnableTerminalResistor)
        {
            // False selects item 0, so even "disabled" needs a non-empty list.
            this.cbxTerminalResistor.SelectedIndex = m_bIsEnableTerminalResistor ? 1 : 0;
        }

        /// <summary>
        /// Null keeps the current items and returns false, as in the other Set methods. Clearing
        /// drops the selection, so refresh the value after refilling.
        /// </summary>
        public bool SetBaudrateComboBox(string[] ecnumString)
        {
            if (ecnumString == null)
            {
                return false;
            }
            // Items are added in array order, so array index i becomes list index i, which is the
            // value sent as BaudrateIdx. An empty array leaves the list empty, and Apply then
            // stops at the baud rate message.
            this.cbxBaudrate.Items.Clear();
            foreach (string str in ecnumString)
            {
                this.cbxBaudrate.Items.Add(str);
            }
            return true;
        }

        /// <summary>
        /// Same clear-and-refill pattern. The array order defines what ComPortInterfaceIdx means.
        /// </summary>
        public bool SetComPortInterfaceComboBox(string[] ecnumString)
        {
            if (ecnumString == null)
            {
                return false;
            }
            this.cbxComPortInterface.Items.Clear();
            foreach (string str in ecnumString)
            {
                this.cbxComPortInterface.Items.Add(str);
            }
            return true;
        }

        /// <summary>
        /// Same pattern. Apply sends the chosen item's text, not its index, so the strings
        /// themselves carry the meaning.
        /// </summary>
        public bool SetDataBitsComboBox(string[] ecnumString)
        {
            if (ecnumString == null)
            {
                return false;
            }
            this.cbxDataBits.Items.Clear();
            foreach (string str in ecnumString)
            {
                this.cbxDataBits.Items.Add(str);
            }
            return true;
        }

        /// <summary>
        /// Same pattern. RefreshParity can select only strings present in this array.
        /// </summary>
        public bool SetParityComboBox(string[] ecnumString)
        {
            if (ecnumString == null)
            {
                return false;
            }
            this.cbxParity.Items.Clear();
            foreach (string str in ecnumString)
            {
                this.cbxParity.Items.Add(str);
            }
            return true;
        }

        /// <summary>
        /// Same pattern. Apply sends the shown stop-bits text.
        /// </summary>
        public bool SetStopBitsComboBox(string[] ecnumString)
        {
            if (ecnumString == null)
            {
                return false;
            }
            this.cbxStopBits.Items.Clear();
            foreach (string str in ecnumString)
            {
                this.cbxStopBits.Items.Add(str);
            }
            return true;
        }

        /// <summary>
        /// Apply treats index 1 as on and any other index as off, so the array order must put the
        /// "on" entry second.
        /// </summary>
        public bool SetTerminalResistorComboBox(string[] ecnumString)
        {
            if (ecnumString == null)
            {
                return false;
            }
            this.cbxTerminalResistor.Items.Clear();
            foreach (string str in ecnumString)
            {
                this.cbxTerminalResistor.Items.Add(str);
            }
            return true;
        }

        /// <summary>
        /// Raised synchronously on the UI thread from the Apply click, with a new setting object
        /// each time.
        /// </summary>
        public event EventHandler_ApplySettingClick ApplySettingClick;

        /// <summary>
        /// Subscribers receive only the setting, with no sender or event arguments.
        /// </summary>
        public delegate void EventHandler_ApplySettingClick(BrilatiaComSetting comSetting);
    }
}
