/*
 * Drives one ADAM-4022T module at a fixed bus address through a shared AdamCom, on four tabs:
 * module settings, analog and digital inputs, analog and digital outputs, and a PID loop. The
 * constructor fills the combo lists from library tables. Load reads the module settings and
 * per-channel ranges into caches (m_byAiRange, m_byAoRange, m_bChEnabled) that later formatting,
 * saving and wave scan use instead of fresh reads. A single timer polls whichever tab is shown,
 * and most handlers stop it before they talk to the device and restart it afterwards, so polls and
 * writes do not interleave. The PID tab works on a device buffer refreshed per loop and on
 * in-memory display bands indexed by m_loopBase. Save and Load move the module settings and cached
 * ranges to and from an XML dataset named after the module type.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Advantech.Adam;
using Advantech.IOUserCtl;
namespace Advantech.AdamForm
{
	/// <summary>
	/// The tree, status strip and AdamCom come from the caller and are only referenced here, so
	/// Dispose leaves them alone; everything else the form reads from the device is cached in the
	/// fields below.
	/// </summary>
	public class FormAdam4022T : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabControlChannel;
		private System.Windows.Forms.TabPage tabPageModule;
        /// <summary>
        /// Enabled only at address 0, and its Visible flag decides whether the temperature unit is
        /// read, written or used to rebuild the input range list.
        /// </summary>
        private System.Windows.Forms.ComboBox cbxTemperature;
        private System.Windows.Forms.Label labelTemperature;
		private System.Windows.Forms.ComboBox cbxProtocol;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button btnApplyModule;
		/// <summary>
		/// The designer allows 0 to 255, but ApplyModule rejects 0, so the usable range for a new
		/// address is 1 to 255.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numAddrDec;
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// Read-only view of the address in two hex digits, prefixed with a star when the module is
		/// in initial mode.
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
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnApplyRange;
		private System.Windows.Forms.ComboBox cbxAIChannel;
		private System.Windows.Forms.ComboBox cbxInputRange;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPageChannel;
		private System.Windows.Forms.Panel panelDO;
        /// <summary>
        /// Both DI buttons are disabled in the designer and only label the lights beside them.
        /// </summary>
        private System.Windows.Forms.Button btnCh1;
        private System.Windows.Forms.Button btnCh0;
		private System.Windows.Forms.Button btnApplyCh;
		private System.Windows.Forms.CheckBox chkboxCh3;
		private System.Windows.Forms.TextBox txtAIValue3;
		private System.Windows.Forms.CheckBox chkboxCh2;
		private System.Windows.Forms.TextBox txtAIValue2;
		private System.Windows.Forms.CheckBox chkboxCh1;
		private System.Windows.Forms.TextBox txtAIValue1;
		private System.Windows.Forms.CheckBox chkboxCh0;
		private System.Windows.Forms.TextBox txtAIValue0;
		private System.Windows.Forms.Panel panelCalibration;
		private System.Windows.Forms.Button btnSpanCalib;
		private System.Windows.Forms.Button btnZeroCalib;
		private System.Windows.Forms.TabPage tabPageOutput;
		private System.Windows.Forms.TabControl tabControlOutput;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.Panel panel6;
        /// <summary>
        /// Each click toggles one digital output, using the lit state of the light next to it as
        /// the current level.
        /// </summary>
        private System.Windows.Forms.Button btnDOCh1;
        private System.Windows.Forms.Button btnDOCh0;
		private System.Windows.Forms.Panel panelOutput;
		private System.Windows.Forms.Button btnApplyOutput;
		private System.Windows.Forms.TextBox txtOutputValue;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label lblHigh;
		private System.Windows.Forms.Label lblLow;
		/// <summary>
		/// Slider from 0 to 4095 that previews an output value across the selected channel's range;
		/// it never writes to the device on its own.
		/// </summary>
		private System.Windows.Forms.TrackBar trackBar1;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Button btnTrimZero;
		private System.Windows.Forms.Button btnTrimSpan;
		private System.Windows.Forms.Button btnApplyAOConfig;
		private System.Windows.Forms.ComboBox cbxOutputRange;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox cbxAOChannel;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox txtCurrentValue;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TabPage tabPagePID;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label24;
        /// <summary>
        /// Trend graph fed with three percentages per PID poll; it is cleared when the loop
        /// changes.
        /// </summary>
        private Advantech.Graph.AdamTrend adamTrend1;
        private System.Windows.Forms.TextBox txtGraphLow;
        private System.Windows.Forms.TextBox txtGraphHigh;
        private System.Windows.Forms.Button btnTuning;
        private System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.TextBox txtMVAlarm;
        private System.Windows.Forms.TextBox txtPVAlarm;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lblSVHigh;
        private System.Windows.Forms.Label lblSVLow;
        private System.Windows.Forms.TextBox txtMV;
        private System.Windows.Forms.ProgressBar progressBarMV;
        private System.Windows.Forms.TextBox txtPV;
        private System.Windows.Forms.ProgressBar progressBarPV;
        /// <summary>
        /// Slider from 0 to 20 that places the setpoint inside the loop's display band; a move
        /// writes a new setpoint to the device.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBarSV;
        private System.Windows.Forms.TextBox txtSV;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cbxControl;
        private System.Windows.Forms.ComboBox cbxLoop;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lblTitle;
        /// <summary>
        /// Drives polling of the shown page; its interval is set from m_iInterval in Load and
        /// restored after the wave scan dialog.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components;
        private TreeView m_ComTree;
        /// <summary>
        /// Item 0 holds the module title, item 1 the polling status and colour, and item 2 collects
        /// failure text that is only cleared on a page switch.
        /// </summary>
        private StatusStrip m_statusBarMain;
		private AdamCom adamCom;
        /// <summary>
        /// Key for every library lookup of channel totals, ranges, units and formats, and part of
        /// the saved file's default name and dataset name.
        /// </summary>
        private Adam4000Type m_Adam4000Type;
        /// <summary>
        /// Stays null until GetModuleConfig succeeds. ApplyModule edits it in place before sending
        /// it, and RefreshAIValue reads its temperature unit to label temperature readings.
        /// </summary>
        private Adam4000Config m_adamConfig;
        /// <summary>
        /// Range code per analog input channel, indexed by channel number and sized by m_iAiTotal.
        /// It feeds value formatting, calibration labels, wave scan limits and the saved file.
        /// </summary>
        private byte[] m_byAiRange;
        /// <summary>
        /// Range code per analog output channel; the slider mapping, the value format and the trim
        /// button labels all depend on it.
        /// </summary>
        private byte[] m_byAoRange;
        /// <summary>
        /// Bus address used for every device call. 0 means initial mode, and the value follows the
        /// module when ApplyModule changes its address.
        /// </summary>
        private int m_iAddr;
        private int m_iAiTotal;
        private int m_iAoTotal;
        private int m_iDiTotal;
        private int m_iDoTotal;
        private int m_iInterval;
        /// <summary>
        /// Consecutive failed polls; more than 5 stops the timer, and any success or page switch
        /// sets it back to 0.
        /// </summary>
        private int m_iFailCount;
        /// <summary>
        /// Successful polls since Load; it is never reset afterwards and only drives the status
        /// text and the collect every 50 polls.
        /// </summary>
        private int m_iScanCount;
        /// <summary>
        /// Three trend samples reused on each PID poll, holding SV, PV and MV percentages in that
        /// order.
        /// </summary>
        private float[] m_dVals;
        private FormWait wait;
        /// <summary>
        /// Non-null only while the wave scan dialog is open, which is the signal RefreshAIValues
        /// uses to push samples to it.
        /// </summary>
        private FormWaveScan frmWaveScan;
        private Graph.AdamLight adamLightDI1;
        private Graph.AdamLight adamLightDI0;
        private Graph.AdamLight adamLightDO1;
        private Graph.AdamLight adamLightDO0;
		private Graph.AdamLight adamLightMV;
		private Graph.AdamLight adamLightPV;
        /// <summary>
        /// Enabled flag per analog input channel, kept in step with the check boxes by
        /// RefreshChannelEnable and shared by reference with the wave scan dialog.
        /// </summary>
        private bool[] m_bChEnabled;
        /// <summary>
        /// Selected PID loop; cast to int it indexes the two-entry band arrays below.
        /// </summary>
        public PID_Loop m_loopBase;
        /// <summary>
        /// Display band high per loop (index 0 for Loop_0, 1 for Loop_1). The tuning dialog
        /// receives it by reference, and the first PID visit replaces it with a new array.
        /// </summary>
        public float[] m_pv1LblHigh = new float[2];
        public float[] m_pv1LblLow = new float[2];
        /// <summary>
        /// Second band pair per loop; here it is only checked for equal high and low, which marks
        /// the loop's settings as invalid.
        /// </summary>
        public float[] m_pv2LblHigh = new float[2];
        public float[] m_pv2LblLow = new float[2];
        private Button btnWaveScan;
		private GroupBox gbxConfig;
		private Button btnSave;
		private Button btnLoad;
        /// <summary>
        /// False while RefreshPIDStatic positions the SV slider, so the change that positioning
        /// raises is not treated as a user move.
        /// </summary>
        private bool m_bCanChangeSV;
        /// <summary>
        /// Last accepted SV slider position; the slider handler compares against it and rolls back
        /// to it when a move is rejected.
        /// </summary>
        public int trackSVValue;

		/// <summary>
		/// Only fills the lists and sizes the caches; no device call is made until Load.
		/// </summary>
		public FormAdam4022T(ref StatusStrip statusBarMain, ref TreeView tree, ref AdamCom adamCom, int i_iAddr, Adam4000Type i_Adam4000Type, int i_iInterval)
		{
			// The wait cursor stays up until the end of Load, covering the first device reads.
			Cursor.Current = Cursors.WaitCursor;

			// Controls must exist before the loops below add their items.
			InitializeComponent();
            m_ComTree = tree;
            m_statusBarMain = statusBarMain;
            this.adamCom = adamCom;
			m_iAddr = i_iAddr;
            m_Adam4000Type = i_Adam4000Type;
            m_adamConfig = null;
            m_iInterval = i_iInterval;

            //------ Initial controls ------
			int i;
			int iTotal;
        	// The baud list is built index to code to name, so a combo index equals the library
        	// baud index that GetBaudrateIndex returns and GetBaudrateCode accepts.
        	iTotal = Configuration.GetBaudrateTotal();
			for (i = 0; i < iTotal; i++)
			{
                cbxBaud.Items.Add(Configuration.GetBaudrateName(Configuration.GetBaudrateCode(i)));
			}
            // RefreshConfiguration sets the protocol index from the config value and ApplyModule
            // casts the index back to Adam_Protocol, so the add order must stay in step with that
            // cast.
            cbxProtocol.Items.Add(Adam_Protocol.Adam_4000.ToString());
            cbxProtocol.Items.Add(Adam_Protocol.Modbus_RTU.ToString());
            cbxProtocol.Items.Add(Adam_Protocol.Modbus_ASCII.ToString());

            lblTitle.Text = "ADAM-4022T";
            m_statusBarMain.Items[0].Text = "ADAM-4022T:";
            // Index 0 of this list selects the library range names in RefreshConfiguration; any
            // other index selects the fixed Fahrenheit list.
            cbxTemperature.Items.Add(Adam_Temperature.Centigade.ToString());
            cbxTemperature.Items.Add(Adam_Temperature.Fahrenheit.ToString());
            
            // Channel totals come from the module type and size both the combo lists and the
            // caches below.
            m_iAiTotal = AnalogInput.GetChannelTotal(m_Adam4000Type);
            m_iAoTotal = AnalogOutput.GetChannelTotal(m_Adam4000Type);
            m_iDiTotal = DigitalInput.GetChannelTotal(m_Adam4000Type);
            m_iDoTotal = DigitalOutput.GetChannelTotal(m_Adam4000Type);

        	// Entries are "0" to total minus 1, so the selected index is also the channel number
        	// passed to the device.
        	for (i = 0; i < m_iAiTotal; i++)
			{
                cbxAIChannel.Items.Add(i.ToString());
			}

        	for (i = 0; i < m_iAoTotal; i++)
			{
                cbxAOChannel.Items.Add(i.ToString());
			}

            // A range combo index is the library range index; GetRangeCode turns it back into the
            // device code when a range is applied.
            iTotal = AnalogInput.GetRangeTotal(m_Adam4000Type);
			for (i = 0; i < iTotal; i++)
			{
                cbxInputRange.Items.Add(AnalogInput.GetRangeName(m_Adam4000Type, 
                    AnalogInput.GetRangeCode(m_Adam4000Type, i)));
			}

            iTotal = AnalogOutput.GetRangeTotal(m_Adam4000Type);
			for (i = 0; i < iTotal; i++)
			{
                cbxOutputRange.Items.Add(AnalogOutput.GetRangeName(m_Adam4000Type,
                    AnalogOutput.GetRangeCode(m_Adam4000Type, i)));
			}

            // The input and enable caches take m_iAiTotal entries, while RefreshAIValues and
            // RefreshChannelEnable write entries 0 to 3 directly, so the module type has to report
            // at least 4 input channels.
            m_bChEnabled = new bool[m_iAiTotal];
            m_byAiRange = new byte[m_iAiTotal];
            m_byAoRange = new byte[m_iAoTotal];
            // One slot per trend pen: SV, PV and MV.
            m_dVals = new float[3];
		}

        /// <summary>
        /// Switches the input calibration panel and the output trim panel together; both start
        /// disabled in the designer and Load sets them from the calibration key.
        /// </summary>
        public void EnableCalibration(bool bEnable)
        {
            this.panelCalibration.Enabled = bEnable;
            this.panel5.Enabled = bEnable;
        }

		/// <summary>
		/// Only the designer container is disposed; the AdamCom, tree and status strip passed to
		/// the constructor stay with the caller.
		/// </summary>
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdam4022T));
            this.tabControlChannel = new System.Windows.Forms.TabControl();
            this.tabPageModule = new System.Windows.Forms.TabPage();
            this.gbxConfig = new System.Windows.Forms.GroupBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.cbxTemperature = new System.Windows.Forms.ComboBox();
            this.labelTemperature = new System.Windows.Forms.Label();
            this.cbxProtocol = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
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
            this.tabPageInput = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnApplyRange = new System.Windows.Forms.Button();
            this.cbxAIChannel = new System.Windows.Forms.ComboBox();
            this.cbxInputRange = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageChannel = new System.Windows.Forms.TabPage();
            this.btnWaveScan = new System.Windows.Forms.Button();
            this.panelDO = new System.Windows.Forms.Panel();
            this.adamLightDI1 = new Advantech.Graph.AdamLight();
            this.adamLightDI0 = new Advantech.Graph.AdamLight();
            this.btnCh1 = new System.Windows.Forms.Button();
            this.btnCh0 = new System.Windows.Forms.Button();
            this.btnApplyCh = new System.Windows.Forms.Button();
            this.chkboxCh3 = new System.Windows.Forms.CheckBox();
            this.txtAIValue3 = new System.Windows.Forms.TextBox();
            this.chkboxCh2 = new System.Windows.Forms.CheckBox();
            this.txtAIValue2 = new System.Windows.Forms.TextBox();
            this.chkboxCh1 = new System.Windows.Forms.CheckBox();
            this.txtAIValue1 = new System.Windows.Forms.TextBox();
            this.chkboxCh0 = new System.Windows.Forms.CheckBox();
            this.txtAIValue0 = new System.Windows.Forms.TextBox();
            this.panelCalibration = new System.Windows.Forms.Panel();
            this.btnSpanCalib = new System.Windows.Forms.Button();
            this.btnZeroCalib = new System.Windows.Forms.Button();
            this.tabPageOutput = new System.Windows.Forms.TabPage();
            this.tabControlOutput = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel6 = new System.Windows.Forms.Panel();
            this.adamLightDO1 = new Advantech.Graph.AdamLight();
            this.adamLightDO0 = new Advantech.Graph.AdamLight();
            this.btnDOCh1 = new System.Windows.Forms.Button();
            this.btnDOCh0 = new System.Windows.Forms.Button();
            this.panelOutput = new System.Windows.Forms.Panel();
            this.btnApplyOutput = new System.Windows.Forms.Button();
            this.txtOutputValue = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.lblHigh = new System.Windows.Forms.Label();
            this.lblLow = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnTrimZero = new System.Windows.Forms.Button();
            this.btnTrimSpan = new System.Windows.Forms.Button();
            this.btnApplyAOConfig = new System.Windows.Forms.Button();
            this.cbxOutputRange = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cbxAOChannel = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtCurrentValue = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tabPagePID = new System.Windows.Forms.TabPage();
            this.panel10 = new System.Windows.Forms.Panel();
            this.label22 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label23 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label24 = new System.Windows.Forms.Label();
            this.adamTrend1 = new Advantech.Graph.AdamTrend();
            this.txtGraphLow = new System.Windows.Forms.TextBox();
            this.txtGraphHigh = new System.Windows.Forms.TextBox();
            this.btnTuning = new System.Windows.Forms.Button();
            this.btnSetting = new System.Windows.Forms.Button();
            this.panel7 = new System.Windows.Forms.Panel();
            this.adamLightMV = new Advantech.Graph.AdamLight();
            this.adamLightPV = new Advantech.Graph.AdamLight();
            this.txtMVAlarm = new System.Windows.Forms.TextBox();
            this.txtPVAlarm = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.lblSVHigh = new System.Windows.Forms.Label();
            this.lblSVLow = new System.Windows.Forms.Label();
            this.txtMV = new System.Windows.Forms.TextBox();
            this.progressBarMV = new System.Windows.Forms.ProgressBar();
            this.txtPV = new System.Windows.Forms.TextBox();
            this.progressBarPV = new System.Windows.Forms.ProgressBar();
            this.trackBarSV = new System.Windows.Forms.TrackBar();
            this.txtSV = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.cbxControl = new System.Windows.Forms.ComboBox();
            this.cbxLoop = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabControlChannel.SuspendLayout();
            this.tabPageModule.SuspendLayout();
            this.gbxConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAddrDec)).BeginInit();
            this.tabPageInput.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageChannel.SuspendLayout();
            this.panelDO.SuspendLayout();
            this.panelCalibration.SuspendLayout();
            this.tabPageOutput.SuspendLayout();
            this.tabControlOutput.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panelOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.panel5.SuspendLayout();
            this.tabPagePID.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarSV)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlChannel
            // 
            this.tabControlChannel.Controls.Add(this.tabPageModule);
            this.tabControlChannel.Controls.Add(this.tabPageInput);
            this.tabControlChannel.Controls.Add(this.tabPageOutput);
            this.tabControlChannel.Controls.Add(this.tabPagePID);
            this.tabControlChannel.Location = new System.Drawing.Point(8, 32);
            this.tabControlChannel.Name = "tabControlChannel";
            this.tabControlChannel.SelectedIndex = 0;
            this.tabControlChannel.Size = new System.Drawing.Size(552, 392);
            this.tabControlChannel.TabIndex = 0;
            this.tabControlChannel.SelectedIndexChanged += new System.EventHandler(this.tabControlChannel_SelectedIndexChanged);
            // 
            // tabPageModule
            // 
            this.tabPageModule.Controls.Add(this.gbxConfig);
            this.tabPageModule.Controls.Add(this.cbxTemperature);
            this.tabPageModule.Controls.Add(this.labelTemperature);
            this.tabPageModule.Controls.Add(this.cbxProtocol);
            this.tabPageModule.Controls.Add(this.label7);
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
            this.tabPageModule.Size = new System.Drawing.Size(544, 365);
            this.tabPageModule.TabIndex = 0;
            this.tabPageModule.Text = "Module setting";
            // 
            // gbxConfig
            // 
            this.gbxConfig.Controls.Add(this.btnSave);
            this.gbxConfig.Controls.Add(this.btnLoad);
            this.gbxConfig.Location = new System.Drawing.Point(386, 61);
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
            this.btnSave.TabIndex = 9;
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
            this.btnLoad.TabIndex = 10;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = false;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // cbxTemperature
            // 
            this.cbxTemperature.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTemperature.Enabled = false;
            this.cbxTemperature.Location = new System.Drawing.Point(136, 176);
            this.cbxTemperature.Name = "cbxTemperature";
            this.cbxTemperature.Size = new System.Drawing.Size(168, 22);
            this.cbxTemperature.TabIndex = 7;
            // 
            // labelTemperature
            // 
            this.labelTemperature.Location = new System.Drawing.Point(16, 176);
            this.labelTemperature.Name = "labelTemperature";
            this.labelTemperature.Size = new System.Drawing.Size(112, 24);
            this.labelTemperature.TabIndex = 1;
            this.labelTemperature.Text = "Temperature unit:";
            // 
            // cbxProtocol
            // 
            this.cbxProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxProtocol.Enabled = false;
            this.cbxProtocol.Location = new System.Drawing.Point(136, 144);
            this.cbxProtocol.Name = "cbxProtocol";
            this.cbxProtocol.Size = new System.Drawing.Size(168, 22);
            this.cbxProtocol.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(16, 144);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(112, 24);
            this.label7.TabIndex = 3;
            this.label7.Text = "Protocol:";
            // 
            // btnApplyModule
            // 
            this.btnApplyModule.Location = new System.Drawing.Point(400, 16);
            this.btnApplyModule.Name = "btnApplyModule";
			this.btnApplyModule.Size = new System.Drawing.Size(118, 27);
			this.btnApplyModule.TabIndex = 8;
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
            this.label6.TabIndex = 6;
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
            this.label5.TabIndex = 8;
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
            this.label4.TabIndex = 10;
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
            this.label3.TabIndex = 12;
            this.label3.Text = "Baudrate:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 24);
            this.label2.TabIndex = 13;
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
            this.label1.TabIndex = 15;
            this.label1.Text = "Firmware version:";
            // 
            // tabPageInput
            // 
            this.tabPageInput.Controls.Add(this.panel1);
            this.tabPageInput.Controls.Add(this.tabControl1);
            this.tabPageInput.Controls.Add(this.panelCalibration);
            this.tabPageInput.Location = new System.Drawing.Point(4, 22);
            this.tabPageInput.Name = "tabPageInput";
            this.tabPageInput.Size = new System.Drawing.Size(544, 366);
            this.tabPageInput.TabIndex = 1;
            this.tabPageInput.Text = "Input";
            this.tabPageInput.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.panel1.Controls.Add(this.btnApplyRange);
            this.panel1.Controls.Add(this.cbxAIChannel);
            this.panel1.Controls.Add(this.cbxInputRange);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Location = new System.Drawing.Point(8, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(368, 128);
            this.panel1.TabIndex = 0;
            // 
            // btnApplyRange
            // 
            this.btnApplyRange.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyRange.Location = new System.Drawing.Point(272, 40);
            this.btnApplyRange.Name = "btnApplyRange";
            this.btnApplyRange.Size = new System.Drawing.Size(88, 32);
            this.btnApplyRange.TabIndex = 13;
            this.btnApplyRange.Text = "Apply";
            this.btnApplyRange.UseVisualStyleBackColor = false;
            this.btnApplyRange.Click += new System.EventHandler(this.btnApplyRange_Click);
            // 
            // cbxAIChannel
            // 
            this.cbxAIChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAIChannel.Location = new System.Drawing.Point(16, 48);
            this.cbxAIChannel.Name = "cbxAIChannel";
            this.cbxAIChannel.Size = new System.Drawing.Size(56, 22);
            this.cbxAIChannel.TabIndex = 11;
            this.cbxAIChannel.SelectedIndexChanged += new System.EventHandler(this.cbxAIChannel_SelectedIndexChanged);
            // 
            // cbxInputRange
            // 
            this.cbxInputRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxInputRange.Location = new System.Drawing.Point(80, 48);
            this.cbxInputRange.Name = "cbxInputRange";
            this.cbxInputRange.Size = new System.Drawing.Size(184, 22);
            this.cbxInputRange.TabIndex = 12;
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
            this.tabControl1.Size = new System.Drawing.Size(528, 176);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPageChannel
            // 
            this.tabPageChannel.Controls.Add(this.btnWaveScan);
            this.tabPageChannel.Controls.Add(this.panelDO);
            this.tabPageChannel.Controls.Add(this.btnApplyCh);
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
            this.tabPageChannel.Size = new System.Drawing.Size(520, 149);
            this.tabPageChannel.TabIndex = 0;
            this.tabPageChannel.Text = "Channel setting";
            // 
            // btnWaveScan
            // 
            this.btnWaveScan.Location = new System.Drawing.Point(96, 104);
            this.btnWaveScan.Name = "btnWaveScan";
            this.btnWaveScan.Size = new System.Drawing.Size(96, 32);
            this.btnWaveScan.TabIndex = 20;
            this.btnWaveScan.Text = "Trend Log";
            this.btnWaveScan.Click += new System.EventHandler(this.btnWaveScan_Click);
            // 
            // panelDO
            // 
            this.panelDO.BackColor = System.Drawing.Color.SkyBlue;
            this.panelDO.Controls.Add(this.adamLightDI1);
            this.panelDO.Controls.Add(this.adamLightDI0);
            this.panelDO.Controls.Add(this.btnCh1);
            this.panelDO.Controls.Add(this.btnCh0);
            this.panelDO.Location = new System.Drawing.Point(384, 8);
            this.panelDO.Name = "panelDO";
            this.panelDO.Size = new System.Drawing.Size(128, 128);
            this.panelDO.TabIndex = 0;
            // 
            // adamLightDI1
            // 
            this.adamLightDI1.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDI1.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDI1.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDI1.Location = new System.Drawing.Point(80, 56);
            this.adamLightDI1.Name = "adamLightDI1";
            this.adamLightDI1.Registration = "";
            this.adamLightDI1.Size = new System.Drawing.Size(24, 24);
            this.adamLightDI1.Style = Advantech.Graph.LightStyle.Round;
            this.adamLightDI1.TabIndex = 0;
            this.adamLightDI1.Value = false;
            // 
            // adamLightDI0
            // 
            this.adamLightDI0.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDI0.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDI0.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDI0.Location = new System.Drawing.Point(80, 16);
            this.adamLightDI0.Name = "adamLightDI0";
            this.adamLightDI0.Registration = "";
            this.adamLightDI0.Size = new System.Drawing.Size(24, 24);
            this.adamLightDI0.Style = Advantech.Graph.LightStyle.Round;
            this.adamLightDI0.TabIndex = 1;
            this.adamLightDI0.Value = false;
            // 
            // btnCh1
            // 
            this.btnCh1.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh1.Enabled = false;
            this.btnCh1.Location = new System.Drawing.Point(24, 56);
            this.btnCh1.Name = "btnCh1";
            this.btnCh1.Size = new System.Drawing.Size(48, 24);
            this.btnCh1.TabIndex = 23;
            this.btnCh1.Text = "DI 1";
            this.btnCh1.UseVisualStyleBackColor = false;
            // 
            // btnCh0
            // 
            this.btnCh0.BackColor = System.Drawing.SystemColors.Control;
            this.btnCh0.Enabled = false;
            this.btnCh0.Location = new System.Drawing.Point(24, 16);
            this.btnCh0.Name = "btnCh0";
            this.btnCh0.Size = new System.Drawing.Size(48, 24);
            this.btnCh0.TabIndex = 22;
            this.btnCh0.Text = "DI 0";
            this.btnCh0.UseVisualStyleBackColor = false;
            // 
            // btnApplyCh
            // 
            this.btnApplyCh.Location = new System.Drawing.Point(272, 104);
            this.btnApplyCh.Name = "btnApplyCh";
            this.btnApplyCh.Size = new System.Drawing.Size(104, 32);
            this.btnApplyCh.TabIndex = 21;
            this.btnApplyCh.Text = "Apply change";
            this.btnApplyCh.Click += new System.EventHandler(this.btnApplyCh_Click);
            // 
            // chkboxCh3
            // 
            this.chkboxCh3.Location = new System.Drawing.Point(200, 56);
            this.chkboxCh3.Name = "chkboxCh3";
            this.chkboxCh3.Size = new System.Drawing.Size(64, 24);
            this.chkboxCh3.TabIndex = 19;
            this.chkboxCh3.Text = "Ch-3";
            // 
            // txtAIValue3
            // 
            this.txtAIValue3.Location = new System.Drawing.Point(272, 56);
            this.txtAIValue3.Name = "txtAIValue3";
            this.txtAIValue3.ReadOnly = true;
            this.txtAIValue3.Size = new System.Drawing.Size(104, 20);
            this.txtAIValue3.TabIndex = 3;
            // 
            // chkboxCh2
            // 
            this.chkboxCh2.Location = new System.Drawing.Point(200, 24);
            this.chkboxCh2.Name = "chkboxCh2";
            this.chkboxCh2.Size = new System.Drawing.Size(64, 24);
            this.chkboxCh2.TabIndex = 18;
            this.chkboxCh2.Text = "Ch-2";
            // 
            // txtAIValue2
            // 
            this.txtAIValue2.Location = new System.Drawing.Point(272, 24);
            this.txtAIValue2.Name = "txtAIValue2";
            this.txtAIValue2.ReadOnly = true;
            this.txtAIValue2.Size = new System.Drawing.Size(104, 20);
            this.txtAIValue2.TabIndex = 5;
            // 
            // chkboxCh1
            // 
            this.chkboxCh1.Location = new System.Drawing.Point(16, 56);
            this.chkboxCh1.Name = "chkboxCh1";
            this.chkboxCh1.Size = new System.Drawing.Size(64, 24);
            this.chkboxCh1.TabIndex = 17;
            this.chkboxCh1.Text = "Ch-1";
            // 
            // txtAIValue1
            // 
            this.txtAIValue1.Location = new System.Drawing.Point(88, 56);
            this.txtAIValue1.Name = "txtAIValue1";
            this.txtAIValue1.ReadOnly = true;
            this.txtAIValue1.Size = new System.Drawing.Size(104, 20);
            this.txtAIValue1.TabIndex = 7;
            // 
            // chkboxCh0
            // 
            this.chkboxCh0.Location = new System.Drawing.Point(16, 24);
            this.chkboxCh0.Name = "chkboxCh0";
            this.chkboxCh0.Size = new System.Drawing.Size(64, 24);
            this.chkboxCh0.TabIndex = 16;
            this.chkboxCh0.Text = "Ch-0";
            // 
            // txtAIValue0
            // 
            this.txtAIValue0.Location = new System.Drawing.Point(88, 24);
            this.txtAIValue0.Name = "txtAIValue0";
            this.txtAIValue0.ReadOnly = true;
            this.txtAIValue0.Size = new System.Drawing.Size(104, 20);
            this.txtAIValue0.TabIndex = 9;
            // 
            // panelCalibration
            // 
            this.panelCalibration.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCalibration.Controls.Add(this.btnSpanCalib);
            this.panelCalibration.Controls.Add(this.btnZeroCalib);
            this.panelCalibration.Enabled = false;
            this.panelCalibration.Location = new System.Drawing.Point(384, 8);
            this.panelCalibration.Name = "panelCalibration";
            this.panelCalibration.Size = new System.Drawing.Size(152, 128);
            this.panelCalibration.TabIndex = 2;
            // 
            // btnSpanCalib
            // 
            this.btnSpanCalib.BackColor = System.Drawing.SystemColors.Control;
            this.btnSpanCalib.Location = new System.Drawing.Point(8, 48);
            this.btnSpanCalib.Name = "btnSpanCalib";
            this.btnSpanCalib.Size = new System.Drawing.Size(136, 32);
            this.btnSpanCalib.TabIndex = 15;
            this.btnSpanCalib.Text = "Span calibration";
            this.btnSpanCalib.UseVisualStyleBackColor = false;
            this.btnSpanCalib.Click += new System.EventHandler(this.btnSpanCalib_Click);
            // 
            // btnZeroCalib
            // 
            this.btnZeroCalib.BackColor = System.Drawing.SystemColors.Control;
            this.btnZeroCalib.Location = new System.Drawing.Point(8, 8);
            this.btnZeroCalib.Name = "btnZeroCalib";
            this.btnZeroCalib.Size = new System.Drawing.Size(136, 32);
            this.btnZeroCalib.TabIndex = 14;
            this.btnZeroCalib.Text = "Zero calibration";
            this.btnZeroCalib.UseVisualStyleBackColor = false;
            this.btnZeroCalib.Click += new System.EventHandler(this.btnZeroCalib_Click);
            // 
            // tabPageOutput
            // 
            this.tabPageOutput.Controls.Add(this.tabControlOutput);
            this.tabPageOutput.Location = new System.Drawing.Point(4, 22);
            this.tabPageOutput.Name = "tabPageOutput";
            this.tabPageOutput.Size = new System.Drawing.Size(544, 366);
            this.tabPageOutput.TabIndex = 2;
            this.tabPageOutput.Text = "Output";
            this.tabPageOutput.Visible = false;
            // 
            // tabControlOutput
            // 
            this.tabControlOutput.Controls.Add(this.tabPage1);
            this.tabControlOutput.Location = new System.Drawing.Point(8, 8);
            this.tabControlOutput.Name = "tabControlOutput";
            this.tabControlOutput.SelectedIndex = 0;
            this.tabControlOutput.Size = new System.Drawing.Size(528, 336);
            this.tabControlOutput.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel6);
            this.tabPage1.Controls.Add(this.panelOutput);
            this.tabPage1.Controls.Add(this.panel5);
            this.tabPage1.Controls.Add(this.btnApplyAOConfig);
            this.tabPage1.Controls.Add(this.cbxOutputRange);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.cbxAOChannel);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.txtCurrentValue);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(520, 309);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Channel setting";
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.SkyBlue;
            this.panel6.Controls.Add(this.adamLightDO1);
            this.panel6.Controls.Add(this.adamLightDO0);
            this.panel6.Controls.Add(this.btnDOCh1);
            this.panel6.Controls.Add(this.btnDOCh0);
            this.panel6.Location = new System.Drawing.Point(376, 8);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(136, 128);
            this.panel6.TabIndex = 0;
            // 
            // adamLightDO1
            // 
            this.adamLightDO1.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDO1.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDO1.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDO1.Location = new System.Drawing.Point(88, 56);
            this.adamLightDO1.Name = "adamLightDO1";
            this.adamLightDO1.Registration = "";
            this.adamLightDO1.Size = new System.Drawing.Size(24, 24);
            this.adamLightDO1.Style = Advantech.Graph.LightStyle.Round;
            this.adamLightDO1.TabIndex = 0;
            this.adamLightDO1.Value = false;
            // 
            // adamLightDO0
            // 
            this.adamLightDO0.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDO0.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDO0.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDO0.Location = new System.Drawing.Point(88, 16);
            this.adamLightDO0.Name = "adamLightDO0";
            this.adamLightDO0.Registration = "";
            this.adamLightDO0.Size = new System.Drawing.Size(24, 24);
            this.adamLightDO0.Style = Advantech.Graph.LightStyle.Round;
            this.adamLightDO0.TabIndex = 1;
            this.adamLightDO0.Value = false;
            // 
            // btnDOCh1
            // 
            this.btnDOCh1.BackColor = System.Drawing.SystemColors.Control;
            this.btnDOCh1.Location = new System.Drawing.Point(32, 56);
            this.btnDOCh1.Name = "btnDOCh1";
            this.btnDOCh1.Size = new System.Drawing.Size(48, 24);
            this.btnDOCh1.TabIndex = 28;
            this.btnDOCh1.Text = "DO 1";
            this.btnDOCh1.UseVisualStyleBackColor = false;
            this.btnDOCh1.Click += new System.EventHandler(this.btnDOCh1_Click);
            // 
            // btnDOCh0
            // 
            this.btnDOCh0.BackColor = System.Drawing.SystemColors.Control;
            this.btnDOCh0.Location = new System.Drawing.Point(32, 16);
            this.btnDOCh0.Name = "btnDOCh0";
            this.btnDOCh0.Size = new System.Drawing.Size(48, 24);
            this.btnDOCh0.TabIndex = 27;
            this.btnDOCh0.Text = "DO 0";
            this.btnDOCh0.UseVisualStyleBackColor = false;
            this.btnDOCh0.Click += new System.EventHandler(this.btnDOCh0_Click);
            // 
            // panelOutput
            // 
            this.panelOutput.BackColor = System.Drawing.Color.SkyBlue;
            this.panelOutput.Controls.Add(this.btnApplyOutput);
            this.panelOutput.Controls.Add(this.txtOutputValue);
            this.panelOutput.Controls.Add(this.label8);
            this.panelOutput.Controls.Add(this.lblHigh);
            this.panelOutput.Controls.Add(this.lblLow);
            this.panelOutput.Controls.Add(this.trackBar1);
            this.panelOutput.Location = new System.Drawing.Point(8, 144);
            this.panelOutput.Name = "panelOutput";
            this.panelOutput.Size = new System.Drawing.Size(360, 152);
            this.panelOutput.TabIndex = 1;
            // 
            // btnApplyOutput
            // 
            this.btnApplyOutput.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyOutput.Location = new System.Drawing.Point(240, 80);
            this.btnApplyOutput.Name = "btnApplyOutput";
            this.btnApplyOutput.Size = new System.Drawing.Size(112, 32);
            this.btnApplyOutput.TabIndex = 32;
            this.btnApplyOutput.Text = "Apply output";
            this.btnApplyOutput.UseVisualStyleBackColor = false;
            this.btnApplyOutput.Click += new System.EventHandler(this.btnApplyOutput_Click);
            // 
            // txtOutputValue
            // 
            this.txtOutputValue.Location = new System.Drawing.Point(120, 88);
            this.txtOutputValue.Name = "txtOutputValue";
            this.txtOutputValue.ReadOnly = true;
            this.txtOutputValue.Size = new System.Drawing.Size(112, 20);
            this.txtOutputValue.TabIndex = 1;
            this.txtOutputValue.TabStop = false;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 88);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(104, 24);
            this.label8.TabIndex = 2;
            this.label8.Text = "Value to output:";
            // 
            // lblHigh
            // 
            this.lblHigh.Location = new System.Drawing.Point(296, 48);
            this.lblHigh.Name = "lblHigh";
            this.lblHigh.Size = new System.Drawing.Size(56, 24);
            this.lblHigh.TabIndex = 3;
            this.lblHigh.Text = "high";
            this.lblHigh.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblLow
            // 
            this.lblLow.Location = new System.Drawing.Point(8, 48);
            this.lblLow.Name = "lblLow";
            this.lblLow.Size = new System.Drawing.Size(56, 24);
            this.lblLow.TabIndex = 4;
            this.lblLow.Text = "low";
            this.lblLow.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // trackBar1
            // 
            this.trackBar1.LargeChange = 16;
            this.trackBar1.Location = new System.Drawing.Point(24, 16);
            this.trackBar1.Maximum = 4095;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(312, 45);
            this.trackBar1.TabIndex = 31;
            this.trackBar1.TickFrequency = 256;
            this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.SkyBlue;
            this.panel5.Controls.Add(this.btnTrimZero);
            this.panel5.Controls.Add(this.btnTrimSpan);
            this.panel5.Enabled = false;
            this.panel5.Location = new System.Drawing.Point(376, 144);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(136, 152);
            this.panel5.TabIndex = 2;
            // 
            // btnTrimZero
            // 
            this.btnTrimZero.BackColor = System.Drawing.SystemColors.Control;
            this.btnTrimZero.Location = new System.Drawing.Point(8, 8);
            this.btnTrimZero.Name = "btnTrimZero";
            this.btnTrimZero.Size = new System.Drawing.Size(120, 32);
            this.btnTrimZero.TabIndex = 29;
            this.btnTrimZero.Text = "Trim for 4 mA";
            this.btnTrimZero.UseVisualStyleBackColor = false;
            this.btnTrimZero.Click += new System.EventHandler(this.btnTrimZero_Click);
            // 
            // btnTrimSpan
            // 
            this.btnTrimSpan.BackColor = System.Drawing.SystemColors.Control;
            this.btnTrimSpan.Location = new System.Drawing.Point(8, 48);
            this.btnTrimSpan.Name = "btnTrimSpan";
            this.btnTrimSpan.Size = new System.Drawing.Size(120, 32);
            this.btnTrimSpan.TabIndex = 30;
            this.btnTrimSpan.Text = "Trim for 20 mA";
            this.btnTrimSpan.UseVisualStyleBackColor = false;
            this.btnTrimSpan.Click += new System.EventHandler(this.btnTrimSpan_Click);
            // 
            // btnApplyAOConfig
            // 
            this.btnApplyAOConfig.Location = new System.Drawing.Point(256, 48);
            this.btnApplyAOConfig.Name = "btnApplyAOConfig";
            this.btnApplyAOConfig.Size = new System.Drawing.Size(112, 24);
            this.btnApplyAOConfig.TabIndex = 26;
            this.btnApplyAOConfig.Text = "Apply";
            this.btnApplyAOConfig.Click += new System.EventHandler(this.btnApplyAOConfig_Click);
            // 
            // cbxOutputRange
            // 
            this.cbxOutputRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOutputRange.Location = new System.Drawing.Point(128, 48);
            this.cbxOutputRange.Name = "cbxOutputRange";
            this.cbxOutputRange.Size = new System.Drawing.Size(112, 22);
            this.cbxOutputRange.TabIndex = 25;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(16, 48);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(104, 24);
            this.label9.TabIndex = 5;
            this.label9.Text = "Output range:";
            // 
            // cbxAOChannel
            // 
            this.cbxAOChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAOChannel.Location = new System.Drawing.Point(128, 16);
            this.cbxAOChannel.Name = "cbxAOChannel";
            this.cbxAOChannel.Size = new System.Drawing.Size(112, 22);
            this.cbxAOChannel.TabIndex = 24;
            this.cbxAOChannel.SelectedIndexChanged += new System.EventHandler(this.cbxAOChannel_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(16, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(104, 24);
            this.label10.TabIndex = 7;
            this.label10.Text = "Channel index:";
            // 
            // txtCurrentValue
            // 
            this.txtCurrentValue.Location = new System.Drawing.Point(128, 80);
            this.txtCurrentValue.Name = "txtCurrentValue";
            this.txtCurrentValue.ReadOnly = true;
            this.txtCurrentValue.Size = new System.Drawing.Size(112, 20);
            this.txtCurrentValue.TabIndex = 8;
            this.txtCurrentValue.TabStop = false;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(16, 80);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(96, 24);
            this.label14.TabIndex = 9;
            this.label14.Text = "Current value:";
            // 
            // tabPagePID
            // 
            this.tabPagePID.Controls.Add(this.panel10);
            this.tabPagePID.Controls.Add(this.label22);
            this.tabPagePID.Controls.Add(this.panel9);
            this.tabPagePID.Controls.Add(this.label23);
            this.tabPagePID.Controls.Add(this.panel8);
            this.tabPagePID.Controls.Add(this.label24);
            this.tabPagePID.Controls.Add(this.adamTrend1);
            this.tabPagePID.Controls.Add(this.txtGraphLow);
            this.tabPagePID.Controls.Add(this.txtGraphHigh);
            this.tabPagePID.Controls.Add(this.btnTuning);
            this.tabPagePID.Controls.Add(this.btnSetting);
            this.tabPagePID.Controls.Add(this.panel7);
            this.tabPagePID.Controls.Add(this.panel4);
            this.tabPagePID.Controls.Add(this.cbxControl);
            this.tabPagePID.Controls.Add(this.cbxLoop);
            this.tabPagePID.Controls.Add(this.label13);
            this.tabPagePID.Controls.Add(this.label15);
            this.tabPagePID.Location = new System.Drawing.Point(4, 22);
            this.tabPagePID.Name = "tabPagePID";
            this.tabPagePID.Size = new System.Drawing.Size(544, 366);
            this.tabPagePID.TabIndex = 3;
            this.tabPagePID.Text = "PID";
            this.tabPagePID.Visible = false;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.Red;
            this.panel10.Location = new System.Drawing.Point(456, 344);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(48, 16);
            this.panel10.TabIndex = 0;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(416, 344);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(32, 16);
            this.label22.TabIndex = 1;
            this.label22.Text = "MV";
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.Yellow;
            this.panel9.Location = new System.Drawing.Point(304, 344);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(48, 16);
            this.panel9.TabIndex = 2;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(264, 344);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(32, 16);
            this.label23.TabIndex = 3;
            this.label23.Text = "PV";
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.Blue;
            this.panel8.Location = new System.Drawing.Point(152, 344);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(48, 16);
            this.panel8.TabIndex = 4;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(112, 344);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(32, 16);
            this.label24.TabIndex = 5;
            this.label24.Text = "SV";
            // 
            // adamTrend1
            // 
            this.adamTrend1.DrawType = Advantech.Graph.DrawType.Line;
            this.adamTrend1.GridBackColor = System.Drawing.Color.Black;
            this.adamTrend1.GridColor = System.Drawing.Color.DarkGreen;
            this.adamTrend1.HorLabOrientation = Advantech.Graph.enumHorLabOrientation.Up;
            this.adamTrend1.HorLabType = Advantech.Graph.enumHorLabType.None;
            this.adamTrend1.Location = new System.Drawing.Point(80, 176);
            this.adamTrend1.MaximumY = 100F;
            this.adamTrend1.MinimumY = 0F;
            this.adamTrend1.Name = "adamTrend1";
            this.adamTrend1.Pen0Color = System.Drawing.Color.Blue;
            this.adamTrend1.Pen1Color = System.Drawing.Color.Yellow;
            this.adamTrend1.Pen2Color = System.Drawing.Color.Red;
            this.adamTrend1.Pen3Color = System.Drawing.Color.Green;
            this.adamTrend1.Pen4Color = System.Drawing.Color.Blue;
            this.adamTrend1.Pen5Color = System.Drawing.Color.Plum;
            this.adamTrend1.Pen6Color = System.Drawing.Color.Gray;
            this.adamTrend1.Pen7Color = System.Drawing.Color.White;
            this.adamTrend1.Registration = "REGISTRATION-KEY-PLACEHOLDER";
            this.adamTrend1.Size = new System.Drawing.Size(456, 160);
            this.adamTrend1.TabIndex = 6;
            this.adamTrend1.Text = "adamTrend1";
            this.adamTrend1.VerLabOrientation = Advantech.Graph.enumVerLabOrientation.Right;
            this.adamTrend1.VerLabUnit = "";
            // 
            // txtGraphLow
            // 
            this.txtGraphLow.Location = new System.Drawing.Point(8, 312);
            this.txtGraphLow.Name = "txtGraphLow";
            this.txtGraphLow.Size = new System.Drawing.Size(64, 20);
            this.txtGraphLow.TabIndex = 36;
            this.txtGraphLow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGraphLow_KeyPress);
            this.txtGraphLow.Leave += new System.EventHandler(this.txtStatic_LostFocus);
            // 
            // txtGraphHigh
            // 
            this.txtGraphHigh.Location = new System.Drawing.Point(8, 176);
            this.txtGraphHigh.Name = "txtGraphHigh";
            this.txtGraphHigh.Size = new System.Drawing.Size(64, 20);
            this.txtGraphHigh.TabIndex = 35;
            this.txtGraphHigh.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGraphHigh_KeyPress);
            this.txtGraphHigh.Leave += new System.EventHandler(this.txtStatic_LostFocus);
            // 
            // btnTuning
            // 
            this.btnTuning.Location = new System.Drawing.Point(464, 8);
            this.btnTuning.Name = "btnTuning";
            this.btnTuning.Size = new System.Drawing.Size(72, 32);
            this.btnTuning.TabIndex = 44;
            this.btnTuning.Text = "Tuning";
            this.btnTuning.Click += new System.EventHandler(this.btnTuning_Click);
            // 
            // btnSetting
            // 
            this.btnSetting.Location = new System.Drawing.Point(384, 8);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(72, 32);
            this.btnSetting.TabIndex = 43;
            this.btnSetting.Text = "Setting";
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.SkyBlue;
            this.panel7.Controls.Add(this.adamLightMV);
            this.panel7.Controls.Add(this.adamLightPV);
            this.panel7.Controls.Add(this.txtMVAlarm);
            this.panel7.Controls.Add(this.txtPVAlarm);
            this.panel7.Controls.Add(this.label16);
            this.panel7.Controls.Add(this.label21);
            this.panel7.Location = new System.Drawing.Point(384, 48);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(152, 120);
            this.panel7.TabIndex = 11;
            // 
            // adamLightMV
            // 
            this.adamLightMV.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightMV.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightMV.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightMV.Location = new System.Drawing.Point(8, 88);
            this.adamLightMV.Name = "adamLightMV";
            this.adamLightMV.Registration = "";
            this.adamLightMV.Size = new System.Drawing.Size(24, 24);
            this.adamLightMV.Style = Advantech.Graph.LightStyle.Round;
            this.adamLightMV.TabIndex = 0;
            this.adamLightMV.Value = false;
            // 
            // adamLightPV
            // 
            this.adamLightPV.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightPV.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightPV.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightPV.Location = new System.Drawing.Point(8, 32);
            this.adamLightPV.Name = "adamLightPV";
            this.adamLightPV.Registration = "";
            this.adamLightPV.Size = new System.Drawing.Size(24, 24);
            this.adamLightPV.Style = Advantech.Graph.LightStyle.Round;
            this.adamLightPV.TabIndex = 1;
            this.adamLightPV.Value = false;
            // 
            // txtMVAlarm
            // 
            this.txtMVAlarm.Location = new System.Drawing.Point(40, 88);
            this.txtMVAlarm.Name = "txtMVAlarm";
            this.txtMVAlarm.ReadOnly = true;
            this.txtMVAlarm.Size = new System.Drawing.Size(104, 20);
            this.txtMVAlarm.TabIndex = 2;
            // 
            // txtPVAlarm
            // 
            this.txtPVAlarm.Location = new System.Drawing.Point(40, 32);
            this.txtPVAlarm.Name = "txtPVAlarm";
            this.txtPVAlarm.ReadOnly = true;
            this.txtPVAlarm.Size = new System.Drawing.Size(104, 20);
            this.txtPVAlarm.TabIndex = 3;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(8, 64);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(136, 24);
            this.label16.TabIndex = 4;
            this.label16.Text = "MV alarm:";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(8, 8);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(136, 24);
            this.label21.TabIndex = 5;
            this.label21.Text = "PV alarm:";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.SkyBlue;
            this.panel4.Controls.Add(this.label20);
            this.panel4.Controls.Add(this.lblSVHigh);
            this.panel4.Controls.Add(this.lblSVLow);
            this.panel4.Controls.Add(this.txtMV);
            this.panel4.Controls.Add(this.progressBarMV);
            this.panel4.Controls.Add(this.txtPV);
            this.panel4.Controls.Add(this.progressBarPV);
            this.panel4.Controls.Add(this.trackBarSV);
            this.panel4.Controls.Add(this.txtSV);
            this.panel4.Controls.Add(this.label19);
            this.panel4.Controls.Add(this.label18);
            this.panel4.Controls.Add(this.label17);
            this.panel4.Location = new System.Drawing.Point(120, 8);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(256, 160);
            this.panel4.TabIndex = 12;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(232, 120);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(16, 24);
            this.label20.TabIndex = 0;
            this.label20.Text = "%";
            // 
            // lblSVHigh
            // 
            this.lblSVHigh.ForeColor = System.Drawing.Color.Blue;
            this.lblSVHigh.Location = new System.Drawing.Point(144, 48);
            this.lblSVHigh.Name = "lblSVHigh";
            this.lblSVHigh.Size = new System.Drawing.Size(48, 24);
            this.lblSVHigh.TabIndex = 1;
            this.lblSVHigh.Text = "100";
            this.lblSVHigh.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblSVLow
            // 
            this.lblSVLow.ForeColor = System.Drawing.Color.Blue;
            this.lblSVLow.Location = new System.Drawing.Point(36, 48);
            this.lblSVLow.Name = "lblSVLow";
            this.lblSVLow.Size = new System.Drawing.Size(48, 24);
            this.lblSVLow.TabIndex = 2;
            this.lblSVLow.Text = "0";
            this.lblSVLow.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtMV
            // 
            this.txtMV.Location = new System.Drawing.Point(176, 120);
            this.txtMV.Name = "txtMV";
            this.txtMV.Size = new System.Drawing.Size(56, 20);
            this.txtMV.TabIndex = 42;
            this.txtMV.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMV_KeyPress);
            this.txtMV.Leave += new System.EventHandler(this.txtStatic_LostFocus);
            // 
            // progressBarMV
            // 
            this.progressBarMV.Location = new System.Drawing.Point(56, 120);
            this.progressBarMV.Name = "progressBarMV";
            this.progressBarMV.Size = new System.Drawing.Size(112, 24);
            this.progressBarMV.TabIndex = 41;
            // 
            // txtPV
            // 
            this.txtPV.Location = new System.Drawing.Point(176, 72);
            this.txtPV.Name = "txtPV";
            this.txtPV.ReadOnly = true;
            this.txtPV.Size = new System.Drawing.Size(56, 20);
            this.txtPV.TabIndex = 40;
            // 
            // progressBarPV
            // 
            this.progressBarPV.Location = new System.Drawing.Point(56, 72);
            this.progressBarPV.Name = "progressBarPV";
            this.progressBarPV.Size = new System.Drawing.Size(112, 24);
            this.progressBarPV.TabIndex = 39;
            // 
            // trackBarSV
            // 
            this.trackBarSV.LargeChange = 2;
            this.trackBarSV.Location = new System.Drawing.Point(48, 16);
            this.trackBarSV.Maximum = 20;
            this.trackBarSV.Name = "trackBarSV";
            this.trackBarSV.Size = new System.Drawing.Size(128, 45);
            this.trackBarSV.TabIndex = 37;
            this.trackBarSV.ValueChanged += new System.EventHandler(this.trackBarSV_ValueChanged);
            // 
            // txtSV
            // 
            this.txtSV.Location = new System.Drawing.Point(176, 16);
            this.txtSV.Name = "txtSV";
            this.txtSV.Size = new System.Drawing.Size(56, 20);
            this.txtSV.TabIndex = 38;
            this.txtSV.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSV_KeyPress);
            this.txtSV.Leave += new System.EventHandler(this.txtStatic_LostFocus);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(8, 120);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(32, 16);
            this.label19.TabIndex = 9;
            this.label19.Text = "MV";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(8, 72);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(32, 16);
            this.label18.TabIndex = 10;
            this.label18.Text = "PV";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(8, 16);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(32, 16);
            this.label17.TabIndex = 11;
            this.label17.Text = "SV";
            // 
            // cbxControl
            // 
            this.cbxControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxControl.Items.AddRange(new object[] {
            "Free",
            "Auto",
            "Manual"});
            this.cbxControl.Location = new System.Drawing.Point(8, 88);
            this.cbxControl.Name = "cbxControl";
            this.cbxControl.Size = new System.Drawing.Size(104, 22);
            this.cbxControl.TabIndex = 34;
            this.cbxControl.SelectedIndexChanged += new System.EventHandler(this.cbxControl_SelectedIndexChanged);
            // 
            // cbxLoop
            // 
            this.cbxLoop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLoop.Items.AddRange(new object[] {
            "0",
            "1"});
            this.cbxLoop.Location = new System.Drawing.Point(8, 32);
            this.cbxLoop.Name = "cbxLoop";
            this.cbxLoop.Size = new System.Drawing.Size(104, 22);
            this.cbxLoop.TabIndex = 33;
            this.cbxLoop.SelectedIndexChanged += new System.EventHandler(this.cbxLoop_SelectedIndexChanged);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(8, 64);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(104, 24);
            this.label13.TabIndex = 15;
            this.label13.Text = "Control mode:";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(8, 8);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(104, 24);
            this.label15.TabIndex = 16;
            this.label15.Text = "Loop:";
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(8, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(184, 24);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "ADAM-4022T";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormAdam4022T
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(576, 430);
            this.Controls.Add(this.tabControlChannel);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormAdam4022T";
            this.Text = "FormAdam4022T";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAdam4022T_Closing);
            this.Load += new System.EventHandler(this.FormAdam4022T_Load);
            this.tabControlChannel.ResumeLayout(false);
            this.tabPageModule.ResumeLayout(false);
            this.tabPageModule.PerformLayout();
            this.gbxConfig.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numAddrDec)).EndInit();
            this.tabPageInput.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageChannel.ResumeLayout(false);
            this.tabPageChannel.PerformLayout();
            this.panelDO.ResumeLayout(false);
            this.panelCalibration.ResumeLayout(false);
            this.tabPageOutput.ResumeLayout(false);
            this.tabControlOutput.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panelOutput.ResumeLayout(false);
            this.panelOutput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.panel5.ResumeLayout(false);
            this.tabPagePID.ResumeLayout(false);
            this.tabPagePID.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarSV)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		private void FormAdam4022T_Load(object sender, System.EventArgs e)
		{
			// Runs first so m_adamConfig is loaded before any temperature reading is formatted
			// with its unit.
			RefreshConfiguration();
            // Channels 3 to 1 are read without updating the combo. Selecting index 0 then fires
            // the handler that loads channel 0 and shows its range.
            RefreshAiChannelRange(3, false);
            RefreshAiChannelRange(2, false);
            RefreshAiChannelRange(1, false);
            // The handler this assignment fires also turns the timer on, so the tick's own page
            // check is what keeps the Module page from being polled.
            this.cbxAIChannel.SelectedIndex = 0;
            // Fills the four check boxes and m_bChEnabled from the device in one read.
            RefreshChannelEnable();
           	// The loop stops before channel 0, which the SelectedIndex assignment below loads
           	// through its change handler.
           	for (int i = m_iAoTotal - 1; i > 0; i--)
			{
                RefreshAoChannelRange(i, false);
			}
            this.cbxAOChannel.SelectedIndex = 0;
            // Both counters start at zero, so the first status text counts from 1.
            m_iFailCount = 0;
            m_iScanCount = 0;
            // Sets only the interval; Enabled is switched by the handlers and page changes, not
            // here.
            timer1.Interval = m_iInterval;
            // The key decides whether both calibration panels can be used for this session.
            EnableCalibration(ClassBasicFcn.GetEnableCalibrationKey());
            // Ends the wait cursor set in the constructor.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Stopping the timer keeps a tick from running device reads while the form is closing.
        /// </summary>
        private void FormAdam4022T_Closing(object sender, CancelEventArgs e)
        {
            timer1.Enabled = false;
        }


        /// <summary>
        /// Reloads module settings and firmware text from the device and, when the unit box is
        /// visible, rebuilds the input range list for the module's temperature unit.
        /// </summary>
        private void RefreshConfiguration()
		{
			string sFirmVersion;
            
            // Address 0 puts the module in initial mode. Only there can baud, checksum, protocol
            // and temperature unit be edited, and the hex address is prefixed with a star.
            if (m_iAddr == 0)
            {
                cbxBaud.Enabled = true;
                chkboxChecksum.Enabled = true;
                cbxProtocol.Enabled = true;
                cbxTemperature.Enabled = true;
            }
			// On success m_adamConfig is replaced with the device values; on failure it keeps its
			// earlier value and the apply button is disabled so it cannot be sent.
			if (adamCom.Configuration(m_iAddr).GetModuleConfig(out m_adamConfig))
			{
                btnApplyModule.Enabled = true;
                if (m_iAddr == 0)
                {
                    this.txtAddrHex.Text = "*" + m_adamConfig.Address.ToString("X02");
                }
                else
                {
                    this.txtAddrHex.Text = m_adamConfig.Address.ToString("X02");
                }
				// The numeric box shows the same address in decimal, for example 0x12 as 18.
				this.numAddrDec.Value = m_adamConfig.Address;
                // Maps the device baud code back to its position in the list built by the
                // constructor.
                this.cbxBaud.SelectedIndex = 
                    Configuration.GetBaudrateIndex(m_adamConfig.Baudrate);
                if (m_adamConfig.Checksum == Adam_Checksum.Enabled)
                {
                    this.chkboxChecksum.Checked = true;
                }
                else
                {
                    this.chkboxChecksum.Checked = false;
                }
                // The protocol value is used directly as a list index, matching the order of the
                // three protocol entries.
                this.cbxProtocol.SelectedIndex = (int)m_adamConfig.Protocol;

                // The input range list is rebuilt for the chosen unit. The Fahrenheit list is
                // fixed text, so its order has to match the device range codes by index.
                if (this.cbxTemperature.Visible)
                {
                    int i, iTotal;
                    this.cbxTemperature.SelectedIndex = (int)m_adamConfig.Temperature;
                    // Clearing drops the current range selection; the next RefreshAiChannelRange
                    // with refresh on selects it again.
                    this.cbxInputRange.Items.Clear();
                    if (this.cbxTemperature.SelectedIndex == 0)
                    {
                        iTotal = AnalogInput.GetRangeTotal(m_Adam4000Type);
                        for (i = 0; i < iTotal; i++)
                        {
                            this.cbxInputRange.Items.Add(
                                AnalogInput.GetRangeName(m_Adam4000Type,
                                AnalogInput.GetRangeCode(m_Adam4000Type, i)));
                        }
                    }
                    else
                    {
                        this.cbxInputRange.Items.Add("4~20 mA");
                        this.cbxInputRange.Items.Add("0~10 V");
                        this.cbxInputRange.Items.Add("0~20 mA");
                        this.cbxInputRange.Items.Add("Pt100(385) -148~212 'F");
                        this.cbxInputRange.Items.Add("Pt100(385) 32~212 'F");
                        this.cbxInputRange.Items.Add("Pt100(385) 32~392 'F");
                        this.cbxInputRange.Items.Add("Pt100(385) 32~1112 'F");
                        this.cbxInputRange.Items.Add("Pt100(392) -148~212 'F");
                        this.cbxInputRange.Items.Add("Pt100(392) 32~212 'F");
                        this.cbxInputRange.Items.Add("Pt100(392) 32~392 'F");
                        this.cbxInputRange.Items.Add("Pt100(392) 32~1112 'F");
                        this.cbxInputRange.Items.Add("Pt1000 -40~320 'F");
                        this.cbxInputRange.Items.Add("Thermistor 3K 32~212 'F");
                        this.cbxInputRange.Items.Add("Thermistor 10K 32~212 'F");
                    }
                }
            }
			else
			{
                // Failure text is appended, so repeated failures build up in item 2 until a page
                // switch clears it.
                btnApplyModule.Enabled = false;
                m_statusBarMain.Items[2].Text += "GetModuleConfig() failed;";
			}

			if (adamCom.Configuration(m_iAddr).GetFirmwareVer(out sFirmVersion))
			{
				// Only the first 10 characters of the firmware string are shown.
				if (sFirmVersion.Length >= 10)
				{
					this.txtVersion.Text = sFirmVersion.Substring(0, 10);
				}
				else
				{
					this.txtVersion.Text = sFirmVersion;
				}
			}
			else
			{
				m_statusBarMain.Items[2].Text += "GetFirmwareVer() failed;";
			}
		}

        /// <summary>
        /// Reads one input channel's range code into the cache, and when i_bRefresh is true also
        /// selects it in the range combo through the library index, which also serves as the index
        /// into the fixed Fahrenheit list.
        /// </summary>
        private void RefreshAiChannelRange(int i_iChannel, bool i_bRefresh)
        {
			byte byRange;

            if (adamCom.AnalogInput(m_iAddr).GetInputRange(i_iChannel, out byRange))
            {
                m_byAiRange[i_iChannel] = byRange;
                if (i_bRefresh)
                {
	                this.cbxInputRange.SelectedIndex = 
	                    AnalogInput.GetRangeIndex(m_Adam4000Type, byRange);
                }
            }
			else
			{
				// The cache keeps its earlier code for this channel when the read fails.
				m_statusBarMain.Items[2].Text += "GetInputRange() failed;";
			}
		}

        private bool RefreshAIValues()
        {
            float[] dVals;
            Adam4000_ChannelStatus[] status;
			int i;

            // This assumes exactly 4 channels and reads the first 4 entries of each array.
            // m_byAiRange must already hold entries for channels 0 to 3.
            if (adamCom.AnalogInput(m_iAddr).GetValues(4, out dVals, out status))
            {	
                RefreshAIValue(ref txtAIValue0, m_byAiRange[0], dVals[0], status[0]);
                RefreshAIValue(ref txtAIValue1, m_byAiRange[1], dVals[1], status[1]);
                RefreshAIValue(ref txtAIValue2, m_byAiRange[2], dVals[2], status[2]);
                RefreshAIValue(ref txtAIValue3, m_byAiRange[3], dVals[3], status[3]);
                // The wave scan graph takes doubles, so each float is copied into a new array of
                // the same length.
                if (frmWaveScan != null)
                {
                    double[] ddVals = new double[dVals.Length];
                    for (i = 0; i < dVals.Length; i++)
                    {
                        ddVals[i] = dVals[i];
                    }
                    frmWaveScan.RefreshWaveScanGraph(ddVals);
                }
                return true;
            }
			// A false return counts as a failed poll in timer1_Tick, which also skips the digital
			// input read.
			m_statusBarMain.Items[2].Text += "GetValues() failed;";
            return false;
        }

        /// <summary>
        /// Writes one channel's reading into its text box, choosing number format and unit from the
        /// channel's cached range code.
        /// </summary>
        private void RefreshAIValue(ref TextBox i_txtCh, byte i_byRange, float i_fValue, Adam4000_ChannelStatus i_Status)
        {
            // A channel in any non-normal state shows the state's name in place of a number.
            if (i_Status == Adam4000_ChannelStatus.Normal)
            {
                // Range indexes 0 to 2 are current or voltage ranges and use the library format
                // and unit. Higher indexes are temperatures, shown with one decimal in the module
                // unit.
                if (AnalogInput.GetRangeIndex(m_Adam4000Type, i_byRange) <= 2)
                {
                    string sFormat = AnalogInput.GetFloatFormat(m_Adam4000Type, i_byRange);
                    string sUnit = AnalogInput.GetUnitName(m_Adam4000Type, i_byRange);
                    i_txtCh.Text = i_fValue.ToString(sFormat) + " " + sUnit;
                }
                else
                {
                    // m_adamConfig must already be loaded here, since the temperature unit decides
                    // the suffix.
                    if (m_adamConfig.Temperature == Adam_Temperature.Centigade)
                    {
                        i_txtCh.Text = i_fValue.ToString("#0.0") + " 'C";
                    }
                    else
                    {
                        i_txtCh.Text = i_fValue.ToString("#0.0") + " 'F";
                    }
                }
            }
            else
            {
                i_txtCh.Text = i_Status.ToString();
            }
        }

        /// <summary>
        /// Reads one output channel and shows it with the format and unit of its cached range;
        /// unlike the other readers it adds no status text on failure, leaving the report to the
        /// caller.
        /// </summary>
        private bool RefreshAoChannelValue(int i_iChannel)
        {
            float fValue;
            string sFormat;

            if (adamCom.AnalogOutput(m_iAddr).GetValue(i_iChannel, out fValue))
            {
                sFormat = AnalogOutput.GetFloatFormat(m_Adam4000Type, m_byAoRange[i_iChannel]);
                this.txtCurrentValue.Text = fValue.ToString(sFormat) + " " + AnalogOutput.GetUnitName(m_Adam4000Type, m_byAoRange[i_iChannel]);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only the first two digital input values are shown; the second array from the read is
        /// unused here.
        /// </summary>
        private bool RefreshDiLight()
        {
            bool[] bVals, bEnables;

            if (adamCom.DigitalInput(m_iAddr).GetValues(out bVals, out bEnables))
            {
                this.adamLightDI0.Value = bVals[0];
                this.adamLightDI1.Value = bVals[1];
                return true;
            }
            return false;
        }

        private bool RefreshDoLight()
        {
            bool[] bVals, bEnables;

            // The DO lights come from the second array that the digital input read returns, not
            // from a digital output read.
            if (adamCom.DigitalInput(m_iAddr).GetValues(out bVals, out bEnables))
            {
                this.adamLightDO0.Value = bEnables[0];
                this.adamLightDO1.Value = bEnables[1];
                return true;
            }
            return false;
        }

        /// <summary>
        /// Requests 4 channels and writes both the check boxes and m_bChEnabled, so a save stores
        /// exactly what is shown.
        /// </summary>
        private bool RefreshChannelEnable()
        {
            bool[] bEnable;

            if (adamCom.AnalogInput(m_iAddr).GetChannelEnabled(4, out bEnable))
            {
                this.chkboxCh0.Checked = bEnable[0];
                this.chkboxCh1.Checked = bEnable[1];
                this.chkboxCh2.Checked = bEnable[2];
                this.chkboxCh3.Checked = bEnable[3];
                m_bChEnabled[0] = bEnable[0];
                m_bChEnabled[1] = bEnable[1];
                m_bChEnabled[2] = bEnable[2];
                m_bChEnabled[3] = bEnable[3];
                return true;
            }
            m_statusBarMain.Items[2].Text += "GetChannelEnabled() failed;";
            return false;
        }

		/// <summary>
		/// Reads one output channel's range code into the cache, and when i_bRefresh is true also
		/// selects it in the range combo and renames both trim buttons for that range.
		/// </summary>
		private void RefreshAoChannelRange(int i_iChannel, bool i_bRefresh)
		{
			byte byRange;

            if (adamCom.AnalogOutput(m_iAddr).GetRange(i_iChannel, out byRange))
            {
                m_byAoRange[i_iChannel] = byRange;
                if (i_bRefresh)
                {
	                this.cbxOutputRange.SelectedIndex = 
	                    AnalogOutput.GetRangeIndex(m_Adam4000Type, byRange);
	                this.btnTrimZero.Text = "Trim for " + 
	                    AnalogOutput.GetZeroCalibrationName(m_Adam4000Type, byRange);
	                this.btnTrimSpan.Text = "Trim for " + 
                        AnalogOutput.GetSpanCalibrationName(m_Adam4000Type, byRange);
                }
            }
			else
			{
				// On failure the cache keeps its earlier code, so the slider mapping and formats
				// use the old range.
				m_statusBarMain.Items[2].Text += "GetRange() failed;";
			}
		}

        /// <summary>
        /// Reads the output value again to position the slider, set the range end labels and show
        /// the value; the trim labels are refreshed from the cached range too.
        /// </summary>
        private void RefreshOutputValue(int i_iChannel)
        {
			float fValue;
			string sFormat;

			if (adamCom.AnalogOutput(m_iAddr).GetValue(i_iChannel, out fValue))
			{
                sFormat = AnalogOutput.GetFloatFormat(m_Adam4000Type, m_byAoRange[i_iChannel]);
                this.btnTrimZero.Text = "Trim for " + 
                        AnalogOutput.GetZeroCalibrationName(m_Adam4000Type, m_byAoRange[i_iChannel]);
                this.btnTrimSpan.Text = "Trim for " + 
                        AnalogOutput.GetSpanCalibrationName(m_Adam4000Type, m_byAoRange[i_iChannel]);
                // Range code 0 is 0 to 20 mA, 1 is 4 to 20 mA, and anything else is treated as 0
                // to 10 V. Example: 12 mA on the 4 to 20 range gives (12-4)*4095/16 = 2047.5,
                // which rounds to 2048.
                if (m_byAoRange[i_iChannel] == 0)
                {
                    //0~20 mA
                    this.lblLow.Text = "0 mA";
                    this.lblHigh.Text = "20 mA";
                    this.trackBar1.Value = System.Convert.ToInt32(fValue*this.trackBar1.Maximum/20.0f);
                }
                else if (m_byAoRange[i_iChannel] == 1)
                {
                    //4~20 mA
                    this.lblLow.Text = "4 mA";
                    this.lblHigh.Text = "20 mA";
                    this.trackBar1.Value = System.Convert.ToInt32((fValue-4)*this.trackBar1.Maximum/16.0);
                }
                else
                {
                    //0~10 V
                    this.lblLow.Text = "0 V";
                    this.lblHigh.Text = "10 V";
                    // Example on 0 to 10 V: 5 V gives 5*4095/10 = 2047.5, which Convert.ToInt32
                    // rounds to the even 2048.
                    this.trackBar1.Value = System.Convert.ToInt32(fValue*this.trackBar1.Maximum/10.0f);
                }
                // Setting the slider above raises its ValueChanged handler, which writes a rounded
                // preview; this line then overwrites it with the device value in the range's own
                // format.
                this.txtOutputValue.Text = fValue.ToString(sFormat);
			}
			else
			{
				m_statusBarMain.Items[2].Text += "GetValue() failed;";
			}
        }

        private void tabControlChannel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The timer is stopped before each page loads its static data, so polls never
            // interleave with that bus traffic. Every page except Module restarts the timer.
            timer1.Enabled = false;
            // Resetting colour and both texts keeps a failure report from the previous page from
            // showing on the new one.
            m_statusBarMain.Items[1].BackColor = Color.White;
            m_statusBarMain.Items[1].Text = "";
            m_statusBarMain.Items[2].Text = "";

            if (tabControlChannel.SelectedIndex == 0)
            {
                RefreshConfiguration();
            }
            else if (tabControlChannel.SelectedIndex == 1)
            {
                // A selected index means a channel was already chosen, so only that channel is
                // read and shown; otherwise the same first-visit sequence as Load runs.
                if (this.cbxAIChannel.SelectedIndex >= 0)
                {
                    RefreshAiChannelRange(this.cbxAIChannel.SelectedIndex, true);
                }
                else
                {
                    RefreshAiChannelRange(3, false);
                    RefreshAiChannelRange(2, false);
                    RefreshAiChannelRange(1, false);
                    this.cbxAIChannel.SelectedIndex = 0;
                }
                RefreshChannelEnable();
                // Resetting the count lets polling stopped by too many failures start again when
                // the page is reselected.
                m_iFailCount = 0;
                timer1.Enabled = true;
            }
            else if (tabControlChannel.SelectedIndex == 2)
            {
               if (this.cbxAOChannel.SelectedIndex >= 0)
                {
                    RefreshAoChannelRange(this.cbxAOChannel.SelectedIndex, true);
                }
                else
                {
                    // Channel 1 is read without touching the combo; selecting index 0 then loads
                    // channel 0 through its change handler.
                    RefreshAoChannelRange(1, false);
                    this.cbxAOChannel.SelectedIndex = 0;
                }
                // The value is read twice, once for the current value box and once for the slider
                // and preview.
                int iChannel = this.cbxAOChannel.SelectedIndex;
                RefreshAoChannelValue(iChannel);
                RefreshOutputValue(iChannel);
                m_iFailCount = 0;
                timer1.Enabled = true;
            }
            else
            {
                // cbxLoop only has a selection after RefreshPIDStatic has run once, so a selection
                // means the bands are already seeded.
                if (this.cbxLoop.SelectedIndex >= 0)
                {
                    RefreshPIDValue();
                }
                else
                {
                    // On the first visit to the PID page the display bands for both loops are
                    // seeded from the device label limits. The bands stay empty (0 to 0, so each
                    // poll fails until the page is selected again) if either buffer refresh fails.
                    m_loopBase = PID_Loop.Loop_0;
                    // Both loops are read up front because switching loops later reads the cached
                    // bands without another refresh.
                    if (this.adamCom.Pid(m_iAddr).AsciiRefreshBuffer(PID_Loop.Loop_0) &&
                        this.adamCom.Pid(m_iAddr).AsciiRefreshBuffer(PID_Loop.Loop_1))
                    {
                        // Fresh arrays replace the field values; the tuning dialog takes its
                        // references at click time, so it always sees these.
                        m_pv1LblHigh = new float[2];
                        m_pv1LblLow = new float[2];
                        m_pv2LblHigh = new float[2];
                        m_pv2LblLow = new float[2];

                        m_pv1LblHigh[0] = this.adamCom.Pid(m_iAddr).GetBufferFloat(PID_Loop.Loop_0, PID_Addr.PV1_LblHigh);
                        m_pv1LblHigh[1] = this.adamCom.Pid(m_iAddr).GetBufferFloat(PID_Loop.Loop_1, PID_Addr.PV1_LblHigh);
                        m_pv1LblLow[0] = this.adamCom.Pid(m_iAddr).GetBufferFloat(PID_Loop.Loop_0, PID_Addr.PV1_LblLow);
                        m_pv1LblLow[1] = this.adamCom.Pid(m_iAddr).GetBufferFloat(PID_Loop.Loop_1, PID_Addr.PV1_LblLow);
                        m_pv2LblHigh[0] = this.adamCom.Pid(m_iAddr).GetBufferFloat(PID_Loop.Loop_0, PID_Addr.PV2_LblHigh);
                        m_pv2LblHigh[1] = this.adamCom.Pid(m_iAddr).GetBufferFloat(PID_Loop.Loop_1, PID_Addr.PV2_LblHigh);
                        m_pv2LblLow[0] = this.adamCom.Pid(m_iAddr).GetBufferFloat(PID_Loop.Loop_0, PID_Addr.PV2_LblLow);
                        m_pv2LblLow[1] = this.adamCom.Pid(m_iAddr).GetBufferFloat(PID_Loop.Loop_1, PID_Addr.PV2_LblLow);
                        // Draws the loop's static controls from the bands just seeded.
                        RefreshPIDStatic();
                    }
                }
                m_iFailCount = 0;
                timer1.Enabled = true;
            }
        }

		private void timer1_Tick(object sender, System.EventArgs e) 
		{
			// The Module page is never polled. The timer stays off there anyway, and this check is
			// a second guard.
			if (tabControlChannel.SelectedIndex != 0)
			{
				m_statusBarMain.Items[1].ForeColor = Color.Black;
	            // The status text is rebuilt from scratch on every tick and then extended with the
	            // count.
	            m_statusBarMain.Items[1].Text = "Polling (Interval=" + timer1.Interval.ToString() + "ms): ";
				if (tabControlChannel.SelectedIndex == 1)
				{
					// The && short-circuits, so the digital inputs are not read when the analog
					// read fails.
					if (RefreshAIValues() && RefreshDiLight())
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
				}
				else 
                if (tabControlChannel.SelectedIndex == 2)
				{
					// Only the channel selected in the output combo is polled, along with the
					// lights read through RefreshDoLight.
					if (RefreshAoChannelValue(this.cbxAOChannel.SelectedIndex) && RefreshDoLight())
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
				}
				else
				{
					// RefreshPIDValue also fails when a band has equal high and low, so a bad band
					// counts as a failed poll.
					if (RefreshPIDValue())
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
				}
				
	            // More than 5 consecutive failed polls stop polling until the page is selected
	            // again, because the handler resets the count. Any success resets it to zero.
	            if (m_iFailCount > 5)
	            {
	                timer1.Enabled = false;
	                m_statusBarMain.Items[1].BackColor = Color.Red;
	                m_statusBarMain.Items[1].ForeColor = Color.White;
	                m_statusBarMain.Items[1].Text += " polling suspended!!";
	                MessageBox.Show("Failed more than 5 times! Please check the physical connection!",
	                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
	            }
	            // This also runs when the scan count is 0, so it fires on every failed tick until
	            // the first success.
	            if (m_iScanCount % 50 == 0)
	            {
	               GC.Collect();
	            }
			}
		}

        /// <summary>
        /// Copies the address and the given settings into m_adamConfig and sends it to the module
        /// at its current address; index arguments are positions in the baud, protocol and unit
        /// lists.
        /// </summary>
        private void ApplyModule(int idxBaud, bool bChecksum, int idxProtocol, int idxTemperature)
        {
            int iAddr;
			string sModule="";
            // Address 0 is reserved for initial mode, so 0 is rejected as a target address.
            if (this.numAddrDec.Value < 1)
            {
                MessageBox.Show("Please input decimal address between 1 ~ 255!",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                this.numAddrDec.Value = 1;
                return;
            }
			// m_adamConfig is changed before the send, so on a failed send it holds the new values
			// until the next RefreshConfiguration.
			m_adamConfig.Address = System.Convert.ToByte(this.numAddrDec.Value);
            m_adamConfig.Baudrate = Configuration.GetBaudrateCode(idxBaud);
            if (bChecksum)
            {
                m_adamConfig.Checksum = Adam_Checksum.Enabled;
            }
            else
            {
                m_adamConfig.Checksum = Adam_Checksum.Disabled;
            }
            // The protocol index is cast straight to the enum, relying on the list order from the
            // constructor.
            m_adamConfig.Protocol = (Adam_Protocol)idxProtocol;
            // The unit is only written while its box is visible, otherwise the loaded value is
            // sent back unchanged.
            if (this.cbxTemperature.Visible)
            {
                m_adamConfig.Temperature = (Adam_Temperature)idxTemperature;
            }
            if (adamCom.Configuration(m_iAddr).SetModuleConfig(m_adamConfig))
            {
    			// When the address changes, the tree node and m_iAddr follow it so that later
    			// calls reach the module at its new address. At address 0 they are left unchanged.
    			if (m_iAddr != 0 && m_iAddr != System.Convert.ToInt32(this.numAddrDec.Value))
				{
					sModule = "4022T";
					m_ComTree.BeginUpdate();
	                // The selected tree node is taken to be this module's node; its tag and text
	                // get the new address, for example 18 shows as "4022T(12)".
	                TreeNode node = m_ComTree.SelectedNode; 
	                iAddr = System.Convert.ToInt32(this.numAddrDec.Value);
	                node.Tag = iAddr;
	                node.Text = sModule + "(" + iAddr.ToString("X02") + ")";
	                m_ComTree.EndUpdate();
	                m_ComTree.Refresh();
					m_iAddr = System.Convert.ToInt32(this.numAddrDec.Value);
				}
                // The 4000 passed to FormWait gives the module time to apply the new settings
                // before the configuration is read back.
                wait = new FormWait(4000);
                wait.ShowDialog();
                wait.Dispose();
                wait = null;

                MessageBox.Show("Change configuration done!", "Information");
                // Re-reads from the device at m_iAddr, which by now is the new address when it
                // changed.
                RefreshConfiguration();
            }
            else
            {
                MessageBox.Show("Change configuration failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Sends the values shown on the Module page.
        /// </summary>
        private void btnApplyModule_Click(object sender, System.EventArgs e)
        {
            ApplyModule(this.cbxBaud.SelectedIndex, this.chkboxChecksum.Checked, this.cbxProtocol.SelectedIndex, this.cbxTemperature.SelectedIndex);
        }

        /// <summary>
        /// Zero calibration for the inputs, labelled with the unit of channel 0's cached range. The
        /// timer is off while the modal dialog works with the device, and the -1 is passed through
        /// unchanged.
        /// </summary>
        private void btnZeroCalib_Click(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            string sTitle, sUnit;
            sUnit = AnalogInput.GetZeroCalibrationName(m_Adam4000Type, m_byAiRange[0]);
            sTitle = "ADAM-4022T zero calibration";
            FormAICalibration aFormAICalibration = new FormAICalibration(ref adamCom,
                FormAICalibration.CaliType.Zero, m_iAddr, -1, sTitle, sUnit);
            aFormAICalibration.ShowDialog();
            aFormAICalibration.Dispose();
            // The timer is turned on afterwards whatever state it was in before the click.
            timer1.Enabled = true;
        }

        private void btnSpanCalib_Click(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            string sTitle, sUnit;
            // The span label comes from channel 0's cached range, the same channel the zero button
            // uses.
            sUnit = AnalogInput.GetSpanCalibrationName(m_Adam4000Type, m_byAiRange[0]);
            sTitle = "ADAM-4022T span calibration";
            FormAICalibration aFormAICalibration = new FormAICalibration(ref adamCom,
                FormAICalibration.CaliType.Span, m_iAddr, -1, sTitle, sUnit);
            aFormAICalibration.ShowDialog();
            aFormAICalibration.Dispose();
            timer1.Enabled = true;
        }
    
        /// <summary>
        /// Writes the enable mask and, on success, re-reads it so the check boxes and cache show
        /// the device's state; both the Apply button and a file load call it.
        /// </summary>
        private void ApplyCh(bool[] bEnable)
        {
            if (adamCom.AnalogInput(m_iAddr).SetChannelEnabled(bEnable))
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
            // The mask is always four entries, one per check box.
            bool[] bEnable = new bool[4];
            timer1.Enabled = false;
            bEnable[0] = this.chkboxCh0.Checked;
            bEnable[1] = this.chkboxCh1.Checked;
            bEnable[2] = this.chkboxCh2.Checked;
            bEnable[3] = this.chkboxCh3.Checked;
            ApplyCh(bEnable);
            timer1.Enabled = true;
        }

        /// <summary>
        /// Also runs when Load or a page switch sets the index, and it leaves the timer enabled.
        /// </summary>
        private void cbxAIChannel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            RefreshAiChannelRange(this.cbxAIChannel.SelectedIndex, true);
            timer1.Enabled = true;
        }

        /// <summary>
        /// Same three reads as a page switch: range with combo and trim labels, current value, then
        /// slider and preview.
        /// </summary>
        private void cbxAOChannel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int iChannel = this.cbxAOChannel.SelectedIndex;
            timer1.Enabled = false;
            RefreshAoChannelRange(iChannel, true);
            RefreshAoChannelValue(iChannel);
            RefreshOutputValue(iChannel);
            timer1.Enabled = true;
        }

        /// <summary>
        /// Turns a range list index into the device code and writes it; bShowDone false keeps a
        /// multi-channel restore to one confirmation.
        /// </summary>
        private void ApplyRange(int idxChannel, int idxRange, bool bShowDone)
        {
            int iChannel = idxChannel;
            byte byRange = AnalogInput.GetRangeCode(m_Adam4000Type, idxRange);
            if (adamCom.AnalogInput(m_iAddr).SetInputRange(iChannel, byRange))
            {
                if (bShowDone)
                {
                    MessageBox.Show("Change input range done!", "Information");
                }
                // Only the cache is refreshed, because the combo already shows the range just
                // applied.
                RefreshAiChannelRange(iChannel, false);
            }
            else
            {
                MessageBox.Show("Change input range failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Applies the range shown in the combo to the selected channel.
        /// </summary>
        private void btnApplyRange_Click(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            ApplyRange(this.cbxAIChannel.SelectedIndex, this.cbxInputRange.SelectedIndex, true);
            timer1.Enabled = true;
        }

        /// <summary>
        /// Writes an output range from a list index, then re-reads range, value and slider so all
        /// three match the new range.
        /// </summary>
        private void ApplyAOConfig(int idxChannel, int idxRange, bool bShowDone)
        {
            int iChannel = idxChannel;
            byte byRange = AnalogOutput.GetRangeCode(m_Adam4000Type, idxRange);
            if (adamCom.AnalogOutput(m_iAddr).SetRange(iChannel, byRange))
            {
                if (bShowDone)
                {
                    MessageBox.Show("Change output range done!", "Information");
                }
                RefreshAoChannelRange(iChannel, true);
                RefreshAoChannelValue(iChannel);
                RefreshOutputValue(iChannel);
            }
            else
            {
                MessageBox.Show("Change output range failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Applies the output range shown in the combo to the selected channel.
        /// </summary>
        private void btnApplyAOConfig_Click(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            ApplyAOConfig(this.cbxAOChannel.SelectedIndex, this.cbxOutputRange.SelectedIndex, true);		
            timer1.Enabled = true;
        }

        private void trackBar1_ValueChanged(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            int iChannel = this.cbxAOChannel.SelectedIndex;
			// The slider only previews the value in the text box. Nothing is sent until Apply
			// output is pressed.
			float dValue = System.Convert.ToSingle(this.trackBar1.Value);
			// The cached code is cast to the output range enum; a code matching none of the cases
			// leaves the raw slider position, 0 to 4095, as the preview.
			Adam4022T_OutputRange range = (Adam4022T_OutputRange)m_byAoRange[iChannel];
            switch (range)
            {
                case Adam4022T_OutputRange.O_0mAto20mA:
                    // Example: slider 2048 of 4095 on 0 to 20 mA gives 2048*20/4095, about 10.002.
                    dValue = dValue * 20.0f / this.trackBar1.Maximum;
                    break;
                case Adam4022T_OutputRange.O_4mAto20mA:
                    // Example: slider 2048 on 4 to 20 mA gives 4 + 2048*16/4095, about 12.002.
                    dValue = 4.0f + dValue * 16.0f / this.trackBar1.Maximum;
                    break;
                case Adam4022T_OutputRange.O_0Vto10V:
                    // Example: slider at 4095 on 0 to 10 V gives exactly 10.000.
                    dValue = dValue * 10.0f / this.trackBar1.Maximum;
                    break;
            }
            // The three-decimal text is what OutputAO later parses and sends.
            this.txtOutputValue.Text = dValue.ToString("0.000");
            // This handler also runs when code moves the slider, and it turns the timer back on in
            // that case too.
            timer1.Enabled = true;
        }

        /// <summary>
        /// Sends the preview text as the new value of the selected output channel, then reads it
        /// back into the current value box and slider.
        /// </summary>
        private void OutputAO()
        {
            int iChannel = this.cbxAOChannel.SelectedIndex;
			timer1.Enabled = false;
			// The text is parsed with US number format, matching the "0.000" text written by the
			// slider.
			float dValue = Advantech.IOUserCtl.ClassBasicFcn.ConvertUSSingle(this.txtOutputValue.Text);
			if (adamCom.AnalogOutput(m_iAddr).SetValue(iChannel, dValue))
			{
                // The 500 ms pause gives the output time to settle before it is read back.
                System.Threading.Thread.Sleep(500);
				RefreshAoChannelValue(iChannel);
                RefreshOutputValue(iChannel);
			}
			else
			{
				// On failure the box keeps the text that was not applied.
				MessageBox.Show("Change current value failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			}
			timer1.Enabled = true;
        }

        /// <summary>
        /// Sends whatever the preview box holds.
        /// </summary>
        private void btnApplyOutput_Click(object sender, System.EventArgs e)
        {
            OutputAO();
        }

        private void btnDOCh0_Click(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            // The DO toggles relative to the lit state shown on screen, so a stale light sends the
            // wrong level.
            if (adamCom.DigitalOutput(m_iAddr).SetValue(0, !this.adamLightDO0.Value))
            {
                // Re-reading the lights keeps the next toggle based on the device's new state.
                RefreshDoLight();
            }
            else
            {
                MessageBox.Show("Set DO failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            timer1.Enabled = true;
        }

        private void btnDOCh1_Click(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            // Same toggle as channel 0, using the DO1 light.
            if (adamCom.DigitalOutput(m_iAddr).SetValue(1, !this.adamLightDO1.Value))
            {
                RefreshDoLight();
            }
            else
            {
                MessageBox.Show("Set DO failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            timer1.Enabled = true;
        }

        private void btnTrimZero_Click(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            // The -3 is passed through to FormAOCalibration unchanged.
            int iVal = -3;
            int iChannel = this.cbxAOChannel.SelectedIndex;
            string sTitle;
            string sUnit = AnalogOutput.GetZeroCalibrationName(m_Adam4000Type, m_byAoRange[iChannel]);
            sTitle = "ADAM-4022T trim for " + sUnit;
            // The 0 here selects the zero trim, where the span button passes 1; the dialog is
            // modal and the timer stays off while it runs.
            FormAOCalibration aFormAOCalibration = new FormAOCalibration(ref adamCom,
                0, m_iAddr, iVal, iChannel, sTitle, sUnit);
            aFormAOCalibration.ShowDialog();
            aFormAOCalibration.Dispose();
            // After trimming, the value in the box is output again so that the channel returns to
            // the level set before the trim.
            OutputAO();
            timer1.Enabled = true;
        }

        /// <summary>
        /// Span trim: like the zero trim, but passes 1 and labels itself with the span calibration
        /// name of the channel's range.
        /// </summary>
        private void btnTrimSpan_Click(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            int iVal = -3;
            int iChannel = this.cbxAOChannel.SelectedIndex;
            string sTitle;
            string sUnit = AnalogOutput.GetSpanCalibrationName(m_Adam4000Type, m_byAoRange[iChannel]);
            sTitle = "ADAM-4022T trim for " + sUnit;
            FormAOCalibration aFormAOCalibration = new FormAOCalibration(ref adamCom,
                1, m_iAddr, iVal, iChannel, sTitle, sUnit);
            aFormAOCalibration.ShowDialog();
            aFormAOCalibration.Dispose();
            OutputAO();
            timer1.Enabled = true;
        }

        /// <summary>
        /// Refreshes the selected loop's device buffer, then reads every value below from that
        /// buffer. It widens the band if PV left it, and updates the PV, MV, alarm and trend
        /// displays in percent.
        /// </summary>
        private bool RefreshPIDValue()
        {
            if (this.adamCom.Pid(m_iAddr).AsciiRefreshBuffer(m_loopBase))
            {
                // Equal high and low bounds would make the percentage divisions below divide by
                // zero, so the poll counts as a failure instead.
                if ((m_pv1LblHigh[(int)m_loopBase] == m_pv1LblLow[(int)m_loopBase]) ||
                    (m_pv2LblHigh[(int)m_loopBase] == m_pv2LblLow[(int)m_loopBase]) ||
                    (this.adamCom.Pid(m_iAddr).GetBufferInt(m_loopBase, PID_Addr.MV_OutputHigh) == this.adamCom.Pid(m_iAddr).GetBufferInt(m_loopBase, PID_Addr.MV_OutputLow)))
                {
                    return false;
                }
                // When PV leaves the display band, the band widens to PV plus or minus 1, capped
                // at the device PV range limits. Example: high 100, PV 120, range high 150 gives a
                // new high of 121.
                if (this.adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.PV_Input) > m_pv1LblHigh[(int)m_loopBase])
                {
                    if (this.adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.PV_Input) + 1.0f < this.adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.PVRangeHigh))
                    {
                        m_pv1LblHigh[(int)m_loopBase] = this.adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.PV_Input) + 1.0f;
                    }
                    else
                    {
                        m_pv1LblHigh[(int)m_loopBase] = this.adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.PVRangeHigh);
                    }
                    RefreshPIDStatic();
                }
                else if (this.adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.PV_Input) < m_pv1LblLow[(int)m_loopBase])
                {
                    if (this.adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.PV_Input) > this.adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.PVRangeLow) - 1.0f)
                    {
                        m_pv1LblLow[(int)m_loopBase] = this.adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.PV_Input) - 1.0f;
                    }
                    else
                    {
                        m_pv1LblLow[(int)m_loopBase] = this.adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.PVRangeLow);
                    }
                    RefreshPIDStatic();
                }

                // Percent of the setpoint within the PV display band. Example: low 0, high 200, SV
                // 50 gives (50-0)*100/200 = 25. The divisor is never zero here because equal
                // bounds returned false earlier.
                int iPV = System.Convert.ToInt32((this.adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.SV_Setpoint) - m_pv1LblLow[(int)m_loopBase]) * 100.0f / (m_pv1LblHigh[(int)m_loopBase] - m_pv1LblLow[(int)m_loopBase]));
                int iPV1;
				float fValue;
                // A data format value of 0 shows PV as a number; any other value shows stars,
                // while the bars and trend still use the raw value.
                if (this.adamCom.Pid(m_iAddr).GetBufferInt(m_loopBase, PID_Addr.DatafmtAndSetptUnit) == 0)
                {
                    fValue = this.adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.PV_Input);
                    this.txtPV.Text = fValue.ToString("#0.000");
                }
                else
                {
                    this.txtPV.Text = "*****";
                }
                // PV as a percentage of the display band. It feeds a progress bar with the default
                // 0..100 range. The band widening above keeps PV inside it up to the PV range
                // limits; a PV past them is shown at the bar's nearer end.
                iPV1 = System.Convert.ToInt32((this.adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.PV_Input) - m_pv1LblLow[(int)m_loopBase]) * 100.0f / (m_pv1LblHigh[(int)m_loopBase] - m_pv1LblLow[(int)m_loopBase]));
                this.progressBarPV.Value = Math.Max(this.progressBarPV.Minimum, Math.Min(this.progressBarPV.Maximum, iPV1));
                // MV as a percentage of the output span. Example: low 4, high 20, present 12 gives
                // (12-4)*100/16 = 50.
                fValue = (this.adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.MV_Present) - this.adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.MV_OutputLow)) * 100.0f / (this.adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.MV_OutputHigh) - this.adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.MV_OutputLow));
                int iMV = System.Convert.ToInt32(fValue);
                // While the user is typing into the MV box, the poll leaves its text alone so the
                // entry is not overwritten.
                if (!txtMV.Focused)
                {
	                this.txtMV.Text = fValue.ToString("#0.000");
                }
                // MV is given to the bar without clamping, unlike PV, so MV is expected to stay
                // between its output limits.
                this.progressBarMV.Value = iMV;

                int iAlarmIdx;			
                // PV alarm codes: 0 normal, 1 high-high, 2 high, 3 low, and any other code
                // low-low; any non-zero code lights the lamp.
                iAlarmIdx = this.adamCom.Pid(m_iAddr).GetBufferInt(m_loopBase, PID_Addr.PVAlarmStatus);
                this.adamLightPV.Value = (iAlarmIdx != 0);
                if (iAlarmIdx == 0)
                    this.txtPVAlarm.Text = "Normal";
                else if (iAlarmIdx == 1)
                    this.txtPVAlarm.Text = "H-High alarm";
                else if (iAlarmIdx == 2)
                    this.txtPVAlarm.Text = "High alarm";
                else if (iAlarmIdx == 3)
                    this.txtPVAlarm.Text = "Low alarm";
                else
                    this.txtPVAlarm.Text = "L-Low alarm";

                // MV alarm codes: 0 normal, 1 high, any other code low.
                iAlarmIdx = this.adamCom.Pid(m_iAddr).GetBufferInt(m_loopBase, PID_Addr.MV_AlarmStatus);
                this.adamLightMV.Value = (iAlarmIdx != 0);
                if (iAlarmIdx == 0)
                    this.txtMVAlarm.Text = "Normal";
                else if (iAlarmIdx == 1)
                    this.txtMVAlarm.Text = "High alarm";
                else
                    this.txtMVAlarm.Text = "Low alarm";

                // Trend pens 0..2 are SV, PV and MV in percent, matching the blue, yellow and red
                // legend panels.
                m_dVals[0] = System.Convert.ToSingle(iPV);
                m_dVals[1] = System.Convert.ToSingle(iPV1);
                m_dVals[2] = System.Convert.ToSingle(iMV);
                // The trend receives the rounded whole-number percentages, not the raw floats.
                this.adamTrend1.UpdateGraph(m_dVals);

                return true;
            }
            return false;
        }

        /// <summary>
        /// Redraws the controls that change only on user action or band changes, from the cached
        /// buffer without refreshing it. Returns false without drawing when either band pair has
        /// equal high and low.
        /// </summary>
        private bool RefreshPIDStatic()
        {
            float fSV;
            if ((m_pv1LblHigh[(int)m_loopBase] == m_pv1LblLow[(int)m_loopBase]) ||
                (m_pv2LblHigh[(int)m_loopBase] == m_pv2LblLow[(int)m_loopBase]))
            {
                return false;
            }
            // Changing the loop index raises cbxLoop_SelectedIndexChanged, which calls this method
            // again before continuing; an unchanged index raises nothing.
            this.cbxLoop.SelectedIndex = (int)m_loopBase;
            // A changed index here raises cbxControl_SelectedIndexChanged, which writes the mode
            // just read back to the device and calls this method again.
            this.cbxControl.SelectedIndex = this.adamCom.Pid(m_iAddr).GetBufferInt(m_loopBase, PID_Addr.CtrlMode);
            // Mode 1 is Auto in the list Free, Auto, Manual; only in Auto is the MV box locked
            // against typing.
            if (this.adamCom.Pid(m_iAddr).GetBufferInt(m_loopBase, PID_Addr.CtrlMode) == 1)
            {
                this.txtMV.ReadOnly = true;
            }
            else
            {
                this.txtMV.ReadOnly = false;
            }
            this.txtGraphHigh.Text = m_pv1LblHigh[(int)m_loopBase].ToString("#0.000");
            this.txtGraphLow.Text = m_pv1LblLow[(int)m_loopBase].ToString("#0.000");
            fSV = this.adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.SV_Setpoint);
            this.txtSV.Text = fSV.ToString("#0.000");
            // The flag is cleared while the slider is positioned from the device value, so the
            // ValueChanged handler does not write that value back as a new setpoint.
            m_bCanChangeSV = false;
            // Slider position of the SV within the display band. Example: band 0..200, SV 50,
            // Maximum 20 gives 50*20/200 = 5.
            this.trackBarSV.Value = System.Convert.ToInt32((this.adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.SV_Setpoint) - m_pv1LblLow[(int)m_loopBase]) * trackBarSV.Maximum / (m_pv1LblHigh[(int)m_loopBase] - m_pv1LblLow[(int)m_loopBase]));
            m_bCanChangeSV = true;
            // Keeps the last accepted slider position so that an out-of-range move can be rolled
            // back to it.
            trackSVValue = trackBarSV.Value;
            // The slider end labels repeat the band texts, so they show the same three-decimal
            // values.
            this.lblSVHigh.Text = this.txtGraphHigh.Text;
            this.lblSVLow.Text = this.txtGraphLow.Text;
            return true;
        }

        /// <summary>
        /// Switches the loop the page and the polls work on.
        /// </summary>
        private void cbxLoop_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            // Changing loop clears the trend, because its percentages are relative to that loop's
            // band.
            m_loopBase = (PID_Loop)(byte)this.cbxLoop.SelectedIndex;
            this.adamTrend1.ClearGraph();
            if (!RefreshPIDStatic())
            {
                MessageBox.Show("Hi-Lo range Setting is invalid!",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            timer1.Enabled = true;
        }

        /// <summary>
        /// Writes the chosen index as the control mode: 0 Free, 1 Auto, 2 Manual.
        /// </summary>
        private void cbxControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            int iVal = this.cbxControl.SelectedIndex;
            if (this.adamCom.Pid(m_iAddr).AsciiSetValue(m_loopBase,
                    PID_Addr.CtrlMode, iVal))
            {
                // The cached buffer is updated only after the device accepts the write, so the
                // cache matches the device.
                this.adamCom.Pid(m_iAddr).SetBufferInt(m_loopBase, PID_Addr.CtrlMode, iVal);
            }
            else
            {
                MessageBox.Show("Failed to change data!",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            // Redraw runs even after a failed write, so the combo returns to the cached mode.
            if (!RefreshPIDStatic())
            {
                MessageBox.Show("Hi-Lo range Setting is invalid!",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            timer1.Enabled = true;
        }

        private void trackBarSV_ValueChanged(object sender, System.EventArgs e)
        {
            float fSV, fSVHigh, fSVLow;

            // A value equal to the last accepted position is either the rollback or a programmatic
            // refresh, so it is ignored.
            if (trackSVValue == trackBarSV.Value)
                return;

            if (!m_bCanChangeSV)
                return;

            timer1.Enabled = false;
            // Maps the slider position onto the display band. Example: band 0..200, position 5 of
            // 20 gives 50.
            fSV = m_pv1LblLow[(int)m_loopBase] + (m_pv1LblHigh[(int)m_loopBase] - m_pv1LblLow[(int)m_loopBase]) * this.trackBarSV.Value / this.trackBarSV.Maximum;
            // Limits come from the device label high and low in the buffer, not from the display
            // band, which can be wider after PV widening. Example: band widened to 0..250 with
            // label high 200, position 20 of 20 gives 250, which is rejected and rolled back.
            fSVHigh = this.adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.PV1_LblHigh);
            fSVLow = this.adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.PV1_LblLow);
            if ((fSV >= fSVLow) && (fSV <= fSVHigh))
            {
                // The buffer copy of SV changes only after the device accepts the write.
                if (this.adamCom.Pid(m_iAddr).AsciiSetValue(m_loopBase, PID_Addr.SV_Setpoint, fSV))
                {
                    this.adamCom.Pid(m_iAddr).SetBufferFloat(m_loopBase, PID_Addr.SV_Setpoint, fSV);
                }
                else
                {
                    MessageBox.Show("Failed to set data!",
                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                // Setting this value raises ValueChanged again, but the equality check at the top
                // returns at once.
                this.trackBarSV.Value = this.trackSVValue;
                string sHint;
                sHint = " (MUST: " + fSVLow.ToString() + " <= value <= " + fSVHigh.ToString() + ")";
                MessageBox.Show("SV value is out of range!" + sHint,
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            // Redraw repositions the slider and text from the buffered SV, whether the write
            // worked or not.
            if (!RefreshPIDStatic())
            {
                MessageBox.Show("Hi-Lo range Setting is invalid!",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            timer1.Enabled = true;
        }

        /// <summary>
        /// Edits the setpoint: Enter parses the text and writes it when it differs from the
        /// buffered SV and lies within the device label limits.
        /// </summary>
        private void txtSV_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Only digits, backspace, separators and signs reach the box, and Enter commits. A
            // badly formed number such as "1-2" keeps the current SV.
            if ((e.KeyChar>='0' && e.KeyChar <='9') || (e.KeyChar==(char)8) || (e.KeyChar=='.') || (e.KeyChar==',') || (e.KeyChar=='+') || (e.KeyChar=='-'))
            {
                e.Handled = false;
            }
            else if (e.KeyChar == '\r') //enter
            {
                float fSV, fSVHigh, fSVLow;
                if (txtSV.Text.Length > 0)
                {
                    timer1.Enabled = false;
                    fSV = FormAdam4022TSet.ParseOrKeep(this.txtSV.Text, this.adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.SV_Setpoint));
                    // An unchanged value sends nothing and only redraws.
                    if (fSV != this.adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.SV_Setpoint))
                    {
                        // Same limits as the slider: the device label high and low from the
                        // buffer.
                        fSVHigh = this.adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.PV1_LblHigh);
                        fSVLow = this.adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.PV1_LblLow);
                        if ((fSV >= fSVLow) && (fSV <= fSVHigh))
                        {
                            if (this.adamCom.Pid(m_iAddr).AsciiSetValue(m_loopBase, PID_Addr.SV_Setpoint, fSV))
                            {
                                this.adamCom.Pid(m_iAddr).SetBufferFloat(m_loopBase, PID_Addr.SV_Setpoint, fSV);
                            }
                            else
                            {
                                MessageBox.Show("Failed to set data!",
                                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            }
                        }
                        else
                        {
                            string sHint;
                            sHint = " (MUST: " + fSVLow.ToString() + " <= value <= " + fSVHigh.ToString() + ")";
                            MessageBox.Show("SV value is out of range!" + sHint,
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                    }
                    // Redraw puts the text back to the buffered SV after a rejected or failed
                    // entry.
                    if (!RefreshPIDStatic())
                    {
                        MessageBox.Show("Hi-Lo range Setting is invalid!",
                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                    timer1.Enabled = true;
                }
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Edits MV as a percent of the output span; Enter converts it to engineering units and
        /// writes it when it differs from the present MV and lies within the limits.
        /// </summary>
        private void txtMV_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ((e.KeyChar>='0' && e.KeyChar <='9') || (e.KeyChar==(char)8) || (e.KeyChar=='.') || (e.KeyChar==',') || (e.KeyChar=='+') || (e.KeyChar=='-'))
            {
                e.Handled = false;
            } 
            else if (e.KeyChar == '\r')
            {
                float fValue, fMV, fMVHigh, fMVLow;
                if (txtMV.Text.Length > 0)
                {
                    timer1.Enabled = false;
                    // NaN as the fallback fails both comparisons below, so unreadable text gets
                    // the 0.0 to 100.0 message.
                    fValue = FormAdam4022TSet.ParseOrKeep(this.txtMV.Text, float.NaN);
                    if ((fValue>=0) && (fValue<=100))
                    {
                        // Converts the typed percent into engineering units of the output span.
                        // Example: 50 percent of 4..20 gives 12.
                        fMV = this.adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.MV_OutputLow) + (this.adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.MV_OutputHigh) - this.adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.MV_OutputLow))*fValue/100.0f;
                        // An entry equal to the present MV sends nothing.
                        if (fMV != this.adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.MV_Present))
                        {
                            // The allowed MV limits are read from the SVInit and SVRangeLow buffer
                            // slots.
                            fMVHigh = this.adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.SVInit);
                            fMVLow = this.adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.SVRangeLow);     
                            if ((fMV >= fMVLow) && (fMV <= fMVHigh))
                            {
                                if (this.adamCom.Pid(m_iAddr).AsciiSetValue(m_loopBase, PID_Addr.MV_Present, fMV))
                                {
                                    this.adamCom.Pid(m_iAddr).SetBufferFloat(m_loopBase, PID_Addr.MV_Present, fMV);
                                    // Moving focus off the MV box lets the poll update its text
                                    // again.
                                    this.txtSV.Focus();
                                }
                                else
                                {
                                    MessageBox.Show("Failed to set data!",
                                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                }
                            }
                            else
                            {
                                string sHint;
                                sHint = " (MUST: " + fMVLow.ToString() + " <= value <= " + fMVHigh.ToString() + ")";
                                MessageBox.Show("MV value is out of limit!" + sHint, 
                                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("MV value is out of range! (0.0~100.0)",
                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                    // Unlike the SV and band boxes, no redraw runs here; the next poll refreshes
                    // the MV text once the box loses focus.
                    timer1.Enabled = true;
                }
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Edits the in-memory display band high of the current loop; Enter checks the value and
        /// redraws.
        /// </summary>
        private void txtGraphHigh_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ((e.KeyChar>='0' && e.KeyChar <='9') || (e.KeyChar==(char)8) || (e.KeyChar=='.') || (e.KeyChar==',') || (e.KeyChar=='+') || (e.KeyChar=='-'))
            {
                e.Handled = false;
            }
            else if (e.KeyChar == '\r')
            {
                float fValue, fHigh, fLow, fSV;
                if (txtGraphHigh.Text.Length > 0)
                {
                    timer1.Enabled = false;
                    fValue = FormAdam4022TSet.ParseOrKeep(this.txtGraphHigh.Text, m_pv1LblHigh[(int)m_loopBase]);
                    // Only a changed value is checked. The new display high must be at least the
                    // setpoint and the current PV, and at most the device PV range high.
                    if (fValue != m_pv1LblHigh[(int)m_loopBase])
                    {
                        // In this handler fLow holds the current PV, not a range low.
                        fHigh = this.adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.PVRangeHigh);
                        fLow = this.adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.PV_Input);
                        fSV = this.adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.SV_Setpoint);
                        // The new high is kept only in memory. It is not written to the device,
                        // and it is lost when the band widens or the tab reloads.
                        if ((fValue <= fHigh) && (fValue >= fSV) && (fValue >= fLow))
                        {
                            m_pv1LblHigh[(int)m_loopBase] = fValue;
                        }
                        else
                        {
                            string sHint;
                            // The hint names the larger of SV and PV as the lower bound. Example:
                            // SV 50, PV 60 and range high 150 give 60 <= value <= 150.
                            if (fSV >= fLow)
                            {
                                sHint = " (MUST: " + fSV.ToString() + " <= value < " + fHigh.ToString() + ")";
                            }
                            else
                            {
                                sHint = " (MUST: " + fLow.ToString() + " <= value <= " + fHigh.ToString() + ")";
                            }
                            
                            MessageBox.Show("Value is out of range!" + sHint,
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                    }
                    if (!RefreshPIDStatic())
                    {
                        MessageBox.Show("Hi-Lo range Setting is invalid!",
                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                    timer1.Enabled = true;
                }
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Edits the in-memory display band low of the current loop; like the high, it is not
        /// written to the device.
        /// </summary>
        private void txtGraphLow_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ((e.KeyChar>='0' && e.KeyChar <='9') || (e.KeyChar==(char)8) || (e.KeyChar=='.') || (e.KeyChar==',') || (e.KeyChar=='+') || (e.KeyChar=='-'))
            {
                e.Handled = false;
            }
            else if (e.KeyChar == '\r')
            {
                float fValue, fHigh, fLow, fSV;
                if (txtGraphLow.Text.Length > 0)
                {
                    timer1.Enabled = false;
                    fValue = FormAdam4022TSet.ParseOrKeep(this.txtGraphLow.Text, m_pv1LblLow[(int)m_loopBase]);
                    // The new display low must be at least the device PV range low, and at most
                    // both the setpoint and the current PV.
                    if (fValue != m_pv1LblLow[(int)m_loopBase])
                    {
                        // In this handler fHigh holds the current PV, not a range high.
                        fHigh = this.adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.PV_Input);
                        fLow = this.adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.PVRangeLow);
                        fSV = this.adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.SV_Setpoint);
                        if ((fValue >= fLow) && (fValue <= fSV) && (fValue <= fHigh))
                        {
                            m_pv1LblLow[(int)m_loopBase] = fValue;
                        }
                        else
                        {
                            string sHint;
                            // The hint names the smaller of SV and PV as the upper bound. Example:
                            // range low 0, SV 50, PV 40 gives 0 <= value < 40.
                            if (fSV >= fHigh)
                                sHint = " (MUST: " + fLow.ToString() + " <= value < " + fHigh.ToString() + ")";
                            else
                                sHint = " (MUST: " + fLow.ToString() + " <= value <= " + fSV.ToString() + ")";
                            MessageBox.Show("Value is out of range!" + sHint,
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                    }
                    if (!RefreshPIDStatic())
                    {
                        MessageBox.Show("Hi-Lo range Setting is invalid!",
                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                    timer1.Enabled = true;
                }
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Leaving the SV or band boxes without Enter puts their text back to the cached values;
        /// the MV box is not redrawn here and waits for the next poll.
        /// </summary>
        private void txtStatic_LostFocus(object sender, System.EventArgs e)
        {
            RefreshPIDStatic();
        }

        private void btnSetting_Click(object sender, System.EventArgs e)
        {
            // The settings dialog receives the timer by reference. The timer is stopped here
            // afterwards so that the reload does not overlap a poll.
            FormAdam4022TSet aFormSet = new FormAdam4022TSet(ref timer1,
                ref adamCom, 0, m_iAddr, m_loopBase);
            aFormSet.ShowDialog();
            aFormSet.Dispose();
            timer1.Enabled = false;
            RefreshPIDStatic();
            timer1.Enabled = true;
        }

        private void btnTuning_Click(object sender, System.EventArgs e)
        {
            // The tuning dialog can change the display bands and the last slider position through
            // these references, so the static page is redrawn from them when it closes.
            FormAdam4022TTune aFormTune = new FormAdam4022TTune(
                ref trackSVValue, ref m_pv1LblHigh, ref m_pv1LblLow,
                ref m_pv2LblHigh, ref m_pv2LblLow, ref timer1,
                ref adamCom, 0, m_iAddr, m_loopBase);
            aFormTune.ShowDialog();
            aFormTune.Dispose();
            timer1.Enabled = false;
            RefreshPIDStatic();
            timer1.Enabled = true;
        }

        private void btnWaveScan_Click(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            // Limits and units per channel come from the cached range codes, so they reflect the
            // last read or applied ranges.
            float[] fMinHigh = new float[m_iAiTotal];
            float[] fMinLow = new float[m_iAiTotal];
            string[] sUnitName = new string[m_iAiTotal];
            for (int i = 0; i < m_iAiTotal; i++)
            {
                AnalogInput.GetRangeHighLow(m_Adam4000Type, m_byAiRange[i], out fMinHigh[i], out fMinLow[i]);
                sUnitName[i] = AnalogInput.GetUnitName(m_Adam4000Type, m_byAiRange[i]);
            }
            // A non-null frmWaveScan makes RefreshAIValues push samples to the graph. It is
            // cleared after the dialog so those calls stop.
            if (frmWaveScan != null)
				frmWaveScan = null;
            frmWaveScan = new FormWaveScan(m_Adam4000Type.ToString(), ref timer1,
                ref m_bChEnabled, m_iAiTotal, ref fMinHigh, ref fMinLow, ref sUnitName, m_iInterval);
			frmWaveScan.ShowDialog();
			frmWaveScan.Dispose();
			frmWaveScan = null;
            // The wave scan dialog shares the timer and can change its interval, so the interval
            // is restored here.
            timer1.Interval = m_iInterval;
            timer1.Enabled = true;
        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog aFileDlg = new SaveFileDialog();
            aFileDlg.Filter = "xml files (*.xml)|*.xml";
            // The filter has only one entry, so the FilterIndex of 2 does not match any entry.
            aFileDlg.FilterIndex = 2;
            aFileDlg.RestoreDirectory = true;
            // The default name matches the dataset name, for example "CFG_" followed by the module
            // type.
            aFileDlg.FileName = "CFG_" + m_Adam4000Type.ToString();

            if (aFileDlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    int i;
                    // The dataset name records the module type. Load rejects any file whose name
                    // differs.
                    System.Data.DataSet aDataSet = new System.Data.DataSet("CFG_" + m_Adam4000Type.ToString());
                    System.Data.DataTable aDataTable;
                    System.Data.DataRow aDataRow;

                    aDataTable = new System.Data.DataTable("Module");
                    aDataTable.Columns.Add("Baudrate");
                    aDataTable.Columns.Add("Checksum");
                    aDataTable.Columns.Add("Protocol");
                    aDataTable.Columns.Add("TemperatureUnit");
                    aDataRow = aDataTable.NewRow();
                    // Module values are stored as list indexes and "True"/"False" text, which Load
                    // converts back with Convert.
                    aDataRow["Baudrate"] = this.cbxBaud.SelectedIndex.ToString();
                    aDataRow["Checksum"] = this.chkboxChecksum.Checked.ToString();
                    aDataRow["Protocol"] = this.cbxProtocol.SelectedIndex.ToString();
                    aDataRow["TemperatureUnit"] = this.cbxTemperature.SelectedIndex.ToString();
                    aDataTable.Rows.Add(aDataRow);
                    aDataSet.Tables.Add(aDataTable);

                    aDataTable = new System.Data.DataTable("AiRange");
                    for (i = 0; i < m_iAiTotal; i++)
                    {
                        aDataTable.Columns.Add("Ch" + i.ToString());
                    }
                    aDataRow = aDataTable.NewRow();
                    // One column is written per channel, using the cached ranges and masks, not
                    // fresh reads from the device.
                    for (i = 0; i < aDataTable.Columns.Count; i++)
                    {
                        aDataRow[i] = m_byAiRange[i].ToString();
                    }
                    aDataTable.Rows.Add(aDataRow);
                    aDataSet.Tables.Add(aDataTable);

                    aDataTable = new System.Data.DataTable("AiMask");
                    for (i = 0; i < m_iAiTotal; i++)
                    {
                        aDataTable.Columns.Add("Ch" + i.ToString());
                    }
                    aDataRow = aDataTable.NewRow();
                    for (i = 0; i < aDataTable.Columns.Count; i++)
                    {
                        // Enabled flags are stored as "True"/"False" text, read back with
                        // Convert.ToBoolean.
                        aDataRow[i] = m_bChEnabled[i].ToString();
                    }
                    aDataTable.Rows.Add(aDataRow);
                    aDataSet.Tables.Add(aDataTable);

                    aDataTable = new System.Data.DataTable("AoRange");
                    for (i = 0; i < m_iAoTotal; i++)
                    {
                        aDataTable.Columns.Add("Ch" + i.ToString());
                    }
                    aDataRow = aDataTable.NewRow();
                    for (i = 0; i < aDataTable.Columns.Count; i++)
                    {
                        aDataRow[i] = m_byAoRange[i].ToString();
                    }
                    aDataTable.Rows.Add(aDataRow);
                    aDataSet.Tables.Add(aDataTable);

                    Cursor.Current = Cursors.WaitCursor;
                    // Any exception from building or writing the file is caught below and shown in
                    // a message box.
                    ClassBasicFcn.SaveXmlDataset(aFileDlg.FileName, ref aDataSet);
                    Cursor.Current = Cursors.Default;
                }
                catch (Exception ex)
                {
                    string sMsg = ex.Message;
                    string sCaption = "Exception";
                    MessageBox.Show(sMsg, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Restores module settings, input ranges, input enable mask and output ranges from a saved
        /// file, in that order, each through the same apply methods the buttons use.
        /// </summary>
        private void btnLoad_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog aFileDlg = new OpenFileDialog();
            aFileDlg.Filter = "xml files (*.xml)|*.xml";
            // With FilterIndex 0 the dialog opens on its first and only filter.
            aFileDlg.FilterIndex = 0;
            aFileDlg.RestoreDirectory = true;

            if (aFileDlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    System.Data.DataSet aDataSet;
                    // A false return from the read ends the load without a message.
                    if (ClassBasicFcn.GetXmlDataset(aFileDlg.FileName, out aDataSet))
                    {
                        // Files saved for another module type are refused before anything is
                        // written.
                        if (aDataSet.DataSetName != "CFG_" + m_Adam4000Type.ToString())
                        {
		                    MessageBox.Show("The file is illegal!\nPlease select the configuration file of " + m_Adam4000Type.ToString(),
		                        "Error",MessageBoxButtons.OK,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
                            return;
                        }

                        System.Data.DataTable aDataTable;
                        System.Data.DataRow aDataRow;
                        // Each table is looked up by name and skipped when absent, so a partial
                        // file applies only what it holds.
                        aDataTable = aDataSet.Tables["Module"];
                        if (aDataTable != null)
                        {
                            // Baud, checksum, protocol and unit from the file apply only at
                            // address 0. At other addresses the current settings are re-applied
                            // instead, which still writes the address.
                            if (m_iAddr == 0)
                            {
                                ApplyModule(System.Convert.ToInt32(aDataTable.Rows[0]["Baudrate"].ToString()),
                                    System.Convert.ToBoolean(aDataTable.Rows[0]["Checksum"].ToString()),
                                    System.Convert.ToInt32(aDataTable.Rows[0]["Protocol"].ToString()),
                                    System.Convert.ToInt32(aDataTable.Rows[0]["TemperatureUnit"].ToString()));
                            }
                            else
                            {
	                            MessageBox.Show("Basic module setting can only be set at initial mode.\n" +
	                                "Ex: Baudrate, Checksum, Protocol, Dataformat","Information",MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
                                ApplyModule(this.cbxBaud.SelectedIndex,
                                    this.chkboxChecksum.Checked,
                                    this.cbxProtocol.SelectedIndex,
                                    this.cbxTemperature.SelectedIndex);
                            }
                        }
                        // Repaints between steps, since the applies below are slow and show their
                        // own message boxes.
                        this.Update();
                        aDataTable = aDataSet.Tables["AiRange"];
                        if (aDataTable != null)
                        {
                            aDataRow = aDataTable.Rows[0];
                            Cursor.Current = Cursors.WaitCursor;
                            for (int i = 0; i < aDataTable.Columns.Count; i++)
                            {
                                // Only the last channel shows the done message, so restoring
                                // several channels gives one confirmation.
                                if (i == aDataTable.Columns.Count - 1)
                                {
                                    // The stored code is turned into a list index here, and
                                    // ApplyRange turns that index back into a code before writing
                                    // it.
                                    ApplyRange(i, AnalogInput.GetRangeIndex(m_Adam4000Type, System.Convert.ToByte(aDataRow[i])), true);
                                }
                                else
                                {
                                    ApplyRange(i, AnalogInput.GetRangeIndex(m_Adam4000Type, System.Convert.ToByte(aDataRow[i])), false);
                                }
                            }
                            Cursor.Current = Cursors.Default;
                        }
                        this.Update();
                        aDataTable = aDataSet.Tables["AiMask"];
                        if (aDataTable != null)
                        {
                            // The mask array length comes from the file's column count, not from
                            // the channel total of the module.
                            bool[] bEnable = new bool[aDataTable.Columns.Count];
                            aDataRow = aDataTable.Rows[0];
                            for (int i = 0; i < aDataTable.Columns.Count; i++)
                            {
                                bEnable[i] = System.Convert.ToBoolean(aDataRow[i]);
                            }
                            // ApplyCh shows its own done or failed message.
                            ApplyCh(bEnable);
                        }
                        aDataTable = aDataSet.Tables["AoRange"];
                        if (aDataTable != null)
                        {
                            aDataRow = aDataTable.Rows[0];
                            Cursor.Current = Cursors.WaitCursor;
                            for (int i = 0; i < aDataTable.Columns.Count; i++)
                            {
                                if (i == aDataTable.Columns.Count - 1)
                                {
                                    // The last output channel shows the done message, and each
                                    // apply also refreshes the output page's combo, trim labels
                                    // and slider.
                                    ApplyAOConfig(i, AnalogOutput.GetRangeIndex(m_Adam4000Type, System.Convert.ToByte(aDataRow[i])), true);
                                }
                                else
                                {
                                    ApplyAOConfig(i, AnalogOutput.GetRangeIndex(m_Adam4000Type, System.Convert.ToByte(aDataRow[i])), false);
                                }
                            }
                            Cursor.Current = Cursors.Default;
                        }
                        this.Update();
                    }
                }
                catch (Exception ex)
                {
                    string sMsg = ex.Message;
                    string sCaption = "Exception";
                    // A bad cell, for example text Convert cannot parse, lands here; steps applied
                    // before it stay applied on the device.
                    MessageBox.Show(sMsg, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }       
        }
    }
}
