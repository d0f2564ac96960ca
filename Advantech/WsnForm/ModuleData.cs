/*
 * A user control that stacks a collapsible top panel, which holds one setting control, above a
 * details-view list of channel information. The list's columns come from DataAreaColumnNames, and
 * the public IDX_COLUMN_* constants give each column's index in that same order. Any thread can
 * write one column's values through the UpdateDataListView delegate, which hands the write to the
 * UI thread when needed. Owners read the list through DataListView and call AdjustListViewColumns
 * after they fill it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Advantech.IOUserCtl;
namespace Advantech.WsnForm
{
	public partial class ModuleData : UserControl
	{
		#region Define
		/// <summary>
		/// Callback functions for updating DataListView thread safefly (BeginInvoke is not supported in .Net CF)
		/// </summary>
		public delegate void DataListViewCallback(int idxColumn, string[] strVal);
		/// <summary>
		/// Both constructors bind this to DataListView_ThreadUpdate. It takes a column index and
		/// one value per row, starting at row 0.
		/// </summary>
		public DataListViewCallback UpdateDataListView;
		/// <summary>
		/// There are 23 names. Their order defines the column indexes, so any change here must also
		/// update the IDX_COLUMN_* constants and NUM_DATACOLUMN.
		/// </summary>
		private readonly string[] DataAreaColumnNames = new string[] { "Type", "Ch", "Addr", "Value", "Ch Status", "Range", "Mode", "Startup", "Counting", "Status", "Count Type", "Alarm Type", "Alarm Limit", "Alarm Flag", "Map Ch", "Gate Active", "Gate Trigger", "DO Behavior", "Pulseout Delay", "Pulseout Width", "Pulseout Rebuild Status", "Safety Value", "DI Mode" };
		#endregion
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public ModuleData()
        {
            InitializeComponent();
            IsColumnWidthChanged = false;
            // Columns are built here because listViewChInfo only exists after InitializeComponent.
            ClassBasicFcn.SetListViewColumns(ref listViewChInfo, DataAreaColumnNames);
            UpdateDataListView = new DataListViewCallback(DataListView_ThreadUpdate);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="settingCtl"> An user control to present setting information</param>
        public ModuleData(Control settingCtl)
        {
            InitializeComponent();
            IsColumnWidthChanged = false;
            ClassBasicFcn.SetListViewColumns(ref listViewChInfo, DataAreaColumnNames);
            UpdateDataListView = new DataListViewCallback(DataListView_ThreadUpdate);
            // This call needs splitContainerMain, so it must come after InitializeComponent.
            AddSettingControl(settingCtl);
        }
        #endregion
        #region Public Methods
		public void AdjustListViewColumns()
		{
			ClassBasicFcn.AdjustListViewColumns(ref listViewChInfo);
			// Clears the flag once the widths have been refitted, so the next user edit can set it
			// again.
			IsColumnWidthChanged = false;
		}
		public void VisiableShowRawData(bool bIsShow)
		{
			chbxShowRawData.Visible = bIsShow;
		}
		/// <summary>
		/// An overload next to Control.Hide(). Passing false does nothing, so it never reopens the
		/// panel.
		/// </summary>
		public void Hide(bool bchbxHide)
		{
			if (bchbxHide)
			{
				chbxHide.Checked = true;
				// Setting Checked to true raises CheckedChanged only when the box was unchecked.
				// This explicit line collapses the panel even when it was already checked.
				splitContainerMain.Panel1Collapsed = chbxHide.Checked;
			}
		}
		#endregion
        #region Event Handlers
        /// <summary>
        /// Thread-safe update active list
        /// </summary> 
        private void DataListView_ThreadUpdate(int idxColumn, string[] strVal)
        {
            if (listViewChInfo.InvokeRequired)
            {
                // Invoke blocks the caller until the UI thread has run this same method. That call
                // then takes the else branch.
                listViewChInfo.Invoke(new DataListViewCallback(DataListView_ThreadUpdate), new object[] { idxColumn, strVal });
            }
            else
            {
                // Update value to listView
                if (strVal == null)
                    return;
                // Value i goes to row i. Values beyond the row count are dropped, so 12 values on
                // 10 rows write only the first 10. idxColumn must be a valid subitem index for
                // every row touched.
                for (int i = 0; i < strVal.Length; i++)
                {
                    if (i >= listViewChInfo.Items.Count)
                        break;
                    // Comparing first means unchanged cells are not assigned again.
                    if (listViewChInfo.Items[i].SubItems[idxColumn].Text != strVal[i])
                        listViewChInfo.Items[i].SubItems[idxColumn].Text = strVal[i];
                }
            }
        }
        /// <summary>
        ///  Add setting control
        /// </summary>
        /// <param name="settingCtl"></param>
        public void AddSettingControl(Control settingCtl)
        {
            // The splitter is sized from the control's height before the control is docked to
            // fill, so the top panel opens at that height.
            splitContainerMain.SplitterDistance = settingCtl.Size.Height;
            settingCtl.Dock = DockStyle.Fill;
            // Clearing first keeps at most one setting control in the panel, which SettingControl
            // relies on when it returns the first child.
            splitContainerMain.Panel1.Controls.Clear();
            splitContainerMain.Panel1.Controls.Add(settingCtl);
        }
        /// <summary>
        /// On Hide Setting Panel is checked or unchecked
        /// </summary>
        private void chbxHide_CheckedChanged(object sender, EventArgs e)
        {
            // Collapsing the top panel gives the whole split container to the channel list.
            splitContainerMain.Panel1Collapsed = chbxHide.Checked;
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
		/// Gets status of IsShowRawData
		/// </summary>
		public Boolean IsShowRawData
		{
			get { return chbxShowRawData.Checked;	}
		}
		/// <summary>
		/// Inidictate that Data Area is modified by user. Need to re-fine column width.
		/// </summary>
		public bool IsColumnWidthChanged;
		// Column index on channel information listview
		public static int IDX_COLUMN_TYPE = 0;
		public static int IDX_COLUMN_CHANNEL = 1;
		public static int IDX_COLUMN_MODBUSADD= 2;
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
		public static int IDX_COLUMN_SETDIMODE = 22;
		/// <summary>
		/// This must equal the length of DataAreaColumnNames (23). Code that builds rows adds
		/// NUM_DATACOLUMN - 1 subitems after the first column.
		/// </summary>
		public static int NUM_DATACOLUMN = 23;
        #endregion
    }
}
