/*
 * Configures and polls one analog input module through the shared AdamCom link, and every device
 * call uses the address held in m_iAddr. The constructor fills the combo lists from the library's
 * code tables. Load then reads the module settings, the ranges of channels 0 to 5 and the enable
 * mask into m_adamConfig, m_byRange and m_bEnabled. Later formatting, calibration, trend display
 * and saving read those three fields, so a failed read leaves them stale or null. Tab changes
 * drive the work: the first tab re-reads settings, the second starts timer1 polling into the
 * channel list, and the third reads the filter and burn-out settings. Save writes the screen state
 * to XML, and Load replays a file through ApplyModule, ApplyRange and ApplyCh, in that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.Common;
using Advantech.IOUserCtl;

namespace Advantech.AdamForm
{
	/// <summary>
	/// Runs borderless and maximized, as InitializeComponent sets it, inside whatever host shows
	/// it. The tree, status bar and AdamCom come from the caller and are shared with it rather than
	/// owned here.
	/// </summary>
	public class FormAdam4115 : Form
	{
		#region Form Variable

		// 表單組件
		private TabControl tabControlChannel;
		private TabPage tabPageModule;
		private ComboBox cbxIntegration;
		private Label label10;
		private TextBox txtCommWDT;
		private Label label9;
		private Label labelTemperature;
		private ComboBox cbxProtocol;
		private Label label7;
		private ComboBox cbxDataformat;
		private Label labelDataFormat;
		private Button btnApplyModule;
		private NumericUpDown numAddrDec;
		private Label label6;
		private TextBox txtAddrHex;
		private Label label5;
		private ComboBox cbxBaud;
		private Label label4;
		private CheckBox chkboxChecksum;
		private Label label3;
		private Label label2;
		private TextBox txtVersion;
		private Label label1;
		private TabPage tabPageDataArea;
		private Panel panel1;
		private Button btnApplyRange;
		private ComboBox cbxChannel;
		private ComboBox cbxInputRange;
		private Label label11;
		private Label label12;
		private TabControl tabControl1;
		private TabPage tabPageChannel;
		private Button btnApplyCh;
		private Panel panelCalibration;
		private Button btnSpanCalib;
		private Button btnZeroCalib;
		private Label lblTitle;
		private System.Windows.Forms.Timer timer1;
		private IContainer components;
		private TreeView m_ComTree;
		private StatusStrip m_statusBarMain;
		/// <summary>
		/// The serial link shared with the caller; Dispose only releases components, so this object
		/// outlives the form.
		/// </summary>
		private AdamCom adamCom;                    // 通訊物件
		private Adam4000Type m_Adam4000Type;        // 模組類型
		/// <summary>
		/// Null until RefreshConfiguration reads it successfully. ApplyModule writes back into this
		/// same object, and RefreshValue and btnWaveScan_Click read its Format.
		/// </summary>
		private Adam4000Config m_adamConfig;        // 通訊設定值
		/// <summary>
		/// One device range code per channel, sized m_iChTotal in the constructor and filled by
		/// RefreshChannelRange. Value formatting, calibration, trend limits and Save all read it.
		/// </summary>
		private byte[] m_byRange;                   // 輸入範圍
		/// <summary>
		/// Replaced as a whole by RefreshChannelEnable, so its length comes from the library call.
		/// It stays null until the first successful read.
		/// </summary>
		private bool[] m_bEnabled;                  // 通道啟用
		/// <summary>
		/// Address 0 unlocks the module settings. ApplyModule moves this to the new address after a
		/// successful address change.
		/// </summary>
		private int m_iAddr;                        // 模組位址
		private int m_iChTotal;                     // 通道數
		/// <summary>
		/// Polling period in milliseconds for timer1. It is reapplied after the trend dialog
		/// closes.
		/// </summary>
		private int m_iInterval;                    // 掃瞄時間
		/// <summary>
		/// Consecutive failed polls. It is reset by a success or by entering the Data area tab.
		/// </summary>
		private int m_iFailCount;                   // 失敗次數
		/// <summary>
		/// Successful polls since Load. It is never reset afterwards and drives the GC.Collect
		/// check.
		/// </summary>
		private int m_iScanCount;                   // 成功次數
		private ComboBox cbxThmoMode;
		private Label labelThmoMode;
		private Button btnLocatModule;
		private TabPage tabPageAdvSetup;
		private Button btnAutoFilterScan;
		private TextBox txtSampleRate;
		private Label label8;
		private Label label13;
		private Label label14;
		private CheckBox cbFilter0;
		private ComboBox cbxFilterRate;
		private Label label15;
		private Label label16;
		private CheckBox cbFilter1;
		private CheckBox cbFilter2;
		private CheckBox cbFilter3;
		private CheckBox cbFilter7;
		private CheckBox cbFilter6;
		private CheckBox cbFilter4;
		private CheckBox cbFilter5;
		private Button btnSoftFilterRefresh;
		private Button btnSoftFilterApply;
		private Button btnBurnOutApply;
		private Label label17;
		private ComboBox cbxBurnOut;
		private System.Windows.Forms.Timer timer2;
		/// <summary>
		/// Created and disposed inside ApplyModule for each successful module write.
		/// </summary>
		private FormWait wait;
		private TextBox txtIntTime;
		private Panel panelAutoFilter;
		private Panel panelSoftFilter;
		private Panel panelBurnout;
		private ListView listViewChannel;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader3;
		/// <summary>
		/// The auto-filter progress dialog shared between btnAutoFilterScan_Click and timer2_Tick.
		/// timer2_Tick closes it and sets it to null.
		/// </summary>
		private FormPrompt prompt;
		private CheckBox cbEnableAll;
		private CheckBox cbRangeFollowCH0;
		private ComboBox cbxCOMSetting;
		private Label labelCOMSetting;
		private Button btnFWUpdate;
		private Button btnWaveScan;

		private Panel panelBias4018P;
		private Label label18;
		private Label label19;
		private Label label20;
		private Label label21;
		private Label label22;
		private Label label23;
		private Label label24;
		private Label label25;
		private Label label26;
		private Button btnBiasRefresh;
		private TextBox txtBiasCh0;
		private TextBox txtBiasCh1;
		private TextBox txtBiasCh2;
		private Button btnBiasUdCh0;
		private Button btnBiasUdCh1;
		private Button btnBiasUdCh2;
		private Button btnBiasUdCh3;
		private TextBox txtBiasCh3;
		private Button btnBiasUdCh4;
		private Button btnBiasUdCh6;
		private TextBox txtBiasCh6;
		private Button btnBiasUdCh7;
		private Button btnBiasUdCh5;
		private TextBox txtBiasCh7;
		private TextBox txtBiasCh5;
		private TextBox txtBiasCh4;
		private GroupBox gbxConfig;
		private Button btnSave;
		private Button btnLoad;

		/// <summary>
		/// Non-null only while the trend dialog opened by btnWaveScan_Click is showing.
		/// </summary>
		private FormWaveScan frmWaveScan = null;// wave scan
		#endregion Form Variavle

		#region 建構子及解構子
		// --------------------------------------------------------
		// 建構子及解構子
		// ========================================================
		public FormAdam4115(ref StatusStrip statusBarMain, ref TreeView tree, ref AdamCom adamCom, int i_iAddr, Adam4000Type i_Adam4000Type, int i_iInterval)
		{
			// Reset to the default cursor at the end of FormAdam4115_Load.
			Cursor.Current = Cursors.WaitCursor;
			// Must run first, because every step below fills or shows controls that it creates.
			InitializeComponent();

			// 參數初始化
			this.m_ComTree = tree;
			// StatusStrip, TreeView and AdamCom are reference types, so these fields point at the
			// caller's objects. Changes to the status bar and tree show in the host.
			this.m_statusBarMain = statusBarMain;
			this.adamCom = adamCom;
			this.m_iAddr = i_iAddr;
			this.m_Adam4000Type = i_Adam4000Type;
			// Stays null until RefreshConfiguration in Load succeeds.
			this.m_adamConfig = null;
			this.m_iInterval = i_iInterval;

			// 參數初始化 (Baudrate)
			byte byChTotal;
			byte byCount;
			// The baud list order follows GetBaudrateCode's index. ApplyModule maps an index back
			// with GetBaudrateCode, and RefreshConfiguration maps a code forward with
			// GetBaudrateIndex.
			byChTotal = Configuration.GetBaudrateTotal();
			for (byCount = 0; byCount < byChTotal; byCount++)
				cbxBaud.Items.Add(Configuration.GetBaudrateName(Configuration.GetBaudrateCode(byCount)));

			// 參數初始化 (Channel no.)
			m_iChTotal = AnalogInput.GetChannelTotal(m_Adam4000Type);

			// The channel combo index equals the channel number, from 0 to m_iChTotal - 1.
			for (byCount = 0; byCount < m_iChTotal; byCount++)
				cbxChannel.Items.Add(byCount.ToString());

			// 參數初始化 (Input Range)
			if (UtClass.ChkFwSup(ref adamCom, m_iAddr, 4.13f) == 1)
				byChTotal = AnalogInput.GetRangeTotalEx2(m_Adam4000Type);
			else if (UtClass.ChkFwSup(ref adamCom, m_iAddr, 4.00f) == 1)
				byChTotal = AnalogInput.GetRangeTotalEx(m_Adam4000Type);
			else
				byChTotal = AnalogInput.GetRangeTotal(m_Adam4000Type);

			// byChTotal now holds the size of the range table chosen by the first firmware check
			// that returned 1. Each entry's position is the index later given to GetRangeCode and
			// returned by GetRangeIndex.
			for (byCount = 0; byCount < byChTotal; byCount++)
				cbxInputRange.Items.Add(AnalogInput.GetRangeName(m_Adam4000Type, AnalogInput.GetRangeCode(m_Adam4000Type, byCount)));

			// 參數初始化 (Range list)
			this.m_byRange = new byte[m_iChTotal];

			// 參數初始化 () (Protocal list)
			this.cbxProtocol.Items.Add(Adam_Protocol.ASCII.ToString());
			// Added in enum order, because ApplyModule and RefreshConfiguration cast between this
			// index and Adam_Protocol directly.
			this.cbxProtocol.Items.Add(Adam_Protocol.Modbus_RTU.ToString());

			// For any other type the integration and data format lists stay empty, and the locate
			// button stays hidden.
			if (m_Adam4000Type == Adam4000Type.Adam4115)
			{
				// 參數初始化 (Integration list)
				for (byCount = 0; byCount < AnalogInput.GetIntegrationTotal(AdamType.Adam4000); byCount++)
				{
					// Code 1 is left out of the list and "High Speed" is appended last. Both
					// RefreshConfiguration and ApplyModule treat index 1 as the high-speed entry,
					// so this order must stay in step with them.
					if (AnalogInput.GetIntegrationCode(AdamType.Adam4000, byCount) != 1)
						cbxIntegration.Items.Add(AnalogInput.Get4100IntegrationName(AnalogInput.GetIntegrationCode(AdamType.Adam4000, byCount)));
				}
				cbxIntegration.Items.Add("High Speed");


				// ADAM40xx TYPE
				lblTitle.Text = "ADAM-4115";
				// Status item 0 holds the module name. Item 1 is the polling display, and item 2
				// collects error text.
				m_statusBarMain.Items[0].Text = "ADAM-4115:";

				// Data_format
				labelDataFormat.Visible = true;
				cbxDataformat.Visible = true;

				// Locater
				this.btnLocatModule.Visible = true;

				// The data format list order is the index that GetDataFormatCode maps back to a
				// device code in ApplyModule.
				byChTotal = AnalogInput.GetDataFormatTotal(m_Adam4000Type);
				for (byCount = 0; byCount < byChTotal; byCount++)
					cbxDataformat.Items.Add(AnalogInput.GetDataFormatName(m_Adam4000Type, AnalogInput.GetDataFormatCode(m_Adam4000Type, byCount)));
			}

			// 初始化 listViewChannel
			for (int i = 0; i < m_iChTotal; i++)
			{
				// "*****" fills the value and range columns until they are read, and marks
				// disabled channels.
				this.listViewChannel.Items.Add(new ListViewItem(i.ToString()));
				this.listViewChannel.Items[i].SubItems.Add("*****");
				this.listViewChannel.Items[i].SubItems.Add("*****");
			}

			// Modbus ONLY
			bool bVisible = false;
			if (m_Adam4000Type == Adam4000Type.Adam4115)
			{
				// Shows the first entry until RefreshConfiguration reads the real COM setting.
				this.cbxCOMSetting.SelectedIndex = 0;
				this.cbxCOMSetting.Visible = true;
				this.labelCOMSetting.Visible = true;
				bVisible = true;
				// Visible but still disabled from the designer. RefreshConfiguration enables it
				// only at address 0.
				this.btnFWUpdate.Visible = true;
			}
			this.panelAutoFilter.Visible = true;

			this.panelBurnout.Visible = true;

			this.panelSoftFilter.Visible = true;

			// Hiding the bias panel leaves its Refresh and Update handlers unreachable from the
			// screen.
			this.panelBias4018P.Visible = false;
			
			// Firmware below 4.00 marks the COM setting as applying to Modbus only.
			if (bVisible && UtClass.ChkFwSup(ref adamCom, m_iAddr, 4.00f) != 1)
				this.labelCOMSetting.Text += "\r\n(Modbus Only)";
		}
		#endregion 建構子及解構子

		#region Public Method
		/// <summary>
		/// Method name: EnableCalibration
		/// </summary>
		public void EnableCalibration(bool bEnable)
		{
			// The panel starts disabled in the designer. Load calls this with the calibration key,
			// so the zero and span buttons need both the key and, through RefreshConfiguration,
			// address 0.
			this.panelCalibration.Enabled = bEnable;
		}

		#endregion

		#region Private Method

		#region Windows Form Dispopse
		/// <summary>
		/// 清除任何使用中的資源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// components owns timer1 and timer2, since both were created with it, so both are
				// released here.
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion Windows Form Dispopse

		#region 程式自動產生
		/// <summary>
		/// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器
		/// 修改這個方法的內容。
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdamForm.FormAdam4115));
            this.tabControlChannel = new System.Windows.Forms.TabControl();
            this.tabPageModule = new System.Windows.Forms.TabPage();
            this.gbxConfig = new System.Windows.Forms.GroupBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnFWUpdate = new System.Windows.Forms.Button();
            this.cbxCOMSetting = new System.Windows.Forms.ComboBox();
            this.labelCOMSetting = new System.Windows.Forms.Label();
            this.btnLocatModule = new System.Windows.Forms.Button();
            this.cbxIntegration = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtCommWDT = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.labelTemperature = new System.Windows.Forms.Label();
            this.cbxProtocol = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbxDataformat = new System.Windows.Forms.ComboBox();
            this.labelDataFormat = new System.Windows.Forms.Label();
            this.btnApplyModule = new System.Windows.Forms.Button();
            this.numAddrDec = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.txtAddrHex = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbxBaud = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.chkboxChecksum = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtVersion = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbxThmoMode = new System.Windows.Forms.ComboBox();
            this.labelThmoMode = new System.Windows.Forms.Label();
            this.txtIntTime = new System.Windows.Forms.TextBox();
            this.tabPageDataArea = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnApplyRange = new System.Windows.Forms.Button();
            this.cbxChannel = new System.Windows.Forms.ComboBox();
            this.cbxInputRange = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cbRangeFollowCH0 = new System.Windows.Forms.CheckBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageChannel = new System.Windows.Forms.TabPage();
            this.btnWaveScan = new System.Windows.Forms.Button();
            this.cbEnableAll = new System.Windows.Forms.CheckBox();
            this.listViewChannel = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.btnApplyCh = new System.Windows.Forms.Button();
            this.panelCalibration = new System.Windows.Forms.Panel();
            this.btnSpanCalib = new System.Windows.Forms.Button();
            this.btnZeroCalib = new System.Windows.Forms.Button();
            this.tabPageAdvSetup = new System.Windows.Forms.TabPage();
            this.panelBias4018P = new System.Windows.Forms.Panel();
            this.btnBiasUdCh0 = new System.Windows.Forms.Button();
            this.txtBiasCh0 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.btnBiasUdCh1 = new System.Windows.Forms.Button();
            this.txtBiasCh1 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.btnBiasUdCh2 = new System.Windows.Forms.Button();
            this.txtBiasCh2 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.btnBiasUdCh3 = new System.Windows.Forms.Button();
            this.txtBiasCh3 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.btnBiasUdCh4 = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
            this.btnBiasUdCh6 = new System.Windows.Forms.Button();
            this.txtBiasCh6 = new System.Windows.Forms.TextBox();
            this.btnBiasUdCh7 = new System.Windows.Forms.Button();
            this.label25 = new System.Windows.Forms.Label();
            this.btnBiasUdCh5 = new System.Windows.Forms.Button();
            this.txtBiasCh7 = new System.Windows.Forms.TextBox();
            this.txtBiasCh5 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtBiasCh4 = new System.Windows.Forms.TextBox();
            this.btnBiasRefresh = new System.Windows.Forms.Button();
            this.panelAutoFilter = new System.Windows.Forms.Panel();
            this.btnAutoFilterScan = new System.Windows.Forms.Button();
            this.txtSampleRate = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.panelSoftFilter = new System.Windows.Forms.Panel();
            this.cbFilter0 = new System.Windows.Forms.CheckBox();
            this.cbxFilterRate = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.cbFilter1 = new System.Windows.Forms.CheckBox();
            this.cbFilter2 = new System.Windows.Forms.CheckBox();
            this.cbFilter3 = new System.Windows.Forms.CheckBox();
            this.cbFilter7 = new System.Windows.Forms.CheckBox();
            this.cbFilter6 = new System.Windows.Forms.CheckBox();
            this.cbFilter4 = new System.Windows.Forms.CheckBox();
            this.cbFilter5 = new System.Windows.Forms.CheckBox();
            this.btnSoftFilterRefresh = new System.Windows.Forms.Button();
            this.btnSoftFilterApply = new System.Windows.Forms.Button();
            this.panelBurnout = new System.Windows.Forms.Panel();
            this.btnBurnOutApply = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.cbxBurnOut = new System.Windows.Forms.ComboBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.tabControlChannel.SuspendLayout();
            this.tabPageModule.SuspendLayout();
            this.gbxConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAddrDec)).BeginInit();
            this.tabPageDataArea.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageChannel.SuspendLayout();
            this.panelCalibration.SuspendLayout();
            this.tabPageAdvSetup.SuspendLayout();
            this.panelBias4018P.SuspendLayout();
            this.panelAutoFilter.SuspendLayout();
            this.panelSoftFilter.SuspendLayout();
            this.panelBurnout.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlChannel
            // 
            this.tabControlChannel.Controls.Add(this.tabPageModule);
            this.tabControlChannel.Controls.Add(this.tabPageDataArea);
            this.tabControlChannel.Controls.Add(this.tabPageAdvSetup);
            this.tabControlChannel.Location = new System.Drawing.Point(8, 32);
            this.tabControlChannel.Name = "tabControlChannel";
            this.tabControlChannel.SelectedIndex = 0;
            this.tabControlChannel.Size = new System.Drawing.Size(552, 407);
            this.tabControlChannel.TabIndex = 0;
            this.tabControlChannel.SelectedIndexChanged += new System.EventHandler(this.tabControlChannel_SelectedIndexChanged);
            // 
            // tabPageModule
            // 
            this.tabPageModule.Controls.Add(this.gbxConfig);
            this.tabPageModule.Controls.Add(this.btnFWUpdate);
            this.tabPageModule.Controls.Add(this.cbxCOMSetting);
            this.tabPageModule.Controls.Add(this.labelCOMSetting);
            this.tabPageModule.Controls.Add(this.btnLocatModule);
            this.tabPageModule.Controls.Add(this.cbxIntegration);
            this.tabPageModule.Controls.Add(this.label10);
            this.tabPageModule.Controls.Add(this.txtCommWDT);
            this.tabPageModule.Controls.Add(this.label9);
            this.tabPageModule.Controls.Add(this.labelTemperature);
            this.tabPageModule.Controls.Add(this.cbxProtocol);
            this.tabPageModule.Controls.Add(this.label7);
            this.tabPageModule.Controls.Add(this.cbxDataformat);
            this.tabPageModule.Controls.Add(this.labelDataFormat);
            this.tabPageModule.Controls.Add(this.btnApplyModule);
            this.tabPageModule.Controls.Add(this.numAddrDec);
            this.tabPageModule.Controls.Add(this.label6);
            this.tabPageModule.Controls.Add(this.txtAddrHex);
            this.tabPageModule.Controls.Add(this.label5);
            this.tabPageModule.Controls.Add(this.cbxBaud);
            this.tabPageModule.Controls.Add(this.label4);
            this.tabPageModule.Controls.Add(this.chkboxChecksum);
            this.tabPageModule.Controls.Add(this.label3);
            this.tabPageModule.Controls.Add(this.label2);
            this.tabPageModule.Controls.Add(this.txtVersion);
            this.tabPageModule.Controls.Add(this.label1);
            this.tabPageModule.Controls.Add(this.cbxThmoMode);
            this.tabPageModule.Controls.Add(this.labelThmoMode);
            this.tabPageModule.Controls.Add(this.txtIntTime);
            this.tabPageModule.Location = new System.Drawing.Point(4, 23);
            this.tabPageModule.Name = "tabPageModule";
            this.tabPageModule.Size = new System.Drawing.Size(544, 380);
            this.tabPageModule.TabIndex = 0;
            this.tabPageModule.Text = "Module setting";
            // 
            // gbxConfig
            // 
            this.gbxConfig.Controls.Add(this.btnSave);
            this.gbxConfig.Controls.Add(this.btnLoad);
            this.gbxConfig.Location = new System.Drawing.Point(378, 95);
            this.gbxConfig.Name = "gbxConfig";
            this.gbxConfig.Size = new System.Drawing.Size(150, 103);
            this.gbxConfig.TabIndex = 27;
            this.gbxConfig.TabStop = false;
            this.gbxConfig.Text = "Save/Load Configuration";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.Location = new System.Drawing.Point(10, 25);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(118, 27);
            this.btnSave.TabIndex = 16;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.BackColor = System.Drawing.SystemColors.Control;
            this.btnLoad.Location = new System.Drawing.Point(10, 61);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(118, 27);
            this.btnLoad.TabIndex = 17;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = false;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnFWUpdate
            // 
            this.btnFWUpdate.Enabled = false;
            this.btnFWUpdate.Location = new System.Drawing.Point(256, 112);
            this.btnFWUpdate.Name = "btnFWUpdate";
            this.btnFWUpdate.Size = new System.Drawing.Size(80, 24);
            this.btnFWUpdate.TabIndex = 6;
            this.btnFWUpdate.Text = "F/W Update";
            this.btnFWUpdate.Visible = false;
            this.btnFWUpdate.Click += new System.EventHandler(this.btnFWUpdate_Click);
            // 
            // cbxCOMSetting
            // 
            this.cbxCOMSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCOMSetting.Enabled = false;
            this.cbxCOMSetting.Items.AddRange(new object[] {
            "None Parity, 8 Bits, 1 Stop",
            "Even Parity, 8 Bits, 1 Stop",
            "Odd Parity, 8 Bits, 1 Stop",
            "None Parity, 8 Bits, 2 Stop"});
            this.cbxCOMSetting.Location = new System.Drawing.Point(136, 272);
            this.cbxCOMSetting.Name = "cbxCOMSetting";
            this.cbxCOMSetting.Size = new System.Drawing.Size(168, 22);
            this.cbxCOMSetting.TabIndex = 12;
            this.cbxCOMSetting.Visible = false;
            // 
            // labelCOMSetting
            // 
            this.labelCOMSetting.Location = new System.Drawing.Point(16, 272);
            this.labelCOMSetting.Name = "labelCOMSetting";
            this.labelCOMSetting.Size = new System.Drawing.Size(112, 32);
            this.labelCOMSetting.TabIndex = 24;
            this.labelCOMSetting.Text = "Device Com setting:";
            this.labelCOMSetting.Visible = false;
            // 
            // btnLocatModule
            // 
            this.btnLocatModule.Location = new System.Drawing.Point(388, 48);
            this.btnLocatModule.Name = "btnLocatModule";
            this.btnLocatModule.Size = new System.Drawing.Size(119, 27);
            this.btnLocatModule.TabIndex = 15;
            this.btnLocatModule.Text = "Locate Module";
            this.btnLocatModule.Visible = false;
            this.btnLocatModule.Click += new System.EventHandler(this.btnLocatModule_Click);
            // 
            // cbxIntegration
            // 
            this.cbxIntegration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxIntegration.Enabled = false;
            this.cbxIntegration.Location = new System.Drawing.Point(216, 144);
            this.cbxIntegration.Name = "cbxIntegration";
            this.cbxIntegration.Size = new System.Drawing.Size(120, 22);
            this.cbxIntegration.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(264, 176);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(120, 24);
            this.label10.TabIndex = 1;
            this.label10.Text = "Sec (0.0~999.9)";
            // 
            // txtCommWDT
            // 
            this.txtCommWDT.Location = new System.Drawing.Point(136, 176);
            this.txtCommWDT.MaxLength = 5;
            this.txtCommWDT.Name = "txtCommWDT";
            this.txtCommWDT.Size = new System.Drawing.Size(104, 20);
            this.txtCommWDT.TabIndex = 9;
            this.txtCommWDT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(16, 176);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(112, 24);
            this.label9.TabIndex = 3;
            this.label9.Text = "Comm. WDT:";
            // 
            // labelTemperature
            // 
            this.labelTemperature.Location = new System.Drawing.Point(16, 144);
            this.labelTemperature.Name = "labelTemperature";
            this.labelTemperature.Size = new System.Drawing.Size(112, 24);
            this.labelTemperature.TabIndex = 4;
            this.labelTemperature.Text = "Integration time:";
            // 
            // cbxProtocol
            // 
            this.cbxProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxProtocol.Enabled = false;
            this.cbxProtocol.Location = new System.Drawing.Point(136, 208);
            this.cbxProtocol.Name = "cbxProtocol";
            this.cbxProtocol.Size = new System.Drawing.Size(168, 22);
            this.cbxProtocol.TabIndex = 10;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(16, 208);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(112, 24);
            this.label7.TabIndex = 6;
            this.label7.Text = "Protocol:";
            // 
            // cbxDataformat
            // 
            this.cbxDataformat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDataformat.Enabled = false;
            this.cbxDataformat.Location = new System.Drawing.Point(136, 240);
            this.cbxDataformat.Name = "cbxDataformat";
            this.cbxDataformat.Size = new System.Drawing.Size(200, 22);
            this.cbxDataformat.TabIndex = 11;
            this.cbxDataformat.Visible = false;
            // 
            // labelDataFormat
            // 
            this.labelDataFormat.Location = new System.Drawing.Point(16, 240);
            this.labelDataFormat.Name = "labelDataFormat";
            this.labelDataFormat.Size = new System.Drawing.Size(112, 24);
            this.labelDataFormat.TabIndex = 8;
            this.labelDataFormat.Text = "Data format:";
            this.labelDataFormat.Visible = false;
            // 
            // btnApplyModule
            // 
            this.btnApplyModule.Location = new System.Drawing.Point(388, 16);
            this.btnApplyModule.Name = "btnApplyModule";
            this.btnApplyModule.Size = new System.Drawing.Size(119, 27);
            this.btnApplyModule.TabIndex = 14;
            this.btnApplyModule.Text = "Apply change";
            this.btnApplyModule.Click += new System.EventHandler(this.btnApplyModule_Click);
            // 
            // numAddrDec
            // 
            this.numAddrDec.Location = new System.Drawing.Point(224, 16);
            this.numAddrDec.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numAddrDec.Name = "numAddrDec";
            this.numAddrDec.Size = new System.Drawing.Size(48, 20);
            this.numAddrDec.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(184, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(32, 24);
            this.label6.TabIndex = 11;
            this.label6.Text = "Hex";
            // 
            // txtAddrHex
            // 
            this.txtAddrHex.Location = new System.Drawing.Point(136, 16);
            this.txtAddrHex.Name = "txtAddrHex";
            this.txtAddrHex.ReadOnly = true;
            this.txtAddrHex.Size = new System.Drawing.Size(40, 20);
            this.txtAddrHex.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(280, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 24);
            this.label5.TabIndex = 13;
            this.label5.Text = "Dec";
            // 
            // cbxBaud
            // 
            this.cbxBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxBaud.Enabled = false;
            this.cbxBaud.Location = new System.Drawing.Point(136, 48);
            this.cbxBaud.Name = "cbxBaud";
            this.cbxBaud.Size = new System.Drawing.Size(168, 22);
            this.cbxBaud.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 80);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(112, 24);
            this.label4.TabIndex = 15;
            this.label4.Text = "Checksum:";
            // 
            // chkboxChecksum
            // 
            this.chkboxChecksum.Enabled = false;
            this.chkboxChecksum.Location = new System.Drawing.Point(136, 80);
            this.chkboxChecksum.Name = "chkboxChecksum";
            this.chkboxChecksum.Size = new System.Drawing.Size(112, 24);
            this.chkboxChecksum.TabIndex = 4;
            this.chkboxChecksum.Text = "Enabled";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 24);
            this.label3.TabIndex = 17;
            this.label3.Text = "Baudrate:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 24);
            this.label2.TabIndex = 18;
            this.label2.Text = "Address:";
            // 
            // txtVersion
            // 
            this.txtVersion.Location = new System.Drawing.Point(136, 112);
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.ReadOnly = true;
            this.txtVersion.Size = new System.Drawing.Size(112, 20);
            this.txtVersion.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 112);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 24);
            this.label1.TabIndex = 20;
            this.label1.Text = "Firmware version:";
            // 
            // cbxThmoMode
            // 
            this.cbxThmoMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxThmoMode.Enabled = false;
            this.cbxThmoMode.Items.AddRange(new object[] {
            "Normal Mode",
            "Enhanced Mode"});
            this.cbxThmoMode.Location = new System.Drawing.Point(136, 304);
            this.cbxThmoMode.Name = "cbxThmoMode";
            this.cbxThmoMode.Size = new System.Drawing.Size(200, 22);
            this.cbxThmoMode.TabIndex = 13;
            this.cbxThmoMode.Visible = false;
            // 
            // labelThmoMode
            // 
            this.labelThmoMode.Location = new System.Drawing.Point(16, 304);
            this.labelThmoMode.Name = "labelThmoMode";
            this.labelThmoMode.Size = new System.Drawing.Size(112, 24);
            this.labelThmoMode.TabIndex = 8;
            this.labelThmoMode.Text = "Thermocouple Mode:";
            this.labelThmoMode.Visible = false;
            // 
            // txtIntTime
            // 
            this.txtIntTime.Location = new System.Drawing.Point(136, 144);
            this.txtIntTime.Name = "txtIntTime";
            this.txtIntTime.ReadOnly = true;
            this.txtIntTime.Size = new System.Drawing.Size(72, 20);
            this.txtIntTime.TabIndex = 7;
            // 
            // tabPageDataArea
            // 
            this.tabPageDataArea.Controls.Add(this.panel1);
            this.tabPageDataArea.Controls.Add(this.tabControl1);
            this.tabPageDataArea.Controls.Add(this.panelCalibration);
            this.tabPageDataArea.Location = new System.Drawing.Point(4, 23);
            this.tabPageDataArea.Name = "tabPageDataArea";
            this.tabPageDataArea.Size = new System.Drawing.Size(544, 380);
            this.tabPageDataArea.TabIndex = 1;
            this.tabPageDataArea.Text = "Data area";
            this.tabPageDataArea.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.panel1.Controls.Add(this.btnApplyRange);
            this.panel1.Controls.Add(this.cbxChannel);
            this.panel1.Controls.Add(this.cbxInputRange);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.cbRangeFollowCH0);
            this.panel1.Location = new System.Drawing.Point(8, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(352, 128);
            this.panel1.TabIndex = 0;
            // 
            // btnApplyRange
            // 
            this.btnApplyRange.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyRange.Location = new System.Drawing.Point(256, 40);
            this.btnApplyRange.Name = "btnApplyRange";
            this.btnApplyRange.Size = new System.Drawing.Size(88, 32);
            this.btnApplyRange.TabIndex = 20;
            this.btnApplyRange.Text = "Apply";
            this.btnApplyRange.UseVisualStyleBackColor = false;
            this.btnApplyRange.Click += new System.EventHandler(this.btnApplyRange_Click);
            // 
            // cbxChannel
            // 
            this.cbxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxChannel.Location = new System.Drawing.Point(16, 48);
            this.cbxChannel.Name = "cbxChannel";
            this.cbxChannel.Size = new System.Drawing.Size(56, 22);
            this.cbxChannel.TabIndex = 18;
            this.cbxChannel.SelectedIndexChanged += new System.EventHandler(this.cbxChannel_SelectedIndexChanged);
            // 
            // cbxInputRange
            // 
            this.cbxInputRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxInputRange.Location = new System.Drawing.Point(80, 48);
            this.cbxInputRange.Name = "cbxInputRange";
            this.cbxInputRange.Size = new System.Drawing.Size(168, 22);
            this.cbxInputRange.TabIndex = 19;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(16, 16);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(56, 24);
            this.label11.TabIndex = 3;
            this.label11.Text = "Channel:";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(80, 16);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(104, 24);
            this.label12.TabIndex = 4;
            this.label12.Text = "Input range:";
            // 
            // cbRangeFollowCH0
            // 
            this.cbRangeFollowCH0.Location = new System.Drawing.Point(249, 72);
            this.cbRangeFollowCH0.Name = "cbRangeFollowCH0";
            this.cbRangeFollowCH0.Size = new System.Drawing.Size(100, 24);
            this.cbRangeFollowCH0.TabIndex = 21;
            this.cbRangeFollowCH0.Text = "All follow CH0";
            this.cbRangeFollowCH0.CheckedChanged += new System.EventHandler(this.cbRangeFollowCH0_CheckedChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageChannel);
            this.tabControl1.Location = new System.Drawing.Point(8, 144);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(528, 216);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPageChannel
            // 
            this.tabPageChannel.Controls.Add(this.btnWaveScan);
            this.tabPageChannel.Controls.Add(this.cbEnableAll);
            this.tabPageChannel.Controls.Add(this.listViewChannel);
            this.tabPageChannel.Controls.Add(this.btnApplyCh);
            this.tabPageChannel.Location = new System.Drawing.Point(4, 23);
            this.tabPageChannel.Name = "tabPageChannel";
            this.tabPageChannel.Size = new System.Drawing.Size(520, 189);
            this.tabPageChannel.TabIndex = 0;
            this.tabPageChannel.Text = "Channel setting";
            // 
            // btnWaveScan
            // 
            this.btnWaveScan.Location = new System.Drawing.Point(408, 136);
            this.btnWaveScan.Name = "btnWaveScan";
            this.btnWaveScan.Size = new System.Drawing.Size(104, 32);
            this.btnWaveScan.TabIndex = 26;
            this.btnWaveScan.Text = "Trend Log";
            this.btnWaveScan.Click += new System.EventHandler(this.btnWaveScan_Click);
            // 
            // cbEnableAll
            // 
            this.cbEnableAll.Location = new System.Drawing.Point(408, 64);
            this.cbEnableAll.Name = "cbEnableAll";
            this.cbEnableAll.Size = new System.Drawing.Size(112, 24);
            this.cbEnableAll.TabIndex = 25;
            this.cbEnableAll.Text = "Enable all";
            this.cbEnableAll.CheckedChanged += new System.EventHandler(this.cbEnableAll_CheckedChanged);
            // 
            // listViewChannel
            // 
            this.listViewChannel.CheckBoxes = true;
            this.listViewChannel.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listViewChannel.Location = new System.Drawing.Point(16, 8);
            this.listViewChannel.Name = "listViewChannel";
            this.listViewChannel.Size = new System.Drawing.Size(384, 168);
            this.listViewChannel.TabIndex = 18;
            this.listViewChannel.UseCompatibleStateImageBehavior = false;
            this.listViewChannel.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Channel";
            this.columnHeader1.Width = 64;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Value";
            this.columnHeader2.Width = 102;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "IntputRange";
            this.columnHeader3.Width = 187;
            // 
            // btnApplyCh
            // 
            this.btnApplyCh.Location = new System.Drawing.Point(408, 24);
            this.btnApplyCh.Name = "btnApplyCh";
            this.btnApplyCh.Size = new System.Drawing.Size(104, 32);
            this.btnApplyCh.TabIndex = 24;
            this.btnApplyCh.Text = "Apply change";
            this.btnApplyCh.Click += new System.EventHandler(this.btnApplyCh_Click);
            // 
            // panelCalibration
            // 
            this.panelCalibration.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCalibration.Controls.Add(this.btnSpanCalib);
            this.panelCalibration.Controls.Add(this.btnZeroCalib);
            this.panelCalibration.Enabled = false;
            this.panelCalibration.Location = new System.Drawing.Point(368, 8);
            this.panelCalibration.Name = "panelCalibration";
            this.panelCalibration.Size = new System.Drawing.Size(168, 128);
            this.panelCalibration.TabIndex = 2;
            // 
            // btnSpanCalib
            // 
            this.btnSpanCalib.BackColor = System.Drawing.SystemColors.Control;
            this.btnSpanCalib.Location = new System.Drawing.Point(8, 48);
            this.btnSpanCalib.Name = "btnSpanCalib";
            this.btnSpanCalib.Size = new System.Drawing.Size(152, 32);
            this.btnSpanCalib.TabIndex = 22;
            this.btnSpanCalib.Text = "Span calibration";
            this.btnSpanCalib.UseVisualStyleBackColor = false;
            this.btnSpanCalib.Click += new System.EventHandler(this.btnSpanCalib_Click);
            // 
            // btnZeroCalib
            // 
            this.btnZeroCalib.BackColor = System.Drawing.SystemColors.Control;
            this.btnZeroCalib.Location = new System.Drawing.Point(8, 8);
            this.btnZeroCalib.Name = "btnZeroCalib";
            this.btnZeroCalib.Size = new System.Drawing.Size(152, 32);
            this.btnZeroCalib.TabIndex = 21;
            this.btnZeroCalib.Tag = "0";
            this.btnZeroCalib.Text = "Zero calibration";
            this.btnZeroCalib.UseVisualStyleBackColor = false;
            this.btnZeroCalib.Click += new System.EventHandler(this.btnZeroCalib_Click);
            // 
            // tabPageAdvSetup
            // 
            this.tabPageAdvSetup.Controls.Add(this.panelBias4018P);
            this.tabPageAdvSetup.Controls.Add(this.panelAutoFilter);
            this.tabPageAdvSetup.Controls.Add(this.panelSoftFilter);
            this.tabPageAdvSetup.Controls.Add(this.panelBurnout);
            this.tabPageAdvSetup.Location = new System.Drawing.Point(4, 22);
            this.tabPageAdvSetup.Name = "tabPageAdvSetup";
            this.tabPageAdvSetup.Size = new System.Drawing.Size(544, 381);
            this.tabPageAdvSetup.TabIndex = 2;
            this.tabPageAdvSetup.Text = "Advanced setup";
            // 
            // panelBias4018P
            // 
            this.panelBias4018P.BackColor = System.Drawing.Color.SkyBlue;
            this.panelBias4018P.Controls.Add(this.btnBiasUdCh0);
            this.panelBias4018P.Controls.Add(this.txtBiasCh0);
            this.panelBias4018P.Controls.Add(this.label18);
            this.panelBias4018P.Controls.Add(this.label19);
            this.panelBias4018P.Controls.Add(this.btnBiasUdCh1);
            this.panelBias4018P.Controls.Add(this.txtBiasCh1);
            this.panelBias4018P.Controls.Add(this.label20);
            this.panelBias4018P.Controls.Add(this.label21);
            this.panelBias4018P.Controls.Add(this.btnBiasUdCh2);
            this.panelBias4018P.Controls.Add(this.txtBiasCh2);
            this.panelBias4018P.Controls.Add(this.label22);
            this.panelBias4018P.Controls.Add(this.btnBiasUdCh3);
            this.panelBias4018P.Controls.Add(this.txtBiasCh3);
            this.panelBias4018P.Controls.Add(this.label23);
            this.panelBias4018P.Controls.Add(this.btnBiasUdCh4);
            this.panelBias4018P.Controls.Add(this.label24);
            this.panelBias4018P.Controls.Add(this.btnBiasUdCh6);
            this.panelBias4018P.Controls.Add(this.txtBiasCh6);
            this.panelBias4018P.Controls.Add(this.btnBiasUdCh7);
            this.panelBias4018P.Controls.Add(this.label25);
            this.panelBias4018P.Controls.Add(this.btnBiasUdCh5);
            this.panelBias4018P.Controls.Add(this.txtBiasCh7);
            this.panelBias4018P.Controls.Add(this.txtBiasCh5);
            this.panelBias4018P.Controls.Add(this.label26);
            this.panelBias4018P.Controls.Add(this.txtBiasCh4);
            this.panelBias4018P.Controls.Add(this.btnBiasRefresh);
            this.panelBias4018P.Location = new System.Drawing.Point(20, 192);
            this.panelBias4018P.Name = "panelBias4018P";
            this.panelBias4018P.Size = new System.Drawing.Size(504, 176);
            this.panelBias4018P.TabIndex = 7;
            // 
            // btnBiasUdCh0
            // 
            this.btnBiasUdCh0.BackColor = System.Drawing.SystemColors.Control;
            this.btnBiasUdCh0.Location = new System.Drawing.Point(104, 40);
            this.btnBiasUdCh0.Name = "btnBiasUdCh0";
            this.btnBiasUdCh0.Size = new System.Drawing.Size(56, 24);
            this.btnBiasUdCh0.TabIndex = 43;
            this.btnBiasUdCh0.Text = "Update";
            this.btnBiasUdCh0.UseVisualStyleBackColor = false;
            this.btnBiasUdCh0.Click += new System.EventHandler(this.btnBiasUdCh0_Click);
            // 
            // txtBiasCh0
            // 
            this.txtBiasCh0.Location = new System.Drawing.Point(48, 40);
            this.txtBiasCh0.Name = "txtBiasCh0";
            this.txtBiasCh0.Size = new System.Drawing.Size(48, 20);
            this.txtBiasCh0.TabIndex = 42;
            this.txtBiasCh0.Text = "0";
            this.txtBiasCh0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBiasCh0_KeyPress);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(8, 8);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(248, 24);
            this.label18.TabIndex = 19;
            this.label18.Text = "Bias values setting (-25.5\'C ~ 25.5\'C):";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(8, 40);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(40, 24);
            this.label19.TabIndex = 19;
            this.label19.Text = "Ch0:";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBiasUdCh1
            // 
            this.btnBiasUdCh1.BackColor = System.Drawing.SystemColors.Control;
            this.btnBiasUdCh1.Location = new System.Drawing.Point(104, 72);
            this.btnBiasUdCh1.Name = "btnBiasUdCh1";
            this.btnBiasUdCh1.Size = new System.Drawing.Size(56, 24);
            this.btnBiasUdCh1.TabIndex = 45;
            this.btnBiasUdCh1.Text = "Update";
            this.btnBiasUdCh1.UseVisualStyleBackColor = false;
            this.btnBiasUdCh1.Click += new System.EventHandler(this.btnBiasUdCh1_Click);
            // 
            // txtBiasCh1
            // 
            this.txtBiasCh1.Location = new System.Drawing.Point(48, 72);
            this.txtBiasCh1.Name = "txtBiasCh1";
            this.txtBiasCh1.Size = new System.Drawing.Size(48, 20);
            this.txtBiasCh1.TabIndex = 44;
            this.txtBiasCh1.Text = "0";
            this.txtBiasCh1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBiasCh0_KeyPress);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(8, 72);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(40, 24);
            this.label20.TabIndex = 19;
            this.label20.Text = "Ch1:";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(8, 104);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(40, 24);
            this.label21.TabIndex = 19;
            this.label21.Text = "Ch2:";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBiasUdCh2
            // 
            this.btnBiasUdCh2.BackColor = System.Drawing.SystemColors.Control;
            this.btnBiasUdCh2.Location = new System.Drawing.Point(104, 104);
            this.btnBiasUdCh2.Name = "btnBiasUdCh2";
            this.btnBiasUdCh2.Size = new System.Drawing.Size(56, 24);
            this.btnBiasUdCh2.TabIndex = 47;
            this.btnBiasUdCh2.Text = "Update";
            this.btnBiasUdCh2.UseVisualStyleBackColor = false;
            this.btnBiasUdCh2.Click += new System.EventHandler(this.btnBiasUdCh2_Click);
            // 
            // txtBiasCh2
            // 
            this.txtBiasCh2.Location = new System.Drawing.Point(48, 104);
            this.txtBiasCh2.Name = "txtBiasCh2";
            this.txtBiasCh2.Size = new System.Drawing.Size(48, 20);
            this.txtBiasCh2.TabIndex = 46;
            this.txtBiasCh2.Text = "0";
            this.txtBiasCh2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBiasCh0_KeyPress);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(8, 136);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(40, 24);
            this.label22.TabIndex = 19;
            this.label22.Text = "Ch3:";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBiasUdCh3
            // 
            this.btnBiasUdCh3.BackColor = System.Drawing.SystemColors.Control;
            this.btnBiasUdCh3.Location = new System.Drawing.Point(104, 136);
            this.btnBiasUdCh3.Name = "btnBiasUdCh3";
            this.btnBiasUdCh3.Size = new System.Drawing.Size(56, 24);
            this.btnBiasUdCh3.TabIndex = 49;
            this.btnBiasUdCh3.Text = "Update";
            this.btnBiasUdCh3.UseVisualStyleBackColor = false;
            this.btnBiasUdCh3.Click += new System.EventHandler(this.btnBiasUdCh3_Click);
            // 
            // txtBiasCh3
            // 
            this.txtBiasCh3.Location = new System.Drawing.Point(48, 136);
            this.txtBiasCh3.Name = "txtBiasCh3";
            this.txtBiasCh3.Size = new System.Drawing.Size(48, 20);
            this.txtBiasCh3.TabIndex = 48;
            this.txtBiasCh3.Text = "0";
            this.txtBiasCh3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBiasCh0_KeyPress);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(208, 72);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(40, 24);
            this.label23.TabIndex = 19;
            this.label23.Text = "Ch5:";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBiasUdCh4
            // 
            this.btnBiasUdCh4.BackColor = System.Drawing.SystemColors.Control;
            this.btnBiasUdCh4.Location = new System.Drawing.Point(312, 40);
            this.btnBiasUdCh4.Name = "btnBiasUdCh4";
            this.btnBiasUdCh4.Size = new System.Drawing.Size(56, 24);
            this.btnBiasUdCh4.TabIndex = 51;
            this.btnBiasUdCh4.Text = "Update";
            this.btnBiasUdCh4.UseVisualStyleBackColor = false;
            this.btnBiasUdCh4.Click += new System.EventHandler(this.btnBiasUdCh4_Click);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(208, 104);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(40, 24);
            this.label24.TabIndex = 19;
            this.label24.Text = "Ch6:";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBiasUdCh6
            // 
            this.btnBiasUdCh6.BackColor = System.Drawing.SystemColors.Control;
            this.btnBiasUdCh6.Location = new System.Drawing.Point(312, 104);
            this.btnBiasUdCh6.Name = "btnBiasUdCh6";
            this.btnBiasUdCh6.Size = new System.Drawing.Size(56, 24);
            this.btnBiasUdCh6.TabIndex = 55;
            this.btnBiasUdCh6.Text = "Update";
            this.btnBiasUdCh6.UseVisualStyleBackColor = false;
            this.btnBiasUdCh6.Click += new System.EventHandler(this.btnBiasUdCh6_Click);
            // 
            // txtBiasCh6
            // 
            this.txtBiasCh6.Location = new System.Drawing.Point(256, 104);
            this.txtBiasCh6.Name = "txtBiasCh6";
            this.txtBiasCh6.Size = new System.Drawing.Size(48, 20);
            this.txtBiasCh6.TabIndex = 54;
            this.txtBiasCh6.Text = "0";
            this.txtBiasCh6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBiasCh0_KeyPress);
            // 
            // btnBiasUdCh7
            // 
            this.btnBiasUdCh7.BackColor = System.Drawing.SystemColors.Control;
            this.btnBiasUdCh7.Location = new System.Drawing.Point(312, 136);
            this.btnBiasUdCh7.Name = "btnBiasUdCh7";
            this.btnBiasUdCh7.Size = new System.Drawing.Size(56, 24);
            this.btnBiasUdCh7.TabIndex = 57;
            this.btnBiasUdCh7.Text = "Update";
            this.btnBiasUdCh7.UseVisualStyleBackColor = false;
            this.btnBiasUdCh7.Click += new System.EventHandler(this.btnBiasUdCh7_Click);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(208, 40);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(40, 24);
            this.label25.TabIndex = 19;
            this.label25.Text = "Ch4:";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBiasUdCh5
            // 
            this.btnBiasUdCh5.BackColor = System.Drawing.SystemColors.Control;
            this.btnBiasUdCh5.Location = new System.Drawing.Point(312, 72);
            this.btnBiasUdCh5.Name = "btnBiasUdCh5";
            this.btnBiasUdCh5.Size = new System.Drawing.Size(56, 24);
            this.btnBiasUdCh5.TabIndex = 53;
            this.btnBiasUdCh5.Text = "Update";
            this.btnBiasUdCh5.UseVisualStyleBackColor = false;
            this.btnBiasUdCh5.Click += new System.EventHandler(this.btnBiasUdCh5_Click);
            // 
            // txtBiasCh7
            // 
            this.txtBiasCh7.Location = new System.Drawing.Point(256, 136);
            this.txtBiasCh7.Name = "txtBiasCh7";
            this.txtBiasCh7.Size = new System.Drawing.Size(48, 20);
            this.txtBiasCh7.TabIndex = 56;
            this.txtBiasCh7.Text = "0";
            this.txtBiasCh7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBiasCh0_KeyPress);
            // 
            // txtBiasCh5
            // 
            this.txtBiasCh5.Location = new System.Drawing.Point(256, 72);
            this.txtBiasCh5.Name = "txtBiasCh5";
            this.txtBiasCh5.Size = new System.Drawing.Size(48, 20);
            this.txtBiasCh5.TabIndex = 52;
            this.txtBiasCh5.Text = "0";
            this.txtBiasCh5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBiasCh0_KeyPress);
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(208, 136);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(40, 24);
            this.label26.TabIndex = 19;
            this.label26.Text = "Ch7:";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBiasCh4
            // 
            this.txtBiasCh4.Location = new System.Drawing.Point(256, 40);
            this.txtBiasCh4.Name = "txtBiasCh4";
            this.txtBiasCh4.Size = new System.Drawing.Size(48, 20);
            this.txtBiasCh4.TabIndex = 50;
            this.txtBiasCh4.Text = "0";
            this.txtBiasCh4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBiasCh0_KeyPress);
            // 
            // btnBiasRefresh
            // 
            this.btnBiasRefresh.BackColor = System.Drawing.SystemColors.Control;
            this.btnBiasRefresh.Location = new System.Drawing.Point(400, 136);
            this.btnBiasRefresh.Name = "btnBiasRefresh";
            this.btnBiasRefresh.Size = new System.Drawing.Size(96, 24);
            this.btnBiasRefresh.TabIndex = 58;
            this.btnBiasRefresh.Text = "Refresh";
            this.btnBiasRefresh.UseVisualStyleBackColor = false;
            this.btnBiasRefresh.Click += new System.EventHandler(this.btnBiasRefresh_Click);
            // 
            // panelAutoFilter
            // 
            this.panelAutoFilter.BackColor = System.Drawing.Color.SkyBlue;
            this.panelAutoFilter.Controls.Add(this.btnAutoFilterScan);
            this.panelAutoFilter.Controls.Add(this.txtSampleRate);
            this.panelAutoFilter.Controls.Add(this.label8);
            this.panelAutoFilter.Controls.Add(this.label13);
            this.panelAutoFilter.Controls.Add(this.label14);
            this.panelAutoFilter.Location = new System.Drawing.Point(20, 16);
            this.panelAutoFilter.Name = "panelAutoFilter";
            this.panelAutoFilter.Size = new System.Drawing.Size(280, 72);
            this.panelAutoFilter.TabIndex = 6;
            // 
            // btnAutoFilterScan
            // 
            this.btnAutoFilterScan.BackColor = System.Drawing.SystemColors.Control;
            this.btnAutoFilterScan.Location = new System.Drawing.Point(176, 40);
            this.btnAutoFilterScan.Name = "btnAutoFilterScan";
            this.btnAutoFilterScan.Size = new System.Drawing.Size(96, 24);
            this.btnAutoFilterScan.TabIndex = 28;
            this.btnAutoFilterScan.Text = "Scan";
            this.btnAutoFilterScan.UseVisualStyleBackColor = false;
            this.btnAutoFilterScan.Click += new System.EventHandler(this.btnAutoFilterScan_Click);
            // 
            // txtSampleRate
            // 
            this.txtSampleRate.Location = new System.Drawing.Point(80, 40);
            this.txtSampleRate.Name = "txtSampleRate";
            this.txtSampleRate.Size = new System.Drawing.Size(56, 20);
            this.txtSampleRate.TabIndex = 27;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(112, 24);
            this.label8.TabIndex = 19;
            this.label8.Text = "Auto Filter:";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(8, 32);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(112, 24);
            this.label13.TabIndex = 19;
            this.label13.Text = "Sample Rate:";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(144, 48);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(40, 24);
            this.label14.TabIndex = 19;
            this.label14.Text = "Hz";
            // 
            // panelSoftFilter
            // 
            this.panelSoftFilter.BackColor = System.Drawing.Color.SkyBlue;
            this.panelSoftFilter.Controls.Add(this.cbFilter0);
            this.panelSoftFilter.Controls.Add(this.cbxFilterRate);
            this.panelSoftFilter.Controls.Add(this.label15);
            this.panelSoftFilter.Controls.Add(this.label16);
            this.panelSoftFilter.Controls.Add(this.cbFilter1);
            this.panelSoftFilter.Controls.Add(this.cbFilter2);
            this.panelSoftFilter.Controls.Add(this.cbFilter3);
            this.panelSoftFilter.Controls.Add(this.cbFilter7);
            this.panelSoftFilter.Controls.Add(this.cbFilter6);
            this.panelSoftFilter.Controls.Add(this.cbFilter4);
            this.panelSoftFilter.Controls.Add(this.cbFilter5);
            this.panelSoftFilter.Controls.Add(this.btnSoftFilterRefresh);
            this.panelSoftFilter.Controls.Add(this.btnSoftFilterApply);
            this.panelSoftFilter.Location = new System.Drawing.Point(20, 96);
            this.panelSoftFilter.Name = "panelSoftFilter";
            this.panelSoftFilter.Size = new System.Drawing.Size(504, 88);
            this.panelSoftFilter.TabIndex = 5;
            // 
            // cbFilter0
            // 
            this.cbFilter0.Location = new System.Drawing.Point(152, 8);
            this.cbFilter0.Name = "cbFilter0";
            this.cbFilter0.Size = new System.Drawing.Size(48, 32);
            this.cbFilter0.TabIndex = 32;
            this.cbFilter0.Text = "Ch0";
            // 
            // cbxFilterRate
            // 
            this.cbxFilterRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxFilterRate.Items.AddRange(new object[] {
            "10%",
            "20%",
            "30%",
            "40%",
            "50%",
            "60%",
            "70%",
            "80%",
            "90%"});
            this.cbxFilterRate.Location = new System.Drawing.Point(8, 56);
            this.cbxFilterRate.Name = "cbxFilterRate";
            this.cbxFilterRate.Size = new System.Drawing.Size(104, 22);
            this.cbxFilterRate.TabIndex = 31;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(8, 8);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(112, 24);
            this.label15.TabIndex = 19;
            this.label15.Text = "Software Filter:";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(8, 32);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(112, 24);
            this.label16.TabIndex = 19;
            this.label16.Text = "Filter Rate of FSR:";
            // 
            // cbFilter1
            // 
            this.cbFilter1.Location = new System.Drawing.Point(208, 8);
            this.cbFilter1.Name = "cbFilter1";
            this.cbFilter1.Size = new System.Drawing.Size(48, 32);
            this.cbFilter1.TabIndex = 33;
            this.cbFilter1.Text = "Ch1";
            // 
            // cbFilter2
            // 
            this.cbFilter2.Location = new System.Drawing.Point(264, 8);
            this.cbFilter2.Name = "cbFilter2";
            this.cbFilter2.Size = new System.Drawing.Size(48, 32);
            this.cbFilter2.TabIndex = 34;
            this.cbFilter2.Text = "Ch2";
            // 
            // cbFilter3
            // 
            this.cbFilter3.Location = new System.Drawing.Point(328, 8);
            this.cbFilter3.Name = "cbFilter3";
            this.cbFilter3.Size = new System.Drawing.Size(48, 32);
            this.cbFilter3.TabIndex = 35;
            this.cbFilter3.Text = "Ch3";
            // 
            // cbFilter7
            // 
            this.cbFilter7.Location = new System.Drawing.Point(328, 48);
            this.cbFilter7.Name = "cbFilter7";
            this.cbFilter7.Size = new System.Drawing.Size(48, 32);
            this.cbFilter7.TabIndex = 39;
            this.cbFilter7.Text = "Ch7";
            // 
            // cbFilter6
            // 
            this.cbFilter6.Location = new System.Drawing.Point(264, 48);
            this.cbFilter6.Name = "cbFilter6";
            this.cbFilter6.Size = new System.Drawing.Size(48, 32);
            this.cbFilter6.TabIndex = 38;
            this.cbFilter6.Text = "Ch6";
            // 
            // cbFilter4
            // 
            this.cbFilter4.Location = new System.Drawing.Point(152, 48);
            this.cbFilter4.Name = "cbFilter4";
            this.cbFilter4.Size = new System.Drawing.Size(48, 32);
            this.cbFilter4.TabIndex = 36;
            this.cbFilter4.Text = "Ch4";
            // 
            // cbFilter5
            // 
            this.cbFilter5.Location = new System.Drawing.Point(208, 48);
            this.cbFilter5.Name = "cbFilter5";
            this.cbFilter5.Size = new System.Drawing.Size(48, 32);
            this.cbFilter5.TabIndex = 37;
            this.cbFilter5.Text = "Ch5";
            // 
            // btnSoftFilterRefresh
            // 
            this.btnSoftFilterRefresh.BackColor = System.Drawing.SystemColors.Control;
            this.btnSoftFilterRefresh.Location = new System.Drawing.Point(400, 24);
            this.btnSoftFilterRefresh.Name = "btnSoftFilterRefresh";
            this.btnSoftFilterRefresh.Size = new System.Drawing.Size(96, 24);
            this.btnSoftFilterRefresh.TabIndex = 40;
            this.btnSoftFilterRefresh.Text = "Refresh";
            this.btnSoftFilterRefresh.UseVisualStyleBackColor = false;
            this.btnSoftFilterRefresh.Click += new System.EventHandler(this.btnSoftFilterRefresh_Click);
            // 
            // btnSoftFilterApply
            // 
            this.btnSoftFilterApply.BackColor = System.Drawing.SystemColors.Control;
            this.btnSoftFilterApply.Location = new System.Drawing.Point(400, 56);
            this.btnSoftFilterApply.Name = "btnSoftFilterApply";
            this.btnSoftFilterApply.Size = new System.Drawing.Size(96, 24);
            this.btnSoftFilterApply.TabIndex = 41;
            this.btnSoftFilterApply.Text = "Apply";
            this.btnSoftFilterApply.UseVisualStyleBackColor = false;
            this.btnSoftFilterApply.Click += new System.EventHandler(this.btnSoftFilterApply_Click);
            // 
            // panelBurnout
            // 
            this.panelBurnout.BackColor = System.Drawing.Color.SkyBlue;
            this.panelBurnout.Controls.Add(this.btnBurnOutApply);
            this.panelBurnout.Controls.Add(this.label17);
            this.panelBurnout.Controls.Add(this.cbxBurnOut);
            this.panelBurnout.Location = new System.Drawing.Point(308, 16);
            this.panelBurnout.Name = "panelBurnout";
            this.panelBurnout.Size = new System.Drawing.Size(216, 72);
            this.panelBurnout.TabIndex = 4;
            // 
            // btnBurnOutApply
            // 
            this.btnBurnOutApply.BackColor = System.Drawing.SystemColors.Control;
            this.btnBurnOutApply.Location = new System.Drawing.Point(112, 40);
            this.btnBurnOutApply.Name = "btnBurnOutApply";
            this.btnBurnOutApply.Size = new System.Drawing.Size(96, 24);
            this.btnBurnOutApply.TabIndex = 30;
            this.btnBurnOutApply.Text = "Apply";
            this.btnBurnOutApply.UseVisualStyleBackColor = false;
            this.btnBurnOutApply.Click += new System.EventHandler(this.btnBurnOutApply_Click);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(8, 8);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(152, 24);
            this.label17.TabIndex = 19;
            this.label17.Text = "Burn-Out Detection Setting:";
            // 
            // cbxBurnOut
            // 
            this.cbxBurnOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxBurnOut.Items.AddRange(new object[] {
            "Disable",
            "Up Scale",
            "Down Scale"});
            this.cbxBurnOut.Location = new System.Drawing.Point(8, 40);
            this.cbxBurnOut.Name = "cbxBurnOut";
            this.cbxBurnOut.Size = new System.Drawing.Size(96, 22);
            this.cbxBurnOut.TabIndex = 29;
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(8, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(184, 24);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "ADAM-40XX";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // FormAdam4115
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(597, 487);
            this.Controls.Add(this.tabControlChannel);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormAdam4115";
            this.Text = "FormAdam4115";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAdam4115_Closing);
            this.Load += new System.EventHandler(this.FormAdam4115_Load);
            this.tabControlChannel.ResumeLayout(false);
            this.tabPageModule.ResumeLayout(false);
            this.tabPageModule.PerformLayout();
            this.gbxConfig.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numAddrDec)).EndInit();
            this.tabPageDataArea.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageChannel.ResumeLayout(false);
            this.panelCalibration.ResumeLayout(false);
            this.tabPageAdvSetup.ResumeLayout(false);
            this.panelBias4018P.ResumeLayout(false);
            this.panelBias4018P.PerformLayout();
            this.panelAutoFilter.ResumeLayout(false);
            this.panelAutoFilter.PerformLayout();
            this.panelSoftFilter.ResumeLayout(false);
            this.panelBurnout.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion 程式自動產生

		/// <summary>
		/// Runs after the constructor. RefreshConfiguration comes first so m_adamConfig exists
		/// before anything formats values with it.
		/// </summary>
		private void FormAdam4115_Load(object sender, EventArgs e)
		{
			// 取得基本設定
			RefreshConfiguration();

			// Reads channels 0 to 5 without touching the range combo. m_byRange must have at least
			// six entries.
			this.RefreshChannelRange(5, false);
			this.RefreshChannelRange(4, false);
			this.RefreshChannelRange(3, false);
			this.RefreshChannelRange(2, false);
			this.RefreshChannelRange(1, false);
			this.RefreshChannelRange(0, false);
			// Fills m_bEnabled, which RefreshAIValues indexes, and sets the list check boxes to
			// match the module.
			this.RefreshChannelEnable();

			// The counters start at zero, so the first polls report from 1.
			this.m_iFailCount = 0;
			this.m_iScanCount = 0;
			// Only the interval is set here. Polling starts when the Data area tab is selected.
			this.timer1.Interval = m_iInterval;

			// The key decides whether the calibration panel is usable at all.
			this.EnableCalibration(ClassBasicFcn.GetEnableCalibrationKey());

			// Normal
			Cursor.Current = Cursors.Default;

		}

		private void FormAdam4115_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Stops polling so no bus read runs while the form closes.
			this.timer1.Enabled = false;
		}

		// 取得模組設定
		private void RefreshConfiguration()
		{
			// 模塊位址 0 才允許模組設定
			if (m_iAddr == 0)
			{
				// These controls start disabled in the designer, so at any other address the
				// settings stay read-only on screen.
				cbxBaud.Enabled = true;
				chkboxChecksum.Enabled = true;
				cbxIntegration.Enabled = true;
				cbxProtocol.Enabled = true;
				if (cbxDataformat.Visible == true)
					cbxDataformat.Enabled = true;
				// The calibration buttons also sit inside panelCalibration, which
				// EnableCalibration can disable as a whole.
				btnZeroCalib.Enabled = true;
				btnSpanCalib.Enabled = true;
				cbxThmoMode.Enabled = true;
				if (cbxCOMSetting.Visible == true)
					cbxCOMSetting.Enabled = true;
				btnFWUpdate.Enabled = true;
			}

			String txtFwVer;
			Single sngWDT;

			// 取得Modbus 設定
			if (cbxCOMSetting.Visible == true)
			{
				AdamCOMConfig adamCOMConfig;
				// Read only when the COM combo is shown, which the constructor allows for
				// ADAM-4115 alone.
				if (adamCom.Configuration(m_iAddr).GetModuleCOMConfig(out adamCOMConfig))
				{
					// Two stop bits is checked before parity. For example, odd parity with two
					// stop bits shows index 3, not 2.
					if (adamCOMConfig.Stopbits == Stopbits.Two)
						cbxCOMSetting.SelectedIndex = 3;
					else if (adamCOMConfig.Parity == Parity.odd)
						cbxCOMSetting.SelectedIndex = 2;
					else if (adamCOMConfig.Parity == Parity.even)
						cbxCOMSetting.SelectedIndex = 1;
					else
						cbxCOMSetting.SelectedIndex = 0;
				}
				else
					this.m_statusBarMain.Items[2].Text += "GetModuleCOMConfig() failed;";
			}

			// 取得模組設定
			if (adamCom.Configuration(m_iAddr).GetModuleConfig(out m_adamConfig))
			{
				// Apply is enabled only after a good read, because ApplyModule writes back into
				// m_adamConfig.
				btnApplyModule.Enabled = true;
				// At address 0 the module's stored address is shown with a leading '*'. For
				// example, address 26 shows as "*1A".
				if (m_iAddr == 0)
					txtAddrHex.Text = "*" + m_adamConfig.Address.ToString("X02");
				else
					txtAddrHex.Text = m_adamConfig.Address.ToString("X02");
				numAddrDec.Value = (decimal)m_adamConfig.Address;

				// Converts the device baud code to its list position.
				cbxBaud.SelectedIndex = Configuration.GetBaudrateIndex(m_adamConfig.Baudrate);
				chkboxChecksum.Checked = (m_adamConfig.Checksum == Adam_Checksum.Adam_Checksum_enable);

				// For ADAM-4115 this index can be overridden just below when the high-speed bit is
				// set.
				cbxIntegration.SelectedIndex = AnalogInput.GetIntegrationIndex(AdamType.Adam4000, (byte)m_adamConfig.Integration);

				if (m_Adam4000Type == Adam4000Type.Adam4115)
				{
					// Bit 5 of the status byte is the high-speed flag. For example, a status of
					// 0x20 shifted right by 5 gives 1, which is odd, so high speed is on. In that
					// case the integration index set just above is overridden with 1, the "High
					// Speed" entry.
					if (((int)m_adamConfig.Status >> 5) % 2 == 0)
						txtIntTime.Text = "50/60";
					else
					{
						cbxIntegration.SelectedIndex = 1;
						txtIntTime.Text = "10 ms";
					}
					// Disables Scan on this tab, though the Advanced tab still reads the sample
					// rate into it.
					this.panelAutoFilter.Enabled = false;
				}

				try
				{
					// Assigning an index outside the list throws ArgumentOutOfRangeException. The
					// catch turns that into status text.
					cbxProtocol.SelectedIndex = (int)m_adamConfig.Protocol;
				}
				catch
				{
					this.m_statusBarMain.Items[2].Text += "m_adamConfig.Protocol() failed;";
				}

				// The data format combo is visible only for ADAM-4115, so other types skip this
				// mapping.
				if (cbxDataformat.Visible == true)
					cbxDataformat.SelectedIndex = AnalogInput.GetDataFormatIndex(m_Adam4000Type, (byte)m_adamConfig.Format);
			}
			else
			{
				// Disabled so ApplyModule cannot be started from a config that was not read.
				btnApplyModule.Enabled = false;
				this.m_statusBarMain.Items[2].Text += "GetModuleConfig() failed;";
			}

			// 取得韌體版本
			if (adamCom.Configuration(m_iAddr).GetFirmwareVer(out txtFwVer))
			{
				// Firmware text longer than 10 characters is cut to its first 10.
				if (txtFwVer.Length >= 10)
					txtVersion.Text = txtFwVer.Substring(0, 10);
				else
					txtVersion.Text = txtFwVer;
			}
			else
			{
				this.m_statusBarMain.Items[2].Text += "GetFirmwareVer() failed;";
			}

			// 取得 Comm. WDT
			if (adamCom.Configuration(m_iAddr).GetWDTTimeout(out sngWDT))
			{
				// Shown with the current culture's ToString. ApplyModule parses it back with
				// ConvertUSSingle.
				txtCommWDT.Text = sngWDT.ToString();
			}
			else
			{
				this.m_statusBarMain.Items[2].Text += "GetWDTTimeout() failed;";
			}
		}

		// 取得輸入範圍
		private void RefreshChannelRange(int i_iChannel, bool i_bRefresh)
		{
			byte byInputRange;

			// 取得範圍
			if (adamCom.AnalogInput(m_iAddr).GetInputRange(i_iChannel, out byInputRange))
			{
				// Stored before the screen update, so RefreshValue and the trend limits use the
				// code just read.
				m_byRange[i_iChannel] = byInputRange;

				// 範例(Range index) (取得此通道範圍的範圍名稱)
				String txtRange = AnalogInput.GetRangeName(m_Adam4000Type, byInputRange);

				// Update GUI
				listViewChannel.Items[i_iChannel].SubItems[2].Text = txtRange;

				// True only when a channel was picked in the combo. It moves the range selection
				// to the channel's current range.
				if (i_bRefresh)
					cbxInputRange.SelectedIndex = AnalogInput.GetRangeIndex(m_Adam4000Type, byInputRange);
			}
			else
			{
				// Appended with += like the other read errors, so messages pile up until the next
				// tab change clears item 2.
				this.m_statusBarMain.Items[2].Text += "GetRangeCode() failed;";
			}
		}

		// 取得輸入數值
		private bool RefreshAIValues()
		{
			String txtCh;
			Single[] singles;
			Adam4000_ChannelStatus[] status;
			Int32 iCount;
			// Always asks for 6 values. Indexing below runs to m_iChTotal, and the wave-scan feed
			// runs over every returned value.
			if (adamCom.AnalogInput(m_iAddr).GetValues(6, out singles, out status))
			{
				// Feed wavposcan
				if (frmWaveScan != null)
				{
					// Sized from the returned values, not from m_iChTotal.
					double[] dbValues = new double[singles.Length];
					for (iCount = 0; iCount < singles.Length; iCount++)
					{
						// Under-range readings are plotted at the value returned in highvalue for
						// the stored range code, not at the raw reading.
						if (status[iCount] == Adam4000_ChannelStatus.underrange)
						{
							float highvalue, lowvalue;
							AnalogInput.GetRangeHighLow(m_Adam4000Type, m_byRange[iCount], out highvalue, out lowvalue);
							dbValues[iCount] = highvalue;
						}
						else
							dbValues[iCount] = singles[iCount];
					}

					// The trend window receives every returned channel, enabled or not.
					frmWaveScan.RefreshWaveScanGraph(dbValues);
				}

				txtCh = "";

				// Needs singles, status and m_bEnabled to each hold at least m_iChTotal entries.
				for (iCount = 0; iCount < m_iChTotal; iCount++)
				{
					if (m_bEnabled[iCount])
					{
						// RefreshValue writes the formatted text into txtCh through the ref
						// parameter.
						this.RefreshValue(ref txtCh, status[iCount], singles[iCount], m_byRange[iCount]);
						listViewChannel.Items[iCount].SubItems[1].Text = txtCh;
					}
					else
						listViewChannel.Items[iCount].SubItems[1].Text = "*****";
				}
				// A true result makes timer1_Tick count a success and clear the failure count.
				return true;
			}
			else
			{
				// A false result makes timer1_Tick count a failure toward the suspension limit.
				this.m_statusBarMain.Items[2].Text += "GetValues() failed;";
				return false;
			}
		}

		// 取得輸入數值2
		private void RefreshValue(ref string i_txtCh, Adam4000_ChannelStatus i_status, Single i_fValue, byte i_byRange)
		{
			// Two different enums are compared by their numeric value. A status equal to
			// ValueStatus.normal shows the number, and any other status shows its enum name.
			if ((byte)i_status == (byte)Adam4000_ValueStatus.normal)
			{
				// Every format other than engineering units is shown as ohms with three decimals.
				if (m_adamConfig.Format == Adam4000_DataFormat.engineering_units)
					i_txtCh = i_fValue.ToString(AnalogInput.GetFloatFormat(m_Adam4000Type, i_byRange)) + " " + AnalogInput.GetUnitName(m_Adam4000Type, i_byRange);
				else // ohm
					i_txtCh = i_fValue.ToString("#0.000") + " ohms";
			}
			else
				i_txtCh = i_status.ToString();
		}

		// 取得通道致能
		private bool RefreshChannelEnable()
		{
			// 取得通道致能
			if (adamCom.AnalogInput(m_iAddr).GetChannelEnabled(6, out m_bEnabled))
			{
				for (int i = 0; i < m_iChTotal; i++)
				{
					// Overwrites any check marks the user changed but did not apply.
					listViewChannel.Items[i].Checked = m_bEnabled[i];
					if (!m_bEnabled[i])
						listViewChannel.Items[i].SubItems[1].Text = "*****";
				}
				return true;
			}
			else
			{
				// m_bEnabled keeps its previous value, or stays null if no read has succeeded yet.
				this.m_statusBarMain.Items[2].Text += "GetChannelEnabled() failed;";
				return false;
			}
		}

		private void tabControlChannel_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Polling stops on every tab change and restarts only for the Data area tab. Status
			// text that earlier reads appended with += is cleared here.
			this.timer1.Enabled = false;
			this.m_statusBarMain.Items[1].BackColor = Color.White;
			this.m_statusBarMain.Items[1].Text = "";
			this.m_statusBarMain.Items[2].Text = "";
			// Returning to Module setting re-reads everything, so edits left unapplied are
			// replaced.
			if (tabControlChannel.SelectedIndex == 0)
			{
				this.RefreshConfiguration();
			}
			else if (tabControlChannel.SelectedIndex == 1)
			{
				// 取得此通道之範圍
				if (cbxChannel.SelectedIndex >= 0)
					RefreshChannelRange(cbxChannel.SelectedIndex, true);
				else
				{
					this.RefreshChannelRange(5, false);
					this.RefreshChannelRange(4, false);
					this.RefreshChannelRange(3, false);
					this.RefreshChannelRange(2, false);
					this.RefreshChannelRange(1, false);
					// Channel 0 is not read above. Setting the index to 0 fires
					// cbxChannel_SelectedIndexChanged, which reads channel 0 with the combo update
					// and turns timer1 on.
					cbxChannel.SelectedIndex = 0;
				}

				// Enables are read before polling restarts, so disabled channels already show
				// "*****" on the first tick.
				RefreshChannelEnable();
				// Gives each visit to this tab a fresh allowance of failures before polling is
				// suspended.
				this.m_iFailCount = 0;
				timer1.Enabled = true;
			}
			else if (tabControlChannel.SelectedIndex == 2)
			{
				// Only ADAM-4115 reads the advanced settings. Bias values are read only by the
				// Refresh button.
				if (this.m_Adam4000Type == Adam4000Type.Adam4115)
				{
					// AutoFilter;
					RefreshAutoFilter();

					// Softfilter
					RefreshSoftFilter();

					// Burn-out
					RefreshBurnOut();
				}
			}
		}

		// Key入
		private void txt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Lets through digits, '.', ',' and backspace (code 8), and drops every other key.
			if ((e.KeyChar.CompareTo('0') >= 0) && (e.KeyChar.CompareTo('9') <= 0))
				e.Handled = false;
			else if ((e.KeyChar.CompareTo('.') == 0) || (e.KeyChar.CompareTo(',') == 0))
				e.Handled = false;
			else if (e.KeyChar == 8)
				e.Handled = false;
			else
				e.Handled = true;
		}

		// Timer
		private void timer1_Tick(object sender, EventArgs e)
		{
			// Display Input value
			if (this.tabControlChannel.SelectedIndex == 1)
			{
				// Black is restored because a suspension leaves the text white.
				this.m_statusBarMain.Items[1].ForeColor = Color.Black;
				// Rebuilt on every tick, then extended with the success or failure count below.
				this.m_statusBarMain.Items[1].Text = "Polling (Interval=" + this.timer1.Interval.ToString() + "ms): ";

				// Polling
				if (RefreshAIValues())
				{
					// For example, after the 12th good read the text ends in "12 times...".
					this.m_iScanCount++;
					this.m_iFailCount = 0;
					this.m_statusBarMain.Items[1].BackColor = Color.Lime;
					this.m_statusBarMain.Items[1].Text += m_iScanCount.ToString() + " times...";
				}
				else
				{
					this.m_iFailCount++;
					this.m_statusBarMain.Items[1].BackColor = Color.Yellow;
					this.m_statusBarMain.Items[1].Text += m_iFailCount.ToString() + " failures...";
					// Polling is suspended on the sixth consecutive failure. The counter is reset
					// by any success or tab change.
					if (this.m_iFailCount > 5)
					{
						// timer1 is stopped before the message box, so ticks do not run while the
						// modal box is open.
						this.timer1.Enabled = false;
						this.m_statusBarMain.Items[1].BackColor = Color.Red;
						this.m_statusBarMain.Items[1].ForeColor = Color.White;
						this.m_statusBarMain.Items[1].Text += " polling suspended!!";
						// Polling stays off until a tab change, a channel pick or a Data area
						// button turns timer1 on again.
						MessageBox.Show("Failed more than 5 times! Please check the physical connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					}
				}

				// Collects every 50 successful scans. While failures keep m_iScanCount at a
				// multiple of 50, including 0, it collects on every tick.
				if (m_iScanCount % 50 == 0)
				{
					GC.Collect();
				}
			}
		}

		// 設定 Ch0 模組
		private void btnApplyModule_Click(object sender, EventArgs e)
		{
			// Sends the current screen selections. btnLoad_Click calls ApplyModule with file
			// values instead.
			ApplyModule(cbxIntegration.SelectedIndex, cbxBaud.SelectedIndex, chkboxChecksum.Checked, txtCommWDT.Text, cbxProtocol.SelectedIndex, cbxDataformat.SelectedIndex, cbxCOMSetting.SelectedIndex, cbxThmoMode.SelectedIndex);
		}

		/// <summary>
		/// All arguments except strCommWDT are combo indexes, and they map to device codes here.
		/// The caller may pass screen values or values loaded from a file.
		/// </summary>
		private void ApplyModule(int idxIntegration, int idxBaud, bool bChecksum, string strCommWDT, int idxProtocol, int idxDataformat, int idxCOMSetting, int idxThmoMode)
		{
			Single sngWDT;

			// Address 0 is refused as a target. The box allows 0 to 255, so an entered 0 is reset
			// to 1.
			if (numAddrDec.Value < 1)
			{
				// Only the numeric box is checked here. The address is written later as part of
				// m_adamConfig.
				MessageBox.Show("Please input decimal address between 1 ~ 255!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				numAddrDec.Value = 1;
				return;
			}
			try
			{
				// Any exception from the parse shows the invalid message and stops before anything
				// is written.
				sngWDT = Advantech.IOUserCtl.ClassBasicFcn.ConvertUSSingle(strCommWDT);
			}
			catch
			{
				MessageBox.Show("Comm. WDT is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				return;
			}
			// An empty string is only rejected after the parse attempt above, so whichever check
			// fires first reports it.
			if (strCommWDT.Length == 0)
			{
				MessageBox.Show("Comm. WDT is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				return;
			}

			// COM settings are written before the module settings. If this write fails, nothing
			// else is sent.
			if (m_iAddr == 0 && cbxCOMSetting.Visible)
			{
				// An index outside 0 to 3 leaves the fields as the AdamCOMConfig constructor set
				// them.
				AdamCOMConfig adamCOMConfig = new AdamCOMConfig();
				if (idxCOMSetting == 0)
				{
					adamCOMConfig.Parity = Parity.none;
					adamCOMConfig.Databits = Databits.eight;
					adamCOMConfig.Stopbits = Stopbits.One;
				}
				else if (idxCOMSetting == 1)
				{
					adamCOMConfig.Parity = Parity.even;
					adamCOMConfig.Databits = Databits.eight;
					adamCOMConfig.Stopbits = Stopbits.One;
				}
				else if (idxCOMSetting == 2)
				{
					adamCOMConfig.Parity = Parity.odd;
					adamCOMConfig.Databits = Databits.eight;
					adamCOMConfig.Stopbits = Stopbits.One;
				}
				else if (idxCOMSetting == 3)
				{
					adamCOMConfig.Parity = Parity.none;
					adamCOMConfig.Databits = Databits.eight;
					adamCOMConfig.Stopbits = Stopbits.Two;
				}
				// Sent at address 0, so any new COM setting is in place before the module settings
				// are written.
				if (!adamCom.Configuration(m_iAddr).SetModuleCOMConfig(adamCOMConfig))
				{
					MessageBox.Show("Change configuration failed!(SetModuleCOMConfig)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					return;
				}
			}

			// 設定模組設定
			m_adamConfig.Address = Convert.ToByte(numAddrDec.Value);
			// m_adamConfig is changed in place. If SetModuleConfig fails, it holds the new values
			// until the next RefreshConfiguration.
			m_adamConfig.Baudrate = Configuration.GetBaudrateCode(idxBaud);
			if (bChecksum == true)
				m_adamConfig.Checksum = Adam_Checksum.Adam_Checksum_enable;
			else
				m_adamConfig.Checksum = Adam_Checksum.Adam_Checksum_disable;

			// ADAM-4115 uses the separate 4100 integration and high-speed fields. Other types use
			// Integration with a direct index-to-code mapping.
			if (m_Adam4000Type == Adam4000Type.Adam4115)
			{
				// Combo index to device mapping: index 0 sends code 0 with high speed off, index 1
				// sends code 1 with high speed on, and any higher index sends code 1 with high
				// speed off. This depends on the list order built in the constructor.
				if (idxIntegration == 0)
					m_adamConfig.Integration4100 = (Adam4100_Integration)AnalogInput.GetIntegrationCode(AdamType.Adam4000, 0);
				else
					m_adamConfig.Integration4100 = (Adam4100_Integration)AnalogInput.GetIntegrationCode(AdamType.Adam4000, 1);

				// Index 1 is the "High Speed" entry only because the constructor's list drops code
				// 1 and appends that entry last.
				if (idxIntegration == 1)
					m_adamConfig.HighSpeed4100 = Adam4100_HighSpeed.Adam4100_Enable;
				else
					m_adamConfig.HighSpeed4100 = Adam4100_HighSpeed.Adam4100_Disable;
			}
			else
				m_adamConfig.Integration = (Adam4000_Integration)AnalogInput.GetIntegrationCode(AdamType.Adam4000, idxIntegration);
			// The protocol index is cast straight to the enum. This relies on cbxProtocol listing
			// ASCII then Modbus_RTU in enum order. RefreshConfiguration does the reverse cast.
			m_adamConfig.Protocol = (Adam_Protocol)(byte)idxProtocol;
			// The data format is written only for ADAM-4115, so other types resend the format they
			// last read.
			if (m_Adam4000Type == Adam4000Type.Adam4115)
				m_adamConfig.Format = (Adam4000_DataFormat)AnalogInput.GetDataFormatCode(m_Adam4000Type, idxDataformat);

			// Written to the old address. Any address change in the config takes effect on the
			// module with this write.
			if (adamCom.Configuration(m_iAddr).SetModuleConfig(m_adamConfig))
			{
				// 更新畫面: 位址、型態
				if (m_iAddr != 0 && m_iAddr != Convert.ToInt32(numAddrDec.Value))
				{
					// For example, address 26 relabels the node as "4115(1A)".
					string strComType = "4115";
					m_ComTree.BeginUpdate();
					// The tree node's Tag holds the address as an int, matching the text just
					// built.
					m_ComTree.SelectedNode.Tag = Convert.ToInt32(numAddrDec.Value);
					m_ComTree.SelectedNode.Text = strComType + "(" + Convert.ToInt32(numAddrDec.Value).ToString("X02") + ")";
					m_ComTree.EndUpdate();
					m_ComTree.Refresh();
					// Every later call, including the WDT write below, now goes to the new
					// address. At address 0 the form keeps using 0.
					m_iAddr = Convert.ToInt32(numAddrDec.Value);
				}


				// 從薪回應
				wait = new FormWait(4000);
				// The modal wait dialog holds the UI before the next command is sent.
				wait.ShowDialog();
				wait.Dispose();
				wait = null;

				// Comm. WDT
				if (adamCom.Configuration(m_iAddr).SetWDTTimeout(sngWDT))
				{
					MessageBox.Show("Change configuration done!", "Information");
				}
				else
				{
					MessageBox.Show("Change Comm. WDT failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				}

				// Re-reads from the module, so the screen shows what it reports rather than what
				// was sent.
				RefreshConfiguration();
			}
			else
			{
				// Nothing after this runs, so the WDT is not written when the module config fails.
				MessageBox.Show("Change configuration failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Range codes 64, 62 and 63 cannot be calibrated directly. The user is told which range to
		/// calibrate instead, and false is returned.
		/// </summary>
		private static bool IsCalibrationSupported(byte range)
		{
			// Any range code other than the three listed is allowed.
			bool bRtn = true;
			String txtRange = "";
			if (range == 64)
			{
				bRtn = false;
				txtRange = "PT1000 -40~160 degree C";
			}
			else if (range == 62)
			{
				bRtn = false;
				txtRange = "PT100(385) -200~200 degree C";
			}
			else if (range == 63)
			{
				bRtn = false;
				txtRange = "PT100(392) -200~200 degree C";
			}

			if (bRtn == false)
			{
				// Names the range whose calibration covers the selected one.
				MessageBox.Show("The Input Range relies on the calibration result of [" + txtRange + "]. Please calibrate the [" + txtRange + "] Input range.", "Calibration", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
			return bRtn;
		}

		// Zero校正
		private void btnZeroCalib_Click(object sender, EventArgs e)
		{
			// Polling is stopped so no read interleaves with the calibration dialog's own traffic.
			this.timer1.Enabled = false;

			string txtTitle;

			// The designer sets Tag to "0", which selects the per-range zero calibration. The
			// other branch raises the total read and write timeouts to 10000 for the dialog, then
			// restores the saved values.
			if (btnZeroCalib.Tag.ToString() == "0")
			{
				// Zero and span calibration both use channel 0's range code.
				if (IsCalibrationSupported(m_byRange[0]))
				{
					// The library supplies the zero-calibration label for channel 0's range code.
					string txtInputRange = AnalogInput.GetZeroCalibrationName(m_Adam4000Type, m_byRange[0]);
					txtTitle = "ADAM-4115 zero calibration";

					// Passes -1 for the channel argument, as the span calibration does.
					FormAICalibration frmAICalibration = new FormAICalibration(ref adamCom, FormAICalibration.CaliType.Zero, m_iAddr, -1, txtTitle, txtInputRange);
					frmAICalibration.ShowDialog();
					frmAICalibration.Dispose();
				}
			}
			else
			{
				// This branch omits IsCalibrationSupported, and the dialog gets no range text.
				txtTitle = "ADAM-4117 Auto calibration";
				int iTimeout, iTotalTimeout, iInterval, iTotalInterval, iBytes;
				((ComPort)adamCom).GetComPortTimeout(out iTimeout, out iTotalTimeout, out iInterval, out iTotalInterval, out iBytes);
				((ComPort)adamCom).SetComPortTimeout(iTimeout, 10000, iInterval, 10000, iBytes);

				// Relies on adamCom being a ComPort for the timeout casts around it.
				FormAICalibration frmAICalibration = new FormAICalibration(ref adamCom, FormAICalibration.CaliType.Zero, m_iAddr, -1, txtTitle);
				frmAICalibration.ShowDialog();
				frmAICalibration.Dispose();

				((ComPort)adamCom).SetComPortTimeout(iTimeout, iTotalTimeout, iInterval, iTotalInterval, iBytes);
			}
			// Polling is re-enabled whatever the tab. timer1_Tick only polls while the Data area
			// tab is selected.
			this.timer1.Enabled = true;
		}

		// Span校正
		private void btnSpanCalib_Click(object sender, EventArgs e)
		{
			// Stopped for the same reason as in zero calibration, and turned on again at the end.
			this.timer1.Enabled = false;
			// Span calibration reads channel 0's range too, so Apply a range on channel 0 first.
			if (IsCalibrationSupported(m_byRange[0]))
			{
				string txtInputRange = AnalogInput.GetSpanCalibrationName(m_Adam4000Type, m_byRange[0]);
				string txtTitle;
				txtTitle = "ADAM-4115 span calibration";

				FormAICalibration frmAICalibration = new FormAICalibration(ref adamCom, FormAICalibration.CaliType.Span, m_iAddr, -1, txtTitle, txtInputRange);
				frmAICalibration.ShowDialog();
				frmAICalibration.Dispose();
			}

			this.timer1.Enabled = true;
		}

		// Channel 啟用
		private void ApplyCh(bool[] bEnable)
		{
			// The array length follows the caller: eight from btnApplyCh_Click, or the file's
			// column count from btnLoad_Click.
			if (adamCom.AnalogInput(m_iAddr).SetChannelEnabled(bEnable))
			{
				MessageBox.Show("Set channels done!", "Information");

				// 取得通道致能
				RefreshChannelEnable();
			}
			else
			{
				MessageBox.Show("Set channels failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			}
		}

		// Channel 啟用
		private void btnApplyCh_Click(object sender, EventArgs e)
		{
			// Always eight entries. Entries past m_iChTotal stay false.
			bool[] bEnable = new bool[8];

			// Stopped so the channel write and the read-back do not interleave with polling.
			this.timer1.Enabled = false;
			// 致能通道
			for (int i = 0; i < m_iChTotal; i++)
				bEnable[i] = listViewChannel.Items[i].Checked;
			// Shows its own done or failed message, then reads the enables back on success.
			ApplyCh(bEnable);

			this.timer1.Enabled = true;
		}

		// 此slot的input range
		private void cbxChannel_SelectedIndexChanged(object sender, EventArgs e)
		{
			// This handler also runs when the index is set in code, from the tab change,
			// ApplyRange or the follow-CH0 box. In each case it turns polling back on, even after
			// polling was suspended for repeated failures.
			this.timer1.Enabled = false;
			// cbxChannel's index is used as the channel number, and the range combo follows that
			// channel.
			RefreshChannelRange(cbxChannel.SelectedIndex, true);
			this.timer1.Enabled = true;
		}

		/// <summary>
		/// With bAllFollowCH0, every channel gets the range at idxRange, and idxChannel is ignored.
		/// </summary>
		private void ApplyRange(bool bAllFollowCH0, int idxChannel, int idxRange, bool bShowDone)
		{
			int iChannel;
			Byte byCode;
			// Stays false if m_iChTotal is 0, so the loop is skipped and the failure branch
			// reports it.
			bool bSucceed = false;
			if (bAllFollowCH0)
			{
				// If this changes the index, the selection handler reads channel 0 and re-enables
				// timer1 before the writes below begin.
				this.cbxChannel.SelectedIndex = 0;
				// A single code is written to every channel.
				byCode = AnalogInput.GetRangeCode(m_Adam4000Type, idxRange);

				// This local prompt hides the field of the same name, so it never touches timer2's
				// scan dialog.
				FormPrompt prompt = new FormPrompt();
				prompt.label1.Text = "Set InputRange.....";
				// Shown modeless. Update paints it, because the loop below blocks the UI thread.
				prompt.Show();
				prompt.IncreaseBar(5);
				prompt.Update();

				for (iChannel = 0; iChannel < m_iChTotal; iChannel++)
				{
					// The result is kept so the loop can stop and the branches below can report
					// it.
					bSucceed = adamCom.AnalogInput(m_iAddr).SetInputRange(iChannel, byCode);
					// Writes are spaced 500 ms apart. The bar moves to 10 + 10 × channel, so six
					// channels give 10, 20, … 60, then 100. The loop stops at the first failed
					// write, and channels already written keep their new range.
					Thread.Sleep(500);
					prompt.IncreaseBar(10 + 10 * iChannel);
					prompt.Update();
					if (!bSucceed)
						break;
				}

				// The bar is pushed to 100 only after every channel succeeded.
				if (bSucceed)
				{
					prompt.IncreaseBar(100);
					prompt.Update();
					prompt.Close();
					prompt = null;
				}
				else
				{
					prompt.Close();
					prompt = null;
				}
				if (bSucceed)
				{
					MessageBox.Show("Change all slot configuration done!", "Information");
					// Reads every channel back into m_byRange and the list without moving the
					// range combo.
					for (iChannel = 0; iChannel < m_iChTotal; iChannel++)
						RefreshChannelRange(iChannel, false);
				}
				else
				{
					MessageBox.Show("Change slot configuration failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				}
			}
			else
			{
				iChannel = idxChannel;
				// The list index is turned into the device code the library expects.
				byCode = AnalogInput.GetRangeCode(m_Adam4000Type, idxRange);

				if (adamCom.AnalogInput(m_iAddr).SetInputRange(iChannel, byCode))
				{
					// Without the done message, it sleeps 500 ms instead, so that back-to-back
					// writes from a loaded file stay spaced.
					if (bShowDone)
						MessageBox.Show("Change input range done!", "Information");
					else
						Thread.Sleep(500);
					// Updates m_byRange and the list for this channel only.
					RefreshChannelRange(iChannel, false);
				}
				else
				{
					// The same message is used for both the button and each file entry, so a
					// failed load step reports here too.
					MessageBox.Show("Change input range failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				}
			}
		}

		// 此slot的input range
		private void btnApplyRange_Click(object sender, EventArgs e)
		{
			// ApplyRange may turn timer1 on itself through the channel combo handler. This line
			// turns it on in every case.
			this.timer1.Enabled = false;
			ApplyRange(cbRangeFollowCH0.Checked, cbxChannel.SelectedIndex, cbxInputRange.SelectedIndex, true);
			this.timer1.Enabled = true;
		}

		private void btnLocatModule_Click(object sender, EventArgs e)
		{
			bool bLocated;
			// The locate state is kept only in the button text, so the comparison needs the exact
			// string.
			if (btnLocatModule.Text == "Locate Module")
			{
				bLocated = true;
				btnLocatModule.Text = "Unlocate Module";
			}
			else
			{
				bLocated = false;
				btnLocatModule.Text = "Locate Module";
			}
			// Status item 2 is replaced here rather than appended to.
			if (!adamCom.Configuration(m_iAddr).SetModuleLocated(bLocated))
				this.m_statusBarMain.Items[2].Text = "SetModuleLocated() failed!";
		}

		private void btnAutoFilterScan_Click(object sender, EventArgs e)
		{
			// Set autofilter 
			if (adamCom.AnalogInput(m_iAddr).SetAutoFilter())
			{
				// Stored in the field so timer2_Tick can advance and close it.
				this.prompt = new FormPrompt();
				this.prompt.label1.Text = "Scanning......";
				this.prompt.Show();
				// Starts the bar at 0. timer2_Tick moves it with each progress value the module
				// returns.
				this.prompt.IncreaseBar(0);
				this.prompt.Update();
				// timer2 has no interval set, so it ticks at the WinForms default of 100 ms until
				// the scan reports 100.
				timer2.Enabled = true;
			}
			else
			{
				MessageBox.Show("Failed to scan autofilter!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			}
		}

		private void RefreshAutoFilter()
		{
			Int32 iSampleRate = 0;
			// Only the sample rate is shown. The scan itself is started by the Scan button.
			if (adamCom.AnalogInput(m_iAddr).GetAutoFilterSampleRate(out iSampleRate))
			{
				// Shown as a plain integer in Hz, as the panel label gives.
				txtSampleRate.Text = iSampleRate.ToString();
			}
			else
			{
				this.m_statusBarMain.Items[2].Text = "GetAutoFilterSampleRate() failed!";
			}
		}

		private void RefreshSoftFilter()
		{
			bool[] bSoftFilter;
			// Starts at -1, but the device call sets it before it is used.
			Int32 iPercentageRate = -1;
			// Asks for m_iChTotal flags. Indexes 0 to 5 are read below, so at least six must come
			// back.
			if (adamCom.AnalogInput(m_iAddr).GetAutoFilterEnabled(m_iChTotal, out bSoftFilter, out iPercentageRate))
			{
				if (m_Adam4000Type == Adam4000Type.Adam4115)
				{
					// Only six filter boxes are used, so Ch6 and Ch7 are hidden.
					cbFilter6.Visible = false;
					cbFilter7.Visible = false;
					// Each box mirrors the returned flag at its own channel index.
					this.cbFilter0.Checked = bSoftFilter[0];
					this.cbFilter1.Checked = bSoftFilter[1];
					this.cbFilter2.Checked = bSoftFilter[2];
					this.cbFilter3.Checked = bSoftFilter[3];
					this.cbFilter4.Checked = bSoftFilter[4];
					this.cbFilter5.Checked = bSoftFilter[5];
				}
				// Rates 1 to 9 map to "10%" to "90%". For example, 3 gives index 2, "30%". A
				// returned 0 gives -1, which clears the selection.
				this.cbxFilterRate.SelectedIndex = iPercentageRate - 1;
			}
			else
			{
				this.m_statusBarMain.Items[2].Text = "GetAutoFilterEnabled() failed!";
			}
		}

		private void btnSoftFilterRefresh_Click(object sender, EventArgs e)
		{
			RefreshSoftFilter();
		}

		private void btnSoftFilterApply_Click(object sender, EventArgs e)
		{
			// Flags past index 5, or all flags for other types, stay false and are sent that way.
			bool[] bSoftFilter = new bool[m_iChTotal];
			if (m_Adam4000Type == Adam4000Type.Adam4115)
			{
				bSoftFilter[0] = this.cbFilter0.Checked;
				bSoftFilter[1] = this.cbFilter1.Checked;
				bSoftFilter[2] = this.cbFilter2.Checked;
				bSoftFilter[3] = this.cbFilter3.Checked;
				bSoftFilter[4] = this.cbFilter4.Checked;
				bSoftFilter[5] = this.cbFilter5.Checked;
			}
			// With nothing selected, this sends 0.
			int iPercentageRate = this.cbxFilterRate.SelectedIndex + 1;

			// Sends the flags and the rate in one call.
			if (adamCom.AnalogInput(m_iAddr).SetAutoFilterEnabled(bSoftFilter, iPercentageRate))
			{
				MessageBox.Show("Apply software filter successfully!", "Information");
				// Reads back, so the boxes show what the module stored.
				RefreshSoftFilter();
			}
			else
			{
				MessageBox.Show("Failed to apply software filter successfully!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			}
		}

		private void timer2_Tick(object sender, EventArgs e)
		{
			// Polling stops while this tick runs, so ticks do not stack during the sleep or
			// message box. It restarts only while progress is below 100.
			timer2.Enabled = false;
			int iProgress = 0;
			// A failed read ends the scan at once. It does not retry.
			if (adamCom.AnalogInput(m_iAddr).GetAutoFilterProgress(out iProgress))
			{
				if (iProgress >= 100)
				{
					this.prompt.IncreaseBar(100);
					this.prompt.Update();
					// Keeps the full bar on screen for 500 ms before the dialog closes.
					Thread.Sleep(500);

					this.prompt.Close();
					this.prompt = null;

					MessageBox.Show("SetAutoFilter() successfully!", "Information");
					// Shows the sample rate produced by the finished scan.
					RefreshAutoFilter();
				}
				else
				{
					this.prompt.IncreaseBar(iProgress);
					this.prompt.Update();
					timer2.Enabled = true;
				}
			}
			else
			{
				// The dialog is closed and cleared, so a later Scan starts with a new prompt.
				this.prompt.Close();
				this.prompt = null;
				MessageBox.Show("Failed to SetAutoFilter()!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			}
		}

		private void RefreshBurnOut()
		{
			bool bBurnOutDetect = true;
			// Index 0 is chosen only when detection is off. Otherwise the map picks index 1 or 2.
			if (adamCom.AnalogInput(m_iAddr).GetBurnoutDetect(out bBurnOutDetect))
			{
				if (bBurnOutDetect == false)
					this.cbxBurnOut.SelectedIndex = 0;
				else
				{
					Adam4100_BurnoutMap emuMap;
					// Read only while detection is on, so a disabled module needs a single call.
					if (adamCom.AnalogInput(m_iAddr).GetBurnoutMap(out emuMap))
					{
						// Any map other than upscale is shown as Down Scale.
						if (emuMap == Adam4100_BurnoutMap.Adam4100_Burnout_Upscale)
							this.cbxBurnOut.SelectedIndex = 1;
						else
							this.cbxBurnOut.SelectedIndex = 2;
					}
					else
						this.m_statusBarMain.Items[2].Text = "GetBurnoutMap() failed!";
				}
			}
			else
			{
				this.m_statusBarMain.Items[2].Text = "GetBurnoutStatus() failed!";
			}
		}

		private void btnBurnOutApply_Click(object sender, EventArgs e)
		{
			// Index 0 disables detection. Index 1 enables it with upscale, and index 2 enables it
			// with downscale.
			if (this.cbxBurnOut.SelectedIndex == 0)
			{
				// Only detection is turned off. The stored map is left as it was.
				if (adamCom.AnalogInput(m_iAddr).SetBurnoutDetect(false))
				{
					MessageBox.Show("Apply successfully!", "Information");
					RefreshBurnOut();
				}
				else
				{
					MessageBox.Show("Failed to apply burnout status!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				}
			}
			else
			{
				// Detection is enabled before the map is written. If the map write fails,
				// detection stays enabled.
				if (adamCom.AnalogInput(m_iAddr).SetBurnoutDetect(true))
				{
					Adam4100_BurnoutMap emuMap;
					if (this.cbxBurnOut.SelectedIndex == 1)
						emuMap = Adam4100_BurnoutMap.Adam4100_Burnout_Upscale;
					else
						emuMap = Adam4100_BurnoutMap.Adam4100_Burnout_Downscale;
					// The map is written only after detection was enabled successfully.
					if (adamCom.AnalogInput(m_iAddr).SetBurnoutMap(emuMap))
					{
						MessageBox.Show("Apply successfully!", "Information");
						RefreshBurnOut();
					}
					else
					{
						MessageBox.Show("Failed to apply burnout status!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					}
				}
				else
				{
					MessageBox.Show("Failed to apply burnout status!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				}
			}
		}

		private void cbEnableAll_CheckedChanged(object sender, EventArgs e)
		{
			Int32 iIndex = 0;
			// Only the list check boxes change. Nothing reaches the module until Apply change.
			if (this.cbEnableAll.Checked)
			{
				for (iIndex = 0; iIndex < m_iChTotal; iIndex++)
					listViewChannel.Items[iIndex].Checked = true;
			}
			else
			{
				for (iIndex = 0; iIndex < m_iChTotal; iIndex++)
					listViewChannel.Items[iIndex].Checked = false;
			}
		}

		private void cbRangeFollowCH0_CheckedChanged(object sender, EventArgs e)
		{
			if (this.cbRangeFollowCH0.Checked)
			{
				// Setting the index fires cbxChannel_SelectedIndexChanged, which reads channel 0
				// and turns polling on.
				this.cbxChannel.SelectedIndex = 0;
				// While following CH0, the channel cannot be changed. ApplyRange writes every
				// channel anyway.
				this.cbxChannel.Enabled = false;
			}
			else
				this.cbxChannel.Enabled = true;
		}

		private void btnFWUpdate_Click(object sender, EventArgs e)
		{
			String msg = "This action will switch the module \nto the download mode, continue?";
			String caption = "Confirm";
			MessageBoxButtons buttons = MessageBoxButtons.YesNo;
			DialogResult result;

			// Display message box.              
			result = MessageBox.Show(this, msg, caption, buttons, MessageBoxIcon.Question);
			// Repaints the area behind the closed message box before the blocking request.
			this.Update();

			if (result == DialogResult.Yes)
			{
				// Only the request's reply is checked. The form is closed at once afterward.
				if (SwitchNormalDownloadMode())
				{
					MessageBox.Show("Please search again!", "Information");
					// After the switch, the module is in download mode, so this form is closed and
					// the user must search again.
					Close();
				}
				else
				{
					MessageBox.Show("Failed to send request!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				}
			}
		}

		/// <summary>
		/// Returns true only when the transaction succeeds and its reply contains '&gt;' or '!'.
		/// </summary>
		bool SwitchNormalDownloadMode()
		{
			string txtCommand = "";
			string txtRespond = "";
			// Builds "#", the address as two hex digits, then "OS\r". For example, address 1 gives
			// "#01OS\r". A reply containing '>' or '!' counts as accepted.
			txtCommand = "#" + this.m_iAddr.ToString("X02") + "OS\r";
			// Pauses 500 ms before sending the download-mode request.
			Thread.Sleep(500);
			// A false result from the transaction returns false without looking at the reply.
			if (adamCom.AdamTransaction(txtCommand, out txtRespond))
			{
				// Any reply without either marker counts as refused.
				if ((txtRespond.IndexOf(">") != -1) || (txtRespond.IndexOf("!") != -1))
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
				return false;
		}

		private void btnWaveScan_Click(object sender, EventArgs e)
		{
			timer1.Enabled = false;

			// The limit and unit arrays are sized to the channel count and filled per channel from
			// m_byRange.
			float[] low = new float[m_iChTotal];
			float[] high = new float[m_iChTotal];
			string[] Unit = new string[m_iChTotal];
			for (int i = 0; i < m_iChTotal; i++)
			{
				// The second and third arguments fill low[i] and high[i]. In ohm format they are
				// then replaced with 2000 and -40.
				Advantech.Adam.AnalogInput.GetRangeHighLow(m_Adam4000Type, m_byRange[i], out low[i], out high[i]);
				if (m_adamConfig.Format == Adam4000_DataFormat.Ohm)
				{
					low[i] = 2000f; high[i] = -40.0f;
					Unit[i] = "Ohms";
				}
				else
				{
					Unit[i] = AnalogInput.GetUnitName(m_Adam4000Type, m_byRange[i]);
				}
			}

			// Clears any leftover reference before a new window is built.
			if (frmWaveScan != null)
				frmWaveScan = null;
			// The window gets timer1 and m_bEnabled by reference. RefreshAIValues forwards
			// readings to it only while frmWaveScan is non-null, that is, while the dialog is
			// open.
			frmWaveScan = new FormWaveScan(m_Adam4000Type.ToString(), ref this.timer1, ref this.m_bEnabled, this.m_iChTotal, ref low, ref high, ref Unit, m_iInterval);


			// Modal, so this handler waits here until the trend window closes. Readings still
			// arrive through RefreshAIValues while it is open.
			frmWaveScan.ShowDialog();
			frmWaveScan.Dispose();
			// Cleared so RefreshAIValues stops feeding the window.
			frmWaveScan = null;
			// The interval is reset to m_iInterval after the dialog closes, and polling resumes.
			this.timer1.Interval = m_iInterval;
			this.timer1.Enabled = true;
		}

		/// <summary>
		/// The eight bias handlers differ only in their text box and channel number. Each parses,
		/// checks the range and writes one channel.
		/// </summary>
		private void btnBiasUdCh0_Click(object sender, EventArgs e)
		{
			Single _temp;

			try
			{
				// A parse exception shows the range hint and writes nothing.
				_temp = Advantech.IOUserCtl.ClassBasicFcn.ConvertUSSingle(this.txtBiasCh0.Text);
			}
			catch
			{
				MessageBox.Show("Please input the value between (-25.5~25.5).");
				return;
			}

			// Accepts -25.5 to 25.5, both ends inclusive.
			if ((_temp > 25.5f) || (_temp < -25.5f))
			{
				MessageBox.Show("The value is out of range(-25.5~25.5).");
				return;
			}

			// Writes channel 0's bias. Either result shows a message box.
			if (!adamCom.AnalogInput(m_iAddr).SetBiasValue(0, _temp))
			{
				MessageBox.Show("Failed to set bias value!");
				return;
			}
			else
			{
				MessageBox.Show("Update bias value successfully!");
				return;
			}
		}

		/// <summary>
		/// Same steps as btnBiasUdCh0_Click, for channel 1.
		/// </summary>
		private void btnBiasUdCh1_Click(object sender, EventArgs e)
		{
			Single _temp;

			try
			{
				_temp = Advantech.IOUserCtl.ClassBasicFcn.ConvertUSSingle(this.txtBiasCh1.Text);
			}
			catch
			{
				MessageBox.Show("Please input the value between (-25.5~25.5).");
				return;
			}

			if ((_temp > 25.5f) || (_temp < -25.5f))
			{
				MessageBox.Show("The value is out of range(-25.5~25.5).");
				return;
			}

			// Channel 1 is written here.
			if (!adamCom.AnalogInput(m_iAddr).SetBiasValue(1, _temp))
			{
				MessageBox.Show("Failed to set bias value!");
				return;
			}
			else
			{
				MessageBox.Show("Update bias value successfully!");
				return;
			}
		}

		private void btnBiasUdCh2_Click(object sender, EventArgs e)
		{
			Single _temp;

			try
			{
				_temp = Advantech.IOUserCtl.ClassBasicFcn.ConvertUSSingle(this.txtBiasCh2.Text);
			}
			catch
			{
				MessageBox.Show("Please input the value between (-25.5~25.5).");
				return;
			}

			if ((_temp > 25.5f) || (_temp < -25.5f))
			{
				MessageBox.Show("The value is out of range(-25.5~25.5).");
				return;
			}

			// Channel 2 is written here.
			if (!adamCom.AnalogInput(m_iAddr).SetBiasValue(2, _temp))
			{
				MessageBox.Show("Failed to set bias value!");
				return;
			}
			else
			{
				MessageBox.Show("Update bias value successfully!");
				return;
			}
		}

		private void btnBiasUdCh3_Click(object sender, EventArgs e)
		{
			Single _temp;

			try
			{
				_temp = Advantech.IOUserCtl.ClassBasicFcn.ConvertUSSingle(this.txtBiasCh3.Text);
			}
			catch
			{
				MessageBox.Show("Please input the value between (-25.5~25.5).");
				return;
			}

			if ((_temp > 25.5f) || (_temp < -25.5f))
			{
				MessageBox.Show("The value is out of range(-25.5~25.5).");
				return;
			}

			// Channel 3 is written here.
			if (!adamCom.AnalogInput(m_iAddr).SetBiasValue(3, _temp))
			{
				MessageBox.Show("Failed to set bias value!");
				return;
			}
			else
			{
				MessageBox.Show("Update bias value successfully!");
				return;
			}
		}

		private void btnBiasUdCh4_Click(object sender, EventArgs e)
		{
			Single _temp;

			try
			{
				_temp = Advantech.IOUserCtl.ClassBasicFcn.ConvertUSSingle(this.txtBiasCh4.Text);
			}
			catch
			{
				MessageBox.Show("Please input the value between (-25.5~25.5).");
				return;
			}

			if ((_temp > 25.5f) || (_temp < -25.5f))
			{
				MessageBox.Show("The value is out of range(-25.5~25.5).");
				return;
			}

			// Channel 4 is written here.
			if (!adamCom.AnalogInput(m_iAddr).SetBiasValue(4, _temp))
			{
				MessageBox.Show("Failed to set bias value!");
				return;
			}
			else
			{
				MessageBox.Show("Update bias value successfully!");
				return;
			}
		}

		private void btnBiasUdCh5_Click(object sender, EventArgs e)
		{
			Single _temp;

			try
			{
				_temp = Advantech.IOUserCtl.ClassBasicFcn.ConvertUSSingle(this.txtBiasCh5.Text);
			}
			catch
			{
				MessageBox.Show("Please input the value between (-25.5~25.5).");
				return;
			}

			if ((_temp > 25.5f) || (_temp < -25.5f))
			{
				MessageBox.Show("The value is out of range(-25.5~25.5).");
				return;
			}

			// Channel 5 is written here.
			if (!adamCom.AnalogInput(m_iAddr).SetBiasValue(5, _temp))
			{
				MessageBox.Show("Failed to set bias value!");
				return;
			}
			else
			{
				MessageBox.Show("Update bias value successfully!");
				return;
			}
		}

		private void btnBiasUdCh6_Click(object sender, EventArgs e)
		{
			Single _temp;

			try
			{
				_temp = Advantech.IOUserCtl.ClassBasicFcn.ConvertUSSingle(this.txtBiasCh6.Text);
			}
			catch
			{
				MessageBox.Show("Please input the value between (-25.5~25.5).");
				return;
			}

			if ((_temp > 25.5f) || (_temp < -25.5f))
			{
				MessageBox.Show("The value is out of range(-25.5~25.5).");
				return;
			}

			// Channel 6 is written here.
			if (!adamCom.AnalogInput(m_iAddr).SetBiasValue(6, _temp))
			{
				MessageBox.Show("Failed to set bias value!");
				return;
			}
			else
			{
				MessageBox.Show("Update bias value successfully!");
				return;
			}
		}

		private void btnBiasUdCh7_Click(object sender, EventArgs e)
		{
			Single _temp;

			try
			{
				_temp = Advantech.IOUserCtl.ClassBasicFcn.ConvertUSSingle(this.txtBiasCh7.Text);
			}
			catch
			{
				MessageBox.Show("Please input the value between (-25.5~25.5).");
				return;
			}

			if ((_temp > 25.5f) || (_temp < -25.5f))
			{
				MessageBox.Show("The value is out of range(-25.5~25.5).");
				return;
			}

			// Channel 7 is written here.
			if (!adamCom.AnalogInput(m_iAddr).SetBiasValue(7, _temp))
			{
				MessageBox.Show("Failed to set bias value!");
				return;
			}
			else
			{
				MessageBox.Show("Update bias value successfully!");
				return;
			}
		}

		private void btnBiasRefresh_Click(object sender, EventArgs e)
		{
			// Reads every channel's bias and sets each box's enabled state from the stored range
			// codes.
			RefreshBiasValues4018P();
		}

		private void RefreshBiasValues4018P()
		{
			Int32 i = 0;
			// Holds one value per channel until every read has succeeded.
			Single[] fBiasValues = new Single[m_iChTotal];

			// Every channel is read before any text box changes, so the boxes update all together
			// or not at all.
			for (i = 0; i < m_iChTotal; i++)
			{
				// Stops at the first failed read and leaves every text box as it was.
				if (!adamCom.AnalogInput(m_iAddr).GetBiasValue(i, out fBiasValues[i]))
				{
					this.m_statusBarMain.Items[2].Text = "GetBiasValue() failed!";
					return;
				}
			}


			// Range codes 6 and 7 disable bias editing for that channel. Indexes here run to 7, so
			// this needs eight channels. The panel is hidden in the constructor.
			if ((m_byRange[0] == 6) || (m_byRange[0] == 7))
			{
				this.txtBiasCh0.Text = "";
				this.txtBiasCh0.Enabled = false;
				this.btnBiasUdCh0.Enabled = false;
			}
			else
			{
				// Shown with the current culture's ToString. The update handlers parse it back
				// with ConvertUSSingle.
				this.txtBiasCh0.Text = fBiasValues[0].ToString();
				this.txtBiasCh0.Enabled = true;
				this.btnBiasUdCh0.Enabled = true;
			}

			if ((m_byRange[1] == 6) || (m_byRange[1] == 7))
			{
				this.txtBiasCh1.Text = "";
				this.txtBiasCh1.Enabled = false;
				this.btnBiasUdCh1.Enabled = false;
			}
			else
			{
				txtBiasCh1.Text = fBiasValues[1].ToString();
				this.txtBiasCh1.Enabled = true;
				this.btnBiasUdCh1.Enabled = true;
			}

			if ((m_byRange[2] == 6) || (m_byRange[2] == 7))
			{
				this.txtBiasCh2.Text = "";
				this.txtBiasCh2.Enabled = false;
				this.btnBiasUdCh2.Enabled = false;
			}
			else
			{
				this.txtBiasCh2.Text = fBiasValues[2].ToString();
				this.txtBiasCh2.Enabled = true;
				this.btnBiasUdCh2.Enabled = true;
			}

			if ((m_byRange[3] == 6) || (m_byRange[3] == 7))
			{
				this.txtBiasCh3.Text = "";
				this.txtBiasCh3.Enabled = false;
				this.btnBiasUdCh3.Enabled = false;
			}
			else
			{
				this.txtBiasCh3.Text = fBiasValues[3].ToString();
				this.txtBiasCh3.Enabled = true;
				this.btnBiasUdCh3.Enabled = true;
			}

			if ((m_byRange[4] == 6) || (m_byRange[4] == 7))
			{
				this.txtBiasCh4.Text = "";
				this.txtBiasCh4.Enabled = false;
				this.btnBiasUdCh4.Enabled = false;
			}
			else
			{
				this.txtBiasCh4.Text = fBiasValues[4].ToString();
				this.txtBiasCh4.Enabled = true;
				this.btnBiasUdCh4.Enabled = true;
			}

			if ((m_byRange[5] == 6) || (m_byRange[5] == 7))
			{
				this.txtBiasCh5.Text = "";
				this.txtBiasCh5.Enabled = false;
				this.btnBiasUdCh5.Enabled = false;
			}
			else
			{
				this.txtBiasCh5.Text = fBiasValues[5].ToString();
				this.txtBiasCh5.Enabled = true;
				this.btnBiasUdCh5.Enabled = true;
			}

			if ((m_byRange[6] == 6) || (m_byRange[6] == 7))
			{
				this.txtBiasCh6.Text = "";
				this.txtBiasCh6.Enabled = false;
				this.btnBiasUdCh6.Enabled = false;
			}
			else
			{
				this.txtBiasCh6.Text = fBiasValues[6].ToString();
				this.txtBiasCh6.Enabled = true;
				this.btnBiasUdCh6.Enabled = true;
			}

			if ((m_byRange[7] == 6) || (m_byRange[7] == 7))
			{
				this.txtBiasCh7.Text = "";
				this.txtBiasCh7.Enabled = false;
				this.btnBiasUdCh7.Enabled = false;
			}
			else
			{
				this.txtBiasCh7.Text = fBiasValues[7].ToString();
				this.txtBiasCh7.Enabled = true;
				this.btnBiasUdCh7.Enabled = true;
			}
		}

		/// <summary>
		/// The designer attaches this handler to all eight bias text boxes.
		/// </summary>
		private void txtBiasCh0_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Same filter as txt_KeyPress but also lets '-' through. Several '.' or '-' characters
			// are not blocked here. They reach the parse in the update handlers.
			if ((e.KeyChar.CompareTo('0') >= 0) && (e.KeyChar.CompareTo('9') <= 0))
				e.Handled = false;
			else if ((e.KeyChar.CompareTo('.') == 0) || (e.KeyChar.CompareTo(',') == 0))
				e.Handled = false;
			else if (e.KeyChar == 8)
				e.Handled = false;
			else if (e.KeyChar.CompareTo('-') == 0)
				e.Handled = false;
			else
				e.Handled = true;
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			// Nothing is written unless the user confirms the dialog.
			SaveFileDialog SaveFileDialog1 = new SaveFileDialog();
			SaveFileDialog1.Filter = "xml files (*.xml)|*.xml";
			// The dialog offers only the xml filter.
			SaveFileDialog1.FilterIndex = 2;
			SaveFileDialog1.RestoreDirectory = true;
			// The default file name is also the DataSet name that btnLoad_Click checks.
			SaveFileDialog1.FileName = "CFG_" + m_Adam4000Type.ToString();

			if (SaveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// btnLoad_Click rejects any file whose DataSet name differs from this one.
					DataSet dSet = new DataSet("CFG_" + m_Adam4000Type.ToString());
					DataTable dTable = new DataTable("Module");
					dTable.Columns.Add("IntegrationTime");
					dTable.Columns.Add("Baudrate");
					dTable.Columns.Add("Checksum");
					dTable.Columns.Add("CommWDT");
					dTable.Columns.Add("Protocol");
					dTable.Columns.Add("Dataformat");
					dTable.Columns.Add("ModbusOnly");
					dTable.Columns.Add("ThermocoupleMode");

					DataRow drow = dTable.NewRow();
					// Module settings are stored as combo indexes, not device codes, so a file
					// only matches this list order. Ranges in AiRange are stored as device range
					// codes.
					drow["IntegrationTime"] = cbxIntegration.SelectedIndex.ToString();
					drow["Baudrate"] = cbxBaud.SelectedIndex.ToString();
					// Stored as "True" or "False", which Load reads back with Convert.ToBoolean.
					drow["Checksum"] = chkboxChecksum.Checked.ToString();
					// The WDT text is saved as typed, and ApplyModule parses it when the file is
					// loaded.
					drow["CommWDT"] = txtCommWDT.Text;
					drow["Protocol"] = cbxProtocol.SelectedIndex.ToString();
					drow["Dataformat"] = cbxDataformat.SelectedIndex.ToString();
					// The ModbusOnly column holds the COM setting index.
					drow["ModbusOnly"] = cbxCOMSetting.SelectedIndex.ToString();
					drow["ThermocoupleMode"] = cbxThmoMode.SelectedIndex.ToString();
					dTable.Rows.Add(drow);
					dSet.Tables.Add(dTable);


					// One column per channel, named Ch0, Ch1 and so on, in a single row.
					dTable = new DataTable("AiRange");
					for (int colCount = 0; colCount < m_iChTotal; colCount++)
						dTable.Columns.Add("Ch" + colCount.ToString());
					drow = dTable.NewRow();
					for (int rowCount = 0; rowCount < dTable.Columns.Count; rowCount++)
						drow[rowCount] = m_byRange[rowCount].ToString();
					dTable.Rows.Add(drow);
					dSet.Tables.Add(dTable);

					dTable = new DataTable("AiMask");
					for (int colCount = 0; colCount < m_iChTotal; colCount++)
						dTable.Columns.Add("Ch" + colCount.ToString());
					drow = dTable.NewRow();
					for (int rowCount = 0; rowCount < dTable.Columns.Count; rowCount++)
						drow[rowCount] = m_bEnabled[rowCount].ToString();
					dTable.Rows.Add(drow);
					dSet.Tables.Add(dTable);

					Cursor.Current = Cursors.WaitCursor;

					// Any exception from the write is caught below and shown with its message.
					ClassBasicFcn.SaveXmlDataset(SaveFileDialog1.FileName, ref dSet);

					Cursor.Current = Cursors.Default;
				}
				catch (Exception ex)
				{
					// Nothing is retried, and no partial result is reported beyond the message.
					String message = ex.Message;
					String caption = "Exception";
					MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				}
			}
		}

		private void btnLoad_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog1 = new OpenFileDialog();

			openFileDialog1.Filter = "xml files (*.xml)|*.xml";
			// The single xml filter applies however this index is set.
			openFileDialog1.FilterIndex = 0;
			openFileDialog1.RestoreDirectory = true;

			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				DataSet dSet;
				try
				{
					// A false result ends the load with no message and nothing written.
					if (ClassBasicFcn.GetXmlDataset(openFileDialog1.FileName, out dSet))
					{
						// The DataSet name must equal the one written by Save, for example
						// "CFG_Adam4115".
						if (dSet.DataSetName != "CFG_" + m_Adam4000Type.ToString())
						{
							MessageBox.Show("The file is illegal!\nPlease select the configuration file of " + m_Adam4000Type.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
							return;
						}

						// Each of the three tables is optional. A missing table is skipped and the
						// next step still runs.
						DataTable dTable = dSet.Tables["Module"];
						if (dTable != null)
						{
							// All module settings from the file are applied only in address-0
							// mode. Otherwise only CommWDT comes from the file, and the rest
							// repeats the current screen values.
							if (m_iAddr == 0)
							{
								// Each cell is converted with Convert. A bad cell throws into the
								// catch below, before ranges or masks are applied.
								ApplyModule(Convert.ToInt32(dTable.Rows[0]["IntegrationTime"].ToString()),
									Convert.ToInt32(dTable.Rows[0]["Baudrate"].ToString()),
									Convert.ToBoolean(dTable.Rows[0]["Checksum"].ToString()),
									dTable.Rows[0]["CommWDT"].ToString(),
									Convert.ToInt32(dTable.Rows[0]["Protocol"].ToString()),
									Convert.ToInt32(dTable.Rows[0]["Dataformat"].ToString()),
									Convert.ToInt32(dTable.Rows[0]["ModbusOnly"].ToString()),
									Convert.ToInt32(dTable.Rows[0]["ThermocoupleMode"].ToString()));
							}
							else
							{
								MessageBox.Show("Basic module setting can only be set at initial mode.\nEx: Baudrate, Checksum, Protocol, Dataformat", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
								// ApplyModule's result is not returned, so the range and mask
								// steps run even if it stopped early.
								ApplyModule(cbxIntegration.SelectedIndex,
									cbxBaud.SelectedIndex,
									chkboxChecksum.Checked,
									dTable.Rows[0]["CommWDT"].ToString(),
									cbxProtocol.SelectedIndex,
									cbxDataformat.SelectedIndex,
									cbxCOMSetting.SelectedIndex,
									cbxThmoMode.SelectedIndex);
							}
						}
						// Repaints between phases, because the writes block the UI thread.
						this.Update();

						dTable = dSet.Tables["AiRange"];
						DataRow dRow;
						int colCount;
						if (dTable != null)
						{
							// Only the first row is used.
							dRow = dTable.Rows[0];
							Cursor.Current = Cursors.WaitCursor;
							// Each stored code is turned into a list index, and ApplyRange turns
							// it back into a code before writing.
							for (colCount = 0; colCount < dTable.Columns.Count; colCount++)
							{
								// Only the last channel shows the done message. Earlier channels
								// get the 500 ms pause instead.
								if (colCount == dTable.Columns.Count - 1)
									ApplyRange(false, colCount, AnalogInput.GetRangeIndex(m_Adam4000Type, Convert.ToByte(dRow[colCount])), true);
								else
									ApplyRange(false, colCount, AnalogInput.GetRangeIndex(m_Adam4000Type, Convert.ToByte(dRow[colCount])), false);
							}
							Cursor.Current = Cursors.Default;
						}
						this.Update();


						dTable = dSet.Tables["AiMask"];
						if (dTable != null)
						{
							// The mask length comes from the file's column count, not from
							// m_iChTotal.
							bool[] bMask = new bool[dTable.Columns.Count];
							// Only the first row is used, as for the ranges.
							dRow = dTable.Rows[0];
							for (colCount = 0; colCount < dTable.Columns.Count; colCount++)
							{
								bMask[colCount] = Convert.ToBoolean(dRow[colCount]);
							}
							// Shows its own result message, then reads the enables back on
							// success.
							ApplyCh(bMask);
						}
					}
				}
				catch (Exception ex)
				{
					// A conversion or device exception lands here. Steps already applied stay
					// applied.
					String message = ex.Message;
					String caption = "Exception";
					MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				}
			}
		}

		#endregion Private Method

	}
}
