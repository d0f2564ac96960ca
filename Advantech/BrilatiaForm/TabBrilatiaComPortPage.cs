/*
 * Binds one slave's COM module to a port-settings view, reading values from the device and writing
 * them back. The constructor gets the module, records the Modbus RTU ports that other sub devices
 * already use, and fills the view's selection lists from the module's name lists.
 * RefreshComSettings reads each setting from the device into cached fields and then pushes those
 * fields to the view. ApplySettingClick writes the view's choices back in a fixed order, stops at
 * the first failure, and then reports the result and reads the device again. GetConfigFromDevice
 * and SetConfigToDevice copy the same cached values to and from a ModuleIOConfig, which is used
 * for config load and save.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Advantech.Adam;
using Advantech.ValvaVia;
using System.Linq;

namespace Advantech.BrilatiaForm
{
    /// <summary>
    /// Tab page for the COM function of one EtherCAT slave. Every device access goes through the
    /// single BrilatiaComModule fetched in the constructor.
    /// </summary>
    class TabBrilatiaComPortPage : TabBrilatiaPageBase
    {
        #region Private variables
        /// <summary>
        /// The constructor keeps this reference. RefreshUsedModbusRtuPortList uses it to scan the
        /// other sub devices.
        /// </summary>
        private ECatSys m_eCatSys;
        private int m_slaveId;
        /// <summary>
        /// The interface, baudrate and data frame fields hold the raw values returned by the device
        /// getters, not positions in the view's lists. SettingBrilatiaCom_ReflashSettings turns
        /// them into list positions through their names.
        /// </summary>
        private int m_iComPortInterfaceId;
        private ushort m_usModbusRtuPort;
        private int m_iBaudrateId;
        private int m_iDataFrameId;
        private bool m_bIsEnableTerminalResistor;
        private int m_iRxOptimizationTimeOut;

        /// <summary>
        /// Read from the device and shown in the view. It is never written here.
        /// TabSelectedIndexChanged checks its name.
        /// </summary>
        private int m_iComModuleMode;

        private BrilatiaComModule m_brilatiaComModule;

        // All the occupied modbus rtu ports of this device
        private ushort[] m_modbusRtuPortHasBeenAssigned;

        // com setting UI
        private ISettingBrilatiaComPort m_settingComPortView;
        #endregion

        #region Private methods
        /// <summary>
        /// Fills the view's lists from the module's name lists and discards the matching value
        /// arrays. ApplySettingClick reads the value arrays again and maps a list position to a
        /// value, so it relies on both calls returning the lists in the same order.
        /// </summary>
        private void InitialPage(ref BrilatiaComModule brilatiaComModule)
        {
            int[] ecNum;
            string[] ecNumString;

            if (brilatiaComModule.GetBaudrateEnum(out ecNumString, out ecNum))
            {
                m_settingComPortView.SetBaudrateComboBox(ecNumString);
            }

            if (brilatiaComModule.GetDataFrameEnum(out ecNumString, out ecNum))
            {
                // A data frame name carries three fields, so it is split into three separate lists
                // (data bits, stop bits and parity) instead of one list.
                InitDataFrameComboBox(ecNumString);
            }

            if (brilatiaComModule.GetComPortInterfaceEnum(out ecNumString, out ecNum))
            {
                m_settingComPortView.SetComPortInterfaceComboBox(ecNumString);
            }

            // Fixed two-entry list: position 0 is Disable and position 1 is Enable.
            ecNumString = new string[] { "Disable", "Enable" };
            m_settingComPortView.SetTerminalResistorComboBox(ecNumString);

            // The constructor calls InitialPage once, so the handler is attached once per page.
            m_settingComPortView.ApplySettingClick += ApplySettingClick;
        }

        // This function refresh display value in form
        private void SettingBrilatiaCom_ReflashSettings(BrilatiaComModule brilatiaComModule, ISettingBrilatiaComPort settingComPort)
        {
            string value = null;

            brilatiaComModule.GetComPortInterfaceName(m_iComPortInterfaceId, ref value);
            brilatiaComModule.GetComPortInterfaceEnum(out string[] comPortEnum, out int[] ecNum);
            // Finds the list position by looking up the current value's name in the name list. If
            // the name is not in the list, IndexOf gives -1, and that -1 is passed to the view.
            m_settingComPortView.RefreshComPortInterface(System.Array.IndexOf(comPortEnum, value));

            brilatiaComModule.GetBaudrateName(m_iBaudrateId, ref value);
            brilatiaComModule.GetBaudrateEnum(out comPortEnum, out ecNum);
            m_settingComPortView.RefreshBaudrate(System.Array.IndexOf(comPortEnum, value));

            brilatiaComModule.GetDataFrameName(m_iDataFrameId, ref value);

            // If the frame name cannot be split into three fields, the three data frame selectors
            // keep whatever they showed before.
            if (SeprateDataFrameFields(value, out var dataBits, out var stopBits, out var parity))
            {
                m_settingComPortView.RefreshDataBits(dataBits);
                m_settingComPortView.RefreshStopBits(stopBits);
                m_settingComPortView.RefreshParity(parity);
            }

            m_settingComPortView.RefreshTerminalResistor(m_bIsEnableTerminalResistor);
            m_settingComPortView.RefreshReceiveTimeout(m_iRxOptimizationTimeOut);

            // The flag is true when another sub device already uses the port read from this
            // device, so the view can mark the conflict.
            bool modbusRtuPortHasBeenAssigned = false;
            if (m_modbusRtuPortHasBeenAssigned != null)
            {
                // 檢查該值是否在陣列中
                if (m_modbusRtuPortHasBeenAssigned.Contains(m_usModbusRtuPort))
                {
                    modbusRtuPortHasBeenAssigned = true;
                }
            }

            m_settingComPortView.RefreshModbusRtuPort(this.m_usModbusRtuPort, modbusRtuPortHasBeenAssigned);

            string comModuleModeStr = "";
            brilatiaComModule.GetComModuleModeName(m_iComModuleMode, ref comModuleModeStr);
            m_settingComPortView.RefreshComModuleMode(comModuleModeStr);
        }

        // This function receives setting change event and sets device attribute
        private void ApplySettingClick(BrilatiaComSetting comSetting)
        {
            // Writes the settings in this order: interface, baudrate, terminal resistor, receive
            // timeout, data frame, Modbus RTU port. A failure returns early, and settings already
            // written stay on the device. The finally block then reports the outcome and reads the
            // device again, so the view shows what was actually applied.
            BrilatiaErr brilatiaErr = BrilatiaErr.BRILATIA_ERR_OK;
            string errorMsg = "";

            try
            {
                m_brilatiaComModule.GetComPortInterfaceEnum(out var ecnumString, out var ecnumInt);
                // Turns a list position into a device value through the parallel arrays. For
                // example, position 2 sends ecnumInt[2]. A position outside the array throws, and
                // the catch block below reports it.
                int setValue = ecnumInt[comSetting.ComPortInterfaceIdx];
                brilatiaErr = m_brilatiaComModule.SetComPortInterface(setValue);
                if (brilatiaErr != BrilatiaErr.BRILATIA_ERR_OK)
                {
                    errorMsg = BrilatiaHelperFunc.BuildErrorMessage("Set Comm Port Interface", brilatiaErr);
                    return;
                }

                m_brilatiaComModule.GetBaudrateEnum(out ecnumString, out ecnumInt);
                setValue = ecnumInt[comSetting.BaudrateIdx];
                brilatiaErr = m_brilatiaComModule.SetBaudrate(setValue);
                if (brilatiaErr != BrilatiaErr.BRILATIA_ERR_OK)
                {
                    errorMsg = BrilatiaHelperFunc.BuildErrorMessage("Set Baudrate", brilatiaErr);
                    return;
                }

                brilatiaErr = m_brilatiaComModule.SetTerminalResistor(comSetting.TerminalResistor);
                if (brilatiaErr != BrilatiaErr.BRILATIA_ERR_OK)
                {
                    errorMsg = BrilatiaHelperFunc.BuildErrorMessage("Set Terminal Resistor", brilatiaErr);
                    return;
                }

                brilatiaErr = m_brilatiaComModule.SetRxOptimizationTimeOut(comSetting.ReceiveTimeout);
                if (brilatiaErr != BrilatiaErr.BRILATIA_ERR_OK)
                {
                    errorMsg = BrilatiaHelperFunc.BuildErrorMessage("Set Rx Optimization TimeOut", brilatiaErr);
                    return;
                }

                // GetDataFrameId returns -1 when no device data frame matches the three chosen
                // fields. This can happen because the three lists are filled independently.
                int dataframeValue = GetDataFrameId(comSetting.DataBits, comSetting.StopBits, comSetting.Parity);
                if (dataframeValue == -1)
                {
                    errorMsg = "The combination of DataBits, StopBits, and Parity is not supported.";
                    // Any non-OK code makes finally show the error dialog. BRILATIA_ERR_GENERIC only
                    // marks this local validation failure.
                    brilatiaErr = BrilatiaErr.BRILATIA_ERR_GENERIC;
                    return;
                }
                else
                {
                    brilatiaErr = m_brilatiaComModule.SetDataFrame(dataframeValue);
                    if (brilatiaErr != BrilatiaErr.BRILATIA_ERR_OK)
                    {
                        errorMsg = BrilatiaHelperFunc.BuildErrorMessage("Set Data Frame", brilatiaErr);
                        return;
                    }
                }

                bool modbusRtuPortHasBeenAssigned = false;
                if (m_modbusRtuPortHasBeenAssigned != null)
                {
                    if (m_modbusRtuPortHasBeenAssigned.Contains(comSetting.ModbusRtuPort))
                    {
                        modbusRtuPortHasBeenAssigned = true;
                    }
                }

                // The chosen port is checked against the ports of the other sub devices before
                // anything is written. When it is rejected, the five earlier settings have already
                // been applied.
                if (modbusRtuPortHasBeenAssigned)
                {
                    brilatiaErr = BrilatiaErr.BRILATIA_NG;

                    // Lists the occupied ports with commas. For example, ports 1 and 3 give "1,3".
                    var strOtherRtuPorts = string.Join(",", m_modbusRtuPortHasBeenAssigned);
                    errorMsg = $"The Modbus RTU Port {comSetting.ModbusRtuPort} has been assigned to other module. The occupied ports are [{strOtherRtuPorts}]";
                    return;
                }
                else
                {
                    brilatiaErr = m_brilatiaComModule.SetModbusRtuPort(comSetting.ModbusRtuPort);
                    if (brilatiaErr != BrilatiaErr.BRILATIA_ERR_OK)
                    {
                        errorMsg = BrilatiaHelperFunc.BuildErrorMessage("Set Modbus Rtu Port", brilatiaErr);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a bad list position, goes to the error dialog with its
                // message. The finally block still runs.
                errorMsg = "Error is " + ex.Message;
                brilatiaErr = BrilatiaErr.BRILATIA_NG;
                return;
            }
            finally
            {
                // Runs after every return above, so the user sees exactly one dialog per apply:
                // the error message or the success notice.
                if (brilatiaErr != BrilatiaErr.BRILATIA_ERR_OK)
                {
                    ShowErrorMessage(true, "Error", errorMsg);
                }
                else
                {
                    ShowErrorMessage(false, "Information", "Apply Setting Successfully");
                }

                // Reads the device again whether or not the apply succeeded, so the view drops any
                // choices the device did not accept.
                RefreshComSettings();
            }
        }

        /// <summary>
        /// Returns the enum value ecnumInt[i] of the matching entry in the data frame name list.
        /// ApplySettingClick passes this value straight to SetDataFrame. Returns -1 when the
        /// enum cannot be read or no entry matches.
        /// </summary>
        private int GetDataFrameId(string dataBitsStr, string stopBitsStr, string parityStr)
        {
            int[] ecnumInt;
            string[] ecnumString;

            // If the enum cannot be read, the loop is skipped and the method returns -1.
            if (m_brilatiaComModule.GetDataFrameEnum(out ecnumString, out ecnumInt))
            {
                for (int i = 0; i < ecnumString.Length; i++)
                {
                    // Entries whose names do not split into three fields are skipped. The first
                    // entry whose trimmed fields all match exactly (case-sensitive string
                    // equality) wins.
                    if (SeprateDataFrameFields(ecnumString[i], out var curDataFrameDataBits, out var curDataFrameStopBits, out var curDataFrameParity))
                    {
                        if (curDataFrameDataBits == dataBitsStr &&
                            curDataFrameStopBits == stopBitsStr &&
                            curDataFrameParity == parityStr)
                        {
                            return ecnumInt[i];
                        }
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Takes the text between the first '(' and the first ')' and splits it on commas into
        /// three trimmed fields. For example, "X (8, 1, None)" gives "8", "1" and "None", and the
        /// method returns true.
        /// </summary>
        private bool SeprateDataFrameFields(string strDataFrame, out string dataBits, out string stopBits, out string parity)
        {
            // The outputs start empty, so a caller gets "" in all three on every false return.
            dataBits = "";
            stopBits = "";
            parity = "";

            var leftParenIndex = strDataFrame.IndexOf('(');
            var rightParenIndex = strDataFrame.IndexOf(')');

            // A name with either parenthesis missing cannot be split, so the method returns false.
            if (leftParenIndex == -1 || rightParenIndex == -1)
            {
                return false;
            }

            // Exactly three comma-separated parts are required. For example, "(8,1)" gives two
            // parts and returns false.
            var fields = strDataFrame.Substring(leftParenIndex + 1, rightParenIndex - leftParenIndex - 1).Split(new[] { ',' });
            if (fields.Length != 3)
            {
                return false;
            }

            for (int i = 0; i < fields.Length; i++)
            {
                // Trimming lets "8, 1, None" and "8,1,None" give the same fields. That matters for
                // the exact comparison in GetDataFrameId.
                fields[i] = fields[i].Trim();
            }

            dataBits = fields[0];
            stopBits = fields[1];
            parity = fields[2];

            return true;
        }

        /// <summary>
        /// Each list keeps only distinct values, in the order they first appear in the enum. For
        /// example, frames (8,1,None) and (8,1,Even) give data bits [8], stop bits [1] and parity
        /// [None, Even].
        /// </summary>
        private void InitDataFrameComboBox(string[] ecnumString)
        {
            var dataBitsList = new List<string>();
            var stopBitsList = new List<string>();
            var parityList = new List<string>();

            foreach (var str in ecnumString)
            {
                if (SeprateDataFrameFields(str, out var dataBits, out var stopBits, out var parity))
                {
                    if (!dataBitsList.Contains(dataBits)) dataBitsList.Add(dataBits);
                    if (!stopBitsList.Contains(stopBits)) stopBitsList.Add(stopBits);
                    if (!parityList.Contains(parity)) parityList.Add(parity);
                }
            }

            m_settingComPortView.SetDataBitsComboBox(dataBitsList.ToArray());
            m_settingComPortView.SetStopBitsComboBox(stopBitsList.ToArray());
            m_settingComPortView.SetParityComboBox(parityList.ToArray());
        }

        #endregion

        #region Public methods
        /// <summary>
        /// The module and the view must be assigned before InitialPage, which uses both. The
        /// constructor reads no setting values; the view is filled when RefreshComSettings runs.
        /// </summary>
        public TabBrilatiaComPortPage(
            ref ECatSys ecatSys,
            int slaveId,
            ISettingBrilatiaComPort settingComPortView)
        {
            m_eCatSys = ecatSys;
            m_slaveId = slaveId;
            // This is a direct cast, so a returned object of another type throws here.
            m_brilatiaComModule = (BrilatiaComModule)m_eCatSys.GetModule(slaveId, FunctionBitMap.FN_BM_COM);
            m_settingComPortView = settingComPortView;

            // The port list is built here, in the constructor. The refresh and apply paths in this
            // file do not rebuild it, so ports changed on other devices afterwards are not seen.
            RefreshUsedModbusRtuPortList(slaveId);

            InitialPage(ref m_brilatiaComModule);
        }

        private void RefreshUsedModbusRtuPortList(int slaveId)
        {
            List<ushort> modbusRtuPortList = new List<ushort>();

            // Scans every sub device index and skips the one equal to this page's slaveId, so the
            // page's own port never counts as occupied.
            for (int i = 0; i < m_eCatSys.GetSubDeviceCount(); i++)
            {
                if (i == slaveId)
                {
                    continue;
                }

                // A device without a COM module gives null here and is skipped. A device whose
                // port read fails adds nothing to the list.
                BrilatiaComModule curDeviceComModule = (BrilatiaComModule)m_eCatSys.GetModule(i, FunctionBitMap.FN_BM_COM);
                if (curDeviceComModule != null)
                {
                    ushort curDeviceModbusRtuPort = 0;
                    BrilatiaErr ret = curDeviceComModule.GetModbusRtuPort(ref curDeviceModbusRtuPort);

                    if (ret == BrilatiaErr.BRILATIA_ERR_OK)
                    {
                        // Several devices can share a port, but each port is listed only once.
                        if (!modbusRtuPortList.Contains(curDeviceModbusRtuPort))
                        {
                            modbusRtuPortList.Add(curDeviceModbusRtuPort);
                        }
                    }
                }
            }

            // When no ports are found, the field keeps its previous value, which is null on the
            // first call. Every reader checks for null before calling Contains.
            if (modbusRtuPortList.Count > 0)
            {
                m_modbusRtuPortHasBeenAssigned = modbusRtuPortList.ToArray();
            }
        }
        #endregion

        #region Event for TabControl
        // delegate function to enable or disable the timer
        public event EventHandler_SetTimerEnable SetTimerEnable;

        // delegate function to append a error message
        public event EventHandler_AppendErrorMessage AppendErrorMessage;

        // delegate function to show a error message
        public event EventHandler_ShowErrorMessage ShowErrorMessage;

        // A delegate function to inform main form TabIndexChanged
        public void TabSelectedIndexChanged()
        {
            // Reads the device again each time the tab is selected, so the view is current before
            // the mode check below.
            RefreshComSettings();

            string comModuleModeStr = "";
            m_brilatiaComModule.GetComModuleModeName(m_iComModuleMode, ref comModuleModeStr);
            // The check is a case-sensitive substring test on the mode name. If the name lookup
            // leaves the string empty, the notice is shown. The first argument to ShowErrorMessage
            // is true for errors and false for notices, as it is used throughout this file.
            if (!comModuleModeStr.Contains("Modbus"))
            {
                this.ShowErrorMessage(false, "Information", "When using the Brilatia5090 with the Brilatia507x series Coupler, only Modbus-related modules are supported.\r\nSelecting other modules may result in malfunction.\r\n\r\nPlease go to the EtherCAT Mapping page of the Brilatia507x main node and set the Com Module Mode to the appropriate mode.");
            }
        }
        #endregion

        /// <summary>
        /// The Refresh* calls fill the cached fields, and SettingBrilatiaCom_ReflashSettings then
        /// pushes them to the view. The fields must be filled first, or the view shows stale
        /// values.
        /// </summary>
        public void RefreshComSettings()
        {
            // Each Refresh call below catches and drops its own exceptions, so one failing read
            // does not stop the later reads or the final push to the view.
            RefreshComPortInterface();
            RefreshBaudrate();
            RefreshDataFrame();
            RefreshTernimalResistor();
            RefreshReceiveTimeout();
            RefreshModbusRtuPort();
            RefreshComModuleMode();

            SettingBrilatiaCom_ReflashSettings(m_brilatiaComModule, m_settingComPortView);
        }

        private void RefreshModbusRtuPort()
        {
            BrilatiaErr brilatiaErr = BrilatiaErr.BRILATIA_ERR_OK;

            try
            {
                // The getter writes straight into the cached field through ref. If it fails, the
                // error dialog is shown, and the field holds whatever the getter left in it.
                brilatiaErr = m_brilatiaComModule.GetModbusRtuPort(ref m_usModbusRtuPort);
                if (brilatiaErr != BrilatiaErr.BRILATIA_ERR_OK)
                {
                    string errorMsg = BrilatiaHelperFunc.BuildErrorMessage("Get Modbus Rtu Port", brilatiaErr);
                    ShowErrorMessage(true, "Error", errorMsg);
                }
            }
            catch { }
        }

        private void RefreshReceiveTimeout()
        {
            BrilatiaErr brilatiaErr = BrilatiaErr.BRILATIA_ERR_OK;

            try
            {
                // Same pattern as the port read: the cached timeout is filled through ref, and
                // errors go to the dialog.
                brilatiaErr = m_brilatiaComModule.GetRxOptimizationTimeOut(ref m_iRxOptimizationTimeOut);
                if (brilatiaErr != BrilatiaErr.BRILATIA_ERR_OK)
                {
                    string errorMsg = BrilatiaHelperFunc.BuildErrorMessage("Get Rx Optimization Time Out", brilatiaErr);
                    ShowErrorMessage(true, "Error", errorMsg);
                }
            }
            catch { }
        }

        private void RefreshTernimalResistor()
        {
            BrilatiaErr brilatiaErr = BrilatiaErr.BRILATIA_ERR_OK;

            try
            {
                // Fills the cached flag that the view shows as the Enable or Disable entry.
                brilatiaErr = m_brilatiaComModule.GetTerminalResistor(ref m_bIsEnableTerminalResistor);
                if (brilatiaErr != BrilatiaErr.BRILATIA_ERR_OK)
                {
                    string errorMsg = BrilatiaHelperFunc.BuildErrorMessage("Get Terminal Resistor", brilatiaErr);
                    ShowErrorMessage(true, "Error", errorMsg);
                }
            }
            catch { }
        }

        private void RefreshDataFrame()
        {
            string dataFrameValue = "";
            BrilatiaErr brilatiaErr = BrilatiaErr.BRILATIA_ERR_OK;

            try
            {
                // Only the numeric id is cached. The view gets its frame name again in
                // SettingBrilatiaCom_ReflashSettings.
                brilatiaErr = m_brilatiaComModule.GetDataFrame(ref m_iDataFrameId);
                if (brilatiaErr == BrilatiaErr.BRILATIA_ERR_OK)
                {
                    m_brilatiaComModule.GetDataFrameName(m_iDataFrameId, ref dataFrameValue);
                }
                else
                {
                    string errorMsg = BrilatiaHelperFunc.BuildErrorMessage("Get Data Frame", brilatiaErr);
                    ShowErrorMessage(true, "Error", errorMsg);
                }
            }
            catch { }
        }

        private void RefreshBaudrate()
        {
            string baudrateValue = "";
            BrilatiaErr brilatiaErr = BrilatiaErr.BRILATIA_ERR_OK;

            try
            {
                // Caches the device's baudrate value. SettingBrilatiaCom_ReflashSettings turns it
                // into a list position through its name.
                brilatiaErr = m_brilatiaComModule.GetBaudrate(ref m_iBaudrateId);
                if (brilatiaErr == BrilatiaErr.BRILATIA_ERR_OK)
                {
                    m_brilatiaComModule.GetBaudrateName(m_iBaudrateId, ref baudrateValue);
                }
                else
                {
                    string errorMsg = BrilatiaHelperFunc.BuildErrorMessage("Get Baudrate", brilatiaErr);
                    ShowErrorMessage(true, "Error", errorMsg);
                }
            }
            catch { }
        }

        private void RefreshComModuleMode()
        {
            BrilatiaErr brilatiaErr = BrilatiaErr.BRILATIA_ERR_OK;

            try
            {
                // Caches the mode value that the view and TabSelectedIndexChanged turn into a
                // name.
                brilatiaErr = m_brilatiaComModule.GetComModuleMode(ref m_iComModuleMode);
                if (brilatiaErr != BrilatiaErr.BRILATIA_ERR_OK)
                {
                    string errorMsg = BrilatiaHelperFunc.BuildErrorMessage("Get Com Module Mode", brilatiaErr);
                    ShowErrorMessage(true, "Error", errorMsg);
                }
            }
            catch { }
        }

        private void RefreshComPortInterface()
        {
            string comPortInterfaceValue = "";
            BrilatiaErr brilatiaErr = BrilatiaErr.BRILATIA_ERR_OK;

            try
            {
                // Caches the interface value. SettingBrilatiaCom_ReflashSettings turns it into a
                // list position through its name.
                brilatiaErr = m_brilatiaComModule.GetComPortInterface(ref m_iComPortInterfaceId);
                if (brilatiaErr == BrilatiaErr.BRILATIA_ERR_OK)
                {
                    m_brilatiaComModule.GetComPortInterfaceName(m_iComPortInterfaceId, ref comPortInterfaceValue);
                }
                else
                {
                    string errorMsg = BrilatiaHelperFunc.BuildErrorMessage("Get Comm Port Interface", brilatiaErr);
                    ShowErrorMessage(true, "Error", errorMsg);
                }
            }
            catch { }
        }

        #region Public interface
        /// <summary>
        /// Does nothing and always reports success.
        /// </summary>
        public bool RefreshData() { return true; }

        /// <summary>
        /// Reads the device again and copies the cached values into the config. Every
        /// ComPortSetting entry gets the same values, because the module exposes one set of
        /// settings. The mode is read but not stored. The method always returns true; read failures
        /// appear only as dialogs.
        /// </summary>
        public bool GetConfigFromDevice(ref ModuleIOConfig moduleIOConfig)
        {
            moduleIOConfig.IsComModule = true;
            moduleIOConfig.Com = new COM();
            // The channel count sets the array size. A count of 0 gives an empty array.
            moduleIOConfig.Com.ComTotal = (int)m_brilatiaComModule.GetChannelCount();
            RefreshComPortInterface();
            RefreshBaudrate();
            RefreshDataFrame();
            RefreshTernimalResistor();
            RefreshReceiveTimeout();
            RefreshModbusRtuPort();
            RefreshComModuleMode();
            moduleIOConfig.Com.ComPortSetting = new ComPortSetting[moduleIOConfig.Com.ComTotal];
            for (int i = 0; i < moduleIOConfig.Com.ComTotal; i++)
            {
                moduleIOConfig.Com.ComPortSetting[i] = new ComPortSetting();
                moduleIOConfig.Com.ComPortSetting[i].ComPortInterfaceId = m_iComPortInterfaceId;
                moduleIOConfig.Com.ComPortSetting[i].BaudrateId = m_iBaudrateId;
                moduleIOConfig.Com.ComPortSetting[i].DataFrameId = m_iDataFrameId;
                moduleIOConfig.Com.ComPortSetting[i].TerminalResistor = m_bIsEnableTerminalResistor;
                moduleIOConfig.Com.ComPortSetting[i].ReceiveTimeout = m_iRxOptimizationTimeOut;
                moduleIOConfig.Com.ComPortSetting[i].ModbusRtuPort = m_usModbusRtuPort;
            }
            return true;
        }

        /// <summary>
        /// Writes the stored values straight to the device as device values, with no list-position
        /// mapping and no port-conflict check. A failed setter only adds a status-bar message, and
        /// the method still returns true. The setters take no channel index, so with several
        /// entries the last entry's values stay on the device.
        /// </summary>
        public bool SetConfigToDevice(ref ModuleIOConfig moduleIOConfig)
        {
            // Returns false before writing anything when the COM section or its settings array is
            // missing.
            if (moduleIOConfig.Com == null) return false;
            if (moduleIOConfig.Com.ComPortSetting == null) return false;

            for (int i = 0; i < moduleIOConfig.Com.ComTotal; i++)
            {
                BrilatiaErr brilatiaErr = BrilatiaErr.BRILATIA_ERR_OK;
                brilatiaErr = m_brilatiaComModule.SetComPortInterface(moduleIOConfig.Com.ComPortSetting[i].ComPortInterfaceId);
                if (brilatiaErr != BrilatiaErr.BRILATIA_ERR_OK)
                {
                    string errorMsg;
                    errorMsg = BrilatiaHelperFunc.BuildErrorMessage("Set Comm Port Interface", brilatiaErr);
                    AppendStatusBarMesage(errorMsg);
                }
                brilatiaErr = m_brilatiaComModule.SetBaudrate(moduleIOConfig.Com.ComPortSetting[i].BaudrateId);
                if (brilatiaErr != BrilatiaErr.BRILATIA_ERR_OK)
                {
                    string errorMsg;
                    errorMsg = BrilatiaHelperFunc.BuildErrorMessage("Set Baudrate", brilatiaErr);
                    AppendStatusBarMesage(errorMsg);
                }
                brilatiaErr = m_brilatiaComModule.SetTerminalResistor(moduleIOConfig.Com.ComPortSetting[i].TerminalResistor);
                if (brilatiaErr != BrilatiaErr.BRILATIA_ERR_OK)
                {
                    string errorMsg;
                    errorMsg = BrilatiaHelperFunc.BuildErrorMessage("Set Terminal Resistor", brilatiaErr);
                    AppendStatusBarMesage(errorMsg);
                }
                brilatiaErr = m_brilatiaComModule.SetRxOptimizationTimeOut(moduleIOConfig.Com.ComPortSetting[i].ReceiveTimeout);
                if (brilatiaErr != BrilatiaErr.BRILATIA_ERR_OK)
                {
                    string errorMsg;
                    errorMsg = BrilatiaHelperFunc.BuildErrorMessage("Set Rx Optimization TimeOut", brilatiaErr);
                    AppendStatusBarMesage(errorMsg);
                }
                brilatiaErr = m_brilatiaComModule.SetDataFrame(moduleIOConfig.Com.ComPortSetting[i].DataFrameId);
                if (brilatiaErr != BrilatiaErr.BRILATIA_ERR_OK)
                {
                    string errorMsg;
                    errorMsg = BrilatiaHelperFunc.BuildErrorMessage("Set Data Frame", brilatiaErr);
                    AppendStatusBarMesage(errorMsg);
                }

                brilatiaErr = m_brilatiaComModule.SetModbusRtuPort(moduleIOConfig.Com.ComPortSetting[i].ModbusRtuPort);
                if (brilatiaErr != BrilatiaErr.BRILATIA_ERR_OK)
                {
                    string errorMsg;
                    errorMsg = BrilatiaHelperFunc.BuildErrorMessage("Set Modbus Rtu Port", brilatiaErr);
                    AppendStatusBarMesage(errorMsg);
                }

            }
            return true;
        }

        /// <summary>
        /// Without a subscriber, the message is dropped.
        /// </summary>
        private void AppendStatusBarMesage(string szMsg)
        {
            if(AppendErrorMessage != null) AppendErrorMessage(szMsg);
        }

        /// <summary>
        /// Tells the caller that this page takes part in config load and save.
        /// </summary>
        public bool IsSupportLoadSaveConfig() { return true; }
        #endregion

    }
}
