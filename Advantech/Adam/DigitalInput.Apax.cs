using System;

namespace Advantech.Adam
{
    /// <summary>
    /// The digital inputs of the ADAM-6124 EI/PN that the APAX-5070 page shows (addressed as
    /// slot 0): the trigger status of its inputs in the slot's register block (as
    /// AnalogOutput.Apax.cs lays it out: the status words past the 32 channels), and the modes
    /// in which an input drives the outputs to their startup or safety values, as slot commands
    /// (Configuration.TOOL_SetCmdWrite5Read10). The registers and the message types are this
    /// library's choice. Not from the tree.
    /// </summary>
    public partial class DigitalInput
    {
        private const ushort CMD_SET_AO_GATE_TRIGGER_MODE = 130, CMD_GET_AO_GATE_TRIGGER_MODE = 132;
        // the slot's digital filter (a DI or a counter slot's): read back from the configuration block
        private const ushort CMD_SET_DIGITAL_FILTER = 204;
        // the slot function that is the digital filter (as 2 is the AI integration and 3 the counter frequency)
        private const byte FUN_DIGITAL_FILTER = 1;

        /// <summary>
        /// An APAX-5070 slot's digital filter, from the slot's configuration block as
        /// GetModuleConfig reads it: the function of type 1 (byFunType_N) holds the minimum signal
        /// width (dwFunParam_N); the filter is on when the slot has that function. Not from the
        /// tree.
        /// </summary>
        private bool GetSocketDigitalFilter(int i_iSlot, out uint o_uiWidth, out bool o_bEnable)
        {
            o_uiWidth = 0;
            o_bEnable = false;
            Apax5000Config config;
            if (!m_adamSocket.Configuration().GetModuleConfig(i_iSlot, out config))
            {
                m_lastError = m_adamSocket.Configuration().LastError;
                return false;
            }
            byte[] byTypes = { config.byFunType_0, config.byFunType_1, config.byFunType_2, config.byFunType_3, config.byFunType_4 };
            uint[] uiParams = { config.dwFunParam_0, config.dwFunParam_1, config.dwFunParam_2, config.dwFunParam_3, config.dwFunParam_4 };
            int iFun = Array.IndexOf(byTypes, FUN_DIGITAL_FILTER);
            o_bEnable = iFun >= 0;
            if (o_bEnable)
                o_uiWidth = uiParams[iFun];
            return true;
        }

        /// <summary>
        /// Sets an APAX-5070 slot's digital filter: command 204 with the minimum signal width and
        /// 1 to turn it on (0 off), which the slot keeps as the function GetSocketDigitalFilter
        /// reads. Not from the tree.
        /// </summary>
        private bool SetSocketDigitalFilter(int i_iSlot, uint i_uiWidth, bool i_bEnable)
        {
            return SlotSet(i_iSlot, CMD_SET_DIGITAL_FILTER, i_uiWidth, i_bEnable ? 1u : 0u);
        }

        /// <summary>
        /// The trigger status of a slot's first i_iTotal inputs: one register per 16 inputs from
        /// the slot's status words (AnalogOutput.ApaxStatusRegStart), input i as bit i % 16 of
        /// word i / 16. Not from the tree.
        /// </summary>
        public bool Get6124DIStatus(int i_iSlot, int i_iTotal, out int[] o_iStatus)
        {
            o_iStatus = null;
            if (m_adamSocket == null)
            {
                SetError(ERR_NOT_CONNECTED);
                return false;
            }
            return m_adamSocket.Modbus().ReadHoldingRegs(AnalogOutput.ApaxStatusRegStart(i_iSlot), (i_iTotal + 15) / 16, out o_iStatus);
        }

        /// <summary>
        /// The trigger mode of each input (0 normal; 0x55 / 0xA5 the output takes its startup
        /// value when the input is true / false; 0x5A / 0xAA its safety value): command 132,
        /// whose ten values hold four modes each, input i in byte i % 4 (lowest first) of value
        /// i / 4. Not from the tree.
        /// </summary>
        public bool GetAOGateTriggerMode(int i_iSlot, out int[] o_iModes)
        {
            o_iModes = null;
            uint[] uiValues;
            if (!SlotCommand(i_iSlot, CMD_GET_AO_GATE_TRIGGER_MODE, null, out uiValues))
                return false;
            o_iModes = new int[4 * uiValues.Length];
            for (int i = 0; i < o_iModes.Length; i++)
                o_iModes[i] = (int)(uiValues[i / 4] >> (8 * (i % 4))) & 0xFF;
            return true;
        }

        /// <summary>Sets the inputs' trigger modes: command 130, the modes packed as GetAOGateTriggerMode reads them (up to 20). Not from the tree.</summary>
        public bool SetAOGateTriggerMode(int i_iSlot, int[] i_iModes)
        {
            uint[] uiParams = new uint[5];
            for (int i = 0; i < i_iModes.Length && i < 4 * uiParams.Length; i++)
                uiParams[i / 4] |= (uint)(i_iModes[i] & 0xFF) << (8 * (i % 4));
            uint[] uiValues;
            return SlotCommand(i_iSlot, CMD_SET_AO_GATE_TRIGGER_MODE, uiParams, out uiValues);
        }
    }
}
