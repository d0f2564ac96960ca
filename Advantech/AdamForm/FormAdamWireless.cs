/*
 * Shows and edits the wireless settings of one ADAM module held in a shared list, and writes them
 * back to the device. On load, RefreshWireless fills the controls from the cached AdamInformation
 * at m_iIndex, and the WEP combo handlers then set which key boxes are enabled, set their
 * MaxLength and reload the key text through RefreshWepKeyText. Apply checks the form, builds a new
 * AdamInformation on top of the cached one through CopyTo and sends it with
 * UtClass.SetAdamInformationEx. The cache is updated only when that call returns true. The site
 * survey tab lists the access points the module reports, and applying one copies its SSID, mode
 * and channel into the form and runs the same apply path.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.AdamForm;
using Advantech.Common;

namespace Advantech.AdamForm
{
	/// <summary>
	/// FormAdamWireless 的摘要描述。
	/// </summary>
	public class FormAdamWireless : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnApplyWireless;
        private System.Windows.Forms.TabControl tabControlWireless;
        private System.Windows.Forms.TabPage tabPageBasic;
        private System.Windows.Forms.Label lblDiagnostic;
        private System.Windows.Forms.Button btnAny;
        private System.Windows.Forms.ComboBox cbxRate;
        private System.Windows.Forms.ComboBox cbxRegion;
        private System.Windows.Forms.TextBox txtCh;
        private System.Windows.Forms.TextBox txtSSID;
        private System.Windows.Forms.ComboBox cbxMode;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TabPage tabPageWEP;
        private System.Windows.Forms.ComboBox cbxWep;
        private System.Windows.Forms.ComboBox cbxKeyFormat;
        private System.Windows.Forms.TextBox txtWepKey;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TabPage tabPageSite;
        private System.Windows.Forms.Button btnScan;
        private System.Windows.Forms.Button btnApplyAP;
        private System.Windows.Forms.ListView listViewAP;
        private System.Windows.Forms.ColumnHeader columnHeaderInit;
        private System.Windows.Forms.ColumnHeader columnHeaderSSID;
        private System.Windows.Forms.ColumnHeader columnHeaderMAC;
        private System.Windows.Forms.ColumnHeader columnHeaderCh;
        private System.Windows.Forms.ColumnHeader columnHeaderType;
        private System.Windows.Forms.ColumnHeader columnHeaderWep;
        private System.Windows.Forms.ColumnHeader columnHeaderStrength;
		/// <summary> 
		/// 設計工具所需的變數。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Shared list of AdamInformation entries. The form reads the entry at m_iIndex and, after
		/// a successful apply, writes the new settings back into that same entry.
		/// </summary>
		private ArrayList adamList;
		/// <summary>
		/// Socket used to read the module name and to query access points during a site survey.
		/// </summary>
		private AdamSocket adamUDP;
        /// <summary>
        /// Index into adamList picking the module this form edits. Every method reads
        /// adamList[m_iIndex], so it must be in range for the whole life of the form.
        /// </summary>
        private int m_iIndex;
        private RadioButton rbtnWEPKey1;
        private TextBox txtWepKey_2;
        private RadioButton rbtnWEPKey2;
        private TextBox txtWepKey_3;
        private RadioButton rbtnWEPKey3;
        private TextBox txtWepKey_4;
        private RadioButton rbtnWEPKey4;
        private GroupBox gbxWEPKey;

		/// <summary>
		/// Uses the caller's list and socket as given and never disconnects that socket itself.
		/// i_iTimeout needs at least three entries, because apply reads m_iTimeout[2].
		/// </summary>
		public FormAdamWireless(int i_iIndex, ref ArrayList adamList, ref AdamSocket adamUDP, int[] i_iTimeout)
		{
			//
			// Windows Form 設計工具支援的必要項
			//
			InitializeComponent();

			this.adamList = adamList;
			this.adamUDP = adamUDP;
            m_iTimeout = i_iTimeout;

			m_iIndex = i_iIndex;
		}

		/// <summary>
		/// The page of a WISE module the search found, with its own link to the module
		/// (FormWiseSiteSurvey).
		/// </summary>
		protected FormAdamWireless(AdamInformation i_adamObject)
		{
			InitializeComponent();
			// The list holds only this module, so the index 0 set below points at it.
			adamList = new ArrayList { i_adamObject };
			adamUDP = new AdamSocket();
			adamUDP.Connect(AdamType.Adam6000, string.Join(".", Array.ConvertAll(i_adamObject.IP, b => b.ToString())), System.Net.Sockets.ProtocolType.Udp);
			// Three entries are given so that m_iTimeout[2], which apply reads, exists.
			m_iTimeout = new int[] { 2000, 2000, 2000 };
			m_iIndex = 0;
			// This constructor opened the socket itself, so it disconnects it when the form is
			// disposed.
			this.Disposed += delegate { adamUDP.Disconnect(); };
		}

		/// <summary>
		/// 清除任何使用中的資源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit Dispose, not from a finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form 設計工具產生的程式碼
		/// <summary>
		/// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
		/// 這個方法的內容。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdamWireless));
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnApplyWireless = new System.Windows.Forms.Button();
            this.tabControlWireless = new System.Windows.Forms.TabControl();
            this.tabPageBasic = new System.Windows.Forms.TabPage();
            this.lblDiagnostic = new System.Windows.Forms.Label();
            this.btnAny = new System.Windows.Forms.Button();
            this.cbxRate = new System.Windows.Forms.ComboBox();
            this.cbxRegion = new System.Windows.Forms.ComboBox();
            this.txtCh = new System.Windows.Forms.TextBox();
            this.txtSSID = new System.Windows.Forms.TextBox();
            this.cbxMode = new System.Windows.Forms.ComboBox();
            this.label48 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.tabPageWEP = new System.Windows.Forms.TabPage();
            this.gbxWEPKey = new System.Windows.Forms.GroupBox();
            this.txtWepKey_2 = new System.Windows.Forms.TextBox();
            this.rbtnWEPKey2 = new System.Windows.Forms.RadioButton();
            this.rbtnWEPKey4 = new System.Windows.Forms.RadioButton();
            this.txtWepKey_4 = new System.Windows.Forms.TextBox();
            this.txtWepKey_3 = new System.Windows.Forms.TextBox();
            this.rbtnWEPKey3 = new System.Windows.Forms.RadioButton();
            this.txtWepKey = new System.Windows.Forms.TextBox();
            this.rbtnWEPKey1 = new System.Windows.Forms.RadioButton();
            this.cbxWep = new System.Windows.Forms.ComboBox();
            this.cbxKeyFormat = new System.Windows.Forms.ComboBox();
            this.label49 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.tabPageSite = new System.Windows.Forms.TabPage();
            this.btnScan = new System.Windows.Forms.Button();
            this.btnApplyAP = new System.Windows.Forms.Button();
            this.listViewAP = new System.Windows.Forms.ListView();
            this.columnHeaderInit = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSSID = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMAC = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderCh = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderWep = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderStrength = new System.Windows.Forms.ColumnHeader();
            this.tabControlWireless.SuspendLayout();
            this.tabPageBasic.SuspendLayout();
            this.tabPageWEP.SuspendLayout();
            this.gbxWEPKey.SuspendLayout();
            this.tabPageSite.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(16, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(416, 24);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "ADAM-60XX";
            // 
            // btnApplyWireless
            // 
            this.btnApplyWireless.Location = new System.Drawing.Point(424, 360);
            this.btnApplyWireless.Name = "btnApplyWireless";
            this.btnApplyWireless.Size = new System.Drawing.Size(112, 32);
            this.btnApplyWireless.TabIndex = 4;
            this.btnApplyWireless.Text = "Apply change";
            this.btnApplyWireless.Click += new System.EventHandler(this.btnApplyWireless_Click);
            // 
            // tabControlWireless
            // 
            this.tabControlWireless.Controls.Add(this.tabPageBasic);
            this.tabControlWireless.Controls.Add(this.tabPageWEP);
            this.tabControlWireless.Controls.Add(this.tabPageSite);
            this.tabControlWireless.Location = new System.Drawing.Point(16, 40);
            this.tabControlWireless.Name = "tabControlWireless";
            this.tabControlWireless.SelectedIndex = 0;
            this.tabControlWireless.Size = new System.Drawing.Size(520, 312);
            this.tabControlWireless.TabIndex = 5;
            // 
            // tabPageBasic
            // 
            this.tabPageBasic.Controls.Add(this.lblDiagnostic);
            this.tabPageBasic.Controls.Add(this.btnAny);
            this.tabPageBasic.Controls.Add(this.cbxRate);
            this.tabPageBasic.Controls.Add(this.cbxRegion);
            this.tabPageBasic.Controls.Add(this.txtCh);
            this.tabPageBasic.Controls.Add(this.txtSSID);
            this.tabPageBasic.Controls.Add(this.cbxMode);
            this.tabPageBasic.Controls.Add(this.label48);
            this.tabPageBasic.Controls.Add(this.label47);
            this.tabPageBasic.Controls.Add(this.label46);
            this.tabPageBasic.Controls.Add(this.label45);
            this.tabPageBasic.Controls.Add(this.label44);
            this.tabPageBasic.Location = new System.Drawing.Point(4, 23);
            this.tabPageBasic.Name = "tabPageBasic";
            this.tabPageBasic.Size = new System.Drawing.Size(512, 285);
            this.tabPageBasic.TabIndex = 0;
            this.tabPageBasic.Text = "Basic setting";
            // 
            // lblDiagnostic
            // 
            this.lblDiagnostic.ForeColor = System.Drawing.Color.Red;
            this.lblDiagnostic.Location = new System.Drawing.Point(288, 16);
            this.lblDiagnostic.Name = "lblDiagnostic";
            this.lblDiagnostic.Size = new System.Drawing.Size(216, 24);
            this.lblDiagnostic.TabIndex = 0;
            // 
            // btnAny
            // 
            this.btnAny.Location = new System.Drawing.Point(400, 56);
            this.btnAny.Name = "btnAny";
            this.btnAny.Size = new System.Drawing.Size(64, 24);
            this.btnAny.TabIndex = 1;
            this.btnAny.Text = "<ANY>";
            this.btnAny.Click += new System.EventHandler(this.btnAny_Click);
            // 
            // cbxRate
            // 
            this.cbxRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxRate.Items.AddRange(new object[] {
            "1, 2 Mbps",
            "5.5 Mbps",
            "11 Mbps",
            "Auto"});
            this.cbxRate.Location = new System.Drawing.Point(96, 176);
            this.cbxRate.Name = "cbxRate";
            this.cbxRate.Size = new System.Drawing.Size(184, 22);
            this.cbxRate.TabIndex = 2;
            // 
            // cbxRegion
            // 
            this.cbxRegion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxRegion.Items.AddRange(new object[] {
            "U.S.A. (1~11)",
            "Europe (1~13)",
            "Spain (10~11)",
            "France (10~13)",
            "Japan (1~14)"});
            this.cbxRegion.Location = new System.Drawing.Point(96, 96);
            this.cbxRegion.Name = "cbxRegion";
            this.cbxRegion.Size = new System.Drawing.Size(184, 22);
            this.cbxRegion.TabIndex = 3;
            // 
            // txtCh
            // 
            this.txtCh.Location = new System.Drawing.Point(96, 136);
            this.txtCh.MaxLength = 2;
            this.txtCh.Name = "txtCh";
            this.txtCh.Size = new System.Drawing.Size(40, 20);
            this.txtCh.TabIndex = 4;
            this.txtCh.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInt_KeyPress);
            // 
            // txtSSID
            // 
            this.txtSSID.Location = new System.Drawing.Point(96, 56);
            this.txtSSID.MaxLength = 32;
            this.txtSSID.Name = "txtSSID";
            this.txtSSID.Size = new System.Drawing.Size(296, 20);
            this.txtSSID.TabIndex = 5;
            // 
            // cbxMode
            // 
            this.cbxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMode.Items.AddRange(new object[] {
            "Infrastructure",
            "Ad hoc"});
            this.cbxMode.Location = new System.Drawing.Point(96, 16);
            this.cbxMode.Name = "cbxMode";
            this.cbxMode.Size = new System.Drawing.Size(184, 22);
            this.cbxMode.TabIndex = 6;
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(16, 176);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(72, 24);
            this.label48.TabIndex = 7;
            this.label48.Text = "Basic rate:";
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(16, 136);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(72, 24);
            this.label47.TabIndex = 8;
            this.label47.Text = "Channel:";
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(16, 96);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(72, 24);
            this.label46.TabIndex = 9;
            this.label46.Text = "Region:";
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(16, 56);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(72, 24);
            this.label45.TabIndex = 10;
            this.label45.Text = "SSID:";
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(16, 16);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(72, 24);
            this.label44.TabIndex = 11;
            this.label44.Text = "Mode:";
            // 
            // tabPageWEP
            // 
            this.tabPageWEP.Controls.Add(this.gbxWEPKey);
            this.tabPageWEP.Controls.Add(this.cbxWep);
            this.tabPageWEP.Controls.Add(this.cbxKeyFormat);
            this.tabPageWEP.Controls.Add(this.label49);
            this.tabPageWEP.Controls.Add(this.label51);
            this.tabPageWEP.Location = new System.Drawing.Point(4, 23);
            this.tabPageWEP.Name = "tabPageWEP";
            this.tabPageWEP.Size = new System.Drawing.Size(512, 285);
            this.tabPageWEP.TabIndex = 1;
            this.tabPageWEP.Text = "WEP";
            this.tabPageWEP.Visible = false;
            // 
            // gbxWEPKey
            // 
            this.gbxWEPKey.Controls.Add(this.txtWepKey_2);
            this.gbxWEPKey.Controls.Add(this.rbtnWEPKey2);
            this.gbxWEPKey.Controls.Add(this.rbtnWEPKey4);
            this.gbxWEPKey.Controls.Add(this.txtWepKey_4);
            this.gbxWEPKey.Controls.Add(this.txtWepKey_3);
            this.gbxWEPKey.Controls.Add(this.rbtnWEPKey3);
            this.gbxWEPKey.Controls.Add(this.txtWepKey);
            this.gbxWEPKey.Controls.Add(this.rbtnWEPKey1);
            this.gbxWEPKey.Location = new System.Drawing.Point(16, 88);
            this.gbxWEPKey.Name = "gbxWEPKey";
            this.gbxWEPKey.Size = new System.Drawing.Size(480, 176);
            this.gbxWEPKey.TabIndex = 7;
            this.gbxWEPKey.TabStop = false;
            this.gbxWEPKey.Text = "WEP key";
            // 
            // txtWepKey_2
            // 
            this.txtWepKey_2.Location = new System.Drawing.Point(112, 64);
            this.txtWepKey_2.Name = "txtWepKey_2";
            this.txtWepKey_2.Size = new System.Drawing.Size(296, 20);
            this.txtWepKey_2.TabIndex = 2;
            this.txtWepKey_2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWepKey_KeyPress);
            // 
            // rbtnWEPKey2
            // 
            this.rbtnWEPKey2.Location = new System.Drawing.Point(16, 64);
            this.rbtnWEPKey2.Name = "rbtnWEPKey2";
            this.rbtnWEPKey2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.rbtnWEPKey2.Size = new System.Drawing.Size(80, 24);
            this.rbtnWEPKey2.TabIndex = 6;
            this.rbtnWEPKey2.Text = "WEP key 2";
            // 
            // rbtnWEPKey4
            // 
            this.rbtnWEPKey4.Location = new System.Drawing.Point(16, 128);
            this.rbtnWEPKey4.Name = "rbtnWEPKey4";
            this.rbtnWEPKey4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.rbtnWEPKey4.Size = new System.Drawing.Size(80, 24);
            this.rbtnWEPKey4.TabIndex = 6;
            this.rbtnWEPKey4.Text = "WEP key 4";
            // 
            // txtWepKey_4
            // 
            this.txtWepKey_4.Location = new System.Drawing.Point(112, 128);
            this.txtWepKey_4.Name = "txtWepKey_4";
            this.txtWepKey_4.Size = new System.Drawing.Size(296, 20);
            this.txtWepKey_4.TabIndex = 2;
            this.txtWepKey_4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWepKey_KeyPress);
            // 
            // txtWepKey_3
            // 
            this.txtWepKey_3.Location = new System.Drawing.Point(112, 96);
            this.txtWepKey_3.Name = "txtWepKey_3";
            this.txtWepKey_3.Size = new System.Drawing.Size(296, 20);
            this.txtWepKey_3.TabIndex = 2;
            this.txtWepKey_3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWepKey_KeyPress);
            // 
            // rbtnWEPKey3
            // 
            this.rbtnWEPKey3.Location = new System.Drawing.Point(16, 96);
            this.rbtnWEPKey3.Name = "rbtnWEPKey3";
            this.rbtnWEPKey3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.rbtnWEPKey3.Size = new System.Drawing.Size(80, 24);
            this.rbtnWEPKey3.TabIndex = 6;
            this.rbtnWEPKey3.Text = "WEP key 3";
            // 
            // txtWepKey
            // 
            this.txtWepKey.Location = new System.Drawing.Point(112, 32);
            this.txtWepKey.Name = "txtWepKey";
            this.txtWepKey.Size = new System.Drawing.Size(296, 20);
            this.txtWepKey.TabIndex = 2;
            this.txtWepKey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWepKey_KeyPress);
            // 
            // rbtnWEPKey1
            // 
            this.rbtnWEPKey1.Location = new System.Drawing.Point(16, 32);
            this.rbtnWEPKey1.Name = "rbtnWEPKey1";
            this.rbtnWEPKey1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.rbtnWEPKey1.Size = new System.Drawing.Size(80, 24);
            this.rbtnWEPKey1.TabIndex = 6;
            this.rbtnWEPKey1.Text = "WEP key 1";
            // 
            // cbxWep
            // 
            this.cbxWep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxWep.Items.AddRange(new object[] {
            "Disable",
            "64 bits",
            "128 bits"});
            this.cbxWep.Location = new System.Drawing.Point(104, 16);
            this.cbxWep.Name = "cbxWep";
            this.cbxWep.Size = new System.Drawing.Size(184, 22);
            this.cbxWep.TabIndex = 0;
            this.cbxWep.SelectedIndexChanged += new System.EventHandler(this.cbxWep_SelectedIndexChanged);
            // 
            // cbxKeyFormat
            // 
            this.cbxKeyFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxKeyFormat.Items.AddRange(new object[] {
            "Alphanumeric",
            "Hexadecimal"});
            this.cbxKeyFormat.Location = new System.Drawing.Point(104, 56);
            this.cbxKeyFormat.Name = "cbxKeyFormat";
            this.cbxKeyFormat.Size = new System.Drawing.Size(184, 22);
            this.cbxKeyFormat.TabIndex = 1;
            this.cbxKeyFormat.SelectedIndexChanged += new System.EventHandler(this.cbxKeyFormat_SelectedIndexChanged);
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(16, 16);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(80, 24);
            this.label49.TabIndex = 3;
            this.label49.Text = "Use WEP:";
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(16, 56);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(80, 24);
            this.label51.TabIndex = 5;
            this.label51.Text = "Key format:";
            // 
            // tabPageSite
            // 
            this.tabPageSite.Controls.Add(this.btnScan);
            this.tabPageSite.Controls.Add(this.btnApplyAP);
            this.tabPageSite.Controls.Add(this.listViewAP);
            this.tabPageSite.Location = new System.Drawing.Point(4, 23);
            this.tabPageSite.Name = "tabPageSite";
            this.tabPageSite.Size = new System.Drawing.Size(512, 285);
            this.tabPageSite.TabIndex = 2;
            this.tabPageSite.Text = "Site survey";
            this.tabPageSite.Visible = false;
            // 
            // btnScan
            // 
            this.btnScan.Location = new System.Drawing.Point(392, 248);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(112, 26);
            this.btnScan.TabIndex = 0;
            this.btnScan.Text = "Scan";
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // btnApplyAP
            // 
            this.btnApplyAP.Enabled = false;
            this.btnApplyAP.Location = new System.Drawing.Point(256, 248);
            this.btnApplyAP.Name = "btnApplyAP";
            this.btnApplyAP.Size = new System.Drawing.Size(128, 26);
            this.btnApplyAP.TabIndex = 1;
            this.btnApplyAP.Text = "Apply this config";
            this.btnApplyAP.Click += new System.EventHandler(this.btnApplyAP_Click);
            // 
            // listViewAP
            // 
            this.listViewAP.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderInit,
            this.columnHeaderSSID,
            this.columnHeaderMAC,
            this.columnHeaderCh,
            this.columnHeaderType,
            this.columnHeaderWep,
            this.columnHeaderStrength});
            this.listViewAP.FullRowSelect = true;
            this.listViewAP.Location = new System.Drawing.Point(8, 8);
            this.listViewAP.Name = "listViewAP";
            this.listViewAP.Size = new System.Drawing.Size(512, 232);
            this.listViewAP.TabIndex = 2;
            this.listViewAP.UseCompatibleStateImageBehavior = false;
            this.listViewAP.View = System.Windows.Forms.View.Details;
            this.listViewAP.SelectedIndexChanged += new System.EventHandler(this.listViewAP_SelectedIndexChanged);
            // 
            // columnHeaderInit
            // 
            this.columnHeaderInit.Text = "*";
            this.columnHeaderInit.Width = 20;
            // 
            // columnHeaderSSID
            // 
            this.columnHeaderSSID.Text = "SSID";
            this.columnHeaderSSID.Width = 95;
            // 
            // columnHeaderMAC
            // 
            this.columnHeaderMAC.Text = "AP\'s MAC or BSSID";
            this.columnHeaderMAC.Width = 140;
            // 
            // columnHeaderCh
            // 
            this.columnHeaderCh.Text = "Ch";
            this.columnHeaderCh.Width = 35;
            // 
            // columnHeaderType
            // 
            this.columnHeaderType.Text = "Type";
            this.columnHeaderType.Width = 90;
            // 
            // columnHeaderWep
            // 
            this.columnHeaderWep.Text = "WEP";
            this.columnHeaderWep.Width = 50;
            // 
            // columnHeaderStrength
            // 
            this.columnHeaderStrength.Text = "Strength";
            this.columnHeaderStrength.Width = 70;
            // 
            // FormAdamWireless
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(576, 430);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnApplyWireless);
            this.Controls.Add(this.tabControlWireless);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAdamWireless";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormAdamWireless";
            this.Load += new System.EventHandler(this.FormAdamWireless_Load);
            this.tabControlWireless.ResumeLayout(false);
            this.tabPageBasic.ResumeLayout(false);
            this.tabPageBasic.PerformLayout();
            this.tabPageWEP.ResumeLayout(false);
            this.gbxWEPKey.ResumeLayout(false);
            this.gbxWEPKey.PerformLayout();
            this.tabPageSite.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        private void FormAdamWireless_Load(object sender, System.EventArgs e)
        {
            // Filling the controls here also fires the WEP and key format combo handlers, which
            // set the key box limits.
            RefreshWireless();
        }

        private void RefreshWireless()
        {
            string strName;

            // If the name cannot be read, the title keeps its designer text.
            if (adamUDP.Configuration().GetModuleName(out strName))
            {
                lblTitle.Text = "ADAM-" + strName + " wireless setting";
            }

            // The cast needs the list entry to be an AdamInformation. Otherwise it throws while
            // the form loads.
            AdamInformation info = (AdamInformation)adamList[m_iIndex];

            tabControlWireless.Visible = true;

            if (info.WirelessMode == 0)
            {
                cbxMode.SelectedIndex = 0;
            }
            else
            {
                cbxMode.SelectedIndex = 1;
            }


            // diagnostic wireless mode
            if ((info.WirelessModeFlag & 0xF0000000) == 0x80000000)
            {
                // Only the top four bits of WirelessModeFlag are compared. For example, 0x80000001
                // masks to 0x80000000 and shows infrastructure, and 0xC0000002 masks to 0xC0000000
                // and shows ad hoc.
                lblDiagnostic.Text = "Diagnostic infrastructure";
            }
            else if ((info.WirelessModeFlag & 0xF0000000) == 0xC0000000)
            {
                lblDiagnostic.Text = "Diagnostic Adhoc";
            }
            else
            {
                // Any other top nibble, including 0, clears the label.
                lblDiagnostic.Text = "";
            }

            txtSSID.Text = info.SSID;

            // Reading maps the codes 1, 2, 4 and 8 to list positions. Any other value, including
            // 16, selects the last item.
            if (info.WirelessRegion == 1)
            {
                cbxRegion.SelectedIndex = 0;
            }
            else if (info.WirelessRegion == 2)
            {
                cbxRegion.SelectedIndex = 1;
            }
            else if (info.WirelessRegion == 4)
            {
                cbxRegion.SelectedIndex = 2;
            }
            else if (info.WirelessRegion == 8)
            {
                cbxRegion.SelectedIndex = 3;
            }
            else			// default region
            {
                cbxRegion.SelectedIndex = 4;
            }

            // The channel is shown as a plain number. The box accepts at most two typed digits.
            txtCh.Text = info.WirelessChannel.ToString();

            // Any stored rate other than 10, 55 or 110 selects Auto.
            if (info.BasicRate == 10)
            {
                cbxRate.SelectedIndex = 0;
            }
            else if (info.BasicRate == 55)
            {
                cbxRate.SelectedIndex = 1;
            }
            else if (info.BasicRate == 110)
            {
                cbxRate.SelectedIndex = 2;
            }
            else			// default rate
            {
                cbxRate.SelectedIndex = 3;
            }

            // Any WEP value above 1 is shown as 128 bits.
            if (info.WEP == 0)
            {
                // On first load cbxKeyFormat has no selection yet (-1), so the WEP handler fired
                // here takes its hex MaxLength branch. Setting the format to alphanumeric just
                // after this fires the format handler, which resets the lengths and the key text.
                cbxWep.SelectedIndex = 0;
            }
            else if (info.WEP == 1)	// 64 bits
            {
                cbxWep.SelectedIndex = 1;
            }
            else			// 128 bits
            {
                cbxWep.SelectedIndex = 2;
            }

            // The key format always starts as alphanumeric, so stored keys are first shown as
            // ASCII text.
            cbxKeyFormat.SelectedIndex = 0;

            // WEPKeyIndex 0, 1 and 2 select keys 1 to 3. Any other value selects key 4.
            if (info.WEPKeyIndex == 0)
            {
                rbtnWEPKey1.Checked = true;
            }
            else if (info.WEPKeyIndex == 1)
            {
                rbtnWEPKey2.Checked = true;                 
            }
            else if(info.WEPKeyIndex == 2)
            {
                rbtnWEPKey3.Checked = true;
            }
            else
            {
                rbtnWEPKey4.Checked = true;
            }
    
            // Reloads the key boxes once both combos and the radio choice are set.
            RefreshWepKeyText();
        }

        /// <summary>
        /// This rebuilds the key boxes from the cached device data, so any unsaved typing in them
        /// is lost. In 128-bit mode only the first box is filled.
        /// </summary>
        private void RefreshWepKeyText()
        {
            // Reads straight from the cached entry, so keys typed but not yet applied are
            // replaced.
            AdamInformation info = (AdamInformation)adamList[m_iIndex];

            // All boxes are emptied first because the hex branches build their text with +=.
            // Without this, new digits would be added after the old text.
            txtWepKey.Text = "";
            txtWepKey_2.Text = "";
            txtWepKey_3.Text = "";
            txtWepKey_4.Text = "";

            if (cbxWep.SelectedIndex == 0)	// disable WEP
            {
                txtWepKey.Text = "";
                txtWepKey_2.Text = "";
                txtWepKey_3.Text = "";
                txtWepKey_4.Text = "";
            }
            else if (cbxWep.SelectedIndex == 1)	// 64 bits
            {
                if (cbxKeyFormat.SelectedIndex == 0)
                {
                    // The whole stored array is decoded, so the array length, not the MaxLength,
                    // decides how many characters appear.
                    txtWepKey.Text = System.Text.Encoding.ASCII.GetString(info.WEPKey64, 0, info.WEPKey64.Length);
                    txtWepKey_2.Text = System.Text.Encoding.ASCII.GetString(info.WEPKey64_2, 0, info.WEPKey64_2.Length);
                    txtWepKey_3.Text = System.Text.Encoding.ASCII.GetString(info.WEPKey64_3, 0, info.WEPKey64_3.Length);
                    txtWepKey_4.Text = System.Text.Encoding.ASCII.GetString(info.WEPKey64_4, 0, info.WEPKey64_4.Length);
                }
                else
                {
                    // A 64-bit key is shown as its first five bytes in hex, which is 10 digits and
                    // matches the MaxLength set for hex mode.
                    for (int index = 0; index < 5; index++)
                    {
                        // "X02" gives two uppercase hex digits per byte, so byte 10 becomes "0A".
                        // The array must hold at least five bytes.
                        txtWepKey.Text += info.WEPKey64[index].ToString("X02");
                    }

                    for (int index = 0; index < 5; index++)
                    {
                        txtWepKey_2.Text += info.WEPKey64_2[index].ToString("X02");
                    }

                    for (int index = 0; index < 5; index++)
                    {
                        txtWepKey_3.Text += info.WEPKey64_3[index].ToString("X02");
                    }

                    for (int index = 0; index < 5; index++)
                    {
                        txtWepKey_4.Text += info.WEPKey64_4[index].ToString("X02");
                    }
                }
            }
            else			// 128 bits
            {
                if (cbxKeyFormat.SelectedIndex == 0)
                {
                    // Only key 1 exists in 128-bit mode, so the other boxes stay empty.
                    txtWepKey.Text = System.Text.Encoding.ASCII.GetString(info.WEPKey128, 0, info.WEPKey128.Length);
                    txtWepKey_2.Text = "";
                    txtWepKey_3.Text = "";
                    txtWepKey_4.Text = "";
                }
                else
                {
                    // Unlike the 64-bit case, this shows every byte of the array, so its length
                    // depends on the stored array.
                    for (int index = 0; index < info.WEPKey128.Length; index++)
                    {
                        txtWepKey.Text += info.WEPKey128[index].ToString("X02");
                    }

                    txtWepKey_2.Text = "";
                    txtWepKey_3.Text = "";
                    txtWepKey_4.Text = "";
                }
            }
        }

		private void btnAny_Click(object sender, System.EventArgs e)
		{
			// This fills in the literal text "< ANY >", which is then sent as the SSID like any
			// other name.
			txtSSID.Text = "< ANY >";
		}

		/// <summary>
		/// Changing the WEP mode resets which key boxes are enabled and their MaxLength, then
		/// reloads the stored keys. Setting SelectedIndex in RefreshWireless also runs this
		/// handler.
		/// </summary>
		private void cbxWep_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Only key 1 is cleared here. RefreshWepKeyText at the end clears and refills all
			// four.
			txtWepKey.Text = "";
        
			if(cbxWep.SelectedIndex == 0)
			{
				// The radio buttons are left as they are in this branch, so the last key choice is
				// kept and is still written on apply.
				cbxKeyFormat.Enabled = false;
				txtWepKey.Enabled = false;
                txtWepKey_2.Enabled = false;
                txtWepKey_3.Enabled = false;
                txtWepKey_4.Enabled = false;
			}
			else if(cbxWep.SelectedIndex == 1)
			{
				cbxKeyFormat.Enabled = true;
				txtWepKey.Enabled = true;
                txtWepKey_2.Enabled = true;
                txtWepKey_3.Enabled = true;
                txtWepKey_4.Enabled = true;

                // Turns back on the radio buttons that 128-bit mode disables.
                rbtnWEPKey2.Enabled = true;
                rbtnWEPKey3.Enabled = true;
                rbtnWEPKey4.Enabled = true;

				if(cbxKeyFormat.SelectedIndex == 0)
				{
					// Five ASCII characters or ten hex digits give 40 key bits for 64-bit WEP. For
					// 128-bit WEP the figures are 13 characters or 26 hex digits.
					txtWepKey.MaxLength = 5;
                    txtWepKey_2.MaxLength = 5;
                    txtWepKey_3.MaxLength = 5;
                    txtWepKey_4.MaxLength = 5;
				}
				else
				{
					txtWepKey.MaxLength = 10;
                    txtWepKey_2.MaxLength = 10;
                    txtWepKey_3.MaxLength = 10;
                    txtWepKey_4.MaxLength = 10;
				}
			}
			else
			{
				cbxKeyFormat.Enabled = true;
				txtWepKey.Enabled = true;
                // Only the key 1 box takes input in 128-bit mode.
                txtWepKey_2.Enabled = false;
                txtWepKey_3.Enabled = false;
                txtWepKey_4.Enabled = false;
                
                // 128-bit mode allows only key 1, so the selection is forced back to it.
                rbtnWEPKey1.Checked = true;
                rbtnWEPKey2.Enabled = false;
                rbtnWEPKey3.Enabled = false;
                rbtnWEPKey4.Enabled = false;


				if(cbxKeyFormat.SelectedIndex == 0)
				{
					txtWepKey.MaxLength = 13;
                    txtWepKey_2.MaxLength = 13;
                    txtWepKey_3.MaxLength = 13;
                    txtWepKey_4.MaxLength = 13;
				}
				else
				{
					txtWepKey.MaxLength = 26;
                    txtWepKey_2.MaxLength = 26;
                    txtWepKey_3.MaxLength = 26;
                    txtWepKey_4.MaxLength = 26;
				}
			}

			// MaxLength limits only typing, so the text set here can be longer. For example, a
			// 16-byte 128-bit array shows as 32 hex digits.
			RefreshWepKeyText();

		}

		/// <summary>
		/// Uses the same MaxLength table as the WEP handler but leaves enabled states alone. With
		/// WEP disabled (index 0), only the text is reloaded.
		/// </summary>
		private void cbxKeyFormat_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			txtWepKey.Text = "";

			// For example, 64 bits in hex allows 10 digits, and 128 bits in alphanumeric allows 13
			// characters.
			if(cbxWep.SelectedIndex == 1)	// 64 bits
			{
				if(cbxKeyFormat.SelectedIndex == 0)	// alpha numeric
				{
					txtWepKey.MaxLength = 5;
                    txtWepKey_2.MaxLength = 5;
                    txtWepKey_3.MaxLength = 5;
                    txtWepKey_4.MaxLength = 5;
				}
				else
				{
					txtWepKey.MaxLength = 10;
                    txtWepKey_2.MaxLength = 10;
                    txtWepKey_3.MaxLength = 10;
                    txtWepKey_4.MaxLength = 10;
				}
			}
			else if(cbxWep.SelectedIndex == 2)	// 128 bits
			{
				if(cbxKeyFormat.SelectedIndex == 0)	// alpha numeric
				{
					txtWepKey.MaxLength = 13;
                    txtWepKey_2.MaxLength = 13;
                    txtWepKey_3.MaxLength = 13;
                    txtWepKey_4.MaxLength = 13;
				}
				else
				{
					txtWepKey.MaxLength = 26;
                    txtWepKey_2.MaxLength = 26;
                    txtWepKey_3.MaxLength = 26;
                    txtWepKey_4.MaxLength = 26;
				}
			}

			// Reloads the boxes so the stored keys appear in the newly chosen format.
			RefreshWepKeyText();
		}

		/// <summary>
		/// Backspace (char 8) is always let through. In hex mode only 0-9, A-F and a-f are
		/// accepted, and in alphanumeric mode every key is accepted. Pasted text is not filtered
		/// here.
		/// </summary>
		private void txtWepKey_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)8)
			{
				e.Handled = false;
			}
			else if(cbxKeyFormat.SelectedIndex == 1)	// Hexadecimal
			{
				if(e.KeyChar.CompareTo('0') >= 0 && e.KeyChar.CompareTo('9') <= 0)
				{
					e.Handled = false;
				}
				else if(e.KeyChar.CompareTo('A') >= 0 && e.KeyChar.CompareTo('F') <= 0)
				{
					e.Handled = false;
				}
				else if(e.KeyChar.CompareTo('a') >= 0 && e.KeyChar.CompareTo('f') <= 0)
				{
					e.Handled = false;
				}
				else
				{
					// Setting Handled to true drops the character before it reaches the box.
					e.Handled = true;
				}
			}
			else
			{
				e.Handled = false;
			}
		}

		/// <summary>
		/// Only digits and backspace reach the channel box. An empty box still reaches the parse
		/// step and becomes 0.
		/// </summary>
		private void txtInt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// CompareTo orders chars by code, so this accepts exactly '0' to '9'.
			if(e.KeyChar.CompareTo('0') >= 0 && e.KeyChar.CompareTo('9') <= 0)
			{
				e.Handled = false;
			}
			else if(e.KeyChar == (char)8)
			{
				e.Handled = false;
			}
			else
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// The subitem indexes follow the column order set in btnScanTask: 1 is SSID, 3 is channel
		/// and 4 is type. After applying, the list is rescanned so the "*" marker reflects the new
		/// SSID.
		/// </summary>
		private void btnApplyAP_Click(object sender, System.EventArgs e)
		{
			// Nothing happens when no row is selected.
			if(listViewAP.SelectedIndices.Count == 0)
			{
				return;
			}

			// Only the first selected row is used, even if several are selected.
			int iSelect = listViewAP.SelectedIndices[0];
			txtSSID.Text = listViewAP.Items[iSelect].SubItems[1].Text;

			// Compares against the exact text btnScanTask writes, so the two strings must stay the
			// same.
			if(listViewAP.Items[iSelect].SubItems[4].Text == "Infrastructure")
			{
				cbxMode.SelectedIndex = 0;
			}
			else
			{
				cbxMode.SelectedIndex = 1;
			}

			// The channel is copied as text and parsed and range-checked by the apply step.
			txtCh.Text = listViewAP.Items[iSelect].SubItems[3].Text;

			// Region, rate and WEP are taken from the form as they stand, so the region check can
			// still reject the copied channel.
			btnApplyWirelessTask();

            btnScanTask();
		}

        /// <summary>
        /// Items are indexed by i, so this assumes every GetWirelessAPInfo call succeeds. If one
        /// fails, later items shift and Items[i] no longer points at the right row.
        /// </summary>
        private void btnScanTask()
        {
			int i, iTotal;
			AdamWirelessAP AP;

			// The cached entry is read only to compare its InitSSID for the "*" marker.
			AdamInformation info = (AdamInformation)adamList[m_iIndex];
                      
			// The list is rebuilt from scratch on every scan.
			listViewAP.Items.Clear();

			try
			{
				// Nothing is listed when the module reports a total of 0.
				if(adamUDP.Configuration().GetWirelessAPTotal(out iTotal))
				{
					for(i = 0; i < iTotal; i++)
					{
						if(adamUDP.Configuration().GetWirelessAPInfo(i, out AP))
						{
							// "*" marks the access point whose SSID matches the module's initial
							// SSID.
							if(info.InitSSID == AP.SSID)
							{
								listViewAP.Items.Add(new ListViewItem("*"));
							}
							else
							{
								listViewAP.Items.Add(new ListViewItem(""));
							}

							// Subitems are added in column order after the marker column (index
							// 0): SSID, MAC, channel, type, WEP and strength. So the WEP text
							// lands at index 5, which listViewAP_SelectedIndexChanged reads.
							listViewAP.Items[i].SubItems.Add(AP.SSID);
							listViewAP.Items[i].SubItems.Add(AP.MAC);
							listViewAP.Items[i].SubItems.Add(AP.Channel.ToString());

							if(AP.Mode == 0)
							{
								listViewAP.Items[i].SubItems.Add("Infrastructure");
							}
							else
							{
								listViewAP.Items[i].SubItems.Add("Ad hoc");
							}

							if(AP.WepUsed == true)
							{
								listViewAP.Items[i].SubItems.Add("Yes");
							}
							else
							{
								listViewAP.Items[i].SubItems.Add("No");
							}

							// A strength of 73 is shown as "73%".
							listViewAP.Items[i].SubItems.Add(AP.Strength.ToString() + "%");
						}
					}
				}
				else
				{
					// This branch covers a false result from the total query.
					MessageBox.Show("GetWirelessAPTotal() failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				}
			}
			catch
			{
				// The catch covers exceptions from any call in the scan, including the per-item
				// queries, but shows the same message.
				MessageBox.Show("GetWirelessAPTotal() failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			}
        }

		private void btnScan_Click(object sender, System.EventArgs e)
		{
            btnScanTask();
		}

		private void btnApplyWirelessTask()
		{
			int iLowCh, iHighCh;
			int iCh;

			// The SSID must not be empty. Its upper limit comes from txtSSID.MaxLength.
			if(txtSSID.Text.Length == 0)
			{
				MessageBox.Show("The SSID is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				return;
			}

			// Guards against no region being selected (-1).
			if(cbxRegion.SelectedIndex < 0)
			{
				MessageBox.Show("The region is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				return;
			}

			// These channel bounds must match the labels in cbxRegion's items and the region codes
			// written below. Any index above 3 falls through to the widest range, 1~14.
			if(cbxRegion.SelectedIndex == 0)
			{
				iLowCh = 1;
				iHighCh = 11;
			}
			else if(cbxRegion.SelectedIndex == 1)
			{
				iLowCh = 1;
				iHighCh = 13;
			}
			else if(cbxRegion.SelectedIndex == 2)
			{
				iLowCh = 10;
				iHighCh = 11;
			}
			else if(cbxRegion.SelectedIndex == 3)
			{
				iLowCh = 10;
				iHighCh = 13;
			}
			else
			{
				iLowCh = 1;
				iHighCh = 14;
			}

			try
			{
				// Text that cannot be parsed becomes 0. Since every region starts at channel 1 or
				// higher, 0 is rejected by the range check below with the region's message.
				iCh = Convert.ToInt32(txtCh.Text);
			}
			catch
			{
				iCh = 0;
			}

			// For example, with Spain selected the range is 10~11, so channel 12 is rejected with
			// "The channel must be between 10~11!".
			if(iCh < iLowCh || iCh > iHighCh)
			{
				MessageBox.Show("The channel must be between " + iLowCh.ToString() + "~" + iHighCh.ToString() + "!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				return;
			}

			// Any enabled WEP mode needs key 1.
			if(cbxWep.SelectedIndex > 0 && txtWepKey.Text.Length == 0)
			{
				MessageBox.Show("The WEP key cannot be empty!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				return;
			}

            // Only 64-bit mode uses all four keys, so only that mode requires keys 2 to 4. 128-bit
            // mode uses key 1 alone.
            if (cbxWep.SelectedIndex == 1)
            {
                if (txtWepKey_2.Text.Length == 0 || txtWepKey_3.Text.Length == 0 || txtWepKey_4.Text.Length == 0)
                {
                    MessageBox.Show("The WEP key cannot be empty!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }
            }

			// The key press filter does not see pasted text, so a hex key (all four for 64 bits,
			// the first for 128 bits) is checked here.
			if(cbxWep.SelectedIndex > 0 && cbxKeyFormat.SelectedIndex == 1)
			{
				foreach(TextBox txtKey in (cbxWep.SelectedIndex == 1) ? new TextBox[] { txtWepKey, txtWepKey_2, txtWepKey_3, txtWepKey_4 } : new TextBox[] { txtWepKey })
				{
					if(!System.Text.RegularExpressions.Regex.IsMatch(txtKey.Text, "^[0-9A-Fa-f]*$"))
					{
						MessageBox.Show("The WEP key is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
						return;
					}
				}
			}

			// The cached entry is not changed unless the device accepts the write.
			AdamInformation Info = (AdamInformation)adamList[m_iIndex];

			AdamInformation NewInfo = new AdamInformation();
			// CopyTo fills NewInfo from Info, so fields this form does not set keep the values
			// CopyTo gives them.
			Info.CopyTo(ref NewInfo);


			// Set only after all checks pass, and reset near the end after both success and
			// failure.
			Cursor.Current = Cursors.WaitCursor;

			// Infrastructure is written as 0 and ad hoc as 2. When reading, RefreshWireless treats
			// any value other than 0 as ad hoc.
			if(cbxMode.SelectedIndex == 0)
			{
				NewInfo.WirelessMode = 0;			// infrastructure
			}
			else
			{
				NewInfo.WirelessMode = 2;			// ad hoc
			}

			// Convert.ToByte throws above 255. txtSSID.MaxLength of 32 keeps the length well
			// inside that.
			NewInfo.SSIDLength = Convert.ToByte(txtSSID.Text.Length);
			// SSIDLength and SSID are set from the same text, so they agree.
			NewInfo.SSID = txtSSID.Text;

			// Region codes are single bits (1, 2, 4, 8, 16) that map in order to cbxRegion's
			// items.
			if(cbxRegion.SelectedIndex == 0)
			{
				NewInfo.WirelessRegion = 1;
			}
			else if(cbxRegion.SelectedIndex == 1)
			{
				NewInfo.WirelessRegion = 2;
			}
			else if(cbxRegion.SelectedIndex == 2)
			{
				NewInfo.WirelessRegion = 4;
			}
			else if(cbxRegion.SelectedIndex == 3)
			{
				NewInfo.WirelessRegion = 8;
			}
			else
			{
				NewInfo.WirelessRegion = 16;
			}

			// iCh has already been checked against the region range, so it fits in a byte.
			NewInfo.WirelessChannel = Convert.ToByte(iCh);

			// Rates are stored as tenths of a Mbps, so 55 means 5.5 Mbps. 0 stands for Auto.
			if(cbxRate.SelectedIndex == 0)
			{
				NewInfo.BasicRate = 10;
			}
			else if(cbxRate.SelectedIndex == 1)
			{
				NewInfo.BasicRate = 55;
			}
			else if(cbxRate.SelectedIndex == 2)
			{
				NewInfo.BasicRate = 110;
			}
			else
			{
				NewInfo.BasicRate = 0;
			}

            // The checked radio maps to index 0 to 3. If none of the first three is checked, index
            // 3 is used.
            if (rbtnWEPKey1.Checked == true)
            {
                NewInfo.WEPKeyIndex = 0;
            }
            else if (rbtnWEPKey2.Checked == true)
            {
                NewInfo.WEPKeyIndex = 1;
            }
            else if (rbtnWEPKey3.Checked == true)
            {
                NewInfo.WEPKeyIndex = 2;
            }
            else
            {
                NewInfo.WEPKeyIndex = 3;
            }

			if(cbxWep.SelectedIndex == 1)	// 64 bits
			{
				NewInfo.WEP = 1;

				if(cbxKeyFormat.SelectedIndex == 0)	// alpha numeric
				{
					// In alphanumeric mode the ASCII bytes replace the array outright, so its
					// length follows the text length and is not a fixed size. The hex branch
					// instead writes into the array copied from Info, which must already hold at
					// least 8 bytes.
					NewInfo.WEPKey64 = System.Text.Encoding.ASCII.GetBytes(txtWepKey.Text);
				}
				else
				{
					// Hex keys are right-padded with '0' to 16 digits and parsed as 8 bytes. For
					// example, "0A1B2C3D4E" becomes "0A1B2C3D4E000000", which gives bytes 0A 1B 2C
					// 3D 4E 00 00 00. If the text holds more than 16 characters, the padding count
					// goes negative and new string throws. If it holds an odd count, the last pair
					// mixes a key digit with a pad zero.
					string strZero = new string('0', 16 - txtWepKey.Text.Length);
					string strAll = txtWepKey.Text + strZero;
					string strTemp;
					
					for(int iIndex = 0; iIndex < 8; iIndex++)
					{
						strTemp = strAll.Substring(iIndex * 2, 2);
						// Each pair of digits is parsed as base 16, so "4E" becomes 78.
						NewInfo.WEPKey64[iIndex] = Convert.ToByte(strTemp, 16);
					}
				}

                if (cbxKeyFormat.SelectedIndex == 0)	// alpha numeric
                {
                    // Keys 2 to 4 follow the same two paths as key 1, each with its own array.
                    NewInfo.WEPKey64_2 = System.Text.Encoding.ASCII.GetBytes(txtWepKey_2.Text);
                }
                else
                {
                    string strZero = new string('0', 16 - txtWepKey_2.Text.Length);
                    string strAll = txtWepKey_2.Text + strZero;
                    string strTemp;

                    for (int iIndex = 0; iIndex < 8; iIndex++)
                    {
                        strTemp = strAll.Substring(iIndex * 2, 2);
                        NewInfo.WEPKey64_2[iIndex] = Convert.ToByte(strTemp, 16);
                    }
                }
                
                if (cbxKeyFormat.SelectedIndex == 0)	// alpha numeric
                {
                    NewInfo.WEPKey64_3 = System.Text.Encoding.ASCII.GetBytes(txtWepKey_3.Text);
                }
                else
                {
                    string strZero = new string('0', 16 - txtWepKey_3.Text.Length);
                    string strAll = txtWepKey_3.Text + strZero;
                    string strTemp;

                    for (int iIndex = 0; iIndex < 8; iIndex++)
                    {
                        strTemp = strAll.Substring(iIndex * 2, 2);
                        NewInfo.WEPKey64_3[iIndex] = Convert.ToByte(strTemp, 16);
                    }
                }

                if (cbxKeyFormat.SelectedIndex == 0)	// alpha numeric
                {
                    NewInfo.WEPKey64_4 = System.Text.Encoding.ASCII.GetBytes(txtWepKey_4.Text);
                }
                else
                {
                    string strZero = new string('0', 16 - txtWepKey_4.Text.Length);
                    string strAll = txtWepKey_4.Text + strZero;
                    string strTemp;

                    for (int iIndex = 0; iIndex < 8; iIndex++)
                    {
                        strTemp = strAll.Substring(iIndex * 2, 2);
                        NewInfo.WEPKey64_4[iIndex] = Convert.ToByte(strTemp, 16);
                    }
                }
			}
			else if(cbxWep.SelectedIndex == 2)	// 128 bits
			{
				// 128-bit mode writes only WEPKey128, so the 64-bit key arrays keep their values
				// from CopyTo.
				NewInfo.WEP = 2;

				if(cbxKeyFormat.SelectedIndex == 0)	// alpha numeric
				{
					// As in 64-bit mode, the alphanumeric branch replaces the array with exactly
					// as many bytes as characters typed.
					NewInfo.WEPKey128 = System.Text.Encoding.ASCII.GetBytes(txtWepKey.Text);
				}
				else
				{
					// For 128 bits the padding is to 32 hex digits, parsed as 16 bytes. A 26-digit
					// key gains six trailing zeros, so the last three bytes are 00.
					string strZero = new string('0', 32 - txtWepKey.Text.Length);
					string strAll = txtWepKey.Text + strZero;
					string strTemp;
					
					for(int iIndex = 0; iIndex < 16; iIndex++)
					{
						strTemp = strAll.Substring(iIndex * 2, 2);
						NewInfo.WEPKey128[iIndex] = Convert.ToByte(strTemp, 16);
					}
				}
			}
			else	// disable
			{
				// Disabling sets only the WEP flag, so the key arrays and key index are still sent
				// as set above or by CopyTo.
				NewInfo.WEP = 0;
			}

			// transmit setting to ADAM
            if (UtClass.SetAdamInformationEx(AdamInfoType.Wireless, m_iTimeout[2], NewInfo))
            {
				// Reached when the Wireless write, which uses m_iTimeout[2] as its timeout,
				// returns true.
				MessageBox.Show("Change wireless setting done!", "Information");

				// The local copy is updated only after the device accepts the write, so a failed
				// write leaves the cached settings untouched. InitSSID is refreshed as well, so
				// the next scan marks the new network with "*".
				NewInfo.CopyTo(ref Info);

				Info.InitSSIDLength = Info.SSIDLength;
				Info.InitSSID = Info.SSID;

                // The second write uses a fixed 1000 ms timeout and its result is ignored. The
                // 10-second wait dialog then blocks the form while the device applies the change.
                UtClass.SetAdamInformationEx(AdamInfoType.InitWireless, 1000, NewInfo);

                FormWait oFormWait = new FormWait(10000);
                oFormWait.ShowDialog();
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here.
                oFormWait.Dispose();
			}
			else
			{
                MessageBox.Show("Change wireless setting failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			}

			// Restores the cursor that was set before the write on both outcomes.
			Cursor.Current = Cursors.Default;

			NewInfo = null;
		}

		/// <summary>
		/// The same checks and write also run from the site survey apply button.
		/// </summary>
		private void btnApplyWireless_Click(object sender, System.EventArgs e)
		{
			btnApplyWirelessTask();
		}

        /// <summary>
        /// Timeouts given by the constructors. Only entry 2 is read, as the timeout for the
        /// wireless write.
        /// </summary>
        private int[] m_iTimeout;
        /// <summary>
        /// Apply is enabled only for access points without WEP, since key settings are not copied
        /// from a scan entry. Clearing the selection leaves the button in its last state.
        /// </summary>
        private void listViewAP_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the first selected row decides the button state.
            if (listViewAP.SelectedIndices.Count > 0)
            {
                int iSelect = listViewAP.SelectedIndices[0];
                // Index 5 holds the "Yes"/"No" WEP text written by btnScanTask.
                if (listViewAP.Items[iSelect].SubItems[5].Text == "No")
                {
                    btnApplyAP.Enabled = true;
                }
                else
                {
                    btnApplyAP.Enabled = false;
                }
            }
        }

	}
}
