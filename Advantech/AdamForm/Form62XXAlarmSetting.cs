/*
 * Reads and writes one analog input channel's high and low alarm mode, limit, latch and DO mapping
 * on an ADAM module, and shows the channel's live input value. The constructor fills the mode and
 * mapping lists for the module type and reads Modbus base addresses from the XML map. Load then
 * checks the channel, reads its range and loads the high tab before polling starts. The live value
 * comes over adamModbus, while alarm, status and configuration calls go through adamUDP.
 * m_usRange, set in RefreshConfiguration, drives value scaling, and the caller's status bar items
 * 0, 1 and 2 carry the model name, polling state and error text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Advantech.AdamForm
{
    /// <summary>
    /// Settings form for one analog input channel's high and low alarms. timer1 polls the live
    /// value and the alarm status of the visible tab. timer2 exists only to close the form after a
    /// failed load.
    /// </summary>
    public class Form62XXAlarmSetting : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TabControl tabControlAlarm;
        private System.Windows.Forms.TabPage tabPageHighAlarm;
        private Advantech.Graph.AdamLight adamLightHigh;
        private System.Windows.Forms.Label lblHighUnit;
        private System.Windows.Forms.Panel panelHighMapping;
        private System.Windows.Forms.Button btnHighApplyMapping;
        private System.Windows.Forms.ComboBox cbxHighChannel;
        private System.Windows.Forms.ComboBox cbxHighSlot;
        private System.Windows.Forms.Label lblHighChannel;
        private System.Windows.Forms.Label lblHighSlot;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnHighApplyLimit;
        private System.Windows.Forms.Button btnHighApplyMode;
        private System.Windows.Forms.Button btnHighClearLatch;
        private System.Windows.Forms.ComboBox cbxHighMode;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TabPage tabPageLowAlarm;
        private Advantech.Graph.AdamLight adamLightLow;
        private System.Windows.Forms.Label lblLowUnit;
        private System.Windows.Forms.Panel panelLowMapping;
        private System.Windows.Forms.Button btnLowApplyMapping;
        private System.Windows.Forms.ComboBox cbxLowChannel;
        private System.Windows.Forms.ComboBox cbxLowSlot;
        private System.Windows.Forms.Label lblLowChannel;
        private System.Windows.Forms.Label lblLowSlot;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btnLowApplyLimit;
        private System.Windows.Forms.Button btnLowApplyMode;
        private System.Windows.Forms.Button btnLowClearLatch;
        private System.Windows.Forms.TextBox txtLowLimit;
        private System.Windows.Forms.ComboBox cbxLowMode;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtIntegration;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtInputRange;
        private System.Windows.Forms.TextBox txtInputValue;
        private System.Windows.Forms.Label lblIntegration;
        private System.Windows.Forms.Label labelRangeMode;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// This belongs to the caller and is shared with it. Items 0, 1 and 2 are indexed directly,
        /// so the strip needs at least three items or the first access throws
        /// ArgumentOutOfRangeException. Nothing in this form clears the text it writes, so that
        /// text stays after the form closes.
        /// </summary>
        private System.Windows.Forms.StatusStrip	m_statusBarMain;

        /// <summary>
        /// This carries every device call except the input-value read: the enabled and range
        /// queries, alarm mode, limit, status, latch and mapping reads and writes, and the
        /// local-alarm writes whenever adamCom is null.
        /// </summary>
        private Advantech.Adam.AdamSocket			adamUDP;
        /// <summary>
        /// This is used only by RefreshChannelValue, which reads one input register per call.
        /// </summary>
        private Advantech.Adam.AdamSocket			adamModbus;
        private Advantech.Adam.AdamCom				adamCom;

        /// <summary>
        /// This chooses the branch in every switch below. A type missing from a switch makes that
        /// method do nothing. For the Apply mode and limit handlers it shows the failure message,
        /// because blSucc stays false.
        /// </summary>
        private Advantech.Adam.Adam6000Type			m_Adam6000Type;
        private string								m_szXmlContent;
        private int									m_iAddr;
        private int									m_iSlot;
        private int									m_iCh;
        /// <summary>
        /// This is the range code for m_iCh. RefreshChannelValue uses it to pick the scaling, the
        /// float format and the unit name, so all three change together when it is set.
        /// </summary>
        private UInt16								m_usRange;
        /// <summary>
        /// This is the polling period for timer1 in milliseconds, taken unchanged from the caller.
        /// </summary>
        private int									m_iInterval;
        /// <summary>
        /// This counts consecutive failed ticks. timer1_Tick resets it on a full success and
        /// suspends polling once it passes 5.
        /// </summary>
        private int									m_iFailCount;
        /// <summary>
        /// This counts successful ticks since Load. Only Load resets it, so the count carries on
        /// across tab changes and the pauses made by the Apply handlers.
        /// </summary>
        private int									m_iScanCount;
        private int                                 m_iAiValueStart;
        private int                                 m_iAiAvgStart;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnHighApplyMappingLocal;
        private System.Windows.Forms.ComboBox cbxHighChannelLocal;
        private System.Windows.Forms.Panel panelHighMappingLocal;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnLowApplyMappingLocal;
        private System.Windows.Forms.ComboBox cbxLowChannelLocal;
        private System.Windows.Forms.TextBox txtHighLimit;
        private System.Windows.Forms.Panel panelLowMappingLocal;

    /// <summary>
    /// The sockets are passed by ref but stored as plain references. Reassigning the caller's
    /// variables after construction does not reach this form. adamCom is always null here, so the
    /// local-alarm handlers use adamUDP.
    /// </summary>
    public Form62XXAlarmSetting(ref System.Windows.Forms.StatusStrip statusBarMain, 
                               ref Advantech.Adam.AdamSocket adamUDP, 
                               ref Advantech.Adam.AdamSocket adamModbus, 
                               int i_iCh,
                               Advantech.Adam.Adam6000Type i_Adam6000Type, 
                               int i_iScanInterval,
                               string i_szXmlContent)
        {
            // The wait cursor stays up until Form62XXAlarmSetting_Load resets it on either path.
            Cursor.Current = Cursors.WaitCursor;

            // This must run first, because it creates every control that the rest of the
            // constructor hides, titles and fills.
            InitializeComponent();
            
            // The form writes its status to the caller's strip and has none of its own.
            this.m_statusBarMain		= statusBarMain;

            this.adamUDP				= adamUDP;
            this.adamModbus				= adamModbus;
            this.adamCom				= null;

            // m_iAddr is used only with adamCom. m_iSlot stays -1 and is passed as the slot to the
            // local-alarm and ReadModAddr calls.
            m_iAddr                     = 1;
            m_iSlot						= -1;
            // m_iCh is not range-checked here. It is the channel index in every device call and an
            // array index into the enabled flags in RefreshConfiguration.
            m_iCh						= i_iCh;
            m_Adam6000Type				= i_Adam6000Type;
            // The interval is only stored here. Load applies it to timer1, just before the first
            // enable.
            m_iInterval					= i_iScanInterval;
            
            // The slot pickers stay hidden for every module type. The integration-time fields are
            // hidden here but still filled in RefreshConfiguration.
            this.lblHighSlot.Visible = false;
            this.cbxHighSlot.Visible = false;
        
            this.lblLowSlot.Visible = false;
            this.cbxLowSlot.Visible = false;
        
            this.lblIntegration.Visible = false;
            this.txtIntegration.Visible = false;

            Int32 total;
            switch (i_Adam6000Type)
            {
                // Only ADAM-6017 and ADAM-6018 keep the DO mapping panels and fill their channel
                // lists. For the other types, cbxHighChannel and cbxLowChannel stay empty, and
                // RefreshHighAlarmMapping and the mapping Apply buttons skip them.
                case Advantech.Adam.Adam6000Type.ADAM6217:
                    this.lblTitle.Text = "ADAM-6217";
                    this.panelHighMapping.Visible = false;
                    this.panelLowMapping.Visible = false;
                    break;
                case Advantech.Adam.Adam6000Type.ADAM6218:
                    this.lblTitle.Text = "ADAM-6218";
                    this.panelHighMapping.Visible = false;
                    this.panelLowMapping.Visible = false;
                    break;
                case Advantech.Adam.Adam6000Type.ADAM6015:
                    this.lblTitle.Text = "ADAM-6015";
                    this.panelHighMapping.Visible = false;
                    this.panelLowMapping.Visible = false;
                    break;
                // The ADAM-6300 inputs (Form63XXAlarmSetting) show no DO mapping.
                case Advantech.Adam.Adam6000Type.Adam6315:
                case Advantech.Adam.Adam6000Type.Adam6317:
                    // The title is built from the enum's integer value instead of a fixed string,
                    // so it shows whatever number the enum assigns to these two types.
                    this.lblTitle.Text = "ADAM-" + (int)i_Adam6000Type;
                    this.panelHighMapping.Visible = false;
                    this.panelLowMapping.Visible = false;
                    break;
                case Advantech.Adam.Adam6000Type.ADAM6017:
                    this.lblTitle.Text = "ADAM-6017";
                    // Index 0 is "Disable" and index n+1 is DO channel n. RefreshHighAlarmMapping
                    // adds 1 to the device value and the Apply handlers subtract 1, so a device
                    // value of -1 shows as "Disable". This relies on "Disable" being the first
                    // item.
                    this.cbxHighChannel.Items.Add("Disable");
                    // This loop bound sets how many DO channels can be picked, 2 here. A device
                    // mapping above 1 would set SelectedIndex past the end of the list.
                    for (int iCh=0; iCh<2; iCh++)
                    {
                        // The entries are the strings "0" and "1". Only their position matters,
                        // because the Apply handlers send SelectedIndex and not the text.
                        this.cbxHighChannel.Items.Add(iCh.ToString());
                    }

                    this.cbxLowChannel.Items.Add("Disable");
                    for (int iCh=0; iCh<2; iCh++)
                    {
                        this.cbxLowChannel.Items.Add(iCh.ToString());
                    }
                    break;
                case Advantech.Adam.Adam6000Type.ADAM6018:
                    this.lblTitle.Text = "ADAM-6018";
                    this.cbxHighChannel.Items.Add("Disable");
                    // ADAM-6018 lists eight DO channels, so each list has nine entries, and device
                    // mappings from -1 to 7 can be shown without going past the end.
                    for (int iCh = 0; iCh < 8; iCh++)
                    {
                        this.cbxHighChannel.Items.Add(iCh.ToString());
                    }

                    this.cbxLowChannel.Items.Add("Disable");
                    for (int iCh = 0; iCh < 8; iCh++)
                    {
                        this.cbxLowChannel.Items.Add(iCh.ToString());
                    }
                    break;
                // ADAM-6018+ hides both remote and local mapping panels. The designer already
                // hides the local panels for every type, so no type shows them.
                case Advantech.Adam.Adam6000Type.ADAM6018P:
                    this.lblTitle.Text = "ADAM-6018+";
                    this.panelHighMapping.Visible = false;
                    this.panelHighMappingLocal.Visible = false;
                    this.panelLowMappingLocal.Visible = false;
                    this.panelLowMapping.Visible = false;
                    break;
                // An unlisted type keeps the designer's placeholder title and leaves both mapping
                // panels visible with empty channel lists. The mapping Refresh and Apply methods
                // then skip it.
                default:
                    break;
            }

            // Mode names are added in GetModeCode order for count 0..total-1. The Apply handlers
            // turn SelectedIndex back into a code with GetModeCode, and the Refresh methods turn a
            // code into an index with GetModeIndex. All three must agree on this order.
            total = Advantech.Adam.Alarm.GetModeTotal(i_Adam6000Type);
            for (int count=0; count<total; count++)
            {
                // Both combo boxes get the same list, so the high and low tabs share one mapping
                // from list position to mode code.
                cbxHighMode.Items.Add(Advantech.Adam.Alarm.GetModeName(i_Adam6000Type, Advantech.Adam.Alarm.GetModeCode(i_Adam6000Type, count)));
                cbxLowMode.Items.Add(Advantech.Adam.Alarm.GetModeName(i_Adam6000Type, Advantech.Adam.Alarm.GetModeCode(i_Adam6000Type, count)));
            }
        
            // Status bar item 0 gets the bare model name before the channel suffix is appended to
            // the title.
            this.m_statusBarMain.Items[0].Text = this.lblTitle.Text;
            // For channel 3 of an ADAM-6017, status item 0 shows "ADAM-6017" and the title becomes
            // "ADAM-6017 Channel[3] alarm setting:".
            this.lblTitle.Text += " Channel[" + m_iCh.ToString() + "] alarm setting:";

            // This placeholder range is replaced once RefreshConfiguration reads the real range
            // from the device. RefreshChannelValue scales with m_usRange, so it must run after
            // RefreshConfiguration.
            this.m_usRange				= 65535;

            // The XML text is kept only for the two address lookups below, and nothing else in the
            // form reads it.
            this.m_szXmlContent = i_szXmlContent;
            // These are the Modbus base addresses from the XML map. RefreshChannelValue adds the
            // channel number to the AI value base, and uses the AI average base for channels 8 and
            // up.
            UtClass.GetFlexibleModbusAddressInfo(m_szXmlContent, "ref4x", "AI value", FlexibleModbusAddr_QueryType.Base, out m_iAiValueStart);
            UtClass.GetFlexibleModbusAddressInfo(m_szXmlContent, "ref4x", "AI average", FlexibleModbusAddr_QueryType.Base, out m_iAiAvgStart);
        }


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            // components owns timer1 and timer2, which were created with it, so disposing the form
            // disposes both timers here as well.
            if (disposing)
            {
                if (components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form62XXAlarmSetting));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblTitle = new System.Windows.Forms.Label();
            this.tabControlAlarm = new System.Windows.Forms.TabControl();
            this.tabPageHighAlarm = new System.Windows.Forms.TabPage();
            this.txtHighLimit = new System.Windows.Forms.TextBox();
            this.adamLightHigh = new Advantech.Graph.AdamLight();
            this.lblHighUnit = new System.Windows.Forms.Label();
            this.panelHighMapping = new System.Windows.Forms.Panel();
            this.btnHighApplyMapping = new System.Windows.Forms.Button();
            this.cbxHighChannel = new System.Windows.Forms.ComboBox();
            this.cbxHighSlot = new System.Windows.Forms.ComboBox();
            this.lblHighChannel = new System.Windows.Forms.Label();
            this.lblHighSlot = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btnHighApplyLimit = new System.Windows.Forms.Button();
            this.btnHighApplyMode = new System.Windows.Forms.Button();
            this.btnHighClearLatch = new System.Windows.Forms.Button();
            this.cbxHighMode = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panelHighMappingLocal = new System.Windows.Forms.Panel();
            this.btnHighApplyMappingLocal = new System.Windows.Forms.Button();
            this.cbxHighChannelLocal = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tabPageLowAlarm = new System.Windows.Forms.TabPage();
            this.panelLowMappingLocal = new System.Windows.Forms.Panel();
            this.btnLowApplyMappingLocal = new System.Windows.Forms.Button();
            this.cbxLowChannelLocal = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.adamLightLow = new Advantech.Graph.AdamLight();
            this.lblLowUnit = new System.Windows.Forms.Label();
            this.panelLowMapping = new System.Windows.Forms.Panel();
            this.btnLowApplyMapping = new System.Windows.Forms.Button();
            this.cbxLowChannel = new System.Windows.Forms.ComboBox();
            this.cbxLowSlot = new System.Windows.Forms.ComboBox();
            this.lblLowChannel = new System.Windows.Forms.Label();
            this.lblLowSlot = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.btnLowApplyLimit = new System.Windows.Forms.Button();
            this.btnLowApplyMode = new System.Windows.Forms.Button();
            this.btnLowClearLatch = new System.Windows.Forms.Button();
            this.txtLowLimit = new System.Windows.Forms.TextBox();
            this.cbxLowMode = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtIntegration = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtInputRange = new System.Windows.Forms.TextBox();
            this.txtInputValue = new System.Windows.Forms.TextBox();
            this.lblIntegration = new System.Windows.Forms.Label();
            this.labelRangeMode = new System.Windows.Forms.Label();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.tabControlAlarm.SuspendLayout();
            this.tabPageHighAlarm.SuspendLayout();
            this.panelHighMapping.SuspendLayout();
            this.panelHighMappingLocal.SuspendLayout();
            this.tabPageLowAlarm.SuspendLayout();
            this.panelLowMappingLocal.SuspendLayout();
            this.panelLowMapping.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(8, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(352, 24);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "ADAM-62XX : X Channel:X alarm setting";
            // 
            // tabControlAlarm
            // 
            this.tabControlAlarm.Controls.Add(this.tabPageHighAlarm);
            this.tabControlAlarm.Controls.Add(this.tabPageLowAlarm);
            this.tabControlAlarm.Location = new System.Drawing.Point(8, 128);
            this.tabControlAlarm.Name = "tabControlAlarm";
            this.tabControlAlarm.SelectedIndex = 0;
            this.tabControlAlarm.Size = new System.Drawing.Size(560, 288);
            this.tabControlAlarm.TabIndex = 4;
            this.tabControlAlarm.SelectedIndexChanged += new System.EventHandler(this.tabControlAlarm_SelectedIndexChanged);
            // 
            // tabPageHighAlarm
            // 
            this.tabPageHighAlarm.Controls.Add(this.txtHighLimit);
            this.tabPageHighAlarm.Controls.Add(this.adamLightHigh);
            this.tabPageHighAlarm.Controls.Add(this.lblHighUnit);
            this.tabPageHighAlarm.Controls.Add(this.panelHighMapping);
            this.tabPageHighAlarm.Controls.Add(this.btnHighApplyLimit);
            this.tabPageHighAlarm.Controls.Add(this.btnHighApplyMode);
            this.tabPageHighAlarm.Controls.Add(this.btnHighClearLatch);
            this.tabPageHighAlarm.Controls.Add(this.cbxHighMode);
            this.tabPageHighAlarm.Controls.Add(this.label6);
            this.tabPageHighAlarm.Controls.Add(this.label5);
            this.tabPageHighAlarm.Controls.Add(this.label4);
            this.tabPageHighAlarm.Controls.Add(this.panelHighMappingLocal);
            this.tabPageHighAlarm.Location = new System.Drawing.Point(4, 23);
            this.tabPageHighAlarm.Name = "tabPageHighAlarm";
            this.tabPageHighAlarm.Size = new System.Drawing.Size(552, 261);
            this.tabPageHighAlarm.TabIndex = 0;
            this.tabPageHighAlarm.Text = "High alarm";
            // 
            // txtHighLimit
            // 
            this.txtHighLimit.Location = new System.Drawing.Point(128, 61);
            this.txtHighLimit.MaxLength = 10;
            this.txtHighLimit.Name = "txtHighLimit";
            this.txtHighLimit.Size = new System.Drawing.Size(96, 20);
            this.txtHighLimit.TabIndex = 12;
            // 
            // adamLightHigh
            // 
            this.adamLightHigh.BackColor = System.Drawing.SystemColors.Control;
            this.adamLightHigh.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightHigh.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightHigh.Location = new System.Drawing.Point(128, 100);
            this.adamLightHigh.Name = "adamLightHigh";
            this.adamLightHigh.Registration = "";
            this.adamLightHigh.Size = new System.Drawing.Size(24, 24);
            this.adamLightHigh.Style = Advantech.Graph.LightStyle.Advance;
            this.adamLightHigh.TabIndex = 0;
            this.adamLightHigh.Value = false;
            // 
            // lblHighUnit
            // 
            this.lblHighUnit.Location = new System.Drawing.Point(232, 64);
            this.lblHighUnit.Name = "lblHighUnit";
            this.lblHighUnit.Size = new System.Drawing.Size(56, 24);
            this.lblHighUnit.TabIndex = 1;
            // 
            // panelHighMapping
            // 
            this.panelHighMapping.BackColor = System.Drawing.Color.SkyBlue;
            this.panelHighMapping.Controls.Add(this.btnHighApplyMapping);
            this.panelHighMapping.Controls.Add(this.cbxHighChannel);
            this.panelHighMapping.Controls.Add(this.cbxHighSlot);
            this.panelHighMapping.Controls.Add(this.lblHighChannel);
            this.panelHighMapping.Controls.Add(this.lblHighSlot);
            this.panelHighMapping.Controls.Add(this.label8);
            this.panelHighMapping.Location = new System.Drawing.Point(16, 136);
            this.panelHighMapping.Name = "panelHighMapping";
            this.panelHighMapping.Size = new System.Drawing.Size(256, 112);
            this.panelHighMapping.TabIndex = 2;
            // 
            // btnHighApplyMapping
            // 
            this.btnHighApplyMapping.BackColor = System.Drawing.SystemColors.Control;
            this.btnHighApplyMapping.Location = new System.Drawing.Point(192, 72);
            this.btnHighApplyMapping.Name = "btnHighApplyMapping";
            this.btnHighApplyMapping.Size = new System.Drawing.Size(56, 32);
            this.btnHighApplyMapping.TabIndex = 0;
            this.btnHighApplyMapping.Text = "Apply";
            this.btnHighApplyMapping.UseVisualStyleBackColor = false;
            this.btnHighApplyMapping.Click += new System.EventHandler(this.btnHighApplyMapping_Click);
            // 
            // cbxHighChannel
            // 
            this.cbxHighChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxHighChannel.Location = new System.Drawing.Point(96, 80);
            this.cbxHighChannel.Name = "cbxHighChannel";
            this.cbxHighChannel.Size = new System.Drawing.Size(80, 22);
            this.cbxHighChannel.TabIndex = 1;
            // 
            // cbxHighSlot
            // 
            this.cbxHighSlot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxHighSlot.Location = new System.Drawing.Point(96, 44);
            this.cbxHighSlot.Name = "cbxHighSlot";
            this.cbxHighSlot.Size = new System.Drawing.Size(80, 22);
            this.cbxHighSlot.TabIndex = 2;
            // 
            // lblHighChannel
            // 
            this.lblHighChannel.Location = new System.Drawing.Point(24, 80);
            this.lblHighChannel.Name = "lblHighChannel";
            this.lblHighChannel.Size = new System.Drawing.Size(64, 24);
            this.lblHighChannel.TabIndex = 3;
            this.lblHighChannel.Text = "Channel:";
            // 
            // lblHighSlot
            // 
            this.lblHighSlot.Location = new System.Drawing.Point(24, 44);
            this.lblHighSlot.Name = "lblHighSlot";
            this.lblHighSlot.Size = new System.Drawing.Size(64, 24);
            this.lblHighSlot.TabIndex = 4;
            this.lblHighSlot.Text = "Slot:";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 12);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(96, 24);
            this.label8.TabIndex = 5;
            this.label8.Text = "DO mapping:";
            // 
            // btnHighApplyLimit
            // 
            this.btnHighApplyLimit.Location = new System.Drawing.Point(384, 56);
            this.btnHighApplyLimit.Name = "btnHighApplyLimit";
            this.btnHighApplyLimit.Size = new System.Drawing.Size(128, 32);
            this.btnHighApplyLimit.TabIndex = 3;
            this.btnHighApplyLimit.Text = "Apply limit";
            this.btnHighApplyLimit.Click += new System.EventHandler(this.btnHighApplyLimit_Click);
            // 
            // btnHighApplyMode
            // 
            this.btnHighApplyMode.Location = new System.Drawing.Point(384, 16);
            this.btnHighApplyMode.Name = "btnHighApplyMode";
            this.btnHighApplyMode.Size = new System.Drawing.Size(128, 32);
            this.btnHighApplyMode.TabIndex = 4;
            this.btnHighApplyMode.Text = "Apply mode";
            this.btnHighApplyMode.Click += new System.EventHandler(this.btnHighApplyMode_Click);
            // 
            // btnHighClearLatch
            // 
            this.btnHighClearLatch.Location = new System.Drawing.Point(384, 96);
            this.btnHighClearLatch.Name = "btnHighClearLatch";
            this.btnHighClearLatch.Size = new System.Drawing.Size(128, 32);
            this.btnHighClearLatch.TabIndex = 5;
            this.btnHighClearLatch.Text = "Clear latch";
            this.btnHighClearLatch.Click += new System.EventHandler(this.btnHighClearLatch_Click);
            // 
            // cbxHighMode
            // 
            this.cbxHighMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxHighMode.Location = new System.Drawing.Point(128, 21);
            this.cbxHighMode.Name = "cbxHighMode";
            this.cbxHighMode.Size = new System.Drawing.Size(144, 22);
            this.cbxHighMode.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(16, 104);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 24);
            this.label6.TabIndex = 8;
            this.label6.Text = "Alarm status:";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(16, 64);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(96, 24);
            this.label5.TabIndex = 9;
            this.label5.Text = "Alarm limit:";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 24);
            this.label4.TabIndex = 10;
            this.label4.Text = "Alarm mode:";
            // 
            // panelHighMappingLocal
            // 
            this.panelHighMappingLocal.BackColor = System.Drawing.Color.SkyBlue;
            this.panelHighMappingLocal.Controls.Add(this.btnHighApplyMappingLocal);
            this.panelHighMappingLocal.Controls.Add(this.cbxHighChannelLocal);
            this.panelHighMappingLocal.Controls.Add(this.label2);
            this.panelHighMappingLocal.Controls.Add(this.label7);
            this.panelHighMappingLocal.Location = new System.Drawing.Point(288, 136);
            this.panelHighMappingLocal.Name = "panelHighMappingLocal";
            this.panelHighMappingLocal.Size = new System.Drawing.Size(256, 112);
            this.panelHighMappingLocal.TabIndex = 2;
            this.panelHighMappingLocal.Visible = false;
            // 
            // btnHighApplyMappingLocal
            // 
            this.btnHighApplyMappingLocal.BackColor = System.Drawing.SystemColors.Control;
            this.btnHighApplyMappingLocal.Location = new System.Drawing.Point(192, 72);
            this.btnHighApplyMappingLocal.Name = "btnHighApplyMappingLocal";
            this.btnHighApplyMappingLocal.Size = new System.Drawing.Size(56, 32);
            this.btnHighApplyMappingLocal.TabIndex = 0;
            this.btnHighApplyMappingLocal.Text = "Apply";
            this.btnHighApplyMappingLocal.UseVisualStyleBackColor = false;
            this.btnHighApplyMappingLocal.Click += new System.EventHandler(this.btnHighApplyMappingLocal_Click);
            // 
            // cbxHighChannelLocal
            // 
            this.cbxHighChannelLocal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxHighChannelLocal.Location = new System.Drawing.Point(72, 80);
            this.cbxHighChannelLocal.Name = "cbxHighChannelLocal";
            this.cbxHighChannelLocal.Size = new System.Drawing.Size(114, 22);
            this.cbxHighChannelLocal.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 24);
            this.label2.TabIndex = 3;
            this.label2.Text = "Channel:";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 12);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(160, 24);
            this.label7.TabIndex = 5;
            this.label7.Text = "Local alarm DO mapping:";
            // 
            // tabPageLowAlarm
            // 
            this.tabPageLowAlarm.Controls.Add(this.panelLowMappingLocal);
            this.tabPageLowAlarm.Controls.Add(this.adamLightLow);
            this.tabPageLowAlarm.Controls.Add(this.lblLowUnit);
            this.tabPageLowAlarm.Controls.Add(this.panelLowMapping);
            this.tabPageLowAlarm.Controls.Add(this.btnLowApplyLimit);
            this.tabPageLowAlarm.Controls.Add(this.btnLowApplyMode);
            this.tabPageLowAlarm.Controls.Add(this.btnLowClearLatch);
            this.tabPageLowAlarm.Controls.Add(this.txtLowLimit);
            this.tabPageLowAlarm.Controls.Add(this.cbxLowMode);
            this.tabPageLowAlarm.Controls.Add(this.label15);
            this.tabPageLowAlarm.Controls.Add(this.label16);
            this.tabPageLowAlarm.Controls.Add(this.label17);
            this.tabPageLowAlarm.Location = new System.Drawing.Point(4, 22);
            this.tabPageLowAlarm.Name = "tabPageLowAlarm";
            this.tabPageLowAlarm.Size = new System.Drawing.Size(552, 262);
            this.tabPageLowAlarm.TabIndex = 1;
            this.tabPageLowAlarm.Text = "Low alarm";
            this.tabPageLowAlarm.Visible = false;
            // 
            // panelLowMappingLocal
            // 
            this.panelLowMappingLocal.BackColor = System.Drawing.Color.SkyBlue;
            this.panelLowMappingLocal.Controls.Add(this.btnLowApplyMappingLocal);
            this.panelLowMappingLocal.Controls.Add(this.cbxLowChannelLocal);
            this.panelLowMappingLocal.Controls.Add(this.label3);
            this.panelLowMappingLocal.Controls.Add(this.label9);
            this.panelLowMappingLocal.Location = new System.Drawing.Point(288, 136);
            this.panelLowMappingLocal.Name = "panelLowMappingLocal";
            this.panelLowMappingLocal.Size = new System.Drawing.Size(256, 112);
            this.panelLowMappingLocal.TabIndex = 11;
            this.panelLowMappingLocal.Visible = false;
            // 
            // btnLowApplyMappingLocal
            // 
            this.btnLowApplyMappingLocal.BackColor = System.Drawing.SystemColors.Control;
            this.btnLowApplyMappingLocal.Location = new System.Drawing.Point(192, 72);
            this.btnLowApplyMappingLocal.Name = "btnLowApplyMappingLocal";
            this.btnLowApplyMappingLocal.Size = new System.Drawing.Size(56, 32);
            this.btnLowApplyMappingLocal.TabIndex = 0;
            this.btnLowApplyMappingLocal.Text = "Apply";
            this.btnLowApplyMappingLocal.UseVisualStyleBackColor = false;
            this.btnLowApplyMappingLocal.Click += new System.EventHandler(this.btnLowApplyMappingLocal_Click);
            // 
            // cbxLowChannelLocal
            // 
            this.cbxLowChannelLocal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLowChannelLocal.Location = new System.Drawing.Point(72, 80);
            this.cbxLowChannelLocal.Name = "cbxLowChannelLocal";
            this.cbxLowChannelLocal.Size = new System.Drawing.Size(114, 22);
            this.cbxLowChannelLocal.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 24);
            this.label3.TabIndex = 3;
            this.label3.Text = "Channel:";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 12);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(160, 24);
            this.label9.TabIndex = 5;
            this.label9.Text = "Local alarm DO mapping:";
            // 
            // adamLightLow
            // 
            this.adamLightLow.BackColor = System.Drawing.SystemColors.Control;
            this.adamLightLow.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightLow.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightLow.Location = new System.Drawing.Point(128, 100);
            this.adamLightLow.Name = "adamLightLow";
            this.adamLightLow.Registration = "";
            this.adamLightLow.Size = new System.Drawing.Size(24, 24);
            this.adamLightLow.Style = Advantech.Graph.LightStyle.Advance;
            this.adamLightLow.TabIndex = 0;
            this.adamLightLow.Value = false;
            // 
            // lblLowUnit
            // 
            this.lblLowUnit.Location = new System.Drawing.Point(232, 64);
            this.lblLowUnit.Name = "lblLowUnit";
            this.lblLowUnit.Size = new System.Drawing.Size(56, 24);
            this.lblLowUnit.TabIndex = 1;
            // 
            // panelLowMapping
            // 
            this.panelLowMapping.BackColor = System.Drawing.Color.SkyBlue;
            this.panelLowMapping.Controls.Add(this.btnLowApplyMapping);
            this.panelLowMapping.Controls.Add(this.cbxLowChannel);
            this.panelLowMapping.Controls.Add(this.cbxLowSlot);
            this.panelLowMapping.Controls.Add(this.lblLowChannel);
            this.panelLowMapping.Controls.Add(this.lblLowSlot);
            this.panelLowMapping.Controls.Add(this.label14);
            this.panelLowMapping.Location = new System.Drawing.Point(16, 136);
            this.panelLowMapping.Name = "panelLowMapping";
            this.panelLowMapping.Size = new System.Drawing.Size(256, 112);
            this.panelLowMapping.TabIndex = 2;
            // 
            // btnLowApplyMapping
            // 
            this.btnLowApplyMapping.BackColor = System.Drawing.SystemColors.Control;
            this.btnLowApplyMapping.Location = new System.Drawing.Point(192, 72);
            this.btnLowApplyMapping.Name = "btnLowApplyMapping";
            this.btnLowApplyMapping.Size = new System.Drawing.Size(56, 32);
            this.btnLowApplyMapping.TabIndex = 0;
            this.btnLowApplyMapping.Text = "Apply";
            this.btnLowApplyMapping.UseVisualStyleBackColor = false;
            this.btnLowApplyMapping.Click += new System.EventHandler(this.btnLowApplyMapping_Click);
            // 
            // cbxLowChannel
            // 
            this.cbxLowChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLowChannel.Location = new System.Drawing.Point(96, 80);
            this.cbxLowChannel.Name = "cbxLowChannel";
            this.cbxLowChannel.Size = new System.Drawing.Size(80, 22);
            this.cbxLowChannel.TabIndex = 1;
            // 
            // cbxLowSlot
            // 
            this.cbxLowSlot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLowSlot.Location = new System.Drawing.Point(96, 44);
            this.cbxLowSlot.Name = "cbxLowSlot";
            this.cbxLowSlot.Size = new System.Drawing.Size(80, 22);
            this.cbxLowSlot.TabIndex = 2;
            // 
            // lblLowChannel
            // 
            this.lblLowChannel.Location = new System.Drawing.Point(24, 80);
            this.lblLowChannel.Name = "lblLowChannel";
            this.lblLowChannel.Size = new System.Drawing.Size(64, 24);
            this.lblLowChannel.TabIndex = 3;
            this.lblLowChannel.Text = "Channel:";
            // 
            // lblLowSlot
            // 
            this.lblLowSlot.Location = new System.Drawing.Point(24, 44);
            this.lblLowSlot.Name = "lblLowSlot";
            this.lblLowSlot.Size = new System.Drawing.Size(64, 24);
            this.lblLowSlot.TabIndex = 4;
            this.lblLowSlot.Text = "Slot:";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(8, 12);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(96, 24);
            this.label14.TabIndex = 5;
            this.label14.Text = "DO mapping:";
            // 
            // btnLowApplyLimit
            // 
            this.btnLowApplyLimit.Location = new System.Drawing.Point(384, 56);
            this.btnLowApplyLimit.Name = "btnLowApplyLimit";
            this.btnLowApplyLimit.Size = new System.Drawing.Size(128, 32);
            this.btnLowApplyLimit.TabIndex = 3;
            this.btnLowApplyLimit.Text = "Apply limit";
            this.btnLowApplyLimit.Click += new System.EventHandler(this.btnLowApplyLimit_Click);
            // 
            // btnLowApplyMode
            // 
            this.btnLowApplyMode.Location = new System.Drawing.Point(384, 16);
            this.btnLowApplyMode.Name = "btnLowApplyMode";
            this.btnLowApplyMode.Size = new System.Drawing.Size(128, 32);
            this.btnLowApplyMode.TabIndex = 4;
            this.btnLowApplyMode.Text = "Apply mode";
            this.btnLowApplyMode.Click += new System.EventHandler(this.btnLowApplyMode_Click);
            // 
            // btnLowClearLatch
            // 
            this.btnLowClearLatch.Location = new System.Drawing.Point(384, 96);
            this.btnLowClearLatch.Name = "btnLowClearLatch";
            this.btnLowClearLatch.Size = new System.Drawing.Size(128, 32);
            this.btnLowClearLatch.TabIndex = 5;
            this.btnLowClearLatch.Text = "Clear latch";
            this.btnLowClearLatch.Click += new System.EventHandler(this.btnLowClearLatch_Click);
            // 
            // txtLowLimit
            // 
            this.txtLowLimit.Location = new System.Drawing.Point(128, 61);
            this.txtLowLimit.MaxLength = 10;
            this.txtLowLimit.Name = "txtLowLimit";
            this.txtLowLimit.Size = new System.Drawing.Size(96, 20);
            this.txtLowLimit.TabIndex = 6;
            this.txtLowLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFloat_KeyPress);
            // 
            // cbxLowMode
            // 
            this.cbxLowMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLowMode.Location = new System.Drawing.Point(128, 21);
            this.cbxLowMode.Name = "cbxLowMode";
            this.cbxLowMode.Size = new System.Drawing.Size(144, 22);
            this.cbxLowMode.TabIndex = 7;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(16, 104);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(96, 24);
            this.label15.TabIndex = 8;
            this.label15.Text = "Alarm status:";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(16, 64);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(96, 24);
            this.label16.TabIndex = 9;
            this.label16.Text = "Alarm limit:";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(16, 24);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(96, 24);
            this.label17.TabIndex = 10;
            this.label17.Text = "Alarm mode:";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.panel1.Controls.Add(this.txtIntegration);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtInputRange);
            this.panel1.Controls.Add(this.txtInputValue);
            this.panel1.Controls.Add(this.lblIntegration);
            this.panel1.Controls.Add(this.labelRangeMode);
            this.panel1.Location = new System.Drawing.Point(8, 32);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(552, 88);
            this.panel1.TabIndex = 5;
            // 
            // txtIntegration
            // 
            this.txtIntegration.Location = new System.Drawing.Point(400, 48);
            this.txtIntegration.Name = "txtIntegration";
            this.txtIntegration.ReadOnly = true;
            this.txtIntegration.Size = new System.Drawing.Size(136, 20);
            this.txtIntegration.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 24);
            this.label1.TabIndex = 1;
            this.label1.Text = "Input value:";
            // 
            // txtInputRange
            // 
            this.txtInputRange.Location = new System.Drawing.Point(160, 48);
            this.txtInputRange.Name = "txtInputRange";
            this.txtInputRange.ReadOnly = true;
            this.txtInputRange.Size = new System.Drawing.Size(208, 20);
            this.txtInputRange.TabIndex = 2;
            // 
            // txtInputValue
            // 
            this.txtInputValue.Location = new System.Drawing.Point(16, 48);
            this.txtInputValue.Name = "txtInputValue";
            this.txtInputValue.ReadOnly = true;
            this.txtInputValue.Size = new System.Drawing.Size(112, 20);
            this.txtInputValue.TabIndex = 3;
            // 
            // lblIntegration
            // 
            this.lblIntegration.Location = new System.Drawing.Point(400, 16);
            this.lblIntegration.Name = "lblIntegration";
            this.lblIntegration.Size = new System.Drawing.Size(104, 24);
            this.lblIntegration.TabIndex = 4;
            this.lblIntegration.Text = "Integration time:";
            // 
            // labelRangeMode
            // 
            this.labelRangeMode.Location = new System.Drawing.Point(160, 16);
            this.labelRangeMode.Name = "labelRangeMode";
            this.labelRangeMode.Size = new System.Drawing.Size(104, 24);
            this.labelRangeMode.TabIndex = 5;
            this.labelRangeMode.Text = "Input range:";
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // Form62XXAlarmSetting
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(576, 430);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.tabControlAlarm);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form62XXAlarmSetting";
            this.Text = "FormAlarmSetting";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAlarmSetting_Closing);
            this.Load += new System.EventHandler(this.Form62XXAlarmSetting_Load);
            this.tabControlAlarm.ResumeLayout(false);
            this.tabPageHighAlarm.ResumeLayout(false);
            this.tabPageHighAlarm.PerformLayout();
            this.panelHighMapping.ResumeLayout(false);
            this.panelHighMappingLocal.ResumeLayout(false);
            this.tabPageLowAlarm.ResumeLayout(false);
            this.tabPageLowAlarm.PerformLayout();
            this.panelLowMappingLocal.ResumeLayout(false);
            this.panelLowMapping.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion


        //////////////////////////////////////////////////////////////////////
        // Form Events
        //////////////////////////////////////////////////////////////////////

        private void Form62XXAlarmSetting_Load(object sender, System.EventArgs e)
        {   
            // Polling starts only if the channel is enabled and the configuration was read.
            // Otherwise timer2 closes the form on its first tick. It is not closed directly here
            // because this runs inside Load.
            if (true == RefreshConfiguration())
            {
                // The result is ignored. A failed first read leaves the value box empty and is not
                // counted in m_iFailCount, which is zeroed next anyway.
                RefreshChannelValue();

                // The counters are zeroed on every successful load, so the status bar shows 1
                // after the first good tick.
                this.m_iFailCount		= 0;
                this.m_iScanCount       = 0;
        
                // The interval is set before timer1 is enabled, so the first tick already uses the
                // caller's scan interval.
                this.timer1.Interval	= m_iInterval;
                // Only the high-alarm tab is loaded here because tab 0 is selected at start. The
                // low tab is loaded when the tab changes.
                RefreshHighAlarmMode();
                RefreshHighAlarmLimit();
                RefreshHighAlarmStatus();
                RefreshHighAlarmMapping();
            
                Cursor.Current = Cursors.Default;    
      
                // timer1 is enabled last, after the cursor reset, so the first tick fires one full
                // interval after the high tab has been loaded.
                this.timer1.Enabled		= true;
            }
            else
            {
                Cursor.Current = Cursors.Default;

                // RefreshConfiguration has already shown its message, so this only schedules the
                // close. timer2 keeps the default 100 ms interval, so the close follows shortly
                // after Load returns.
                this.timer2.Enabled = true;    
            }

        }

        /// <summary>
        /// Only timer1 is stopped. A tick after close would otherwise touch the disposed controls
        /// and the shared status bar.
        /// </summary>
        private void FormAlarmSetting_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.timer1.Enabled = false;
        }

        /// <summary>
        /// Only digits, '.', ',', '-' and backspace are accepted. The order of characters is not
        /// checked, so Convert.ToSingle can still throw on the result. The designer wires this only
        /// to txtLowLimit, so txtHighLimit accepts any key.
        /// </summary>
        private void txtFloat_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // A character gets through when Handled stays false, and the final else sets Handled
            // so the TextBox drops it. For example, typing "1e5" leaves "15" in the box because
            // 'e' is rejected.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') ||
                (e.KeyChar == '.') ||
                (e.KeyChar == ',') ||
                (e.KeyChar == '-'))
            {
                e.Handled = false;
            }
            else if (e.KeyChar == 8) // backspace
            {
                e.Handled = false;
            }
            else
                e.Handled = true;
        }

        //////////////////////////////////////////////////////////////////////
        // Get/set function
        //////////////////////////////////////////////////////////////////////      
        private bool RefreshConfiguration()
        {
            // blSucc stays false for type NA. This gives the "Failed to get channel status!"
            // message and makes the method return false.
            bool blSucc = false;
            // This stays 0 if the integration read is skipped or fails, and is only shown when
            // both reads succeed.
            Byte bytIntegration = 0;
            UInt16 usRange;

            if (Advantech.Adam.Adam6000Type.NA != this.m_Adam6000Type)
            {
                //inspect channel is enabled.
                Int32 total = Advantech.Adam.AnalogInput.GetChannelTotal(this.m_Adam6000Type);
                Boolean[] blEnables;
                // The same blSucc result is returned at the end. A failed range read in the switch
                // below only adds text to the status bar and does not change the return value.
                blSucc = this.adamUDP.AnalogInput().GetChannelEnabled(total, out blEnables);
                // A channel index outside the returned array skips the enabled check and goes on
                // as if the channel were enabled.
                if (m_iCh < blEnables.Length)
                {
                    // A disabled channel returns here with its own message, so neither error box
                    // below is shown and Load schedules the close.
                    if (true == blSucc && false == blEnables[m_iCh])
                    {
                        MessageBox.Show("This channel is disabled!", "Information");
                        return false;
                    }
                }
            }

            // This is reached with blSucc false when the type is NA or the enabled query failed.
            // In both cases no range read is attempted.
            if (false == blSucc)
            {
                System.Windows.Forms.MessageBox.Show("Failed to get channel status!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                return false;
            }

			// The two branches differ only in the AdamType passed to GetIntegrationName: Adam6200
			// for ADAM-6217 and ADAM-6218, and Adam6000 for the others.
			switch(m_Adam6000Type)
			{
				case Advantech.Adam.Adam6000Type.ADAM6217:
				case Advantech.Adam.Adam6000Type.ADAM6218:
					// && short-circuits, so the integration read runs only after a good range
					// read. Either failure leaves m_usRange at the 65535 placeholder and leaves
					// the range, integration and unit fields empty.
					if (adamUDP.AnalogInput().GetInputRange(m_iCh, out usRange) && adamUDP.AnalogInput().GetIntegration(out bytIntegration))
					{
						this.m_usRange				= usRange;
						this.txtInputRange.Text		= Advantech.Adam.AnalogInput.GetRangeName(this.m_usRange);
						this.txtIntegration.Text	= Advantech.Adam.AnalogInput.GetIntegrationName(Advantech.Adam.AdamType.Adam6200, bytIntegration);
						// The unit name is set once in lblHighUnit and copied to lblLowUnit, so
						// both tabs show the same unit.
						this.lblHighUnit.Text		= Advantech.Adam.AnalogInput.GetUnitName(m_usRange);
						this.lblLowUnit.Text		= this.lblHighUnit.Text;
					}
					else
					{
						// Status bar item 2 collects error text for the whole session. Each
						// failure adds to it and nothing here clears it.
						this.m_statusBarMain.Items[2].Text += "GetConfiguration() failed;";
					}
					break;
				case Advantech.Adam.Adam6000Type.Adam6315:
				case Advantech.Adam.Adam6000Type.Adam6317:
				case Advantech.Adam.Adam6000Type.ADAM6015:
				case Advantech.Adam.Adam6000Type.ADAM6017:
				case Advantech.Adam.Adam6000Type.ADAM6018:
                case Advantech.Adam.Adam6000Type.ADAM6018P:
                
					if (adamUDP.AnalogInput().GetInputRange(m_iCh, out usRange) && adamUDP.AnalogInput().GetIntegration(out bytIntegration))
					{
						m_usRange				= usRange;
						this.txtInputRange.Text = Advantech.Adam.AnalogInput.GetRangeName(usRange);
						this.txtIntegration.Text= Advantech.Adam.AnalogInput.GetIntegrationName(Advantech.Adam.AdamType.Adam6000, bytIntegration);
						this.lblHighUnit.Text	= Advantech.Adam.AnalogInput.GetUnitName(this.m_usRange);
						this.lblLowUnit.Text	= this.lblHighUnit.Text;
					}
					else
					{
						this.m_statusBarMain.Items[2].Text += "GetConfiguration() failed;";
					}
					break;
				// A non-NA type outside these cases reads no range. It returns whatever the
				// enabled query gave, with the placeholder range still in place.
				default:
					break;
			}

            if (false == blSucc)
            {
                System.Windows.Forms.MessageBox.Show("Failed to get configuration!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }

            return blSucc;

        }

        private bool RefreshChannelValue()
        {
            Int32[] iValues;
            float fValue;
            string szFloatFormat;

            // A type outside these cases returns false on every call. timer1 then counts a failure
            // each tick and suspends polling on the sixth.
            switch(m_Adam6000Type)
            {
                case Advantech.Adam.Adam6000Type.ADAM6217:
                case Advantech.Adam.Adam6000Type.ADAM6218:
                case Advantech.Adam.Adam6000Type.Adam6315:
                case Advantech.Adam.Adam6000Type.Adam6317:
                case Advantech.Adam.Adam6000Type.ADAM6015:
                case Advantech.Adam.Adam6000Type.ADAM6017:
                case Advantech.Adam.Adam6000Type.ADAM6018:
                case Advantech.Adam.Adam6000Type.ADAM6018P:
                    int iReadAddr;
                    // Channels 0..7 read their own register, base + channel, so channel 3 reads
                    // m_iAiValueStart + 3. Any channel of 8 or more reads the single average
                    // register.
                    if (m_iCh < 8)
                    {
                        iReadAddr = m_iCh + m_iAiValueStart;
                    }
                    else
                    {
                        iReadAddr = m_iAiAvgStart;
                    }
                    // One register is read, and on success iValues[0] holds it.
                    if (this.adamModbus.Modbus().ReadInputRegs(iReadAddr, 1, out iValues))
                    {
                        // The raw register is one unsigned 16-bit word. It is scaled and formatted
                        // by m_usRange, so a wrong range gives wrong values without any error.
                        fValue = Advantech.Adam.AnalogInput.GetScaledValue(this.m_usRange, (UInt16)iValues[0]);
                        // The format and unit come from the same range code as the scaling, so the
                        // digits and unit shown match the range the device reported.
                        szFloatFormat = Advantech.Adam.AnalogInput.GetFloatFormat(this.m_usRange);
                        this.txtInputValue.Text = fValue.ToString(szFloatFormat) + " " + Advantech.Adam.AnalogInput.GetUnitName(this.m_usRange);
                        return true;
                    }
                    // A failed read leaves txtInputValue showing the last good value and returns
                    // false, which timer1_Tick counts as a failure.
                    break;
            }
            return false;
        }

        private void RefreshHighAlarmMode()
        {
            Advantech.Adam.Adam_AIAlarmMode aimode;

            // The eight listed types all read the mode the same way. NA and any other type leave
            // the combo box untouched and log nothing.
            switch(m_Adam6000Type)
            {
                case Advantech.Adam.Adam6000Type.ADAM6217:
                case Advantech.Adam.Adam6000Type.ADAM6218:
                case Advantech.Adam.Adam6000Type.Adam6315:
                case Advantech.Adam.Adam6000Type.Adam6317:
                case Advantech.Adam.Adam6000Type.ADAM6015:
                case Advantech.Adam.Adam6000Type.ADAM6017:
                case Advantech.Adam.Adam6000Type.ADAM6018:
                case Advantech.Adam.Adam6000Type.ADAM6018P:
                    // On failure the combo box keeps its previous selection, and the error text is
                    // appended to status item 2.
                    if (adamUDP.Alarm().GetHighMode(m_iCh, out aimode))
                    {
                        // GetModeIndex turns the device's mode code back into a list position. A
                        // position outside cbxHighMode's items throws when it is assigned.
                        cbxHighMode.SelectedIndex = Advantech.Adam.Alarm.GetModeIndex(m_Adam6000Type, (byte)aimode);
                    }
                    else
                    {
                        this.m_statusBarMain.Items[2].Text += "GetHighMode() failed;";
                    }
                    break;
            }
        }
        /// <summary>
        /// This mirrors RefreshHighAlarmMode for the low alarm. The tab change and a successful low
        /// mode write call it.
        /// </summary>
        private void RefreshLowAlarmMode()
        {
            Advantech.Adam.Adam_AIAlarmMode aimode;

            switch(m_Adam6000Type)
            {
                case Advantech.Adam.Adam6000Type.ADAM6217:
                case Advantech.Adam.Adam6000Type.ADAM6218:
                case Advantech.Adam.Adam6000Type.Adam6315:
                case Advantech.Adam.Adam6000Type.Adam6317:
                case Advantech.Adam.Adam6000Type.ADAM6015:
                case Advantech.Adam.Adam6000Type.ADAM6017:
                case Advantech.Adam.Adam6000Type.ADAM6018:
                case Advantech.Adam.Adam6000Type.ADAM6018P:
                    if (this.adamUDP.Alarm().GetLowMode(m_iCh, out aimode))
                    {
                        cbxLowMode.SelectedIndex = Advantech.Adam.Alarm.GetModeIndex(m_Adam6000Type, (byte)aimode);
                    }
                    else
                    {
                        this.m_statusBarMain.Items[2].Text += "GetLowMode() failed;";
                    }
                    break;
            }
        }

        private void RefreshHighAlarmLimit()
        {
            float fValue;

            switch(m_Adam6000Type)
            {
                case Advantech.Adam.Adam6000Type.ADAM6217:
                case Advantech.Adam.Adam6000Type.ADAM6218:
                case Advantech.Adam.Adam6000Type.Adam6315:
                case Advantech.Adam.Adam6000Type.Adam6317:
                case Advantech.Adam.Adam6000Type.ADAM6015:
                case Advantech.Adam.Adam6000Type.ADAM6017:
                case Advantech.Adam.Adam6000Type.ADAM6018:
                case Advantech.Adam.Adam6000Type.ADAM6018P:
                    if(adamUDP.Alarm().GetHighLimit(m_iCh, out fValue))
                    {
                        // ToString uses the current culture, the same culture Convert.ToSingle
                        // uses in the Apply limit handler, so a value shown here parses back
                        // unchanged.
                        txtHighLimit.Text = fValue.ToString();
                    }
                    else
                    {
                        this.m_statusBarMain.Items[2].Text += "GetHighLimit() failed;";
                    }
                    break;
            }
        }
        /// <summary>
        /// This mirrors RefreshHighAlarmLimit for txtLowLimit.
        /// </summary>
        private void RefreshLowAlarmLimit()
        {
            float fValue;

            switch(m_Adam6000Type)
            {
                case Advantech.Adam.Adam6000Type.ADAM6217:
                case Advantech.Adam.Adam6000Type.ADAM6218:
                case Advantech.Adam.Adam6000Type.Adam6315:
                case Advantech.Adam.Adam6000Type.Adam6317:
                case Advantech.Adam.Adam6000Type.ADAM6015:
                case Advantech.Adam.Adam6000Type.ADAM6017:
                case Advantech.Adam.Adam6000Type.ADAM6018:
                case Advantech.Adam.Adam6000Type.ADAM6018P:
                    if(adamUDP.Alarm().GetLowLimit(m_iCh, out fValue))
                    {
                        // Setting Text in code raises no KeyPress, so the value shown here is not
                        // filtered by txtFloat_KeyPress.
                        txtLowLimit.Text = fValue.ToString();
                    }
                    else
                    {
                        this.m_statusBarMain.Items[2].Text += "GetLowLimit() failed;";
                    }
                    break;
            }
        }

        private bool RefreshHighAlarmStatus()
        {
            bool blHstatus;
            bool blLstatus;

            // GetStatus returns both flags. Only the high one is shown here, and the low one is
            // shown by RefreshLowAlarmStatus.
            if (Advantech.Adam.Adam6000Type.NA != this.m_Adam6000Type && true == this.adamUDP.Alarm().GetStatus(m_iCh, out blHstatus, out blLstatus))
            {
                // On a false return the light keeps its last value, and the caller only counts the
                // failure.
                this.adamLightHigh.Value = blHstatus;
                return true;
            }
            return false;
        }

        /// <summary>
        /// This uses the same GetStatus call as RefreshHighAlarmStatus, but only the low flag is
        /// shown.
        /// </summary>
        private bool RefreshLowAlarmStatus()
        {
            bool blHstatus;
            bool blLstatus;

            if (Advantech.Adam.Adam6000Type.NA != this.m_Adam6000Type && true == this.adamUDP.Alarm().GetStatus(m_iCh, out blHstatus, out blLstatus))
            {
                this.adamLightLow.Value = blLstatus;
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Only ADAM-6017 and ADAM-6018 read a mapping, which matches the constructor filling the
        /// channel lists only for those two types.
        /// </summary>
        private void RefreshHighAlarmMapping()
        {
            switch(m_Adam6000Type)
            {
                case Advantech.Adam.Adam6000Type.ADAM6017:
                case Advantech.Adam.Adam6000Type.ADAM6018:
                    Int32 mapping_ch;
                    // For example, a device mapping of 0 selects index 1, which is the entry "0",
                    // and a mapping of -1 selects "Disable".
                    if (adamUDP.Alarm().GetHighMapping(m_iCh, out mapping_ch))
                    {
                        // The stored device channel is shifted by one because of the "Disable"
                        // entry at index 0.
                        cbxHighChannel.SelectedIndex = mapping_ch+1;
                    }
                    else
                    {
                        // On failure the combo box keeps its earlier selection. Right after
                        // construction that means no selection.
                        this.m_statusBarMain.Items[2].Text += "GetHighMapping() failed;";
                    }
                    break;
            }
        }

        /// <summary>
        /// This mirrors RefreshHighAlarmMapping for cbxLowChannel and GetLowMapping.
        /// </summary>
        private void RefreshLowAlarmMapping()
        {
            switch(m_Adam6000Type)
            {
                case Advantech.Adam.Adam6000Type.ADAM6017:
                case Advantech.Adam.Adam6000Type.ADAM6018:
                    Int32 mapping_ch;
                    if (this.adamUDP.Alarm().GetLowMapping(m_iCh, out mapping_ch))
                    {
                        cbxLowChannel.SelectedIndex = mapping_ch+1;
                    }
                    else
                    {
                        this.m_statusBarMain.Items[2].Text += "GetLowMapping() failed;";
                    }
                    break;
            }
        }

        /// <summary>
        /// Each tick reads the value and then the status of the selected tab only. Any failure
        /// increments m_iFailCount and any full success resets it to 0. On the 6th failure in a row
        /// polling stops until the form is reopened.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // ForeColor goes back to black on each tick because a suspension leaves it white.
            this.m_statusBarMain.Items[1].ForeColor = System.Drawing.Color.Black;
            // The text is rebuilt on every tick. With a 1000 ms interval and 12 good ticks it ends
            // as "Polling (Interval=1000ms): 12 times...".
            this.m_statusBarMain.Items[1].Text = "Polling (Interval=" + timer1.Interval.ToString() + "ms): ";

            if (this.RefreshChannelValue())
            {
                // The short-circuit keeps this to a single status read per tick, for the selected
                // tab only.
                if ((0 == this.tabControlAlarm.SelectedIndex && true == RefreshHighAlarmStatus()) 
                    || (1 == this.tabControlAlarm.SelectedIndex && true == RefreshLowAlarmStatus()))
                {
                    // Only full successes raise m_iScanCount, and failures leave it unchanged.
                    this.m_iScanCount += 1;
                    this.m_iFailCount = 0;
                    this.m_statusBarMain.Items[1].BackColor = System.Drawing.Color.Lime;
                    this.m_statusBarMain.Items[1].Text += m_iScanCount.ToString() + " times...";
                }
                else
                {
                    // A good value read followed by a failed status read still counts as a
                    // failure. Any SelectedIndex other than 0 or 1 also lands here.
                    this.m_iFailCount += 1;
                    this.m_statusBarMain.Items[1].BackColor = System.Drawing.Color.Yellow;
                    this.m_statusBarMain.Items[1].Text += m_iFailCount.ToString() + " failures...";
                }
            }
            else
            {
                // A failed value read skips the status read altogether.
                this.m_iFailCount += 1;
                this.m_statusBarMain.Items[1].BackColor = System.Drawing.Color.Yellow;
                this.m_statusBarMain.Items[1].Text += m_iFailCount.ToString() + " failures...";
            }

            // This is "> 5", so the stop happens on the sixth straight failure. The message box is
            // shown after timer1 is disabled, so ticks cannot pile up behind the modal dialog.
            if (this.m_iFailCount > 5)
            {
                this.timer1.Enabled = false;

                this.m_statusBarMain.Items[1].BackColor = System.Drawing.Color.Red;
                this.m_statusBarMain.Items[1].ForeColor = System.Drawing.Color.White;
                // This is appended to the failure text, so the status reads, for example, "Polling
                // (Interval=1000ms): 6 failures... polling suspended!!".
                this.m_statusBarMain.Items[1].Text += " polling suspended!!";

                System.Windows.Forms.MessageBox.Show("Failed more than 5 times! Please check the physical connection!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Polling is paused during the blocking reads and then always resumed, even if polling had
        /// been suspended after too many failures.
        /// </summary>
        private void tabControlAlarm_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.timer1.Enabled = false;

            // Index 0 is the high tab, and any other index loads the low tab.
            if (0 == this.tabControlAlarm.SelectedIndex)
            {
                RefreshHighAlarmMode();
                RefreshHighAlarmLimit();
                RefreshHighAlarmStatus();
                RefreshHighAlarmMapping();
            }
            else
            {
                RefreshLowAlarmMode();
                RefreshLowAlarmLimit();
                RefreshLowAlarmStatus();
                RefreshLowAlarmMapping();
            }

            // m_iFailCount is not reset here. After a suspension at 6, the next failed tick makes
            // it 7 and suspends polling again at once, while a good tick resets it to 0.
            this.timer1.Enabled = true;
        }

        private void btnHighApplyMode_Click(object sender, System.EventArgs e)
        {
            // blSucc starts false, so a type missing from the switch reports "Change alarm mode
            // failed!" without contacting the device.
            bool blSucc = false;
            Advantech.Adam.Adam_AIAlarmMode aimode;

            // Every Apply and Clear handler pauses timer1 around its UDP write and re-enables it
            // at the end on every path. A modal message box would otherwise allow ticks to run in
            // the middle of the write.
            this.timer1.Enabled = false;

            switch(m_Adam6000Type)
            {
                case Advantech.Adam.Adam6000Type.ADAM6217:
                case Advantech.Adam.Adam6000Type.ADAM6218:
                case Advantech.Adam.Adam6000Type.Adam6315:
                case Advantech.Adam.Adam6000Type.Adam6317:
                case Advantech.Adam.Adam6000Type.ADAM6015:
                case Advantech.Adam.Adam6000Type.ADAM6017:
                case Advantech.Adam.Adam6000Type.ADAM6018:
                case Advantech.Adam.Adam6000Type.ADAM6018P:
                    // With no mode selected, SelectedIndex is -1, and this is passed straight to
                    // GetModeCode.
                    aimode = (Advantech.Adam.Adam_AIAlarmMode)Advantech.Adam.Alarm.GetModeCode(m_Adam6000Type, cbxHighMode.SelectedIndex);                    
			        // This writes the code for the selected position. For example, position 2
			        // sends GetModeCode(type, 2), the code whose name the constructor added third.
			        blSucc = this.adamUDP.Alarm().SetHighMode(this.m_iCh, aimode);
			        break;
            }

            if (true == blSucc)
            {
                System.Windows.Forms.MessageBox.Show("Change alarm mode done!", "Information");
                // The mode is read back from the device so the combo box shows what the module
                // stored.
                RefreshHighAlarmMode();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Change alarm mode failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }

            this.timer1.Enabled = true;

        }

        private void btnHighApplyLimit_Click(object sender, System.EventArgs e)
        {
            bool blSucc = false;
            float fValue;
            float fUL;
            float fLL;

            // timer1 is paused for the same reason as in btnHighApplyMode_Click.
            this.timer1.Enabled = false;

            // Limits are clamped to the range -9999 to 9999 before writing. For example, 12000
            // becomes 9999, and the clamped value is written back to the text box.
            fUL = 9999;
            // Both bounds are fixed and do not depend on m_usRange or the unit shown.
            fLL = -9999;

            try
            {
                switch(m_Adam6000Type)
                {
                    case Advantech.Adam.Adam6000Type.ADAM6217:
                    case Advantech.Adam.Adam6000Type.ADAM6218:
                    case Advantech.Adam.Adam6000Type.Adam6315:
                    case Advantech.Adam.Adam6000Type.Adam6317:
                    case Advantech.Adam.Adam6000Type.ADAM6015:
                    case Advantech.Adam.Adam6000Type.ADAM6017:
                    case Advantech.Adam.Adam6000Type.ADAM6018:
                    case Advantech.Adam.Adam6000Type.ADAM6018P:
                        // Convert.ToSingle uses the current culture. Empty or badly formed text
                        // throws, and the catch below handles it.
                        fValue = Convert.ToSingle(this.txtHighLimit.Text);

                        if (fValue > fUL || fValue < fLL)
                        {
                            // Only values out of range are rewritten. For example, -12000 becomes
                            // -9999, while 500 passes through unchanged and the text box is left
                            // alone.
                            fValue = (fValue > fUL) ? fUL : fLL;
                            this.txtHighLimit.Text = fValue.ToString();
                        }
				        // The clamped value is the one written, even if the text box held a
				        // different number before the click.
				        blSucc = this.adamUDP.Alarm().SetHighLimit(this.m_iCh, fValue);
				        break;
                }

                if (true == blSucc)
                {
                    System.Windows.Forms.MessageBox.Show("Change alarm limit done!", "Information");
                    // Reading back replaces the text box with the value the module stored.
                    RefreshHighAlarmLimit();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Change alarm limit failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }
            }
            catch(Exception)
            {
                // Any exception inside the try ends here with this message, and not only a parse
                // error. That includes one from the write or the read-back.
                System.Windows.Forms.MessageBox.Show("Invalid alarm limit!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }

            this.timer1.Enabled = true;
        }

        private void btnHighClearLatch_Click(object sender, System.EventArgs e)
        {
            this.timer1.Enabled = false;

            // Only a failure shows a message. A successful clear shows up in the status light on a
            // later tick. The NA check keeps type NA from making any device call.
            if (Advantech.Adam.Adam6000Type.NA != m_Adam6000Type && false == this.adamUDP.Alarm().SetHighLatchClear(this.m_iCh))
            {
                System.Windows.Forms.MessageBox.Show("Clear alarm latch failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
            
            this.timer1.Enabled = true;
        }

        private void btnHighApplyMapping_Click(object sender, System.EventArgs e)
        {
            this.timer1.Enabled = false;

            // Other types do nothing and show no message, because their mapping panels are hidden
            // or their channel lists are empty.
            switch(m_Adam6000Type)
            {
                case Advantech.Adam.Adam6000Type.ADAM6017:
                case Advantech.Adam.Adam6000Type.ADAM6018:
			        // SelectedIndex 0 ("Disable") sends -1, and index n+1 sends DO channel n. With
			        // no selection it sends -2.
			        if (true == this.adamUDP.Alarm().SetHighMapping(this.m_iCh, this.cbxHighChannel.SelectedIndex - 1))
				    {
					    System.Windows.Forms.MessageBox.Show("Change alarm mode done!", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1);
					    // The read-back reselects the entry the module stored.
					    RefreshHighAlarmMapping();
				    }
				    else
				    {
					    System.Windows.Forms.MessageBox.Show("Change alarm mode failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
				    }
			        break;
            }
            this.timer1.Enabled = true;
        }

        /// <summary>
        /// This mirrors btnHighApplyMode_Click for the low alarm, using cbxLowMode and SetLowMode.
        /// </summary>
        private void btnLowApplyMode_Click(object sender, System.EventArgs e)
        {
            bool blSucc = false;
            Advantech.Adam.Adam_AIAlarmMode aimode;

            this.timer1.Enabled = false;

            switch(m_Adam6000Type)
            {
                case Advantech.Adam.Adam6000Type.ADAM6217:
                case Advantech.Adam.Adam6000Type.ADAM6218:
                case Advantech.Adam.Adam6000Type.Adam6315:
                case Advantech.Adam.Adam6000Type.Adam6317:
                case Advantech.Adam.Adam6000Type.ADAM6015:
                case Advantech.Adam.Adam6000Type.ADAM6017:
                case Advantech.Adam.Adam6000Type.ADAM6018:
                case Advantech.Adam.Adam6000Type.ADAM6018P:
                    aimode = (Advantech.Adam.Adam_AIAlarmMode)Advantech.Adam.Alarm.GetModeCode(m_Adam6000Type, cbxLowMode.SelectedIndex);
                    blSucc = this.adamUDP.Alarm().SetLowMode(this.m_iCh, aimode);
                    break;
            }

            if (true == blSucc)
            {
                System.Windows.Forms.MessageBox.Show("Change alarm mode done!", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                RefreshLowAlarmMode();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Change alarm mode failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }

            this.timer1.Enabled = true;
        }

        /// <summary>
        /// This mirrors btnHighApplyLimit_Click for txtLowLimit, with the same -9999 to 9999 clamp
        /// and the same catch.
        /// </summary>
        private void btnLowApplyLimit_Click(object sender, System.EventArgs e)
        {
            bool blSucc = false;
            float fValue;
            float fUL;
            float fLL;

            this.timer1.Enabled = false;

            fUL = 9999;
            fLL = -9999;

            try
            {
                switch(m_Adam6000Type)
                {
                    case Advantech.Adam.Adam6000Type.ADAM6217:
                    case Advantech.Adam.Adam6000Type.ADAM6218:
                    case Advantech.Adam.Adam6000Type.Adam6315:
                    case Advantech.Adam.Adam6000Type.Adam6317:
                    case Advantech.Adam.Adam6000Type.ADAM6015:
                    case Advantech.Adam.Adam6000Type.ADAM6017:
                    case Advantech.Adam.Adam6000Type.ADAM6018:
                    case Advantech.Adam.Adam6000Type.ADAM6018P:
                        // txtLowLimit is filtered by txtFloat_KeyPress, but text such as "--1"
                        // still passes the filter and throws here.
                        fValue = Convert.ToSingle(this.txtLowLimit.Text);

                        if (fValue > fUL || fValue < fLL)
                        {
                            fValue = (fValue > fUL) ? fUL : fLL;
                            this.txtLowLimit.Text = fValue.ToString();
                        }
                        blSucc = this.adamUDP.Alarm().SetLowLimit(this.m_iCh, fValue);
                        break;
                }



                if (true == blSucc)
                {
                    System.Windows.Forms.MessageBox.Show("Change alarm limit done!", "Information");
                    RefreshLowAlarmLimit();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Change alarm limit failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                }
            }
            catch(Exception)
            {
                System.Windows.Forms.MessageBox.Show("Invalid alarm limit!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }

            this.timer1.Enabled = true;
        }

        /// <summary>
        /// This mirrors btnHighClearLatch_Click for the low latch.
        /// </summary>
        private void btnLowClearLatch_Click(object sender, System.EventArgs e)
        {
            this.timer1.Enabled = false;

            if (Advantech.Adam.Adam6000Type.NA != m_Adam6000Type && false == this.adamUDP.Alarm().SetLowLatchClear(this.m_iCh))
            {
                System.Windows.Forms.MessageBox.Show("Clear alarm latch failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
            this.timer1.Enabled = true;
        }

        /// <summary>
        /// This mirrors btnHighApplyMapping_Click for cbxLowChannel and SetLowMapping.
        /// </summary>
        private void btnLowApplyMapping_Click(object sender, System.EventArgs e)
        {
            this.timer1.Enabled = false;

            switch(m_Adam6000Type)
            {
                case Advantech.Adam.Adam6000Type.ADAM6017:
                case Advantech.Adam.Adam6000Type.ADAM6018:
                    // SelectedIndex 0 sends -1 and index n+1 sends DO channel n, the inverse of
                    // the +1 in RefreshLowAlarmMapping.
                    if (true == this.adamUDP.Alarm().SetLowMapping(this.m_iCh, this.cbxLowChannel.SelectedIndex - 1))
                    {
                        System.Windows.Forms.MessageBox.Show("Change alarm mode done!", "Information");
                        RefreshLowAlarmMapping();
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Change alarm mode failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    }
                    break;
            }
            this.timer1.Enabled = true;
        }

        #region UtClass
        /// <summary>
        /// This runs once and then closes the form. It is used after a failed load so the form can
        /// close outside the Load event.
        /// </summary>
        private void timer2_Tick(object sender, System.EventArgs e)
        {
            // timer2 is disabled before Close, so the close runs only once.
            this.timer2.Enabled = false;
            this.Close();
        }

        /// <summary>
        /// This sends an ASCII command for the given slot as two hex digits. On a reply containing
        /// '&gt;', characters 3..6 are parsed as a 4-digit hex start address and the rest of the
        /// reply as a hex length code. Parse throws if the reply is too short or not hex, and the
        /// caller does not catch it.
        /// </summary>
        private bool ReadModAddr(Int32 iSlot, ref Int32 iFourDigits, ref Int32 iLen, ref Advantech.Adam.AdamSocket i_adamUDP)
        {		  
            string szSend;
            string szRecv;
            string szItem;
            Int32 i;
            
            // The command is "$01", then "PN", the slot in hex and "FF", ending with a carriage
            // return. Slot 2 gives "$01PN02FF\r".
            szSend  = "$01";
            szSend += "P";
            szSend += "N";
            // A negative slot is formatted as two's complement, so the -1 held in m_iSlot gives
            // eight F digits instead of two.
            szSend += iSlot.ToString("X02");
            szSend += "FF";
            szSend += "\r";
            
            if (i_adamUDP.AdamTransaction(szSend, out szRecv))
            {
                // The '>' may be anywhere in the reply, but parsing always starts at offset 3.
                if (-1 != szRecv.IndexOf(">"))
                {
                    i = 3;
                    szItem = szRecv.Substring(i, 4);
                    // The four characters at offsets 3 to 6 are read as hex, so "0010" gives a
                    // start address of 16.
                    iFourDigits = Int32.Parse(szItem, System.Globalization.NumberStyles.HexNumber);

                    i += 4;		
                    szItem = szRecv.Substring(i);		
                    // HexNumber allows trailing white space, so a carriage return after the length
                    // digits still parses.
                    iLen = Int32.Parse(szItem, System.Globalization.NumberStyles.HexNumber);
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// The length code n maps to 2^(n-1) addresses. For example, code 4 gives start..start+7,
        /// which is 8 addresses. Code 0 or any code above 7 sets both addresses to 0 but still
        /// returns true.
        /// </summary>
        private bool GetModStartAndEndAddress(ref Advantech.Adam.AdamSocket i_adamUDP, ref Int32 i_StartAddr, ref Int32 i_EndAddr)
        {
            Int32 len = 0;
            // If the read fails, i_StartAddr and i_EndAddr keep the values the caller passed in.
            if (ReadModAddr(m_iSlot, ref i_StartAddr, ref len, ref i_adamUDP))
            {
                if (len == 0)
                {
                    i_StartAddr = 0;
                    i_EndAddr = 0;
                }
                else if (len == 1)
                {
                    // Code 1 is a single address, so the end equals the start.
                    i_EndAddr = i_StartAddr;
                }
                else if (len == 2)
                {
                    i_EndAddr = i_StartAddr + 1;
                }
                else if (len == 3)
                {
                    i_EndAddr = i_StartAddr + 3;
                }
                else if (len == 4)
                {
                    i_EndAddr = i_StartAddr + 7;
                }
                else if (len == 5)
                {
                    i_EndAddr = i_StartAddr + 15;
                }
                else if (len == 6)
                {
                    i_EndAddr = i_StartAddr + 31;
                }
                else if (len == 7)
                {
                    // Code 7 covers 64 addresses, so a start of 0x10 gives an end of 0x4F.
                    i_EndAddr = i_StartAddr + 63;
                }
                else
                {
                    i_StartAddr = 0;
                    i_EndAddr = 0;
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        private void btnHighApplyMappingLocal_Click(object sender, EventArgs e)
        {
            bool result = false;

            // Index 0 is treated as "no DO selected", and entries shift by one as in the remote
            // mapping lists. This handler does not pause timer1.
            if (this.cbxHighChannelLocal.SelectedIndex > 0)
            {
                // The alarm limit text box is reused as the local alarm limit. Convert.ToInt32
                // throws on a decimal value such as "1.5" or on empty text, and nothing here
                // catches it.
                long limit = Convert.ToInt32(txtHighLimit.Text);
                if (null != adamCom)
                {
                    result = this.adamCom.Alarm(this.m_iAddr).SetLocalAlarmConfiguration(m_iSlot, this.cbxHighChannelLocal.SelectedIndex - 1,
                                                                                            Advantech.Adam.Adam5000_CounterAlarmMode.LocalAlarm, Advantech.Adam.Adam_LocalAlarmType.Higher,
                                                                                            m_iCh, limit);
                }
                else
                {
                    // This passes m_iSlot, which is -1, then the DO index shifted down by one, the
                    // LocalAlarm mode, the Higher type, m_iCh and the parsed limit. For example,
                    // list position 3 sends DO index 2.
                    result = this.adamUDP.Alarm().SetLocalAlarmConfiguration(m_iSlot, this.cbxHighChannelLocal.SelectedIndex - 1,
                                                                                            Advantech.Adam.Adam5000_CounterAlarmMode.LocalAlarm, Advantech.Adam.Adam_LocalAlarmType.Higher,
                                                                                            m_iCh, limit);
                }
                if (true == result)
                {
                    // Nothing is read back after success, unlike the remote mapping handlers.
                    MessageBox.Show("Apply local alarm configuration successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("SetLocalAlarmConfiguration() failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // Position 0 and no selection (-1) both end here without a device call.
                MessageBox.Show("Please select local alarm DO mapping channel!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// This mirrors btnHighApplyMappingLocal_Click for the low alarm, with txtLowLimit and the
        /// Lower type, and it also leaves timer1 running.
        /// </summary>
        private void btnLowApplyMappingLocal_Click(object sender, EventArgs e)
        {
            bool result = false;

            if (this.cbxLowChannelLocal.SelectedIndex > 0)
            {
                long limit = Convert.ToInt32(txtLowLimit.Text);
                if (null != adamCom)
                {
                    result = this.adamCom.Alarm(this.m_iAddr).SetLocalAlarmConfiguration(m_iSlot, this.cbxLowChannelLocal.SelectedIndex - 1,
                                                                                            Advantech.Adam.Adam5000_CounterAlarmMode.LocalAlarm, Advantech.Adam.Adam_LocalAlarmType.Lower,
                                                                                            m_iCh, limit);
                }
                else
                {
                    // The argument order is the same as in the high handler, with Lower in place
                    // of Higher.
                    result = this.adamUDP.Alarm().SetLocalAlarmConfiguration(m_iSlot, this.cbxLowChannelLocal.SelectedIndex - 1,
                                                                                            Advantech.Adam.Adam5000_CounterAlarmMode.LocalAlarm, Advantech.Adam.Adam_LocalAlarmType.Lower,
                                                                                            m_iCh, limit);
                }
                if (true == result)
                {
                    MessageBox.Show("Apply local alarm configuration successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("SetLocalAlarmConfiguration() failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Please select local alarm DO mapping channel!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
	}
}
