/*
 * Shows the configuration and live readings of an ADAM-4080 counter/frequency module over Modbus,
 * and lets the user start, stop and clear a counter channel or toggle its digital output. The
 * constructor stores the shared serial link, status bar and module settings. Load then reads the
 * configuration registers and builds the Modbus list rows. After that, switching tabs or channels
 * does one immediate read and starts a timer that keeps polling whichever view is visible. Each
 * button handler stops the timer, writes one coil and then restarts polling. The status bar's
 * second item shows polling progress, and its third item collects read-failure text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using Advantech.Adam;

namespace Advantech.AdamForm
{
	public class FormAdam4080Mod : Form
	{
		AdamCom adamCom;
		/// <summary>
		/// Module type passed in by the caller; it sets the channel count and is passed to
		/// Counter.GetUnitName for the unit text of the counting value.
		/// </summary>
		Adam4000Type m_Adam4000Type;
		/// <summary>
		/// Starts as NONE and is set to COUNTER or FREQUANCY only by RefreshConfiguration; Load,
		/// RefreshLight and RefreshModbusValue branch on it, so the configuration must be read
		/// first.
		/// </summary>
		Adam4080_CounterMode m_counterType;

		int m_iAddr;
		int m_iChTotal;
		int m_iBaud, m_iInterval;
		/// <summary>
		/// Consecutive failed polls; reset to zero on any successful tick and when the data tab is
		/// entered, so only an unbroken run of failures suspends polling.
		/// </summary>
		int m_iFailCount;
		/// <summary>
		/// Successful polls since Load; shown in the status bar and used to pace the periodic
		/// garbage collection in timer1_Tick.
		/// </summary>
		int m_iScanCount;

    private System.Windows.Forms.TabControl tabControlChannel;
    private System.Windows.Forms.TabPage tabPageModule;
    private System.Windows.Forms.TextBox txtBaudrate;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.TextBox txtAddrHex;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox txtVersion;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label lblFreqGateParam;
    private System.Windows.Forms.Label label27;
    private System.Windows.Forms.TextBox txtProtocol;
    private System.Windows.Forms.TextBox txtGateParam;
    private System.Windows.Forms.TextBox txtInputMode;
    private System.Windows.Forms.TextBox txtCounterMode;
    private System.Windows.Forms.TextBox txtAddrDec;
    private System.Windows.Forms.TabPage tabPageDataArea;
    private System.Windows.Forms.TabControl tabControlModbus;
    private System.Windows.Forms.TabPage tabPageChannel;
    private System.Windows.Forms.TabPage tabPageModbus;
    private System.Windows.Forms.ListView listViewModbus;
    private System.Windows.Forms.ColumnHeader columnHeaderLocation;
    private System.Windows.Forms.ColumnHeader columnHeaderType;
    private System.Windows.Forms.ColumnHeader columnHeaderValDec;
    private System.Windows.Forms.ColumnHeader columnHeaderValHex;
    private System.Windows.Forms.ColumnHeader columnHeaderDescription;
    private System.Windows.Forms.Panel panelStatus;
    private System.Windows.Forms.Button btnClearCounter;
    private System.Windows.Forms.Button btnStart;
    private System.Windows.Forms.Button btnStop; 
		private System.Windows.Forms.ComboBox cbxChannel;
    private System.Windows.Forms.Panel panelLight;
    private System.Windows.Forms.Button btnAlarm;
    private Advantech.Graph.AdamLight adamLight3;
    private Advantech.Graph.AdamLight adamLight2;
    private Advantech.Graph.AdamLight adamLight1;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.TextBox txtCurrentValue;
    private System.Windows.Forms.Label label17;
    private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.TreeView m_ComTree;
		private System.Windows.Forms.StatusStrip m_statusBarMain;
		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components;


		/// <summary>
		/// The caller's status bar, tree and serial link are kept by reference and shared with the
		/// rest of the program. The status bar must have at least three items, because items 0 to 2
		/// are written here and in the handlers. The wait cursor set here is put back to default by
		/// Load.
		/// </summary>
		public FormAdam4080Mod(ref StatusStrip statusBarMain, ref TreeView tree, ref AdamCom adamCom, int i_iAddr, Adam4000Type i_Adam4000Type, int i_iBaud, int i_iInterval)
		{
			Cursor.Current = Cursors.WaitCursor;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_ComTree = tree;
			m_statusBarMain = statusBarMain;
			this.adamCom = adamCom;
			m_iAddr = i_iAddr;
			m_Adam4000Type = i_Adam4000Type;
			m_counterType = Adam4080_CounterMode.NONE;
			m_iBaud = i_iBaud;
			m_iInterval = i_iInterval;

			txtBaudrate.Text = i_iBaud.ToString() + " bps";
			txtProtocol.Text = Adam_Protocol.MODBUS.ToString();
			lblTitle.Text = "ADAM-4080 (MODBUS)";
			m_statusBarMain.Items[0].Text = "ADAM-4080:";

			//Get total counters
			m_iChTotal = Counter.GetChannelTotal(m_Adam4000Type);
			// Fills the channel combo with "0" up to the channel count minus one, so a selected
			// index equals the channel number used in register and coil offsets.
			for (int i=0; i < m_iChTotal; i++)
			{
				cbxChannel.Items.Add(i.ToString());
			}
		}//end FormAdam4080Mod()

		protected override void Dispose( bool disposing )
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdam4080Mod));
			this.tabControlChannel = new System.Windows.Forms.TabControl();
			this.tabPageModule = new System.Windows.Forms.TabPage();
			this.txtGateParam = new System.Windows.Forms.TextBox();
			this.txtInputMode = new System.Windows.Forms.TextBox();
			this.txtCounterMode = new System.Windows.Forms.TextBox();
			this.txtProtocol = new System.Windows.Forms.TextBox();
			this.label27 = new System.Windows.Forms.Label();
			this.txtAddrDec = new System.Windows.Forms.TextBox();
			this.lblFreqGateParam = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.txtBaudrate = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.txtAddrHex = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtVersion = new System.Windows.Forms.TextBox();
			this.label1= new System.Windows.Forms.Label();
			this.tabPageDataArea = new System.Windows.Forms.TabPage();
			this.tabControlModbus = new System.Windows.Forms.TabControl();
			this.tabPageChannel = new System.Windows.Forms.TabPage();
			this.label17 = new System.Windows.Forms.Label();
			this.panelStatus = new System.Windows.Forms.Panel();
			this.btnClearCounter = new System.Windows.Forms.Button();
			this.btnStart = new System.Windows.Forms.Button();
			this.btnStop = new System.Windows.Forms.Button();
			this.cbxChannel = new System.Windows.Forms.ComboBox();
			this.panelLight = new System.Windows.Forms.Panel();
			this.btnAlarm = new System.Windows.Forms.Button();
			this.adamLight3 = new Advantech.Graph.AdamLight();
			this.adamLight2 = new Advantech.Graph.AdamLight();
			this.adamLight1 = new Advantech.Graph.AdamLight();
			this.label14 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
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
			this.tabPageDataArea.SuspendLayout();
			this.tabControlModbus.SuspendLayout();
			this.tabPageChannel.SuspendLayout();
			this.panelStatus.SuspendLayout();
			this.panelLight.SuspendLayout();
			this.tabPageModbus.SuspendLayout();
			this.SuspendLayout();

			//tabControlChannel
			this.tabControlChannel.Controls.Add(this.tabPageModule);
			this.tabControlChannel.Controls.Add(this.tabPageDataArea);
			this.tabControlChannel.Location = new System.Drawing.Point(8, 32);
			this.tabControlChannel.Name = "tabControlChannel";
			this.tabControlChannel.SelectedIndex = 0;
			this.tabControlChannel.Size = new System.Drawing.Size(552, 384);
			this.tabControlChannel.TabIndex = 0;
			this.tabControlChannel.SelectedIndexChanged += new System.EventHandler(this.tabControlChannel_SelectedIndexChanged);

			//tabPageModule
			this.tabPageModule.Controls.Add(this.txtGateParam);
			this.tabPageModule.Controls.Add(this.txtInputMode);
			this.tabPageModule.Controls.Add(this.txtCounterMode);
			this.tabPageModule.Controls.Add(this.txtProtocol);
			this.tabPageModule.Controls.Add(label27);
			this.tabPageModule.Controls.Add(this.txtAddrDec);
			this.tabPageModule.Controls.Add(this.lblFreqGateParam);
			this.tabPageModule.Controls.Add(this.label4);
			this.tabPageModule.Controls.Add(this.txtBaudrate);
			this.tabPageModule.Controls.Add(this.label8);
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

			//txtGateParam
			this.txtGateParam.Location = new System.Drawing.Point(160, 208);
			this.txtGateParam.Name = "txtGateParam";
			this.txtGateParam.ReadOnly = true;
			this.txtGateParam.Size = new System.Drawing.Size(168, 20);
			this.txtGateParam.TabIndex = 24;

			//txtInputMode
			this.txtInputMode.Location = new System.Drawing.Point(160, 176);
			this.txtInputMode.Name = "txtInputMode";
			this.txtInputMode.ReadOnly = true;
			this.txtInputMode.Size = new System.Drawing.Size(168, 20);
			this.txtInputMode.TabIndex = 23;

			//txtCounterMode
			this.txtCounterMode.Location = new System.Drawing.Point(160, 144);
			this.txtCounterMode.Name = "txtCounterMode";
			this.txtCounterMode.ReadOnly = true;
			this.txtCounterMode.Size = new System.Drawing.Size(168, 20);
			this.txtCounterMode.TabIndex = 22;

			//txtProtocol
			this.txtProtocol.Location = new System.Drawing.Point(160, 112);
			this.txtProtocol.Name = "txtProtocol";
			this.txtProtocol.ReadOnly = true;
			this.txtProtocol.Size = new System.Drawing.Size(168, 20);
			this.txtProtocol.TabIndex = 20;

			//label27
			this.label27.Location = new System.Drawing.Point(16, 112);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(112, 24);
			this.label27.TabIndex = 21;
			this.label27.Text = "Protocol:";

			//txtAddrDec
			this.txtAddrDec.Location = new System.Drawing.Point(246, 16);
			this.txtAddrDec.Name = "txtAddrDec";
			this.txtAddrDec.ReadOnly = true;
			this.txtAddrDec.Size = new System.Drawing.Size(40, 20);
			this.txtAddrDec.TabIndex = 19;

			//lblFreqGateParam
			this.lblFreqGateParam.Location = new System.Drawing.Point(16, 208);
			this.lblFreqGateParam.Name = "lblFreqGateParam";
			this.lblFreqGateParam.Size = new System.Drawing.Size(120, 24);
			this.lblFreqGateParam.TabIndex = 18;
			this.lblFreqGateParam.Text = "Gate param:";

			//label4
			this.label4.Location = new System.Drawing.Point(16, 176);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(120, 24);
			this.label4.TabIndex = 17;
			this.label4.Text = "Signal input mode:";

			//txtBaudrate
			this.txtBaudrate.Location = new System.Drawing.Point(160, 48);
			this.txtBaudrate.Name = "txtBaudrate";
			this.txtBaudrate.ReadOnly = true;
			this.txtBaudrate.Size = new System.Drawing.Size(168, 20);
			this.txtBaudrate.TabIndex = 16;

			//label8
			this.label8.Location = new System.Drawing.Point(16, 144);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(112, 24);
			this.label8.TabIndex = 4;
			this.label8.Text = "Counter mode:";

			//label6
			this.label6.Location = new System.Drawing.Point(208, 16);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(32, 24);
			this.label6.TabIndex = 6;
			this.label6.Text = "Hex";

			//txtAddrHex
			this.txtAddrHex.Location = new System.Drawing.Point(160, 16);
			this.txtAddrHex.Name = "txtAddrHex";
			this.txtAddrHex.ReadOnly = true;
			this.txtAddrHex.Size = new System.Drawing.Size(40, 20);
			this.txtAddrHex.TabIndex = 1;

			//label5
			this.label5.Location = new System.Drawing.Point(304, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(32, 24);
			this.label5.TabIndex = 8;
			this.label5.Text = "Dec";

			//label3
			this.label3.Location = new System.Drawing.Point(16, 48);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(112, 24);
			this.label3.TabIndex = 12;
			this.label3.Text = "Baudrate:";

			//label2
			this.label2.Location = new System.Drawing.Point(16, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(112, 24);
			this.label2.TabIndex = 13;
			this.label2.Text = "Address:";

			//txtVersion
			this.txtVersion.Location = new System.Drawing.Point(160, 80);
			this.txtVersion.Name = "txtVersion";
			this.txtVersion.ReadOnly = true;
			this.txtVersion.Size = new System.Drawing.Size(168, 20);
			this.txtVersion.TabIndex = 5;

			//label1
			this.label1.Location = new System.Drawing.Point(16, 80);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(112, 24);
			this.label1.TabIndex = 15;
			this.label1.Text = "Firmware version:";

			//tabPageDataArea
			this.tabPageDataArea.Controls.Add(this.tabControlModbus);
			this.tabPageDataArea.Location = new System.Drawing.Point(4, 23);
			this.tabPageDataArea.Name = "tabPageDataArea";
			this.tabPageDataArea.Size = new System.Drawing.Size(544, 357);
			this.tabPageDataArea.TabIndex = 2;
			this.tabPageDataArea.Text = "Data area";
			this.tabPageDataArea.Visible = false;

			//tabControlModbus
			this.tabControlModbus.Controls.Add(this.tabPageChannel);
			this.tabControlModbus.Controls.Add(this.tabPageModbus);
			this.tabControlModbus.Location = new System.Drawing.Point(8, 8);
			this.tabControlModbus.Name = "tabControlModbus";
			this.tabControlModbus.SelectedIndex = 0;
			this.tabControlModbus.Size = new System.Drawing.Size(528, 344);
			this.tabControlModbus.TabIndex = 22;

			//tabPageChannel
			this.tabPageChannel.Controls.Add(this.label17);
			this.tabPageChannel.Controls.Add(this.panelStatus);
			this.tabPageChannel.Controls.Add(this.cbxChannel);
			this.tabPageChannel.Controls.Add(this.panelLight);
			this.tabPageChannel.Controls.Add(this.label16);
			this.tabPageChannel.Controls.Add(this.txtCurrentValue);
			this.tabPageChannel.Location = new System.Drawing.Point(4, 23);
			this.tabPageChannel.Name = "tabPageChannel";
			this.tabPageChannel.Size = new System.Drawing.Size(520, 317);
			this.tabPageChannel.TabIndex = 0;
			this.tabPageChannel.Text = "Channel setting";

			//label17
			this.label17.Location = new System.Drawing.Point(18, 12);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(104, 24);
			this.label17.TabIndex = 6;
			this.label17.Text = "Channel index:";

			//panelStatus
			this.panelStatus.BackColor = System.Drawing.Color.SkyBlue;
			this.panelStatus.Controls.Add(this.btnClearCounter);
			this.panelStatus.Controls.Add(this.btnStart);
			this.panelStatus.Controls.Add(this.btnStop);
			this.panelStatus.Location = new System.Drawing.Point(378, 12);
			this.panelStatus.Name = "panelStatus";
			this.panelStatus.Size = new System.Drawing.Size(128, 168);
			this.panelStatus.TabIndex = 0;
			this.panelStatus.Visible = false;

			//btnClearCounter
			this.btnClearCounter.BackColor = System.Drawing.SystemColors.Control;
			this.btnClearCounter.Location = new System.Drawing.Point(8, 112);
			this.btnClearCounter.Name = "btnClearCounter";
			this.btnClearCounter.Size = new System.Drawing.Size(112, 32);
			this.btnClearCounter.TabIndex = 25;
			this.btnClearCounter.Text = "Clear to startup";
			this.btnClearCounter.UseVisualStyleBackColor = false;
			this.btnClearCounter.Click += new System.EventHandler(this.btnClearCounter_Click);

			//btnStart
			this.btnStart.BackColor = System.Drawing.SystemColors.Control;
			this.btnStart.Location = new System.Drawing.Point(8, 16);
			this.btnStart.Name = "btnStart";
			this.btnStart.Size = new System.Drawing.Size(112, 32);
			this.btnStart.TabIndex = 23;
			this.btnStart.Text = "Start counting";
			this.btnStart.UseVisualStyleBackColor = false;
			this.btnStart.Click += new System.EventHandler(this.btnStart_Click);

			//btnStop
			this.btnStop.BackColor = System.Drawing.SystemColors.Control;
			this.btnStop.Location = new System.Drawing.Point(8, 64);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(112, 32);
			this.btnStop.TabIndex = 24;
			this.btnStop.Text = "Stop counting";
			this.btnStop.UseVisualStyleBackColor = false;
			this.btnStop.Click += new System.EventHandler(this.btnStop_Click);

			//cbxChannel
			this.cbxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxChannel.Location = new System.Drawing.Point(130, 12);
			this.cbxChannel.Name = "cbxChannel";
			this.cbxChannel.Size = new System.Drawing.Size(112, 22);
			this.cbxChannel.TabIndex = 21;
			this.cbxChannel.SelectedIndexChanged += new System.EventHandler(this.cbxChannel_SelectedIndexChanged);
			this.cbxChannel.Click += new System.EventHandler(this.cbxChannel_SelectedIndexChanged);

			//panelLight
			this.panelLight.Controls.Add(this.btnAlarm);
			this.panelLight.Controls.Add(this.adamLight3);
			this.panelLight.Controls.Add(this.adamLight2);
			this.panelLight.Controls.Add(this.adamLight1);
			this.panelLight.Controls.Add(this.label14);
			this.panelLight.Controls.Add(this.label15);
			this.panelLight.Location = new System.Drawing.Point(10, 68);
			this.panelLight.Name = "panelLight";
			this.panelLight.Size = new System.Drawing.Size(160, 104);
			this.panelLight.TabIndex = 2;
			this.panelLight.Visible = false;

			//btnAlarm
			this.btnAlarm.Location = new System.Drawing.Point(0, 72);
			this.btnAlarm.Name = "btnAlarm";
			this.btnAlarm.Size = new System.Drawing.Size(104, 24);
			this.btnAlarm.TabIndex = 22;
			this.btnAlarm.Text = "Alarm";
			this.btnAlarm.Click += new System.EventHandler(this.btnAlarm_Click);

			//adamLight3
			this.adamLight3.BackColor = System.Drawing.SystemColors.Control;
			this.adamLight3.LightOffColor = Color.LightGray;
			this.adamLight3.LightOnColor = Color.Yellow;
			this.adamLight3.Location = new System.Drawing.Point(120, 72);
			this.adamLight3.Name = "adamLight3";
			this.adamLight3.Registration = "";
			this.adamLight3.Size = new System.Drawing.Size(24, 24);
			this.adamLight3.Style = Advantech.Graph.LightStyle.Round;
			this.adamLight3.TabIndex = 1;
			this.adamLight3.Value = false;

			//adamLight2
			this.adamLight2.BackColor = System.Drawing.SystemColors.Control;
			this.adamLight2.LightOffColor = Color.LightGray;
			this.adamLight2.LightOnColor = Color.Yellow;
			this.adamLight2.Location = new System.Drawing.Point(120, 40);
			this.adamLight2.Name = "adamLight2";
			this.adamLight2.Registration = "";
			this.adamLight2.Size = new System.Drawing.Size(24, 24);
			this.adamLight2.Style = Advantech.Graph.LightStyle.Round;
			this.adamLight2.TabIndex = 2;
			this.adamLight2.Value = false;

			//adamLight1
			this.adamLight1.BackColor = System.Drawing.SystemColors.Control;
			this.adamLight1.LightOffColor = Color.LightGray;
			this.adamLight1.LightOnColor = Color.Yellow;
			this.adamLight1.Location = new System.Drawing.Point(120, 8);
			this.adamLight1.Name = "adamLight1";
			this.adamLight1.Registration = "";
			this.adamLight1.Size = new System.Drawing.Size(24, 24);
			this.adamLight1.Style = Advantech.Graph.LightStyle.Round;
			this.adamLight1.TabIndex = 3;
			this.adamLight1.Value = false;

			//label14
			this.label14.Location = new System.Drawing.Point(8, 40);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(96, 24);
			this.label14.TabIndex = 4;
			this.label14.Text = "Overflow:";

			//label15
			this.label15.Location = new System.Drawing.Point(8, 8);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(96, 24);
			this.label15.TabIndex = 5;
			this.label15.Text = "Counting:";

			//label16
			this.label16.Location = new System.Drawing.Point(18, 44);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(96, 24);
			this.label16.TabIndex = 4;
			this.label16.Text = "Current value:";

			//txtCurrentValue
			this.txtCurrentValue.Location = new System.Drawing.Point(130, 44);
			this.txtCurrentValue.Name = "txtCurrentValue";
			this.txtCurrentValue.ReadOnly = true;
			this.txtCurrentValue.Size = new System.Drawing.Size(160, 20);
			this.txtCurrentValue.TabIndex = 3;
			this.txtCurrentValue.TabStop = false;

			//tabPageModbus
			this.tabPageModbus.Controls.Add(this.listViewModbus);
			this.tabPageModbus.Location = new System.Drawing.Point(4, 22);
			this.tabPageModbus.Name = "tabPageModbus";
			this.tabPageModbus.Size = new System.Drawing.Size(520, 318);
			this.tabPageModbus.TabIndex = 1;
			this.tabPageModbus.Text = "Modbus";
			this.tabPageModbus.Visible = false;

			//listViewModbus
			this.listViewModbus.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeaderLocation,
			this.columnHeaderType,
			this.columnHeaderValDec,
			this.columnHeaderValHex,
			this.columnHeaderDescription});
			this.listViewModbus.Location = new System.Drawing.Point(8, 8);
			this.listViewModbus.Name = "listViewModbus";
			this.listViewModbus.Size = new System.Drawing.Size(504, 296);
			this.listViewModbus.TabIndex = 0;
			this.listViewModbus.UseCompatibleStateImageBehavior = false;
			this.listViewModbus.View = System.Windows.Forms.View.Details;

			//columnHeaderLocation
			this.columnHeaderLocation.Text = "Location";
			this.columnHeaderLocation.Width = 80;

			//columnHeaderType
			this.columnHeaderType.Text = "Type";

			//columnHeaderValDec
			this.columnHeaderValDec.Text = "Value[Dec]";
			this.columnHeaderValDec.Width = 90;

			//columnHeaderValHex
			this.columnHeaderValHex.Text = "Value[Hex]";
			this.columnHeaderValHex.Width = 90;

			//columnHeaderDescription
			this.columnHeaderDescription.Text = "Description";
			this.columnHeaderDescription.Width = 180;

			//lblTitle
			this.lblTitle.Location = new System.Drawing.Point(8, 8);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(184, 24);
			this.lblTitle.TabIndex = 3;
			this.lblTitle.Text = "ADAM-40XX";

			//timer1
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);

			//FormAdam4080Mod
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(576, 430);
			this.Controls.Add(this.tabControlChannel);
			this.Controls.Add(this.lblTitle);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormAdam4080Mod";
			this.Text = "FormAdam4080Mod";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.FormAdam4080Mod_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAdam4080Mod_Closing);
			this.tabControlChannel.ResumeLayout(false);
			this.tabPageModule.ResumeLayout(false);
			this.tabPageModule.PerformLayout();
			this.tabPageDataArea.ResumeLayout(false);
			this.tabControlModbus.ResumeLayout(false);
			this.tabPageChannel.ResumeLayout(false);
			this.tabPageChannel.PerformLayout();
			this.panelStatus.ResumeLayout(false);
			this.panelLight.ResumeLayout(false);
			this.tabPageModbus.ResumeLayout(false);
			this.ResumeLayout(false);

		}//end InitializeComponent()

		#region User Define

		/// <summary>
		/// The timer interval is set here but the timer is not started; polling begins only when
		/// the data tab is selected. The list rows added below must match, one for one and in
		/// order, the rows that RefreshModbusValue writes by running index.
		/// </summary>
		private void FormAdam4080Mod_Load(object sender, System.EventArgs e)
		{
			m_iFailCount = 0;
			m_iScanCount = 0;
			timer1.Interval = m_iInterval;

			if (RefreshConfiguration())
			{
				//Add modbus items
				for (int i=0; i<2; i++)	//DO
				{
					// Two coil rows, 00017 and 00018, one per DO, each shown as a zero-padded
					// five-digit address.
					int j = 17 + i;
					ListViewItem lvi = listViewModbus.Items.Add(new ListViewItem(j.ToString("00000")));
					lvi.SubItems.Add("Bit");			//type
					lvi.SubItems.Add("*****");			//dec-value
					lvi.SubItems.Add("****");			//hex-value
					lvi.SubItems.Add("----");			//decription
				}

				if (m_counterType == Adam4080_CounterMode.COUNTER)
				{
                    // Counter mode only: four coil rows at 33, 35, 37, 39, which are the
                    // start/stop and overflow coils of channels 0 and 1 (offsets 0 and 2 within
                    // each four-coil block). In counter mode the list has 10 rows; in frequency
                    // mode it has 6.
                    for (int i = 0; i < 4; i++)	//Counter enable, Overflow
					{
						int j = 33 + i*2;
						ListViewItem lvi = listViewModbus.Items.Add(new ListViewItem(j.ToString("00000")));
						lvi.SubItems.Add("Bit");		//type
						lvi.SubItems.Add("*****");		//dec-value
						lvi.SubItems.Add("****");		//hex-value
						lvi.SubItems.Add("----");		//decription
					}
				}

				{
                    for (int i = 0; i < 4; i++)	//Counting value
					{
                        // Holding registers 40001 to 40004: a high and low word for each of the
                        // two channels.
                        int j = 40001 + i;
						ListViewItem lvi = listViewModbus.Items.Add(new ListViewItem(j.ToString()));
						lvi.SubItems.Add("Word");		//type
						lvi.SubItems.Add("*****");		//dec-value
						lvi.SubItems.Add("****");		//hex-value
						lvi.SubItems.Add("----");		//decription
					}
				}
				Cursor.Current = Cursors.Default;
			}
			else 
			{
				Cursor.Current = Cursors.Default;
				MessageBox.Show("Failed to get configuration!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
			}
		}//end FormAdam4080Mod_Load()

		private void FormAdam4080Mod_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			timer1.Enabled = false;
		}//end FormAdam4080Mod_Closing

		/// <summary>
		/// Reads two holding registers from 213 as bytes (at least four are indexed) and five from
		/// 201 as ints. Element 0 is the counter mode, 1 the input mode, 2 the gate mode, 3 the
		/// gate time and 4 the channel-0 alarm wiring, the same register RefreshAlarmButton(0)
		/// reads. If either read fails, no control is touched and the failure is appended to status
		/// item 2.
		/// </summary>
		private bool RefreshConfiguration()
		{
			bool blnRet = true;
			byte[] btValAry;
			int[] iValAry;

			if (adamCom.Modbus(m_iAddr).ReadHoldingRegs(213, 2, out btValAry) &&
				adamCom.Modbus(m_iAddr).ReadHoldingRegs(201, 5, out iValAry)
				)
			{
				txtAddrHex.Text = m_iAddr.ToString("X02");
				txtAddrDec.Text = m_iAddr.ToString();

				// Version is byte 0 in hex, a dot and byte 1 as two hex digits; for example bytes
				// 0x01 and 0x02 give "1.02". A second pair is appended only when byte 2 is
				// nonzero.
				txtVersion.Text = btValAry[0].ToString("X") + "." + btValAry[1].ToString("X02");
				if (btValAry[2] != 0)
				{
					txtVersion.Text += btValAry[2].ToString("X") + "." + btValAry[3].ToString("X02");
				}
                if (iValAry[1] == 0x00)
				{
					txtInputMode.Text = "Non-isolation(TTL)";
				}
				else
				{
					txtInputMode.Text = "Photo-isolation";
				}

				// Any mode value other than COUNTER is treated as frequency mode. In that case the
				// light and start/stop panels are hidden, because counting and overflow coils are
				// only read in counter mode.
				if (iValAry[0] == (byte)(Adam4080_CounterMode.COUNTER))
				{
					m_counterType = Adam4080_CounterMode.COUNTER;
					txtCounterMode.Text = "Counter";
					lblFreqGateParam.Text = "Gate mode";
					if (iValAry[2] == 0)
					{
						txtGateParam.Text = "Low";
					}
					else if (iValAry[2] == 1)
					{
						txtGateParam.Text = "High";
					}
					else if (iValAry[2] == 2)
					{
						txtGateParam.Text = "Disable";
					}
					else
					{
						txtGateParam.Text = "Unknown";
					}
					panelLight.Visible = true;
					panelStatus.Visible = true;
					// A value of 1 means the DO is driven by the alarm, so it cannot be toggled by
					// hand; otherwise the button becomes a manual "DO" toggle.
					if (iValAry[4] == 1)	//int count wiring to alarm
					{
						btnAlarm.Enabled = false;
						btnAlarm.Text = "Alarm";
					}
					else
					{
						btnAlarm.Enabled = true;
						btnAlarm.Text = "DO";
					}
				}
				else
				{
					m_counterType = Adam4080_CounterMode.FREQUANCY;
					txtCounterMode.Text = "Frequency";
					lblFreqGateParam.Text = "Gate time";
					if (iValAry[3] == 0)
					{
						txtGateParam.Text = "0.1 second";
					}
					else
					{
						txtGateParam.Text = "1.0 second";
					}
					panelLight.Visible = false;
					panelStatus.Visible = false;
				}
			}
			else
			{
				m_statusBarMain.Items[2].Text += "ReadHoldingRegs() failed;";
				blnRet = false;
			}

			return blnRet;
		}//end RefreshConfiguration()

		/// <summary>
		/// Reads register 205+channel, one alarm-wiring flag per channel. On failure the button is
		/// disabled and blanked, so a stale state is never offered.
		/// </summary>
		private bool RefreshAlarmButton(int i_iChannel)
		{
			bool blnRet = true;
			int[] iValAry;

			if (adamCom.Modbus(m_iAddr).ReadHoldingRegs(205 + i_iChannel, 1, out iValAry))
			{
				if (iValAry[0] == 1)	//int count wiring to alarm
				{
					btnAlarm.Enabled = false;
					btnAlarm.Text = "Alarm";
				}
				else
				{
					btnAlarm.Enabled = true;
					btnAlarm.Text = "DO";
				}
			}
			else
			{
				btnAlarm.Enabled = false;
				btnAlarm.Text = "";
				m_statusBarMain.Items[2].Text += "ReadHoldingRegs() failed;";
				blnRet = false;
			}
			return blnRet;
		}//end RefreshAlarmButton(int i_iChannel)

		/// <summary>
		/// The 32-bit count sits in two registers starting at 1 + channel*2, high word first. The
		/// four bytes are reversed for BitConverter, which reads in host byte order (little-endian
		/// on typical PCs). For example, bytes 00 01 02 03 give 0x00010203 = 66051.
		/// </summary>
		private bool RefreshCurrentValue(int i_iChannel)
		{
			bool blnRet = true;
			byte[] btValAry;
			byte[] byteAry=new byte[4];

            if (adamCom.Modbus(m_iAddr).ReadHoldingRegs(1 + i_iChannel * 2, 2, out btValAry))
			{
				byteAry[0] = btValAry[3];
				byteAry[1] = btValAry[2];
				byteAry[2] = btValAry[1];
				byteAry[3] = btValAry[0];
				uint u4Val = BitConverter.ToUInt32(byteAry, 0);
				txtCurrentValue.Text = u4Val.ToString() + " " + Counter.GetUnitName(m_Adam4000Type, (byte)m_counterType);
			}
			else
			{
				m_statusBarMain.Items[2].Text += "ReadHoldingRegs() failed;";
				blnRet = false;
			}
			return blnRet;
		}//end RefreshCurrentValue(int i_iChannel)

		/// <summary>
		/// In frequency mode this does nothing and returns true, so the combined result in
		/// timer1_Tick depends only on the value read. In counter mode, element 0 of the coil block
		/// at 33+channel*4 is counting and element 2 is overflow, and coil 17+channel is the DO
		/// state.
		/// </summary>
		private bool RefreshLight(int i_iChannel)
		{
			bool blnRet = true;
			if (m_counterType == Adam4080_CounterMode.COUNTER)
			{
				bool[] blnValAry;
                bool[] blnValAry2;
                if (adamCom.Modbus(m_iAddr).ReadCoilStatus(17 + i_iChannel, 1, out blnValAry2) &&
                    adamCom.Modbus(m_iAddr).ReadCoilStatus(33 + i_iChannel * 4, 4, out blnValAry))
                {
                    adamLight1.Value = blnValAry[0];
                    adamLight2.Value = blnValAry[2];
                    adamLight3.Value = blnValAry2[0];
				}
				else
				{
					m_statusBarMain.Items[2].Text += "ReadCoilStatus() failed;";
					blnRet = false;
				}
			}
			return blnRet;
		}//end RefreshLight(int i_iChannel)

		/// <summary>
		/// Refreshes the Modbus tab in one pass. It returns false without touching the list if the
		/// list is still empty or if any of the three reads fails. Index j walks the rows in the
		/// same order Load created them.
		/// </summary>
		private bool RefreshModbusValue()
		{
			bool blnRet = true;
			int j;
			bool[] blnValAry, blnValAry2;
			int[] iValAry;
			int iHighVal, iLowVal, iTemp;

			//ALARM
            if (listViewModbus.Items.Count > 0 &&
                adamCom.Modbus(m_iAddr).ReadCoilStatus(17, 2, out blnValAry) &&
                adamCom.Modbus(m_iAddr).ReadCoilStatus(33, 8, out blnValAry2) &&
                adamCom.Modbus(m_iAddr).ReadHoldingRegs(1, 4, out iValAry))
			{
				j = 0;
				int i;
				for (i = 0; i < 2; i++)
				{
					if (blnValAry[i]) iTemp = 0x1;
					else iTemp = 0x0;
					listViewModbus.Items[j].SubItems[2].Text = iTemp.ToString();
					listViewModbus.Items[j].SubItems[3].Text = iTemp.ToString("X04");
					listViewModbus.Items[j].SubItems[4].Text = "DO-" + i.ToString();
					j++;
				}

				if (m_counterType == Adam4080_CounterMode.COUNTER)
				{
					//Counter start and stop、Overflow
					for (i = 0; i < 2; i++)
					{
                        // Within the eight coils from 33, the channel's block starts at i*4:
                        // offset 0 is start/stop and offset 2 is overflow.
                        if (blnValAry2[i * 4])
                            iTemp = 0x1;
                        else
                            iTemp = 0x0;
						listViewModbus.Items[j].SubItems[2].Text = iTemp.ToString();
						listViewModbus.Items[j].SubItems[3].Text = iTemp.ToString("X04");
                        listViewModbus.Items[j].SubItems[4].Text = "Counter-" + i.ToString() + " start/stop";
						j++;

                        if (blnValAry2[i * 4 + 2])
                            iTemp = 0x1;
                        else
                            iTemp = 0x0;
						listViewModbus.Items[j].SubItems[2].Text = iTemp.ToString();
						listViewModbus.Items[j].SubItems[3].Text = iTemp.ToString("X04");
						listViewModbus.Items[j].SubItems[4].Text = "Counter-" + i.ToString() + " overflow";
						j++;
					}
				}

				//Counting value
                for (i = 0; i < 2; i++)
				{
                    // Registers come in high/low pairs per channel, so channel i uses elements i*2
                    // and i*2+1, matching RefreshCurrentValue.
                    iHighVal = iValAry[i * 2];
                    iLowVal = iValAry[i * 2 + 1];
					listViewModbus.Items[j].SubItems[2].Text = iHighVal.ToString();
					listViewModbus.Items[j].SubItems[3].Text = iHighVal.ToString("X04");
					listViewModbus.Items[j].SubItems[4].Text = "Ch-" + i.ToString() + " high word";
					j++;

					listViewModbus.Items[j].SubItems[2].Text = iLowVal.ToString();
					listViewModbus.Items[j].SubItems[3].Text = iLowVal.ToString("X04");
					listViewModbus.Items[j].SubItems[4].Text = "Ch-" + i.ToString() + " low word";
					j++;
				}
			}
			else
			{
				blnRet = false;
			}

			return blnRet;
		}//end RefreshModbusValue()

		/// <summary>
		/// Stops polling and clears the status items before any reads, so a refresh is not mixed
		/// with a tick. Forcing a channel selection raises cbxChannel_SelectedIndexChanged, which
		/// re-enables the timer; the timer is enabled again here anyway. Returning to tab 0 leaves
		/// the timer off.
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
			}
			else
			{
				if (cbxChannel.SelectedIndex < 0)
				{
					cbxChannel.SelectedIndex = 0;
				}
				int iCh = cbxChannel.SelectedIndex;
				RefreshCurrentValue(iCh);
				RefreshLight(iCh);
				m_iFailCount = 0;
				timer1.Enabled = true;
			}
		}//end tabControlChannel_SelectedIndexChanged()

		/// <summary>
		/// Also wired to the combo's Click event. The timer is paused so that these reads do not
		/// overlap with a tick on the shared link.
		/// </summary>
		private void cbxChannel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			int iCh = cbxChannel.SelectedIndex;
			RefreshAlarmButton(iCh);
			RefreshCurrentValue(iCh);
			RefreshLight(iCh);
			timer1.Enabled = true;
		}//end cbxChannel_SelectedIndexChanged()

		/// <summary>
		/// Ticks only poll while the data tab is shown. The channel sub-tab short-circuits, so
		/// lights are not read if the value read fails.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			if (tabControlChannel.SelectedIndex == 1)
			{
				m_statusBarMain.Items[1].ForeColor = Color.Black;
				m_statusBarMain.Items[1].Text = "Polling (Interval=" + timer1.Interval.ToString() + "ms): ";
				bool blnRet;
				if (tabControlModbus.SelectedIndex == 0)
				{
					int iCh = cbxChannel.SelectedIndex;
					blnRet = RefreshCurrentValue(iCh) && RefreshLight(iCh);
				}
				else
				{
					blnRet = RefreshModbusValue();
				}

				if (blnRet)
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
				// The sixth consecutive failure (count 6) stops the timer; polling resumes only
				// when a tab or channel change re-enables it.
				if (m_iFailCount > 5) 
				{
					timer1.Enabled = false;
					m_statusBarMain.Items[1].BackColor = Color.Red;
					m_statusBarMain.Items[1].ForeColor = Color.White;
					m_statusBarMain.Items[1].Text += " polling suspended!!";
					MessageBox.Show("Failed more than 5 times! Please check the physical connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
				}
				// This is also true while the scan count is still 0, so before the first success
				// every failing tick forces a collection.
				if (m_iScanCount % 50 == 0)
				{
					GC.Collect();
				}
			}
		}//end timer1_Tick()

		private void btnStart_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			int iCh = cbxChannel.SelectedIndex;
			// Coil 33+channel*4 is the channel's start/stop coil, the same coil RefreshLight shows
			// as counting. The 500 ms pause gives the module time before polling resumes; it
			// blocks the UI thread.
			if (adamCom.Modbus(m_iAddr).ForceSingleCoil(33 + iCh * 4, true))
			{
				Thread.Sleep(500);
			}
			else
			{
				MessageBox.Show("ForceSingleCoil failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
			}
			timer1.Enabled = true;
		}//end btnStart_Click()

		private void btnStop_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			int iCh = cbxChannel.SelectedIndex;
            if (adamCom.Modbus(m_iAddr).ForceSingleCoil(33 + iCh * 4, false))
			{
				Thread.Sleep(500);
			}
			else
			{
				MessageBox.Show("ForceSingleCoil failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
			}
			timer1.Enabled = true;
		}//end btnStop_Click()

		private void btnClearCounter_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			int iCh = cbxChannel.SelectedIndex;
            // Clearing uses coil 34+channel*4, one past the start/stop coil in the same four-coil
            // block.
            if (adamCom.Modbus(m_iAddr).ForceSingleCoil(34 + iCh * 4, true))
			{
				Thread.Sleep(500);
			}
			else
			{
				MessageBox.Show("ForceSingleCoil failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
			}
			timer1.Enabled = true;
		}//end btnClearCounter_Click()

		/// <summary>
		/// Reads the current DO coil 17+channel, inverts it and writes it back. The light is
		/// updated only after the write succeeds, so it does not show a state that was never set.
		/// </summary>
		private void btnAlarm_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			int iCh = cbxChannel.SelectedIndex;
			bool[] blnValAry;
            if (adamCom.Modbus(m_iAddr).ReadCoilStatus(17 + iCh, 1, out blnValAry))
			{
				if (blnValAry[0])
				{
                    blnValAry[0] = false;
				}
				else
				{
                    blnValAry[0] = true;
				}
                if (adamCom.Modbus(m_iAddr).ForceSingleCoil(17 + iCh, blnValAry[0]))
				{
					adamLight3.Value = blnValAry[0];
				}
				else
				{
					MessageBox.Show("ForceSingleCoil failed!", "Information");
				}
			}
			else
			{
				MessageBox.Show("ReadCoilStatus failed!", "Information");
			}
			timer1.Enabled = true;
		}//end btnAlarm_Click()

		#endregion
	}//end class
}//end namespace
