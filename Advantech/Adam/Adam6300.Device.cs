using System;

namespace Advantech.Adam
{
    /// <summary>
    /// The ADAM-6300 modules (6350, 6360D, 6366, 6315, 6317) over Modbus, through AdamSocket
    /// (Modbus/TCP, or Modbus frames in UDP datagrams on the ASCII port): DI and DO states, the
    /// DI counters and frequencies, and the DO pulse output. Channels of the outputs are counted
    /// with the relays first, as the pages count them.
    /// The DI/DO coils and the counter block follow the fixed ADAM-6000 layout that the 62XX
    /// pages read directly (DI coils from 00001, DO coils from 00017, two input registers a
    /// counter channel from 30001, its start/stop coil at 00033 + channel x 4 and its clear coil
    /// one after). For the pulse output the tree shows no register layout: the blocks below
    /// (from 40101) are this library's own choice, the width in 0.1 ms steps as the page shows it
    /// and the counts low word first as the 62XX pulse registers hold them.
    /// </summary>
    public partial class Adam6300 : AdamBase
    {
        internal const int DI_COIL_START = 1;
        internal const int DO_COIL_START = 17;
        internal const int COUNTER_COIL_START = 33;
        internal const int COUNTER_REG_START = 1;
        internal const int PULSE_WIDTH_REG_START = 101;    // high width, low width: 2 a channel
        internal const int PULSE_SET_REG_START = 141;      // pulses to output, low word first: 2 a channel
        internal const int PULSE_REMAIN_REG_START = 181;   // pulses left to output, low word first: 2 a channel
        internal const int PULSE_RUN_COIL_START = 101;     // on while a channel outputs pulses

        public Adam6300(AdamSocket i_adamSocket)
            : base(i_adamSocket)
        {
        }

        private Modbus Modbus()
        {
            return m_adamSocket.Modbus();
        }

        /// <summary>The states of the i_iDITotal inputs and the i_iDOTotal outputs (relays first).</summary>
        public bool GetDIOValues(int i_iDITotal, int i_iDOTotal, out bool[] o_bDIValues, out bool[] o_bDOValues)
        {
            o_bDOValues = null;
            if (!Modbus().ReadCoilStatus(DI_COIL_START, i_iDITotal, out o_bDIValues))
                return false;
            return Modbus().ReadCoilStatus(DO_COIL_START, i_iDOTotal, out o_bDOValues);
        }

        public bool SetDOValue(int i_iChannel, bool i_bValue)
        {
            return Modbus().ForceSingleCoil(DO_COIL_START + i_iChannel, i_bValue);
        }

        /// <summary>The count of a DI channel in counter mode: two registers, low word first.</summary>
        public bool GetDICounterValue(int i_iChannel, out long o_lValue)
        {
            return ReadLong(Modbus().ReadInputRegs, COUNTER_REG_START + i_iChannel * 2, out o_lValue);
        }

        /// <summary>The frequency of a DI channel in frequency mode, in 0.1 Hz steps (the counter's registers).</summary>
        public bool GetDIFrequencyValue(int i_iChannel, out long o_lValue)
        {
            return GetDICounterValue(i_iChannel, out o_lValue);
        }

        /// <summary>Whether the counter of a DI channel counts (its start/stop coil).</summary>
        public bool GetDICounterStartStop(int i_iChannel, out bool o_bCounting)
        {
            bool[] bData;
            o_bCounting = false;
            if (!Modbus().ReadCoilStatus(COUNTER_COIL_START + i_iChannel * 4, 1, out bData))
                return false;
            o_bCounting = bData[0];
            return true;
        }

        public bool SetDICounterStartStop(int i_iChannel, bool i_bCounting)
        {
            return Modbus().ForceSingleCoil(COUNTER_COIL_START + i_iChannel * 4, i_bCounting);
        }

        public bool SetDICounterClear(int i_iChannel)
        {
            return Modbus().ForceSingleCoil(COUNTER_COIL_START + i_iChannel * 4 + 1, true);
        }

        /// <summary>The high and low widths of a DO channel's pulses, in 0.1 ms steps.</summary>
        public bool GetDOPulseOutputWidth(int i_iChannel, out long o_lHigh, out long o_lLow)
        {
            int[] iData;
            o_lHigh = o_lLow = 0;
            if (!Modbus().ReadHoldingRegs(PULSE_WIDTH_REG_START + i_iChannel * 2, 2, out iData))
                return false;
            o_lHigh = iData[0];
            o_lLow = iData[1];
            return true;
        }

        public bool SetDOPulseOutputWidth(int i_iChannel, long i_lHigh, long i_lLow)
        {
            return Modbus().PresetMultiRegs(PULSE_WIDTH_REG_START + i_iChannel * 2, new int[] { (int)i_lHigh, (int)i_lLow });
        }

        /// <summary>Whether a DO channel outputs pulses now.</summary>
        public bool GetDOPulseOutputStatus(int i_iChannel, out bool o_bRunning)
        {
            bool[] bData;
            o_bRunning = false;
            if (!Modbus().ReadCoilStatus(PULSE_RUN_COIL_START + i_iChannel, 1, out bData))
                return false;
            o_bRunning = bData[0];
            return true;
        }

        /// <summary>Starts (true) or stops the pulse output of a DO channel.</summary>
        public bool SetDOPulseOutputStartStop(int i_iChannel, bool i_bStart)
        {
            return Modbus().ForceSingleCoil(PULSE_RUN_COIL_START + i_iChannel, i_bStart);
        }

        /// <summary>The pulses a DO channel has still to output.</summary>
        public bool GetPulseOutputCount(int i_iChannel, out long o_lValue)
        {
            return ReadLong(Modbus().ReadHoldingRegs, PULSE_REMAIN_REG_START + i_iChannel * 2, out o_lValue);
        }

        /// <summary>The pulses a DO channel is set to output when started.</summary>
        public bool GetPulseOutputSetValue(int i_iChannel, out long o_lValue)
        {
            return ReadLong(Modbus().ReadHoldingRegs, PULSE_SET_REG_START + i_iChannel * 2, out o_lValue);
        }

        public bool SetPulseOutputCount(int i_iChannel, long i_lValue)
        {
            return Modbus().PresetMultiRegs(PULSE_SET_REG_START + i_iChannel * 2, new int[] { (int)(i_lValue & 0xFFFF), (int)((i_lValue >> 16) & 0xFFFF) });
        }

        private delegate bool ReadRegsFn(int i_iStart, int i_iTotal, out int[] o_iData);

        // A 32-bit value from two registers, low word first.
        private static bool ReadLong(ReadRegsFn i_fnRead, int i_iStart, out long o_lValue)
        {
            int[] iData;
            o_lValue = 0;
            if (!i_fnRead(i_iStart, 2, out iData))
                return false;
            o_lValue = (long)DigitalInput.GetCounterScaledValue(iData[1], iData[0]);
            return true;
        }
    }
}
