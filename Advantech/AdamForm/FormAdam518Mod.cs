/*
 * Shows and configures one analog input module over Modbus RTU through a caller-supplied AdamCom
 * connection, with m_iAddr as the slave address. The constructor sizes the per-channel arrays and
 * list rows from the module type's channel total. Load reads the firmware fields, and selecting
 * the data-area tab reads range codes and the enable mask, then starts timer1. Each tick polls
 * either scaled values for the channel sub-tab or raw registers for the Modbus sub-tab. The apply
 * handlers stop timer1, write registers, read the result back on success and restart timer1.
 * m_byRange and m_bEnable are the shared state: reads fill them, and scaling, display and the
 * trend dialog use them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.Common;


namespace Advantech.AdamForm
{
    /// <summary>
    /// Summary description for FormAdam518.
    /// </summary>
    public class FormAdam518Mod : Form
    {
        #region -- Windows Form Designer generated code -------------------------

        /// <summary>
        /// Serial connection passed in by the caller; every Modbus call here uses m_iAddr as the
        /// slave address.
        /// </summary>
        private Adam.AdamCom adamCom;
        private TabControl tabControlChannel;
        private TabPage tabPageModule;
        private TextBox txtBaudrate;
        private TextBox txtProtocol;
        private TextBox txtAddrDec;
        private Label label7;
        private Label label6;
        private TextBox txtAddrHex;
        private Label label5;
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
        private TabControl tabControlModbus;
        private TabPage tabPageChannel;
        private Button btnApplyCh;
        private TabPage tabPageModbus;
        private ListView listViewModbus;
        private ColumnHeader columnHeaderLocation;
        private ColumnHeader columnHeaderType;
        private ColumnHeader columnHeaderValDec;
        private ColumnHeader columnHeaderValHex;
        private ColumnHeader columnHeaderDescription;
        private Label lblTitle;
        /// <summary>
        /// A Windows Forms timer, so its ticks run on the UI thread, interleaved with the event
        /// handlers rather than in parallel with them.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components;
        private TreeView m_ComTree;
        private StatusStrip m_statusBarMain;
        /// <summary>
        /// Module type passed to every AnalogInput lookup here: channel count, range list, names,
        /// units, formats and scaling.
        /// </summary>
        private Adam500Type m_Adam500Type;
        /// <summary>
        /// Range code per channel, indexed by channel number; the name, scaling, format, unit and
        /// trend-limit lookups all read it.
        /// </summary>
        private byte[] m_byRange;
        /// <summary>
        /// Per-channel enable flags decoded from the module's enable mask; the trend dialog
        /// receives this same array.
        /// </summary>
        private Boolean[] m_bEnable;
        private int m_iAddr;
        private int m_iChTotal;
        private int m_iBaud;
        /// <summary>
        /// Polling interval in milliseconds given by the caller; applied to timer1 on Load and
        /// again after the trend dialog closes.
        /// </summary>
        private int m_iInterval;
        /// <summary>
        /// Consecutive failed polls; cleared by any successful poll and whenever the data-area tab
        /// is entered.
        /// </summary>
        private int m_iFailCount;
        /// <summary>
        /// Successful polls since Load; shown in the status bar and used to pace GC.Collect.
        /// </summary>
        private int m_iScanCount;
        private CheckBox cbEnableAll;
        private ListView listViewChannel;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private CheckBox cbRangeFollowCH0;
        private Button btnWaveScan;
        private ColumnHeader columnHeader3;

        /// <summary>
        /// Register addresses passed to the AdamCom Modbus calls; range codes take one register per
        /// channel, starting at ModbusAddr4XRangeCode.
        /// </summary>
        private const int ModbusAddr4XRangeCode = 201;
        private const int ModbusAddr4XModuleName = 231;
        private const int ModbusAddr4XFwVer = 233;
        /// <summary>
        /// Enable mask register for channels 0–15; the register after it holds channels 16 and up.
        /// </summary>
        private const int ModbusAddr4XChannelEnabled = 241;
        private const int ModbusAddr4XEnterBootMode = 2001;
        private Button btnFWUpdate;
        /// <summary>
        /// Trend dialog, non-null only between its creation and its disposal in btnWaveScan_Click.
        /// </summary>
        private Advantech.IOUserCtl.FormWaveScan frmWaveScan;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="statusBarMain"></param>
        /// <param name="tree"></param>
        /// <param name="adamCom"></param>
        /// <param name="i_iAddr"></param>
        /// <param name="i_Adam500Type"></param>
        public FormAdam518Mod(ref StatusStrip statusBarMain, ref TreeView tree, ref Adam.AdamCom adamCom, int i_iAddr, Adam500Type i_Adam500Type, int i_iBaud, int i_iInterval)
        {
            // Reset to the default cursor at the end of the Load handler.
            Cursor.Current = Cursors.WaitCursor;
            // Creates the controls, so it must run before any of them are filled below.
            InitializeComponent();

            // The ref parameters are only read; the form keeps the same status strip, tree and
            // connection objects the caller holds.
            m_ComTree = tree;
            m_statusBarMain = statusBarMain;
            this.adamCom = adamCom;
            this.m_iAddr = i_iAddr;
            this.m_Adam500Type = i_Adam500Type;
            this.m_iBaud = i_iBaud;
            this.m_iInterval = i_iInterval;

            txtBaudrate.Text = i_iBaud.ToString() + " bps";
            txtProtocol.Text = Adam_Protocol.Modbus_RTU.ToString();
            lblTitle.Text = "ADAM-518 (MODBUS)";

            // Status items 0, 1 and 2 are all written by this form, so the strip must have at
            // least three items.
            m_statusBarMain.Items[0].Text = "ADAM-518:";
            // m_iChTotal sizes every per-channel array and list row below; all channel loops rely
            // on this count.
            m_iChTotal = AnalogInput.GetChannelTotal(m_Adam500Type);
            int i;

            //initialize the combobox for all channels
            for (i = 0; i < m_iChTotal; ++i)
            {
                // Combo index equals channel number, and the handlers pass
                // cbxChannel.SelectedIndex straight on as a channel.
                this.cbxChannel.Items.Add(i.ToString());
            }
            int total = AnalogInput.GetRangeTotal(m_Adam500Type);
            //get the Name for all supported ranges
            for (i = 0; i < total; ++i)
            {
                // Entry i is the range whose code is GetRangeCode(type, i). btnApplyRange_Click
                // turns a selected index back into a code with the same call, and
                // RefreshChannelRange maps a code to an index with GetRangeIndex.
                this.cbxInputRange.Items.Add(AnalogInput.GetRangeName(this.m_Adam500Type, AnalogInput.GetRangeCode(this.m_Adam500Type, i)));
            }

            // Row labels follow the 4xxxx numbering, with channel i at 40001+i. Example: 8
            // channels give 40001–40008, matching the block RefreshModbusValue reads from address
            // 1.
            int reg = 40000;
            //Initialize the Modbus List
            for (i = 0; i < m_iChTotal; ++i)
            {
                ++reg;
                // Column order is location, type, decimal value, hex value and description;
                // RefreshModbusValue writes columns 2 to 4.
                this.listViewModbus.Items.Add(new ListViewItem(reg.ToString()));
                this.listViewModbus.Items[i].SubItems.Add("Word");
                this.listViewModbus.Items[i].SubItems.Add("*****");
                this.listViewModbus.Items[i].SubItems.Add("****");
                this.listViewModbus.Items[i].SubItems.Add("----");
            }

            // m_byRange is filled by the range reads; until then every entry is 0 and is used as a
            // range code.
            this.m_byRange = new byte[m_iChTotal];
            this.m_bEnable = new Boolean[m_iChTotal];
            for (i = 0; i < m_iChTotal; ++i)
            {
                // Row i is channel i; column 1 holds the value text and column 2 the range name.
                this.listViewChannel.Items.Add(new ListViewItem(i.ToString()));
                this.listViewChannel.Items[i].SubItems.Add("*****");
                this.listViewChannel.Items[i].SubItems.Add("*****");
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer components are released here; the AdamCom connection belongs to
            // the caller and is not disposed by this form.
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
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdam518Mod));
            this.tabControlChannel = new System.Windows.Forms.TabControl();
            this.tabPageModule = new System.Windows.Forms.TabPage();
            this.txtBaudrate = new System.Windows.Forms.TextBox();
            this.txtProtocol = new System.Windows.Forms.TextBox();
            this.txtAddrDec = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtAddrHex = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtVersion = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPageDataArea = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbRangeFollowCH0 = new System.Windows.Forms.CheckBox();
            this.btnApplyRange = new System.Windows.Forms.Button();
            this.cbxChannel = new System.Windows.Forms.ComboBox();
            this.cbxInputRange = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tabControlModbus = new System.Windows.Forms.TabControl();
            this.tabPageChannel = new System.Windows.Forms.TabPage();
            this.btnWaveScan = new System.Windows.Forms.Button();
            this.cbEnableAll = new System.Windows.Forms.CheckBox();
            this.listViewChannel = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.btnApplyCh = new System.Windows.Forms.Button();
            this.tabPageModbus = new System.Windows.Forms.TabPage();
            this.listViewModbus = new System.Windows.Forms.ListView();
            this.columnHeaderLocation = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderValDec = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderValHex = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDescription = new System.Windows.Forms.ColumnHeader();
            this.lblTitle = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnFWUpdate = new System.Windows.Forms.Button();
            this.tabControlChannel.SuspendLayout();
            this.tabPageModule.SuspendLayout();
            this.tabPageDataArea.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControlModbus.SuspendLayout();
            this.tabPageChannel.SuspendLayout();
            this.tabPageModbus.SuspendLayout();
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
            this.tabControlChannel.TabIndex = 2;
            this.tabControlChannel.SelectedIndexChanged += new System.EventHandler(this.tabControlChannel_SelectedIndexChanged);
            // 
            // tabPageModule
            // 
            this.tabPageModule.Controls.Add(this.btnFWUpdate);
            this.tabPageModule.Controls.Add(this.txtBaudrate);
            this.tabPageModule.Controls.Add(this.txtProtocol);
            this.tabPageModule.Controls.Add(this.txtAddrDec);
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
            this.tabPageModule.Size = new System.Drawing.Size(544, 357);
            this.tabPageModule.TabIndex = 0;
            this.tabPageModule.Text = "Module setting";
            // 
            // txtBaudrate
            // 
            this.txtBaudrate.Location = new System.Drawing.Point(136, 48);
            this.txtBaudrate.Name = "txtBaudrate";
            this.txtBaudrate.ReadOnly = true;
            this.txtBaudrate.Size = new System.Drawing.Size(168, 20);
            this.txtBaudrate.TabIndex = 0;
            // 
            // txtProtocol
            // 
            this.txtProtocol.Location = new System.Drawing.Point(136, 112);
            this.txtProtocol.Name = "txtProtocol";
            this.txtProtocol.ReadOnly = true;
            this.txtProtocol.Size = new System.Drawing.Size(168, 20);
            this.txtProtocol.TabIndex = 1;
            // 
            // txtAddrDec
            // 
            this.txtAddrDec.Location = new System.Drawing.Point(232, 16);
            this.txtAddrDec.Name = "txtAddrDec";
            this.txtAddrDec.ReadOnly = true;
            this.txtAddrDec.Size = new System.Drawing.Size(40, 20);
            this.txtAddrDec.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(16, 112);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(112, 24);
            this.label7.TabIndex = 3;
            this.label7.Text = "Protocol:";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(184, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(32, 24);
            this.label6.TabIndex = 4;
            this.label6.Text = "Hex";
            // 
            // txtAddrHex
            // 
            this.txtAddrHex.Location = new System.Drawing.Point(136, 16);
            this.txtAddrHex.Name = "txtAddrHex";
            this.txtAddrHex.ReadOnly = true;
            this.txtAddrHex.Size = new System.Drawing.Size(40, 20);
            this.txtAddrHex.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(280, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 24);
            this.label5.TabIndex = 6;
            this.label5.Text = "Dec";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 24);
            this.label3.TabIndex = 7;
            this.label3.Text = "Baudrate:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 24);
            this.label2.TabIndex = 8;
            this.label2.Text = "Address:";
            // 
            // txtVersion
            // 
            this.txtVersion.Location = new System.Drawing.Point(136, 80);
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.ReadOnly = true;
            this.txtVersion.Size = new System.Drawing.Size(168, 20);
            this.txtVersion.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 24);
            this.label1.TabIndex = 10;
            this.label1.Text = "Firmware version:";
            // 
            // tabPageDataArea
            // 
            this.tabPageDataArea.Controls.Add(this.panel1);
            this.tabPageDataArea.Controls.Add(this.tabControlModbus);
            this.tabPageDataArea.Location = new System.Drawing.Point(4, 25);
            this.tabPageDataArea.Name = "tabPageDataArea";
            this.tabPageDataArea.Size = new System.Drawing.Size(544, 355);
            this.tabPageDataArea.TabIndex = 1;
            this.tabPageDataArea.Text = "Data area";
            this.tabPageDataArea.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.panel1.Controls.Add(this.cbRangeFollowCH0);
            this.panel1.Controls.Add(this.btnApplyRange);
            this.panel1.Controls.Add(this.cbxChannel);
            this.panel1.Controls.Add(this.cbxInputRange);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Location = new System.Drawing.Point(8, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(528, 128);
            this.panel1.TabIndex = 0;
            // 
            // cbRangeFollowCH0
            // 
            this.cbRangeFollowCH0.Location = new System.Drawing.Point(264, 80);
            this.cbRangeFollowCH0.Name = "cbRangeFollowCH0";
            this.cbRangeFollowCH0.Size = new System.Drawing.Size(112, 24);
            this.cbRangeFollowCH0.TabIndex = 20;
            this.cbRangeFollowCH0.Text = "All follow CH0";
            this.cbRangeFollowCH0.CheckedChanged += new System.EventHandler(this.cbRangeFollowCH0_CheckedChanged);
            // 
            // btnApplyRange
            // 
            this.btnApplyRange.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyRange.Location = new System.Drawing.Point(264, 48);
            this.btnApplyRange.Name = "btnApplyRange";
            this.btnApplyRange.Size = new System.Drawing.Size(104, 24);
            this.btnApplyRange.TabIndex = 0;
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
            this.cbxChannel.TabIndex = 1;
            this.cbxChannel.SelectedIndexChanged += new System.EventHandler(this.cbxChannel_SelectedIndexChanged);
            // 
            // cbxInputRange
            // 
            this.cbxInputRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxInputRange.Location = new System.Drawing.Point(80, 48);
            this.cbxInputRange.Name = "cbxInputRange";
            this.cbxInputRange.Size = new System.Drawing.Size(168, 22);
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
            // tabControlModbus
            // 
            this.tabControlModbus.Controls.Add(this.tabPageChannel);
            this.tabControlModbus.Controls.Add(this.tabPageModbus);
            this.tabControlModbus.Location = new System.Drawing.Point(8, 144);
            this.tabControlModbus.Name = "tabControlModbus";
            this.tabControlModbus.SelectedIndex = 0;
            this.tabControlModbus.Size = new System.Drawing.Size(528, 208);
            this.tabControlModbus.TabIndex = 1;
            // 
            // tabPageChannel
            // 
            this.tabPageChannel.Controls.Add(this.btnWaveScan);
            this.tabPageChannel.Controls.Add(this.cbEnableAll);
            this.tabPageChannel.Controls.Add(this.listViewChannel);
            this.tabPageChannel.Controls.Add(this.btnApplyCh);
            this.tabPageChannel.Location = new System.Drawing.Point(4, 23);
            this.tabPageChannel.Name = "tabPageChannel";
            this.tabPageChannel.Size = new System.Drawing.Size(520, 181);
            this.tabPageChannel.TabIndex = 0;
            this.tabPageChannel.Text = "Channel setting";
            // 
            // btnWaveScan
            // 
            this.btnWaveScan.Location = new System.Drawing.Point(408, 128);
            this.btnWaveScan.Name = "btnWaveScan";
            this.btnWaveScan.Size = new System.Drawing.Size(104, 32);
            this.btnWaveScan.TabIndex = 22;
            this.btnWaveScan.Text = "Trend Log";
            this.btnWaveScan.Click += new System.EventHandler(this.btnWaveScan_Click);
            // 
            // cbEnableAll
            // 
            this.cbEnableAll.Location = new System.Drawing.Point(408, 59);
            this.cbEnableAll.Name = "cbEnableAll";
            this.cbEnableAll.Size = new System.Drawing.Size(112, 24);
            this.cbEnableAll.TabIndex = 21;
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
            this.listViewChannel.Location = new System.Drawing.Point(8, 3);
            this.listViewChannel.Name = "listViewChannel";
            this.listViewChannel.Size = new System.Drawing.Size(384, 176);
            this.listViewChannel.TabIndex = 20;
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
            this.btnApplyCh.TabIndex = 4;
            this.btnApplyCh.Text = "Apply change";
            this.btnApplyCh.Click += new System.EventHandler(this.btnApplyCh_Click);
            // 
            // tabPageModbus
            // 
            this.tabPageModbus.Controls.Add(this.listViewModbus);
            this.tabPageModbus.Location = new System.Drawing.Point(4, 25);
            this.tabPageModbus.Name = "tabPageModbus";
            this.tabPageModbus.Size = new System.Drawing.Size(520, 179);
            this.tabPageModbus.TabIndex = 1;
            this.tabPageModbus.Text = "Modbus";
            this.tabPageModbus.Visible = false;
            // 
            // listViewModbus
            // 
            this.listViewModbus.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderLocation,
            this.columnHeaderType,
            this.columnHeaderValDec,
            this.columnHeaderValHex,
            this.columnHeaderDescription});
            this.listViewModbus.HideSelection = false;
            this.listViewModbus.Location = new System.Drawing.Point(8, 8);
            this.listViewModbus.Name = "listViewModbus";
            this.listViewModbus.Size = new System.Drawing.Size(504, 168);
            this.listViewModbus.TabIndex = 0;
            this.listViewModbus.UseCompatibleStateImageBehavior = false;
            this.listViewModbus.View = System.Windows.Forms.View.Details;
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
            // btnFWUpdate
            // 
            this.btnFWUpdate.Location = new System.Drawing.Point(310, 78);
            this.btnFWUpdate.Name = "btnFWUpdate";
            this.btnFWUpdate.Size = new System.Drawing.Size(80, 24);
            this.btnFWUpdate.TabIndex = 7;
            this.btnFWUpdate.Text = "F/W Update";
            this.btnFWUpdate.Click += new System.EventHandler(this.btnFWUpdate_Click);
            // 
            // FormAdam518Mod
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(576, 430);
            this.Controls.Add(this.tabControlChannel);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormAdam518Mod";
            this.Text = "FormAdam518Mod";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAdam518Mod_Closing);
            this.Load += new System.EventHandler(this.FormAdam518Mod_Load);
            this.tabControlChannel.ResumeLayout(false);
            this.tabPageModule.ResumeLayout(false);
            this.tabPageModule.PerformLayout();
            this.tabPageDataArea.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControlModbus.ResumeLayout(false);
            this.tabPageChannel.ResumeLayout(false);
            this.tabPageModbus.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion -----------------------------------------------------------------
        #endregion

        private void FormAdam518Mod_Load(object sender, EventArgs e)
        {
            // The timer interval is set here, but polling starts only when the data-area tab is
            // selected.
            RefreshConfiguration();
            this.m_iFailCount = 0;
            this.m_iScanCount = 0;
            this.timer1.Interval = m_iInterval;

            Cursor.Current = Cursors.Default;
        }

        private void FormAdam518Mod_Closing(object sender, CancelEventArgs e)
        {
            // Stops polling so no tick runs against a closing form.
            this.timer1.Enabled = false;
        }

        #region Private methods
        /// <summary>
        /// Reads the module's name and firmware block and fills the address and version boxes. On a
        /// failed read none of them are filled, even though the address is known locally.
        /// </summary>
        private void RefreshConfiguration()
        {
            byte[] byRegValues;

            // Reads 5 registers from ModbusAddr4XModuleName, so the block also covers
            // ModbusAddr4XFwVer and the two registers after it; bytes 0–3 are not used below.
            if (!adamCom.Modbus(m_iAddr)
                .ReadInputRegs(ModbusAddr4XModuleName, 5, out byRegValues))
            {
                // Errors are appended to status item 2, which is cleared on each tab change.
                m_statusBarMain.Items[2].Text += "ReadInputRegs() failed;";
                return;
            }
            // Two-digit hex, e.g. address 10 shows as "0A".
            this.txtAddrHex.Text = this.m_iAddr.ToString("X02");
            this.txtAddrDec.Text = this.m_iAddr.ToString();

            // The 5-register read returns 10 bytes, high byte first; bytes 4–9 hold the firmware
            // fields. Example: bytes 00 01 00 2A 03 1B format as "v1.042.03 B1B".
            UInt16 fwVerHigh = (UInt16)((byRegValues[4] << 8) + byRegValues[5]);
            UInt16 fwVerLow = (UInt16)((byRegValues[6] << 8) + byRegValues[7]);
            // Bytes 8 and 9 are single bytes, shown as a two-digit decimal and a two-digit hex.
            byte fwBuildHigh = byRegValues[8];
            byte fwBuildLow = byRegValues[9];

            txtVersion.Text = string.Format("v{0}.{1:000}.{2:00} B{3:X2}", fwVerHigh, fwVerLow, fwBuildHigh, fwBuildLow);
        }

        /// <summary>
        /// Reads one channel's range register, keeps the code in m_byRange and shows it in the
        /// channel list and the range combo. On a failed read m_byRange keeps its earlier value.
        /// </summary>
        private void RefreshChannelRange(int i_iChannel)
        {
            int[] iRegValues;

            if (!adamCom.Modbus(m_iAddr)
                .ReadInputRegs(ModbusAddr4XRangeCode + i_iChannel, 1, out iRegValues))
            {
                m_statusBarMain.Items[2].Text += "ReadInputRegs() failed;";
                return;
            }

            // Convert.ToByte throws OverflowException for a register value outside 0–255.
            this.m_byRange[i_iChannel] = Convert.ToByte(iRegValues[0]);
            string strRange = AnalogInput.GetRangeName(this.m_Adam500Type, this.m_byRange[i_iChannel]);
            listViewChannel.Items[i_iChannel].SubItems[2].Text = strRange;
            // cbxInputRange has no change handler, so this only moves the selection to match the
            // module.
            cbxInputRange.SelectedIndex = AnalogInput.GetRangeIndex(this.m_Adam500Type, this.m_byRange[i_iChannel]);
        }

        /// <summary>
        /// Reads all range registers in one request and updates m_byRange and the range column.
        /// Unlike RefreshChannelRange, it leaves cbxInputRange alone. On failure nothing is
        /// changed.
        /// </summary>
        private void RefreshAllRange()
        {
            int[] iRegValues;
            if (!adamCom.Modbus(m_iAddr)
                .ReadInputRegs(ModbusAddr4XRangeCode, m_iChTotal, out iRegValues))
            {
                m_statusBarMain.Items[2].Text += "ReadInputRegs() failed;";
                return;
            }

            for (int i = 0; i < m_iChTotal; ++i)
            {
                this.m_byRange[i] = Convert.ToByte(iRegValues[i]);
                string strRange = AnalogInput.GetRangeName(this.m_Adam500Type, this.m_byRange[i]);
                listViewChannel.Items[i].SubItems[2].Text = strRange;
            }
        }

        /// <summary>
        /// Reads the raw value block from address 1, one register per channel, then the status
        /// bits, and fills the value column. Returns false if either read fails, and timer1_Tick
        /// counts that as a failed poll.
        /// </summary>
        private bool RefreshAIValues()
        {
            int[] iRegValues;
            if (!adamCom.Modbus(m_iAddr)
                .ReadInputRegs(1, m_iChTotal, out iRegValues))
            {
                m_statusBarMain.Items[2].Text += "ReadInputRegs() failed;";
                return false;
            }

            // The graph gets scaled values for every channel, enabled or not, before the coil
            // check. A failed coil read still leaves the graph updated for this tick.
            if (frmWaveScan != null)
            {
                double[] m_dChValue = new Double[iRegValues.Length];
                for (var i = 0; i < iRegValues.Length; i++)
                {
                    // Each value is scaled with the channel's code in m_byRange as last read from
                    // the module.
                    m_dChValue[i] = AnalogInput.GetScaledValue(this.m_Adam500Type, m_byRange[i], 
                        iRegValues[i]);
                }
                frmWaveScan.RefreshWaveScanGraph(m_dChValue);
            }
            bool[] bCoilStatuses;

            // Coil statuses are read from the same address as the range codes; a true bit makes
            // RefreshValue show OverRange instead of a value.
            if (!adamCom.Modbus(m_iAddr)
                .ReadCoilStatus(ModbusAddr4XRangeCode, m_iChTotal, out bCoilStatuses))
            {
                m_statusBarMain.Items[2].Text += "ReadCoilStatus() failed;";
                return false;
            }

            string str;
            for (int i = 0; i < m_iChTotal; ++i)
            {
                // Disabled channels show placeholders and are not scaled.
                if (this.m_bEnable[i])
                {
                    // bCoilStatuses[i] and iRegValues[i] both refer to channel i, because both
                    // reads start at channel 0's address.
                    RefreshValue(i, out str, bCoilStatuses[i], iRegValues[i]);
                    listViewChannel.Items[i].SubItems[1].Text = str;
                }
                else
                    listViewChannel.Items[i].SubItems[1].Text = "*****";
            }
            // Reached only when both the value read and the status read succeeded.
            return true;
        }

        /// <summary>
        /// Builds the display text for one channel: OverRange when the status bit is set, the
        /// scaled value with its unit when enabled, or Disable otherwise.
        /// </summary>
        private void RefreshValue(int i_iCh, out string i_txtCh, bool i_bStatus, int i_iValue)
        {
            // RefreshAIValues calls this only for enabled channels, so from there the Disable text
            // is not produced.
            if (this.m_bEnable[i_iCh])
            {
                if (i_bStatus)
                {
                    i_txtCh = Adam4000_ChannelStatus.OverRange.ToString();
                    return;
                }

                // The scaled value, its number format and its unit all come from the same range
                // code, so they stay consistent for a channel.
                float fValue = AnalogInput.GetScaledValue(this.m_Adam500Type, this.m_byRange[i_iCh],
                   i_iValue);
                i_txtCh = fValue.ToString(AnalogInput
                    .GetFloatFormat(this.m_Adam500Type, this.m_byRange[i_iCh]))
                    + " " + AnalogInput.GetUnitName(this.m_Adam500Type, this.m_byRange[i_iCh]);
            }
            else
                i_txtCh = Adam4000_ChannelStatus.Disable.ToString();
        }

        /// <summary>
        /// Reads the enable mask (one register, or two above 16 channels), decodes it into
        /// m_bEnable and mirrors it in the list checkboxes. Returns false without changing
        /// m_bEnable if either read fails.
        /// </summary>
        private bool RefreshChannelEnable()
        {
            byte[] byRegValues = null;
            byte[] byRegValues2 = null;
            
            if (!adamCom.Modbus(m_iAddr)
                .ReadInputRegs(ModbusAddr4XChannelEnabled, 1, out byRegValues))
            {
                m_statusBarMain.Items[2].Text += "ReadInputRegs() failed;";
                return false;
            }

            // The second register is read only for modules with more than 16 channels; otherwise
            // byRegValues2 stays null and is never used.
            if ((m_iChTotal > 16) &&
                (!adamCom.Modbus(m_iAddr).ReadInputRegs(ModbusAddr4XChannelEnabled + 1, 1, out byRegValues2)))
            {
                m_statusBarMain.Items[2].Text += "ReadInputRegs() for high part failed;";
                return false;
            }

            // Each register arrives as two bytes, high byte first, and bit i means channel i is
            // enabled. Example: bytes 00 05 enable channels 0 and 2.
            UInt16 chEnable = (UInt16)((byRegValues[0] << 8) | byRegValues[1]);
            int i;
            // Math.Min keeps the first loop within both the channel count and the 16 bits of one
            // register.
            for (i = 0; i < Math.Min(m_iChTotal, 16); ++i)
                this.m_bEnable[i] = ((chEnable & (0x1 << i)) > 0);

            if (m_iChTotal > 16)
            {
                chEnable = (UInt16)((byRegValues2[0] << 8) | byRegValues2[1]);
                // Channel 16 maps to bit 0 of the second register, channel 17 to bit 1, and so on.
                for (i = 16; i < m_iChTotal; ++i)
                    this.m_bEnable[i] = ((chEnable & (0x1 << (i - 16))) > 0);
            }
            
            for (i = 0; i < m_iChTotal; ++i)
            {
                // No ItemChecked handler is attached to listViewChannel, so setting Checked only
                // updates the display.
                this.listViewChannel.Items[i].Checked = this.m_bEnable[i];
                if (!this.m_bEnable[i])
                    this.listViewChannel.Items[i].SubItems[1].Text = "*****";
            }
            return true;
        }

        /// <summary>
        /// Fills the Modbus list with raw register values from address 1 for enabled channels and
        /// placeholders for the others; the description always names the channel and its range.
        /// Returns false on a failed read, leaves the rows as they were and adds no status text.
        /// </summary>
        private bool RefreshModbusValue()
        {
            int iAddr = 1;
            // The same count as m_iChTotal, so row i matches channel i in listViewModbus and
            // m_bEnable.
            int len = AnalogInput.GetChannelTotal(m_Adam500Type);
            int[] iRegValues;

            if (adamCom.Modbus(m_iAddr)
                .ReadInputRegs(iAddr, len, out iRegValues))
            {
                for (int i = 0; i < len; ++i)
                {
                    string strRange = AnalogInput.GetRangeName(this.m_Adam500Type, this.m_byRange[i]);
                    if (this.m_bEnable[i])
                    {
                        int data = iRegValues[i];
                        this.listViewModbus.Items[i].SubItems[2].Text = data.ToString();
                        // Four-digit uppercase hex; for example, 1234 shows as "04D2".
                        this.listViewModbus.Items[i].SubItems[3].Text = data.ToString("X04");
                        this.listViewModbus.Items[i].SubItems[4].Text = "Ch-" + i.ToString() + " : " + strRange;
                    }
                    else
                    {
                        this.listViewModbus.Items[i].SubItems[2].Text = "*****";
                        this.listViewModbus.Items[i].SubItems[3].Text = "****";
                        this.listViewModbus.Items[i].SubItems[4].Text = "Ch-" + i.ToString() + " : " + strRange;
                    }
                }
                return true;
            }
            return false;
        }
        #endregion

        private void tabControlChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The timer is stopped so no poll overlaps the reads below. It restarts only for the
            // data-area tab.
            timer1.Enabled = false; //stop refresh value
            // Clears the previous polling state and error text, so each tab visit starts with an
            // empty status.
            m_statusBarMain.Items[1].BackColor = Color.White;
            m_statusBarMain.Items[1].Text = "";
            m_statusBarMain.Items[2].Text = "";

            // Index 0 is the module-setting page; any other index is the data-area page.
            if (tabControlChannel.SelectedIndex == 0)
            {
                RefreshConfiguration();
            }
            else
            {
                // With a channel already chosen, only that channel's range is re-read; the other
                // m_byRange entries keep their earlier values.
                if (cbxChannel.SelectedIndex >= 0)
                    RefreshChannelRange(cbxChannel.SelectedIndex);
                else
                {
                    RefreshAllRange();
                    // Setting the index raises cbxChannel_SelectedIndexChanged, which reads
                    // channel 0's range and turns the timer back on.
                    cbxChannel.SelectedIndex = 0;
                }

                // m_bEnable is re-read only when the channel page is shown. Before the first read
                // every entry is false, so every channel shows as disabled.
                if (tabControlModbus.SelectedIndex == 0)
                    RefreshChannelEnable();

                // Starts a fresh run toward the failure limit in timer1_Tick.
                m_iFailCount = 0;
                timer1.Enabled = true;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Polls only while the data-area tab is shown; the Modbus sub-tab shows raw values
            // instead of scaled ones.
            if (tabControlChannel.SelectedIndex == 1)
            {
                // Resets the text colour, which the suspended state sets to white.
                this.m_statusBarMain.Items[1].ForeColor = Color.Black;
                this.m_statusBarMain.Items[1].Text = "Polling (Interval="
                    + this.timer1.Interval.ToString() + "ms): ";
                bool isSuccess;
                if (tabControlModbus.SelectedIndex == 0)
                    isSuccess = RefreshAIValues();
                else
                    isSuccess = RefreshModbusValue();
                if (isSuccess)
                {
                    ++m_iScanCount;
                    m_iFailCount = 0;
                    m_statusBarMain.Items[1].BackColor = Color.Lime;
                    m_statusBarMain.Items[1].Text += m_iScanCount.ToString() + " times...";
                }
                else
                {
                    ++m_iFailCount;
                    m_statusBarMain.Items[1].BackColor = Color.Yellow;
                    m_statusBarMain.Items[1].Text += m_iFailCount.ToString() + " failures...";
                }
                // m_iFailCount is reset on every success, so this trips only after six failures in
                // a row. The timer is stopped before the message box so no further tick runs while
                // it is open.
                if (m_iFailCount > 5)
                {
                    timer1.Enabled = false;
                    m_statusBarMain.Items[1].BackColor = Color.Red;
                    m_statusBarMain.Items[1].ForeColor = Color.White;
                    m_statusBarMain.Items[1].Text += " polling suspended!!";
                    MessageBox.Show("Failed more than 5 times! Please check the physical connection!",
                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop,
                        MessageBoxDefaultButton.Button1);
                }
                // m_iScanCount does not advance on failure, so this also runs on each failed tick
                // while the count is 0 or a multiple of 50.
                if (m_iScanCount % 50 == 0)
                    GC.Collect();
            }//end if modbus-data
        }

        /// <summary>
        /// Packs the checked rows into one or two 16-bit masks and writes them to the enable
        /// registers while polling is paused.
        /// </summary>
        private void btnApplyCh_Click(object sender, EventArgs e)
        {
            int iChannelEnable = 0;
            int iChannelEnableHigh = 0;
            timer1.Enabled = false;

            // Builds the same bit layout that RefreshChannelEnable reads. Example: channels 0, 1
            // and 3 checked give 0x000B (11).
            for (int i = 0; i < Math.Min(m_iChTotal, 16); ++i)
            {
                if (this.listViewChannel.Items[i].Checked)
                    iChannelEnable += (1 << i);
            }
            if (m_iChTotal > 16)
                for (int i = 16; i < m_iChTotal; ++i)
                {
                    if (this.listViewChannel.Items[i].Checked)
                        iChannelEnableHigh += (1 << (i - 16));
                }

            // The high register is written only after the low one succeeds. On a low-register
            // failure nothing is written and the list is not refreshed.
            if (adamCom.Modbus(m_iAddr)
                .PresetSingleReg(ModbusAddr4XChannelEnabled, iChannelEnable))
            {
                if (m_iChTotal > 16)
                {
                    if (adamCom.Modbus(m_iAddr)
                        .PresetSingleReg(ModbusAddr4XChannelEnabled + 1, iChannelEnableHigh))
                        MessageBox.Show("Set channels done!", "Information");
                    else
                        MessageBox.Show("Set channels with channel number higher then 16 failed!", "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                }
                else
                    MessageBox.Show("Set channels done!", "Information");

                // Reads the mask back, so the checkboxes show what the module reports rather than
                // what was clicked.
                RefreshChannelEnable();
            }
            else
                MessageBox.Show("Set channels failed!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);

            // Polling restarts on every path, whether the writes succeeded or not.
            timer1.Enabled = true;
        }

        /// <summary>
        /// Reads the newly chosen channel's range with polling paused. This also moves
        /// cbxInputRange to that range and turns timer1 on even if it was off before.
        /// </summary>
        private void cbxChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            RefreshChannelRange(cbxChannel.SelectedIndex);
            timer1.Enabled = true;
        }

        /// <summary>
        /// Writes the selected range code with polling paused, either to all channels (follow-CH0)
        /// or to the selected channel only.
        /// </summary>
        private void btnApplyRange_Click(object sender, EventArgs e)
        {
            Boolean bSuccess = false;
            timer1.Enabled = false;
            int ptr = 0;

            if (cbRangeFollowCH0.Checked)
            {
                // When the index is already 0, as cbRangeFollowCH0_CheckedChanged leaves it, no
                // change event is raised and the chosen range stays selected.
                cbxChannel.SelectedIndex = 0;
                byte rangeToSet = AnalogInput.GetRangeCode(this.m_Adam500Type, cbxInputRange.SelectedIndex);
                // Modeless progress window, closed on both outcomes below.
                FormPrompt fPrompt = new FormPrompt();
                fPrompt.label1.Text = "Set InputRange.....";
                fPrompt.Show();
                fPrompt.IncreaseBar(5);
                fPrompt.Update();

                // Integer step for the progress bar. Example: 8 channels give 10, so the bar reads
                // 10, 20 … 80, then 100. m_iChTotal must be nonzero here.
                int interval = 80 / m_iChTotal;
                rangeToSet = AnalogInput.GetRangeCode(this.m_Adam500Type, cbxInputRange.SelectedIndex);
                for (ptr = 0; ptr < m_iChTotal; ++ptr)
                {
                    bSuccess = adamCom.Modbus(m_iAddr)
                    .PresetSingleReg(ModbusAddr4XRangeCode + ptr, rangeToSet);

                    fPrompt.IncreaseBar(10 + interval * ptr);
                    fPrompt.Update();

                    // Stops at the first failed write; channels already written keep the new
                    // range.
                    if (!bSuccess)
                        break;
                    // Paces consecutive range writes to the module by 50 ms.
                    Thread.Sleep(50);
                }

                if (bSuccess)
                {
                    fPrompt.IncreaseBar(100);
                    fPrompt.Update();

                    fPrompt.Close();
                    fPrompt = null;
                }
                else
                {
                    fPrompt.Close();
                    fPrompt = null;
                }

                if (bSuccess)
                {
                    MessageBox.Show("Change all slot configuration done!", "Information");
                    // Reads every range register back, so m_byRange and the list match what the
                    // module reports.
                    RefreshAllRange();
                }
                else
                    MessageBox.Show("Change slot configuration failed!", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
            } // endif range follow CH0
            else
            {
                // Single-channel path: ptr is the chosen channel, and only its register is
                // written.
                ptr = cbxChannel.SelectedIndex;
                byte rangeToSet = AnalogInput.GetRangeCode(this.m_Adam500Type, cbxInputRange.SelectedIndex);
                if (adamCom.Modbus(m_iAddr)
                    .PresetSingleReg(ModbusAddr4XRangeCode + ptr, rangeToSet))
                {
                    MessageBox.Show("Change input range done!", "Information");
                    // Re-reading updates m_byRange, the list row and the combo from the module's
                    // reply.
                    RefreshChannelRange(ptr);
                }
                else
                    MessageBox.Show("Change input range failed!", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);

            }
            // Polling restarts on every path.
            timer1.Enabled = true;
        }

        /// <summary>
        /// Only changes the checkboxes; nothing is written to the module until Apply change.
        /// </summary>
        private void cbEnableAll_CheckedChanged(object sender, EventArgs e)
        {
            // m_iChTotal equals the number of rows the constructor added, so every row is covered.
            int i = 0;
            if (cbEnableAll.Checked)
            {
                for (i = 0; i < m_iChTotal; ++i)
                    this.listViewChannel.Items[i].Checked = true;
            }
            else
            {
                for (i = 0; i < m_iChTotal; ++i)
                    this.listViewChannel.Items[i].Checked = false;
            }
        }

        /// <summary>
        /// Download button is pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFWUpdate_Click(object sender, EventArgs e)
        {
            string messageBoxText = "This action will switch the module \n" +
                                    "to the download mode, continue?";
            string caption = "Confirm";
            MessageBoxButtons button = MessageBoxButtons.YesNo;
            byte[] byRegValues;
            bool readSuccess = false;

            // A zero or unreadable firmware register is taken to mean the module cannot enter
            // download mode.
            if (adamCom.Modbus(m_iAddr).ReadInputRegs(ModbusAddr4XFwVer, 1, out byRegValues))
            {
                // Example: bytes 01 2A give 298, which passes the non-zero check.
                UInt32 tmp = (ushort)((byRegValues[0] << 8) + byRegValues[1]);
                if (tmp != 0)
                {
                    readSuccess = true;
                }
            }
            if (!readSuccess)
            {
                MessageBox.Show("This module doesn't support firmware download!",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                // Returns without asking the user, so no boot request is sent.
                return;
            }
            // The confirmation is asked only after the firmware register check succeeds.
            DialogResult result = MessageBox.Show(this, messageBoxText, caption, button, MessageBoxIcon.Question);
            // Repaints the form after the dialog closes, before SwitchNormalDownloadMode blocks
            // the UI thread for 500 ms.
            this.Update();
            if (result == DialogResult.Yes)
            {
                if (SwitchNormalDownloadMode())
                {
                    MessageBox.Show("Please search again!", "Information");
                    // The module leaves normal operation after the request, so this form is
                    // closed. The Closing handler stops the timer.
                    Close();
                }
                else
                {
                    MessageBox.Show("Failed to send request!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Sends the download-mode request and returns whether the single register write succeeded.
        /// </summary>
        private bool SwitchNormalDownloadMode()
        {
            // Pauses 500 ms before sending the boot-mode request.
            Thread.Sleep(500);

            // Value written to ModbusAddr4XEnterBootMode to request download mode.
            int iValue = 0x4F53;

            if (adamCom.Modbus(m_iAddr)
                .PresetSingleReg(ModbusAddr4XEnterBootMode, iValue))
                return true;
            return false;
        }

        private void cbRangeFollowCH0_CheckedChanged(object sender, EventArgs e)
        {
            // With follow-CH0 on, channel 0 is the only selectable channel and its chosen range is
            // written to all channels.
            if (this.cbRangeFollowCH0.Checked)
            {
                // If the index changes, cbxChannel_SelectedIndexChanged runs, re-reads channel 0's
                // range and turns timer1 on.
                cbxChannel.SelectedIndex = 0;
                // Locked while the box is checked, so btnApplyRange_Click always starts from
                // channel 0 in this mode.
                cbxChannel.Enabled = false;
            }
            else
                cbxChannel.Enabled = true;
        }

        private void btnWaveScan_Click(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            // Limits and unit for each channel come from the current range codes, so they match
            // the scaling RefreshAIValues uses.
            float[] fVmax = new float[m_iChTotal];
            float[] fVmin = new float[m_iChTotal];
            string[] strUnit = new string[m_iChTotal];
            for (var i = 0; i < m_iChTotal; i++)
            {
                AnalogInput.GetRangeHighLow(this.m_Adam500Type, this.m_byRange[i], out fVmax[i], out fVmin[i]);
                strUnit[i] = AnalogInput.GetUnitName(this.m_Adam500Type, this.m_byRange[i]);
            }
            // Drops any earlier reference before the new dialog is created.
            if (frmWaveScan != null)
            {
                frmWaveScan = null;
            }
            // The dialog gets timer1 and the m_bEnable array itself, so later enable changes are
            // visible to it.
            frmWaveScan = new Advantech.IOUserCtl.FormWaveScan(this.m_Adam500Type.ToString(), ref this.timer1, ref m_bEnable, m_iChTotal, 
                ref fVmax, ref fVmin, ref strUnit, this.m_iInterval);
            // While the dialog is open, frmWaveScan is non-null, so any poll that runs passes its
            // values to the graph.
            frmWaveScan.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            frmWaveScan.Dispose();
            // Cleared so RefreshAIValues stops feeding a closed dialog.
            frmWaveScan = null;
            // The dialog had access to timer1, so the polling interval is reset to this form's
            // value.
            this.timer1.Interval = this.m_iInterval;
            // Polling resumes whichever tab is shown; timer1_Tick does nothing unless the
            // data-area tab is selected.
            this.timer1.Enabled = true;
        }
    }
}
