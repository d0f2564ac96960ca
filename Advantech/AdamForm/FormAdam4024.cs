/*
 * Configures and monitors one analog-output module over the shared AdamCom serial link, with a
 * module-settings tab and a per-channel data tab. The constructor fills the combo boxes and builds
 * m_dicRangeName, whose keys are positions in the device range list. The Load handler then reads
 * the module settings and, for every channel, caches the range, startup, emergency and, on newer
 * firmware, fail-safe values into per-channel arrays. Choosing the data tab or a channel refreshes
 * the display and starts timer1, which polls the live value and the emergency DI. Each apply
 * handler stops the timer around its serial calls and starts it again afterwards. Save writes the
 * cached arrays to an XML DataSet, and Load replays such a file through the same Apply methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.IOUserCtl;
using System.Threading;
using System.Linq;

namespace Advantech.AdamForm
{
    /// <summary>
    /// Summary description for FormAdam4024.
    /// </summary>
    public class FormAdam4024 : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TabControl tabControlChannel;
        private System.Windows.Forms.TabPage tabPageModule;
        private System.Windows.Forms.ComboBox cbxSlewrate;
        private System.Windows.Forms.Label labelSlew;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtCommWDT;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cbxProtocol;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnApplyModule;
        private System.Windows.Forms.NumericUpDown numAddrDec;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtAddrHex;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbxBaud;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkboxChecksum;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtVersion;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPageDataArea;
        private System.Windows.Forms.Button btnApplyEmergency;
        private System.Windows.Forms.Button btnApplyStartup;
        /// <summary>
        /// Lamp that shows the emergency DI state of the selected channel; RefreshEmergencyDI sets
        /// it on every successful poll.
        /// </summary>
        private Advantech.Graph.AdamLight adamLight1;
        private System.Windows.Forms.Button btnApplyRange;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.CheckBox chkboxEmergency;
        private System.Windows.Forms.TextBox txtEmergencyValue;
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// Holds the 4 mA and 20 mA trim buttons. The constructor hides it on newer firmware, and
        /// EnableCalibration switches it on or off from the calibration key.
        /// </summary>
        private System.Windows.Forms.Panel panelTrimFunc;
        private System.Windows.Forms.Button btnTrim4mA;
        private System.Windows.Forms.Button btnTrim20mA;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnApplyOutput;
        private System.Windows.Forms.TextBox txtOutputValue;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblHigh;
        private System.Windows.Forms.Label lblLow;
        /// <summary>
        /// Output slider scaled 0..4095. RefreshOutputValue maps the channel value onto it, and its
        /// ValueChanged handler maps back to engineering units.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBar1;
        /// <summary>
        /// Holds range display names re-sorted with mA first, so a position in this list is not a
        /// range index; lookups go through m_dicRangeName by name.
        /// </summary>
        private System.Windows.Forms.ComboBox cbxOutputRange;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Its items are "0", "1" and so on, so SelectedIndex is used directly as the channel
        /// number in every device call.
        /// </summary>
        private System.Windows.Forms.ComboBox cbxChannel;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtStartupValue;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtCurrentValue;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblTitle;

        #region Member variables
        /// <summary>
        /// Set only while the modal wait dialog in ApplyModule is open, then disposed and cleared.
        /// </summary>
        private FormWait wait = null;

        /// <summary>
        /// Tree owned by the caller. ApplyModule renames its selected node when the module address
        /// changes.
        /// </summary>
        private TreeView m_ComTree = null;
        private StatusStrip m_statusBarMain = null;

        /// <summary>
        /// Shared link; every read and write in this form goes through it to the address in
        /// m_iAddr.
        /// </summary>
        private AdamCom adamCom = null;

        /// <summary>
        /// Passed to every AnalogOutput lookup, so slew rates, ranges, formats and units come from
        /// the list for this module type.
        /// </summary>
        private Adam4000Type m_Adam4000Type;
        /// <summary>
        /// Null until RefreshConfiguration reads it from the module; ApplyModule edits this same
        /// object and writes it back.
        /// </summary>
        private Adam4000Config m_adamConfig;
        /// <summary>
        /// Raw range code per channel as read from the device. Value formatting, unit names and the
        /// slider's high/low ends all depend on it.
        /// </summary>
        private byte[] m_byRange;
        /// <summary>
        /// Address used for all traffic. ApplyModule replaces it when the module is moved from a
        /// non-zero address to a new one.
        /// </summary>
        private int m_iAddr;
        /// <summary>
        /// Channel count for this module type; it sizes every per-channel array and the channel
        /// combo box.
        /// </summary>
        private int m_iChTotal;

        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Poll interval in milliseconds from the caller, given to timer1 in the Load handler.
        /// </summary>
        private int m_iInterval;
        /// <summary>
        /// Consecutive poll failures; reset by any successful poll and when the data tab opens.
        /// </summary>
        private int m_iFailCount;
        /// <summary>
        /// Successful polls since the form loaded. It is not reset on tab changes, so the status
        /// count keeps rising.
        /// </summary>
        private int m_iScanCount;
        private System.Windows.Forms.GroupBox gbxConfig;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnLoad;
        /// <summary>
        /// The four arrays below are per-channel caches filled by the Refresh methods; Save writes
        /// these, not the text boxes.
        /// </summary>
        private float[] m_fStartup;
        private float[] m_fFailSafe;
        private float[] m_fEmergencyValue;
        private bool[] m_bEmergencyEnable;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnFWUpdate;
        private System.Windows.Forms.Button btnApplyFailSafeValue;
        private System.Windows.Forms.TextBox txtFailSafeValue;
        private System.Windows.Forms.Label labFailSafeValue;
        /// <summary>
        /// Used in the title, the status label, the trim dialog titles and the DataSet name
        /// "CFG_Adam" plus this name that Save writes and Load checks.
        /// </summary>
        private string m_szModuleName;
        /// <summary>
        /// True when the firmware check at construction returned 1. It selects the extended range
        /// list, the "(Source)" range names and the fail-safe value handling.
        /// </summary>
        private bool m_isNewVersion;
        /// <summary>
        /// Maps a position in the device range list to its display name. It is filled once in the
        /// constructor and read by RefreshChannelRange and btnApplyRange_Click.
        /// </summary>
        private Dictionary<int, string> m_dicRangeName = new Dictionary<int, string>();
        #endregion

        /// <summary>
        /// This form edits a single module at i_iAddr on the shared AdamCom link. The tree and
        /// status strip are owned by the caller. It writes to status items 0, 1 and 2 and renames
        /// the selected tree node.
        /// </summary>
        public FormAdam4024(ref StatusStrip statusBarMain, ref TreeView tree, ref AdamCom adamCom,
             int i_iAddr, Adam4000Type i_Adam4000Type, int i_iInterval)
        {
            // The wait cursor stays on through construction and the first device reads until the
            // Load handler sets it back to the default.
            Cursor.Current = Cursors.WaitCursor;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The ref parameters hold reference types, so the form works on the same tree, status
            // strip and link objects as the caller.
            this.m_ComTree = tree;
            this.m_statusBarMain = statusBarMain;
            this.adamCom = adamCom;

            this.m_iAddr = i_iAddr;
            this.m_Adam4000Type = i_Adam4000Type;
            m_adamConfig = null;
            this.m_iInterval = i_iInterval;

            //
            // Initialize
            //
            Int32 iTotal;

            //comboBox for Baudrate
            iTotal = Configuration.GetBaudrateTotal();
            // Items are added in baud-rate index order, so a combo position equals the index that
            // GetBaudrateCode and GetBaudrateIndex translate.
            for (int i = 0; i < iTotal; ++i)
            {
                cbxBaud.Items.Add(Configuration.GetBaudrateName(Configuration.GetBaudrateCode(i)));
            }

            //comboBox for slew rate
            iTotal = AnalogOutput.GetSlewRateTotal(m_Adam4000Type);
            // Same scheme for slew rate: combo position is the index passed to GetSlewRateCode
            // when applying.
            for (int i = 0; i < iTotal; ++i)
            {
                cbxSlewrate.Items.Add(AnalogOutput.GetSlewRateName(m_Adam4000Type,
                    AnalogOutput.GetSlewRateCode(m_Adam4000Type, i)));
            }

            //comboBox for protocol
            cbxProtocol.Items.Add(Adam_Protocol.ASCII.ToString());
            // ASCII goes in first and Modbus_RTU second. RefreshConfiguration and ApplyModule cast
            // between SelectedIndex and Adam_Protocol directly, so this order has to match the
            // enum values.
            cbxProtocol.Items.Add(Adam_Protocol.Modbus_RTU.ToString());
            //comboBox for Range
            m_szModuleName = "4024";
            lblTitle.Text = "ADAM-4024";
            m_statusBarMain.Items[0].Text = "ADAM-4024:";
            // The channel count comes from the module type, and each channel gets a combo item
            // whose text is its index.
            m_iChTotal = AnalogOutput.GetChannelTotal(m_Adam4000Type);
            for (int i = 0; i < m_iChTotal; ++i)
            {
                cbxChannel.Items.Add(i.ToString());
            }
            // 在 FormAdam4024 建構函式中，檢查版本
            if (UtClass.ChkFwSup(ref adamCom, m_iAddr, 4.01f) == 1)
            {
                // On firmware that passes the 4.01 check, the extended range list is used, the
                // trim panel is hidden and the fail-safe controls and firmware-update button are
                // shown.
                iTotal = AnalogOutput.GetRangeTotalEx(m_Adam4000Type);
                this.panelTrimFunc.Visible = false;
                this.btnFWUpdate.Visible = true;
                this.labFailSafeValue.Visible = true;
                this.txtFailSafeValue.Visible = true;
                this.btnApplyFailSafeValue.Visible = true;
                // This flag must be set before the range loop below, because GetRangeName reads it
                // to decide on the "(Source)" names.
                this.m_isNewVersion = true;
            }
            else
            {
                // Older firmware gets the standard range list, and m_isNewVersion stays false.
                iTotal = AnalogOutput.GetRangeTotal(m_Adam4000Type);
            }

            for (int i = 0; i < iTotal; ++i)
            {
                // The dictionary key is the position in the device's own range list, and the value
                // is the displayed name. Keep this mapping even if the combo box order changes,
                // because Apply range depends on it.
                m_dicRangeName.Add(i, GetRangeName(AnalogOutput.GetRangeCode(m_Adam4000Type, i)));
            }



            // The combo box is first filled from the dictionary values and then reordered by unit,
            // so its positions need not match the dictionary keys.
            foreach (var range in m_dicRangeName.Values)
            {
                cbxOutputRange.Items.Add(range);
            }

            // mA ranges are listed first and all other ranges after them. OrderBy is a stable
            // sort, so each group keeps the order it was added in.
            SortRangeByUnit(ref cbxOutputRange);


            // All per-channel arrays are sized from the channel count and indexed by channel
            // number, so a channel index beyond m_iChTotal would fall outside them.
            m_byRange = new byte[m_iChTotal];
            m_fStartup = new float[m_iChTotal];
            m_fFailSafe = new float[m_iChTotal];
            m_fEmergencyValue = new float[m_iChTotal];
            m_bEmergencyEnable = new bool[m_iChTotal];




        }

        /// <summary>
        /// Copies the items to a list, orders them by whether the text contains "mA", then clears
        /// the box and adds them back. For example "0~20 mA", a voltage range, "4~20 mA" becomes
        /// "0~20 mA", "4~20 mA", then the voltage range. Every item must be a string for the Cast
        /// to succeed.
        /// </summary>
        private void SortRangeByUnit(ref ComboBox cbxOutputRange)
        {
            // 分類處理，含 mA 的放在前面，其他的放在後面
            var sortedItems = cbxOutputRange.Items
        .Cast<string>()
        .OrderBy(item => item.Contains("mA") ? 0 : 1)
        .ToList();


            // 清空現有項目
            cbxOutputRange.Items.Clear();

            // 重新添加排序後的項目
            foreach (var item in sortedItems)
            {
                // Items are re-added in sorted order; any selection made before the Clear is lost.
                cbxOutputRange.Items.Add(item);
            }

        }

        /// <summary>
        /// Looks up the library name for a range code and, on newer firmware, swaps in the
        /// "(Source)" form for the two current ranges. The match is exact, so any other name is
        /// returned unchanged.
        /// </summary>
        private string GetRangeName(byte rangeCode)
        {
            string rangeName = AnalogOutput.GetRangeName(m_Adam4000Type, rangeCode);

            // With the newer firmware, the two current ranges get a "(Source)" suffix. Any later
            // lookup by name must use the same suffixed text.
            if (m_isNewVersion)
            {
                // 根據不同 rangeName 賦予新名稱
                if (rangeName == "0~20 mA")
                {
                    rangeName = "0~20 mA(Source)";
                }
                else if (rangeName == "4~20 mA")
                {
                    rangeName = "4~20 mA(Source)";
                }
            }
            return rangeName;
        }

        /// <summary>
        /// Only enables or disables the trim panel; its visibility is decided separately in the
        /// constructor.
        /// </summary>
        public void EnableCalibration(bool bEnable)
        {
            this.panelTrimFunc.Enabled = bEnable;
        }

        #region Dispose
        /// <summary>
        /// Disposes the designer container, which owns timer1, then lets the base form dispose its
        /// controls.
        /// </summary>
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Besides layout, this wires the event handlers the form relies on: tab change, channel
        /// change, slider change, timer tick, the key filters, the Load and Closing events and all
        /// button clicks.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdam4024));
            this.tabControlChannel = new System.Windows.Forms.TabControl();
            this.tabPageModule = new System.Windows.Forms.TabPage();
            this.btnFWUpdate = new System.Windows.Forms.Button();
            this.gbxConfig = new System.Windows.Forms.GroupBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.cbxSlewrate = new System.Windows.Forms.ComboBox();
            this.labelSlew = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtCommWDT = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cbxProtocol = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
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
            this.tabPageDataArea = new System.Windows.Forms.TabPage();
            this.btnApplyFailSafeValue = new System.Windows.Forms.Button();
            this.txtFailSafeValue = new System.Windows.Forms.TextBox();
            this.labFailSafeValue = new System.Windows.Forms.Label();
            this.btnApplyEmergency = new System.Windows.Forms.Button();
            this.btnApplyStartup = new System.Windows.Forms.Button();
            this.adamLight1 = new Advantech.Graph.AdamLight();
            this.btnApplyRange = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.chkboxEmergency = new System.Windows.Forms.CheckBox();
            this.txtEmergencyValue = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.panelTrimFunc = new System.Windows.Forms.Panel();
            this.btnTrim4mA = new System.Windows.Forms.Button();
            this.btnTrim20mA = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnApplyOutput = new System.Windows.Forms.Button();
            this.txtOutputValue = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.lblHigh = new System.Windows.Forms.Label();
            this.lblLow = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.cbxOutputRange = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbxChannel = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtStartupValue = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtCurrentValue = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabControlChannel.SuspendLayout();
            this.tabPageModule.SuspendLayout();
            this.gbxConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAddrDec)).BeginInit();
            this.tabPageDataArea.SuspendLayout();
            this.panelTrimFunc.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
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
            this.tabPageModule.Controls.Add(this.btnFWUpdate);
            this.tabPageModule.Controls.Add(this.gbxConfig);
            this.tabPageModule.Controls.Add(this.cbxSlewrate);
            this.tabPageModule.Controls.Add(this.labelSlew);
            this.tabPageModule.Controls.Add(this.label10);
            this.tabPageModule.Controls.Add(this.txtCommWDT);
            this.tabPageModule.Controls.Add(this.label9);
            this.tabPageModule.Controls.Add(this.cbxProtocol);
            this.tabPageModule.Controls.Add(this.label7);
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
            this.tabPageModule.Location = new System.Drawing.Point(4, 23);
            this.tabPageModule.Name = "tabPageModule";
            this.tabPageModule.Size = new System.Drawing.Size(544, 357);
            this.tabPageModule.TabIndex = 0;
            this.tabPageModule.Text = "Module setting";
            // 
            // btnFWUpdate
            // 
            this.btnFWUpdate.Enabled = false;
            this.btnFWUpdate.Location = new System.Drawing.Point(288, 110);
            this.btnFWUpdate.Name = "btnFWUpdate";
            this.btnFWUpdate.Size = new System.Drawing.Size(80, 24);
            this.btnFWUpdate.TabIndex = 29;
            this.btnFWUpdate.Text = "F/W Update";
            this.btnFWUpdate.Visible = false;
            this.btnFWUpdate.Click += new System.EventHandler(this.btnFWUpdate_Click);
            // 
            // gbxConfig
            // 
            this.gbxConfig.Controls.Add(this.btnSave);
            this.gbxConfig.Controls.Add(this.btnLoad);
            this.gbxConfig.Location = new System.Drawing.Point(385, 61);
            this.gbxConfig.Name = "gbxConfig";
            this.gbxConfig.Size = new System.Drawing.Size(144, 107);
            this.gbxConfig.TabIndex = 28;
            this.gbxConfig.TabStop = false;
            this.gbxConfig.Text = "Save/Load Configuration";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.Location = new System.Drawing.Point(10, 35);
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
            this.btnLoad.Location = new System.Drawing.Point(10, 71);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(118, 27);
            this.btnLoad.TabIndex = 11;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = false;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // cbxSlewrate
            // 
            this.cbxSlewrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSlewrate.Enabled = false;
            this.cbxSlewrate.Location = new System.Drawing.Point(136, 144);
            this.cbxSlewrate.Name = "cbxSlewrate";
            this.cbxSlewrate.Size = new System.Drawing.Size(232, 22);
            this.cbxSlewrate.TabIndex = 6;
            // 
            // labelSlew
            // 
            this.labelSlew.Location = new System.Drawing.Point(16, 144);
            this.labelSlew.Name = "labelSlew";
            this.labelSlew.Size = new System.Drawing.Size(112, 24);
            this.labelSlew.TabIndex = 1;
            this.labelSlew.Text = "Slew rate:";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(264, 176);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(144, 24);
            this.label10.TabIndex = 2;
            this.label10.Text = "Sec (0.0~6553.5)";
            // 
            // txtCommWDT
            // 
            this.txtCommWDT.Location = new System.Drawing.Point(136, 176);
            this.txtCommWDT.MaxLength = 6;
            this.txtCommWDT.Name = "txtCommWDT";
            this.txtCommWDT.Size = new System.Drawing.Size(104, 20);
            this.txtCommWDT.TabIndex = 7;
            this.txtCommWDT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(16, 176);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(112, 24);
            this.label9.TabIndex = 4;
            this.label9.Text = "Comm. WDT:";
            // 
            // cbxProtocol
            // 
            this.cbxProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxProtocol.Enabled = false;
            this.cbxProtocol.Location = new System.Drawing.Point(136, 208);
            this.cbxProtocol.Name = "cbxProtocol";
            this.cbxProtocol.Size = new System.Drawing.Size(168, 22);
            this.cbxProtocol.TabIndex = 8;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(16, 208);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(112, 24);
            this.label7.TabIndex = 6;
            this.label7.Text = "Protocol:";
            // 
            // btnApplyModule
            // 
            this.btnApplyModule.Location = new System.Drawing.Point(400, 16);
            this.btnApplyModule.Name = "btnApplyModule";
            this.btnApplyModule.Size = new System.Drawing.Size(118, 27);
            this.btnApplyModule.TabIndex = 9;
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
            this.label6.TabIndex = 9;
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
            this.label5.TabIndex = 11;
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
            this.label4.TabIndex = 13;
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
            this.label3.TabIndex = 15;
            this.label3.Text = "Baudrate:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 24);
            this.label2.TabIndex = 16;
            this.label2.Text = "Address:";
            // 
            // txtVersion
            // 
            this.txtVersion.Location = new System.Drawing.Point(136, 112);
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.ReadOnly = true;
            this.txtVersion.Size = new System.Drawing.Size(136, 20);
            this.txtVersion.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 112);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 24);
            this.label1.TabIndex = 18;
            this.label1.Text = "Firmware version:";
            // 
            // tabPageDataArea
            // 
            this.tabPageDataArea.Controls.Add(this.btnApplyFailSafeValue);
            this.tabPageDataArea.Controls.Add(this.txtFailSafeValue);
            this.tabPageDataArea.Controls.Add(this.labFailSafeValue);
            this.tabPageDataArea.Controls.Add(this.btnApplyEmergency);
            this.tabPageDataArea.Controls.Add(this.btnApplyStartup);
            this.tabPageDataArea.Controls.Add(this.adamLight1);
            this.tabPageDataArea.Controls.Add(this.btnApplyRange);
            this.tabPageDataArea.Controls.Add(this.label16);
            this.tabPageDataArea.Controls.Add(this.chkboxEmergency);
            this.tabPageDataArea.Controls.Add(this.txtEmergencyValue);
            this.tabPageDataArea.Controls.Add(this.label15);
            this.tabPageDataArea.Controls.Add(this.panelTrimFunc);
            this.tabPageDataArea.Controls.Add(this.panel2);
            this.tabPageDataArea.Controls.Add(this.cbxOutputRange);
            this.tabPageDataArea.Controls.Add(this.label8);
            this.tabPageDataArea.Controls.Add(this.cbxChannel);
            this.tabPageDataArea.Controls.Add(this.label11);
            this.tabPageDataArea.Controls.Add(this.txtStartupValue);
            this.tabPageDataArea.Controls.Add(this.label12);
            this.tabPageDataArea.Controls.Add(this.txtCurrentValue);
            this.tabPageDataArea.Controls.Add(this.label13);
            this.tabPageDataArea.Location = new System.Drawing.Point(4, 23);
            this.tabPageDataArea.Name = "tabPageDataArea";
            this.tabPageDataArea.Size = new System.Drawing.Size(544, 357);
            this.tabPageDataArea.TabIndex = 1;
            this.tabPageDataArea.Text = "Data area";
            this.tabPageDataArea.Visible = false;
            // 
            // btnApplyFailSafeValue
            // 
            this.btnApplyFailSafeValue.Location = new System.Drawing.Point(400, 119);
            this.btnApplyFailSafeValue.Name = "btnApplyFailSafeValue";
            this.btnApplyFailSafeValue.Size = new System.Drawing.Size(127, 24);
            this.btnApplyFailSafeValue.TabIndex = 22;
            this.btnApplyFailSafeValue.Text = "Apply fail-safe value";
            this.btnApplyFailSafeValue.Visible = false;
            this.btnApplyFailSafeValue.Click += new System.EventHandler(this.btnApplySafety_Click);
            // 
            // txtFailSafeValue
            // 
            this.txtFailSafeValue.Location = new System.Drawing.Point(128, 124);
            this.txtFailSafeValue.Name = "txtFailSafeValue";
            this.txtFailSafeValue.Size = new System.Drawing.Size(112, 20);
            this.txtFailSafeValue.TabIndex = 20;
            this.txtFailSafeValue.Visible = false;
            this.txtFailSafeValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.val_KeyPress);
            // 
            // labFailSafeValue
            // 
            this.labFailSafeValue.Location = new System.Drawing.Point(16, 124);
            this.labFailSafeValue.Name = "labFailSafeValue";
            this.labFailSafeValue.Size = new System.Drawing.Size(104, 24);
            this.labFailSafeValue.TabIndex = 21;
            this.labFailSafeValue.Text = "Fail-safe value:";
            this.labFailSafeValue.Visible = false;
            // 
            // btnApplyEmergency
            // 
            this.btnApplyEmergency.Location = new System.Drawing.Point(400, 146);
            this.btnApplyEmergency.Name = "btnApplyEmergency";
            this.btnApplyEmergency.Size = new System.Drawing.Size(127, 24);
            this.btnApplyEmergency.TabIndex = 19;
            this.btnApplyEmergency.Text = "Apply emergency";
            this.btnApplyEmergency.Click += new System.EventHandler(this.btnApplyEmergency_Click);
            // 
            // btnApplyStartup
            // 
            this.btnApplyStartup.Location = new System.Drawing.Point(400, 92);
            this.btnApplyStartup.Name = "btnApplyStartup";
            this.btnApplyStartup.Size = new System.Drawing.Size(127, 24);
            this.btnApplyStartup.TabIndex = 18;
            this.btnApplyStartup.Text = "Apply startup";
            this.btnApplyStartup.Click += new System.EventHandler(this.btnApplyStartup_Click);
            // 
            // adamLight1
            // 
            this.adamLight1.BackColor = System.Drawing.SystemColors.Control;
            this.adamLight1.LightOffColor = System.Drawing.Color.LightGray;
            this.adamLight1.LightOnColor = System.Drawing.Color.Yellow;
            this.adamLight1.Location = new System.Drawing.Point(128, 176);
            this.adamLight1.Name = "adamLight1";
            this.adamLight1.Registration = "";
            this.adamLight1.Size = new System.Drawing.Size(24, 24);
            this.adamLight1.Style = Advantech.Graph.LightStyle.Round;
            this.adamLight1.TabIndex = 2;
            this.adamLight1.Value = false;
            // 
            // btnApplyRange
            // 
            this.btnApplyRange.Location = new System.Drawing.Point(400, 42);
            this.btnApplyRange.Name = "btnApplyRange";
            this.btnApplyRange.Size = new System.Drawing.Size(127, 24);
            this.btnApplyRange.TabIndex = 17;
            this.btnApplyRange.Text = "Apply range";
            this.btnApplyRange.Click += new System.EventHandler(this.btnApplyRange_Click);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(16, 177);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(104, 24);
            this.label16.TabIndex = 4;
            this.label16.Text = "Emergency DI:";
            // 
            // chkboxEmergency
            // 
            this.chkboxEmergency.Location = new System.Drawing.Point(256, 148);
            this.chkboxEmergency.Name = "chkboxEmergency";
            this.chkboxEmergency.Size = new System.Drawing.Size(80, 24);
            this.chkboxEmergency.TabIndex = 16;
            this.chkboxEmergency.Text = "Enable";
            // 
            // txtEmergencyValue
            // 
            this.txtEmergencyValue.Location = new System.Drawing.Point(128, 150);
            this.txtEmergencyValue.Name = "txtEmergencyValue";
            this.txtEmergencyValue.Size = new System.Drawing.Size(112, 20);
            this.txtEmergencyValue.TabIndex = 15;
            this.txtEmergencyValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.val_KeyPress);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(16, 151);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(104, 24);
            this.label15.TabIndex = 7;
            this.label15.Text = "Emergency value:";
            // 
            // panelTrimFunc
            // 
            this.panelTrimFunc.BackColor = System.Drawing.Color.SkyBlue;
            this.panelTrimFunc.Controls.Add(this.btnTrim4mA);
            this.panelTrimFunc.Controls.Add(this.btnTrim20mA);
            this.panelTrimFunc.Enabled = false;
            this.panelTrimFunc.Location = new System.Drawing.Point(376, 208);
            this.panelTrimFunc.Name = "panelTrimFunc";
            this.panelTrimFunc.Size = new System.Drawing.Size(160, 136);
            this.panelTrimFunc.TabIndex = 8;
            // 
            // btnTrim4mA
            // 
            this.btnTrim4mA.BackColor = System.Drawing.SystemColors.Control;
            this.btnTrim4mA.Location = new System.Drawing.Point(24, 16);
            this.btnTrim4mA.Name = "btnTrim4mA";
            this.btnTrim4mA.Size = new System.Drawing.Size(112, 32);
            this.btnTrim4mA.TabIndex = 22;
            this.btnTrim4mA.Text = "Trim for 4 mA";
            this.btnTrim4mA.UseVisualStyleBackColor = false;
            this.btnTrim4mA.Click += new System.EventHandler(this.btnTrim4mA_Click);
            // 
            // btnTrim20mA
            // 
            this.btnTrim20mA.BackColor = System.Drawing.SystemColors.Control;
            this.btnTrim20mA.Location = new System.Drawing.Point(24, 56);
            this.btnTrim20mA.Name = "btnTrim20mA";
            this.btnTrim20mA.Size = new System.Drawing.Size(112, 32);
            this.btnTrim20mA.TabIndex = 23;
            this.btnTrim20mA.Text = "Trim for 20 mA";
            this.btnTrim20mA.UseVisualStyleBackColor = false;
            this.btnTrim20mA.Click += new System.EventHandler(this.btnTrim20mA_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.SkyBlue;
            this.panel2.Controls.Add(this.btnApplyOutput);
            this.panel2.Controls.Add(this.txtOutputValue);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.lblHigh);
            this.panel2.Controls.Add(this.lblLow);
            this.panel2.Controls.Add(this.trackBar1);
            this.panel2.Location = new System.Drawing.Point(8, 208);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(360, 136);
            this.panel2.TabIndex = 9;
            // 
            // btnApplyOutput
            // 
            this.btnApplyOutput.BackColor = System.Drawing.SystemColors.Control;
            this.btnApplyOutput.Location = new System.Drawing.Point(240, 88);
            this.btnApplyOutput.Name = "btnApplyOutput";
            this.btnApplyOutput.Size = new System.Drawing.Size(112, 32);
            this.btnApplyOutput.TabIndex = 21;
            this.btnApplyOutput.Text = "Apply output";
            this.btnApplyOutput.UseVisualStyleBackColor = false;
            this.btnApplyOutput.Click += new System.EventHandler(this.btnApplyOutput_Click);
            // 
            // txtOutputValue
            // 
            this.txtOutputValue.Location = new System.Drawing.Point(120, 96);
            this.txtOutputValue.Name = "txtOutputValue";
            this.txtOutputValue.Size = new System.Drawing.Size(112, 20);
            this.txtOutputValue.TabIndex = 1;
            this.txtOutputValue.TabStop = false;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(8, 96);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(104, 24);
            this.label14.TabIndex = 2;
            this.label14.Text = "Value to output:";
            // 
            // lblHigh
            // 
            this.lblHigh.Location = new System.Drawing.Point(262, 48);
            this.lblHigh.Name = "lblHigh";
            this.lblHigh.Size = new System.Drawing.Size(90, 24);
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
            this.trackBar1.TabIndex = 20;
            this.trackBar1.TickFrequency = 256;
            this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
            // 
            // cbxOutputRange
            // 
            this.cbxOutputRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOutputRange.Location = new System.Drawing.Point(128, 44);
            this.cbxOutputRange.Name = "cbxOutputRange";
            this.cbxOutputRange.Size = new System.Drawing.Size(112, 22);
            this.cbxOutputRange.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(16, 43);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(104, 24);
            this.label8.TabIndex = 11;
            this.label8.Text = "Output range:";
            // 
            // cbxChannel
            // 
            this.cbxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxChannel.Location = new System.Drawing.Point(128, 16);
            this.cbxChannel.Name = "cbxChannel";
            this.cbxChannel.Size = new System.Drawing.Size(112, 22);
            this.cbxChannel.TabIndex = 12;
            this.cbxChannel.SelectedIndexChanged += new System.EventHandler(this.cbxChannel_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(16, 16);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(104, 24);
            this.label11.TabIndex = 13;
            this.label11.Text = "Channel index:";
            // 
            // txtStartupValue
            // 
            this.txtStartupValue.Location = new System.Drawing.Point(128, 98);
            this.txtStartupValue.Name = "txtStartupValue";
            this.txtStartupValue.Size = new System.Drawing.Size(112, 20);
            this.txtStartupValue.TabIndex = 14;
            this.txtStartupValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.val_KeyPress);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(16, 97);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(104, 24);
            this.label12.TabIndex = 15;
            this.label12.Text = "Startup value:";
            // 
            // txtCurrentValue
            // 
            this.txtCurrentValue.Location = new System.Drawing.Point(128, 72);
            this.txtCurrentValue.Name = "txtCurrentValue";
            this.txtCurrentValue.ReadOnly = true;
            this.txtCurrentValue.Size = new System.Drawing.Size(112, 20);
            this.txtCurrentValue.TabIndex = 16;
            this.txtCurrentValue.TabStop = false;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(16, 70);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(104, 24);
            this.label13.TabIndex = 17;
            this.label13.Text = "Current value:";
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
            // FormAdam4024
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(576, 430);
            this.Controls.Add(this.tabControlChannel);
            this.Controls.Add(this.lblTitle);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormAdam4024";
            this.Text = "FormAdam4024";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAdam4024_Closing);
            this.Load += new System.EventHandler(this.FormAdam4024_Load);
            this.tabControlChannel.ResumeLayout(false);
            this.tabPageModule.ResumeLayout(false);
            this.tabPageModule.PerformLayout();
            this.gbxConfig.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numAddrDec)).EndInit();
            this.tabPageDataArea.ResumeLayout(false);
            this.tabPageDataArea.PerformLayout();
            this.panelTrimFunc.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Form Event-Handler
        /// <summary>
        /// Reads module settings, then for each channel caches range first, because the emergency
        /// refresh below formats its text with m_byRange. The other values are cached with display
        /// off.
        /// </summary>
        private void FormAdam4024_Load(object sender, System.EventArgs e)
        {
            // Fills the module tab and m_adamConfig; Apply change stays disabled if the config
            // read fails.
            RefreshConfiguration();
            for (int i = 0; i < m_iChTotal; ++i)
            {
                // With display off this only stores the range code, which later formatting for
                // this channel needs.
                RefreshChannelRange(i, false);
                RefreshStartupValue(i, false);
                if (m_isNewVersion)
                {
                    // Fail-safe values exist only on newer firmware, so older modules are not
                    // asked for them.
                    RefreshSafetyValue(i, false);
                }
                // Emergency values are refreshed with i_bRefresh true, so after the loop the text
                // box shows the last channel until a channel is selected.
                RefreshEmergencyValue(i, true);
                RefreshEmergencyEnable(i, true);
            }
            // Counters start fresh for this form. The timer interval comes from the caller but
            // polling is enabled only on the data tab.
            m_iFailCount = 0;
            // Polling status text counts from this value.
            m_iScanCount = 0;
            // Sets the interval only; timer1 is started later when the data tab is shown.
            timer1.Interval = m_iInterval;

            // The trim panel is enabled or disabled from a key held outside this form.
            EnableCalibration(Advantech.IOUserCtl.ClassBasicFcn.GetEnableCalibrationKey());
            // Ends the wait cursor started in the constructor.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Stops polling so no tick talks to the module after the form starts closing.
        /// </summary>
        private void FormAdam4024_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            timer1.Enabled = false;
        }
        #endregion
        /// <summary>
        /// Setting the name changes the title, the status label and the DataSet name that Save and
        /// Load use.
        /// </summary>
        public string ModuleName
        {
            // There is no getter. The setter writes to status item 0, so it must only be used
            // after the constructor has stored the status strip.
            set
            {
                this.m_szModuleName = value;
                this.lblTitle.Text = "ADAM-" + this.m_szModuleName;
                this.m_statusBarMain.Items[0].Text = "ADAM-" + this.m_szModuleName + ":";
            }
        }
        /// <summary>
        /// Reads module config, firmware version and communication WDT independently. Each failed
        /// read appends its own message to status item 2 and leaves the related controls unchanged.
        /// </summary>
        private void RefreshConfiguration()
        {
            //Module setting
            if (m_iAddr == 0)
            {
                // Address 0 unlocks baud rate, checksum, slew rate, protocol and firmware update,
                // which start disabled in the designer; nothing here disables them again.
                cbxBaud.Enabled = true;
                chkboxChecksum.Enabled = true;
                cbxSlewrate.Enabled = true;
                cbxProtocol.Enabled = true;
                btnFWUpdate.Enabled = true;
            }
            // If the config cannot be read, Apply is disabled, because ApplyModule writes into
            // m_adamConfig.
            if (adamCom.Configuration(m_iAddr).GetModuleConfig(out m_adamConfig))
            {
                // A successful read re-enables Apply change in case an earlier read had disabled
                // it.
                btnApplyModule.Enabled = true;
                if (m_iAddr == 0)
                {
                    // The star marks that the module is being addressed in initial mode.
                    txtAddrHex.Text = "*" + m_adamConfig.Address.ToString("X02");
                }
                else
                {
                    txtAddrHex.Text = m_adamConfig.Address.ToString("X02");
                }

                // The address is a byte, so it always fits the 0..255 range of the numeric box.
                numAddrDec.Value = m_adamConfig.Address;
                // Converts the device baud code back into a list position for the combo box.
                cbxBaud.SelectedIndex = Configuration.GetBaudrateIndex(m_adamConfig.Baudrate);
                chkboxChecksum.Checked = (m_adamConfig.Checksum == Adam_Checksum.Enabled)
                    ? true : false;
                // Same code-to-position translation for slew rate.
                cbxSlewrate.SelectedIndex = AnalogOutput.GetSlewRateIndex(m_Adam4000Type, m_adamConfig.Slewrate);
                // The protocol enum value is used as the combo position, relying on the item order
                // set in the constructor.
                cbxProtocol.SelectedIndex = (int)m_adamConfig.Protocol4024;
            }
            else
            {
                btnApplyModule.Enabled = false;
                // Status item 2 collects failures as a running list separated by ';' until the
                // next tab change clears it.
                m_statusBarMain.Items[2].Text += "GetModuleConfig() failed;";
            }
            //Firmware version
            string szVersion;
            if (adamCom.Configuration(m_iAddr).GetFirmwareVer(out szVersion))
            {
                // Only the first 10 characters of the firmware string are shown.
                if (szVersion.Length >= 10)
                {
                    // Example: a 12-character version string shows only its first 10 characters; a
                    // shorter one is shown whole.
                    txtVersion.Text = szVersion.Substring(0, 10);
                }
                else
                {
                    txtVersion.Text = szVersion;
                }
            }
            else
            {
                m_statusBarMain.Items[2].Text += "GetFirmwareVer() failed;";
            }
            //Communication WDT
            float fCommWDT;
            if (adamCom.Configuration(m_iAddr).GetCommunicationSafety(out fCommWDT))
            {
                // Written with current-culture formatting, and ApplyModule parses it back with
                // Convert.ToSingle in the same culture.
                txtCommWDT.Text = fCommWDT.ToString();
            }
            else
            {
                m_statusBarMain.Items[2].Text += "GetCommunicationSafety() failed;";
            }
        }

        /// <summary>
        /// The range code is always cached for this channel. When i_bRefresh is set, the combo box
        /// and the trim buttons are also updated. The trim buttons are enabled only for mA ranges.
        /// </summary>
        private void RefreshChannelRange(int i_iChannel, bool i_bRefresh) {
            byte responseValue;
            // Reads the range code of one channel from the device.
            if (adamCom.AnalogOutput(m_iAddr).GetOutputRange(i_iChannel, out responseValue)) {
                // The cache is updated even when the display is not, so later formatting for this
                // channel uses the device's real range.
                m_byRange[i_iChannel] = responseValue;
                if (i_bRefresh) {
                    // The device code is turned into an index, and the index into the display name
                    // the combo box holds. For this to resolve, m_dicRangeName must have been
                    // built with the same index order that GetRangeIndex uses.
                    string t = m_dicRangeName[AnalogOutput.GetRangeIndex(m_Adam4000Type, responseValue)];

                    // The name matches an existing item because the combo box was filled from the
                    // same dictionary values.
                    cbxOutputRange.SelectedItem = t;

                    // The trim buttons are enabled only when the unit name is exactly "mA".
                    if (AnalogOutput.GetUnitName(m_Adam4000Type, responseValue) == "mA") {
                        btnTrim4mA.Enabled = true;
                        btnTrim20mA.Enabled = true;
                    }
                    else {
                        btnTrim4mA.Enabled = false;
                        btnTrim20mA.Enabled = false;
                    }
                }
            }
            else {
                // On failure the old cached range for this channel is kept.
                m_statusBarMain.Items[2].Text += "GetOutputRange() failed;";
            }
        }

        /// <summary>
        /// Returns whether the read succeeded so the timer can count failures; on success it shows
        /// the value with the unit of the cached range.
        /// </summary>
        private bool RefreshChannelValue(int i_iChannel)
        {
            float responseValues;
            if (adamCom.AnalogOutput(m_iAddr).GetCurrentValue(i_iChannel, out responseValues))
            {
                // The number format and the unit both come from the cached range code, so
                // RefreshChannelRange must have run for this channel first.
                string szFormat = AnalogOutput.GetFloatFormat(m_Adam4000Type, m_byRange[i_iChannel]);
                txtCurrentValue.Text = responseValues.ToString(szFormat) + " "
                  + AnalogOutput.GetUnitName(m_Adam4000Type, m_byRange[i_iChannel]);
                return true;
            }
            else
            {
                // The text box keeps its previous value when the read fails.
                m_statusBarMain.Items[2].Text += "GetCurrentValue() failed;";
                return false;
            }
        }

        /// <summary>
        /// When i_bRefresh is false, only the cache that Save writes is filled.
        /// </summary>
        private void RefreshStartupValue(int i_iChannel, bool i_bRefresh)
        {
            // Reads the stored startup output for one channel.
            float responseValue;
            if (adamCom.AnalogOutput(m_iAddr).GetStartupValue(i_iChannel, out responseValue))
            {
                // The cache is what Save writes, so it is refreshed even when the text box is not.
                m_fStartup[i_iChannel] = responseValue;
                if (i_bRefresh)
                {
                    // Formatting uses the cached range code, so the range must already be read for
                    // this channel.
                    string szFormat = AnalogOutput.GetFloatFormat(m_Adam4000Type, m_byRange[i_iChannel]);
                    txtStartupValue.Text = responseValue.ToString(szFormat);
                }
            }
            else
            {
                m_statusBarMain.Items[2].Text += "GetStartupValue() failed;";
            }
        }

        /// <summary>
        /// Reads one channel's emergency output value, caches it for Save and, if asked, shows it
        /// in the range format.
        /// </summary>
        private void RefreshEmergencyValue(int i_iChannel, bool i_bRefresh)
        {
            float responseValue;
            if (adamCom.AnalogOutput(m_iAddr).GetEmergencyValue(i_iChannel, out responseValue))
            {
                m_fEmergencyValue[i_iChannel] = responseValue;

                if (i_bRefresh)
                {
                    string szFormat = AnalogOutput.GetFloatFormat(m_Adam4000Type, m_byRange[i_iChannel]);
                    txtEmergencyValue.Text = responseValue.ToString(szFormat);
                }
            }
            else
            {
                m_statusBarMain.Items[2].Text += "GetEmergencyValue() failed;";
            }
        }

        /// <summary>
        /// Reads one channel's emergency enable flag, caches it for Save and, if asked, sets the
        /// check box.
        /// </summary>
        private void RefreshEmergencyEnable(int i_iChannel, bool i_bRefresh)
        {
            bool responseValue;
            if (adamCom.AnalogOutput(m_iAddr).GetEmergencyFlag(i_iChannel, out responseValue))
            {
                m_bEmergencyEnable[i_iChannel] = responseValue;

                if (i_bRefresh)
                {
                    chkboxEmergency.Checked = responseValue;
                }
            }
            else
            {
                m_statusBarMain.Items[2].Text += "GetEmergencyFlag() failed;";
            }
        }

        /// <summary>
        /// Returns false on a failed read so the polling tick can count it; on success it lights
        /// the lamp from this channel's flag.
        /// </summary>
        private bool RefreshEmergencyDI(int i_iChannel)
        {
            bool[] responseValues;
            // All emergency DI states are read in one request, and the selected channel then picks
            // its own flag. The channel index must be inside the returned array.
            if (adamCom.AnalogOutput(m_iAddr).GetEmergencyDI(4, out responseValues))
            {
                adamLight1.Value = responseValues[i_iChannel];
                return true;
            }
            else
            {
                m_statusBarMain.Items[2].Text += "GetEmergencyDI() failed;";
                return false;
            }
        }

        /// <summary>
        /// Reads the live value again and updates the range labels, slider position and output text
        /// box together, all from the cached range of this channel.
        /// </summary>
        private void RefreshOutputValue(int i_iChannel)
        {
            float responseValues;
            if (adamCom.AnalogOutput(m_iAddr).GetCurrentValue(i_iChannel, out responseValues))
            {
                float fHigh, fLow;
                int i;
                string szFormat;

                szFormat = AnalogOutput.GetFloatFormat(m_Adam4000Type, m_byRange[i_iChannel]);
                // The range ends serve both as label text and as the bounds of the slider mapping
                // below.
                AnalogOutput.GetRangeHighLow(m_Adam4000Type, m_byRange[i_iChannel], out fHigh, out fLow);
                string szUnit = AnalogOutput.GetUnitName(m_Adam4000Type, m_byRange[i_iChannel]);
                lblLow.Text = fLow.ToString(szFormat) + " " + szUnit;
                lblHigh.Text = fHigh.ToString(szFormat) + " " + szUnit;

                // The channel value is mapped onto the 0..4095 track bar in proportion to the
                // range. For example, 12 mA in a 4~20 mA range gives (12 - 4) * 4095 / 16 =
                // 2047.5, which Convert.ToInt32 rounds to the even 2048.
                i = Convert.ToInt32((responseValues - fLow) * trackBar1.Maximum / (fHigh - fLow));
                // Setting a new slider value raises trackBar1_ValueChanged, which rewrites the
                // output text and sets timer1.Enabled to true on exit.
                try
                {
                    // A reading outside the range maps outside 0..4095, and setting it would
                    // throw. The out-of-range value is clamped to the nearer end of the bar
                    // instead.
                    trackBar1.Value = i;
                }
                catch (ArgumentOutOfRangeException exc)
                {
                    string str = exc.Message;
                    // Below-range readings go to 0 and above-range readings to 4095; the text box
                    // still shows the actual reading.
                    if (i < trackBar1.Minimum)
                    {
                        trackBar1.Value = trackBar1.Minimum;
                    }
                    else
                        if (i > trackBar1.Maximum)
                    {
                        trackBar1.Value = trackBar1.Maximum;
                    }
                }
                // This runs after the slider assignment, so the box ends with the read value in
                // the range's own format rather than the "#0.000" text written by the slider
                // handler.
                txtOutputValue.Text = responseValues.ToString(szFormat);
            }
            else
            {
                m_statusBarMain.Items[2].Text += "GetCurrentValue() failed;";
            }
        }

        #region TabPage-Control-Event-Handler
        /// <summary>
        /// Each tab change clears the polling and failure status, then fully re-reads either the
        /// module settings or the selected channel.
        /// </summary>
        private void tabControlChannel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Polling is stopped while the serial link is used for a full refresh. It is restarted
            // only on the data tab, because the module tab never polls.
            timer1.Enabled = false;
            //clear status information
            m_statusBarMain.Items[1].BackColor = Color.White;
            // Status item 1 is the polling line and item 2 the failure list; both start empty for
            // the new tab.
            m_statusBarMain.Items[1].Text = "";
            m_statusBarMain.Items[2].Text = "";
            // Index 0 is the module tab; any other index is treated as the data tab.
            if (tabControlChannel.SelectedIndex == 0)
            {
                RefreshConfiguration();
            }
            else
            {
                if (cbxChannel.SelectedIndex >= 0)
                {
                    // A channel is already selected, so only its range needs reading before the
                    // values below are formatted.
                    RefreshChannelRange(cbxChannel.SelectedIndex, true);
                }
                else
                {
                    // The first time the data tab opens, no channel is selected yet. Ranges for
                    // channels 3, 2 and 1 are cached first. Then setting SelectedIndex to 0 raises
                    // cbxChannel_SelectedIndexChanged, which refreshes channel 0 and fills the
                    // display. These fixed indices assume at least four channels.
                    RefreshChannelRange(3, false);
                    RefreshChannelRange(2, false);
                    RefreshChannelRange(1, false);
                    cbxChannel.SelectedIndex = 0;
                }
                // This runs after the handler raised by the selection above, so channel 0 gets its
                // values read a second time here.
                int i = cbxChannel.SelectedIndex;
                RefreshChannelValue(i);
                RefreshStartupValue(i, true);
                if (m_isNewVersion)
                {
                    RefreshSafetyValue(i, true);
                }
                RefreshEmergencyValue(i, true);
                RefreshEmergencyEnable(i, true);
                // The lamp and live value are read once here as well, so the tab shows data before
                // the first tick.
                RefreshEmergencyDI(i);
                RefreshOutputValue(i);

                // Earlier failures do not count toward the suspend limit once the tab is entered
                // again; the scan count is kept.
                m_iFailCount = 0;
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Stops polling, re-reads everything for the new channel with range first because the
        /// other displays format by it, then polls again.
        /// </summary>
        private void cbxChannel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            int i = cbxChannel.SelectedIndex;
            RefreshChannelRange(i, true);
            RefreshChannelValue(i);
            RefreshStartupValue(i, true);
            if (m_isNewVersion)
            {
                RefreshSafetyValue(i, true);
            }
            RefreshEmergencyValue(i, true);
            RefreshEmergencyEnable(i, true);
            RefreshEmergencyDI(i);
            RefreshOutputValue(i);
            timer1.Enabled = true;
        }

        /// <summary>
        /// Runs on the UI thread at the interval from the caller. It counts successes and
        /// consecutive failures and suspends itself after too many failures in a row.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // Polling only does work while the data tab is shown. It reads the selected channel's
            // value and the emergency DI state.
            if (tabControlChannel.SelectedIndex == 1)
            {
                int i = cbxChannel.SelectedIndex;
                m_statusBarMain.Items[1].ForeColor = Color.Black;
                m_statusBarMain.Items[1].Text = "Polling (Interval=" + timer1.Interval.ToString() + "ms): ";
                // The DI is read only if the value read succeeded; a failure of either counts as
                // one failure for this tick.
                if (RefreshChannelValue(i) && RefreshEmergencyDI(i))
                {
                    // A success clears the failure run, so only unbroken failures can reach the
                    // limit.
                    m_iScanCount++;
                    m_iFailCount = 0;
                    m_statusBarMain.Items[1].BackColor = Color.Lime;
                    m_statusBarMain.Items[1].Text += m_iScanCount.ToString() + " times...";
                }
                else
                {
                    // The failure count shown is the current run, not a total.
                    m_iFailCount++;
                    m_statusBarMain.Items[1].BackColor = Color.Yellow;
                    m_statusBarMain.Items[1].Text += m_iFailCount.ToString() + " failures...";
                }
                // On the sixth failure in a row, polling stops and the user is told. Any
                // successful read resets the count to zero.
                if (m_iFailCount > 5)
                {
                    // The timer is stopped before the message box, because a Forms timer keeps
                    // ticking while a modal box pumps messages.
                    timer1.Enabled = false;
                    m_statusBarMain.Items[1].BackColor = Color.Red;
                    m_statusBarMain.Items[1].ForeColor = Color.White;
                    m_statusBarMain.Items[1].Text += " polling suspended!!";
                    MessageBox.Show("Failed more than 5 times! Please check the physical connection!",
                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                // This also runs while the scan count is still 0, for example on every tick when
                // all reads have failed so far.
                if ((m_iScanCount % 50) == 0)
                {
                    // With the scan count at 50, 100 and so on, a full collection is forced on
                    // that tick.
                    GC.Collect();
                }
            }
        }

        #endregion

        #region KeyPress-Event-Handler
        /// <summary>
        /// Key filter for the Comm. WDT box. Setting Handled to true drops the character; digits,
        /// '.', ',' and backspace (char 8) pass through.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, '.', ',' and backspace are accepted in the WDT field.
            if ((e.KeyChar >= '0') && (e.KeyChar <= '9'))
            {
                e.Handled = false;
            }
            else if ((e.KeyChar == '.') || (e.KeyChar == ','))
            {
                e.Handled = false;
            }
            else if (e.KeyChar == (char)8)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Key filter shared by the startup, emergency and fail-safe value boxes; the output value
        /// box has no filter attached.
        /// </summary>
        private void val_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Value fields accept digits, '.', '-' and backspace, so negative outputs can be
            // typed. ',' is not accepted here.
            if ((e.KeyChar >= '0') && (e.KeyChar <= '9'))
            {
                e.Handled = false;
            }
            else if ((e.KeyChar == '.') || (e.KeyChar == '-'))//after modification
            {
                e.Handled = false;
            }
            else if (e.KeyChar == (char)8)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
        #endregion
        /// <summary>
        /// Writes module settings from list indexes and WDT text. The button passes the current
        /// controls, while Load passes values from a file. It needs m_adamConfig to have been read
        /// from the module first.
        /// </summary>
        private void ApplyModule(int idxBaud, bool bChecksum, String strCommWDT,
            int idxProtocol, int idxSlewrate)
        {
            float fCommWDT;
            int addr;
            // Address 0 is kept out of the set; the numeric box itself allows 0..255. A rejected
            // value is reset to 1 and nothing is sent.
            if (this.numAddrDec.Value < 1)
            {
                // An address of 0 is refused with a message, the box is reset to 1, and nothing is
                // written to the module.
                MessageBox.Show("Please input decimal address between 1 ~ 255!",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                this.numAddrDec.Value = 1;
                return;
            }
            try
            {
                // Parsed in the current culture; any parse failure is reported and nothing is
                // written.
                fCommWDT = Convert.ToSingle(strCommWDT);
            }
            catch
            {
                MessageBox.Show("Comm. WDT is invalid!",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            // All fields are written back into the config object that was read from the module.
            // The address is the value shown in the dec box.
            m_adamConfig.Address = Convert.ToByte(this.numAddrDec.Value);
            // List positions are turned back into device codes before sending.
            m_adamConfig.Baudrate = Configuration.GetBaudrateCode(idxBaud);
            if (bChecksum)
            {
                m_adamConfig.Checksum = Adam_Checksum.Enabled;
            }
            else
            {
                m_adamConfig.Checksum = Adam_Checksum.Disabled;
            }
            // Same index-to-code translation for slew rate.
            m_adamConfig.Slewrate = AnalogOutput.GetSlewRateCode(m_Adam4000Type, idxSlewrate);
            // The protocol index is cast straight to the enum, matching the combo item order.
            m_adamConfig.Protocol4024 = (Adam_Protocol)idxProtocol;
            // The config goes to the old address; only after success does the form switch to the
            // new one.
            if (adamCom.Configuration(m_iAddr).SetModuleConfig(m_adamConfig))
            {
                // The tree node is renamed only when a module that was found at a real address
                // moves to another one. In initial mode (address 0) the form keeps talking to
                // address 0.
                if ((m_iAddr != 0) && (m_iAddr != Convert.ToInt32(this.numAddrDec.Value)))
                {
                    //Update the address string in TreeView
                    m_ComTree.BeginUpdate();
                    // The selected node is taken to be this module's node.
                    TreeNode node = this.m_ComTree.SelectedNode;
                    addr = Convert.ToInt32(this.numAddrDec.Value);
                    // The node tag holds the integer address.
                    node.Tag = addr;
                    // Example: module name "4024" and address 18 give the text "4024(12)", since
                    // 18 is 0x12.
                    node.Text = this.m_szModuleName + "(" + addr.ToString("X02") + ")";
                    m_ComTree.EndUpdate();
                    // EndUpdate and Refresh make the renamed node show at once.
                    m_ComTree.Refresh();
                    // Every later call must use the new address, because the module now answers
                    // there.
                    this.m_iAddr = Convert.ToInt32(this.numAddrDec.Value);
                }
                // The form waits in a modal dialog before the WDT is written, giving the module
                // time to take the new settings.
                wait = new FormWait(4000);
                // The modal wait blocks the UI, and with it this form's timer handling, until the
                // dialog closes.
                wait.ShowDialog();
                wait.Dispose();
                wait = null;

                // The WDT is sent only after the module config succeeded, and it goes to the
                // address that may just have changed.
                if (adamCom.Configuration(m_iAddr).SetCommunicationSafety(fCommWDT))
                {
                    // Success is reported only when both the module config and the WDT were
                    // written.
                    MessageBox.Show("Change configuration done!", "Information");
                }
                else
                {
                    // At this point the module config was already written, so only the WDT change
                    // failed.
                    MessageBox.Show("Change Comm. WDT failed!", "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                // Reading back shows what the module actually holds, not what was typed.
                RefreshConfiguration();
            }
            else
            {
                // Nothing was changed on the module, and m_iAddr and the tree stay as they were.
                MessageBox.Show("Change configuration failed!", "Error",
                   MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Sends the current control values; the fields other than address and WDT are disabled
        /// unless the module is at address 0.
        /// </summary>
        private void btnApplyModule_Click(object sender, System.EventArgs e)
        {
            ApplyModule(cbxBaud.SelectedIndex, chkboxChecksum.Checked, txtCommWDT.Text,
                cbxProtocol.SelectedIndex, cbxSlewrate.SelectedIndex);
        }

        /// <summary>
        /// Writes the typed output value to the selected channel, then reads it back to update the
        /// value box, slider and labels.
        /// </summary>
        private void btnApplyOutput_Click(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            int i = cbxChannel.SelectedIndex;
            // The text is parsed in US format, so '.' is the decimal point whatever the culture.
            // After a successful write, the form waits 500 ms so the read-back shows the new
            // output.
            float fValue = Advantech.IOUserCtl.ClassBasicFcn.ConvertUSSingle(txtOutputValue.Text);
            // The value goes to the selected channel at the current address.
            if (adamCom.AnalogOutput(m_iAddr).SetCurrentValue(i, fValue))
            {
                // This sleep blocks the UI thread for half a second.
                Thread.Sleep(500);
                // Updates the current value box; the next line updates the slider and output box
                // from a second read.
                RefreshChannelValue(i);
                RefreshOutputValue(i);
            }
            else
            {
                // On failure, the display keeps the values from before the attempt.
                MessageBox.Show("Change current value failed!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            // Polling resumes whether or not the write worked.
            timer1.Enabled = true;
        }

        /// <summary>
        /// Turns the slider position into engineering units for the output text box. It stops the
        /// timer while it works and sets timer1.Enabled to true on exit.
        /// </summary>
        private void trackBar1_ValueChanged(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            int i = cbxChannel.SelectedIndex;
            // No channel is selected before the data tab has been opened, so there is no range to
            // map against.
            if (i != -1)
            {
                float fValue;
                float fHigh, fLow;

                fValue = Convert.ToSingle(trackBar1.Value);
                byte r = m_byRange[i];
                AnalogOutput.GetRangeHighLow(m_Adam4000Type, m_byRange[i], out fHigh, out fLow);
                // This is the reverse of the mapping in RefreshOutputValue. For example, track
                // value 2048 in a 4~20 mA range gives 2048 * 16 / 4095 + 4, about 12.002. Only the
                // text box changes here; nothing is sent until Apply output.
                fValue = fValue * (fHigh - fLow) / trackBar1.Maximum + fLow;
                // Always shown with three decimals, whatever the range's own format.
                txtOutputValue.Text = fValue.ToString("#0.000");
            }
            timer1.Enabled = true;
        }

        /// <summary>
        /// Opens the trim dialog for the selected channel at the 4 mA point with polling paused,
        /// and resumes polling when the dialog closes.
        /// </summary>
        private void btnTrim4mA_Click(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;

            // The same signal argument is passed for both trim points; only the second argument
            // differs.
            int signal = -4;
            // The selected channel index is the channel that gets trimmed.
            int index = cbxChannel.SelectedIndex;
            string szTitle = "ADAM-" + m_szModuleName + " trim for 4 mA";
            string szSignal = "4 mA";
            // The second constructor argument selects the trim point: 0 is used for 4 mA and 1 for
            // 20 mA.
            FormAOCalibration formAOCalibration = new FormAOCalibration(ref adamCom, 0,
                m_iAddr, signal, index, szTitle, szSignal);
            // The dialog is modal, so it owns the link until it closes.
            formAOCalibration.ShowDialog();
            formAOCalibration.Dispose();
            timer1.Enabled = true;
        }

        /// <summary>
        /// Same as the 4 mA trim but with point 1 and 20 mA titles.
        /// </summary>
        private void btnTrim20mA_Click(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;

            int signal = -4;
            int index = cbxChannel.SelectedIndex;
            string szTitle = "ADAM-" + m_szModuleName + " trim for 20 mA";
            string szSignal = "20 mA";
            // Point 1 selects the 20 mA trim.
            FormAOCalibration formAOCalibration = new FormAOCalibration(ref adamCom, 1,
                m_iAddr, signal, index, szTitle, szSignal);
            formAOCalibration.ShowDialog();
            formAOCalibration.Dispose();
            timer1.Enabled = true;
        }

        /// <summary>
        /// idxRange is a position in the device range list, not a range code. It is converted with
        /// GetRangeCode before sending. The display is refreshed only on success.
        /// </summary>
        private void ApplyRange(int idxChannel, int idxRange, bool bShowDone)
        {
            int i = idxChannel;
            // Converts the list position to a device code and sends it to the given channel.
            if (adamCom.AnalogOutput(m_iAddr).SetOutputRange(i, AnalogOutput.GetRangeCode(m_Adam4000Type, idxRange)))
            {
                // Load passes true only for the last channel, so a batch gives one message.
                if (bShowDone)
                {
                    MessageBox.Show("Change output range done!", "Information");
                }
                // Re-reads the range with display on, so the range box and trim buttons follow
                // what the device now holds.
                RefreshChannelRange(i, true);
                // The slider labels and mapping depend on the new range, so they are rebuilt right
                // away.
                RefreshOutputValue(i);
            }
            else
            {
                MessageBox.Show("Change output range failed!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Stops polling, finds the range index for the selected name and applies it to the
        /// selected channel.
        /// </summary>
        private void btnApplyRange_Click(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            // The combo box was re-sorted by unit, so its selected position no longer matches the
            // range index. The range name is therefore looked up in m_dicRangeName to get the
            // original index. Each name must appear once in the dictionary for this lookup to pick
            // the right key.
            int key = m_dicRangeName.FirstOrDefault(x => x.Value == cbxOutputRange.SelectedItem.ToString()).Key;
            // Passes true so the user gets a done message.
            ApplyRange(cbxChannel.SelectedIndex, key, true);
            timer1.Enabled = true;
        }

        /// <summary>
        /// Parses the text in US format and writes it as the channel's fail-safe value; on success
        /// it reads it back into the cache and text box.
        /// </summary>
        private void ApplyFailSafeValue(int idxChannel, String strSafetyValue, bool bShowDone)
        {
            int i = idxChannel;
            float fValue = Advantech.IOUserCtl.ClassBasicFcn.ConvertUSSingle(strSafetyValue);
            // The value goes to the channel given by the caller.
            if (adamCom.AnalogOutput(m_iAddr).SetSafetyValue(i, fValue))
            {
                if (bShowDone)
                {
                    MessageBox.Show("Change fail-safe value done!", "Information");
                }
                // The read-back shows the value in the channel's range format.
                RefreshSafetyValue(i, true);
            }
            else
            {
                MessageBox.Show("Change fail-safe value failed!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// The fail-safe value is cached for Save. It is shown only when i_bRefresh is set and uses
        /// the channel's range format.
        /// </summary>
        private void RefreshSafetyValue(int i_iChannel, bool i_bRefresh)
        {
            float responseValue;
            // Reads the channel's fail-safe value; this is used only on newer firmware.
            if (adamCom.AnalogOutput(m_iAddr).GetSafetyValue(i_iChannel, out responseValue))
            {
                m_fFailSafe[i_iChannel] = responseValue;
                if (i_bRefresh)
                {
                    string szFormat = AnalogOutput.GetFloatFormat(m_Adam4000Type, m_byRange[i_iChannel]);
                    txtFailSafeValue.Text = responseValue.ToString(szFormat);
                }
            }
            else
            {
                m_statusBarMain.Items[2].Text += "GetSafetyValue() failed;";
            }
        }

        /// <summary>
        /// Parses the text in US format, writes it as the channel's startup value and, on success,
        /// reads it back into the cache and text box.
        /// </summary>
        private void ApplyStartup(int idxChannel, String strSatrtUpValue, bool bShowDone)
        {
            int i = idxChannel;
            float fValue = Advantech.IOUserCtl.ClassBasicFcn.ConvertUSSingle(strSatrtUpValue);
            if (adamCom.AnalogOutput(m_iAddr).SetStartupValue(i, fValue))
            {
                if (bShowDone)
                {
                    MessageBox.Show("Change startup value done!", "Information");
                }
                // The read-back shows what the device stored, formatted for the channel's range.
                RefreshStartupValue(i, true);
            }
            else
            {
                // On failure the cache keeps its old value, so Save writes that.
                MessageBox.Show("Change startup value failed!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Only an empty box is rejected here; other text goes to the US-format parser in
        /// ApplyStartup.
        /// </summary>
        private void btnApplyStartup_Click(object sender, System.EventArgs e)
        {
            if (txtStartupValue.Text.Length == 0)
            {
                MessageBox.Show("Startup value is invalid!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            else
            {
                // Polling is stopped for the write and read-back, then started again.
                timer1.Enabled = false;
                ApplyStartup(cbxChannel.SelectedIndex, txtStartupValue.Text, true);
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Rejects an empty box, otherwise applies the typed emergency value together with the
        /// check box state.
        /// </summary>
        private void btnApplyEmergency_Click(object sender, System.EventArgs e)
        {
            if (txtEmergencyValue.Text.Length == 0)
            {
                MessageBox.Show("Emergency value is invalid!", "Error",
                   MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            else
            {
                timer1.Enabled = false;
                // The check box state is written as the emergency enable flag.
                ApplyEmergencyValue(cbxChannel.SelectedIndex, txtEmergencyValue.Text,
                    chkboxEmergency.Checked, true);
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Writes value then enable flag for one channel and, when both succeed, re-reads both into
        /// the caches and controls.
        /// </summary>
        private void ApplyEmergencyValue(int iCh, String szValue, bool bEnable, bool bShowDone)
        {
            // Parsed in US format, which matches the invariant-culture text that Save writes.
            float fValue = Advantech.IOUserCtl.ClassBasicFcn.ConvertUSSingle(szValue);
            // The flag is written only if the value write succeeded. Failure of either write
            // reports the whole change as failed.
            if (adamCom.AnalogOutput(m_iAddr).SetEmergencyValue(iCh, fValue) &&
                adamCom.AnalogOutput(m_iAddr).SetEmergencyFlag(iCh, bEnable))
            {
                if (bShowDone)
                {
                    MessageBox.Show("Change emergency data done!", "Information");
                }
                // Both are read back so the cache for Save reflects the device.
                RefreshEmergencyValue(iCh, true);
                RefreshEmergencyEnable(iCh, true);
            }
            else
            {
                MessageBox.Show("Change emergency data failed!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// After a confirmation, asks the module to switch to download mode. On success it tells
        /// the user to search again and closes the form.
        /// </summary>
        private void btnFWUpdate_Click(object sender, EventArgs e)
        {
            string message = "This action will switch the module \nto the download mode, continue?";
            string caption = "Confirm";
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            // Nothing is sent unless the user answers Yes.
            if (MessageBox.Show(this, message, caption, buttons, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (SwitchNormalDownloadMode())
                {
                    MessageBox.Show("Please search again!", "Information");
                    // Closing raises the Closing handler, which stops polling.
                    this.Close();
                }
                else
                {
                    MessageBox.Show("Failed to send request!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
        }
        /// <summary>
        /// This sends the "OS" command to the current address. The request counts as accepted only
        /// if the reply contains '!'. Afterwards the module no longer answers normally, so the form
        /// closes and a new search is needed.
        /// </summary>
        private bool SwitchNormalDownloadMode()
        {
            string szCmd = "", szRsp = "";
            //	To Boot code mode procedure	
            szCmd = "#" + m_iAddr.ToString("X02") + "OS\r";
            // Pauses 100 ms before sending the command.
            Thread.Sleep(100);
            //	set to Boot code mode
            if (adamCom.AdamTransaction(szCmd, out szRsp))//still can fail
            {
                // Any '!' anywhere in the reply counts as acceptance.
                if (szRsp.IndexOf("!") != -1)
                {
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
        /// Rejects an empty box, otherwise writes the fail-safe value for the selected channel with
        /// polling paused.
        /// </summary>
        private void btnApplySafety_Click(object sender, EventArgs e)
        {
            if (txtFailSafeValue.Text.Length == 0)
            {
                MessageBox.Show("Fail-safe value is invalid!", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            else
            {
                timer1.Enabled = false;
                ApplyFailSafeValue(cbxChannel.SelectedIndex, txtFailSafeValue.Text, true);
                timer1.Enabled = true;
            }
        }

        #region save button
        /// <summary>
        /// Builds a DataSet from the module controls and the per-channel caches and writes it as
        /// XML. Any exception is shown in a message box.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The dialog starts with "CFG_Adam" plus the module name, for example "CFG_Adam4024".
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "xml files (*.xml)|*.xml";
            // The filter has a single entry.
            saveFileDialog1.FilterIndex = 2;
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.FileName = "CFG_Adam" + m_szModuleName;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The DataSet name is the file's identity. Load rejects any file whose name is
                    // not "CFG_Adam" plus the module name.
                    DataSet dsPSAV = new DataSet("CFG_Adam" + m_szModuleName);
                    ///////////////////////////////////////////////////////////////////////////////////////////////////
                    DataTable dtModuleSetting = new DataTable("Module");
                    dtModuleSetting.Columns.Add("Baudrate");
                    dtModuleSetting.Columns.Add("Checksum");
                    dtModuleSetting.Columns.Add("CommWDT");
                    dtModuleSetting.Columns.Add("Protocol");
                    dtModuleSetting.Columns.Add("SlewRate");
                    // The module table has one row, and Load reads only Rows[0].
                    DataRow drModule = dtModuleSetting.NewRow();
                    // Baud rate, protocol and slew rate are saved as list indexes, not device
                    // codes. This means the combo box contents must match at load time.
                    drModule["Baudrate"] = cbxBaud.SelectedIndex.ToString();
                    // Saved as "True" or "False", which Convert.ToBoolean reads back in Load.
                    drModule["Checksum"] = chkboxChecksum.Checked.ToString();
                    // The WDT text is saved as typed, and ApplyModule parses it in the current
                    // culture when loaded.
                    drModule["CommWDT"] = txtCommWDT.Text;
                    drModule["Protocol"] = cbxProtocol.SelectedIndex.ToString();
                    drModule["SlewRate"] = cbxSlewrate.SelectedIndex.ToString();
                    dtModuleSetting.Rows.Add(drModule);
                    dsPSAV.Tables.Add(dtModuleSetting);
                    ////////////////////////////////////////////////////////////////////////////////////////////////
                    DataTable dtRange = new DataTable("AoRange");
                    // There is one column per channel, named "Ch0", "Ch1" and so on, in a single
                    // row. Load reads the columns by position.
                    for (int i = 0; i < m_iChTotal; ++i)
                    {
                        dtRange.Columns.Add("Ch" + i.ToString());
                    }
                    drModule = dtRange.NewRow();
                    for (int i = 0; i < dtRange.Columns.Count; ++i)
                    {
                        // Range codes are saved as raw device codes; Load turns them into list
                        // indexes.
                        drModule[i] = m_byRange[i].ToString();
                    }
                    dtRange.Rows.Add(drModule);
                    dsPSAV.Tables.Add(dtRange);
                    ///////////////////////////////////////////////////////////////////////////////////////////////
                    DataTable dtStartup = new DataTable("AoStartup");
                    for (int i = 0; i < m_iChTotal; ++i)
                    {
                        dtStartup.Columns.Add("Ch" + i.ToString());
                    }
                    drModule = dtStartup.NewRow();
                    for (int i = 0; i < dtStartup.Columns.Count; ++i)
                    {
                        // These values come from the per-channel caches, which are filled at load
                        // and after each apply. They are not read from the text boxes.
                        drModule[i] = m_fStartup[i].ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    dtStartup.Rows.Add(drModule);
                    dsPSAV.Tables.Add(dtStartup);
                    //////////////////////////////////////////////////////////////////////////////////////////////
                    DataTable dtEmgValue = new DataTable("AoEmergencyValue");
                    for (int i = 0; i < m_iChTotal; ++i)
                    {
                        dtEmgValue.Columns.Add("Ch" + i.ToString());
                    }
                    drModule = dtEmgValue.NewRow();
                    for (int i = 0; i < dtEmgValue.Columns.Count; ++i)
                    {
                        // Invariant culture makes the decimal point '.', which ConvertUSSingle
                        // expects when the file is loaded.
                        drModule[i] = m_fEmergencyValue[i].ToString(System.Globalization.CultureInfo.InvariantCulture);
                    }
                    dtEmgValue.Rows.Add(drModule);
                    dsPSAV.Tables.Add(dtEmgValue);
                    ///////////////////////////////////////////////////////////////////////////////////////////////
                    DataTable dtEmg = new DataTable("AoEmergencyEnable");
                    for (int i = 0; i < m_iChTotal; ++i)
                    {
                        dtEmg.Columns.Add("Ch" + i.ToString());
                    }
                    drModule = dtEmg.NewRow();
                    for (int i = 0; i < dtEmg.Columns.Count; ++i)
                    {
                        // Saved as "True" or "False".
                        drModule[i] = m_bEmergencyEnable[i].ToString();
                    }
                    dtEmg.Rows.Add(drModule);
                    dsPSAV.Tables.Add(dtEmg);
                    //////////////////////////////////////////////////////////////////////////////////////////////////
                    if (m_isNewVersion)
                    {
                        DataTable dtSafeValue = new DataTable("AoFailSafeValue");
                        for (int i = 0; i < m_iChTotal; ++i)
                        {
                            dtSafeValue.Columns.Add("Ch" + i.ToString());
                        }
                        drModule = dtSafeValue.NewRow();
                        for (int i = 0; i < dtSafeValue.Columns.Count; ++i)
                        {
                            drModule[i] = m_fFailSafe[i].ToString(System.Globalization.CultureInfo.InvariantCulture);
                        }
                        dtSafeValue.Rows.Add(drModule);
                        dsPSAV.Tables.Add(dtSafeValue);
                    }
                    //////////////////////////////////////////////////////////////////////////////////////////////////
                    Cursor.Current = Cursors.WaitCursor;
                    // The cursor is set back only if the write does not throw.
                    ClassBasicFcn.SaveXmlDataset(saveFileDialog1.FileName, ref dsPSAV);
                    Cursor.Current = Cursors.Default;
                }
                catch (Exception exc)
                {
                    string szErrMsg = exc.Message;
                    string szCaption = "Exception";
                    MessageBox.Show(szErrMsg, szCaption, MessageBoxButtons.OK,
                        MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
        }
        #endregion

        #region load button
        /// <summary>
        /// Reads an XML config, checks its DataSet name, then applies module settings, ranges,
        /// startup values, emergency data and fail-safe values in that order. Each step runs only
        /// if its table is present.
        /// </summary>
        private void btnLoad_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "xml files (*.xml)|*.xml";
            openFileDialog1.FilterIndex = 0;
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    DataSet dsPSAV;
                    // When the file cannot be read as a DataSet, nothing is applied and no message
                    // is shown.
                    if (ClassBasicFcn.GetXmlDataset(openFileDialog1.FileName, out dsPSAV))
                    {
                        // A file saved for another module name is refused before anything is
                        // written.
                        if (dsPSAV.DataSetName != "CFG_Adam" + m_szModuleName)
                        {
                            MessageBox.Show("The file is illegal!\nPlease select the configuration file of Adam" + m_szModuleName,
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            return;
                        }
                        // Tables[...] returns null for a missing table, so each section is
                        // optional.
                        DataTable dtModule = dsPSAV.Tables["Module"];
                        if (dtModule != null)
                        {
                            // All saved module settings are applied only in initial mode. At other
                            // addresses only the Comm. WDT from the file is applied, and the rest
                            // keep their current values.
                            if (m_iAddr == 0)
                            {
                                // In initial mode the file's list indexes and WDT text are passed
                                // straight to ApplyModule, so the combo lists must match the ones
                                // used when saving.
                                ApplyModule(Convert.ToInt32(dtModule.Rows[0]["Baudrate"].ToString()),
                                Convert.ToBoolean(dtModule.Rows[0]["Checksum"].ToString()), dtModule.Rows[0]["CommWDT"].ToString(),
                                Convert.ToInt32(dtModule.Rows[0]["Protocol"].ToString()), Convert.ToInt32(dtModule.Rows[0]["SlewRate"].ToString()));
                            }
                            else
                            {
                                MessageBox.Show("Basic module setting can only be set at initial mode." +
                                    "\nEx: Baudrate, Checksum, Protocol, Dataformat", "Information",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                                // Outside initial mode the current control values are resent with
                                // only the WDT taken from the file.
                                ApplyModule(cbxBaud.SelectedIndex, chkboxChecksum.Checked, dtModule.Rows[0]["CommWDT"].ToString(),
                                    cbxProtocol.SelectedIndex, cbxSlewrate.SelectedIndex);
                            }
                        }
                        // The form is repainted between steps so the module tab updates while the
                        // slower channel writes run.
                        this.Update();
                        DataTable dtRange = dsPSAV.Tables["AoRange"];
                        if (dtRange != null)
                        {
                            DataRow drFirst = dtRange.Rows[0];
                            Cursor.Current = Cursors.WaitCursor;
                            // The loop runs over the file's columns, and the column position is
                            // used as the channel number.
                            for (int i = 0; i < dtRange.Columns.Count; ++i)
                            {
                                // Only the last channel shows a done message, so loading many
                                // channels gives a single confirmation.
                                if (i == (dtRange.Columns.Count - 1))
                                {
                                    // The file holds range codes, so each one is turned into a
                                    // list index here and back into a code by ApplyRange.
                                    ApplyRange(i, AnalogOutput.GetRangeIndex(
                                       m_Adam4000Type, Convert.ToByte(drFirst[i])), true);
                                }
                                else
                                {
                                    // Each applied range also refreshes the shared range box and
                                    // slider, so after the loop they show the last channel.
                                    ApplyRange(i, AnalogOutput.GetRangeIndex(
                                        m_Adam4000Type, Convert.ToByte(drFirst[i])), false);
                                }
                            }
                            Cursor.Current = Cursors.Default;
                        }
                        this.Update();
                        DataTable dtStartup = dsPSAV.Tables["AoStartup"];
                        if (dtStartup != null)
                        {
                            DataRow drFirst = dtStartup.Rows[0];
                            Cursor.Current = Cursors.WaitCursor;
                            for (int i = 0; i < dtStartup.Columns.Count; ++i)
                            {
                                if (i == (dtStartup.Columns.Count - 1))
                                {
                                    // The saved invariant text goes through the US-format parser
                                    // in ApplyStartup.
                                    ApplyStartup(i, drFirst[i].ToString(), true);
                                }
                                else
                                {
                                    ApplyStartup(i, drFirst[i].ToString(), false);
                                }
                            }
                            Cursor.Current = Cursors.Default;
                        }
                        this.Update();
                        DataTable dtEmgValue = dsPSAV.Tables["AoEmergencyValue"];
                        DataTable dtEmgEnable = dsPSAV.Tables["AoEmergencyEnable"];
                        // Emergency values and flags are applied together and need both tables.
                        // The flag column is matched by the position of the value column.
                        if ((dtEmgValue != null) && (dtEmgEnable != null))
                        {
                            DataRow drFstEmgVal = dtEmgValue.Rows[0];
                            DataRow drFstEmgEnble = dtEmgEnable.Rows[0];
                            Cursor.Current = Cursors.WaitCursor;
                            for (int i = 0; i < dtEmgValue.Columns.Count; ++i)
                            {
                                if (i == (dtEmgValue.Columns.Count - 1))
                                {
                                    // The flag comes from the same column position in the enable
                                    // table.
                                    ApplyEmergencyValue(i, drFstEmgVal[i].ToString(), Convert.ToBoolean(drFstEmgEnble[i].ToString()), true);
                                }
                                else
                                {
                                    ApplyEmergencyValue(i, drFstEmgVal[i].ToString(), Convert.ToBoolean(drFstEmgEnble[i].ToString()), false);
                                }
                            }
                            Cursor.Current = Cursors.Default;
                        }
                        this.Update();
                        if (m_isNewVersion)
                        {
                            // This section runs only on newer firmware, even if the file has the
                            // table.
                            DataTable dtSafeValue = dsPSAV.Tables["AoFailSafeValue"];

                            if (dtSafeValue != null)
                            {
                                DataRow drFirstSafeValue = dtSafeValue.Rows[0];
                                Cursor.Current = Cursors.WaitCursor;
                                for (int i = 0; i < dtSafeValue.Columns.Count; ++i)
                                {
                                    if (i == (dtSafeValue.Columns.Count - 1))
                                    {
                                        // Only the last channel shows the done message.
                                        ApplyFailSafeValue(i, drFirstSafeValue[i].ToString(), true);
                                    }
                                    else
                                    {
                                        ApplyFailSafeValue(i, drFirstSafeValue[i].ToString(), false);
                                    }
                                }
                                Cursor.Current = Cursors.Default;
                            }
                        }
                    }
                }
                catch (Exception exc)
                {
                    // Any exception while reading or applying stops the load at that point and
                    // shows its message; steps that already ran stay applied.
                    string szErrMsg = exc.Message;
                    string szCaption = "Exception";
                    MessageBox.Show(szErrMsg, szCaption, MessageBoxButtons.OK,
                        MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
        }
        #endregion
    }
}
