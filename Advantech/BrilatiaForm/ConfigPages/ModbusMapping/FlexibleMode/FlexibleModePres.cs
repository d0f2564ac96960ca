/*
 * Keeps two trees, one for holding registers and one for coils, that show where each catalog,
 * function and sub-device entry of a group sits in the flexible Modbus map. It also tells whether
 * the map file on the coupler was made for the group's current sub-devices. The view's events
 * drive everything: on a group change the stored device list is read back over FTP and compared,
 * and the trees are rebuilt from the helper's catalog lists. On an update, the trees' check boxes
 * are first copied into those catalog lists, the trees are rebuilt, and then the map is written as
 * JSON and sent over FTP with FTP turned on and off around the transfer. The same map-writing
 * routine serves the single group and the all-groups dialog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Newtonsoft.Json.Linq;
using Advantech.ValvaVia;

namespace Advantech.BrilatiaForm.ConfigPages.ModbusMapping.FlexibleMode
{
    /// <summary>
    /// Presenter of the flexible Modbus mapping view: shows a group's register and coil maps
    /// (catalog, function, then each sub-device's entry with its flexible address and length),
    /// says whether the map the coupler holds for the group (MBGroupTable&lt;group&gt;.json, read
    /// over FTP) was made for the sub-devices now there, and writes the checked catalogs and
    /// functions as the group's new map.
    /// </summary>
    public class FlexibleModePres
    {
        /// <summary>
        /// The name of the catalog that View_ManualAddConfig finds or creates in the register map.
        /// </summary>
        private const string manualAddConfigCatalogName = "Manual Config";
        private readonly IFlexibleModeView m_view;
        private readonly ECatSys m_ecatSys;
        private readonly FlexibleModeHelper m_helper;
        /// <summary>
        /// The two tree models belong to this class and are handed to the view once in the
        /// constructor. After that they are only cleared and refilled, so the view keeps showing
        /// the same models.
        /// </summary>
        private readonly TreeModel m_treeModelRegister = new TreeModel();
        private readonly TreeModel m_treeModelCoil = new TreeModel();

        /// <summary>
        /// The event handlers are attached before Init, and the group list is only given to the
        /// view when the system reports at least one group.
        /// </summary>
        public FlexibleModePres(IFlexibleModeView view, ECatSys ecatSys)
        {
            m_view = view;
            m_ecatSys = ecatSys;
            m_helper = new FlexibleModeHelper(ecatSys);
            m_view.GroupIdChanged += View_GroupIdChanged;
            m_view.UpdateTopology += View_UpdateTopology;
            m_view.ShowDeviceRecord += View_ShowDeviceRecord;
            m_view.UpdateAllGroup += View_UpdateAllGroup;
            m_view.ExportCsv += View_ExportCsv;
            m_view.ManualAddConfig += View_ManualAddConfig;
            m_view.Init(m_treeModelRegister, m_treeModelCoil);
            List<string> groupIdList = ecatSys.GetGroupInfoList().ConvertAll(g => g.GroupId.ToString());
            if (groupIdList.Count > 0)
                m_view.InitGroupIdList(groupIdList);
        }

        private void View_GroupIdChanged(int groupId)
        {
            List<FmDeviceInfo> storedDeviceList;
            // If the read-back fails, the && skips VerifyDeviceListMatch and the group shows as
            // unmatched.
            m_view.UpdateTopologyStatus(ReadStoredDeviceList(groupId, out storedDeviceList) && m_helper.GetGroupInfoById(groupId).VerifyDeviceListMatch(storedDeviceList)
                ? ModbusMapping.flexibleModeMatched : ModbusMapping.flexibleModeUnmatched);
            RefreshTreeView(groupId);
        }

        /// <summary>
        /// The sub-devices the coupler's map of the group was made for; false when it holds none.
        /// </summary>
        private bool ReadStoredDeviceList(int groupId, out List<FmDeviceInfo> storedDeviceList)
        {
            storedDeviceList = null;
            string fileName = string.Format(ModbusMapping.modbusFileNameFormat, groupId);
            string errorMessage;
            // The file is fetched from the coupler's root directory into the temp folder. Any
            // failure, including a missing file, returns false with the error message discarded.
            if (!FtpHelper.ReadBackConfigFromDevice(m_ecatSys, FtpHelper.GetTempPath(), fileName, "/", out errorMessage))
                return false;
            JsonDeviceInfoHelper.ReadDeviceListFromConfigFile(Path.Combine(FtpHelper.GetTempPath(), fileName), out storedDeviceList);
            return true;
        }

        private void RefreshTreeView(int groupId)
        {
            // The helper's start addresses are refreshed before both trees are filled, so the
            // addresses shown come from that refresh.
            m_helper.RefreshStartAddress(groupId);
            FillTreeModel(groupId, ModbusCommandType.Holding_Registers, m_treeModelRegister);
            FillTreeModel(groupId, ModbusCommandType.Discrete_Output_Coils, m_treeModelCoil);
        }

        private void FillTreeModel(int groupId, ModbusCommandType modbusType, TreeModel treeModel)
        {
            List<FmCatalog> catalogList;
            m_helper.GetDeviceViewCatalogList(groupId, modbusType, out catalogList);
            // The view picks its tree by this value: Discrete_Output_Coils for the coil tree and
            // ReadInputRegister for the register tree, even though the register data is read as
            // Holding_Registers.
            m_view.TreeViewBeginUpdate(modbusType == ModbusCommandType.Discrete_Output_Coils ? modbusType : ModbusCommandType.ReadInputRegister);
            treeModel.Nodes.Clear();
            // A null catalog list leaves the tree empty.
            foreach (FmCatalog catalog in catalogList ?? new List<FmCatalog>())
            {
                // The check boxes are set from the catalog and function flags. Entry rows are left
                // unchecked.
                ExtendNode catalogNode = NewNode(catalog.catalogName, catalog.starttAddress, catalog.totalDataSize, modbusType);
                catalogNode.IsChecked = catalog.isSelected;
                foreach (FmFunction function in catalog.functionList)
                {
                    ExtendNode functionNode = NewNode(function.functionName, function.starttAddress, function.totalDataSize, modbusType);
                    functionNode.IsChecked = function.isSelected;
                    foreach (FmEntry entry in function.entryList)
                        functionNode.Nodes.Add(NewNode(entry.deviceName, entry.flexStartAddr, entry.totalDataSize, modbusType));
                    catalogNode.Nodes.Add(functionNode);
                }
                treeModel.Nodes.Add(catalogNode);
            }
            m_view.TreeViewEndUpdate(modbusType == ModbusCommandType.Discrete_Output_Coils ? modbusType : ModbusCommandType.ReadInputRegister);
        }

        /// <summary>
        /// A row: its address (none when not placed) and its length in registers or coils.
        /// </summary>
        private static ExtendNode NewNode(string name, uint address, uint byteSize, ModbusCommandType modbusType)
        {
            ExtendNode node = new ExtendNode(name);
            // uint.MaxValue marks an entry without a flexible address. It shows as an empty
            // address here and is left out by MapToJson.
            node.DataOffset = address == uint.MaxValue ? "" : address.ToString();
            // The size is in bytes. Coils count 8 per byte, and registers are 16 bits with odd
            // sizes rounded up, so 5 bytes show as 40 coils or 3 registers.
            node.DataLength = modbusType == ModbusCommandType.Discrete_Output_Coils ? (byteSize * 8).ToString() : ((byteSize + 1) / 2).ToString();
            return node;
        }

        /// <summary>
        /// Takes the check boxes of the trees as the selection of the group's catalogs and
        /// functions.
        /// </summary>
        private void ReadSelection(int groupId, ModbusCommandType modbusType, TreeModel treeModel)
        {
            List<FmCatalog> catalogList;
            m_helper.GetDeviceViewCatalogList(groupId, modbusType, out catalogList);
            // The trees' nodes are matched to catalogs and functions by their names, using
            // CatalogProcess. Entry nodes are not read.
            if (catalogList == null)
                return;
            foreach (ExtendNode catalogNode in treeModel.Nodes)
            {
                CatalogProcess.SetCatalogSelectionState(catalogList, catalogNode.DeviceName, catalogNode.IsChecked);
                foreach (ExtendNode functionNode in catalogNode.Nodes)
                    CatalogProcess.SetFunctionSelectionState(catalogList, catalogNode.DeviceName, functionNode.DeviceName, functionNode.IsChecked);
            }
        }

        private void View_UpdateTopology(int groupId)
        {
            // The check boxes must be copied into the catalog flags before RefreshTreeView,
            // because refilling the trees sets every check box from those flags again.
            ReadSelection(groupId, ModbusCommandType.Holding_Registers, m_treeModelRegister);
            ReadSelection(groupId, ModbusCommandType.Discrete_Output_Coils, m_treeModelCoil);
            RefreshTreeView(groupId);
            // After a successful write, the coupler holds the map just built, so the group is
            // shown as matched without reading it back.
            if (UpdateGroupMap(groupId))
                m_view.UpdateTopologyStatus(ModbusMapping.flexibleModeMatched);
            else
                m_view.ShowMessage("Failed to update the Modbus mapping of group " + groupId + ".", true);
        }

        /// <summary>
        /// Sends the group's map to the coupler: the group's sub-devices and, for each register
        /// and coil entry placed, its flexible address, where its data is (fixed-map address or
        /// object index) and its size.
        /// </summary>
        private bool UpdateGroupMap(int groupId)
        {
            JObject json = new JObject();
            // The file starts with the group's device information, followed by the "Register" and
            // "Coil" arrays that MapToJson builds.
            JsonDeviceInfoHelper.GenerateDeviceJsonObject(groupId, m_ecatSys, json);
            json.Add("Register", MapToJson(groupId, ModbusCommandType.Holding_Registers));
            json.Add("Coil", MapToJson(groupId, ModbusCommandType.Discrete_Output_Coils));
            string fileName = string.Format(ModbusMapping.modbusFileNameFormat, groupId);
            File.WriteAllText(Path.Combine(FtpHelper.GetTempPath(), fileName), json.ToString());
            // If FTP cannot be turned on, the call stops here before any transfer.
            if (!m_ecatSys.SetFtpState(true))
                return false;
            // The memory sync only runs after a successful transfer.
            bool ret = FtpHelper.TransferConfigFileToDevice(m_ecatSys.IpAddress, FtpHelper.GetTempPath(), fileName) && m_ecatSys.SyncSystemMemory();
            // SetFtpState(false) sits on the left of && so FTP is always turned off again, even
            // when the transfer or sync failed.
            return m_ecatSys.SetFtpState(false) && ret;
        }

        private JArray MapToJson(int groupId, ModbusCommandType modbusType)
        {
            List<FmCatalog> catalogList;
            m_helper.GetDeviceViewCatalogList(groupId, modbusType, out catalogList);
            JArray map = new JArray();
            // The map is flat: each placed entry becomes one object, keyed "catalog/function",
            // with its flexible address and where its data comes from.
            foreach (FmCatalog catalog in catalogList ?? new List<FmCatalog>())
                foreach (FmFunction function in catalog.functionList)
                    foreach (FmEntry entry in function.entryList)
                    {
                        if (entry.flexStartAddr == uint.MaxValue)
                            continue;
                        map.Add(new JObject(
                            new JProperty("Key", catalog.catalogName + "/" + function.functionName),
                            new JProperty("SubDeviceId", entry.subDeviceId),
                            new JProperty("FlexAddr", entry.flexStartAddr),
                            new JProperty("Source", entry.dataSourceType.ToString()),
                            new JProperty("FixAddr", entry.fixStartAddr),
                            new JProperty("Index", entry.indexStart),
                            new JProperty("SubIndex", entry.indexSubStart),
                            new JProperty("Instances", entry.instantCount),
                            new JProperty("Size", entry.totalDataSize)));
                    }
            return map;
        }

        private void View_ShowDeviceRecord(int groupId)
        {
            List<FmDeviceInfo> storedDeviceList;
            // When the coupler holds no map, the comparison form gets an empty stored list instead
            // of null.
            if (!ReadStoredDeviceList(groupId, out storedDeviceList))
                storedDeviceList = new List<FmDeviceInfo>();
            using (FormSubDeviceCompareTable form = new FormSubDeviceCompareTable(storedDeviceList, JsonDeviceInfoHelper.GetCurrentDeviceList(m_ecatSys, true, groupId), false))
                form.ShowDialog();
        }

        private void View_UpdateAllGroup()
        {
            List<Tuple<int, string>> groupState = new List<Tuple<int, string>>();
            foreach (GroupInfo group in m_ecatSys.GetGroupInfoList())
            {
                List<FmDeviceInfo> storedDeviceList;
                // Each group is checked the same way as in View_GroupIdChanged.
                bool isMatched = ReadStoredDeviceList(group.GroupId, out storedDeviceList) && m_helper.GetGroupInfoById(group.GroupId).VerifyDeviceListMatch(storedDeviceList);
                groupState.Add(Tuple.Create(group.GroupId, isMatched ? ModbusMapping.flexibleModeMatched : ModbusMapping.flexibleModeUnmatched));
            }
            using (FormBrilatiaFlexibleModeAllGroupSetting form = new FormBrilatiaFlexibleModeAllGroupSetting(groupState))
            {
                // The form's flags are paired by position with groupState, so bUpdate[i] stands
                // for the group groupState[i]. Each failed group is reported on its own, and the
                // remaining groups are still tried.
                form.ApplyFlexibleModeSettingClick += bUpdate =>
                {
                    for (int i = 0; i < bUpdate.Length; i++)
                        if (bUpdate[i] && !UpdateGroupMap(groupState[i].Item1))
                            m_view.ShowMessage("Failed to update the Modbus mapping of group " + groupState[i].Item1 + ".", true);
                };
                form.ShowDialog();
            }
            // The maps may have changed, so the selected group's status and trees are read again.
            View_GroupIdChanged(m_view.GetSelectedGroupId());
        }

        private void View_ExportCsv()
        {
            // The CSV is written from the trees as they are shown now, without reading anything
            // back from the coupler.
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "CSV files (*.csv)|*.csv", FileName = "ModbusMapping.csv" })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                using (StreamWriter writer = new StreamWriter(dialog.FileName))
                {
                    writer.WriteLine("Type,Name,Modbus Address,Modbus Length");
                    // "4x" and "0x" are the usual Modbus reference prefixes for holding registers
                    // and coils.
                    WriteCsv(writer, "4x", m_treeModelRegister.Nodes);
                    WriteCsv(writer, "0x", m_treeModelCoil.Nodes);
                }
            }
        }

        /// <summary>
        /// Walks the tree depth first, writing each row before its children, so a catalog comes
        /// first, then each function followed by its entries. An unplaced entry has an empty
        /// address column.
        /// </summary>
        private static void WriteCsv(StreamWriter writer, string type, IEnumerable<Node> nodes)
        {
            foreach (Node node in nodes)
            {
                ExtendNode row = (ExtendNode)node;
                writer.WriteLine(type + "," + row.DeviceName + "," + row.DataOffset + "," + row.DataLength);
                WriteCsv(writer, type, node.Nodes);
            }
        }

        /// <summary>
        /// Objects added by hand go to the group's register map, in a configuration catalog of
        /// their own.
        /// </summary>
        private void View_ManualAddConfig()
        {
            int groupId = m_view.GetSelectedGroupId();
            List<FmCatalog> catalogList;
            m_helper.GetDeviceViewCatalogList(groupId, ModbusCommandType.Holding_Registers, out catalogList);
            if (catalogList == null)
                return;
            FmCatalog catalog;
            // The manual catalog is created the first time and added to the list the helper
            // returned. After that it is found by name and reused.
            if (!FlexibleModbusTableHelper.GetCatalogByName(manualAddConfigCatalogName, ref catalogList, out catalog))
            {
                catalog = new FmCatalog(manualAddConfigCatalogName, CatalogType.catalogConfig);
                catalogList.Add(catalog);
            }
            using (FormManualAddConfig form = new FormManualAddConfig(m_ecatSys, groupId, catalog))
            {
                form.ShowDialog();
                // The trees are only rebuilt when the form reports that it changed the catalog.
                if (form.IsFmCatalogChanged)
                    RefreshTreeView(groupId);
            }
        }
    }
}
