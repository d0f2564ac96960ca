/*
 * Lists EtherCAT sub-devices in a grid, one row per DevicePdoAssignment, and lets the user choose
 * a mapping or open slot configuration. InitView builds the rows and stores a DeviceInfoInTag in
 * each row's Tag with the sub-device id and capability flags. The painting, hover, click and
 * update handlers all cast that Tag back, so they depend on every row having been created by
 * InitView. The Slots column is drawn by hand as a "Config" button with a hover tint, and hover
 * state lives in _hoveredCell between the enter, leave and paint handlers. The Config click and
 * the Update button hand data out through SlotsButtonClickEvent and UpdateEniSettingEvent, and
 * UpdatePdoMapping writes a new mapping back into one row.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using static Advantech.BrilatiaForm.ConfigPages.PdoAssignmentSetting.PdoAssignmentView;

namespace Advantech.BrilatiaForm.ConfigPages.PdoAssignmentSetting
{
    public partial class PdoAssignmentView : UserControl, IPdoAssignmentView
    {
        /// <summary>
        /// Cell in the Slots column currently under the mouse; it is set only for rows whose device
        /// supports slots and is null once the mouse leaves.
        /// </summary>
        private DataGridViewCell _hoveredCell;

        /// <summary>
        /// Each string is both the column Name and its DataPropertyName, and every cell lookup by
        /// name uses these fields.
        /// </summary>
        string columnTitleDeviceName = "DeviceName";
        string columnTitleMapping = "Mapping";
        string columnTitleSlots = "Slots";

        /// <summary>
        /// The handler returns a bool, but the Update click ignores the result.
        /// </summary>
        public event EventHandler_UpdateEniSetting UpdateEniSettingEvent;
        public delegate bool EventHandler_UpdateEniSetting(List<DevicePdoAssignment> devicePdoAssignmentList);

        public event EventHandler_SlotsButtonClick SlotsButtonClickEvent;
        public delegate void EventHandler_SlotsButtonClick(int subDeviceId);

        public PdoAssignmentView()
        {
            InitializeComponent();

            // With AllowUserToAddRows off there is no placeholder new row, which would have a null
            // Tag and make the casts to DeviceInfoInTag in the handlers fail.
            dgvEcatMapping.AutoGenerateColumns = false;
            dgvEcatMapping.AllowUserToAddRows = false;
            dgvEcatMapping.RowHeadersVisible = false;
            dgvEcatMapping.AllowUserToResizeRows = false;


            // Widths 130 + 320 + 80 = 530 px fit inside the 556 px grid.
            DataGridViewTextBoxColumn deviceName = new DataGridViewTextBoxColumn() { Name = columnTitleDeviceName, HeaderText = "Device Name", DataPropertyName = columnTitleDeviceName, Width = 130, SortMode = DataGridViewColumnSortMode.NotSortable, ReadOnly = true };
            DataGridViewTextBoxColumn mapping = new DataGridViewTextBoxColumn() { Name = columnTitleMapping, HeaderText = columnTitleMapping, DataPropertyName = columnTitleMapping, Width = 320, SortMode = DataGridViewColumnSortMode.NotSortable, ReadOnly = true };
            DataGridViewButtonColumn slots = new DataGridViewButtonColumn() { Name = columnTitleSlots, HeaderText = columnTitleSlots, DataPropertyName = columnTitleSlots, Width = 80, SortMode = DataGridViewColumnSortMode.NotSortable, ReadOnly = true };
            dgvEcatMapping.Columns.Add(deviceName);
            dgvEcatMapping.Columns.Add(mapping);
            dgvEcatMapping.Columns.Add(slots);
        }

        private void dgvEcatMapping_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only the button column is drawn by hand; RowIndex -1 is the header row, which keeps
            // default painting.
            if (dgvEcatMapping.Columns[e.ColumnIndex] as DataGridViewButtonColumn is not null)
            {
                if (e.RowIndex >= 0)
                {
                    bool isSupportedSlots = ((DeviceInfoInTag)dgvEcatMapping.Rows[e.RowIndex].Tag).IsSupportedSlots;
                    // Marking the event handled stops the grid's own button and Value text from
                    // being drawn, so the cell shows only what is painted below.
                    e.Handled = true;
                    e.PaintBackground(e.CellBounds, true);

                    Color focusColor = Color.FromArgb(229, 241, 251);
                    if (isSupportedSlots)
                    {
                        // Tinted only when the mouse is inside this cell right now and this row is
                        // the hovered one; after a mouse leave, _hoveredCell is null, so the
                        // comparison fails and the cell paints light gray.
                        Color backColor = e.CellBounds.Contains(dgvEcatMapping.PointToClient(Control.MousePosition)) &&
                            e.RowIndex == _hoveredCell?.RowIndex ? focusColor : Color.LightGray;

                        using (SolidBrush cellForeBrush = new SolidBrush(Color.Black))
                        {
                            e.Graphics.FillRectangle(new SolidBrush(backColor), e.CellBounds);
                            StringFormat sf = new StringFormat()
                            {
                                Alignment = StringAlignment.Center,
                                LineAlignment = StringAlignment.Center
                            };
                            e.Graphics.DrawString("Config", e.CellStyle.Font, cellForeBrush, e.CellBounds, sf);
                        }

                        // Draw button border
                        ControlPaint.DrawBorder(e.Graphics, e.CellBounds, Color.DarkGray, ButtonBorderStyle.Solid);
                    } 
                    else
                    {
                        // Devices without slot support get a plain white cell, so no button
                        // appears.
                        using (SolidBrush cellForeBrush = new SolidBrush(Color.White))
                        {
                            e.Graphics.FillRectangle(cellForeBrush, e.CellBounds);
                        }
                    }


                }
            }
        }

        private void dataGridView1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvEcatMapping.Columns[e.ColumnIndex] as DataGridViewButtonColumn is not null)
            {
                if (e.RowIndex >= 0)
                {
                    bool isSupportedSlots = ((DeviceInfoInTag)dgvEcatMapping.Rows[e.RowIndex].Tag).IsSupportedSlots;
                    if (dgvEcatMapping.Columns[e.ColumnIndex] as DataGridViewButtonColumn is not null && isSupportedSlots)
                    {
                        // Invalidating makes CellPainting run again for this cell so it can draw
                        // the hover tint.
                        _hoveredCell = dgvEcatMapping[e.ColumnIndex, e.RowIndex];
                        dgvEcatMapping.InvalidateCell(e.ColumnIndex, e.RowIndex);
                    }
                }
            }
        }

        private void dataGridView1_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Revert back to normal color when the mouse is moved away.
            if (_hoveredCell != null)
            {
                // The repaint happens later, after _hoveredCell has been cleared, so the cell is
                // redrawn gray.
                dgvEcatMapping.InvalidateCell(_hoveredCell.ColumnIndex, _hoveredCell.RowIndex);
                _hoveredCell = null;
            }
        }

        private void dgvEcatMapping_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on header cells or other columns are ignored.
            if (dgvEcatMapping.Columns[e.ColumnIndex] as DataGridViewButtonColumn is not null && e.RowIndex >= 0)
            {
                DeviceInfoInTag clickedInfo = (DeviceInfoInTag)dgvEcatMapping.Rows[e.RowIndex].Tag;
                int subDeviceId = clickedInfo.SubDeviceId;
                // White cells of devices without slot support do nothing when clicked, and nothing
                // is raised if no handler is attached.
                if (clickedInfo.IsSupportedSlots && SlotsButtonClickEvent is not null)
                {
                    SlotsButtonClickEvent(subDeviceId);
                }
            }
        }

        private void dgvEcatMapping_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvEcatMapping.Columns[e.ColumnIndex] as DataGridViewButtonColumn is not null)
            {
                bool isSupportedSlots = ((DeviceInfoInTag)dgvEcatMapping.Rows[e.RowIndex].Tag).IsSupportedSlots;
                return;
            }
        }

        /// <summary>
        /// Scans rows for the first one whose Tag has a matching SubDeviceId, sets its Mapping
        /// value and stops; if no row matches, the grid is unchanged.
        /// </summary>
        public void UpdatePdoMapping(int subDeviceId, string currentPdoMapping)
        {
            foreach (DataGridViewRow row in dgvEcatMapping.Rows)
            {
                int tmpSubDeviceId = ((DeviceInfoInTag)row.Tag).SubDeviceId;
                if (tmpSubDeviceId == subDeviceId)
                {
                    row.Cells[columnTitleMapping].Value = currentPdoMapping;
                    return;
                }
            }
        }

        public void ShowMessage(string msg, bool isError)
        {
            if (isError)
            {
                MessageBox.Show(msg, "EtherCat Mapping", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            else
            {
                MessageBox.Show(msg, "EtherCat Mapping", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Rows are appended without clearing existing ones, so each call adds another full set.
        /// </summary>
        public void InitView(List<DevicePdoAssignment> devicePdoAssignmentList)
        {
            foreach (DevicePdoAssignment info in devicePdoAssignmentList)
            {
                // The flags are copied into the row Tag here, and later handlers read them from
                // there.
                DeviceInfoInTag infoInTag = new DeviceInfoInTag() { SubDeviceId = info.SubDeviceId, IsSupportedPreDefine = info.IsSupportedPreDefine, IsSupportedSlots = info.IsSupportedSlots };
                int rIdx = dgvEcatMapping.Rows.Add();
                DataGridViewRow row = dgvEcatMapping.Rows[rIdx];
                row.Cells[columnTitleDeviceName].Value = info.DeviceName;
                row.Tag = infoInTag;

                // Slots starts empty for every device; only slot-capable devices get "Config"
                // below, though the painted text comes from CellPainting.
                row.Cells[columnTitleSlots].Value = "";
                row.Cells[columnTitleSlots].ReadOnly = true;

                if (info.IsSupportedPreDefine)
                {
                    // For pre-defined mappings the text cell is swapped for a combo box; ReadOnly
                    // is set after the swap because it applies to the new cell instance.
                    DataGridViewComboBoxCell comboboxCell = new DataGridViewComboBoxCell();
                    // With no options, the combo box stays empty and its Value is never set.
                    if (info.PreDefineOption != null)
                    {
                        comboboxCell.Items.AddRange(info.PreDefineOption);
                        comboboxCell.Value = info.CurrentMapping;
                    }

                    row.Cells[columnTitleMapping] = comboboxCell;
                    row.Cells[columnTitleMapping].ReadOnly = false;
                }
                else if (info.IsSupportedSlots)
                {
                    row.Cells[columnTitleMapping].Value = info.CurrentMapping;
                    row.Cells[columnTitleSlots].Value = "Config";
                }
                else
                {
                    row.Cells[columnTitleMapping].Value = info.CurrentMapping;
                    row.Cells[columnTitleMapping].ReadOnly = true;
                }
            }
        }

        /// <summary>
        /// Builds a fresh list from the grid's current contents rather than reusing the list given
        /// to InitView; options such as PreDefineOption are not copied back.
        /// </summary>
        private void btnUpdateEniSetting_Click(object sender, System.EventArgs e)
        {
            List<DevicePdoAssignment> devicePdoAssignmentList = new List<DevicePdoAssignment>();
            foreach (DataGridViewRow row in dgvEcatMapping.Rows)
            {
                DevicePdoAssignment devicePdoAssignment = new DevicePdoAssignment();
                devicePdoAssignment.DeviceName = row.Cells[columnTitleDeviceName].Value.ToString();
                DeviceInfoInTag infoInTag = (DeviceInfoInTag)row.Tag;
                devicePdoAssignment.SubDeviceId = infoInTag.SubDeviceId;

                // The checks are exclusive: a row flagged for both pre-define and slots goes out
                // with only IsSupportedPreDefine true and the combo box value as its mapping.
                if (infoInTag.IsSupportedPreDefine)
                {
                    DataGridViewComboBoxCell cell = ((DataGridViewComboBoxCell)row.Cells[columnTitleMapping]);
                    devicePdoAssignment.IsSupportedPreDefine = true;
                    devicePdoAssignment.CurrentMapping = cell.Value.ToString();
                }
                else if (infoInTag.IsSupportedSlots)
                {
                    devicePdoAssignment.IsSupportedSlots = true;
                    devicePdoAssignment.CurrentMapping = row.Cells[columnTitleMapping].Value.ToString();
                }
                else
                {
                    devicePdoAssignment.CurrentMapping = row.Cells[columnTitleMapping].Value.ToString();
                }
                devicePdoAssignmentList.Add(devicePdoAssignment);
            }

            // Raised only when a handler is attached.
            if (UpdateEniSettingEvent is not null)
            {
                UpdateEniSettingEvent(devicePdoAssignmentList);
            }
        }
    }
}
