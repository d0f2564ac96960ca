/*
 * A user control that holds a Modbus address grid, fixed and flexible radio buttons and five
 * buttons; each click is forwarded as a parameterless event for the owning page to act on. The
 * page fills rows with InitGridViewRow, writes columns with UpdateInfoString and reads cells back
 * through DataGridView. A radio click first switches which parts are editable through
 * SetAddressMode, then raises its event. Every finished cell edit reruns CheckSetting, which
 * paints bad rows and sets ModbusSettingError for the page to read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.ApaxForm;

namespace Advantech.IOUserCtl
{
    /// <summary>
    /// The coupler's Modbus address table: one grid row a slot (switch id, module name, area
    /// "0X"/"4X", start address, length), fixed or flexible mode, and the buttons whose work the
    /// owning page does through the events.
    /// </summary>
    public class ModbusAddressSetting : UserControl
    {
        /// <summary>
        /// These indexes follow the order in which the constructor adds the columns; callers use
        /// them with UpdateInfoString and the grid indexer.
        /// </summary>
        public const int IDX_SWITCHID = 0;
        public const int IDX_MODULENAME = 1;
        public const int IDX_ADDRESSTYPE = 2;
        public const int IDX_STARTADDRESS = 3;
        public const int IDX_LENGTH = 4;
        /// <summary>
        /// Highest address a row may reach: start + length - 1 must not exceed it.
        /// </summary>
        private const int MAX_ADDRESS = 9999;     // the start is sent as area x 10000 + start

        public delegate void EventHandler_ApplyAddressSettingClick();
        public event EventHandler_ApplyAddressSettingClick ApplyAddressSettingClick;
        public delegate void EventHandler_AutoScanClick();
        public event EventHandler_AutoScanClick AutoScanClick;
        public delegate void EventHandler_AutoSetto4XClick();
        public event EventHandler_AutoSetto4XClick AutoSetto4XClick;
        public delegate void EventHandler_SaveClick();
        public event EventHandler_SaveClick SaveClick;
        public delegate void EventHandler_LoadClick();
        public event EventHandler_LoadClick LoadClick;
        public delegate void EventHandler_ModbusAddressSetting_Load();
        public event EventHandler_ModbusAddressSetting_Load ModbusAddressSettingLoad;
        public delegate void EventHandler_RadioBtnFixedClick();
        public event EventHandler_RadioBtnFixedClick RadioBtnFixedClick;
        public delegate void EventHandler_RadioBtnFlexClick();
        public event EventHandler_RadioBtnFlexClick RadioBtnFlexClick;

        private DataGridView dgvAddress;
        private RadioButton rbtnFixed;
        private RadioButton rbtnFlexible;
        private Button btnAutoScan;
        private Button btnAutoSetto4X;
        private Button btnLoad;
        private Button btnSave;
        private Button btnApply;
        /// <summary>
        /// Set by CheckSetting on any failing row; only BackColorPaintToWhite clears it.
        /// </summary>
        private bool m_bSettingError;

        public ModbusAddressSetting()
        {
            this.rbtnFixed = new RadioButton();
            this.rbtnFlexible = new RadioButton();
            this.btnAutoScan = new Button();
            this.btnAutoSetto4X = new Button();
            this.btnLoad = new Button();
            this.btnSave = new Button();
            this.btnApply = new Button();
            this.dgvAddress = new DataGridView();

            this.rbtnFixed.Text = "Fixed";
            this.rbtnFixed.Checked = true;
            this.rbtnFixed.SetBounds(8, 8, 80, 20);
            // Click fires for user clicks, not when SetAddressMode sets Checked from code, so
            // calling SetAddressMode sends no event back to the page.
            this.rbtnFixed.Click += delegate { SetAddressMode(false); if (RadioBtnFixedClick != null) RadioBtnFixedClick(); };
            this.rbtnFlexible.Text = "Flexible";
            this.rbtnFlexible.SetBounds(96, 8, 80, 20);
            this.rbtnFlexible.Click += delegate { SetAddressMode(true); if (RadioBtnFlexClick != null) RadioBtnFlexClick(); };
            // The buttons share one row at y 6, 85 pixels apart from x 184, each 80 wide.
            InitButton(this.btnAutoScan, "Auto Scan", 184, delegate { if (AutoScanClick != null) AutoScanClick(); });
            InitButton(this.btnAutoSetto4X, "Auto Set to 4X", 269, delegate { if (AutoSetto4XClick != null) AutoSetto4XClick(); });
            InitButton(this.btnLoad, "Load", 354, delegate { if (LoadClick != null) LoadClick(); });
            InitButton(this.btnSave, "Save", 439, delegate { if (SaveClick != null) SaveClick(); });
            InitButton(this.btnApply, "Apply", 524, delegate { if (ApplyAddressSettingClick != null) ApplyAddressSettingClick(); });

            DataGridViewComboBoxColumn colType = new DataGridViewComboBoxColumn();
            colType.Items.AddRange(new object[] { "0X", "4X" });
            this.dgvAddress.Columns.Add(NewTextColumn("Switch ID", true));
            this.dgvAddress.Columns.Add(NewTextColumn("Module Name", true));
            // The area column offers only "0X" and "4X"; CheckSetting rejects any other value.
            this.dgvAddress.Columns.Add(colType);
            this.dgvAddress.Columns.Add(NewTextColumn("Start Address", false));
            this.dgvAddress.Columns.Add(NewTextColumn("Length", false));
            colType.HeaderText = "Address Type";
            this.dgvAddress.AllowUserToAddRows = false;
            this.dgvAddress.AllowUserToDeleteRows = false;
            this.dgvAddress.RowHeadersVisible = false;
            this.dgvAddress.SetBounds(8, 40, 595, 540);
            this.dgvAddress.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // A committed edit rechecks the whole table, not just the edited row.
            this.dgvAddress.CellEndEdit += delegate { CheckSetting(); };

            this.Controls.AddRange(new Control[] { this.rbtnFixed, this.rbtnFlexible, this.btnAutoScan, this.btnAutoSetto4X,
                                                   this.btnLoad, this.btnSave, this.btnApply, this.dgvAddress });
            this.Load += delegate { if (ModbusAddressSettingLoad != null) ModbusAddressSettingLoad(); };
            // The control starts in fixed mode: start and length are read-only, and scan, 4X and
            // load are disabled. Save and Apply stay enabled in both modes.
            SetAddressMode(false);
        }

        private void InitButton(Button i_btn, string i_szText, int i_iLeft, EventHandler i_handler)
        {
            i_btn.Text = i_szText;
            i_btn.SetBounds(i_iLeft, 6, 80, 24);
            i_btn.Click += i_handler;
        }

        /// <summary>
        /// Sorting is turned off so rows stay in slot order, which UpdateInfoString's row mapping
        /// and CheckSetting's earlier-row rule depend on.
        /// </summary>
        private static DataGridViewTextBoxColumn NewTextColumn(string i_szHeader, bool i_bReadOnly)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.HeaderText = i_szHeader;
            col.ReadOnly = i_bReadOnly;
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            return col;
        }

        /// <summary>
        /// Returns the grid itself, so the page reads and writes cells directly; those writes do
        /// not trigger CellEndEdit.
        /// </summary>
        public DataGridView DataGridView
        {
            get { return this.dgvAddress; }
        }

        public bool IsFlexible
        {
            get { return this.rbtnFlexible.Checked; }
        }

        /// <summary>
        /// True when the last CheckSetting marked a cell red.
        /// </summary>
        public bool ModbusSettingError
        {
            get { return m_bSettingError; }
        }

        /// <summary>
        /// One row a slot: its index as switch id and its module name ("" for an empty slot).
        /// </summary>
        public void InitGridViewRow(string[] i_szSlotInfo)
        {
            // Each call rebuilds the table. New rows get 0X, start 0 and length 0, and a
            // zero-length row passes CheckSetting.
            this.dgvAddress.Rows.Clear();
            for (int i = 0; i < i_szSlotInfo.Length; i++)
                this.dgvAddress.Rows.Add(i.ToString(), (i_szSlotInfo[i] == null) ? "" : i_szSlotInfo[i], "0X", "0", "0");
        }

        /// <summary>
        /// Writes one column, row i from i_szValues[i].
        /// </summary>
        public void UpdateInfoString(int i_iColumn, string[] i_szValues)
        {
            // Stops at the shorter of the array and the row count; extra values are ignored and
            // extra rows keep their contents.
            for (int i = 0; i < i_szValues.Length && i < this.dgvAddress.Rows.Count; i++)
                this.dgvAddress[i_iColumn, i].Value = i_szValues[i];
        }

        /// <summary>
        /// Fixed mode shows the coupler's own layout: its starts and lengths can't be edited then.
        /// </summary>
        public void SetAddressMode(bool i_bFlexible)
        {
            this.rbtnFlexible.Checked = i_bFlexible;
            this.rbtnFixed.Checked = !i_bFlexible;
            // This locks whole columns; the per-cell lock on the area column from
            // SetComboBoxReadOnly is separate and unaffected.
            this.dgvAddress.Columns[IDX_STARTADDRESS].ReadOnly = !i_bFlexible;
            this.dgvAddress.Columns[IDX_LENGTH].ReadOnly = !i_bFlexible;
            this.btnAutoScan.Enabled = i_bFlexible;
            this.btnAutoSetto4X.Enabled = i_bFlexible;
            this.btnLoad.Enabled = i_bFlexible;
        }

        public void SetComboBoxReadOnly(int i_iRow, bool i_bReadOnly)
        {
            this.dgvAddress[IDX_ADDRESSTYPE, i_iRow].ReadOnly = i_bReadOnly;
        }

        /// <summary>
        /// I/O modules have a Modbus area; the serial communication module (5090) and unknown
        /// names have none.
        /// </summary>
        public bool IsModuleSupportModbusSetting(string i_szModuleName)
        {
            Apax5000Type type = ApaxModuleIOConfig.GetApax5000Type(i_szModuleName);
            return type != Apax5000Type.Apax5000Unknown && type != Apax5000Type._5090;
        }

        public void BackColorPaintToWhite()
        {
            // Every cell is reset, not only the start cells that CheckSetting paints.
            foreach (DataGridViewRow row in this.dgvAddress.Rows)
                foreach (DataGridViewCell cell in row.Cells)
                    cell.Style.BackColor = Color.White;
            m_bSettingError = false;
        }

        /// <summary>
        /// Marks red each row whose area is not 0X/4X, whose start or length is no number, whose
        /// range passes 9999, or which overlaps an earlier row of the same area.
        /// </summary>
        public void CheckSetting()
        {
            int[] iEnd = new int[2];     // the last address taken in 0X and in 4X
            BackColorPaintToWhite();
            foreach (DataGridViewRow row in this.dgvAddress.Rows)
            {
                // Convert.ToString turns an empty cell into "", which fails the area check.
                string szType = Convert.ToString(row.Cells[IDX_ADDRESSTYPE].Value);
                // Any value other than "4X" selects the 0X slot, but such a row fails the area
                // check anyway.
                int iStart = 0, iLength = 0, iArea = (szType == "4X") ? 1 : 0;
                // The tests short-circuit, so a row with a bad area is never parsed.
                bool bOk = (szType == "0X" || szType == "4X")
                           && Int32.TryParse(Convert.ToString(row.Cells[IDX_STARTADDRESS].Value), out iStart)
                           && Int32.TryParse(Convert.ToString(row.Cells[IDX_LENGTH].Value), out iLength)
                           && iStart >= 0 && iLength >= 0 && iStart + iLength - 1 <= MAX_ADDRESS
                           && (iLength == 0 || iStart > iEnd[iArea]);
                if (!bOk)
                {
                    // Only the start cell is painted, whichever field failed.
                    row.Cells[IDX_STARTADDRESS].Style.BackColor = Color.Red;
                    m_bSettingError = true;
                }
                else if (iLength != 0)
                    iEnd[iArea] = iStart + iLength - 1;
            }
        }
    }
}
