/*
 * Adapts a wrapped ECatModule to IBrilatiaModule for a coupler that has no I/O channels. Its
 * channel and size queries return 0, and the locate setting reports not supported. Its real data
 * comes from ASCII command transactions: Rescan sends a reset command, and GetCouplerData sends an
 * info query whose hex reply is cut into fixed-width fields. ReadInputData and GetCoupleSwitchId
 * each run a fresh info query and take fields from the parsed CouplerData, so every call costs one
 * transaction.
 */
using System;
using Advantech.Adam;

namespace Advantech.ValvaVia
{
    public class BrilatiaCouplerModule : IBrilatiaModule
    {
        private ECatModule m_ecatModule;
        /// <summary>
        /// The ref matters only for this call. The field keeps the module reference passed in, and
        /// later reassignment of the caller's variable is not seen here.
        /// </summary>
        public BrilatiaCouplerModule(ref ECatModule eCatModule)
        {
            m_ecatModule = eCatModule;
        }

        public string GetModuleName()
        {
            return m_ecatModule.GetDeviceInfo().ProductType;
        }

        public uint GetChannelCount()
        {
            return 0;
        }

        public bool Rescan()
        {
            string strCommand = "";
            string strResponse = "";

            // Each command string ends with a carriage return, char 13.
            strCommand = "$01RST" + (char)13;
            if (m_ecatModule.AdamTransaction(strCommand, out strResponse))
            {
                // Success needs both a completed transaction and a '!' anywhere in the reply;
                // anything else returns false.
                if (strResponse.IndexOf("!") != -1)
                {
                    return true;
                }
            }

            return false;
        }

        internal bool GetCouplerData(out CouplerData couplerData)
        {
            // couplerData is assigned before any transaction, so callers always get a constructed
            // CouplerData even when the method returns false.
            couplerData = new CouplerData();
            string strCommand = "";
            string strResponse = "";

            string str = "";
            strCommand = "#01MINFO" + (char)13;
            if (m_ecatModule.AdamTransaction(strCommand, out strResponse))
            {
                // The reply only has to contain '>' somewhere; its position is not checked.
                if (strResponse.IndexOf(">") != -1)
                {
                    try
                    {
                        // Drops the first three characters and the last one. A 57-character reply
                        // leaves 53 characters, indices 3 to 55. The fields below need at least 52
                        // characters, so a reply shorter than 56 throws
                        // ArgumentOutOfRangeException, which is caught below as false.
                        str = strResponse.Substring(3, strResponse.Length - 4);
                        // Each field is four hex digits at a fixed offset, parsed in base 16; for
                        // example, "01F4" becomes 500.
                        couplerData.Over_Voltage_1 = Convert.ToUInt16(str.Substring(0, 4), 16);
                        couplerData.Under_Voltage_1 = Convert.ToUInt16(str.Substring(4, 4), 16);
                        couplerData.Over_Voltage_2 = Convert.ToUInt16(str.Substring(8, 4), 16);
                        couplerData.Under_Voltage_2 = Convert.ToUInt16(str.Substring(12, 4), 16);
                        couplerData.Over_Current = Convert.ToUInt16(str.Substring(16, 4), 16);
                        couplerData.Voltage_1 = Convert.ToUInt16(str.Substring(20, 4), 16);
                        couplerData.Voltage_2 = Convert.ToUInt16(str.Substring(24, 4), 16);
                        couplerData.Current = Convert.ToUInt16(str.Substring(28, 4), 16);
                        couplerData.ID_Switch = Convert.ToUInt16(str.Substring(32, 4), 16);
                        // This field spans eight hex digits but goes through ToUInt16. A value
                        // above 0xFFFF throws OverflowException, and the whole parse returns
                        // false.
                        couplerData.Current_Slave_Count = Convert.ToUInt16(str.Substring(36, 8), 16);
                        couplerData.Cable_Redundancy_Status = Convert.ToUInt16(str.Substring(44, 4), 16);
                        couplerData.Cable_Redundancy_Linking = Convert.ToUInt16(str.Substring(48, 4), 16);
                    }
                    catch (Exception)
                    {
                        // Any substring or parse exception makes the call fail. Fields assigned
                        // before the exception remain in couplerData.
                        return false;
                    }
                    return true;
                }
                return false;
            }
            return false;
        }

        public uint GetChannelInputDataSize()
        {
            return 0;
        }

        public uint GetChannelOutputDataSize()
        {
            return 0;
        }

        public uint GetChannelInputIndexOffset()
        {
            return 0;
        }

        public uint GetChannelOutputIndexOffset()
        {
            return 0;
        }

        /// <summary>
        /// Flags are copied as raw values, and the three measurements are divided by 1000 into
        /// floats; for example, a raw 24000 becomes 24.0f. On failure powerInputData is a newly
        /// constructed PowerInputData.
        /// </summary>
        public bool ReadInputData(out PowerInputData powerInputData)
        {
            powerInputData = new PowerInputData();
            CouplerData couplerData;
            if (GetCouplerData(out couplerData))
            {
                powerInputData.Over_Voltage_1 = couplerData.Over_Voltage_1;
                powerInputData.Under_Voltage_1 = couplerData.Under_Voltage_1;
                powerInputData.Over_Voltage_2 = couplerData.Over_Voltage_2;
                powerInputData.Under_Voltage_2 = couplerData.Under_Voltage_2;
                powerInputData.Over_Current = couplerData.Over_Current;
                powerInputData.Voltage_1 = Convert.ToSingle(couplerData.Voltage_1) / 1000f;
                powerInputData.Voltage_2 = Convert.ToSingle(couplerData.Voltage_2) / 1000f;
                powerInputData.Current = Convert.ToSingle(couplerData.Current) / 1000f;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// switchId is written only on success; on failure it keeps the value the caller passed in.
        /// </summary>
        public bool GetCoupleSwitchId(ref int switchId)
        {

            CouplerData couplerData;
            if (GetCouplerData(out couplerData))
            {
                switchId = couplerData.ID_Switch;
                return true;
            }
            return false;

        }

        public BrilatiaErr GetLocateModuleEnable(ref bool enabled)
        {
            // The coupler has no locate setting, so both locate calls return
            // BrilatiaFunctionNotSupported without touching the module. GetLocateModuleEnable
            // leaves enabled unchanged.
            return BrilatiaErr.BrilatiaFunctionNotSupported;
        }

        public BrilatiaErr SetLocateModuleEnable(bool enabled)
        {
            return BrilatiaErr.BrilatiaFunctionNotSupported;
        }

        /// <summary>
        /// Entry names pass through unchanged and channel is ignored, matching a module with no
        /// channels.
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
    }
}
