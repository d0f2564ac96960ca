/*
 * Drives one CAN port through a device driver: it opens the port by name, configures it, sends
 * frames typed by the user and lists the frames it receives. Opening runs a fixed sequence of
 * device commands. Each command allocates an unmanaged buffer, copies a command structure into it
 * and passes it to DeviceIoControl, and any failure closes the port again. Once the port is open,
 * a background thread loops on WaitEvent, reading frames and error reports and handing text to the
 * UI through Control.Invoke, with m_StrTemp and m_StrError as the hand-off slots. Both threads
 * share the handle hDevice: CloseCanPort resets it to INVALID_HANDLE_VALUE, which ends the
 * thread's loop, and then waits briefly for m_EventThreadStart to clear.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;
using System.Text;
using System.Resources;
using System.Threading;

namespace Advantech.IOUserCtl
{
    public class FormCanUtility : System.Windows.Forms.Form
    {
        /// <summary>
        /// Status codes returned by the command helpers below; callers treat any result below
        /// SUCCESS as a failure.
        /// </summary>
        public const short SUCCESS = 0;
        public const short OPERATION_ERROR = -1;
        /// <summary>
        /// Sentinel meaning no port is open; hDevice holds it whenever the port is closed, and the
        /// open, close and monitor paths all test against it. CanRead also rejects a received frame
        /// whose id equals this value.
        /// </summary>
        public const uint INVALID_HANDLE_VALUE = 0xFFFFFFFF;

        private System.Windows.Forms.Panel panelBase;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Panel panelSend;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.ComboBox cbxSendFormat;
        private System.Windows.Forms.Label labCanID;
        private System.Windows.Forms.TextBox txtCanID;
        private System.Windows.Forms.Label labData;
        private System.Windows.Forms.TextBox txtData;
        private System.Windows.Forms.Label labAcceptCode;
        private System.Windows.Forms.Label labAcceptMask;
        private System.Windows.Forms.Label labRecv;
        private System.Windows.Forms.TextBox txtRealBaudrate;
        private System.Windows.Forms.Label labHex1;
        private System.Windows.Forms.TextBox txtAcceptCode;
        private System.Windows.Forms.Label labHex2;
        private System.Windows.Forms.Label labSend;
        private System.Windows.Forms.ComboBox cbxBaudrate;
        private System.Windows.Forms.Label labBaudrate;
        private System.Windows.Forms.TextBox txtError;
        private System.Windows.Forms.TextBox txtAcceptMask;
        private System.Windows.Forms.ComboBox cbxPort;
        private System.Windows.Forms.Label labPort;
        private System.Windows.Forms.CheckBox chbxListenOnly;
        private System.Windows.Forms.Panel panelRecv;
        private System.Windows.Forms.ListBox listBoxRecv;
        private System.Windows.Forms.Button btnRecv;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnClose;

        /// <summary>
        /// Runs MonitorEventProc; a new thread is created on every successful open.
        /// </summary>
        private Thread EventThread;
        /// <summary>
        /// Set true by MonitorEventProc while its loop runs and false when it leaves, so
        /// CloseCanPort can poll it to wait for the thread to finish.
        /// </summary>
        private bool m_EventThreadStart;
        /// <summary>
        /// Cleared on each open and set after the first frame received in listen-only mode, so the
        /// detected-baud box is filled once per open.
        /// </summary>
        private bool m_bBaudrateDetected;
        /// <summary>
        /// Copy of the listen-only check box, so CanRead on the monitor thread can choose hex or
        /// ASCII display without reading the control.
        /// </summary>
        private bool m_bListenOnly;
        /// <summary>
        /// Handle of the open CAN port, or INVALID_HANDLE_VALUE; both the UI thread and the monitor
        /// thread read it.
        /// </summary>
        private uint hDevice = INVALID_HANDLE_VALUE;
        /// <summary>
        /// Text for the receive list is stored here just before ListDelegate is invoked on the UI
        /// thread.
        /// </summary>
        private string m_StrTemp = "";
        /// <summary>
        /// Text for the error box is stored here just before ErrorDelegate is invoked.
        /// </summary>
        private string m_StrError = "";

        /// <summary>
        /// Builds the port list, puts the UI in its closed state and selects the requested port,
        /// falling back to the first entry when the index is out of range. The baud rate defaults
        /// to index 3, the "125" entry, and the send format defaults to SFF.
        /// </summary>
        public FormCanUtility(int i_iPortIdx, int i_PCICount)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Each count adds a pair of names numbered from 1: i = 0 gives can1 and can2, and i =
            // 1 gives can3 and can4. A final "n/a" entry follows, so i_PCICount = 2 yields five
            // items.
            for (int i = 0; i < i_PCICount; i++)
            {
                int j = i * 2 + 1;
                int k = i * 2 + 2;
                cbxPort.Items.Add("can" + j);
                cbxPort.Items.Add("can" + k);
            }
            cbxPort.Items.Add("n/a");

            EnableElement(false);

            // The bound includes the "n/a" entry, so with i_PCICount = 0 only index 0 is accepted;
            // for example, i_iPortIdx = 7 becomes 0 when there are five items.
            if (i_iPortIdx < 0 || i_iPortIdx >= cbxPort.Items.Count)
            {
                i_iPortIdx = 0;
            }

            // cbxPort is disabled in the designer, so this selection fixes the port that
            // btnOpen_Click passes to OpenCanPort.
            cbxPort.SelectedIndex = i_iPortIdx;

            cbxBaudrate.SelectedIndex = 3;
            cbxSendFormat.SelectedIndex = 0;

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelBase = new System.Windows.Forms.Panel();
            this.btnOpen = new System.Windows.Forms.Button();
            this.panelSend = new System.Windows.Forms.Panel();
            this.txtCanID = new System.Windows.Forms.TextBox();
            this.txtData = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.cbxSendFormat = new System.Windows.Forms.ComboBox();
            this.labCanID = new System.Windows.Forms.Label();
            this.labData = new System.Windows.Forms.Label();
            this.labAcceptCode = new System.Windows.Forms.Label();
            this.labAcceptMask = new System.Windows.Forms.Label();
            this.labRecv = new System.Windows.Forms.Label();
            this.txtRealBaudrate = new System.Windows.Forms.TextBox();
            this.labHex1 = new System.Windows.Forms.Label();
            this.txtAcceptCode = new System.Windows.Forms.TextBox();
            this.labHex2 = new System.Windows.Forms.Label();
            this.labSend = new System.Windows.Forms.Label();
            this.cbxBaudrate = new System.Windows.Forms.ComboBox();
            this.labBaudrate = new System.Windows.Forms.Label();
            this.txtError = new System.Windows.Forms.TextBox();
            this.txtAcceptMask = new System.Windows.Forms.TextBox();
            this.cbxPort = new System.Windows.Forms.ComboBox();
            this.labPort = new System.Windows.Forms.Label();
            this.chbxListenOnly = new System.Windows.Forms.CheckBox();
            this.panelRecv = new System.Windows.Forms.Panel();
            this.listBoxRecv = new System.Windows.Forms.ListBox();
            this.btnRecv = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.panelBase.SuspendLayout();
            this.panelSend.SuspendLayout();
            this.panelRecv.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBase
            // 
            this.panelBase.BackColor = System.Drawing.Color.SkyBlue;
            this.panelBase.Controls.Add(this.btnOpen);
            this.panelBase.Controls.Add(this.panelSend);
            this.panelBase.Controls.Add(this.labAcceptCode);
            this.panelBase.Controls.Add(this.labAcceptMask);
            this.panelBase.Controls.Add(this.labRecv);
            this.panelBase.Controls.Add(this.txtRealBaudrate);
            this.panelBase.Controls.Add(this.labHex1);
            this.panelBase.Controls.Add(this.txtAcceptCode);
            this.panelBase.Controls.Add(this.labHex2);
            this.panelBase.Controls.Add(this.labSend);
            this.panelBase.Controls.Add(this.cbxBaudrate);
            this.panelBase.Controls.Add(this.labBaudrate);
            this.panelBase.Controls.Add(this.txtError);
            this.panelBase.Controls.Add(this.txtAcceptMask);
            this.panelBase.Controls.Add(this.cbxPort);
            this.panelBase.Controls.Add(this.labPort);
            this.panelBase.Controls.Add(this.chbxListenOnly);
            this.panelBase.Controls.Add(this.panelRecv);
            this.panelBase.Controls.Add(this.btnClose);
            this.panelBase.Location = new System.Drawing.Point(0, 0);
            this.panelBase.Name = "panelBase";
            this.panelBase.Size = new System.Drawing.Size(264, 400);
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(192, 12);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(64, 20);
            this.btnOpen.TabIndex = 0;
            this.btnOpen.Text = "Open";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // panelSend
            // 
            this.panelSend.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelSend.Controls.Add(this.txtCanID);
            this.panelSend.Controls.Add(this.txtData);
            this.panelSend.Controls.Add(this.btnSend);
            this.panelSend.Controls.Add(this.cbxSendFormat);
            this.panelSend.Controls.Add(this.labCanID);
            this.panelSend.Controls.Add(this.labData);
            this.panelSend.Location = new System.Drawing.Point(4, 156);
            this.panelSend.Name = "panelSend";
            this.panelSend.Size = new System.Drawing.Size(252, 60);
            // 
            // txtCanID
            // 
            this.txtCanID.Location = new System.Drawing.Point(64, 8);
            this.txtCanID.Name = "txtCanID";
            this.txtCanID.Size = new System.Drawing.Size(32, 23);
            this.txtCanID.TabIndex = 0;
            this.txtCanID.Text = "1";
            // 
            // txtData
            // 
            this.txtData.Location = new System.Drawing.Point(64, 32);
            this.txtData.MaxLength = 8;
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(112, 23);
            this.txtData.TabIndex = 1;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(184, 36);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(64, 20);
            this.btnSend.TabIndex = 2;
            this.btnSend.Text = "Send";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // cbxSendFormat
            // 
            this.cbxSendFormat.Items.Add("SFF(Standard Frame Format)");
            this.cbxSendFormat.Items.Add("EFF(Extended Frame Format)");
            this.cbxSendFormat.Location = new System.Drawing.Point(104, 8);
            this.cbxSendFormat.Name = "cbxSendFormat";
            this.cbxSendFormat.Size = new System.Drawing.Size(144, 23);
            this.cbxSendFormat.TabIndex = 3;
            // 
            // labCanID
            // 
            this.labCanID.Location = new System.Drawing.Point(8, 8);
            this.labCanID.Name = "labCanID";
            this.labCanID.Size = new System.Drawing.Size(72, 20);
            this.labCanID.Text = "CAN ID";
            // 
            // labData
            // 
            this.labData.Location = new System.Drawing.Point(8, 32);
            this.labData.Name = "labData";
            this.labData.Size = new System.Drawing.Size(72, 20);
            this.labData.Text = "Data";
            // 
            // labAcceptCode
            // 
            this.labAcceptCode.Location = new System.Drawing.Point(12, 60);
            this.labAcceptCode.Name = "labAcceptCode";
            this.labAcceptCode.Size = new System.Drawing.Size(100, 20);
            this.labAcceptCode.Text = "Acceptance Code";
            // 
            // labAcceptMask
            // 
            this.labAcceptMask.Location = new System.Drawing.Point(12, 84);
            this.labAcceptMask.Name = "labAcceptMask";
            this.labAcceptMask.Size = new System.Drawing.Size(100, 20);
            this.labAcceptMask.Text = "Acceptance Mask";
            // 
            // labRecv
            // 
            this.labRecv.Location = new System.Drawing.Point(12, 220);
            this.labRecv.Name = "labRecv";
            this.labRecv.Size = new System.Drawing.Size(72, 20);
            this.labRecv.Text = "Receive";
            // 
            // txtRealBaudrate
            // 
            this.txtRealBaudrate.Location = new System.Drawing.Point(112, 108);
            this.txtRealBaudrate.Name = "txtRealBaudrate";
            this.txtRealBaudrate.ReadOnly = true;
            this.txtRealBaudrate.Size = new System.Drawing.Size(72, 23);
            this.txtRealBaudrate.TabIndex = 5;
            // 
            // labHex1
            // 
            this.labHex1.Location = new System.Drawing.Point(192, 60);
            this.labHex1.Name = "labHex1";
            this.labHex1.Size = new System.Drawing.Size(48, 20);
            this.labHex1.Text = "hex";
            // 
            // txtAcceptCode
            // 
            this.txtAcceptCode.Location = new System.Drawing.Point(112, 60);
            this.txtAcceptCode.MaxLength = 8;
            this.txtAcceptCode.Name = "txtAcceptCode";
            this.txtAcceptCode.Size = new System.Drawing.Size(72, 23);
            this.txtAcceptCode.TabIndex = 7;
            this.txtAcceptCode.Text = "FFFFFFFF";
            // 
            // labHex2
            // 
            this.labHex2.Location = new System.Drawing.Point(192, 84);
            this.labHex2.Name = "labHex2";
            this.labHex2.Size = new System.Drawing.Size(48, 20);
            this.labHex2.Text = "hex";
            // 
            // labSend
            // 
            this.labSend.Location = new System.Drawing.Point(12, 136);
            this.labSend.Name = "labSend";
            this.labSend.Size = new System.Drawing.Size(72, 20);
            this.labSend.Text = "Send";
            // 
            // cbxBaudrate
            // 
            this.cbxBaudrate.Items.Add("20");
            this.cbxBaudrate.Items.Add("50");
            this.cbxBaudrate.Items.Add("100");
            this.cbxBaudrate.Items.Add("125");
            this.cbxBaudrate.Items.Add("250");
            this.cbxBaudrate.Items.Add("500");
            this.cbxBaudrate.Items.Add("800");
            this.cbxBaudrate.Items.Add("1000");
            this.cbxBaudrate.Location = new System.Drawing.Point(112, 36);
            this.cbxBaudrate.Name = "cbxBaudrate";
            this.cbxBaudrate.Size = new System.Drawing.Size(72, 23);
            this.cbxBaudrate.TabIndex = 10;
            // 
            // labBaudrate
            // 
            this.labBaudrate.Location = new System.Drawing.Point(12, 36);
            this.labBaudrate.Name = "labBaudrate";
            this.labBaudrate.Size = new System.Drawing.Size(100, 20);
            this.labBaudrate.Text = "Baudrate (K)";
            // 
            // txtError
            // 
            this.txtError.Location = new System.Drawing.Point(4, 372);
            this.txtError.Name = "txtError";
            this.txtError.ReadOnly = true;
            this.txtError.Size = new System.Drawing.Size(252, 23);
            this.txtError.TabIndex = 12;
            // 
            // txtAcceptMask
            // 
            this.txtAcceptMask.Location = new System.Drawing.Point(112, 84);
            this.txtAcceptMask.MaxLength = 8;
            this.txtAcceptMask.Name = "txtAcceptMask";
            this.txtAcceptMask.Size = new System.Drawing.Size(72, 23);
            this.txtAcceptMask.TabIndex = 13;
            this.txtAcceptMask.Text = "FFFFFFFF";
            // 
            // cbxPort
            // 
            this.cbxPort.Enabled = false;
            this.cbxPort.Location = new System.Drawing.Point(112, 12);
            this.cbxPort.Name = "cbxPort";
            this.cbxPort.Size = new System.Drawing.Size(72, 23);
            this.cbxPort.TabIndex = 14;
            // 
            // labPort
            // 
            this.labPort.Location = new System.Drawing.Point(12, 12);
            this.labPort.Name = "labPort";
            this.labPort.Size = new System.Drawing.Size(100, 20);
            this.labPort.Text = "Port";
            // 
            // chbxListenOnly
            // 
            this.chbxListenOnly.Location = new System.Drawing.Point(12, 108);
            this.chbxListenOnly.Name = "chbxListenOnly";
            this.chbxListenOnly.Size = new System.Drawing.Size(96, 24);
            this.chbxListenOnly.TabIndex = 16;
            this.chbxListenOnly.Text = "Listen Only";
            this.chbxListenOnly.CheckStateChanged += new System.EventHandler(this.chbxListenOnly_CheckStateChanged);
            // 
            // panelRecv
            // 
            this.panelRecv.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelRecv.Controls.Add(this.listBoxRecv);
            this.panelRecv.Controls.Add(this.btnRecv);
            this.panelRecv.Controls.Add(this.btnClear);
            this.panelRecv.Location = new System.Drawing.Point(4, 240);
            this.panelRecv.Name = "panelRecv";
            this.panelRecv.Size = new System.Drawing.Size(252, 128);
            // 
            // listBoxRecv
            // 
            this.listBoxRecv.Location = new System.Drawing.Point(8, 8);
            this.listBoxRecv.Name = "listBoxRecv";
            this.listBoxRecv.Size = new System.Drawing.Size(168, 98);
            this.listBoxRecv.TabIndex = 0;
            // 
            // btnRecv
            // 
            this.btnRecv.Location = new System.Drawing.Point(184, 8);
            this.btnRecv.Name = "btnRecv";
            this.btnRecv.Size = new System.Drawing.Size(64, 20);
            this.btnRecv.TabIndex = 1;
            this.btnRecv.Text = "Receive";
            this.btnRecv.Click += new System.EventHandler(this.btnRecv_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(184, 36);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(64, 20);
            this.btnClear.TabIndex = 2;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(192, 36);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(64, 20);
            this.btnClose.TabIndex = 18;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FormCanUtility
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(264, 399);
            this.ControlBox = false;
            this.Controls.Add(this.panelBase);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCanUtility";
            this.Text = "FormCanUtility";
            this.Closed += new System.EventHandler(this.Form1_Closed);
            this.panelBase.ResumeLayout(false);
            this.panelSend.ResumeLayout(false);
            this.panelRecv.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Closing the form with the port still open releases the handle and makes the monitor
        /// thread's loop condition fail.
        /// </summary>
        private void Form1_Closed(object sender, System.EventArgs e)
        {
            if (hDevice != INVALID_HANDLE_VALUE)
            {
                CloseCanPort();
            }
        }

        /// <summary>
        /// Order matters here: the controller is put in reset mode first, then baud, mask,
        /// acceptance code, timeouts and event mask are written, and only then is work mode
        /// entered. Every step closes the port and returns on failure, so a partly configured port
        /// is not left open. On success the UI switches to its open state and the monitor thread
        /// starts.
        /// </summary>
        private void btnOpen_Click(object sender, System.EventArgs e)
        {
            //Status variable and constant
            bool is_success = false;
            int result = SUCCESS;
            uint code = 0;
            uint mask = 0;
            int wTimeOut = 0;  //Write time out value
            int rTimeOut = 0;  //Read time out value
            uint event_mask = 0;

            //Set UI elements
            m_bBaudrateDetected = false;
            // Frames and errors from a previous session are cleared before the new port is opened.
            listBoxRecv.Items.Clear();
            txtError.Text = "";

            //Open CAN port
            hDevice = OpenCanPort(cbxPort.SelectedItem.ToString());
            if (hDevice == INVALID_HANDLE_VALUE)
            {
                MessageBox.Show("Failed to open the CAN port, please check the CAN port name!");
                return;
            }

            //Reset CAN controller
            result = EnterResetMode(hDevice);
            if (result < SUCCESS)
            {
                MessageBox.Show("Failed to stop opertion!");
                CloseCanPort();
                return;
            }

            //Set Baud
            try
            {
                // The baud entry is parsed as a decimal number in the units shown on the label, so
                // the default "125" gives 125. A parse error is caught, and the port is closed.
                result = SetBaud(hDevice, Convert.ToUInt32(cbxBaudrate.SelectedItem.ToString()));
            }
            catch
            {
                MessageBox.Show("Invalid Baud value!");
                CloseCanPort();
                return;
            }
            if (result < SUCCESS)
            {
                MessageBox.Show("Failed to set baud rate!");
                CloseCanPort();
                return;
            }

            //Set Mask Code
            try
            {
                // The mask and code boxes are parsed as hex, up to the 8 digits their MaxLength
                // allows. "FFFFFFFF" gives 0xFFFFFFFF, while a non-hex character such as "G"
                // throws and ends the open.
                mask = Convert.ToUInt32(txtAcceptMask.Text, 16);
            }
            catch
            {
                MessageBox.Show("Invalid  Mask Code value!");
                CloseCanPort();
                return;
            }
            result = SetMaskCode(hDevice, mask);
            if (result < SUCCESS)
            {
                MessageBox.Show("Failed to set Mask Code!");
                CloseCanPort();
                return;
            }

            //Set acceptance code
            try
            {
                code = Convert.ToUInt32(txtAcceptCode.Text, 16);
            }
            catch
            {
                MessageBox.Show("Invalid Accept Code value!");
                CloseCanPort();
                return;
            }
            result = SetAccCode(hDevice, code);
            if (result < SUCCESS)
            {
                MessageBox.Show("Failed to set accept code!");
                CloseCanPort();
                return;
            }

            //Set timeOut
            try
            {
                // The timeouts are fixed at 5000 for write and 3000 for read, in the milliseconds
                // that ShowResult labels them with; SUCCESS (0) serves as the lower bound in the
                // checks.
                wTimeOut = 5000;
            }
            catch
            {
                MessageBox.Show("Invalid Write TimeOut value!");
                CloseCanPort();
                return;
            }
            if (wTimeOut < SUCCESS)
            {
                MessageBox.Show("Incorrect Write TimeOut value, the value must be above 0!");
                CloseCanPort();
                return;
            }
            try
            {
                rTimeOut = 3000;
            }
            catch
            {
                MessageBox.Show("Invalid Read TimeOut value!");
                CloseCanPort();
                return;
            }
            if (rTimeOut < SUCCESS)
            {
                MessageBox.Show("Incorrect Read TimeOut value, the value must be above 0!");
                CloseCanPort();
                return;
            }
            result = SetTimeOut(hDevice, wTimeOut, rTimeOut);
            if (result < SUCCESS)
            {
                MessageBox.Show("Failed to set timeout!");
                CloseCanPort();
                return;
            }

            //Set event mask (receive and error events)
            event_mask = 0x01 | 0x80;
            // Registers the receive and error events that WaitEvent tests with the same two bits.
            is_success = Advantech_Can.SetCommMask(hDevice, event_mask);
            if (!is_success)
            {
                MessageBox.Show("Failed to set Event Mask!");
                CloseCanPort();
                return;
            }
            //Restart opertion
            result = EnterWorkMode(hDevice);
            if (result < SUCCESS)
            {
                MessageBox.Show("Failed to restart operation!");
                CloseCanPort();
                return;
            }
            // The UI enters the open state only after work mode succeeds.
            EnableElement(true);

            //Create monitor event thread
            EventThread = new Thread(new ThreadStart(MonitorEventProc));
            // The thread starts after hDevice already holds a valid handle, so its loop runs at
            // least once.
            EventThread.Start();

            // Listen-only is applied only at this point because OnCheckListenOnly sends nothing
            // while hDevice is invalid.
            if (chbxListenOnly.Checked)
            {
                OnCheckListenOnly();
            }
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // The guard keeps CloseCanPort from running on a handle that is already closed.
            if (hDevice != INVALID_HANDLE_VALUE)
            {
                CloseCanPort();
            }
        }

        /// <summary>
        /// Performs one read of a single frame on the UI thread and then shows the status text.
        /// </summary>
        private void btnRecv_Click(object sender, System.EventArgs e)
        {
            ReceiveThreadMethod();
        }

        private void btnClear_Click(object sender, System.EventArgs e)
        {
            listBoxRecv.Items.Clear();
        }

        /// <summary>
        /// Turns listen-only off on the still-open handle, closes the handle, restores the closed
        /// UI and marks the port closed, then waits for the monitor thread. Setting Checked can
        /// itself raise CheckStateChanged, so the listen-only command may be sent by the handler as
        /// well as by the explicit call.
        /// </summary>
        private void CloseCanPort()
        {
            chbxListenOnly.Checked = false;
            OnCheckListenOnly();

            //Close the handle
            bool is_success = Advantech_Can.CloseHandle(hDevice);
            if (!is_success)
            {
                MessageBox.Show("Failed to close the Can port!");
            }
            EnableElement(false);
            // Resetting hDevice after CloseHandle is what makes the while condition in
            // MonitorEventProc fail.
            hDevice = INVALID_HANDLE_VALUE;

            // Polls every 100 ms and gives up after the eleventh sleep, so closing waits at most
            // about 1.1 s even if the thread has not yet left its loop.
            int wCounter = 0;
            while (m_EventThreadStart == true)
            {
                Thread.Sleep(100);
                if (++wCounter > 10)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Switches the UI between its closed and open states. The configuration fields and Open
        /// are usable only while closed; the Send panel, Receive, Close and Listen Only are usable
        /// only while open. The port combo is not changed here.
        /// </summary>
        private void EnableElement(bool bIsOpen)
        {
            cbxBaudrate.Enabled = !bIsOpen;
            txtAcceptMask.Enabled = !bIsOpen;
            txtAcceptCode.Enabled = !bIsOpen;
            panelSend.Enabled = bIsOpen;
            btnRecv.Enabled = bIsOpen;
            btnOpen.Enabled = !bIsOpen;
            btnClose.Enabled = bIsOpen;
            chbxListenOnly.Enabled = bIsOpen;
        }

        //Function declaration
        public uint OpenCanPort(string CanPortName)
        {
            //Variable declaration
            uint OpenPort;

            //Open port
            int zero = 0;
            // The device name gets a trailing colon, so "can1" is opened as "can1:".
            CanPortName += ":";

            // Opens the existing device for reading and writing with no sharing. The handle value
            // is returned unchanged, so a failure reaches btnOpen_Click as the invalid-handle
            // value it checks for.
            OpenPort = Advantech_Can.CreateFile(CanPortName,
                Advantech_Can.GENERIC_READ | Advantech_Can.GENERIC_WRITE,
                0, zero,
                Advantech_Can.OPEN_EXISTING,
                128,
                0);

            return OpenPort;
        }

        /// <summary>
        /// Sends the baud value through the configuration ioctl with target 3. The mask,
        /// acceptance-code, timeout and listen-only setters use the same ioctl code with other
        /// targets, while EnterResetMode and EnterWorkMode use a different code with cmd set.
        /// Returns 0 on success, or -1 after showing a message and closing the port.
        /// </summary>
        public int SetBaud(uint hDevice, uint BaudRateValue)
        {
            bool bRet = false;
            IntPtr pComArg = (IntPtr)0;
            Advantech_Can.Command_par comArg;
            // The command structure must be copied into unmanaged memory because DeviceIoControl
            // takes a raw pointer and a byte size.
            Can_PtrAndStruct_ConvertFunc objConvert = new Can_PtrAndStruct_ConvertFunc();

            //Init command structrue.
            comArg = new Advantech_Can.Command_par();

            comArg.val1 = BaudRateValue;
            comArg.target = 3;

            //Locate commarg memory.
            pComArg = Advantech.AdamForm.CoreDll.LocalAlloc(64, Marshal.SizeOf(comArg));

            //Copy command structure to commarg 
            objConvert.CopyCommandStructure_to_IntPtr(pComArg, ref comArg);

            //Device control ioctl command
            bRet = Advantech_Can.DeviceIoControl(hDevice,
                0x222544,
                pComArg,
                Marshal.SizeOf(comArg),
                (IntPtr)0,
                0,
                (IntPtr)0,
                0);

            //Free memory
            Advantech.AdamForm.CoreDll.LocalFree(pComArg);

            //If success return Success (SUCCESS = 0)
            if (!bRet)
            {
                MessageBox.Show("Failed to set Baud Rate!");
                CloseCanPort();
                return (-1);
            }
            // The unmanaged buffer is freed before bRet is checked, so it is released on both the
            // success and the failure path.
            return (0);
        }

        /// <summary>
        /// Sends cmd 2 on the command ioctl, the first step in btnOpen_Click before any
        /// configuration is written. Unlike the setters, it does not close the port on failure; the
        /// caller does that.
        /// </summary>
        public int EnterResetMode(uint hDevice)
        {
            bool bRet = false;
            IntPtr pComArg = (IntPtr)0;
            Advantech_Can.Command_par comArg;
            Can_PtrAndStruct_ConvertFunc objConvert = new Can_PtrAndStruct_ConvertFunc();

            //Init command structure.
            comArg = new Advantech_Can.Command_par();

            comArg.cmd = 2;

            //Locate commarg memory.
            pComArg = Advantech.AdamForm.CoreDll.LocalAlloc(64, Marshal.SizeOf(comArg));

            //Copy command structure to commarg 
            objConvert.CopyCommandStructure_to_IntPtr(pComArg, ref comArg);

            //Device control ioctl command
            bRet = Advantech_Can.DeviceIoControl(hDevice,
                0x222540,
                pComArg,
                Marshal.SizeOf(comArg),
                (IntPtr)0,
                0,
                (IntPtr)0,
                0);

            //Free memory
            Advantech.AdamForm.CoreDll.LocalFree(pComArg);

            //If success return Success (SUCCESS = 0)
            if (!bRet)
            {
                MessageBox.Show("Failed to stop opertion!");
                return (-1);
            }
            return (0);
        }

        /// <summary>
        /// Sends cmd 1 on the same ioctl as EnterResetMode, the last step in btnOpen_Click. On
        /// failure it closes the port without a message, and the caller then shows one.
        /// </summary>
        public int EnterWorkMode(uint hDevice)
        {
            //Variable declaration
            bool bRet = false;
            IntPtr pComArg = (IntPtr)0;
            Advantech_Can.Command_par comArg; //Init command structure.

            Can_PtrAndStruct_ConvertFunc objConvert = new Can_PtrAndStruct_ConvertFunc();

            //Init command structrue.
            comArg = new Advantech_Can.Command_par();

            comArg.cmd = 1;

            //Locate commarg memory.
            pComArg = Advantech.AdamForm.CoreDll.LocalAlloc(64, Marshal.SizeOf(comArg));

            //Copy command structure to commarg 
            objConvert.CopyCommandStructure_to_IntPtr(pComArg, ref comArg);

            //Device control ioctl command
            bRet = Advantech_Can.DeviceIoControl(hDevice,
                                    0x222540,
                                    pComArg,
                                    Marshal.SizeOf(comArg),
                                    (IntPtr)0,
                                    0,
                                    (IntPtr)0,
                                    0);

            //Free memory
            Advantech.AdamForm.CoreDll.LocalFree(pComArg);

            //If success return Success (SUCCESS = 0)
            if (!bRet)
            {
                CloseCanPort();
                return (-1);
            }

            return (0);
        }

        /// <summary>
        /// Packs the write timeout into val1 and the read timeout into val2 under target 13. The
        /// int values are cast to uint, so only non-negative values keep their meaning.
        /// </summary>
        public int SetTimeOut(uint hDevice, int WriteTimeOutValue, int ReadTimeOutValue)
        {
            //Variable declaration
            bool bRet = false;
            IntPtr pComArg = (IntPtr)0;
            Advantech_Can.Command_par comArg; //Init command structure.

            Can_PtrAndStruct_ConvertFunc objConvert = new Can_PtrAndStruct_ConvertFunc();

            //Init command structrue.
            comArg = new Advantech_Can.Command_par();

            comArg.val1 = (uint)WriteTimeOutValue;
            comArg.val2 = (uint)ReadTimeOutValue;

            comArg.target = 13;

            //Locate commarg memory.
            pComArg = Advantech.AdamForm.CoreDll.LocalAlloc(64, Marshal.SizeOf(comArg));

            //Copy command structure to commarg 
            objConvert.CopyCommandStructure_to_IntPtr(pComArg, ref comArg);

            //Device control ioctl command
            bRet = Advantech_Can.DeviceIoControl(hDevice,
                0x222544,
                pComArg,
                Marshal.SizeOf(comArg),
                (IntPtr)0,
                0,
                (IntPtr)0,
                0);

            //Free memory
            Advantech.AdamForm.CoreDll.LocalFree(pComArg);

            //If success return Success (SUCCESS = 0)
            if (!bRet)
            {
                MessageBox.Show("Failed to set TimeOut!");
                CloseCanPort();
                return (-1);
            }

            return (0);
        }

        /// <summary>
        /// Sends the acceptance mask under target 1. Returns -1 after a message and closing the
        /// port if the ioctl fails.
        /// </summary>
        public int SetMaskCode(uint hDevice, uint MaskCode)
        {
            //Variable declaration
            bool bRet = false;
            IntPtr pComArg = (IntPtr)0;
            Advantech_Can.Command_par comArg; //Init command structure.

            Can_PtrAndStruct_ConvertFunc objConvert = new Can_PtrAndStruct_ConvertFunc();

            //Init command structrue.
            comArg = new Advantech_Can.Command_par();

            comArg.val1 = MaskCode;

            comArg.target = 1;

            //Locate commarg memory.
            pComArg = Advantech.AdamForm.CoreDll.LocalAlloc(64, Marshal.SizeOf(comArg));

            //Copy command structure to commarg 
            objConvert.CopyCommandStructure_to_IntPtr(pComArg, ref comArg);

            //Device control ioctl command
            bRet = Advantech_Can.DeviceIoControl(hDevice,
                0x222544,
                pComArg,
                Marshal.SizeOf(comArg),
                (IntPtr)0,
                0,
                (IntPtr)0,
                0);

            //Free memory
            Advantech.AdamForm.CoreDll.LocalFree(pComArg);

            //If success return Success (SUCCESS = 0)
            if (!bRet)
            {
                MessageBox.Show("Failed to set Mask Code!");
                CloseCanPort();
                return (-1);
            }

            return (0);
        }

        /// <summary>
        /// The parameter named MaskCode carries the acceptance code here, which is sent under
        /// target 2.
        /// </summary>
        public int SetAccCode(uint hDevice, uint MaskCode)
        {
            //Variable declaration
            bool bRet = false;
            IntPtr pComArg = (IntPtr)0;
            Advantech_Can.Command_par comArg; //Init command structure.

            Can_PtrAndStruct_ConvertFunc objConvert = new Can_PtrAndStruct_ConvertFunc();

            //Init command structrue.
            comArg = new Advantech_Can.Command_par();

            comArg.val1 = MaskCode;

            comArg.target = 2;

            //Locate commarg memory.
            pComArg = Advantech.AdamForm.CoreDll.LocalAlloc(64, Marshal.SizeOf(comArg));

            //Copy command structure to commarg 
            objConvert.CopyCommandStructure_to_IntPtr(pComArg, ref comArg);

            //Device control ioctl command
            bRet = Advantech_Can.DeviceIoControl(hDevice,
                0x222544,
                pComArg,
                Marshal.SizeOf(comArg),
                (IntPtr)0,
                0,
                (IntPtr)0,
                0);

            //Free memory
            Advantech.AdamForm.CoreDll.LocalFree(pComArg);

            //If success return Success (SUCCESS = 0)
            if (!bRet)
            {
                MessageBox.Show("Failed to set Mask Code!");
                CloseCanPort();
                return (-1);
            }

            return (0);
        }

        /// <summary>
        /// Reads the controller status. One buffer the size of CanStatusPar_t serves as both the
        /// input and the output of the status ioctl. Its contents are copied into Status before the
        /// result is checked, so Status is overwritten even when the call fails. Returns 0, or -1
        /// after closing the port.
        /// </summary>
        public int GetStatus(uint hDevice, ref Advantech_Can.CanStatusPar_t Status)
        {
            bool is_success = false;
            int lpBytesReturned = SUCCESS;

            IntPtr pInputBuffer = (IntPtr)0;
            IntPtr pOutputBuffer = (IntPtr)0;
            Can_PtrAndStruct_ConvertFunc objConvert = new Can_PtrAndStruct_ConvertFunc();

            //Allocate memory and init structure object.
            pInputBuffer = Advantech.AdamForm.CoreDll.LocalAlloc(64, Marshal.SizeOf(Status));

            //Get pointer of integer and allocate memory.
            lpBytesReturned = Marshal.SizeOf(lpBytesReturned);

            pOutputBuffer = Advantech.AdamForm.CoreDll.LocalAlloc(64, lpBytesReturned);

            //Device control ioctl command
            is_success = Advantech_Can.DeviceIoControl(hDevice,
                         0x222554,
                         pInputBuffer,
                         Marshal.SizeOf(Status),
                         pInputBuffer,
                         Marshal.SizeOf(Status),
                         pOutputBuffer,
                         0);

            //length of written data is variable of pOutputBuffer
            Marshal.WriteInt32(pOutputBuffer, lpBytesReturned);

            //Copy message
            objConvert.CopyIntPtr_to_CanStatusStructure(pInputBuffer, ref Status);

            //Free memory
            Advantech.AdamForm.CoreDll.LocalFree(pInputBuffer);
            Advantech.AdamForm.CoreDll.LocalFree(pOutputBuffer);

            //If success return
            if (!is_success)
            {
                MessageBox.Show("Failed to get CAN port status!");
                CloseCanPort();
                return (-1);
            }
            return (0);

        }

        public void ShowResult(Advantech_Can.CanStatusPar_t CanStatus)
        {
            string strTemp = "Baud rate:";
            strTemp += CanStatus.baud;
            strTemp += " k";
            strTemp = "Accept code :";
            strTemp += CanStatus.acceptancecode.ToString("X2");
            strTemp += " H";

            strTemp = "Mask code:";
            strTemp += CanStatus.acceptancemask.ToString("X2");
            strTemp += " H";

            strTemp = "Read timeOut: ";
            strTemp += CanStatus.readtimeout;
            strTemp += " ms ";

            strTemp = "Write timeOut:";
            strTemp += CanStatus.writetimeout;
            strTemp += " ms ";

            strTemp = "CAN controller status:";
            strTemp += CanStatus.status;
        }

        /// <summary>
        /// Builds one frame from the form and writes it. The ID box is parsed as a decimal unsigned
        /// number, and the format combo picks flags 0 for SFF or 4 for EFF, the bit ShowRecvMessage
        /// tests. The data box text supplies up to 8 ASCII bytes.
        /// </summary>
        private void SendThreadMethod()
        {
            uint wWrittenCount = 0;
            uint sendCount = 1;
            uint id = 1;
            IntPtr orgBuf = (IntPtr)0;
            Advantech_Can.canmsg_t sendMsg;
            sendMsg = new Advantech_Can.canmsg_t();
            Can_PtrAndStruct_ConvertFunc objConvert = new Can_PtrAndStruct_ConvertFunc();

            try
            {
                // A non-numeric or negative ID is caught here, and the method returns before
                // anything is allocated or sent.
                id = Convert.ToUInt32(txtCanID.Text);
            }
            catch
            {
                MessageBox.Show("Please enter an unsigned integer.");
                return;
            }

            sendMsg.id = id;
            sendMsg.cob = 0;
            sendMsg.data = new byte[8];

            sendMsg.flags = (cbxSendFormat.SelectedIndex == 0) ? 0 : 4;
            // The length is the text length capped at 8. With "AB" it is 2, and data holds 0x41,
            // 0x42 followed by six zero bytes from the fresh array.
            sendMsg.length = ((short)txtData.Text.Length > 8) ? (short)8 : (short)txtData.Text.Length;
            byte[] arrBytes = Encoding.ASCII.GetBytes(txtData.Text);
            for (int i = 0; i < arrBytes.Length; i++)
            {
                // Guards the fixed 8-byte array in case the text holds more than 8 bytes.
                if (i >= sendMsg.data.Length)
                    break;
                sendMsg.data[i] = arrBytes[i];
            }
            // The frame is marshalled into a buffer sized for canmsg_t, written as a count of 1
            // and freed after the write returns.
            orgBuf = Advantech.AdamForm.CoreDll.LocalAlloc(64, Marshal.SizeOf(sendMsg));
            objConvert.CopyManagedStructure_to_IntPtr(orgBuf, ref sendMsg);
            CanWrite(hDevice, orgBuf, sendCount, ref wWrittenCount);
            Advantech.AdamForm.CoreDll.LocalFree(orgBuf);
            Thread.Sleep(100);
        }

        /// <summary>
        /// Only negative values are rejected, so 0 passes. A rejected value also closes the port.
        /// </summary>
        public int CheckTimeOutValue(uint hDevice, int TimeOutValue)
        {
            if (TimeOutValue < SUCCESS)
            {
                MessageBox.Show("Incorrect TimeOut value, the value must be above 0!");
                CloseCanPort();
                return (-1);
            }
            return (0);
        }

        /// <summary>
        /// Writes nWriteCount frames from orgBuf. A successful call that reports fewer frames
        /// written than requested is shown as a timeout, and a failed call as a sending error.
        /// </summary>
        public void CanWrite(uint hDevice, IntPtr orgBuf, uint nWriteCount, ref uint dwWritten)
        {
            bool is_success;
            uint pdwWritten = (uint)0;
            is_success = Advantech_Can.WriteFile(hDevice, orgBuf, nWriteCount, ref pdwWritten, 0);
            if (is_success)
            {
                if (nWriteCount > pdwWritten)
                {
                    MessageBox.Show("Sending timeout!");
                }
            }
            else
            {
                MessageBox.Show("Sending error!");
            }
        }

        private void btnSend_Click(object sender, System.EventArgs e)
        {
            SendThreadMethod();
        }

        /// <summary>
        /// Parameterless delegate used with Control.Invoke to run the display helpers on the UI
        /// thread; the text travels through m_StrTemp and m_StrError rather than through arguments.
        /// </summary>
        public delegate void myDelegate();

        /// <summary>
        /// Inserts the newest line at the top and trims from the bottom, so no more than 50 lines
        /// remain. With 51 items, count is 1 and only the oldest line is removed.
        /// </summary>
        public void ListDelegate()
        {
            //Delegate, shared from main thread , used to add display
            listBoxRecv.Items.Insert(0, m_StrTemp);
            if (listBoxRecv.Items.Count > 50)
            {
                int count = listBoxRecv.Items.Count - 50;
                for (int i = 0; i < count; i++)
                {
                    listBoxRecv.Items.RemoveAt(listBoxRecv.Items.Count - 1);
                }
            }
        }

        public void ErrorDelegate()
        {
            txtError.Text = m_StrError;
        }

        /// <summary>
        /// Shows the configured baud, for example "125K", as the detected rate.
        /// </summary>
        private void BaudrateDelegate()
        {
            txtRealBaudrate.Text = cbxBaudrate.SelectedItem.ToString() + "K";
        }

        /// <summary>
        /// Reads one frame into a buffer sized for canmsg_t and then shows the status text. It is
        /// called from a button click, so it runs on the UI thread, and the Invoke calls it reaches
        /// run directly.
        /// </summary>
        private void ReceiveThreadMethod()
        {
            myDelegate handler = new myDelegate(ErrorDelegate);
            uint received = 1;
            uint wReceivedCount = 0;
            String ReceiveStatus = null;
            IntPtr orgBuf = (IntPtr)0;

            orgBuf = Advantech.AdamForm.CoreDll.LocalAlloc(64, Marshal.SizeOf(typeof(Advantech_Can.canmsg_t)));

            ReceiveStatus = "";
            // The read is skipped when the port is closed. The status then stays empty, which
            // clears txtError.
            if (hDevice != INVALID_HANDLE_VALUE)
            {
                CanRead(hDevice, orgBuf, received, ref wReceivedCount, ref ReceiveStatus);
            }
            m_StrError = ReceiveStatus;
            txtError.Invoke(handler);
            Thread.Sleep(100);

            Advantech.AdamForm.CoreDll.LocalFree(orgBuf);
        }

        /// <summary>
        /// Reads nReadCount frames into orgBuf. On a full read it converts the first frame and
        /// passes its id, flags and text to ShowRecvMessage. A short read is reported as a timeout,
        /// and a frame whose id is 0xFFFFFFFF is rejected; problems are shown in message boxes
        /// rather than written to ReceiveStatus.
        /// </summary>
        public void CanRead(uint hDevice, IntPtr orgBuf, uint nReadCount,
            ref uint pulNumberofRead, ref String ReceiveStatus)
        {
            bool is_success;
            String tempStr = "";

            Advantech_Can.canmsg_t msg;
            msg = new Advantech_Can.canmsg_t();

            Can_PtrAndStruct_ConvertFunc objConvert = new Can_PtrAndStruct_ConvertFunc();

            msg.data = new byte[8]; // Because we need init the value be zero.

            is_success = Advantech_Can.ReadFile(hDevice,
                orgBuf, nReadCount, ref pulNumberofRead, 0);

            if (is_success)
            {
                if (nReadCount > pulNumberofRead)
                {
                    MessageBox.Show("Receiving timeout!");
                    return;
                }

                // Conversion happens only after the count check, so msg keeps its zeroed data when
                // nothing arrived.
                objConvert.CopyIntPtr_to_ManagedStructure(orgBuf, ref msg);
                if (msg.id == INVALID_HANDLE_VALUE)
                {
                    MessageBox.Show("It is a incorrect package.");
                    return;
                }

                // Listen-only frames are shown as hex bytes and others as ASCII text. Data 0x41
                // 0x42 with length 2 shows "41 42 " in listen-only mode and "AB" otherwise.
                if (m_bListenOnly)
                {
                    // The first frame heard in listen-only mode shows that the configured baud
                    // matches the bus, so the value is copied once into the read-only baud box.
                    if (m_bBaudrateDetected == false)
                    {
                        txtRealBaudrate.Invoke(new myDelegate(BaudrateDelegate));
                        m_bBaudrateDetected = true;
                    }
                    for (int i = 0; i < msg.length; i++)
                    {
                        tempStr = tempStr + msg.data[i].ToString("X02") + " ";
                    }
                    ShowRecvMessage(msg.id, msg.flags, tempStr);
                }
                else
                {
                    tempStr = Encoding.ASCII.GetString(msg.data, 0, (int)(msg.length));
                    ShowRecvMessage(msg.id, msg.flags, tempStr);
                }
            }
            else
            {
                MessageBox.Show("Receiving error!");
            }

        }

        /// <summary>
        /// Formats a line as "[id:kind] data" and hands it through m_StrTemp to ListDelegate. Bit 1
        /// is tested before bit 4, so flags 5 shows as RTR. For example, id 5 with flags 4 and "AB"
        /// gives "[5:EFF] AB".
        /// </summary>
        private void ShowRecvMessage(uint id, int flag, string sData)
        {
            //Variable declaration
            string strTemp = "";
            myDelegate handler = new myDelegate(ListDelegate);

            strTemp = "[" + id + ":";
            if ((flag & 1) > 0)
            {
                strTemp += "RTR";
            }
            else if ((flag & 4) > 0)
            {
                strTemp += "EFF";
            }
            else
            {
                strTemp += "SFF";
            }

            strTemp += "] ";
            strTemp += sData;

            m_StrTemp = strTemp;
            // Invoke blocks until ListDelegate has run on the UI thread and read m_StrTemp.
            listBoxRecv.Invoke(handler);
        }

        /// <summary>
        /// Blocks in WaitCommEvent for one event and handles both registered bits. A receive event
        /// reads one frame. An error event fetches the error flags, appends one message per set
        /// flag to ReceiveStatus and adds a status line from GetStatus to the list. A failed wait
        /// appends its own message.
        /// </summary>
        private void WaitEvent(uint hDevice, ref String ReceiveStatus)
        {
            //Variable declaration
            int event_mask = 0;
            int error_mask = 0;
            bool is_success = false;
            uint received = 1;
            uint wReceivedCount = 0;
            IntPtr orgBuf = (IntPtr)0;
            Advantech_Can.COMSTAT comStat;
            comStat = new Advantech_Can.COMSTAT();
            myDelegate handler = new myDelegate(ListDelegate);

            orgBuf = Advantech.AdamForm.CoreDll.LocalAlloc(64, Marshal.SizeOf(typeof(Advantech_Can.canmsg_t)));

            if (Advantech_Can.WaitCommEvent(hDevice, ref event_mask, 0))
            {
                //if there is data available
                if ((event_mask & 0x01) != 0)
                {
                    ReceiveStatus = "";
                    //Receive a packet
                    CanRead(hDevice, orgBuf, received, ref wReceivedCount, ref ReceiveStatus);
                }

                if ((event_mask & 0x80) != 0)
                {
                    is_success = Advantech_Can.ClearCommError(hDevice, ref error_mask, ref comStat);
                    if (is_success == true)
                    {
                        // Messages are appended with no separator in the order tested, so bits
                        // 0x01 and 0x10 together give "Receive buffer overflow!CAN Controller Bus
                        // Off!".
                        if ((error_mask & 0x01) != 0)
                            ReceiveStatus = ReceiveStatus + "Receive buffer overflow!";

                        if ((error_mask & 0x02) != 0)
                            ReceiveStatus = ReceiveStatus + "CAN controller message overflow error!";

                        if ((error_mask & 0x10) != 0)
                            ReceiveStatus = ReceiveStatus + "CAN Controller Bus Off!";

                        if ((error_mask & 0x08) != 0)
                            ReceiveStatus = ReceiveStatus + "CAN Controller in error passive!";

                        Advantech_Can.CanStatusPar_t tempCanStatus;
                        tempCanStatus = new Advantech_Can.CanStatusPar_t();

                        // GetStatus closes the port itself on failure, so after an error event the
                        // next loop check in MonitorEventProc can end the thread.
                        if (GetStatus(hDevice, ref tempCanStatus) == SUCCESS)
                        {
                            // Status and error code are written in hex with no separator; for
                            // example, status 0x0C and error code 0 give "CAN: Status=0xCECC=0x0".
                            m_StrTemp = "CAN: Status=0x" + tempCanStatus.status.ToString("X") + "ECC=0x" + tempCanStatus.error_code.ToString("X");
                            listBoxRecv.Invoke(handler);
                        }
                    }
                    else
                    {
                        ReceiveStatus = ReceiveStatus + "Failed to get error message!";
                    }

                }
            }
            else
            {
                ReceiveStatus = ReceiveStatus + "Receiving package error!";
            }
            Advantech.AdamForm.CoreDll.LocalFree(orgBuf);
        }

        /// <summary>
        /// Background loop started by btnOpen_Click. It waits for one event at a time and then
        /// pushes the collected status to txtError, so an event with no errors clears the box. It
        /// stops when hDevice becomes invalid or when anything in the loop throws, such as Invoke
        /// after the form is disposed. m_EventThreadStart is set on entry and cleared on either
        /// exit, so CloseCanPort can see that the thread has stopped.
        /// </summary>
        private void MonitorEventProc()
        {
            String handleErrorStatus = "";
            myDelegate handler = new myDelegate(ErrorDelegate);

            m_EventThreadStart = true;
            try
            {
                while (hDevice != INVALID_HANDLE_VALUE)
                {
                    handleErrorStatus = "";
                    WaitEvent(hDevice, ref handleErrorStatus);
                    m_StrError = handleErrorStatus;
                    txtError.Invoke(handler);
                }
            }
            catch
            {
            }

            m_EventThreadStart = false;
        }

        /// <summary>
        /// Records the check box state for CanRead. If a port is open, it sends target 8 with val1
        /// set to 1 or 0 through the configuration ioctl, then enables the Send panel only when
        /// listen-only is off. A failed ioctl shows a message, but the panel still follows the box.
        /// With no port open only m_bListenOnly changes, which lets btnOpen_Click defer the command
        /// until the handle exists.
        /// </summary>
        private void OnCheckListenOnly()
        {
            //Variable declaration
            bool bRet = false;
            IntPtr pComArg = (IntPtr)0;
            Advantech_Can.Command_par comArg; //Init command structure.

            Can_PtrAndStruct_ConvertFunc objConvert = new Can_PtrAndStruct_ConvertFunc();

            // Updated before the handle check, so the flag follows the box even while the port is
            // closed.
            m_bListenOnly = chbxListenOnly.Checked;

            if (hDevice == INVALID_HANDLE_VALUE)
            {
                return;
            }
            //locate commarg memory.
            pComArg = Advantech.AdamForm.CoreDll.LocalAlloc(64, Marshal.SizeOf(typeof(Advantech_Can.Command_par)));

            //init command structrue.
            comArg = new Advantech_Can.Command_par();

            //set target command.
            comArg.target = 8;

            //get input var of listen only.
            if (chbxListenOnly.Checked) //if is checked, set listen only on
            {
                comArg.val1 = 1;
            }
            else // otherwise, set listen only off.
            {
                comArg.val1 = 0;
            }

            //Copy command structure to commarg    
            objConvert.CopyCommandStructure_to_IntPtr(pComArg, ref comArg);

            //Device control ioctl command
            bRet = Advantech_Can.DeviceIoControl(hDevice,
                0x222544,
                pComArg,
                Marshal.SizeOf(comArg),
                (IntPtr)0,
                0,
                (IntPtr)0,
                0);

            //free memory
            Advantech.AdamForm.CoreDll.LocalFree(pComArg);

            //if success
            if (!bRet)
            {
                MessageBox.Show("Failed to set listen only mode!");
            }

            //Can't send packet when select listen only 
            panelSend.Enabled = !chbxListenOnly.Checked;
        }

        private void chbxListenOnly_CheckStateChanged(object sender, System.EventArgs e)
        {
            OnCheckListenOnly();
        }

    }
}
