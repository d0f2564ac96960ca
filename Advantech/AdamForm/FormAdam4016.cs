/*
 * Lets a user set up and watch one ADAM-4016 module, reached through a shared AdamCom object at
 * address m_iAddr, on three tabs: module settings, analog input with alarms and calibration, and
 * excitation output with digital outputs. The constructor fills the combo boxes from library
 * lookup tables. Load then reads the module into m_adamConfig, which most later handlers read. A
 * tab switch refreshes that tab once and, for the input and output tabs, starts timer1, whose
 * ticks poll the tab and count consecutive failures. Handlers that write to the module pause the
 * timer around the write and read the result back.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.Graph;
using Advantech.IOUserCtl;
	
namespace Advantech.AdamForm
{
	/// <summary>
	/// Summary description for FormAdam4016.
	/// </summary>
	public class FormAdam4016 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Tab index 0, 1 or 2 picks the refresh path in both the tab-switch handler and
		/// timer1_Tick, so reordering the pages changes which module calls run.
		/// </summary>
		private System.Windows.Forms.TabControl tabControlChannel;
		private System.Windows.Forms.TabPage tabPageModule;
		private System.Windows.Forms.Button btnApplyModule;
		private System.Windows.Forms.ComboBox cbxDataformat;
		private System.Windows.Forms.Label labelDataFormat;
		private System.Windows.Forms.ComboBox cbxIntegration;
		private System.Windows.Forms.ComboBox cbxInputRange;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		/// <summary>
		/// The designer bounds this to 0..255; ApplyModule turns its value into the module's new
		/// address.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numAddrDec;
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// Read-only; RefreshConfiguration writes the address here in two-digit hex.
		/// </summary>
		private System.Windows.Forms.TextBox txtAddrHex;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox cbxBaud;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox chkboxChecksum;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtVersion;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TabPage tabPageInput;
		private System.Windows.Forms.Panel panelAlarm;
		private System.Windows.Forms.Button btnClearLatch;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox txtLowAlarm;
		/// <summary>
		/// Mirrors alarm DO 1 after each read; btnDOCh0 and btnDOCh1 read this light to rebuild the
		/// pair they write.
		/// </summary>
		private Advantech.Graph.AdamLight adamLightHigh;
		/// <summary>
		/// Mirrors alarm DO 0, read back the same way as adamLightHigh.
		/// </summary>
		private Advantech.Graph.AdamLight adamLightLow;
		private System.Windows.Forms.Button btnDOCh1;
		private System.Windows.Forms.Button btnDOCh0;
		private System.Windows.Forms.Button btnApplyHighAlarm;
		private System.Windows.Forms.Button btnApplyLowAlarm;
		private System.Windows.Forms.Button btnApplyAlarmType;
		private System.Windows.Forms.ComboBox cbxAlarmType;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox txtHighAlarm;
		private System.Windows.Forms.Panel panelCalibration;
		private System.Windows.Forms.Button btnSpanCalib;
		private System.Windows.Forms.Button btnZeroCalib;
		private System.Windows.Forms.TextBox txtAIValue;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TabPage tabPageOutput;
		private System.Windows.Forms.TextBox txtStartupValue;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox txtCurrentValue;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Button btnDO3;
		private System.Windows.Forms.Button btnDO2;
		/// <summary>
		/// adamLight0..3 show the four outputs read by RefreshDO; the DO button handlers take the
		/// current state of a light, invert one of them and write it back.
		/// </summary>
		private Advantech.Graph.AdamLight adamLight3;
		private Advantech.Graph.AdamLight adamLight2;
		private Advantech.Graph.AdamLight adamLight1;
		private Advantech.Graph.AdamLight adamLight0;
		private System.Windows.Forms.Button btnDO1;
		private System.Windows.Forms.Button btnDO0;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Button btnTrimZero;
		private System.Windows.Forms.Button btnTrimSpan;
		private System.Windows.Forms.Panel panelOutput;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Button btnSetAsStartup;
		private System.Windows.Forms.Button btnApplyOutput;
		private System.Windows.Forms.TextBox txtOutputValue;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label lblHigh;
		private System.Windows.Forms.Label lblLow;
		/// <summary>
		/// The designer gives a range of 0..4095, which the code maps linearly onto 0..10 V in both
		/// directions.
		/// </summary>
		private System.Windows.Forms.TrackBar trackBar1;
		private System.Windows.Forms.Label lblTitle;
		/// <summary>
		/// Polling timer; Load sets its interval from m_iInterval, most write handlers disable it
		/// around their module calls, and btnWaveScan hands it by ref to the trend form.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Tree owned by the caller; ApplyModule relabels its selected node after the module is
        /// readdressed.
        /// </summary>
        private TreeView m_ComTree;
        /// <summary>
        /// Item 0 holds the model name, item 1 the polling status and item 2 accumulates
        /// "...failed;" messages until the next tab switch clears it.
        /// </summary>
        private StatusStrip m_statusBarMain;
        /// <summary>
        /// Shared by ref with the caller and passed on to the calibration dialogs; every module
        /// read and write in this form goes through it.
        /// </summary>
        private AdamCom adamCom;
		/// <summary>
		/// Picks the library lookup tables for ranges, formats and alarm modes, and forms the
		/// "CFG_" name used by Save and Load.
		/// </summary>
		private Adam4000Type m_Adam4000Type;
		/// <summary>
		/// Null until the first successful GetModuleConfig in RefreshConfiguration; ApplyModule
		/// edits it in place and sends it back.
		/// </summary>
		private Adam4000Config m_adamConfig;
		/// <summary>
		/// Address used in every module call. At 0 RefreshConfiguration unlocks the locked settings
		/// and Load applies every stored setting; ApplyModule updates it after a readdress.
		/// </summary>
		private int m_iAddr;
		/// <summary>
		/// Polling period in milliseconds; it is also restored to timer1 after the trend form
		/// closes.
		/// </summary>
		private int m_iInterval;
		/// <summary>
		/// Consecutive failed ticks; reset by a success and on each switch to the input or output
		/// tab.
		/// </summary>
		private int m_iFailCount;
		/// <summary>
		/// Total successful ticks since Load; it drives the status text and the every-50 collection
		/// in timer1_Tick.
		/// </summary>
		private int m_iScanCount;

        private Advantech.Graph.AdamMeter adamMeterAI;
		private System.Windows.Forms.Button btnWaveScan;
        /// <summary>
        /// Modal delay dialog, created for one write, disposed and set back to null each time.
        /// </summary>
        private FormWait wait;
		private System.Windows.Forms.GroupBox gbxConfig;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnLoad;

        /// <summary>
        /// Set only while the trend dialog is open; RefreshAIValue pushes each sample to it when it
        /// is not null.
        /// </summary>
        private FormWaveScan frmWaveScan;

		/// <summary>
		/// Stores the shared status bar, tree and AdamCom and fills the lookup lists, but talks to
		/// no module; the first read happens in FormAdam4016_Load, which also clears the wait
		/// cursor set here.
		/// </summary>
		public FormAdam4016(ref StatusStrip statusBarMain, ref TreeView tree, ref AdamCom adamCom, int i_iAddr, Adam4000Type i_Adam4000Type, int i_iInterval)
		{
			//
			// Required for Windows Form Designer support
			//
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			// Must run first because it creates the combo boxes filled below.
			InitializeComponent();
            m_ComTree = tree;
            m_statusBarMain = statusBarMain;
            this.adamCom = adamCom;
			m_iAddr = i_iAddr;
			m_Adam4000Type = i_Adam4000Type;
			m_adamConfig = null;
			m_iInterval = i_iInterval;

			// Retrieve Configuration parameters
			// 1. Baudrate
			int iCount = Configuration.GetBaudrateTotal();
			// Items are added in library index order so that the Get...Index lookups in
			// RefreshConfiguration select the matching entry; input range, data format and
			// integration follow the same rule.
			for (int i = 0; i < iCount; i++)
				cbxBaud.Items.Add(Configuration.GetBaudrateName(Configuration.GetBaudrateCode(i)));
			// 2. Input range
			iCount = AnalogInput.GetRangeTotal(m_Adam4000Type);
			// The range list depends on m_Adam4000Type, so the combo index maps to a range code
			// only through the same type.
			for (int i = 0; i < iCount; i++)
				cbxInputRange.Items.Add(AnalogInput.GetRangeName(m_Adam4000Type, AnalogInput.GetRangeCode(m_Adam4000Type, i)));
			// 3. Data format
			iCount = AnalogInput.GetDataFormatTotal(m_Adam4000Type);
			for (int i = 0; i < iCount; i++)
				cbxDataformat.Items.Add(AnalogInput.GetDataFormatName(m_Adam4000Type, AnalogInput.GetDataFormatCode(m_Adam4000Type, i)));
			// 4. Integration time
			for (int i = 0; i < AnalogInput.GetIntegrationTotal(AdamType.Adam4000); i++)
				cbxIntegration.Items.Add(AnalogInput.GetIntegrationName(AdamType.Adam4000, AnalogInput.GetIntegrationCode(AdamType.Adam4000, i)));
			// 5. Alarm type
			iCount = Alarm.GetModeTotal(m_Adam4000Type);
			// ApplyAlarmType and the saved file both rely on this order, since they turn a combo
			// index back into a mode code.
			for (int i = 0; i < iCount; i++)
				cbxAlarmType.Items.Add(Alarm.GetModeName(m_Adam4000Type, Alarm.GetModeCode(m_Adam4000Type, i)));

			lblTitle.Text = "ADAM-4016";
            // Item 0 of the caller's status bar is overwritten with the model name.
            m_statusBarMain.Items[0].Text = "ADAM-4016:";
		}

		/// <summary>
		/// panelCalibration holds the input zero and span buttons, and panel5 the output trims; the
		/// designer starts both disabled.
		/// </summary>
		public void EnableCalibration(bool bEnable)
		{
			panelCalibration.Enabled = bEnable;
			panel5.Enabled = bEnable;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; the dialogs opened by handlers are
			// disposed where they are shown.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdam4016));
            this.tabControlChannel = new System.Windows.Forms.TabControl();
            this.tabPageModule = new System.Windows.Forms.TabPage();
            this.gbxConfig = new System.Windows.Forms.GroupBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnApplyModule = new System.Windows.Forms.Button();
            this.cbxDataformat = new System.Windows.Forms.ComboBox();
            this.labelDataFormat = new System.Windows.Forms.Label();
            this.cbxIntegration = new System.Windows.Forms.ComboBox();
            this.cbxInputRange = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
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
            this.tabPageInput = new System.Windows.Forms.TabPage();
            this.btnWaveScan = new System.Windows.Forms.Button();
            this.adamMeterAI = new Advantech.Graph.AdamMeter();
            this.panelAlarm = new System.Windows.Forms.Panel();
            this.btnClearLatch = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.txtLowAlarm = new System.Windows.Forms.TextBox();
            this.btnDOCh1 = new System.Windows.Forms.Button();
            this.btnDOCh0 = new System.Windows.Forms.Button();
            this.btnApplyHighAlarm = new System.Windows.Forms.Button();
            this.btnApplyLowAlarm = new System.Windows.Forms.Button();
            this.btnApplyAlarmType = new System.Windows.Forms.Button();
            this.cbxAlarmType = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtHighAlarm = new System.Windows.Forms.TextBox();
            this.adamLightHigh = new Advantech.Graph.AdamLight();
            this.adamLightLow = new Advantech.Graph.AdamLight();
            this.panelCalibration = new System.Windows.Forms.Panel();
            this.btnSpanCalib = new System.Windows.Forms.Button();
            this.btnZeroCalib = new System.Windows.Forms.Button();
            this.txtAIValue = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tabPageOutput = new System.Windows.Forms.TabPage();
            this.txtStartupValue = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtCurrentValue = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnDO3 = new System.Windows.Forms.Button();
            this.btnDO2 = new System.Windows.Forms.Button();
            this.btnDO1 = new System.Windows.Forms.Button();
            this.btnDO0 = new System.Windows.Forms.Button();
            this.adamLight3 = new Advantech.Graph.AdamLight();
            this.adamLight2 = new Advantech.Graph.AdamLight();
            this.adamLight1 = new Advantech.Graph.AdamLight();
            this.adamLight0 = new Advantech.Graph.AdamLight();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnTrimZero = new System.Windows.Forms.Button();
            this.btnTrimSpan = new System.Windows.Forms.Button();
            this.panelOutput = new System.Windows.Forms.Panel();
            this.label16 = new System.Windows.Forms.Label();
            this.btnSetAsStartup = new System.Windows.Forms.Button();
            this.btnApplyOutput = new System.Windows.Forms.Button();
            this.txtOutputValue = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.lblHigh = new System.Windows.Forms.Label();
            this.lblLow = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.lblTitle = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabControlChannel.SuspendLayout();
            this.tabPageModule.SuspendLayout();
            this.gbxConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAddrDec)).BeginInit();
            this.tabPageInput.SuspendLayout();
            this.panelAlarm.SuspendLayout();
            this.panelCalibration.SuspendLayout();
            this.tabPageOutput.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panelOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlChannel
            // 
            this.tabControlChannel.Controls.Add(this.tabPageModule);
            this.tabControlChannel.Controls.Add(this.tabPageInput);
            this.tabControlChannel.Controls.Add(this.tabPageOutput);
            this.tabControlChannel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.tabPageModule.Controls.Add(this.btnApplyModule);
            this.tabPageModule.Controls.Add(this.cbxDataformat);
            this.tabPageModule.Controls.Add(this.labelDataFormat);
            this.tabPageModule.Controls.Add(this.cbxIntegration);
            this.tabPageModule.Controls.Add(this.cbxInputRange);
            this.tabPageModule.Controls.Add(this.label7);
            this.tabPageModule.Controls.Add(this.label8);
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
            this.gbxConfig.Location = new System.Drawing.Point(384, 61);
            this.gbxConfig.Name = "gbxConfig";
            this.gbxConfig.Size = new System.Drawing.Size(144, 103);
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
            this.btnSave.TabIndex = 10;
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
            this.btnLoad.TabIndex = 11;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = false;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnApplyModule
            // 
            this.btnApplyModule.Location = new System.Drawing.Point(400, 16);
            this.btnApplyModule.Name = "btnApplyModule";
            this.btnApplyModule.Size = new System.Drawing.Size(118, 27);
            this.btnApplyModule.TabIndex = 9;
            this.btnApplyModule.Text = "Apply change";
            this.btnApplyModule.Click += new System.EventHandler(this.btnApplyModule_Click);
            // 
            // cbxDataformat
            // 
            this.cbxDataformat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDataformat.Enabled = false;
            this.cbxDataformat.Location = new System.Drawing.Point(136, 176);
            this.cbxDataformat.Name = "cbxDataformat";
            this.cbxDataformat.Size = new System.Drawing.Size(200, 22);
            this.cbxDataformat.TabIndex = 7;
            // 
            // labelDataFormat
            // 
            this.labelDataFormat.Location = new System.Drawing.Point(16, 176);
            this.labelDataFormat.Name = "labelDataFormat";
            this.labelDataFormat.Size = new System.Drawing.Size(112, 24);
            this.labelDataFormat.TabIndex = 2;
            this.labelDataFormat.Text = "Data format:";
            // 
            // cbxIntegration
            // 
            this.cbxIntegration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxIntegration.Enabled = false;
            this.cbxIntegration.Location = new System.Drawing.Point(136, 208);
            this.cbxIntegration.Name = "cbxIntegration";
            this.cbxIntegration.Size = new System.Drawing.Size(112, 22);
            this.cbxIntegration.TabIndex = 8;
            // 
            // cbxInputRange
            // 
            this.cbxInputRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxInputRange.Location = new System.Drawing.Point(136, 144);
            this.cbxInputRange.Name = "cbxInputRange";
            this.cbxInputRange.Size = new System.Drawing.Size(208, 22);
            this.cbxInputRange.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(16, 208);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(112, 24);
            this.label7.TabIndex = 5;
            this.label7.Text = "Integration time:";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(16, 144);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(112, 24);
            this.label8.TabIndex = 6;
            this.label8.Text = "Input range:";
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
            this.label6.TabIndex = 8;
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
            this.label5.TabIndex = 10;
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
            this.label4.TabIndex = 12;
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
            this.label3.TabIndex = 14;
            this.label3.Text = "Baudrate:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 24);
            this.label2.TabIndex = 15;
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
            this.label1.TabIndex = 17;
            this.label1.Text = "Firmware version:";
            // 
            // tabPageInput
            // 
            this.tabPageInput.Controls.Add(this.btnWaveScan);
            this.tabPageInput.Controls.Add(this.adamMeterAI);
            this.tabPageInput.Controls.Add(this.panelAlarm);
            this.tabPageInput.Controls.Add(this.panelCalibration);
            this.tabPageInput.Controls.Add(this.txtAIValue);
            this.tabPageInput.Controls.Add(this.label9);
            this.tabPageInput.Location = new System.Drawing.Point(4, 23);
            this.tabPageInput.Name = "tabPageInput";
            this.tabPageInput.Size = new System.Drawing.Size(544, 357);
            this.tabPageInput.TabIndex = 1;
            this.tabPageInput.Text = "Input";
            this.tabPageInput.Visible = false;
            // 
            // btnWaveScan
            // 
            this.btnWaveScan.Location = new System.Drawing.Point(432, 16);
            this.btnWaveScan.Name = "btnWaveScan";
            this.btnWaveScan.Size = new System.Drawing.Size(104, 32);
            this.btnWaveScan.TabIndex = 14;
            this.btnWaveScan.Text = "Trend Log";
            this.btnWaveScan.Click += new System.EventHandler(this.btnWaveScan_Click);
            // 
            // adamMeterAI
            // 
            this.adamMeterAI.BackDarkColor = System.Drawing.Color.Black;
            this.adamMeterAI.BackLightColor = System.Drawing.Color.White;
            this.adamMeterAI.CenterColor = System.Drawing.Color.Black;
            this.adamMeterAI.CenterWidth = 10F;
            this.adamMeterAI.DisplayAutoCenter = true;
            this.adamMeterAI.DisplayBackDarkColor = System.Drawing.Color.LightGray;
            this.adamMeterAI.DisplayBackLightColor = System.Drawing.Color.White;
            this.adamMeterAI.DisplayDecimalPoint = 1;
            this.adamMeterAI.DisplayDigitalCount = 6;
            this.adamMeterAI.DisplayLedOffColor = System.Drawing.Color.LightGray;
            this.adamMeterAI.DisplayLedOnColor = System.Drawing.Color.Red;
            this.adamMeterAI.DisplayLineWidth = 2;
            this.adamMeterAI.DisplayShown = true;
            this.adamMeterAI.DisplaySize = new System.Drawing.Size(80, 16);
            this.adamMeterAI.Location = new System.Drawing.Point(192, 16);
            this.adamMeterAI.MajorTickCount = 10;
            this.adamMeterAI.Maximum = 100F;
            this.adamMeterAI.Minimum = 0F;
            this.adamMeterAI.MinorTickCount = 5;
            this.adamMeterAI.Name = "adamMeterAI";
            this.adamMeterAI.NeedleColor = System.Drawing.Color.Red;
            this.adamMeterAI.Registration = "REGISTRATION_KEY_PLACEHOLDER";
            this.adamMeterAI.Size = new System.Drawing.Size(200, 200);
            this.adamMeterAI.TabIndex = 4;
            this.adamMeterAI.Text = "adamMeter1";
            this.adamMeterAI.TickColor = System.Drawing.Color.White;
            this.adamMeterAI.Unit = "";
            this.adamMeterAI.Value = 0F;
            // 
            // panelAlarm
            // 
            this.panelAlarm.BackColor = System.Drawing.Color.SkyBlue;
            this.panelAlarm.Controls.Add(this.btnClearLatch);
            this.panelAlarm.Controls.Add(this.label11);
            this.panelAlarm.Controls.Add(this.txtLowAlarm);
            this.panelAlarm.Controls.Add(this.btnDOCh1);
            this.panelAlarm.Controls.Add(this.btnDOCh0);
            this.panelAlarm.Controls.Add(this.btnApplyHighAlarm);
            this.panelAlarm.Controls.Add(this.btnApplyLowAlarm);
            this.panelAlarm.Controls.Add(this.btnApplyAlarmType);
            this.panelAlarm.Controls.Add(this.cbxAlarmType);
            this.panelAlarm.Controls.Add(this.label12);
            this.panelAlarm.Controls.Add(this.label10);
            this.panelAlarm.Controls.Add(this.txtHighAlarm);
            this.panelAlarm.Controls.Add(this.adamLightHigh);
            this.panelAlarm.Controls.Add(this.adamLightLow);
            this.panelAlarm.Location = new System.Drawing.Point(16, 232);
            this.panelAlarm.Name = "panelAlarm";
            this.panelAlarm.Size = new System.Drawing.Size(520, 112);
            this.panelAlarm.TabIndex = 0;
            // 
            // btnClearLatch
            // 
            this.btnClearLatch.BackColor = System.Drawing.SystemColors.Control;
            this.btnClearLatch.Location = new System.Drawing.Point(352, 16);
            this.btnClearLatch.Name = "btnClearLatch";
            this.btnClearLatch.Size = new System.Drawing.Size(120, 24);
            this.btnClearLatch.TabIndex = 19;
            this.btnClearLatch.Text = "Clear latch";
            this.btnClearLatch.UseVisualStyleBackColor = false;
            this.btnClearLatch.Click += new System.EventHandler(this.btnClearLatch_Click);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(16, 48);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(104, 24);
            this.label11.TabIndex = 1;
            this.label11.Text = "Low alarm limit:";
            // 
            // txtLowAlarm
            // 
            this.txtLowAlarm.Location = new System.Drawing.Point(128, 48);
            this.txtLowAlarm.MaxLength = 7;
            this.txtLowAlarm.Name = "txtLowAlarm";
            this.txtLowAlarm.Size = new System.Drawing.Size(112, 20);
            this.txtLowAlarm.TabIndex = 16;
            this.txtLowAlarm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAlarm_KeyPress);
            // 
            // btnDOCh1
            // 
            this.btnDOCh1.BackColor = System.Drawing.SystemColors.Control;
            this.btnDOCh1.Location = new System.Drawing.Point(352, 80);
            this.btnDOCh1.Name = "btnDOCh1";
            this.btnDOCh1.Size = new System.Drawing.Size(120, 24);
            this.btnDOCh1.TabIndex = 23;
            this.btnDOCh1.Text = "DO-1 (High alarm)";
            this.btnDOCh1.UseVisualStyleBackColor = false;
            this.btnDOCh1.Click += new System.EventHandler(this.btnDOCh1_Click);
            // 
            // btnDOCh0
            // 
            this.btnDOCh0.BackColor = System.Drawing.SystemColors.Control;
            this.btnDOCh0.Location = new System.Drawing.Point(352, 48);
            this.btnDOCh0.Name = "btnDOCh0";
            this.btnDOCh0.Size = new System.Drawing.Size(120, 24);
            this.btnDOCh0.TabIndex = 21;
            this.btnDOCh0.Text = "DO-0 (Low alarm)";
            this.btnDOCh0.UseVisualStyleBackColor = false;
            this.btnDOCh0.Click += new System.EventHandler(this.btnDOCh0_Click);
            // 
            // btnApplyHighAlarm
            // 
            this.btnApplyHighAlarm.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyHighAlarm.Location = new System.Drawing.Point(264, 80);
            this.btnApplyHighAlarm.Name = "btnApplyHighAlarm";
            this.btnApplyHighAlarm.Size = new System.Drawing.Size(76, 24);
            this.btnApplyHighAlarm.TabIndex = 22;
            this.btnApplyHighAlarm.Text = "Apply";
            this.btnApplyHighAlarm.UseVisualStyleBackColor = false;
            this.btnApplyHighAlarm.Click += new System.EventHandler(this.btnApplyHighAlarm_Click);
            // 
            // btnApplyLowAlarm
            // 
            this.btnApplyLowAlarm.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyLowAlarm.Location = new System.Drawing.Point(264, 48);
            this.btnApplyLowAlarm.Name = "btnApplyLowAlarm";
            this.btnApplyLowAlarm.Size = new System.Drawing.Size(76, 24);
            this.btnApplyLowAlarm.TabIndex = 20;
            this.btnApplyLowAlarm.Text = "Apply";
            this.btnApplyLowAlarm.UseVisualStyleBackColor = false;
            this.btnApplyLowAlarm.Click += new System.EventHandler(this.btnApplyLowAlarm_Click);
            // 
            // btnApplyAlarmType
            // 
            this.btnApplyAlarmType.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyAlarmType.Location = new System.Drawing.Point(264, 16);
            this.btnApplyAlarmType.Name = "btnApplyAlarmType";
            this.btnApplyAlarmType.Size = new System.Drawing.Size(76, 24);
            this.btnApplyAlarmType.TabIndex = 18;
            this.btnApplyAlarmType.Text = "Apply";
            this.btnApplyAlarmType.UseVisualStyleBackColor = false;
            this.btnApplyAlarmType.Click += new System.EventHandler(this.btnApplyAlarmType_Click);
            // 
            // cbxAlarmType
            // 
            this.cbxAlarmType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAlarmType.Location = new System.Drawing.Point(128, 16);
            this.cbxAlarmType.Name = "cbxAlarmType";
            this.cbxAlarmType.Size = new System.Drawing.Size(128, 22);
            this.cbxAlarmType.TabIndex = 15;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(16, 16);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(104, 24);
            this.label12.TabIndex = 11;
            this.label12.Text = "Alarm type:";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(16, 80);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(104, 24);
            this.label10.TabIndex = 12;
            this.label10.Text = "High alarm limit:";
            // 
            // txtHighAlarm
            // 
            this.txtHighAlarm.Location = new System.Drawing.Point(128, 80);
            this.txtHighAlarm.MaxLength = 7;
            this.txtHighAlarm.Name = "txtHighAlarm";
            this.txtHighAlarm.Size = new System.Drawing.Size(112, 20);
            this.txtHighAlarm.TabIndex = 17;
            this.txtHighAlarm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAlarm_KeyPress);
            // 
            // adamLightHigh
            // 
            this.adamLightHigh.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightHigh.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightHigh.LightOnColor = System.Drawing.Color.Red;
            this.adamLightHigh.Location = new System.Drawing.Point(480, 80);
            this.adamLightHigh.Name = "adamLightHigh";
            this.adamLightHigh.Registration = "";
            this.adamLightHigh.Size = new System.Drawing.Size(24, 24);
            this.adamLightHigh.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightHigh.TabIndex = 3;
            this.adamLightHigh.Value = false;
            // 
            // adamLightLow
            // 
            this.adamLightLow.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightLow.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightLow.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightLow.Location = new System.Drawing.Point(480, 48);
            this.adamLightLow.Name = "adamLightLow";
            this.adamLightLow.Registration = "";
            this.adamLightLow.Size = new System.Drawing.Size(24, 24);
            this.adamLightLow.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLightLow.TabIndex = 4;
            this.adamLightLow.Value = false;
            // 
            // panelCalibration
            // 
            this.panelCalibration.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCalibration.Controls.Add(this.btnSpanCalib);
            this.panelCalibration.Controls.Add(this.btnZeroCalib);
            this.panelCalibration.Enabled = false;
            this.panelCalibration.Location = new System.Drawing.Point(16, 80);
            this.panelCalibration.Name = "panelCalibration";
            this.panelCalibration.Size = new System.Drawing.Size(136, 144);
            this.panelCalibration.TabIndex = 1;
            // 
            // btnSpanCalib
            // 
            this.btnSpanCalib.BackColor = System.Drawing.SystemColors.Control;
            this.btnSpanCalib.Location = new System.Drawing.Point(8, 56);
            this.btnSpanCalib.Name = "btnSpanCalib";
            this.btnSpanCalib.Size = new System.Drawing.Size(120, 32);
            this.btnSpanCalib.TabIndex = 13;
            this.btnSpanCalib.Text = "Span calibration";
            this.btnSpanCalib.UseVisualStyleBackColor = false;
            this.btnSpanCalib.Click += new System.EventHandler(this.btnSpanCalib_Click);
            // 
            // btnZeroCalib
            // 
            this.btnZeroCalib.BackColor = System.Drawing.SystemColors.Control;
            this.btnZeroCalib.Location = new System.Drawing.Point(8, 16);
            this.btnZeroCalib.Name = "btnZeroCalib";
            this.btnZeroCalib.Size = new System.Drawing.Size(120, 32);
            this.btnZeroCalib.TabIndex = 12;
            this.btnZeroCalib.Text = "Zero calibration";
            this.btnZeroCalib.UseVisualStyleBackColor = false;
            this.btnZeroCalib.Click += new System.EventHandler(this.btnZeroCalib_Click);
            // 
            // txtAIValue
            // 
            this.txtAIValue.Location = new System.Drawing.Point(16, 48);
            this.txtAIValue.Name = "txtAIValue";
            this.txtAIValue.ReadOnly = true;
            this.txtAIValue.Size = new System.Drawing.Size(136, 20);
            this.txtAIValue.TabIndex = 2;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(16, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(136, 24);
            this.label9.TabIndex = 3;
            this.label9.Text = "AI value:";
            // 
            // tabPageOutput
            // 
            this.tabPageOutput.Controls.Add(this.txtStartupValue);
            this.tabPageOutput.Controls.Add(this.label14);
            this.tabPageOutput.Controls.Add(this.txtCurrentValue);
            this.tabPageOutput.Controls.Add(this.label15);
            this.tabPageOutput.Controls.Add(this.panel6);
            this.tabPageOutput.Controls.Add(this.panel5);
            this.tabPageOutput.Controls.Add(this.panelOutput);
            this.tabPageOutput.Location = new System.Drawing.Point(4, 23);
            this.tabPageOutput.Name = "tabPageOutput";
            this.tabPageOutput.Size = new System.Drawing.Size(544, 357);
            this.tabPageOutput.TabIndex = 2;
            this.tabPageOutput.Text = "Output";
            this.tabPageOutput.Visible = false;
            // 
            // txtStartupValue
            // 
            this.txtStartupValue.Location = new System.Drawing.Point(128, 48);
            this.txtStartupValue.Name = "txtStartupValue";
            this.txtStartupValue.ReadOnly = true;
            this.txtStartupValue.Size = new System.Drawing.Size(112, 20);
            this.txtStartupValue.TabIndex = 0;
            this.txtStartupValue.TabStop = false;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(16, 48);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(104, 24);
            this.label14.TabIndex = 1;
            this.label14.Text = "Startup value:";
            // 
            // txtCurrentValue
            // 
            this.txtCurrentValue.Location = new System.Drawing.Point(128, 16);
            this.txtCurrentValue.Name = "txtCurrentValue";
            this.txtCurrentValue.ReadOnly = true;
            this.txtCurrentValue.Size = new System.Drawing.Size(112, 20);
            this.txtCurrentValue.TabIndex = 2;
            this.txtCurrentValue.TabStop = false;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(16, 16);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(96, 24);
            this.label15.TabIndex = 3;
            this.label15.Text = "Current value:";
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.SkyBlue;
            this.panel6.Controls.Add(this.btnDO3);
            this.panel6.Controls.Add(this.btnDO2);
            this.panel6.Controls.Add(this.btnDO1);
            this.panel6.Controls.Add(this.btnDO0);
            this.panel6.Controls.Add(this.adamLight3);
            this.panel6.Controls.Add(this.adamLight2);
            this.panel6.Controls.Add(this.adamLight1);
            this.panel6.Controls.Add(this.adamLight0);
            this.panel6.Location = new System.Drawing.Point(392, 16);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(136, 168);
            this.panel6.TabIndex = 4;
            // 
            // btnDO3
            // 
            this.btnDO3.BackColor = System.Drawing.SystemColors.Control;
            this.btnDO3.Location = new System.Drawing.Point(32, 112);
            this.btnDO3.Name = "btnDO3";
            this.btnDO3.Size = new System.Drawing.Size(48, 24);
            this.btnDO3.TabIndex = 27;
            this.btnDO3.Text = "DO 3";
            this.btnDO3.UseVisualStyleBackColor = false;
            this.btnDO3.Click += new System.EventHandler(this.btnDO3_Click);
            // 
            // btnDO2
            // 
            this.btnDO2.BackColor = System.Drawing.SystemColors.Control;
            this.btnDO2.Location = new System.Drawing.Point(32, 80);
            this.btnDO2.Name = "btnDO2";
            this.btnDO2.Size = new System.Drawing.Size(48, 24);
            this.btnDO2.TabIndex = 26;
            this.btnDO2.Text = "DO 2";
            this.btnDO2.UseVisualStyleBackColor = false;
            this.btnDO2.Click += new System.EventHandler(this.btnDO2_Click);
            // 
            // btnDO1
            // 
            this.btnDO1.BackColor = System.Drawing.SystemColors.Control;
            this.btnDO1.Location = new System.Drawing.Point(32, 48);
            this.btnDO1.Name = "btnDO1";
            this.btnDO1.Size = new System.Drawing.Size(48, 24);
            this.btnDO1.TabIndex = 25;
            this.btnDO1.Text = "DO 1";
            this.btnDO1.UseVisualStyleBackColor = false;
            this.btnDO1.Click += new System.EventHandler(this.btnDO1_Click);
            // 
            // btnDO0
            // 
            this.btnDO0.BackColor = System.Drawing.SystemColors.Control;
            this.btnDO0.Location = new System.Drawing.Point(32, 16);
            this.btnDO0.Name = "btnDO0";
            this.btnDO0.Size = new System.Drawing.Size(48, 24);
            this.btnDO0.TabIndex = 24;
            this.btnDO0.Text = "DO 0";
            this.btnDO0.UseVisualStyleBackColor = false;
            this.btnDO0.Click += new System.EventHandler(this.btnDO0_Click);
            // 
            // adamLight3
            // 
            this.adamLight3.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight3.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight3.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight3.Location = new System.Drawing.Point(88, 112);
            this.adamLight3.Name = "adamLight3";
            this.adamLight3.Registration = "";
            this.adamLight3.Size = new System.Drawing.Size(24, 24);
            this.adamLight3.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLight3.TabIndex = 2;
            this.adamLight3.Value = false;
            // 
            // adamLight2
            // 
            this.adamLight2.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight2.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight2.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight2.Location = new System.Drawing.Point(88, 80);
            this.adamLight2.Name = "adamLight2";
            this.adamLight2.Registration = "";
            this.adamLight2.Size = new System.Drawing.Size(24, 24);
            this.adamLight2.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLight2.TabIndex = 3;
            this.adamLight2.Value = false;
            // 
            // adamLight1
            // 
            this.adamLight1.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight1.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight1.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight1.Location = new System.Drawing.Point(88, 48);
            this.adamLight1.Name = "adamLight1";
            this.adamLight1.Registration = "";
            this.adamLight1.Size = new System.Drawing.Size(24, 24);
            this.adamLight1.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLight1.TabIndex = 4;
            this.adamLight1.Value = false;
            // 
            // adamLight0
            // 
            this.adamLight0.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight0.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight0.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight0.Location = new System.Drawing.Point(88, 16);
            this.adamLight0.Name = "adamLight0";
            this.adamLight0.Registration = "";
            this.adamLight0.Size = new System.Drawing.Size(24, 24);
            this.adamLight0.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLight0.TabIndex = 5;
            this.adamLight0.Value = false;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.SkyBlue;
            this.panel5.Controls.Add(this.btnTrimZero);
            this.panel5.Controls.Add(this.btnTrimSpan);
            this.panel5.Enabled = false;
            this.panel5.Location = new System.Drawing.Point(392, 192);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(136, 160);
            this.panel5.TabIndex = 5;
            // 
            // btnTrimZero
            // 
            this.btnTrimZero.BackColor = System.Drawing.SystemColors.Control;
            this.btnTrimZero.Location = new System.Drawing.Point(8, 8);
            this.btnTrimZero.Name = "btnTrimZero";
            this.btnTrimZero.Size = new System.Drawing.Size(120, 32);
            this.btnTrimZero.TabIndex = 28;
            this.btnTrimZero.Text = "Trim for 0 V";
            this.btnTrimZero.UseVisualStyleBackColor = false;
            this.btnTrimZero.Click += new System.EventHandler(this.btnTrimZero_Click);
            // 
            // btnTrimSpan
            // 
            this.btnTrimSpan.BackColor = System.Drawing.SystemColors.Control;
            this.btnTrimSpan.Location = new System.Drawing.Point(8, 48);
            this.btnTrimSpan.Name = "btnTrimSpan";
            this.btnTrimSpan.Size = new System.Drawing.Size(120, 32);
            this.btnTrimSpan.TabIndex = 29;
            this.btnTrimSpan.Text = "Trim for 10 V";
            this.btnTrimSpan.UseVisualStyleBackColor = false;
            this.btnTrimSpan.Click += new System.EventHandler(this.btnTrimSpan_Click);
            // 
            // panelOutput
            // 
            this.panelOutput.BackColor = System.Drawing.Color.SkyBlue;
            this.panelOutput.Controls.Add(this.label16);
            this.panelOutput.Controls.Add(this.btnSetAsStartup);
            this.panelOutput.Controls.Add(this.btnApplyOutput);
            this.panelOutput.Controls.Add(this.txtOutputValue);
            this.panelOutput.Controls.Add(this.label13);
            this.panelOutput.Controls.Add(this.lblHigh);
            this.panelOutput.Controls.Add(this.lblLow);
            this.panelOutput.Controls.Add(this.trackBar1);
            this.panelOutput.Location = new System.Drawing.Point(16, 192);
            this.panelOutput.Name = "panelOutput";
            this.panelOutput.Size = new System.Drawing.Size(368, 160);
            this.panelOutput.TabIndex = 6;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(152, 48);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(56, 24);
            this.label16.TabIndex = 0;
            this.label16.Text = "5 V";
            this.label16.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnSetAsStartup
            // 
            this.btnSetAsStartup.BackColor = System.Drawing.SystemColors.Control;
            this.btnSetAsStartup.Location = new System.Drawing.Point(224, 112);
            this.btnSetAsStartup.Name = "btnSetAsStartup";
            this.btnSetAsStartup.Size = new System.Drawing.Size(128, 32);
            this.btnSetAsStartup.TabIndex = 32;
            this.btnSetAsStartup.Text = "Set current to startup";
            this.btnSetAsStartup.UseVisualStyleBackColor = false;
            this.btnSetAsStartup.Click += new System.EventHandler(this.btnSetAsStartup_Click);
            // 
            // btnApplyOutput
            // 
            this.btnApplyOutput.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyOutput.Location = new System.Drawing.Point(224, 72);
            this.btnApplyOutput.Name = "btnApplyOutput";
            this.btnApplyOutput.Size = new System.Drawing.Size(128, 32);
            this.btnApplyOutput.TabIndex = 31;
            this.btnApplyOutput.Text = "Apply output";
            this.btnApplyOutput.UseVisualStyleBackColor = false;
            this.btnApplyOutput.Click += new System.EventHandler(this.btnApplyOutput_Click);
            // 
            // txtOutputValue
            // 
            this.txtOutputValue.Location = new System.Drawing.Point(120, 88);
            this.txtOutputValue.Name = "txtOutputValue";
            this.txtOutputValue.ReadOnly = true;
            this.txtOutputValue.Size = new System.Drawing.Size(88, 20);
            this.txtOutputValue.TabIndex = 3;
            this.txtOutputValue.TabStop = false;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(8, 88);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(104, 24);
            this.label13.TabIndex = 4;
            this.label13.Text = "Value to output:";
            // 
            // lblHigh
            // 
            this.lblHigh.Location = new System.Drawing.Point(296, 48);
            this.lblHigh.Name = "lblHigh";
            this.lblHigh.Size = new System.Drawing.Size(56, 24);
            this.lblHigh.TabIndex = 5;
            this.lblHigh.Text = "10 V";
            this.lblHigh.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblLow
            // 
            this.lblLow.Location = new System.Drawing.Point(8, 48);
            this.lblLow.Name = "lblLow";
            this.lblLow.Size = new System.Drawing.Size(56, 24);
            this.lblLow.TabIndex = 6;
            this.lblLow.Text = "0 V";
            this.lblLow.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // trackBar1
            // 
            this.trackBar1.LargeChange = 16;
            this.trackBar1.Location = new System.Drawing.Point(24, 16);
            this.trackBar1.Maximum = 4095;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(312, 45);
            this.trackBar1.TabIndex = 30;
            this.trackBar1.TickFrequency = 256;
            this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(8, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(184, 24);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "ADAM-4016";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormAdam4016
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(576, 430);
            this.Controls.Add(this.tabControlChannel);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormAdam4016";
            this.Text = "FormAdam4016";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAdam4016_Closing);
            this.Load += new System.EventHandler(this.FormAdam4016_Load);
            this.tabControlChannel.ResumeLayout(false);
            this.tabPageModule.ResumeLayout(false);
            this.tabPageModule.PerformLayout();
            this.gbxConfig.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numAddrDec)).EndInit();
            this.tabPageInput.ResumeLayout(false);
            this.tabPageInput.PerformLayout();
            this.panelAlarm.ResumeLayout(false);
            this.panelAlarm.PerformLayout();
            this.panelCalibration.ResumeLayout(false);
            this.tabPageOutput.ResumeLayout(false);
            this.tabPageOutput.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panelOutput.ResumeLayout(false);
            this.panelOutput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Reads the module before polling can start; the timer is not enabled here, so polling
		/// begins only when the user opens the input or output tab.
		/// </summary>
		private void FormAdam4016_Load(object sender, System.EventArgs e)
		{
			RefreshConfiguration();
			m_iFailCount = 0;
            m_iScanCount = 0;
			// The interval is set before any tab switch can enable the timer.
			timer1.Interval = m_iInterval;
			// The calibration panels follow the key returned by ClassBasicFcn, whatever the module
			// address.
			EnableCalibration(ClassBasicFcn.GetEnableCalibrationKey());
            System.Windows.Forms.Cursor.Current = Cursors.Default;
		}

		private void FormAdam4016_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Stops polling so no tick reaches the module or the controls once the form starts
			// closing.
			timer1.Enabled = false;
		}

		/// <summary>
		/// Reloads every control on the module tab from the device, then reads the firmware string;
		/// the two reads run independently and each failure only adds to status item 2.
		/// </summary>
		private void RefreshConfiguration()
		{
			// Update configuration parameters
			if (m_iAddr == 0)
			{
				// Baud rate, checksum, data format, integration and input calibration can be
				// changed only at address 0. Nothing in this file disables them again once
				// enabled.
				cbxBaud.Enabled = true;
				chkboxChecksum.Enabled = true;
				cbxDataformat.Enabled = true;
				cbxIntegration.Enabled = true;
				btnZeroCalib.Enabled = true;
				btnSpanCalib.Enabled = true;
			}
			// On success this overwrites m_adamConfig, which later code reads without a null
			// check, so the other tabs depend on this read having worked at least once.
			if (adamCom.Configuration(m_iAddr).GetModuleConfig(out m_adamConfig))
			{
				// Apply change stays enabled only while the last read worked, because ApplyModule
				// edits m_adamConfig.
				btnApplyModule.Enabled = true;
				// The leading "*" marks that the module was reached at address 0.
				if (m_iAddr == 0)
					txtAddrHex.Text = "*" + m_adamConfig.Address.ToString("X02");
				else
					txtAddrHex.Text = m_adamConfig.Address.ToString("X02");
				// numAddrDec gets the plain address even when the hex box shows the "*" prefix.
				numAddrDec.Value = m_adamConfig.Address;
				
				// Each library code becomes a combo index through the same lookup tables used to
				// fill the lists in the constructor.
				cbxBaud.SelectedIndex = Configuration.GetBaudrateIndex(m_adamConfig.Baudrate);
				chkboxChecksum.Checked = (m_adamConfig.Checksum == Adam_Checksum.Enabled);
				cbxInputRange.SelectedIndex = AnalogInput.GetRangeIndex(m_Adam4000Type, m_adamConfig.TypeCode);
				cbxDataformat.SelectedIndex = AnalogInput.GetDataFormatIndex(m_Adam4000Type, (byte)m_adamConfig.Format);
				cbxIntegration.SelectedIndex = AnalogInput.GetIntegrationIndex(AdamType.Adam4000, (byte)m_adamConfig.Integration);

				// The meter scale is rebuilt only after a good read, because it depends on Format
				// and TypeCode.
				RefreshMeterSetting();
			}
			else
			{
				btnApplyModule.Enabled = false;
                // Failure text is appended, so repeated failures pile up in item 2 until a tab
                // switch clears it.
                m_statusBarMain.Items[2].Text += "GetModuleConfig() failed;";
			}

			// The firmware read runs whether or not the config read worked.
			string strFirVer = "";
			if (adamCom.Configuration(m_iAddr).GetFirmwareVer(out strFirVer))
			{
				// Only the first 10 characters of the firmware string are shown.
				if (strFirVer.Length >= 10)
					txtVersion.Text = strFirVer.Substring(0, 10);
				else
					txtVersion.Text = strFirVer;
			}
			else
                m_statusBarMain.Items[2].Text += "GetFirmwareVer() failed;";
		}

		/// <summary>
		/// Shows or hides the meter and sets its scale and unit from m_adamConfig, so it needs a
		/// successful config read first.
		/// </summary>
		private void RefreshMeterSetting()
		{
			// The meter is shown only in engineering format. Its scale is symmetric about zero per
			// input range; any other range code keeps the previous Minimum and Maximum.
			if (m_adamConfig.Format == Adam4000_DataFormat.Engineering)
			{
				adamMeterAI.Visible = true;
				switch ((Adam4016_InputRange)m_adamConfig.TypeCode)
				{
					case Adam4016_InputRange.mV15:
						adamMeterAI.Minimum = -15F;
						adamMeterAI.Maximum = 15F;
						break;
					case Adam4016_InputRange.mV50:
						adamMeterAI.Minimum = -50F;
						adamMeterAI.Maximum = 50F;
						break;
					case Adam4016_InputRange.mV100:
						adamMeterAI.Minimum = -100F;
						adamMeterAI.Maximum = 100F;
						break;
					case Adam4016_InputRange.mV500:
						adamMeterAI.Minimum = -500F;
						adamMeterAI.Maximum = 500F;
						break;
					case Adam4016_InputRange.mA20:
						adamMeterAI.Minimum = -20F;
						adamMeterAI.Maximum = 20F;
						break;
				}
				// The unit label is set for every range, including ones the switch leaves
				// unscaled.
				adamMeterAI.Unit = AnalogInput.GetUnitName(m_Adam4000Type, m_adamConfig.TypeCode);
			}
			else
			{
				adamMeterAI.Visible = false;
			}
		}

		/// <summary>
		/// Reads channel 0 once and returns whether the module answered, which decides whether a
		/// tick counts as a success. The hex format reads integer counts; every other format reads
		/// floats together with a channel status.
		/// </summary>
		private bool RefreshAIValue()
		{
			if (m_adamConfig.Format == Adam4000_DataFormat.Hexadecimal)
			{
				int[] iAIVal;
				// Get the Hexadecimal AI value
				if (adamCom.AnalogInput(m_iAddr).GetValues(1, out iAIVal))
				{
					if (frmWaveScan != null)
					{
						// Counts are widened to double only for the trend graph; the text box
						// shows the raw count.
						double[] dAIVal = new double[iAIVal.Length];
						for (int i = 0; i < iAIVal.Length; i++)
							dAIVal[i] = iAIVal[i];
						frmWaveScan.RefreshWaveScanGraph(dAIVal);
					}
					// Hex format is only shown as text; the meter is hidden in this mode by
					// RefreshMeterSetting.
					txtAIValue.Text = "0x" + iAIVal[0].ToString("X04");
					return true;
				}
                else
                    m_statusBarMain.Items[2].Text += "GetValues() failed;";
			}
			else
			{
				// One float and one status per channel; only index 0 is shown, but the trend form
				// gets the whole array.
				float[] fAIVal;
				Adam4000_ChannelStatus[] cStatus;
				// Get the AI value
				if (adamCom.AnalogInput(m_iAddr).GetValues(1, out fAIVal, out cStatus))
				{
					if (frmWaveScan != null)
					{
						double[] dAIVal = new double[fAIVal.Length];
						for (int i = 0; i < fAIVal.Length; i++)
						{
							// An over-range sample is plotted at 500, the top of the widest
							// millivolt range handled by RefreshMeterSetting.
							if (cStatus[i] == Adam4000_ChannelStatus.Overrange)
								dAIVal[i] = 500F;
							else
								dAIVal[i] = fAIVal[i];
						}
						frmWaveScan.RefreshWaveScanGraph(dAIVal);
					}
					// A status byte of 0 means a normal reading; any other status shows its name
					// instead of a value and pins the meter to one end of its scale.
					if ((byte)cStatus[0] == 0x0)
					{
						if (m_adamConfig.Format == Adam4000_DataFormat.Engineering)
						{
							// The number format and the unit both come from the library for the
							// current range code.
							txtAIValue.Text = fAIVal[0].ToString(AnalogInput.GetFloatFormat(m_Adam4000Type, m_adamConfig.TypeCode)) + " " + AnalogInput.GetUnitName(m_Adam4000Type, m_adamConfig.TypeCode);
							adamMeterAI.Value = Convert.ToSingle(fAIVal[0]);
						}
						else if (m_adamConfig.Format == Adam4000_DataFormat.TwosComplementPercent)
						{
							// Percent and ohms are shown as text only, since RefreshMeterSetting
							// hides the meter in every format except engineering.
							txtAIValue.Text = fAIVal[0].ToString("#0.00") + " %";
						}
						else if (m_adamConfig.Format == Adam4000_DataFormat.Ohms)
						{
							txtAIValue.Text = fAIVal[0].ToString("#0.000") + " ohms";
						}
					}
					else if (cStatus[0] == Adam4000_ChannelStatus.Overrange)
					{
						// For example an over-range reading shows the enum name Overrange and
						// pushes the needle to the meter maximum.
						txtAIValue.Text = cStatus[0].ToString();
						adamMeterAI.Value = adamMeterAI.Maximum;
					}
					else
					{
						txtAIValue.Text = cStatus[0].ToString();
						adamMeterAI.Value = adamMeterAI.Minimum;
					}
					return true;
				}
                else
                    m_statusBarMain.Items[2].Text += "GetValues() failed;";
			}
			// Reached only when the read fails; the caller then counts a failure.
			return false;
		}

		/// <summary>
		/// Reads the alarm mode and the two alarm DO states in one call and returns false if the
		/// module did not answer.
		/// </summary>
		private bool RefreshAlarmTypeDO(int type)
		{
			Adam_AIAlarmMode aMode;
			bool[] bDO;
			// Channel count 2 reads the two alarm outputs. type 0 refreshes both mode controls and
			// lights, 1 only the controls, 2 only the lights.
			if (adamCom.Alarm(m_iAddr).GetModeAlarmDO(2, out aMode, out bDO))
			{
				if (type != 2)
				{
					// The mode code is turned back into the combo index through the same table
					// used to fill cbxAlarmType.
					cbxAlarmType.SelectedIndex = Alarm.GetModeIndex(m_Adam4000Type, (byte)aMode);
					// Alarm DOs can be toggled by hand only in momentary mode; Clear latch applies
					// only in latching mode; every other mode disables all three buttons.
					if (aMode == Adam_AIAlarmMode.Momentary)
					{
						btnClearLatch.Enabled = false;
						btnDOCh0.Enabled = true;
						btnDOCh1.Enabled = true;
					}
					else if (aMode == Adam_AIAlarmMode.Latching)
					{
						btnClearLatch.Enabled = true;
						btnDOCh0.Enabled = false;
						btnDOCh1.Enabled = false;
					}
					else
					{
						btnClearLatch.Enabled = false;
						btnDOCh0.Enabled = false;
						btnDOCh1.Enabled = false;
					}
				}

				if (type != 1)
				{
					// Index 0 is the low alarm output and index 1 the high alarm output, matching
					// the DO-0 and DO-1 button captions.
					adamLightLow.Value = bDO[0];
					adamLightHigh.Value = bDO[1];
				}
				// A true result drives the success path in timer1_Tick.
				return true;
			}
            else
                m_statusBarMain.Items[2].Text += "GetModeAlarmDO() failed;";

			return false;
		}

		/// <summary>
		/// Puts the module's high limit in the text box; a failure leaves the old text in place.
		/// </summary>
		private void RefreshHighAlarmLimit()
		{
			float fHighLimit;
			if (adamCom.Alarm(m_iAddr).GetHighLimit(out fHighLimit))
				txtHighAlarm.Text = fHighLimit.ToString();
            else
                m_statusBarMain.Items[2].Text += "GetHighLimit() failed;";
		}

		/// <summary>
		/// Same as RefreshHighAlarmLimit for the low limit.
		/// </summary>
		private void RefreshLowAlarmLimit()
		{
			float fLowLimit;
			if (adamCom.Alarm(m_iAddr).GetLowLimit(out fLowLimit))
				txtLowAlarm.Text = fLowLimit.ToString();
            else
                m_statusBarMain.Items[2].Text += "GetLowLimit() failed;";
		}

		/// <summary>
		/// Reads the excitation value and shows it in volts with three decimals; its result is the
		/// first half of an output-tab tick.
		/// </summary>
		private bool RefreshCurrentValue()
		{
			float fExGetVal;
			if (adamCom.AnalogOutput(m_iAddr).GetExcitationValue(out fExGetVal))
			{
				txtCurrentValue.Text = fExGetVal.ToString("#0.000") + " V";
				return true;
			}
            else
                m_statusBarMain.Items[2].Text += "GetExcitationValue() failed;";

			return false;
		}

		/// <summary>
		/// Fills the startup box from the same excitation read that RefreshCurrentValue uses.
		/// </summary>
		private void RefreshStartup()
		{
			float fExGetVal;
			if (adamCom.AnalogOutput(m_iAddr).GetExcitationValue(out fExGetVal))
			{
				txtStartupValue.Text = fExGetVal.ToString("#0.000") + " V";
			}
            else
                m_statusBarMain.Items[2].Text += "GetExcitationValue() failed;";
		}

		/// <summary>
		/// Reads all four DO states and the alarm mode, enables DO 0 and DO 1 by mode and returns
		/// whether the read worked.
		/// </summary>
		private bool RefreshDO()
		{
			Adam_AIAlarmMode aMode;
			bool[] bDO;
			// Channel count 4 reads the two alarm DOs plus the two extra DOs. DO 0 and DO 1 are
			// editable only in momentary mode, while DO 2 and DO 3 stay enabled.
			if (adamCom.Alarm(m_iAddr).GetModeAlarmDO(4, out aMode, out bDO))
			{
				if (aMode == Adam_AIAlarmMode.Momentary)
				{
					btnDO0.Enabled = true;
					btnDO1.Enabled = true;
				}
				else
				{
					btnDO0.Enabled = false;
					btnDO1.Enabled = false;
				}
				// bDO has at least four entries here, since four channels were requested.
				adamLight0.Value = bDO[0];
				adamLight1.Value = bDO[1];
				adamLight2.Value = bDO[2];
				adamLight3.Value = bDO[3];
				return true;
			}
            else
                m_statusBarMain.Items[2].Text += "GetModeAlarmDO() failed;";

			return false;
		}
 
		/// <summary>
		/// Moves the slider and the value box to the module's present output.
		/// </summary>
		private void RefreshOutputValue()
		{
			float fExGetVal;
			if (adamCom.AnalogOutput(m_iAddr).GetExcitationValue(out fExGetVal))
			{
				// Inverse of the slider mapping: a 0..10 V reading spans the 0..4095 track range,
				// so 5.0 V gives 5.0 * 4095 / 10 = 2047.5, which rounds to 2048.
				trackBar1.Value = Convert.ToInt32(fExGetVal * trackBar1.Maximum / 10);
				// Moving the slider fires trackBar1_ValueChanged, which writes the rounded slider
				// value; this line runs after it so the box shows the exact reading instead.
				txtOutputValue.Text = fExGetVal.ToString("#0.000");
			}
            else
                m_statusBarMain.Items[2].Text += "GetExcitationValue() failed;";
		}

		/// <summary>
		/// Each tab switch stops polling and clears the status bar. The module tab does a one-off
		/// refresh with no polling, and the other tabs reset the failure count before restarting
		/// the timer.
		/// </summary>
		private void tabControlChannel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The timer is stopped before the refresh calls so a tick cannot run in the middle of
			// them.
			timer1.Enabled = false;
            m_statusBarMain.Items[1].BackColor = Color.White;
            m_statusBarMain.Items[1].Text = "";
            m_statusBarMain.Items[2].Text = "";
			if (tabControlChannel.SelectedIndex == 0)
			{
				RefreshConfiguration();
			}
			else if (tabControlChannel.SelectedIndex == 1)
			{
				// Mode 0 sets both the alarm-type controls and the lights when the tab is entered.
				RefreshAlarmTypeDO(0);
				RefreshHighAlarmLimit();
				RefreshLowAlarmLimit();
				// Resetting here gives each visit to a tab six fresh attempts before polling is
				// suspended.
				m_iFailCount = 0;
				timer1.Enabled = true;
			}
			else
			{
				// Refresh Output Value
				RefreshCurrentValue();
				// The output tab fills the current, startup, DO and slider views before polling
				// starts.
				RefreshStartup();
				RefreshDO();
				RefreshOutputValue();
				m_iFailCount = 0;
				timer1.Enabled = true;
			}
		}

		/// <summary>
		/// Runs both on user drags and when RefreshOutputValue sets trackBar1.Value.
		/// </summary>
		private void trackBar1_ValueChanged(object sender, System.EventArgs e)
		{
			// The timer is paused while the text is rewritten so a poll cannot interleave with the
			// update, then resumed.
			timer1.Enabled = false;
			float fValue = Convert.ToSingle(trackBar1.Value);
			// The slider only edits the value to output; nothing is sent until Apply output is
			// pressed. Position 2048 shows 2048 * 10 / 4095 = 5.001 V.
			fValue = fValue * 10 / trackBar1.Maximum;
			txtOutputValue.Text = fValue.ToString("0.000");
			timer1.Enabled = true;
		}

		/// <summary>
		/// Filters keys for both alarm limit boxes: digits, '.', ',', '-' and backspace (0x08)
		/// pass, and every other key is swallowed. Position is not checked, so text such as "1-2"
		/// gets through and is caught later by the parse in ApplyLowAlarm or ApplyHighAlarm.
		/// </summary>
		private void txtAlarm_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (((e.KeyChar.CompareTo('0') >= 0) &&
				(e.KeyChar.CompareTo('9') <= 0)) ||
				(e.KeyChar.CompareTo('.') == 0) ||
				(e.KeyChar.CompareTo(',') == 0) ||
				(e.KeyChar.CompareTo('-') == 0) ||
				(e.KeyChar == (char)0x08))
			{
				e.Handled = false;
			}
			else
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Polls the open tab once per interval; on the module tab a tick does nothing even if the
		/// timer runs.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			if (tabControlChannel.SelectedIndex != 0)
			{	
				bool bSuccess;
                m_statusBarMain.Items[1].ForeColor = Color.Black;
                // The status text is rebuilt each tick, and then a count or a failure note is
                // appended.
                m_statusBarMain.Items[1].Text = "Polling (Interval=" + timer1.Interval.ToString() + "ms): ";
				if (tabControlChannel.SelectedIndex == 1)
				{
					// The && short-circuits, so the alarm/DO read is skipped when the AI read
					// fails and the tick counts as one failure. Mode 2 refreshes only the alarm
					// lights, not the alarm-type controls.
					bSuccess = RefreshAIValue() && RefreshAlarmTypeDO(2);
				}
				else
				{
					// The DO read runs only if the excitation read succeeded.
					bSuccess = RefreshCurrentValue() && RefreshDO();
				}
				if (bSuccess)
				{
					// Each success adds one, and the scan count is then shown, for example
					// "Polling (Interval=1000ms): 12 times...".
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

				// Polling stops on the sixth consecutive failure; any success resets the count to
				// zero, so only an unbroken run of failures suspends it.
				if (m_iFailCount > 5)
				{
					timer1.Enabled = false;
                    m_statusBarMain.Items[1].BackColor = Color.Red;
                    m_statusBarMain.Items[1].ForeColor = Color.White;
                    m_statusBarMain.Items[1].Text += " polling suspended!!";
                    MessageBox.Show("Failed more than 5 times! Please check the physical connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				}

                // m_iScanCount only grows on success, so while polls keep failing it stays at the
                // same value and this runs on every tick when that value is a multiple of 50,
                // including 0 before the first success.
                if (m_iScanCount % 50 == 0)
                {
                    /// 記憶體釋放： 使用Garbage Collection做記憶體回收。
                    System.GC.Collect();
                }
			}
		}

		/// <summary>
		/// Takes combo indexes rather than device codes, so callers must pass indexes from the same
		/// lists the constructor filled. The address comes from numAddrDec, not from a parameter.
		/// </summary>
		private void ApplyModule(int idxIntegration, int idxBaud, bool bChecksum, int idxInputRange, int idxDataformat)
		{
			// numAddrDec allows 0 to 255, but 0 is refused here, so a module can never be moved to
			// address 0 from this form.
			if (numAddrDec.Value < 1)
			{
				MessageBox.Show("Please input decimal address between 1 ~ 255!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				numAddrDec.Value = 1;
				return;
			}
			// m_adamConfig is changed in place before the write, so a failed SetModuleConfig
			// leaves it holding values the module did not accept until the next refresh.
			m_adamConfig.Address = Convert.ToByte(numAddrDec.Value);
			// Every index is turned into a library code here, using m_Adam4000Type for range and
			// format and AdamType.Adam4000 for integration.
			m_adamConfig.Baudrate = Configuration.GetBaudrateCode(idxBaud);
			if (bChecksum)
				m_adamConfig.Checksum = Adam_Checksum.Enabled;
			else
				m_adamConfig.Checksum = Adam_Checksum.Disabled;
			m_adamConfig.TypeCode = AnalogInput.GetRangeCode(m_Adam4000Type, idxInputRange);
			m_adamConfig.Format = (Adam4000_DataFormat)AnalogInput.GetDataFormatCode(m_Adam4000Type, idxDataformat);
			m_adamConfig.Integration = (Adam4000_Integration)AnalogInput.GetIntegrationCode(AdamType.Adam4000, idxIntegration);

			// The write goes to the old address m_iAddr; the new address is part of the config
			// being sent.
			if (adamCom.Configuration(m_iAddr).SetModuleConfig(m_adamConfig))
			{
				// After a successful readdress, the selected tree node and m_iAddr follow the new
				// address so later calls reach the module. At address 0 the tree is left
				// untouched.
				if ((m_iAddr != 0) && (m_iAddr != Convert.ToInt32(numAddrDec.Value)))
				{
					// For a new address of 18 the node reads "4016(12)", since 18 is 0x12.
					string strCount = "4016";
					m_ComTree.BeginUpdate();
					TreeNode nodToUpdate = m_ComTree.SelectedNode;
					int iCount = Convert.ToInt32(numAddrDec.Value);
					// The node Tag keeps the address as an int.
					nodToUpdate.Tag = iCount;
					nodToUpdate.Text = strCount + '(' + iCount.ToString("X02") + ')';
					m_ComTree.EndUpdate();
					m_ComTree.Refresh();
					m_iAddr = Convert.ToInt32(numAddrDec.Value);
				}
				// A fixed 4000 ms wait follows each successful write before the module is read
				// back.
				wait = new FormWait(4000);
				wait.ShowDialog();
				wait.Dispose();
				wait = null;

				// RefreshConfiguration then reads the new settings back at the possibly new
				// m_iAddr.
				MessageBox.Show("Change configuration done!", "Information");
				RefreshConfiguration();

			}
			else
			{
				MessageBox.Show("Change configuration failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
			}
		}

		/// <summary>
		/// Sends the current control state straight from the module tab.
		/// </summary>
		private void btnApplyModule_Click(object sender, System.EventArgs e)
		{
			ApplyModule(cbxIntegration.SelectedIndex, cbxBaud.SelectedIndex, chkboxChecksum.Checked, cbxInputRange.SelectedIndex, cbxDataformat.SelectedIndex);
		}

		/// <summary>
		/// Opens the zero-calibration dialog for the current range with polling paused; the -1 is
		/// passed as the channel argument.
		/// </summary>
		private void btnZeroCalib_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			// The dialog's instruction text is looked up from the range code read into
			// m_adamConfig.
			string strZeroCalib = AnalogInput.GetZeroCalibrationName(m_Adam4000Type, m_adamConfig.TypeCode);
            string strTitle = "ADAM-4016 zero calibration";
			FormAICalibration frmZeroCalib = new FormAICalibration(ref adamCom, FormAICalibration.CaliType.Zero, m_iAddr, -1, strTitle, strZeroCalib);
			frmZeroCalib.ShowDialog();
			frmZeroCalib.Dispose();
			timer1.Enabled = true;
		}

		/// <summary>
		/// Same flow as zero calibration, using the span name for the current range.
		/// </summary>
		private void btnSpanCalib_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			string strSpanCalib = AnalogInput.GetSpanCalibrationName(m_Adam4000Type, m_adamConfig.TypeCode);
            string strTitle = "ADAM-4016 span calibration";
			FormAICalibration frmSpanCalib = new FormAICalibration(ref adamCom, FormAICalibration.CaliType.Span, m_iAddr, -1, strTitle, strSpanCalib);
			frmSpanCalib.ShowDialog();
			frmSpanCalib.Dispose();
			timer1.Enabled = true;
		}

		/// <summary>
		/// Writes the mode, waits 4000 ms and then refreshes the controls and lights; Load calls it
		/// with an index read from a file.
		/// </summary>
		private void ApplyAlarmType(int idxAlarmType)
		{
			// The combo index is mapped to the library's mode code, so the item order must match
			// the list filled in the constructor.
			if (adamCom.Alarm(m_iAddr).SetMode((Adam_AIAlarmMode)Alarm.GetModeCode(m_Adam4000Type, idxAlarmType)))
			{
				wait = new FormWait(4000);
				wait.ShowDialog();
				wait.Dispose();
				wait = null;
				MessageBox.Show("Change alarm type done!", "Information");
				// Mode 0 resets which alarm and DO buttons are enabled to fit the new mode.
				RefreshAlarmTypeDO(0);
			}
			else
			{
				MessageBox.Show("Change alarm type failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
			}
		}

		private void btnApplyAlarmType_Click(object sender, System.EventArgs e)
		{
			// Polling is paused for the whole write, the wait and the message boxes.
			timer1.Enabled = false;
			ApplyAlarmType(cbxAlarmType.SelectedIndex);
			timer1.Enabled = true;
		}

		/// <summary>
		/// Parses the text, writes it as the low limit and reads it back after the 4000 ms wait.
		/// </summary>
		private void ApplyLowAlarm(string strLowAlarmVal)
		{
			try
			{
				// ConvertUSSingle gets the raw text; any exception it raises lands in the catch
				// and is reported as an invalid limit, with nothing sent.
				float fLowAlarmVal = Advantech.IOUserCtl.ClassBasicFcn.ConvertUSSingle(strLowAlarmVal);
				if (adamCom.Alarm(m_iAddr).SetLowLimit(fLowAlarmVal))
				{
					wait = new FormWait(4000);
					wait.ShowDialog();
					wait.Dispose();
					wait = null;
					MessageBox.Show("Change alarm limit done!", "Information");
					RefreshLowAlarmLimit();
				}
				else
				{
					MessageBox.Show("Change alarm limit failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				}
			}
			catch
			{
				MessageBox.Show("The alarm limit is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// The text is passed as typed; parsing happens inside ApplyLowAlarm.
		/// </summary>
		private void btnApplyLowAlarm_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			ApplyLowAlarm(txtLowAlarm.Text);
			timer1.Enabled = true;
		}

		/// <summary>
		/// Same flow as ApplyLowAlarm for the high limit, with the same catch for text that fails
		/// to parse.
		/// </summary>
		private void ApplyHighAlarm(string strHighAlarmVal)
		{
			try
			{
				float fHighAlarmVal = Advantech.IOUserCtl.ClassBasicFcn.ConvertUSSingle(strHighAlarmVal);
				if (adamCom.Alarm(m_iAddr).SetHighLimit(fHighAlarmVal))
				{
					wait = new FormWait(4000);
					wait.ShowDialog();
					wait.Dispose();
					wait = null;
					MessageBox.Show("Change alarm limit done!", "Information");
					RefreshHighAlarmLimit();
				}
				else
				{
					MessageBox.Show("Change alarm limit failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				}
			}
			catch
			{
				MessageBox.Show("The alarm limit is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
		}
		
		/// <summary>
		/// Polling stays paused until the dialogs in ApplyHighAlarm are closed.
		/// </summary>
		private void btnApplyHighAlarm_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			ApplyHighAlarm(txtHighAlarm.Text);
			timer1.Enabled = true;
		}

		/// <summary>
		/// Clears the alarm latch and then refreshes only the lights, since the mode itself does
		/// not change.
		/// </summary>
		private void btnClearLatch_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			if (adamCom.Alarm(m_iAddr).SetLatchClear())
				RefreshAlarmTypeDO(2);
			else
				MessageBox.Show("Clear latch failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			timer1.Enabled = true;
		}

		private void btnDOCh0_Click(object sender, System.EventArgs e)
		{
			// The array holds both alarm DOs, so the untouched channel is resent with its
			// displayed state and only the clicked one is inverted.
			bool[] bDO = new bool[2];
			timer1.Enabled = false;
			bDO[0] = !adamLightLow.Value;
			bDO[1] = adamLightHigh.Value;
			if (adamCom.Alarm(m_iAddr).SetAlarmDO(bDO))
				RefreshAlarmTypeDO(2);
			else
				MessageBox.Show("Set DO failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			timer1.Enabled = true;
		}

		/// <summary>
		/// Inverts only the high alarm output and resends the low one with its displayed state.
		/// </summary>
		private void btnDOCh1_Click(object sender, System.EventArgs e)
		{
			bool[] bDO = new bool[2];
			timer1.Enabled = false;
			bDO[0] = adamLightLow.Value;
			bDO[1] = !adamLightHigh.Value;
			if (adamCom.Alarm(m_iAddr).SetAlarmDO(bDO))
				RefreshAlarmTypeDO(2);
			else
				MessageBox.Show("Set DO failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			timer1.Enabled = true;
		}

		/// <summary>
		/// Output-tab version of the alarm DO toggle: DO 0 and DO 1 are written with SetAlarmDO
		/// using the states shown on the output tab, then all four are read back.
		/// </summary>
		private void btnDO0_Click(object sender, System.EventArgs e)
		{
			bool[] bDO = new bool[2];
			timer1.Enabled = false;
			bDO[0] = !adamLight0.Value;
			bDO[1] = adamLight1.Value;
			if (adamCom.Alarm(m_iAddr).SetAlarmDO(bDO))
				RefreshDO();
			else
				MessageBox.Show("Set DO failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			timer1.Enabled = true;
		}

		/// <summary>
		/// Inverts DO 1 and keeps DO 0 as displayed.
		/// </summary>
		private void btnDO1_Click(object sender, System.EventArgs e)
		{
			bool[] bDO = new bool[2];
			timer1.Enabled = false;
			bDO[0] = adamLight0.Value;
			bDO[1] = !adamLight1.Value;
			if (adamCom.Alarm(m_iAddr).SetAlarmDO(bDO))
				RefreshDO();
			else
				MessageBox.Show("Set DO failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			timer1.Enabled = true;
		}

		/// <summary>
		/// Inverts DO 2 and resends DO 3 unchanged.
		/// </summary>
		private void btnDO2_Click(object sender, System.EventArgs e)
		{
			bool[] bDO = new bool[2];
			timer1.Enabled = false;
			bDO[0] = !adamLight2.Value;
			// DO 2 and DO 3 go through SetExtDO as their own pair, separate from the alarm DOs
			// written with SetAlarmDO.
			bDO[1] = adamLight3.Value;
			if (adamCom.Alarm(m_iAddr).SetExtDO(bDO))
				RefreshDO();
			else
				MessageBox.Show("Set DO failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			timer1.Enabled = true;
		}

		/// <summary>
		/// Inverts DO 3 and resends DO 2 unchanged.
		/// </summary>
		private void btnDO3_Click(object sender, System.EventArgs e)
		{
			bool[] bDO = new bool[2];
			timer1.Enabled = false;
			bDO[0] = adamLight2.Value;
			bDO[1] = !adamLight3.Value;

			if (adamCom.Alarm(m_iAddr).SetExtDO(bDO))
				RefreshDO();
			else
				MessageBox.Show("Set DO failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			timer1.Enabled = true;
		}

		/// <summary>
		/// Parses the value box, which only the slider and RefreshOutputValue write, and sends it
		/// as the excitation output.
		/// </summary>
		private void btnApplyOutput_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			float fVal = Advantech.IOUserCtl.ClassBasicFcn.ConvertUSSingle(txtOutputValue.Text);
			if (adamCom.AnalogOutput(m_iAddr).SetExcitationValue(fVal))
			{
				// The 500 ms pause comes before the read-back of the excitation value.
				System.Threading.Thread.Sleep(500);
				RefreshCurrentValue();
			}
			else
				MessageBox.Show("Change current value failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			timer1.Enabled = true;
		}

		/// <summary>
		/// Asks the module to keep its present excitation as the startup value, then reads it back.
		/// </summary>
		private void btnSetAsStartup_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			if (adamCom.AnalogOutput(m_iAddr).SetExcitationToStartup())
			{
				MessageBox.Show("Set to startup value done!", "Information");
				RefreshStartup();
			}
			else
				MessageBox.Show("Set to startup value failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			timer1.Enabled = true;
		}

		/// <summary>
		/// Opens the output trim dialog for 0 V with polling paused.
		/// </summary>
		private void btnTrimZero_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			int iDA = -1;	//No use
			int iSel = 0;	//Zero trim
			string strCalib;
			string strNote = "0 V";
			strCalib = "ADAM-4016 trim for 0 V";
			// Selector 0 picks the zero trim. The trim-span handler passes 1 in the same position
			// while still passing 0 as the later argument.
			FormAOCalibration frmCalibration = new FormAOCalibration(ref adamCom, iSel, m_iAddr, iDA, iSel, strCalib, strNote);
			frmCalibration.ShowDialog();
			frmCalibration.Dispose();
			timer1.Enabled = true;
		}

		/// <summary>
		/// Opens the output trim dialog for 10 V; the first selector argument is 1 here.
		/// </summary>
		private void btnTrimSpan_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			int iDA = -1;	//No use
			int iSel = 0;
			string strCalib;
			string strNote = "10 V";
            strCalib = "ADAM-4016 trim for 10 V";
			FormAOCalibration frmCalibration = new FormAOCalibration(ref adamCom, 1, m_iAddr, iDA, iSel, strCalib, strNote);
			frmCalibration.ShowDialog();
			frmCalibration.Dispose();
			timer1.Enabled = true;
		}

		/// <summary>
		/// Opens the modal trend log for channel 0 with polling handed over to it, then restores
		/// the interval and restarts the timer.
		/// </summary>
		private void btnWaveScan_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;

			// Only channel 0 is plotted, and its range and unit come from the current input range
			// code.
			bool[] bChannel = new Boolean[1];
			bChannel[0] = true;

			// One-element arrays, since the trend form takes per-channel arrays and this module
			// plots a single channel.
			float[] fMaxRange = new float[1];
			float[] fMinRange = new float[1];
			string[] sUnit = new string[1];

			for (int i = 0; i < 1; i++)
			{
				// The high and low bounds come from the range code, so a range change needs a new
				// trend window to update the scale.
				AnalogInput.GetRangeHighLow(m_adamConfig.TypeCode, out fMaxRange[i], out fMinRange[i]);
				sUnit[i] = AnalogInput.GetUnitName(m_Adam4000Type, m_adamConfig.TypeCode);
			}

			if (frmWaveScan != null)
				frmWaveScan = null;
			// The trend form gets the polling timer by ref. Its interval is restored to
			// m_iInterval on return.
			frmWaveScan = new FormWaveScan(m_Adam4000Type.ToString(), ref timer1, ref bChannel, 1, ref fMaxRange, ref fMinRange, ref sUnit, m_iInterval);
			frmWaveScan.ShowDialog();
			frmWaveScan.Dispose();
			frmWaveScan = null;

			timer1.Interval = m_iInterval;
			timer1.Enabled = true;
		}

		/// <summary>
		/// Writes the current control state, not a fresh read from the module, to an XML file as
		/// one "Module" row.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog saveFileDialog1 = new SaveFileDialog();
			saveFileDialog1.Filter = "xml files (*.xml)|*.xml";
			saveFileDialog1.FilterIndex = 2;
			saveFileDialog1.RestoreDirectory = true;
			// The default file name matches the DataSet name that btnLoad checks, so a file saved
			// here passes that check.
			saveFileDialog1.FileName = "CFG_" + m_Adam4000Type.ToString();
			
			if(saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// Load rejects any file whose DataSet name differs from this one.
					System.Data.DataSet dSet = new System.Data.DataSet("CFG_" + m_Adam4000Type.ToString());
					
					// Create Data table of Module
					System.Data.DataTable dTable = new System.Data.DataTable("Module");
				 
					// Create Columns
					dTable.Columns.Add("IntegrationTime");
					dTable.Columns.Add("Baudrate");
					dTable.Columns.Add("Checksum");
					dTable.Columns.Add("InputRange");
					dTable.Columns.Add("Dataformat");
					dTable.Columns.Add("AlarmType");
					dTable.Columns.Add("LowAlarmVal");
					dTable.Columns.Add("HighAlarmVal");
					
					// Create Row of Table & Assign Data
					System.Data.DataRow objRow = dTable.NewRow();
					
					// Combo indexes are stored, not device codes, so a file stays valid only while
					// each list keeps the same order.
					objRow["IntegrationTime"] = cbxIntegration.SelectedIndex.ToString();
					objRow["Baudrate"] = cbxBaud.SelectedIndex.ToString();
					objRow["Checksum"] = chkboxChecksum.Checked.ToString();
					objRow["InputRange"] = cbxInputRange.SelectedIndex.ToString();
					objRow["Dataformat"] = cbxDataformat.SelectedIndex.ToString();
					objRow["AlarmType"] = cbxAlarmType.SelectedIndex.ToString();
					objRow["LowAlarmVal"] = txtLowAlarm.Text;
					objRow["HighAlarmVal"] = txtHighAlarm.Text;
					
					dTable.Rows.Add(objRow);
					
					dSet.Tables.Add(dTable);

					System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
					// The wait cursor covers only the file write.
					ClassBasicFcn.SaveXmlDataset(saveFileDialog1.FileName, ref dSet);
					System.Windows.Forms.Cursor.Current = Cursors.Default;
				}
				catch (Exception ex)
				{
					string errorMessage = ex.Message.ToString();
					string Cation = "Exception";
					MessageBox.Show(errorMessage, Cation, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				}
			}
		}

		/// <summary>
		/// Reads a saved file, checks its DataSet name and applies module, alarm-type and limit
		/// settings in that order, each through the same paths the buttons use.
		/// </summary>
		private void btnLoad_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			openFileDialog1.Filter = "xml files (*.xml)|*.xml";
			openFileDialog1.FilterIndex = 0;
			openFileDialog1.RestoreDirectory = true;
			
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				try
				{
					System.Data.DataSet dSet;
					// A false return skips everything, with no message.
					if (ClassBasicFcn.GetXmlDataset(openFileDialog1.FileName, out dSet))
					{
						// A file is accepted only when its DataSet name matches this module type.
						if (dSet.DataSetName != "CFG_" + m_Adam4000Type.ToString())
						{
							MessageBox.Show("The file is illegal!\nPlease select the configuration file of " + m_Adam4000Type.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
							return;
						}
				
						// Read from Module.
						System.Data.DataTable dTable;
						// A file with no "Module" table passes the name check but applies nothing.
						dTable = dSet.Tables["Module"];
						
						if (dTable != null)
						{
							// Set the configurate parameter to module.
							if (m_iAddr == 0)
							{
								// At address 0 all five module settings come from the file.
								ApplyModule(Convert.ToInt32(dTable.Rows[0]["IntegrationTime"].ToString()), 
									Convert.ToInt32(dTable.Rows[0]["Baudrate"].ToString()), 
									Convert.ToBoolean(dTable.Rows[0]["Checksum"].ToString()), 
									Convert.ToInt32(dTable.Rows[0]["InputRange"].ToString()), 
									Convert.ToInt32(dTable.Rows[0]["Dataformat"].ToString())); 
							}
							else
							{
								MessageBox.Show("Basic module setting can only be set at initial mode.\nEx: Baudrate, Checksum, Protocol, Dataformat", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
								// At any other address only the input range comes from the file;
								// the other four keep the values now shown.
								ApplyModule(cbxIntegration.SelectedIndex, 
									cbxBaud.SelectedIndex, 
									chkboxChecksum.Checked, 
									Convert.ToInt32(dTable.Rows[0]["InputRange"].ToString()), 
									cbxDataformat.SelectedIndex); 
							}
							// The alarm type and limits are applied after the module settings;
							// each step shows its own dialogs and a failure in one does not stop
							// the next.
							ApplyAlarmType(Convert.ToInt32(dTable.Rows[0]["AlarmType"].ToString()));
							ApplyLowAlarm(dTable.Rows[0]["LowAlarmVal"].ToString()); 
							ApplyHighAlarm(dTable.Rows[0]["HighAlarmVal"].ToString()); 
						}
				
						// Repaints the form after the dialogs opened by the Apply calls.
						this.Update();
					}
				}
				catch(Exception ex)
				{
					string errorMessage = ex.Message.ToString();
					string Cation = "Exception";
					MessageBox.Show(errorMessage, Cation, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				}
			}
		}

	}
}
