using System;

namespace Advantech.Adam
{
    /// <summary>
    /// The PID loops of a module (ADAM-4022T and the controllers). Each loop's parameters
    /// (PID_Addr) are 32-bit values, a float or an integer as the parameter is; the part keeps a
    /// local buffer of them, one entry a PID_Addr, that the pages read and update, refreshed from
    /// and written to the module. Over Modbus loop l's block starts at register 40001 + l x 200,
    /// a parameter at its word offset in two words, high word first; in ASCII "$AAPRl" reads the
    /// loop's parameters in one exchange ("!AA" + eight hex digits a parameter, from parameter 0
    /// on; the library's command) and "$AAPWlxx" + eight hex digits writes parameter xx.
    /// The ADAM-4022T Tune window names a parameter by its number over both; over Modbus a
    /// number stands for the word that the Modbus page's (or Set dialog's) name of the same
    /// quantity gives (ModbusWord); the Set dialog names a word over both, which over ASCII stands for
    /// the parameter of the same quantity while the dialog is open (WordNames).
    /// </summary>
    public partial class Pid : AdamBase
    {
        internal const int PID_LOOP_REGS = 200;
        internal const int PID_LOOP_TOTAL = 2;
        // the words that the loop's parameters take (the last one's offset and its two words)
        internal const int PID_LOOP_WORDS = (int)PID_Addr.PID_PV1EULO + 2;

        private readonly uint[,] m_uiBuffer = new uint[PID_LOOP_TOTAL, PID_LOOP_REGS];
        // whether the loop's buffer was last read over Modbus (keyed by word offsets)
        private readonly bool[] m_bModbusRead = new bool[PID_LOOP_TOTAL];
        // whether the names given are words (the Set dialog's) also after an ASCII read
        private bool m_bWordNames;
        // a parameter number, then the word of the same quantity: 0 MODE, 10 SET_POINT, 12/13
        // PV_HI_LIM/PV_LO_LIM, 16/17 HI_ANGLE/LO_ANGLE, 18 CURRENT_PV, 20 CURRENT_OP, 31-33
        // PID_KP0/KI0/KD0, 69 OP_HI_LIM, 73 PVIN_ENABLE, 77 PID00_SVL (76, the SV's high limit,
        // is PID00_SVH's word already; 70 is PID00_OPACT's, so the MV's low limit has none), then
        // 12/13 again for the Set dialog's PV range, PID00_PVH/PID00_PVL (ModbusWord takes the first)
        private static readonly int[] s_iModbusWords = { 0, 62, 10, 52, 12, 48, 13, 50, 16, 42, 17, 44, 18, 46, 20, 56, 31, 114, 32, 116, 33, 118, 69, 64, 73, 54, 77, 78, 12, 72, 13, 74 };

        public Pid(AdamSocket i_adamSocket)
            : base(i_adamSocket)
        {
        }

        public Pid(AdamCom i_adamCom, int i_iAddr)
            : base(i_adamCom, i_iAddr)
        {
        }

        private static int RegAddr(PID_Loop i_loop, PID_Addr i_addr)
        {
            return 1 + (int)i_loop * PID_LOOP_REGS + (int)i_addr;
        }

        private static int ModbusWord(PID_Addr i_addr)
        {
            for (int i = 0; i < s_iModbusWords.Length; i += 2)
                if (s_iModbusWords[i] == (int)i_addr)
                    return s_iModbusWords[i + 1];
            return (int)i_addr;
        }

        // the parameter number whose word a word is, as s_iModbusWords gives it; else the word itself
        private static int WordParam(PID_Addr i_addr)
        {
            for (int i = 0; i < s_iModbusWords.Length; i += 2)
                if (s_iModbusWords[i + 1] == (int)i_addr)
                    return s_iModbusWords[i];
            return (int)i_addr;
        }

        /// <summary>
        /// Whether the names given are words, as the ADAM-4022T Set dialog's are while it is open: after
        /// an ASCII read each then stands for the parameter of the same quantity (WordParam; the PV
        /// range's 12 and 13, the SV limits' 76 and 77), a name without one for itself.
        /// </summary>
        public bool WordNames
        {
            set { m_bWordNames = value; }
        }

        private int Slot(PID_Loop i_loop, PID_Addr i_addr)
        {
            return m_bModbusRead[(int)i_loop] ? ModbusWord(i_addr) : m_bWordNames ? WordParam(i_addr) : (int)i_addr;
        }

        private static uint FloatBits(float i_fValue)
        {
            return BitConverter.ToUInt32(BitConverter.GetBytes(i_fValue), 0);
        }

        public float GetBufferFloat(PID_Loop i_loop, PID_Addr i_addr)
        {
            return BitConverter.ToSingle(BitConverter.GetBytes(m_uiBuffer[(int)i_loop, Slot(i_loop, i_addr)]), 0);
        }

        public int GetBufferInt(PID_Loop i_loop, PID_Addr i_addr)
        {
            return (int)m_uiBuffer[(int)i_loop, Slot(i_loop, i_addr)];
        }

        public void SetBufferFloat(PID_Loop i_loop, PID_Addr i_addr, float i_fValue)
        {
            m_uiBuffer[(int)i_loop, Slot(i_loop, i_addr)] = FloatBits(i_fValue);
        }

        public void SetBufferInt(PID_Loop i_loop, PID_Addr i_addr, int i_iValue)
        {
            m_uiBuffer[(int)i_loop, Slot(i_loop, i_addr)] = (uint)i_iValue;
        }

        /// <summary>Reads every parameter of the loop into the buffer over Modbus.</summary>
        public bool ModbusRefreshBuffer(PID_Loop i_loop)
        {
            int[] iRegs;
            Modbus modbus = (m_adamSocket != null) ? m_adamSocket.Modbus() : m_adamCom.Modbus(m_iAddr);
            // 120 registers at most in one request
            for (int iFirst = 0; iFirst < PID_LOOP_WORDS; iFirst += 120)
            {
                int iCount = Math.Min(120, PID_LOOP_WORDS - iFirst);
                if (!modbus.ReadHoldingRegs(RegAddr(i_loop, (PID_Addr)iFirst), iCount, out iRegs))
                {
                    m_lastError = modbus.LastError;
                    return false;
                }
                for (int i = 0; i + 1 < iCount; i += 2)
                    m_uiBuffer[(int)i_loop, iFirst + i] = (uint)((iRegs[i] << 16) | iRegs[i + 1]);
            }
            m_bModbusRead[(int)i_loop] = true;
            return true;
        }

        private bool ModbusWrite(PID_Loop i_loop, PID_Addr i_addr, uint i_uiValue)
        {
            Modbus modbus = (m_adamSocket != null) ? m_adamSocket.Modbus() : m_adamCom.Modbus(m_iAddr);
            bool bRet = modbus.PresetMultiRegs(RegAddr(i_loop, (PID_Addr)ModbusWord(i_addr)), new int[] { (int)(i_uiValue >> 16), (int)(i_uiValue & 0xFFFF) });
            m_lastError = modbus.LastError;
            return bRet;
        }

        public bool ModbusSetValue(PID_Loop i_loop, PID_Addr i_addr, int i_iValue)
        {
            return ModbusWrite(i_loop, i_addr, (uint)i_iValue);
        }

        public bool ModbusSetValue(PID_Loop i_loop, PID_Addr i_addr, float i_fValue)
        {
            return ModbusWrite(i_loop, i_addr, FloatBits(i_fValue));
        }

        private string Param(PID_Loop i_loop, PID_Addr i_addr)
        {
            return ((int)i_loop).ToString() + (m_bWordNames ? WordParam(i_addr) : (int)i_addr).ToString("X02");
        }

        /// <summary>Reads every parameter of the loop into the buffer in one exchange ("$AAPRl").</summary>
        public bool AsciiRefreshBuffer(PID_Loop i_loop)
        {
            string szData;
            if (!AsciiCommand(Cmd("$", "PR" + ((int)i_loop).ToString()), true, out szData))
                return false;
            for (int i = 0; i < szData.Length / 8 && i < PID_LOOP_REGS; i++)
            {
                if (!uint.TryParse(szData.Substring(8 * i, 8), System.Globalization.NumberStyles.HexNumber, null, out m_uiBuffer[(int)i_loop, i]))
                {
                    SetError(ERR_INVALID_REPLY);
                    return false;
                }
            }
            m_bModbusRead[(int)i_loop] = false;
            return true;
        }

        public bool AsciiSetValue(PID_Loop i_loop, PID_Addr i_addr, int i_iValue)
        {
            string szData;
            return AsciiCommand(Cmd("$", "PW" + Param(i_loop, i_addr) + ((uint)i_iValue).ToString("X08")), true, out szData);
        }

        public bool AsciiSetValue(PID_Loop i_loop, PID_Addr i_addr, float i_fValue)
        {
            string szData;
            return AsciiCommand(Cmd("$", "PW" + Param(i_loop, i_addr) + FloatBits(i_fValue).ToString("X08")), true, out szData);
        }
    }
}
