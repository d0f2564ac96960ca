/*
 * Edits the access-control list of one ADAM device through the socket the host hands in. The list
 * has eight entries, each an enable checkbox plus six byte boxes, and holds IP or MAC addresses
 * depending on a mode that covers the whole list. The constructor builds the control grid, and
 * SetReference supplies the device list, index, socket and status bar. RefreshSecurity then checks
 * device support and firmware, reads the mode from entry 0 and fills every row. The mode button
 * and the per-row and all-rows Apply buttons share one password flag, write through
 * SetAccessControl_Config, and on success call RefreshSecurity so the form shows what the device
 * now holds.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Advantech.Common;
using Advantech.Adam;

namespace Advantech.AdamForm
{
	public class FormAdamTCPLocal_Security : System.Windows.Forms.Form
	{
		/// <summary>
		/// Top strip with the IP/MAC radio buttons and the Reset and Apply mode buttons.
		/// RefreshSecurity enables or disables it together with gbxSecIPMac.
		/// </summary>
		private System.Windows.Forms.Panel gbxSecMode;
		private System.Windows.Forms.Label label60;
		private System.Windows.Forms.RadioButton rbtnSecIP;
		private System.Windows.Forms.RadioButton rbtnSecMAC;
		private System.Windows.Forms.Button btnSecApplyMode;
		private System.Windows.Forms.Button btnSecReset;
		/// <summary>
		/// Holds the eight entry rows. Disabling it disables every checkbox, box and Apply button
		/// inside it.
		/// </summary>
		private System.Windows.Forms.Panel gbxSecIPMac;
		private System.Windows.Forms.Label labSec00;
		private System.Windows.Forms.Button btnSec0;
		private System.Windows.Forms.TextBox txtSec00;
		private System.Windows.Forms.CheckBox chbxSec0;
		private System.Windows.Forms.Button btnSec7;
		private System.Windows.Forms.TextBox txtSec70;
		private System.Windows.Forms.CheckBox chbxSec7;
		private System.Windows.Forms.Button btnSec6;
		private System.Windows.Forms.TextBox txtSec60;
		private System.Windows.Forms.CheckBox chbxSec6;
		private System.Windows.Forms.Button btnSec5;
		private System.Windows.Forms.TextBox txtSec50;
		private System.Windows.Forms.CheckBox chbxSec5;
		private System.Windows.Forms.Button btnSec4;
		private System.Windows.Forms.TextBox txtSec40;
		private System.Windows.Forms.CheckBox chbxSec4;
		private System.Windows.Forms.Button btnSec3;
		private System.Windows.Forms.TextBox txtSec30;
		private System.Windows.Forms.CheckBox chbxSec3;
		private System.Windows.Forms.Button btnSec2;
		private System.Windows.Forms.TextBox txtSec20;
		private System.Windows.Forms.CheckBox chbxSec2;
		private System.Windows.Forms.Button btnSec1;
		private System.Windows.Forms.TextBox txtSec10;
		private System.Windows.Forms.CheckBox chbxSec1;
		private System.Windows.Forms.TextBox txtSec61;
		private System.Windows.Forms.TextBox txtSec11;
		private System.Windows.Forms.TextBox txtSec21;
		private System.Windows.Forms.TextBox txtSec31;
		private System.Windows.Forms.TextBox txtSec41;
		private System.Windows.Forms.TextBox txtSec51;
		private System.Windows.Forms.TextBox txtSec71;
		private System.Windows.Forms.TextBox txtSec01;
		private System.Windows.Forms.TextBox txtSec02;
		private System.Windows.Forms.TextBox txtSec72;
		private System.Windows.Forms.TextBox txtSec52;
		private System.Windows.Forms.TextBox txtSec42;
		private System.Windows.Forms.TextBox txtSec32;
		private System.Windows.Forms.TextBox txtSec22;
		private System.Windows.Forms.TextBox txtSec12;
		private System.Windows.Forms.TextBox txtSec62;
		private System.Windows.Forms.TextBox txtSec63;
		private System.Windows.Forms.TextBox txtSec13;
		private System.Windows.Forms.TextBox txtSec23;
		private System.Windows.Forms.TextBox txtSec33;
		private System.Windows.Forms.TextBox txtSec43;
		private System.Windows.Forms.TextBox txtSec53;
		private System.Windows.Forms.TextBox txtSec73;
		private System.Windows.Forms.TextBox txtSec03;
		private System.Windows.Forms.Label labSec10;
		private System.Windows.Forms.Label labSec30;
		private System.Windows.Forms.Label labSec20;
		private System.Windows.Forms.Label labSec40;
		private System.Windows.Forms.Label labSec50;
		private System.Windows.Forms.Label labSec70;
		private System.Windows.Forms.Label labSec60;
		private System.Windows.Forms.Label labSec71;
		private System.Windows.Forms.Label labSec61;
		private System.Windows.Forms.Label labSec51;
		private System.Windows.Forms.Label labSec41;
		private System.Windows.Forms.Label labSec11;
		private System.Windows.Forms.Label labSec01;
		private System.Windows.Forms.Label labSec21;
		private System.Windows.Forms.Label labSec31;
		private System.Windows.Forms.Label labSec32;
		private System.Windows.Forms.Label labSec22;
		private System.Windows.Forms.Label labSec02;
		private System.Windows.Forms.Label labSec12;
		private System.Windows.Forms.Label labSec42;
		private System.Windows.Forms.Label labSec52;
		private System.Windows.Forms.Label labSec62;
		private System.Windows.Forms.Label labSec72;
		/// <summary>
		/// Holds byte boxes 4 and 5 and separators 3 and 4 of every row. Hiding it leaves four
		/// boxes and three separators per row, which is the IP layout.
		/// </summary>
		private System.Windows.Forms.Panel panelSecurityMac;
		private System.Windows.Forms.TextBox txtSec45;
		private System.Windows.Forms.Label labSec74;
		private System.Windows.Forms.Label labSec43;
		private System.Windows.Forms.TextBox txtSec25;
		private System.Windows.Forms.TextBox txtSec15;
		private System.Windows.Forms.Label labSec33;
		private System.Windows.Forms.Label labSec23;
		private System.Windows.Forms.Label labSec03;
		private System.Windows.Forms.Label labSec13;
		private System.Windows.Forms.TextBox txtSec35;
		private System.Windows.Forms.Label labSec53;
		private System.Windows.Forms.Label labSec63;
		private System.Windows.Forms.Label labSec73;
		private System.Windows.Forms.TextBox txtSec65;
		private System.Windows.Forms.Label labSec64;
		private System.Windows.Forms.Label labSec54;
		private System.Windows.Forms.Label labSec44;
		private System.Windows.Forms.Label labSec14;
		private System.Windows.Forms.Label labSec04;
		private System.Windows.Forms.Label labSec24;
		private System.Windows.Forms.Label labSec34;
		private System.Windows.Forms.TextBox txtSec05;
		private System.Windows.Forms.TextBox txtSec04;
		private System.Windows.Forms.TextBox txtSec74;
		private System.Windows.Forms.TextBox txtSec54;
		private System.Windows.Forms.TextBox txtSec44;
		private System.Windows.Forms.TextBox txtSec34;
		private System.Windows.Forms.TextBox txtSec24;
		private System.Windows.Forms.TextBox txtSec64;
		private System.Windows.Forms.TextBox txtSec55;
		private System.Windows.Forms.TextBox txtSec75;
		private System.Windows.Forms.TextBox txtSec14;
		/// <summary>
		/// Writes all eight rows in one pass through btnSecAll_Click.
		/// </summary>
		private System.Windows.Forms.Button btnSecAll;
		private System.Windows.Forms.Label label61;

		/// <summary>
		/// Shared with the host. RefreshSecurity overwrites its text at the start of each pass and
		/// then appends one note per failed step.
		/// </summary>
		private System.Windows.Forms.StatusBar m_statusBarMain;
		/// <summary>
		/// The caller's list object, so entries the host adds or replaces later are seen here. Each
		/// element read here is cast to AdamInformation.
		/// </summary>
		private System.Collections.ArrayList adamList;
		private AdamSocket adamUDP;
		/// <summary>
		/// Position of this form's device in adamList. RefreshSecurity reads the device's hardware
		/// type and ID from that element.
		/// </summary>
		private int m_iIndex;
		/// <summary>
		/// Parent size, passed on to every FormPassword dialog this form opens.
		/// </summary>
		private int m_iTopWidth, m_iTopHeight;
		private int[] m_iTimeout;	// 0: Receive; 1: Send
		private UtClass m_UTC;
		/// <summary>
		/// Indexed by entry number 0–7, matching the first index of m_txtSec and m_labSec.
		/// </summary>
		private System.Windows.Forms.CheckBox[] m_chbxSec;
		private TextBox[][] m_txtSec;
		/// <summary>
		/// Set once a password dialog reports a correct password. The mode, single-row and all-rows
		/// apply paths all check it before writing.
		/// </summary>
		public bool m_SecPwdPass;
		private Label label1;
		private System.Windows.Forms.TreeView tcpTree;
		private Label[][] m_labSec;

		/// <summary>
		/// InitializeComponent must run before SecurityAssignCtl, because the arrays copy the
		/// control references it creates and would hold nulls otherwise. The flag starts false, so
		/// the first apply of any kind prompts for the password.
		/// </summary>
		public FormAdamTCPLocal_Security()
		{
			InitializeComponent();
			m_UTC = new UtClass();
			SecurityAssignCtl();
			m_SecPwdPass = false;
		}

		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		// NOTE: 開發工具需要這個方法，請勿使用程式碼編輯器修改
		// 這個方法的內容。
		private void InitializeComponent()
		{
			this.gbxSecMode = new System.Windows.Forms.Panel();
			this.label60 = new System.Windows.Forms.Label();
			this.rbtnSecIP = new System.Windows.Forms.RadioButton();
			this.rbtnSecMAC = new System.Windows.Forms.RadioButton();
			this.btnSecApplyMode = new System.Windows.Forms.Button();
			this.btnSecReset = new System.Windows.Forms.Button();
			this.gbxSecIPMac = new System.Windows.Forms.Panel();
			this.labSec00 = new System.Windows.Forms.Label();
			this.btnSec0 = new System.Windows.Forms.Button();
			this.txtSec00 = new System.Windows.Forms.TextBox();
			this.chbxSec0 = new System.Windows.Forms.CheckBox();
			this.btnSec7 = new System.Windows.Forms.Button();
			this.txtSec70 = new System.Windows.Forms.TextBox();
			this.chbxSec7 = new System.Windows.Forms.CheckBox();
			this.btnSec6 = new System.Windows.Forms.Button();
			this.txtSec60 = new System.Windows.Forms.TextBox();
			this.chbxSec6 = new System.Windows.Forms.CheckBox();
			this.btnSec5 = new System.Windows.Forms.Button();
			this.txtSec50 = new System.Windows.Forms.TextBox();
			this.chbxSec5 = new System.Windows.Forms.CheckBox();
			this.btnSec4 = new System.Windows.Forms.Button();
			this.txtSec40 = new System.Windows.Forms.TextBox();
			this.chbxSec4 = new System.Windows.Forms.CheckBox();
			this.btnSec3 = new System.Windows.Forms.Button();
			this.txtSec30 = new System.Windows.Forms.TextBox();
			this.chbxSec3 = new System.Windows.Forms.CheckBox();
			this.btnSec2 = new System.Windows.Forms.Button();
			this.txtSec20 = new System.Windows.Forms.TextBox();
			this.chbxSec2 = new System.Windows.Forms.CheckBox();
			this.btnSec1 = new System.Windows.Forms.Button();
			this.txtSec10 = new System.Windows.Forms.TextBox();
			this.chbxSec1 = new System.Windows.Forms.CheckBox();
			this.txtSec61 = new System.Windows.Forms.TextBox();
			this.txtSec11 = new System.Windows.Forms.TextBox();
			this.txtSec21 = new System.Windows.Forms.TextBox();
			this.txtSec31 = new System.Windows.Forms.TextBox();
			this.txtSec41 = new System.Windows.Forms.TextBox();
			this.txtSec51 = new System.Windows.Forms.TextBox();
			this.txtSec71 = new System.Windows.Forms.TextBox();
			this.txtSec01 = new System.Windows.Forms.TextBox();
			this.txtSec02 = new System.Windows.Forms.TextBox();
			this.txtSec72 = new System.Windows.Forms.TextBox();
			this.txtSec52 = new System.Windows.Forms.TextBox();
			this.txtSec42 = new System.Windows.Forms.TextBox();
			this.txtSec32 = new System.Windows.Forms.TextBox();
			this.txtSec22 = new System.Windows.Forms.TextBox();
			this.txtSec12 = new System.Windows.Forms.TextBox();
			this.txtSec62 = new System.Windows.Forms.TextBox();
			this.txtSec63 = new System.Windows.Forms.TextBox();
			this.txtSec13 = new System.Windows.Forms.TextBox();
			this.txtSec23 = new System.Windows.Forms.TextBox();
			this.txtSec33 = new System.Windows.Forms.TextBox();
			this.txtSec43 = new System.Windows.Forms.TextBox();
			this.txtSec53 = new System.Windows.Forms.TextBox();
			this.txtSec73 = new System.Windows.Forms.TextBox();
			this.txtSec03 = new System.Windows.Forms.TextBox();
			this.labSec10 = new System.Windows.Forms.Label();
			this.labSec30 = new System.Windows.Forms.Label();
			this.labSec20 = new System.Windows.Forms.Label();
			this.labSec40 = new System.Windows.Forms.Label();
			this.labSec50 = new System.Windows.Forms.Label();
			this.labSec70 = new System.Windows.Forms.Label();
			this.labSec60 = new System.Windows.Forms.Label();
			this.labSec71 = new System.Windows.Forms.Label();
			this.labSec61 = new System.Windows.Forms.Label();
			this.labSec51 = new System.Windows.Forms.Label();
			this.labSec41 = new System.Windows.Forms.Label();
			this.labSec11 = new System.Windows.Forms.Label();
			this.labSec01 = new System.Windows.Forms.Label();
			this.labSec21 = new System.Windows.Forms.Label();
			this.labSec31 = new System.Windows.Forms.Label();
			this.labSec32 = new System.Windows.Forms.Label();
			this.labSec22 = new System.Windows.Forms.Label();
			this.labSec02 = new System.Windows.Forms.Label();
			this.labSec12 = new System.Windows.Forms.Label();
			this.labSec42 = new System.Windows.Forms.Label();
			this.labSec52 = new System.Windows.Forms.Label();
			this.labSec62 = new System.Windows.Forms.Label();
			this.labSec72 = new System.Windows.Forms.Label();
			this.panelSecurityMac = new System.Windows.Forms.Panel();
			this.txtSec45 = new System.Windows.Forms.TextBox();
			this.labSec74 = new System.Windows.Forms.Label();
			this.labSec43 = new System.Windows.Forms.Label();
			this.txtSec25 = new System.Windows.Forms.TextBox();
			this.txtSec15 = new System.Windows.Forms.TextBox();
			this.labSec33 = new System.Windows.Forms.Label();
			this.labSec23 = new System.Windows.Forms.Label();
			this.labSec03 = new System.Windows.Forms.Label();
			this.labSec13 = new System.Windows.Forms.Label();
			this.txtSec35 = new System.Windows.Forms.TextBox();
			this.labSec53 = new System.Windows.Forms.Label();
			this.labSec63 = new System.Windows.Forms.Label();
			this.labSec73 = new System.Windows.Forms.Label();
			this.txtSec65 = new System.Windows.Forms.TextBox();
			this.labSec64 = new System.Windows.Forms.Label();
			this.labSec54 = new System.Windows.Forms.Label();
			this.labSec44 = new System.Windows.Forms.Label();
			this.labSec14 = new System.Windows.Forms.Label();
			this.labSec04 = new System.Windows.Forms.Label();
			this.labSec24 = new System.Windows.Forms.Label();
			this.labSec34 = new System.Windows.Forms.Label();
			this.txtSec05 = new System.Windows.Forms.TextBox();
			this.txtSec04 = new System.Windows.Forms.TextBox();
			this.txtSec74 = new System.Windows.Forms.TextBox();
			this.txtSec54 = new System.Windows.Forms.TextBox();
			this.txtSec44 = new System.Windows.Forms.TextBox();
			this.txtSec34 = new System.Windows.Forms.TextBox();
			this.txtSec24 = new System.Windows.Forms.TextBox();
			this.txtSec64 = new System.Windows.Forms.TextBox();
			this.txtSec55 = new System.Windows.Forms.TextBox();
			this.txtSec75 = new System.Windows.Forms.TextBox();
			this.txtSec14 = new System.Windows.Forms.TextBox();
			this.btnSecAll = new System.Windows.Forms.Button();
			this.label61 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			// 
			// gbxSecMode
			// 
			this.gbxSecMode.BackColor = System.Drawing.SystemColors.ControlDark;
			this.gbxSecMode.Controls.Add(this.label60);
			this.gbxSecMode.Controls.Add(this.rbtnSecIP);
			this.gbxSecMode.Controls.Add(this.rbtnSecMAC);
			this.gbxSecMode.Controls.Add(this.btnSecApplyMode);
			this.gbxSecMode.Controls.Add(this.btnSecReset);
			this.gbxSecMode.Location = new System.Drawing.Point(1, 0);
			this.gbxSecMode.Size = new System.Drawing.Size(517, 50);
			// 
			// label60
			// 
			this.label60.Location = new System.Drawing.Point(5, 17);
			this.label60.Size = new System.Drawing.Size(84, 26);
			this.label60.Text = "Controlled By:";
			// 
			// rbtnSecIP
			// 
			this.rbtnSecIP.Location = new System.Drawing.Point(117, 11);
			this.rbtnSecIP.Size = new System.Drawing.Size(96, 24);
			this.rbtnSecIP.Text = "IP address";
			// 
			// rbtnSecMAC
			// 
			this.rbtnSecMAC.Location = new System.Drawing.Point(229, 11);
			this.rbtnSecMAC.Size = new System.Drawing.Size(96, 24);
			this.rbtnSecMAC.Text = "MAC address";
			// 
			// btnSecApplyMode
			// 
			this.btnSecApplyMode.Location = new System.Drawing.Point(454, 11);
			this.btnSecApplyMode.Size = new System.Drawing.Size(56, 24);
			this.btnSecApplyMode.Text = "Apply";
			this.btnSecApplyMode.Click += new System.EventHandler(this.btnSecApplyMode_Click);
			// 
			// btnSecReset
			// 
			this.btnSecReset.Location = new System.Drawing.Point(385, 11);
			this.btnSecReset.Size = new System.Drawing.Size(56, 24);
			this.btnSecReset.Text = "Reset";
			this.btnSecReset.Click += new System.EventHandler(this.btnSecReset_Click);
			// 
			// gbxSecIPMac
			// 
			this.gbxSecIPMac.BackColor = System.Drawing.SystemColors.Control;
			this.gbxSecIPMac.Controls.Add(this.label1);
			this.gbxSecIPMac.Controls.Add(this.labSec00);
			this.gbxSecIPMac.Controls.Add(this.btnSec0);
			this.gbxSecIPMac.Controls.Add(this.txtSec00);
			this.gbxSecIPMac.Controls.Add(this.chbxSec0);
			this.gbxSecIPMac.Controls.Add(this.btnSec7);
			this.gbxSecIPMac.Controls.Add(this.txtSec70);
			this.gbxSecIPMac.Controls.Add(this.chbxSec7);
			this.gbxSecIPMac.Controls.Add(this.btnSec6);
			this.gbxSecIPMac.Controls.Add(this.txtSec60);
			this.gbxSecIPMac.Controls.Add(this.chbxSec6);
			this.gbxSecIPMac.Controls.Add(this.btnSec5);
			this.gbxSecIPMac.Controls.Add(this.txtSec50);
			this.gbxSecIPMac.Controls.Add(this.chbxSec5);
			this.gbxSecIPMac.Controls.Add(this.btnSec4);
			this.gbxSecIPMac.Controls.Add(this.txtSec40);
			this.gbxSecIPMac.Controls.Add(this.chbxSec4);
			this.gbxSecIPMac.Controls.Add(this.btnSec3);
			this.gbxSecIPMac.Controls.Add(this.txtSec30);
			this.gbxSecIPMac.Controls.Add(this.chbxSec3);
			this.gbxSecIPMac.Controls.Add(this.btnSec2);
			this.gbxSecIPMac.Controls.Add(this.txtSec20);
			this.gbxSecIPMac.Controls.Add(this.chbxSec2);
			this.gbxSecIPMac.Controls.Add(this.btnSec1);
			this.gbxSecIPMac.Controls.Add(this.txtSec10);
			this.gbxSecIPMac.Controls.Add(this.chbxSec1);
			this.gbxSecIPMac.Controls.Add(this.txtSec61);
			this.gbxSecIPMac.Controls.Add(this.txtSec11);
			this.gbxSecIPMac.Controls.Add(this.txtSec21);
			this.gbxSecIPMac.Controls.Add(this.txtSec31);
			this.gbxSecIPMac.Controls.Add(this.txtSec41);
			this.gbxSecIPMac.Controls.Add(this.txtSec51);
			this.gbxSecIPMac.Controls.Add(this.txtSec71);
			this.gbxSecIPMac.Controls.Add(this.txtSec01);
			this.gbxSecIPMac.Controls.Add(this.txtSec02);
			this.gbxSecIPMac.Controls.Add(this.txtSec72);
			this.gbxSecIPMac.Controls.Add(this.txtSec52);
			this.gbxSecIPMac.Controls.Add(this.txtSec42);
			this.gbxSecIPMac.Controls.Add(this.txtSec32);
			this.gbxSecIPMac.Controls.Add(this.txtSec22);
			this.gbxSecIPMac.Controls.Add(this.txtSec12);
			this.gbxSecIPMac.Controls.Add(this.txtSec62);
			this.gbxSecIPMac.Controls.Add(this.txtSec63);
			this.gbxSecIPMac.Controls.Add(this.txtSec13);
			this.gbxSecIPMac.Controls.Add(this.txtSec23);
			this.gbxSecIPMac.Controls.Add(this.txtSec33);
			this.gbxSecIPMac.Controls.Add(this.txtSec43);
			this.gbxSecIPMac.Controls.Add(this.txtSec53);
			this.gbxSecIPMac.Controls.Add(this.txtSec73);
			this.gbxSecIPMac.Controls.Add(this.txtSec03);
			this.gbxSecIPMac.Controls.Add(this.labSec10);
			this.gbxSecIPMac.Controls.Add(this.labSec30);
			this.gbxSecIPMac.Controls.Add(this.labSec20);
			this.gbxSecIPMac.Controls.Add(this.labSec40);
			this.gbxSecIPMac.Controls.Add(this.labSec50);
			this.gbxSecIPMac.Controls.Add(this.labSec70);
			this.gbxSecIPMac.Controls.Add(this.labSec60);
			this.gbxSecIPMac.Controls.Add(this.labSec71);
			this.gbxSecIPMac.Controls.Add(this.labSec61);
			this.gbxSecIPMac.Controls.Add(this.labSec51);
			this.gbxSecIPMac.Controls.Add(this.labSec41);
			this.gbxSecIPMac.Controls.Add(this.labSec11);
			this.gbxSecIPMac.Controls.Add(this.labSec01);
			this.gbxSecIPMac.Controls.Add(this.labSec21);
			this.gbxSecIPMac.Controls.Add(this.labSec31);
			this.gbxSecIPMac.Controls.Add(this.labSec32);
			this.gbxSecIPMac.Controls.Add(this.labSec22);
			this.gbxSecIPMac.Controls.Add(this.labSec02);
			this.gbxSecIPMac.Controls.Add(this.labSec12);
			this.gbxSecIPMac.Controls.Add(this.labSec42);
			this.gbxSecIPMac.Controls.Add(this.labSec52);
			this.gbxSecIPMac.Controls.Add(this.labSec62);
			this.gbxSecIPMac.Controls.Add(this.labSec72);
			this.gbxSecIPMac.Controls.Add(this.panelSecurityMac);
			this.gbxSecIPMac.Controls.Add(this.btnSecAll);
			this.gbxSecIPMac.Controls.Add(this.label61);
			this.gbxSecIPMac.Location = new System.Drawing.Point(1, 50);
			this.gbxSecIPMac.Size = new System.Drawing.Size(517, 315);
			// 
			// labSec00
			// 
			this.labSec00.Location = new System.Drawing.Point(113, 51);
			this.labSec00.Size = new System.Drawing.Size(8, 22);
			this.labSec00.Text = "-";
			// 
			// btnSec0
			// 
			this.btnSec0.Location = new System.Drawing.Point(385, 51);
			this.btnSec0.Size = new System.Drawing.Size(56, 24);
			this.btnSec0.Text = "Apply";
			this.btnSec0.Click += new System.EventHandler(this.btnSec0_Click);
			// 
			// txtSec00
			// 
			this.txtSec00.Location = new System.Drawing.Point(73, 51);
			this.txtSec00.MaxLength = 3;
			this.txtSec00.Size = new System.Drawing.Size(40, 22);
			this.txtSec00.Text = "";
			this.txtSec00.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec00.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// chbxSec0
			// 
			this.chbxSec0.Location = new System.Drawing.Point(18, 51);
			this.chbxSec0.Size = new System.Drawing.Size(40, 24);
			this.chbxSec0.Text = "0.";
			// 
			// btnSec7
			// 
			this.btnSec7.Location = new System.Drawing.Point(385, 275);
			this.btnSec7.Size = new System.Drawing.Size(56, 24);
			this.btnSec7.Text = "Apply";
			this.btnSec7.Click += new System.EventHandler(this.btnSec7_Click);
			// 
			// txtSec70
			// 
			this.txtSec70.Location = new System.Drawing.Point(73, 275);
			this.txtSec70.MaxLength = 3;
			this.txtSec70.Size = new System.Drawing.Size(40, 22);
			this.txtSec70.Text = "";
			this.txtSec70.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec70.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// chbxSec7
			// 
			this.chbxSec7.Location = new System.Drawing.Point(18, 275);
			this.chbxSec7.Size = new System.Drawing.Size(40, 24);
			this.chbxSec7.Text = "7.";
			// 
			// btnSec6
			// 
			this.btnSec6.Location = new System.Drawing.Point(385, 243);
			this.btnSec6.Size = new System.Drawing.Size(56, 24);
			this.btnSec6.Text = "Apply";
			this.btnSec6.Click += new System.EventHandler(this.btnSec6_Click);
			// 
			// txtSec60
			// 
			this.txtSec60.Location = new System.Drawing.Point(73, 243);
			this.txtSec60.MaxLength = 3;
			this.txtSec60.Size = new System.Drawing.Size(40, 22);
			this.txtSec60.Text = "";
			this.txtSec60.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec60.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// chbxSec6
			// 
			this.chbxSec6.Location = new System.Drawing.Point(18, 243);
			this.chbxSec6.Size = new System.Drawing.Size(40, 24);
			this.chbxSec6.Text = "6.";
			// 
			// btnSec5
			// 
			this.btnSec5.Location = new System.Drawing.Point(385, 211);
			this.btnSec5.Size = new System.Drawing.Size(56, 24);
			this.btnSec5.Text = "Apply";
			this.btnSec5.Click += new System.EventHandler(this.btnSec5_Click);
			// 
			// txtSec50
			// 
			this.txtSec50.Location = new System.Drawing.Point(73, 211);
			this.txtSec50.MaxLength = 3;
			this.txtSec50.Size = new System.Drawing.Size(40, 22);
			this.txtSec50.Text = "";
			this.txtSec50.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec50.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// chbxSec5
			// 
			this.chbxSec5.Location = new System.Drawing.Point(18, 211);
			this.chbxSec5.Size = new System.Drawing.Size(40, 24);
			this.chbxSec5.Text = "5.";
			// 
			// btnSec4
			// 
			this.btnSec4.Location = new System.Drawing.Point(385, 179);
			this.btnSec4.Size = new System.Drawing.Size(56, 24);
			this.btnSec4.Text = "Apply";
			this.btnSec4.Click += new System.EventHandler(this.btnSec4_Click);
			// 
			// txtSec40
			// 
			this.txtSec40.Location = new System.Drawing.Point(73, 179);
			this.txtSec40.MaxLength = 3;
			this.txtSec40.Size = new System.Drawing.Size(40, 22);
			this.txtSec40.Text = "";
			this.txtSec40.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec40.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// chbxSec4
			// 
			this.chbxSec4.Location = new System.Drawing.Point(18, 179);
			this.chbxSec4.Size = new System.Drawing.Size(40, 24);
			this.chbxSec4.Text = "4.";
			// 
			// btnSec3
			// 
			this.btnSec3.Location = new System.Drawing.Point(385, 147);
			this.btnSec3.Size = new System.Drawing.Size(56, 24);
			this.btnSec3.Text = "Apply";
			this.btnSec3.Click += new System.EventHandler(this.btnSec3_Click);
			// 
			// txtSec30
			// 
			this.txtSec30.Location = new System.Drawing.Point(73, 147);
			this.txtSec30.MaxLength = 3;
			this.txtSec30.Size = new System.Drawing.Size(40, 22);
			this.txtSec30.Text = "";
			this.txtSec30.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec30.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// chbxSec3
			// 
			this.chbxSec3.Location = new System.Drawing.Point(18, 147);
			this.chbxSec3.Size = new System.Drawing.Size(40, 24);
			this.chbxSec3.Text = "3.";
			// 
			// btnSec2
			// 
			this.btnSec2.Location = new System.Drawing.Point(385, 115);
			this.btnSec2.Size = new System.Drawing.Size(56, 24);
			this.btnSec2.Text = "Apply";
			this.btnSec2.Click += new System.EventHandler(this.btnSec2_Click);
			// 
			// txtSec20
			// 
			this.txtSec20.Location = new System.Drawing.Point(73, 115);
			this.txtSec20.MaxLength = 3;
			this.txtSec20.Size = new System.Drawing.Size(40, 22);
			this.txtSec20.Text = "";
			this.txtSec20.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec20.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// chbxSec2
			// 
			this.chbxSec2.Location = new System.Drawing.Point(18, 115);
			this.chbxSec2.Size = new System.Drawing.Size(40, 24);
			this.chbxSec2.Text = "2.";
			// 
			// btnSec1
			// 
			this.btnSec1.Location = new System.Drawing.Point(385, 83);
			this.btnSec1.Size = new System.Drawing.Size(56, 24);
			this.btnSec1.Text = "Apply";
			this.btnSec1.Click += new System.EventHandler(this.btnSec1_Click);
			// 
			// txtSec10
			// 
			this.txtSec10.Location = new System.Drawing.Point(73, 83);
			this.txtSec10.MaxLength = 3;
			this.txtSec10.Size = new System.Drawing.Size(40, 22);
			this.txtSec10.Text = "";
			this.txtSec10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// chbxSec1
			// 
			this.chbxSec1.Location = new System.Drawing.Point(18, 83);
			this.chbxSec1.Size = new System.Drawing.Size(40, 24);
			this.chbxSec1.Text = "1.";
			// 
			// txtSec61
			// 
			this.txtSec61.Location = new System.Drawing.Point(121, 243);
			this.txtSec61.MaxLength = 3;
			this.txtSec61.Size = new System.Drawing.Size(40, 22);
			this.txtSec61.Text = "";
			this.txtSec61.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec61.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// txtSec11
			// 
			this.txtSec11.Location = new System.Drawing.Point(121, 83);
			this.txtSec11.MaxLength = 3;
			this.txtSec11.Size = new System.Drawing.Size(40, 22);
			this.txtSec11.Text = "";
			this.txtSec11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec11.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// txtSec21
			// 
			this.txtSec21.Location = new System.Drawing.Point(121, 115);
			this.txtSec21.MaxLength = 3;
			this.txtSec21.Size = new System.Drawing.Size(40, 22);
			this.txtSec21.Text = "";
			this.txtSec21.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec21.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// txtSec31
			// 
			this.txtSec31.Location = new System.Drawing.Point(121, 147);
			this.txtSec31.MaxLength = 3;
			this.txtSec31.Size = new System.Drawing.Size(40, 22);
			this.txtSec31.Text = "";
			this.txtSec31.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec31.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// txtSec41
			// 
			this.txtSec41.Location = new System.Drawing.Point(121, 179);
			this.txtSec41.MaxLength = 3;
			this.txtSec41.Size = new System.Drawing.Size(40, 22);
			this.txtSec41.Text = "";
			this.txtSec41.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec41.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// txtSec51
			// 
			this.txtSec51.Location = new System.Drawing.Point(121, 211);
			this.txtSec51.MaxLength = 3;
			this.txtSec51.Size = new System.Drawing.Size(40, 22);
			this.txtSec51.Text = "";
			this.txtSec51.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec51.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// txtSec71
			// 
			this.txtSec71.Location = new System.Drawing.Point(121, 275);
			this.txtSec71.MaxLength = 3;
			this.txtSec71.Size = new System.Drawing.Size(40, 22);
			this.txtSec71.Text = "";
			this.txtSec71.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec71.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// txtSec01
			// 
			this.txtSec01.Location = new System.Drawing.Point(121, 51);
			this.txtSec01.MaxLength = 3;
			this.txtSec01.Size = new System.Drawing.Size(40, 22);
			this.txtSec01.Text = "";
			this.txtSec01.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec01.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// txtSec02
			// 
			this.txtSec02.Location = new System.Drawing.Point(169, 51);
			this.txtSec02.MaxLength = 3;
			this.txtSec02.Size = new System.Drawing.Size(40, 22);
			this.txtSec02.Text = "";
			this.txtSec02.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec02.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// txtSec72
			// 
			this.txtSec72.Location = new System.Drawing.Point(169, 275);
			this.txtSec72.MaxLength = 3;
			this.txtSec72.Size = new System.Drawing.Size(40, 22);
			this.txtSec72.Text = "";
			this.txtSec72.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec72.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// txtSec52
			// 
			this.txtSec52.Location = new System.Drawing.Point(169, 211);
			this.txtSec52.MaxLength = 3;
			this.txtSec52.Size = new System.Drawing.Size(40, 22);
			this.txtSec52.Text = "";
			this.txtSec52.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec52.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// txtSec42
			// 
			this.txtSec42.Location = new System.Drawing.Point(169, 179);
			this.txtSec42.MaxLength = 3;
			this.txtSec42.Size = new System.Drawing.Size(40, 22);
			this.txtSec42.Text = "";
			this.txtSec42.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec42.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// txtSec32
			// 
			this.txtSec32.Location = new System.Drawing.Point(169, 147);
			this.txtSec32.MaxLength = 3;
			this.txtSec32.Size = new System.Drawing.Size(40, 22);
			this.txtSec32.Text = "";
			this.txtSec32.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec32.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// txtSec22
			// 
			this.txtSec22.Location = new System.Drawing.Point(169, 115);
			this.txtSec22.MaxLength = 3;
			this.txtSec22.Size = new System.Drawing.Size(40, 22);
			this.txtSec22.Text = "";
			this.txtSec22.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec22.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// txtSec12
			// 
			this.txtSec12.Location = new System.Drawing.Point(169, 83);
			this.txtSec12.MaxLength = 3;
			this.txtSec12.Size = new System.Drawing.Size(40, 22);
			this.txtSec12.Text = "";
			this.txtSec12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec12.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// txtSec62
			// 
			this.txtSec62.Location = new System.Drawing.Point(169, 243);
			this.txtSec62.MaxLength = 3;
			this.txtSec62.Size = new System.Drawing.Size(40, 22);
			this.txtSec62.Text = "";
			this.txtSec62.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec62.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// txtSec63
			// 
			this.txtSec63.Location = new System.Drawing.Point(217, 243);
			this.txtSec63.MaxLength = 3;
			this.txtSec63.Size = new System.Drawing.Size(40, 22);
			this.txtSec63.Text = "";
			this.txtSec63.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec63.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// txtSec13
			// 
			this.txtSec13.Location = new System.Drawing.Point(217, 83);
			this.txtSec13.MaxLength = 3;
			this.txtSec13.Size = new System.Drawing.Size(40, 22);
			this.txtSec13.Text = "";
			this.txtSec13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec13.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// txtSec23
			// 
			this.txtSec23.Location = new System.Drawing.Point(217, 115);
			this.txtSec23.MaxLength = 3;
			this.txtSec23.Size = new System.Drawing.Size(40, 22);
			this.txtSec23.Text = "";
			this.txtSec23.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec23.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// txtSec33
			// 
			this.txtSec33.Location = new System.Drawing.Point(217, 147);
			this.txtSec33.MaxLength = 3;
			this.txtSec33.Size = new System.Drawing.Size(40, 22);
			this.txtSec33.Text = "";
			this.txtSec33.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec33.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// txtSec43
			// 
			this.txtSec43.Location = new System.Drawing.Point(217, 179);
			this.txtSec43.MaxLength = 3;
			this.txtSec43.Size = new System.Drawing.Size(40, 22);
			this.txtSec43.Text = "";
			this.txtSec43.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec43.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// txtSec53
			// 
			this.txtSec53.Location = new System.Drawing.Point(217, 211);
			this.txtSec53.MaxLength = 3;
			this.txtSec53.Size = new System.Drawing.Size(40, 22);
			this.txtSec53.Text = "";
			this.txtSec53.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec53.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// txtSec73
			// 
			this.txtSec73.Location = new System.Drawing.Point(217, 275);
			this.txtSec73.MaxLength = 3;
			this.txtSec73.Size = new System.Drawing.Size(40, 22);
			this.txtSec73.Text = "";
			this.txtSec73.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec73.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// txtSec03
			// 
			this.txtSec03.Location = new System.Drawing.Point(217, 51);
			this.txtSec03.MaxLength = 3;
			this.txtSec03.Size = new System.Drawing.Size(40, 22);
			this.txtSec03.Text = "";
			this.txtSec03.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec03.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// labSec10
			// 
			this.labSec10.Location = new System.Drawing.Point(113, 83);
			this.labSec10.Size = new System.Drawing.Size(8, 22);
			this.labSec10.Text = "-";
			// 
			// labSec30
			// 
			this.labSec30.Location = new System.Drawing.Point(113, 147);
			this.labSec30.Size = new System.Drawing.Size(8, 22);
			this.labSec30.Text = "-";
			// 
			// labSec20
			// 
			this.labSec20.Location = new System.Drawing.Point(113, 115);
			this.labSec20.Size = new System.Drawing.Size(8, 22);
			this.labSec20.Text = "-";
			// 
			// labSec40
			// 
			this.labSec40.Location = new System.Drawing.Point(113, 179);
			this.labSec40.Size = new System.Drawing.Size(8, 22);
			this.labSec40.Text = "-";
			// 
			// labSec50
			// 
			this.labSec50.Location = new System.Drawing.Point(113, 211);
			this.labSec50.Size = new System.Drawing.Size(8, 22);
			this.labSec50.Text = "-";
			// 
			// labSec70
			// 
			this.labSec70.Location = new System.Drawing.Point(113, 275);
			this.labSec70.Size = new System.Drawing.Size(8, 22);
			this.labSec70.Text = "-";
			// 
			// labSec60
			// 
			this.labSec60.Location = new System.Drawing.Point(113, 243);
			this.labSec60.Size = new System.Drawing.Size(8, 22);
			this.labSec60.Text = "-";
			// 
			// labSec71
			// 
			this.labSec71.Location = new System.Drawing.Point(161, 275);
			this.labSec71.Size = new System.Drawing.Size(8, 22);
			this.labSec71.Text = "-";
			// 
			// labSec61
			// 
			this.labSec61.Location = new System.Drawing.Point(161, 243);
			this.labSec61.Size = new System.Drawing.Size(8, 22);
			this.labSec61.Text = "-";
			// 
			// labSec51
			// 
			this.labSec51.Location = new System.Drawing.Point(161, 211);
			this.labSec51.Size = new System.Drawing.Size(8, 22);
			this.labSec51.Text = "-";
			// 
			// labSec41
			// 
			this.labSec41.Location = new System.Drawing.Point(161, 179);
			this.labSec41.Size = new System.Drawing.Size(8, 22);
			this.labSec41.Text = "-";
			// 
			// labSec11
			// 
			this.labSec11.Location = new System.Drawing.Point(161, 83);
			this.labSec11.Size = new System.Drawing.Size(8, 22);
			this.labSec11.Text = "-";
			// 
			// labSec01
			// 
			this.labSec01.Location = new System.Drawing.Point(161, 51);
			this.labSec01.Size = new System.Drawing.Size(8, 22);
			this.labSec01.Text = "-";
			// 
			// labSec21
			// 
			this.labSec21.Location = new System.Drawing.Point(161, 115);
			this.labSec21.Size = new System.Drawing.Size(8, 22);
			this.labSec21.Text = "-";
			// 
			// labSec31
			// 
			this.labSec31.Location = new System.Drawing.Point(161, 147);
			this.labSec31.Size = new System.Drawing.Size(8, 22);
			this.labSec31.Text = "-";
			// 
			// labSec32
			// 
			this.labSec32.Location = new System.Drawing.Point(209, 147);
			this.labSec32.Size = new System.Drawing.Size(8, 22);
			this.labSec32.Text = "-";
			// 
			// labSec22
			// 
			this.labSec22.Location = new System.Drawing.Point(209, 115);
			this.labSec22.Size = new System.Drawing.Size(8, 22);
			this.labSec22.Text = "-";
			// 
			// labSec02
			// 
			this.labSec02.Location = new System.Drawing.Point(209, 51);
			this.labSec02.Size = new System.Drawing.Size(8, 22);
			this.labSec02.Text = "-";
			// 
			// labSec12
			// 
			this.labSec12.Location = new System.Drawing.Point(209, 83);
			this.labSec12.Size = new System.Drawing.Size(8, 22);
			this.labSec12.Text = "-";
			// 
			// labSec42
			// 
			this.labSec42.Location = new System.Drawing.Point(209, 179);
			this.labSec42.Size = new System.Drawing.Size(8, 22);
			this.labSec42.Text = "-";
			// 
			// labSec52
			// 
			this.labSec52.Location = new System.Drawing.Point(209, 211);
			this.labSec52.Size = new System.Drawing.Size(8, 22);
			this.labSec52.Text = "-";
			// 
			// labSec62
			// 
			this.labSec62.Location = new System.Drawing.Point(209, 243);
			this.labSec62.Size = new System.Drawing.Size(8, 22);
			this.labSec62.Text = "-";
			// 
			// labSec72
			// 
			this.labSec72.Location = new System.Drawing.Point(209, 275);
			this.labSec72.Size = new System.Drawing.Size(8, 22);
			this.labSec72.Text = "-";
			// 
			// panelSecurityMac
			// 
			this.panelSecurityMac.Controls.Add(this.txtSec45);
			this.panelSecurityMac.Controls.Add(this.labSec74);
			this.panelSecurityMac.Controls.Add(this.labSec43);
			this.panelSecurityMac.Controls.Add(this.txtSec25);
			this.panelSecurityMac.Controls.Add(this.txtSec15);
			this.panelSecurityMac.Controls.Add(this.labSec33);
			this.panelSecurityMac.Controls.Add(this.labSec23);
			this.panelSecurityMac.Controls.Add(this.labSec03);
			this.panelSecurityMac.Controls.Add(this.labSec13);
			this.panelSecurityMac.Controls.Add(this.txtSec35);
			this.panelSecurityMac.Controls.Add(this.labSec53);
			this.panelSecurityMac.Controls.Add(this.labSec63);
			this.panelSecurityMac.Controls.Add(this.labSec73);
			this.panelSecurityMac.Controls.Add(this.txtSec65);
			this.panelSecurityMac.Controls.Add(this.labSec64);
			this.panelSecurityMac.Controls.Add(this.labSec54);
			this.panelSecurityMac.Controls.Add(this.labSec44);
			this.panelSecurityMac.Controls.Add(this.labSec14);
			this.panelSecurityMac.Controls.Add(this.labSec04);
			this.panelSecurityMac.Controls.Add(this.labSec24);
			this.panelSecurityMac.Controls.Add(this.labSec34);
			this.panelSecurityMac.Controls.Add(this.txtSec05);
			this.panelSecurityMac.Controls.Add(this.txtSec04);
			this.panelSecurityMac.Controls.Add(this.txtSec74);
			this.panelSecurityMac.Controls.Add(this.txtSec54);
			this.panelSecurityMac.Controls.Add(this.txtSec44);
			this.panelSecurityMac.Controls.Add(this.txtSec34);
			this.panelSecurityMac.Controls.Add(this.txtSec24);
			this.panelSecurityMac.Controls.Add(this.txtSec64);
			this.panelSecurityMac.Controls.Add(this.txtSec55);
			this.panelSecurityMac.Controls.Add(this.txtSec75);
			this.panelSecurityMac.Controls.Add(this.txtSec14);
			this.panelSecurityMac.Location = new System.Drawing.Point(249, 43);
			this.panelSecurityMac.Size = new System.Drawing.Size(120, 264);
			// 
			// txtSec45
			// 
			this.txtSec45.Location = new System.Drawing.Point(64, 136);
			this.txtSec45.MaxLength = 3;
			this.txtSec45.Size = new System.Drawing.Size(40, 22);
			this.txtSec45.Text = "";
			this.txtSec45.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec45.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// labSec74
			// 
			this.labSec74.Location = new System.Drawing.Point(56, 232);
			this.labSec74.Size = new System.Drawing.Size(8, 22);
			this.labSec74.Text = "-";
			// 
			// labSec43
			// 
			this.labSec43.Location = new System.Drawing.Point(8, 136);
			this.labSec43.Size = new System.Drawing.Size(8, 22);
			this.labSec43.Text = "-";
			// 
			// txtSec25
			// 
			this.txtSec25.Location = new System.Drawing.Point(64, 72);
			this.txtSec25.MaxLength = 3;
			this.txtSec25.Size = new System.Drawing.Size(40, 22);
			this.txtSec25.Text = "";
			this.txtSec25.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec25.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// txtSec15
			// 
			this.txtSec15.Location = new System.Drawing.Point(64, 40);
			this.txtSec15.MaxLength = 3;
			this.txtSec15.Size = new System.Drawing.Size(40, 22);
			this.txtSec15.Text = "";
			this.txtSec15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec15.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// labSec33
			// 
			this.labSec33.Location = new System.Drawing.Point(8, 104);
			this.labSec33.Size = new System.Drawing.Size(8, 22);
			this.labSec33.Text = "-";
			// 
			// labSec23
			// 
			this.labSec23.Location = new System.Drawing.Point(8, 72);
			this.labSec23.Size = new System.Drawing.Size(8, 22);
			this.labSec23.Text = "-";
			// 
			// labSec03
			// 
			this.labSec03.Location = new System.Drawing.Point(8, 8);
			this.labSec03.Size = new System.Drawing.Size(8, 22);
			this.labSec03.Text = "-";
			// 
			// labSec13
			// 
			this.labSec13.Location = new System.Drawing.Point(8, 40);
			this.labSec13.Size = new System.Drawing.Size(8, 22);
			this.labSec13.Text = "-";
			// 
			// txtSec35
			// 
			this.txtSec35.Location = new System.Drawing.Point(64, 104);
			this.txtSec35.MaxLength = 3;
			this.txtSec35.Size = new System.Drawing.Size(40, 22);
			this.txtSec35.Text = "";
			this.txtSec35.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec35.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// labSec53
			// 
			this.labSec53.Location = new System.Drawing.Point(8, 168);
			this.labSec53.Size = new System.Drawing.Size(8, 22);
			this.labSec53.Text = "-";
			// 
			// labSec63
			// 
			this.labSec63.Location = new System.Drawing.Point(8, 200);
			this.labSec63.Size = new System.Drawing.Size(8, 22);
			this.labSec63.Text = "-";
			// 
			// labSec73
			// 
			this.labSec73.Location = new System.Drawing.Point(8, 232);
			this.labSec73.Size = new System.Drawing.Size(8, 22);
			this.labSec73.Text = "-";
			// 
			// txtSec65
			// 
			this.txtSec65.Location = new System.Drawing.Point(64, 200);
			this.txtSec65.MaxLength = 3;
			this.txtSec65.Size = new System.Drawing.Size(40, 22);
			this.txtSec65.Text = "";
			this.txtSec65.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec65.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// labSec64
			// 
			this.labSec64.Location = new System.Drawing.Point(56, 200);
			this.labSec64.Size = new System.Drawing.Size(8, 22);
			this.labSec64.Text = "-";
			// 
			// labSec54
			// 
			this.labSec54.Location = new System.Drawing.Point(56, 168);
			this.labSec54.Size = new System.Drawing.Size(8, 22);
			this.labSec54.Text = "-";
			// 
			// labSec44
			// 
			this.labSec44.Location = new System.Drawing.Point(56, 136);
			this.labSec44.Size = new System.Drawing.Size(8, 22);
			this.labSec44.Text = "-";
			// 
			// labSec14
			// 
			this.labSec14.Location = new System.Drawing.Point(56, 40);
			this.labSec14.Size = new System.Drawing.Size(8, 22);
			this.labSec14.Text = "-";
			// 
			// labSec04
			// 
			this.labSec04.Location = new System.Drawing.Point(56, 8);
			this.labSec04.Size = new System.Drawing.Size(8, 22);
			this.labSec04.Text = "-";
			// 
			// labSec24
			// 
			this.labSec24.Location = new System.Drawing.Point(56, 72);
			this.labSec24.Size = new System.Drawing.Size(8, 22);
			this.labSec24.Text = "-";
			// 
			// labSec34
			// 
			this.labSec34.Location = new System.Drawing.Point(56, 104);
			this.labSec34.Size = new System.Drawing.Size(8, 22);
			this.labSec34.Text = "-";
			// 
			// txtSec05
			// 
			this.txtSec05.Location = new System.Drawing.Point(64, 8);
			this.txtSec05.MaxLength = 3;
			this.txtSec05.Size = new System.Drawing.Size(40, 22);
			this.txtSec05.Text = "";
			this.txtSec05.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec05.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// txtSec04
			// 
			this.txtSec04.Location = new System.Drawing.Point(16, 8);
			this.txtSec04.MaxLength = 3;
			this.txtSec04.Size = new System.Drawing.Size(40, 22);
			this.txtSec04.Text = "";
			this.txtSec04.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec04.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// txtSec74
			// 
			this.txtSec74.Location = new System.Drawing.Point(16, 232);
			this.txtSec74.MaxLength = 3;
			this.txtSec74.Size = new System.Drawing.Size(40, 22);
			this.txtSec74.Text = "";
			this.txtSec74.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec74.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// txtSec54
			// 
			this.txtSec54.Location = new System.Drawing.Point(16, 168);
			this.txtSec54.MaxLength = 3;
			this.txtSec54.Size = new System.Drawing.Size(40, 22);
			this.txtSec54.Text = "";
			this.txtSec54.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec54.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// txtSec44
			// 
			this.txtSec44.Location = new System.Drawing.Point(16, 136);
			this.txtSec44.MaxLength = 3;
			this.txtSec44.Size = new System.Drawing.Size(40, 22);
			this.txtSec44.Text = "";
			this.txtSec44.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec44.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// txtSec34
			// 
			this.txtSec34.Location = new System.Drawing.Point(16, 104);
			this.txtSec34.MaxLength = 3;
			this.txtSec34.Size = new System.Drawing.Size(40, 22);
			this.txtSec34.Text = "";
			this.txtSec34.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec34.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// txtSec24
			// 
			this.txtSec24.Location = new System.Drawing.Point(16, 72);
			this.txtSec24.MaxLength = 3;
			this.txtSec24.Size = new System.Drawing.Size(40, 22);
			this.txtSec24.Text = "";
			this.txtSec24.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec24.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// txtSec64
			// 
			this.txtSec64.Location = new System.Drawing.Point(16, 200);
			this.txtSec64.MaxLength = 3;
			this.txtSec64.Size = new System.Drawing.Size(40, 22);
			this.txtSec64.Text = "";
			this.txtSec64.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec64.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// txtSec55
			// 
			this.txtSec55.Location = new System.Drawing.Point(64, 168);
			this.txtSec55.MaxLength = 3;
			this.txtSec55.Size = new System.Drawing.Size(40, 22);
			this.txtSec55.Text = "";
			this.txtSec55.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec55.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// txtSec75
			// 
			this.txtSec75.Location = new System.Drawing.Point(64, 232);
			this.txtSec75.MaxLength = 3;
			this.txtSec75.Size = new System.Drawing.Size(40, 22);
			this.txtSec75.Text = "";
			this.txtSec75.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec75.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// txtSec14
			// 
			this.txtSec14.Location = new System.Drawing.Point(16, 40);
			this.txtSec14.MaxLength = 3;
			this.txtSec14.Size = new System.Drawing.Size(40, 22);
			this.txtSec14.Text = "";
			this.txtSec14.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSec14.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSecurity_KeyPress);
			// 
			// btnSecAll
			// 
			this.btnSecAll.Location = new System.Drawing.Point(454, 51);
			this.btnSecAll.Size = new System.Drawing.Size(56, 24);
			this.btnSecAll.Text = "Apply all";
			this.btnSecAll.Click += new System.EventHandler(this.btnSecAll_Click);
			// 
			// label61
			// 
			this.label61.Location = new System.Drawing.Point(5, 8);
			this.label61.Size = new System.Drawing.Size(183, 26);
			this.label61.Text = "Security IP/MAC Setting:";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(5, 32);
			this.label1.Size = new System.Drawing.Size(80, 16);
			this.label1.Text = "Enable/Disable";
			// 
			// FormAdamTCPLocal_Security
			// 
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.ClientSize = new System.Drawing.Size(521, 368);
			this.ControlBox = false;
			this.Controls.Add(this.gbxSecMode);
			this.Controls.Add(this.gbxSecIPMac);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Text = "FormAdamTCPLocal_Security";
			this.Load += new System.EventHandler(this.FormAdamTCPLocal_Security_Load);

		}
		#endregion

		private void FormAdamTCPLocal_Security_Load(object sender, System.EventArgs e)
		{
				
		}

		/// <summary>
		/// Must be called before RefreshSecurity, which indexes adamList with m_iIndex and talks
		/// through adamUDP. The parent size is passed on to the password dialog.
		/// </summary>
		public void SetReference(ref StatusBar statusBarMain, ref TreeView tree, int i_iIndex, ref ArrayList adamList, ref AdamSocket adamUDP, int[] i_iTimeout, int i_ParentWidth, int i_ParentHeight)
		{
			// Only copies references and numbers. Nothing is read from the device until
			// RefreshSecurity is called.
			m_statusBarMain = statusBarMain;
			tcpTree = tree;
			this.adamList = adamList;
			this.adamUDP = adamUDP;
			m_iTimeout = i_iTimeout;
			m_iIndex = i_iIndex;
			m_iTopWidth = i_ParentWidth;
			m_iTopHeight = i_ParentHeight;
		}

		private void SecurityAssignCtl()
		{
			// Laid out as [entry 0–7][byte 0–5]. Boxes 4 and 5 of each row sit on panelSecurityMac
			// and are shown only in MAC mode.
			m_txtSec = new System.Windows.Forms.TextBox[8][];
			// Each row gets its own array of six boxes, so rows can be indexed as
			// m_txtSec[row][byte].
			for (int i=0; i<8; i++)
			{
				m_txtSec[i] = new TextBox[6];
			}
			m_txtSec[0][0] = txtSec00; m_txtSec[0][1] = txtSec01; m_txtSec[0][2] = txtSec02;
			m_txtSec[0][3] = txtSec03; m_txtSec[0][4] = txtSec04; m_txtSec[0][5] = txtSec05;
			m_txtSec[1][0] = txtSec10; m_txtSec[1][1] = txtSec11; m_txtSec[1][2] = txtSec12;
			m_txtSec[1][3] = txtSec13; m_txtSec[1][4] = txtSec14; m_txtSec[1][5] = txtSec15;
			m_txtSec[2][0] = txtSec20; m_txtSec[2][1] = txtSec21; m_txtSec[2][2] = txtSec22;
			m_txtSec[2][3] = txtSec23; m_txtSec[2][4] = txtSec24; m_txtSec[2][5] = txtSec25;
			m_txtSec[3][0] = txtSec30; m_txtSec[3][1] = txtSec31; m_txtSec[3][2] = txtSec32;
			m_txtSec[3][3] = txtSec33; m_txtSec[3][4] = txtSec34; m_txtSec[3][5] = txtSec35;
			m_txtSec[4][0] = txtSec40; m_txtSec[4][1] = txtSec41; m_txtSec[4][2] = txtSec42;
			m_txtSec[4][3] = txtSec43; m_txtSec[4][4] = txtSec44; m_txtSec[4][5] = txtSec45;
			m_txtSec[5][0] = txtSec50; m_txtSec[5][1] = txtSec51; m_txtSec[5][2] = txtSec52;
			m_txtSec[5][3] = txtSec53; m_txtSec[5][4] = txtSec54; m_txtSec[5][5] = txtSec55;
			m_txtSec[6][0] = txtSec60; m_txtSec[6][1] = txtSec61; m_txtSec[6][2] = txtSec62;
			m_txtSec[6][3] = txtSec63; m_txtSec[6][4] = txtSec64; m_txtSec[6][5] = txtSec65;
			m_txtSec[7][0] = txtSec70; m_txtSec[7][1] = txtSec71; m_txtSec[7][2] = txtSec72;
			m_txtSec[7][3] = txtSec73; m_txtSec[7][4] = txtSec74; m_txtSec[7][5] = txtSec75;

			m_chbxSec = new System.Windows.Forms.CheckBox[8];
			m_chbxSec[0] = chbxSec0; m_chbxSec[1] = chbxSec1; m_chbxSec[2] = chbxSec2;
			m_chbxSec[3] = chbxSec3; m_chbxSec[4] = chbxSec4; m_chbxSec[5] = chbxSec5;
			m_chbxSec[6] = chbxSec6; m_chbxSec[7] = chbxSec7;

			// Five separators per row sit between the six boxes. They show "." in IP mode and "-"
			// in MAC mode.
			m_labSec = new Label[8][];
			for (int i=0; i<8; i++)
			{
				m_labSec[i] = new Label[5];
			}
			m_labSec[0][0] = labSec00; m_labSec[0][1] = labSec01; m_labSec[0][2] = labSec02;
			m_labSec[0][3] = labSec03; m_labSec[0][4] = labSec04;
			m_labSec[1][0] = labSec10; m_labSec[1][1] = labSec11; m_labSec[1][2] = labSec12;
			m_labSec[1][3] = labSec13; m_labSec[1][4] = labSec14;
			m_labSec[2][0] = labSec20; m_labSec[2][1] = labSec21; m_labSec[2][2] = labSec22;
			m_labSec[2][3] = labSec23; m_labSec[2][4] = labSec24;
			m_labSec[3][0] = labSec30; m_labSec[3][1] = labSec31; m_labSec[3][2] = labSec32;
			m_labSec[3][3] = labSec33; m_labSec[3][4] = labSec34;
			m_labSec[4][0] = labSec40; m_labSec[4][1] = labSec41; m_labSec[4][2] = labSec42;
			m_labSec[4][3] = labSec43; m_labSec[4][4] = labSec44;
			m_labSec[5][0] = labSec50; m_labSec[5][1] = labSec51; m_labSec[5][2] = labSec52;
			m_labSec[5][3] = labSec53; m_labSec[5][4] = labSec54;
			m_labSec[6][0] = labSec60; m_labSec[6][1] = labSec61; m_labSec[6][2] = labSec62;
			m_labSec[6][3] = labSec63; m_labSec[6][4] = labSec64;
			m_labSec[7][0] = labSec70; m_labSec[7][1] = labSec71; m_labSec[7][2] = labSec72;
			m_labSec[7][3] = labSec73; m_labSec[7][4] = labSec74;
		}

		public void RefreshSecurity()
		{			
			// Replaces any earlier status text. The failure notes below are appended, so after a
			// pass the bar lists every step that failed in that pass.
			m_statusBarMain.Text = "RefreshSecurity:";
			// m_iIndex must be within adamList and point at an AdamInformation. Otherwise the
			// indexer or the cast throws before any control changes.
			AdamInformation adamInfo = (AdamInformation)adamList[m_iIndex];
			// These hardware types and device IDs get no MAC option. Only the IP radio button
			// stays visible, and the mode cannot be applied or reset from here.
			if(adamInfo.HardwareType[1] == 2 ||
				(adamInfo.DeviceID[0] == 0x60 && adamInfo.DeviceID[1] == 0x24) ||
               (adamInfo.DeviceID[0] == 0x60 && adamInfo.DeviceID[1] == 0x22))
            {
                rbtnSecMAC.Visible = false;
				btnSecReset.Visible = false;
				btnSecApplyMode.Visible = false;
			}
			else
			{
				rbtnSecMAC.Visible = true;
				btnSecReset.Visible = true;
				btnSecApplyMode.Visible = true;
			}
			// i is declared here and reused by every later loop in this method. Each of those
			// loops resets it to 0.
			int i=0;
			int j;
			for( ; i<8; i++)
			{
				for (j=0; j<6; j++)
				{
					// All boxes are cleared first, so an entry whose read fails stays blank
					// instead of showing stale data.
					m_txtSec[i][j].Text = "";
				}
			}
			// The checks run in order: device family, then model, then firmware. The firmware
			// query only runs for supported models, and any refusal disables both panels.
			if(adamInfo.DeviceID[0] != 0x60)
			{
				m_statusBarMain.Text += "Not support.";
				// Every control inside both panels is disabled, so no write can be started for an
				// unsupported device. The boxes stay cleared from the loop above.
				gbxSecMode.Enabled = false;
				gbxSecIPMac.Enabled = false;
			}
			else if(  adamInfo.DeviceID[1] != 0x50 &&
					adamInfo.DeviceID[1] != 0x51 &&
					adamInfo.DeviceID[1] != 0x52 &&
					adamInfo.DeviceID[1] != 0x60 &&
					adamInfo.DeviceID[1] != 0x66 &&
					adamInfo.DeviceID[1] != 0x15 &&
					adamInfo.DeviceID[1] != 0x17 &&
					adamInfo.DeviceID[1] != 0x18 && 
					adamInfo.DeviceID[1] != 0x24 && 
					adamInfo.DeviceID[1] != 0x22)
			{
				m_statusBarMain.Text += "Not support.";
				gbxSecMode.Enabled = false;
				gbxSecIPMac.Enabled = false;
			}
			else if( UtClass.ChkFwSup(ref adamUDP, 3.01f) != 1)
			{
				m_statusBarMain.Text += "Above Ver 3.01 support.";
				gbxSecMode.Enabled = false;
				gbxSecIPMac.Enabled = false;
			}
			else
			{
				gbxSecMode.Enabled = true;
				gbxSecIPMac.Enabled = true;
				bool securityEnable = false;
				// Starts at -1 so that a failed mode read leaves the mode controls untouched.
				int securityType = -1;	// 0: IP; 1: MAC
				byte[] securityAddr = null;	// 1/6 bytes
				// Entry 0 is read first only to learn the list-wide mode. The mode applies to all
				// eight entries, so it decides the separators, the box lengths and whether the MAC
				// panel is shown.
				if(adamUDP.Configuration().GetAccessControl_Config(0, out securityEnable, out securityType, out securityAddr))
				{
					// Only type 0 is treated as IP. Any other value the device returns takes the
					// MAC branch.
					if (securityType == 0)
					{
						// Whether panelSecurityMac is visible is the form's record of the current
						// mode. The KeyPress filter and both apply paths read it instead of the
						// radio buttons, so picking a radio button has no effect on entry writes
						// until the mode is applied and the form refreshed.
						panelSecurityMac.Visible = false;
						rbtnSecIP.Checked = true;
						for( i=0; i<8; i++)
						{
							for (j=0; j<5; j++)
							{
								m_labSec[i][j].Text = ".";
							}
						}
						for( i=0; i<8; i++)
						{
							for (j=0; j<6; j++)
							{
								// Resets the length to 3 because an earlier refresh in MAC mode
								// may have set it to 2.
								m_txtSec[i][j].MaxLength = 3;
							}
						}
					}
					else
					{
						panelSecurityMac.Visible = true;
						rbtnSecMAC.Checked = true;
						for( i=0; i<8; i++)
						{
							for (j=0; j<5; j++)
							{
								m_labSec[i][j].Text = "-";
							}
						}
						for( i=0; i<8; i++)
						{
							for (j=0; j<6; j++)
							{
								// Two hex digits per MAC byte, while IP mode allows three decimal
								// digits for 0–255.
								m_txtSec[i][j].MaxLength = 2;
							}
						}
					}
				}
				else
				{
					m_statusBarMain.Text += "GetAccessControl_Config(Mode) failed;";
				}
				// This loop runs even when the mode read above failed. In that case the
				// separators, lengths and panel keep whatever the previous refresh set.
				for( i=0; i<8; i++)
				{
					if(adamUDP.Configuration().GetAccessControl_Config(i, out securityEnable, out securityType, out securityAddr))
					{
						// The checkbox is only updated on a successful read. A failed entry keeps
						// its old check state while its boxes stay blank.
						m_chbxSec[i].Checked = securityEnable;
						// Fills only as many boxes as the device returned bytes. The array from
						// the read decides the count, so it must never exceed the six boxes per
						// row.
						for (j=0; j<securityAddr.Length; j++)
						{
							// Formatting follows the type each entry returns, not the panel. An
							// entry reporting type 0 is written as decimal, for example 192
							// becomes "192".
							if(securityType == 0)
							{
								m_txtSec[i][j].Text = securityAddr[j].ToString();
							}
							else
							{
								// Formats each byte as two uppercase hex digits, for example 10
								// becomes "0A" and 255 becomes "FF".
								m_txtSec[i][j].Text = securityAddr[j].ToString("X02");
							}						
						}
					}
					else
					{
						m_statusBarMain.Text += "GetAccessControl_Config(Index:" + i.ToString() + ") failed;";
					}
				}
			}
		}

		/// <summary>
		/// Re-reads everything from the device. This discards unsaved edits in the boxes and any
		/// radio button picked but not applied.
		/// </summary>
		private void btnSecReset_Click(object sender, System.EventArgs e)
		{
			RefreshSecurity();
		}

		private void btnSecApplyMode_Click(object sender, System.EventArgs e)
		{
			// After one correct password the flag stays set for the life of this form, so later
			// applies skip the prompt.
			if(!m_SecPwdPass)
			{
				// The dialog is modal. Only IsCorrectPassword matters afterwards; closing it any
				// other way leaves the flag false and nothing is written, with no message.
				FormPassword passwordPanel = new FormPassword(ref adamUDP, null, m_iTopWidth, m_iTopHeight);
				passwordPanel.ShowDialog();
				if(passwordPanel.IsCorrectPassword())
				{
					m_SecPwdPass = true;
				}
			}			

			if(m_SecPwdPass)
			{
				bool securityEnable = false;
				int securityType = -1;	// 0: IP; 1: MAC
				byte[] securityAddr = null;
				// Unlike the entry writes, the mode write takes the type from the radio buttons,
				// since this is how a new mode reaches the device.
				if(rbtnSecIP.Checked)
				{
					securityType = 0;
				}
				else
				{
					securityType = 1;
				}
				// Index 255 targets the mode setting rather than one of the entries 0–7. Only the
				// type is chosen here; enable stays false and the address stays null.
				if(adamUDP.Configuration().SetAccessControl_Config(255, securityEnable, securityType, securityAddr))
				{
					MessageBox.Show("Apply setting successfully.", "Information", 
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);		
					// Re-reads the device so that separators, box lengths and the panel follow the
					// new mode.
					RefreshSecurity();
				}
				else
				{
					MessageBox.Show("Failed to apply setting.", "Error", 
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);		
				}
			}
		}

		/// <summary>
		/// Filters typed characters only. In IP mode it accepts decimal digits, in MAC mode it also
		/// accepts hex letters in either case. Character 8 is backspace and is always let through.
		/// </summary>
		private void txtBoxSecurity_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// The panel's visibility selects which character set is accepted, so the filter
			// changes only after a refresh applies a new mode.
			if(!panelSecurityMac.Visible)
			{
				if (e.KeyChar>='0' && e.KeyChar<='9')
				{
					e.Handled = false;
				}
				else if(e.KeyChar == 8)
				{
					e.Handled = false;
				}
				else			
				{
					e.Handled = true;
				}
			}
			else
			{
				if (e.KeyChar>='0' && e.KeyChar<='9')
				{
					e.Handled = false;
				}
				else if (e.KeyChar>='a' && e.KeyChar<='f')
				{
					e.Handled = false;
				}
				else if (e.KeyChar>='A' && e.KeyChar<='F')
				{
					e.Handled = false;
				}
				else if(e.KeyChar == 8)
				{
					e.Handled = false;
				}
				else			
				{
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Writes one entry, iIdx 0–7, built from its checkbox and six boxes. All six boxes are
		/// read and six bytes are sent in both modes.
		/// </summary>
		private void btnSecApply(int iIdx)
		{
			// Uses the same password gate as the mode apply. A correct password here also unlocks
			// the other apply buttons.
			if(!m_SecPwdPass)
			{
				FormPassword passwordPanel = new FormPassword(ref adamUDP, null, m_iTopWidth, m_iTopHeight);
				passwordPanel.ShowDialog();
				if(passwordPanel.IsCorrectPassword())
				{
					m_SecPwdPass = true;
				}
			}			

			if(m_SecPwdPass)
			{
				int value;
				// The checkbox of row iIdx decides whether the entry is written as enabled.
				bool securityEnable = m_chbxSec[iIdx].Checked;
				int securityType;	// 0: IP; 1: MAC
				byte[] securityAddr = new byte[6];
				// The type comes from the panel's visibility, which reflects the mode last read
				// from the device.
				if(!panelSecurityMac.Visible)
				{
					securityType = 0;
				}
				else
				{
					securityType = 1;
				}
				for(int i=0; i<6; i++)
				{
					if(securityType == 0)
					{
						// An empty box is sent as 0, so in IP mode only the first four boxes
						// usually carry text and the hidden two are sent as 0 unless they hold
						// text. For example, "192" gives 192.
						value = (m_txtSec[iIdx][i].Text.Length == 0) ? 0 : Convert.ToInt32(m_txtSec[iIdx][i].Text);
						// Decimal input of up to three digits can reach 999, so values above 255
						// are refused before Convert.ToByte. This return leaves the entry
						// unwritten.
						if(value > 255)
						{
							MessageBox.Show("The value is between 0~255.", "Error", 
								MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
							return;
						}
					}
					else
					{
						// Reads the box as base 16, for example "1f" gives 31. MaxLength 2 keeps
						// the value at or below 255.
						value = (m_txtSec[iIdx][i].Text.Length == 0) ? 0 : Convert.ToInt32(m_txtSec[iIdx][i].Text, 16);
					}
					// Every value reaching here is within 0–255: the IP branch returns above 255
					// and the MAC branch has at most two hex digits.
					securityAddr[i] = Convert.ToByte(value);
				}
				// A success triggers RefreshSecurity, which re-reads all eight rows. Unsaved edits
				// in other rows are replaced by the device's values.
				if(adamUDP.Configuration().SetAccessControl_Config(iIdx, securityEnable, securityType, securityAddr))
				{
					MessageBox.Show("Apply setting successfully.", "Information", 
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);		
					RefreshSecurity();
				}
				else
				{
					MessageBox.Show("Failed to apply setting.", "Error", 
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);		
				}
			}
		}

		/// <summary>
		/// Each row's Apply button passes its own row number, which indexes m_chbxSec, m_txtSec and
		/// the device entry alike.
		/// </summary>
		private void btnSec0_Click(object sender, System.EventArgs e)
		{
			btnSecApply(0);
		}

		private void btnSec1_Click(object sender, System.EventArgs e)
		{
			btnSecApply(1);
		}

		private void btnSec2_Click(object sender, System.EventArgs e)
		{
			btnSecApply(2);		
		}

		private void btnSec3_Click(object sender, System.EventArgs e)
		{
			btnSecApply(3);		
		}

		private void btnSec4_Click(object sender, System.EventArgs e)
		{
			btnSecApply(4);		
		}

		private void btnSec5_Click(object sender, System.EventArgs e)
		{
			btnSecApply(5);		
		}

		private void btnSec6_Click(object sender, System.EventArgs e)
		{
			btnSecApply(6);		
		}

		private void btnSec7_Click(object sender, System.EventArgs e)
		{
			btnSecApply(7);		
		}

		/// <summary>
		/// Writes entries 0 to 7 in order with the same rules as btnSecApply.
		/// </summary>
		private void btnSecAll_Click(object sender, System.EventArgs e)
		{
			// Starts true, so the success message depends only on the results of the writes
			// actually sent.
			bool applySuccess = true;
			if(!m_SecPwdPass)
			{
				FormPassword passwordPanel = new FormPassword(ref adamUDP, null, m_iTopWidth, m_iTopHeight);
				passwordPanel.ShowDialog();
				if(passwordPanel.IsCorrectPassword())
				{
					m_SecPwdPass = true;
				}
			}			

			// Without a correct password nothing is written and no message is shown.
			if(!m_SecPwdPass)
			{
				return;
			}

			if(m_SecPwdPass)
			{
				for(int j=0; j<8; j++)
				{
					int value;
					// Here j is the row and i the byte, the reverse of the letters used in
					// btnSecApply.
					bool securityEnable = m_chbxSec[j].Checked;
					int securityType;	// 0: IP; 1: MAC
					byte[] securityAddr = new byte[6];
					if(!panelSecurityMac.Visible)
					{
						securityType = 0;
					}
					else
					{
						securityType = 1;
					}
					for(int i=0; i<6; i++)
					{
						if(securityType == 0)
						{
							value = (m_txtSec[j][i].Text.Length == 0) ? 0 : Convert.ToInt32(m_txtSec[j][i].Text);
							if(value > 255)
							{
								MessageBox.Show("The value is between 0~255.", "Error", 
									MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
								// A bad value stops the whole run, but entries before it have
								// already been written to the device.
								return;
							}
						}
						else
						{
							value = (m_txtSec[j][i].Text.Length == 0) ? 0 : Convert.ToInt32(m_txtSec[j][i].Text, 16);
						}
						securityAddr[i] = Convert.ToByte(value);
					}
					// Each row is sent as its own write, so a stop partway leaves the device with
					// a mix of new and old entries.
					applySuccess = adamUDP.Configuration().SetAccessControl_Config(j, securityEnable, securityType, securityAddr);
					// Stops at the first entry the device rejects. Earlier entries stay written
					// and later ones are not sent.
					if(!applySuccess)
						break;
				}	
			}
			// RefreshSecurity runs only after every row was accepted. After a failure the boxes
			// still show the typed values rather than what the device holds.
			if(applySuccess)
			{
				MessageBox.Show("Apply setting successfully.", "Information", 
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);		
				RefreshSecurity();
			}
			else
			{
				MessageBox.Show("Failed to apply setting.", "Error", 
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);		
			}
		}
	}
}
