/*
 * Builds the setup and monitoring screen for one six-channel analog-input module of type Adam4015
 * or Adam4015T, reached through a shared AdamCom link at the address m_iAddr. The "Module setting"
 * tab reads and writes serial, data-format, integration, watchdog and optional COM settings. The
 * "Data area" tab handles per-channel input ranges, channel enables, live readings, calibration
 * and a trend log. The constructor fills the combo boxes from library tables and firmware checks,
 * Load reads the module, and each tab switch re-reads it and stops or starts timer1. Range codes
 * cached in m_byRange and enable flags in m_bEnabled feed value display, calibration prompts, the
 * trend log and XML save, so they must be refreshed after every write.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Data;

using Advantech.Graph;
using Advantech.Adam;
using Advantech.Common;
using Advantech.IOUserCtl;

namespace Advantech.AdamForm
{
	/// <summary>
	/// Summary description for FormAdam4015_15T.
	/// </summary>
	public class FormAdam4015_15T : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabControlChannel;
		private System.Windows.Forms.TabPage tabPageModule;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox txtCommWDT;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox cbxTemperature;
		private System.Windows.Forms.Label labelTemperature;
		private System.Windows.Forms.ComboBox cbxProtocol;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ComboBox cbxDataformat;
		private System.Windows.Forms.Label labelDataFormat;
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
		private System.Windows.Forms.Button btnLeadWire;
		private System.Windows.Forms.Button btnSpanCalib;
		private System.Windows.Forms.Button btnZeroCalib;
		private System.Windows.Forms.Label lblTitle;

		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Modal pause dialog that ApplyModule creates with 4000 after a successful configuration
		/// write, then disposes and clears again.
		/// </summary>
		private FormWait				wait;
		/// <summary>
		/// Caller's device tree; ApplyModule renames the selected node and updates its Tag when the
		/// module address changes.
		/// </summary>
		private System.Windows.Forms.TreeView m_ComTree;
		/// <summary>
		/// Caller's status bar: item 0 shows the module name, item 1 the polling state, and item 2
		/// collects failure texts, each ending in ";", until the next tab switch clears it.
		/// </summary>
		private System.Windows.Forms.StatusStrip m_statusBarMain;

		private Advantech.Adam.AdamCom			adamCom;
		private Advantech.Adam.Adam4000Type			m_Adam4000Type;
		/// <summary>
		/// Stays null until GetModuleConfig succeeds; RefreshValue, ApplyModule, btnLeadWire_Click
		/// and btnWaveScan_Click read it without a null check, so a module read must succeed first.
		/// </summary>
		private Advantech.Adam.Adam4000Config			m_adamConfig;

		/// <summary>
		/// The constructor fills this with the raw firmware string; RefreshConfiguration then
		/// replaces it with the text shown in txtVersion, at most 10 characters long.
		/// </summary>
		private string 				sz_FwVer;
		/// <summary>
		/// Raw range code per channel, indexed by channel number; it is filled only by
		/// RefreshChannelRange and read by display, calibration, trend log and save.
		/// </summary>
		private byte[] 				m_byRange = null;

		/// <summary>
		/// Range code written and recognised when the last cbxInputRange entry is the appended
		/// Pt100(385) -60~280 item, which the library range index lookup does not cover.
		/// </summary>
		private const byte				m_byPt385_Neg60To280_RangeCode = 0x36;
		/// <summary>
		/// Module address for every call on adamCom; 0 unlocks the base settings, and a successful
		/// address change at a nonzero address replaces it.
		/// </summary>
		private int						m_iAddr;
		private int						m_iChTotal;
		/// <summary>
		/// Polling period in milliseconds; it is restored to timer1 after the trend-log dialog
		/// closes, because that dialog receives the timer by reference.
		/// </summary>
		private int						m_iInterval;

		/// <summary>
		/// Consecutive failed polls; the timer resets it on success and the tab handler resets it
		/// on entry, and more than 5 suspends polling.
		/// </summary>
		private int						m_iFailCount;
		/// <summary>
		/// Count of successful polls since Load; tab switches do not reset it.
		/// </summary>
		private int						m_iScanCount;
		private System.Windows.Forms.Button btnWaveScan;
		/// <summary>
		/// Replaced wholesale by each GetChannelEnabled read; it is passed by reference to the
		/// trend log and written to the AiMask table on save.
		/// </summary>
		private bool[] m_bEnabled;
		private System.Windows.Forms.ComboBox cbxIntegration;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.GroupBox gbxConfig;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnLoad;
		private System.Windows.Forms.CheckBox cbRangeFollowCH0;
		private System.Windows.Forms.Button btnFWUpdate;
		private System.Windows.Forms.ComboBox cbxCOMSetting;
		private System.Windows.Forms.Label labelCOMSetting;
		/// <summary>
		/// Non-null only while the trend-log dialog is open, which lets RefreshAIValues push
		/// readings to its graph during that modal dialog.
		/// </summary>
		private FormWaveScan			frmWaveScan;

		/// <summary>
		/// Stores the shared objects passed by the caller, then fills the lists and asks the module
		/// for its firmware several times before the form is shown; the wait cursor set here is
		/// reset at the end of Load.
		/// </summary>
		public FormAdam4015_15T(ref System.Windows.Forms.StatusStrip statusBarMain, ref System.Windows.Forms.TreeView tree, ref Advantech.Adam.AdamCom adamCom, int i_iAddr, Advantech.Adam.Adam4000Type i_Adam4000Type, int i_iInterval)
		{
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			m_ComTree = tree;
			m_statusBarMain = statusBarMain;
			this.adamCom = adamCom;
			m_iAddr = i_iAddr;
			m_Adam4000Type = i_Adam4000Type;
			m_adamConfig = null;
			m_iInterval = i_iInterval;

			int iTotal;

			// Baud names are added in code-table order, so a SelectedIndex maps straight to
			// GetBaudrateCode and back through GetBaudrateIndex.
			iTotal = Adam.Configuration.GetBaudrateTotal();
			for (int i=0; i<iTotal; i++)
			{
				this.cbxBaud.Items.Add(Adam.Configuration.GetBaudrateName(Adam.Configuration.GetBaudrateCode(i)));
			}

			// Data formats are added in the module type's own table order, so an index converts
			// with GetDataFormatCode and GetDataFormatIndex.
			iTotal = Adam.AnalogInput.GetDataFormatTotal(m_Adam4000Type);
			for (int i=0; i<iTotal; i++)
			{
				this.cbxDataformat.Items.Add(Adam.AnalogInput.GetDataFormatName(m_Adam4000Type, Adam.AnalogInput.GetDataFormatCode(m_Adam4000Type, i)));
			}

			// RefreshConfiguration and ApplyModule cast between the combo index and Adam_Protocol,
			// so this item order must follow the enum's values.
			this.cbxProtocol.Items.Add(Adam.Adam_Protocol.ADAM4000.ToString());
			this.cbxProtocol.Items.Add(Adam.Adam_Protocol.Modbus_RTU.ToString());

			// Only Adam4015T shows the temperature unit and lead-wire controls; Celsius is added
			// first because index 0 is treated as Celsius and the index is cast to
			// Adam_Temperature.
			if (m_Adam4000Type == Advantech.Adam.Adam4000Type.Adam4015)
			{
				this.lblTitle.Text = "ADAM-4015";
				m_statusBarMain.Items[0].Text = "ADAM-4015:";
			}
			else if (m_Adam4000Type == Advantech.Adam.Adam4000Type.Adam4015T)
			{
				this.lblTitle.Text = "ADAM-4015T";
				m_statusBarMain.Items[0].Text = "ADAM-4015T:";
				this.labelTemperature.Visible = true;
				this.cbxTemperature.Visible = true;
				this.btnLeadWire.Visible = true;
				this.cbxTemperature.Items.Add(Adam.Adam_Temperature.Celsius.ToString());
				this.cbxTemperature.Items.Add(Adam.Adam_Temperature.Fahrenheit.ToString());
			}

			// The channel combo lists 0..total-1, so its index equals the channel number used by
			// RefreshChannelRange and ApplyRange.
			m_iChTotal = Adam.AnalogInput.GetChannelTotal(m_Adam4000Type);
			for (int i=0; i<m_iChTotal; i++)
			{
				this.cbxChannel.Items.Add(i.ToString());
			}

			// Ranges are added in library index order, so a cbxInputRange position equals a
			// library range index; this count only sets how many of them are listed.
			iTotal = Adam.AnalogInput.GetRangeTotal(m_Adam4000Type);

			if (m_Adam4000Type == Advantech.Adam.Adam4000Type.Adam4015)
			{
				// The ChkFwSup result against 2.06 is compared with 3; any other result leaves the
				// last library range off the list.
				if (UtClass.ChkFwSup(ref adamCom, m_iAddr, 2.06f) != 3)	// if module firmware version is or above 2.06[W06], then skip !
				{
					iTotal--;
				}
				// A result of 1 against 3 enables the update button, which stays hidden until
				// RefreshConfiguration runs at address 0.
				if (UtClass.ChkFwSup(ref adamCom, m_iAddr, 3f) == 1)	// if module firmware version is or above 3.00[008-W301], 240ohms
				{
					btnFWUpdate.Enabled = true;
				}
				// A result of 1 against 4.01 shows the COM setting combo; its Visible flag then
				// decides whether COM settings are read, written and saved.
				if (UtClass.ChkFwSup(ref adamCom, m_iAddr, 4.01f) == 1)	// if module firmware version is or above 4.01[001-W401], set COM setting to none/8/1 , database changes in 4.01[001-W401]
				{
					this.cbxCOMSetting.SelectedIndex=0;
					this.cbxCOMSetting.Visible=true;
					this.labelCOMSetting.Visible=true;
				}
			}
			else if (m_Adam4000Type == Advantech.Adam.Adam4000Type.Adam4015T)
			{
				// For Adam4015T a result of 1 on "A." lists one range beyond the library total.
				if (UtClass.ChkFwSup(ref adamCom, m_iAddr, "A.") == 1)
				{
					iTotal++;
				}
			}

			for (int i=0; i<iTotal; i++)
			{
				cbxInputRange.Items.Add(Adam.AnalogInput.GetRangeName(m_Adam4000Type, Adam.AnalogInput.GetRangeCode(m_Adam4000Type, i)));	
			}

			// When the firmware string contains "D3.", an extra range text goes at the end of the
			// list; RefreshConfiguration may rebuild the list later.
			if (adamCom.Configuration(m_iAddr).GetFirmwareVer(out sz_FwVer))
			{
				if (sz_FwVer.IndexOf("D3.")!=-1)
				{
					cbxInputRange.Items.Add("Pt100(385) -60~280 °C");
				}
			}

			// Integration times use the generic Adam4000 table, not the module type, in both
			// directions.
			iTotal = Adam.AnalogInput.GetIntegrationTotal(AdamType.Adam4000);
			for (int i=0; i<iTotal; i++)
			{
				this.cbxIntegration.Items.Add(Adam.AnalogInput.GetIntegrationName(AdamType.Adam4000, Adam.AnalogInput.GetIntegrationCode(AdamType.Adam4000, i)));
			}

			// Sized once the channel total is known; Load and the tab handler address channels up
			// to 5 directly.
			m_byRange = new byte[m_iChTotal];
        }

		#region Dispose
		/// <summary>
		/// Enables or disables the whole calibration panel, including the lead-wire button; the
		/// designer starts it disabled.
		/// </summary>
		public void EnableCalibration(bool bEnable)
		{
			panelCalibration.Enabled = bEnable;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region "Windows Form Designer generated code"
		/// <summary>
		/// Designer layout; timer1 gets no interval here (Load sets it), and most module-setting
		/// combos start disabled until RefreshConfiguration runs at address 0.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdam4015_15T));
            this.tabControlChannel = new System.Windows.Forms.TabControl();
            this.tabPageModule = new System.Windows.Forms.TabPage();
            this.btnFWUpdate = new System.Windows.Forms.Button();
            this.gbxConfig = new System.Windows.Forms.GroupBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.cbxIntegration = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtCommWDT = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cbxTemperature = new System.Windows.Forms.ComboBox();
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
            this.tabPageDataArea = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbRangeFollowCH0 = new System.Windows.Forms.CheckBox();
            this.btnApplyRange = new System.Windows.Forms.Button();
            this.cbxChannel = new System.Windows.Forms.ComboBox();
            this.cbxInputRange = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageChannel = new System.Windows.Forms.TabPage();
            this.btnWaveScan = new System.Windows.Forms.Button();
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
            this.btnLeadWire = new System.Windows.Forms.Button();
            this.btnSpanCalib = new System.Windows.Forms.Button();
            this.btnZeroCalib = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.cbxCOMSetting = new System.Windows.Forms.ComboBox();
            this.labelCOMSetting = new System.Windows.Forms.Label();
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
            this.tabControlChannel.Location = new System.Drawing.Point(8, 40);
            this.tabControlChannel.Name = "tabControlChannel";
            this.tabControlChannel.SelectedIndex = 0;
            this.tabControlChannel.Size = new System.Drawing.Size(552, 384);
            this.tabControlChannel.TabIndex = 0;
            this.tabControlChannel.SelectedIndexChanged += new System.EventHandler(this.tabControlChannel_SelectedIndexChanged);
            // 
            // tabPageModule
            // 
            this.tabPageModule.Controls.Add(this.cbxCOMSetting);
            this.tabPageModule.Controls.Add(this.labelCOMSetting);
            this.tabPageModule.Controls.Add(this.btnFWUpdate);
            this.tabPageModule.Controls.Add(this.gbxConfig);
            this.tabPageModule.Controls.Add(this.cbxIntegration);
            this.tabPageModule.Controls.Add(this.label8);
            this.tabPageModule.Controls.Add(this.label10);
            this.tabPageModule.Controls.Add(this.txtCommWDT);
            this.tabPageModule.Controls.Add(this.label9);
            this.tabPageModule.Controls.Add(this.cbxTemperature);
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
            this.tabPageModule.Location = new System.Drawing.Point(4, 23);
            this.tabPageModule.Name = "tabPageModule";
            this.tabPageModule.Size = new System.Drawing.Size(544, 357);
            this.tabPageModule.TabIndex = 0;
            this.tabPageModule.Text = "Module setting";
            // 
            // btnFWUpdate
            // 
            this.btnFWUpdate.Enabled = false;
            this.btnFWUpdate.Location = new System.Drawing.Point(248, 110);
            this.btnFWUpdate.Name = "btnFWUpdate";
            this.btnFWUpdate.Size = new System.Drawing.Size(88, 24);
            this.btnFWUpdate.TabIndex = 29;
            this.btnFWUpdate.Text = "F/W Update";
            this.btnFWUpdate.Visible = false;
            this.btnFWUpdate.Click += new System.EventHandler(this.btnFWUpdate_Click);
            // 
            // gbxConfig
            // 
            this.gbxConfig.Controls.Add(this.btnSave);
            this.gbxConfig.Controls.Add(this.btnLoad);
            this.gbxConfig.Location = new System.Drawing.Point(386, 65);
            this.gbxConfig.Name = "gbxConfig";
            this.gbxConfig.Size = new System.Drawing.Size(143, 103);
            this.gbxConfig.TabIndex = 28;
            this.gbxConfig.TabStop = false;
            this.gbxConfig.Text = "Save/Load Configuration";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.Location = new System.Drawing.Point(10, 25);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(118, 27);
            this.btnSave.TabIndex = 12;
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
            this.btnLoad.TabIndex = 13;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = false;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // cbxIntegration
            // 
            this.cbxIntegration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxIntegration.Enabled = false;
            this.cbxIntegration.Location = new System.Drawing.Point(136, 240);
            this.cbxIntegration.Name = "cbxIntegration";
            this.cbxIntegration.Size = new System.Drawing.Size(168, 22);
            this.cbxIntegration.TabIndex = 9;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(16, 240);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(112, 24);
            this.label8.TabIndex = 22;
            this.label8.Text = "Integration time:";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(264, 176);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(144, 24);
            this.label10.TabIndex = 0;
            this.label10.Text = "Sec (0.0~999.9)";
            // 
            // txtCommWDT
            // 
            this.txtCommWDT.Location = new System.Drawing.Point(136, 176);
            this.txtCommWDT.MaxLength = 5;
            this.txtCommWDT.Name = "txtCommWDT";
            this.txtCommWDT.Size = new System.Drawing.Size(104, 20);
            this.txtCommWDT.TabIndex = 7;
            this.txtCommWDT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(16, 176);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(112, 24);
            this.label9.TabIndex = 2;
            this.label9.Text = "Comm. WDT:";
            // 
            // cbxTemperature
            // 
            this.cbxTemperature.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTemperature.Enabled = false;
            this.cbxTemperature.Location = new System.Drawing.Point(136, 272);
            this.cbxTemperature.Name = "cbxTemperature";
            this.cbxTemperature.Size = new System.Drawing.Size(168, 22);
            this.cbxTemperature.TabIndex = 10;
            this.cbxTemperature.Visible = false;
            // 
            // labelTemperature
            // 
            this.labelTemperature.Location = new System.Drawing.Point(16, 272);
            this.labelTemperature.Name = "labelTemperature";
            this.labelTemperature.Size = new System.Drawing.Size(112, 24);
            this.labelTemperature.TabIndex = 4;
            this.labelTemperature.Text = "Temperature unit:";
            this.labelTemperature.Visible = false;
            // 
            // cbxProtocol
            // 
            this.cbxProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxProtocol.Enabled = false;
            this.cbxProtocol.Location = new System.Drawing.Point(136, 208);
            this.cbxProtocol.Name = "cbxProtocol";
            this.cbxProtocol.Size = new System.Drawing.Size(168, 22);
            this.cbxProtocol.TabIndex = 8;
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
            this.cbxDataformat.Location = new System.Drawing.Point(136, 144);
            this.cbxDataformat.Name = "cbxDataformat";
            this.cbxDataformat.Size = new System.Drawing.Size(200, 22);
            this.cbxDataformat.TabIndex = 6;
            // 
            // labelDataFormat
            // 
            this.labelDataFormat.Location = new System.Drawing.Point(16, 144);
            this.labelDataFormat.Name = "labelDataFormat";
            this.labelDataFormat.Size = new System.Drawing.Size(112, 24);
            this.labelDataFormat.TabIndex = 8;
            this.labelDataFormat.Text = "Data format:";
            // 
            // btnApplyModule
            // 
            this.btnApplyModule.Location = new System.Drawing.Point(400, 16);
            this.btnApplyModule.Name = "btnApplyModule";
            this.btnApplyModule.Size = new System.Drawing.Size(118, 27);
            this.btnApplyModule.TabIndex = 11;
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
            this.txtVersion.Size = new System.Drawing.Size(104, 20);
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
            // tabPageDataArea
            // 
            this.tabPageDataArea.Controls.Add(this.panel1);
            this.tabPageDataArea.Controls.Add(this.tabControl1);
            this.tabPageDataArea.Controls.Add(this.panelCalibration);
            this.tabPageDataArea.Location = new System.Drawing.Point(4, 22);
            this.tabPageDataArea.Name = "tabPageDataArea";
            this.tabPageDataArea.Size = new System.Drawing.Size(544, 358);
            this.tabPageDataArea.TabIndex = 1;
            this.tabPageDataArea.Text = "Data area";
            this.tabPageDataArea.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.panel1.Controls.Add(this.cbRangeFollowCH0);
            this.panel1.Controls.Add(this.btnApplyRange);
            this.panel1.Controls.Add(this.cbxChannel);
            this.panel1.Controls.Add(this.cbxInputRange);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Location = new System.Drawing.Point(8, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(352, 128);
            this.panel1.TabIndex = 0;
            // 
            // cbRangeFollowCH0
            // 
            this.cbRangeFollowCH0.Location = new System.Drawing.Point(16, 88);
            this.cbRangeFollowCH0.Name = "cbRangeFollowCH0";
            this.cbRangeFollowCH0.Size = new System.Drawing.Size(112, 24);
            this.cbRangeFollowCH0.TabIndex = 16;
            this.cbRangeFollowCH0.Text = "All follow CH0";
            this.cbRangeFollowCH0.CheckedChanged += new System.EventHandler(this.cbRangeFollowCH0_CheckedChanged);
            // 
            // btnApplyRange
            // 
            this.btnApplyRange.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyRange.Location = new System.Drawing.Point(273, 48);
            this.btnApplyRange.Name = "btnApplyRange";
            this.btnApplyRange.Size = new System.Drawing.Size(71, 24);
            this.btnApplyRange.TabIndex = 17;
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
            this.cbxChannel.TabIndex = 14;
            this.cbxChannel.SelectedIndexChanged += new System.EventHandler(this.cbxChannel_SelectedIndexChanged);
            // 
            // cbxInputRange
            // 
            this.cbxInputRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxInputRange.Location = new System.Drawing.Point(80, 48);
            this.cbxInputRange.Name = "cbxInputRange";
            this.cbxInputRange.Size = new System.Drawing.Size(187, 22);
            this.cbxInputRange.TabIndex = 15;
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
            this.tabControl1.Location = new System.Drawing.Point(8, 144);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(528, 208);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPageChannel
            // 
            this.tabPageChannel.Controls.Add(this.btnWaveScan);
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
            this.tabPageChannel.Size = new System.Drawing.Size(520, 181);
            this.tabPageChannel.TabIndex = 0;
            this.tabPageChannel.Text = "Channel setting";
            // 
            // btnWaveScan
            // 
            this.btnWaveScan.Location = new System.Drawing.Point(408, 112);
            this.btnWaveScan.Name = "btnWaveScan";
            this.btnWaveScan.Size = new System.Drawing.Size(104, 32);
            this.btnWaveScan.TabIndex = 28;
            this.btnWaveScan.Text = "Trend Log";
            this.btnWaveScan.Click += new System.EventHandler(this.btnWaveScan_Click);
            // 
            // btnApplyCh
            // 
            this.btnApplyCh.Location = new System.Drawing.Point(408, 24);
            this.btnApplyCh.Name = "btnApplyCh";
            this.btnApplyCh.Size = new System.Drawing.Size(104, 32);
            this.btnApplyCh.TabIndex = 27;
            this.btnApplyCh.Text = "Apply change";
            this.btnApplyCh.Click += new System.EventHandler(this.btnApplyCh_Click);
            // 
            // chkboxCh5
            // 
            this.chkboxCh5.Location = new System.Drawing.Point(216, 56);
            this.chkboxCh5.Name = "chkboxCh5";
            this.chkboxCh5.Size = new System.Drawing.Size(64, 24);
            this.chkboxCh5.TabIndex = 26;
            this.chkboxCh5.Text = "Ch-5";
            // 
            // txtAIValue5
            // 
            this.txtAIValue5.Location = new System.Drawing.Point(288, 56);
            this.txtAIValue5.Name = "txtAIValue5";
            this.txtAIValue5.ReadOnly = true;
            this.txtAIValue5.Size = new System.Drawing.Size(104, 20);
            this.txtAIValue5.TabIndex = 2;
            this.txtAIValue5.TabStop = false;
            // 
            // chkboxCh4
            // 
            this.chkboxCh4.Location = new System.Drawing.Point(216, 24);
            this.chkboxCh4.Name = "chkboxCh4";
            this.chkboxCh4.Size = new System.Drawing.Size(64, 24);
            this.chkboxCh4.TabIndex = 25;
            this.chkboxCh4.Text = "Ch-4";
            // 
            // txtAIValue4
            // 
            this.txtAIValue4.Location = new System.Drawing.Point(288, 24);
            this.txtAIValue4.Name = "txtAIValue4";
            this.txtAIValue4.ReadOnly = true;
            this.txtAIValue4.Size = new System.Drawing.Size(104, 20);
            this.txtAIValue4.TabIndex = 4;
            this.txtAIValue4.TabStop = false;
            // 
            // chkboxCh3
            // 
            this.chkboxCh3.Location = new System.Drawing.Point(16, 120);
            this.chkboxCh3.Name = "chkboxCh3";
            this.chkboxCh3.Size = new System.Drawing.Size(64, 24);
            this.chkboxCh3.TabIndex = 24;
            this.chkboxCh3.Text = "Ch-3";
            // 
            // txtAIValue3
            // 
            this.txtAIValue3.Location = new System.Drawing.Point(88, 120);
            this.txtAIValue3.Name = "txtAIValue3";
            this.txtAIValue3.ReadOnly = true;
            this.txtAIValue3.Size = new System.Drawing.Size(104, 20);
            this.txtAIValue3.TabIndex = 6;
            this.txtAIValue3.TabStop = false;
            // 
            // chkboxCh2
            // 
            this.chkboxCh2.Location = new System.Drawing.Point(16, 88);
            this.chkboxCh2.Name = "chkboxCh2";
            this.chkboxCh2.Size = new System.Drawing.Size(64, 24);
            this.chkboxCh2.TabIndex = 23;
            this.chkboxCh2.Text = "Ch-2";
            // 
            // txtAIValue2
            // 
            this.txtAIValue2.Location = new System.Drawing.Point(88, 88);
            this.txtAIValue2.Name = "txtAIValue2";
            this.txtAIValue2.ReadOnly = true;
            this.txtAIValue2.Size = new System.Drawing.Size(104, 20);
            this.txtAIValue2.TabIndex = 8;
            this.txtAIValue2.TabStop = false;
            // 
            // chkboxCh1
            // 
            this.chkboxCh1.Location = new System.Drawing.Point(16, 56);
            this.chkboxCh1.Name = "chkboxCh1";
            this.chkboxCh1.Size = new System.Drawing.Size(64, 24);
            this.chkboxCh1.TabIndex = 22;
            this.chkboxCh1.Text = "Ch-1";
            // 
            // txtAIValue1
            // 
            this.txtAIValue1.Location = new System.Drawing.Point(88, 56);
            this.txtAIValue1.Name = "txtAIValue1";
            this.txtAIValue1.ReadOnly = true;
            this.txtAIValue1.Size = new System.Drawing.Size(104, 20);
            this.txtAIValue1.TabIndex = 10;
            this.txtAIValue1.TabStop = false;
            // 
            // chkboxCh0
            // 
            this.chkboxCh0.Location = new System.Drawing.Point(16, 24);
            this.chkboxCh0.Name = "chkboxCh0";
            this.chkboxCh0.Size = new System.Drawing.Size(64, 24);
            this.chkboxCh0.TabIndex = 21;
            this.chkboxCh0.Text = "Ch-0";
            // 
            // txtAIValue0
            // 
            this.txtAIValue0.Location = new System.Drawing.Point(88, 24);
            this.txtAIValue0.Name = "txtAIValue0";
            this.txtAIValue0.ReadOnly = true;
            this.txtAIValue0.Size = new System.Drawing.Size(104, 20);
            this.txtAIValue0.TabIndex = 12;
            this.txtAIValue0.TabStop = false;
            // 
            // panelCalibration
            // 
            this.panelCalibration.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCalibration.Controls.Add(this.btnLeadWire);
            this.panelCalibration.Controls.Add(this.btnSpanCalib);
            this.panelCalibration.Controls.Add(this.btnZeroCalib);
            this.panelCalibration.Enabled = false;
            this.panelCalibration.Location = new System.Drawing.Point(368, 8);
            this.panelCalibration.Name = "panelCalibration";
            this.panelCalibration.Size = new System.Drawing.Size(168, 128);
            this.panelCalibration.TabIndex = 2;
            // 
            // btnLeadWire
            // 
            this.btnLeadWire.BackColor = System.Drawing.SystemColors.Control;
            this.btnLeadWire.Location = new System.Drawing.Point(8, 88);
            this.btnLeadWire.Name = "btnLeadWire";
            this.btnLeadWire.Size = new System.Drawing.Size(152, 32);
            this.btnLeadWire.TabIndex = 20;
            this.btnLeadWire.Text = "Lead wire effect";
            this.btnLeadWire.UseVisualStyleBackColor = false;
            this.btnLeadWire.Visible = false;
            this.btnLeadWire.Click += new System.EventHandler(this.btnLeadWire_Click);
            // 
            // btnSpanCalib
            // 
            this.btnSpanCalib.BackColor = System.Drawing.SystemColors.Control;
            this.btnSpanCalib.Location = new System.Drawing.Point(8, 48);
            this.btnSpanCalib.Name = "btnSpanCalib";
            this.btnSpanCalib.Size = new System.Drawing.Size(152, 32);
            this.btnSpanCalib.TabIndex = 19;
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
            this.btnZeroCalib.TabIndex = 18;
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
            this.lblTitle.Text = "ADAM-40XX";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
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
            this.cbxCOMSetting.Location = new System.Drawing.Point(136, 303);
            this.cbxCOMSetting.Name = "cbxCOMSetting";
            this.cbxCOMSetting.Size = new System.Drawing.Size(168, 22);
            this.cbxCOMSetting.TabIndex = 38;
            this.cbxCOMSetting.Visible = false;
            // 
            // labelCOMSetting
            // 
            this.labelCOMSetting.Location = new System.Drawing.Point(16, 303);
            this.labelCOMSetting.Name = "labelCOMSetting";
            this.labelCOMSetting.Size = new System.Drawing.Size(112, 32);
            this.labelCOMSetting.TabIndex = 39;
            this.labelCOMSetting.Text = "Device Com Setting:";
            this.labelCOMSetting.Visible = false;
            // 
            // FormAdam4015_15T
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(576, 430);
            this.Controls.Add(this.tabControlChannel);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormAdam4015_15T";
            this.Text = "FormAdam4015_15T";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAdam4015_15T_Closing);
            this.Load += new System.EventHandler(this.FormAdam4015_15T_Load);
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

		#region Form1 Main Function
		/// <summary>
		/// Reads the configuration first so that txtVersion and the range list are set, then caches
		/// channels 5 down to 0 without touching the combo, then reads the enable flags.
		/// </summary>
		private void FormAdam4015_15T_Load(object sender, System.EventArgs e)
		{
			this.RefreshConfiguration();
            RefreshChannelRange(5, false);
			this.RefreshChannelRange(4, false);
			this.RefreshChannelRange(3, false);
			this.RefreshChannelRange(2, false);
			this.RefreshChannelRange(1, false);
			this.RefreshChannelRange(0, false);
            this.RefreshChannelEnable();

			// Polling counters start at zero and the interval is set, but timer1 stays off until
			// the Data area tab is selected.
			m_iFailCount = 0;
			m_iScanCount = 0;
			timer1.Interval = m_iInterval;

			// Calibration is available only when ClassBasicFcn.GetEnableCalibrationKey returns
			// true.
			this.EnableCalibration(ClassBasicFcn.GetEnableCalibrationKey());


			// Ends the wait cursor set in the constructor, which covers all module reads made
			// during construction and Load.
			System.Windows.Forms.Cursor.Current = Cursors.Default;
		}

		private void FormAdam4015_15T_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Stops polling so that no further tick sends requests or updates controls once the
			// form is closing.
			timer1.Enabled = false;
		}

		/// <summary>
		/// Reads COM settings, module settings, firmware version and watchdog time in that order;
		/// each failed read adds a text to status item 2 and the method carries on with the rest.
		/// </summary>
		private void RefreshConfiguration()
		{
			// At address 0 the base settings become editable; nothing in this code disables them
			// again.
			if (m_iAddr == 0)
			{
				this.cbxBaud.Enabled = true;
				this.chkboxChecksum.Enabled = true;
				this.cbxDataformat.Enabled = true;
				this.cbxProtocol.Enabled = true;
				if (this.cbxTemperature.Visible)
				{
					this.cbxTemperature.Enabled = true;
				}
				this.btnZeroCalib.Enabled = true;
				this.btnSpanCalib.Enabled = true;
				this.cbxIntegration.Enabled = true;
				this.btnFWUpdate.Visible = true;
				if (cbxCOMSetting.Visible)
				{
					this.cbxCOMSetting.Enabled=true;
				}
			}

			string strVer;
			int iTotal;

			if (cbxCOMSetting.Visible)
			{
				Advantech.Adam.AdamCOMConfig ComConfig;
				if (adamCom.Configuration(m_iAddr).GetModuleCOMConfig(out ComConfig))
				{
					// Two stop bits win over parity and give 3, then Odd gives 2, Even gives 1,
					// and anything else gives 0; ApplyModule uses the same index mapping in
					// reverse.
					if ((ComConfig.Stopbits==Stopbits.Two))
					{
						cbxCOMSetting.SelectedIndex = 3;
					}
					else if (ComConfig.Parity==Parity.Odd)
					{
						cbxCOMSetting.SelectedIndex = 2;
					}
					else if (ComConfig.Parity==Parity.Even)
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
					// The COM combo keeps its earlier selection when the read fails.
					m_statusBarMain.Items[2].Text += "GetModuleCOMConfig() failed;";
				}
			}

			if (adamCom.Configuration(m_iAddr).GetModuleConfig(out m_adamConfig))
			{
				this.btnApplyModule.Enabled = true;
				// The readout is two hex digits, with a "*" in front at address 0; for example
				// address 10 shows "0A", or "*0A" at address 0.
				if (m_iAddr == 0)
					this.txtAddrHex.Text = "*" + m_adamConfig.Address.ToString("X02");
				else
					this.txtAddrHex.Text = m_adamConfig.Address.ToString("X02");
				this.numAddrDec.Value = m_adamConfig.Address;

				// The library maps the baud code back to its index in the list built by the
				// constructor.
				this.cbxBaud.SelectedIndex = Advantech.Adam.Configuration.GetBaudrateIndex(m_adamConfig.Baudrate);

				if (m_adamConfig.Checksum == Advantech.Adam.Adam_Checksum.Enabled)
					this.chkboxChecksum.Checked = true;
				else
					this.chkboxChecksum.Checked = false;

				cbxDataformat.SelectedIndex = Advantech.Adam.AnalogInput.GetDataFormatIndex(m_Adam4000Type, (byte)m_adamConfig.Format);

				// The enum value is used directly as the combo position.
				this.cbxProtocol.SelectedIndex = (int)m_adamConfig.Protocol;

				// Adam4015T only: the range list is rebuilt for the chosen unit, with library
				// names for Celsius and fixed thermistor texts for Fahrenheit.
				if (this.cbxTemperature.Visible)
				{
					this.cbxTemperature.SelectedIndex = (int)m_adamConfig.Temperature;

					cbxInputRange.Items.Clear();
					if (cbxTemperature.SelectedIndex == 0)
					{
						iTotal = Adam.AnalogInput.GetRangeTotal(m_Adam4000Type);
						if ((m_Adam4000Type == Adam4000Type.Adam4015T)&&(UtClass.ChkFwSup(ref adamCom, m_iAddr, "A.") == 1))
						{
							iTotal++;
						}
                        for (int i=0; i<iTotal; i++)
						{
                            string strRange = Adam.AnalogInput.GetRangeName(m_Adam4000Type, Adam.AnalogInput.GetRangeCode(m_Adam4000Type, i));
							// txtVersion still holds the text from an earlier call here, because
							// the version is read further down; on the first call it is empty, so
							// this renaming first applies on a later refresh.
							if ((strRange == "Pt1000 -40~160 'C")&&(txtVersion.Text=="D2.05"))
							{
								cbxInputRange.Items.Add("Pt1000 -60~160 'C");
							}
							else
							{
								cbxInputRange.Items.Add(Adam.AnalogInput.GetRangeName(m_Adam4000Type, Adam.AnalogInput.GetRangeCode(m_Adam4000Type, i)));
                            }
						}
					}
					else
					{
						// These fixed texts replace the library names, so a range index found
						// later selects among them only by position.
						cbxInputRange.Items.Add("Thermistor 3K 32~212 'F");
						cbxInputRange.Items.Add("Thermistor 10K 32~212 'F");
						if ((m_Adam4000Type == Adam4000Type.Adam4015T)&&(UtClass.ChkFwSup(ref adamCom, m_iAddr, "A.") == 1))
						{
							cbxInputRange.Items.Add("Thermistor 10K -58~212 'F");
						}
					}
				}

				this.cbxIntegration.SelectedIndex = Advantech.Adam.AnalogInput.GetIntegrationIndex(AdamType.Adam4000, (byte)m_adamConfig.Integration);
			}
			else
			{
				this.btnApplyModule.Enabled = false;
				m_statusBarMain.Items[2].Text += "GetModuleConfig() failed;";
			}

			if (adamCom.Configuration(m_iAddr).GetFirmwareVer(out strVer))
			{
				// Longer version strings are cut to 10 characters; a 12-character reply keeps its
				// first 10.
				if (strVer.Length >=10 )
				{
					this.txtVersion.Text = strVer.Substring(0,10);
				}
				else
				{
					this.txtVersion.Text = strVer;
				}
				sz_FwVer = txtVersion.Text;
				// An exact "D2.05" prefix rebuilds the list from the full library total with the
				// Pt1000 item renamed, overriding both the temperature-based list and the
				// constructor's trimmed count.
				if (txtVersion.Text.Substring(0, 5) == "D2.05")
				{
					cbxInputRange.Items.Clear();
					iTotal = Adam.AnalogInput.GetRangeTotal(m_Adam4000Type);
					for (int i=0; i<iTotal; i++)
					{
						if (Adam.AnalogInput.GetRangeName(m_Adam4000Type, Adam.AnalogInput.GetRangeCode(m_Adam4000Type, i)) == "Pt1000 -40~160 'C")
						{
							cbxInputRange.Items.Add("Pt1000 -60~160 'C");
						}
						else
						{
							cbxInputRange.Items.Add(Adam.AnalogInput.GetRangeName(m_Adam4000Type, Adam.AnalogInput.GetRangeCode(m_Adam4000Type, i)));	
						}
					}
				}
				else if ((txtVersion.Text.Substring(0, 4) == "D2.1") || 
					 	 (txtVersion.Text.IndexOf("D3.")!=-1))
				{
					cbxInputRange.Items.Clear();
					iTotal = Adam.AnalogInput.GetRangeTotal(m_Adam4000Type);
					iTotal--;
					for (int i=0; i<iTotal; i++)
					{
						cbxInputRange.Items.Add(Adam.AnalogInput.GetRangeName(m_Adam4000Type, Adam.AnalogInput.GetRangeCode(m_Adam4000Type, i)));	
					}
					cbxInputRange.Items.Add("Pt100(385) -60~280 'C");
				}
			}
			else
			{
				m_statusBarMain.Items[2].Text += "GetFirmwareVer() failed;";
			}

			float fTimeout;
			if(adamCom.Configuration(m_iAddr).GetWDTTimeout(out fTimeout))
			{
				// The timeout in seconds is shown with default ToString formatting; ApplyModule
				// parses it back through ConvertUSSingle.
				txtCommWDT.Text = fTimeout.ToString();
			}
			else
			{
				m_statusBarMain.Items[2].Text += "GetWDTTimeout() failed;";
			}
		}

		/// <summary>
		/// Reads one channel's range code into m_byRange; when i_bRefresh is set it also selects
		/// the matching cbxInputRange entry.
		/// </summary>
		private void RefreshChannelRange(int i_iChannel, bool i_bRefresh)
		{
			byte ucRange;
            if (adamCom.AnalogInput(m_iAddr).GetInputRange(i_iChannel, out ucRange))
			{
				m_byRange[i_iChannel] = ucRange;
				if (i_bRefresh)
				{
                    try
                    {
                        cbxInputRange.SelectedIndex = Advantech.Adam.AnalogInput.GetRangeIndex(m_Adam4000Type, ucRange);
                        // A lookup of -1 clears the selection; if the code is the Pt100(385) code,
                        // the appended last item is selected in its place.
                        if ((cbxInputRange.SelectedIndex < 0) && (m_byRange[i_iChannel] == m_byPt385_Neg60To280_RangeCode))
                        {
                            cbxInputRange.SelectedIndex = cbxInputRange.Items.Count - 1;
                        }
                    }
                    catch
                    {
                        // Assigning an index outside the list throws, so the first item is shown
                        // and the failure is noted on the status bar.
                        cbxInputRange.SelectedIndex = 0;
                        m_statusBarMain.Items[2].Text += "SelectedIndex() failed;";
                    }
                }
            }
			else
			{
				m_statusBarMain.Items[2].Text += "GetRangeCode() failed;";
			}
		}
        
        private bool RefreshAIValues()
        {
            Adam.Adam4000_ChannelStatus[] statusArray;
            float[] fValueArray;

            // Reads all six channels in one request; the parallel value and status arrays are then
            // indexed 0..5.
            if (adamCom.AnalogInput(m_iAddr).GetValues(6, out fValueArray, out statusArray))
            {
                if (frmWaveScan != null)
                {
                    // The graph takes doubles, so the float readings are copied element by element
                    // before the text boxes are updated.
                    double[] dValueArray = new double[fValueArray.Length];
                    for (int i = 0; i < fValueArray.Length; i++)
                    {
                        dValueArray[i] = fValueArray[i];
                    }
                    frmWaveScan.RefreshWaveScanGraph(dValueArray);
                }
                // The last argument is the channel number that RefreshValue uses to look up
                // m_byRange.
                RefreshValue(ref this.txtAIValue0, statusArray[0], fValueArray[0], 0);
                RefreshValue(ref this.txtAIValue1, statusArray[1], fValueArray[1], 1);
                RefreshValue(ref this.txtAIValue2, statusArray[2], fValueArray[2], 2);
                RefreshValue(ref this.txtAIValue3, statusArray[3], fValueArray[3], 3);
                RefreshValue(ref this.txtAIValue4, statusArray[4], fValueArray[4], 4);
                RefreshValue(ref this.txtAIValue5, statusArray[5], fValueArray[5], 5);
                return true;
            }
            else
            {
                m_statusBarMain.Items[2].Text += "GetValues() failed;";
                return false;
            }
        }

		/// <summary>
		/// A channel whose status is not AD_Valid shows the status name; otherwise the unit comes
		/// from the cached format, the temperature unit and the channel's range code.
		/// </summary>
		private void RefreshValue(ref System.Windows.Forms.TextBox i_txtCh, Advantech.Adam.Adam4000_ChannelStatus i_status, float i_fValue, int idxRange)
		{
			if (i_status == Advantech.Adam.Adam4000_ChannelStatus.AD_Valid)
			{
				// Engineering format in Celsius shows 'C, or mV for Adam4015 at mV_150, and
				// Fahrenheit shows 'F; for example 23.456 becomes "23.46 'C".
				if (m_adamConfig.Format==Advantech.Adam.Adam4000_DataFormat.Engineering)
		{
			if (m_adamConfig.Temperature==Adam.Adam_Temperature.Celsius)
			{
						if ((m_Adam4000Type == Adam4000Type.Adam4015) && (m_byRange[idxRange]==(byte)Advantech.Adam.Adam4015_InputRange.mV_150))
				{
					i_txtCh.Text = i_fValue.ToString("#0.00")+" mV";
				}
				else
				{
					i_txtCh.Text = i_fValue.ToString("#0.00")+" 'C";
				}
			}
			else
			{
				i_txtCh.Text = i_fValue.ToString("#0.00")+" 'F";
			}
		}
		else
		{
					if ((m_Adam4000Type == Adam4000Type.Adam4015) && (m_byRange[idxRange]==(byte)Advantech.Adam.Adam4015_InputRange.mV_150))
			{
				i_txtCh.Text = i_fValue.ToString("#0.00")+" mV";
			}
			else
			{			
				// Other formats show ohms with three decimals, for example 110.5 becomes "110.500
				// ohms"; Adam4015 at mV_150 still shows mV.
				i_txtCh.Text = i_fValue.ToString("#0.000")+" ohms";
			}
		}
			}
			else
			{
				i_txtCh.Text = i_status.ToString();
			}
		}

		private bool RefreshChannelEnable()
		{
			// m_bEnabled becomes the array returned by the read, and the six check boxes mirror it
			// by channel number.
			if (adamCom.AnalogInput(m_iAddr).GetChannelEnabled(6, out m_bEnabled))
			{
				this.chkboxCh0.Checked = m_bEnabled[0];
				this.chkboxCh1.Checked = m_bEnabled[1];
				this.chkboxCh2.Checked = m_bEnabled[2];
				this.chkboxCh3.Checked = m_bEnabled[3];
				this.chkboxCh4.Checked = m_bEnabled[4];
				this.chkboxCh5.Checked = m_bEnabled[5];
				return true;
			}
			else
			{
				m_statusBarMain.Items[2].Text += "GetChannelEnabled() failed;";
				return false;
			}
		}

		/// <summary>
		/// Every tab switch stops polling and clears status items 1 and 2; the module tab only
		/// re-reads the configuration, while the data tab refreshes ranges and enables and then
		/// starts polling.
		/// </summary>
		private void tabControlChannel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			m_statusBarMain.Items[1].BackColor = Color.White;
			m_statusBarMain.Items[1].Text = "";
			m_statusBarMain.Items[2].Text = "";

			if (tabControlChannel.SelectedIndex == 0)
			{
				RefreshConfiguration();
				return;
			}

			// The selected channel's range is read with the combo updated; with nothing selected
			// yet, channels 5 to 1 are cached first.
			if (this.cbxChannel.SelectedIndex >= 0)
			{
				RefreshChannelRange(this.cbxChannel.SelectedIndex, true);
			}
			else
            {
                RefreshChannelRange(5, false);
                RefreshChannelRange(4, false);
                RefreshChannelRange(3, false);
                RefreshChannelRange(2, false);
                RefreshChannelRange(1, false);
                // Setting the index raises cbxChannel_SelectedIndexChanged, which reads channel 0
                // with the combo update, so channel 0 is left out of the calls above.
                this.cbxChannel.SelectedIndex = 0;
            }

            RefreshChannelEnable();
			// Only the consecutive-failure count is reset; the success count keeps running.
			m_iFailCount = 0;

			timer1.Enabled = true;
		}

		/// <summary>
		/// Lets through digits, '.', ',' and backspace (char 8) and swallows every other key; the
		/// number of separators is not limited, and ConvertUSSingle parses the text on apply.
		/// </summary>
		private void txt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ((e.KeyChar.CompareTo('0') >= 0)&&(e.KeyChar.CompareTo('9') <= 0))
			{
				e.Handled = false;
			}
			else if (e.KeyChar.CompareTo('.') == 0 || e.KeyChar.CompareTo(',') == 0)
			{
				e.Handled = false;
			}
			else if (e.KeyChar == (char)8)
			{
				e.Handled = false;
			}
			else
			{
				e.Handled = true;
			}
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
            // Ticks poll only while the Data area tab is selected and do nothing otherwise.
            if (tabControlChannel.SelectedIndex == 1)
            {                
                m_statusBarMain.Items[1].ForeColor = Color.Black;
                m_statusBarMain.Items[1].Text = "Polling (Interval=" + timer1.Interval.ToString() + "ms): ";
                if (RefreshAIValues())
                {
				    // A success resets the failure run, so only consecutive failures count toward
				    // suspension.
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
                
                // The sixth failure in a row (count 6 > 5) stops the timer; polling starts again
                // only through a tab switch, an apply, a calibration or a trend-log action.
                if (m_iFailCount > 5)
                {
                    timer1.Enabled = false;
                    m_statusBarMain.Items[1].BackColor = Color.Red;
					m_statusBarMain.Items[1].ForeColor = Color.White;
                    m_statusBarMain.Items[1].Text += " polling suspended!!";
                    MessageBox.Show("Failed more than 5 times! Please check the physical connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }

                // This test also passes on every tick while the success count sits at 0 or any
                // multiple of 50, including failed ticks.
                if (m_iScanCount % 50 == 0)
                {
                    GC.Collect();
                }
            }
        }
		/// <summary>
		/// Takes list indexes rather than control values so that btnLoad_Click can pass saved
		/// settings. It checks the address and watchdog text, writes COM settings, then module
		/// settings, then the watchdog, and finally re-reads everything.
		/// </summary>
		private void ApplyModule(int idxIntegration, int idxBaud, bool bChecksum, string strCommWDT, int idxProtocol, int idxDataformat, int idxTemperature, int idxCOMSetting)
		{
			int iAddr;
			float fCommWDT;

			// Address 0 is refused and the box is reset to 1, so an apply never sets address 0.
			if (numAddrDec.Value < 1)
			{
				MessageBox.Show("Please input decimal address between 1 ~ 255!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				numAddrDec.Value = 1;
				return;
			}
			try
			{
				// Parses the string that was passed in, which on load is the saved CommWDT value.
				fCommWDT = Advantech.IOUserCtl.ClassBasicFcn.ConvertUSSingle(strCommWDT);
			}
			catch
			{
				MessageBox.Show("Comm. WDT is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				return;
			}

			// This emptiness check reads the text box, not strCommWDT.
			if (this.txtCommWDT.Text.Length == 0)
			{
				MessageBox.Show("Comm. WDT is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				return;
			}

			// COM settings are written only at address 0 and only when firmware made the combo
			// visible.
			if ((m_iAddr == 0)&&(cbxCOMSetting.Visible))
			{
				Advantech.Adam.AdamCOMConfig ComConfig = new AdamCOMConfig();
				// The index mapping mirrors RefreshConfiguration; an index outside 0..3 sends the
				// config exactly as constructed.
				if (idxCOMSetting == 0)
				{
					ComConfig.Parity = Advantech.Common.Parity.None;
					ComConfig.Databits = Advantech.Common.Databits.Eight;
					ComConfig.Stopbits = Advantech.Common.Stopbits.One;
				}
				else if (idxCOMSetting == 1)
				{
					ComConfig.Parity = Advantech.Common.Parity.Even;
					ComConfig.Databits = Advantech.Common.Databits.Eight;
					ComConfig.Stopbits = Advantech.Common.Stopbits.One;
				}
				else if (idxCOMSetting == 2)
				{											 
					ComConfig.Parity = Advantech.Common.Parity.Odd;
					ComConfig.Databits = Advantech.Common.Databits.Eight;
					ComConfig.Stopbits = Advantech.Common.Stopbits.One;
				}
				else if (idxCOMSetting == 3)
				{											 
					ComConfig.Parity = Advantech.Common.Parity.None;
					ComConfig.Databits = Advantech.Common.Databits.Eight;
					ComConfig.Stopbits = Advantech.Common.Stopbits.Two;
				}

				// A COM write failure aborts before the module config or the watchdog is touched.
				if (!adamCom.Configuration(m_iAddr).SetModuleCOMConfig(ComConfig))
				{
					MessageBox.Show("Change configuration failed!(SetModuleCOMConfig)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					return;
				}
			}

			// The cached m_adamConfig is changed before SetModuleConfig runs, so after a failed
			// write it holds the unsent values until the next RefreshConfiguration.
			m_adamConfig.Address = Convert.ToByte(numAddrDec.Value);
			m_adamConfig.Baudrate = Advantech.Adam.Configuration.GetBaudrateCode(idxBaud);
			if (bChecksum) m_adamConfig.Checksum = Advantech.Adam.Adam_Checksum.Enabled;
			else m_adamConfig.Checksum = Advantech.Adam.Adam_Checksum.Disabled;
			m_adamConfig.Format = (Advantech.Adam.Adam4000_DataFormat)(int)Advantech.Adam.AnalogInput.GetDataFormatCode(m_Adam4000Type, idxDataformat);
			m_adamConfig.Protocol = (Advantech.Adam.Adam_Protocol)idxProtocol;
			// The temperature unit is written only for Adam4015T, where the combo is visible.
			if (this.cbxTemperature.Visible)
			{
				m_adamConfig.Temperature = (Advantech.Adam.Adam_Temperature)idxTemperature;
			}
			m_adamConfig.Integration = (Advantech.Adam.Adam4000_Integration)(int)Advantech.Adam.AnalogInput.GetIntegrationCode(AdamType.Adam4000, idxIntegration);
			if (adamCom.Configuration(m_iAddr).SetModuleConfig(m_adamConfig))
			{
				// The tree and m_iAddr change only when working at a nonzero address that actually
				// changed; for example Adam4015 moved to 0x12 becomes node "4015(12)" with Tag 18.
				if ((m_iAddr != 0) && (m_iAddr != Convert.ToInt32(numAddrDec.Value)))
				{
					string strName="";
					if (m_Adam4000Type == Advantech.Adam.Adam4000Type.Adam4015)
					{
						strName = "4015";
					}
					else if (m_Adam4000Type == Advantech.Adam.Adam4000Type.Adam4015T)
					{
						strName = "4015T";
					}
					m_ComTree.BeginUpdate();
					TreeNode node = m_ComTree.SelectedNode;

					iAddr = Convert.ToInt32(this.numAddrDec.Value);
					node.Tag = iAddr;
					node.Text = strName + "(" + iAddr.ToString("X02") + ")";

					m_ComTree.EndUpdate();
					m_ComTree.Refresh();
					m_iAddr = Convert.ToInt32(this.numAddrDec.Value);
				}

				// Modal pause with 4000 before the module is contacted again, possibly at its new
				// address.
				wait = new FormWait(4000);
				wait.ShowDialog();
				wait.Dispose();
				wait = null;

				// The watchdog is written only after the module config succeeds, at the possibly
				// updated m_iAddr, and its result decides the message shown.
				if (adamCom.Configuration(m_iAddr).SetWDTTimeout(fCommWDT))
				{
					MessageBox.Show("Change configuration done!", "Information");
				}
				else
				{
					MessageBox.Show("Change Comm. WDT failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				}


				RefreshConfiguration();
            }
			else
			{
                MessageBox.Show("Change configuration failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			}
		}

		private void btnApplyModule_Click(object sender, System.EventArgs e)
		{
			// Passes the current control state; cbxTemperature and cbxCOMSetting may be -1 when
			// they were never filled or selected.
			ApplyModule(cbxIntegration.SelectedIndex, cbxBaud.SelectedIndex, chkboxChecksum.Checked, txtCommWDT.Text, cbxProtocol.SelectedIndex, cbxDataformat.SelectedIndex, cbxTemperature.SelectedIndex, cbxCOMSetting.SelectedIndex);
		}

		/// <summary>
		/// Polling stops while the calibration dialog is open and restarts afterwards whatever the
		/// outcome; the prompt text depends on channel 0's range code.
		/// </summary>
		private void btnZeroCalib_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			string strCaption, strText;

			// A ChkFwSup result of 1 against 3 selects the Adam4015E name table.
			if (UtClass.ChkFwSup(ref adamCom, m_iAddr, 3f) == 1)	// 3.00 support 240 ohms
			{
				strText = Advantech.Adam.AnalogInput.GetZeroCalibrationName_Adam4015E(m_Adam4000Type, m_byRange[0]);
			}
			else
			{
				strText = Advantech.Adam.AnalogInput.GetZeroCalibrationName(m_Adam4000Type, m_byRange[0]);
			}
			// With the Pt100(385) code on firmware starting "D2.1" or containing "D3.", a fixed
			// text replaces the table name: "80 Ohms" or "20 Ohms".
			if ((txtVersion.Text.StartsWith("D2.1", StringComparison.Ordinal))&&(m_byRange[0]==m_byPt385_Neg60To280_RangeCode))
			{
				strText = "80 Ohms";
			}
			else if ((txtVersion.Text.IndexOf("D3.")!=-1)&&(m_byRange[0]==m_byPt385_Neg60To280_RangeCode))
			{
				strText = "20 Ohms";
			}
			if (m_Adam4000Type == Advantech.Adam.Adam4000Type.Adam4015)
			{
				strCaption = "ADAM-4015 zero calibration";
			}
            else
			{
				strCaption = "ADAM-4015T zero calibration";
			}

			// The calibration dialog receives -1 in the channel position together with the caption
			// and prompt.
			FormAICalibration frmAICabilration = new FormAICalibration(ref adamCom, FormAICalibration.CaliType.ChannelZero, m_iAddr,
                                                                       -1, strCaption, strText);
			frmAICabilration.ShowDialog();
			frmAICabilration.Dispose();

			timer1.Enabled = true;
		}

		/// <summary>
		/// Same flow as zero calibration but uses the span tables; both firmware overrides give
		/// "180 Ohms".
		/// </summary>
		private void btnSpanCalib_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			string strCaption, strText;

			if (UtClass.ChkFwSup(ref adamCom, m_iAddr, 3f) == 1)	// 3.00 support 240 ohms
			{
				strText = Advantech.Adam.AnalogInput.GetSpanCalibrationName_Adam4015E(m_Adam4000Type, m_byRange[0]);
			}
			else
			{
				strText = Advantech.Adam.AnalogInput.GetSpanCalibrationName(m_Adam4000Type, m_byRange[0]);
			}
			if ((txtVersion.Text.StartsWith("D2.1", StringComparison.Ordinal))&&(m_byRange[0]==m_byPt385_Neg60To280_RangeCode))
			{
				strText = "180 Ohms";
			}
			else if ((txtVersion.Text.IndexOf("D3.")!=-1)&&(m_byRange[0]==m_byPt385_Neg60To280_RangeCode))
			{
				strText = "180 Ohms";
			}
			if (m_Adam4000Type == Advantech.Adam.Adam4000Type.Adam4015)
			{
				strCaption = "ADAM-4015 span calibration";
			}
            else
			{
				strCaption = "ADAM-4015T span calibration";
			}

			
			FormAICalibration frmAICabilration = new FormAICalibration(ref adamCom,  FormAICalibration.CaliType.ChannelSpan, m_iAddr, 
				-1, strCaption, strText);
			frmAICabilration.ShowDialog();
			frmAICabilration.Dispose();

			timer1.Enabled = true;
		}

		/// <summary>
		/// Reads the current lead-wire value for channel 0's range index to prefill the dialog; the
		/// unit comes from the cached format and temperature unit.
		/// </summary>
		private void btnLeadWire_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;

			string strCaption, strUnit;
			if (m_adamConfig.Format==Adam.Adam4000_DataFormat.Engineering)
			{
				if (m_adamConfig.Temperature==Adam.Adam_Temperature.Celsius)
				{       	                                      
					strUnit = "'C";
				}
				else
				{
					strUnit = "'F";
				}
			}
			else
			{
				strUnit = "ohms";
			}

            float fLeadWire;
            int idxRange = Adam.AnalogInput.GetRangeIndex(m_Adam4000Type, m_byRange[0]);
			// The caption is fixed because the button is made visible only for Adam4015T.
			strCaption = "ADAM-4015T lead wire effect";

			if (adamCom.AnalogInput(m_iAddr).GetLeadWire(idxRange, out fLeadWire))
			{
				FormLeadWire frmLeadWire = new FormLeadWire(ref adamCom, m_iAddr, idxRange, strCaption, fLeadWire.ToString(), strUnit);
				frmLeadWire.ShowDialog();
				frmLeadWire.Dispose();
			}
			else
			{
				MessageBox.Show("Get lead wire resistance value failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			}

			timer1.Enabled = true;
		}

		/// <summary>
		/// Writes whatever length of flag array it receives (6 from the button, one per saved
		/// column from a file); on success it re-reads so that m_bEnabled and the check boxes match
		/// the module.
		/// </summary>
		private void ApplyCh(bool[] bEnabled)
		{
			if (adamCom.AnalogInput(m_iAddr).SetChannelEnabled(bEnabled))
			{
                MessageBox.Show("Set channels done!", "Information");
				RefreshChannelEnable();
			}
			else
			{
                MessageBox.Show("Set channels failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			}
		}

		private void btnApplyCh_Click(object sender, System.EventArgs e)
		{
			bool[] bEnabled = new bool[6];
			timer1.Enabled = false;

			bEnabled[0] = this.chkboxCh0.Checked;
			bEnabled[1] = this.chkboxCh1.Checked;
			bEnabled[2] = this.chkboxCh2.Checked;
			bEnabled[3] = this.chkboxCh3.Checked;
			bEnabled[4] = this.chkboxCh4.Checked;
			bEnabled[5] = this.chkboxCh5.Checked;
			ApplyCh(bEnabled);

			timer1.Enabled = true;
		}

		/// <summary>
		/// Reads the newly selected channel's range and selects it in cbxInputRange; this also runs
		/// when code sets the index, and it always leaves timer1 enabled.
		/// </summary>
		private void cbxChannel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			RefreshChannelRange(cbxChannel.SelectedIndex, true);
			timer1.Enabled = true;
		}

		/// <summary>
		/// idxRange is a cbxInputRange position converted with GetRangeCode. The Pt100(385) test
		/// reads the combo's current selection, not idxRange, and firmware starting "D2.1" or
		/// containing "D3." is required for it.
		/// </summary>
		private void ApplyRange(bool bAllFollowCH0, int idxChannel, int idxRange, bool bShowDone)
		{
			int iChannel;
			byte ucRange;
			bool bOK = false;

            if (bAllFollowCH0)
			{
				// Setting channel 0 raises cbxChannel_SelectedIndexChanged when the index actually
				// changes, which re-enables timer1.
				cbxChannel.SelectedIndex = 0;

				ucRange = Adam.AnalogInput.GetRangeCode(m_Adam4000Type, idxRange);
				if ((cbxInputRange.SelectedIndex == cbxInputRange.Items.Count-1)&&((txtVersion.Text.StartsWith("D2.1", StringComparison.Ordinal))||(txtVersion.Text.IndexOf("D3.")!=-1)))
				{
					ucRange = m_byPt385_Neg60To280_RangeCode;
				}
				FormPrompt frmLoadPrompt = new FormPrompt();
				frmLoadPrompt.label1.Text = "Set InputRange.....";
				frmLoadPrompt.Show();
				frmLoadPrompt.IncreaseBar(5);
				frmLoadPrompt.Update();
				// Channels are written in order with 500 ms after each, and the loop stops at the
				// first failure, leaving earlier channels changed; with six channels the bar goes
				// 10, 20 … 60, then 100.
				for(int i=0; i<m_iChTotal; i++)
				{
					bOK = adamCom.AnalogInput(m_iAddr).SetInputRange(i, ucRange);
					Thread.Sleep(500);
					frmLoadPrompt.IncreaseBar(10 + 10 * i);
					frmLoadPrompt.Update();
					if (bOK == false)
					{
						break;
					}
				}
				if(bOK)
				{
					frmLoadPrompt.IncreaseBar(100);
					frmLoadPrompt.Update();
					frmLoadPrompt.Close();
					frmLoadPrompt = null;
				}
				else
				{
					frmLoadPrompt.Close();
					frmLoadPrompt = null;
				}

				if (bOK)
				{
					MessageBox.Show("Change all slot configuration done!", "Information");
					// All ranges are re-read into m_byRange without touching the combo.
					for (int i=0; i<m_iChTotal; i++)
					{
						RefreshChannelRange(i, false);
					}
				}
				else
				{
					MessageBox.Show("Change slot configuration failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				}
			}
			else
			{
				iChannel = idxChannel;
				ucRange = Adam.AnalogInput.GetRangeCode(m_Adam4000Type, idxRange);
				if ((cbxInputRange.SelectedIndex == cbxInputRange.Items.Count-1)&&((txtVersion.Text.StartsWith("D2.1", StringComparison.Ordinal))||(txtVersion.Text.IndexOf("D3.")!=-1)))
				{
					ucRange = m_byPt385_Neg60To280_RangeCode;
				}
				if (adamCom.AnalogInput(m_iAddr).SetInputRange(iChannel, ucRange))
				{
					if (bShowDone)
					{
						MessageBox.Show("Change input range done!", "Information");
					}
					// Only the cache is refreshed; the combo keeps the range the user picked.
					RefreshChannelRange(iChannel, false);
				}
				else
				{
					MessageBox.Show("Change input range failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				}
			}
		}

		private void btnApplyRange_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			ApplyRange(cbRangeFollowCH0.Checked, cbxChannel.SelectedIndex, cbxInputRange.SelectedIndex, true);
			timer1.Enabled = true;
		}

		/// <summary>
		/// Builds the high, low and unit for each channel from the cached range codes, then opens
		/// the trend log with timer1 by reference so that ticks can feed frmWaveScan while the
		/// dialog is open.
		/// </summary>
		private void btnWaveScan_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			float[] fMin = new float[m_iChTotal];
			float[] fMax = new float[m_iChTotal];
			string[] strUnit = new string[m_iChTotal];

			for (int i=0; i<m_iChTotal; i++)
			{
				// Adam4015T in Fahrenheit uses the local table below, because the library high/low
				// values are used only for Celsius here.
				if (m_Adam4000Type == Adam4000Type.Adam4015T)
				{
					if (m_adamConfig.Temperature == Adam_Temperature.Celsius)
					{
						Adam.AnalogInput.GetRangeHighLow(m_Adam4000Type, m_byRange[i], out fMax[i], out fMin[i]);
						strUnit[i] = Adam.AnalogInput.GetUnitName(m_Adam4000Type, m_byRange[i]);
					}
                    else
					{
						GetAdam4015TRangeHighLow_F(m_byRange[i], out fMax[i], out fMin[i]);
						strUnit[i] = "'F";
					}
				}
				else if (((txtVersion.Text.StartsWith("D2.1", StringComparison.Ordinal)) && (m_byRange[i] == m_byPt385_Neg60To280_RangeCode)) ||
					((txtVersion.Text.IndexOf("D3.") != -1) && (m_byRange[i] == m_byPt385_Neg60To280_RangeCode)))
				{
					fMax[i] = 280;
					fMin[i] = -60;
					strUnit[i] = "'C";
				}
				else if (m_adamConfig.Format == Adam4000_DataFormat.Ohms)
				{
					fMax[i] = 2000;
					fMin[i] = -40;
					strUnit[i] = "Ohms";
				}
				else
				{
					Adam.AnalogInput.GetRangeHighLow(m_Adam4000Type, m_byRange[i], out fMax[i], out fMin[i]);
					strUnit[i] = Adam.AnalogInput.GetUnitName(m_Adam4000Type, m_byRange[i]);
				}
			}

			if (frmWaveScan != null)
				frmWaveScan = null;
			// The enable flags, limits and units go by reference; after the dialog closes, the
			// interval is restored and polling restarts.
			frmWaveScan = new FormWaveScan(m_Adam4000Type.ToString(), ref timer1, ref m_bEnabled, m_iChTotal, ref fMax, ref fMin, ref strUnit, m_iInterval);
			frmWaveScan.ShowDialog();
			frmWaveScan.Dispose();
			frmWaveScan = null;
			timer1.Interval = m_iInterval;
			timer1.Enabled = true;
		}

		/// <summary>
		/// Both thermistor 32~212 'F codes give 32..212; any other code, including the third
		/// Fahrenheit item, gives -50..212.
		/// </summary>
		private void GetAdam4015TRangeHighLow_F(byte i_byRange, out float fHigh, out float fLow)
		{
			switch ((Advantech.Adam.Adam4015T_InputRange)i_byRange)
			{
				case Adam4015T_InputRange.Thermistor_3K_32_to_212_F:
					fHigh = 212;
					fLow = 32;
					break;
				case Adam4015T_InputRange.Thermistor_10K_32_to_212_F:
					fHigh = 212;
					fLow = 32;
					break;
				default:
					fHigh = 212;
					fLow = -50;
					break;
			}
		}

		private void cbRangeFollowCH0_CheckedChanged(object sender, System.EventArgs e)
		{
			// Pins the channel to 0 and locks the selector, so ApplyRange writes the chosen range
			// to every channel.
			if (cbRangeFollowCH0.Checked)
			{
				this.cbxChannel.SelectedIndex = 0;
				this.cbxChannel.Enabled = false;
			}
			else
			{
				this.cbxChannel.Enabled = true;
			}
		}

		private void btnFWUpdate_Click(object sender, System.EventArgs e)
		{
			string strMessage = "This action will switch the module \nto the download mode, continue?";
			string strCaption = "Confirm";
			MessageBoxButtons btns = MessageBoxButtons.YesNo;
			// After a successful switch the form closes, because the module no longer answers at
			// its normal settings until it is searched again.
			if (MessageBox.Show(this, strMessage, strCaption, btns, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				if (SwitchNormalDownloadMode())
				{
					MessageBox.Show("Please search again!", "Information");
					this.Close();
				}
				else
				{
					MessageBox.Show("Failed to send request!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				}
			}
		}

		private bool SwitchNormalDownloadMode()
		{
			string strTemp = "";
			string strRequest = "";

            // The command is "#", two hex digits of the address, "OS" and a carriage return, for
            // example "#01OS\r" for address 1.
            strTemp = "#" + m_iAddr.ToString("X02") + "OS" + "\r";			
			Thread.Sleep(100);
			// True only when the transaction succeeds and the reply contains "!"; any other reply
			// counts as failure.
			if (adamCom.AdamTransaction(strTemp, out strRequest))
			{
                if (strRequest.IndexOf("!") != -1)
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

		/// <summary>
		/// Writes a DataSet named "CFG_" plus the type name, with Module, AiRange and AiMask
		/// tables; btnLoad_Click checks that name.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.Filter = "xml files (*.xml)|*.xml";
			dlg.FilterIndex = 2;
			dlg.RestoreDirectory = true;
			dlg.FileName = "CFG_" + m_Adam4000Type.ToString();
			if (dlg.ShowDialog()==DialogResult.OK)
			{
                try
				{
					DataSet ds = new DataSet("CFG_" + m_Adam4000Type.ToString());
					DataTable itemTable;
					DataRow newRow;

                    // The ComSetting column exists only when the COM combo is visible, so files
                    // saved from older firmware lack it.
                    string modul_ComSetting = null;
                    if (cbxCOMSetting.Visible)
                    {
                        modul_ComSetting = cbxCOMSetting.SelectedIndex.ToString();
                    }

                    itemTable = new DataTable("Module");
					itemTable.Columns.Add("IntegrationTime");
					itemTable.Columns.Add("Baudrate");
					itemTable.Columns.Add("Checksum");
					itemTable.Columns.Add("CommWDT");
					itemTable.Columns.Add("Protocol");
					itemTable.Columns.Add("Dataformat");
					itemTable.Columns.Add("TemperatureUnit");

					if (modul_ComSetting != null)
					{
					    itemTable.Columns.Add("ComSetting");
					}

					newRow = itemTable.NewRow();

					// List indexes are stored rather than codes, so a file matches only the lists
					// this form builds for the same module type.
					newRow["IntegrationTime"]	 = cbxIntegration.SelectedIndex.ToString();
					newRow["Baudrate"]			 = cbxBaud.SelectedIndex.ToString();
					newRow["Checksum"]			 = chkboxChecksum.Checked.ToString();
					newRow["CommWDT"]			 = txtCommWDT.Text;
					newRow["Protocol"]			 = cbxProtocol.SelectedIndex.ToString();
					newRow["Dataformat"]		 = cbxDataformat.SelectedIndex.ToString();
					newRow["TemperatureUnit"]	 = cbxTemperature.SelectedIndex.ToString();

					if (modul_ComSetting != null)
					{
					    newRow["ComSetting"] = modul_ComSetting;
					}

					itemTable.Rows.Add(newRow);

					ds.Tables.Add(itemTable);

					// Range codes come from the m_byRange cache, which reflects the last module
					// read rather than any unapplied combo selection.
					itemTable = new DataTable("AiRange");
					for (int i=0; i<m_iChTotal; i++)
					{
						itemTable.Columns.Add("Ch"+i.ToString());
					}

					newRow = itemTable.NewRow();
					for (int i=0; i<itemTable.Columns.Count; i++)
					{
						newRow[i]				 = m_byRange[i].ToString();
					}

					itemTable.Rows.Add(newRow);

					ds.Tables.Add(itemTable);

					// Enable flags come from the last GetChannelEnabled read, stored as "True" or
					// "False".
					itemTable = new DataTable("AiMask");
					for (int i=0; i<m_iChTotal; i++)
					{
						itemTable.Columns.Add("Ch"+i.ToString());
					}

					newRow = itemTable.NewRow();
					for (int i=0; i<itemTable.Columns.Count; i++)
					{
						newRow[i]				 = m_bEnabled[i].ToString();
					}

					itemTable.Rows.Add(newRow);

					ds.Tables.Add(itemTable);

					System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
					ClassBasicFcn.SaveXmlDataset(dlg.FileName, ref ds);	
					System.Windows.Forms.Cursor.Current = Cursors.Default;
				}
				catch (Exception ex)
				{
					string strMessage = ex.Message;
					string strCaption = "Exception";
					MessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
				}
			}
		}

		/// <summary>
		/// Loads a saved file and applies the module settings, then each channel range, then the
		/// channel enables; each step shows its own result, and an exception stops the remaining
		/// steps.
		/// </summary>
		private void btnLoad_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "xml files (*.xml)|*.xml";
			dlg.FilterIndex = 0;
			dlg.RestoreDirectory = true;

            if (dlg.ShowDialog()==DialogResult.OK)
			{
				try
				{
                    DataSet ds;
					if (ClassBasicFcn.GetXmlDataset(dlg.FileName, out ds))
					{

						// Files saved for another module type are refused by DataSet name.
						if (ds.DataSetName != "CFG_" + m_Adam4000Type.ToString())
						{
							MessageBox.Show("The file is illegal!\nPlease select the configuration file of " + m_Adam4000Type.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
							return;
						}

						DataTable itemTable;
						DataRow coldata;
						itemTable = ds.Tables["Module"];
						if (itemTable!=null)
						{
							if (this.m_iAddr == 0)
							{
								// Without a ComSetting column the current COM selection is used.
								int iCOM = cbxCOMSetting.SelectedIndex;
								if (itemTable.Columns.Contains("ComSetting"))
								{
									iCOM = Convert.ToInt32(itemTable.Rows[0]["ComSetting"].ToString());
                                }
								ApplyModule(Convert.ToInt32(itemTable.Rows[0]["IntegrationTime"].ToString()),
									Convert.ToInt32(itemTable.Rows[0]["Baudrate"].ToString()),
									Convert.ToBoolean(itemTable.Rows[0]["Checksum"].ToString()),
									itemTable.Rows[0]["CommWDT"].ToString(),
									Convert.ToInt32(itemTable.Rows[0]["Protocol"].ToString()),
									Convert.ToInt32(itemTable.Rows[0]["Dataformat"].ToString()),
									Convert.ToInt32(itemTable.Rows[0]["TemperatureUnit"].ToString()),
									iCOM);
							}
							else
							{
								// At a nonzero address only the saved watchdog value is applied;
								// the other settings are taken from the current controls.
								MessageBox.Show("Basic module setting can only be set at initial mode.\nEx: Baudrate, Checksum, Protocol, Dataformat", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
								ApplyModule(cbxIntegration.SelectedIndex, 
									cbxBaud.SelectedIndex, 
									chkboxChecksum.Checked,
									itemTable.Rows[0]["CommWDT"].ToString(),
									cbxProtocol.SelectedIndex,
									cbxDataformat.SelectedIndex,
									cbxTemperature.SelectedIndex,
									cbxCOMSetting.SelectedIndex);
							}
						}

						this.Update();

						itemTable = ds.Tables["AiRange"];
						if (itemTable!=null)
						{
							coldata = itemTable.Rows[0];
							System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
							for (int i=0; i<itemTable.Columns.Count; i++)
							{
								// Each stored code is turned into an index, which ApplyRange turns
								// back into a code; only the last channel shows a done message, so
								// six columns apply channels 0-4 silently and report on 5.
								if (i == itemTable.Columns.Count-1)
								{
									ApplyRange(false, i, Adam.AnalogInput.GetRangeIndex(m_Adam4000Type, Convert.ToByte(coldata[i])), true);
								}
								else
								{
									ApplyRange(false, i, Adam.AnalogInput.GetRangeIndex(m_Adam4000Type, Convert.ToByte(coldata[i])), false);
								}
                            }
							System.Windows.Forms.Cursor.Current = Cursors.Default;
						}

						this.Update();
						itemTable = ds.Tables["AiMask"];
						if (itemTable!=null)
						{
							// The flag array is as long as the file's column count, and ApplyCh
							// writes it as is.
							bool[] bEnabled = new bool[itemTable.Columns.Count];
							coldata = itemTable.Rows[0];
							for (int i=0; i<itemTable.Columns.Count; i++)
							{
								bEnabled[i] = Convert.ToBoolean(coldata[i]);
                            }
							ApplyCh(bEnabled);
						}
					}
				}
				catch (Exception ex)
				{
					string strMessage = ex.Message;
					string strCaption = "Exception";
					MessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
			}
		}
        #endregion
    }
}
