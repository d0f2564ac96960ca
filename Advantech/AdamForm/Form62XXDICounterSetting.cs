/*
 * Shows and edits the settings of one digital-input or counter channel on a remote I/O module, and
 * polls that channel's live value. Configuration reads and writes go through the adamUDP socket's
 * DigitalInput() and Counter() interfaces, while live values and start, clear and latch actions
 * use Modbus coils and registers on the adamModbus socket. The constructor turns the tag into a
 * channel index and page kind, fills the mode list, checks whether startup values are supported
 * and looks up Modbus base addresses in the XML content. Load reads the configuration, lays out
 * the panels for the current mode and starts the timer, which reads the value that matches the
 * mode on each tick. Every apply handler stops the timer, edits the cached per-channel arrays,
 * writes them to the device, restores the cached entries if the write fails, then re-reads the
 * device and restarts the timer.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.ComponentModel; // for Description(attribute)
using Advantech.Adam;


namespace Advantech.AdamForm
{
    /// <summary>
    /// Summary description for Form62XXDICounterSetting.
    /// </summary>
    public class Form62XXDICounterSetting : System.Windows.Forms.Form
    {
        #region [ Declare Function & Event ]

        //for StartupStatus combobox
        private enum StartupStatus
        {
            /// <summary>
            /// Member order matters: KeepLastStatus is combo index 0 and LoadStartUpValue is index
            /// 1, and both RefreshSetting and ApplyChange treat index 0 as "keep last value".
            /// </summary>
            [Description("Keep last value when power off")]
            KeepLastStatus,
            [Description("Load startup value")]
            LoadStartUpValue
        }

        /// <summary>
        /// Looks up the enum field whose name is value.ToString() and returns the text of its first
        /// DescriptionAttribute. For example, StartupStatus.LoadStartUpValue returns "Load startup
        /// value". The value must be a named member: an undefined value formats as a number,
        /// GetField finds no field and returns null, and the chained call then throws.
        /// </summary>
        public static string GetEnumDescription(Enum value)
        {
            DescriptionAttribute[] attributes = (DescriptionAttribute[])value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);

            // A member with no Description attribute falls back to its declared name.
            if (attributes.Length == 0)
            {
                return value.ToString();
            }

            return attributes[0].Description;
        }

        private System.Windows.Forms.Panel panelLatchVal;
        private Advantech.Graph.AdamLight adamLightLatch;
        private System.Windows.Forms.Button btnClearLatch;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panelFreqVal;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtFreqVal;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panelCntVal;
        private System.Windows.Forms.Button btnCounterClear;
        private System.Windows.Forms.Button btnCounterStart;
        private System.Windows.Forms.TextBox txtCntValue;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panelDiMode;
        private System.Windows.Forms.Button btnApplyMode;
        private System.Windows.Forms.ComboBox cbxDiMode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panelSetting;
        private System.Windows.Forms.Panel panelCntSetting;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox cbxFilter;
        private System.Windows.Forms.Button buttonApplyChange;
        private System.Windows.Forms.CheckBox cbxInvert;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panelDiVal;
        private Advantech.Graph.AdamLight adamLightDi;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.StatusStrip m_statusBarMain;
        /// <summary>
        /// Configuration socket, used for IO config, filter widths, startup values, reload flags
        /// and the ASCII frequency-precision query. It is passed in by the caller and Dispose does
        /// not release it.
        /// </summary>
        private Advantech.Adam.AdamSocket adamUDP;
        /// <summary>
        /// Live-data socket, used for coil and register reads and single-coil writes. Like adamUDP,
        /// it belongs to the caller.
        /// </summary>
        private Advantech.Adam.AdamSocket adamModbus;
        /// <summary>
        /// Model type; it selects the title, the DI and counter channel totals and the first
        /// counter channel index.
        /// </summary>
        private Advantech.Adam.Adam6000Type m_Adam6000Type;

        /// <summary>
        /// XML description that the constructor searches for Modbus base addresses; it is not used
        /// after construction.
        /// </summary>
        private string m_szXmlContent;
        /// <summary>
        /// Channel index within the page's own kind. It comes from the tag, so DI channel 3 and
        /// counter channel 3 are both 3.
        /// </summary>
        private int m_iCh;
        private int m_iType;//0:DI,1:Counter
        // DI n Counter
        private byte m_byMode;
        /// <summary>
        /// Config bytes for all DI channels as read by GetIOConfig. The apply methods change
        /// entries in place and write the whole array back, so it must hold a fresh device read
        /// before any edit.
        /// </summary>
        private byte[] m_byConfig;
        // DI
        private bool m_bRecordLast;
        private bool m_bDigitalFilter;
        private bool m_bInvert;
        // Counter
        private bool m_bStartCount;
        /// <summary>
        /// Per-channel minimum high and low signal widths in 0.1 ms units, filled by
        /// GetDigitalFilterMiniSignalWidth and written back as whole arrays.
        /// </summary>
        private long[] m_lHigh;
        private long[] m_lLow;
        /// <summary>
        /// Polling period in milliseconds, copied into timer1.Interval on Load.
        /// </summary>
        private int m_iScanInterval;
        /// <summary>
        /// Consecutive failed polls; any successful poll resets it to zero.
        /// </summary>
        private int m_iFailCount;
        private int m_iScanCount;
        /// <summary>
        /// Per-channel frequency resolution, either 0.1 or 0.01 Hz, read by
        /// RefreshFrequencyPrecise. Its size is the DI total plus the counter total.
        /// </summary>
        private double[] m_fFrequencyPrecise;

        #endregion

        #region [ Form component ]

        private System.Windows.Forms.Button btnApplyAll;
        /// <summary>
        /// Starts as the total for the page's kind, but the constructor then overwrites it with the
        /// DI channel total. It bounds the apply-to-all loops over m_byConfig and is passed on as
        /// the channel count for startup values.
        /// </summary>
        private int m_iDiTotal;
        /// <summary>
        /// The base addresses looked up from the XML; a channel's coil is base + m_iCh.
        /// </summary>
        private int m_iDiStart;
        private int m_iCounterSwStart;
        private int m_iClearCounterStart;
        /// <summary>
        /// Register base shared by counter and frequency values on a DI page. Each channel takes
        /// two registers, so channel n starts at base + 2n.
        /// </summary>
        private int m_iCounterFreqStart;
        private NumericUpDown numCntLow;
        private NumericUpDown numCntHigh;
        private Panel panelStartupMode;
        private Panel panelStartupValue;
        private Label labelStartupValue;
        private CheckBox cbxReloadToStartUp;
        private TextBox txbStartupValue;
        private ComboBox cboKeepLastValue;
        private Label label12;
        private Label label11;
        private int m_iDiLatchStatusStart;
        /// <summary>
        /// Startup values for all channels from GetStartupValue, edited in place by
        /// ApplyCntStartupValueSetting.
        /// </summary>
        long[] m_lStartupValue;
        /// <summary>
        /// Reload-to-startup flags for all channels from GetCntTypeConfiguration.
        /// </summary>
        bool[] m_bReloadToStartup;
        /// <summary>
        /// Set once in the constructor by CheckStartUpValueSupported; it decides the startup
        /// combo's items and whether the startup value panel shows.
        /// </summary>
        bool m_bIsSupportStartupValueSetting;
        System.Windows.Forms.Button btnApplyModeAll;

        #endregion [ Form component ]

        #region [ Function ]
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="adam"></param>
        public Form62XXDICounterSetting(ref StatusStrip statusBarMain, ref Advantech.Adam.AdamSocket adamUDP, ref Advantech.Adam.AdamSocket adamModbus, int i_iTag, Advantech.Adam.Adam6000Type i_Adam6000Type, int i_iScanInterval, string i_szXmlContent)
        {
            // Wait cursor set here is reset to the default at the end of
            // Form62XXDICounterSetting_Load.
            Cursor.Current = Cursors.WaitCursor;

            InitializeComponent();

            m_statusBarMain = statusBarMain;
            this.adamUDP = adamUDP;
            this.adamModbus = adamModbus;

            // Tag decoding: a tag below 100 is a DI channel with the same index, and any other tag
            // is a counter channel of tag minus 200. For example, tag 3 gives DI[3] and tag 201
            // gives Counter[1].
            if (i_iTag < 100)
            {
                m_iCh = i_iTag;
                m_iType = 0;// di
            }
            else
            {
                m_iCh = i_iTag - 200;
                m_iType = 1;// cnt
            }

            //
            m_Adam6000Type = i_Adam6000Type;
            // Timer interval is applied in Load, not here.
            m_iScanInterval = i_iScanInterval;

            // Set title
            if (i_Adam6000Type == Adam6000Type.ADAM6250)
            {
                // Each supported model gets its own title; any other model keeps the designer
                // text.
                lblTitle.Text = "ADAM-6250";
            }
            else if (i_Adam6000Type == Adam6000Type.ADAM6251)
            {
                lblTitle.Text = "ADAM-6251";
            }
            else if (i_Adam6000Type == Adam6000Type.ADAM6256)
            {
                lblTitle.Text = "ADAM-6256";
            }
            else if (i_Adam6000Type == Adam6000Type.ADAM6260)
            {
                lblTitle.Text = "ADAM-6260";
            }
            else if (i_Adam6000Type == Adam6000Type.ADAM6266)
            {
                lblTitle.Text = "ADAM-6266";
            }
            else if (i_Adam6000Type == Adam6000Type.ADAM6265)
            {
                lblTitle.Text = "ZENTETOR-6265";
            }
            else if (i_Adam6000Type == Adam6000Type.ADAM6266_3AO)
            {
                lblTitle.Text = "ZENTETOR-6266";
            }
            else if (i_Adam6000Type == Adam6000Type.ADAM62x8S)
            {
                lblTitle.Text = "ZENTETOR-6268";
            }
            else if (i_Adam6000Type == Adam6000Type.ADAM62Z1)
            {
                lblTitle.Text = "ADAM-25Z1";
            }

            // Must run after m_iType is set, because the item list depends on the page kind.
            SetModeItem();

            // Starts the startup combo with only the keep-last item. If the device supports
            // startup values, SetStartUpStatusItem below clears the combo and adds both items, so
            // index 1 exists only in that case.
            cboKeepLastValue.Items.Add(GetEnumDescription(StartupStatus.KeepLastStatus));//when useCntStupValue is true

            // Device call made during construction: a startup-value read on channel 0 decides
            // support.
            m_bIsSupportStartupValueSetting = CheckStartUpValueSupported(m_iType);
            if (m_bIsSupportStartupValueSetting)
            {
                SetStartUpStatusItem();
            }


            // Count for the other channel kind, so the frequency-precision array covers DI and
            // counter channels together.
            int iAICnt = 0;
            if (m_iType == 0)
            {
                lblTitle.Text += " DI[" + this.m_iCh.ToString() + "] setting:";
                m_iDiTotal = Advantech.Adam.DigitalInput.GetChannelTotal(m_Adam6000Type);
                iAICnt = Advantech.Adam.Counter.GetChannelTotal(m_Adam6000Type);
            }
            else
            {
                lblTitle.Text += " Counter[" + this.m_iCh.ToString() + "] setting:";
                m_iDiTotal = Advantech.Adam.Counter.GetChannelTotal(m_Adam6000Type);
                iAICnt = Advantech.Adam.DigitalInput.GetChannelTotal(m_Adam6000Type);
            }

            // for ADAM 62Z1 Frequency use
            m_fFrequencyPrecise = new double[m_iDiTotal + iAICnt];

            // Show model information on status bar
            m_statusBarMain.Items[0].Text = lblTitle.Text;

            //
            m_iDiTotal = Advantech.Adam.DigitalInput.GetChannelTotal(m_Adam6000Type);

            // XML
            m_szXmlContent = i_szXmlContent;

            // Addresse
            UtClass.GetFlexibleModbusAddressInfo(m_szXmlContent, "ref0x", "DI status", FlexibleModbusAddr_QueryType.Base, out m_iDiStart);
            // Each lookup finds a base address by its section name; the coil bases are for switch,
            // clear and latch, and the register base is for counter and frequency.
            UtClass.GetFlexibleModbusAddressInfo(m_szXmlContent, "ref0x", "Counter switch", FlexibleModbusAddr_QueryType.Base, out m_iCounterSwStart);
            UtClass.GetFlexibleModbusAddressInfo(m_szXmlContent, "ref0x", "Clear counter", FlexibleModbusAddr_QueryType.Base, out m_iClearCounterStart);
            UtClass.GetFlexibleModbusAddressInfo(m_szXmlContent, "ref4x", "Counter frequency", FlexibleModbusAddr_QueryType.Base, out m_iCounterFreqStart);
            UtClass.GetFlexibleModbusAddressInfo(m_szXmlContent, "ref0x", "DI latch status", FlexibleModbusAddr_QueryType.Base, out m_iDiLatchStatusStart);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="channelType">0 for DI,1 for counter</param>
        /// <returns></returns>
        bool CheckStartUpValueSupported(int channelType)
        {
            // Support is judged only by whether reading channel 0's startup value succeeds; the
            // value read is discarded.
            long val = 0;
            bool ret = false;
            if (channelType == 0)
            {
                if (this.adamUDP.DigitalInput().GetStartupValue(0, out val))
                {
                    ret = true;
                }
            }
            else
            {
                if (this.adamUDP.Counter().GetStartupValue(0, out val))
                {
                    ret = true;
                }
            }
            return ret;
        }

        protected void SetStartUpStatusItem()
        {
            // Clearing first removes the single item the constructor added, so the enum's
            // declaration order gives combo indices 0 and 1.
            cboKeepLastValue.Items.Clear();
            foreach (StartupStatus startupStatus in Enum.GetValues(typeof(StartupStatus)))
            {
                cboKeepLastValue.Items.Add(GetEnumDescription(startupStatus));
            }
        }

        protected void SetModeItem()
        {
            // On a DI page, the combo index equals the mode code, 0 through 4. RefreshMode selects
            // by that code and the apply methods pass SelectedIndex straight to FormIOConfig as
            // the mode. A counter page lists two items, and RefreshMode never selects one.
            if (m_iType == 0)
            {
                // di mode support
                this.cbxDiMode.Items.Add("DI");
                this.cbxDiMode.Items.Add("Counter");
                this.cbxDiMode.Items.Add("Low to high latch");
                this.cbxDiMode.Items.Add("High to low latch");
                this.cbxDiMode.Items.Add("Frequency");
            }
            else
            {
                // cnter mode support
                this.cbxDiMode.Items.Add("Counter");
                this.cbxDiMode.Items.Add("Frequency");
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases only the designer container, which holds timer1; the two sockets are left
            // to the caller.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Every value panel and the settings panel start hidden and RefreshPanel
        /// shows the ones the mode needs. The two width inputs range from 1 to 4294967295, since
        /// the decimal built from {-1,0,0,0} has all 32 low bits set. The startup text box takes at
        /// most 10 characters and filters keys through txtInt_KeyPress.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form62XXDICounterSetting));
            this.panelLatchVal = new System.Windows.Forms.Panel();
            this.adamLightLatch = new Advantech.Graph.AdamLight();
            this.btnClearLatch = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.panelFreqVal = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.txtFreqVal = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.panelCntVal = new System.Windows.Forms.Panel();
            this.btnCounterClear = new System.Windows.Forms.Button();
            this.btnCounterStart = new System.Windows.Forms.Button();
            this.txtCntValue = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panelDiMode = new System.Windows.Forms.Panel();
            this.btnApplyModeAll = new System.Windows.Forms.Button();
            this.btnApplyMode = new System.Windows.Forms.Button();
            this.cbxDiMode = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panelSetting = new System.Windows.Forms.Panel();
            this.panelCntSetting = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.panelStartupMode = new System.Windows.Forms.Panel();
            this.panelStartupValue = new System.Windows.Forms.Panel();
            this.labelStartupValue = new System.Windows.Forms.Label();
            this.cbxReloadToStartUp = new System.Windows.Forms.CheckBox();
            this.txbStartupValue = new System.Windows.Forms.TextBox();
            this.cboKeepLastValue = new System.Windows.Forms.ComboBox();
            this.numCntHigh = new System.Windows.Forms.NumericUpDown();
            this.numCntLow = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cbxFilter = new System.Windows.Forms.CheckBox();
            this.buttonApplyChange = new System.Windows.Forms.Button();
            this.cbxInvert = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnApplyAll = new System.Windows.Forms.Button();
            this.panelDiVal = new System.Windows.Forms.Panel();
            this.adamLightDi = new Advantech.Graph.AdamLight();
            this.label2 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panelLatchVal.SuspendLayout();
            this.panelFreqVal.SuspendLayout();
            this.panelCntVal.SuspendLayout();
            this.panelDiMode.SuspendLayout();
            this.panelSetting.SuspendLayout();
            this.panelCntSetting.SuspendLayout();
            this.panelStartupMode.SuspendLayout();
            this.panelStartupValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCntHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCntLow)).BeginInit();
            this.panelDiVal.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelLatchVal
            // 
            this.panelLatchVal.BackColor = System.Drawing.Color.SkyBlue;
            this.panelLatchVal.Controls.Add(this.adamLightLatch);
            this.panelLatchVal.Controls.Add(this.btnClearLatch);
            this.panelLatchVal.Controls.Add(this.label10);
            this.panelLatchVal.Location = new System.Drawing.Point(8, 514);
            this.panelLatchVal.Name = "panelLatchVal";
            this.panelLatchVal.Size = new System.Drawing.Size(536, 56);
            this.panelLatchVal.TabIndex = 7;
            this.panelLatchVal.Visible = false;
            // 
            // adamLightLatch
            // 
            this.adamLightLatch.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightLatch.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightLatch.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightLatch.Location = new System.Drawing.Point(128, 12);
            this.adamLightLatch.Name = "adamLightLatch";
            this.adamLightLatch.Registration = "";
            this.adamLightLatch.Size = new System.Drawing.Size(24, 24);
            this.adamLightLatch.Style = Advantech.Graph.LightStyle.Round;
            this.adamLightLatch.TabIndex = 0;
            this.adamLightLatch.Value = false;
            // 
            // btnClearLatch
            // 
            this.btnClearLatch.BackColor = System.Drawing.SystemColors.Control;
            this.btnClearLatch.Location = new System.Drawing.Point(176, 8);
            this.btnClearLatch.Name = "btnClearLatch";
            this.btnClearLatch.Size = new System.Drawing.Size(120, 32);
            this.btnClearLatch.TabIndex = 10;
            this.btnClearLatch.Text = "Clear latch";
            this.btnClearLatch.UseVisualStyleBackColor = false;
            this.btnClearLatch.Click += new System.EventHandler(this.btnClearLatch_Click);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(16, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(96, 24);
            this.label10.TabIndex = 2;
            this.label10.Text = "Latch status:";
            // 
            // panelFreqVal
            // 
            this.panelFreqVal.BackColor = System.Drawing.Color.SkyBlue;
            this.panelFreqVal.Controls.Add(this.label9);
            this.panelFreqVal.Controls.Add(this.txtFreqVal);
            this.panelFreqVal.Controls.Add(this.label8);
            this.panelFreqVal.Location = new System.Drawing.Point(8, 452);
            this.panelFreqVal.Name = "panelFreqVal";
            this.panelFreqVal.Size = new System.Drawing.Size(536, 56);
            this.panelFreqVal.TabIndex = 8;
            this.panelFreqVal.Visible = false;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(256, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(32, 24);
            this.label9.TabIndex = 0;
            this.label9.Text = "Hz";
            // 
            // txtFreqVal
            // 
            this.txtFreqVal.Location = new System.Drawing.Point(144, 16);
            this.txtFreqVal.Name = "txtFreqVal";
            this.txtFreqVal.ReadOnly = true;
            this.txtFreqVal.Size = new System.Drawing.Size(96, 20);
            this.txtFreqVal.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(16, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(120, 24);
            this.label8.TabIndex = 2;
            this.label8.Text = "Frequency value:";
            // 
            // panelCntVal
            // 
            this.panelCntVal.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCntVal.Controls.Add(this.btnCounterClear);
            this.panelCntVal.Controls.Add(this.btnCounterStart);
            this.panelCntVal.Controls.Add(this.txtCntValue);
            this.panelCntVal.Controls.Add(this.label3);
            this.panelCntVal.Location = new System.Drawing.Point(8, 390);
            this.panelCntVal.Name = "panelCntVal";
            this.panelCntVal.Size = new System.Drawing.Size(536, 56);
            this.panelCntVal.TabIndex = 9;
            this.panelCntVal.Visible = false;
            // 
            // btnCounterClear
            // 
            this.btnCounterClear.BackColor = System.Drawing.SystemColors.Control;
            this.btnCounterClear.Location = new System.Drawing.Point(440, 12);
            this.btnCounterClear.Name = "btnCounterClear";
            this.btnCounterClear.Size = new System.Drawing.Size(80, 32);
            this.btnCounterClear.TabIndex = 0;
            this.btnCounterClear.Text = "Clear";
            this.btnCounterClear.UseVisualStyleBackColor = false;
            this.btnCounterClear.Click += new System.EventHandler(this.btnCounterClear_Click);
            // 
            // btnCounterStart
            // 
            this.btnCounterStart.BackColor = System.Drawing.SystemColors.Control;
            this.btnCounterStart.Location = new System.Drawing.Point(344, 12);
            this.btnCounterStart.Name = "btnCounterStart";
            this.btnCounterStart.Size = new System.Drawing.Size(88, 32);
            this.btnCounterStart.TabIndex = 1;
            this.btnCounterStart.Text = "Start";
            this.btnCounterStart.UseVisualStyleBackColor = false;
            this.btnCounterStart.Click += new System.EventHandler(this.btnCounterStart_Click);
            // 
            // txtCntValue
            // 
            this.txtCntValue.Location = new System.Drawing.Point(128, 16);
            this.txtCntValue.Name = "txtCntValue";
            this.txtCntValue.ReadOnly = true;
            this.txtCntValue.Size = new System.Drawing.Size(136, 20);
            this.txtCntValue.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 24);
            this.label3.TabIndex = 3;
            this.label3.Text = "Counter value:";
            // 
            // panelDiMode
            // 
            this.panelDiMode.BackColor = System.Drawing.Color.SkyBlue;
            this.panelDiMode.Controls.Add(this.btnApplyModeAll);
            this.panelDiMode.Controls.Add(this.btnApplyMode);
            this.panelDiMode.Controls.Add(this.cbxDiMode);
            this.panelDiMode.Controls.Add(this.label1);
            this.panelDiMode.Location = new System.Drawing.Point(8, 40);
            this.panelDiMode.Name = "panelDiMode";
            this.panelDiMode.Size = new System.Drawing.Size(536, 48);
            this.panelDiMode.TabIndex = 10;
            // 
            // btnApplyMode
            // 
            this.btnApplyMode.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyMode.Location = new System.Drawing.Point(432, 10);
            this.btnApplyMode.Name = "btnApplyMode";
            this.btnApplyMode.Size = new System.Drawing.Size(88, 32);
            this.btnApplyMode.TabIndex = 2;
            this.btnApplyMode.Text = "Apply mode";
            this.btnApplyMode.UseVisualStyleBackColor = false;
            this.btnApplyMode.Click += new System.EventHandler(this.btnApplyMode_Click);
            // 
            // cbxDiMode
            // 
            this.cbxDiMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDiMode.Location = new System.Drawing.Point(112, 16);
            this.cbxDiMode.Name = "cbxDiMode";
            this.cbxDiMode.Size = new System.Drawing.Size(136, 22);
            this.cbxDiMode.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 24);
            this.label1.TabIndex = 2;
            this.label1.Text = "DI mode:";
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(8, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(536, 24);
            this.lblTitle.TabIndex = 11;
            this.lblTitle.Text = "ADAM-62XX DI-X setting";
            // 
            // panelSetting
            // 
            this.panelSetting.Controls.Add(this.btnApplyAll);
            this.panelSetting.Controls.Add(this.panelCntSetting);
            this.panelSetting.Controls.Add(this.buttonApplyChange);
            this.panelSetting.Controls.Add(this.cbxInvert);
            this.panelSetting.Controls.Add(this.label4);
            this.panelSetting.Location = new System.Drawing.Point(8, 96);
            this.panelSetting.Name = "panelSetting";
            this.panelSetting.Size = new System.Drawing.Size(536, 224);
            this.panelSetting.TabIndex = 12;
            this.panelSetting.Visible = false;
            // 
            // panelCntSetting
            // 
            this.panelCntSetting.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCntSetting.Controls.Add(this.label12);
            this.panelCntSetting.Controls.Add(this.label11);
            this.panelCntSetting.Controls.Add(this.panelStartupMode);
            this.panelCntSetting.Controls.Add(this.numCntHigh);
            this.panelCntSetting.Controls.Add(this.numCntLow);
            this.panelCntSetting.Controls.Add(this.label5);
            this.panelCntSetting.Controls.Add(this.label6);
            this.panelCntSetting.Controls.Add(this.cbxFilter);
            this.panelCntSetting.Location = new System.Drawing.Point(92, 47);
            this.panelCntSetting.Name = "panelCntSetting";
            this.panelCntSetting.Size = new System.Drawing.Size(444, 168);
            this.panelCntSetting.TabIndex = 0;
            this.panelCntSetting.Visible = false;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(15, 119);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(144, 21);
            this.label12.TabIndex = 15;
            this.label12.Text = "Minimum low signal width";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(15, 144);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(144, 20);
            this.label11.TabIndex = 14;
            this.label11.Text = "Minimum high signal width";
            // 
            // panelStartupMode
            // 
            this.panelStartupMode.Controls.Add(this.panelStartupValue);
            this.panelStartupMode.Controls.Add(this.cboKeepLastValue);
            this.panelStartupMode.Location = new System.Drawing.Point(1, 3);
            this.panelStartupMode.Name = "panelStartupMode";
            this.panelStartupMode.Size = new System.Drawing.Size(440, 90);
            this.panelStartupMode.TabIndex = 10;
            // 
            // panelStartupValue
            // 
            this.panelStartupValue.Controls.Add(this.labelStartupValue);
            this.panelStartupValue.Controls.Add(this.cbxReloadToStartUp);
            this.panelStartupValue.Controls.Add(this.txbStartupValue);
            this.panelStartupValue.Location = new System.Drawing.Point(4, 28);
            this.panelStartupValue.Name = "panelStartupValue";
            this.panelStartupValue.Size = new System.Drawing.Size(423, 59);
            this.panelStartupValue.TabIndex = 15;
            this.panelStartupValue.Visible = false;
            // 
            // labelStartupValue
            // 
            this.labelStartupValue.Location = new System.Drawing.Point(7, 10);
            this.labelStartupValue.Name = "labelStartupValue";
            this.labelStartupValue.Size = new System.Drawing.Size(165, 22);
            this.labelStartupValue.TabIndex = 6;
            this.labelStartupValue.Text = "Startup Value (0~4294967295)";
            // 
            // cbxReloadToStartUp
            // 
            this.cbxReloadToStartUp.Location = new System.Drawing.Point(4, 33);
            this.cbxReloadToStartUp.Name = "cbxReloadToStartUp";
            this.cbxReloadToStartUp.Size = new System.Drawing.Size(180, 24);
            this.cbxReloadToStartUp.TabIndex = 5;
            this.cbxReloadToStartUp.Text = "Reload To Startup";
            // 
            // txbStartupValue
            // 
            this.txbStartupValue.Location = new System.Drawing.Point(242, 7);
            this.txbStartupValue.MaxLength = 10;
            this.txbStartupValue.Name = "txbStartupValue";
            this.txbStartupValue.Size = new System.Drawing.Size(121, 20);
            this.txbStartupValue.TabIndex = 6;
            this.txbStartupValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInt_KeyPress);
            // 
            // cboKeepLastValue
            // 
            this.cboKeepLastValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboKeepLastValue.Location = new System.Drawing.Point(8, 3);
            this.cboKeepLastValue.Name = "cboKeepLastValue";
            this.cboKeepLastValue.Size = new System.Drawing.Size(210, 22);
            this.cboKeepLastValue.TabIndex = 1;
            // 
            // numCntHigh
            // 
            this.numCntHigh.Location = new System.Drawing.Point(247, 142);
            this.numCntHigh.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numCntHigh.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCntHigh.Name = "numCntHigh";
            this.numCntHigh.Size = new System.Drawing.Size(80, 20);
            this.numCntHigh.TabIndex = 9;
            this.numCntHigh.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numCntLow
            // 
            this.numCntLow.Location = new System.Drawing.Point(247, 117);
            this.numCntLow.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numCntLow.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCntLow.Name = "numCntLow";
            this.numCntLow.Size = new System.Drawing.Size(80, 20);
            this.numCntLow.TabIndex = 8;
            this.numCntLow.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(345, 140);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 24);
            this.label5.TabIndex = 1;
            this.label5.Text = "0.1 ms";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(345, 116);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 24);
            this.label6.TabIndex = 4;
            this.label6.Text = "0.1 ms";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbxFilter
            // 
            this.cbxFilter.Location = new System.Drawing.Point(9, 96);
            this.cbxFilter.Name = "cbxFilter";
            this.cbxFilter.Size = new System.Drawing.Size(180, 24);
            this.cbxFilter.TabIndex = 5;
            this.cbxFilter.Text = "Enable digital filter";
            this.cbxFilter.CheckStateChanged += new System.EventHandler(this.cbxFilter_CheckStateChanged);
            // 
            // buttonApplyChange
            // 
            this.buttonApplyChange.Location = new System.Drawing.Point(432, 6);
            this.buttonApplyChange.Name = "buttonApplyChange";
            this.buttonApplyChange.Size = new System.Drawing.Size(88, 32);
            this.buttonApplyChange.TabIndex = 9;
            this.buttonApplyChange.Text = "Apply this";
            this.buttonApplyChange.Click += new System.EventHandler(this.buttonApplyChange_Click);
            // 
            // cbxInvert
            // 
            this.cbxInvert.Location = new System.Drawing.Point(113, 14);
            this.cbxInvert.Name = "cbxInvert";
            this.cbxInvert.Size = new System.Drawing.Size(152, 24);
            this.cbxInvert.TabIndex = 3;
            this.cbxInvert.Text = "Invert signal";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 24);
            this.label4.TabIndex = 3;
            this.label4.Text = "Setting:";
            // 
            // btnApplyAll
            // 
            this.btnApplyAll.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyAll.Location = new System.Drawing.Point(338, 6);
            this.btnApplyAll.Name = "btnApplyAll";
            this.btnApplyAll.Size = new System.Drawing.Size(88, 32);
            this.btnApplyAll.TabIndex = 8;
            this.btnApplyAll.Text = "Apply to all";
            this.btnApplyAll.UseVisualStyleBackColor = false;
            this.btnApplyAll.Click += new System.EventHandler(this.btnApplyAll_Click);
            // 
            // panelDiVal
            // 
            this.panelDiVal.BackColor = System.Drawing.Color.SkyBlue;
            this.panelDiVal.Controls.Add(this.adamLightDi);
            this.panelDiVal.Controls.Add(this.label2);
            this.panelDiVal.Location = new System.Drawing.Point(8, 328);
            this.panelDiVal.Name = "panelDiVal";
            this.panelDiVal.Size = new System.Drawing.Size(536, 56);
            this.panelDiVal.TabIndex = 13;
            this.panelDiVal.Visible = false;
            // 
            // adamLightDi
            // 
            this.adamLightDi.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightDi.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightDi.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightDi.Location = new System.Drawing.Point(112, 16);
            this.adamLightDi.Name = "adamLightDi";
            this.adamLightDi.Registration = "";
            this.adamLightDi.Size = new System.Drawing.Size(24, 24);
            this.adamLightDi.Style = Advantech.Graph.LightStyle.Round;
            this.adamLightDi.TabIndex = 0;
            this.adamLightDi.Value = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 24);
            this.label2.TabIndex = 1;
            this.label2.Text = "DI status:";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btnApplyModeAll
            // 
            this.btnApplyModeAll.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyModeAll.Location = new System.Drawing.Point(338, 10);
            this.btnApplyModeAll.Name = "btnApplyModeAll";
            this.btnApplyModeAll.Size = new System.Drawing.Size(88, 32);
            this.btnApplyModeAll.TabIndex = 8;
            this.btnApplyModeAll.Text = "Apply to all";
            this.btnApplyModeAll.UseVisualStyleBackColor = false;
            this.btnApplyModeAll.Click += new System.EventHandler(this.btnApplyModeAll_Click);
            // 
            // Form62XXDICounterSetting
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(672, 655);
            this.Controls.Add(this.panelSetting);
            this.Controls.Add(this.panelLatchVal);
            this.Controls.Add(this.panelFreqVal);
            this.Controls.Add(this.panelDiMode);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.panelCntVal);
            this.Controls.Add(this.panelDiVal);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form62XXDICounterSetting";
            this.Text = "Form62XXDICounterSetting";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form62XXDICounterSetting_Closing);
            this.Load += new System.EventHandler(this.Form62XXDICounterSetting_Load);
            this.panelLatchVal.ResumeLayout(false);
            this.panelFreqVal.ResumeLayout(false);
            this.panelFreqVal.PerformLayout();
            this.panelCntVal.ResumeLayout(false);
            this.panelCntVal.PerformLayout();
            this.panelDiMode.ResumeLayout(false);
            this.panelSetting.ResumeLayout(false);
            this.panelCntSetting.ResumeLayout(false);
            this.panelStartupMode.ResumeLayout(false);
            this.panelStartupValue.ResumeLayout(false);
            this.panelStartupValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCntHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCntLow)).EndInit();
            this.panelDiVal.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// RefreshConfiguration must come first, because RefreshPanel, RefreshMode and
        /// RefreshSetting all read m_byMode and the flags it parses.
        /// </summary>
        private void Form62XXDICounterSetting_Load(object sender, System.EventArgs e)
        {
            RefreshConfiguration();

            // Moving the other value panels onto panelDiVal's spot makes whichever one
            // RefreshPanel shows appear in the same place.
            panelCntVal.Location = panelDiVal.Location;
            panelFreqVal.Location = panelDiVal.Location;
            panelLatchVal.Location = panelDiVal.Location;

            RefreshPanel();
            RefreshMode();
            RefreshSetting();

            m_iFailCount = 0;
            m_iScanCount = 0;
            timer1.Interval = m_iScanInterval;

            // One read happens at once so values show before the first tick.
            RefreshChannelValue();
            RefreshFrequencyPrecise();

            Cursor.Current = Cursors.Default;
            
            // Polling starts only after the UI is set up, so ticks never see half-set controls.
            timer1.Enabled = true;
        }

        private void Form62XXDICounterSetting_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Stopping the timer here keeps ticks from reaching controls or sockets while the form
            // closes.
            timer1.Enabled = false;
        }

        /// <summary>
        /// Functions of text boxs - Only integer type can be input
        /// </summary>
        /// <param name="sender">text box</param>
        /// <param name="e">key char</param>
        private void txtInt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Accepts only the digits 0-9 and backspace (char 8) and swallows every other key,
            // including '-' and '.'. ApplyChange still checks the text with ConvertTextToUInt32.
            if (e.KeyChar >= '0' && e.KeyChar <= '9' || (e.KeyChar == (Char)8))
            {
                //0~9 and BS is ok
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void RefreshFrequencyPrecise()
        {
            // The array is created in the constructor, so this guard only matters if that
            // allocation is removed.
            if (m_fFrequencyPrecise == null)
            {
                return;
            }

            //Set Fre measurement precise setting to all channel to 0.1 Hz
            for (int i = 0; i < m_fFrequencyPrecise.Length; i++)
            {
                // These defaults stay in place if the transaction fails or the reply lacks the
                // expected prefix.
                m_fFrequencyPrecise[i] = 0.1;
            }

            string strSend, strReceive;
            //Read CFPX from device
            strSend = "$01CFPX\r";
            // Sends an ASCII command over the UDP socket and expects a reply beginning "!01".
            if (this.adamUDP.AdamTransaction(strSend, out strReceive))
            {
                if ((strReceive.Substring(0, 3) == "!01"))
                {
                    // Drops the 3-character prefix and the last character, leaving one character
                    // per channel. For example, "!0110\r" has length 6, Substring(3, 2) gives
                    // "10", so channel 0 gets 0.01 and channel 1 gets 0.1.
                    string str = strReceive.Substring(3, strReceive.Length - 4);

                    byte[] bytes = Encoding.ASCII.GetBytes(str);
                    for (int i = 0; i < bytes.Length; i++)
                    {
                        // Only '1' selects the 0.01 resolution; any other character gives 0.1.
                        if (bytes[i] == (int)'1')
                        {
                            m_fFrequencyPrecise[i] = 0.01;
                        }
                        else
                        {
                            m_fFrequencyPrecise[i] = 0.1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Refresh configuration
        /// </summary>
        private void RefreshConfiguration()
        {
            // Reads the config bytes for all DI channels. Only a DI page then decodes this
            // channel's byte into mode and flags, so a counter page keeps mode 0 and all flags
            // false.
            if (this.adamUDP.DigitalInput().GetIOConfig(out m_byConfig))
            {
                if (m_iType == 0)
                {
                    Advantech.Adam.DigitalInput.ParseIOConfig(m_byConfig[m_iCh], out m_byMode, out m_bRecordLast, out m_bDigitalFilter, out m_bInvert);
                }
            }
            else
            {
                // Status item 2 collects error notes with +=; nothing here clears it, so messages
                // pile up across refreshes.
                this.m_statusBarMain.Items[2].Text += "GetIOConfig() failed;";
                // A specific LastError code adds an extra note to the status text.
                if ((int)this.adamUDP.LastError == 1074266116)
                {
                    m_statusBarMain.Items[2].Text += "Initialize configuration";
                }
            }
        }

        /// <summary>
        /// Refresh mode status
        /// </summary>
        private void RefreshMode()
        {
            if (m_iType == 0)//DI
            {
                // Selects the combo index equal to the mode code; a code above 4 leaves the
                // selection unchanged.
                if (m_byMode == 0)
                {
                    this.cbxDiMode.SelectedIndex = 0;
                }
                else if (m_byMode == 1)
                {
                    this.cbxDiMode.SelectedIndex = 1;
                }
                else if (m_byMode == 2)
                {
                    this.cbxDiMode.SelectedIndex = 2;
                }
                else if (m_byMode == 3)
                {
                    this.cbxDiMode.SelectedIndex = 3;
                }
                else if (m_byMode == 4)
                {
                    this.cbxDiMode.SelectedIndex = 4;
                }
            }
            // The apply buttons are enabled after every refresh, whatever the mode.
            btnApplyAll.Enabled = true;
            buttonApplyChange.Enabled = true;
        }

        /// <summary>
        /// Refresh panel layout by mode
        /// </summary>

        private void RefreshPanel()
        {
            // Hiding every value panel first means at most one is shown after the mode check.
            panelDiVal.Visible = false;
            panelCntVal.Visible = false;
            panelFreqVal.Visible = false;
            panelLatchVal.Visible = false;

            if (m_iType == 0)//DI
            {
                // Mode 0 shows settings, the filter panel and the DI light without startup
                // options. Mode 1 shows settings, the filter panel and the counter value, plus
                // startup options except on the 62Z1 model. Modes 2 and 3 show settings and the
                // latch light without the filter panel. Mode 4 shows only the frequency panel.
                if (m_byMode == 0)
                {
                    //default panelSetting.Visible = false; in desinger
                    panelSetting.Visible = true;
                    panelCntSetting.Visible = true;
                    panelDiVal.Visible = true;
                    this.panelStartupMode.Visible = false;

                }
                else if (m_byMode == 1)
                {
                    panelSetting.Visible = true;
                    panelCntSetting.Visible = true;
                    panelCntVal.Visible = true;
                    if (this.m_Adam6000Type == Adam6000Type.ADAM62Z1)
                    {
                        panelStartupMode.Visible = false;
                    }
                    else
                    {
                        panelStartupMode.Visible = true;
                    }
                }
                else if (m_byMode == 2 || m_byMode == 3)
                {
                    panelSetting.Visible = true;
                    panelCntSetting.Visible = false;
                    panelLatchVal.Visible = true;
                    this.panelStartupMode.Visible = false;
                }
                else if (m_byMode == 4)
                {
                    panelSetting.Visible = false;
                    panelCntSetting.Visible = false;
                    panelFreqVal.Visible = true;
                    this.panelStartupMode.Visible = false;
                }
            }
            else //CountSetting
            {
                // A counter page only hides the startup panel here; panelSetting keeps whatever
                // visibility it already has.
                this.panelStartupMode.Visible = false;
            }

            // The startup value sub-panel is shown only when its parent is visible and the device
            // supports startup values. It is never hidden here, but a child's Visible reads false
            // whenever its parent panel is hidden.
            if (panelStartupMode.Visible && m_bIsSupportStartupValueSetting)
            {
                panelStartupValue.Visible = true;
            }
        }

        /// <summary>
        /// Refresh setting
        /// </summary>
        private void RefreshSetting()
        {
            this.cbxInvert.Checked = m_bInvert;

            // Visible reads true only if every parent is visible, so this block runs only for DI
            // mode 1 once the form is showing.
            if (panelStartupMode.Visible)
            {
                // Index 0 is set first because, without startup support, keep-last is the combo's
                // only item.
                this.cboKeepLastValue.SelectedIndex = 0;
                if (m_bIsSupportStartupValueSetting)
                {
                    // Record-last true maps to index 0, keep last value, and false maps to index
                    // 1, load startup value.
                    this.cboKeepLastValue.SelectedIndex = m_bRecordLast ? 0 : 1;

                    // Startup values are always read through DigitalInput, and the channel is
                    // shown only if its index is inside the returned array.
                    if (adamUDP.DigitalInput().GetStartupValue(out m_lStartupValue) && this.m_iCh < m_lStartupValue.Length)
                    {
                        this.txbStartupValue.Text = this.m_lStartupValue[this.m_iCh].ToString();
                    }
                    else
                    {
                        this.m_statusBarMain.Items[2].Text += "GetStartupValue failed;";
                    }

                    // Reload flags are read into m_bReloadToStartup the same way and shown only
                    // when the index is in range.
                    if (this.adamUDP.DigitalInput().GetCntTypeConfiguration(out this.m_bReloadToStartup) && this.m_iCh < m_bReloadToStartup.Length)
                    {
                        this.cbxReloadToStartUp.Checked = this.m_bReloadToStartup[this.m_iCh];
                    }
                    else
                    {
                        this.m_statusBarMain.Items[2].Text += "GetCntTypeConfiguration  failed;";
                    }
                }

            }



            // Setting Checked raises CheckStateChanged only when the value changes, so the enable
            // logic below also covers the case where it stays the same.
            this.cbxFilter.Checked = m_bDigitalFilter;
            if (this.cbxFilter.Checked)
            {
                this.numCntLow.Enabled = true;
                this.numCntHigh.Enabled = true;
            }
            else
            {
                this.numCntLow.Enabled = false;
                this.numCntHigh.Enabled = false;
            }

            // Filter widths are loaded only for DI-page modes 0 and 1. In other modes the inputs
            // keep their last values.
            if (m_iType == 0) //DI
            {
                if (m_byMode == 0) //DI
                {
                    // Refresh digital filter information - Mini signal width
                    if ((this.adamUDP.DigitalInput().GetDigitalFilterMiniSignalWidth(out m_lHigh, out m_lLow)) && (m_iCh < m_lHigh.Length))
                    {
                        // The bounds check covers m_lHigh only, so this assumes m_lLow is at least
                        // as long.
                        this.numCntLow.Text = this.m_lLow[m_iCh].ToString();
                        this.numCntHigh.Text = this.m_lHigh[m_iCh].ToString();
                    }
                    else
                    {
                        this.m_statusBarMain.Items[2].Text += "GetDigitalFilterMiniSignalWidth() failed;";
                    }
                }
                else if (m_byMode == 1)//CNT
                {
                    // Refresh digital filter information - Mini signal width
                    if ((this.adamUDP.DigitalInput().GetDigitalFilterMiniSignalWidth(out m_lHigh, out m_lLow)) && (m_iCh < m_lHigh.Length))
                    {
                        this.numCntLow.Text = this.m_lLow[m_iCh].ToString();
                        this.numCntHigh.Text = this.m_lHigh[m_iCh].ToString();
                    }
                    else
                    {
                        this.m_statusBarMain.Items[2].Text += "GetDigitalFilterMiniSignalWidth() failed;";
                    }
                }
            }
        }

        /// <summary>
        /// Refresh DI value and status
        /// </summary>
        /// <returns>true if ok, false if failed</returns>
        private bool RefreshDIValue()
        {
            // Reads one coil at m_iDiStart + m_iCh; with base B, channel 3 reads coil B + 3.
            bool[] bCh;

            // Refresh DI value
            if (this.adamModbus.Modbus().ReadCoilStatus(m_iCh + m_iDiStart, 1, out bCh))
            {
                adamLightDi.Value = bCh[0];
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Refresh counter value
        /// </summary>
        /// <returns>true if ok, false if failed</returns>
        private bool RefreshCounterValue()
        {
            int iScanStart;
            int iScanCount;
            int iIdx;
            int[] iRegs;
            bool[] bCh;
            int iLow;
            int iHigh;
            double fVal;
            // The old start state is captured so the button label changes only when the coil state
            // changes. The label starts as "Start" and the field as false, so a first read of true
            // switches it to "Stop".
            bool bStartCountBeforeRefresh = m_bStartCount;

            // Refresh counter value
            if (m_iType == 0)//DI
            {
                // Two registers per channel: channel 2 reads registers base+4 (low word) and
                // base+5 (high word).
                iScanCount = m_iCh * 2 + m_iCounterFreqStart;
                // Both reads must succeed; if the register read fails, the coil read is skipped by
                // short-circuit.
                if ((this.adamModbus.Modbus().ReadInputRegs(iScanCount, 2, out iRegs)) &&
                    (this.adamModbus.Modbus().ReadCoilStatus(m_iCh + m_iCounterSwStart, 1, out bCh)))
                {
                    iLow = iRegs[0];
                    iHigh = iRegs[1];
                    fVal = Advantech.Adam.DigitalInput.GetCounterScaledValue(iHigh, iLow);
                    this.txtCntValue.Text = fVal.ToString() + " times";

                    m_bStartCount = bCh[0];

                    if (bStartCountBeforeRefresh != m_bStartCount)
                    {
                        if (m_bStartCount)
                        {
                            btnCounterStart.Text = "Stop";
                        }
                        else
                        {
                            btnCounterStart.Text = "Start";
                        }
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else//Counter
            {
                iIdx = Advantech.Adam.Counter.GetChannelStart(m_Adam6000Type);
                // On a counter page the register is 2 × (first counter index + channel) + 1. For
                // example, with start index 0 and channel 1 it reads registers 3 and 4, and the
                // coil below is 32 + 1 × 4 + 1 = 37.
                iScanStart = (iIdx + m_iCh) * 2 + 1;
                if ((this.adamModbus.Modbus().ReadInputRegs(iScanStart, 2, out iRegs)) &&
                    (this.adamModbus.Modbus().ReadCoilStatus(32 + (iIdx + m_iCh) * 4 + 1, 1, out bCh)))
                {
                    iLow = iRegs[0];
                    iHigh = iRegs[1];
                    // Scaling, number format and unit all depend on the model and the mode code.
                    fVal = Advantech.Adam.Counter.GetScaledValue(m_Adam6000Type, m_byMode, iHigh, iLow);
                    this.txtCntValue.Text = fVal.ToString(Advantech.Adam.Counter.GetFormat(m_Adam6000Type, m_byMode)) + " " + Advantech.Adam.Counter.GetUnitName(m_Adam6000Type, m_byMode);
                    m_bStartCount = bCh[0];

                    if (bStartCountBeforeRefresh != m_bStartCount)
                    {
                        if (m_bStartCount)
                        {
                            btnCounterStart.Text = "Stop";
                        }
                        else
                        {
                            btnCounterStart.Text = "Start";
                        }
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Refresh latch value
        /// </summary>
        /// <returns>true if ok, false if failed</returns>
        private bool RefreshLatchValue()
        {
            // Reads the latch status coil at m_iDiLatchStatusStart + m_iCh into the latch light.
            bool[] bCh;

            // Refresh latch value
            if (this.adamModbus.Modbus().ReadCoilStatus(m_iCh + m_iDiLatchStatusStart, 1, out bCh))
            {
                adamLightLatch.Value = bCh[0];
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Refresh frequency
        /// </summary>
        /// <returns>true if ok, false if failed</returns>
        private bool RefreshFrequencyValue()
        {
            // Only a DI page reads frequency; a counter page returns false, which the timer counts
            // as a failed poll.
            if (m_iType == 0)
            {
                int iScanStart;
                int[] iRegs;
                int iLow;

                // Uses the same two registers as the DI-page counter value; the mode decides how
                // they are read.
                iScanStart = m_iCh * 2 + m_iCounterFreqStart;
                if (this.adamModbus.Modbus().ReadInputRegs(iScanStart, 2, out iRegs))
                {
                    iLow = iRegs[0];

                    // The channel's resolution from RefreshFrequencyPrecise scales the raw
                    // registers, and the result is shown with two decimals.
                    double fVal = Advantech.Adam.DigitalInput.GetFrequencyScaledValue(iRegs[1], iLow, m_fFrequencyPrecise[m_iCh]);
                    this.txtFreqVal.Text = fVal.ToString("0.00") + " Hz";
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Refresh channel value and status
        /// </summary>
        /// <returns>true if ok, false if failed</returns>
        private bool RefreshChannelValue()
        {
            // Returns true on success, despite the variable name. A DI mode that matches no
            // branch returns false, which counts as a poll failure.
            bool fFailed = false;
            // Refresh DI value
            if (m_iType == 0) //DI
            {
                // On a DI page the read for each mode matches the value panel that RefreshPanel
                // shows for it.
                if (m_byMode == 0) //DIO
                {
                    fFailed = RefreshDIValue();
                }
                else if (m_byMode == 1) //CNT
                {
                    fFailed = RefreshCounterValue();
                }
                else if (m_byMode == 2 || m_byMode == 3) //High⇔Low latch
                {
                    fFailed = RefreshLatchValue();
                }
                else if (m_byMode == 4)//Frequency
                {
                    fFailed = RefreshFrequencyValue();
                }
            }
            else //Counter
            {
                fFailed = RefreshCounterValue();
            }

            return fFailed;
        }

        #endregion [ Function ]

        #region [ Event ]
        /// <summary>
        /// Refresh control reading from devices
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, System.EventArgs e) //timeGetTime
        {
            // Fore color is reset on every tick because the suspension branch below sets it to
            // white.
            m_statusBarMain.Items[1].ForeColor = Color.Black;
            m_statusBarMain.Items[1].Text = "Polling (Interval=" + timer1.Interval.ToString() + "ms): ";

            // A success resets the failure count, so only consecutive failures add up toward
            // suspension.
            if (RefreshChannelValue())
            {
                m_iScanCount++;
                m_iFailCount = 0;

                // Set status information is Normal
                m_statusBarMain.Items[1].BackColor = Color.Lime;
                m_statusBarMain.Items[1].Text += m_iScanCount.ToString() + " times...";
            }
            else
            {
                m_iFailCount++;

                // Set status information is Suspect
                m_statusBarMain.Items[1].BackColor = Color.Yellow;
                m_statusBarMain.Items[1].Text += m_iFailCount.ToString() + " failures...";
            }

            // The sixth consecutive failure turns the timer off before the modal message, so no
            // tick runs while the box is open. Any apply or button handler turns the timer back
            // on. The failure count is not reset here, so if the next poll fails it suspends again
            // at once.
            if (m_iFailCount > 5)
            {
                // Stop polling to prevent timer overrun
                timer1.Enabled = false;

                // Set status information is Error
                m_statusBarMain.Items[1].BackColor = Color.Red;
                m_statusBarMain.Items[1].ForeColor = Color.White;
                m_statusBarMain.Items[1].Text += " polling suspended!!";

                MessageBox.Show("Failed more than 5 times! Please check the physical connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Refresh digital filter information after filter setting change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxFilter_CheckStateChanged(object sender, System.EventArgs e)
        {
            // The width inputs are usable only while filtering is on; ApplyChange reads them only
            // when the box is checked.
            if (this.cbxFilter.Checked)
            {
                this.numCntLow.Enabled = true;
                this.numCntHigh.Enabled = true;
            }
            else
            {
                this.numCntLow.Enabled = false;
                this.numCntHigh.Enabled = false;
            }
        }

        /// <summary>
        /// Set DI mode, write config and refresh others
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnApplyMode_Click(object sender, System.EventArgs e)
        {
            // ApplyMode reports its own errors, so only success is announced here.
            if (ApplyMode(false))
            {
                MessageBox.Show("Apply mode setting successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// ApplyAll DI Mode
        /// </summary>
        private void ApplyAllMode()
        {
            // Changes the mode of every DI channel while keeping the bytes of channels already in
            // the target mode. byModeTmpAO is the target mode with all flags off, and byNewIOMode
            // is the target mode with this channel's current flags.
            byte byNewIOMode, byModeTmp, byModeTmpAO;
            byte[] byConfigBackup = null;
            ArrayList arrConfSet = new System.Collections.ArrayList();

            // The backup is made before any edit, so a failed write can restore the whole array.
            if (m_byConfig != null)
            {
                byConfigBackup = new byte[m_byConfig.Length];
                Array.Copy(m_byConfig, 0, byConfigBackup, 0, m_byConfig.Length);
            }
            //Get changing mode after apply mode to all
            byModeTmp = Convert.ToByte(this.cbxDiMode.SelectedIndex);
            GetModeConfSet(byModeTmp, ref arrConfSet);

            //Get default configuration of the changing mode
            Advantech.Adam.DigitalInput.FormIOConfig(byModeTmp, false, false, false, out byModeTmpAO);
            //Get changing mode with current setting
            Advantech.Adam.DigitalInput.FormIOConfig(byModeTmp, m_bRecordLast, m_bDigitalFilter, m_bInvert, out byNewIOMode);

            // Polling is paused so no Modbus reads interleave with the configuration write.
            timer1.Enabled = false;
            //
            try
            {
                // Only a DI page writes anything; on a counter page this only pauses and resumes
                // the timer.
                if (m_iType == 0)
                {
                    //make configuration of all DI/CNT channel 
                    for (int iIdx = 0; iIdx < m_iDiTotal; iIdx++)   //To protect 1750 len of ModeIdx, use m_iDiTotal instead of byMode.Length
                    {
                        //make others mode with default configuration
                        if (!arrConfSet.Contains(m_byConfig[iIdx]))
                        {
                            // Channels whose byte already encodes the target mode, with any flags,
                            // keep it. All others get the target mode with no flags. For example,
                            // when switching to Counter, a channel already counting with its
                            // filter on stays as it is, and a DI-mode channel becomes Counter with
                            // all flags off.
                            m_byConfig[iIdx] = byModeTmpAO;
                        }
                    }
                    // This channel is set after the loop so it keeps its own flags in the new
                    // mode.
                    m_byConfig[m_iCh] = byNewIOMode;

                    if (this.adamUDP.DigitalInput().SetIOConfig(m_byConfig))
                    {
                        MessageBox.Show("Apply mode setting successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // Refresh data
                        this.RefreshConfiguration();
                        this.RefreshPanel();
                        this.RefreshMode();
                        this.RefreshSetting();
                    }
                    else
                    {
                        //restore
                        Array.Copy(byConfigBackup, 0, m_byConfig, 0, m_byConfig.Length);
                        MessageBox.Show("Change DI mode failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // A missing configuration (m_byConfig null) throws when indexed and is reported
                // here; the timer still restarts below.
                MessageBox.Show("Change counter mode failed Message:!" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }

            timer1.Enabled = true;
        }

        private void GetModeConfSet(byte byMode, ref ArrayList arrConfSet)
        {
            // Lists all eight flag combinations of one mode, so ArrayList.Contains can test
            // whether a config byte is in that mode. Both sides are boxed bytes, so Equals matches
            // by value; adding a different numeric type would never match.
            byte btByte;

            Advantech.Adam.DigitalInput.FormIOConfig(byMode, false, false, true, out btByte);
            arrConfSet.Add(btByte);
            Advantech.Adam.DigitalInput.FormIOConfig(byMode, false, true, false, out btByte);
            arrConfSet.Add(btByte);
            Advantech.Adam.DigitalInput.FormIOConfig(byMode, false, true, true, out btByte);
            arrConfSet.Add(btByte);
            Advantech.Adam.DigitalInput.FormIOConfig(byMode, true, false, false, out btByte);
            arrConfSet.Add(btByte);
            Advantech.Adam.DigitalInput.FormIOConfig(byMode, true, false, true, out btByte);
            arrConfSet.Add(btByte);
            Advantech.Adam.DigitalInput.FormIOConfig(byMode, true, true, false, out btByte);
            arrConfSet.Add(btByte);
            Advantech.Adam.DigitalInput.FormIOConfig(byMode, true, true, true, out btByte);
            arrConfSet.Add(btByte);
            Advantech.Adam.DigitalInput.FormIOConfig(byMode, false, false, false, out btByte);
            arrConfSet.Add(btByte);


        }

        /// <summary>
        /// The single-channel path keeps only this channel's old byte; apply-all copies the whole
        /// array into the backup first.
        /// </summary>
        private bool ApplyMode(bool bIsApplyAll)
        {
            byte byNewIOMode;
            byte byOld = 0;
            int iCnt;
            byte[] byConfigBackup = null;

            if (m_byConfig != null)
            {
                byConfigBackup = new byte[m_byConfig.Length];
                byOld = m_byConfig[m_iCh];
            }

            timer1.Enabled = false;
            try
            {
                if (m_iType == 0)               //DI
                {
                    // The new byte combines the combo's mode with this channel's current
                    // record-last, filter and invert flags, so a mode change keeps the flags.
                    Advantech.Adam.DigitalInput.FormIOConfig(Convert.ToByte(this.cbxDiMode.SelectedIndex), m_bRecordLast, m_bDigitalFilter, m_bInvert, out byNewIOMode);

                    if (bIsApplyAll)
                    {
                        //Backup
                        Array.Copy(m_byConfig, 0, byConfigBackup, 0, m_byConfig.Length);
                        // apply to each channel
                        for (iCnt = 0; iCnt < m_iDiTotal; iCnt++)
                        {
                            // Unlike ApplyAllMode, apply-all here gives every DI channel the same
                            // byte, whatever its current mode.
                            m_byConfig[iCnt] = byNewIOMode;
                        }
                    }
                    else
                    {
                        byOld = m_byConfig[m_iCh];
                        m_byConfig[m_iCh] = byNewIOMode;
                    }
                    // After a successful write the configuration is re-read from the device, so
                    // the cache reflects the device rather than the local edit.
                    if (this.adamUDP.DigitalInput().SetIOConfig(m_byConfig))
                    {
                        // Refresh data
                        this.RefreshConfiguration();
                        this.RefreshPanel();
                        this.RefreshMode();
                        this.RefreshSetting();
                    }
                    else
                    {
                        if (bIsApplyAll)
                        {
                            Array.Copy(byConfigBackup, 0, m_byConfig, 0, m_byConfig.Length);
                        }
                        else
                        {
                            // Only the cache is rolled back on failure; nothing was written to the
                            // device.
                            m_byConfig[m_iCh] = byOld;
                        }
                        MessageBox.Show("Change DI mode failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);

                        timer1.Enabled = true;
                        return false;
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Change counter mode failed Message:!" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                timer1.Enabled = true;
                return false;
            }
            timer1.Enabled = true;
            return true;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonApplyChange_Click(object sender, System.EventArgs e)//apply
        {
            if (ApplyChange(false))
            {
                MessageBox.Show("Apply change setting successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Applies the settings in this order: startup value and reload flag (if shown), filter
        /// widths, then the config byte with the flags from the UI. Each step restores only its own
        /// cached data and returns false on failure. Steps already written to the device stay
        /// written when a later step fails.
        /// </summary>
        private bool ApplyChange(bool bIsApplyAll)
        {
            timer1.Enabled = false;
            //
            try
            {
                byte byMode;
                byte byOld = 0;
                long iNewHigh;
                long iNewLow;
                long lHighBackup = 0;
                long lLowBackup = 0;
                int iCnt;
                byte[] byConfigBackup = null;


                // Backup arrays are allocated here but filled only in the apply-all branches;
                // single-channel edits keep just this channel's old values.
                if (m_byConfig != null)
                {
                    byConfigBackup = new byte[m_byConfig.Length];
                    byOld = m_byConfig[m_iCh];
                }
                long[] lHighBackups = null;
                long[] lLowBackups = null;

                if (m_lHigh != null)
                {
                    lHighBackups = new long[m_lHigh.Length];
                    lHighBackup = m_lHigh[m_iCh];
                }

                if (m_lLow != null)
                {
                    lLowBackups = new long[m_lLow.Length];
                    lLowBackup = m_lLow[m_iCh];
                }

                //Startup value setting
                bool bKeepLastValue = false;
                // bKeepLastValue stays false unless the startup panel is visible, which happens
                // only in DI mode 1. So in modes 0, 2 and 3 the record-last bit is always written
                // as false.
                if (panelStartupMode.Visible)
                {
                    bKeepLastValue = this.cboKeepLastValue.SelectedIndex == 0;
                    if (panelStartupValue.Visible)
                    {
                        long newStartupValue = 0;

                        // The apply-all range covers the DI channel total from index 0. On a
                        // counter page the indices shift by the first counter channel, if the
                        // model has counters.
                        int chanelLimit = m_iDiTotal;
                        int channelStart = 0;
                        if (m_iType != 0)
                        {
                            if (Counter.GetChannelTotal(m_Adam6000Type) > 0)
                            {
                                channelStart = Counter.GetChannelStart(m_Adam6000Type);
                            }
                        }

                        bool bReloadToStartup = this.cbxReloadToStartUp.Checked;
                        // Text that does not convert stops the method here, before anything is
                        // written to the device.
                        if (!UtClass.ConvertTextToUInt32(this.txbStartupValue.Text, ref newStartupValue))
                        {
                            MessageBox.Show("The Startup Value is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            timer1.Enabled = true;
                            return false;
                        }

                        // Converts to an index in the full array; for example, with channelStart
                        // 4, counter channel 1 becomes index 5.
                        int dataIdx = m_iCh + channelStart;
                        if (!ApplyCntStartupValueSetting(adamUDP, bIsApplyAll, m_iType, dataIdx, ref m_lStartupValue, ref m_bReloadToStartup, newStartupValue, bReloadToStartup, channelStart, chanelLimit))
                        {
                            timer1.Enabled = true;
                            return false;
                        }
                    }
                }

                if (m_iType == 0)       //DI
                {
                    // In modes 0, 2 and 3 the widths are written only when the filter panel is
                    // visible and checked, and RefreshPanel hides that panel in latch modes.
                    if (m_byMode == 0 || m_byMode == 2 || m_byMode == 3)        //DIO,Latch
                    {
                        // Mini signal width, Low to High, in 0.1 ms (1 mean 0.1 ms)
                        if (panelCntSetting.Visible)
                        {
                            if (cbxFilter.Checked)
                            {

                                try
                                {
                                    // Non-numeric text makes Convert.ToInt64 throw, and the catch
                                    // below reports it and resumes polling.
                                    iNewHigh = Convert.ToInt64(this.numCntHigh.Text);
                                    iNewLow = Convert.ToInt64(this.numCntLow.Text);
                                }
                                catch
                                {
                                    MessageBox.Show("The digital filter signal width is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                                    timer1.Enabled = true;
                                    return false;
                                }

                                // Apply-all sets every entry of the width arrays (their full
                                // length, not m_iDiTotal), so counter-capable channels get the
                                // same widths.
                                if (bIsApplyAll)
                                {
                                    //Save Backup
                                    Array.Copy(m_lHigh, 0, lHighBackups, 0, m_lHigh.Length);
                                    Array.Copy(m_lLow, 0, lLowBackups, 0, m_lLow.Length);

                                    for (iCnt = 0; iCnt < m_lHigh.Length; iCnt++)
                                    {
                                        m_lHigh[iCnt] = iNewHigh;
                                    }
                                    for (iCnt = 0; iCnt < m_lLow.Length; iCnt++)
                                    {
                                        m_lLow[iCnt] = iNewLow;
                                    }
                                }
                                else
                                {
                                    lHighBackup = m_lHigh[m_iCh];
                                    lLowBackup = m_lLow[m_iCh];

                                    m_lHigh[m_iCh] = iNewHigh;
                                    m_lLow[m_iCh] = iNewLow;
                                }

                                // Always writes both full arrays, even when only one channel
                                // changed.
                                if (!this.adamUDP.DigitalInput().SetDigitalFilterMiniSignalWidth(m_lHigh, m_lLow))
                                {
                                    MessageBox.Show("Change digital filter signal width failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                                    if (bIsApplyAll)
                                    {
                                        Array.Copy(lHighBackups, 0, m_lHigh, 0, lHighBackups.Length);
                                        Array.Copy(lLowBackups, 0, m_lLow, 0, lLowBackups.Length);
                                    }
                                    else
                                    {
                                        m_lHigh[m_iCh] = lHighBackup;
                                        m_lLow[m_iCh] = lLowBackup;
                                    }
                                    timer1.Enabled = true;
                                    return false;
                                }
                            }

                        }

                        // Digital Filter signalwidth的設定讀取資訊在remote device中
                        Advantech.Adam.DigitalInput.FormIOConfig(m_byMode, bKeepLastValue, this.cbxFilter.Checked, this.cbxInvert.Checked, out byMode);

                        if (bIsApplyAll)
                        {
                            //Save backup
                            Array.Copy(m_byConfig, 0, byConfigBackup, 0, m_byConfig.Length);
                            for (iCnt = 0; iCnt < m_iDiTotal; iCnt++)
                            {
                                m_byConfig[iCnt] = byMode;
                            }
                        }
                        else
                        {
                            byOld = m_byConfig[m_iCh];
                            m_byConfig[m_iCh] = byMode;
                        }


                        // As in ApplyMode, a successful write is followed by a full re-read and UI
                        // refresh.
                        if (this.adamUDP.DigitalInput().SetIOConfig(m_byConfig))
                        {
                            // Refresh data
                            this.RefreshConfiguration();
                            this.RefreshPanel();
                            this.RefreshMode();
                            this.RefreshSetting();
                        }
                        else
                        {
                            if (bIsApplyAll)
                            {
                                Array.Copy(byConfigBackup, 0, m_byConfig, 0, m_byConfig.Length);
                            }
                            else
                            {
                                m_byConfig[m_iCh] = byOld;
                            }
                            MessageBox.Show("Change DI setting failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            timer1.Enabled = true;
                            return false;
                        }
                    }
                    else if (m_byMode == 1)     //CNT
                    {
                        // In counter mode the filter panel is always visible, so only the check
                        // box decides whether widths are written.
                        if (cbxFilter.Checked)
                        {
                            try
                            {
                                iNewHigh = Convert.ToInt64(this.numCntHigh.Text);
                                iNewLow = Convert.ToInt64(this.numCntLow.Text);
                            }
                            catch
                            {
                                MessageBox.Show("The digital filter signal width is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                                timer1.Enabled = true;
                                return false;
                            }

                            if (bIsApplyAll)
                            {
                                //Save Backup
                                Array.Copy(m_lHigh, 0, lHighBackups, 0, m_lHigh.Length);
                                Array.Copy(m_lLow, 0, lLowBackups, 0, m_lLow.Length);

                                for (iCnt = 0; iCnt < m_lHigh.Length; iCnt++)
                                {
                                    m_lHigh[iCnt] = iNewHigh;
                                }
                                for (iCnt = 0; iCnt < m_lLow.Length; iCnt++)
                                {
                                    m_lLow[iCnt] = iNewLow;
                                }
                            }
                            else
                            {
                                lHighBackup = m_lHigh[m_iCh];
                                lLowBackup = m_lLow[m_iCh];

                                m_lHigh[m_iCh] = iNewHigh;
                                m_lLow[m_iCh] = iNewLow;
                            }



                            if (!this.adamUDP.DigitalInput().SetDigitalFilterMiniSignalWidth(m_lHigh, m_lLow))
                            {
                                MessageBox.Show("Change digital filter signal width failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);

                                if (bIsApplyAll)
                                {
                                    Array.Copy(lHighBackups, 0, m_lHigh, 0, lHighBackups.Length);
                                    Array.Copy(lLowBackups, 0, m_lLow, 0, lLowBackups.Length);
                                }
                                else
                                {
                                    m_lHigh[m_iCh] = lHighBackup;
                                    m_lLow[m_iCh] = lLowBackup;
                                }
                                timer1.Enabled = true;
                                return false;
                            }
                        }

                        // Digital Filter signalwidth的設定讀取資訊在remote device中
                        Advantech.Adam.DigitalInput.FormIOConfig(m_byMode, bKeepLastValue, this.cbxFilter.Checked, this.cbxInvert.Checked, out byMode);

                        if (bIsApplyAll)
                        {
                            //Save backup
                            Array.Copy(m_byConfig, 0, byConfigBackup, 0, m_byConfig.Length);
                            for (iCnt = 0; iCnt < m_iDiTotal; iCnt++)
                            {
                                m_byConfig[iCnt] = byMode;
                            }
                        }
                        else
                        {
                            byOld = m_byConfig[m_iCh];
                            m_byConfig[m_iCh] = byMode;
                        }


                        if (this.adamUDP.DigitalInput().SetIOConfig(m_byConfig))
                        {
                            // Refresh data
                            this.RefreshConfiguration();
                            this.RefreshPanel();
                            this.RefreshMode();
                            this.RefreshSetting();
                        }
                        else
                        {
                            if (bIsApplyAll)
                            {
                                Array.Copy(byConfigBackup, 0, m_byConfig, 0, m_byConfig.Length);
                            }
                            else
                            {
                                m_byConfig[m_iCh] = byOld;
                            }
                            MessageBox.Show("Change DI setting failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            timer1.Enabled = true;
                            return false;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any other exception, such as a null cache array on first use, ends up here and
                // resumes polling.
                MessageBox.Show("Failed to apply setting! (" + ex.Message + ")", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                timer1.Enabled = true;
                return false;
            }
            timer1.Enabled = true;
            return true;
        }


        public static bool ApplyCntReloadToStartupToAllChannel(AdamSocket adamSocketUDP, int type, bool[] bReloadToStartupAllCh)
        {
            // Type 0 writes through the DigitalInput interface and any other type through Counter;
            // the whole flag array is sent.
            bool ret;
            if (type == 0)
            {
                ret = adamSocketUDP.DigitalInput().SetCntTypeConfiguration(bReloadToStartupAllCh);
            }
            else
            {
                ret = adamSocketUDP.Counter().SetCntTypeConfiguration(bReloadToStartupAllCh);
            }
            return ret;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="adamUDP"></param>
        /// <param name="applyToAll"></param>
        /// <param name="type"></param>
        /// <param name="dataIdx"></param>
        /// <param name="lStartupValueAll"></param>
        /// <param name="bReloadToStartupAll"></param>
        /// <param name="lStartupValue">as newStartupValue</param>
        /// <param name="bReloadToStartup"></param>
        /// <param name="channelStart">offset of the first counter channel</param>
        /// <param name="channelCount">for all</param>
        /// <returns></returns>
        public static bool ApplyCntStartupValueSetting(AdamSocket adamUDP, bool applyToAll, int type, int dataIdx, ref long[] lStartupValueAll, ref bool[] bReloadToStartupAll, long lStartupValue, bool bReloadToStartup, int channelStart, int channelCount)
        {
            // Writes the startup values first, then the reload flags. If the flag write fails, the
            // startup values already on the device stay changed, and only the cached flags are
            // restored.
            int i;
            long startUpValueBackup = 0;
            bool bReloadToStartupBackup = false;
            long[] lStartupValueAllBackup = null;
            bool[] bReloadToStartupAllBackup = null;


            // Backups are allocated only for non-null arrays. A null array then throws on the
            // first index or Array.Copy, and ApplyChange's catch reports that.
            if (lStartupValueAll != null)
            {
                lStartupValueAllBackup = new long[lStartupValueAll.Length];
                startUpValueBackup = lStartupValueAll[dataIdx];
            }
            if (bReloadToStartupAll != null)
            {
                bReloadToStartupAllBackup = new bool[bReloadToStartupAll.Length];
                bReloadToStartupBackup = bReloadToStartupAll[dataIdx];
            }

            if (applyToAll)
            {
                Array.Copy(lStartupValueAll, 0, lStartupValueAllBackup, 0, lStartupValueAll.Length);
                if (type == 0)
                {
                    // DI type fills indices 0 to channelCount-1. Counter type shifts by
                    // channelStart, so start 4 with count 2 fills indices 4 and 5.
                    for (i = 0; i < channelCount; i++)
                    {
                        lStartupValueAll[i] = lStartupValue;
                    }
                }
                else//Counter
                {
                    for (i = 0; i < channelCount; i++)
                    {
                        lStartupValueAll[channelStart + i] = lStartupValue;
                    }
                }
            }
            else
            {
                startUpValueBackup = lStartupValueAll[dataIdx];
                lStartupValueAll[dataIdx] = lStartupValue;
            }

            // On failure only the local array is rolled back; the device is left as the failed
            // call left it.
            if (!Form62XXDICounterSetting.ApplyCntStartupValueToAllChannel(adamUDP, type, lStartupValueAll))
            {
                MessageBox.Show("Set Startup Value failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                if (applyToAll)
                {
                    Array.Copy(lStartupValueAllBackup, 0, lStartupValueAll, 0, lStartupValueAllBackup.Length);
                }
                else
                {
                    lStartupValueAll[dataIdx] = startUpValueBackup;
                }
                return false;
            }

            if (applyToAll)
            {
                // The flag backup is filled only now, after the startup values succeed, using the
                // same index ranges as above.
                Array.Copy(bReloadToStartupAll, 0, bReloadToStartupAllBackup, 0, bReloadToStartupAll.Length);
                if (type == 0)
                {
                    for (i = 0; i < channelCount; i++)
                    {
                        bReloadToStartupAll[i] = bReloadToStartup;
                    }
                }
                else//Counter
                {
                    for (i = 0; i < channelCount; i++)
                    {
                        bReloadToStartupAll[channelStart + i] = bReloadToStartup;
                    }
                }
            }
            else
            {
                bReloadToStartupBackup = bReloadToStartupAll[dataIdx];
                bReloadToStartupAll[dataIdx] = bReloadToStartup;
            }

            if (!Form62XXDICounterSetting.ApplyCntReloadToStartupToAllChannel(adamUDP, type, bReloadToStartupAll))
            {
                MessageBox.Show("Set Reload Mode failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                if (applyToAll)
                {
                    Array.Copy(bReloadToStartupAllBackup, 0, bReloadToStartupAll, 0, bReloadToStartupAllBackup.Length);
                }
                else
                {
                    bReloadToStartupAll[dataIdx] = bReloadToStartupBackup;
                }
                return false;
            }
            return true;
        }

        public static bool ApplyCntStartupValueToAllChannel(AdamSocket adamSocketUDP, int type, long[] lStartupValueAllCh)
        {
            // Sends all channels' startup values in one call, routed by type like the reload-flag
            // helper.
            bool ret;
            if (type == 0)
            {
                ret = adamSocketUDP.DigitalInput().SetStartupValue(lStartupValueAllCh);
            }
            else
            {
                ret = adamSocketUDP.Counter().SetStartupValue(lStartupValueAllCh);
            }
            return ret;
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 

        private void btnCounterStart_Click(object sender, System.EventArgs e)//start
        {
            // Toggles counting: it writes 0 to the switch coil while counting and 1 when stopped.
            // It targets the same coil RefreshCounterValue reads, so the refresh right after
            // updates the label.
            timer1.Enabled = false;
            int iIdx;
            int iAddr;
            int iValue;

            if (m_bStartCount)
            {
                iValue = 0;
            }
            else
            {
                iValue = 1;
            }

            if (m_iType == 0)//DI
            {
                iAddr = m_iCounterSwStart + m_iCh;
                if (this.adamModbus.Modbus().ForceSingleCoil(iAddr, iValue))
                {
                    // Refresh counter value
                    this.RefreshCounterValue();
                }
                else
                {
                    this.m_statusBarMain.Items[2].Text += "ForceSingleCoil() failed;";
                }
            }
            else
            {
                iIdx = Advantech.Adam.Counter.GetChannelStart(m_Adam6000Type);
                // Counter-page switch coil is 32 + 4 × (first counter index + channel) + 1; with
                // index 0 and channel 1 that is 37.
                iAddr = 32 + (iIdx + m_iCh) * 4 + 1;
                if (this.adamModbus.Modbus().ForceSingleCoil(iAddr, iValue))
                {
                    // Refresh counter value
                    this.RefreshCounterValue();
                }
                else
                {
                    this.m_statusBarMain.Items[2].Text += "ForceSingleCoil() failed;";
                }
            }
            // The timer is re-enabled even after a failed write, which also resumes polling that
            // failures suspended.
            timer1.Enabled = true;
        }

        private void btnCounterClear_Click(object sender, System.EventArgs e)//clear
        {
            // Clearing writes 1 to the channel's clear coil; on a DI page that coil is
            // m_iClearCounterStart + m_iCh.
            timer1.Enabled = false;
            int iIdx;
            int iAddr;
            int iValue = 1;

            if (m_iType == 0)//DI
            {
                iAddr = m_iClearCounterStart + m_iCh;
                if (this.adamModbus.Modbus().ForceSingleCoil(iAddr, iValue))
                {
                    // Refresh counter value
                    this.RefreshCounterValue();
                }
                else
                {
                    this.m_statusBarMain.Items[2].Text += "ForceSingleCoil() failed;";
                }
            }
            else
            {
                iIdx = Advantech.Adam.Counter.GetChannelStart(m_Adam6000Type);
                // Counter-page clear coil sits one above the switch coil; with index 0 and channel
                // 1 it is 38.
                iAddr = 32 + (iIdx + m_iCh) * 4 + 2;
                if (this.adamModbus.Modbus().ForceSingleCoil(iAddr, iValue))
                {
                    // Refresh counter value
                    this.RefreshCounterValue();
                }
                else
                {
                    this.m_statusBarMain.Items[2].Text += "ForceSingleCoil() failed;";
                }
            }
            timer1.Enabled = true;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClearLatch_Click(object sender, System.EventArgs e)
        {
            // Writes 0 to the latch status coil, then re-reads through RefreshCounterValue; the
            // latch light itself updates on the next timer tick.
            timer1.Enabled = false;
            int iIdx;
            int iAddr;
            int iValue = 0;

            if (m_iType == 0)//DI
            {
                iAddr = m_iDiLatchStatusStart + m_iCh;
                if (this.adamModbus.Modbus().ForceSingleCoil(iAddr, iValue))
                {
                    // Refresh counter value
                    this.RefreshCounterValue();
                }
                else
                {
                    this.m_statusBarMain.Items[2].Text += "ForceSingleCoil() failed;";
                }
            }
            else
            {
                iIdx = Advantech.Adam.Counter.GetChannelStart(m_Adam6000Type);
                // Counter-page latch coil is 32 + 4 × (first counter index + channel) + 4.
                iAddr = 32 + (iIdx + m_iCh) * 4 + 4;
                if (this.adamModbus.Modbus().ForceSingleCoil(iAddr, iValue))
                {
                    // Refresh counter value
                    this.RefreshCounterValue();
                }
                else
                {
                    this.m_statusBarMain.Items[2].Text += "ForceSingleCoil() failed;";
                }
            }
            timer1.Enabled = true;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnApplyAll_Click(object sender, System.EventArgs e)
        {
            // Settings are applied first and the mode only if they succeed, by short-circuit.
            // ApplyMode(true) then gives every DI channel the selected mode with the flags re-read
            // after ApplyChange.
            if (ApplyChange(true) && ApplyMode(true))
            {
                MessageBox.Show("Apply all setting successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// for DI mode "Apply to all"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnApplyModeAll_Click(object sender, EventArgs e)
        {
            // Unlike the "Apply to all" button in the settings panel, this path keeps channels
            // already in the selected mode and changes no widths or startup values.
            ApplyAllMode();
        }



        #endregion [ Event ]
    }
}
