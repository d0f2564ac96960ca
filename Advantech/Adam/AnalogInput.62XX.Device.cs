using System;

namespace Advantech.Adam
{
    /// <summary>
    /// The module-wide analog input settings of an ADAM-6200 over Modbus through AdamSocket, and
    /// the per-channel calibration commands of a serial module. The tree shows no register layout
    /// for the settings: the blocks are this library's own choice, one holding register from 40801
    /// for the integration time code (the byte in the low half), one at 40802 for the burnout
    /// value (0xFFFF up scale, 0 down scale) and one coil a channel from 00601 for the channels
    /// taken into the average (AVERAGE_TOTAL channels). The ranges come with the ASCII
    /// commands "$AA8Ci"/"$AA7Ci" as in AnalogInput.Device.cs; channel 8 is the average channel.
    /// </summary>
    public partial class AnalogInput
    {
        internal const int INTEGRATION_REG = 801;
        internal const int BURNOUT_REG = 802;
        internal const int AVERAGE_COIL_START = 601;
        internal const int AVERAGE_TOTAL = 32;

        /// <summary>The integration time code of the module (AnalogInput.GetIntegrationIndex gives its item).</summary>
        public bool GetIntegration(out byte o_byIntegration)
        {
            int iValue;
            bool bRet = ReadReg(INTEGRATION_REG, out iValue);
            o_byIntegration = (byte)iValue;
            return bRet;
        }

        public bool SetIntegration(byte i_byIntegration)
        {
            return m_adamSocket != null && m_adamSocket.Modbus().PresetSingleReg(INTEGRATION_REG, i_byIntegration);
        }

        /// <summary>The value a channel reads when its wire is open: 0xFFFF up scale, 0 down scale.</summary>
        public bool GetBurnoutDetect(out ushort o_usBurnout)
        {
            int iValue;
            bool bRet = ReadReg(BURNOUT_REG, out iValue);
            o_usBurnout = (ushort)iValue;
            return bRet;
        }

        public bool SetBurnoutDetect(ushort i_usBurnout)
        {
            return m_adamSocket != null && m_adamSocket.Modbus().PresetSingleReg(BURNOUT_REG, i_usBurnout);
        }

        /// <summary>Whether each of the first i_iTotal channels is taken into the average channel.</summary>
        public bool GetAverageChannelEnabled(int i_iTotal, out bool[] o_bEnabled)
        {
            o_bEnabled = null;
            return m_adamSocket != null && m_adamSocket.Modbus().ReadCoilStatus(AVERAGE_COIL_START, i_iTotal, out o_bEnabled);
        }

        public bool SetAverageChannelEnabled(bool[] i_bEnabled)
        {
            return m_adamSocket != null && m_adamSocket.Modbus().ForceMultiCoils(AVERAGE_COIL_START, i_bEnabled);
        }

        /// <summary>"$AA7CiRrrrr": sets channel i to the four-digit range code rrrr of an ADAM-6200; the module answers "!AA".</summary>
        public bool SetInputRange(int i_iChannel, ushort i_usRange)
        {
            string szData;
            return AsciiCommand(Cmd("$", "7C" + i_iChannel.ToString("X") + "R" + i_usRange.ToString("X04")), true, out szData);
        }

        private bool ReadReg(int i_iReg, out int o_iValue)
        {
            int[] iData;
            o_iValue = 0;
            if (m_adamSocket == null || !m_adamSocket.Modbus().ReadHoldingRegs(i_iReg, 1, out iData))
                return false;
            o_iValue = iData[0];
            return true;
        }

        /// <summary>
        /// "$AA1Ci": zero calibration of channel i of a serial module, "$AA0Ci": its span
        /// calibration, "$AA0NCi": its negative full-scale calibration; the module answers "!AA".
        /// The tree shows no per-channel command: these follow "$AA1"/"$AA0" with the channel
        /// as "$AA7Ci" names it. A negative channel (the pages' -1) leaves the channel out, so
        /// the module calibrates the input its range selection names.
        /// </summary>
        public bool SetChannelZeroCalibration(int i_iChannel)
        {
            string szData;
            return AsciiCommand(Cmd("$", "1" + ChannelPart(i_iChannel)), true, out szData);
        }

        public bool SetChannelSpanCalibration(int i_iChannel)
        {
            string szData;
            return AsciiCommand(Cmd("$", "0" + ChannelPart(i_iChannel)), true, out szData);
        }

        public bool SetChannelNegCalibration(int i_iChannel)
        {
            string szData;
            return AsciiCommand(Cmd("$", "0N" + ChannelPart(i_iChannel)), true, out szData);
        }

        private static string ChannelPart(int i_iChannel)
        {
            return (i_iChannel >= 0) ? "C" + i_iChannel.ToString("X") : "";
        }
    }
}
