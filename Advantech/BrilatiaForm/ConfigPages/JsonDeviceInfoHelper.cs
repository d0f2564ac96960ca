/*
 * Writes the device list of the EtherCAT sub-devices into a JSON layout and reads it back, so that
 * a saved configuration can be checked against the devices present now. The layout is
 * DeviceList.BRILATIA with children "Dev#0", "Dev#1" and so on, each holding product code,
 * revision, device name and optionally the predefined PDO map. Alarm files add a level of
 * "Group<id>" children. GetCurrentDeviceList builds the live list in the same FmDeviceInfo shape
 * as the readers. VerifyDeviceListMatchHelper then compares a live list and a file list position
 * by position. SlotIdToDeviceNumber and DeviceNumberToSlotId convert between slot ids and the Dev#
 * numbers.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Advantech.ValvaVia;
using System.Collections.Generic;

namespace Advantech.BrilatiaForm.ConfigPages
{
    public class JsonDeviceInfoHelper
    {
        private const string jsonDeviceListNodeName = "DeviceList";
        private const string jsonDeviceListBrilatiaNodeName = "BRILATIA";
        private const string jsonDeviceGroupName = "Group";
        private const string jsonDeviceNodeName = "Dev#";
        private const string jsonDeviceNodeProductCode = "product_code";
        private const string jsonDeviceNodeRevisionNum = "revision_number";
        private const string jsonDeviceNodeDeviceName = "device_name";
        private const string jsonDeviceNodePredefinPdoMap = "predefine_PDOmap";
        
        public const string jsonTableVersion = "TableVersion";
        private const string defaultTableVersion = "1.0.0.0";
        /// <summary>
        /// Reads the DeviceList.BRILATIA object with its "Dev#N" children. Any parse or conversion
        /// failure is swallowed and leaves the devices read so far. A missing node makes GetValue
        /// return null, which ends up in the same catch.
        /// </summary>
        public static void ReadDeviceListFromConfigFile(string fileName, out List<FmDeviceInfo> deviceListInFile)
        {
            deviceListInFile = new List<FmDeviceInfo>();
            try
            {
                string jsonText = File.ReadAllText(fileName);
                JObject jo = JObject.Parse(jsonText);
                var deviceListNode = jo.GetValue(jsonDeviceListNodeName).ToObject<JObject>();
                if (deviceListNode != null)
                {
                    var jsonBrilatiaDevice = deviceListNode.GetValue(jsonDeviceListBrilatiaNodeName).ToObject<JObject>();
                    if (jsonBrilatiaDevice != null)
                    {
                        foreach (var item in jsonBrilatiaDevice.Properties())
                        {
                            // A property name that is not "Dev#" followed by digits makes Convert
                            // throw and ends the read.
                            int deviceNum = Convert.ToInt32(item.Name.Replace(jsonDeviceNodeName, ""));
                            var node = item.Value;
                            string revisionNum = (string)node[jsonDeviceNodeRevisionNum];
                            string productCode = (string)node[jsonDeviceNodeProductCode];
                            // Devices with product code 5072 are left out, so they play no part in
                            // the count or order checked by VerifyDeviceListMatchHelper.
                            if (Convert.ToUInt32(productCode) == 5072u)
                                continue;
                            string deviceName = (string)node[jsonDeviceNodeDeviceName];
                            FmDeviceInfo deviceInfo = default(FmDeviceInfo);
                            deviceInfo.productCode = Convert.ToUInt32(productCode);
                            deviceInfo.revisionNumber = Convert.ToUInt32(revisionNum);
                            deviceInfo.deviceName = deviceName;
                            if (node[jsonDeviceNodePredefinPdoMap] != null)
                            {
                                object rawPdoArray = node[jsonDeviceNodePredefinPdoMap];
                                if (rawPdoArray is JArray)
                                {
                                    // An integer array is turned into comma-joined hex with a "#x"
                                    // prefix. For example, [5632, 6656] becomes "#x1600,#x1A00".
                                    List<int> intPdoArray = ((JArray)rawPdoArray).ToObject<List<int>>();
                                    List<string> strPdoArray = new List<string>();
                                    foreach (int pdo in intPdoArray)
                                    {
                                        strPdoArray.Add("#x" + pdo.ToString("X"));
                                    }
                                    deviceInfo.pdoAssign = string.Join(",", strPdoArray);
                                }
                                else
                                {
                                    // A PDO map already stored as a string is taken as it is; the
                                    // comparison later ignores its letter case.
                                    deviceInfo.pdoAssign = (string)node[jsonDeviceNodePredefinPdoMap];
                                }
                            }
                            deviceListInFile.Add(deviceInfo);
                        }
                    }
                }
            }
            catch (Exception error)
            {
                string msg = error.Message;
            }
        }

        /// <summary>
        /// Reads the alarm layout DeviceList.BRILATIA."Group&lt;id&gt;"."Dev#N" into one flat list,
        /// tagged with group and slot ids. No PDO map is read here. As in the device reader, any
        /// failure is swallowed and the devices read so far are kept.
        /// </summary>
        public static void ReadAlarmDeviceListFromConfigFile(string fileName, out List<FmDeviceInfo> deviceListInFile)
        {
            deviceListInFile = new List<FmDeviceInfo>();
            try
            {
                string jsonText = File.ReadAllText(fileName);
                JObject jo = JObject.Parse(jsonText);
                var deviceListNode = jo.GetValue(jsonDeviceListNodeName).ToObject<JObject>();
                if (deviceListNode != null)
                {
                    JObject brilatiaDevices = deviceListNode.GetValue(jsonDeviceListBrilatiaNodeName).ToObject<JObject>();
                    if (brilatiaDevices != null)
                    {
                        foreach (JProperty groupProperty in brilatiaDevices.Properties())
                        {
                            int groupId = Convert.ToInt32(groupProperty.Name.Replace(jsonDeviceGroupName, ""));
                            JObject groupNode = brilatiaDevices.GetValue(groupProperty.Name).ToObject<JObject>();
                            if (groupNode != null)
                            {
                                foreach (var item in groupNode.Properties())
                                {
                                    int deviceNum = Convert.ToInt32(item.Name.Replace(jsonDeviceNodeName, ""));
                                    var node = item.Value;
                                    string revisionNum = (string)node[jsonDeviceNodeRevisionNum];
                                    string productCode = (string)node[jsonDeviceNodeProductCode];
                                    string deviceName = (string)node[jsonDeviceNodeDeviceName];
                                    FmDeviceInfo deviceInfo = default(FmDeviceInfo);
                                    deviceInfo.productCode = Convert.ToUInt32(productCode);
                                    deviceInfo.revisionNumber = Convert.ToUInt32(revisionNum);
                                    deviceInfo.deviceName = deviceName;
                                    deviceInfo.groupID = groupId;
                                    // The Dev# number is converted back into a slot id, so that
                                    // slot ids can be recovered from the numbers written by
                                    // AlarmJsonObject.
                                    deviceInfo.slotID = DeviceNumberToSlotId(groupId, deviceNum);
                                    deviceListInFile.Add(deviceInfo);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception error)
            {
                string msg = error.Message;
            }
        }

        /// <summary>
        /// Different counts fail at once. Otherwise, entries are compared by index on revision,
        /// product code and PDO assignment, so a change in order is also a mismatch. Device names
        /// are not compared. A null PDO assignment counts as empty, and the case of hex digits is
        /// ignored.
        /// </summary>
        public static bool VerifyDeviceListMatchHelper(List<FmDeviceInfo> deviceInfoNow, List<FmDeviceInfo> deviceInfoInFile)
        {
            bool isMatch = true;
            if (deviceInfoInFile.Count != deviceInfoNow.Count)
            {
                isMatch = false;
                return isMatch;
            }
            for(int i = 0; i < deviceInfoNow.Count; i++)
            {
                string inFile = deviceInfoInFile[i].pdoAssign?.ToUpper() ?? string.Empty;
                string now = deviceInfoNow[i].pdoAssign?.ToUpper() ?? string.Empty;
                if (deviceInfoInFile[i].revisionNumber != deviceInfoNow[i].revisionNumber ||
                    deviceInfoInFile[i].productCode != deviceInfoNow[i].productCode ||
                    inFile != now)
                {
                    isMatch = false;
                    break;
                }
            }
            return isMatch;
        }

        /// <summary>
        /// Writes one group's device list into json and returns the number of devices written. It
        /// returns 0 and leaves json untouched when there are no sub-devices. Only error-free
        /// devices without a group id conflict are included. JObject.Add throws if json already has
        /// any of the keys added here.
        /// </summary>
        public static int GenerateDeviceJsonObject(int groupId, ECatSys ecatSys, JObject json)
        {
            int deviceCount = 0;
            int subDevieCount = ecatSys.GetSubDeviceCount();

            if (subDevieCount == 0) return deviceCount;
            
            JObject jsonDeviceList = new JObject();
            JObject jsonDevice = new JObject();
            for (int i = 0; i < subDevieCount; i++)
            {
                var module = ecatSys.GetEcatModule(i);
                var info = module.GetDeviceInfo();
                if ((info.CurrentState == ErrSubDeviceState.NoneError) && !info.IsGroupIdComplict && info.GroupId == groupId)
                {
                    JObject jsonDeviceInfo = new JObject
                    {
                        { jsonDeviceNodeProductCode, info.ProductCode },
                        { jsonDeviceNodeRevisionNum, info.Revision },
                        { jsonDeviceNodeDeviceName, info.ProductType }
                    };
                    if (info.IsPreDefineSupported || info.IsSlotsSupported)
                    {
                        JArray jsonPdos = new JArray(module.GetPdoAssignmentInt());
                        jsonDeviceInfo[jsonDeviceNodePredefinPdoMap] = jsonPdos;
                    }
                    // Dev# numbers are consecutive in the order written, not sub-device indexes.
                    // For example, if modules 2 and 5 qualify, they become Dev#0 and Dev#1.
                    jsonDeviceList.Add($"{jsonDeviceNodeName}{deviceCount}", jsonDeviceInfo);
                    deviceCount++;
                }
            }
            json.Add("GID", groupId);
            json.Add("TotalIOAmount", deviceCount);
            json.Add(jsonTableVersion, defaultTableVersion);
            jsonDevice.Add(jsonDeviceListBrilatiaNodeName, jsonDeviceList);
            json.Add(jsonDeviceListNodeName, jsonDevice);
            return deviceCount;
        }

        /// <summary>
        /// Writes every group's devices under "Group&lt;id&gt;" keys. Unlike
        /// GenerateDeviceJsonObject, devices in an error state are included, and no PDO map is
        /// written.
        /// </summary>
        public static void AlarmJsonObject(int alarmNum, ECatSys ecatSys, JObject json)
        {
            int deviceCount;
            int subDevieCount = ecatSys.GetSubDeviceCount();
            JObject jsonDeviceList = new JObject();
            JObject jsonDevice = new JObject();
            List<int> groupIdList = new List<int>();
            foreach (var groupInfo in ecatSys.GetGroupInfoList())
            {
                // Group ids are de-duplicated in the order they first appear, because each becomes
                // a JSON property name and a repeated one would make Add throw.
                if (!groupIdList.Contains(groupInfo.GroupId))
                    groupIdList.Add(groupInfo.GroupId);
            }
            foreach (int groupId in groupIdList)
            {
                JObject jsonGroup = new JObject();
                // Dev# numbering starts again at 0 in every group; a group with no matching
                // devices is written as an empty object.
                deviceCount = 0;
                for (int i = 0; i < subDevieCount; i++)
                {
                    var module = ecatSys.GetEcatModule(i);
                    
                    var info = module.GetDeviceInfo();
                    if (!info.IsGroupIdComplict && info.GroupId == groupId)
                    {
                        JObject jsonDeviceInfo = new JObject
                        {
                            { jsonDeviceNodeProductCode, info.ProductCode },
                            { jsonDeviceNodeRevisionNum, info.Revision },
                            { jsonDeviceNodeDeviceName, info.ProductType }
                        };
                        jsonGroup.Add($"{jsonDeviceNodeName}{deviceCount}", jsonDeviceInfo);
                        deviceCount++;
                    }
                }
                jsonDeviceList.Add($"{jsonDeviceGroupName}{groupId}", jsonGroup);
            }
            json.Add(jsonTableVersion, defaultTableVersion);
            json.Add("AlarmIONum", alarmNum);
            jsonDevice.Add(jsonDeviceListBrilatiaNodeName, jsonDeviceList);
            json.Add(jsonDeviceListNodeName, jsonDevice);
        }

        /// <summary>
        /// Builds the live list in sub-device order, skipping modules with a group id conflict.
        /// When specifyGroup is false, groupId is ignored and every group is included. The PDO
        /// assignment is filled only for modules with predefined or slot PDO support.
        /// </summary>
        public static List<FmDeviceInfo> GetCurrentDeviceList(ECatSys ecatSys, bool specifyGroup, int groupId = 0)
        {
            int subDevieCount = ecatSys.GetSubDeviceCount();
            List<FmDeviceInfo> currentDeviceInfoList = new List<FmDeviceInfo>();

            for (int i = 0; i < subDevieCount; i++)
            {
                ECatModule module = ecatSys.GetEcatModule(i);
                var info = module.GetDeviceInfo();
                if (!info.IsGroupIdComplict)
                {
                    if (!specifyGroup || (info.GroupId == groupId))
                        {
                        FmDeviceInfo deviceInfo = new FmDeviceInfo
                        {
                            productCode = info.ProductCode,
                            revisionNumber = info.Revision,
                            deviceName = info.ProductType
                        };
                        if (info.IsPreDefineSupported || info.IsSlotsSupported)
                            deviceInfo.pdoAssign = module.GetPdoAssignment();
                        currentDeviceInfoList.Add(deviceInfo);
                    }
                }
            }
            return currentDeviceInfoList;
        }

        /// <summary>
        /// This is the inverse of DeviceNumberToSlotId. Outside the lead coupler's group, numbers
        /// are shifted by one. For example, slot 0 becomes device 1, and device 1 maps back to slot
        /// 0.
        /// </summary>
        public static int SlotIdToDeviceNumber(int groupId, int slotId)
        {
            if (groupId == ECatSys.GroupIdOfLeadCoupler)
                return slotId;
            else
                return slotId + 1;
        }

        public static int DeviceNumberToSlotId(int groupId, int deviceNumber)
        {
            if (groupId == ECatSys.GroupIdOfLeadCoupler)
                return deviceNumber;
            else
                return deviceNumber - 1;
        }
    }
}
