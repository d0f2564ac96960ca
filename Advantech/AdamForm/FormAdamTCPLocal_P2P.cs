/*
 * Reads, edits and writes the peer-to-peer settings of one module chosen from a shared module
 * list, over an AdamSocket connection. A host first calls SetReference and then RefreshP2PInfo.
 * RefreshP2PInfo reads the global record (channel 0xFF), and in advanced mode each channel record,
 * into a basic or an advanced panel and into m_byP2PMode. The button handlers write records with
 * SetP2P_Config and then call RefreshP2PInfo again, so the screen and m_byP2PMode follow the
 * module. The advanced list view is a local buffer that Config to List, Copy to and Load fill and
 * only Apply list sends. Save and Load store the screen state in a tagged ASCII text file with a
 * checksum. IsDioModule picks the digital overloads, which have no dead band, or the analog ones
 * on each call.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.Common;
using Advantech.IOUserCtl;

namespace Advantech.AdamForm
{
	/// <summary>
	/// Borderless form without a control box. The parent size passed to SetReference is used only
	/// to place the Copy to dialog.
	/// </summary>
	public class FormAdamTCPLocal_P2P : System.Windows.Forms.Form
	{
		#region GroupBox

		/// <summary>
		/// Holds the Refresh, Save, Load and Apply list buttons. RefreshP2PInfo enables or disables
		/// the whole panel when the module supports P2P or not.
		/// </summary>
		private System.Windows.Forms.Panel panelConfigP2P;
		private System.Windows.Forms.Button btnConfP2PSave;
		private System.Windows.Forms.Button btnConfP2PLoad;
		private System.Windows.Forms.Button btnConfP2PApply;
		private System.Windows.Forms.Button btnConfP2PReset;
		/// <summary>
		/// Mode radio buttons and their Apply button. The chosen button is compared with
		/// m_byP2PMode before anything is written.
		/// </summary>
		private System.Windows.Forms.Panel gbxP2P_Mode;
		private System.Windows.Forms.Label label47;
		private System.Windows.Forms.RadioButton rbtnBasicP2P;
		private System.Windows.Forms.RadioButton rbtnAdvP2P;
		private System.Windows.Forms.RadioButton rbtnDisableP2P;
		private System.Windows.Forms.Button btnApplyP2PMode;
		/// <summary>
		/// Has the same location and size as gbxP2P_Advanced. RefreshP2PInfo brings it to the
		/// front, so while it is visible it covers the advanced panel, and setting Visible to false
		/// reveals that panel.
		/// </summary>
		private System.Windows.Forms.Panel gbxP2P_Basic;
		private System.Windows.Forms.Label label66;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.Panel gbxFromP2P_Basic;
		private System.Windows.Forms.TextBox txtIPFromP2P_Basic;
		private System.Windows.Forms.Label label52;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.CheckBox chbxStateP2P_Basic;
		private System.Windows.Forms.NumericUpDown numUDPeriodP2P_Basic;
		private System.Windows.Forms.Label label56;
		private System.Windows.Forms.Button btnP2PApplyBasic;
		private System.Windows.Forms.Label label48;
		private System.Windows.Forms.Panel gbxToP2P_Basic;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.TextBox txtIPToP2P_Basic;
		private System.Windows.Forms.Label label54;
		/// <summary>
		/// One checkable row per source channel. Row i feeds element i of the channel array sent in
		/// basic mode and bit i of the saved mask.
		/// </summary>
		private System.Windows.Forms.ListView listViewP2P_Basic;
		private System.Windows.Forms.CheckBox chbxP2PBasicMask;
		private System.Windows.Forms.ColumnHeader columnHeader17;
		private System.Windows.Forms.ColumnHeader columnHeader18;
		private System.Windows.Forms.Panel gbxP2P_Advanced;
		private System.Windows.Forms.Button btnP2P_CopyTo;
		private System.Windows.Forms.TextBox txtNameP2P_Adv;
		private System.Windows.Forms.TextBox txtIPFromP2P_Adv;
		/// <summary>
		/// Per-channel advanced records as text, one row per source channel, with the row index
		/// equal to the channel number and to the index in cbxChFromP2P_Adv.
		/// </summary>
		private System.Windows.Forms.ListView listViewP2P_Adv;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ComboBox cbxNameP2P_Adv;
		private System.Windows.Forms.TextBox txtIPToP2P_Adv;
		private System.Windows.Forms.Label label57;
		private System.Windows.Forms.ComboBox cbxChToP2P_Adv;
		private System.Windows.Forms.Label label58;
		private System.Windows.Forms.Label label59;
		private System.Windows.Forms.Label label63;
		private System.Windows.Forms.Button btnP2PApplyAdv;
		private System.Windows.Forms.Label label50;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.ComboBox cbxChFromP2P_Adv;
		private System.Windows.Forms.Label label51;
		private System.Windows.Forms.NumericUpDown numUDPeriodP2P_Adv;
		private System.Windows.Forms.Label label49;
		private System.Windows.Forms.CheckBox chbxStateP2P_Adv;
		private System.Windows.Forms.Label label62;
		private System.Windows.Forms.Label label65;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.Label label53;
		private System.Windows.Forms.Label label55;
		private System.Windows.Forms.ColumnHeader columnHeader25;
		private System.Windows.Forms.ColumnHeader columnHeader26;
		private System.Windows.Forms.ColumnHeader columnHeader27;
		private System.Windows.Forms.ColumnHeader columnHeader28;
		private System.Windows.Forms.ColumnHeader columnHeader29;
		private System.Windows.Forms.ColumnHeader columnHeader30;
		private System.Windows.Forms.Button btnP2PAdvFollowCh0;
		private System.Windows.Forms.TreeView tcpTree;
		private System.Windows.Forms.StatusBar m_statusBarMain;
		/// <summary>
		/// Shared list of AdamInformation entries. m_iIndex picks the module that every method
		/// reads its ID, IP and name from.
		/// </summary>
		private System.Collections.ArrayList adamList;
		/// <summary>
		/// Connection through which every GetP2P_Config and SetP2P_Config call goes.
		/// </summary>
		private AdamSocket adamUDP;
		private int m_iIndex;
		/// <summary>
		/// Parent width and height, passed on to FormP2PAdvCopyTo.
		/// </summary>
		private int m_iTopWidth;
		private int m_iTopHeight;
		private int[] m_iTimeout;
		private UtClass m_UTC;
		private System.Windows.Forms.NumericUpDown numUDDevRateP2P_Basic;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.NumericUpDown numUDDevRateP2P_Adv;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label1;
		/// <summary>
		/// Read-only note in the advanced panel reminding the user that list rows must be applied.
		/// </summary>
		private System.Windows.Forms.TextBox textBox1;

		#endregion

		#region Class Construct & Destruct

		/// <summary>
		/// Controls are created by InitializeComponent. Module data is loaded only when the host
		/// calls SetReference and then RefreshP2PInfo.
		/// </summary>
		public FormAdamTCPLocal_P2P()
		{
			InitializeComponent();
			m_UTC = new UtClass();
			// The basic list is created disabled, so it gets the same grey that
			// chbxP2PBasicMask_CheckedChanged uses for the locked state.
			this.listViewP2P_Basic.BackColor = SystemColors.Control;
		}

		/// <summary>
		/// Only the base class dispose runs. No component container is kept here.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Besides layout and event wiring, this sets the ranges the handlers depend on. The basic
		/// period runs from 1 to 4095. The advanced period has a maximum of 4095 and no minimum
		/// set, so it keeps the control default of 0. Both dead band controls have a minimum of 1
		/// and keep the control default maximum of 100.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormAdamTCPLocal_P2P));
            this.panelConfigP2P = new System.Windows.Forms.Panel();
            this.btnConfP2PSave = new System.Windows.Forms.Button();
            this.btnConfP2PLoad = new System.Windows.Forms.Button();
            this.btnConfP2PApply = new System.Windows.Forms.Button();
            this.btnConfP2PReset = new System.Windows.Forms.Button();
            this.gbxP2P_Mode = new System.Windows.Forms.Panel();
            this.label47 = new System.Windows.Forms.Label();
            this.rbtnBasicP2P = new System.Windows.Forms.RadioButton();
            this.rbtnAdvP2P = new System.Windows.Forms.RadioButton();
            this.rbtnDisableP2P = new System.Windows.Forms.RadioButton();
            this.btnApplyP2PMode = new System.Windows.Forms.Button();
            this.btnP2PAdvFollowCh0 = new System.Windows.Forms.Button();
            this.gbxP2P_Basic = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.numUDDevRateP2P_Basic = new System.Windows.Forms.NumericUpDown();
            this.label21 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.gbxFromP2P_Basic = new System.Windows.Forms.Panel();
            this.txtIPFromP2P_Basic = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.chbxStateP2P_Basic = new System.Windows.Forms.CheckBox();
            this.numUDPeriodP2P_Basic = new System.Windows.Forms.NumericUpDown();
            this.label56 = new System.Windows.Forms.Label();
            this.btnP2PApplyBasic = new System.Windows.Forms.Button();
            this.label48 = new System.Windows.Forms.Label();
            this.gbxToP2P_Basic = new System.Windows.Forms.Panel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.txtIPToP2P_Basic = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.listViewP2P_Basic = new System.Windows.Forms.ListView();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.chbxP2PBasicMask = new System.Windows.Forms.CheckBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.gbxP2P_Advanced = new System.Windows.Forms.Panel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btnP2P_CopyTo = new System.Windows.Forms.Button();
            this.txtNameP2P_Adv = new System.Windows.Forms.TextBox();
            this.txtIPFromP2P_Adv = new System.Windows.Forms.TextBox();
            this.listViewP2P_Adv = new System.Windows.Forms.ListView();
            this.columnHeader25 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader26 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader28 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader29 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader30 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbxNameP2P_Adv = new System.Windows.Forms.ComboBox();
            this.txtIPToP2P_Adv = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.cbxChToP2P_Adv = new System.Windows.Forms.ComboBox();
            this.label58 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.btnP2PApplyAdv = new System.Windows.Forms.Button();
            this.label50 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label60 = new System.Windows.Forms.Label();
            this.numUDDevRateP2P_Adv = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.cbxChFromP2P_Adv = new System.Windows.Forms.ComboBox();
            this.label51 = new System.Windows.Forms.Label();
            this.numUDPeriodP2P_Adv = new System.Windows.Forms.NumericUpDown();
            this.label49 = new System.Windows.Forms.Label();
            this.chbxStateP2P_Adv = new System.Windows.Forms.CheckBox();
            this.label62 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label53 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            // 
            // panelConfigP2P
            // 
            this.panelConfigP2P.Controls.Add(this.btnConfP2PSave);
            this.panelConfigP2P.Controls.Add(this.btnConfP2PLoad);
            this.panelConfigP2P.Controls.Add(this.btnConfP2PApply);
            this.panelConfigP2P.Controls.Add(this.btnConfP2PReset);
            this.panelConfigP2P.Location = new System.Drawing.Point(289, 347);
            this.panelConfigP2P.Size = new System.Drawing.Size(244, 40);
            // 
            // btnConfP2PSave
            // 
            this.btnConfP2PSave.Location = new System.Drawing.Point(64, 8);
            this.btnConfP2PSave.Size = new System.Drawing.Size(56, 24);
            this.btnConfP2PSave.Text = "Save";
            this.btnConfP2PSave.Click += new System.EventHandler(this.btnConfP2PSave_Click);
            // 
            // btnConfP2PLoad
            // 
            this.btnConfP2PLoad.Location = new System.Drawing.Point(120, 8);
            this.btnConfP2PLoad.Size = new System.Drawing.Size(56, 24);
            this.btnConfP2PLoad.Text = "Load";
            this.btnConfP2PLoad.Click += new System.EventHandler(this.btnConfP2PLoad_Click);
            // 
            // btnConfP2PApply
            // 
            this.btnConfP2PApply.Location = new System.Drawing.Point(176, 8);
            this.btnConfP2PApply.Size = new System.Drawing.Size(61, 24);
            this.btnConfP2PApply.Text = "Apply list";
            this.btnConfP2PApply.Click += new System.EventHandler(this.btnConfP2PApply_Click);
            // 
            // btnConfP2PReset
            // 
            this.btnConfP2PReset.Location = new System.Drawing.Point(8, 8);
            this.btnConfP2PReset.Size = new System.Drawing.Size(56, 24);
            this.btnConfP2PReset.Text = "Refresh";
            this.btnConfP2PReset.Click += new System.EventHandler(this.btnConfP2PReset_Click);
            // 
            // gbxP2P_Mode
            // 
            this.gbxP2P_Mode.BackColor = System.Drawing.SystemColors.ControlDark;
            this.gbxP2P_Mode.Controls.Add(this.label47);
            this.gbxP2P_Mode.Controls.Add(this.rbtnBasicP2P);
            this.gbxP2P_Mode.Controls.Add(this.rbtnAdvP2P);
            this.gbxP2P_Mode.Controls.Add(this.rbtnDisableP2P);
            this.gbxP2P_Mode.Controls.Add(this.btnApplyP2PMode);
            this.gbxP2P_Mode.Location = new System.Drawing.Point(4, 5);
            this.gbxP2P_Mode.Size = new System.Drawing.Size(528, 40);
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(9, 13);
            this.label47.Size = new System.Drawing.Size(52, 26);
            this.label47.Text = "Mode:";
            // 
            // rbtnBasicP2P
            // 
            this.rbtnBasicP2P.Location = new System.Drawing.Point(64, 8);
            this.rbtnBasicP2P.Size = new System.Drawing.Size(64, 24);
            this.rbtnBasicP2P.Text = "Basic";
            // 
            // rbtnAdvP2P
            // 
            this.rbtnAdvP2P.Location = new System.Drawing.Point(128, 8);
            this.rbtnAdvP2P.Size = new System.Drawing.Size(91, 24);
            this.rbtnAdvP2P.Text = "Advanced";
            // 
            // rbtnDisableP2P
            // 
            this.rbtnDisableP2P.Location = new System.Drawing.Point(225, 8);
            this.rbtnDisableP2P.Size = new System.Drawing.Size(84, 24);
            this.rbtnDisableP2P.Text = "Disable";
            // 
            // btnApplyP2PMode
            // 
            this.btnApplyP2PMode.Location = new System.Drawing.Point(438, 8);
            this.btnApplyP2PMode.Size = new System.Drawing.Size(83, 24);
            this.btnApplyP2PMode.Text = "Apply";
            this.btnApplyP2PMode.Click += new System.EventHandler(this.btnApplyP2PMode_Click);
            // 
            // btnP2PAdvFollowCh0
            // 
            this.btnP2PAdvFollowCh0.Enabled = false;
            this.btnP2PAdvFollowCh0.Location = new System.Drawing.Point(14, 355);
            this.btnP2PAdvFollowCh0.Size = new System.Drawing.Size(102, 24);
            this.btnP2PAdvFollowCh0.Text = "List follow Ch0";
            this.btnP2PAdvFollowCh0.Visible = false;
            this.btnP2PAdvFollowCh0.Click += new System.EventHandler(this.btnP2PAdvFollowCh0_Click);
            // 
            // gbxP2P_Basic
            // 
            this.gbxP2P_Basic.BackColor = System.Drawing.SystemColors.Control;
            this.gbxP2P_Basic.Controls.Add(this.label1);
            this.gbxP2P_Basic.Controls.Add(this.numUDDevRateP2P_Basic);
            this.gbxP2P_Basic.Controls.Add(this.label21);
            this.gbxP2P_Basic.Controls.Add(this.label66);
            this.gbxP2P_Basic.Controls.Add(this.gbxFromP2P_Basic);
            this.gbxP2P_Basic.Controls.Add(this.chbxStateP2P_Basic);
            this.gbxP2P_Basic.Controls.Add(this.numUDPeriodP2P_Basic);
            this.gbxP2P_Basic.Controls.Add(this.label56);
            this.gbxP2P_Basic.Controls.Add(this.btnP2PApplyBasic);
            this.gbxP2P_Basic.Controls.Add(this.label48);
            this.gbxP2P_Basic.Controls.Add(this.gbxToP2P_Basic);
            this.gbxP2P_Basic.Controls.Add(this.listViewP2P_Basic);
            this.gbxP2P_Basic.Controls.Add(this.chbxP2PBasicMask);
            this.gbxP2P_Basic.Controls.Add(this.pictureBox2);
            this.gbxP2P_Basic.Location = new System.Drawing.Point(5, 45);
            this.gbxP2P_Basic.Size = new System.Drawing.Size(528, 299);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(464, 62);
            this.label1.Size = new System.Drawing.Size(56, 22);
            this.label1.Text = "% FSR";
            // 
            // numUDDevRateP2P_Basic
            // 
            this.numUDDevRateP2P_Basic.Location = new System.Drawing.Point(388, 61);
            this.numUDDevRateP2P_Basic.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUDDevRateP2P_Basic.Size = new System.Drawing.Size(67, 22);
            this.numUDDevRateP2P_Basic.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(303, 61);
            this.label21.Size = new System.Drawing.Size(88, 22);
            this.label21.Text = "Deviation Rate:";
            // 
            // label66
            // 
            this.label66.Location = new System.Drawing.Point(195, 32);
            this.label66.Size = new System.Drawing.Size(89, 22);
            this.label66.Text = "second(s)";
            // 
            // gbxFromP2P_Basic
            // 
            this.gbxFromP2P_Basic.BackColor = System.Drawing.SystemColors.Control;
            this.gbxFromP2P_Basic.Controls.Add(this.txtIPFromP2P_Basic);
            this.gbxFromP2P_Basic.Controls.Add(this.label52);
            this.gbxFromP2P_Basic.Controls.Add(this.pictureBox1);
            this.gbxFromP2P_Basic.Location = new System.Drawing.Point(10, 97);
            this.gbxFromP2P_Basic.Size = new System.Drawing.Size(219, 42);
            // 
            // txtIPFromP2P_Basic
            // 
            this.txtIPFromP2P_Basic.Location = new System.Drawing.Point(61, 12);
            this.txtIPFromP2P_Basic.ReadOnly = true;
            this.txtIPFromP2P_Basic.Size = new System.Drawing.Size(152, 22);
            this.txtIPFromP2P_Basic.Text = "";
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(37, 12);
            this.label52.Size = new System.Drawing.Size(40, 20);
            this.label52.Text = "IP:";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(3, 4);
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            // 
            // chbxStateP2P_Basic
            // 
            this.chbxStateP2P_Basic.Location = new System.Drawing.Point(8, 59);
            this.chbxStateP2P_Basic.Size = new System.Drawing.Size(177, 22);
            this.chbxStateP2P_Basic.Text = "Change of state";
            // 
            // numUDPeriodP2P_Basic
            // 
            this.numUDPeriodP2P_Basic.Location = new System.Drawing.Point(92, 31);
            this.numUDPeriodP2P_Basic.Maximum = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.numUDPeriodP2P_Basic.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUDPeriodP2P_Basic.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label56
            // 
            this.label56.Location = new System.Drawing.Point(7, 35);
            this.label56.Size = new System.Drawing.Size(104, 22);
            this.label56.Text = "Period time:";
            // 
            // btnP2PApplyBasic
            // 
            this.btnP2PApplyBasic.Location = new System.Drawing.Point(448, 9);
            this.btnP2PApplyBasic.Size = new System.Drawing.Size(72, 24);
            this.btnP2PApplyBasic.Text = "Apply";
            this.btnP2PApplyBasic.Visible = false;
            this.btnP2PApplyBasic.Click += new System.EventHandler(this.btnP2PApplyBasic_Click);
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(8, 9);
            this.label48.Size = new System.Drawing.Size(146, 22);
            this.label48.Text = "Basic (One to One):";
            // 
            // gbxToP2P_Basic
            // 
            this.gbxToP2P_Basic.BackColor = System.Drawing.SystemColors.Control;
            this.gbxToP2P_Basic.Controls.Add(this.pictureBox4);
            this.gbxToP2P_Basic.Controls.Add(this.txtIPToP2P_Basic);
            this.gbxToP2P_Basic.Controls.Add(this.label54);
            this.gbxToP2P_Basic.Location = new System.Drawing.Point(296, 96);
            this.gbxToP2P_Basic.Size = new System.Drawing.Size(219, 43);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(3, 4);
            this.pictureBox4.Size = new System.Drawing.Size(32, 32);
            // 
            // txtIPToP2P_Basic
            // 
            this.txtIPToP2P_Basic.Location = new System.Drawing.Point(61, 12);
            this.txtIPToP2P_Basic.Size = new System.Drawing.Size(152, 22);
            this.txtIPToP2P_Basic.Text = "";
            // 
            // label54
            // 
            this.label54.Location = new System.Drawing.Point(37, 12);
            this.label54.Size = new System.Drawing.Size(46, 20);
            this.label54.Text = "IP:";
            // 
            // listViewP2P_Basic
            // 
            this.listViewP2P_Basic.CheckBoxes = true;
            this.listViewP2P_Basic.Columns.Add(this.columnHeader17);
            this.listViewP2P_Basic.Columns.Add(this.columnHeader18);
            this.listViewP2P_Basic.Enabled = false;
            this.listViewP2P_Basic.FullRowSelect = true;
            this.listViewP2P_Basic.Location = new System.Drawing.Point(8, 175);
            this.listViewP2P_Basic.Size = new System.Drawing.Size(512, 117);
            this.listViewP2P_Basic.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "Channel";
            this.columnHeader17.Width = 82;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "Enable";
            this.columnHeader18.Width = 89;
            // 
            // chbxP2PBasicMask
            // 
            this.chbxP2PBasicMask.Location = new System.Drawing.Point(8, 147);
            this.chbxP2PBasicMask.Size = new System.Drawing.Size(157, 24);
            this.chbxP2PBasicMask.Text = "Modify channel enable";
            this.chbxP2PBasicMask.CheckStateChanged += new System.EventHandler(this.chbxP2PBasicMask_CheckedChanged);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(230, 107);
            this.pictureBox2.Size = new System.Drawing.Size(54, 24);
            // 
            // gbxP2P_Advanced
            // 
            this.gbxP2P_Advanced.BackColor = System.Drawing.SystemColors.Control;
            this.gbxP2P_Advanced.Controls.Add(this.textBox1);
            this.gbxP2P_Advanced.Controls.Add(this.btnP2P_CopyTo);
            this.gbxP2P_Advanced.Controls.Add(this.txtNameP2P_Adv);
            this.gbxP2P_Advanced.Controls.Add(this.txtIPFromP2P_Adv);
            this.gbxP2P_Advanced.Controls.Add(this.listViewP2P_Adv);
            this.gbxP2P_Advanced.Controls.Add(this.panel1);
            this.gbxP2P_Advanced.Controls.Add(this.btnP2PApplyAdv);
            this.gbxP2P_Advanced.Controls.Add(this.label50);
            this.gbxP2P_Advanced.Controls.Add(this.panel2);
            this.gbxP2P_Advanced.Controls.Add(this.pictureBox3);
            this.gbxP2P_Advanced.Controls.Add(this.label53);
            this.gbxP2P_Advanced.Controls.Add(this.label55);
            this.gbxP2P_Advanced.Location = new System.Drawing.Point(5, 45);
            this.gbxP2P_Advanced.Size = new System.Drawing.Size(528, 299);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(292, 9);
            this.textBox1.Multiline = true;
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(141, 57);
            this.textBox1.Text = "Note: \r\nYou must apply list to module after configuration.";
            // 
            // btnP2P_CopyTo
            // 
            this.btnP2P_CopyTo.Location = new System.Drawing.Point(437, 39);
            this.btnP2P_CopyTo.Size = new System.Drawing.Size(83, 24);
            this.btnP2P_CopyTo.Text = "Copy to";
            this.btnP2P_CopyTo.Click += new System.EventHandler(this.btnP2P_CopyTo_Click);
            // 
            // txtNameP2P_Adv
            // 
            this.txtNameP2P_Adv.Location = new System.Drawing.Point(92, 24);
            this.txtNameP2P_Adv.ReadOnly = true;
            this.txtNameP2P_Adv.Size = new System.Drawing.Size(129, 22);
            this.txtNameP2P_Adv.Text = "";
            // 
            // txtIPFromP2P_Adv
            // 
            this.txtIPFromP2P_Adv.Location = new System.Drawing.Point(93, 49);
            this.txtIPFromP2P_Adv.ReadOnly = true;
            this.txtIPFromP2P_Adv.Size = new System.Drawing.Size(129, 22);
            this.txtIPFromP2P_Adv.Text = "";
            // 
            // listViewP2P_Adv
            // 
            this.listViewP2P_Adv.Columns.Add(this.columnHeader25);
            this.listViewP2P_Adv.Columns.Add(this.columnHeader26);
            this.listViewP2P_Adv.Columns.Add(this.columnHeader27);
            this.listViewP2P_Adv.Columns.Add(this.columnHeader28);
            this.listViewP2P_Adv.Columns.Add(this.columnHeader29);
            this.listViewP2P_Adv.Columns.Add(this.columnHeader30);
            this.listViewP2P_Adv.Columns.Add(this.columnHeader1);
            this.listViewP2P_Adv.FullRowSelect = true;
            this.listViewP2P_Adv.Location = new System.Drawing.Point(10, 193);
            this.listViewP2P_Adv.Size = new System.Drawing.Size(512, 102);
            this.listViewP2P_Adv.View = System.Windows.Forms.View.Details;
            this.listViewP2P_Adv.SelectedIndexChanged += new System.EventHandler(this.listViewP2P_Adv_SelectedIndexChanged);
            // 
            // columnHeader25
            // 
            this.columnHeader25.Text = "Ch";
            this.columnHeader25.Width = 50;
            // 
            // columnHeader26
            // 
            this.columnHeader26.Text = "CoS";
            this.columnHeader26.Width = 50;
            // 
            // columnHeader27
            // 
            this.columnHeader27.Text = "Peroid time";
            this.columnHeader27.Width = 70;
            // 
            // columnHeader28
            // 
            this.columnHeader28.Text = "Map to IP";
            this.columnHeader28.Width = 60;
            // 
            // columnHeader29
            // 
            this.columnHeader29.Text = "Map to ch";
            this.columnHeader29.Width = 75;
            // 
            // columnHeader30
            // 
            this.columnHeader30.Text = "Map to Module";
            this.columnHeader30.Width = 88;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Dead Band";
            this.columnHeader1.Width = 90;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel1.Controls.Add(this.cbxNameP2P_Adv);
            this.panel1.Controls.Add(this.txtIPToP2P_Adv);
            this.panel1.Controls.Add(this.label57);
            this.panel1.Controls.Add(this.cbxChToP2P_Adv);
            this.panel1.Controls.Add(this.label58);
            this.panel1.Controls.Add(this.label59);
            this.panel1.Controls.Add(this.label63);
            this.panel1.Location = new System.Drawing.Point(292, 75);
            this.panel1.Size = new System.Drawing.Size(225, 116);
            // 
            // cbxNameP2P_Adv
            // 
            this.cbxNameP2P_Adv.Location = new System.Drawing.Point(64, 54);
            this.cbxNameP2P_Adv.Size = new System.Drawing.Size(129, 20);
            this.cbxNameP2P_Adv.SelectedIndexChanged += new System.EventHandler(this.cbxNameP2P_Adv_SelectedIndexChanged);
            // 
            // txtIPToP2P_Adv
            // 
            this.txtIPToP2P_Adv.Location = new System.Drawing.Point(64, 27);
            this.txtIPToP2P_Adv.Size = new System.Drawing.Size(129, 22);
            this.txtIPToP2P_Adv.Text = "";
            // 
            // label57
            // 
            this.label57.Location = new System.Drawing.Point(8, 28);
            this.label57.Size = new System.Drawing.Size(39, 20);
            this.label57.Text = "IP:";
            // 
            // cbxChToP2P_Adv
            // 
            this.cbxChToP2P_Adv.Location = new System.Drawing.Point(64, 80);
            this.cbxChToP2P_Adv.Size = new System.Drawing.Size(129, 20);
            // 
            // label58
            // 
            this.label58.Location = new System.Drawing.Point(8, 84);
            this.label58.Size = new System.Drawing.Size(56, 20);
            this.label58.Text = "Channel:";
            // 
            // label59
            // 
            this.label59.Location = new System.Drawing.Point(8, 58);
            this.label59.Size = new System.Drawing.Size(56, 20);
            this.label59.Text = "Name:";
            // 
            // label63
            // 
            this.label63.Location = new System.Drawing.Point(8, 6);
            this.label63.Size = new System.Drawing.Size(93, 20);
            this.label63.Text = "[Destination]";
            // 
            // btnP2PApplyAdv
            // 
            this.btnP2PApplyAdv.Location = new System.Drawing.Point(437, 9);
            this.btnP2PApplyAdv.Size = new System.Drawing.Size(83, 24);
            this.btnP2PApplyAdv.Text = "Config to List";
            this.btnP2PApplyAdv.Click += new System.EventHandler(this.btnP2PApplyAdv_Click);
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(8, 6);
            this.label50.Size = new System.Drawing.Size(161, 22);
            this.label50.Text = "Advanced (One to Multi):";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel2.Controls.Add(this.label60);
            this.panel2.Controls.Add(this.numUDDevRateP2P_Adv);
            this.panel2.Controls.Add(this.cbxChFromP2P_Adv);
            this.panel2.Controls.Add(this.label51);
            this.panel2.Controls.Add(this.numUDPeriodP2P_Adv);
            this.panel2.Controls.Add(this.label49);
            this.panel2.Controls.Add(this.chbxStateP2P_Adv);
            this.panel2.Controls.Add(this.label62);
            this.panel2.Controls.Add(this.label65);
            this.panel2.Controls.Add(this.label16);
            this.panel2.Location = new System.Drawing.Point(9, 74);
            this.panel2.Size = new System.Drawing.Size(225, 117);
            // 
            // label60
            // 
            this.label60.Location = new System.Drawing.Point(164, 81);
            this.label60.Size = new System.Drawing.Size(50, 22);
            this.label60.Text = "% FSR";
            // 
            // numUDDevRateP2P_Adv
            // 
            this.numUDDevRateP2P_Adv.Location = new System.Drawing.Point(83, 81);
            this.numUDDevRateP2P_Adv.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUDDevRateP2P_Adv.Size = new System.Drawing.Size(77, 22);
            this.numUDDevRateP2P_Adv.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(8, 81);
            this.label16.Size = new System.Drawing.Size(207, 22);
            this.label16.Text = "Dead Band:";
            // 
            // cbxChFromP2P_Adv
            // 
            this.cbxChFromP2P_Adv.Location = new System.Drawing.Point(83, 29);
            this.cbxChFromP2P_Adv.Size = new System.Drawing.Size(129, 20);
            this.cbxChFromP2P_Adv.SelectedIndexChanged += new System.EventHandler(this.cbxChFromP2P_Adv_SelectedIndexChanged);
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(9, 29);
            this.label51.Size = new System.Drawing.Size(64, 20);
            this.label51.Text = "Channel:";
            // 
            // numUDPeriodP2P_Adv
            // 
            this.numUDPeriodP2P_Adv.Location = new System.Drawing.Point(83, 55);
            this.numUDPeriodP2P_Adv.Maximum = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.numUDPeriodP2P_Adv.Size = new System.Drawing.Size(77, 22);
            this.numUDPeriodP2P_Adv.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(9, 55);
            this.label49.Size = new System.Drawing.Size(109, 22);
            this.label49.Text = "Period time:";
            // 
            // chbxStateP2P_Adv
            // 
            this.chbxStateP2P_Adv.Location = new System.Drawing.Point(82, 5);
            this.chbxStateP2P_Adv.Size = new System.Drawing.Size(140, 22);
            this.chbxStateP2P_Adv.Text = "Change of state (CoS)";
            // 
            // label62
            // 
            this.label62.Location = new System.Drawing.Point(9, 6);
            this.label62.Size = new System.Drawing.Size(84, 20);
            this.label62.Text = "[Source]";
            // 
            // label65
            // 
            this.label65.Location = new System.Drawing.Point(165, 56);
            this.label65.Size = new System.Drawing.Size(109, 22);
            this.label65.Text = "second(s)";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(231, 109);
            this.pictureBox3.Size = new System.Drawing.Size(56, 24);
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(21, 49);
            this.label53.Size = new System.Drawing.Size(36, 20);
            this.label53.Text = "IP:";
            // 
            // label55
            // 
            this.label55.Location = new System.Drawing.Point(20, 28);
            this.label55.Size = new System.Drawing.Size(40, 20);
            this.label55.Text = "Name:";
            // 
            // FormAdamTCPLocal_P2P
            // 
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.ClientSize = new System.Drawing.Size(578, 388);
            this.ControlBox = false;
            this.Controls.Add(this.panelConfigP2P);
            this.Controls.Add(this.gbxP2P_Mode);
            this.Controls.Add(this.btnP2PAdvFollowCh0);
            this.Controls.Add(this.gbxP2P_Advanced);
            this.Controls.Add(this.gbxP2P_Basic);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Text = "FormAdamTCPLocal_P2P";
            this.Load += new System.EventHandler(this.FormAdamTCPLocal_P2P_Load);

		}
		#endregion

		#region Event Handling

		/// <summary>
		/// Nothing is read on Load. The module data arrives only through RefreshP2PInfo after
		/// SetReference has supplied the references.
		/// </summary>
		private void FormAdamTCPLocal_P2P_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Mode last read from the module by RefreshP2PInfo: 0 means not read or unsupported, 1
		/// basic, 2 advanced, 3 disabled. btnApplyP2PMode_Click skips the module write when the
		/// chosen radio button already matches it. Save decides which section to write from it, and
		/// a value of 0 is saved as a disabled section.
		/// </summary>
		private byte m_byP2PMode = 0;
		
		#endregion

		#region Methods

		/// <summary>
		/// 設定參考
		/// </summary>
		public void SetReference(ref System.Windows.Forms.StatusBar statusBarMain, ref System.Windows.Forms.TreeView tree, int i_iIndex, ref System.Collections.ArrayList adamList,  ref AdamSocket adamUDP, int[] i_iTimeout, int i_ParentWidth, int i_ParentHeight)
		{
			// Must be called before RefreshP2PInfo or any button handler. Every module call and
			// the selected module (adamList[m_iIndex]) come from these references.
			m_statusBarMain	= statusBarMain;
			tcpTree			= tree;
			this.adamList	= adamList;
			this.adamUDP	= adamUDP;
			m_iTimeout		= i_iTimeout;
			m_iIndex		= i_iIndex;
			// Width and height are stored only for btnP2P_CopyTo_Click.
			m_iTopWidth		= i_ParentWidth;
			m_iTopHeight	= i_ParentHeight;
		}

		/// <summary>
		/// 更新P2P設定
		/// </summary>
		public void RefreshP2PInfo()
		{
			AdamInformation adamInfo;
			int	iCh, i;
			byte[] i_byDestIP;
			Adam6000Type destType;
			int	iCount;
			bool bEnable=false;
			int iDelay=0;
			byte[] byCosIP = null;
			int byTargetModule=0;
			byte byVer=0;
			bool[] bCh=null;
			int iDR;
			bool bResult;
			try
			{
				// Cleared first so that an early return, a failed read or an exception leaves the
				// mode as 0. With 0, btnApplyP2PMode_Click does a full read and write for any
				// radio choice.
				m_byP2PMode = 0;
				// Overwrites the previous status text. Later failures in this refresh append to
				// it.
				m_statusBarMain.Text = "RefreshP2PInfo:";
				adamInfo = (AdamInformation)adamList[m_iIndex];

				// Puts the basic panel over the advanced one. Further down, hiding it is what
				// shows the advanced panel.
				gbxP2P_Basic.BringToFront();
				// P2P is offered only when the first ID byte is 0x60, the second is one of the
				// listed values, and the firmware check returns 1 for 3.01. Every other case
				// disables all panels and returns with the mode still 0.
				if (adamInfo.DeviceID[0] != 0x60)
				{
					m_statusBarMain.Text += "Not support.";
					gbxP2P_Basic.Visible = true;
					gbxP2P_Basic.Enabled = false;
					gbxP2P_Advanced.Enabled = false;
					gbxP2P_Mode.Enabled = false;
					panelConfigP2P.Enabled = false;
					return;
				}
				else if ((adamInfo.DeviceID[1] != 0x50)
					&& (adamInfo.DeviceID[1] != 0x51)
					&& (adamInfo.DeviceID[1] != 0x52)
					&& (adamInfo.DeviceID[1] != 0x60)
					&& (adamInfo.DeviceID[1] != 0x66)
					&& (adamInfo.DeviceID[1] != 0x15)
					&& (adamInfo.DeviceID[1] != 0x17)
					&& (adamInfo.DeviceID[1] != 0x18)
					)
				{ 
					m_statusBarMain.Text += "Not support.";
					gbxP2P_Basic.Visible = true;
					gbxP2P_Basic.Enabled = false;
					gbxP2P_Advanced.Enabled = false;
					gbxP2P_Mode.Enabled = false;
					panelConfigP2P.Enabled = false;
					return;
				}
				else if (UtClass.ChkFwSup(ref adamUDP, 3.01f) != 1)
				{ 
					m_statusBarMain.Text += "Above Ver 3.01 support.";
					gbxP2P_Basic.Visible = true;
					gbxP2P_Basic.Enabled = false;
					gbxP2P_Advanced.Enabled = false;
					gbxP2P_Mode.Enabled = false;
					panelConfigP2P.Enabled = false;
					return;
				}
				else
				{ 
					cbxNameP2P_Adv.Items.Clear();
					// Digital modules may target any of five digital models. Analog modules may
					// target only one model, so the destination name combo gets one item.
					if (IsDioModule())
					{
						cbxNameP2P_Adv.Items.Add("ADAM-6050/W");
						cbxNameP2P_Adv.Items.Add("ADAM-6051/W");
						cbxNameP2P_Adv.Items.Add("ADAM-6052");
						cbxNameP2P_Adv.Items.Add("ADAM-6060/W");
						cbxNameP2P_Adv.Items.Add("ADAM-6066");
					}
					else
					{ 
						cbxNameP2P_Adv.Items.Add("ADAM-6024");
					}
					// Items.Clear reset the index to -1, so setting it to 0 always fires
					// cbxNameP2P_Adv_SelectedIndexChanged. That handler fills the destination
					// channel list.
					cbxNameP2P_Adv.SelectedIndex = 0;
					gbxP2P_Basic.Enabled = true;
					gbxP2P_Advanced.Enabled = true;
					gbxP2P_Mode.Enabled = true;
					panelConfigP2P.Enabled = true;
					listViewP2P_Adv.BackColor = SystemColors.Window;
					// The same controls are reused for both module kinds. On digital modules the
					// dead band controls are hidden and label16 becomes a red hint. On analog
					// modules they are shown and the checkboxes read as deviation enable.
					if (IsDioModule())
					{
						label21.Enabled = false;
						numUDDevRateP2P_Basic.Enabled = false;
						label16.Enabled = true;
						numUDDevRateP2P_Adv.Enabled = false;
						label59.Enabled = false;
						label60.Enabled = false;

						label21.Visible = false;
						numUDDevRateP2P_Basic.Visible = false;
						label16.Visible = true;
						// The advanced period control has no minimum set. On digital modules a
						// period of 0 turns off P2P for that channel.
						label16.Text = "Period=0 => Disable P2P of the channel";
						label16.ForeColor = Color.Red;
						numUDDevRateP2P_Adv.Visible = false;
						label59.Visible = false;
						label60.Visible = false;

						chbxStateP2P_Basic.Text = "Change of state";
						chbxStateP2P_Adv.Text = "Change of state";
					}
					else
					{
						label21.Enabled = true;
						numUDDevRateP2P_Basic.Enabled = true;
						label16.Enabled = true;
						numUDDevRateP2P_Adv.Enabled = true;
						label59.Enabled = true;
						label60.Enabled = true;

						label21.Visible = true;
						numUDDevRateP2P_Basic.Visible = true;
						label16.Visible = true;
						label16.Text = "Dead Band:";
						label16.ForeColor = Color.Black;
						numUDDevRateP2P_Adv.Visible = true;
						label59.Visible = true;
						label60.Visible = true;

						chbxStateP2P_Basic.Text = "Deviation enable";
						chbxStateP2P_Adv.Text = "Deviation enable";
					}

					// The module's own address, formatted as dotted text. The same text is later
					// compared as a string with the typed destination address.
					i_byDestIP = adamInfo.IP;
					txtIPFromP2P_Basic.Text = string.Format("{0}.{1}.{2}.{3}", i_byDestIP[0], i_byDestIP[1], i_byDestIP[2], i_byDestIP[3]);
					txtIPFromP2P_Adv.Text = txtIPFromP2P_Basic.Text;
					txtNameP2P_Adv.Text = adamInfo.DeviceName;

					// 查詢目前Adam 模組為幾點
					destType = GetAdam6000Type(adamInfo.DeviceID[1]);
					if (IsDioModule())
					{
						// For 6051 modules, counter channels are listed after the digital inputs,
						// so the source channel count includes both.
						if (destType == Adam6000Type.Adam6051 || destType == Adam6000Type.Adam6051W)
						{
							iCount = DigitalInput.GetChannelTotal(destType) + Counter.GetChannelTotal(destType);
						}
						else
						{
							iCount = DigitalInput.GetChannelTotal(destType);
						}
					}
					else
					{
						// Analog modules use their analog input count as the number of source
						// channels.
						iCount = AnalogInput.GetChannelTotal(destType);
					}

					// A dead band of 5 is used when the digital overload is called, because that
					// overload has no dead band parameter.
					iDR = 5;
					bResult = false;
					if (IsDioModule())
					{
						// Channel 0xFF asks for the global record, which carries the mode, the
						// basic settings and the basic channel array.
						bResult = adamUDP.Configuration().GetP2P_Config(0xFF, out bEnable, out iDelay, out byCosIP, out byTargetModule, out byVer, out bCh);
					}
					else
					{
						bResult = adamUDP.Configuration().GetP2P_Config(0xFF, out bEnable, out iDelay, out byCosIP, out byTargetModule, out byVer, out bCh, out iDR);
					}
					if (bResult)
					{
						// The global record (channel 0xFF) encodes the mode. A version byte other
						// than 0xFF means disabled. Otherwise a non-zero period means basic and a
						// zero period means advanced. btnApplyP2PMode_Click writes exactly these
						// values.
						if (byVer != 0xFF)
						{
							m_byP2PMode = 3;
							rbtnBasicP2P.Checked = false;
							rbtnAdvP2P.Checked = false;
							rbtnDisableP2P.Checked = true;
							gbxP2P_Basic.Visible = true;
							gbxP2P_Basic.Enabled = false;
							gbxP2P_Advanced.Enabled = false;
						}
						else
						{
							gbxP2P_Basic.Enabled = true;
							gbxP2P_Advanced.Enabled = true;
							if (iDelay != 0) // Basic
							{
								m_byP2PMode = 1;
								rbtnBasicP2P.Checked = true;
								rbtnAdvP2P.Checked = false;
								rbtnDisableP2P.Checked = false;
								gbxP2P_Basic.Visible = true;

								// In basic mode the global record's enable flag fills the change
								// of state or deviation enable checkbox.
								chbxStateP2P_Basic.Checked = bEnable;
								// On digital modules iDR is still the preset 5 here, and the
								// control showing it is hidden.
								numUDDevRateP2P_Basic.Value = (decimal)iDR;
								// A period outside 1 to 4095 makes the control throw. The catch at
								// the end of this method then shows the message and leaves the
								// panels partly updated.
								numUDPeriodP2P_Basic.Value = iDelay;
								// The destination is shown as four dotted bytes from the returned
								// address array.
								txtIPToP2P_Basic.Text = string.Format("{0}.{1}.{2}.{3}", byCosIP[0], byCosIP[1], byCosIP[2], byCosIP[3]);
								// Rows are rebuilt from scratch. Each row's checkbox and its Yes
								// or No subitem both come from the returned channel array.
								listViewP2P_Basic.Items.Clear();
								for (i = 0; i < iCount; i++)
								{
									listViewP2P_Basic.Items.Add(i.ToString());
									if (bCh[i])
									{
										listViewP2P_Basic.Items[i].Checked = true;
										listViewP2P_Basic.Items[i].SubItems.Add("Yes");
									}
									else
									{
										listViewP2P_Basic.Items[i].Checked = false;
										listViewP2P_Basic.Items[i].SubItems.Add("No");
									}
								}
							}
							else // Advanced
							{
								m_byP2PMode = 2;
								rbtnBasicP2P.Checked = false;
								rbtnAdvP2P.Checked = true;
								rbtnDisableP2P.Checked = false;
								// Hiding the basic panel reveals the advanced panel behind it.
								gbxP2P_Basic.Visible = false;
								// Both are rebuilt in step, so the row index, the combo index and
								// the channel number stay equal. btnP2PApplyAdv_Click and
								// listViewP2P_Adv_SelectedIndexChanged rely on this.
								listViewP2P_Adv.Items.Clear();
								cbxChFromP2P_Adv.Items.Clear();
								for (iCh = 0; iCh < iCount; iCh++)
								{
									cbxChFromP2P_Adv.Items.Add(iCh.ToString());
									// The row is added before its record is read. When the read
									// fails, the row holds only the channel number.
									listViewP2P_Adv.Items.Add(iCh.ToString());

									if (IsDioModule())
									{
										bResult = adamUDP.Configuration().GetP2P_Config(iCh, out bEnable, out iDelay, out byCosIP, out byTargetModule, out byVer, out bCh);
									}
									else
									{
										bResult = adamUDP.Configuration().GetP2P_Config(iCh, out bEnable, out iDelay, out byCosIP, out byTargetModule, out byVer, out bCh, out iDR);
									}
									if (bResult)
									{
										if (iCh == 0)
										{
											// Channel 0 is selected only after its record has been
											// read successfully. This fires
											// cbxChFromP2P_Adv_SelectedIndexChanged, which fills
											// the editor fields from the module.
											cbxChFromP2P_Adv.SelectedIndex = 0;
										}
										if (bEnable)
										{
											listViewP2P_Adv.Items[iCh].SubItems.Add("Yes");
										}
										else
										{
											listViewP2P_Adv.Items[iCh].SubItems.Add("No");
										}
										// The period is stored as text. btnConfP2PApply_Click
										// converts it back with Convert.ToInt32.
										listViewP2P_Adv.Items[iCh].SubItems.Add(iDelay.ToString());
										listViewP2P_Adv.Items[iCh].SubItems.Add(string.Format("{0}.{1}.{2}.{3}", byCosIP[0], byCosIP[1], byCosIP[2], byCosIP[3]));
										if (IsDioModule())
										{
											// Removes the offset (0x11 digital, 0x0B analog) that
											// btnConfP2PApply_Click adds to the destination
											// channel.
											listViewP2P_Adv.Items[iCh].SubItems.Add((byTargetModule-0x11).ToString());
										}
										else
										{
											listViewP2P_Adv.Items[iCh].SubItems.Add((byTargetModule-0x0B).ToString());
										}
										// In a per-channel record the version byte holds the
										// destination model ID, decoded with the same table as the
										// device ID.
										destType = GetAdam6000Type(byVer);
										if (destType == Adam6000Type.Adam6050)
										{
											listViewP2P_Adv.Items[iCh].SubItems.Add("ADAM-6050/W");
										}
										else if (destType == Adam6000Type.Adam6051)
										{
											listViewP2P_Adv.Items[iCh].SubItems.Add("ADAM-6051/W");
										}
										else if (destType == Adam6000Type.Adam6052)
										{
											listViewP2P_Adv.Items[iCh].SubItems.Add("ADAM-6052");
										}
										else if (destType == Adam6000Type.Adam6060)
										{
											listViewP2P_Adv.Items[iCh].SubItems.Add("ADAM-6060/W");
										}
										else if (destType == Adam6000Type.Adam6066)
										{
											listViewP2P_Adv.Items[iCh].SubItems.Add("ADAM-6066");
										}
										else if (destType == Adam6000Type.Adam6024)
										{
											listViewP2P_Adv.Items[iCh].SubItems.Add("ADAM-6024");
										}
										else
										{
											listViewP2P_Adv.Items[iCh].SubItems.Add("Illegal ID");
										}
										if (IsDioModule())
										{
											// Digital records have no dead band, so the column is
											// filled with a placeholder.
											listViewP2P_Adv.Items[iCh].SubItems.Add("*****");
										}
										else
										{
											listViewP2P_Adv.Items[iCh].SubItems.Add(iDR.ToString());
										}
									}
									else
									{
										// A failed channel read is reported in the status bar, and
										// the loop goes on with the next channel.
										m_statusBarMain.Text += "GetP2P_Config(Advanced:" + iCh.ToString() + ") failed;";
									}
								}
							}
						}
					}
					else
					{
						// Without the global record the mode cannot be known, so all panels are
						// disabled and m_byP2PMode stays 0.
						m_statusBarMain.Text += "GetP2P_Config(Basic) failed;";
						gbxP2P_Basic.Visible = true;
						gbxP2P_Basic.Enabled = false;
						gbxP2P_Advanced.Enabled = false;
						gbxP2P_Mode.Enabled = false;
						panelConfigP2P.Enabled = false;
					}
				}
				// Unchecking this locks the basic channel list again after every refresh.
				chbxP2PBasicMask.Checked = false;

			} 
			catch(Exception ex)
			{
				// Any exception, including an out-of-range control value, ends the refresh here
				// with a message box.
				MessageBox.Show(ex.Message,"Error",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// The basic channel list can only be edited while this box is checked. The background
		/// color shows whether it is locked.
		/// </summary>
		private void chbxP2PBasicMask_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chbxP2PBasicMask.Checked)
			{
				listViewP2P_Basic.Enabled = true;
				listViewP2P_Basic.BackColor = SystemColors.Window;
			}
			else
			{
				listViewP2P_Basic.Enabled = false;
				listViewP2P_Basic.BackColor = SystemColors.Control;
			}
		}

		/// <summary>
		/// Maps the second device ID byte to a model. Unknown bytes return (Adam6000Type)0, which
		/// RefreshP2PInfo shows as "Illegal ID".
		/// </summary>
		protected Adam6000Type GetAdam6000Type(byte i_byName)
		{ 
			Adam6000Type ret;
			// 0x22 and 0x55 are decoded here but are not in the list of IDs that RefreshP2PInfo
			// accepts.
			if (i_byName == 0x15)
			{
				ret = Adam6000Type.Adam6015;
			}
			else if (i_byName == 0x17)
			{
				ret = Adam6000Type.Adam6017;
			}
			else if (i_byName == 0x18)
			{ 
				ret = Adam6000Type.Adam6018;
			}
			else if (i_byName == 0x22)
			{ 
				ret = Adam6000Type.Adam6022;
			}
			else if (i_byName == 0x24)
			{ 
				ret = Adam6000Type.Adam6024;
			}
			else if (i_byName == 0x50)
			{ 
				ret = Adam6000Type.Adam6050;
			}
			else if (i_byName == 0x51)
			{ 
				ret = Adam6000Type.Adam6051;
			}
			else if (i_byName == 0x52)
			{ 
				ret = Adam6000Type.Adam6052;
			}
			else if (i_byName == 0x55)
			{ 
				ret = Adam6000Type.Adam6055;
			}
			else if (i_byName == 0x60)
			{ 
				ret = Adam6000Type.Adam6060;
			}
			else if (i_byName == 0x66)
			{ 
				ret = Adam6000Type.Adam6066;
			}
			else
			{
				ret = 0;
			}
			return ret;
		}

		/// <summary>
		/// Switches the module's mode to the chosen radio button. When the choice equals
		/// m_byP2PMode, nothing is sent, but success is still reported and the form is refreshed.
		/// </summary>
		private void btnApplyP2PMode_Click(object sender, System.EventArgs e)
		{
			AdamInformation adamInfo;
			bool bResult=false;
			bool bEnable=false;
			int iDelay=0;
			byte[] byCosIP = null;
			int	byTargetModule=0;
			byte byVer=0;
			bool[] bCh=null;
			int byDR;

			bool bLocalEnable=false;
			int iLocalDelay=0;
			byte[] byLocalCosIP = null;
			int	byLocalTargetModule=0;
			byte byLocalVer=0;
			bool[] bLocalCh=null;
			int byLocalDR;
			// Only used for the IsDioModule checks that come later. The records come from the
			// module itself.
			adamInfo = (AdamInformation)adamList[m_iIndex];
			// Each mode change is a read-modify-write of the global record. Only the version byte
			// and, for basic or advanced, the period are changed. The remaining fields are written
			// back as they were read.
			if (rbtnDisableP2P.Checked)
			{
				if (m_byP2PMode == 3)
				{
					// The module already has this mode, so no write is needed. Setting true leads
					// to the success message and a refresh.
					bResult = true;
				}
				else
				{
					byLocalDR = 5; // Just fot old version FW
					if (IsDioModule())
					{ 
						bResult = adamUDP.Configuration().GetP2P_Config(0xFF, out bLocalEnable, out iLocalDelay, out byLocalCosIP, out byLocalTargetModule, out byLocalVer, out bLocalCh);
					}
					else
					{ 
						bResult = adamUDP.Configuration().GetP2P_Config(0xFF, out bLocalEnable, out iLocalDelay, out byLocalCosIP, out byLocalTargetModule, out byLocalVer, out bLocalCh, out byLocalDR);
					}
					if (bResult)
					{ 
						if (IsDioModule())
						{ 
							// Writing version 0 marks the global record as disabled.
							// RefreshP2PInfo reads any version other than 0xFF as mode 3.
							bResult = adamUDP.Configuration().SetP2P_Config(0xFF, bLocalEnable, iLocalDelay, byLocalCosIP, byLocalTargetModule, 0, bLocalCh);
						}
						else
						{ 
							bResult = adamUDP.Configuration().SetP2P_Config(0xFF, bLocalEnable, iLocalDelay, byLocalCosIP, byLocalTargetModule, 0, bLocalCh, byLocalDR);
						}
					}
					else
					{
						// A failed read returns before anything is written and without refreshing.
						MessageBox.Show("GetP2P_Config() failed!","Error");
						return;
					}
				}
			}
			else if (rbtnBasicP2P.Checked)
			{
				if (m_byP2PMode == 1)
				{
					bResult = true;
				}
				else
				{
					if (m_byP2PMode == 2) // 原本為advanced
					{
						// Only a warning. The 3 second default itself is applied further down when
						// the period read back is 0.
						MessageBox.Show("The period time of basic mode is set to default value (3 seconds).","Information",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
					}

					byLocalDR = 5; // Just for old version FW
					if (IsDioModule())
					{ 
						bResult = adamUDP.Configuration().GetP2P_Config(0xFF, out bLocalEnable, out iLocalDelay, out byLocalCosIP, out byLocalTargetModule, out byLocalVer, out bLocalCh);
					}
					else
					{ 
						bResult = adamUDP.Configuration().GetP2P_Config(0xFF, out bLocalEnable, out iLocalDelay, out byLocalCosIP, out byLocalTargetModule, out byLocalVer, out bLocalCh, out byLocalDR);
					}
					if (bResult)
					{ 
						// Basic mode is recognized by a non-zero period, so a zero period coming
						// from advanced mode is replaced with 3 seconds.
						if (iLocalDelay == 0)
						{
							iLocalDelay = 3;
						}
						if (IsDioModule())
						{ 
							// Version 0xFF together with a non-zero period is what RefreshP2PInfo
							// reads as basic mode.
							bResult = adamUDP.Configuration().SetP2P_Config(0xFF, bLocalEnable, iLocalDelay, byLocalCosIP, byLocalTargetModule, 0xFF, bLocalCh);
						}
						else
						{ 
							bResult = adamUDP.Configuration().SetP2P_Config(0xFF, bLocalEnable, iLocalDelay, byLocalCosIP, byLocalTargetModule, 0xFF, bLocalCh, byLocalDR);
						}
					}
					else
					{
						MessageBox.Show("GetP2P_Config() failed!","Error");
						return;
					}
				}
				// 先從模組取得用advanced mode先設定的資料回來
				// iDelay、cosIP、targetModule、ch[]四項不需改變
				// 或是時間為0就寫入3，否則時間不變
			}
			else	// Advanced
			{
				if (m_byP2PMode == 2)
				{
					bResult = true;
				}
				else
				{
					if (m_byP2PMode == 1) // 原先為basic
					{ 
						// The warning is shown before the module is read. When the read fails, the
						// mode stays unchanged anyway.
						MessageBox.Show("Basic mode will be turned off.(The period time of basic mode is set to 0 seconds.)","Information",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
					}

					byDR = 5; // Just for old version FW
					if (IsDioModule())
					{ 
						bResult = adamUDP.Configuration().GetP2P_Config(0xFF, out bEnable, out iDelay, out byCosIP, out byTargetModule, out byVer, out bCh);
					}
					else
					{ 
						bResult = adamUDP.Configuration().GetP2P_Config(0xFF, out bEnable, out iDelay, out byCosIP, out byTargetModule, out byVer, out bCh, out byDR);
					}
					if (bResult)
					{ 
						if (IsDioModule())
						{ 
							// A period of 0 with version 0xFF is what marks advanced mode.
							bResult = adamUDP.Configuration().SetP2P_Config(0xFF, bEnable, 0, byCosIP, byTargetModule, 0xFF, bCh);
						}
						else
						{ 
							bResult = adamUDP.Configuration().SetP2P_Config(0xFF, bEnable, 0, byCosIP, byTargetModule, 0xFF, bCh, byDR);
						}
					}
					else
					{
						MessageBox.Show("GetP2P_Config() failed!","Error");
						return;
					}
				}
				// 從控制項值時間設定為0、其他不變
			}
			if (bResult)
			{
				MessageBox.Show("Apply setting successfully.","Information",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
				// The refresh reads the mode back, so m_byP2PMode now follows what the module
				// reports.
				RefreshP2PInfo();
			}
			else
			{
				MessageBox.Show("Failed to apply setting.","Information",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Hidden by the designer. It writes the same global basic record as the basic branch of
		/// btnConfP2PApply_Click, taken from the same controls.
		/// </summary>
		private void btnP2PApplyBasic_Click(object sender, System.EventArgs e)
		{
			bool bResult=false;
			if (!IsValidIP(txtIPToP2P_Basic.Text))
			{
				MessageBox.Show("The IP address is invalid!","Error");
				return;
			}

			// IsValidIP has already accepted the text, so Parse yields a four-byte address.
			System.Net.IPAddress myIPA =System.Net.IPAddress.Parse( txtIPToP2P_Basic.Text);
			byte[] byDestIP = myIPA.GetAddressBytes();
			bool[] bCh;
			// One element per list row, so element i matches channel i. For example, with rows 0
			// and 2 checked out of 4, the array is true, false, true, false.
			bCh = new bool[this.listViewP2P_Basic.Items.Count];
			for (int i=0; i<this.listViewP2P_Basic.Items.Count; i++)
			{
				if (this.listViewP2P_Basic.Items[i].Checked)
				{
					bCh[i] = true;
				}
				else
				{
					bCh[i] = false;
				}
			}
			if (IsDioModule())
			{
				// Target module and version are both 0xFF in basic mode. The period must be
				// non-zero, which the control's minimum of 1 ensures.
				bResult = adamUDP.Configuration().SetP2P_Config(0xFF, chbxStateP2P_Basic.Checked, (int)numUDPeriodP2P_Basic.Value, byDestIP, 0xFF, 0xFF, bCh);
			}
			else
			{
				bResult = adamUDP.Configuration().SetP2P_Config(0xFF, chbxStateP2P_Basic.Checked, (int)numUDPeriodP2P_Basic.Value, byDestIP, 0xFF, 0xFF, bCh, (int)numUDDevRateP2P_Basic.Value);
			}
			if (bResult)
			{
				MessageBox.Show("Apply setting successfully.","Information",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
				RefreshP2PInfo();
			}
			else
			{
				MessageBox.Show("Failed to apply setting.","Information",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
			}
		}

		private void btnP2PApplyAdv_Click(object sender, System.EventArgs e) // Config to list
		{
			int iSelect;
			if (!IsValidIP(txtIPToP2P_Adv.Text))
			{
				MessageBox.Show("The IP address is invalid!","Error");
				return;
			}
			// This compares the text as typed, not the parsed addresses.
			if (txtIPFromP2P_Adv.Text == txtIPToP2P_Adv.Text)
			{
				MessageBox.Show("The destination IP address can not be the same as local IP!","Error",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
				return;
			}

			// This only updates the list row. The module is written when "Apply list" runs
			// btnConfP2PApply_Click.
			iSelect = cbxChFromP2P_Adv.SelectedIndex;
			if (chbxStateP2P_Adv.Checked)
			{ 
				listViewP2P_Adv.Items[iSelect].SubItems[1].Text = "Yes";
			}
			else
			{
				listViewP2P_Adv.Items[iSelect].SubItems[1].Text = "No";
			}
			// Decimal text such as "3". Apply list parses it with Convert.ToInt32.
			listViewP2P_Adv.Items[iSelect].SubItems[2].Text = numUDPeriodP2P_Adv.Value.ToString();
			listViewP2P_Adv.Items[iSelect].SubItems[3].Text = txtIPToP2P_Adv.Text;
			// The text is the destination channel index within cbxChToP2P_Adv, without the offset.
			// The offset is added only when the row is applied.
			listViewP2P_Adv.Items[iSelect].SubItems[4].Text = cbxChToP2P_Adv.Text;
			listViewP2P_Adv.Items[iSelect].SubItems[5].Text = cbxNameP2P_Adv.Text;
			// Digital rows keep "*****" in the dead band column.
			if (!IsDioModule())
			{ 
				listViewP2P_Adv.Items[iSelect].SubItems[6].Text = numUDDevRateP2P_Adv.Value.ToString();
			}
		}

		/// <summary>
		/// Writes whatever the selected radio button asks for. This is the only place where
		/// Advanced list rows reach the module. Rows edited by "Config to List" or by loading a
		/// file stay local until this runs.
		/// </summary>
		private void btnConfP2PApply_Click(object sender, System.EventArgs e) // Apply setting
		{
			bool bResult;
			int iByte;
			System.Net.IPAddress myIPA;
			byte[] byIP;
			bool[] bCh;
			bool	bEnable=false;
			int		iDelay=0;
			byte[]	byCosIP = null;
			int		byTargetModule=0;
			byte	byVer=0;
			bool[]	bLocalCh=null;
			int byDR=0;
			int byLocalDR=0;

			try
			{
				bResult = false;
				// The basic branch takes every value from the controls and writes only the global
				// record.
				if (this.rbtnBasicP2P.Checked)
				{
					if (!IsValidIP(txtIPToP2P_Basic.Text))
					{
						MessageBox.Show("The IP address is invalid!","Error");
						return;
					}
					if (txtIPToP2P_Basic.Text == txtIPFromP2P_Basic.Text)
					{
						MessageBox.Show("The destination IP address can not be the same as local IP!","Error",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
						return;
					}
					myIPA =System.Net.IPAddress.Parse( txtIPToP2P_Basic.Text);
					byIP = myIPA.GetAddressBytes();
	

					bCh = new bool[this.listViewP2P_Basic.Items.Count];
					for (iByte=0; iByte<this.listViewP2P_Basic.Items.Count; iByte++)
					{
						if (this.listViewP2P_Basic.Items[iByte].Checked)
						{
							bCh[iByte] = true;
						}
						else
						{
							bCh[iByte] = false;
						}
					}
					if (IsDioModule())
					{
						bResult = adamUDP.Configuration().SetP2P_Config(0xFF, chbxStateP2P_Basic.Checked, (int)numUDPeriodP2P_Basic.Value, byIP, 0xFF, 0xFF, bCh);
					}
					else
					{
						bResult = adamUDP.Configuration().SetP2P_Config(0xFF, chbxStateP2P_Basic.Checked, (int)numUDPeriodP2P_Basic.Value, byIP, 0xFF, 0xFF, bCh, (int)numUDDevRateP2P_Basic.Value);
					}
				}
				else if (this.rbtnAdvP2P.Checked)
				{
					// The global record is rewritten with period 0 and version 0xFF first, so the
					// module is in advanced mode before any per-channel record is sent.
					if (IsDioModule())  // DIO
					{
						if (adamUDP.Configuration().GetP2P_Config(0xFF, out bEnable, out iDelay, out byCosIP, out byTargetModule, out byVer, out bLocalCh))
						{
							bResult = adamUDP.Configuration().SetP2P_Config(0xFF, bEnable, 0, byCosIP, byTargetModule, 0xFF, bLocalCh);
						}
						else
						{
							MessageBox.Show("GetP2P_Config() failed!","Error");
							return;
						}
					}
					else  // AIO
					{
						if (adamUDP.Configuration().GetP2P_Config(0xFF, out bEnable, out iDelay, out byCosIP, out byTargetModule, out byVer, out bLocalCh, out byDR))
						{
							bResult = adamUDP.Configuration().SetP2P_Config(0xFF, bEnable, 0, byCosIP, byTargetModule, 0xFF, bLocalCh, byDR);
						}
						else
						{
							MessageBox.Show("GetP2P_Config() failed!","Error");
							return;
						}
					}

					// Row columns are 0 channel, 1 CoS, 2 period, 3 IP, 4 destination channel, 5
					// module name, 6 dead band. Rows are written in order, and the first failed
					// write ends the loop. Rows written before that stay on the module.
					for (iByte=0; iByte<this.listViewP2P_Adv.Items.Count; iByte++)
					{
						// Row text that cannot be parsed throws. The catch at the end of the
						// method then reports failure, and rows sent before that stay on the
						// module.
						myIPA =System.Net.IPAddress.Parse( listViewP2P_Adv.Items[iByte].SubItems[3].Text);
						byCosIP = myIPA.GetAddressBytes();
						if (listViewP2P_Adv.Items[iByte].SubItems[1].Text == "Yes")
						{
							bEnable = true;
						}
						else
						{
							bEnable = false;
						}
						// Rows take their enable flag, period and address from the list text, not
						// from the module.
						iDelay = Convert.ToInt32(listViewP2P_Adv.Items[iByte].SubItems[2].Text);
						if (IsDioModule())
						{
							// The destination channel is stored with an offset of 0x11 for digital
							// modules and 0x0B for analog modules. For example, destination
							// channel 2 is sent as 0x13 on a digital module and 0x0D on an analog
							// module. RefreshP2PInfo and cbxChFromP2P_Adv_SelectedIndexChanged
							// subtract the same offsets.
							byTargetModule = Convert.ToInt32(listViewP2P_Adv.Items[iByte].SubItems[4].Text) + 0x11;
							// Module names map to the same ID bytes that GetAdam6000Type decodes.
							// Any name not matched here is sent as 0x66.
							if (listViewP2P_Adv.Items[iByte].SubItems[5].Text == "ADAM-6050/W")
							{
								byVer = 0x50;
							}
							else if (listViewP2P_Adv.Items[iByte].SubItems[5].Text == "ADAM-6051/W")
							{
								byVer = 0x51;
							}
							else if (listViewP2P_Adv.Items[iByte].SubItems[5].Text == "ADAM-6052")
							{
								byVer = 0x52;
							}
							else if (listViewP2P_Adv.Items[iByte].SubItems[5].Text == "ADAM-6060/W")
							{
								byVer = 0x60;
							}
							else
							{
								byVer = 0x66;
							}
							// Each channel record is sent with the channel array read from the
							// global record just before.
							bResult = adamUDP.Configuration().SetP2P_Config(iByte, bEnable, iDelay, byCosIP, byTargetModule, byVer, bLocalCh);
						}
						else
						{
							byTargetModule = Convert.ToInt32(listViewP2P_Adv.Items[iByte].SubItems[4].Text) + 0x0B;
							// Analog rows always target model ID 0x24. The name column is not read
							// for them.
							byVer = 0x24;
							// Only analog rows parse the dead band column. Digital rows keep
							// "*****" there.
							byDR = Convert.ToInt32(listViewP2P_Adv.Items[iByte].SubItems[6].Text);
							bResult = adamUDP.Configuration().SetP2P_Config(iByte, bEnable, iDelay, byCosIP, byTargetModule, byVer, bLocalCh, byDR);
						}
						if (!bResult)
						{
							break;
						}
					}
				}
				else
				{
					// Disable keeps the period and other fields. It only writes version 0x00,
					// which RefreshP2PInfo then reads back as disabled.
					if (IsDioModule()) // DIO
					{
						if (adamUDP.Configuration().GetP2P_Config(0xFF, out bEnable, out iDelay, out byCosIP, out byTargetModule, out byVer, out bLocalCh))
						{
							bResult = adamUDP.Configuration().SetP2P_Config(0xFF, bEnable, iDelay, byCosIP, byTargetModule, 0x00, bLocalCh);
						}
						else
						{
							MessageBox.Show("GetP2P_Config() failed!","Error");
							return;
						}
					}
					else
					{
						if (adamUDP.Configuration().GetP2P_Config(0xFF, out bEnable, out iDelay, out byCosIP, out byTargetModule, out byVer, out bLocalCh, out byLocalDR))
						{
							bResult = adamUDP.Configuration().SetP2P_Config(0xFF, bEnable, iDelay, byCosIP, byTargetModule, 0x00, bLocalCh, byLocalDR);
						}
						else
						{
							MessageBox.Show("GetP2P_Config() failed!","Error");
							return;
						}
					}
				}
				if (bResult)
				{
					MessageBox.Show("Apply setting successfully.","Information",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
					// After any successful apply the list is rebuilt from the module, so the
					// screen shows what was actually stored.
					RefreshP2PInfo();
				}
				else
				{
					MessageBox.Show("Failed to apply setting.","Information",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
				}
			}
			catch
			{
				// Any exception during validation, parsing or sending ends here. The form is not
				// refreshed.
				MessageBox.Show("Failed to apply configuration.","Error",MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Discards all edits that were not applied, including loaded files, by reading the module
		/// again.
		/// </summary>
		private void btnConfP2PReset_Click(object sender, System.EventArgs e)
		{
			RefreshP2PInfo();
		}

		/// <summary>
		/// Fills the advanced editor with one channel's record straight from the module. The
		/// selected index is used as the channel number.
		/// </summary>
		private void cbxChFromP2P_Adv_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			bool bEnable = false;
			int iDelay = 0;
			byte[] byCosIP = null;
			int byTargetModule = 0;
			byte byVer = 0;
			bool[] bCh = null;
			bool bResult = false;
			// Preset for digital modules, whose overload does not return a dead band.
			int byDR = 5;

			if (IsDioModule())
			{			
				bResult = adamUDP.Configuration().GetP2P_Config(cbxChFromP2P_Adv.SelectedIndex, out bEnable, out iDelay, out byCosIP, out byTargetModule, out byVer, out bCh);
			}
			else
			{
				bResult = adamUDP.Configuration().GetP2P_Config(cbxChFromP2P_Adv.SelectedIndex, out bEnable, out iDelay, out byCosIP, out byTargetModule, out byVer, out bCh, out byDR);
			}

			if (bResult)
			{
				chbxStateP2P_Adv.Checked = bEnable;
				// Throws if the stored period is above the 4095 maximum of the control.
				numUDPeriodP2P_Adv.Value = iDelay;
				txtIPToP2P_Adv.Text = string.Format("{0}.{1}.{2}.{3}", byCosIP[0], byCosIP[1], byCosIP[2], byCosIP[3]);
				// The module name must be selected before the destination channel. Changing the
				// name clears and refills cbxChToP2P_Adv.
				if (IsDioModule())
				{
					// A destination ID outside this table leaves the name combo as it was.
					if (byVer == 0x50)
					{ 
						cbxNameP2P_Adv.SelectedIndex = 0;
					}
					else if (byVer == 0x51)
					{ 
						cbxNameP2P_Adv.SelectedIndex = 1;
					}
					else if (byVer == 0x52)
					{ 
						cbxNameP2P_Adv.SelectedIndex = 2;
					}
					else if (byVer == 0x60)
					{ 
						cbxNameP2P_Adv.SelectedIndex = 3;
					}
					else if (byVer == 0x66)
					{ 
						cbxNameP2P_Adv.SelectedIndex = 4;
					}
				}
				else
				{
					if (byVer == 0x24)
					{
						cbxNameP2P_Adv.SelectedIndex = 0;
					}
					// The dead band is copied only for analog modules. A value outside 1 to 100
					// makes the control throw.
					numUDDevRateP2P_Adv.Value = byDR;
				}
				if (IsDioModule())
				{
					// The stored channel is selected only when it is at or above the offset and
					// within the list for the selected module. Otherwise the first channel
					// selected by the name handler is kept.
					if (byTargetModule >= 0x11 && cbxChToP2P_Adv.Items.Count > byTargetModule-0x11)
					{
						cbxChToP2P_Adv.SelectedIndex = byTargetModule-0x11;
					}
				}
				else
				{
					if (byTargetModule >= 0x0B && cbxChToP2P_Adv.Items.Count > byTargetModule-0x0B)
					{
						cbxChToP2P_Adv.SelectedIndex = byTargetModule-0x0B;
					}
				}

			}
			else
			{
				m_statusBarMain.Text += "GetP2P_Config(Advanced:" + cbxChFromP2P_Adv.SelectedIndex.ToString() + ") failed;";
			}
		}

		private void cbxNameP2P_Adv_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// If the index matches no branch, Type stays 0 and the channel total for that value
			// decides the list size.
			Adam6000Type Type = (Adam6000Type)0;
			int iChannel = 0;

			cbxChToP2P_Adv.Items.Clear();
			if (IsDioModule())
			{
				if (cbxNameP2P_Adv.SelectedIndex == 0)
				{
					Type = Adam6000Type.Adam6050;
				}
				else if	(cbxNameP2P_Adv.SelectedIndex == 1)
				{
					Type = Adam6000Type.Adam6051;
				}
				else if	(cbxNameP2P_Adv.SelectedIndex == 2)
				{
					Type = Adam6000Type.Adam6052;
				}
				else if	(cbxNameP2P_Adv.SelectedIndex == 3)
				{
					Type = Adam6000Type.Adam6060;
				}
				else if (cbxNameP2P_Adv.SelectedIndex == 4)
				{
					Type = Adam6000Type.Adam6066;	
				}
				// The destination list counts the output channels of the chosen target model, not
				// the inputs of this module.
				iChannel = DigitalOutput.GetChannelTotal(Type);
			}
			else
			{
				if (cbxNameP2P_Adv.SelectedIndex == 0)
				{
					Type = Adam6000Type.Adam6024;
				}
				// On analog modules the only target is the analog output model, so the list holds
				// its output channels.
				iChannel = AnalogOutput.GetChannelTotal(Type);
			}


			// Channel entries are plain indexes "0", "1" and so on. Their text is what Config to
			// List copies into the row.
			for (int i=0; i<iChannel; i++)
			{
				cbxChToP2P_Adv.Items.Add(i.ToString());
			}
			// The first destination channel is selected whenever the list is non-empty, so a
			// following restore from the module or list only has to override it.
			if (cbxChToP2P_Adv.Items.Count > 0)
			{
				cbxChToP2P_Adv.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Loads the clicked row into the editor. The source combo is set first, which reads the
		/// module, and then the row's text overwrites those fields.
		/// </summary>
		private void listViewP2P_Adv_SelectedIndexChanged(object sender, System.EventArgs e) // Select item
		{
			int iSelect;
			if (listViewP2P_Adv.Items.Count > 0)
			{
				if (listViewP2P_Adv.SelectedIndices.Count > 0)
				{
					// Guards against a selected row that has no matching source channel in the
					// combo.
					if (cbxChFromP2P_Adv.Items.Count > listViewP2P_Adv.SelectedIndices[0])
					{
						// Setting the source channel first reloads the editor from the module. The
						// row's values then overwrite it, so list edits not yet applied take
						// precedence over the module values.
						cbxChFromP2P_Adv.SelectedIndex = listViewP2P_Adv.SelectedIndices[0];
					
						try
						{
							iSelect = cbxChFromP2P_Adv.SelectedIndex;
							// The destination address is copied as text. It is checked only when
							// Config to List or Apply list runs.
							txtIPToP2P_Adv.Text = listViewP2P_Adv.Items[iSelect].SubItems[3].Text;
							if (listViewP2P_Adv.Items[iSelect].SubItems[1].Text=="Yes")
							{
								chbxStateP2P_Adv.Checked = true;
							}
							else
							{
								chbxStateP2P_Adv.Checked = false;
							}
							numUDPeriodP2P_Adv.Value = Convert.ToInt32(listViewP2P_Adv.Items[iSelect].SubItems[2].Text);
							if (IsDioModule())
							{
								// The name is chosen before the channel, because the name handler
								// refills the channel list and resets it to channel 0.
								if (listViewP2P_Adv.Items[iSelect].SubItems[5].Text == "ADAM-6050/W")
								{
									cbxNameP2P_Adv.SelectedIndex = 0;
								}
								else if (listViewP2P_Adv.Items[iSelect].SubItems[5].Text == "ADAM-6051/W")
								{
									cbxNameP2P_Adv.SelectedIndex = 1;
								}
								else if (listViewP2P_Adv.Items[iSelect].SubItems[5].Text == "ADAM-6052")
								{
									cbxNameP2P_Adv.SelectedIndex = 2;
								}
								else if (listViewP2P_Adv.Items[iSelect].SubItems[5].Text == "ADAM-6060/W")
								{
									cbxNameP2P_Adv.SelectedIndex = 3;
								}
								else
								{
									cbxNameP2P_Adv.SelectedIndex = 4;
								}
								// A channel index outside the refilled list throws. The empty
								// outer catch then skips the remaining fields.
								cbxChToP2P_Adv.SelectedIndex = Convert.ToInt32(listViewP2P_Adv.Items[iSelect].SubItems[4].Text);
							}
							else
							{
								try
								{ 
									// A non-numeric or out-of-range channel falls back to channel
									// 0 instead of aborting.
									cbxChToP2P_Adv.SelectedIndex = Convert.ToInt32(listViewP2P_Adv.Items[iSelect].SubItems[4].Text);
								}
								catch
								{
									cbxChToP2P_Adv.SelectedIndex = 0;
								}
								// When the name combo is already at index 0, this raises no change
								// event and the channel chosen above stays selected. Otherwise the
								// name handler resets the channel to 0.
								cbxNameP2P_Adv.SelectedIndex = 0;
								numUDDevRateP2P_Adv.Value = Convert.ToInt32(listViewP2P_Adv.Items[iSelect].SubItems[6].Text);
							}
						}
						catch	
						{}
					}
				}
			}
		}
		
		private bool IsValidIP(string i_szIP)
		{
			string szIP;
			int	iInd;
			int	iTemp;
			string[] myIP;
			szIP = i_szIP;
			myIP = szIP.Split('.');
			if (myIP.Length == 4)
			{
				for (iInd=0; iInd<4; iInd++)
				{
					if ( (myIP[iInd].Length>0) && (myIP[iInd].Length<=3) )
					{
						if (!int.TryParse(myIP[iInd], out iTemp) || iTemp<0 || iTemp>255)
						{
							return false;
						}
					}
					else
					{
						return false;
					}
				}
			}
			else
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes the screen state, not a fresh read from the module. Which section gets content
		/// depends on m_byP2PMode from the last refresh, not on the radio buttons.
		/// </summary>
		private void btnConfP2PSave_Click(object sender, System.EventArgs e)
		{
			AdamInformation adamInfo;
			adamInfo = (AdamInformation)adamList[m_iIndex];
			SaveFileDialog m_saveConfigFile = new SaveFileDialog();
			m_saveConfigFile.Filter = "Config file (*.cfg)|*.cfg";
			if (IsDioModule())
			{
				// The default name carries both ID bytes as hex. For example, IDs 0x60 and 0x50
				// give "P2P_Conf_DIO_6050".
				m_saveConfigFile.FileName = "P2P_Conf_DIO_" + adamInfo.DeviceID[0].ToString("X02") + adamInfo.DeviceID[1].ToString("X02");
			}
			else
			{
				m_saveConfigFile.FileName = "P2P_Conf_AI_" + adamInfo.DeviceID[0].ToString("X02") + adamInfo.DeviceID[1].ToString("X02");
			}
			FileStream stream = null;
			BinaryWriter bw = null;
			string sFileName = "";
			string sContext = "";
			byte[] byContext;
			
			// Holds the basic channel mask first and is reused for the checksum after being reset.
			int	iCh = 0;
			int	iChTemp;

			if (m_saveConfigFile.ShowDialog() == DialogResult.OK)
			{
				sFileName = m_saveConfigFile.FileName;
				try 
				{
					if (stream == null)         
						stream = new FileStream(sFileName, FileMode.Create);
					if (bw == null)         
						bw = new BinaryWriter(stream);

					if (IsDioModule())
					{
						sContext += "@@ Peer to peer config (Digital) file:V1.00.23" + "\r";
					}
					else
					{
						// The space in "(Analog )" is part of the marker that Load searches for.
						// Load rejects the file if this marker is changed.
						sContext += "@@ Peer to peer config (Analog ) file:V1.00.23" + "\r";
					}
					// Save always writes lines ending in "\r" only, and in this order. Load finds
					// each value by searching for the next label prefixed with "\r". Reordering or
					// renaming a line here breaks Load.
					sContext += "@ ModuleID0:" + adamInfo.DeviceID[0].ToString("X02") + "\r";
					sContext += "@ ModuleID1:" + adamInfo.DeviceID[1].ToString("X02") + "\r";
					// The mode is written as a single digit, 0 to 3. Load reads only that one
					// character.
					sContext += "@ Mode:" + m_byP2PMode.ToString() + "\r";
					// Basic values come from the controls, not the module, so edits that were not
					// applied are saved too.
					if (m_byP2PMode == 1) // Basic
					{
						sContext += "@@ Basic setting" + "\r";
						sContext += "@ Period time:" + numUDPeriodP2P_Basic.Value.ToString() + "\r";
						sContext += "@ Change of state:" + chbxStateP2P_Basic.Checked.ToString() + "\r";
						sContext += "@ Deviation rate:" + numUDDevRateP2P_Basic.Value.ToString() + "\r";
						sContext += "@ Map to IP:" + txtIPToP2P_Basic.Text + "\r";
						for (iChTemp=0; iChTemp<listViewP2P_Basic.Items.Count; iChTemp++)
						{
							if (listViewP2P_Basic.Items[iChTemp].Checked)
							{
								// Bit i is set when channel i is checked. For example, channels 0
								// and 2 give 0x5, saved as "00000005". Load reads it back with
								// base 16.
								iCh = iCh + (1 << iChTemp);
							}
						}
						sContext += "@ Map to mask:" + iCh.ToString("X08") + "\r";
						sContext += "@@ Basic end" + "\r";
						// The basic and advanced section markers are written in every mode, so the
						// layout Load expects never changes.
						sContext += "@@ Advanced setting" + "\r";
						// A count of 00 keeps the Advanced section well-formed for Load even when
						// no rows are written.
						sContext += "@@ Advanced end:00" + "\r";
					}
					else if (m_byP2PMode == 2) // Advanced
					{
						sContext += "@@ Basic setting" + "\r";
						sContext += "@@ Basic end" + "\r";
						sContext += "@@ Advanced setting" + "\r";
						for (iChTemp=0; iChTemp<listViewP2P_Adv.Items.Count; iChTemp++)
						{
							sContext += "@";

							sContext += "CH#" + listViewP2P_Adv.Items[iChTemp].SubItems[0].Text + "\t";
							sContext += "CS#" + listViewP2P_Adv.Items[iChTemp].SubItems[1].Text + "\t";
							sContext += "PT#" + listViewP2P_Adv.Items[iChTemp].SubItems[2].Text + "\t";
							sContext += "IP#" + listViewP2P_Adv.Items[iChTemp].SubItems[3].Text + "\t";
							sContext += "MC#" + listViewP2P_Adv.Items[iChTemp].SubItems[4].Text + "\t";
							sContext += "MM#" + listViewP2P_Adv.Items[iChTemp].SubItems[5].Text + "\t";
							sContext += "DR#" + listViewP2P_Adv.Items[iChTemp].SubItems[6].Text + "\t";
							sContext += "\r";
						}
						// The row count is written as two uppercase hex digits, for example 12
						// rows as "0C". Load reads exactly two hex digits back.
						sContext += "@@ Advanced end:" + listViewP2P_Adv.Items.Count.ToString("X02") + "\r";
					}
					else // Disable
					{
						sContext += "@@ Basic setting" + "\r";
						sContext += "@@ Basic end" + "\r";
						sContext += "@@ Advanced setting" + "\r";
						sContext += "@@ Advanced end:00" + "\r";
					}
					sContext += "@@@@ End";

					// The checksum is the plain sum of the ASCII bytes of everything up to and
					// including "@@@@ End", appended as eight uppercase hex digits. For example,
					// bytes "AB" give 65 + 66 = 131, written as "00000083". Nothing may follow it,
					// because Load compares the whole remainder of the file.
					byContext = Encoding.ASCII.GetBytes(sContext);
					// Reset here because it still holds the basic mask at this point.
					iCh = 0;
					for (iChTemp=0; iChTemp<byContext.Length; iChTemp++)
					{
						iCh = iCh + byContext[iChTemp];
					}
					sContext += iCh.ToString("X08");
		
					byContext = Encoding.ASCII.GetBytes(sContext);
					// Writing a byte array with BinaryWriter adds no length prefix, so the file
					// holds only the ASCII text.
					bw.Write(byContext);

					if (bw != null) 
					{
						bw.Close();
						bw = null;
					}
					if (stream != null) 
					{
						stream.Close();
						stream = null;
					}

					MessageBox.Show("Save config file successfully!","Information",MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				}
				catch
				{
					// Streams opened before the failure are closed before the error message is
					// shown.
					if (bw != null) 
					{
						bw.Close();
						bw = null;
					}
					if (stream != null) 
					{
						stream.Close();
						stream = null;
					}
					MessageBox.Show("Fail to save config file","Error",MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				}
			}
		}

		/// <summary>
		/// Fills the controls from a saved file without touching the module. The file must match
		/// this module kind, both ID bytes and the checksum. Applying still needs Apply list.
		/// </summary>
		private void btnConfP2PLoad_Click(object sender, System.EventArgs e)
		{
			AdamInformation adamInfo;
			adamInfo = (AdamInformation)adamList[m_iIndex];

			OpenFileDialog m_openConfigFile = new OpenFileDialog();  
			m_openConfigFile.Filter = "Config file (*.cfg)|*.cfg|All files (*.*)|*.*";
			FileStream stream = null;
			BinaryReader br = null;
			string sFileName = "";
			string sContext = "";
			byte[] byContext;
			int	iCh;
			int	i;
			bool bResult;
			string	sIndex;
			string	sText;
			if (m_openConfigFile.ShowDialog() == DialogResult.OK)
			{
				sFileName = m_openConfigFile.FileName;
				try 
				{
					if (stream == null)         
						stream = new FileStream(sFileName, FileMode.Open, FileAccess.Read);
					if (br == null)         
						br = new BinaryReader(stream);

					FileInfo objFileInfo = new FileInfo(sFileName);
					iCh = Convert.ToInt32(objFileInfo.Length);
					byContext=new byte[iCh]; 
					byContext = br.ReadBytes(iCh);
					// The whole file is decoded as ASCII into one string, and every later check
					// searches this string.
					sContext = Encoding.ASCII.GetString(byContext, 0, byContext.Length);
					bResult = true;
					if (IsDioModule())
					{
						if (sContext.IndexOf("@@ Peer to peer config (Digital)") == -1)
						{
							MessageBox.Show("The file is not digital config file!","Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
							bResult = false;
						}
					}
					else
					{
						if (sContext.IndexOf("@@ Peer to peer config (Analog )") == -1)
						{
							MessageBox.Show("The file is not analog config file!","Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
							bResult = false;
						}
					}

					if (bResult)
					{
						sIndex = adamInfo.DeviceID[0].ToString("X02");
						sText = adamInfo.DeviceID[1].ToString("X02");
						// The offset of 10 is the length of "ModuleID0:" and "ModuleID1:". The
						// file is only accepted for a module with the same two ID bytes, each
						// compared as two hex digits.
						if (sIndex != sContext.Substring(sContext.IndexOf("ModuleID0:")+10, 2)
							|| sText != sContext.Substring(sContext.IndexOf("ModuleID1:")+10, 2))
						{
							MessageBox.Show("The module ID is illegal!","Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
							bResult = false;
						}

						// The offset of 8 is the length of "@@@@ End". The text after that marker
						// must equal the recomputed sum exactly, so a trailing newline added by an
						// editor makes the check fail.
						byContext = Encoding.ASCII.GetBytes(sContext.Substring(0, (sContext.IndexOf("@@@@ End")+8)));
						iCh = 0;
						for (i=0; i<byContext.Length; i++)
						{
							iCh = iCh + byContext[i];
						}
						if (iCh.ToString("X08") != sContext.Substring(sContext.IndexOf("@@@@ End")+8))
						{
							MessageBox.Show("The checksum is illegal!","Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
							bResult = false;
						}
					}
					if (bResult)
					{
						// Only the single character after "Mode:" is read. Any value other than 1
						// or 2, including 0 or 3, loads as disabled.
						sText = sContext.Substring(sContext.IndexOf("Mode:")+5, 1);
						if (sText == "1") // Basic
						{
							rbtnBasicP2P.Checked =	true;
							rbtnAdvP2P.Checked	 =	false;
							rbtnDisableP2P.Checked = false;
							gbxP2P_Basic.Visible = true;

							// The offsets used with Substring (14, 17, 12, 14) are the lengths of
							// the labels "@ Period time:", "@ Deviation rate:", "@ Map to IP:" and
							// "@ Map to mask:". Each offset must change together with its label in
							// Save.
							sIndex = sContext.Substring(sContext.IndexOf("@ Period time:"), sContext.IndexOf("\r@ Change of state:") - sContext.IndexOf("@ Period time:"));
							numUDPeriodP2P_Basic.Value = Convert.ToInt32(sIndex.Substring(14));
							// The enable flag is true only if the exact text "@ Change of
							// state:True" appears anywhere in the file.
							if (sContext.IndexOf("@ Change of state:True") != -1)
							{
								chbxStateP2P_Basic.Checked = true;
							}
							else
							{
								chbxStateP2P_Basic.Checked = false;
							}
							
							sIndex = sContext.Substring(sContext.IndexOf("@ Deviation rate:"), sContext.IndexOf("\r@ Map to IP:") - sContext.IndexOf("@ Deviation rate:"));
							numUDDevRateP2P_Basic.Value = Convert.ToInt32(sIndex.Substring(17));
							
							sIndex = sContext.Substring(sContext.IndexOf("@ Map to IP:"), sContext.IndexOf("\r@ Map to mask:") - sContext.IndexOf("@ Map to IP:"));
							txtIPToP2P_Basic.Text = sIndex.Substring(12);
							
							sIndex = sContext.Substring(sContext.IndexOf("@ Map to mask:"), sContext.IndexOf("\r@@ Basic end") - sContext.IndexOf("@ Map to mask:"));
							// The mask is read as hex, so "00000005" gives 5.
							iCh = Convert.ToInt32(sIndex.Substring(14), 16);
							listViewP2P_Basic.Items.Clear();
							// The row count comes from the current module, not from the file. Mask
							// bits above that count are ignored.
							Adam6000Type destType  = GetAdam6000Type(adamInfo.DeviceID[1]);
							int iAO;
							if (IsDioModule())
							{
								if (destType == Adam6000Type.Adam6051 || destType == Adam6000Type.Adam6051W)
								{
									iAO = DigitalInput.GetChannelTotal(destType) + Counter.GetChannelTotal(destType);
								}
								else
								{
									iAO = DigitalInput.GetChannelTotal(destType);
								}
							}
							else
							{
								iAO = AnalogInput.GetChannelTotal(destType);
							}
							for (i=0; i<iAO; i++)
							{
								listViewP2P_Basic.Items.Add(i.ToString());
								// The shift binds tighter than the AND, so this tests bit i. With
								// mask 5, rows 0 and 2 are checked.
								if ( (iCh >> i & 0x01) > 0)
								{
									listViewP2P_Basic.Items[i].Checked = true;
								}
								else
								{
									listViewP2P_Basic.Items[i].Checked = false;
								}
							}
						}
						else if (sText == "2")
						{
							rbtnBasicP2P.Checked =	false;
							rbtnAdvP2P.Checked	 =	true;
							rbtnDisableP2P.Checked = false;
							gbxP2P_Basic.Visible = false;

							sIndex = sContext.Substring(sContext.IndexOf("@@ Advanced end:"), sContext.IndexOf("\r@@@@ End") - sContext.IndexOf("@@ Advanced end:"));
							// The row count is read as exactly two hex digits after "@@ Advanced
							// end:", which is 16 characters long.
							iCh = Convert.ToInt32(sIndex.Substring(16, 2), 16);
							listViewP2P_Adv.Items.Clear();
							for (i=0; i<iCh; i++)
							{
								// Each row runs from its "@CH#n" to the next row's marker. The
								// last row runs to "@@ Advanced end:". Rows must therefore be
								// numbered 0 to count-1 without gaps.
								if (i == iCh-1)
								{
									sText = sContext.Substring(sContext.IndexOf("@CH#"+i.ToString()), sContext.IndexOf("@@ Advanced end:") - sContext.IndexOf("@CH#"+i.ToString()));
								}
								else
								{
									sText = sContext.Substring(sContext.IndexOf("@CH#"+i.ToString()), sContext.IndexOf("@CH#"+(i+1).ToString()) - sContext.IndexOf("@CH#"+i.ToString()));
								}
								listViewP2P_Adv.Items.Add(i.ToString());
								// Any text other than "\tCS#Yes" in the row is loaded as "No".
								if (sText.IndexOf("\tCS#Yes") != -1)
								{
									listViewP2P_Adv.Items[i].SubItems.Add("Yes");
								}
								else
								{
									listViewP2P_Adv.Items[i].SubItems.Add("No");
								}
								// Each field runs from its three-letter label to the tab before
								// the next label, and Substring(3) drops the label. For example,
								// "PT#3" gives "3".
								sIndex = sText.Substring(sText.IndexOf("PT#"), sText.IndexOf("\tIP#") - sText.IndexOf("PT#"));
								listViewP2P_Adv.Items[i].SubItems.Add(sIndex.Substring(3));

								sIndex = sText.Substring(sText.IndexOf("IP#"), sText.IndexOf("\tMC#") - sText.IndexOf("IP#"));
								listViewP2P_Adv.Items[i].SubItems.Add(sIndex.Substring(3));

								sIndex = sText.Substring(sText.IndexOf("MC#"), sText.IndexOf("\tMM#") - sText.IndexOf("MC#"));
								listViewP2P_Adv.Items[i].SubItems.Add(sIndex.Substring(3));

								sIndex = sText.Substring(sText.IndexOf("MM#"), sText.IndexOf("\tDR#") - sText.IndexOf("MM#"));
								listViewP2P_Adv.Items[i].SubItems.Add(sIndex.Substring(3));

								// On digital modules the DR field holds "*****" rather than a
								// number. The field is copied into the list as text and is only
								// converted when applied to an analog module.
								sIndex = sText.Substring(sText.IndexOf("DR#"), sText.IndexOf("\t\r") - sText.IndexOf("DR#"));
								listViewP2P_Adv.Items[i].SubItems.Add(sIndex.Substring(3));
							}
						}
						else	// Disable
						{
							rbtnBasicP2P.Checked =	false;
							rbtnAdvP2P.Checked	 =	false;
							rbtnDisableP2P.Checked = true;
							gbxP2P_Basic.Visible = true;
						}
						
						// Only the radio buttons and lists change here. m_byP2PMode keeps the
						// module's mode, so a Save right after a Load writes sections according to
						// the module's mode.
						MessageBox.Show("Load config file successfully!" +
							"\r If you would like to apply the configuration, please push the 'Apply list' button." +
							"\rOtherwise, you could reset to the current setting.","Information",MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
					}

					// Closed on both the accepted and the rejected path before any refresh.
					if (br != null) 
					{
						br.Close();
						br = null;
					}
					if (stream != null) 
					{
						stream.Close();
						stream = null;
					}
					// When loading fails or is rejected, the controls are reloaded from the module
					// so that no part of the file's values stays on screen.
					if (!bResult)
					{
						RefreshP2PInfo();
					}
				}
				catch
				{
					if (br != null) 
					{
						br.Close();
						br = null;
					}
					if (stream != null) 
					{
						stream.Close();
						stream = null;
					}
					MessageBox.Show("Fail to load config file","Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
					RefreshP2PInfo();
				}
			}	
		
		
		}
		
		/// <summary>
		/// 偵測是否為DIO moulde
		/// </summary>
		/// <returns></returns>
		private bool IsDioModule()
		{	
			AdamInformation adamInfo;
			adamInfo = (AdamInformation)adamList[m_iIndex];

			// Only these five second-byte IDs count as digital. Every other ID, including the
			// accepted 0x15, 0x17 and 0x18, takes the analog path with a dead band.
			if ( (adamInfo.DeviceID[1] == 0x50) 
				|| (adamInfo.DeviceID[1] == 0x51) 
				|| (adamInfo.DeviceID[1] == 0x52)
				|| (adamInfo.DeviceID[1] == 0x60)
				|| (adamInfo.DeviceID[1] == 0x66) )
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Copies channel 0's enable state, and in advanced mode its period, to every other
		/// channel. The designer creates this button hidden and disabled.
		/// </summary>
		private void btnP2PAdvFollowCh0_Click(object sender, System.EventArgs e)
		{
			if (m_byP2PMode == 1) // Basic
			{
				if ( listViewP2P_Basic.Items.Count > 0)
				{
					for (int i=1; i<listViewP2P_Basic.Items.Count; i++)
					{
						listViewP2P_Basic.Items[i].Checked = listViewP2P_Basic.Items[0].Checked;
					}
				}
			}
			else if (m_byP2PMode == 2)  // Advanced
			{
				if ( listViewP2P_Adv.Items.Count > 0)
				{
					for (int i=1; i<listViewP2P_Adv.Items.Count; i++)
					{
						// Only the CoS and period columns are copied. Destination address,
						// channel, module and dead band stay per row.
						listViewP2P_Adv.Items[i].SubItems[1].Text = listViewP2P_Adv.Items[0].SubItems[1].Text;
						listViewP2P_Adv.Items[i].SubItems[2].Text = listViewP2P_Adv.Items[0].SubItems[2].Text;
					}
				}
			}
		}

		private void btnP2P_CopyTo_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The dialog receives the list and channel combo by reference and edits them
				// directly. Its changes reach the module only through "Apply list".
				FormP2PAdvCopyTo FP2P = new FormP2PAdvCopyTo(ref listViewP2P_Adv, ref cbxChFromP2P_Adv, m_iTopWidth, m_iTopHeight);
				FP2P.ShowDialog();
				// The dialog is modal, so the list edits it made are already in place when
				// ShowDialog returns.
				FP2P = null;
			}
			catch
			{
				MessageBox.Show("Failed to load information.","Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
			}
		}

		#endregion

	}
}
