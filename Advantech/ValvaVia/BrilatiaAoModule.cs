/*
 * Wraps a device module object as an analog output module: per-channel settings are read and
 * written as named configuration entries built from "AO{n}_" plus a field name, while output
 * values and readbacks go through named process data (PDO) fields. A per-channel table holds each
 * channel's range limits and bit resolution, and the scaling helpers use it to convert between
 * engineering values and raw counts. The constructor fills this table only when the device reports
 * the Op state, and SetRange refreshes one channel after a successful write. Until then, scaling
 * uses whatever the table entries hold by default.
 */
using Advantech.Adam;
using System;
using System.Runtime.InteropServices;

namespace Advantech.ValvaVia
{
    public class BrilatiaAoModule : IBrilatiaModule
    {
        // Data fileds define:
        private static readonly string AoChannelPrefix = "AO{0}_";

        /// <summary>
        /// Name of the output PDO field that carries a channel's raw output value, e.g. "AO0", with
        /// no underscore suffix. ReadOutputData and SetCurrentValue both use it.
        /// </summary>
        public static readonly string UiControlFieldAoOutput = "AO{0}";
        /// <summary>
        /// Same pattern as the output field, but looked up in the input PDO as the channel's
        /// readback value.
        /// </summary>
        private static readonly string InputPdoFieldOutputReadBack = "AO{0}";
        private static readonly string UiControlFieldValueRange = "Range";
        private static readonly string InputPdoFieldBurnOut = "BurnOut";
        /// <summary>
        /// Unlike the other per-channel settings, this flag is written through the output PDO
        /// rather than the configuration store.
        /// </summary>
        private static readonly string OutputPdoEnableOutUnder4mAValue = "EnOutputCurrentUnder4mA";
        private static readonly string UiControlEnableSlewRate = "EnSlewRate";
        private static readonly string UiControlSetSlewRate = "SlewRate";
        private static readonly string UiControlEnableSafeState = "EnSafeState";
        private static readonly string UiControlSetSafeStateValue = "SafeStateValue";
        private static readonly string UiControlSetOutUnder4mAValue = "OutputCurrentUnder4mA";

        /// <summary>
        /// Module-wide entry, so it is used without the channel prefix.
        /// </summary>
        private static readonly string CfgFieldLocateModule = "LocateModule";

        //====================================================================

        private ECatModule m_ecatModule;
        /// <summary>
        /// Indexed by channel number and sized from the module's AO channel count.
        /// UpdateChannelTransferInfo writes it, and the raw/scaled conversions read it.
        /// </summary>
        private AoChannelTransferInfo[] m_channelTransferInfo;

        public BrilatiaAoModule(object eCatModule)
        {
            // The cast throws InvalidCastException if the argument is not an ECatModule.
            m_ecatModule = (ECatModule)eCatModule;

            uint channelCount = m_ecatModule.GetAoChannelCount();
            m_channelTransferInfo = new AoChannelTransferInfo[channelCount];
            // The range configuration is read only in the Op state. In any other state the entries
            // stay at their defaults until SetRange succeeds for that channel.
            if ((BrilatiaModuleState)m_ecatModule.GetDeviceInfo().CurrentState == BrilatiaModuleState.Op)
            {
                for (int ch = 0; ch < channelCount; ch++)
                {
                    // Passing false selects the 16-bit raw format.
                    UpdateChannelTransferInfo(ch, false);
                }
            }
        }

        public string GetModuleName()
        {
            return m_ecatModule.GetDeviceInfo().ProductType;
        }

        public uint GetChannelCount()
        {
            return m_ecatModule.GetAoChannelCount();
        }

        public bool GetRangeEnum(out string[] enumItems, out int[] ids)
        {
            // The list is read from channel 0's entry and returned for every channel.
            return m_ecatModule.GetEnumItems(string.Format(AoChannelPrefix, 0) + UiControlFieldValueRange,
                    out enumItems, out ids);
        }

        /// <summary>
        /// Returns the cached range from the transfer table without querying the device. The
        /// channel indexes the array directly, so an index at or past the channel count throws.
        /// </summary>
        public bool GetRangeHighLow(int channel, ref float high, ref float low, ref string unitName)
        {
            high = (float)m_channelTransferInfo[channel].rangeInfo.fHigh;
            low = (float)m_channelTransferInfo[channel].rangeInfo.fLow;
            unitName = m_channelTransferInfo[channel].rangeInfo.strUnit;
            return true;
        }

        /// <summary>
        /// Translates a range id into its display name by finding the id's position in the id list
        /// and taking the item at the same position.
        /// </summary>
        public bool GetRangeName(int id, ref string rangeName)
        {
            string[] enumItems;
            int[] ids;
            int index = 0;

            bool b_result = GetRangeEnum(out enumItems, out ids);

            if (b_result)
            {
                index = Array.IndexOf(ids, id);
                // An id that is not in the list falls back to the first item, and the method still
                // reports success.
                if (index == -1)
                {
                    rangeName = enumItems[0];
                    return b_result;
                }
                rangeName = enumItems[index];
            }
            return b_result;
        }

        /// <summary>
        /// The id is written only on success; on failure the caller's value is left unchanged.
        /// </summary>
        public BrilatiaErr GetRange(int channel, ref int id)
        {
            BrilatiaErr err;
            object value;
            string configName = string.Format(AoChannelPrefix, channel) + UiControlFieldValueRange;
            err = m_ecatModule.GetConfigByName(configName, out value);
            if (err == BrilatiaErr.BrilatiaSuccess)
            {
                id = Convert.ToInt32(value);
            }
            return err;
        }

        public BrilatiaErr SetRange(int channel, int id)
        {
            BrilatiaErr err;
            string configName = string.Format(AoChannelPrefix, channel) + UiControlFieldValueRange;
            err = m_ecatModule.SetConfigByName(configName, id);
            if (err == BrilatiaErr.BrilatiaSuccess)
            {
                // Refreshes the cached limits so later conversions for this channel use the new
                // range.
                UpdateChannelTransferInfo(channel, false);
            }
            return err;
        }

        public bool GetSlewRateEnum(out string[] enumItems, out int[] ids)
        {
            return m_ecatModule.GetEnumItems(string.Format(AoChannelPrefix, 0) + UiControlSetSlewRate, out enumItems, out ids);
        }

        public BrilatiaErr GetSlewRate(int channel, ref int id)
        {
            BrilatiaErr err;
            object value;
            string configName = string.Format(AoChannelPrefix, channel) + UiControlSetSlewRate;
            err = m_ecatModule.GetConfigByName(configName, out value);
            if (err == BrilatiaErr.BrilatiaSuccess)
            {
                id = Convert.ToInt32(value);
            }
            return err;
        }

        /// <summary>
        /// Unlike SetRange, this leaves the transfer table untouched, since slew rate has no effect
        /// on scaling.
        /// </summary>
        public BrilatiaErr SetSlewRate(int channel, int id)
        {
            string configName = string.Format(AoChannelPrefix, channel) + UiControlSetSlewRate;
            return m_ecatModule.SetConfigByName(configName, id);
        }

        public bool GetSlewRateName(int id, ref string enumName)
        {
            string[] enumItems;
            int[] ids;
            int index = 0;

            bool b_result = GetSlewRateEnum(out enumItems, out ids);

            if (b_result)
            {
                index = Array.IndexOf(ids, id);
                if (index == -1)
                {
                    enumName = enumItems[0];
                    return b_result;
                }
                enumName = enumItems[index];
            }
            return b_result;
        }

        public BrilatiaErr SetSlewRateEnable(int channel, bool enabled)
        {
            string configName = string.Format(AoChannelPrefix, channel) + UiControlEnableSlewRate;
            return m_ecatModule.SetConfigByName(configName, enabled);
        }

        public BrilatiaErr GetSlewRateEnable(int channel, ref bool enabled)
        {
            BrilatiaErr err;
            object value;
            string configName = string.Format(AoChannelPrefix, channel) + UiControlEnableSlewRate;
            err = m_ecatModule.GetConfigByName(configName, out value);
            if (err == BrilatiaErr.BrilatiaSuccess)
            {
                enabled = Convert.ToBoolean(value);
            }
            return err;
        }

        public BrilatiaErr SetOutUnder4mAValue(int channel, float value)
        {
            string configName = string.Format(AoChannelPrefix, channel) + UiControlSetOutUnder4mAValue;
            // The value is stored as configuration, while its enable flag is sent through the
            // output PDO by SetOutUnder4mAValueEnable.
            return m_ecatModule.SetConfigByName(configName, value);
        }

        public BrilatiaErr GetOutUnder4mAValue(int channel, ref float value)
        {
            BrilatiaErr err;
            object valuee;
            string configName = string.Format(AoChannelPrefix, channel) + UiControlSetOutUnder4mAValue;
            err = m_ecatModule.GetConfigByName(configName, out valuee);
            if (err == BrilatiaErr.BrilatiaSuccess)
            {
                value = Convert.ToSingle(valuee);
            }
            return err;
        }

        public BrilatiaErr SetOutUnder4mAValueEnable(int channel, bool enabled)
        {
            string configName = string.Format(AoChannelPrefix, channel) + OutputPdoEnableOutUnder4mAValue;
            return m_ecatModule.SetOutputPdoByName(configName, enabled);
        }

        public BrilatiaErr GetOutUnder4mAValueEnable(int channel, ref bool enabled)
        {
            BrilatiaErr err;
            object value;
            string configName = string.Format(AoChannelPrefix, channel) + OutputPdoEnableOutUnder4mAValue;
            err = m_ecatModule.GetOutputPdoByName(configName, out value);
            if (err == BrilatiaErr.BrilatiaSuccess)
            {
                enabled = Convert.ToBoolean(value);
            }
            return err;
        }

        /// <summary>
        /// Converts an engineering value to raw counts using the channel's cached range, then
        /// stores those counts. Example: with a 4–20 mA range at 16 bits, 12 mA gives
        /// (12−4)·65535/16 = 32767.5, which rounds to 32768.
        /// </summary>
        public BrilatiaErr SetSafetyValueFloat(int channel, double safety)
        {
            ushort rawData = AoTransferToRawData(channel, safety);
            string configName = string.Format(AoChannelPrefix, channel) + UiControlSetSafeStateValue;
            return m_ecatModule.SetConfigByName(configName, rawData);
        }

        /// <summary>
        /// Stores the raw count as given, with no scaling.
        /// </summary>
        public BrilatiaErr SetSafetyValue(int channel, ushort safety)
        {
            string configName = string.Format(AoChannelPrefix, channel) + UiControlSetSafeStateValue;
            return m_ecatModule.SetConfigByName(configName, safety);
        }

        /// <summary>
        /// Reads the stored raw safe-state count and scales it back to an engineering value with
        /// the cached range.
        /// </summary>
        public BrilatiaErr GetSaftyValueFloat(int channel, ref double safety)
        {
            BrilatiaErr err;
            object value;
            string configName = string.Format(AoChannelPrefix, channel) + UiControlSetSafeStateValue;
            err = m_ecatModule.GetConfigByName(configName, out value);
            if (err == BrilatiaErr.BrilatiaSuccess)
            {
                safety = AoTranserToScaleData(channel, (ushort)value);
            }
            return err;
        }

        public BrilatiaErr GetSaftyValue(int channel, ref ushort safety)
        {
            BrilatiaErr err;
            object value;
            string configName = string.Format(AoChannelPrefix, channel) + UiControlSetSafeStateValue;
            err = m_ecatModule.GetConfigByName(configName, out value);
            if (err == BrilatiaErr.BrilatiaSuccess)
            {
                // Returns the raw count without scaling, as the counterpart of SetSafetyValue.
                safety = Convert.ToUInt16(value);
            }
            return err;
        }

        public ushort AoTransferToRawData(int channel, double dValue)
        {
            // A channel at or past the table length yields 0 instead of throwing.
            if (channel >= m_channelTransferInfo.Length)
            {
                return 0;
            }
            return AoTransferToRawDataHelper(dValue, m_channelTransferInfo[channel]);
        }

        public BrilatiaErr SetSafetyValueEnable(int channel, bool enabled)
        {
            string configName = string.Format(AoChannelPrefix, channel) + UiControlEnableSafeState;
            return m_ecatModule.SetConfigByName(configName, enabled);
        }

        public BrilatiaErr GetSafetyValueEnable(int channel, ref bool enabled)
        {
            BrilatiaErr err;
            object value;
            string configName = string.Format(AoChannelPrefix, channel) + UiControlEnableSafeState;
            err = m_ecatModule.GetConfigByName(configName, out value);
            if (err == BrilatiaErr.BrilatiaSuccess)
            {
                enabled = Convert.ToBoolean(value);
            }
            return err;
        }

        /// <summary>
        /// Refreshes the input process image first. If that fails, the method returns false and the
        /// output array stays null.
        /// </summary>
        public bool ReadInputData(out AoInputData[] aoInputData)
        {
            aoInputData = null;
            if (m_ecatModule.RetriveInputPdo() == true)
            {
                uint channelCount = m_ecatModule.GetAoChannelCount();
                aoInputData = new AoInputData[channelCount];
                object value;
                string fieldName;
                for (int i = 0; i < channelCount; i++)
                {
                    fieldName = string.Format(InputPdoFieldOutputReadBack, i);	//  "AO0"
                    // Each field is read independently, so a field that cannot be read leaves that
                    // element's member at its default while the loop continues.
                    if (m_ecatModule.GetInputPdoField(fieldName, out value))
                    {
                        aoInputData[i].rawData = Convert.ToUInt16(value);
                        aoInputData[i].scaledData = AoTranserToScaleData(i, (ushort)value);
                    }

                    fieldName = string.Format(AoChannelPrefix, i) + InputPdoFieldBurnOut;	//  "AO0_BurnOut"
                    if (m_ecatModule.GetInputPdoField(fieldName, out value))
                    {
                        aoInputData[i].burnoutStatus = Convert.ToBoolean(value);
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// These four members pass the module's AO layout sizes and offsets through unchanged.
        /// </summary>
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
        /// Reads back the values currently held in the output process image. If the refresh fails,
        /// the method returns false with a null array.
        /// </summary>
        public bool ReadOutputData(out AoOutputData[] aoOutputData)
        {
            aoOutputData = null;
            if (m_ecatModule.RetriveOutputPdo() == true)
            {
                uint channelCount = m_ecatModule.GetAoChannelCount();
                aoOutputData = new AoOutputData[channelCount];
                for (int i = 0; i < channelCount; i++)
                {
                    string fieldName = string.Format(UiControlFieldAoOutput, i);
                    object value;
                    if (m_ecatModule.GetOutputPdoField(fieldName, out value))
                    {
                        aoOutputData[i].rawData = Convert.ToUInt16(value);
                        aoOutputData[i].scaledData = AoTranserToScaleData(i, (ushort)value);
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Maps raw counts linearly onto the range: scaled = low + (high − low)·raw / (2^resolution
        /// − 1). For 4–20 mA at 16 bits, raw 0 gives 4, raw 65535 gives 20, and raw 32768 gives
        /// about 12.0002.
        /// </summary>
        public double AoTranserToScaleData(int channel, ushort origData)
        {
            // An out-of-range channel returns 0 rather than indexing past the table.
            if (channel >= m_channelTransferInfo.Length)
            {
                return 0;
            }

            AoChannelTransferInfo info = m_channelTransferInfo[channel];
            double scaledData = 0.0;
            ushort rawData = origData;
            double value = (info.rangeInfo.fHigh - info.rangeInfo.fLow) * rawData;
            double div = Math.Pow(2, info.resolution) - 1;
            scaledData = (value / div + info.rangeInfo.fLow);
            return scaledData;
        }

        /// <summary>
        /// Scales the value to raw counts with the channel's cached range and writes them to the
        /// "AO{n}" output PDO field. This method indexes the table directly, without the length
        /// guard that AoTransferToRawData applies.
        /// </summary>
        public BrilatiaErr SetCurrentValue(int channel, double value)
        {
            ushort dataRaw = AoTransferToRawDataHelper(value, m_channelTransferInfo[channel]);
            string fieldName = string.Format(UiControlFieldAoOutput, channel);
            return m_ecatModule.SetOutputPdoByName(fieldName, dataRaw);
        }

        public BrilatiaErr GetLocateModuleEnable(ref bool enabled)
        {
            string configName = CfgFieldLocateModule;
            // Cleared first so the caller sees false when the read fails.
            enabled = false;
            object value;
            BrilatiaErr err;

            err = m_ecatModule.GetConfigByName(configName, out value);

            if (err == BrilatiaErr.BrilatiaSuccess)
            {
                enabled = Convert.ToBoolean(value);
            }
            return err;
        }

        public BrilatiaErr SetLocateModuleEnable(bool enabled)
        {
            string configName = CfgFieldLocateModule;
            return m_ecatModule.SetConfigByName(configName, enabled);
        }

        /// <summary>
        /// The input, output and configuration name builders all produce the same "AO{n}_" +
        /// feature string.
        /// </summary>
        public string GetInputPdoEntryName(string featureName, int channel)
        {
            return string.Format(AoChannelPrefix, channel) + featureName;
        }

        public string GetOutputPdoEntryName(string featureName, int channel)
        {
            return string.Format(AoChannelPrefix, channel) + featureName;
        }

        public string GetCfgEntryName(string featureName, int channel)
        {
            return string.Format(AoChannelPrefix, channel) + featureName;
        }

        /// <summary>
        /// Rebuilds one channel's transfer entry from its current range code: it looks up the range
        /// limits and sets the resolution. Both calls in this class pass false.
        /// </summary>
        private void UpdateChannelTransferInfo(int ch, bool supportedScaledTransfer)
        {
            ValueRangeInfo info = new ValueRangeInfo();
            int count = ECatModule.valueRangeTable.Length;
            int range = 0;

            // The error result is ignored. If the read fails, range stays 0 and is matched against
            // the table as gain code 0.
            GetRange(ch, ref range);

            // The loop scans the whole table without stopping, so the last matching entry wins.
            // With no match, info keeps the limits of a freshly constructed ValueRangeInfo.
            for (int i = 0; i < count; i++)
            {
                if ((int)ECatModule.valueRangeTable[i].iGainCode == range)
                {
                    info = ECatModule.valueRangeTable[i];
                }
            }

            m_channelTransferInfo[ch].transferedFromScaledData = supportedScaledTransfer;
            m_channelTransferInfo[ch].rangeInfo = info;

            // data transfer: resolution, scaledFactor.
            if (supportedScaledTransfer == true)
            {
                // Scaled transfer uses 32 bits. Gain codes within the temperature span get a
                // factor of 10, and all others get 10000.
                m_channelTransferInfo[ch].resolution = 32;
                if (((int)info.iGainCode >= (int)ECatModule.Temperature_Gain_Start)
                    && ((int)info.iGainCode <= (int)ECatModule.Temperature_Gain_End))
                {
                    m_channelTransferInfo[ch].scaledFactor = 10;
                }
                else
                {
                    m_channelTransferInfo[ch].scaledFactor = 10000;
                }
            }
            else
            {
                // The raw path uses 16-bit counts and leaves scaledFactor at its previous value.
                m_channelTransferInfo[ch].resolution = 16;
            }

        }

        /// <summary>
        /// Inverse of AoTranserToScaleData: raw = (value − low)·(2^resolution − 1)/(high − low),
        /// clamped to 0..65535. For 4–20 mA at 16 bits, 25 mA gives 85196.25 and clamps to 65535,
        /// while 2 mA goes negative and clamps to 0.
        /// </summary>
        private ushort AoTransferToRawDataHelper(object origData, AoChannelTransferInfo info)
        {
            double dData = Convert.ToDouble(origData);
            double dRange = info.rangeInfo.fHigh - info.rangeInfo.fLow;
            dRange = dRange / (Math.Pow(2, info.resolution) - 1);
            double rval = (dData - info.rangeInfo.fLow) / dRange;
            // round to avoid truncation errors, e.g. overflow when setting the maximum value
            return (ushort)Math.Min(Math.Max(Math.Round(rval), 0.0), ushort.MaxValue);
        }
    }
}
