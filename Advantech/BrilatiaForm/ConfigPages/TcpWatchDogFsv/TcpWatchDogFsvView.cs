/*
 * Shows the fail-safe value setup for one group at a time: a combo box picks the group and a
 * four-column grid lists that group's modules. The view does no device work itself; it turns user
 * actions into events carrying a group id, or a sub-device id plus row index, and callers push
 * results back through UpdateTopologyStatus, UpdateFsvSupportInfo and the row-state methods.
 * InitView must run first, because it builds the grid columns and attaches the cell click handler.
 * Each grid row stores its sub-device id in Tag, which the click handler reads back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Advantech.BrilatiaForm.ConfigPages.TcpWatchDogFsv
{
    public partial class TcpWatchDogFsvView : Form
    {

        /// <summary>
        /// Raised with the parsed group id on every selection change, including the first selection
        /// made inside InitView, so handlers must be attached before InitView to see it.
        /// </summary>
        public event EventHandler<int> GroupIndexChanged;
        /// <summary>
        /// Raised only for clicks on a Config button cell of a data row.
        /// </summary>
        public event EventHandler<FsvSettingClickedEventArgs> FsvSettingButtonClicked;
        /// <summary>
        /// Both of these carry the group id currently selected in the combo box.
        /// </summary>
        public event EventHandler<int> UpdateTopology;
        public event EventHandler<int> ShowDevicesRecord;


        public object GroupTopologyStatus
        {
            get; internal set;
        }

        public TcpWatchDogFsvView()
        {
            InitializeComponent();

            StartPosition = FormStartPosition.CenterScreen;

            var toolTip = new ToolTip();
            toolTip.SetToolTip(pbTopologyStatusInfo, "If the current typology doesn't match the saved one, the fail-safe value will not work.\r\nPlease click the \"Check Topology\" button to view the saved list,\r\nor click the \"Update Topology\" button to overwrite the saved topology.");
            toolTip.ToolTipIcon = ToolTipIcon.Info;
            toolTip.ForeColor = System.Drawing.Color.Blue;
            toolTip.BackColor = System.Drawing.Color.Gray;
            toolTip.ShowAlways = true;
            // 32767 ms is the largest delay ToolTip accepts, so the tip stays up for about 33
            // seconds.
            toolTip.AutoPopDelay = 32767;
            toolTip.ToolTipTitle = "Information";
        }

        /// <summary>
        /// The ids are boxed as ints, so combo items are ints and their ToString form parses back
        /// to the same id. With an empty list nothing is selected and no event fires.
        /// </summary>
        internal void InitView(List<int> groupIdList)
        {
            InitDgvFsvSupportInfoColumns();
            cboGroupId.Items.AddRange(groupIdList.Select(x => (object)x).ToArray());
            if (cboGroupId.Items.Count > 0)
            {
                cboGroupId.SelectedIndex = 0;
            }
        }

        const string ColumnNameModuleName = "Module Name";
        const string ColumnNameDescription = "Description";
        const string ColumnNameFsvSetting = "FSV setting";
        /// <summary>
        /// The padded text is the column name the row-state methods look cells up by, so it must
        /// stay identical there.
        /// </summary>
        const string ColumnNameFsvSettingState = "   State   ";

        private void InitDgvFsvSupportInfoColumns()
        {
            dgvFsvSupportInfo.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            dgvFsvSupportInfo.AllowUserToResizeRows = false;
            dgvFsvSupportInfo.AllowUserToOrderColumns = false;
            dgvFsvSupportInfo.RowHeadersVisible = false;
            dgvFsvSupportInfo.ReadOnly = true;

            dgvFsvSupportInfo.AllowUserToAddRows = false; // Disable add new row
            dgvFsvSupportInfo.Columns.Clear();
            DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();
            DataGridViewButtonColumn col3 = new DataGridViewButtonColumn();
            DataGridViewTextBoxColumn col4 = new DataGridViewTextBoxColumn();

            col1.Name = ColumnNameModuleName;
            col1.Width = 100;
            col2.Name = ColumnNameDescription;
            col2.Width = 300;
            col3.Name = ColumnNameFsvSetting;
            col3.Width = 100;
            col4.Name = ColumnNameFsvSettingState;
            col4.Width = 100;

            dgvFsvSupportInfo.Columns.Add(col1);
            dgvFsvSupportInfo.Columns.Add(col2);
            dgvFsvSupportInfo.Columns.Add(col3);
            dgvFsvSupportInfo.Columns.Add(col4);

            dgvFsvSupportInfo.AllowUserToResizeColumns = true; // Enable adjust column width
            dgvFsvSupportInfo.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; // Align Text

            // Disbale sorting
            foreach (DataGridViewColumn column in dgvFsvSupportInfo.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // Attached here rather than in the designer, so grid clicks raise nothing until
            // InitView has run.
            dgvFsvSupportInfo.CellClick += dgvFsvSupportInfo_CellClick;
        }

        private void dgvFsvSupportInfo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with RowIndex -1 and are skipped by the second test.
            if (dgvFsvSupportInfo.Columns[e.ColumnIndex].Name == ColumnNameFsvSetting && e.RowIndex >= 0)
            {
                FsvSettingClickedEventArgs args;
                // The Tag is an int set in UpdateFsvSupportInfo; the unboxing cast needs exactly
                // that type.
                args.subDeviceId = (int)dgvFsvSupportInfo.Rows[e.RowIndex].Tag;
                // Both struct fields are assigned, which C# requires before args can be passed on.
                args.rowIndex = e.RowIndex;

                FsvSettingButtonClicked?.Invoke(this, args);
            }
        }

        public void ShowMessage(bool isError, string message)
        {
            if (isError)
            {
                MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show(message, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        internal void UpdateTopologyStatus(string status)
        {
            txtTopologyStatus.Text = status;
        }

        internal void UpdateFsvSupportInfo(List<FsvSupportInfo> fsvSupportInfoList)
        {
            dgvFsvSupportInfo.Rows.Clear();
            foreach (var fsvSupportInfo in fsvSupportInfoList)
            {
                // Only three values are given, so the State cell starts empty; "Config" becomes
                // the button caption.
                dgvFsvSupportInfo.Rows.Add(fsvSupportInfo.moduleName, fsvSupportInfo.moduleDesc, "Config");
                // Adding new rows is disabled, so the row just added is the last one, with no
                // blank placeholder row after it.
                dgvFsvSupportInfo.Rows[dgvFsvSupportInfo.Rows.Count - 1].Tag = fsvSupportInfo.subDeviceId;
            }
        }

        private void cboGroupId_SelectedIndexChanged(object sender, EventArgs e)
        {
            int groupId;
            if (int.TryParse(cboGroupId.SelectedItem.ToString(), out groupId))
            {
                GroupIndexChanged?.Invoke(this, groupId);
            }
        }

        private void btnFlexApply_Click(object sender, EventArgs e)
        {
            UpdateTopology?.Invoke(this, Convert.ToInt32(cboGroupId.SelectedItem.ToString()));
        }

        private void btnShowDevicesRecord_Click(object sender, EventArgs e)
        {
            ShowDevicesRecord?.Invoke(this, Convert.ToInt32(cboGroupId.SelectedItem.ToString()));
        }

        internal int GetSelectedGroupId()
        {
            // Reads the selected id by index; for int items this equals SelectedItem.
            return Convert.ToInt32(cboGroupId.Items[cboGroupId.SelectedIndex]);
        }

        /// <summary>
        /// rowIndex is the one sent in FsvSettingClickedEventArgs, and it stays valid only until
        /// UpdateFsvSupportInfo clears and rebuilds the rows.
        /// </summary>
        internal void UpdateDataGridRowState(int rowIndex, bool isModified)
        {
            if (isModified)
            {
                dgvFsvSupportInfo.Rows[rowIndex].Cells[ColumnNameFsvSettingState].Value = "Modified";
            }
            else
            {
                dgvFsvSupportInfo.Rows[rowIndex].Cells[ColumnNameFsvSettingState].Value = "";
            }
        }

        /// <summary>
        /// Blanks the State cell of every row, so all rows show as unmodified.
        /// </summary>
        internal void ResetFsvModificationState()
        {
            foreach (DataGridViewRow row in dgvFsvSupportInfo.Rows)
            {
                row.Cells[ColumnNameFsvSettingState].Value = "";
            }
        }

        public struct FsvSettingClickedEventArgs
        {
            public int subDeviceId;
            public int rowIndex;
        }
    }
}
