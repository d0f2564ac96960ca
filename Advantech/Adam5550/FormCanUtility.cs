/*
 * Provides a small form that opens one CAN port through a device driver, configures it, and then
 * sends and receives CAN frames. The Open button runs a fixed setup sequence: open the handle,
 * enter reset mode, set the baud rate, mask, acceptance code, timeouts and event mask, then enter
 * run mode. Each request is a 24-byte parameter block sent with DeviceIoControl. A background
 * thread then waits on driver events and reads frames. It hands text to the UI thread through the
 * shared m_StrMessage and m_StrError fields and Invoke. Closing clears hDevice, which ends that
 * thread's loop, and waits briefly for it to finish.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Threading;
using Advantech.AdamForm;

namespace Advantech.Adam5550
{
	public class FormCanUtility : System.Windows.Forms.Form
	{
		public const short SUCCESS = 0;
		/// <summary>
		/// Negative results signal failure, and callers test with "&lt; 0" rather than comparing to
		/// this exact value.
		/// </summary>
		public const short OPERATION_ERROR = -1;
		/// <summary>
		/// Marks "no open port" in hDevice. The same all-ones value is also compared against
		/// received frame ids in CanRead.
		/// </summary>
		public const uint INVALID_HANDLE_VALUE = 0xFFFFFFFF;
		/// <summary>
		/// Shared by the UI thread and the monitor thread. Setting it back to INVALID_HANDLE_VALUE
		/// is what stops the MonitorEventProc loop.
		/// </summary>
		private uint hDevice = INVALID_HANDLE_VALUE;
		/// <summary>
		/// Hand-off fields for Invoke: a worker writes the text first, then invokes ListDelegate or
		/// ErrorDelegate, which read it on the UI thread.
		/// </summary>
		private String m_StrMessage = "";
		private String m_StrError = "";
		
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
		private System.Threading.Thread EventThread;
		/// <summary>
		/// True while MonitorEventProc is running. CloseCanPort polls it to wait for the thread to
		/// exit.
		/// </summary>
		private bool m_EventThreadStart;
		/// <summary>
		/// Reset on each Open, so the detected baud is shown only for the first listen-only frame
		/// after opening.
		/// </summary>
		private bool m_bBaudrateDetected;

		public FormCanUtility(int i_iPortIdx)
		{
			
				InitializeComponent();
				// Starts in the closed state, with only the configuration controls and Open
				// enabled.
				EnableElement(false);
				
				// Port indexes past the list fall back to the first entry. With five items, index
				// 7 becomes 0 ("can1").
				if ( i_iPortIdx >= cbxPort.Items.Count)
				{
					i_iPortIdx = 0;
				}
				
				// cbxPort is disabled in the designer, so the caller's index fixes which port this
				// form uses.
				cbxPort.SelectedIndex = i_iPortIdx;
				// Index 3 selects "125", which btnOpen_Click parses as the decimal value 125.
				cbxBaudrate.SelectedIndex = 3;
				cbxSendFormat.SelectedIndex = 0;
			
			
		}

		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}
		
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
			this.cbxPort.Items.Add("can1");
			this.cbxPort.Items.Add("can2");
			this.cbxPort.Items.Add("can3");
			this.cbxPort.Items.Add("can4");
			this.cbxPort.Items.Add("n/a");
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

		// call when user clicks X or close form
		private void Form1_Closed(object sender, EventArgs e)
		{ 
 			// Closes the port only if it is still open, so closing after a failed or already
 			// closed session makes no driver call.
 			if( hDevice != FormCanUtility.INVALID_HANDLE_VALUE )
			{				
			CloseCanPort();
			}
		}

		// call when open button is clicked
		private void btnOpen_Click(object sender, System.EventArgs e)
		{
			bool bRet =false;
			int iRetVal = 0;
			uint ulAcceptCode = 0;
			uint ulNumberofWrite = 0;
			int Readtimeout = 0;
			int Writetimeout = 0;
			uint ulEvtMask = 0;
			// Clearing this lets the first listen-only frame of the new session update
			// txtRealBaudrate.
			m_bBaudrateDetected = false;
			listBoxRecv.Items.Clear();
			txtError.Text="";


			// open Can_port
			hDevice = OpenCanPort( cbxPort.SelectedItem.ToString() );
			// Every later step needs a valid handle, so failure here returns without calling
			// CloseCanPort.
			if( hDevice == INVALID_HANDLE_VALUE ) {
				MessageBox.Show("Failed to open the CAN port, please check the CAN port name!");
				return;
			}

			// Stop Operation
			iRetVal = EnterResetMode(hDevice);
			if( iRetVal < 0 ) {
				MessageBox.Show("Failed to stop opertion!");
				CloseCanPort();
				return;
			}

			// Set Baud Rate
			try {	// To avoid error by entering illegal char
				// The combo text is decimal kilobits, e.g. "250" becomes 250. A parse failure
				// lands in the catch and closes the port.
				iRetVal = SetBaud(hDevice, Convert.ToUInt32(cbxBaudrate.SelectedItem.ToString()));
			}
			catch {
				MessageBox.Show("Invalid Baud value!");
				CloseCanPort();
				return;
			}
			if( iRetVal < 0 ) {
				MessageBox.Show("Failed to set baud rate!");
				CloseCanPort();
				return;
			}

			// Set Mask Code
			try {	// To avoid error by entering illegal char
				// Parsed as hexadecimal: the default "FFFFFFFF" becomes 0xFFFFFFFF. Text longer
				// than the MaxLength of 8 cannot be typed, so values fit in 32 bits.
				ulNumberofWrite = Convert.ToUInt32(txtAcceptMask.Text,16);
			}
			catch {
				MessageBox.Show("Invalid  Mask Code value!");
				CloseCanPort();
				return;
			}
			iRetVal = SetMaskCode( hDevice, ulNumberofWrite );
			if( iRetVal < 0 ) {
				MessageBox.Show("Failed to set Mask Code!");
				CloseCanPort();
				return;
			}

			// Set accept Code
			try {	// To avoid error by entering illegal char
				ulAcceptCode = Convert.ToUInt32(txtAcceptCode.Text,16);
			}
			catch {
				MessageBox.Show("Invalid Accept Code value!");
				CloseCanPort();
				return;
			}
			iRetVal = SetAccCode( hDevice, ulAcceptCode );
			if( iRetVal < 0 ) {
				MessageBox.Show("Failed to set accept code!");
				CloseCanPort();
				return;
			}

			// Set the Write time-out value
			try {
				// Both timeouts are fixed in code (5000 ms write, 3000 ms read), so the checks
				// below always pass.
				Writetimeout = 5000;
			}
			catch {
				MessageBox.Show("Invalid Write TimeOut value!");
				CloseCanPort();
				return;
			}
			if( Writetimeout < 0 ) {
				MessageBox.Show("Incorrect Write TimeOut value, the value must be above 0!");
				CloseCanPort();
				return;
			}

			// Set the Read time-out value
			try {
				Readtimeout = 3000;
			}
			catch {
				MessageBox.Show("Invalid Read TimeOut value!");
				CloseCanPort();
				return;
			}
			if( Readtimeout < 0 ) {
				MessageBox.Show("Incorrect Read TimeOut value, the value must be above 0!");
				CloseCanPort();
				return;
			}

			// Set the time-out values
			iRetVal = SetTimeOut(hDevice, Writetimeout, Readtimeout);
			if( iRetVal < 0 ) {
				MessageBox.Show("Failed to set timeout!");
				CloseCanPort();
				return;
			}
			
			// Set the Wait Event Mask
			ulEvtMask = (Advantech_Can.CAN_EVENT_RXAVAIL     |
				Advantech_Can.CAN_EVENT_STATUSCHANGE);

			bRet = Advantech_Can.SetCommMask(hDevice, ulEvtMask);
			if( !bRet ) {
				MessageBox.Show("Failed to set Event Mask!");
				CloseCanPort();
				return;
			}

			// Start Operation
			iRetVal = EnterWorkMode(hDevice);
			if( iRetVal < 0 ) {
				MessageBox.Show("Failed to restart operation!");
				CloseCanPort();
				return;
			}
			// The UI switches to the open state before the thread starts, because the thread's
			// loop depends on hDevice being valid.
			EnableElement(true);
			EventThread = new System.Threading.Thread(new ThreadStart(MonitorEventProc));
			EventThread.Start();
			
			// Reapplies listen-only if the box is checked; OnCheckListenOnly also disables the
			// send panel in that case.
			if( chbxListenOnly.Checked ) {
				OnCheckListenOnly();
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			if( hDevice != INVALID_HANDLE_VALUE )
			{				
				CloseCanPort();
			}
		}

		private void btnRecv_Click(object sender, System.EventArgs e)
		{
			ReceiveThreadMethod();
		}

		private void btnClear_Click(object sender, System.EventArgs e)
		{
			listBoxRecv.Items.Clear();
		}

		private void CloseCanPort()
		{
			int nTimes=0;
			bool bRet = false;
			// Unchecking sends listen-only off to the driver before the handle is closed.
			// OnCheckListenOnly is also called directly, because the event handler runs only when
			// the state actually changes.
			chbxListenOnly.Checked = false;
			OnCheckListenOnly();

			bRet = Advantech_Can.CloseHandle(hDevice);
			if( !bRet ) {
				MessageBox.Show("Failed to close the Can port!");
			}

			EnableElement(false);
			// Invalidating the handle makes MonitorEventProc leave its while loop after its
			// current WaitEvent returns.
			hDevice = INVALID_HANDLE_VALUE ;
			// Waits for the monitor thread to clear m_EventThreadStart. It sleeps 100 ms per pass
			// and gives up when nTimes reaches 11, about 1.1 s, leaving the thread to finish on
			// its own.
			for(nTimes=0;m_EventThreadStart;)
			{
				Thread.Sleep(100);
				if ( (++nTimes) > 10 )
				{
					return;
				}
			}
		}

		private void EnableElement(bool bIsOpen)
		{
			// Configuration fields are editable only while closed; send, receive, Close and
			// listen-only work only while open.
			this.cbxBaudrate.Enabled = !bIsOpen;
			this.txtAcceptMask.Enabled = !bIsOpen;
			this.txtAcceptCode.Enabled = !bIsOpen;
			this.panelSend.Enabled = bIsOpen;
			this.btnRecv.Enabled = bIsOpen;
			this.btnOpen.Enabled = !bIsOpen;
			this.btnClose.Enabled = bIsOpen;
			this.chbxListenOnly.Enabled = bIsOpen;
		}

		public uint	OpenCanPort(string CanPortName)
		{
			uint m_hDevice;
			int dwShareMode=0;

			// The driver name needs a trailing colon, so "can2" is opened as "can2:". A share mode
			// of 0 asks for exclusive access.
			CanPortName += ":";

			m_hDevice = Advantech_Can.CreateFile(CanPortName, 
				(Advantech_Can.GENERIC_READ | Advantech_Can.GENERIC_WRITE),
				dwShareMode, 
				0, 
				Advantech_Can.OPEN_EXISTING, 
				128,
				0); 
			
			// Returns the raw CreateFile result; callers compare it to INVALID_HANDLE_VALUE to
			// detect failure.
			return m_hDevice;
		}

		public int SetBaud( uint hDevice,  uint BaudRateValue)
		{
			bool bIsSuccess = false;
			IntPtr parlistptr = IntPtr.Zero;
			Advantech_Can.Command_par parlist = new Advantech_Can.Command_par();
			Can_PtrAndStruct_ConvertFunc convertPtrAndStruct = new Can_PtrAndStruct_ConvertFunc();
			
			parlist.val1 = BaudRateValue;
			parlist.target = Advantech_Can.CAN_TARGET_BAUD;
			// The 24 bytes allocated here match the input length passed to DeviceIoControl below,
			// and must stay in step with the size of Command_par.
			parlistptr = CoreDll.LocalAlloc( 64, 24 );
			convertPtrAndStruct.CopyCommandStructure_to_IntPtr( parlistptr, ref parlist );

			bIsSuccess = Advantech_Can.DeviceIoControl( hDevice,
				Advantech_Can.IOCTL_CAN_SET_PARAMETER,
				parlistptr,
				24,
				IntPtr.Zero,
				0,
				IntPtr.Zero,
				0);
			
			// The block is freed before the result is checked, so it is released on both success
			// and failure.
			CoreDll.LocalFree( parlistptr );

			if( !bIsSuccess )
			{
				MessageBox.Show("Failed to set Baud Rate!");
				CloseCanPort();
				return OPERATION_ERROR;
			}
			return SUCCESS;
		}

		// CAN Controller stop operation
		public int EnterResetMode( uint hDevice )
		{
			bool bIsSuccess = false;
			IntPtr parlistptr = IntPtr.Zero;
			Advantech_Can.Command_par parlist = new Advantech_Can.Command_par();
			Can_PtrAndStruct_ConvertFunc convertPtrAndStruct = new Can_PtrAndStruct_ConvertFunc();

			// Only cmd is set; the IOCTL_CAN_SET_MODE request chooses reset mode instead of a
			// parameter target.
			parlist.cmd = Advantech_Can.CANCMD_RESETMODE;
			parlistptr = CoreDll.LocalAlloc( 64, 24 );
			convertPtrAndStruct.CopyCommandStructure_to_IntPtr( parlistptr, ref parlist );

			bIsSuccess = Advantech_Can.DeviceIoControl( hDevice,
				Advantech_Can.IOCTL_CAN_SET_MODE,
				parlistptr,
				24,
				IntPtr.Zero,
				0,
				IntPtr.Zero,
				0);

			CoreDll.LocalFree( parlistptr );

			if( !bIsSuccess ) {
				MessageBox.Show("Failed to stop opertion!");
				return OPERATION_ERROR;
			}
			return SUCCESS;
		}

		// CAN controller start
		public int EnterWorkMode( uint hDevice )
		{
			bool bIsSuccess = false;
			IntPtr parlistptr = IntPtr.Zero;
			Advantech_Can.Command_par parlist = new Advantech_Can.Command_par();
			Can_PtrAndStruct_ConvertFunc convertPtrAndStruct = new Can_PtrAndStruct_ConvertFunc();
			
			// Same request as EnterResetMode, but with the run command, which returns the
			// controller to operation after configuration.
			parlist.cmd = Advantech_Can.CANCMD_RUNMODE;
			parlistptr = CoreDll.LocalAlloc( 64, 24 );
			convertPtrAndStruct.CopyCommandStructure_to_IntPtr( parlistptr, ref parlist );

			bIsSuccess = Advantech_Can.DeviceIoControl( hDevice,
				Advantech_Can.IOCTL_CAN_SET_MODE,
				parlistptr,
				24,
				IntPtr.Zero,
				0,
				IntPtr.Zero,
				0);

			CoreDll.LocalFree( parlistptr );

			if( !bIsSuccess ) {
				CloseCanPort();
				return OPERATION_ERROR;
			}
			return SUCCESS;
		}

		//Set the write time-out and read time-out value, if the value is zero, the time-out will be infinity
		public int SetTimeOut( uint hDevice, int WriteTimeOutValue, int ReadTimeOutValue)
		{
			bool bIsSuccess;
			IntPtr parlistptr = IntPtr.Zero;
			Advantech_Can.Command_par parlist = new Advantech_Can.Command_par();
			Can_PtrAndStruct_ConvertFunc convertPtrAndStruct = new Can_PtrAndStruct_ConvertFunc();

			// Negative values would wrap to large unsigned numbers here; btnOpen_Click rejects
			// negatives before calling.
			parlist.val1 = (uint)WriteTimeOutValue;
			parlist.val2 = (uint)ReadTimeOutValue;
			parlist.target = Advantech_Can.CAN_TARGET_TIMEOUT;
			parlistptr = CoreDll.LocalAlloc( 64, 24 );
			convertPtrAndStruct.CopyCommandStructure_to_IntPtr( parlistptr, ref parlist );
			
			bIsSuccess = Advantech_Can.DeviceIoControl( hDevice,
				Advantech_Can.IOCTL_CAN_SET_PARAMETER,
				parlistptr,
				24,
				IntPtr.Zero,
				0,
				IntPtr.Zero,
				0);

			CoreDll.LocalFree( parlistptr );

			if( !bIsSuccess ) {
				MessageBox.Show("Failed to set TimeOut!");
				CloseCanPort();
				return OPERATION_ERROR;
			}
			return SUCCESS;
		}

		//Set the acceptance mask
		public int SetMaskCode( uint hDevice, uint MaskCode)
		{
			bool bIsSuccess = false;
			IntPtr parlistptr = IntPtr.Zero;
			Advantech_Can.Command_par parlist = new Advantech_Can.Command_par();
			Can_PtrAndStruct_ConvertFunc convertPtrAndStruct = new Can_PtrAndStruct_ConvertFunc();

			parlist.val1 = MaskCode;
			// The target field selects which register the driver writes: CAN_TARGET_AMR here,
			// CAN_TARGET_ACR in SetAccCode, and the baud, timeout or listen-only targets
			// elsewhere.
			parlist.target = Advantech_Can.CAN_TARGET_AMR;
			parlistptr = CoreDll.LocalAlloc( 64, 24 );
			convertPtrAndStruct.CopyCommandStructure_to_IntPtr( parlistptr, ref parlist );
			
			bIsSuccess = Advantech_Can.DeviceIoControl( hDevice,
				Advantech_Can.IOCTL_CAN_SET_PARAMETER,
				parlistptr,
				24,
				IntPtr.Zero,
				0,
				IntPtr.Zero,
				0);

			CoreDll.LocalFree( parlistptr );

			if( !bIsSuccess )
			{
				MessageBox.Show("Failed to set Mask Code!");
				CloseCanPort();
				return OPERATION_ERROR;
			}
			return SUCCESS;
		}

		//Set the Accept Code
		public int SetAccCode( uint hDevice, uint MaskCode)
		{	
			bool bIsSuccess = false;
			IntPtr parlistptr = IntPtr.Zero;
			Advantech_Can.Command_par parlist = new Advantech_Can.Command_par();
			Can_PtrAndStruct_ConvertFunc convertPtrAndStruct = new Can_PtrAndStruct_ConvertFunc();
			
			parlist.val1 = MaskCode;
			// The parameter is named MaskCode but is written to the acceptance code target.
			parlist.target = Advantech_Can.CAN_TARGET_ACR;
			parlistptr = CoreDll.LocalAlloc( 64, 24 );
			convertPtrAndStruct.CopyCommandStructure_to_IntPtr( parlistptr, ref parlist );

			bIsSuccess = Advantech_Can.DeviceIoControl( hDevice,
				Advantech_Can.IOCTL_CAN_SET_PARAMETER,
				parlistptr,
				24,
				IntPtr.Zero,
				0,
				IntPtr.Zero,
				0);

			CoreDll.LocalFree( parlistptr );

			if( !bIsSuccess )
			{
				MessageBox.Show("Failed to set Mask Code!");
				CloseCanPort();
				return OPERATION_ERROR;
			}
			return SUCCESS;
		}

		//Get the CAN port status
		public int GetStatus( uint hDevice, ref Advantech_Can.CanStatusPar_t Status)
		{
			bool bIsSuccess = false;
			int parlen=0;
			IntPtr parPtr = IntPtr.Zero;
			IntPtr parPtr_len = IntPtr.Zero;
			Can_PtrAndStruct_ConvertFunc convertPtrAndStruct = new Can_PtrAndStruct_ConvertFunc();

			// One 68-byte buffer serves as both input and output of the status request; the driver
			// fills it and it is then copied into Status.
			parPtr = CoreDll.LocalAlloc( 64, 68 );
			parlen = Marshal.SizeOf(parlen);

			parPtr_len = CoreDll.LocalAlloc( 64, parlen );

			bIsSuccess = Advantech_Can.DeviceIoControl( hDevice, 
				Advantech_Can.IOCTL_CAN_GET_STATUS,
				parPtr, 
				68,
				parPtr,
				68, 
				parPtr_len, 
				0 );

			Marshal.WriteInt32(parPtr_len, parlen);
			// The copy runs even when the request failed, so Status holds whatever the
			// zero-allocated buffer contained.
			convertPtrAndStruct.CopyIntPtr_to_CanStatusStructure(parPtr, ref Status);

			CoreDll.LocalFree( parPtr );
			CoreDll.LocalFree( parPtr_len );

			if( !bIsSuccess )
			{
				MessageBox.Show("Failed to get CAN port status!");
				CloseCanPort();
				return OPERATION_ERROR;
			}
			return SUCCESS;
		}


		// show the result
		public void ShowResult(Advantech_Can.CanStatusPar_t CanStatus)
		{
			String StrTemp="Baud rate:";
			StrTemp += CanStatus.baud.ToString ();
			StrTemp += " k";

			StrTemp = "Accept code :";
			StrTemp += CanStatus.acceptancecode.ToString ("X2");
			StrTemp += " H";

			StrTemp = "Mask code:";
			StrTemp += CanStatus.acceptancemask.ToString("X2");
			StrTemp += " H";

			StrTemp = "Read timeOut: ";
			StrTemp += CanStatus.readtimeout.ToString ();
			StrTemp += " ms ";

			StrTemp = "Write timeOut:";
			StrTemp += CanStatus.writetimeout.ToString ();
			StrTemp += " ms ";

			StrTemp = "CAN controller status:";
			StrTemp += CanStatus.status.ToString ();
		}

		private void SendThreadMethod()
		{
			uint NumberofWritten = 0;
			uint ulNumberofWrite=1;
			uint uCanID =1;
			byte[] bData;
			IntPtr orgbuf = IntPtr.Zero;
			Advantech_Can.canmsg_t TransMsg = new Advantech_Can.canmsg_t();
			Can_PtrAndStruct_ConvertFunc convertPtrAndStruct = new Can_PtrAndStruct_ConvertFunc();
			
			try {	// To avoid error by entering illegal char
				// The id is parsed as decimal, unlike the hexadecimal mask and code fields;
				// non-numeric text cancels the send.
				uCanID = Convert.ToUInt32(txtCanID.Text);
			}
			catch {
				MessageBox.Show("Please enter an unsigned integer.");
				return;
			}
			
			TransMsg.id = uCanID;
			TransMsg.cob = 0;
			TransMsg.data = new byte[8];
			// Index 0 of cbxSendFormat is the standard format, sent with no flags; any other index
			// sets MSG_EXT.
			TransMsg.flags = (cbxSendFormat.SelectedIndex == 0) ? 0 : Advantech_Can.MSG_EXT;
			// The length is the character count capped at 8, e.g. "hello" gives 5. Unused data
			// bytes stay zero from the new byte[8].
			TransMsg.length = (txtData.Text.Length>8) ? (short)8 : (short)txtData.Text.Length;
			
			// Each character becomes one ASCII byte. The loop stops at 8 so the frame's data array
			// is never overrun.
			bData = System.Text.Encoding.ASCII.GetBytes(txtData.Text);
			for( int i=0; i<bData.Length; i++) {
				if( i >= TransMsg.data.Length ) {
					break;
				}
				TransMsg.data[i] = bData[i];
			}

			// A 22-byte unmanaged buffer holds one canmsg_t; ulNumberofWrite = 1 asks the driver
			// to write exactly one message from it.
			orgbuf = CoreDll.LocalAlloc( 64, 22 );
			convertPtrAndStruct.CopyManagedStructure_to_IntPtr( orgbuf, ref TransMsg );

			// The buffer must stay allocated until this synchronous write returns; only then is it
			// freed.
			CanWrite(hDevice, orgbuf, ulNumberofWrite, ref NumberofWritten);
			CoreDll.LocalFree( orgbuf );
			System.Threading.Thread.Sleep(100);
		}

		// Check the time-out value, it must not be negative
		public int CheckTimeOutValue(uint hDevice, int TimeOutValue)
		{
			if( TimeOutValue < 0 ) {
				MessageBox.Show("Incorrect TimeOut value, the value must be above 0!");
				CloseCanPort();
				return OPERATION_ERROR;
			}
			return SUCCESS;
		}

		// write data to can network, this is a Synchronous mode
		public void CanWrite(uint	hDevice, IntPtr orgBuf,  uint	nWriteCount, ref uint dwWritten)
		{
			bool ret;
			uint	NumberofWriten = 0;
			ret = Advantech_Can.WriteFile(hDevice, orgBuf, nWriteCount, ref NumberofWriten, 0);
			if (ret)
			{
				// A successful call that writes fewer messages than requested is reported as a
				// timeout.
				if( nWriteCount > NumberofWriten)
				{
					MessageBox.Show("Sending timeout!");
					return;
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
		public delegate void myDelegate();


		public void ListDelegate()
		{
			// New lines go at the top, and the oldest lines are dropped from the bottom to keep at
			// most 50. At 53 items, nRemove is 3 and the last three are removed.
			this.listBoxRecv.Items.Insert(0, m_StrMessage);
			if (this.listBoxRecv.Items.Count > 50)
			{
				int j;
				int nRemove = this.listBoxRecv.Items.Count - 50;
				for (j = 0; j < nRemove; j++)
				{
					this.listBoxRecv.Items.RemoveAt(listBoxRecv.Items.Count - 1);
				}
			}
		}

		public void ErrorDelegate()
		{
			txtError.Text = m_StrError;
		}

		private void RealBaudrateDelegate()
		{
			// Shows the selected baud, e.g. "125K", as the rate confirmed by receiving a frame in
			// listen-only mode.
			txtRealBaudrate.Text = cbxBaudrate.SelectedItem.ToString () + "K" ;
		}

		private void ReceiveThreadMethod()
		{
			uint ulNumberofRead = 1;
			uint NumberofRead = 0;
			string ReceiveStatus = null;
			IntPtr orgbuf = IntPtr.Zero;
			myDelegate trd2 = new myDelegate(this.ErrorDelegate);
			orgbuf = CoreDll.LocalAlloc( 64, 22 );

			ReceiveStatus="";

			if( hDevice != INVALID_HANDLE_VALUE )
			{
				// Reads one frame on the UI thread when Receive is clicked; if the port is closed,
				// only the error box is cleared.
				CanRead(hDevice, orgbuf, ulNumberofRead, ref NumberofRead, ref ReceiveStatus);
			}
			m_StrError = ReceiveStatus;
			// Invoke runs ErrorDelegate directly when already on the UI thread, so the same path
			// works from the button.
			txtError.Invoke(trd2);
			Thread.Sleep(100);
			CoreDll.LocalFree( orgbuf );
		}

		// Read data from can network, this is a Synchronous mode
		public void CanRead(uint hDevice, IntPtr orgBuf, uint nReadCount, ref uint pulNumberofRead, ref String ReceiveStatus)
		{
			bool ret;
			String sData="";
			Advantech_Can.canmsg_t ReceiveMsg = new Advantech_Can.canmsg_t();
			Can_PtrAndStruct_ConvertFunc convertPtrAndStruct = new Can_PtrAndStruct_ConvertFunc();

			ReceiveMsg.data = new byte[8];
			ret = Advantech_Can.ReadFile(hDevice, orgBuf, nReadCount, ref pulNumberofRead, 0);
			if (ret)
			{
				// Fewer frames than requested means the driver's read timeout (3000 ms from Open)
				// expired.
				if( nReadCount > pulNumberofRead)
				{
					MessageBox.Show("Receiving timeout!");
					return;
				}

				convertPtrAndStruct.CopyIntPtr_to_ManagedStructure(orgBuf, ref ReceiveMsg);

				if ( ReceiveMsg.id == INVALID_HANDLE_VALUE ) {
					MessageBox.Show("It is a incorrect package.");
					return;
				}

				// Listen-only frames are shown as hex bytes, e.g. bytes 0x01 0xA0 become "01 A0 ".
				// Otherwise the bytes are decoded as ASCII text, using ReceiveMsg.length bytes.
				if( chbxListenOnly.Checked ) {
					if( !m_bBaudrateDetected ) {
						// Invoke is used because CanRead usually runs on the monitor thread, which
						// must not touch controls directly.
						txtRealBaudrate.Invoke(new myDelegate(this.RealBaudrateDelegate));
						m_bBaudrateDetected = true;
					}
					for ( int i=0; i<ReceiveMsg.length; i++) {
						sData += ReceiveMsg.data[i].ToString("X02");
						sData += " ";
					}
					ShowRecvMessage(ReceiveMsg.id, ReceiveMsg.flags, sData);
				}
				else {
					sData = System.Text.Encoding.ASCII.GetString(ReceiveMsg.data, 0, (int)ReceiveMsg.length);
					ShowRecvMessage(ReceiveMsg.id, ReceiveMsg.flags, sData);
				}
			}
			else
			{
				MessageBox.Show("Receiving error!");
			}
		}
	
		private void ShowRecvMessage(uint id, int flag, String sData)
		{
			String strMessage="";
			myDelegate trd1 = new myDelegate(this.ListDelegate);

			// Builds "[id:kind] data", e.g. "[5:SFF] hi". RTR is tested first, so a frame with
			// both the RTR and EXT flags shows as RTR.
			strMessage = "[" + id.ToString() + ":";
			
			if ((flag & Advantech_Can.MSG_RTR) > 0) {          
				strMessage += "RTR";
			}
			else if ((flag & Advantech_Can.MSG_EXT) > 0) {     
				strMessage += "EFF";
			} 
			else {                                                   
				strMessage += "SFF";
			}
			strMessage += "] ";
			strMessage += sData;

			// The message is passed through the m_StrMessage field rather than a delegate argument;
			// this relies on Invoke blocking until ListDelegate has run on the UI thread.
			m_StrMessage = strMessage;
			listBoxRecv.Invoke(trd1);

		}

		private void WaitEvent(uint hDevice, ref string ReceiveStatus)
		{
			Advantech_Can.COMSTAT cs = new Advantech_Can.COMSTAT();
			uint ulNumberofRead = 1;
			uint NumberofRead = 0;
			int EvtMask=0;
			int ErMask=0;
			myDelegate trd1 = new myDelegate(this.ListDelegate);
			IntPtr orgbuf = IntPtr.Zero;
			// Each wait allocates and frees its own 22-byte read buffer, separate from the one
			// ReceiveThreadMethod uses.
			orgbuf = CoreDll.LocalAlloc( 64, 22 );

			// Blocks until the driver reports one of the events enabled by SetCommMask in
			// btnOpen_Click.
			if ( Advantech_Can.WaitCommEvent(hDevice, ref EvtMask, 0) )
			{
				if ((EvtMask & Advantech_Can.CAN_EVENT_RXAVAIL) != 0)
				{
					// The status is cleared before a read, so error text appended below belongs
					// only to this event.
					ReceiveStatus = "";
					CanRead(hDevice, orgbuf, ulNumberofRead, ref NumberofRead, ref ReceiveStatus);
				}
				if ((EvtMask & Advantech_Can.CAN_EVENT_STATUSCHANGE) != 0)
				{
					// ClearCommError returns the error bits in ErMask. Several bits can be set at
					// once, and their messages are concatenated in order.
					if ( Advantech_Can.ClearCommError(hDevice, 
						ref ErMask, 
						ref cs) )
					{
						if ((ErMask & Advantech_Can.CAN_ERROR_MESSAGE_LOST) != 0)
						{
							ReceiveStatus = ReceiveStatus + "Receive buffer overflow!";	
						}
						if ((ErMask & Advantech_Can.CAN_ERROR_DATA_LOST) != 0)
						{
							ReceiveStatus = ReceiveStatus + "CAN controller message overflow error!";
						}
						if (( ErMask & Advantech_Can.CAN_ERROR_BUS_OFF) != 0)
						{
							ReceiveStatus = ReceiveStatus + "CAN Controller Bus Off!";
						}
						if ((ErMask & Advantech_Can.CAN_ERROR_BUS_PASSIVE) != 0)
						{
							ReceiveStatus = ReceiveStatus + "CAN Controller in error passive!";
						}

						Advantech_Can.CanStatusPar_t CanStatus = new Advantech_Can.CanStatusPar_t();
						// After a status change, the raw controller status and error code are also
						// listed in hexadecimal in the receive list.
						if( GetStatus(hDevice, ref CanStatus) == SUCCESS)
						{
							m_StrMessage = "CAN: Status=0x" + CanStatus.status.ToString ("X") + "ECC=0x" + CanStatus.error_code.ToString ("X");
							listBoxRecv.Invoke(trd1);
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
			CoreDll.LocalFree( orgbuf );
		}

		private void MonitorEventProc()
		{
			string ReceiveStatus="";
			myDelegate trd2 = new myDelegate(this.ErrorDelegate);			
			
			// Set before the loop so CloseCanPort sees the thread as running for as long as it may
			// still use the handle.
			m_EventThreadStart = true;			
			try
			{
				while( hDevice != INVALID_HANDLE_VALUE )
				{
					ReceiveStatus="";
					WaitEvent(hDevice, ref ReceiveStatus);
					// Each pass writes its status, even an empty one, so the error box always
					// shows the outcome of the latest event.
					m_StrError = ReceiveStatus;
					txtError.Invoke(trd2);
				}
			}
			catch
			{
			}
			m_EventThreadStart = false;
		}

		private void OnCheckListenOnly()
		{
			bool bIsSuccess;
			IntPtr parlistptr = IntPtr.Zero;
			Advantech_Can.Command_par parlist = new Advantech_Can.Command_par();
			Can_PtrAndStruct_ConvertFunc convertPtrAndStruct = new Can_PtrAndStruct_ConvertFunc();

			// The checkbox can change while no port is open, as when CloseCanPort unchecks it;
			// nothing is sent then.
			if( hDevice == INVALID_HANDLE_VALUE )  {
				return;
			}
			parlistptr = CoreDll.LocalAlloc( 64, 24 );
			parlist.target = Advantech_Can.CAN_TARGET_LISTENONLY;
			if( chbxListenOnly.Checked ) {
				// 1 turns listen-only on and 0 turns it off, so the driver follows the checkbox
				// state.
				parlist.val1 = 1;
			} else {
				parlist.val1 = 0;
			}
			convertPtrAndStruct.CopyCommandStructure_to_IntPtr( parlistptr, ref parlist );

			bIsSuccess = Advantech_Can.DeviceIoControl( hDevice,
				Advantech_Can.IOCTL_CAN_SET_PARAMETER,
				parlistptr,
				24,
				IntPtr.Zero,
				0,
				IntPtr.Zero,
				0);

			CoreDll.LocalFree( parlistptr );

			if( !bIsSuccess ) {
					MessageBox.Show("Failed to set listen only mode!");
			}

			// Sending is disabled whenever listen-only is checked, even if the driver call failed.
			panelSend.Enabled = !chbxListenOnly.Checked;
		}

		private void chbxListenOnly_CheckStateChanged(object sender, System.EventArgs e)
		{
			OnCheckListenOnly();			
		}
	}
}
