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
            if (m_adamCtl != null)
                return GetLocalValues(i_iSlot, i_iTotal, out o_bValues);
            if (m_adamCom != null)
            {
                bool[] bValues = null;
                bool bRet = Read(di => di.GetSlotValues(i_iSlot, i_iTotal, out bValues));
                o_bValues = bValues;
                return bRet;
            }
            if (m_adamSocket == null)
                return false;
            return m_adamSocket.Modbus().ReadCoilStatus(DigitalInput.GetCoilStart(m_adamSocket, i_iSlot, 17), i_iTotal, out o_bValues);
        }

        public bool SetValue(int i_iSlot, int i_iChannel, bool i_bValue)
        {
            if (m_adamCtl != null)
                return SetLocalValue(i_iSlot, i_iChannel, i_bValue);
            if (m_adamCom != null)
            {
                // "#AASi1c0d": the slot form of "#AA1c0d" on an ADAM-5000 over a serial port
                string szData;
                return AsciiCommand(Cmd("#", Slot(i_iSlot) + "1" + i_iChannel.ToString("X") + (i_bValue ? "01" : "00")), false, out szData);
            }
            if (m_adamSocket == null)
                return false;
            return m_adamSocket.Modbus().ForceSingleCoil(DigitalInput.GetCoilStart(m_adamSocket, i_iSlot, 17) + i_iChannel, i_bValue);
        }

        /// <summary>Sets all the outputs of a slot (or of the module) at once, channel 0 first.</summary>
        public bool SetValues(int i_iSlot, bool[] i_bValues)
        {
            if (m_adamCtl != null)
                return SetLocalValues(i_iSlot, i_bValues);
            if (m_adamSocket == null)
                return false;
            // An APAX slot's outputs follow its DI channels in its coils (a 5045's, a 5080's; a
            // 5082's counters are registers, so its outputs start the slot's coils), as its page
            // reads and addresses them.
            int iStart = DigitalInput.GetCoilStart(m_adamSocket, i_iSlot, 17);
            Apax5000Config config;
            if (m_adamSocket.IsApax && m_adamSocket.Configuration().GetModuleConfig(i_iSlot, out config))
                for (int i = 0; i < config.HwIoType.Length; i++)
                    if (config.HwIoType[i] == (byte)Apax5000IoType.Di)
                        iStart += config.HwIoTotal[i];
            return m_adamSocket.Modbus().ForceMultiCoils(iStart, i_bValues);
        }

        /// <summary>"#AA1c0d" on a serial module: channel c (hex) on (d = 1) or off; the module answers ">".</summary>
        public bool SetValue(int i_iChannel, bool i_bValue)
        {
            string szData;
            return AsciiCommand(Cmd("#", "1" + i_iChannel.ToString("X") + (i_bValue ? "01" : "00")), false, out szData);
        }
    
        /// <summary>
        /// "#AA1c0d" on a module with up to 16 outputs (ADAM-4056S/SO, 12 channels): channel c as
        /// one hex digit, as SetValue sends it.
        /// </summary>
        public bool SetSValue(int i_iChannel, bool i_bValue)
        {
            return SetValue(i_iChannel, i_bValue);
        }

        /// <summary>"$AA6": the input and output states, as DigitalInput reads them.</summary>
        public bool GetValues(out bool[] o_bDIValues, out bool[] o_bDOValues)
        {
            bool[] bDI = null, bDO = null;
            bool bRet = Read(di => di.GetValues(out bDI, out bDO));
            o_bDIValues = bDI;
            o_bDOValues = bDO;
            return bRet;
        }

        public bool GetValues(int i_iDITotal, int i_iDOTotal, out bool[] o_bDIValues, out bool[] o_bDOValues)
        {
            bool[] bDI = null, bDO = null;
            bool bRet = Read(di => di.GetValues(i_iDITotal, i_iDOTotal, out bDI, out bDO));
            o_bDIValues = bDI;
            o_bDOValues = bDO;
            return bRet;
        }

        // The outputs read back as the module's digital input part reads them ("$AA6", "$AASi6").
        private bool Read(Func<DigitalInput, bool> i_fnRead)
        {
            DigitalInput di = new DigitalInput(m_adamCom, m_iAddr);
            bool bRet = i_fnRead(di);
            m_lastError = di.LastError;
            return bRet;
        }
    }
}
