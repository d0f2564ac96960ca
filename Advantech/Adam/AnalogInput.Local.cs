using System;
using Advantech.Common;

namespace Advantech.Adam
{
    /// <summary>The analog inputs of a local controller's slot (AdamControl, through ApaxAPI / AdsdioAPI).</summary>
    public partial class AnalogInput
    {
        public AnalogInput(AdamControl i_adamCtl)
            : base(i_adamCtl)
        {
        }

        /// <summary>The raw values of an APAX slot's channels (AIO_GetValues).</summary>
        internal bool GetLocalValues(int i_iSlot, int i_iTotal, out ushort[] o_usValues)
        {
            o_usValues = null;
            ushort[] usValues = new ushort[Math.Max(i_iTotal, AdamControl.APAX_MaxAIOCh)];
            if (!Api(h => ApaxAPI.AIO_GetValues(h, (ushort)i_iSlot, usValues)))
                return false;
            o_usValues = new ushort[i_iTotal];
            Array.Copy(usValues, o_usValues, i_iTotal);
            return true;
        }

        /// <summary>
        /// The channel values of a slot in engineering units: on an ADAM-5550 AI_GetValues, on an
        /// ADAM-5000 over a serial port "#AASi" (the slot form of "#AA").
        /// </summary>
        public bool GetValues(int i_iSlot, int i_iTotal, out float[] o_fValues)
        {
            o_fValues = null;
            if (m_adamCtl == null)
            {
                Adam4000_ChannelStatus[] status;
                return GetValues(Slot(i_iSlot), i_iTotal, out o_fValues, out status);
            }
            float[] fValues = new float[Math.Max(i_iTotal, AdamControl.APAX_MaxAIOCh)];
            if (!Api(h => AdsdioAPI.AI_GetValues(h, (ushort)i_iSlot, fValues)))
                return false;
            o_fValues = new float[i_iTotal];
            Array.Copy(fValues, o_fValues, i_iTotal);
            return true;
        }

        /// <summary>The status of each channel of an APAX slot (AIO_GetChannelStatus, one byte a channel; over an APAX-5070 from its registers).</summary>
        public bool GetChannelStatus(int i_iSlot, int i_iTotal, out Apax5000_ChannelStatus[] o_status)
        {
            if (m_adamCtl == null)
                return GetSocketChannelStatus(i_iSlot, i_iTotal, out o_status);
            o_status = null;
            byte[] byStatus = new byte[Math.Max(i_iTotal, AdamControl.APAX_MaxAIOCh)];
            if (!Api(h => ApaxAPI.AIO_GetChannelStatus(h, (ushort)i_iSlot, byStatus)))
                return false;
            o_status = new Apax5000_ChannelStatus[i_iTotal];
            for (int i = 0; i < i_iTotal; i++)
                o_status[i] = (Apax5000_ChannelStatus)byStatus[i];
            return true;
        }

        public bool GetInputRange(int i_iSlot, int i_iChannel, out byte o_byRange)
        {
            if (m_adamCtl == null)
                return GetSlotInputRange(i_iSlot, i_iChannel, out o_byRange);
            byte by = 0;
            bool bRet = Api(h => AdsdioAPI.AI_GetInputRange(h, (ushort)i_iSlot, (ushort)i_iChannel, out by));
            o_byRange = by;
            return bRet;
        }

        public bool SetInputRange(int i_iSlot, int i_iChannel, byte i_byRange)
        {
            // "$AASi7CjRrr" on an ADAM-5000, as "$AA7CiRrr" a module's (the reader is "$AASi8Cj"). Not from the tree.
            if (m_adamCtl == null)
                return AsciiSend("$", Slot(i_iSlot) + "7C" + i_iChannel.ToString("X") + "R" + i_byRange.ToString("X02"));
            return Api(h => AdsdioAPI.AI_SetInputRange(h, (ushort)i_iSlot, (ushort)i_iChannel, i_byRange));
        }

        public bool GetChannelEnabled(int i_iSlot, int i_iTotal, out bool[] o_bEnabled)
        {
            if (m_adamCtl == null)
                return GetSlotChannelEnabled(i_iSlot, i_iTotal, out o_bEnabled);
            o_bEnabled = null;
            bool[] bEnabled = new bool[Math.Max(i_iTotal, AdamControl.APAX_MaxAIOCh)];
            if (!Api(h => AdsdioAPI.AI_GetChannelEnabled(h, (ushort)i_iSlot, bEnabled)))
                return false;
            o_bEnabled = new bool[i_iTotal];
            Array.Copy(bEnabled, o_bEnabled, i_iTotal);
            return true;
        }

        /// <summary>Turns the channels of an ADAM-5550 slot on or off, channel 0 first.</summary>
        public bool SetChannelEnabled(int i_iSlot, bool[] i_bEnabled)
        {
            return Api(h => AdsdioAPI.AI_SetChannelEnabled(h, (ushort)i_iSlot, i_bEnabled));
        }

        /// <summary>Turns the channels of an APAX slot on or off, channel i as bit i (AI_SetChannelMask; over an APAX-5070 command 150 with the mask).</summary>
        public bool SetChannelEnabled(int i_iSlot, uint i_uiMask)
        {
            if (m_adamCtl == null && m_adamSocket != null)
                return SlotSet(i_iSlot, CMD_SET_CHANNEL_MASK, i_uiMask);
            return Api(h => ApaxAPI.AI_SetChannelMask(h, (ushort)i_iSlot, i_uiMask));
        }

        /// <summary>
        /// The cold junction temperature of an APAX slot and its status (AI_GetCjcValue). The
        /// driver passes it in a 32-bit value: read here as the bits of a float, as the offset
        /// functions pass values; over an APAX-5070 command 170 answers the two as its first values.
        /// </summary>
        public bool GetCJCValue(int i_iSlot, out float o_fValue, out Apax5000_ChannelStatus o_status)
        {
            uint[] uiValues;
            if (m_adamCtl == null && m_adamSocket != null)
            {
                bool bSocket = SlotCommand(i_iSlot, CMD_GET_CJC_VALUE, null, out uiValues);
                o_fValue = bSocket ? BitConverter.ToSingle(BitConverter.GetBytes(uiValues[0]), 0) : 0;
                o_status = bSocket ? (Apax5000_ChannelStatus)uiValues[1] : 0;
                return bSocket;
            }
            uint dw = 0;
            byte by = 0;
            bool bRet = Api(h => ApaxAPI.AI_GetCjcValue(h, (ushort)i_iSlot, out dw, out by));
            o_fValue = BitConverter.ToSingle(BitConverter.GetBytes(dw), 0);
            o_status = (Apax5000_ChannelStatus)by;
            return bRet;
        }

        /// <summary>The sample rate (AI_GetSampleRate; over an APAX-5070 command 156).</summary>
        public bool GetSampleRate(int i_iSlot, out uint o_uiRate)
        {
            if (m_adamCtl == null && m_adamSocket != null)
                return SlotCommandValue(i_iSlot, CMD_GET_SAMPLE_RATE, out o_uiRate);
            uint dw = 0;
            bool bRet = Api(h => ApaxAPI.AI_GetSampleRate(h, (ushort)i_iSlot, out dw));
            o_uiRate = dw;
            return bRet;
        }

        /// <summary>The channels whose burnout detection is on, channel i as bit i (over an APAX-5070 command 160).</summary>
        public bool GetBurnoutFunEnable(int i_iSlot, out uint o_uiMask)
        {
            if (m_adamCtl == null && m_adamSocket != null)
                return SlotCommandValue(i_iSlot, CMD_GET_BURNOUT_ENABLE, out o_uiMask);
            uint dw = 0;
            bool bRet = Api(h => ApaxAPI.AI_GetBurnoutFunEnable(h, (ushort)i_iSlot, out dw));
            o_uiMask = dw;
            return bRet;
        }

        /// <summary>The value a channel reports on burnout (over an APAX-5070 command 164).</summary>
        public bool GetBurnoutValue(int i_iSlot, out uint o_uiValue)
        {
            if (m_adamCtl == null && m_adamSocket != null)
                return SlotCommandValue(i_iSlot, CMD_GET_BURNOUT_VALUE, out o_uiValue);
            uint dw = 0;
            bool bRet = Api(h => ApaxAPI.AI_GetBurnoutValue(h, (ushort)i_iSlot, out dw));
            o_uiValue = dw;
            return bRet;
        }

        /// <summary>Auto calibration (AI_SetAutoCalibration; over an APAX-5070 the command the local page sends for it, ConfigurationCommand.CAL_AI_AUTO).</summary>
        public bool SetAutoCalibration(int i_iSlot)
        {
            if (m_adamCtl == null && m_adamSocket != null)
                return SlotSet(i_iSlot, (ushort)ConfigurationCommand.CAL_AI_AUTO);
            return Api(h => ApaxAPI.AI_SetAutoCalibration(h, (ushort)i_iSlot));
        }

        public bool SetThermoCalibration(int i_iSlot)
        {
            return Api(h => ApaxAPI.AI_SetThermoCalibration(h, (ushort)i_iSlot));
        }

        public bool SetCjcInitValRecord(int i_iSlot)
        {
            return Api(h => ApaxAPI.AI_SetCjcInitValRecord(h, (ushort)i_iSlot));
        }

        /// <summary>Zero calibration of an APAX slot's inputs (AIO_SetZeroCalibration of channel 0, type 0: the slot as a whole; over an APAX-5070 command 166 with both); of an ADAM-5000 slot's, over a serial port or the 5000/TCP's socket, "$AASi1" (the slot form of "$AA1").</summary>
        public bool SetZeroCalibration(int i_iSlot)
        {
            if (m_adamCtl == null && m_adamSocket != null && m_adamSocket.IsApax)
                return SlotSet(i_iSlot, CMD_SET_ZERO_CALIBRATION, 0, 0);
            if (m_adamCtl == null)
                return AsciiSend("$", Slot(i_iSlot) + "1");
            return Api(h => ApaxAPI.AIO_SetZeroCalibration(h, (ushort)i_iSlot, 0, 0));
        }

        /// <summary>Span calibration of an APAX slot's inputs (AIO_SetSpanCalibration of channel 0, type 0; over an APAX-5070 command 168); of an ADAM-5000 slot's "$AASi0".</summary>
        public bool SetSpanCalibration(int i_iSlot)
        {
            if (m_adamCtl == null && m_adamSocket != null && m_adamSocket.IsApax)
                return SlotSet(i_iSlot, CMD_SET_SPAN_CALIBRATION, 0, 0);
            if (m_adamCtl == null)
                return AsciiSend("$", Slot(i_iSlot) + "0");
            return Api(h => ApaxAPI.AIO_SetSpanCalibration(h, (ushort)i_iSlot, 0, 0));
        }
    
        /// <summary>The range codes of the slot's first i_iTotal channels (AIO_SetRanges; over an APAX-5070 commands 148, SlotSetChannelValues).</summary>
        public bool SetRanges(int i_iSlot, int i_iTotal, ushort[] i_usRanges)
        {
            if (m_adamCtl == null && m_adamSocket != null)
                return SlotSetChannelValues(i_iSlot, CMD_SET_RANGES, i_iTotal, i_usRanges);
            return Api(h => ApaxAPI.AIO_SetRanges(h, (ushort)i_iSlot, (ushort)i_iTotal, i_usRanges));
        }

        /// <summary>The integration time code (AI_SetIntegrationTime; over an APAX-5070 command 152 with the code).</summary>
        public bool SetIntegration(int i_iSlot, uint i_uiIntegration)
        {
            if (m_adamCtl == null && m_adamSocket != null)
                return SlotSet(i_iSlot, CMD_SET_INTEGRATION, i_uiIntegration);
            return Api(h => ApaxAPI.AI_SetIntegrationTime(h, (ushort)i_iSlot, i_uiIntegration));
        }

        /// <summary>The sample rate (AI_SetSampleRate; over an APAX-5070 command 154 with the rate).</summary>
        public bool SetSampleRate(int i_iSlot, uint i_uiRate)
        {
            if (m_adamCtl == null && m_adamSocket != null)
                return SlotSet(i_iSlot, CMD_SET_SAMPLE_RATE, i_uiRate);
            return Api(h => ApaxAPI.AI_SetSampleRate(h, (ushort)i_iSlot, i_uiRate));
        }

        /// <summary>Turns burnout detection on for the channels in the mask (channel i as bit i; over an APAX-5070 command 158 with the mask).</summary>
        public bool SetBurnoutFunEnable(int i_iSlot, uint i_uiMask)
        {
            if (m_adamCtl == null && m_adamSocket != null)
                return SlotSet(i_iSlot, CMD_SET_BURNOUT_ENABLE, i_uiMask);
            return Api(h => ApaxAPI.AI_SetBurnoutFunEnable(h, (ushort)i_iSlot, i_uiMask));
        }

        /// <summary>The value a channel reports on burnout (over an APAX-5070 command 162 with the value).</summary>
        public bool SetBurnoutValue(int i_iSlot, uint i_uiValue)
        {
            if (m_adamCtl == null && m_adamSocket != null)
                return SlotSet(i_iSlot, CMD_SET_BURNOUT_VALUE, i_uiValue);
            return Api(h => ApaxAPI.AI_SetBurnoutValue(h, (ushort)i_iSlot, i_uiValue));
        }
    }
}
