/*
 * Configures one analog-input module over an AdamCom link and shows its live readings in a tabbed
 * page. The constructor fills the combo boxes from the AnalogInput and Configuration lookup
 * tables. FormAdam518_Load then makes the first device reads, and after that each tab change
 * decides what is read: the Module tab re-reads configuration, the Data area re-reads ranges and
 * enables and starts timer1 polling, and Advanced setup reads burn-out settings through the bound
 * delegates. The cached m_adamConfig, m_byRange, m_bEnabled and m_usMovingAvgSampleCount are
 * shared by value formatting, sampling-rate display, calibration, the trend dialog and XML save.
 * XML load replays a saved file through the same apply methods the buttons use.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using Advantech.Adam;
using Advantech.Common;
using Advantech.IOUserCtl;

namespace Advantech.AdamForm
{
	/// <summary>
	/// The page is built entirely in code, and every device request goes through adamCom using the
	/// address held in m_iAddr.
	/// </summary>
	public class FormAdam518 : Form
	{
		/// <summary>
		/// No device I/O happens here. The constructor only stores references, fills lookup combos,
		/// sizes the per-channel caches, binds the burn-out delegates and pre-fills the list rows;
		/// the first reads are made in FormAdam518_Load.
		/// </summary>
		public FormAdam518(ref StatusStrip statusBarMain, ref TreeView tree, ref AdamCom adamCom,
						   int i_iAddr, Adam500Type i_Adam500Type, int i_iInterval)
		{
			// The wait cursor stays on until FormAdam518_Load sets it back to Default after its
			// device reads.
			Cursor.Current = Cursors.WaitCursor;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The tree and status strip are shared with the owning window. ApplyModule renames the
			// selected tree node, and most failures append text to status item 2.
			m_ComTree = tree;
			m_statusBarMain = statusBarMain;
			this.adamCom = adamCom;
			m_iAddr = i_iAddr;
			m_Adam500Type = i_Adam500Type;
			// m_adamConfig stays null until RefreshConfiguration reads it. RefreshAIValues,
			// RefreshValue and RefreshSamplingRate dereference it without a check.
			m_adamConfig = null;
			m_iInterval = i_iInterval;

			int iCode;
			int iTotal;

			// 1.Initialize configuration
			// Baudrate
			iTotal = Configuration.GetBaudrateTotal();
			for (iCode = 0; iCode < iTotal; iCode++)
			{
				// Items are added in code order, so combo index i stands for GetBaudrateCode(i).
				// ApplyModule depends on that when it converts the selected index back to a code.
				cbxBaud.Items.Add(Configuration.GetBaudrateName(Configuration.GetBaudrateCode(iCode)));
			}

			// 2.Initialize AI channel
			m_iChTotal = AnalogInput.GetChannelTotal(m_Adam500Type);
			for (iCode = 0; iCode < m_iChTotal; iCode++)
			{
				// The item text is the channel number, so the selected index of cbxChannel is used
				// directly as the channel number everywhere.
				cbxChannel.Items.Add(iCode.ToString());
			}

			// Input range
			iTotal = AnalogInput.GetRangeTotal(m_Adam500Type);
			for (iCode = 0; iCode < iTotal; iCode++)
			{
				// Range combo index i corresponds to GetRangeCode(type, i). ApplyRange converts
				// the index back to a code, and RefreshChannelRange converts a code to an index
				// with GetRangeIndex.
				cbxInputRange.Items.Add(AnalogInput.GetRangeName(
					m_Adam500Type, AnalogInput.GetRangeCode(m_Adam500Type, iCode)));
			}
			// Both arrays are sized to the channel count reported for this module type. Later
			// loops index them from 0 to m_iChTotal - 1.
			m_byRange = new byte[m_iChTotal];
			// The moving-average cache is created here, but RefreshMovingAvgSampleCount later
			// replaces it with the array returned by the module.
			m_usMovingAvgSampleCount = new ushort[m_iChTotal];

			// Protocol
			cbxProtocol.Items.Add(Adam_Protocol.ASCII.ToString());
			cbxProtocol.Items.Add(Adam_Protocol.Modbus.ToString());

			// 3.Active form
			// Integration
			iTotal = AnalogInput.GetIntegrationTotal(AdamType.Adam500);
			for (iCode = 0; iCode < iTotal; iCode++)
			{
				// The integration list always comes from the Adam500 table, whatever Adam500Type
				// was passed. ApplyModule and RefreshConfiguration use the same table, so the
				// indices agree.
				cbxIntegration.Items.Add(AnalogInput.Get500IntegrationName(AnalogInput.GetIntegrationCode(AdamType.Adam500, iCode)));
			}

			// The title and the status-bar prefix are fixed text and do not depend on
			// i_Adam500Type.
			lblTitle.Text = "ADAM-518";
			m_statusBarMain.Items[0].Text = "ADAM-518:";
			labelDataFormat.Visible = true;
			cbxDataformat.Visible = true;
			btnLocatModule.Visible = true;
			labelThmoMode.Visible = true;
			cbxThmoMode.Visible = true;

			iTotal = AnalogInput.GetDataFormatTotal(m_Adam500Type);
			for (iCode = 0; iCode < iTotal; iCode++)
			{
				// As with ranges, data-format combo index i maps to GetDataFormatCode(type, i).
				// ApplyModule reverses this mapping, and RefreshConfiguration uses
				// GetDataFormatIndex.
				cbxDataformat.Items.Add(AnalogInput.GetDataFormatName(
					m_Adam500Type, AnalogInput.GetDataFormatCode(m_Adam500Type, iCode)));
			}

			// The burn-out refresh and apply paths go through these delegates. They are bound here
			// to the variants without a model suffix; the 4017P/4018P methods have the same
			// signatures.
			RefreshBurnOutReturnValueAction = RefreshBurnOutReturnValue;
			ApplyBurnOutReturnValueAction = ApplyBurnOutReturnValue;
			RefreshBurnOutEnableAction = RefreshBurnOutEnable;
			ApplyBurnOutEnableAction = ApplyBurnOutEnable;

			// Each row gets three placeholder subitems, so every LvColdx index exists before the
			// first refresh.
			for (iCode = 0; iCode < m_iChTotal; iCode++)
			{
				listViewChannel.Items.Add(new ListViewItem(iCode.ToString()));
				listViewChannel.Items[iCode].SubItems.Add("*****");
				listViewChannel.Items[iCode].SubItems.Add("*****");
				listViewChannel.Items[iCode].SubItems.Add("*****");
			}

			// Index 0 is a placeholder until RefreshConfiguration reads the module's serial
			// setting. That read only happens because the combo is made visible on the next line.
			cbxCOMSetting.SelectedIndex = 0;
			cbxCOMSetting.Visible = true;
			labelCOMSetting.Visible = true;
			btnFWUpdate.Visible = true;
			panelBurnout.Visible = true;
			UtClass.SetToolTip(pbxSamplingRateInfo, "Sampling Rate Per Channel", "This device has 24 analog input channels, divided into 8 groups.\r\nEach group consists of three channels, following this pattern:\r\n" +
			"(ch0, ch8, ch16)\r\n(ch1, ch9, ch17)\r\n(ch2, ch10, ch18)\r\n(ch3, ch11, ch19)\r\n(ch4, ch12, ch20)\r\n(ch5, ch13, ch21)\r\n(ch6, ch14, ch22)\r\n(ch7, ch15, ch23)\r\n" +
			"A group is considered enabled if at least one of its channels is enabled.\r\n" +
			"Since the total sampling rate is shared, enabling more groups reduces the sampling rate per channel.\r\n" +
			"For example, if two groups are enabled with a total sampling rate of 100 SPS (100 Hz),\r\nthen the sampling rate per channel is 100 SPS / 2 = 50 SPS (50 Hz).");
			UtClass.SetToolTip(pbxMovingAvgSampleCnt, "Moving Average Sample Count", "The number of data points used to calculate the moving average. A larger count results in a smoother trend,\r\n" +
			"while a smaller count makes it more responsive to recent changes. When set to 0, the moving average is disabled.");
		}

		// Add for specifying whether or not calibrate supported
		public void EnableCalibration(bool bEnable)
		{
			// Only zero and span calibration are gated. The User Offset (CJC) button stays enabled
			// either way.
			btnZeroCalib.Enabled = bEnable;
			btnSpanCalib.Enabled = bEnable;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Bits Index
		/// <summary>
		/// Values 0 and 1 come straight from GetThermocoupleMode. Error is never read from the
		/// device and only marks a failed read.
		/// </summary>
		private enum ThermocoupleMode
		{
			Normal = 0,
			Enhanced = 1,
			Error = 2
		}
		/// <summary>
		/// These index the list-view subitems and must follow the column order: Channel, Value,
		/// IntputRange, Moving Avg Sample Cnt.
		/// </summary>
		private enum LvColdx
		{
			Channel = 0,
			Value = 1,
			Range = 2,
			MovingAvgTime = 3
		}
		/// <summary>
		/// These values match the item order of cbxBurnOutEnable ("Disable", "Enable").
		/// </summary>
		private enum BurnoutEnableIndex
		{
			Disable = 0,
			Enable = 1
		}
		/// <summary>
		/// These values match the item order of cbxBurnOutReturnValue ("Up Scale", "Down Scale").
		/// </summary>
		private enum BurnoutReturnValueIndex
		{
			UpScale = 0,
			DownScale = 1,
		}
		#endregion

		#region Private Data Members

		private TreeView m_ComTree;
		private StatusStrip m_statusBarMain;
		private AdamCom adamCom;
		private Adam500Type m_Adam500Type;
		/// <summary>
		/// This holds the configuration last read by RefreshConfiguration. ApplyModule edits this
		/// object in place and writes it back, so it must already hold a successful read.
		/// </summary>
		private Adam4000Config m_adamConfig;
		/// <summary>
		/// Per-channel input range codes (not combo indices), filled by RefreshChannelRange and
		/// used for value formatting, UnderRange substitution, calibration lists, trend limits and
		/// XML save.
		/// </summary>
		private byte[] m_byRange;
		/// <summary>
		/// The address used for every device call. ApplyModule updates it after a successful
		/// address change.
		/// </summary>
		private int m_iAddr;
		private int m_iChTotal;
		private int m_iInterval;
		/// <summary>
		/// Counts consecutive failed polls. Each success resets it to 0, and the Data area tab
		/// resets it when selected.
		/// </summary>
		private int m_iFailCount;
		/// <summary>
		/// Counts successful polls since the form was created. It is never reset, so the status
		/// text keeps counting across tab visits.
		/// </summary>
		private int m_iScanCount;
		private System.Windows.Forms.TabControl tabControlChannel;
		private System.Windows.Forms.TabPage tabPageModule;
		private System.Windows.Forms.ComboBox cbxIntegration;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox txtCommWDT;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label labelTemperature;
		private System.Windows.Forms.ComboBox cbxProtocol;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ComboBox cbxDataformat;
		private System.Windows.Forms.Label labelDataFormat;
		private System.Windows.Forms.Button btnApplyModule;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtAddrHex;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox cbxBaud;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox chkboxChecksum;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtVersion;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TabPage tabPageDataArea;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnApplyRange;
		private System.Windows.Forms.ComboBox cbxChannel;
		private System.Windows.Forms.ComboBox cbxInputRange;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPageChannel;
		private System.Windows.Forms.Button btnApplyCh;
		private System.Windows.Forms.Panel panelCalibration;
		private System.Windows.Forms.Button btnCjcCalib;
		private System.Windows.Forms.Button btnSpanCalib;
		private System.Windows.Forms.Button btnZeroCalib;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components;
		private ComboBox cbxThmoMode;
		private Label labelThmoMode;
		private Button btnLocatModule;
		private TabPage tabPageAdvSetup;
		private Button btnBurnOutReturnValueApply;
		private Label label17;
		private ComboBox cbxBurnOutReturnValue;
		private System.Windows.Forms.Timer timer2;
		private FormWait wait = null;
		private Panel panelBurnout;
		/// <summary>
		/// This is passed unchanged to the CJC calibration dialog as its number format.
		/// </summary>
		private string m_dataFormat = "0.00";
		private ListView listViewChannel;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader3;
		/// <summary>
		/// Progress dialog for the auto-filter scan. It is created in btnAutoFilterScan_Click and
		/// closed by timer2_Tick.
		/// </summary>
		private FormPrompt prompt = null;
		private CheckBox cbEnableAll;
		private CheckBox cbRangeFollowCH0;
		private ComboBox cbxCOMSetting;
		private Label labelCOMSetting;
		private Button btnFWUpdate;
		private Button btnWaveScan;
		/// <summary>
		/// Replaced as a whole by each successful GetChannelEnabled read, and null before the first
		/// one. The trend dialog receives it by reference.
		/// </summary>
		private bool[] m_bEnabled;
		private ushort[] m_usMovingAvgSampleCount;
		private GroupBox gbxConfig;
		private Button btnSave;
		private Button btnLoad;
		/// <summary>
		/// Non-null only while the trend dialog is open. RefreshAIValues forwards readings to it
		/// during that time.
		/// </summary>
		private FormWaveScan frmWaveScan = null;
		/// <summary>
		/// The four burn-out delegates let the refresh and apply paths be switched between module
		/// variants in one place, the constructor.
		/// </summary>
		private Action RefreshBurnOutEnableAction;
		private Action<int> ApplyBurnOutEnableAction;
		private Button btnBurnOutEnableApply;
		private ComboBox cbxBurnOutEnable;
		private Action RefreshBurnOutReturnValueAction;
		private Action<int> ApplyBurnOutReturnValueAction;
		private Label lblBurnOutReturnValue;
		private Label lblBurnOutEnable;
		private TextBox txtAddrDec;
		/// <summary>
		/// Non-null only while the CJC dialog is open. RefreshAIValues then also reads CJC
		/// temperatures each tick.
		/// </summary>
		private FormCJCCalibrationMultiCh formCJCCalibrationMultiCh = null;
		private PictureBox pbxSamplingRateInfo;
		private PictureBox pbxMovingAvgSampleCnt;
		private TextBox txtSamplingRatePerCh;
		private Label label18;
		private ColumnHeader columnHeader4;
		private TextBox txtMovingAvgSampleCnt;
		private Label label8;
		private Button button1;
		/// <summary>
		/// Set by RefreshConfiguration. Calibration reads it to decide whether to build the
		/// enhanced item list.
		/// </summary>
		private ThermocoupleMode thmoMode;
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdam518));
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
			this.label6 = new System.Windows.Forms.Label();
			this.txtAddrDec = new System.Windows.Forms.TextBox();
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
			this.tabPageDataArea = new System.Windows.Forms.TabPage();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pbxMovingAvgSampleCnt = new System.Windows.Forms.PictureBox();
			this.txtMovingAvgSampleCnt = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.btnApplyRange = new System.Windows.Forms.Button();
			this.cbxChannel = new System.Windows.Forms.ComboBox();
			this.cbxInputRange = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.cbRangeFollowCH0 = new System.Windows.Forms.CheckBox();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPageChannel = new System.Windows.Forms.TabPage();
			this.btnWaveScan = new System.Windows.Forms.Button();
			this.cbEnableAll = new System.Windows.Forms.CheckBox();
			this.pbxSamplingRateInfo = new System.Windows.Forms.PictureBox();
			this.txtSamplingRatePerCh = new System.Windows.Forms.TextBox();
			this.listViewChannel = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.btnApplyCh = new System.Windows.Forms.Button();
			this.label18 = new System.Windows.Forms.Label();
			this.panelCalibration = new System.Windows.Forms.Panel();
			this.btnCjcCalib = new System.Windows.Forms.Button();
			this.btnSpanCalib = new System.Windows.Forms.Button();
			this.btnZeroCalib = new System.Windows.Forms.Button();
			this.tabPageAdvSetup = new System.Windows.Forms.TabPage();
			this.panelBurnout = new System.Windows.Forms.Panel();
			this.btnBurnOutEnableApply = new System.Windows.Forms.Button();
			this.btnBurnOutReturnValueApply = new System.Windows.Forms.Button();
			this.cbxBurnOutEnable = new System.Windows.Forms.ComboBox();
			this.lblBurnOutReturnValue = new System.Windows.Forms.Label();
			this.lblBurnOutEnable = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.cbxBurnOutReturnValue = new System.Windows.Forms.ComboBox();
			this.lblTitle = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.timer2 = new System.Windows.Forms.Timer(this.components);
			this.tabControlChannel.SuspendLayout();
			this.tabPageModule.SuspendLayout();
			this.gbxConfig.SuspendLayout();
			this.tabPageDataArea.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbxMovingAvgSampleCnt)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabPageChannel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbxSamplingRateInfo)).BeginInit();
			this.panelCalibration.SuspendLayout();
			this.tabPageAdvSetup.SuspendLayout();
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
			this.tabControlChannel.Size = new System.Drawing.Size(552, 426);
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
			this.tabPageModule.Controls.Add(this.label6);
			this.tabPageModule.Controls.Add(this.txtAddrDec);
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
			this.tabPageModule.Location = new System.Drawing.Point(4, 23);
			this.tabPageModule.Name = "tabPageModule";
			this.tabPageModule.Size = new System.Drawing.Size(544, 399);
			this.tabPageModule.TabIndex = 0;
			this.tabPageModule.Text = "Module setting";
			// 
			// gbxConfig
			// 
			this.gbxConfig.Controls.Add(this.btnSave);
			this.gbxConfig.Controls.Add(this.btnLoad);
			this.gbxConfig.Location = new System.Drawing.Point(382, 95);
			this.gbxConfig.Name = "gbxConfig";
			this.gbxConfig.Size = new System.Drawing.Size(146, 103);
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
			this.labelCOMSetting.Text = "Device Com Setting:";
			this.labelCOMSetting.Visible = false;
			// 
			// btnLocatModule
			// 
			this.btnLocatModule.Location = new System.Drawing.Point(400, 49);
			this.btnLocatModule.Name = "btnLocatModule";
			this.btnLocatModule.Size = new System.Drawing.Size(118, 27);
			this.btnLocatModule.TabIndex = 15;
			this.btnLocatModule.Text = "Locate Module";
			this.btnLocatModule.Visible = false;
			this.btnLocatModule.Click += new System.EventHandler(this.btnLocatModule_Click);
			// 
			// cbxIntegration
			// 
			this.cbxIntegration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxIntegration.Enabled = false;
			this.cbxIntegration.Location = new System.Drawing.Point(136, 143);
			this.cbxIntegration.Name = "cbxIntegration";
			this.cbxIntegration.Size = new System.Drawing.Size(168, 22);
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
			this.labelTemperature.Text = "Sampling Rate:";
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
			this.btnApplyModule.Location = new System.Drawing.Point(400, 16);
			this.btnApplyModule.Name = "btnApplyModule";
			this.btnApplyModule.Size = new System.Drawing.Size(118, 27);
			this.btnApplyModule.TabIndex = 14;
			this.btnApplyModule.Text = "Apply change";
			this.btnApplyModule.Click += new System.EventHandler(this.btnApplyModule_Click);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(184, 16);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(32, 24);
			this.label6.TabIndex = 11;
			this.label6.Text = "Hex";
			// 
			// txtAddrDec
			// 
			this.txtAddrDec.Location = new System.Drawing.Point(234, 16);
			this.txtAddrDec.Name = "txtAddrDec";
			this.txtAddrDec.ReadOnly = true;
			this.txtAddrDec.Size = new System.Drawing.Size(40, 20);
			this.txtAddrDec.TabIndex = 1;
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
			// tabPageDataArea
			// 
			this.tabPageDataArea.Controls.Add(this.panel1);
			this.tabPageDataArea.Controls.Add(this.tabControl1);
			this.tabPageDataArea.Controls.Add(this.panelCalibration);
			this.tabPageDataArea.Location = new System.Drawing.Point(4, 22);
			this.tabPageDataArea.Name = "tabPageDataArea";
			this.tabPageDataArea.Size = new System.Drawing.Size(544, 400);
			this.tabPageDataArea.TabIndex = 1;
			this.tabPageDataArea.Text = "Data area";
			this.tabPageDataArea.Visible = false;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.SkyBlue;
			this.panel1.Controls.Add(this.pbxMovingAvgSampleCnt);
			this.panel1.Controls.Add(this.txtMovingAvgSampleCnt);
			this.panel1.Controls.Add(this.button1);
			this.panel1.Controls.Add(this.btnApplyRange);
			this.panel1.Controls.Add(this.cbxChannel);
			this.panel1.Controls.Add(this.cbxInputRange);
			this.panel1.Controls.Add(this.label11);
			this.panel1.Controls.Add(this.label8);
			this.panel1.Controls.Add(this.label12);
			this.panel1.Controls.Add(this.cbRangeFollowCH0);
			this.panel1.Location = new System.Drawing.Point(8, 8);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(352, 128);
			this.panel1.TabIndex = 0;
			// 
			// pbxMovingAvgSampleCnt
			// 
			this.pbxMovingAvgSampleCnt.Image = global::Advantech.AdamForm.Properties.Resources.info;
			this.pbxMovingAvgSampleCnt.Location = new System.Drawing.Point(198, 72);
			this.pbxMovingAvgSampleCnt.Name = "pbxMovingAvgSampleCnt";
			this.pbxMovingAvgSampleCnt.Size = new System.Drawing.Size(22, 22);
			this.pbxMovingAvgSampleCnt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pbxMovingAvgSampleCnt.TabIndex = 29;
			this.pbxMovingAvgSampleCnt.TabStop = false;
			// 
			// txtMovingAvgSampleCnt
			// 
			this.txtMovingAvgSampleCnt.Location = new System.Drawing.Point(80, 75);
			this.txtMovingAvgSampleCnt.MaxLength = 2;
			this.txtMovingAvgSampleCnt.Name = "txtMovingAvgSampleCnt";
			this.txtMovingAvgSampleCnt.Size = new System.Drawing.Size(113, 20);
			this.txtMovingAvgSampleCnt.TabIndex = 22;
			this.txtMovingAvgSampleCnt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numUD_KeyPress);
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.SystemColors.Control;
			this.button1.Location = new System.Drawing.Point(252, 70);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(89, 27);
			this.button1.TabIndex = 20;
			this.button1.Text = "Apply";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(this.btnApplyMovingAvgTime);
			// 
			// btnApplyRange
			// 
			this.btnApplyRange.BackColor = System.Drawing.SystemColors.Control;
			this.btnApplyRange.Location = new System.Drawing.Point(252, 32);
			this.btnApplyRange.Name = "btnApplyRange";
			this.btnApplyRange.Size = new System.Drawing.Size(89, 27);
			this.btnApplyRange.TabIndex = 20;
			this.btnApplyRange.Text = "Apply";
			this.btnApplyRange.UseVisualStyleBackColor = false;
			this.btnApplyRange.Click += new System.EventHandler(this.btnApplyRange_Click);
			// 
			// cbxChannel
			// 
			this.cbxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxChannel.Location = new System.Drawing.Point(16, 34);
			this.cbxChannel.Name = "cbxChannel";
			this.cbxChannel.Size = new System.Drawing.Size(56, 22);
			this.cbxChannel.TabIndex = 18;
			this.cbxChannel.SelectedIndexChanged += new System.EventHandler(this.cbxChannel_SelectedIndexChanged);
			// 
			// cbxInputRange
			// 
			this.cbxInputRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxInputRange.Location = new System.Drawing.Point(80, 34);
			this.cbxInputRange.Name = "cbxInputRange";
			this.cbxInputRange.Size = new System.Drawing.Size(166, 22);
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
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(78, 60);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(170, 24);
			this.label8.TabIndex = 4;
			this.label8.Text = "Moving Average Sample Count:";
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(78, 16);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(104, 24);
			this.label12.TabIndex = 4;
			this.label12.Text = "Input range:";
			// 
			// cbRangeFollowCH0
			// 
			this.cbRangeFollowCH0.Location = new System.Drawing.Point(252, 102);
			this.cbRangeFollowCH0.Name = "cbRangeFollowCH0";
			this.cbRangeFollowCH0.Size = new System.Drawing.Size(95, 23);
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
			this.tabControl1.Size = new System.Drawing.Size(528, 252);
			this.tabControl1.TabIndex = 1;
			// 
			// tabPageChannel
			// 
			this.tabPageChannel.Controls.Add(this.btnWaveScan);
			this.tabPageChannel.Controls.Add(this.cbEnableAll);
			this.tabPageChannel.Controls.Add(this.pbxSamplingRateInfo);
			this.tabPageChannel.Controls.Add(this.txtSamplingRatePerCh);
			this.tabPageChannel.Controls.Add(this.listViewChannel);
			this.tabPageChannel.Controls.Add(this.btnApplyCh);
			this.tabPageChannel.Controls.Add(this.label18);
			this.tabPageChannel.Location = new System.Drawing.Point(4, 23);
			this.tabPageChannel.Name = "tabPageChannel";
			this.tabPageChannel.Size = new System.Drawing.Size(520, 225);
			this.tabPageChannel.TabIndex = 0;
			this.tabPageChannel.Text = "Channel setting";
			// 
			// btnWaveScan
			// 
			this.btnWaveScan.Location = new System.Drawing.Point(408, 134);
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
			this.cbEnableAll.Size = new System.Drawing.Size(104, 24);
			this.cbEnableAll.TabIndex = 25;
			this.cbEnableAll.Text = "Enable all";
			this.cbEnableAll.CheckedChanged += new System.EventHandler(this.cbEnableAll_CheckedChanged);
			// 
			// pbxSamplingRateInfo
			// 
			this.pbxSamplingRateInfo.Image = global::Advantech.AdamForm.Properties.Resources.info;
			this.pbxSamplingRateInfo.Location = new System.Drawing.Point(289, 201);
			this.pbxSamplingRateInfo.Name = "pbxSamplingRateInfo";
			this.pbxSamplingRateInfo.Size = new System.Drawing.Size(22, 23);
			this.pbxSamplingRateInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pbxSamplingRateInfo.TabIndex = 29;
			this.pbxSamplingRateInfo.TabStop = false;
			// 
			// txtSamplingRatePerCh
			// 
			this.txtSamplingRatePerCh.Location = new System.Drawing.Point(167, 202);
			this.txtSamplingRatePerCh.Name = "txtSamplingRatePerCh";
			this.txtSamplingRatePerCh.ReadOnly = true;
			this.txtSamplingRatePerCh.Size = new System.Drawing.Size(118, 20);
			this.txtSamplingRatePerCh.TabIndex = 28;
			// 
			// listViewChannel
			// 
			this.listViewChannel.CheckBoxes = true;
			this.listViewChannel.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
			this.listViewChannel.HideSelection = false;
			this.listViewChannel.Location = new System.Drawing.Point(16, 8);
			this.listViewChannel.Name = "listViewChannel";
			this.listViewChannel.Size = new System.Drawing.Size(384, 180);
			this.listViewChannel.TabIndex = 18;
			this.listViewChannel.UseCompatibleStateImageBehavior = false;
			this.listViewChannel.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Channel";
			this.columnHeader1.Width = 53;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Value";
			this.columnHeader2.Width = 94;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "IntputRange";
			this.columnHeader3.Width = 109;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Moving Avg Sample Cnt";
			this.columnHeader4.Width = 157;
			// 
			// btnApplyCh
			// 
			this.btnApplyCh.Location = new System.Drawing.Point(408, 26);
			this.btnApplyCh.Name = "btnApplyCh";
			this.btnApplyCh.Size = new System.Drawing.Size(104, 32);
			this.btnApplyCh.TabIndex = 24;
			this.btnApplyCh.Text = "Apply change";
			this.btnApplyCh.Click += new System.EventHandler(this.btnApplyCh_Click);
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(22, 208);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(139, 14);
			this.label18.TabIndex = 27;
			this.label18.Text = "Sampling Rate Per Channel:";
			// 
			// panelCalibration
			// 
			this.panelCalibration.BackColor = System.Drawing.Color.SkyBlue;
			this.panelCalibration.Controls.Add(this.btnCjcCalib);
			this.panelCalibration.Controls.Add(this.btnSpanCalib);
			this.panelCalibration.Controls.Add(this.btnZeroCalib);
			this.panelCalibration.Location = new System.Drawing.Point(368, 8);
			this.panelCalibration.Name = "panelCalibration";
			this.panelCalibration.Size = new System.Drawing.Size(168, 128);
			this.panelCalibration.TabIndex = 2;
			// 
			// btnCjcCalib
			// 
			this.btnCjcCalib.BackColor = System.Drawing.SystemColors.Control;
			this.btnCjcCalib.Location = new System.Drawing.Point(8, 65);
			this.btnCjcCalib.Name = "btnCjcCalib";
			this.btnCjcCalib.Size = new System.Drawing.Size(152, 29);
			this.btnCjcCalib.TabIndex = 23;
			this.btnCjcCalib.Text = "User Offset";
			this.btnCjcCalib.UseVisualStyleBackColor = false;
			this.btnCjcCalib.Click += new System.EventHandler(this.btnCjcCalib_Click);
			// 
			// btnSpanCalib
			// 
			this.btnSpanCalib.BackColor = System.Drawing.SystemColors.Control;
			this.btnSpanCalib.Enabled = false;
			this.btnSpanCalib.Location = new System.Drawing.Point(8, 34);
			this.btnSpanCalib.Name = "btnSpanCalib";
			this.btnSpanCalib.Size = new System.Drawing.Size(152, 29);
			this.btnSpanCalib.TabIndex = 22;
			this.btnSpanCalib.Text = "Span calibration";
			this.btnSpanCalib.UseVisualStyleBackColor = false;
			this.btnSpanCalib.Click += new System.EventHandler(this.btnSpanCalib_Click);
			// 
			// btnZeroCalib
			// 
			this.btnZeroCalib.BackColor = System.Drawing.SystemColors.Control;
			this.btnZeroCalib.Enabled = false;
			this.btnZeroCalib.Location = new System.Drawing.Point(8, 3);
			this.btnZeroCalib.Name = "btnZeroCalib";
			this.btnZeroCalib.Size = new System.Drawing.Size(152, 29);
			this.btnZeroCalib.TabIndex = 21;
			this.btnZeroCalib.Tag = "0";
			this.btnZeroCalib.Text = "Zero calibration";
			this.btnZeroCalib.UseVisualStyleBackColor = false;
			this.btnZeroCalib.Click += new System.EventHandler(this.btnZeroCalib_Click);
			// 
			// tabPageAdvSetup
			// 
			this.tabPageAdvSetup.Controls.Add(this.panelBurnout);
			this.tabPageAdvSetup.Location = new System.Drawing.Point(4, 22);
			this.tabPageAdvSetup.Name = "tabPageAdvSetup";
			this.tabPageAdvSetup.Size = new System.Drawing.Size(544, 400);
			this.tabPageAdvSetup.TabIndex = 2;
			this.tabPageAdvSetup.Text = "Advanced setup";
			// 
			// panelBurnout
			// 
			this.panelBurnout.BackColor = System.Drawing.Color.SkyBlue;
			this.panelBurnout.Controls.Add(this.btnBurnOutEnableApply);
			this.panelBurnout.Controls.Add(this.btnBurnOutReturnValueApply);
			this.panelBurnout.Controls.Add(this.cbxBurnOutEnable);
			this.panelBurnout.Controls.Add(this.lblBurnOutReturnValue);
			this.panelBurnout.Controls.Add(this.lblBurnOutEnable);
			this.panelBurnout.Controls.Add(this.label17);
			this.panelBurnout.Controls.Add(this.cbxBurnOutReturnValue);
			this.panelBurnout.Location = new System.Drawing.Point(8, 8);
			this.panelBurnout.Name = "panelBurnout";
			this.panelBurnout.Size = new System.Drawing.Size(317, 72);
			this.panelBurnout.TabIndex = 4;
			// 
			// btnBurnOutEnableApply
			// 
			this.btnBurnOutEnableApply.BackColor = System.Drawing.SystemColors.Control;
			this.btnBurnOutEnableApply.Location = new System.Drawing.Point(217, 17);
			this.btnBurnOutEnableApply.Name = "btnBurnOutEnableApply";
			this.btnBurnOutEnableApply.Size = new System.Drawing.Size(93, 24);
			this.btnBurnOutEnableApply.TabIndex = 30;
			this.btnBurnOutEnableApply.Text = "Apply";
			this.btnBurnOutEnableApply.UseVisualStyleBackColor = false;
			this.btnBurnOutEnableApply.Click += new System.EventHandler(this.btnBurnOutEnableApply_Click);
			// 
			// btnBurnOutReturnValueApply
			// 
			this.btnBurnOutReturnValueApply.BackColor = System.Drawing.SystemColors.Control;
			this.btnBurnOutReturnValueApply.Location = new System.Drawing.Point(217, 45);
			this.btnBurnOutReturnValueApply.Name = "btnBurnOutReturnValueApply";
			this.btnBurnOutReturnValueApply.Size = new System.Drawing.Size(93, 24);
			this.btnBurnOutReturnValueApply.TabIndex = 30;
			this.btnBurnOutReturnValueApply.Text = "Apply";
			this.btnBurnOutReturnValueApply.UseVisualStyleBackColor = false;
			this.btnBurnOutReturnValueApply.Click += new System.EventHandler(this.btnBurnOutReturnValueApply_Click);
			// 
			// cbxBurnOutEnable
			// 
			this.cbxBurnOutEnable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxBurnOutEnable.Items.AddRange(new object[] {
            "Disable",
            "Enable"});
			this.cbxBurnOutEnable.Location = new System.Drawing.Point(113, 19);
			this.cbxBurnOutEnable.Name = "cbxBurnOutEnable";
			this.cbxBurnOutEnable.Size = new System.Drawing.Size(98, 22);
			this.cbxBurnOutEnable.TabIndex = 29;
			// 
			// lblBurnOutReturnValue
			// 
			this.lblBurnOutReturnValue.Location = new System.Drawing.Point(9, 48);
			this.lblBurnOutReturnValue.Name = "lblBurnOutReturnValue";
			this.lblBurnOutReturnValue.Size = new System.Drawing.Size(77, 16);
			this.lblBurnOutReturnValue.TabIndex = 19;
			this.lblBurnOutReturnValue.Text = "Return Value:";
			// 
			// lblBurnOutEnable
			// 
			this.lblBurnOutEnable.Location = new System.Drawing.Point(9, 24);
			this.lblBurnOutEnable.Name = "lblBurnOutEnable";
			this.lblBurnOutEnable.Size = new System.Drawing.Size(60, 16);
			this.lblBurnOutEnable.TabIndex = 19;
			this.lblBurnOutEnable.Text = "Enable:";
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(8, 1);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(177, 24);
			this.label17.TabIndex = 19;
			this.label17.Text = "Burn-Out Detection Setting:";
			// 
			// cbxBurnOutReturnValue
			// 
			this.cbxBurnOutReturnValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxBurnOutReturnValue.Items.AddRange(new object[] {
            "Up Scale",
            "Down Scale"});
			this.cbxBurnOutReturnValue.Location = new System.Drawing.Point(113, 47);
			this.cbxBurnOutReturnValue.Name = "cbxBurnOutReturnValue";
			this.cbxBurnOutReturnValue.Size = new System.Drawing.Size(98, 22);
			this.cbxBurnOutReturnValue.TabIndex = 29;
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
			// FormAdam518
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(639, 529);
			this.Controls.Add(this.tabControlChannel);
			this.Controls.Add(this.lblTitle);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormAdam518";
			this.Text = "FormAdam518";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAdam518_Closing);
			this.Load += new System.EventHandler(this.FormAdam518_Load);
			this.tabControlChannel.ResumeLayout(false);
			this.tabPageModule.ResumeLayout(false);
			this.tabPageModule.PerformLayout();
			this.gbxConfig.ResumeLayout(false);
			this.tabPageDataArea.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbxMovingAvgSampleCnt)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabPageChannel.ResumeLayout(false);
			this.tabPageChannel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbxSamplingRateInfo)).EndInit();
			this.panelCalibration.ResumeLayout(false);
			this.tabPageAdvSetup.ResumeLayout(false);
			this.panelBurnout.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Form Events

		private void FormAdam518_Load(object sender, EventArgs e)
		{
			// RefreshConfiguration must run before RefreshChannelEnable. The sampling-rate display
			// reads m_adamConfig.Integration500, and m_adamConfig is null until GetModuleConfig
			// succeeds.
			RefreshConfiguration();

			for (int iCh = 0; iCh < m_iChTotal; iCh++)
			{
				// Ranges are read from the last channel down to channel 0. Each read caches the
				// code in m_byRange, which value formatting, calibration, trend and save all use.
				RefreshChannelRange(m_iChTotal - iCh - 1, false);
			}

			// Refresh ui
			RefreshChannelEnable();
			// Moving-average counts for all channels come back in one request, unlike ranges,
			// which are read one channel at a time.
			RefreshMovingAvgSampleCount();

			m_iFailCount = 0;
			m_iScanCount = 0;
			// Only the interval is set here. Polling starts when the Data area tab is selected.
			timer1.Interval = m_iInterval;

			// Add for specifying whether or not calibrate supported
			EnableCalibration(ClassBasicFcn.GetEnableCalibrationKey());
			Cursor.Current = Cursors.Default;

			// The Advanced setup combos are filled once here and read again each time that tab is
			// selected.
			RefreshBurnOutEnableAction();
			RefreshBurnOutReturnValueAction();
		}

		/// <summary>
		/// Dialogs opened from this form are modal and finish before the form can close, so only
		/// timer1 has to be stopped.
		/// </summary>
		private void FormAdam518_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Polling stops before the form closes, so no tick runs against a closing form.
			timer1.Enabled = false;
		}

		#endregion Form Events

		/// <summary>
		/// Every device read here is independent. A failed read appends a message to status item 2
		/// and leaves its controls unchanged, so one failure does not block the others. The status
		/// text builds up until a tab change clears it.
		/// </summary>
		private void RefreshConfiguration()
		{
			// Fields are editable only when the module was reached at address 0 or the type is not
			// Non.
			if ((m_iAddr == 0) || (m_Adam500Type != Adam500Type.Non))
			{
				cbxBaud.Enabled = true;
				chkboxChecksum.Enabled = true;
				cbxIntegration.Enabled = true;
				cbxProtocol.Enabled = true;
				if (true == cbxDataformat.Visible)
				{
					cbxDataformat.Enabled = true;
				}
				cbxThmoMode.Enabled = true;
				if (true == cbxCOMSetting.Visible)
				{
					cbxCOMSetting.Enabled = true;
				}

				// The F/W Update button is enabled only under the same address or type condition.
				// Its designer default is disabled.
				btnFWUpdate.Enabled = true;
			}

			string sFW;
			float fTimeout;
			int iIndex;

			if (true == cbxCOMSetting.Visible)
			{
				// The serial setting is read only when its combo is visible. The constructor makes
				// it visible for this module.
				if (adamCom.Configuration(m_iAddr).GetModuleCOMConfig(out AdamCOMConfig config) == true)
				{
					// Two stop bits are checked first, so they win over parity. This matches item
					// 3 of cbxCOMSetting, which is the only two-stop entry.
					if (config.Stopbits == Stopbits.Two)
					{
						cbxCOMSetting.SelectedIndex = 3;
					}
					else if (config.Parity == Parity.Odd)
					{
						cbxCOMSetting.SelectedIndex = 2;
					}
					else if (config.Parity == Parity.Even)
					{
						cbxCOMSetting.SelectedIndex = 1;
					}
					else
					{
						cbxCOMSetting.SelectedIndex = 0;
					}
				}
				else
				{
					m_statusBarMain.Items[2].Text += "GetModuleCOMConfig() failed;";
				}
			}

			// On success the out parameter replaces m_adamConfig, so ApplyModule always edits the
			// most recently read configuration.
			if (adamCom.Configuration(m_iAddr).GetModuleConfig(out m_adamConfig) == true)
			{
				btnApplyModule.Enabled = true;
				// Refrsh address
				if (m_iAddr == 0)
				{
					// A leading "*" marks a module opened through address 0.
					txtAddrHex.Text = "*" + m_adamConfig.Address.ToString("X02");
				}
				else
				{
					txtAddrHex.Text = m_adamConfig.Address.ToString("X02");
				}
				// "D02" pads to two digits, for example 5 becomes "05". ApplyModule converts this
				// text back with Convert.ToByte.
				txtAddrDec.Text = m_adamConfig.Address.ToString("D02");

				// Refresh baudrate
				iIndex = Configuration.GetBaudrateIndex(m_adamConfig.Baudrate);
				cbxBaud.SelectedIndex = iIndex;

				// Refresh Checksum
				if (m_adamConfig.Checksum == Adam_Checksum.Enable)
				{
					chkboxChecksum.Checked = true;
				}
				else
				{
					chkboxChecksum.Checked = false;
				}

				// Refresh integration
				iIndex = AnalogInput.GetIntegrationIndex(AdamType.Adam500, (byte)m_adamConfig.Integration500);
				cbxIntegration.SelectedIndex = iIndex;

				// Refresh protocol
				try
				{
					// The protocol enum value is used directly as the combo index: ASCII is 0 and
					// Modbus is 1, in the order added in the constructor.
					cbxProtocol.SelectedIndex = (int)(m_adamConfig.Protocol);
				}
				catch
				{
					m_statusBarMain.Items[2].Text += "m_adamConfig.Protocol() failed;";
				}

				if (true == cbxDataformat.Visible)
				{
					// Format is looked up against this module type's data-format table, the same
					// table the constructor used to fill the combo.
					iIndex = AnalogInput.GetDataFormatIndex(m_Adam500Type, (byte)m_adamConfig.Format);
					cbxDataformat.SelectedIndex = iIndex;
				}

				if (adamCom.Configuration(m_iAddr).GetThermocoupleMode(out int thmoModeValue) == true)
				{
					// The combo index and ThermocoupleMode share values: 0 is Normal and 1 is
					// Enhanced. Error is set only when the read fails.
					cbxThmoMode.SelectedIndex = thmoModeValue;
					thmoMode = (ThermocoupleMode)thmoModeValue;
				}
				else
				{
					m_statusBarMain.Items[2].Text += "GetThermocoupleMode() failed;";
					thmoMode = ThermocoupleMode.Error;
				}
			}
			else
			{
				// Apply is disabled here because ApplyModule would otherwise write back a
				// configuration that was not read from this module.
				btnApplyModule.Enabled = false;
				m_statusBarMain.Items[2].Text += "GetModuleConfig() failed;";
			}

			// Refresh FW version
			if (adamCom.Configuration(m_iAddr).GetFirmwareVer(out sFW) == true)
			{
				// With an empty char array, TrimStart removes leading white space only.
				sFW = sFW.TrimStart(new char[0]);
				txtVersion.Text = sFW;
			}
			else
			{
				m_statusBarMain.Items[2].Text += "GetFirmwareVer() failed;";
			}

			// Refresh communication watchdog timeout
			if (adamCom.Configuration(m_iAddr).GetWDTTimeout(out fTimeout) == true)
			{
				txtCommWDT.Text = fTimeout.ToString();
			}
			else
			{
				m_statusBarMain.Items[2].Text += "GetWDTTimeout() failed;";
			}
		}

		/// <summary>
		/// The list row is always updated. i_bRefresh also moves cbxInputRange to the read range,
		/// which callers use only for the channel shown in cbxChannel. On failure the old cached
		/// code stays in m_byRange.
		/// </summary>
		private void RefreshChannelRange(int i_iChannel, bool i_bRefresh)
		{
			if (adamCom.AnalogInput(m_iAddr).GetInputRangeEx(i_iChannel, out byte byRange) == true)
			{
				// The range code is cached before display, even when the combo is not updated.
				m_byRange[i_iChannel] = byRange;
				string sRange = AnalogInput.GetRangeName(m_Adam500Type, byRange);

				if (true == i_bRefresh)
				{
					cbxInputRange.SelectedIndex = AnalogInput.GetRangeIndex(m_Adam500Type, byRange);
				}

				listViewChannel.Items[i_iChannel].SubItems[(int)LvColdx.Range].Text = sRange;
			}
			else
			{
				m_statusBarMain.Items[2].Text += "GetRangeCode() failed;";
			}
		}

		/// <summary>
		/// This reads one channel's count. i_bRefresh also puts the value into the edit box, and
		/// the list row and the cache are always updated on success.
		/// </summary>
		private void RefreshMovingAvgTime(int i_iChannel, bool i_bRefresh)
		{
			if (adamCom.AnalogInput(m_iAddr).GetMovingAverageSampleCount(i_iChannel, out ushort usMovingAvgSampleCnt) == true)
			{
				if (true == i_bRefresh)
				{
					txtMovingAvgSampleCnt.Text = usMovingAvgSampleCnt.ToString();
				}

				listViewChannel.Items[i_iChannel].SubItems[(int)LvColdx.MovingAvgTime].Text = usMovingAvgSampleCnt.ToString();
				// Only the selected channel's cached count is updated here.
				m_usMovingAvgSampleCount[i_iChannel] = usMovingAvgSampleCnt;
			}
			else
			{
				m_statusBarMain.Items[2].Text += "GetMovingAverageSampleCount() failed;";
			}
		}

		/// <summary>
		/// The read method depends on the cached data format: Hex returns raw integers, and the
		/// other formats return floats plus a per-channel status. The method returns true only when
		/// the read succeeded, and timer1_Tick counts that as a scan. It needs m_adamConfig and
		/// m_bEnabled to be non-null.
		/// </summary>
		private bool RefreshAIValues()
		{
			if (m_adamConfig.Format == Adam4000_DataFormat.Hex) // Hex format
			{
				if (true == adamCom.AnalogInput(m_iAddr).GetValues(m_iChTotal, out int[] i_iValues))
				{
					if ((null != frmWaveScan) || (null != formCJCCalibrationMultiCh))
					{
						// The open dialogs take doubles, so the integer readings are copied across
						// unchanged.
						double[] dValues = new double[i_iValues.Length];
						int iCh = 0;
						for (; iCh < i_iValues.Length; iCh++)
						{
							dValues[iCh] = i_iValues[iCh];
						}

						if (null != frmWaveScan)
						{
							frmWaveScan.RefreshWaveScanGraph(dValues);
						}
						if (null != formCJCCalibrationMultiCh)
						{
							formCJCCalibrationMultiCh.RefreshMeasuredValue(dValues);
							// This adds a second device request to each tick, and only while the
							// CJC dialog is open.
							RefreshCjcTemperature();
						}
					}

					// The list shows only enabled channels. Disabled rows are reset to the
					// placeholder on every tick.
					for (int iCh = 0; iCh < m_iChTotal; iCh++)
					{
						if (m_bEnabled[iCh])
						{
							// Hex readings are shown as four hex digits. For example, 255 becomes
							// "0x00FF".
							listViewChannel.Items[iCh].SubItems[(int)LvColdx.Value].Text = "0x" + i_iValues[iCh].ToString("X04");
						}
						else
						{
							listViewChannel.Items[iCh].SubItems[(int)LvColdx.Value].Text = "*****";
						}
					}

					return true;
				}
				else
				{
					m_statusBarMain.Items[2].Text += "GetValues() failed;";
				}
			}
			else
			{
				if (adamCom.AnalogInput(m_iAddr).GetValues(m_iChTotal, out float[] i_fValues, out Adam4000_ChannelStatus[] i_status) == true)
				{
					if ((null != frmWaveScan) || (null != formCJCCalibrationMultiCh))
					{
						double[] dValues = new double[i_fValues.Length];
						int iCh = 0;
						for (; iCh < i_fValues.Length; iCh++)
						{
							// An UnderRange reading is sent to the trend and calibration views as
							// the range's high limit instead of the raw value.
							if (i_status[iCh] == Adam4000_ChannelStatus.UnderRange)
							{
								// The low limit from GetRangeHighLow is not used. For example, if
								// a range's high limit is 1.0, an UnderRange channel is plotted at
								// 1.0.
								AnalogInput.GetRangeHighLow(m_Adam500Type, m_byRange[iCh], out float fHigh, out float fLow);
								dValues[iCh] = fHigh;
							}
							else
							{
								dValues[iCh] = i_fValues[iCh];
							}
						}

						if (null != frmWaveScan)
						{
							frmWaveScan.RefreshWaveScanGraph(dValues);
						}

						if (null != formCJCCalibrationMultiCh)
						{
							formCJCCalibrationMultiCh.RefreshMeasuredValue(dValues);
							RefreshCjcTemperature();
						}
					}

					// sValue is shared across channels. RefreshValue assigns it only for a
					// non-Normal status or for the Engineering and Percent formats, and in any
					// other case the text from the previous channel stays.
					string sValue = "";
					for (int iCh = 0; iCh < m_iChTotal; iCh++)
					{
						if (m_bEnabled[iCh])
						{
							RefreshValue(ref sValue, i_status[iCh], i_fValues[iCh], m_byRange[iCh]);
							listViewChannel.Items[iCh].SubItems[(int)LvColdx.Value].Text = sValue;
						}
						else
						{
							listViewChannel.Items[iCh].SubItems[(int)LvColdx.Value].Text = "*****";
						}
					}
					return true;
				}
				else
				{
					m_statusBarMain.Items[2].Text += "GetValues() failed;";
				}
			}

			return false;
		}

		private void RefreshCjcTemperature()
		{
			// This is called only while formCJCCalibrationMultiCh is non-null, so the dereference
			// inside depends on RefreshAIValues checking first.
			if (adamCom.AnalogInput(m_iAddr).GetCJCValue(out float[] fValues))
			{
				formCJCCalibrationMultiCh.RefreshCjcTemperature(fValues);
			}
			else
			{
				m_statusBarMain.Items[2].Text += "GetCJCValue() failed;";
			}
		}

		/// <summary>
		/// Normal readings are formatted by data format: Engineering uses the range's own float
		/// format and unit, and Percent uses two decimals, so 5.5 becomes "5.50 %". Any other
		/// status is shown by its enum name, for example "UnderRange".
		/// </summary>
		private void RefreshValue(ref string i_txtCh, Adam4000_ChannelStatus i_status, float i_fValue, byte i_byRange)
		{
			if (i_status == Adam4000_ChannelStatus.Normal)
			{
				if (m_adamConfig.Format == Adam4000_DataFormat.Engineering)
				{
					i_txtCh = i_fValue.ToString(AnalogInput.GetFloatFormat(m_Adam500Type, i_byRange)) + " "
						+ AnalogInput.GetUnitName(m_Adam500Type, i_byRange);
				}
				else if (m_adamConfig.Format == Adam4000_DataFormat.Percent)
				{
					i_txtCh = i_fValue.ToString("#0.00") + " %";
				}
			}
			else
			{
				i_txtCh = i_status.ToString();
			}
		}

		private bool RefreshChannelEnable()
		{
			// The out argument replaces m_bEnabled, so arrays handed out earlier, such as the
			// trend dialog's reference, are not updated by later reads.
			if (adamCom.AnalogInput(m_iAddr).GetChannelEnabled(m_iChTotal, out m_bEnabled))
			{
				for (int iCh = 0; iCh < m_iChTotal; iCh++)
				{
					// Setting Checked here only mirrors the module. Nothing is written until Apply
					// change is pressed.
					listViewChannel.Items[iCh].Checked = m_bEnabled[iCh];
					if (!m_bEnabled[iCh])
					{
						listViewChannel.Items[iCh].SubItems[(int)LvColdx.Value].Text = "*****";
					}
				}
				// The sampling rate is recomputed from the newly read mask. This dereferences
				// m_adamConfig, so it depends on RefreshConfiguration having succeeded.
				RefreshSamplingRate(m_bEnabled);
				return true;
			}
			else
			{
				m_statusBarMain.Items[2].Text += "GetChannelEnabled() failed;";
			}
			return false;
		}

		/// <summary>
		/// The parameter hides the field of the same name. Callers pass the field itself.
		/// </summary>
		private void RefreshSamplingRate(bool[] m_bEnabled)
		{
			// Channels are grouped by column, with channel = row * 8 + group. With 24 channels
			// that gives 3 rows, so group 0 is (0, 8, 16) and group 7 is (7, 15, 23). This value
			// is not used here; GetEnabledChannelGroupCount recomputes it.
			int groupCount = m_iChTotal / 8;
			double maxSampleRatePerGroup = 100;
			double totalSamplingRate = 0;

			if (this.m_adamConfig.Integration500 == Adam500_Integration.Filter60Hz)
			{
				maxSampleRatePerGroup = 10;
			}
			else if (this.m_adamConfig.Integration500 == Adam500_Integration.Filter50Hz)
			{
				maxSampleRatePerGroup = 6.25;
			}

			// The total rate comes from the integration filter: 10 for Filter60Hz, 6.25 for
			// Filter50Hz, and 100 for anything else. It is shared by the groups with at least one
			// enabled channel.
			totalSamplingRate = maxSampleRatePerGroup;
			int enabledGroupCount = GetEnabledChannelGroupCount(m_bEnabled);
			double samplingRatePerCh = 0;
			if (enabledGroupCount != 0)
			{
				// The displayed figure is the total divided by the enabled group count. For
				// example, 2 groups at 100 give 100 / 2 = 50. With no channel enabled the count
				// is 0, the division is skipped, and "0 Hz" is shown.
				samplingRatePerCh = totalSamplingRate / enabledGroupCount;
			}

			// "0.###" keeps up to three decimals. For example, 6.25 / 3 gives "2.083 Hz" and 10 /
			// 8 gives "1.25 Hz".
			this.txtSamplingRatePerCh.Text = samplingRatePerCh.ToString("0.###") + " Hz";
		}

		/// <summary>
		/// Counts the 8 column groups that have at least one enabled channel, so the result is
		/// 0..8. m_bEnabled must hold at least m_iChTotal entries, or the row * 8 + col index runs
		/// past its end.
		/// </summary>
		private int GetEnabledChannelGroupCount(bool[] m_bEnabled)
		{
			// Integer division gives the number of rows. With 24 channels this is 3. With fewer
			// than 8 channels it is 0, so no group counts as enabled and the result is 0.
			int groupCount = m_iChTotal / 8;
			int enabledGroup = 0;

			for (int col = 0; col < 8; col++)
			{
				bool isGroupEnabled = false;

				for (int row = 0; row < groupCount; row++)
				{
					// For column 2 with 3 rows this checks indices 2, 10 and 18, stopping at the
					// first enabled one.
					if (m_bEnabled[row * 8 + col])
					{
						isGroupEnabled = true;
						break;
					}
				}

				if (isGroupEnabled)
				{
					enabledGroup += 1;
				}
			}

			return enabledGroup;
		}

		private void tabControlChannel_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Every tab change stops polling first. Only the Data area branch turns it back on.
			timer1.Enabled = false;

			// Clearing item 2 here is the only place the accumulated failure messages are reset.
			m_statusBarMain.Items[1].BackColor = Color.White;
			m_statusBarMain.Items[1].Text = "";
			m_statusBarMain.Items[2].Text = "";

			if (0 == tabControlChannel.SelectedIndex)	// tabPageModule
			{
				// Each return to the Module tab re-reads the full configuration, so unapplied
				// edits in its controls are lost.
				RefreshConfiguration();
			}
			else if (1 == tabControlChannel.SelectedIndex)	// tabPageDataArea
			{
				// On the first visit no channel is selected yet, so all ranges and counts are
				// read. Setting SelectedIndex to 0 then fires cbxChannel_SelectedIndexChanged,
				// which reads channel 0 again.
				if (cbxChannel.SelectedIndex >= 0)
				{
					RefreshChannelRange(cbxChannel.SelectedIndex, true);
					RefreshMovingAvgTime(cbxChannel.SelectedIndex, true);
				}
				else
				{
					for (int iCh = 0; iCh < m_iChTotal; iCh++)
					{
						RefreshChannelRange(m_iChTotal - iCh - 1, false);
					}

					RefreshMovingAvgSampleCount();
					cbxChannel.SelectedIndex = 0;
				}

				// Enables are read on every visit so that the checkboxes and the sampling rate
				// match the module before polling resumes.
				RefreshChannelEnable();

				// Only the failure count is reset. m_iScanCount keeps counting from earlier
				// visits.
				m_iFailCount = 0;
				timer1.Enabled = true;
			}
			else if (2 == tabControlChannel.SelectedIndex) //tabPageAdvSetup
			{
				// Burn-out settings are read through the delegates bound in the constructor, so
				// this tab follows whichever variant is bound.
				RefreshBurnOutEnableAction();
				RefreshBurnOutReturnValueAction();
			}
		}

		/// <summary>
		/// Used by txtCommWDT, whose MaxLength of 5 fits values such as "999.9".
		/// </summary>
		private void txt_KeyPress(object sender, KeyPressEventArgs e)
		{

			// first digit check, for string like ".123".
			if ((e.KeyChar >= '0') && (e.KeyChar <= '9'))
			{
				// Digits, '.' and ',' pass through; the decimal string is parsed later by
				// ConvertUSSingle.
				e.Handled = false;
			}
			else if ((e.KeyChar == '.') || (e.KeyChar == ','))
			{
				e.Handled = false;
			}
			else if (e.KeyChar == 0x08) //Accecpt the BackSpace key for edit
			{
				e.Handled = false;
			}
			else
			{
				// Any other key except backspace is dropped before it reaches the text box.
				e.Handled = true;
			}
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			// The timer is only re-enabled from the Data area tab. This check keeps a tick that is
			// still queued from polling on another tab.
			if (1 == tabControlChannel.SelectedIndex)
			{
				m_statusBarMain.Items[1].ForeColor = Color.Black;
				m_statusBarMain.Items[1].Text = "Polling (Interval=" + timer1.Interval.ToString() + "ms): ";

				// A false result means the read itself failed. The values shown in the list stay
				// as they were on that tick.
				if (RefreshAIValues() == true)
				{
					m_iScanCount++;
					m_iFailCount = 0;
					m_statusBarMain.Items[1].BackColor = Color.Lime;
					m_statusBarMain.Items[1].Text += m_iScanCount.ToString() + " times...";
				}
				else
				{
					m_iFailCount++;
					m_statusBarMain.Items[1].BackColor = Color.Yellow;
					m_statusBarMain.Items[1].Text += m_iFailCount.ToString() + " failures...";
				}

				// Polling stops after six consecutive failures. Any successful read resets the
				// counter to 0.
				if (m_iFailCount > 5)// allow connection worse
				{
					timer1.Enabled = false;
					m_statusBarMain.Items[1].BackColor = Color.Red;
					m_statusBarMain.Items[1].ForeColor = Color.White;
					m_statusBarMain.Items[1].Text += " polling suspended!!";
					MessageBox.Show("Failed more than 5 times! Please check the physical connection!", "Error",
									MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				}

				// This also runs on every tick while m_iScanCount is still 0, for example when
				// every poll so far has failed.
				if ((m_iScanCount % 50) == 0)
				{
					// Running a collection every 50 successful scans bounds the garbage from the
					// arrays and strings built on each tick.
					GC.Collect();
				}
			}
		}

		/// <summary>
		/// The button passes the current control indices, and XML load calls the same ApplyModule
		/// with saved indices instead.
		/// </summary>
		private void btnApplyModule_Click(object sender, EventArgs e)
		{
			ApplyModule(cbxIntegration.SelectedIndex, cbxBaud.SelectedIndex, chkboxChecksum.Checked, txtCommWDT.Text, cbxProtocol.SelectedIndex,
				cbxDataformat.SelectedIndex, cbxCOMSetting.SelectedIndex, cbxThmoMode.SelectedIndex);
		}

		/// <summary>
		/// The steps run in a fixed order: parse the WDT text, write the serial setting, fill
		/// m_adamConfig from the indices, write the thermocouple mode, write the module
		/// configuration, wait, write the WDT, and then re-read everything. Each index is converted
		/// through the same table that filled its combo.
		/// </summary>
		private void ApplyModule(int idxIntegration, int idxBaud, bool bChecksum, string strCommWDT, int idxProtocol, int idxDataformat,
			int idxCOMSetting, int idxThmoMode)
		{
			float fTimeout;
			try
			{
				fTimeout = Advantech.IOUserCtl.ClassBasicFcn.ConvertUSSingle(strCommWDT);
			}
			catch
			{
				MessageBox.Show("Comm. WDT is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return;
			}
			// An empty string is rejected even if ConvertUSSingle did not throw on it.
			if (strCommWDT.Length == 0)
			{
				MessageBox.Show("Comm. WDT is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return;
			}

			// The serial settings are written before the module configuration. A failure here
			// returns before anything else is changed.
			if ((m_iAddr == 0) || (m_Adam500Type != Adam500Type.Non))
			{
				if (true == cbxCOMSetting.Visible)
				{
					// An idxCOMSetting outside 0..3 matches none of the branches below, so
					// comConfig is sent as constructed.
					AdamCOMConfig comConfig = new AdamCOMConfig();
					if (idxCOMSetting == 0)
					{
						comConfig.Parity = Parity.None;
						comConfig.Databits = Databits.Eight;
						comConfig.Stopbits = Stopbits.One;
					}
					else if (idxCOMSetting == 1)
					{
						comConfig.Parity = Parity.Even;
						comConfig.Databits = Databits.Eight;
						comConfig.Stopbits = Stopbits.One;
					}
					else if (idxCOMSetting == 2)
					{
						comConfig.Parity = Parity.Odd;
						comConfig.Databits = Databits.Eight;
						comConfig.Stopbits = Stopbits.One;
					}
					else if (idxCOMSetting == 3)
					{
						comConfig.Parity = Parity.None;
						comConfig.Databits = Databits.Eight;
						comConfig.Stopbits = Stopbits.Two;
					}

					if (adamCom.Configuration(m_iAddr).SetModuleCOMConfig(comConfig) == false)
					{
						MessageBox.Show("Change configuration failed!(SetModuleCOMConfig)", "Error",
							MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
						return;
					}
				}
			}

			// The address comes from the read-only decimal box, so it is normally the address read
			// back by RefreshConfiguration.
			m_adamConfig.Address = Convert.ToByte(txtAddrDec.Text);
			// The selected baud index is converted back to a code through the same table the
			// constructor used to fill cbxBaud.
			m_adamConfig.Baudrate = Configuration.GetBaudrateCode(idxBaud);
			if (true == bChecksum)
			{
				m_adamConfig.Checksum = Adam_Checksum.Enable;
			}
			else
			{
				m_adamConfig.Checksum = Adam_Checksum.Disable;
			}
			Adam500_Integration i_integration = (Adam500_Integration)AnalogInput.GetIntegrationCode(AdamType.Adam500, idxIntegration);
			// The integration code is looked up in the Adam500 table, matching what the combo was
			// filled from.
			m_adamConfig.Integration500 = (Adam500_Integration)AnalogInput.GetIntegrationCode(AdamType.Adam500, idxIntegration);

			// A failed thermocouple-mode write is only logged, and the rest of the configuration
			// is still applied.
			if (adamCom.Configuration(m_iAddr).SetThermocoupleMode(idxThmoMode) == false)
			{
				m_statusBarMain.Items[2].Text += "SetThermocoupleMode() failed;";
			}

			// The index is cast straight to the protocol enum, so 0 gives ASCII and 1 gives
			// Modbus, in the order the constructor added them.
			m_adamConfig.Protocol = (Adam_Protocol)(byte)idxProtocol;
			m_adamConfig.Format = (Adam4000_DataFormat)AnalogInput.GetDataFormatCode(m_Adam500Type, idxDataformat);

			string module;
			int addr;
			if (adamCom.Configuration(m_iAddr).SetModuleConfig(m_adamConfig) == true)
			{
				// The tree node is retagged and renamed only when the module was reached by a
				// non-zero address and that address changed. Later calls then use the new address.
				if ((m_iAddr != 0) && (m_iAddr != Convert.ToInt32(txtAddrDec.Text)))
				{
					module = "518";
					m_ComTree.BeginUpdate();
					// The selected tree node is taken to be this module's node.
					TreeNode tn = m_ComTree.SelectedNode;
					addr = Convert.ToInt32(txtAddrDec.Text);
					tn.Tag = addr;
					// The node text is "518" plus the new address in hex. For example, address 18
					// gives "518(12)".
					tn.Text = module + "(" + addr.ToString("X02") + ")";
					m_ComTree.EndUpdate();
					m_ComTree.Refresh();

					// m_iAddr changes only after the tree is updated. The WDT write and
					// RefreshConfiguration below already use the new address.
					m_iAddr = Convert.ToInt32(txtAddrDec.Text);
				}

				// The watchdog timeout is written only after the module configuration succeeded
				// and the 4000 wait dialog has closed.
				wait = new FormWait(4000);
				wait.ShowDialog();
				wait.Dispose();
				wait = null;

				// The string was already parsed at the top without error, so this parse repeats
				// that result.
				fTimeout = Advantech.IOUserCtl.ClassBasicFcn.ConvertUSSingle(strCommWDT);
				if (adamCom.Configuration(m_iAddr).SetWDTTimeout(fTimeout) == true)
				{
					MessageBox.Show(
						"Change configuration done!\r\n\r\nPlease note that any changes to Baudrate, Checksum, Protocol, or Device Com Setting will take effect only after a power cycle.",
						"Information");
				}
				else
				{
					MessageBox.Show("Change Comm. WDT failed!", "Error",
						MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				}
				// The controls are re-read from the module so they show what it accepted.
				RefreshConfiguration();
			}
			else
			{
				MessageBox.Show("Change configuration failed!", "Error",
					MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
		}

		private void btnZeroCalib_Click(object sender, EventArgs e)
		{
			string moduleAdvantechPID = "";
			// Zero and span calibration differ only in this CaliType and in the dialog caption.
			FormAICalibrationMultiAdc.CaliType type = FormAICalibrationMultiAdc.CaliType.Zero;
			// Polling is stopped while the modal calibration dialog runs and restarted when it
			// closes.
			timer1.Enabled = false;
			// For any other module type the caption string stays empty.
			if (m_Adam500Type == Adam500Type.Adam518)
			{
				moduleAdvantechPID = "ADAM-518 zero calibration";
			}

			// Only Enhanced mode changes the calibration item list. Error and Normal both build
			// the normal list.
			bool isEnhancedThermocoupleMode = thmoMode == ThermocoupleMode.Enhanced;
			// The item list comes from the cached range codes, so it reflects ranges as last read
			// and not any unapplied combo selection.
			List<CalibrationItem> caliItemList = FormAICalibrationMultiAdc.BuildCalibItemList(m_byRange, m_Adam500Type, type, isEnhancedThermocoupleMode);
			FormAICalibrationMultiAdc formAdc = new FormAICalibrationMultiAdc(ref adamCom, type, m_iAddr, moduleAdvantechPID, caliItemList);
			formAdc.ShowDialog();
			formAdc.Dispose();
			// Polling is turned back on whichever tab is shown. timer1_Tick does nothing unless
			// the Data area tab is selected.
			timer1.Enabled = true;
		}

		private void btnSpanCalib_Click(object sender, EventArgs e)
		{
			string moduleAdvantechPID = "";
			FormAICalibrationMultiAdc.CaliType type = FormAICalibrationMultiAdc.CaliType.Span;
			timer1.Enabled = false;

			if (m_Adam500Type == Adam500Type.Adam518)
			{
				moduleAdvantechPID = "ADAM-518 span calibration";
			}

			bool isEnhancedThermocoupleMode = thmoMode == ThermocoupleMode.Enhanced;
			List<CalibrationItem> caliItemList = FormAICalibrationMultiAdc.BuildCalibItemList(m_byRange, m_Adam500Type, type, isEnhancedThermocoupleMode);
			FormAICalibrationMultiAdc formAdc = new FormAICalibrationMultiAdc(ref adamCom, type, m_iAddr, moduleAdvantechPID, caliItemList);
			formAdc.ShowDialog();
			formAdc.Dispose();
			timer1.Enabled = true;
		}

		private void btnCjcCalib_Click(object sender, EventArgs e)
		{
			timer1.Enabled = false;

			// While this field is non-null, RefreshAIValues sends measured values and CJC
			// temperatures to the dialog on every poll.
			if (this.formCJCCalibrationMultiCh != null)
			{
				// This drops any reference left from an earlier dialog before a new one is
				// created.
				formCJCCalibrationMultiCh = null;
			}

			ThermocoupleHelper.ThermocoupleType[] thermocoupleTypes = new ThermocoupleHelper.ThermocoupleType[this.m_iChTotal];
			for (int iCh = 0; iCh < this.m_iChTotal; iCh++)
			{
				// Each channel's thermocouple type comes from its cached range code, so a range
				// changed on the module but not yet re-read is not reflected here.
				thermocoupleTypes[iCh] = ThermocoupleHelper.GetThermoCoupleTypeByRangeCode(m_Adam500Type, m_byRange[iCh]);
			}

			// The dialog is given timer1 itself, along with the thermocouple type derived from
			// each channel's cached range code.
			formCJCCalibrationMultiCh = new FormCJCCalibrationMultiCh(
				adamCom, m_iAddr, timer1, m_iChTotal, m_dataFormat, thermocoupleTypes);

			// timer1 is disabled when the dialog opens. Measured values and CJC temperatures reach
			// the dialog only through ticks of that timer.
			formCJCCalibrationMultiCh.ShowDialog();
			formCJCCalibrationMultiCh.Dispose();
			// Setting the field to null stops RefreshAIValues from forwarding values to the
			// disposed dialog.
			formCJCCalibrationMultiCh = null;

			timer1.Enabled = true;
		}

		/// <summary>
		/// The mask length is whatever the caller passes. The button uses m_iChTotal, and XML load
		/// uses the file's column count.
		/// </summary>
		private void ApplyCh(bool[] bEnable)
		{
			if (adamCom.AnalogInput(m_iAddr).SetChannelEnabled(bEnable))
			{
				MessageBox.Show("Set channels done!", "Information");
				// After a successful mask write, enables, sampling rate and moving-average counts
				// are all read back.
				RefreshChannelEnable();
				RefreshMovingAvgSampleCount();
				// This needs a selected channel; cbxChannel.SelectedIndex must not be -1 here.
				RefreshMovingAvgTime(cbxChannel.SelectedIndex, true);
			}
			else
			{
				MessageBox.Show("Set channels failed!", "Error",
					MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// The mask is taken from the list checkboxes, which the user may have changed since the
		/// last read.
		/// </summary>
		private void btnApplyCh_Click(object sender, EventArgs e)
		{
			bool[] bEnable = new bool[m_iChTotal];
			timer1.Enabled = false;

			for (int iCh = 0; iCh < m_iChTotal; iCh++)
			{
				bEnable[iCh] = listViewChannel.Items[iCh].Checked;
			}
			ApplyCh(bEnable);

			timer1.Enabled = true;
		}

		/// <summary>
		/// This also runs when code sets cbxChannel.SelectedIndex and the index actually changes,
		/// as in ApplyRange, ApplyMovingAvgSampleCount, cbRangeFollowCH0_CheckedChanged and the
		/// first Data area visit. Each time it makes two reads and sets timer1.Enabled to true.
		/// </summary>
		private void cbxChannel_SelectedIndexChanged(object sender, EventArgs e)
		{
			timer1.Enabled = false;

			RefreshChannelRange(cbxChannel.SelectedIndex, true);
			RefreshMovingAvgTime(cbxChannel.SelectedIndex, true);

			timer1.Enabled = true;
		}

		/// <summary>
		/// When bAllFollowCH0 is set, the range at idxRange is written to every channel with
		/// progress shown. Otherwise only idxChannel is written. bShowDone only affects the
		/// single-channel path.
		/// </summary>
		private void ApplyRange(bool bAllFollowCH0, int idxChannel, int idxRange, bool bShowDone)
		{
			int iCh;
			byte byRangeCode;
			bool bDone = false;
			int index = 0;
			if (bAllFollowCH0)
			{
				// Step 1. Select CH0
				cbxChannel.SelectedIndex = 0;

				// Step 2. Set range
				byRangeCode = AnalogInput.GetRangeCode(m_Adam500Type, idxRange);
				FormPrompt m_prompt = new FormPrompt();
				m_prompt.label1.Text = "Set InputRange.....";
				m_prompt.Show();
				// The bar starts at 5 before the first write so that the prompt shows activity at
				// once.
				m_prompt.IncreaseBar(5);
				m_prompt.Update();

				// This is integer division. With 24 channels the step is 80 / 24 = 3, so the bar
				// moves 10, 13, ... 79 and then jumps to 100 on success.
				index = 80 / m_iChTotal;

				for (iCh = 0; iCh < m_iChTotal; iCh++)
				{
					// Channels are written one at a time, 500 ms apart, so 24 channels take about
					// 12 s. The loop stops at the first failed write, which leaves the remaining
					// channels unchanged.
					bDone = adamCom.AnalogInput(m_iAddr).SetInputRangeEx(iCh, byRangeCode);
					Thread.Sleep(500);

					m_prompt.IncreaseBar(10 + index * iCh);
					m_prompt.Update();

					if (false == bDone)
					{
						break;
					}
				}

				// The prompt is closed on both outcomes. The full bar is shown only on success.
				if (bDone == true)
				{
					m_prompt.IncreaseBar(100);
					m_prompt.Update();
					m_prompt.Close();
					m_prompt = null;
				}
				else
				{
					m_prompt.Close();
					m_prompt = null;
				}

				if (bDone == true)
				{
					MessageBox.Show("Change all slot configuration done!", "Information");
					// After a full write every channel is read back with the combo left in place,
					// which refreshes both m_byRange and the Range column.
					for (iCh = 0; iCh < m_iChTotal; iCh++)
					{
						RefreshChannelRange(iCh, false);
					}
				}
				else
				{
					MessageBox.Show("Change slot configuration failed!", "Error",
						MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				}
			}
			else
			{
				iCh = idxChannel;
				// The combo index is converted to the module's range code through the same table
				// that filled cbxInputRange.
				byRangeCode = AnalogInput.GetRangeCode(m_Adam500Type, idxRange);

				if (adamCom.AnalogInput(m_iAddr).SetInputRangeEx(iCh, byRangeCode) == true)
				{
					if (bShowDone == true)
					{
						MessageBox.Show("Change input range done!", "Information");
					}
					else
					{
						// Without a message box between writes, this sleep spaces out consecutive
						// single-channel writes. The XML load uses this when it sends one range
						// per channel.
						Thread.Sleep(500);
					}
					// Reading the channel back updates m_byRange, so later value formatting uses
					// the range the module confirmed.
					RefreshChannelRange(iCh, false);
				}
				else
				{
					MessageBox.Show("Change input range failed!", "Error",
						MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				}
			}
		}

		/// <summary>
		/// The "All follow CH0" checkbox decides whether the selected range goes to one channel or
		/// to all of them.
		/// </summary>
		private void btnApplyRange_Click(object sender, EventArgs e)
		{
			timer1.Enabled = false;
			ApplyRange(cbRangeFollowCH0.Checked, cbxChannel.SelectedIndex, cbxInputRange.SelectedIndex, true);
			timer1.Enabled = true;
		}

		private void btnLocatModule_Click(object sender, EventArgs e)
		{
			bool bVal;
			// The button text holds the toggle state. Its first press asks the module to locate,
			// and its next press asks it to stop.
			if (btnLocatModule.Text == "Locate Module")
			{
				bVal = true;
				btnLocatModule.Text = "Unlocate Module";
			}
			else
			{
				bVal = false;
				btnLocatModule.Text = "Locate Module";
			}
			if (adamCom.Configuration(m_iAddr).SetModuleLocated(bVal) == false)
			{
				// This replaces the status text instead of appending to it, unlike the refresh
				// methods.
				m_statusBarMain.Items[2].Text = "SetModuleLocated() failed!";
			}
		}

		/// <summary>
		/// On success the module starts its auto-filter scan, and timer2 then polls its progress
		/// into the prompt until 100 is reached or a read fails.
		/// </summary>
		private void btnAutoFilterScan_Click(object sender, EventArgs e)
		{
			if (adamCom.AnalogInput(m_iAddr).SetAutoFilter() == true)
			{
				prompt = new FormPrompt();
				prompt.label1.Text = "Scanning......";
				prompt.Show();
				prompt.IncreaseBar(0);
				prompt.Update();
				// The designer sets no interval for timer2, so it uses the WinForms default of 100
				// ms.
				timer2.Enabled = true;
			}
			else
			{
				MessageBox.Show("Failed to scan autofilter!", "Error",
					MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
		}

		private void timer2_Tick(object sender, EventArgs e)
		{
			// This is a one-shot timer that re-arms itself until progress reaches 100, so a slow
			// progress query cannot stack up ticks.
			timer2.Enabled = false;
			int iProgress = 0;

			if (adamCom.AnalogInput(m_iAddr).GetAutoFilterProgress(out iProgress) == true)
			{
				if (iProgress >= 100)
				{
					prompt.IncreaseBar(100);
					prompt.Update();
					// The full bar stays visible for half a second before the prompt closes.
					Thread.Sleep(500);
					prompt.Close();
					prompt = null;
					MessageBox.Show("SetAutoFilter() successfully!", "Information");
				}
				else
				{
					prompt.IncreaseBar(iProgress);
					prompt.Update();
					timer2.Enabled = true;
				}
			}
			else
			{
				prompt.Close();
				prompt = null;
				MessageBox.Show("Failed to SetAutoFilter()!", "Error",
					MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// The body is empty. Its signature matches Action, the type of the burn-out refresh
		/// delegates.
		/// </summary>
		void EmptyFunction()
		{
		}

		/// <summary>
		/// The body is empty. Its signature matches Action&lt;int&gt;, the type of the burn-out
		/// apply delegates.
		/// </summary>
		void EmptyFunction2(int index)
		{
		}

		/// <summary>
		/// The 4017P variants only forward to the 4018P ones.
		/// </summary>
		void RefreshBurnOutReturnValue4017P()
		{
			RefreshBurnOutReturnValue4018P();
		}

		void ApplyBurnOutReturnValue4017P(int selectedIndex)
		{
			ApplyBurnOutReturnValue4018P(selectedIndex);
		}

		private void RefreshBurnOutReturnValue4018P()
		{
			// This reads a fresh configuration into a local variable instead of using
			// m_adamConfig, so the cached copy is left unchanged.
			if (adamCom.Configuration(m_iAddr).GetModuleConfig(out Adam4000Config moduleConfig) == true)
			{
				// Reads bit 3 of Status: 1 selects "Down Scale", 0 selects "Up Scale".
				int data = (moduleConfig.Status >> 3) % 2;

				if (data == 1)
				{
					cbxBurnOutReturnValue.SelectedIndex = 1;
				}
				else
				{
					cbxBurnOutReturnValue.SelectedIndex = 0;
				}
			}
			else
			{
				m_statusBarMain.Items[2].Text = "GetModuleConfig() failed!";
			}
		}

		private void RefreshBurnOutEnable4018P()
		{
			bool isEnabled = true;
			// The result maps to cbxBurnOutEnable using BurnoutEnableIndex order: false gives 0
			// and true gives 1.
			if (adamCom.AnalogInput(m_iAddr).GetBurnoutDetect4018P(out isEnabled) == true)
			{
				if (isEnabled == false)
				{
					cbxBurnOutEnable.SelectedIndex = 0;
				}
				else
				{
					cbxBurnOutEnable.SelectedIndex = 1;
				}
			}
			else
			{
				m_statusBarMain.Items[2].Text = "GetBurnoutDetect() failed!";
			}
		}

		/// <summary>
		/// This is the variant bound to RefreshBurnOutEnableAction in the constructor.
		/// </summary>
		void RefreshBurnOutEnable()
		{
			bool isEnabled = true;
			if (adamCom.AnalogInput(m_iAddr).GetBurnoutDetect(out isEnabled) == true)
			{
				if (isEnabled == false)
				{
					cbxBurnOutEnable.SelectedIndex = 0;
				}
				else
				{
					cbxBurnOutEnable.SelectedIndex = 1;
				}
			}
			else
			{
				m_statusBarMain.Items[2].Text = "GetBurnoutStatus() failed!";
			}
		}

		/// <summary>
		/// This is the variant bound to RefreshBurnOutReturnValueAction. Any map value other than
		/// UpScale is shown as "Down Scale".
		/// </summary>
		void RefreshBurnOutReturnValue()
		{
			Adam4100_BurnoutMap burnoutMap;
			if (true == adamCom.AnalogInput(m_iAddr).GetBurnoutMap(out burnoutMap))
			{
				if (burnoutMap == Adam4100_BurnoutMap.UpScale)
				{
					cbxBurnOutReturnValue.SelectedIndex = 0;
				}
				else
				{
					cbxBurnOutReturnValue.SelectedIndex = 1;
				}
			}
			else
			{
				m_statusBarMain.Items[2].Text = "GetBurnoutMap() failed!";
			}
		}

		/// <summary>
		/// This is a read-modify-write of the whole module configuration. Only bit 3 of Status is
		/// changed, and every other field goes back as it was read.
		/// </summary>
		void ApplyBurnOutReturnValue4018P(int selectedIndex)
		{
			if (true == adamCom.Configuration(m_iAddr).GetModuleConfig(out Adam4000Config moduleConfig))
			{
				// 0xF7 clears bit 3 and |= 8 sets it again. For example, Status 0x05 becomes 0x0D
				// for Down Scale and stays 0x05 for Up Scale.
				moduleConfig.Status &= 0xF7;
				if (selectedIndex == 1)
				{
					moduleConfig.Status |= 8;
				}
				if (true == adamCom.Configuration(m_iAddr).SetModuleConfig(moduleConfig))
				{
					MessageBox.Show("Apply successfully!", "Information");
					// The result is read back through the delegate, so the combo shows what the
					// module now reports.
					RefreshBurnOutReturnValueAction();
				}
				else
				{
					MessageBox.Show("Failed to apply burnout status!", "Error",
						MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				}
			}
			else
			{
				MessageBox.Show("GetModuleConfig() failed!", "Error");
			}
		}

		/// <summary>
		/// Any index other than 0 selects DownScale, including -1 when nothing is selected.
		/// </summary>
		void ApplyBurnOutReturnValue(int selectedIndex)
		{
			Adam4100_BurnoutMap burnoutMap;

			// The module value is taken from the passed selection index.
			if (selectedIndex == 0)
			{
				burnoutMap = Adam4100_BurnoutMap.UpScale;
			}
			else
			{
				burnoutMap = Adam4100_BurnoutMap.DownScale;
			}

			if (adamCom.AnalogInput(m_iAddr).SetBurnoutMap(burnoutMap) == true)
			{
				MessageBox.Show("Apply burnout return value setting successfully!", "Information");
				RefreshBurnOutReturnValueAction();
			}
			else
			{
				MessageBox.Show("Failed to apply burnout return value setting!", "Error",
					MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Any index other than 0 turns detection on, including -1 when nothing is selected.
		/// </summary>
		void ApplyBurnOutEnable(int selectedIndex)
		{
			bool bSuccess = false;
			if (selectedIndex == 0)
			{
				bSuccess = adamCom.AnalogInput(m_iAddr).SetBurnoutDetect(false);
			}
			else
			{
				bSuccess = adamCom.AnalogInput(m_iAddr).SetBurnoutDetect(true);
			}

			if (bSuccess)
			{
				MessageBox.Show("Apply burnout enable setting successfully!", "Information");
				// After a successful write the setting is read back, so the combo shows the
				// module's value.
				RefreshBurnOutEnableAction();
			}
			else
			{
				MessageBox.Show("Failed to apply burnout enable setting!", "Error",
					MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// This only changes the checkboxes. Nothing is sent to the module until Apply change is
		/// pressed.
		/// </summary>
		private void cbEnableAll_CheckedChanged(object sender, EventArgs e)
		{
			int iCh = 0;
			if (cbEnableAll.Checked)
			{
				for (iCh = 0; iCh < m_iChTotal; iCh++)
				{
					listViewChannel.Items[iCh].Checked = true;
				}
			}
			else
			{
				for (iCh = 0; iCh < m_iChTotal; iCh++)
				{
					listViewChannel.Items[iCh].Checked = false;
				}
			}
		}

		/// <summary>
		/// The box is shared by the range and moving-average Apply buttons, so it decides the scope
		/// of both.
		/// </summary>
		private void cbRangeFollowCH0_CheckedChanged(object sender, EventArgs e)
		{
			if (cbRangeFollowCH0.Checked)
			{
				// Following CH0 locks the channel selector on 0 for both range and moving-average
				// writes.
				cbxChannel.SelectedIndex = 0;
				// If the index actually changes, the assignment above raises
				// cbxChannel_SelectedIndexChanged, which reads channel 0 and sets timer1.Enabled
				// to true.
				cbxChannel.Enabled = false;
			}
			else
			{
				cbxChannel.Enabled = true;
			}
		}

		private void btnFWUpdate_Click(object sender, EventArgs e)
		{
			string sMessage = "This action will switch the module \nto the download mode, continue?";
			string sCaption = "Confirm";
			MessageBoxButtons buttons = MessageBoxButtons.YesNo;
			bool bSupported = false;
			string sFW;

			// The firmware version is read again here instead of using the text shown in
			// txtVersion.
			if (adamCom.Configuration(m_iAddr).GetFirmwareVer(out sFW) == true)
			{
				// A firmware string starting with "A" is accepted only if its second character is
				// not "0". Any other string is accepted, and a failed read counts as unsupported.
				if (sFW.StartsWith("A"))
				{
					if (sFW.Substring(1, 1) != "0")
					{
						bSupported = true;
					}
				}
				else
				{
					bSupported = true;
				}
			}

			if (false == bSupported)
			{
				MessageBox.Show("This module doesn't support firmware download!", "Error",
					MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return;
			}

			// Passing this as the owner keeps the confirmation dialog on top of this form.
			DialogResult result = MessageBox.Show(this, sMessage, sCaption, buttons, MessageBoxIcon.Question);
			this.Update();
			if (result == DialogResult.Yes)
			{
				// The switch counts as sent only when the module replies to the command frame
				// built in SwitchNormalDownloadMode.
				if (SwitchNormalDownloadMode())
				{
					MessageBox.Show("Please search again!", "Information");
					// The form closes once the module accepts the switch, because the user is told
					// to search for it again.
					Close();
				}
				else
				{
					MessageBox.Show("Failed to send request!", "Error",
						MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				}
			}
		}

		private bool SwitchNormalDownloadMode()
		{
			string sSendBuf = "";
			string sRecBuf = "";

			// The frame is "#", the address as two hex digits, "OS" and a carriage return. For
			// example, address 1 gives "#01OS\r".
			sSendBuf = "#" + m_iAddr.ToString("X02") + "OS" + "\r";
			Thread.Sleep(500);
			// AdamTransaction sends the raw frame and returns the reply text. A failed transaction
			// returns false without looking at the reply.
			if (adamCom.AdamTransaction(sSendBuf, out sRecBuf) == true)
			{
				// A reply containing either '>' or '!' counts as accepted.
				if ((sRecBuf.IndexOf(">") != -1) || (sRecBuf.IndexOf("!") != -1))
				{
					return true;
				}
			}
			return false;
		}

		private void btnWaveScan_Click(object sender, EventArgs e)
		{
			timer1.Enabled = false;

			// These arrays are built fresh from m_byRange, so the trend limits and units follow
			// the ranges as last read.
			float[] m_fHighValue = new float[m_iChTotal];
			float[] m_fLowValue = new float[m_iChTotal];
			string[] m_strUnit = new string[m_iChTotal];
			for (int iCh = 0; iCh < m_iChTotal; iCh++)
			{
				// GetRangeHighLow writes each channel's high and low limits straight into the
				// arrays through its out parameters.
				AnalogInput.GetRangeHighLow(m_Adam500Type, m_byRange[iCh], out m_fHighValue[iCh], out m_fLowValue[iCh]);
				m_strUnit[iCh] = AnalogInput.GetUnitName(m_Adam500Type, m_byRange[iCh]);
			}

			if (null != frmWaveScan)
			{
				// This drops any reference left from an earlier dialog before a new one is
				// created.
				frmWaveScan = null;
			}
			// The dialog gets timer1 and m_bEnabled by reference, with range limits and units
			// built from m_byRange.
			frmWaveScan = new FormWaveScan(m_Adam500Type.ToString(), ref timer1, ref m_bEnabled, m_iChTotal,
				ref m_fHighValue, ref m_fLowValue, ref m_strUnit, m_iInterval);
			// The dialog is modal, and RefreshAIValues forwards readings to it only on ticks of
			// timer1.
			frmWaveScan.ShowDialog();
			frmWaveScan.Dispose();
			frmWaveScan = null;

			// The interval is reset to m_iInterval because the timer was handed to the dialog by
			// reference.
			timer1.Interval = m_iInterval;
			timer1.Enabled = true;
		}

		private void btnBurnOutEnableApply_Click(object sender, EventArgs e)
		{
			// This calls whichever enable variant the constructor bound, with the selected combo
			// index.
			ApplyBurnOutEnableAction(cbxBurnOutEnable.SelectedIndex);
		}

		private void btnBurnOutReturnValueApply_Click(object sender, EventArgs e)
		{
			// This calls whichever return-value variant the constructor bound, with the selected
			// combo index.
			ApplyBurnOutReturnValueAction(cbxBurnOutReturnValue.SelectedIndex);
		}

		/// <summary>
		/// When bAllFollowCH0 is set, one count is copied to every channel and sent in a single
		/// array write, then all counts are read back. Otherwise only idxChannel is written and
		/// read back.
		/// </summary>
		private void ApplyMovingAvgSampleCount(bool bAllFollowCH0, int idxChannel, ushort usMovingAvgSampleCnt, bool bShowDone)
		{
			if (bAllFollowCH0)
			{
				// Step 1. Select CH0
				cbxChannel.SelectedIndex = 0;

				// Step 2. Set moving average sample count for all channels
				ushort[] usMovingAvgSampleCountCapture = new ushort[this.m_iChTotal];
				for (int iCh = 0; iCh < m_iChTotal; iCh++)
				{
					// The same count is copied to every channel and written in one call.
					usMovingAvgSampleCountCapture[iCh] = usMovingAvgSampleCnt;
				}

				if (this.adamCom.AnalogInput(m_iAddr).SetMovingAverageSampleCount(usMovingAvgSampleCountCapture) == true)
				{
					if (bShowDone == true)
					{
						MessageBox.Show("Change channel configuration done!", "Information");
					}

					// All counts are re-read at once so that the list and m_usMovingAvgSampleCount
					// match the module.
					RefreshMovingAvgSampleCount();
				}
				else
				{
					MessageBox.Show("Change channel configuration failed!", "Error",
						MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				}
			}
			else
			{
				int iCh = idxChannel;
				if (this.adamCom.AnalogInput(m_iAddr).SetMovingAverageSampleCount(iCh, usMovingAvgSampleCnt) == true)
				{
					if (true == bShowDone)
					{
						MessageBox.Show("Change moving average time done!", "Information");
					}

					// Reading the channel back also puts its value in the edit box and the cache.
					RefreshMovingAvgTime(iCh, true);
				}
				else
				{
					MessageBox.Show("Change moving average time failed!", "Error",
						MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				}
			}
		}

		/// <summary>
		/// This is the array form used by XML load. It writes a count per channel in one request,
		/// and the catch turns any exception from the call into an error message.
		/// </summary>
		private bool ApplyMovingAveSampleCount(ushort[] usMovingAveSampleCount)
		{
			bool bRes = false;
			try
			{
				if (this.adamCom.AnalogInput(m_iAddr).SetMovingAverageSampleCount(usMovingAveSampleCount) == true)
				{
					bRes = true;
					MessageBox.Show("Apply moving average sample count successfully!", "Information");
					RefreshMovingAvgSampleCount();
				}
				else
				{
					MessageBox.Show("Failed to apply moving average sample count!", "Error",
						MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				}
			}
			catch
			{
				MessageBox.Show("Moving average sample count is invalid!", "Error",
					MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return bRes;
			}
			return bRes;
		}

		/// <summary>
		/// The field is replaced even when the returned length differs from m_iChTotal. In that
		/// case only the list update is skipped.
		/// </summary>
		private void RefreshMovingAvgSampleCount()
		{
			// This replaces m_usMovingAvgSampleCount with the array returned by the module. The
			// list is updated only when its length equals the channel count.
			if (true == this.adamCom.AnalogInput(m_iAddr).GetMovingAverageSampleCount(out m_usMovingAvgSampleCount))
			{
				if (m_usMovingAvgSampleCount.Length == this.m_iChTotal)
				{
					for (int iCh = 0; iCh < m_iChTotal; iCh++)
					{
						listViewChannel.Items[iCh].SubItems[(int)LvColdx.MovingAvgTime].Text = m_usMovingAvgSampleCount[iCh].ToString();
					}
				}
				else
				{
					m_statusBarMain.Items[2].Text = "GetMovingAverageSampleCount() failed!";
				}
			}
			else
			{
				m_statusBarMain.Items[2].Text = "GetMovingAverageSampleCount() failed!";
			}
		}

		/// <summary>
		/// TryParse rejects empty text, and the range check rejects values such as "60". Any value
		/// from "0" to "50" is passed on.
		/// </summary>
		private void btnApplyMovingAvgTime(object sender, EventArgs e)
		{
			timer1.Enabled = false;
			ushort usMovingAvgSampleCnt;
			ushort usMaxMovingAvgSampleCnt = 50;
			// Accepts 0..50; per the tooltip, 0 disables the moving average. The text box allows
			// only digits and is limited to 2 characters.
			if (!ushort.TryParse(this.txtMovingAvgSampleCnt.Text, out usMovingAvgSampleCnt) || usMovingAvgSampleCnt > usMaxMovingAvgSampleCnt)
			{
				MessageBox.Show(string.Format("The moving average sample count is invalid! The maximum value is {0}", usMaxMovingAvgSampleCnt), "Error",
						MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				timer1.Enabled = true;
				return;
			}
			// The "All follow CH0" box also decides whether one count is written to every channel
			// or only to the selected one.
			ApplyMovingAvgSampleCount(cbRangeFollowCH0.Checked, cbxChannel.SelectedIndex, usMovingAvgSampleCnt, true);
			timer1.Enabled = true;
		}

		/// <summary>
		/// Used by the moving-average box so that only unsigned whole numbers can be typed.
		/// </summary>
		private void numUD_KeyPress(object sender, KeyPressEventArgs e)
		{
			// first digit check, for string like ".123".
			if ((e.KeyChar >= '0') && (e.KeyChar <= '9'))
			{
				e.Handled = false;
			}
			else if (e.KeyChar == 0x08) //Accecpt the BackSpace key for edit
			{
				e.Handled = false;
			}
			else
			{
				// Only digits and backspace are allowed, so negative or fractional counts cannot
				// be typed.
				e.Handled = true;
			}
		}

		/// <summary>
		/// Writes a DataSet named "CFG_" plus the module type with four tables: Module holds the
		/// combo indices and texts, and AiRange, AiMask and AiMovingAvgSampleCount hold one "ChN"
		/// column per channel. All values are stored as strings.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			SaveFileDialog d = new SaveFileDialog();
			d.Filter = "xml files (*.xml)|*.xml";
			d.FilterIndex = 2;
			d.RestoreDirectory = true;
			// The suggested name is the module type name, for example "CFG_Adam518".
			d.FileName = "CFG_" + m_Adam500Type.ToString();

			if (d.ShowDialog() == DialogResult.OK)
			{
				try
				{
					System.Data.DataSet ds = new System.Data.DataSet("CFG_" + m_Adam500Type.ToString());
					System.Data.DataTable dt = new System.Data.DataTable("Module");
					dt.Columns.Add("IntegrationTime");
					dt.Columns.Add("Baudrate");
					dt.Columns.Add("Checksum");
					dt.Columns.Add("CommWDT");
					dt.Columns.Add("Protocol");
					dt.Columns.Add("Dataformat");
					dt.Columns.Add("ModbusOnly");
					dt.Columns.Add("ThermocoupleMode");
					dt.Columns.Add("BurnoutEnable");
					dt.Columns.Add("BurnoutReturnValue");
					System.Data.DataRow row = dt.NewRow();
					row["IntegrationTime"] = cbxIntegration.SelectedIndex.ToString();
					row["Baudrate"] = cbxBaud.SelectedIndex.ToString();
					// Checked.ToString() gives "True" or "False", which Convert.ToBoolean reads
					// back on load.
					row["Checksum"] = chkboxChecksum.Checked.ToString();
					row["CommWDT"] = txtCommWDT.Text;
					row["Protocol"] = cbxProtocol.SelectedIndex.ToString();
					row["Dataformat"] = cbxDataformat.SelectedIndex.ToString();
					// "ModbusOnly" stores the cbxCOMSetting index. btnLoad_Click reads it back
					// under the same key.
					row["ModbusOnly"] = cbxCOMSetting.SelectedIndex.ToString();
					row["ThermocoupleMode"] = cbxThmoMode.SelectedIndex.ToString();
					row["BurnoutEnable"] = cbxBurnOutEnable.SelectedIndex.ToString();
					row["BurnoutReturnValue"] = cbxBurnOutReturnValue.SelectedIndex.ToString();

					dt.Rows.Add(row);
					ds.Tables.Add(dt);

					dt = new System.Data.DataTable("AiRange");
					for (int iCh = 0; iCh < m_iChTotal; iCh++)
					{
						dt.Columns.Add("Ch" + iCh.ToString());
					}
					row = dt.NewRow();
					for (int iCol = 0; iCol < dt.Columns.Count; iCol++)
					{
						// The saved range is the cached code in m_byRange, not the combo index.
						// Load converts it back with GetRangeIndex.
						row[iCol] = m_byRange[iCol].ToString();
					}
					dt.Rows.Add(row);
					ds.Tables.Add(dt);

					dt = new System.Data.DataTable("AiMask");
					for (int iCh = 0; iCh < m_iChTotal; iCh++)
					{
						dt.Columns.Add("Ch" + iCh.ToString());
					}
					row = dt.NewRow();
					for (int iCol = 0; iCol < dt.Columns.Count; iCol++)
					{
						// The mask comes from the last module read, not from the checkboxes, so
						// unapplied checkbox changes are not saved.
						row[iCol] = m_bEnabled[iCol].ToString();
					}
					dt.Rows.Add(row);
					ds.Tables.Add(dt);

					dt = new System.Data.DataTable("AiMovingAvgSampleCount");
					for (int iCh = 0; iCh < m_iChTotal; iCh++)
					{
						dt.Columns.Add("Ch" + iCh.ToString());
					}
					row = dt.NewRow();
					for (int iCol = 0; iCol < dt.Columns.Count; iCol++)
					{
						// Counts come from the cache, which holds whatever
						// RefreshMovingAvgSampleCount or RefreshMovingAvgTime last stored.
						row[iCol] = m_usMovingAvgSampleCount[iCol].ToString();
					}
					dt.Rows.Add(row);
					ds.Tables.Add(dt);

					Cursor.Current = Cursors.WaitCursor;

					ClassBasicFcn.SaveXmlDataset(d.FileName, ref ds);

					Cursor.Current = Cursors.Default;
				}
				catch (Exception ex)
				{
					string str = ex.Message;
					string title = "Exception";
					MessageBox.Show(str, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				}
			}
		}

		/// <summary>
		/// The saved steps are replayed in order, each through its apply method, and each step
		/// shows its own result. An exception stops the remaining steps, and the writes already
		/// made stay on the module.
		/// </summary>
		private void btnLoad_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			openFileDialog1.Filter = "xml files (*.xml)|*.xml";
			openFileDialog1.FilterIndex = 0;
			openFileDialog1.RestoreDirectory = true;

			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				try
				{
					DataSet ds;
					// If GetXmlDataset returns false, the method ends without any message.
					if (ClassBasicFcn.GetXmlDataset(openFileDialog1.FileName, out ds))
					{
						// Only a file whose DataSet name matches the one Save writes for this
						// module type, "CFG_" plus the type name, is accepted.
						if (ds.DataSetName != ("CFG_" + m_Adam500Type.ToString()))
						{
							MessageBox.Show("The file is illegal!\nPlease select the configuration file of " + m_Adam500Type.ToString(),
								"Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
							return;
						}

						// Only the first row of each table is read, matching the single row Save
						// writes.
						DataTable dt = ds.Tables["Module"];
						if (dt != null)
						{
							// Module settings are applied first, then burn-out, ranges, channel
							// mask and moving-average counts. The column names must match those
							// written by btnSave_Click, including "ModbusOnly" for the serial
							// setting index.
							ApplyModule(Convert.ToInt32(dt.Rows[0]["IntegrationTime"].ToString()), Convert.ToInt32(dt.Rows[0]["Baudrate"].ToString()),
								Convert.ToBoolean(dt.Rows[0]["Checksum"].ToString()), dt.Rows[0]["CommWDT"].ToString(), Convert.ToInt32(dt.Rows[0]["Protocol"].ToString()),
								Convert.ToInt32(dt.Rows[0]["Dataformat"].ToString()), Convert.ToInt32(dt.Rows[0]["ModbusOnly"].ToString()), Convert.ToInt32(dt.Rows[0]["ThermocoupleMode"].ToString()));

							// The current selection is only a fallback. The module is written only
							// when the file has the column.
							int burnoutReturnValue = this.cbxBurnOutReturnValue.SelectedIndex;
							// Files without burn-out columns leave those settings as they are on
							// the module.
							if (dt.Columns.Contains("BurnoutReturnValue"))
							{
								burnoutReturnValue = Convert.ToInt32(dt.Rows[0]["BurnoutReturnValue"].ToString());
								ApplyBurnOutReturnValueAction(burnoutReturnValue);
							}

							int burnoutEnable = this.cbxBurnOutEnable.SelectedIndex;
							if (dt.Columns.Contains("BurnoutEnable"))
							{
								burnoutEnable = Convert.ToInt32(dt.Rows[0]["BurnoutEnable"].ToString());
								ApplyBurnOutEnableAction(burnoutEnable);
							}
						}
						// Repainting between steps keeps the form drawn while the blocking writes
						// and message boxes run.
						this.Update();

						dt = ds.Tables["AiRange"];
						if (dt != null)
						{
							DataRow row = dt.Rows[0];
							Cursor.Current = Cursors.WaitCursor;
							// Each saved code is converted to a combo index here and back to a
							// code inside ApplyRange. One write is made per column in the file.
							for (int iCol = 0; iCol < dt.Columns.Count; iCol++)
							{
								// Only the last channel's write shows a message box. The others
								// pause 500 ms instead.
								if (iCol == (dt.Columns.Count - 1))
								{
									// Passing true here gives a single "done" message for the
									// whole range step.
									ApplyRange(false, iCol, AnalogInput.GetRangeIndex(m_Adam500Type, Convert.ToByte(row[iCol])), true);
								}
								else
								{
									ApplyRange(false, iCol, AnalogInput.GetRangeIndex(m_Adam500Type, Convert.ToByte(row[iCol])), false);
								}
							}
							Cursor.Current = Cursors.Default;
						}
						this.Update();

						dt = ds.Tables["AiMask"];
						if (dt != null)
						{
							// The mask takes its length from the file's column count, not from
							// m_iChTotal.
							bool[] chMask = new bool[dt.Columns.Count];
							DataRow row = dt.Rows[0];
							for (int iCol = 0; iCol < dt.Columns.Count; iCol++)
							{
								chMask[iCol] = Convert.ToBoolean(row[iCol]);

							}
							// ApplyCh shows its own message and reads the enables and counts back
							// after a successful write.
							ApplyCh(chMask);
						}

						dt = ds.Tables["AiMovingAvgSampleCount"];
						if (dt != null)
						{
							// The array length comes from the file's column count, as for the
							// mask.
							ushort[] usMovingAveSampleCount = new ushort[dt.Columns.Count];
							DataRow row = dt.Rows[0];
							for (int iCol = 0; iCol < dt.Columns.Count; iCol++)
							{
								usMovingAveSampleCount[iCol] = Convert.ToUInt16(row[iCol]);
							}
							ApplyMovingAveSampleCount(usMovingAveSampleCount);
						}
					}
				}
				catch (Exception ex)
				{
					string str = ex.Message;
					string title = "Exception";
					MessageBox.Show(str, title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				}
			}
		}
	}
}
