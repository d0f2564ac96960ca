/*
 * Adapts an ECatModule for a power module to IBrilatiaModule, exposing its supply status and
 * digital inputs. ReadInputData refreshes the input process data and then reads each status field
 * by name; the names are the same strings used for the coupler block in BrilatiaModbusTableGen.
 * Per-channel sizes and offsets are reported as 0, the locate-module calls report
 * BrilatiaFunctionNotSupported, and the entry-name lookups return the feature name unchanged for
 * any channel.
 */
using Advantech.Adam;
using System;

namespace Advantech.ValvaVia
{
    public class BrilatiaPowerModule : IBrilatiaModule
    {
        static readonly String InputPdoFieldOverVoltage1 = "Over_Voltage_1";
        static readonly String InputPdoFieldUnderVoltage1 = "Under_Voltage_1";
        static readonly String InputPdoFieldOverVoltage2 = "Over_Voltage_2";
        static readonly String InputPdoFieldUnderVoltage2 = "Under_Voltage_2";
        static readonly String InputPdoFieldOverCurrent = "Over_Current";
        static readonly String InputPdoFieldVoltage1 = "Voltage_1";  
        static readonly String InputPdoFieldVoltage2 = "Voltage_2";
        static readonly String InputPdoFieldCurrent = "Current";
        public static readonly String InputPdoFieldDi = "DI{0}";

        ECatModule m_ecatModule;

        /// <summary>
        /// The argument must be an ECatModule; the cast throws InvalidCastException for any other
        /// type.
        /// </summary>
        public BrilatiaPowerModule(object eCatModule)
        {
            m_ecatModule = (ECatModule)eCatModule;
            uint diChannelCount = m_ecatModule.GetPwrDiChannelCount();
        }
        public string GetModuleName() { return m_ecatModule.GetDeviceInfo().ProductType; }

        public uint GetChannelCount()
        {
            // The channel count is the module's power DI count, read from the ECatModule on every
            // call.
            return m_ecatModule.GetPwrDiChannelCount();
        }

        public uint GetChannelInputDataSize() {   return 0;}

        public uint GetChannelOutputDataSize() { return 0; }

        public uint GetChannelInputIndexOffset() { return 0; }

        public uint GetChannelOutputIndexOffset() { return 0; }

        /// <summary>
        /// Returns false, with all fields left at their defaults, when RetriveInputPdo fails.
        /// Otherwise every field is read from the freshly retrieved input PDO: the over/under flags
        /// are converted to UInt16, and the voltages and current to float.
        /// </summary>
        public bool ReadInputData(out PowerInputData powerInputData)
        {
            powerInputData = new PowerInputData();
            int diCnt = (int)m_ecatModule.GetPwrDiChannelCount();

            if (m_ecatModule.RetriveInputPdo())
            {
                object objInputData;
                m_ecatModule.GetInputPdoField(InputPdoFieldOverVoltage1, out objInputData);
                powerInputData.Over_Voltage_1 = Convert.ToUInt16(objInputData);

                m_ecatModule.GetInputPdoField(InputPdoFieldUnderVoltage1, out objInputData);
                powerInputData.Under_Voltage_1 = Convert.ToUInt16(objInputData);

                m_ecatModule.GetInputPdoField(InputPdoFieldOverVoltage2, out objInputData);
                powerInputData.Over_Voltage_2 = Convert.ToUInt16(objInputData);

                m_ecatModule.GetInputPdoField(InputPdoFieldUnderVoltage2, out objInputData);
                powerInputData.Under_Voltage_2 = Convert.ToUInt16(objInputData);

                m_ecatModule.GetInputPdoField(InputPdoFieldOverCurrent, out objInputData);
                powerInputData.Over_Current = Convert.ToUInt16(objInputData);

                m_ecatModule.GetInputPdoField(InputPdoFieldVoltage1, out objInputData);
                powerInputData.Voltage_1 = Convert.ToSingle(objInputData);

                m_ecatModule.GetInputPdoField(InputPdoFieldVoltage2, out objInputData);
                powerInputData.Voltage_2 = Convert.ToSingle(objInputData);

                m_ecatModule.GetInputPdoField(InputPdoFieldCurrent, out objInputData);
                powerInputData.Current = Convert.ToSingle(objInputData);

                // DiStatus is only allocated when the module has DI channels; with zero channels
                // it keeps its default value. Field names come from the pattern, so channel 0 is
                // read from "DI0".
                if(diCnt != 0)
                {
                    powerInputData.DiStatus = new UInt16[diCnt];
                    for (int i = 0; i < diCnt; i++)
                    {
                        string inputPdoFieldDi = String.Format(InputPdoFieldDi, i);
                        m_ecatModule.GetInputPdoField(inputPdoFieldDi, out objInputData);
                        powerInputData.DiStatus[i] = Convert.ToUInt16(objInputData);
                    }
                }

                return true;
            }

            return false;
        }

        public BrilatiaErr GetLocateModuleEnable(ref bool enabled)  {    return BrilatiaErr.BrilatiaFunctionNotSupported;    }

        public BrilatiaErr SetLocateModuleEnable(bool enabled) {    return BrilatiaErr.BrilatiaFunctionNotSupported; }

        /// <summary>
        /// The channel argument is ignored; the PDO entry name is the feature name itself.
        /// </summary>
        public string GetInputPdoEntryName(string featureName, int channel) { return featureName; }

        public string GetOutputPdoEntryName(string featureName, int channel) { return featureName; }

        public string GetCfgEntryName(string featureName, int channel) { return featureName; }

    }//public class BrilatiaPowerModule : IBrilatiaModule
}
