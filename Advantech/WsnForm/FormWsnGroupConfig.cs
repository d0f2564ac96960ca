/*
 * Drives a group configuration dialog that updates many wireless ADAM-2000 end devices, one at a
 * time, through a serial link to a coordinator. It can either download a firmware file or write
 * Pan ID, slave ID, RF channel and data cycle. The grid lists devices from the shared device list,
 * and each row's Tag holds its list index. Apply queues the checked row indices in m_ListSchedule
 * and starts timer1 (firmware) or timer2 (wireless); each tick either takes the next row or runs
 * one step of the state machine held in m_DownloadCmd or m_WirelessSettingCmd. m_Result tells the
 * tick whether the row finished (1), failed (negative) or continues (0), and progress reaches the
 * user through the grid status cell, a label and a progress bar.
 */
using Advantech.Adam;
using Advantech.AdamForm;
using Advantech.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Advantech.WsnForm
{
    /// <summary>
    /// Keeps all per-run state in fields, so only one run, firmware or wireless, can be active at a
    /// time. The Apply button switches between starting a run and stopping it.
    /// </summary>
    public class FormWsnGroupConfig : Form
    {
        /// <summary>
        /// Passed to FormWait after a firmware run or a stop, before firmware versions are read
        /// back from the devices.
        /// </summary>
        private const int m_ResetMilliSecond = 10000;

        /// <summary>
        /// Column indices of the firmware layout of dgViewModuleList, matching the designer order
        /// Join, Status, Model, FirmwareVersion, ShortAddr, SlaveID, ModuleStatus, ExternalPower.
        /// The wireless layout removes column 3 and appends two columns, so only the first two
        /// indices stay valid there.
        /// </summary>
        private const int m_ClmJoinIndex = 0;
        private const int m_ClmStatusIndex = 1;
        private const int m_ClmModel = 2;
        private const int m_ClmFirmwareVersion = 3;
        private const int m_ClmShortAddr = 4;
        private const int m_ClmSlaveId = 5;
        private const int m_ClmModuleStatus = 6;
        private const int m_ClmExternalPower = 7;

        /// <summary>
        /// Column indices in the wireless layout. After RefreshDgViewColumn drops Firmware Version
        /// and appends RF channel and Data Cycle, Pan ID values sit in the clmShortAddr column at
        /// 3, slave ID at 4, and the appended columns at 7 and 8. ConfigTick reads exactly these
        /// cells and CellEndEdit validates them.
        /// </summary>
        private const int IDX_PAN_ID = 3;
        private const int IDX_SLAVE_ID = 4;
        private const int IDX_RF_CHANNEL = 7;
        private const int IDX_DATA_CYCLE = 8;

        /// <summary>
        /// Threshold for m_iRetryDownloadFirmwareCount. Device error replies also add large offsets
        /// to that counter (3000, 5000, 6000, or RETRY_LIMIT itself), so one such reply crosses the
        /// threshold at once.
        /// </summary>
        private const int RETRY_LIMIT = 30;

        private const int MAX_MSGLEN = 300;

        /// <summary>
        /// Bytes per firmware packet. A valid image is PACKET_SIZE*n + 16 bytes long, which gives n
        /// full packets plus a 16-byte last one.
        /// </summary>
        private static int PACKET_SIZE = 64;

        /// <summary>
        /// Number of holding registers QueryTimeLeft reads from each coordinator block, one per
        /// end-device slot.
        /// </summary>
        private static int ENDDEVICE_MAX_NUMBER = 64;

        /// <summary>
        /// Number of ticks spent in the ErasingFlash step before the device is polled again; also
        /// the progress bar maximum for that step.
        /// </summary>
        private static int WAIT_ERASEFLASH_READY = 10;

        /// <summary>
        /// Number of ticks counted in the Reseting step, which only ADAM-2510Z downloads go
        /// through. At the 10 ms timer interval this takes about 12 s or more.
        /// </summary>
        private const int WAIT_RESET_READY = 1200;

        private OpenFileDialog openFileDialog1;

        /// <summary>
        /// Bound in the constructor to the Invoke-aware UI helpers at the end of the class; all
        /// status text and button caption changes go through these delegates.
        /// </summary>
        private FormWsnGroupConfig.dataGridViewUpdateInfoCallback DataGridViewStatusUpdate;
        private FormWsnGroupConfig.dataGridViewFocusOnRowCallback DataGridViewFocusOnRow;
        private FormWsnGroupConfig.labelModuleInfoCallback LabelModuleInfoUpdate;
        private FormWsnGroupConfig.buttonTxtInfoCallback ButtonTxtInfoUpdate;

        /// <summary>
        /// Same ArrayList the caller passed in, holding Adam2000Config objects. Entries replaced
        /// here after fresh reads or settings are visible to the caller, and grid rows refer to
        /// them by index through row.Tag.
        /// </summary>
        private ArrayList m_deviceList;
        /// <summary>
        /// Caller's tree. UpdateEndDeviceTreeNodeTextInfo renames end-device nodes under its
        /// selected node after a wireless setting succeeds.
        /// </summary>
        private TreeView m_tcpTree;

        private AdamCom m_adamCom;

        /// <summary>
        /// Single-element array holding the 1000 passed as the second SetComPortTimeout argument in
        /// the download steps.
        /// </summary>
        private int[] m_iTimeout;

        /// <summary>
        /// Grid row indices still waiting to be processed, in row order; each new task takes and
        /// removes the first entry.
        /// </summary>
        private List<int> m_ListSchedule;

        /// <summary>
        /// Attempt count for command retries and the bound for per-row setting retries; most
        /// Msg_SendAndRecv calls get it as their own retry count.
        /// </summary>
        private int m_iRetryLimit = 5;

        private uint m_uiModuleName;
        private int m_iCoordinatorId;

        /// <summary>
        /// Grid row of the device being processed. It also indexes ModuleItemArray, whose entries
        /// give the device-list index through deviceIndex.
        /// </summary>
        private int m_RowIndex;
        /// <summary>
        /// Index of the next firmware packet. DownloadProcess derives the byte offset from it, and
        /// the reply handlers in Msg_SendAndRecv and Msg_DownloadPkg advance it or move it to the
        /// sequence the device reports. m_SequenceTotal is file size / PACKET_SIZE + 1.
        /// </summary>
        private int m_SequenceNum;
        private int m_SequenceTotal;
        /// <summary>
        /// Seconds left in the Prepare countdown. Each tick sleeps 1000 ms and removes one second.
        /// </summary>
        private int m_iWaitSecond;
        /// <summary>
        /// Outcome of the last step for the current row: 0 keeps going, 1 means the Finish step
        /// ran, negative means the step failed. The timer tick ends the row on any nonzero value.
        /// </summary>
        private int m_Result;

        /// <summary>
        /// m_iWaitEraseFlashCount counts ErasingFlash ticks. m_iRetryDownloadFirmwareCount holds
        /// consecutive packet failures plus any error offsets. m_usCompleteCount and m_usTotalOf
        /// feed the "[n/total]" label. m_cntResetReady counts Reseting ticks, and m_idxDownload is
        /// the byte offset of the packet being sent.
        /// </summary>
        private int m_iWaitEraseFlashCount;
        private int m_iRetryDownloadFirmwareCount;
        private int m_usCompleteCount;
        private int m_usTotalOf;
        /// <summary>
        /// Designer width of the option box, restored when firmware mode is chosen again after
        /// wireless mode widened the box.
        /// </summary>
        private int m_gbxConfigOptionWidth;
        private int m_cntResetReady;
        private int m_idxDownload;

        /// <summary>
        /// m_configIsRunning marks a row in progress between timer ticks. m_bInitialMode and
        /// m_bPowerSource copy bits 0 and 1 of the row's wModuleStatus (bit 0 clear means initial,
        /// bit 1 set means external power) and let Prepare skip its countdown. m_bWaitEnable says
        /// the Prepare countdown is running.
        /// </summary>
        private bool m_configIsRunning;
        private bool m_bIsFinish;
        private bool m_bInitialMode;
        private bool m_bCoordinatorStatus;
        private bool m_bPowerSource;
        private bool m_bWaitEnable;

        /// <summary>
        /// Port settings read in the constructor and restored after a download. An initial-mode
        /// device gets 9600 8N1 instead.
        /// </summary>
        private Advantech.Common.Baudrate origionalBaudRate = Baudrate.bd9600;
        private Advantech.Common.Databits origionalDatabits = Databits.dbBit_8;
        private Advantech.Common.Parity origionalParity = Parity.Non;
        private Advantech.Common.Stopbits origionalStopbits = Stopbits.One;

        /// <summary>
        /// Selects how DownloadProcess sends non-final packets. The constructor also sets
        /// WaitForAck, so each packet waits for a reply that advances m_SequenceNum.
        /// </summary>
        private Adam2000.CC2530DownloadMode m_DownloadMode = Adam2000.CC2530DownloadMode.WaitForAck;

        private FormWsnGroupConfig.DownloadCmd m_DownloadCmd;
        private FormWsnGroupConfig.WirelessSettingCmd m_WirelessSettingCmd;

        /// <summary>
        /// One entry per grid row, rebuilt by RefreshModuleItemArray when Apply starts. The
        /// constructor's single placeholder entry has deviceIndex -1.
        /// </summary>
        private FormWsnGroupConfig.ModuleItem[] ModuleItemArray;
        /// <summary>
        /// Filter for the open-file dialog; firmware mode sets it back to .bin.
        /// </summary>
        private string m_FileFilter = "Firmware files (*.bin)|*.bin";

        private string m_FileName;

        /// <summary>
        /// Firmware file state filled by OpenFile: iFileSize is its length and m_byData the whole
        /// image read into memory. DownloadProcess copies packets out of m_byData.
        /// </summary>
        private FileInfo fInfo;
        private int iFileSize;
        private FileStream srcStream;
        private BinaryReader srcReader;
        /// <summary>
        /// Error byte shown in the download failure message. It is set from a reply of unexpected
        /// length in Msg_DownloadPkg, or from the retry counter range in DownloadTick.
        /// </summary>
        private byte m_byReturnErr;

        private byte[] m_byData;

        #region One Module Info struct
        /// <summary>
        /// Per-row snapshot taken when Apply starts. It holds the device-list index from row.Tag,
        /// whether the row was checked, its status text, a retry counter used by ConfigTick, and
        /// the start and end times of the packet phase used in the finish message.
        /// </summary>
        protected class ModuleItem
        {
            public ModuleItem(Adam2000Type adam2000Type, int deviceIndex, bool isJoin, String configStatus)
            {
                this.retryLimit = 0;
                this.adam2000Type = adam2000Type;
                this.deviceIndex = deviceIndex;
                this.isJoin = isJoin;
                this.configStatus = configStatus;
            }

            public Adam2000Type adam2000Type;

            public int deviceIndex;

            public int retryLimit;

            public bool isJoin;

            public string configStatus;

            public DateTime startDateTime;
            public DateTime endDateTime;
        }
        #endregion

        #region Model DropDown ComboBox struct
        /// <summary>
        /// Combo-box entry that pairs three things: the display name returned by ToString, the
        /// module type used to filter the grid, and the 32-bit module name that OpenFile compares
        /// with the firmware trailer.
        /// </summary>
        protected class ComboItem
        {
            public ComboItem(string name, Adam2000Type adam2000Type, uint uiModuleName)
            {
                m_Name = name;
                m_Adam2000Type = adam2000Type;
                m_UintModuleName = uiModuleName;
            }

            public Adam2000Type GetAdamType()
            {
                return m_Adam2000Type;
            }

            public uint GetUiModuleName()
            {
                return m_UintModuleName;
            }

            public override string ToString()
            {
                return m_Name;
            }

            protected string m_Name;
            protected Adam2000Type m_Adam2000Type;
            protected uint m_UintModuleName;
        }
        #endregion

        #region Download procedure
        /// <summary>
        /// Firmware steps in normal order: Prepare, SwitchBaudrate115200, StartToDownload,
        /// ErasingFlash, DownloadingFirmware, then Reseting (ADAM-2510Z only) and DownloadFinish.
        /// DownloadTick has no case for Failed, so a failed row does nothing until the tick ends
        /// it.
        /// </summary>
        protected enum DownloadCmd
        {
            Prepare = 1,

            SwitchBaudrate115200 = 2,

            StartToDownload = 3,

            ErasingFlash = 4,

            DownloadingFirmware = 5,

            DownloadFinish = 6,

            Reseting = 7,

            Failed = 8,
        }
        #endregion

        #region Wireless Setting procedure
        /// <summary>
        /// Wireless steps in order: Prepare, ConfigSetting, ConfigFinish. ConfigTick has no case
        /// for ConfigFinish or ConfigFailed and returns 0 for both.
        /// </summary>
        protected enum WirelessSettingCmd
        {

            Prepare = 1,

            ConfigSetting = 2,

            ConfigFinish = 3,

            ConfigFailed = 4,
        }
        #endregion

        /// <summary>
        /// Keeps references to the caller's port, tree and device list, and reads the current port
        /// settings so they can be restored later. It then refreshes every device's information
        /// from the coordinator synchronously, pausing 30 ms per device, before the form is shown.
        /// Grid rows are filled only when Load sets the combo box selection.
        /// </summary>
        public FormWsnGroupConfig(ref Advantech.Adam.AdamCom i_adamCom, ref System.Windows.Forms.TreeView tree, ref System.Collections.ArrayList i_deviceList, int i_iCoordinatorId, bool bCoordinatorStatus)
        {
            InitializeComponent();

            m_adamCom = i_adamCom;
            m_tcpTree = tree;
            m_deviceList = i_deviceList;
            m_iCoordinatorId = i_iCoordinatorId;

            m_bCoordinatorStatus = bCoordinatorStatus;

            m_ListSchedule = new List<int>();

            this.timer1.Enabled = false;

            this.m_configIsRunning = false;
            this.m_bWaitEnable = false;

            this.m_DownloadMode = Adam2000.CC2530DownloadMode.WaitForAck;
            m_iTimeout = new int[1];
            m_iTimeout[0] = 1000;

            this.m_gbxConfigOptionWidth = gpBoxConfigOption.Width;

            this.DataGridViewStatusUpdate = new FormWsnGroupConfig.dataGridViewUpdateInfoCallback(this.dataGridViewStatusUpdateInfo);
            this.DataGridViewFocusOnRow = new FormWsnGroupConfig.dataGridViewFocusOnRowCallback(this.dataGridViewFocusOnIndexRow);
            this.LabelModuleInfoUpdate = new FormWsnGroupConfig.labelModuleInfoCallback(this.labelModuleInfoStringUpdate);
            this.ButtonTxtInfoUpdate = new FormWsnGroupConfig.buttonTxtInfoCallback(this.buttonTxtInfoStringUpdate);

            // A one-entry placeholder, so ModuleItemArray is never null before the first Apply.
            this.ModuleItemArray = new FormWsnGroupConfig.ModuleItem[1];
            this.ModuleItemArray[0] = new FormWsnGroupConfig.ModuleItem(Adam2000Type.None, -1, false, string.Empty);

            // Must run before any download switches the port to 115200, because these are the
            // values later steps restore.
            this.m_adamCom.GetComPortState(out this.origionalBaudRate, out this.origionalDatabits, out this.origionalParity, out this.origionalStopbits);

            this.AdjustDgViewColumnsWidth();

            RefreshWirelessSettingData();
        }

        /// <summary>
        /// Prepares the wireless layout for editing. AdjustDgViewColumnsWidth first makes every
        /// column except Join read-only and gray. This method then unlocks slave ID and data cycle,
        /// adds Pan ID and RF channel only when m_bCoordinatorStatus is true, and lets the slave ID
        /// column sort. It looks up clmRfChannel and clmDataCycle by name, so RefreshDgViewColumn
        /// must have added them first.
        /// </summary>
        private void InitWsConfigSettingDgView()
        {
            this.AdjustDgViewColumnsWidth();

            if (this.m_bCoordinatorStatus)
            {
                this.dgViewModuleList.Columns["clmShortAddr"].ReadOnly = false;
                this.dgViewModuleList.Columns["clmShortAddr"].DefaultCellStyle.BackColor = Color.White;

                this.dgViewModuleList.Columns["clmRfChannel"].ReadOnly = false;
                this.dgViewModuleList.Columns["clmRfChannel"].DefaultCellStyle.BackColor = Color.White;
            }

            this.dgViewModuleList.Columns["clmSlaveID"].ReadOnly = false;
            this.dgViewModuleList.Columns["clmSlaveID"].DefaultCellStyle.BackColor = Color.White;

            this.dgViewModuleList.Columns["clmDataCycle"].ReadOnly = false;
            this.dgViewModuleList.Columns["clmDataCycle"].DefaultCellStyle.BackColor = Color.White;

            this.dgViewModuleList.Columns["clmSlaveID"].SortMode = DataGridViewColumnSortMode.Automatic;
        }

        /// <summary>
        /// Sets every column to not sortable, makes the columns after Join read-only and gray, and
        /// sets widths: Join 30, all others 65 unless the mode's table overrides them. In the
        /// wireless layout Firmware Version is gone, so the literal indices 3, 5 and 6 point at Pan
        /// ID, Module Status and External Power.
        /// </summary>
        private void AdjustDgViewColumnsWidth()
        {
            for (int colIndex = 0; colIndex < this.dgViewModuleList.ColumnCount; colIndex++)
            {
                this.dgViewModuleList.Columns[colIndex].SortMode = DataGridViewColumnSortMode.NotSortable;

                if (colIndex > 0)
                {
                    this.dgViewModuleList.Columns[colIndex].ReadOnly = true;
                    this.dgViewModuleList.Columns[colIndex].DefaultCellStyle.BackColor = Color.LightGray;
                }
                if (colIndex > 0)
                {
                    this.dgViewModuleList.Columns[colIndex].Width = 65;

                    if (this.rdoBtnFirmware.Checked == true)
                    {
                        if (colIndex == m_ClmStatusIndex)
                        {
                            this.dgViewModuleList.Columns[colIndex].Width = 205;
                        }
                        else if (colIndex == m_ClmFirmwareVersion)
                        {
                            this.dgViewModuleList.Columns[colIndex].Width = 90;
                        }
                        else if (colIndex == m_ClmShortAddr)
                        {
                            this.dgViewModuleList.Columns[colIndex].Width = 70;
                        }
                        else if (colIndex == m_ClmModuleStatus)
                        {
                            this.dgViewModuleList.Columns[colIndex].Width = 85;
                        }
                        else if (colIndex == m_ClmSlaveId || colIndex == m_ClmModel)
                        {
                            this.dgViewModuleList.Columns[colIndex].Width = 50;
                        }
                        else if (colIndex == m_ClmExternalPower)
                        {
                            this.dgViewModuleList.Columns[colIndex].Width = 85;
                        }
                    }
                    else
                    {
                        if (colIndex == m_ClmStatusIndex)
                        {
                            this.dgViewModuleList.Columns[colIndex].Width = 205;
                        }
                        else if (colIndex == 3)
                        {
                            this.dgViewModuleList.Columns[colIndex].Width = 50;
                        }
                        else if (colIndex == 6)
                        {
                            this.dgViewModuleList.Columns[colIndex].Width = 80;
                        }
                        else if (colIndex == 5)
                        {
                            this.dgViewModuleList.Columns[colIndex].Width = 85;
                        }
                    }

                }
                else
                {
                    this.dgViewModuleList.Columns[colIndex].Width = 30;
                }
            }
        }

        /// <summary>
        /// Fills the model combo with six types. Setting SelectedIndex to 0 raises
        /// SelectedIndexChanged, which builds the grid rows for the first type.
        /// </summary>
        private void RefreshModuleCboBox()
        {
            this.cbxModuleType.Items.Clear();

            this.cbxModuleType.Items.Add(new ComboItem("ADAM-2017Z", Adam2000Type.ADAM2017Z, 0x20175A00));

            this.cbxModuleType.Items.Add(new ComboItem("ADAM-2017PZ", Adam2000Type.ADAM2017PZ, 0x2017505A));

            this.cbxModuleType.Items.Add(new ComboItem("ADAM-2031Z", Adam2000Type.ADAM2031Z, 0x20315A00));

            this.cbxModuleType.Items.Add(new ComboItem("ADAM-2051Z", Adam2000Type.ADAM2051Z, 0x20515A00));

            this.cbxModuleType.Items.Add(new ComboItem("ADAM-2051PZ", Adam2000Type.ADAM2051PZ, 0x2051505A));

            this.cbxModuleType.Items.Add(new ComboItem("ADAM-2510Z", Adam2000Type.ADAM2510Z, 0x25105A00));

            this.cbxModuleType.SelectedIndex = 0;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs after the constructor, so the combo and the firmware grid are filled only after the
        /// device list has been refreshed.
        /// </summary>
        private void FormWsnGroupConfig_Load(object sender, EventArgs e)
        {
            this.RefreshModuleCboBox();
        }

        /// <summary>
        /// Formats the firmware version as two hex digit pairs split by a dot, followed by the
        /// build as three hex digits. For example, wFwVerNo 0x0105 and wFwVerBld 0x12 give
        /// "01.05(B012)".
        /// </summary>
        private string GetFwVerString(Adam2000Config i_adam2000Config)
        {
            string szFwVerNo = string.Empty;
            string szFwVerBld = string.Empty;
            string szFwVer = string.Empty;

            szFwVerNo = i_adam2000Config.wFwVerNo.ToString("X04");
            szFwVerBld = i_adam2000Config.wFwVerBld.ToString("X03");

            // Only a four-digit string gets the dot; any other length is kept as it is.
            if (szFwVerNo.Length == 4)
            {
                szFwVer = szFwVerNo.Insert(2, ".");
            }
            else
            {
                szFwVer = szFwVerNo;
            }

            //Strip a brief description from the version string
            if (szFwVer.IndexOf("(") != -1)
            {
                szFwVer = szFwVer.Substring(0, szFwVer.IndexOf("("));
            }
            szFwVer += "(B" + szFwVerBld + ")";

            return szFwVer;
        }

        /// <summary>
        /// Rebuilds the firmware-layout grid from the cached device list, keeping only devices
        /// whose module name maps to the selected combo type. Each row's Tag holds the device-list
        /// index, which later steps use instead of the row position. Cells are added in the m_Clm
        /// column order.
        /// </summary>
        private void cbxModuleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ResetStatusContent();

            this.dgViewModuleList.Rows.Clear();

            Adam2000Type adam2000Type = ((ComboItem)this.cbxModuleType.SelectedItem).GetAdamType();

            for (int idx = 0; idx < this.m_deviceList.Count; idx++)
            {
                if (this.GetAdam2000Type(((Adam2000Config)this.m_deviceList[idx]).GetModuleName()) == adam2000Type)
                {
                    System.Windows.Forms.DataGridViewRow row = new System.Windows.Forms.DataGridViewRow();
                    row.Tag = idx;

                    System.Windows.Forms.DataGridViewCell cellJoin = new System.Windows.Forms.DataGridViewCheckBoxCell();
                    cellJoin.Value = false;
                    row.Cells.Add(cellJoin);

                    System.Windows.Forms.DataGridViewCell cellStatus = new System.Windows.Forms.DataGridViewTextBoxCell();
                    cellStatus.Value = "";
                    row.Cells.Add(cellStatus);

                    System.Windows.Forms.DataGridViewCell cellModel = new System.Windows.Forms.DataGridViewTextBoxCell();
                    cellModel.Value = ((Adam2000Config)this.m_deviceList[idx]).GetModuleName();
                    row.Cells.Add(cellModel);

                    System.Windows.Forms.DataGridViewCell cellFwVer = new System.Windows.Forms.DataGridViewTextBoxCell();
                    cellFwVer.Value = this.GetFwVerString((Adam2000Config)this.m_deviceList[idx]);
                    row.Cells.Add(cellFwVer);

                    System.Windows.Forms.DataGridViewCell cellShortAddr = new System.Windows.Forms.DataGridViewTextBoxCell();
                    cellShortAddr.Value = "0x" + ((Adam2000Config)this.m_deviceList[idx]).wShortAddr.ToString("X04");
                    row.Cells.Add(cellShortAddr);

                    System.Windows.Forms.DataGridViewCell cellSlaveID = new System.Windows.Forms.DataGridViewTextBoxCell();
                    cellSlaveID.Value = ((Adam2000Config)this.m_deviceList[idx]).wMBSlaveID.ToString();
                    row.Cells.Add(cellSlaveID);

                    System.Windows.Forms.DataGridViewCell cellModuleStatus = new System.Windows.Forms.DataGridViewTextBoxCell();
                    // Bit 0 of wModuleStatus clear means Initial and set means Normal; bit 1 set
                    // means external power. For example, 0x0003 shows Normal and Yes, while 0x0000
                    // shows Initial and No.
                    if ((Convert.ToInt32(((Adam2000Config)this.m_deviceList[idx]).wModuleStatus) & 0x0001) == 0) //Init
                    {
                        cellModuleStatus.Value = "Initial";
                    }
                    else //Normal
                    {
                        cellModuleStatus.Value = "Normal";
                    }                                     
                    row.Cells.Add(cellModuleStatus);

                    System.Windows.Forms.DataGridViewCell cellExternalPower = new System.Windows.Forms.DataGridViewTextBoxCell();
                    if (Convert.ToBoolean(Convert.ToInt32(((Adam2000Config)this.m_deviceList[idx]).wModuleStatus) & 0x0002))
                    {
                        cellExternalPower.Value = "Yes";
                    }
                    else
                    {
                        cellExternalPower.Value = "No";
                    }
                    row.Cells.Add(cellExternalPower);

                    this.dgViewModuleList.Rows.Add(row);
                }
            }
            // If the select-all box was checked, unchecking it raises its CheckedChanged handler,
            // which sets every Join cell of the new rows to false.
            if(this.dgViewModuleList.Rows.Count > 0)
            {
                this.cbxSelectAllModule.Visible = true;
            }
            else
            {
                this.cbxSelectAllModule.Visible = false;
            }
            this.cbxSelectAllModule.Checked = false;
        }

        /// <summary>
        /// Maps a type to the name text used in the progress label; any type not listed gives
        /// "Non".
        /// </summary>
        protected string GetAdam2000ModelString(Adam2000Type a2type)
        {
            string str_a2type;

            if (Adam2000Type.ADAM2011Z == a2type)
                str_a2type = "2011Z";
            else if (Adam2000Type.ADAM2012Z == a2type)
                str_a2type = "2012Z";
            else if (Adam2000Type.ADAM2015Z == a2type)
                str_a2type = "2015Z";
            else if (Adam2000Type.ADAM2017Z == a2type)
                str_a2type = "2017Z";
            else if (Adam2000Type.ADAM2017PZ == a2type)
                str_a2type = "2017PZ";
            else if (Adam2000Type.ADAM2018Z == a2type)
                str_a2type = "2018Z";
            else if (Adam2000Type.ADAM2031Z == a2type)
                str_a2type = "2031Z";
            else if (Adam2000Type.ADAM2051Z == a2type)
                str_a2type = "2051Z";
            else if (Adam2000Type.ADAM2051PZ == a2type)
                str_a2type = "2051PZ";
            else if (Adam2000Type.ADAM2060Z == a2type)
                str_a2type = "2060Z";
            else if (Adam2000Type.ADAM2510Z == a2type)
                str_a2type = "2510Z";
            else if (Adam2000Type.ADAM2520Z == a2type)
                str_a2type = "2520Z";
            else
                str_a2type = "Non";
            return str_a2type;
        }

        /// <summary>
        /// Inverse of GetAdam2000ModelString, applied to names from Adam2000Config.GetModuleName.
        /// Any other text yields Adam2000Type.None, so such a device never matches a combo entry.
        /// </summary>
        protected Adam2000Type GetAdam2000Type(string i_szName)
        {
            Adam2000Type adm;
            if (i_szName == "2011Z")
            {
                adm = Adam2000Type.ADAM2011Z;
            }
            else if (i_szName == "2012Z")
            {
                adm = Adam2000Type.ADAM2012Z;
            }
            else if (i_szName == "2015Z")
            {
                adm = Adam2000Type.ADAM2015Z;
            }
            else if (i_szName == "2017Z")
            {
                adm = Adam2000Type.ADAM2017Z;
            }
            else if (i_szName == "2017PZ")
            {
                adm = Adam2000Type.ADAM2017PZ;
            }
            else if (i_szName == "2018Z")
            {
                adm = Adam2000Type.ADAM2018Z;
            }
            else if (i_szName == "2031Z")
            {
                adm = Adam2000Type.ADAM2031Z;
            }
            else if (i_szName == "2051Z")
            {
                adm = Adam2000Type.ADAM2051Z;
            }
            else if (i_szName == "2051PZ")
            {
                adm = Adam2000Type.ADAM2051PZ;
            }
            else if (i_szName == "2060Z")
            {
                adm = Adam2000Type.ADAM2060Z;
            }
            else if (i_szName == "2510Z")
            {
                adm = Adam2000Type.ADAM2510Z;
            }
            else if (i_szName == "2520Z")
            {
                adm = Adam2000Type.ADAM2520Z;
            }
            else
            {
                adm = Adam2000Type.None;
            }
            return adm;
        }

        /// <summary>
        /// Acts only when firmware mode becomes checked, since the handler also fires when the
        /// radio is unchecked. It restores the option box width, shows the model and source boxes,
        /// and sizes the source box to the remaining width: 778 - 195 - 134 - 18 = 431 with the
        /// designer sizes. It then restores the firmware columns and rebuilds the rows.
        /// </summary>
        private void rdoBtnFirmware_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoBtnFirmware.Checked == true)
            {
                this.gpBoxConfigOption.Width = m_gbxConfigOptionWidth;
                this.gpBoxSelectModule.Visible = true;
                this.gpBoxSource.Visible = true;
                this.gpBoxSource.Width = (gpBoxModuleOnline.Width - gpBoxConfigOption.Width - gpBoxSelectModule.Width - 18);
                m_FileFilter = "Firmware files (*.bin)|*.bin";
                this.RefreshDgViewColumn();
                this.AdjustDgViewColumnsWidth();

                this.cbxModuleType_SelectedIndexChanged(this, null);
            }

        }

        /// <summary>
        /// Switches to wireless mode. The option box takes the full width, the model and source
        /// boxes are hidden, and the grid gets the wireless columns. It then lists every device in
        /// the list regardless of model.
        /// </summary>
        private void rdoBtnWirelessSetting_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoBtnWirelessSetting.Checked == true)
            {
                this.gpBoxConfigOption.Width = gpBoxModuleOnline.Width - 4;
                this.gpBoxSelectModule.Visible = false;
                this.gpBoxSource.Visible = false;
                this.RefreshDgViewColumn();
                this.InitWsConfigSettingDgView();

                this.ReloadDeviceListConfigData();
            }
        }

        /// <summary>
        /// Converts the grid between layouts in place, using the column count to tell the current
        /// layout. With 9 columns (wireless) it removes Data Cycle and RF channel and reinserts
        /// Firmware Version at index 3. With 8 columns (firmware) it removes index 3 and appends RF
        /// channel and Data Cycle. Calling it twice for the same mode changes nothing, because the
        /// count no longer matches.
        /// </summary>
        private void RefreshDgViewColumn()
        {
            this.dgViewModuleList.Columns["clmModel"].HeaderText = "Model";

            this.dgViewModuleList.Columns["clmShortAddr"].HeaderText = "ShortAddr";

            this.dgViewModuleList.Columns["clmSlaveID"].HeaderText = "SlaveID";

            this.dgViewModuleList.Columns["clmModuleStatus"].HeaderText = "Module Status";

            this.dgViewModuleList.Columns["clmExternalPower"].HeaderText = "ExternalPower";

            if (this.rdoBtnFirmware.Checked == true)
            {
                if (this.dgViewModuleList.ColumnCount == 9)
                {
                    this.dgViewModuleList.Columns.RemoveAt(this.dgViewModuleList.ColumnCount - 1); //Data Cycle
                    this.dgViewModuleList.Columns.RemoveAt(this.dgViewModuleList.ColumnCount - 1); //RF Channel

                    DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                    column.HeaderText = "Firmware Version";
                    column.Name = "clmFirmwareVersion";
                    this.dgViewModuleList.Columns.Insert(m_ClmFirmwareVersion, column);
                }
            }
            else
            {
                // In the wireless layout the clmShortAddr column carries Pan ID values, which is
                // why ConfigTick reads Pan ID from index 3.
                this.dgViewModuleList.Columns["clmShortAddr"].HeaderText = "Pan ID";

                if (this.dgViewModuleList.ColumnCount == 8) //Remove Firmware Version & Add RF Channel & Data Cycle
                {
                    this.dgViewModuleList.Columns.RemoveAt(3); //Firmware Version

                    DataGridViewTextBoxColumn columnRf = new DataGridViewTextBoxColumn();
                    columnRf.HeaderText = "RF channel";
                    columnRf.Name = "clmRfChannel";
                    this.dgViewModuleList.Columns.Add(columnRf);

                    DataGridViewTextBoxColumn columnCycle = new DataGridViewTextBoxColumn();
                    columnCycle.HeaderText = "Data Cycle";
                    columnCycle.Name = "clmDataCycle";
                    this.dgViewModuleList.Columns.Add(columnCycle);
                }
            }
        }

        /// <summary>
        /// Clears the status text and color of every row; runs before each Apply and each model
        /// change.
        /// </summary>
        private void ResetStatusContent()
        {
            for (int idx = 0; idx < this.dgViewModuleList.Rows.Count; idx++)
            {
                this.dgViewModuleList.Rows[idx].Cells[1].Value = "";
                this.dgViewModuleList.Rows[idx].Cells[1].Style.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Replaces each device-list entry with a fresh object filled from its fixed and variable
        /// information when both reads succeed, pausing 30 ms between devices.
        /// </summary>
        private void RefreshWirelessSettingData()
        {
            for (int idx = 0; idx < this.m_deviceList.Count; idx++)
            {
                Adam2000Config theConfig = new Adam2000Config();

                bool bFixRead = this.m_adamCom.Adam2000(this.m_iCoordinatorId).GetFixInformation(((Adam2000Config)this.m_deviceList[idx]).wShortAddr, ref theConfig);

                // Variation information is read only after the fixed information succeeded, into
                // the same object. A device keeps its old entry if either read fails.
                bool bVarRead = bFixRead && this.m_adamCom.Adam2000(this.m_iCoordinatorId).GetVariationInformation(((Adam2000Config)this.m_deviceList[idx]).wShortAddr, ref theConfig);
                
                if (bVarRead)
                {
                    this.m_deviceList[idx] = theConfig;
                }

                Thread.Sleep(30);
            }
        }

        /// <summary>
        /// Builds the wireless-layout rows for every device, in list order, so row index and Tag
        /// start out equal. Values go in as an object array in that layout's column order: Join,
        /// Status, Model, Pan ID, slave ID as three digits (7 becomes "007"), module status,
        /// external power, RF channel, data cycle.
        /// </summary>
        private void ReloadDeviceListConfigData()
        {
            this.dgViewModuleList.Rows.Clear();
            for (int idx = 0; idx < this.m_deviceList.Count; idx++)
            {
                string panId = ((Adam2000Config)this.m_deviceList[idx]).wPanID.ToString();
                string slaveId = ((Adam2000Config)this.m_deviceList[idx]).wMBSlaveID.ToString("D3");
                string wirelessCh = ((Adam2000Config)this.m_deviceList[idx]).wWirelessCh.ToString();
                string actCycle = ((Adam2000Config)this.m_deviceList[idx]).dwActCycle.ToString();
                string szInitMode;
                string szPowerSource;

                if ((Convert.ToInt32(((Adam2000Config)this.m_deviceList[idx]).wModuleStatus) & 0x0001) == 0) //Init
                {
                    szInitMode = "Initial";
                }
                else //Normal
                {
                    szInitMode = "Normal";
                }

                if (Convert.ToBoolean(Convert.ToInt32(((Adam2000Config)this.m_deviceList[idx]).wModuleStatus) & 0x0002))
                {
                    szPowerSource = "Yes";
                }
                else
                {
                    szPowerSource = "No";
                }

                // The Join cell starts as the string "false". Readers lowercase the cell text and
                // compare it with "true", so both this string and a bool set by a click work.
                object[] myObj = { "false",
                    "",
                    ((Adam2000Config)this.m_deviceList[idx]).GetModuleName(),
                    panId,
                    slaveId,
                    szInitMode,
                    szPowerSource,
                    wirelessCh,
                    actCycle
                };

                this.dgViewModuleList.Rows.Add(myObj);
                this.dgViewModuleList.Rows[idx].Tag = idx;
            }
            dgViewModuleList.EndEdit();
            if(this.dgViewModuleList.Rows.Count > 0)
            {
                this.cbxSelectAllModule.Visible = true;
            }
            else
            {
                this.cbxSelectAllModule.Visible = false;
            }
            this.cbxSelectAllModule.Checked = false;
        }

        /// <summary>
        /// Copies the grid into ModuleItemArray so steps can reach each row's device-list index by
        /// row number. It counts checked rows into m_usTotalOf for the "[n/total]" label. Every
        /// entry gets the combo box type, even in wireless mode. With no rows the array is left
        /// unchanged.
        /// </summary>
        private void RefreshModuleItemArray(ref FormWsnGroupConfig.ModuleItem[] ModuleItemArray)
        {
            this.m_usTotalOf = 0;
            this.m_usCompleteCount = 0;

            if (this.dgViewModuleList.Rows.Count > 0)
            {
                ModuleItemArray = new FormWsnGroupConfig.ModuleItem[this.dgViewModuleList.Rows.Count];
                Adam2000Type tmpType = ((ComboItem)this.cbxModuleType.SelectedItem).GetAdamType();
                for (int idx = 0; idx < this.dgViewModuleList.Rows.Count; idx++)
                {
                    int deviceIndex = (int)this.dgViewModuleList.Rows[idx].Tag;
                    bool allBool = false;

                    if ("true" == this.dgViewModuleList.Rows[idx].Cells[0].Value.ToString().ToLower())
                    {
                        allBool = true;
                    }
                    else
                    {
                        allBool = false;
                    }

                    string configStatus = this.dgViewModuleList.Rows[idx].Cells[1].Value.ToString().Trim();

                    ModuleItemArray[idx] = new FormWsnGroupConfig.ModuleItem(tmpType, deviceIndex, allBool, configStatus);

                    if (allBool == true)
                    {
                        this.m_usTotalOf++;
                    }
                }
            }
        }

        /// <summary>
        /// Loads and checks the firmware image named in the text box. The length must be more than
        /// 16 bytes and leave 16 when divided by PACKET_SIZE. The bytes at length-10 and length-9
        /// must be 0x50 and 0x58, and the four bytes from length-8 to length-5 must equal the
        /// selected model's module name. For example, 65552 bytes pass and give m_SequenceTotal =
        /// 65552/64 + 1 = 1025 packets, the last one 16 bytes. Returns false on any mismatch or
        /// exception.
        /// </summary>
        private bool OpenFile()
        {
            try
            {
                this.m_uiModuleName = ((ComboItem)this.cbxModuleType.SelectedItem).GetUiModuleName();
                this.m_FileName = this.txtSourcePath.Text.ToString().Trim();

                fInfo = new FileInfo(m_FileName);
                if (!fInfo.Exists)
                {
                    return false;
                }

                this.iFileSize = Convert.ToInt32(fInfo.Length);
                if (this.iFileSize <= 16)
                {
                    return false;
                }

                if (this.iFileSize % PACKET_SIZE != 16)
                {
                    return false;
                }

                this.m_SequenceTotal = (iFileSize / PACKET_SIZE) + 1;

                srcStream = new FileStream(m_FileName, FileMode.Open, FileAccess.Read);
                srcReader = new BinaryReader(srcStream);
                m_byData = srcReader.ReadBytes(iFileSize);

                if (m_byData[this.iFileSize - 10] != (byte)0x50 || m_byData[this.iFileSize - 9] != (byte)0x58)
                {
                    MessageBox.Show("File information is invalid!", "Error");
                    return false;
                }

                //1.Check Module Name
                byte[] tmpbyTypeName = BitConverter.GetBytes(this.m_uiModuleName);
                // On little-endian machines GetBytes puts the low byte first, so index 3 is
                // compared with the first trailer byte: 0x20175A00 must appear in the file as 20
                // 17 5A 00.
                if (tmpbyTypeName[3] != m_byData[this.iFileSize - 8] || tmpbyTypeName[2] != m_byData[this.iFileSize - 7] || tmpbyTypeName[1] != m_byData[this.iFileSize - 6] || tmpbyTypeName[0] != m_byData[this.iFileSize - 5])
                {
                    string szCheck;
                    szCheck = "(0x" + tmpbyTypeName[3].ToString("X02") + tmpbyTypeName[2].ToString("X02") + tmpbyTypeName[1].ToString("X02") + tmpbyTypeName[0].ToString("X02") + " != 0x" + m_byData[this.iFileSize - 8].ToString("X02") + m_byData[this.iFileSize - 7].ToString("X02") + m_byData[this.iFileSize - 6].ToString("X02") + m_byData[this.iFileSize - 5].ToString("X02") + ")";
                    MessageBox.Show("Module name is incorrect!", "Error");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception: " + ex.Message, "Error");
                return false;
            }
        }

        /// <summary>
        /// Starts a run when the button reads "Apply" and stops it otherwise; the caption is set
        /// through ButtonTxtInfoUpdate. Starting validates the firmware file when needed, queues
        /// the checked rows and enables timer1 or timer2. It disables the rest of the UI but leaves
        /// this button enabled.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // Apply
            if (this.btnApply.Text == "Apply")
            {
                this.m_ListSchedule = new List<int>();
                this.ResetStatusContent();

                if (this.rdoBtnFirmware.Checked == true)
                {
                    if (this.txtSourcePath.Text.Length == 0)
                    {
                        MessageBox.Show("Please select a file to setting!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        return;
                    }

                    try
                    {
                        FileInfo fInfo = new FileInfo(this.txtSourcePath.Text);
                        // Accepts .bin or .hex by extension here, but OpenFile still requires the
                        // binary size and trailer layout.
                        if (this.rdoBtnFirmware.Checked == true && fInfo.Extension.ToLower() != ".bin" && fInfo.Extension.ToLower() != ".hex")
                        {
                            MessageBox.Show("Please select a firmware file (*.bin) to setting!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            return;
                        }

                        if (this.OpenFile() == false)
                        {
                            MessageBox.Show("Firmware file is invalid! ", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            return;
                        }
                    }
                    catch (ArgumentException)
                    {
                        MessageBox.Show("Invalid file path!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        return;
                    }
                }

                // Rows are queued by their current grid position; m_RowIndex later uses these
                // values to index both the grid and ModuleItemArray.
                for (int idx = 0; idx < this.dgViewModuleList.Rows.Count; idx++)
                {
                    if ("true" == this.dgViewModuleList.Rows[idx].Cells[0].Value.ToString().ToLower())
                    {
                        this.m_ListSchedule.Add(idx);
                    }
                }
                if (this.m_ListSchedule.Count > 0)
                {
                    this.RefreshModuleItemArray(ref ModuleItemArray);

                    // Cleared so that the first tick takes the first queued row as a new task.
                    m_configIsRunning = false;

                    if (rdoBtnFirmware.Checked == true)
                    {
                        timer1.Enabled = true;
                    }
                    else if (rdoBtnWirelessSetting.Checked == true)
                    {
                        timer2.Enabled = true;
                    }
                    this.ButtonTxtInfoUpdate("Stop");
                    this.SwitchUIvisible(false);
                }
                else
                {
                    MessageBox.Show("Please select module device to configuration!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }

                return;
            }

            #region btnApply_Click - > Stop
            // Stop. Both timers are disabled first so no further step runs. Timer ticks run on the
            // UI thread, so this click is handled only between ticks, never in the middle of a
            // step.
            timer1.Enabled = false;
            timer2.Enabled = false;

            // The device is brought back only if a row was mid-run. For firmware, the device is
            // reset, the port returns to its earlier settings, and versions are read again. For
            // wireless, the device is told to return to normal mode.
            if (true == this.m_configIsRunning)
            {
                if (rdoBtnFirmware.Checked == true)
                {
                    ushort usDeviceShortAddr = 0;
                    usDeviceShortAddr = ((Adam2000Config)this.m_deviceList[ModuleItemArray[this.m_RowIndex].deviceIndex]).wShortAddr;

                    // Makes up to m_iRetryLimit reset attempts and stops at the first success; a
                    // failure on the last attempt is not reported.
                    for (int iRetry = 0; iRetry < m_iRetryLimit; iRetry++)
                    {
                        if (this.m_adamCom.Adam2000(m_iCoordinatorId).GeneralQuery(usDeviceShortAddr, Adam2000.CmdCode.Reset) == true)
                        {
                            break;
                        }
                    }

                    for (int iRetry = 0; iRetry < m_iRetryLimit; iRetry++)
                    {
                        if (this.m_adamCom.Adam2000(m_iCoordinatorId).GeneralQuery(usDeviceShortAddr, Adam2000.CmdCode.Baudrate) == true)
                        {
                            if (m_bInitialMode)
                            {
                                this.m_adamCom.SetComPortState(Baudrate.bd9600, Databits.dbBit_8, Parity.Non, Stopbits.One);
                            }
                            else
                            {
                                this.m_adamCom.SetComPortState(this.origionalBaudRate, this.origionalDatabits, this.origionalParity, this.origionalStopbits);
                            }
                            break;
                        }
                        else
                        {
                            if (iRetry == m_iRetryLimit - 1)
                            {
                                this.DataGridViewStatusUpdate(this.m_RowIndex, "General Query Failed: FinishDownload!");
                                this.m_DownloadCmd = FormWsnGroupConfig.DownloadCmd.Failed;
                            }
                            else
                            {
                                Thread.Sleep(300);
                            }
                        }
                    }

                    // Waits in a modal FormWait built with m_ResetMilliSecond before querying
                    // firmware versions again.
                    FormWait waitForm = new FormWait(m_ResetMilliSecond);
                    waitForm.ShowDialog();
                    waitForm.Dispose();

                    RefreshEndDeviceFwVersionInfo();

                    RefreshDgViewFirmwareVersionInfo();
                }
                else if (rdoBtnWirelessSetting.Checked == true)
                {
                    SetToNormalMode();
                }
            }

            // Drops any rows not yet processed and restores the idle UI.
            this.m_ListSchedule = new List<int>();
            this.m_configIsRunning = false;

            this.ButtonTxtInfoUpdate("Apply");
            this.SwitchUIvisible(true);
            tblyPanelStatus.Visible = false;
            #endregion
        }

        /// <summary>
        /// Maps the negative error codes -1, -2 and -4 to messages; any other value gives the
        /// upload failure text.
        /// </summary>
        private string GetErrorMsg(int errorId)
        {
            if (errorId == -1)
            {
                return "Send data failed!";
            }
            else if (errorId == -2)
            {
                return "Receive data failed!";
            }
            else if (errorId == -4)
            {
                return "Connect module failed!";
            }
            else
            {
                return "Upload data failed!";
            }
        }

        /// <summary>
        /// Enables or disables the option, model, source and grid areas plus Refresh and Exit.
        /// btnApply is left enabled so it can act as Stop during a run.
        /// </summary>
        private void SwitchUIvisible(bool onoff)
        {
            gpBoxConfigOption.Enabled = onoff;
            gpBoxSelectModule.Enabled = onoff;
            gpBoxSource.Enabled = onoff;
            gpBoxModuleOnline.Enabled = onoff;

            btnRefresh.Enabled = onoff;
            btnExit.Enabled = onoff;
        }

        /// <summary>
        /// Runs one wireless step and stores the outcome in m_Result: the step's negative return on
        /// failure, 1 when the step that just ran was ConfigFinish, otherwise 0. The step to run is
        /// passed in, and ConfigTick stores the next step in m_WirelessSettingCmd for the next
        /// tick.
        /// </summary>
        private void ConfigSettingProcess(FormWsnGroupConfig.WirelessSettingCmd wirelessSettingCmd)
        {
            int ret = 0;
            ret = this.ConfigTick(wirelessSettingCmd);
            if (ret != 0)
            {
                this.m_Result = ret;
            }
            else
            {
                if (wirelessSettingCmd == FormWsnGroupConfig.WirelessSettingCmd.ConfigFinish)
                {
                    this.m_Result = 1;
                }
                else
                {
                    this.m_Result = 0;
                }
            }
        }

        /// <summary>
        /// Download counterpart of ConfigSettingProcess. m_Result becomes DownloadTick's negative
        /// value, 1 after the DownloadFinish step ran, or 0.
        /// </summary>
        private void DownloadFirmwareProcess(FormWsnGroupConfig.DownloadCmd downloadCmd)
        {
            int ret = 0;
            ret = this.DownloadTick(downloadCmd);
            if (ret != 0)
            {
                this.m_Result = ret;
            }
            else
            {
                if (downloadCmd == FormWsnGroupConfig.DownloadCmd.DownloadFinish)
                {
                    this.m_Result = 1;
                }
                else
                {
                    this.m_Result = 0;
                }
            }
        }

        /// <summary>
        /// Returns the absolute span between two times, so argument order does not matter.
        /// DownloadFinish prints only its Minutes and Seconds parts; for example, 150 s shows as 2
        /// m 30 s.
        /// </summary>
        private TimeSpan DateTimeDiff(DateTime dt1, DateTime dt2)
        {
            TimeSpan tSpan1 = new TimeSpan(dt1.Ticks);
            TimeSpan tSpan2 = new TimeSpan(dt2.Ticks);
            return tSpan1.Subtract(tSpan2).Duration();
        }

        /// <summary>
        /// Renames a device's tree node after its settings were written. It assumes the tree's
        /// selected node holds the end devices under its first child, or under its second child
        /// when the config is a coordinator. It finds the child whose Tag, parsed as UInt16, equals
        /// wShortAddr. The new text shows the model and the slave ID in hex, with an asterisk when
        /// m_bCoordinatorStatus is set; for example, slave 10 of a 2017Z gives "ADAM-2017Z(*0Ah)".
        /// </summary>
        private void UpdateEndDeviceTreeNodeTextInfo(Adam2000Config a2kConfigObj)
        {
            TreeNode parentTreeNode;
            if (a2kConfigObj.wDevType != (ushort)Adam2000.NetworkType.Coordinator)
            {
                parentTreeNode = this.m_tcpTree.SelectedNode.FirstNode;
            }
            else
            {
                parentTreeNode = this.m_tcpTree.SelectedNode.FirstNode.NextNode;
            }

            foreach (TreeNode tn in parentTreeNode.Nodes)
            {
                if (UInt16.Parse(tn.Tag.ToString()) == a2kConfigObj.wShortAddr)
                {
                    if (this.m_bCoordinatorStatus == true)
                    {
                        tn.Text = "ADAM-" + a2kConfigObj.GetModuleName() + "(*" + a2kConfigObj.wMBSlaveID.ToString("X2") + "h)";
                    }
                    else
                    {
                        tn.Text = "ADAM-" + a2kConfigObj.GetModuleName() + "(" + a2kConfigObj.wMBSlaveID.ToString("X2") + "h)";
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Runs one wireless setting step for the row at m_RowIndex and returns -1 when the row
        /// must fail, otherwise 0. Between ticks it keeps its state in m_WirelessSettingCmd, in
        /// m_bWaitEnable and m_iWaitSecond for the Prepare countdown, and in the row's retryLimit.
        /// </summary>
        private int ConfigTick(FormWsnGroupConfig.WirelessSettingCmd wirelessSettingCmd)
        {
            Adam2000Config tmpAdam2000Config;
            ushort usDeviceShortAddr = 0;

            tmpAdam2000Config = (Adam2000Config)this.m_deviceList[ModuleItemArray[this.m_RowIndex].deviceIndex];
            usDeviceShortAddr = tmpAdam2000Config.wShortAddr;
            switch (wirelessSettingCmd)
            {
                #region Prepare
                case FormWsnGroupConfig.WirelessSettingCmd.Prepare:
                    // Initial-mode devices, externally powered devices and coordinators go
                    // straight to ConfigSetting. Other devices first get SetCfgMode and a
                    // countdown before the setting is written.
                    if (!m_bInitialMode && !m_bPowerSource)
                    {
                        if (tmpAdam2000Config.wDevType == (ushort)Adam2000.NetworkType.Coordinator)
                        {
                            m_WirelessSettingCmd = FormWsnGroupConfig.WirelessSettingCmd.ConfigSetting;
                        }
                        else
                        {
                            if (this.m_bWaitEnable == false)
                            {
                                // First Prepare tick: sends SetCfgMode with m_iRetryLimit
                                // attempts; if that fails, the row fails.
                                if (this.Msg_SendAndRecv(Adam2000.MessageType.Command, usDeviceShortAddr, Adam2000.CmdCode.SetCfgMode, 0x0000, 0, new byte[1], false, m_iRetryLimit) == false)
                                {
                                    this.DataGridViewStatusUpdate(this.m_RowIndex, "General Query Failed: SetToCfgMode!");
                                    this.m_WirelessSettingCmd = FormWsnGroupConfig.WirelessSettingCmd.ConfigFailed;
                                    return (-1);
                                }
                                System.Threading.Thread.Sleep(100);

                                //QueryTimeLeft
                                ulong nCurRemainTime = 0;
                                // The wait is the time left in the device's cycle plus 5 s, capped
                                // at 65; for example, 12 s left gives 17 and 200 s gives 65. If
                                // QueryTimeLeft cannot find the device it outputs 0, giving a 5 s
                                // wait. At 86405 or more no countdown starts and m_bWaitEnable
                                // stays false, so the next tick sends SetCfgMode again.
                                this.QueryTimeLeft(usDeviceShortAddr, ref nCurRemainTime);
                                nCurRemainTime += 5;
                                if (nCurRemainTime < 86405)
                                {
                                    if (nCurRemainTime > 65)
                                    {//Wait at most 65 seconds
                                        nCurRemainTime = 65;
                                    }

                                    this.m_bWaitEnable = true;
                                    this.m_iWaitSecond = (int)nCurRemainTime;
                                }
                                else
                                {
                                    this.m_bWaitEnable = false;
                                    this.m_iWaitSecond = 0;
                                }
                            }
                            else
                            {
                                // One second of countdown per tick. The UI thread sleeps
                                // meanwhile, so the form does not respond during it.
                                if (this.m_iWaitSecond > 0)
                                {
                                    this.DataGridViewStatusUpdate(this.m_RowIndex, "Prepare (please wait : " + this.m_iWaitSecond.ToString() + "s )");
                                    this.m_iWaitSecond -= 1;
                                    System.Threading.Thread.Sleep(1000);
                                }
                                else
                                {
                                    // After the countdown the device state is read again, and bit
                                    // 0 of wAdvStatus set moves on to ConfigSetting. Otherwise the
                                    // wait flags are cleared below, so Prepare restarts from
                                    // SetCfgMode on the next tick.
                                    if (this.m_adamCom.Adam2000(m_iCoordinatorId).GetVariationInformation(usDeviceShortAddr, ref tmpAdam2000Config) == true)
                                    {
                                        m_deviceList[ModuleItemArray[this.m_RowIndex].deviceIndex] = tmpAdam2000Config;
                                    }
                                    if ((tmpAdam2000Config.wAdvStatus & 1) > 0)
                                    {
                                        this.DataGridViewStatusUpdate(this.m_RowIndex, "SetToCfgMode");
                                        m_WirelessSettingCmd = FormWsnGroupConfig.WirelessSettingCmd.ConfigSetting;
                                    }

                                    this.m_bWaitEnable = false;
                                    this.m_iWaitSecond = 0;
                                }
                            }
                        }
                    }
                    else
                    {
                        m_WirelessSettingCmd = FormWsnGroupConfig.WirelessSettingCmd.ConfigSetting;
                    }

                    break;
                #endregion

                #region ConfigSetting
                case FormWsnGroupConfig.WirelessSettingCmd.ConfigSetting:
                    #region Setting Pan ID, Slave ID, RF Channel, DataCycle
                    // Takes the values from the grid row being processed, using the wireless
                    // column indices; Convert throws if a cell's text cannot be converted.
                    tmpAdam2000Config.wPanID = Convert.ToUInt16(this.dgViewModuleList[IDX_PAN_ID, m_RowIndex].Value);
                    tmpAdam2000Config.wMBSlaveID = Convert.ToUInt16(this.dgViewModuleList[IDX_SLAVE_ID, m_RowIndex].Value);
                    tmpAdam2000Config.wWirelessCh = Convert.ToUInt16(this.dgViewModuleList[IDX_RF_CHANNEL, m_RowIndex].Value);
                    tmpAdam2000Config.dwActCycle = Convert.ToUInt32(this.dgViewModuleList[IDX_DATA_CYCLE, m_RowIndex].Value);
                    #endregion

                    // On success, the written config replaces the cached entry and the tree node
                    // text is updated.
                    if (this.m_adamCom.Adam2000(m_iCoordinatorId).SetFixInformation(usDeviceShortAddr, ref tmpAdam2000Config) == true)
                    {
                        m_deviceList[ModuleItemArray[this.m_RowIndex].deviceIndex] = tmpAdam2000Config;

                        this.DataGridViewStatusUpdate(this.m_RowIndex, "Setting Finish");

                        UpdateEndDeviceTreeNodeTextInfo(tmpAdam2000Config);

                        m_WirelessSettingCmd = FormWsnGroupConfig.WirelessSettingCmd.ConfigFinish;
                        System.Threading.Thread.Sleep(100);
                    }
                    else
                    {
                        // retryLimit is tested before it is incremented, so the row fails on the
                        // sixth failed write: counts 0 to 4 retry after 500 ms, and count 5 fails.
                        if (ModuleItemArray[this.m_RowIndex].retryLimit++ >= m_iRetryLimit)
                        {
                            this.DataGridViewStatusUpdate(this.m_RowIndex, "Failed");
                            m_WirelessSettingCmd = FormWsnGroupConfig.WirelessSettingCmd.ConfigFailed;
                            return (-1);
                        }
                        else
                        {
                            System.Threading.Thread.Sleep(500);
                        }
                    }
                    break;
                #endregion
            }
            return (0);
        }

        /// <summary>
        /// Runs one firmware download step for the row at m_RowIndex and returns -1 when the row
        /// fails, otherwise 0; the next step goes into m_DownloadCmd. Most steps finish in one
        /// tick. The Prepare countdown, ErasingFlash, DownloadingFirmware and Reseting run over
        /// many ticks, using counters kept in fields.
        /// </summary>
        private int DownloadTick(FormWsnGroupConfig.DownloadCmd downloadCmd)
        {
            Adam2000Config tmpAdam2000Config;
            ushort usDeviceShortAddr = 0;

            tmpAdam2000Config = (Adam2000Config)this.m_deviceList[ModuleItemArray[this.m_RowIndex].deviceIndex];
            usDeviceShortAddr = tmpAdam2000Config.wShortAddr;
            switch (downloadCmd)
            {
                #region Prepare
                case FormWsnGroupConfig.DownloadCmd.Prepare:
                    // As in ConfigTick, devices in initial mode or with external power skip
                    // straight to the baud switch. Other devices must report bit 0 of wAdvStatus
                    // before moving on.
                    if (!m_bInitialMode && !m_bPowerSource)
                    {
                        if (tmpAdam2000Config.wDevType == (ushort)Adam2000.NetworkType.Coordinator)
                        {
                            this.LabelModuleInfoUpdate("[" + this.m_usCompleteCount.ToString() + "/" + m_usTotalOf.ToString() + "] ADAM-" + this.GetAdam2000ModelString(((ComboItem)this.cbxModuleType.SelectedItem).GetAdamType()) + " (0x" + ((Adam2000Config)this.m_deviceList[ModuleItemArray[this.m_RowIndex].deviceIndex]).wShortAddr.ToString("X04") + ") ");

                            // Coordinator: Ready is sent without checking its result, and after 3
                            // s the state is read again. If bit 0 is still clear, the same step
                            // repeats on the next tick.
                            this.Msg_SendAndRecv(Adam2000.MessageType.Command, usDeviceShortAddr, Adam2000.CmdCode.Ready, 0x0000, 0, new byte[1], false, m_iRetryLimit);
                            System.Threading.Thread.Sleep(3000);                            
                            if (this.m_adamCom.Adam2000(m_iCoordinatorId).GetVariationInformation(usDeviceShortAddr, ref tmpAdam2000Config) == true)
                            {
                                m_deviceList[ModuleItemArray[this.m_RowIndex].deviceIndex] = tmpAdam2000Config;
                            }
                            if ((tmpAdam2000Config.wAdvStatus & 1) > 0)
                            {
                                this.DataGridViewStatusUpdate(this.m_RowIndex, "Switch To Download");
                                m_DownloadCmd = FormWsnGroupConfig.DownloadCmd.SwitchBaudrate115200;
                            }
                        }
                        else
                        {
                            if (this.m_bWaitEnable == false)
                            {
                                // Non-coordinator, first tick: RxOn must succeed, then a 2 s pause
                                // comes before the wait is computed from QueryTimeLeft as in
                                // ConfigTick (time left + 5, capped at 65). The progress bar
                                // maximum is set to the wait, but the countdown only updates the
                                // label and status.
                                if (this.Msg_SendAndRecv(Adam2000.MessageType.Command, usDeviceShortAddr, Adam2000.CmdCode.RxOn, 0x0000, 0, new byte[1], false, m_iRetryLimit) == false)
                                {
                                    this.DataGridViewStatusUpdate(this.m_RowIndex, "General Query Failed: RxOn!");
                                    this.m_DownloadCmd = FormWsnGroupConfig.DownloadCmd.Failed;
                                    return (-1);
                                }

                                //QueryTimeLeft
                                System.Threading.Thread.Sleep(2000);
                                ulong nCurRemainTime = 0;
                                this.QueryTimeLeft(usDeviceShortAddr, ref nCurRemainTime);
                                nCurRemainTime += 5;
                                if (nCurRemainTime < 86405)
                                {
                                    if (nCurRemainTime > 65)
                                    {//Wait at most 65 seconds
                                        nCurRemainTime = 65;
                                    }

                                    this.m_bWaitEnable = true;
                                    this.m_iWaitSecond = (int)nCurRemainTime;

                                    this.SetProgressBarMaximum_ThreadUpdate((int)nCurRemainTime);
                                }
                                else
                                {
                                    this.m_bWaitEnable = false;
                                    this.m_iWaitSecond = 0;
                                }
                            }
                            else
                            {
                                if (this.m_iWaitSecond > 0)
                                {
                                    this.LabelModuleInfoUpdate("Left about " + this.m_iWaitSecond.ToString() + "s to start download...");
                                    this.DataGridViewStatusUpdate(this.m_RowIndex, "Prepare (please wait : " + this.m_iWaitSecond.ToString() + "s )");
                                    this.m_iWaitSecond -= 1;
                                    System.Threading.Thread.Sleep(1000);
                                }
                                else
                                {
                                    // Countdown over: the same Ready, pause and wAdvStatus check
                                    // as the coordinator branch. The wait flags are cleared either
                                    // way, so a device that is not yet ready restarts from RxOn.
                                    this.LabelModuleInfoUpdate("[" + this.m_usCompleteCount.ToString() + "/" + m_usTotalOf.ToString() + "] ADAM-" + this.GetAdam2000ModelString(((ComboItem)this.cbxModuleType.SelectedItem).GetAdamType()) + " (0x" + ((Adam2000Config)this.m_deviceList[ModuleItemArray[this.m_RowIndex].deviceIndex]).wShortAddr.ToString("X04") + ") ");

                                    this.Msg_SendAndRecv(Adam2000.MessageType.Command, usDeviceShortAddr, Adam2000.CmdCode.Ready, 0x0000, 0, new byte[1], false, m_iRetryLimit);
                                    System.Threading.Thread.Sleep(3000);                                    
                                    if (this.m_adamCom.Adam2000(m_iCoordinatorId).GetVariationInformation(usDeviceShortAddr, ref tmpAdam2000Config) == true)
                                    {
                                        m_deviceList[ModuleItemArray[this.m_RowIndex].deviceIndex] = tmpAdam2000Config;
                                    }
                                    if ((tmpAdam2000Config.wAdvStatus & 1) > 0)
                                    {
                                        this.DataGridViewStatusUpdate(this.m_RowIndex, "Switch To Download");
                                        m_DownloadCmd = FormWsnGroupConfig.DownloadCmd.SwitchBaudrate115200;
                                    }

                                    this.m_bWaitEnable = false;
                                    this.m_iWaitSecond = 0;
                                }
                            }
                        }
                    }
                    else
                    {
                        m_DownloadCmd = FormWsnGroupConfig.DownloadCmd.SwitchBaudrate115200;
                    }

                    break;
                #endregion

                #region SetToDownloadMode (action: set baudrate to 115200)
                case FormWsnGroupConfig.DownloadCmd.SwitchBaudrate115200:
                    // SetDownloadMode is sent at the current speed. Only after it succeeds is the
                    // local port switched to 115200 8N1, followed by a 3 s pause before the next
                    // step talks at the new speed.
                    this.m_adamCom.SetComPortTimeout(100, m_iTimeout[0], 0, 1000, 0);

                    if (this.Msg_SendAndRecv(Adam2000.MessageType.Command, usDeviceShortAddr, Adam2000.CmdCode.SetDownloadMode, 0x0000, 0, new byte[1], false, m_iRetryLimit) == true)
                    {
                        this.m_adamCom.SetComPortState(Baudrate.bd115200, Databits.dbBit_8, Parity.Non, Stopbits.One);

                        System.Threading.Thread.Sleep(3000);
                        this.DataGridViewStatusUpdate(this.m_RowIndex, "Start To Download");
                        m_DownloadCmd = FormWsnGroupConfig.DownloadCmd.StartToDownload;
                    }
                    else
                    {
                        this.DataGridViewStatusUpdate(this.m_RowIndex, "General Query Failed: SetToDownloadMode");
                        this.m_DownloadCmd = FormWsnGroupConfig.DownloadCmd.Failed;
                        return (-1);
                    }
                    break;
                #endregion

                #region StartToDownload
                case FormWsnGroupConfig.DownloadCmd.StartToDownload:
                    this.m_adamCom.SetComPortTimeout(100, m_iTimeout[0], 0, 1000, 0);

                    // Polls with a register read whose flag byte has bit 7 set, one send per call
                    // and 200 ms between calls, up to m_iRetryLimit times; if all fail, the row
                    // fails.
                    for (int Retry = 0; Retry < m_iRetryLimit; Retry++)
                    {
                        if (this.Msg_SendAndRecv(Adam2000.MessageType.RegisterRead, usDeviceShortAddr, 0, 0x0000, 0, new byte[1], true, 1) == true)
                        {
                            break;
                        }
                        else
                        {
                            if (Retry == m_iRetryLimit - 1)
                            {
                                this.DataGridViewStatusUpdate(this.m_RowIndex, "Register Query Failed: DBM_UC");
                                this.m_DownloadCmd = FormWsnGroupConfig.DownloadCmd.Failed;
                                return (-1);
                            }
                            else
                            {
                                Thread.Sleep(200);
                            }
                        }
                    }
                    if (this.m_adamCom != null)
                    {
                        // Devices that went through the Prepare countdown go straight to erasing.
                        // Initial-mode or externally powered devices skipped Prepare, where Ready
                        // is sent, so they need a successful Ready here first.
                        if (!this.m_bInitialMode && !this.m_bPowerSource)
                        {
                            this.m_adamCom.SetComPortTimeout(100, 1000, 0, 1000, 0);
                            this.m_iWaitEraseFlashCount = 0;
                            this.SetProgressBarMaximum_ThreadUpdate(WAIT_ERASEFLASH_READY);
                            this.DataGridViewStatusUpdate(this.m_RowIndex, "Erasing Flash...");
                            m_DownloadCmd = Advantech.WsnForm.FormWsnGroupConfig.DownloadCmd.ErasingFlash;
                        }
                        else if (this.Msg_SendAndRecv(Adam2000.MessageType.Command, usDeviceShortAddr, Adam2000.CmdCode.Ready, 0x0000, 0, new byte[1], false, m_iRetryLimit) == true)
                        {
                            this.m_adamCom.SetComPortTimeout(100, 1000, 0, 1000, 0);
                            this.m_iWaitEraseFlashCount = 0;
                            this.SetProgressBarMaximum_ThreadUpdate(WAIT_ERASEFLASH_READY);
                            this.DataGridViewStatusUpdate(this.m_RowIndex, "Erasing Flash...");
                            m_DownloadCmd = Advantech.WsnForm.FormWsnGroupConfig.DownloadCmd.ErasingFlash;
                        }
                        else
                        {
                            this.DataGridViewStatusUpdate(this.m_RowIndex, "Set download start flag failed");
                            this.m_DownloadCmd = FormWsnGroupConfig.DownloadCmd.Failed;
                            return (-1);
                        }
                    }
                    break;
                #endregion

                #region ErasingFlash
                case FormWsnGroupConfig.DownloadCmd.ErasingFlash:
                    // Counts WAIT_ERASEFLASH_READY ticks, sleeping 10 ms each and filling the
                    // progress bar, then polls the device until it answers a register read.
                    if (this.m_iWaitEraseFlashCount < WAIT_ERASEFLASH_READY)
                    {
                        this.progressBarUpdate(this.m_iWaitEraseFlashCount);
                        this.labPercentUpdate(this.m_iWaitEraseFlashCount);
                        this.m_iWaitEraseFlashCount += 1;
                        System.Threading.Thread.Sleep(10);
                    }
                    else
                    {
                        this.m_adamCom.SetComPortTimeout(100, m_iTimeout[0], 0, 1000, 0);
                        for (int Retry = 0; Retry < m_iRetryLimit; Retry++)
                        {
                            if (this.Msg_SendAndRecv(Adam2000.MessageType.RegisterRead, usDeviceShortAddr, 0, 0x0000, 0, new byte[1], true, 1) == true)
                            {
                                // Start of the packet phase: the progress maximum becomes the
                                // packet count, the packet index and counters are reset, and the
                                // start time is recorded for the finish message.
                                this.SetProgressBarMaximum_ThreadUpdate(this.m_SequenceTotal);
                                this.DataGridViewStatusUpdate(this.m_RowIndex, "Downloading Firmware...");
                                this.m_iRetryDownloadFirmwareCount = 0;
                                this.m_bIsFinish = false;
                                this.m_SequenceNum = 0;
                                this.m_idxDownload = 0;
                                m_DownloadCmd = FormWsnGroupConfig.DownloadCmd.DownloadingFirmware;

                                ModuleItemArray[this.m_RowIndex].startDateTime = System.DateTime.Now;
                                break;
                            }
                            else
                            {
                                if (Retry == m_iRetryLimit - 1)
                                {
                                    this.DataGridViewStatusUpdate(this.m_RowIndex, "Register Query Failed: DBM_UC");
                                    this.m_DownloadCmd = FormWsnGroupConfig.DownloadCmd.Failed;
                                    return (-1);
                                }
                                else
                                {
                                    Thread.Sleep(200);
                                }
                            }
                        }
                    }
                    break;
                #endregion

                #region DownloadingFirmware
                case FormWsnGroupConfig.DownloadCmd.DownloadingFirmware:
                    // One packet per tick. A success clears the retry counter, so RETRY_LIMIT
                    // counts consecutive failures; error replies add 3000, 5000 or 6000 inside
                    // Msg_SendAndRecv.
                    if (this.DownloadProcess(usDeviceShortAddr) == false)
                    {
                        this.m_iRetryDownloadFirmwareCount += 1;
                    }
                    else
                    {
                        this.m_iRetryDownloadFirmwareCount = 0;
                    }

                    // Turns the counter back into the reported error and retry count. For example,
                    // from counter 0 a reply with code 0x05 adds 5000 and this tick adds 1, giving
                    // 5001: error 5, Retry 1. Thirty plain failures give error 255, Retry 30.
                    if (this.m_iRetryDownloadFirmwareCount >= RETRY_LIMIT)
                    {
                        int iCount = this.m_iRetryDownloadFirmwareCount;
                        this.m_byReturnErr = 0xFF;
                        if (this.m_iRetryDownloadFirmwareCount >= 3000 && this.m_iRetryDownloadFirmwareCount < 5000)
                        {
                            this.m_byReturnErr = 0x03;
                            iCount -= 3000;
                        }
                        else if (this.m_iRetryDownloadFirmwareCount >= 5000 && this.m_iRetryDownloadFirmwareCount < 6000)
                        {
                            this.m_byReturnErr = 0x05;
                            iCount -= 5000;
                        }
                        else if (this.m_iRetryDownloadFirmwareCount >= 6000)
                        {
                            this.m_byReturnErr = 0x06;
                            iCount -= 6000;
                        }
                        // Sends Reset to the device before marking the row failed; the -1 return
                        // makes the next tick call SetToNormalBaudrate.
                        this.Msg_SendAndRecv(Adam2000.MessageType.Command, usDeviceShortAddr, Adam2000.CmdCode.Reset, 0x0000, 0, new byte[1], false, m_iRetryLimit);

                        // A negative remainder means m_SequenceNum has moved past the end of the
                        // image. This happens, for example, after DownloadProcess could not
                        // allocate a packet of negative length and forced the counter to
                        // RETRY_LIMIT.
                        if ((this.iFileSize - (m_SequenceNum * PACKET_SIZE)) < 0)
                        {
                            this.DataGridViewStatusUpdate(this.m_RowIndex, "Download firmware failed! SequenceNum Overflow error." + this.m_byReturnErr.ToString() + " Retry : " + iCount.ToString() + ".");
                        }
                        else
                        {
                            this.DataGridViewStatusUpdate(this.m_RowIndex, "Download packet(" + this.m_SequenceNum.ToString() + ") failed! ApiErr:" + this.m_byReturnErr.ToString() + " Retry : " + iCount.ToString() + ".");
                        }

                        this.m_DownloadCmd = Advantech.WsnForm.FormWsnGroupConfig.DownloadCmd.Failed;
                        return (-1);
                    }
                    else
                    {
                        if (this.m_bIsFinish == true)
                        {
                            this.progressBarUpdate(this.m_SequenceTotal);
                            this.labPercentUpdate(this.m_SequenceTotal);

                            ModuleItemArray[this.m_RowIndex].endDateTime = System.DateTime.Now;

                            // After the last packet, ADAM-2510Z goes through WAIT_RESET_READY
                            // Reseting ticks; other models go straight to DownloadFinish.
                            if ((int)((ComboItem)this.cbxModuleType.SelectedItem).GetAdamType() == (int)Adam2000Type.ADAM2510Z)
                            {
                                m_cntResetReady = 0;
                                this.DataGridViewStatusUpdate(this.m_RowIndex, "Reseting...");
                                this.m_DownloadCmd = Advantech.WsnForm.FormWsnGroupConfig.DownloadCmd.Reseting;
                                this.SetProgressBarMaximum_ThreadUpdate(WAIT_RESET_READY);
                            }
                            else
                            {
                                m_DownloadCmd = Advantech.WsnForm.FormWsnGroupConfig.DownloadCmd.DownloadFinish;
                            }
                        }
                        else
                        {
                            this.progressBarUpdate(this.m_SequenceNum);
                            this.labPercentUpdate(this.m_SequenceNum);
                        }
                    }
                    break;
                #endregion

                #region Reseting
                case FormWsnGroupConfig.DownloadCmd.Reseting:
                    // Pre-increment: the bar shows 1 to 1200, and DownloadFinish is reached on
                    // tick 1201.
                    if (++m_cntResetReady > WAIT_RESET_READY)
                    {
                        this.progressBarUpdate(WAIT_RESET_READY);
                        this.labPercentUpdate(WAIT_RESET_READY);
                        m_DownloadCmd = Advantech.WsnForm.FormWsnGroupConfig.DownloadCmd.DownloadFinish;
                    }
                    else
                    {
                        this.progressBarUpdate(this.m_cntResetReady);
                        this.labPercentUpdate(this.m_cntResetReady);
                    }
                    break;
                #endregion

                #region DownloadFinish
                case FormWsnGroupConfig.DownloadCmd.DownloadFinish:
                    // Reports how long the packet phase took, then sends the Baudrate command to
                    // short address 0, one send per attempt and 300 ms apart. On success the port
                    // returns to the saved settings, or to 9600 8N1 for an initial-mode device.
                    // After m_iRetryLimit failures the status turns red and the step becomes
                    // Failed, but the method still returns 0, so the row ends with m_Result 1.
                    TimeSpan tSpan = this.DateTimeDiff(ModuleItemArray[this.m_RowIndex].endDateTime, ModuleItemArray[this.m_RowIndex].startDateTime);
                    this.DataGridViewStatusUpdate(this.m_RowIndex, "Download Finish ( " + tSpan.Minutes.ToString() + " m " + tSpan.Seconds.ToString() + " s )");
                    for (int iRetry = 0; iRetry < m_iRetryLimit; iRetry++)
                    {
                        if (this.Msg_SendAndRecv(Adam2000.MessageType.Command, 0, Adam2000.CmdCode.Baudrate, 0x0000, 0, new byte[1], false, 1) == true)
                        {
                            if (m_bInitialMode == true)
                            {
                                this.m_adamCom.SetComPortState(Baudrate.bd9600, Databits.dbBit_8, Parity.Non, Stopbits.One);
                            }
                            else
                            {
                                this.m_adamCom.SetComPortState(origionalBaudRate, origionalDatabits, origionalParity, origionalStopbits);
                            }
                            break;
                        }
                        else
                        {
                            if (iRetry == m_iRetryLimit - 1)
                            {
                                this.DataGridViewStatusUpdate(this.m_RowIndex, "General Query Failed: FinishDownload!");
                                this.m_DownloadCmd = FormWsnGroupConfig.DownloadCmd.Failed;
                            }
                            else
                            {
                                Thread.Sleep(300);
                            }
                        }
                    }
                    break;
                    #endregion
            }
            return (0);
        }

        /// <summary>
        /// Sends packet m_SequenceNum from m_byData at offset index * PACKET_SIZE; for example,
        /// packet 10 starts at byte 640. The packet whose index + 1 reaches m_SequenceTotal is the
        /// last and carries the remaining bytes, e.g. 16 for a 65552-byte image at index 1024.
        /// Returns true when the send, and any requested reply, succeeded. The reply handlers
        /// advance m_SequenceNum; this method does not.
        /// </summary>
        private bool DownloadProcess(ushort usDeviceShortAddr)
        {
            byte[] byData;
            int iLength = PACKET_SIZE; //64
            int iSequence = this.m_SequenceNum;
            bool bIsEnd = false;

            m_idxDownload = this.m_SequenceNum * PACKET_SIZE;

            if ((iSequence + 1) >= this.m_SequenceTotal)
            {//Last packet
                iLength = this.iFileSize - iSequence * PACKET_SIZE;
                bIsEnd = true;
            }

            try
            {
                // A negative length throws here when m_SequenceNum has passed the end of the
                // image. The counter is then set to RETRY_LIMIT, so DownloadTick fails the row on
                // this tick.
                byData = new byte[iLength];
            }
            catch
            {
                this.m_iRetryDownloadFirmwareCount = RETRY_LIMIT;
                return false;
            }

            System.Array.Copy(this.m_byData, this.m_idxDownload, byData, 0, byData.Length);
            if (this.m_adamCom != null)
            {
                if (bIsEnd == true)
                {
                    // The last packet goes out with sequence 0xFFFF. Msg_SendAndRecv accepts it
                    // when the device answers code 0 with sequence 1, and m_bIsFinish then tells
                    // DownloadTick to leave the packet phase.
                    if (this.Msg_SendAndRecv(Adam2000.MessageType.CC2530, usDeviceShortAddr, (ushort)0, 0xFFFF, (ushort)byData.Length, byData, false, 1) == true)
                    {
                        this.m_bIsFinish = true;
                        return true;
                    }
                    else
                        return false;
                }
                else
                {
                    bool bReceived = false;

                    // KeepOnSend asks for an ack only on every 50th packet (indices 0, 50, 100 and
                    // so on) and pauses 20 ms after the others. WaitForAck, the mode set in the
                    // constructor, waits for a reply to each packet. Any other mode sends without
                    // an ack.
                    if (this.m_DownloadMode == Adam2000.CC2530DownloadMode.KeepOnSend)
                    {
                        if (iSequence % 50 == 0)
                        {
                            bReceived = this.Msg_DownloadPkg(usDeviceShortAddr, (ushort)iSequence, (ushort)byData.Length, byData, true);
                        }
                        else
                        {
                            bReceived = this.Msg_DownloadPkg(usDeviceShortAddr, (ushort)iSequence, (ushort)byData.Length, byData, false);
                            System.Threading.Thread.Sleep(20);
                        }
                    }
                    else if (this.m_DownloadMode == Adam2000.CC2530DownloadMode.WaitForAck)
                    {
                        bReceived = this.Msg_SendAndRecv(Adam2000.MessageType.CC2530, usDeviceShortAddr, (ushort)0, (ushort)iSequence, (ushort)byData.Length, byData, false, 1);
                    }
                    else
                    {
                        bReceived = this.Msg_DownloadPkg(usDeviceShortAddr, (ushort)iSequence, (ushort)byData.Length, byData, false);
                    }

                    if (bReceived == true)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Builds a 14-byte command frame: start bytes FF 5A, the coordinator ID and device address
        /// each low byte first, function 04h, address 0x0001, length 0x0001, then the command code
        /// low byte first. One send and one receive; success needs at least 14 bytes back, with
        /// bytes 12 and 13 both zero.
        /// </summary>
        private bool Msg_GeneralQuery(ushort usDeviceShortAddr, ushort i_u16CmdCode)
        {
            ushort i_u16Module2PCAddr;
            ushort i_u16MediumAddr = (ushort)this.m_iCoordinatorId;
            i_u16Module2PCAddr = usDeviceShortAddr;

            //prepare message
            byte[] byStream = new byte[14];
            byte[] byData = new byte[14];

            // STX
            byStream[0] = 0xFF;
            byStream[1] = 0x5A;

            // MEDIUM ADDRESS
            byStream[2] = Convert.ToByte(i_u16MediumAddr & 0x00FF);
            byStream[3] = Convert.ToByte((i_u16MediumAddr & 0xFF00) >> 8);

            // DESTINATION ADDRESS(module-to-PC)
            byStream[4] = Convert.ToByte(i_u16Module2PCAddr & 0x00FF);
            byStream[5] = Convert.ToByte((i_u16Module2PCAddr & 0xFF00) >> 8);

            byStream[6] = 0x04; // Function 04h
            byStream[7] = 0x00;

            byStream[8] = 0x01; //Cyclic
            byStream[9] = 0x00;

            byStream[10] = 0x01;
            byStream[11] = 0x00;

            byStream[12] = System.Convert.ToByte(i_u16CmdCode & 0xFF);
            byStream[13] = System.Convert.ToByte((i_u16CmdCode >> 8) & 0xFF);

            this.m_adamCom.SetPurge(12);

            if (byStream.Length == this.m_adamCom.Send(byStream.Length, byStream))
            {
                int iConfirmLen = this.m_adamCom.Recv(byData.Length, ref byData);

                if (iConfirmLen >= 14)
                {
                    if (byData[12] == 0x00 && byData[13] == 0x00)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Register read of register 0 with function 00h and flag byte 0x80. It succeeds when at
        /// least 68 bytes come back; their content is not checked.
        /// </summary>
        private bool Msg_RegQuery(ushort usDeviceShortAddr)
        {
            ushort i_u16DeviceID2;
            ushort i_u16MediumAddr = (ushort)this.m_iCoordinatorId;
            i_u16DeviceID2 = usDeviceShortAddr;

            //prepare message
            byte[] byStream = new byte[14];
            byte[] byData = new byte[76];

            // STX
            byStream[0] = 0xFF;
            byStream[1] = 0x5A;

            // MEDIUM ADDRESS
            byStream[2] = Convert.ToByte(i_u16MediumAddr & 0x00FF);
            byStream[3] = Convert.ToByte((i_u16MediumAddr & 0xFF00) >> 8);

            // DESTINATION ADDRESS
            byStream[4] = Convert.ToByte(i_u16DeviceID2 & 0x00FF);
            byStream[5] = Convert.ToByte((i_u16DeviceID2 & 0xFF00) >> 8);

            // FUNCTION
            byStream[6] = 0x00;//IP->R
            byStream[7] = 0x80;

            // ADDRESS
            byStream[8] = 0x01; //Cyclic
            byStream[9] = 0x00;

            // LENGTH
            byStream[10] = 0x01; //Length
            byStream[11] = 0x00;

            // DATA
            byStream[12] = 0x00;
            byStream[13] = 0x00;

            this.m_adamCom.SetPurge(12);
            if (byStream.Length == this.m_adamCom.Send(byStream.Length, byStream))
            {
                if (this.m_adamCom.Recv(byData.Length, ref byData) >= 68)
                {
                    return true;
                }

                return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Sends one packet with function 06h: a 12-byte header with the sequence number at bytes
        /// 10-11, low byte first, then the data, so a 64-byte packet makes a 76-byte frame. Without
        /// an ack, bit 7 of the flag byte is set and success only means the whole frame was sent.
        /// With an ack, the reply must be 14 bytes with function word 5. Codes 0, 1 and 4 take the
        /// reply's sequence as m_SequenceNum and succeed; code 2 adds RETRY_LIMIT to the counter.
        /// </summary>
        private bool Msg_DownloadPkg(ushort usDeviceShortAddr, ushort i_u16Seq, ushort i_u16Len, byte[] i_u16Data, bool i_bNeedAck)
        {
            ushort i_u16Module2PCAddr;
            ushort i_u16MediumAddr = (ushort)this.m_iCoordinatorId;
            i_u16Module2PCAddr = usDeviceShortAddr;

            //prepare message
            byte[] byStream = new byte[12 + i_u16Len];
            byte[] byData = new byte[14];

            // STX
            byStream[0] = 0xFF;
            byStream[1] = 0x5A;

            // MEDIUM ADDRESS
            byStream[2] = Convert.ToByte(i_u16MediumAddr & 0x00FF);
            byStream[3] = Convert.ToByte((i_u16MediumAddr & 0xFF00) >> 8);

            // DESTINATION ADDRESS
            byStream[4] = Convert.ToByte(i_u16Module2PCAddr & 0x00FF);
            byStream[5] = Convert.ToByte((i_u16Module2PCAddr & 0xFF00) >> 8);

            byStream[6] = 0x06; // Function 06h
            byStream[7] = 0x00;

            if (i_bNeedAck == false)
            {
                byStream[7] |= 0x80;
            }

            byStream[8] = 0x01; //Cyclic
            byStream[9] = 0x00;

            byStream[10] = System.Convert.ToByte(i_u16Seq & 0xFF);
            byStream[11] = System.Convert.ToByte((i_u16Seq >> 8) & 0xFF);

            Array.Copy(i_u16Data, 0, byStream, 12, i_u16Len);

            this.m_adamCom.SetPurge(12);
            if (byStream.Length == this.m_adamCom.Send(byStream.Length, byStream))
            {
                if (i_bNeedAck == true)
                {
                    int iCnor = this.m_adamCom.Recv(byData.Length, ref byData);

                    if (iCnor == 14)
                    {
                        if (((byData[7] * 256) + byData[6]) != 0x05)
                        {
                            return false;
                        }

                        if (byData[13] == 0x00 && byData[12] == 0x00 || byData[13] == 0x00 && byData[12] == 0x01 || byData[13] == 0x00 && byData[12] == 0x04)
                        {
                            this.m_SequenceNum = byData[11] * 256 + byData[10];
                            return true;
                        }
                        else if (byData[13] == 0x00 && byData[12] == 0x02)
                        {
                            this.m_iRetryDownloadFirmwareCount += RETRY_LIMIT;
                            return false;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // A reply of any other length stores its byte 12 as the error shown if the
                        // download later fails.
                        this.m_byReturnErr = byData[12];
                        return false;
                    }
                }
                else
                {
                    return true;
                }
            }
            else
                return false;
        }

        /// <summary>
        /// Shared send-and-check for commands, register reads and acknowledged packets. It builds a
        /// frame for the message type, sends it up to i_iRetryLimit times, and scans each reply for
        /// a frame with the target device's address. Commands and register reads succeed on any
        /// such frame; packets (CC2530) succeed only on the codes handled below. Packet replies
        /// also move m_SequenceNum and m_iRetryDownloadFirmwareCount, which DownloadTick relies on.
        /// </summary>
        private bool Msg_SendAndRecv(Adam2000.MessageType i_MsgType, ushort i_u16DeviceShortAddr, Adam2000.CmdCode i_CmdCode, ushort i_u16SeqNum, ushort i_u16Len, byte[] i_u16Data, bool i_bDirectlyPass, int i_iRetryLimit)
        {
            bool bRet = false;
            int iRecvLength = 0;

            byte[] byStream = new byte[14];
            byte[] byData = new byte[14];

            byte STX1, STX2;
            byte MEDIUM_ADDR_L, MEDIUM_ADDR_H;  //Must be Coordinator ID
            byte DEVICE_ID2_L, DEVICE_ID2_H;

            byte FUN_CODE_L;
            byte MSGFLAG;   //Bit/7: Unconfirmed message

            byte ADDRESS_L, ADDRESS_H;
            byte DATA_LEN_L, DATA_LEN_H;
            byte MSG_COUNTER_L, MSG_COUNTER_H;
            byte CMD_CODE_L, CMD_CODE_H;

            int iExpectLength;

            int i;

            STX1 = 0xFF;
            STX2 = 0x5A;

            MEDIUM_ADDR_L = Convert.ToByte(this.m_iCoordinatorId & 0xFF);
            MEDIUM_ADDR_H = Convert.ToByte((this.m_iCoordinatorId >> 8) & 0xFF);

            DEVICE_ID2_L = Convert.ToByte(i_u16DeviceShortAddr & 0xFF);
            DEVICE_ID2_H = Convert.ToByte((i_u16DeviceShortAddr >> 8) & 0xFF);

            ushort TestCmd = (ushort)i_CmdCode;

            FUN_CODE_L = 0x00;
            MSGFLAG = 0x00;
            
            ADDRESS_L = 0x01; //Cyclic
            ADDRESS_H = 0x00;
            DATA_LEN_L = 0x01; //Length
            DATA_LEN_H = 0x00;                   

            iExpectLength = 0;
            // Per message type: RegisterRead sends 14 bytes reading register 0 and expects 76
            // back. Command sends 14 bytes with the command code at bytes 12-13 and expects 14
            // back. CC2530 sends 12 header bytes plus the data and expects 14 back.
            switch (i_MsgType)
            {
                case Adam2000.MessageType.RegisterRead:
                    byStream = new byte[14];
                    byData = new byte[76];

                    FUN_CODE_L = 0x00; // Function 00h
                    MSGFLAG = 0x00;

                    ADDRESS_L = 0x01; //Cyclic
                    ADDRESS_H = 0x00;
                    DATA_LEN_L = 0x01; //Length
                    DATA_LEN_H = 0x00;

                    CMD_CODE_L = 0x00;
                    CMD_CODE_H = 0x00;
                    byStream[12] = CMD_CODE_L;					// Reg=0
                    byStream[13] = CMD_CODE_H;
                    iExpectLength = 76;
                    break;

                case Adam2000.MessageType.Command:
                    byStream = new byte[14];
                    byData = new byte[14];

                    FUN_CODE_L = 0x04; // Function 04h
                    MSGFLAG = 0x00;
                    
                    ADDRESS_L = 0x01; //Cyclic
                    ADDRESS_H = 0x00;
                    DATA_LEN_L = 0x01; //Length
                    DATA_LEN_H = 0x00;

                    CMD_CODE_L = Convert.ToByte(TestCmd & 0xFF);
                    CMD_CODE_H = Convert.ToByte((TestCmd >> 8) & 0xFF);
                    byStream[12] = CMD_CODE_L;
                    byStream[13] = CMD_CODE_H;
                    iExpectLength = 14;
                    break;

                case Adam2000.MessageType.CC2530:
                    byStream = new byte[12 + i_u16Len];
                    byData = new byte[14];

                    FUN_CODE_L = 0x06; // Function 06h
                    MSGFLAG = 0x00;

                    ADDRESS_L = 0x01; //Cyclic
                    ADDRESS_H = 0x00;
                    iExpectLength = 14;
                    break;
            }

            // i_bDirectlyPass sets bit 7 of the flag byte at offset 7.
            if (i_bDirectlyPass == true)
            {
                MSGFLAG |= 0x80;
            }

            byStream[0] = STX1;
            byStream[1] = STX2;
            byStream[2] = MEDIUM_ADDR_L;
            byStream[3] = MEDIUM_ADDR_H;
            byStream[4] = DEVICE_ID2_L;
            byStream[5] = DEVICE_ID2_H;
            byStream[6] = FUN_CODE_L;
            byStream[7] = MSGFLAG;
            byStream[8] = ADDRESS_L;
            byStream[9] = ADDRESS_H;

            // Bytes 10-11 hold the packet sequence for CC2530 frames and the length 0x0001
            // otherwise. For example, a Command frame to device 0x1234 through coordinator 1 is FF
            // 5A 01 00 34 12 04 00 01 00 01 00 followed by the command code.
            switch (i_MsgType)
            {
                case Adam2000.MessageType.CC2530:
                    MSG_COUNTER_L = Convert.ToByte(i_u16SeqNum & 0xFF);
                    MSG_COUNTER_H = Convert.ToByte((i_u16SeqNum >> 8) & 0xFF);

                    byStream[10] = MSG_COUNTER_L;
                    byStream[11] = MSG_COUNTER_H;
                    Array.Copy(i_u16Data, 0, byStream, 12, i_u16Len);
                    break;

                default:
                    byStream[10] = DATA_LEN_L;
                    byStream[11] = DATA_LEN_H;
                    break;
            }

            this.m_adamCom.SetPurge(12);

            // A reply shorter than 14 bytes costs a 2 s pause before the next attempt, while a
            // short send retries at once. The loop stops at the first accepted reply.
            for (i = 0; i < i_iRetryLimit; i++)
            {
                if (byStream.Length == this.m_adamCom.Send(byStream.Length, byStream))
                {
                    iRecvLength = this.m_adamCom.Recv(byData.Length, ref byData);
                    if (iRecvLength >= 14)
                    {                        
                        // Slides over the reply looking for a frame start and stops once fewer
                        // than iExpectLength bytes remain from the current offset. The device
                        // address at offsets 4-5 must match exactly.
                        for (int j = 0; j < (iRecvLength - 1); j++)
                        {
                            if ((iRecvLength - j) < iExpectLength)
                            {
                                break;
                            }

                            if (byData[j] == STX1 || byData[j + 1] == STX2)
                            {
                                if ((byData[j + 2] == MEDIUM_ADDR_L) || (byData[j + 3] == MEDIUM_ADDR_H))
                                {
                                    if ((byData[j + 4] == DEVICE_ID2_L) && (byData[j + 5] == DEVICE_ID2_H))
                                    {
                                        switch (i_MsgType)
                                        {
                                            case Adam2000.MessageType.CC2530:
                                                // Packet acks: the function word must be 5 and byte
                                                // 13 zero. Byte 12 is the result code and bytes
                                                // 10-11 the device's sequence.
                                                if (((byData[j + 7] * 256) + byData[j + 6]) != 0x05)
                                                {
                                                    bRet = false;
                                                }
                                                else if (byData[j + 13] == 0x00)
                                                {
                                                    switch (byData[j + 12])
                                                    {
                                                        // Code 0 accepts only the next sequence. With
                                                        // m_SequenceNum 41, a reply of 42 moves it to 42 and
                                                        // succeeds, so the next tick sends from byte 2688.
                                                        // For the final 0xFFFF packet, a reply sequence of 1
                                                        // succeeds.
                                                        case 0x00:
                                                            if (this.m_SequenceNum == byData[j + 11] * 256 + byData[j + 10] - 1)
                                                            {
                                                                this.m_SequenceNum = byData[j + 11] * 256 + byData[j + 10];
                                                                bRet = true;
                                                            }
                                                            else if ((i_u16SeqNum == 65535) && ((1 == byData[j + 11] * 256 + byData[j + 10])))
                                                            {
                                                                bRet = true;
                                                            }
                                                            else
                                                            {
                                                                bRet = false;
                                                            }
                                                            break;
                                                        case 0x01:
                                                            bRet = false;
                                                            break;
                                                        // Code 2 jumps m_SequenceNum to the sequence the
                                                        // device reports and pauses 2 s, so the next tick
                                                        // resends from there; for the final packet it simply
                                                        // fails.
                                                        case 0x02:
                                                            if (i_u16SeqNum != 65535)
                                                            {
                                                                this.m_SequenceNum = byData[j + 11] * 256 + byData[j + 10];
                                                                System.Threading.Thread.Sleep(2000);
                                                            }
                                                            bRet = false;
                                                            break;
                                                        // Codes 3, 5 and 6 add 3000, 5000 or 6000 to the
                                                        // retry counter, and DownloadTick reads the range
                                                        // back as the error number.
                                                        case 0x03:
                                                            this.m_iRetryDownloadFirmwareCount += 3000;
                                                            bRet = false;
                                                            break;
                                                        case 0x05:
                                                            this.m_iRetryDownloadFirmwareCount += 5000;
                                                            bRet = false;
                                                            break;
                                                        case 0x06:
                                                            this.m_iRetryDownloadFirmwareCount += 6000;
                                                            bRet = false;
                                                            break;
                                                        // Code 4: a repeated current sequence, or any reply
                                                        // to the final packet, fails. The next sequence
                                                        // advances m_SequenceNum and succeeds. A sequence
                                                        // further ahead is adopted but reported as a
                                                        // failure, so the packet at that index is sent next.
                                                        case 0x04:
                                                            if ((this.m_SequenceNum == (byData[j + 11] * 256 + byData[j + 10]) || i_u16SeqNum == 65535))
                                                            {
                                                                bRet = false;
                                                            }
                                                            else if (this.m_SequenceNum == (byData[j + 11] * 256 + byData[j + 10] - 1))
                                                            {
                                                                this.m_SequenceNum = byData[j + 11] * 256 + byData[j + 10];
                                                                bRet = true;
                                                            }
                                                            else if (((byData[j + 11] * 256 + byData[j + 10]) - (this.m_SequenceNum) > 1))
                                                            {
                                                                this.m_SequenceNum = byData[j + 11] * 256 + byData[j + 10];
                                                                bRet = false;
                                                            }
                                                            break;
                                                        default:
                                                            bRet = false;
                                                            break;
                                                    }
                                                }
                                                else
                                                {
                                                    bRet = false;
                                                }
                                                break;

                                            default:
                                                bRet = true;
                                                break;
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(2000);
                    }
                }

                if (bRet == true)
                {
                    break;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Estimates the seconds until the device's next cycle from coordinator holding registers.
        /// It reads 64 short addresses starting at 10001, plus 64 registers each starting at 13001
        /// and 13065, which hold 32 two-register values per block. Slot ii below 32 uses pair ii of
        /// the first block; slots 32 to 63 use pair ii-32 of the second; the high register comes
        /// first. Returns false with 0 when a read fails or the address is not listed.
        /// </summary>
        private bool QueryTimeLeft(ushort usShortAddr, ref ulong o_ulTimeLeft)
        {
            ushort usTempShortAddr = usShortAddr;
            int[] iShortAddr = null;
            int[] iDataSlotCount = null;
            int[] iDataSlotPassed = null;
            ulong ulTimeLeft = 0;
            bool bIsSuccess = false;
            Adam2000Config tmpAdam2000Config = new Adam2000Config();

            if (this.m_adamCom.Modbus(m_iCoordinatorId).ReadHoldingRegs(10001, ENDDEVICE_MAX_NUMBER, out iShortAddr))
            {
                //Get Cycle
                if (this.m_adamCom.Modbus(m_iCoordinatorId).ReadHoldingRegs(13001, ENDDEVICE_MAX_NUMBER, out iDataSlotPassed))
                {
                    if (this.m_adamCom.Modbus(m_iCoordinatorId).ReadHoldingRegs(13065, ENDDEVICE_MAX_NUMBER, out iDataSlotCount))
                    {
                        for (int ii = 0; ii < iShortAddr.Length; ii++)
                        {
                            if (usTempShortAddr == Convert.ToUInt16(iShortAddr[ii]))
                            {
                                //Get Config
                                int iPassed = 0;
                                if (this.m_adamCom.Adam2000(this.m_iCoordinatorId).GetFixInformation(usTempShortAddr, ref tmpAdam2000Config) == true)
                                {
                                    try
                                    {
                                        //Cal TimeLeft
                                        if (ii < 32)
                                        {
                                            iPassed = (iDataSlotPassed[ii * 2] << 16) | (iDataSlotPassed[ii * 2 + 1]);
                                        }
                                        else
                                        {
                                            iPassed = (iDataSlotCount[(ii - 32) * 2] << 16) | (iDataSlotCount[(ii - 32) * 2 + 1]);
                                        }

                                        // Within the cycle, time left = dwActCycle - passed; for
                                        // example, cycle 60 and passed 45 give 15. Past the cycle
                                        // the remainder is used instead, so passed 130 gives 10.
                                        // Any exception here, such as a zero cycle, yields the
                                        // full cycle.
                                        if (Convert.ToUInt64(iPassed) <= tmpAdam2000Config.dwActCycle)
                                        {
                                            ulTimeLeft = tmpAdam2000Config.dwActCycle - Convert.ToUInt64(iPassed);
                                        }
                                        else
                                        {
                                            ulTimeLeft = Convert.ToUInt64(iPassed) % tmpAdam2000Config.dwActCycle;
                                        }
                                    }
                                    catch
                                    {
                                        ulTimeLeft = tmpAdam2000Config.dwActCycle;
                                    }

                                    bIsSuccess = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            o_ulTimeLeft = ulTimeLeft;

            return bIsSuccess;
        }

        /// <summary>
        /// Sends SetNormalMode to the current row's device and marks the row red when all attempts
        /// fail. Used after a failed wireless row and on Stop.
        /// </summary>
        private void SetToNormalMode()
        {
            ushort usDeviceShortAddr = 0;
            usDeviceShortAddr = ((Adam2000Config)this.m_deviceList[ModuleItemArray[this.m_RowIndex].deviceIndex]).wShortAddr;

            if (this.Msg_SendAndRecv(Adam2000.MessageType.Command, usDeviceShortAddr, Adam2000.CmdCode.SetNormalMode, 0x0000, 0, new byte[1], false, m_iRetryLimit) == false)
            {
                this.DataGridViewStatusUpdate(this.m_RowIndex, "General Query Failed: SetToNormalMode!");
            }
        }

        /// <summary>
        /// Restores the local port after a failed firmware row. It makes up to m_iRetryLimit
        /// Baudrate queries to the device, 300 ms apart. On the first success the port goes back to
        /// 9600 8N1 for an initial-mode device, or to the settings saved by the constructor.
        /// </summary>
        private void SetToNormalBaudrate()
        {
            ushort usDeviceShortAddr = 0;
            usDeviceShortAddr = ((Adam2000Config)this.m_deviceList[ModuleItemArray[this.m_RowIndex].deviceIndex]).wShortAddr;

            for (int iRetry = 0; iRetry < m_iRetryLimit; iRetry++)
            {
                if (this.m_adamCom.Adam2000(m_iCoordinatorId).GeneralQuery(usDeviceShortAddr, Adam2000.CmdCode.Baudrate) == true)
                {
                    if (m_bInitialMode == true)
                    {
                        this.m_adamCom.SetComPortState(Baudrate.bd9600, Databits.dbBit_8, Parity.Non, Stopbits.One);
                    }
                    else
                    {
                        this.m_adamCom.SetComPortState(this.origionalBaudRate, this.origionalDatabits, this.origionalParity, this.origionalStopbits);
                    }
                    break;
                }
                else
                {
                    if (iRetry == m_iRetryLimit - 1)
                    {
                        this.DataGridViewStatusUpdate(this.m_RowIndex, "General Query Failed: FinishDownload!");
                        this.m_DownloadCmd = FormWsnGroupConfig.DownloadCmd.Failed;
                    }
                    else
                    {
                        Thread.Sleep(300);
                    }
                }
            }
        }

        /// <summary>
        /// Drives the wireless run. The timer is disabled on entry and re-enabled after the step,
        /// so a long step never overlaps the next tick. New rows take their mode flags from the
        /// cached device entry without reading it again.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            this.timer2.Enabled = false;

            if (this.m_ListSchedule.Count > 0) //Still running
            {
                // New task: resets the per-row flags, takes and removes the first queued row, and
                // runs its first Prepare step at once.
                if (m_configIsRunning == false) //New Task
                {
                    this.m_Result = 0;
                    this.m_RowIndex = this.m_ListSchedule[0];

                    this.m_bInitialMode = false;
                    this.m_bPowerSource = false;
                    this.m_bWaitEnable = false;

                    this.DataGridViewFocusOnRow(this.m_RowIndex);

                    Adam2000Config tmpAdam2000Config = (Adam2000Config)this.m_deviceList[ModuleItemArray[this.m_RowIndex].deviceIndex];

                    //Check InitMode & Power Source
                    /* Get Module Status
                    * Bit/0: Status of factory default setting 0:initial 1:normal
                    * Bit/1: Type of external power source 0:no ext power 1: external power connected
                    */
                    if ((Convert.ToInt32(tmpAdam2000Config.wModuleStatus) & 0x0001) == 0)
                    {
                        m_bInitialMode = true;
                    }

                    if (Convert.ToBoolean(tmpAdam2000Config.wModuleStatus & 0x0002))
                    {
                        m_bPowerSource = true;
                    }

                    m_configIsRunning = true;
                    this.m_ListSchedule.RemoveAt(0);

                    this.m_WirelessSettingCmd = FormWsnGroupConfig.WirelessSettingCmd.Prepare;
                    this.DataGridViewStatusUpdate(this.m_RowIndex, "Prepare");

                    this.ConfigSettingProcess(this.m_WirelessSettingCmd);
                    timer2.Enabled = true;
                }
                else //Continue action
                {
                    // A nonzero result ends the row; a negative one first sends the device back to
                    // normal mode. The next tick then starts the next queued row.
                    if (this.m_Result != 0)
                    {
                        if (this.m_Result < 0)
                        {
                            SetToNormalMode();
                        }

                        m_configIsRunning = false;
                    }
                    this.ConfigSettingProcess(this.m_WirelessSettingCmd);
                    timer2.Enabled = true;
                }
            }
            else //Done
            {
                // The queue is empty but the last row is still running: the same handling applies
                // until it ends, and the following tick restores the UI.
                if (m_configIsRunning == true) //Last Task
                {
                    if (this.m_Result != 0)
                    {
                        if (this.m_Result < 0)
                        {
                            SetToNormalMode();
                        }

                        m_configIsRunning = false;
                    }
                    this.ConfigSettingProcess(this.m_WirelessSettingCmd);
                    timer2.Enabled = true;
                }
                else
                {
                    timer2.Enabled = false;

                    this.ButtonTxtInfoUpdate("Apply");
                    this.LabelModuleInfoUpdate("");
                    this.SwitchUIvisible(true);
                    this.tblyPanelStatus.Visible = false;
                }
            }
        }

        /// <summary>
        /// Drives the firmware run like timer2_Tick, with four differences. Each new row reads the
        /// device state again before choosing the Prepare path, the progress panel and label are
        /// shown, and a failed row gets SetToNormalBaudrate. When the queue and the last row are
        /// done, it restores the UI, waits in FormWait, and reads every device's firmware version
        /// back into the grid.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;

            if (this.m_ListSchedule.Count > 0) //Still running
            {
                if (m_configIsRunning == false) //New Task
                {
                    this.m_Result = 0;

                    this.m_bInitialMode = false;
                    this.m_bPowerSource = false;
                    this.m_bWaitEnable = false;

                    this.m_RowIndex = this.m_ListSchedule[0];
                    this.tblyPanelStatus.Visible = true;

                    this.DataGridViewFocusOnRow(this.m_RowIndex);

                    Adam2000Config tmpAdam2000Config;
                    ushort usDeviceShortAddr = 0;

                    tmpAdam2000Config = (Adam2000Config)this.m_deviceList[ModuleItemArray[this.m_RowIndex].deviceIndex];
                    usDeviceShortAddr = tmpAdam2000Config.wShortAddr;

                    // A fresh variation read, so the mode bits below reflect the device now; if
                    // the read fails, the cached entry is used.
                    if (this.m_adamCom.Adam2000(Convert.ToInt32(m_iCoordinatorId)).GetVariationInformation(usDeviceShortAddr, ref tmpAdam2000Config) == true)
                    {
                        m_deviceList[ModuleItemArray[this.m_RowIndex].deviceIndex] = tmpAdam2000Config;
                    }

                    //Check InitMode & Power Source
                    /* Get Module Status
                    * Bit/0: Status of factory default setting 0:initial 1:normal
                    * Bit/1: Type of external power source 0:no ext power 1: external power connected
                    */
                    if ((Convert.ToInt32(tmpAdam2000Config.wModuleStatus) & 0x0001) == 0)
                    {
                        m_bInitialMode = true;
                    }

                    if (Convert.ToBoolean(tmpAdam2000Config.wModuleStatus & 0x0002))
                    {
                        m_bPowerSource = true;
                    }

                    m_configIsRunning = true;
                    // m_usCompleteCount counts rows started; the first of three checked rows shows
                    // "[1/3] ADAM-2017Z (0x1234)".
                    this.m_usCompleteCount += 1;

                    this.m_ListSchedule.RemoveAt(0);

                    this.LabelModuleInfoUpdate("[" + this.m_usCompleteCount.ToString() + "/" + m_usTotalOf.ToString() + "] ADAM-" + this.GetAdam2000ModelString(((ComboItem)this.cbxModuleType.SelectedItem).GetAdamType()) + " (0x" + ((Adam2000Config)this.m_deviceList[ModuleItemArray[this.m_RowIndex].deviceIndex]).wShortAddr.ToString("X04") + ") ");

                    m_DownloadCmd = Advantech.WsnForm.FormWsnGroupConfig.DownloadCmd.Prepare;
                    this.DataGridViewStatusUpdate(this.m_RowIndex, "Prepare");

                    this.DownloadFirmwareProcess(this.m_DownloadCmd);
                    timer1.Enabled = true;
                }
                else //Continue action
                {
                    if (this.m_Result != 0)
                    {
                        if (this.m_Result < 0)
                        {
                            SetToNormalBaudrate();
                        }

                        m_configIsRunning = false;
                        this.tblyPanelStatus.Visible = false;
                    }
                    this.DownloadFirmwareProcess(this.m_DownloadCmd);
                    timer1.Enabled = true;
                }
            }
            else //Done
            {
                if (m_configIsRunning == true) //Last Task
                {
                    if (this.m_Result != 0)
                    {
                        if (this.m_Result < 0)
                        {
                            SetToNormalBaudrate();
                        }

                        m_configIsRunning = false;
                        this.tblyPanelStatus.Visible = false;
                    }
                    this.DownloadFirmwareProcess(this.m_DownloadCmd);
                    timer1.Enabled = true;
                }
                else
                {
                    this.timer1.Enabled = false;

                    this.ButtonTxtInfoUpdate("Apply");
                    this.LabelModuleInfoUpdate("");
                    this.SwitchUIvisible(true);
                    tblyPanelStatus.Visible = false;

                    FormWait waitForm = new FormWait(m_ResetMilliSecond);
                    waitForm.ShowDialog();
                    waitForm.Dispose();

                    RefreshEndDeviceFwVersionInfo();

                    RefreshDgViewFirmwareVersionInfo();
                }
            }
        }

        /// <summary>
        /// Reads the version and build of every device in the list via Modbus at its slave ID: two
        /// holding registers from 0x00D5, up to three attempts 100 ms apart. Bytes 01 05 00 12 give
        /// wFwVerNo 0x0105 and wFwVerBld 0x0012. A device that never answers keeps its old values.
        /// </summary>
        private void RefreshEndDeviceFwVersionInfo()
        {
            int iRetryCount; //Add retry times avoiding missed first module
            iRetryCount = 3;
            byte[] byRead;

            for (int i = 0; i < m_deviceList.Count; i++)
            {
                byRead = new byte[4];
                for (int j = 0; j < iRetryCount; j++)
                {
                    if (this.m_adamCom.Modbus((int)((Adam2000Config)this.m_deviceList[i]).wMBSlaveID).ReadHoldingRegs(0x00D5, 2, out byRead))
                    {
                        ((Adam2000Config)m_deviceList[i]).wFwVerNo = Convert.ToUInt16((byRead[0] * 256) + byRead[1]);
                        ((Adam2000Config)m_deviceList[i]).wFwVerBld = Convert.ToUInt16((byRead[2] * 256) + byRead[3]);
                        break;
                    }
                    System.Threading.Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// Updates each row's Firmware Version cell from the device with the same slave ID and the
        /// same short address text ("0x" plus four hex digits). It relies on the firmware layout,
        /// where column 5 holds a decimal slave ID, and both callers run only in firmware mode.
        /// </summary>
        private void RefreshDgViewFirmwareVersionInfo()
        {
            for (int rowIndex = 0; rowIndex < this.dgViewModuleList.Rows.Count; rowIndex++)
            {
                ushort sltID;
                string shtAddrStr = string.Empty;
                //matched module's slave ID
                sltID = System.UInt16.Parse(this.dgViewModuleList.Rows[rowIndex].Cells[m_ClmSlaveId].Value.ToString().Trim());
                shtAddrStr = this.dgViewModuleList.Rows[rowIndex].Cells[m_ClmShortAddr].Value.ToString().Trim();
                for (int i = 0; i < this.m_deviceList.Count; i++)
                {
                    string tmpIDStr = "0x" + ((Adam2000Config)this.m_deviceList[i]).wShortAddr.ToString("X04");
                    if (((Adam2000Config)this.m_deviceList[i]).wMBSlaveID == sltID && tmpIDStr == shtAddrStr)
                    {
                        this.dgViewModuleList.Rows[rowIndex].Cells[m_ClmFirmwareVersion].Value = this.GetFwVerString((Adam2000Config)this.m_deviceList[i]);
                        break;
                    }
                }
            }
        }

        private delegate void progressBarCallback(int iVal);
        /// <summary>
        /// Sets the progress value, clamped to the maximum. A call from another thread is passed to
        /// the control's thread through Invoke, and the other helpers below do the same.
        /// </summary>
        private void progressBarUpdate(int iVal)
        {
            if (this.progressBar1.InvokeRequired)
            {
                this.progressBar1.Invoke(new FormWsnGroupConfig.progressBarCallback(this.progressBarUpdate), new object[] {
                    iVal});
                return;
            }

            if (iVal > this.progressBar1.Maximum)
            {
                this.progressBar1.Value = this.progressBar1.Maximum;
            }
            else
            {
                this.progressBar1.Value = iVal;
            }
        }

        private delegate void SetProgressBarMaximumCallback(int iMax);
        /// <summary>
        /// Starts a new progress phase: the text becomes 0%, the value 0, and then the new maximum
        /// is set.
        /// </summary>
        private void SetProgressBarMaximum_ThreadUpdate(int iMax)
        {
            if (this.progressBar1.InvokeRequired)
            {
                this.progressBar1.Invoke(new FormWsnGroupConfig.SetProgressBarMaximumCallback(this.SetProgressBarMaximum_ThreadUpdate), new object[] { iMax });
                return;
            }

            this.labelPercent.Text = "0%";
            this.progressBar1.Value = 0;
            this.progressBar1.Minimum = 0;
            this.progressBar1.Maximum = iMax;
        }

        private delegate void labPercentCallback(int iVal);
        /// <summary>
        /// Shows iVal as a percent of the bar maximum with two decimals; 512 of 1025 gives "49.95
        /// %". Update repaints at once, because the UI thread is often asleep inside a step.
        /// </summary>
        private void labPercentUpdate(int iVal)
        {
            if (this.labelPercent.InvokeRequired)
            {
                this.labelPercent.Invoke(new FormWsnGroupConfig.labPercentCallback(labPercentUpdate), new object[] {
                    iVal});
                return;
            }
            float val = (iVal * 100) / (float)this.progressBar1.Maximum;
            this.labelPercent.Text = val.ToString("#0.00") + " %";
            this.labelPercent.Update();
        }

        private delegate void dataGridViewFocusOnRowCallback(int iRow);
        /// <summary>
        /// Makes the row's Join cell current, so the row being processed is selected and repainted
        /// immediately.
        /// </summary>
        private void dataGridViewFocusOnIndexRow(int iRow)
        {
            if (this.dgViewModuleList.InvokeRequired)
            {
                this.dgViewModuleList.Invoke(new FormWsnGroupConfig.dataGridViewFocusOnRowCallback(this.dataGridViewFocusOnIndexRow), new object[] {
                    iRow});
                return;
            }

            this.dgViewModuleList.CurrentCell = this.dgViewModuleList.Rows[iRow].Cells[0];
            this.dgViewModuleList.Update();
        }

        private delegate void dataGridViewUpdateInfoCallback(int iRow, string iVal);
        /// <summary>
        /// Writes a status string and colors the cell by its text, checked in order: "Processing"
        /// gives yellow, any Failed, failed, Error or error gives red, "Finish" gives green, and
        /// anything else gives yellow. The order matters: "General Query Failed: FinishDownload!"
        /// contains both words and turns red.
        /// </summary>
        private void dataGridViewStatusUpdateInfo(int iRow, string iVal)
        {
            if (this.dgViewModuleList.InvokeRequired)
            {
                this.dgViewModuleList.Invoke(new FormWsnGroupConfig.dataGridViewUpdateInfoCallback(this.dataGridViewStatusUpdateInfo), new object[] {
                    iRow,
                    iVal});
                return;
            }
            this.dgViewModuleList.Rows[iRow].Cells[m_ClmStatusIndex].Value = iVal;


            if (iVal.Contains("Processing"))
            {
                this.dgViewModuleList.Rows[iRow].Cells[m_ClmStatusIndex].Style.BackColor = System.Drawing.Color.Yellow;
            }
            else if (iVal.Contains("Failed") || iVal.Contains("failed") || iVal.Contains("Error") || iVal.Contains("error"))
            {
                this.dgViewModuleList.Rows[iRow].Cells[m_ClmStatusIndex].Style.BackColor = System.Drawing.Color.Red;
            }
            else if (iVal.Contains("Finish"))
            {
                this.dgViewModuleList.Rows[iRow].Cells[m_ClmStatusIndex].Style.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                this.dgViewModuleList.Rows[iRow].Cells[m_ClmStatusIndex].Style.BackColor = System.Drawing.Color.Yellow;
            }


            this.dgViewModuleList.Update();
        }

        private delegate void labelModuleInfoCallback(string iVal);
        /// <summary>
        /// Sets the progress label text and repaints it at once.
        /// </summary>
        private void labelModuleInfoStringUpdate(string iVal)
        {
            if (this.labelModuleInfo.InvokeRequired)
            {
                this.labelModuleInfo.Invoke(new FormWsnGroupConfig.labelModuleInfoCallback(this.labelModuleInfoStringUpdate), new object[] {
                    iVal});
                return;
            }
            this.labelModuleInfo.Text = iVal;
            this.labelModuleInfo.Update();
        }

        private delegate void buttonTxtInfoCallback(string iVal);
        /// <summary>
        /// Sets the Apply/Stop caption. btnApply_Click reads this text, so any caption other than
        /// "Apply" makes the next click a Stop.
        /// </summary>
        private void buttonTxtInfoStringUpdate(string iVal)
        {
            if (this.btnApply.InvokeRequired)
            {
                this.btnApply.Invoke(new FormWsnGroupConfig.buttonTxtInfoCallback(this.buttonTxtInfoStringUpdate), new object[] {
                    iVal});
                return;
            }
            this.btnApply.Text = iVal;
            this.btnApply.Update();
        }

        /// <summary>
        /// Picks the firmware file with the current filter; the path goes to txtSourcePath, which
        /// Apply and OpenFile read.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {

            openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            openFileDialog1.Filter = m_FileFilter;
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.txtSourcePath.Text = openFileDialog1.FileName;
            }
        }

        private void dgViewModuleList_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {

        }

        private void dgViewModuleList_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

        }

        /// <summary>
        /// Copies the select-all state into every Join cell as a bool.
        /// </summary>
        private void cbxSelectAllModule_CheckedChanged(object sender, EventArgs e)
        {
            for (int idx = 0; idx < this.dgViewModuleList.Rows.Count; idx++)
            {
                this.dgViewModuleList.Rows[idx].Cells[0].Value = this.cbxSelectAllModule.Checked;
            }
        }

        private void FormGroupConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Firmware mode only rebuilds the rows from the cached list. Wireless mode first reads
        /// every device again from the coordinator, then rebuilds the columns and rows.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            if (this.rdoBtnFirmware.Checked == true)
            {
                this.cbxModuleType_SelectedIndexChanged(this, null);
            }
            else
            {
                RefreshWirelessSettingData();
                this.RefreshDgViewColumn();
                this.InitWsConfigSettingDgView();
                this.ReloadDeviceListConfigData();
            }
        }

        /// <summary>
        /// Checks MinValue &lt;= uiValue &lt;= MaxValue. When the value is out of range, the cell
        /// in column iColumnIdx turns Tomato and a message names the field and its range.
        /// CellEndEdit later scans for that color to keep Apply disabled.
        /// </summary>
        private bool IsValidByIndex(int iRowIdx, int iColumnIdx, uint uiValue, int MaxValue, int MinValue)
        {
            try
            {
                if (uiValue.ToString() == "")
                {
                    return false;
                }

                if (uiValue >= MinValue && uiValue <= MaxValue)
                {
                    return true;
                }
                else
                {
                    string tmpMsg = "";
                    switch (iColumnIdx)
                    {
                        case IDX_PAN_ID:
                            tmpMsg = "Pan Id input value must between " + MinValue.ToString() + " ~ " + MaxValue.ToString();
                            this.dgViewModuleList.Rows[iRowIdx].Cells[IDX_PAN_ID].Style.BackColor = Color.Tomato;
                            break;
                        case IDX_SLAVE_ID:
                            tmpMsg = "Slave Id input value must between " + MinValue.ToString() + " ~ " + MaxValue.ToString();
                            this.dgViewModuleList.Rows[iRowIdx].Cells[IDX_SLAVE_ID].Style.BackColor = Color.Tomato;
                            break;
                        case IDX_RF_CHANNEL:
                            tmpMsg = "RF Channel input value must between " + MinValue.ToString() + " ~ " + MaxValue.ToString();
                            this.dgViewModuleList.Rows[iRowIdx].Cells[IDX_RF_CHANNEL].Style.BackColor = Color.Tomato;
                            break;
                        case IDX_DATA_CYCLE:
                            tmpMsg = "Data Cycle input value must between " + MinValue.ToString() + " ~ " + MaxValue.ToString();
                            this.dgViewModuleList.Rows[iRowIdx].Cells[IDX_DATA_CYCLE].Style.BackColor = Color.Tomato;
                            break;
                    }
                    MessageBox.Show(tmpMsg, "Invalid Range", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            catch
            {
                MessageBox.Show("Please input correct value!", "Invalid range or format", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Validates an edited wireless cell: Pan ID 1 to 0x3FAC, slave ID 1 to 240, RF channel 11
        /// to 26, data cycle 1 to 86400. A value that does not convert turns the cell Tomato
        /// without a message. Apply stays enabled only while no grid cell is Tomato. For example,
        /// 300 in slave ID shows the range message and disables Apply; changing it to 20 turns the
        /// cell white, and Apply comes back if no other cell is still Tomato.
        /// </summary>
        private void dgViewModuleList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            bool bIsValid = true;
            try
            {
                switch(e.ColumnIndex)
                {
                    case IDX_PAN_ID:
                        bIsValid = this.IsValidByIndex(e.RowIndex, IDX_PAN_ID, Convert.ToUInt32(this.dgViewModuleList[IDX_PAN_ID, e.RowIndex].Value), 0x3FAC, 0x0001);
                        break;
                    case IDX_SLAVE_ID:
                        bIsValid = this.IsValidByIndex(e.RowIndex, IDX_SLAVE_ID, Convert.ToUInt32(this.dgViewModuleList[IDX_SLAVE_ID, e.RowIndex].Value), 240, 1);
                        break;
                    case IDX_RF_CHANNEL:
                        bIsValid = this.IsValidByIndex(e.RowIndex, IDX_RF_CHANNEL, Convert.ToUInt32(this.dgViewModuleList[IDX_RF_CHANNEL, e.RowIndex].Value), 26, 11);
                        break;
                    case IDX_DATA_CYCLE:
                        bIsValid = this.IsValidByIndex(e.RowIndex, IDX_DATA_CYCLE, Convert.ToUInt32(this.dgViewModuleList[IDX_DATA_CYCLE, e.RowIndex].Value), 86400, 1);
                        break;
                }
            }
            catch
            {
                this.dgViewModuleList.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Tomato;
                bIsValid = false;
            }

            // A valid edit clears this cell's mark, and then the grid-wide scan decides whether
            // Apply is enabled.
            if (bIsValid == true)
            {
                this.dgViewModuleList.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.White;

                for (int row = 0; row < this.dgViewModuleList.Rows.Count; row++)
                {
                    for (int column = 0; column < this.dgViewModuleList.Columns.Count;column++)
                    {
                        if (this.dgViewModuleList.Rows[row].Cells[column].Style.BackColor == Color.Tomato)
                        {
                            bIsValid = false;
                            break;
                        }
                    }

                    if (bIsValid == false)
                    {
                        break;
                    }
                }

                if (bIsValid == true)
                {
                    btnApply.Enabled = true;
                    return;
                }
                else
                {
                    btnApply.Enabled = false;
                    return;
                }
            }
            else
            {
                btnApply.Enabled = false;
                return;
            }
        }

        /// <summary>
        /// Disposes the designer components, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: the grid starts with the eight firmware-layout columns in m_Clm order,
        /// Firmware is the checked option, the progress panel is hidden, and both timers tick every
        /// 10 ms once enabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWsnGroupConfig));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gpBoxModuleOnline = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.dgViewModuleList = new System.Windows.Forms.DataGridView();
            this.clmJoin = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clmStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmFirmwareVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmShortAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmSlaveID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmModuleStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmExternalPower = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fwLyBtnPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.cbxSelectAllModule = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tblyPanelStatus = new System.Windows.Forms.TableLayoutPanel();
            this.labelPercent = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.labelModuleInfo = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.gpBoxConfigOption = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.rdoBtnFirmware = new System.Windows.Forms.RadioButton();
            this.rdoBtnWirelessSetting = new System.Windows.Forms.RadioButton();
            this.gpBoxSelectModule = new System.Windows.Forms.GroupBox();
            this.cbxModuleType = new System.Windows.Forms.ComboBox();
            this.gpBoxSource = new System.Windows.Forms.GroupBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtSourcePath = new System.Windows.Forms.TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.gpBoxModuleOnline.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgViewModuleList)).BeginInit();
            this.fwLyBtnPanel.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tblyPanelStatus.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.gpBoxConfigOption.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.gpBoxSelectModule.SuspendLayout();
            this.gpBoxSource.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.gpBoxModuleOnline, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 73F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(784, 457);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // gpBoxModuleOnline
            // 
            this.gpBoxModuleOnline.Controls.Add(this.tableLayoutPanel7);
            this.gpBoxModuleOnline.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpBoxModuleOnline.Location = new System.Drawing.Point(3, 76);
            this.gpBoxModuleOnline.Name = "gpBoxModuleOnline";
            this.gpBoxModuleOnline.Size = new System.Drawing.Size(778, 325);
            this.gpBoxModuleOnline.TabIndex = 2;
            this.gpBoxModuleOnline.TabStop = false;
            this.gpBoxModuleOnline.Text = "Module Online :";
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 1;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Controls.Add(this.dgViewModuleList, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.fwLyBtnPanel, 0, 1);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 2;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(772, 306);
            this.tableLayoutPanel7.TabIndex = 1;
            // 
            // dgViewModuleList
            // 
            this.dgViewModuleList.AllowUserToAddRows = false;
            this.dgViewModuleList.AllowUserToDeleteRows = false;
            this.dgViewModuleList.AllowUserToResizeRows = false;
            this.dgViewModuleList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgViewModuleList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgViewModuleList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmJoin,
            this.clmStatus,
            this.clmModel,
            this.clmFirmwareVersion,
            this.clmShortAddr,
            this.clmSlaveID,
            this.clmModuleStatus,
            this.clmExternalPower});
            this.dgViewModuleList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgViewModuleList.Location = new System.Drawing.Point(3, 3);
            this.dgViewModuleList.Name = "dgViewModuleList";
            this.dgViewModuleList.RowTemplate.Height = 24;
            this.dgViewModuleList.Size = new System.Drawing.Size(766, 259);
            this.dgViewModuleList.TabIndex = 0;
            this.dgViewModuleList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgViewModuleList_CellEndEdit);
            this.dgViewModuleList.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgViewModuleList_CellFormatting);
            this.dgViewModuleList.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgViewModuleList_EditingControlShowing);
            // 
            // clmJoin
            // 
            this.clmJoin.FillWeight = 40F;
            this.clmJoin.HeaderText = "";
            this.clmJoin.Name = "clmJoin";
            // 
            // clmStatus
            // 
            this.clmStatus.FillWeight = 55F;
            this.clmStatus.HeaderText = "Status";
            this.clmStatus.Name = "clmStatus";
            this.clmStatus.ReadOnly = true;
            // 
            // clmModel
            // 
            this.clmModel.FillWeight = 80F;
            this.clmModel.HeaderText = "Model";
            this.clmModel.Name = "clmModel";
            this.clmModel.ReadOnly = true;
            // 
            // clmFirmwareVersion
            // 
            this.clmFirmwareVersion.HeaderText = "Firmware Version";
            this.clmFirmwareVersion.Name = "clmFirmwareVersion";
            this.clmFirmwareVersion.ReadOnly = true;
            // 
            // clmShortAddr
            // 
            this.clmShortAddr.HeaderText = "Short Address";
            this.clmShortAddr.Name = "clmShortAddr";
            this.clmShortAddr.ReadOnly = true;
            // 
            // clmSlaveID
            // 
            this.clmSlaveID.HeaderText = "Slave ID";
            this.clmSlaveID.Name = "clmSlaveID";
            this.clmSlaveID.ReadOnly = true;
            // 
            // clmModuleStatus
            // 
            this.clmModuleStatus.HeaderText = "Module Status";
            this.clmModuleStatus.Name = "clmModuleStatus";
            this.clmModuleStatus.ReadOnly = true;
            // 
            // clmExternalPower
            // 
            this.clmExternalPower.HeaderText = "External Power";
            this.clmExternalPower.MaxInputLength = 8;
            this.clmExternalPower.Name = "clmExternalPower";
            // 
            // fwLyBtnPanel
            // 
            this.fwLyBtnPanel.Controls.Add(this.cbxSelectAllModule);
            this.fwLyBtnPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fwLyBtnPanel.Location = new System.Drawing.Point(3, 268);
            this.fwLyBtnPanel.Name = "fwLyBtnPanel";
            this.fwLyBtnPanel.Size = new System.Drawing.Size(766, 35);
            this.fwLyBtnPanel.TabIndex = 1;
            // 
            // cbxSelectAllModule
            // 
            this.cbxSelectAllModule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxSelectAllModule.AutoSize = true;
            this.cbxSelectAllModule.Location = new System.Drawing.Point(3, 3);
            this.cbxSelectAllModule.Name = "cbxSelectAllModule";
            this.cbxSelectAllModule.Size = new System.Drawing.Size(106, 18);
            this.cbxSelectAllModule.TabIndex = 7;
            this.cbxSelectAllModule.Text = "Select all module";
            this.cbxSelectAllModule.UseVisualStyleBackColor = true;
            this.cbxSelectAllModule.CheckedChanged += new System.EventHandler(this.cbxSelectAllModule_CheckedChanged);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 5;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel3.Controls.Add(this.tblyPanelStatus, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnExit, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnApply, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnRefresh, 2, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 407);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(778, 41);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // tblyPanelStatus
            // 
            this.tblyPanelStatus.ColumnCount = 3;
            this.tblyPanelStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.tblyPanelStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblyPanelStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tblyPanelStatus.Controls.Add(this.labelPercent, 2, 0);
            this.tblyPanelStatus.Controls.Add(this.progressBar1, 1, 0);
            this.tblyPanelStatus.Controls.Add(this.labelModuleInfo, 0, 0);
            this.tblyPanelStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblyPanelStatus.Location = new System.Drawing.Point(3, 3);
            this.tblyPanelStatus.Name = "tblyPanelStatus";
            this.tblyPanelStatus.RowCount = 1;
            this.tblyPanelStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblyPanelStatus.Size = new System.Drawing.Size(560, 35);
            this.tblyPanelStatus.TabIndex = 2;
            this.tblyPanelStatus.Visible = false;
            // 
            // labelPercent
            // 
            this.labelPercent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPercent.Location = new System.Drawing.Point(498, 4);
            this.labelPercent.Name = "labelPercent";
            this.labelPercent.Size = new System.Drawing.Size(59, 27);
            this.labelPercent.TabIndex = 2;
            this.labelPercent.Tag = "";
            this.labelPercent.Text = "0 %";
            this.labelPercent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(243, 4);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(249, 26);
            this.progressBar1.TabIndex = 3;
            // 
            // labelModuleInfo
            // 
            this.labelModuleInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelModuleInfo.AutoSize = true;
            this.labelModuleInfo.Location = new System.Drawing.Point(3, 10);
            this.labelModuleInfo.Name = "labelModuleInfo";
            this.labelModuleInfo.Size = new System.Drawing.Size(234, 14);
            this.labelModuleInfo.TabIndex = 4;
            this.labelModuleInfo.Text = "ADAM : ";
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(711, 3);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(64, 27);
            this.btnExit.TabIndex = 1;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(641, 3);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(64, 27);
            this.btnApply.TabIndex = 0;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(571, 3);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(64, 27);
            this.btnRefresh.TabIndex = 3;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.gpBoxConfigOption);
            this.flowLayoutPanel2.Controls.Add(this.gpBoxSelectModule);
            this.flowLayoutPanel2.Controls.Add(this.gpBoxSource);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(778, 67);
            this.flowLayoutPanel2.TabIndex = 3;
            // 
            // gpBoxConfigOption
            // 
            this.gpBoxConfigOption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gpBoxConfigOption.Controls.Add(this.flowLayoutPanel1);
            this.gpBoxConfigOption.Location = new System.Drawing.Point(3, 3);
            this.gpBoxConfigOption.Name = "gpBoxConfigOption";
            this.gpBoxConfigOption.Size = new System.Drawing.Size(195, 56);
            this.gpBoxConfigOption.TabIndex = 0;
            this.gpBoxConfigOption.TabStop = false;
            this.gpBoxConfigOption.Text = "Configuration Option";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.rdoBtnFirmware);
            this.flowLayoutPanel1.Controls.Add(this.rdoBtnWirelessSetting);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(189, 37);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // rdoBtnFirmware
            // 
            this.rdoBtnFirmware.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoBtnFirmware.AutoSize = true;
            this.rdoBtnFirmware.Checked = true;
            this.rdoBtnFirmware.Location = new System.Drawing.Point(3, 3);
            this.rdoBtnFirmware.Name = "rdoBtnFirmware";
            this.rdoBtnFirmware.Size = new System.Drawing.Size(71, 18);
            this.rdoBtnFirmware.TabIndex = 0;
            this.rdoBtnFirmware.TabStop = true;
            this.rdoBtnFirmware.Text = "Firmware";
            this.rdoBtnFirmware.UseVisualStyleBackColor = true;
            this.rdoBtnFirmware.CheckedChanged += new System.EventHandler(this.rdoBtnFirmware_CheckedChanged);
            // 
            // rdoBtnWirelessSetting
            // 
            this.rdoBtnWirelessSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoBtnWirelessSetting.AutoSize = true;
            this.rdoBtnWirelessSetting.Location = new System.Drawing.Point(80, 3);
            this.rdoBtnWirelessSetting.Name = "rdoBtnWirelessSetting";
            this.rdoBtnWirelessSetting.Size = new System.Drawing.Size(103, 18);
            this.rdoBtnWirelessSetting.TabIndex = 1;
            this.rdoBtnWirelessSetting.TabStop = true;
            this.rdoBtnWirelessSetting.Text = "Wireless Setting";
            this.rdoBtnWirelessSetting.UseVisualStyleBackColor = true;
            this.rdoBtnWirelessSetting.CheckedChanged += new System.EventHandler(this.rdoBtnWirelessSetting_CheckedChanged);
            // 
            // gpBoxSelectModule
            // 
            this.gpBoxSelectModule.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gpBoxSelectModule.Controls.Add(this.cbxModuleType);
            this.gpBoxSelectModule.Location = new System.Drawing.Point(204, 3);
            this.gpBoxSelectModule.Name = "gpBoxSelectModule";
            this.gpBoxSelectModule.Size = new System.Drawing.Size(134, 56);
            this.gpBoxSelectModule.TabIndex = 0;
            this.gpBoxSelectModule.TabStop = false;
            this.gpBoxSelectModule.Text = "Select I/O module";
            // 
            // cbxModuleType
            // 
            this.cbxModuleType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxModuleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxModuleType.FormattingEnabled = true;
            this.cbxModuleType.Location = new System.Drawing.Point(3, 16);
            this.cbxModuleType.Name = "cbxModuleType";
            this.cbxModuleType.Size = new System.Drawing.Size(128, 22);
            this.cbxModuleType.TabIndex = 0;
            this.cbxModuleType.SelectedIndexChanged += new System.EventHandler(this.cbxModuleType_SelectedIndexChanged);
            // 
            // gpBoxSource
            // 
            this.gpBoxSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gpBoxSource.Controls.Add(this.btnBrowse);
            this.gpBoxSource.Controls.Add(this.txtSourcePath);
            this.gpBoxSource.Location = new System.Drawing.Point(344, 3);
            this.gpBoxSource.Name = "gpBoxSource";
            this.gpBoxSource.Size = new System.Drawing.Size(431, 56);
            this.gpBoxSource.TabIndex = 1;
            this.gpBoxSource.TabStop = false;
            this.gpBoxSource.Text = "Source";
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(6, 21);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(74, 24);
            this.btnBrowse.TabIndex = 0;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtSourcePath
            // 
            this.txtSourcePath.Location = new System.Drawing.Point(86, 21);
            this.txtSourcePath.Name = "txtSourcePath";
            this.txtSourcePath.Size = new System.Drawing.Size(334, 20);
            this.txtSourcePath.TabIndex = 1;
            // 
            // timer1
            // 
            this.timer1.Interval = 10;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 10;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // FormWsnGroupConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(784, 457);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormWsnGroupConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Group Configuration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormGroupConfig_FormClosing);
            this.Load += new System.EventHandler(this.FormWsnGroupConfig_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gpBoxModuleOnline.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgViewModuleList)).EndInit();
            this.fwLyBtnPanel.ResumeLayout(false);
            this.fwLyBtnPanel.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tblyPanelStatus.ResumeLayout(false);
            this.tblyPanelStatus.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.gpBoxConfigOption.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.gpBoxSelectModule.ResumeLayout(false);
            this.gpBoxSource.ResumeLayout(false);
            this.gpBoxSource.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Designer-created controls; dgViewModuleList, the two timers and the progress controls
        /// are the ones the run logic drives.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.GroupBox gpBoxModuleOnline;
        private System.Windows.Forms.GroupBox gpBoxConfigOption;
        private System.Windows.Forms.RadioButton rdoBtnFirmware;
        private System.Windows.Forms.GroupBox gpBoxSelectModule;
        private System.Windows.Forms.GroupBox gpBoxSource;
        private System.Windows.Forms.ComboBox cbxModuleType;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.TextBox txtSourcePath;
        private System.Windows.Forms.DataGridView dgViewModuleList;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Label labelPercent;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label labelModuleInfo;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TableLayoutPanel tblyPanelStatus;
        private System.Windows.Forms.FlowLayoutPanel fwLyBtnPanel;
        private System.Windows.Forms.CheckBox cbxSelectAllModule;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.RadioButton rdoBtnWirelessSetting;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clmJoin;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmFirmwareVersion;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmShortAddr;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmSlaveID;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmModuleStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmExternalPower;
    }
}
