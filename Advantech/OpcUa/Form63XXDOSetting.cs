/*
 * Shows and edits one relay or digital output channel of an ADAM-63XX module, doing every device
 * read and write through the adamUDP socket. The constructor works out the channel from the tag
 * and fills the title and mode list. Load then reads the IO config, decodes this channel's mode
 * into m_byMode, reads the pulse widths and run state, picks which panels to show and starts
 * timer1. Each tick re-reads the on/off value, the remaining pulse count or the run state,
 * depending on m_byMode, and counts consecutive failures until polling is suspended. The button
 * handlers pause timer1 while they write to the device, may re-run the refresh chain, and then
 * turn polling back on.
 */
using System;
using System.Drawing;
using Advantech.Adam;
using System.ComponentModel;
using System.Windows.Forms;

namespace Advantech.OpcUa
{
    /// <summary>
    /// Settings screen for a single DO or relay channel. It reads the channel's mode and pulse
    /// widths from the device over adamUDP, then polls the channel's value or pulse state on
    /// timer1.
    /// </summary>
    public class Form63XXDOSetting : System.Windows.Forms.Form
    {
        #region enum type:

        /// <summary>
        /// These values are the per-channel mode codes read from and written to the IO config. The
        /// combo box index relies on Do, PulseOutput and PulseOutputContinue being 0, 1 and 2.
        /// </summary>
        public enum Adam6300_DOMode : byte
        {
            Do = 0,
            PulseOutput = 1,
            PulseOutputContinue = 2,
            /// <summary>
            /// A mode byte of 16, or any value other than 0 to 2, matches no branch in RefreshMode,
            /// RefreshPanel, RefreshSetting or RefreshChannelValue.
            /// </summary>
            Unknown = 16
        }
        #endregion

        #region Private variable
        private System.Windows.Forms.Panel panelPulseVal;
        private System.Windows.Forms.Button btnPulseStop;
        private System.Windows.Forms.Button btnPulseStart;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel panelDoVal;
        private Advantech.Graph.AdamLight adamLight0;
        private System.Windows.Forms.Button btnDo;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panelSetting;
        private System.Windows.Forms.Panel panelDelaySetting;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtDelayTime;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel panelPulseSetting;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPulseDuty;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtPulseFreq;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labelCntMin;
        private System.Windows.Forms.Button buttonApplyChange;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panelDoMode;
        private System.Windows.Forms.Button btnApplyMode;
        private System.Windows.Forms.ComboBox cbxDoMode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.StatusStrip m_statusBarMain;
        /// <summary>
        /// Every device call in this form goes through adamUDP.
        /// </summary>
        private AdamSocket adamUDP;
        private AdamSocket adamModbus;
        private Adam6000Type m_Adam6000Type;
        private int m_iDiTotal;
        private int m_iDoTotal;
        private int m_iRelayTotal;
        /// <summary>
        /// m_iCh counts relays first. It is passed as is to the device calls, and it is offset by
        /// the channel start when indexing m_byConfig.
        /// </summary>
        private int m_iCh;
        /// <summary>
        /// m_byMode is decoded from this channel's config byte by RefreshConfiguration. It selects
        /// the branch taken by the refresh methods and by the pulse and apply buttons.
        /// </summary>
        private byte m_byMode;
        /// <summary>
        /// m_byConfig holds the whole IO config array as last read. The mode handlers edit bytes in
        /// it and send the whole array back with SetIOConfig.
        /// </summary>
        private byte[] m_byConfig;
        //This is parameters get from adam-63XX except that adam might offline.
        private long[] m_lPulseHigh;
        /// <summary>
        /// Both width arrays are sized to the channel total in RefreshSetting. Only index m_iCh is
        /// ever read from the device or written to it.
        /// </summary>
        private long[] m_lPulseLow;
        /// <summary>
        /// m_iFailCount counts consecutive failed ticks. Only a successful tick resets it, not the
        /// button handlers.
        /// </summary>
        private int m_iFailCount;
        /// <summary>
        /// m_iScanCount counts successful ticks since Load and is shown in status item 1.
        /// </summary>
        private int m_iScanCount;
        private bool m_bNumPulseValueFocused;
        private int m_iScanInterval; // milliseconds
        /// <summary>
        /// This flag is true when pulse output is stopped. It is set from the inverted device
        /// status, from the remaining count reaching 0, and by the Start and Stop buttons, and it
        /// drives UpdatePulseOutputButton.
        /// </summary>
        private bool m_bPulseOutputStop;
        private System.Windows.Forms.Button buttonApplyToAllSetting;
        private System.Windows.Forms.NumericUpDown numPulseLow;
        private System.Windows.Forms.NumericUpDown numPulseHigh;
        private System.Windows.Forms.NumericUpDown numPulseValue;
        private System.Windows.Forms.Label lblSetCount;
        private System.Windows.Forms.TextBox txtPulseRemainCount;
        private System.Windows.Forms.Label lblRemainCount;
        private System.Windows.Forms.Button buttonApplyToAll;
        #endregion

        #region Default windows code

        /// <summary>
        /// The constructor only stores state and prepares labels, and nothing is read from the
        /// device until Load. The tag has to be 100 plus a channel index below the relay plus DO
        /// total, because later code indexes device arrays with m_iCh.
        /// </summary>
        public Form63XXDOSetting(ref StatusStrip statusBarMain, ref AdamSocket adamUDP, AdamSocket adamModbus, int i_iTag,
            Adam6000Type i_Adam6000Type, int i_iScanInterval, string i_szXmlContent)
        {
            // The wait cursor is reset at the end of Load, after the first device read.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // Windows 窗體設計工具需要此項呼叫。
            InitializeComponent();

            // The fields keep the caller's status strip and sockets, so status text written by
            // this form appears in the caller's strip.
            this.m_statusBarMain = statusBarMain;
            this.adamUDP = adamUDP;
            this.adamModbus = adamModbus;

            // Tags are channel numbers offset by 100. Tag 103 gives channel 3, counted with relays
            // first.
            m_iCh = i_iTag - 100;
            m_Adam6000Type = i_Adam6000Type;
            m_iScanInterval = i_iScanInterval;

            // These totals fix the layout used later. Relays come first and DO channels follow.
            // The DI total is only passed to GetDIOValues so the device read lines up.
            m_iDiTotal = DigitalInput.GetChannelTotal(m_Adam6000Type);
            m_iDoTotal = DigitalOutput.GetDoChannelTotal(AdamType.Adam6300, m_Adam6000Type);
            m_iRelayTotal = DigitalOutput.GetRelayChannelTotal(AdamType.Adam6300, m_Adam6000Type);


            // Types not listed keep the designer title "ADAM-63XX DO-X setting", and the channel
            // suffix below is still appended to it.
            switch (i_Adam6000Type)
            {
                case (Adam6000Type.Adam6350):
                    lblTitle.Text = "ADAM-6350";
                    break;
                case (Adam6000Type.Adam6360D):
                    lblTitle.Text = "ADAM-6360D";
                    break;
                case (Adam6000Type.Adam6317):
                    lblTitle.Text = "ADAM-6317";
                    break;
                case (Adam6000Type.Adam6315):
                    lblTitle.Text = "ADAM-6315";
                    break;
                case (Adam6000Type.Adam6366):
                    lblTitle.Text = "ADAM-6366";
                    break;
            }

            // The three items must exist before RefreshMode sets SelectedIndex during Load, or any
            // index set there would be out of range.
            SetModeItem();

            // Channels below the relay total are relays. DO numbering restarts at 0 after them, so
            // with 2 relays, channel 3 is shown as DO[1].
            if (m_iCh < m_iRelayTotal)
            {
                lblTitle.Text += " Relay[" + m_iCh.ToString() + "] setting:";
            }
            else
            {
                lblTitle.Text += " DO[" + (m_iCh - m_iRelayTotal).ToString() + "] setting:";
            }

            // Status item 0 shows the title. Item 1 shows the polling state, and item 2 collects
            // error text.
            m_statusBarMain.Items[0].Text = lblTitle.Text;

            // These handlers feed the focus flag that keeps polling from overwriting a count being
            // typed.
            numPulseValue.GotFocus += new EventHandler(NumPulseValue_GetFocus);
            numPulseValue.LostFocus += new EventHandler(NumPulseValue_LostFocus);
        }

        /// <summary>
        /// The item order must equal the Adam6300_DOMode values 0, 1 and 2. The selected index is
        /// converted straight to the mode byte when the mode is applied.
        /// </summary>
        protected void SetModeItem()
        {
            cbxDoMode.Items.Add("DO");
            cbxDoMode.Items.Add("Pulse output");
            cbxDoMode.Items.Add("Pulse output Continue");
        }

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// This is the designer layout. The two value panels and the settings panel start hidden,
        /// and RefreshPanel decides which to show. The Maximum bits {-1,0,0,0} of numPulseValue set
        /// the low 32 bits, giving 4294967295. Both width controls are limited to 1..65535 in 0.1
        /// ms units.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form63XXDOSetting));
            this.panelPulseVal = new System.Windows.Forms.Panel();
            this.lblRemainCount = new System.Windows.Forms.Label();
            this.txtPulseRemainCount = new System.Windows.Forms.TextBox();
            this.lblSetCount = new System.Windows.Forms.Label();
            this.numPulseValue = new System.Windows.Forms.NumericUpDown();
            this.btnPulseStop = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.btnPulseStart = new System.Windows.Forms.Button();
            this.panelDoVal = new System.Windows.Forms.Panel();
            this.adamLight0 = new Advantech.Graph.AdamLight();
            this.btnDo = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.panelSetting = new System.Windows.Forms.Panel();
            this.panelDelaySetting = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.txtDelayTime = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.panelPulseSetting = new System.Windows.Forms.Panel();
            this.numPulseHigh = new System.Windows.Forms.NumericUpDown();
            this.numPulseLow = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPulseDuty = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtPulseFreq = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labelCntMin = new System.Windows.Forms.Label();
            this.buttonApplyToAllSetting = new System.Windows.Forms.Button();
            this.buttonApplyChange = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.panelDoMode = new System.Windows.Forms.Panel();
            this.btnApplyMode = new System.Windows.Forms.Button();
            this.cbxDoMode = new System.Windows.Forms.ComboBox();
            this.buttonApplyToAll = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panelPulseVal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPulseValue)).BeginInit();
            this.panelDoVal.SuspendLayout();
            this.panelSetting.SuspendLayout();
            this.panelDelaySetting.SuspendLayout();
            this.panelPulseSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPulseHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPulseLow)).BeginInit();
            this.panelDoMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPulseVal
            // 
            this.panelPulseVal.BackColor = System.Drawing.Color.SkyBlue;
            this.panelPulseVal.Controls.Add(this.lblRemainCount);
            this.panelPulseVal.Controls.Add(this.txtPulseRemainCount);
            this.panelPulseVal.Controls.Add(this.lblSetCount);
            this.panelPulseVal.Controls.Add(this.numPulseValue);
            this.panelPulseVal.Controls.Add(this.btnPulseStop);
            this.panelPulseVal.Controls.Add(this.label13);
            this.panelPulseVal.Controls.Add(this.btnPulseStart);
            this.panelPulseVal.Location = new System.Drawing.Point(8, 378);
            this.panelPulseVal.Name = "panelPulseVal";
            this.panelPulseVal.Size = new System.Drawing.Size(536, 64);
            this.panelPulseVal.TabIndex = 5;
            this.panelPulseVal.Visible = false;
            // 
            // lblRemainCount
            // 
            this.lblRemainCount.AutoSize = true;
            this.lblRemainCount.Location = new System.Drawing.Point(104, 11);
            this.lblRemainCount.Name = "lblRemainCount";
            this.lblRemainCount.Size = new System.Drawing.Size(76, 14);
            this.lblRemainCount.TabIndex = 21;
            this.lblRemainCount.Text = "Remain Count:";
            // 
            // txtPulseRemainCount
            // 
            this.txtPulseRemainCount.Location = new System.Drawing.Point(187, 8);
            this.txtPulseRemainCount.Name = "txtPulseRemainCount";
            this.txtPulseRemainCount.ReadOnly = true;
            this.txtPulseRemainCount.Size = new System.Drawing.Size(93, 20);
            this.txtPulseRemainCount.TabIndex = 20;
            // 
            // lblSetCount
            // 
            this.lblSetCount.AutoSize = true;
            this.lblSetCount.Location = new System.Drawing.Point(104, 42);
            this.lblSetCount.Name = "lblSetCount";
            this.lblSetCount.Size = new System.Drawing.Size(74, 14);
            this.lblSetCount.TabIndex = 19;
            this.lblSetCount.Text = "Setting Count:";
            // 
            // numPulseValue
            // 
            this.numPulseValue.Location = new System.Drawing.Point(187, 39);
            this.numPulseValue.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numPulseValue.Name = "numPulseValue";
            this.numPulseValue.Size = new System.Drawing.Size(95, 20);
            this.numPulseValue.TabIndex = 17;
            this.numPulseValue.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // btnPulseStop
            // 
            this.btnPulseStop.BackColor = System.Drawing.SystemColors.Control;
            this.btnPulseStop.Location = new System.Drawing.Point(352, 33);
            this.btnPulseStop.Name = "btnPulseStop";
            this.btnPulseStop.Size = new System.Drawing.Size(55, 28);
            this.btnPulseStop.TabIndex = 16;
            this.btnPulseStop.Text = "Stop";
            this.btnPulseStop.UseVisualStyleBackColor = false;
            this.btnPulseStop.Click += new System.EventHandler(this.btnPulseStop_Click);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(16, 21);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(104, 24);
            this.label13.TabIndex = 5;
            this.label13.Text = "Pulse output:";
            // 
            // btnPulseStart
            // 
            this.btnPulseStart.BackColor = System.Drawing.SystemColors.Control;
            this.btnPulseStart.Location = new System.Drawing.Point(292, 33);
            this.btnPulseStart.Name = "btnPulseStart";
            this.btnPulseStart.Size = new System.Drawing.Size(55, 28);
            this.btnPulseStart.TabIndex = 15;
            this.btnPulseStart.Text = "Start";
            this.btnPulseStart.UseVisualStyleBackColor = false;
            this.btnPulseStart.Click += new System.EventHandler(this.btnPulseStart_Click);
            // 
            // panelDoVal
            // 
            this.panelDoVal.BackColor = System.Drawing.Color.SkyBlue;
            this.panelDoVal.Controls.Add(this.adamLight0);
            this.panelDoVal.Controls.Add(this.btnDo);
            this.panelDoVal.Controls.Add(this.label12);
            this.panelDoVal.Location = new System.Drawing.Point(8, 328);
            this.panelDoVal.Name = "panelDoVal";
            this.panelDoVal.Size = new System.Drawing.Size(536, 56);
            this.panelDoVal.TabIndex = 6;
            this.panelDoVal.Visible = false;
            // 
            // adamLight0
            // 
            this.adamLight0.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight0.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight0.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight0.Location = new System.Drawing.Point(104, 16);
            this.adamLight0.Name = "adamLight0";
            this.adamLight0.Registration = "";
            this.adamLight0.Size = new System.Drawing.Size(24, 24);
            this.adamLight0.Style = Advantech.Graph.LightStyle.Circle;
            this.adamLight0.TabIndex = 0;
            this.adamLight0.Value = false;
            // 
            // btnDo
            // 
            this.btnDo.BackColor = System.Drawing.SystemColors.Control;
            this.btnDo.Location = new System.Drawing.Point(144, 12);
            this.btnDo.Name = "btnDo";
            this.btnDo.Size = new System.Drawing.Size(56, 32);
            this.btnDo.TabIndex = 11;
            this.btnDo.Text = "DO";
            this.btnDo.UseVisualStyleBackColor = false;
            this.btnDo.Click += new System.EventHandler(this.btnDo_Click);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(16, 20);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(80, 24);
            this.label12.TabIndex = 2;
            this.label12.Text = "DO status:";
            // 
            // panelSetting
            // 
            this.panelSetting.Controls.Add(this.panelDelaySetting);
            this.panelSetting.Controls.Add(this.panelPulseSetting);
            this.panelSetting.Controls.Add(this.buttonApplyToAllSetting);
            this.panelSetting.Controls.Add(this.buttonApplyChange);
            this.panelSetting.Controls.Add(this.label4);
            this.panelSetting.Location = new System.Drawing.Point(8, 96);
            this.panelSetting.Name = "panelSetting";
            this.panelSetting.Size = new System.Drawing.Size(536, 224);
            this.panelSetting.TabIndex = 7;
            this.panelSetting.Visible = false;
            // 
            // panelDelaySetting
            // 
            this.panelDelaySetting.BackColor = System.Drawing.Color.SkyBlue;
            this.panelDelaySetting.Controls.Add(this.label10);
            this.panelDelaySetting.Controls.Add(this.txtDelayTime);
            this.panelDelaySetting.Controls.Add(this.label11);
            this.panelDelaySetting.Location = new System.Drawing.Point(88, 177);
            this.panelDelaySetting.Name = "panelDelaySetting";
            this.panelDelaySetting.Size = new System.Drawing.Size(304, 40);
            this.panelDelaySetting.TabIndex = 0;
            this.panelDelaySetting.Visible = false;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(232, 11);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 24);
            this.label10.TabIndex = 0;
            this.label10.Text = "0.1 ms";
            // 
            // txtDelayTime
            // 
            this.txtDelayTime.Location = new System.Drawing.Point(144, 8);
            this.txtDelayTime.MaxLength = 10;
            this.txtDelayTime.Name = "txtDelayTime";
            this.txtDelayTime.Size = new System.Drawing.Size(80, 20);
            this.txtDelayTime.TabIndex = 4;
            this.txtDelayTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInt_KeyPress);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(16, 10);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(120, 24);
            this.label11.TabIndex = 2;
            this.label11.Text = "Delay time";
            // 
            // panelPulseSetting
            // 
            this.panelPulseSetting.BackColor = System.Drawing.Color.SkyBlue;
            this.panelPulseSetting.Controls.Add(this.numPulseHigh);
            this.panelPulseSetting.Controls.Add(this.numPulseLow);
            this.panelPulseSetting.Controls.Add(this.label2);
            this.panelPulseSetting.Controls.Add(this.txtPulseDuty);
            this.panelPulseSetting.Controls.Add(this.label3);
            this.panelPulseSetting.Controls.Add(this.label8);
            this.panelPulseSetting.Controls.Add(this.txtPulseFreq);
            this.panelPulseSetting.Controls.Add(this.label9);
            this.panelPulseSetting.Controls.Add(this.label5);
            this.panelPulseSetting.Controls.Add(this.label7);
            this.panelPulseSetting.Controls.Add(this.label6);
            this.panelPulseSetting.Controls.Add(this.labelCntMin);
            this.panelPulseSetting.Location = new System.Drawing.Point(88, 9);
            this.panelPulseSetting.Name = "panelPulseSetting";
            this.panelPulseSetting.Size = new System.Drawing.Size(304, 168);
            this.panelPulseSetting.TabIndex = 1;
            // 
            // numPulseHigh
            // 
            this.numPulseHigh.Location = new System.Drawing.Point(142, 48);
            this.numPulseHigh.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numPulseHigh.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPulseHigh.Name = "numPulseHigh";
            this.numPulseHigh.Size = new System.Drawing.Size(82, 20);
            this.numPulseHigh.TabIndex = 13;
            this.numPulseHigh.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPulseHigh.ValueChanged += new System.EventHandler(this.txtPulse_TextChanged);
            // 
            // numPulseLow
            // 
            this.numPulseLow.Location = new System.Drawing.Point(142, 8);
            this.numPulseLow.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numPulseLow.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPulseLow.Name = "numPulseLow";
            this.numPulseLow.Size = new System.Drawing.Size(82, 20);
            this.numPulseLow.TabIndex = 12;
            this.numPulseLow.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPulseLow.ValueChanged += new System.EventHandler(this.txtPulse_TextChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(232, 131);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 24);
            this.label2.TabIndex = 0;
            this.label2.Text = "%";
            // 
            // txtPulseDuty
            // 
            this.txtPulseDuty.Location = new System.Drawing.Point(143, 128);
            this.txtPulseDuty.MaxLength = 10;
            this.txtPulseDuty.Name = "txtPulseDuty";
            this.txtPulseDuty.ReadOnly = true;
            this.txtPulseDuty.Size = new System.Drawing.Size(80, 20);
            this.txtPulseDuty.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 129);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 24);
            this.label3.TabIndex = 2;
            this.label3.Text = "Duty cycle";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(232, 91);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(56, 24);
            this.label8.TabIndex = 3;
            this.label8.Text = "Hz";
            // 
            // txtPulseFreq
            // 
            this.txtPulseFreq.Location = new System.Drawing.Point(143, 88);
            this.txtPulseFreq.MaxLength = 10;
            this.txtPulseFreq.Name = "txtPulseFreq";
            this.txtPulseFreq.ReadOnly = true;
            this.txtPulseFreq.Size = new System.Drawing.Size(80, 20);
            this.txtPulseFreq.TabIndex = 7;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(16, 89);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(120, 24);
            this.label9.TabIndex = 5;
            this.label9.Text = "Output frequency";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(232, 51);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 24);
            this.label5.TabIndex = 6;
            this.label5.Text = "0.1 ms";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(16, 49);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(120, 40);
            this.label7.TabIndex = 8;
            this.label7.Text = "High signal width\r\n        ( 1 ~ 65535 )";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(232, 11);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 24);
            this.label6.TabIndex = 9;
            this.label6.Text = "0.1 ms";
            // 
            // labelCntMin
            // 
            this.labelCntMin.Location = new System.Drawing.Point(16, 9);
            this.labelCntMin.Name = "labelCntMin";
            this.labelCntMin.Size = new System.Drawing.Size(120, 40);
            this.labelCntMin.TabIndex = 11;
            this.labelCntMin.Text = "Low signal width\r\n       ( 1 ~ 65535 )";
            // 
            // buttonApplyToAllSetting
            // 
            this.buttonApplyToAllSetting.Location = new System.Drawing.Point(417, 46);
            this.buttonApplyToAllSetting.Name = "buttonApplyToAllSetting";
            this.buttonApplyToAllSetting.Size = new System.Drawing.Size(103, 32);
            this.buttonApplyToAllSetting.TabIndex = 10;
            this.buttonApplyToAllSetting.Text = "Apply to all";
            this.buttonApplyToAllSetting.Visible = false;
            this.buttonApplyToAllSetting.Click += new System.EventHandler(this.buttonApplyToAllSetting_Click);
            // 
            // buttonApplyChange
            // 
            this.buttonApplyChange.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonApplyChange.Location = new System.Drawing.Point(417, 8);
            this.buttonApplyChange.Name = "buttonApplyChange";
            this.buttonApplyChange.Size = new System.Drawing.Size(103, 32);
            this.buttonApplyChange.TabIndex = 9;
            this.buttonApplyChange.Text = "Apply change";
            this.buttonApplyChange.Click += new System.EventHandler(this.buttonApplyChange_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 24);
            this.label4.TabIndex = 3;
            this.label4.Text = "Setting:";
            // 
            // panelDoMode
            // 
            this.panelDoMode.BackColor = System.Drawing.Color.SkyBlue;
            this.panelDoMode.Controls.Add(this.btnApplyMode);
            this.panelDoMode.Controls.Add(this.cbxDoMode);
            this.panelDoMode.Controls.Add(this.buttonApplyToAll);
            this.panelDoMode.Controls.Add(this.label1);
            this.panelDoMode.Location = new System.Drawing.Point(8, 40);
            this.panelDoMode.Name = "panelDoMode";
            this.panelDoMode.Size = new System.Drawing.Size(536, 48);
            this.panelDoMode.TabIndex = 8;
            // 
            // btnApplyMode
            // 
            this.btnApplyMode.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyMode.Location = new System.Drawing.Point(288, 8);
            this.btnApplyMode.Name = "btnApplyMode";
            this.btnApplyMode.Size = new System.Drawing.Size(104, 32);
            this.btnApplyMode.TabIndex = 3;
            this.btnApplyMode.Text = "Apply mode";
            this.btnApplyMode.UseVisualStyleBackColor = false;
            this.btnApplyMode.Click += new System.EventHandler(this.btnApplyMode_Click);
            // 
            // cbxDoMode
            // 
            this.cbxDoMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDoMode.Location = new System.Drawing.Point(112, 16);
            this.cbxDoMode.Name = "cbxDoMode";
            this.cbxDoMode.Size = new System.Drawing.Size(136, 22);
            this.cbxDoMode.TabIndex = 1;
            // 
            // buttonApplyToAll
            // 
            this.buttonApplyToAll.BackColor = System.Drawing.SystemColors.Control;
            this.buttonApplyToAll.Location = new System.Drawing.Point(400, 8);
            this.buttonApplyToAll.Name = "buttonApplyToAll";
            this.buttonApplyToAll.Size = new System.Drawing.Size(130, 32);
            this.buttonApplyToAll.TabIndex = 2;
            this.buttonApplyToAll.Text = "Apply to all";
            this.buttonApplyToAll.UseVisualStyleBackColor = false;
            this.buttonApplyToAll.Click += new System.EventHandler(this.buttonApplyToAll_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 24);
            this.label1.TabIndex = 2;
            this.label1.Text = "DO mode:";
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(8, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(536, 24);
            this.lblTitle.TabIndex = 9;
            this.lblTitle.Text = "ADAM-63XX DO-X setting";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form63XXDOSetting
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(862, 542);
            this.Controls.Add(this.panelPulseVal);
            this.Controls.Add(this.panelDoVal);
            this.Controls.Add(this.panelSetting);
            this.Controls.Add(this.panelDoMode);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form63XXDOSetting";
            this.Text = "Form63XXDOSetting";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form63XXDOSetting_Closing);
            this.Load += new System.EventHandler(this.Form63XXDOSetting_Load);
            this.panelPulseVal.ResumeLayout(false);
            this.panelPulseVal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPulseValue)).EndInit();
            this.panelDoVal.ResumeLayout(false);
            this.panelSetting.ResumeLayout(false);
            this.panelDelaySetting.ResumeLayout(false);
            this.panelDelaySetting.PerformLayout();
            this.panelPulseSetting.ResumeLayout(false);
            this.panelPulseSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPulseHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPulseLow)).EndInit();
            this.panelDoMode.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Form events

        /// <summary>
        /// Load runs the refresh chain in a fixed order. RefreshConfiguration sets m_byMode.
        /// RefreshSetting reads the widths and the stop flag that RefreshPanel then passes to
        /// UpdatePulseOutputButton. RefreshMode selects the combo item, and RefreshChannelValue
        /// fills in the first values before the timer starts.
        /// </summary>
        private void Form63XXDOSetting_Load(object sender, System.EventArgs e)
        {
            // Both value panels share one spot. RefreshPanel shows at most one of them.
            panelPulseVal.Location = panelDoVal.Location;
            // Both counters start at zero for this form, so the status counts run from here.
            m_iFailCount = 0;
            m_iScanCount = 0;
            timer1.Interval = m_iScanInterval;
            // If the config cannot be read, no settings are loaded and polling never starts.
            if (RefreshConfiguration())
            {
                RefreshSetting();
                RefreshPanel();
                RefreshMode();
                RefreshChannelValue();
                timer1.Enabled = true;
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void Form63XXDOSetting_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Polling is stopped so that no tick reaches the device after the form starts closing.
            timer1.Enabled = false;
        }

        /// <summary>
        /// Only digits and backspace are accepted as key presses.
        /// </summary>
        private void txtInt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // The CompareTo pair tests '0' <= KeyChar <= '9', so only the ASCII digits pass.
            // Handled stays false so the TextBox inserts them.
            if (e.KeyChar.CompareTo('0') >= 0 && e.KeyChar.CompareTo('9') <= 0)
            {
                e.Handled = false;
                return;
            }
            if (e.KeyChar == '\b')
            {
                e.Handled = false;
                return;
            }
            // Any other key, including '.', '-' and letters, is marked handled and dropped. Typed
            // input to txtDelayTime therefore stays a whole number with no sign.
            e.Handled = true;
        }

        #endregion

        #region Refresh

        /// <summary>
        /// On failure this returns false and turns status item 1 red. The error text is appended to
        /// item 2, so repeated failures accumulate there. m_byMode changes only when the read
        /// succeeds.
        /// </summary>
        private bool RefreshConfiguration()
        {
            if (adamUDP.DigitalOutput().GetIOConfig(out m_byConfig))
            {
                int iStart = DigitalOutput.GetChannelStart(m_Adam6000Type);
                // The config array covers more than these channels. This channel's byte sits at
                // the DO channel start plus the channel index.
                DigitalOutput.ParseIOConfig(m_byConfig[iStart + m_iCh], out m_byMode);
                return true;
            }
            m_statusBarMain.Items[1].BackColor = Color.Red;
            m_statusBarMain.Items[2].Text += "GetIOConfig() failed;";
            return false;
        }

        private void RefreshMode()
        {
            // Any other mode byte, such as Unknown, leaves the combo selection unchanged.
            if (m_byMode == (byte)Adam6300_DOMode.Do)
                cbxDoMode.SelectedIndex = 0;
            else if (m_byMode == (byte)Adam6300_DOMode.PulseOutput)
                cbxDoMode.SelectedIndex = 1;
            else if (m_byMode == (byte)Adam6300_DOMode.PulseOutputContinue)
                cbxDoMode.SelectedIndex = 2;
        }

        /// <summary>
        /// Exactly one of Start and Stop is enabled: Start while stopped, Stop while running.
        /// </summary>
        private void UpdatePulseOutputButton(bool bPulseOutputStop)
        {
            if (bPulseOutputStop)
            {
                btnPulseStart.Enabled = true;
                btnPulseStop.Enabled = false;
            }
            else
            {
                btnPulseStart.Enabled = false;
                btnPulseStop.Enabled = true;
            }
        }

        private void RefreshPanel()
        {
            panelDoVal.Visible = false;
            panelPulseVal.Visible = false;
            int iStart = DigitalOutput.GetDOConfigurableChannelStartIndex(m_Adam6000Type);
            // Channels below the configurable start only support plain on/off. The mode controls
            // are disabled and only the DO status panel is shown.
            if (m_iCh < iStart)
            {
                panelDoVal.Visible = true;
                buttonApplyToAll.Enabled = false;
                btnApplyMode.Enabled = false;
                panelSetting.Visible = false;
                cbxDoMode.Enabled = false;
                return;
            }
            buttonApplyToAll.Enabled = true;
            // The range shown uses DO numbering. For example, with a start of 2, no relays and 8
            // DO channels, the text reads "Apply to CH 02~07".
            buttonApplyToAll.Text = "Apply to CH " + (iStart - m_iRelayTotal).ToString("00") + "~" + (m_iDoTotal - 1).ToString("00");
            btnApplyMode.Enabled = true;
            panelSetting.Visible = true;
            cbxDoMode.Enabled = true;
            // For a mode byte outside 0 to 2, none of the branches below runs. The settings panel
            // stays visible with its inner panels as last set, and neither value panel is shown.
            if (m_byMode == (byte)Adam6300_DOMode.Do)
            {
                panelSetting.Visible = false;
                panelDoVal.Visible = true;
            }
            else if (m_byMode == (byte)Adam6300_DOMode.PulseOutput)
            {
                panelSetting.Visible = true;
                panelDelaySetting.Visible = false;
                panelPulseSetting.Visible = true;
                panelPulseVal.Visible = true;
                numPulseValue.Visible = true;
                txtPulseRemainCount.Visible = true;
                UpdatePulseOutputButton(m_bPulseOutputStop);
            }
            else if (m_byMode == (byte)Adam6300_DOMode.PulseOutputContinue)
            {
                panelSetting.Visible = true;
                panelDelaySetting.Visible = false;
                panelPulseSetting.Visible = true;
                panelPulseVal.Visible = true;
                // In continuous mode the count boxes are hidden, and RefreshSetting hides their
                // labels. This leaves only Start and Stop on the pulse panel.
                numPulseValue.Visible = false;
                txtPulseRemainCount.Visible = false;
                UpdatePulseOutputButton(m_bPulseOutputStop);
            }
        }

        /// <summary>
        /// In DO mode nothing is read, and the width controls keep their earlier values. In either
        /// pulse mode the widths and run state come from the device, and each failure appends its
        /// own message to status item 2.
        /// </summary>
        private void RefreshSetting()
        {
            int iChTotal = DigitalOutput.GetChannelTotal(m_Adam6000Type);
            // Both arrays are rebuilt on every call, so only this channel's entry ever holds a
            // value read from the device.
            m_lPulseHigh = new long[iChTotal];
            m_lPulseLow = new long[iChTotal];
            if (m_byMode == (byte)Adam6300_DOMode.PulseOutput || m_byMode == (byte)Adam6300_DOMode.PulseOutputContinue)
            {
                // Indexing at m_iCh needs the channel to be below the total returned by
                // GetChannelTotal.
                if (adamUDP.Adam6300().GetDOPulseOutputWidth(m_iCh, out m_lPulseHigh[m_iCh], out m_lPulseLow[m_iCh]))
                {
                    numPulseLow.Text = m_lPulseLow[m_iCh].ToString();
                    numPulseHigh.Text = m_lPulseHigh[m_iCh].ToString();
                }
                else
                    m_statusBarMain.Items[2].Text += "GetDOPulseOutputWidth() failed;";

                // The status read is stored inverted, so a status of false leaves
                // m_bPulseOutputStop true.
                if (adamUDP.Adam6300().GetDOPulseOutputStatus(m_iCh, out m_bPulseOutputStop))
                    m_bPulseOutputStop = !m_bPulseOutputStop;
                else
                    m_statusBarMain.Items[2].Text += "GetDOPulseOutputStatus() failed;";

                // Called with null arguments only to recompute the frequency and duty text from
                // the widths just loaded.
                txtPulse_TextChanged(null, null);

                // The count labels show only in counted mode. This matches RefreshPanel, which
                // hides the count boxes in continuous mode.
                if (m_byMode == (byte)Adam6300_DOMode.PulseOutput)
                {
                    lblRemainCount.Visible = true;
                    lblSetCount.Visible = true;
                }
                else
                {
                    lblRemainCount.Visible = false;
                    lblSetCount.Visible = false;
                }
            }
        }

        /// <summary>
        /// The light follows the device value for this channel. On failure the text of status item
        /// 2 is replaced, not appended, which clears earlier messages. The catch also covers an
        /// index past the end of bDoData.
        /// </summary>
        private bool RefreshDOValue()
        {
            try
            {
                bool[] bDiData, bDoData;
                // The DO count includes relays, so bDoData can be indexed by m_iCh, which counts
                // relays first.
                if (adamUDP.Adam6300().GetDIOValues(m_iDiTotal, m_iRelayTotal + m_iDoTotal, out bDiData, out bDoData))
                {
                    adamLight0.Value = bDoData[m_iCh];
                    return true;
                }
                m_statusBarMain.Items[2].Text = "GetDIOValues() failed;";
                return false;
            }
            catch (Exception)
            {
                m_statusBarMain.Items[2].Text = "GetDIOValues() failed;";
                return false;
            }
        }

        /// <summary>
        /// This returns true only when every device read for the current mode succeeds, and
        /// timer1_Tick counts failures from the result. For a mode byte outside 0 to 2 no branch
        /// runs and false is returned, so each tick counts as a failure.
        /// </summary>
        private bool RefreshChannelValue()
        {
            bool bRet = false;
            if (m_byMode == (byte)Adam6300_DOMode.Do)
            {
                bRet = RefreshDOValue();
            }
            else if (m_byMode == (byte)Adam6300_DOMode.PulseOutput)
            {
                long lVal = 0;
                if (adamUDP.Adam6300().GetPulseOutputCount(m_iCh, out lVal))
                {
                    // A remaining count of 0 means the counted run has ended, so the channel is
                    // marked stopped and Start is re-enabled. A negative count leaves the display
                    // unchanged.
                    if (lVal == 0)
                    {
                        if (!m_bPulseOutputStop)
                            m_bPulseOutputStop = true;
                        txtPulseRemainCount.Text = "0";
                        btnPulseStart.Enabled = true;
                    }
                    else if (lVal > 0)
                    {
                        txtPulseRemainCount.Text = lVal.ToString();
                        // Pulses are still pending but output is stopped, so Start stays available
                        // to resume.
                        if (m_bPulseOutputStop)
                            btnPulseStart.Enabled = true;
                        else
                            btnPulseStart.Enabled = false;
                    }
                    // bRet is set true here, but a failed set-value read below turns it false
                    // again, so both reads must succeed.
                    bRet = true;
                }
                else
                {
                    m_statusBarMain.Items[2].Text += "GetPulseOutputCount() failed;";
                    bRet = false;
                }

                if (adamUDP.Adam6300().GetPulseOutputSetValue(m_iCh, out lVal))
                {
                    // The set value is not overwritten while the user is editing it. Focus is
                    // tracked by the handlers hooked in the constructor.
                    if (!m_bNumPulseValueFocused)
                        numPulseValue.Text = lVal.ToString();
                }
                else
                {
                    m_statusBarMain.Items[2].Text += "GetPulseOutputSetValue() failed;";
                    bRet = false;
                }
            }
            else if (m_byMode == (byte)Adam6300_DOMode.PulseOutputContinue)
            {
                if (!adamUDP.Adam6300().GetDOPulseOutputStatus(m_iCh, out m_bPulseOutputStop))
                {
                    m_statusBarMain.Items[2].Text += "GetDOPulseOutputStatus() failed;";
                    bRet = false;
                }
                else
                {
                    // Same inversion as in RefreshSetting, so the field keeps meaning "stopped".
                    m_bPulseOutputStop = !m_bPulseOutputStop;
                    bRet = true;
                }
                // The buttons are updated even after a failed read, using the last stored flag.
                UpdatePulseOutputButton(m_bPulseOutputStop);
            }
            return bRet;
        }

        /// <summary>
        /// Status item 1 reads "Polling (Interval=Nms): " followed by a count. For example, after 3
        /// good ticks at 500 ms it shows "Polling (Interval=500ms): 3 times...", and after 2 bad
        /// ones "... 2 failures...".
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // This resets the white text set when polling was suspended, in case a button has
            // turned the timer back on since then.
            m_statusBarMain.Items[1].ForeColor = Color.Black;
            m_statusBarMain.Items[1].Text = "Polling (Interval=" + timer1.Interval.ToString() + "ms): ";
            if (RefreshChannelValue())
            {
                m_iScanCount++;
                // Only consecutive failures count, because any success resets the counter.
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
            // Polling stops after the sixth consecutive failure. Any settings button turns the
            // timer back on, but the counter is not reset. The next failure therefore suspends
            // polling again, while a success clears it.
            if (m_iFailCount > 5)
            {
                timer1.Enabled = false;
                m_statusBarMain.Items[1].BackColor = Color.Red;
                m_statusBarMain.Items[1].ForeColor = Color.White;
                m_statusBarMain.Items[1].Text += " polling suspended!!";
                // The timer is already disabled before this modal box, so no further tick runs
                // while the box is open.
                MessageBox.Show("Failed more than 5 times! Please check the physical connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        #endregion

        #region Setting events

        /// <summary>
        /// This handles ValueChanged for both width controls and is also called directly by
        /// RefreshSetting. It only updates the read-only frequency and duty text and never writes
        /// to the device.
        /// </summary>
        private void txtPulse_TextChanged(object sender, System.EventArgs e)
        {
            double dHigh, dLow, dFreq, dDuty;
            if (numPulseLow.Value.ToString().Length > 0 && numPulseHigh.Value.ToString().Length > 0)
            {
                // The values pass through their string form into doubles, so the divisions below
                // are done in floating point.
                dHigh = Convert.ToDouble(numPulseHigh.Value.ToString());
                dLow = Convert.ToDouble(numPulseLow.Value.ToString());
                // Both controls have a minimum of 1, so the sum is at least 2. This guard only
                // matters if those minimums are lowered.
                if (dHigh + dLow > 0)
                {
                    // Widths are in 0.1 ms units, so one period lasts (high + low) × 0.1 ms and
                    // the frequency is 10000 / (high + low). For example, high 3 and low 7 give 10
                    // units, which is 1 ms, so 1000.00 Hz at a 30.00 % duty cycle. At the control
                    // limits, 1 and 1 give 5000 Hz, and 65535 and 65535 give about 0.08 Hz.
                    dFreq = 10000.0 / (dHigh + dLow);
                    dDuty = 100.0 * dHigh / (dHigh + dLow);
                    txtPulseFreq.Text = dFreq.ToString("#0.00") + " Hz";
                    txtPulseDuty.Text = dDuty.ToString("#0.00") + " %";
                    return;
                }
                txtPulseFreq.Text = "";
                txtPulseDuty.Text = "";
                return;
            }
            txtPulseFreq.Text = "";
            txtPulseDuty.Text = "";
        }

        /// <summary>
        /// Only this channel's mode is written. The combo index 0 to 2 is taken as the mode code,
        /// and FormIOConfig turns it into the config byte, which goes at the same offset
        /// RefreshConfiguration reads.
        /// </summary>
        private void btnApplyMode_Click(object sender, System.EventArgs e)
        {
            // Polling is paused while the device is written and while message boxes are open. A
            // modal box keeps pumping messages, so ticks would otherwise keep arriving.
            timer1.Enabled = false;
            int iStart;
            byte byConfig;
            // With no item selected nothing is written and polling resumes.
            if (cbxDoMode.SelectedIndex < 0)
            {
                timer1.Enabled = true;
                return;
            }
            DigitalOutput.FormIOConfig(Convert.ToByte(cbxDoMode.SelectedIndex), out byConfig);
            iStart = DigitalOutput.GetChannelStart(m_Adam6000Type);
            // The old byte is kept so the cached config can be put back if the write fails. This
            // keeps it matching the device.
            byte byOldConfig = m_byConfig[iStart + m_iCh];
            m_byConfig[iStart + m_iCh] = byConfig;
            if (adamUDP.DigitalOutput().SetIOConfig(m_byConfig))
            {
                // The config is re-read after a successful write, so the mode shown and the panels
                // follow what the device now reports.
                RefreshConfiguration();
                RefreshSetting();
                RefreshPanel();
                RefreshMode();
            }
            else
            {
                m_byConfig[iStart + m_iCh] = byOldConfig;
                MessageBox.Show("Change DO mode failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            MessageBox.Show("Change setting time done!", "Information");
            timer1.Enabled = true;
        }

        /// <summary>
        /// In DO mode no device call is made, and only the information box is shown.
        /// </summary>
        private void buttonApplyChange_Click(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            if (m_byMode == (byte)Adam6300_DOMode.PulseOutput || m_byMode == (byte)Adam6300_DOMode.PulseOutputContinue)
            {
                // The NumericUpDown range keeps both widths between 1 and 65535.
                long lHigh = Convert.ToInt32(numPulseHigh.Text);
                long lLow = Convert.ToInt32(numPulseLow.Text);
                if (!adamUDP.Adam6300().SetDOPulseOutputWidth(m_iCh, lHigh, lLow))
                {
                    MessageBox.Show("Change pulse signal width failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    timer1.Enabled = true;
                    return;
                }
                // The cache is updated only after the device accepts the new widths.
                m_lPulseHigh[m_iCh] = lHigh;
                m_lPulseLow[m_iCh] = lLow;
            }
            MessageBox.Show("Change setting time done!", "Information");
            timer1.Enabled = true;
        }

        /// <summary>
        /// The output is toggled by writing the opposite of the light's last polled value.
        /// RefreshChannelValue then re-reads it, so the light follows the device at once instead of
        /// on the next tick.
        /// </summary>
        private void btnDo_Click(object sender, System.EventArgs e)
        {
            Button btn = (Button)sender;
            timer1.Enabled = false;
            bool bData;
            if (adamLight0.Value)
                bData = false;
            else
                bData = true;
            // Only a sender whose Name starts with "btnChDo" shifts m_iCh past the relays. This
            // form's button is named "btnDo", so the channel is used as it is.
            if (btn.Name.StartsWith("btnChDo"))
                m_iCh = m_iRelayTotal + m_iCh;
            if (adamUDP.Adam6300().SetDOValue(m_iCh, bData))
                RefreshChannelValue();
            else
                MessageBox.Show("Set digital output failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            timer1.Enabled = true;
        }

        /// <summary>
        /// Counted mode first sends the count from numPulseValue and then starts output. Continuous
        /// mode only starts it. The count text is parsed in either mode.
        /// </summary>
        private void btnPulseStart_Click(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            long lCount;
            try
            {
                // Convert.ToInt64 throws on text that is not a number. That is reported, and the
                // start is abandoned.
                lCount = Convert.ToInt64(numPulseValue.Text);
            }
            catch
            {
                MessageBox.Show("Pulse output count value error!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                timer1.Enabled = true;
                return;
            }
            // A pulse count is sent only in counted mode. Continuous mode goes straight to start.
            if (m_byMode == (byte)Adam6300_DOMode.PulseOutput && !adamUDP.Adam6300().SetPulseOutputCount(m_iCh, lCount))
            {
                MessageBox.Show("Set pulse output count failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                timer1.Enabled = true;
                return;
            }
            if (!adamUDP.Adam6300().SetDOPulseOutputStartStop(m_iCh, true))
                MessageBox.Show("Start pulse output failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            m_bPulseOutputStop = false;
            UpdatePulseOutputButton(m_bPulseOutputStop);
            timer1.Enabled = true;
        }

        /// <summary>
        /// Only the flag changes here. The button states follow on the next poll: continuous mode
        /// re-reads the status, and counted mode enables Start while it is stopped.
        /// </summary>
        private void btnPulseStop_Click(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            if (!adamUDP.Adam6300().SetDOPulseOutputStartStop(m_iCh, false))
                MessageBox.Show("Stop pulse output failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            m_bPulseOutputStop = true;
            timer1.Enabled = true;
        }

        /// <summary>
        /// The same mode is set on all configurable channels instead of just this one, and then
        /// this channel's state is reloaded.
        /// </summary>
        private void buttonApplyToAll_Click(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            if (cbxDoMode.SelectedIndex < 0)
            {
                timer1.Enabled = true;
                return;
            }
            // As in btnApplyMode_Click, the combo index is used directly as the mode code.
            byte byMode = Convert.ToByte(cbxDoMode.SelectedIndex);
            int iStart;
            byte byConfig;
            int iIdx;
            int iChTotal = DigitalOutput.GetChannelTotal(m_Adam6000Type);
            DigitalOutput.FormIOConfig(byMode, out byConfig);
            iStart = DigitalOutput.GetChannelStart(m_Adam6000Type);
            // Every configurable channel in the range named on the button is set to the same mode byte.
            for (iIdx = DigitalOutput.GetDOConfigurableChannelStartIndex(m_Adam6000Type); iIdx < m_iRelayTotal + m_iDoTotal; iIdx++)
            {
                // With a configurable start of 2, no relays and 8 DO channels, iIdx runs from 2 to
                // 7. This writes the bytes at iStart+2 through iStart+7.
                m_byConfig[iStart + iIdx] = byConfig;
            }
            if (!adamUDP.DigitalOutput().SetIOConfig(m_byConfig))
                MessageBox.Show("Change DO mode failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            // The config is re-read whether or not the write succeeded. This replaces the locally
            // changed bytes with the device's values.
            RefreshConfiguration();
            RefreshSetting();
            RefreshPanel();
            RefreshMode();
            MessageBox.Show("Change setting time done!", "Information");
            timer1.Enabled = true;
        }

        /// <summary>
        /// This pairs with NumPulseValue_LostFocus. The flag is read only by the counted-mode
        /// branch of RefreshChannelValue.
        /// </summary>
        private void NumPulseValue_GetFocus(object sender, EventArgs e)
        {
            m_bNumPulseValueFocused = true;
        }

        private void NumPulseValue_LostFocus(object sender, EventArgs e)
        {
            m_bNumPulseValueFocused = false;
        }

        private void buttonApplyToAllSetting_Click(object sender, EventArgs e)
        {
        }

        #endregion
    }
}
