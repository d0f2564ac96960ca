using System;
using Advantech.Common;

namespace Advantech.Adam
{
    /// <summary>
    /// The output settings of an APAX-5070 slot and of the EtherNet/IP and PROFINET modules
    /// (ADAM-6124/6150/6156/6160 EI/PN, addressed as slot 0) that the APAX-5070 page shows. Their
    /// values are the slot's 32 registers from slot x 32 + 1, as the coupler page's address tab
    /// lays out an analog slot; the status words are in the slot's 1800-register block
    /// (Configuration.SlotRegBlock) from its register 1025, past its configuration block and the
    /// 32 slots' values. Their settings
    /// are slot commands (Configuration.TOOL_SetCmdWrite5Read10: the APAX-5070's command frame,
    /// or the local driver's call). The tree names neither the status registers nor these
    /// commands' message types: they are this library's choice, the message types even numbers
    /// after the tree's own, a setting's "set" two below its "get" as the tree's 106/108,
    /// 110/112 and 138/140 pairs. Not from the tree.
    /// </summary>
    public partial class AnalogOutput
    {
        /// <summary>Where a slot's status words start: register 1025 of the slot's 1800-register block.</summary>
        internal static int ApaxStatusRegStart(int i_iSlot)
        {
            return i_iSlot * Configuration.SlotRegBlock + 1025;
        }
        /// <summary>The burn-out flags of a slot's outputs: the third and fourth status words.</summary>
        private const int BurnStatusRegOffset = 2;

        private const ushort CMD_SET_SLEW_RATE = 122, CMD_GET_SLEW_RATE = 124;
        private const ushort CMD_SET_SAFETY_TRIG_TIME = 126, CMD_GET_SAFETY_TRIG_TIME = 128;
        private const ushort CMD_SET_CJC_COMPENSATION = 134;

        /// <summary>
        /// The burn-out (open wire) flags of a slot's first i_iTotal outputs: one register per 16
        /// outputs from the slot's status words + 2, output i as bit i % 16 of word i / 16 (0x0004 in
        /// the first word: output 2 is burnt out). Not from the tree.
        /// </summary>
        public bool GetAOBurnStatus(int i_iSlot, int i_iTotal, out int[] o_iStatus)
        {
            o_iStatus = null;
            if (m_adamSocket == null)
            {
                SetError(ERR_NOT_CONNECTED);
                return false;
            }
            return m_adamSocket.Modbus().ReadHoldingRegs(ApaxStatusRegStart(i_iSlot) + BurnStatusRegOffset, (i_iTotal + 15) / 16, out o_iStatus);
        }

        /// <summary>
        /// Sets an output to a value of its range at a resolution of i_byResolution bits: 0 to
        /// 2^bits - 1 over the range's low to high (12 bits: 0 to 4095), as GetScaledValueWithResolution
        /// reads it back; written as SetCurrentValue writes the 16-bit value.
        /// </summary>
        public bool SetCurrentValueWithResolution(int i_iSlot, int i_iChannel, ushort i_usRange, float i_fValue, byte i_byResolution)
        {
            int iResolution = (i_byResolution == 0 || i_byResolution > 16) ? 16 : i_byResolution;
            long lFull = (1L << iResolution) - 1;
            float fHigh, fLow;
            GetRangeHighLow(i_usRange, out fHigh, out fLow);
            double dRaw = (fHigh > fLow) ? (i_fValue - fLow) * lFull / (fHigh - fLow) : 0;
            ushort usRaw = (ushort)Math.Max(0, Math.Min(lFull, Math.Round(dRaw)));
            if (m_adamCtl == null && m_adamSocket != null)
                return m_adamSocket.Modbus().PresetSingleReg(ApaxRegStart(i_iSlot) + i_iChannel, usRaw);
            return Api(h => ApaxAPI.AO_SetValue(h, (ushort)i_iSlot, (ushort)i_iChannel, usRaw));
        }

        /// <summary>
        /// An output's slew rate: command 124 with the channel, answering the interval code
        /// (Get6124SlewRateName), the output rate and the calibration flag. Not from the tree.
        /// </summary>
        public bool GetSlewRate(int i_iSlot, int i_iChannel, out byte o_byInterval, out byte o_byRate, out byte o_byCal)
        {
            o_byInterval = o_byRate = o_byCal = 0;
            uint[] uiValues;
            if (!SlotCommand(i_iSlot, CMD_GET_SLEW_RATE, new uint[] { (uint)i_iChannel }, out uiValues))
                return false;
            o_byInterval = (byte)uiValues[0];
            o_byRate = (byte)uiValues[1];
            o_byCal = (byte)uiValues[2];
            return true;
        }

        /// <summary>Sets an output's slew rate: command 122 with the channel and the three values GetSlewRate reads. Not from the tree.</summary>
        public bool SetSlewRate(int i_iSlot, int i_iChannel, byte i_byInterval, byte i_byRate, byte i_byCal)
        {
            return SlotSet(i_iSlot, CMD_SET_SLEW_RATE, (uint)i_iChannel, i_byInterval, i_byRate, i_byCal);
        }

        /// <summary>
        /// How long communication must be lost before the outputs take their safety values:
        /// command 128, answering the time as its first value. Not from the tree.
        /// </summary>
        public bool GetSafetyTrigTime(int i_iSlot, out ushort o_usTime)
        {
            o_usTime = 0;
            uint[] uiValues;
            if (!SlotCommand(i_iSlot, CMD_GET_SAFETY_TRIG_TIME, null, out uiValues))
                return false;
            o_usTime = (ushort)uiValues[0];
            return true;
        }

        /// <summary>Sets the safety trigger time: command 126 with the time. Not from the tree.</summary>
        public bool SetSafetyTrigTime(int i_iSlot, ushort i_usTime)
        {
            return SlotSet(i_iSlot, CMD_SET_SAFETY_TRIG_TIME, i_usTime);
        }

        /// <summary>
        /// Sets the CJC offset of a thermocouple slot: command 134 with the page's four bytes as
        /// one parameter, high byte first (the offset x 550, bit 31 set when it is above 0). Not
        /// from the tree.
        /// </summary>
        public bool SetCjcCompensationValue(int i_iSlot, ref byte[] io_byValue)
        {
            uint uiValue = 0;
            for (int i = 0; i < 4 && i < io_byValue.Length; i++)
                uiValue = (uiValue << 8) | io_byValue[i];
            return SlotSet(i_iSlot, CMD_SET_CJC_COMPENSATION, uiValue);
        }
    }
}
