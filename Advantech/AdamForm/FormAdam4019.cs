/*
 * Configures one analog input module over a shared AdamCom link and polls its eight channel
 * readings on a timer, showing progress in the caller's status strip. The constructor fills the
 * combo lists from the Configuration and AnalogInput tables and sizes the per-channel arrays. Load
 * then reads the module settings, every channel's range code and the enable flags. Choosing the
 * data tab starts the timer, and each tick formats the values with the cached range codes and
 * forwards them to the trend form while it is open. Range, enable and calibration handlers stop
 * the timer around their own bus traffic, and Save/Load carry the screen state through an XML
 * DataSet named after the module type.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.IOUserCtl;

namespace Advantech.AdamForm
{
	/// <summary>
	/// Summary description for FormAdam4019.
	/// </summary>
	public class FormAdam4019 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Configuration and live-reading screen for one analog input module at m_iAddr on a shared
		/// AdamCom port.
		/// </summary>
		private System.Windows.Forms.TreeView m_ComTree;
		/// <summary>
		/// Shared with the caller and written by several methods; item 2 collects error text until
		/// the next tab switch clears it.
		/// </summary>
		private System.Windows.Forms.StatusStrip m_statusBarMain;
		private AdamCom adamCom;
		/// <summary>
		/// Selects the module-specific tables in AnalogInput for channel count, range list, formats
		/// and units.
		/// </summary>
		private Adam4000Type m_Adam4000Type;
		/// <summary>
		/// Filled only by a successful GetModuleConfig in RefreshConfiguration; ApplyModule edits
		/// this same object and writes it back, so it needs that earlier read.
		/// </summary>
		private Adam4000Config m_adamConfig;
		/// <summary>
		/// Cached device range code per channel, indexed by channel number; it drives value
		/// formatting, graph limits and calibration unit text, and keeps its old value when a read
		/// fails.
		/// </summary>
		private byte[] m_byRange;
		/// <summary>
		/// Address used for every bus call; 0 is treated as the module's initial mode, and
		/// ApplyModule replaces it when the address is changed outside that mode.
		/// </summary>
		private int m_iAddr;
		private int m_iChTotal;
		/// <summary>
		/// Polling interval in milliseconds, shown in the status text and restored after the trend
		/// form closes.
		/// </summary>
		private int m_iInterval;
		/// <summary>
		/// Count of consecutive failed polls; reset on each good read, on Load and when the data
		/// tab is entered.
		/// </summary>
		private int m_iFailCount;
		/// <summary>
		/// Count of successful polls since Load; tab switches do not reset it.
		/// </summary>
		private int m_iScanCount;

		private System.Windows.Forms.Button btnWaveScan;
		private System.Windows.Forms.TabControl tabControlChannel;
		private System.Windows.Forms.TabPage tabPageModule;
		private System.Windows.Forms.ComboBox cbxIntegration;
		private System.Windows.Forms.Label labelTemperature;
		private System.Windows.Forms.Button btnApplyModule;
		private System.Windows.Forms.NumericUpDown numAddrDec;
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
		private System.Windows.Forms.CheckBox chkboxCh7;
		private System.Windows.Forms.TextBox txtAIValue7;
		private System.Windows.Forms.CheckBox chkboxCh6;
		private System.Windows.Forms.TextBox txtAIValue6;
		private System.Windows.Forms.Button btnApplyCh;
		private System.Windows.Forms.CheckBox chkboxCh5;
		private System.Windows.Forms.TextBox txtAIValue5;
		private System.Windows.Forms.CheckBox chkboxCh4;
		private System.Windows.Forms.TextBox txtAIValue4;
		private System.Windows.Forms.CheckBox chkboxCh3;
		private System.Windows.Forms.TextBox txtAIValue3;
		private System.Windows.Forms.CheckBox chkboxCh2;
		private System.Windows.Forms.TextBox txtAIValue2;
		private System.Windows.Forms.CheckBox chkboxCh1;
		private System.Windows.Forms.TextBox txtAIValue1;
		private System.Windows.Forms.CheckBox chkboxCh0;
		private System.Windows.Forms.TextBox txtAIValue0;
		private System.Windows.Forms.Panel panelCalibration;
		private System.Windows.Forms.Button btnNegCalib;
		private System.Windows.Forms.Button btnCjcCalib;
		private System.Windows.Forms.Button btnSpanCalib;
		private System.Windows.Forms.Button btnZeroCalib;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The tree, status strip and AdamCom are shared with the caller. The status strip item 0
		/// shows the module name, item 1 the polling state and item 2 accumulated error text.
		/// </summary>
		public FormAdam4019(ref StatusStrip statusBarMain, ref TreeView tree, ref AdamCom adamCom, 
			int i_iAddr, Adam4000Type i_Adam4000Type, int i_iInterval)
		{
			//
			// Required for Windows Form Designer support
			//
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			// Must run before the combo boxes are filled below, because it creates them.
			InitializeComponent();

			m_ComTree = tree;
			m_statusBarMain = statusBarMain;
			this.adamCom = adamCom;
			m_iAddr = i_iAddr;
			m_Adam4000Type = i_Adam4000Type;
			m_adamConfig = null;
			m_iInterval = i_iInterval;

			int iTotal, i;
			//Baudrate
			iTotal = Configuration.GetBaudrateTotal();
			// Items are added in table index order, so SelectedIndex maps to a device code through
			// GetBaudrateCode and back through GetBaudrateIndex.
			for(i=0; i<iTotal; i++)
				cbxBaud.Items.Add(Configuration.GetBaudrateName(Configuration.GetBaudrateCode(i)));

			//IntegrationTime
			iTotal = AnalogInput.GetIntegrationTotal(AdamType.Adam4000);
			// Same index-order rule as the baud list; ApplyModule and RefreshConfiguration convert
			// with GetIntegrationCode and GetIntegrationIndex.
			for(i=0; i<iTotal; i++)
				cbxIntegration.Items.Add(AnalogInput.GetIntegrationName(AdamType.Adam4000,
					AnalogInput.GetIntegrationCode(AdamType.Adam4000, i)));

			// Only the ADAM-4019 type sets the title and status strip item 0 here; for any other
			// type the designer title stays as it is.
			if(m_Adam4000Type == Adam4000Type.Adam4019)
			{
				lblTitle.Text = "ADAM-4019";
				m_statusBarMain.Items[0].Text = "ADAM-4019:";
			}
			//AI Channel Number
			m_iChTotal = AnalogInput.GetChannelTotal(m_Adam4000Type);
			// Items are the text "0" to "n-1", so the combo's SelectedIndex is the channel number
			// used by RefreshChannelRange and ApplyRange.
			for(i=0; i<m_iChTotal; i++)
				cbxChannel.Items.Add(i.ToString());
			//AI Input Range
			iTotal = AnalogInput.GetRangeTotal(m_Adam4000Type);
			// Range names are listed in table index order; GetRangeIndex and GetRangeCode convert
			// between this index and the byte code stored in m_byRange.
			for(i=0; i<iTotal; i++)
				cbxInputRange.Items.Add(AnalogInput.GetRangeName(m_Adam4000Type, 
					AnalogInput.GetRangeCode(m_Adam4000Type, i)));
			//
			m_byRange = new byte[m_iChTotal];
			// Range codes and enable flags are indexed by channel number, 0 to m_iChTotal - 1.
			m_bEnabled = new bool[m_iChTotal];
		}

		/// <summary>
		/// The designer creates the calibration panel disabled; Load enables it according to
		/// ClassBasicFcn.GetEnableCalibrationKey().
		/// </summary>
		public void EnableCalibration(bool bEnable)
		{
			this.panelCalibration.Enabled = bEnable;
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdam4019));
			this.tabControlChannel = new System.Windows.Forms.TabControl();
			this.tabPageModule = new System.Windows.Forms.TabPage();
			this.gbxConfig = new System.Windows.Forms.GroupBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnLoad = new System.Windows.Forms.Button();
			this.cbxIntegration = new System.Windows.Forms.ComboBox();
			this.labelTemperature = new System.Windows.Forms.Label();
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
			this.tabPageDataArea = new System.Windows.Forms.TabPage();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnApplyRange = new System.Windows.Forms.Button();
			this.cbxChannel = new System.Windows.Forms.ComboBox();
			this.cbxInputRange = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPageChannel = new System.Windows.Forms.TabPage();
			this.btnWaveScan = new System.Windows.Forms.Button();
			this.chkboxCh7 = new System.Windows.Forms.CheckBox();
			this.txtAIValue7 = new System.Windows.Forms.TextBox();
			this.chkboxCh6 = new System.Windows.Forms.CheckBox();
			this.txtAIValue6 = new System.Windows.Forms.TextBox();
			this.btnApplyCh = new System.Windows.Forms.Button();
			this.chkboxCh5 = new System.Windows.Forms.CheckBox();
			this.txtAIValue5 = new System.Windows.Forms.TextBox();
			this.chkboxCh4 = new System.Windows.Forms.CheckBox();
			this.txtAIValue4 = new System.Windows.Forms.TextBox();
			this.chkboxCh3 = new System.Windows.Forms.CheckBox();
			this.txtAIValue3 = new System.Windows.Forms.TextBox();
			this.chkboxCh2 = new System.Windows.Forms.CheckBox();
			this.txtAIValue2 = new System.Windows.Forms.TextBox();
			this.chkboxCh1 = new System.Windows.Forms.CheckBox();
			this.txtAIValue1 = new System.Windows.Forms.TextBox();
			this.chkboxCh0 = new System.Windows.Forms.CheckBox();
			this.txtAIValue0 = new System.Windows.Forms.TextBox();
			this.panelCalibration = new System.Windows.Forms.Panel();
			this.btnNegCalib = new System.Windows.Forms.Button();
			this.btnCjcCalib = new System.Windows.Forms.Button();
			this.btnSpanCalib = new System.Windows.Forms.Button();
			this.btnZeroCalib = new System.Windows.Forms.Button();
			this.lblTitle = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.tabControlChannel.SuspendLayout();
			this.tabPageModule.SuspendLayout();
			this.gbxConfig.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numAddrDec)).BeginInit();
			this.tabPageDataArea.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPageChannel.SuspendLayout();
			this.panelCalibration.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControlChannel
			// 
			this.tabControlChannel.Controls.Add(this.tabPageModule);
			this.tabControlChannel.Controls.Add(this.tabPageDataArea);
			this.tabControlChannel.Location = new System.Drawing.Point(8, 32);
			this.tabControlChannel.Name = "tabControlChannel";
			this.tabControlChannel.SelectedIndex = 0;
			this.tabControlChannel.Size = new System.Drawing.Size(552, 384);
			this.tabControlChannel.TabIndex = 0;
			this.tabControlChannel.SelectedIndexChanged += new System.EventHandler(this.tabControlChannel_SelectedIndexChanged);
			// 
			// tabPageModule
			// 
			this.tabPageModule.Controls.Add(this.gbxConfig);
			this.tabPageModule.Controls.Add(this.cbxIntegration);
			this.tabPageModule.Controls.Add(this.labelTemperature);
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
			this.tabPageModule.Location = new System.Drawing.Point(4, 23);
			this.tabPageModule.Name = "tabPageModule";
			this.tabPageModule.Size = new System.Drawing.Size(544, 357);
			this.tabPageModule.TabIndex = 0;
			this.tabPageModule.Text = "Module setting";
			// 
			// gbxConfig
			// 
			this.gbxConfig.Controls.Add(this.btnSave);
			this.gbxConfig.Controls.Add(this.btnLoad);
			this.gbxConfig.Location = new System.Drawing.Point(385, 65);
			this.gbxConfig.Name = "gbxConfig";
			this.gbxConfig.Size = new System.Drawing.Size(143, 103);
			this.gbxConfig.TabIndex = 29;
			this.gbxConfig.TabStop = false;
			this.gbxConfig.Text = "Save/Load Configuration";
			// 
			// btnSave
			// 
			this.btnSave.BackColor = System.Drawing.SystemColors.Control;
			this.btnSave.Location = new System.Drawing.Point(10, 25);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(118, 27);
			this.btnSave.TabIndex = 8;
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
			this.btnLoad.TabIndex = 9;
			this.btnLoad.Text = "Load";
			this.btnLoad.UseVisualStyleBackColor = false;
			this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
			// 
			// cbxIntegration
			// 
			this.cbxIntegration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxIntegration.Enabled = false;
			this.cbxIntegration.Location = new System.Drawing.Point(136, 144);
			this.cbxIntegration.Name = "cbxIntegration";
			this.cbxIntegration.Size = new System.Drawing.Size(112, 22);
			this.cbxIntegration.TabIndex = 6;
			// 
			// labelTemperature
			// 
			this.labelTemperature.Location = new System.Drawing.Point(16, 144);
			this.labelTemperature.Name = "labelTemperature";
			this.labelTemperature.Size = new System.Drawing.Size(112, 24);
			this.labelTemperature.TabIndex = 1;
			this.labelTemperature.Text = "Integration time:";
			// 
			// btnApplyModule
			// 
			this.btnApplyModule.Location = new System.Drawing.Point(400, 16);
			this.btnApplyModule.Name = "btnApplyModule";
			this.btnApplyModule.Size = new System.Drawing.Size(128, 32);
			this.btnApplyModule.TabIndex = 7;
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
			this.label6.TabIndex = 4;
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
			this.label5.TabIndex = 6;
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
			this.label4.TabIndex = 8;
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
			this.label3.TabIndex = 10;
			this.label3.Text = "Baudrate:";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(112, 24);
			this.label2.TabIndex = 11;
			this.label2.Text = "Address:";
			// 
			// txtVersion
			// 
			this.txtVersion.Location = new System.Drawing.Point(136, 112);
			this.txtVersion.Name = "txtVersion";
			this.txtVersion.ReadOnly = true;
			this.txtVersion.Size = new System.Drawing.Size(168, 20);
			this.txtVersion.TabIndex = 5;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 112);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(112, 24);
			this.label1.TabIndex = 13;
			this.label1.Text = "Firmware version:";
			// 
			// tabPageDataArea
			// 
			this.tabPageDataArea.Controls.Add(this.panel1);
			this.tabPageDataArea.Controls.Add(this.tabControl1);
			this.tabPageDataArea.Controls.Add(this.panelCalibration);
			this.tabPageDataArea.Location = new System.Drawing.Point(4, 23);
			this.tabPageDataArea.Name = "tabPageDataArea";
			this.tabPageDataArea.Size = new System.Drawing.Size(544, 357);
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
			this.panel1.Location = new System.Drawing.Point(8, 8);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(352, 136);
			this.panel1.TabIndex = 0;
			// 
			// btnApplyRange
			// 
			this.btnApplyRange.BackColor = System.Drawing.SystemColors.Control;
			this.btnApplyRange.Location = new System.Drawing.Point(256, 40);
			this.btnApplyRange.Name = "btnApplyRange";
			this.btnApplyRange.Size = new System.Drawing.Size(88, 32);
			this.btnApplyRange.TabIndex = 12;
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
			this.cbxChannel.TabIndex = 10;
			this.cbxChannel.SelectedIndexChanged += new System.EventHandler(this.cbxChannel_SelectedIndexChanged);
			// 
			// cbxInputRange
			// 
			this.cbxInputRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxInputRange.Location = new System.Drawing.Point(80, 48);
			this.cbxInputRange.Name = "cbxInputRange";
			this.cbxInputRange.Size = new System.Drawing.Size(168, 22);
			this.cbxInputRange.TabIndex = 11;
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
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPageChannel);
			this.tabControl1.Location = new System.Drawing.Point(8, 152);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(528, 200);
			this.tabControl1.TabIndex = 1;
			// 
			// tabPageChannel
			// 
			this.tabPageChannel.Controls.Add(this.btnWaveScan);
			this.tabPageChannel.Controls.Add(this.chkboxCh7);
			this.tabPageChannel.Controls.Add(this.txtAIValue7);
			this.tabPageChannel.Controls.Add(this.chkboxCh6);
			this.tabPageChannel.Controls.Add(this.txtAIValue6);
			this.tabPageChannel.Controls.Add(this.btnApplyCh);
			this.tabPageChannel.Controls.Add(this.chkboxCh5);
			this.tabPageChannel.Controls.Add(this.txtAIValue5);
			this.tabPageChannel.Controls.Add(this.chkboxCh4);
			this.tabPageChannel.Controls.Add(this.txtAIValue4);
			this.tabPageChannel.Controls.Add(this.chkboxCh3);
			this.tabPageChannel.Controls.Add(this.txtAIValue3);
			this.tabPageChannel.Controls.Add(this.chkboxCh2);
			this.tabPageChannel.Controls.Add(this.txtAIValue2);
			this.tabPageChannel.Controls.Add(this.chkboxCh1);
			this.tabPageChannel.Controls.Add(this.txtAIValue1);
			this.tabPageChannel.Controls.Add(this.chkboxCh0);
			this.tabPageChannel.Controls.Add(this.txtAIValue0);
			this.tabPageChannel.Location = new System.Drawing.Point(4, 23);
			this.tabPageChannel.Name = "tabPageChannel";
			this.tabPageChannel.Size = new System.Drawing.Size(520, 173);
			this.tabPageChannel.TabIndex = 0;
			this.tabPageChannel.Text = "Channel setting";
			// 
			// btnWaveScan
			// 
			this.btnWaveScan.Location = new System.Drawing.Point(408, 112);
			this.btnWaveScan.Name = "btnWaveScan";
			this.btnWaveScan.Size = new System.Drawing.Size(104, 32);
			this.btnWaveScan.TabIndex = 26;
			this.btnWaveScan.Text = "Trend Log";
			this.btnWaveScan.Click += new System.EventHandler(this.btnWaveScan_Click);
			// 
			// chkboxCh7
			// 
			this.chkboxCh7.Location = new System.Drawing.Point(216, 120);
			this.chkboxCh7.Name = "chkboxCh7";
			this.chkboxCh7.Size = new System.Drawing.Size(64, 24);
			this.chkboxCh7.TabIndex = 24;
			this.chkboxCh7.Text = "Ch-7";
			// 
			// txtAIValue7
			// 
			this.txtAIValue7.Location = new System.Drawing.Point(288, 120);
			this.txtAIValue7.Name = "txtAIValue7";
			this.txtAIValue7.ReadOnly = true;
			this.txtAIValue7.Size = new System.Drawing.Size(104, 20);
			this.txtAIValue7.TabIndex = 1;
			this.txtAIValue7.TabStop = false;
			// 
			// chkboxCh6
			// 
			this.chkboxCh6.Location = new System.Drawing.Point(216, 88);
			this.chkboxCh6.Name = "chkboxCh6";
			this.chkboxCh6.Size = new System.Drawing.Size(64, 24);
			this.chkboxCh6.TabIndex = 23;
			this.chkboxCh6.Text = "Ch-6";
			// 
			// txtAIValue6
			// 
			this.txtAIValue6.Location = new System.Drawing.Point(288, 88);
			this.txtAIValue6.Name = "txtAIValue6";
			this.txtAIValue6.ReadOnly = true;
			this.txtAIValue6.Size = new System.Drawing.Size(104, 20);
			this.txtAIValue6.TabIndex = 3;
			this.txtAIValue6.TabStop = false;
			// 
			// btnApplyCh
			// 
			this.btnApplyCh.Location = new System.Drawing.Point(408, 24);
			this.btnApplyCh.Name = "btnApplyCh";
			this.btnApplyCh.Size = new System.Drawing.Size(104, 32);
			this.btnApplyCh.TabIndex = 25;
			this.btnApplyCh.Text = "Apply change";
			this.btnApplyCh.Click += new System.EventHandler(this.btnApplyCh_Click);
			// 
			// chkboxCh5
			// 
			this.chkboxCh5.Location = new System.Drawing.Point(216, 56);
			this.chkboxCh5.Name = "chkboxCh5";
			this.chkboxCh5.Size = new System.Drawing.Size(64, 24);
			this.chkboxCh5.TabIndex = 22;
			this.chkboxCh5.Text = "Ch-5";
			// 
			// txtAIValue5
			// 
			this.txtAIValue5.Location = new System.Drawing.Point(288, 56);
			this.txtAIValue5.Name = "txtAIValue5";
			this.txtAIValue5.ReadOnly = true;
			this.txtAIValue5.Size = new System.Drawing.Size(104, 20);
			this.txtAIValue5.TabIndex = 6;
			this.txtAIValue5.TabStop = false;
			// 
			// chkboxCh4
			// 
			this.chkboxCh4.Location = new System.Drawing.Point(216, 24);
			this.chkboxCh4.Name = "chkboxCh4";
			this.chkboxCh4.Size = new System.Drawing.Size(64, 24);
			this.chkboxCh4.TabIndex = 21;
			this.chkboxCh4.Text = "Ch-4";
			// 
			// txtAIValue4
			// 
			this.txtAIValue4.Location = new System.Drawing.Point(288, 24);
			this.txtAIValue4.Name = "txtAIValue4";
			this.txtAIValue4.ReadOnly = true;
			this.txtAIValue4.Size = new System.Drawing.Size(104, 20);
			this.txtAIValue4.TabIndex = 8;
			this.txtAIValue4.TabStop = false;
			// 
			// chkboxCh3
			// 
			this.chkboxCh3.Location = new System.Drawing.Point(16, 120);
			this.chkboxCh3.Name = "chkboxCh3";
			this.chkboxCh3.Size = new System.Drawing.Size(64, 24);
			this.chkboxCh3.TabIndex = 20;
			this.chkboxCh3.Text = "Ch-3";
			// 
			// txtAIValue3
			// 
			this.txtAIValue3.Location = new System.Drawing.Point(88, 120);
			this.txtAIValue3.Name = "txtAIValue3";
			this.txtAIValue3.ReadOnly = true;
			this.txtAIValue3.Size = new System.Drawing.Size(104, 20);
			this.txtAIValue3.TabIndex = 10;
			this.txtAIValue3.TabStop = false;
			// 
			// chkboxCh2
			// 
			this.chkboxCh2.Location = new System.Drawing.Point(16, 88);
			this.chkboxCh2.Name = "chkboxCh2";
			this.chkboxCh2.Size = new System.Drawing.Size(64, 24);
			this.chkboxCh2.TabIndex = 19;
			this.chkboxCh2.Text = "Ch-2";
			// 
			// txtAIValue2
			// 
			this.txtAIValue2.Location = new System.Drawing.Point(88, 88);
			this.txtAIValue2.Name = "txtAIValue2";
			this.txtAIValue2.ReadOnly = true;
			this.txtAIValue2.Size = new System.Drawing.Size(104, 20);
			this.txtAIValue2.TabIndex = 12;
			this.txtAIValue2.TabStop = false;
			// 
			// chkboxCh1
			// 
			this.chkboxCh1.Location = new System.Drawing.Point(16, 56);
			this.chkboxCh1.Name = "chkboxCh1";
			this.chkboxCh1.Size = new System.Drawing.Size(64, 24);
			this.chkboxCh1.TabIndex = 18;
			this.chkboxCh1.Text = "Ch-1";
			// 
			// txtAIValue1
			// 
			this.txtAIValue1.Location = new System.Drawing.Point(88, 56);
			this.txtAIValue1.Name = "txtAIValue1";
			this.txtAIValue1.ReadOnly = true;
			this.txtAIValue1.Size = new System.Drawing.Size(104, 20);
			this.txtAIValue1.TabIndex = 14;
			this.txtAIValue1.TabStop = false;
			// 
			// chkboxCh0
			// 
			this.chkboxCh0.Location = new System.Drawing.Point(16, 24);
			this.chkboxCh0.Name = "chkboxCh0";
			this.chkboxCh0.Size = new System.Drawing.Size(64, 24);
			this.chkboxCh0.TabIndex = 17;
			this.chkboxCh0.Text = "Ch-0";
			// 
			// txtAIValue0
			// 
			this.txtAIValue0.Location = new System.Drawing.Point(88, 24);
			this.txtAIValue0.Name = "txtAIValue0";
			this.txtAIValue0.ReadOnly = true;
			this.txtAIValue0.Size = new System.Drawing.Size(104, 20);
			this.txtAIValue0.TabIndex = 16;
			this.txtAIValue0.TabStop = false;
			// 
			// panelCalibration
			// 
			this.panelCalibration.BackColor = System.Drawing.Color.SkyBlue;
			this.panelCalibration.Controls.Add(this.btnNegCalib);
			this.panelCalibration.Controls.Add(this.btnCjcCalib);
			this.panelCalibration.Controls.Add(this.btnSpanCalib);
			this.panelCalibration.Controls.Add(this.btnZeroCalib);
			this.panelCalibration.Enabled = false;
			this.panelCalibration.Location = new System.Drawing.Point(368, 8);
			this.panelCalibration.Name = "panelCalibration";
			this.panelCalibration.Size = new System.Drawing.Size(168, 136);
			this.panelCalibration.TabIndex = 2;
			// 
			// btnNegCalib
			// 
			this.btnNegCalib.BackColor = System.Drawing.SystemColors.Control;
			this.btnNegCalib.Location = new System.Drawing.Point(8, 72);
			this.btnNegCalib.Name = "btnNegCalib";
			this.btnNegCalib.Size = new System.Drawing.Size(152, 24);
			this.btnNegCalib.TabIndex = 15;
			this.btnNegCalib.Text = "Neg. calibration";
			this.btnNegCalib.UseVisualStyleBackColor = false;
			this.btnNegCalib.Click += new System.EventHandler(this.btnNegCalib_Click);
			// 
			// btnCjcCalib
			// 
			this.btnCjcCalib.BackColor = System.Drawing.SystemColors.Control;
			this.btnCjcCalib.Location = new System.Drawing.Point(8, 104);
			this.btnCjcCalib.Name = "btnCjcCalib";
			this.btnCjcCalib.Size = new System.Drawing.Size(152, 24);
			this.btnCjcCalib.TabIndex = 16;
			this.btnCjcCalib.Text = "CJC calibration";
			this.btnCjcCalib.UseVisualStyleBackColor = false;
			this.btnCjcCalib.Click += new System.EventHandler(this.btnCjcCalib_Click);
			// 
			// btnSpanCalib
			// 
			this.btnSpanCalib.BackColor = System.Drawing.SystemColors.Control;
			this.btnSpanCalib.Location = new System.Drawing.Point(8, 40);
			this.btnSpanCalib.Name = "btnSpanCalib";
			this.btnSpanCalib.Size = new System.Drawing.Size(152, 24);
			this.btnSpanCalib.TabIndex = 14;
			this.btnSpanCalib.Text = "Span calibration";
			this.btnSpanCalib.UseVisualStyleBackColor = false;
			this.btnSpanCalib.Click += new System.EventHandler(this.btnSpanCalib_Click);
			// 
			// btnZeroCalib
			// 
			this.btnZeroCalib.BackColor = System.Drawing.SystemColors.Control;
			this.btnZeroCalib.Location = new System.Drawing.Point(8, 8);
			this.btnZeroCalib.Name = "btnZeroCalib";
			this.btnZeroCalib.Size = new System.Drawing.Size(152, 24);
			this.btnZeroCalib.TabIndex = 13;
			this.btnZeroCalib.Text = "Zero calibration";
			this.btnZeroCalib.UseVisualStyleBackColor = false;
			this.btnZeroCalib.Click += new System.EventHandler(this.btnZeroCalib_Click);
			// 
			// lblTitle
			// 
			this.lblTitle.Location = new System.Drawing.Point(8, 8);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(184, 24);
			this.lblTitle.TabIndex = 3;
			this.lblTitle.Text = "ADAM-4019";
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// FormAdam4019
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(576, 430);
			this.Controls.Add(this.tabControlChannel);
			this.Controls.Add(this.lblTitle);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormAdam4019";
			this.Text = "FormAdam4019";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAdam4019_Closing);
			this.Load += new System.EventHandler(this.FormAdam4019_Load);
			this.tabControlChannel.ResumeLayout(false);
			this.tabPageModule.ResumeLayout(false);
			this.tabPageModule.PerformLayout();
			this.gbxConfig.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numAddrDec)).EndInit();
			this.tabPageDataArea.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPageChannel.ResumeLayout(false);
			this.tabPageChannel.PerformLayout();
			this.panelCalibration.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void FormAdam4019_Load(object sender, System.EventArgs e)
		{
			RefreshConfiguration();
			// Reads every channel's range code into m_byRange without touching the range combo, so
			// the first poll can format each value with its own range and unit.
			RefreshChannelRange(7, false);
			RefreshChannelRange(6, false);
			RefreshChannelRange(5, false);
			RefreshChannelRange(4, false);
			RefreshChannelRange(3, false);
			RefreshChannelRange(2, false);
			RefreshChannelRange(1, false);
			RefreshChannelRange(0, false);
			// Fills m_bEnabled and the eight channel check boxes before any trend form can receive
			// the array.
			RefreshChannelEnable();
			m_iFailCount = 0;
			m_iScanCount = 0;
			// Only the interval is set here; the timer starts when the data tab is selected.
			timer1.Interval = m_iInterval;
			
			EnableCalibration(ClassBasicFcn.GetEnableCalibrationKey());

			// Ends the wait cursor set at the start of the constructor.
			System.Windows.Forms.Cursor.Current = Cursors.Default;
		}

		private void FormAdam4019_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Stops polling so no tick reaches the bus or the controls while the form closes.
			timer1.Enabled = false;
		}				

		/// <summary>
		/// In initial mode the baud, checksum and integration controls and three calibration
		/// buttons are enabled. Nothing here disables them again, so they stay enabled for the life
		/// of the form. The module read decides whether Apply is available, and each failed read
		/// appends its own note to status item 2.
		/// </summary>
		private void RefreshConfiguration()
		{
			//*Address only can be read/set on initial mode
			if(m_iAddr == 0)
			{
				cbxBaud.Enabled = true;
				chkboxChecksum.Enabled = true;
				cbxIntegration.Enabled = true;
				btnZeroCalib.Enabled = true;
				btnSpanCalib.Enabled = true;
				btnNegCalib.Enabled = true;
			}

			// Apply is enabled only when this read succeeds, because ApplyModule edits the
			// m_adamConfig object that this call returns.
			if(adamCom.Configuration(m_iAddr).GetModuleConfig(out m_adamConfig))
			{
				btnApplyModule.Enabled = true;
				//Address Dec, Hex
				if(m_iAddr == 0)
					txtAddrHex.Text          = "*" + m_adamConfig.Address.ToString("X02");
				else
					txtAddrHex.Text          = m_adamConfig.Address.ToString("X02");
				// The address is a byte, so it always fits numAddrDec's 0 to 255 range; the "*"
				// prefix above marks initial mode in the hex box.
				numAddrDec.Value           = m_adamConfig.Address;
				//Baudrate
				cbxBaud.SelectedIndex       = Configuration.GetBaudrateIndex(m_adamConfig.Baudrate);
				//Checksum
				chkboxChecksum.Checked      = (m_adamConfig.Checksum == Adam_Checksum.Enabled);
				//Integration
				cbxIntegration.SelectedIndex = AnalogInput.GetIntegrationIndex(AdamType.Adam4000, 
					(byte)m_adamConfig.Integration);
			}
			else
			{
				btnApplyModule.Enabled = false;
				m_statusBarMain.Items[2].Text += "GetModuleConfig() failed;";
			}

			//Firmware version
			string s_ver;
			// Only the first 10 characters of the firmware string are shown; for example, a
			// 25-character reply is cut to its first 10 and a 7-character reply is shown whole.
			if(adamCom.Configuration(m_iAddr).GetFirmwareVer(out s_ver))
			{
				//@2.0.0[MD_403H100-8B][GN]
				if(s_ver.Length >= 10)
					txtVersion.Text = s_ver.Substring(0, 10);
				else
					txtVersion.Text = s_ver;
			}
			else
				m_statusBarMain.Items[2].Text += "GetFirmwareVer() failed;";
		}

		/// <summary>
		/// i_iChannel indexes m_byRange, so it must lie from 0 to m_iChTotal - 1. When i_bRefresh
		/// is true the range combo also moves to the matching list entry. A failed read leaves the
		/// cached code unchanged; before the first good read that code is 0 from the array's
		/// creation.
		/// </summary>
		private void RefreshChannelRange(int i_iChannel, bool i_bRefresh)
		{
			byte byRange;
			if(adamCom.AnalogInput(m_iAddr).GetInputRange(i_iChannel, out byRange))
			{
				m_byRange[i_iChannel] = byRange;
				if(i_bRefresh)
				    cbxInputRange.SelectedIndex = AnalogInput.GetRangeIndex(m_Adam4000Type, byRange);
			}
			else
				m_statusBarMain.Items[2].Text += "GetRangeCode() failed;";
		}

		/// <summary>
		/// Reads all eight channels in one call. It returns true only when that read succeeds, and
		/// then both the trend graph, if open, and the eight text boxes are updated from the same
		/// sample.
		/// </summary>
		private bool RefreshAIValues()
		{
			float[] fValue;
			Adam4000_ChannelStatus[] status;
			if(adamCom.AnalogInput(m_iAddr).GetValues(8, out fValue, out status))
			{
				// frmWaveScan is non-null only while the trend dialog is open; ticks keep running
				// during that modal dialog, so this branch feeds its graph.
				if(frmWaveScan != null)
				{
					double[] dValue = new double[fValue.Length];
        			
					for(int i=0; i<fValue.Length; i++)
					{
						// Over-range samples go to the graph as the range's high limit, so the
						// trend trace stays inside the plotted scale instead of showing the raw
						// reading.
						if(status[i] ==Adam4000_ChannelStatus.OverRange)
						{
							float fHigh, fLow;
							AnalogInput.GetRangeHighLow(m_Adam4000Type, m_byRange[i], out fHigh, out fLow);
							dValue[i] = fHigh;
						}
						else
							dValue[i] = fValue[i];
					}
					frmWaveScan.RefreshWaveScanGraph(dValue);
				}

				// Each box is formatted with its own channel's cached range code, so a stale code
				// gives a stale format and unit.
				RefreshValue(ref txtAIValue0, status[0], fValue[0], m_byRange[0]);
				RefreshValue(ref txtAIValue1, status[1], fValue[1], m_byRange[1]);
				RefreshValue(ref txtAIValue2, status[2], fValue[2], m_byRange[2]);
				RefreshValue(ref txtAIValue3, status[3], fValue[3], m_byRange[3]);
				RefreshValue(ref txtAIValue4, status[4], fValue[4], m_byRange[4]);
				RefreshValue(ref txtAIValue5, status[5], fValue[5], m_byRange[5]);
				RefreshValue(ref txtAIValue6, status[6], fValue[6], m_byRange[6]);
				RefreshValue(ref txtAIValue7, status[7], fValue[7], m_byRange[7]);

				return true;
			}
			else
			{
				m_statusBarMain.Items[2].Text += "GetValues() failed;";
				return false;
			}
		}

		/// <summary>
		/// A Normal reading is shown as the value in the range's float format, a space and the unit
		/// name, so a reading with a volt range becomes that number followed by its unit text. Any
		/// other status shows the status name itself, for example OverRange, instead of a number.
		/// </summary>
		private void RefreshValue(ref TextBox i_txtCh, 
			Adam4000_ChannelStatus i_status, float i_fValue, byte i_byRange)
		{
			if(i_status == Adam4000_ChannelStatus.Normal)
				i_txtCh.Text = i_fValue.ToString(AnalogInput.GetFloatFormat(m_Adam4000Type, 
					i_byRange)) + " " + AnalogInput.GetUnitName(m_Adam4000Type, 
					i_byRange);
			else
				i_txtCh.Text = i_status.ToString();
		}
		
		/// <summary>
		/// Reads the eight enable flags, copies them into m_bEnabled and mirrors them into the
		/// check boxes. It returns false and logs to status item 2 when the read fails, leaving
		/// both unchanged.
		/// </summary>
		private bool RefreshChannelEnable()
		{
			bool[] bEnabled;
			if(adamCom.AnalogInput(m_iAddr).GetChannelEnabled(8, out bEnabled))
			{				
				// Copies into the existing array rather than replacing it, because the same
				// m_bEnabled reference is handed by ref to FormWaveScan.
				Array.Copy(bEnabled, 0, m_bEnabled, 0, 8);
				// The check boxes mirror the module's flags, so unsaved ticks made by the user are
				// overwritten on every refresh.
				chkboxCh0.Checked = m_bEnabled[0];
				chkboxCh1.Checked = m_bEnabled[1];
				chkboxCh2.Checked = m_bEnabled[2];
				chkboxCh3.Checked = m_bEnabled[3];
				chkboxCh4.Checked = m_bEnabled[4];
				chkboxCh5.Checked = m_bEnabled[5];
				chkboxCh6.Checked = m_bEnabled[6];
				chkboxCh7.Checked = m_bEnabled[7];
				
				return true;
			}
			else
			{
				m_statusBarMain.Items[2].Text += "GetChannelEnabled() failed;";
				return false;
			}
		}

		private void tabControlChannel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Polling is stopped on every tab switch and restarted only for the data tab. The
			// module page therefore reads configuration without competing bus traffic.
			timer1.Enabled = false;
			// Clears the polling indicator and the accumulated error text so each tab starts with
			// a clean status strip.
			m_statusBarMain.Items[1].BackColor = Color.White;
			m_statusBarMain.Items[1].Text = "";
			m_statusBarMain.Items[2].Text = "";
			// Index 0 is the module settings page; any other index is treated as the data page.
			if(tabControlChannel.SelectedIndex == 0)
				RefreshConfiguration();
			else
			{
				// With a channel already selected, only that channel's range is re-read and shown
				// in the combo; the other cached codes keep their Load values.
				if(cbxChannel.SelectedIndex >= 0)
					RefreshChannelRange(cbxChannel.SelectedIndex, true);
				else
				{
					RefreshChannelRange(7, false);
					RefreshChannelRange(6, false);
					RefreshChannelRange(5, false);
					RefreshChannelRange(4, false);
					RefreshChannelRange(3, false);
					RefreshChannelRange(2, false);
					RefreshChannelRange(1, false);
					// Channel 0 is left out of the list above because setting SelectedIndex raises
					// cbxChannel_SelectedIndexChanged. That handler reads channel 0 with the range
					// combo updated and turns the timer back on.
					cbxChannel.SelectedIndex = 0;
				}

				// Re-reads the enable flags each time the data tab is entered, then clears the
				// failure count so a previous suspension does not carry over.
				RefreshChannelEnable();
				m_iFailCount = 0;
				timer1.Enabled = true;
			}
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// The timer can still tick while another tab is shown, so reads happen only on the
			// data tab (index 1).
			if(tabControlChannel.SelectedIndex == 1)
			{
				// Resets the text colour, since a suspension leaves it white on red.
				m_statusBarMain.Items[1].ForeColor = Color.Black;
				m_statusBarMain.Items[1].Text = "Polling (Interval=" + 
					timer1.Interval.ToString() + "ms): ";
				if(RefreshAIValues())
				{
					// m_iScanCount feeds both the status text and the collection check below.
					m_iScanCount ++;
					m_iFailCount = 0;
					//Change Color
					m_statusBarMain.Items[1].BackColor = Color.Lime;
					m_statusBarMain.Items[1].Text += m_iScanCount.ToString() + " times...";
				}
				else
				{
					// On a failed tick m_iScanCount does not change, so when it sits at a multiple
					// of 50, including 0, the check below also collects on each failing tick.
					m_iFailCount ++;
					//Change Color
					m_statusBarMain.Items[1].BackColor = Color.Yellow;
					m_statusBarMain.Items[1].Text += m_iFailCount.ToString() + " failures...";
				}
				// m_iFailCount is reset on every good read, so polling stops only after six
				// consecutive failures. The timer then stays off until the data tab is selected
				// again.
				if(m_iFailCount > 5)
				{
					timer1.Enabled = false;

					m_statusBarMain.Items[1].BackColor = Color.Red;
					m_statusBarMain.Items[1].ForeColor = Color.White;
					m_statusBarMain.Items[1].Text += " polling suspended!!";
					// The timer is already off, so this modal box cannot be followed by further
					// polls.
					MessageBox.Show("Failed more than 5 times! Please check the physical connection!",
						"Error", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
				}
				// Forces a garbage collection every 50 successful scans, since each poll allocates
				// new value arrays.
				if(m_iScanCount % 50 == 0)
				    GC.Collect();            
			}
		}

		/// <summary>
		/// idxBaud and idxIntegration are combo list indexes, not device codes, and are converted
		/// through the same tables used to fill the combos. The new address, baud, checksum and
		/// integration are written together into m_adamConfig and sent in one SetModuleConfig call.
		/// </summary>
		private void ApplyModule(int idxBaud, bool bChecksum, int idxIntegration)
		{
			int i;
			// Stays empty for module types other than ADAM-4019, so the tree node text would start
			// with "(".
			string s_Prefix = "";
			//Address
			if(numAddrDec.Value <= 0)
			{
				MessageBox.Show("Please input decimal address between 1 ~ 255!",
					"Error", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
				// Resets the field to the lowest accepted address before returning without sending
				// anything.
				numAddrDec.Value = 1;
				return;
			}
			// The control's maximum of 255 keeps Convert.ToByte from overflowing; zero was
			// rejected above.
			m_adamConfig.Address = Convert.ToByte(numAddrDec.Value);
			//Baudrate
			m_adamConfig.Baudrate = Configuration.GetBaudrateCode(idxBaud);
			//Checksum
			if(bChecksum)
				m_adamConfig.Checksum = Adam_Checksum.Enabled;
			else
				m_adamConfig.Checksum = Adam_Checksum.Disabled;
			//Integration time
			m_adamConfig.Integration = (Adam4000_Integration)AnalogInput.GetIntegrationCode(AdamType.Adam4000, idxIntegration);

			//Apply configuration
			if(adamCom.Configuration(m_iAddr).SetModuleConfig(m_adamConfig))
			{
				//When Addr changed
				if(m_iAddr != 0 && m_iAddr != Convert.ToInt32(numAddrDec.Value))
				{
					// Runs only outside initial mode when the address changes. The tree's selected
					// node is taken to be this module's node; for example, changing to decimal 18
					// sets its Tag to 18 and its text to "4019(12)".
					if(m_Adam4000Type == Adam4000Type.Adam4019)
						s_Prefix = "4019";
					//Change TreeView node
					m_ComTree.BeginUpdate();
					TreeNode thisNode = m_ComTree.SelectedNode;
					i = Convert.ToInt32(numAddrDec.Value);
					thisNode.Tag = i;
					thisNode.Text = s_Prefix + "(" + i.ToString("X02") + ")";
					m_ComTree.EndUpdate();
					m_ComTree.Refresh();
					// Later calls, including the RefreshConfiguration below, now go to the new
					// address; in initial mode m_iAddr stays 0.
					m_iAddr = Convert.ToInt32(numAddrDec.Value);
				}

				// Waits about 4000 ms so the module can apply the new settings before
				// RefreshConfiguration reads them back.
				wait = new FormWait(4000);
				// Blocks the UI for the wait period; the dialog is disposed and the field cleared
				// right after.
				wait.ShowDialog();
				wait.Dispose();
				wait = null;
				MessageBox.Show("Change configuration done!", "Information");
				//Refresh configuration
				RefreshConfiguration();
			}
			else
				MessageBox.Show("Change configuration failed!",
					"Error", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
		}

		private void btnApplyModule_Click(object sender, System.EventArgs e)
		{
			// Sends the values currently on screen; Load also uses this path outside initial mode.
			ApplyModule(cbxBaud.SelectedIndex, chkboxChecksum.Checked, cbxIntegration.SelectedIndex);
		}

		private void btnZeroCalib_Click(object sender, System.EventArgs e)
		{
			// Polling is paused while a modal calibration dialog owns the bus, and resumed when
			// the dialog closes.
			timer1.Enabled = false;
			string s_title, s_unit;
			// The unit text comes from channel 0's range. The -1 passed below is the channel
			// argument to FormAICalibration.
			s_unit = AnalogInput.GetZeroCalibrationName(m_Adam4000Type, m_byRange[0]);
			s_title = "ADAM-4019 zero calibration";
			
			//Zero Calibration
			FormAICalibration frmCalibration = 
				new FormAICalibration(ref adamCom, FormAICalibration.CaliType.ChannelZero, 
				m_iAddr, -1, s_title, s_unit);
			// Modal, so the timer stays off for the whole calibration.
			frmCalibration.ShowDialog();
			frmCalibration.Dispose();

			// Polling is turned back on here even if it was off before the click, for example
			// after a suspension.
			timer1.Enabled = true;
		}		

		private void btnSpanCalib_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			string s_title, s_unit;
			// Like zero calibration, the unit text uses channel 0's cached range code.
			s_unit = AnalogInput.GetSpanCalibrationName(m_Adam4000Type, m_byRange[0]);
			s_title = "ADAM-4019 span calibration";
			
			//Span Calibration
			FormAICalibration frmCalibration = 
				new FormAICalibration(ref adamCom, FormAICalibration.CaliType.ChannelSpan, 
				m_iAddr, -1, s_title, s_unit);
			frmCalibration.ShowDialog();
			frmCalibration.Dispose();

			timer1.Enabled = true;
		}

		private void btnNegCalib_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			string s_title, s_unit;
			// Negative calibration reuses the span calibration name for its unit text.
			s_unit = AnalogInput.GetSpanCalibrationName(m_Adam4000Type, m_byRange[0]);
			s_title = "ADAM-4019 neg calibration";

			//Neg Calibration
			FormAICalibration frmCalibration = 
				new FormAICalibration(ref adamCom, FormAICalibration.CaliType.ChannelNeg, m_iAddr, -1, 
				s_title, s_unit);
			// Uses CaliType.ChannelNeg with the same address and channel argument as the zero and
			// span handlers.
			frmCalibration.ShowDialog();
			frmCalibration.Dispose();

			timer1.Enabled = true;
		}

		private void btnCjcCalib_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			string s_title;
			s_title = "ADAM-4019 CJC calibration";

			float fValue;
			// The current CJC reading must be read successfully first; it is passed as text to the
			// dialog. On failure the dialog is not opened.
			if(adamCom.AnalogInput(m_iAddr).GetCJCValue(out fValue))
			{
				FormCJCCalibration frmCalibration = new FormCJCCalibration(ref adamCom, 
					m_iAddr, -1, s_title, fValue.ToString());
				frmCalibration.ShowDialog();
				frmCalibration.Dispose();
			}
			else
			{
				MessageBox.Show("Get CJC calibration value failed!",
					"Error", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
			}
			// Re-enabled whether or not the CJC read and dialog succeeded.
			timer1.Enabled = true;
		}

		/// <summary>
		/// Writes the given flags in one call and, on success, reads them back so m_bEnabled and
		/// the check boxes show what the module holds. Load passes an array sized from the file,
		/// while the button passes eight.
		/// </summary>
		private void ApplyCh(bool[] bEnabled)
		{
			if(adamCom.AnalogInput(m_iAddr).SetChannelEnabled(bEnabled))
			{
				MessageBox.Show("Set channels done!", "Information");
				// The read-back updates the shared m_bEnabled in place, so an open trend form sees
				// the same values.
				RefreshChannelEnable();
			}
			else
				MessageBox.Show("Set channels failed!",
					"Error", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
		}

		private void btnApplyCh_Click(object sender, System.EventArgs e)
		{
			// One flag per check box, in channel order 0 to 7.
			bool[] bEnabled = new bool[8];

			// Polling is paused so the enable write and the read-back in ApplyCh are not
			// interleaved with value reads.
			timer1.Enabled = false;

			//Write channel enable value
			bEnabled[0] = chkboxCh0.Checked;
			bEnabled[1] = chkboxCh1.Checked;
			bEnabled[2] = chkboxCh2.Checked;
			bEnabled[3] = chkboxCh3.Checked;
			bEnabled[4] = chkboxCh4.Checked;
			bEnabled[5] = chkboxCh5.Checked;
			bEnabled[6] = chkboxCh6.Checked;
			bEnabled[7] = chkboxCh7.Checked;
			ApplyCh(bEnabled);

			timer1.Enabled = true;
		}

		private void cbxChannel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// SelectedIndex is -1 when nothing is chosen, so this handler relies on a channel
			// being selected.
			timer1.Enabled = false;
			// Reads the newly chosen channel's range and moves the range combo to it.
			RefreshChannelRange(cbxChannel.SelectedIndex, true);
			timer1.Enabled = true;
		}

		private void ApplyRange(int idxChannel, int idxRange, bool bShowDone)
		{
			int iCh = idxChannel;
			// Converts the combo index to the device code. Load turns the file's stored code into
			// an index with GetRangeIndex, and this line turns it back into that code.
			byte byRangeCode = AnalogInput.GetRangeCode(m_Adam4000Type, idxRange);
			if(adamCom.AnalogInput(m_iAddr).SetInputRange(iCh, byRangeCode))
			{
				if(bShowDone)
					MessageBox.Show("Change input range done!", "Information");
				// Reads the range back so m_byRange matches what the module actually holds. The
				// combo is not re-selected here.
				RefreshChannelRange(iCh, false);
			}
			else
				MessageBox.Show("Change input range failed!",
					"Error", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
		}

		private void btnApplyRange_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			// Applies the range combo's choice to the selected channel, with the timer stopped so
			// no poll runs during the write and read-back.
			ApplyRange(cbxChannel.SelectedIndex, cbxInputRange.SelectedIndex, true);
			timer1.Enabled = true;
		}
		
		private void btnWaveScan_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			
			// High/low limits and units are taken from the cached m_byRange codes, so they reflect
			// the last range read from the module.
			float[] fHigh = new float[m_iChTotal];
			float[] fLow  = new float[m_iChTotal];
			string[] sUnit = new string[m_iChTotal];
			for(int i=0; i<m_iChTotal; i++)
			{
				AnalogInput.GetRangeHighLow(m_Adam4000Type, m_byRange[i], out fHigh[i], out fLow[i]);
				sUnit[i] = AnalogInput.GetUnitName(m_Adam4000Type, m_byRange[i]);
			}

			// Drops any earlier trend form reference before a new one is created.
			if(frmWaveScan != null)
			{
				frmWaveScan = null;
			}

			// The timer and the enable array are passed by ref so the trend form can drive
			// polling. The interval is restored afterwards in case that form changed it.
			frmWaveScan = new FormWaveScan(m_Adam4000Type.ToString(), ref timer1, ref m_bEnabled, m_iChTotal, 
				ref fHigh, ref fLow, ref sUnit, m_iInterval);
			// While this modal dialog is open the timer keeps ticking, and RefreshAIValues pushes
			// each sample into it through frmWaveScan.
			frmWaveScan.ShowDialog();
			frmWaveScan.Dispose();
			// Cleared so later ticks stop sending data to the closed form.
			frmWaveScan = null;

			timer1.Interval = m_iInterval;
			timer1.Enabled = true;
		}

		/// <summary>
		/// Non-null only while the wait dialog of ApplyModule is shown.
		/// </summary>
		private FormWait wait;
		/// <summary>
		/// Created in the constructor with one flag per channel and only refilled in place
		/// afterwards; the trend form holds the same array by ref.
		/// </summary>
		private bool[] m_bEnabled;
		private GroupBox gbxConfig;
		private Button btnSave;
		private Button btnLoad;
		/// <summary>
		/// Set only while the trend dialog runs in btnWaveScan_Click.
		/// </summary>
		private FormWaveScan frmWaveScan;

		/// <summary>
		/// Builds a DataSet named "CFG_" plus the module type, with three one-row tables: Module,
		/// AiRange and AiMask. Every value is stored as text. The file is written through
		/// ClassBasicFcn.SaveXmlDataset, and any exception is shown in a message box instead of
		/// propagating.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog sfdSave = new SaveFileDialog();
			sfdSave.Filter = "xml files (*.xml)|*.xml" ;
			sfdSave.FilterIndex = 2;
			sfdSave.RestoreDirectory = true;
			// The default file name matches the DataSet name that Load checks.
			sfdSave.FileName = "CFG_" + m_Adam4000Type.ToString(); 

			if (sfdSave.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				try
				{
					// Create New DataSet
					System.Data.DataSet dsXml = new System.Data.DataSet("CFG_" + m_Adam4000Type.ToString());

						//Table ("Module")
					System.Data.DataTable dtMod = new System.Data.DataTable("Module");
						//Columns
					dtMod.Columns.Add("Baudrate");
					dtMod.Columns.Add("Checksum");
					dtMod.Columns.Add("IntegrationTime");
						//Rows
					System.Data.DataRow dr = dtMod.NewRow();
					// Baud rate and integration are saved as list indexes, not device codes. A
					// file is only meaningful with the same Configuration/AnalogInput tables.
					dr["Baudrate"] = cbxBaud.SelectedIndex.ToString();
					dr["Checksum"] = chkboxChecksum.Checked.ToString();
					dr["IntegrationTime"] = cbxIntegration.SelectedIndex.ToString();
					dtMod.Rows.Add(dr);

						//Table ("AiRange")
					dsXml.Tables.Add(dtMod);
					System.Data.DataTable dtAiRange = new System.Data.DataTable("AiRange");
						//Columns
					for(int i=0; i<m_iChTotal; i++)
						dtAiRange.Columns.Add("Ch" + i.ToString());
						//Rows
					dr = dtAiRange.NewRow();
					for(int i=0; i<dtAiRange.Columns.Count; i++)
						dr[i] = m_byRange[i].ToString();
					dtAiRange.Rows.Add(dr);

						//Table ("AiMask")
					dsXml.Tables.Add(dtAiRange);
					System.Data.DataTable dtAiMask = new System.Data.DataTable("AiMask");
						//Columns
					for(int i=0; i<m_iChTotal; i++)
					{
						dtAiMask.Columns.Add("Ch" + i.ToString());
					}
						//Rows
					dr = dtAiMask.NewRow();
					for(int i=0; i<dtAiMask.Columns.Count; i++)
						dr[i] = m_bEnabled[i].ToString();
					dtAiMask.Rows.Add(dr);

					dsXml.Tables.Add(dtAiMask);
					Cursor.Current = Cursors.WaitCursor; 
					ClassBasicFcn.SaveXmlDataset(sfdSave.FileName, ref dsXml);
					Cursor.Current = Cursors.Default;  
				}
				catch(Exception ex)
				{
					string sMsg = ex.Message;
					string sTitle = "Exception";
					MessageBox.Show(sMsg, sTitle, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
				}
			}		
		}

		/// <summary>
		/// Applies a saved file in a fixed order: type check, module settings, channel ranges, then
		/// enable flags. A missing table is skipped. An exception stops the remaining steps, but
		/// writes already sent stay on the module.
		/// </summary>
		private void btnLoad_Click(object sender, System.EventArgs e)
		{		
			OpenFileDialog odfOpen = new OpenFileDialog();
		    	
			odfOpen.Filter = "xml files (*.xml)|*.xml";
			odfOpen.FilterIndex = 0;
			odfOpen.RestoreDirectory = true;
    			
			if (DialogResult.OK == odfOpen.ShowDialog())
			{
				try
				{
					DataSet  dataSet;
					
					// When the file cannot be read as a DataSet nothing is sent and no message is
					// shown.
					if( ClassBasicFcn.GetXmlDataset(odfOpen.FileName, out dataSet) == true)
					{
						// The DataSet name must equal the "CFG_" + type name written by Save.
						// Files for other module types are rejected before anything is sent.
						if(dataSet.DataSetName != "CFG_"+m_Adam4000Type.ToString())
						{
							MessageBox.Show("The file is illegal!\nPlease select the configuration file of "+
								m_Adam4000Type.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
							return;
						}

						//Table("Module")
						DataTable dtMod = dataSet.Tables["Module"];
						// Only the first row of each table is used.
						if(dtMod != null)
						{
							// Baud rate, checksum and integration from the file are applied only
							// in initial mode. Otherwise the current screen values are sent again
							// instead.
							if(m_iAddr == 0)
							    ApplyModule(Convert.ToInt32(dtMod.Rows[0]["Baudrate"].ToString()), 
									Convert.ToBoolean(dtMod.Rows[0]["Checksum"].ToString()),
									Convert.ToInt32(dtMod.Rows[0]["IntegrationTime"].ToString()));
							else
							{
								MessageBox.Show("Basic module setting can only be set at initial mode.\nEx: Baudrate, Checksum, Protocol, Dataformat",
									"Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                                ApplyModule(cbxBaud.SelectedIndex, chkboxChecksum.Checked, cbxIntegration.SelectedIndex);
							}
						}

						// Repaints the form between the blocking steps of the load so the screen
						// does not appear frozen.
						this.Update();

						//Table("AiRange")
						DataTable m_dtAiRange = dataSet.Tables["AiRange"];
						DataRow dr;
						if(m_dtAiRange != null)
						{    						
							Cursor.Current = Cursors.WaitCursor;  
							// Column position is used as the channel number, so columns must be in
							// Ch0, Ch1 order as written by Save.
							dr = m_dtAiRange.Rows[0];
							for(int i=0; i<m_dtAiRange.Columns.Count; i++)
							{
								// Only the last channel shows the "done" box, so loading eight
								// ranges produces one message. Failures still show one error each.
								if(i == m_dtAiRange.Columns.Count -1)
									ApplyRange(i, AnalogInput.GetRangeIndex(m_Adam4000Type, Convert.ToByte(dr[i])), true);
								else
									ApplyRange(i, AnalogInput.GetRangeIndex(m_Adam4000Type, Convert.ToByte(dr[i])), false);
							}
							Cursor.Current = Cursors.Default; 
						}

						this.Update();

						//Table("AiMask")
						DataTable dtAiMask = dataSet.Tables["AiMask"];
						if(dtAiMask != null)
						{							
							// The array is sized from the file's column count, so the channel
							// count comes from the file rather than m_iChTotal.
							bool[] bEnabled = new bool[dtAiMask.Columns.Count];
							dr = dtAiMask.Rows[0];
							for(int i=0; i<dtAiMask.Columns.Count; i++)
							{
								// Each cell must hold text Convert.ToBoolean accepts, such as
								// "True"; anything else throws and reaches the catch below.
								bEnabled[i] = Convert.ToBoolean(dr[i]);
							}
							// Writes the file's flags and reads them back into the check boxes and
							// m_bEnabled.
							ApplyCh(bEnabled);
						}
					}
				}
				catch(Exception ex)
				{
					// Covers parse errors, missing rows and failed conversions anywhere in the
					// load.
					string sMsg = ex.Message;
					string sTitle = "Exception";
					MessageBox.Show(sMsg, sTitle, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
				}
			}
		}
	}
}
