/*
 * Adapts a wrapped ECatModule to IBrilatiaModule for a digital-input module. Live input states are
 * read by refreshing the input PDO and then reading one field per channel, named from the "DI{0}"
 * template. Filter and locate settings go through the module's name-keyed config store. Counter
 * commands are forwarded to the module's m_softDiCnt object, with its bool results mapped to
 * BrilatiaErr codes. The entry-name methods build the per-channel names used to address PDO and
 * config fields, so they must stay consistent with the templates declared here.
 */
using System;
using Advantech.Adam;

namespace Advantech.ValvaVia
{
    public class BrilatiaDiModule : IBrilatiaModule
    {

        /// <summary>
        /// Composite format for per-channel names. With channel 3 it gives "DI3_", and a feature
        /// name is appended to that.
        /// </summary>
        public static readonly string DiChannelPrefix = "DI{0}_";

        /// <summary>
        /// Serves both as the per-channel input PDO field template and, compared as a literal, as
        /// the feature name the PDO entry-name mappers treat specially.
        /// </summary>
        public static readonly string InputPdoFieldDi = "DI{0}";
        /// <summary>
        /// These three config fields are module-wide, so GetCfgEntryName passes them through
        /// without a channel prefix.
        /// </summary>
        private static readonly string CfgFieldEnableFilter = "DI_EnFilter";
        private static readonly string CfgFieldSetFilterTime = "DI_FilterTime";
        private static readonly string CfgFieldLocateModule = "LocateModule";

        /// <summary>
        /// Assigned once from the constructor's cast; all reads, config access and counter calls go
        /// through it.
        /// </summary>
        private ECatModule m_ecatModule;
        public BrilatiaDiModule(object eCatModule)
        {
            m_ecatModule = (ECatModule)eCatModule;
        }

        public string GetModuleName()
        {
            return m_ecatModule.GetDeviceInfo().ProductType;
        }

        public uint GetChannelCount()
        {
            return m_ecatModule.GetDiChannelCount();
        }

        /// <summary>
        /// A fixed value of 1 for each channel rather than a query to the module.
        /// </summary>
        public uint GetChannelInputDataSize()
        {
            return 1;
        }

        public uint GetChannelInputIndexOffset()
        {
            return m_ecatModule.GetDiChannelInputIndexOffset();
        }

        /// <summary>
        /// The module has no outputs, so the output offset and size are both 0.
        /// </summary>
        public uint GetChannelOutputIndexOffset()
        {
            return 0;
        }

        public uint GetChannelOutputDataSize()
        {
            return 0;
        }

        /// <summary>
        /// diInputData stays null when the PDO refresh fails, so callers must check the return
        /// value before using it. The channel count is read before the refresh and sets the array
        /// length, including zero when the module reports no channels.
        /// </summary>
        public bool ReadInputData(out DiInputData[] diInputData)
        {
            diInputData = null;
            int channelCount = (int)m_ecatModule.GetDiChannelCount();
            // The PDO must be refreshed first; the per-channel field reads below take their values
            // from it.
            if (m_ecatModule.RetriveInputPdo())
            {
                diInputData = new DiInputData[channelCount];
                for (int i = 0; i < channelCount; i++)
                {
                    // Channel 0 reads field "DI0" and channel 7 reads "DI7", using the same
                    // template GetInputPdoEntryName produces.
                    string strFieldDI = string.Format(InputPdoFieldDi, i);
                    object value;
                    m_ecatModule.GetInputPdoField(strFieldDI, out value);
                    // Convert.ToBoolean maps a numeric value to true when it is nonzero.
                    diInputData[i].diStatus = Convert.ToBoolean(value);
                }

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The filter time is chosen from this enum list. GetFilterTime and SetFilterTime read and
        /// write an id from it under the same field name.
        /// </summary>
        public bool GetFilterTimeEnum(out string[] enumItems, out int[] ids)
        {
            return m_ecatModule.GetEnumItems(BrilatiaDiModule.CfgFieldSetFilterTime, out enumItems, out ids);
        }

        /// <summary>
        /// Unlike the COM module getters, id is not reset first. A failed read leaves the caller's
        /// value in place and returns the error code.
        /// </summary>
        public BrilatiaErr GetFilterTime(ref ushort id)
        {
            string cfgFieldName = BrilatiaDiModule.CfgFieldSetFilterTime;
            object value;
            var err = m_ecatModule.GetConfigByName(cfgFieldName, out value);
            if (err == BrilatiaErr.BrilatiaSuccess)
            {
                id = Convert.ToUInt16(value);
            }
            return err;
        }

        public BrilatiaErr SetFilterTime(ushort id)
        {
            string cfgFieldName = BrilatiaDiModule.CfgFieldSetFilterTime;
            return m_ecatModule.SetConfigByName(cfgFieldName, id);
        }

        /// <summary>
        /// enabled is written only on success; otherwise it keeps the caller's value and the config
        /// error is returned.
        /// </summary>
        public BrilatiaErr GetFilterEnable(ref bool enabled)
        {
            string cfgFieldName = BrilatiaDiModule.CfgFieldEnableFilter;
            object value;
            var err = m_ecatModule.GetConfigByName(cfgFieldName, out value);
            if (err == BrilatiaErr.BrilatiaSuccess)
            {
                enabled = Convert.ToBoolean(value);
            }
            return err;
        }

        public BrilatiaErr SetFilterEnable(bool enabled)
        {
            string cfgFieldName = BrilatiaDiModule.CfgFieldEnableFilter;
            return m_ecatModule.SetConfigByName(cfgFieldName, enabled);
        }

        #region DI Counter Command
        #region 1. Get
        /// <summary>
        /// The counters are kept by the software counter object on the wrapped module, not in
        /// module config. A false result from it is mapped to BrilatiaCommandFailed.
        /// </summary>
        public BrilatiaErr GetDiCounterValue(int channel, ref uint value)
        {
            if (!m_ecatModule.m_softDiCnt.GetDiCounterValue(channel, ref value))
            {
                return BrilatiaErr.BrilatiaCommandFailed;
            }
            return BrilatiaErr.BrilatiaSuccess;
        }

        /// <summary>
        /// The AllChannel form fills values in one call from the counter object instead of looping
        /// over channels here.
        /// </summary>
        public BrilatiaErr GetDiCounterValueAllChannel(out uint[] values)
        {
            if (!m_ecatModule.m_softDiCnt.GetDiCounterValueAllChannel(out values))
            {
                return BrilatiaErr.BrilatiaCommandFailed;
            }
            return BrilatiaErr.BrilatiaSuccess;
        }

        public BrilatiaErr GetDiMaxCounterValue(int channel, ref uint value)
        {
            if (!m_ecatModule.m_softDiCnt.GetDiMaxCounterValue(channel, ref value))
            {
                return BrilatiaErr.BrilatiaCommandFailed;
            }
            return BrilatiaErr.BrilatiaSuccess;
        }

        public BrilatiaErr GetDiMaxCounterValueAllChannel(out uint[] values)
        {
            if (!m_ecatModule.m_softDiCnt.GetDiMaxCounterValueAllChannel(out values))
            {
                return BrilatiaErr.BrilatiaCommandFailed;
            }
            return BrilatiaErr.BrilatiaSuccess;
        }

        /// <summary>
        /// Mode and flag data come back as byte arrays straight from the counter object; this class
        /// does not interpret their values.
        /// </summary>
        public BrilatiaErr GetDiMode(out byte[] mode)
        {
            if (!m_ecatModule.m_softDiCnt.GetDiMode(out mode))
            {
                return BrilatiaErr.BrilatiaCommandFailed;
            }
            return BrilatiaErr.BrilatiaSuccess;
        }

        public BrilatiaErr GetDiChannelFlag(out byte[] flag)
        {
            if (!m_ecatModule.m_softDiCnt.GetDiChannelFlag(out flag))
            {
                return BrilatiaErr.BrilatiaCommandFailed;
            }
            return BrilatiaErr.BrilatiaSuccess;
        }
        #endregion

        #region 2. Set
        /// <summary>
        /// channel and value go unchecked to the counter object, which alone decides what an
        /// out-of-range channel does.
        /// </summary>
        public BrilatiaErr SetDiCounterValue(int channel, uint value)
        {
            if (!m_ecatModule.m_softDiCnt.SetDiCounterValue(channel, value))
            {
                return BrilatiaErr.BrilatiaCommandFailed;
            }
            return BrilatiaErr.BrilatiaSuccess;
        }

        /// <summary>
        /// start is passed through as given, so one call both starts and stops a channel's counter.
        /// </summary>
        public BrilatiaErr SetDiCounterStart(int channel, bool start)
        {
            if (!m_ecatModule.m_softDiCnt.SetDiCounterStart(channel, start))
            {
                return BrilatiaErr.BrilatiaCommandFailed;
            }
            return BrilatiaErr.BrilatiaSuccess;
        }

        public BrilatiaErr SetDiCounterValueAllChannel(uint value)
        {
            if (!m_ecatModule.m_softDiCnt.SetDiCounterValueAllChannel(value))
            {
                return BrilatiaErr.BrilatiaCommandFailed;
            }
            return BrilatiaErr.BrilatiaSuccess;
        }

        public BrilatiaErr SetDiMaxCounterValue(int channel, uint value)
        {
            if (!m_ecatModule.m_softDiCnt.SetDiMaxCounterValue(channel, value))
            {
                return BrilatiaErr.BrilatiaCommandFailed;
            }
            return BrilatiaErr.BrilatiaSuccess;
        }

        public BrilatiaErr SetDiMaxCounterValueAllChannel(uint value)
        {
            if (!m_ecatModule.m_softDiCnt.SetDiMaxCounterValueAllChannel(value))
            {
                return BrilatiaErr.BrilatiaCommandFailed;
            }
            return BrilatiaErr.BrilatiaSuccess;
        }

        /// <summary>
        /// flagType is passed through uninterpreted to the counter object.
        /// </summary>
        public BrilatiaErr ClearDiChannelFlag(int channel, int flagType)
        {
            if (!m_ecatModule.m_softDiCnt.ClearDiChannelFlag(channel, flagType))
            {
                return BrilatiaErr.BrilatiaCommandFailed;
            }
            return BrilatiaErr.BrilatiaSuccess;
        }

        public BrilatiaErr ClearDiChannelFlagAllChannel(int flagType)
        {
            if (!m_ecatModule.m_softDiCnt.ClearDiChannelFlagAllChannel(flagType))
            {
                return BrilatiaErr.BrilatiaCommandFailed;
            }
            return BrilatiaErr.BrilatiaSuccess;
        }

        /// <summary>
        /// mode is a uint here while GetDiMode returns bytes; the conversion between them is left
        /// to the counter object.
        /// </summary>
        public BrilatiaErr SetDiChannelMode(int channel, uint mode)
        {
            if (!m_ecatModule.m_softDiCnt.SetDiChannelMode(channel, mode))
            {
                return BrilatiaErr.BrilatiaCommandFailed;
            }
            return BrilatiaErr.BrilatiaSuccess;
        }

        public BrilatiaErr SetDiChannelModeAllChannel(uint mode)
        {
            if (!m_ecatModule.m_softDiCnt.SetDiChannelModeAllChannel(mode))
            {
                return BrilatiaErr.BrilatiaCommandFailed;
            }
            return BrilatiaErr.BrilatiaSuccess;
        }

        /// <summary>
        /// Startup counter values have their own get and set calls, distinct from the live counter
        /// value calls above.
        /// </summary>
        public BrilatiaErr GetDiStartupCounterValue(int channel, ref uint value)
        {
            if (!m_ecatModule.m_softDiCnt.GetDiStartupCounterValue(channel, ref value))
            {
                return BrilatiaErr.BrilatiaCommandFailed;
            }
            return BrilatiaErr.BrilatiaSuccess;
        }

        public BrilatiaErr GetDiStartupCounterValueAllChannel(out uint[] values)
        {
            if (!m_ecatModule.m_softDiCnt.GetDiStartupCounterValueAllChannel(out values))
            {
                return BrilatiaErr.BrilatiaCommandFailed;
            }
            return BrilatiaErr.BrilatiaSuccess;
        }

        public BrilatiaErr SetDiStartupCounterValue(int channel, uint value)
        {
            if (!m_ecatModule.m_softDiCnt.SetDiStartupCounterValue(channel, value))
            {
                return BrilatiaErr.BrilatiaCommandFailed;
            }
            return BrilatiaErr.BrilatiaSuccess;
        }

        public BrilatiaErr SetDiStartupCounterValueAllChannel(uint value)
        {
            if (!m_ecatModule.m_softDiCnt.SetDiStartupCounterValueAllChannel(value))
            {
                return BrilatiaErr.BrilatiaCommandFailed;
            }
            return BrilatiaErr.BrilatiaSuccess;
        }
        #endregion

        /// <summary>
        /// Delegates loading of the counter configuration to the counter object; its failure is
        /// reported only as BrilatiaCommandFailed.
        /// </summary>
        public BrilatiaErr CheckAndLoadDiConfigFile()
        {
            if (!m_ecatModule.m_softDiCnt.CheckAndLoadDiConfigFile())
            {
                return BrilatiaErr.BrilatiaCommandFailed;
            }
            return BrilatiaErr.BrilatiaSuccess;
        }
        #endregion

        /// <summary>
        /// Identical in behaviour to the COM module's locate getter: enabled is reset to false,
        /// then set from the config value only on success.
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
        /// With channel 2, the feature name "DI{0}" gives "DI2", and any other feature name X gives
        /// "DI2_X". The match is on the exact template string, so passing an already formatted name
        /// such as "DI2" gets the prefix added.
        /// </summary>
        public string GetInputPdoEntryName(string featureName, int channel)
        {
            if (featureName == InputPdoFieldDi)
            {
                return string.Format(InputPdoFieldDi, channel);
            }
            else
            {
                return string.Format(DiChannelPrefix, channel) + featureName;
            }
        }

        /// <summary>
        /// Builds names the same way as the input mapper, including the test against the input
        /// template.
        /// </summary>
        public string GetOutputPdoEntryName(string featureName, int channel)
        {
            if (featureName == InputPdoFieldDi)
            {
                return string.Format(InputPdoFieldDi, channel);
            }
            else
            {
                return string.Format(DiChannelPrefix, channel) + featureName;
            }
        }

        /// <summary>
        /// Module-wide fields keep their name, so "DI_FilterTime" is the same for every channel.
        /// Any other feature X on channel 1 becomes "DI1_X".
        /// </summary>
        public string GetCfgEntryName(string featureName, int channel)
        {
            string cfgFieldName;
            if (featureName == CfgFieldEnableFilter ||
                    featureName == CfgFieldSetFilterTime ||
                    featureName == CfgFieldLocateModule
                )
            {
                cfgFieldName = featureName;
            }
            else
            {
                cfgFieldName = string.Format(DiChannelPrefix, channel) + featureName;
            }
            return cfgFieldName;
        }

    }
}
