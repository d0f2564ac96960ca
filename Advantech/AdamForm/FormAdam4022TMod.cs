/*
 * Provides the operator page for one ADAM-4022T module over Modbus: module details, analog and
 * digital inputs, analog and digital outputs, and two PID loops. The constructor sizes the caches
 * and fills the combo lists and Modbus tables from the library's channel and range counts, and
 * Load reads the module details and sets the timer interval. Selecting a tab stops the timer,
 * loads that page's static data, then starts timer1 again; each tick calls the refresh method for
 * the visible tab and inner tab, and counts successes and consecutive failures. Every write
 * handler stops the timer, writes through adamCom, reads the value back, then restarts the timer.
 * The PID page reads through the buffer behind adamCom.Pid(m_iAddr), and keeps its own per-loop
 * display ranges in arrays indexed by m_loopBase.
 */
using Advantech.Adam;
using Advantech.Graph;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.AdamForm {
    /// <summary>
    /// A borderless, maximized form that borrows the caller's status strip, tree view and AdamCom
    /// connection. Status item 0 holds the module name, item 1 the polling state and counters, and
    /// item 2 the accumulated read-error text.
    /// </summary>
    public class FormAdam4022TMod : Form {
        private TabControl tabControlChannel;
        private TabPage tabPageModule;
        private TextBox txtProtocol;
        private TextBox txtBaudrate;
        private TextBox txtAddrDec;
        private ComboBox cbxTemperature;
        private Label labelTemperature;
        private Label label7;
        private Label label6;
        private TextBox txtAddrHex;
        private Label label5;
        private Label label3;
        private Label label2;
        private TextBox txtVersion;
        private Label label1;
        private TabPage tabPageInput;
        private Panel panel1;
        private Button btnApplyRange;
        private ComboBox cbxAIChannel;
        private ComboBox cbxInputRange;
        private Label label11;
        private Label label12;
        private TabControl tabControlInput;
        private TabPage tabPageChannel;
        private Panel panelDO;
        private AdamLight adamLightDI1;
        private AdamLight adamLightDI0;
        private Button btnCh1;
        private Button btnCh0;
        private Button btnApplyCh;
        private CheckBox chkboxCh3;
        private TextBox txtAIValue3;
        private CheckBox chkboxCh2;
        private TextBox txtAIValue2;
        private CheckBox chkboxCh1;
        private TextBox txtAIValue1;
        private CheckBox chkboxCh0;
        private TextBox txtAIValue0;
        private TabPage tabPageModbus;
        private ListView listViewModbusInput;
        private ColumnHeader columnHeaderLocation;
        private ColumnHeader columnHeaderType;
        private ColumnHeader columnHeaderValDec;
        private ColumnHeader columnHeaderValHex;
        private ColumnHeader columnHeaderDescription;
        private TabPage tabPageOutput;
        private TabControl tabControlOutput;
        private TabPage tabPageChannelOut;
        private Panel panel6;
        private AdamLight adamLightDO1;
        private AdamLight adamLightDO0;
        private Button btnDOCh1;
        private Button btnDOCh0;
        private Panel panelOutput;
        private Button btnApplyOutput;
        private TextBox txtOutputValue;
        private Label label8;
        private Label lblHigh;
        private Label lblLow;
        private TrackBar trackBar1;
        private Button btnApplyAOConfig;
        private ComboBox cbxOutputRange;
        private Label label9;
        private ComboBox cbxAOChannel;
        private Label label10;
        private TextBox txtCurrentValue;
        private Label label14;
        private TabPage tabPageModbusOut;
        private ListView listViewModbusOutput;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private TabPage tabPagePID;
        private Panel panel10;
        private Label label22;
        private Panel panel9;
        private Label label23;
        private Panel panel8;
        private Label label24;
        private AdamTrend adamTrend1;
        private TextBox txtGraphLow;
        private TextBox txtGraphHigh;
        private Button btnTuning;
        private Button btnSetting;
        private Panel panel7;
        private AdamLight adamLightMV;
        private AdamLight adamLightPV;
        private TextBox txtMVAlarm;
        private TextBox txtPVAlarm;
        private Label label16;
        private Label label21;
        private Panel panel4;
        private Label label20;
        private Label lblSVHigh;
        private Label lblSVLow;
        private TextBox txtMV;
        private ProgressBar progressBarMV;
        private TextBox txtPV;
        private ProgressBar progressBarPV;
        private TrackBar trackBarSV;
        private TextBox txtSV;
        private Label label19;
        private Label label18;
        private Label label17;
        private ComboBox cbxControl;
        private ComboBox cbxLoop;
        private Label label13;
        private Label label15;

        private Label lblTitle;
        /// <summary>
        /// timer1 is the only polling source. Every handler that talks to the device disables it
        /// first and enables it again at the end. The settings, tuning and trend dialogs receive it
        /// by ref.
        /// </summary>
        private Timer timer1;
        private IContainer components;

        private TreeView m_ComTree;
        /// <summary>
        /// Only Items[0], Items[1] and Items[2] are used, so the strip passed in must have at least
        /// three items.
        /// </summary>
        private StatusStrip m_statusBarMain;

        /// <summary>
        /// All device traffic goes through this shared object, using Modbus(m_iAddr) for register
        /// and coil access and Pid(m_iAddr) for the buffered PID loop data.
        /// </summary>
        private AdamCom adamCom;

        /// <summary>
        /// This type is passed to every AnalogInput and AnalogOutput helper call, so range names,
        /// codes, formats and scaling all follow it.
        /// </summary>
        private Adam4000Type m_Adam4000Type;
        private int m_iAddr;
        /// <summary>
        /// Holds the cached AI range code per channel. RefreshAiRange and RefreshAllAiRange fill
        /// it, and every scaling and range-name lookup for inputs reads from here, not from the
        /// device.
        /// </summary>
        private byte[] m_byAiRange;
        /// <summary>
        /// Holds the cached AO range code per channel. Only RefreshAoRange writes it, so a channel
        /// never selected keeps the array's initial code 0.
        /// </summary>
        private byte[] m_byAoRange;
        /// <summary>
        /// Holds the per-channel enable flags decoded from register 221 by RefreshAiEnable. It is
        /// also passed by ref to the trend dialog.
        /// </summary>
        private bool[] m_bAiEnable;
        private int m_iAiTotal;
        private int m_iAoTotal;
        private int m_iDiTotal;
        private int m_iDoTotal;
        /// <summary>
        /// The polling period in milliseconds, taken from the caller. It is applied in Load and
        /// again after the trend dialog closes.
        /// </summary>
        private int m_iInterval;
        /// <summary>
        /// Counts consecutive failed ticks. It is reset on a successful tick and whenever a tab is
        /// selected.
        /// </summary>
        private int m_iFailCount;
        /// <summary>
        /// Counts successful ticks since Load. It is never reset afterwards and drives both the
        /// status text and the periodic GC.Collect call.
        /// </summary>
        private int m_iScanCount;
        /// <summary>
        /// The three samples handed to adamTrend1.UpdateGraph on each PID refresh.
        /// </summary>
        private float[] m_dVals;
        /// <summary>
        /// Non-null only while the trend dialog opened by btnWaveScan_Click is showing.
        /// RefreshAiValues checks it before pushing data.
        /// </summary>
        private Advantech.IOUserCtl.FormWaveScan frmWaveScan;

        /// <summary>
        /// The PID loop shown on the PID page. Convert.ToInt32 of it indexes the four display-range
        /// arrays, so LOOP_0 maps to 0 and LOOP_1 maps to 1.
        /// </summary>
        public PID_Loop m_loopBase;
        /// <summary>
        /// Holds the graph high per loop. It starts as SV_HI_LIM and is raised by RefreshPIDValue
        /// or edited through txtGraphHigh. The low array below pairs with it, and together they are
        /// the divisor span of every PID percent and slider formula.
        /// </summary>
        public float[] m_pv1LblHigh = new float[2];
        public float[] m_pv1LblLow = new float[2];
        /// <summary>
        /// Holds the HI_SCALE and LO_SCALE values per loop. In this form they are only checked for
        /// equality, which would make the page invalid. The tuning dialog receives them by ref.
        /// </summary>
        public float[] m_pv2LblHigh = new float[2];
        public float[] m_pv2LblLow = new float[2];
        /// <summary>
        /// The SV slider position last computed by RefreshPIDStatic. trackBarSV_ValueChanged
        /// compares against it so that programmatic moves of the slider do not write a set point.
        /// </summary>
        public int trackSVValue;
        private Button btnWaveScan;

        /// <summary>
        /// Stores the shared objects and settings, and builds every list whose size depends on the
        /// module type. Nothing is read from the device here; that starts in Load.
        /// </summary>
        public FormAdam4022TMod(ref StatusStrip statusBarMain, ref TreeView tree, ref AdamCom adamCom, int i_iAddr, Adam4000Type i_Adam4000Type, int i_iBaud, int i_iInterval) {
            // The wait cursor set here is restored at the end of FormAdam4022TMod_Load.
            Cursor.Current = Cursors.WaitCursor;

            // This must run first, because every line below touches controls that it creates.
            InitializeComponent();

            m_ComTree = tree;
            m_statusBarMain = statusBarMain;
            this.adamCom = adamCom;
            this.m_iAddr = i_iAddr;
            this.m_Adam4000Type = i_Adam4000Type;
            this.m_iInterval = i_iInterval;

            // Device data
            txtBaudrate.Text = i_iBaud.ToString() + " bps";
            // The protocol text is fixed to MODBUS, because this form only uses Modbus register
            // calls.
            txtProtocol.Text = Adam_Protocol.MODBUS.ToString();
            lblTitle.Text = "ADAM-4022T  (MODBUS)";
            m_statusBarMain.Items[0].Text = "ADAM-4022T:";
            // The item order matters: index 0 is Celsius and any other index is Fahrenheit in
            // RefreshAiValue.
            cbxTemperature.Items.Add(Adam_Temperature.CELSIUS.ToString());
            cbxTemperature.Items.Add(Adam_Temperature.FAHRENHEIT.ToString());
            cbxTemperature.SelectedIndex = 0;

            // These four totals size the caches, the channel combos and the Modbus table rows, so
            // all later loops run to these counts.
            m_iAiTotal = AnalogInput.GetChannelTotal(m_Adam4000Type);
            m_iAoTotal = AnalogOutput.GetChannelTotal(m_Adam4000Type);
            m_iDiTotal = DigitalInput.GetChannelTotal(m_Adam4000Type);
            m_iDoTotal = DigitalOutput.GetChannelTotal(m_Adam4000Type);

            // Loop channel list
            for (int i = 0; i < m_iAiTotal; i++) {
                // The item text is just the channel number, and every handler uses SelectedIndex
                // directly as the channel.
                cbxAIChannel.Items.Add(i.ToString());
            }

            for (int i = 0; i < m_iAoTotal; i++) {
                cbxAOChannel.Items.Add(i.ToString());
            }

            // Add all input range strings for references
            int iRangeTotal = AnalogInput.GetRangeTotal(m_Adam4000Type);
            // Item i holds the name of the code GetRangeCode(type, i), so a combo index and a
            // range code convert both ways through GetRangeCode and GetRangeIndex.
            for (int i = 0; i < iRangeTotal; i++) {
                // Each name is looked up from the code, not the index, so the text matches what
                // GetRangeName returns later for the cached codes.
                cbxInputRange.Items.Add(AnalogInput.GetRangeName(m_Adam4000Type,
                AnalogInput.GetRangeCode(m_Adam4000Type, i)));
            }

            // Add all output range strings for references
            iRangeTotal = AnalogOutput.GetRangeTotal(m_Adam4000Type);
            for (int i = 0; i < iRangeTotal; i++) {
                cbxOutputRange.Items.Add(AnalogOutput.GetRangeName(m_Adam4000Type,
                    AnalogOutput.GetRangeCode(m_Adam4000Type, i)));
            }

            // Modbus channel table for reading
            int iLocNum = 0;
            // The input table rows are DI bits first, then AI values from 40001, then AI status
            // from 40021. The refresh code finds rows by these offsets.
            for (int i = 0; i < m_iDiTotal; i++) {
                // Bit rows are zero padded to five digits. For example, two DI channels give rows
                // 00001 and 00002.
                iLocNum++;
                listViewModbusInput.Items.Add(new ListViewItem(iLocNum.ToString("00000")));
                listViewModbusInput.Items[i].SubItems.Add("Bit");
                listViewModbusInput.Items[i].SubItems.Add("*");
                listViewModbusInput.Items[i].SubItems.Add("*");
                listViewModbusInput.Items[i].SubItems.Add("----");
            }
            iLocNum = 40000;
            for (int i = 0; i < m_iAiTotal; i++) {
                iLocNum++;
                // For example, with two DI and four AI channels, rows 2 to 5 are labelled 40001 to
                // 40004.
                listViewModbusInput.Items.Add(new ListViewItem(iLocNum.ToString()));
                listViewModbusInput.Items[i + m_iDiTotal].SubItems.Add("Word");
                listViewModbusInput.Items[i + m_iDiTotal].SubItems.Add("*****");
                listViewModbusInput.Items[i + m_iDiTotal].SubItems.Add("****");
                listViewModbusInput.Items[i + m_iDiTotal].SubItems.Add("----");
            }
            iLocNum = 40020;
            for (int i = 0; i < m_iAiTotal; i++) {
                iLocNum++;
                // These status rows follow the value rows, so with two DI and four AI channels
                // they are rows 6 to 9, labelled 40021 to 40024.
                listViewModbusInput.Items.Add(new ListViewItem(iLocNum.ToString()));
                listViewModbusInput.Items[i + m_iDiTotal + m_iAiTotal].SubItems.Add("Word");
                listViewModbusInput.Items[i + m_iDiTotal + m_iAiTotal].SubItems.Add("*****");
                listViewModbusInput.Items[i + m_iDiTotal + m_iAiTotal].SubItems.Add("****");
                listViewModbusInput.Items[i + m_iDiTotal + m_iAiTotal].SubItems.Add("----");
            }

            // Modbus channel table for polling
            iLocNum = 16;
            // The output table rows are DO bits from 00017 first, then AO values from 40011.
            for (int i = 0; i < m_iDoTotal; i++) {
                iLocNum++;
                // Output bit rows are numbered from 00017, matching the coils that RefreshDoLight
                // reads and the DO buttons write.
                listViewModbusOutput.Items.Add(new ListViewItem(iLocNum.ToString("00000")));
                listViewModbusOutput.Items[i].SubItems.Add("Bit");
                listViewModbusOutput.Items[i].SubItems.Add("*");
                listViewModbusOutput.Items[i].SubItems.Add("*");
                listViewModbusOutput.Items[i].SubItems.Add("----");
            }
            iLocNum = 40010;
            for (int i = 0; i < m_iAoTotal; i++) {
                iLocNum++;
                // Word rows follow the DO rows. For example, two DO and two AO channels give rows
                // 2 and 3, labelled 40011 and 40012.
                listViewModbusOutput.Items.Add(new ListViewItem(iLocNum.ToString()));
                listViewModbusOutput.Items[i + m_iDoTotal].SubItems.Add("Word");
                listViewModbusOutput.Items[i + m_iDoTotal].SubItems.Add("*****");
                listViewModbusOutput.Items[i + m_iDoTotal].SubItems.Add("****");
                listViewModbusOutput.Items[i + m_iDoTotal].SubItems.Add("----");
            }

            // These arrays are sized from the channel totals. The UI code indexes channels 0..3,
            // so it relies on at least four AI channels.
            m_byAiRange = new byte[m_iAiTotal];
            m_bAiEnable = new bool[m_iAiTotal];
            m_byAoRange = new byte[m_iAoTotal];
            // There are three trend pens: SV percent, PV percent and MV percent, in that order.
            m_dVals = new float[3];
        }

        /// <summary>
        /// Disposing components also disposes timer1, because InitializeComponent creates the timer
        /// inside that container.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out every control and wires its handlers. Several set values that the
        /// logic depends on: the tab order Module, Input, Output and PID matches the indexes 0 to 3
        /// checked in tabControlChannel_SelectedIndexChanged and timer1_Tick; trackBar1 spans raw
        /// 0..4095; trackBarSV spans 0..20; cbxControl lists Free, Auto and Manual in mode order;
        /// and cbxLoop lists loops 0 and 1. timer1 gets no interval here, so Load sets it.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdam4022TMod));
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
            this.tabControlChannel = new System.Windows.Forms.TabControl();
            this.tabPageModule = new System.Windows.Forms.TabPage();
            this.txtProtocol = new System.Windows.Forms.TextBox();
            this.txtBaudrate = new System.Windows.Forms.TextBox();
            this.txtAddrDec = new System.Windows.Forms.TextBox();
            this.cbxTemperature = new System.Windows.Forms.ComboBox();
            this.labelTemperature = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtAddrHex = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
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
            this.tabControlInput = new System.Windows.Forms.TabControl();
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
            this.tabPageModbus = new System.Windows.Forms.TabPage();
            this.listViewModbusInput = new System.Windows.Forms.ListView();
            this.columnHeaderLocation = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderValDec = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderValHex = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDescription = new System.Windows.Forms.ColumnHeader();
            this.tabPageOutput = new System.Windows.Forms.TabPage();
            this.tabControlOutput = new System.Windows.Forms.TabControl();
            this.tabPageChannelOut = new System.Windows.Forms.TabPage();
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
            this.btnApplyAOConfig = new System.Windows.Forms.Button();
            this.cbxOutputRange = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cbxAOChannel = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtCurrentValue = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tabPageModbusOut = new System.Windows.Forms.TabPage();
            this.listViewModbusOutput = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.tabPagePID = new System.Windows.Forms.TabPage();
            this.lblTitle = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabControlChannel.SuspendLayout();
            this.tabPageModule.SuspendLayout();
            this.tabPageInput.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControlInput.SuspendLayout();
            this.tabPageChannel.SuspendLayout();
            this.panelDO.SuspendLayout();
            this.tabPageModbus.SuspendLayout();
            this.tabPageOutput.SuspendLayout();
            this.tabControlOutput.SuspendLayout();
            this.tabPageChannelOut.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panelOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.tabPageModbusOut.SuspendLayout();
            this.tabPagePID.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarSV)).BeginInit();
            this.SuspendLayout();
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
            this.adamTrend1.DrawType = Advantech.Graph.DrawType.LINE;
            this.adamTrend1.GridBackColor = System.Drawing.Color.Black;
            this.adamTrend1.GridColor = System.Drawing.Color.DarkGreen;
            this.adamTrend1.HorLabOrientation = Advantech.Graph.enumHorLabOrientation.horLabOrientation_0;
            this.adamTrend1.HorLabType = Advantech.Graph.enumHorLabType.labType_14;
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
            this.adamTrend1.Registration = "YOUR_REGISTRATION_KEY";
            this.adamTrend1.Size = new System.Drawing.Size(456, 160);
            this.adamTrend1.TabIndex = 6;
            this.adamTrend1.Text = "adamTrend1";
            this.adamTrend1.VerLabOrientation = Advantech.Graph.enumVerLabOrientation.verLabOrientation_0;
            this.adamTrend1.VerLabUnit = "";
            // 
            // txtGraphLow
            // 
            this.txtGraphLow.Location = new System.Drawing.Point(8, 312);
            this.txtGraphLow.Name = "txtGraphLow";
            this.txtGraphLow.Size = new System.Drawing.Size(64, 20);
            this.txtGraphLow.TabIndex = 7;
            this.txtGraphLow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGraphLow_KeyPress);
            this.txtGraphLow.Leave += new System.EventHandler(this.txtStatic_LostFocus);
            // 
            // txtGraphHigh
            // 
            this.txtGraphHigh.Location = new System.Drawing.Point(8, 176);
            this.txtGraphHigh.Name = "txtGraphHigh";
            this.txtGraphHigh.Size = new System.Drawing.Size(64, 20);
            this.txtGraphHigh.TabIndex = 8;
            this.txtGraphHigh.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGraphHigh_KeyPress);
            this.txtGraphHigh.Leave += new System.EventHandler(this.txtStatic_LostFocus);
            // 
            // btnTuning
            // 
            this.btnTuning.Location = new System.Drawing.Point(464, 8);
            this.btnTuning.Name = "btnTuning";
            this.btnTuning.Size = new System.Drawing.Size(72, 32);
            this.btnTuning.TabIndex = 9;
            this.btnTuning.Text = "Tuning";
            this.btnTuning.Click += new System.EventHandler(this.btnTuning_Click);
            // 
            // btnSetting
            // 
            this.btnSetting.Location = new System.Drawing.Point(384, 8);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(72, 32);
            this.btnSetting.TabIndex = 10;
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
            this.adamLightMV.Style = Advantech.Graph.LightStyle.Switch;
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
            this.adamLightPV.Style = Advantech.Graph.LightStyle.Switch;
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
            this.txtMV.TabIndex = 3;
            this.txtMV.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMV_KeyPress);
            this.txtMV.Leave += new System.EventHandler(this.txtStatic_LostFocus);
            // 
            // progressBarMV
            // 
            this.progressBarMV.Location = new System.Drawing.Point(56, 120);
            this.progressBarMV.Name = "progressBarMV";
            this.progressBarMV.Size = new System.Drawing.Size(112, 24);
            this.progressBarMV.TabIndex = 4;
            // 
            // txtPV
            // 
            this.txtPV.Location = new System.Drawing.Point(176, 72);
            this.txtPV.Name = "txtPV";
            this.txtPV.ReadOnly = true;
            this.txtPV.Size = new System.Drawing.Size(56, 20);
            this.txtPV.TabIndex = 5;
            // 
            // progressBarPV
            // 
            this.progressBarPV.Location = new System.Drawing.Point(56, 72);
            this.progressBarPV.Name = "progressBarPV";
            this.progressBarPV.Size = new System.Drawing.Size(112, 24);
            this.progressBarPV.TabIndex = 6;
            // 
            // trackBarSV
            // 
            this.trackBarSV.LargeChange = 2;
            this.trackBarSV.Location = new System.Drawing.Point(48, 16);
            this.trackBarSV.Maximum = 20;
            this.trackBarSV.Name = "trackBarSV";
            this.trackBarSV.Size = new System.Drawing.Size(128, 45);
            this.trackBarSV.TabIndex = 7;
            this.trackBarSV.ValueChanged += new System.EventHandler(this.trackBarSV_ValueChanged);
            // 
            // txtSV
            // 
            this.txtSV.Location = new System.Drawing.Point(176, 16);
            this.txtSV.Name = "txtSV";
            this.txtSV.Size = new System.Drawing.Size(56, 20);
            this.txtSV.TabIndex = 8;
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
            this.cbxControl.TabIndex = 13;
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
            this.cbxLoop.TabIndex = 14;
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
            this.tabControlChannel.TabIndex = 2;
            this.tabControlChannel.SelectedIndexChanged += new System.EventHandler(this.tabControlChannel_SelectedIndexChanged);
            // 
            // tabPageModule
            // 
            this.tabPageModule.Controls.Add(this.txtProtocol);
            this.tabPageModule.Controls.Add(this.txtBaudrate);
            this.tabPageModule.Controls.Add(this.txtAddrDec);
            this.tabPageModule.Controls.Add(this.cbxTemperature);
            this.tabPageModule.Controls.Add(this.labelTemperature);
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
            this.tabPageModule.Size = new System.Drawing.Size(544, 365);
            this.tabPageModule.TabIndex = 0;
            this.tabPageModule.Text = "Module setting";
            // 
            // txtProtocol
            // 
            this.txtProtocol.Location = new System.Drawing.Point(136, 112);
            this.txtProtocol.Name = "txtProtocol";
            this.txtProtocol.ReadOnly = true;
            this.txtProtocol.Size = new System.Drawing.Size(168, 20);
            this.txtProtocol.TabIndex = 0;
            // 
            // txtBaudrate
            // 
            this.txtBaudrate.Location = new System.Drawing.Point(136, 48);
            this.txtBaudrate.Name = "txtBaudrate";
            this.txtBaudrate.ReadOnly = true;
            this.txtBaudrate.Size = new System.Drawing.Size(168, 20);
            this.txtBaudrate.TabIndex = 1;
            // 
            // txtAddrDec
            // 
            this.txtAddrDec.Location = new System.Drawing.Point(232, 16);
            this.txtAddrDec.Name = "txtAddrDec";
            this.txtAddrDec.ReadOnly = true;
            this.txtAddrDec.Size = new System.Drawing.Size(40, 20);
            this.txtAddrDec.TabIndex = 2;
            // 
            // cbxTemperature
            // 
            this.cbxTemperature.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTemperature.Location = new System.Drawing.Point(136, 144);
            this.cbxTemperature.Name = "cbxTemperature";
            this.cbxTemperature.Size = new System.Drawing.Size(168, 22);
            this.cbxTemperature.TabIndex = 3;
            // 
            // labelTemperature
            // 
            this.labelTemperature.Location = new System.Drawing.Point(16, 144);
            this.labelTemperature.Name = "labelTemperature";
            this.labelTemperature.Size = new System.Drawing.Size(112, 24);
            this.labelTemperature.TabIndex = 4;
            this.labelTemperature.Text = "Temperature unit:";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(16, 112);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(112, 24);
            this.label7.TabIndex = 5;
            this.label7.Text = "Protocol:";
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
            this.txtAddrHex.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(280, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 24);
            this.label5.TabIndex = 8;
            this.label5.Text = "Dec";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 24);
            this.label3.TabIndex = 9;
            this.label3.Text = "Baudrate:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 24);
            this.label2.TabIndex = 10;
            this.label2.Text = "Address:";
            // 
            // txtVersion
            // 
            this.txtVersion.Location = new System.Drawing.Point(136, 80);
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.ReadOnly = true;
            this.txtVersion.Size = new System.Drawing.Size(168, 20);
            this.txtVersion.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 24);
            this.label1.TabIndex = 12;
            this.label1.Text = "Firmware version:";
            // 
            // tabPageInput
            // 
            this.tabPageInput.Controls.Add(this.panel1);
            this.tabPageInput.Controls.Add(this.tabControlInput);
            this.tabPageInput.Location = new System.Drawing.Point(4, 23);
            this.tabPageInput.Name = "tabPageInput";
            this.tabPageInput.Size = new System.Drawing.Size(544, 365);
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
            this.panel1.Size = new System.Drawing.Size(528, 128);
            this.panel1.TabIndex = 0;
            // 
            // btnApplyRange
            // 
            this.btnApplyRange.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyRange.Location = new System.Drawing.Point(272, 40);
            this.btnApplyRange.Name = "btnApplyRange";
            this.btnApplyRange.Size = new System.Drawing.Size(88, 32);
            this.btnApplyRange.TabIndex = 0;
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
            this.cbxAIChannel.TabIndex = 1;
            this.cbxAIChannel.SelectedIndexChanged += new System.EventHandler(this.cbxAIChannel_SelectedIndexChanged);
            // 
            // cbxInputRange
            // 
            this.cbxInputRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxInputRange.Location = new System.Drawing.Point(80, 48);
            this.cbxInputRange.Name = "cbxInputRange";
            this.cbxInputRange.Size = new System.Drawing.Size(184, 22);
            this.cbxInputRange.TabIndex = 2;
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
            // tabControlInput
            // 
            this.tabControlInput.Controls.Add(this.tabPageChannel);
            this.tabControlInput.Controls.Add(this.tabPageModbus);
            this.tabControlInput.Location = new System.Drawing.Point(8, 144);
            this.tabControlInput.Name = "tabControlInput";
            this.tabControlInput.SelectedIndex = 0;
            this.tabControlInput.Size = new System.Drawing.Size(528, 208);
            this.tabControlInput.TabIndex = 1;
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
            this.tabPageChannel.Size = new System.Drawing.Size(520, 181);
            this.tabPageChannel.TabIndex = 0;
            this.tabPageChannel.Text = "Channel setting";
            // 
            // btnWaveScan
            // 
            this.btnWaveScan.Location = new System.Drawing.Point(96, 104);
            this.btnWaveScan.Name = "btnWaveScan";
            this.btnWaveScan.Size = new System.Drawing.Size(96, 32);
            this.btnWaveScan.TabIndex = 28;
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
            this.adamLightDI1.Style = Advantech.Graph.LightStyle.Switch;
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
            this.adamLightDI0.Style = Advantech.Graph.LightStyle.Switch;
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
            this.btnCh1.TabIndex = 2;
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
            this.btnCh0.TabIndex = 3;
            this.btnCh0.Text = "DI 0";
            this.btnCh0.UseVisualStyleBackColor = false;
            // 
            // btnApplyCh
            // 
            this.btnApplyCh.Location = new System.Drawing.Point(272, 104);
            this.btnApplyCh.Name = "btnApplyCh";
            this.btnApplyCh.Size = new System.Drawing.Size(104, 32);
            this.btnApplyCh.TabIndex = 1;
            this.btnApplyCh.Text = "Apply change";
            this.btnApplyCh.Click += new System.EventHandler(this.btnApplyCh_Click);
            // 
            // chkboxCh3
            // 
            this.chkboxCh3.Location = new System.Drawing.Point(200, 56);
            this.chkboxCh3.Name = "chkboxCh3";
            this.chkboxCh3.Size = new System.Drawing.Size(64, 24);
            this.chkboxCh3.TabIndex = 2;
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
            this.chkboxCh2.TabIndex = 4;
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
            this.chkboxCh1.TabIndex = 6;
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
            this.chkboxCh0.TabIndex = 8;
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
            // tabPageModbus
            // 
            this.tabPageModbus.Controls.Add(this.listViewModbusInput);
            this.tabPageModbus.Location = new System.Drawing.Point(4, 22);
            this.tabPageModbus.Name = "tabPageModbus";
            this.tabPageModbus.Size = new System.Drawing.Size(520, 182);
            this.tabPageModbus.TabIndex = 1;
            this.tabPageModbus.Text = "Modbus";
            this.tabPageModbus.Visible = false;
            // 
            // listViewModbusInput
            // 
            this.listViewModbusInput.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderLocation,
            this.columnHeaderType,
            this.columnHeaderValDec,
            this.columnHeaderValHex,
            this.columnHeaderDescription});
            this.listViewModbusInput.Location = new System.Drawing.Point(8, 7);
            this.listViewModbusInput.Name = "listViewModbusInput";
            this.listViewModbusInput.Size = new System.Drawing.Size(504, 168);
            this.listViewModbusInput.TabIndex = 0;
            this.listViewModbusInput.UseCompatibleStateImageBehavior = false;
            this.listViewModbusInput.View = System.Windows.Forms.View.Details;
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
            // tabPageOutput
            // 
            this.tabPageOutput.Controls.Add(this.tabControlOutput);
            this.tabPageOutput.Location = new System.Drawing.Point(4, 23);
            this.tabPageOutput.Name = "tabPageOutput";
            this.tabPageOutput.Size = new System.Drawing.Size(544, 365);
            this.tabPageOutput.TabIndex = 2;
            this.tabPageOutput.Text = "Output";
            this.tabPageOutput.Visible = false;
            // 
            // tabControlOutput
            // 
            this.tabControlOutput.Controls.Add(this.tabPageChannelOut);
            this.tabControlOutput.Controls.Add(this.tabPageModbusOut);
            this.tabControlOutput.Location = new System.Drawing.Point(8, 8);
            this.tabControlOutput.Name = "tabControlOutput";
            this.tabControlOutput.SelectedIndex = 0;
            this.tabControlOutput.Size = new System.Drawing.Size(528, 336);
            this.tabControlOutput.TabIndex = 0;
            // 
            // tabPageChannelOut
            // 
            this.tabPageChannelOut.Controls.Add(this.panel6);
            this.tabPageChannelOut.Controls.Add(this.panelOutput);
            this.tabPageChannelOut.Controls.Add(this.btnApplyAOConfig);
            this.tabPageChannelOut.Controls.Add(this.cbxOutputRange);
            this.tabPageChannelOut.Controls.Add(this.label9);
            this.tabPageChannelOut.Controls.Add(this.cbxAOChannel);
            this.tabPageChannelOut.Controls.Add(this.label10);
            this.tabPageChannelOut.Controls.Add(this.txtCurrentValue);
            this.tabPageChannelOut.Controls.Add(this.label14);
            this.tabPageChannelOut.Location = new System.Drawing.Point(4, 23);
            this.tabPageChannelOut.Name = "tabPageChannelOut";
            this.tabPageChannelOut.Size = new System.Drawing.Size(520, 309);
            this.tabPageChannelOut.TabIndex = 0;
            this.tabPageChannelOut.Text = "Channel setting";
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
            this.adamLightDO1.Style = Advantech.Graph.LightStyle.Switch;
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
            this.adamLightDO0.Style = Advantech.Graph.LightStyle.Switch;
            this.adamLightDO0.TabIndex = 1;
            this.adamLightDO0.Value = false;
            // 
            // btnDOCh1
            // 
            this.btnDOCh1.BackColor = System.Drawing.SystemColors.Control;
            this.btnDOCh1.Location = new System.Drawing.Point(32, 56);
            this.btnDOCh1.Name = "btnDOCh1";
            this.btnDOCh1.Size = new System.Drawing.Size(48, 24);
            this.btnDOCh1.TabIndex = 2;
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
            this.btnDOCh0.TabIndex = 3;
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
            this.panelOutput.Size = new System.Drawing.Size(504, 152);
            this.panelOutput.TabIndex = 1;
            // 
            // btnApplyOutput
            // 
            this.btnApplyOutput.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyOutput.Location = new System.Drawing.Point(240, 80);
            this.btnApplyOutput.Name = "btnApplyOutput";
            this.btnApplyOutput.Size = new System.Drawing.Size(112, 32);
            this.btnApplyOutput.TabIndex = 0;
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
            this.trackBar1.TabIndex = 5;
            this.trackBar1.TickFrequency = 256;
            this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
            // 
            // btnApplyAOConfig
            // 
            this.btnApplyAOConfig.Location = new System.Drawing.Point(256, 48);
            this.btnApplyAOConfig.Name = "btnApplyAOConfig";
            this.btnApplyAOConfig.Size = new System.Drawing.Size(112, 24);
            this.btnApplyAOConfig.TabIndex = 2;
            this.btnApplyAOConfig.Text = "Apply";
            this.btnApplyAOConfig.Click += new System.EventHandler(this.btnApplyAOConfig_Click);
            // 
            // cbxOutputRange
            // 
            this.cbxOutputRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOutputRange.Location = new System.Drawing.Point(128, 48);
            this.cbxOutputRange.Name = "cbxOutputRange";
            this.cbxOutputRange.Size = new System.Drawing.Size(112, 22);
            this.cbxOutputRange.TabIndex = 3;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(16, 48);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(104, 24);
            this.label9.TabIndex = 4;
            this.label9.Text = "Output range:";
            // 
            // cbxAOChannel
            // 
            this.cbxAOChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAOChannel.Location = new System.Drawing.Point(128, 16);
            this.cbxAOChannel.Name = "cbxAOChannel";
            this.cbxAOChannel.Size = new System.Drawing.Size(112, 22);
            this.cbxAOChannel.TabIndex = 5;
            this.cbxAOChannel.SelectedIndexChanged += new System.EventHandler(this.cbxAOChannel_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(16, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(104, 24);
            this.label10.TabIndex = 6;
            this.label10.Text = "Channel index:";
            // 
            // txtCurrentValue
            // 
            this.txtCurrentValue.Location = new System.Drawing.Point(128, 80);
            this.txtCurrentValue.Name = "txtCurrentValue";
            this.txtCurrentValue.ReadOnly = true;
            this.txtCurrentValue.Size = new System.Drawing.Size(112, 20);
            this.txtCurrentValue.TabIndex = 7;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(16, 80);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(96, 24);
            this.label14.TabIndex = 8;
            this.label14.Text = "Current value:";
            // 
            // tabPageModbusOut
            // 
            this.tabPageModbusOut.Controls.Add(this.listViewModbusOutput);
            this.tabPageModbusOut.Location = new System.Drawing.Point(4, 22);
            this.tabPageModbusOut.Name = "tabPageModbusOut";
            this.tabPageModbusOut.Size = new System.Drawing.Size(520, 310);
            this.tabPageModbusOut.TabIndex = 1;
            this.tabPageModbusOut.Text = "Modbus";
            this.tabPageModbusOut.Visible = false;
            // 
            // listViewModbusOutput
            // 
            this.listViewModbusOutput.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.listViewModbusOutput.Location = new System.Drawing.Point(8, 8);
            this.listViewModbusOutput.Name = "listViewModbusOutput";
            this.listViewModbusOutput.Size = new System.Drawing.Size(504, 168);
            this.listViewModbusOutput.TabIndex = 0;
            this.listViewModbusOutput.UseCompatibleStateImageBehavior = false;
            this.listViewModbusOutput.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Location";
            this.columnHeader1.Width = 80;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Type";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Value[Dec]";
            this.columnHeader3.Width = 90;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Value[Hex]";
            this.columnHeader4.Width = 90;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Description";
            this.columnHeader5.Width = 180;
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
            this.tabPagePID.Location = new System.Drawing.Point(4, 23);
            this.tabPagePID.Name = "tabPagePID";
            this.tabPagePID.Size = new System.Drawing.Size(544, 365);
            this.tabPagePID.TabIndex = 3;
            this.tabPagePID.Text = "PID";
            this.tabPagePID.Visible = false;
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
            // FormAdam4022TMod
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(576, 430);
            this.Controls.Add(this.tabControlChannel);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormAdam4022TMod";
            this.Text = "FormAdam4022TMod";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAdam4022TMod_Closing);
            this.Load += new System.EventHandler(this.FormAdam4022TMod_Load);
            this.tabControlChannel.ResumeLayout(false);
            this.tabPageModule.ResumeLayout(false);
            this.tabPageModule.PerformLayout();
            this.tabPageInput.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControlInput.ResumeLayout(false);
            this.tabPageChannel.ResumeLayout(false);
            this.tabPageChannel.PerformLayout();
            this.panelDO.ResumeLayout(false);
            this.tabPageModbus.ResumeLayout(false);
            this.tabPageOutput.ResumeLayout(false);
            this.tabControlOutput.ResumeLayout(false);
            this.tabPageChannelOut.ResumeLayout(false);
            this.tabPageChannelOut.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panelOutput.ResumeLayout(false);
            this.panelOutput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.tabPageModbusOut.ResumeLayout(false);
            this.tabPagePID.ResumeLayout(false);
            this.tabPagePID.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarSV)).EndInit();
            this.ResumeLayout(false);
        }

        private void FormAdam4022TMod_Load(object sender, EventArgs e) {
            // Module details are read before the timer interval is set. Polling starts only when a
            // tab other than the module page is selected.
            this.RefreshConfiguration();

            // Both counters start from zero for this form. Only m_iFailCount is reset again later.
            m_iFailCount = 0;
            m_iScanCount = 0;
            // The timer stays disabled after this line. tabControlChannel_SelectedIndexChanged is
            // what enables it.
            timer1.Interval = m_iInterval;

            // This restores the cursor that the constructor switched to the wait cursor.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Nothing else is released here. adamCom came from the caller and is not closed by this
        /// form.
        /// </summary>
        private void FormAdam4022TMod_Closing(object sender, CancelEventArgs e) {
            // 關閉時停止輪詢
            timer1.Enabled = false;
        }

        /// <summary>
        /// Reads two input registers from 0x00d5 as four bytes and shows the firmware version. The
        /// address boxes show m_iAddr as given, not a value read back from the module.
        /// </summary>
        private void RefreshConfiguration() {
            byte[] byData;

            // Address, Baudrate, Protocol
            if (adamCom.Modbus(m_iAddr).ReadInputRegs(0x00d5, 2, out byData)) {
                // The address is shown as two uppercase hex digits, for example 10 becomes "0A".
                txtAddrHex.Text = m_iAddr.ToString("X02");
                txtAddrDec.Text = m_iAddr.ToString();
                // Each byte is printed in hex. For example, bytes 0x01 and 0x02 give "1.02".
                txtVersion.Text = byData[0].ToString("X") + '.' + byData[1].ToString("X02");

                // FW version
                if (byData[2] != 0x00) {
                    // A nonzero third byte appends a second version pair straight after the first.
                    txtVersion.Text += byData[2].ToString("X") + '.' + byData[3].ToString("X02");
                }
            } else {
                // Failures are appended to status item 2. That text is cleared on each tab switch.
                m_statusBarMain.Items[2].Text += "ReadInputRegs() failed;";
                return;
            }
        }

        /// <summary>
        /// Reads the range code of one AI channel, caches it in m_byAiRange and selects the
        /// matching entry in cbxInputRange. It is called on channel change, on tab entry and after
        /// a range write.
        /// </summary>
        private void RefreshAiRange(int i_iChannel) {
            int[] iRange;
            // The AI range code of channel n is in input register 201 + n.
            if (adamCom.Modbus(m_iAddr).ReadInputRegs(201 + i_iChannel, 1, out iRange)) {
                // Convert.ToByte throws OverflowException for values outside 0..255, so the
                // register must hold a byte-sized code.
                m_byAiRange[i_iChannel] = Convert.ToByte(iRange[0]);
                // cbxInputRange has no change handler, so this selection only updates the display.
                cbxInputRange.SelectedIndex = AnalogInput.GetRangeIndex(m_Adam4000Type, m_byAiRange[i_iChannel]);
            } else {
                m_statusBarMain.Items[2].Text += "ReadInputRegs() failed;";
                return;
            }
        }

        /// <summary>
        /// Used when no AI channel has been selected yet, so every channel has a cached range
        /// before the first poll scales anything.
        /// </summary>
        private void RefreshAllAiRange() {
            int[] iRange;

            // All AI range codes are read in one request starting at 201. The combo box is not
            // touched here.
            if (adamCom.Modbus(m_iAddr).ReadInputRegs(201, m_iAiTotal, out iRange)) {
                // Register i of the block maps to channel i, in the same order as the
                // single-channel reads at 201 + n.
                for (int i = 0; i < m_iAiTotal; i++) {
                    // AI Ranges
                    m_byAiRange[i] = Convert.ToByte(iRange[i]);
                }
            }
            else {
                m_statusBarMain.Items[2].Text += "ReadInputRegs() failed;";
                return;
            }
        }

        /// <summary>
        /// Reads raw values from input register 1 and status words from register 21, one per
        /// channel, and both reads must succeed. It updates the four value boxes and the open trend
        /// dialog, and returns the result for timer1_Tick.
        /// </summary>
        private bool RefreshAiValues() {
            int[] iStatus;
            int[] iValues;
            int i;
            if(adamCom.Modbus(m_iAddr).ReadInputRegs(1, m_iAiTotal, out iValues) &&
            adamCom.Modbus(m_iAddr).ReadInputRegs(21, m_iAiTotal, out iStatus)) {
                // Only four channels are shown, so this relies on the read returning at least four
                // values.
                RefreshAiValue(0, ref txtAIValue0, iStatus[0], iValues[0]);
                RefreshAiValue(1, ref txtAIValue1, iStatus[1], iValues[1]);
                RefreshAiValue(2, ref txtAIValue2, iStatus[2], iValues[2]);
                RefreshAiValue(3, ref txtAIValue3, iStatus[3], iValues[3]);

                // The trend dialog is fed only while it is open. btnWaveScan_Click clears
                // frmWaveScan after the dialog closes.
                if (frmWaveScan != null) {
                    // The array is as long as the read result, and each entry is indexed into
                    // m_byAiRange, so the read must not return more values than there are
                    // channels.
                    Double[] dData = new Double[iValues.Length];
                    for (i = 0; i < iValues.Length; i++) {
                        // Each channel is scaled with its own cached range code, so m_byAiRange
                        // must be loaded before this runs.
                        dData[i] = AnalogInput.GetScaledValue(m_Adam4000Type, m_byAiRange[i], iValues[i]);
                    }
                    // Values are passed in engineering units, scaled per channel as above.
                    frmWaveScan.RefreshWaveScanGraph(dData);
                }
                return true;
            } else {
                m_statusBarMain.Items[2].Text += "ReadInputRegs() failed;";
                return false;
            }
        }

        /// <summary>
        /// Chooses the text for one channel box. The enable flag is checked first, then the status
        /// word, and only a GOOD status is scaled and formatted.
        /// </summary>
        private void RefreshAiValue(int i_iCh, ref TextBox i_txtCh, int i_iStatus, int i_iValue) {
            float fValue, fValue2;
            // A disabled channel shows the DISABLED enum name whatever its status word says.
            if (m_bAiEnable[i_iCh]) {
                if (i_iStatus == (int)Adam4000_ChannelStatus.GOOD) {
                    // Input range
                    fValue = AnalogInput.GetScaledValue(m_Adam4000Type, m_byAiRange[i_iCh], i_iValue);
                    // Range indexes up to the millivolt range are electrical ranges, shown with
                    // the library's format and unit. Higher indexes are treated as temperatures
                    // and shown in the selected unit.
                    if (AnalogInput.GetRangeIndex(m_Adam4000Type, m_byAiRange[i_iCh]) <= (int)Adam4022T_InputRange.N10001000mV) {
                        string strFormat = AnalogInput.GetFloatFormat(m_Adam4000Type, m_byAiRange[i_iCh]);
                        string strUnit = AnalogInput.GetUnitName(m_Adam4000Type, m_byAiRange[i_iCh]);
                        i_txtCh.Text = fValue.ToString(strFormat) + " " + strUnit;
                    } else {
                        if (cbxTemperature.SelectedIndex == 0) {
                            // The format "#0.0" keeps one decimal, for example 25.04 becomes "25.0
                            // 'C".
                            i_txtCh.Text = fValue.ToString("#0.0") + " 'C";
                        } else {
                            // Celsius is converted to Fahrenheit here. Example: 25 'C becomes 32 +
                            // 25 * 9 / 5 = 77 'F.
                            fValue2 = 32.0f + fValue * 9.0f / 5.0f;
                            i_txtCh.Text = fValue2.ToString("#0.0") + " 'F";
                        }
                    }
                } else if (i_iStatus == (int)Adam4000_ChannelStatus.OVER) {
                    // OVER and UNDER replace the number entirely. Any other non-GOOD status shows
                    // "Invalid(R)".
                    i_txtCh.Text = "Over";
                } else if (i_iStatus == (int)Adam4000_ChannelStatus.UNDER) {
                    i_txtCh.Text = "Under";
                } else {
                    i_txtCh.Text = "Invalid(R)";
                }
            } else {
                i_txtCh.Text = Adam4000_ChannelStatus.DISABLED.ToString();
            }
        }

        /// <summary>
        /// Reads the enable mask from register 221 into m_bAiEnable and mirrors it in the four
        /// checkboxes. It returns false on a failed read, and the flags then keep their previous
        /// values.
        /// </summary>
        private bool RefreshAiEnable() {
            int i;
            byte[] byCtrl;
            if (adamCom.Modbus(m_iAddr).ReadInputRegs(221, 1, out byCtrl)) {
                // Enable state
                for (i = 0; i < m_iAiTotal; i++) {
                    // Modbus registers arrive high byte first, so byCtrl[1] is the low byte of
                    // register 221, and bit i of it is the enable flag of channel i. For example,
                    // 0x05 enables channels 0 and 2.
                    m_bAiEnable[i] = ((byCtrl[1] & (1 << i)) > 0);
                }
                // Only four checkboxes exist, so this always sets channels 0 to 3 regardless of
                // m_iAiTotal.
                chkboxCh0.Checked = m_bAiEnable[0];
                chkboxCh1.Checked = m_bAiEnable[1];
                chkboxCh2.Checked = m_bAiEnable[2];
                chkboxCh3.Checked = m_bAiEnable[3];
                return true;
            } else {
                m_statusBarMain.Items[2].Text += "ReadInputRegs() failed;";
                return false;
            }
        }

        /// <summary>
        /// Unlike most reads, this adds no status text on failure. The failure only shows through
        /// the tick's failure count.
        /// </summary>
        private bool RefreshDiLight() {
            bool[] blnLight;
            // The DI states are coils 1 and 2. They match table rows 00001 and 00002.
            if (adamCom.Modbus(m_iAddr).ReadCoilStatus(1, 2, out blnLight)) {
                adamLightDI0.Value = blnLight[0];
                adamLightDI1.Value = blnLight[1];
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Fills the input Modbus table in three reads: coils 1 and 2, AI values from register 1,
        /// and status from register 21. Rows are addressed by the offsets laid out in the
        /// constructor.
        /// </summary>
        private bool RefreshModbusInputValue() {
            int i, j;
            string strRange;
            int[] iValAI, iStatus;
            bool[] blnLight;

            if (
            adamCom.Modbus(m_iAddr).ReadCoilStatus(1, 2, out blnLight) &&
            adamCom.Modbus(m_iAddr).ReadInputRegs(1, m_iAiTotal, out iValAI) &&
            adamCom.Modbus(m_iAddr).ReadInputRegs(21, m_iAiTotal, out iStatus)) {
                // 0: OFF, 1: ON only
                for (i = 0; i < m_iDiTotal; i++) {
                    // Coil states are shown as 1 or 0 in the decimal column. Bit rows have no hex
                    // value.
                    if (blnLight[i]) {
                        j = 1;
                    } else {
                        j = 0;
                    }
                    listViewModbusInput.Items[i].SubItems[2].Text = j.ToString();
                    listViewModbusInput.Items[i].SubItems[3].Text = "****";
                    listViewModbusInput.Items[i].SubItems[4].Text = "DI-" + i.ToString();
                }
                for (i = 0; i < m_iAiTotal; i++) {
                    // The description uses the cached range code, so it shows the last range read,
                    // not a fresh one.
                    strRange = AnalogInput.GetRangeName(m_Adam4000Type, m_byAiRange[i]);
                    // A disabled channel shows placeholders instead of its raw value. Its status
                    // row is still updated.
                    if (m_bAiEnable[i]) {
                        listViewModbusInput.Items[i + m_iDiTotal].SubItems[2].Text = iValAI[i].ToString();
                        listViewModbusInput.Items[i + m_iDiTotal].SubItems[3].Text = iValAI[i].ToString("X04");
                        listViewModbusInput.Items[i + m_iDiTotal].SubItems[4].Text = "Ch-" + i.ToString() + " : " + strRange;
                    } else {
                        listViewModbusInput.Items[i + m_iDiTotal].SubItems[2].Text = "*****";
                        listViewModbusInput.Items[i + m_iDiTotal].SubItems[3].Text = "****";
                        listViewModbusInput.Items[i + m_iDiTotal].SubItems[4].Text = "Ch-" + i.ToString() + " : " + strRange;
                    }
                    // Status words are shown in decimal only, and they are shown even for disabled
                    // channels.
                    listViewModbusInput.Items[i + m_iDiTotal + m_iAiTotal].SubItems[2].Text = iStatus[i].ToString();
                    listViewModbusInput.Items[i + m_iDiTotal + m_iAiTotal].SubItems[3].Text = "****";
                    listViewModbusInput.Items[i + m_iDiTotal + m_iAiTotal].SubItems[4].Text = "Ch-" + i.ToString() + " status";
                }
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Fills the output Modbus table from coils 17 and 18 and the AO values read from register
        /// 11 onward, using the row layout from the constructor.
        /// </summary>
        private bool RefreshModbusOutputValue() {
            int i, j;
            string strRange;
            int[] iValAO;
            bool[] blnLight;

            if (
            adamCom.Modbus(m_iAddr).ReadCoilStatus(17, 2, out blnLight) &&
            adamCom.Modbus(m_iAddr).ReadInputRegs(11, m_iAoTotal, out iValAO)) {
                // 0: OFF, 1: ON only
                for (i = 0; i < m_iDoTotal; i++) {
                    if (blnLight[i]) {
                        j = 1;
                    } else {
                        j = 0;
                    }
                    listViewModbusOutput.Items[i].SubItems[2].Text = j.ToString();
                    listViewModbusOutput.Items[i].SubItems[3].Text = "****";
                    listViewModbusOutput.Items[i].SubItems[4].Text = "DO-" + i.ToString();
                }
                for (i = 0; i < m_iAoTotal; i++) {
                    // The range name comes from m_byAoRange, which only holds codes for channels
                    // read by RefreshAoRange.
                    strRange = AnalogOutput.GetRangeName(m_Adam4000Type, m_byAoRange[i]);
                    listViewModbusOutput.Items[i + m_iDoTotal].SubItems[2].Text = iValAO[i].ToString();
                    listViewModbusOutput.Items[i + m_iDoTotal].SubItems[3].Text = iValAO[i].ToString("X04");
                    listViewModbusOutput.Items[i + m_iDoTotal].SubItems[4].Text = "Ch-" + i.ToString() + " : " + strRange;
                }
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Used by the output tick and after each DO write, so the lamps always reflect the last
        /// coil read.
        /// </summary>
        private bool RefreshDoLight() {
            bool[] blnLight;
            // The DO states are coils 17 and 18. The toggle buttons write the same coils.
            if (adamCom.Modbus(m_iAddr).ReadCoilStatus(17, 2, out blnLight)) {
                adamLightDO0.Value = blnLight[0];
                adamLightDO1.Value = blnLight[1];
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Reads one AO range code into m_byAoRange and selects it in cbxOutputRange, which has no
        /// change handler. The later format and scaling calls depend on this cache.
        /// </summary>
        private void RefreshAoRange(int i_iChannel) {
            int[] iRange;
            // The AO range code of channel n is in register 205 + n. Its raw value is in register
            // 11 + n.
            if (adamCom.Modbus(m_iAddr).ReadInputRegs(205 + i_iChannel, 1, out iRange)) {
                m_byAoRange[i_iChannel] = Convert.ToByte(iRange[0]);
                // GetRangeIndex maps the code back to the list position built in the constructor.
                cbxOutputRange.SelectedIndex = AnalogOutput.GetRangeIndex(m_Adam4000Type, m_byAoRange[i_iChannel]);
            } else {
                m_statusBarMain.Items[2].Text += "ReadInputRegs() failed;";
                return;
            }
        }

        /// <summary>
        /// Reads the raw AO value of one channel and shows it scaled in txtCurrentValue. The output
        /// tick calls it with the selected channel, so it must be 0 or more.
        /// </summary>
        private bool RefreshAoValue(int i_iChannel) {
            int[] iValue;

            if (adamCom.Modbus(m_iAddr).ReadInputRegs(11 + i_iChannel, 1, out iValue)) {
                float fValue;
                string strFormat = AnalogOutput.GetFloatFormat(m_Adam4000Type, m_byAoRange[i_iChannel]);

                // Scaling uses the cached range code, so RefreshAoRange has to run for this
                // channel first.
                fValue = AnalogOutput.GetScaledValue(m_Adam4000Type, m_byAoRange[i_iChannel], iValue[0]);
                txtCurrentValue.Text = fValue.ToString(strFormat) +
                " " + AnalogOutput.GetUnitName(m_Adam4000Type, m_byAoRange[i_iChannel]);
                return true;
            } else {
                m_statusBarMain.Items[2].Text += "ReadInputRegs() failed;";
                return false;
            }
        }

        /// <summary>
        /// Syncs the output slider with the device: it sets the end labels for the channel's range,
        /// moves trackBar1 to the raw value, and shows the scaled value.
        /// </summary>
        private void RefreshOutputValue(int i_iChannel) {
            int[] iValue;

            if (adamCom.Modbus(m_iAddr).ReadInputRegs(11 + i_iChannel, 1, out iValue)) {
                float fValue;
                string strFormat = AnalogOutput.GetFloatFormat(m_Adam4000Type, m_byAoRange[i_iChannel]);

                // The slider end labels show the calibration names for the current range.
                lblLow.Text = AnalogOutput.GetZeroCalibrationName(m_Adam4000Type, m_byAoRange[i_iChannel]);
                lblHigh.Text = AnalogOutput.GetSpanCalibrationName(m_Adam4000Type, m_byAoRange[i_iChannel]);

                // Setting Value raises trackBar1_ValueChanged, which fills txtOutputValue. The
                // next line then replaces that text with the device's scaled value.
                trackBar1.Value = iValue[0];
                fValue = AnalogOutput.GetScaledValue(m_Adam4000Type, m_byAoRange[i_iChannel], iValue[0]);
                txtOutputValue.Text = fValue.ToString(strFormat);
            } else {
                m_statusBarMain.Items[2].Text += "ReadInputRegs() failed;";
                return;
            }
        }

        /// <summary>
        /// Handles a change of the top-level tab. It stops polling, clears status items 1 and 2,
        /// loads the static data the new page needs, then restarts the timer for pages 1 to 3.
        /// </summary>
        private void tabControlChannel_SelectedIndexChanged(object sender, EventArgs e) {
            // Each tab polls different registers. The timer is stopped and the status text reset
            // before the new page loads its static data.
            timer1.Enabled = false;
            m_statusBarMain.Items[1].BackColor = System.Drawing.Color.White;
            m_statusBarMain.Items[1].Text = "";
            m_statusBarMain.Items[2].Text = "";

            if (tabControlChannel.SelectedIndex == 0) {
                //----- Module Page -----
                RefreshConfiguration();
            } else if (tabControlChannel.SelectedIndex == 1) {
                //----- Input Page -----
                if (cbxAIChannel.SelectedIndex >= 0) {
                    // An existing selection is kept, and only its range is read again.
                    RefreshAiRange(cbxAIChannel.SelectedIndex);
                } else {
                    RefreshAllAiRange();
                    // Setting the index raises cbxAIChannel_SelectedIndexChanged, which also reads
                    // channel 0's range into the combo.
                    cbxAIChannel.SelectedIndex = 0;
                }
                // The enable flags must be loaded before polling, because RefreshAiValue and
                // RefreshModbusInputValue use them.
                RefreshAiEnable();
                // Clearing the count gives the new page a full six failures before polling
                // suspends.
                m_iFailCount = 0;
                timer1.Enabled = true;

            } else if (tabControlChannel.SelectedIndex == 2) {
                //----- Output Page -----
                if (cbxAOChannel.SelectedIndex >= 0) {
                    // An existing selection is kept, and only that channel's range is read again.
                    RefreshAoRange(cbxAOChannel.SelectedIndex);
                } else {
                    RefreshAoRange(0);
                    // This raises cbxAOChannel_SelectedIndexChanged, which reads the range and
                    // values again for channel 0.
                    cbxAOChannel.SelectedIndex = 0;
                }
                // After the else branch this is 0, so the two reads below always get a valid
                // channel.
                int iChannel = cbxAOChannel.SelectedIndex;
                RefreshAoValue(iChannel);
                RefreshOutputValue(iChannel);
                m_iFailCount = 0;
                timer1.Enabled = true;

            } else {
                //----- PID Page -----
                if (cbxLoop.SelectedIndex >= 0) {
                    // When a loop is already chosen, only live values are refreshed, using the
                    // display ranges cached on the first visit.
                    RefreshPIDValue();
                } else {
                    // On the first PID visit, the display limits of both loops are cached. The
                    // arrays are indexed by loop number (0 or 1), which is why they have length 2.
                    m_loopBase = PID_Loop.LOOP_0;
                    // Both loop buffers must refresh, or the arrays keep their earlier contents.
                    // Those start as zeros, so RefreshPIDValue would then find equal limits and
                    // report failure on every tick.
                    if (adamCom.Pid(m_iAddr).ModbusRefreshBuffer(PID_Loop.LOOP_0) &&
                    adamCom.Pid(m_iAddr).ModbusRefreshBuffer(PID_Loop.LOOP_1)) {
                        // New arrays replace the old ones. The tuning dialog takes these fields by
                        // ref when it opens, so it sees whichever arrays are current at that time.
                        m_pv1LblHigh = new float[2];
                        m_pv1LblLow = new float[2];
                        m_pv2LblHigh = new float[2];
                        m_pv2LblLow = new float[2];
                        m_pv1LblHigh[0] = adamCom.Pid(m_iAddr).GetBufferFloat(PID_Loop.LOOP_0, PID_Addr.SV_HI_LIM);
                        m_pv1LblHigh[1] = adamCom.Pid(m_iAddr).GetBufferFloat(PID_Loop.LOOP_1, PID_Addr.SV_HI_LIM);
                        m_pv1LblLow[0] = adamCom.Pid(m_iAddr).GetBufferFloat(PID_Loop.LOOP_0, PID_Addr.SV_LO_LIM);
                        m_pv1LblLow[1] = adamCom.Pid(m_iAddr).GetBufferFloat(PID_Loop.LOOP_1, PID_Addr.SV_LO_LIM);
                        m_pv2LblHigh[0] = adamCom.Pid(m_iAddr).GetBufferFloat(PID_Loop.LOOP_0, PID_Addr.HI_SCALE);
                        m_pv2LblHigh[1] = adamCom.Pid(m_iAddr).GetBufferFloat(PID_Loop.LOOP_1, PID_Addr.HI_SCALE);
                        m_pv2LblLow[0] = adamCom.Pid(m_iAddr).GetBufferFloat(PID_Loop.LOOP_0, PID_Addr.LO_SCALE);
                        m_pv2LblLow[1] = adamCom.Pid(m_iAddr).GetBufferFloat(PID_Loop.LOOP_1, PID_Addr.LO_SCALE);
                        // Setting cbxLoop from -1 to 0 here raises cbxLoop_SelectedIndexChanged,
                        // which clears the trend and runs RefreshPIDStatic again. The cbxControl
                        // assignment also raises its handler, which writes MODE to the device.
                        RefreshPIDStatic();
                    }
                }
                m_iFailCount = 0;
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Runs one poll for the visible page and updates status item 1. The result decides whether
        /// the success or the failure counter advances, and six failures in a row suspend polling.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e) {
            bool blnRefresh;

            // The module page is read once on selection and never polled.
            if (tabControlChannel.SelectedIndex != 0) {
                // Black is restored here because suspension switches the text to white.
                m_statusBarMain.Items[1].ForeColor = System.Drawing.Color.Black;
                // The text is rebuilt on each tick, and the counter suffix is appended below.
                m_statusBarMain.Items[1].Text = "Polling (Interval=" + timer1.Interval.ToString() + "ms): ";

                if (tabControlChannel.SelectedIndex == 1) {
                    //----- Input Page -----
                    if (tabControlInput.SelectedIndex == 0) {
                        // The && stops at the first failed read, so the DI lights are not read
                        // when the AI read fails.
                        blnRefresh = (RefreshAiValues() && RefreshDiLight());
                    } else {
                        // The Modbus inner tab reads coils, values and status together in
                        // RefreshModbusInputValue.
                        blnRefresh = RefreshModbusInputValue();
                    }
                } else if (tabControlChannel.SelectedIndex == 2) {
                    //----- Output Page -----
                    if (tabControlOutput.SelectedIndex == 0) {
                        // This refreshes the channel selected in cbxAOChannel, so the selection
                        // must be valid (0 or more).
                        blnRefresh = (RefreshAoValue(cbxAOChannel.SelectedIndex) && RefreshDoLight());
                    } else {
                        // The output Modbus inner tab reads coils 17 and 18 and the AO registers.
                        blnRefresh = RefreshModbusOutputValue();
                    }

                } else {
                    //----- PID Page -----
                    blnRefresh = RefreshPIDValue();
                }

                // A success resets m_iFailCount, so only consecutive failures lead to suspension.
                if (blnRefresh) {
                    // For example, the third successful tick shows "Polling (Interval=1000ms): 3
                    // times..." when the interval is 1000.
                    m_iScanCount++;
                    m_iFailCount = 0;
                    m_statusBarMain.Items[1].BackColor = System.Drawing.Color.Lime;
                    m_statusBarMain.Items[1].Text += m_iScanCount.ToString() + " times...";
                } else {
                    // Item 1 turns yellow while failures are counted. It turns red once polling is
                    // suspended.
                    m_iFailCount++;
                    m_statusBarMain.Items[1].BackColor = System.Drawing.Color.Yellow;
                    m_statusBarMain.Items[1].Text += m_iFailCount.ToString() + " failures...";
                }

                // Polling stops after six consecutive failed ticks, because any success resets
                // m_iFailCount. Switching tabs or closing a dialog turns the timer back on without
                // clearing this count.
                if (m_iFailCount > 5)   {
                    // The timer is disabled before the modal message box, so no further ticks run
                    // while it is open.
                    timer1.Enabled = false;
                    m_statusBarMain.Items[1].BackColor = System.Drawing.Color.Red;
                    m_statusBarMain.Items[1].ForeColor = System.Drawing.Color.White;
                    m_statusBarMain.Items[1].Text += " polling suspended!!";
                    MessageBox.Show("Failed more than 5 times! Please check the physical connection!",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // m_iScanCount only grows on success. While it is still 0, every tick meets this
                // condition, including failing ones.
                if ((m_iScanCount % 50) == 0) {
                    // This runs on every 50th success, for example at 50, 100 and 150.
                    GC.Collect();
                }
            }
        }

        /// <summary>
        /// Builds the channel enable mask from the four checkboxes, writes it to register 221 and
        /// reads it back. Only four checkboxes exist, so bits above 0x08 are always written as 0.
        /// </summary>
        private void btnApplyCh_Click(object sender, EventArgs e) {
            byte byData = 0x00;
            // Polling is paused while writing. A message box pumps messages, so timer ticks would
            // otherwise run device reads in the middle of this handler.
            timer1.Enabled = false;

            // Each checked box adds its own bit. Addition equals OR here because the bits never
            // overlap.
            if (chkboxCh0.Checked) { byData += Convert.ToByte(0x01); }
            if (chkboxCh1.Checked) { byData += Convert.ToByte(0x02); }
            if (chkboxCh2.Checked) { byData += Convert.ToByte(0x04); }
            if (chkboxCh3.Checked) { byData += Convert.ToByte(0x08); }

            // One bit per channel: ch0=0x01, ch1=0x02, ch2=0x04, ch3=0x08. For example, ch0 plus
            // ch2 gives 0x05.
            if (adamCom.Modbus(m_iAddr).PresetSingleReg(221, byData)) {
                MessageBox.Show("Set channels done!", "Information");
                // The flags are read back from the device, so the checkboxes show what the module
                // accepted.
                RefreshAiEnable();
            } else {
                MessageBox.Show("Set channels failed!", "Error",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The timer restarts after either outcome.
            timer1.Enabled = true;
        }

        /// <summary>
        /// Reads the newly selected channel's range into the cache and the range combo. It also
        /// runs when code sets SelectedIndex, as on first entry to the Input tab.
        /// </summary>
        private void cbxAIChannel_SelectedIndexChanged(object sender, EventArgs e) {
            timer1.Enabled = false;
            RefreshAiRange(cbxAIChannel.SelectedIndex);
            timer1.Enabled = true;
        }

        /// <summary>
        /// Reloads range, current value and slider for the chosen AO channel. The order matters,
        /// because the value and slider calls format with the range cached by RefreshAoRange.
        /// </summary>
        private void cbxAOChannel_SelectedIndexChanged(object sender, EventArgs e) {
            int iChannel = cbxAOChannel.SelectedIndex;
            timer1.Enabled = false;
            RefreshAoRange(iChannel);
            RefreshAoValue(iChannel);
            // The range must be read first, because the value formats and labels depend on it.
            RefreshOutputValue(iChannel);
            timer1.Enabled = true;
        }

        /// <summary>
        /// Writes the range chosen in cbxInputRange to the selected AI channel's register 201 + n,
        /// then reads it back into the cache and combo.
        /// </summary>
        private void btnApplyRange_Click(object sender, EventArgs e) {
            timer1.Enabled = false;

            int iChannel = cbxAIChannel.SelectedIndex;
            // The list index is mapped back to the range code the device expects.
            byte iIndex = AnalogInput.GetRangeCode(m_Adam4000Type, cbxInputRange.SelectedIndex);

            // PresetSingleReg writes one holding register. On success, the read-back below
            // confirms what the device stored.
            if (adamCom.Modbus(m_iAddr).PresetSingleReg(201 + iChannel, iIndex)) {
                MessageBox.Show("Change input range done!", "Information");
                // Reading back updates m_byAiRange, so later scaling uses the new range at once.
                RefreshAiRange(iChannel);
            } else {
                MessageBox.Show("Change input range failed!", "Error",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            timer1.Enabled = true;
        }

        /// <summary>
        /// Writes the output range for the selected AO channel to register 205 + n, then reloads
        /// range, value and slider for that channel.
        /// </summary>
        private void btnApplyAOConfig_Click(object sender, EventArgs e) {
            timer1.Enabled = false;

            int iChannel = cbxAOChannel.SelectedIndex;
            // The range list was filled in GetRangeCode order, so its index maps back to the code.
            byte iIndex = AnalogOutput.GetRangeCode(m_Adam4000Type, cbxOutputRange.SelectedIndex);
            // The three refreshes that follow run only on success and in dependency order: range
            // first, then value, then slider.
            if (adamCom.Modbus(m_iAddr).PresetSingleReg(205 + iChannel, iIndex)) {
                MessageBox.Show("Change output range done!", "Information");
                RefreshAoRange(iChannel);
                RefreshAoValue(iChannel);
                RefreshOutputValue(iChannel);
            } else {
                MessageBox.Show("Change output range failed!", "Error",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            timer1.Enabled = true;
        }

        /// <summary>
        /// Converts the slider's raw position to engineering units for display only. Nothing is
        /// written until btnApplyOutput_Click.
        /// </summary>
        private void trackBar1_ValueChanged(object sender, EventArgs e) {
            int iChannel = cbxAOChannel.SelectedIndex;
            timer1.Enabled = false;
            float value = Convert.ToSingle(trackBar1.Value);
            // The stored range code is cast directly to the output range enum. Any code other than
            // the two mA ranges is scaled as 0..10.
            Adam4022T_OutputRange i_Range = (Adam4022T_OutputRange)m_byAoRange[iChannel];
            // The selected channel must be valid, because m_byAoRange is indexed with it.
            if (i_Range == Adam4022T_OutputRange.mA020) {
                // The slider spans raw 0..4095, which is scaled to the engineering value of the
                // channel's range. Example: 2048 in 0-20 mA gives about 10.003, and in 4-20 mA
                // gives about 8.002.
                value = value * 20 / trackBar1.Maximum;
            } else if (i_Range == Adam4022T_OutputRange.mA420) {
                // Example: raw 2048 in 4-20 mA gives 4 + 2048 * 16 / 4095, about 12.002. At 0 it
                // gives 4 and at 4095 it gives 20.
                value = (4 + value * 16 / trackBar1.Maximum);
            } else {
                // Example: raw 2048 gives 2048 * 10 / 4095, about 5.001.
                value = value * 10 / trackBar1.Maximum;
            }
            // Three decimals are shown, so 10.0024 displays as "10.002".
            txtOutputValue.Text = value.ToString("0.000");
            timer1.Enabled = true;
        }

        /// <summary>
        /// Writes the raw slider position to AO register 11 + n, waits, then reads the value back
        /// into both the current-value box and the slider.
        /// </summary>
        private void OutputAO() {
            int iChannel = cbxAOChannel.SelectedIndex;
            timer1.Enabled = false;
            // The raw slider value 0..4095 is written as is. The pause gives the module time
            // before the value is read back.
            if (adamCom.Modbus(m_iAddr).PresetSingleReg(11 + iChannel, trackBar1.Value)) {
                // The sleep blocks the UI thread for half a second, so the form does not respond
                // during that time.
                System.Threading.Thread.Sleep(500);
                // The read-back can move the slider, and that runs trackBar1_ValueChanged again.
                RefreshAoValue(iChannel);
                RefreshOutputValue(iChannel);
            } else {
                MessageBox.Show("Change current value failed!", "Error",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            timer1.Enabled = true;
        }

        /// <summary>
        /// The Apply output button only delegates, so the write path lives in OutputAO alone.
        /// </summary>
        private void btnApplyOutput_Click(object sender, EventArgs e) {
            OutputAO();
        }

        /// <summary>
        /// Toggles DO 0 on coil 17, then rereads both DO lamps so the next click flips from the
        /// real state.
        /// </summary>
        private void btnDOCh0_Click(object sender, EventArgs e) {
            timer1.Enabled = false;

            // The new DO state is the opposite of the lamp as last read, so the lamp must be
            // current before clicking.
            bool blnHex = !adamLightDO0.Value;
            // ForceSingleCoil writes the inverted lamp state. If it fails, the lamp is left as it
            // was.
            if (adamCom.Modbus(m_iAddr).ForceSingleCoil(17, blnHex)) {
                RefreshDoLight();
            } else {
                MessageBox.Show("Set DO failed!", "Error",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            timer1.Enabled = true;
        }

        /// <summary>
        /// Same toggle for DO 1, on coil 18.
        /// </summary>
        private void btnDOCh1_Click(object sender, EventArgs e) {
            timer1.Enabled = false;

            // The new state is again the inverse of the lamp as last read.
            bool blnHex = !adamLightDO1.Value;
            if (adamCom.Modbus(m_iAddr).ForceSingleCoil(18, blnHex)) {
                RefreshDoLight();
            } else {
                MessageBox.Show("Set DO failed!", "Error",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            timer1.Enabled = true;
        }

        private bool RefreshPIDValue() {
            // ModbusRefreshBuffer loads the loop's data into the buffer, and every GetBuffer call
            // below reads that snapshot. A failed refresh reports a failed tick.
            if (adamCom.Pid(m_iAddr).ModbusRefreshBuffer(m_loopBase)) {
                // These three spans are the divisors in the percentage and slider formulas below.
                // An equal high and low would divide by zero, so the tick reports failure instead.
                if (m_pv1LblHigh[Convert.ToInt32(m_loopBase)] == m_pv1LblLow[Convert.ToInt32(m_loopBase)] ||
                m_pv2LblHigh[Convert.ToInt32(m_loopBase)] == m_pv2LblLow[Convert.ToInt32(m_loopBase)] ||
                adamCom.Pid(m_iAddr).GetBufferInt(m_loopBase, PID_Addr.HI_ANGLE) ==
                adamCom.Pid(m_iAddr).GetBufferInt(m_loopBase, PID_Addr.LO_ANGLE)) { return false; }

                // Change graph range dynamically
                if (adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.CURRENT_PV) >
                m_pv1LblHigh[Convert.ToInt32(m_loopBase)]) {
                    // When PV rises above the graph high, the high is raised to PV + 1, but not
                    // past PV_HI_LIM. The static controls are then redrawn with the new range.
                    if (adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.CURRENT_PV) + 1.0f <
                    adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.PV_HI_LIM)) {
                        // Example: PV 80 with a graph high of 75 and PV_HI_LIM 100 sets the high
                        // to 81.
                        m_pv1LblHigh[Convert.ToInt32(m_loopBase)] = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.CURRENT_PV) + 1.0f;
                    } else {
                        // When PV + 1 would reach the limit, the high stops at PV_HI_LIM itself.
                        m_pv1LblHigh[Convert.ToInt32(m_loopBase)] = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.PV_HI_LIM);
                    }
                    // RefreshPIDStatic redraws the range labels and the slider position for the
                    // widened range.
                    RefreshPIDStatic();
                } else if (adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.CURRENT_PV) <
                m_pv1LblLow[Convert.ToInt32(m_loopBase)]) {
                    // When PV falls below the graph low, the low moves below PV, but not under
                    // PV_LO_LIM.
                    if (adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.CURRENT_PV) >
                    adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.PV_LO_LIM) - 1.0f) {
                        // Example: PV 5 with a graph low of 10 and PV_LO_LIM 0 sets the low to 4.
                        m_pv1LblLow[Convert.ToInt32(m_loopBase)] = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.CURRENT_PV) - 1.0f;
                    } else {
                        m_pv1LblLow[Convert.ToInt32(m_loopBase)] = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.PV_LO_LIM);
                    }
                    RefreshPIDStatic();
                }

                // This gives SV as a percent of the graph range for the trend pen. Example: SV 50
                // with range 0..200 gives 25.
                int iPV0 = Convert.ToInt32((adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.SET_POINT) - m_pv1LblLow[Convert.ToInt32(m_loopBase)]) * 100 / (m_pv1LblHigh[Convert.ToInt32(m_loopBase)] - m_pv1LblLow[Convert.ToInt32(m_loopBase)]));
                int iPV1, iMV;
                float fdata;
                // PV is shown only when PVIN_ENABLE is 0. Otherwise placeholders are shown, though
                // the bar still moves.
                if (adamCom.Pid(m_iAddr).GetBufferInt(m_loopBase, PID_Addr.PVIN_ENABLE) == 0x0000) {
                    // The PV is printed with three decimals, for example 12.3456 becomes "12.346".
                    fdata = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.CURRENT_PV);
                    txtPV.Text = fdata.ToString("#0.000");
                } else {
                    txtPV.Text = "*****";
                }
                // This is the same percent mapping for PV. It feeds both the progress bar and the
                // second trend pen.
                iPV1 = Convert.ToInt32((adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.CURRENT_PV) - m_pv1LblLow[Convert.ToInt32(m_loopBase)]) * 100 / (m_pv1LblHigh[Convert.ToInt32(m_loopBase)] - m_pv1LblLow[Convert.ToInt32(m_loopBase)]));
                // Clamping keeps the bar within its bounds when PV lies outside the graph range.
                // The trend pen gets the unclamped iPV1.
                progressBarPV.Value = Math.Max(progressBarPV.Minimum, Math.Min(progressBarPV.Maximum, iPV1));
                // MV is shown as a percent of the span between LO_ANGLE and HI_ANGLE. Example:
                // output 30 with angles 10..110 gives 20.0.
                fdata = (adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.CURRENT_OP)
                - adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.LO_ANGLE))
                * 100 / (adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.HI_ANGLE) - adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.LO_ANGLE));
                // Convert.ToInt32 rounds to the nearest integer, with .5 going to the even
                // neighbour, for example 20.5 becomes 20.
                iMV = Convert.ToInt32(fdata);
                // While txtMV has focus, the poll does not overwrite what the user is typing.
                if (!txtMV.Focused) {
                    // 若滑鼠點取 MV 數值則暫停更新 MV 數值, 恢復輪詢只要讓 MV 失去焦點即可
                    txtMV.Text = fdata.ToString("#0.000");
                }
                progressBarMV.Value = iMV;

                // The light is on for any nonzero state. States not listed fall through to the
                // "L-Low alarm" text.
                int iAlarm = adamCom.Pid(m_iAddr).GetBufferInt(m_loopBase, PID_Addr.CURRENT_STATE);
                // The PV lamp is on for any state except 0.
                adamLightPV.Value = (iAlarm != 0);
                // The state codes are compared with the PID_Performance values one by one.
                if (iAlarm == (int)PID_Performance.NORMAL) {
                    txtPVAlarm.Text = "Normal";
                } else if (iAlarm == (int)PID_Performance.H_HIGH_ALARM) {
                    txtPVAlarm.Text = "H-High alarm";
                } else if (iAlarm == (int)PID_Performance.HIGH_ALARM) {
                    txtPVAlarm.Text = "High alarm";
                } else if (iAlarm == (int)PID_Performance.LOW_ALARM) {
                    txtPVAlarm.Text = "Low alarm";
                } else {
                    txtPVAlarm.Text = "L-Low alarm";
                }

                // The same variable is reused for the output state of the same loop.
                iAlarm = adamCom.Pid(m_iAddr).GetBufferInt(m_loopBase, PID_Addr.OP_STATE);
                // Any nonzero output state lights the MV lamp. Codes other than normal and high
                // are labelled low.
                adamLightMV.Value = (iAlarm != 0);
                // The output state is compared with the PID_OutStatus values.
                if (iAlarm == (int)PID_OutStatus.OUT_NORMAL) {
                    txtMVAlarm.Text = "Normal";
                } else if (iAlarm == (int)PID_OutStatus.OUT_HIGH_LIMIT) {
                    txtMVAlarm.Text = "High alarm";
                } else {
                    txtMVAlarm.Text = "Low alarm";
                }

                // The order follows the trend pens: pen 0 blue is SV, pen 1 yellow is PV and pen 2
                // red is MV, matching the legend panels.
                m_dVals[0] = Convert.ToSingle(iPV0);
                m_dVals[1] = Convert.ToSingle(iPV1);
                m_dVals[2] = Convert.ToSingle(iMV);
                // All three are percents of their spans, which matches the trend's fixed 0..100 Y
                // axis.
                adamTrend1.UpdateGraph(m_dVals);

                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Redraws the PID page's slow-changing parts from the buffer and the cached ranges,
        /// without reading the device. It returns false when a display span is zero, and the
        /// callers then show the invalid-range message.
        /// </summary>
        private bool RefreshPIDStatic() {
            if (m_pv1LblHigh[Convert.ToInt32(m_loopBase)] == m_pv1LblLow[Convert.ToInt32(m_loopBase)] ||
            m_pv2LblHigh[Convert.ToInt32(m_loopBase)] == m_pv2LblLow[Convert.ToInt32(m_loopBase)])
            { return false; }

            // Assigning SelectedIndex here raises the combo handlers when the index changes. For
            // cbxControl, that handler writes MODE back to the device.
            cbxLoop.SelectedIndex = Convert.ToInt32(m_loopBase);
            // The mode value is used directly as the combo index, so it must lie in 0..2 to match
            // Free, Auto and Manual.
            cbxControl.SelectedIndex = adamCom.Pid(m_iAddr).GetBufferInt(m_loopBase, PID_Addr.MODE);
            // In Auto mode MV is read-only. In the other modes the user may type an output.
            if (adamCom.Pid(m_iAddr).GetBufferInt(m_loopBase, PID_Addr.MODE) == (int)PID_ControlMode.AUTO) {
                txtMV.ReadOnly = true;
            } else {
                txtMV.ReadOnly = false;
            }
            // Both texts use three decimals, and the slider end labels copy them below.
            txtGraphHigh.Text = m_pv1LblHigh[Convert.ToInt32(m_loopBase)].ToString("#0.000");
            txtGraphLow.Text = m_pv1LblLow[Convert.ToInt32(m_loopBase)].ToString("#0.000");

            // The SV box always shows the buffered value, so any unconfirmed typing is replaced
            // here.
            float fSV = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.SET_POINT);
            txtSV.Text = fSV.ToString("#0.000");
            // This is the inverse of the slider mapping in trackBarSV_ValueChanged. Example: SV 25
            // in a 0..100 range gives (25 - 0) * 20 / 100 = 5. trackSVValue is updated first, so
            // the ValueChanged that assigning Value raises writes nothing.
            trackSVValue = Convert.ToInt32(
            (adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.SET_POINT) - m_pv1LblLow[Convert.ToInt32(m_loopBase)]) *
            trackBarSV.Maximum / (m_pv1LblHigh[Convert.ToInt32(m_loopBase)] - m_pv1LblLow[Convert.ToInt32(m_loopBase)]));
            // The trackBarSV range is 0..20, so an SV inside the graph range maps to a valid
            // position.
            trackBarSV.Value = trackSVValue;
            // The slider ends show the same values as the graph limit boxes.
            lblSVHigh.Text = txtGraphHigh.Text;
            lblSVLow.Text = txtGraphLow.Text;

            return true;
        }

        /// <summary>
        /// Switches the PID page to the chosen loop and redraws its static part from the buffer.
        /// The first PID visit loads the buffers of both loops.
        /// </summary>
        private void cbxLoop_SelectedIndexChanged(object sender, EventArgs e) {
            timer1.Enabled = false;
            // The loop index is used directly as the PID_Loop value, so item 0 is LOOP_0 and item
            // 1 is LOOP_1.
            m_loopBase = (PID_Loop)(byte)cbxLoop.SelectedIndex;
            // The trend holds samples of the previous loop, so it is cleared when the loop
            // changes.
            adamTrend1.ClearGraph();
            // The cached ranges for the new loop are checked here. If they are invalid, only the
            // message is shown and the timer still restarts.
            if (!RefreshPIDStatic()) {
                MessageBox.Show("Hi-Lo range Setting is invalid!", "Error",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            timer1.Enabled = true;
        }

        private void cbxControl_SelectedIndexChanged(object sender, EventArgs e) {
            timer1.Enabled = false;

            // Index 0 is Free, 1 is Auto and 2 is Manual, in the designer's item order.
            int iMode = cbxControl.SelectedIndex;
            // The device is written first. The buffer is updated only after the write succeeds.
            if (adamCom.Pid(m_iAddr).ModbusSetValue(m_loopBase, PID_Addr.MODE, iMode)) {
                // When control mode changed, set value may be different. Therefore update database here
                // And let RefreshPIDStatic() refresh the screen value.
                adamCom.Pid(m_iAddr).SetBufferInt(m_loopBase, PID_Addr.MODE, iMode);
            } else {
                // On failure the buffer keeps the old mode.
                MessageBox.Show("Failed to change data!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // RefreshPIDStatic sets the combo back to the buffered mode. If that differs from the
            // current selection, this handler runs again and writes that mode.
            if (!RefreshPIDStatic()) {
                MessageBox.Show("Hi-Lo range Setting is invalid!", "Error",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            timer1.Enabled = true;
        }

        /// <summary>
        /// Turns a slider move into a new set point, checks it against the SV limits, writes it,
        /// and then redraws. Programmatic moves are filtered out by the guard below.
        /// </summary>
        private void trackBarSV_ValueChanged(object sender, EventArgs e) {
            // The slider is restored to trackSVValue on a rejected value, and RefreshPIDStatic
            // stores the new position there. When the slider already equals that stored position,
            // nothing is written to the device.
            if (trackSVValue == trackBarSV.Value) { return; }

            // Polling is stopped during the write and the possible message boxes.
            timer1.Enabled = false;
            // The SV slider has 21 steps (0..20) across the graph range. Example: with low 0, high
            // 100 and position 5, the new SV is 0 + 100 * 5 / 20 = 25.
            float fNewValue = m_pv1LblLow[Convert.ToInt32(m_loopBase)] + (m_pv1LblHigh[Convert.ToInt32(m_loopBase)] -
            m_pv1LblLow[Convert.ToInt32(m_loopBase)]) * trackBarSV.Value / 20.0f;

            // The limits come from the buffer, so they are those of the last refresh of this loop.
            float fHI_LIM = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.SV_HI_LIM);
            float fLO_LIM = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.SV_LO_LIM);
            // The SV is checked against the device's SV limits. The local buffer is updated only
            // after the device accepts the write, so the display keeps matching the module.
            if (fNewValue >= fLO_LIM && fNewValue <= fHI_LIM) {
                // The set point goes to the device first. The buffer copy changes only after the
                // write succeeds.
                if (adamCom.Pid(m_iAddr).ModbusSetValue(m_loopBase, PID_Addr.SET_POINT, fNewValue)) {
                    adamCom.Pid(m_iAddr).SetBufferFloat(m_loopBase, PID_Addr.SET_POINT, fNewValue);
                } else {
                    MessageBox.Show("Failed to set data!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            } else {
                // A rejected position is put back. This raises ValueChanged again with
                // trackSVValue equal, so no second write happens.
                trackBarSV.Value = trackSVValue;
                // The limits are printed with the float's default ToString formatting.
                string strLimit = " (MUST: " + fLO_LIM.ToString() + " <= value <= " + fHI_LIM.ToString() + ")";
                MessageBox.Show("SV value is out of range!" + strLimit, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // This recomputes trackSVValue from the buffered SV. Example: an SV of 25 written in a
            // 0..100 range leaves the slider at 5.
            if (!RefreshPIDStatic()) {
                MessageBox.Show("Hi-Lo range Setting is invalid!", "Error",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            timer1.Enabled = true;
        }

        /// <summary>
        /// Filters keys in the SV box. Enter validates the text, writes a changed set point within
        /// the SV limits, and redraws the page.
        /// </summary>
        private void txtSV_KeyPress(object sender, KeyPressEventArgs e) {
            // Digits, backspace (0x08), separators and signs are passed to the box. Enter commits
            // the value, and every other key is dropped.
            if (e.KeyChar >= '0' && e.KeyChar <= '9' || (e.KeyChar == 0x08) || (e.KeyChar == '.') ||
            (e.KeyChar == ',') || (e.KeyChar == '+') || (e.KeyChar == '-')) { e.Handled = false; return; }
            // Enter is the only key that triggers a write. Leaving the box only redraws through
            // txtStatic_LostFocus.
            if (e.KeyChar == '\r') {
                // An empty box does nothing, even on Enter.
                if (txtSV.Text.Length > 0) {
                    timer1.Enabled = false;
                    // The text is converted through FormAdam4022TSet.ParseOrKeep, with the
                    // buffered SV as the second argument.
                    float fNewValue = FormAdam4022TSet.ParseOrKeep(txtSV.Text, adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.SET_POINT));
                    // An unchanged SV is not written, but the static view is still refreshed
                    // below.
                    if (fNewValue != adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.SET_POINT)) {
                        // Out-limit checking
                        float fHI_LIM = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.SV_HI_LIM);
                        // These are the same SV limits that the slider handler checks.
                        float fLO_LIM = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.SV_LO_LIM);
                        if (fNewValue >= fLO_LIM && fNewValue <= fHI_LIM) {
                            // As with the slider, the buffer copy is updated only after the device
                            // accepts the write.
                            if (adamCom.Pid(m_iAddr).ModbusSetValue(m_loopBase, PID_Addr.SET_POINT, fNewValue)) {
                                adamCom.Pid(m_iAddr).SetBufferFloat(m_loopBase, PID_Addr.SET_POINT, fNewValue);
                            } else {
                                MessageBox.Show("Failed to set data!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        } else {
                            // The message states the allowed bounds, so the user can correct the
                            // entry.
                            string strLimit = " (MUST: " + fLO_LIM.ToString() + " <= value <= " + fHI_LIM.ToString() + ")";
                            MessageBox.Show("SV value is out of range!" + strLimit, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    // The redraw runs whether or not anything was written, so the box shows the
                    // buffered SV again.
                    if (!RefreshPIDStatic()) {
                        MessageBox.Show("Hi-Lo range Setting is invalid!", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // The timer restarts only inside the non-empty branch, because it was only
                    // stopped there.
                    timer1.Enabled = true;
                }
                // Enter is left unhandled so the TextBox still receives it.
                e.Handled = false;
                return;
            }

            // 若是無效的資料格式
            e.Handled = true;
        }

        /// <summary>
        /// Filters keys in the MV box. Enter converts a typed percent to an output value and writes
        /// it when it lies within the output limits.
        /// </summary>
        private void txtMV_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar >= '0' && e.KeyChar <= '9' || (e.KeyChar == 0x08) || (e.KeyChar == '.') ||
            (e.KeyChar == ',') || (e.KeyChar == '+') || (e.KeyChar == '-')) { e.Handled = false; return; }
            if (e.KeyChar == '\r') {
                if (txtMV.Text.Length > 0) {
                    timer1.Enabled = false;
                    // If the result is NaN, both comparisons below are false, and the 0..100 range
                    // message is shown.
                    float fMV = FormAdam4022TSet.ParseOrKeep(txtMV.Text, float.NaN);
                    // The typed MV is a percent. It is converted to an output value, then checked
                    // against OP_HI_LIM and OP_LO_LIM.
                    if (fMV >= 0.0f && fMV <= 100.0f) {
                        // This is the inverse of the MV percent shown by RefreshPIDValue. Example:
                        // 20% with angles 10..110 gives 10 + 100 * 20 / 100 = 30.
                        float fNewValue = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.LO_ANGLE) +
                        (adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.HI_ANGLE) -
                        adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.LO_ANGLE)) * fMV / 100.0f;
                        // An output equal to the buffered one is not written, and no message is
                        // shown.
                        if (fNewValue != adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.CURRENT_OP)) {
                            // Out-limit checking
                            float fHI_LIM = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.OP_HI_LIM);
                            float fLO_LIM = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.OP_LO_LIM);
                            if (fNewValue >= fLO_LIM && fNewValue <= fHI_LIM) {
                                // CURRENT_OP is written to the device first, then the buffer copy
                                // is updated.
                                if (adamCom.Pid(m_iAddr).ModbusSetValue(m_loopBase, PID_Addr.CURRENT_OP, fNewValue)) {
                                    adamCom.Pid(m_iAddr).SetBufferFloat(m_loopBase, PID_Addr.CURRENT_OP, fNewValue);

                                    // Force focus go out from MV, then can set the next MV value.
                                    txtSV.Focus();
                                } else {
                                    MessageBox.Show("Failed to set data!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            } else {
                                string strLimit = " (MUST: " + fLO_LIM.ToString() + " <= value <= " + fHI_LIM.ToString() + ")";
                                MessageBox.Show("MV value is out of limit!" + strLimit, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    } else {
                        // Percents outside 0..100 are rejected before any conversion or device
                        // access.
                        MessageBox.Show("MV value is out of range! (0.0~100.0)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // No static redraw happens here. The next poll refreshes txtMV once the box
                    // loses focus.
                    timer1.Enabled = true;
                }

                // Enter is left unhandled, as in the SV box.
                e.Handled = false;
                return;
            }
            // 若是無效的資料格式
            e.Handled = true;
        }

        /// <summary>
        /// Edits the graph high of the current loop. An accepted value only changes m_pv1LblHigh,
        /// which rescales the trend percents, the PV bar and the SV slider.
        /// </summary>
        private void txtGraphHigh_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar >= '0' && e.KeyChar <= '9' || (e.KeyChar == 0x08) || (e.KeyChar == '.') ||
            (e.KeyChar == ',') || (e.KeyChar == '+') || (e.KeyChar == '-')) { e.Handled = false; return; }
            if (e.KeyChar == '\r') {
                if (txtGraphHigh.Text.Length > 0) {
                    timer1.Enabled = false;

                    // ParseOrKeep receives the current graph high as its second argument.
                    float fNewValue = FormAdam4022TSet.ParseOrKeep(txtGraphHigh.Text, m_pv1LblHigh[Convert.ToInt32(m_loopBase)]);
                    // The graph range exists only in this form's arrays. Nothing is sent to the
                    // device.
                    if (fNewValue != m_pv1LblHigh[Convert.ToInt32(m_loopBase)]) {
                        // change high, must be within the limit and not smaller than pv and sv
                        float fPV_HI_LIM = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.PV_HI_LIM);
                        float fPV = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.CURRENT_PV);
                        float fSV = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.SET_POINT);
                        // The graph high must stay at or above both SV and PV and not exceed
                        // PV_HI_LIM. This keeps both values on the chart.
                        if (fNewValue <= fPV_HI_LIM && fNewValue >= fSV && fNewValue >= fPV) {
                            // Only this loop's entry changes. The other loop keeps its own high.
                            m_pv1LblHigh[Convert.ToInt32(m_loopBase)] = fNewValue;
                        } else {
                            string strLimit;
                            if (fSV >= fPV) {
                                // The message names the larger of SV and PV as the lower bound,
                                // and PV_HI_LIM as the upper one.
                                strLimit = " (MUST: " + fSV.ToString() + " <= value < " + fPV_HI_LIM.ToString() + ")";
                            } else {
                                strLimit = " (MUST: " + fPV.ToString() + " <= value <= " + fPV_HI_LIM.ToString() + ")";
                            }
                            MessageBox.Show("Value is out of range!" + strLimit, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    // The redraw recomputes the slider position for the new span. For example, SV
                    // 25 with the high changed from 100 to 50 moves the slider from 5 to 10.
                    if (!RefreshPIDStatic()) {
                        MessageBox.Show("Hi-Lo range Setting is invalid!", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    timer1.Enabled = true;
                }
                e.Handled = false;
                return;
            }

            // 若是無效的資料格式
            e.Handled = true;
        }

        /// <summary>
        /// Edits the graph low of the current loop, under the mirror rules of
        /// txtGraphHigh_KeyPress. Accepted values are kept in m_pv1LblLow only.
        /// </summary>
        private void txtGraphLow_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar >= '0' && e.KeyChar <= '9' || (e.KeyChar == 0x08) || (e.KeyChar == '.') ||
            (e.KeyChar == ',') || (e.KeyChar == '+') || (e.KeyChar == '-')) { e.Handled = false; return; }
            if (e.KeyChar == '\r') {
                if (txtGraphLow.Text.Length > 0) {
                    timer1.Enabled = false;

                    // ParseOrKeep receives the current graph low as its second argument.
                    float fNewValue = FormAdam4022TSet.ParseOrKeep(txtGraphLow.Text, m_pv1LblLow[Convert.ToInt32(m_loopBase)]);
                    if (fNewValue != m_pv1LblLow[Convert.ToInt32(m_loopBase)]) {
                        // change low, must be within the limit and not bigger than pv and sv
                        float fPV = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.CURRENT_PV);
                        float fPV_LO_LIM = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.PV_LO_LIM);
                        float fSV = adamCom.Pid(m_iAddr).GetBufferFloat(m_loopBase, PID_Addr.SET_POINT);
                        // The graph low must stay at or below both SV and PV and not go under
                        // PV_LO_LIM.
                        if (fNewValue >= fPV_LO_LIM && fNewValue <= fSV && fNewValue <= fPV) {
                            // Only this loop's entry changes.
                            m_pv1LblLow[Convert.ToInt32(m_loopBase)] = fNewValue;
                        } else {
                            string strLimit;
                            if (fSV >= fPV) {
                                // The message names PV_LO_LIM as the lower bound and the smaller
                                // of SV and PV as the upper one.
                                strLimit = " (MUST: " + fPV_LO_LIM.ToString() + " <= value < " + fPV.ToString() + ")";
                            } else {
                                strLimit = " (MUST: " + fPV_LO_LIM.ToString() + " <= value <= " + fSV.ToString() + ")";
                            }
                            MessageBox.Show("Value is out of range!" + strLimit, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    // The redraw updates the labels and the slider position for the new span.
                    if (!RefreshPIDStatic()) {
                        MessageBox.Show("Hi-Lo range Setting is invalid!", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    timer1.Enabled = true;
                }
                e.Handled = false;
                return;
            }

            // 若是無效的資料格式
            e.Handled = true;
        }

        /// <summary>
        /// Attached to the Leave event of the SV, MV and graph limit boxes. Leaving a box discards
        /// its unconfirmed text by redrawing SV and the graph limits from stored values. txtMV is
        /// not set here, so the next poll fills it once the box has lost focus.
        /// </summary>
        private void txtStatic_LostFocus(object sender, EventArgs e) {
            RefreshPIDStatic();
        }

        /// <summary>
        /// Opens the PID settings dialog for the current loop as a modal window, then redraws the
        /// static view.
        /// </summary>
        private void btnSetting_Click(object sender, EventArgs e) {
            // The dialog receives the timer and the connection by ref. Static values are read
            // again after it closes because it may have changed them.
            FormAdam4022TSet form = new FormAdam4022TSet(ref timer1, ref adamCom, 1, m_iAddr,
            m_loopBase);
            // ShowDialog blocks until the dialog closes. The dialog holds timer1, so it can
            // control polling meanwhile.
            form.ShowDialog();
            form.Dispose();
            // The timer is stopped for the redraw and restarted afterwards, whatever state the
            // dialog left it in.
            timer1.Enabled = false;
            RefreshPIDStatic();
            timer1.Enabled = true;
        }

        /// <summary>
        /// Opens the tuning dialog for the current loop with refs to the display-range arrays, the
        /// slider position, the timer and the connection, then redraws.
        /// </summary>
        private void btnTuning_Click(object sender, EventArgs e) {
            // The tuning dialog may change the cached display ranges and the slider position
            // through these refs.
            FormAdam4022TTune form = new FormAdam4022TTune(ref trackSVValue, ref m_pv1LblHigh, ref m_pv1LblLow,
            ref m_pv2LblHigh, ref m_pv2LblLow, ref timer1, ref adamCom, 1, m_iAddr, m_loopBase);
            // ShowDialog blocks until the dialog closes, and anything it stored through the refs
            // is picked up by the redraw below.
            form.ShowDialog();
            form.Dispose();
            timer1.Enabled = false;
            RefreshPIDStatic();
            timer1.Enabled = true;
        }

        /// <summary>
        /// Opens the trend log dialog for all AI channels. It passes each channel's scale limits
        /// and unit, and feeds the dialog from RefreshAiValues while it stays open.
        /// </summary>
        private void btnWaveScan_Click(object sender, EventArgs e) {
            // The timer is stopped while the scale arrays are built. The dialog receives the timer
            // by ref and can manage it while open.
            timer1.Enabled = false;

            // One entry per AI channel, in channel order, matching the order of the values
            // RefreshAiValues sends later.
            float[] fLow = new float[m_iAiTotal];
            float[] fHigh = new float[m_iAiTotal];
            string[] strUnit = new string[m_iAiTotal];

            // The per-channel high, low and unit come from the cached range codes, so they reflect
            // the last range read.
            for (int i = 0; i < m_iAiTotal; i++) {
                // GetRangeHighLow returns the low and high ends of each channel's cached range
                // through the out arguments.
                AnalogInput.GetRangeHighLow(m_Adam4000Type, m_byAiRange[i], out fLow[i], out fHigh[i]);
                strUnit[i] = AnalogInput.GetUnitName(m_Adam4000Type, m_byAiRange[i]);
            }

            // frmWaveScan is set again just below, so this branch does not change the outcome.
            if (frmWaveScan != null) {
                frmWaveScan = null;
            }

            // The dialog receives the timer by ref, so the interval is set back to m_iInterval
            // once it closes.
            frmWaveScan = new Advantech.IOUserCtl.FormWaveScan(m_Adam4000Type.ToString(), ref timer1, ref m_bAiEnable, m_iAiTotal,
            ref fLow, ref fHigh, ref strUnit, m_iInterval);
            // ShowDialog blocks here. Any tick that runs meanwhile goes through RefreshAiValues,
            // which pushes scaled values to this dialog.
            frmWaveScan.ShowDialog();
            frmWaveScan.Dispose();
            // Clearing the field stops RefreshAiValues from feeding the disposed dialog.
            frmWaveScan = null;

            timer1.Interval = m_iInterval;

            // Polling resumes on whatever tab is selected, with the fail count left as it was.
            timer1.Enabled = true;
        }
    }
}
