using Advantech.ValvaVia;
using System;

namespace Advantech.ValvaVia
{
    /// <summary>
    /// Wraps one EtherCAT module as a digital output module. Each channel maps to an output PDO
    /// field named "DO{n}" and to config entries named "DO{n}_&lt;feature&gt;".
    /// </summary>
    public class BrilatiaDoModule : IBrilatiaModule
    {
        #region <<< Private Constant >>>
        /// <summary>
        /// Prefix for per-channel config names: channel 3 with "SafeStateValue" gives
        /// "DO3_SafeStateValue".
        /// </summary>
        private static readonly string DoChannelPrefix = "DO{0}_";
        /// <summary>
        /// Output PDO field name per channel, e.g. "DO0". It is public because callers pass this
        /// exact format string as a feature name to the entry-name methods.
        /// </summary>
        public static readonly string OutputPdoFieldDo = "DO{0}";
        private static readonly string UiControlEnableSafeState = "EnSafeState";
        private static readonly string UiControlSetSafeStateValue = "SafeStateValue";
        private static readonly string CfgFieldLocateModule = "LocateModule";
        #endregion <<< Private Constant >>>

        #region <<< Private Field >>>
        private ECatModule m_ecatModule = null;
        #endregion <<< Private Field >>>

        #region <<< C.Tor & D.Tor >>>
        public BrilatiaDoModule(object eCatModule)
        {
            // The cast throws InvalidCastException if the argument is not an ECatModule, so the
            // object must come from the EtherCAT layer.
            m_ecatModule = (ECatModule)eCatModule;
        }
        #endregion <<< C.Tor & D.Tor >>>

        #region <<< Public Function >>>
        /// <summary>
        /// Get module name
        /// </summary>
        /// <returns>string type</returns>
        public string GetModuleName()
        {
            return m_ecatModule.GetDeviceInfo().ProductType;
        }
        /// <summary>
        /// Get number of channels available
        /// </summary>
        /// <returns>uint type</returns>
        public uint GetChannelCount()
        {
            return m_ecatModule.GetDoChannelCount();
        }
        /// <summary>
        /// Get the Pdo one Channel Input data size
        /// </summary>
        /// <returns>UINT type</returns>
        public uint GetChannelInputDataSize()
        {
            // A DO module has no per-channel input data, so input size and offset are zero.
            return 0;
        }
        /// <summary>
        /// Get the Pdo one Channel Output data size
        /// </summary>
        /// <returns>UINT type</returns>
        public uint GetChannelOutputDataSize()
        {
            // Each channel has one unit of output data.
            return 1u;
        }
        /// <summary>
        /// Get the Pdo one Channel Input index offset
        /// </summary>
        /// <returns>UINT type</returns>
        public uint GetChannelInputIndexOffset()
        {
            return 0;
        }
        /// <summary>
        /// Get the Pdo one Channel Output index offset
        /// </summary>
        /// <returns>UINT type</returns>
        public uint GetChannelOutputIndexOffset()
        {
            return m_ecatModule.GetDoChannelOutputIndexOffset();
        }
        /// <summary>
        /// Get all channel output data
        /// </summary>
        /// <param name="doOutputData">all channel output data</param>
        /// <returns>true/false</returns>
        public bool ReadOutputData(out DoOutputData[] doOutputData)
        {
            // Stays null when the output PDO cannot be retrieved, so callers must check the return
            // value before using the array.
            doOutputData = null;
            int count = (int)m_ecatModule.GetDoChannelCount();
            // Reads the output process image once, then reads every channel's field from that same
            // snapshot.
            if (m_ecatModule.RetriveOutputPdo())
            {
                doOutputData = new DoOutputData[count];
                for (int i = 0; i < count; i++)
                {
                    string pdoName = String.Format(OutputPdoFieldDo, i);
                    object value;
                    m_ecatModule.GetOutputPdoField(pdoName, out value);
                    // DoOutputData is assigned by element, so it must be a struct. If it were a
                    // class, these entries would be null and this line would throw.
                    doOutputData[i].doStatus = Convert.ToBoolean(value);
                }
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Set single channel output data
        /// </summary>
        /// <param name="channel">Specify channel</param>
        /// <param name="value">Value to be set</param>
        /// <returns>BrilatiaErr type</returns>
        public BrilatiaErr SetCurrentValue(int channel, bool value)
        {
            BrilatiaErr ret = BrilatiaErr.BrilatiaSuccess;
            int count = (int)m_ecatModule.GetDoChannelCount();
            // Only the upper bound is checked. Channels at or above the channel count report
            // BrilatiaFunctionNotSupported rather than a parameter error.
            if (channel < count)
            {
                String pdoName = string.Format(OutputPdoFieldDo, channel);
                ret = m_ecatModule.SetOutputPdoByName(pdoName, value);
            }
            else
            {
                ret = BrilatiaErr.BrilatiaFunctionNotSupported;
            }
            return ret;
        }
        /// <summary>
        /// Set safe state value
        /// </summary>
        /// <param name="channel">Specify channel</param>
        /// <param name="safety">Value to be set</param>
        /// <returns>BrilatiaErr type</returns>
        public BrilatiaErr SetSafetyValue(int channel, bool safety)
        {
            // No range check here. An out-of-range channel gives a config name such as
            // "DO99_SafeStateValue", and the module layer decides the result.
            string configName = string.Format(DoChannelPrefix, channel) + UiControlSetSafeStateValue;
            return m_ecatModule.SetConfigByName(configName, safety);
        }
        /// <summary>
        /// Get safe state value
        /// </summary>
        /// <param name="channel">Specify channel</param>
        /// <param name="safety">Current safe state value</param>
        /// <returns>BrilatiaErr type</returns>
        public BrilatiaErr GetSafetyValue(int channel, ref bool safety)
        {
            String tempCfgName;
            tempCfgName = String.Format(DoChannelPrefix, channel) + UiControlSetSafeStateValue;
            Object value;
            // The ref value is left unchanged unless the read succeeds, so the caller's prior
            // value survives a failed read.
            BrilatiaErr err = m_ecatModule.GetConfigByName(tempCfgName, out value);
            if (err == BrilatiaErr.BrilatiaSuccess)
            {
                safety = Convert.ToBoolean(value);
            }
            return err;
        }
        /// <summary>
        /// Enable safe state value
        /// </summary>
        /// <param name="channel">Specify channel</param>
        /// <param name="enabled">Value to be set</param>
        /// <returns>BrilatiaErr type</returns>
        public BrilatiaErr SetSafetyValueEnable(int channel, bool enabled)
        {
            string configName = string.Format(DoChannelPrefix, channel) + UiControlEnableSafeState;
            return m_ecatModule.SetConfigByName(configName, enabled);
        }
        /// <summary>
        /// Get enable safe state status
        /// </summary>
        /// <param name="channel">Specify channel</param>
        /// <param name="enabled">Current enable safe state value</param>
        /// <returns>BrilatiaErr type</returns>
        public BrilatiaErr GetSafetyValueEnable(int channel, ref bool enabled)
        {
            String tempCfgName;
            tempCfgName = String.Format(DoChannelPrefix, channel) + UiControlEnableSafeState;
            Object value;
            BrilatiaErr err = m_ecatModule.GetConfigByName(tempCfgName, out value);
            if (err == BrilatiaErr.BrilatiaSuccess)
            {
                enabled = Convert.ToBoolean(value);
            }
            return err;
        }
        /// <summary>
        /// Get the flashing the front side of module status
        /// </summary>
        /// <param name="enabled">Flashing the front side of module status</param>
        /// <returns>BrilatiaErr type</returns>
        public BrilatiaErr GetLocateModuleEnable(ref bool enabled)
        {
            // Locate-module is a module-wide setting, so its config name has no channel prefix.
            string configName = CfgFieldLocateModule;
            // Unlike the safe-state getters, this getter clears the output first, so a failed read
            // yields false.
            enabled = false;
            object value;
            BrilatiaErr err = m_ecatModule.GetConfigByName(configName, out value);
            if (err == BrilatiaErr.BrilatiaSuccess)
            {
                enabled = Convert.ToBoolean(value);
            }
            return err;
        }
        /// <summary>
        /// Flashing the front side of module
        /// </summary>
        /// <param name="enabled">Flashing the front side of module status</param>
        /// <returns>BrilatiaErr type</returns>
        public BrilatiaErr SetLocateModuleEnable(bool enabled)
        {
            string configName = CfgFieldLocateModule;
            return m_ecatModule.SetConfigByName(configName, enabled);
        }
        /// <summary>
        /// Get input pdo entry name
        /// </summary>
        /// <param name="featureName">Specify feature name</param>
        /// <param name="channel">Specify channel</param>
        /// <returns>string type</returns>
        public string GetInputPdoEntryName(string featureName, int channel)
        {
            // Comparison is against the unformatted "DO{0}" pattern. Passing that pattern returns
            // the bare PDO name, e.g. "DO2". Any other feature gets the "DO2_" prefix.
            if (featureName == OutputPdoFieldDo)
            {
                return String.Format(OutputPdoFieldDo, channel);
            }
            else
            {
                return String.Format(DoChannelPrefix, channel) + featureName;
            }
        }
        /// <summary>
        /// Get output pdo entry name
        /// </summary>
        /// <param name="featureName">Specify feature name</param>
        /// <param name="channel">Specify channel</param>
        /// <returns>string type</returns>
        public string GetOutputPdoEntryName(string featureName, int channel)
        {
            if (featureName == OutputPdoFieldDo)
            {
                return String.Format(OutputPdoFieldDo, channel);
            }
            else
            {
                return String.Format(DoChannelPrefix, channel) + featureName;
            }
        }
        /// <summary>
        /// Get co-domain entry name
        /// </summary>
        /// <param name="featureName">Specify feature name</param>
        /// <param name="channel">Specify channel</param>
        /// <returns>string type</returns>
        public string GetCfgEntryName(string featureName, int channel)
        {
            // Config names always use the prefix, even when the feature is the PDO pattern.
            return String.Format(DoChannelPrefix, channel) + featureName;
        }
        #endregion

        #region <<< ODM Specify Public Function >>>
        /// <summary>
        /// Set the mode of digital output operation for the specified Do channel.
        /// </summary>
        /// <param name="channel">Do channel index</param>
        /// <param name="mode">Output mode</param>
        /// <returns>BrilatiaErr type</returns>
        public BrilatiaErr SetOdmPulseOutMode(int channel, uint mode)
        {
            // The pulse-output wrappers below all map a false result from the ODM pulse data
            // accessor to BrilatiaCommandFailed. No finer error is passed on.
            if (m_ecatModule.m_odmDoPulseDataAccess.SetPulseOutMode(channel, mode) == false)
            {
                return BrilatiaErr.BrilatiaCommandFailed;
            }
            return BrilatiaErr.BrilatiaSuccess;
        }
        /// <summary>
        /// Set all Do mode
        /// </summary>
        /// <param name="mode">Output mode</param>
        /// <returns>BrilatiaErr type</returns>
        public BrilatiaErr SetOdmPulseOutModeAllChannel(uint mode)
        {
            if (m_ecatModule.m_odmDoPulseDataAccess.SetPulseOutModeAllChannel(mode) == false)
            {
                return BrilatiaErr.BrilatiaCommandFailed;
            }
            return BrilatiaErr.BrilatiaSuccess;
        }
        /// <summary>
        /// Get all Do mode
        /// </summary>
        /// <param name="mode">get output mode</param>
        /// <returns>BrilatiaErr type</returns>
        public BrilatiaErr GetOdmDoMode(out byte[] mode)
        {
            // The out array is whatever the accessor assigned, even when it returns false, so use
            // it only on success.
            if (m_ecatModule.m_odmDoPulseDataAccess.GetDoMode(out mode) == false)
            {
                return BrilatiaErr.BrilatiaCommandFailed;
            }
            return BrilatiaErr.BrilatiaSuccess;
        }
        /// <summary>
        /// Get all Do Pulse output start flag
        /// </summary>
        /// <param name="flag">get all Do flag</param>
        /// <returns>BrilatiaErr type</returns>
        public BrilatiaErr GetOdmPulseOutStartFlag(out bool[] flag)
        {
            if (m_ecatModule.m_odmDoPulseDataAccess.GetPulseOutStartFlag(out flag) == false)
            {
                return BrilatiaErr.BrilatiaCommandFailed;
            }
            return BrilatiaErr.BrilatiaSuccess;
        }
        /// <summary>
        /// Set Do Pulse output
        /// </summary>
        /// <param name="channel">Specify channel</param>
        /// <param name="flag">true :start output pulse; false : stop output pulse</param>
        /// <returns>BrilatiaErr type</returns>
        public BrilatiaErr SetOdmPulseOutFlag(int channel, bool flag)
        {
            if (m_ecatModule.m_odmDoPulseDataAccess.SetPulseOutFlag(channel, flag) == false)
            {
                return BrilatiaErr.BrilatiaCommandFailed;
            }
            return BrilatiaErr.BrilatiaSuccess;
        }
        /// <summary>
        /// Set Do Pulse output count per channel
        /// </summary>
        /// <param name="channel">Specify channel</param>
        /// <param name="count">set count</param>
        /// <returns>BrilatiaErr type</returns>
        public BrilatiaErr SetOdmPulseOutCount(int channel, uint count)
        {
            if (m_ecatModule.m_odmDoPulseDataAccess.SetPulseOutCount(channel, count) == false)
            {
                return BrilatiaErr.BrilatiaCommandFailed;
            }
            return BrilatiaErr.BrilatiaSuccess;
        }
        /// <summary>
        /// Set Do Pulse output count for all channel
        /// </summary>
        /// <param name="count">set count</param>
        /// <returns>BrilatiaErr type</returns>
        public BrilatiaErr SetOdmPulseOutCountAllChannel(uint count)
        {
            if (m_ecatModule.m_odmDoPulseDataAccess.SetPulseOutCountAllChannel(count) == false)
            {
                return BrilatiaErr.BrilatiaCommandFailed;
            }
            return BrilatiaErr.BrilatiaSuccess;
        }
        /// <summary>
        /// Get Do Pulse output count per channel
        /// </summary>
        /// <param name="channel">Specify channel</param>
        /// <param name="count">get count</param>
        /// <returns>BrilatiaErr type</returns>
        public BrilatiaErr GetOdmPulseOutCount(int channel, ref uint count)
        {
            if (m_ecatModule.m_odmDoPulseDataAccess.GetPulseOutCount(channel, ref count) == false)
            {
                return BrilatiaErr.BrilatiaCommandFailed;
            }
            return BrilatiaErr.BrilatiaSuccess;
        }
        /// <summary>
        /// Get Do Pulse output count for all channel
        /// </summary>
        /// <param name="countArray">get count array</param>
        /// <returns>BrilatiaErr type</returns>
        public BrilatiaErr GetOdmPulseOutCountAllChannel(out uint[] countArray)
        {
            if (m_ecatModule.m_odmDoPulseDataAccess.GetPulseOutCountAllChannel(out countArray) == false)
            {
                return BrilatiaErr.BrilatiaCommandFailed;
            }
            return BrilatiaErr.BrilatiaSuccess;
        }
        /// <summary>
        /// Get Do Pulse remain count per channel
        /// </summary>
        /// <param name="channel">Specify channel</param>
        /// <param name="count">get remain count</param>
        /// <returns>BrilatiaErr type</returns>
        public BrilatiaErr GetOdmRemainPulseOutCount(int channel, ref uint count)
        {
            if (m_ecatModule.m_odmDoPulseDataAccess.GetRemainPulseOutCount(channel, ref count) == false)
            {
                return BrilatiaErr.BrilatiaCommandFailed;
            }
            return BrilatiaErr.BrilatiaSuccess;
        }
        /// <summary>
        /// Get Do Pulse Pulse remain count for all channel
        /// </summary>
        /// <param name="countArray">get remain count array</param>
        /// <returns>BrilatiaErr type</returns>
        public BrilatiaErr GetOdmRemainPulseOutCountAllChannel(out uint[] countArray)
        {
            if (m_ecatModule.m_odmDoPulseDataAccess.GetRemainPulseOutCountAllChannel(out countArray) == false)
            {
                return BrilatiaErr.BrilatiaCommandFailed;
            }
            return BrilatiaErr.BrilatiaSuccess;
        }
        /// <summary>
        /// Get Do Pulse low width per channel
        /// </summary>
        /// <param name="channel">Specify channel</param>
        /// <param name="lowWidth">get low width</param>
        /// <returns>BrilatiaErr type</returns>
        public BrilatiaErr GetOdmPulseOutLowWidth(int channel, ref uint lowWidth)
        {
            if (m_ecatModule.m_odmDoPulseDataAccess.GetPulseOutLowWidth(channel, ref lowWidth) == false)
            {
                return BrilatiaErr.BrilatiaCommandFailed;
            }
            return BrilatiaErr.BrilatiaSuccess;
        }
        /// <summary>
        /// Get Do Pulse low width for all channel
        /// </summary>
        /// <param name="widthArray">get low widthArray</param>
        /// <returns>BrilatiaErr type</returns>
        public BrilatiaErr GetOdmPulseOutLowWidthAllChannel(out uint[] widthArray)
        {
            if (m_ecatModule.m_odmDoPulseDataAccess.GetPulseOutLowWidthAllChannel(out widthArray) == false)
            {
                return BrilatiaErr.BrilatiaCommandFailed;
            }
            return BrilatiaErr.BrilatiaSuccess;
        }
        /// <summary>
        /// Set Do Pulse high width per channel
        /// </summary>
        /// <param name="channel">Specify channel</param>
        /// <param name="highWidth">set high width</param>
        /// <returns>BrilatiaErr type</returns>
        public BrilatiaErr SetOdmPulseOutHighWidth(int channel, uint highWidth)
        {
            if (m_ecatModule.m_odmDoPulseDataAccess.SetPulseOutHighWidth(channel, highWidth) == false)
            {
                return BrilatiaErr.BrilatiaCommandFailed;
            }
            return BrilatiaErr.BrilatiaSuccess;
        }
        /// <summary>
        /// Set Do Pulse high width for all channel
        /// </summary>
        /// <param name="highWidth">set high width</param>
        /// <returns>BrilatiaErr type</returns>
        public BrilatiaErr SetOdmPulseOutHighWidthAllChannel(uint highWidth)
        {
            if (m_ecatModule.m_odmDoPulseDataAccess.SetPulseOutHighWidthAllChannel(highWidth) == false)
            {
                return BrilatiaErr.BrilatiaCommandFailed;
            }
            return BrilatiaErr.BrilatiaSuccess;
        }
        /// <summary>
        /// Get Do Pulse high width per channel
        /// </summary>
        /// <param name="channel">Specify channel</param>
        /// <param name="highWidth">get high width</param>
        /// <returns>BrilatiaErr type</returns>
        public BrilatiaErr GetOdmPulseOutHighWidth(int channel, ref uint highWidth)
        {
            if (m_ecatModule.m_odmDoPulseDataAccess.GetPulseOutHighWidth(channel, ref highWidth) == false)
            {
                return BrilatiaErr.BrilatiaCommandFailed;
            }
            return BrilatiaErr.BrilatiaSuccess;
        }
        /// <summary>
        /// Get Do Pulse high width for all channel
        /// </summary>
        /// <param name="widthArray">get high width array</param>
        /// <returns>BrilatiaErr type</returns>
        public BrilatiaErr GetOdmPulseOutHighWidthAllChannel(out uint[] widthArray)
        {
            if (m_ecatModule.m_odmDoPulseDataAccess.GetPulseOutHighWidthAllChannel(out widthArray) == false)
            {
                return BrilatiaErr.BrilatiaCommandFailed;
            }
            return BrilatiaErr.BrilatiaSuccess;
        }
        /// <summary>
        /// Set Do Pulse low width per channel
        /// </summary>
        /// <param name="channel">Specify channel</param>
        /// <param name="lowWidth">set low width</param>
        /// <returns>BrilatiaErr type</returns>
        public BrilatiaErr SetOdmPulseOutLowWidth(int channel, uint lowWidth)
        {
            if (m_ecatModule.m_odmDoPulseDataAccess.SetPulseOutLowWidth(channel, lowWidth) == false)
            {
                return BrilatiaErr.BrilatiaCommandFailed;
            }
            return BrilatiaErr.BrilatiaSuccess;
        }
        /// <summary>
        /// Set Do Pulse low width for all channel
        /// </summary>
        /// <param name="lowWidth">set low width for all channel</param>
        /// <returns>BrilatiaErr type</returns>
        public BrilatiaErr SetOdmPulseOutLowWidthAllChannel(uint lowWidth)
        {
            if (m_ecatModule.m_odmDoPulseDataAccess.SetPulseOutLowWidthAllChannel(lowWidth) == false)
            {
                return BrilatiaErr.BrilatiaCommandFailed;
            }
            return BrilatiaErr.BrilatiaSuccess;
        }
        /// <summary>
        /// Check and load Do Pulse config file
        /// </summary>
        /// <returns>BrilatiaErr type</returns>
        public BrilatiaErr OdmCheckAndLoadPulseConfigFile()
        {
            // Call this before the pulse-output setters if they rely on the loaded pulse
            // configuration; a load failure is reported as BrilatiaCommandFailed.
            if (m_ecatModule.m_odmDoPulseDataAccess.CheckAndLoadPulseConfigFile() == false)
            {
                return BrilatiaErr.BrilatiaCommandFailed;
            }
            return BrilatiaErr.BrilatiaSuccess;
        }
        #endregion
    }
}
