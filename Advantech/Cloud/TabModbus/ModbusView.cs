/*
 * Edits two tables of Modbus items, coils (0X) and holding registers (4X), and passes them to
 * subscribers through its events. RefreshSetting splits an incoming ModbusItem list between the
 * two grids by name prefix and strips the address prefix. The Apply button checks each non-empty
 * grid, rebuilds the list with the prefixes put back, raises ApplyModbusSetting and reports its
 * boolean result in a message box. The Refresh button only raises TriggerRefreshSetting, so fresh
 * rows arrive through a later RefreshSetting call. While a Base cell is being edited, a key filter
 * lets only digits through.
 */
using Advantech.AdamForm.AdamRestfulLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.Cloud.TabModbus
{
    public partial class ModbusView : UserControl, IModbuslView
    {
        public event EventHandler_TabModbus_ApplyModbusSetting ApplyModbusSetting;
        public event EventHandler_TabModbus_TriggerRefreshSetting TriggerRefreshSetting;

        public ModbusView()
        {
            InitializeComponent();

            InitModbusDataGridView(dataGridView0X);

            InitModbusDataGridView(dataGridView4X);
        }

        /// <summary>
        /// Builds the three columns both grids share: a read-only grey item name, a read-only grey
        /// length, and the Base address column. Base is the only column that the key filter and the
        /// checks treat as user input. Widths are fixed and sorting is turned off, so rows stay in
        /// the order they were loaded.
        /// </summary>
        private void InitModbusDataGridView(DataGridView dataGridView)
        {
            DataGridViewTextBoxColumn ItemName = new DataGridViewTextBoxColumn();
            ItemName.HeaderText = "Item";
            ItemName.Name = "itemName";

            DataGridViewTextBoxColumn Length = new DataGridViewTextBoxColumn();
            Length.HeaderText = "Length";
            Length.Name = "address";

            DataGridViewTextBoxColumn Address = new DataGridViewTextBoxColumn();
            Address.HeaderText = "Base";
            Address.Name = "length";

            // Columns are added in this order, and the rest of the class reads cells by index 0, 1
            // and 2, not by column name.
            dataGridView.Columns.Add(ItemName);
            dataGridView.Columns.Add(Length);
            dataGridView.Columns.Add(Address);

            dataGridView.Columns[0].Width = 161;
            dataGridView.Columns[0].ReadOnly = true;
            dataGridView.Columns[0].DefaultCellStyle.BackColor = Color.LightGray;
            dataGridView.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;

            dataGridView.Columns[1].Width = 50 + 1;
            ((DataGridViewTextBoxColumn)dataGridView.Columns[1]).MaxInputLength = 4;
            dataGridView.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView.Columns[1].ReadOnly = true;
            dataGridView.Columns[1].DefaultCellStyle.BackColor = Color.LightGray;



            dataGridView.Columns[2].Width = 50 + 1;
            dataGridView.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        // Implement IModbuslView

        public void RefreshSetting(object modbusItemList)
        {
            // The argument must be a List<ModbusItem>; any other type throws on the cast.
            List<ModbusItem> itemList = (List<ModbusItem>)modbusItemList;

            dataGridView0X.SuspendLayout();
            dataGridView4X.SuspendLayout();
            // Both grids are cleared first, so a refresh replaces the rows instead of adding to
            // them.
            dataGridView0X.Rows.Clear();
            dataGridView4X.Rows.Clear();

            foreach (ModbusItem item in itemList)
            {
                // Items whose name starts with "0x_" go to the coil grid and all others go to the
                // register grid. The address is shown with its "0x" or "4x" text removed, for
                // example "4x0012" is shown as "0012".
                if (item.ItemName.StartsWith("0x_"))
                {
                    dataGridView0X.Rows.Add(new object[] { item.ItemName, item.Length, item.Address.Replace("0x", "") });
                }
                else
                {
                    dataGridView4X.Rows.Add(new object[] { item.ItemName, item.Length, item.Address.Replace("4x", "") });
                }
            }
            dataGridView0X.ResumeLayout();
            dataGridView4X.ResumeLayout();
        }

        private void btnFlexibleAddrReset_Click(object sender, EventArgs e)
        {
            if (TriggerRefreshSetting != null)
            {
                TriggerRefreshSetting();
            }
        }

        /// <summary>
        /// Checks the Base column of one grid row by row, shows the first problem in a message box,
        /// and stops the loop at the first bad row.
        /// </summary>
        private bool VerifyDgViewModbusAddressSetting(DataGridView dgView)
        {
            bool isValid = true;
            Dictionary<int, string> itemAddrDict = new Dictionary<int, string>();
            Dictionary<int, int> itemAddrLengthDict = new Dictionary<int, int>();
            List<int> addrList;
            for (int i = 0; i < dgView.Rows.Count; i++)
            {
                string itemName = dgView.Rows[i].Cells[0].Value.ToString();
                int length = int.Parse(dgView.Rows[i].Cells[1].Value.ToString());
                // An empty or all-whitespace address is rejected before it is parsed.
                if (dgView.Rows[i].Cells[2].Value.ToString().Trim() == string.Empty)
                {
                    MessageBox.Show(itemName + " : Invalid modbus address setting !");
                    isValid = false;
                    break;
                }

                string adrStr = dgView.Rows[i].Cells[2].Value.ToString();
                int addr;
                if (!int.TryParse(adrStr, out addr))
                {
                    MessageBox.Show(itemName + " : Invalid modbus address setting !");
                    isValid = false;
                    break;
                }
                // Two rows with the same address in one grid are rejected.
                if (itemAddrDict.ContainsKey(addr))
                {
                    MessageBox.Show(itemName + " : Invalid modbus address setting !");
                    isValid = false;
                    break;
                }
                else
                {
                    itemAddrDict.Add(addr, itemName);
                }
                if (itemAddrLengthDict.ContainsKey(addr))
                {
                    MessageBox.Show(itemName + " : Invalid modbus address setting !");
                    isValid = false;
                    break;
                }
                else
                {
                    itemAddrLengthDict.Add(addr, length);
                }
                // Addresses 0 and 9999 are rejected even though they parse.
                if (addr == 0 || addr == 9999)
                {
                    MessageBox.Show(itemName + " : Invalid modbus address setting !");
                    isValid = false;
                    break;
                }
                // A short valid address is written back padded to four digits, for example "12"
                // becomes "0012"; rows after a failing row are not padded.
                if (adrStr.Length < 4)
                {
                    dgView.Rows[i].Cells[2].Value = adrStr.PadLeft(4, '0');
                }
            }

            // After sorting, each item must start at or after the end of the one before it. With
            // length 4, addresses 1 and 3 fail because 3 < 1 + 4, while 1 and 5 pass.
            addrList = new List<int>(itemAddrLengthDict.Keys);
            addrList.Sort();
            for (int i = 1; i < addrList.Count; i++)
            {
                int prevIdx = addrList[i - 1];
                int prevAddrLen = int.Parse(itemAddrLengthDict[addrList[i - 1]].ToString());
                if (addrList[i] < (prevIdx + prevAddrLen))
                {
                    MessageBox.Show(itemAddrDict[addrList[i]].ToString() + " : Invalid modbus address setting !");
                    isValid = false;
                    break;
                }
            }

            return isValid;
        }


        /// <summary>
        /// Rebuilds ModbusItems from both grids, coils first, putting the "0x" or "4x" prefix back
        /// in front of the shown address; this undoes what RefreshSetting did. If reading a row
        /// throws, the loop ends and the list keeps the items added so far.
        /// </summary>
        private void GetModbusItemList(ref List<ModbusItem> list)
        {
            try
            {
                foreach (DataGridViewRow row in dataGridView0X.Rows)
                {
                    ModbusItem item = new ModbusItem();
                    item.ItemName = row.Cells[0].Value.ToString();
                    item.Length = Convert.ToInt32(row.Cells[1].Value);
                    item.Address = string.Format("0x{0}", row.Cells[2].Value);
                    list.Add(item);
                }

                foreach (DataGridViewRow row in dataGridView4X.Rows)
                {
                    ModbusItem item = new ModbusItem();
                    item.ItemName = row.Cells[0].Value.ToString();
                    item.Length = Convert.ToInt32(row.Cells[1].Value);
                    item.Address = string.Format("4x{0}", row.Cells[2].Value);
                    list.Add(item);
                }
            }
            catch (Exception)
            {
            }
        }

        private void btnFlexibleAddrApply_Click(object sender, EventArgs e)
        {
            // Nothing happens without a subscriber, so with no subscriber even validation and
            // padding are skipped.
            if (ApplyModbusSetting != null)
            {
                // An empty grid skips the checks. If either grid fails, the method returns before
                // the list is built, so nothing is sent.
                if (dataGridView0X.RowCount > 0 && !VerifyDgViewModbusAddressSetting(dataGridView0X))
                {
                    return;
                }
                if (dataGridView4X.RowCount > 0 && !VerifyDgViewModbusAddressSetting(dataGridView4X))
                {
                    return;
                }
                List<ModbusItem> itemList = new List<ModbusItem>();
                GetModbusItemList(ref itemList);

                var ret = ApplyModbusSetting(itemList);
                if (ret)
                {
                    MessageBox.Show("Apply modbus setting successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Failed to apply modbus setting!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }


        private void dataGridView0X_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only edits in the Base column (index 2) get the digit filter.
            if (dataGridView0X.CurrentCell.ColumnIndex == 2)
            {
                //referencing the DataGridView's text box
                dataGridView0X.EditingControl.KeyPress += new KeyPressEventHandler(EditingControl_KeyPress);
            }
        }

        private void EditingControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets digits, newline and character code 8 through; every other key is marked handled
            // so the text box ignores it.
            if (!((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == '\n') || (e.KeyChar == 8)))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        private void dataGridView4X_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // This applies the same Base-column digit filter to the holding-register grid.
            if (dataGridView4X.CurrentCell.ColumnIndex == 2)
            {
                //referencing the DataGridView's text box
                dataGridView4X.EditingControl.KeyPress += new KeyPressEventHandler(EditingControl_KeyPress);
            }
        }
    }
}
