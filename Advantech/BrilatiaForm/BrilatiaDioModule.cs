/*
 * Reads digital inputs and writes digital outputs of one module through PDO entries named "DI{n}"
 * and "DO{n}". A read needs a DI-type module and a successful input refresh and fills one
 * DiInputData per channel. A write needs a DO-type module and a channel index below the channel
 * count. The locate calls report failure without touching the module.
 */
using System;
using Advantech.ValvaVia;

namespace Advantech.BrilatiaForm
{
    class BrilatiaDioModule
    {
        private ECatModule m_ecatModule;

        //Pdo Mapping Entry名稱
        private static readonly string AoChannelPrefix = "AO{0}_";

        /// <summary>
        /// Formatted with the channel index, channel 4 gives "DI4" or "DO4"; there is no suffix
        /// after the number.
        /// </summary>
        private static readonly string InputPdoFieldDi = "DI{0}";
        private static readonly string OutputPdoFieldDo = "DO{0}";

        //attached setup
        private static readonly string CfgFieldLocateModule = "LocateModule";

        public BrilatiaDioModule(ref ECatModule eCatModule)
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
        public bool ReadInputData(out DiInputData[] diInputData)
        {
            diInputData = null;
            int channelCount = (int)m_ecatModule.GetChannelCount();
            // The function type must be DI and the refresh must succeed; otherwise diInputData
            // stays null and false is returned.
            if ((m_ecatModule.GetFunctionType() == FunctionType.DI) && (m_ecatModule.RetriveInputPdo()))
            {                
                diInputData = new DiInputData[channelCount];
                for (int channelIdx = 0; channelIdx < channelCount; channelIdx++)
                {
                    string fullname; object objValue;

                    fullname = string.Format(InputPdoFieldDi, channelIdx);
                    // The lookup result is not tested, so the conversion uses whatever the call
                    // left in objValue.
                    m_ecatModule.GetInputPdoField(fullname, out objValue);                    
                    diInputData[channelIdx].diStatus = System.Convert.ToBoolean(objValue);
                }                
                return true;
            }
            return false;
        }

        public bool SetCurrentValue(int channel, bool value)
        {
            int channelCount = (int)m_ecatModule.GetChannelCount();
            // channel must be below the count; with 8 channels, index 8 is refused and false is
            // returned without a write.
            if ((m_ecatModule.GetFunctionType() == FunctionType.DO) && (channel < channelCount))
            {
                string fullname; 
                fullname = string.Format(OutputPdoFieldDo, channel);
                return m_ecatModule.SetOutputPdoByName(fullname, value);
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
