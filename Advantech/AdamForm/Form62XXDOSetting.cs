/*
 * Edits one digital output channel of a networked IO device and polls its live state. The UDP
 * socket reads and writes the IO configuration, the pulse widths and delay times, and the
 * keep-last-value mask. The Modbus socket reads and forces the channel's coil and its two-register
 * pulse count. On load, the channel's mode is read before the panels, the mode combo and the
 * setting fields are refreshed, because all of them branch on that mode. Then a timer polls the
 * channel value, and after six consecutive failed polls it stops and shows a message. Each button
 * handler turns the timer off, writes to the device, may update the cached config or per-channel
 * arrays, and turns the timer back on.
 */
using Advantech.Adam;
using Advantech.Graph;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;

namespace Advantech.AdamForm
{
    /// <summary>
    /// Summary description for Form62XXDOSetting.
    /// </summary>
    public class Form62XXDOSetting : System.Windows.Forms.Form
    {
		/// <summary>
		/// Shown only in pulse mode. It holds the pulse count entry, the Continue and Fixed total
		/// choice, and the Start and Stop buttons.
		/// </summary>
		private System.Windows.Forms.Panel panelPulseVal;
        private System.Windows.Forms.Button btnPulseStop;
        private System.Windows.Forms.RadioButton radbtnFixed;
        private System.Windows.Forms.RadioButton radbtnContinue;
        private System.Windows.Forms.Button btnPulseStart;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel panelDoVal;
        /// <summary>
        /// Reflects the coil value from the last successful read in RefreshDOValue. A failed read
        /// leaves it unchanged.
        /// </summary>
        private AdamLight adamLight0;
        private System.Windows.Forms.Button btnDo;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panelSetting;
        private System.Windows.Forms.Panel panelDelaySetting;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Holds the delay in the units shown beside it. Typed keys are filtered by
        /// txtInt_KeyPress, and the apply handlers parse the text as an unsigned 32-bit value.
        /// </summary>
        private System.Windows.Forms.TextBox txtDelayTime;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel panelPulseSetting;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Read-only. Only txtPulse_TextChanged fills it, from the two width fields.
        /// </summary>
        private System.Windows.Forms.TextBox txtPulseDuty;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Read-only. Filled by txtPulse_TextChanged as 10000 divided by the sum of the two widths.
        /// </summary>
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
        /// <summary>
        /// The selected index is passed straight to FormIOConfig as the mode number. The order of
        /// the items added by SetModeItem therefore defines the mode values the form writes.
        /// </summary>
        private System.Windows.Forms.ComboBox cbxDoMode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblTitle;

		/// <summary>
		/// The interval comes from the caller's scan interval at load. Every device write handler
		/// turns the timer off while it runs.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components;

        // global variables
		private StatusStrip m_statusBarMain;
		/// <summary>
		/// Used for the IO config, the pulse width and delay calls, the keep-last-value mask and
		/// the detail-version check.
		/// </summary>
		private AdamSocket adamUDP;
		/// <summary>
		/// Used for coil reads and writes and the pulse count registers. The timer may disconnect
		/// it and reconnect it over TCP.
		/// </summary>
		private AdamSocket adamModbus;
        private Advantech.Adam.Adam6000Type m_Adam6000Type;

        /// <summary>
        /// Device XML. It is used only in the constructor to look up the two Modbus base addresses.
        /// </summary>
        private string m_szXmlContent;
        private int m_iDoStart;
        private int m_iPulseOutputStart;

        private int m_iCh;

        /// <summary>
        /// The parsed mode of this channel. It chooses the visible panels, the poll path in
        /// RefreshChannelValue and which value the apply handlers write.
        /// </summary>
        private byte m_byMode;
        /// <summary>
        /// The IO config bytes for the whole device, as returned by GetIOConfig. The mode handlers
        /// change entries in place and send the whole buffer back through SetIOConfig.
        /// </summary>
        private byte[] m_byConfig;

        /// <summary>
        /// Sized to the model's channel total by RefreshSetting. Each set call sends all four
        /// values of a channel, so values not edited are resent as they were last read.
        /// </summary>
        private long[] m_lPulseHigh;
        private long[] m_lPulseLow;
        private long[] m_lDelayHigh;
        private long[] m_lDelayLow;

        /// <summary>
        /// Counts consecutive failed polls. It is reset to zero by any successful poll.
        /// </summary>
        private int m_iFailCount;
        /// <summary>
        /// Counts successful polls since load, for the status bar text.
        /// </summary>
        private int m_iScanCount;
        private int m_iScanInterval;

        /// <summary>
        /// Null until RefreshPanel reads the mask in DO mode on a device that supports it. While
        /// null, both keep-last-value handlers only re-enable the timer.
        /// </summary>
        private bool[] m_bKlvEnabled;
        private Button buttonApplyToAllSetting;
        private NumericUpDown numPulseLow;
        private NumericUpDown numPulseHigh;
        private NumericUpDown numPulseValue;
        private GroupBox gbxDoKLV;
        private Button btnApplyKLVAll;
        private CheckBox chbxDoKlv;
        private Button btnApplyKLV;
        private Label labelRelayStatus;

        private Button buttonApplyToAll;
        /// <summary>
        /// Starts true, so pulse polls leave the count box alone until Start clears this flag.
        /// </summary>
        private bool m_bStop = true;
		/// <summary>
		/// Stores the shared status strip, both sockets, the model, the scan interval and the XML.
		/// No device traffic happens here except what the two address lookups do. Device reads
		/// start in the Load handler.
		/// </summary>
		public Form62XXDOSetting(ref StatusStrip	statusBarMain, ref AdamSocket adamUDP, ref AdamSocket adamModbus, int i_iTag,
                                Adam6000Type i_Adam6000Type, int i_iScanInterval, string i_szXmlContent)
		{
            // The wait cursor stays until the Load handler restores the default cursor after the
            // first poll.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

			// Required for Win Form Designer support
			InitializeComponent();

			// Set up initial parameter
			m_statusBarMain = statusBarMain;
			this.adamUDP = adamUDP;
			this.adamModbus = adamModbus;
            // The tag carries the channel number offset by 100. Example: tag 103 selects channel
            // 3, which then indexes the config array and every per-channel array.
            m_iCh = i_iTag - 100;
            m_Adam6000Type = i_Adam6000Type;
            m_iScanInterval = i_iScanInterval;
            // Modify form title
            String szFormTag = "DO";
            // A model not listed here keeps the designer's default title, and the channel suffix
            // is still appended below.
            if(m_Adam6000Type == Adam6000Type.Adam6250)
                lblTitle.Text = "ADAM-6250";
            else if(m_Adam6000Type == Adam6000Type.Adam6251)
                lblTitle.Text = "ADAM-6251";
            else if(m_Adam6000Type == Adam6000Type.Adam6256)
                lblTitle.Text = "ADAM-6256";
            else if(m_Adam6000Type == Adam6000Type.Adam6260)
                lblTitle.Text = "ADAM-6260";
            else if(m_Adam6000Type == Adam6000Type.Adam6266)
                lblTitle.Text = "ADAM-6266";
            else if (m_Adam6000Type == Adam6000Type.Adam6265)
                lblTitle.Text = "AMAT-6265";
            else if (m_Adam6000Type == Adam6000Type.Adam6266h)
                lblTitle.Text = "AMAT-6266";
            else if (m_Adam6000Type == Adam6000Type.Adam6268)
            {
                lblTitle.Text = "AMAT-6268";
                // Only this model labels the channel "Relay". RefreshPanel checks the title text
                // for that word to decide whether to show the NO-contact label.
                szFormTag = "Relay";
                labelRelayStatus.Visible = true;
            }
            else if (m_Adam6000Type == Adam6000Type.Adam25Z1)
                lblTitle.Text = "ADAM-25Z1";

            // The combo must be filled before RefreshMode sets SelectedIndex at load, or that
            // index would be out of range.
            SetModeItem();
            // For example, channel 3 on the relay model gives the title text followed by "
            // Relay[3] setting:". RefreshPanel later searches this text for "Relay".
            lblTitle.Text += String.Format(" {0}[{1}] setting:", szFormTag, m_iCh);
            // The status bar device name repeats the finished title.
            m_statusBarMain.Items[(int)StatusItemIndex.ItemDeviceName].Text = lblTitle.Text;

            // modbus flexible address master
            m_szXmlContent = i_szXmlContent;
            // Both base addresses come from the device XML. DO coils are at m_iDoStart + channel,
            // and pulse counts use two holding registers per channel at m_iPulseOutputStart +
            // channel*2.
            UtClass.GetFlexibleModbusAddressInfo(m_szXmlContent, "ref0x", "DO status", FlexibleModbusAddr_QueryType.Base, out m_iDoStart);
            UtClass.GetFlexibleModbusAddressInfo(m_szXmlContent, "ref4x", "Set absolute pulse", FlexibleModbusAddr_QueryType.Base, out m_iPulseOutputStart);
		}

        /// <summary>
        /// Adds the four mode names in the order DO, pulse output, low-to-high delay and
        /// high-to-low delay. RefreshMode, btnApplyMode_Click and buttonApplyToAll_Click all treat
        /// a combo index as the mode value.
        /// </summary>
        protected void SetModeItem()
        {
            cbxDoMode.Items.Add("DO");
            cbxDoMode.Items.Add("Pulse output");
            cbxDoMode.Items.Add("Low to high delay");
            cbxDoMode.Items.Add("High to low delay");
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed designer components are disposed here. The sockets and status strip
			// belong to the caller and are not released.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form62XXDOSetting));
            this.panelPulseVal = new System.Windows.Forms.Panel();
            this.numPulseValue = new System.Windows.Forms.NumericUpDown();
            this.btnPulseStop = new System.Windows.Forms.Button();
            this.radbtnFixed = new System.Windows.Forms.RadioButton();
            this.radbtnContinue = new System.Windows.Forms.RadioButton();
            this.btnPulseStart = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.panelDoVal = new System.Windows.Forms.Panel();
            this.labelRelayStatus = new System.Windows.Forms.Label();
            this.gbxDoKLV = new System.Windows.Forms.GroupBox();
            this.btnApplyKLVAll = new System.Windows.Forms.Button();
            this.chbxDoKlv = new System.Windows.Forms.CheckBox();
            this.btnApplyKLV = new System.Windows.Forms.Button();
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
            this.gbxDoKLV.SuspendLayout();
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
            this.panelPulseVal.Controls.Add(this.numPulseValue);
            this.panelPulseVal.Controls.Add(this.btnPulseStop);
            this.panelPulseVal.Controls.Add(this.radbtnFixed);
            this.panelPulseVal.Controls.Add(this.radbtnContinue);
            this.panelPulseVal.Controls.Add(this.btnPulseStart);
            this.panelPulseVal.Controls.Add(this.label13);
            this.panelPulseVal.Location = new System.Drawing.Point(8, 393);
            this.panelPulseVal.Name = "panelPulseVal";
            this.panelPulseVal.Size = new System.Drawing.Size(536, 56);
            this.panelPulseVal.TabIndex = 5;
            this.panelPulseVal.Visible = false;
            // 
            // numPulseValue
            // 
            this.numPulseValue.Location = new System.Drawing.Point(295, 18);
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
            this.btnPulseStop.Location = new System.Drawing.Point(471, 12);
            this.btnPulseStop.Name = "btnPulseStop";
            this.btnPulseStop.Size = new System.Drawing.Size(55, 32);
            this.btnPulseStop.TabIndex = 16;
            this.btnPulseStop.Text = "Stop";
            this.btnPulseStop.UseVisualStyleBackColor = false;
            this.btnPulseStop.Click += new System.EventHandler(this.btnPulseStop_Click);
            // 
            // radbtnFixed
            // 
            this.radbtnFixed.Checked = true;
            this.radbtnFixed.Location = new System.Drawing.Point(216, 16);
            this.radbtnFixed.Name = "radbtnFixed";
            this.radbtnFixed.Size = new System.Drawing.Size(88, 24);
            this.radbtnFixed.TabIndex = 13;
            this.radbtnFixed.TabStop = true;
            this.radbtnFixed.Text = "Fixed total";
            // 
            // radbtnContinue
            // 
            this.radbtnContinue.Location = new System.Drawing.Point(128, 16);
            this.radbtnContinue.Name = "radbtnContinue";
            this.radbtnContinue.Size = new System.Drawing.Size(80, 24);
            this.radbtnContinue.TabIndex = 12;
            this.radbtnContinue.Text = "Continue";
            this.radbtnContinue.CheckedChanged += new System.EventHandler(this.radbtnContinue_CheckedChanged);
            // 
            // btnPulseStart
            // 
            this.btnPulseStart.BackColor = System.Drawing.SystemColors.Control;
            this.btnPulseStart.Location = new System.Drawing.Point(403, 12);
            this.btnPulseStart.Name = "btnPulseStart";
            this.btnPulseStart.Size = new System.Drawing.Size(55, 32);
            this.btnPulseStart.TabIndex = 15;
            this.btnPulseStart.Text = "Start";
            this.btnPulseStart.UseVisualStyleBackColor = false;
            this.btnPulseStart.Click += new System.EventHandler(this.btnPulseStart_Click);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(16, 21);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(104, 24);
            this.label13.TabIndex = 5;
            this.label13.Text = "Pulse output:";
            // 
            // panelDoVal
            // 
            this.panelDoVal.BackColor = System.Drawing.Color.SkyBlue;
            this.panelDoVal.Controls.Add(this.labelRelayStatus);
            this.panelDoVal.Controls.Add(this.gbxDoKLV);
            this.panelDoVal.Controls.Add(this.adamLight0);
            this.panelDoVal.Controls.Add(this.btnDo);
            this.panelDoVal.Controls.Add(this.label12);
            this.panelDoVal.Location = new System.Drawing.Point(8, 328);
            this.panelDoVal.Name = "panelDoVal";
            this.panelDoVal.Size = new System.Drawing.Size(536, 56);
            this.panelDoVal.TabIndex = 6;
            this.panelDoVal.Visible = false;
            // 
            // labelRelayStatus
            // 
            this.labelRelayStatus.AutoSize = true;
            this.labelRelayStatus.Location = new System.Drawing.Point(81, 40);
            this.labelRelayStatus.Name = "labelRelayStatus";
            this.labelRelayStatus.Size = new System.Drawing.Size(88, 14);
            this.labelRelayStatus.TabIndex = 45;
            this.labelRelayStatus.Text = "NO contact open";
            this.labelRelayStatus.Visible = false;
            // 
            // gbxDoKLV
            // 
            this.gbxDoKLV.Controls.Add(this.btnApplyKLVAll);
            this.gbxDoKLV.Controls.Add(this.chbxDoKlv);
            this.gbxDoKLV.Controls.Add(this.btnApplyKLV);
            this.gbxDoKLV.Location = new System.Drawing.Point(248, 3);
            this.gbxDoKLV.Name = "gbxDoKLV";
            this.gbxDoKLV.Size = new System.Drawing.Size(272, 49);
            this.gbxDoKLV.TabIndex = 44;
            this.gbxDoKLV.TabStop = false;
            this.gbxDoKLV.Text = "Keep Last DO value";
            // 
            // btnApplyKLVAll
            // 
            this.btnApplyKLVAll.Location = new System.Drawing.Point(155, 17);
            this.btnApplyKLVAll.Name = "btnApplyKLVAll";
            this.btnApplyKLVAll.Size = new System.Drawing.Size(99, 20);
            this.btnApplyKLVAll.TabIndex = 43;
            this.btnApplyKLVAll.Text = "Apply to all";
            this.btnApplyKLVAll.UseVisualStyleBackColor = true;
            this.btnApplyKLVAll.Click += new System.EventHandler(this.btnApplyKLVAll_Click);
            // 
            // chbxDoKlv
            // 
            this.chbxDoKlv.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.chbxDoKlv.AutoSize = true;
            this.chbxDoKlv.Location = new System.Drawing.Point(5, 20);
            this.chbxDoKlv.Name = "chbxDoKlv";
            this.chbxDoKlv.Size = new System.Drawing.Size(58, 18);
            this.chbxDoKlv.TabIndex = 41;
            this.chbxDoKlv.Text = "Enable";
            this.chbxDoKlv.UseVisualStyleBackColor = true;
            // 
            // btnApplyKLV
            // 
            this.btnApplyKLV.Location = new System.Drawing.Point(80, 17);
            this.btnApplyKLV.Name = "btnApplyKLV";
            this.btnApplyKLV.Size = new System.Drawing.Size(62, 20);
            this.btnApplyKLV.TabIndex = 42;
            this.btnApplyKLV.Text = "Apply";
            this.btnApplyKLV.UseVisualStyleBackColor = true;
            this.btnApplyKLV.Click += new System.EventHandler(this.btnApplyKLV_Click);
            // 
            // adamLight0
            // 
            this.adamLight0.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLight0.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight0.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight0.Location = new System.Drawing.Point(104, 12);
            this.adamLight0.Name = "adamLight0";
            this.adamLight0.Registration = "";
            this.adamLight0.Size = new System.Drawing.Size(24, 24);
            this.adamLight0.Style = Advantech.Graph.LightStyle.CIRCLE;
            this.adamLight0.TabIndex = 0;
            this.adamLight0.Value = false;
            // 
            // btnDo
            // 
            this.btnDo.BackColor = System.Drawing.SystemColors.Control;
            this.btnDo.Location = new System.Drawing.Point(144, 8);
            this.btnDo.Name = "btnDo";
            this.btnDo.Size = new System.Drawing.Size(56, 32);
            this.btnDo.TabIndex = 11;
            this.btnDo.Text = "DO";
            this.btnDo.UseVisualStyleBackColor = false;
            this.btnDo.Click += new System.EventHandler(this.btnDo_Click);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(16, 16);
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
            this.panelDelaySetting.Location = new System.Drawing.Point(88, 8);
            this.panelDelaySetting.Name = "panelDelaySetting";
            this.panelDelaySetting.Size = new System.Drawing.Size(304, 40);
            this.panelDelaySetting.TabIndex = 0;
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
            this.panelPulseSetting.Location = new System.Drawing.Point(88, 48);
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
            this.txtPulseDuty.Text = "50.00 %";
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
            this.txtPulseFreq.Text = "5000.00 Hz";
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
            this.buttonApplyToAllSetting.Click += new System.EventHandler(this.buttonApplyToAllSetting_Click);
            // 
            // buttonApplyChange
            // 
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
            this.btnApplyMode.Location = new System.Drawing.Point(417, 8);
            this.btnApplyMode.Name = "btnApplyMode";
            this.btnApplyMode.Size = new System.Drawing.Size(103, 32);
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
            this.buttonApplyToAll.Location = new System.Drawing.Point(289, 9);
            this.buttonApplyToAll.Name = "buttonApplyToAll";
            this.buttonApplyToAll.Size = new System.Drawing.Size(103, 32);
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
            this.lblTitle.Text = "ADAM-62XX DO-X setting";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form62XXDOSetting
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(799, 461);
            this.Controls.Add(this.panelPulseVal);
            this.Controls.Add(this.panelDoVal);
            this.Controls.Add(this.panelSetting);
            this.Controls.Add(this.panelDoMode);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form62XXDOSetting";
            this.Text = "Form62XXDOSetting";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form62XXDOSetting_Closing);
            this.Load += new System.EventHandler(this.Form62XXDOSetting_Load);
            this.panelPulseVal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numPulseValue)).EndInit();
            this.panelDoVal.ResumeLayout(false);
            this.panelDoVal.PerformLayout();
            this.gbxDoKLV.ResumeLayout(false);
            this.gbxDoKLV.PerformLayout();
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

        private void Form62XXDOSetting_Load(object sender, System.EventArgs e)
        {
            // The mode must be read first, because the panel, combo and setting refreshes that
            // follow all branch on m_byMode.
            RefreshConfiguration();

            // The pulse panel is moved onto the DO panel's place. RefreshPanel shows only one of
            // them for a given mode, so they never overlap on screen.
            this.panelPulseVal.Location = this.panelDoVal.Location;
            RefreshPanel();
            RefreshMode();
            RefreshSetting();

            // Both counters restart each time the form loads, so the status bar counts only this
            // form's polls.
            m_iFailCount = 0;
            m_iScanCount = 0;
            // The first poll runs synchronously before the timer starts, so the display is filled
            // without waiting one full interval.
            timer1.Interval = m_iScanInterval;
            RefreshChannelValue();

            // Restores the cursor set in the constructor once the first device reads are done.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            timer1.Enabled = true;
        }

        /// <summary>
        /// Stops the timer when the form closes, so no further ticks are handled for this form.
        /// </summary>
        private void Form62XXDOSetting_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            timer1.Enabled = false;
        }

        private void txtInt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Only digits and backspace (8) are accepted. Pasted text can still bypass this
            // filter, which is why the apply handlers catch conversion errors.
            if (e.KeyChar >= '0' && e.KeyChar <= '9')
                e.Handled = false;
            else if (e.KeyChar == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Reads the config for all channels over UDP into m_byConfig, then extracts this channel's
        /// mode into m_byMode. Load and both mode handlers call it before the panel refreshes.
        /// </summary>
        private void RefreshConfiguration()
        {
            // Refresh configurations
            Boolean bRet;
            int iConfigStart;

            bRet = adamUDP.DigitalOutput().GetIOConfig(out m_byConfig);
            if(bRet == true)
            {
                // The offset of the model's first output channel inside the config buffer. For
                // example, an offset of 2 with channel 3 reads index 5.
                iConfigStart = DigitalOutput.GetChannelStart(m_Adam6000Type);
                // The per-channel mode byte lives at the model's channel start offset plus the
                // channel number within the full config array.
                DigitalOutput.ParseIOConfig(m_byConfig[iConfigStart+m_iCh], out m_byMode);
            }
            else
            {
                // On failure m_byMode keeps its previous value (zero on first load), and the
                // refreshes that follow use that value.
                m_statusBarMain.Items[(int)StatusItemIndex.ItemStatus].Text += "GetIOConfig() failed;";
            }
        }

        /// <summary>
        /// Selects the combo entry for the current mode. A mode value outside the four leaves the
        /// previous selection in place.
        /// </summary>
        private void RefreshMode()
        {
            // These branches assume the mode enum values equal the combo indices that SetModeItem
            // adds in order: DO, pulse, low-to-high, high-to-low.
            if(m_byMode == (Byte)DigitalOutput.DigitalOutputMode.DO)
            {
                cbxDoMode.SelectedIndex = (int)DigitalOutput.DigitalOutputMode.DO;
            }
            else if (m_byMode == (Byte)DigitalOutput.DigitalOutputMode.PULSE_OUT)
            {
                cbxDoMode.SelectedIndex = (int)DigitalOutput.DigitalOutputMode.PULSE_OUT;
            }
            else if (m_byMode == (Byte)DigitalOutput.DigitalOutputMode.LTH_DELAY)
            {
                cbxDoMode.SelectedIndex = (int)DigitalOutput.DigitalOutputMode.LTH_DELAY;
            }
            else if (m_byMode == (Byte)DigitalOutput.DigitalOutputMode.HTL_DELAY)
            {
                cbxDoMode.SelectedIndex = (int)DigitalOutput.DigitalOutputMode.HTL_DELAY;
            }
        }

        /// <summary>
        /// Hides both value panels and the keep-last-value group, then shows only what the current
        /// mode needs. A mode outside the four leaves every value panel hidden, and panelSetting
        /// keeps its previous visibility.
        /// </summary>
        private void RefreshPanel()
        {
            this.panelDoVal.Visible = false;
            this.panelPulseVal.Visible = false;
            gbxDoKLV.Visible = false;

            Boolean bIsRelay6268;
            // The relay check relies on the constructor having put "Relay" into the title, which
            // it does for one model only.
            bIsRelay6268 = lblTitle.Text.Contains("Relay");
            if(m_byMode == (Byte)DigitalOutput.DigitalOutputMode.DO)
            {
                this.panelSetting.Visible = false;
                this.panelDoVal.Visible = true;
                if ( bIsRelay6268 == true )
                {
                    labelRelayStatus.Visible = true;
                }
                Boolean bChkVersion = false;
                // Keep-last-value controls appear on this series type, or when the firmware
                // reports detail version support; on any other device the group stays hidden.
                if ( adamUDP.AdamSeriesType == AdamType.Adam62AM )
                    bChkVersion = true;
                else
                    bChkVersion = UtClass.ChkFwDetailVersionSupport(ref adamUDP, "6.11 B09") == 1;

                if (bChkVersion == true)
                {
                    gbxDoKLV.Visible = true;
                    Boolean bRet;
                    // The mask covers every channel. Only this channel's entry is shown in the
                    // checkbox, but the whole array is kept for the apply handlers.
                    bRet = adamUDP.DigitalOutput().GetKLVMask(out m_bKlvEnabled);
                    if (bRet == true)
                        chbxDoKlv.Checked = m_bKlvEnabled[m_iCh];
                    else
                        m_statusBarMain.Items[(int)StatusItemIndex.ItemStatus].Text += "GetKLVMask() failed;";
                }
            }
            else if(m_byMode == (Byte)DigitalOutput.DigitalOutputMode.PULSE_OUT)
            {
                this.panelSetting.Visible = true;
                this.panelDelaySetting.Visible = false;
                this.panelPulseSetting.Visible = true;
                this.panelPulseVal.Visible = true;
                // In pulse mode the coil is not polled, so the NO-contact label is hidden.
                labelRelayStatus.Visible = false;
            }
            else if(m_byMode == (Byte)DigitalOutput.DigitalOutputMode.LTH_DELAY ||
                    m_byMode == (Byte)DigitalOutput.DigitalOutputMode.HTL_DELAY)
            {
                this.panelSetting.Visible = true;
                this.panelDelaySetting.Visible = true;
                this.panelPulseSetting.Visible = false;
                this.panelDoVal.Visible = true;
                if ( bIsRelay6268 == true )
                {
                    labelRelayStatus.Visible = true;
                }
            }
        }

        /// <summary>
        /// Reads the high and low widths and the two delay times for every channel, one device call
        /// per channel. It then puts this channel's values into the fields used by the current
        /// mode.
        /// </summary>
        private void RefreshSetting()
        {
            Int32 iDoiCnt;
            Boolean bRet;
            long lTemplPulseHigh;
            long lTemplPulseLow;
            long luTemplDelayHigh;
            long luTemplDelayLow;

            iDoiCnt = DigitalOutput.GetChannelTotal(m_Adam6000Type);
            // The arrays are rebuilt for every channel on each refresh because the apply-to-all
            // handlers resend the current channel's values to all channels.
            m_lPulseHigh = new long[iDoiCnt];
            m_lPulseLow = new long[iDoiCnt];
            m_lDelayHigh = new long[iDoiCnt];
            m_lDelayLow = new long[iDoiCnt];
            // Each channel's result overwrites bRet, so after the loop it reflects only the last
            // channel. Failures are reported only through the status bar.
            bRet = false;

            for (int i = 0; i < iDoiCnt; i++)
            {
                // Devices with more than 16 channels use the Ex call. The same split is used by
                // every setter below.
                if (iDoiCnt > 16)
                    bRet = adamUDP.DigitalOutput().GetPulseOutputWidthAndDelayTimeEx(i, out lTemplPulseHigh, out lTemplPulseLow, out luTemplDelayHigh, out luTemplDelayLow);
                else
                    bRet = adamUDP.DigitalOutput().GetPulseOutputWidthAndDelayTime(i, out lTemplPulseHigh, out lTemplPulseLow, out luTemplDelayHigh, out luTemplDelayLow);
                if (bRet == true)
                {
                    m_lPulseHigh[i] = lTemplPulseHigh;
                    m_lPulseLow[i] = lTemplPulseLow;
                    m_lDelayHigh[i] = luTemplDelayHigh;
                    m_lDelayLow[i] = luTemplDelayLow;
                }
                else
                {
                    // When a read fails, that channel's entries keep the zero they got when the
                    // arrays were created above.
                    m_statusBarMain.Items[(int)StatusItemIndex.ItemStatus].Text += "GetPulseOutputWidthAndDelayTime(" + i.ToString() + ") failed;";
                }
            }

            if (m_byMode == (Byte)DigitalOutput.DigitalOutputMode.PULSE_OUT)
            {
                // DO mode fills no setting field, because panelSetting is hidden in that mode.
                numPulseLow.Text = m_lPulseLow[m_iCh].ToString();
                numPulseHigh.Text = m_lPulseHigh[m_iCh].ToString();

            }
            else if (m_byMode == (Byte)DigitalOutput.DigitalOutputMode.LTH_DELAY)
            {
                // Low-to-high mode shows and edits the low delay slot, and high-to-low mode edits
                // the high slot.
                txtDelayTime.Text = m_lDelayLow[m_iCh].ToString();
            }
            else if (m_byMode == (Byte)DigitalOutput.DigitalOutputMode.HTL_DELAY)
            {
                txtDelayTime.Text = m_lDelayHigh[m_iCh].ToString();
            }
        }

        /// <summary>
        /// Reads the single coil at m_iDoStart plus the channel through Modbus. It returns false on
        /// a failed read and leaves the light and the label as they were.
        /// </summary>
        private Boolean RefreshDOValue()
        {
            Boolean[] rcB;
            Boolean bRet;

            Int32 iStartAddress;
            iStartAddress = m_iDoStart + m_iCh;

            bRet = adamModbus.Modbus().ReadCoilStatus(iStartAddress, 1, out rcB);
            if (bRet == true)
            {
                adamLight0.Value = rcB[0];
                // The label text follows the coil only while the label is visible, which
                // RefreshPanel allows for the relay model in DO and delay modes.
                if (this.labelRelayStatus.Visible == true)
                {
                    if (rcB[0] == true)
                        this.labelRelayStatus.Text = "NO contact closed";
                    else
                        this.labelRelayStatus.Text = "NO contact open";
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns whether the poll for the current mode succeeded. Pulse mode with no Modbus
        /// socket, and any mode outside the four, return true without reading, so the timer counts
        /// them as successful polls.
        /// </summary>
        private Boolean RefreshChannelValue()
        {
            Boolean bRet;
            bRet = false;

            if (m_byMode == (Byte)DigitalOutput.DigitalOutputMode.DO ||
                m_byMode == (Byte)DigitalOutput.DigitalOutputMode.LTH_DELAY ||
                m_byMode == (Byte)DigitalOutput.DigitalOutputMode.HTL_DELAY)
            {
                bRet = RefreshDOValue();
            }
            else if (m_byMode == (Byte)DigitalOutput.DigitalOutputMode.PULSE_OUT)
            {
                if(adamModbus != null)
                {
                    Boolean bPulseContin;
                    Int32 iAddressPos;
                    Int32[] rcI4x;
                    UInt32 uiPulseValue;
                    bPulseContin = false;
                    iAddressPos = 1;

                    // Two registers per channel. For example, channel 3 reads m_iPulseOutputStart
                    // + 6 and + 7.
                    iAddressPos = m_iPulseOutputStart + m_iCh * 2;
                    bRet = adamModbus.Modbus().ReadHoldingRegs(iAddressPos, 2, out rcI4x);
                    if (bRet == true)
                    {
                        // Joins the two 16-bit registers with the low word first, matching the
                        // byte order that btnPulseStart_Click writes. Example: rcI4x = {0x86A0,
                        // 0x0001} gives 100000.
                        uiPulseValue = (uint)(rcI4x[0] | (rcI4x[1]) << 16);
                        if ( uiPulseValue == 0 )
                        {
                            // bPulseContin is set to false above and never changes, so only the
                            // else branch runs.
                            if ( bPulseContin == true )
                            {
                                numPulseValue.Text = "0";
                                btnPulseStart.Enabled = false;
                                btnPulseStop.Enabled = true;
                            }
                            else
                            {
                                btnPulseStart.Enabled = true;
                                // m_bStop is false only after a start; the first zero read after a
                                // start shows the finished count once and sets the flag again, so
                                // later polls leave the user's entry alone.
                                if(m_bStop == false)
                                {
                                    numPulseValue.Text = uiPulseValue.ToString();
                                    m_bStop = true;
                                }
                                btnPulseStop.Enabled = true;
                            }
                        }
                        // A count above zero means a train is running, so Start stays disabled
                        // until the register drops back to zero.
                        if (uiPulseValue > 0)
                        {
                            numPulseValue.Text = uiPulseValue.ToString();
                            btnPulseStop.Enabled = true;
                            btnPulseStart.Enabled = false;
                        }
                    }
                    else
                    {
                        m_statusBarMain.Items[(int)StatusItemIndex.ItemStatus].Text += "ReadHoldingRegs(Continue) failed;";
                    }
                }
                else
                {
                    bRet = true;
                }
            }
            else
            {
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// Rewrites the ItemResult text each tick, then runs one poll. Success increments the scan
        /// count and clears the failure count.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            m_statusBarMain.Items[(int)StatusItemIndex.ItemResult].ForeColor = Color.Black;

            m_statusBarMain.Items[(int)StatusItemIndex.ItemResult].Text = "Polling (Interval=" + timer1.Interval.ToString() + "ms): ";

            if (RefreshChannelValue() == true)
            {
                m_iScanCount++;
                m_iFailCount = 0;
                this.m_statusBarMain.Items[(int)StatusItemIndex.ItemResult].BackColor = System.Drawing.Color.Lime;
                m_statusBarMain.Items[(int)StatusItemIndex.ItemResult].Text += m_iScanCount.ToString() + " times...";
            }
            else
            {
                // A reconnect is tried only when the socket reports it is disconnected. A
                // successful reconnect returns early, without counting a failure and without
                // resetting the count.
                if (adamModbus != null && adamModbus.Connected == false)
                {
                    adamModbus.Disconnect();
                    if (adamModbus.Connect(adamModbus.GetIP(), ProtocolType.Tcp, adamModbus.GetPort()) == true)
                    {
                        this.m_statusBarMain.Items[(int)StatusItemIndex.ItemResult].BackColor = System.Drawing.Color.Lime;
                        m_statusBarMain.Items[(int)StatusItemIndex.ItemResult].Text += "Reconnect() done.";
                        return;
                    }
                    else
                    {
                        this.m_statusBarMain.Items[(int)StatusItemIndex.ItemResult].BackColor = System.Drawing.Color.Yellow;
                        m_statusBarMain.Items[(int)StatusItemIndex.ItemResult].Text += "Reconnect() failed!";
                    }
                }

                // Failures count up only through this path. A reconnect that succeeds returns
                // before reaching it.
                m_iFailCount++;
                this.m_statusBarMain.Items[(int)StatusItemIndex.ItemResult].BackColor = System.Drawing.Color.Yellow;
                m_statusBarMain.Items[(int)StatusItemIndex.ItemResult].Text += m_iFailCount.ToString() + " failures...";
            }

            // After more than 5 consecutive failed polls (6 or more), polling stops until the form
            // is reopened or a button handler enables the timer again.
            if (m_iFailCount > 5)
            {
                timer1.Enabled = false;
                this.m_statusBarMain.Items[(int)StatusItemIndex.ItemResult].BackColor = System.Drawing.Color.Red;
                this.m_statusBarMain.Items[(int)StatusItemIndex.ItemResult].ForeColor = System.Drawing.Color.White;
                m_statusBarMain.Items[(int)StatusItemIndex.ItemResult].Text += " polling suspended!!";
                System.Windows.Forms.MessageBox.Show("Failed more than 5 times! Please check the physical connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Handles ValueChanged for both width fields, so the frequency and duty readouts follow
        /// every change, including the values set by RefreshSetting.
        /// </summary>
        private void txtPulse_TextChanged(object sender, System.EventArgs e)
        {
            Double dHigh, dLow, dFreq, dDuty;
            // Verify whether the textfield is empty or not
            if (numPulseLow.Value.ToString().Length > 0 &&
                numPulseHigh.Value.ToString().Length > 0)
            {
                // Calculate the pulse output frequency
                dHigh = Convert.ToDouble(numPulseHigh.Value.ToString());
                // A second example: high 3 and low 7 give 10000 / 10 = 1000.00 Hz and 100 * 3 / 10
                // = 30.00 %.
                dLow = Convert.ToDouble(numPulseLow.Value.ToString());
                // numPulseHigh and numPulseLow have a minimum of 1, so the sum is at least 2 and
                // the else branch only guards against a zero divisor.
                if (dHigh + dLow > 0)
                {
                    // Widths are in 0.1 ms units, so the period in seconds is (high+low)/10000.
                    // Example: high 1, low 1 gives 5000.00 Hz and 50.00 %, the defaults shown in
                    // the text boxes.
                    dFreq = 10000 / (dHigh + dLow);
                    dDuty = 100 * dHigh / (dHigh + dLow);
                    txtPulseFreq.Text = (dFreq).ToString("#0.00") + " Hz";
                    txtPulseDuty.Text = (dDuty).ToString("#0.00") + " %";
                }
                else
                {
                    txtPulseFreq.Text = "";
                    txtPulseDuty.Text = "";
                }
            }
            else
            {
                txtPulseFreq.Text = "";
                txtPulseDuty.Text = "";
            }
        }

        private void radbtnContinue_CheckedChanged(object sender, System.EventArgs e)
        {
            // While Continue is checked the count box is read-only. Unchecking Continue makes it
            // editable again.
            numPulseValue.ReadOnly = radbtnContinue.Checked;
        }

        /// <summary>
        /// Builds a config byte from the combo index through FormIOConfig and writes it into this
        /// channel's slot. The whole config buffer is then sent over UDP.
        /// </summary>
        private void btnApplyMode_Click(object sender, System.EventArgs e)
        {
            // Polling is stopped around every device write so the tick handler cannot interleave
            // its own requests. Every exit path must turn the timer back on.
            timer1.Enabled = false;
            Int32 iConfigStart;
            Byte byMode;
            Byte bOldMode;
            // The selected index is converted to a byte, so the combo order from SetModeItem
            // decides which mode is written.
            DigitalOutput.FormIOConfig(Convert.ToByte(cbxDoMode.SelectedIndex), out byMode);
            iConfigStart = DigitalOutput.GetChannelStart(m_Adam6000Type);
            bOldMode = m_byConfig[iConfigStart + m_iCh];
            // The shared config buffer is changed in place and rolled back if the write fails, so
            // it keeps matching the device.
            m_byConfig[iConfigStart + m_iCh] = byMode;
            if (adamUDP.DigitalOutput().SetIOConfig(m_byConfig) == true)
            {
                // The device is re-read so m_byMode and the buffer match what the device accepted
                // before the panels and fields are rebuilt.
                RefreshConfiguration();
                RefreshPanel();
                RefreshMode();
                RefreshSetting();
            }
            else
            {
                m_byConfig[iConfigStart + m_iCh] = bOldMode;
                System.Windows.Forms.MessageBox.Show("Change DO mode failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            // This runs after the failure box as well, so a failed change also reports done.
            MessageBox.Show("Change setting time done!", "Information");
            timer1.Enabled = true;
        }

        /// <summary>
        /// Writes this channel's widths and delays in one call. Only the value for the current mode
        /// comes from the form, and the other three are the cached values. On failure the edited
        /// cache entries are restored, an error is shown and the handler returns early.
        /// </summary>
        private void buttonApplyChange_Click(object sender, System.EventArgs e)
        {
            long lOldPulseHighTime, lOldPulseLowTime, lOldDelayTime;
            Boolean bRet = false;
            // The channel total picks between the Ex and the plain set call, the same way
            // RefreshSetting does when reading.
            Int32 iDoCnt = DigitalOutput.GetChannelTotal(m_Adam6000Type);
            timer1.Enabled = false;

            if (m_byMode == (Byte)DigitalOutput.DigitalOutputMode.PULSE_OUT)
            {
                lOldPulseHighTime = m_lPulseHigh[m_iCh];
                lOldPulseLowTime = m_lPulseLow[m_iCh];
                // The NumericUpDown range 1 to 65535 keeps this conversion inside the widths the
                // device accepts.
                m_lPulseHigh[m_iCh] = Convert.ToInt32(numPulseHigh.Text);
                m_lPulseLow[m_iCh] = Convert.ToInt32(numPulseLow.Text);

                if (iDoCnt > 16)
                    bRet = adamUDP.DigitalOutput().SetPulseOutputWidthAndDelayTimeEx(m_iCh, m_lPulseHigh[m_iCh], m_lPulseLow[m_iCh], m_lDelayHigh[m_iCh], m_lDelayLow[m_iCh]);
                else
                    bRet = adamUDP.DigitalOutput().SetPulseOutputWidthAndDelayTime(m_iCh, m_lPulseHigh[m_iCh], m_lPulseLow[m_iCh], m_lDelayHigh[m_iCh], m_lDelayLow[m_iCh]);

                if (bRet == false)
                {
                    System.Windows.Forms.MessageBox.Show("Change pulse signal width failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    m_lPulseHigh[m_iCh] = lOldPulseHighTime;
                    m_lPulseLow[m_iCh] = lOldPulseLowTime;
                    timer1.Enabled = true;
                    return;
                }
            }
            else if (m_byMode == (Byte)DigitalOutput.DigitalOutputMode.LTH_DELAY)
            {
                // An empty delay is rejected before any conversion or device write.
                if (txtDelayTime.Text.Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show("The delay time is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    timer1.Enabled = true;
                    return;
                }
                lOldDelayTime = m_lDelayLow[m_iCh];
                try
                {
                    m_lDelayLow[m_iCh] = Convert.ToUInt32(txtDelayTime.Text);
                }
                catch
                {
                    // Text that does not convert to UInt32 (for example, above 4294967295) is
                    // clamped to the maximum, and the clamped value is shown back to the user.
                    m_lDelayLow[m_iCh] = 0xFFFFFFFF;
                    txtDelayTime.Text = m_lDelayLow[m_iCh].ToString();
                }

                if (iDoCnt > 16)
                    bRet = adamUDP.DigitalOutput().SetPulseOutputWidthAndDelayTimeEx(m_iCh, m_lPulseHigh[m_iCh], m_lPulseLow[m_iCh], m_lDelayHigh[m_iCh], m_lDelayLow[m_iCh]);
                else
                    bRet = adamUDP.DigitalOutput().SetPulseOutputWidthAndDelayTime(m_iCh, m_lPulseHigh[m_iCh], m_lPulseLow[m_iCh], m_lDelayHigh[m_iCh], m_lDelayLow[m_iCh]);

                if (bRet == false)
                {
                    System.Windows.Forms.MessageBox.Show("Change low to high delay time failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    m_lDelayLow[m_iCh] = lOldDelayTime;
                    timer1.Enabled = true;
                    return;
                }
            }
            else if (m_byMode == (Byte)DigitalOutput.DigitalOutputMode.HTL_DELAY)
            {
                if (txtDelayTime.Text.Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show("The delay time is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    timer1.Enabled = true;
                    return;
                }
                lOldDelayTime = m_lDelayHigh[m_iCh];
                try
                {
                    m_lDelayHigh[m_iCh] = Convert.ToUInt32(txtDelayTime.Text);
                }
                catch
                {
                    m_lDelayHigh[m_iCh] = 0xFFFFFFFF;
                    txtDelayTime.Text = m_lDelayHigh[m_iCh].ToString();
                }

                if (iDoCnt > 16)
                    bRet = adamUDP.DigitalOutput().SetPulseOutputWidthAndDelayTimeEx(m_iCh, m_lPulseHigh[m_iCh], m_lPulseLow[m_iCh], m_lDelayHigh[m_iCh], m_lDelayLow[m_iCh]);
                else
                    bRet = adamUDP.DigitalOutput().SetPulseOutputWidthAndDelayTime(m_iCh, m_lPulseHigh[m_iCh], m_lPulseLow[m_iCh], m_lDelayHigh[m_iCh], m_lDelayLow[m_iCh]);

                if (bRet == false)
                {
                    System.Windows.Forms.MessageBox.Show("Change high to low delay time failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    m_lDelayHigh[m_iCh] = lOldDelayTime;
                    timer1.Enabled = true;
                    return;
                }
            }
            // DO mode has no setting to write, so in that mode this handler only shows the message
            // and re-enables the timer.
            MessageBox.Show("Change setting time done!", "Information");
            timer1.Enabled = true;
        }

        /// <summary>
        /// Sends the cached mask with only this channel's entry set to the checkbox state.
        /// </summary>
        private void btnApplyKLV_Click(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            if (m_bKlvEnabled != null)
            {
                Boolean[] bTemplMask;
                // The write sends a copy of the mask, so the cached mask changes only after the
                // device accepts it.
                bTemplMask = new bool[m_bKlvEnabled.Length];
                // Backup origin value
                Array.Copy(m_bKlvEnabled, bTemplMask, m_bKlvEnabled.Length);

                bTemplMask[m_iCh] = chbxDoKlv.Checked;
                if (adamUDP.DigitalOutput().SetKLVMask(bTemplMask) == true)
                {
                    m_bKlvEnabled[m_iCh] = bTemplMask[m_iCh];
                    MessageBox.Show("Set Keep Last Value done!", "Information");
                }
                else
                    System.Windows.Forms.MessageBox.Show("Set Keep Last Value failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            timer1.Enabled = true;
        }

        /// <summary>
        /// Sends a mask with every entry set to the checkbox state. Its length follows the cached
        /// mask read from the device.
        /// </summary>
        private void btnApplyKLVAll_Click(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            if (m_bKlvEnabled != null)
            {
                Boolean[] bTemplMask;
                bTemplMask = new bool[m_bKlvEnabled.Length];

                for(int i = 0; i < m_bKlvEnabled.Length; i++)
                {
                    bTemplMask[i] = chbxDoKlv.Checked;
                }
                if (adamUDP.DigitalOutput().SetKLVMask(bTemplMask) == true)
                {
                    Array.Copy(bTemplMask, m_bKlvEnabled, m_bKlvEnabled.Length);
                    MessageBox.Show("Set All Keep Last Value done!", "Information");
                }
                else
                    System.Windows.Forms.MessageBox.Show("Set All Keep Last Value failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            timer1.Enabled = true;
        }

        /// <summary>
        /// Forces this channel's coil to the opposite of the light's state. It uses the same
        /// address that RefreshDOValue reads.
        /// </summary>
        private void btnDo_Click(object sender, System.EventArgs e)
        {
            Boolean bRet;
            Int32 iState;
            Int32 iStartAddress;
            iStartAddress = m_iDoStart + m_iCh;

            // Set the channel value
            timer1.Enabled = false;
            // The coil is toggled based on the last polled value, so a stale light sends the
            // opposite of what the user expects.
            if (adamLight0.Value == true)
                iState = 0;
            else
                iState = 1;

            // After a successful write the channel is re-read at once, so the light updates
            // without waiting for the next tick.
            bRet = adamModbus.Modbus().ForceSingleCoil(iStartAddress, iState);
            if (bRet == true)
                RefreshChannelValue();
            else
                System.Windows.Forms.MessageBox.Show("Set digital output failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            timer1.Enabled = true;
        }

        /// <summary>
        /// Writes the pulse count pair for this channel: zero for continuous output, or the fixed
        /// total from numPulseValue. It then clears m_bStop so the poll can report when the count
        /// reaches zero.
        /// </summary>
        private void btnPulseStart_Click(object sender, System.EventArgs e)
        {
            Int32 iAddressPos;
            Int32[] rcI4x = new Int32[2];
            Byte[] byValue = new byte[4];
            Boolean bReturn;

            iAddressPos = 1;

            timer1.Enabled = false;

            // Same register pair that RefreshChannelValue reads for this channel.
            iAddressPos = m_iPulseOutputStart + m_iCh * 2;
            if (radbtnContinue.Checked == true)
            {
                // In continuous mode a zero pair is written to the pulse register, and the
                // fixed-total count in numPulseValue is ignored.
                rcI4x[0] = 0;
                rcI4x[1] = 0;
                bReturn = adamModbus.Modbus().PresetMultiRegs(iAddressPos, rcI4x);
                if (bReturn == false)
                {
                    System.Windows.Forms.MessageBox.Show("Set pulse output failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            else
            {
                // An empty count shows an error instead of writing. A non-numeric count is not
                // caught by this handler.
                if (numPulseValue.Text.Length > 0)
                {
                    // The count is split into four bytes and sent with each 16-bit half
                    // byte-swapped and the low word first, so the register pair reads back as
                    // rcI4x[0] = low word, rcI4x[1] = high word. Example: 100000 (0x000186A0) is
                    // sent as 86 A0 00 01.
                    byValue = BitConverter.GetBytes(Convert.ToUInt32(numPulseValue.Text));
                    bReturn = adamModbus.Modbus().PresetMultiRegs(iAddressPos, 2, 4,
                        new Byte[]{byValue[1],byValue[0],byValue[3],byValue[2]});
                    if (bReturn == false)
                    {
                        System.Windows.Forms.MessageBox.Show("Set pulse output failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("The fixed total is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            // The flag is cleared even when the write failed or the count was empty, so the next
            // zero read in the poll overwrites numPulseValue.
            m_bStop = false;
            timer1.Enabled = true;
        }

        /// <summary>
        /// Writes the pair low word 1 and high word 0 to this channel's pulse registers.
        /// </summary>
        private void btnPulseStop_Click(object sender, System.EventArgs e)
        {
            Boolean bRet;
            Int32 iAddressPos;
            Int32[] rcI4x = new Int32[2];

            iAddressPos = 1;

            timer1.Enabled = false;

            iAddressPos = m_iPulseOutputStart + m_iCh * 2;
            // Stop writes a count of 1 (low word 1, high word 0) instead of zero, because zero is
            // what the continuous start writes.
            rcI4x[0] = 1;
            rcI4x[1] = 0;
            bRet = adamModbus.Modbus().PresetMultiRegs(iAddressPos, rcI4x );
            if (bRet == false)
            {
                System.Windows.Forms.MessageBox.Show("Set pulse output failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            // Setting the flag keeps the next zero read from overwriting whatever the user has
            // typed in the count box.
            m_bStop = true;
            timer1.Enabled = true;
        }

        /// <summary>
        /// Writes the mode selected in the combo to every output channel in the config buffer, then
        /// sends the buffer and re-reads the config. Panels, combo and fields are then refreshed
        /// from what the device reports.
        /// </summary>
        private void buttonApplyToAll_Click(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            Byte byModeSelect = Convert.ToByte(cbxDoMode.SelectedIndex);
            Int32 iConfigStart;
            Byte byMode;
            Byte bOldMode;
            // The channel total bounds the loop, so only this model's output slots after the
            // channel start offset are changed.
            Int32 iDoCnt = DigitalOutput.GetChannelTotal(m_Adam6000Type);
            DigitalOutput.FormIOConfig(byModeSelect, out byMode);
            iConfigStart = DigitalOutput.GetChannelStart(m_Adam6000Type);
            bOldMode = m_byConfig[iConfigStart + m_iCh];

            // Every channel's mode is overwritten with no rollback. The device is re-read
            // afterwards, so the buffer matches the device whether or not the write failed.
            for(int i=0;i<iDoCnt;i++)
                m_byConfig[iConfigStart + i] = byMode;
            
            if (adamUDP.DigitalOutput().SetIOConfig(m_byConfig) == false)
            {
                System.Windows.Forms.MessageBox.Show("Change DO mode failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            RefreshConfiguration();
            RefreshPanel();
            RefreshMode();
            RefreshSetting();
            MessageBox.Show("Change setting time done!", "Information");
            timer1.Enabled = true;
        }

        /// <summary>
        /// Sends this channel's widths and delays, with the current mode's value taken from the
        /// form, to every channel in order. The loop stops at the first channel whose write fails.
        /// </summary>
        private void buttonApplyToAllSetting_Click(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            long lOldPulseHighTime, lOldPulseLowTime, lOldDelayTime;
            int iDoCnt = DigitalOutput.GetChannelTotal(m_Adam6000Type);
            bool bRet;

            if (m_byMode == (Byte)DigitalOutput.DigitalOutputMode.PULSE_OUT)
            {
                lOldPulseHighTime = m_lPulseHigh[m_iCh];
                lOldPulseLowTime = m_lPulseLow[m_iCh];
                m_lPulseHigh[m_iCh] = Convert.ToInt32(numPulseHigh.Text);
                m_lPulseLow[m_iCh] = Convert.ToInt32(numPulseLow.Text);

                // The cached entries of other channels are not updated here. They keep their
                // earlier values until RefreshSetting reads the device again.
                for (int i = 0; i < iDoCnt; i++)
                {
                    if (iDoCnt > 16)
                        bRet = adamUDP.DigitalOutput().SetPulseOutputWidthAndDelayTimeEx(i, m_lPulseHigh[m_iCh], m_lPulseLow[m_iCh], m_lDelayHigh[m_iCh], m_lDelayLow[m_iCh]);
                    else
                        bRet = adamUDP.DigitalOutput().SetPulseOutputWidthAndDelayTime(i, m_lPulseHigh[m_iCh], m_lPulseLow[m_iCh], m_lDelayHigh[m_iCh], m_lDelayLow[m_iCh]);

                    if (bRet == false)
                    {
                        System.Windows.Forms.MessageBox.Show("Change pulse signal width failed! (Ch" + i.ToString() + ")", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        // Only the current channel's cached values were changed before the loop,
                        // so a restore is needed only when the failure happens at or before that
                        // channel. Channels already written keep the new value on the device.
                        if (i <= m_iCh)
                        {
                            m_lPulseHigh[i] = lOldPulseHighTime;
                            m_lPulseLow[i] = lOldPulseLowTime;
                            m_lPulseHigh[m_iCh] = lOldPulseHighTime;
                            m_lPulseLow[m_iCh] = lOldPulseLowTime;
                        }
                        timer1.Enabled = true;
                        return;
                    }
                }
            }
            else if (m_byMode == (Byte)DigitalOutput.DigitalOutputMode.LTH_DELAY)
            {
                if (txtDelayTime.Text.Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show("The delay time is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    timer1.Enabled = true;
                    return;
                }
                lOldDelayTime = m_lDelayLow[m_iCh];
                try
                {
                    m_lDelayLow[m_iCh] = Convert.ToUInt32(txtDelayTime.Text);
                }
                catch
                {
                    m_lDelayLow[m_iCh] = 0xFFFFFFFF;
                    txtDelayTime.Text = m_lDelayLow[m_iCh].ToString();
                }

                for (int i = 0; i < iDoCnt; i++)
                {
                    if (iDoCnt > 16)
                        bRet = adamUDP.DigitalOutput().SetPulseOutputWidthAndDelayTimeEx(i, m_lPulseHigh[m_iCh], m_lPulseLow[m_iCh], m_lDelayHigh[m_iCh], m_lDelayLow[m_iCh]);
                    else
                        bRet = adamUDP.DigitalOutput().SetPulseOutputWidthAndDelayTime(i, m_lPulseHigh[m_iCh], m_lPulseLow[m_iCh], m_lDelayHigh[m_iCh], m_lDelayLow[m_iCh]);

                    if (bRet == false)
                    {
                        System.Windows.Forms.MessageBox.Show("Change low to high delay time failed! (Ch" + i.ToString() + ")", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        if (i <= m_iCh)
                        {
                            m_lDelayLow[i] = lOldDelayTime;
                            m_lDelayLow[m_iCh] = lOldDelayTime;
                        }
                        timer1.Enabled = true;
                        return;
                    }
                }
            }
            else if (m_byMode == (Byte)DigitalOutput.DigitalOutputMode.HTL_DELAY)
            {
                if (txtDelayTime.Text.Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show("The delay time is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    timer1.Enabled = true;
                    return;
                }
                lOldDelayTime = m_lDelayHigh[m_iCh];
                try
                {
                    m_lDelayHigh[m_iCh] = Convert.ToUInt32(txtDelayTime.Text);
                }
                catch
                {
                    m_lDelayHigh[m_iCh] = 0xFFFFFFFF;
                    txtDelayTime.Text = m_lDelayHigh[m_iCh].ToString();
                }

                for (int i = 0; i < iDoCnt; i++)
                {
                    // Like the other branches, this path uses the Ex call when there are more
                    // than 16 channels.
                    if (iDoCnt > 16)
                        bRet = adamUDP.DigitalOutput().SetPulseOutputWidthAndDelayTimeEx(i, m_lPulseHigh[m_iCh], m_lPulseLow[m_iCh], m_lDelayHigh[m_iCh], m_lDelayLow[m_iCh]);
                    else
                        bRet = adamUDP.DigitalOutput().SetPulseOutputWidthAndDelayTime(i, m_lPulseHigh[m_iCh], m_lPulseLow[m_iCh], m_lDelayHigh[m_iCh], m_lDelayLow[m_iCh]);

                    if (bRet == false)
                    {
                        System.Windows.Forms.MessageBox.Show("Change high to low delay time failed! (Ch" + i.ToString() + ")", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        if (i <= m_iCh)
                        {
                            m_lDelayHigh[i] = lOldDelayTime;
                            m_lDelayHigh[m_iCh] = lOldDelayTime;
                        }
                        timer1.Enabled = true;
                        return;
                    }
                }
            }
            // Reached only when every channel write succeeded, or when the mode is DO and nothing
            // was sent.
            MessageBox.Show("Change setting time done!", "Information");
            timer1.Enabled = true;
        }
    }
}
