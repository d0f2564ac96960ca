/*
 * Drives a dialog that pushes a firmware, configuration or TLS certificate file to a group of
 * devices reached over MQTT. It lists the connected devices of one chosen model and lets the user
 * tick which ones take part. Picking a series fills the model list, and picking a model or a
 * file-kind radio button rebuilds the grid from the shared device list given to the constructor.
 * The file-source combo chooses between a local file plus server IP, a URL, or an EdgeHubBlob
 * entry. Start validates the input, snapshots every grid row into m_ModuleConfigQueueArray and
 * raises one of two download events carrying grid row indices; handlers read devices and options
 * back by those indices. The owner reports progress through public methods that marshal onto the
 * UI thread, and the Start/Stop state is held only in the apply button's text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.AdamForm;
using System.Windows.Forms.VisualStyles;
using Advantech.AdamMqttClientHelper;

namespace Advantech.Cloud.CloudGroupConfig
{
    public partial class FormCloudGroupConfig : Form, IFormCloudGroupConfig
    {
        #region Delegates
        /// <summary>
        /// Raised by Refresh so the owner can search for devices again before the grid is rebuilt
        /// from the shared list.
        /// </summary>
        public delegate void EventHandler_ReSearch();
        public delegate void EventHandler_SwithToLogoutState();
        /// <summary>
        /// Raised for every non-EdgeHubBlob source. isStart is true when the button read
        /// StrStartUpdate, and listSchedule holds grid row indices, not indices into the shared
        /// device list.
        /// </summary>
        public delegate void EventHandler_OnDownloadWithMqttClick(bool isStart, string filePath, FileTransferType type, FileSourceOption option, string fileServerIpAddr, List<int> listSchedule);
        /// <summary>
        /// Raised for the EdgeHubBlob source. fwIdx is the integer that RefreshSelectedFw stored in
        /// btnFwOptions.Tag.
        /// </summary>
        public delegate void EventHandler_OnDownloadWithEdgeHubClick(bool isStart, FileTransferType fileTransferType, int fwIdx, List<int> listSchedule);
        public delegate void EventHandler_OnLocalFileServerSelected();
        /// <summary>
        /// Raised by the file-options button with the first grid row's device as the representative
        /// device for the list.
        /// </summary>
        public delegate void EventHandler_OnShowEdgeHubFwListClicked(MqttDeviceInfo mqttDeviceInfo, FileTransferType fileTransferType);
        public delegate void buttonTxtInfoCallback(string iVal);
        #endregion

        #region constant string
        /// <summary>
        /// Open-dialog filter. Each file-kind radio handler replaces it, so Browse always offers
        /// the extension of the current mode.
        /// </summary>
        private string m_FileFilter = "Firmware files (*.bin)|*.bin";
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        /// <summary>
        /// Info tooltip on the file-source picture box. Its text is rebuilt each time
        /// RefreshCbxFileSrcOptions runs.
        /// </summary>
        ToolTip m_toolTipFileSource = new ToolTip();
        #endregion

        #region callback
        /// <summary>
        /// Public entry for setting the apply button's text from any thread. Because btnApply_Click
        /// decides between start and stop by comparing that text with StrStartUpdate, setting the
        /// text also switches the mode.
        /// </summary>
        public buttonTxtInfoCallback ButtonTxtInfoUpdate;
        #endregion

        #region event
        public event EventHandler_ReSearch ReSearch;
        public event EventHandler_SwithToLogoutState SwithToLogoutState;
        public event EventHandler_OnDownloadWithMqttClick OnDownloadWithMqttClick;
        public event EventHandler_OnDownloadWithEdgeHubClick OnDownloadWithEdgeHubClick;
        public event EventHandler_OnLocalFileServerSelected OnLocalFileServerSelected;
        public event EventHandler_OnShowEdgeHubFwListClicked OnShowEdgeHubFwListClicked;

        #endregion
        /// <summary>
        /// Shared list of device entries from the owner, kept by reference. Each entry is cast to
        /// MqttDeviceInfo when the grid is rebuilt.
        /// </summary>
        private ArrayList m_adamCloudList;

        private int[] m_iTimeout;
        /// <summary>
        /// Filled by VerifyAdam6000SeriesFwFile. When both this and m_iAoTotal are zero, the
        /// firmware must carry the digital marker; otherwise it must carry the analog marker.
        /// </summary>
        private int m_iAiTotal;
        private int m_iAoTotal;
        private const int m_NewAdam6000FwVer = 5;
        private const int m_resetMilliSecond = 25000;
        /// <summary>
        /// Grid column positions. Columns 0 to 5 come from the designer.
        /// </summary>
        private const int m_ClmJoinIndex = 0;
        private const int m_ClmStatusIndex = 1;
        private const int m_ClmModelInfoIndex = 2;
        private const int m_ClmMacAddr = 3;
        private const int m_ClmDeviceName = 4;
        private const int m_ClmIpAddress = 5;
        /// <summary>
        /// Index of the Options combo column, which exists only while Configuration is selected.
        /// RefreshDgViewColumn adds it and CreateModuleDgViewRow fills it.
        /// </summary>
        private const int m_ClmApplyConfigOption = 6;
        private const int m_iRetryLimit = 5;
        //ADAM6000 - (Hide FW info) 
        private const ushort m_EncapsulatedFwHtmlMsg_Length = 40;
        /// <summary>
        /// A configuration file must be longer than this many bytes, or it is rejected before any
        /// header field is read.
        /// </summary>
        private const ushort m_ExternalHeaderMsg_Length = 128;
        /// <summary>
        /// Position of the two stored CRC bytes. The CRC is computed over everything from position
        /// 2 to the end of the file.
        /// </summary>
        private const ushort m_ExternalHeaderMsg_CRC = 0;
        /// <summary>
        /// Position of the two header bytes that name the module model in a configuration file.
        /// </summary>
        private const ushort m_ExternalHeaderMsg_ModuleDeviceInfo = 13;
        private const ushort m_FwHideInfo_Offset = 244;
        /// <summary>
        /// Byte offset, used by every model item in the picker, of the little-endian pointer read
        /// during firmware verification.
        /// </summary>
        private const ushort m_FwHideInfo_Offset_DE = 516;
        private const string m_EncapsulatedEhfFormat = "EHF";
        /// <summary>
        /// Chooses the option sets. EdgeHub mode offers only the "Ignore IP and Cloud Setting"
        /// config option, which also keeps the "Set all options" panel hidden.
        /// </summary>
        private bool m_bIsEdgeHub;
        /// <summary>
        /// One ModuleItem per grid row, rebuilt on Start. GetDeviceInfo and GetConfigFileOption
        /// index it by the row numbers carried in the download events.
        /// </summary>
        private ModuleItem[] m_ModuleConfigQueueArray;
        private const string ConfigFileOptionItemAll = "All";
        private const string ConfigFileOptionItemIgnoreCloud = "Ignore Cloud Setting";
        private const string ConfigFileOptionItemIgnoreIpCloud = "Ignore IP and Cloud Setting";
        /// <summary>
        /// Placeholder text of the file-options button. While the button shows this text, Start
        /// with the EdgeHubBlob source is refused.
        /// </summary>
        private const string EdgeHubFwDefaultStr = "Please Select";
        /// <summary>
        /// The two apply-button captions. The text on the button is the only record of whether a
        /// run is in progress.
        /// </summary>
        private const string StrStartUpdate = "Start Update";
        private const string StrStopMonitor = "Stop Monitoring";
        #region Constructor
        /// <summary>
        /// The order matters here. m_adamCloudList must be assigned before the series index is set,
        /// because that assignment cascades through cbxModuleSeries_SelectedIndexChanged into
        /// RefreshModuleCboBox, cbxModuleType_SelectedIndexChanged and finally the grid reload that
        /// reads the list.
        /// </summary>
        public FormCloudGroupConfig(ref ArrayList adamCloudList, bool isEdgeHub)
        {
            #region Form init

            InitializeComponent();
            m_adamCloudList = adamCloudList;
            m_bIsEdgeHub = isEdgeHub;
            // Four timeouts in milliseconds, set to 3000, 2000, 1000 and 1000.
            m_iTimeout =new int[4];
            m_iTimeout[0] = 3000;
            m_iTimeout[1] = 2000;
            m_iTimeout[2] = 1000;
            m_iTimeout[3] = 1000;
            // Binds the public thread-safe callback to the private updater.
            this.ButtonTxtInfoUpdate = new buttonTxtInfoCallback(this.buttonTxtInfoStringUpdate);

            // A one-item placeholder, so GetDeviceInfo and GetConfigFileOption have an array to
            // index before the first Start.
            m_ModuleConfigQueueArray = new ModuleItem[1];
            m_ModuleConfigQueueArray[0] = new ModuleItem(false, 0, String.Empty, null);

            // Fixes column widths and read-only styling before any rows exist.
            InitModuleDgView();

            cbxModuleSeries.Items.Clear();
            cbxModuleSeries.Items.Add(new ComboItem("ADAM-6000 Series", AdamType.ADAM_6000));
            // Selecting index 0 raises SelectedIndexChanged. That fills the model combo, which in
            // turn loads the device grid for the first model.
            cbxModuleSeries.SelectedIndex = 0;

            // This is a process-wide setting. It raises the number of concurrent HTTP connections
            // allowed per host to 200, not only for this dialog.
            ServicePointManager.DefaultConnectionLimit = 200;

            string[] configOptionItems;
            // The footer "Set all options" combo gets the same item set that each row's Options
            // cell uses.
            InitConfigOption(m_bIsEdgeHub, out configOptionItems);
         
            cbxConfigOption.Items.AddRange(configOptionItems);
            cbxConfigOption.SelectedIndex = 0;

            m_toolTipFileSource.ToolTipIcon = ToolTipIcon.Info;
            m_toolTipFileSource.ForeColor = Color.Blue;
            m_toolTipFileSource.BackColor = Color.Gray;
            m_toolTipFileSource.ShowAlways = true;
            // 32767 ms keeps the tooltip up for about 33 seconds.
            m_toolTipFileSource.AutoPopDelay = 32767;
            m_toolTipFileSource.ToolTipTitle = "File Source Options";
            // Sets the initial caption, which puts the dialog in the "not running" state.
            btnApply.Text = StrStartUpdate;
            // Setting SelectedIndex inside this call raises cboOptions_SelectedIndexChanged, which
            // sets which source controls are visible at start-up.
            RefreshCbxFileSrcOptions(rdoBtnFirmware.Checked);

            #endregion
        }
        #endregion

        
        #region UI control
        /// <summary>
        /// Builds the option strings for the footer combo and for each row's Options cell. The
        /// first item is always "Ignore IP and Cloud Setting", which is also the default for new
        /// cells.
        /// </summary>
        private void InitConfigOption(bool isEdgeHub, out string[] configOptionItems)
        {
            if (isEdgeHub)
            {
                configOptionItems = new string[1];
                configOptionItems[0] = ConfigFileOptionItemIgnoreIpCloud;
            }
            else
            {
                configOptionItems = new string[3];
                configOptionItems[0] = ConfigFileOptionItemIgnoreIpCloud;
                configOptionItems[1] = ConfigFileOptionItemIgnoreCloud;
                configOptionItems[2] = ConfigFileOptionItemAll;
            }
        }
        /// <summary>
        /// Error messages get an error icon and information messages an info icon. Both are modal.
        /// </summary>
        public void ShowMessage(bool isError, string message)
        {
            if (isError)
            {
                MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            else
            {
                MessageBox.Show(message,"Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Modal. It blocks the caller until the dialog closes.
        /// </summary>
        public void ShowConfigDialog()
        {
            this.ShowDialog();
        }
        /// <summary>
        /// Runs over the six designer columns. Setting AutoSizeMode to None overrides the grid's
        /// Fill mode, so the widths set here take effect.
        /// </summary>
        private void InitModuleDgView()
        {
            for (int i = 0; i < dgViewModuleList.ColumnCount; i++)
            {
                dgViewModuleList.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgViewModuleList.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                // Columns 1 to 5 are greyed and read-only, leaving only the Join checkbox
                // editable. The Options column added later is outside this loop.
                if (i > m_ClmJoinIndex && i < m_ClmApplyConfigOption)
                {
                    dgViewModuleList.Columns[i].ReadOnly = true;
                    dgViewModuleList.Columns[i].DefaultCellStyle.BackColor = Color.LightGray;
                }

                // The data columns are 100 pixels wide, except Status at 130. The Join checkbox
                // column gets 30.
                if (i > m_ClmJoinIndex)
                {
                    dgViewModuleList.Columns[i].Width = 100;
                    if (i == m_ClmStatusIndex)
                    {
                        dgViewModuleList.Columns[i].Width = 130;
                    }
                    if (i == m_ClmModelInfoIndex || i == m_ClmDeviceName)
                    {
                        dgViewModuleList.Columns[i].Width = 100;
                    }                   
                    if (i == m_ClmIpAddress)
                    {
                        dgViewModuleList.Columns[i].Width = 100;
                    }
                }
                else
                {
                    dgViewModuleList.Columns[i].Width = 30;
                }

            }
        }
        /// <summary>
        /// Rebuilds the model picker. Each item carries its series, model enum and firmware pointer
        /// offset. Setting SelectedIndex to 0 at the end raises cbxModuleType_SelectedIndexChanged,
        /// so the grid reloads for the first model.
        /// </summary>
        private void RefreshModuleCboBox(AdamType i_adamType)
        {
            cbxModuleType.Items.Clear();
            // Other series add no items. The SelectedIndex of 0 below would then have no item to
            // select.
            if (i_adamType == AdamType.ADAM_6000)
            {
                cbxModuleType.Items.Add(new ComboItem("ADAM-6017-D", AdamType.ADAM_6000, Adam6000Type.ADAM_6017, m_FwHideInfo_Offset_DE));
                cbxModuleType.Items.Add(new ComboItem("ADAM-6018P-D", AdamType.ADAM_6000, Adam6000Type.ADAM_16018, m_FwHideInfo_Offset_DE));
                cbxModuleType.Items.Add(new ComboItem("ADAM-6024-D", AdamType.ADAM_6000, Adam6000Type.ADAM_16024, m_FwHideInfo_Offset_DE));
                cbxModuleType.Items.Add(new ComboItem("ADAM-6050-D", AdamType.ADAM_6000, Adam6000Type.ADAM_6050, m_FwHideInfo_Offset_DE));
                cbxModuleType.Items.Add(new ComboItem("ADAM-6051-D", AdamType.ADAM_6000, Adam6000Type.ADAM_6051, m_FwHideInfo_Offset_DE));
                cbxModuleType.Items.Add(new ComboItem("ADAM-6052-D", AdamType.ADAM_6000, Adam6000Type.ADAM_6052, m_FwHideInfo_Offset_DE));
                cbxModuleType.Items.Add(new ComboItem("ADAM-6060-D", AdamType.ADAM_6000, Adam6000Type.ADAM_6060, m_FwHideInfo_Offset_DE));
                cbxModuleType.Items.Add(new ComboItem("ADAM-6066-D", AdamType.ADAM_6000, Adam6000Type.ADAM_6066, m_FwHideInfo_Offset_DE));
                cbxModuleType.Items.Add(new ComboItem("ADAM-6217-B", AdamType.ADAM_6200, Adam6000Type.ADAM_6217, m_FwHideInfo_Offset_DE));
                cbxModuleType.Items.Add(new ComboItem("ADAM-6224-B", AdamType.ADAM_6200, Adam6000Type.ADAM_6224, m_FwHideInfo_Offset_DE));
                cbxModuleType.Items.Add(new ComboItem("ADAM-6250-B", AdamType.ADAM_6200, Adam6000Type.ADAM_6250, m_FwHideInfo_Offset_DE));
                cbxModuleType.Items.Add(new ComboItem("ADAM-6251-B", AdamType.ADAM_6200, Adam6000Type.ADAM_6251, m_FwHideInfo_Offset_DE));
                cbxModuleType.Items.Add(new ComboItem("ADAM-6256-B", AdamType.ADAM_6200, Adam6000Type.ADAM_6256, m_FwHideInfo_Offset_DE));
                cbxModuleType.Items.Add(new ComboItem("ADAM-6260-B", AdamType.ADAM_6200, Adam6000Type.ADAM_6260, m_FwHideInfo_Offset_DE));
                cbxModuleType.Items.Add(new ComboItem("ADAM-6266-B", AdamType.ADAM_6200, Adam6000Type.ADAM_6266, m_FwHideInfo_Offset_DE));

            }
            cbxModuleType.SelectedIndex = 0;

        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }                
        /// <summary>
        /// The grid is rebuilt only when a ReSearch handler is attached. Selection and the footer
        /// option are then reset to their defaults.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            if (ReSearch != null)
            {
                ReSearch();
                // Calling the handler directly rebuilds the grid from the shared list that the
                // ReSearch handler may have updated.
                cbxModuleType_SelectedIndexChanged(this, null);
                cbxSelectAllModule.Checked = false;
                cbxConfigOption.SelectedIndex = 0;
            }
        }
        #endregion
        #region down source module

        /// <summary>
        /// Runs on every series change, including the one set in the constructor.
        /// </summary>
        private void cbxModuleSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshModuleCboBox(((ComboItem)(cbxModuleSeries.SelectedItem)).GetAdamType());
        }
        /// <summary>
        /// Inserts a dash after every two characters. For example, "0011AABBCCDD" becomes
        /// "00-11-AA-BB-CC-DD". The input needs an even length, since every step takes two
        /// characters.
        /// </summary>
        private string FormatMac(string originalMacAddress)
        {
            int fragmentLength = 2;
            string newMac;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < originalMacAddress.Length; i += fragmentLength)
            {
                if (i > 0)
                {
                    sb.Append('-');
                }
                sb.Append(originalMacAddress.Substring(i, fragmentLength));
            }
            newMac = sb.ToString();
            return newMac;
        }

        /// <summary>
        /// Adds one row for each connected device whose model matches, then refreshes the footer
        /// controls. Callers clear the rows first.
        /// </summary>
        private void ReloadAdam6000SeriesModule2List(Adam6000Type i_adam6000Type)
        {
            // Setting Firmware here raises rdoBtnFirmware_CheckedChanged, which reloads the grid
            // itself. Returning avoids filling the rows twice.
            if (!rdoBtnFirmware.Checked && !rdoBtnConfig.Checked && !rdoBtnX509File.Checked)
            {
                rdoBtnFirmware.Checked = true;
                return;
            }
            Adam6000Type adam6000Type;
            for (int i = 0; i < m_adamCloudList.Count; i++)
            {
                bool isConnected = true;
                string macStr = String.Empty;
                MqttDeviceInfo mqttDeviceInfo = (MqttDeviceInfo)m_adamCloudList[i];
                // Disconnected devices are never listed.
                if (!mqttDeviceInfo.Connected)
                {
                    isConnected = false;
                }
                // The model is derived from the device name with the "ADAM-" prefix removed and
                // compared with the selected model.
                adam6000Type = UtClass.GetAdam6000Type(mqttDeviceInfo.DeviceName.Replace("ADAM-", ""));
                if (adam6000Type == i_adam6000Type && isConnected)
                {
                    string strModuleInfo = GetAdam6000ModuleString(i_adam6000Type);
                    // The index into the shared list is passed on. Later lookups go through the
                    // row Tag or the grid row index, not this index.
                    dgViewModuleList.Rows.Add(CreateModuleDgViewRow(i, strModuleInfo));
                }
            }

            // The select-all checkbox is shown only when at least one row exists.
            if (dgViewModuleList.Rows.Count > 0)
            {
                cbxSelectAllModule.Visible = true;
            }
            else
            {
                cbxSelectAllModule.Visible = false;
            }
            // Re-evaluates whether the "Set all options" panel should be visible for the new row
            // count.
            dgViewModuleList_Click(this, null);
            // Unchecking raises cbxSelectAllModule_CheckedChanged. That rewrites every Join cell
            // to false, so a fresh list starts with nothing selected.
            cbxSelectAllModule.Checked = false;
        }
        /// <summary>
        /// Builds cells in the grid's column order: Join, Status, Model, MAC, device name and IP. A
        /// seventh Options combo cell is added only in Configuration mode, to match the column that
        /// RefreshDgViewColumn adds. The row Tag keeps the device entry for later lookups.
        /// </summary>
        private DataGridViewRow CreateModuleDgViewRow(int iIdx, string i_ModuleInfo)
        {
            MqttDeviceInfo mqttDevice = (MqttDeviceInfo)m_adamCloudList[iIdx];
            string strIpAddress = string.Empty;
            string strDeviceName = string.Empty;
            DataGridViewRow DgvRow = new DataGridViewRow();
            //selection (0)
            DgvRow.Tag = mqttDevice;
            // Join starts as false, so the later ToString().ToLower() checks always have a value
            // to read.
            DataGridViewCell dgvCell = new DataGridViewCheckBoxCell();
            dgvCell.Value = false;
            DgvRow.Cells.Add(dgvCell);
            //Status (1)
            dgvCell = new DataGridViewTextBoxCell();
            dgvCell.Value = string.Empty;
            DgvRow.Cells.Add(dgvCell);

            //module information (2)
            dgvCell = new DataGridViewTextBoxCell();
            dgvCell.Value = i_ModuleInfo;
            DgvRow.Cells.Add(dgvCell);

            //mac address (3)
            dgvCell = new DataGridViewTextBoxCell();
            // The MAC is shown with dashes. ModifyUpdateingListItem strips them again to match
            // incoming MACs.
            string macAddress = FormatMac(mqttDevice.MacId);
            dgvCell.Value = macAddress;
            strDeviceName = dgvCell.Value.ToString();
            DgvRow.Cells.Add(dgvCell);

            //device name (4)
            dgvCell = new DataGridViewTextBoxCell();
            dgvCell.Value = mqttDevice.UserDefinedName;
            DgvRow.Cells.Add(dgvCell);

            //IP address (5)
            dgvCell = new DataGridViewTextBoxCell();
            dgvCell.Value = mqttDevice.IpAddress;
            DgvRow.Cells.Add(dgvCell);

            // The cell count must match the column count, so the Options cell is added only when
            // the seventh column exists.
            if (rdoBtnConfig.Checked)
            {
                //apply config option (6)
                DataGridViewComboBoxCell comboBoxCell = new DataGridViewComboBoxCell();
                string[] configOptionItems;
                InitConfigOption(m_bIsEdgeHub, out configOptionItems);
                comboBoxCell.Items.AddRange(configOptionItems);
                // Each row defaults to the option that ignores both IP and cloud settings.
                comboBoxCell.Value = ConfigFileOptionItemIgnoreIpCloud;
                DgvRow.Cells.Add(comboBoxCell);
            }

            return DgvRow;
        }
        /// <summary>
        /// This is the central reload path. Model changes, file-kind radio changes and Refresh all
        /// call it.
        /// </summary>
        private void cbxModuleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing first keeps rows from the previous model or mode out of the grid.
            dgViewModuleList.Rows.Clear();
            if (((ComboItem)(cbxModuleSeries.SelectedItem)).GetAdamType() == AdamType.ADAM_6000)
            {
                ComboItem item = ((ComboItem)(cbxModuleType.SelectedItem));
                ReloadAdam6000SeriesModule2List(item.GetAdam6000Type());
                // After the reload, lets the owner react to a local file-server source, for
                // example by refreshing the server IP list.
                if (OnLocalFileServerSelected != null)
                {
                    OnLocalFileServerSelected.Invoke();
                }
            }
            // Any EdgeHub file picked for the previous model is forgotten. Start with EdgeHubBlob
            // is then refused until a new one is chosen. The old index stays in the button Tag.
            btnFwOptions.Text = EdgeHubFwDefaultStr;
        }

        /// <summary>
        /// Produces the text for the grid's Model column. Some enums map to names that differ from
        /// the picker text, such as ADAM_16024. Unknown types yield "Non".
        /// </summary>
        protected string GetAdam6000ModuleString(Advantech.Adam.Adam6000Type adam6000Type)
        {
            string strModuleInfo;
            switch (adam6000Type)
            {
                case Adam6000Type.ADAM_6015:
                    strModuleInfo = "ADAM-6015";
                    break;
                case Adam6000Type.ADAM_6017:
                    strModuleInfo = "ADAM-6017";
                    break;
                case Adam6000Type.ADAM_6018:
                    strModuleInfo = "ADAM-6018";
                    break;
                case Adam6000Type.ADAM_16018:
                    strModuleInfo = "ADAM-6018+";
                    break;
                case Adam6000Type.ADAM_6022:
                    strModuleInfo = "ADAM-6022";
                    break;
                case Adam6000Type.ADAM_6024:
                    strModuleInfo = "ADAM-6024";
                    break;
                case Adam6000Type.ADAM_16024:
                    strModuleInfo = "ADAM-6024-D";
                    break;
                case Adam6000Type.ADAM_6050:
                    strModuleInfo = "ADAM-6050";
                    break;
                case Adam6000Type.ADAM_6051:
                    strModuleInfo = "ADAM-6051";
                    break;
                case Adam6000Type.ADAM_6052:
                    strModuleInfo = "ADAM-6052";
                    break;
                case Adam6000Type.ADAM_6055:
                    strModuleInfo = "ADAM-6055";
                    break;
                case Adam6000Type.ADAM_6060:
                    strModuleInfo = "ADAM-6060";
                    break;
                case Adam6000Type.ADAM_6066:
                    strModuleInfo = "ADAM-6066";
                    break;
                case Adam6000Type.ADAM_26050:
                    strModuleInfo = "ADAM-6050W";
                    break;
                case Adam6000Type.ADAM_26051:
                    strModuleInfo = "ADAM-6051W";
                    break;
                case Adam6000Type.ADAM_26060:
                    strModuleInfo = "ADAM-6060W";
                    break;
                case Adam6000Type.ADAM_6217:
                    strModuleInfo = "ADAM-6217";
                    break;
                case Adam6000Type.ADAM_6218:
                    strModuleInfo = "ADAM-6218";
                    break;
                case Adam6000Type.ADAM_6222:
                    strModuleInfo = "ADAM-6222";
                    break;
                case Adam6000Type.ADAM_6224:
                    strModuleInfo = "ADAM-6224";
                    break;
                case Adam6000Type.ADAM_6250:
                    strModuleInfo = "ADAM-6250";
                    break;
                case Adam6000Type.ADAM_6251:
                    strModuleInfo = "ADAM-6251";
                    break;
                case Adam6000Type.ADAM_6256:
                    strModuleInfo = "ADAM-6256";
                    break;
                case Adam6000Type.ADAM_6260:
                    strModuleInfo = "ADAM-6260";
                    break;
                case Adam6000Type.ADAM_6266:
                    strModuleInfo = "ADAM-6266";
                    break;
                default:
                    strModuleInfo = "Non";
                    break;
            }

            return strModuleInfo;
        }

        /// <summary>
        /// CheckedChanged fires for both the button losing the check and the one gaining it. The
        /// Checked guard lets only the newly chosen mode act.
        /// </summary>
        private void rdoBtnFirmware_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoBtnFirmware.Checked)
            {
                m_FileFilter = "Firmware files (*.bin)|*.bin";
                // The column must be added or removed before the reload, because rows are built
                // with six or seven cells according to the mode.
                RefreshDgViewColumn();
                RefreshCbxFileSrcOptions(true);
                // Rebuilds the rows so the Options cells appear or disappear.
                cbxModuleType_SelectedIndexChanged(this, null);
            }
        }

        private void rdoBtnX509File_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoBtnX509File.Checked)
            {
                // Firmware and certificate modes share the six-column layout, so
                // RefreshDgViewColumn drops the Options column here too.
                m_FileFilter = "TLS certificate files (*.crt; *.pem; *.der)| *.crt; *.pem; *.der";
                RefreshDgViewColumn();
                RefreshCbxFileSrcOptions(false);
                cbxModuleType_SelectedIndexChanged(this, null);
            }
        }

        /// <summary>
        /// Configuration mode is the only mode with the Options column and the per-row option
        /// combos.
        /// </summary>
        private void rdoBtnConfig_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoBtnConfig.Checked)
            {
                m_FileFilter = "Configuration files (*.cfg)|*.cfg";
                RefreshDgViewColumn();
                RefreshCbxFileSrcOptions(false);
                cbxModuleType_SelectedIndexChanged(this, null);

            }
        }
        /// <summary>
        /// The argument must be a List&lt;string&gt;. The first address is selected when the list
        /// is not empty, so btnApply_Click has an item to read.
        /// </summary>
        public void RefreshFileServerIp(object fileServerIpList)
        {
            cbxFileServerIp.Items.Clear();
            foreach (var item in (List<string>)fileServerIpList)
            {
                cbxFileServerIp.Items.Add(item);
            }
            if (cbxFileServerIp.Items.Count > 0)
            {
                cbxFileServerIp.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Selects an address already present in the combo.
        /// </summary>
        public void SetFileServerIp(string fileServerIp)
        {
            cbxFileServerIp.SelectedItem = fileServerIp;
        }

        /// <summary>
        /// Rebuilds the source-option combo from FileTransferHelper, which also appends to the
        /// tooltip text. The helper must return at least one option for SelectedIndex 0 to be
        /// valid.
        /// </summary>
        private void RefreshCbxFileSrcOptions(bool isFwDownload)
        {
            string tooltipContent = "Select the file source options for downloading the file.\r\n";
            cboOptions.Items.Clear();
            List<ComboOptions> combOptionList;
            FileTransferHelper.GetFileSrcOptions(m_bIsEdgeHub, out combOptionList, ref tooltipContent);
            cboOptions.Items.AddRange(combOptionList.ToArray()); 
            // Raises cboOptions_SelectedIndexChanged, which switches the visible source controls
            // to match the first option.
            cboOptions.SelectedIndex = 0;
            m_toolTipFileSource.SetToolTip(pbxSourceOptions, tooltipContent);
        }
        /// <summary>
        /// Keeps the column count in step with the mode: 6 for firmware and certificate, 7 for
        /// configuration. The count checks keep repeated calls from adding or removing the column
        /// twice.
        /// </summary>
        private void RefreshDgViewColumn()
        {
            if (rdoBtnFirmware.Checked || rdoBtnX509File.Checked)
            {
                if (dgViewModuleList.ColumnCount == 7)
                {
                    dgViewModuleList.Columns.RemoveAt(dgViewModuleList.ColumnCount - 1);
                }
            }
            else
            {
                if (dgViewModuleList.ColumnCount == 6)
                {
                    DataGridViewComboBoxColumn comboBoxColumn = new DataGridViewComboBoxColumn();
                    comboBoxColumn.HeaderText = "Options";
                    comboBoxColumn.Name = "clmOptions";
                    dgViewModuleList.Columns.Add(comboBoxColumn);
                }
            }
        }

        /// <summary>
        /// Blanks every Status cell and resets its colour to white. This also clears any red
        /// status, which ModifyUpdateingListItem would otherwise never overwrite.
        /// </summary>
        private void RefreshDgViewContent()
        {
            for (int i = 0; i < dgViewModuleList.Rows.Count; i++)
            {
                dgViewModuleList.Rows[i].Cells[m_ClmStatusIndex].Value = "";
                dgViewModuleList.Rows[i].Cells[m_ClmStatusIndex].Style.BackColor = Color.White;
            }
        }
        /// <summary>
        /// Rebuilds the queue array with one ModuleItem per grid row, including unticked rows, so a
        /// grid row index maps straight to an array slot. With an empty grid, the previous array is
        /// kept.
        /// </summary>
        private void RefreshModuleItemArray(ref ModuleItem[] i_ModuleConfigQueueArray)
        {
            if (dgViewModuleList.Rows.Count > 0)
            {
                Advantech.Adam.Adam6000Type adam6000Type = ((ComboItem)(cbxModuleType.SelectedItem)).GetAdam6000Type();
                // Writing through the ref parameter replaces the field that the caller passes in.
                i_ModuleConfigQueueArray = new ModuleItem[dgViewModuleList.Rows.Count];
                for (int i = 0; i < dgViewModuleList.Rows.Count; i++)
                {
                    MqttDeviceInfo mqttDeviceInfo = (MqttDeviceInfo)dgViewModuleList.Rows[i].Tag;
                    bool isSelected = false;
                    // Boolean cell values turn into "True" or "False", so they are lower-cased
                    // before comparing.
                    if ("true" == dgViewModuleList.Rows[i].Cells[m_ClmJoinIndex].Value.ToString().ToLower())
                    {
                        isSelected = true;
                    }
                    else
                    {
                        isSelected = false;
                    }

                    // Without the Options column, every row keeps ConfigurationFile. In
                    // Configuration mode "All" also falls through to it.
                    var configOption = FileTransferType.ConfigurationFile;
                    if (rdoBtnConfig.Checked)
                    {
                        // m_ClmJoinIndex plus m_ClmApplyConfigOption is 0 plus 6, the Options
                        // column.
                        string strConfigOption = dgViewModuleList.Rows[i].Cells[m_ClmJoinIndex + m_ClmApplyConfigOption].Value.ToString();
                        if (strConfigOption == ConfigFileOptionItemIgnoreCloud)
                        {
                            configOption = FileTransferType.ConfigurationFileWithoutCloudSetting;
                        }
                        else if (strConfigOption == ConfigFileOptionItemIgnoreIpCloud)
                        {
                            configOption = FileTransferType.ConfigurationFileWithoutCloudAndNetworkSetting;
                        }
                    }

                    // Reads the Status column. On Start this runs before RefreshDgViewContent
                    // clears those cells, so it captures the text left from the previous run.
                    string schedule = dgViewModuleList.Rows[i].Cells[m_ClmJoinIndex+1].Value.ToString().Trim();
                    i_ModuleConfigQueueArray[i] = new ModuleItem(isSelected, (int)configOption, schedule, mqttDeviceInfo);
                }
            }
        }

        /// <summary>
        /// Reads the selected file and checks that a pointer stored at the model's offset leads to
        /// a 20-byte ASCII tag. The tag must contain the model's first two digits and end in 'D'
        /// for models without analog channels, or in 'A' for the rest. Any read failure returns
        /// false.
        /// </summary>
        private bool VerifyAdam6000SeriesFwFile()
        {
            string strfile = String.Empty;
            string strFileModeName = String.Empty;
            string strModelName = String.Empty;
            UInt16 strOffset = 0;
            int iFileSize;
            bool rst = false;
            byte[] fileValue=null;
            byte[] conutSizeValue = new byte[20];
            try
            {
                // The whole file is read into memory. FileInfo.Length is converted to int, which
                // holds for files under 2 GB.
                String fileName = this.txtSourcePath.Text.ToString().Trim();
                FileInfo FI = new FileInfo(fileName);
                iFileSize = Convert.ToInt32(FI.Length);
                FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                BinaryReader reader = new BinaryReader(fileStream);
                fileValue = reader.ReadBytes(iFileSize);
                reader.Close();
                fileStream.Close();
            }
            catch
            {
                return rst;
            }

            Adam6000Type adam6000Type = ((ComboItem)(cbxModuleType.SelectedItem)).GetAdam6000Type();
            m_iAiTotal = AnalogInput.GetChannelTotal(adam6000Type);
            m_iAoTotal = AnalogOutput.GetChannelTotal(adam6000Type);

            // For example, "ADAM-6050-D" becomes "6050-D" and then "60". Only the first two digits
            // are matched against the tag.
            strModelName = cbxModuleType.Text.Replace("ADAM-", "");
            strModelName = strModelName.Substring(0, 2);

            // Every listed model uses 516. The check below needs more than offset plus 20 bytes,
            // which is 537 bytes for offset 516.
            strOffset = ((ComboItem)(cbxModuleType.SelectedItem)).GetFwHideInfoOffset();

            if ((fileValue.Length) > (strOffset + 20))
            {
                uint cnt_size = 0;
                try
                {
                    // Little-endian assembly. For example, bytes 00 10 00 00 at offsets 516 to 519
                    // give 0x1000, so the tag is read from byte 4096.
                    cnt_size += fileValue[strOffset];
                    cnt_size += Convert.ToUInt32((fileValue[strOffset + 1] << 8));
                    cnt_size += Convert.ToUInt32((fileValue[strOffset + 2] << 16));
                    cnt_size += Convert.ToUInt32((fileValue[strOffset + 3] << 24));
                }
                catch {
                    return rst;
                }
                
                // Copies 20 bytes starting at the decoded pointer into the tag buffer.
                Array.Copy(fileValue, cnt_size, conutSizeValue, 0, conutSizeValue.Length);
                // The tag is decoded as ASCII, so its last character is the twentieth byte.
                strfile = System.Text.Encoding.ASCII.GetString(conutSizeValue);

                //judgment A/D firmware ************
                if (strfile.Contains(strModelName))
                {
                    // Both channel counts come from the selected model, not from the file.
                    if (m_iAiTotal == 0 && m_iAoTotal == 0)
                    {
                        if (strfile.Substring((strfile.Length - 1)) != "D")
                        {
                            return rst;
                        }
                    }
                    else
                    {
                        if (strfile.Substring((strfile.Length - 1)) != "A")
                        {
                            return rst;
                        }
                    }
                }
                else
                {
                    return rst;
                }
            }
            else
            {
                return rst;
            }
            rst = true;
            return rst;
        }

        /// <summary>
        /// Accepts a configuration file only if it is longer than the header, names the selected
        /// model in bytes 13 and 14, and its first two bytes equal a CRC16 of the rest of the file.
        /// </summary>
        private bool VerifyAdam6000SeriesConfigFile(Adam6000Type adam6000Type)
        {
            string strHexValue = String.Empty;
            int iFileSize;
            bool rst = false;
            byte[] byFile = null;
            byte[] byCrcCAL = null;
            try
            {
                String fileName = this.txtSourcePath.Text.ToString().Trim();
                FileInfo FI = new FileInfo(fileName);
                iFileSize = Convert.ToInt32(FI.Length);
                FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                BinaryReader reader = new BinaryReader(fileStream);
                byFile = reader.ReadBytes(iFileSize);
                reader.Close();
                fileStream.Close();
            }
            catch
            {
                return rst;
            }

            // A file of 128 bytes or fewer is rejected before bytes 13, 14 and the CRC are
            // touched.
            if (byFile == null || byFile.Length <= m_ExternalHeaderMsg_Length)
            {
                return rst;
            }
            // The two variant enums are compared as their base models, since the file header names
            // the base model.
            if (adam6000Type == Adam6000Type.ADAM_16018)
            {
                adam6000Type = Adam6000Type.ADAM_6018;
            }
            else if (adam6000Type == Adam6000Type.ADAM_16024)
            {
                adam6000Type = Adam6000Type.ADAM_6024;
            }
            // Each byte is written as two uppercase hex digits and the two are joined. For
            // example, 0x60 and 0x50 give "6050", which is then turned into a model enum.
            if (UtClass.GetAdam6000Type(byFile[m_ExternalHeaderMsg_ModuleDeviceInfo].ToString("X02") + byFile[m_ExternalHeaderMsg_ModuleDeviceInfo + 1].ToString("X02")) != adam6000Type)
            {
                return rst;
            }
            // The CRC covers every byte from index 2 to the end. For a 300-byte file that is 298
            // bytes.
            byCrcCAL = new byte[byFile.Length - 2];
            Array.Copy(byFile, (m_ExternalHeaderMsg_CRC + 2), byCrcCAL, 0, byCrcCAL.Length);
            byte[] byCrcVal;
            Common.Tool.CRC16(byCrcCAL, byCrcCAL.Length, out byCrcVal);
            // The computed bytes are compared in order with file bytes 0 and 1.
            if (byCrcVal[0] != byFile[0] || byCrcVal[1] != byFile[1])
            {
                return rst;
            }

            rst = true;
            return rst;
        }
        /// <summary>
        /// Runs only for the local-file-server source. It shows its own error box and returns false
        /// on the first failed check.
        /// </summary>
        private bool CheckDownloadFileTypeIsVaild()
        {
            // An empty path is caught here before FileInfo is built from it.
            if (this.txtSourcePath.Text.Length == 0)
            {
                MessageBox.Show("Please select a file to setting!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }

            try
            {
                // FileInfo throws ArgumentException for a malformed path, which the catch below
                // reports.
                FileInfo FI = new FileInfo(this.txtSourcePath.Text);
                if (rdoBtnFirmware.Checked)
                {
                    if (((ComboItem)(cbxModuleSeries.SelectedItem)).GetAdamType() == AdamType.ADAM_6000)
                    {
                        // Extensions are compared in lower case, so ".BIN" passes. ".hex" is
                        // accepted even though the browse filter offers only .bin.
                        if (FI.Extension.ToLower() != ".bin" && FI.Extension.ToLower() != ".hex")
                        {
                            MessageBox.Show("Please select a firmware file (*.bin | *.hex) to setting!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            return false;
                        }

                        // Extension checks pass first, then the file contents are checked.
                        if (rdoBtnFirmware.Checked && !VerifyAdam6000SeriesFwFile())
                        {
                            MessageBox.Show("The firmware file is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            return false;
                        }
                    }
                }
                else if (rdoBtnX509File.Checked)
                {
                    // Certificates get an extension check only. Their contents are not verified.
                    if (((ComboItem)(cbxModuleSeries.SelectedItem)).GetAdamType() == AdamType.ADAM_6000
                        && FI.Extension.ToLower() != ".crt" && FI.Extension.ToLower() != ".pem" && FI.Extension.ToLower() != ".der" 
)
                    {
                        MessageBox.Show("Please select a TLS certificate file (*.crt | *.pem | *.der) to setting!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return false;
                    }
                }
                else if (rdoBtnConfig.Checked)
                {
                    // The .cfg extension is required for every series. The content check applies
                    // to the ADAM_6000 series.
                    if (FI.Extension.ToLower() != ".cfg")
                    {
                        MessageBox.Show("Please select a configuration file (*cfg) to setting!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return false;
                    }

                    if (((ComboItem)(cbxModuleSeries.SelectedItem)).GetAdamType() == AdamType.ADAM_6000 && !VerifyAdam6000SeriesConfigFile(((ComboItem)(cbxModuleType.SelectedItem)).GetAdam6000Type()))
                    {
                        MessageBox.Show("The configuration file is invalid!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return false;
                    }
                }
            }
            catch (ArgumentException)
            {
                // Reports the malformed path as one message instead of letting the exception leave
                // the click handler.
                MessageBox.Show("Invalid file path!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Appends the grid index of every row whose Join cell is ticked. The caller passes an
        /// empty list.
        /// </summary>
        private void GetSelectedModuleDgvIndexList(ref List<int> selectedModuleDgvIndexList)
        {
            for (int i = 0; i < dgViewModuleList.Rows.Count; i++)
            {
                if ("true" == dgViewModuleList.Rows[i].Cells[m_ClmJoinIndex].Value.ToString().ToLower())
                {
                    selectedModuleDgvIndexList.Add(i);
                }
            }
        }

        /// <summary>
        /// A null name resets the button to the placeholder, which blocks an EdgeHubBlob start. The
        /// index goes into Tag, which btnApply_Click casts to int.
        /// </summary>
        public void RefreshSelectedFw(string selectedFirmwareStr,int firmwareIdx)
        {
            if(selectedFirmwareStr == null)
            {
                selectedFirmwareStr = EdgeHubFwDefaultStr;
            }
            btnFwOptions.Text = selectedFirmwareStr;
            btnFwOptions.Tag = firmwareIdx;
        }

        /// <summary>
        /// The dialog closes before the logout event is raised.
        /// </summary>
        public void CloseFormAndSwitchToLogoutState()
        {
            Close();
            if (SwithToLogoutState != null)
            {
                SwithToLogoutState();
            }
        }
        /// <summary>
        /// Calls from other threads are re-posted with BeginInvoke and return at once. The modal
        /// wait form then runs on the UI thread and is disposed once it closes.
        /// </summary>
        public void WaitForReset(int iWaitTime)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke((Action<int>)WaitForReset, iWaitTime);
                return;
            }
            FormWait waitFrm = new FormWait(iWaitTime);
            waitFrm.SetTitle("Waiting for Module to Restart");
            waitFrm.ShowDialog();
            waitFrm.Dispose();
        }

        /// <summary>
        /// isStart true locks the selection controls and the close box and shows StrStopMonitor.
        /// False restores them and StrStartUpdate. Because btnApply_Click reads the caption, this
        /// call also decides whether the next click starts or stops.
        /// </summary>
        public void RefreshUserInterfaceState(bool isStart)
        {
            // Re-posts to the UI thread without waiting, so the caller is not blocked.
            if (this.InvokeRequired)
            {
                this.BeginInvoke((Action<bool>)RefreshUserInterfaceState, isStart);
                return;
            }

            // The apply button itself stays enabled, so a running job can be stopped.
            gpBoxSelectSeries.Enabled = !isStart;
            gpBoxConfigOption.Enabled = !isStart;
            gpBoxSelectModule.Enabled = !isStart;
            gpBoxSource.Enabled = !isStart;
            gpBoxModuleOnline.Enabled = !isStart;
            cboOptions.Enabled = !isStart;
            btnExit.Enabled = !isStart;
            gbxFwOptions.Enabled = !isStart;
            this.ControlBox = !isStart;
            if (isStart)
            {
                btnApply.Text = StrStopMonitor;
            }
            else
            {
                btnApply.Text = StrStartUpdate;
            }
        }
        /// <summary>
        /// The caption decides the action. With StrStartUpdate the selection and file are validated
        /// and the start event is raised. With any other caption all checks are skipped and the
        /// same event is raised with isStart false, to stop.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
      
            FileTransferType fileTransferType;
            // The radio buttons map to the transfer type, with TLS certificate as the
            // fall-through.
            if (rdoBtnConfig.Checked)
            {
                fileTransferType = FileTransferType.ConfigurationFile;
            }
            else if (rdoBtnFirmware.Checked)
            {
                fileTransferType = FileTransferType.Firmware;
            }
            else
            {
                fileTransferType = FileTransferType.TlsCertificate;
            }

            // On start the queue array is rebuilt before the events fire, so handlers that call back into
            // GetDeviceInfo or GetConfigFileOption see the current grid.
            bool isStart = (this.btnApply.Text == StrStartUpdate);
            // On stop the array is left as it is, so handlers still resolve the row indices from
            // the run that is ending.
            if (isStart)
            {
                RefreshModuleItemArray(ref m_ModuleConfigQueueArray);
            }
            //get selected module list
            List<int> selectedModuleDgvIndexList = new List<int>();
            // The list is also built on stop and is passed to the event.
            GetSelectedModuleDgvIndexList(ref selectedModuleDgvIndexList);
            if (isStart && selectedModuleDgvIndexList.Count == 0)
            {
                ShowMessage(true, "Please select module to configure!");
                return;
            }

            
            // The confirmation applies only to configuration transfers, and only when a ticked row
            // uses "All".
            if (isStart && fileTransferType == FileTransferType.ConfigurationFile)
            {
                if (!CheckConfigFileOptionAndShowMessage())
                {
                    return;
                }
            }

            FileSourceOption fileSourceOption = ((ComboOptions)(cboOptions.SelectedItem)).GetFileSourceOptions();
            // The file is read and checked only for the local file server. URL and blob sources
            // are not checked here.
            if (isStart && fileSourceOption == FileSourceOption.LocalFileServer && !CheckDownloadFileTypeIsVaild())
            {

                return;
            }

            // The blob source needs an entry chosen through btnFwOptions, otherwise the caption
            // still shows the placeholder.
            if(isStart && fileSourceOption == FileSourceOption.EdgeHubBlob && btnFwOptions.Text == EdgeHubFwDefaultStr)
            {
                ShowMessage(true, "Please select a file to configure!");
                return;
            }

            // Read for every source. The EdgeHubBlob branch does not pass them on.
            string filePath = this.txtSourcePath.Text.ToString().Trim();
            // Requires an item selected in the server IP combo, even when that combo is hidden.
            string fileServerIpAddr = cbxFileServerIp.SelectedItem.ToString();

            //Refresh Uititems
            if (isStart)
            {
                // Status cells are cleared only after every check has passed, so a refused start
                // keeps the old statuses.
                RefreshDgViewContent();
            }

            if (((ComboOptions)(cboOptions.SelectedItem)).GetFileSourceOptions().Equals(FileSourceOption.EdgeHubBlob))
            {
                // Compares the caption again. It has not changed since isStart was computed, so
                // the result is the same value.
                this.OnDownloadWithEdgeHubClick?.Invoke((this.btnApply.Text == StrStartUpdate), fileTransferType, (int)btnFwOptions.Tag, selectedModuleDgvIndexList);
            }
            else
            {
                this.OnDownloadWithMqttClick?.Invoke((this.btnApply.Text == StrStartUpdate), filePath, fileTransferType, fileSourceOption, fileServerIpAddr, selectedModuleDgvIndexList);
            }
        }

        /// <summary>
        /// Sets the status text and colour of every row whose dash-free MAC matches, ignoring case.
        /// A red status cell is never overwritten, so a failure stays visible until
        /// RefreshDgViewContent resets the cells on the next start.
        /// </summary>
        public void ModifyUpdateingListItem(string mac, string statusMsg, Color cellColor)
        {
            // Calls from worker threads are re-posted to the grid's thread with BeginInvoke and
            // return at once.
            if (this.dgViewModuleList.InvokeRequired)
            {
                Action action = new Action(delegate
                {
                    this.ModifyUpdateingListItem(mac, statusMsg, cellColor);
                });
                this.dgViewModuleList.BeginInvoke((Delegate)action);
                return;
            }

            foreach (DataGridViewRow row in dgViewModuleList.Rows)
            {
                // The shown MAC "00-11-AA-BB-CC-DD" matches an incoming "0011aabbccdd".
                if (row.Cells[m_ClmMacAddr].Value.ToString().Replace("-", "").Equals(mac, StringComparison.OrdinalIgnoreCase)
                    && row.Cells[m_ClmStatusIndex].Style.BackColor != Color.Red)
                {
                    row.Cells[m_ClmStatusIndex].Value = statusMsg;
                    row.Cells[m_ClmStatusIndex].Style.BackColor = cellColor;
                }

            }
        }

        /// <summary>
        /// Maps a grid row index from a download event to the device saved in the queue array on
        /// Start. Indexes at or beyond the array length return null.
        /// </summary>
        public MqttDeviceInfo GetDeviceInfo(int rowIndex)
        {
            MqttDeviceInfo mqttDeviceInfo = null;
            if (rowIndex < m_ModuleConfigQueueArray.Length)
            {
                mqttDeviceInfo = m_ModuleConfigQueueArray[rowIndex].AdamInfo;
            }
            return mqttDeviceInfo;
        }

        /// <summary>
        /// Reads the IP from the live grid, not from the Start snapshot. A reload after Start can
        /// therefore change the result for the same index.
        /// </summary>
        public string GetIpAddressOfDevice(int rowIndex)
        {
            string ipAddress = "";
            if (rowIndex < dgViewModuleList.Rows.Count)
            {
                ipAddress = dgViewModuleList.Rows[rowIndex].Cells[m_ClmIpAddress].Value.ToString();
            }
            return ipAddress;
        }
        /// <summary>
        /// Returns the FileTransferType stored as an int for that row, or 0 when the index is
        /// beyond the array.
        /// </summary>
        public int GetConfigFileOption(int rowIndex)
        {
            int result = 0;
            if (rowIndex < m_ModuleConfigQueueArray.Length)
            {
                result = m_ModuleConfigQueueArray[rowIndex].configFileOption;
            }
            return result;
        }

        /// <summary>
        /// Returns false only when a ticked row is set to "All" and the user answers No to the
        /// IP-change warning. Otherwise it returns true.
        /// </summary>
        private bool CheckConfigFileOptionAndShowMessage()
        {
            bool startWorking = false;
            for (int i = 0; i < dgViewModuleList.Rows.Count; i++)
            {
                // Only called in Configuration mode, where the column at index 6 exists.
                if (dgViewModuleList.Rows[i].Cells[m_ClmJoinIndex].Value.ToString().ToLower() == "true"
                    && dgViewModuleList.Rows[i].Cells[m_ClmApplyConfigOption].Value.ToString() == ConfigFileOptionItemAll)
                {
                    startWorking = true;
                    break;
                }
            }

            if (startWorking)
            {
                if (MessageBox.Show("Please note, the device's IP address will be modified. For items with the options set to \"All\", if the configured MQTT host settings fail to establish a connection with the MQTT broker, it may result in processing status \"Time out\". Following this, please reconfigure the MQTT host settings after the update to reconnect with the MQTT broker.\n\nWould you like to continue?"
                , "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.No)
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        /// <summary>
        /// Uses a blocking Invoke, so the caller waits until the caption has changed. Update
        /// repaints the button at once rather than waiting for the next paint.
        /// </summary>
        private void buttonTxtInfoStringUpdate(String iVal)
        {
            if (this.btnApply.InvokeRequired)
            {
                this.btnApply.Invoke(new buttonTxtInfoCallback(buttonTxtInfoStringUpdate), iVal);
                return;
            }
            this.btnApply.Text = iVal;
            this.btnApply.Update();
        }

        /// <summary>
        /// A new dialog is created on every click, using the filter of the current mode. Cancel
        /// leaves the path unchanged.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = m_FileFilter;
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.txtSourcePath.Text = openFileDialog1.FileName;
            }

        }

        /// <summary>
        /// Shows the "Set all options" panel only in Configuration mode, with more than one row and
        /// more than one footer option. The footer has more than one option only outside EdgeHub
        /// mode.
        /// </summary>
        private void dgViewModuleList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dgViewModuleList.Rows.Count > 1)
            {
                if (rdoBtnFirmware.Checked || rdoBtnX509File.Checked)
                {
                    panelSetAllOptions.Visible = false;
                }
                else
                {
                    if (cbxConfigOption.Items.Count > 1)
                    {
                        panelSetAllOptions.Visible = true;
                    }
                    else
                    {
                        panelSetAllOptions.Visible = false;
                    }
                }
            }
            else
            {
                panelSetAllOptions.Visible = false;
            }
        }

        /// <summary>
        /// Same visibility rule as the cell-edit handler. It is also called from the selection
        /// change and after every grid reload.
        /// </summary>
        private void dgViewModuleList_Click(object sender, EventArgs e)
        {
            if (dgViewModuleList.Rows.Count > 1)
            {
                if (rdoBtnFirmware.Checked || rdoBtnX509File.Checked)
                {
                    panelSetAllOptions.Visible = false;
                }
                else
                {
                    if (cbxConfigOption.Items.Count > 1)
                    {
                        panelSetAllOptions.Visible = true;
                    }
                    else
                    {
                        panelSetAllOptions.Visible = false;
                    }
                }
            }
            else
            {
                panelSetAllOptions.Visible = false;
            }
        }

        /// <summary>
        /// Keeps the panel in step whenever the selected rows change.
        /// </summary>
        private void dgViewModuleList_SelectionChanged(object sender, EventArgs e)
        {
            dgViewModuleList_Click(this, null);
        }

        /// <summary>
        /// Copies the footer choice into every editable Options cell, whether the row is ticked or
        /// not.
        /// </summary>
        private void btnSetAllOptions_Click(object sender, EventArgs e)
        {
            for(int i = 0; i < dgViewModuleList.Rows.Count; ++i)
            {
                DataGridViewCell OptionsCell = dgViewModuleList.Rows[i].Cells[m_ClmApplyConfigOption];
                DataGridViewComboBoxCell cell;
                // Cells that are not combo cells, or are read-only, are skipped.
                if (((cell = OptionsCell as DataGridViewComboBoxCell) != null) 
                    && !cell.ReadOnly)
                {
                    OptionsCell.Value = cbxConfigOption.SelectedItem.ToString();
                }
            }
        }

        /// <summary>
        /// Switches the source controls. A local file server shows the file path, Browse and the
        /// server IP. EdgeHubBlob shows only the file-options button. Any other option shows a URL
        /// box.
        /// </summary>
        private void cboOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboOptions fileSrcOptions = (ComboOptions)cboOptions.SelectedItem;
            if (fileSrcOptions.GetFileSourceOptions().Equals(FileSourceOption.LocalFileServer))
            {
                lblSourceType.Text = "File:";
                // The path is cleared when it looks like a URL, so a leftover URL is not treated
                // as a local file. The URL branch below does the reverse.
                if (txtSourcePath.Text.Contains("http"))
                {
                    txtSourcePath.Text = "";
                }
                gpBoxSource.Visible = true;
                btnBrowse.Visible = true;
                gbxFileServerIp.Visible = true;
                gbxFwOptions.Visible = false;
                // Lets the owner refresh server-side details, for example the IP list, when this
                // source is chosen.
                OnLocalFileServerSelected?.Invoke();
            }
            else if (fileSrcOptions.GetFileSourceOptions().Equals(FileSourceOption.EdgeHubBlob))
            {
                // The path box is hidden because the file is picked through btnFwOptions instead.
                gpBoxSource.Visible = false;
                btnBrowse.Visible = false;
                gbxFileServerIp.Visible = false;
                gbxFwOptions.Visible = true;
            }
            else
            {
                lblSourceType.Text = "URL:";
                if (!txtSourcePath.Text.Contains("http"))
                {
                    txtSourcePath.Text = "";
                }
                gpBoxSource.Visible = true;
                btnBrowse.Visible = false;
                gbxFileServerIp.Visible = false;
                gbxFwOptions.Visible = false;
            }

        }
        #region Edgehub
        /// <summary>
        /// Asks the owner to show the EdgeHub file list for the current transfer type. The first
        /// grid row's device stands for the whole group. Nothing happens when the grid is empty.
        /// </summary>
        private void btnFwOptions_Click(object sender, EventArgs e)
        {
            if (dgViewModuleList.Rows.Count > 0)
            {
                FileTransferType fileTransferType;
                if (rdoBtnConfig.Checked)
                {
                    fileTransferType = FileTransferType.ConfigurationFile;
                }
                else if (rdoBtnFirmware.Checked)
                {
                    fileTransferType = FileTransferType.Firmware;
                }
                else
                {
                    fileTransferType = FileTransferType.TlsCertificate;
                }

                MqttDeviceInfo deviceInfo = (MqttDeviceInfo)dgViewModuleList.Rows[0].Tag;
                OnShowEdgeHubFwListClicked?.Invoke(deviceInfo, fileTransferType);
            }

        }


        #endregion

        /// <summary>
        /// Writes the select-all state into every editable Join cell. Unticking it clears every
        /// selection, which the grid reload uses on purpose.
        /// </summary>
        private void cbxSelectAllModule_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < dgViewModuleList.Rows.Count; ++i)
            {
                DataGridViewCell SelectCell = dgViewModuleList.Rows[i].Cells[m_ClmJoinIndex];
                DataGridViewCheckBoxCell cell;
                if (((cell = SelectCell as DataGridViewCheckBoxCell) != null)
                    && !cell.ReadOnly)
                {
                    SelectCell.Value = cbxSelectAllModule.Checked;
                }
            }
        }
    }
}
