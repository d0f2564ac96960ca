/*
 * Wraps an analog-input device object and turns per-channel and module-wide setting requests into
 * named config reads and writes on it. Live values come from its input PDO. The constructor sizes
 * a per-channel scaling cache to the device's channel count. It fills that cache only when the
 * device is in Op state; later, SetRange and ReadInputData refresh individual entries.
 * ReadInputData takes one PDO snapshot, then for each channel reads the raw, scale and status
 * fields and converts them with the cached range through AiTranserToScaleData. Range limits and
 * units come from ECatModule.valueRangeTable, matched by gain code.
 */
using Advantech.ValvaVia;
using System;

namespace Advantech.ValvaVia
{
    /// <summary>
    /// Wraps an analog-input module. Settings are read and written through named config entries of
    /// the form "AI{n}_&lt;field&gt;"; a few are module-wide and have no prefix.
    /// </summary>
    public class BrilatiaAiModule : IBrilatiaModule
    {
        /// <summary>
        /// Per-channel scaling data, filled in only while the module is in Op state or after a
        /// successful SetRange. Until then the entries hold default values.
        /// </summary>
        private ChannelTransferInfo[] m_channelTransferInfo = null;
        /// <summary>
        /// The device every config, enum and PDO call goes through; it is set once in the
        /// constructor and never replaced.
        /// </summary>
        private ECatModule m_ecatModule = null;

        /// <summary>
        /// Format string for channel keys: channel 3 with the field "Range" gives "AI3_Range".
        /// </summary>
        public static readonly string AiChannelPrefix = "AI{0}_";
        public static readonly string InputPdoFieldRaw = "Raw";
        private static readonly string InputPdoFieldScale = "Scale";
        private static readonly string UiControlFieldValueRange = "Range";
        private static readonly string UiControlFieldEnableBurnOut = "EnBurnOut";
        private static readonly string UiControlFieldSetBurnOutReact = "BurnOutValue";
        private static readonly string InputPdoFieldBurnOut = "BurnOut";
        private static readonly string InputPdoFieldOverRange = "OverRange";
        private static readonly string InputPdoFieldUnderRange = "UnderRange";
        private static readonly string CfgFieldLocateModule = "LocateModule";
        private static readonly string CfgFieldUnderWindFlow = "UnderWindFlow";
        /// <summary>
        /// Used without a channel prefix. GetCfgEntryName exempts only this name from prefixing.
        /// </summary>
        private static readonly string CfgFieldAiSamplingRate = "AI_SamplingRate";
        /// <summary>
        /// Used both bare, as a module-wide offset, and with a channel prefix, as a per-channel
        /// offset, by separate getter and setter pairs.
        /// </summary>
        private static readonly string CfgFieldCjcOffset = "CJC_Offset";

        public BrilatiaAiModule(object eCatModule)
        {
            // An argument of another type makes the cast throw InvalidCastException. A null
            // argument passes the cast, and the call on the next line then throws
            // NullReferenceException.
            m_ecatModule = (ECatModule)eCatModule;
            uint channelCount = m_ecatModule.GetAiChannelCount();
            m_channelTransferInfo = new ChannelTransferInfo[channelCount];
            // Scaling data is read from the device only in Op state. In any other state the
            // channels keep zeroed data until SetRange is called.
            if ((BrilatiaModuleState)m_ecatModule.GetDeviceInfo().CurrentState == BrilatiaModuleState.Op)
                for (int i = 0; i < channelCount; i++)
                {
                    // Each refresh reads the channel's Range config from the device and looks it
                    // up in the range table.
                    ReflashChannelTransferInfo(i);
                }
        }

        public string GetModuleName()
        {
            // Queried from the device on every call, not cached.
            return m_ecatModule.GetDeviceInfo().ProductType;
        }

        public uint GetChannelCount()
        {
            // Read from the device each time, not from the length of the scaling cache.
            return m_ecatModule.GetAiChannelCount();
        }

        public bool GetRangeEnum(out string[] enumItems, out int[] ids)
        {
            // The option list is read from channel 0 on the assumption that every channel offers
            // the same ranges.
            string configKey = string.Format(AiChannelPrefix, 0) + UiControlFieldValueRange;
            // The names and ids come back as parallel arrays; GetRangeName relies on matching
            // indices.
            return this.m_ecatModule.GetEnumItems(configKey, out enumItems, out ids);
        }

        public BrilatiaErr GetRange (int channel, ref int id)
        {
            string configKey = string.Format(AiChannelPrefix, channel) + UiControlFieldValueRange;
            object configValue;
            // On failure, id keeps the caller's value and the error is passed back unchanged.
            BrilatiaErr err =  m_ecatModule.GetConfigByName(configKey, out configValue);
            if (err == BrilatiaErr.BrilatiaSuccess)
            {
                // Convert.ToInt32 throws if the stored value cannot be converted.
                id = Convert.ToInt32(configValue);
                return err;
            }
            return err;
        }

        /// <summary>
        /// Reads cached data, not the device. It returns zeros or a null unit if the channel was
        /// never refreshed, and throws for a channel outside the array.
        /// </summary>
        public bool GetRangeHighLow(int channel, ref float high, ref float low, ref string unit)
        {
            high = (float)m_channelTransferInfo[channel].rangeInfo.fHigh;
            low = (float)m_channelTransferInfo[channel].rangeInfo.fLow;
            unit = m_channelTransferInfo[channel].rangeInfo.strUnit;
            return true;
        }

        public bool GetRangeInfo(int rangeId, out ValueRangeInfo valueRangeInfo)
        {
            valueRangeInfo = new ValueRangeInfo();
            // Linear scan that returns the first row with a matching gain code.
            // UpdateChannelTransferInfo lets the last match win instead.
            int tabelSize = ECatModule.valueRangeTable.Length;
            for (int i = 0; i < tabelSize; i++)
            {
                if ((int)ECatModule.valueRangeTable[i].iGainCode == rangeId)
                {
                    valueRangeInfo = ECatModule.valueRangeTable[i];
                    return true;
                }
            }
            // With no match, valueRangeInfo stays a default-constructed ValueRangeInfo.
            return false;
        }

        /// <summary>
        /// An id not in the list falls back to the first item and still returns true. An empty list
        /// would throw.
        /// </summary>
        public bool GetRangeName(int id, ref string rangeName)
        {
            string[] enumItems;
            int[] ids;
            int index = 0;
            // If the enum read fails, rangeName keeps its incoming value and false is returned.
            bool result = this.GetRangeEnum(out enumItems, out ids);
            if (result)
            {
                // Example: ids {5, 7} and id 7 give index 1, so the name is enumItems[1].
                index = Array.IndexOf(ids, id);
                if (index == -1)//default
                {
                    rangeName = enumItems[0];
                    return result;
                }
                rangeName = enumItems[index];
            }
            return result;
        }

        public BrilatiaErr SetRange(int channel, int id)
        {
            string configKey = string.Format(AiChannelPrefix, channel) + UiControlFieldValueRange;

            // The cached scaling is refreshed only when the write succeeds; a failed write leaves
            // the old cache in place.
            BrilatiaErr err = m_ecatModule.SetConfigByName(configKey, id);
            if (err == BrilatiaErr.BrilatiaSuccess)
            {
                // Scaling must be refreshed after a range change, or ReadInputData would go on
                // scaling with the old range.
                ReflashChannelTransferInfo(channel);
            }
            return err;
        }

        public bool GetSamplingRateEnum(out string[] enumItems, out int[] ids)
        {
            // Sampling rate is module-wide, with no channel prefix.
            string configKey = CfgFieldAiSamplingRate;//全局
            return this.m_ecatModule.GetEnumItems(configKey, out enumItems, out ids);
        }

        public BrilatiaErr GetSamplingRate(ref ushort id)
        {
            string configKey = CfgFieldAiSamplingRate;//全局
            object configValue;
            BrilatiaErr err = m_ecatModule.GetConfigByName(configKey , out configValue);
            // On failure, id keeps the caller's value.
            if (err == BrilatiaErr.BrilatiaSuccess)
                id = Convert.ToUInt16(configValue);
            return err;
        }

        /// <summary>
        /// Takes no channel because the key is module-wide.
        /// </summary>
        public BrilatiaErr SetSamplingRate(ushort id) //全局(Channel无效
        {
            string configKey = CfgFieldAiSamplingRate;//全局
            return m_ecatModule.SetConfigByName(configKey, id);
        }
        public bool GetBurnOutReactEnum(out string[] enumItems, out int[] ids)//Channel有关
        {
            // Like the range list, the burnout-reaction options are read from channel 0 and
            // treated as the same for every channel.
            string configKey = string.Format(AiChannelPrefix, 0) + UiControlFieldSetBurnOutReact;
            return this.m_ecatModule.GetEnumItems(configKey, out enumItems, out ids);
        }

        public BrilatiaErr SetBurnOutEnable(int channel, bool enabled)//Channel
        {
            string configKey = string.Format(AiChannelPrefix, channel) + UiControlFieldEnableBurnOut;
            // The bool is passed as is; conversion into the device's stored form is left to
            // SetConfigByName.
            return m_ecatModule.SetConfigByName(configKey, enabled);
        }

        public BrilatiaErr GetBurnOutEnable(int channel, ref bool enabled)
        {
            string configKey = string.Format(AiChannelPrefix, channel) + UiControlFieldEnableBurnOut;
            object configValue;
            BrilatiaErr err = m_ecatModule.GetConfigByName(configKey, out configValue);
            if (err == BrilatiaErr.BrilatiaSuccess)
                enabled = Convert.ToBoolean(configValue);
            return err;
        }

        public BrilatiaErr GetBurnoutReact(int channel, ref int id)
        {
            string configKey = string.Format(AiChannelPrefix, channel) + UiControlFieldSetBurnOutReact;
            object configValue;
            BrilatiaErr err = m_ecatModule.GetConfigByName(configKey , out configValue);
            if (err == BrilatiaErr.BrilatiaSuccess)
                id = Convert.ToInt32(configValue);
            return err;
        }

        public BrilatiaErr SetBurnoutReact(int channel, int id)
        {
            string configKey = string.Format(AiChannelPrefix, channel) + UiControlFieldSetBurnOutReact;
            return m_ecatModule.SetConfigByName(configKey, id);
        }

        public uint GetChannelInputDataSize()
        {
            // Reported by the device, not computed here.
            return m_ecatModule.GetAiChannelIntputDataSize();
        }

        public uint GetChannelOutputDataSize()
        {
            // A constant zero; no output data size is reported for these channels.
            return 0;
        }

        public uint GetChannelOutputIndexOffset()
        {
            return 0;
        }

        public uint GetChannelInputIndexOffset()
        {
            return m_ecatModule.GetAiChannelIntputIndexOffset();
        }

        public bool ReadInputData(out AiInputData[] aiInputData)
        {
            // Stays null when the PDO snapshot cannot be retrieved, and the method then returns
            // false.
            aiInputData = null;
            // Values are read from one snapshot of the input PDO. A missing field keeps its
            // default: raw 0, flags false.
            if (m_ecatModule.RetriveInputPdo())
            {
                uint channelCount = m_ecatModule.GetAiChannelCount();
                aiInputData = new AiInputData[channelCount];
                for (int chIdx = 0; chIdx < channelCount; chIdx++)
                {
                    // Resolution 0 marks a channel that was never refreshed, for example after
                    // construction outside Op state. A refresh always sets 16 or 32, so this runs
                    // at most once per channel unless the cache is reset.
                    if (m_channelTransferInfo[chIdx].resolution == 0)
                        ReflashChannelTransferInfo(chIdx);
                    string configKey = string.Format(AiChannelPrefix, chIdx) + InputPdoFieldRaw;
                    object pdoValue;
                    // Convert.ToUInt16 throws if the field value is negative or above 65535.
                    if (m_ecatModule.GetInputPdoField(configKey, out pdoValue))
                        aiInputData[chIdx].rawData = Convert.ToUInt16(pdoValue);
                    configKey = string.Format(AiChannelPrefix, chIdx) + InputPdoFieldScale;
                    if (m_ecatModule.GetInputPdoField(configKey, out pdoValue))
                    {
                        // The Scale field is used when present. Otherwise the raw value is scaled
                        // linearly across the range.
                        aiInputData[chIdx].scaledData = this.AiTranserToScaleData(pdoValue, m_channelTransferInfo[chIdx]);
                    }
                    else
                    {
                        // If the Raw field was also missing, rawData is 0 and the result is the
                        // range's low end, for example -10 for a -10..10 range.
                        aiInputData[chIdx].scaledData = this.AiTranserToScaleData(aiInputData[chIdx].rawData, m_channelTransferInfo[chIdx]);
                    }
                    configKey = string.Format(AiChannelPrefix, chIdx) + InputPdoFieldBurnOut;
                    if (m_ecatModule.GetInputPdoField(configKey, out pdoValue))
                        aiInputData[chIdx].burnoutStatus = Convert.ToBoolean(pdoValue);
                    configKey = string.Format(AiChannelPrefix, chIdx) + InputPdoFieldOverRange;
                    if (m_ecatModule.GetInputPdoField(configKey, out pdoValue))
                        aiInputData[chIdx].burnoutOverRange = Convert.ToBoolean(pdoValue);
                    configKey = string.Format(AiChannelPrefix, chIdx) + InputPdoFieldUnderRange;
                    if (m_ecatModule.GetInputPdoField(configKey, out pdoValue))
                        aiInputData[chIdx].burnoutUnderRange = Convert.ToBoolean(pdoValue);
                }
                // True means the snapshot succeeded, not that every field was present.
                return true;
            }
            return false;
        }

        public BrilatiaErr GetLocateModuleEnable(ref bool enabled)
        {
            string configKey = CfgFieldLocateModule;
            // Reset before the read, so a failed read yields false. GetWindFlowEnable instead
            // leaves the caller's value untouched on failure.
            enabled = false;
            object configValue;
            BrilatiaErr err = m_ecatModule.GetConfigByName(configKey, out configValue);
            if (err == BrilatiaErr.BrilatiaSuccess)
                enabled = Convert.ToBoolean(configValue);
            return err;
        }

        public BrilatiaErr SetLocateModuleEnable(bool enabled)
        {
            string configKey = CfgFieldLocateModule;
            return m_ecatModule.SetConfigByName(configKey, enabled);
        }

        public BrilatiaErr GetWindFlowEnable(ref bool enabled)
        {
            string configKey = CfgFieldUnderWindFlow;
            object configValue;
            BrilatiaErr err = m_ecatModule.GetConfigByName(configKey, out configValue);
            if (err == BrilatiaErr.BrilatiaSuccess)
                enabled = Convert.ToBoolean(configValue);
            return err;
        }

        public BrilatiaErr SetWindFlowEnable(bool enabled)
        {
            string configKey = CfgFieldUnderWindFlow;
            return m_ecatModule.SetConfigByName(configKey, enabled);
        }

        public BrilatiaErr GetCjcOffset(ref int cjcOffset)
        {
            string configKey = CfgFieldCjcOffset;
            object configValue;
            BrilatiaErr err = m_ecatModule.GetConfigByName(configKey , out configValue);
            if (err == BrilatiaErr.BrilatiaSuccess)
                cjcOffset = Convert.ToInt32(configValue);
            return err;
        }

        public BrilatiaErr SetCjcOffset(int cjcOffset)
        {
            string configKey = CfgFieldCjcOffset;
            return m_ecatModule.SetConfigByName(configKey, cjcOffset);
        }

        public BrilatiaErr GetChannelCjcOffset(int channel, ref int cjcOffset)
        {
            // Builds "AI{n}_CJC_Offset", which is a different entry from the bare "CJC_Offset".
            string configKey = string.Format(AiChannelPrefix, channel) + CfgFieldCjcOffset;
            object configValue;
            BrilatiaErr err = m_ecatModule.GetConfigByName(configKey , out configValue);
            if (err == BrilatiaErr.BrilatiaSuccess)
                cjcOffset = Convert.ToInt32(configValue);
            return err;
        }

        public BrilatiaErr SetChannelCjcOffset(int channel, int cjcOffset)
        {
            string configKey = string.Format(AiChannelPrefix, channel) + CfgFieldCjcOffset;
            return m_ecatModule.SetConfigByName(configKey, cjcOffset);
        }

        public string GetInputPdoEntryName(string featureName, int channel)
        {
            // Input and output entry names are built the same way, with the analog-input channel
            // prefix.
            return string.Format(AiChannelPrefix, channel) + featureName;
        }

        public string GetOutputPdoEntryName(string featureName, int channel)
        {
            return string.Format(AiChannelPrefix, channel) + featureName;
        }

        public string GetCfgEntryName(string featureName, int channel)
        {
            string configName;
            // Only the sampling-rate name is returned unprefixed. Every other feature name gets
            // the channel prefix, including names this class otherwise uses module-wide.
            if(featureName == CfgFieldAiSamplingRate)
                configName = featureName;
            else
                configName = string.Format(AiChannelPrefix, channel) + featureName;
            return configName;
        }

        private void ReflashChannelTransferInfo(int channel)
        {
            bool supportedScaledTransfer = false;
            // Checking channel 0 stands for the whole module: either every channel has a Scale
            // field or none does.
            if (m_ecatModule.IsInputPdoSupported(string.Format(AiChannelPrefix, 0) + InputPdoFieldScale ))
            {
                supportedScaledTransfer = true;
            }
            // The scale-support result is computed on every refresh, so it follows the device's
            // current PDO layout.
            UpdateChannelTransferInfo(channel, supportedScaledTransfer);
        }

        private void UpdateChannelTransferInfo(int ch, bool supportedScaledTransfer)
        {
            // Stays default-constructed when no table row matches the channel's gain code.
            ValueRangeInfo currentRange = new ValueRangeInfo();
            int ChannelRange = 0;
            // The error is ignored. On failure the range stays 0 and is matched against the table
            // as gain code 0.
            this.GetRange(ch, ref ChannelRange);

            int tableSize = ECatModule.valueRangeTable.Length;
            for (int i = 0; i < tableSize; i++)
            {
                // There is no break, so the last matching table row wins. With no match the range
                // stays at its defaults.
                if ((int)ECatModule.valueRangeTable[i].iGainCode == ChannelRange)
                {
                    currentRange = ECatModule.valueRangeTable[i]; 
                }
            }
            // The mode flag and range are stored before the resolution. ReadInputData only checks
            // the resolution to decide whether the entry is filled.
            m_channelTransferInfo[ch].transferedFromScaledData = supportedScaledTransfer;
            m_channelTransferInfo[ch].rangeInfo = currentRange;

            if (supportedScaledTransfer )
            {
                // In scaled mode AiTranserToScaleData divides by scaledFactor and ignores
                // resolution. The nonzero value still stops ReadInputData from refreshing again.
                m_channelTransferInfo[ch].resolution = 32;
                // Temperature ranges carry tenths, e.g. 253 means 25.3. Other ranges carry
                // 1/10000, e.g. 12345 means 1.2345.
                if ((int)currentRange.iGainCode >= (int)ECatModule.Temperature_Gain_Start &&
                    (int)currentRange.iGainCode <= (int)ECatModule.Temperature_Gain_End)
                    m_channelTransferInfo[ch].scaledFactor = 10.0;
                else
                    m_channelTransferInfo[ch].scaledFactor = 10000.0;
            }
            else
            {
                // In raw mode scaledFactor is not set and keeps whatever value the entry already
                // held.
                m_channelTransferInfo[ch].resolution = 16;
            }
        }

        /// <summary>
        /// Linear mapping from 0..2^resolution-1 onto low..high. Example: range -10..10 at 16 bits,
        /// raw 32768 gives 20*32768/65535 - 10 ≈ 0.00015.
        /// </summary>
        private double AiTranserToScaleData(object origData, ChannelTransferInfo info)
        {
            // Example: Scale value 253 on a temperature range with factor 10 gives 25.3.
            if (info.transferedFromScaledData)
                return Convert.ToDouble(origData) / info.scaledFactor;
            double scaledData = 0;
            // Convert.ToUInt32 throws on a negative or non-numeric value.
            uint rawData = Convert.ToUInt32(origData);
            double fenzi = (info.rangeInfo.fHigh - info.rangeInfo.fLow) * (rawData);
            // At 16 bits this is 65535, so raw 65535 maps exactly to high and raw 0 maps to low.
            double fenmu = (Math.Pow(2 , info.resolution ) - 1);
            scaledData = fenzi / fenmu + info.rangeInfo.fLow;
            return scaledData;
        }

    }

}
