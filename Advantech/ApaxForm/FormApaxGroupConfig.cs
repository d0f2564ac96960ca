/*
 * Runs a window that downloads one XML I/O configuration file to several APAX modules of the same
 * type, in a chassis reached at one IP address. The slot list given to the constructor fills the
 * grid with every slot whose module name matches the chosen type, and each slot's firmware
 * versions are read over a TCP AdamSocket. Apply checks the XML file against the chosen type,
 * queues the checked rows and starts timer1. Each tick then advances a small state machine: it
 * reads one module's config, downloads one hardware I/O type per tick and writes status back into
 * the grid. The button text, m_InterrupFlag, m_configIsRunning and the two work lists are the
 * state that the button handler and the tick handler share.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Advantech.Adam;
using System.Threading;
using System.IO;

namespace Advantech.ApaxForm
{
    public partial class FormApaxGroupConfig : Form
    {
        #region constant/member of the class

        /// <summary>
        /// A new dialog replaces this on every Browse click; only the chosen file name is kept, in
        /// txtSourcePath.
        /// </summary>
        OpenFileDialog openFileDialog1;

        //Status update delegate declaration
        private delegate void dataGridViewUpdateInfoCallback(string strType, string strVal, int intIndex);
        /// <summary>
        /// Holds dataGridViewStatusUpdate. The tick handler calls through it, and the target method
        /// marshals to the grid's thread itself when needed.
        /// </summary>
        private dataGridViewUpdateInfoCallback DataGridViewStatusUpdate;

        private delegate void dataGridViewFocusOnRowCallback(int iRow);
        /// <summary>
        /// Holds dataGridViewFocusOnIndexRow, which moves the grid's current cell to the row being
        /// configured.
        /// </summary>
        private dataGridViewFocusOnRowCallback DataGridViewFocusOnRow;

        private delegate void labelModuleInfoCallback(string iVal);
        /// <summary>
        /// Holds labelModuleInfoStringUpdate, which sets the module label inside the status panel.
        /// </summary>
        private labelModuleInfoCallback LabelModuleInfoUpdate;

        private delegate void buttonTxtInfoCallback(string iVal);
        /// <summary>
        /// Holds buttonTxtInfoStringUpdate. The text it writes is also the state that
        /// btnApply_Click tests: only the exact text "Apply" makes the next click start a run, and
        /// any other text makes the click stop one.
        /// </summary>
        private buttonTxtInfoCallback ButtonTxtInfoUpdate;

        /// <summary>
        /// Used for every module read and configuration download; ApaxModuleIOConfig receives it by
        /// ref.
        /// </summary>
        AdamSocket m_adamTCP;
        /// <summary>
        /// Second connection, to the ASCII command port. It is opened only while 5090 is the
        /// selected type and is handed to the loader for serial I/O.
        /// </summary>
        AdamSocket m_adamUDP;
        /// <summary>
        /// Column positions in dgViewModuleList. They must match both the designer's column order
        /// and the order in which cbxModuleType_SelectedIndexChanged adds cells.
        /// </summary>
        const int m_ClmJoinIndex = 0;
        const int m_ClmStatusIndex = 1;
        const int m_ClmModelInfoIndex = 2;
        const int m_ClmSwitchId = 3;
        const int m_ClmSupportKernelFw = 4;
        const int m_ClmFirmware = 5;
        /// <summary>
        /// Last column index; InitModuleDgView uses it as the upper bound of the read-only columns.
        /// </summary>
        const int m_ClmAioFirmware = 6;
        /// <summary>
        /// Number of GetModuleConfig attempts in one round of timer1_Tick, with 500 ms sleeps
        /// between them.
        /// </summary>
        const int m_iRetryLimit = 5;
        
        /// <summary>
        /// Port passed to m_adamUDP.Connect for ASCII commands.
        /// </summary>
        const int ASCII_CMD_UDP_PORT = 1025;
        /// <summary>
        /// Compared with the selected ComboItem's text, which is also the form of the module names
        /// stored in m_szSlotInfo.
        /// </summary>
        const string APAX_5090 = "5090";
        
        //Collect all module info ready for configuration( MCU + NA + Main CPU + AIO No Operationh)
        string[] m_szSlotInfo;

        /// <summary>
        /// Per-row snapshot taken when Apply starts. It is indexed by grid row, so the tick handler
        /// can find the slot id and failure state for m_RowIndex.
        /// </summary>
        protected class ModuleItem
        {
            public Apax5000Type apax5000Type;
            /// <summary>
            /// Slot index copied from the row's Tag; every module call uses this id, not the row
            /// index.
            /// </summary>
            public int switchIdIndex;
            /// <summary>
            /// Counts this row's failures. At 0 the next failure is retried; at 1 the next failure
            /// is reported and ends the row. One counter covers the config read, every I/O type
            /// download and the exception path.
            /// </summary>
            public int retryLimit;
            /// <summary>
            /// Checkbox state at Apply time; the schedule itself is built from the grid directly.
            /// </summary>
            public bool isJoin;
            public string configStatus;
            public ModuleItem(Apax5000Type apax5000Type, int switchIdIndex, bool isJoin, string configStatus) 
            { 
                retryLimit = 0; 
                this.apax5000Type = apax5000Type; 
                this.switchIdIndex = switchIdIndex; 
                this.isJoin = isJoin; 
                this.configStatus = configStatus; 
            }
        }
        /// <summary>
        /// Four timeout values; the constructor passes only the first three to SetTimeout, for both
        /// sockets.
        /// </summary>
        int[] m_iTimeout;
        /// <summary>
        /// Grid row indexes queued by Apply. The head is the row being configured, and it is
        /// removed only when that row ends.
        /// </summary>
        private List<int> m_ListSchedule;
        /// <summary>
        /// Nonzero hardware I/O type bytes read from the current module; the head is the next type
        /// to download, one per tick.
        /// </summary>
        private List<byte> m_ListHwIoType;
        /// <summary>
        /// Built by RefreshModuleItemArray in grid row order, so a grid row index selects its
        /// entry.
        /// </summary>
        ModuleItem[] ModuleItemArray;

        /// <summary>
        /// Loaded from the XML file on Apply, then passed by ref to every Set*ConfigLoad call for
        /// every scheduled module.
        /// </summary>
        private ModuleIOConfig m_moduleIOConfig;
        /// <summary>
        /// True from the tick that starts a row until the tick that finishes or drops it; it
        /// selects which half of timer1_Tick runs.
        /// </summary>
        private bool m_configIsRunning;
        /// <summary>
        /// Result of the latest I/O type download. A row is marked Finish only if this is true when
        /// the row ends.
        /// </summary>
        private bool m_ConfigResult;
        /// <summary>
        /// Set by a Stop click; timer1_Tick decides when the run actually winds down.
        /// </summary>
        private bool m_InterrupFlag;
        private string m_szIP;
        /// <summary>
        /// Grid row index of the module being configured.
        /// </summary>
        private int m_RowIndex;
        /// <summary>
        /// A new loader is made for each module, bound to m_adamTCP and to the row that shows its
        /// error messages.
        /// </summary>
        private ApaxModuleIOConfig m_ApaxModuleIOConfig;
        /// <summary>
        /// Module configuration read when the row starts. Its HwIoType fills m_ListHwIoType, and it
        /// is passed to each loader call.
        /// </summary>
        private Apax5000Config m_aConf;
        /// <summary>
        /// Set false after a final download failure, which makes the next tick end the row and skip
        /// its remaining I/O types.
        /// </summary>
        private bool m_KeepContinue = true;
        /// <summary>
        /// Combo box entry pairing a module name with its hardware I/O type and model. ToString
        /// returns the name, so the list shows it, and comparisons with m_szSlotInfo and APAX_5090
        /// use it.
        /// </summary>
        protected class ComboItem
        {
            protected string m_ModuleName;
            protected _HardwareIOType m_HardwareIOType;
            protected Apax5000Type m_Apax5000Type;

            public ComboItem(string moduleName, _HardwareIOType hardwareIOType, Apax5000Type apax5000Type)
            {
                m_ModuleName = moduleName;
                m_HardwareIOType = hardwareIOType;
                m_Apax5000Type = apax5000Type;
            }
            public _HardwareIOType GetHardwareIOType()
            {
                return m_HardwareIOType;
            }
            public Apax5000Type GetApax5000Type()
            {
                return m_Apax5000Type;
            }
            public override string ToString()
            {
                return m_ModuleName;
            }
        }
        #endregion

        //constructor
        public FormApaxGroupConfig(string i_szIP, string[] i_szSlotInfo)
        {
            // InitializeComponent must run first, because timer1 and InitModuleDgView below need
            // the designer's controls to exist.
            InitializeComponent();
            // The timer stays off until Apply queues work.
            timer1.Enabled = false;
            
            m_configIsRunning = false;
            m_ConfigResult = false;

            m_iTimeout = new int[4];
            m_iTimeout[0] = 3000;
            m_iTimeout[1] = 2000;
            m_iTimeout[2] = 1000;
            m_iTimeout[3] = 1000;

            m_szSlotInfo = i_szSlotInfo;
            m_szIP = i_szIP;
            
            // Neither socket connects here; CheckSocketConnection opens them on demand. The TCP
            // socket is typed for Adam25070, and the UDP one is created without a type.
            m_adamTCP = new AdamSocket(AdamType.Adam25070);
            m_adamTCP.SetTimeout(m_iTimeout[0], m_iTimeout[1], m_iTimeout[2]);
            m_adamUDP = new AdamSocket();
            m_adamUDP.SetTimeout(m_iTimeout[0], m_iTimeout[1], m_iTimeout[2]);

            // Binding the delegates here lets the tick handler call UI updates through fields;
            // each target checks InvokeRequired itself.
            DataGridViewStatusUpdate = new dataGridViewUpdateInfoCallback(dataGridViewStatusUpdate);
            DataGridViewFocusOnRow = new dataGridViewFocusOnRowCallback(dataGridViewFocusOnIndexRow);
            LabelModuleInfoUpdate = new labelModuleInfoCallback(labelModuleInfoStringUpdate);
            ButtonTxtInfoUpdate = new buttonTxtInfoCallback(buttonTxtInfoStringUpdate);

            // Column widths and read-only styles are set once, before Load fills the combo box and
            // the grid.
            InitModuleDgView();
        }
        
        #region user function/callback function for the class

        //UI init and UI update function
        private void FormApaxGroupConfig_Load(object sender, EventArgs e)
        {
            // Setting SelectedIndex inside RefreshModuleCbBox raises SelectedIndexChanged, which
            // connects and fills the grid for the first type. The check below finds TCP already
            // connected, unless that first attempt failed; in that case it tries again and shows
            // its own error.
            RefreshModuleCbBox();
            CheckSocketConnection();
        }
        private void InitModuleDgView()
        {
            // Column 0 is the join checkbox and stays editable. Columns 1 through 6 are made
            // read-only and gray, and none of the columns sort on a header click.
            for (int i = 0; i < dgViewModuleList.ColumnCount; i++)
            {
                //Disbale change sortmode automatically(by user click)
                dgViewModuleList.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;

                //Set read only and ceate diff color to readonly columns
                if (i > 0 && i <= m_ClmAioFirmware)
                {
                    // This also makes the AIO firmware column read-only, which the designer left
                    // editable.
                    dgViewModuleList.Columns[i].ReadOnly = true;
                    dgViewModuleList.Columns[i].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                }
                if (i > 0)
                {
                    //Modify column width
                    dgViewModuleList.Columns[i].Width = 90;
                    // Firmware and AIO Firmware keep the 90 width; Status, Module, Switch ID and
                    // Support Kernel Firmware get their own widths.
                    if (i == m_ClmStatusIndex)
                    {
                        dgViewModuleList.Columns[i].Width = 250;
                    }
                    else if (i == m_ClmModelInfoIndex)
                    {
                        dgViewModuleList.Columns[i].Width = 70;
                    }
                    else if (i == m_ClmSwitchId)
                    {
                        dgViewModuleList.Columns[i].Width = 70;
                    }
                    else if (i == m_ClmSupportKernelFw)
                    {
                        dgViewModuleList.Columns[i].Width = 140;
                    }
                }
                else
                {
                    // The checkbox column gets the narrowest width.
                    dgViewModuleList.Columns[i].Width = 30;
                }
            }
        }
        private void RefreshModuleCbBox()
        {
            //Type Information for begining List:
            cbxModuleType.Items.Clear();
            // Each entry pairs the name used in the slot list with two values: the hardware I/O
            // type, which decides whether the hardware version is shown, and the model that an XML
            // file must match.
            cbxModuleType.Items.Add(new ComboItem("5013", _HardwareIOType.AI, Apax5000Type.Apax5013));
            cbxModuleType.Items.Add(new ComboItem("5017", _HardwareIOType.AI, Apax5000Type.Apax5017));
            cbxModuleType.Items.Add(new ComboItem("5017H", _HardwareIOType.AI, Apax5000Type.Apax5017H));
            cbxModuleType.Items.Add(new ComboItem("5017PE", _HardwareIOType.AI, Apax5000Type.Apax5017PE));
            cbxModuleType.Items.Add(new ComboItem("5018", _HardwareIOType.AI, Apax5000Type.Apax5018));
            cbxModuleType.Items.Add(new ComboItem("5028", _HardwareIOType.AO, Apax5000Type.Apax5028));
            cbxModuleType.Items.Add(new ComboItem("5040", _HardwareIOType.DI, Apax5000Type.Apax5040));
            cbxModuleType.Items.Add(new ComboItem("5040PE", _HardwareIOType.DI, Apax5000Type.Apax5040PE));
            cbxModuleType.Items.Add(new ComboItem("5045", _HardwareIOType.DI, Apax5000Type.Apax5045));
            cbxModuleType.Items.Add(new ComboItem("5046", _HardwareIOType.DO, Apax5000Type.Apax5046));
            cbxModuleType.Items.Add(new ComboItem("5046SO", _HardwareIOType.DO, Apax5000Type.Apax5046SO));
            cbxModuleType.Items.Add(new ComboItem("5060", _HardwareIOType.DO, Apax5000Type.Apax5060));
            cbxModuleType.Items.Add(new ComboItem("5060PE", _HardwareIOType.DO, Apax5000Type.Apax5060PE));
            cbxModuleType.Items.Add(new ComboItem("5080", _HardwareIOType.CNT, Apax5000Type.Apax5080));
            cbxModuleType.Items.Add(new ComboItem("5082", _HardwareIOType.PWM_32biDI, Apax5000Type.Apax5082));
            cbxModuleType.Items.Add(new ComboItem("5090", _HardwareIOType.serial, Apax5000Type.Apax5090));
            // Clear leaves SelectedIndex at -1, so setting it to 0 raises SelectedIndexChanged and
            // refills the grid.
            cbxModuleType.SelectedIndex = 0;
        }
        private void RefreshDgViewContent()
        {
            //Resfresh status content & module color
            for (int i = 0; i < dgViewModuleList.Rows.Count; i++)
            {
                // Every row's status text and color are blanked, so a new run starts from empty
                // cells; RefreshModuleItemArray then reads these as empty strings.
                dgViewModuleList.Rows[i].Cells[m_ClmStatusIndex].Value = String.Empty;
                dgViewModuleList.Rows[i].Cells[m_ClmStatusIndex].Style.BackColor = System.Drawing.Color.White;
            }
        }
        private void RefreshModuleItemArray(ref ModuleItem[] ModuleItemArray)
        {
            // With no rows, the array is left as it was. Apply calls this only after at least one
            // row was checked, so rows exist then.
            if (dgViewModuleList.Rows.Count > 0)
            {
                // The ref parameter shadows the field of the same name. Apply passes the field, so
                // the field itself is replaced.
                ModuleItemArray = new ModuleItem[dgViewModuleList.Rows.Count];
                // Every row gets the selected model, because the grid holds only slots of that
                // type.
                Apax5000Type apax5000Type = ((ComboItem)cbxModuleType.SelectedItem).GetApax5000Type();
                for (int i = 0; i < dgViewModuleList.Rows.Count; i++)
                {
                    // Tag holds the slot index, boxed as int by
                    // cbxModuleType_SelectedIndexChanged.
                    int switchId = (int)dgViewModuleList.Rows[i].Tag;
                    bool isJoin = false;
                    // The checkbox value is compared through its text: a boolean true prints as
                    // "True", which lower-cases to a match.
                    if ("true" == dgViewModuleList.Rows[i].Cells[m_ClmJoinIndex].Value.ToString().ToLower())
                    {
                        isJoin = true;
                    }
                    else
                    {
                        isJoin = false;                        
                    }
                    string status = dgViewModuleList.Rows[i].Cells[m_ClmStatusIndex].Value.ToString().Trim();
                    ModuleItemArray[i] = new ModuleItem(apax5000Type, switchId, isJoin, status);
                }
            }
        }
        private bool CheckSocketConnection()
        {
            bool keepConnection = false;
            string itemName = ((ComboItem)cbxModuleType.SelectedItem).ToString();

            if (!m_adamTCP.Connected)
            {
                m_adamTCP.Disconnect();
                // A TCP socket that reports not connected is disconnected and then connected again
                // to m_szIP. On failure a message box names LastError, and the method returns
                // false.
                if (!m_adamTCP.Connect(AdamType.Adam25070, m_szIP, System.Net.Sockets.ProtocolType.Tcp))
                {
                    MessageBox.Show("TCP Connection error ( Err : " + m_adamTCP.LastError.ToString() + " ). Please check the network setting.",
                        "Error");
                    keepConnection = false;
                }
                else
                {
                    keepConnection = true;
                }
            }
            else
            {
                keepConnection = true;
            }
            //Create ASCII connection
            if(keepConnection)
            {
                // There is no Connected test here, so every call made while 5090 is selected runs
                // the UDP Connect again; other types never touch m_adamUDP.
                if (itemName == APAX_5090)
                {
                    if (!m_adamUDP.Connect(m_szIP, System.Net.Sockets.ProtocolType.Udp, ASCII_CMD_UDP_PORT))
                    {
                        MessageBox.Show("UDP Connection error ( Err : " + m_adamUDP.LastError.ToString() + " ). Please check the network setting.",
                            "Error");
                        keepConnection = false;
                    }
                    else
                    {
                        keepConnection = true;
                    }
                }
            }
            else
            {
                // A TCP failure returns here without trying UDP.
                return keepConnection;
            }
            return keepConnection;
        }

        //Callback Function
        private void cbxModuleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // If the connection fails, the grid is not cleared, so it still shows the rows of the
            // previously selected type.
            if (!CheckSocketConnection())
            {
                return;
            }

            // Clear datagrid first
            dgViewModuleList.Rows.Clear();
            //Sum of all of the module type on chassis
            string itemName = ((ComboItem)cbxModuleType.SelectedItem).ToString();
            // Every slot whose name equals the selected entry gets a row. For example, the slot
            // list {"5017","5040","5017"} with 5017 selected yields rows for slots 0 and 2, with
            // switch IDs "0" and "2".
            for (int i = 0; i < m_szSlotInfo.Length; i++)
            {
                if (m_szSlotInfo[i] == itemName)
                {
                    DataGridViewRow dgViewRow = new DataGridViewRow();
                    //Add all related chassis info to datagrid
                    dgViewRow.Tag = i;
                    // Cells are added in column order: join, status, module, switch id, then three
                    // version columns. The column index constants depend on this order.
                    DataGridViewCell checkBoxCell = new DataGridViewCheckBoxCell();
                    checkBoxCell.Value = false;
                    dgViewRow.Cells.Add(checkBoxCell);
                    DataGridViewCell txtCell = new DataGridViewTextBoxCell();
                    txtCell.Value = String.Empty;
                    dgViewRow.Cells.Add(txtCell);
                    txtCell = new DataGridViewTextBoxCell();
                    txtCell.Value = m_szSlotInfo[i];
                    dgViewRow.Cells.Add(txtCell);
                    txtCell = new DataGridViewTextBoxCell();
                    txtCell.Value = i.ToString();
                    dgViewRow.Cells.Add(txtCell);

                    //Add module readonly info.
                    Apax5000Config moduleCfg;
                    string szSupportFwVer;
                    string szFwVerNo;
                    string szHwVer;
                    // If the read fails, all three version cells show "Unknow"; the row is still
                    // added and can still be scheduled.
                    if (m_adamTCP.Configuration().GetModuleConfig(i, out moduleCfg))
                    {
                        // Versions print as four hex digits with a dot after the first two, so a
                        // value of 0x0105 shows as "01.05".
                        szSupportFwVer = moduleCfg.wSupportFwVer.ToString("X04").Insert(2, ".");
                        szFwVerNo = moduleCfg.wFwVerNo.ToString("X04").Insert(2, ".");
                        // Only AI types show wHwVer, in the AIO Firmware column; other types show
                        // "None".
                        if (((ComboItem)cbxModuleType.SelectedItem).GetHardwareIOType() == _HardwareIOType.AI)
                        {
                            szHwVer = moduleCfg.wHwVer.ToString("X04").Insert(2, ".");
                        }
                        else
                        {
                            szHwVer = "None";
                        }
                    }
                    else
                    {
                        szSupportFwVer = "Unknow";
                        szFwVerNo = "Unknow";
                        szHwVer = "Unknow";
                    }
                    txtCell = new DataGridViewTextBoxCell();
                    txtCell.Value = szSupportFwVer;
                    dgViewRow.Cells.Add(txtCell);
                    txtCell = new DataGridViewTextBoxCell();
                    txtCell.Value = szFwVerNo;
                    dgViewRow.Cells.Add(txtCell);
                    txtCell = new DataGridViewTextBoxCell();
                    txtCell.Value = szHwVer;
                    dgViewRow.Cells.Add(txtCell);
                    dgViewModuleList.Rows.Add(dgViewRow);
                }
            }

            // The Select all checkbox is hidden when no slot matches.
            if(dgViewModuleList.Rows.Count > 0)
            {
                cbxSelectAllModule.Visible = true;
            }
            else
            {
                cbxSelectAllModule.Visible = false;
            }

            // If it was checked, unchecking it raises CheckedChanged, which clears every join
            // cell; the new rows start unchecked anyway.
            cbxSelectAllModule.Checked = false;
        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        
        //Join Schedulde for new module via TCP adjucy operation
        private void SwitchUIvisible(bool onoff) 
        {
            // btnApply stays enabled because it serves as the Stop button while a run is active.
            gpBoxConfigOption.Enabled = onoff;
            gpBoxSelectModule.Enabled = onoff;
            gpBoxSource.Enabled = onoff;
            gpBoxModuleOnline.Enabled = onoff;
            btnExit.Enabled = onoff;
        }
        private void btnApply_Click(object sender, EventArgs e)
        {
            // The button text is the run state: "Apply" starts a run, and any other text (the tick
            // path sets "Stop") asks for an interrupt.
            if (btnApply.Text == "Apply")
            {
                //keep TCP connection on
                if (!CheckSocketConnection())
                {
                    return;
                }

                // The flag is cleared before validation, so an interrupt left by an earlier Stop
                // cannot affect the new run.
                m_InterrupFlag = false;
                // A fresh schedule replaces any rows left by a stopped run; if a check below
                // fails, the schedule stays empty.
                m_ListSchedule = new System.Collections.Generic.List<int>();
                // Status cells are blanked before the checks, so a rejected Apply also clears the
                // previous results.
                RefreshDgViewContent();

                //End Check source
                if (txtSourcePath.Text.Length == 0)
                {
                    MessageBox.Show("Please select a file to setting!", "Error", 
                        System.Windows.Forms.MessageBoxButtons.OK, 
                        System.Windows.Forms.MessageBoxIcon.Hand, 
                        System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    return;
                }
                try
                {
                    FileInfo sourceFile;
                    // FileInfo is used only for the extension here; a path with illegal characters
                    // throws ArgumentException, which is caught below.
                    sourceFile = new FileInfo(txtSourcePath.Text);

                    // rdoBtnConfig is the form's only radio button, and the designer starts it
                    // checked.
                    if (rdoBtnConfig.Checked == true)
                    {
                        if (sourceFile.Extension.ToLower() != ".xml")
                        {
                            MessageBox.Show("Please select a configuration file (*.xml) to setting!", "Error", 
                            System.Windows.Forms.MessageBoxButtons.OK, 
                            System.Windows.Forms.MessageBoxIcon.Hand, 
                            System.Windows.Forms.MessageBoxDefaultButton.Button1);
                            return;
                        }
                        // The XML is parsed into m_moduleIOConfig here, before any module is
                        // touched, so every scheduled module receives the same loaded
                        // configuration.
                        if (!ApaxModuleIOConfig.GetApaxIoModuleCfgInfo(out m_moduleIOConfig,txtSourcePath.Text))
                        {
                            MessageBox.Show("Failed to load configuration file (*.xml)!", "Error", 
                            System.Windows.Forms.MessageBoxButtons.OK, 
                            System.Windows.Forms.MessageBoxIcon.Hand, 
                            System.Windows.Forms.MessageBoxDefaultButton.Button1);
                            return;
                        }
                        Apax5000Type apax5000Type = ((ComboItem)cbxModuleType.SelectedItem).GetApax5000Type();
                        // Rejects a file built for another model, such as a 5040 file while 5017
                        // is selected.
                        if (m_moduleIOConfig.Apax5kType != apax5000Type)
                        {
                            MessageBox.Show("The configuration file (*.xml) is invalid!", "Error", 
                            System.Windows.Forms.MessageBoxButtons.OK, 
                            System.Windows.Forms.MessageBoxIcon.Hand, 
                            System.Windows.Forms.MessageBoxDefaultButton.Button1);
                            return;
                        }
                    }
                }
                catch (System.ArgumentException)
                {
                    MessageBox.Show("Invalid file path!", "Error", 
                        System.Windows.Forms.MessageBoxButtons.OK, 
                        System.Windows.Forms.MessageBoxIcon.Hand, 
                        System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    return;
                }

                //Generate Join List and save
                for (int i = 0; i < dgViewModuleList.Rows.Count; i++)
                {
                    // The schedule holds row indexes in grid order, so modules are configured from
                    // top to bottom.
                    if ("true" == dgViewModuleList.Rows[i].Cells[m_ClmJoinIndex].Value.ToString().ToLower())
                    {
                        m_ListSchedule.Add(i);
                    }
                }

                if (m_ListSchedule.Count > 0)
                {
                    // Takes a snapshot of slot ids and failure counters, all starting at 0, after
                    // RefreshDgViewContent has blanked the status cells.
                    RefreshModuleItemArray(ref ModuleItemArray);
                    // Starting with running false makes the first tick start the head row, not
                    // continue a row left over from a Stop.
                    m_configIsRunning = false;
                    // The work then proceeds on timer ticks on the UI thread, not inside this
                    // handler.
                    timer1.Enabled = true;

                    ButtonTxtInfoUpdate("Stop");
                    SwitchUIvisible(false);
                }
                else
                {
                    MessageBox.Show("Please select module device to configuration!", "Error",
                        System.Windows.Forms.MessageBoxButtons.OK, 
                        System.Windows.Forms.MessageBoxIcon.Hand, 
                        System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            else
            {
                // This only sets the flag and restores the UI; timer1_Tick decides when the run
                // actually ends.
                m_InterrupFlag = true;
                ButtonTxtInfoUpdate("Apply");
                SwitchUIvisible(true);
            }
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is stopped on entry and re-enabled only by paths that leave work for a
            // later tick; a path that returns without re-enabling it ends the run.
            timer1.Enabled = false;
            // After Stop with no active row, the run ends at once. With an active row, that row's
            // remaining I/O types keep downloading on later ticks. Once its type list is empty,
            // the tick returns with the timer off, before the row's Finish status is written.
            if (m_InterrupFlag)
            {
                if (m_configIsRunning == false)
                {
                    return;
                }
                else
                {
                    //For let streaming progress has a chance to stop.
                    if (m_ListHwIoType.Count <= 0)
                    {
                        return;
                    }
                }
            }

            // Start to configuration every module in m_ListSchedle 
            if (m_ListSchedule.Count > 0)
            {
                // Start of a row: takes the schedule head, reads that module's configuration and
                // builds the list of I/O types that later ticks download.
                if (m_configIsRunning == false)
                {
                    //Sign confiuration flag 
                    m_RowIndex = m_ListSchedule[0];
                    //Clear HwIoType List to zero
                    m_ListHwIoType = new List<byte>();
                    //Set index to datagridview
                    DataGridViewFocusOnRow(m_RowIndex);
                    //Start Config
                    DataGridViewStatusUpdate("Prepare", "Prepare", m_RowIndex);
                    // Per-row flags are reset here; m_ConfigResult stays false until a download
                    // succeeds.
                    m_ConfigResult = false;
                    m_KeepContinue = true;
                    m_configIsRunning = true;

                    bool getResult = false;
                    // Makes up to five reads with up to four 500 ms sleeps between them, 2 s in
                    // all, on the UI thread, on top of the socket timeouts.
                    for (int retry = 0; retry < m_iRetryLimit; retry++)
                    {
                        if (m_adamTCP.Configuration().GetModuleConfig(ModuleItemArray[m_RowIndex].switchIdIndex, out m_aConf))
                        {
                            getResult = true;
                            break;
                        }
                        else
                        {
                            // when retry exceed limit 
                            if (retry == (m_iRetryLimit - 1))
                            {
                                getResult = false;
                            }
                            //wait for result
                            else
                            {
                                System.Threading.Thread.Sleep(500);
                            }
                        }
                    }
                    if (getResult)
                    {
                        // Prepare a List to save HwIoType
                        foreach (byte hwIoType in m_aConf.HwIoType)
                        {
                            // Zero entries are dropped, so a HwIoType array holding one nonzero
                            // type followed by zeros yields a single download step.
                            if (hwIoType != 0)
                            {
                                m_ListHwIoType.Add(hwIoType);                                
                            }
                        }
                        //Start to download configuration
                        m_ApaxModuleIOConfig = new ApaxModuleIOConfig(ref m_adamTCP);
                        // Error messages from the loader go to this row's status cell through
                        // dataGridViewStatusUpdate.
                        m_ApaxModuleIOConfig.MsgDisplayIndex = m_RowIndex;
                        m_ApaxModuleIOConfig.ErrorMsgCallback = new ApaxModuleIOConfig.ErrorMsgCallbackFun(dataGridViewStatusUpdate);
                        DataGridViewStatusUpdate("Processing", "Processing", m_RowIndex);
                    }
                    else
                    {
                        // A failed read ends the row's active state. If the row has not failed
                        // before, only the counter rises, and the next tick starts the same row
                        // again. Otherwise the row is marked Error and dropped from the schedule.
                        m_configIsRunning = false;
                        if (ModuleItemArray[m_RowIndex].retryLimit != 0)
                        {
                            DataGridViewStatusUpdate("Error", "GetModuleConfig failed!", m_RowIndex);
                            m_ListSchedule.RemoveAt(0);
                        }
                        else
                        {
                            ModuleItemArray[m_RowIndex].retryLimit++;
                        }
                    }
                    // The timer is re-armed after both outcomes, so the next tick either downloads
                    // the first I/O type or retries or advances the schedule.
                    timer1.Enabled = true;
                }
                else
                {
                    string strProcessingIoType = string.Empty;
                    try
                    {
                        // Downloads one I/O type per tick. Trace for a module with DI and DO: DI
                        // succeeds and is removed, with result true. DO fails once, so the counter
                        // becomes 1 and DO is tried again next tick. If it fails again, Error is
                        // shown, m_KeepContinue goes false and the following tick ends the row
                        // without Finish.
                        if (m_ListHwIoType.Count > 0 && m_KeepContinue)
                        {
                            // The head type stays at the head until it succeeds or fails for the
                            // second time.
                            m_KeepContinue = LoadConfigInfoToModuleFun(m_ListHwIoType[0], out strProcessingIoType);
                            if (!m_KeepContinue)
                            {

                                // The counter may already be 1 from an earlier failure of this
                                // row, for example in the config read; then this first download
                                // failure is final.
                                if (ModuleItemArray[m_RowIndex].retryLimit != 0)
                                {
                                    DataGridViewStatusUpdate("Error", "Failed to download configuration file" + strProcessingIoType, m_RowIndex);
                                    m_ListHwIoType.RemoveAt(0);
                                    m_KeepContinue = false;
                                }
                                else
                                {
                                    ModuleItemArray[m_RowIndex].retryLimit++;
                                    m_KeepContinue = true;
                                }
                                m_ConfigResult = false;
                            }
                            else
                            {
                                m_ListHwIoType.RemoveAt(0);
                                m_ConfigResult = true;
                            }
                        }
                        else
                        {
                            // Reached when the type list is empty or a final failure stopped the
                            // row. Finish is written only if the last download succeeded, and the
                            // row leaves the schedule either way.
                            if (m_ConfigResult)
                            {
                                DataGridViewStatusUpdate("Finish", "Finish", m_RowIndex);
                            }
                            m_configIsRunning = false;
                            m_ListSchedule.RemoveAt(0);
                        }
                    }
                    catch
                    {
                        // Any exception ends the row's active state. On the row's first failure,
                        // the next tick restarts the whole row from its config read; otherwise the
                        // row shows "Config failed!" and is dropped.
                        m_configIsRunning = false;
                        if (ModuleItemArray[m_RowIndex].retryLimit != 0)
                        {
                            DataGridViewStatusUpdate("Error", "Config failed!", m_RowIndex);
                            m_ListSchedule.RemoveAt(0);
                        }
                        else
                        {
                            ModuleItemArray[m_RowIndex].retryLimit++;
                        }
                    }
                    timer1.Enabled = true;
                }
            }
            //End of schedule..
            else
            {
                // With the schedule empty and no active row, the run is over. The button reverts
                // to Apply, the controls are re-enabled, the loader reference is cleared and the
                // timer stays off.
                if (m_configIsRunning == false)
                {
                    timer1.Enabled = false;
                    ButtonTxtInfoUpdate("Apply");
                    SwitchUIvisible(true);
                    if(m_ApaxModuleIOConfig != null)
                    {
                        m_ApaxModuleIOConfig = null;
                    }
                }
                else
                {
                    // The same single-type download step as in the scheduled branch, applied to
                    // m_RowIndex.
                    string strProcessingIoType = string.Empty;
                    try
                    {
                        if (m_ListHwIoType.Count > 0 && m_KeepContinue)
                        {
                            m_KeepContinue = LoadConfigInfoToModuleFun(m_ListHwIoType[0], out strProcessingIoType);
                            if (!m_KeepContinue)
                            {
                                if (ModuleItemArray[m_RowIndex].retryLimit != 0) 
                                {
                                    DataGridViewStatusUpdate("Error", "Failed to download configuration file" + strProcessingIoType, m_RowIndex);
                                    m_ListHwIoType.RemoveAt(0);
                                    m_KeepContinue = false;
                                }
                                else
                                {
                                    ModuleItemArray[m_RowIndex].retryLimit++;
                                    m_KeepContinue = true;
                                }
                                m_ConfigResult = false;
                            }
                            else
                            {
                                m_ListHwIoType.RemoveAt(0);
                                m_ConfigResult = true;
                            }
                        }
                        else
                        {
                            if (m_ConfigResult)
                            {
                                DataGridViewStatusUpdate("Finish", "Finish", m_RowIndex);
                            }
                            m_configIsRunning = false;
                            m_ListSchedule.RemoveAt(0);
                        }
                    }
                    catch
                    {
                        m_configIsRunning = false;
                        if (ModuleItemArray[m_RowIndex].retryLimit != 0)
                        {
                            DataGridViewStatusUpdate("Error", "Config failed!", m_RowIndex);
                            m_ListSchedule.RemoveAt(0);
                        }
                        else
                        {
                            ModuleItemArray[m_RowIndex].retryLimit++;
                        }
                    }
                    timer1.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Downloads one hardware I/O type of the current row and returns the loader's result.
        /// strProcessingIoType receives a suffix such as " (AI)." for the caller's failure message.
        /// </summary>
        private bool LoadConfigInfoToModuleFun(byte byHwIoType, out string strProcessingIoType)
        {
            //Initial role:
            bool bolIoTypeResult = false;
            strProcessingIoType = String.Empty;
            // Switches on the head of m_ListHwIoType, which is the same byte that both callers
            // pass as byHwIoType.
            switch (m_ListHwIoType[0])
            {
                case (byte)_HardwareIOType.DI:
                    {
                        strProcessingIoType = " (DI).";
                        // DI is downloaded only when the file's type is not 5080 and its
                        // IsDiModule is true; otherwise this type counts as done without a
                        // download.
                        if (m_moduleIOConfig.Apax5kType != Apax5000Type.Apax5080 && m_moduleIOConfig.IsDiModule)
                        {
                            bolIoTypeResult = m_ApaxModuleIOConfig.SetDIConfigLoad(m_aConf, ModuleItemArray[m_RowIndex].switchIdIndex, ref m_moduleIOConfig);
                        }
                        else
                        {
                            bolIoTypeResult = true;
                        }
                        break;
                    }
                case (byte)_HardwareIOType.DO:
                    {
                        strProcessingIoType = " (DO).";
                        // A 5080 file sends DO through the alarm loader instead of the plain DO
                        // loader.
                        if (m_moduleIOConfig.Apax5kType == Apax5000Type.Apax5080)
                        {
                            bolIoTypeResult = m_ApaxModuleIOConfig.SetDoAlarmConfigLoad(m_aConf, ModuleItemArray[m_RowIndex].switchIdIndex, ref m_moduleIOConfig);
                        }
                        else
                        {
                            bolIoTypeResult = m_ApaxModuleIOConfig.SetDOConfigLoad(m_aConf, ModuleItemArray[m_RowIndex].switchIdIndex, ref m_moduleIOConfig);
                        }

                        break;
                    }
                case (byte)_HardwareIOType.AI:
                    {
                        strProcessingIoType = " (AI).";
                        bolIoTypeResult = m_ApaxModuleIOConfig.SetAIConfigLoad(m_aConf, ModuleItemArray[m_RowIndex].switchIdIndex, ref m_moduleIOConfig);
                        break;
                    }
                case (byte)_HardwareIOType.AO:
                    {
                        strProcessingIoType = " (AO).";
                        bolIoTypeResult = m_ApaxModuleIOConfig.SetAOConfigLoad(m_aConf, ModuleItemArray[m_RowIndex].switchIdIndex, ref m_moduleIOConfig);
                        break;
                    }
                case (byte)_HardwareIOType.CNT:
                    {
                        strProcessingIoType = " (CNT).";
                        bolIoTypeResult = m_ApaxModuleIOConfig.SetCNTConfigLoad(m_aConf, ModuleItemArray[m_RowIndex].switchIdIndex, ref m_moduleIOConfig);
                        break;
                    }
                case (byte)_HardwareIOType.serial:
                    {
                        strProcessingIoType = " (SERIAL).";
                        // The serial loader gets the UDP connection, which CheckSocketConnection
                        // opens when 5090 is selected.
                        m_ApaxModuleIOConfig.AdamUDP = m_adamUDP;
                        bolIoTypeResult = m_ApaxModuleIOConfig.SetSERIALConfigLoad(m_aConf, ModuleItemArray[m_RowIndex].switchIdIndex, ref m_moduleIOConfig);
                        break;
                    }
                case (byte)_HardwareIOType.PWM_32biDI:
                    {
                        strProcessingIoType = " (PWM).";
                        bolIoTypeResult = m_ApaxModuleIOConfig.SetPWMConfigLoad(m_aConf, ModuleItemArray[m_RowIndex].switchIdIndex, ref m_moduleIOConfig);
                        break;
                    }
            }
            // A type byte that matches no case returns false with an empty suffix, so the caller
            // treats it as a failed download.
            return bolIoTypeResult;            
        }
        
        private void FormApaxGroupConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Both sockets are disconnected and set to null, and the timer is stopped as well, so
            // ticks no longer reach the nulled sockets.
            if (m_adamTCP != null)
            {
                m_adamTCP.Disconnect();
                m_adamTCP = null;
            }
            if (m_adamUDP != null)
            {
                m_adamUDP.Disconnect();
                m_adamUDP = null;
            }
            timer1.Enabled = false;
        }

        //Display Result to GUI
        private void buttonTxtInfoStringUpdate(string iVal)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (this.btnApply.InvokeRequired)
            {
                // Invoke blocks the caller until the button's thread has set the text.
                btnApply.Invoke(new buttonTxtInfoCallback(buttonTxtInfoStringUpdate), new object[] { iVal });
            }
            else
            {
                btnApply.Text = iVal;
                // Update repaints the button at once, since the tick handler keeps the UI thread
                // busy while it works.
                btnApply.Update();
            }
        }
        
        private delegate void SetProgressBarMaximumCallback(int iMax);
        private void SetProgressBarMaximum_ThreadUpdate(int iMax)
        {
            if (this.progressBar1.InvokeRequired)
            {
                progressBar1.Invoke(new SetProgressBarMaximumCallback(SetProgressBarMaximum_ThreadUpdate), new object[] { iMax });
            }
            else
            {
                // Value is reset to 0 before the range changes, so the bar starts empty for the
                // new maximum, and the label shows 0%.
                labelPercent.Text = "0%";
                progressBar1.Value = 0;
                progressBar1.Minimum = 0;
                progressBar1.Maximum = iMax;
            }
        }

        private delegate void progressBarCallback(int iVal);
        private void progressBarUpdate(int iVal)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (this.progressBar1.InvokeRequired)
            {
                progressBar1.Invoke(new progressBarCallback(progressBarUpdate), new object[] { iVal });
            }
            else
            {
                // Values above Maximum are clamped, so with Maximum 50 a value of 60 shows as 50.
                if (iVal > progressBar1.Maximum)
                {
                    progressBar1.Value = progressBar1.Maximum;

                }
                else
                {
                    progressBar1.Value = iVal;
                }
            }
        }
        private delegate void labPercentCallback(int iVal);
        private void labPercentUpdate(int iVal)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (this.labelPercent.InvokeRequired)
            {
                labelPercent.Invoke(new labPercentCallback(labPercentUpdate), new object[] { iVal });
            }
            else
            {
                // The percent is iVal * 100 divided by progressBar1.Maximum, so 37 of 50 gives
                // "74.00 %". The division is done in float, so a Maximum of 0 does not throw.
                float ipercent = ((float)(iVal * 100) / (float)progressBar1.Maximum);
                labelPercent.Text = ipercent.ToString("#0.00") + " %";
                labelPercent.Update();
            }
        }
        private void dataGridViewStatusUpdate(string strType, string strVal, int intIndex)
        {
            // This method is also handed to the loader as ErrorMsgCallback, so a caller on another
            // thread is marshalled through Invoke. strVal is the text shown, and strType only
            // picks the color.
            if (this.dgViewModuleList.InvokeRequired)
            {
                //Cell Thread Updating 
                dgViewModuleList.Invoke(new dataGridViewUpdateInfoCallback(dataGridViewStatusUpdate), 
                    new object[] { strType, strVal, intIndex });
            }
            else
            {
                //Update Content
                dgViewModuleList.Rows[intIndex].Cells[m_ClmStatusIndex].Value = strVal;
                //Update Color
                if (strType.Contains("Processing"))
                {
                    dgViewModuleList.Rows[intIndex].Cells[m_ClmStatusIndex].Style.BackColor = System.Drawing.Color.Yellow;
                }
                else if (strType.Contains("Failed") || strType.Contains("failed") ||
                    strType.Contains("Error") || strType.Contains("error"))
                {
                    // Failure words match in either capitalization. A type containing "Processing"
                    // never reaches this test, because that check comes first.
                    dgViewModuleList.Rows[intIndex].Cells[m_ClmStatusIndex].Style.BackColor = System.Drawing.Color.Red;
                }
                else if (strType.Contains("Finish"))
                {
                    // Only a Finish type turns the cell green, marking a fully downloaded row.
                    dgViewModuleList.Rows[intIndex].Cells[m_ClmStatusIndex].Style.BackColor = System.Drawing.Color.LightGreen;
                }
                else
                {
                    // Any other type, such as "Prepare", is shown yellow, the same as Processing.
                    dgViewModuleList.Rows[intIndex].Cells[m_ClmStatusIndex].Style.BackColor = System.Drawing.Color.Yellow;
                }
                dgViewModuleList.Update();
            }
        }
        private void dataGridViewFocusOnIndexRow(int iRow)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (this.dgViewModuleList.InvokeRequired)
            {
                dgViewModuleList.Invoke(new dataGridViewFocusOnRowCallback(dataGridViewFocusOnIndexRow), new object[] { iRow });
            }
            else
            {
                // Setting CurrentCell to the row's first cell selects that row and scrolls it into
                // view while it is configured.
                dgViewModuleList.CurrentCell = dgViewModuleList.Rows[iRow].Cells[0];
                dgViewModuleList.Update();
            }
        }
        private void labelModuleInfoStringUpdate(string iVal)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (this.labelModuleInfo.InvokeRequired)
            {
                labelModuleInfo.Invoke(new labelModuleInfoCallback(labelModuleInfoStringUpdate), new object[] { iVal });
            }
            else
            {
                // labelModuleInfo sits inside tblyPanelStatus, which the designer hides.
                labelModuleInfo.Text = iVal;
                labelModuleInfo.Update();
            }
        }

        #endregion
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // A new dialog opens on each click, limited to XML files; RestoreDirectory puts the
            // working directory back after the dialog closes.
            openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "xml files (*.xml)|*.xml";
            openFileDialog1.FilterIndex = 0;
            openFileDialog1.RestoreDirectory = true;

            // Cancel leaves the previous path unchanged.
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txtSourcePath.Text = openFileDialog1.FileName;
            }
        }

        private void cbxSelectAllModule_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < dgViewModuleList.Rows.Count; i++)
            {
                // Copies the checkbox state to every row, overriding rows the user set one by one.
                // This also runs when cbxModuleType_SelectedIndexChanged unchecks the box.
                dgViewModuleList.Rows[i].Cells[m_ClmJoinIndex].Value = cbxSelectAllModule.Checked;
            }
        }
    }
}
