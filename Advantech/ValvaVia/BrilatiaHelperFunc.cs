/*
 * Static helpers for the device pages. They check firmware and EEPROM download support by device
 * type, parse hex or decimal strings, pick a numeric display format from a range code, build error
 * text and compare firmware version strings. CheckFwSupport uses GetVersionNumbers to turn each
 * version into at most six integers, then compares the two lists element by element.
 * DataSourceType names where a page's data comes from, with several aliases that map onto the same
 * four values.
 */
using System;
using System.Linq;
using System.Text;

using System.Text.RegularExpressions;

namespace Advantech.ValvaVia
{
    public class BrilatiaHelperFunc
    {
        public enum DataSourceType : int
        {
            PdoInput = 0,
            PdoOutput = 1,
            Sdo = 2,
            custom = 3,
            // The names the pages (BrilatiaForm) use: the PDO process data, the SDO objects, and
            // the coupler's own Modbus table (custom).
            Input = PdoInput,
            DataFromLiveInfo = PdoInput,
            Output = PdoOutput,
            SDO = Sdo,
            DataSource_Sdo = Sdo,
            DataSource_Cmc = custom,
        }

        #region <<< Public function >>>
        /// <summary>
        /// Is support firmware download
        /// </summary>
        /// <param name="deviceType">Device type</param>
        /// <param name="fwVersion">Firmware version</param>
        /// <returns>bool</returns>
        public static bool IsSupportFwDownload(string deviceType, string fwVersion)
        {
            // Any non-null firmware version qualifies, except on BRILATIA-5074 and BRILATIA-5001.
            // The version text itself is not parsed.
            if (fwVersion != null && deviceType != "BRILATIA-5074"  && deviceType != "BRILATIA-5001")
                return true;
            return false;
        }
        /// <summary>
        /// Is support Encoder PD firmware download
        /// </summary>
        /// <param name="deviceType">Device type</param>
        /// <param name="fwVersion">Firmware version</param>
        /// <returns>bool</returns>
        public static bool IsSupportEncoderFwDownload(string deviceType, string fwVersion)
        {
            // deviceType is not consulted here; only a null fwVersion turns encoder download off.
            if (fwVersion != null)
                return true;
            return false;
        }
        /// <summary>
        /// Is Support EEPROM download
        /// </summary>
        /// <param name="deviceType">Device type</param>
        /// <returns>bool</returns>
        public static bool IsSupportEepromDownload(string deviceType)
        {
            // An exact, case-sensitive match against a fixed list of names; any other name,
            // including null, returns false.
            if (deviceType == "BRILATIA-5051" ||
                deviceType == "BRILATIA-5052" ||
                deviceType == "BRILATIA-5056" ||
                deviceType == "BRILATIA-5056SO" ||
                deviceType == "BRILATIA-5057" ||
                deviceType == "BRILATIA-5057SO" ||
                deviceType == "BRILATIA-5017H" ||
                deviceType == "BRILATIA-5060" ||
                deviceType == "BRILATIA-5090")
                return true;
            return false;
        }
        /// <summary>
        /// Change hex formatted string to number
        /// </summary>
        /// <param name="s">String to be changed</param>
        /// <returns>uint</returns>
        public static UInt32 HexStringToUint(String s)
        {
            // A leading '#' marks hex, and the character after it is skipped as well, so "#x1A"
            // parses "1A" as 26. Anything else is parsed as decimal, for example "26". An empty
            // string throws on s[0], and bad digits throw from Convert.
            if (s[0] == '#')
            {
                return Convert.ToUInt32(s.Substring(2, s.Length - 2), 16);
            }
            else
                return Convert.ToUInt32(s);
        }
        /// <summary>
        /// Get the format of value according to range code
        /// </summary>
        /// <param name="rangeCode">Range code</param>
        /// <returns>string</returns>
        public static string GetValueFormatByRange(int rangeCode)
        {
            string ret = "0.00"; //default format value
            // This band is tested before the switch, so any code from 0x300 up to 0xA000 gets one
            // decimal place, even if it also matches a case below. Codes that match nothing keep
            // the two-decimal default.
            if (rangeCode >= 0x300 && rangeCode < 0xA001)
            {
                ret = "0.0";
                return ret;
            }
            switch (rangeCode)
            {
                case (int)BrilatiaValueRange.mV_Neg50To50:
                case (int)BrilatiaValueRange.V_Neg10To10:
                case (int)BrilatiaValueRange.V_0To10:
                case (int)BrilatiaValueRange.mA_4To20:
                case (int)BrilatiaValueRange.mA_Neg20To20:
                case (int)BrilatiaValueRange.mA_0To20:
                case (int)BrilatiaValueRange.V_0To30:
                    ret = "0.000";
                    break;
                case (int)BrilatiaValueRange.mV_Neg100To100:
                case (int)BrilatiaValueRange.mV_Neg150To150:
                case (int)BrilatiaValueRange.mV_Neg500To500:
                case (int)BrilatiaValueRange.mV_0To150:
                case (int)BrilatiaValueRange.mV_0To500:
                    ret = "0.00";
                    break;
                case (int)BrilatiaValueRange.V_Neg1To1:
                case (int)BrilatiaValueRange.V_Neg2pt5To2pt5:
                case (int)BrilatiaValueRange.V_Neg5To5:
                case (int)BrilatiaValueRange.V_0To1:
                case (int)BrilatiaValueRange.V_0To5:
                case (int)BrilatiaValueRange.A_0To3:
                    ret = "0.0000";
                    break;
            }
            return ret;
        }
        /// <summary>
        /// Build error message
        /// </summary>
        /// <param name="functionName">function name</param>
        /// <param name="errCode">error code</param>
        /// <returns>string</returns>
        public static string BuildErrorMessage(String functionName, BrilatiaErr errCode)
        {
            String message = "";
            // Every message starts with the caller's function name followed by " Failed,".
            switch (errCode)
            {
                case BrilatiaErr.BrilatiaCommandFailed:
                    message = functionName + " Failed,Command can't be sent. Please refresh the device nodes by clicking Brilatia5070 main node and try again.";
                    break;
                case BrilatiaErr.BrilatiaEsiInfoNotMatch:
                    message = functionName + " Failed,Esi info is not matched.";
                    break;
                case BrilatiaErr.BrilatiaScanBusy:
                    message = functionName + " Failed,The system is busy for reconfiguring the topology. Please refresh the device nodes by clicking Brilatia5070 main node and try again.";
                    break;
                case BrilatiaErr.BrilatiaFunctionNotSupported:
                    message = functionName + " Failed,The function is not supported by this device.";
                    break;
                case BrilatiaErr.BrilatiaParameterNotSupported:
                    message = functionName + " Failed,The parameter is not supported.";
                    break;
                // Includes BrilatiaSuccess, so callers must only build a message for actual failures.
                default:
                    message = functionName + " Failed,The reason is unknown";
                    break;
            }
            return message;
        }

        /// <summary>
        /// Strips every lowercase 'v', splits on '.' and '_', keeps at most six parts and parses
        /// each one as an int. Example: "v1.3.0_70.1.021" becomes [1, 3, 0, 70, 1, 21]. Null input,
        /// a non-numeric part such as "rc1", or an empty part from "1..2" throws inside the try,
        /// and the result is then null.
        /// </summary>
        private static int[] GetVersionNumbers(string version)
        {
            int[] verNums = null;
            try
            {
                String[] parts;
                // The two-second timeout bounds the Replace call. If it runs out, a
                // RegexMatchTimeoutException is raised, and the catch turns it into a null result.
                var timeout = TimeSpan.FromSeconds(2);
                var newVersion = Regex.Replace(version, @"v", String.Empty, RegexOptions.None, timeout);
                parts = newVersion.Split('.', '_');
                // Parts after the sixth are dropped before parsing, so they neither affect the
                // comparison nor cause a parse failure.
                if (parts.Length > 6) parts = parts.Take(6).ToArray();
                verNums = parts.Select(int.Parse).ToArray();
            }
            catch (Exception)
            {
                // whatever exception, the version cannot be parsed, so return null
            }

            return verNums;
        }

        /// <summary>
        /// Returns true when currentFwVersion is the same as supportedFwVersion or newer than it.
        /// </summary>
        public static bool CheckFwSupport(string currentFwVersion, string supportedFwVersion)
        {
            var firmwareVerNumbers = GetVersionNumbers(currentFwVersion);
            var supportedVerNumbers = GetVersionNumbers(supportedFwVersion);
            if (firmwareVerNumbers == null)
            {
                // we cannot determine the firmware version, so consider it as not support (not newer than supportedVersion)
                return false;
            }

            // Compares position by position, up to the length of the shorter list. Example:
            // "v1.3.0_70.1.022" against "v1.3.0_70.1.021" ties on the first five numbers and wins
            // on 22 > 21, so it returns true. "v1.3" against "v1.3.0" ties on both shared numbers
            // and falls through to the length test, so it returns false.
            for (int i = 0; i < Math.Min(firmwareVerNumbers.Length, supportedVerNumbers.Length); i++)
            {
                if (firmwareVerNumbers[i] > supportedVerNumbers[i])
                    return true; // 目前版本高 → 必定支援
                if (firmwareVerNumbers[i] < supportedVerNumbers[i])
                    return false; // 目前版本低 → 必定不支援
            }

            // 前段數字皆相同時，目前版本位數不少於支援版本 → 支援
            return firmwareVerNumbers.Length >= supportedVerNumbers.Length;
        }
        #endregion
    }
}
