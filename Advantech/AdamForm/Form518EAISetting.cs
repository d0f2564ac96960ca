/*
 * Configures and polls one analog input module over two sockets. adamModbus carries the value,
 * range, enable-mask and integration registers and the burnout coils, and adamUDP carries the
 * thermocouple-mode, burnout, moving-average and CJC calls. The constructor fixes the register
 * start addresses, and InitialConstructor builds the combos, both grids and the per-channel
 * caches, all sized by the library's channel total. The Load handler then reads every setting and
 * starts timer1. Each tick reads the value registers for the channel tab on show, scales them with
 * the range codes cached in m_usRange and passes them to an open trend or CJC dialog. Apply
 * handlers turn timer1 off, write one setting, read it back on success and turn the timer on
 * again.
 */
#region Using directives
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using Advantech.Adam;
using Advantech.IOUserCtl;
using System.Collections.Generic;
#endregion
namespace Advantech.AdamForm
{
	public class Form518EAISetting : System.Windows.Forms.Form
	{
        /// <summary>
        /// Status item 0 holds the module caption and item 1 the polling status, which is rewritten
        /// on every tick. Item 2 collects notes from failed reads; most of them are appended, so
        /// several failures build up in one string.
        /// </summary>
        private StatusStrip m_statusBarMain;
        /// <summary>
        /// Carries the Configuration and AnalogInput calls for thermocouple mode, burnout, moving
        /// average and CJC values. It is also passed by reference to the calibration dialogs.
        /// </summary>
        private AdamSocket adamUDP;
        /// <summary>
        /// Carries every Modbus register and coil read and write in this form. The timer reconnects
        /// it, and it sends the locate command.
        /// </summary>
        private AdamSocket adamModbus;
        /// <summary>
        /// Module type passed to the library to get the channel total, the range list and the
        /// scaling. It also sets the calibration dialog title.
        /// </summary>
        private Advantech.Adam.Adam500Type m_Adam500Type;
        /// <summary>
        /// Only slot 3 is read, and it is used as the timer1 polling interval in milliseconds.
        /// </summary>
        private int[] m_iTimeout;
        /// <summary>
        /// Channel count reported by the library for m_Adam500Type. It sizes every per-channel
        /// array and grid, and it is also the cbxChannel index of the "All" entry.
        /// </summary>
        private int m_iAiTotal;
        /// <summary>
        /// The register start addresses are set once in the constructor. Every read and write adds
        /// the channel number to them.
        /// </summary>
        private int m_iAiValueStart;
        private int m_iAiRangeCodeStart;
        private int m_iAiBurnoutStart;
        private int m_iAiChEnableStart;
        private int m_iAiAdcSamplingRateStart;
        /// <summary>
        /// Cached enable flags, filled by RefreshChannelEnabled and shared with the trend form.
        /// </summary>
        private bool[] m_bChEnabled;
        /// <summary>
        /// Range code per channel, cached from the range registers. It is used to scale readings,
        /// name ranges and build calibration lists.
        /// </summary>
        private UInt16[] m_usRange;
        /// <summary>
        /// Consecutive failed polls, reset by any successful poll or a tab change.
        /// </summary>
        private int m_iFailCount;
        /// <summary>
        /// Successful polls since Load. It is shown in the status bar and drives the periodic
        /// GC.Collect, and it is never reset after Load.
        /// </summary>
        private int m_iScanCount;

        private System.Windows.Forms.TreeView tcpTree;

        /// <summary>
        /// The CJC dialog, stored for as long as btnCjcCalib_Click shows it. Both refresh methods
        /// check it for null before passing values to it.
        /// </summary>
        private FormCJCCalibrationMultiCh formCJCCalibrationMultiCh;

        /// <summary>
        /// The device list and this device's position in it. The entry is read as AdamInformation
        /// to get the hardware type and firmware bytes.
        /// </summary>
        private ArrayList m_adamList;
        private int m_iIndex;
        private string m_szXmlContent;
        /// <summary>
        /// When this is true, the next tick turns timer1 off and returns without polling. The
        /// constructor sets it to false.
        /// </summary>
        private bool m_bIsJustSaveLoad;
        private Form m_UpdateForm;
        /// <summary>
        /// RefreshChannelValue passes the scaled readings to this dialog, but RefreshModbusValue
        /// does not. The trend therefore moves only when the channel-setting tab was selected as
        /// the dialog opened.
        /// </summary>
        private FormWaveScan frmWaveScan;
        /// <summary>
        /// Number format string handed to the CJC calibration dialog.
        /// </summary>
        private string m_dataFormat = "0.00";
        private Int32 m_iFwVer;
        private Int16 m_iHardwareType;

        // 自行加入
        protected class ComboItem
        {
            /// <summary>
            /// Pairs the range name shown in cmbxInputRange with the range code written to the
            /// range register. ToString supplies the shown text.
            /// </summary>
            protected string m_Name;
            /// <summary>
            /// Range code that ApplyConfig writes to the range register and that
            /// RefreshChannelRange compares with m_usRange to pick the combo item.
            /// </summary>
            protected ushort m_Code;

            public ComboItem(string name, ushort code)
            {
                m_Name = name;
                m_Code = code;
            }

            /// <summary>
            /// RefreshChannelRange calls this to find the combo item whose code equals a channel's
            /// cached range.
            /// </summary>
            public UInt16 GetCode()
            {
                return m_Code;
            }

            public override string ToString()
            {
                return m_Name;
            }
        }

        /// <summary>
        /// Integration code last read from the integration register. RefreshSamplingRate uses it to
        /// pick the milliseconds each enabled group takes.
        /// </summary>
        private Advantech.Adam.Adam500_Integration m_integration;

        /// <summary>
        /// Cache of the moving-average counts, one per channel. The bulk refresh replaces it as a
        /// whole, and the single-channel refresh updates one entry.
        /// </summary>
        private ushort[] m_usMovingAvgSampleCount;

        /// <summary>
        /// These are column indexes of dgViewChannelMask and must follow the designer's column
        /// order.
        /// </summary>
        enum CellIdx
        {
            Enable = 0,
            ChNo = 1,
            Value = 2,
            Description = 3,
            /// <summary>
            /// Only the two moving-average refresh methods fill this column; RefreshSingleChannel
            /// writes just the Value and Description cells.
            /// </summary>
            MovingAvgSampleCount = 4
        }

        /// <summary>
        /// Normal and Enhanced match the item indexes of cmbxThermoMode and the mode index
        /// exchanged with the device. Error is set only locally when the mode read fails.
        /// </summary>
        private enum ThermocoupleMode
        {
            Normal = 0,
            Enhanced = 1,
            Error = 2
        }

      private System.ComponentModel.IContainer components = null;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
      private System.Windows.Forms.Label lblTitle;
      private System.Windows.Forms.Panel panelLocateFunction;
      private System.Windows.Forms.Label label68;
      private System.Windows.Forms.Button btnEnableLocate;
      private System.Windows.Forms.TabControl tabControlMain;
      private System.Windows.Forms.TabPage tabPageAiDo;
      public System.Windows.Forms.ImageList imgListTpg;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
      private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
      private System.Windows.Forms.CheckBox chbxHideSettingPanel;
      private System.Windows.Forms.FlowLayoutPanel flyPanelInfo;
      private System.Windows.Forms.GroupBox gbxAiConfigSetting;
      private System.Windows.Forms.GroupBox gbxAiChannelInfo;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
      private System.Windows.Forms.GroupBox gbxBurnoutSetting;
      private System.Windows.Forms.ComboBox cmbxInputRange;
      private System.Windows.Forms.Button btnApplyAIConfig;
      private System.Windows.Forms.ComboBox cmbxBurnoutDetectMode;
      private System.Windows.Forms.Button btnApplyBurnoutDetectMode;
      private System.Windows.Forms.GroupBox gbxCalibration;
      private System.Windows.Forms.Button btnTrendLog;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
      private System.Windows.Forms.GroupBox gbxIntegration;
      private System.Windows.Forms.ComboBox cmbxIntegrationTime;
      private System.Windows.Forms.Button btnApplyIntegrationTime;
      private System.Windows.Forms.Label label5;
      private System.Windows.Forms.ComboBox cbxChannel;
      private System.Windows.Forms.TabControl tabControlChannel;
      private System.Windows.Forms.TabPage tabPageModbusCurrent;
      /// <summary>
      /// Drives polling. Load sets its interval from m_iTimeout[3], and the apply handlers and
      /// dialog launchers switch it off around their work.
      /// </summary>
      private System.Windows.Forms.Timer timer1;
      private System.Windows.Forms.TabPage tabPageChannelSetting;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
      private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
      private System.Windows.Forms.DataGridView dgViewModbusCurrent;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
      /// <summary>
      /// Row i is channel i. Ticks on the first channel tab write its Value and Description cells,
      /// and the Enable check boxes are the pending mask that Apply sends.
      /// </summary>
      private System.Windows.Forms.DataGridView dgViewChannelMask;
      private System.Windows.Forms.Button btnApplyCh;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
      private System.Windows.Forms.CheckBox cbxSelectAllChSetting;
      private System.Windows.Forms.Button btnResetCh;
      private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCurrentLocation;
      private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCurrentType;
      private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCurrentChNo;
      private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCurrentValueDec;
      private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCurrentValueHex;
      private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCurrentValueEng;
      private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCurrentDescription;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
      private System.Windows.Forms.Button btnCjcCalib;
      private System.Windows.Forms.Panel panel1;
      /// <summary>
      /// Only RefreshSamplingRate writes this box, from the enable flags and the integration code.
      /// </summary>
      private System.Windows.Forms.TextBox txbSamplingRate;
      private Label label3;
      private PictureBox pbxSamplingRateInfo;
      private Button btnSpanCalib;
      private Button btnZeroCalib;
      private DataGridViewCheckBoxColumn ColumnMaskEnable;
      private DataGridViewTextBoxColumn ColumnMaskChNo;
      private DataGridViewTextBoxColumn ColumnMaskRange;
      private DataGridViewTextBoxColumn ColumnMaskChDescription;
      private GroupBox groupBox1;
      private PageSetupDialog pageSetupDialog1;
      private ComboBox cmbxThermoMode;
      private DataGridViewTextBoxColumn ColumMovingAvg;
      private Button btnApplyThermoMode;
      private Panel panel2;
      private Panel panel3;
      private Panel panelChannelSetting;
      private GroupBox gbxInputRange;
      private Label label4;
      private ComboBox cmbxBurnoutEnable;
      private GroupBox gbxMovingAvg;
      /// <summary>
      /// Moving-average count for the selected channel. It is refreshed when the selection changes,
      /// and its two-character limit comes from the designer.
      /// </summary>
      private TextBox txtMovingAvgSampleCnt;
      private PictureBox pbxMovingAvgSampleCnt;
      private Button btnApplyMovingAvg;
      private ThermocoupleMode thmoMode; //0:Normal Mode ,1: Enhanced Mode ,2: Error
      private Panel panelSamplingRate;

      /// <summary>
      /// Stores the shared sockets, status bar and device list, then sets the register addresses
      /// and tooltips before InitialConstructor builds the controls. No call here goes through
      /// adamModbus or adamUDP; the first device reads happen in the Load handler.
      /// </summary>
      public Form518EAISetting(ref StatusStrip statusBarMain, ref TreeView tree, int i_iIndex, ref ArrayList adamList, ref AdamSocket adamUDP, ref AdamSocket adamModbus, Adam500Type i_Adam500Type, int[] i_iTimeout, string i_szXmlContent)
		{
            // The wait cursor stays until Form60XXAIDOSetting_Load resets it after the initial
            // device reads.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			//
			// 完成Windows Form 設計工具窗體支援的必要項
			//
			InitializeComponent();

            m_statusBarMain = statusBarMain;
            this.adamUDP = adamUDP;
            this.adamModbus = adamModbus;
            m_Adam500Type = i_Adam500Type;
            m_iTimeout = i_iTimeout;
            tcpTree = tree;
            m_iIndex = i_iIndex;
            m_adamList = adamList;
            // BitConverter reads the first two bytes of the HardwareType array as one Int16, in
            // the machine's byte order.
            m_iHardwareType = BitConverter.ToInt16(((AdamInformation)adamList[i_iIndex]).HardwareType, 0);
            m_bIsJustSaveLoad = false;
            m_UpdateForm = (Form)this;
            m_szXmlContent = i_szXmlContent;

            // Start addresses of the register map: values at 1, range codes at 201, burnout flags
            // at 201, enable mask at 241. Values and range codes are holding registers while the
            // burnout flags are coils, so the shared 201 is in a different table.
            m_iAiValueStart = 1;
            m_iAiRangeCodeStart = 201;
            m_iAiBurnoutStart = 201;
            // channels mask
            m_iAiChEnableStart = 241;

            // This is a single holding register whose value is the index of cmbxIntegrationTime.
            m_iAiAdcSamplingRateStart = 1005;

            // The grouping this tooltip describes is the one GetEnabledChannelGroupCount computes
            // and RefreshSamplingRate divides by.
            UtClass.SetToolTip(pbxSamplingRateInfo, "Sampling Rate Per Channel",
                "This device has 24 analog input channels, divided into 8 groups.\r\nEach group consists of three channels, following this pattern:\r\n(ch0, ch8, ch16)\r\n(ch1, ch9, ch17)\r\n(ch2, ch10, ch18)\r\n(ch3, ch11, ch19)\r\n(ch4, ch12, ch20)\r\n(ch5, ch13, ch21)\r\n(ch6, ch14, ch22)\r\n(ch7, ch15, ch23)\r\nA group is considered enabled if at least one of its channels is enabled.\r\nSince the total sampling rate is shared, enabling more groups reduces the sampling rate per channel.\r\nFor example, if two groups are enabled with a total sampling rate of 100 SPS (100 Hz),\r\nthen the sampling rate per channel is 100 SPS / 2 = 50 SPS (50 Hz).");


            UtClass.SetToolTip(pbxMovingAvgSampleCnt, "Moving Average Sample Count",
                               "The number of data points used to calculate the moving average. A larger count results in a smoother trend,\r\nwhile a smaller count makes it more responsive to recent changes. When set to 0, the moving average is disabled.");
            //----------------------------
            
           
            InitialConstructor();
        }// END Form518EAISetting

        /// <summary>
        /// Clears the grid and adds one five-cell row per channel. The Channel column gets the
        /// channel number, and the value, description and moving-average cells start blank for
        /// later refreshes to fill. The grid must already have at least five columns, because
        /// Columns[0] to Columns[4] are indexed directly.
        /// </summary>
        private void InitialDataGridviewChannelMaskSetting(int iAiChTotal, ref DataGridView targetDataGridView)
        {
            //------------------------------
            targetDataGridView.Rows.Clear();

            // With sorting off on every column, the row index stays equal to the channel number,
            // and every refresh method relies on that when it indexes Rows[i].
            targetDataGridView.Columns[0].Width = 15;
            targetDataGridView.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;

            targetDataGridView.Columns[1].Width = 15;
            targetDataGridView.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;

            targetDataGridView.Columns[2].Width = 40;
            targetDataGridView.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;

            targetDataGridView.Columns[3].Width = 140;
            targetDataGridView.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;

            targetDataGridView.Columns[4].Width = 140;
            targetDataGridView.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;

            for (int i = 0; i < iAiChTotal; i++)
            {
                // Cell order must match CellIdx: Enable, ChNo, Value, Description,
                // MovingAvgSampleCount. The check box starts false so btnApplyCh_Click can cast it
                // to Boolean before any read.
                DataGridViewRow curGrdViewRow = new DataGridViewRow();
                DataGridViewCell tempDataGridViewCell;
                tempDataGridViewCell = new DataGridViewCheckBoxCell();
                tempDataGridViewCell.Value = false;
                curGrdViewRow.Cells.Add(tempDataGridViewCell);

                tempDataGridViewCell = new DataGridViewTextBoxCell();//0
                // Channel numbers shown start at 0, the same numbering cbxChannel uses.
                tempDataGridViewCell.Value = i.ToString();
                curGrdViewRow.Cells.Add(tempDataGridViewCell);
                tempDataGridViewCell = new DataGridViewTextBoxCell();//1
                tempDataGridViewCell.Value = "";
                curGrdViewRow.Cells.Add(tempDataGridViewCell);
                tempDataGridViewCell = new DataGridViewTextBoxCell();//2
                tempDataGridViewCell.Value = "";
                curGrdViewRow.Cells.Add(tempDataGridViewCell);
                tempDataGridViewCell = new DataGridViewTextBoxCell();//3
                tempDataGridViewCell.Value = "";
                curGrdViewRow.Cells.Add(tempDataGridViewCell);
                targetDataGridView.Rows.Add(curGrdViewRow);
            }
            //------------------------------
        }

        /// <summary>
        /// Builds the register-view grid with one row per channel. Each row holds the register
        /// address, type "AI", channel number, three placeholder value cells and a blank
        /// description. Columns[0] to Columns[6] must exist; the button cell is added only when an
        /// eighth column exists.
        /// </summary>
        private void InitialDataGridviewModbusGeneralRow(int iAiChStart, int iAiChTotal, ref DataGridView targetDataGridView)
        {
            //------------------------------
            targetDataGridView.Rows.Clear();

            targetDataGridView.Columns[0].Width = 50;
            targetDataGridView.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;

            targetDataGridView.Columns[1].Width = 35;
            targetDataGridView.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;

            targetDataGridView.Columns[2].Width = 53;
            targetDataGridView.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;

            targetDataGridView.Columns[3].Width = 63;
            targetDataGridView.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;

            targetDataGridView.Columns[4].Width = 63;
            targetDataGridView.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;

            targetDataGridView.Columns[5].Width = 73;
            targetDataGridView.Columns[5].SortMode = DataGridViewColumnSortMode.NotSortable;

            targetDataGridView.Columns[6].Width = 160;
            targetDataGridView.Columns[6].SortMode = DataGridViewColumnSortMode.NotSortable;

            // dgViewModbusCurrent is built with seven columns, so the button column and its cells
            // are added only for a grid that has an eighth.
            if (targetDataGridView.ColumnCount > 7)
            {
                targetDataGridView.Columns[7].Width = 35;
                targetDataGridView.Columns[7].SortMode = DataGridViewColumnSortMode.NotSortable;
                targetDataGridView.Columns[7].DefaultCellStyle.BackColor = Color.LightGray;
            }
            //------------------------------
            int iAddress = 40000 + iAiChStart;
            for (int i = 0; i < iAiChTotal; i++)
            {
                DataGridViewRow curGrdViewRow = new DataGridViewRow();
                DataGridViewCell tempDataGridViewCell;
                tempDataGridViewCell = new DataGridViewTextBoxCell();//0
                // Addresses are shown in 4xxxx holding-register notation: register 1 appears as
                // 40001, and channel 5 as 40006.
                tempDataGridViewCell.Value = iAddress.ToString();
                curGrdViewRow.Cells.Add(tempDataGridViewCell);
                tempDataGridViewCell = new DataGridViewTextBoxCell();//1
                tempDataGridViewCell.Value = "AI";
                curGrdViewRow.Cells.Add(tempDataGridViewCell);
                tempDataGridViewCell = new DataGridViewTextBoxCell();//2
                tempDataGridViewCell.Value = "" + i.ToString();
                curGrdViewRow.Cells.Add(tempDataGridViewCell);
                tempDataGridViewCell = new DataGridViewTextBoxCell();//3
                // The six-asterisk placeholders stay until the first successful poll of this tab.
                // Disabled channels later show five asterisks instead.
                tempDataGridViewCell.Value = "******";
                curGrdViewRow.Cells.Add(tempDataGridViewCell);
                tempDataGridViewCell = new DataGridViewTextBoxCell();//4
                tempDataGridViewCell.Value = "******";
                curGrdViewRow.Cells.Add(tempDataGridViewCell);
                tempDataGridViewCell = new DataGridViewTextBoxCell();//5
                tempDataGridViewCell.Value = "******";
                curGrdViewRow.Cells.Add(tempDataGridViewCell);
                tempDataGridViewCell = new DataGridViewTextBoxCell();//6
                tempDataGridViewCell.Value = "";
                curGrdViewRow.Cells.Add(tempDataGridViewCell);
                if (targetDataGridView.ColumnCount > 7)
                {
                    tempDataGridViewCell = new DataGridViewButtonCell();//7
                    tempDataGridViewCell.Value = "Ch-" + i.ToString();
                    curGrdViewRow.Cells.Add(tempDataGridViewCell);
                }
                targetDataGridView.Rows.Add(curGrdViewRow);
                iAddress++;
            }
            //------------------------------
        }

        /// <summary>
        /// Fills the range, integration and burnout combos, sets the captions, builds both grids
        /// and allocates the per-channel caches, all sized by the channel total for m_Adam500Type.
        /// It must run before Load, because Load indexes m_usRange, m_bChEnabled and the grid rows.
        /// </summary>
        private void InitialConstructor()
        {
            //------------------------
            cmbxInputRange.Items.Clear();
            m_iFwVer = ((AdamInformation)m_adamList[m_iIndex]).FwVer[1];
            // Item i pairs the range name with the two-byte code at library index i. The combo
            // therefore follows the library's range order, not the numeric order of the codes.
            int iIdxTotal = Advantech.Adam.AnalogInput.GetRangeTotal(m_Adam500Type);
            for (int i = 0; i < iIdxTotal; i++)
            {
                ushort curIdxCode = AnalogInput.GetRangeCode2Byte(m_Adam500Type, i); 
                cmbxInputRange.Items.Add(new ComboItem(Advantech.Adam.AnalogInput.GetRangeName(m_Adam500Type, curIdxCode), curIdxCode));
            }
            
            cmbxIntegrationTime.Items.Clear();
            // These items replace the designer's list. ApplyIntegration writes the selected index
            // as the register value, so this order must match the device's integration codes.
            cmbxIntegrationTime.Items.Add("10SPS(50/60Hz rejection)");
            cmbxIntegrationTime.Items.Add("100SPS");
            cmbxIntegrationTime.Items.Add("160SPS");

            // The designer creates the CJC button hidden, and it becomes visible here.
            btnCjcCalib.Visible = true;

            // ApplyBurnout casts the index to Adam4100_BurnoutMap, and
            // RefreshBurnoutDetectionValue maps DownScale to index 0. Down Scale must stay first.
            cmbxBurnoutDetectMode.Items.Add("Down Scale");
            cmbxBurnoutDetectMode.Items.Add("Up Scale");

            // These assignments replace the designer's placeholder captions; status item 0 gets
            // the module caption.
            lblTitle.Text = "ADAM-518E (MODBUS)";
            m_statusBarMain.Items[0].Text = "ADAM-518E:";
            this.tabControlMain.TabPages[0].Text = "ADAM-518E";
            //------------------------
            cbxChannel.Items.Clear();
            m_iAiTotal = AnalogInput.GetChannelTotal(m_Adam500Type);
            InitialDataGridviewChannelMaskSetting(m_iAiTotal, ref dgViewChannelMask);
            InitialDataGridviewModbusGeneralRow(m_iAiValueStart, m_iAiTotal, ref dgViewModbusCurrent);
            for (int i = 0; i < m_iAiTotal; i++)
            {
                cbxChannel.Items.Add(i.ToString());
            }
           
            // "All" sits at index m_iAiTotal. ApplyConfig and ApplyMovingAvg treat that index as
            // every channel, and cbxChannel_SelectedIndexChanged ignores it.
            cbxChannel.Items.Add("All");
            // Until Load reads the device, every channel counts as disabled with range code 0.
            m_bChEnabled = new Boolean[m_iAiTotal];
            m_usRange = new UInt16[m_iAiTotal];

            m_usMovingAvgSampleCount = new UInt16[m_iAiTotal];
        }// END "INITIAL" fun

        /// <summary>
        /// Switches the zero, span and CJC calibration buttons together. Load calls it with the
        /// result of ClassBasicFcn.GetEnableCalibrationKey, and because it is public, other code
        /// can toggle them too.
        /// </summary>
        public void EnableCalibration(bool bEnable)
        {
            btnCjcCalib.Enabled = bEnable;
            btnSpanCalib.Enabled = bEnable;
            btnZeroCalib.Enabled = bEnable;

        }

        #region 事件
        /// <summary>
        /// Reads every device setting in a fixed order, resets both poll counters and only then
        /// starts timer1. The first tick therefore already has range codes, enable flags and the
        /// integration code cached.
        /// </summary>
        private void Form60XXAIDOSetting_Load(object sender, System.EventArgs e)
        {
            // The loop starts at 1 because setting cbxChannel.SelectedIndex to 0 below raises
            // cbxChannel_SelectedIndexChanged. That handler reads channel 0's range code and
            // moving-average count and selects its range in the combo.
            for (int i = 1; i < m_iAiTotal; i++)
            {
                // Passing false caches each range code without moving the range combo, which is
                // left for channel 0's selection below.
                RefreshChannelRange(i, false);
            }
            // The handler also sets timer1.Enabled to true. The reads below still finish first,
            // because Tick cannot run until Load returns to the message loop.
            cbxChannel.SelectedIndex = 0;

            // This must run before RefreshChannelEnabled, because that method computes the
            // sampling rate from m_integration.
            RefreshIntegration();
            // If the mode read fails, thmoMode becomes Error and cmbxThermoMode keeps its empty
            // designer selection.
            RefreshThermocoupleMode();
            RefreshBurnoutDetectionValue();
            RefreshChannelEnabled(m_iAiTotal, ref dgViewChannelMask);

            // This rewrites the moving-average column for all channels, channel 0 included, which
            // the selection above has already filled.
            RefreshMovingAvgSampleCount();

            m_iFailCount = 0;
            m_iScanCount = 0;

            // m_iTimeout[3] is the polling interval in milliseconds, and btnTrendLog_Click
            // restores it from the same slot.
            timer1.Interval = m_iTimeout[3];

            // The key's value decides whether the zero, span and CJC buttons can be clicked when
            // the form opens.
            EnableCalibration(ClassBasicFcn.GetEnableCalibrationKey());

            // All initial reads are done at this point, so the cursor set in the constructor can
            // go back to the default.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

            // This keeps polling on whatever state the selection handler left the timer in.
            timer1.Enabled = true;
			
		}// END Form60XXAIDOSetting_Load
        /// <summary>
        /// Hiding the settings group changes visibility only; polling and the cached state go on
        /// unchanged.
        /// </summary>
        private void chbxHideSettingPanel_CheckedChanged(object sender, EventArgs e)
        {
            gbxAiConfigSetting.Visible = !chbxHideSettingPanel.Checked;
        }

        /// <summary>
        /// Reads the integration register and copies it into m_integration and the integration
        /// combo. On a failed read both keep their previous values and a note goes to status item
        /// 2.
        /// </summary>
        private void RefreshIntegration()
        {
            Int32[] iValue;
            if (adamModbus.Modbus().ReadHoldingRegs(m_iAiAdcSamplingRateStart, 1, out iValue))
            {
                try
                {
                    // The cast to byte keeps only the low byte of the register as the integration
                    // code.
                    m_integration = (Advantech.Adam.Adam500_Integration)((byte)iValue[0]);
                    // A code outside the three items throws here. The catch leaves the combo
                    // unchanged, while m_integration already holds the new code.
                    cmbxIntegrationTime.SelectedIndex = (int)m_integration;
                }
                catch
                {
                }
            }
            else
            {
                // Appending lets notes from several failed reads in one Load sit side by side in
                // item 2.
                m_statusBarMain.Items[2].Text += "GetIntegrationTime() failed;";
            }
        }
        /// <summary>
        /// The mode index read through adamUDP is used as the combo index and also as the
        /// ThermocoupleMode value, so cmbxThermoMode must keep the order Normal, Enhanced.
        /// </summary>
        private void RefreshThermocoupleMode()
        {
             int enumIndex;
           if (adamUDP.Configuration().GetThermocoupleMode(out enumIndex))
            {  
                cmbxThermoMode.SelectedIndex = enumIndex;
                thmoMode = (ThermocoupleMode)enumIndex;
            }
            else
            {
                m_statusBarMain.Items[2].Text += "GetThermocoupleMode() failed;";
                thmoMode = ThermocoupleMode.Error;
            }
        }
        /// <summary>
        /// Makes two separate reads, the burnout map and then the enable flag. Either can fail
        /// without affecting the other, and each failure appends its own note.
        /// </summary>
        private void RefreshBurnoutDetectionValue()
        {
            Advantech.Adam.Adam4100_BurnoutMap burOutMap;
            if (adamUDP.AnalogInput().GetBurnoutMap(out burOutMap))
            {
                // Any map other than DownScale is shown as Up Scale.
                if (burOutMap == Adam4100_BurnoutMap.DownScale)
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


            bool bBurnEnable;  // burnout enable
            if (adamUDP.AnalogInput().GetBurnoutDetect(out bBurnEnable))
            {
                if (bBurnEnable)
                {
                    // Index 1 is "Enable" and 0 is "Disable", in the order the designer adds the
                    // cmbxBurnoutEnable items.
                    cmbxBurnoutEnable.SelectedIndex = 1;
                }
                else
                {
                    cmbxBurnoutEnable.SelectedIndex = 0;
                }
            }
            else
            {
                m_statusBarMain.Items[2].Text += "GetBurnoutDetect() failed;";
            }
        }

        /// <summary>
        /// Reads the value registers and burnout coils for the channel tab and scales each raw
        /// value with its cached range code. Readings go to any open trend or CJC dialog. Returns
        /// false only when the value read fails.
        /// </summary>
        private Boolean RefreshChannelValue(int iAiChStart, int iAiStatusStart, int iAiChTotal)
        {
            int iStartAd = iAiChStart;
            Int32 i;

            Int32[] iAiData;
            float[] fCurAiValue = new float[iAiChTotal];
            Boolean[] iAiStatus = new Boolean[iAiChTotal];
            
            //------------
            if (adamModbus.Modbus().ReadHoldingRegs(iStartAd, iAiChTotal, out iAiData))
            {
                for (i = 0; i < iAiChTotal; i++)
                {
                    // Scaling uses the cached m_usRange. A range changed outside this form is
                    // scaled with the old code until that channel's range is read again.
                    fCurAiValue[i] = AnalogInput.GetScaledValue(m_Adam500Type, m_usRange[i], (UInt16)iAiData[i]);
                }
                // frmWaveScan is non-null only while the trend dialog opened by btnTrendLog_Click
                // is showing.
                if (frmWaveScan != null)
                {
                    Double[] fDAiValue = new Double[fCurAiValue.Length];
                    for (i = 0; i < fCurAiValue.Length; i++)
                    {
                        fDAiValue[i] = (Double)fCurAiValue[i];
                    }
                    frmWaveScan.RefreshWaveScanGraph(fDAiValue);
                }

                // Coil i set means channel i is open circuit, and it is passed on as status bit
                // 0x08. If this read fails the grid keeps its last text, but the poll still
                // returns true.
                if (adamModbus.Modbus().ReadCoilStatus(iAiStatusStart, iAiChTotal, out iAiStatus))
                {
                    for (i = 0; i < iAiChTotal; i++)
                    {
                        UInt16 iAiCurStatus = 0;
                        if (iAiStatus[i]) iAiCurStatus = 8;//burnout code
                        RefreshSingleChannel(i, ref dgViewChannelMask, fCurAiValue[i], iAiCurStatus);
                    }
                }
                // Here every channel's scaled value reaches the CJC dialog, disabled ones
                // included, while RefreshModbusValue sends 0 for disabled channels.
                if (formCJCCalibrationMultiCh != null)
                {
                    Double[] fAiValue = new Double[fCurAiValue.Length];
                    for (i = 0; i < fCurAiValue.Length; i++)
                    {
                        fAiValue[i] = (Double)fCurAiValue[i];
                    }
                    formCJCCalibrationMultiCh.RefreshMeasuredValue(fAiValue);
                    // fCurAiValue is reused for the CJC temperatures, so the measured values must
                    // be copied into fAiValue before this call.
                    adamUDP.AnalogInput().GetCJCValue(out fCurAiValue);
                    formCJCCalibrationMultiCh.RefreshCjcTemperature(fCurAiValue);
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Fills one row of dgViewChannelMask from a scaled value and a status bit set. It relies
        /// on m_usRange and m_bChEnabled for that channel.
        /// </summary>
        private void RefreshSingleChannel(int i_iIndex, ref DataGridView dgViewChannelMask, float i_fValue, UInt16 i_iAiStatus)
        {
            String strTemp;
            String strValue = string.Empty;
            String strFormat;
            String strSep = " , ";
            // This GetRangeName overload takes only the code, unlike the one that fills
            // cmbxInputRange, which also takes the module type.
            strTemp = AnalogInput.GetRangeName(m_usRange[i_iIndex]);
            // Disabled channels show an empty value, and the description still names their range.
            if (m_bChEnabled[i_iIndex])
            {
                if (i_iAiStatus == 0)
                {
                    strValue = "";
                    // The second section formats negative numbers. Example: 3.14159 shows as 3.14
                    // and -1.5 as -1.50, each followed by the range's unit name.
                    strFormat = "0.00;-0.00";
                    dgViewChannelMask.Rows[i_iIndex].Cells[(int)CellIdx.Value].Value = i_fValue.ToString(strFormat) + " " + AnalogInput.GetUnitName(m_usRange[i_iIndex]);
                }
                else
                {
                    // The checks are exclusive, so only the first set flag in this order is shown:
                    // UART timeout, over range, under range, open circuit, calibration error.
                    if ((i_iAiStatus & 0x01) == 0x01)
                    {
                        strValue = "Fail to provide AI value (UART timeout)";
                    }
                    else if ((i_iAiStatus & 0x02) == 0x02)
                    {
                        if (strValue == "")
                            strValue = "Over Range";
                        else
                            strValue += strSep + "Over Range";
                    }
                    else if ((i_iAiStatus & 0x04) == 0x04)
                    {
                        if (strValue == "")
                            strValue = "Under Range";
                        else
                            strValue += strSep + "Under Range";
                    }
                    else if ((i_iAiStatus & 0x08) == 0x08)
                    {
                        if (strValue == "")
                            strValue = "Open Circuit (Burnout)";
                        else
                            strValue += strSep + "Open Circuit (Burnout)";
                    }
                    else if ((i_iAiStatus & 0x200) == 0x200)
                    {
                        if (strValue == "")
                            strValue = "Zero/Span Calibration Error";
                        else
                            strValue += strSep + "Zero/Span Calibration Error";
                    }

                    // A status whose only set bits are outside the five checked here leaves
                    // strValue empty, so the cell is blanked. Example: a status of 0x10 shows
                    // nothing.
                    dgViewChannelMask.Rows[i_iIndex].Cells[(int)CellIdx.Value].Value = strValue;
                }
                dgViewChannelMask.Rows[i_iIndex].Cells[(int)CellIdx.Description].Value = "Enable : " + strTemp;
            }
            else
            {
                dgViewChannelMask.Rows[i_iIndex].Cells[(int)CellIdx.Value].Value = string.Empty;
                dgViewChannelMask.Rows[i_iIndex].Cells[(int)CellIdx.Description].Value = "Disable : " + strTemp;
            }
        }

        /// <summary>
        /// Reads the enable mask into m_bChEnabled, the grid's Enable column and the sampling-rate
        /// box. The mask is one register, plus a second one above 16 channels. If either read
        /// fails, none of these are changed.
        /// </summary>
        private Boolean RefreshChannelEnabled(int iAiChTotal, ref DataGridView targetDataGridView)
        {
            Byte[] iHoldingRegs = null;
            Byte[] iHoldingRegs2 = null;
            //------------------------
            if (adamModbus.Modbus().ReadHoldingRegs(m_iAiChEnableStart, 1, out iHoldingRegs))
            {
                if (iAiChTotal > 16)
                {
                    if (!adamModbus.Modbus().ReadHoldingRegs(m_iAiChEnableStart + 1, 1, out iHoldingRegs2))
                    {
                        m_statusBarMain.Items[2].Text += "ReadInputRegs() for high part failed;";
                        return false;
                    }
                }

                //-----------------------
                for (int i = 0; i < Math.Min(iAiChTotal, 8); i++)
                {
                    // Each register arrives as two bytes, high byte first as Modbus sends it, so
                    // byte 1 holds channels 0-7 and byte 0 holds channels 8-15. Example: a
                    // register value of 0x0103 enables channels 0, 1 and 8.
                    if ((iHoldingRegs[1] & (1 << i)) > 0)

                        m_bChEnabled[i] = true;
                    else
                        m_bChEnabled[i] = false;
                }

                if (iAiChTotal > 8)
                {
                    for (int i = 8; i < iAiChTotal; i++)
                    {
                        if ((iHoldingRegs[0] & (1 << (i - 8))) > 0)
                            m_bChEnabled[i] = true;
                        else
                            m_bChEnabled[i] = false;
                    }
                }

                if (iAiChTotal > 16)
                {
                    for (int i = 16; i < iAiChTotal; i++)
                    {
                        // Only byte 1 (bits 0-7) of the second register is used, which maps
                        // channels 16 to 23.
                        if ((iHoldingRegs2[1] & (1 << (i - 16))) > 0)
                            m_bChEnabled[i] = true;
                        else
                            m_bChEnabled[i] = false;
                    }
                }

                for (int i = 0; i < iAiChTotal; i++)
                {
                    // Writing the Enable cells from the device mask throws away unsent check-box
                    // edits. btnResetCh_Click and a return to the first tab rely on that to revert
                    // them.
                    targetDataGridView.Rows[i].Cells[(int)CellIdx.Enable].Value = m_bChEnabled[i];
                    if (!m_bChEnabled[i])
                    {
                        // A disabled row loses its value text at once instead of waiting for the
                        // next tick.
                        targetDataGridView.Rows[i].Cells[(int)CellIdx.Value].Value = string.Empty;
                    }
                }
                RefreshSamplingRate(m_bChEnabled);
                return true;
            }
            m_statusBarMain.Items[2].Text += "ReadInputRegs() failed;";
            return false;
        }
        private void RefreshSamplingRate(bool[] m_bEnabled)
        {
            int iAiChGroup = m_iAiTotal / 8;
            // This is the time in milliseconds each enabled group takes. 100 applies to every
            // integration other than Hz60 and HighSpeed.
            Double iSamplingRate = 100;
            Double dEnableCount = 0;
            if (m_integration == Adam500_Integration.Hz60)
            {
                iSamplingRate = 10;
            }
            else if (m_integration == Adam500_Integration.HighSpeed)
            {
                iSamplingRate = 6.25;
            }
            // Rate per channel = 1000 / (enabled groups x ms per group). Example: 3 groups at 10
            // ms give 1000 / 30 = 33.333 Hz, and 2 groups at 6.25 ms give 80 Hz.
            dEnableCount = GetEnabledChannelGroupCount(m_bEnabled) * iSamplingRate;
            Double dTemp = 0;
            // With no channel enabled the product is 0, and the box shows "0 Hz" instead of an
            // infinite quotient.
            if (dEnableCount != 0)
            {
                dTemp = 1000 / dEnableCount;
                
            }
            // The 0.### format drops trailing zeros: 33.3333 shows as 33.333, 80 as 80 and 0 as 0.
            txbSamplingRate.Text = dTemp.ToString("0.###") + " Hz";
        }
        /// <summary>
        /// Channels form 8 groups (g, g+8, g+16, ...), and a group counts once if any member is
        /// enabled. Example: channels 1 and 17 enabled give 1 group. This assumes m_iAiTotal is a
        /// multiple of 8 and m_bEnabled has at least m_iAiTotal entries.
        /// </summary>
        private int GetEnabledChannelGroupCount(bool[] m_bEnabled)
        {
            // This is the channel count of each group. With 24 channels it is 3, so group g is
            // checked at g, g+8 and g+16.
            int iGroupCount = m_iAiTotal / 8;
            int iEnabledGroupCount = 0;
            for (int iGroupIndex = 0; iGroupIndex < 8; iGroupIndex++)
            {
                bool isGroupEnabled = false;
                for (int iSubIndex = 0; iSubIndex < iGroupCount; iSubIndex++)
                {
                    int iChannelIndex = iSubIndex * 8 + iGroupIndex;
                    if (m_bEnabled[iChannelIndex])
                    {
                        isGroupEnabled = true;
                        break;
                    }
                }
                if (isGroupEnabled)
                {
                    iEnabledGroupCount++;
                }
            }

            return iEnabledGroupCount;
        }

        private void cbxSelectAllChSetting_CheckedChanged(object sender, System.EventArgs e)
        {
            // This only edits the grid. Nothing reaches the device until Apply is pressed.
            for (int i = 0; i < dgViewChannelMask.Rows.Count; i++)
            {
                dgViewChannelMask.Rows[i].Cells[0].Value = cbxSelectAllChSetting.Checked;
            }
        }
        /// <summary>
        /// Loads the selected channel's range into cmbxInputRange and its moving-average count into
        /// the text box, with polling off during the two reads.
        /// </summary>
        private void cbxChannel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Choosing "All" leaves the panel showing the previously selected channel's values.
            if (cbxChannel.SelectedIndex != m_iAiTotal)
            {
                timer1.Enabled = false;
                // True moves the range combo to the item that carries the code read. If no item
                // carries it, the combo keeps its previous selection.
                RefreshChannelRange(cbxChannel.SelectedIndex, true);
                RefreshMovingAvgTime(cbxChannel.SelectedIndex, true);
                // The matching row is selected in whichever channel tab is showing.
                if (cbxChannel.SelectedIndex >= 0)
                {
                    if (tabControlChannel.SelectedIndex == 0)
                    {
                        dgViewChannelMask.Rows[cbxChannel.SelectedIndex].Selected = true;
                    }
                    else if(tabControlChannel.SelectedIndex == 1)
                    {
                        dgViewModbusCurrent.Rows[cbxChannel.SelectedIndex].Selected = true;
                    }
                }

                // The timer is turned on unconditionally here, even if it was off before the
                // selection changed.
                timer1.Enabled = true;
            }
        }
        /// <summary>
        /// Reads one channel's range register into m_usRange; with i_bRefresh true it also selects
        /// the matching combo item. A failed read leaves the cache and combo unchanged and reports
        /// nothing.
        /// </summary>
        private void RefreshChannelRange(int i_iChannel, Boolean i_bRefresh)
        {
            Int32[] iTemp;
            if (adamModbus.Modbus().ReadHoldingRegs(m_iAiRangeCodeStart + i_iChannel, 1, out iTemp))
            {
                // Convert.ToUInt16 throws OverflowException for any value outside 0 to 65535.
                m_usRange[i_iChannel] = Convert.ToUInt16(iTemp[0]);
                if (i_bRefresh)
                {
                    // The search is linear, and the first item carrying the code wins.
                    for (int i = 0; i < cmbxInputRange.Items.Count; i++)
                    {
                        if (((ComboItem)(cmbxInputRange.Items[i])).GetCode() == m_usRange[i_iChannel])
                        {
                            cmbxInputRange.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes the integration code, then reads it back so that m_integration and the combo show
        /// what the device holds. The sampling rate is then recomputed from the cached enable
        /// flags.
        /// </summary>
        private void ApplyIntegration(int iIntegration, bool bShowDone)
        {
            if (adamModbus.Modbus().PresetSingleReg(m_iAiAdcSamplingRateStart, iIntegration))
            {
                if (bShowDone)
                {
                    MessageBox.Show("Change integration done!", "Information");
                }
                RefreshIntegration();
                RefreshSamplingRate(m_bChEnabled);
            }
            else
            {
                MessageBox.Show("Change integration failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }
        /// <summary>
        /// Maps the detect-mode combo to an Adam6018P_BurnoutStatus set. Index 0 gives Disable, 1
        /// gives the up-scale combination, and any other index gives the same combination without
        /// IsUpScale.
        /// </summary>
        private void ApplyBurnout6018P(bool bShowDone)
        {
            Advantech.Adam.Adam6018P_BurnoutStatus enumValue;
            if (cmbxBurnoutDetectMode.SelectedIndex == 0)
            {
                enumValue = Adam6018P_BurnoutStatus.Disable;
            }
            else if (cmbxBurnoutDetectMode.SelectedIndex == 1)
            {
                enumValue = Adam6018P_BurnoutStatus.UpScaleModule | Adam6018P_BurnoutStatus.HaveTM | Adam6018P_BurnoutStatus.Ch0IsNotTM | Adam6018P_BurnoutStatus.IsUpScale;
            }
            else
            {
                enumValue = Adam6018P_BurnoutStatus.UpScaleModule | Adam6018P_BurnoutStatus.HaveTM | Adam6018P_BurnoutStatus.Ch0IsNotTM;
            }

            // For either non-Disable value, AllEnableForThermocoupleType is written first and the
            // chosen value second. If the first write fails, the method returns before the second.
            if ((enumValue == (Adam6018P_BurnoutStatus.UpScaleModule | Adam6018P_BurnoutStatus.HaveTM | Adam6018P_BurnoutStatus.Ch0IsNotTM | Adam6018P_BurnoutStatus.IsUpScale)) || (enumValue == (Adam6018P_BurnoutStatus.UpScaleModule | Adam6018P_BurnoutStatus.HaveTM | Adam6018P_BurnoutStatus.Ch0IsNotTM)))
            {
                //set new reg-8 for 6018P. 
                if (!adamUDP.AnalogInput().SetBurnoutDetect6018P(Advantech.Adam.Adam6018P_BurnoutStatus.AllEnableForThermocoupleType))
                {
                    MessageBox.Show("Change burnout failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return;
                }
            }

            if (adamUDP.AnalogInput().SetBurnoutDetect6018P(enumValue))
            {
                if (bShowDone)
                {
                    MessageBox.Show("Change burnout done!", "Information");
                }
                RefreshBurnoutDetectionValue();
            }
            else
            {
                MessageBox.Show("Change burnout failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }
        private void ApplyBurnout(bool bBurnEnable, int iBurnout, bool bShowDone)
        {
            // The enable flag is written before the map. If the map write fails, the device keeps
            // the new enable flag.
            if (adamUDP.AnalogInput().SetBurnoutDetect(bBurnEnable))
            {
                // The byte cast turns an index of -1, meaning nothing is selected, into 255 before
                // it becomes an Adam4100_BurnoutMap.
                if (adamUDP.AnalogInput().SetBurnoutMap((Adam4100_BurnoutMap)(Byte)iBurnout))
                {
                    if (bShowDone)
                    {
                        MessageBox.Show("Change burnout setting done!", "Information");
                    }
                    // After a write both combos are read back, so they show the device's state
                    // rather than what the user picked.
                    RefreshBurnoutDetectionValue();
                }
                else
                {
                    MessageBox.Show("Change burnout setting failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                MessageBox.Show("Change burnout setting failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }
        /// <summary>
        /// Polling stays off across the write, its read-back and the message boxes ApplyIntegration
        /// shows.
        /// </summary>
        private void btnApplyIntegrationTime_Click(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            // The combo index is sent unchanged as the integration register value.
            ApplyIntegration(cmbxIntegrationTime.SelectedIndex, true);
            timer1.Enabled = true;
        }

        /// <summary>
        /// Polls whichever channel tab is showing and counts consecutive failures.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {

            Boolean bIsSuccess = false;

            // When the flag is set, the tick stops polling before it touches the status bar or
            // either counter.
            if (m_bIsJustSaveLoad)
            {
                timer1.Enabled = false;
                return;
            }

            m_statusBarMain.Items[1].ForeColor = Color.Black;
            // Status item 1 is rebuilt from scratch on every tick and then extended with the
            // result of the poll.
            m_statusBarMain.Items[1].Text = "Polling (Interval=" + timer1.Interval.ToString() + "ms): ";
            if (tabControlChannel.SelectedIndex == 0)
            {
                bIsSuccess = RefreshChannelValue(m_iAiValueStart, m_iAiBurnoutStart, m_iAiTotal);
            }
            else if (tabControlChannel.SelectedIndex == 1)
            {
                // The register view reads only the value registers; burnout coils are read only on
                // the first tab.
                bIsSuccess = RefreshModbusValue(m_iAiValueStart, ref dgViewModbusCurrent);
            }


            //----------------------------------------------------
            if (bIsSuccess)
            {
                m_iScanCount++;
                m_iFailCount = 0;
                m_statusBarMain.Items[1].BackColor = Color.Lime;
                m_statusBarMain.Items[1].Text += m_iScanCount.ToString() + " times...";
            }
            else
            {
                // Reconnect is tried only when the socket reports it is disconnected. A successful
                // reconnect returns without touching either counter, so the next tick retries the
                // read.
                if (adamModbus != null)
                {
                    if (!adamModbus.Connected)
                    {
                        // Disconnect runs first, then Connect reopens TCP with the IP and port the
                        // socket itself reports.
                        adamModbus.Disconnect();
                        if (adamModbus.Connect(adamModbus.GetIP(), System.Net.Sockets.ProtocolType.Tcp, adamModbus.GetPort()))
                        {
                            m_statusBarMain.Items[1].BackColor = Color.Lime;
                            m_statusBarMain.Items[1].Text += "Reconnect() done.";
                            return;
                        }
                        else
                        {
                            m_statusBarMain.Items[1].BackColor = Color.Yellow;
                            m_statusBarMain.Items[1].Text += "Reconnect() failed!";
                        }
                    }
                }
                // A failed reconnect falls through to here and still counts as one failure.
                m_iFailCount++;
                m_statusBarMain.Items[1].BackColor = Color.Yellow;
                m_statusBarMain.Items[1].Text += m_iFailCount.ToString() + " failures...";
            }

            // Six consecutive failed polls stop the timer, and any successful poll resets
            // m_iFailCount to 0.
            if (m_iFailCount > 5)
            {
                timer1.Enabled = false;
                m_statusBarMain.Items[1].BackColor = Color.Red;
                m_statusBarMain.Items[1].ForeColor = Color.White;
                m_statusBarMain.Items[1].Text += " polling suspended!!";
                // timer1 is already off, so no further ticks fire while this modal message box
                // waits.
                MessageBox.Show("Failed more than 5 times! Please check the physical connection!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }

            // This is also true while m_iScanCount is 0, or while it sits on a multiple of 50
            // during failures, so each of those ticks collects.
            if (m_iScanCount % 50 == 0)
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Fills the register-view grid. Enabled channels get the decimal, hex and scaled value,
        /// and disabled ones get asterisks. It returns false only when the value read fails, and
        /// burnout coils play no part here.
        /// </summary>
        private Boolean RefreshModbusValue(int i_AiValueStart, ref DataGridView dgViewModbus)
        {
            int i, iAiValue;
            String strTemp;
            Int32[] iAiData;
            float[] iCurAiValue = new float[m_iAiTotal];
            if (adamModbus.Modbus().ReadHoldingRegs(i_AiValueStart, m_iAiTotal, out iAiData))
            {
                int iStartAd = 40000 + i_AiValueStart;
                for (i = 0; i < m_iAiTotal; i++)
                {
                    strTemp = Advantech.Adam.AnalogInput.GetRangeName(m_usRange[i]);
                    // Disabled channels keep 0 in iCurAiValue, and the CJC form receives that 0 as
                    // their measured value.
                    if (m_bChEnabled[i])
                    {
                        iAiValue = iAiData[i];
                        // This GetScaledValue overload takes only the range code, unlike the one
                        // in RefreshChannelValue, which also passes m_Adam500Type.
                        iCurAiValue[i] = Advantech.Adam.AnalogInput.GetScaledValue(m_usRange[i], (UInt16)iAiValue);
                        strTemp = "0.00;-0.00";
                        dgViewModbus.Rows[i].Cells[3].Value = iAiValue.ToString();
                        // Example: a raw value of 4660 shows as 1234 in the hex column.
                        dgViewModbus.Rows[i].Cells[4].Value = iAiValue.ToString("X04");
                        dgViewModbus.Rows[i].Cells[5].Value = iCurAiValue[i].ToString(strTemp) + " " + Advantech.Adam.AnalogInput.GetUnitName(m_usRange[i]);
                        dgViewModbus.Rows[i].Cells[6].Value = "Enable : " + Advantech.Adam.AnalogInput.GetRangeName(m_usRange[i]);
                    }
                    else
                    {
                        dgViewModbus.Rows[i].Cells[3].Value = "*****";
                        dgViewModbus.Rows[i].Cells[4].Value = "*****";
                        dgViewModbus.Rows[i].Cells[5].Value = "*****";
                        dgViewModbus.Rows[i].Cells[6].Value = "Disable : " + Advantech.Adam.AnalogInput.GetRangeName(m_usRange[i]);
                    }
                    iStartAd++;

                }
                if (formCJCCalibrationMultiCh != null)
                {
                    Double[] fAiValue = new Double[iCurAiValue.Length];
                    for (i = 0; i < iCurAiValue.Length; i++)
                    {
                        fAiValue[i] = (Double)iCurAiValue[i];
                    }
                    formCJCCalibrationMultiCh.RefreshMeasuredValue(fAiValue);
                    // iCurAiValue is overwritten with CJC temperatures here, after the measured
                    // values were copied into fAiValue.
                    adamUDP.AnalogInput().GetCJCValue(out iCurAiValue);
                    formCJCCalibrationMultiCh.RefreshCjcTemperature(iCurAiValue);
                }

                return true;
            }
            return false;
        }

        #region calibration
        /// <summary>
        /// Opens the multi-ADC span calibration dialog with items built for each channel and holds
        /// polling off until the modal dialog closes.
        /// </summary>
        private void btnSpanCalib_Click(object sender, System.EventArgs e)
        {
            String strModuleName = "";
            FormAICalibrationMultiAdc.CaliType caliType = FormAICalibrationMultiAdc.CaliType.Span;
            timer1.Enabled = false;
            // strModuleName stays empty for any other module type.
            if (m_Adam500Type == Adam500Type.Adam518)
            {
                strModuleName = "ADAM-518 span calibration";
            }

            // Error counts as not enhanced.
            bool isEnhanceMode = (thmoMode == ThermocoupleMode.Enhanced);
            // Calibration items are built from the cached m_usRange, which is not re-read here.
            List<CalibrationItem> caliItemList = FormAICalibrationMultiAdc.BuildCalibItemList(m_usRange, m_Adam500Type, caliType, isEnhanceMode);

            // After the dialog closes, this form reads no setting back from the device.
            FormAICalibrationMultiAdc formAICalibrationMultiAdc = new FormAICalibrationMultiAdc(ref adamUDP, caliType, strModuleName, caliItemList);
            formAICalibrationMultiAdc.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            formAICalibrationMultiAdc.Dispose();

            timer1.Enabled = true;
        }

        /// <summary>
        /// Same flow as btnSpanCalib_Click, with CaliType.Zero and a zero-calibration title.
        /// </summary>
        private void btnZeroCalib_Click(object sender, System.EventArgs e)
        {
            String strModuleName = "";
            FormAICalibrationMultiAdc.CaliType caliType = FormAICalibrationMultiAdc.CaliType.Zero;
            timer1.Enabled = false;
            if (m_Adam500Type == Adam500Type.Adam518)
            {
                strModuleName = "ADAM-518 zero calibration";
            }

            bool isEnhanceMode = (thmoMode == ThermocoupleMode.Enhanced);
            List<CalibrationItem> caliItemList = FormAICalibrationMultiAdc.BuildCalibItemList(m_usRange, m_Adam500Type, caliType, isEnhanceMode);

            FormAICalibrationMultiAdc formAICalibrationMultiAdc = new FormAICalibrationMultiAdc(ref adamUDP, caliType, strModuleName, caliItemList);
            formAICalibrationMultiAdc.ShowDialog();
            formAICalibrationMultiAdc.Dispose();

            timer1.Enabled = true;

        }
        #endregion

        #region apply method
        private void btnApplyThermoMode_Click(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            // The combo index is sent as the thermocouple mode index.
            ApplyThermocoupleMode(cmbxThermoMode.SelectedIndex,true);
            timer1.Enabled = true;
        }

        /// <summary>
        /// Writes the mode index through adamUDP and reads it back, so thmoMode, which the
        /// calibration handlers read, follows the device.
        /// </summary>
        private void ApplyThermocoupleMode(int selectedIndex,bool bShowDone)
        {
            if (adamUDP.Configuration().SetThermocoupleMode(selectedIndex))
            {
                if (bShowDone)
                {
                    MessageBox.Show("Change Thermocouple Mode done!", "Information");
                }
                RefreshThermocoupleMode();
            }
            else
            {
                MessageBox.Show("Change Thermocouple Mode failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Checks the text box before anything is written. Every exit path turns timer1 back on,
        /// including both rejections.
        /// </summary>
        private void btnApplyMovingAvg_Click(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;

            UInt16 movingAvg;
            // Empty text fails TryParse and is rejected here.
            if (!UInt16.TryParse(txtMovingAvgSampleCnt.Text, out movingAvg))
            {
                MessageBox.Show("The moving average sample count is invalid!",
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                timer1.Enabled = true;
                return;
            }

            // MaxLength and numUD_KeyPress already limit typed input to two digits, so this
            // narrows 0-99 to 0-50. Per the tooltip, 0 disables the moving average.
            if (movingAvg > 50)
            {
                MessageBox.Show(string.Format("The moving average sample count is invalid! The maximum value is {0}",
                                              50),
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                timer1.Enabled = true;
                return;
            }
            else
                ApplyMovingAvg(cbxChannel.SelectedIndex, movingAvg, true);


            timer1.Enabled = true;
        }

        /// <summary>
        /// Writes the moving-average count for one channel or, at the All index, for every channel.
        /// It then refreshes the cache and grid from the device.
        /// </summary>
        private void ApplyMovingAvg(int idxChannel, UInt16 movingAvg, Boolean bShowDone)
        {
            Boolean bSucessSetValue = true;
            int i = 0;
            // An idxChannel equal to m_iAiTotal is the "All" entry.
            if (idxChannel != m_iAiTotal)
            {
                i = idxChannel;
                if (adamUDP.AnalogInput().SetMovingAverageSampleCount(i, movingAvg))
                {
                    // The 50 ms pause separates the write from the read-back that follows.
                    System.Threading.Thread.Sleep(50);
                    if (bShowDone)
                    {
                        MessageBox.Show("Change Moving average sample count done!", "Information");
                    }
                    // This read-back also refreshes m_usRange for the channel, without moving the
                    // range combo.
                    RefreshChannelRange(i, false);
                    // False leaves the text box as typed, while the grid cell and the cache take
                    // the device's value.
                    RefreshMovingAvgTime(i, false);
                }
                else
                {
                    MessageBox.Show("Change Moving average sample count failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                // The progress prompt is modeless. Update forces a repaint because the loop below
                // keeps the message loop from running.
                FormPrompt frm = new FormPrompt();
                frm.label1.Text = "Set Change Moving average sample count.....";
                frm.Show();
                frm.IncreaseBar(0);
                frm.Update();

                UInt16[] movingAvgSampleCnt = new UInt16[m_iAiTotal];
                // Moving the selection off "All" raises cbxChannel_SelectedIndexChanged. That
                // handler re-reads channel 0 into the panel and sets timer1.Enabled back to true.
                cbxChannel.SelectedIndex = 0;

                i = 0;
                for (; i < m_iAiTotal; i++)
                    movingAvgSampleCnt[i] = movingAvg;
                i = 0;
                for (; i < m_iAiTotal; i++)
                {

                    // This overload takes the full per-channel array instead of one channel index.
                    bSucessSetValue = adamUDP.AnalogInput().SetMovingAverageSampleCount(movingAvgSampleCnt);
                    if (!bSucessSetValue)
                        break;
                    System.Threading.Thread.Sleep(10);
                    // Progress is a share of the bar maximum: with a maximum of 100, i = 12 of 24
                    // gives 50.
                    frm.IncreaseBar((frm.progressBar1.Maximum * i) / m_iAiTotal);
                    frm.Update();
                }

                if (bSucessSetValue)
                {
                    frm.IncreaseBar(100);
                    frm.Update();
                    // The prompt is closed on both outcomes before any message box appears.
                    frm.Close();
                    frm = null;
                }
                else
                {
                    frm.Close();
                    frm = null;
                }
                //------
                if (bSucessSetValue)
                {
                    if (bShowDone)
                    {
                        MessageBox.Show("Change Moving average sample count done!", "Information");
                    }
                    // The All path reads every count back in one call instead of calling
                    // RefreshMovingAvgTime for each channel.
                    RefreshMovingAvgSampleCount();
                }
                else
                {
                    MessageBox.Show("Change Moving average sample count failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
        }
        //***
        private void btnApplyAIConfig_Click(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            // ApplyConfig uses this value to index cmbxInputRange.Items, so a range must be
            // selected first.
            ApplyConfig(cbxChannel.SelectedIndex, cmbxInputRange.SelectedIndex, true);
            timer1.Enabled = true;
            
        }

        /// <summary>
        /// Attached to the moving-average text box. Digits and backspace, character 8, pass, and
        /// every other typed character is swallowed. btnApplyMovingAvg_Click still has to reject
        /// empty text and values above 50.
        /// </summary>
        private void numUD_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ((e.KeyChar.CompareTo('0') >= 0
                && e.KeyChar.CompareTo('9') <= 0))
                e.Handled = false; //允许输入数字
            else if (e.KeyChar == 8)
                e.Handled = false; //退格键，允许操作
            else
                e.Handled = true; //不允许输入
        }
        /// <summary>
        /// idxChannel selects one channel or, when it equals m_iAiTotal, all channels. idxRange
        /// must be a valid index of cmbxInputRange.
        /// </summary>
        private void ApplyConfig(int idxChannel,int idxRange,bool bShowDone)
        {
            int i;
            // The code is looked up once, and in the All case that same code goes to every
            // channel.
            UInt16 curCode = ((ComboItem)(cmbxInputRange.Items[idxRange])).GetCode();
            Boolean bSucessSetValue = true;
            if (idxChannel != m_iAiTotal)
            {
                i = idxChannel;
                // The register is the range start plus the channel. Example: channel 5 writes
                // register 206.
                if (adamModbus.Modbus().PresetSingleReg(m_iAiRangeCodeStart + i, (int)curCode))
                {
                    System.Threading.Thread.Sleep(50);
                    if (bShowDone)
                    {
                        MessageBox.Show("Change range configuration done!", "Information");
                    }
                    // Reading the range back updates m_usRange, so the next poll scales with the
                    // new range.
                    RefreshChannelRange(i, false);
                    RefreshMovingAvgTime(i, false);
                }
                else
                {
                    MessageBox.Show("Change range configuration failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                FormPrompt frm = new FormPrompt();
                frm.label1.Text = "Set Input Range.....";
                frm.Show();
                frm.IncreaseBar(0);
                frm.Update();
                i = 0;
                for (; i < m_iAiTotal; i++)
                {
                    // Channels already on the chosen code are skipped, so only changed ranges are
                    // written.
                    if (curCode != m_usRange[i])
                    {
                        bSucessSetValue = adamModbus.Modbus().PresetSingleReg(m_iAiRangeCodeStart + i, (int)curCode);
                        // The first failed write stops the loop. Earlier channels keep the new
                        // code and later ones keep the old.
                        if (!bSucessSetValue)
                            break;
                        System.Threading.Thread.Sleep(100);
                    }
                    // The bar also moves for skipped channels, so progress counts the channels
                    // visited, not the writes made.
                    frm.IncreaseBar((frm.progressBar1.Maximum * i) / m_iAiTotal);
                    frm.Update();
                }
                if (bSucessSetValue)
                {
                    frm.IncreaseBar(100);
                    frm.Update();
                    frm.Close();
                    frm = null;
                }
                else
                {
                    frm.Close();
                    frm = null;
                }
                if (bSucessSetValue)
                {
                    if(bShowDone)
                    {
                        MessageBox.Show("Change range configuration done!", "Information");
                    }
                    // All range codes are re-read after a pause so that m_usRange, which drives
                    // scaling and calibration, matches the device.
                    System.Threading.Thread.Sleep(500);
                    i = 0;
                    for (; i < m_iAiTotal; i++)
                    {
                        // False leaves cmbxInputRange showing what the user applied.
                        RefreshChannelRange(i, false);
                    }
                }
                else
                {
                    MessageBox.Show("Change range configuration failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
        }
        /// <summary>
        /// Reads all moving-average counts in one call through adamUDP. Unlike
        /// RefreshMovingAvgTime, it never touches the text box.
        /// </summary>
        private void RefreshMovingAvgSampleCount()
        {
            // The out argument replaces m_usMovingAvgSampleCount with the device's array. A length
            // other than m_iAiTotal is reported, and the grid is left as it was.
            if (adamUDP.AnalogInput().GetMovingAverageSampleCount(out m_usMovingAvgSampleCount))
            {
                if (m_usMovingAvgSampleCount.Length == m_iAiTotal)
                {
                    for (int i = 0; i < m_iAiTotal; i++)
                        dgViewChannelMask.Rows[i].Cells[(int)CellIdx.MovingAvgSampleCount].Value = m_usMovingAvgSampleCount[i].ToString();
                }
                else
                {
                     // This assigns rather than appends, so it replaces earlier notes in this
                     // status item.
                     m_statusBarMain.Items[2].Text = "GetMovingAverageSampleCount() failed!";
                }
            }
            else
            {
                m_statusBarMain.Items[2].Text = "GetMovingAverageSampleCount() failed!";
            }
        }
        /// <summary>
        /// Reads one channel's count into the grid cell and the cache; with i_bRefresh true it also
        /// fills the text box. On failure all three keep their old values and a note is appended to
        /// status item 2.
        /// </summary>
        private void RefreshMovingAvgTime(int i_iChannel, Boolean i_bRefresh)
        {
            UInt16 iTemp;

            if (adamUDP.AnalogInput().GetMovingAverageSampleCount(i_iChannel, out iTemp))
            {
                if (i_bRefresh)
                    txtMovingAvgSampleCnt.Text = iTemp.ToString();
                dgViewChannelMask.Rows[i_iChannel].Cells[(int)CellIdx.MovingAvgSampleCount].Value = iTemp.ToString();
                // i_iChannel must be below m_iAiTotal, because it indexes both the grid and the
                // cached array.
                m_usMovingAvgSampleCount[i_iChannel] = iTemp;
            }
            else
            {
                m_statusBarMain.Items[2].Text += "GetMovingAverageSampleCount() failed;";
            }
        }

        /// <summary>
        /// Copies the Enable column into a new array and passes it to ApplyCh with polling off.
        /// </summary>
        private void btnApplyCh_Click(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            Boolean[] bChEnabled = new Boolean[m_iAiTotal];

            for (int i = 0; i < m_iAiTotal; i++)
            {
                // The cast is safe because every Enable cell is created with false.
                bChEnabled[i] = (Boolean)dgViewChannelMask.Rows[i].Cells[0].Value;
            }
            ApplyCh(bChEnabled, true);

            timer1.Enabled = true;
        }
        //---
        private void ApplyCh(bool[] bChEnabled, bool bShowDone)
        {
            // Bit i of the first register is channel i for channels 0-15, and bit (i-16) of the
            // second register is channel i for channels 16 and up. This is the layout
            // RefreshChannelEnabled decodes. Example: channels 0, 2 and 17 give 0x0005 and 0x0002.
            // ApplyCh leaves timer1 off, and btnApplyCh_Click turns it back on.
            int iHoldingRegs = 0, iHoldingRegs2 = 0;
            timer1.Enabled = false;
            //---
            for (int i = 0; i < Math.Min(m_iAiTotal, 16); i++)
            {
                if (bChEnabled[i])
                {
                    // 1 << 15 is 32768, which still fits a UInt16, so the conversion holds for i
                    // up to 15.
                    iHoldingRegs += Convert.ToUInt16(1 << i);
                }
            }
            if (m_iAiTotal > 16)
            {
                for (int i = 16; i < m_iAiTotal; i++)
                {
                    if (bChEnabled[i])
                    {
                        // Example: channel 23 adds 1 << 7, which is 128, to the second register.
                        iHoldingRegs2 += Convert.ToUInt16(1 << (i - 16));
                    }
                }
            }
            //
            if (adamModbus.Modbus().PresetSingleReg(m_iAiChEnableStart, iHoldingRegs))
            {
                if (m_iAiTotal > 16)
                {
                    if (adamModbus.Modbus().PresetSingleReg(m_iAiChEnableStart + 1, iHoldingRegs2))
                    {
                        if (bShowDone)
                        {
                            MessageBox.Show("Set channels done!", "Information");
                        }
                        
                    }
                    else
                    {
                        // The first register has already been written and nothing is re-read on
                        // this path. m_bChEnabled and the grid still show the previous mask.
                        MessageBox.Show("Set channels with channel number higher then 16 failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        return;
                    }
                }
                else
                {
                    if (bShowDone)
                    {
                        MessageBox.Show("Set channels done!", "Information");
                    }
                }
                // Re-reading updates m_bChEnabled, the grid and the sampling-rate box from what
                // the device now holds.
                RefreshChannelEnabled(m_iAiTotal, ref dgViewChannelMask);
                // The counts are read back as well, so the grid's last column matches the device
                // after the change.
                RefreshMovingAvgSampleCount();
                // At the All index no single channel owns the text box, so it is left alone.
                if (cbxChannel.SelectedIndex != m_iAiTotal)
                    RefreshMovingAvgTime(cbxChannel.SelectedIndex, true);
            }
            else
            {
                // Nothing is read back when the first write fails, so the grid keeps the user's
                // unsent check boxes.
                MessageBox.Show("Change channel setting failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }
        #endregion

        private void btnResetCh_Click(object sender, System.EventArgs e)
        {
            // Discards unsent check-box edits by reloading the mask from the device.
            RefreshChannelEnabled(m_iAiTotal, ref dgViewChannelMask);
        }

        private void btnApplyBurnoutDetectMode_Click(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            // Index 1 of the Enable combo means true, and any other index, including no selection,
            // means disabled.
            ApplyBurnout(cmbxBurnoutEnable.SelectedIndex == 1, cmbxBurnoutDetectMode.SelectedIndex, true);
            timer1.Enabled = true;
        }

       
        private void btnAutoCalib_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clicking any cell in a channel row selects that channel in cbxChannel, whose handler
        /// reads its range and moving-average count.
        /// </summary>
        private void dgViewChannelMask_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks have RowIndex -1 and are ignored.
            if(e.RowIndex < cbxChannel.Items.Count && e.RowIndex < m_iAiTotal && e.RowIndex>=0)
            {
                cbxChannel.SelectedIndex = e.RowIndex;
            }
        }
        /// <summary>
        /// Same mapping for the register view, where row i is also channel i.
        /// </summary>
        private void dgViewModbusCurrent_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < cbxChannel.Items.Count && e.RowIndex < m_iAiTotal && e.RowIndex >= 0)
            {
                cbxChannel.SelectedIndex = e.RowIndex;
            }
        }

        private void tabControlChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            if(tabControlChannel.SelectedIndex == 0)
            {
                // Returning to the channel tab reloads the mask. The fail count restarts so
                // failures on the other tab do not carry over.
                RefreshChannelEnabled(m_iAiTotal, ref dgViewChannelMask);
            }
            // The fail count is cleared on every tab change, not only when returning to the first
            // tab.
            m_iFailCount = 0;
            timer1.Enabled = true;
        }

        /// <summary>
        /// Gives each channel a thermocouple type from its cached range code and opens the CJC
        /// calibration dialog modally, with polling held off by this handler.
        /// </summary>
        private void btnCjcCalib_Click(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            if (formCJCCalibrationMultiCh != null)
            {
                formCJCCalibrationMultiCh = null;
            }
            ThermocoupleHelper.ThermocoupleType[] thermType = new ThermocoupleHelper.ThermocoupleType[m_iAiTotal];
            for (int iIndex = 0; iIndex < m_iAiTotal; iIndex++)
            {
                // Thermocouple types come from the cached m_usRange, so they reflect the range
                // codes read at load or after the last range change.
                thermType[iIndex] = ThermocoupleHelper.GetThermoCoupleTypeByRangeCode(m_Adam500Type, m_usRange[iIndex]);
            }
            // While this dialog is open, formCJCCalibrationMultiCh is non-null, and each poll
            // forwards measured values and CJC temperatures to it.
            formCJCCalibrationMultiCh = new FormCJCCalibrationMultiCh(adamUDP, timer1, m_iAiTotal, m_dataFormat, thermType);
            formCJCCalibrationMultiCh.ShowDialog();
            formCJCCalibrationMultiCh.Dispose();
            // Setting the field to null after Dispose stops later polls from calling into the
            // disposed dialog.
            formCJCCalibrationMultiCh = null;

            timer1.Enabled = true;
        }

        #endregion

        private void btnEnableLocate_Click(object sender, EventArgs e)
        {
            // Example: address 1 gives #01FQ1 followed by a carriage return to enable, and #01FQ0
            // to disable.
            String cmd = "#" + adamModbus.Modbus().Address.ToString("X02") + "FQ";
            String strResult;
            // The button text is the only record of the locate state, and it changes only after a
            // successful transaction.
            if (btnEnableLocate.Text == "Enable")
            {
                cmd += "1\r";
                if (adamModbus.AdamTransaction(cmd, out strResult))
                {
                    btnEnableLocate.Text = "Disable";
                }
                else
                    MessageBox.Show("Locate module failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                cmd += "0\r";
                if (adamModbus.AdamTransaction(cmd, out strResult))
                {
                    btnEnableLocate.Text = "Enable";
                }
                else
                {
                    MessageBox.Show("Locate module failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Collects each channel's engineering high and low limits and unit from the cached range
        /// codes, then opens the trend dialog modally.
        /// </summary>
        private void btnTrendLog_Click(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            float[] fMaxAIEngVal = new float[m_iAiTotal];
            float[] fMinAIEngVal = new float[m_iAiTotal];
            string[] strAIUnit = new string[m_iAiTotal];
            for (int i = 0; i < m_iAiTotal; i++)
            {
                // GetRangeHighLow fills channel i's maximum first and its minimum second.
                AnalogInput.GetRangeHighLow(m_usRange[i], out fMaxAIEngVal[i], out fMinAIEngVal[i]);
                strAIUnit[i] = AnalogInput.GetUnitName(m_usRange[i]);
            }
            if (frmWaveScan != null)
            {
                frmWaveScan = null;
            }
            // m_bChEnabled is passed by reference, so the trend form sees the same enable flags
            // this form holds.
            frmWaveScan = new FormWaveScan(m_Adam500Type.ToString(), ref timer1, ref m_bChEnabled, m_iAiTotal, ref fMaxAIEngVal, ref fMinAIEngVal, ref strAIUnit, m_iTimeout[3]);
            frmWaveScan.ShowDialog();
            frmWaveScan.Dispose();
            // Once the field is null, RefreshChannelValue no longer draws into the closed trend
            // dialog.
            frmWaveScan = null;
            // The trend form receives timer1 and may change its interval, so the polling interval
            // is restored from m_iTimeout[3].
            timer1.Interval = m_iTimeout[3];

            timer1.Enabled = true;
        }
        /// <summary>
        /// Opens FormAICalibration by reference on adamUDP, passing -1 as its third argument
        /// together with a title and a calibration value string.
        /// </summary>
        private void ShowAICalibrationForm(FormAICalibration.CaliType caliType, string szTitle, string szCalibVal)
        {
            FormAICalibration formAICalibration = new FormAICalibration(ref adamUDP, caliType, -1, szTitle, szCalibVal);
            formAICalibration.ShowDialog();
            formAICalibration.Dispose();
        }
        /// <summary>
        /// Same as ShowAICalibrationForm, but passes a list of calibration items instead of a value
        /// string.
        /// </summary>
        private void ShowAICaliByChannelForm(FormAICalibration.CaliType caliType, string szTitle, List<CalibrationItem> caliItemList)
        {
            FormAICalibration formAICalibration = new FormAICalibration(ref adamUDP, caliType, -1, szTitle, caliItemList);
            formAICalibration.ShowDialog();
            formAICalibration.Dispose();
        }

        /// <summary>
        /// Disposes the designer's component container, which owns imgListTpg and timer1, before
        /// the base form cleans up.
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
        #region 已修改
        #region Windows Form 設計工具產生的程式碼
        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form518EAISetting));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panelLocateFunction = new System.Windows.Forms.Panel();
            this.label68 = new System.Windows.Forms.Label();
            this.btnEnableLocate = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageAiDo = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.flyPanelInfo = new System.Windows.Forms.FlowLayoutPanel();
            this.gbxAiConfigSetting = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.panelChannelSetting = new System.Windows.Forms.Panel();
            this.gbxInputRange = new System.Windows.Forms.GroupBox();
            this.cmbxInputRange = new System.Windows.Forms.ComboBox();
            this.btnApplyAIConfig = new System.Windows.Forms.Button();
            this.cbxChannel = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.gbxMovingAvg = new System.Windows.Forms.GroupBox();
            this.pbxMovingAvgSampleCnt = new System.Windows.Forms.PictureBox();
            this.txtMovingAvgSampleCnt = new System.Windows.Forms.TextBox();
            this.btnApplyMovingAvg = new System.Windows.Forms.Button();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gbxCalibration = new System.Windows.Forms.GroupBox();
            this.btnSpanCalib = new System.Windows.Forms.Button();
            this.btnZeroCalib = new System.Windows.Forms.Button();
            this.btnCjcCalib = new System.Windows.Forms.Button();
            this.gbxIntegration = new System.Windows.Forms.GroupBox();
            this.btnApplyIntegrationTime = new System.Windows.Forms.Button();
            this.cmbxIntegrationTime = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnApplyThermoMode = new System.Windows.Forms.Button();
            this.cmbxThermoMode = new System.Windows.Forms.ComboBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.gbxBurnoutSetting = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnApplyBurnoutDetectMode = new System.Windows.Forms.Button();
            this.cmbxBurnoutDetectMode = new System.Windows.Forms.ComboBox();
            this.cmbxBurnoutEnable = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.gbxAiChannelInfo = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.tabControlChannel = new System.Windows.Forms.TabControl();
            this.tabPageChannelSetting = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.cbxSelectAllChSetting = new System.Windows.Forms.CheckBox();
            this.btnResetCh = new System.Windows.Forms.Button();
            this.btnApplyCh = new System.Windows.Forms.Button();
            this.panelSamplingRate = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.pbxSamplingRateInfo = new System.Windows.Forms.PictureBox();
            this.txbSamplingRate = new System.Windows.Forms.TextBox();
            this.dgViewChannelMask = new System.Windows.Forms.DataGridView();
            this.ColumnMaskEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnMaskChNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMaskRange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMaskChDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumMovingAvg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.btnTrendLog = new System.Windows.Forms.Button();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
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
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panelLocateFunction.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.tabPageAiDo.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.flyPanelInfo.SuspendLayout();
            this.gbxAiConfigSetting.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.panelChannelSetting.SuspendLayout();
            this.gbxInputRange.SuspendLayout();
            this.gbxMovingAvg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxMovingAvgSampleCnt)).BeginInit();
            this.tableLayoutPanel7.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gbxCalibration.SuspendLayout();
            this.gbxIntegration.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.gbxBurnoutSetting.SuspendLayout();
            this.gbxAiChannelInfo.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.tabControlChannel.SuspendLayout();
            this.tabPageChannelSetting.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.panelSamplingRate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSamplingRateInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgViewChannelMask)).BeginInit();
            this.tableLayoutPanel12.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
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
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(648, 709);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel2.Controls.Add(this.panelLocateFunction, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblTitle, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(642, 39);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // panelLocateFunction
            // 
            this.panelLocateFunction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panelLocateFunction.Controls.Add(this.label68);
            this.panelLocateFunction.Controls.Add(this.btnEnableLocate);
            this.panelLocateFunction.Location = new System.Drawing.Point(485, 4);
            this.panelLocateFunction.Name = "panelLocateFunction";
            this.panelLocateFunction.Size = new System.Drawing.Size(154, 30);
            this.panelLocateFunction.TabIndex = 11;
            this.panelLocateFunction.Visible = false;
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(14, 9);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(40, 14);
            this.label68.TabIndex = 3;
            this.label68.Text = "Locate";
            // 
            // btnEnableLocate
            // 
            this.btnEnableLocate.Location = new System.Drawing.Point(67, 3);
            this.btnEnableLocate.Name = "btnEnableLocate";
            this.btnEnableLocate.Size = new System.Drawing.Size(72, 27);
            this.btnEnableLocate.TabIndex = 4;
            this.btnEnableLocate.Text = "Enable";
            this.btnEnableLocate.UseVisualStyleBackColor = true;
            this.btnEnableLocate.Click += new System.EventHandler(this.btnEnableLocate_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.Location = new System.Drawing.Point(3, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(476, 21);
            this.lblTitle.TabIndex = 10;
            this.lblTitle.Text = "ADAM-60XX AI setting";
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageAiDo);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.ImageList = this.imgListTpg;
            this.tabControlMain.Location = new System.Drawing.Point(3, 48);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(642, 658);
            this.tabControlMain.TabIndex = 1;
            // 
            // tabPageAiDo
            // 
            this.tabPageAiDo.Controls.Add(this.tableLayoutPanel3);
            this.tabPageAiDo.Location = new System.Drawing.Point(4, 23);
            this.tabPageAiDo.Name = "tabPageAiDo";
            this.tabPageAiDo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAiDo.Size = new System.Drawing.Size(634, 631);
            this.tabPageAiDo.TabIndex = 0;
            this.tabPageAiDo.Text = "Module Name";
            this.tabPageAiDo.UseVisualStyleBackColor = true;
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
            this.tableLayoutPanel3.Size = new System.Drawing.Size(628, 625);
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
            this.gbxAiConfigSetting.Size = new System.Drawing.Size(617, 191);
            this.gbxAiConfigSetting.TabIndex = 0;
            this.gbxAiConfigSetting.TabStop = false;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 376F));
            this.tableLayoutPanel4.Controls.Add(this.panelChannelSetting, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel7, 1, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(611, 172);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // panelChannelSetting
            // 
            this.panelChannelSetting.Controls.Add(this.gbxInputRange);
            this.panelChannelSetting.Controls.Add(this.cbxChannel);
            this.panelChannelSetting.Controls.Add(this.label5);
            this.panelChannelSetting.Controls.Add(this.gbxMovingAvg);
            this.panelChannelSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelChannelSetting.Location = new System.Drawing.Point(3, 3);
            this.panelChannelSetting.Name = "panelChannelSetting";
            this.panelChannelSetting.Size = new System.Drawing.Size(229, 166);
            this.panelChannelSetting.TabIndex = 2;
            // 
            // gbxInputRange
            // 
            this.gbxInputRange.Controls.Add(this.cmbxInputRange);
            this.gbxInputRange.Controls.Add(this.btnApplyAIConfig);
            this.gbxInputRange.Location = new System.Drawing.Point(4, 41);
            this.gbxInputRange.Name = "gbxInputRange";
            this.gbxInputRange.Size = new System.Drawing.Size(220, 64);
            this.gbxInputRange.TabIndex = 2;
            this.gbxInputRange.TabStop = false;
            this.gbxInputRange.Text = "Input Range";
            // 
            // cmbxInputRange
            // 
            this.cmbxInputRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxInputRange.FormattingEnabled = true;
            this.cmbxInputRange.Location = new System.Drawing.Point(7, 29);
            this.cmbxInputRange.Name = "cmbxInputRange";
            this.cmbxInputRange.Size = new System.Drawing.Size(135, 22);
            this.cmbxInputRange.TabIndex = 1;
            // 
            // btnApplyAIConfig
            // 
            this.btnApplyAIConfig.Location = new System.Drawing.Point(151, 27);
            this.btnApplyAIConfig.Name = "btnApplyAIConfig";
            this.btnApplyAIConfig.Size = new System.Drawing.Size(64, 26);
            this.btnApplyAIConfig.TabIndex = 2;
            this.btnApplyAIConfig.Text = "Apply";
            this.btnApplyAIConfig.UseVisualStyleBackColor = true;
            this.btnApplyAIConfig.Click += new System.EventHandler(this.btnApplyAIConfig_Click);
            // 
            // cbxChannel
            // 
            this.cbxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxChannel.FormattingEnabled = true;
            this.cbxChannel.Location = new System.Drawing.Point(68, 12);
            this.cbxChannel.Name = "cbxChannel";
            this.cbxChannel.Size = new System.Drawing.Size(81, 22);
            this.cbxChannel.TabIndex = 1;
            this.cbxChannel.SelectedIndexChanged += new System.EventHandler(this.cbxChannel_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 14);
            this.label5.TabIndex = 0;
            this.label5.Text = "Channel :";
            // 
            // gbxMovingAvg
            // 
            this.gbxMovingAvg.Controls.Add(this.pbxMovingAvgSampleCnt);
            this.gbxMovingAvg.Controls.Add(this.txtMovingAvgSampleCnt);
            this.gbxMovingAvg.Controls.Add(this.btnApplyMovingAvg);
            this.gbxMovingAvg.Location = new System.Drawing.Point(4, 108);
            this.gbxMovingAvg.Name = "gbxMovingAvg";
            this.gbxMovingAvg.Size = new System.Drawing.Size(220, 55);
            this.gbxMovingAvg.TabIndex = 24;
            this.gbxMovingAvg.TabStop = false;
            this.gbxMovingAvg.Text = "Moving Average Sample Count";
            // 
            // pbxMovingAvgSampleCnt
            // 
            this.pbxMovingAvgSampleCnt.Image = global::Advantech.AdamForm.Properties.Resources.info;
            this.pbxMovingAvgSampleCnt.Location = new System.Drawing.Point(124, 26);
            this.pbxMovingAvgSampleCnt.Name = "pbxMovingAvgSampleCnt";
            this.pbxMovingAvgSampleCnt.Size = new System.Drawing.Size(22, 22);
            this.pbxMovingAvgSampleCnt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbxMovingAvgSampleCnt.TabIndex = 30;
            this.pbxMovingAvgSampleCnt.TabStop = false;
            // 
            // txtMovingAvgSampleCnt
            // 
            this.txtMovingAvgSampleCnt.Location = new System.Drawing.Point(6, 27);
            this.txtMovingAvgSampleCnt.MaxLength = 2;
            this.txtMovingAvgSampleCnt.Name = "txtMovingAvgSampleCnt";
            this.txtMovingAvgSampleCnt.Size = new System.Drawing.Size(113, 20);
            this.txtMovingAvgSampleCnt.TabIndex = 23;
            this.txtMovingAvgSampleCnt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numUD_KeyPress);
            // 
            // btnApplyMovingAvg
            // 
            this.btnApplyMovingAvg.Location = new System.Drawing.Point(151, 22);
            this.btnApplyMovingAvg.Name = "btnApplyMovingAvg";
            this.btnApplyMovingAvg.Size = new System.Drawing.Size(64, 26);
            this.btnApplyMovingAvg.TabIndex = 2;
            this.btnApplyMovingAvg.Text = "Apply";
            this.btnApplyMovingAvg.UseVisualStyleBackColor = true;
            this.btnApplyMovingAvg.Click += new System.EventHandler(this.btnApplyMovingAvg_Click);
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 1;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.panel3, 0, 1);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(238, 3);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 2;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 108F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(370, 166);
            this.tableLayoutPanel7.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gbxCalibration);
            this.panel2.Controls.Add(this.gbxIntegration);
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(364, 102);
            this.panel2.TabIndex = 5;
            // 
            // gbxCalibration
            // 
            this.gbxCalibration.Controls.Add(this.btnSpanCalib);
            this.gbxCalibration.Controls.Add(this.btnZeroCalib);
            this.gbxCalibration.Controls.Add(this.btnCjcCalib);
            this.gbxCalibration.Location = new System.Drawing.Point(234, 3);
            this.gbxCalibration.Name = "gbxCalibration";
            this.gbxCalibration.Size = new System.Drawing.Size(124, 96);
            this.gbxCalibration.TabIndex = 0;
            this.gbxCalibration.TabStop = false;
            this.gbxCalibration.Text = "Calibration";
            // 
            // btnSpanCalib
            // 
            this.btnSpanCalib.Location = new System.Drawing.Point(63, 17);
            this.btnSpanCalib.Name = "btnSpanCalib";
            this.btnSpanCalib.Size = new System.Drawing.Size(57, 27);
            this.btnSpanCalib.TabIndex = 4;
            this.btnSpanCalib.Text = "Span";
            this.btnSpanCalib.UseVisualStyleBackColor = true;
            this.btnSpanCalib.Click += new System.EventHandler(this.btnSpanCalib_Click);
            // 
            // btnZeroCalib
            // 
            this.btnZeroCalib.Location = new System.Drawing.Point(4, 18);
            this.btnZeroCalib.Name = "btnZeroCalib";
            this.btnZeroCalib.Size = new System.Drawing.Size(57, 27);
            this.btnZeroCalib.TabIndex = 3;
            this.btnZeroCalib.Text = "Zero";
            this.btnZeroCalib.UseVisualStyleBackColor = true;
            this.btnZeroCalib.Click += new System.EventHandler(this.btnZeroCalib_Click);
            // 
            // btnCjcCalib
            // 
            this.btnCjcCalib.Location = new System.Drawing.Point(4, 62);
            this.btnCjcCalib.Name = "btnCjcCalib";
            this.btnCjcCalib.Size = new System.Drawing.Size(116, 27);
            this.btnCjcCalib.TabIndex = 2;
            this.btnCjcCalib.Text = "CJC Calibration";
            this.btnCjcCalib.UseVisualStyleBackColor = true;
            this.btnCjcCalib.Visible = false;
            this.btnCjcCalib.Click += new System.EventHandler(this.btnCjcCalib_Click);
            // 
            // gbxIntegration
            // 
            this.gbxIntegration.Controls.Add(this.btnApplyIntegrationTime);
            this.gbxIntegration.Controls.Add(this.cmbxIntegrationTime);
            this.gbxIntegration.Location = new System.Drawing.Point(3, 3);
            this.gbxIntegration.Name = "gbxIntegration";
            this.gbxIntegration.Size = new System.Drawing.Size(229, 50);
            this.gbxIntegration.TabIndex = 2;
            this.gbxIntegration.TabStop = false;
            this.gbxIntegration.Text = "Sampling Rate";
            // 
            // btnApplyIntegrationTime
            // 
            this.btnApplyIntegrationTime.Location = new System.Drawing.Point(168, 17);
            this.btnApplyIntegrationTime.Name = "btnApplyIntegrationTime";
            this.btnApplyIntegrationTime.Size = new System.Drawing.Size(58, 27);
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
            "50Hz",
            "60Hz",
            "Auto",
            "High Speed"});
            this.cmbxIntegrationTime.Location = new System.Drawing.Point(6, 20);
            this.cmbxIntegrationTime.Name = "cmbxIntegrationTime";
            this.cmbxIntegrationTime.Size = new System.Drawing.Size(159, 22);
            this.cmbxIntegrationTime.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnApplyThermoMode);
            this.groupBox1.Controls.Add(this.cmbxThermoMode);
            this.groupBox1.Location = new System.Drawing.Point(3, 53);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(229, 46);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Thermocouple Mode";
            // 
            // btnApplyThermoMode
            // 
            this.btnApplyThermoMode.Location = new System.Drawing.Point(168, 13);
            this.btnApplyThermoMode.Name = "btnApplyThermoMode";
            this.btnApplyThermoMode.Size = new System.Drawing.Size(58, 27);
            this.btnApplyThermoMode.TabIndex = 1;
            this.btnApplyThermoMode.Text = "Apply";
            this.btnApplyThermoMode.UseVisualStyleBackColor = true;
            this.btnApplyThermoMode.Click += new System.EventHandler(this.btnApplyThermoMode_Click);
            // 
            // cmbxThermoMode
            // 
            this.cmbxThermoMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxThermoMode.FormattingEnabled = true;
            this.cmbxThermoMode.Items.AddRange(new object[] {
            "Normal Mode",
            "Enhanced Mode"});
            this.cmbxThermoMode.Location = new System.Drawing.Point(6, 16);
            this.cmbxThermoMode.Name = "cmbxThermoMode";
            this.cmbxThermoMode.Size = new System.Drawing.Size(159, 22);
            this.cmbxThermoMode.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.gbxBurnoutSetting);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 111);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(364, 52);
            this.panel3.TabIndex = 6;
            // 
            // gbxBurnoutSetting
            // 
            this.gbxBurnoutSetting.Controls.Add(this.label4);
            this.gbxBurnoutSetting.Controls.Add(this.btnApplyBurnoutDetectMode);
            this.gbxBurnoutSetting.Controls.Add(this.cmbxBurnoutDetectMode);
            this.gbxBurnoutSetting.Controls.Add(this.cmbxBurnoutEnable);
            this.gbxBurnoutSetting.Controls.Add(this.label2);
            this.gbxBurnoutSetting.Location = new System.Drawing.Point(3, 3);
            this.gbxBurnoutSetting.Name = "gbxBurnoutSetting";
            this.gbxBurnoutSetting.Size = new System.Drawing.Size(355, 49);
            this.gbxBurnoutSetting.TabIndex = 1;
            this.gbxBurnoutSetting.TabStop = false;
            this.gbxBurnoutSetting.Text = "Burnout";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 14);
            this.label4.TabIndex = 3;
            this.label4.Text = "Enable : ";
            // 
            // btnApplyBurnoutDetectMode
            // 
            this.btnApplyBurnoutDetectMode.Location = new System.Drawing.Point(268, 17);
            this.btnApplyBurnoutDetectMode.Name = "btnApplyBurnoutDetectMode";
            this.btnApplyBurnoutDetectMode.Size = new System.Drawing.Size(65, 27);
            this.btnApplyBurnoutDetectMode.TabIndex = 2;
            this.btnApplyBurnoutDetectMode.Text = "Apply";
            this.btnApplyBurnoutDetectMode.UseVisualStyleBackColor = true;
            this.btnApplyBurnoutDetectMode.Click += new System.EventHandler(this.btnApplyBurnoutDetectMode_Click);
            // 
            // cmbxBurnoutDetectMode
            // 
            this.cmbxBurnoutDetectMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxBurnoutDetectMode.FormattingEnabled = true;
            this.cmbxBurnoutDetectMode.Location = new System.Drawing.Point(177, 19);
            this.cmbxBurnoutDetectMode.Name = "cmbxBurnoutDetectMode";
            this.cmbxBurnoutDetectMode.Size = new System.Drawing.Size(85, 22);
            this.cmbxBurnoutDetectMode.TabIndex = 1;
            // 
            // cmbxBurnoutEnable
            // 
            this.cmbxBurnoutEnable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxBurnoutEnable.FormattingEnabled = true;
            this.cmbxBurnoutEnable.Items.AddRange(new object[] {
            "Disable",
            "Enable"});
            this.cmbxBurnoutEnable.Location = new System.Drawing.Point(59, 19);
            this.cmbxBurnoutEnable.Name = "cmbxBurnoutEnable";
            this.cmbxBurnoutEnable.Size = new System.Drawing.Size(68, 22);
            this.cmbxBurnoutEnable.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(133, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 14);
            this.label2.TabIndex = 3;
            this.label2.Text = "Value : ";
            // 
            // gbxAiChannelInfo
            // 
            this.gbxAiChannelInfo.Controls.Add(this.flowLayoutPanel3);
            this.gbxAiChannelInfo.Location = new System.Drawing.Point(3, 200);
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
            this.tabControlChannel.Size = new System.Drawing.Size(606, 350);
            this.tabControlChannel.TabIndex = 0;
            this.tabControlChannel.SelectedIndexChanged += new System.EventHandler(this.tabControlChannel_SelectedIndexChanged);
            // 
            // tabPageChannelSetting
            // 
            this.tabPageChannelSetting.Controls.Add(this.tableLayoutPanel8);
            this.tabPageChannelSetting.Location = new System.Drawing.Point(4, 23);
            this.tabPageChannelSetting.Name = "tabPageChannelSetting";
            this.tabPageChannelSetting.Size = new System.Drawing.Size(598, 323);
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
            this.tableLayoutPanel8.Size = new System.Drawing.Size(598, 323);
            this.tableLayoutPanel8.TabIndex = 0;
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.ColumnCount = 2;
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 445F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel11.Controls.Add(this.flowLayoutPanel5, 0, 1);
            this.tableLayoutPanel11.Controls.Add(this.dgViewChannelMask, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.tableLayoutPanel12, 1, 1);
            this.tableLayoutPanel11.Controls.Add(this.tableLayoutPanel13, 1, 0);
            this.tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel11.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.RowCount = 2;
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutPanel11.Size = new System.Drawing.Size(592, 317);
            this.tableLayoutPanel11.TabIndex = 0;
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.Controls.Add(this.cbxSelectAllChSetting);
            this.flowLayoutPanel5.Controls.Add(this.btnResetCh);
            this.flowLayoutPanel5.Controls.Add(this.btnApplyCh);
            this.flowLayoutPanel5.Controls.Add(this.panelSamplingRate);
            this.flowLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel5.Location = new System.Drawing.Point(3, 279);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.Size = new System.Drawing.Size(439, 35);
            this.flowLayoutPanel5.TabIndex = 3;
            // 
            // cbxSelectAllChSetting
            // 
            this.cbxSelectAllChSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxSelectAllChSetting.AutoSize = true;
            this.cbxSelectAllChSetting.Location = new System.Drawing.Point(3, 9);
            this.cbxSelectAllChSetting.Name = "cbxSelectAllChSetting";
            this.cbxSelectAllChSetting.Size = new System.Drawing.Size(70, 18);
            this.cbxSelectAllChSetting.TabIndex = 3;
            this.cbxSelectAllChSetting.Text = "Select All";
            this.cbxSelectAllChSetting.UseVisualStyleBackColor = true;
            this.cbxSelectAllChSetting.CheckedChanged += new System.EventHandler(this.cbxSelectAllChSetting_CheckedChanged);
            // 
            // btnResetCh
            // 
            this.btnResetCh.Location = new System.Drawing.Point(79, 3);
            this.btnResetCh.Name = "btnResetCh";
            this.btnResetCh.Size = new System.Drawing.Size(72, 27);
            this.btnResetCh.TabIndex = 4;
            this.btnResetCh.Text = "Reset";
            this.btnResetCh.UseVisualStyleBackColor = true;
            this.btnResetCh.Click += new System.EventHandler(this.btnResetCh_Click);
            // 
            // btnApplyCh
            // 
            this.btnApplyCh.Location = new System.Drawing.Point(157, 3);
            this.btnApplyCh.Name = "btnApplyCh";
            this.btnApplyCh.Size = new System.Drawing.Size(72, 27);
            this.btnApplyCh.TabIndex = 2;
            this.btnApplyCh.Text = "Apply";
            this.btnApplyCh.UseVisualStyleBackColor = true;
            this.btnApplyCh.Click += new System.EventHandler(this.btnApplyCh_Click);
            // 
            // panelSamplingRate
            // 
            this.panelSamplingRate.Controls.Add(this.label3);
            this.panelSamplingRate.Controls.Add(this.pbxSamplingRateInfo);
            this.panelSamplingRate.Controls.Add(this.txbSamplingRate);
            this.panelSamplingRate.Location = new System.Drawing.Point(235, 3);
            this.panelSamplingRate.Name = "panelSamplingRate";
            this.panelSamplingRate.Size = new System.Drawing.Size(194, 31);
            this.panelSamplingRate.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 14);
            this.label3.TabIndex = 0;
            this.label3.Text = "Sampling Rate:";
            // 
            // pbxSamplingRateInfo
            // 
            this.pbxSamplingRateInfo.Image = global::Advantech.AdamForm.Properties.Resources.info;
            this.pbxSamplingRateInfo.Location = new System.Drawing.Point(164, 5);
            this.pbxSamplingRateInfo.Name = "pbxSamplingRateInfo";
            this.pbxSamplingRateInfo.Size = new System.Drawing.Size(22, 23);
            this.pbxSamplingRateInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbxSamplingRateInfo.TabIndex = 2;
            this.pbxSamplingRateInfo.TabStop = false;
            // 
            // txbSamplingRate
            // 
            this.txbSamplingRate.Location = new System.Drawing.Point(102, 6);
            this.txbSamplingRate.Name = "txbSamplingRate";
            this.txbSamplingRate.Size = new System.Drawing.Size(57, 20);
            this.txbSamplingRate.TabIndex = 1;
            // 
            // dgViewChannelMask
            // 
            this.dgViewChannelMask.AllowUserToAddRows = false;
            this.dgViewChannelMask.AllowUserToDeleteRows = false;
            this.dgViewChannelMask.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgViewChannelMask.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgViewChannelMask.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnMaskEnable,
            this.ColumnMaskChNo,
            this.ColumnMaskRange,
            this.ColumnMaskChDescription,
            this.ColumMovingAvg});
            this.dgViewChannelMask.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgViewChannelMask.Location = new System.Drawing.Point(3, 3);
            this.dgViewChannelMask.MultiSelect = false;
            this.dgViewChannelMask.Name = "dgViewChannelMask";
            this.dgViewChannelMask.RowTemplate.Height = 24;
            this.dgViewChannelMask.Size = new System.Drawing.Size(439, 270);
            this.dgViewChannelMask.TabIndex = 0;
            this.dgViewChannelMask.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgViewChannelMask_CellClick);
            // 
            // ColumnMaskEnable
            // 
            this.ColumnMaskEnable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumnMaskEnable.HeaderText = "Enable";
            this.ColumnMaskEnable.Name = "ColumnMaskEnable";
            this.ColumnMaskEnable.Width = 45;
            // 
            // ColumnMaskChNo
            // 
            this.ColumnMaskChNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumnMaskChNo.HeaderText = "Channel";
            this.ColumnMaskChNo.Name = "ColumnMaskChNo";
            this.ColumnMaskChNo.ReadOnly = true;
            this.ColumnMaskChNo.Width = 71;
            // 
            // ColumnMaskRange
            // 
            this.ColumnMaskRange.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumnMaskRange.HeaderText = "Value";
            this.ColumnMaskRange.Name = "ColumnMaskRange";
            this.ColumnMaskRange.ReadOnly = true;
            this.ColumnMaskRange.Width = 59;
            // 
            // ColumnMaskChDescription
            // 
            this.ColumnMaskChDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumnMaskChDescription.HeaderText = "Description";
            this.ColumnMaskChDescription.Name = "ColumnMaskChDescription";
            this.ColumnMaskChDescription.ReadOnly = true;
            this.ColumnMaskChDescription.Width = 86;
            // 
            // ColumMovingAvg
            // 
            this.ColumMovingAvg.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumMovingAvg.HeaderText = "Moving average sample count";
            this.ColumMovingAvg.Name = "ColumMovingAvg";
            this.ColumMovingAvg.ReadOnly = true;
            this.ColumMovingAvg.Width = 136;
            // 
            // tableLayoutPanel12
            // 
            this.tableLayoutPanel12.ColumnCount = 2;
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel12.Controls.Add(this.btnTrendLog, 0, 0);
            this.tableLayoutPanel12.Location = new System.Drawing.Point(448, 279);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            this.tableLayoutPanel12.RowCount = 1;
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel12.Size = new System.Drawing.Size(141, 34);
            this.tableLayoutPanel12.TabIndex = 4;
            // 
            // btnTrendLog
            // 
            this.btnTrendLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnTrendLog.Location = new System.Drawing.Point(3, 3);
            this.btnTrendLog.Name = "btnTrendLog";
            this.btnTrendLog.Size = new System.Drawing.Size(84, 28);
            this.btnTrendLog.TabIndex = 1;
            this.btnTrendLog.Text = "Trend Log";
            this.btnTrendLog.UseVisualStyleBackColor = true;
            this.btnTrendLog.Click += new System.EventHandler(this.btnTrendLog_Click);
            // 
            // tableLayoutPanel13
            // 
            this.tableLayoutPanel13.ColumnCount = 1;
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel13.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel13.Location = new System.Drawing.Point(448, 3);
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            this.tableLayoutPanel13.RowCount = 2;
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 198F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel13.Size = new System.Drawing.Size(141, 270);
            this.tableLayoutPanel13.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(135, 192);
            this.panel1.TabIndex = 0;
            // 
            // tabPageModbusCurrent
            // 
            this.tabPageModbusCurrent.Controls.Add(this.dgViewModbusCurrent);
            this.tabPageModbusCurrent.Location = new System.Drawing.Point(4, 23);
            this.tabPageModbusCurrent.Name = "tabPageModbusCurrent";
            this.tabPageModbusCurrent.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageModbusCurrent.Size = new System.Drawing.Size(598, 323);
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
            this.dgViewModbusCurrent.Size = new System.Drawing.Size(592, 317);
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
            // Form518EAISetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(663, 712);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form518EAISetting";
            this.Text = "Form62XXAISetting";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form60XXAIDOSetting_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panelLocateFunction.ResumeLayout(false);
            this.panelLocateFunction.PerformLayout();
            this.tabControlMain.ResumeLayout(false);
            this.tabPageAiDo.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.flyPanelInfo.ResumeLayout(false);
            this.gbxAiConfigSetting.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.panelChannelSetting.ResumeLayout(false);
            this.panelChannelSetting.PerformLayout();
            this.gbxInputRange.ResumeLayout(false);
            this.gbxMovingAvg.ResumeLayout(false);
            this.gbxMovingAvg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxMovingAvgSampleCnt)).EndInit();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.gbxCalibration.ResumeLayout(false);
            this.gbxIntegration.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.gbxBurnoutSetting.ResumeLayout(false);
            this.gbxBurnoutSetting.PerformLayout();
            this.gbxAiChannelInfo.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.tabControlChannel.ResumeLayout(false);
            this.tabPageChannelSetting.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel11.ResumeLayout(false);
            this.flowLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel5.PerformLayout();
            this.panelSamplingRate.ResumeLayout(false);
            this.panelSamplingRate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSamplingRateInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgViewChannelMask)).EndInit();
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tabPageModbusCurrent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgViewModbusCurrent)).EndInit();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }// End of Class Form518EAISetting
}// End of namespace Advantech.AdamForm
