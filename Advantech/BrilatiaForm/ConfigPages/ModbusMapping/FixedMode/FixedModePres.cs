/*
 * Fills two tree-list views with the fixed Modbus address layout taken from ECatSys and exports
 * the same tables to a CSV file. On load the coil tree gets the 0x table under root 0, and the
 * register tree gets the 4x table under root 0 plus the DO pulse and DI counter tables as further
 * roots when those tables are non-empty. Each tree builder puts modules under their group by
 * sub-device ID range and fills an address column and a length column for every entry. On save the
 * 4x, 0x, DO pulse and DI counter rows are written in that order, and 4x rows get a unit and range
 * looked up from the module's analog or IIOT data.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Advantech.ValvaVia;
using Advantech.IOUserCtl;
using System.Text.RegularExpressions;

namespace Advantech.BrilatiaForm.ConfigPages.ModbusMapping.FixedMode
{
    class FixedModePres
    {
        private ECatSys m_ecatSys;
        private IFixedModeView m_view;

        /// <summary>
        /// Root labels passed to the view; each tree builder places all its nodes under one of
        /// these.
        /// </summary>
        private const string StandardFeatureName = "Standard Features";
        private const string DoPulseOutFeatureName = "Enhanced Feature - DO Pulse Out";
        private const string DiCounterFeatureName = "Enhanced Feature - DI Counter";

        public FixedModePres(IFixedModeView view, ECatSys eCatSys)
        {
            m_ecatSys = eCatSys;
            m_view = view;
            m_view.BrilatiaModbusAddressSettingLoad += new FixedModeView.EventHandler_BrilatiaModbusAddressSetting_Load(brilatiaModbusAddressSetting_BrilatiaModbusAddressSettingLoad);
            m_view.SaveClick += new FixedModeView.EventHandler_SaveClick(brilatiaModbusAddressSetting_SaveClick);
        }

        void brilatiaModbusAddressSetting_BrilatiaModbusAddressSettingLoad()
        {
            //load group info and module info
            List<GroupInfo> groupInfoList = m_ecatSys.GetGroupInfoList();
            List<SlaveModbusTable> modbusTable;

            //Update Coil tree
            m_ecatSys.GetModbusTable0x(out modbusTable);
            // The coil tree has a single root, so its index is always 0.
            UpdateFixModeTreeView(modbusTable, groupInfoList, m_view.DataListTreeViewCoil, 0);

            //Update Reg tree
            int rootNodeIndex = 0;
            // rootNodeIndex counts the roots actually added, so the DI counter root is 1 when
            // there is no DO pulse table and 2 when there is.
            m_ecatSys.GetModbusTable4x(out modbusTable);
            UpdateFixModeTreeView(modbusTable, groupInfoList, m_view.DataListTreeViewReg, rootNodeIndex);
            m_ecatSys.GetModbusTableDoPulse4x(out modbusTable);
            // A null or empty table adds no root, which keeps the later root indices contiguous.
            if(modbusTable!=null && modbusTable.Count > 0)
            {
                rootNodeIndex++;
                UpdateFixModeTreeViewDoPulse4x(modbusTable, groupInfoList, m_view.DataListTreeViewReg, rootNodeIndex);
            }
            m_ecatSys.GetModbusTableDiCounter4x(out modbusTable);
            if (modbusTable != null && modbusTable.Count > 0)
            {
                rootNodeIndex++;
                UpdateFixModeTreeViewDiCounter4x(modbusTable, groupInfoList, m_view.DataListTreeViewReg, rootNodeIndex);
            }

        }
        void UpdateFixModeTreeView(List<SlaveModbusTable> modbusTable, List<GroupInfo> groupInfoList, TreeListViewEx dataListTreeView,int rootNodeIndex)
        {
            dataListTreeView.BeginUpdate();
            // The indices passed to UpdateColumnTreeViewNode are counted here, not read back from
            // the view, so they must follow the order in which InitColumnTreeViewNode adds nodes.
            // Example: group 1 holding devices 0 and 1, group 2 with none in the table and group 3
            // holding device 4 give group 1 index 0 with modules 0 and 1, no node for group 2, and
            // group 3 index 1.
            int firstLayerNodeIndex = 0, secondLayerNodeIndex = 0;
            
            foreach (GroupInfo k in groupInfoList)
            {
                bool isGroupNodeAdded = false;
                // Invalid and reserved groups are skipped and use up no first-layer index.
                if (k.GroupId != ECatSys.InvalidGroupId && k.GroupId != ECatSys.ReservedGroupId)
                {
                    secondLayerNodeIndex = 0;
                    // The whole table is scanned for every group, so modules appear in table order
                    // within their group.
                    for (int i = 0; i < modbusTable.Count; i++)
                    {
                        if (modbusTable[i].SubDeviceId >= k.FirstSubDeviceId &&
                            modbusTable[i].SubDeviceId <= k.LastSubDeviceId)
                        {
                            //TreeViewNode
                            int arraySize = modbusTable[i].ModbusInfoArray.Length;
                            string[] Description = new string[arraySize];
                            int ModuleType;
                            for (int j = 0; j < arraySize; j++)
                            {
                                Description[j] = modbusTable[i].ModbusInfoArray[j].name;
                            }
                            // Init finds or places the node by its labels, and the Update calls
                            // below reach the same node by numeric indices.
                            m_view.InitColumnTreeViewNode(dataListTreeView, StandardFeatureName,
                                                          "Group " + k.GroupId.ToString(),
                                                          modbusTable[i].ModuleNameWithID, Description);

                            for (int j = 0; j < arraySize; j++)
                            {
                                // Type 1 receives entry j's address and type 2 its length, both on
                                // row j of the module node.
                                ModuleType = 1;
                                m_view.UpdateColumnTreeViewNode(dataListTreeView, rootNodeIndex, firstLayerNodeIndex, secondLayerNodeIndex, ModuleType, j,
                                                                modbusTable[i].ModbusInfoArray[j].addrInfo.ToString());
                                ModuleType = 2;
                                m_view.UpdateColumnTreeViewNode(dataListTreeView, rootNodeIndex, firstLayerNodeIndex, secondLayerNodeIndex, ModuleType, j,
                                                                modbusTable[i].ModbusInfoArray[j].lengthInfo.ToString());
                            }
                            secondLayerNodeIndex++;
                            isGroupNodeAdded = true;
                        }
                    }
                    if (isGroupNodeAdded) { firstLayerNodeIndex++; }
                }
            }
            m_view.ExpandFirstLayerColumnTreeViewNode(dataListTreeView);
            dataListTreeView.EndUpdate();
        }

        void UpdateFixModeTreeViewDoPulse4x(List<SlaveModbusTable> modbusTable, List<GroupInfo> groupInfoList, TreeListViewEx dataListTreeView, int rootNodeIndex)
        {
            dataListTreeView.BeginUpdate();
            // The same walk as UpdateFixModeTreeView, but the nodes go under the DO pulse root at
            // rootNodeIndex, and the group and module indices restart at 0 under that root.
            int firstLayerNodeIndex = 0, secondLayerNodeIndex = 0;
            secondLayerNodeIndex = 0;
            foreach (GroupInfo k in groupInfoList)
            {
                bool isGroupNodeAdded = false;
                if (k.GroupId != ECatSys.InvalidGroupId && k.GroupId != ECatSys.ReservedGroupId)
                {
                    secondLayerNodeIndex = 0;
                    for (int i = 0; i < modbusTable.Count; i++)
                    {
                        if (modbusTable[i].SubDeviceId >= k.FirstSubDeviceId &&
                            modbusTable[i].SubDeviceId <= k.LastSubDeviceId)
                        {
                            //TreeViewNode
                            int arraySize = modbusTable[i].ModbusInfoArray.Length;
                            string[] Description = new string[arraySize];
                            int ModuleType;
                            for (int j = 0; j < arraySize; j++)
                            {
                                Description[j] = modbusTable[i].ModbusInfoArray[j].name;
                            }
                            m_view.InitColumnTreeViewNode(dataListTreeView, DoPulseOutFeatureName,
                                                          "Group " + k.GroupId.ToString(),
                                                          modbusTable[i].ModuleNameWithID, Description);

                            for (int j = 0; j < arraySize; j++)
                            {
                                ModuleType = 1;
                                m_view.UpdateColumnTreeViewNode(dataListTreeView, rootNodeIndex, firstLayerNodeIndex, secondLayerNodeIndex, ModuleType, j,
                                                                modbusTable[i].ModbusInfoArray[j].addrInfo.ToString());
                                ModuleType = 2;
                                m_view.UpdateColumnTreeViewNode(dataListTreeView, rootNodeIndex, firstLayerNodeIndex, secondLayerNodeIndex, ModuleType, j,
                                                                modbusTable[i].ModbusInfoArray[j].lengthInfo.ToString());
                            }
                            secondLayerNodeIndex++;
                            isGroupNodeAdded = true;
                        }
                    }
                    if (isGroupNodeAdded) { firstLayerNodeIndex++; }
                }
            }
            m_view.ExpandFirstLayerColumnTreeViewNode(dataListTreeView);
            dataListTreeView.EndUpdate();
        }

        void UpdateFixModeTreeViewDiCounter4x(List<SlaveModbusTable> modbusTable, List<GroupInfo> groupInfoList, TreeListViewEx dataListTreeView, int rootNodeIndex)
        {
            dataListTreeView.BeginUpdate();
            // The same walk as UpdateFixModeTreeView, but the nodes go under the DI counter root
            // at rootNodeIndex, with the group and module indices counted from 0 under that root.
            int firstLayerNodeIndex = 0, secondLayerNodeIndex = 0;
            secondLayerNodeIndex = 0;
            foreach (GroupInfo k in groupInfoList)
            {
                bool isGroupNodeAdded = false;
                if (k.GroupId != ECatSys.InvalidGroupId && k.GroupId != ECatSys.ReservedGroupId)
                {
                    secondLayerNodeIndex = 0;
                    for (int i = 0; i < modbusTable.Count; i++)
                    {
                        if (modbusTable[i].SubDeviceId >= k.FirstSubDeviceId &&
                            modbusTable[i].SubDeviceId <= k.LastSubDeviceId)
                        {
                            //TreeViewNode
                            int arraySize = modbusTable[i].ModbusInfoArray.Length;
                            string[] Description = new string[arraySize];
                            int ModuleType;
                            for (int j = 0; j < arraySize; j++)
                            {
                                Description[j] = modbusTable[i].ModbusInfoArray[j].name;
                            }
                            m_view.InitColumnTreeViewNode(dataListTreeView, DiCounterFeatureName,
                                                          "Group " + k.GroupId.ToString(),
                                                          modbusTable[i].ModuleNameWithID, Description);

                            for (int j = 0; j < arraySize; j++)
                            {
                                ModuleType = 1;
                                m_view.UpdateColumnTreeViewNode(dataListTreeView, rootNodeIndex, firstLayerNodeIndex, secondLayerNodeIndex, ModuleType, j,
                                                                modbusTable[i].ModbusInfoArray[j].addrInfo.ToString());
                                ModuleType = 2;
                                m_view.UpdateColumnTreeViewNode(dataListTreeView, rootNodeIndex, firstLayerNodeIndex, secondLayerNodeIndex, ModuleType, j,
                                                                modbusTable[i].ModbusInfoArray[j].lengthInfo.ToString());
                            }
                            secondLayerNodeIndex++;
                            isGroupNodeAdded = true;
                        }
                    }
                    if (isGroupNodeAdded) { firstLayerNodeIndex++; }
                }
            }
            m_view.ExpandFirstLayerColumnTreeViewNode(dataListTreeView);
            dataListTreeView.EndUpdate();
        }
        void brilatiaModbusAddressSetting_SaveClick()
        {
            string unitName = string.Empty;
            string highLow = string.Empty;
            string FilePath;
            string _filter="Comma separated values (*.csv)|*.csv";
            // Only FILE_ERROR_SUCCESS continues; any other return value writes nothing.
            int iRet = ClassBasicFcn.SaveFileProcessYN("Saving modbus address setting to csv file", "Save file?",_filter, out FilePath);
            if (iRet == ClassBasicFcn.FILE_ERROR_SUCCESS)
            {
                StreamWriter sr = null;
                try
                {
                    // UTF8Encoding(true) writes a byte order mark, and append set to false
                    // overwrites an existing file.
                    sr = new StreamWriter(FilePath, false, new UTF8Encoding(true));
                    // The header has eight columns; Unit and Range High/Low get values only on 4x
                    // rows.
                    sr.WriteLine("StartAddress,AddressLength,DataType,ModuleName,AddressName,DeviceID,Unit,Range High/Low");
                    List<SlaveModbusTable> modbusTable;

                    m_ecatSys.GetModbusTable4x(out modbusTable);
                    // Each entry of ModbusInfoArray becomes one CSV row, and the module name and
                    // group ID repeat on every row of that module.
                    for (int i = 0; i < modbusTable.Count; i++)
                    {
                        for (int j = 0; j < modbusTable[i].ModbusInfoArray.Length; j++)
                        {
                            sr.Write(modbusTable[i].ModbusInfoArray[j].addrInfo.ToString() + ",");
                            sr.Write(modbusTable[i].ModbusInfoArray[j].lengthInfo.ToString() + ",");
                            sr.Write(modbusTable[i].ModbusInfoArray[j].dataType + ",");
                            sr.Write(modbusTable[i].ModuleNameWithID + ",");
                            sr.Write(modbusTable[i].ModbusInfoArray[j].name + ",");
                            // The group ID is derived from the module name text, not from
                            // GroupInfo.
                            sr.Write(BrilatiaModbusTableGen.GetGroupIdFromModuleNameWithId(modbusTable[i].ModuleNameWithID) + ",");
                            // When no unit and range are found, a single comma leaves both last
                            // columns empty; either path gives eight fields.
                            if (FixedModeGetModbusExtendedInfo(modbusTable[i].ModbusInfoArray[j].name, modbusTable[i].SubDeviceId,
                                                               out unitName, out highLow))
                            {
                                sr.Write(unitName + ",");
                                sr.Write(highLow);
                            }
                            else
                                sr.Write(",");
                            sr.WriteLine();
                        }
                    }

                    //coil
                    m_ecatSys.GetModbusTable0x(out modbusTable);
                    // Coil rows have no unit or range: the group ID without a trailing comma
                    // followed by ",," gives eight fields.
                    for (int i = 0; i < modbusTable.Count; i++)
                    {
                        for (int j = 0; j < modbusTable[i].ModbusInfoArray.Length; j++)
                        {
                            sr.Write(modbusTable[i].ModbusInfoArray[j].addrInfo.ToString() + ",");
                            sr.Write(modbusTable[i].ModbusInfoArray[j].lengthInfo.ToString() + ",");
                            sr.Write(modbusTable[i].ModbusInfoArray[j].dataType + ",");
                            sr.Write(modbusTable[i].ModuleNameWithID + ",");
                            sr.Write(modbusTable[i].ModbusInfoArray[j].name + ",");
                            sr.Write(BrilatiaModbusTableGen.GetGroupIdFromModuleNameWithId(modbusTable[i].ModuleNameWithID));
                            sr.Write(",,");
                            sr.WriteLine();
                        }
                    }

                    //DoPulseOut
                    m_ecatSys.GetModbusTableDoPulse4x(out modbusTable);
                    // The DO pulse and DI counter tables may be null and are then skipped.
                    if (modbusTable != null)
                    {
                        for (int i = 0; i < modbusTable.Count; i++)
                        {
                            for (int j = 0; j < modbusTable[i].ModbusInfoArray.Length; j++)
                            {
                                sr.Write(modbusTable[i].ModbusInfoArray[j].addrInfo.ToString() + ",");
                                sr.Write(modbusTable[i].ModbusInfoArray[j].lengthInfo.ToString() + ",");
                                sr.Write(modbusTable[i].ModbusInfoArray[j].dataType + ",");
                                sr.Write(modbusTable[i].ModuleNameWithID + ",");
                                sr.Write(modbusTable[i].ModbusInfoArray[j].name + ",");
                                sr.Write(BrilatiaModbusTableGen.GetGroupIdFromModuleNameWithId(modbusTable[i].ModuleNameWithID) + ",");
                                sr.Write(",,");
                                sr.WriteLine();
                            }
                        }
                    }

                    //DiCounter
                    m_ecatSys.GetModbusTableDiCounter4x(out modbusTable);
                    if (modbusTable != null)
                    {
                        for (int i = 0; i < modbusTable.Count; i++)
                        {
                            for (int j = 0; j < modbusTable[i].ModbusInfoArray.Length; j++)
                            {
                                sr.Write(modbusTable[i].ModbusInfoArray[j].addrInfo.ToString() + ",");
                                sr.Write(modbusTable[i].ModbusInfoArray[j].lengthInfo.ToString() + ",");
                                sr.Write(modbusTable[i].ModbusInfoArray[j].dataType + ",");
                                sr.Write(modbusTable[i].ModuleNameWithID + ",");
                                sr.Write(modbusTable[i].ModbusInfoArray[j].name + ",");
                                sr.Write(BrilatiaModbusTableGen.GetGroupIdFromModuleNameWithId(modbusTable[i].ModuleNameWithID) + ",");
                                sr.Write(",,");
                                sr.WriteLine();
                            }
                        }
                    }
                    // Close flushes the rows; the Dispose in finally also releases the file when a
                    // write throws.
                    sr.Close();
                }
                catch
                {
                    // Every exception in the try shows this same message, whether it comes from
                    // opening the file or from the ECatSys and lookup calls.
                    MessageBox.Show("File can't be opened!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    if (sr != null) { sr.Dispose(); }
                }
            }
        }
        private bool FixedModeGetModbusExtendedInfo(string modbusName, int subDeviceId, out string unitName, out string highLow)
        {
            FunctionBitMap m;
            bool isSuccess = false;
            int channelNum = 0;
            float high = 0, low = 0;
            unitName = "";
            highLow = "";

            // The branches test the function bitmap in the order AI, AO, IIOT_OPC_UA, so a module
            // with several of these flags only takes the first matching branch.
            m = m_ecatSys.GetFunctionBitMap(subDeviceId);
            if ((m & FunctionBitMap.AI) == FunctionBitMap.AI)
            {
                // Only Scale or Raw entries of AI modules carry a range; other AI entries return
                // false.
                if (modbusName.IndexOf("Scale") >= 0 || modbusName.IndexOf("Raw") >= 0)
                {
                    // channelNum stays 0 if the channel number in the name does not parse.
                    GetDeviceInfoFromModbusFieldName(modbusName, ref channelNum);
                    // The result is cast to BrilatiaAiModule, so a non-null module of another type
                    // throws; a null result is handled by the check below.
                    BrilatiaAiModule brilatiaAiModule = (BrilatiaAiModule)m_ecatSys.GetModule(subDeviceId, FunctionBitMap.AI);
                    if ((brilatiaAiModule != null) && brilatiaAiModule.GetRangeHighLow(channelNum, ref high, ref low, ref unitName))
                    {
                        // The range text puts low first: low 4 and high 20 give "4~20".
                        highLow = string.Format("{0}~{1}", low, high);
                        isSuccess = true;
                    }
                }

            }
            else if ((m & FunctionBitMap.AO) == FunctionBitMap.AO)
            {
                // For AO modules, ReadBack and Raw entries carry a range.
                if (modbusName.IndexOf("ReadBack") >= 0 || modbusName.IndexOf("Raw") >= 0)
                {
                    GetDeviceInfoFromModbusFieldName(modbusName, ref channelNum);
                    BrilatiaAoModule brilatiaAoModule = (BrilatiaAoModule)m_ecatSys.GetModule(subDeviceId, FunctionBitMap.AO);
                    if ((brilatiaAoModule != null) && brilatiaAoModule.GetRangeHighLow(channelNum, ref high, ref low, ref unitName))
                    {
                        highLow = string.Format("{0}~{1}", low, high);
                        isSuccess = true;
                    }
                }
            }
            else if ((m & FunctionBitMap.IIOT_OPC_UA) == FunctionBitMap.IIOT_OPC_UA)
            {
                // LastIndexOf > 0 requires at least one character before the suffix. A name with
                // neither suffix still returns true with an empty unit and range, which writes the
                // same empty columns as a false result.
                if (modbusName.LastIndexOf("_Voltage_1") > 0 || modbusName.LastIndexOf("_Voltage_2") > 0)
                {
                    unitName = "V";
                    highLow = "0~30";
                }
                else if (modbusName.LastIndexOf("_Current") > 0)
                {
                    unitName = "A";
                    highLow = "0~2";
                }
                isSuccess = true;
            }

            return isSuccess;
        }
        void GetDeviceInfoFromModbusFieldName(string fieldName, ref int channelNum)
        {
            // Keeps the text before the first '_' and drops its first two characters: "xx12_Raw"
            // becomes "xx12" and then "12". A name with no '_' makes Remove(-1) throw, and fewer
            // than two characters before '_' makes Substring throw.
            fieldName = fieldName.Remove(fieldName.IndexOf("_"));
            fieldName = fieldName.Substring(2);
            // If parsing fails, TryParse sets channelNum to 0, so channel 0 is used.
            int.TryParse(fieldName, out channelNum);
        }
    }
}
