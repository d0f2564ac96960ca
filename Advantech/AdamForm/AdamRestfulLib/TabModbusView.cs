/*
 * A grid view of Modbus items that hands edits to whoever handles its events. RefreshSetting fills
 * the rows from a list. Apply rebuilds a list from every row, passes it to ApplyModbusSetting,
 * reports that handler's bool result and then raises TriggerRefreshSetting. Reset only raises
 * TriggerRefreshSetting. Neither button does anything when its event has no handler.
 */
#region using

using System;
using System.Collections.Generic;
using System.Windows.Forms;

#endregion

namespace Advantech.AdamForm.AdamRestfulLib
{
    /// <summary>
    /// The Modbus address tab of the secure-mode page: one row per user-defined item (name,
    /// length, address such as "0x0001" or "4x0017"). Only the address column is edited.
    /// </summary>
    public partial class TabModbusView : System.Windows.Forms.UserControl, ITabModbuslView
    {
        #region Defined event

        /// <summary>
        /// The handler's bool result chooses between the success message and the error message in
        /// btnApply_Click.
        /// </summary>
        public event EventHandler_TabModbus_ApplyModbusSetting ApplyModbusSetting;
        public event EventHandler_TabModbus_TriggerRefreshSetting TriggerRefreshSetting;

        #endregion

        #region -- ITabModbuslView Members --

        public TabModbusView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Takes a List of ModbusItem; the rows are replaced in the list's order.
        /// </summary>
        public void RefreshSetting(object modbusItemList)
        {
            // The argument must be a List of ModbusItem or the cast throws. A null passes the cast
            // and then fails in the loop.
            List<ModbusItem> itemList = (List<ModbusItem>)modbusItemList;
            dgvModbus.Rows.Clear();
            foreach (ModbusItem item in itemList)
            {
                dgvModbus.Rows.Add(new object[] { item.ItemName, item.Length, item.Address });
            }
        }

        public void ShowMessage(bool isError, string message)
        {
            if (isError)
                MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            else
                MessageBox.Show(message, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        #region event handler

        private void btnApply_Click(object sender, EventArgs e)
        {
            if (ApplyModbusSetting != null)
            {
                List<ModbusItem> itemList = new List<ModbusItem>();
                // The grid allows no user-added rows, so there is no empty new-row entry and every
                // row becomes one item.
                foreach (DataGridViewRow row in dgvModbus.Rows)
                {
                    // Convert turns an empty cell holding null into an empty string or 0 instead
                    // of throwing.
                    itemList.Add(new ModbusItem
                    {
                        ItemName = Convert.ToString(row.Cells[0].Value),
                        Length = Convert.ToInt32(row.Cells[1].Value),
                        Address = Convert.ToString(row.Cells[2].Value)
                    });
                }
                if (ApplyModbusSetting(itemList))
                    ShowMessage(false, "Apply modbus setting successfully!");
                else
                    ShowMessage(true, "Failed to apply modbus setting!");
                // Runs after success and failure alike.
                if (TriggerRefreshSetting != null) TriggerRefreshSetting();//Refresh to check.
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            if (TriggerRefreshSetting != null) TriggerRefreshSetting();
        }

        #endregion
    }
}
