/*
 * Adapts a wrapped ECatModule to the IBrilatiaModule contract for a serial COM module. It turns
 * the module's name-keyed config store and enum lists into typed getters and setters. Each setting
 * uses one string both as the config field name passed to GetConfigByName/SetConfigByName and as
 * the key for GetEnumItems. A getter therefore returns an id, and the matching ...Name method
 * turns that id into display text from the same enum list. Getters zero their ref output first and
 * convert the returned object only on BrilatiaSuccess, so a failed read yields the default and
 * passes the error code through.
 */
using Advantech.Adam;
using System;

namespace Advantech.ValvaVia
{
    public class BrilatiaComModule : IBrilatiaModule
    {
        /// <summary>
        /// Each string is a config field name on the wrapped module, and several are also the key
        /// for its enum list. Changing one string changes both the config lookup and the enum
        /// lookup for that setting.
        /// </summary>
        private static readonly string UiControlBaudrate = "Baudrate";
        private static readonly string UiControlDataFrame = "Data frame";
        private static readonly string UiControlComPortInterface = "COM port interface";
        private static readonly string UiControlEnableTerminalResistor = "Enable terminal resistor";
        /// <summary>
        /// Used only for config access; no enum list is read under this name, and the value is read
        /// and written as a plain int.
        /// </summary>
        private static readonly string UiControlReceiveTimeOut = "Rx optimization ms of time out";
        private static readonly string UiControlModbusRtuPort = "Communication port number";
        private static readonly string UiControlComModuleMode = "COM Module mode";
        /// <summary>
        /// Used only for config get/set; the same field name appears in the DI module for its
        /// locate setting.
        /// </summary>
        private static readonly string CfgFieldLocateModule = "LocateModule";

        /// <summary>
        /// Assigned once in the constructor; every call in this class delegates to it and no other
        /// state is kept.
        /// </summary>
        private ECatModule m_ecatModule;
        /// <summary>
        /// Takes object and casts it. Passing another type throws InvalidCastException here rather
        /// than at first use.
        /// </summary>
        public BrilatiaComModule(object eCatModule)
        {
            m_ecatModule = (ECatModule)eCatModule;
        }

        public string GetModuleName()
        {
            return m_ecatModule.GetDeviceInfo().ProductType;
        }

        public uint GetChannelCount()
        {
            // The channel count comes from the module's COM channel query, not from any config
            // field.
            return m_ecatModule.GetComChannelCount();
        }

        public bool GetBaudrateEnum(out string[] enumItems, out int[] ids)
        {
            return m_ecatModule.GetEnumItems(UiControlBaudrate, out enumItems, out ids);
        }

        public uint GetChannelInputDataSize()
        {
            return m_ecatModule.GetAoChannelInputDataSize();
        }

        public uint GetChannelOutputDataSize()
        {
            return m_ecatModule.GetAoChannelOutputDataSize();
        }

        public uint GetChannelInputIndexOffset()
        {
            return m_ecatModule.GetAoChannelInputIndexOffset();
        }

        public uint GetChannelOutputIndexOffset()
        {
            return m_ecatModule.GetAoChannelOutputIndexOffset();
        }

        /// <summary>
        /// On any error, enabled stays false and the error code from GetConfigByName is returned
        /// unchanged. On success, Convert.ToBoolean maps the stored value, where a numeric value is
        /// true when nonzero.
        /// </summary>
        public BrilatiaErr GetLocateModuleEnable(ref bool enabled)
        {
            string cfgFieldName = CfgFieldLocateModule;
            enabled = false;
            object value;
            var err = m_ecatModule.GetConfigByName(cfgFieldName, out value);
            if (err == BrilatiaErr.BrilatiaSuccess)
            {
                enabled = Convert.ToBoolean(value);
            }
            return err;
        }

        public BrilatiaErr SetLocateModuleEnable(bool enabled)
        {
            string cfgFieldName = CfgFieldLocateModule;
            return m_ecatModule.SetConfigByName(cfgFieldName, enabled);
        }

        /// <summary>
        /// All three entry-name mappers return the feature name unchanged and ignore channel. Names
        /// for this module therefore carry no per-channel prefix.
        /// </summary>
        public string GetInputPdoEntryName(string featureName, int channel)
        {
            return featureName;
        }

        public string GetOutputPdoEntryName(string featureName, int channel)
        {
            return featureName;
        }

        public string GetCfgEntryName(string featureName, int channel)
        {
            return featureName;
        }

        public bool GetDataFrameEnum(out string[] ecnumString, out int[] enumId)
        {
            return m_ecatModule.GetEnumItems(UiControlDataFrame, out ecnumString, out enumId);
        }

        public bool GetComPortInterfaceEnum(out string[] ecnumString, out int[] enumId)
        {
            return m_ecatModule.GetEnumItems(UiControlComPortInterface, out ecnumString, out enumId);
        }

        /// <summary>
        /// Returns an id from the COM port interface enum list, not its text; pass it to
        /// GetComPortInterfaceName for display. On failure the id is 0.
        /// </summary>
        public BrilatiaErr GetComPortInterface(ref int iComPortInterface)
        {
            string cfgFieldName = UiControlComPortInterface;
            iComPortInterface = 0;
            object value;
            var err = m_ecatModule.GetConfigByName(cfgFieldName, out value);
            if (err == BrilatiaErr.BrilatiaSuccess)
            {
                iComPortInterface = Convert.ToInt32(value);
            }
            return err;
        }

        /// <summary>
        /// Treats the id as a position in the name array rather than looking it up in the id array.
        /// For example, id 1 with three names yields the second name. An id at or past the array
        /// length leaves strComPortInterface as the caller passed it.
        /// </summary>
        public void GetComPortInterfaceName(int iComPortInterface, ref string strComPortInterface)
        {
            GetComPortInterfaceEnum(out string[] ecnumString, out int[] enumId);
            if (iComPortInterface < (ecnumString.Length))
            {
                strComPortInterface = ecnumString[iComPortInterface];
            }
        }

        public bool GetComModuleModeEnum(out string[] enumItems, out int[] ids)
        {
            return m_ecatModule.GetEnumItems(UiControlComModuleMode, out enumItems, out ids);
        }

        /// <summary>
        /// Works by position like the COM port interface lookup: the value passed in indexes the
        /// mode name array directly, and an out-of-range value leaves the ref string untouched.
        /// </summary>
        public void GetComModuleModeName(int iComPortInterface, ref string strComPortInterface)
        {
            GetComModuleModeEnum(out string[] ecnumString, out int[] enumId);
            if (iComPortInterface < (ecnumString.Length))
            {
                strComPortInterface = ecnumString[iComPortInterface];
            }
        }

        /// <summary>
        /// The mode id is read from the same field name as the mode enum list; 0 is the result on
        /// failure.
        /// </summary>
        public BrilatiaErr GetComModuleMode(ref int comModuleModeId)
        {
            string cfgFieldName = UiControlComModuleMode;
            comModuleModeId = 0;
            object value;
            var err = m_ecatModule.GetConfigByName(cfgFieldName, out value);
            if (err == BrilatiaErr.BrilatiaSuccess)
            {
                comModuleModeId = Convert.ToInt32(value);
            }
            return err;
        }

        /// <summary>
        /// Returns the baud rate's enum id, not a rate in bits per second; GetBaudrateName gives
        /// its text.
        /// </summary>
        public BrilatiaErr GetBaudrate(ref int iBaudrateId)
        {
            string cfgFieldName = UiControlBaudrate;
            iBaudrateId = 0;
            object value;
            var err = m_ecatModule.GetConfigByName(cfgFieldName, out value);
            if (err == BrilatiaErr.BrilatiaSuccess)
            {
                iBaudrateId = Convert.ToInt32(value);
            }
            return err;
        }

        /// <summary>
        /// The baud id indexes the name list by position. For example, id 0 gives the first entry.
        /// An id past the end leaves strBaudrate unchanged.
        /// </summary>
        public void GetBaudrateName(int iBaudrateId, ref string strBaudrate)
        {
            GetBaudrateEnum(out string[] ecnumString, out int[] enumId);
            if (iBaudrateId < (ecnumString.Length))
            {
                strBaudrate = ecnumString[iBaudrateId];
            }
        }

        public BrilatiaErr GetDataFrame(ref int iDataFrameId)
        {
            string cfgFieldName = UiControlDataFrame;
            iDataFrameId = 0;
            object value;
            var err = m_ecatModule.GetConfigByName(cfgFieldName, out value);
            if (err == BrilatiaErr.BrilatiaSuccess)
            {
                iDataFrameId = Convert.ToInt32(value);
            }
            return err;
        }

        /// <summary>
        /// Unlike the other name lookups, this finds the id's position in the id array. With ids
        /// {0, 2, 5}, id 5 gives index 2 and so the third name. An id not in the list makes IndexOf
        /// return -1 and leaves strDataFrame unchanged.
        /// </summary>
        public void GetDataFrameName(int m_iDataFrameId, ref string strDataFrame)
        {
            GetDataFrameEnum(out string[] ecnumString, out int[] enumId);
            int i = Array.IndexOf(enumId, m_iDataFrameId);
            if (i >= 0)
            {
                strDataFrame = ecnumString[i];
            }
        }

        /// <summary>
        /// The flag is read through Convert.ToBoolean, so any nonzero stored number reads as
        /// enabled; false on failure.
        /// </summary>
        public BrilatiaErr GetTerminalResistor(ref bool bIsEnableTerminalResistor)
        {
            string cfgFieldName = UiControlEnableTerminalResistor;
            bIsEnableTerminalResistor = false;
            object value;
            var err = m_ecatModule.GetConfigByName(cfgFieldName, out value);
            if (err == BrilatiaErr.BrilatiaSuccess)
            {
                bIsEnableTerminalResistor = Convert.ToBoolean(value);
            }
            return err;
        }

        /// <summary>
        /// The timeout is kept as a plain int under its config field, with no enum list; 0 on
        /// failure.
        /// </summary>
        public BrilatiaErr GetRxOptimizationTimeOut(ref int iRxOptimizationTimeOut)
        {
            string cfgFieldName = UiControlReceiveTimeOut;
            iRxOptimizationTimeOut = 0;
            object value;
            var err = m_ecatModule.GetConfigByName(cfgFieldName, out value);
            if (err == BrilatiaErr.BrilatiaSuccess)
            {
                iRxOptimizationTimeOut = Convert.ToInt32(value);
            }
            return err;
        }

        /// <summary>
        /// Setters pass the raw value straight to SetConfigByName and return its error code. No
        /// range check is done here, so ids should come from the matching enum list.
        /// </summary>
        public BrilatiaErr SetComPortInterface(int comPortInterfaceId)
        {
            string cfgFieldName = UiControlComPortInterface;
            return m_ecatModule.SetConfigByName(cfgFieldName, comPortInterfaceId);
        }

        public BrilatiaErr SetBaudrate(int iBaudrateId)
        {
            string cfgFieldName = UiControlBaudrate;
            return m_ecatModule.SetConfigByName(cfgFieldName, iBaudrateId);
        }

        public BrilatiaErr SetTerminalResistor(bool terminalResistor)
        {
            string cfgFieldName = UiControlEnableTerminalResistor;
            return m_ecatModule.SetConfigByName(cfgFieldName, terminalResistor);
        }

        public BrilatiaErr SetRxOptimizationTimeOut(int receiveTimeout)
        {
            string cfgFieldName = UiControlReceiveTimeOut;
            return m_ecatModule.SetConfigByName(cfgFieldName, receiveTimeout);
        }

        /// <summary>
        /// Expects a data frame id as listed in the ids from GetDataFrameEnum, which
        /// GetDataFrameName looks up by value rather than position.
        /// </summary>
        public BrilatiaErr SetDataFrame(int dataFrameId)
        {
            string cfgFieldName = UiControlDataFrame;
            return m_ecatModule.SetConfigByName(cfgFieldName, dataFrameId);
        }

        /// <summary>
        /// Read through Convert.ToUInt16; modbusRtuPort is 0 when the read fails.
        /// </summary>
        public BrilatiaErr GetModbusRtuPort(ref ushort modbusRtuPort)
        {
            string cfgFieldName = UiControlModbusRtuPort;
            modbusRtuPort = 0;
            object value;
            var err = m_ecatModule.GetConfigByName(cfgFieldName, out value);
            if (err == BrilatiaErr.BrilatiaSuccess)
            {
                modbusRtuPort = Convert.ToUInt16(value);
            }
            return err;
        }

        public BrilatiaErr SetModbusRtuPort(ushort modbusRtuPort)
        {
            string cfgFieldName = UiControlModbusRtuPort;
            return m_ecatModule.SetConfigByName(cfgFieldName, modbusRtuPort);
        }
    }
}
