/*
 * Reads two blocks of per-device diagnostic registers, a communication block at 0x300 and a
 * watchdog block at 0x400, and shows them in a view as one table with a row per register byte and
 * a column per sub-device. The constructor subscribes to four view events and builds the row
 * layout once from the two description tables, where a null entry marks a register byte that gets
 * no row. Get and Mark refresh each device's error state, read both blocks and push them into the
 * view at fixed row offsets. Mark and Test also recolor the device tree icons from per-device
 * error sums, and Reset writes zeros to the communication block and to two watchdog counters on
 * every device. Index i is taken to mean the same device in the ECatSys lists, the status lists
 * and the tree node list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Advantech.ValvaVia;

namespace Advantech.BrilatiaForm.ConfigPages.CommDiagnostics
{
    class CommDiagPres
    {
        private ICommDiagView m_view;
        /// <summary>
        /// Root tree node whose children, and their children, are collected as device nodes by
        /// GetAllSubDeviceTreeNode.
        /// </summary>
        private TreeNode selNode;
        private ECatSys m_ecatSys;
        private const uint m_commAddrStart = 0x300;  //register address of Communication diagnostics
        /// <summary>
        /// One byte per entry of m_commDescriptions, the null entry included, so one read covers 20
        /// bytes (offsets 0x00 to 0x13).
        /// </summary>
        private byte m_commAddrLen = (byte)m_commDescriptions.Length;
        private const uint m_watchDogAddrStart = 0x400;  //register address of watch dog diagnostics
        /// <summary>
        /// 68 bytes (offsets 0x00 to 0x43), so one read covers the whole watchdog block even though
        /// only 10 of its entries get a row.
        /// </summary>
        private byte m_watchDogAddrLen = (byte)m_watchDogDescriptions.Length;

        /// <summary>
        /// Communication rows start at the top of the grid.
        /// </summary>
        private const int m_commStatusDvgRowOffset = 0;
        /// <summary>
        /// Offsets within each block whose description is null; filled by InitVaulable and passed
        /// to the view so those bytes get no row.
        /// </summary>
        private List<int> m_commStatusSkipItemList;
        private List<int> m_watchDogStatusSkipItemList;
        /// <summary>
        /// First grid row of the watchdog block, equal to the number of shown communication rows:
        /// 19, because only offset 0x0f is null.
        /// </summary>
        private int m_watchDogStatusDvgRowOffset;

        /// <summary>
        /// Must stay null, because InitVaulable treats a null description as a register byte with
        /// no row.
        /// </summary>
        private static string NotDefined = null;

        //record the string of Communication status description
        private static string[] m_commDescriptions = {
            "Invalid frame counter of Port0",      //0x00
            "RX Error counter of Port0",                 //0x01
            "Invalid frame counter of Port1",      //0x02
            "RX Error counter of Port1",                 //0x03
            "Invalid frame counter of Port2",      //0x04
            "RX Error counter of Port2",                 //0x05
            "Invalid frame counter of Port3",      //0x06
            "RX Error counter of Port3",                 //0x07
            "Forwarded RX error counter of Port0",      //0x08
            "Forwarded RX error counter of Port1",      //0x09
            "Forwarded RX error counter of Port2",      //0x0a
            "Forwarded RX error counter of Port3",      //0x0b
            "ECAT Processing Unit Error Counter",      //0x0c
            "PDI Error Counter",           //0x0d
            "PDI Error Code",              //0x0e
            NotDefined,                    //0x0f
            "Lost Link Counter port0",     //0x10
            "Lost Link Counter port1",     //0x11
            "Lost Link Counter port2",     //0x12
            "Lost Link Counter port3",     //0x13
            };   

        //record the string of Watch dog status description
        private static string[] m_watchDogDescriptions = {
            "Register Watchdog Divider(Low Byte)",
            "Register Watchdog Divider(High Byte)",
            NotDefined,       //0x02
            NotDefined,       //0x03
            NotDefined,       //0x04
            NotDefined,       //0x05
            NotDefined,       //0x06
            NotDefined,       //0x07
            NotDefined,       //0x08
            NotDefined,       //0x09
            NotDefined,       //0x0a
            NotDefined,       //0x0b
            NotDefined,       //0x0c
            NotDefined,       //0x0d
            NotDefined,       //0x0e
            NotDefined,       //0x0f
            "Watchdog Time PDI(Low Byte)",      //0x10
            "Watchdog Time PDI(High Byte)",     //0x11
            NotDefined,       //0x12
            NotDefined,       //0x13
            NotDefined,       //0x14
            NotDefined,       //0x15
            NotDefined,       //0x16
            NotDefined,       //0x17
            NotDefined,       //0x18
            NotDefined,       //0x19
            NotDefined,       //0x1a
            NotDefined,       //0x1b
            NotDefined,       //0x1c
            NotDefined,       //0x1d
            NotDefined,       //0x1e
            NotDefined,       //0x1f
            "Watchdog Time Process Data(Low Byte)",       //0x20
            "Watchdog Time Process Data(High Byte)",       //0x21
            NotDefined,       //0x22
            NotDefined,       //0x23
            NotDefined,       //0x24
            NotDefined,       //0x25
            NotDefined,       //0x26
            NotDefined,       //0x27
            NotDefined,       //0x28
            NotDefined,       //0x29
            NotDefined,       //0x2a
            NotDefined,       //0x2b
            NotDefined,       //0x2c
            NotDefined,       //0x2d
            NotDefined,       //0x2e
            NotDefined,       //0x2f
            NotDefined,       //0x30
            NotDefined,       //0x31
            NotDefined,       //0x32
            NotDefined,       //0x33
            NotDefined,       //0x34
            NotDefined,       //0x35
            NotDefined,       //0x36
            NotDefined,       //0x37
            NotDefined,       //0x38
            NotDefined,       //0x39
            NotDefined,       //0x3a
            NotDefined,       //0x3b
            NotDefined,       //0x3c
            NotDefined,       //0x3d
            NotDefined,       //0x3e
            NotDefined,       //0x3f
            "Watchdog Status Process Data(Low Byte)",       //0x40
            "Watchdog Status Process Data(High Byte)",       //0x41
            "Watchdog Counter Process Data",       //0x42
            "Watchdog Counter PDI"        //0x43
            };

        /// <summary>
        /// InitVaulable must run after m_view and m_ecatSys are set, because it reads the device
        /// count and initializes the view.
        /// </summary>
        public CommDiagPres(ICommDiagView view, ECatSys ecatSys, TreeNode selNode)
        {
            m_view = view;
            m_view.GetDiagnosisStatusEvent += new CommDiagView.EventHandler_GetDiagnosisStatus(view_GetDiagnosisStatus);
            m_view.MarkCommStatusEvent += new CommDiagView.EventHandler_MarkCommStatus(view_MarkCommStatus);
            m_view.ResetCommStatusEvent += new CommDiagView.EventHandler_ResetCommStatus(view_ResetCommStatus);
            m_view.TestCommStatusEvent += new CommDiagView.EventHandler_TestCommStatus(view_TestCommStatus);
            m_ecatSys = ecatSys;
            this.selNode = selNode;
            InitVaulable();
        }
        
        /// <summary>
        /// Initial the valuable
        /// </summary>
        private void InitVaulable()
        {
            // The device count read here sets how many zero-filled value columns the view is
            // initialized with.
            int SubDeviceNum = m_ecatSys.GetSubDeviceCount();
            m_commStatusSkipItemList = new List<int>();
            m_watchDogStatusSkipItemList = new List<int>();
            
            // list collects the shown descriptions and list1 their register addresses in the same
            // order, so entry r of both describes grid row r.
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            System.Collections.ArrayList list1 = new System.Collections.ArrayList();
            for (int i = 0; i < m_commDescriptions.Length; i++)
            {
                if (m_commDescriptions[i] == null)
                {
                    //This is an empty item
                    m_commStatusSkipItemList.Add(i);
                }
                else
                {
                    //This is a valid item
                    list.Add(m_commDescriptions[i]);
                    // A uint plus an int gives a long, which is formatted in lowercase hex: offset
                    // 0x0c gives "0x30c".
                    list1.Add("0x" + System.Convert.ToString(m_commAddrStart + i, 16));
                }
            }
            // Read before any watchdog rows are added, so it holds the count of communication rows
            // (19), where the watchdog rows begin.
            m_watchDogStatusDvgRowOffset = list.Count;
            for (int i = 0; i < m_watchDogDescriptions.Length; i++)
            {
                if (m_watchDogDescriptions[i] == null)
                {
                    //This is an empty item
                    m_watchDogStatusSkipItemList.Add(i);
                }
                else
                {
                    //This is a valid item
                    list.Add(m_watchDogDescriptions[i]);
                    // Same address text for the watchdog block: 0x400 plus offset 0x42 gives
                    // "0x442".
                    list1.Add("0x" + System.Convert.ToString(m_watchDogAddrStart + i, 16));
                }
            }

            // One column of zero bytes with a cell per row: 29 rows, 19 communication plus 10
            // watchdog.
            object[] statuslist = new object[list.Count];
            for (int i = 0; i < list.Count; i++)
                statuslist[i] = (byte)0x00;

            // The view receives the address strings first, the descriptions second and then one
            // value column per device; every device entry refers to the same statuslist array.
            List<object[]> statustitle = new List<object[]>();
            statustitle.Add((string[])list1.ToArray(typeof(string)));
            statustitle.Add((string[])list.ToArray(typeof(string)));
            for (int i = 0; i < SubDeviceNum; i++)
                statustitle.Add(statuslist);

            m_view.InitCommDiagView(SubDeviceNum, statustitle, list.Count);
        }

        /// <summary>
        /// Test the communication status
        /// </summary>
        /// <returns></returns>
        private bool view_TestCommStatus()
        {
            // Fills the communication rows from the fixed patterns of GetTestCommStatus, so no
            // register is read, then recolors the icons; any exception is caught and the method
            // returns false.
            bool result = false;
            try
            {
                List<byte[]> statusList;               
                
                if (GetTestCommStatus(out statusList))
                {
                    //update data to table
                    m_view.UpdateCommStatusToDataTable(statusList, m_commStatusSkipItemList, 
                                                       m_commAddrLen, m_commStatusDvgRowOffset);

                    #region //Mark all subdivice icon by its testing communication status error sum
                    // The error sums come from the view after the table update, one int array per
                    // device, and are matched to tree nodes and modules by the same index i.
                    int subdeviceNum = m_ecatSys.GetSubDeviceCount();
                    List<int[]> errorSum = m_view.GetCommStatusErrorFromDataTableForAllSubDevice(subdeviceNum);
                    List<TreeNode> allSubDeviceTreeNodeList = GetAllSubDeviceTreeNode();
                    for (int i = 0; i < errorSum.Count; i++)
                    {
                        // For an index with no module the icon is left unchanged; otherwise the
                        // error state is refreshed first, so IsCoupler and CurrentState come from
                        // the latest refresh.
                        ECatModule curModule = m_ecatSys.GetEcatModule(i);
                        if (curModule != null)
                        {
                            curModule.RefreshModuleErrorState();
                            DeviceInfo tmpinfo = curModule.GetDeviceInfo();
                            m_view.UpdateIconByCommStatusErrorSum(allSubDeviceTreeNodeList[i],
                                                                  errorSum[i],
                                                                  tmpinfo.IsCoupler,
                                                                  tmpinfo.CurrentState != ErrSubDeviceState.NoErrState);
                        }
                    }
                    #endregion
                    
                    result = true;
                }
            }
            catch
            {
            }
            return result;
        }

        private bool view_ResetCommStatus()
        {
            bool bRet = false;
            // The whole 20-byte communication block is cleared first; if that fails, the watchdog
            // counters are not touched.
            bRet = ResetDiagnosisStatus(m_commAddrStart, m_commAddrLen);
            if (bRet)
            {
                // 0x442 and 0x443 are offsets 0x42 and 0x43 of the watchdog table, the two
                // watchdog counters; each is cleared as a single byte, and the loop stops at the
                // first failure.
                uint[] tmpAddrList = new uint[] { 0x442, 0x443 };
                foreach (uint addr in tmpAddrList)
                {
                    bRet = ResetDiagnosisStatus(addr, 1);
                    if (!bRet) { break; }
                }
            }
            return bRet;
        }

        /// <summary>
        /// Reset the communication status
        /// </summary>
        /// <returns></returns>
        private bool ResetDiagnosisStatus(uint regStartAddr, byte regAddrLength)
        {
            int subDeviceNum = m_ecatSys.GetSubDeviceCount();
            BrilatiaGeneralModule subDevice;
            byte[] setValue;
            bool isSuccess = true;

            setValue = new byte[regAddrLength];
            for (int i = 0; i < regAddrLength; i++)
                setValue[i] = 0x00;
            try
            {
                List<byte[]> statusList = new List<byte[]>();
                // Writes regAddrLength zero bytes from regStartAddr to each device in index order
                // and stops at the first device whose write fails, so later devices keep their
                // values.
                for (int i = 0; i < subDeviceNum; i++)
                {
                    m_ecatSys.GetGeneralModule(i, out subDevice);
                    if (!subDevice.WriteRegister(regStartAddr, setValue))
                    {
                        isSuccess = false;
                        break;
                    }
                }
            }
            catch { }
            return isSuccess;
        }

        /// <summary>
        /// Get the device information
        /// </summary>
        /// <param name="deviceInfoList">device information</param>
        /// <returns></returns>
        private bool GetSubDeviceInfo(out List<DeviceInfo> deviceInfoList)
        {
            // The result is the value of the last refresh tried: with zero devices it stays false,
            // which callers report as a timeout.
            bool bRet = false;
            int subDeviceNum = m_ecatSys.GetSubDeviceCount();
            deviceInfoList = new List<DeviceInfo>();
            ECatModule subDevice;

            for (int i = 0; i < subDeviceNum; i++)
            {
                subDevice = m_ecatSys.GetEcatModule(i);
                if (subDevice != null)
                {
                    // The loop breaks at the first failed refresh and leaves the list short;
                    // callers then return false without indexing it.
                    bRet = subDevice.RefreshModuleErrorState();  //try to refresh
                    if (!bRet)
                        break;
                    DeviceInfo deviceInfo = subDevice.GetDeviceInfo();
                    deviceInfoList.Add(deviceInfo);
                }
                else  //no module: an entry in its place, in the state of a device that can't be read
                    deviceInfoList.Add(new DeviceInfo { SubDeviceId = i, CurrentState = ErrSubDeviceState.ScanBusy });
            }
            return bRet;
        }

        /// <summary>
        /// Get the diagnosis status
        /// </summary>
        /// <param name="deviceInfoList">device information</param>
        /// <param name="statusList">error status</param>
        private void GetDiagnosisStatus(List<DeviceInfo> deviceInfoList, uint regStartAddr, byte regAddrLen, 
                                        out List<byte[]> statusList)
        {
            // Produces one byte array per entry of deviceInfoList, so status i stays device i even
            // when a device is skipped or unreadable.
            statusList = new List<byte[]>();
            try
            {
                for (int i = 0; i < deviceInfoList.Count; i++)
                {
                    // Devices in an error state, including the ScanBusy entries for indices
                    // without a module, are not read and get regAddrLen zero bytes.
                    if (deviceInfoList[i].CurrentState != ErrSubDeviceState.NoErrState)
                    {
                        statusList.Add(new byte[regAddrLen]);
                        continue;
                    }
                    BrilatiaGeneralModule subDevice;
                    // Entry i is read as device i, which holds because GetSubDeviceInfo adds an
                    // entry for every index up to the point where it breaks.
                    m_ecatSys.GetGeneralModule(i, out subDevice);

                    byte[] data;
                    if (subDevice.ReadRegister(regStartAddr, regAddrLen, out data))
                    {
                        statusList.Add(data);
                    }
                    else
                    {
                        // Shown once per failed device and per block, so one device can produce
                        // two messages in a single refresh: one for the communication read and one
                        // for the watchdog read.
                        m_view.ShowMessage("Can't Get Communication Status of Module S" + i, true);
                        statusList.Add(new byte[regAddrLen]);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Mark communication status
        /// </summary>
        /// <returns></returns>
        private bool view_MarkCommStatus()
        {
            bool statusFlag = false;
            List<DeviceInfo> deviceInfoList;
            // Refreshes every device's error state first; if any refresh fails, nothing is read
            // and the table keeps its previous values.
            statusFlag = GetSubDeviceInfo(out deviceInfoList);
            if (!statusFlag)
            {
                m_view.ShowMessage("Communication timeout!", true);
                return false;
            }
            else
            {
                UpdateDiagnosticsStatusToView(deviceInfoList);

                #region //Mark all subdivice icon by its marked communication status error sum
                int subdeviceNum = m_ecatSys.GetSubDeviceCount();
                // The sums are taken after UpdateDiagnosticsStatusToView has filled the table, so
                // the icons follow the values just read.
                List<int[]> errorSum = m_view.GetCommStatusErrorFromDataTableForAllSubDevice(subdeviceNum);
                List<TreeNode> allSubDeviceTreeNodeList = GetAllSubDeviceTreeNode();
                for (int i = 0; i < errorSum.Count; i++) 
                {
                    // This indexes deviceInfoList by device number. GetSubDeviceInfo keeps an entry
                    // for a device without a module too, so the entries are in step with the devices.
                    m_view.UpdateIconByCommStatusErrorSum(allSubDeviceTreeNodeList[i], 
                                                          errorSum[i],
                                                          deviceInfoList[i].IsCoupler,
                                                          deviceInfoList[i].CurrentState != ErrSubDeviceState.NoErrState);
                }
                #endregion
                return true;
            }
        }

        private void UpdateDiagnosticsStatusToView(List<DeviceInfo> deviceInfoList)
        {
            List<byte[]> statusList;
            #region //Communication status registers
            // Communication block: 20 bytes from 0x300, placed in rows starting at 0.
            GetDiagnosisStatus(deviceInfoList, m_commAddrStart, m_commAddrLen, out statusList);
            m_view.UpdateCommStatusToDataTable(statusList, m_commStatusSkipItemList,
                                               m_commAddrLen, m_commStatusDvgRowOffset);
            #endregion

            #region //Watch dog status registers
            // Watchdog block: 68 bytes from 0x400, placed in rows starting at
            // m_watchDogStatusDvgRowOffset (19); the skip list removes the 58 unnamed offsets.
            GetDiagnosisStatus(deviceInfoList, m_watchDogAddrStart, m_watchDogAddrLen, out statusList);
            m_view.UpdateCommStatusToDataTable(statusList, m_watchDogStatusSkipItemList,
                                               m_watchDogAddrLen, m_watchDogStatusDvgRowOffset);
            #endregion
        }

        /// <summary>
        /// Get diagnosis status
        /// </summary>
        /// <returns></returns>
        private bool view_GetDiagnosisStatus()
        {
            // The same read as view_MarkCommStatus, without recoloring the tree icons.
            List<DeviceInfo> deviceInfoList;
            if (!GetSubDeviceInfo(out deviceInfoList))
            {
                m_view.ShowMessage("Communication timeout!", true);
                return false;
            }
            else
            {
                //Update status/diagnostics data to the view
                UpdateDiagnosticsStatusToView(deviceInfoList);

                return true;
            }
        }

        /// <summary>
        /// Get testing comm status
        /// </summary>
        /// <param name="commStatusList">The list for commStatus</param>
        /// <returns></returns>        
        private bool GetTestCommStatus(out List<byte[]> commStatusList)
        {
            int subDeviceNum = m_ecatSys.GetSubDeviceCount();
            int regAddrLen = m_commAddrLen;
            commStatusList = new List<byte[]>();
            byte[] normalArray = new byte[regAddrLen];
            byte[] redArray;
            byte[] blueArray = new byte[regAddrLen];
            redArray = new byte[regAddrLen];
            // For the 20-byte block, redArray ends up 100 at indices 0 to 2, 0 at index 3 and 200
            // from 4 to 19; blueArray is 50 at 0 to 2 and 0 elsewhere.
            for (int i = 0; i < regAddrLen; i++)
            {
                if (i < 3)
                { redArray[i] = 100; blueArray[i] = 50; }
                if (i > 3)
                    redArray[i] = 200;
            }
            try
            {
                for (int i = 0; i < subDeviceNum; i++)
                {
                    // Devices 2 and 3 get the red pattern, devices 4 and 8 the blue one and all
                    // others zeros; devices with the same pattern share one array instance.
                    if (i == 2 || i == 3)
                        commStatusList.Add(redArray);
                    else if (i == 4 || i == 8)
                        commStatusList.Add(blueArray);
                    else
                        commStatusList.Add(normalArray);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }   

        /// <summary>
        /// Collects device nodes in tree order. A top-level node is a device unless its text names
        /// the BRILATIA-5070 or BRILATIA-5072 product, and every child is a device. The order must match
        /// the device indices used by the callers.
        /// </summary>
        private List<TreeNode> GetAllSubDeviceTreeNode()
        {
            List<TreeNode> list = new List<TreeNode>();
            TreeNodeCollection nodeCollection = selNode.Nodes;
            // Only two levels are walked, so nodes below the children of a top-level node are not
            // collected.
            foreach (TreeNode first in selNode.Nodes)
            { 
                if(!first.Text.Contains(ECatSys.productNameOfBrilatia5070)&&
                    !first.Text.Contains(ECatSys.productNameOfBrilatia5072))
                    list.Add(first);
                foreach (TreeNode second in first.Nodes)
                    list.Add(second);
            }
            // Callers index this list by device number without a length check, so it must hold at
            // least one node per device, in device order.
            return list;
        }
    }
}
