/*
 * Provides a Windows Forms page that reads and writes the settings of one 4017+, 4018+, 4117 or
 * 4118 analog input module, sending every request through adamCom at address m_iAddr. The
 * constructor probes the firmware to fill the range, integration and data format lists, show or
 * move panels, and bind the burn-out delegates. Load then reads the module config, every channel
 * range and the channel enable mask. Switching tabs stops timer1 and refreshes the chosen page,
 * and only the data tab restarts polling; each poll fills the channel list and, while they are
 * open, the trend and multi-channel CJC dialogs. m_adamConfig, m_byRange and m_bEnabled are caches
 * shared by polling, apply, calibration and save/load code, so each writer reads the module back
 * after a change, and save/load moves combo indices, range codes and enable flags through an XML
 * DataSet.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

using Advantech.Common;
using Advantech.Adam;
using Advantech.Graph;
using Advantech.IOUserCtl;
using Advantech.AdamForm.Properties;
namespace Advantech.AdamForm
{
    /// <summary>
    /// Configuration screen for one ADAM-4017+, 4018+, 4117 or 4118 module at address m_iAddr on
    /// the shared serial link. Which panels, lists and burn-out handlers are active depends on the
    /// module type and on firmware checks made in the constructor.
    /// </summary>
    public class FormAdam4017P_18P : System.Windows.Forms.Form
    {
        /// <summary>
        /// Top tab strip whose page order (module, data area, advanced) gives the SelectedIndex
        /// values 0, 1 and 2 that the tab-change handler and timer1_Tick test. Removing the
        /// advanced page in the constructor leaves indices 0 and 1 unchanged, so those tests still
        /// hold.
        /// </summary>
        private TabControl tabControlChannel;
        private TabPage tabPageModule;
        private ComboBox cbxIntegration;
        private Label label10;
        private TextBox txtCommWDT;
        private Label label9;
        private Label labelTemperature;
        private ComboBox cbxProtocol;
        private Label label7;
        private ComboBox cbxDataformat;
        private Label labelDataFormat;
        private Button btnApplyModule;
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
        private Panel panel1;
        private Button btnApplyRange;
        private ComboBox cbxChannel;
        private ComboBox cbxInputRange;
        private Label label11;
        private Label label12;
        private TabControl tabControl1;
        private TabPage tabPageChannel;
        private Button btnApplyCh;
        private Panel panelCalibration;
        private Button btnCjcCalib;
        private Button btnSpanCalib;
        private Button btnZeroCalib;
        private Label lblTitle;
        private TreeView m_ComTree;
        private StatusStrip m_statusBarMain;
        /// <summary>
        /// Link object passed in by reference from the caller. Every read and write in this form
        /// goes through it at m_iAddr, and the auto calibration path casts it to ComPort to raise
        /// and restore the port timeouts.
        /// </summary>
        private Advantech.Adam.AdamCom adamCom = null;
        /// <summary>
        /// Selects every model-specific branch in this form: range tables, panels, calibration
        /// thresholds and burn-out handlers. It is set once in the constructor and not changed
        /// afterwards.
        /// </summary>
        private Adam4000Type m_Adam4000Type = 0;
        /// <summary>
        /// Last module configuration read by RefreshConfiguration. RefreshAIValues reads its
        /// Format, ApplyModule edits it and writes it back, and the old-firmware zero calibration
        /// reads its TypeCode, so those paths expect at least one successful read before they run.
        /// </summary>
        private Adam4000Config m_adamConfig = null;
        /// <summary>
        /// Polling timer for the data tab. Its Interval comes from m_iInterval, and it is also
        /// handed to the trend and multi-channel CJC dialogs while they are open.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private IContainer components;
        /// <summary>
        /// Per-channel range codes, allocated in the constructor with m_iChTotal entries. Bias,
        /// trend, span calibration, save and value formatting code index it directly by channel
        /// number.
        /// </summary>
        private byte[] m_byRange;
        /// <summary>
        /// Module address used for every request. Zero is treated as the init address, which
        /// unlocks baud, checksum, protocol and similar controls; ApplyModule moves this field to
        /// the new address after a successful address change.
        /// </summary>
        private int m_iAddr = 0;
        /// <summary>
        /// Number of analog channels for the model, taken from AnalogInput.GetChannelTotal. It
        /// sizes the channel combo, the list rows, m_byRange and most per-channel loops.
        /// </summary>
        private int m_iChTotal = 0;
        /// <summary>
        /// Polling period in milliseconds supplied by the caller. Load copies it into timer1, and
        /// btnWaveScan_Click restores it after the trend dialog closes.
        /// </summary>
        private int m_iInterval = 0;
        /// <summary>
        /// Count of consecutive failed polls. It is reset on every successful poll and whenever the
        /// data tab opens, and timer1_Tick suspends polling once it passes 5.
        /// </summary>
        private int m_iFailCount = 0;
        /// <summary>
        /// Successful polls since Load. It is shown in status slot 1 and drives the garbage
        /// collection in timer1_Tick whenever it is a multiple of 50.
        /// </summary>
        private int m_iScanCount = 0;

        /// <summary>
        /// True when the firmware allows per-channel CJC calibration, that is 4018+ from 4.21 or
        /// 4118 from 4.14. btnCjcCalib_Click uses it to choose between the multi-channel dialog and
        /// the single-value dialog.
        /// </summary>
        private bool m_supportMultiChCjcCalib = false;

        private ComboBox cbxThmoMode;
        private Label labelThmoMode;
        private Button btnLocatModule;
        private TabPage tabPageAdvSetup;
        private Button btnAutoFilterScan;
        private TextBox txtSampleRate;
        private Label label8;
        private Label label13;
        private Label label14;
        private CheckBox cbFilter0;
        private ComboBox cbxFilterRate;
        private Label label15;
        private Label label16;
        private CheckBox cbFilter1;
        private CheckBox cbFilter2;
        private CheckBox cbFilter3;
        private CheckBox cbFilter7;
        private CheckBox cbFilter6;
        private CheckBox cbFilter4;
        private CheckBox cbFilter5;
        private Button btnSoftFilterRefresh;
        private Button btnSoftFilterApply;
        private Button btnBurnOutReturnValueApply;
        private Label label17;
        private ComboBox cbxBurnOutReturnValue;
        
        /// <summary>
        /// Drives the auto filter scan progress. btnAutoFilterScan_Click starts it, and each tick
        /// disables it and re-enables it only while the scan is still below 100.
        /// </summary>
        private System.Windows.Forms.Timer timer2;
        /// <summary>
        /// Delay dialog shown in ApplyModule between the main config write and the WDT write. It is
        /// created, shown modally, disposed and cleared there, so it is null at all other times.
        /// </summary>
        private FormWait wait;

        private TextBox txtIntTime;

        private Panel panelAutoFilter;
        private Panel panelSoftFilter;
        private Panel panelBurnout;
        private ListView listViewChannel;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        /// <summary>
        /// Progress window of an auto filter scan. It exists from btnAutoFilterScan_Click until
        /// timer2_Tick closes it, either on completion or on a failed progress read.
        /// </summary>
        private FormPrompt prompt;
        private CheckBox cbEnableAll;
        private CheckBox cbRangeFollowCH0;
        private ComboBox cbxCOMSetting;
        private Label labelCOMSetting;
        private Button btnFWUpdate;
        private Button btnWaveScan;
        /// <summary>
        /// Channel enable flags from GetChannelEnabled, null until the first successful read.
        /// Polling, saving and the trend dialog read it, which is why Load runs
        /// RefreshChannelEnable before polling can ever start.
        /// </summary>
        private bool[] m_bEnabled = null;

        private Panel panelBias4018P;
        private Label label18;
        private Label label19;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label label23;
        private Label label24;
        private Label label25;
        private Label label26;
        private Button btnBiasRefresh;
        private TextBox txtBiasCh0;
        private TextBox txtBiasCh1;
        private TextBox txtBiasCh2;
        private Button btnBiasUdCh0;
        private Button btnBiasUdCh1;
        private Button btnBiasUdCh2;
        private Button btnBiasUdCh3;
        private TextBox txtBiasCh3;
        private Button btnBiasUdCh4;
        private Button btnBiasUdCh6;
        private TextBox txtBiasCh6;
        private Button btnBiasUdCh7;
        private Button btnBiasUdCh5;
        private TextBox txtBiasCh7;
        private TextBox txtBiasCh5;
        private TextBox txtBiasCh4;
        private GroupBox gbxConfig;
        private Button btnSave;
        private Button btnLoad;

        /// <summary>
        /// Open trend dialog, or null. RefreshAIValues checks it on every poll and pushes the graph
        /// values when it is set; btnWaveScan_Click clears it once the dialog closes.
        /// </summary>
        private FormWaveScan frmWaveScan;

        /// <summary>
        /// Open multi-channel CJC dialog, or null. It is set only while btnCjcCalib_Click is
        /// showing it, and RefreshAIValues feeds it through RefreshMultiChCjcCalibration during
        /// that time.
        /// </summary>
        private FormCJCCalibrationMultiCh5018 formCJCCalibrationMultiCh;

        /// <summary>
        /// The Refresh delegates read the module and set the burn-out combos. The Apply delegates
        /// take a combo index, write it and, on success, call the matching Refresh delegate so the
        /// combo shows what the module stored.
        /// </summary>
        private Action RefreshBurnOutEnableAction = null;
        private Action<int> ApplyBurnOutEnableAction = null;

        private Action RefreshBurnOutReturnValueAction = null;
        private Action<int> ApplyBurnOutReturnValueAction = null;
        private Button btnBurnOutEnableApply;
        private ComboBox cbxBurnOutEnable;
        private Label lblBurnOutReturnValue;
        private Label lblBurnOutEnable;
        private PictureBox pbxBurnoutEnableInfo;
        /// <summary>
        /// Thermocouple mode cached by RefreshConfiguration for the 4118 only. On other models, or
        /// before the first read, it keeps the enum's zero value, Normal.
        /// </summary>
        private ThermocoupleMode thmoMode;

        /// <summary>
        /// Asks the module for its firmware level to decide which ranges, options and burn-out
        /// handlers to offer. The link must already be open and the module reachable at i_iAddr, or
        /// every firmware check falls back to the oldest feature set.
        /// </summary>
        public FormAdam4017P_18P(ref StatusStrip statusBarMain, ref TreeView tree, ref Advantech.Adam.AdamCom adamCom, int i_iAddr,
            Adam4000Type i_Adam4000Type, int i_iInterval)
        {
            // The wait cursor covers the firmware probes below, each of which is a serial request;
            // FormAdam4017P_18P_Load sets it back to the default after the initial reads.
            Cursor.Current = Cursors.WaitCursor;
            // Must run first, because every later line fills, shows or moves controls that it
            // creates.
            InitializeComponent();
            m_ComTree = tree;
            m_statusBarMain = statusBarMain;
            this.adamCom = adamCom;
            m_iAddr = i_iAddr;
            m_Adam4000Type = i_Adam4000Type;
            m_adamConfig = null;
            m_iInterval = i_iInterval;
            int i;
            // Baud names are added in index order, so the combo index is the same index that
            // GetBaudrateCode and GetBaudrateIndex use when ApplyModule and RefreshConfiguration
            // convert between index and baud code.
            int iTotal = Configuration.GetBaudrateTotal();
            for (i = 0; i < iTotal; i++)
            {
                cbxBaud.Items.Add(Configuration.GetBaudrateName(Configuration.GetBaudrateCode(i)));
            }
            // The channel count sizes cbxChannel, listViewChannel and m_byRange below.
            m_iChTotal = AnalogInput.GetChannelTotal(m_Adam4000Type);
            for (i = 0; i < m_iChTotal; i++)
            {
                // Items are the channel numbers in ascending order, so cbxChannel.SelectedIndex is
                // used directly as the channel number everywhere else.
                cbxChannel.Items.Add(i.ToString());
            }
            if (m_Adam4000Type == Adam4000Type.Adam4017P)
            {
                // Firmware 4.00 or later on the 4017+ exposes the extended range table; older
                // firmware gets the basic list. cbxInputRange indices are later turned back into
                // codes with the same table.
                if (UtClass.ChkFwSup(ref adamCom, m_iAddr, 4.00f) == 1)
                    iTotal = AnalogInput.GetRangeTotalEx(m_Adam4000Type);
                else
                    iTotal = AnalogInput.GetRangeTotal(m_Adam4000Type);
            }
            else if (m_Adam4000Type == Adam4000Type.Adam4018P)
            {
                // The 4018+ has one range table whatever its firmware; its firmware is probed here
                // only for the multi-channel CJC dialog.
                iTotal = AnalogInput.GetRangeTotal(m_Adam4000Type);
                if (UtClass.ChkFwSup(ref adamCom, m_iAddr, 4.21f) == 1)
                    m_supportMultiChCjcCalib = true;
            }
            else if (m_Adam4000Type == Adam4000Type.Adam4118p)
            {
                // The 4118 has three range tables, checked from newest (4.10) to oldest. The order
                // matters because a 4.10 module also passes the 4.00 test.
                if (UtClass.ChkFwSup(ref adamCom, m_iAddr, 4.10f) == 1)
                    iTotal = AnalogInput.GetRangeTotalEx2(m_Adam4000Type);
                else if (UtClass.ChkFwSup(ref adamCom, m_iAddr, 4.00f) == 1)
                    iTotal = AnalogInput.GetRangeTotalEx(m_Adam4000Type);
                else
                    iTotal = AnalogInput.GetRangeTotal(m_Adam4000Type);

                // Multi-channel CJC calibration needs 4118 firmware 4.14 or later (4.21 on the
                // 4018+). Without it btnCjcCalib opens the single-value dialog.
                if (UtClass.ChkFwSup(ref adamCom, m_iAddr, 4.14f) == 1)
                    m_supportMultiChCjcCalib = true;
            }
            else
            {
                // The 4117 and any other type use the basic range table.
                iTotal = AnalogInput.GetRangeTotal(m_Adam4000Type);
            }
            for (i = 0; i < iTotal; i++)
            {
                // Item i is the name of GetRangeCode(type, i), so the list position stands for
                // that code. ApplyRange turns a selected index back into a code, and
                // RefreshChannelRange turns a code into an index with GetRangeIndex.
                cbxInputRange.Items.Add(AnalogInput.GetRangeName(m_Adam4000Type, AnalogInput.GetRangeCode(m_Adam4000Type, i)));
            }
            // Holds one raw range code per channel, indexed by channel. Scaling, units, bias
            // enabling and calibration lists all read it, so it must be refreshed after any range
            // write.
            m_byRange = new byte[m_iChTotal];

            // Protocol items must stay in Adam_Protocol byte order, because RefreshConfiguration
            // and ApplyModule cast directly between the protocol byte and the list index.
            cbxProtocol.Items.Add(Adam_Protocol.Adam4000.ToString());
            cbxProtocol.Items.Add(Adam_Protocol.Modbus.ToString());
            // For ADAM-40X7-Plus/40X8-Plus
            if (m_Adam4000Type == Adam4000Type.Adam4017P)
            {
                // Integration names are listed by index, item i standing for
                // GetIntegrationCode(i); ApplyModule uses the same mapping to write the selected
                // index back.
                for (i = 0; i < AnalogInput.GetIntegrationTotal(AdamType.Adam_4000); i++)
                {
                    cbxIntegration.Items.Add(AnalogInput.GetIntegrationName(AdamType.Adam_4000,
                        AnalogInput.GetIntegrationCode(AdamType.Adam_4000, i)));
                }
                // Status bar slot 0 names the module; slot 1 shows the polling state and slot 2
                // collects the error text that the refresh methods append.
                lblTitle.Text = "ADAM-4017+";
                m_statusBarMain.Items[0].Text = "ADAM-4017+:";

                // Burn-out handling goes through delegates so button handlers need not know the
                // module type. Every branch must assign all four delegates, using the empty
                // functions where a feature is absent, because callers invoke them without null
                // checks.
                if (UtClass.ChkFwSup(ref adamCom, m_iAddr, 4.00f) == 1)
                {
                    RefreshBurnOutReturnValueAction = RefreshBurnOutReturnValue4017P;
                    ApplyBurnOutReturnValueAction = ApplyBurnOutReturnValue4017P;

                    RefreshBurnOutEnableAction = EmptyFunction;
                    ApplyBurnOutEnableAction = EmptyFunction2;

                    // The enable row is hidden because this branch binds no enable handler; the
                    // return-value row moves up into its place.
                    HideBurnOutEnableButton();
                }
                else
                {
                    // Old 4017+ firmware has no advanced settings, so the whole tab is removed.
                    // SelectedIndex is reset because removal can leave the control pointing past
                    // its pages.
                    this.tabControlChannel.Controls.Remove(this.tabPageAdvSetup);
                    this.tabControlChannel.SelectedIndex = 0;

                    RefreshBurnOutReturnValueAction = EmptyFunction;
                    ApplyBurnOutReturnValueAction = EmptyFunction2;

                    RefreshBurnOutEnableAction = EmptyFunction;
                    ApplyBurnOutEnableAction = EmptyFunction2;
                }
            }
            // For ADAM-40X8-Plus
            else if (m_Adam4000Type == Adam4000Type.Adam4018P)
            {
                for (i = 0; i < AnalogInput.GetIntegrationTotal(AdamType.Adam_4000); i++)
                {
                    cbxIntegration.Items.Add(AnalogInput.GetIntegrationName(AdamType.Adam_4000,
                        AnalogInput.GetIntegrationCode(AdamType.Adam_4000, i)));
                }
                lblTitle.Text = "ADAM-4018+";
                m_statusBarMain.Items[0].Text = "ADAM-4018+:";

                // The 4018+ also shows the data format selector and the CJC calibration button,
                // both of which start hidden.
                this.labelDataFormat.Visible = true;
                this.cbxDataformat.Visible = true;
                this.btnCjcCalib.Visible = true;

                // Data format items follow GetDataFormatCode order; RefreshConfiguration converts
                // a stored code to an index with GetDataFormatIndex and ApplyModule converts back
                // with GetDataFormatCode.
                iTotal = AnalogInput.GetDataFormatTotal(m_Adam4000Type);
                for (i = 0; i < iTotal; i++)
                {
                    cbxDataformat.Items.Add(AnalogInput.GetDataFormatName(m_Adam4000Type,
                        AnalogInput.GetDataFormatCode(m_Adam4000Type, i)));
                }

                // The 4018+ reads its enable switch with its own getter but writes it through the
                // shared ApplyBurnOutEnable.
                this.RefreshBurnOutEnableAction = RefreshBurnOutEnable4018P;
                this.ApplyBurnOutEnableAction = ApplyBurnOutEnable;

                // On the 4018+ the return value lives in bit 3 of the config Status byte and needs
                // firmware 4.12 or later.
                if (UtClass.ChkFwSup(ref adamCom, m_iAddr, 4.12f) == 1)
                {
                    RefreshBurnOutReturnValueAction = RefreshBurnOutReturnValue4018P;
                    ApplyBurnOutReturnValueAction = ApplyBurnOutReturnValue4018P;
                }
                else
                {
                    RefreshBurnOutReturnValueAction = EmptyFunction;
                    ApplyBurnOutReturnValueAction = EmptyFunction2;

                    // Leaves only the enable row on the panel, shifted by
                    // HideBurnOutReturnValueButton.
                    HideBurnOutReturnValueButton();
                }
            }
            // For ADAM-41X7-Plus
            else if (m_Adam4000Type == Adam4000Type.Adam4117P)
            {
                for (i = 0; i < AnalogInput.GetIntegrationTotal(AdamType.Adam_4000); i++)
                {
                    // The 4100-series models name the same integration codes with their own
                    // labels.
                    cbxIntegration.Items.Add(AnalogInput.Get4100IntegrationName(AnalogInput.GetIntegrationCode(AdamType.Adam_4000, i)));
                }
                // The 4100-series integration list gets a third entry. Index 2 is treated as "High
                // Speed" when reading and writing the module config, so its position must stay
                // last.
                cbxIntegration.Items.Add("High Speed");
                lblTitle.Text = "ADAM-4117";
                m_statusBarMain.Items[0].Text = "ADAM-4117:";

                this.labelDataFormat.Visible = true;
                this.cbxDataformat.Visible = true;
                // Locate is offered only on the 4117 and 4118; btnLocatModule_Click toggles it on
                // and off.
                this.btnLocatModule.Visible = true;
                // The 4117 gets no CJC calibration, which is why btnCjcCalib_Click only chooses
                // between the 4018+ and 4118 titles.
                this.btnCjcCalib.Visible = false;

                iTotal = AnalogInput.GetDataFormatTotal(m_Adam4000Type);
                for (i = 0; i < iTotal; i++)
                {
                    cbxDataformat.Items.Add(AnalogInput.GetDataFormatName(m_Adam4000Type,
                        AnalogInput.GetDataFormatCode(m_Adam4000Type, i)));
                }

                string temp;
                // bFwRead requires a successful read and at least two characters, so the
                // Substring(1, 1) test can only run on a string long enough for it. A version
                // whose second character is "1" skips the whole block, keeping the designer Tag
                // "0", the zero calibration caption and a visible span button.
                bool bFwRead = this.adamCom.Configuration(this.m_iAddr).GetFirmwareVer(out temp) && temp != null && temp.Length > 1;
                // The text after the first character of the version string is parsed as a number.
                // A parse failure counts as 0.0, so unreadable versions take the single-button
                // auto calibration path.
                if (!bFwRead || temp.Substring(1, 1) != "1")
                {
                    double dFwVal;
                    try
                    {
                        // Example: a reply of "A2.05" gives the text "2.05", which parses to 2.05
                        // with a '.' decimal separator and selects separate zero and span
                        // calibration; "A2.01" parses to 2.01 and selects auto calibration.
                        dFwVal = Convert.ToDouble(temp.Substring(1, temp.Length - 1));
                    }
                    catch (Exception)
                    {
                        dFwVal = 0.0;
                    }
                    if (dFwVal >= 2.04)
                    {
                        // The Tag value chooses the zero calibration path: "0" runs separate
                        // zero/span calibration, 1 runs combined auto calibration with longer port
                        // timeouts.
                        btnZeroCalib.Tag = 0;
                        btnSpanCalib.Visible = true;
                    }
                    else
                    {
                        btnZeroCalib.Tag = 1;
                        // On this firmware one auto calibration replaces both steps, so the span
                        // button is hidden.
                        btnZeroCalib.Text = "Auto calibration";
                        btnSpanCalib.Visible = false;
                    }
                }

                // Both 4100-series models set the return value through the burn-out map commands
                // rather than through a Status bit.
                RefreshBurnOutReturnValueAction = RefreshBurnOutReturnValue;
                ApplyBurnOutReturnValueAction = ApplyBurnOutReturnValue;

                RefreshBurnOutEnableAction = EmptyFunction;
                ApplyBurnOutEnableAction = EmptyFunction2;

                HideBurnOutEnableButton();
            }
            // For ADAM-41X8-Plus
            else if (m_Adam4000Type == Adam4000Type.Adam4118p)
            {
                for (i = 0; i < AnalogInput.GetIntegrationTotal(AdamType.Adam_4000); i++)
                {
                    cbxIntegration.Items.Add(AnalogInput.Get4100IntegrationName(AnalogInput.GetIntegrationCode(AdamType.Adam_4000, i)));
                }
                cbxIntegration.Items.Add("High Speed");
                lblTitle.Text = "ADAM-4118";
                m_statusBarMain.Items[0].Text = "ADAM-4118:";

                this.labelDataFormat.Visible = true;
                this.cbxDataformat.Visible = true;
                this.btnCjcCalib.Visible = true;
                this.btnLocatModule.Visible = true;
                // The thermocouple mode row is shown only on the 4118; RefreshConfiguration reads
                // the mode and ApplyModule writes it.
                this.labelThmoMode.Visible = true;
                this.cbxThmoMode.Visible = true;

                iTotal = AnalogInput.GetDataFormatTotal(m_Adam4000Type);
                for (i = 0; i < iTotal; i++)
                {
                    cbxDataformat.Items.Add(AnalogInput.GetDataFormatName(m_Adam4000Type,
                        AnalogInput.GetDataFormatCode(m_Adam4000Type, i)));
                }

                RefreshBurnOutReturnValueAction = RefreshBurnOutReturnValue;
                ApplyBurnOutReturnValueAction = ApplyBurnOutReturnValue;

                // The 4118 uses the generic enable getter and setter, so both burn-out rows stay
                // visible.
                RefreshBurnOutEnableAction = RefreshBurnOutEnable;
                ApplyBurnOutEnableAction = ApplyBurnOutEnable;
            }

            for (i = 0; i < m_iChTotal; i++)
            {
                // One row per channel with a value and a range column; "*****" stays until a read
                // fills them, and RefreshAIValues also writes it for disabled channels.
                listViewChannel.Items.Add(new ListViewItem(i.ToString()));
                listViewChannel.Items[i].SubItems.Add("*****");
                listViewChannel.Items[i].SubItems.Add("*****");
            }

            // Set whenever the COM setting combo is shown, for the Modbus-only label check further
            // down.
            bool bSupportCom = false;
            if (m_Adam4000Type == Adam4000Type.Adam4117P || m_Adam4000Type == Adam4000Type.Adam4118p)
            {
                // Starts at index 0 so the combo never shows blank. RefreshConfiguration replaces
                // it with the module's real parity and stop-bit setting.
                cbxCOMSetting.SelectedIndex = 0;
                cbxCOMSetting.Visible = true;
                labelCOMSetting.Visible = true;
                bSupportCom = true;
                // Shown on the 4117 and 4118 whatever the firmware, but it stays disabled unless
                // RefreshConfiguration finds the module at address 0.
                btnFWUpdate.Visible = true;
            }
            else
            {
                // On the 4017+ and 4018+ the firmware update button needs firmware 3.00 or later.
                if (UtClass.ChkFwSup(ref adamCom, m_iAddr, 3.00f) == 1)
                {
                    btnFWUpdate.Visible = true;
                }
                else
                {
                    btnFWUpdate.Visible = false;
                }

                // These two models expose the COM setting from firmware 4.03.
                if (UtClass.ChkFwSup(ref adamCom, m_iAddr, 4.03f) == 1)
                {
                    cbxCOMSetting.SelectedIndex = 0;
                    cbxCOMSetting.Visible = true;
                    labelCOMSetting.Visible = true;
                    bSupportCom = true;
                }
            }

            if (m_Adam4000Type == Adam4000Type.Adam4017P || m_Adam4000Type == Adam4000Type.Adam4018P)
            {
                panelAutoFilter.Visible = false;
                panelBurnout.Visible = true;
                // The 4017+/4018+ have no auto filter panel, so the burn-out panel is moved into
                // its place. The bias panel takes the soft-filter slot and stays hidden until the
                // advanced tab confirms bias support.
                panelBurnout.Location = panelAutoFilter.Location;
                panelSoftFilter.Visible = false;
                panelBias4018P.Visible = false;
                panelBias4018P.Location = panelSoftFilter.Location;
            }
            else
            {
                // The 4117 and 4118 keep the auto filter, burn-out and soft filter panels in their
                // designer positions; the bias panel stays hidden because only the 4018+ uses it.
                panelAutoFilter.Visible = true;
                panelBurnout.Visible = true;
                panelSoftFilter.Visible = true;
                panelBias4018P.Visible = false;
            }

            // Below firmware 4.00 the COM setting only takes effect under Modbus, which the label
            // tells the user.
            if (bSupportCom && UtClass.ChkFwSup(ref adamCom, m_iAddr, 4.00f) != 1)
            {
                labelCOMSetting.Text = labelCOMSetting.Text + "\r\n(Modbus Only)";
            }

            // The tooltip belongs to the info icon, which is hidden together with the enable row
            // on models that bind no enable handler.
            ToolTip burnoutEnableInfoTip = new ToolTip();
            burnoutEnableInfoTip.SetToolTip(this.pbxBurnoutEnableInfo, "The setting applies only to channels with a temperature input range.");
            burnoutEnableInfoTip.ToolTipIcon = ToolTipIcon.Info;
            burnoutEnableInfoTip.ForeColor = System.Drawing.Color.Blue;
            burnoutEnableInfoTip.BackColor = System.Drawing.Color.Gray;
            burnoutEnableInfoTip.ShowAlways = true;
            // 32767 ms is the largest delay the tooltip accepts, so the hint stays up as long as
            // possible.
            burnoutEnableInfoTip.AutoPopDelay = 32767;    // max value
            burnoutEnableInfoTip.ToolTipTitle = "Information";
        }

        /// <summary>
        /// Used when the firmware has no return-value setting. The remaining enable row is moved
        /// down 10 px to fill the gap.
        /// </summary>
        private void HideBurnOutReturnValueButton()
        {
            cbxBurnOutReturnValue.Visible = false;
            this.lblBurnOutReturnValue.Visible = false;
            this.btnBurnOutReturnValueApply.Visible = false;

            // Each control of the enable row, info icon included, moves by the same 10 px, so the
            // row keeps its own alignment.
            this.lblBurnOutEnable.Location = new System.Drawing.Point(lblBurnOutEnable.Location.X, lblBurnOutEnable.Location.Y + 10);
            cbxBurnOutEnable.Location = new System.Drawing.Point(cbxBurnOutEnable.Location.X, cbxBurnOutEnable.Location.Y + 10);
            btnBurnOutEnableApply.Location = new System.Drawing.Point(btnBurnOutEnableApply.Location.X, btnBurnOutEnableApply.Location.Y + 10);
            pbxBurnoutEnableInfo.Location = new System.Drawing.Point(pbxBurnoutEnableInfo.Location.X, pbxBurnoutEnableInfo.Location.Y + 10);
        }

        /// <summary>
        /// Used when the module has no burn-out enable switch. The return-value row is moved up 10
        /// px into the freed space.
        /// </summary>
        private void HideBurnOutEnableButton()
        {
            // The info icon belongs to the enable row, so it is hidden with it;
            // HideBurnOutReturnValueButton moves it instead.
            this.cbxBurnOutEnable.Visible = false;
            this.lblBurnOutEnable.Visible = false;
            this.btnBurnOutEnableApply.Visible = false;
            this.pbxBurnoutEnableInfo.Visible = false;

            // The return-value row has no info icon, so only three controls move.
            this.lblBurnOutReturnValue.Location = new System.Drawing.Point(lblBurnOutReturnValue.Location.X, lblBurnOutReturnValue.Location.Y - 10);
            cbxBurnOutReturnValue.Location = new System.Drawing.Point(cbxBurnOutReturnValue.Location.X, cbxBurnOutReturnValue.Location.Y - 10);
            btnBurnOutReturnValueApply.Location = new System.Drawing.Point(btnBurnOutReturnValueApply.Location.X, btnBurnOutReturnValueApply.Location.Y - 10);
        }

        /// <summary>
        /// Enables or disables the whole calibration panel at once. Load passes the result of
        /// ClassBasicFcn.GetEnableCalibrationKey(), and the panel starts disabled.
        /// </summary>
        public void EnableCalibration(bool bEnable)
        {
            this.panelCalibration.Enabled = bEnable;
        }

        /// <summary>
        /// Disposes the component container, which owns timer1 and timer2, and then the form
        /// itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control and wires the event handlers. The item order it gives
        /// cbxCOMSetting, cbxThmoMode, cbxFilterRate, cbxBurnOutEnable and cbxBurnOutReturnValue
        /// fixes the index meanings the rest of the form relies on, and btnZeroCalib starts with
        /// the string Tag "0".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdam4017P_18P));
            this.tabControlChannel = new System.Windows.Forms.TabControl();
            this.tabPageModule = new System.Windows.Forms.TabPage();
            this.gbxConfig = new System.Windows.Forms.GroupBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnFWUpdate = new System.Windows.Forms.Button();
            this.cbxCOMSetting = new System.Windows.Forms.ComboBox();
            this.labelCOMSetting = new System.Windows.Forms.Label();
            this.btnLocatModule = new System.Windows.Forms.Button();
            this.cbxIntegration = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtCommWDT = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.labelTemperature = new System.Windows.Forms.Label();
            this.cbxProtocol = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbxDataformat = new System.Windows.Forms.ComboBox();
            this.labelDataFormat = new System.Windows.Forms.Label();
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
            this.cbxThmoMode = new System.Windows.Forms.ComboBox();
            this.labelThmoMode = new System.Windows.Forms.Label();
            this.txtIntTime = new System.Windows.Forms.TextBox();
            this.tabPageDataArea = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnApplyRange = new System.Windows.Forms.Button();
            this.cbxChannel = new System.Windows.Forms.ComboBox();
            this.cbxInputRange = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cbRangeFollowCH0 = new System.Windows.Forms.CheckBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageChannel = new System.Windows.Forms.TabPage();
            this.btnWaveScan = new System.Windows.Forms.Button();
            this.cbEnableAll = new System.Windows.Forms.CheckBox();
            this.listViewChannel = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.btnApplyCh = new System.Windows.Forms.Button();
            this.panelCalibration = new System.Windows.Forms.Panel();
            this.btnCjcCalib = new System.Windows.Forms.Button();
            this.btnSpanCalib = new System.Windows.Forms.Button();
            this.btnZeroCalib = new System.Windows.Forms.Button();
            this.tabPageAdvSetup = new System.Windows.Forms.TabPage();
            this.panelBias4018P = new System.Windows.Forms.Panel();
            this.btnBiasUdCh0 = new System.Windows.Forms.Button();
            this.txtBiasCh0 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.btnBiasUdCh1 = new System.Windows.Forms.Button();
            this.txtBiasCh1 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.btnBiasUdCh2 = new System.Windows.Forms.Button();
            this.txtBiasCh2 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.btnBiasUdCh3 = new System.Windows.Forms.Button();
            this.txtBiasCh3 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.btnBiasUdCh4 = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
            this.btnBiasUdCh6 = new System.Windows.Forms.Button();
            this.txtBiasCh6 = new System.Windows.Forms.TextBox();
            this.btnBiasUdCh7 = new System.Windows.Forms.Button();
            this.label25 = new System.Windows.Forms.Label();
            this.btnBiasUdCh5 = new System.Windows.Forms.Button();
            this.txtBiasCh7 = new System.Windows.Forms.TextBox();
            this.txtBiasCh5 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtBiasCh4 = new System.Windows.Forms.TextBox();
            this.btnBiasRefresh = new System.Windows.Forms.Button();
            this.panelAutoFilter = new System.Windows.Forms.Panel();
            this.btnAutoFilterScan = new System.Windows.Forms.Button();
            this.txtSampleRate = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.panelSoftFilter = new System.Windows.Forms.Panel();
            this.cbFilter0 = new System.Windows.Forms.CheckBox();
            this.cbxFilterRate = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.cbFilter1 = new System.Windows.Forms.CheckBox();
            this.cbFilter2 = new System.Windows.Forms.CheckBox();
            this.cbFilter3 = new System.Windows.Forms.CheckBox();
            this.cbFilter7 = new System.Windows.Forms.CheckBox();
            this.cbFilter6 = new System.Windows.Forms.CheckBox();
            this.cbFilter4 = new System.Windows.Forms.CheckBox();
            this.cbFilter5 = new System.Windows.Forms.CheckBox();
            this.btnSoftFilterRefresh = new System.Windows.Forms.Button();
            this.btnSoftFilterApply = new System.Windows.Forms.Button();
            this.panelBurnout = new System.Windows.Forms.Panel();
            this.pbxBurnoutEnableInfo = new System.Windows.Forms.PictureBox();
            this.btnBurnOutEnableApply = new System.Windows.Forms.Button();
            this.btnBurnOutReturnValueApply = new System.Windows.Forms.Button();
            this.cbxBurnOutEnable = new System.Windows.Forms.ComboBox();
            this.lblBurnOutReturnValue = new System.Windows.Forms.Label();
            this.lblBurnOutEnable = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.cbxBurnOutReturnValue = new System.Windows.Forms.ComboBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.tabControlChannel.SuspendLayout();
            this.tabPageModule.SuspendLayout();
            this.gbxConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAddrDec)).BeginInit();
            this.tabPageDataArea.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageChannel.SuspendLayout();
            this.panelCalibration.SuspendLayout();
            this.tabPageAdvSetup.SuspendLayout();
            this.panelBias4018P.SuspendLayout();
            this.panelAutoFilter.SuspendLayout();
            this.panelSoftFilter.SuspendLayout();
            this.panelBurnout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxBurnoutEnableInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlChannel
            // 
            this.tabControlChannel.Controls.Add(this.tabPageModule);
            this.tabControlChannel.Controls.Add(this.tabPageDataArea);
            this.tabControlChannel.Controls.Add(this.tabPageAdvSetup);
            this.tabControlChannel.Location = new System.Drawing.Point(8, 32);
            this.tabControlChannel.Name = "tabControlChannel";
            this.tabControlChannel.SelectedIndex = 0;
            this.tabControlChannel.Size = new System.Drawing.Size(552, 407);
            this.tabControlChannel.TabIndex = 0;
            this.tabControlChannel.SelectedIndexChanged += new System.EventHandler(this.tabControlChannel_SelectedIndexChanged);
            // 
            // tabPageModule
            // 
            this.tabPageModule.Controls.Add(this.gbxConfig);
            this.tabPageModule.Controls.Add(this.btnFWUpdate);
            this.tabPageModule.Controls.Add(this.cbxCOMSetting);
            this.tabPageModule.Controls.Add(this.labelCOMSetting);
            this.tabPageModule.Controls.Add(this.btnLocatModule);
            this.tabPageModule.Controls.Add(this.cbxIntegration);
            this.tabPageModule.Controls.Add(this.label10);
            this.tabPageModule.Controls.Add(this.txtCommWDT);
            this.tabPageModule.Controls.Add(this.label9);
            this.tabPageModule.Controls.Add(this.labelTemperature);
            this.tabPageModule.Controls.Add(this.cbxProtocol);
            this.tabPageModule.Controls.Add(this.label7);
            this.tabPageModule.Controls.Add(this.cbxDataformat);
            this.tabPageModule.Controls.Add(this.labelDataFormat);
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
            this.tabPageModule.Controls.Add(this.cbxThmoMode);
            this.tabPageModule.Controls.Add(this.labelThmoMode);
            this.tabPageModule.Controls.Add(this.txtIntTime);
            this.tabPageModule.Location = new System.Drawing.Point(4, 23);
            this.tabPageModule.Name = "tabPageModule";
            this.tabPageModule.Size = new System.Drawing.Size(544, 380);
            this.tabPageModule.TabIndex = 0;
            this.tabPageModule.Text = "Module setting";
            // 
            // gbxConfig
            // 
            this.gbxConfig.Controls.Add(this.btnSave);
            this.gbxConfig.Controls.Add(this.btnLoad);
            this.gbxConfig.Location = new System.Drawing.Point(382, 95);
            this.gbxConfig.Name = "gbxConfig";
            this.gbxConfig.Size = new System.Drawing.Size(146, 103);
            this.gbxConfig.TabIndex = 27;
            this.gbxConfig.TabStop = false;
            this.gbxConfig.Text = "Save/Load Configuration";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.Location = new System.Drawing.Point(10, 25);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(118, 27);
            this.btnSave.TabIndex = 16;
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
            this.btnLoad.TabIndex = 17;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = false;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnFWUpdate
            // 
            this.btnFWUpdate.Enabled = false;
            this.btnFWUpdate.Location = new System.Drawing.Point(256, 112);
            this.btnFWUpdate.Name = "btnFWUpdate";
            this.btnFWUpdate.Size = new System.Drawing.Size(80, 24);
            this.btnFWUpdate.TabIndex = 6;
            this.btnFWUpdate.Text = "F/W Update";
            this.btnFWUpdate.Visible = false;
            this.btnFWUpdate.Click += new System.EventHandler(this.btnFWUpdate_Click);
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
            this.cbxCOMSetting.Location = new System.Drawing.Point(136, 272);
            this.cbxCOMSetting.Name = "cbxCOMSetting";
            this.cbxCOMSetting.Size = new System.Drawing.Size(168, 22);
            this.cbxCOMSetting.TabIndex = 12;
            this.cbxCOMSetting.Visible = false;
            // 
            // labelCOMSetting
            // 
            this.labelCOMSetting.Location = new System.Drawing.Point(16, 272);
            this.labelCOMSetting.Name = "labelCOMSetting";
            this.labelCOMSetting.Size = new System.Drawing.Size(112, 32);
            this.labelCOMSetting.TabIndex = 24;
            this.labelCOMSetting.Text = "Device Com Setting:";
            this.labelCOMSetting.Visible = false;
            // 
            // btnLocatModule
            // 
            this.btnLocatModule.Location = new System.Drawing.Point(400, 49);
            this.btnLocatModule.Name = "btnLocatModule";
            this.btnLocatModule.Size = new System.Drawing.Size(118, 27);
            this.btnLocatModule.TabIndex = 15;
            this.btnLocatModule.Text = "Locate Module";
            this.btnLocatModule.Visible = false;
            this.btnLocatModule.Click += new System.EventHandler(this.btnLocatModule_Click);
            // 
            // cbxIntegration
            // 
            this.cbxIntegration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxIntegration.Enabled = false;
            this.cbxIntegration.Location = new System.Drawing.Point(216, 144);
            this.cbxIntegration.Name = "cbxIntegration";
            this.cbxIntegration.Size = new System.Drawing.Size(120, 22);
            this.cbxIntegration.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(264, 176);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(120, 24);
            this.label10.TabIndex = 1;
            this.label10.Text = "Sec (0.0~999.9)";
            // 
            // txtCommWDT
            // 
            this.txtCommWDT.Location = new System.Drawing.Point(136, 176);
            this.txtCommWDT.MaxLength = 5;
            this.txtCommWDT.Name = "txtCommWDT";
            this.txtCommWDT.Size = new System.Drawing.Size(104, 20);
            this.txtCommWDT.TabIndex = 9;
            this.txtCommWDT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(16, 176);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(112, 24);
            this.label9.TabIndex = 3;
            this.label9.Text = "Comm. WDT:";
            // 
            // labelTemperature
            // 
            this.labelTemperature.Location = new System.Drawing.Point(16, 144);
            this.labelTemperature.Name = "labelTemperature";
            this.labelTemperature.Size = new System.Drawing.Size(112, 24);
            this.labelTemperature.TabIndex = 4;
            this.labelTemperature.Text = "Integration time:";
            // 
            // cbxProtocol
            // 
            this.cbxProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxProtocol.Enabled = false;
            this.cbxProtocol.Location = new System.Drawing.Point(136, 208);
            this.cbxProtocol.Name = "cbxProtocol";
            this.cbxProtocol.Size = new System.Drawing.Size(168, 22);
            this.cbxProtocol.TabIndex = 10;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(16, 208);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(112, 24);
            this.label7.TabIndex = 6;
            this.label7.Text = "Protocol:";
            // 
            // cbxDataformat
            // 
            this.cbxDataformat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDataformat.Enabled = false;
            this.cbxDataformat.Location = new System.Drawing.Point(136, 240);
            this.cbxDataformat.Name = "cbxDataformat";
            this.cbxDataformat.Size = new System.Drawing.Size(200, 22);
            this.cbxDataformat.TabIndex = 11;
            this.cbxDataformat.Visible = false;
            // 
            // labelDataFormat
            // 
            this.labelDataFormat.Location = new System.Drawing.Point(16, 240);
            this.labelDataFormat.Name = "labelDataFormat";
            this.labelDataFormat.Size = new System.Drawing.Size(112, 24);
            this.labelDataFormat.TabIndex = 8;
            this.labelDataFormat.Text = "Data format:";
            this.labelDataFormat.Visible = false;
            // 
            // btnApplyModule
            // 
            this.btnApplyModule.Location = new System.Drawing.Point(400, 16);
            this.btnApplyModule.Name = "btnApplyModule";
            this.btnApplyModule.Size = new System.Drawing.Size(118, 27);
            this.btnApplyModule.TabIndex = 14;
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
            this.label6.TabIndex = 11;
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
            this.label5.TabIndex = 13;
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
            this.label4.TabIndex = 15;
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
            this.label3.TabIndex = 17;
            this.label3.Text = "Baudrate:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 24);
            this.label2.TabIndex = 18;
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
            this.label1.TabIndex = 20;
            this.label1.Text = "Firmware version:";
            // 
            // cbxThmoMode
            // 
            this.cbxThmoMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxThmoMode.Enabled = false;
            this.cbxThmoMode.Items.AddRange(new object[] {
            "Normal Mode",
            "Enhanced Mode"});
            this.cbxThmoMode.Location = new System.Drawing.Point(136, 304);
            this.cbxThmoMode.Name = "cbxThmoMode";
            this.cbxThmoMode.Size = new System.Drawing.Size(200, 22);
            this.cbxThmoMode.TabIndex = 13;
            this.cbxThmoMode.Visible = false;
            // 
            // labelThmoMode
            // 
            this.labelThmoMode.Location = new System.Drawing.Point(16, 304);
            this.labelThmoMode.Name = "labelThmoMode";
            this.labelThmoMode.Size = new System.Drawing.Size(112, 24);
            this.labelThmoMode.TabIndex = 8;
            this.labelThmoMode.Text = "Thermocouple Mode:";
            this.labelThmoMode.Visible = false;
            // 
            // txtIntTime
            // 
            this.txtIntTime.Location = new System.Drawing.Point(136, 144);
            this.txtIntTime.Name = "txtIntTime";
            this.txtIntTime.ReadOnly = true;
            this.txtIntTime.Size = new System.Drawing.Size(72, 20);
            this.txtIntTime.TabIndex = 7;
            // 
            // tabPageDataArea
            // 
            this.tabPageDataArea.Controls.Add(this.panel1);
            this.tabPageDataArea.Controls.Add(this.tabControl1);
            this.tabPageDataArea.Controls.Add(this.panelCalibration);
            this.tabPageDataArea.Location = new System.Drawing.Point(4, 23);
            this.tabPageDataArea.Name = "tabPageDataArea";
            this.tabPageDataArea.Size = new System.Drawing.Size(544, 380);
            this.tabPageDataArea.TabIndex = 1;
            this.tabPageDataArea.Text = "Data area";
            this.tabPageDataArea.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.panel1.Controls.Add(this.btnApplyRange);
            this.panel1.Controls.Add(this.cbxChannel);
            this.panel1.Controls.Add(this.cbxInputRange);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.cbRangeFollowCH0);
            this.panel1.Location = new System.Drawing.Point(8, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(352, 128);
            this.panel1.TabIndex = 0;
            // 
            // btnApplyRange
            // 
            this.btnApplyRange.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyRange.Location = new System.Drawing.Point(256, 40);
            this.btnApplyRange.Name = "btnApplyRange";
            this.btnApplyRange.Size = new System.Drawing.Size(88, 32);
            this.btnApplyRange.TabIndex = 20;
            this.btnApplyRange.Text = "Apply";
            this.btnApplyRange.UseVisualStyleBackColor = false;
            this.btnApplyRange.Click += new System.EventHandler(this.btnApplyRange_Click);
            // 
            // cbxChannel
            // 
            this.cbxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxChannel.Location = new System.Drawing.Point(16, 48);
            this.cbxChannel.Name = "cbxChannel";
            this.cbxChannel.Size = new System.Drawing.Size(56, 22);
            this.cbxChannel.TabIndex = 18;
            this.cbxChannel.SelectedIndexChanged += new System.EventHandler(this.cbxChannel_SelectedIndexChanged);
            // 
            // cbxInputRange
            // 
            this.cbxInputRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxInputRange.Location = new System.Drawing.Point(80, 48);
            this.cbxInputRange.Name = "cbxInputRange";
            this.cbxInputRange.Size = new System.Drawing.Size(168, 22);
            this.cbxInputRange.TabIndex = 19;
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
            // cbRangeFollowCH0
            // 
            this.cbRangeFollowCH0.Location = new System.Drawing.Point(256, 72);
            this.cbRangeFollowCH0.Name = "cbRangeFollowCH0";
            this.cbRangeFollowCH0.Size = new System.Drawing.Size(112, 24);
            this.cbRangeFollowCH0.TabIndex = 21;
            this.cbRangeFollowCH0.Text = "All follow CH0";
            this.cbRangeFollowCH0.CheckedChanged += new System.EventHandler(this.cbRangeFollowCH0_CheckedChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageChannel);
            this.tabControl1.Location = new System.Drawing.Point(8, 144);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(528, 216);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPageChannel
            // 
            this.tabPageChannel.Controls.Add(this.btnWaveScan);
            this.tabPageChannel.Controls.Add(this.cbEnableAll);
            this.tabPageChannel.Controls.Add(this.listViewChannel);
            this.tabPageChannel.Controls.Add(this.btnApplyCh);
            this.tabPageChannel.Location = new System.Drawing.Point(4, 23);
            this.tabPageChannel.Name = "tabPageChannel";
            this.tabPageChannel.Size = new System.Drawing.Size(520, 189);
            this.tabPageChannel.TabIndex = 0;
            this.tabPageChannel.Text = "Channel setting";
            // 
            // btnWaveScan
            // 
            this.btnWaveScan.Location = new System.Drawing.Point(408, 136);
            this.btnWaveScan.Name = "btnWaveScan";
            this.btnWaveScan.Size = new System.Drawing.Size(104, 32);
            this.btnWaveScan.TabIndex = 26;
            this.btnWaveScan.Text = "Trend Log";
            this.btnWaveScan.Click += new System.EventHandler(this.btnWaveScan_Click);
            // 
            // cbEnableAll
            // 
            this.cbEnableAll.Location = new System.Drawing.Point(408, 64);
            this.cbEnableAll.Name = "cbEnableAll";
            this.cbEnableAll.Size = new System.Drawing.Size(112, 24);
            this.cbEnableAll.TabIndex = 25;
            this.cbEnableAll.Text = "Enable all";
            this.cbEnableAll.CheckedChanged += new System.EventHandler(this.cbEnableAll_CheckedChanged);
            // 
            // listViewChannel
            // 
            this.listViewChannel.CheckBoxes = true;
            this.listViewChannel.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listViewChannel.HideSelection = false;
            this.listViewChannel.Location = new System.Drawing.Point(16, 8);
            this.listViewChannel.Name = "listViewChannel";
            this.listViewChannel.Size = new System.Drawing.Size(384, 168);
            this.listViewChannel.TabIndex = 18;
            this.listViewChannel.UseCompatibleStateImageBehavior = false;
            this.listViewChannel.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Channel";
            this.columnHeader1.Width = 64;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Value";
            this.columnHeader2.Width = 102;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "IntputRange";
            this.columnHeader3.Width = 187;
            // 
            // btnApplyCh
            // 
            this.btnApplyCh.Location = new System.Drawing.Point(408, 24);
            this.btnApplyCh.Name = "btnApplyCh";
            this.btnApplyCh.Size = new System.Drawing.Size(104, 32);
            this.btnApplyCh.TabIndex = 24;
            this.btnApplyCh.Text = "Apply change";
            this.btnApplyCh.Click += new System.EventHandler(this.btnApplyCh_Click);
            // 
            // panelCalibration
            // 
            this.panelCalibration.BackColor = System.Drawing.Color.SkyBlue;
            this.panelCalibration.Controls.Add(this.btnCjcCalib);
            this.panelCalibration.Controls.Add(this.btnSpanCalib);
            this.panelCalibration.Controls.Add(this.btnZeroCalib);
            this.panelCalibration.Enabled = false;
            this.panelCalibration.Location = new System.Drawing.Point(368, 8);
            this.panelCalibration.Name = "panelCalibration";
            this.panelCalibration.Size = new System.Drawing.Size(168, 128);
            this.panelCalibration.TabIndex = 2;
            // 
            // btnCjcCalib
            // 
            this.btnCjcCalib.BackColor = System.Drawing.SystemColors.Control;
            this.btnCjcCalib.Location = new System.Drawing.Point(8, 88);
            this.btnCjcCalib.Name = "btnCjcCalib";
            this.btnCjcCalib.Size = new System.Drawing.Size(152, 32);
            this.btnCjcCalib.TabIndex = 23;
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
            this.btnSpanCalib.Size = new System.Drawing.Size(152, 32);
            this.btnSpanCalib.TabIndex = 22;
            this.btnSpanCalib.Text = "Span calibration";
            this.btnSpanCalib.UseVisualStyleBackColor = false;
            this.btnSpanCalib.Click += new System.EventHandler(this.btnSpanCalib_Click);
            // 
            // btnZeroCalib
            // 
            this.btnZeroCalib.BackColor = System.Drawing.SystemColors.Control;
            this.btnZeroCalib.Location = new System.Drawing.Point(8, 8);
            this.btnZeroCalib.Name = "btnZeroCalib";
            this.btnZeroCalib.Size = new System.Drawing.Size(152, 32);
            this.btnZeroCalib.TabIndex = 21;
            this.btnZeroCalib.Tag = "0";
            this.btnZeroCalib.Text = "Zero calibration";
            this.btnZeroCalib.UseVisualStyleBackColor = false;
            this.btnZeroCalib.Click += new System.EventHandler(this.btnZeroCalib_Click);
            // 
            // tabPageAdvSetup
            // 
            this.tabPageAdvSetup.Controls.Add(this.panelBias4018P);
            this.tabPageAdvSetup.Controls.Add(this.panelAutoFilter);
            this.tabPageAdvSetup.Controls.Add(this.panelSoftFilter);
            this.tabPageAdvSetup.Controls.Add(this.panelBurnout);
            this.tabPageAdvSetup.Location = new System.Drawing.Point(4, 22);
            this.tabPageAdvSetup.Name = "tabPageAdvSetup";
            this.tabPageAdvSetup.Size = new System.Drawing.Size(544, 381);
            this.tabPageAdvSetup.TabIndex = 2;
            this.tabPageAdvSetup.Text = "Advanced setup";
            // 
            // panelBias4018P
            // 
            this.panelBias4018P.BackColor = System.Drawing.Color.SkyBlue;
            this.panelBias4018P.Controls.Add(this.btnBiasUdCh0);
            this.panelBias4018P.Controls.Add(this.txtBiasCh0);
            this.panelBias4018P.Controls.Add(this.label18);
            this.panelBias4018P.Controls.Add(this.label19);
            this.panelBias4018P.Controls.Add(this.btnBiasUdCh1);
            this.panelBias4018P.Controls.Add(this.txtBiasCh1);
            this.panelBias4018P.Controls.Add(this.label20);
            this.panelBias4018P.Controls.Add(this.label21);
            this.panelBias4018P.Controls.Add(this.btnBiasUdCh2);
            this.panelBias4018P.Controls.Add(this.txtBiasCh2);
            this.panelBias4018P.Controls.Add(this.label22);
            this.panelBias4018P.Controls.Add(this.btnBiasUdCh3);
            this.panelBias4018P.Controls.Add(this.txtBiasCh3);
            this.panelBias4018P.Controls.Add(this.label23);
            this.panelBias4018P.Controls.Add(this.btnBiasUdCh4);
            this.panelBias4018P.Controls.Add(this.label24);
            this.panelBias4018P.Controls.Add(this.btnBiasUdCh6);
            this.panelBias4018P.Controls.Add(this.txtBiasCh6);
            this.panelBias4018P.Controls.Add(this.btnBiasUdCh7);
            this.panelBias4018P.Controls.Add(this.label25);
            this.panelBias4018P.Controls.Add(this.btnBiasUdCh5);
            this.panelBias4018P.Controls.Add(this.txtBiasCh7);
            this.panelBias4018P.Controls.Add(this.txtBiasCh5);
            this.panelBias4018P.Controls.Add(this.label26);
            this.panelBias4018P.Controls.Add(this.txtBiasCh4);
            this.panelBias4018P.Controls.Add(this.btnBiasRefresh);
            this.panelBias4018P.Location = new System.Drawing.Point(20, 192);
            this.panelBias4018P.Name = "panelBias4018P";
            this.panelBias4018P.Size = new System.Drawing.Size(504, 176);
            this.panelBias4018P.TabIndex = 7;
            // 
            // btnBiasUdCh0
            // 
            this.btnBiasUdCh0.BackColor = System.Drawing.SystemColors.Control;
            this.btnBiasUdCh0.Location = new System.Drawing.Point(104, 40);
            this.btnBiasUdCh0.Name = "btnBiasUdCh0";
            this.btnBiasUdCh0.Size = new System.Drawing.Size(56, 24);
            this.btnBiasUdCh0.TabIndex = 43;
            this.btnBiasUdCh0.Text = "Update";
            this.btnBiasUdCh0.UseVisualStyleBackColor = false;
            this.btnBiasUdCh0.Click += new System.EventHandler(this.btnBiasUdCh0_Click);
            // 
            // txtBiasCh0
            // 
            this.txtBiasCh0.Location = new System.Drawing.Point(48, 40);
            this.txtBiasCh0.Name = "txtBiasCh0";
            this.txtBiasCh0.Size = new System.Drawing.Size(48, 20);
            this.txtBiasCh0.TabIndex = 42;
            this.txtBiasCh0.Text = "0";
            this.txtBiasCh0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBiasCh0_KeyPress);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(8, 8);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(248, 24);
            this.label18.TabIndex = 19;
            this.label18.Text = "Bias values setting (-25.5\'C ~ 25.5\'C):";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(8, 40);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(40, 24);
            this.label19.TabIndex = 19;
            this.label19.Text = "Ch0:";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBiasUdCh1
            // 
            this.btnBiasUdCh1.BackColor = System.Drawing.SystemColors.Control;
            this.btnBiasUdCh1.Location = new System.Drawing.Point(104, 72);
            this.btnBiasUdCh1.Name = "btnBiasUdCh1";
            this.btnBiasUdCh1.Size = new System.Drawing.Size(56, 24);
            this.btnBiasUdCh1.TabIndex = 45;
            this.btnBiasUdCh1.Text = "Update";
            this.btnBiasUdCh1.UseVisualStyleBackColor = false;
            this.btnBiasUdCh1.Click += new System.EventHandler(this.btnBiasUdCh1_Click);
            // 
            // txtBiasCh1
            // 
            this.txtBiasCh1.Location = new System.Drawing.Point(48, 72);
            this.txtBiasCh1.Name = "txtBiasCh1";
            this.txtBiasCh1.Size = new System.Drawing.Size(48, 20);
            this.txtBiasCh1.TabIndex = 44;
            this.txtBiasCh1.Text = "0";
            this.txtBiasCh1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBiasCh0_KeyPress);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(8, 72);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(40, 24);
            this.label20.TabIndex = 19;
            this.label20.Text = "Ch1:";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(8, 104);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(40, 24);
            this.label21.TabIndex = 19;
            this.label21.Text = "Ch2:";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBiasUdCh2
            // 
            this.btnBiasUdCh2.BackColor = System.Drawing.SystemColors.Control;
            this.btnBiasUdCh2.Location = new System.Drawing.Point(104, 104);
            this.btnBiasUdCh2.Name = "btnBiasUdCh2";
            this.btnBiasUdCh2.Size = new System.Drawing.Size(56, 24);
            this.btnBiasUdCh2.TabIndex = 47;
            this.btnBiasUdCh2.Text = "Update";
            this.btnBiasUdCh2.UseVisualStyleBackColor = false;
            this.btnBiasUdCh2.Click += new System.EventHandler(this.btnBiasUdCh2_Click);
            // 
            // txtBiasCh2
            // 
            this.txtBiasCh2.Location = new System.Drawing.Point(48, 104);
            this.txtBiasCh2.Name = "txtBiasCh2";
            this.txtBiasCh2.Size = new System.Drawing.Size(48, 20);
            this.txtBiasCh2.TabIndex = 46;
            this.txtBiasCh2.Text = "0";
            this.txtBiasCh2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBiasCh0_KeyPress);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(8, 136);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(40, 24);
            this.label22.TabIndex = 19;
            this.label22.Text = "Ch3:";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBiasUdCh3
            // 
            this.btnBiasUdCh3.BackColor = System.Drawing.SystemColors.Control;
            this.btnBiasUdCh3.Location = new System.Drawing.Point(104, 136);
            this.btnBiasUdCh3.Name = "btnBiasUdCh3";
            this.btnBiasUdCh3.Size = new System.Drawing.Size(56, 24);
            this.btnBiasUdCh3.TabIndex = 49;
            this.btnBiasUdCh3.Text = "Update";
            this.btnBiasUdCh3.UseVisualStyleBackColor = false;
            this.btnBiasUdCh3.Click += new System.EventHandler(this.btnBiasUdCh3_Click);
            // 
            // txtBiasCh3
            // 
            this.txtBiasCh3.Location = new System.Drawing.Point(48, 136);
            this.txtBiasCh3.Name = "txtBiasCh3";
            this.txtBiasCh3.Size = new System.Drawing.Size(48, 20);
            this.txtBiasCh3.TabIndex = 48;
            this.txtBiasCh3.Text = "0";
            this.txtBiasCh3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBiasCh0_KeyPress);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(208, 72);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(40, 24);
            this.label23.TabIndex = 19;
            this.label23.Text = "Ch5:";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBiasUdCh4
            // 
            this.btnBiasUdCh4.BackColor = System.Drawing.SystemColors.Control;
            this.btnBiasUdCh4.Location = new System.Drawing.Point(312, 40);
            this.btnBiasUdCh4.Name = "btnBiasUdCh4";
            this.btnBiasUdCh4.Size = new System.Drawing.Size(56, 24);
            this.btnBiasUdCh4.TabIndex = 51;
            this.btnBiasUdCh4.Text = "Update";
            this.btnBiasUdCh4.UseVisualStyleBackColor = false;
            this.btnBiasUdCh4.Click += new System.EventHandler(this.btnBiasUdCh4_Click);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(208, 104);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(40, 24);
            this.label24.TabIndex = 19;
            this.label24.Text = "Ch6:";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBiasUdCh6
            // 
            this.btnBiasUdCh6.BackColor = System.Drawing.SystemColors.Control;
            this.btnBiasUdCh6.Location = new System.Drawing.Point(312, 104);
            this.btnBiasUdCh6.Name = "btnBiasUdCh6";
            this.btnBiasUdCh6.Size = new System.Drawing.Size(56, 24);
            this.btnBiasUdCh6.TabIndex = 55;
            this.btnBiasUdCh6.Text = "Update";
            this.btnBiasUdCh6.UseVisualStyleBackColor = false;
            this.btnBiasUdCh6.Click += new System.EventHandler(this.btnBiasUdCh6_Click);
            // 
            // txtBiasCh6
            // 
            this.txtBiasCh6.Location = new System.Drawing.Point(256, 104);
            this.txtBiasCh6.Name = "txtBiasCh6";
            this.txtBiasCh6.Size = new System.Drawing.Size(48, 20);
            this.txtBiasCh6.TabIndex = 54;
            this.txtBiasCh6.Text = "0";
            this.txtBiasCh6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBiasCh0_KeyPress);
            // 
            // btnBiasUdCh7
            // 
            this.btnBiasUdCh7.BackColor = System.Drawing.SystemColors.Control;
            this.btnBiasUdCh7.Location = new System.Drawing.Point(312, 136);
            this.btnBiasUdCh7.Name = "btnBiasUdCh7";
            this.btnBiasUdCh7.Size = new System.Drawing.Size(56, 24);
            this.btnBiasUdCh7.TabIndex = 57;
            this.btnBiasUdCh7.Text = "Update";
            this.btnBiasUdCh7.UseVisualStyleBackColor = false;
            this.btnBiasUdCh7.Click += new System.EventHandler(this.btnBiasUdCh7_Click);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(208, 40);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(40, 24);
            this.label25.TabIndex = 19;
            this.label25.Text = "Ch4:";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBiasUdCh5
            // 
            this.btnBiasUdCh5.BackColor = System.Drawing.SystemColors.Control;
            this.btnBiasUdCh5.Location = new System.Drawing.Point(312, 72);
            this.btnBiasUdCh5.Name = "btnBiasUdCh5";
            this.btnBiasUdCh5.Size = new System.Drawing.Size(56, 24);
            this.btnBiasUdCh5.TabIndex = 53;
            this.btnBiasUdCh5.Text = "Update";
            this.btnBiasUdCh5.UseVisualStyleBackColor = false;
            this.btnBiasUdCh5.Click += new System.EventHandler(this.btnBiasUdCh5_Click);
            // 
            // txtBiasCh7
            // 
            this.txtBiasCh7.Location = new System.Drawing.Point(256, 136);
            this.txtBiasCh7.Name = "txtBiasCh7";
            this.txtBiasCh7.Size = new System.Drawing.Size(48, 20);
            this.txtBiasCh7.TabIndex = 56;
            this.txtBiasCh7.Text = "0";
            this.txtBiasCh7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBiasCh0_KeyPress);
            // 
            // txtBiasCh5
            // 
            this.txtBiasCh5.Location = new System.Drawing.Point(256, 72);
            this.txtBiasCh5.Name = "txtBiasCh5";
            this.txtBiasCh5.Size = new System.Drawing.Size(48, 20);
            this.txtBiasCh5.TabIndex = 52;
            this.txtBiasCh5.Text = "0";
            this.txtBiasCh5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBiasCh0_KeyPress);
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(208, 136);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(40, 24);
            this.label26.TabIndex = 19;
            this.label26.Text = "Ch7:";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBiasCh4
            // 
            this.txtBiasCh4.Location = new System.Drawing.Point(256, 40);
            this.txtBiasCh4.Name = "txtBiasCh4";
            this.txtBiasCh4.Size = new System.Drawing.Size(48, 20);
            this.txtBiasCh4.TabIndex = 50;
            this.txtBiasCh4.Text = "0";
            this.txtBiasCh4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBiasCh0_KeyPress);
            // 
            // btnBiasRefresh
            // 
            this.btnBiasRefresh.BackColor = System.Drawing.SystemColors.Control;
            this.btnBiasRefresh.Location = new System.Drawing.Point(400, 136);
            this.btnBiasRefresh.Name = "btnBiasRefresh";
            this.btnBiasRefresh.Size = new System.Drawing.Size(96, 24);
            this.btnBiasRefresh.TabIndex = 58;
            this.btnBiasRefresh.Text = "Refresh";
            this.btnBiasRefresh.UseVisualStyleBackColor = false;
            this.btnBiasRefresh.Click += new System.EventHandler(this.btnBiasRefresh_Click);
            // 
            // panelAutoFilter
            // 
            this.panelAutoFilter.BackColor = System.Drawing.Color.SkyBlue;
            this.panelAutoFilter.Controls.Add(this.btnAutoFilterScan);
            this.panelAutoFilter.Controls.Add(this.txtSampleRate);
            this.panelAutoFilter.Controls.Add(this.label8);
            this.panelAutoFilter.Controls.Add(this.label13);
            this.panelAutoFilter.Controls.Add(this.label14);
            this.panelAutoFilter.Location = new System.Drawing.Point(20, 16);
            this.panelAutoFilter.Name = "panelAutoFilter";
            this.panelAutoFilter.Size = new System.Drawing.Size(201, 72);
            this.panelAutoFilter.TabIndex = 6;
            // 
            // btnAutoFilterScan
            // 
            this.btnAutoFilterScan.BackColor = System.Drawing.SystemColors.Control;
            this.btnAutoFilterScan.Location = new System.Drawing.Point(97, 40);
            this.btnAutoFilterScan.Name = "btnAutoFilterScan";
            this.btnAutoFilterScan.Size = new System.Drawing.Size(96, 24);
            this.btnAutoFilterScan.TabIndex = 28;
            this.btnAutoFilterScan.Text = "Scan";
            this.btnAutoFilterScan.UseVisualStyleBackColor = false;
            this.btnAutoFilterScan.Click += new System.EventHandler(this.btnAutoFilterScan_Click);
            // 
            // txtSampleRate
            // 
            this.txtSampleRate.Location = new System.Drawing.Point(12, 40);
            this.txtSampleRate.Name = "txtSampleRate";
            this.txtSampleRate.Size = new System.Drawing.Size(56, 20);
            this.txtSampleRate.TabIndex = 27;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 2);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(112, 16);
            this.label8.TabIndex = 19;
            this.label8.Text = "Auto Filter:";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(8, 24);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(112, 15);
            this.label13.TabIndex = 19;
            this.label13.Text = "Sample Rate:";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(70, 48);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(26, 16);
            this.label14.TabIndex = 19;
            this.label14.Text = "Hz";
            // 
            // panelSoftFilter
            // 
            this.panelSoftFilter.BackColor = System.Drawing.Color.SkyBlue;
            this.panelSoftFilter.Controls.Add(this.cbFilter0);
            this.panelSoftFilter.Controls.Add(this.cbxFilterRate);
            this.panelSoftFilter.Controls.Add(this.label15);
            this.panelSoftFilter.Controls.Add(this.label16);
            this.panelSoftFilter.Controls.Add(this.cbFilter1);
            this.panelSoftFilter.Controls.Add(this.cbFilter2);
            this.panelSoftFilter.Controls.Add(this.cbFilter3);
            this.panelSoftFilter.Controls.Add(this.cbFilter7);
            this.panelSoftFilter.Controls.Add(this.cbFilter6);
            this.panelSoftFilter.Controls.Add(this.cbFilter4);
            this.panelSoftFilter.Controls.Add(this.cbFilter5);
            this.panelSoftFilter.Controls.Add(this.btnSoftFilterRefresh);
            this.panelSoftFilter.Controls.Add(this.btnSoftFilterApply);
            this.panelSoftFilter.Location = new System.Drawing.Point(20, 96);
            this.panelSoftFilter.Name = "panelSoftFilter";
            this.panelSoftFilter.Size = new System.Drawing.Size(504, 88);
            this.panelSoftFilter.TabIndex = 5;
            // 
            // cbFilter0
            // 
            this.cbFilter0.Location = new System.Drawing.Point(152, 8);
            this.cbFilter0.Name = "cbFilter0";
            this.cbFilter0.Size = new System.Drawing.Size(58, 32);
            this.cbFilter0.TabIndex = 32;
            this.cbFilter0.Text = "Ch0";

            // 
            // cbxFilterRate
            // 
            this.cbxFilterRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxFilterRate.Items.AddRange(new object[] {
            "10%",
            "20%",
            "30%",
            "40%",
            "50%",
            "60%",
            "70%",
            "80%",
            "90%"});
            this.cbxFilterRate.Location = new System.Drawing.Point(8, 56);
            this.cbxFilterRate.Name = "cbxFilterRate";
            this.cbxFilterRate.Size = new System.Drawing.Size(104, 22);
            this.cbxFilterRate.TabIndex = 31;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(8, 8);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(112, 24);
            this.label15.TabIndex = 19;
            this.label15.Text = "Software Filter:";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(8, 32);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(128, 24);
            this.label16.TabIndex = 19;
            this.label16.Text = "Filter Rate of FSR:";
            // 
            // cbFilter1
            // 
            this.cbFilter1.Location = new System.Drawing.Point(208, 8);
            this.cbFilter1.Name = "cbFilter1";
            this.cbFilter1.Size = new System.Drawing.Size(51, 32);
            this.cbFilter1.TabIndex = 33;
            this.cbFilter1.Text = "Ch1";

            // 
            // cbFilter2
            // 
            this.cbFilter2.Location = new System.Drawing.Point(264, 8);
            this.cbFilter2.Name = "cbFilter2";
            this.cbFilter2.Size = new System.Drawing.Size(64, 32);
            this.cbFilter2.TabIndex = 34;
            this.cbFilter2.Text = "Ch2";

            // 
            // cbFilter3
            // 
            this.cbFilter3.Location = new System.Drawing.Point(328, 8);
            this.cbFilter3.Name = "cbFilter3";
            this.cbFilter3.Size = new System.Drawing.Size(64, 32);
            this.cbFilter3.TabIndex = 35;
            this.cbFilter3.Text = "Ch3";
            // 
            // cbFilter7
            // 
            this.cbFilter7.Location = new System.Drawing.Point(328, 48);
            this.cbFilter7.Name = "cbFilter7";
            this.cbFilter7.Size = new System.Drawing.Size(57, 32);
            this.cbFilter7.TabIndex = 39;
            this.cbFilter7.Text = "Ch7";

            // 
            // cbFilter6
            // 
            this.cbFilter6.Location = new System.Drawing.Point(264, 48);
            this.cbFilter6.Name = "cbFilter6";
            this.cbFilter6.Size = new System.Drawing.Size(59, 32);
            this.cbFilter6.TabIndex = 38;
            this.cbFilter6.Text = "Ch6";

            // 
            // cbFilter4
            // 
            this.cbFilter4.Location = new System.Drawing.Point(152, 48);
            this.cbFilter4.Name = "cbFilter4";
            this.cbFilter4.Size = new System.Drawing.Size(58, 32);
            this.cbFilter4.TabIndex = 36;
            this.cbFilter4.Text = "Ch4";

            // 
            // cbFilter5
            // 
            this.cbFilter5.Location = new System.Drawing.Point(208, 48);
            this.cbFilter5.Name = "cbFilter5";
            this.cbFilter5.Size = new System.Drawing.Size(51, 32);
            this.cbFilter5.TabIndex = 37;
            this.cbFilter5.Text = "Ch5";

            // 
            // btnSoftFilterRefresh
            // 
            this.btnSoftFilterRefresh.BackColor = System.Drawing.SystemColors.Control;
            this.btnSoftFilterRefresh.Location = new System.Drawing.Point(400, 24);
            this.btnSoftFilterRefresh.Name = "btnSoftFilterRefresh";
            this.btnSoftFilterRefresh.Size = new System.Drawing.Size(96, 24);
            this.btnSoftFilterRefresh.TabIndex = 40;
            this.btnSoftFilterRefresh.Text = "Refresh";
            this.btnSoftFilterRefresh.UseVisualStyleBackColor = false;
            this.btnSoftFilterRefresh.Click += new System.EventHandler(this.btnSoftFilterRefresh_Click);
            // 
            // btnSoftFilterApply
            // 
            this.btnSoftFilterApply.BackColor = System.Drawing.SystemColors.Control;
            this.btnSoftFilterApply.Location = new System.Drawing.Point(400, 56);
            this.btnSoftFilterApply.Name = "btnSoftFilterApply";
            this.btnSoftFilterApply.Size = new System.Drawing.Size(96, 24);
            this.btnSoftFilterApply.TabIndex = 41;
            this.btnSoftFilterApply.Text = "Apply";
            this.btnSoftFilterApply.UseVisualStyleBackColor = false;
            this.btnSoftFilterApply.Click += new System.EventHandler(this.btnSoftFilterApply_Click);
            // 
            // panelBurnout
            // 
            this.panelBurnout.BackColor = System.Drawing.Color.SkyBlue;
            this.panelBurnout.Controls.Add(this.pbxBurnoutEnableInfo);
            this.panelBurnout.Controls.Add(this.btnBurnOutEnableApply);
            this.panelBurnout.Controls.Add(this.btnBurnOutReturnValueApply);
            this.panelBurnout.Controls.Add(this.cbxBurnOutEnable);
            this.panelBurnout.Controls.Add(this.lblBurnOutReturnValue);
            this.panelBurnout.Controls.Add(this.lblBurnOutEnable);
            this.panelBurnout.Controls.Add(this.label17);
            this.panelBurnout.Controls.Add(this.cbxBurnOutReturnValue);
            this.panelBurnout.Location = new System.Drawing.Point(227, 16);
            this.panelBurnout.Name = "panelBurnout";
            this.panelBurnout.Size = new System.Drawing.Size(297, 72);
            this.panelBurnout.TabIndex = 4;
            // 
            // pbxBurnoutEnableInfo
            // 
            this.pbxBurnoutEnableInfo.Image = global::Advantech.AdamForm.Properties.Resources.info;
            this.pbxBurnoutEnableInfo.Location = new System.Drawing.Point(167, 22);
            this.pbxBurnoutEnableInfo.Name = "pbxBurnoutEnableInfo";
            this.pbxBurnoutEnableInfo.Size = new System.Drawing.Size(20, 19);
            this.pbxBurnoutEnableInfo.TabIndex = 31;
            this.pbxBurnoutEnableInfo.TabStop = false;
            // 
            // btnBurnOutEnableApply
            // 
            this.btnBurnOutEnableApply.BackColor = System.Drawing.SystemColors.Control;
            this.btnBurnOutEnableApply.Location = new System.Drawing.Point(193, 17);
            this.btnBurnOutEnableApply.Name = "btnBurnOutEnableApply";
            this.btnBurnOutEnableApply.Size = new System.Drawing.Size(96, 24);
            this.btnBurnOutEnableApply.TabIndex = 30;
            this.btnBurnOutEnableApply.Text = "Apply";
            this.btnBurnOutEnableApply.UseVisualStyleBackColor = false;
            this.btnBurnOutEnableApply.Click += new System.EventHandler(this.btnBurnOutEnableApply_Click);
            // 
            // btnBurnOutReturnValueApply
            // 
            this.btnBurnOutReturnValueApply.BackColor = System.Drawing.SystemColors.Control;
            this.btnBurnOutReturnValueApply.Location = new System.Drawing.Point(193, 45);
            this.btnBurnOutReturnValueApply.Name = "btnBurnOutReturnValueApply";
            this.btnBurnOutReturnValueApply.Size = new System.Drawing.Size(96, 24);
            this.btnBurnOutReturnValueApply.TabIndex = 30;
            this.btnBurnOutReturnValueApply.Text = "Apply";
            this.btnBurnOutReturnValueApply.UseVisualStyleBackColor = false;
            this.btnBurnOutReturnValueApply.Click += new System.EventHandler(this.btnBurnOutReturnValueApply_Click);
            // 
            // cbxBurnOutEnable
            // 
            this.cbxBurnOutEnable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxBurnOutEnable.Items.AddRange(new object[] {
            "Disable",
            "Enable"});
            this.cbxBurnOutEnable.Location = new System.Drawing.Point(89, 20);
            this.cbxBurnOutEnable.Name = "cbxBurnOutEnable";
            this.cbxBurnOutEnable.Size = new System.Drawing.Size(72, 22);
            this.cbxBurnOutEnable.TabIndex = 29;
            // 
            // lblBurnOutReturnValue
            // 
            this.lblBurnOutReturnValue.Location = new System.Drawing.Point(9, 48);
            this.lblBurnOutReturnValue.Name = "lblBurnOutReturnValue";
            this.lblBurnOutReturnValue.Size = new System.Drawing.Size(77, 16);
            this.lblBurnOutReturnValue.TabIndex = 19;
            this.lblBurnOutReturnValue.Text = "Return Value:";
            // 
            // lblBurnOutEnable
            // 
            this.lblBurnOutEnable.Location = new System.Drawing.Point(9, 24);
            this.lblBurnOutEnable.Name = "lblBurnOutEnable";
            this.lblBurnOutEnable.Size = new System.Drawing.Size(60, 16);
            this.lblBurnOutEnable.TabIndex = 19;
            this.lblBurnOutEnable.Text = "Enable:";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(8, 1);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(177, 24);
            this.label17.TabIndex = 19;
            this.label17.Text = "Burn-Out Detection Setting:";
            // 
            // cbxBurnOutReturnValue
            // 
            this.cbxBurnOutReturnValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxBurnOutReturnValue.Items.AddRange(new object[] {
            "Up Scale",
            "Down Scale"});
            this.cbxBurnOutReturnValue.Location = new System.Drawing.Point(89, 46);
            this.cbxBurnOutReturnValue.Name = "cbxBurnOutReturnValue";
            this.cbxBurnOutReturnValue.Size = new System.Drawing.Size(98, 22);
            this.cbxBurnOutReturnValue.TabIndex = 29;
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
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // FormAdam4017P_18P
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(597, 487);
            this.Controls.Add(this.tabControlChannel);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormAdam4017P_18P";
            this.Text = "FormAdam4017P_18P";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAdam4017P_18P_Closing);
            this.Load += new System.EventHandler(this.FormAdam4017P_18P_Load);
            this.tabControlChannel.ResumeLayout(false);
            this.tabPageModule.ResumeLayout(false);
            this.tabPageModule.PerformLayout();
            this.gbxConfig.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numAddrDec)).EndInit();
            this.tabPageDataArea.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageChannel.ResumeLayout(false);
            this.panelCalibration.ResumeLayout(false);
            this.tabPageAdvSetup.ResumeLayout(false);
            this.panelBias4018P.ResumeLayout(false);
            this.panelBias4018P.PerformLayout();
            this.panelAutoFilter.ResumeLayout(false);
            this.panelAutoFilter.PerformLayout();
            this.panelSoftFilter.ResumeLayout(false);
            this.panelBurnout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxBurnoutEnableInfo)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Runs once when the form first loads. It reads the configuration, the range codes and the
        /// enable mask, then prepares timer1 without starting it, because polling begins only when
        /// the data tab is selected.
        /// </summary>
        private void FormAdam4017P_18P_Load(object sender, EventArgs e)
        {
            // Reading the configuration first sets m_adamConfig, whose data format RefreshAIValues
            // needs on every poll.
            RefreshConfiguration();

            // Reads all eight channel codes into m_byRange before polling starts. Passing false
            // leaves cbxInputRange without a selection until a channel is chosen.
            RefreshChannelRange(7, false);
            RefreshChannelRange(6, false);
            RefreshChannelRange(5, false);
            RefreshChannelRange(4, false);
            RefreshChannelRange(3, false);
            RefreshChannelRange(2, false);
            RefreshChannelRange(1, false);
            RefreshChannelRange(0, false);

            // m_bEnabled must be loaded before polling, because RefreshAIValues indexes it for
            // every channel.
            RefreshChannelEnable();

            // Both counters start at zero so the status bar counts from the first poll after Load.
            m_iFailCount = 0;
            m_iScanCount = 0;
            // The interval is set here, but timer1 stays off until the data tab is chosen or a
            // handler switches it on.
            timer1.Interval = m_iInterval;

            EnableCalibration(ClassBasicFcn.GetEnableCalibrationKey());

            Cursor.Current = Cursors.Default;

            // Called last so the burn-out combos show module values after the form settles. These
            // delegates are only set for the four types handled in the constructor.
            RefreshBurnOutEnableAction();
            RefreshBurnOutReturnValueAction();
        }

        /// <summary>
        /// Stops polling so no further tick sends requests while the form is closing.
        /// </summary>
        private void FormAdam4017P_18P_Closing(object sender, CancelEventArgs e)
        {
            timer1.Enabled = false;
        }
        /// <summary>
        /// Reads the COM settings, main configuration, firmware version and WDT timeout into the
        /// module tab and m_adamConfig. Each failed read appends its name to status slot 2 and the
        /// method goes on to the next read, so one failure does not blank the other fields.
        /// </summary>
        private void RefreshConfiguration()
        {
            // Address 0 is the init mode in which baud rate, checksum, protocol and format may be
            // changed. At any other address those controls stay disabled.
            if (m_iAddr == 0)
            {
                // At address 0 these controls become editable; at other addresses they keep their
                // current state, and the baud, checksum, integration, protocol, format, COM and
                // thermocouple combos start disabled.
                cbxBaud.Enabled = true;
                chkboxChecksum.Enabled = true;
                cbxIntegration.Enabled = true;
                cbxProtocol.Enabled = true;
                // The format combo is enabled only where the constructor made it visible, so on
                // the 4017+ it stays hidden and off.
                if (cbxDataformat.Visible)
                {
                    cbxDataformat.Enabled = true;
                }
                btnZeroCalib.Enabled = true;
                btnSpanCalib.Enabled = true;
                btnCjcCalib.Enabled = true;
                cbxThmoMode.Enabled = true;

                if (cbxCOMSetting.Visible)
                {
                    cbxCOMSetting.Enabled = true;
                }

                // Firmware update is enabled from init mode only: always on the 4117 and 4118, and
                // from firmware 3.00 on the other two models.
                if(m_Adam4000Type == Adam4000Type.Adam4117P || m_Adam4000Type == Adam4000Type.Adam4118p)
                {
                    btnFWUpdate.Enabled = true;
                }
                else if (UtClass.ChkFwSup(ref adamCom, m_iAddr, 3.00f) == 1)
                {
                    btnFWUpdate.Enabled = true;
                }
            }

            string strRes;
            float fTmp;

            // COM settings are read only where the constructor showed the combo.
            if (cbxCOMSetting.Visible)
            {
                AdamCOMConfig comCfgTemp;
                if (adamCom.Configuration(m_iAddr).GetModuleCOMConfig(out comCfgTemp))
                {
                    // Two stop bits is checked first because that entry is defined only by its
                    // stop bits. Among one-stop-bit settings, parity picks the index. The order
                    // matches the item list in cbxCOMSetting.
                    if (comCfgTemp.Stopbits == Stopbits.Two)
                    {
                        cbxCOMSetting.SelectedIndex = 3;
                    }
                    else if (comCfgTemp.Parity == Parity.Odd)
                    {
                        cbxCOMSetting.SelectedIndex = 2;
                    }
                    else if (comCfgTemp.Parity == Parity.Even)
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
                    // Status slot 2 accumulates these messages with +=; the tab-change handler
                    // clears it.
                    m_statusBarMain.Items[2].Text += "GetModuleCOMConfig() failed;";
                }
            }

            // The out argument writes straight into m_adamConfig, so every later user of the cache
            // sees the result of this read; a failure disables the Apply button.
            if (adamCom.Configuration(m_iAddr).GetModuleConfig(out m_adamConfig))
            {
                btnApplyModule.Enabled = true;
                if (m_iAddr == 0)
                {
                    // The asterisk marks that the module answered at the init address.
                    txtAddrHex.Text = String.Format("*{0}", m_adamConfig.Address.ToString("X02"));
                }
                else
                {
                    txtAddrHex.Text = m_adamConfig.Address.ToString("X02");
                }
                // The decimal address box starts at the module's own address, so pressing Apply
                // without editing it keeps the same address.
                numAddrDec.Value = m_adamConfig.Address;
                // Baud, checksum and integration are shown by converting the stored codes back
                // into combo indices.
                cbxBaud.SelectedIndex = Configuration.GetBaudrateIndex(m_adamConfig.Baudrate);
                chkboxChecksum.Checked = (m_adamConfig.Checksum == Adam_Checksum.Enable) ? true : false;
                cbxIntegration.SelectedIndex = AnalogInput.GetIntegrationIndex(AdamType.Adam_4000, (byte)m_adamConfig.Integration);

                // The 4017+/4018+ report only 50/60 Hz rejection, so the auto filter panel is
                // always disabled for them.
                if (m_Adam4000Type == Adam4000Type.Adam4017P || m_Adam4000Type == Adam4000Type.Adam4018P)
                {
                    // These two models show the mains rejection text instead of a period measured
                    // from the sample rate.
                    txtIntTime.Text = "50/60";
                    panelAutoFilter.Enabled = false;
                }
                else
                {
                    // Status - Bit5
                    int iTempTime = 0;
                    // Tests bit 5 of Status, the high-speed flag. For example, Status 0x20 gives
                    // (0x20 >> 5) % 2 = 1, so index 2 "High Speed" is shown with 10 ms.
                    if ((m_adamConfig.Status >> 5) % 2 == 0)
                    {
                        // Without the high-speed bit, integration index 1 shows the period derived
                        // from the auto filter sample rate, and any other index shows 50/60.
                        if (cbxIntegration.SelectedIndex == 1)
                        {
                            if (adamCom.AnalogInput(m_iAddr).GetAutoFilterSampleRate(out iTempTime))
                            {
                                if (iTempTime > 0)
                                {
                                    // Converts the auto filter sample rate in Hz to a period in ms
                                    // with integer division. For example, 50 Hz gives 20 ms and 3
                                    // Hz gives 333 ms. Zero is excluded to avoid dividing by zero.
                                    iTempTime = 1000 / iTempTime;
                                    txtIntTime.Text = iTempTime.ToString() + " ms";
                                }
                                else
                                {
                                    m_statusBarMain.Items[2].Text = "GetAutoFilterSampleRate() zero!";
                                }
                            }
                            else
                            {
                                m_statusBarMain.Items[2].Text = "GetAutoFilterSampleRate() failed!";
                            }
                        }
                        else
                        {
                            txtIntTime.Text = "50/60";
                        }
                    }
                    else
                    {
                        cbxIntegration.SelectedIndex = 2;   // High Speed
                        txtIntTime.Text = "10 ms";
                    }

                    // Auto filter settings only apply when integration index 1 is selected. In
                    // 50/60 and high-speed modes the panel is locked.
                    if (cbxIntegration.SelectedIndex == 1)
                    {
                        panelAutoFilter.Enabled = true;
                    }
                    else
                    {
                        panelAutoFilter.Enabled = false;
                    }
                }

                try
                {
                    // The protocol byte is used directly as a list index: 0 is Adam4000, 1 is
                    // Modbus. Any other value throws here and is reported instead of stopping the
                    // refresh.
                    cbxProtocol.SelectedIndex = (byte)m_adamConfig.Protocol;
                }
                catch
                {
                    m_statusBarMain.Items[2].Text += "m_adamConfig.Protocol() failed;";
                }

                if (cbxDataformat.Visible)
                {
                    // The format index is looked up from the stored code; the 4017+ has no visible
                    // format combo and skips this.
                    cbxDataformat.SelectedIndex = AnalogInput.GetDataFormatIndex(m_Adam4000Type, (byte)m_adamConfig.Format);
                }

                if (m_Adam4000Type == Adam4000Type.Adam4118p)
                {
                    int iThmoMode = 0;
                    if (adamCom.Configuration(m_iAddr).GetThermocoupleMode(out iThmoMode))
                    {
                        // The mode integer is used directly as the combo index, 0 for Normal Mode
                        // and 1 for Enhanced Mode.
                        cbxThmoMode.SelectedIndex = iThmoMode;
                        // Cached so span calibration can choose the enhanced-mode item. Error
                        // marks an unread mode and never matches Enhanced.
                        thmoMode = (ThermocoupleMode)iThmoMode;
                    }
                    else
                    {
                        m_statusBarMain.Items[2].Text += "GetThermocoupleMode() failed;";
                        thmoMode = ThermocoupleMode.Error;
                    }
                }
            }
            else
            {
                btnApplyModule.Enabled = false;
                m_statusBarMain.Items[2].Text += "GetModuleConfig() failed;";
            }

            // The firmware version fills the read-only version box.
            if (adamCom.Configuration(m_iAddr).GetFirmwareVer(out strRes))
            {
                // Only the first 10 characters fit the version box.
                if (strRes.Length >= 10)
                {
                    // Example: a 12-character reply keeps its first 10 characters, and a
                    // 7-character reply is shown whole.
                    txtVersion.Text = strRes.Substring(0, 10);
                }
                else
                {
                    txtVersion.Text = strRes;
                }
            }
            else
            {
                m_statusBarMain.Items[2].Text += "GetFirmwareVer() failed;";
            }

            if (adamCom.Configuration(m_iAddr).GetWDTTimeout(out fTmp))
            {
                // The WDT timeout in seconds is shown as text; ApplyModule later parses this same
                // box back with ConvertUSSingle.
                txtCommWDT.Text = fTmp.ToString();
            }
            else
            {
                m_statusBarMain.Items[2].Text += "GetWDTTimeout() failed;";
            }
        }

        /// <summary>
        /// Reads one channel's range code into m_byRange and the channel list, and with i_bRefresh
        /// also moves cbxInputRange to it. A failed read leaves the cache and the row unchanged and
        /// only appends to status slot 2.
        /// </summary>
        private void RefreshChannelRange(int i_iChannel, bool i_bRefresh)
        {
            byte code;
            if (adamCom.AnalogInput(m_iAddr).GetInputRange(i_iChannel, out code))
            {
                // Updating the cache here is what keeps m_byRange current for value formatting,
                // bias, trend and calibration after every range change.
                m_byRange[i_iChannel] = code;
                string strRange = AnalogInput.GetRangeName(m_Adam4000Type, code);
                listViewChannel.Items[i_iChannel].SubItems[2].Text = strRange;
                if (i_bRefresh)
                {
                    // Only with i_bRefresh does the range combo follow the channel. Bulk refreshes
                    // pass false so they do not overwrite the user's selection.
                    cbxInputRange.SelectedIndex = AnalogInput.GetRangeIndex(m_Adam4000Type, code);
                }
            }
            else
            {
                m_statusBarMain.Items[2].Text += "GetRangeCode() failed;";
            }
        }

        /// <summary>
        /// Feeds the open multi-channel CJC dialog with readings plus per-channel CJC temperatures.
        /// The latter are the module CJC value plus each channel's bias (4018+) or CJC offset
        /// (4118).
        /// </summary>
        private void RefreshMultiChCjcCalibration(double[] dVals)
        {
            // Called from RefreshAIValues on each poll while the dialog is open; when the dialog
            // is not open it returns without any request.
            if (formCJCCalibrationMultiCh == null)
            {
                return;
            }

            // Measured values go to the dialog first, then the CJC temperatures computed below.
            formCJCCalibrationMultiCh.RefreshMeasuredValue(dVals);

            float cjcVal;
            // A new zero-filled array is made on every call, so a channel not read this time shows
            // 0 rather than an earlier value.
            float[] buffOffset = new float[this.m_iChTotal];

            if (adamCom.AnalogInput(m_iAddr).GetCJCValue(out cjcVal))
            {
                if (m_Adam4000Type == Adam4000Type.Adam4018P)
                {
                    // Stops at the first failed read. Channels not yet read stay 0, so the dialog
                    // then shows a partial array rather than nothing.
                    for (ushort i = 0; i < m_iChTotal; ++i)
                    {
                        if (adamCom.AnalogInput(m_iAddr).GetBiasValue(i, out buffOffset[i]))
                        {
                            // Example: a CJC reading of 25.0 and a channel bias of -1.5 give 23.5
                            // for that channel.
                            buffOffset[i] += cjcVal;
                            continue;
                        }
                        else
                        {
                            m_statusBarMain.Items[2].Text += "GetBiasValue() failed;";
                            break;
                        }
                    }
                }
                else if (m_Adam4000Type == Adam4000Type.Adam4118p)
                {
                    // The 4118 adds each channel's CJC offset in the same way; for example, offset
                    // 0.8 with a CJC reading of 24.2 gives 25.0.
                    for (ushort i = 0; i < m_iChTotal; ++i)
                    {
                        if (adamCom.AnalogInput(m_iAddr).GetCJCOffset(i, out buffOffset[i]))
                        {
                            buffOffset[i] += cjcVal;
                            continue;
                        }
                        else
                        {
                            m_statusBarMain.Items[2].Text += "GetCJCOffset() failed;";
                            break;
                        }
                    }
                }
            }
            else
            {
                m_statusBarMain.Items[2].Text += "GetCJCValue() failed;";
            }

            // The array is passed even after a failed read, so the dialog always receives one
            // entry per channel.
            formCJCCalibrationMultiCh.RefreshCjcTemperature(buffOffset);
        }

        /// <summary>
        /// Reads every channel value once and updates the list view and any open dialogs. It
        /// returns true only when the read succeeded, which timer1_Tick uses for its success and
        /// failure counts, and it needs m_adamConfig and m_bEnabled to be loaded.
        /// </summary>
        private bool RefreshAIValues()
        {
            float[] werteMitVollerAuflösung;
            int[] werte;
            Adam4000_ChannelStatus[] pStatusArr;
            int i = 0;

            // The data format read by RefreshConfiguration decides which GetValues overload is
            // called.
            if (m_adamConfig.Format == Adam4000_DataFormat.Hex)
            {
                // Hex format returns raw counts only, with no status array, so values are shown as
                // four hex digits and graphed unscaled.
                if (adamCom.AnalogInput(m_iAddr).GetValues(8, out werte))
                {
                    #region Wave graph & CJC graph draw
                    // Graph values are built only when a dialog is open to receive them.
                    if ((frmWaveScan != null) || (this.formCJCCalibrationMultiCh != null))
                    {
                        double[] waveValues = new double[werte.Length];
                        for(i = 0; i < werte.Length; ++i)
                        {
                            // Raw counts are copied unchanged into doubles; for example, count
                            // 4660 becomes 4660.0.
                            waveValues[i] = werte[i];
                        }

                        if (frmWaveScan != null)
                        {
                            this.frmWaveScan.RefreshWaveScanGraph(waveValues);
                        }

                        if (this.formCJCCalibrationMultiCh != null)
                        {
                            this.RefreshMultiChCjcCalibration(waveValues);
                        }
                    }
                    #endregion

                    for (i = 0; i < m_iChTotal; i++)
                    {
                        // Disabled channels show placeholders instead of the stale reading the
                        // module may still return.
                        if (m_bEnabled[i])
                        {
                            // Example: a raw count of 4660 is shown as "0x1234".
                            listViewChannel.Items[i].SubItems[1].Text = "0x" + werte[i].ToString("X04");
                        }
                        else
                        {
                            listViewChannel.Items[i].SubItems[1].Text = "*****";
                        }
                    }
                    return true;
                }
                else
                {
                    m_statusBarMain.Items[2].Text += "GetValues() failed;";
                }
            }
            else
            {
                // Non-hex formats return scaled values plus one status per channel, both requested
                // for eight channels.
                if (adamCom.AnalogInput(m_iAddr).GetValues(8, out werteMitVollerAuflösung, out pStatusArr))
                {
                    #region Wave graph & CJC graph draw
                    if ((frmWaveScan != null) || (this.formCJCCalibrationMultiCh != null))
                    {
                        double[] waveValues = new double[werteMitVollerAuflösung.Length];
                        for (i = 0; i < werteMitVollerAuflösung.Length; ++i)
                        {
                            // An underrange channel is graphed at the high end of its range from
                            // GetRangeHighLow, not at the returned number.
                            if(pStatusArr[i] == Adam4000_ChannelStatus.Underrange)
                            {
                                float fHigh;
                                float fLow;
                                Advantech.Adam.AnalogInput.GetRangeHighLow(m_Adam4000Type, m_byRange[i],
                                    out fHigh, out fLow);
                                waveValues[i] = fHigh;
                            }
                            else
                            {
                                waveValues[i] = werteMitVollerAuflösung[i];
                            }
                        }

                        if (frmWaveScan != null)
                        {
                            this.frmWaveScan.RefreshWaveScanGraph(waveValues);
                        }

                        if (this.formCJCCalibrationMultiCh != null)
                        {
                            this.RefreshMultiChCjcCalibration(waveValues);
                        }
                    }
                    #endregion

                    // strCh is reused across the channel loop and passed by reference to
                    // RefreshValue, which writes the display text into it.
                    string strCh = "";
                    for (i = 0; i < m_iChTotal; i++)
                    {
                        if (m_bEnabled[i])
                        {
                            // Status and format are resolved per channel. An abnormal status
                            // replaces the number with the status name.
                            RefreshValue(ref strCh, pStatusArr[i], werteMitVollerAuflösung[i], m_byRange[i]);
                            listViewChannel.Items[i].SubItems[1].Text = strCh;
                        }
                        else
                        {
                            listViewChannel.Items[i].SubItems[1].Text = "*****";
                        }
                    }
                    return true;
                }
                else
                {
                    m_statusBarMain.Items[2].Text += "GetValues() failed;";
                }
            }
            return false;
        }

        /// <summary>
        /// Writes the display text into i_txtCh. With a normal status and a format other than
        /// Engineering or Percent, the text passed in is left unchanged.
        /// </summary>
        private void RefreshValue(ref string i_txtCh, Adam4000_ChannelStatus i_status, float i_fValue, byte i_byRange)
        {
            // Normal readings are formatted according to the data format; any other status
            // replaces the number with its name.
            if (i_status == Adam4000_ChannelStatus.Normal)
            {
                if (m_adamConfig.Format == Adam4000_DataFormat.Engineering)
                {
                    // Engineering values use the numeric format and unit name of the channel's
                    // range, both looked up by range code.
                    i_txtCh = i_fValue.ToString(AnalogInput.GetFloatFormat(m_Adam4000Type, i_byRange))
                        + " " + AnalogInput.GetUnitName(m_Adam4000Type, i_byRange);
                }
                else if (m_adamConfig.Format == Adam4000_DataFormat.Percent)
                {
                    // Example: 45.678 is shown as "45.68 %".
                    i_txtCh = i_fValue.ToString("#0.00") + " %";
                }
            }
            else
            {
                // Example: a channel with status Underrange is shown as the text "Underrange".
                i_txtCh = i_status.ToString();
            }
        }

        /// <summary>
        /// Reads the enable mask into m_bEnabled and mirrors it into the list view check boxes,
        /// returning whether the read succeeded; a failure appends to status slot 2 and returns
        /// false.
        /// </summary>
        private bool RefreshChannelEnable()
        {
            // Always asks for eight flags, so m_bEnabled has eight entries even though the loop
            // reads only m_iChTotal of them.
            if (adamCom.AnalogInput(m_iAddr).GetChannelEnabled(8, out m_bEnabled))
            {
                for (int i = 0; i < m_iChTotal; i++)
                {
                    // Checking an item here only shows the module state; nothing is written until
                    // btnApplyCh_Click.
                    listViewChannel.Items[i].Checked = m_bEnabled[i];
                    // Disabled channels get the placeholder at once rather than waiting for the
                    // next poll.
                    if (!m_bEnabled[i]) listViewChannel.Items[i].SubItems[1].Text = "*****";
                }
                return true;
            }
            else
            {
                m_statusBarMain.Items[2].Text += "GetChannelEnabled() failed;";
            }
            return false;
        }
        #region Events
        /// <summary>
        /// Clears the status slots and refreshes the page just chosen: the configuration on tab 0,
        /// ranges, the enable mask and polling on tab 1, and bias, filter and burn-out settings on
        /// tab 2.
        /// </summary>
        private void tabControlChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any tab change stops polling. Only the data tab restarts it, so no bus traffic from
            // polling overlaps config or advanced reads.
            timer1.Enabled = false;
            // Slot 1 is reset to white and emptied because the polling state no longer applies
            // once polling stops.
            m_statusBarMain.Items[1].BackColor = Color.White;
            m_statusBarMain.Items[1].Text = "";
            m_statusBarMain.Items[2].Text = "";

            if (tabControlChannel.SelectedIndex == 0)
            {
                RefreshConfiguration();
            }
            else if (tabControlChannel.SelectedIndex == 1)
            {
                // With a channel already selected, only that channel is re-read and shown in the
                // range combo.
                if (cbxChannel.SelectedIndex >= 0)
                {
                    RefreshChannelRange(cbxChannel.SelectedIndex, true);
                }
                else
                {
                    RefreshChannelRange(7, false);
                    RefreshChannelRange(6, false);
                    RefreshChannelRange(5, false);
                    RefreshChannelRange(4, false);
                    RefreshChannelRange(3, false);
                    RefreshChannelRange(2, false);
                    RefreshChannelRange(1, false);
                    // Setting index 0 raises cbxChannel_SelectedIndexChanged, which refreshes
                    // channel 0 with the combo update. That is why the list above stops at channel
                    // 1.
                    cbxChannel.SelectedIndex = 0;
                }
                // The mask is re-read each time the tab opens, so changes made elsewhere appear
                // before polling restarts.
                RefreshChannelEnable();

                // The fail count restarts so earlier failures do not count toward the limit; the
                // scan count carries on.
                m_iFailCount = 0;
                timer1.Enabled = true;
            }
            else if (tabControlChannel.SelectedIndex == 2)
            {
                if(m_Adam4000Type == Adam4000Type.Adam4018P)
                {
                    // Bias offsets need 4018+ firmware 2.06 or later. Otherwise the panel is
                    // hidden for the rest of the session.
                    if (UtClass.ChkFwSup(ref adamCom, m_iAddr, 2.06f) == 1)
                    {
                        RefreshBiasValues4018P();
                    }
                    else
                    {
                        this.panelBias4018P.Enabled = false;
                        this.panelBias4018P.Visible = false;
                        m_statusBarMain.Items[2].Text += "The firmware version does not support 'Bias' functions;";
                    }
                }

                // Auto and soft filter values exist only on the 4100-series models.
                if (m_Adam4000Type == Adam4000Type.Adam4117P || m_Adam4000Type == Adam4000Type.Adam4118p)
                {
                    RefreshAutoFilter();
                    RefreshSoftFilter();
                }

                // Burn-out combos refresh through the delegates on every model; models without a
                // feature run the empty placeholders.
                RefreshBurnOutEnableAction();
                RefreshBurnOutReturnValueAction();
            }
        }

        /// <summary>
        /// Accepts digits, '.', ',' and backspace, so a number can be typed with either decimal
        /// separator. Minus is not allowed here.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Example: '7' and ',' pass through, while 'a' and '-' are swallowed by setting
            // Handled.
            if ((e.KeyChar.CompareTo('0') >= 0) && (e.KeyChar.CompareTo('9') <= 0))
            {
                e.Handled = false;
            }
            else if ((e.KeyChar.CompareTo('.') == 0) || (e.KeyChar.CompareTo(',') == 0))
            {
                e.Handled = false;
            }
            else if (e.KeyChar == 0x08)  // BackSpace Key
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Fires every timer1.Interval milliseconds while enabled, but does nothing unless the data
        /// tab is showing.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (tabControlChannel.SelectedIndex == 1)
            {
                m_statusBarMain.Items[1].ForeColor = Color.Black;
                m_statusBarMain.Items[1].Text = "Polling (Interval=" + timer1.Interval.ToString() + "ms): ";

                // A successful read raises the scan count, clears failures and paints slot 1 lime;
                // a failed read paints it yellow and counts the failure.
                if (RefreshAIValues())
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
                // Polling stops on the sixth consecutive failure. Any success resets m_iFailCount
                // to zero.
                if (m_iFailCount > 5)
                {
                    // timer1 is stopped before the message box, so no further tick runs while the
                    // box is open.
                    timer1.Enabled = false;
                    m_statusBarMain.Items[1].BackColor = Color.Red;
                    m_statusBarMain.Items[1].ForeColor = Color.White;
                    m_statusBarMain.Items[1].Text += " polling suspended!!";
                    MessageBox.Show("Failed more than 5 times! Please check the physical connection!",
                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }

                // m_iScanCount only rises on success, so it stays at 0 or at a multiple of 50
                // across failed ticks and collection then repeats every tick.
                if (m_iScanCount % 50 == 0)
                {
                    GC.Collect();
                }
            }
        }

        /// <summary>
        /// Passes the current combo indices and the WDT text, the same shape btnLoad_Click builds
        /// from a file.
        /// </summary>
        private void btnApplyModule_Click(object sender, EventArgs e)
        {
            ApplyModule(cbxIntegration.SelectedIndex, cbxBaud.SelectedIndex, chkboxChecksum.Checked,
                txtCommWDT.Text, cbxProtocol.SelectedIndex, cbxDataformat.SelectedIndex, cbxCOMSetting.SelectedIndex,
                cbxThmoMode.SelectedIndex);
        }

        /// <summary>
        /// Shared by the Apply button and by configuration loading. Arguments are combo indices,
        /// not module codes.
        /// </summary>
        private void ApplyModule(int idxIntegration, int idxBaud, bool bChecksum,
            string strCommWDT, int idxProtocol, int idxDataformat, int idxCOMSetting, int idxThmoMode)
        {
            int iAddr;
            float fTmp;
            string typeName = "";
            // Address 0 is the init address and cannot be assigned, so the valid range is 1 to
            // 255.
            if (numAddrDec.Value < 1)
            {
                MessageBox.Show("Please input decimal address between 1 ~ 255!",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                // The box is reset to 1 and nothing is written, so the user must press Apply
                // again.
                numAddrDec.Value = 1;
                return;
            }
            try
            {
                // The WDT text is parsed before anything is written, so an unparsable value aborts
                // without touching the module.
                fTmp = Advantech.IOUserCtl.ClassBasicFcn.ConvertUSSingle(strCommWDT);
            }
            catch
            {
                MessageBox.Show("Comm. WDT is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);
                return;
            }
            // Checked after conversion because an empty string may convert without error.
            if (strCommWDT.Length == 0)
            {
                MessageBox.Show("Comm. WDT is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1);
                return;
            }
            
            // The serial framing can only be written in init mode. A failure here aborts before
            // the main config is touched.
            if ((m_iAddr == 0) && (cbxCOMSetting.Visible))
            {
                // Each index from 0 to 3 builds the framing named at the same position in
                // cbxCOMSetting; all of them use eight data bits.
                AdamCOMConfig comCfgTemp = new AdamCOMConfig();
                if (idxCOMSetting == 0)
                {
                    comCfgTemp.Parity = Parity.None;
                    comCfgTemp.Databits = Databits.Eight;
                    comCfgTemp.Stopbits = Stopbits.One;
                }
                else if (idxCOMSetting == 1)
                {
                    comCfgTemp.Parity = Parity.Even;
                    comCfgTemp.Databits = Databits.Eight;
                    comCfgTemp.Stopbits = Stopbits.One;
                }
                else if (idxCOMSetting == 2)
                {
                    comCfgTemp.Parity = Parity.Odd;
                    comCfgTemp.Databits = Databits.Eight;
                    comCfgTemp.Stopbits = Stopbits.One;
                }
                else if(idxCOMSetting == 3)
                {
                    comCfgTemp.Parity = Parity.None;
                    comCfgTemp.Databits = Databits.Eight;
                    comCfgTemp.Stopbits = Stopbits.Two;
                }

                if (!adamCom.Configuration(m_iAddr).SetModuleCOMConfig(comCfgTemp))
                {
                    MessageBox.Show("Change configuration failed!(SetModuleCOMConfig)", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }
            }

            // numAddrDec is limited to 0 to 255 and checked above to be at least 1, so the value
            // fits in a byte.
            m_adamConfig.Address = Convert.ToByte(numAddrDec.Value);
            // Combo indices are turned back into module codes here; every config field not set
            // below keeps the value RefreshConfiguration read.
            m_adamConfig.Baudrate = Configuration.GetBaudrateCode(idxBaud);
            if (bChecksum == true)
            {
                m_adamConfig.Checksum = Adam_Checksum.Enable;
            }
            else
            {
                m_adamConfig.Checksum = Adam_Checksum.Disable;
            }

            // ADAM-4117+, ADAM-4118+
            if (m_Adam4000Type == Adam4000Type.Adam4117P || m_Adam4000Type == Adam4000Type.Adam4118p)
            {
                // The 4100 config holds only two integration codes. Index 2 (High Speed) reuses
                // code 1 and sets the separate HighSpeed flag, so index 1 and 2 differ only in
                // that flag.
                if (idxIntegration == 0)
                {
                    // Index 0 sends the first integration code, and indices 1 and 2 both send the
                    // second.
                    m_adamConfig.Integration4100 = (Adam4100_Integration)AnalogInput.GetIntegrationCode(AdamType.Adam_4000, 0);
                }
                else
                {
                    m_adamConfig.Integration4100 = (Adam4100_Integration)AnalogInput.GetIntegrationCode(AdamType.Adam_4000, 1);
                }

                if (idxIntegration == 2)
                {
                    m_adamConfig.HighSpeed4100 = Adam4100_HighSpeed.Enable;
                }
                else
                {
                    m_adamConfig.HighSpeed4100 = Adam4100_HighSpeed.Disable;
                }
            }
            else
            {
                // The 4017+ and 4018+ take the integration code for the selected index directly.
                m_adamConfig.Integration = (Adam4000_Integration)AnalogInput.GetIntegrationCode(AdamType.Adam_4000, idxIntegration);
            }

            // The thermocouple mode is written on its own. Its failure is only logged and does not
            // stop the main config write.
            if (m_Adam4000Type == Adam4000Type.Adam4118p)
            {
                if (!adamCom.Configuration(m_iAddr).SetThermocoupleMode(idxThmoMode))
                {
                    m_statusBarMain.Items[2].Text += "SetThermocoupleMode() failed;";
                }
            }

            // The protocol index is cast straight to the enum, matching the list order fixed in
            // the constructor.
            m_adamConfig.Protocol = (Adam_Protocol)(byte)idxProtocol;
            // The 4017+ has no format selector, so its format stays as it was read.
            if (m_Adam4000Type == Adam4000Type.Adam4018P || m_Adam4000Type == Adam4000Type.Adam4117P || m_Adam4000Type == Adam4000Type.Adam4118p)
            {
                m_adamConfig.Format = (Adam4000_DataFormat)AnalogInput.GetDataFormatCode(m_Adam4000Type, idxDataformat);
            }

            // This one write carries address, baud, checksum, integration, protocol and, where
            // shown, format.
            if (adamCom.Configuration(m_iAddr).SetModuleConfig(m_adamConfig))
            {
                // After an address change the tree node and m_iAddr move to the new address, so
                // the WDT write and the refresh below reach the module where it now answers.
                if ((m_iAddr != 0) && (m_iAddr != Convert.ToInt32(numAddrDec.Value)))
                {
                    // The tree node text is rebuilt from a short model name and the new hex
                    // address.
                    if (m_Adam4000Type == Adam4000Type.Adam4017P)
                    {
                        typeName = "4017P";
                    }
                    else if (m_Adam4000Type == Adam4000Type.Adam4018P)
                    {
                        typeName = "4018P";
                    }
                    else if (m_Adam4000Type == Adam4000Type.Adam4117P)
                    {
                        typeName = "4117";
                    }
                    else if (m_Adam4000Type == Adam4000Type.Adam4118p)
                    {
                        typeName = "4118";
                    }
                    m_ComTree.BeginUpdate();
                    // The selected tree node is taken to be this module's node and receives the
                    // new address in its Tag and text.
                    TreeNode CurrentTn = m_ComTree.SelectedNode;
                    iAddr = Convert.ToInt32(numAddrDec.Value);
                    CurrentTn.Tag = iAddr;
                    // Example: a 4018+ moved to decimal address 26 gets the node text "4018P(1A)"
                    // and Tag 26.
                    CurrentTn.Text = typeName + "(" + iAddr.ToString("X02") + ")";
                    m_ComTree.EndUpdate();
                    m_ComTree.Refresh();
                    m_iAddr = Convert.ToInt32(numAddrDec.Value);
                }
                // Waits 4 seconds after the config write before sending the WDT command.
                wait = new FormWait(4000);
                wait.ShowDialog();
                wait.Dispose();
                wait = null;
                // The WDT write goes to m_iAddr, which already holds the new address when the
                // address was changed above.
                if (adamCom.Configuration(m_iAddr).SetWDTTimeout(fTmp))
                {
                    MessageBox.Show("Change configuration done!", "Information");
                }
                else
                {
                    MessageBox.Show("Change Comm. WDT failed!", "Error", MessageBoxButtons.OK,
                        MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                // Re-reading the module shows what it now holds, whether or not the WDT write
                // succeeded.
                RefreshConfiguration();
            }
            else
            {
                MessageBox.Show("Change configuration failed!", "Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }

        }
        /// <summary>
        /// Opens the zero calibration dialog with polling paused. Tag "0" chooses per-model zero
        /// calibration, with a per-channel list on newer firmware and a single named item on older
        /// firmware; any other Tag runs the combined auto calibration.
        /// </summary>
        private void btnZeroCalib_Click(object sender, EventArgs e)
        {
            string strTitle;
            string strCaliItem;
            int SendTimeout;
            int ReceiveTimeout;
            int HandshakeMode;
            int SerialTeoutSend;
            int SerialTeoutReceive;
            FormAICalibration.CaliType caliType = FormAICalibration.CaliType.Zero;
            timer1.Enabled = false;

            // Tag is set as an int in the constructor and as the string "0" by the designer.
            // Comparing ToString() handles both.
            if (btnZeroCalib.Tag.ToString() == "0")
            {
                // Per-channel lists need 4017+ 4.18, 4018+ 4.11, 4117 4.08 or 4118 4.09; lower
                // versions take the single-item path.
                bool bNewFw = false;
                if (m_Adam4000Type == Adam4000Type.Adam4017P)
                {
                    strTitle = "ADAM-4017+ zero calibration";
                    if (UtClass.ChkFwSup(ref adamCom, m_iAddr, 4.18f) == 1)
                        bNewFw = true;
                }
                else if (m_Adam4000Type == Adam4000Type.Adam4018P)
                {
                    strTitle = "ADAM-4018+ zero calibration";
                    if (UtClass.ChkFwSup(ref adamCom, m_iAddr, 4.11f) == 1)
                        bNewFw = true;
                }
                else if (m_Adam4000Type == Adam4000Type.Adam4117P)
                {
                    strTitle = "ADAM-4117 zero calibration";
                    if (UtClass.ChkFwSup(ref adamCom, m_iAddr, 4.08f) == 1)
                        bNewFw = true;
                }
                else
                {
                    strTitle = "ADAM-4118 zero calibration";
                    if (UtClass.ChkFwSup(ref adamCom, m_iAddr, 4.09f) == 1)
                        bNewFw = true;
                }

                if (bNewFw) //new version firmware
                {
                    // New firmware calibrates per channel from the current range codes. Old
                    // firmware gets one item named from the module type code.
                    var caliList = FormAICalibration.BuildCalibItemList(m_byRange, m_Adam4000Type, caliType);
                    FormAICalibration frmAICalibration = new FormAICalibration(ref adamCom, caliType, m_iAddr, -1, strTitle, caliList);
                    frmAICalibration.ShowDialog();
                    frmAICalibration.Dispose();
                }
                else    //old version firmware
                {
                    // Get calibration item
                    strCaliItem = Advantech.Adam.AnalogInput.GetZeroCalibrationName(m_Adam4000Type, m_adamConfig.TypeCode);
                    // The item name comes from the module type code in m_adamConfig, so this path
                    // relies on a successful RefreshConfiguration.
                    FormAICalibration frmAICalibration = new FormAICalibration(ref adamCom, caliType, m_iAddr, -1, strTitle, strCaliItem);
                    frmAICalibration.ShowDialog();
                    frmAICalibration.Dispose();
                }
            }
            else
            {
                // ADAM-4117+,ADAM-4118+
                strTitle = "ADAM-4117 Auto calibration";
                ((ComPort)adamCom).GetComPortTimeout(out SendTimeout, out ReceiveTimeout, out HandshakeMode, out SerialTeoutSend, out SerialTeoutReceive);
                ((ComPort)adamCom).SetComPortTimeout(SendTimeout, 10000, HandshakeMode, 10000, SerialTeoutReceive);

                // This dialog runs with the longer receive and serial send timeouts set just
                // above; the five values read before are written back once it closes.
                FormAICalibration frmAICalibration = new FormAICalibration(ref adamCom, caliType, m_iAddr, -1, strTitle);
                frmAICalibration.ShowDialog();
                frmAICalibration.Dispose();

                ((ComPort)adamCom).SetComPortTimeout(SendTimeout, ReceiveTimeout, HandshakeMode, SerialTeoutSend, SerialTeoutReceive);
            }
            // Polling is switched back on whichever branch ran, even if another tab is showing;
            // timer1_Tick ignores ticks outside the data tab.
            timer1.Enabled = true;
        }

        /// <summary>
        /// Opens the span calibration dialog with polling paused. The per-channel list and the
        /// single item are both built up front from m_byRange, and the firmware check then picks
        /// which one the dialog receives.
        /// </summary>
        private void btnSpanCalib_Click(object sender, System.EventArgs e)
        {
            string strCaliItem;
            string strTitle;
            FormAICalibration.CaliType caliType = FormAICalibration.CaliType.Span;
            timer1.Enabled = false;

            bool bNewFw = false;
            // Get calibration item
            strCaliItem = AnalogInput.GetSpanCalibrationName(m_Adam4000Type, m_byRange[0]);
            var caliList = FormAICalibration.BuildCalibItemList(m_byRange, m_Adam4000Type, caliType);
            if (m_Adam4000Type == Adam4000Type.Adam4017P)
            {
                strTitle = "ADAM-4017+ span calibration";
                if (UtClass.ChkFwSup(ref adamCom, m_iAddr, 4.18f) == 1)
                    bNewFw = true;
            }
            else if (m_Adam4000Type == Adam4000Type.Adam4018P)
            {
                strTitle = "ADAM-4018+ span calibration";
                if (UtClass.ChkFwSup(ref adamCom, m_iAddr, 4.11f) == 1)
                    bNewFw = true;
            }
            else if (m_Adam4000Type == Adam4000Type.Adam4117P)
            {
                strTitle = "ADAM-4117 span calibration";
                if (UtClass.ChkFwSup(ref adamCom, m_iAddr, 4.08f) == 1)
                    bNewFw = true;
            }
            else
            {
                strTitle = "ADAM-4118 span calibration";
                // In enhanced thermocouple mode, channel 0 range codes 14 to 24 calibrate the span
                // at 300 mV. Only the first list entry and the old-firmware item are overridden.
                if (thmoMode == ThermocoupleMode.Enhanced && m_byRange[0] >= 14 && m_byRange[0] <= 24)
                {
                    strCaliItem = "300 mV";
                    caliList[0].CalibValue = "300 mV";
                }
                if (UtClass.ChkFwSup(ref adamCom, m_iAddr, 4.09f) == 1)
                    bNewFw = true;
            }

            if (bNewFw)
            {                
                FormAICalibration frmAICalibration = new FormAICalibration(ref adamCom, caliType, m_iAddr, -1, strTitle, caliList);
                frmAICalibration.ShowDialog();
                frmAICalibration.Dispose();
            }
            else
            {
                FormAICalibration frmAICalibration = new FormAICalibration(ref adamCom, caliType, m_iAddr, -1, strTitle, strCaliItem);
                frmAICalibration.ShowDialog();
                frmAICalibration.Dispose();
            }
            timer1.Enabled = true;
        }

        /// <summary>
        /// Opens either the multi-channel CJC dialog or the single-value one, depending on the
        /// firmware flag set in the constructor, with polling paused.
        /// </summary>
        private void btnCjcCalib_Click(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            float fGetVal;
            string strTitle;
            // Only the 4018+ and 4118 show this button, so every other type gets the 4118 title.
            if (m_Adam4000Type == Adam4000Type.Adam4018P)
            {
                strTitle = "ADAM-4018+ CJC calibration";
            }
            else
            {
                strTitle = "ADAM-4118 CJC calibration";
            }

            if (this.m_supportMultiChCjcCalib)
            {
                // Only the reference is dropped. The dialog is modal and disposed below, so at
                // most one exists at a time.
                if (this.formCJCCalibrationMultiCh != null)
                {
                    this.formCJCCalibrationMultiCh = null;
                }

                // The numeric format of channel 0's range is passed to the dialog.
                var floatFormat = Advantech.Adam.AnalogInput.GetFloatFormat(m_Adam4000Type, m_byRange[0]);

                // While this modal dialog is open, RefreshAIValues feeds it through
                // RefreshMultiChCjcCalibration whenever formCJCCalibrationMultiCh is set.
                this.formCJCCalibrationMultiCh = new FormCJCCalibrationMultiCh5018(adamCom, m_Adam4000Type,
                    m_iAddr, this.timer1, this.m_iChTotal, floatFormat);
                this.formCJCCalibrationMultiCh.ShowDialog();
                this.formCJCCalibrationMultiCh.Dispose();
                // Clearing the field after disposal stops RefreshAIValues from feeding a disposed
                // dialog on later polls.
                this.formCJCCalibrationMultiCh = null;
            }
            else if (adamCom.AnalogInput(m_iAddr).GetCJCValue(out fGetVal))
            {
                // The single-value dialog starts with the current CJC reading as its text.
                FormCJCCalibration frmCJCCalibration = new FormCJCCalibration(ref adamCom, m_iAddr, -1, strTitle, fGetVal.ToString());
                frmCJCCalibration.ShowDialog();
                frmCJCCalibration.Dispose();
            }
            else
            {
                MessageBox.Show("Get CJC calibration value failed!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            timer1.Enabled = true;
        }

        /// <summary>
        /// Writes an enable mask and, on success, reads it back into m_bEnabled and the list check
        /// boxes.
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
                MessageBox.Show("Set channels failed!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Sends the list view check boxes as the new enable mask with polling paused.
        /// </summary>
        private void btnApplyCh_Click(object sender, EventArgs e)
        {
            // Always eight flags, matching the eight returned by GetChannelEnabled. Entries past
            // m_iChTotal stay false.
            bool[] bEnable = new bool[8];
            timer1.Enabled = false;
            for (int i = 0; i < m_iChTotal; i++)
                bEnable[i] = listViewChannel.Items[i].Checked;

            ApplyCh(bEnable);

            timer1.Enabled = true;
        }

        /// <summary>
        /// Re-reads the chosen channel's range and shows it in cbxInputRange. It also runs when
        /// code sets SelectedIndex, and it always leaves timer1 enabled.
        /// </summary>
        private void cbxChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            RefreshChannelRange(cbxChannel.SelectedIndex, true);
            timer1.Enabled = true;
        }

        /// <summary>
        /// Writes one range, or with bAllFollowCH0 the same range to every channel. idxRange is an
        /// index into cbxInputRange, and bShowDone picks a message box or a 500 ms pause after a
        /// single-channel success.
        /// </summary>
        private void ApplyRange(bool bAllFollowCH0, int idxChannel, int idxRange, bool bShowDone)
        {
            int i;
            byte code;
            bool bFollowResult = false;
            Adam4000Type type = m_Adam4000Type;

            if (bAllFollowCH0)
            {
                // Setting index 0 triggers a channel 0 range refresh through
                // cbxChannel_SelectedIndexChanged.
                cbxChannel.SelectedIndex = 0;
                // The code for idxRange is looked up once and sent unchanged to each channel.
                code = AnalogInput.GetRangeCode(type, idxRange);

                FormPrompt frmPrmpt = new FormPrompt();
                frmPrmpt.label1.Text = "Set InputRange.....";
                // The prompt is shown modeless so the loop below keeps running; Update repaints it
                // between writes.
                frmPrmpt.Show();
                frmPrmpt.IncreaseBar(5);
                frmPrmpt.Update();

                for (i = 0; i < m_iChTotal; i++)
                {
                    // Channels are written in order from 0 to m_iChTotal - 1, with a 500 ms pause
                    // after each write.
                    bFollowResult = adamCom.AnalogInput(m_iAddr).SetInputRange(i, code);
                    //if we set too fast, something will wrong
                    Thread.Sleep(500);
                    // Progress goes 5, then 10 + i*10 per channel, reaching 80 after channel 7,
                    // and jumps to 100 only if every write succeeded.
                    frmPrmpt.IncreaseBar((10 + i * 10));
                    frmPrmpt.Update();

                    // The first failed write stops the loop. Channels already written keep their
                    // new range, so the module may end with mixed ranges.
                    if (bFollowResult == false)
                    {
                        break;
                    }
                }
                if (bFollowResult == true)
                {
                    frmPrmpt.IncreaseBar(100);
                    frmPrmpt.Update();
                    frmPrmpt.Close();
                    frmPrmpt = null;
                }
                else
                {
                    frmPrmpt.Close();
                    frmPrmpt = null;
                }

                if (bFollowResult)
                {
                    MessageBox.Show("Change all slot configuration done!", "Information");
                    // After success every cached range is re-read so m_byRange and the list match
                    // the module.
                    for (i = 0; i < m_iChTotal; i++)
                    {
                        RefreshChannelRange(i, false);
                    }
                }
                else
                {
                    MessageBox.Show("Change slot configuration failed!", "Error", MessageBoxButtons.OK,
                        MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                return;
            }

            i = idxChannel;
            code = AnalogInput.GetRangeCode(type, idxRange);

            // Single-channel path: idxChannel must be a valid channel index for the list and the
            // cache.
            if (adamCom.AnalogInput(m_iAddr).SetInputRange(i, code))
            {
                if (bShowDone)
                {
                    MessageBox.Show("Change input range done!", "Information");
                }
                else
                {
                    // Too fast caused response error
                    Thread.Sleep(500);
                }
                // Re-read without moving the combo, so the cache holds the code the module
                // actually stored.
                RefreshChannelRange(i, false);
            }
            else
            {
                MessageBox.Show("Change input range failed!", "Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Uses the follow-CH0 box, channel combo and range combo as chosen, with the done message.
        /// </summary>
        private void btnApplyRange_Click(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            ApplyRange(cbRangeFollowCH0.Checked, cbxChannel.SelectedIndex, cbxInputRange.SelectedIndex, true);
            timer1.Enabled = true;
        }
        #endregion

        /// <summary>
        /// The button caption holds the state: "Locate Module" sends true and switches to "Unlocate
        /// Module", and the other caption sends false and switches back.
        /// </summary>
        private void btnLocatModule_Click(object sender, EventArgs e)
        {
            bool bStatus;
            if (btnLocatModule.Text == "Locate Module")
            {
                bStatus = true;
                btnLocatModule.Text = "Unlocate Module";
            }
            else
            {
                bStatus = false;
                btnLocatModule.Text = "Locate Module";
            }

            if (!adamCom.Configuration(m_iAddr).SetModuleLocated(bStatus))
            {
                m_statusBarMain.Items[2].Text = "SetModuleLocated() failed!";
            }
        }
        /// <summary>
        /// Starts the module's auto filter scan; progress is then polled through timer2 and shown
        /// in prompt.
        /// </summary>
        private void btnAutoFilterScan_Click(object sender, EventArgs e)
        {
            if (adamCom.AnalogInput(m_iAddr).SetAutoFilter())
            {
                prompt = new FormPrompt();

                prompt.label1.Text = "Scanning......";
                prompt.Show();
                prompt.IncreaseBar(0);
                prompt.Update();

                // timer2 then polls the scan progress until it reaches 100 or a read fails.
                timer2.Enabled = true;
            }
            else
            {
                MessageBox.Show("Failed to scan autofilter!", "Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Shows the auto filter sample rate in Hz, the same value RefreshConfiguration turns into
        /// a period.
        /// </summary>
        private void RefreshAutoFilter()
        {
            int iValue = 0;

            if (adamCom.AnalogInput(m_iAddr).GetAutoFilterSampleRate(out iValue))
            {
                txtSampleRate.Text = iValue.ToString();
            }
            else
            {
                m_statusBarMain.Items[2].Text = "GetAutoFilterSampleRate() failed!";
            }
        }

        /// <summary>
        /// Reads the soft filter flags and rate into the eight check boxes and the rate combo.
        /// </summary>
        private void RefreshSoftFilter()
        {
            bool[] bEnabled;
            int iFilterRate = -1;

            // m_iChTotal flags are requested, and indices 0 to 7 are read, one per check box.
            if (adamCom.AnalogInput(m_iAddr).GetAutoFilterEnabled(m_iChTotal, out bEnabled, out iFilterRate))
            {
                cbFilter0.Checked = bEnabled[0];
                cbFilter1.Checked = bEnabled[1];
                cbFilter2.Checked = bEnabled[2];
                cbFilter3.Checked = bEnabled[3];
                cbFilter4.Checked = bEnabled[4];
                cbFilter5.Checked = bEnabled[5];
                cbFilter6.Checked = bEnabled[6];
                cbFilter7.Checked = bEnabled[7];

                // The module reports the filter rate as 1 to 9 and the combo lists 10% to 90%. For
                // example, rate 3 maps to index 2, "30%".
                cbxFilterRate.SelectedIndex = iFilterRate - 1;
            }
            else
            {
                m_statusBarMain.Items[2].Text = "GetAutoFilterEnabled() failed!";
            }
        }

        private void btnSoftFilterRefresh_Click(object sender, EventArgs e)
        {
            RefreshSoftFilter();
        }

        /// <summary>
        /// Collects the eight check boxes and the rate combo, writes them, and reads them back on
        /// success.
        /// </summary>
        private void btnSoftFilterApply_Click(object sender, EventArgs e)
        {
            // The array has m_iChTotal entries and is filled at indices 0 to 7.
            bool[] bEnabled = new bool[this.m_iChTotal];
            bEnabled[0] = cbFilter0.Checked;
            bEnabled[1] = cbFilter1.Checked;
            bEnabled[2] = cbFilter2.Checked;
            bEnabled[3] = cbFilter3.Checked;
            bEnabled[4] = cbFilter4.Checked;
            bEnabled[5] = cbFilter5.Checked;
            bEnabled[6] = cbFilter6.Checked;
            bEnabled[7] = cbFilter7.Checked;

            // Inverse of the read mapping. For example, index 4 ("50%") is sent as 5.
            int iFilterRate = cbxFilterRate.SelectedIndex + 1;

            if (adamCom.AnalogInput(m_iAddr).SetAutoFilterEnabled(bEnabled, iFilterRate))
            {
                MessageBox.Show("Apply software filter successfully!", "Information");

                RefreshSoftFilter();
            }
            else
            {
                MessageBox.Show("Failed to apply software filter successfully!", "Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Polls the scan progress once per tick; a value of 100 or more finishes the scan.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            // Runs one-shot: the timer is re-armed only while the scan is still in progress, so a
            // slow reply cannot stack ticks.
            timer2.Enabled = false;

            int iValue = 0;

            if (adamCom.AnalogInput(m_iAddr).GetAutoFilterProgress(out iValue))
            {
                if (iValue >= 100)
                {
                    prompt.IncreaseBar(100);
                    prompt.Update();

                    // Leaves the full bar visible briefly before the prompt closes.
                    Thread.Sleep(500);
                    prompt.Close();
                    prompt = null;

                    MessageBox.Show("SetAutoFilter() successfully!","Information");

                    // A finished scan sets a new sample rate, so it is read again into the box.
                    RefreshAutoFilter();
                }
                else
                {
                    prompt.IncreaseBar(iValue);
                    prompt.Update();

                    timer2.Enabled = true;
                }
            }
            else
            {
                // A failed progress read closes the prompt and stops polling the scan.
                prompt.Close();
                prompt = null;
                MessageBox.Show("Failed to SetAutoFilter()!", "Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Placeholders for the burn-out delegates when the module lacks the feature, so callers
        /// can invoke them unconditionally.
        /// </summary>
        private void EmptyFunction() { }
        /// <summary>
        /// Matches Action&lt;int&gt; so it can stand in for the Apply delegates.
        /// </summary>
        private void EmptyFunction2(int index) { }

        /// <summary>
        /// Values match the item order in cbxBurnOutReturnValue: "Up Scale" then "Down Scale".
        /// </summary>
        private enum BurnoutReturnValueIndex : int
        {
            UpScale = 0,
            DownScale = 1,
        }

        /// <summary>
        /// Values match the item order in cbxBurnOutEnable: "Disable" then "Enable".
        /// </summary>
        private enum BurnoutEnableIndex : int
        {
            Disable = 0,
            Enable = 1
        }

        /// <summary>
        /// Normal and Enhanced equal the cbxThmoMode item indices and the integer read from the
        /// module; Error is set only when that read fails.
        /// </summary>
        private enum ThermocoupleMode : int
        {
            Normal = 0,
            Enhanced = 1,
            Error = 2
        }

        /// <summary>
        /// The 4017+ stores the burn-out direction in the same Status bit as the 4018+, so it
        /// reuses that handler.
        /// </summary>
        private void RefreshBurnOutReturnValue4017P()
        {
            RefreshBurnOutReturnValue4018P();
        }

        private void ApplyBurnOutReturnValue4017P(int selectedIndex)
        {
            ApplyBurnOutReturnValue4018P(selectedIndex);
        }

        /// <summary>
        /// Reads the whole module config to test one Status bit; on failure the combo is left as it
        /// was.
        /// </summary>
        private void RefreshBurnOutReturnValue4018P()
        {
            Adam4000Config config;
            if (adamCom.Configuration(m_iAddr).GetModuleConfig(out config))
            {
                // Bit 3 of Status set means down scale. For example, Status 0x08 gives (0x08 >> 3)
                // % 2 = 1.
                if ((config.Status >> 3) % 2 == 1)
                {
                    cbxBurnOutReturnValue.SelectedIndex = (int)BurnoutReturnValueIndex.DownScale;
                }
                else
                {
                    cbxBurnOutReturnValue.SelectedIndex = (int)BurnoutReturnValueIndex.UpScale;
                }
            }
            else
            {
                m_statusBarMain.Items[2].Text = "GetModuleConfig() failed!";
            }
        }

        /// <summary>
        /// Uses the 4018+-specific detect getter; on failure the combo is left as it was.
        /// </summary>
        private void RefreshBurnOutEnable4018P()
        {
            bool bBurnOutDetect = true;
            if (adamCom.AnalogInput(m_iAddr).GetBurnoutDetect4018P(out bBurnOutDetect))
            {
                if (!bBurnOutDetect)
                {
                    cbxBurnOutEnable.SelectedIndex = (int)BurnoutEnableIndex.Disable;
                }
                else
                {
                    cbxBurnOutEnable.SelectedIndex = (int)BurnoutEnableIndex.Enable;
                }
            }
            else
            {
                m_statusBarMain.Items[2].Text = "GetBurnoutDetect() failed!";
            }
        }

        /// <summary>
        /// Generic detect getter, bound for the 4118.
        /// </summary>
        private void RefreshBurnOutEnable()
        {
            bool bBurnOutDetect = true;
            if (adamCom.AnalogInput(m_iAddr).GetBurnoutDetect(out bBurnOutDetect))
            {
                if (!bBurnOutDetect)
                {
                    cbxBurnOutEnable.SelectedIndex = (int)BurnoutEnableIndex.Disable;
                }
                else
                {
                    cbxBurnOutEnable.SelectedIndex = (int)BurnoutEnableIndex.Enable;
                }
            }
            else
            {
                m_statusBarMain.Items[2].Text = "GetBurnoutStatus() failed!";
            }
        }

        /// <summary>
        /// Any map other than UPSCALE is shown as down scale.
        /// </summary>
        private void RefreshBurnOutReturnValue()
        {
            Adam4100_BurnoutMap map;
            if (adamCom.AnalogInput(m_iAddr).GetBurnoutMap(out map))
            {
                if (map == Adam4100_BurnoutMap.UPSCALE)
                {
                    cbxBurnOutReturnValue.SelectedIndex = (int)BurnoutReturnValueIndex.UpScale;
                }
                else
                {
                    cbxBurnOutReturnValue.SelectedIndex = (int)BurnoutReturnValueIndex.DownScale;
                }
            }
            else
            {
                m_statusBarMain.Items[2].Text = "GetBurnoutMap() failed!";
            }
        }

        /// <summary>
        /// Read-modify-write of the Status byte in which only bit 3 changes. Example: Status 0x22
        /// becomes 0x2A for down scale and stays 0x22 for up scale, and 0x2A becomes 0x22 for up
        /// scale.
        /// </summary>
        private void ApplyBurnOutReturnValue4018P(int selectedIndex)
        {
            Adam4000Config config;

            if (adamCom.Configuration(m_iAddr).GetModuleConfig(out config))
            {
                // Clear bit3
                config.Status &= unchecked((byte)~(1 << 3));

                if (selectedIndex == (int)BurnoutReturnValueIndex.DownScale)
                {
                    // Set bit3
                    config.Status |= (byte)(1 << 3);
                }

                // The whole config is written back, so every other field keeps the value just
                // read.
                if (adamCom.Configuration(m_iAddr).SetModuleConfig(config))
                {
                    MessageBox.Show("Apply successfully!", "Information");
                    // Reads the value back so the combo shows what the module actually stored.
                    RefreshBurnOutReturnValueAction();
                }
                else
                {
                    MessageBox.Show("Failed to apply burnout status!", "Error", MessageBoxButtons.OK,
                        MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                MessageBox.Show("GetModuleConfig() failed!", "Error");
            }
        }

        /// <summary>
        /// Index 0 sends UPSCALE and any other index sends DOWNSCALE.
        /// </summary>
        private void ApplyBurnOutReturnValue(int selectedIndex)
        {
            Adam4100_BurnoutMap map;

            if (selectedIndex == (int)BurnoutReturnValueIndex.UpScale)
            {
                map = Adam4100_BurnoutMap.UPSCALE;
            }
            else
            {
                map = Adam4100_BurnoutMap.DOWNSCALE;
            }

            if (adamCom.AnalogInput(m_iAddr).SetBurnoutMap(map))
            {
                MessageBox.Show("Apply burnout return value setting successfully!", "Information");
                RefreshBurnOutReturnValueAction();
            }
            else
            {
                MessageBox.Show("Failed to apply burnout return value setting!", "Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Index 0 turns detection off and any other index turns it on; success re-reads through
        /// the Refresh delegate.
        /// </summary>
        private void ApplyBurnOutEnable(int selectedIndex)
        {
            bool bApplyResult = false;
            if (selectedIndex == (int)BurnoutEnableIndex.Disable)
            {
                bApplyResult = adamCom.AnalogInput(m_iAddr).SetBurnoutDetect(false);
            }
            else
            {
                bApplyResult = adamCom.AnalogInput(m_iAddr).SetBurnoutDetect(true);
            }

            if (bApplyResult)
            {
                MessageBox.Show("Apply burnout enable setting successfully!", "Information");
                RefreshBurnOutEnableAction();
            }
            else
            {
                MessageBox.Show("Failed to apply burnout enable setting!", "Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Only changes the check boxes; btnApplyCh_Click is what writes them to the module.
        /// </summary>
        private void cbEnableAll_CheckedChanged(object sender, EventArgs e)
        {
            int i;

            if (cbEnableAll.Checked == true)
            {
                for (i = 0; i < m_iChTotal; i++)
                    listViewChannel.Items[i].Checked = true;
            }
            else
            {
                for (i = 0; i < m_iChTotal; i++)
                    listViewChannel.Items[i].Checked = false;
            }
        }

        private void cbRangeFollowCH0_CheckedChanged(object sender, EventArgs e)
        {
            // Forces channel 0 so the range shown is the one applied to every channel.
            if (cbRangeFollowCH0.Checked)
            {
                cbxChannel.SelectedIndex = 0;
                cbxChannel.Enabled = false;
            }
            else
            {
                // Unchecking lets any channel be chosen again.
                cbxChannel.Enabled = true;
            }
        }

        /// <summary>
        /// Asks for confirmation before SwitchNormalDownloadMode; on success the user is told to
        /// search again and the form closes.
        /// </summary>
        private void btnFWUpdate_Click(object sender, EventArgs e)
        {
            string strMessage = "This action will switch the module \nto the download mode, continue?";
            string strTitle = "Confirm";
            MessageBoxButtons btnMessageBoxButtons = MessageBoxButtons.YesNo;
            DialogResult result = MessageBox.Show(this, strMessage, strTitle, btnMessageBoxButtons, MessageBoxIcon.Question);
            // Repaints the area behind the closed question box before the blocking serial request.
            this.Update();
            if (result == DialogResult.Yes)
            {
                //Switch normal mode to download mode.
                if (SwitchNormalDownloadMode())
                {
                    MessageBox.Show("Please search again!", "Information");
                    this.Close();
                }
                else
                {
                    MessageBox.Show("Failed to send request!", "Error", MessageBoxButtons.OK,
                        MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Sends the raw download mode command through AdamTransaction and returns true only when a
        /// reply arrived containing '&gt;' or '!'.
        /// </summary>
        private bool SwitchNormalDownloadMode()
        {
            string cmd = "";
            string feedback = "";
            // Builds the download mode request, "#", two hex address digits, then "OS" and a
            // carriage return. For example, address 1 gives "#01OS\r".
            cmd = "#" + m_iAddr.ToString("X02") + "OS\r";
            // A 500 ms pause comes before the request is sent.
            System.Threading.Thread.Sleep(500);
            if (adamCom.AdamTransaction(cmd, out feedback))
            {
                // A reply containing '>' or '!' anywhere counts as accepted. After that the module
                // no longer answers normal commands, so the form closes and the user must search
                // again.
                if (feedback.IndexOf(">") != -1 || feedback.IndexOf("!") != -1)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Builds per-channel bounds and units from m_byRange and opens the trend dialog modally
        /// with polling paused.
        /// </summary>
        private void btnWaveScan_Click(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            float[] fHighArr = new float[this.m_iChTotal];
            float[] fLowArr = new float[this.m_iChTotal];
            string[] strUnitArr = new string[this.m_iChTotal];

            for (int i = 0; i < this.m_iChTotal; ++i)
            {
                Advantech.Adam.AnalogInput.GetRangeHighLow(m_Adam4000Type, m_byRange[i], out fHighArr[i], out fLowArr[i]);
                strUnitArr[i] = Advantech.Adam.AnalogInput.GetUnitName(m_Adam4000Type, m_byRange[i]);
            }
            if (frmWaveScan != null)
            {
                frmWaveScan = null;
            }
            // The trend view gets timer1 and m_bEnabled by reference, so the interval is set back
            // to m_iInterval once it closes.
            frmWaveScan = new FormWaveScan(m_Adam4000Type.ToString(), ref timer1, ref m_bEnabled,
                this.m_iChTotal, ref fHighArr, ref fLowArr, ref strUnitArr, m_iInterval);
            frmWaveScan.ShowDialog();
            frmWaveScan.Dispose();
            frmWaveScan = null;

            timer1.Interval = m_iInterval;
            timer1.Enabled = true;
        }

        /// <summary>
        /// Parses, range-checks and writes the channel 0 bias; the other seven handlers repeat
        /// these steps for their own box and channel.
        /// </summary>
        private void btnBiasUdCh0_Click(object sender, EventArgs e)
        {
            float biasVal;
            try
            {
                // Text that ConvertUSSingle cannot parse shows the range hint and writes nothing.
                biasVal = Advantech.IOUserCtl.ClassBasicFcn.ConvertUSSingle(txtBiasCh0.Text);
            }
            catch
            {
                MessageBox.Show("Please input the value between (-25.5~25.5).");
                return;
            }

            // The module accepts offsets from -25.5 to 25.5 inclusive. The check runs before any
            // write, so out-of-range input never reaches the module.
            if (biasVal > 25.5 || biasVal < -25.5)
            {
                MessageBox.Show("The value is out of range(-25.5~25.5).");
                return;
            }

            // Success is only reported; the boxes are not re-read, which btnBiasRefresh_Click
            // does.
            if (!adamCom.AnalogInput(this.m_iAddr).SetBiasValue(0, biasVal))
            {
                MessageBox.Show("Failed to set bias value!");
                return;
            }

            MessageBox.Show("Update bias value successfully!");
        }

        /// <summary>
        /// Same steps as channel 0, using txtBiasCh1 and channel 1.
        /// </summary>
        private void btnBiasUdCh1_Click(object sender, EventArgs e)
        {
            float biasVal;
            try
            {
                biasVal = Advantech.IOUserCtl.ClassBasicFcn.ConvertUSSingle(txtBiasCh1.Text);
            }
            catch
            {
                MessageBox.Show("Please input the value between (-25.5~25.5).");
                return;
            }

            if (biasVal > 25.5 || biasVal < -25.5)
            {
                MessageBox.Show("The value is out of range(-25.5~25.5).");
                return;
            }

            if (!adamCom.AnalogInput(this.m_iAddr).SetBiasValue(1, biasVal))
            {
                MessageBox.Show("Failed to set bias value!");
                return;
            }

            MessageBox.Show("Update bias value successfully!");
        }

        /// <summary>
        /// Channel 2 version of the bias update: 25.5 passes the check, 25.6 is rejected before any
        /// write.
        /// </summary>
        private void btnBiasUdCh2_Click(object sender, EventArgs e)
        {
            float biasVal;
            try
            {
                biasVal = Advantech.IOUserCtl.ClassBasicFcn.ConvertUSSingle(txtBiasCh2.Text);
            }
            catch
            {
                MessageBox.Show("Please input the value between (-25.5~25.5).");
                return;
            }

            if (biasVal > 25.5 || biasVal < -25.5)
            {
                MessageBox.Show("The value is out of range(-25.5~25.5).");
                return;
            }

            if (!adamCom.AnalogInput(this.m_iAddr).SetBiasValue(2, biasVal))
            {
                MessageBox.Show("Failed to set bias value!");
                return;
            }

            MessageBox.Show("Update bias value successfully!");
        }

        /// <summary>
        /// Channel 3 version of the bias update, reading txtBiasCh3.
        /// </summary>
        private void btnBiasUdCh3_Click(object sender, EventArgs e)
        {
            float biasVal;
            try
            {
                biasVal = Advantech.IOUserCtl.ClassBasicFcn.ConvertUSSingle(txtBiasCh3.Text);
            }
            catch
            {
                MessageBox.Show("Please input the value between (-25.5~25.5).");
                return;
            }

            if (biasVal > 25.5 || biasVal < -25.5)
            {
                MessageBox.Show("The value is out of range(-25.5~25.5).");
                return;
            }

            if (!adamCom.AnalogInput(this.m_iAddr).SetBiasValue(3, biasVal))
            {
                MessageBox.Show("Failed to set bias value!");
                return;
            }

            MessageBox.Show("Update bias value successfully!");
        }

        /// <summary>
        /// Channel 4 version of the bias update: -25.5 passes the check, -25.6 is rejected.
        /// </summary>
        private void btnBiasUdCh4_Click(object sender, EventArgs e)
        {
            float biasVal;
            try
            {
                biasVal = Advantech.IOUserCtl.ClassBasicFcn.ConvertUSSingle(txtBiasCh4.Text);
            }
            catch
            {
                MessageBox.Show("Please input the value between (-25.5~25.5).");
                return;
            }

            if (biasVal > 25.5 || biasVal < -25.5)
            {
                MessageBox.Show("The value is out of range(-25.5~25.5).");
                return;
            }

            if (!adamCom.AnalogInput(this.m_iAddr).SetBiasValue(4, biasVal))
            {
                MessageBox.Show("Failed to set bias value!");
                return;
            }

            MessageBox.Show("Update bias value successfully!");
        }

        /// <summary>
        /// Channel 5 version of the bias update, reading txtBiasCh5.
        /// </summary>
        private void btnBiasUdCh5_Click(object sender, EventArgs e)
        {
            float biasVal;
            try
            {
                biasVal = Advantech.IOUserCtl.ClassBasicFcn.ConvertUSSingle(txtBiasCh5.Text);
            }
            catch
            {
                MessageBox.Show("Please input the value between (-25.5~25.5).");
                return;
            }

            if (biasVal > 25.5 || biasVal < -25.5)
            {
                MessageBox.Show("The value is out of range(-25.5~25.5).");
                return;
            }

            if (!adamCom.AnalogInput(this.m_iAddr).SetBiasValue(5, biasVal))
            {
                MessageBox.Show("Failed to set bias value!");
                return;
            }

            MessageBox.Show("Update bias value successfully!");
        }

        /// <summary>
        /// Channel 6 version of the bias update, reading txtBiasCh6.
        /// </summary>
        private void btnBiasUdCh6_Click(object sender, EventArgs e)
        {
            float biasVal;
            try
            {
                biasVal = Advantech.IOUserCtl.ClassBasicFcn.ConvertUSSingle(txtBiasCh6.Text);
            }
            catch
            {
                MessageBox.Show("Please input the value between (-25.5~25.5).");
                return;
            }

            if (biasVal > 25.5 || biasVal < -25.5)
            {
                MessageBox.Show("The value is out of range(-25.5~25.5).");
                return;
            }

            if (!adamCom.AnalogInput(this.m_iAddr).SetBiasValue(6,biasVal))
            {
                MessageBox.Show("Failed to set bias value!");
                return;
            }

            MessageBox.Show("Update bias value successfully!");
        }

        /// <summary>
        /// Channel 7 version of the bias update, reading txtBiasCh7.
        /// </summary>
        private void btnBiasUdCh7_Click(object sender, EventArgs e)
        {
            float biasVal;
            try
            {
                biasVal = Advantech.IOUserCtl.ClassBasicFcn.ConvertUSSingle(txtBiasCh7.Text);
            }
            catch
            {
                MessageBox.Show("Please input the value between (-25.5~25.5).");
                return;
            }

            if (biasVal > 25.5 || biasVal < -25.5)
            {
                MessageBox.Show("The value is out of range(-25.5~25.5).");
                return;
            }

            if (!adamCom.AnalogInput(this.m_iAddr).SetBiasValue(7, biasVal))
            {
                MessageBox.Show("Failed to set bias value!");
                return;
            }

            MessageBox.Show("Update bias value successfully!");
        }

        /// <summary>
        /// Re-reads every bias value, for example after a range change on the data tab.
        /// </summary>
        private void btnBiasRefresh_Click(object sender, EventArgs e)
        {
            RefreshBiasValues4018P();
        }

        private void RefreshBiasValues4018P()
        {
            int i = 0;
            // Every channel is read before any box changes. One failed read leaves the whole panel
            // as it was.
            float[] biasVals = new float[this.m_iChTotal];

            // Reads run for m_iChTotal channels, while the boxes below are fixed at eight.
            for (i = 0; i < this.m_iChTotal; ++i)
            {
                if(!adamCom.AnalogInput(this.m_iAddr).GetBiasValue(i,out biasVals[i]))
                {
                    m_statusBarMain.Items[2].Text = "GetBiasValue() failed!";
                    return;
                }
            }

            // Range codes 6 and 7 are bipolar and take no bias, so their box is cleared and
            // locked. This uses the m_byRange cache, so a range change must be refreshed first.
            if (this.m_byRange[0] == 6 || this.m_byRange[0] == 7) //bipolar
            {
                this.txtBiasCh0.Text = "";
                this.txtBiasCh0.Enabled = false;
                this.btnBiasUdCh0.Enabled = false;
            }
            else
            {
                // Example: a bias of -1.5 fills the box with "-1.5" and enables its Update button.
                this.txtBiasCh0.Text = biasVals[0].ToString();
                this.txtBiasCh0.Enabled = true;
                this.btnBiasUdCh0.Enabled = true;
            }

            if (this.m_byRange[1] == 6 || this.m_byRange[1] == 7) //bipolar
            {
                this.txtBiasCh1.Text = "";
                this.txtBiasCh1.Enabled = false;
                this.btnBiasUdCh1.Enabled = false;
            }
            else
            {
                this.txtBiasCh1.Text = biasVals[1].ToString();
                this.txtBiasCh1.Enabled = true;
                this.btnBiasUdCh1.Enabled = true;
            }

            if (this.m_byRange[2] == 6 || this.m_byRange[2] == 7) //bipolar
            {
                this.txtBiasCh2.Text = "";
                this.txtBiasCh2.Enabled = false;
                this.btnBiasUdCh2.Enabled = false;
            }
            else
            {
                this.txtBiasCh2.Text = biasVals[2].ToString();
                this.txtBiasCh2.Enabled = true;
                this.btnBiasUdCh2.Enabled = true;
            }

            if (this.m_byRange[3] == 6 || this.m_byRange[3] == 7) //bipolar
            {
                this.txtBiasCh3.Text = "";
                this.txtBiasCh3.Enabled = false;
                this.btnBiasUdCh3.Enabled = false;
            }
            else
            {
                this.txtBiasCh3.Text = biasVals[3].ToString();
                this.txtBiasCh3.Enabled = true;
                this.btnBiasUdCh3.Enabled = true;
            }

            if (this.m_byRange[4] == 6 || this.m_byRange[4] == 7) //bipolar
            {
                this.txtBiasCh4.Text = "";
                this.txtBiasCh4.Enabled = false;
                this.btnBiasUdCh4.Enabled = false;
            }
            else
            {
                this.txtBiasCh4.Text = biasVals[4].ToString();
                this.txtBiasCh4.Enabled = true;
                this.btnBiasUdCh4.Enabled = true;
            }

            if (this.m_byRange[5] == 6 || this.m_byRange[5] == 7) //bipolar
            {
                this.txtBiasCh5.Text = "";
                this.txtBiasCh5.Enabled = false;
                this.btnBiasUdCh5.Enabled = false;
            }
            else
            {
                this.txtBiasCh5.Text = biasVals[5].ToString();
                this.txtBiasCh5.Enabled = true;
                this.btnBiasUdCh5.Enabled = true;
            }

            if (this.m_byRange[6] == 6 || this.m_byRange[6] == 7) //bipolar
            {
                this.txtBiasCh6.Text = "";
                this.txtBiasCh6.Enabled = false;
                this.btnBiasUdCh6.Enabled = false;
            }
            else
            {
                this.txtBiasCh6.Text = biasVals[6].ToString();
                this.txtBiasCh6.Enabled = true;
                this.btnBiasUdCh6.Enabled = true;
            }

            if (this.m_byRange[7] == 6 || this.m_byRange[7] == 7) //bipolar
            {
                this.txtBiasCh7.Text = "";
                this.txtBiasCh7.Enabled = false;
                this.btnBiasUdCh7.Enabled = false;
            }
            else
            {
                this.txtBiasCh7.Text = biasVals[7].ToString();
                this.txtBiasCh7.Enabled = true;
                this.btnBiasUdCh7.Enabled = true;
            }
        }

        /// <summary>
        /// Shared by all eight bias boxes. Like txt_KeyPress but also accepts '-' for negative
        /// offsets, in any position.
        /// </summary>
        private void txtBiasCh0_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar.CompareTo('0') >= 0) && (e.KeyChar.CompareTo('9') <= 0))
            {
                e.Handled = false;
            }
            else if ((e.KeyChar.CompareTo('.') == 0) || (e.KeyChar.CompareTo(',') == 0))
            {
                e.Handled = false;
            }
            else if (e.KeyChar == 0x08)  // BackSpace Key
            {
                e.Handled = false;
            }
            else if (e.KeyChar.CompareTo('-') == 0)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Passes the combo index to whichever enable handler the constructor bound.
        /// </summary>
        private void btnBurnOutEnableApply_Click(object sender, EventArgs e)
        {
            this.ApplyBurnOutEnableAction(this.cbxBurnOutEnable.SelectedIndex);
        }

        /// <summary>
        /// Passes the combo index to whichever return-value handler the constructor bound.
        /// </summary>
        private void btnBurnOutReturnValueApply_Click(object sender, EventArgs e)
        {
            this.ApplyBurnOutReturnValueAction(this.cbxBurnOutReturnValue.SelectedIndex);
        }

        /// <summary>
        /// Writes one XML file holding three tables: Module, AiRange and AiMask.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Saves combo indices for module settings, raw range codes for AiRange and booleans
            // for AiMask. btnLoad_Click reads them back in the same forms.
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "xml files (*.xml)|*.xml";
            dialog.FilterIndex = 2;
            dialog.RestoreDirectory = true;
            // Example: for the 4018+ the default name is "CFG_Adam4018P", built from the enum name
            // of the model.
            dialog.FileName = "CFG_" + m_Adam4000Type.ToString();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The DataSet name carries the module type, so loading can reject files saved
                    // from another model.
                    System.Data.DataSet ds = new System.Data.DataSet("CFG_" + m_Adam4000Type.ToString());
                    //module
                    System.Data.DataTable dtModule = new System.Data.DataTable("Module");
                    dtModule.Columns.Add("IntegrationTime");
                    dtModule.Columns.Add("Baudrate");
                    dtModule.Columns.Add("Checksum");
                    dtModule.Columns.Add("CommWDT");
                    dtModule.Columns.Add("Protocol");
                    dtModule.Columns.Add("Dataformat");
                    // The column named ModbusOnly holds the cbxCOMSetting index.
                    dtModule.Columns.Add("ModbusOnly");
                    dtModule.Columns.Add("ThermocoupleMode");
                    dtModule.Columns.Add("BurnoutEnable");
                    dtModule.Columns.Add("BurnoutReturnValue");
                    System.Data.DataRow row = dtModule.NewRow();
                    row["IntegrationTime"] = cbxIntegration.SelectedIndex.ToString();
                    row["Baudrate"] = cbxBaud.SelectedIndex.ToString();
                    // Booleans are stored as "True" or "False", which Convert.ToBoolean reads back
                    // on load.
                    row["Checksum"] = chkboxChecksum.Checked.ToString();
                    row["CommWDT"] = txtCommWDT.Text;
                    row["Protocol"] = cbxProtocol.SelectedIndex.ToString();
                    row["Dataformat"] = cbxDataformat.SelectedIndex.ToString();
                    row["ModbusOnly"] = cbxCOMSetting.SelectedIndex.ToString();
                    row["ThermocoupleMode"] = cbxThmoMode.SelectedIndex.ToString();
                    row["BurnoutEnable"] = cbxBurnOutEnable.SelectedIndex.ToString();
                    row["BurnoutReturnValue"] = cbxBurnOutReturnValue.SelectedIndex.ToString();
                    dtModule.Rows.Add(row);
                    ds.Tables.Add(dtModule);
                    //AI range
                    dtModule = new System.Data.DataTable("AiRange");
                    // Columns are named Ch0 to Ch(n-1). Loading relies on column position, not
                    // name.
                    for (int i = 0; i < m_iChTotal; i++)
                    {
                        dtModule.Columns.Add("Ch" + i.ToString());
                    }
                    row = dtModule.NewRow();
                    for (int i = 0; i < dtModule.Columns.Count; i++)
                    {
                        // Each range column holds the decimal range code; for example, code 14 is
                        // stored as "14".
                        row[i] = m_byRange[i].ToString();
                    }
                    dtModule.Rows.Add(row);
                    ds.Tables.Add(dtModule);
                    //AI Mask
                    dtModule = new System.Data.DataTable("AiMask");
                    for (int i = 0; i < m_iChTotal; i++)
                    {
                        dtModule.Columns.Add("Ch" + i.ToString());
                    }
                    row = dtModule.NewRow();
                    for (int i = 0; i < dtModule.Columns.Count; i++)
                    {
                        // Needs m_bEnabled from a successful RefreshChannelEnable.
                        row[i] = m_bEnabled[i].ToString();
                    }
                    dtModule.Rows.Add(row);
                    ds.Tables.Add(dtModule);

                    Cursor.Current = Cursors.WaitCursor;
                    // Errors from building or writing the file reach the catch below and are shown
                    // in a message box.
                    ClassBasicFcn.SaveXmlDataset(dialog.FileName, ref ds);
                    Cursor.Current = Cursors.Default;
                }
                catch (Exception ex)
                {
                    string strMsg = ex.Message;
                    string strCaption = "Exception";
                    MessageBox.Show(strMsg, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Loads a saved file and applies module settings, burn-out settings, ranges and the enable
        /// mask in that order, each step writing to the module.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "xml files (*.xml)|*.xml";
            dialog.FilterIndex = 0;
            dialog.RestoreDirectory = true;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    System.Data.DataSet ds;
                    // A file that GetXmlDataset cannot read leaves the module untouched.
                    if (ClassBasicFcn.GetXmlDataset(dialog.FileName, out ds))
                    {
                        // Rejects files whose DataSet name is not "CFG_" plus this module type, so
                        // indices saved for another model are not applied.
                        if (ds.DataSetName != "CFG_" + m_Adam4000Type.ToString())
                        {
                            MessageBox.Show("The file is illegal!\nPlease select the configuration file of " + m_Adam4000Type.ToString(),
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            return;
                        }
                        //module
                        System.Data.DataTable dtModule = ds.Tables["Module"];
                        if (dtModule != null)
                        {
                            // Full module settings apply only in init mode. At other addresses
                            // only the Comm WDT from the file is used and the current screen
                            // values are passed for the rest.
                            if (m_iAddr == 0)
                            {
                                // Indices from the file go through the same ApplyModule path as
                                // the Apply button.
                                ApplyModule(Convert.ToInt32(dtModule.Rows[0]["IntegrationTime"].ToString()),
                                Convert.ToInt32(dtModule.Rows[0]["Baudrate"].ToString()),
                                Convert.ToBoolean(dtModule.Rows[0]["Checksum"].ToString()),
                                dtModule.Rows[0]["CommWDT"].ToString(),
                                Convert.ToInt32(dtModule.Rows[0]["Protocol"].ToString()),
                                Convert.ToInt32(dtModule.Rows[0]["Dataformat"].ToString()),
                                Convert.ToInt32(dtModule.Rows[0]["ModbusOnly"].ToString()),
                                Convert.ToInt32(dtModule.Rows[0]["ThermocoupleMode"].ToString()));
                            }
                            else
                            {
                                MessageBox.Show("Basic module setting can only be set at initial mode.\n" +
                                "Ex: Baudrate, Checksum, Protocol, Dataformat", "Information", MessageBoxButtons.OK,
                                MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                                // Communication WDT
                                ApplyModule(cbxIntegration.SelectedIndex, cbxBaud.SelectedIndex, chkboxChecksum.Checked,
                                dtModule.Rows[0]["CommWDT"].ToString(), cbxProtocol.SelectedIndex, cbxDataformat.SelectedIndex,
                                cbxCOMSetting.SelectedIndex, cbxThmoMode.SelectedIndex);
                            }

                            int burnOutIndex = cbxBurnOutReturnValue.SelectedIndex;
                            // Older files may lack the burn-out columns. In that case the module's
                            // current setting is left untouched.
                            if (dtModule.Columns.Contains("BurnoutReturnValue"))
                            {
                                burnOutIndex = Convert.ToInt32(dtModule.Rows[0]["BurnoutReturnValue"].ToString());
                                // Applied through the delegate, so models bound to the empty
                                // placeholder ignore it.
                                this.ApplyBurnOutReturnValueAction(burnOutIndex);
                            }

                            int burnoutEnableIndex = cbxBurnOutEnable.SelectedIndex;
                            if (dtModule.Columns.Contains("BurnoutEnable"))
                            {
                                burnoutEnableIndex = Convert.ToInt32(dtModule.Rows[0]["BurnoutEnable"].ToString());
                                this.ApplyBurnOutEnableAction(burnoutEnableIndex);
                            }
                        }
                        // Repaints between steps, since each step waits on serial traffic.
                        this.Update();
                        //AI range
                        dtModule = ds.Tables["AiRange"];
                        if (dtModule != null)
                        {
                            System.Data.DataRow rowRange = dtModule.Rows[0];
                            Cursor.Current = Cursors.WaitCursor;
                            // Ranges are applied one channel at a time, for as many channels as
                            // the file has columns.
                            for (int i = 0; i < dtModule.Columns.Count; i++)
                            {
                                // Only the last channel shows the "done" message. Earlier channels
                                // pause 500 ms instead, which also spaces out the writes.
                                if (i == dtModule.Columns.Count - 1)
                                {
                                    // The file holds range codes. They are turned back into list
                                    // indices because ApplyRange expects an index.
                                    ApplyRange(false, i, AnalogInput.GetRangeIndex(m_Adam4000Type, Convert.ToByte(rowRange[i])), true);
                                }
                                else
                                {
                                    ApplyRange(false, i, AnalogInput.GetRangeIndex(m_Adam4000Type, Convert.ToByte(rowRange[i])), false);
                                }
                            }
                            Cursor.Current = Cursors.Default;
                        }
                        this.Update();
                        //AI mask
                        dtModule = ds.Tables["AiMask"];
                        if (dtModule != null)
                        {
                            // The array is sized by the file's column count, not m_iChTotal, and
                            // passed to SetChannelEnabled as read.
                            bool[] bEnable = new bool[dtModule.Columns.Count];
                            System.Data.DataRow rowMask = dtModule.Rows[0];
                            for (int i = 0; i < dtModule.Columns.Count; i++)
                            {
                                bEnable[i] = Convert.ToBoolean(rowMask[i]);
                            }
                            // Writing the mask also re-reads it into m_bEnabled and the list on
                            // success.
                            ApplyCh(bEnable);
                        }
                    }
                }
                catch (Exception ex)
                {
                    string strMsg = ex.Message;
                    string strCaption = "Exception";
                    MessageBox.Show(strMsg, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
        }
    }
}
