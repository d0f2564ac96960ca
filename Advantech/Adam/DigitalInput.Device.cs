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
            if (m_adamCom != null)
                return GetSlotValues(i_iSlot, i_iTotal, out o_bValues);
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
    
        /// <summary>
        /// "$AASi6" on an ADAM-5000 over a serial port: slot i's channel states, "!AA" and four hex
        /// digits (eight for a slot of more than 16 channels, the ADAM-5053's 32), channel 0 in the
        /// lowest bit (the slot form of "$AA6"; the tree shows no other).
        /// </summary>
        internal bool GetSlotValues(int i_iSlot, int i_iTotal, out bool[] o_bValues)
        {
            o_bValues = null;
            string szData;
            uint iValue;
            int iDigits = (i_iTotal > 16) ? 8 : 4;
            if (!AsciiCommand(Cmd("$", Slot(i_iSlot) + "6"), true, out szData))
                return false;
            if (szData.Length < iDigits || !uint.TryParse(szData.Substring(0, iDigits), System.Globalization.NumberStyles.HexNumber, null, out iValue))
            {
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            o_bValues = ToBits(0, iValue, i_iTotal);
            return true;
        }

        /// <summary>"$AA6": the input states of a module (its outputs left out).</summary>
        public bool GetValues(out bool[] o_bValues)
        {
            bool[] bDOValues;
            return GetValues(out o_bValues, out bDOValues);
        }

        /// <summary>
        /// "$AA6" on a module with i_iDITotal inputs and i_iDOTotal outputs: the first four hex
        /// digits of the reply hold the outputs in the high byte and the inputs in the low byte
        /// (as GetValues(out, out) reads them) when the module has both; a module with only
        /// inputs or only outputs gives all 16 bits to them.
        /// </summary>
        public bool GetValues(int i_iDITotal, int i_iDOTotal, out bool[] o_bDIValues, out bool[] o_bDOValues)
        {
            o_bDIValues = null;
            o_bDOValues = null;
            string szData;
            int iValue;
            if (!AsciiCommand(Cmd("$", "6"), false, out szData))
                return false;
            if (szData.Length < 4 || !int.TryParse(szData.Substring(0, 4), System.Globalization.NumberStyles.HexNumber, null, out iValue))
            {
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            bool bBoth = i_iDITotal > 0 && i_iDOTotal > 0;
            o_bDIValues = ToBits(0, (uint)(bBoth ? iValue & 0xFF : iValue), i_iDITotal);
            o_bDOValues = ToBits(0, (uint)(bBoth ? iValue >> 8 : iValue), i_iDOTotal);
            return true;
        }

        /// <summary>
        /// "@AADI" on an analog module with one digital input (ADAM-4011/4012/4013): the reply
        /// "!AASOOII" gives the alarm state S, the outputs OO and the input II (hex); the input is
        /// on when II is not 0.
        /// </summary>
        public bool GetValue(out bool o_bValue)
        {
            o_bValue = false;
            string szData;
            int iValue;
            if (!AsciiCommand(Cmd("@", "DI"), true, out szData))
                return false;
            if (szData.Length < 5 || !int.TryParse(szData.Substring(3, 2), System.Globalization.NumberStyles.HexNumber, null, out iValue))
            {
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            o_bValue = iValue != 0;
            return true;
        }
    }
}
