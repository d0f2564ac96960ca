/*
 * Provides the configuration and monitoring page for an ADAM-4017 or ADAM-4018 analog input module
 * reached through a shared AdamCom link at address m_iAddr. The constructor fills the combo boxes
 * from the Configuration and AnalogInput lookup tables and the firmware checks, and Load reads the
 * module config and channel mask. On the "Module setting" tab, RefreshConfiguration copies the
 * module config into the controls, and Apply or Load from file sends it back through ApplyModule,
 * which then reads it again. On the "Data area" tab, timer1 polls RefreshAIValues, which fills
 * eight text boxes and also feeds the trend form while that form is open. The calibration,
 * channel-apply and trend handlers stop timer1 around their modal dialogs and restart it
 * afterwards, and Save/Load write combobox indices and the channel mask to an XML DataSet.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Data;

using Advantech.Adam;
using Advantech.Common;
using Advantech.IOUserCtl;

namespace Advantech.AdamForm
{
	/// <summary>
	/// Summary description for FormAdam4017_18.
	/// </summary>
	public class FormAdam4017_18 : System.Windows.Forms.Form
    {
        private TabControl tabControlChannel;
        private TabPage tabPageModule;
        private Button btnApplyModule;
        private ComboBox cbxIntegration;
        private ComboBox cbxInputRange;
        private Label label7;
        private Label label8;
        private NumericUpDown numAddrDec;
        private Label label6;
        private TextBox txtAddrHex;
        private Label label5;
        private ComboBox cbxBaud;
        private Label label4;
        private CheckBox chkboxChecksum;
        private Label label3;
        private Label label2;
        private TextBox txtVersion;
        private Label label1;
        private TabPage tabPageDataArea;
        private TabControl tabControl1;
        private TabPage tabPageChannel;
        private Button btnApplyCh;
        private CheckBox chkboxCh7;
        private TextBox txtAIValue7;
        private CheckBox chkboxCh6;
        private TextBox txtAIValue6;
        private CheckBox chkboxCh5;
        private TextBox txtAIValue5;
        private CheckBox chkboxCh4;
        private TextBox txtAIValue4;
        private CheckBox chkboxCh3;
        private TextBox txtAIValue3;
        private CheckBox chkboxCh2;
        private TextBox txtAIValue2;
        private CheckBox chkboxCh1;
        private TextBox txtAIValue1;
        private CheckBox chkboxCh0;
        private TextBox txtAIValue0;
        private Panel panelCalibration;
        private Button btnCjcCalib;
        private Button btnSpanCalib;
        private Button btnZeroCalib;
        private Label lblTitle;
        /// <summary>
        /// Drives polling of the input values. Its Interval is m_iInterval, and the tab handler,
        /// the button handlers and the failure limit in timer1_Tick switch it on and off.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Tree owned by the caller. ApplyModule renames its selected node and changes that node's
		/// Tag when a non-zero address is changed.
		/// </summary>
		private TreeView m_ComTree;
		/// <summary>
		/// Shared status strip. Item 0 holds the module name, item 1 the polling state, and item 2
		/// an error text that grows with each failure until a tab switch clears it.
		/// </summary>
		private StatusStrip m_statusBarMain;
		private AdamCom adamCom;
		private Adam4000Type m_Adam4000Type;
		/// <summary>
		/// Module config read by GetModuleConfig. The constructor sets it to null, and ApplyModule,
		/// the value formatting, calibration and trend code all read its TypeCode and Format.
		/// </summary>
		private Adam4000Config m_adamConfig;
		/// <summary>
		/// Bus address this page talks to. The value 0 is the initial mode, in which the serial
		/// settings become editable. ApplyModule replaces it when the address is changed
		/// successfully.
		/// </summary>
		private int m_iAddr;
		/// <summary>
		/// Poll period in milliseconds, given to timer1 and to the trend form.
		/// </summary>
		private int m_iInterval;
		/// <summary>
		/// Count of consecutive failed polls. It returns to zero on every success, on Load and each
		/// time the data tab is entered.
		/// </summary>
		private int m_iFailCount;
		/// <summary>
		/// Total number of successful polls since Load. Tab switches do not reset it, so the status
		/// text keeps counting across visits to the data tab.
		/// </summary>
		private int m_iScanCount;
        private Button btnWaveScan;
        private FormWait wait;
        /// <summary>
        /// Trend dialog currently open, or null. RefreshAIValues checks it on each tick to decide
        /// whether to push readings to the graph.
        /// </summary>
        private FormWaveScan frmWaveScan;
        private GroupBox gbxConfig;
        private Button btnSave;
        private Button btnLoad;
        /// <summary>
        /// Channel enable mask as last read from the module by RefreshChannelEnable. The trend form
        /// receives it by ref, and Save writes it to the file.
        /// </summary>
        private bool[] m_bEnable;
        private ComboBox cbxDataformat;
        private Label labelDataFormat;
        private Button btnFWUpdate;
        private ComboBox cbxCOMSetting;
        private Label labelCOMSetting;
        /// <summary>
        /// Number of analog channels for this module type. It sizes the calibration range arrays,
        /// the trend limit arrays and the saved AiMask columns.
        /// </summary>
        private int m_iAiTotal;

        /// <summary>
        /// The arguments are only stored here. Module queries in the constructor go through the
        /// adamCom argument, and the field copy is used after that.
        /// </summary>
        public FormAdam4017_18(ref StatusStrip statusBarMain, ref TreeView tree, ref AdamCom adamCom, int i_iAddr, Adam4000Type i_Adam4000Type, int i_iInterval)
		{
            // The wait cursor covers the firmware queries made in this constructor and in Load,
            // and Load puts the default cursor back.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_ComTree = tree;
			m_statusBarMain = statusBarMain;
			this.adamCom = adamCom;
			m_iAddr = i_iAddr;
			m_Adam4000Type = i_Adam4000Type;
			m_adamConfig = null;
			m_iInterval = i_iInterval;

            int i, iCount;
            // The baud list is filled in index order. cbxBaud.SelectedIndex therefore maps back to
            // a code through GetBaudrateCode(idx) in ApplyModule and to an index through
            // GetBaudrateIndex in RefreshConfiguration.
            iCount = Configuration.GetBaudrateTotal();
            for (i = 0; i < iCount; i++)
            {
                cbxBaud.Items.Add(Configuration.GetBaudrateName(Configuration.GetBaudrateCode(i)));
            }

            // On a 4017, the length of the input-range list depends on the firmware check for
            // 4.00. Saved range indices depend on this list.
            if (m_Adam4000Type == Adam4000Type.ADAM_4017)
            {
                // ChkFwSup takes the shared link by ref and is compared with 1 here and at every
                // other call site; any other result chooses the shorter standard range list.
                if (UtClass.ChkFwSup(ref adamCom, m_iAddr, (float)4.00) == 1)
                    iCount = AnalogInput.GetRangeTotalEx(m_Adam4000Type);
                else
                    iCount = AnalogInput.GetRangeTotal(m_Adam4000Type);
            }
            else
            {
                iCount = AnalogInput.GetRangeTotal(m_Adam4000Type);
            }

            for (i = 0; i < iCount; i++)
            {
				// Each entry is named from the code at position i. The combobox index and the
				// AnalogInput range index are therefore the same number, which ApplyModule relies
				// on when it calls GetRangeCode.
				cbxInputRange.Items.Add(AnalogInput.GetRangeName(m_Adam4000Type, AnalogInput.GetRangeCode(m_Adam4000Type, i)));
            }
            // The integration list uses the generic Adam4000 tables, not the module-specific type,
            // so it is the same for both modules.
            for (i = 0; i < AnalogInput.GetIntegrationTotal(AdamType.Adam4000); i++)
            {
                cbxIntegration.Items.Add(AnalogInput.GetIntegrationName(AdamType.Adam4000, AnalogInput.GetIntegrationCode(AdamType.Adam4000, i)));
            }

            // Only the 4017 and 4018 set a title. Any other type keeps the designer text
            // "ADAM-40XX" and leaves the status item unchanged.
            if (m_Adam4000Type == Adam4000Type.ADAM_4017)
            {
                lblTitle.Text = "ADAM-4017";
                m_statusBarMain.Items[0].Text = "ADAM-4017:";
            }
            else if (m_Adam4000Type == Adam4000Type.ADAM_4018)
            {
                lblTitle.Text = "ADAM-4018";
                m_statusBarMain.Items[0].Text = "ADAM-4018:";
                // CJC calibration is offered only on the 4018.
                btnCjcCalib.Visible = true;
            }

            // These two strings are matched literally in RefreshConfiguration and
            // btnApplyModule_Click, so renaming either one breaks the mapping to
            // Adam4000_DataFormat.
            cbxDataformat.Items.Add("Engineering Unit");
            cbxDataformat.Items.Add("Two's complement Hexadecimal");

            // This is read before Load runs, so the arrays sized from it in later handlers always
            // have a defined length.
            m_iAiTotal = AnalogInput.GetChannelTotal(m_Adam4000Type);

            if (m_Adam4000Type == Adam4000Type.ADAM_4017)
            {
                // The firmware update button and the COM setting are shown only on a 4017 for
                // which ChkFwSup reports 1. RefreshConfiguration enables them only at address 0.
                if (UtClass.ChkFwSup(ref adamCom, m_iAddr, 3) == 1)
                {
                    btnFWUpdate.Visible = true;
                }

                if (UtClass.ChkFwSup(ref adamCom, m_iAddr, (float)4.03) == 1)
                {
                    // A default selection is needed because ApplyModule and Save read
                    // SelectedIndex even when the module is never queried.
                    cbxCOMSetting.SelectedIndex = 0;
                    cbxCOMSetting.Visible = true;
                    labelCOMSetting.Visible = true;
                }
            }
        }

        /// <summary>
        /// Disabling the panel blocks all three calibration buttons together, whatever their own
        /// Enabled flags are.
        /// </summary>
        public void EnableCalibration(bool bEnable)
        {
            panelCalibration.Enabled = bEnable;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components created by the designer, here timer1, are owned by the
			// container. The serial link and the tree belong to the caller.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Designer-generated layout. The event wiring here connects the tab change, timer tick,
        /// button clicks, Load and Closing to the handlers below, and renaming a handler requires
        /// changing it here too.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdam4017_18));
            this.tabControlChannel = new System.Windows.Forms.TabControl();
            this.tabPageModule = new System.Windows.Forms.TabPage();
            this.cbxCOMSetting = new System.Windows.Forms.ComboBox();
            this.labelCOMSetting = new System.Windows.Forms.Label();
            this.btnFWUpdate = new System.Windows.Forms.Button();
            this.cbxDataformat = new System.Windows.Forms.ComboBox();
            this.labelDataFormat = new System.Windows.Forms.Label();
            this.gbxConfig = new System.Windows.Forms.GroupBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnApplyModule = new System.Windows.Forms.Button();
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageChannel = new System.Windows.Forms.TabPage();
            this.btnWaveScan = new System.Windows.Forms.Button();
            this.btnApplyCh = new System.Windows.Forms.Button();
            this.chkboxCh7 = new System.Windows.Forms.CheckBox();
            this.txtAIValue7 = new System.Windows.Forms.TextBox();
            this.chkboxCh6 = new System.Windows.Forms.CheckBox();
            this.txtAIValue6 = new System.Windows.Forms.TextBox();
            this.chkboxCh5 = new System.Windows.Forms.CheckBox();
            this.txtAIValue5 = new System.Windows.Forms.TextBox();
            this.chkboxCh4 = new System.Windows.Forms.CheckBox();
            this.txtAIValue4 = new System.Windows.Forms.TextBox();
            this.chkboxCh3 = new System.Windows.Forms.CheckBox();
            this.txtAIValue3 = new System.Windows.Forms.TextBox();
            this.chkboxCh2 = new System.Windows.Forms.CheckBox();
            this.txtAIValue2 = new System.Windows.Forms.TextBox();
            this.chkboxCh1 = new System.Windows.Forms.CheckBox();
            this.txtAIValue1 = new System.Windows.Forms.TextBox();
            this.chkboxCh0 = new System.Windows.Forms.CheckBox();
            this.txtAIValue0 = new System.Windows.Forms.TextBox();
            this.panelCalibration = new System.Windows.Forms.Panel();
            this.btnCjcCalib = new System.Windows.Forms.Button();
            this.btnSpanCalib = new System.Windows.Forms.Button();
            this.btnZeroCalib = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabControlChannel.SuspendLayout();
            this.tabPageModule.SuspendLayout();
            this.gbxConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAddrDec)).BeginInit();
            this.tabPageDataArea.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageChannel.SuspendLayout();
            this.panelCalibration.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlChannel
            // 
            this.tabControlChannel.Controls.Add(this.tabPageModule);
            this.tabControlChannel.Controls.Add(this.tabPageDataArea);
            this.tabControlChannel.Location = new System.Drawing.Point(8, 32);
            this.tabControlChannel.Name = "tabControlChannel";
            this.tabControlChannel.SelectedIndex = 0;
            this.tabControlChannel.Size = new System.Drawing.Size(552, 384);
            this.tabControlChannel.TabIndex = 0;
            this.tabControlChannel.SelectedIndexChanged += new System.EventHandler(this.tabControlChannel_SelectedIndexChanged);
            // 
            // tabPageModule
            // 
            this.tabPageModule.Controls.Add(this.cbxCOMSetting);
            this.tabPageModule.Controls.Add(this.labelCOMSetting);
            this.tabPageModule.Controls.Add(this.btnFWUpdate);
            this.tabPageModule.Controls.Add(this.cbxDataformat);
            this.tabPageModule.Controls.Add(this.labelDataFormat);
            this.tabPageModule.Controls.Add(this.gbxConfig);
            this.tabPageModule.Controls.Add(this.btnApplyModule);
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
            this.tabPageModule.Size = new System.Drawing.Size(544, 357);
            this.tabPageModule.TabIndex = 0;
            this.tabPageModule.Text = "Module setting";
            // 
            // btnFWUpdate
            // 
            this.btnFWUpdate.Enabled = false;
            this.btnFWUpdate.Location = new System.Drawing.Point(256, 112);
            this.btnFWUpdate.Name = "btnFWUpdate";
            this.btnFWUpdate.Size = new System.Drawing.Size(80, 24);
            this.btnFWUpdate.TabIndex = 31;
            this.btnFWUpdate.Text = "F/W Update";
            this.btnFWUpdate.Visible = false;
            this.btnFWUpdate.Click += new System.EventHandler(this.btnFWUpdate_Click);
            // 
            // cbxDataformat
            // 
            this.cbxDataformat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDataformat.Location = new System.Drawing.Point(136, 208);
            this.cbxDataformat.Name = "cbxDataformat";
            this.cbxDataformat.Size = new System.Drawing.Size(200, 22);
            this.cbxDataformat.TabIndex = 30;
            this.cbxDataformat.Visible = false;
            // 
            // labelDataFormat
            // 
            this.labelDataFormat.Location = new System.Drawing.Point(16, 208);
            this.labelDataFormat.Name = "labelDataFormat";
            this.labelDataFormat.Size = new System.Drawing.Size(112, 24);
            this.labelDataFormat.TabIndex = 29;
            this.labelDataFormat.Text = "Data format:";
            this.labelDataFormat.Visible = false;
            // 
            // gbxConfig
            // 
            this.gbxConfig.Controls.Add(this.btnSave);
            this.gbxConfig.Controls.Add(this.btnLoad);
            this.gbxConfig.Location = new System.Drawing.Point(386, 80);
            this.gbxConfig.Name = "gbxConfig";
            this.gbxConfig.Size = new System.Drawing.Size(142, 103);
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
            // btnApplyModule
            // 
            this.btnApplyModule.Location = new System.Drawing.Point(400, 16);
            this.btnApplyModule.Name = "btnApplyModule";
            this.btnApplyModule.Size = new System.Drawing.Size(118, 27);
            this.btnApplyModule.TabIndex = 8;
            this.btnApplyModule.Text = "Apply change";
            this.btnApplyModule.Click += new System.EventHandler(this.btnApplyModule_Click);
            // 
            // cbxIntegration
            // 
            this.cbxIntegration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxIntegration.Enabled = false;
            this.cbxIntegration.Location = new System.Drawing.Point(136, 176);
            this.cbxIntegration.Name = "cbxIntegration";
            this.cbxIntegration.Size = new System.Drawing.Size(112, 22);
            this.cbxIntegration.TabIndex = 7;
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
            this.label7.Location = new System.Drawing.Point(16, 176);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(112, 24);
            this.label7.TabIndex = 3;
            this.label7.Text = "Integration time:";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(16, 144);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(112, 24);
            this.label8.TabIndex = 4;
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
            this.txtVersion.Size = new System.Drawing.Size(112, 20);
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
            // tabPageDataArea
            // 
            this.tabPageDataArea.Controls.Add(this.tabControl1);
            this.tabPageDataArea.Controls.Add(this.panelCalibration);
            this.tabPageDataArea.Location = new System.Drawing.Point(4, 22);
            this.tabPageDataArea.Name = "tabPageDataArea";
            this.tabPageDataArea.Size = new System.Drawing.Size(544, 358);
            this.tabPageDataArea.TabIndex = 1;
            this.tabPageDataArea.Text = "Data area";
            this.tabPageDataArea.Visible = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageChannel);
            this.tabControl1.Location = new System.Drawing.Point(8, 144);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(528, 208);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageChannel
            // 
            this.tabPageChannel.Controls.Add(this.btnWaveScan);
            this.tabPageChannel.Controls.Add(this.btnApplyCh);
            this.tabPageChannel.Controls.Add(this.chkboxCh7);
            this.tabPageChannel.Controls.Add(this.txtAIValue7);
            this.tabPageChannel.Controls.Add(this.chkboxCh6);
            this.tabPageChannel.Controls.Add(this.txtAIValue6);
            this.tabPageChannel.Controls.Add(this.chkboxCh5);
            this.tabPageChannel.Controls.Add(this.txtAIValue5);
            this.tabPageChannel.Controls.Add(this.chkboxCh4);
            this.tabPageChannel.Controls.Add(this.txtAIValue4);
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
            this.btnWaveScan.Location = new System.Drawing.Point(408, 112);
            this.btnWaveScan.Name = "btnWaveScan";
            this.btnWaveScan.Size = new System.Drawing.Size(104, 32);
            this.btnWaveScan.TabIndex = 23;
            this.btnWaveScan.Text = "Trend Log";
            this.btnWaveScan.Click += new System.EventHandler(this.btnWaveScan_Click);
            // 
            // btnApplyCh
            // 
            this.btnApplyCh.Location = new System.Drawing.Point(408, 24);
            this.btnApplyCh.Name = "btnApplyCh";
            this.btnApplyCh.Size = new System.Drawing.Size(104, 32);
            this.btnApplyCh.TabIndex = 22;
            this.btnApplyCh.Text = "Apply change";
            this.btnApplyCh.Click += new System.EventHandler(this.btnApplyCh_Click);
            // 
            // chkboxCh7
            // 
            this.chkboxCh7.Location = new System.Drawing.Point(216, 120);
            this.chkboxCh7.Name = "chkboxCh7";
            this.chkboxCh7.Size = new System.Drawing.Size(64, 24);
            this.chkboxCh7.TabIndex = 21;
            this.chkboxCh7.Text = "Ch-7";
            // 
            // txtAIValue7
            // 
            this.txtAIValue7.Location = new System.Drawing.Point(288, 120);
            this.txtAIValue7.Name = "txtAIValue7";
            this.txtAIValue7.ReadOnly = true;
            this.txtAIValue7.Size = new System.Drawing.Size(104, 20);
            this.txtAIValue7.TabIndex = 2;
            this.txtAIValue7.TabStop = false;
            // 
            // chkboxCh6
            // 
            this.chkboxCh6.Location = new System.Drawing.Point(216, 88);
            this.chkboxCh6.Name = "chkboxCh6";
            this.chkboxCh6.Size = new System.Drawing.Size(64, 24);
            this.chkboxCh6.TabIndex = 20;
            this.chkboxCh6.Text = "Ch-6";
            // 
            // txtAIValue6
            // 
            this.txtAIValue6.Location = new System.Drawing.Point(288, 88);
            this.txtAIValue6.Name = "txtAIValue6";
            this.txtAIValue6.ReadOnly = true;
            this.txtAIValue6.Size = new System.Drawing.Size(104, 20);
            this.txtAIValue6.TabIndex = 4;
            this.txtAIValue6.TabStop = false;
            // 
            // chkboxCh5
            // 
            this.chkboxCh5.Location = new System.Drawing.Point(216, 56);
            this.chkboxCh5.Name = "chkboxCh5";
            this.chkboxCh5.Size = new System.Drawing.Size(64, 24);
            this.chkboxCh5.TabIndex = 19;
            this.chkboxCh5.Text = "Ch-5";
            // 
            // txtAIValue5
            // 
            this.txtAIValue5.Location = new System.Drawing.Point(288, 56);
            this.txtAIValue5.Name = "txtAIValue5";
            this.txtAIValue5.ReadOnly = true;
            this.txtAIValue5.Size = new System.Drawing.Size(104, 20);
            this.txtAIValue5.TabIndex = 6;
            this.txtAIValue5.TabStop = false;
            // 
            // chkboxCh4
            // 
            this.chkboxCh4.Location = new System.Drawing.Point(216, 24);
            this.chkboxCh4.Name = "chkboxCh4";
            this.chkboxCh4.Size = new System.Drawing.Size(64, 24);
            this.chkboxCh4.TabIndex = 18;
            this.chkboxCh4.Text = "Ch-4";
            // 
            // txtAIValue4
            // 
            this.txtAIValue4.Location = new System.Drawing.Point(288, 24);
            this.txtAIValue4.Name = "txtAIValue4";
            this.txtAIValue4.ReadOnly = true;
            this.txtAIValue4.Size = new System.Drawing.Size(104, 20);
            this.txtAIValue4.TabIndex = 8;
            this.txtAIValue4.TabStop = false;
            // 
            // chkboxCh3
            // 
            this.chkboxCh3.Location = new System.Drawing.Point(16, 120);
            this.chkboxCh3.Name = "chkboxCh3";
            this.chkboxCh3.Size = new System.Drawing.Size(64, 24);
            this.chkboxCh3.TabIndex = 17;
            this.chkboxCh3.Text = "Ch-3";
            // 
            // txtAIValue3
            // 
            this.txtAIValue3.Location = new System.Drawing.Point(88, 120);
            this.txtAIValue3.Name = "txtAIValue3";
            this.txtAIValue3.ReadOnly = true;
            this.txtAIValue3.Size = new System.Drawing.Size(104, 20);
            this.txtAIValue3.TabIndex = 10;
            this.txtAIValue3.TabStop = false;
            // 
            // chkboxCh2
            // 
            this.chkboxCh2.Location = new System.Drawing.Point(16, 88);
            this.chkboxCh2.Name = "chkboxCh2";
            this.chkboxCh2.Size = new System.Drawing.Size(64, 24);
            this.chkboxCh2.TabIndex = 16;
            this.chkboxCh2.Text = "Ch-2";
            // 
            // txtAIValue2
            // 
            this.txtAIValue2.Location = new System.Drawing.Point(88, 88);
            this.txtAIValue2.Name = "txtAIValue2";
            this.txtAIValue2.ReadOnly = true;
            this.txtAIValue2.Size = new System.Drawing.Size(104, 20);
            this.txtAIValue2.TabIndex = 12;
            this.txtAIValue2.TabStop = false;
            // 
            // chkboxCh1
            // 
            this.chkboxCh1.Location = new System.Drawing.Point(16, 56);
            this.chkboxCh1.Name = "chkboxCh1";
            this.chkboxCh1.Size = new System.Drawing.Size(64, 24);
            this.chkboxCh1.TabIndex = 15;
            this.chkboxCh1.Text = "Ch-1";
            // 
            // txtAIValue1
            // 
            this.txtAIValue1.Location = new System.Drawing.Point(88, 56);
            this.txtAIValue1.Name = "txtAIValue1";
            this.txtAIValue1.ReadOnly = true;
            this.txtAIValue1.Size = new System.Drawing.Size(104, 20);
            this.txtAIValue1.TabIndex = 14;
            this.txtAIValue1.TabStop = false;
            // 
            // chkboxCh0
            // 
            this.chkboxCh0.Location = new System.Drawing.Point(16, 24);
            this.chkboxCh0.Name = "chkboxCh0";
            this.chkboxCh0.Size = new System.Drawing.Size(64, 24);
            this.chkboxCh0.TabIndex = 14;
            this.chkboxCh0.Text = "Ch-0";
            // 
            // txtAIValue0
            // 
            this.txtAIValue0.Location = new System.Drawing.Point(88, 24);
            this.txtAIValue0.Name = "txtAIValue0";
            this.txtAIValue0.ReadOnly = true;
            this.txtAIValue0.Size = new System.Drawing.Size(104, 20);
            this.txtAIValue0.TabIndex = 16;
            this.txtAIValue0.TabStop = false;
            // 
            // panelCalibration
            // 
            this.panelCalibration.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCalibration.Controls.Add(this.btnCjcCalib);
            this.panelCalibration.Controls.Add(this.btnSpanCalib);
            this.panelCalibration.Controls.Add(this.btnZeroCalib);
            this.panelCalibration.Enabled = false;
            this.panelCalibration.Location = new System.Drawing.Point(400, 8);
            this.panelCalibration.Name = "panelCalibration";
            this.panelCalibration.Size = new System.Drawing.Size(136, 128);
            this.panelCalibration.TabIndex = 1;
            // 
            // btnCjcCalib
            // 
            this.btnCjcCalib.BackColor = System.Drawing.SystemColors.Control;
            this.btnCjcCalib.Location = new System.Drawing.Point(8, 88);
            this.btnCjcCalib.Name = "btnCjcCalib";
            this.btnCjcCalib.Size = new System.Drawing.Size(120, 32);
            this.btnCjcCalib.TabIndex = 13;
            this.btnCjcCalib.Text = "CJC calibration";
            this.btnCjcCalib.UseVisualStyleBackColor = false;
            this.btnCjcCalib.Visible = false;
            this.btnCjcCalib.Click += new System.EventHandler(this.btnCjcCalib_Click);
            // 
            // btnSpanCalib
            // 
            this.btnSpanCalib.BackColor = System.Drawing.SystemColors.Control;
            this.btnSpanCalib.Location = new System.Drawing.Point(8, 48);
            this.btnSpanCalib.Name = "btnSpanCalib";
            this.btnSpanCalib.Size = new System.Drawing.Size(120, 32);
            this.btnSpanCalib.TabIndex = 12;
            this.btnSpanCalib.Text = "Span calibration";
            this.btnSpanCalib.UseVisualStyleBackColor = false;
            this.btnSpanCalib.Click += new System.EventHandler(this.btnSpanCalib_Click);
            // 
            // btnZeroCalib
            // 
            this.btnZeroCalib.BackColor = System.Drawing.SystemColors.Control;
            this.btnZeroCalib.Location = new System.Drawing.Point(8, 8);
            this.btnZeroCalib.Name = "btnZeroCalib";
            this.btnZeroCalib.Size = new System.Drawing.Size(120, 32);
            this.btnZeroCalib.TabIndex = 11;
            this.btnZeroCalib.Text = "Zero calibration";
            this.btnZeroCalib.UseVisualStyleBackColor = false;
            this.btnZeroCalib.Click += new System.EventHandler(this.btnZeroCalib_Click);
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
            // cbxCOMSetting
            // 
            this.cbxCOMSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCOMSetting.Enabled = false;
            this.cbxCOMSetting.Items.AddRange(new object[] {
            "None Parity, 8 Bits, 1 Stop",
            "Even Parity, 8 Bits, 1 Stop",
            "Odd Parity, 8 Bits, 1 Stop",
            "None Parity, 8 Bits, 2 Stop"});
            this.cbxCOMSetting.Location = new System.Drawing.Point(136, 242);
            this.cbxCOMSetting.Name = "cbxCOMSetting";
            this.cbxCOMSetting.Size = new System.Drawing.Size(168, 22);
            this.cbxCOMSetting.TabIndex = 25;
            this.cbxCOMSetting.Visible = false;
            // 
            // labelCOMSetting
            // 
            this.labelCOMSetting.Location = new System.Drawing.Point(16, 242);
            this.labelCOMSetting.Name = "labelCOMSetting";
            this.labelCOMSetting.Size = new System.Drawing.Size(112, 32);
            this.labelCOMSetting.TabIndex = 26;
            this.labelCOMSetting.Text = "Device Com Setting:";
            this.labelCOMSetting.Visible = false;
            // 
            // FormAdam4017_18
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(576, 430);
            this.Controls.Add(this.tabControlChannel);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormAdam4017_18";
            this.Text = "FormAdam4017_18";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAdam4017_18_Closing);
            this.Load += new System.EventHandler(this.FormAdam4017_18_Load);
            this.tabControlChannel.ResumeLayout(false);
            this.tabPageModule.ResumeLayout(false);
            this.tabPageModule.PerformLayout();
            this.gbxConfig.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numAddrDec)).EndInit();
            this.tabPageDataArea.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageChannel.ResumeLayout(false);
            this.tabPageChannel.PerformLayout();
            this.panelCalibration.ResumeLayout(false);
            this.ResumeLayout(false);

		}

        /// <summary>
        /// Reads the configuration first so that m_adamConfig and txtVersion are set before
        /// anything that depends on them runs. Polling is not started here: it starts only when the
        /// data tab is selected.
        /// </summary>
        private void FormAdam4017_18_Load(object sender, System.EventArgs e)
        {
            // Fills m_adamConfig, the combo selections and txtVersion. RefreshAIValues later uses
            // txtVersion to choose its hex or float path.
            RefreshConfiguration();
            RefreshChannelEnable();
            m_iFailCount = 0;
            m_iScanCount = 0;
            // Only the interval is set. timer1.Enabled stays false until
            // tabControlChannel_SelectedIndexChanged turns it on.
            timer1.Interval = m_iInterval;

            // Calibration buttons stay disabled unless ClassBasicFcn grants the calibration key.
            EnableCalibration(ClassBasicFcn.GetEnableCalibrationKey());

            // Ends the wait cursor set at the start of the constructor.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Also runs when btnFWUpdate_Click closes the form after a download-mode request.
        /// </summary>
        private void FormAdam4017_18_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Stops polling so that no tick touches the bus or the controls after the form closes.
            timer1.Enabled = false;
        }

        /// <summary>
        /// Reads the COM settings, the module config and the firmware version in that order. Each
        /// failure appends its own message to status item 2 and the other reads continue, so one
        /// failed query does not block the rest.
        /// </summary>
        private void RefreshConfiguration()
        {
            // Receives the firmware text. When GetFirmwareVer fails, txtVersion keeps its previous
            // text.
            string fw = "";

            // Address 0 is the initial mode. Only there are baud rate, checksum, integration,
            // calibration, firmware update and the COM setting editable.
            if (m_iAddr == 0)
            {
                // The constructor and the designer leave these controls disabled, and nothing in
                // this page disables them again. Once enabled at address 0 they stay enabled.
                cbxBaud.Enabled = true;
                chkboxChecksum.Enabled = true;
                cbxIntegration.Enabled = true;
                btnZeroCalib.Enabled = true;
                btnSpanCalib.Enabled = true;
                btnCjcCalib.Enabled = true;

                if (m_Adam4000Type == Adam4000Type.ADAM_4017)
                {
                    if (btnFWUpdate.Visible)
                        btnFWUpdate.Enabled = true;

                    if (cbxCOMSetting.Visible)
                        cbxCOMSetting.Enabled = true;
                }
            }

            // The COM selector is visible only on a 4017 that passed the firmware check in the
            // constructor, so the COM query is sent only to such modules.
            if (cbxCOMSetting.Visible)
            {
                AdamCOMConfig comConfig;

                // Databits is not examined. Only stop bits and parity decide the index, e.g.
                // Parity.Even with one stop bit selects index 1.
                if (adamCom.Configuration(m_iAddr).GetModuleCOMConfig(out comConfig))
                {
                    // Reverse of the mapping in ApplyModule. Two stop bits is tested first, so it
                    // selects index 3 whatever the parity.
                    if (comConfig.Stopbits == Stopbits.Two)
                    {
                        cbxCOMSetting.SelectedIndex = 3;
                    }
                    else if (comConfig.Parity == Parity.Odd)
                    {
                        cbxCOMSetting.SelectedIndex = 2;
                    }
                    else if (comConfig.Parity == Parity.Even)
                    {
                        cbxCOMSetting.SelectedIndex = 1;
                    }
                    else
                    {
                        cbxCOMSetting.SelectedIndex = 0;
                    }
                }
                else
                {
                    // Text is appended with "+=", so several failures in a row accumulate in one
                    // status line, for example "GetModuleCOMConfig() failed;GetModuleConfig()
                    // failed;".
                    m_statusBarMain.Items[2].Text += "GetModuleCOMConfig() failed;";
                }
            }

            // On success every module control is set from the config. The combobox indices come
            // from the same lookup tables that filled the lists in the constructor.
            if (adamCom.Configuration(m_iAddr).GetModuleConfig(out m_adamConfig))
            {
                btnApplyModule.Enabled = true;
                // Address
                if (m_iAddr == 0)
                    txtAddrHex.Text = "*" + m_adamConfig.Address.ToString("X02");
                else
                    txtAddrHex.Text = m_adamConfig.Address.ToString("X02");
                // Address is a byte, so it always fits the 0..255 range of numAddrDec.
                numAddrDec.Value = m_adamConfig.Address;

                // Baudrate
                cbxBaud.SelectedIndex = Configuration.GetBaudrateIndex(m_adamConfig.Baudrate);

                // Checksum
                chkboxChecksum.Checked = (m_adamConfig.Checksum == Adam_Checksum.Enabled);

                // Input range
                cbxInputRange.SelectedIndex = AnalogInput.GetRangeIndex(m_Adam4000Type, m_adamConfig.TypeCode);

                // Integration
                cbxIntegration.SelectedIndex = AnalogInput.GetIntegrationIndex(
                    AdamType.Adam4000,
                    (byte)m_adamConfig.Integration);
            }
            else
            {
                // Without a module config, later steps that read m_adamConfig have nothing to work
                // from, so Apply is disabled.
                btnApplyModule.Enabled = false;
                m_statusBarMain.Items[2].Text += "GetModuleConfig() failed;";
            }

            // For example, a 12-character reply keeps its first 10 characters, and a reply of 4
            // characters is shown whole.
            if (adamCom.Configuration(m_iAddr).GetFirmwareVer(out fw))
            {
                // The version shown is cut to at most 10 characters. The "DA.1"/"D1.9" checks
                // elsewhere compare against this text.
                if (fw.Length >= 10)
                    txtVersion.Text = fw.Substring(0, 10);
                else
                    txtVersion.Text = fw;

                // The data format selector appears only for these two version strings.
                if (txtVersion.Text == "DA.1" || txtVersion.Text == "D1.9")
                {
                    cbxDataformat.Visible = true;
                    labelDataFormat.Visible = true;

                    // The loop compares against both list items and selects the one whose text
                    // matches the format read from the module.
                    for (int i = 0; i < cbxDataformat.Items.Count; i++)
                    {
                        string strTemp = "";
                        if (m_adamConfig.Format == Adam4000_DataFormat.Decimal)
                        {
                            strTemp = "Engineering Unit";
                        }
                        else if (m_adamConfig.Format == Adam4000_DataFormat.Hex)
                        {
                            strTemp = "Two's complement Hexadecimal";
                        }

                        // The strings must match the items added in the constructor exactly. A
                        // format that is neither Decimal nor Hex leaves the selection unchanged.
                        if (strTemp == cbxDataformat.Items[i].ToString())
                        {
                            cbxDataformat.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
            else
            {
                m_statusBarMain.Items[2].Text += "GetFirmwareVer() failed;";
            }
        }

        /// <summary>
        /// Called on each timer tick while the data tab is shown. It returns true only when a read
        /// succeeded and all eight boxes were updated, and timer1_Tick uses the result to count
        /// scans and failures.
        /// </summary>
        private bool RefreshAIValues()
        {
            if (m_adamConfig == null)
                return (false);
            // Raw hex readings are used only when the module reports Hex format and the version is
            // one of these two strings. Every other case takes the float path below.
            if (m_adamConfig.Format == Adam4000_DataFormat.Hex &&
                (txtVersion.Text == "DA.1" || txtVersion.Text == "D1.9"))
            {
                int[] iValues;
                // Reads eight channels as raw integers. This path gets no channel status, so
                // out-of-range values are shown as read.
                if (adamCom.AnalogInput(m_iAddr).GetValues(8, out iValues))
                {
                    if (frmWaveScan != null)
                    {
                        // The trend graph takes doubles, so the ints are widened one by one. The
                        // array length follows what GetValues returned.
                        double[] dValues = new double[iValues.Length];

                        for (int i = 0; i < iValues.Length; i++)
                            dValues[i] = iValues[i];

                        frmWaveScan.RefreshWaveScanGraph(dValues);
                    }

                    // Each box receives the four-digit hex form from the int overload of
                    // RefreshValue.
                    RefreshValue(ref txtAIValue0, iValues[0]);
                    RefreshValue(ref txtAIValue1, iValues[1]);
                    RefreshValue(ref txtAIValue2, iValues[2]);
                    RefreshValue(ref txtAIValue3, iValues[3]);
                    RefreshValue(ref txtAIValue4, iValues[4]);
                    RefreshValue(ref txtAIValue5, iValues[5]);
                    RefreshValue(ref txtAIValue6, iValues[6]);
                    RefreshValue(ref txtAIValue7, iValues[7]);

                    return (true);
                }
                else
                {
                    m_statusBarMain.Items[2].Text += "GetValues() failed;";
                    return (false);
                }
            }

            float[] fValues;
            Adam4000_ChannelStatus[] status;
            // The float read also returns a status per channel. RefreshValue uses it to show the
            // status name instead of a number.
            if (adamCom.AnalogInput(m_iAddr).GetValues(8, out fValues, out status))
            {
                float fHgiValue, fLowValue;
                // The same high and low limits apply to every channel, because the module has one
                // TypeCode for all inputs.
                AnalogInput.GetRangeHighLow(m_Adam4000Type, m_adamConfig.TypeCode, out fHgiValue, out fLowValue);
                for (int i = 0; i < fValues.Length; i++)
                {
                    // Out-of-range channels are clamped to the range limits only for the trend
                    // graph. The text boxes show the status name instead, through RefreshValue.
                    if (status[i] == Adam4000_ChannelStatus.OverRange)
                        fValues[i] = fHgiValue;
                    else if (status[i] == Adam4000_ChannelStatus.UnderRange)
                        fValues[i] = fLowValue;
                }

                if (frmWaveScan != null)
                {
                    double[] dValues = new double[fValues.Length];

                    for (int i = 0; i < fValues.Length; i++)
                        dValues[i] = fValues[i];

                    frmWaveScan.RefreshWaveScanGraph(dValues);
                }

                // Indexes 0..7 rely on GetValues returning at least the 8 values asked for.
                RefreshValue(ref txtAIValue0, status[0], fValues[0]);
                RefreshValue(ref txtAIValue1, status[1], fValues[1]);
                RefreshValue(ref txtAIValue2, status[2], fValues[2]);
                RefreshValue(ref txtAIValue3, status[3], fValues[3]);
                RefreshValue(ref txtAIValue4, status[4], fValues[4]);
                RefreshValue(ref txtAIValue5, status[5], fValues[5]);
                RefreshValue(ref txtAIValue6, status[6], fValues[6]);
                RefreshValue(ref txtAIValue7, status[7], fValues[7]);

                return (true);
            }
            else
            {
                // No return here: control falls through to the shared return false below.
                m_statusBarMain.Items[2].Text += "GetValues() failed;";
            }

            return (false);
        }

        /// <summary>
        /// Formats a value in engineering units. The number format and the unit both come from the
        /// current TypeCode, e.g. a value with format "0.000" and unit "V" is shown as "1.234 V".
        /// </summary>
        private void RefreshValue(ref TextBox i_txtCh, Adam4000_ChannelStatus i_status, float i_fValue)
        {
            if (i_status == Adam4000_ChannelStatus.Normal)
            {
                i_txtCh.Text =
                    i_fValue.ToString(AnalogInput.GetFloatFormat(m_Adam4000Type, m_adamConfig.TypeCode))
                    + " " + AnalogInput.GetUnitName(m_Adam4000Type, m_adamConfig.TypeCode);
            }
            else
            {
                // Any status other than Normal is shown by its enum name, for example "OverRange",
                // in place of the number.
                i_txtCh.Text = i_status.ToString();
            }
        }

        /// <summary>
        /// Overload used only by the hex read path in RefreshAIValues.
        /// </summary>
        private void RefreshValue(ref TextBox i_txtCh, int i_iValue)
        {
            // The value is shown as four hex digits, e.g. 255 becomes "0x00FF". A negative int
            // prints all eight digits, e.g. -1 becomes "0xFFFFFFFF".
            i_txtCh.Text = "0x" + i_iValue.ToString("X04");
        }

		/// <summary>
		/// Replaces m_bEnable with the module's mask and copies its first eight entries into the
		/// checkboxes. Called at Load, on entering the data tab and after a successful ApplyCh.
		/// </summary>
		private bool RefreshChannelEnable()
		{
            if (adamCom.AnalogInput(m_iAddr).GetChannelEnabled(8, out m_bEnable))
			{
				// Enabled
				chkboxCh0.Checked = m_bEnable[0];
				chkboxCh1.Checked = m_bEnable[1];
				chkboxCh2.Checked = m_bEnable[2];
				chkboxCh3.Checked = m_bEnable[3];
                chkboxCh4.Checked = m_bEnable[4];
                chkboxCh5.Checked = m_bEnable[5];
                chkboxCh6.Checked = m_bEnable[6];
                chkboxCh7.Checked = m_bEnable[7];

				return (true);
			}
			else
			{
				m_statusBarMain.Items[2].Text += "GetChannelEnabled() failed;";
			}
			return(false);
		}

		/// <summary>
		/// Index 0 is "Module setting" and index 1 is "Data area".
		/// </summary>
		private void tabControlChannel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Switching tabs always stops polling and clears the status text. Polling restarts
			// only when the data tab is entered, with a fresh fail count.
			timer1.Enabled = false;
			// Clears the colour and text that timer1_Tick left, including the red "polling
			// suspended" state.
			m_statusBarMain.Items[1].BackColor = Color.White;
			m_statusBarMain.Items[1].Text = "";
			m_statusBarMain.Items[2].Text = "";
			if (tabControlChannel.SelectedIndex == 0)
			{
				// Returning to the module tab reads the module again, so the controls show its
				// current settings and not what was last applied.
				RefreshConfiguration();
			}
			else
			{
				// Re-reads the enable mask so that m_bEnable and the checkboxes match the module
				// before polling.
				RefreshChannelEnable();
				m_iFailCount = 0;
				timer1.Enabled = true;
			}

		}

		/// <summary>
		/// Each tick makes one read of all channels and shows the running scan or failure count in
		/// status item 1.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// Polling runs only while the "Data area" tab (index 1) is selected.
			if (tabControlChannel.SelectedIndex == 1)
			{
				// The black text colour is set again on each tick, because the suspended state
				// leaves it white.
				m_statusBarMain.Items[1].ForeColor = Color.Black;
				m_statusBarMain.Items[1].Text =
                    "Polling (Interval="+timer1.Interval.ToString() + "ms): ";

				if (RefreshAIValues())
				{
					// After a success the fail count starts again, e.g. three failures then one
					// success leave m_iFailCount at 0.
					m_iScanCount ++;
					m_iFailCount = 0;
					m_statusBarMain.Items[1].BackColor = Color.Lime;
					m_statusBarMain.Items[1].Text += m_iScanCount.ToString()+" times...";
				}
				else
				{
					// Each failure also appends to status item 2 inside RefreshAIValues, so the
					// error text grows by one entry per failed tick.
					m_iFailCount ++;
					m_statusBarMain.Items[1].BackColor = Color.Yellow;
					m_statusBarMain.Items[1].Text += m_iFailCount.ToString()+" failures...";
				}

				// The fail count resets on every success, so this stops polling after 6 failures
				// in a row.
				if (m_iFailCount > 5)
				{
					timer1.Enabled = false;
					m_statusBarMain.Items[1].BackColor = Color.Red;
					m_statusBarMain.Items[1].ForeColor = Color.White;
					m_statusBarMain.Items[1].Text += " polling suspended!!";
					// The timer is already disabled before this modal box opens, so no further
					// tick runs while it is shown.
					MessageBox.Show("Failed more than 5 times! Please check the physical connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);				
				}

                // This also runs on every tick while m_iScanCount is still 0, that is, on each
                // failing tick before the first success.
                if (0 == (m_iScanCount % 50))
                { 
                    // With m_iScanCount at 50, 100 and so on, a collection is forced once per 50
                    // successful scans.
                    GC.Collect();
                }
			}
		}

        /// <summary>
        /// The arguments are list indices, not device codes, plus a format and a COM index. The
        /// order is: validate the address, write the COM settings when at address 0, fill
        /// m_adamConfig, write it, update the address and tree, wait, then read everything again.
        /// </summary>
        private void ApplyModule(
                    int     idxIntegration,
                    int     idxBaud,
                    bool    bChecksum,
                    int     idxInputRange,
                    Adam4000_DataFormat Dataformat,
                    int     idxCOMSetting
                    )
        {
            // The designer limits numAddrDec to 0..255. Zero is rejected here, so the accepted
            // range is 1..255.
            if (numAddrDec.Value < 1)
            {
                MessageBox.Show("Please input decimal address between 1 ~ 255!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                // The control is reset to the lowest valid address and nothing is sent, so the
                // user must press Apply again.
                numAddrDec.Value = 1;
                return;
            }

            // The serial settings are written before the module config. If that write fails, the
            // method returns and nothing else is sent.
            if (m_iAddr == 0 && cbxCOMSetting.Visible)
            {
                AdamCOMConfig ComConfigSetting = new AdamCOMConfig();
                // Index order must match the cbxCOMSetting items: 0 none/1 stop, 1 even, 2 odd, 3
                // none/2 stop. An index outside 0..3 sends a default AdamCOMConfig.
                if (idxCOMSetting == 0)
                {
                    // Every index sets eight data bits. Only parity and stop bits differ between
                    // the four choices.
                    ComConfigSetting.Parity = Parity.None;
                    ComConfigSetting.Databits = Databits.Eight;
                    ComConfigSetting.Stopbits = Stopbits.One;
                }
                else if (idxCOMSetting == 1)
                {
                    ComConfigSetting.Parity = Parity.Even;
                    ComConfigSetting.Databits = Databits.Eight;
                    ComConfigSetting.Stopbits = Stopbits.One;
                }
                else if (idxCOMSetting == 2)
                {
                    ComConfigSetting.Parity = Parity.Odd;
                    ComConfigSetting.Databits = Databits.Eight;
                    ComConfigSetting.Stopbits = Stopbits.One;
                }
                else if (idxCOMSetting == 3)
                {
                    ComConfigSetting.Parity = Parity.None;
                    ComConfigSetting.Databits = Databits.Eight;
                    ComConfigSetting.Stopbits = Stopbits.Two;
                }

                // When this write fails, m_adamConfig is left unchanged and no module config is
                // sent.
                if (!adamCom.Configuration(m_iAddr).SetModuleCOMConfig(ComConfigSetting))
                {
                    MessageBox.Show("Change configuration failed!(SetModuleCOMConfig)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }
            }

            // The address comes from the control, not from the arguments. Load therefore also
            // takes the address from numAddrDec.
            m_adamConfig.Address = Convert.ToByte(numAddrDec.Value);
            // Index-to-code conversion uses the same table order that filled cbxBaud, e.g. index 0
            // becomes GetBaudrateCode(0).
            m_adamConfig.Baudrate = Configuration.GetBaudrateCode(idxBaud);
            if (bChecksum)
                m_adamConfig.Checksum = Adam_Checksum.Enabled;
            else
                m_adamConfig.Checksum = Adam_Checksum.Disabled;

            // The value 0xFF means "leave Format as read from the module". Load always passes it,
            // so loading a file never changes the data format.
            if (Dataformat != (Adam4000_DataFormat)0xFF)
                m_adamConfig.Format = Dataformat;

            // The index is turned into a device code through the same list order used to fill
            // cbxInputRange.
            m_adamConfig.TypeCode = AnalogInput.GetRangeCode(m_Adam4000Type, idxInputRange);

            // The integration code is stored as an Adam4000_Integration, which
            // RefreshConfiguration later casts back to byte to find the index.
            m_adamConfig.Integration = (Adam4000_Integration)AnalogInput.GetIntegrationCode(
                AdamType.Adam4000,
                idxIntegration);

            // On failure nothing local changes: m_iAddr, the tree and the controls keep their
            // values, and only the error box is shown.
            if (adamCom.Configuration(m_iAddr).SetModuleConfig(m_adamConfig))
            {
                // This only runs when a non-zero address was changed. m_iAddr must hold the new
                // address before RefreshConfiguration below, or the re-read goes to the old one.
                // At address 0, m_iAddr and the tree node keep their values.
                if (m_iAddr != 0 && m_iAddr != Convert.ToInt32(numAddrDec.Value))
                {

                    // A module type other than 4017 or 4018 leaves the prefix empty, so the node
                    // text becomes only "(1A)".
                    string sAdamType="";
                    if(m_Adam4000Type == Adam4000Type.ADAM_4017)
                        sAdamType = "4017";
                    else if (m_Adam4000Type == Adam4000Type.ADAM_4018)
                        sAdamType = "4018";

                    // BeginUpdate and EndUpdate stop the tree from redrawing while the Tag and
                    // Text change.
                    m_ComTree.BeginUpdate();
                    // The node changed is the one currently selected in the tree, so this page
                    // relies on that node belonging to this module.
                    TreeNode node = m_ComTree.SelectedNode;
                    int iNewAddr = Convert.ToInt32(numAddrDec.Value);
                    // The tree node tag holds the address used by the rest of the program, so it
                    // follows the new address.
                    node.Tag = iNewAddr;
                    // For example, a 4017 moved to address 26 is shown as "4017(1A)".
                    node.Text = sAdamType + "(" + iNewAddr.ToString("X02") + ")";
                    m_ComTree.EndUpdate();
                    m_ComTree.Refresh();

                    m_iAddr = Convert.ToInt32(numAddrDec.Value);
                }

                // A modal wait is shown before re-reading, so RefreshConfiguration queries the
                // module only after the dialog closes.
                wait = new FormWait(4000);
                // FormWait is disposed and the field cleared right after it closes, so wait is
                // non-null only during this dialog.
                wait.ShowDialog();
                wait.Dispose();
                wait = null;

                MessageBox.Show("Change configuration done!", "Information");
                // The re-read goes to m_iAddr, which already holds the new address at this point.
                RefreshConfiguration();
            }
            else
            {
                MessageBox.Show("Change configuration failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }

        }

		/// <summary>
		/// Gathers the current selections and passes them to ApplyModule. The data format is sent
		/// only for the two versions that show its selector.
		/// </summary>
		private void btnApplyModule_Click(object sender, System.EventArgs e)
		{
            Adam4000_DataFormat nDataFormat;

            // The format combobox is read only for the versions that show it. For all others, 0xFF
            // keeps the module's format.
            if (txtVersion.Text == "DA.1" || txtVersion.Text == "D1.9")
            {
                // The choice rests on the item text. Any selection other than "Engineering Unit"
                // counts as Hex.
                if (cbxDataformat.SelectedItem.ToString() == "Engineering Unit")
                {
                    nDataFormat = Adam4000_DataFormat.Decimal;
                }
                else
                {
                    nDataFormat = Adam4000_DataFormat.Hex;
                }
            }
            else
            {
                nDataFormat = (Adam4000_DataFormat)0xFF;
            }

            // The COM index is always passed, but ApplyModule uses it only at address 0 with the
            // selector visible.
            ApplyModule(cbxIntegration.SelectedIndex, cbxBaud.SelectedIndex, chkboxChecksum.Checked,
                cbxInputRange.SelectedIndex, nDataFormat, cbxCOMSetting.SelectedIndex);
		}

		/// <summary>
		/// Opens the zero calibration dialog. A 4017 that passes the 4.07 check gets the
		/// per-channel item list, and every other case gets a single-step dialog.
		/// </summary>
		private void btnZeroCalib_Click(object sender, System.EventArgs e)
		{
			string strCali, strRange;
            bool bMulti = false;
            FormAICalibration.CaliType enCaliType = FormAICalibration.CaliType.Zero;

			// The timer is stopped while the modal dialog runs. A WinForms timer keeps ticking
			// during a modal dialog, so polling would otherwise run alongside the calibration.
			timer1.Enabled = false;
            if (m_Adam4000Type == Adam4000Type.ADAM_4017)
            {
                strCali = "ADAM-4017 zero calibration";
                // Multi-item calibration is offered only on a 4017 for which ChkFwSup reports 1
                // for 4.07.
                if (UtClass.ChkFwSup(ref adamCom, m_iAddr, (float)4.07) == 1)
                    bMulti = true;
            }
            else
            {
                strCali = "ADAM-4018 zero calibration";
            }

            if (bMulti)
            {
                // With multi-item calibration, every channel is listed with the module's one input
                // range.
                byte[] bInputRange = new byte[m_iAiTotal];

                // For example, with 8 channels the array holds the current TypeCode eight times.
                for (Int32 i = 0; i < m_iAiTotal; i++)
                {
                    bInputRange[i] = m_adamConfig.TypeCode;
                }

                // BuildCalibItemList turns the per-channel ranges into the item list that the
                // multi-item dialog works through.
                List<CalibrationItem> CalibItemList = FormAICalibration.BuildCalibItemList(bInputRange, m_Adam4000Type, enCaliType);
                FormAICalibration frmCali = new FormAICalibration(
                                                ref adamCom,
                                                enCaliType,
                                                m_iAddr,
                                                -1,
                                                strCali,
                                                CalibItemList);

                // The dialog is modal, and it is disposed as soon as it closes.
                frmCali.ShowDialog();
                frmCali.Dispose();
            }
            else
            {
                // The step name comes from the range code read at the last successful
                // GetModuleConfig.
                strRange = AnalogInput.GetZeroCalibrationName(m_Adam4000Type, m_adamConfig.TypeCode);
                // Older firmware and the 4018 get one calibration step, named from the current
                // range.
                FormAICalibration frmCali = new FormAICalibration(
                                            ref adamCom,
                                            enCaliType,
                                            m_iAddr,
                                            -1,
                                            strCali,
                                            strRange);

                frmCali.ShowDialog();
                frmCali.Dispose();
            }

			// Re-enabling here causes no read off the data tab, because timer1_Tick does nothing
			// unless index 1 is selected.
			timer1.Enabled = true;
		}

		/// <summary>
		/// Same flow as zero calibration, with span names and CaliType.Span.
		/// </summary>
		private void btnSpanCalib_Click(object sender, System.EventArgs e)
		{
			string strCali, strRange;
            bool bMulti = false;
            FormAICalibration.CaliType enCaliType = FormAICalibration.CaliType.Span;

			timer1.Enabled = false;

            if (m_Adam4000Type == Adam4000Type.ADAM_4017)
            {
                strCali = "ADAM-4017 span calibration";
                if (UtClass.ChkFwSup(ref adamCom, m_iAddr, (float)4.07) == 1)
                    bMulti = true;
            }
            else
            {
                strCali = "ADAM-4018 span calibration";
            }

            if (bMulti)
            {
                byte[] bInputRange = new byte[m_iAiTotal];
                
                for (Int32 i = 0; i < m_iAiTotal; i++)
                {
                    bInputRange[i] = m_adamConfig.TypeCode;
                }

                List<CalibrationItem> CalibItemList = FormAICalibration.BuildCalibItemList(bInputRange, m_Adam4000Type, enCaliType);
                FormAICalibration frmCali = new FormAICalibration(
                                                ref adamCom,
                                                enCaliType,
                                                m_iAddr,
                                                -1,
                                                strCali,
                                                CalibItemList);

                frmCali.ShowDialog();
                frmCali.Dispose();
            }
            else
            {
                strRange = AnalogInput.GetSpanCalibrationName(m_Adam4000Type, m_adamConfig.TypeCode);
                FormAICalibration frmCali = new FormAICalibration(
                                            ref adamCom,
                                            enCaliType,
                                            m_iAddr,
                                            -1,
                                            strCali,
                                            strRange);

                frmCali.ShowDialog();
                frmCali.Dispose();
            }

			timer1.Enabled = true;
		}

		/// <summary>
		/// Button shown only on the 4018. It reads the current CJC value and opens the CJC dialog
		/// with it.
		/// </summary>
		private void btnCjcCalib_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;

			string strCali = "ADAM-4018 CJC calibration";
			float fValue = 0.0f;
			// The CJC dialog opens only if the current CJC value can be read, and it starts from
			// that value.
			if (adamCom.AnalogInput(m_iAddr).GetCJCValue(out fValue))
			{
					// The value is passed as text, in the default ToString form of the float.
					FormCJCCalibration frmCali = new FormCJCCalibration(
						ref adamCom,
						m_iAddr,
						-1,
						strCali,
						fValue.ToString());

					frmCali.ShowDialog();
					frmCali.Dispose();
			}
			else
			{	
				// When the CJC read fails the dialog is not opened, but polling still resumes
				// below.
				MessageBox.Show("Get CJC calibration value failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);				
			}
			timer1.Enabled = true;
		}


		/// <summary>
		/// Writes the mask to the module. The array length follows the caller: eight from the
		/// checkboxes, or the file's column count from Load.
		/// </summary>
		private void ApplyCh(bool[] bEnable)
		{
            if (adamCom.AnalogInput(m_iAddr).SetChannelEnabled(bEnable))
			{				
				MessageBox.Show("Set channels done!", "Information");
                // Re-reads the mask so that m_bEnable reflects what the module accepted.
                RefreshChannelEnable();
			}
			else
			{
				MessageBox.Show("Set channels failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);				
			}
		}


		private void btnApplyCh_Click(object sender, System.EventArgs e)
		{
			// Fixed at eight entries to match the eight checkboxes on the channel tab.
			bool[] newbEnable = new bool[8];

			// Polling is paused around the write and the confirmation box, then resumed.
			timer1.Enabled = false;

			newbEnable[0] = chkboxCh0.Checked;
			newbEnable[1] = chkboxCh1.Checked;
			newbEnable[2] = chkboxCh2.Checked;
			newbEnable[3] = chkboxCh3.Checked;
            newbEnable[4] = chkboxCh4.Checked;
            newbEnable[5] = chkboxCh5.Checked;
            newbEnable[6] = chkboxCh6.Checked;
            newbEnable[7] = chkboxCh7.Checked;
			
			ApplyCh(newbEnable);

			timer1.Enabled = true;
		}

        /// <summary>
        /// Opens the trend dialog with per-channel limits and units, and hands it the shared timer
        /// and enable mask.
        /// </summary>
        private void btnWaveScan_Click(object sender, EventArgs e)
        {
			timer1.Enabled = false;

			// All three arrays are sized by m_iAiTotal, the channel count the trend form is given
			// below.
			float[] fMax = new float[m_iAiTotal];
            float[] fMin = new float[m_iAiTotal];
            string[] strUnit = new string[m_iAiTotal];

			for (int i=0; i<m_iAiTotal; i++)
            {
                // The module has a single input range, so every channel gets the same limits and
                // unit.
                AnalogInput.GetRangeHighLow(m_Adam4000Type, m_adamConfig.TypeCode, out fMax[i], out fMin[i]);
                strUnit[i] = AnalogInput.GetUnitName(m_Adam4000Type, m_adamConfig.TypeCode);
            }

            // The reference is cleared before a new trend form is created, so RefreshAIValues only
            // ever feeds the newest form.
            if (frmWaveScan != null)
            {
                frmWaveScan = null;
            }

            // frmWaveScan is non-null only while this dialog is open. During that time
            // RefreshAIValues also pushes each reading to its graph.
            frmWaveScan = new FormWaveScan(m_Adam4000Type.ToString(), ref timer1, ref m_bEnable, m_iAiTotal, ref fMax, ref fMin, ref strUnit, m_iInterval);
            // While this dialog is modal, the trend form controls timer1. Ticks that reach
            // timer1_Tick push values through frmWaveScan.RefreshWaveScanGraph.
            frmWaveScan.ShowDialog();
            frmWaveScan.Dispose();
            frmWaveScan = null;

            // timer1 was handed to the trend form, so the poll interval and the enabled state are
            // set again here.
            timer1.Interval = m_iInterval;
            timer1.Enabled = true;
        }

        /// <summary>
        /// Writes the current selections and the enable mask to a user-chosen XML file.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog i_sfdFileName = new SaveFileDialog();
            i_sfdFileName.Filter = "xml files (*.xml)|*.xml";
            i_sfdFileName.FilterIndex = 2;
            i_sfdFileName.RestoreDirectory = true;

            // The default name and the DataSet name are the same, e.g. "CFG_ADAM_4017". Load
            // rejects any file whose DataSet name differs.
            i_sfdFileName.FileName = "CFG_" + m_Adam4000Type.ToString();
            if (i_sfdFileName.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    DataSet dsAll = new DataSet("CFG_" + m_Adam4000Type.ToString());
                    // Dataset and table names must stay as they are, because Load looks tables up
                    // by "Module" and "AiMask".
                    DataTable dtModule;
                    DataTable dtAiMask;
                    DataRow drRow;
					// Stays null when the COM selector is hidden, which also leaves out the
					// ComSetting column.
					string comsetting = null;

                    if (cbxCOMSetting.Visible)
                    {
                        // Stored as index text, e.g. "2" for odd parity, which Load parses back
                        // with Convert.ToInt32.
                        comsetting = cbxCOMSetting.SelectedIndex.ToString();
                    }

                    // DataSet: Module
                    dtModule = new DataTable("Module");
                    // Columns are added without a type, so every value is stored as a string.
                    dtModule.Columns.Add("IntegrationTime");
                    dtModule.Columns.Add("Baudrate");
                    dtModule.Columns.Add("Checksum");
                    dtModule.Columns.Add("InputRange");
                    // The ComSetting column exists only when the COM selector is visible. Load
                    // falls back to the current selection when it is absent.
                    if (comsetting != null)
                    {
                        dtModule.Columns.Add("ComSetting");
                    }
					
                    drRow = dtModule.NewRow();
                    // Combobox indices are stored, not device codes. A file therefore depends on
                    // list order, and the input-range list differs with the firmware check in the
                    // constructor.
                    drRow["IntegrationTime"] = cbxIntegration.SelectedIndex.ToString();
                    drRow["Baudrate"] = cbxBaud.SelectedIndex.ToString();
                    // Stored as bool text, "True" or "False", which Load reads back with
                    // Convert.ToBoolean.
                    drRow["Checksum"] = chkboxChecksum.Checked.ToString();
                    drRow["InputRange"] = cbxInputRange.SelectedIndex.ToString();

                    if (comsetting != null)
                    {
                        drRow["ComSetting"] = comsetting;
                    }
					
                    dtModule.Rows.Add(drRow);
                    dsAll.Tables.Add(dtModule);

                    // DataSet: AiMask
                    dtAiMask = new DataTable("AiMask");
                    // Columns are named Ch0, Ch1 and so on up to the channel total minus one, e.g.
                    // Ch0..Ch7 for eight channels.
                    for (int i = 0; i < m_iAiTotal; i++)
                    {
                        dtAiMask.Columns.Add("Ch" + i.ToString());
                    }
                    drRow = dtAiMask.NewRow();
                    // The loop runs over the column count, so m_bEnable must hold at least
                    // m_iAiTotal entries.
                    for (int i = 0; i < dtAiMask.Columns.Count; i++)
                    {
                        // The mask written is m_bEnable as last read from the module, not the
                        // current checkbox states.
                        drRow[i] = m_bEnable[i].ToString();
                    }
                    dtAiMask.Rows.Add(drRow);
                    dsAll.Tables.Add(dtAiMask);

                    // Save file
                    Cursor.Current = Cursors.WaitCursor;
                    // The wait cursor is set only around the write. An exception skips the reset
                    // and goes to the message box.
                    ClassBasicFcn.SaveXmlDataset(i_sfdFileName.FileName, ref dsAll);
                    Cursor.Current = Cursors.Default;
                }
                catch (Exception ex)
                {
                    // Any exception from building or saving the file is shown to the user, and
                    // nothing is written to the module.
                    String strMsg = ex.Message;
                    String strCap = "Exception";
                    MessageBox.Show(strMsg, strCap, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

                }
            }
        }

        /// <summary>
        /// Asks for confirmation, then sends the download-mode request. The page closes only when
        /// the module acknowledges it.
        /// </summary>
        private void btnFWUpdate_Click(object sender, EventArgs e)
        {
            String strQuestion = "This action will switch the module \n" 
                +"to the download mode, continue?";
            String strCaption = "Confirm";
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            DialogResult dlgResult;
            dlgResult = MessageBox.Show(this, strQuestion, strCaption, buttons, MessageBoxIcon.Question);
            if (dlgResult == DialogResult.Yes)
            {
                if (SwitchNormalDownloadMode())
                {
                    MessageBox.Show("Please search again!", "Information");
                    // The module leaves normal mode once the request succeeds, so the form closes
                    // and the user has to search the bus again.
                    this.Close();
                }
                else
                {
                    MessageBox.Show("Failed to send request!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Returns true only when the transaction succeeds and the reply contains "!". A failed
        /// transaction or any other reply gives false.
        /// </summary>
        private bool SwitchNormalDownloadMode()
        {
            string strTemp = "";
            string strValue = "";

            // Sends the download-mode command, e.g. address 5 gives "#05OS\r". Success is any
            // reply containing "!".
            strTemp = "#" + m_iAddr.ToString("X02") + "OS\r";
            // Waits 100 ms before sending the command.
            Thread.Sleep(100);
            if (adamCom.AdamTransaction(strTemp, out strValue))
            {
                if (strValue.IndexOf("!") != -1)
                    return true;
                else
                    return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Reads a saved XML configuration, checks that it belongs to this module type, then
        /// applies the module settings and the channel mask through the same paths as the Apply
        /// buttons.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog i_ofdFileName = new OpenFileDialog();
            i_ofdFileName.Filter = "xml files (*.xml)|*.xml";
            i_ofdFileName.FilterIndex = 0;
            i_ofdFileName.RestoreDirectory = true;

            if (i_ofdFileName.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    DataSet dsAll;
                    // A false result from GetXmlDataset ends the load without any message.
                    bool bSucc = ClassBasicFcn.GetXmlDataset(i_ofdFileName.FileName, out dsAll);
                    if (bSucc)
                    {
                        // Verify Adam type
                        if (dsAll.DataSetName != "CFG_" + m_Adam4000Type.ToString())
                        {
                            MessageBox.Show("The file is illegal!\n" +
                                "Please select the configuration file of " +
                                m_Adam4000Type.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            return;
                        }

                        DataTable dtModule;
                        DataRow drRow;

                        // 0xFF tells ApplyModule to keep the module's current data format.
                        Adam4000_DataFormat iFormat = (Adam4000_DataFormat)0xFF;

                        // Module
                        dtModule = dsAll.Tables["Module"];
                        if (dtModule != null)
                        {
                            // At address 0 every module field comes from the file. Otherwise only
                            // the input range does, and the rest is taken from the current
                            // controls. In both cases the address comes from numAddrDec, not the
                            // file.
                            if (m_iAddr == 0)
                            {
                                // Starts from the current selection, so a file saved without the
                                // ComSetting column keeps the COM setting now shown.
                                int comsetting = cbxCOMSetting.SelectedIndex;
                                if (dtModule.Columns.Contains("ComSetting"))
                                {
                                    // The saved index text goes through the same index mapping as
                                    // a manual Apply, e.g. "3" selects none parity with two stop
                                    // bits.
                                    comsetting = Convert.ToInt32(dtModule.Rows[0]["ComSetting"].ToString());
                                }

                                // Each field uses Rows[0], so a Module table without rows throws
                                // and is reported by the catch below.
                                ApplyModule(
                                Convert.ToInt32(dtModule.Rows[0]["IntegrationTime"].ToString()),
                                Convert.ToInt32(dtModule.Rows[0]["Baudrate"].ToString()),
                                Convert.ToBoolean(dtModule.Rows[0]["Checksum"].ToString()),
                                Convert.ToInt32(dtModule.Rows[0]["InputRange"].ToString()),
                                iFormat, comsetting);
                            }
                            else
                            {
                                // This box is shown before the input range from the file is
                                // applied, with the other settings taken from the current
                                // controls.
                                MessageBox.Show(
                                "Basic module setting can only be set at initial mode.\n" +
                                "Ex: Baudrate, Checksum, Protocol, Dataformat",
                                "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                                 ApplyModule(
                                cbxIntegration.SelectedIndex,
                                cbxBaud.SelectedIndex,
                                chkboxChecksum.Checked,
                                Convert.ToInt32(dtModule.Rows[0]["InputRange"].ToString()), iFormat,
                                cbxCOMSetting.SelectedIndex);
                            }
                        }

                        // Repaints before the channel mask is applied, since ApplyModule may have
                        // shown dialogs and refreshed the controls.
                        this.Update();

                        // The same variable is reused for the AiMask table, and a file without
                        // that table skips the mask step.
                        dtModule = dsAll.Tables["AiMask"];
                        if (dtModule != null)
                        {
                            // The mask length follows the file's column count, not the module's
                            // channel total.
                            bool[] bEnable = new bool[dtModule.Columns.Count];
                            // An AiMask table without rows throws here, and the exception ends in
                            // the message box below.
                            drRow = dtModule.Rows[0];
                            for (int i = 0; i < dtModule.Columns.Count; i++)
                            {
                                // Parses the "True"/"False" text written by Save. Any other text
                                // throws and ends in the exception box.
                                bEnable[i] = Convert.ToBoolean(drRow[i]);
                            }
                            // ApplyCh shows its own success or failure box and reads the mask
                            // again on success.
                            ApplyCh(bEnable);
                        }
                    }
                }
                catch (Exception ex)
                {
                    String strMsg = ex.Message;
                    String strCap = "Exception";
                    MessageBox.Show(strMsg, strCap, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

                }
            }
        }	
    }
}
