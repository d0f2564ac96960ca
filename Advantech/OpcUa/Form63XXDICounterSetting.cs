/*
 * Shows and edits the configuration of one digital input or counter channel on an ADAM-63xx module
 * reached through an AdamSocket, and polls that channel's live values. The constructor turns a tag
 * into a channel index and a kind, then fills the mode list. On load, RefreshConfiguration reads
 * the module's whole I/O configuration array. Only if that read works do the value, panel, mode
 * and setting refreshes run and the polling timer start. Each tick reads DI state, counter state
 * and frequency, and six failures in a row suspend polling. The apply handlers stop the timer,
 * patch the cached configuration array, write it back, roll it back on failure, re-read everything
 * and restart the timer.
 */
#region Using Directives
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Adam;
#endregion

namespace Advantech.OpcUa
{
    /// <summary>
    /// Summary description for Form63XXDICounterSetting.
    /// </summary>
    public class Form63XXDICounterSetting : System.Windows.Forms.Form
    {
        /// <summary>
        /// Always hidden by RefreshPanel, and RefreshLatchValue never reads a latch, so this panel
        /// is never shown.
        /// </summary>
        private System.Windows.Forms.Panel panelLatchVal;
        private Advantech.Graph.AdamLight adamLightLatch;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnClearLatch;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panelFreqVal;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtFreqVal;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panelDiMode;
        private System.Windows.Forms.Button btnApplyMode;
        /// <summary>
        /// The item index is used directly as the mode byte, so the order SetModeItem adds items in
        /// must match the device's mode numbering.
        /// </summary>
        private System.Windows.Forms.ComboBox cbxDiMode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panelSetting;
        private System.Windows.Forms.Panel panelCntSetting;
        private System.Windows.Forms.CheckBox cbxKeepLast;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labelCntMin;
        private System.Windows.Forms.CheckBox cbxFilter;
        private System.Windows.Forms.Button buttonApplyChange;
        private System.Windows.Forms.CheckBox cbxInvert;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panelDiVal;
        private Advantech.Graph.AdamLight adamLightDi;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Polling timer whose interval comes from m_iScanInterval in milliseconds. It is switched
        /// off around every device write and back on afterwards.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Status strip owned by the caller: item 0 mirrors the title, item 1 shows polling state
        /// and item 2 collects error text.
        /// </summary>
        private System.Windows.Forms.StatusStrip m_statusBarMain;
        /// <summary>
        /// Every device read and write in this form goes through this socket.
        /// </summary>
        private AdamSocket adamUDP;
        private AdamSocket adamModbus;
        /// <summary>
        /// Selects the title text, the DI and DO channel totals and the first configurable channel
        /// index.
        /// </summary>
        private Adam6000Type m_Adam6000Type;
        /// <summary>
        /// Channel index after tag decoding. It indexes both m_byConfig and the DI array returned
        /// by GetDIOValues.
        /// </summary>
        private int m_iCh;
        private int m_iType;       // ADAM_6350 DI/Counter: 0:DI, 1:Counter
        /// <summary>
        /// Cached mode of a DI channel, decoded from its configuration byte. RefreshMode maps 0 to
        /// 4 onto the combo items DI, Counter, the two latch modes and Frequency. ApplyChange picks
        /// its branch from this value, not from the combo.
        /// </summary>
        private byte m_byMode;
        /// <summary>
        /// One configuration byte per channel, indexed by channel number, as returned by
        /// GetIOConfig and sent back whole by SetIOConfig.
        /// </summary>
        private byte[] m_byConfig;
        /// <summary>
        /// This flag and the next two are decoded by RefreshConfiguration. ApplyMode and
        /// ApplyAllMode reuse them when rebuilding a byte, while ApplyChange reads the check boxes
        /// instead.
        /// </summary>
        private bool m_bRecordLast;
        private bool m_bDigitalFilter;
        private bool m_bInvert;
        /// <summary>
        /// Value that btnCounterStart_Click sends to SetDICounterStartStop. RefreshCounterValue
        /// resets it from the device on every poll.
        /// </summary>
        private bool m_bStartCount;
        private int m_iScanInterval;
        /// <summary>
        /// Failed polls in a row. Any successful poll resets it to zero.
        /// </summary>
        private int m_iFailCount;
        /// <summary>
        /// Successful polls since load. A failed poll does not reset it.
        /// </summary>
        private int m_iScanCount;
        private System.Windows.Forms.Button btnApplyAll;
        private System.Windows.Forms.Button btnApplyModeAll;
        /// <summary>
        /// Channel totals for the module type. They size the GetDIOValues call and bound the
        /// apply-to-all loops.
        /// </summary>
        private int m_iDiTotal;
        private int m_iDoTotal;
        /// <summary>
        /// Minimum low width, limited by the designer to 1 to 65535. The labels give the unit as
        /// 0.1 ms, so 5 means 0.5 ms.
        /// </summary>
        private NumericUpDown numCntLow;
        private Label label3;
        private TextBox txtCntValue;
        private Button btnCounterStart;
        private Button btnCounterClear;
        private Panel panelCntVal;
        private NumericUpDown numCntHigh;

        /// <summary>
        /// Only the sockets, status strip, channel and scan interval are stored here. The device
        /// configuration is not read until the Load handler runs.
        /// </summary>
        public Form63XXDICounterSetting(ref System.Windows.Forms.StatusStrip statusBarMain, ref AdamSocket adamUDP, AdamSocket adamModbus, int i_iTag
            , Adam6000Type i_Adam6000Type, int i_iScanInterval, string i_szXmlContent)
        {
            // The wait cursor set here is restored only at the end of the Load handler, so it
            // stays up through the first device reads.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            m_statusBarMain = statusBarMain;
            this.adamUDP = adamUDP;
            this.adamModbus = adamModbus;
            // A tag below 100 is a DI channel with that index. Any other tag is a counter channel
            // offset by 200, so tag 203 gives counter channel 3 with m_iType 1.
            if (i_iTag < 100)
            {
                m_iCh = i_iTag;
                m_iType = 0;
            }
            else
            {
                m_iCh = i_iTag - 200;
                m_iType = 1;
            }
            m_Adam6000Type = i_Adam6000Type;
            m_iScanInterval = i_iScanInterval;
            // Only these five module types rename the title. Any other type keeps the designer
            // text "ADAM-63XX DI-X setting", and the channel suffix below is appended to that.
            if (i_Adam6000Type == Adam6000Type.Adam6350)
            {
                lblTitle.Text = "ADAM-6350";
            }
            else if (i_Adam6000Type == Adam6000Type.Adam6360D)
            {
                lblTitle.Text = "ADAM-6360D";
            }
            else if (i_Adam6000Type == Adam6000Type.Adam6317)
            {
                lblTitle.Text = "ADAM-6317";
            }
            else if (i_Adam6000Type == Adam6000Type.Adam6315)
            {
                lblTitle.Text = "ADAM-6315";
            }
            else if (i_Adam6000Type == Adam6000Type.Adam6366)
            {
                lblTitle.Text = "ADAM-6366";
            }
            // Must run after m_iType is set, because the item list it builds depends on it.
            SetModeItem();
            if (m_iType == 0)
            {
                lblTitle.Text += " DI[" + m_iCh.ToString() + "] setting:";
            }
            else
            {
                lblTitle.Text += " Counter[" + m_iCh.ToString() + "] setting:";
            }
            m_statusBarMain.Items[0].Text = lblTitle.Text;
            // Fixed at construction. Later reads and loops assume the device array holds at least
            // these many entries.
            m_iDiTotal = DigitalInput.GetChannelTotal(m_Adam6000Type);
            m_iDoTotal = DigitalOutput.GetChannelTotal(m_Adam6000Type);
        }


        /// <summary>
        /// For DI channels the five items are in mode-byte order 0 to 4. Counter channels get only
        /// two items, but no index from them is ever sent, because ApplyMode and ApplyAllMode act
        /// only when m_iType is 0.
        /// </summary>
        protected void SetModeItem()
        {
            if (m_iType == 0)
            {//DI mode item
                cbxDiMode.Items.Add("DI");
                cbxDiMode.Items.Add("Counter");
                cbxDiMode.Items.Add("Low to high latch");
                cbxDiMode.Items.Add("High to low latch");
                cbxDiMode.Items.Add("Frequency");
            }
            else
            {//Counter items
                cbxDiMode.Items.Add("Counter");
                cbxDiMode.Items.Add("Frequency");
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container, which owns timer1, is disposed here. The sockets and
            // status strip passed in are left alone.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Advantech.OpcUa.Form63XXDICounterSetting));
            this.panelLatchVal = new System.Windows.Forms.Panel();
            this.adamLightLatch = new Advantech.Graph.AdamLight();
            this.btnClearLatch = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.panelFreqVal = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.txtFreqVal = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.panelDiMode = new System.Windows.Forms.Panel();
            this.btnApplyMode = new System.Windows.Forms.Button();
            this.cbxDiMode = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnApplyModeAll = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panelSetting = new System.Windows.Forms.Panel();
            this.panelCntSetting = new System.Windows.Forms.Panel();
            this.numCntHigh = new System.Windows.Forms.NumericUpDown();
            this.numCntLow = new System.Windows.Forms.NumericUpDown();
            this.cbxKeepLast = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labelCntMin = new System.Windows.Forms.Label();
            this.cbxFilter = new System.Windows.Forms.CheckBox();
            this.buttonApplyChange = new System.Windows.Forms.Button();
            this.cbxInvert = new System.Windows.Forms.CheckBox();
            this.btnApplyAll = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.panelDiVal = new System.Windows.Forms.Panel();
            this.adamLightDi = new Advantech.Graph.AdamLight();
            this.label2 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.txtCntValue = new System.Windows.Forms.TextBox();
            this.btnCounterStart = new System.Windows.Forms.Button();
            this.btnCounterClear = new System.Windows.Forms.Button();
            this.panelCntVal = new System.Windows.Forms.Panel();
            this.panelLatchVal.SuspendLayout();
            this.panelFreqVal.SuspendLayout();
            this.panelDiMode.SuspendLayout();
            this.panelSetting.SuspendLayout();
            this.panelCntSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCntHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCntLow)).BeginInit();
            this.panelDiVal.SuspendLayout();
            this.panelCntVal.SuspendLayout();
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
            this.adamLightLatch.Style = Advantech.Graph.LightStyle.Circle;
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
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(256, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(32, 24);
            this.label9.TabIndex = 0;
            this.label9.Text = "Hz";
            this.label9.Visible = false;
            // 
            // txtFreqVal
            // 
            this.txtFreqVal.Location = new System.Drawing.Point(128, 16);
            this.txtFreqVal.Name = "txtFreqVal";
            this.txtFreqVal.ReadOnly = true;
            this.txtFreqVal.Size = new System.Drawing.Size(120, 20);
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
            // panelDiMode
            // 
            this.panelDiMode.BackColor = System.Drawing.Color.SkyBlue;
            this.panelDiMode.Controls.Add(this.btnApplyMode);
            this.panelDiMode.Controls.Add(this.cbxDiMode);
            this.panelDiMode.Controls.Add(this.label1);
            this.panelDiMode.Controls.Add(this.btnApplyModeAll);
            this.panelDiMode.Location = new System.Drawing.Point(8, 40);
            this.panelDiMode.Name = "panelDiMode";
            this.panelDiMode.Size = new System.Drawing.Size(536, 48);
            this.panelDiMode.TabIndex = 10;
            // 
            // btnApplyMode
            // 
            this.btnApplyMode.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyMode.Location = new System.Drawing.Point(279, 9);
            this.btnApplyMode.Name = "btnApplyMode";
            this.btnApplyMode.Size = new System.Drawing.Size(88, 32);
            this.btnApplyMode.TabIndex = 2;
            this.btnApplyMode.Text = "Apply mode";
            this.btnApplyMode.UseVisualStyleBackColor = false;
            this.btnApplyMode.Visible = false;
            this.btnApplyMode.Click += new System.EventHandler(this.btnApplyMode_Click);
            // 
            // cbxDiMode
            // 
            this.cbxDiMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDiMode.Enabled = false;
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
            // btnApplyModeAll
            // 
            this.btnApplyModeAll.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyModeAll.Location = new System.Drawing.Point(385, 8);
            this.btnApplyModeAll.Name = "btnApplyModeAll";
            this.btnApplyModeAll.Size = new System.Drawing.Size(112, 32);
            this.btnApplyModeAll.TabIndex = 8;
            this.btnApplyModeAll.Text = "Apply to all";
            this.btnApplyModeAll.UseVisualStyleBackColor = false;
            this.btnApplyModeAll.Visible = false;
            this.btnApplyModeAll.Click += new System.EventHandler(this.btnApplyModeAll_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(8, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(536, 24);
            this.lblTitle.TabIndex = 11;
            this.lblTitle.Text = "ADAM-63XX DI-X setting";
            // 
            // panelSetting
            // 
            this.panelSetting.Controls.Add(this.panelCntSetting);
            this.panelSetting.Controls.Add(this.buttonApplyChange);
            this.panelSetting.Controls.Add(this.cbxInvert);
            this.panelSetting.Controls.Add(this.btnApplyAll);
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
            this.panelCntSetting.Controls.Add(this.numCntHigh);
            this.panelCntSetting.Controls.Add(this.numCntLow);
            this.panelCntSetting.Controls.Add(this.cbxKeepLast);
            this.panelCntSetting.Controls.Add(this.label5);
            this.panelCntSetting.Controls.Add(this.label7);
            this.panelCntSetting.Controls.Add(this.label6);
            this.panelCntSetting.Controls.Add(this.labelCntMin);
            this.panelCntSetting.Controls.Add(this.cbxFilter);
            this.panelCntSetting.Location = new System.Drawing.Point(111, 48);
            this.panelCntSetting.Name = "panelCntSetting";
            this.panelCntSetting.Size = new System.Drawing.Size(391, 168);
            this.panelCntSetting.TabIndex = 0;
            // 
            // numCntHigh
            // 
            this.numCntHigh.Location = new System.Drawing.Point(224, 128);
            this.numCntHigh.Maximum = new decimal(new int[] {
            65535,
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
            this.numCntLow.Location = new System.Drawing.Point(224, 82);
            this.numCntLow.Maximum = new decimal(new int[] {
            65535,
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
            // cbxKeepLast
            // 
            this.cbxKeepLast.Location = new System.Drawing.Point(8, 5);
            this.cbxKeepLast.Name = "cbxKeepLast";
            this.cbxKeepLast.Size = new System.Drawing.Size(248, 24);
            this.cbxKeepLast.TabIndex = 4;
            this.cbxKeepLast.Text = "Keep counter value when power off";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(312, 126);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 24);
            this.label5.TabIndex = 1;
            this.label5.Text = "0.1 ms";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(32, 126);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(176, 37);
            this.label7.TabIndex = 3;
            this.label7.Text = "Minimum high signal width\r\n                     ( 1 ~ 65535 )";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label7.UseCompatibleTextRendering = true;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(312, 81);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 24);
            this.label6.TabIndex = 4;
            this.label6.Text = "0.1 ms";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCntMin
            // 
            this.labelCntMin.Location = new System.Drawing.Point(32, 81);
            this.labelCntMin.Name = "labelCntMin";
            this.labelCntMin.Size = new System.Drawing.Size(176, 41);
            this.labelCntMin.TabIndex = 6;
            this.labelCntMin.Text = "Minimum low signal width \r\n                     ( 1 ~ 65535 )";
            this.labelCntMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelCntMin.UseCompatibleTextRendering = true;
            // 
            // cbxFilter
            // 
            this.cbxFilter.Location = new System.Drawing.Point(8, 45);
            this.cbxFilter.Name = "cbxFilter";
            this.cbxFilter.Size = new System.Drawing.Size(180, 24);
            this.cbxFilter.TabIndex = 5;
            this.cbxFilter.Text = "Enable digital filter";
            this.cbxFilter.CheckStateChanged += new System.EventHandler(this.cbxFilter_CheckStateChanged);
            // 
            // buttonApplyChange
            // 
            this.buttonApplyChange.Location = new System.Drawing.Point(262, 8);
            this.buttonApplyChange.Name = "buttonApplyChange";
            this.buttonApplyChange.Size = new System.Drawing.Size(88, 32);
            this.buttonApplyChange.TabIndex = 9;
            this.buttonApplyChange.Text = "Apply setting";
            this.buttonApplyChange.Click += new System.EventHandler(this.buttonApplyChange_Click);
            // 
            // cbxInvert
            // 
            this.cbxInvert.Location = new System.Drawing.Point(118, 14);
            this.cbxInvert.Name = "cbxInvert";
            this.cbxInvert.Size = new System.Drawing.Size(153, 24);
            this.cbxInvert.TabIndex = 3;
            this.cbxInvert.Text = "Invert signal";
            // 
            // btnApplyAll
            // 
            this.btnApplyAll.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyAll.Location = new System.Drawing.Point(367, 8);
            this.btnApplyAll.Name = "btnApplyAll";
            this.btnApplyAll.Size = new System.Drawing.Size(112, 32);
            this.btnApplyAll.TabIndex = 8;
            this.btnApplyAll.Text = "Apply to all";
            this.btnApplyAll.UseVisualStyleBackColor = false;
            this.btnApplyAll.Click += new System.EventHandler(this.btnApplyAll_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 24);
            this.label4.TabIndex = 3;
            this.label4.Text = "Setting:";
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
            this.adamLightDi.Location = new System.Drawing.Point(127, 16);
            this.adamLightDi.Name = "adamLightDi";
            this.adamLightDi.Registration = "";
            this.adamLightDi.Size = new System.Drawing.Size(25, 24);
            this.adamLightDi.Style = Advantech.Graph.LightStyle.Circle;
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
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 24);
            this.label3.TabIndex = 3;
            this.label3.Text = "Counter value:";
            // 
            // txtCntValue
            // 
            this.txtCntValue.Location = new System.Drawing.Point(128, 16);
            this.txtCntValue.Name = "txtCntValue";
            this.txtCntValue.ReadOnly = true;
            this.txtCntValue.Size = new System.Drawing.Size(120, 20);
            this.txtCntValue.TabIndex = 2;
            // 
            // btnCounterStart
            // 
            this.btnCounterStart.BackColor = System.Drawing.SystemColors.Control;
            this.btnCounterStart.Location = new System.Drawing.Point(344, 12);
            this.btnCounterStart.Name = "btnCounterStart";
            this.btnCounterStart.Size = new System.Drawing.Size(88, 32);
            this.btnCounterStart.TabIndex = 1;
            this.btnCounterStart.Text = "Stop";
            this.btnCounterStart.UseVisualStyleBackColor = false;
            this.btnCounterStart.Click += new System.EventHandler(this.btnCounterStart_Click);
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
            // 
            // Form63XXDICounterSetting
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(735, 625);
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
            this.Name = "Form63XXDICounterSetting";
            this.Text = "Form63XXDICounterSetting";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form63XXDICounterSetting_Closing);
            this.Load += new System.EventHandler(this.Form63XXDICounterSetting_Load);
            this.panelLatchVal.ResumeLayout(false);
            this.panelFreqVal.ResumeLayout(false);
            this.panelFreqVal.PerformLayout();
            this.panelDiMode.ResumeLayout(false);
            this.panelSetting.ResumeLayout(false);
            this.panelCntSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numCntHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCntLow)).EndInit();
            this.panelDiVal.ResumeLayout(false);
            this.panelCntVal.ResumeLayout(false);
            this.panelCntVal.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region Methods

        #region Common methods
        private void Form63XXDICounterSetting_Load(object sender, EventArgs e)
        {
            // Both counters restart from zero so the polling text counts from this load.
            m_iFailCount = 0;
            m_iScanCount = 0;
            timer1.Interval = m_iScanInterval;
            // If the configuration read fails, none of the refreshes below run and the timer stays
            // off. The form then keeps its designer layout with no polling.
            if (RefreshConfiguration())
            {
                RefreshChannelValue();
                RefreshPanel();
                RefreshMode();
                RefreshSetting();
                // Clearing item 2 after the refreshes also discards any error text they appended.
                m_statusBarMain.Items[2].Text = "";
                timer1.Enabled = true;
            }

            Cursor.Current = Cursors.Default;
        }
        private void Form63XXDICounterSetting_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Stops polling so no tick touches the device or the shared status strip after the
            // form closes.
            timer1.Enabled = false;
        }
        //測試輸入欄位項目
        private void txtInt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Only the digits 0 to 9 and backspace get through. Setting Handled to true drops
            // every other key, including minus and decimal point.
            if (e.KeyChar >= '0' && e.KeyChar <= '9')
            {
                e.Handled = false;
            }
            else if (e.KeyChar == '\b')
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
        private bool RefreshConfiguration()
        {
            // One call reads the bytes for all channels. On failure m_byConfig keeps whatever the
            // out parameter gave it, item 1 turns red, and the message is appended to item 2.
            if (adamUDP.DigitalInput().GetIOConfig(out m_byConfig))
            {
                if (m_iType == 0)
                {
                    // Only DI channels decode their byte. For counter channels the mode stays 0
                    // and the three flags stay false. The outputs come in record-last,
                    // digital-filter, invert order, the same order FormIOConfig takes them.
                    DigitalInput.ParseIOConfig(m_byConfig[m_iCh], out m_byMode, out m_bRecordLast, out m_bDigitalFilter, out m_bInvert);
                }
                return true;
            }
            else
            {
                m_statusBarMain.Items[1].BackColor = Color.Red;
                m_statusBarMain.Items[2].Text += "Refresh configuration failed";
                return false;
            }
        }
        private void RefreshMode()
        {
            // Mode bytes 0 to 4 select the same combo index. Any other value, and any counter
            // channel, leaves the selection unchanged, which is none on first load.
            if (m_iType == 0)
            {
                if (m_byMode == 0)
                {
                    cbxDiMode.SelectedIndex = 0;
                }
                else if (m_byMode == 1)
                {
                    cbxDiMode.SelectedIndex = 1;
                }
                else if (m_byMode == 2)
                {
                    cbxDiMode.SelectedIndex = 2;
                }
                else if (m_byMode == 3)
                {
                    cbxDiMode.SelectedIndex = 3;
                }
                else if (m_byMode == 4)
                {
                    cbxDiMode.SelectedIndex = 4;
                }
            }
        }
        //刷新控制項畫面
        private void RefreshPanel()
        {
            // Channels below this index get a view-only layout: every apply button disabled and
            // the settings, counter and frequency panels hidden.
            int iFirstConfigDi = DigitalInput.GetDIConfigurableChannelStartIndex(m_Adam6000Type);
            if (m_iCh < iFirstConfigDi)
            {
                btnApplyModeAll.Enabled = false;
                btnApplyMode.Enabled = false;
                btnApplyAll.Enabled = false;
                buttonApplyChange.Enabled = false;
                if (panelSetting.Visible == true)
                {
                    panelSetting.Visible = false;
                }
                panelCntVal.Visible = false;
                panelFreqVal.Visible = false;
            }
            else
            {
                panelSetting.Visible = true;
                btnApplyModeAll.Enabled = true;
                btnApplyMode.Enabled = true;
                btnApplyAll.Enabled = true;
                // If the first configurable index were 2 and m_iDiTotal 8, the button would read
                // "Apply to CH 02~07".
                btnApplyAll.Text = "Apply to CH " + iFirstConfigDi.ToString("00") + "~" + (m_iDiTotal - 1).ToString("00");
                buttonApplyChange.Enabled = true;
                panelCntVal.Visible = true;
                panelFreqVal.Visible = true;
            }
            // Whichever branch ran, the DI status panel is shown and the latch panel hidden.
            panelDiVal.Visible = true;
            panelLatchVal.Visible = false;
        }
        //刷新畫面Setting值
        private void RefreshSetting()
        {
            // Setting cbxFilter.Checked can raise cbxFilter_CheckStateChanged. The explicit
            // enabling below gives the same result either way, so the width boxes are editable
            // only while the filter is on.
            cbxInvert.Checked = m_bInvert;
            cbxKeepLast.Checked = m_bRecordLast;
            cbxFilter.Checked = m_bDigitalFilter;
            if (cbxFilter.Checked)
            {
                numCntLow.Enabled = true;
                numCntHigh.Enabled = true;
            }
            else
            {
                numCntLow.Enabled = false;
                numCntHigh.Enabled = false;
            }
            // Widths are read only for DI channels in mode 0 or 1. For modes 2 to 4 and for
            // counter channels the numeric boxes keep their previous or designer values.
            if (m_iType == 0)
            {
                long lSignalWidth, lSignalWidthLow;
                if (m_byMode == 0)
                {
                    // The first out value is the high width and the second the low width, the same
                    // order SetDigitalFilterMiniSignalWidthEx takes in ApplyChange.
                    if (adamUDP.DigitalInput().GetDigitalFilterMiniSignalWidthEx(m_iCh, out lSignalWidth, out lSignalWidthLow))
                    {
                        numCntLow.Text = lSignalWidthLow.ToString();
                        numCntHigh.Text = lSignalWidth.ToString();
                    }
                    else
                    {
                        m_statusBarMain.Items[2].Text += "GetDigitalFilterMiniSignalWidthEx() failed;";
                    }
                }
                else if (m_byMode == 1)
                {
                    if (adamUDP.DigitalInput().GetDigitalFilterMiniSignalWidthEx(m_iCh, out lSignalWidth, out lSignalWidthLow))
                    {
                        numCntLow.Text = lSignalWidthLow.ToString();
                        numCntHigh.Text = lSignalWidth.ToString();
                    }
                    else
                    {
                        m_statusBarMain.Items[2].Text += "GetDigitalFilterMiniSignalWidthEx() failed;";
                    }
                }

            }
        }
        //刷新畫面DI值
        private bool RefreshDIValue()
        {
            // One call reads every DI and DO state, sized by the channel totals, and only this
            // channel's bit is shown.
            bool[] byDI;
            bool[] byDO;
            try
            {
                if (adamUDP.Adam6300().GetDIOValues(m_iDiTotal, m_iDoTotal, out byDI, out byDO))
                {
                    // RefreshChannelValue calls this method first, so a successful read wipes item
                    // 2 at the start of each poll. Later failures in the same poll then append to
                    // it.
                    m_statusBarMain.Items[2].Text = "";
                    adamLightDi.Value = byDI[m_iCh];
                    return true;
                }
                else
                {
                    m_statusBarMain.Items[2].Text = "GetDIOValues() failed;";
                    return false;
                }
            }
            catch (Exception)
            {
                m_statusBarMain.Items[2].Text = "GetDIOValues() failed;";
                return false;
            }
        }
        //刷新畫面counter值
        private bool RefreshCounterValue()
        {
            long lMem;
            bool blStop;
            // Run state is read before the count. If the state read fails, the method returns at
            // once without reading the count.
            if (adamUDP.Adam6300().GetDICounterStartStop(m_iCh, out blStop))
            {
                // When the device reports blStop true, the next click sends false and the caption
                // reads "Stop". Otherwise the next click sends true and the caption reads "Start".
                if (blStop)
                {
                    m_bStartCount = false;
                    btnCounterStart.Text = "Stop";
                }
                else
                {
                    m_bStartCount = true;
                    btnCounterStart.Text = "Start";
                }
            }
            else
            {
                m_statusBarMain.Items[2].Text += "GetDICounterStartStop() failed;";
                return false;
            }
            if (adamUDP.Adam6300().GetDICounterValue(m_iCh, out lMem))
            {
                txtCntValue.Text = lMem.ToString() + " times";
                return true;
            }
            else
            {
                m_statusBarMain.Items[2].Text += "GetDICounterValue() failed;";
                return false;
            }
        }
        // 刷新畫面Latch值
        private bool RefreshLatchValue()
        {
            // Always false. RefreshChannelValue does not call this method, so it never affects the
            // polling result.
            return false; // This device doesn't support latch operation.
        }
        //刷新畫面 頻率值
        private bool RefreshFrequencyValue()
        {
            long lMem;
            if (adamUDP.Adam6300().GetDIFrequencyValue(m_iCh, out lMem))
            {
                // The raw value is in tenths: 1234 becomes 123.4 and is shown as "123.4 Hz".
                // Dividing a whole number by 10 already leaves one decimal, so the rounding never
                // changes the value.
                decimal dMem = Math.Round((decimal)lMem / 10, 1);
                txtFreqVal.Text = dMem.ToString() + " Hz";
                return true;
            }
            else
            {
                m_statusBarMain.Items[2].Text += "GetDIFrequencyValue() failed;";
                return false;
            }

        }
        private bool RefreshChannelValue()
        {
            // Each read sits left of && so it always runs, even after an earlier read failed. The
            // result is true only when all three succeed. Swapping the operands would let && skip
            // the remaining reads once blRet is false.
            bool blRet = false;
            blRet = RefreshDIValue();
            blRet = RefreshCounterValue() && blRet;
            blRet = RefreshFrequencyValue() && blRet;
            return blRet;
        }
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // The foreground is reset because the suspended state below turns it white.
            m_statusBarMain.Items[1].ForeColor = System.Drawing.Color.Black;
            m_statusBarMain.Items[1].Text = "Polling (Interval=" + timer1.Interval.ToString() + "ms): ";
            if (RefreshChannelValue())
            {
                // A success clears the failure count, so only failures in a row can reach the
                // suspend limit.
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

            // Greater than 5 means the sixth failure in a row. The timer stops before the modal
            // box so no ticks queue behind it. The apply and counter handlers switch it back on,
            // and with m_iFailCount still above 5 the next failed tick suspends polling again.
            if (m_iFailCount > 5)
            {
                timer1.Enabled = false;
                m_statusBarMain.Items[1].BackColor = Color.Red;
                m_statusBarMain.Items[1].ForeColor = System.Drawing.Color.White;
                m_statusBarMain.Items[1].Text += " polling suspended!!";
                System.Windows.Forms.MessageBox.Show("Failed more than 5 times! Please check the physical connection!",
                                                      "Error",
                                                      System.Windows.Forms.MessageBoxButtons.OK,
                                                      System.Windows.Forms.MessageBoxIcon.Hand,
                                                      System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Same rule as RefreshSetting: the width boxes are editable only while the digital filter
        /// is checked.
        /// </summary>
        private void cbxFilter_CheckStateChanged(object sender, EventArgs e)
        {
            if (cbxFilter.Checked)
            {
                numCntLow.Enabled = true;
                numCntHigh.Enabled = true;
            }
            else
            {
                numCntLow.Enabled = false;
                numCntHigh.Enabled = false;
            }
        }

        private void btnApplyMode_Click(object sender, System.EventArgs e)
        {
            // Applies the selected mode to this channel only.
            ApplyMode(false);
        }

        private void GetModeConfSet(byte byMode, ref ArrayList arrConfSet)
        {
            // Appends the eight bytes that share byMode and differ only in the three flags, one
            // for each on/off combination. The boolean arguments follow the record-last, filter,
            // invert order. ArrayList.Contains compares the boxed byte values, so a channel byte
            // matches when it equals one of these eight.
            byte byMem;
            DigitalInput.FormIOConfig(byMode, false, false, true, out byMem);
            arrConfSet.Add(byMem);
            DigitalInput.FormIOConfig(byMode, false, true, false, out byMem);
            arrConfSet.Add(byMem);
            DigitalInput.FormIOConfig(byMode, false, true, true, out byMem);
            arrConfSet.Add(byMem);
            DigitalInput.FormIOConfig(byMode, true, false, false, out byMem);
            arrConfSet.Add(byMem);
            DigitalInput.FormIOConfig(byMode, true, false, true, out byMem);
            arrConfSet.Add(byMem);
            DigitalInput.FormIOConfig(byMode, true, true, false, out byMem);
            arrConfSet.Add(byMem);
            DigitalInput.FormIOConfig(byMode, true, true, true, out byMem);
            arrConfSet.Add(byMem);
            DigitalInput.FormIOConfig(byMode, false, false, false, out byMem);
            arrConfSet.Add(byMem);
        }

        private void ApplyAllMode()
        {
            byte byConfigD, byConfigC, byMode;
            byte[] oldIOConfig = null;
            ArrayList arrModeConfSet = new ArrayList();
            //save the possible system configure last time.
            if (m_byConfig != null)
            {
                // Snapshot of the current array, used to roll back if the write fails.
                oldIOConfig = new byte[m_byConfig.Length];
                Array.Copy(m_byConfig, 0, oldIOConfig, 0, m_byConfig.Length);
            }
            // The combo index is taken as the mode byte, relying on SetModeItem's DI item order.
            byMode = System.Convert.ToByte(cbxDiMode.SelectedIndex);
            GetModeConfSet(byMode, ref arrModeConfSet);
            // byConfigD is the new mode with every flag off, for channels that must change mode.
            // byConfigC keeps this channel's cached flags.
            DigitalInput.FormIOConfig(byMode, false, false, false, out byConfigD);
            DigitalInput.FormIOConfig(byMode, m_bRecordLast, m_bDigitalFilter, m_bInvert, out byConfigC);
            timer1.Enabled = false;
            try
            {
                if (m_iType == 0)
                {
                    for (int i = 0; i < m_iDiTotal; i++)
                    {
                        // Channels already in the chosen mode keep their own flags, and every
                        // other channel is reset. With mode 1 chosen, a channel in mode 0 with
                        // invert set becomes mode 1 with no flags, while a channel already in mode
                        // 1 with the filter on is left as is.
                        if (!arrModeConfSet.Contains(m_byConfig[i]))
                        {
                            m_byConfig[i] = byConfigD;
                        }
                    }
                    // Written after the loop so this channel ends up with its own flags whatever
                    // the loop did.
                    m_byConfig[m_iCh] = byConfigC;
                    if (adamUDP.DigitalInput().SetIOConfig(m_byConfig))
                    {
                        MessageBox.Show("Apply mode setting successfully!",
                                        "Information",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk);

                        // Re-reading makes the cached mode and flags reflect what the device now
                        // holds rather than what was sent.
                        RefreshConfiguration();
                        RefreshPanel();
                        RefreshMode();
                        RefreshSetting();
                    }
                    else
                    {
                        // Restores every byte from the snapshot, so the cache again matches the
                        // last configuration read.
                        Array.Copy(oldIOConfig, 0, m_byConfig, 0, m_byConfig.Length);
                        MessageBox.Show("Change DI mode failed!",
                                        "Error",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Hand);
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Change counter mode failed Message:!" + ex.Message,
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
            }
            // Reached after success, a failed write or a caught exception, so polling always
            // resumes here.
            timer1.Enabled = true;
        }
        //套用模組通道模式設定(使用者選取的)
        private void ApplyMode(bool bIsApplyAll)
        {
            byte byConfig, byMem;
            int i;
            byte[] oldIOConfig = null;
            // byMem holds this channel's previous byte for the single-channel rollback.
            // oldIOConfig is only allocated here and gets filled just before the all-channels
            // overwrite.
            byMem = 0;
            //save the possible system configure last time.
            if (m_byConfig != null)
            {
                oldIOConfig = new byte[m_byConfig.Length];
                byMem = m_byConfig[m_iCh];
            }
            timer1.Enabled = false;
            try
            {
                if (m_iType == 0)
                {
                    // Builds one byte from the combo index and this channel's cached flags. In the
                    // all-channels case every DI channel from 0 to m_iDiTotal - 1 also takes this
                    // channel's flags.
                    DigitalInput.FormIOConfig(System.Convert.ToByte(cbxDiMode.SelectedIndex), m_bRecordLast, m_bDigitalFilter, m_bInvert, out byConfig);
                    if (bIsApplyAll)
                    {
                        Array.Copy(m_byConfig, 0, oldIOConfig, 0, m_byConfig.Length);
                        for (i = 0; i < m_iDiTotal; i++)
                        {
                            m_byConfig[i] = byConfig;
                        }
                    }
                    else
                    {
                        byMem = m_byConfig[m_iCh];
                        m_byConfig[m_iCh] = byConfig;
                    }
                    // On success the configuration is re-read so the panels, mode and settings
                    // reflect the device.
                    if (adamUDP.DigitalInput().SetIOConfig(m_byConfig))
                    {
                        MessageBox.Show("Apply mode setting successfully!",
                                        "Information",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk);

                        RefreshConfiguration();
                        RefreshPanel();
                        RefreshMode();
                        RefreshSetting();
                    }
                    else
                    {
                        // The rollback matches the path taken: the whole snapshot after an
                        // all-channels write, or only this channel's old byte otherwise.
                        if (bIsApplyAll)
                        {
                            Array.Copy(oldIOConfig, 0, m_byConfig, 0, m_byConfig.Length);
                        }
                        else
                        {
                            m_byConfig[m_iCh] = byMem;
                        }
                        MessageBox.Show("Change DI mode failed!",
                                        "Error",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Hand,
                                        MessageBoxDefaultButton.Button1);
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Change counter mode failed Message:!" + ex.Message,
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand,
                                MessageBoxDefaultButton.Button1);
            }
            timer1.Enabled = true;
        }

        private void buttonApplyChange_Click(object sender, System.EventArgs e)
        {
            ApplyChange(false);
        }

        /// <summary>
        /// Applies the check boxes and filter widths using the channel's cached mode, not the combo
        /// selection. Mode 4 and counter channels skip both branches, so nothing is written and
        /// only the timer is restarted.
        /// </summary>
        private void ApplyChange(bool bIsApplyAll)
        {
            try
            {
                byte byConfig, byMem;
                long lSignalWidth, lSignalWidthLow;
                int i;
                byte[] oldIOConfig = null;
                byMem = 0;
                //save the possible system configure last time.
                if (m_byConfig != null)
                {
                    oldIOConfig = new byte[m_byConfig.Length];
                    byMem = m_byConfig[m_iCh];
                }
                timer1.Enabled = false;
                if (m_iType == 0)
                {//DI
                    // Modes 0, 2 and 3 share this branch. Mode 1 takes the next one, which runs
                    // the same steps.
                    if (m_byMode == 0 || m_byMode == 2 || m_byMode == 3)
                    {//DI, LtoH, HtoL
                        // The widths are sent before the configuration byte. A failed width write
                        // returns without sending the byte, and a later failed byte write leaves
                        // the new widths on the device.
                        if (cbxFilter.Checked)
                        {
                            try
                            {
                                // Convert.ToInt64 parses the box text. Text that is not a number
                                // throws and is reported below. "5" gives 5, which is 0.5 ms by
                                // the labels' unit.
                                lSignalWidth = System.Convert.ToInt64(numCntHigh.Text);
                                lSignalWidthLow = System.Convert.ToInt64(numCntLow.Text);
                            }
                            catch
                            {
                                MessageBox.Show("The digital filter signal width is invalid!",
                                                "Error",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Hand,
                                                MessageBoxDefaultButton.Button1);
                                // Every early return restarts the timer itself, because it skips
                                // the restart at the end of the try block.
                                timer1.Enabled = true;
                                return;
                            }
                            if (!adamUDP.DigitalInput().SetDigitalFilterMiniSignalWidthEx(m_iCh, lSignalWidth, lSignalWidthLow))
                            {
                                MessageBox.Show("Change digital filter signal width failed!",
                                                "Error",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Hand,
                                                MessageBoxDefaultButton.Button1);
                                timer1.Enabled = true;
                                return;
                            }
                        }
                        // The byte combines the cached mode with the three check boxes as they
                        // stand now.
                        DigitalInput.FormIOConfig(m_byMode, cbxKeepLast.Checked, cbxFilter.Checked, cbxInvert.Checked, out byConfig);
                        // In the all-channels path every DI channel from 0 to m_iDiTotal - 1 gets
                        // this channel's mode and flags, with the snapshot kept for rollback.
                        if (bIsApplyAll)
                        {
                            Array.Copy(m_byConfig, 0, oldIOConfig, 0, m_byConfig.Length);
                            for (i = 0; i < m_iDiTotal; i++)
                            {
                                m_byConfig[i] = byConfig;
                            }
                        }
                        else
                        {
                            byMem = m_byConfig[m_iCh];
                            m_byConfig[m_iCh] = byConfig;
                        }
                        if (adamUDP.DigitalInput().SetIOConfig(m_byConfig))
                        {
                            MessageBox.Show("Apply change setting successfully!",
                                            "Information",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Asterisk);

                            // On success the cache and every panel are rebuilt from a fresh read
                            // of the device.
                            RefreshConfiguration();
                            RefreshPanel();
                            RefreshMode();
                            RefreshSetting();
                        }
                        else
                        {
                            if (bIsApplyAll)
                            {
                                Array.Copy(oldIOConfig, 0, m_byConfig, 0, m_byConfig.Length);
                            }
                            else
                            {
                                m_byConfig[m_iCh] = byMem;
                            }
                            MessageBox.Show("Change DI setting failed!",
                                            "Error",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Hand,
                                            MessageBoxDefaultButton.Button1);
                        }
                    }
                    else if (m_byMode == 1)
                    {//Counter
                        if (cbxFilter.Checked)
                        {
                            try
                            {
                                lSignalWidth = System.Convert.ToInt64(numCntHigh.Text);
                                lSignalWidthLow = System.Convert.ToInt64(numCntLow.Text);
                            }
                            catch
                            {
                                MessageBox.Show("The digital filter signal width is invalid!",
                                                "Error",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Hand,
                                                MessageBoxDefaultButton.Button1);
                                timer1.Enabled = true;
                                return;
                            }
                            if (!adamUDP.DigitalInput().SetDigitalFilterMiniSignalWidthEx(m_iCh, lSignalWidth, lSignalWidthLow))
                            {
                                MessageBox.Show("Change digital filter signal width failed!",
                                                "Error",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Hand,
                                                MessageBoxDefaultButton.Button1);
                                timer1.Enabled = true;
                                return;
                            }
                        }
                        // Same byte-building and write-back sequence as the branch for modes 0, 2
                        // and 3.
                        DigitalInput.FormIOConfig(m_byMode, cbxKeepLast.Checked, cbxFilter.Checked, cbxInvert.Checked, out byConfig);
                        if (bIsApplyAll)
                        {
                            Array.Copy(m_byConfig, 0, oldIOConfig, 0, m_byConfig.Length);
                            for (i = 0; i < m_iDiTotal; i++)
                            {
                                m_byConfig[i] = byConfig;
                            }
                        }
                        else
                        {
                            byMem = m_byConfig[m_iCh];
                            m_byConfig[m_iCh] = byConfig;
                        }
                        if (adamUDP.DigitalInput().SetIOConfig(m_byConfig))
                        {
                            MessageBox.Show("Apply change setting successfully!",
                                            "Information",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Asterisk);

                            RefreshConfiguration();
                            RefreshPanel();
                            RefreshMode();
                            RefreshSetting();
                        }
                        else
                        {
                            if (bIsApplyAll)
                            {
                                Array.Copy(oldIOConfig, 0, m_byConfig, 0, m_byConfig.Length);
                            }
                            else
                            {
                                m_byConfig[m_iCh] = byMem;
                            }
                            MessageBox.Show("Change DI setting failed!",
                                            "Error",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Hand,
                                            MessageBoxDefaultButton.Button1);
                        }
                    }
                }
                // Restarts polling after either branch, or after neither when the mode or channel
                // type matched no branch.
                timer1.Enabled = true;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Failed to apply setting! (" + ex.Message + ")",
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand,
                                MessageBoxDefaultButton.Button1);
            }
        }
        #endregion
        //開始/停止計數(counter)
        private void btnCounterStart_Click(object sender, EventArgs e)
        {
            // Sends the cached m_bStartCount for this channel and, on success, flips the flag and
            // the caption. RefreshCounterValue then re-reads the device state, so the caption ends
            // up following what the device reports whether or not the write worked.
            timer1.Enabled = false;
            if (!adamUDP.Adam6300().SetDICounterStartStop(m_iCh, m_bStartCount))
            {
                MessageBox.Show("Start/Stop DI counter failed!",
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand,
                                MessageBoxDefaultButton.Button1);
            }
            else
            {
                m_bStartCount = !m_bStartCount;
                if (m_bStartCount)
                {
                    btnCounterStart.Text = "Start";
                }
                else
                {
                    btnCounterStart.Text = "Stop";
                }
            }
            RefreshCounterValue();
            timer1.Enabled = true;
        }
        //清除計數器値
        private void btnCounterClear_Click(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            // Only the device counter is cleared here. The displayed count changes at the next
            // poll.
            if (!adamUDP.Adam6300().SetDICounterClear(m_iCh))
            {
                MessageBox.Show("Clear DI counter failed!",
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand,
                                MessageBoxDefaultButton.Button1);
            }
            timer1.Enabled = true;
        }
        private void btnClearLatch_Click(object sender, EventArgs e)
        {

        }
        private void btnApplyAll_Click(object sender, EventArgs e)
        {
            // Writes the same configuration byte to every DI channel from 0 to m_iDiTotal - 1.
            ApplyChange(true);
        }

        private void btnApplyModeAll_Click(object sender, EventArgs e)
        {
            // Moves every DI channel into the selected mode through ApplyAllMode, keeping the
            // flags of channels already in that mode.
            ApplyAllMode();
        }
        #endregion


    }
}
