/*
 * A window that configures one analog output module and drives its output, sharing a serial
 * connection, status bar and device tree with its caller. The constructor fills the list boxes
 * from the library's range, format, slew-rate and baud tables, and probes firmware support to show
 * or hide controls. Load reads the module configuration into m_adamConfig, which the trackbar,
 * value and apply methods all read afterwards. Clicking a tab runs one of two paths: the settings
 * tab rereads the configuration with polling off, while the output tab refreshes the value and
 * starts timer1 polling. Device writes go through ApplyModule and ApplyAoStartupMode, shared by
 * the buttons and by loading an XML file. Handlers that talk to the module switch timer1 off first
 * and back on afterwards, so polls do not interleave with their commands.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Advantech.Adam;
using Advantech.Common;
using Advantech.IOUserCtl;
using System.ComponentModel;

namespace Advantech.AdamForm
{
	public class FormAdam4021 : System.Windows.Forms.Form
	{
		#region "Variable Definition"

		private System.Windows.Forms.TabControl tabControlChannel;
        private System.Windows.Forms.TabPage tabPageModule;
		private System.Windows.Forms.ComboBox cbxSlewrate;
		private System.Windows.Forms.Label labelSlew;
		private System.Windows.Forms.Button btnApplyModule;
		private System.Windows.Forms.ComboBox cbxDataformat;
		private System.Windows.Forms.Label labelDataFormat;
		private System.Windows.Forms.ComboBox cbxOutputRange;
		private System.Windows.Forms.Label label8;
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
		private System.Windows.Forms.TabPage tabPageOutput;
		private System.Windows.Forms.TextBox txtCurrentValue;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Button btnTrim4mA;
		private System.Windows.Forms.Button btnTrim20mA;
		private System.Windows.Forms.Panel panelOutput;
		private System.Windows.Forms.Label lblMid;
		private System.Windows.Forms.Button btnSetAsStartup;
		private System.Windows.Forms.Button btnApplyOutput;
		private System.Windows.Forms.TextBox txtOutputValue;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label lblHigh;
		private System.Windows.Forms.Label lblLow;
		private System.Windows.Forms.TrackBar trackBar1;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Tree, status bar and connection are the caller's objects, passed by reference; this form
		/// writes status items 1 and 2 and may rename the selected tree node.
		/// </summary>
		private TreeView m_ComTree;
		private StatusStrip m_statusBarMain;
		private AdamCom adamCom;
		private Adam4000Type m_Adam4000Type;
		private Adam4000Config m_adamConfig;
		/// <summary>
		/// Address used for every device call; ApplyModule replaces it when a nonzero address is
		/// changed successfully.
		/// </summary>
		private int m_iAddr;
		/// <summary>
		/// Polling period in milliseconds, copied to timer1.Interval in Load.
		/// </summary>
		private int m_iInterval;
		/// <summary>
		/// Consecutive failed polls; cleared on every successful poll and whenever the output tab
		/// is clicked.
		/// </summary>
		private int m_iFailCount;
		/// <summary>
		/// Successful polls since the form opened; it is not reset by tab switches and drives the
		/// status text and the periodic GC.Collect.
		/// </summary>
		private int m_iScanCount;
		private GroupBox gbxConfig;
		private Button btnSave;
		private Button btnLoad;
		private Button btnFWUpdate;
		private ComboBox cbxProtocol;
		private Label label7;
		private Label lblCommWDTRange;
		private TextBox txtCommWDT;
		private Label lblCommWDT;
		private Button btnSetAsSafety;
		private ComboBox cbxCOMSetting;
		private Label labelCOMSetting;
		/// <summary>
		/// Only holds the modal pause dialog while ApplyModule shows it, and is set back to null
		/// afterwards.
		/// </summary>
		private FormWait wait;
		#endregion
		/// <summary>
		/// Channel index passed to the per-channel analog output calls.
		/// </summary>
		private readonly int ADAM4021CHANNELNUMBER = 0;
		/// <summary>
		/// Set once in the constructor from the probe read; it gates the startup-mode refresh on
		/// the output tab and the AoStartupMode table in save and load.
		/// </summary>
		private bool m_isSupportKeepLastValueEanbled = false;
		private System.Windows.Forms.Panel panelStartupMode;
		private System.Windows.Forms.Button btnApplyStartupMode;
		private System.Windows.Forms.Label lblStartupMode;
		private System.Windows.Forms.ComboBox cbxStartupMode;
		/// <summary>
		/// The numeric values double as cbxStartupMode indexes, so new members must keep the list
		/// order equal to their values.
		/// </summary>
		private enum StartupMode
		{
			[Description("Load Startup Value")]
			LoadStartupValue = 0x0,
			[Description("Keep Last Value")]
			KeepLastValue = 0x1,
		}

        /// <summary>
        /// Stores the shared references and fills every list so that list position i holds the
        /// entry for code i of the matching table, which ApplyModule relies on when it turns
        /// indexes back into codes.
        /// </summary>
        public FormAdam4021(
			ref StatusStrip statusBarMain,
			ref TreeView tree,
			ref AdamCom adamCom,
			int i_iAddr,
			Adam4000Type i_Adam4000Type,
			int i_iInterval)
		{
			// The wait cursor is put back to the default at the end of Load, after the first
			// configuration read.
			Cursor.Current = Cursors.WaitCursor;
			InitializeComponent();
            m_ComTree = tree;
			m_statusBarMain = statusBarMain;
			this.adamCom = adamCom;
			m_iAddr = i_iAddr;
			m_Adam4000Type = i_Adam4000Type;
			m_adamConfig = null;
			m_iInterval = i_iInterval;
			#region Construct Dynamic Combo box
			int i,idx;

			// Construct Baudrate Dynamic Combobox
			idx = Configuration.GetBaudrateTotal();
			// Item i is the name of GetBaudrateCode(i), so a selected index maps back to a code
			// with the same call in ApplyModule.
			for (i=0; i< idx; i++)
			{
                cbxBaud.Items.Add(Configuration.GetBaudrateName(Configuration.GetBaudrateCode(i)));
			}

			// The range, format and slew-rate lists below follow the same index-to-code pattern
			// for this module type.
			idx = AnalogOutput.GetRangeTotal(m_Adam4000Type);
			for (i=0; i< idx; i++)
			{
				cbxOutputRange.Items.Add(AnalogOutput.GetRangeName(m_Adam4000Type,AnalogOutput.GetRangeCode(m_Adam4000Type,i)));
			}

			idx = AnalogOutput.GetDataFormatTotal(m_Adam4000Type);
			for (i=0; i< idx; i++)
			{
                cbxDataformat.Items.Add(AnalogOutput.GetDataFormatName(m_Adam4000Type,AnalogOutput.GetDataFormatCode(m_Adam4000Type,i)));
			}

			idx = AnalogOutput.GetSlewRateTotal(m_Adam4000Type);
			for (i=0; i< idx; i++)
			{
                cbxSlewrate.Items.Add(AnalogOutput.GetSlewRateName(m_Adam4000Type,AnalogOutput.GetSlewRateCode(m_Adam4000Type,i)));
			}

			#endregion
			lblTitle.Text = "ADAM-4021";
			m_statusBarMain.Items[0].Text = "ADAM-4021:";     

			#region Enable/Disable firmware dependent feature
			// The protocol entry is always at index 0 and the optional one at index 1.
			// RefreshConfiguration and ApplyModule cast between this index and the protocol value,
			// so the entries must stay in this order.
			cbxProtocol.Items.Add(Adam_Protocol.ADAM.ToString());
			// Firmware 3.00 or later adds Modbus RTU and the firmware update button. The button
			// stays disabled until RefreshConfiguration finds address 0.
			if(UtClass.ChkFwSup(ref adamCom, m_iAddr, 3.00F) == 1)
			{
				this.cbxProtocol.Items.Add(Adam_Protocol.Modbus_RTU.ToString());
				this.btnFWUpdate.Visible = true;
			}

			// Firmware 4.04 or later shows the watchdog, safety value and line settings controls.
			// RefreshConfiguration uses their visibility to decide what to read.
			if(UtClass.ChkFwSup(ref adamCom, m_iAddr, 4.04F) == 1)
			{
				this.lblCommWDTRange.Visible = true;
				this.lblCommWDT.Visible = true;
				this.txtCommWDT.Visible = true;
				this.btnSetAsSafety.Visible = true;

				// Preselects the first line setting before any read. The four strings built in
				// InitializeComponent are indexed by ParityStopbits values, so their order must
				// match that enum.
				this.cbxCOMSetting.SelectedIndex = (int)(ParityStopbits.N81);
				this.cbxCOMSetting.Visible = true;
				this.labelCOMSetting.Visible = true;
			}

			// The list order follows the enum values, so SelectedIndex equals the StartupMode
			// value.
			foreach (var val in Enum.GetValues(typeof(StartupMode)))
			{
				// Reads the DescriptionAttribute on the enum field through reflection; a member
				// without one falls back to its name.
				var attributes = (DescriptionAttribute[])val.GetType().GetField(val.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
				var attributesDescription = attributes.Length > 0 ? attributes[0].Description : val.ToString();
				cbxStartupMode.Items.Add(attributesDescription);
			}
			// The value read here is discarded; only the success of the call matters.
			bool isEnabled = false;
			
			// A successful read of the keep-last-value flag is taken to mean the module supports
			// startup modes; the value itself is ignored here.
			if(this.adamCom.AnalogOutput(m_iAddr).GetChannelKeepLastValueEnabled(ADAM4021CHANNELNUMBER, ref isEnabled))
			{
				this.m_isSupportKeepLastValueEanbled = this.panelStartupMode.Visible = true;
			}
			else
			{
				this.m_isSupportKeepLastValueEanbled = this.panelStartupMode.Visible = false;
			}
			#endregion
		}

		/// <summary>
		/// Enables or disables the whole trim panel; Load feeds it the calibration key setting,
		/// independently of the per-button enabling done in RefreshConfiguration.
		/// </summary>
		public void EnableCalibration(bool bEnable)
		{
			this.panel5.Enabled = bEnable;
		}
		/// <summary>
		/// Disposing the designer container also disposes timer1, which was created with it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout and event wiring. The tab control's Click, not SelectedIndexChanged,
		/// drives the tab handler. The watchdog box uses the txt_KeyPress filter. The trackbar's
		/// Maximum of 4095 is the full scale that every slider conversion divides by, and it equals
		/// 0xFFF for hex format. Baud, checksum, data format, protocol and line setting start
		/// disabled until RefreshConfiguration finds address 0. timer1 gets its interval in Load
		/// and is enabled only by the output tab.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdam4021));
			this.tabControlChannel = new System.Windows.Forms.TabControl();
			this.tabPageModule = new System.Windows.Forms.TabPage();
			this.cbxCOMSetting = new System.Windows.Forms.ComboBox();
			this.labelCOMSetting = new System.Windows.Forms.Label();
			this.lblCommWDTRange = new System.Windows.Forms.Label();
			this.txtCommWDT = new System.Windows.Forms.TextBox();
			this.lblCommWDT = new System.Windows.Forms.Label();
			this.cbxProtocol = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.btnFWUpdate = new System.Windows.Forms.Button();
			this.gbxConfig = new System.Windows.Forms.GroupBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnLoad = new System.Windows.Forms.Button();
			this.cbxSlewrate = new System.Windows.Forms.ComboBox();
			this.labelSlew = new System.Windows.Forms.Label();
			this.btnApplyModule = new System.Windows.Forms.Button();
			this.cbxDataformat = new System.Windows.Forms.ComboBox();
			this.labelDataFormat = new System.Windows.Forms.Label();
			this.cbxOutputRange = new System.Windows.Forms.ComboBox();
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
			this.tabPageOutput = new System.Windows.Forms.TabPage();
			this.panelStartupMode = new System.Windows.Forms.Panel();
			this.btnApplyStartupMode = new System.Windows.Forms.Button();
			this.lblStartupMode = new System.Windows.Forms.Label();
			this.cbxStartupMode = new System.Windows.Forms.ComboBox();
			this.txtCurrentValue = new System.Windows.Forms.TextBox();
			this.btnSetAsSafety = new System.Windows.Forms.Button();
			this.btnSetAsStartup = new System.Windows.Forms.Button();
			this.label15 = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.btnTrim4mA = new System.Windows.Forms.Button();
			this.btnTrim20mA = new System.Windows.Forms.Button();
			this.panelOutput = new System.Windows.Forms.Panel();
			this.lblMid = new System.Windows.Forms.Label();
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
			this.tabPageOutput.SuspendLayout();
			this.panelStartupMode.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panelOutput.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControlChannel
			// 
			this.tabControlChannel.Controls.Add(this.tabPageModule);
			this.tabControlChannel.Controls.Add(this.tabPageOutput);
			this.tabControlChannel.Location = new System.Drawing.Point(8, 32);
			this.tabControlChannel.Name = "tabControlChannel";
			this.tabControlChannel.SelectedIndex = 0;
			this.tabControlChannel.Size = new System.Drawing.Size(552, 384);
			this.tabControlChannel.TabIndex = 0;
			this.tabControlChannel.Click += new System.EventHandler(this.tabControlChannel_SelectedIndexChanged);
			// 
			// tabPageModule
			// 
			this.tabPageModule.Controls.Add(this.cbxCOMSetting);
			this.tabPageModule.Controls.Add(this.labelCOMSetting);
			this.tabPageModule.Controls.Add(this.lblCommWDTRange);
			this.tabPageModule.Controls.Add(this.txtCommWDT);
			this.tabPageModule.Controls.Add(this.lblCommWDT);
			this.tabPageModule.Controls.Add(this.cbxProtocol);
			this.tabPageModule.Controls.Add(this.label7);
			this.tabPageModule.Controls.Add(this.btnFWUpdate);
			this.tabPageModule.Controls.Add(this.gbxConfig);
			this.tabPageModule.Controls.Add(this.cbxSlewrate);
			this.tabPageModule.Controls.Add(this.labelSlew);
			this.tabPageModule.Controls.Add(this.btnApplyModule);
			this.tabPageModule.Controls.Add(this.cbxDataformat);
			this.tabPageModule.Controls.Add(this.labelDataFormat);
			this.tabPageModule.Controls.Add(this.cbxOutputRange);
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
			// cbxCOMSetting
			// 
			this.cbxCOMSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxCOMSetting.Enabled = false;
			this.cbxCOMSetting.Items.AddRange(new object[] {
            "None Parity, 8 Bits, 1 Stop",
            "Even Parity, 8 Bits, 1 Stop",
            "Odd Parity, 8 Bits, 1 Stop",
            "None Parity, 8 Bits, 2 Stop"});
			this.cbxCOMSetting.Location = new System.Drawing.Point(136, 312);
			this.cbxCOMSetting.Name = "cbxCOMSetting";
			this.cbxCOMSetting.Size = new System.Drawing.Size(168, 22);
			this.cbxCOMSetting.TabIndex = 36;
			this.cbxCOMSetting.Visible = false;
			// 
			// labelCOMSetting
			// 
			this.labelCOMSetting.Location = new System.Drawing.Point(16, 312);
			this.labelCOMSetting.Name = "labelCOMSetting";
			this.labelCOMSetting.Size = new System.Drawing.Size(112, 32);
			this.labelCOMSetting.TabIndex = 37;
			this.labelCOMSetting.Text = "Device Com Setting:";
			this.labelCOMSetting.Visible = false;
			// 
			// lblCommWDTRange
			// 
			this.lblCommWDTRange.Location = new System.Drawing.Point(264, 245);
			this.lblCommWDTRange.Name = "lblCommWDTRange";
			this.lblCommWDTRange.Size = new System.Drawing.Size(144, 24);
			this.lblCommWDTRange.TabIndex = 33;
			this.lblCommWDTRange.Text = "Sec (0.0~6553.5)";
			this.lblCommWDTRange.Visible = false;
			// 
			// txtCommWDT
			// 
			this.txtCommWDT.Location = new System.Drawing.Point(136, 245);
			this.txtCommWDT.MaxLength = 6;
			this.txtCommWDT.Name = "txtCommWDT";
			this.txtCommWDT.Size = new System.Drawing.Size(104, 20);
			this.txtCommWDT.TabIndex = 35;
			this.txtCommWDT.Visible = false;
			this.txtCommWDT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
			// 
			// lblCommWDT
			// 
			this.lblCommWDT.Location = new System.Drawing.Point(16, 245);
			this.lblCommWDT.Name = "lblCommWDT";
			this.lblCommWDT.Size = new System.Drawing.Size(112, 24);
			this.lblCommWDT.TabIndex = 34;
			this.lblCommWDT.Text = "Comm. WDT:";
			this.lblCommWDT.Visible = false;
			// 
			// cbxProtocol
			// 
			this.cbxProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxProtocol.Enabled = false;
			this.cbxProtocol.Location = new System.Drawing.Point(136, 277);
			this.cbxProtocol.Name = "cbxProtocol";
			this.cbxProtocol.Size = new System.Drawing.Size(168, 22);
			this.cbxProtocol.TabIndex = 32;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(16, 277);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(112, 24);
			this.label7.TabIndex = 31;
			this.label7.Text = "Protocol:";
			// 
			// btnFWUpdate
			// 
			this.btnFWUpdate.Enabled = false;
			this.btnFWUpdate.Location = new System.Drawing.Point(256, 110);
			this.btnFWUpdate.Name = "btnFWUpdate";
			this.btnFWUpdate.Size = new System.Drawing.Size(80, 24);
			this.btnFWUpdate.TabIndex = 30;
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
			this.gbxConfig.Size = new System.Drawing.Size(142, 103);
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
			// cbxSlewrate
			// 
			this.cbxSlewrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSlewrate.Location = new System.Drawing.Point(136, 211);
			this.cbxSlewrate.Name = "cbxSlewrate";
			this.cbxSlewrate.Size = new System.Drawing.Size(232, 22);
			this.cbxSlewrate.TabIndex = 8;
			// 
			// labelSlew
			// 
			this.labelSlew.Location = new System.Drawing.Point(16, 211);
			this.labelSlew.Name = "labelSlew";
			this.labelSlew.Size = new System.Drawing.Size(112, 24);
			this.labelSlew.TabIndex = 1;
			this.labelSlew.Text = "Slew rate:";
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
			this.cbxDataformat.Location = new System.Drawing.Point(136, 177);
			this.cbxDataformat.Name = "cbxDataformat";
			this.cbxDataformat.Size = new System.Drawing.Size(200, 22);
			this.cbxDataformat.TabIndex = 7;
			// 
			// labelDataFormat
			// 
			this.labelDataFormat.Location = new System.Drawing.Point(16, 177);
			this.labelDataFormat.Name = "labelDataFormat";
			this.labelDataFormat.Size = new System.Drawing.Size(112, 24);
			this.labelDataFormat.TabIndex = 4;
			this.labelDataFormat.Text = "Data format:";
			// 
			// cbxOutputRange
			// 
			this.cbxOutputRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxOutputRange.Location = new System.Drawing.Point(136, 144);
			this.cbxOutputRange.Name = "cbxOutputRange";
			this.cbxOutputRange.Size = new System.Drawing.Size(208, 22);
			this.cbxOutputRange.TabIndex = 6;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(16, 144);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(112, 24);
			this.label8.TabIndex = 6;
			this.label8.Text = "Output range:";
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
			this.txtVersion.Size = new System.Drawing.Size(112, 20);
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
			// tabPageOutput
			// 
			this.tabPageOutput.Controls.Add(this.panelStartupMode);
			this.tabPageOutput.Controls.Add(this.txtCurrentValue);
			this.tabPageOutput.Controls.Add(this.btnSetAsSafety);
			this.tabPageOutput.Controls.Add(this.btnSetAsStartup);
			this.tabPageOutput.Controls.Add(this.label15);
			this.tabPageOutput.Controls.Add(this.panel5);
			this.tabPageOutput.Controls.Add(this.panelOutput);
			this.tabPageOutput.Location = new System.Drawing.Point(4, 23);
			this.tabPageOutput.Name = "tabPageOutput";
			this.tabPageOutput.Size = new System.Drawing.Size(544, 357);
			this.tabPageOutput.TabIndex = 1;
			this.tabPageOutput.Text = "Output";
			this.tabPageOutput.Visible = false;
			// 
			// panelStartupMode
			// 
			this.panelStartupMode.Controls.Add(this.btnApplyStartupMode);
			this.panelStartupMode.Controls.Add(this.lblStartupMode);
			this.panelStartupMode.Controls.Add(this.cbxStartupMode);
			this.panelStartupMode.Location = new System.Drawing.Point(11, 41);
			this.panelStartupMode.Name = "panelStartupMode";
			this.panelStartupMode.Size = new System.Drawing.Size(382, 33);
			this.panelStartupMode.TabIndex = 17;
			// 
			// btnApplyStartupMode
			// 
			this.btnApplyStartupMode.Location = new System.Drawing.Point(238, 1);
			this.btnApplyStartupMode.Name = "btnApplyStartupMode";
			this.btnApplyStartupMode.Size = new System.Drawing.Size(125, 32);
			this.btnApplyStartupMode.TabIndex = 6;
			this.btnApplyStartupMode.Text = "Apply";
			this.btnApplyStartupMode.Click += new System.EventHandler(this.btnApplyStartupMode_Click);
			// 
			// lblStartupMode
			// 
			this.lblStartupMode.Location = new System.Drawing.Point(6, 9);
			this.lblStartupMode.Name = "lblStartupMode";
			this.lblStartupMode.Size = new System.Drawing.Size(81, 24);
			this.lblStartupMode.TabIndex = 5;
			this.lblStartupMode.Text = "Startup Mode:";
			// 
			// cbxStartupMode
			// 
			this.cbxStartupMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxStartupMode.Location = new System.Drawing.Point(106, 7);
			this.cbxStartupMode.Name = "cbxStartupMode";
			this.cbxStartupMode.Size = new System.Drawing.Size(126, 22);
			this.cbxStartupMode.TabIndex = 3;
			// 
			// txtCurrentValue
			// 
			this.txtCurrentValue.Location = new System.Drawing.Point(118, 11);
			this.txtCurrentValue.Name = "txtCurrentValue";
			this.txtCurrentValue.ReadOnly = true;
			this.txtCurrentValue.Size = new System.Drawing.Size(125, 20);
			this.txtCurrentValue.TabIndex = 2;
			this.txtCurrentValue.TabStop = false;
			// 
			// btnSetAsSafety
			// 
			this.btnSetAsSafety.BackColor = System.Drawing.SystemColors.Control;
			this.btnSetAsSafety.Location = new System.Drawing.Point(399, 5);
			this.btnSetAsSafety.Name = "btnSetAsSafety";
			this.btnSetAsSafety.Size = new System.Drawing.Size(144, 32);
			this.btnSetAsSafety.TabIndex = 14;
			this.btnSetAsSafety.Text = "Set current to safety";
			this.btnSetAsSafety.UseVisualStyleBackColor = false;
			this.btnSetAsSafety.Visible = false;
			this.btnSetAsSafety.Click += new System.EventHandler(this.btnSetAsSafety_Click);
			// 
			// btnSetAsStartup
			// 
			this.btnSetAsStartup.BackColor = System.Drawing.SystemColors.Control;
			this.btnSetAsStartup.Location = new System.Drawing.Point(249, 5);
			this.btnSetAsStartup.Name = "btnSetAsStartup";
			this.btnSetAsStartup.Size = new System.Drawing.Size(125, 32);
			this.btnSetAsStartup.TabIndex = 14;
			this.btnSetAsStartup.Text = "Set current to startup";
			this.btnSetAsStartup.UseVisualStyleBackColor = false;
			this.btnSetAsStartup.Click += new System.EventHandler(this.btnSetAsStartup_Click);
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(16, 9);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(96, 24);
			this.label15.TabIndex = 3;
			this.label15.Text = "Current value:";
			// 
			// panel5
			// 
			this.panel5.BackColor = System.Drawing.Color.SkyBlue;
			this.panel5.Controls.Add(this.btnTrim4mA);
			this.panel5.Controls.Add(this.btnTrim20mA);
			this.panel5.Enabled = false;
			this.panel5.Location = new System.Drawing.Point(392, 192);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(136, 160);
			this.panel5.TabIndex = 4;
			// 
			// btnTrim4mA
			// 
			this.btnTrim4mA.BackColor = System.Drawing.SystemColors.Control;
			this.btnTrim4mA.Location = new System.Drawing.Point(8, 8);
			this.btnTrim4mA.Name = "btnTrim4mA";
			this.btnTrim4mA.Size = new System.Drawing.Size(120, 32);
			this.btnTrim4mA.TabIndex = 15;
			this.btnTrim4mA.Text = "Trim for 4 mA";
			this.btnTrim4mA.UseVisualStyleBackColor = false;
			this.btnTrim4mA.Click += new System.EventHandler(this.btnTrim4mA_Click);
			// 
			// btnTrim20mA
			// 
			this.btnTrim20mA.BackColor = System.Drawing.SystemColors.Control;
			this.btnTrim20mA.Location = new System.Drawing.Point(8, 48);
			this.btnTrim20mA.Name = "btnTrim20mA";
			this.btnTrim20mA.Size = new System.Drawing.Size(120, 32);
			this.btnTrim20mA.TabIndex = 16;
			this.btnTrim20mA.Text = "Trim for 20 mA";
			this.btnTrim20mA.UseVisualStyleBackColor = false;
			this.btnTrim20mA.Click += new System.EventHandler(this.btnTrim20mA_Click);
			// 
			// panelOutput
			// 
			this.panelOutput.BackColor = System.Drawing.Color.SkyBlue;
			this.panelOutput.Controls.Add(this.lblMid);
			this.panelOutput.Controls.Add(this.btnApplyOutput);
			this.panelOutput.Controls.Add(this.txtOutputValue);
			this.panelOutput.Controls.Add(this.label13);
			this.panelOutput.Controls.Add(this.lblHigh);
			this.panelOutput.Controls.Add(this.lblLow);
			this.panelOutput.Controls.Add(this.trackBar1);
			this.panelOutput.Location = new System.Drawing.Point(16, 192);
			this.panelOutput.Name = "panelOutput";
			this.panelOutput.Size = new System.Drawing.Size(368, 160);
			this.panelOutput.TabIndex = 5;
			// 
			// lblMid
			// 
			this.lblMid.Location = new System.Drawing.Point(152, 48);
			this.lblMid.Name = "lblMid";
			this.lblMid.Size = new System.Drawing.Size(56, 24);
			this.lblMid.TabIndex = 0;
			this.lblMid.Text = "5 V";
			this.lblMid.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// btnApplyOutput
			// 
			this.btnApplyOutput.BackColor = System.Drawing.SystemColors.Control;
			this.btnApplyOutput.Location = new System.Drawing.Point(233, 84);
			this.btnApplyOutput.Name = "btnApplyOutput";
			this.btnApplyOutput.Size = new System.Drawing.Size(125, 32);
			this.btnApplyOutput.TabIndex = 13;
			this.btnApplyOutput.Text = "Apply output";
			this.btnApplyOutput.UseVisualStyleBackColor = false;
			this.btnApplyOutput.Click += new System.EventHandler(this.btnApplyOutput_Click);
			// 
			// txtOutputValue
			// 
			this.txtOutputValue.Location = new System.Drawing.Point(120, 90);
			this.txtOutputValue.Name = "txtOutputValue";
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
			this.trackBar1.TabIndex = 12;
			this.trackBar1.TickFrequency = 256;
			this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
			// 
			// lblTitle
			// 
			this.lblTitle.Location = new System.Drawing.Point(8, 8);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(184, 24);
			this.lblTitle.TabIndex = 3;
			this.lblTitle.Text = "ADAM-4021";
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// FormAdam4021
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(576, 430);
			this.Controls.Add(this.tabControlChannel);
			this.Controls.Add(this.lblTitle);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormAdam4021";
			this.Text = "FormAdam4021";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAdam4021_Closing);
			this.Load += new System.EventHandler(this.FormAdam4021_Load);
			this.tabControlChannel.ResumeLayout(false);
			this.tabPageModule.ResumeLayout(false);
			this.tabPageModule.PerformLayout();
			this.gbxConfig.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numAddrDec)).EndInit();
			this.tabPageOutput.ResumeLayout(false);
			this.tabPageOutput.PerformLayout();
			this.panelStartupMode.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panelOutput.ResumeLayout(false);
			this.panelOutput.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Reads the configuration before the tab handler can use m_adamConfig. Polling starts only
		/// when the Output tab is selected.
		/// </summary>
		private void FormAdam4021_Load(object sender, System.EventArgs e)
        {
			RefreshConfiguration();
			m_iFailCount = 0;
			m_iScanCount = 0;
			// The timer stays disabled here; only selecting the output tab turns it on.
			timer1.Interval = m_iInterval;

			EnableCalibration(ClassBasicFcn.GetEnableCalibrationKey());
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Stops polling so no further ticks query the module once the form is closing.
		/// </summary>
		private void FormAdam4021_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			timer1.Enabled = false;
		}
		
		#region Utility functions
		/// <summary>
		/// Fills the Module tab from the device. Baud rate, checksum, data format, protocol and
		/// line settings can only be edited at address 0, where the address box also shows a "*"
		/// prefix. Each failed read adds a note to status item 2 without clearing earlier notes.
		/// </summary>
		private void RefreshConfiguration()
		{
			// Nothing here disables these controls again; at a nonzero address they keep the
			// disabled state set by the designer.
			if (m_iAddr == 0)
			{
				cbxBaud.Enabled = true;
				chkboxChecksum.Enabled = true;
				cbxDataformat.Enabled = true;
				cbxProtocol.Enabled = true;
				if (this.cbxCOMSetting.Visible)
					this.cbxCOMSetting.Enabled = true;
			}
 
			string str;
			if (this.cbxCOMSetting.Visible)
			{
				AdamCOMConfig config;
				if (this.adamCom.Configuration(m_iAddr).GetModuleCOMConfig(out config))
				{
					// Two stop bits are checked first, so a two-stop-bit setting always shows as
					// N82 whatever its parity.
					if (config.Stopbits == Stopbits.Two)
						this.cbxCOMSetting.SelectedIndex = (int)ParityStopbits.N82;
					else if (config.Parity == Parity.Odd)
						this.cbxCOMSetting.SelectedIndex = (int)ParityStopbits.O81;
					else if (config.Parity == Parity.Even)
						this.cbxCOMSetting.SelectedIndex = (int)ParityStopbits.E81;
					else
						this.cbxCOMSetting.SelectedIndex = (int)ParityStopbits.N81;
				}
				else
					m_statusBarMain.Items[2].Text += "GetModuleCOMConfig() failed;";
			}

			if (this.adamCom.Configuration(m_iAddr).GetModuleConfig(out m_adamConfig))
			{
				btnApplyModule.Enabled = true;
				if (m_iAddr == 0)
				{
					// X02 gives two uppercase hex digits, so address 10 shows as "*0A".
					txtAddrHex.Text = "*" + m_adamConfig.Address.ToString("X02");
					if(UtClass.ChkFwSup(ref adamCom, m_iAddr, 3.00F) == 1)
					{
						this.btnFWUpdate.Enabled = true;
					}
				}
				else
                {
					txtAddrHex.Text = m_adamConfig.Address.ToString("X02");
                }
				numAddrDec.Value = m_adamConfig.Address;
				// Each code read from the module is turned into a list position by the same tables
				// used to fill the lists, so the selection shows the module's setting.
				cbxBaud.SelectedIndex = Configuration.GetBaudrateIndex(m_adamConfig.Baudrate);
				chkboxChecksum.Checked = (m_adamConfig.Checksum == Adam_Checksum.Enabled)?true:false;
                cbxOutputRange.SelectedIndex = AnalogOutput.GetRangeIndex(m_Adam4000Type, m_adamConfig.TypeCode);
                cbxDataformat.SelectedIndex = AnalogOutput.GetDataFormatIndex(m_Adam4000Type, (byte)m_adamConfig.Format);
				
				cbxSlewrate.SelectedIndex = AnalogOutput.GetSlewRateIndex(m_Adam4000Type, m_adamConfig.Slewrate);
				// The trim buttons are enabled only for a mA range in engineering format. The
				// panel around them is still governed separately by EnableCalibration.
				if(AnalogOutput.GetUnitName(m_Adam4000Type, m_adamConfig.TypeCode) == "mA" && 
					m_adamConfig.Format == Adam4000_DataFormat.Engineering)
				{
					this.btnTrim4mA.Enabled = true;
					this.btnTrim20mA.Enabled = true;
				}
				else
				{
					this.btnTrim4mA.Enabled = false;
					this.btnTrim20mA.Enabled = false;
				}

				// Must run after m_adamConfig is filled, because the labels depend on its format
				// and type code.
				RefreshTrackbar();
				try
				{
					// Casting an out-of-range protocol value does not throw; the catch is there
					// for the ArgumentOutOfRangeException that SelectedIndex raises when the index
					// is not in the list.
					cbxProtocol.SelectedIndex = (int)m_adamConfig.Protocol4024;
				}
				catch
				{
					m_statusBarMain.Items[2].Text += "m_adamConfig.Protocol() failed;";
				}
			}
			else
			{
				btnApplyModule.Enabled = false;
				m_statusBarMain.Items[2].Text += "GetModuleConfig() failed;";
			}

			// The version string is read even when the configuration read failed.
			if (this.adamCom.Configuration(m_iAddr).GetFirmwareVer(out str))
			{
				// Shows at most the first 10 characters of the version string.
				if (str.Length >= 10)
				{
					txtVersion.Text = str.Substring(0, 10);
				}
				else
				{
					txtVersion.Text = str;
				}
			}
			else
				m_statusBarMain.Items[2].Text += "GetFirmwareVer() failed;";
			
			float commWD;
			if (this.txtCommWDT.Visible)
			{
				if (this.adamCom.Configuration(m_iAddr).GetCommunicationSafety(out commWD))
				{
					// ToString uses the current culture, so the decimal separator shown can be ','
					// or '.', which is why txt_KeyPress accepts both.
					this.txtCommWDT.Text = commWD.ToString();
				}
				else
				{
					m_statusBarMain.Items[2].Text += "GetCommunicationSafety() failed;";
				}
			}
		}

		/// <summary>
		/// Allows only digits, '.', ',' and Backspace in the watchdog box. Other control keys such
		/// as Ctrl+V are blocked, but pasting through the context menu is not.
		/// </summary>
		private void txt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Char.CompareTo compares code points, so this range holds exactly the ten ASCII
			// digits.
			if ((e.KeyChar.CompareTo('0')>=0) && (e.KeyChar.CompareTo('9')<=0))
			{
				e.Handled = false;
			}
			else if ((e.KeyChar.CompareTo('.')==0) || (e.KeyChar.CompareTo(',')==0))
			{
				e.Handled = false;
			}
			else if (e.KeyChar == (char)(8))      //(char)(8) :No 8-->Backspace
			{
				e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
		
		/// <summary>
		/// Changes only the three scale labels for the current format and range; the slider
		/// position is untouched. The middle label is half the span, for example 4 + 16 / 2 = 12
		/// mA.
		/// </summary>
		private void RefreshTrackbar()
		{
			if (m_adamConfig.Format == Adam4000_DataFormat.Engineering)
			{
				if (m_adamConfig.TypeCode == (byte)Adam4021_OutputRange.Milli_0_20)
				{
					lblLow.Text = "0 mA";
					lblMid.Text = "10 mA";
					lblHigh.Text = "20 mA";
				}
				else if (m_adamConfig.TypeCode == (byte)Adam4021_OutputRange.Milli_4_20)
				{
					lblLow.Text = "4 mA";
					lblMid.Text = "12 mA";
					lblHigh.Text = "20 mA";
				}
				else
				{
					lblLow.Text = "0 V";
					lblMid.Text = "5 V";
					lblHigh.Text = "10 V";
				}
			}
			else if (m_adamConfig.Format == Adam4000_DataFormat.Percentage )
			{
				lblLow.Text = "0 %";
				lblMid.Text = "50 %";
				lblHigh.Text = "100 %";
			}
			else
			{ // Hex format
				lblLow.Text = "0x000";
				lblMid.Text = "0x800";
				lblHigh.Text = "0xFFF";
			}
		}

		/// <summary>
		/// Returns the read result so timer1_Tick can count successes and failures.
		/// </summary>
		private bool RefreshCurrentValue()
		{
			return RefreshValue(this.txtCurrentValue);
		}

		/// <summary>
		/// Asks for the value in the module's configured format and formats it for display. In
		/// engineering format 12.5 becomes "12.500 mA". In hex format the float is rounded to an
		/// int and padded to three digits, so 2048 becomes "0X800".
		/// </summary>
		private bool RefreshValue(TextBox txtbox)
		{
			float fval;
			if (adamCom.AnalogOutput(m_iAddr).GetCurrentValue((byte)(m_adamConfig.Format), out fval))
			{
				if (m_adamConfig.Format == Adam4000_DataFormat.Engineering)
				{
					txtbox.Text = fval.ToString("#0.000") + " " 
						+ AnalogOutput.GetUnitName(m_Adam4000Type, m_adamConfig.TypeCode);
				}
				else if (m_adamConfig.Format == Adam4000_DataFormat.Percentage)
				{
					txtbox.Text = fval.ToString("#0.000") + " %";
				}
				else
				{ // Hex format
					int shex = Convert.ToInt32(fval);
					// X03 pads to at least three digits, matching the 0x000..0xFFF labels.
					txtbox.Text = "0X" + shex.ToString("X03");
				}
				return true;
			}
			else
			{
				m_statusBarMain.Items[2].Text += "GetCurrentValue() failed;";
				return false;
			}
		}

		/// <summary>
		/// Reads the module's present output and moves the slider and output box to match it, which
		/// is the inverse of trackBar1_ValueChanged. Example for 0-20 mA: 10 mA gives 10 * 4095 /
		/// 20, which rounds to 2048. Assigning a value outside 0..Maximum makes TrackBar throw.
		/// </summary>
		private bool RefreshOutputValue()
		{
			float fval;
			if (adamCom.AnalogOutput(m_iAddr).GetCurrentValue((byte)(m_adamConfig.Format), out fval))
			{
				if (m_adamConfig.Format == Adam4000_DataFormat.Engineering)
				{
					// 4-20 mA subtracts the 4 mA offset before scaling over the 16 mA span. Any
					// engineering range other than the two current ranges is scaled as 0-10 V.
					if (m_adamConfig.TypeCode == (byte)Adam4021_OutputRange.Milli_0_20)        //mA 0-20
						trackBar1.Value = Convert.ToInt32(fval * trackBar1.Maximum / 20.0);
					else if (m_adamConfig.TypeCode == (byte)Adam4021_OutputRange.Milli_4_20)   //mA 4-20
						trackBar1.Value = Convert.ToInt32((fval - 4.0F) * trackBar1.Maximum / 16.0);
                    else
						trackBar1.Value = Convert.ToInt32(fval * trackBar1.Maximum / 10.0);

                    // Assigning trackBar1.Value above fires trackBar1_ValueChanged, which writes a
                    // recomputed value into this box and re-enables timer1; this line then
                    // replaces that text with the value read from the module.
                    this.txtOutputValue.Text = fval.ToString("#0.000");
				}
				else if (m_adamConfig.Format == Adam4000_DataFormat.Percentage)
				{
					trackBar1.Value = Convert.ToInt32(fval * trackBar1.Maximum / 100.0);
					this.txtOutputValue.Text = fval.ToString("#0.000");
				}
				else
				{ // Hex format
					// In hex format the raw value is already a slider position, 0x000..0xFFF,
					// which matches the 0..4095 slider range.
					int shex = Convert.ToInt32(fval);
					// In hex format the raw value is already a slider position, 0x000..0xFFF,
					// which matches the 0..4095 slider range.
					trackBar1.Value = Convert.ToInt32(fval);
					this.txtOutputValue.Text = "0X" + shex.ToString("X03");
				}
				return true;
			}
			else
			{
				m_statusBarMain.Items[2].Text += "GetCurrentValue() failed;";
				return false;
			}
		}

		#region AO Startup Mode

		/// <summary>
		/// Shows the startup mode that was read. The "set current to startup" button is disabled
		/// while the module keeps its last value.
		/// </summary>
		private void RefreshAoStartupMode(int channel)
		{
			// The channel argument is always ADAM4021CHANNELNUMBER in the shown callers.
			bool isEnabled = false;
			if (this.adamCom.AnalogOutput(m_iAddr).GetChannelKeepLastValueEnabled(channel, ref isEnabled))
			{
				// The cast relies on StartupMode values matching list positions: true selects
				// index 1, false index 0.
				this.cbxStartupMode.SelectedIndex = (isEnabled) ? (int)StartupMode.KeepLastValue : (int)StartupMode.LoadStartupValue;
				this.btnSetAsStartup.Enabled = !(isEnabled);
			}
			else
			{
				m_statusBarMain.Items[2].Text += "Get Startup Mode failed;";
			}
		}
		#endregion

		#endregion

		#region "GUI Event Handler"
		/// <summary>
		/// Wired to Click rather than SelectedIndexChanged, so clicking the tab already selected
		/// also runs this. Index 0 rereads the configuration with polling off. Index 1 refreshes
		/// the values and startup mode, clears the failure count and restarts polling.
		/// </summary>
		private void tabControlChannel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Polling is stopped before the refresh calls so a tick cannot run between them; only
			// the output branch turns it back on.
			timer1.Enabled = false;
			m_statusBarMain.Items[1].BackColor = Color.White;
			m_statusBarMain.Items[1].Text = "";
			// Clears notes left by earlier failures, since the refresh methods only append to item
			// 2.
			m_statusBarMain.Items[2].Text = "";
			if (tabControlChannel.SelectedIndex == 0)
			{
				RefreshConfiguration();
			}
			else    //== 1
			{
				RefreshCurrentValue();
				RefreshOutputValue();
				// Modules whose startup-mode probe failed in the constructor never have that read
				// sent.
				if (this.m_isSupportKeepLastValueEanbled){
					RefreshAoStartupMode(ADAM4021CHANNELNUMBER);
				}
				// Only the failure count is cleared; the scan count continues from its previous
				// value.
				m_iFailCount = 0;
				timer1.Enabled = true;
			}
		}

		/// <summary>
		/// Converts the slider position (0..Maximum, 4095 by default) into the value shown in the
		/// output box; it only updates the text and sends nothing to the module. Polling is paused
		/// while the text is rewritten so a tick cannot overwrite it. Example for 4-20 mA at
		/// position 2048: 16 * 2048 / 4095 + 4 is about 12.002 mA.
		/// </summary>
		private void trackBar1_ValueChanged(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;

            float fval;
			if (m_adamConfig.Format == Adam4000_DataFormat.Engineering)
            {
                // Every branch below scales the position by trackBar1.Maximum, so changing the
                // designer maximum rescales all of them together.
                fval = Convert.ToSingle(trackBar1.Value);
                if (m_adamConfig.TypeCode == (byte)Adam4021_OutputRange.Milli_0_20)        //mA 0-20
                    fval = Convert.ToSingle(20 * trackBar1.Value / (float)trackBar1.Maximum);
                else if ((m_adamConfig.TypeCode == (byte)Adam4021_OutputRange.Milli_4_20))     //mA 4-20    
                    fval = Convert.ToSingle((20 - 4) * trackBar1.Value / (float)trackBar1.Maximum + 4);
                else
                    fval = Convert.ToSingle(10 * trackBar1.Value / (float)trackBar1.Maximum);
                this.txtOutputValue.Text = fval.ToString("#0.000");
			}
			else if (m_adamConfig.Format == Adam4000_DataFormat.Percentage)
			{
				fval = Convert.ToSingle(100 * trackBar1.Value / (float)trackBar1.Maximum);
				this.txtOutputValue.Text = fval.ToString("#0.000");
			}
			else
			{ // Hex format
				// Hex format shows the position directly, e.g. 2048 shows as "0X800".
				int shex = trackBar1.Value;
				this.txtOutputValue.Text = "0X" + shex.ToString("X03");
			}
			// Because this handler runs on every Value change, including the ones
			// RefreshOutputValue makes, polling can be switched back on in the middle of a handler
			// that turned it off.
			this.timer1.Enabled = true;
		}

		/// <summary>
		/// Polls the current value only while the Output tab is selected. A success resets the
		/// failure count; six failures in a row stop the timer and warn the user once.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			if (tabControlChannel.SelectedIndex == 1)
			{
				m_statusBarMain.Items[1].ForeColor = Color.Black;
				// The text is rebuilt from scratch on each tick before the count is appended.
				m_statusBarMain.Items[1].Text = "Polling (Interval=" + timer1.Interval.ToString() + "ms): ";
				if (RefreshCurrentValue())
				{
					m_iScanCount ++;
					m_iFailCount = 0;
					m_statusBarMain.Items[1].BackColor = Color.Lime;
					m_statusBarMain.Items[1].Text += m_iScanCount.ToString() + " times...";
				}
				else
				{
					m_iFailCount ++;
					m_statusBarMain.Items[1].BackColor = Color.Yellow;
					m_statusBarMain.Items[1].Text += m_iFailCount.ToString() + " failures...";
				}
				// The check runs after the count is raised, so the sixth consecutive failure is
				// the first to pass it.
				if (m_iFailCount > 5)
				{
					timer1.Enabled = false;
					m_statusBarMain.Items[1].BackColor = Color.Red;
					m_statusBarMain.Items[1].ForeColor = Color.White;
					m_statusBarMain.Items[1].Text += " polling suspended!!";
					MessageBox.Show("Failed more than 5 times! Please check the physical connection!",
						"Error",
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
				}

				// m_iScanCount does not change on failed polls. If a tick fails while the count is
				// at a multiple of 50, including 0 before the first success, GC.Collect runs again
				// on that tick.
				if ((m_iScanCount % 50) == 0)
				{
					GC.Collect();
				}
			}
		}

		/// <summary>
		/// Writes module settings from list indexes, and is shared by the Apply button and by
		/// loading a file. The order matters. First the address is checked. Then the watchdog text
		/// is parsed before anything is sent, so a bad entry aborts with nothing changed. Next come
		/// the line settings, only at address 0 when that option is shown. Then the main
		/// configuration is written. Only after that is the watchdog value written, to the address
		/// that may have just changed.
		/// </summary>
		private void ApplyModule(int idxBaud, bool chk_checksum, string strCommWDT, int idxOutputRange, int idxDataformat, int idxProtocol, int idxSlewrate, int idxCOMSetting)
		{
			float fCommWD = 0;
			string strTemp = "";

			// 0 is rejected as a target address and the control is reset to 1 before returning.
			if (numAddrDec.Value < 1)
			{
				MessageBox.Show("Please input decimal address between 1 ~ 255!",
					"Error",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
				numAddrDec.Value = 1;
				return;
			}

			// A null string means the watchdog box is hidden, so parsing and the later watchdog
			// write are both skipped.
			if (strCommWDT != null)
			{
				try
				{
					// Convert.ToSingle parses with the current culture, so whether '.' or ',' is
					// the decimal separator depends on the system settings.
					fCommWD = Convert.ToSingle(strCommWDT);
				}
				catch
				{
					MessageBox.Show("Comm. WDT is invalid!",
						"Error",
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
					return;
				}
			}

			// If idxCOMSetting matches no ParityStopbits value, the default AdamCOMConfig is sent
			// unchanged.
			if ((m_iAddr==0) && (this.cbxCOMSetting.Visible) )
            {
				// The line settings are written to the old address before the main configuration,
				// and a failure returns before SetModuleConfig is sent.
				AdamCOMConfig config = new AdamCOMConfig();
				if (idxCOMSetting == (int)ParityStopbits.N81)
				{
					config.Parity = Parity.None;
					config.Databits = Databits.Eight;
					config.Stopbits = Stopbits.One;
				}
				else if (idxCOMSetting == (int)ParityStopbits.E81)
				{
					config.Parity = Parity.Even;
					config.Databits = Databits.Eight;
					config.Stopbits = Stopbits.One;
				}
				else if (idxCOMSetting == (int)ParityStopbits.O81)
				{
					config.Parity = Parity.Odd;
					config.Databits = Databits.Eight;
					config.Stopbits = Stopbits.One;
				}
				else if (idxCOMSetting == (int)ParityStopbits.N82)
				{
					config.Parity = Parity.None;
					config.Databits = Databits.Eight;
					config.Stopbits = Stopbits.Two;
				}

				if (!this.adamCom.Configuration(m_iAddr).SetModuleCOMConfig(config))
				{
					MessageBox.Show("Change configuration failed!(SetModuleCOMConfig)",
						"Error",
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
					return;
				}
			}
            
			// The target address always comes from numAddrDec, not from a parameter, so a file
			// load also writes whatever address the control currently shows.
			m_adamConfig.Address = Convert.ToByte(numAddrDec.Value);
			m_adamConfig.Baudrate = Configuration.GetBaudrateCode(idxBaud);

			if (chk_checksum)
				m_adamConfig.Checksum = Adam_Checksum.Enabled;
			else
				m_adamConfig.Checksum = Adam_Checksum.Disabled;

			// Indexes go back to device codes through the same tables that filled the lists in the
			// constructor.
			m_adamConfig.TypeCode = AnalogOutput.GetRangeCode(m_Adam4000Type,idxOutputRange);
            m_adamConfig.Format = (Adam4000_DataFormat)AnalogOutput.GetDataFormatCode(m_Adam4000Type, idxDataformat);
			// The protocol index is cast directly, so list position 0 or 1 must equal the protocol
			// value.
			m_adamConfig.Protocol4024 = (Adam_Protocol)(byte)idxProtocol;
			m_adamConfig.Slewrate = AnalogOutput.GetSlewRateCode(m_Adam4000Type,idxSlewrate);
			// The command is sent to m_iAddr, the address the module answers at before this
			// change.
			if (adamCom.Configuration(m_iAddr).SetModuleConfig(m_adamConfig))
			{
				// At address 0 the tree node and m_iAddr are left alone, since the module keeps
				// answering there. Otherwise later calls must use the new address, so m_iAddr and
				// the tree node's Tag and label are updated.
				if ((m_iAddr != 0) && (m_iAddr != Convert.ToInt32(numAddrDec.Value)))
				{
					strTemp = "4021";
			
					m_ComTree.BeginUpdate();
					// Assumes the selected tree node is the one for this module; its Tag carries
					// the new address for later use by the tree.
					m_ComTree.SelectedNode.Tag = Convert.ToInt32(numAddrDec.Value);
					// Address 18 would give "4021(12)", with two uppercase hex digits.
					m_ComTree.SelectedNode.Text = strTemp + "(" + Convert.ToInt32(numAddrDec.Value).ToString("X02") + ")";
					m_ComTree.EndUpdate();
					m_ComTree.Refresh();

					m_iAddr = Convert.ToInt32(numAddrDec.Value);
				}
				
				// Blocks for 4000 ms before the next command is sent at the new settings.
				wait = new FormWait(4000);
				wait.ShowDialog();
				wait.Dispose();
				wait = null;

				bool is_ok = true;
				if(strCommWDT != null)
				{
					// m_iAddr may already hold the new address here, so the watchdog goes to the
					// address the module has just moved to.
					if(!this.adamCom.Configuration(m_iAddr).SetCommunicationSafety(fCommWD))
					{
						is_ok = false;
						MessageBox.Show("Change Comm. WDT failed!",
							"Error",
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);
					}
				}

				// The "done" message is held back only when the watchdog write fails. The
				// configuration is reread either way.
				if(is_ok)
					MessageBox.Show("Change configuration done!",
						"Information");

				// Rereads from the current m_iAddr so the settings tab shows what the module now
				// reports.
				RefreshConfiguration();
			}
			else
			{
                MessageBox.Show("Change configuration failed!",
					"Error",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Maps the list index to the keep-last-value flag: index 1 is KeepLastValue, anything else
		/// means load the startup value. After a successful write it waits 50 ms, then reads the
		/// mode back.
		/// </summary>
		private void ApplyAoStartupMode(int idxStartupMode, bool bShowDone)
		{
			bool isEnabled = false;
			// Any index other than the KeepLastValue value, including -1 for no selection, writes
			// false.
			isEnabled = (idxStartupMode == (int)StartupMode.KeepLastValue);
			if (this.adamCom.AnalogOutput(m_iAddr).SetChannelKeepLastValueEnabled(ADAM4021CHANNELNUMBER, isEnabled))
			{
				// Gives the module a short pause before the mode is read back.
				System.Threading.Thread.Sleep(50);
				if (bShowDone)
					MessageBox.Show("Set AO Startup Mode done!",
						"Information");

				// The read-back also enables or disables the set-to-startup button.
				RefreshAoStartupMode(ADAM4021CHANNELNUMBER);
			}
			else
			{
				MessageBox.Show("Set AO Startup Mode failed!",
					"Error",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
		}
		private void btnApplyModule_Click(object sender, System.EventArgs e)
		{
			// Null tells ApplyModule to leave the watchdog alone when that feature is hidden.
			string cwdt = null;
			if(this.txtCommWDT.Visible)
				cwdt = this.txtCommWDT.Text;

			ApplyModule(cbxBaud.SelectedIndex, chkboxChecksum.Checked,cwdt,
				cbxOutputRange.SelectedIndex, cbxDataformat.SelectedIndex,
				cbxProtocol.SelectedIndex, cbxSlewrate.SelectedIndex,cbxCOMSetting.SelectedIndex);
		}

		/// <summary>
		/// A hex value is parsed as base 16, and Convert.ToInt32 accepts an optional "0x" prefix,
		/// so the "0X..." text shown by the refresh methods parses back. Any other format goes
		/// through Advantech.IOUserCtl.ClassBasicFcn.ConvertUSSingle. A parse failure here is not caught.
		/// </summary>
		private void btnApplyOutput_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
            float fval;
            if (m_adamConfig.Format == Adam4000_DataFormat.Hex)
            {
                // Base-16 parsing, e.g. "0X800" gives 2048, which becomes 2048.0.
                fval = Convert.ToSingle(Convert.ToInt32(this.txtOutputValue.Text, 16));
            }
            else
            {
                fval = Advantech.IOUserCtl.ClassBasicFcn.ConvertUSSingle(this.txtOutputValue.Text);
            }
            

			// The format byte tells the module how to interpret fval, so the text must be in the
			// unit of the current format.
			if (adamCom.AnalogOutput(m_iAddr).SetCurrentValue((byte)(m_adamConfig.Format), fval))
			{
				// Waits before reading back so the module has time to report the new value; with a
				// nonzero slew rate the read-back may still be between the old and new values.
				System.Threading.Thread.Sleep(500);
				RefreshCurrentValue();
				RefreshOutputValue();
			}
			else
			{
				MessageBox.Show("Change current value failed!",
					"Error",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
			// Polling is turned back on whether or not the write succeeded.
			timer1.Enabled = true;
		}

		/// <summary>
		/// Clamps the typed value to the selected range and maps it onto the slider. Example for
		/// 4-20 mA: 25 is clamped to 20, giving (20 - 4) * 4095 / 16 = 4095. For ranges not listed
		/// here the typed value is used as the slider position without scaling. Any exception is
		/// reported as false with finalOutValue left at 0.
		/// </summary>
		private bool UpdateOutTraceBarFromTxtValue(out float finalOutValue)
		{
            // Set first so an exception still leaves a defined out value.
            finalOutValue = 0F;
			try
			{
				float fval = Advantech.IOUserCtl.ClassBasicFcn.ConvertUSSingle(this.txtOutputValue.Text);
                // The type code is read as an output range; types that match none of the three
                // ranges fall through unscaled.
                Adam4021_OutputRange outputRange = (Adam4021_OutputRange)(this.m_adamConfig.TypeCode);
				if(outputRange == Adam4021_OutputRange.Milli_0_20)
				{
					if(fval > 20.0F)
						fval = 20.0F;
					else if(fval < 0.0F)
						fval = 0.0F;

					// Example for 0-20 mA: 10 becomes 10 * 4095 / 20 = 2047.5.
					fval = (float)(fval * this.trackBar1.Maximum / 20.0);
				}
				else if(outputRange == Adam4021_OutputRange.Milli_4_20)
				{
					if(fval > 20.0F)
						fval = 20.0F;
					else if(fval < 4.0F)
						fval = 4.0F;

					fval = (float)((fval - 4.0) * trackBar1.Maximum / 16.0);
				}
				else if(outputRange == Adam4021_OutputRange.Volt_0_10)
				{
					if(fval > 10.0F)
						fval = 10.0F;
					else if(fval < 0.0F)
						fval = 0.0F;

					fval = (float)(fval * trackBar1.Maximum / 10.0);
				}

				// The (int) cast truncates, so 2047.5 becomes 2047. Note that finalOutValue holds
				// the unrounded slider position, not the engineering value.
				this.trackBar1.Value = (int)fval;
                finalOutValue = fval;
            }
			catch
			{
				return false;
			}

			return true;
		}
		private void btnSetAsStartup_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;

			// Polling is paused only around this single command and its message box; the outcome
			// is reported either way.
			if (adamCom.AnalogOutput(m_iAddr).SetCurrentToStartup())
			{
				MessageBox.Show("Set to startup value done!",
					"Information");
			}
			else
			{
				MessageBox.Show("Set to startup value failed!",
					"Error",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
			this.timer1.Enabled = true;
		}

		private void btnSetAsSafety_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			// Same pattern as the startup button, with the safety command.
			if (adamCom.AnalogOutput(m_iAddr).SetCurrentToSafety())
			{
				MessageBox.Show("Set to safety value done!",
					"Information");
			}
			else
			{
				MessageBox.Show("Set to safety value failed!",
					"Error",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
			timer1.Enabled = true;
		}
		#region Startup Mode
		private void btnApplyStartupMode_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			// The list index equals the StartupMode value, and true asks for the confirmation
			// message.
			this.ApplyAoStartupMode(cbxStartupMode.SelectedIndex, true);
			timer1.Enabled = true;
		}
		#endregion
		private void btnTrim4mA_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			
			// sgid and trimid are passed to the calibration dialog as they stand.
			int sgid = -2;
			int trimid = 0x00;
			string msgtitle = "4 mA";
            string title = "ADAM-4021 trim for 4 mA";
            // Differs from the 20 mA handler only in the index argument (0 here, 1 there) and the
            // titles. The dialog is modal, so polling stays off until it closes.
            FormAOCalibration fac = new FormAOCalibration(ref this.adamCom, 0, m_iAddr, sgid, trimid, title, msgtitle);
			fac.ShowDialog();
			fac.Dispose();
			
			timer1.Enabled = true;
		}

		private void btnTrim20mA_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;

			int sgid = -2;
			int trimid = 0x00;
			string msgtitle = "20 mA";
            string title = "ADAM-4021 trim for 20 mA";
            FormAOCalibration fac = new FormAOCalibration(ref this.adamCom, 1, m_iAddr, sgid, trimid, title, msgtitle);
			fac.ShowDialog();
			fac.Dispose();
			
			timer1.Enabled = true;
		}

		/// <summary>
		/// Stores list indexes rather than device codes, so a file only loads back correctly into
		/// the same list order. The CommWDT and ComSetting columns are written only when their
		/// controls are visible.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog saveFileDialog1 = new SaveFileDialog();
			saveFileDialog1.Filter = "xml files (*.xml)|*.xml";
			// The filter has a single entry, so index 2 is out of range for it.
			saveFileDialog1.FilterIndex = 2;
			saveFileDialog1.RestoreDirectory = true;
			// The default name and the DataSet name below share the same prefix and type name, and
			// btnLoad_Click rejects files whose DataSet name differs.
			saveFileDialog1.FileName = "CFG_" + m_Adam4000Type.ToString();

			if(saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				try
				{
					DataSet dataSet = new DataSet("CFG_" + m_Adam4000Type.ToString());
					DataTable dt;
					DataRow dr;

					string commWDT = null;
					if (this.txtCommWDT.Visible)
						commWDT = this.txtCommWDT.Text;

					string COMSetting = null;
					if (this.cbxCOMSetting.Visible)
						COMSetting = this.cbxCOMSetting.SelectedIndex.ToString();

				
					dt = new DataTable("Module");
					dt.Columns.Add("Baudrate");
					dt.Columns.Add("Checksum");
					dt.Columns.Add("OutputRange");
					dt.Columns.Add("Dataformat");
					dt.Columns.Add("SlewRate");
                    dt.Columns.Add("Protocol");
					if (commWDT != null)
						dt.Columns.Add("CommWDT");
					if (COMSetting != null)
						dt.Columns.Add("ComSetting");

					dr = dt.NewRow();
					dr["Baudrate"] = cbxBaud.SelectedIndex.ToString();
					// Writes "True" or "False", which Convert.ToBoolean reads back in
					// btnLoad_Click.
					dr["Checksum"] = chkboxChecksum.Checked.ToString();
					dr["OutputRange"] = cbxOutputRange.SelectedIndex.ToString();
					dr["Dataformat"] = cbxDataformat.SelectedIndex.ToString();
					dr["SlewRate"] = cbxSlewrate.SelectedIndex.ToString();
					dr["Protocol"] = cbxProtocol.SelectedIndex.ToString();
					if(commWDT != null)
						dr["CommWDT"] = commWDT;
					if (COMSetting != null)
						dr["ComSetting"] = COMSetting;
					dt.Rows.Add(dr);

					dataSet.Tables.Add(dt);

					if (this.m_isSupportKeepLastValueEanbled)
					{
						dt = new DataTable("AoStartupMode");
						// A single column for the single output channel; the loop below fills
						// every column with the same list index.
						dt.Columns.Add("Ch0");

						dr = dt.NewRow();
						for (int i = 0; i < dt.Columns.Count; i++)
						{
							dr[i] = this.cbxStartupMode.SelectedIndex.ToString();
						}
						dt.Rows.Add(dr);
						dataSet.Tables.Add(dt);
					}
					Cursor.Current = Cursors.WaitCursor;
					// Writing is done by ClassBasicFcn, so file errors arrive as exceptions and
					// are shown by the catch below.
					ClassBasicFcn.SaveXmlDataset(saveFileDialog1.FileName, ref dataSet);
					Cursor.Current = Cursors.Default;
				}
				catch(Exception err)
				{
					string strErr = err.Message;
					string strTitle = "Exception";
					MessageBox.Show(strErr,
						strTitle,
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
				}
			}
		}

		private void btnFWUpdate_Click(object sender, System.EventArgs e)
		{
			string strMsg	= "This action will switch the module \n" + 
			                  "to the download mode, continue?" ;
			string strTitle = "Confirm";
			MessageBoxButtons mbButtons = MessageBoxButtons.YesNo ;

			// The switch request is sent only after the user confirms with Yes.
			if (MessageBox.Show(this, strMsg, strTitle, mbButtons, MessageBoxIcon.Question)==DialogResult.Yes)
			{
				// After the switch the module no longer answers normal commands, so the form
				// closes and the user must search again.
				if (SwitchNormalDownloadMode())
				{    
					MessageBox.Show("Please search again!", "Information");
					this.Close();
				}
				else
					MessageBox.Show("Failed to send request!",
						"Error",
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
			}
		}
		private bool SwitchNormalDownloadMode()
		{
			string strSend = "";
			string str = "";

			// Builds an ADAM ASCII command for the current address, e.g. address 10 gives
			// "#0AOS\r". Any reply containing '!' counts as accepted.
			strSend = "#" + this.m_iAddr.ToString("X02") + "OS\r";
			// Waits 100 ms before the transaction is sent.
			System.Threading.Thread.Sleep(100);
			if (adamCom.AdamTransaction(strSend, out str))
			{
				if (str.IndexOf("!") != -1)
					return true;
				else
					return false;
			}
			else
				return false;
		}

		/// <summary>
		/// Loads a file saved by btnSave_Click. The DataSet name must match this module type. Baud
		/// rate, checksum, protocol and line settings from the file are applied only at address 0;
		/// otherwise the current choices are kept. Missing required columns or a bad value throw,
		/// and the error is shown as a message.
		/// </summary>
		private void btnLoad_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			openFileDialog1.Filter = "xml files (*.xml)|*.xml";
			// The file is checked by DataSet name after loading, not by the filter.
			openFileDialog1.FilterIndex = 0;
			openFileDialog1.RestoreDirectory = true;

			if(openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				try
				{
					DataSet dataSet;
					if(ClassBasicFcn.GetXmlDataset(openFileDialog1.FileName, out dataSet))
					{
						// Rejects files saved for another module type before any value is sent.
						if(dataSet.DataSetName != "CFG_" + m_Adam4000Type.ToString())
						{
							MessageBox.Show("The file is illegal!\nPlease select the configuration file of " 
								+ m_Adam4000Type.ToString(),
								"Error",
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);
							return;
						}

						DataTable dt = dataSet.Tables["Module"];
						string str = null; 
						DataRow dr;
                        if (dt != null)
                        {                       
                            // The watchdog value from the file is used at any address. A file
                            // without that column leaves str null, so the watchdog is not written
                            // even when the box is visible.
                            if (dt.Columns.Contains("CommWDT"))
                                str = dt.Rows[0]["CommWDT"].ToString();
                            if (m_iAddr == 0)
                            {
                                // These start from the current selections, so older files without
                                // the Protocol or ComSetting columns keep what is shown now.
                                int protocol = cbxProtocol.SelectedIndex;
                                int ComSetting = cbxCOMSetting.SelectedIndex;
                                if (dt.Columns.Contains("Protocol"))
									protocol = Convert.ToInt32(dt.Rows[0]["Protocol"].ToString());
								if (dt.Columns.Contains("ComSetting"))
									ComSetting = Convert.ToInt32(dt.Rows[0]["ComSetting"].ToString());

								// Baudrate, Checksum, OutputRange, Dataformat and SlewRate are
								// required; a missing column or an empty table throws, and the
								// catch below shows the message.
								this.ApplyModule(Convert.ToInt32(dt.Rows[0]["Baudrate"].ToString()),
									Convert.ToBoolean(dt.Rows[0]["Checksum"].ToString()),
									str,
									Convert.ToInt32(dt.Rows[0]["OutputRange"].ToString()),
									Convert.ToInt32(dt.Rows[0]["Dataformat"].ToString()),
									protocol,
									Convert.ToInt32(dt.Rows[0]["SlewRate"].ToString()),
									ComSetting);
                                
                            }
                            else
                            {
                                MessageBox.Show("Basic module setting can only be set at initial mode.\n" +
                                    "Ex: Baudrate, Checksum, Protocol, Dataformat",
                                    "Information",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);

                                // At a nonzero address the baud rate, checksum, protocol and line
                                // setting come from the controls, while range, data format and
                                // slew rate still come from the file.
                                this.ApplyModule(cbxBaud.SelectedIndex,
                                    chkboxChecksum.Checked,
                                    str,
                                    Convert.ToInt32(dt.Rows[0]["OutputRange"].ToString()),
                                    Convert.ToInt32(dt.Rows[0]["Dataformat"].ToString()),
                                    cbxProtocol.SelectedIndex,
                                    Convert.ToInt32(dt.Rows[0]["SlewRate"].ToString()),
                                    cbxCOMSetting.SelectedIndex);
                            }
                        }

						if (this.m_isSupportKeepLastValueEanbled)
						{
							dt = dataSet.Tables["AoStartupMode"];
							if (dt != null)
							{
								// Every column holds the same startup index, so the last call
								// decides the final mode.
								dr = dt.Rows[0];
								Cursor.Current = Cursors.WaitCursor;
								for (int i = 0; i < dt.Columns.Count; i++)
								{
									if (i == (dt.Columns.Count - 1))
									{
										// Convert.ToByte parses the stored index string, e.g. "1"
										// gives 1, the KeepLastValue value; no confirmation is
										// shown, only failures.
										this.ApplyAoStartupMode(Convert.ToByte(dr[i]), false);
									}
									else
									{
										this.ApplyAoStartupMode(Convert.ToByte(dr[i]), false);
									}
								}
								Cursor.Current = Cursors.Default;
							}
						}
					}
				}
				catch(Exception err)
				{
					string strErr = err.Message;
					string strTitle = "Exception";
					MessageBox.Show(strErr,
						strTitle,
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
				}
			}
		}
		#endregion

		
	}
}
