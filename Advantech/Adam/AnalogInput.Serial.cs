using System;
using System.Collections.Generic;
using System.Globalization;

namespace Advantech.Adam
{
    /// <summary>
    /// The settings of the ADAM-4100, 4000 "+" and ADAM-500 thermocouple/voltage inputs that
    /// their pages set with ASCII commands (over AdamCom, or AdamSocket's UDP ASCII port):
    /// the per-channel CJC offsets and bias, the auto (software) filter, the burnout detection
    /// and its value, the moving average and the ADC calibration. The tree shows no command
    /// strings for these: the commands are this library's own, "$AA" and a letter in the style of
    /// the others, the module answering "!AA" and its data. Not from the tree.
    /// </summary>
    public partial class AnalogInput
    {
        /// <summary>Signed values one after the other, "+01.500-00.250" gives 1.5 and -0.25; false when a part does not parse.</summary>
        internal static bool SplitValues(string i_szData, out float[] o_fValues)
        {
            List<float> values = new List<float>();
            int iStart = 0;
            o_fValues = null;
            for (int i = 1; i <= i_szData.Length; i++)
            {
                if (i == i_szData.Length || i_szData[i] == '+' || i_szData[i] == '-')
                {
                    float fValue;
                    if (!float.TryParse(i_szData.Substring(iStart, i - iStart), NumberStyles.Float, CultureInfo.InvariantCulture, out fValue))
                        return false;
                    values.Add(fValue);
                    iStart = i;
                }
            }
            o_fValues = values.ToArray();
            return true;
        }

        private static int ToMask(bool[] i_bValues)
        {
            int iMask = 0;
            for (int i = 0; i < i_bValues.Length; i++)
                if (i_bValues[i])
                    iMask |= 1 << i;
            return iMask;
        }

        #region CJC values, offsets and bias
        /// <summary>"$AA3" on a module with a cold junction a channel: "!AA+0025.5+0025.7..." gives one temperature a channel.</summary>
        public bool GetCJCValue(out float[] o_fValues)
        {
            string szData;
            o_fValues = null;
            if (!AsciiCommand(Cmd("$", "3"), false, out szData))
                return false;
            if (!SplitValues(szData, out o_fValues) || o_fValues.Length == 0)
            {
                o_fValues = null;
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            return true;
        }

        /// <summary>"$AA9Ci": the CJC offset of channel i in degrees, "!AA+01.500".</summary>
        public bool GetCJCOffset(int i_iChannel, out float o_fOffset)
        {
            return AsciiFloat("$", "9C" + i_iChannel.ToString("X"), out o_fOffset);
        }

        /// <summary>"$AA9Ci(data)": the CJC offset of channel i; the value sent (to the field's 0.001 degrees) comes back in io_fOffset.</summary>
        public bool SetCJCOffset(int i_iChannel, ref float io_fOffset)
        {
            string szOffset = FormatOffset(io_fOffset);
            if (!AsciiSend("$", "9C" + i_iChannel.ToString("X") + szOffset))
                return false;
            io_fOffset = float.Parse(szOffset, CultureInfo.InvariantCulture);
            return true;
        }

        /// <summary>The CJC offset of each channel, one "$AA9Ci(data)" a channel; stops at the first that fails.</summary>
        public bool SetCJCOffset(float[] i_fOffsets)
        {
            for (int i = 0; i < i_fOffsets.Length; i++)
            {
                if (!AsciiSend("$", "9C" + i.ToString("X") + FormatOffset(i_fOffsets[i])))
                    return false;
            }
            return true;
        }

        /// <summary>Sets the CJC offset of each channel whose flag is set back to 0 degrees.</summary>
        public bool ClearCjcOffset(bool[] i_bChannels)
        {
            for (int i = 0; i < i_bChannels.Length; i++)
            {
                if (i_bChannels[i] && !AsciiSend("$", "9C" + i.ToString("X") + FormatOffset(0F)))
                    return false;
            }
            return true;
        }

        /// <summary>"$AAZCi": the bias (offset added to the reading) of channel i, "!AA+00.250".</summary>
        public bool GetBiasValue(int i_iChannel, out float o_fBias)
        {
            return AsciiFloat("$", "ZC" + i_iChannel.ToString("X"), out o_fBias);
        }

        /// <summary>"$AAZCi(data)": the bias of channel i.</summary>
        public bool SetBiasValue(int i_iChannel, float i_fBias)
        {
            return AsciiSend("$", "ZC" + i_iChannel.ToString("X") + FormatOffset(i_fBias));
        }
        #endregion

        #region auto filter
        /// <summary>"$AAAS": starts the auto filter scan; GetAutoFilterProgress follows it.</summary>
        public bool SetAutoFilter()
        {
            return AsciiSend("$", "AS");
        }

        /// <summary>"$AAAP": how far the scan is, "!AApp" in percent (hex), 100 when it is done.</summary>
        public bool GetAutoFilterProgress(out int o_iProgress)
        {
            return AsciiHex("$", "AP", out o_iProgress);
        }

        /// <summary>"$AAAR": the sample rate the scan found, "!AArrrr" in Hz (hex).</summary>
        public bool GetAutoFilterSampleRate(out int o_iRate)
        {
            return AsciiHex("$", "AR", out o_iRate);
        }

        /// <summary>
        /// "$AAAE": the channels whose software filter is on and the filter rate, "!AAmmr": the
        /// mask mm (hex, channel 0 the lowest bit; four digits past 8 channels) and the rate r.
        /// </summary>
        public bool GetAutoFilterEnabled(int i_iTotal, out bool[] o_bEnabled, out int o_iRate)
        {
            o_bEnabled = null;
            o_iRate = 0;
            int iValue;
            if (!AsciiHex("$", "AE", out iValue))
                return false;
            o_iRate = iValue & 0x0F;
            o_bEnabled = new bool[i_iTotal];
            for (int i = 0; i < i_iTotal; i++)
                o_bEnabled[i] = ((iValue >> 4) & (1 << i)) != 0;
            return true;
        }

        /// <summary>"$AAAEmmr": sets the filtered channels and the rate (1 to 15) as GetAutoFilterEnabled reads them.</summary>
        public bool SetAutoFilterEnabled(bool[] i_bEnabled, int i_iRate)
        {
            return AsciiSend("$", "AE" + ToMask(i_bEnabled).ToString(i_bEnabled.Length > 8 ? "X04" : "X02") + (i_iRate & 0x0F).ToString("X"));
        }
        #endregion

        #region burnout
        /// <summary>
        /// "$AAB": whether the burnout (open wire) detection is on: an ADAM-4100 answers "!AAb"
        /// (1 on, 0 off), an ADAM-4018+/518 or 4019+ the mask of its channels that detect burnout,
        /// "!AAmm" (hex); on when any bit is set. The three names read the same.
        /// </summary>
        public bool GetBurnoutDetect(out bool o_bEnabled)
        {
            int iValue;
            bool bRet = AsciiHex("$", "B", out iValue);
            o_bEnabled = iValue != 0;
            return bRet;
        }

        public bool GetBurnoutDetect4018P(out bool o_bEnabled)
        {
            return GetBurnoutDetect(out o_bEnabled);
        }

        public bool GetBurnoutDetect4019P(out bool o_bEnabled)
        {
            return GetBurnoutDetect(out o_bEnabled);
        }

        /// <summary>"$AABb": turns the burnout detection on (1) or off (0).</summary>
        public bool SetBurnoutDetect(bool i_bEnabled)
        {
            return AsciiSend("$", "B" + (i_bEnabled ? "1" : "0"));
        }

        /// <summary>"$AAU": the value an open input reads, "!AAm", m the Adam4100_BurnoutMap code (0 down scale, 1 up scale).</summary>
        public bool GetBurnoutMap(out Adam4100_BurnoutMap o_map)
        {
            int iValue;
            bool bRet = AsciiHex("$", "U", out iValue);
            o_map = (Adam4100_BurnoutMap)iValue;
            return bRet;
        }

        /// <summary>"$AAUm": sets it.</summary>
        public bool SetBurnoutMap(Adam4100_BurnoutMap i_map)
        {
            return AsciiSend("$", "U" + ((int)i_map).ToString("X"));
        }

        /// <summary>
        /// The ADAM-6018+/518E burnout setting: Disable turns the detection off; else it is on
        /// and reads up scale with IsUpScale, down scale without.
        /// </summary>
        public bool SetBurnoutDetect6018P(Adam6018P_BurnoutStatus i_status)
        {
            if (i_status == Adam6018P_BurnoutStatus.Disable)
                return SetBurnoutDetect(false);
            return SetBurnoutDetect(true) &&
                SetBurnoutMap((i_status & Adam6018P_BurnoutStatus.IsUpScale) != 0 ? Adam4100_BurnoutMap.UpScale : Adam4100_BurnoutMap.DownScale);
        }
        #endregion

        #region ranges, moving average, lead wire, ADC calibration, single values
        /// <summary>
        /// The range of an ADAM-500 channel by its 1-byte code: the module keeps the 2-byte code
        /// ("$AA8Ci", "!AACiR0203"), which GetRangeCode2Byte's list maps to the 1-byte one.
        /// </summary>
        public bool GetInputRangeEx(int i_iChannel, out byte o_byRange)
        {
            ushort usRange;
            bool bRet = GetInputRange(i_iChannel, out usRange);
            o_byRange = (usRange >= 0x0200 && usRange < 0x0300) ? (byte)(usRange - 0x0200 + 0x0E) : (byte)usRange;
            return bRet;
        }

        /// <summary>"$AA7CiRrrrr" with the 2-byte code of the 1-byte range code.</summary>
        public bool SetInputRangeEx(int i_iChannel, byte i_byRange)
        {
            return SetInputRange(i_iChannel, Word500(i_byRange));
        }

        /// <summary>"$AAV": the moving average sample count of every channel, "!AA" and four hex digits a channel.</summary>
        public bool GetMovingAverageSampleCount(out ushort[] o_usCounts)
        {
            o_usCounts = null;
            string szData;
            if (!AsciiCommand(Cmd("$", "V"), true, out szData))
                return false;
            ushort[] usCounts = new ushort[szData.Length / 4];
            for (int i = 0; i < usCounts.Length; i++)
            {
                if (!ushort.TryParse(szData.Substring(4 * i, 4), NumberStyles.HexNumber, null, out usCounts[i]))
                {
                    SetError(ERR_INVALID_REPLY);
                    return false;
                }
            }
            o_usCounts = usCounts;
            return true;
        }

        /// <summary>"$AAVCi": the moving average sample count of channel i, "!AAnnnn" (hex).</summary>
        public bool GetMovingAverageSampleCount(int i_iChannel, out ushort o_usCount)
        {
            int iValue;
            bool bRet = AsciiHex("$", "VC" + i_iChannel.ToString("X"), out iValue);
            o_usCount = (ushort)iValue;
            return bRet;
        }

        /// <summary>"$AAV(data)": every channel's count, four hex digits a channel.</summary>
        public bool SetMovingAverageSampleCount(ushort[] i_usCounts)
        {
            string szBody = "V";
            foreach (ushort us in i_usCounts)
                szBody += us.ToString("X04");
            return AsciiSend("$", szBody);
        }

        /// <summary>"$AAVCinnnn": channel i's count.</summary>
        public bool SetMovingAverageSampleCount(int i_iChannel, ushort i_usCount)
        {
            return AsciiSend("$", "VC" + i_iChannel.ToString("X") + i_usCount.ToString("X04"));
        }

        /// <summary>"$AAWi": the lead wire effect of an ADAM-4015T in the range of index i (GetRangeIndex), "!AA+00.120".</summary>
        public bool GetLeadWire(int i_iRangeIndex, out float o_fValue)
        {
            return AsciiFloat("$", "W" + i_iRangeIndex.ToString("X"), out o_fValue);
        }

        /// <summary>"$AAWi(data)": sets the lead wire effect of the range of index i, as GetLeadWire reads it.</summary>
        public bool SetLeadWire(int i_iRangeIndex, float i_fValue)
        {
            return AsciiSend("$", "W" + i_iRangeIndex.ToString("X") + FormatOffset(i_fValue));
        }

        /// <summary>
        /// "$AA1Ai": zero calibration of the i-th A/D converter of a module with one converter a
        /// block of channels; "$AA0Ai": its span calibration. As "$AA1Ci"/"$AA0Ci" name a channel.
        /// </summary>
        public bool SetAdcZeroCalibration(int i_iAdc)
        {
            return AsciiSend("$", "1A" + i_iAdc.ToString("X"));
        }

        public bool SetAdcSpanCalibration(int i_iAdc)
        {
            return AsciiSend("$", "0A" + i_iAdc.ToString("X"));
        }

        /// <summary>"#AACi": the value of channel i, ">+01.234", with its status as GetValues gives it.</summary>
        public bool GetValue(int i_iChannel, out float o_fValue, out Adam4000_ChannelStatus o_status)
        {
            float[] fValues;
            Adam4000_ChannelStatus[] status;
            bool bRet = GetValues("C" + i_iChannel.ToString("X"), 1, out fValues, out status);
            o_fValue = bRet ? fValues[0] : 0F;
            o_status = bRet ? status[0] : Adam4000_ChannelStatus.Normal;
            return bRet;
        }
        #endregion
    }
}
