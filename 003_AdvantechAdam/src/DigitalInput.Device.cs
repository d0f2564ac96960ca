using System;

namespace Advantech.Adam
{
    /// <summary>
    /// The digital inputs of a module: over Ethernet the DI coils (from 00001; an APAX slot's
    /// block starts at slot x 64 + 1, an ADAM-5000/TCP slot's at slot x 16 + 1), over a serial
    /// port the "$AA6" status command.
    /// </summary>
    public partial class DigitalInput : AdamBase
    {
        public DigitalInput(AdamSocket i_adamSocket)
            : base(i_adamSocket)
        {
        }

        public DigitalInput(AdamCom i_adamCom, int i_iAddr)
            : base(i_adamCom, i_iAddr)
        {
        }

        /// <summary>The first coil of a slot's (or the module's) digital channels.</summary>
        internal static int GetCoilStart(AdamSocket i_adamSocket, int i_iSlot, int i_iModuleStart)
        {
            if (i_adamSocket.IsApax)
                return i_iSlot * 64 + 1;
            if (i_adamSocket.AdamSeriesType == AdamType.Adam5000TCP)
                return i_iSlot * 16 + 1;
            return i_iModuleStart;
        }

        public bool GetValues(int i_iSlot, int i_iTotal, out bool[] o_bValues)
        {
            o_bValues = null;
            if (m_adamCtl != null)
                return GetLocalValues(i_iSlot, i_iTotal, out o_bValues);
            if (m_adamSocket == null)
                return false;
            return m_adamSocket.Modbus().ReadCoilStatus(GetCoilStart(m_adamSocket, i_iSlot, 1), i_iTotal, out o_bValues);
        }

        /// <summary>
        /// "$AA6" on a serial module: the reply "!" + output byte + input byte + "00" (hex) gives
        /// the eight input and eight output states, channel 0 in the lowest bit.
        /// </summary>
        public bool GetValues(out bool[] o_bDIValues, out bool[] o_bDOValues)
        {
            o_bDIValues = null;
            o_bDOValues = null;
            string szData;
            if (!AsciiCommand(Cmd("$", "6"), false, out szData))
                return false;
            int iDO, iDI;
            if (szData.Length < 4 ||
                !int.TryParse(szData.Substring(0, 2), System.Globalization.NumberStyles.HexNumber, null, out iDO) ||
                !int.TryParse(szData.Substring(2, 2), System.Globalization.NumberStyles.HexNumber, null, out iDI))
            {
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            o_bDIValues = new bool[8];
            o_bDOValues = new bool[8];
            for (int i = 0; i < 8; i++)
            {
                o_bDIValues[i] = (iDI & (1 << i)) != 0;
                o_bDOValues[i] = (iDO & (1 << i)) != 0;
            }
            return true;
        }
    }
}
