using System;
using Advantech.Common;

namespace Advantech.Adam
{
    /// <summary>The analog outputs of a local controller's slot (AdamControl, through ApaxAPI / AdsdioAPI).</summary>
    public partial class AnalogOutput
    {
        public AnalogOutput(AdamControl i_adamCtl)
            : base(i_adamCtl)
        {
        }

        // An APAX-5070 slot's registers start at slot x 32 + 1, as its inputs' (AnalogInput).
        private static int ApaxRegStart(int i_iSlot)
        {
            return i_iSlot * 32 + 1;
        }

        /// <summary>
        /// A slot's output in engineering units: on an ADAM-5550 AO_GetValue, on an ADAM-5000
        /// over a serial port "$AASiCj6" (the slot form of "$AA6").
        /// </summary>
        public bool GetCurrentValue(int i_iSlot, int i_iChannel, out float o_fValue)
        {
            if (m_adamCtl == null)
                return AsciiFloat("$", SlotCh(i_iSlot, i_iChannel) + "6", out o_fValue);
            float f = 0;
            bool bRet = Api(h => AdsdioAPI.AO_GetValue(h, (ushort)i_iSlot, (ushort)i_iChannel, out f));
            o_fValue = f;
            return bRet;
        }

        /// <summary>An APAX output's raw value (AIO_GetValue; on an APAX-5070 its register, as GetValues reads it).</summary>
        public bool GetCurrentValue(int i_iSlot, int i_iChannel, out ushort o_usValue)
        {
            ushort[] usValues;
            if (m_adamCtl == null && m_adamSocket != null)
            {
                bool bSocket = GetValues(i_iSlot, i_iChannel + 1, out usValues);
                o_usValue = bSocket ? usValues[i_iChannel] : (ushort)0;
                return bSocket;
            }
            ushort us = 0;
            bool bRet = Api(h => ApaxAPI.AIO_GetValue(h, (ushort)i_iSlot, (ushort)i_iChannel, out us));
            o_usValue = us;
            return bRet;
        }

        /// <summary>
        /// Sets a slot's output: on an ADAM-5550 AO_SetValue, on an ADAM-5000 over a serial port
        /// "#AASiCj(data)" (the slot form of "#AACn(data)"; the module answers ">").
        /// </summary>
        public bool SetCurrentValue(int i_iSlot, int i_iChannel, float i_fValue)
        {
            if (m_adamCtl == null)
            {
                string szData;
                return AsciiCommand(Cmd("#", SlotCh(i_iSlot, i_iChannel) + FormatValue(i_fValue)), false, out szData);
            }
            return Api(h => AdsdioAPI.AO_SetValue(h, (ushort)i_iSlot, (ushort)i_iChannel, i_fValue));
        }

        /// <summary>Sets an APAX output to a value of its range: 0 to 0xFFFF over the range's low to high (AO_SetValue).</summary>
        public bool SetCurrentValue(int i_iSlot, int i_iChannel, ushort i_usRange, float i_fValue)
        {
            float fHigh, fLow;
            GetRangeHighLow(i_usRange, out fHigh, out fLow);
            double dRaw = (fHigh > fLow) ? (i_fValue - fLow) * 0xFFFF / (fHigh - fLow) : 0;
            ushort usRaw = (ushort)Math.Max(0, Math.Min(0xFFFF, Math.Round(dRaw)));
            if (m_adamCtl == null && m_adamSocket != null)
                return m_adamSocket.Modbus().PresetSingleReg(ApaxRegStart(i_iSlot) + i_iChannel, usRaw);
            return Api(h => ApaxAPI.AO_SetValue(h, (ushort)i_iSlot, (ushort)i_iChannel, usRaw));
        }

        public bool GetOutputRange(int i_iSlot, int i_iChannel, out byte o_byRange)
        {
            byte by = 0;
            bool bRet = Api(h => AdsdioAPI.AO_GetOutputRange(h, (ushort)i_iSlot, (ushort)i_iChannel, out by));
            o_byRange = by;
            return bRet;
        }

        public bool SetOutputRange(int i_iSlot, int i_iChannel, byte i_byRange)
        {
            return Api(h => AdsdioAPI.AO_SetOutputRange(h, (ushort)i_iSlot, (ushort)i_iChannel, i_byRange));
        }

        /// <summary>
        /// The raw values of an APAX slot's outputs: AIO_GetValues, on an APAX-5070 the holding
        /// registers of the slot's block (from slot x 32 + 1, as the inputs').
        /// </summary>
        public bool GetValues(int i_iSlot, int i_iTotal, out ushort[] o_usValues)
        {
            o_usValues = null;
            if (m_adamCtl == null && m_adamSocket != null)
            {
                int[] iValues;
                if (!m_adamSocket.Modbus().ReadHoldingRegs(ApaxRegStart(i_iSlot), i_iTotal, out iValues))
                    return false;
                o_usValues = Array.ConvertAll(iValues, i => (ushort)i);
                return true;
            }
            ushort[] usValues = new ushort[Math.Max(i_iTotal, AdamControl.APAX_MaxAIOCh)];
            if (!Api(h => ApaxAPI.AIO_GetValues(h, (ushort)i_iSlot, usValues)))
                return false;
            o_usValues = new ushort[i_iTotal];
            Array.Copy(usValues, o_usValues, i_iTotal);
            return true;
        }

        /// <summary>The raw values the outputs take when communication is lost (over an APAX-5070 commands 178, SlotGetChannelValues).</summary>
        public bool GetSafetyValues(int i_iSlot, int i_iTotal, out ushort[] o_usValues)
        {
            if (m_adamCtl == null && m_adamSocket != null)
                return SlotGetChannelValues(i_iSlot, CMD_GET_SAFETY_VALUES, i_iTotal, out o_usValues);
            o_usValues = null;
            ushort[] usValues = new ushort[i_iTotal];
            if (!Api(h => ApaxAPI.AO_GetSaftyValues(h, (ushort)i_iSlot, (ushort)i_iTotal, usValues)))
                return false;
            o_usValues = usValues;
            return true;
        }

        /// <summary>Sets the safety values of the slot's first i_iTotal channels (as the driver's mask, channel i as bit i).</summary>
        public bool SetSafetyValues(int i_iSlot, int i_iTotal, ushort[] i_usValues)
        {
            // over an APAX-5070 commands 176 (SlotSetChannelValues)
            if (m_adamCtl == null && m_adamSocket != null)
                return SlotSetChannelValues(i_iSlot, CMD_SET_SAFETY_VALUES, i_iTotal, i_usValues);
            uint uiMask = (i_iTotal >= 32) ? 0xFFFFFFFFu : (1u << i_iTotal) - 1;
            return Api(h => ApaxAPI.AO_SetSaftyValues(h, (ushort)i_iSlot, uiMask, i_usValues));
        }

        /// <summary>The raw values the outputs take at power on (over an APAX-5070 commands 174, SlotGetChannelValues).</summary>
        public bool GetStartupValues(int i_iSlot, int i_iTotal, out ushort[] o_usValues)
        {
            if (m_adamCtl == null && m_adamSocket != null)
                return SlotGetChannelValues(i_iSlot, CMD_GET_STARTUP_VALUES, i_iTotal, out o_usValues);
            o_usValues = null;
            ushort[] usValues = new ushort[i_iTotal];
            if (!Api(h => ApaxAPI.AO_GetStartupValues(h, (ushort)i_iSlot, (ushort)i_iTotal, usValues)))
                return false;
            o_usValues = usValues;
            return true;
        }

        /// <summary>Calibration mode (AO_SetCalibrationMode; over an APAX-5070 command 180).</summary>
        public bool SetCalibrationMode(int i_iSlot)
        {
            if (m_adamCtl == null && m_adamSocket != null)
                return SlotSet(i_iSlot, CMD_SET_CALIBRATION_MODE);
            return Api(h => ApaxAPI.AO_SetCalibrationMode(h, (ushort)i_iSlot));
        }

        /// <summary>In calibration mode: drives a channel with a raw count (on an APAX-5070 its register, as SetCurrentValue writes it).</summary>
        public bool SetCalibrationCounts(int i_iSlot, int i_iChannel, ushort i_usCounts)
        {
            if (m_adamCtl == null && m_adamSocket != null)
                return m_adamSocket.Modbus().PresetSingleReg(ApaxRegStart(i_iSlot) + i_iChannel, i_usCounts);
            return Api(h => ApaxAPI.AO_SetValue(h, (ushort)i_iSlot, (ushort)i_iChannel, i_usCounts));
        }

        /// <summary>Zero calibration of an output (AIO_SetZeroCalibration; over an APAX-5070 command 166 with the channel and type).</summary>
        public bool SetZeroCalibration(int i_iSlot, int i_iChannel, int i_iType)
        {
            if (m_adamCtl == null && m_adamSocket != null)
                return SlotSet(i_iSlot, CMD_SET_ZERO_CALIBRATION, (uint)i_iChannel, (uint)i_iType);
            return Api(h => ApaxAPI.AIO_SetZeroCalibration(h, (ushort)i_iSlot, (ushort)i_iChannel, (ushort)i_iType));
        }

        /// <summary>Span calibration of an output (AIO_SetSpanCalibration; over an APAX-5070 command 168 with the channel and type).</summary>
        public bool SetSpanCalibration(int i_iSlot, int i_iChannel, int i_iType)
        {
            if (m_adamCtl == null && m_adamSocket != null)
                return SlotSet(i_iSlot, CMD_SET_SPAN_CALIBRATION, (uint)i_iChannel, (uint)i_iType);
            return Api(h => ApaxAPI.AIO_SetSpanCalibration(h, (ushort)i_iSlot, (ushort)i_iChannel, (ushort)i_iType));
        }
    
        /// <summary>The range codes of the slot's first i_iTotal outputs (AIO_SetRanges; over an APAX-5070 commands 148, SlotSetChannelValues).</summary>
        public bool SetRanges(int i_iSlot, int i_iTotal, ushort[] i_usRanges)
        {
            if (m_adamCtl == null && m_adamSocket != null)
                return SlotSetChannelValues(i_iSlot, CMD_SET_RANGES, i_iTotal, i_usRanges);
            return Api(h => ApaxAPI.AIO_SetRanges(h, (ushort)i_iSlot, (ushort)i_iTotal, i_usRanges));
        }

        /// <summary>The raw values the outputs take at power on, channel 0 first (over an APAX-5070 commands 172, SlotSetChannelValues).</summary>
        public bool SetStartupValues(int i_iSlot, ushort[] i_usValues)
        {
            if (m_adamCtl == null && m_adamSocket != null)
                return SlotSetChannelValues(i_iSlot, CMD_SET_STARTUP_VALUES, i_usValues.Length, i_usValues);
            return Api(h => ApaxAPI.AO_SetStartupValues(h, (ushort)i_iSlot, (ushort)i_usValues.Length, i_usValues));
        }
    }
}
