/*
 * Shows and edits the settings of one ADAM-4011, 4011D, 4012 or 4013 analog input module, and
 * polls its live reading, alarm outputs and event counter over a shared serial link object. The
 * constructor fills the combo boxes from library lists in index order. Load reads the module
 * configuration into m_adamConfig, and almost every later step reads that object: the meter setup,
 * value formatting, applying changes, calibration and the trend log. Selecting the data tab does
 * one full read and starts the timer, and each tick reads the value, the alarm lights and the
 * counter. Every write stops the timer, sends one command, waits 10 s when it succeeds, and then
 * reads the result back. Save and Load keep combo indexes and limit text in a one-row XML DataSet.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.IOUserCtl;
using Advantech.Common;

namespace Advantech.AdamForm
{
    /// <summary>
    /// Configuration and monitoring view for one ADAM-4011, 4011D, 4012 or 4013 module at one
    /// address on the shared serial link. Address 0 is treated as initial mode: only then can baud
    /// rate, checksum, data format and integration time be edited.
    /// </summary>
    public class FormAdam4011_12_13 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Tab index 0 is the module settings page and index 1 is the data page. The tab change
        /// handler and the timer test SelectedIndex against these two numbers.
        /// </summary>
        private System.Windows.Forms.TabControl tabControlChannel;
        private System.Windows.Forms.TabPage tabPageModule;
        /// <summary>
        /// Holds the counter value, the clear button and the event light. The constructor hides it
        /// for the 4013.
        /// </summary>
        private System.Windows.Forms.Panel panelEventCounter;
        private System.Windows.Forms.Button btnClearCounter;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtCounter;
        private System.Windows.Forms.Label label13;
        /// <summary>
        /// Shows the digital input state that RefreshCounter reads together with the counter value.
        /// </summary>
        private Advantech.Graph.AdamLight adamLightEvent;
        /// <summary>
        /// Holds the alarm mode, both limits, the manual DO buttons and both alarm lights. The
        /// constructor hides it for the 4013.
        /// </summary>
        private System.Windows.Forms.Panel panelAlarm;
        private System.Windows.Forms.Button btnClearLatch;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtLowAlarm;
        /// <summary>
        /// Enabled only in the DOSafeValueUpperLower alarm mode, which RefreshAlarmTypeDO sets on a
        /// full or mode refresh.
        /// </summary>
        private System.Windows.Forms.Button btnDOCh1;
        /// <summary>
        /// Enabled under the same rule as DO-1. The click handler toggles DO-0 and resends DO-1
        /// unchanged.
        /// </summary>
        private System.Windows.Forms.Button btnDOCh0;

        private System.Windows.Forms.Button btnApplyHighAlarm;
        private System.Windows.Forms.Button btnApplyLowAlarm;
        private System.Windows.Forms.Button btnApplyAlarmType;
        /// <summary>
        /// Items are alarm mode names in Alarm.GetModeCode index order, and ApplyAlarmType turns
        /// the selected index back into a mode code.
        /// </summary>
        private System.Windows.Forms.ComboBox cbxAlarmType;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Limited to 7 characters and filtered by txtAlarm_KeyPress. Save writes its raw text to
        /// the file.
        /// </summary>
        private System.Windows.Forms.TextBox txtHighAlarm;
        /// <summary>
        /// Mirrors bAlarmDO[1]. Its current Value is also the state btnDOCh0_Click resends for
        /// DO-1.
        /// </summary>
        private Advantech.Graph.AdamLight adamLightHigh;
        /// <summary>
        /// Mirrors bAlarmDO[0]. Its current Value is also the state btnDOCh1_Click resends for
        /// DO-0.
        /// </summary>
        private Advantech.Graph.AdamLight adamLightLow;
        /// <summary>
        /// Disabled at design time. EnableCalibration is the only code here that enables it, and a
        /// disabled panel blocks all three calibration buttons inside it.
        /// </summary>
        private System.Windows.Forms.Panel panelCalibration;
        /// <summary>
        /// Hidden at design time. The constructor shows it for the 4011 and 4011D only.
        /// </summary>
        private System.Windows.Forms.Button btnCjcCalib;
        private System.Windows.Forms.Button btnSpanCalib;
        private System.Windows.Forms.Button btnZeroCalib;
        /// <summary>
        /// Read-only. Shows the formatted reading, a hex word, or the channel status name when the
        /// status is not Normal.
        /// </summary>
        private System.Windows.Forms.TextBox txtAIValue;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TabPage tabPageDataArea;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnApplyModule;
        /// <summary>
        /// Disabled at design time. RefreshConfiguration enables it only at address 0.
        /// </summary>
        private System.Windows.Forms.ComboBox cbxDataformat;
        private System.Windows.Forms.Label labelDataFormat;
        private System.Windows.Forms.ComboBox cbxIntegration;
        private System.Windows.Forms.ComboBox cbxInputRange;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Designer range is 0 to 255, which fits the byte Address field. ApplyModule rejects 0.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numAddrDec;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Read-only two-digit hex view of the address read from the module, with a "*" prefix at
        /// address 0.
        /// </summary>
        private System.Windows.Forms.TextBox txtAddrHex;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Disabled unless the form is at address 0. Items follow Configuration.GetBaudrateCode
        /// index order.
        /// </summary>
        private System.Windows.Forms.ComboBox cbxBaud;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Disabled unless the form is at address 0. Checked maps to Adam_Checksum.Enabled.
        /// </summary>
        private System.Windows.Forms.CheckBox chkboxChecksum;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Read-only. RefreshConfiguration writes at most the first 10 characters of the firmware
        /// reply.
        /// </summary>
        private System.Windows.Forms.TextBox txtVersion;
        private System.Windows.Forms.Label label1;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Polling timer. Its interval comes from m_iInterval, and it runs only while the data page
        /// is selected. Every command handler below turns it off around its own traffic so that a
        /// tick cannot share the link with that command.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Tree passed in by the caller. ApplyModule renames its SelectedNode, so that node must be
        /// this module's node when an address change is applied.
        /// </summary>
        private System.Windows.Forms.TreeView m_ComTree;
        /// <summary>
        /// Status strip shared with the caller. Item 0 shows the model, item 1 shows the polling
        /// state and colour, and item 2 collects ";"-separated failure messages.
        /// </summary>
        private System.Windows.Forms.StatusStrip m_statusBarMain;
        /// <summary>
        /// Shared link object. Every read and write here is made through it, keyed by m_iAddr,
        /// except the raw limit commands sent with AdamTransaction.
        /// </summary>
        private AdamCom adamCom;
        /// <summary>
        /// Selects the range, format and alarm lists, the meter scales, the titles and which panels
        /// exist.
        /// </summary>
        private Adam4000Type m_Adam4000Type;
        /// <summary>
        /// Null until GetModuleConfig succeeds. Later steps read it without a null check, so they
        /// depend on that first read.
        /// </summary>
        private Adam4000Config m_adamConfig;
        /// <summary>
        /// Module address used for every command. 0 means initial mode. ApplyModule moves it when a
        /// configured module's address is changed.
        /// </summary>
        private int m_iAddr;
        /// <summary>
        /// Polling period in milliseconds from the caller. It is reapplied to timer1 when the trend
        /// window closes.
        /// </summary>
        private int m_iInterval;
        /// <summary>
        /// Consecutive failed ticks. It is reset on a successful tick, on Load and each time the
        /// data page is selected.
        /// </summary>
        private int m_iFailCount;
        /// <summary>
        /// Successful ticks since Load. It is never reset on a tab change, so the status count
        /// keeps growing across visits.
        /// </summary>
        private int m_iScanCount;
        /// <summary>
        /// Visible only for the engineering data format. RefreshMeterSetting sets its scale and
        /// unit from the input range.
        /// </summary>
        private Graph.AdamMeter adamMeterAI;
        private Button btnWaveScan;
        /// <summary>
        /// Modal delay dialog. It is non-null only during one of the 10 s waits after a write.
        /// </summary>
        private FormWait wait;
        private GroupBox gbxConfig;
        private Button btnSave;
        private Button btnLoad;
        /// <summary>
        /// Trend dialog. It is non-null only while that dialog is open, and RefreshAIValue forwards
        /// each sample to it in that time.
        /// </summary>
        private FormWaveScan frmWaveScan;

        /// <summary>
        /// The combo boxes are filled in the library's index order. Every SelectedIndex below, and
        /// the indexes written to saved files, rely on that order.
        /// </summary>
        public FormAdam4011_12_13(ref StatusStrip statusBarMain, ref TreeView tree, ref AdamCom adamCom, int i_iAddr, Adam4000Type i_Adam4000Type, int i_iInterval)
        {
            // Creates the controls so that the combo boxes below exist before they are filled.
            this.InitializeComponent();
            this.m_ComTree = tree;
            this.m_statusBarMain = statusBarMain;
            this.adamCom = adamCom;
            this.m_iAddr = i_iAddr;
            this.m_Adam4000Type = i_Adam4000Type;
            // Stays null until Load reads the module configuration.
            this.m_adamConfig = null;
            // Only stored here. Load copies it to timer1.Interval.
            this.m_iInterval = i_iInterval;
            // Each index i is turned into a baud code and then into a display name, so item i
            // matches GetBaudrateCode(i) when ApplyModule converts it back.
            for (int i = 0; i < Configuration.GetBaudrateTotal(); i++)
                this.cbxBaud.Items.Add(Configuration.GetBaudrateName(Configuration.GetBaudrateCode(i)));
            // Range names depend on the model, so a 4012 and a 4013 list different items at the
            // same index.
            for (int i = 0; i < AnalogInput.GetRangeTotal(this.m_Adam4000Type); i++)
                this.cbxInputRange.Items.Add(AnalogInput.GetRangeName(this.m_Adam4000Type, AnalogInput.GetRangeCode(this.m_Adam4000Type, i)));
            for (int i = 0; i < AnalogInput.GetDataFormatTotal(this.m_Adam4000Type); i++)
                this.cbxDataformat.Items.Add(AnalogInput.GetDataFormatName(this.m_Adam4000Type, AnalogInput.GetDataFormatCode(this.m_Adam4000Type, i)));
            // Integration times come from the Adam4000 family list rather than the model list, and
            // ApplyModule and RefreshConfiguration use that same family list.
            for (int i = 0; i < AnalogInput.GetIntegrationTotal(AdamType.Adam4000); i++)
                this.cbxIntegration.Items.Add(AnalogInput.GetIntegrationName(AdamType.Adam4000, AnalogInput.GetIntegrationCode(AdamType.Adam4000, i)));
            // Alarm modes are listed per model. For the 4013 the list is still filled even though
            // its panel is hidden.
            for (int i = 0; i < Alarm.GetModeTotal(this.m_Adam4000Type); i++)
                this.cbxAlarmType.Items.Add(Alarm.GetModeName(this.m_Adam4000Type, Alarm.GetModeCode(this.m_Adam4000Type, i)));
            // Only the 4011 and 4011D show CJC calibration. The 4013 hides the alarm and
            // event-counter panels, and its alarm and counter refreshes return early to match.
            if (this.m_Adam4000Type == Adam4000Type.Adam_4011)
            {
                this.lblTitle.Text = "ADAM-4011";
                // Status item 0 carries the model label for as long as this form owns the shared
                // strip.
                this.m_statusBarMain.Items[0].Text = "ADAM-4011:";
                this.btnCjcCalib.Visible = true;
            }
            else if (this.m_Adam4000Type == Adam4000Type.Adam_14011)
            {
                this.lblTitle.Text = "ADAM-4011D";
                this.m_statusBarMain.Items[0].Text = "ADAM-4011D:";
                this.btnCjcCalib.Visible = true;
            }
            else if (this.m_Adam4000Type == Adam4000Type.Adam_4012)
            {
                this.lblTitle.Text = "ADAM-4012";
                this.m_statusBarMain.Items[0].Text = "ADAM-4012:";
            }
            else if (this.m_Adam4000Type == Adam4000Type.Adam_4013)
            {
                this.lblTitle.Text = "ADAM-4013";
                this.m_statusBarMain.Items[0].Text = "ADAM-4013:";
                // Hiding the panel only hides the controls. The alarm and counter reads skip the
                // 4013 on their own.
                this.panelAlarm.Visible = false;
                this.panelEventCounter.Visible = false;
            }
        }

        /// <summary>
        /// Enable or disable calibration.
        /// </summary>
        public void EnableCalibration(bool bEnable)
        {
            // Load passes the result of ClassBasicFcn.GetEnableCalibrationKey here, so calibration
            // access is decided once when the form loads.
            this.panelCalibration.Enabled = bEnable;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns timer1 because the timer was created with it, so disposing here also
            // disposes the timer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdam4011_12_13));
            this.tabControlChannel = new System.Windows.Forms.TabControl();
            this.tabPageModule = new System.Windows.Forms.TabPage();
            this.gbxConfig = new System.Windows.Forms.GroupBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnApplyModule = new System.Windows.Forms.Button();
            this.cbxDataformat = new System.Windows.Forms.ComboBox();
            this.labelDataFormat = new System.Windows.Forms.Label();
            this.cbxIntegration = new System.Windows.Forms.ComboBox();
            this.cbxInputRange = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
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
            this.tabPageDataArea = new System.Windows.Forms.TabPage();
            this.panelAlarm = new System.Windows.Forms.Panel();
            this.btnClearLatch = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.txtLowAlarm = new System.Windows.Forms.TextBox();
            this.btnDOCh1 = new System.Windows.Forms.Button();
            this.btnDOCh0 = new System.Windows.Forms.Button();
            this.btnApplyHighAlarm = new System.Windows.Forms.Button();
            this.btnApplyLowAlarm = new System.Windows.Forms.Button();
            this.btnApplyAlarmType = new System.Windows.Forms.Button();
            this.cbxAlarmType = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtHighAlarm = new System.Windows.Forms.TextBox();
            this.adamLightHigh = new Advantech.Graph.AdamLight();
            this.adamLightLow = new Advantech.Graph.AdamLight();
            this.adamMeterAI = new Advantech.Graph.AdamMeter();
            this.panelEventCounter = new System.Windows.Forms.Panel();
            this.btnClearCounter = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.txtCounter = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.adamLightEvent = new Advantech.Graph.AdamLight();
            this.panelCalibration = new System.Windows.Forms.Panel();
            this.btnCjcCalib = new System.Windows.Forms.Button();
            this.btnSpanCalib = new System.Windows.Forms.Button();
            this.btnZeroCalib = new System.Windows.Forms.Button();
            this.txtAIValue = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btnWaveScan = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabControlChannel.SuspendLayout();
            this.tabPageModule.SuspendLayout();
            this.gbxConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAddrDec)).BeginInit();
            this.tabPageDataArea.SuspendLayout();
            this.panelAlarm.SuspendLayout();
            this.panelEventCounter.SuspendLayout();
            this.panelCalibration.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlChannel
            // 
            this.tabControlChannel.Controls.Add(this.tabPageModule);
            this.tabControlChannel.Controls.Add(this.tabPageDataArea);
            this.tabControlChannel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControlChannel.Location = new System.Drawing.Point(8, 32);
            this.tabControlChannel.Name = "tabControlChannel";
            this.tabControlChannel.SelectedIndex = 0;
            this.tabControlChannel.Size = new System.Drawing.Size(560, 384);
            this.tabControlChannel.TabIndex = 0;
            this.tabControlChannel.SelectedIndexChanged += new System.EventHandler(this.tabControlChannel_SelectedIndexChanged);
            // 
            // tabPageModule
            // 
            this.tabPageModule.Controls.Add(this.gbxConfig);
            this.tabPageModule.Controls.Add(this.btnApplyModule);
            this.tabPageModule.Controls.Add(this.cbxDataformat);
            this.tabPageModule.Controls.Add(this.labelDataFormat);
            this.tabPageModule.Controls.Add(this.cbxIntegration);
            this.tabPageModule.Controls.Add(this.cbxInputRange);
            this.tabPageModule.Controls.Add(this.label7);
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
            this.tabPageModule.Size = new System.Drawing.Size(552, 357);
            this.tabPageModule.TabIndex = 0;
            this.tabPageModule.Text = "Module setting";
            // 
            // gbxConfig
            // 
            this.gbxConfig.Controls.Add(this.btnSave);
            this.gbxConfig.Controls.Add(this.btnLoad);
            this.gbxConfig.Location = new System.Drawing.Point(398, 80);
            this.gbxConfig.Name = "gbxConfig";
            this.gbxConfig.Size = new System.Drawing.Size(140, 103);
            this.gbxConfig.TabIndex = 28;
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
            // btnApplyModule
            // 
            this.btnApplyModule.Location = new System.Drawing.Point(410, 16);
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
            this.cbxDataformat.Location = new System.Drawing.Point(136, 176);
            this.cbxDataformat.Name = "cbxDataformat";
            this.cbxDataformat.Size = new System.Drawing.Size(200, 22);
            this.cbxDataformat.TabIndex = 7;
            // 
            // labelDataFormat
            // 
            this.labelDataFormat.Location = new System.Drawing.Point(16, 176);
            this.labelDataFormat.Name = "labelDataFormat";
            this.labelDataFormat.Size = new System.Drawing.Size(112, 24);
            this.labelDataFormat.TabIndex = 2;
            this.labelDataFormat.Text = "Data format:";
            // 
            // cbxIntegration
            // 
            this.cbxIntegration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxIntegration.Enabled = false;
            this.cbxIntegration.Location = new System.Drawing.Point(136, 208);
            this.cbxIntegration.Name = "cbxIntegration";
            this.cbxIntegration.Size = new System.Drawing.Size(112, 22);
            this.cbxIntegration.TabIndex = 8;
            // 
            // cbxInputRange
            // 
            this.cbxInputRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxInputRange.Location = new System.Drawing.Point(136, 144);
            this.cbxInputRange.Name = "cbxInputRange";
            this.cbxInputRange.Size = new System.Drawing.Size(208, 22);
            this.cbxInputRange.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(16, 208);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(112, 24);
            this.label7.TabIndex = 5;
            this.label7.Text = "Integration time:";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(16, 144);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(112, 24);
            this.label8.TabIndex = 6;
            this.label8.Text = "Input range:";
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
            this.txtVersion.Size = new System.Drawing.Size(168, 20);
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
            // tabPageDataArea
            // 
            this.tabPageDataArea.Controls.Add(this.panelAlarm);
            this.tabPageDataArea.Controls.Add(this.adamMeterAI);
            this.tabPageDataArea.Controls.Add(this.panelEventCounter);
            this.tabPageDataArea.Controls.Add(this.panelCalibration);
            this.tabPageDataArea.Controls.Add(this.txtAIValue);
            this.tabPageDataArea.Controls.Add(this.label9);
            this.tabPageDataArea.Controls.Add(this.btnWaveScan);
            this.tabPageDataArea.Location = new System.Drawing.Point(4, 23);
            this.tabPageDataArea.Name = "tabPageDataArea";
            this.tabPageDataArea.Size = new System.Drawing.Size(552, 357);
            this.tabPageDataArea.TabIndex = 1;
            this.tabPageDataArea.Text = "Data area";
            this.tabPageDataArea.Visible = false;
            // 
            // panelAlarm
            // 
            this.panelAlarm.BackColor = System.Drawing.Color.SkyBlue;
            this.panelAlarm.Controls.Add(this.btnClearLatch);
            this.panelAlarm.Controls.Add(this.label11);
            this.panelAlarm.Controls.Add(this.txtLowAlarm);
            this.panelAlarm.Controls.Add(this.btnDOCh1);
            this.panelAlarm.Controls.Add(this.btnDOCh0);
            this.panelAlarm.Controls.Add(this.btnApplyHighAlarm);
            this.panelAlarm.Controls.Add(this.btnApplyLowAlarm);
            this.panelAlarm.Controls.Add(this.btnApplyAlarmType);
            this.panelAlarm.Controls.Add(this.cbxAlarmType);
            this.panelAlarm.Controls.Add(this.label12);
            this.panelAlarm.Controls.Add(this.label10);
            this.panelAlarm.Controls.Add(this.txtHighAlarm);
            this.panelAlarm.Controls.Add(this.adamLightHigh);
            this.panelAlarm.Controls.Add(this.adamLightLow);
            this.panelAlarm.Location = new System.Drawing.Point(16, 232);
            this.panelAlarm.Name = "panelAlarm";
            this.panelAlarm.Size = new System.Drawing.Size(520, 112);
            this.panelAlarm.TabIndex = 1;
            // 
            // btnClearLatch
            // 
            this.btnClearLatch.BackColor = System.Drawing.SystemColors.Control;
            this.btnClearLatch.Location = new System.Drawing.Point(352, 16);
            this.btnClearLatch.Name = "btnClearLatch";
            this.btnClearLatch.Size = new System.Drawing.Size(120, 24);
            this.btnClearLatch.TabIndex = 23;
            this.btnClearLatch.Text = "Clear latch";
            this.btnClearLatch.UseVisualStyleBackColor = false;
            this.btnClearLatch.Click += new System.EventHandler(this.btnClearLatch_Click);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(16, 48);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(104, 24);
            this.label11.TabIndex = 1;
            this.label11.Text = "Low alarm limit:";
            // 
            // txtLowAlarm
            // 
            this.txtLowAlarm.Location = new System.Drawing.Point(128, 48);
            this.txtLowAlarm.MaxLength = 7;
            this.txtLowAlarm.Name = "txtLowAlarm";
            this.txtLowAlarm.Size = new System.Drawing.Size(112, 20);
            this.txtLowAlarm.TabIndex = 18;
            this.txtLowAlarm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAlarm_KeyPress);
            // 
            // btnDOCh1
            // 
            this.btnDOCh1.BackColor = System.Drawing.SystemColors.Control;
            this.btnDOCh1.Location = new System.Drawing.Point(352, 80);
            this.btnDOCh1.Name = "btnDOCh1";
            this.btnDOCh1.Size = new System.Drawing.Size(120, 24);
            this.btnDOCh1.TabIndex = 25;
            this.btnDOCh1.Text = "DO-1 (High alarm)";
            this.btnDOCh1.UseVisualStyleBackColor = false;
            this.btnDOCh1.Click += new System.EventHandler(this.btnDOCh1_Click);
            // 
            // btnDOCh0
            // 
            this.btnDOCh0.BackColor = System.Drawing.SystemColors.Control;
            this.btnDOCh0.Location = new System.Drawing.Point(352, 48);
            this.btnDOCh0.Name = "btnDOCh0";
            this.btnDOCh0.Size = new System.Drawing.Size(120, 24);
            this.btnDOCh0.TabIndex = 24;
            this.btnDOCh0.Text = "DO-0 (Low alarm)";
            this.btnDOCh0.UseVisualStyleBackColor = false;
            this.btnDOCh0.Click += new System.EventHandler(this.btnDOCh0_Click);
            // 
            // btnApplyHighAlarm
            // 
            this.btnApplyHighAlarm.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyHighAlarm.Location = new System.Drawing.Point(264, 80);
            this.btnApplyHighAlarm.Name = "btnApplyHighAlarm";
            this.btnApplyHighAlarm.Size = new System.Drawing.Size(76, 24);
            this.btnApplyHighAlarm.TabIndex = 22;
            this.btnApplyHighAlarm.Text = "Apply";
            this.btnApplyHighAlarm.UseVisualStyleBackColor = false;
            this.btnApplyHighAlarm.Click += new System.EventHandler(this.btnApplyHighAlarm_Click);
            // 
            // btnApplyLowAlarm
            // 
            this.btnApplyLowAlarm.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyLowAlarm.Location = new System.Drawing.Point(264, 48);
            this.btnApplyLowAlarm.Name = "btnApplyLowAlarm";
            this.btnApplyLowAlarm.Size = new System.Drawing.Size(76, 24);
            this.btnApplyLowAlarm.TabIndex = 21;
            this.btnApplyLowAlarm.Text = "Apply";
            this.btnApplyLowAlarm.UseVisualStyleBackColor = false;
            this.btnApplyLowAlarm.Click += new System.EventHandler(this.btnApplyLowAlarm_Click);
            // 
            // btnApplyAlarmType
            // 
            this.btnApplyAlarmType.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyAlarmType.Location = new System.Drawing.Point(264, 16);
            this.btnApplyAlarmType.Name = "btnApplyAlarmType";
            this.btnApplyAlarmType.Size = new System.Drawing.Size(76, 24);
            this.btnApplyAlarmType.TabIndex = 20;
            this.btnApplyAlarmType.Text = "Apply";
            this.btnApplyAlarmType.UseVisualStyleBackColor = false;
            this.btnApplyAlarmType.Click += new System.EventHandler(this.btnApplyAlarmType_Click);
            // 
            // cbxAlarmType
            // 
            this.cbxAlarmType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAlarmType.Location = new System.Drawing.Point(128, 16);
            this.cbxAlarmType.Name = "cbxAlarmType";
            this.cbxAlarmType.Size = new System.Drawing.Size(112, 22);
            this.cbxAlarmType.TabIndex = 17;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(16, 16);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(104, 24);
            this.label12.TabIndex = 9;
            this.label12.Text = "Alarm type:";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(16, 80);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(104, 24);
            this.label10.TabIndex = 10;
            this.label10.Text = "High alarm limit:";
            // 
            // txtHighAlarm
            // 
            this.txtHighAlarm.Location = new System.Drawing.Point(128, 80);
            this.txtHighAlarm.MaxLength = 7;
            this.txtHighAlarm.Name = "txtHighAlarm";
            this.txtHighAlarm.Size = new System.Drawing.Size(112, 20);
            this.txtHighAlarm.TabIndex = 19;
            this.txtHighAlarm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAlarm_KeyPress);
            // 
            // adamLightHigh
            // 
            this.adamLightHigh.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightHigh.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightHigh.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightHigh.Location = new System.Drawing.Point(480, 80);
            this.adamLightHigh.Name = "adamLightHigh";
            this.adamLightHigh.Registration = "";
            this.adamLightHigh.Size = new System.Drawing.Size(24, 24);
            this.adamLightHigh.Style = Advantech.Graph.LightStyle.LED;
            this.adamLightHigh.TabIndex = 13;
            this.adamLightHigh.Value = false;
            // 
            // adamLightLow
            // 
            this.adamLightLow.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightLow.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightLow.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightLow.Location = new System.Drawing.Point(480, 48);
            this.adamLightLow.Name = "adamLightLow";
            this.adamLightLow.Registration = "";
            this.adamLightLow.Size = new System.Drawing.Size(24, 24);
            this.adamLightLow.Style = Advantech.Graph.LightStyle.LED;
            this.adamLightLow.TabIndex = 12;
            this.adamLightLow.Value = false;
            // 
            // adamMeterAI
            // 
            this.adamMeterAI.BackDarkColor = System.Drawing.Color.Black;
            this.adamMeterAI.BackLightColor = System.Drawing.Color.White;
            this.adamMeterAI.CenterColor = System.Drawing.Color.Black;
            this.adamMeterAI.CenterWidth = 10F;
            this.adamMeterAI.DisplayAutoCenter = true;
            this.adamMeterAI.DisplayBackDarkColor = System.Drawing.Color.LightGray;
            this.adamMeterAI.DisplayBackLightColor = System.Drawing.Color.White;
            this.adamMeterAI.DisplayDecimalPoint = 1;
            this.adamMeterAI.DisplayDigitalCount = 6;
            this.adamMeterAI.DisplayLedOffColor = System.Drawing.Color.LightGray;
            this.adamMeterAI.DisplayLedOnColor = System.Drawing.Color.Red;
            this.adamMeterAI.DisplayLineWidth = 2;
            this.adamMeterAI.DisplayShown = true;
            this.adamMeterAI.DisplaySize = new System.Drawing.Size(80, 16);
            this.adamMeterAI.Location = new System.Drawing.Point(168, 16);
            this.adamMeterAI.MajorTickCount = 10;
            this.adamMeterAI.Maximum = 100F;
            this.adamMeterAI.Minimum = 0F;
            this.adamMeterAI.MinorTickCount = 5;
            this.adamMeterAI.Name = "adamMeterAI";
            this.adamMeterAI.NeedleColor = System.Drawing.Color.Red;
            this.adamMeterAI.Registration = "<REGISTRATION_KEY>";
            this.adamMeterAI.Size = new System.Drawing.Size(200, 200);
            this.adamMeterAI.TabIndex = 5;
            this.adamMeterAI.Text = "adamMeter1";
            this.adamMeterAI.TickColor = System.Drawing.Color.White;
            this.adamMeterAI.Unit = "";
            this.adamMeterAI.Value = 0F;
            // 
            // panelEventCounter
            // 
            this.panelEventCounter.BackColor = System.Drawing.Color.SkyBlue;
            this.panelEventCounter.Controls.Add(this.btnClearCounter);
            this.panelEventCounter.Controls.Add(this.label14);
            this.panelEventCounter.Controls.Add(this.txtCounter);
            this.panelEventCounter.Controls.Add(this.label13);
            this.panelEventCounter.Controls.Add(this.adamLightEvent);
            this.panelEventCounter.Location = new System.Drawing.Point(384, 16);
            this.panelEventCounter.Name = "panelEventCounter";
            this.panelEventCounter.Size = new System.Drawing.Size(152, 152);
            this.panelEventCounter.TabIndex = 0;
            // 
            // btnClearCounter
            // 
            this.btnClearCounter.BackColor = System.Drawing.SystemColors.Control;
            this.btnClearCounter.Location = new System.Drawing.Point(8, 72);
            this.btnClearCounter.Name = "btnClearCounter";
            this.btnClearCounter.Size = new System.Drawing.Size(136, 24);
            this.btnClearCounter.TabIndex = 15;
            this.btnClearCounter.Text = "Clear event counter";
            this.btnClearCounter.UseVisualStyleBackColor = false;
            this.btnClearCounter.Click += new System.EventHandler(this.btnClearCounter_Click);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(8, 112);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(88, 24);
            this.label14.TabIndex = 1;
            this.label14.Text = "Event status:";
            // 
            // txtCounter
            // 
            this.txtCounter.Location = new System.Drawing.Point(8, 40);
            this.txtCounter.Name = "txtCounter";
            this.txtCounter.ReadOnly = true;
            this.txtCounter.Size = new System.Drawing.Size(136, 20);
            this.txtCounter.TabIndex = 2;
            this.txtCounter.TabStop = false;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(8, 8);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(136, 24);
            this.label13.TabIndex = 3;
            this.label13.Text = "Event counter value:";
            // 
            // adamLightEvent
            // 
            this.adamLightEvent.BackColor = System.Drawing.Color.SkyBlue;
            this.adamLightEvent.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLightEvent.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLightEvent.Location = new System.Drawing.Point(112, 112);
            this.adamLightEvent.Name = "adamLightEvent";
            this.adamLightEvent.Registration = "";
            this.adamLightEvent.Size = new System.Drawing.Size(24, 24);
            this.adamLightEvent.Style = Advantech.Graph.LightStyle.LED;
            this.adamLightEvent.TabIndex = 4;
            this.adamLightEvent.Value = false;
            // 
            // panelCalibration
            // 
            this.panelCalibration.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCalibration.Controls.Add(this.btnCjcCalib);
            this.panelCalibration.Controls.Add(this.btnSpanCalib);
            this.panelCalibration.Controls.Add(this.btnZeroCalib);
            this.panelCalibration.Enabled = false;
            this.panelCalibration.Location = new System.Drawing.Point(16, 80);
            this.panelCalibration.Name = "panelCalibration";
            this.panelCalibration.Size = new System.Drawing.Size(136, 144);
            this.panelCalibration.TabIndex = 2;
            // 
            // btnCjcCalib
            // 
            this.btnCjcCalib.BackColor = System.Drawing.SystemColors.Control;
            this.btnCjcCalib.Location = new System.Drawing.Point(8, 96);
            this.btnCjcCalib.Name = "btnCjcCalib";
            this.btnCjcCalib.Size = new System.Drawing.Size(120, 32);
            this.btnCjcCalib.TabIndex = 14;
            this.btnCjcCalib.Text = "CJC calibration";
            this.btnCjcCalib.UseVisualStyleBackColor = false;
            this.btnCjcCalib.Visible = false;
            this.btnCjcCalib.Click += new System.EventHandler(this.btnCjcCalib_Click);
            // 
            // btnSpanCalib
            // 
            this.btnSpanCalib.BackColor = System.Drawing.SystemColors.Control;
            this.btnSpanCalib.Location = new System.Drawing.Point(8, 56);
            this.btnSpanCalib.Name = "btnSpanCalib";
            this.btnSpanCalib.Size = new System.Drawing.Size(120, 32);
            this.btnSpanCalib.TabIndex = 13;
            this.btnSpanCalib.Text = "Span calibration";
            this.btnSpanCalib.UseVisualStyleBackColor = false;
            this.btnSpanCalib.Click += new System.EventHandler(this.btnSpanCalib_Click);
            // 
            // btnZeroCalib
            // 
            this.btnZeroCalib.BackColor = System.Drawing.SystemColors.Control;
            this.btnZeroCalib.Location = new System.Drawing.Point(8, 16);
            this.btnZeroCalib.Name = "btnZeroCalib";
            this.btnZeroCalib.Size = new System.Drawing.Size(120, 32);
            this.btnZeroCalib.TabIndex = 12;
            this.btnZeroCalib.Text = "Zero calibration";
            this.btnZeroCalib.UseVisualStyleBackColor = false;
            this.btnZeroCalib.Click += new System.EventHandler(this.btnZeroCalib_Click);
            // 
            // txtAIValue
            // 
            this.txtAIValue.Location = new System.Drawing.Point(16, 48);
            this.txtAIValue.Name = "txtAIValue";
            this.txtAIValue.ReadOnly = true;
            this.txtAIValue.Size = new System.Drawing.Size(136, 20);
            this.txtAIValue.TabIndex = 3;
            this.txtAIValue.TabStop = false;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(16, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(136, 24);
            this.label9.TabIndex = 4;
            this.label9.Text = "AI value:";
            // 
            // btnWaveScan
            // 
            this.btnWaveScan.Location = new System.Drawing.Point(408, 184);
            this.btnWaveScan.Name = "btnWaveScan";
            this.btnWaveScan.Size = new System.Drawing.Size(104, 32);
            this.btnWaveScan.TabIndex = 16;
            this.btnWaveScan.Text = "Trend Log";
            this.btnWaveScan.Click += new System.EventHandler(this.btnWaveScan_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(8, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(184, 24);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "ADAM-40XX";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormAdam4011_12_13
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(576, 430);
            this.Controls.Add(this.tabControlChannel);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormAdam4011_12_13";
            this.Text = "FormAdam4011_12_13";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAdam4011_12_13_Closing);
            this.Load += new System.EventHandler(this.FormAdam4011_12_13_Load);
            this.tabControlChannel.ResumeLayout(false);
            this.tabPageModule.ResumeLayout(false);
            this.tabPageModule.PerformLayout();
            this.gbxConfig.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numAddrDec)).EndInit();
            this.tabPageDataArea.ResumeLayout(false);
            this.tabPageDataArea.PerformLayout();
            this.panelAlarm.ResumeLayout(false);
            this.panelAlarm.PerformLayout();
            this.panelEventCounter.ResumeLayout(false);
            this.panelEventCounter.PerformLayout();
            this.panelCalibration.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Form event handler

        /// <summary>
        /// The configuration is read before the timer interval is set. Polling stays off until the
        /// data page is selected.
        /// </summary>
        private void FormAdam4011_12_13_Load(object sender, System.EventArgs e)
        {
            // Must run first, because it fills m_adamConfig, which later steps read. If the read
            // fails, m_adamConfig stays null and only the status text shows it.
            this.RefreshConfiguration();
            // Both counters start from zero for this form instance.
            this.m_iFailCount = 0;
            this.m_iScanCount = 0;
            // Only the interval is set. The timer stays off until the data tab is selected.
            timer1.Interval = this.m_iInterval;
            EnableCalibration(ClassBasicFcn.GetEnableCalibrationKey());
            // Restores the normal cursor once the module reads are done.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Stops polling so no tick runs against a closing form.
        /// </summary>
        private void FormAdam4011_12_13_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Only the timer is stopped. No module command is sent on close.
            timer1.Enabled = false;
        }
        #endregion

        /// <summary>
        /// Reads module settings and firmware version into the controls. Failures are appended to
        /// status item 2 and are not raised. That text builds up until the next tab change clears
        /// it.
        /// </summary>
        private void RefreshConfiguration()
        {
            // In initial mode, the fields that the module accepts only at address 0 become
            // editable. Zero and span calibration are also enabled here.
            if (this.m_iAddr == 0)
            {
                this.cbxBaud.Enabled = true;
                this.chkboxChecksum.Enabled = true;
                this.cbxDataformat.Enabled = true;
                this.cbxIntegration.Enabled = true;
                this.btnZeroCalib.Enabled = true;
                this.btnSpanCalib.Enabled = true;
            }
            // GetModuleConfig fills m_adamConfig through the out parameter. On success, each
            // stored code is mapped back to a combo index through the same library lists the
            // constructor used.
            if (this.adamCom.Configuration(this.m_iAddr).GetModuleConfig(out this.m_adamConfig))
            {
                this.btnApplyModule.Enabled = true;
                // The "*" marks a module that answered at initial address 0 while its stored
                // address may differ.
                if (this.m_iAddr == 0)
                    this.txtAddrHex.Text = "*" + this.m_adamConfig.Address.ToString("X02");
                else
                    this.txtAddrHex.Text = this.m_adamConfig.Address.ToString("X02");
                // Address is a byte, so it always fits the 0 to 255 range of the up-down control.
                this.numAddrDec.Value = this.m_adamConfig.Address;
                // GetBaudrateIndex is the inverse of the GetBaudrateCode loop in the constructor,
                // so the index selects the matching item.
                this.cbxBaud.SelectedIndex = Configuration.GetBaudrateIndex(this.m_adamConfig.Baudrate);
                this.chkboxChecksum.Checked = (this.m_adamConfig.Checksum == Adam_Checksum.Enabled);
                // The range index is looked up per model, the same way cbxInputRange was filled.
                this.cbxInputRange.SelectedIndex = AnalogInput.GetRangeIndex(this.m_Adam4000Type, this.m_adamConfig.TypeCode);
                // The enum is cast to byte because the library lookup takes the raw format code.
                this.cbxDataformat.SelectedIndex = AnalogInput.GetDataFormatIndex(this.m_Adam4000Type, (byte)this.m_adamConfig.Format);
                this.cbxIntegration.SelectedIndex = AnalogInput.GetIntegrationIndex(AdamType.Adam4000, (byte)this.m_adamConfig.Integration);
                // Runs only inside the success branch, because the meter scale is derived from
                // m_adamConfig.
                this.RefreshMeterSetting();
            }
            else
            {
                // Without a config read there is no m_adamConfig to modify, so applying is
                // blocked.
                this.btnApplyModule.Enabled = false;
                // The text is appended, so repeated failures pile up in item 2 until a tab change
                // clears it.
                this.m_statusBarMain.Items[2].Text += "GetModuleConfig() failed;";
            }

            string version;
            // The firmware version is read even when the config read failed. Its failure is
            // reported separately.
            if (this.adamCom.Configuration(this.m_iAddr).GetFirmwareVer(out version))
            {
                // Only the first 10 characters of the version reply are shown.
                if (version.Length >= 10)
                    this.txtVersion.Text = version.Substring(0, 10);
                else
                    this.txtVersion.Text = version;
            }
            else
            {
                this.m_statusBarMain.Items[2].Text += "GetFirmwareVer() failed;";
            }
        }


        /// <summary>
        /// The meter is only meaningful for engineering units. Percent, hex and ohms hide it. Range
        /// codes with no case keep the previous Minimum and Maximum, but the unit is still updated.
        /// </summary>
        private void RefreshMeterSetting()
        {
            // The format check comes first, so percent, hex and ohms return before any scale or
            // unit change.
            if (this.m_adamConfig.Format != Adam4000_DataFormat.Engineering)
            {
                this.adamMeterAI.Visible = false;
                return;
            }

            this.adamMeterAI.Visible = true;
            // The 4011 and 4011D share the same range enum and scales. For example, Range50mV
            // gives a meter from -50 to +50, and the unit comes from GetUnitName at the end.
            if (this.m_Adam4000Type == Adam4000Type.Adam_4011 || this.m_Adam4000Type == Adam4000Type.Adam_14011)
            {
                switch ((Adam4011_InputRange)this.m_adamConfig.TypeCode)
                {
                    case Adam4011_InputRange.Range15mV:
                        this.adamMeterAI.Minimum = -15F;
                        this.adamMeterAI.Maximum = +15F;
                        break;
                    case Adam4011_InputRange.Range50mV:
                        this.adamMeterAI.Minimum = -50F;
                        this.adamMeterAI.Maximum = +50F;
                        break;
                    case Adam4011_InputRange.Range100mV:
                        this.adamMeterAI.Minimum = -100F;
                        this.adamMeterAI.Maximum = +100F;
                        break;
                    case Adam4011_InputRange.Range500mV:
                        this.adamMeterAI.Minimum = -500F;
                        this.adamMeterAI.Maximum = +500F;
                        break;
                    case Adam4011_InputRange.Range1V:
                        this.adamMeterAI.Minimum = -1F;
                        this.adamMeterAI.Maximum = +1F;
                        break;
                    case Adam4011_InputRange.Range2dot5V:
                        this.adamMeterAI.Minimum = -2.5F;
                        this.adamMeterAI.Maximum = +2.5F;
                        break;
                    case Adam4011_InputRange.Range20mA:
                        this.adamMeterAI.Minimum = -20F;
                        this.adamMeterAI.Maximum = +20F;
                        break;
                    case Adam4011_InputRange.TypeJ_0_760:
                        this.adamMeterAI.Minimum = 0F;
                        this.adamMeterAI.Maximum = +760F;
                        break;
                    case Adam4011_InputRange.TypeK_0_1370:
                        this.adamMeterAI.Minimum = 0F;
                        this.adamMeterAI.Maximum = +1370F;
                        break;
                    case Adam4011_InputRange.TypeT_MINUS100_400:
                        this.adamMeterAI.Minimum = -100F;
                        this.adamMeterAI.Maximum = +400F;
                        break;
                    case Adam4011_InputRange.TypeE_0_1000:
                        this.adamMeterAI.Minimum = 0F;
                        this.adamMeterAI.Maximum = +1000F;
                        break;
                    case Adam4011_InputRange.TypeR_500_1750:
                        this.adamMeterAI.Minimum = 500F;
                        this.adamMeterAI.Maximum = +1750F;
                        break;
                    case Adam4011_InputRange.TypeS_500_1750:
                        this.adamMeterAI.Minimum = 500F;
                        this.adamMeterAI.Maximum = +1750F;
                        break;
                    case Adam4011_InputRange.TypeB_500_1800:
                        this.adamMeterAI.Minimum = 500F;
                        this.adamMeterAI.Maximum = +1800F;
                        break;
                }
            }
            else if (this.m_Adam4000Type == Adam4000Type.Adam_4012)
            {
                // For example, a 4012 on Range5V gets a -5 to +5 meter.
                switch ((Adam4012_InputRange)this.m_adamConfig.TypeCode)
                {
                    case Adam4012_InputRange.Range10V:
                        this.adamMeterAI.Minimum = -10F;
                        this.adamMeterAI.Maximum = +10F;
                        break;
                    case Adam4012_InputRange.Range5V:
                        this.adamMeterAI.Minimum = -5F;
                        this.adamMeterAI.Maximum = +5F;
                        break;
                    case Adam4012_InputRange.Range1V:
                        this.adamMeterAI.Minimum = -1F;
                        this.adamMeterAI.Maximum = +1F;
                        break;
                    case Adam4012_InputRange.Range500mV:
                        this.adamMeterAI.Minimum = -500F;
                        this.adamMeterAI.Maximum = +500F;
                        break;
                    case Adam4012_InputRange.Range150mV:
                        this.adamMeterAI.Minimum = -150F;
                        this.adamMeterAI.Maximum = +150F;
                        break;
                    case Adam4012_InputRange.Range20mA:
                        this.adamMeterAI.Minimum = -20F;
                        this.adamMeterAI.Maximum = +20F;
                        break;
                }
            }
            else if (this.m_Adam4000Type == Adam4000Type.Adam_4013)
            {
                // Several 4013 ranges share a scale. For example, PT1000_0_100, NI1000_0_100 and
                // GENERIC all give 0 to 100.
                switch ((Adam4013_InputRange)this.m_adamConfig.TypeCode)
                {
                    case Adam4013_InputRange.PT100:
                        this.adamMeterAI.Minimum = -100F;
                        this.adamMeterAI.Maximum = +100F;
                        break;
                    case Adam4013_InputRange.PT1000_0_100:
                        this.adamMeterAI.Minimum = 0F;
                        this.adamMeterAI.Maximum = +100F;
                        break;
                    case Adam4013_InputRange.PT1000_0_200:
                        this.adamMeterAI.Minimum = 0F;
                        this.adamMeterAI.Maximum = +200F;
                        break;
                    case Adam4013_InputRange.PT1000_0_600:
                        this.adamMeterAI.Minimum = 0F;
                        this.adamMeterAI.Maximum = +600F;
                        break;
                    case Adam4013_InputRange.NI100:
                        this.adamMeterAI.Minimum = -100F;
                        this.adamMeterAI.Maximum = +100F;
                        break;
                    case Adam4013_InputRange.NI1000_0_100:
                        this.adamMeterAI.Minimum = 0F;
                        this.adamMeterAI.Maximum = +100F;
                        break;
                    case Adam4013_InputRange.NI1000_0_200:
                        this.adamMeterAI.Minimum = 0F;
                        this.adamMeterAI.Maximum = +200F;
                        break;
                    case Adam4013_InputRange.NI1000_0_600:
                        this.adamMeterAI.Minimum = 0F;
                        this.adamMeterAI.Maximum = +600F;
                        break;
                    case Adam4013_InputRange.NI1000_MINUS80_100:
                        this.adamMeterAI.Minimum = -80F;
                        this.adamMeterAI.Maximum = +100F;
                        break;
                    case Adam4013_InputRange.GENERIC:
                        this.adamMeterAI.Minimum = 0F;
                        this.adamMeterAI.Maximum = +100F;
                        break;
                }
            }
            // The unit is taken from the same type code on every call, even when no case above
            // matched.
            this.adamMeterAI.Unit = AnalogInput.GetUnitName(this.m_Adam4000Type, this.m_adamConfig.TypeCode);
        }

        /// <summary>
        /// Reads channel 0 and updates the text box, the meter and any open trend window. Returns
        /// false on a read failure so the timer counts it.
        /// </summary>
        private bool RefreshAIValue()
        {
            // Only one of the two value arrays is filled, depending on the data format.
            float[] floatValues;
            int[] intValues;
            Adam4000_ChannelStatus[] channelStatus;

            // In hex format the module returns raw integers with no channel status. The meter is
            // not updated on this path.
            if (this.m_adamConfig.Format == Adam4000_DataFormat.Hex)
            {
                // Requests one channel. Success sets intValues, and the first element is the
                // channel 0 reading.
                if (this.adamCom.AnalogInput(this.m_iAddr).GetValues(1, out intValues))
                {
                    // Update data to WaveScan form.
                    if (frmWaveScan != null)
                    {
                        // The trend window takes doubles, so each raw integer is widened before it
                        // is sent.
                        double[] temp = new double[intValues.Length];
                        for (int cnt = 0; cnt < intValues.Length; cnt++)
                            temp[cnt] = intValues[cnt];
                        this.frmWaveScan.RefreshWaveScanGraph(temp);
                    }

                    // For example, 1234 is shown as "0x04D2".
                    this.txtAIValue.Text = "0x" + intValues[0].ToString("X04");
                    return true;
                }
                else
                {
                    this.m_statusBarMain.Items[2].Text += "GetValues() failed;";
                }
            }
            else
            {
                // In the other formats the module returns floats plus a status per channel, and
                // the status decides what is shown.
                if (this.adamCom.AnalogInput(this.m_iAddr).GetValues(1, out floatValues, out channelStatus))
                {
                    // Update data to WaveScan form.
                    if (frmWaveScan != null)
                    {
                        double[] temp = new double[floatValues.Length];
                        for (int cnt = 0; cnt < floatValues.Length; cnt++)
                        {
                            // An out-of-range sample is plotted at the range's upper limit so the
                            // trend stays on scale.
                            if (channelStatus[cnt] == Adam4000_ChannelStatus.OutOfRange)
                            {
                                // The plotted ceiling comes from the library's high and low for
                                // the current type code.
                                float high, low;
                                Advantech
                                    .Adam.AnalogInput.GetRangeHighLow(this.m_adamConfig.TypeCode, out high, out low);
                                temp[cnt] = high;
                            }
                            else
                                temp[cnt] = floatValues[cnt];
                        }
                        this.frmWaveScan.RefreshWaveScanGraph(temp);
                    }

                    // Only a Normal status shows a numeric value. OutOfRange pins the meter to
                    // Maximum, and any other status pins it to Minimum.
                    if ((byte)channelStatus[0] == (byte)Adam4000_ChannelStatus.Normal)
                    {
                        // Engineering updates both the text and the meter. Percent and ohms update
                        // only the text, because the meter is hidden for them.
                        if (this.m_adamConfig.Format == Adam4000_DataFormat.Engineering)
                        {
                            // The numeric format comes from the library for this model and range,
                            // and the unit name is appended after a space.
                            this.txtAIValue.Text = floatValues[0].ToString(AnalogInput.GetFloatFormat(this.m_Adam4000Type, this.m_adamConfig.TypeCode)) + " " + AnalogInput.GetUnitName(this.m_Adam4000Type, this.m_adamConfig.TypeCode);
                            // The meter range set by RefreshMeterSetting applies here, so a
                            // Range20mA reading of 12.5 moves the needle to 12.5 on a -20 to +20
                            // scale.
                            this.adamMeterAI.Value = System.Convert.ToSingle(floatValues[0]);
                        }
                        else if (this.m_adamConfig.Format == Adam4000_DataFormat.Percent)
                            this.txtAIValue.Text = floatValues[0].ToString("#0.00") + " %";
                        else if (this.m_adamConfig.Format == Adam4000_DataFormat.ohms)
                            this.txtAIValue.Text = floatValues[0].ToString("#0.000") + " ohms";
                    }
                    else if (channelStatus[0] == Adam4000_ChannelStatus.OutOfRange)
                    {
                        // The status enum name is shown in place of a number.
                        this.txtAIValue.Text = channelStatus[0].ToString();
                        this.adamMeterAI.Value = this.adamMeterAI.Maximum;
                    }
                    else
                    {
                        txtAIValue.Text = channelStatus[0].ToString();
                        this.adamMeterAI.Value = this.adamMeterAI.Minimum;
                    }
                    // A status other than Normal still counts as a successful read, so it does not
                    // add to the failure count.
                    return true;
                }
                else
                {
                    this.m_statusBarMain.Items[2].Text += "GetValues() failed;";
                }
            }
            // Reached only when GetValues fails on either path.
            return false;
        }

        /// <summary>
        /// type selects what is refreshed. 0 refreshes the mode, buttons and lights. 1 refreshes
        /// only the mode and buttons. 2 refreshes only the lights. The timer uses 2 so polling does
        /// not reset the user's combo selection.
        /// </summary>
        private bool RefreshAlarmTypeDO(int type)
        {
            // The 4013 has no alarm outputs. Returning true keeps polling from counting a failure.
            if (this.m_Adam4000Type == Adam4000Type.Adam_4013)
                return true;

            Adam_AIAlarmMode mode;
            bool[] bAlarmDO;
            // The mode and both DO states come back in one call. The first argument, 2, is passed
            // through as written.
            if (this.adamCom.Alarm(this.m_iAddr).GetModeAlarmDO(2, out mode, out bAlarmDO))
            {
                if (type != 2)
                {
                    // The mode code is converted back to the index order of cbxAlarmType.
                    this.cbxAlarmType.SelectedIndex = Alarm.GetModeIndex(this.m_Adam4000Type, (byte)mode);

                    // Manual DO buttons work only in the safe-value mode. Clear latch applies only
                    // to the holding mode. Every other mode disables all three.
                    if (mode == Adam_AIAlarmMode.DOSafeValueUpperLower)
                    {
                        this.btnClearLatch.Enabled = false;
                        this.btnDOCh0.Enabled = true;
                        this.btnDOCh1.Enabled = true;
                    }
                    else if (mode == Adam_AIAlarmMode.DOUpperHolding)
                    {
                        this.btnClearLatch.Enabled = true;
                        this.btnDOCh0.Enabled = false;
                        this.btnDOCh1.Enabled = false;
                    }
                    else
                    {
                        this.btnClearLatch.Enabled = false;
                        this.btnDOCh0.Enabled = false;
                        this.btnDOCh1.Enabled = false;
                    }
                }

                if (type != 1)
                {
                    // Index 0 is the low-alarm DO and index 1 is the high-alarm DO. The DO buttons
                    // assume the same order.
                    this.adamLightLow.Value = bAlarmDO[0];
                    this.adamLightHigh.Value = bAlarmDO[1];
                }
                // Success is returned for every type value once the read succeeds.
                return true;
            }
            else
            {
                // On failure the lights and buttons keep their previous state.
                this.m_statusBarMain.Items[2].Text += "GetModeAlarmDO() failed;";
            }
            return false;
        }

        /// <summary>
        /// Unlike the value, alarm and counter refreshes, this returns nothing, so a failed read is
        /// only logged and never counts toward polling failures.
        /// </summary>
        private void RefreshHighAlarmLimit()
        {
            if (this.m_Adam4000Type == Adam4000Type.Adam_4013)
                return;

            float val;
            // The limit is shown with float.ToString() under the current culture.
            if (this.adamCom.Alarm(this.m_iAddr).GetHighLimit(out val))
                this.txtHighAlarm.Text = val.ToString();
            else
                this.m_statusBarMain.Items[2].Text += "GetHighLimit() failed;";
        }
        /// <summary>
        /// Same pattern as RefreshHighAlarmLimit, using GetLowLimit and the low text box.
        /// </summary>
        private void RefreshLowAlarmLimit()
        {
            if (this.m_Adam4000Type == Adam4000Type.Adam_4013)
                return;

            float val;
            if (this.adamCom.Alarm(this.m_iAddr).GetLowLimit(out val))
                this.txtLowAlarm.Text = val.ToString();
            else
                this.m_statusBarMain.Items[2].Text += "GetLowLimit() failed;";
        }

        /// <summary>
        /// The event count and the DI state are both needed. If either read fails, the whole
        /// refresh fails.
        /// </summary>
        private bool RefreshCounter()
        {
            // Returns success for the 4013 so that the timer's chain of reads still passes.
            if (this.m_Adam4000Type == Adam4000Type.Adam_4013)
                return true;

            long value;
            bool bDI;
            // && short-circuits, so the DI read is skipped if the counter read fails. Both cases
            // log the same "GetValue() failed;" text.
            if (this.adamCom.Counter(this.m_iAddr).GetValue(out value) && this.adamCom.DigitalInput(this.m_iAddr).GetValue(out bDI))
            {
                // The counter is a long and is shown in decimal.
                this.txtCounter.Text = value.ToString();
                this.adamLightEvent.Value = bDI;
                return true;
            }
            else
            {
                this.m_statusBarMain.Items[2].Text += "GetValue() failed;";
            }
            return false;
        }

        #region Control event handler
        /// <summary>
        /// Polling stops on every tab change and only restarts on the data page, so the
        /// configuration page never polls.
        /// </summary>
        private void tabControlChannel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Stopped before any reads so that no tick runs during the one-off refresh below.
            this.timer1.Enabled = false;
            // Resets the polling indicator left by the previous tick or suspension.
            this.m_statusBarMain.Items[1].BackColor = System.Drawing.Color.White;
            this.m_statusBarMain.Items[1].Text = "";
            // This is the only place that clears the accumulated failure text.
            this.m_statusBarMain.Items[2].Text = "";

            if (this.tabControlChannel.SelectedIndex == 0)
            {    // Configuration page
                this.RefreshConfiguration();
            }
            else
            {    // Data area page
                // A one-off full read of the alarm mode, limits and counter. The timer then
                // refreshes only the values that change.
                this.RefreshAlarmTypeDO(0);
                this.RefreshHighAlarmLimit();
                this.RefreshLowAlarmLimit();
                this.RefreshCounter();
                // Reset before enabling, so a new run needs six fresh failures in a row before
                // polling is suspended.
                this.m_iFailCount = 0;
                this.timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Allows digits, '.', ',', '-' and backspace (char 8). Whether the text is a valid number
        /// is checked when it is applied.
        /// </summary>
        private void txtAlarm_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Digits '0' to '9' pass through unchanged.
            if (e.KeyChar.CompareTo('0') >= 0 && e.KeyChar.CompareTo('9') <= 0)
            {
                e.Handled = false;
                return;
            }
            // Both '.' and ',' are accepted as separators. ConvertUSSingle decides at apply time
            // how the text parses.
            if (e.KeyChar.CompareTo('.') == 0 || e.KeyChar.CompareTo(',') == 0 || e.KeyChar.CompareTo('-') == 0)
            {
                e.Handled = false;
                return;
            }
            // Backspace is let through so that typed text can be deleted.
            if (e.KeyChar == (char)8)
            {
                e.Handled = false;
                return;
            }
            // Marking the event as handled drops every other key.
            e.Handled = true;
        }

        /// <summary>
        /// The extra SelectedIndex check guards against a tick that is already queued when the page
        /// changes.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            if (this.tabControlChannel.SelectedIndex == 1)
            {   // AI data page
                // The foreground is reset because a suspension turns it white.
                this.m_statusBarMain.Items[1].ForeColor = System.Drawing.Color.Black;
                // The text is rebuilt on every tick, and the count or failures are appended below.
                this.m_statusBarMain.Items[1].Text = "Polling (Interval=" + this.timer1.Interval.ToString() + "ms): ";
                // Short-circuit order: if the AI read fails, the alarm and counter reads are
                // skipped for that tick.
                if (this.RefreshAIValue() && this.RefreshAlarmTypeDO(2) && this.RefreshCounter())
                {
                    // Counts only ticks where all three reads succeed.
                    this.m_iScanCount++;
                    this.m_iFailCount = 0;
                    this.m_statusBarMain.Items[1].BackColor = System.Drawing.Color.Lime;
                    this.m_statusBarMain.Items[1].Text += this.m_iScanCount.ToString() + " times...";
                }
                else
                {
                    // For example, six ticks in a row with no reply bring this to 6, which trips
                    // the suspension below.
                    this.m_iFailCount++;
                    this.m_statusBarMain.Items[1].BackColor = System.Drawing.Color.Yellow;
                    this.m_statusBarMain.Items[1].Text += this.m_iFailCount.ToString() + " failures...";
                }

                // Six failures in a row (any success resets the count) suspend polling until the
                // tab is reselected.
                if (this.m_iFailCount > 5)
                {
                    // Turns off only the timer. Selecting the data tab again restarts it.
                    this.timer1.Enabled = false;
                    this.m_statusBarMain.Items[1].BackColor = System.Drawing.Color.Red;
                    this.m_statusBarMain.Items[1].ForeColor = System.Drawing.Color.White;
                    this.m_statusBarMain.Items[1].Text += " polling suspended!!";
                    MessageBox.Show("Failed more than 5 times! Please check the physical connection!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
                // m_iScanCount only grows on success. While it sits at a multiple of 50, including
                // 0 before the first success, every tick forces a collection.
                if ((this.m_iScanCount % 50) == 0)
                    GC.Collect();
            }
        }

        /// <summary>
        /// Takes combo indexes, not codes, so it serves both the Apply button and the file loader.
        /// Writes the whole config block, even for fields the user did not change.
        /// </summary>
        private void ApplyModule(int idxIntegration, int idxBaud, bool bChecksum, int idxInputRange, int idxDataformat)
        {
            // Assigned only in the address-change branch, where it carries the new address into
            // the node text.
            int iAddr;
            string szDeviceName = "";
            // Address 0 is reserved for initial mode, so the new address must be 1 to 255.
            if (this.numAddrDec.Value < 1)
            {
                MessageBox.Show("Please input decimal address between 1 ~ 255!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                this.numAddrDec.Value = 1;
                return;
            }
            // The check above leaves 1 to 255, so the conversion to byte fits.
            this.m_adamConfig.Address = System.Convert.ToByte(this.numAddrDec.Value);
            // Each index goes through the same library list that filled its combo box, so a stale
            // or -1 index reaches the library unchanged.
            this.m_adamConfig.Baudrate = Configuration.GetBaudrateCode(idxBaud);
            if (bChecksum)
                this.m_adamConfig.Checksum = Adam_Checksum.Enabled;
            else
                this.m_adamConfig.Checksum = Adam_Checksum.Disabled;
            // The fields are changed in place on m_adamConfig before the write, so after a failed
            // write it holds the requested values until the next RefreshConfiguration.
            this.m_adamConfig.TypeCode = AnalogInput.GetRangeCode(this.m_Adam4000Type, idxInputRange);
            this.m_adamConfig.Format = (Adam4000_DataFormat)AnalogInput.GetDataFormatCode(this.m_Adam4000Type, idxDataformat);
            this.m_adamConfig.Integration = (Adam4000_Integration)AnalogInput.GetIntegrationCode(AdamType.Adam4000, idxIntegration);
            // The command goes to the current m_iAddr, the address the module still answers at,
            // even when a new address is being written.
            if (this.adamCom.Configuration(this.m_iAddr).SetModuleConfig(this.m_adamConfig))
            {

                // When a configured module's address changes, the tree node, its Tag and m_iAddr
                // are moved to the new address. Later commands then reach the module at that
                // address. In initial mode the form stays on address 0.
                if (this.m_iAddr != 0 && this.m_iAddr != System.Convert.ToInt32(this.numAddrDec.Value))
                {
                    // Short model names used only for the tree node label.
                    if (this.m_Adam4000Type == Adam4000Type.Adam_4011)
                        szDeviceName = "4011";
                    else if (this.m_Adam4000Type == Adam4000Type.Adam_14011)
                        szDeviceName = "4011D";
                    else if (this.m_Adam4000Type == Adam4000Type.Adam_4012)
                        szDeviceName = "4012";
                    else if (this.m_Adam4000Type == Adam4000Type.Adam_4013)
                        szDeviceName = "4013";

                    this.m_ComTree.BeginUpdate();
                    // The node is the one currently selected in the shared tree, not one looked up
                    // by address.
                    TreeNode node = this.m_ComTree.SelectedNode;
                    // For example, a 4012 moved to address 18 gets Tag 18 and the text "4012(12)".
                    node.Tag = iAddr = System.Convert.ToInt32(this.numAddrDec.Value);
                    node.Text = szDeviceName + "(" + iAddr.ToString("X02") + ")";
                    this.m_ComTree.EndUpdate();
                    this.m_ComTree.Refresh();
                    // Moving m_iAddr before the read-back below lets RefreshConfiguration reach
                    // the module at its new address.
                    this.m_iAddr = System.Convert.ToInt32(this.numAddrDec.Value);
                }

                // Waits 10 s for the module to apply the new settings before reading them back.
                this.wait = new FormWait(10000);
                this.wait.ShowDialog();
                this.wait.Dispose();
                this.wait = null;
                MessageBox.Show("Change configuration done!", "Information");
                // Reads everything back, so the controls show what the module reports rather than
                // what was requested.
                this.RefreshConfiguration();
            }
            else
            {
                // Nothing is read back here, so the controls keep the user's edits.
                MessageBox.Show("Change configuration failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }


        private void btnApplyModule_Click(object sender, System.EventArgs e)
        {
            // Passes the combo indexes as they stand. Disabled controls still pass their last
            // selected values.
            this.ApplyModule(this.cbxIntegration.SelectedIndex, this.cbxBaud.SelectedIndex, this.chkboxChecksum.Checked, this.cbxInputRange.SelectedIndex, this.cbxDataformat.SelectedIndex);
        }

        /// <summary>
        /// Polling is paused while the modal calibration dialog sends its own commands on the same
        /// link. It resumes afterwards even if it was off before.
        /// </summary>
        private void btnZeroCalib_Click(object sender, System.EventArgs e)
        {
            // Stopped so that the calibration dialog's commands do not interleave with polling
            // ticks.
            this.timer1.Enabled = false;
            string szTitle;
            // The description comes from the library for the current range, and it reads
            // m_adamConfig, so the config must already be loaded.
            string szDesc = AnalogInput.GetZeroCalibrationName(this.m_Adam4000Type, this.m_adamConfig.TypeCode);
            if (this.m_Adam4000Type == Adam4000Type.Adam_4011)
                szTitle = "ADAM-4011 zero calibration";
            else if (this.m_Adam4000Type == Adam4000Type.Adam_14011)
                szTitle = "ADAM-4011D zero calibration";
            else if (this.m_Adam4000Type == Adam4000Type.Adam_4012)
                szTitle = "ADAM-4012 zero calibration";
            else
                szTitle = "ADAM-4013 zero calibration";
            // The -1 argument is passed through unchanged. The dialog gets the link, the address
            // and the type of calibration.
            FormAICalibration frmCalibration = new FormAICalibration(ref this.adamCom, FormAICalibration.CaliType.Zero,
                this.m_iAddr, -1, szTitle, szDesc);
            frmCalibration.ShowDialog();
            // Disposed right after the modal dialog returns, because ShowDialog does not dispose
            // the form.
            frmCalibration.Dispose();
            this.timer1.Enabled = true;
        }

        private void btnSpanCalib_Click(object sender, System.EventArgs e)
        {
            this.timer1.Enabled = false;
            string szTitle;
            // Same flow as zero calibration, with the span name and CaliType.Span.
            string szDesc = AnalogInput.GetSpanCalibrationName(this.m_Adam4000Type, this.m_adamConfig.TypeCode);
            if (this.m_Adam4000Type == Adam4000Type.Adam_4011)
                szTitle = "ADAM-4011 span calibration";
            else if (this.m_Adam4000Type == Adam4000Type.Adam_14011)
                szTitle = "ADAM-4011D span calibration";
            else if (this.m_Adam4000Type == Adam4000Type.Adam_4012)
                szTitle = "ADAM-4012 span calibration";
            else
                szTitle = "ADAM-4013 span calibration";
            FormAICalibration frmCalibration = new FormAICalibration(ref this.adamCom, FormAICalibration.CaliType.Span,
                this.m_iAddr, -1, szTitle, szDesc);
            frmCalibration.ShowDialog();
            frmCalibration.Dispose();
            this.timer1.Enabled = true;
        }

        /// <summary>
        /// The current CJC value is read first to seed the dialog. If the read fails, no dialog is
        /// shown.
        /// </summary>
        private void btnCjcCalib_Click(object sender, System.EventArgs e)
        {
            this.timer1.Enabled = false;
            string szTitle;
            // The CJC button is visible only for the 4011 and 4011D, so the else branch stands for
            // the 4011D.
            if (this.m_Adam4000Type == Adam4000Type.Adam_4011)
                szTitle = "ADAM-4011 CJC calibration";
            else
                szTitle = "ADAM-4011D CJC calibration";
            float fValue;
            // The CJC value is passed to the dialog as text from fValue.ToString().
            if (this.adamCom.AnalogInput(this.m_iAddr).GetCJCValue(out fValue))
            {
                FormCJCCalibration frmCalibration = new FormCJCCalibration(ref this.adamCom, this.m_iAddr, -1, szTitle, fValue.ToString());
                frmCalibration.ShowDialog();
                frmCalibration.Dispose();
            }
            else
            {
                MessageBox.Show("Get CJC calibration value failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            // Polling resumes on both the success and failure paths.
            this.timer1.Enabled = true;
        }

        private void btnApplyAlarmType_Click(object sender, System.EventArgs e)
        {
            // The timer is switched here rather than in ApplyAlarmType, because btnLoad_Click also
            // calls ApplyAlarmType.
            this.timer1.Enabled = false;
            this.ApplyAlarmType(this.cbxAlarmType.SelectedIndex);
            this.timer1.Enabled = true;
        }

        /// <summary>
        /// Converts the combo index to a mode code, writes it, waits 10 s, then re-reads the mode
        /// and button states.
        /// </summary>
        private void ApplyAlarmType(int idxAlarmType)
        {
            // The combo index is converted to a mode code through the model's list and cast to the
            // mode enum.
            if (this.adamCom.Alarm(this.m_iAddr).SetMode((Adam_AIAlarmMode)Alarm.GetModeCode(this.m_Adam4000Type, idxAlarmType)))
            {
                this.wait = new FormWait(10000);
                this.wait.ShowDialog();
                this.wait.Dispose();
                this.wait = null;
                MessageBox.Show("Change alarm type done!", "Information");
                // The full refresh also resets the DO and latch buttons for the new mode.
                this.RefreshAlarmTypeDO(0);
            }
            else
            {
                MessageBox.Show("Change alarm type failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        private void ApplyLowAlarm(string strLowAlarmVal)
        {
            // The try covers the parse and every later step, so an exception from any of them is
            // reported as an invalid limit.
            try
            {
                // Text that cannot be converted throws here and goes to the catch before anything
                // is sent.
                float lowAlarmVal = Advantech.IOUserCtl.ClassBasicFcn.ConvertUSSingle(strLowAlarmVal);
                // The 4011, 4011D and 4012 get a raw command string. Only the 4013 reaches the
                // else branch.
                if (this.m_Adam4000Type == Adam4000Type.Adam_4011 || this.m_Adam4000Type == Adam4000Type.Adam_14011 || this.m_Adam4000Type == Adam4000Type.Adam_4012)
                {
                    string strSend, strRecv;
                    // The float format has a positive part and a negative part separated by ';'.
                    // Zeros are inserted after the first character of each part until the positive
                    // part is 6 characters long, then '+' is prepended. For a format such as
                    // "0.000;-0.000" this gives "+00.000;-00.000", so 1.5 is sent as "+01.500".
                    string strTemp = AnalogInput.GetFloatFormat(this.m_adamConfig.TypeCode);
                    // split[0] is the positive format and split[1] is the negative one.
                    string[] split = strTemp.Split(new char[] { ';' });
                    // For example, a positive part "0.000" is 5 long, so one zero is inserted. A
                    // part already 6 or longer gets none.
                    int cnt = 6 - split[0].Length;
                    for (int count = 0; count < cnt; count++)
                    {
                        split[0] = split[0].Insert(1, "0");
                        split[1] = split[1].Insert(1, "0");
                    }
                    split[0] = split[0].Insert(0, "+");
                    strTemp = split[0] + ";" + split[1];
                    // The address goes as two hex digits, for example address 10 gives
                    // "@0ALO+01.500\r".
                    strSend = "@" + this.m_iAddr.ToString("X02") + "LO" + lowAlarmVal.ToString(strTemp) + "\r";
                    // Only the boolean result decides success. strRecv is not read here.
                    if (this.adamCom.AdamTransaction(strSend, out strRecv))
                    {
                        this.wait = new FormWait(10000);
                        this.wait.ShowDialog();
                        this.wait.Dispose();
                        this.wait = null;
                        MessageBox.Show("Change alarm limit done!", "Information");
                        // Reads the limit back so that the text box shows the module's value.
                        this.RefreshLowAlarmLimit();
                    }
                    else
                    {
                        MessageBox.Show("Change alarm limit failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    // 4013 path: the library call formats and sends the limit itself.
                    if (this.adamCom.Alarm(this.m_iAddr).SetLowLimit(lowAlarmVal))
                    {
                        this.wait = new FormWait(10000);
                        this.wait.ShowDialog();
                        this.wait.Dispose();
                        this.wait = null;
                        MessageBox.Show("Change alarm limit done!", "Information");
                        this.RefreshLowAlarmLimit();
                    }
                    else
                    {
                        MessageBox.Show("Change alarm limit failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                }
            }
            catch
            {
                MessageBox.Show("The alarm limit is invalid!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        private void btnApplyLowAlarm_Click(object sender, System.EventArgs e)
        {
            this.timer1.Enabled = false;
            // Passes the raw text box contents. Parsing happens inside ApplyLowAlarm.
            this.ApplyLowAlarm(this.txtLowAlarm.Text);
            this.timer1.Enabled = true;
        }

        /// <summary>
        /// Mirrors ApplyLowAlarm using the "HI" command and SetHighLimit. Keep the two in step.
        /// </summary>
        private void ApplyHighAlarm(string strHighAlarmVal)
        {
            try
            {
                // A text that cannot be converted goes to the catch, as in ApplyLowAlarm.
                float highAlarmVal = Advantech.IOUserCtl.ClassBasicFcn.ConvertUSSingle(strHighAlarmVal);
                if (this.m_Adam4000Type == Adam4000Type.Adam_4011 || this.m_Adam4000Type == Adam4000Type.Adam_14011 || this.m_Adam4000Type == Adam4000Type.Adam_4012)
                {
                    string strSend, strRecv;
                    // Same format padding as the low limit, built from the current type code.
                    string strTemp = AnalogInput.GetFloatFormat(this.m_adamConfig.TypeCode);
                    string[] split = strTemp.Split(new char[] { ';' });
                    int cnt = 6 - split[0].Length;
                    for (int count = 0; count < cnt; count++)
                    {
                        split[0] = split[0].Insert(1, "0");
                        split[1] = split[1].Insert(1, "0");
                    }
                    split[0] = split[0].Insert(0, "+");
                    strTemp = split[0] + ";" + split[1];
                    // With the padded format "+00.000;-00.000" and address 10, a limit of 2 is
                    // sent as "@0AHI+02.000\r".
                    strSend = "@" + this.m_iAddr.ToString("X02") + "HI" + highAlarmVal.ToString(strTemp) + "\r";
                    if (this.adamCom.AdamTransaction(strSend, out strRecv))
                    {
                        this.wait = new FormWait(10000);
                        this.wait.ShowDialog();
                        this.wait.Dispose();
                        this.wait = null;
                        MessageBox.Show("Change alarm limit done!", "Information");
                        // Reads the high limit back into its text box.
                        this.RefreshHighAlarmLimit();
                    }
                    else
                    {
                        MessageBox.Show("Change alarm limit failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    // 4013 path through the library call.
                    if (this.adamCom.Alarm(this.m_iAddr).SetHighLimit(highAlarmVal))
                    {
                        this.wait = new FormWait(10000);
                        this.wait.ShowDialog();
                        this.wait.Dispose();
                        this.wait = null;
                        MessageBox.Show("Change alarm limit done!", "Information");
                        this.RefreshHighAlarmLimit();
                    }
                    else
                    {
                        MessageBox.Show("Change alarm limit failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                }
            }
            catch
            {
                MessageBox.Show("The alarm limit is invalid!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        private void btnApplyHighAlarm_Click(object sender, System.EventArgs e)
        {
            this.timer1.Enabled = false;
            // Passes the raw text. Any parse or send failure is reported inside ApplyHighAlarm.
            this.ApplyHighAlarm(this.txtHighAlarm.Text);
            this.timer1.Enabled = true;
        }

        /// <summary>
        /// After clearing the latch, only the alarm lights are refreshed.
        /// </summary>
        private void btnClearLatch_Click(object sender, System.EventArgs e)
        {
            this.timer1.Enabled = false;
            // The button is enabled only in DOUpperHolding mode, although this handler does not
            // check the mode itself.
            if (this.adamCom.Alarm(this.m_iAddr).SetLatchClear())
            {
                this.RefreshAlarmTypeDO(2);
            }
            else
            {
                MessageBox.Show("Clear latch failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            this.timer1.Enabled = true;
        }

        /// <summary>
        /// Toggles DO-0 and resends DO-1 at its last displayed state, because SetAlarmDO writes
        /// both outputs together.
        /// </summary>
        private void btnDOCh0_Click(object sender, System.EventArgs e)
        {
            // Two outputs are always written together, so both entries must be filled.
            bool[] bValues = new bool[2];
            this.timer1.Enabled = false;
            // The new DO-0 state is the inverse of the displayed light. For example, low on and
            // high off sends {false, false}.
            if (this.adamLightLow.Value)
                bValues[0] = false;
            else
                bValues[0] = true;
            bValues[1] = this.adamLightHigh.Value;
            // On success only the lights are re-read, with type 2, so the combo box and button
            // states are left as they are.
            if (this.adamCom.Alarm(this.m_iAddr).SetAlarmDO(bValues))
                this.RefreshAlarmTypeDO(2);
            else
                MessageBox.Show("Set DO failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            this.timer1.Enabled = true;
        }

        /// <summary>
        /// Toggles DO-1 and resends DO-0 at its last displayed state.
        /// </summary>
        private void btnDOCh1_Click(object sender, System.EventArgs e)
        {
            bool[] bValues = new bool[2];
            this.timer1.Enabled = false;
            // DO-0 is resent from the low light's displayed state.
            bValues[0] = this.adamLightLow.Value;
            // Inverts the displayed DO-1 state. For example, low off and high off sends {false,
            // true}.
            if (this.adamLightHigh.Value)
                bValues[1] = false;
            else
                bValues[1] = true;
            if (this.adamCom.Alarm(this.m_iAddr).SetAlarmDO(bValues))
                this.RefreshAlarmTypeDO(2);
            else
                MessageBox.Show("Set DO failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            this.timer1.Enabled = true;
        }

        private void btnClearCounter_Click(object sender, System.EventArgs e)
        {
            this.timer1.Enabled = false;
            // Re-reads both the counter and the DI light after a successful clear.
            if (this.adamCom.Counter(this.m_iAddr).SetClear())
                this.RefreshCounter();
            else
                MessageBox.Show("Clear counter failed!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            this.timer1.Enabled = true;
        }

        /// <summary>
        /// The trend window receives the timer by ref and may change its interval while open. The
        /// interval is restored and polling resumed when it closes. While frmWaveScan is non-null,
        /// RefreshAIValue feeds it samples.
        /// </summary>
        private void btnWaveScan_Click(object sender, System.EventArgs e)
        {
            // The trend window takes over the timer, so polling must not be running when it
            // starts.
            this.timer1.Enabled = false;  // Stop polling other page.
            // One flag per channel. This module has a single channel, which is marked for
            // scanning.
            bool[] bScan = new bool[1];
            bScan[0] = true;
            float[] high = new float[1];
            float[] low = new float[1];
            string[] unit = new string[1];
            // Runs once, for channel 0, to give the trend window its scale and unit.
            for (int iCnt = 0; iCnt < 1; iCnt++)
            {
                // Same high and low lookup that RefreshAIValue uses to pin out-of-range samples.
                AnalogInput.GetRangeHighLow(this.m_adamConfig.TypeCode, out high[iCnt], out low[iCnt]);
                unit[iCnt] = AnalogInput.GetUnitName(this.m_Adam4000Type, this.m_adamConfig.TypeCode);
            }
            // Drops any earlier reference before a new window is created.
            if (frmWaveScan != null)
                this.frmWaveScan = null;
            // The timer is passed by ref, so ticks during the dialog still run timer1_Tick and
            // feed the graph through frmWaveScan.
            this.frmWaveScan = new FormWaveScan(this.m_Adam4000Type.ToString(), ref this.timer1,
                ref bScan, 1, ref high, ref low, ref unit, this.m_iInterval);
            this.frmWaveScan.ShowDialog();
            this.frmWaveScan.Dispose();
            // Cleared after Dispose, so RefreshAIValue stops forwarding samples.
            this.frmWaveScan = null;
            // Undoes any interval change made by the trend window before polling resumes.
            this.timer1.Interval = this.m_iInterval;
            this.timer1.Enabled = true;
        }

        /// <summary>
        /// Saves combo indexes rather than module codes, so a file only loads correctly while the
        /// library lists keep the same order. The limits are saved as the raw text box contents.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // Nothing is written unless the dialog returns OK.
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.Filter = "xml files (*.xml)|*.xml";
            saveFileDialog.FilterIndex = 2;
            saveFileDialog.RestoreDirectory = true;
            // Enum ToString gives the member name, so for example an Adam_4012 form suggests
            // "CFG_Adam_4012".
            saveFileDialog.FileName = "CFG_" + this.m_Adam4000Type.ToString();

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Creat a dataset and set the dataset name.	
                    DataSet dataset = new DataSet("CFG_" + this.m_Adam4000Type.ToString());
                    //---------------------tree structure--------------------
                    /* 
                    *  dataset
                    *     -module
                    *            -IntegrationTime
                    *            -Baudrate
                    *            -Checksum
                    *            -InputRange
                    *            -Dataformat
                    *            -AlarmType
                    *            -LowAlarmVal
                    *            -HighAlarmVal
                    *
                     */

                    DataTable table1 = new DataTable("Module");
                    table1.Columns.Add("IntegrationTime");
                    table1.Columns.Add("Baudrate");
                    table1.Columns.Add("Checksum");
                    table1.Columns.Add("InputRange");
                    table1.Columns.Add("Dataformat");
                    table1.Columns.Add("AlarmType");
                    table1.Columns.Add("LowAlarmVal");
                    table1.Columns.Add("HighAlarmVal");


                    DataRow rowMain = table1.NewRow();
                    // A combo box with no selection is saved as "-1".
                    rowMain["IntegrationTime"] = this.cbxIntegration.SelectedIndex.ToString();
                    rowMain["Baudrate"] = this.cbxBaud.SelectedIndex.ToString();
                    // bool.ToString() writes "True" or "False", which Convert.ToBoolean reads back
                    // on load.
                    rowMain["Checksum"] = this.chkboxChecksum.Checked.ToString();
                    rowMain["InputRange"] = this.cbxInputRange.SelectedIndex.ToString();
                    rowMain["Dataformat"] = this.cbxDataformat.SelectedIndex.ToString();
                    rowMain["AlarmType"] = this.cbxAlarmType.SelectedIndex.ToString();
                    // Limits are stored as typed, so on load they are parsed again by
                    // ApplyLowAlarm and ApplyHighAlarm.
                    rowMain["LowAlarmVal"] = this.txtLowAlarm.Text;
                    rowMain["HighAlarmVal"] = this.txtHighAlarm.Text;


                    // The table holds exactly one row, which the loader reads as Rows[0].
                    table1.Rows.Add(rowMain);
                    dataset.Tables.Add(table1);

                    // Wait cursor only around the write, and it is restored on success only.
                    Cursor.Current = Cursors.WaitCursor;
                    // Write the xml file.
                    ClassBasicFcn.SaveXmlDataset(saveFileDialog.FileName, ref dataset);
                    Cursor.Current = Cursors.Default;

                }
                catch (Exception ex)
                {
                    // Provide for exceptions.

                    MessageBox.Show(ex.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }
        /// <summary>
        /// The DataSet name must be "CFG_" plus this module type, so files for other types are
        /// rejected. Parse errors in any field end in the exception message box, and steps already
        /// applied stay applied.
        /// </summary>
        private void btnLoad_Click(object sender, System.EventArgs e)
        {
            // Nothing is read unless the dialog returns OK.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "xml files (*.xml)|*.xml";
            openFileDialog.FilterIndex = 0;
            openFileDialog.RestoreDirectory = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    DataSet dataset;
                    // Read the xml file.
                    if (ClassBasicFcn.GetXmlDataset(openFileDialog.FileName, out dataset))
                    {
                        // For example, a file saved from a 4012 form is rejected by a 4013 form.
                        if (dataset.DataSetName != "CFG_" + this.m_Adam4000Type.ToString())
                        {
                            MessageBox.Show("The file is illegal!\nPlease select the configuration file of " + this.m_Adam4000Type.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        // A missing "Module" table skips every apply step, and only the repaint
                        // below runs.
                        DataTable Moduletable = dataset.Tables["Module"];
                        if (Moduletable != null)
                        {
                            // At address 0 every module field comes from the file. Otherwise only
                            // the input range is taken from it, and the other fields are resent
                            // with their current values.
                            if (this.m_iAddr == 0)
                                this.ApplyModule(Convert.ToInt32(Moduletable.Rows[0]["IntegrationTime"].ToString()),
                                    Convert.ToInt32(Moduletable.Rows[0]["Baudrate"].ToString()),
                                    Convert.ToBoolean(Moduletable.Rows[0]["Checksum"].ToString()),
                                    Convert.ToInt32(Moduletable.Rows[0]["InputRange"].ToString()),
                                    Convert.ToInt32(Moduletable.Rows[0]["Dataformat"].ToString()));
                            else
                            {
                                // The notice is shown before ApplyModule runs, so the user sees it
                                // even if the write then fails.
                                MessageBox.Show("Basic module setting can only be set at initial mode.\nEx: Baudrate, Checksum, Protocol, Dataformat", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // Current combo indexes are resent for every field except the
                                // input range, which comes from the file.
                                this.ApplyModule(this.cbxIntegration.SelectedIndex,
                                    this.cbxBaud.SelectedIndex,
                                    this.chkboxChecksum.Checked,
                                    Convert.ToInt32(Moduletable.Rows[0]["InputRange"].ToString()),
                                    this.cbxDataformat.SelectedIndex);
                            }
                            // The alarm type, low limit and high limit are applied in that order,
                            // each with its own 10 s wait and message. The 4013 takes the
                            // SetLowLimit and SetHighLimit path for the limits.
                            this.ApplyAlarmType(Convert.ToInt32(Moduletable.Rows[0]["AlarmType"].ToString()));
                            // Each limit goes through the same parse and send path as the Apply
                            // buttons, including the 10 s wait.
                            this.ApplyLowAlarm(Moduletable.Rows[0]["LowAlarmVal"].ToString());
                            this.ApplyHighAlarm(Moduletable.Rows[0]["HighAlarmVal"].ToString());
                        }
                        // Repaints the form once all the modal waits and messages have closed.
                        Update();
                    }
                }
                catch (Exception ex)
                {
                    // Provide for exceptions.

                    MessageBox.Show(ex.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }
        #endregion




    }
}
