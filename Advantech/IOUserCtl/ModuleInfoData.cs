using System;
using System.Windows.Forms;

namespace Advantech.IOUserCtl
{
    /// <summary>
    /// One I/O page of the APAX module forms: a setting control above the channel list view.
    /// </summary>
    public partial class ModuleInfoData : UserControl
    {
        #region Define
        /// <summary>
        /// Callback functions for updating DataListView thread safefly
        /// </summary>
        public delegate void DataListViewCallback(int idxColumn, string[] strVal);
        public DataListViewCallback UpdateDataListView;

        public delegate void EventHandler_LvChInfo_SelectedIndexChanged(int idxSel);
        /// <summary>
        /// Raised with the first selected row whenever the list view selection changes to a row.
        /// </summary>
        public event EventHandler_LvChInfo_SelectedIndexChanged LvChInfo_SelectedIndexChanged;

        public delegate void EventHandler_DataLvDoubleClick(int idxSel, String strVal);
        /// <summary>
        /// Raised with the double-clicked row and the text of its Value column.
        /// </summary>
        public event EventHandler_DataLvDoubleClick DataLvDoubleClick;

        /// <summary>
        /// This order must match the IDX_COLUMN_ constants below, and the count must equal
        /// NUM_DATACOLUMN.
        /// </summary>
        private readonly string[] DataAreaColumnNames = new string[] { "Type", "Ch", "Addr", "Value", "Ch Status", "Range", "Mode", "Startup", "Counting", "Status", "Count Type", "Alarm Type", "Alarm Limit", "Alarm Flag", "Map Ch", "Gate Active", "Gate Trigger", "DO Behavior", "Pulseout Delay", "Pulseout Width", "Pulseout Rebuild Status", "Safety Value", "DI Mode", "DI Data", "Frequency", "Duty Cycle", "Slew Rate" };
        #endregion

        #region Constructors
        public ModuleInfoData()
        {
            InitializeComponent();
            IsColumnWidthChanged = false;
            ClassBasicFcn.SetListViewColumns(ref listViewChInfo, DataAreaColumnNames);
            UpdateDataListView = new DataListViewCallback(DataListView_ThreadUpdate);
        }

        /// <param name="settingCtl"> An user control to present setting information</param>
        public ModuleInfoData(Control settingCtl)
            : this()
        {
            AddSettingControl(settingCtl);
        }
        #endregion

        #region Public Methods
        public void AdjustListViewColumns()
        {
            ClassBasicFcn.AdjustListViewColumns(ref listViewChInfo);
            IsColumnWidthChanged = false;
        }

        public void VisiableShowRawData(bool visiable)
        {
            chbxShowRawData.Visible = visiable;
        }

        /// <summary>
        ///  Add setting control
        /// </summary>
        public void AddSettingControl(Control settingCtl)
        {
            // The height is read before the control is docked, so the setting area gets that
            // control's own height.
            splitContainerMain.SplitterDistance = settingCtl.Size.Height;
            settingCtl.Dock = DockStyle.Fill;
            splitContainerMain.Panel1.Controls.Clear();
            splitContainerMain.Panel1.Controls.Add(settingCtl);
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Thread-safe update of one column: one value per row, in row order.
        /// </summary>
        private void DataListView_ThreadUpdate(int idxColumn, string[] strVal)
        {
            if (listViewChInfo.InvokeRequired)
            {
                listViewChInfo.Invoke(new DataListViewCallback(DataListView_ThreadUpdate), new object[] { idxColumn, strVal });
            }
            else
            {
                if (strVal == null)
                    return;
                for (int i = 0; i < strVal.Length && i < listViewChInfo.Items.Count; i++)
                {
                    if (listViewChInfo.Items[i].SubItems[idxColumn].Text != strVal[i])
                        listViewChInfo.Items[i].SubItems[idxColumn].Text = strVal[i];
                }
            }
        }

        private void chbxHide_CheckedChanged(object sender, EventArgs e)
        {
            splitContainerMain.Panel1Collapsed = chbxHide.Checked;
        }

        private void listViewChInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Deselecting fires too; only a change to a selected row is passed on.
            if (listViewChInfo.SelectedIndices.Count > 0 && LvChInfo_SelectedIndexChanged != null)
                LvChInfo_SelectedIndexChanged(listViewChInfo.SelectedIndices[0]);
        }

        private void listViewChInfo_DoubleClick(object sender, EventArgs e)
        {
            if (listViewChInfo.SelectedIndices.Count > 0 && DataLvDoubleClick != null)
            {
                int idxSel = listViewChInfo.SelectedIndices[0];
                DataLvDoubleClick(idxSel, listViewChInfo.Items[idxSel].SubItems[IDX_COLUMN_VALUE].Text);
            }
        }

        private void listViewChInfo_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            IsColumnWidthChanged = true;
        }
        #endregion

        #region Public Properity
        /// <summary>
        /// Gets the channel information listview
        /// </summary>
        public ListView DataListView
        {
            get { return listViewChInfo; }
        }

        /// <summary>
        /// Gets the setting control, or null if none is added
        /// </summary>
        public Control SettingControl
        {
            get
            {
                if (splitContainerMain.Panel1.Controls.Count > 0)
                    return splitContainerMain.Panel1.Controls[0];
                return null;
            }
        }

        /// <summary>
        /// Gets the first selected row of the list view, or -1 if none is selected
        /// </summary>
        public int SelectedListIndex
        {
            get
            {
                if (listViewChInfo.SelectedIndices.Count > 0)
                    return listViewChInfo.SelectedIndices[0];
                return -1;
            }
        }

        /// <summary>
        /// Gets status of IsShowRawData
        /// </summary>
        public Boolean IsShowRawData
        {
            get { return chbxShowRawData.Checked; }
        }

        /// <summary>
        /// Inidictate that Data Area is modified by user. Need to re-fine column width.
        /// </summary>
        public bool IsColumnWidthChanged;

        // Column index on channel information listview
        public static int IDX_COLUMN_TYPE = 0;
        public static int IDX_COLUMN_CHANNEL = 1;
        public static int IDX_COLUMN_MODBUSADD = 2;
        public static int IDX_COLUMN_VALUE = 3;
        public static int IDX_COLUMN_CHANNEL_STATUS = 4;
        public static int IDX_COLUMN_RANGE = 5;
        public static int IDX_COLUMN_MODE = 6;
        public static int IDX_COLUMN_STARTUP = 7;
        public static int IDX_COLUMN_COUNTING = 8;
        public static int IDX_COLUMN_STATUS = 9;
        public static int IDX_COLUMN_COUNTTYPE = 10;
        public static int IDX_COLUMN_ALARMTYPE = 11;
        public static int IDX_COLUMN_ALARMLIMIT = 12;
        public static int IDX_COLUMN_ALARMFLAG = 13;
        public static int IDX_COLUMN_MAPPINGCH = 14;
        public static int IDX_COLUMN_GATEACTTYPE = 15;
        public static int IDX_COLUMN_GATESETTING = 16;
        public static int IDX_COLUMN_DOBEHAVIOR = 17;
        public static int IDX_COLUMN_PODELAY = 18;
        public static int IDX_COLUMN_POWIDTH = 19;
        public static int IDX_COLUMN_PULSEOUTSTA = 20;
        public static int IDX_COLUMN_SAFETYVALUE = 21;
        public static int IDX_COLUMN_GETDIMODE = 22;
        public static int IDX_COLUMN_GETDIDATA = 23;
        public static int IDX_COLUMN_FREQUENCY = 24;
        public static int IDX_COLUMN_DUTYCYCLE = 25;
        public static int IDX_COLUMN_GETSLEWRATE = 26;
        public static int NUM_DATACOLUMN = 27;
        #endregion
    }
}
