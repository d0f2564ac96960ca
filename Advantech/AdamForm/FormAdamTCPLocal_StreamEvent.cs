/*
 * Reads and writes a device's data-streaming and event-trigger settings in a borderless Windows
 * Forms panel, using the socket's Configuration() calls. The host hands over the status bar,
 * device list, device index and socket through SetReference, then calls RefreshStreamEvent to fill
 * eight host rows, the sending interval and the slot masks. Switching tabs or event types re-reads
 * parts of that state from the device. The Apply buttons check the fields and write them back,
 * reporting the outcome in a message box. Failed reads append a note to the shared status bar and
 * do not stop the refresh, and key-press filters limit what each text box accepts.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using Advantech.Adam;

namespace Advantech.AdamForm
{
	/// <summary>
	/// Summary description for FormAdamTCPLocal_StreamEvent.
	/// </summary>
	public class FormAdamTCPLocal_StreamEvent : System.Windows.Forms.Form
	{
		#region // Constructor -----------------------
		/// <summary>
		/// Only builds the controls; adamList, adamUDP and the status bar stay null until
		/// SetReference runs, so no refresh or handler that touches the device may run before that.
		/// </summary>
		public FormAdamTCPLocal_StreamEvent()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_UTC = new UtClass();
		}
		#endregion
		#region // Dispose -----------------------
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing);
		}
		#endregion
		#region // Local variable -----------------------
		private System.Windows.Forms.Panel panelStream;
		private System.Windows.Forms.Button btnApplyIP7;
		private System.Windows.Forms.TextBox txtIP7;
		private System.Windows.Forms.CheckBox chkboxIP7;
		private System.Windows.Forms.Button btnApplyIP6;
		private System.Windows.Forms.TextBox txtIP6;
		private System.Windows.Forms.CheckBox chkboxIP6;
		private System.Windows.Forms.Button btnApplyIP5;
		private System.Windows.Forms.TextBox txtIP5;
		private System.Windows.Forms.CheckBox chkboxIP5;
		private System.Windows.Forms.Button btnApplyIP4;
		private System.Windows.Forms.TextBox txtIP4;
		private System.Windows.Forms.CheckBox chkboxIP4;
		private System.Windows.Forms.Button btnApplyIP3;
		private System.Windows.Forms.TextBox txtIP3;
		private System.Windows.Forms.CheckBox chkboxIP3;
		private System.Windows.Forms.Button btnApplyIP2;
		private System.Windows.Forms.TextBox txtIP2;
		private System.Windows.Forms.CheckBox chkboxIP2;
		private System.Windows.Forms.Button btnApplyIP1;
		private System.Windows.Forms.TextBox txtIP1;
		private System.Windows.Forms.CheckBox chkboxIP1;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Button btnApplyIP0;
		private System.Windows.Forms.TextBox txtIP0;
		private System.Windows.Forms.CheckBox chkboxIP0;
		private System.Windows.Forms.TabControl tabControlStream;
		private System.Windows.Forms.TabPage tabPageStream;
		private System.Windows.Forms.TextBox txtStreamMSecs;
		private System.Windows.Forms.TextBox txtStreamSecs;
		private System.Windows.Forms.TextBox txtStreamMins;
		private System.Windows.Forms.TextBox txtStreamHours;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Button btnApplyStream;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.TabPage tabPageEvent;
		private System.Windows.Forms.Panel panelEventTrigger;
		private System.Windows.Forms.Button btnETMaskSetup;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.Button btnApplyEvent;
		private System.Windows.Forms.TextBox txtEventMaskS7;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.TextBox txtEventMaskS6;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.TextBox txtEventMaskS5;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.TextBox txtEventMaskS4;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.TextBox txtEventMaskS3;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.TextBox txtEventMaskS2;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.TextBox txtEventMaskS1;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.TextBox txtEventMaskS0;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.ComboBox cbxEventType;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.TreeView tcpTree;
		private System.Windows.Forms.StatusBar m_statusBarMain;
		/// <summary>
		/// Device list shared with the caller; the entry at m_iIndex is cast to AdamInformation,
		/// and its DeviceID bytes decide which panels are enabled.
		/// </summary>
		private ArrayList			adamList;
		/// <summary>
		/// Socket whose Configuration() object serves every device read and write in this form.
		/// </summary>
		private AdamSocket			adamUDP;
		/// <summary>
		/// Position in adamList of the device this form shows; set only by SetReference.
		/// </summary>
		private int					m_iIndex;
		private int					m_iTopWidth,m_iTopHeight;
		private int[]				m_iTimeout;
		private UtClass				m_UTC;
		#endregion

		#region // Initialize Windows Form ------------
		/// <summary>
		/// Lays out eight host rows on the left, spaced 40 pixels apart: a checkbox, an address box
		/// and an Apply button. On the right sits a tab control with the Data Streaming and Event
		/// Trigger pages. The slot mask boxes are ReadOnly, so their text comes from the device or
		/// from the mask setup dialog, not from typing. The order of cbxEventType's items is relied
		/// on by the index-to-event-type mapping in two handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelStream = new System.Windows.Forms.Panel();
			this.btnApplyIP7 = new System.Windows.Forms.Button();
			this.txtIP7 = new System.Windows.Forms.TextBox();
			this.chkboxIP7 = new System.Windows.Forms.CheckBox();
			this.btnApplyIP6 = new System.Windows.Forms.Button();
			this.txtIP6 = new System.Windows.Forms.TextBox();
			this.chkboxIP6 = new System.Windows.Forms.CheckBox();
			this.btnApplyIP5 = new System.Windows.Forms.Button();
			this.txtIP5 = new System.Windows.Forms.TextBox();
			this.chkboxIP5 = new System.Windows.Forms.CheckBox();
			this.btnApplyIP4 = new System.Windows.Forms.Button();
			this.txtIP4 = new System.Windows.Forms.TextBox();
			this.chkboxIP4 = new System.Windows.Forms.CheckBox();
			this.btnApplyIP3 = new System.Windows.Forms.Button();
			this.txtIP3 = new System.Windows.Forms.TextBox();
			this.chkboxIP3 = new System.Windows.Forms.CheckBox();
			this.btnApplyIP2 = new System.Windows.Forms.Button();
			this.txtIP2 = new System.Windows.Forms.TextBox();
			this.chkboxIP2 = new System.Windows.Forms.CheckBox();
			this.btnApplyIP1 = new System.Windows.Forms.Button();
			this.txtIP1 = new System.Windows.Forms.TextBox();
			this.chkboxIP1 = new System.Windows.Forms.CheckBox();
			this.label21 = new System.Windows.Forms.Label();
			this.btnApplyIP0 = new System.Windows.Forms.Button();
			this.txtIP0 = new System.Windows.Forms.TextBox();
			this.chkboxIP0 = new System.Windows.Forms.CheckBox();
			this.tabControlStream = new System.Windows.Forms.TabControl();
			this.tabPageStream = new System.Windows.Forms.TabPage();
			this.txtStreamMSecs = new System.Windows.Forms.TextBox();
			this.txtStreamSecs = new System.Windows.Forms.TextBox();
			this.txtStreamMins = new System.Windows.Forms.TextBox();
			this.txtStreamHours = new System.Windows.Forms.TextBox();
			this.label39 = new System.Windows.Forms.Label();
			this.label38 = new System.Windows.Forms.Label();
			this.label37 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.btnApplyStream = new System.Windows.Forms.Button();
			this.label23 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.tabPageEvent = new System.Windows.Forms.TabPage();
			this.panelEventTrigger = new System.Windows.Forms.Panel();
			this.btnETMaskSetup = new System.Windows.Forms.Button();
			this.label40 = new System.Windows.Forms.Label();
			this.btnApplyEvent = new System.Windows.Forms.Button();
			this.txtEventMaskS7 = new System.Windows.Forms.TextBox();
			this.label32 = new System.Windows.Forms.Label();
			this.txtEventMaskS6 = new System.Windows.Forms.TextBox();
			this.label33 = new System.Windows.Forms.Label();
			this.txtEventMaskS5 = new System.Windows.Forms.TextBox();
			this.label34 = new System.Windows.Forms.Label();
			this.txtEventMaskS4 = new System.Windows.Forms.TextBox();
			this.label35 = new System.Windows.Forms.Label();
			this.txtEventMaskS3 = new System.Windows.Forms.TextBox();
			this.label30 = new System.Windows.Forms.Label();
			this.txtEventMaskS2 = new System.Windows.Forms.TextBox();
			this.label31 = new System.Windows.Forms.Label();
			this.txtEventMaskS1 = new System.Windows.Forms.TextBox();
			this.label29 = new System.Windows.Forms.Label();
			this.txtEventMaskS0 = new System.Windows.Forms.TextBox();
			this.label28 = new System.Windows.Forms.Label();
			this.cbxEventType = new System.Windows.Forms.ComboBox();
			this.label27 = new System.Windows.Forms.Label();
			// 
			// panelStream
			// 
			this.panelStream.Controls.AddRange(new System.Windows.Forms.Control[] {
						this.btnApplyIP7,
						this.txtIP7,
						this.chkboxIP7,
						this.btnApplyIP6,
						this.txtIP6,
						this.chkboxIP6,
						this.btnApplyIP5,
						this.txtIP5,
						this.chkboxIP5,
						this.btnApplyIP4,
						this.txtIP4,
						this.chkboxIP4,
						this.btnApplyIP3,
						this.txtIP3,
						this.chkboxIP3,
						this.btnApplyIP2,
						this.txtIP2,
						this.chkboxIP2,
						this.btnApplyIP1,
						this.txtIP1,
						this.chkboxIP1,
						this.label21,
						this.btnApplyIP0,
						this.txtIP0,
						this.chkboxIP0,
						this.tabControlStream});
			this.panelStream.Size = new System.Drawing.Size(536, 376);
			// 
			// btnApplyIP7
			// 
			this.btnApplyIP7.Location = new System.Drawing.Point(176, 320);
			this.btnApplyIP7.Size = new System.Drawing.Size(56, 24);
			this.btnApplyIP7.Text = "Apply";
			this.btnApplyIP7.Click += new System.EventHandler(this.btnApplyIP7_Click);
			// 
			// txtIP7
			// 
			this.txtIP7.Location = new System.Drawing.Point(56, 320);
			this.txtIP7.Size = new System.Drawing.Size(112, 22);
			this.txtIP7.Text = "";
			this.txtIP7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress_KeyPress);
			// 
			// chkboxIP7
			// 
			this.chkboxIP7.Location = new System.Drawing.Point(8, 320);
			this.chkboxIP7.Size = new System.Drawing.Size(40, 24);
			this.chkboxIP7.Text = "7.";
			// 
			// btnApplyIP6
			// 
			this.btnApplyIP6.Location = new System.Drawing.Point(176, 280);
			this.btnApplyIP6.Size = new System.Drawing.Size(56, 24);
			this.btnApplyIP6.Text = "Apply";
			this.btnApplyIP6.Click += new System.EventHandler(this.btnApplyIP6_Click);
			// 
			// txtIP6
			// 
			this.txtIP6.Location = new System.Drawing.Point(56, 280);
			this.txtIP6.Size = new System.Drawing.Size(112, 22);
			this.txtIP6.Text = "";
			this.txtIP6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress_KeyPress);
			// 
			// chkboxIP6
			// 
			this.chkboxIP6.Location = new System.Drawing.Point(8, 280);
			this.chkboxIP6.Size = new System.Drawing.Size(40, 24);
			this.chkboxIP6.Text = "6.";
			// 
			// btnApplyIP5
			// 
			this.btnApplyIP5.Location = new System.Drawing.Point(176, 240);
			this.btnApplyIP5.Size = new System.Drawing.Size(56, 24);
			this.btnApplyIP5.Text = "Apply";
			this.btnApplyIP5.Click += new System.EventHandler(this.btnApplyIP5_Click);
			// 
			// txtIP5
			// 
			this.txtIP5.Location = new System.Drawing.Point(56, 240);
			this.txtIP5.Size = new System.Drawing.Size(112, 22);
			this.txtIP5.Text = "";
			this.txtIP5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress_KeyPress);
			// 
			// chkboxIP5
			// 
			this.chkboxIP5.Location = new System.Drawing.Point(8, 240);
			this.chkboxIP5.Size = new System.Drawing.Size(40, 24);
			this.chkboxIP5.Text = "5.";
			// 
			// btnApplyIP4
			// 
			this.btnApplyIP4.Location = new System.Drawing.Point(176, 200);
			this.btnApplyIP4.Size = new System.Drawing.Size(56, 24);
			this.btnApplyIP4.Text = "Apply";
			this.btnApplyIP4.Click += new System.EventHandler(this.btnApplyIP4_Click);
			// 
			// txtIP4
			// 
			this.txtIP4.Location = new System.Drawing.Point(56, 200);
			this.txtIP4.Size = new System.Drawing.Size(112, 22);
			this.txtIP4.Text = "";
			this.txtIP4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress_KeyPress);
			// 
			// chkboxIP4
			// 
			this.chkboxIP4.Location = new System.Drawing.Point(8, 200);
			this.chkboxIP4.Size = new System.Drawing.Size(40, 24);
			this.chkboxIP4.Text = "4.";
			// 
			// btnApplyIP3
			// 
			this.btnApplyIP3.Location = new System.Drawing.Point(176, 160);
			this.btnApplyIP3.Size = new System.Drawing.Size(56, 24);
			this.btnApplyIP3.Text = "Apply";
			this.btnApplyIP3.Click += new System.EventHandler(this.btnApplyIP3_Click);
			// 
			// txtIP3
			// 
			this.txtIP3.Location = new System.Drawing.Point(56, 160);
			this.txtIP3.Size = new System.Drawing.Size(112, 22);
			this.txtIP3.Text = "";
			this.txtIP3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress_KeyPress);
			// 
			// chkboxIP3
			// 
			this.chkboxIP3.Location = new System.Drawing.Point(8, 160);
			this.chkboxIP3.Size = new System.Drawing.Size(40, 24);
			this.chkboxIP3.Text = "3.";
			// 
			// btnApplyIP2
			// 
			this.btnApplyIP2.Location = new System.Drawing.Point(176, 120);
			this.btnApplyIP2.Size = new System.Drawing.Size(56, 24);
			this.btnApplyIP2.Text = "Apply";
			this.btnApplyIP2.Click += new System.EventHandler(this.btnApplyIP2_Click);
			// 
			// txtIP2
			// 
			this.txtIP2.Location = new System.Drawing.Point(56, 120);
			this.txtIP2.Size = new System.Drawing.Size(112, 22);
			this.txtIP2.Text = "";
			this.txtIP2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress_KeyPress);
			// 
			// chkboxIP2
			// 
			this.chkboxIP2.Location = new System.Drawing.Point(8, 120);
			this.chkboxIP2.Size = new System.Drawing.Size(40, 24);
			this.chkboxIP2.Text = "2.";
			// 
			// btnApplyIP1
			// 
			this.btnApplyIP1.Location = new System.Drawing.Point(176, 80);
			this.btnApplyIP1.Size = new System.Drawing.Size(56, 24);
			this.btnApplyIP1.Text = "Apply";
			this.btnApplyIP1.Click += new System.EventHandler(this.btnApplyIP1_Click);
			// 
			// txtIP1
			// 
			this.txtIP1.Location = new System.Drawing.Point(56, 80);
			this.txtIP1.Size = new System.Drawing.Size(112, 22);
			this.txtIP1.Text = "";
			this.txtIP1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress_KeyPress);
			// 
			// chkboxIP1
			// 
			this.chkboxIP1.Location = new System.Drawing.Point(8, 80);
			this.chkboxIP1.Size = new System.Drawing.Size(40, 24);
			this.chkboxIP1.Text = "1.";
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(8, 8);
			this.label21.Size = new System.Drawing.Size(152, 24);
			this.label21.Text = "Hosts to receive data:";
			// 
			// btnApplyIP0
			// 
			this.btnApplyIP0.Location = new System.Drawing.Point(176, 40);
			this.btnApplyIP0.Size = new System.Drawing.Size(56, 24);
			this.btnApplyIP0.Text = "Apply";
			this.btnApplyIP0.Click += new System.EventHandler(this.btnApplyIP0_Click);
			// 
			// txtIP0
			// 
			this.txtIP0.Location = new System.Drawing.Point(56, 40);
			this.txtIP0.Size = new System.Drawing.Size(112, 22);
			this.txtIP0.Text = "";
			this.txtIP0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress_KeyPress);
			// 
			// chkboxIP0
			// 
			this.chkboxIP0.Location = new System.Drawing.Point(8, 40);
			this.chkboxIP0.Size = new System.Drawing.Size(40, 24);
			this.chkboxIP0.Text = "0.";
			// 
			// tabControlStream
			// 
			this.tabControlStream.Controls.AddRange(new System.Windows.Forms.Control[] {
						this.tabPageStream,
						this.tabPageEvent});
			this.tabControlStream.Location = new System.Drawing.Point(240, 8);
			this.tabControlStream.SelectedIndex = 0;
			this.tabControlStream.Size = new System.Drawing.Size(288, 360);
			this.tabControlStream.SelectedIndexChanged += new System.EventHandler(this.tabControlStream_SelectedIndexChanged);
			// 
			// tabPageStream
			// 
			this.tabPageStream.Controls.AddRange(new System.Windows.Forms.Control[] {
						this.txtStreamMSecs,
						this.txtStreamSecs,
						this.txtStreamMins,
						this.txtStreamHours,
						this.label39,
						this.label38,
						this.label37,
						this.label36,
						this.label26,
						this.label25,
						this.label24,
						this.btnApplyStream,
						this.label23,
						this.label22});
			this.tabPageStream.Location = new System.Drawing.Point(4, 21);
			this.tabPageStream.Size = new System.Drawing.Size(280, 335);
			this.tabPageStream.Text = "Data Streaming";
			// 
			// txtStreamMSecs
			// 
			this.txtStreamMSecs.Location = new System.Drawing.Point(104, 176);
			this.txtStreamMSecs.MaxLength = 3;
			this.txtStreamMSecs.Size = new System.Drawing.Size(56, 22);
			this.txtStreamMSecs.Text = "";
			this.txtStreamMSecs.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTime_KeyPress);
			// 
			// txtStreamSecs
			// 
			this.txtStreamSecs.Location = new System.Drawing.Point(104, 136);
			this.txtStreamSecs.MaxLength = 2;
			this.txtStreamSecs.Size = new System.Drawing.Size(56, 22);
			this.txtStreamSecs.Text = "";
			this.txtStreamSecs.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTime_KeyPress);
			// 
			// txtStreamMins
			// 
			this.txtStreamMins.Location = new System.Drawing.Point(104, 96);
			this.txtStreamMins.MaxLength = 2;
			this.txtStreamMins.Size = new System.Drawing.Size(56, 22);
			this.txtStreamMins.Text = "";
			this.txtStreamMins.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTime_KeyPress);
			// 
			// txtStreamHours
			// 
			this.txtStreamHours.Location = new System.Drawing.Point(104, 56);
			this.txtStreamHours.MaxLength = 2;
			this.txtStreamHours.Size = new System.Drawing.Size(56, 22);
			this.txtStreamHours.Text = "";
			this.txtStreamHours.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTime_KeyPress);
			// 
			// label39
			// 
			this.label39.Location = new System.Drawing.Point(176, 176);
			this.label39.Size = new System.Drawing.Size(80, 24);
			this.label39.Text = "(50~999)";
			// 
			// label38
			// 
			this.label38.Location = new System.Drawing.Point(176, 136);
			this.label38.Size = new System.Drawing.Size(80, 24);
			this.label38.Text = "(0~59)";
			// 
			// label37
			// 
			this.label37.Location = new System.Drawing.Point(176, 96);
			this.label37.Size = new System.Drawing.Size(80, 24);
			this.label37.Text = "(0~59)";
			// 
			// label36
			// 
			this.label36.Location = new System.Drawing.Point(176, 56);
			this.label36.Size = new System.Drawing.Size(80, 24);
			this.label36.Text = "(0~10)";
			// 
			// label26
			// 
			this.label26.Location = new System.Drawing.Point(16, 176);
			this.label26.Size = new System.Drawing.Size(80, 24);
			this.label26.Text = "Millisecond:";
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(16, 136);
			this.label25.Size = new System.Drawing.Size(80, 24);
			this.label25.Text = "Second:";
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(16, 96);
			this.label24.Size = new System.Drawing.Size(80, 24);
			this.label24.Text = "Minutes:";
			// 
			// btnApplyStream
			// 
			this.btnApplyStream.Location = new System.Drawing.Point(80, 272);
			this.btnApplyStream.Size = new System.Drawing.Size(128, 32);
			this.btnApplyStream.Text = "Apply change";
			this.btnApplyStream.Click += new System.EventHandler(this.btnApplyStream_Click);
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(16, 56);
			this.label23.Size = new System.Drawing.Size(80, 24);
			this.label23.Text = "Hours:";
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(16, 16);
			this.label22.Size = new System.Drawing.Size(256, 24);
			this.label22.Text = "Sending Interval: (MAX=10 hours)";
			// 
			// tabPageEvent
			// 
			this.tabPageEvent.Controls.AddRange(new System.Windows.Forms.Control[] {
						this.panelEventTrigger});
			this.tabPageEvent.Location = new System.Drawing.Point(4, 21);
			this.tabPageEvent.Size = new System.Drawing.Size(280, 335);
			this.tabPageEvent.Text = "Event Trigger";
			// 
			// panelEventTrigger
			// 
			this.panelEventTrigger.Controls.AddRange(new System.Windows.Forms.Control[] {
						this.btnETMaskSetup,
						this.label40,
						this.btnApplyEvent,
						this.txtEventMaskS7,
						this.label32,
						this.txtEventMaskS6,
						this.label33,
						this.txtEventMaskS5,
						this.label34,
						this.txtEventMaskS4,
						this.label35,
						this.txtEventMaskS3,
						this.label30,
						this.txtEventMaskS2,
						this.label31,
						this.txtEventMaskS1,
						this.label29,
						this.txtEventMaskS0,
						this.label28,
						this.cbxEventType,
						this.label27});
			this.panelEventTrigger.Location = new System.Drawing.Point(8, 8);
			this.panelEventTrigger.Size = new System.Drawing.Size(264, 320);
			// 
			// btnETMaskSetup
			// 
			this.btnETMaskSetup.Location = new System.Drawing.Point(16, 264);
			this.btnETMaskSetup.Size = new System.Drawing.Size(96, 32);
			this.btnETMaskSetup.Text = "Mask setup";
			this.btnETMaskSetup.Click += new System.EventHandler(this.btnETMaskSetup_Click);
			// 
			// label40
			// 
			this.label40.Location = new System.Drawing.Point(160, 48);
			this.label40.Size = new System.Drawing.Size(96, 24);
			this.label40.Text = "(0000~FFFF)";
			// 
			// btnApplyEvent
			// 
			this.btnApplyEvent.Location = new System.Drawing.Point(160, 264);
			this.btnApplyEvent.Size = new System.Drawing.Size(96, 32);
			this.btnApplyEvent.Text = "Apply change";
			this.btnApplyEvent.Click += new System.EventHandler(this.btnApplyEvent_Click);
			// 
			// txtEventMaskS7
			// 
			this.txtEventMaskS7.Location = new System.Drawing.Point(104, 216);
			this.txtEventMaskS7.MaxLength = 4;
			this.txtEventMaskS7.ReadOnly = true;
			this.txtEventMaskS7.Size = new System.Drawing.Size(48, 22);
			this.txtEventMaskS7.Text = "";
			this.txtEventMaskS7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEventMask_KeyPress);
			// 
			// label32
			// 
			this.label32.Location = new System.Drawing.Point(8, 216);
			this.label32.Size = new System.Drawing.Size(88, 24);
			this.label32.Text = "Slot-7 Mask:";
			// 
			// txtEventMaskS6
			// 
			this.txtEventMaskS6.Location = new System.Drawing.Point(104, 192);
			this.txtEventMaskS6.MaxLength = 4;
			this.txtEventMaskS6.ReadOnly = true;
			this.txtEventMaskS6.Size = new System.Drawing.Size(48, 22);
			this.txtEventMaskS6.Text = "";
			this.txtEventMaskS6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEventMask_KeyPress);
			// 
			// label33
			// 
			this.label33.Location = new System.Drawing.Point(8, 192);
			this.label33.Size = new System.Drawing.Size(88, 24);
			this.label33.Text = "Slot-6 Mask:";
			// 
			// txtEventMaskS5
			// 
			this.txtEventMaskS5.Location = new System.Drawing.Point(104, 168);
			this.txtEventMaskS5.MaxLength = 4;
			this.txtEventMaskS5.ReadOnly = true;
			this.txtEventMaskS5.Size = new System.Drawing.Size(48, 22);
			this.txtEventMaskS5.Text = "";
			this.txtEventMaskS5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEventMask_KeyPress);
			// 
			// label34
			// 
			this.label34.Location = new System.Drawing.Point(8, 168);
			this.label34.Size = new System.Drawing.Size(88, 24);
			this.label34.Text = "Slot-5 Mask:";
			// 
			// txtEventMaskS4
			// 
			this.txtEventMaskS4.Location = new System.Drawing.Point(104, 144);
			this.txtEventMaskS4.MaxLength = 4;
			this.txtEventMaskS4.ReadOnly = true;
			this.txtEventMaskS4.Size = new System.Drawing.Size(48, 22);
			this.txtEventMaskS4.Text = "";
			this.txtEventMaskS4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEventMask_KeyPress);
			// 
			// label35
			// 
			this.label35.Location = new System.Drawing.Point(8, 144);
			this.label35.Size = new System.Drawing.Size(88, 24);
			this.label35.Text = "Slot-4 Mask:";
			// 
			// txtEventMaskS3
			// 
			this.txtEventMaskS3.Location = new System.Drawing.Point(104, 120);
			this.txtEventMaskS3.MaxLength = 4;
			this.txtEventMaskS3.ReadOnly = true;
			this.txtEventMaskS3.Size = new System.Drawing.Size(48, 22);
			this.txtEventMaskS3.Text = "";
			this.txtEventMaskS3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEventMask_KeyPress);
			// 
			// label30
			// 
			this.label30.Location = new System.Drawing.Point(8, 120);
			this.label30.Size = new System.Drawing.Size(88, 24);
			this.label30.Text = "Slot-3 Mask:";
			// 
			// txtEventMaskS2
			// 
			this.txtEventMaskS2.Location = new System.Drawing.Point(104, 96);
			this.txtEventMaskS2.MaxLength = 4;
			this.txtEventMaskS2.ReadOnly = true;
			this.txtEventMaskS2.Size = new System.Drawing.Size(48, 22);
			this.txtEventMaskS2.Text = "";
			this.txtEventMaskS2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEventMask_KeyPress);
			// 
			// label31
			// 
			this.label31.Location = new System.Drawing.Point(8, 96);
			this.label31.Size = new System.Drawing.Size(88, 24);
			this.label31.Text = "Slot-2 Mask:";
			// 
			// txtEventMaskS1
			// 
			this.txtEventMaskS1.Location = new System.Drawing.Point(104, 72);
			this.txtEventMaskS1.MaxLength = 4;
			this.txtEventMaskS1.ReadOnly = true;
			this.txtEventMaskS1.Size = new System.Drawing.Size(48, 22);
			this.txtEventMaskS1.Text = "";
			this.txtEventMaskS1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEventMask_KeyPress);
			// 
			// label29
			// 
			this.label29.Location = new System.Drawing.Point(8, 72);
			this.label29.Size = new System.Drawing.Size(88, 24);
			this.label29.Text = "Slot-1 Mask:";
			// 
			// txtEventMaskS0
			// 
			this.txtEventMaskS0.Location = new System.Drawing.Point(104, 48);
			this.txtEventMaskS0.MaxLength = 4;
			this.txtEventMaskS0.ReadOnly = true;
			this.txtEventMaskS0.Size = new System.Drawing.Size(48, 22);
			this.txtEventMaskS0.Text = "";
			this.txtEventMaskS0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEventMask_KeyPress);
			// 
			// label28
			// 
			this.label28.Location = new System.Drawing.Point(8, 48);
			this.label28.Size = new System.Drawing.Size(88, 24);
			this.label28.Text = "Slot-0 Mask:";
			// 
			// cbxEventType
			// 
			this.cbxEventType.Items.AddRange(new object[] {
						"DIO (0->1)",
						"DIO (1->0)",
						"Alarm (0->1)",
						"Alarm (1->0)"});
			this.cbxEventType.Location = new System.Drawing.Point(104, 8);
			this.cbxEventType.Size = new System.Drawing.Size(152, 20);
			this.cbxEventType.SelectedIndexChanged += new System.EventHandler(this.cbxEventType_SelectedIndexChanged);
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(8, 8);
			this.label27.Size = new System.Drawing.Size(88, 24);
			this.label27.Text = "Event type:";
			// 
			// FormAdamTCPLocal_StreamEvent
			// 
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.ClientSize = new System.Drawing.Size(544, 388);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
						this.panelStream});
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Text = "FormAdamTCPLocal_StreamEvent";
			this.Load += new System.EventHandler(this.FormAdamTCPLocal_StreamEvent_Load);

		}
		/// <summary>
		/// Left empty; the fields are filled by RefreshStreamEvent once the host has called
		/// SetReference.
		/// </summary>
		private void FormAdamTCPLocal_StreamEvent_Load(object sender, System.EventArgs e)
		{

		}
		#endregion
		/// <summary>
		/// Must be called before RefreshStreamEvent or any handler, since they read
		/// adamList[m_iIndex] and adamUDP set here.
		/// </summary>
		public void SetReference(ref StatusBar statusBarMain,
								ref TreeView tree,
								int i_iIndex,
								ref ArrayList adamList,
								ref AdamSocket adamUDP,
								int[] i_iTimeout,
								int i_ParentWidth,
								int i_ParentHeight)
		{
			// The list, socket, tree and status bar are reference types, so the form shares the
			// caller's objects; later changes to them are seen here without calling again.
			m_statusBarMain = statusBarMain;
			tcpTree			= tree;
			this.adamList	= adamList;
			this.adamUDP	= adamUDP;
			m_iTimeout		= i_iTimeout;
			m_iIndex		= i_iIndex;
			m_iTopWidth		= i_ParentWidth;
			m_iTopHeight	= i_ParentHeight;
		}
		#region // Update Stream Host list
		/* Update the Hosts information in Stream Panel */
		private void UpdateStreamIPCheckbox( bool bEnabled )
		{
			// Only the checkboxes are toggled; the address boxes and Apply buttons stay enabled on
			// either tab.
			chkboxIP0.Enabled = bEnabled;
			chkboxIP1.Enabled = bEnabled;
			chkboxIP2.Enabled = bEnabled;
			chkboxIP3.Enabled = bEnabled;
			chkboxIP4.Enabled = bEnabled;
			chkboxIP5.Enabled = bEnabled;
			chkboxIP6.Enabled = bEnabled;
			chkboxIP7.Enabled = bEnabled;
		}
		private void UpdateStreamIP(int i_iIndex, bool i_bMask, string i_szIP)
		{
			// An index outside 0..7 matches no branch, and the call then changes nothing.
			if( i_iIndex == 0 )
			{
				chkboxIP0.Checked = i_bMask;
				txtIP0.Text = i_szIP;
			}
			else if( i_iIndex == 1 )
			{
				chkboxIP1.Checked = i_bMask;
				txtIP1.Text = i_szIP;
			}
			else if( i_iIndex == 2 )
			{
				chkboxIP2.Checked = i_bMask;
				txtIP2.Text = i_szIP;
			}
			else if( i_iIndex == 3 )
			{
				chkboxIP3.Checked = i_bMask;
				txtIP3.Text = i_szIP;
			}
			else if( i_iIndex == 4 )
			{
				chkboxIP4.Checked = i_bMask;
				txtIP4.Text = i_szIP;
			}
			else if( i_iIndex == 5 )
			{
				chkboxIP5.Checked = i_bMask;
				txtIP5.Text = i_szIP;
			}
			else if( i_iIndex == 6 )
			{
				chkboxIP6.Checked = i_bMask;
				txtIP6.Text = i_szIP;
			}
			else if( i_iIndex == 7 )
			{
				chkboxIP7.Checked = i_bMask;
				txtIP7.Text = i_szIP;
			}
		}
		#endregion
		/// <summary>
		/// Expects a non-negative count of milliseconds; a device value above ten hours shows an
		/// hours figure above the 0~10 label.
		/// </summary>
		private void UpdateStreamInterval(int i_iInterval)
		{
			int k;

			k = i_iInterval;
			// Splits a millisecond total into h/min/s/ms fields, the inverse of the sum in
			// btnApplyStream_Click. Example: 3723050 gives 1, 2, 3 and 50.
			txtStreamHours.Text = (k/3600000).ToString();
			// Each subtraction removes the whole units already shown, so k keeps only the
			// remainder for the next smaller unit; it works like k %= 3600000.
			k -= ((k/3600000)*3600000);
			txtStreamMins.Text = (k/60000).ToString();
			k -= ((k/60000)*60000);
			txtStreamSecs.Text = (k/1000).ToString();
			k -= ((k/1000)*1000);
			txtStreamMSecs.Text = k.ToString();
		}
		private void UpdateEventMask(string i_szEventMask)
		{
			// The mask string holds eight 4-character hex groups, slot 0 first; callers must pass
			// at least 32 characters or Substring throws. cbxEventType_SelectedIndexChanged checks
			// the length before calling.
			txtEventMaskS0.Text = i_szEventMask.Substring(0,4);
			txtEventMaskS1.Text = i_szEventMask.Substring(4,4);
			txtEventMaskS2.Text = i_szEventMask.Substring(8,4);
			txtEventMaskS3.Text = i_szEventMask.Substring(12,4);
			txtEventMaskS4.Text = i_szEventMask.Substring(16,4);
			txtEventMaskS5.Text = i_szEventMask.Substring(20,4);
			txtEventMaskS6.Text = i_szEventMask.Substring(24,4);
			txtEventMaskS7.Text = i_szEventMask.Substring(28,4);
		}
		private void ClearEventMask()
		{
			// Setting -1 can raise SelectedIndexChanged, which cbxEventType_SelectedIndexChanged
			// ignores for negative indices, so clearing does not query the device.
			cbxEventType.SelectedIndex	= -1;
			txtEventMaskS0.Text			= "";
			txtEventMaskS1.Text			= "";
			txtEventMaskS2.Text			= "";
			txtEventMaskS3.Text			= "";
			txtEventMaskS4.Text			= "";
			txtEventMaskS5.Text			= "";
			txtEventMaskS6.Text			= "";
			txtEventMaskS7.Text			= "";
		}

		/// <summary>
		/// Reloads the panel from the device in a fixed order: status reset, support check, host
		/// rows, checkbox enabling, interval, then the event panel. Each device call is tried on
		/// its own, so one failure does not skip the later sections.
		/// </summary>
		public void RefreshStreamEvent()
		{
			int		i;
			bool	bMask = false;
			string	szIP = null;
			int		iInterval = 0;

			// Resets the status text; later failures in this refresh are appended to it.
			m_statusBarMain.Text = "RefreshStreamEvent:";
			// The ArrayList indexer throws if m_iIndex is out of range, and the cast throws if the
			// entry is not an AdamInformation.
			AdamInformation myAdam = (AdamInformation)adamList[m_iIndex];
			// Device ID bytes 96,34 mark a model without streaming/event support; the whole panel
			// is disabled and nothing is queried from the device.
			if( myAdam.DeviceID[0] == 96 && myAdam.DeviceID[1] == 34 )//ADAM-4021
			{
				panelStream.Enabled = false;
				return;//don't support Event/Stream
			}
			// Turned back on here because an earlier refresh for an unsupported device may have
			// left it disabled.
			panelStream.Enabled = true;
			//-----------------------------------
			// Update Streaming host list
			//-----------------------------------
			for( i=0 ; i<8 ; i++ )
			{
				// Both reads must succeed before the row is updated; on failure the row keeps its
				// previous values and a note is appended to the status bar.
				if( adamUDP.Configuration().GetDataStreamingMask( i, out bMask ) &&
					adamUDP.Configuration().GetDataStreamingIP( i, out szIP ) )
				{
					// Puts the device's enable flag and address for slot i into row i; slots map
					// one to one to rows 0..7.
					UpdateStreamIP( i, bMask, szIP );
				}
				else
				{
					m_statusBarMain.Text+="GetDataStreamingMask()&GetDataStreamingIP() failed;";
				}
			}
			// Host checkboxes are editable only while the Data Streaming tab is shown.
			if( tabControlStream.SelectedIndex == 0 )
			{
				UpdateStreamIPCheckbox( true );
			}
			else
			{
				UpdateStreamIPCheckbox( false );
			}
			// Read whatever the host-list loop returned; a failure only adds another note to the
			// status bar.
			if( adamUDP.Configuration().GetDataStreamingInterval( out iInterval ) )
			{
				UpdateStreamInterval( iInterval );
			}
			else
			{
				m_statusBarMain.Text+="GetDataStreamingInterval() failed;";
			}
			//-----------------------------------
			// Update Event trigger mask
			//-----------------------------------
			if( myAdam.DeviceID[0] == 0x50 )
			{
				// 4050/4080
				panelEventTrigger.Enabled = true;
				// Resetting to -1 first guarantees SelectedIndexChanged fires even when index 0
				// was already selected, so the slot masks are always re-read from the device.
				cbxEventType.SelectedIndex = -1;
				cbxEventType.SelectedIndex = 0;
			}
			else
			{
				// Other devices get a disabled panel with the fields cleared so stale masks from a
				// previous device are not shown.
				panelEventTrigger.Enabled = false;
				ClearEventMask();
			}
		}
		/// <summary>
		/// Because the mask boxes are ReadOnly, typed keys do not change them; this filter only
		/// matters if that flag is cleared.
		/// </summary>
		private void txtEventMask_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Only upper-case A-F is accepted; lower-case hex letters are rejected.
			if( e.KeyChar >= '0' && e.KeyChar <= '9' )
				e.Handled = false;
			else if( e.KeyChar >= 'A' && e.KeyChar <= 'F' )
				e.Handled = false;
			else if( e.KeyChar == 8 )//backspace
				e.Handled = false;
			else
				e.Handled = true;
		}
		#region // Update Stream Hosts Information
		/* Change Host information */
		private void ChangeHostInformation( int i_iIndex, bool i_bMask, string i_szIP )
		{
			// The wait cursor covers the two blocking device writes and is reset only after the
			// result box is closed.
			Cursor.Current = Cursors.WaitCursor;
			// Mask is written before IP; if the IP write fails the mask change has already reached
			// the device.
			if( adamUDP.Configuration().SetDataStreamingMask( i_iIndex, i_bMask ) &&
				adamUDP.Configuration().SetDataStreamingIP( i_iIndex, i_szIP ) )
			{
				MessageBox.Show( "Change Host information done!", "Information");
			}
			else
			{
				MessageBox.Show( "Change Host information failed!", "Error");
			}
			Cursor.Current = Cursors.Default;
		}
		/// <summary>
		/// Each Apply button sends only its own row; the other seven rows are not written, even if
		/// edited.
		/// </summary>
		private void btnApplyIP0_Click(object sender, System.EventArgs e)
		{
			ChangeHostInformation( 0, chkboxIP0.Checked, txtIP0.Text );
		}
		private void btnApplyIP1_Click(object sender, System.EventArgs e)
		{
			ChangeHostInformation( 1, chkboxIP1.Checked, txtIP1.Text );
		}
		private void btnApplyIP2_Click(object sender, System.EventArgs e)
		{
			ChangeHostInformation( 2, chkboxIP2.Checked, txtIP2.Text );
		}
		private void btnApplyIP3_Click(object sender, System.EventArgs e)
		{
			ChangeHostInformation( 3, chkboxIP3.Checked, txtIP3.Text );
		}
		private void btnApplyIP4_Click(object sender, System.EventArgs e)
		{
			ChangeHostInformation( 4, chkboxIP4.Checked, txtIP4.Text );
		}
		private void btnApplyIP5_Click(object sender, System.EventArgs e)
		{
			ChangeHostInformation( 5, chkboxIP5.Checked, txtIP5.Text );
		}
		private void btnApplyIP6_Click(object sender, System.EventArgs e)
		{
			ChangeHostInformation( 6, chkboxIP6.Checked, txtIP6.Text );
		}
		private void btnApplyIP7_Click(object sender, System.EventArgs e)
		{
			ChangeHostInformation( 7, chkboxIP7.Checked, txtIP7.Text );
		}
		#endregion
		/// <summary>
		/// Entering the Data Streaming tab re-reads only the interval, not the host list. Leaving
		/// it re-reads the event masks for the current type, or clears them for other devices.
		/// Checkbox enabling follows the tab in both cases.
		/// </summary>
		private void tabControlStream_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int iInterval = 0;
			AdamInformation myAdam = (AdamInformation)adamList[m_iIndex];
			if( tabControlStream.SelectedIndex == 0 )
			{
				if( adamUDP.Configuration().GetDataStreamingInterval( out iInterval ) )
				{
					UpdateStreamInterval( iInterval );
				}
				else
				{
					m_statusBarMain.Text+="GetDataStreamingInterval() failed;";
				}
			}
			else
			{
				// Same device test as in RefreshStreamEvent; the two must stay in step or the tab
				// change and a full refresh would treat a device differently.
				if( myAdam.DeviceID[0] == 0x50 )
				{
					// 4050/4080
					cbxEventType.SelectedIndex = -1;
					cbxEventType.SelectedIndex = 0;
				}
				else
				{
					ClearEventMask();
				}
			}
			if( tabControlStream.SelectedIndex == 0 )
			{
				UpdateStreamIPCheckbox( true );
			}
			else
			{
				UpdateStreamIPCheckbox( false );
			}
		}
		/// <summary>
		/// Checks the four time fields in turn: none empty, all numeric, per-field upper bounds,
		/// the ten-hour cap, then the total range. Only after that does it write the interval in
		/// milliseconds. Negative values cannot be typed because txtTime_KeyPress rejects '-'.
		/// </summary>
		private void btnApplyStream_Click(object sender, System.EventArgs e)
		{
			int iH,iM,iS,iMS,iTotalms;
			// Check input value
			if( txtStreamHours.Text.Length == 0 ||
			    txtStreamMins.Text.Length == 0 ||
			    txtStreamSecs.Text.Length == 0 ||
			    txtStreamMSecs.Text.Length == 0 )
			{
				MessageBox.Show( "No value can be empty!", "Error" );
				return;
			}
			// Length checks above guarantee non-empty text and txtTime_KeyPress admits only
			// digits, yet pasted text can still be no number, which is refused here.
			if( !int.TryParse(txtStreamHours.Text, out iH) || !int.TryParse(txtStreamMins.Text, out iM) ||
			    !int.TryParse(txtStreamSecs.Text, out iS) || !int.TryParse(txtStreamMSecs.Text, out iMS) )
			{
				MessageBox.Show( "Each value must be a number!", "Error" );
				return;
			}
			// The bounds are tested in order, so only the first field out of range is reported.
			if( iH > 10 )
			{
				MessageBox.Show( "The hours must be between 0~10!", "Error" );
				return;
			}
			else if( iM > 59 )
			{
				MessageBox.Show( "The minutes must be between 0~59!", "Error" );
				return;
			}
			else if( iS > 59 )
			{
				MessageBox.Show( "The seconds must be between 0~59!", "Error" );
				return;
			}
			else if( iH == 10 && (iM>0 || iS>0 || iMS>0) )
			{
				MessageBox.Show( "The maximum interval is 10 hours!", "Error" );
				return;
			}
			else
			{
				// Cannot overflow int: the checks above cap hours at 10 and minutes and seconds at
				// 59, and MaxLength 3 caps milliseconds at 999. Example: 1 h 2 min 3 s 50 ms =
				// 3600000 + 120000 + 3000 + 50 = 3723050 ms.
				iTotalms = iH*3600000+iM*60000+iS*1000+iMS;
				// The lower bound is only enforced here, on the total, so 0 h 0 min 0 s 49 ms is
				// rejected but 0 h 0 min 1 s 0 ms passes even though the milliseconds label says
				// 50~999.
				if( iTotalms < 50 || iTotalms > 36000000 )
				{
					MessageBox.Show( "The input value has to be between 50ms ~ 10hr!", "Error" );
					return;
				}
			}
			// Reached only when every check passed; the wait cursor covers the blocking write.
			Cursor.Current = Cursors.WaitCursor;
			if( adamUDP.Configuration().SetDataStreamingInterval( iTotalms ) )
			{
				MessageBox.Show( "Change interval done!", "Information");
			}
			else
			{
				MessageBox.Show( "Change interval failed!", "Error");
			}
			Cursor.Current = Cursors.Default;
		}
		/// <summary>
		/// Reads the slot masks for the event type now selected and shows them; it runs on user
		/// choice and on the forced reset in RefreshStreamEvent and
		/// tabControlStream_SelectedIndexChanged.
		/// </summary>
		private void cbxEventType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string szMask = null;
			Adam_EventType eType;

			// Index -1 is set by ClearEventMask and by the forced reset; it must be ignored here
			// or the else branch would query ADAM_ALARM_HIGH.
			if( cbxEventType.SelectedIndex < 0 )
				return;
			// Combo order maps to event types and must stay in step with the same mapping in
			// btnApplyEvent_Click and with the item list in InitializeComponent.
			if( cbxEventType.SelectedIndex == 0 )
				eType = Adam_EventType.ADAM_LOW_SIGNAL;
			else if( cbxEventType.SelectedIndex == 1 )
				eType = Adam_EventType.ADAM_HIGH_SIGNAL;
			else if( cbxEventType.SelectedIndex == 2 )
				eType = Adam_EventType.ADAM_ALARM_LOW;
			else
				eType = Adam_EventType.ADAM_ALARM_HIGH;
			// The && short-circuits, so Length is read only after a successful read; a shorter
			// string is treated as a failure, and the boxes keep their old text.
			if( adamUDP.Configuration().GetEventTriggerMask( eType, out szMask ) &&
				szMask.Length >= 32 )
			{
				UpdateEventMask( szMask );
			}
			else
			{
				m_statusBarMain.Text+="GetEventTriggerMask() failed;";
			}
		}
		/// <summary>
		/// Only length is tested here; the hex content of each slot comes from the device, the mask
		/// setup dialog or txtEventMask_KeyPress.
		/// </summary>
		private void btnApplyEvent_Click(object sender, System.EventArgs e)
		{
			string szMask;
			Adam_EventType eType;

			// Each slot must hold exactly four hex characters so the joined string has the
			// 32-character layout UpdateEventMask reads.
			if( txtEventMaskS0.Text.Length != 4 ||
				txtEventMaskS1.Text.Length != 4 ||
				txtEventMaskS2.Text.Length != 4 ||
				txtEventMaskS3.Text.Length != 4 ||
				txtEventMaskS4.Text.Length != 4 ||
				txtEventMaskS5.Text.Length != 4 ||
				txtEventMaskS6.Text.Length != 4 ||
				txtEventMaskS7.Text.Length != 4 )
			{
				MessageBox.Show("Mask value must be 4 HEX long!","Error");
				return;
			}
			// Concatenated in slot order 0..7, matching the offsets in UpdateEventMask.
			szMask = txtEventMaskS0.Text + txtEventMaskS1.Text + txtEventMaskS2.Text + txtEventMaskS3.Text +
					 txtEventMaskS4.Text + txtEventMaskS5.Text + txtEventMaskS6.Text + txtEventMaskS7.Text;
			// A SelectedIndex of -1, from ClearEventMask, falls through to ADAM_ALARM_HIGH.
			if( cbxEventType.SelectedIndex == 0 )
				eType = Adam_EventType.ADAM_LOW_SIGNAL;
			else if( cbxEventType.SelectedIndex == 1 )
				eType = Adam_EventType.ADAM_HIGH_SIGNAL;
			else if( cbxEventType.SelectedIndex == 2 )
				eType = Adam_EventType.ADAM_ALARM_LOW;
			else
				eType = Adam_EventType.ADAM_ALARM_HIGH;
			Cursor.Current = Cursors.WaitCursor;
			// All eight slot masks for the chosen type are written in one call; a failure leaves
			// the boxes as they are and does not re-read them.
			if( adamUDP.Configuration().SetEventTriggerMask( eType, szMask ) )
			{
				MessageBox.Show( "Change Event trigger mask done!", "Information");
			}
			else
			{
				MessageBox.Show( "Change Event trigger mask failed!", "Error");
			}
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Copies the current box text, which may be empty, into an array for the dialog. The boxes
		/// are rewritten from it only on OK.
		/// </summary>
		private void btnETMaskSetup_Click(object sender, System.EventArgs e)
		{
			string[]	szMask = new string[8];
			FormETMaskSetup maskSetup;

			szMask[0] = txtEventMaskS0.Text;
			szMask[1] = txtEventMaskS1.Text;
			szMask[2] = txtEventMaskS2.Text;
			szMask[3] = txtEventMaskS3.Text;
			szMask[4] = txtEventMaskS4.Text;
			szMask[5] = txtEventMaskS5.Text;
			szMask[6] = txtEventMaskS6.Text;
			szMask[7] = txtEventMaskS7.Text;
			// The dialog receives the array by reference and edits its elements; the text boxes
			// change only if the dialog returns OK.
			maskSetup = new FormETMaskSetup( ref szMask );
			// On any result other than OK, edits the dialog made to szMask are dropped, because
			// the array is discarded when the method returns.
			if( maskSetup.ShowDialog() == DialogResult.OK )
			{
				txtEventMaskS0.Text = szMask[0];
				txtEventMaskS1.Text = szMask[1];
				txtEventMaskS2.Text = szMask[2];
				txtEventMaskS3.Text = szMask[3];
				txtEventMaskS4.Text = szMask[4];
				txtEventMaskS5.Text = szMask[5];
				txtEventMaskS6.Text = szMask[6];
				txtEventMaskS7.Text = szMask[7];
			}
		}
		/// <summary>
		/// Letters are refused, so host names cannot be typed. No length or format check happens
		/// before ChangeHostInformation sends the text.
		/// </summary>
		private void txtAddress_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Comma is accepted along with digits and dot.
			if( e.KeyChar >= '0' && e.KeyChar <= '9' )
				e.Handled = false;
			else if( e.KeyChar == 8 )//backspace
				e.Handled = false;
			else if( e.KeyChar == '.' )
				e.Handled = false;
			else if( e.KeyChar == ',' )
				e.Handled = false;
			else
				e.Handled = true;
		}
		/// <summary>
		/// Together with MaxLength (2 digits for hours, minutes and seconds, 3 for milliseconds),
		/// this keeps each field to a short run of digits, which btnApplyStream_Click then
		/// range-checks.
		/// </summary>
		private void txtTime_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if( e.KeyChar >= '0' && e.KeyChar <= '9' )
				e.Handled = false;
			else if( e.KeyChar == 8 )//backspace
				e.Handled = false;
			else
				e.Handled = true;
		}
	}
}
