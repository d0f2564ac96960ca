/*
 * Configures and polls one ADAM-4021 analog output module over Modbus RTU, using the AdamCom and
 * the address supplied by the owner. The constructor fills the range and slew-rate combos and the
 * Modbus list rows, and shows the firmware-dependent controls only after the device answers the
 * version checks. Load reads the configuration. Selecting the Output tab starts timer polling,
 * which either reads the output register or refreshes the Modbus list, and suspends itself after
 * six failures in a row. Each button handler pauses the timer, writes one register, reads it back
 * to refresh the display, and then restarts the timer. The range code in m_byRange is read from
 * the device and drives every scaling, unit and label choice.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.AdamForm
{
	/// <summary>
	/// Settings and polling form for one ADAM-4021 on a Modbus RTU line. It works through the
	/// shared AdamCom at m_iAddr. Status bar item 0 holds the title, item 1 the polling state, and
	/// item 2 collects error text.
	/// </summary>
	public class FormAdam4021Mod : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabControlChannel;
		private System.Windows.Forms.TabPage tabPageModule;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtAddrHex;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtVersion;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TabPage tabPageOutput;
		private System.Windows.Forms.TextBox txtCurrentValue;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Panel panelOutput;
		private System.Windows.Forms.Label lblMid;
		private System.Windows.Forms.Button btnApplyOutput;
		private System.Windows.Forms.TextBox txtOutputValue;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label lblHigh;
		private System.Windows.Forms.Label lblLow;
		private System.Windows.Forms.TrackBar trackBar1;
		private System.Windows.Forms.Label lblTitle;
		

		/// <summary>
		/// Polls the device. Load sets its interval, and it is enabled by selecting the Output tab
		/// and by every write handler.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The tree, status strip and AdamCom belong to the owner. Dispose only disposes
		/// components, so these outlive the form.
		/// </summary>
		private System.Windows.Forms.TreeView m_ComTree;
		private System.Windows.Forms.StatusStrip m_statusBarMain;
		private Advantech.Adam.AdamCom adamCom;

		/// <summary>
		/// Passed to every AnalogOutput call to select that module's range, slew-rate and scaling
		/// tables.
		/// </summary>
		private Advantech.Adam.Adam4000Type m_Adam4000Type;
		/// <summary>
		/// Modbus slave address used for every request made through adamCom.Modbus, and shown in
		/// hex and decimal on the Module tab.
		/// </summary>
		private int m_iAddr;
		/// <summary>
		/// Only used to fill the read-only baud rate box.
		/// </summary>
		private int m_iBaud;
		/// <summary>
		/// Timer interval in milliseconds, applied to timer1 in Load.
		/// </summary>
		private int m_iInterval;
		/// <summary>
		/// Counts failed polls in a row. It resets on each successful poll, in Load, and when the
		/// Output tab is selected. Once it passes 5, polling is suspended.
		/// </summary>
		private int m_iFailCount;
		/// <summary>
		/// Counts successful polls since Load and is never reset elsewhere. It is shown in the
		/// status text and triggers a garbage collection on every multiple of 50.
		/// </summary>
		private int m_iScanCount;
		private System.Windows.Forms.Label label7;
		/// <summary>
		/// The selected inner tab decides what each tick reads: tab 0 reads the output register,
		/// and tab 1 refreshes the whole Modbus list.
		/// </summary>
		private System.Windows.Forms.TabControl tabControlModbus;
		private System.Windows.Forms.TabPage tabPageChannel;
		private System.Windows.Forms.TabPage tabPageModbus;
		/// <summary>
		/// Holds one row per register, starting at offset 1. The row count is also the register
		/// count RefreshModbusValue requests.
		/// </summary>
		private System.Windows.Forms.ListView listViewModbus;
		private System.Windows.Forms.ColumnHeader columnHeaderLocation;
		private System.Windows.Forms.ColumnHeader columnHeaderType;
		private System.Windows.Forms.ColumnHeader columnHeaderValDec;
		private System.Windows.Forms.ColumnHeader columnHeaderValHex;
		private System.Windows.Forms.ColumnHeader columnHeaderDescription;
		private System.Windows.Forms.TextBox txtBaudrate;
		private System.Windows.Forms.TextBox txtProtocol;
		private System.Windows.Forms.TextBox txtAddrDec;
		private System.Windows.Forms.Button btnSetAsSafety;
		private System.Windows.Forms.Button btnSetAsStartup;
		private System.Windows.Forms.Label lblCommWDTRange;
		private System.Windows.Forms.TextBox txtCommWDT;
		private System.Windows.Forms.Label lblCommWDT;
		/// <summary>
		/// Holds one item per range index from GetRangeCode. The designer disables it, and only the
		/// 4.04 firmware check enables it.
		/// </summary>
		private System.Windows.Forms.ComboBox cbxOutputRange;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btnApplyChange;
		private System.Windows.Forms.ComboBox cbxSlewrate;
		private System.Windows.Forms.Label labelSlew;
		/// <summary>
		/// Type code read from the device by RefreshChannelRange. It keeps its default of 0 until
		/// the first successful read. The output scaling, format, unit and the mA or V labels all
		/// depend on it.
		/// </summary>
		private byte m_byRange;

		/// <summary>
		/// Register offsets passed to ReadInputRegs and PresetSingleReg. The channel-indexed ones
		/// add the channel number, which is always 0 here.
		/// </summary>
		private const int modbusAddrTypeCode = 0xC9; //201
		/// <summary>
		/// This register holds the watchdog time in tenths of a second. ApplyCommWdt writes it and
		/// RefreshCommWDT reads it back.
		/// </summary>
		private const int modbusAddrCommWdt = 0xD7; //215
		/// <summary>
		/// This register holds the slew-rate combo index directly, in both directions.
		/// </summary>
		private const int modbusAddrSlewRate = 0xDF; //223
		/// <summary>
		/// The startup and safety registers are written with the raw count copied from the output
		/// register at offset 1.
		/// </summary>
		private const int modbusAddrSetStartup = 0xDD; //221
		private const int modbusAddrSetSafety = 0xE7; //231

		/// <summary>
		/// The controls must exist before any other step, so InitializeComponent runs first. The
		/// constructor then makes bus requests (two firmware checks) before the form is shown,
		/// which is why the wait cursor is set here and restored at the end of Load. If the 4.04
		/// check fails, the range combo stays disabled and the Apply Change, startup, safety, WDT
		/// and slew controls stay hidden. The configuration can then be viewed but not changed from
		/// this form.
		/// </summary>
		public FormAdam4021Mod(ref System.Windows.Forms.StatusStrip statusBarMain, ref System.Windows.Forms.TreeView tree, ref Advantech.Adam.AdamCom adamCom, int i_iAddr, Advantech.Adam.Adam4000Type i_Adam4000Type, int i_iBaud, int i_iInterval)
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			m_ComTree = tree;
			m_statusBarMain = statusBarMain;
			this.adamCom = adamCom;
			m_iAddr = i_iAddr;
			m_iBaud = i_iBaud;
			m_Adam4000Type = i_Adam4000Type;
			m_iInterval = i_iInterval;
			txtBaudrate.Text = i_iBaud.ToString() + " bps";
			txtProtocol.Text = Adam.Adam_Protocol.Modbus_RTU.ToString();
			lblTitle.Text = "ADAM-4021";
			m_statusBarMain.Items[0].Text = "ADAM-4021:";
			// List rows must stay in register order. RefreshModbusValue reads one register per row
			// starting at offset 1 and fills row i from msg[i].
			InitModbusItem(40001);
			int i;
			int total = AnalogOutput.GetRangeTotal(m_Adam4000Type);
			int code;
			// The combo index equals the index given to GetRangeCode. ApplyRange maps
			// SelectedIndex back through GetRangeCode, and RefreshChannelRange maps the other way
			// with GetRangeIndex.
			for (i = 0; i < total; i++)
			{
				// Convert.ToByte throws if GetRangeCode returns a value outside 0..255.
				code = AnalogOutput.GetRangeCode(m_Adam4000Type, i);
				cbxOutputRange.Items.Add(AnalogOutput.GetRangeName(m_Adam4000Type, Convert.ToByte(code)));
			}

			// These controls stay hidden unless the check returns 1. RefreshConfiguration reads
			// the WDT and slew rate only when their controls are visible.
			if (UtClass.ModbusChkFwSup(ref adamCom, m_iAddr, 4.04f) == 1)
			{
				// The slew-rate list is built only here, so when this check fails the combo stays
				// empty as well as hidden.
				total = AnalogOutput.GetSlewRateTotal(m_Adam4000Type);
				for (i = 0; i < total; i++)
				{
					code = AnalogOutput.GetSlewRateCode(m_Adam4000Type, i);
					cbxSlewrate.Items.Add(AnalogOutput.GetSlewRateName(m_Adam4000Type, Convert.ToByte(code)));
				}
				cbxSlewrate.Visible = true;
				labelSlew.Visible = true;
				btnSetAsStartup.Visible = true;
				btnSetAsSafety.Visible = true;

				// This is the only place the range combo is enabled.
				cbxOutputRange.Enabled = true;
				lblCommWDTRange.Visible = true;
				lblCommWDT.Visible = true;
				txtCommWDT.Visible = true;
				btnApplyChange.Visible = true;
			}
			// A second row makes RefreshModbusValue read two registers instead of one.
			if (UtClass.ModbusChkFwSup(ref adamCom, m_iAddr, 4.12f) == 1)
			{
				InitModbusItem(40002);
			}
		}


		#region " Windows Form Designer generated code "
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (!(components == null))
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdam4021Mod));
			this.tabControlChannel = new System.Windows.Forms.TabControl();
			this.tabPageModule = new System.Windows.Forms.TabPage();
			this.cbxSlewrate = new System.Windows.Forms.ComboBox();
			this.labelSlew = new System.Windows.Forms.Label();
			this.btnApplyChange = new System.Windows.Forms.Button();
			this.cbxOutputRange = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.lblCommWDTRange = new System.Windows.Forms.Label();
			this.txtCommWDT = new System.Windows.Forms.TextBox();
			this.lblCommWDT = new System.Windows.Forms.Label();
			this.txtAddrDec = new System.Windows.Forms.TextBox();
			this.txtProtocol = new System.Windows.Forms.TextBox();
			this.txtBaudrate = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.txtAddrHex = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtVersion = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tabPageOutput = new System.Windows.Forms.TabPage();
			this.tabControlModbus = new System.Windows.Forms.TabControl();
			this.tabPageChannel = new System.Windows.Forms.TabPage();
			this.btnSetAsSafety = new System.Windows.Forms.Button();
			this.btnSetAsStartup = new System.Windows.Forms.Button();
			this.panelOutput = new System.Windows.Forms.Panel();
			this.lblMid = new System.Windows.Forms.Label();
			this.btnApplyOutput = new System.Windows.Forms.Button();
			this.txtOutputValue = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.lblHigh = new System.Windows.Forms.Label();
			this.lblLow = new System.Windows.Forms.Label();
			this.trackBar1 = new System.Windows.Forms.TrackBar();
			this.label15 = new System.Windows.Forms.Label();
			this.txtCurrentValue = new System.Windows.Forms.TextBox();
			this.tabPageModbus = new System.Windows.Forms.TabPage();
			this.listViewModbus = new System.Windows.Forms.ListView();
			this.columnHeaderLocation = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderType = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderValDec = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderValHex = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderDescription = new System.Windows.Forms.ColumnHeader();
			this.lblTitle = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.tabControlChannel.SuspendLayout();
			this.tabPageModule.SuspendLayout();
			this.tabPageOutput.SuspendLayout();
			this.tabControlModbus.SuspendLayout();
			this.tabPageChannel.SuspendLayout();
			this.panelOutput.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
			this.tabPageModbus.SuspendLayout();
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
			this.tabPageModule.Controls.Add(this.cbxSlewrate);
			this.tabPageModule.Controls.Add(this.labelSlew);
			this.tabPageModule.Controls.Add(this.btnApplyChange);
			this.tabPageModule.Controls.Add(this.cbxOutputRange);
			this.tabPageModule.Controls.Add(this.label4);
			this.tabPageModule.Controls.Add(this.lblCommWDTRange);
			this.tabPageModule.Controls.Add(this.txtCommWDT);
			this.tabPageModule.Controls.Add(this.lblCommWDT);
			this.tabPageModule.Controls.Add(this.txtAddrDec);
			this.tabPageModule.Controls.Add(this.txtProtocol);
			this.tabPageModule.Controls.Add(this.txtBaudrate);
			this.tabPageModule.Controls.Add(this.label7);
			this.tabPageModule.Controls.Add(this.label6);
			this.tabPageModule.Controls.Add(this.txtAddrHex);
			this.tabPageModule.Controls.Add(this.label5);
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
			// cbxSlewrate
			// 
			this.cbxSlewrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSlewrate.Location = new System.Drawing.Point(136, 194);
			this.cbxSlewrate.Name = "cbxSlewrate";
			this.cbxSlewrate.Size = new System.Drawing.Size(232, 22);
			this.cbxSlewrate.TabIndex = 43;
			this.cbxSlewrate.Visible = false;
			// 
			// labelSlew
			// 
			this.labelSlew.Location = new System.Drawing.Point(16, 194);
			this.labelSlew.Name = "labelSlew";
			this.labelSlew.Size = new System.Drawing.Size(112, 24);
			this.labelSlew.TabIndex = 42;
			this.labelSlew.Text = "Slew rate:";
			this.labelSlew.Visible = false;
			// 
			// btnApplyChange
			// 
			this.btnApplyChange.Location = new System.Drawing.Point(386, 16);
			this.btnApplyChange.Name = "btnApplyChange";
			this.btnApplyChange.Size = new System.Drawing.Size(116, 34);
			this.btnApplyChange.TabIndex = 41;
			this.btnApplyChange.Text = "Apply Change";
			this.btnApplyChange.Visible = false;
			this.btnApplyChange.Click += new System.EventHandler(this.btnApplyChange_Click);
			// 
			// cbxOutputRange
			// 
			this.cbxOutputRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxOutputRange.Enabled = false;
			this.cbxOutputRange.Location = new System.Drawing.Point(136, 155);
			this.cbxOutputRange.Name = "cbxOutputRange";
			this.cbxOutputRange.Size = new System.Drawing.Size(208, 22);
			this.cbxOutputRange.TabIndex = 39;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 155);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(112, 24);
			this.label4.TabIndex = 40;
			this.label4.Text = "Output range:";
			// 
			// lblCommWDTRange
			// 
			this.lblCommWDTRange.Location = new System.Drawing.Point(264, 232);
			this.lblCommWDTRange.Name = "lblCommWDTRange";
			this.lblCommWDTRange.Size = new System.Drawing.Size(144, 24);
			this.lblCommWDTRange.TabIndex = 36;
			this.lblCommWDTRange.Text = "Sec (0.0~6553.5)";
			this.lblCommWDTRange.Visible = false;
			// 
			// txtCommWDT
			// 
			this.txtCommWDT.Location = new System.Drawing.Point(136, 232);
			this.txtCommWDT.MaxLength = 6;
			this.txtCommWDT.Name = "txtCommWDT";
			this.txtCommWDT.Size = new System.Drawing.Size(104, 20);
			this.txtCommWDT.TabIndex = 38;
			this.txtCommWDT.Visible = false;
			this.txtCommWDT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
			// 
			// lblCommWDT
			// 
			this.lblCommWDT.Location = new System.Drawing.Point(16, 232);
			this.lblCommWDT.Name = "lblCommWDT";
			this.lblCommWDT.Size = new System.Drawing.Size(112, 24);
			this.lblCommWDT.TabIndex = 37;
			this.lblCommWDT.Text = "Comm. WDT:";
			this.lblCommWDT.Visible = false;
			// 
			// txtAddrDec
			// 
			this.txtAddrDec.Location = new System.Drawing.Point(234, 16);
			this.txtAddrDec.Name = "txtAddrDec";
			this.txtAddrDec.ReadOnly = true;
			this.txtAddrDec.Size = new System.Drawing.Size(40, 20);
			this.txtAddrDec.TabIndex = 35;
			// 
			// txtProtocol
			// 
			this.txtProtocol.Location = new System.Drawing.Point(136, 119);
			this.txtProtocol.Name = "txtProtocol";
			this.txtProtocol.ReadOnly = true;
			this.txtProtocol.Size = new System.Drawing.Size(168, 20);
			this.txtProtocol.TabIndex = 34;
			// 
			// txtBaudrate
			// 
			this.txtBaudrate.Location = new System.Drawing.Point(136, 48);
			this.txtBaudrate.Name = "txtBaudrate";
			this.txtBaudrate.ReadOnly = true;
			this.txtBaudrate.Size = new System.Drawing.Size(168, 20);
			this.txtBaudrate.TabIndex = 33;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(16, 122);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(112, 24);
			this.label7.TabIndex = 31;
			this.label7.Text = "Protocol:";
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
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 51);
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
			this.txtVersion.Location = new System.Drawing.Point(136, 84);
			this.txtVersion.Name = "txtVersion";
			this.txtVersion.ReadOnly = true;
			this.txtVersion.Size = new System.Drawing.Size(112, 20);
			this.txtVersion.TabIndex = 5;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 86);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(112, 24);
			this.label1.TabIndex = 17;
			this.label1.Text = "Firmware version:";
			// 
			// tabPageOutput
			// 
			this.tabPageOutput.Controls.Add(this.tabControlModbus);
			this.tabPageOutput.Location = new System.Drawing.Point(4, 23);
			this.tabPageOutput.Name = "tabPageOutput";
			this.tabPageOutput.Size = new System.Drawing.Size(544, 357);
			this.tabPageOutput.TabIndex = 1;
			this.tabPageOutput.Text = "Output";
			this.tabPageOutput.Visible = false;
			// 
			// tabControlModbus
			// 
			this.tabControlModbus.Controls.Add(this.tabPageChannel);
			this.tabControlModbus.Controls.Add(this.tabPageModbus);
			this.tabControlModbus.Location = new System.Drawing.Point(3, 3);
			this.tabControlModbus.Name = "tabControlModbus";
			this.tabControlModbus.SelectedIndex = 0;
			this.tabControlModbus.Size = new System.Drawing.Size(538, 351);
			this.tabControlModbus.TabIndex = 6;
			// 
			// tabPageChannel
			// 
			this.tabPageChannel.Controls.Add(this.btnSetAsSafety);
			this.tabPageChannel.Controls.Add(this.btnSetAsStartup);
			this.tabPageChannel.Controls.Add(this.panelOutput);
			this.tabPageChannel.Controls.Add(this.label15);
			this.tabPageChannel.Controls.Add(this.txtCurrentValue);
			this.tabPageChannel.Location = new System.Drawing.Point(4, 23);
			this.tabPageChannel.Name = "tabPageChannel";
			this.tabPageChannel.Size = new System.Drawing.Size(530, 324);
			this.tabPageChannel.TabIndex = 0;
			this.tabPageChannel.Text = "Channel setting";
			// 
			// btnSetAsSafety
			// 
			this.btnSetAsSafety.BackColor = System.Drawing.SystemColors.Control;
			this.btnSetAsSafety.Location = new System.Drawing.Point(383, 12);
			this.btnSetAsSafety.Name = "btnSetAsSafety";
			this.btnSetAsSafety.Size = new System.Drawing.Size(144, 32);
			this.btnSetAsSafety.TabIndex = 15;
			this.btnSetAsSafety.Text = "Set current to safety";
			this.btnSetAsSafety.UseVisualStyleBackColor = false;
			this.btnSetAsSafety.Visible = false;
			this.btnSetAsSafety.Click += new System.EventHandler(this.btnSetAsSafety_Click);
			// 
			// btnSetAsStartup
			// 
			this.btnSetAsStartup.BackColor = System.Drawing.SystemColors.Control;
			this.btnSetAsStartup.Location = new System.Drawing.Point(233, 12);
			this.btnSetAsStartup.Name = "btnSetAsStartup";
			this.btnSetAsStartup.Size = new System.Drawing.Size(144, 32);
			this.btnSetAsStartup.TabIndex = 16;
			this.btnSetAsStartup.Text = "Set current to startup";
			this.btnSetAsStartup.UseVisualStyleBackColor = false;
			this.btnSetAsStartup.Visible = false;
			this.btnSetAsStartup.Click += new System.EventHandler(this.btnSetAsStartup_Click);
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
			this.panelOutput.Location = new System.Drawing.Point(8, 154);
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
			this.btnApplyOutput.Location = new System.Drawing.Point(206, 94);
			this.btnApplyOutput.Name = "btnApplyOutput";
			this.btnApplyOutput.Size = new System.Drawing.Size(144, 32);
			this.btnApplyOutput.TabIndex = 13;
			this.btnApplyOutput.Text = "Apply output";
			this.btnApplyOutput.UseVisualStyleBackColor = false;
			this.btnApplyOutput.Click += new System.EventHandler(this.btnApplyOutput_Click);
			// 
			// txtOutputValue
			// 
			this.txtOutputValue.Location = new System.Drawing.Point(110, 103);
			this.txtOutputValue.Name = "txtOutputValue";
			this.txtOutputValue.Size = new System.Drawing.Size(88, 20);
			this.txtOutputValue.TabIndex = 3;
			this.txtOutputValue.TabStop = false;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(13, 103);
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
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(15, 21);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(96, 24);
			this.label15.TabIndex = 3;
			this.label15.Text = "Current value:";
			// 
			// txtCurrentValue
			// 
			this.txtCurrentValue.Location = new System.Drawing.Point(113, 18);
			this.txtCurrentValue.Name = "txtCurrentValue";
			this.txtCurrentValue.ReadOnly = true;
			this.txtCurrentValue.Size = new System.Drawing.Size(112, 20);
			this.txtCurrentValue.TabIndex = 2;
			this.txtCurrentValue.TabStop = false;
			// 
			// tabPageModbus
			// 
			this.tabPageModbus.Controls.Add(this.listViewModbus);
			this.tabPageModbus.Location = new System.Drawing.Point(4, 22);
			this.tabPageModbus.Name = "tabPageModbus";
			this.tabPageModbus.Size = new System.Drawing.Size(530, 325);
			this.tabPageModbus.TabIndex = 1;
			this.tabPageModbus.Text = "Modbus";
			this.tabPageModbus.Visible = false;
			// 
			// listViewModbus
			// 
			this.listViewModbus.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderLocation,
            this.columnHeaderType,
            this.columnHeaderValDec,
            this.columnHeaderValHex,
            this.columnHeaderDescription});
			this.listViewModbus.HideSelection = false;
			this.listViewModbus.Location = new System.Drawing.Point(8, 8);
			this.listViewModbus.Name = "listViewModbus";
			this.listViewModbus.Size = new System.Drawing.Size(504, 296);
			this.listViewModbus.TabIndex = 0;
			this.listViewModbus.UseCompatibleStateImageBehavior = false;
			this.listViewModbus.View = System.Windows.Forms.View.Details;
			// 
			// columnHeaderLocation
			// 
			this.columnHeaderLocation.Text = "Location";
			this.columnHeaderLocation.Width = 80;
			// 
			// columnHeaderType
			// 
			this.columnHeaderType.Text = "Type";
			// 
			// columnHeaderValDec
			// 
			this.columnHeaderValDec.Text = "Value[Dec]";
			this.columnHeaderValDec.Width = 90;
			// 
			// columnHeaderValHex
			// 
			this.columnHeaderValHex.Text = "Value[Hex]";
			this.columnHeaderValHex.Width = 90;
			// 
			// columnHeaderDescription
			// 
			this.columnHeaderDescription.Text = "Description";
			this.columnHeaderDescription.Width = 180;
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
			// FormAdam4021Mod
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(576, 430);
			this.Controls.Add(this.tabControlChannel);
			this.Controls.Add(this.lblTitle);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormAdam4021Mod";
			this.Text = "FormAdam4021Mod";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAdam4021Mod_Closing);
			this.Load += new System.EventHandler(this.FormAdam4021Mod_Load);
			this.tabControlChannel.ResumeLayout(false);
			this.tabPageModule.ResumeLayout(false);
			this.tabPageModule.PerformLayout();
			this.tabPageOutput.ResumeLayout(false);
			this.tabControlModbus.ResumeLayout(false);
			this.tabPageChannel.ResumeLayout(false);
			this.tabPageChannel.PerformLayout();
			this.panelOutput.ResumeLayout(false);
			this.panelOutput.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
			this.tabPageModbus.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Runs after the constructor. The range, WDT and slew values shown on the Module tab come
		/// from this first RefreshConfiguration.
		/// </summary>
		private void FormAdam4021Mod_Load(System.Object sender, System.EventArgs e)
		{
			// Reads the configuration but does not start polling. The timer is only enabled once
			// the Output tab is selected.
			RefreshConfiguration();
			m_iFailCount = 0;
			m_iScanCount = 0;
			timer1.Interval = m_iInterval;
			// Restores the wait cursor set in the constructor.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// Adds one row with placeholder values. The sub-item order (location, type, decimal, hex,
		/// description) matches the column headers and the indexes 2 to 4 that RefreshModbusValue
		/// overwrites. The location text is the number passed in, for example 40001.
		/// </summary>
		private void InitModbusItem(int modbusAddr)
		{
			var index = 0;
			listViewModbus.Items.Add(new ListViewItem(modbusAddr.ToString()));
			index = listViewModbus.Items.Count - 1;
			listViewModbus.Items[index].SubItems.Add("Word");
			listViewModbus.Items[index].SubItems.Add("*****");
			listViewModbus.Items[index].SubItems.Add("****");
			listViewModbus.Items[index].SubItems.Add("----");
		}

		private void FormAdam4021Mod_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Stops polling so no tick touches the bus after the form closes.
			timer1.Enabled = false;
		}


		/// <summary>
		/// Each read reports its own failure to status item 2 and leaves the previous text in its
		/// box. One failed read does not stop the others.
		/// </summary>
		private void RefreshConfiguration()
		{
			// Refresh Address/FW version/Protocol
			byte[] msg;
			if (adamCom.Modbus(m_iAddr).ReadInputRegs(213, 1, out msg))
			{
				txtAddrHex.Text = m_iAddr.ToString("X02");
				txtAddrDec.Text = m_iAddr.ToString();
				// Shows the two bytes of register 213 as hex, for example 0x04 and 0x12 give
				// "4.12".
				txtVersion.Text = msg[0].ToString("X") + "." + msg[1].ToString("X02");
			}
			else
				m_statusBarMain.Items[2].Text += "ReadInputRegs() failed;";

			// Runs before any Output-tab refresh can use m_byRange. Switching back to tab 0 also
			// re-reads the range here.
			RefreshChannelRange();
			if (txtCommWDT.Visible)
				RefreshCommWDT();
			if (cbxSlewrate.Visible)
				RefreshSlewRate();
		}

		/// <summary>
		/// Reads the watchdog register and shows it in seconds. On failure the box keeps its
		/// earlier text.
		/// </summary>
		private void RefreshCommWDT()
		{
			int[] msg;
			if (adamCom.Modbus(m_iAddr).ReadInputRegs(modbusAddrCommWdt, 1, out msg))
			{
				// The register counts tenths of a second, so 25 is shown as 2.5.
				float timeout = Convert.ToSingle(msg[0]) / 10;
				txtCommWDT.Text = timeout.ToString();
			}
			else
				m_statusBarMain.Items[2].Text += "Get Communication WDT failed;";
		}

		/// <summary>
		/// Selects the combo item whose index equals the register value.
		/// </summary>
		private void RefreshSlewRate()
		{
			int[] msg;
			if (adamCom.Modbus(m_iAddr).ReadInputRegs(modbusAddrSlewRate, 1, out msg))
			{
				// The register value is used directly as the combo index, so it must be below the
				// item count. ApplySlewRate writes SelectedIndex back the same way.
				cbxSlewrate.SelectedIndex = msg[0];
			}
			else
				m_statusBarMain.Items[2].Text += "Get Slew Rate failed;";

		}

		/// <summary>
		/// Its result is what timer1_Tick counts as a successful or failed poll on the channel tab.
		/// </summary>
		private bool RefreshCurrentValue()
		{
			return this.RefreshValue(txtCurrentValue);
		}

		/// <summary>
		/// Reads the output register for channel 0 (offset 1). It scales the raw count with
		/// m_byRange and formats it with that range's float format and unit name. The result goes
		/// to txtCurrentValue.
		/// </summary>
		private bool RefreshValue(TextBox txtbox)
		{
			int ch = 0;
			int[] msg;
			if (adamCom.Modbus(m_iAddr).ReadInputRegs(1 + ch, 1, out msg))
			{
				float value = AnalogOutput.GetScaledValue(m_Adam4000Type, m_byRange, msg[0]);
				txtCurrentValue.Text = value.ToString(AnalogOutput.GetFloatFormat(m_Adam4000Type, m_byRange)) + " " + AnalogOutput.GetUnitName(m_Adam4000Type, m_byRange);
				return true;
			}
			// Error text is appended, not replaced, so status item 2 grows with each failure until
			// a tab change clears it.
			m_statusBarMain.Items[2].Text += "ReadInputRegs() or ReadCoilStatus() failed;";
			return false;
		}

		/// <summary>
		/// Brings the track bar, the range labels and the output value box in line with the
		/// register the device actually holds. An edit therefore starts from the real value.
		/// </summary>
		private void RefreshOutputValue()
		{
			int[] msg;

			if (adamCom.Modbus(m_iAddr).ReadInputRegs(1, 1, out msg))
			{
				float outValue; string floatFormat;
				Adam4021_OutputRange range;
				// The labels and scaling follow m_byRange, so RefreshChannelRange must have run
				// first.
				range = (Adam4021_OutputRange)m_byRange;
				outValue = AnalogOutput.GetScaledValue(m_Adam4000Type, (byte)range, msg[0]);
				floatFormat = AnalogOutput.GetFloatFormat(m_Adam4000Type, (byte)range);

				// Only the two current ranges get mA labels. Every other code, including unknown
				// ones, gets the 0 to 10 V labels.
				if (range == Adam4021_OutputRange.RangeCurrent_0_20)
				{
					lblLow.Text = "0 mA";
					lblMid.Text = "10 mA";
					lblHigh.Text = "20 mA";
				}
				else if (range == Adam4021_OutputRange.RangeCurrent_4_20)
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

				try
				{
					// The track bar only accepts 0..4095. A register value outside that range
					// throws, so the bar is set to the nearest end.
					trackBar1.Value = msg[0];
				}
				catch (System.ArgumentOutOfRangeException ex)
				{
					// Only reads the message so the caught variable is used. The clamping below
					// handles the error.
					_ = ex.Message;
					if (msg[0] < trackBar1.Minimum)
						trackBar1.Value = trackBar1.Minimum;
					else if (msg[0] > trackBar1.Maximum)
						trackBar1.Value = trackBar1.Maximum;
				}
				// Changing trackBar1.Value above raises ValueChanged, which writes a three-decimal
				// text and enables the timer. This line runs afterwards, so the range's own format
				// is what remains in the box.
				txtOutputValue.Text = outValue.ToString(floatFormat);
			}
			else
				m_statusBarMain.Items[2].Text += "ReadInputRegs() failed;";
		}

		private void tabControlChannel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Polling stops and the status text is cleared before any refresh. Tab 0 only re-reads
			// the configuration and leaves the timer off.
			timer1.Enabled = false;
			m_statusBarMain.Items[1].BackColor = System.Drawing.Color.White;
			m_statusBarMain.Items[1].Text = "";
			m_statusBarMain.Items[2].Text = "";

			if (tabControlChannel.SelectedIndex == 0)
			{
				RefreshConfiguration();
				return;
			}

			// One immediate read of each value means the page shows data before the first tick.
			RefreshCurrentValue();
			RefreshOutputValue();
			// Clears earlier failures so polling that was suspended can start again.
			m_iFailCount = 0;
			timer1.Enabled = true;
		}

		/// <summary>
		/// Fires both when the user drags the bar and when code sets Value in RefreshOutputValue or
		/// UpdateOutTraceBarFromTxtValue. It only updates the text; nothing reaches the device
		/// until Apply output. It leaves the timer enabled whatever its earlier state.
		/// </summary>
		private void trackBar1_ValueChanged(System.Object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			float value;
			Adam4021_OutputRange range;
			range = (Adam4021_OutputRange)m_byRange;
			value = AnalogOutput.GetScaledValue(m_Adam4000Type, (byte)range, trackBar1.Value);
			// Uses a fixed three-decimal format rather than the range's own float format.
			txtOutputValue.Text = value.ToString("#0.000");
			timer1.Enabled = true;
		}

		/// <summary>
		/// Reads every row's register in a single request of 1 or 2 registers from offset 1, and
		/// copies msg[i] into row i. For example, 2047 is shown as "2047" and "07FF". Each row gets
		/// the same channel-0 range name. A failed read returns false without adding status text;
		/// the caller reports it as a failed poll.
		/// </summary>
		private bool RefreshModbusValue()
		{
			int startAddr = 1;
			int numOfItem = listViewModbus.Items.Count;
			int rValue;
			string rangeText;
			int[] msg;
			if (adamCom.Modbus(m_iAddr).ReadInputRegs(startAddr, numOfItem, out msg))
			{
				rangeText = AnalogOutput.GetRangeName(m_Adam4000Type, m_byRange);
				for (int i = 0; i < numOfItem; i++)
				{
					rValue = msg[i];
					listViewModbus.Items[i].SubItems[2].Text = rValue.ToString();
					listViewModbus.Items[i].SubItems[3].Text = rValue.ToString("X04");
					listViewModbus.Items[i].SubItems[4].Text = "Ch-0: " + rangeText;
				}
				return true;
			}
			return false;
		}

		private void timer1_Tick(System.Object sender, System.EventArgs e)
		{
			// Ticks do nothing unless the Output tab is selected.
			if (tabControlChannel.SelectedIndex == 1)
			{
				m_statusBarMain.Items[1].ForeColor = System.Drawing.Color.Black;
				m_statusBarMain.Items[1].Text = "Polling (Interval=" + timer1.Interval.ToString() + "ms): ";
				bool blnSuccess;
				// Inner tab 0 reads only the output register. Any other inner tab refreshes the
				// list.
				if (tabControlModbus.SelectedIndex == 0)
				{
					blnSuccess = RefreshCurrentValue();
				}
				else
				{
					blnSuccess = RefreshModbusValue();
				}
				if (blnSuccess)
				{
					// A success restarts the failure run, so only consecutive failures can suspend
					// polling.
					m_iScanCount++;
					m_iFailCount = 0;

					m_statusBarMain.Items[1].BackColor = System.Drawing.Color.Lime;
					m_statusBarMain.Items[1].Text += m_iScanCount.ToString() + " times...";
				}
				else
				{
					m_iFailCount++;
					m_statusBarMain.Items[1].BackColor = System.Drawing.Color.Yellow;
					m_statusBarMain.Items[1].Text += m_iFailCount.ToString() + " failures...";
				}

				// The fail count resets on every success, so this triggers on the sixth failure in
				// a row.
				if (m_iFailCount > 5)
				{
					// The timer stays off until the Output tab is selected again, which resets
					// m_iFailCount and re-enables it.
					timer1.Enabled = false;
					m_statusBarMain.Items[1].BackColor = System.Drawing.Color.Red;
					m_statusBarMain.Items[1].ForeColor = System.Drawing.Color.White;
					m_statusBarMain.Items[1].Text += " polling suspended!!";
					System.Windows.Forms.MessageBox.Show("Failed more than 5 times! Please check the physical connection!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
				}
				// Also true while m_iScanCount is still 0, since it only counts successful polls.
				if ((m_iScanCount % 50) == 0)
				{
					System.GC.Collect();
				}
			}
		}

		/// <summary>
		/// Copies the value the device is outputting now into the startup register. It reads first
		/// and writes second, and a failure of either step gives the single error message below.
		/// </summary>
		private void btnSetAsStartup_Click(object sender, EventArgs e)
		{
			timer1.Enabled = false;
			int[] msg;
			bool success = false;
			if (adamCom.Modbus(m_iAddr).ReadInputRegs(1, 1, out msg))
			{
				// Copies the raw output register (offset 1) into the startup register. No scaling
				// is applied.
				if (adamCom.Modbus(m_iAddr).PresetSingleReg(modbusAddrSetStartup, msg[0]))
				{
					success = true;
				}
			}
			if (success)
			{
				System.Windows.Forms.MessageBox.Show("Set to Startup value done!", "Information");
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("Set Startup value failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
			}
			timer1.Enabled = true;
		}

		/// <summary>
		/// Same read-then-write sequence as the startup button, aimed at the safety register.
		/// </summary>
		private void btnSetAsSafety_Click(object sender, EventArgs e)
		{
			timer1.Enabled = false;
			int[] msg;
			bool success = false;
			if (adamCom.Modbus(m_iAddr).ReadInputRegs(1, 1, out msg))
			{
				// Copies the raw output register into the safety register.
				if (adamCom.Modbus(m_iAddr).PresetSingleReg(modbusAddrSetSafety, msg[0]))
				{
					success = true;
				}
			}
			if (success)
			{
				System.Windows.Forms.MessageBox.Show("Set to safety value done!", "Information");
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("Set Safety value failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
			}
			timer1.Enabled = true;
		}

		/// <summary>
		/// Reads the channel-0 type code into m_byRange and selects the matching combo item through
		/// GetRangeIndex, the reverse of the mapping the constructor used to fill the combo.
		/// </summary>
		private void RefreshChannelRange()
		{
			int ch = 0;
			int[] msg;
			if (adamCom.Modbus(m_iAddr).ReadInputRegs(modbusAddrTypeCode + ch, 1, out msg))
			{
				// The type code must fit in a byte, or Convert.ToByte throws.
				m_byRange = System.Convert.ToByte(msg[0]);
				cbxOutputRange.SelectedIndex = AnalogOutput.GetRangeIndex(m_Adam4000Type, m_byRange);
			}
			else
				m_statusBarMain.Items[2].Text += "ReadInputRegs() failed;";
		}

		/// <summary>
		/// Converts the combo index back to a type code and writes it. On success it re-reads the
		/// range from the device, so m_byRange holds what the module accepted, and then rescales
		/// the output display with it.
		/// </summary>
		private bool ApplyRange()
		{
			int ch;
			bool success;
			success = false;
			ch = 0;
			if (adamCom.Modbus(m_iAddr).PresetSingleReg(modbusAddrTypeCode + ch, System.Convert.ToByte(AnalogOutput.GetRangeCode(m_Adam4000Type, cbxOutputRange.SelectedIndex))))
			{
				success = true;
				// RefreshChannelRange must run before RefreshOutputValue, because the output
				// scaling and labels read m_byRange.
				RefreshChannelRange();
				RefreshOutputValue();
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("Change output range failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
			}
			return success;
		}

		// to accept only 0~9
		private void txt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Allows digits, '.', ',' and backspace (8), and suppresses every other key. It does
			// not limit how many separators are typed.
			if (e.KeyChar.CompareTo('0') >= 0)
			{
				if (e.KeyChar.CompareTo('9') <= 0)
				{
					e.Handled = false;
					// event will fire
					return;
				}
			}
			if (e.KeyChar.CompareTo('.') == 0 | e.KeyChar.CompareTo(',') == 0)
			{
				e.Handled = false;
				// event will fire
				return;
			}
			if (e.KeyChar == 8)
			{
				e.Handled = false;
				// event will fire
				return;
			}

			e.Handled = true;
			// event won't fire
		}

		/// <summary>
		/// Converts the watchdog box from seconds to tenths and writes it. An empty or unparsable
		/// box raises FormatException, which gives the invalid-value message and returns false
		/// without any bus request.
		/// </summary>
		private bool ApplyCommWdt()
		{
			bool success = false;
			int intOut;
			// Seconds become tenths and are clamped to the register's 0..65535 range. For example
			// "2.5" becomes 25 and "7000" is clamped to 65535. Convert.ToSingle parses with the
			// current culture.
			try
			{
				// Convert.ToInt32 rounds to the nearest integer and sends halves to the even one.
				// For example, "0.25" gives 2.5, which becomes 2.
				intOut = System.Convert.ToInt32(System.Convert.ToSingle(txtCommWDT.Text) * 10);
			}
			catch (System.FormatException)
			{
				System.Windows.Forms.MessageBox.Show("The value is invalid!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
				return false;
			}
			if (intOut > 65535)
			{
				intOut = 65535;
			}
			else if (intOut < 0)
			{
				intOut = 0;
			}
			if (adamCom.Modbus(m_iAddr).PresetSingleReg(modbusAddrCommWdt, intOut))
			{
				success = true;
				// Reading the register back makes the box show the device's value, so a clamped
				// entry such as 7000 appears as 6553.5.
				RefreshCommWDT();
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("Change Comm WDT failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
			}
			return success;
		}

		/// <summary>
		/// Writes the combo's SelectedIndex unchanged. With no selection that index is -1, and it
		/// is passed as is.
		/// </summary>
		private bool ApplySlewRate()
		{
			bool success = false;
			if (adamCom.Modbus(m_iAddr).PresetSingleReg(modbusAddrSlewRate, cbxSlewrate.SelectedIndex))
			{
				success = true;
				RefreshSlewRate();
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("Change Slew Rate failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
			}
			return success;
		}

		private void btnApplyChange_Click(System.Object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			// All three settings are written even if an earlier one fails. Each failure shows its
			// own message, and the success message appears only when all three succeed. The range
			// is applied first so RefreshOutputValue rescales with the new code.
			bool rangeOk = ApplyRange();
			bool commwdtOk = ApplyCommWdt();
			bool slewrateOk = ApplySlewRate();

			if ((rangeOk & commwdtOk & slewrateOk))
			{
				System.Windows.Forms.MessageBox.Show("Change configuration done!", "Information");
			}
			timer1.Enabled = true;
		}

		/// <summary>
		/// The text is converted to a track bar count first because the value written is
		/// trackBar1.Value, not the text. An invalid entry stops before any bus request.
		/// </summary>
		private void btnApplyOutput_Click(object sender, EventArgs e)
		{
			timer1.Enabled = false;
			if (!UpdateOutTraceBarFromTxtValue())
			{
				System.Windows.Forms.MessageBox.Show("The value is invalid!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
				timer1.Enabled = true;
				return;
			}
			// Writes the raw track bar count, 0..4095, to the output register at offset 1.
			if (adamCom.Modbus(m_iAddr).PresetSingleReg(1, trackBar1.Value))
			{
				// The read-back replaces the typed text with the device's scaled value in the
				// range format.
				RefreshCurrentValue();
				RefreshOutputValue();
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("Change current value failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
			}

			timer1.Enabled = true;
		}

		/// <summary>
		/// Parses txtOutputValue with ClassBasicFcn.ConvertUSSingle and clamps it to the current
		/// range's limits, so an out-of-range entry moves the bar to the nearest end. For example,
		/// 25 mA on 0 to 20 mA gives 4095, and 2 mA on 4 to 20 mA gives 0.
		/// </summary>
		private bool UpdateOutTraceBarFromTxtValue()
		{
			// Any parse or conversion error ends here, and the caller reports the value as
			// invalid.
			try
			{
				float txtValue = Advantech.IOUserCtl.ClassBasicFcn.ConvertUSSingle(txtOutputValue.Text);
				Adam4021_OutputRange range;
				range = (Adam4021_OutputRange)m_byRange;
				// The range is chosen the same way as the labels in RefreshOutputValue: the two
				// current ranges, then the voltage branch for every other code.
				if (range == Adam4021_OutputRange.RangeCurrent_0_20)
				{
					if (txtValue > 20)
						txtValue = 20;
					else if (txtValue < 0)
						txtValue = 0;
					// Maps 0..20 mA onto 0..Maximum. For example, 10 mA gives 10*4095/20 = 2047.5,
					// which becomes 2047.
					txtValue = txtValue * trackBar1.Maximum / 20;
				}
				else if (range == Adam4021_OutputRange.RangeCurrent_4_20)
				{
					if (txtValue > 20)
						txtValue = 20;
					else if (txtValue < 4)
						txtValue = 4;
					// Maps 4..20 mA onto 0..Maximum. For example, 12 mA gives (12-4)*4095/16 =
					// 2047.5, which becomes 2047.
					txtValue = (txtValue - 4) * trackBar1.Maximum / 16;
				}
				else
				{
					if (txtValue > 10)
						txtValue = 10;
					else if (txtValue < 0)
						txtValue = 0;
					// Maps 0..10 V onto 0..Maximum. For example, 5 V gives 2047.5, which becomes
					// 2047.
					txtValue = txtValue * trackBar1.Maximum / 10;
				}
				// The cast truncates. When the value differs, setting it raises ValueChanged,
				// which rewrites txtOutputValue with the scaled count and enables the timer.
				trackBar1.Value = (int)txtValue;
			}
			catch
			{
				// Returning false makes btnApplyOutput_Click show the invalid-value message and
				// skip the write.
				return false;
			}
			return true;
		}


	}
}
