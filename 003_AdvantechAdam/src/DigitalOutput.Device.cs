using System;

namespace Advantech.Adam
{
    /// <summary>
    /// The digital outputs of a module: over Ethernet the DO coils (from 00017 on an ADAM-6000;
    /// an APAX or ADAM-5000/TCP slot's block as for the inputs), over a serial port the "#AA1c"
    /// single channel command.
    /// </summary>
    public partial class DigitalOutput : AdamBase
    {
        public DigitalOutput(AdamSocket i_adamSocket)
            : base(i_adamSocket)
        {
        }

        public DigitalOutput(AdamCom i_adamCom, int i_iAddr)
            : base(i_adamCom, i_iAddr)
        {
        }

        public bool GetValues(int i_iSlot, int i_iTotal, out bool[] o_bValues)
        {
            o_bValues = null;
            if (m_adamSocket == null)
                return false;
            return m_adamSocket.Modbus().ReadCoilStatus(DigitalInput.GetCoilStart(m_adamSocket, i_iSlot, 17), i_iTotal, out o_bValues);
        }

        public bool SetValue(int i_iSlot, int i_iChannel, bool i_bValue)
        {
            if (m_adamSocket == null)
                return false;
            return m_adamSocket.Modbus().ForceSingleCoil(DigitalInput.GetCoilStart(m_adamSocket, i_iSlot, 17) + i_iChannel, i_bValue);
        }

        /// <summary>Sets all the outputs of a slot (or of the module) at once, channel 0 first.</summary>
        public bool SetValues(int i_iSlot, bool[] i_bValues)
        {
            if (m_adamSocket == null)
                return false;
            return m_adamSocket.Modbus().ForceMultiCoils(DigitalInput.GetCoilStart(m_adamSocket, i_iSlot, 17), i_bValues);
        }

        /// <summary>"#AA1c0d" on a serial module: channel c (hex) on (d = 1) or off; the module answers ">".</summary>
        public bool SetValue(int i_iChannel, bool i_bValue)
        {
            string szData;
            return AsciiCommand(Cmd("#", "1" + i_iChannel.ToString("X") + (i_bValue ? "01" : "00")), false, out szData);
        }
    }
}
