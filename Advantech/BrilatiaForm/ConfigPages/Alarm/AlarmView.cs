/*
 * Shows the alarm settings as a grid with one row per alarm and turns the user's clicks and edits
 * into events for the presenter, which calls back to fill or correct the cells. The channel cells
 * hold text that is both shown and parsed back, so GetAllAlarmSetting can rebuild each
 * AlarmSettingInfo from the grid alone. Each value cell keeps its last accepted text in its Tag,
 * which is what ResetSeletedCell puts back after a rejected edit. The presenter fills the rows
 * first with InitialAlarmTable, then UpdateAlarmTable, and later UpdateAlarmStatus on each
 * TimerTick, whose interval and running state it also sets.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.BrilatiaForm.ConfigPages.Alarm
{
    /// <summary>
    /// The alarm page (the view of AlarmPres): one row per alarm with its enable, its type, the
    /// input channel and value that trigger it, the output channel and value it writes, and its
    /// state. A channel cell reads "G&lt;group&gt; / S&lt;slot&gt;: &lt;type&gt; / CH&lt;channel&gt;";
    /// clicking it raises InputDevice or OutputDevice, editing a value raises InputValue or
    /// OutputValue with the channel cell of the same side.
    /// </summary>
    public class AlarmView : UserControl, IAlarmView
    {
        /// <summary>
        /// The info argument is the text of the channel cell, and rowIndex and columnIndex name the
        /// cell that was clicked, so the handler can answer with UpdateIOButtonInfo for that same
        /// cell.
        /// </summary>
        public delegate void EventHandler_InputDevice(string info, int rowIndex, int columnIndex);
        public delegate void EventHandler_OutputDevice(string info, int rowIndex, int columnIndex);
        /// <summary>
        /// For value edits, info is the channel cell on the same side of the row and value is the
        /// edited text. The indexes point at the value cell, which ResetSeletedCell takes to undo
        /// the edit.
        /// </summary>
        public delegate void EventHandler_InputValue(string info, string value, int rowIndex, int columnIndex);
        public delegate void EventHandler_OutputValue(string info, string value, int rowIndex, int columnIndex);

        public event EventHandler_InputDevice InputDevice;
        public event EventHandler_OutputDevice OutputDevice;
        public event EventHandler_InputValue InputValue;
        public event EventHandler_OutputValue OutputValue;
        /// <summary>
        /// Carries the index of the row whose Reset button was clicked.
        /// </summary>
        public event EventHandler<int> ResetSingleAlarm;
        public event EventHandler UpdateTopology;
        public event EventHandler ShowDevicesRecord;
        public event EventHandler SaveAlarmSetting;
        public event EventHandler LoadAlarmSetting;
        public event EventHandler TimerTick;

        /// <summary>
        /// These must follow the order of Columns.Add in InitializeComponent. Each value column
        /// sits just after its channel column, because SetChannelCell and UpdateIOButtonInfo reach
        /// the value cell as column + 1.
        /// </summary>
        private const int COL_INDEX = 0, COL_ENABLE = 1, COL_TYPE = 2, COL_INPUT = 3, COL_INPUT_VALUE = 4,
            COL_OUTPUT = 5, COL_OUTPUT_VALUE = 6, COL_STATUS = 7, COL_RESET = 8;
        // the alarm types in the order of their numbers: the input at or over its value, at or under it
        private static readonly string[] AlarmTypeNames = { "High (>=)", "Low (<=)" };
        private const string StatusAlarm = "Alarm", StatusNormal = "Normal";

        private DataGridView gridAlarm;
        private Label lblTopologyStatus;
        private Timer timerPolling;

        public AlarmView()
        {
            InitializeComponent();
        }

        public void ShowMessage(bool isError, string message)
        {
            MessageBox.Show(message, isError ? "Error" : "Information", MessageBoxButtons.OK,
                isError ? MessageBoxIcon.Error : MessageBoxIcon.Information);
        }

        public void UpdateTopologyStatus(string status)
        {
            lblTopologyStatus.Text = "Topology: " + status;
        }

        /// <summary>
        /// inputInfo and outputInfo are the AlarmDeviceInfo of the first input and output device
        /// (channel 0 of each is the default), or null when there is none.
        /// </summary>
        public void InitialAlarmTable(int alarmCount, object inputInfo, object outputInfo)
        {
            // Rows.Add(int) throws for a count below 1, so zero alarms leaves the grid empty
            // instead.
            gridAlarm.Rows.Clear();
            if (alarmCount > 0)
                gridAlarm.Rows.Add(alarmCount);
            // Gives every new row its default contents.
            ResetAlarmTable(inputInfo, outputInfo);
        }

        public void ResetAlarmTable(object inputInfo, object outputInfo)
        {
            // Every row goes back to disabled, the first alarm type, channel 0 of the given device
            // and a value of 0 in that device's format, with a status of Normal.
            foreach (DataGridViewRow row in gridAlarm.Rows)
            {
                row.Cells[COL_INDEX].Value = row.Index.ToString();
                row.Cells[COL_ENABLE].Value = false;
                row.Cells[COL_TYPE].Value = AlarmTypeNames[0];
                SetChannelCell(row, COL_INPUT, inputInfo);
                SetChannelCell(row, COL_OUTPUT, outputInfo);
                row.Cells[COL_STATUS].Value = StatusNormal;
                row.Cells[COL_RESET].Value = "Reset";
            }
        }

        public void UpdateAlarmTable(List<AlarmSettingInfo> settings)
        {
            foreach (AlarmSettingInfo setting in settings)
            {
                // Settings whose index has no row are skipped. When two settings share an index,
                // the later one wins.
                if (setting.index < 0 || setting.index >= gridAlarm.Rows.Count)
                    continue;
                DataGridViewRow row = gridAlarm.Rows[setting.index];
                row.Cells[COL_ENABLE].Value = setting.isEnable;
                // An alarmType out of range falls back to the first name, so a type of 5 shows as
                // "High (>=)".
                row.Cells[COL_TYPE].Value = AlarmTypeNames[setting.alarmType >= 0 && setting.alarmType < AlarmTypeNames.Length ? setting.alarmType : 0];
                // Only the slot name goes into the text. GetAllAlarmSetting later recovers the
                // slot number from that name.
                row.Cells[COL_INPUT].Value = ChannelText(setting.inputGroupId, setting.inputSlotName, setting.inputChannel);
                SetValueCell(row.Cells[COL_INPUT_VALUE], setting.inputValue, setting.inputValueFormat);
                row.Cells[COL_OUTPUT].Value = ChannelText(setting.outputGroupId, setting.outputSlotName, setting.outputChannel);
                SetValueCell(row.Cells[COL_OUTPUT_VALUE], setting.outputValue, setting.outputValueFormat);
            }
        }

        /// <summary>
        /// Shows the channel picked for a channel cell; its value cell takes the channel's format.
        /// </summary>
        public void UpdateIOButtonInfo(int rowIndex, int columnIndex, string info, string valueFormat)
        {
            // columnIndex is a channel column, so columnIndex + 1 is its value cell.
            DataGridViewRow row = gridAlarm.Rows[rowIndex];
            row.Cells[columnIndex].Value = info;
            DataGridViewCell valueCell = row.Cells[columnIndex + 1];
            double value;
            // Keeps the number already in the value cell and shows it in the new format, so
            // "12.34" becomes "12" under format "0". Text that does not parse gives 0.
            double.TryParse(Convert.ToString(valueCell.Value), out value);
            SetValueCell(valueCell, value, valueFormat);
        }

        /// <summary>
        /// Puts back the last value the cell held before the rejected edit.
        /// </summary>
        public void ResetSeletedCell(int rowIndex, int columnIndex)
        {
            DataGridViewCell cell = gridAlarm.Rows[rowIndex].Cells[columnIndex];
            // The Tag holds the text that SetValueCell last wrote, or that the last edit
            // CellEndEdit kept.
            cell.Value = cell.Tag;
        }

        public void UpdateAlarmStatus(List<bool> listStatus)
        {
            // Stops at whichever is shorter, the status list or the rows. Rows past the end of the
            // list keep their old status.
            for (int i = 0; i < listStatus.Count && i < gridAlarm.Rows.Count; i++)
                gridAlarm.Rows[i].Cells[COL_STATUS].Value = listStatus[i] ? StatusAlarm : StatusNormal;
        }

        public void ResetSingleAlarmStatus(int alarmIndex)
        {
            if (alarmIndex >= 0 && alarmIndex < gridAlarm.Rows.Count)
                gridAlarm.Rows[alarmIndex].Cells[COL_STATUS].Value = StatusNormal;
        }

        public List<AlarmSettingInfo> GetAllAlarmSetting()
        {
            List<AlarmSettingInfo> settings = new List<AlarmSettingInfo>();
            foreach (DataGridViewRow row in gridAlarm.Rows)
            {
                AlarmSettingInfo setting = new AlarmSettingInfo();
                setting.index = row.Index;
                setting.isEnable = Convert.ToBoolean(row.Cells[COL_ENABLE].Value);
                // Text that matches no type name gives IndexOf -1, which Math.Max turns into type
                // 0.
                setting.alarmType = Math.Max(0, Array.IndexOf(AlarmTypeNames, Convert.ToString(row.Cells[COL_TYPE].Value)));
                // Empty or malformed channel text leaves the group, slot and channel at -1 and the
                // slot name empty.
                ParseChannelText(Convert.ToString(row.Cells[COL_INPUT].Value), out setting.inputGroupId, out setting.inputSlot, out setting.inputSlotName, out setting.inputChannel);
                setting.inputValueFormat = row.Cells[COL_INPUT_VALUE].Style.Format;
                // An unparsable value leaves 0 in the setting, and the format is taken from the
                // cell style that SetValueCell set.
                double.TryParse(Convert.ToString(row.Cells[COL_INPUT_VALUE].Value), out setting.inputValue);
                ParseChannelText(Convert.ToString(row.Cells[COL_OUTPUT].Value), out setting.outputGroupId, out setting.outputSlot, out setting.outputSlotName, out setting.outputChannel);
                setting.outputValueFormat = row.Cells[COL_OUTPUT_VALUE].Style.Format;
                double.TryParse(Convert.ToString(row.Cells[COL_OUTPUT_VALUE].Value), out setting.outputValue);
                settings.Add(setting);
            }
            return settings;
        }

        /// <summary>
        /// Windows Forms rejects an interval below 1 ms with an ArgumentOutOfRangeException.
        /// </summary>
        public void SetTimerInterval(int interval)
        {
            timerPolling.Interval = interval;
        }

        public void SetTimerStatus(bool enable)
        {
            // Starts or stops the Tick events that raise TimerTick.
            timerPolling.Enabled = enable;
        }

        private static string ChannelText(int groupId, string slotName, int channel)
        {
            // For group 1, slot name "S2: X" and channel 3, this gives "G1 / S2: X / CH3", which
            // ParseChannelText splits back on " / ".
            return string.Format("G{0} / {1} / CH{2}", groupId, slotName, channel);
        }

        private static void SetChannelCell(DataGridViewRow row, int column, object deviceInfo)
        {
            // Null, or anything that is not an AlarmDeviceInfo, gives an empty channel cell and a
            // value of 0 in format "0".
            if (deviceInfo is AlarmDeviceInfo)
            {
                AlarmDeviceInfo info = (AlarmDeviceInfo)deviceInfo;
                row.Cells[column].Value = ChannelText(info.groupId, info.slotName, 0);
                SetValueCell(row.Cells[column + 1], 0, info.valueFormat);
            }
            else
            {
                row.Cells[column].Value = "";
                SetValueCell(row.Cells[column + 1], 0, "0");
            }
        }

        private static void SetValueCell(DataGridViewCell cell, double value, string format)
        {
            // A null or empty format falls back to "0", so 3.7 shows as "4".
            string valueFormat = string.IsNullOrEmpty(format) ? "0" : format;
            cell.Style.Format = valueFormat;
            cell.Value = value.ToString(valueFormat);
            // Storing the formatted text as the Tag makes it the value that ResetSeletedCell
            // restores.
            cell.Tag = cell.Value;
        }

        private static void ParseChannelText(string text, out int groupId, out int slot, out string slotName, out int channel)
        {
            // These defaults of -1 are what text without exactly three parts returns.
            groupId = slot = channel = -1;
            slotName = "";
            // "G1 / S2: X / CH3" splits into "G1", "S2: X" and "CH3", giving group 1, slot 2 (the
            // characters between the first one and the colon) and channel 3. Once the text has
            // three parts, a number that fails to parse comes out as 0, because int.TryParse
            // writes 0 on failure.
            string[] parts = text.Split(new[] { " / " }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length != 3)
                return;
            int.TryParse(parts[0].Replace("G", ""), out groupId);
            slotName = parts[1];
            int colon = parts[1].IndexOf(':');
            // A colon at index 0 or 1 has no digits before it, so the slot stays -1.
            if (colon > 1)
                int.TryParse(parts[1].Substring(1, colon - 1), out slot);
            int.TryParse(parts[2].Replace("CH", ""), out channel);
        }

        private void gridAlarm_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row come with row index -1.
            if (e.RowIndex < 0)
                return;
            // The button cells show this text, so it is the channel text that the handlers
            // receive.
            string info = Convert.ToString(gridAlarm.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
            if (e.ColumnIndex == COL_INPUT && InputDevice != null)
                InputDevice(info, e.RowIndex, e.ColumnIndex);
            else if (e.ColumnIndex == COL_OUTPUT && OutputDevice != null)
                OutputDevice(info, e.RowIndex, e.ColumnIndex);
            else if (e.ColumnIndex == COL_RESET && ResetSingleAlarm != null)
                ResetSingleAlarm(this, e.RowIndex);
        }

        private void gridAlarm_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            DataGridViewRow row = gridAlarm.Rows[e.RowIndex];
            // The edited cell still holds the text the user typed, before any handler resets it.
            string value = Convert.ToString(row.Cells[e.ColumnIndex].Value);
            if (e.ColumnIndex == COL_INPUT_VALUE && InputValue != null)
                InputValue(Convert.ToString(row.Cells[COL_INPUT].Value), value, e.RowIndex, e.ColumnIndex);
            else if (e.ColumnIndex == COL_OUTPUT_VALUE && OutputValue != null)
                OutputValue(Convert.ToString(row.Cells[COL_OUTPUT].Value), value, e.RowIndex, e.ColumnIndex);
            // a value the handler did not reset is the cell's last valid value from now on
            if (e.ColumnIndex == COL_INPUT_VALUE || e.ColumnIndex == COL_OUTPUT_VALUE)
                row.Cells[e.ColumnIndex].Tag = row.Cells[e.ColumnIndex].Value;
        }

        /// <summary>
        /// Builds the whole control in code. The four buttons raise the presenter's events, and the
        /// grid's columns are added in the order of the COL_ constants. The grid is added before
        /// the button panel, so docking places the Top panel first and the Fill grid takes the
        /// space below it. The timer ticks every 1000 ms until SetTimerInterval changes that.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            FlowLayoutPanel panelButtons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            panelButtons.Controls.Add(NewButton("Update Topology", (s, e) => { if (UpdateTopology != null) UpdateTopology(this, EventArgs.Empty); }));
            panelButtons.Controls.Add(NewButton("Devices Record", (s, e) => { if (ShowDevicesRecord != null) ShowDevicesRecord(this, EventArgs.Empty); }));
            panelButtons.Controls.Add(NewButton("Load Setting", (s, e) => { if (LoadAlarmSetting != null) LoadAlarmSetting(this, EventArgs.Empty); }));
            panelButtons.Controls.Add(NewButton("Apply Setting", (s, e) => { if (SaveAlarmSetting != null) SaveAlarmSetting(this, EventArgs.Empty); }));
            lblTopologyStatus = new Label { AutoSize = true, Margin = new Padding(8, 8, 3, 3), Text = "Topology: " };
            panelButtons.Controls.Add(lblTopologyStatus);

            gridAlarm = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false };
            gridAlarm.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "No.", ReadOnly = true, Width = 40 });
            gridAlarm.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "Enable", Width = 50 });
            DataGridViewComboBoxColumn columnType = new DataGridViewComboBoxColumn { HeaderText = "Type", Width = 90 };
            columnType.Items.AddRange(AlarmTypeNames);
            gridAlarm.Columns.Add(columnType);
            gridAlarm.Columns.Add(new DataGridViewButtonColumn { HeaderText = "Input", Width = 200 });
            gridAlarm.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Input Value", Width = 80 });
            gridAlarm.Columns.Add(new DataGridViewButtonColumn { HeaderText = "Output", Width = 200 });
            gridAlarm.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Output Value", Width = 80 });
            gridAlarm.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Status", ReadOnly = true, Width = 60 });
            gridAlarm.Columns.Add(new DataGridViewButtonColumn { HeaderText = "", Width = 60 });
            gridAlarm.CellContentClick += new DataGridViewCellEventHandler(gridAlarm_CellContentClick);
            gridAlarm.CellEndEdit += new DataGridViewCellEventHandler(gridAlarm_CellEndEdit);

            timerPolling = new Timer { Interval = 1000 };
            timerPolling.Tick += (s, e) => { if (TimerTick != null) TimerTick(this, EventArgs.Empty); };

            this.Controls.Add(gridAlarm);
            this.Controls.Add(panelButtons);
            this.Name = "AlarmView";
            this.Size = new Size(900, 400);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Makes an auto-sized button that runs the given click handler.
        /// </summary>
        private static Button NewButton(string text, EventHandler click)
        {
            Button button = new Button { Text = text, AutoSize = true };
            button.Click += click;
            return button;
        }
    }
}
