/*
 * Runs a form that watches and drives a serial-connected device at one address through a port
 * shared with the caller. A 500 ms timer polls the device with a status query, takes the four hex
 * digits after '!' in the reply, and lights four output lamps and four input lamps from them.
 * Clicking a DO button sends a command that inverts the state its lamp shows, then polls again so
 * the lamps follow the device. Each exchange drains pending received data before sending, so the
 * next read is the reply to that command. On closing, polling stops, an "OL" command is sent, and
 * two delete commands are typed one character at a time with each echo checked. All handlers run
 * on the UI thread and share the port, the address and the poll counter.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Advantech.Common;
using Advantech.Adam;

namespace Adam5510S
{
	/// <summary>
	/// The lamps are the only record of device state here; they change only when a poll reply is
	/// parsed.
	/// </summary>
	public class FormAdam4501 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnDI3;
		private System.Windows.Forms.TextBox edt_DESC;
		private Advantech.Graph.AdamLight adamLightDI3;
		private Advantech.Graph.AdamLight adamLightDI2;
		private System.Windows.Forms.Button btnDI2;
		private Advantech.Graph.AdamLight adamLightDI1;
		private System.Windows.Forms.Button btnDI1;
		private Advantech.Graph.AdamLight adamLightDI0;
		private System.Windows.Forms.Button btnDI0;
		private System.Windows.Forms.Button btnDO2;
		private Advantech.Graph.AdamLight adamLightDO0;
		private Advantech.Graph.AdamLight adamLightDO3;
		private Advantech.Graph.AdamLight adamLightDO2;
		private Advantech.Graph.AdamLight adamLightDO1;
		private System.Windows.Forms.Button btnDO1;
		private System.Windows.Forms.Button btnDO3;
		private System.Windows.Forms.Button btnDO0;
		private System.Windows.Forms.StatusBar m_StatusBar;
		private System.Windows.Forms.StatusBarPanel staBarPnl1;
		private System.Windows.Forms.StatusBarPanel staBarPnl2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox edtDI_Hex;
		private Advantech.Graph.AdamLight adamLightPolling;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Timer timer1;
	
		Advantech.Common.ComPort adamCom;
		/// <summary>
		/// Inserted verbatim into every command string with no check, e.g. "01" gives "$016\r".
		/// </summary>
		string  m_address;
		/// <summary>
		/// Raised once per successfully sent query and shown in the status bar.
		/// </summary>
		int     m_cntPolling;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The port is shared with the caller; this form neither opens nor closes it.
		/// </summary>
		public FormAdam4501(ref Advantech.Common.ComPort i_adamCom, string i_address)
		{
			// InitializeComponent replaces this with a Container that owns timer1, so Dispose also
			// disposes the timer.
			components = null;
			InitializeComponent();

			edt_DESC.Text = "4DI, 4DO Ethernet-based Controller";

			m_address   = i_address;
			adamCom     = i_adamCom  ;
			m_cntPolling= 0;
		}

		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer Generated Code
		/// <summary>
		/// Event wiring is limited to the four DO buttons, the timer, Load and Closing; the DI
		/// buttons get no Click handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdam4501));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.edt_DESC = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnDI2 = new System.Windows.Forms.Button();
			this.adamLightDI1 = new Advantech.Graph.AdamLight();
			this.btnDI1 = new System.Windows.Forms.Button();
			this.adamLightDI0 = new Advantech.Graph.AdamLight();
			this.btnDI0 = new System.Windows.Forms.Button();
			this.btnDO2 = new System.Windows.Forms.Button();
			this.adamLightDO0 = new Advantech.Graph.AdamLight();
			this.adamLightDO3 = new Advantech.Graph.AdamLight();
			this.adamLightDO2 = new Advantech.Graph.AdamLight();
			this.adamLightDO1 = new Advantech.Graph.AdamLight();
			this.btnDO1 = new System.Windows.Forms.Button();
			this.btnDO3 = new System.Windows.Forms.Button();
			this.btnDO0 = new System.Windows.Forms.Button();
			this.adamLightDI3 = new Advantech.Graph.AdamLight();
			this.btnDI3 = new System.Windows.Forms.Button();
			this.adamLightDI2 = new Advantech.Graph.AdamLight();
			this.label2 = new System.Windows.Forms.Label();
			this.edtDI_Hex = new System.Windows.Forms.TextBox();
			this.m_StatusBar = new System.Windows.Forms.StatusBar();
			this.staBarPnl1 = new System.Windows.Forms.StatusBarPanel();
			this.staBarPnl2 = new System.Windows.Forms.StatusBarPanel();
			this.adamLightPolling = new Advantech.Graph.AdamLight();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.groupBox1.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.staBarPnl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.staBarPnl2)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.edt_DESC);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.panel1);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.edtDI_Hex);
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(456, 136);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// edt_DESC
			// 
			this.edt_DESC.Location = new System.Drawing.Point(80, 24);
			this.edt_DESC.Name = "edt_DESC";
			this.edt_DESC.ReadOnly = true;
			this.edt_DESC.Size = new System.Drawing.Size(368, 20);
			this.edt_DESC.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 40);
			this.label1.TabIndex = 0;
			this.label1.Text = "Description :";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.SkyBlue;
			this.panel1.Controls.Add(this.btnDI2);
			this.panel1.Controls.Add(this.adamLightDI1);
			this.panel1.Controls.Add(this.btnDI1);
			this.panel1.Controls.Add(this.adamLightDI0);
			this.panel1.Controls.Add(this.btnDI0);
			this.panel1.Controls.Add(this.btnDO2);
			this.panel1.Controls.Add(this.adamLightDO0);
			this.panel1.Controls.Add(this.adamLightDO3);
			this.panel1.Controls.Add(this.adamLightDO2);
			this.panel1.Controls.Add(this.adamLightDO1);
			this.panel1.Controls.Add(this.btnDO1);
			this.panel1.Controls.Add(this.btnDO3);
			this.panel1.Controls.Add(this.btnDO0);
			this.panel1.Controls.Add(this.adamLightDI3);
			this.panel1.Controls.Add(this.btnDI3);
			this.panel1.Controls.Add(this.adamLightDI2);
			this.panel1.Location = new System.Drawing.Point(8, 56);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(352, 72);
			this.panel1.TabIndex = 14;
			// 
			// btnDI2
			// 
			this.btnDI2.BackColor = System.Drawing.SystemColors.Control;
			this.btnDI2.Location = new System.Drawing.Point(96, 40);
			this.btnDI2.Name = "btnDI2";
			this.btnDI2.Size = new System.Drawing.Size(48, 24);
			this.btnDI2.TabIndex = 0;
			this.btnDI2.Text = "DI 2";
			this.btnDI2.UseVisualStyleBackColor = false;
			// 
			// adamLightDI1
			// 
			this.adamLightDI1.BackColor = System.Drawing.Color.Transparent;
			this.adamLightDI1.LightOffColor = System.Drawing.Color.LightGray;
			this.adamLightDI1.LightOnColor = System.Drawing.Color.Yellow;
			this.adamLightDI1.Location = new System.Drawing.Point(232, 40);
			this.adamLightDI1.Name = "adamLightDI1";
			this.adamLightDI1.Registration = "";
			this.adamLightDI1.Size = new System.Drawing.Size(24, 24);
			this.adamLightDI1.Style = Advantech.Graph.LightStyle.Circle;
			this.adamLightDI1.TabIndex = 2;
			this.adamLightDI1.Value = false;
			// 
			// btnDI1
			// 
			this.btnDI1.BackColor = System.Drawing.SystemColors.Control;
			this.btnDI1.Location = new System.Drawing.Point(184, 40);
			this.btnDI1.Name = "btnDI1";
			this.btnDI1.Size = new System.Drawing.Size(48, 24);
			this.btnDI1.TabIndex = 0;
			this.btnDI1.Text = "DI 1";
			this.btnDI1.UseVisualStyleBackColor = false;
			// 
			// adamLightDI0
			// 
			this.adamLightDI0.BackColor = System.Drawing.Color.Transparent;
			this.adamLightDI0.LightOffColor = System.Drawing.Color.LightGray;
			this.adamLightDI0.LightOnColor = System.Drawing.Color.Yellow;
			this.adamLightDI0.Location = new System.Drawing.Point(320, 40);
			this.adamLightDI0.Name = "adamLightDI0";
			this.adamLightDI0.Registration = "";
			this.adamLightDI0.Size = new System.Drawing.Size(24, 24);
			this.adamLightDI0.Style = Advantech.Graph.LightStyle.Circle;
			this.adamLightDI0.TabIndex = 2;
			this.adamLightDI0.Value = false;
			// 
			// btnDI0
			// 
			this.btnDI0.BackColor = System.Drawing.SystemColors.Control;
			this.btnDI0.Location = new System.Drawing.Point(272, 40);
			this.btnDI0.Name = "btnDI0";
			this.btnDI0.Size = new System.Drawing.Size(48, 24);
			this.btnDI0.TabIndex = 0;
			this.btnDI0.Text = "DI 0";
			this.btnDI0.UseVisualStyleBackColor = false;
			// 
			// btnDO2
			// 
			this.btnDO2.BackColor = System.Drawing.SystemColors.Control;
			this.btnDO2.Location = new System.Drawing.Point(96, 8);
			this.btnDO2.Name = "btnDO2";
			this.btnDO2.Size = new System.Drawing.Size(48, 24);
			this.btnDO2.TabIndex = 0;
			this.btnDO2.Text = "DO 2";
			this.btnDO2.UseVisualStyleBackColor = false;
			this.btnDO2.Click += new System.EventHandler(this.btnDO2_Click);
			// 
			// adamLightDO0
			// 
			this.adamLightDO0.BackColor = System.Drawing.Color.Transparent;
			this.adamLightDO0.LightOffColor = System.Drawing.Color.LightGray;
			this.adamLightDO0.LightOnColor = System.Drawing.Color.Yellow;
			this.adamLightDO0.Location = new System.Drawing.Point(320, 8);
			this.adamLightDO0.Name = "adamLightDO0";
			this.adamLightDO0.Registration = "";
			this.adamLightDO0.Size = new System.Drawing.Size(24, 24);
			this.adamLightDO0.Style = Advantech.Graph.LightStyle.Circle;
			this.adamLightDO0.TabIndex = 2;
			this.adamLightDO0.Value = false;
			// 
			// adamLightDO3
			// 
			this.adamLightDO3.BackColor = System.Drawing.Color.Transparent;
			this.adamLightDO3.LightOffColor = System.Drawing.Color.LightGray;
			this.adamLightDO3.LightOnColor = System.Drawing.Color.Yellow;
			this.adamLightDO3.Location = new System.Drawing.Point(56, 8);
			this.adamLightDO3.Name = "adamLightDO3";
			this.adamLightDO3.Registration = "";
			this.adamLightDO3.Size = new System.Drawing.Size(24, 24);
			this.adamLightDO3.Style = Advantech.Graph.LightStyle.Circle;
			this.adamLightDO3.TabIndex = 2;
			this.adamLightDO3.Value = false;
			// 
			// adamLightDO2
			// 
			this.adamLightDO2.BackColor = System.Drawing.Color.Transparent;
			this.adamLightDO2.LightOffColor = System.Drawing.Color.LightGray;
			this.adamLightDO2.LightOnColor = System.Drawing.Color.Yellow;
			this.adamLightDO2.Location = new System.Drawing.Point(144, 8);
			this.adamLightDO2.Name = "adamLightDO2";
			this.adamLightDO2.Registration = "";
			this.adamLightDO2.Size = new System.Drawing.Size(24, 24);
			this.adamLightDO2.Style = Advantech.Graph.LightStyle.Circle;
			this.adamLightDO2.TabIndex = 2;
			this.adamLightDO2.Value = false;
			// 
			// adamLightDO1
			// 
			this.adamLightDO1.BackColor = System.Drawing.Color.Transparent;
			this.adamLightDO1.LightOffColor = System.Drawing.Color.LightGray;
			this.adamLightDO1.LightOnColor = System.Drawing.Color.Yellow;
			this.adamLightDO1.Location = new System.Drawing.Point(232, 8);
			this.adamLightDO1.Name = "adamLightDO1";
			this.adamLightDO1.Registration = "";
			this.adamLightDO1.Size = new System.Drawing.Size(24, 24);
			this.adamLightDO1.Style = Advantech.Graph.LightStyle.Circle;
			this.adamLightDO1.TabIndex = 2;
			this.adamLightDO1.Value = false;
			// 
			// btnDO1
			// 
			this.btnDO1.BackColor = System.Drawing.SystemColors.Control;
			this.btnDO1.Location = new System.Drawing.Point(184, 8);
			this.btnDO1.Name = "btnDO1";
			this.btnDO1.Size = new System.Drawing.Size(48, 24);
			this.btnDO1.TabIndex = 0;
			this.btnDO1.Text = "DO 1";
			this.btnDO1.UseVisualStyleBackColor = false;
			this.btnDO1.Click += new System.EventHandler(this.btnDO1_Click);
			// 
			// btnDO3
			// 
			this.btnDO3.BackColor = System.Drawing.SystemColors.Control;
			this.btnDO3.Location = new System.Drawing.Point(8, 8);
			this.btnDO3.Name = "btnDO3";
			this.btnDO3.Size = new System.Drawing.Size(48, 24);
			this.btnDO3.TabIndex = 0;
			this.btnDO3.Text = "DO 3";
			this.btnDO3.UseVisualStyleBackColor = false;
			this.btnDO3.Click += new System.EventHandler(this.btnDO3_Click);
			// 
			// btnDO0
			// 
			this.btnDO0.BackColor = System.Drawing.SystemColors.Control;
			this.btnDO0.Location = new System.Drawing.Point(272, 8);
			this.btnDO0.Name = "btnDO0";
			this.btnDO0.Size = new System.Drawing.Size(48, 24);
			this.btnDO0.TabIndex = 0;
			this.btnDO0.Text = "DO 0";
			this.btnDO0.UseVisualStyleBackColor = false;
			this.btnDO0.Click += new System.EventHandler(this.btnDO0_Click);
			// 
			// adamLightDI3
			// 
			this.adamLightDI3.BackColor = System.Drawing.Color.SkyBlue;
			this.adamLightDI3.LightOffColor = System.Drawing.Color.LightGray;
			this.adamLightDI3.LightOnColor = System.Drawing.Color.Yellow;
			this.adamLightDI3.Location = new System.Drawing.Point(56, 40);
			this.adamLightDI3.Name = "adamLightDI3";
			this.adamLightDI3.Registration = "";
			this.adamLightDI3.Size = new System.Drawing.Size(24, 24);
			this.adamLightDI3.Style = Advantech.Graph.LightStyle.Circle;
			this.adamLightDI3.TabIndex = 2;
			this.adamLightDI3.Value = false;
			// 
			// btnDI3
			// 
			this.btnDI3.BackColor = System.Drawing.SystemColors.Control;
			this.btnDI3.Location = new System.Drawing.Point(8, 40);
			this.btnDI3.Name = "btnDI3";
			this.btnDI3.Size = new System.Drawing.Size(48, 24);
			this.btnDI3.TabIndex = 0;
			this.btnDI3.Text = "DI 3";
			this.btnDI3.UseVisualStyleBackColor = false;
			// 
			// adamLightDI2
			// 
			this.adamLightDI2.BackColor = System.Drawing.Color.Transparent;
			this.adamLightDI2.LightOffColor = System.Drawing.Color.LightGray;
			this.adamLightDI2.LightOnColor = System.Drawing.Color.Yellow;
			this.adamLightDI2.Location = new System.Drawing.Point(144, 40);
			this.adamLightDI2.Name = "adamLightDI2";
			this.adamLightDI2.Registration = "";
			this.adamLightDI2.Size = new System.Drawing.Size(24, 24);
			this.adamLightDI2.Style = Advantech.Graph.LightStyle.Circle;
			this.adamLightDI2.TabIndex = 2;
			this.adamLightDI2.Value = false;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(376, 64);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 24);
			this.label2.TabIndex = 0;
			this.label2.Text = "Data [Hex]";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// edtDI_Hex
			// 
			this.edtDI_Hex.Location = new System.Drawing.Point(376, 96);
			this.edtDI_Hex.Name = "edtDI_Hex";
			this.edtDI_Hex.ReadOnly = true;
			this.edtDI_Hex.Size = new System.Drawing.Size(56, 20);
			this.edtDI_Hex.TabIndex = 1;
			// 
			// m_StatusBar
			// 
			this.m_StatusBar.Location = new System.Drawing.Point(0, 136);
			this.m_StatusBar.Name = "m_StatusBar";
			this.m_StatusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.staBarPnl1,
            this.staBarPnl2});
			this.m_StatusBar.ShowPanels = true;
			this.m_StatusBar.Size = new System.Drawing.Size(458, 32);
			this.m_StatusBar.SizingGrip = false;
			this.m_StatusBar.TabIndex = 13;
			this.m_StatusBar.Text = "statusBar1";
			// 
			// staBarPnl1
			// 
			this.staBarPnl1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.staBarPnl1.MinWidth = 100;
			this.staBarPnl1.Name = "staBarPnl1";
			this.staBarPnl1.Width = 418;
			// 
			// staBarPnl2
			// 
			this.staBarPnl2.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
			this.staBarPnl2.MinWidth = 40;
			this.staBarPnl2.Name = "staBarPnl2";
			this.staBarPnl2.Width = 40;
			// 
			// adamLightPolling
			// 
			this.adamLightPolling.BackColor = System.Drawing.SystemColors.Control;
			this.adamLightPolling.LightOffColor = System.Drawing.Color.LightGray;
			this.adamLightPolling.LightOnColor = System.Drawing.Color.Lime;
			this.adamLightPolling.Location = new System.Drawing.Point(424, 144);
			this.adamLightPolling.Name = "adamLightPolling";
			this.adamLightPolling.Registration = "";
			this.adamLightPolling.Size = new System.Drawing.Size(24, 16);
			this.adamLightPolling.Style = Advantech.Graph.LightStyle.Rectangle;
			this.adamLightPolling.TabIndex = 2;
			this.adamLightPolling.Value = false;
			// 
			// timer1
			// 
			this.timer1.Interval = 500;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// FormAdam4501
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(458, 168);
			this.Controls.Add(this.adamLightPolling);
			this.Controls.Add(this.m_StatusBar);
			this.Controls.Add(this.groupBox1);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAdam4501";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ADAM-4501 Simulation";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAdam4501_Closing);
			this.Load += new System.EventHandler(this.FormAdam4501_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.staBarPnl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.staBarPnl2)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// The timer is stopped during the blocking serial exchange so ticks cannot pile up;
			// polling resumes about 10 ms after each refresh ends.
			timer1.Enabled = false;
			RefreshDIOData();
			System.Threading.Thread.Sleep(10);
			timer1.Enabled = true;
		}

		/// <summary>
		/// Each DO button passes its own lamp and the code "1" plus its channel digit, so DO0 to
		/// DO3 send "10" to "13".
		/// </summary>
		private void btnDO0_Click(object sender, System.EventArgs e)
		{
			btnDOCh_Click( adamLightDO0, "10" );
		}

		private void btnDO1_Click(object sender, System.EventArgs e)
		{
			btnDOCh_Click( adamLightDO1, "11" );			
		}

		private void btnDO2_Click(object sender, System.EventArgs e)
		{
			btnDOCh_Click( adamLightDO2, "12" );					
		}

		private void btnDO3_Click(object sender, System.EventArgs e)
		{
			btnDOCh_Click( adamLightDO3, "13" );								
		}

		/// <summary>
		/// The device is not queried here; before the first poll every lamp is off, so the first
		/// click on any channel sends "01".
		/// </summary>
		private void btnDOCh_Click( Advantech.Graph.AdamLight adamLight, string i_strChannel)
		{
			string szRecv_Data = "";						
			string szSend_DO   = "";
				
			// The lamp shows the last polled state, so a lit lamp sends "00" (off). With address
			// "01", DO 2 off gives "#011201\r".
			if ( adamLight.Value == true )
				szSend_DO = "#" + m_address + i_strChannel + "00\r";
			else
				szSend_DO = "#" + m_address + i_strChannel + "01\r";

				// A partial send counts as failure. On success the reply to the set command is
				// drained and discarded without being checked.
				if ( adamCom.Send(szSend_DO) == szSend_DO.Length )
				{
					//=====================================
					//     Clear old one
					do {
					} while( adamCom.Recv( out szRecv_Data ) > 0 );
					//=====================================
				}
				else
				{
					staBarPnl1.Text = "Fail to send [" + szSend_DO + "] command! Fail to set DO!";
				}	

				// Polling right away lets the lamp change only if the device reports the new
				// state. A successful poll also overwrites any send-failure text set just above.
				RefreshDIOData();
		}

		/// <summary>
		/// Called from both the timer and the DO handlers; the polling lamp stays lit only for the
		/// length of this exchange.
		/// </summary>
		private void RefreshDIOData()
		{
			// Update repaints at once because the UI thread stays busy in serial I/O until the end
			// of this method.
			adamLightPolling.Value = true;
			adamLightPolling.Update();
			string szRecv_StatusLight = "";
			string szSend_GET_DIO     = "$" + m_address + "6\r";

			// Stale bytes are drained first so the next Recv reads the reply to this query.
			do 
			{	
			} while( adamCom.Recv( out szRecv_StatusLight ) > 0 );

			if ( adamCom.Send( szSend_GET_DIO ) == szSend_GET_DIO.Length )
			{
				// This counts sent queries, including those that got no valid reply.
				m_cntPolling++;
				// A reply that fails any of these checks leaves the lamps, the hex box and the
				// status text as they were, so no error is shown for it.
				if ( adamCom.Recv(out szRecv_StatusLight) > 0 && szRecv_StatusLight.IndexOf("!") != -1 && szRecv_StatusLight.Length >= szRecv_StatusLight.IndexOf("!") + 5)
				{
					// This needs at least four characters after the first '!'.
					edtDI_Hex.Text = szRecv_StatusLight.Substring(szRecv_StatusLight.IndexOf("!")+1, 4);
					ParseLight(edtDI_Hex.Text);
					// The "0X" prefix is added only after parsing, because ParseLight indexes the
					// bare four digits.
					edtDI_Hex.Text = "0X" + edtDI_Hex.Text;
					// The text is concatenated with no spaces, e.g. "Polling DIO data...12times".
					staBarPnl1.Text = "Polling DIO data..." + m_cntPolling.ToString() + "times";
				}														

			}
			else
			{
				staBarPnl1.Text = "Fail to send [" + szSend_GET_DIO + "] command!";
			}

			// The lamp is switched off on the send-failure path as well.
			adamLightPolling.Value = false;
			adamLightPolling.Update();
		}
		/// <summary>
		/// Polling starts only after the form has loaded, with the first tick about 500 ms later.
		/// </summary>
		private void FormAdam4501_Load(object sender, System.EventArgs e)
		{		
			timer1.Enabled = true;
		}


		private void FormAdam4501_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The timer stops first so a poll cannot slip its query in between the shutdown
			// commands.
			timer1.Enabled = false;
			staBarPnl1.Text = "Releasing Adam-4501 Simulation program......Please wait!";
			Cursor.Current = Cursors.WaitCursor;
			
			string szSend_RestartMCU;										
			// With address "01" this is "#01OL\r".
			szSend_RestartMCU = "#" + m_address + "OL\r";

			// The deletes are typed only after the "OL" command was fully sent and one second has
			// passed, with two seconds between the two deletes.
			if ( adamCom.Send( szSend_RestartMCU ) == szSend_RestartMCU.Length )
			{
				System.Threading.Thread.Sleep( 1000 );				
				szSend_RestartMCU = "del D:\\simu4501.exe\r";													
				// Unlike Send, this result depends on every character being echoed back, not only
				// on the byte count written.
				if ( SendAdamCommand( szSend_RestartMCU ) == true )
				{
					System.Threading.Thread.Sleep( 2000 );	
					szSend_RestartMCU = "del D:\\REID.exe\r";					
					if ( SendAdamCommand( szSend_RestartMCU ) == false )
					{
						MessageBox.Show( "Unable send command to Adam-4500!", @"Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
						// The close is never cancelled here; a failure only shows a message and
						// the form still closes.
						return;
					}
				}
				else
				{
					MessageBox.Show( "Unable send command to Adam-4500!", @"Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				// Shown only when the "OL" command was fully sent and both delete commands were
				// echoed in full.
				MessageBox.Show( "Simulation program resource release Successfully!", @"Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else			
			{
				MessageBox.Show( "Unable send command to Adam-4500!", @"Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			Cursor.Current = Cursors.Default;
		}
		/// <summary>
		/// Types a command one character at a time and checks each echo, so the result means the
		/// far end received every character in order.
		/// </summary>
		private bool SendAdamCommand(string szCommand)
		{			
			string szRecv;
			string szSend;
			int    i;
			bool   nResult;
		
			nResult    = true;	

			// Short timeouts apply only while echoing characters. The 200 values are set
			// afterwards whatever they were before.
			adamCom.SetComPortTimeout(5, 5, 0, 5, 0);			
			// Draining under the short timeouts keeps a stale byte from being taken as the echo of
			// the first character.
			do {
			} while( adamCom.Recv( out szRecv ) > 0 );
			
			// Each character is sent alone and must come back as its echo. The first mismatch or
			// missing echo stops the loop and returns false. An empty command returns true.
			for( i=0; i < szCommand.Length; i++)
			{				
				szSend = szCommand.Substring(i, 1);
				adamCom.Send( szSend );
				// The Recv count is ignored and only the string is compared, so a missing echo or
				// an echo of more than one character both fail. For "del", 'd' must come back as
				// "d".
				adamCom.Recv( out szRecv);
				if ( szSend != szRecv )
				{
					nResult = false;
					break;
				}
			}

			adamCom.SetComPortTimeout(200, 200, 0, 200, 0);
			return nResult;
		}

		/// <summary>
		/// The input must have at least four characters; the first and third digits are ignored.
		/// RefreshDIOData satisfies this by passing a four-character substring.
		/// </summary>
		private void ParseLight(string strLight)
		{
			// The reply holds four hex digits: the second is the output nibble and the fourth the
			// input nibble. For "0F05" all four DO lamps go on, and DI 0 and DI 2 go on.
			string strDO = strLight.Substring(1, 1);
			LightONOFF(strDO, adamLightDO0, adamLightDO1, adamLightDO2, adamLightDO3);

			string strDI = strLight.Substring(3, 1);
			LightONOFF(strDI, adamLightDI0, adamLightDI1, adamLightDI2, adamLightDI3);
		}

		/// <summary>
		/// Each case sets all four lamps, so a matched digit fully replaces the earlier state. For
		/// "6", adamLight2 and adamLight3 go on and the other two go off.
		/// </summary>
		private void LightONOFF(string strLight, Advantech.Graph.AdamLight adamLight1, Advantech.Graph.AdamLight adamLight2, Advantech.Graph.AdamLight adamLight3, Advantech.Graph.AdamLight adamLight4)
		{
			// Bit 0 of the digit drives adamLight1 and bit 3 drives adamLight4. Lowercase or
			// non-hex characters match no case and leave the lamps as they were.
			switch(strLight)
			{
				case "0":
						adamLight1.Value = false;
						adamLight2.Value = false;
						adamLight3.Value = false;
						adamLight4.Value = false;
						break;
				case "1":
						adamLight1.Value = true;
						adamLight2.Value = false;
						adamLight3.Value = false;
						adamLight4.Value = false;
						break;
				case "2":
						adamLight1.Value = false;
						adamLight2.Value = true;
						adamLight3.Value = false;
						adamLight4.Value = false;
						break;
				case "3":
						adamLight1.Value = true;				
						adamLight2.Value = true;
						adamLight3.Value = false;
						adamLight4.Value = false;
						break;
				case "4":
						adamLight1.Value = false;				
						adamLight2.Value = false;
						adamLight3.Value = true;
						adamLight4.Value = false;
						break;
				case "5":
						adamLight1.Value = true;				
						adamLight2.Value = false;
						adamLight3.Value = true;
						adamLight4.Value = false;
						break;
				case "6":
						adamLight1.Value = false;				
						adamLight2.Value = true;
						adamLight3.Value = true;
						adamLight4.Value = false;
						break;
				case "7":
						adamLight1.Value = true;				
						adamLight2.Value = true;
						adamLight3.Value = true;
						adamLight4.Value = false;
						break;
				case "8":
						adamLight1.Value = false;				
						adamLight2.Value = false;
						adamLight3.Value = false;
						adamLight4.Value = true;
						break;
				case "9":
						adamLight1.Value = true;				
						adamLight2.Value = false;
						adamLight3.Value = false;
						adamLight4.Value = true;
						break;
				case "A":
						adamLight1.Value = false;				
						adamLight2.Value = true;
						adamLight3.Value = false;
						adamLight4.Value = true;
						break;
				case "B":
						adamLight1.Value = true;				
						adamLight2.Value = true;
						adamLight3.Value = false;
						adamLight4.Value = true;
						break;
				case "C":
						adamLight1.Value = false;				
						adamLight2.Value = false;
						adamLight3.Value = true;
						adamLight4.Value = true;
						break;
				case "D":
						adamLight1.Value = true;				
						adamLight2.Value = false;
						adamLight3.Value = true;
						adamLight4.Value = true;
						break;
				case "E":
						adamLight1.Value = false;				
						adamLight2.Value = true;
						adamLight3.Value = true;
						adamLight4.Value = true;
						break;
				case "F":
						adamLight1.Value = true;				
						adamLight2.Value = true;
						adamLight3.Value = true;
						adamLight4.Value = true;
						break;
			}
		}
	}
}
