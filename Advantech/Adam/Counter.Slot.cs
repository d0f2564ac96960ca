using System.Globalization;

namespace Advantech.Adam
{
    /// <summary>
    /// The mode and data format of the counter module (ADAM-5080) in a slot of an ADAM-5000,
    /// over AdamCom or the ADAM-5000/TCP's ASCII port. The tree shows no command: "$AASi2"
    /// reads the slot's "!AAmmff" (mode and data format codes, hex), "%AASimmff" sets them, as
    /// "$AA2"/"%AA" read and set a module's configuration. Not from the tree.
    /// </summary>
    public partial class Counter
    {
        public bool GetModeFormat(int i_iSlot, out byte o_byMode, out byte o_byFormat)
        {
            o_byMode = o_byFormat = 0;
            string szData;
            int iValue;
            if (!AsciiCommand(Cmd("$", Slot(i_iSlot) + "2"), true, out szData))
                return false;
            if (szData.Length != 4 || !int.TryParse(szData, NumberStyles.HexNumber, null, out iValue))
            {
                SetError(ERR_INVALID_REPLY);
                return false;
            }
            o_byMode = (byte)(iValue >> 8);
            o_byFormat = (byte)iValue;
            return true;
        }

        public bool SetModeFormat(int i_iSlot, byte i_byMode, byte i_byFormat)
        {
            string szData;
            return AsciiCommand(Cmd("%", Slot(i_iSlot) + i_byMode.ToString("X02") + i_byFormat.ToString("X02")), true, out szData);
        }

        /// <summary>The mode of the slot's counters (GetModeFormat's mode).</summary>
        public bool GetMode(int i_iSlot, out byte o_byMode)
        {
            byte byFormat;
            return GetModeFormat(i_iSlot, out o_byMode, out byFormat);
        }

        /// <summary>Sets the mode and keeps the data format the slot has.</summary>
        public bool SetMode(int i_iSlot, byte i_byMode)
        {
            byte byMode, byFormat;
            return GetModeFormat(i_iSlot, out byMode, out byFormat) && SetModeFormat(i_iSlot, i_byMode, byFormat);
        }
    }
}
