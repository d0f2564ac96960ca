/*
 * Reads and writes the analog-input settings of an ADAM module over an existing Modbus connection,
 * and polls its channel readings on a timer. The constructor stores the objects shared with the
 * caller and the fixed holding-register bases. InitialConstructor then fills the combos and builds
 * one grid row per channel. Load reads every channel's range code, the integration time and the
 * burnout mode before it starts timer1. Each tick reads a block of value registers and writes it
 * into whichever channel tab is showing. The apply handlers pause the timer, write one or more
 * registers and read the result back, keeping the per-channel range cache m_usRange, which all
 * scaling depends on, in step with the module.
 */
using Advantech.Adam;
using Advantech.Common;
using Advantech.IOUserCtl;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;

namespace Advantech.AdamForm
{
    /// <summary>
    /// The form is shown borderless and maximized inside the caller's window. It writes to items 0,
    /// 1 and 2 of the status bar passed to its constructor.
    /// </summary>
    public class Form217AISetting : System.Windows.Forms.Form
    {
        #region Class Declaration-C0
        /// <summary>
        /// Pairs a display name, returned by ToString so the ComboBox shows it, with the 16-bit
        /// code that is written to or compared against a register.
        /// </summary>
        protected class ComboItem
        {
            protected string m_Name;
            protected ushort m_Code;

            public ComboItem(String name, ushort code)
            {
                m_Name = name;
                m_Code = code;
            }

            /// <summary>
            /// The code is what RefreshChannelRange and RefreshBurnoutDetectionValue compare with a
            /// register, and what ApplyConfig and the burnout apply button write.
            /// </summary>
            public ushort GetCode()
            {
                return m_Code;
            }

            //Overrides
            public override string ToString()
            {
                return m_Name;
            }
        }
        #endregion

        #region Var Declaration-C1

        /// <summary>
        /// Item 0 holds the module label, item 1 the polling state with its colours, and item 2
        /// collects read-failure messages by appending to them.
        /// </summary>
        private StatusStrip m_statusBarMain;
        private AdamSocket adamUDP;
        /// <summary>
        /// Every register read and write on this form goes through this socket. timer1_Tick
        /// disconnects and reconnects it in place when it reports it is no longer connected.
        /// </summary>
        private AdamSocket adamModbus;

        /// <summary>
        /// Decides which ranges and burnout modes are offered and, through AnalogInput, how many
        /// channels the form handles.
        /// </summary>
        private Adam6000Type m_Adam6000Type;
        /// <summary>
        /// Only index 3 is read here, as the polling period in milliseconds for timer1 and for the
        /// trend dialog.
        /// </summary>
        private Int32[] m_iTimeout;
        private Int32 m_iAiTotal;						//ADC總頻道數
        /// <summary>
        /// Channel values are read as one block of m_iAiTotal registers from this base, so channel
        /// n sits at this base plus n.
        /// </summary>
        private Int32 m_iAiValueStart;					//ADC目前取值起始位置
        /// <summary>
        /// Status words are read as a parallel block of the same length, so status register n
        /// belongs to channel n.
        /// </summary>
        private Int32 m_iAiStatus;						//ADC狀態
        private Int32 m_iAiSamplingRate;				//ADC Integration Time
        /// <summary>
        /// Channel n's range code is at this base plus n, for both reading and writing.
        /// </summary>
        private Int32 m_iAiTypeCode;					//ADC型態代碼儲存位置
        private Int32 m_iAiBurnOutValue;				//ADC Burnout起始位置
        private Boolean[] m_bChEnabled;
        private Boolean[] m_bAvgEnabled;
        /// <summary>
        /// Cached range code per channel, indexed by channel number. Scaling, units, float formats
        /// and range names all come from this cache rather than from the module, so it must be
        /// reread after any range write.
        /// </summary>
        private UInt16[] m_usRange;
        private System.Windows.Forms.TreeView tcpTree;
        /// <summary>
        /// Consecutive failed polls. It is reset on a successful poll and on a tab switch, and
        /// polling stops when it passes 5.
        /// </summary>
        private Int32 m_iFailCount;
        /// <summary>
        /// Successful polls since the form loaded. It is shown in the status bar and paces the
        /// forced garbage collection.
        /// </summary>
        private Int32 m_iScanCount;
        private ArrayList m_adamList;			//傳入的module 模組列表
        private Int32 m_iIndex;					//傳入的module index
        private Boolean m_bIsJustSaveLoad;
        System.Windows.Forms.Form m_UpdateForm;
        /// <summary>
        /// Set only while the trend dialog is open. RefreshChannelValue pushes scaled values to it
        /// whenever it is non-null.
        /// </summary>
        FormWaveScan frmWaveScan = null;
        /// <summary>
        /// Owns timer1 and imgListTpg, so disposing it releases both.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion

        #region Windows-C2
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageAI;
        public System.Windows.Forms.ImageList imgListTpg;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.CheckBox chbxHideSettingPanel;
        private System.Windows.Forms.FlowLayoutPanel flyPanelInfo;
        private System.Windows.Forms.GroupBox gbxAiConfigSetting;
        private System.Windows.Forms.GroupBox gbxAiChannelInfo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.GroupBox gbxSelectedItems;
        private System.Windows.Forms.GroupBox gbxBurnoutSetting;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbxInputRange;
        private System.Windows.Forms.Button btnApplyAIConfig;
        private System.Windows.Forms.ComboBox cmbxBurnoutDetectMode;
        private System.Windows.Forms.Button btnApplyBurnoutDetectMode;
        private System.Windows.Forms.Button btnTrendLog;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.GroupBox gbxIntegration;
        private System.Windows.Forms.ComboBox cmbxIntegrationTime;
        private System.Windows.Forms.Button btnApplyIntegrationTime;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbxChannel;
        private System.Windows.Forms.TabControl tabControlChannel;
        private System.Windows.Forms.TabPage tabPageModbusCurrent;
        /// <summary>
        /// Ticks on the UI thread. Every handler that writes registers turns it off around the
        /// write and back on afterwards.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TabPage tabPageChannelSetting;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.DataGridView dgViewModbusCurrent;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.DataGridView dgViewChannelMask;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCurrentLocation;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCurrentType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCurrentChNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCurrentValueDec;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCurrentValueHex;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCurrentValueEng;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCurrentDescription;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel8;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMaskChNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMaskRange;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMaskChDescription;
        #endregion

        #region Class-C30
        /// <summary>
        /// Sockets, tree, status bar and module list are shared with the caller. This form uses the
        /// existing Modbus connection and does not open its own.
        /// </summary>
        public Form217AISetting(ref StatusStrip statusBarMain, ref System.Windows.Forms.TreeView tree, Int32 i_iIndex, ref ArrayList adamList, ref AdamSocket adamUDP, ref AdamSocket adamModbus, Adam6000Type i_Adam6000Type, Int32[] i_iTimeout, String i_szXmlContent)
        {
            Cursor.Current = Cursors.WaitCursor;

            // The controls must exist before InitialConstructor fills the combos and grids.
            InitializeComponent();
            m_statusBarMain = statusBarMain;
            this.adamUDP = adamUDP;
            this.adamModbus = adamModbus;
            m_Adam6000Type = i_Adam6000Type;
            m_iTimeout = i_iTimeout;
            tcpTree = tree;
            m_iIndex = i_iIndex;
            m_adamList = adamList;
            m_bIsJustSaveLoad = false;
            m_UpdateForm = this;

            //Initialize fixed modbus start address
            m_iAiValueStart = 0x0001;					//ADC目前取值起始位置
            m_iAiStatus = 0x0065;						//ADC狀態
            // RefreshChannelRange and ApplyConfig add the channel number to this base.
            m_iAiTypeCode = 0x00C9;					//ADC型態代碼儲存位置
            m_iAiSamplingRate = 0x012D;				//ADC Integration Time
            m_iAiBurnOutValue = 0x012E;				//ADC Burnout Time

            // Must run after the register bases are set, because the Modbus grid's address column
            // is built from m_iAiValueStart.
            InitialConstructor();
        }
        #endregion

        /// <summary>
        /// Releases the designer container, which holds the timer and the image list, before the
        /// base form disposes its controls.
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
        /// Builds the layout and wires every event handler used below. The integration-time items
        /// are fixed here, and their order is the register encoding. The range and burnout combos
        /// are filled later by InitialConstructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form217AISetting));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageAI = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.flyPanelInfo = new System.Windows.Forms.FlowLayoutPanel();
            this.gbxAiConfigSetting = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.gbxSelectedItems = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbxInputRange = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.cbxChannel = new System.Windows.Forms.ComboBox();
            this.btnApplyAIConfig = new System.Windows.Forms.Button();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.gbxIntegration = new System.Windows.Forms.GroupBox();
            this.btnApplyIntegrationTime = new System.Windows.Forms.Button();
            this.cmbxIntegrationTime = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanel8 = new System.Windows.Forms.FlowLayoutPanel();
            this.gbxBurnoutSetting = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnApplyBurnoutDetectMode = new System.Windows.Forms.Button();
            this.cmbxBurnoutDetectMode = new System.Windows.Forms.ComboBox();
            this.gbxAiChannelInfo = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.tabControlChannel = new System.Windows.Forms.TabControl();
            this.tabPageChannelSetting = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.dgViewChannelMask = new System.Windows.Forms.DataGridView();
            this.ColumnMaskChNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMaskRange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMaskChDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnTrendLog = new System.Windows.Forms.Button();
            this.tabPageModbusCurrent = new System.Windows.Forms.TabPage();
            this.dgViewModbusCurrent = new System.Windows.Forms.DataGridView();
            this.ColumnCurrentLocation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCurrentType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCurrentChNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCurrentValueDec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCurrentValueHex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCurrentValueEng = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCurrentDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.chbxHideSettingPanel = new System.Windows.Forms.CheckBox();
            this.imgListTpg = new System.Windows.Forms.ImageList(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.tabPageAI.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.flyPanelInfo.SuspendLayout();
            this.gbxAiConfigSetting.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.gbxSelectedItems.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.gbxIntegration.SuspendLayout();
            this.flowLayoutPanel8.SuspendLayout();
            this.gbxBurnoutSetting.SuspendLayout();
            this.gbxAiChannelInfo.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.tabControlChannel.SuspendLayout();
            this.tabPageChannelSetting.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgViewChannelMask)).BeginInit();
            this.tabPageModbusCurrent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgViewModbusCurrent)).BeginInit();
            this.tableLayoutPanel9.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tabControlMain, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(648, 709);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel2.Controls.Add(this.lblTitle, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(642, 41);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.Location = new System.Drawing.Point(3, 6);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(476, 28);
            this.lblTitle.TabIndex = 10;
            this.lblTitle.Text = "ADAM-217 AI setting";
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageAI);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.ImageList = this.imgListTpg;
            this.tabControlMain.Location = new System.Drawing.Point(3, 50);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(642, 656);
            this.tabControlMain.TabIndex = 1;
            // 
            // tabPageAI
            // 
            this.tabPageAI.Controls.Add(this.tableLayoutPanel3);
            this.tabPageAI.ImageIndex = 3;
            this.tabPageAI.Location = new System.Drawing.Point(4, 23);
            this.tabPageAI.Name = "tabPageAI";
            this.tabPageAI.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAI.Size = new System.Drawing.Size(634, 629);
            this.tabPageAI.TabIndex = 0;
            this.tabPageAI.Text = "AI";
            this.tabPageAI.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.flyPanelInfo, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel9, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(628, 623);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // flyPanelInfo
            // 
            this.flyPanelInfo.Controls.Add(this.gbxAiConfigSetting);
            this.flyPanelInfo.Controls.Add(this.gbxAiChannelInfo);
            this.flyPanelInfo.Location = new System.Drawing.Point(3, 44);
            this.flyPanelInfo.Name = "flyPanelInfo";
            this.flyPanelInfo.Size = new System.Drawing.Size(622, 567);
            this.flyPanelInfo.TabIndex = 1;
            // 
            // gbxAiConfigSetting
            // 
            this.gbxAiConfigSetting.Controls.Add(this.tableLayoutPanel4);
            this.gbxAiConfigSetting.Location = new System.Drawing.Point(3, 3);
            this.gbxAiConfigSetting.Name = "gbxAiConfigSetting";
            this.gbxAiConfigSetting.Size = new System.Drawing.Size(617, 160);
            this.gbxAiConfigSetting.TabIndex = 0;
            this.gbxAiConfigSetting.TabStop = false;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 351F));
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel5, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel7, 1, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(611, 141);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.gbxSelectedItems, 0, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 111F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(254, 135);
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // gbxSelectedItems
            // 
            this.gbxSelectedItems.Controls.Add(this.tableLayoutPanel6);
            this.gbxSelectedItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxSelectedItems.Location = new System.Drawing.Point(3, 3);
            this.gbxSelectedItems.Name = "gbxSelectedItems";
            this.gbxSelectedItems.Size = new System.Drawing.Size(248, 105);
            this.gbxSelectedItems.TabIndex = 0;
            this.gbxSelectedItems.TabStop = false;
            this.gbxSelectedItems.Text = "Input Range";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.flowLayoutPanel2, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.flowLayoutPanel6, 0, 0);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 2;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(242, 86);
            this.tableLayoutPanel6.TabIndex = 0;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.label1);
            this.flowLayoutPanel2.Controls.Add(this.cmbxInputRange);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 44);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(236, 39);
            this.flowLayoutPanel2.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "Range : ";
            // 
            // cmbxInputRange
            // 
            this.cmbxInputRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxInputRange.FormattingEnabled = true;
            this.cmbxInputRange.Location = new System.Drawing.Point(56, 3);
            this.cmbxInputRange.Name = "cmbxInputRange";
            this.cmbxInputRange.Size = new System.Drawing.Size(172, 22);
            this.cmbxInputRange.TabIndex = 1;
            // 
            // flowLayoutPanel6
            // 
            this.flowLayoutPanel6.Controls.Add(this.label5);
            this.flowLayoutPanel6.Controls.Add(this.cbxChannel);
            this.flowLayoutPanel6.Controls.Add(this.btnApplyAIConfig);
            this.flowLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel6.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            this.flowLayoutPanel6.Size = new System.Drawing.Size(236, 35);
            this.flowLayoutPanel6.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 14);
            this.label5.TabIndex = 0;
            this.label5.Text = "Channel :";
            // 
            // cbxChannel
            // 
            this.cbxChannel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxChannel.FormattingEnabled = true;
            this.cbxChannel.Location = new System.Drawing.Point(61, 6);
            this.cbxChannel.Name = "cbxChannel";
            this.cbxChannel.Size = new System.Drawing.Size(80, 22);
            this.cbxChannel.TabIndex = 1;
            this.cbxChannel.SelectedIndexChanged += new System.EventHandler(this.cbxChannel_SelectedIndexChanged);
            // 
            // btnApplyAIConfig
            // 
            this.btnApplyAIConfig.Location = new System.Drawing.Point(147, 3);
            this.btnApplyAIConfig.Name = "btnApplyAIConfig";
            this.btnApplyAIConfig.Size = new System.Drawing.Size(80, 27);
            this.btnApplyAIConfig.TabIndex = 2;
            this.btnApplyAIConfig.Text = "Apply";
            this.btnApplyAIConfig.UseVisualStyleBackColor = true;
            this.btnApplyAIConfig.Click += new System.EventHandler(this.btnApplyAIConfig_Click);
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 1;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Controls.Add(this.flowLayoutPanel4, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.flowLayoutPanel8, 0, 1);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(263, 3);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 2;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(345, 135);
            this.tableLayoutPanel7.TabIndex = 1;
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.gbxIntegration);
            this.flowLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel4.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(339, 58);
            this.flowLayoutPanel4.TabIndex = 3;
            // 
            // gbxIntegration
            // 
            this.gbxIntegration.Controls.Add(this.btnApplyIntegrationTime);
            this.gbxIntegration.Controls.Add(this.cmbxIntegrationTime);
            this.gbxIntegration.Location = new System.Drawing.Point(3, 3);
            this.gbxIntegration.Name = "gbxIntegration";
            this.gbxIntegration.Size = new System.Drawing.Size(161, 50);
            this.gbxIntegration.TabIndex = 2;
            this.gbxIntegration.TabStop = false;
            this.gbxIntegration.Text = "Integration time";
            // 
            // btnApplyIntegrationTime
            // 
            this.btnApplyIntegrationTime.Location = new System.Drawing.Point(89, 17);
            this.btnApplyIntegrationTime.Name = "btnApplyIntegrationTime";
            this.btnApplyIntegrationTime.Size = new System.Drawing.Size(64, 27);
            this.btnApplyIntegrationTime.TabIndex = 1;
            this.btnApplyIntegrationTime.Text = "Apply";
            this.btnApplyIntegrationTime.UseVisualStyleBackColor = true;
            this.btnApplyIntegrationTime.Click += new System.EventHandler(this.btnApplyIntegrationTime_Click);
            // 
            // cmbxIntegrationTime
            // 
            this.cmbxIntegrationTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxIntegrationTime.FormattingEnabled = true;
            this.cmbxIntegrationTime.Items.AddRange(new object[] {
            "50/60Hz",
            "High Speed"});
            this.cmbxIntegrationTime.Location = new System.Drawing.Point(6, 20);
            this.cmbxIntegrationTime.Name = "cmbxIntegrationTime";
            this.cmbxIntegrationTime.Size = new System.Drawing.Size(80, 22);
            this.cmbxIntegrationTime.TabIndex = 0;
            // 
            // flowLayoutPanel8
            // 
            this.flowLayoutPanel8.Controls.Add(this.gbxBurnoutSetting);
            this.flowLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel8.Location = new System.Drawing.Point(3, 67);
            this.flowLayoutPanel8.Name = "flowLayoutPanel8";
            this.flowLayoutPanel8.Size = new System.Drawing.Size(339, 65);
            this.flowLayoutPanel8.TabIndex = 4;
            // 
            // gbxBurnoutSetting
            // 
            this.gbxBurnoutSetting.Controls.Add(this.label2);
            this.gbxBurnoutSetting.Controls.Add(this.btnApplyBurnoutDetectMode);
            this.gbxBurnoutSetting.Controls.Add(this.cmbxBurnoutDetectMode);
            this.gbxBurnoutSetting.Location = new System.Drawing.Point(3, 3);
            this.gbxBurnoutSetting.Name = "gbxBurnoutSetting";
            this.gbxBurnoutSetting.Size = new System.Drawing.Size(320, 50);
            this.gbxBurnoutSetting.TabIndex = 1;
            this.gbxBurnoutSetting.TabStop = false;
            this.gbxBurnoutSetting.Text = "Burnout";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 14);
            this.label2.TabIndex = 3;
            this.label2.Text = "Value : ";
            // 
            // btnApplyBurnoutDetectMode
            // 
            this.btnApplyBurnoutDetectMode.Location = new System.Drawing.Point(174, 15);
            this.btnApplyBurnoutDetectMode.Name = "btnApplyBurnoutDetectMode";
            this.btnApplyBurnoutDetectMode.Size = new System.Drawing.Size(84, 27);
            this.btnApplyBurnoutDetectMode.TabIndex = 2;
            this.btnApplyBurnoutDetectMode.Text = "Apply";
            this.btnApplyBurnoutDetectMode.UseVisualStyleBackColor = true;
            this.btnApplyBurnoutDetectMode.Click += new System.EventHandler(this.btnApplyBurnoutDetectMode_Click);
            // 
            // cmbxBurnoutDetectMode
            // 
            this.cmbxBurnoutDetectMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxBurnoutDetectMode.FormattingEnabled = true;
            this.cmbxBurnoutDetectMode.Location = new System.Drawing.Point(56, 17);
            this.cmbxBurnoutDetectMode.Name = "cmbxBurnoutDetectMode";
            this.cmbxBurnoutDetectMode.Size = new System.Drawing.Size(100, 22);
            this.cmbxBurnoutDetectMode.TabIndex = 1;
            // 
            // gbxAiChannelInfo
            // 
            this.gbxAiChannelInfo.Controls.Add(this.flowLayoutPanel3);
            this.gbxAiChannelInfo.Location = new System.Drawing.Point(3, 169);
            this.gbxAiChannelInfo.Name = "gbxAiChannelInfo";
            this.gbxAiChannelInfo.Size = new System.Drawing.Size(618, 388);
            this.gbxAiChannelInfo.TabIndex = 1;
            this.gbxAiChannelInfo.TabStop = false;
            this.gbxAiChannelInfo.Text = "Channel Information";
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.tabControlChannel);
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(3, 16);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(612, 369);
            this.flowLayoutPanel3.TabIndex = 0;
            // 
            // tabControlChannel
            // 
            this.tabControlChannel.Controls.Add(this.tabPageChannelSetting);
            this.tabControlChannel.Controls.Add(this.tabPageModbusCurrent);
            this.tabControlChannel.Location = new System.Drawing.Point(3, 3);
            this.tabControlChannel.Name = "tabControlChannel";
            this.tabControlChannel.SelectedIndex = 0;
            this.tabControlChannel.Size = new System.Drawing.Size(606, 357);
            this.tabControlChannel.TabIndex = 0;
            this.tabControlChannel.SelectedIndexChanged += new System.EventHandler(this.tabControlChannel_SelectedIndexChanged);
            // 
            // tabPageChannelSetting
            // 
            this.tabPageChannelSetting.Controls.Add(this.tableLayoutPanel8);
            this.tabPageChannelSetting.Location = new System.Drawing.Point(4, 23);
            this.tabPageChannelSetting.Name = "tabPageChannelSetting";
            this.tabPageChannelSetting.Size = new System.Drawing.Size(598, 330);
            this.tabPageChannelSetting.TabIndex = 3;
            this.tabPageChannelSetting.Text = "Channel setting";
            this.tabPageChannelSetting.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 1;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel8.Controls.Add(this.tableLayoutPanel11, 0, 0);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 1;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(598, 330);
            this.tableLayoutPanel8.TabIndex = 0;
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.ColumnCount = 3;
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 420F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel11.Controls.Add(this.flowLayoutPanel5, 0, 1);
            this.tableLayoutPanel11.Controls.Add(this.dgViewChannelMask, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.btnTrendLog, 1, 1);
            this.tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel11.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.RowCount = 2;
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutPanel11.Size = new System.Drawing.Size(592, 324);
            this.tableLayoutPanel11.TabIndex = 0;
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel5.Location = new System.Drawing.Point(3, 286);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.Size = new System.Drawing.Size(414, 35);
            this.flowLayoutPanel5.TabIndex = 3;
            // 
            // dgViewChannelMask
            // 
            this.dgViewChannelMask.AllowUserToAddRows = false;
            this.dgViewChannelMask.AllowUserToDeleteRows = false;
            this.dgViewChannelMask.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgViewChannelMask.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgViewChannelMask.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnMaskChNo,
            this.ColumnMaskRange,
            this.ColumnMaskChDescription});
            this.dgViewChannelMask.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgViewChannelMask.Location = new System.Drawing.Point(3, 3);
            this.dgViewChannelMask.MultiSelect = false;
            this.dgViewChannelMask.Name = "dgViewChannelMask";
            this.dgViewChannelMask.RowTemplate.Height = 24;
            this.dgViewChannelMask.Size = new System.Drawing.Size(414, 277);
            this.dgViewChannelMask.TabIndex = 0;
            this.dgViewChannelMask.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgViewChannelMask_CellClick);
            // 
            // ColumnMaskChNo
            // 
            this.ColumnMaskChNo.HeaderText = "Channel";
            this.ColumnMaskChNo.Name = "ColumnMaskChNo";
            this.ColumnMaskChNo.ReadOnly = true;
            // 
            // ColumnMaskRange
            // 
            this.ColumnMaskRange.HeaderText = "Value";
            this.ColumnMaskRange.Name = "ColumnMaskRange";
            this.ColumnMaskRange.ReadOnly = true;
            // 
            // ColumnMaskChDescription
            // 
            this.ColumnMaskChDescription.HeaderText = "Description";
            this.ColumnMaskChDescription.Name = "ColumnMaskChDescription";
            this.ColumnMaskChDescription.ReadOnly = true;
            // 
            // btnTrendLog
            // 
            this.btnTrendLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnTrendLog.Location = new System.Drawing.Point(423, 286);
            this.btnTrendLog.Name = "btnTrendLog";
            this.btnTrendLog.Size = new System.Drawing.Size(106, 35);
            this.btnTrendLog.TabIndex = 1;
            this.btnTrendLog.Text = "Trend Log";
            this.btnTrendLog.UseVisualStyleBackColor = true;
            this.btnTrendLog.Click += new System.EventHandler(this.btnTrendLog_Click);
            // 
            // tabPageModbusCurrent
            // 
            this.tabPageModbusCurrent.Controls.Add(this.dgViewModbusCurrent);
            this.tabPageModbusCurrent.Location = new System.Drawing.Point(4, 23);
            this.tabPageModbusCurrent.Name = "tabPageModbusCurrent";
            this.tabPageModbusCurrent.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageModbusCurrent.Size = new System.Drawing.Size(598, 330);
            this.tabPageModbusCurrent.TabIndex = 0;
            this.tabPageModbusCurrent.Text = "Modbus (Present)";
            this.tabPageModbusCurrent.UseVisualStyleBackColor = true;
            // 
            // dgViewModbusCurrent
            // 
            this.dgViewModbusCurrent.AllowUserToAddRows = false;
            this.dgViewModbusCurrent.AllowUserToDeleteRows = false;
            this.dgViewModbusCurrent.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgViewModbusCurrent.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgViewModbusCurrent.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnCurrentLocation,
            this.ColumnCurrentType,
            this.ColumnCurrentChNo,
            this.ColumnCurrentValueDec,
            this.ColumnCurrentValueHex,
            this.ColumnCurrentValueEng,
            this.ColumnCurrentDescription});
            this.dgViewModbusCurrent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgViewModbusCurrent.Location = new System.Drawing.Point(3, 3);
            this.dgViewModbusCurrent.MultiSelect = false;
            this.dgViewModbusCurrent.Name = "dgViewModbusCurrent";
            this.dgViewModbusCurrent.RowTemplate.Height = 24;
            this.dgViewModbusCurrent.Size = new System.Drawing.Size(592, 324);
            this.dgViewModbusCurrent.TabIndex = 1;
            this.dgViewModbusCurrent.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgViewModbusCurrent_CellClick);
            // 
            // ColumnCurrentLocation
            // 
            this.ColumnCurrentLocation.HeaderText = "Address";
            this.ColumnCurrentLocation.Name = "ColumnCurrentLocation";
            this.ColumnCurrentLocation.ReadOnly = true;
            // 
            // ColumnCurrentType
            // 
            this.ColumnCurrentType.HeaderText = "Type";
            this.ColumnCurrentType.Name = "ColumnCurrentType";
            this.ColumnCurrentType.ReadOnly = true;
            // 
            // ColumnCurrentChNo
            // 
            this.ColumnCurrentChNo.HeaderText = "Channel";
            this.ColumnCurrentChNo.Name = "ColumnCurrentChNo";
            this.ColumnCurrentChNo.ReadOnly = true;
            // 
            // ColumnCurrentValueDec
            // 
            this.ColumnCurrentValueDec.HeaderText = "Value[Dec]";
            this.ColumnCurrentValueDec.Name = "ColumnCurrentValueDec";
            this.ColumnCurrentValueDec.ReadOnly = true;
            // 
            // ColumnCurrentValueHex
            // 
            this.ColumnCurrentValueHex.HeaderText = "Value[Hex]";
            this.ColumnCurrentValueHex.Name = "ColumnCurrentValueHex";
            this.ColumnCurrentValueHex.ReadOnly = true;
            // 
            // ColumnCurrentValueEng
            // 
            this.ColumnCurrentValueEng.HeaderText = "Value[Eng]";
            this.ColumnCurrentValueEng.Name = "ColumnCurrentValueEng";
            this.ColumnCurrentValueEng.ReadOnly = true;
            // 
            // ColumnCurrentDescription
            // 
            this.ColumnCurrentDescription.HeaderText = "Description";
            this.ColumnCurrentDescription.Name = "ColumnCurrentDescription";
            this.ColumnCurrentDescription.ReadOnly = true;
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.ColumnCount = 2;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel9.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 1;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(622, 35);
            this.tableLayoutPanel9.TabIndex = 2;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.chbxHideSettingPanel);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(466, 29);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // chbxHideSettingPanel
            // 
            this.chbxHideSettingPanel.AutoSize = true;
            this.chbxHideSettingPanel.Location = new System.Drawing.Point(3, 3);
            this.chbxHideSettingPanel.Name = "chbxHideSettingPanel";
            this.chbxHideSettingPanel.Size = new System.Drawing.Size(112, 18);
            this.chbxHideSettingPanel.TabIndex = 0;
            this.chbxHideSettingPanel.Text = "Hide Setting Panel";
            this.chbxHideSettingPanel.UseVisualStyleBackColor = true;
            this.chbxHideSettingPanel.CheckedChanged += new System.EventHandler(this.chbxHideSettingPanel_CheckedChanged);
            // 
            // imgListTpg
            // 
            this.imgListTpg.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListTpg.ImageStream")));
            this.imgListTpg.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListTpg.Images.SetKeyName(0, "Project.ico");
            this.imgListTpg.Images.SetKeyName(1, "advdi.ico");
            this.imgListTpg.Images.SetKeyName(2, "advdo.ico");
            this.imgListTpg.Images.SetKeyName(3, "advai.ico");
            this.imgListTpg.Images.SetKeyName(4, "advao.ico");
            this.imgListTpg.Images.SetKeyName(5, "advctr.ico");
            this.imgListTpg.Images.SetKeyName(6, "advfrq.ico");
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form217AISetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(650, 712);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form217AISetting";
            this.Text = "Form62XXAISetting";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form62XXAISetting_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageAI.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.flyPanelInfo.ResumeLayout(false);
            this.gbxAiConfigSetting.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.gbxSelectedItems.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel6.ResumeLayout(false);
            this.flowLayoutPanel6.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.flowLayoutPanel4.ResumeLayout(false);
            this.gbxIntegration.ResumeLayout(false);
            this.flowLayoutPanel8.ResumeLayout(false);
            this.gbxBurnoutSetting.ResumeLayout(false);
            this.gbxBurnoutSetting.PerformLayout();
            this.gbxAiChannelInfo.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.tabControlChannel.ResumeLayout(false);
            this.tabPageChannelSetting.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgViewChannelMask)).EndInit();
            this.tabPageModbusCurrent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgViewModbusCurrent)).EndInit();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Rebuilds the channel-setting grid with one row per channel: its number, an empty value
        /// cell and an empty description cell. RefreshSingleChannel fills the two empty cells on
        /// each poll. Row index equals channel number, which the click handlers and the refresh
        /// code rely on.
        /// </summary>
        private void InitialDataGridviewChannelMaskSetting(Int32 iAiChTotal, ref System.Windows.Forms.DataGridView targetDataGridView)
        {
            DataGridViewRow newRow;
            DataGridViewCell newCell;

            #region Modbus Channel Mask
            // Clearing first means a second call replaces the rows instead of adding duplicates.
            targetDataGridView.Rows.Clear();

            targetDataGridView.Columns[0].Width = 15;                           //Channel No.
            targetDataGridView.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            targetDataGridView.Columns[1].Width = 40;                           //Value
            targetDataGridView.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            targetDataGridView.Columns[2].Width = 140;                          //Description
            targetDataGridView.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;

            // A channel total of zero leaves the grid with no rows.
            for (int i = 0; i < iAiChTotal; i++)
            {
                newRow = new DataGridViewRow();

                //Column 0
                newCell = new DataGridViewTextBoxCell();
                newCell.Value = i.ToString();
                newRow.Cells.Add(newCell);

                //Column 1
                newCell = new DataGridViewTextBoxCell();
                newCell.Value = "";
                newRow.Cells.Add(newCell);

                //Column 2
                newCell = new DataGridViewTextBoxCell();
                newCell.Value = "";
                newRow.Cells.Add(newCell);

                //Add the new Row
                targetDataGridView.Rows.Add(newRow);
            }
            #endregion
        }

        /// <summary>
        /// Builds the Modbus grid with one row per channel: display address, type "AI", channel
        /// number, three value cells and a description. RefreshModbusValue later overwrites columns
        /// 3 to 6 by row index and leaves the first three columns as built here.
        /// </summary>
        private void InitialDataGridviewModbusGeneralRow(Int32 iAiChStart, Int32 iAiChTotal, ref System.Windows.Forms.DataGridView targetDataGridView)
        {
            DataGridViewRow newRow;
            DataGridViewCell newCell;

            #region Modbus Present
            // Clearing first keeps repeated calls from stacking rows.
            targetDataGridView.Rows.Clear();

            //40001~49999/H (HEX)
            targetDataGridView.Columns[0].Width = 50;			//Location
            targetDataGridView.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            targetDataGridView.Columns[1].Width = 35;			//Type
            targetDataGridView.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            targetDataGridView.Columns[2].Width = 53;			//Ch No.
            targetDataGridView.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
            targetDataGridView.Columns[3].Width = 63;			//Value[Dec][S]
            targetDataGridView.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
            targetDataGridView.Columns[4].Width = 63;			//Value[Hex][S]
            targetDataGridView.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
            targetDataGridView.Columns[5].Width = 73;			//Value[Eng]
            targetDataGridView.Columns[5].SortMode = DataGridViewColumnSortMode.NotSortable;
            targetDataGridView.Columns[6].Width = 160;			//Description
            targetDataGridView.Columns[6].SortMode = DataGridViewColumnSortMode.NotSortable;
            // The grids on this form have seven columns, so the trend column and button cells are
            // added only for a grid that has an eighth column.
            if (targetDataGridView.ColumnCount > 7)
            {
                targetDataGridView.Columns[7].Width = 35;		//Trend
                targetDataGridView.Columns[7].SortMode = DataGridViewColumnSortMode.NotSortable;

                targetDataGridView.Columns[7].DefaultCellStyle.BackColor = Color.LightGray;
            }

            // Display address = 40000 + register offset. With m_iAiValueStart = 1, channel 0 shows
            // 40001, channel 1 shows 40002, and so on.
            Int32 iAddr = 40000 + iAiChStart;
            for (int i = 0; i < iAiChTotal; i++)
            {
                newRow = new DataGridViewRow();

                //Column 0
                newCell = new DataGridViewTextBoxCell();
                newCell.Value = iAddr.ToString();
                newRow.Cells.Add(newCell);

                //Column 1
                newCell = new DataGridViewTextBoxCell();
                newCell.Value = "AI";
                newRow.Cells.Add(newCell);

                //Column 2
                newCell = new DataGridViewTextBoxCell();
                newCell.Value = i.ToString();
                newRow.Cells.Add(newCell);

                //Column 3
                newCell = new DataGridViewTextBoxCell();
                // Placeholder until the first successful poll fills the value.
                newCell.Value = "******";
                newRow.Cells.Add(newCell);

                //Column 4
                newCell = new DataGridViewTextBoxCell();
                newCell.Value = "******";
                newRow.Cells.Add(newCell);

                //Column 5
                newCell = new DataGridViewTextBoxCell();
                newCell.Value = "******";
                newRow.Cells.Add(newCell);

                //Column 6
                newCell = new DataGridViewTextBoxCell();
                newCell.Value = "";
                newRow.Cells.Add(newCell);

                if (targetDataGridView.ColumnCount > 7)
                {
                    //Column 7
                    newCell = new DataGridViewButtonCell();
                    newCell.Value = "Ch-" + i.ToString();
                    newRow.Cells.Add(newCell);
                }

                //Add the new Row
                targetDataGridView.Rows.Add(newRow);
                // The address advances with the channel, so row i shows 40000 + iAiChStart + i.
                iAddr++;
            }
            #endregion
        }

        /// <summary>
        /// Runs once from the constructor, before any register is read. It fills the
        /// module-specific combos and then sizes the channel list, both grids and the per-channel
        /// arrays from a single channel count.
        /// </summary>
        private void InitialConstructor()
        {
            cmbxInputRange.Items.Clear();

            #region Range Setting

            // Ranges and burnout modes are only filled for ADAM_6217. For any other type both
            // combos stay empty.
            if (m_Adam6000Type == Adam6000Type.ADAM_6217)
            {
                // Each item shows AnalogInput's name for the code and carries the code itself. The
                // order here is only display order; range lookups match items by code, not by
                // index.
                cmbxInputRange.Items.Add(new ComboItem(AnalogInput.GetRangeName(323), (ushort)323));
                cmbxInputRange.Items.Add(new ComboItem(AnalogInput.GetRangeName(322), (ushort)322));

                cmbxInputRange.Items.Add(new ComboItem(AnalogInput.GetRangeName(385), (ushort)385));
                cmbxInputRange.Items.Add(new ComboItem(AnalogInput.GetRangeName(386), (ushort)386));
                cmbxInputRange.Items.Add(new ComboItem(AnalogInput.GetRangeName(384), (ushort)384));

                cmbxInputRange.Items.Add(new ComboItem(AnalogInput.GetRangeName(328), (ushort)328));
                cmbxInputRange.Items.Add(new ComboItem(AnalogInput.GetRangeName(327), (ushort)327));

                //Burnout
                cmbxBurnoutDetectMode.Items.Add(new ComboItem("Up Scale", (ushort)1));
                // Item 0 must stay Up Scale. RefreshBurnoutDetectionValue compares the register
                // with item 0's code only.
                cmbxBurnoutDetectMode.Items.Add(new ComboItem("Down Scale", (ushort)0));

                lblTitle.Text = "ADAM-217 (MODBUS)";
                // Item 0 of the shared status bar is overwritten with this module's label.
                m_statusBarMain.Items[0].Text = "ADAM-217:";
            }
            #endregion

            cbxChannel.Items.Clear();

            // The channel count fixes the row count of both grids, the channel list and every
            // per-channel array below. All of these must agree in size.
            m_iAiTotal = AnalogInput.GetChannelTotal(m_Adam6000Type);
            InitialDataGridviewChannelMaskSetting(m_iAiTotal, ref dgViewChannelMask);                               //Initialize AI DgView
            InitialDataGridviewModbusGeneralRow(m_iAiValueStart, m_iAiTotal, ref dgViewModbusCurrent);    //Initialize AI DGView

            for (Int32 i = 0; i < m_iAiTotal; i++)
            {
                // Entry i is channel i, so the combo index doubles as the channel number
                // everywhere it is used.
                cbxChannel.Items.Add(i.ToString());
            }
            cbxChannel.Items.Add("All");

            // Every channel starts enabled. This array is shared with the trend dialog by
            // reference.
            m_bChEnabled = new Boolean[m_iAiTotal];
            for (Int32 i = 0; i < m_iAiTotal; i++)
            {
                m_bChEnabled[i] = true;
            }
            m_bAvgEnabled = new Boolean[m_iAiTotal];
            // Each element stays 0 until Load reads that channel's range code.
            m_usRange = new UInt16[m_iAiTotal];
        }

        /// <summary>
        /// Reads every setting the form displays and only then starts polling, because the first
        /// tick scales readings with the m_usRange codes read here.
        /// </summary>
        private void Form62XXAISetting_Load(System.Object sender, System.EventArgs e)
        {
            // Starts at 1 on purpose. Setting cbxChannel.SelectedIndex to 0 below raises
            // SelectedIndexChanged, which reads channel 0's range and also selects it in
            // cmbxInputRange. The remaining channels only need their cached range code, so they
            // pass false.
            for (Int32 i = 1; i < m_iAiTotal; i++)
            {
                RefreshChannelRange(i, false);
            }

            //設定第一筆資料
            cbxChannel.SelectedIndex = 0;
            // Read after the ranges. If the read fails, the integration combo keeps no selection
            // and a message is appended to status item 2.
            RefreshIntegration();
            RefreshBurnoutDetectionValue();

            m_iFailCount = 0;
            m_iScanCount = 0;
            // m_iTimeout[3] is the polling period in milliseconds.
            timer1.Interval = m_iTimeout[3];

            // Ends the wait cursor set in the constructor once the initial reads are done.
            Cursor.Current = Cursors.Default;
            // Enabled last, so no tick can run before the initial reads finish.
            timer1.Enabled = true;
        }

        private void chbxHideSettingPanel_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Only the configuration group box is hidden; the channel grids stay visible and
            // polling goes on.
            gbxAiConfigSetting.Visible = !chbxHideSettingPanel.Checked;
        }

        /// <summary>
        /// Reads the single integration register at m_iAiSamplingRate and shows it in the combo. It
        /// is called from Load and after each successful sampling-rate write.
        /// </summary>
        private void RefreshIntegration()
        {
            // The out argument replaces this array, so the allocation only gives the variable a
            // value before the call.
            Int32[] iBufferHolding = new Int32[1];
            if (adamModbus.Modbus().ReadHoldingRegs(m_iAiSamplingRate, 1, out iBufferHolding))
            {
                // The register value is used directly as the combo index. 0 selects "50/60Hz" and
                // 1 selects "High Speed", so the item order in the designer is the encoding.
                cmbxIntegrationTime.SelectedIndex = iBufferHolding[0];
            }
            else
            {
                // The same status text is used as for a failed range read.
                m_statusBarMain.Items[2].Text += "GetRangeCode() failed;";
            }
        }

        /// <summary>
        /// Reads the burnout register and maps it onto one of the two combo items. It is called
        /// from Load and after each successful burnout write.
        /// </summary>
        private void RefreshBurnoutDetectionValue()
        {
            Int32[] iBufferHolding = new Int32[1];
            if (adamModbus.Modbus().ReadHoldingRegs(m_iAiBurnOutValue, 1, out iBufferHolding))
            {
                // Any value other than item 0's code (Up Scale, 1) selects item 1. This includes
                // values that match neither item.
                if (((ComboItem)cmbxBurnoutDetectMode.Items[0]).GetCode() == iBufferHolding[0])
                {
                    cmbxBurnoutDetectMode.SelectedIndex = 0;
                }
                else
                {
                    cmbxBurnoutDetectMode.SelectedIndex = 1;
                }
            }
            else
            {
                m_statusBarMain.Items[2].Text += "GetBurnoutCode() failed;";
            }
        }

        /// <summary>
        /// Polls for the channel-setting view. It reads iAiChTotal value registers from iAiChStart
        /// and scales each one with its cached range code. It then reads the same number of status
        /// registers from iAiStatusStart and updates each row. It returns true only when both block
        /// reads succeed; if the value read fails, neither the grid nor the trend dialog is
        /// touched.
        /// </summary>
        private Boolean RefreshChannelValue(Int32 iAiChStart, Int32 iAiStatusStart, Int32 iAiChTotal)
        {
            Int32 iAddr = iAiChStart;
            Int32[] iBufferInput, iBufferStatus;
            // Both arrays are sized to the channel count, so index i is channel i and grid row i.
            Single[] fValues = new Single[iAiChTotal];
            Boolean[] bStatus = new Boolean[iAiChTotal];

            Int32 i;

            //Read Input Modbus
            if (adamModbus.Modbus().ReadHoldingRegs(iAddr, iAiChTotal, out iBufferInput))
            {
                for (i = 0; i < iAiChTotal; i++)
                {
                    // Scaling uses the cached range code per channel. Codes never read remain 0
                    // from array creation.
                    fValues[i] = AnalogInput.GetScaledValue(m_usRange[i], (UInt16)iBufferInput[i]);
                }

                // The trend dialog is fed here only while it is open, because frmWaveScan is
                // non-null only between its creation and Dispose in btnTrendLog_Click. It receives
                // the scaled values even if the status read below fails.
                if (this.frmWaveScan != null)
                {
                    // The trend dialog takes doubles, so each float is widened one by one.
                    Double[] dblValues = new Double[fValues.Length];
                    for (int num = 0; num < fValues.Length; num++)
                    {
                        dblValues[num] = (Double)fValues[num];
                    }
                    frmWaveScan.RefreshWaveScanGraph(dblValues);
                }

                //Read Status Modbus
                if (adamModbus.Modbus().ReadHoldingRegs(iAiStatusStart, iAiChTotal, out iBufferStatus))
                {
                    for (i = 0; i < iAiChTotal; i++)
                    {
                        // Rows are written only after the status read succeeds, so a failed status
                        // read leaves the grid showing the previous poll.
                        RefreshSingleChannel(i, ref dgViewChannelMask, fValues[i], (UInt16)iBufferStatus[i]);
                    }
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The value cell shows either the scaled reading with its unit or a status message. The
        /// description cell always shows the range name.
        /// </summary>
        private void RefreshSingleChannel(Int32 i_iIndex, ref System.Windows.Forms.DataGridView dgViewChannelMask, Single i_fValue, UInt16 i_iAiStatus)
        {
            String szFormat, szRange;
            String szErrorStatus = String.Empty;
            String szMessage = " , ";

            // The range name is looked up from the cache on every call, so a range change shows on
            // the next poll.
            szRange = AnalogInput.GetRangeName(m_usRange[i_iIndex]);
            // Status 0 means a valid reading, shown in the range's float format with its unit.
            if (i_iAiStatus == 0)
            {
                szErrorStatus = String.Empty;
                szFormat = AnalogInput.GetFloatFormat(m_usRange[i_iIndex]);
                // Format and unit both come from the channel's range code, so channels on
                // different ranges show different precision and units.
                dgViewChannelMask.Rows[i_iIndex].Cells[1].Value = i_fValue.ToString(szFormat) + " " + AnalogInput.GetUnitName(m_usRange[i_iIndex]);
            }
            else
            {
                // Only the first set flag in this order is reported: UART timeout, over range,
                // under range, burnout, then calibration error. A status with none of these bits
                // leaves the value cell empty.
                if ((i_iAiStatus & 1) == 1)
                    szErrorStatus = "Fail to provide AI value (UART timeout)";
                else if ((i_iAiStatus & 2) == 2)
                    szErrorStatus = (szErrorStatus == string.Empty) ? "Over Range" : szErrorStatus + szMessage + "Over Range";
                else if ((i_iAiStatus & 4) == 4)
                    szErrorStatus = (szErrorStatus == string.Empty) ? "Under Range" : szErrorStatus + szMessage + "Under Range";
                else if ((i_iAiStatus & 8) == 8)
                    szErrorStatus = (szErrorStatus == string.Empty) ? "Open Circuit (Burnout)" : szErrorStatus + szMessage + "Open Circuit (Burnout)";
                else if ((i_iAiStatus & 512) == 512)
                    szErrorStatus = (szErrorStatus == string.Empty) ? "Zero/Span Calibration Error" : szErrorStatus + szMessage + "Zero/Span Calibration Error";

                dgViewChannelMask.Rows[i_iIndex].Cells[1].Value = szErrorStatus;
            }
            dgViewChannelMask.Rows[i_iIndex].Cells[2].Value = "Enable : " + szRange;
        }

        /// <summary>
        /// Reads one channel's range code into m_usRange. With i_bRefresh true it also selects the
        /// combo item that carries the same code. If no item matches, the combo keeps its previous
        /// selection.
        /// </summary>
        private void RefreshChannelRange(Int32 i_iChannel, Boolean i_bRefresh)
        {
            Int32[] iBufferHolding = new Int32[1];
            // Each channel's range code sits at its own register after the type-code base. For
            // example, channel 3 reads 0x00C9 + 3 = 0x00CC.
            if (adamModbus.Modbus().ReadHoldingRegs(m_iAiTypeCode + i_iChannel, 1, out iBufferHolding))
            {
                // The cast keeps the low 16 bits of the register value as the cached code.
                m_usRange[i_iChannel] = (UInt16)iBufferHolding[0];
                if (i_bRefresh)
                {
                    for (Int32 i = 0; i < cmbxInputRange.Items.Count; i++)
                    {
                        if (((ComboItem)cmbxInputRange.Items[i]).GetCode() == m_usRange[i_iChannel])
                        {
                            cmbxInputRange.SelectedIndex = i;
                            // Codes are unique in the list, so the first match is the only match.
                            break;
                        }
                    }
                }
            }
            else
            {
                // Failures are appended to the status bar, so repeated failures accumulate in the
                // text.
                m_statusBarMain.Items[2].Text += "GetRangeCode() failed;";
            }
        }

        private void cbxChannel_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // "All" was added after the channel entries, so its index equals m_iAiTotal. Only a
            // single-channel selection reads back a range.
            if (cbxChannel.SelectedIndex != m_iAiTotal) // if not select to "All"
            {
                // Polling is paused so the timer cannot send a request in the middle of this range
                // read. WinForms timers tick on the UI thread, and modal dialogs keep pumping
                // messages.
                timer1.Enabled = false;
                // The range is reread from the module each time the channel changes, so the range
                // combo shows the module's value, not just the cache.
                RefreshChannelRange(cbxChannel.SelectedIndex, true);
                // SelectedIndex is -1 when nothing is selected, and the row selection is skipped
                // then.
                if (cbxChannel.SelectedIndex >= 0)
                {
                    //自動跳到所屬頻道
                    if (tabControlChannel.SelectedIndex == 0)
                    {
                        // The row for the chosen channel is selected in whichever grid is
                        // currently visible.
                        this.dgViewChannelMask.Rows[cbxChannel.SelectedIndex].Selected = true;
                    }
                    else if (tabControlChannel.SelectedIndex == 1)
                    {
                        this.dgViewModbusCurrent.Rows[cbxChannel.SelectedIndex].Selected = true;
                    }
                }
                // Polling resumes after the read, including when the read failed and only a status
                // message was added.
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Writes the integration setting to the single register at m_iAiSamplingRate. On success
        /// the optional confirmation is shown before the value is read back into the combo.
        /// </summary>
        private void ApplySamplingRate(Int32 samplingRateEnum, Boolean bShowDone)
        {
            if (adamModbus.Modbus().PresetSingleReg(this.m_iAiSamplingRate, samplingRateEnum))
            {
                if (bShowDone)
                {
                    System.Windows.Forms.MessageBox.Show("Change sampling rate done!", "Information");
                }
                // The setting is read back so the combo shows what the module actually holds.
                RefreshIntegration();
            }
            else
            {
                // A failed write skips the read-back, so the combo still shows the user's choice
                // rather than the module's value.
                System.Windows.Forms.MessageBox.Show("Change sampling rate failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Writes the burnout code to the register at m_iAiBurnOutValue, then reads it back on
        /// success, the same way ApplySamplingRate does.
        /// </summary>
        private void ApplyBurnout(UInt16 usBurnout, Boolean bShowDone)
        {
            if (adamModbus.Modbus().PresetSingleReg(this.m_iAiBurnOutValue, usBurnout))
            {
                if (bShowDone)
                {
                    System.Windows.Forms.MessageBox.Show("Change burnout done!", "Information");
                }
                // The setting is read back so the combo reflects the module's stored burnout mode.
                RefreshBurnoutDetectionValue();
            }
            else
            {
                // As with the sampling rate, the combo is not resynced after a failed write.
                System.Windows.Forms.MessageBox.Show("Change burnout failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        private void btnApplyIntegrationTime_Click(object sender, System.EventArgs e)
        {
            // Polling is paused while writing, because MessageBox pumps messages and a tick could
            // otherwise fire during the dialog.
            timer1.Enabled = false;
            // The selected index is written as the register value, using the same
            // order-as-encoding rule as RefreshIntegration.
            ApplySamplingRate(cmbxIntegrationTime.SelectedIndex, true);
            // Polling resumes at the same interval whether the write succeeded or not.
            timer1.Enabled = true;
        }

        /// <summary>
        /// Runs one poll per tick. It reads from whichever channel tab is showing and reports the
        /// count and colour in status item 1. It tries a reconnect when the socket is down and
        /// stops polling after repeated failures.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            Boolean bASuccess = false;

            // When this flag is set, the tick stops the timer and returns before any Modbus
            // traffic. Polling stays off until something enables timer1 again.
            if (m_bIsJustSaveLoad)
            {
                timer1.Enabled = false;
                return;
            }

            // The text is rebuilt from scratch each tick, and the success or failure text is
            // appended after it.
            m_statusBarMain.Items[1].ForeColor = Color.Black;
            m_statusBarMain.Items[1].Text = "Polling (Interval=" + timer1.Interval.ToString() + "ms): ";
            // Tab 0 is "Channel setting" and tab 1 is "Modbus (Present)", in the order they were
            // added to tabControlChannel.
            if (tabControlChannel.SelectedIndex == 0)
            {
                bASuccess = RefreshChannelValue(this.m_iAiValueStart, this.m_iAiStatus, this.m_iAiTotal);
            }
            else if (tabControlChannel.SelectedIndex == 1)
            {
                bASuccess = RefreshModbusValue(m_iAiValueStart, ref this.dgViewModbusCurrent);
            }

            if (bASuccess)
            {
                // The scan count keeps rising across failures; only the failure count is reset
                // here.
                m_iScanCount++;
                m_iFailCount = 0;
                m_statusBarMain.Items[1].BackColor = Color.Lime;
                m_statusBarMain.Items[1].Text += m_iScanCount.ToString() + " times...";
            }
            else
            {
                // Reconnect is tried only when the socket reports it is no longer connected. A
                // failed read on a live link just counts as a failure.
                if (adamModbus != null && !(adamModbus.Connected))
                {
                    adamModbus.Disconnect();
                    // Reconnects over TCP to the IP address and port the socket itself reports.
                    if (adamModbus.Connect(adamModbus.GetIP(), ProtocolType.Tcp, adamModbus.GetPort()))
                    {
                        m_statusBarMain.Items[1].BackColor = Color.Lime;
                        m_statusBarMain.Items[1].Text += "Reconnect() done.";
                        // A successful reconnect returns early. The fail count is left unchanged
                        // and the GC check below is skipped for this tick.
                        return;
                    }
                    else
                    {
                        m_statusBarMain.Items[1].BackColor = Color.Yellow;
                        m_statusBarMain.Items[1].Text += "Reconnect() failed!";
                    }
                }
                // A failed reconnect also reaches this point, so that tick counts as one more
                // failure.
                m_iFailCount++;
                m_statusBarMain.Items[1].BackColor = Color.Yellow;
                m_statusBarMain.Items[1].Text += m_iFailCount.ToString() + " failures...";
            }

            // The check is "> 5", so polling is suspended on the sixth consecutive failed tick.
            // Any successful read resets the count to 0.
            if (m_iFailCount > 5)
            {
                timer1.Enabled = false;
                m_statusBarMain.Items[1].BackColor = Color.Red;
                m_statusBarMain.Items[1].ForeColor = Color.White;
                m_statusBarMain.Items[1].Text += " polling suspended!!";
                // The timer is already off while this dialog blocks. Polling restarts only when a
                // later action enables timer1, such as a tab switch, a channel change or an apply
                // button.
                System.Windows.Forms.MessageBox.Show("Failed more than 5 times! Please check the physical connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }

            // A forced collection runs every 50 successful scans.
            if (m_iScanCount % 50 == 0)
            {
                // m_iScanCount does not change on failed ticks. While it sits on a multiple of 50,
                // including 0 before the first success, each failed tick collects too.
                System.GC.Collect();
            }
        }

        /// <summary>
        /// Polls for the Modbus view. It makes one block read of m_iAiTotal registers from
        /// i_AiValueStart and writes each row's raw decimal, hex, scaled value with unit, and range
        /// description. It returns false without touching the grid when the read fails.
        /// </summary>
        private Boolean RefreshModbusValue(Int32 i_AiValueStart, ref DataGridView dgViewModbus)
        {
            Int32 i, iAddr;
            String szRange;
            Int32[] iBufferInput;

            //Read Input Modbus
            if (adamModbus.Modbus().ReadHoldingRegs(i_AiValueStart, m_iAiTotal, out iBufferInput))
            {
                Single fTemp;
                String szFloatFmt;
                iAddr = 40000 + i_AiValueStart;
                for (i = 0; i < m_iAiTotal; i++)
                {
                    szRange = AnalogInput.GetRangeName(m_usRange[i]);
                    Int32 iVal = iBufferInput[i];
                    // The raw register is reinterpreted as 16 bits before scaling with the
                    // channel's cached range code.
                    fTemp = AnalogInput.GetScaledValue(m_usRange[i], (UInt16)iVal);
                    szFloatFmt = AnalogInput.GetFloatFormat(m_usRange[i]);

                    // Column indexes follow the column order set in InitializeComponent: 3
                    // decimal, 4 hex, 5 engineering, 6 description.
                    dgViewModbus.Rows[i].Cells[3].Value = iVal.ToString();
                    // Four-digit uppercase hex, for example 1234 -> "04D2".
                    dgViewModbus.Rows[i].Cells[4].Value = iVal.ToString("X04");
                    // Scaling, format and unit all follow the channel's cached range code, so the
                    // value column matches the channel-setting view.
                    dgViewModbus.Rows[i].Cells[5].Value = fTemp.ToString(szFloatFmt) + " " + AnalogInput.GetUnitName(m_usRange[i]);
                    dgViewModbus.Rows[i].Cells[6].Value = "Enable : " + szRange;

                    iAddr++;
                }

                return true;
            }

            return false;
        }

        private void tabControlChannel_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // Switching grids restarts polling with a cleared failure count, so errors from the
            // other view do not carry over.
            timer1.Enabled = false;
            m_iFailCount = 0;
            timer1.Enabled = true;
        }

        /// <summary>
        /// Builds per-channel limits and units from the cached range codes, then shows the trend
        /// dialog modally. RefreshChannelValue feeds the dialog on any tick that runs while it is
        /// open.
        /// </summary>
        private void btnTrendLog_Click(System.Object sender, System.EventArgs e)
        {
            // Polling stops while the limits are gathered and the dialog is built.
            timer1.Enabled = false;

            Single[] fMax = new Single[m_iAiTotal];
            Single[] fMin = new Single[m_iAiTotal];
            String[] szUnit = new String[m_iAiTotal];
            for (int i = 0; i < m_iAiTotal; i++)
            {
                // Each channel's high and low limits come from its own range code, so channels on
                // different ranges get different limits.
                AnalogInput.GetRangeHighLow(m_usRange[i], out fMax[i], out fMin[i]);
                szUnit[i] = AnalogInput.GetUnitName(m_usRange[i]);
            }
            if (frmWaveScan != null)
            {
                frmWaveScan = null;
            }
            // The dialog receives timer1 and the channel-enable array by reference. ShowDialog
            // blocks until it closes.
            frmWaveScan = new FormWaveScan(m_Adam6000Type.ToString(), ref timer1, ref m_bChEnabled, m_iAiTotal, ref fMax, ref fMin, ref szUnit, m_iTimeout[3]);
            frmWaveScan.ShowDialog();
            // Disposing and clearing the reference after the dialog closes stops later ticks from
            // pushing data to it.
            frmWaveScan.Dispose();
            frmWaveScan = null;

            // Polling restarts at the configured period, whatever the dialog did with the shared
            // timer.
            timer1.Interval = m_iTimeout[3];
            timer1.Enabled = true;
        }

        /// <summary>
        /// Writes the range chosen in cmbxInputRange to the channel chosen in cbxChannel, or to
        /// every channel when "All" is chosen, with polling paused throughout.
        /// </summary>
        private void btnApplyAIConfig_Click(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            ApplyConfig(cbxChannel.SelectedIndex, cmbxInputRange.SelectedIndex, true);
            timer1.Enabled = true;
        }

        /// <summary>
        /// idxRange indexes cmbxInputRange, and the item's code, not its index, is what gets
        /// written.
        /// </summary>
        private void ApplyConfig(Int32 idxChannel, Int32 idxRange, Boolean bShowDone)
        {
            UInt16 uiCode;
            Int32 iIdx;
            // idxChannel == m_iAiTotal means the "All" entry. In that case every channel gets the
            // same code.
            if (idxChannel != m_iAiTotal)   // if not select to "All"
            {
                iIdx = idxChannel;
                uiCode = ((ComboItem)cmbxInputRange.Items[idxRange]).GetCode();

                // Channel n's code is written at m_iAiTypeCode + n, the same register
                // RefreshChannelRange reads.
                if (adamModbus.Modbus().PresetSingleReg(m_iAiTypeCode + idxChannel, uiCode))
                {
                    // Short pause after the write, before reading the range back into m_usRange.
                    // The combo is not re-synced (false).
                    System.Threading.Thread.Sleep(50);
                    if (bShowDone)
                    {
                        System.Windows.Forms.MessageBox.Show("Change range configuration done!", "Information");
                    }
                    // Rereading into the cache keeps the next poll's scaling right without
                    // touching the combo.
                    RefreshChannelRange(iIdx, false);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Change range configuration failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
            else    //select to "All"
            {
                Boolean bSuccess = true;
                uiCode = ((ComboItem)cmbxInputRange.Items[idxRange]).GetCode();

                // A modeless progress window is shown. The loop below blocks the UI thread, so
                // each step calls Update to force a repaint.
                FormPrompt fPmt = new FormPrompt();
                fPmt.label1.Text = "Set Input Range.....";
                fPmt.Show();
                fPmt.IncreaseBar(0);
                fPmt.Update();

                for (iIdx = 0; iIdx < m_iAiTotal; iIdx++)
                {
                    // Channels that already hold the chosen code, according to the cached
                    // m_usRange, are not written.
                    if (uiCode != m_usRange[iIdx])
                    {
                        // The result of each write overwrites bSuccess, so it reflects the last
                        // channel written. If every channel is skipped, it stays true.
                        bSuccess = adamModbus.Modbus().PresetSingleReg(m_iAiTypeCode + iIdx, uiCode);
                        // Writing stops at the first failed channel. Channels written before it
                        // keep the new code, and the cache is not reread on this path.
                        if (bSuccess == false)
                            break;
                        // Pause between consecutive register writes to the module.
                        System.Threading.Thread.Sleep(100);
                    }
                    // Progress is proportional to channels done. For example, with Maximum 100 and
                    // 8 channels, index 4 gives 100 * 4 / 8 = 50.
                    fPmt.IncreaseBar((fPmt.progressBar1.Maximum * (iIdx)) / m_iAiTotal);
                    fPmt.Update();
                }
                // Both branches close the prompt; only the success path shows a full bar first.
                if (bSuccess == true)
                {
                    fPmt.IncreaseBar(100);
                    fPmt.Update();
                    fPmt.Close();
                    fPmt = null;
                }
                else
                {
                    fPmt.Close();
                    fPmt = null;
                }

                // On success every channel's cache is reread, whether or not that channel was
                // written.
                if (bSuccess)
                {
                    if (bShowDone)
                    {
                        System.Windows.Forms.MessageBox.Show("Change range configuration done!", "Information");
                    }
                    // Wait before reading back, then refresh every cached range code so scaling
                    // and labels follow the new setting.
                    System.Threading.Thread.Sleep(500);
                    for (iIdx = 0; iIdx < m_iAiTotal; iIdx++)
                    {
                        RefreshChannelRange(iIdx, false);
                    }
                }
                else
                {
                    // After a failed write the cache is left as it was, including for channels
                    // already changed on the module.
                    System.Windows.Forms.MessageBox.Show("Change range configuration failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Writes the code of the selected burnout item with polling paused, and ApplyBurnout reads
        /// it back.
        /// </summary>
        private void btnApplyBurnoutDetectMode_Click(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            ApplyBurnout(((ComboItem)cmbxBurnoutDetectMode.Items[cmbxBurnoutDetectMode.SelectedIndex]).GetCode(), true);
            timer1.Enabled = true;
        }

        private void dgViewChannelMask_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with RowIndex -1. Only real channel rows change the selected
            // channel.
            if (e.RowIndex < cbxChannel.Items.Count && e.RowIndex < m_iAiTotal && e.RowIndex >= 0)
            {
                // Changing the channel combo raises its SelectedIndexChanged, which reads the
                // channel's range and selects its row in the visible grid.
                cbxChannel.SelectedIndex = e.RowIndex;
            }
        }

        private void dgViewModbusCurrent_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Same bounds as the channel grid: only rows 0 .. m_iAiTotal-1 select a channel.
            if (e.RowIndex < cbxChannel.Items.Count && e.RowIndex < m_iAiTotal && e.RowIndex >= 0)
            {
                // Takes the same route as the channel grid: the combo's change event does the
                // range read and the row selection.
                cbxChannel.SelectedIndex = e.RowIndex;
            }
        }
    }
}
