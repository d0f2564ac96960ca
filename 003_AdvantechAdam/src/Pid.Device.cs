using System;

namespace Advantech.Adam
{
    /// <summary>
    /// The PID loops of a module (ADAM-4022T and the controllers). Each loop's parameters
    /// (PID_Addr) are 32-bit values, a float or an integer as the parameter is; the part keeps a
    /// local buffer of them that the pages read and update, refreshed from and written to the
    /// module. Over Modbus parameter i of loop l is the register pair from 40001 + l x 200 + 2i
    /// (high word first); in ASCII "$AAPRlii" reads it ("!AA" + eight hex digits) and
    /// "$AAPWlii" + eight hex digits writes it.
    /// </summary>
    public partial class Pid : AdamBase
    {
        internal const int PID_LOOP_REGS = 200;
        internal const int PID_LOOP_TOTAL = 2;
        internal const int PID_PARAM_TOTAL = 82;

        private readonly uint[,] m_uiBuffer = new uint[PID_LOOP_TOTAL, PID_PARAM_TOTAL];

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
            return 1 + (int)i_loop * PID_LOOP_REGS + 2 * (int)i_addr;
        }

        private static uint FloatBits(float i_fValue)
        {
            return BitConverter.ToUInt32(BitConverter.GetBytes(i_fValue), 0);
        }

        public float GetBufferFloat(PID_Loop i_loop, PID_Addr i_addr)
        {
            return BitConverter.ToSingle(BitConverter.GetBytes(m_uiBuffer[(int)i_loop, (int)i_addr]), 0);
        }

        public int GetBufferInt(PID_Loop i_loop, PID_Addr i_addr)
        {
            return (int)m_uiBuffer[(int)i_loop, (int)i_addr];
        }

        public void SetBufferFloat(PID_Loop i_loop, PID_Addr i_addr, float i_fValue)
        {
            m_uiBuffer[(int)i_loop, (int)i_addr] = FloatBits(i_fValue);
        }

        public void SetBufferInt(PID_Loop i_loop, PID_Addr i_addr, int i_iValue)
        {
            m_uiBuffer[(int)i_loop, (int)i_addr] = (uint)i_iValue;
        }

        /// <summary>Reads every parameter of the loop into the buffer over Modbus.</summary>
        public bool ModbusRefreshBuffer(PID_Loop i_loop)
        {
            int[] iRegs;
            Modbus modbus = (m_adamSocket != null) ? m_adamSocket.Modbus() : m_adamCom.Modbus(m_iAddr);
            // 120 registers at most in one request
            for (int iFirst = 0; iFirst < PID_PARAM_TOTAL; iFirst += 60)
            {
                int iCount = Math.Min(60, PID_PARAM_TOTAL - iFirst);
                if (!modbus.ReadHoldingRegs(RegAddr(i_loop, (PID_Addr)iFirst), 2 * iCount, out iRegs))
                {
                    m_lastError = modbus.LastError;
                    return false;
                }
                for (int i = 0; i < iCount; i++)
                    m_uiBuffer[(int)i_loop, iFirst + i] = (uint)((iRegs[2 * i] << 16) | iRegs[2 * i + 1]);
            }
            return true;
        }

        private bool ModbusWrite(PID_Loop i_loop, PID_Addr i_addr, uint i_uiValue)
        {
            Modbus modbus = (m_adamSocket != null) ? m_adamSocket.Modbus() : m_adamCom.Modbus(m_iAddr);
            bool bRet = modbus.PresetMultiRegs(RegAddr(i_loop, i_addr), new int[] { (int)(i_uiValue >> 16), (int)(i_uiValue & 0xFFFF) });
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

        private static string Param(PID_Loop i_loop, PID_Addr i_addr)
        {
            return ((int)i_loop).ToString() + ((int)i_addr).ToString("X02");
        }

        /// <summary>Reads every parameter of the loop into the buffer with the ASCII commands.</summary>
        public bool AsciiRefreshBuffer(PID_Loop i_loop)
        {
            for (int i = 0; i < PID_PARAM_TOTAL; i++)
            {
                string szData;
                uint uiValue;
                if (!AsciiCommand(Cmd("$", "PR" + Param(i_loop, (PID_Addr)i)), true, out szData))
                    return false;
                if (!uint.TryParse(szData, System.Globalization.NumberStyles.HexNumber, null, out uiValue))
                {
                    SetError(ERR_INVALID_REPLY);
                    return false;
                }
                m_uiBuffer[(int)i_loop, i] = uiValue;
            }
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
