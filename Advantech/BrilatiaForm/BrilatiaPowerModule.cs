/*
 * Reads the status and measurement inputs of one power module from named input PDO entries into a
 * PowerInputData object. After one input refresh, the over-voltage, under-voltage and over-current
 * entries are converted to ushort, the two voltages and the current to float, and each "DI{n}"
 * entry fills one slot of DiStatus. The locate calls report failure without touching the module.
 */
using System;

namespace Advantech.BrilatiaForm
{
    class BrilatiaPowerModule
    {
        private ECatModule m_ecatModule;
        private static readonly string InputPdoFieldOverVoltage1 = "Over_Voltage_1";
        private static readonly string InputPdoFieldUnderVoltage1 = "Under_Voltage_1";
        private static readonly string InputPdoFieldOverVoltage2 = "Over_Voltage_2";
        private static readonly string InputPdoFieldUnderVoltage2 = "Under_Voltage_2";
        private static readonly string InputPdoFieldOverCurrent = "Over_Current";
        private static readonly string InputPdoFieldVoltage1 = "Voltage_1";
        private static readonly string InputPdoFieldVoltage2= "Voltage_2";
        private static readonly string InputPdoFieldCurrent = "Current";
        /// <summary>
        /// Formatted with the channel index, so channel 0 reads "DI0".
        /// </summary>
        private static readonly string InputPdoFieldDi = "DI{0}";

        public BrilatiaPowerModule(ref ECatModule eCatModule)
        {
            m_ecatModule = eCatModule;
            uint channelCount = eCatModule.GetChannelCount();
        }
        #region 基本要素
        public string GetModuleName()
        {
            return m_ecatModule.GetDeviceInfo().ProductType;
        }
        public uint GetChannelCount()
        {
            return m_ecatModule.GetChannelCount();
        }
        #endregion

        #region 基本操作
        public bool ReadInputData(out PowerInputData powerInputData)
        {
            // A freshly constructed object is handed out even when the refresh fails, so the
            // caller gets it together with false.
            powerInputData = new PowerInputData();
            int channelCount = (int)m_ecatModule.GetChannelCount();
            if ((m_ecatModule.RetriveInputPdo()))
            {
                object objValue;
                // Lookup results are not tested; each conversion uses whatever the call left in
                // objValue.
                m_ecatModule.GetInputPdoField(InputPdoFieldOverVoltage1, out objValue);
                powerInputData.Over_Voltage_1 = System.Convert.ToUInt16(objValue);

                m_ecatModule.GetInputPdoField(InputPdoFieldUnderVoltage1, out objValue);
                powerInputData.Under_Voltage_1 = System.Convert.ToUInt16(objValue);

                m_ecatModule.GetInputPdoField(InputPdoFieldOverVoltage2, out objValue);
                powerInputData.Over_Voltage_2 = System.Convert.ToUInt16(objValue);

                m_ecatModule.GetInputPdoField(InputPdoFieldUnderVoltage2, out objValue);
                powerInputData.Under_Voltage_2 = System.Convert.ToUInt16(objValue);

                m_ecatModule.GetInputPdoField(InputPdoFieldOverCurrent, out objValue);
                powerInputData.Over_Current = System.Convert.ToUInt16(objValue);

                m_ecatModule.GetInputPdoField(InputPdoFieldVoltage1, out objValue);
                // Voltages and current are converted with Convert.ToSingle; the flags above use
                // Convert.ToUInt16.
                powerInputData.Voltage_1 = System.Convert.ToSingle(objValue);

                m_ecatModule.GetInputPdoField(InputPdoFieldVoltage2, out objValue);
                powerInputData.Voltage_2 = System.Convert.ToSingle(objValue);

                m_ecatModule.GetInputPdoField(InputPdoFieldCurrent, out objValue);
                powerInputData.Current = System.Convert.ToSingle(objValue);

                // With zero channels DiStatus is not allocated and keeps whatever the constructor
                // gave it; otherwise it gets one ushort per channel, DiStatus[i] coming from
                // "DI{i}".
                if (channelCount != 0)
                {
                    string fullname;                    
                    powerInputData.DiStatus = new ushort[channelCount];
                    for (int channelIdx = 0; channelIdx < channelCount; channelIdx++)
                    {
                        fullname = string.Format(InputPdoFieldDi, channelIdx);
                        m_ecatModule.GetInputPdoField(fullname, out objValue);
                        powerInputData.DiStatus[channelIdx] = System.Convert.ToUInt16(objValue);
                    }
                }
                return true;
            }
            return false;
        }
        #endregion

        #region Specific Information
        /// <summary>
        /// Reports failure with enabled false; this class offers no locate setting.
        /// </summary>
        public bool GetLocateModuleEnable(out bool enabled)
        {
            enabled = false;
            return false;
        }
        public bool SetLocateModuleEnable(bool enabled)
        {
            return false;
        }
        #endregion
    }
}
