using System;
using System.Collections.Generic;
using System.Linq;

using Advantech.Adam;
namespace Advantech.ValvaVia
{
    /// <summary>
    /// Builds the list of modules a coupler accepts, based on coupler type and firmware version.
    /// </summary>
    public class SupportedDeviceList
    {
        /// <summary>
        /// Compared part by part through CheckFwSupport. Letters "v" are removed and "." or "_"
        /// separate the numbers.
        /// </summary>
        private const String brilatia5070FwVersionSupportingBrilatia5081 = "v1.3.0_70.1.021";
        private const String brilatia5070FwVersionSupportingBrilatia5090 = "v1.3.0_70.1.022";

        private static List<string> m_Base_DeviceSupportList = new List<string>() {
            "BRILATIA-4870","BRILATIA-5074","BRILATIA-5001",
            "BRILATIA-5051","BRILATIA-5052","BRILATIA-5056","BRILATIA-5056SO","BRILATIA-5057","BRILATIA-5057SO","BRILATIA-5015","BRILATIA-5017V","BRILATIA-5017C",
            "BRILATIA-5017H","BRILATIA-5018","BRILATIA-5024","BRILATIA-5080","BRILATIA-5060",
            "QS-V-H6","BRILATIA-5017VW","QS-SW",
        };

        // Modules that are not supported in DC mode
        private static List<string> m_ignoreDeviceListForDcMode = new List<string>() {
            "BRILATIA-5051", "BRILATIA-5052", "BRILATIA-5056", "BRILATIA-5056SO", "BRILATIA-5057", "BRILATIA-5057SO"
        };

        private List<String> m_currentSupportedList = new List<string>();

        public SupportedDeviceList(AdamType brilatiaCouplerType, string firmwareVer)
        {
            if (brilatiaCouplerType == AdamType.BRILATIA_5070)
            {
                // Every coupler gets the base list. Only BRILATIA-5070 can add modules gated by
                // firmware version.
                m_currentSupportedList.AddRange(m_Base_DeviceSupportList.ToArray());

                // BRILATIA_5081 starts support from 5070 FW v1.3.0_70.1.021
                if (BrilatiaHelperFunc.CheckFwSupport(firmwareVer, brilatia5070FwVersionSupportingBrilatia5081))
                {
                    m_currentSupportedList.Add("BRILATIA-5081");
                }

                // BRILATIA_5090 starts support from 5070 FW v1.3.0_70.1.022
                if (BrilatiaHelperFunc.CheckFwSupport(firmwareVer, brilatia5070FwVersionSupportingBrilatia5090))
                {
                    m_currentSupportedList.Add("BRILATIA-5090");
                }
            }
            else
            {
                m_currentSupportedList.AddRange(m_Base_DeviceSupportList.ToArray());
            }
        }

        private bool IsDcModeDeviceTypeInIgnoredList(string deviceType)
        {
            bool ret = false;
            if (m_ignoreDeviceListForDcMode.Contains(deviceType))
            {
                ret = true;
            }
            return ret;
        }

        public bool IsDeviceSupported(string deviceType, uint revision)
        {
            // Device must be in supported device list
            if (!m_currentSupportedList.Contains(deviceType))
            {
                return false;
            }

            // Bit 0x1000 of the revision marks DC mode, e.g. revision 0x00011000 has it set.
            const uint flagDcMode = 0x1000;

            // If it's DC mode, check if it's in the ignore list
            if (((revision & flagDcMode) == flagDcMode) && IsDcModeDeviceTypeInIgnoredList(deviceType))
            {
                return false;
            }

            // Check if the module is 4xxx series. They're not supported yet
            if ((revision / 0x10000) == 0x10)
            {
                return false;
            }

            return true;
        }
    }
}
