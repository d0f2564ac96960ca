/*
 * Lets the user choose which non-PDO OD entries of one sub-device belong in a shared FmCatalog,
 * and writes those choices back into it. On load, the device list is filled with sub-devices of
 * the given group. Selecting a device rebuilds the grid from that device's feature list, and a box
 * is ticked when the catalog already holds an entry for that device. Apply walks the grid, adds
 * ticked entries and removes unticked ones for the selected device, changing the catalog object in
 * place, and then sets IsFmCatalogChanged.
 */
using Advantech.ValvaVia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Advantech.BrilatiaForm.ConfigPages.ModbusMapping
{
    public partial class FormManualAddConfig : Form
    {
        /// <summary>
        /// Source of sub-devices. Combo items store an index into it rather than the module itself,
        /// so each handler looks the module up again with GetEcatModule.
        /// </summary>
        private ECatSys m_eCatSys;
        private FmCatalog m_manualAddConfigCatalog;
        private int m_groupId;
        /// <summary>
        /// Left at its default of 0. This matches the designer's column order: the Select check box
        /// column comes first and the name column second.
        /// </summary>
        private readonly int COLUMNIDX_OD_SELECTED;
        private readonly int COLUMNIDX_OD_NAME = 1;

        /// <summary>
        /// Set to true on every Apply that has a device selected, whether or not any row changed.
        /// It is never reset to false here.
        /// </summary>
        public bool IsFmCatalogChanged { get; set; }
        public FormManualAddConfig(ECatSys eCatSys, int groupId, FmCatalog manualAddConfigCatalog)
        {
            InitializeComponent();
            m_eCatSys = eCatSys;
            m_groupId = groupId;
            m_manualAddConfigCatalog = manualAddConfigCatalog;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        private void FormManualAddConfig_Load(object sender, EventArgs e)
        {
            int subDeviceCount = m_eCatSys.GetSubDeviceCount();
            
            for (int i = 0; i < subDeviceCount; i++)
            {
                ECatModule subDevice = m_eCatSys.GetEcatModule(i);
                DeviceInfo subDeviceInfo = subDevice.GetDeviceInfo();
                // Devices flagged with a group id conflict are left out even when their GroupId
                // equals m_groupId.
                if (!subDeviceInfo.IsGroupIdComplict && subDeviceInfo.GroupId == m_groupId)
                {
                    string key = subDevice.GetDeviceInfo().UniqueDeviceName;
                    cboDeviceName.Items.Add(new ComboBoxItem(i, key));
                }

            }

            cboDeviceName.DisplayMember = "Name";

            // Setting the index raises SelectedIndexChanged, which fills the grid. With no
            // matching device the grid stays empty and Apply returns early.
            if (cboDeviceName.Items.Count > 0)
                cboDeviceName.SelectedIndex = 0;
        }

        /// <summary>
        /// Builds one row per feature that is neither an in- nor an out-PDO entry. Each row is
        /// tagged with its EcatOdEntry and ticked when the catalog function of the same name
        /// already has an entry for this device name.
        /// </summary>
        private void cboDeviceName_SelectedIndexChanged(object sender, EventArgs e)
        {
            var index = ((ComboBoxItem)cboDeviceName.SelectedItem).SubDeviceId;
            ECatModule subDevice = m_eCatSys.GetEcatModule(index);
            string uniqueDeviceName = subDevice.GetDeviceInfo().UniqueDeviceName;

            List<EcatOdEntry> odEntries;
            subDevice.GetFeatureList(out odEntries);

            //update output feature rows
            int rowIndex = 0;
            gridviewFlexibleModeState.Rows.Clear();
            for (int i = 0; i < odEntries.Count; i++)
            {
                string odName = odEntries[i].Name;
                //exclude PDO entry
                if (subDevice.GetEcatOutPdoOdEntry(odName) != null || subDevice.GetEcatInPdoOdEntry(odName) != null)
                    continue;

                DataGridViewRow row = new DataGridViewRow();

                row.CreateCells(gridviewFlexibleModeState);

                row.Tag = odEntries[i];
                row.Cells[COLUMNIDX_OD_NAME].Value = odName;
                
                FmFunction fmFunction = m_manualAddConfigCatalog.GetFmFunction(odName);
                if (fmFunction != null)
                {
                    row.Cells[COLUMNIDX_OD_SELECTED].Value = fmFunction.IsFmEntryExisted(uniqueDeviceName);
                }
                else
                {
                    row.Cells[COLUMNIDX_OD_SELECTED].Value = false;
                }

                gridviewFlexibleModeState.Rows.Add(row);
                rowIndex++;
            }
            // Rows are reordered by name after they are built. Apply reads them by position, and
            // the name, tick and tag of a row move together, so they stay paired.
            gridviewFlexibleModeState.Sort(gridviewFlexibleModeState.Columns[COLUMNIDX_OD_NAME], ListSortDirection.Ascending);
        }

        private void cbxSelectAllOd_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < gridviewFlexibleModeState.RowCount; i++)
            {
                // The check box has already toggled when Click fires, so Checked holds the new
                // state and every row is set to match it. Convert.ToBoolean turns a null cell
                // value into false.
                if (Convert.ToBoolean(gridviewFlexibleModeState[COLUMNIDX_OD_SELECTED, i].Value) != cbxSelectAllOd.Checked)
                    gridviewFlexibleModeState[COLUMNIDX_OD_SELECTED, i].Value = cbxSelectAllOd.Checked;
            }
        }

        /// <summary>
        /// Makes the catalog match the grid for the selected device. Ticked rows are added with the
        /// device's slot id, including rows that were already present. For unticked rows, this
        /// device's entry is removed from the function of that name, if such a function exists.
        /// </summary>
        private void btnAddDeviceConfigFunc_Click(object sender, EventArgs e)
        {
            if (cboDeviceName.SelectedItem == null)
                return;

            var index = ((ComboBoxItem)cboDeviceName.SelectedItem).SubDeviceId;

            ECatModule subDevice = m_eCatSys.GetEcatModule(index);
            string uniqueDeviceName = subDevice.GetDeviceInfo().UniqueDeviceName;

            for (int i = 0; i < gridviewFlexibleModeState.RowCount; i++)
            {
                string odName = gridviewFlexibleModeState[COLUMNIDX_OD_NAME, i].Value.ToString();

                if (Convert.ToBoolean(gridviewFlexibleModeState[COLUMNIDX_OD_SELECTED, i].Value))
                {
                    EcatOdEntry entry = (EcatOdEntry)gridviewFlexibleModeState.Rows[i].Tag;
                    m_manualAddConfigCatalog.AddSdoEntryToFmFunction(entry, odName, uniqueDeviceName, subDevice.GetDeviceInfo().SlotId);
                }
                else
                {
                    //remove
                    FmFunction fmFunction = m_manualAddConfigCatalog.GetFmFunction(odName);
                    if (fmFunction != null)
                    {
                        fmFunction.RemoveFmEntryByDeviceName(uniqueDeviceName);
                    }
                }
            }
            
            this.IsFmCatalogChanged = true;
            MessageBox.Show("Adding selected config for " + uniqueDeviceName + " successfully!", "Success",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    /// <summary>
    /// Combo box entry that pairs a sub-device index in ECatSys with the unique device name shown
    /// in the list.
    /// </summary>
    class ComboBoxItem
    {
        public int SubDeviceId { get; set; }
        public string Name { get; set; }
        public ComboBoxItem(int subDeviceId, string name)
        {
            this.SubDeviceId = subDeviceId;
            this.Name = name;
        }
        /// <summary>
        /// Returns Name, so the list shows the device name whether or not DisplayMember is set.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
