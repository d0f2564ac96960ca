/*
 * Shows a dialog that compares two lists of device entries row by row in a grid. An entry whose
 * fields differ is drawn in red, with the reason as a tooltip on both name cells. The lists are
 * paired by position, and the shorter one is padded with an empty entry. An optional bottom button
 * empties the grid and raises ClearFlexibleModeConfigFile, leaving it to subscribers to act on the
 * request.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.BrilatiaForm
{
    public partial class FormSubDeviceCompareTable : Form
    {
        /// <summary>
        /// Each title is used as the column's Name, HeaderText and DataPropertyName.
        /// </summary>
        private string columnTitleCurrentDev = "Current Device";
        private string columnTitleStoredDevice = "Stored Device";
        private string columnTitleIndex = "Index";

        public delegate void EventHandler_ClearFlexibleModeConfigFile();
        /// <summary>
        /// Raised by the clear button after the grid rows have been removed. Nothing happens when
        /// there are no subscribers.
        /// </summary>
        public event EventHandler_ClearFlexibleModeConfigFile ClearFlexibleModeConfigFile;

        public FormSubDeviceCompareTable(List<FmDeviceInfo> storedDeviceList, List<FmDeviceInfo> currentDeviceList, bool enableClearButton = true)
        {
            InitializeComponent();
            // The lists are passed in the reverse of the parameter order. Inside
            // InitializeDataGridView, storedDeviceList therefore holds this constructor's current
            // list, and together with the Rows.Add order the "Current Device" column receives the
            // current names.
            InitializeDataGridView(currentDeviceList, storedDeviceList);
            if (enableClearButton) InitializeClearButton();
           
            StartPosition = FormStartPosition.CenterScreen;
        }

        private void InitializeDataGridView(List<FmDeviceInfo> storedDeviceList, List<FmDeviceInfo> currentDeviceList)
        {

            // If either list is null, the method returns before any column is created, so the grid
            // is left with no columns.
            if (storedDeviceList == null) return;
            if (currentDeviceList == null) return;


            InitializeDataGridViewColumn(dgvCompareTable);
            FmDeviceInfo emptyData = new FmDeviceInfo();

            // One row is made for each position in the longer list. For example, with 3 entries
            // against 2, row 2 compares the third entry with emptyData.
            int maxCount = Math.Max(storedDeviceList.Count, currentDeviceList.Count);

            for (int i = 0; i < maxCount; i++)
            {
                FmDeviceInfo storedDev = i < storedDeviceList.Count ? storedDeviceList[i] : emptyData;
                FmDeviceInfo currentDev = i < currentDeviceList.Count ? currentDeviceList[i] : emptyData;

                dgvCompareTable.Rows.Add(i, storedDev.deviceName, currentDev.deviceName);

                string compareStatus = CheckIfMatch(storedDev, currentDev);

                // The grid starts empty and AllowUserToAddRows is off, so Rows[i] is the row that
                // was just added.
                if (compareStatus != "Match")
                {
                    dgvCompareTable.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                    dgvCompareTable.Rows[i].Cells[1].ToolTipText = compareStatus;
                    dgvCompareTable.Rows[i].Cells[2].ToolTipText = compareStatus;
                }




            }
        }

        /// <summary>
        /// Fields are compared in a fixed order: name, product code, revision, PDO assignment. The
        /// first one that differs decides the message. "Match" is returned only when all four are
        /// equal.
        /// </summary>
        private string CheckIfMatch(FmDeviceInfo storedDevice, FmDeviceInfo currentDevice)
        {
            if (storedDevice.deviceName != currentDevice.deviceName) return "Module name does not match";
            if (storedDevice.productCode != currentDevice.productCode) return "Product code does not match";
            if(storedDevice.revisionNumber != currentDevice.revisionNumber) return "Revision number does not match";
            if(storedDevice.pdoAssign != currentDevice.pdoAssign) return "PDO assignment does not match";

            return "Match";
        }

        private void InitializeDataGridViewColumn(DataGridView dgvCompareTable)
        {
            // Columns are built by hand and binding does not add its own, so the cell order is set
            // by the Columns.Add calls below.
            dgvCompareTable.AutoGenerateColumns = false;
            dgvCompareTable.AllowUserToAddRows = false;
            dgvCompareTable.RowHeadersVisible = false;
            dgvCompareTable.AllowUserToResizeRows = false;
            dgvCompareTable.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvCompareTable.MultiSelect = false;
            dgvCompareTable.AllowUserToAddRows = false;
            dgvCompareTable.CellBorderStyle = DataGridViewCellBorderStyle.None;

            DataGridViewTextBoxColumn indexColumn = new DataGridViewTextBoxColumn
            {
                Name = columnTitleIndex,
                HeaderText = columnTitleIndex,
                DataPropertyName = columnTitleIndex,
                Width = 50,
                SortMode = DataGridViewColumnSortMode.NotSortable,
                ReadOnly = true
            };



            DataGridViewTextBoxColumn currentDeviceColumn = new DataGridViewTextBoxColumn
            {
                Name = columnTitleCurrentDev,
                HeaderText = columnTitleCurrentDev,
                DataPropertyName = columnTitleCurrentDev,
                Width = 130,
                SortMode = DataGridViewColumnSortMode.NotSortable,
                ReadOnly = true
            };
            DataGridViewTextBoxColumn storedDeviceColumn = new DataGridViewTextBoxColumn
            {
                Name = columnTitleStoredDevice,
                HeaderText = columnTitleStoredDevice,
                DataPropertyName = columnTitleStoredDevice,
                Width = 130,
                SortMode = DataGridViewColumnSortMode.NotSortable,
                ReadOnly = true
            };

            // The add order makes cell 0 the index, cell 1 the current device and cell 2 the
            // stored device. The tooltips above rely on this.
            dgvCompareTable.Columns.Add(indexColumn);
            dgvCompareTable.Columns.Add(currentDeviceColumn);
            dgvCompareTable.Columns.Add(storedDeviceColumn);

            // Every selection is cleared as soon as it happens, so no row stays highlighted over
            // the red text.
            dgvCompareTable.SelectionChanged += new System.EventHandler(this.dgvCompareTable_SelectionChanged);
        }

        //Clear selection
        private void dgvCompareTable_SelectionChanged(object sender, EventArgs e)
        {
            dgvCompareTable.ClearSelection();
        }

        public void SetDeviceList(ListView listView, List<Tuple<int, string, string>> orders)
        {

        }

        private void InitializeClearButton()
        {

            Button clearBtn = new Button();
            clearBtn.Text = "Clear Config file";
            clearBtn.Dock = DockStyle.Bottom;
            // The rows are cleared before the event is raised, so the table is emptied even when
            // nobody subscribes.
            clearBtn.Click += (s, ev) =>
            {
                dgvCompareTable.Rows.Clear();
                Btn_ClearFlexibleModeConfigFile_Click();

            };

            this.Controls.Add(clearBtn);
        }

        private void ListView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // 使用 Graphics 來自行繪製文字
            Color textColor = e.Item.ForeColor;
            // Draws the sub-item text in its item's ForeColor, centred vertically within the cell
            // bounds.
            TextRenderer.DrawText(e.Graphics, e.SubItem.Text, e.SubItem.Font, e.Bounds, textColor, TextFormatFlags.VerticalCenter);
        }

        private void ListView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // Column 1 gets a darker blue, column 3 gets white, and every other column uses the
            // default blue. The header text is always drawn centred in white.
            Color headerColor = Color.FromArgb(101, 153, 255);
            if (e.ColumnIndex == 1)
                headerColor = Color.FromArgb(101, 105, 224);
            else if (e.ColumnIndex == 3)
                headerColor = Color.FromArgb(255, 255, 255);

            using (Brush brush = new SolidBrush(headerColor))
            {
                e.Graphics.FillRectangle(brush, e.Bounds);
            }

            TextRenderer.DrawText(e.Graphics, e.Header.Text, e.Font, e.Bounds, Color.White, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
        }

        private void Btn_ClearFlexibleModeConfigFile_Click()
        {
            // The null check means the click raises the event only when a handler is attached.
            if (ClearFlexibleModeConfigFile != null) ClearFlexibleModeConfigFile();
        }
    }



}
