/*
 * Reads and writes the outputs and safety values of one slot on a local controller, going through
 * Api with a native call that IsLocalApax chooses, ApaxAPI or AdsdioAPI. Channel states travel as
 * two 32-bit words, high and low, which DigitalInput.ToBits and FromBits turn into a bool array
 * and back. The safety-value methods use socket slot commands instead when the object has a socket
 * but no controller. Every method returns false on failure and leaves any out array null.
 */
using System;
using Advantech.Common;

namespace Advantech.Adam
{
    /// <summary>The digital outputs of a local controller's slot (AdamControl, through ApaxAPI / AdsdioAPI).</summary>
    public partial class DigitalOutput
    {
        public DigitalOutput(AdamControl i_adamCtl)
            : base(i_adamCtl)
        {
        }

        /// <summary>The output states of a local slot as the inputs are read (DIO_GetValues / DI_GetValues).</summary>
        internal bool GetLocalValues(int i_iSlot, int i_iTotal, out bool[] o_bValues)
        {
            o_bValues = null;
            uint uiHigh = 0, uiLow = 0;
            // On the AdsdioAPI path only uiLow is filled, and uiHigh keeps its initial 0.
            bool bRet = IsLocalApax ? Api(h => ApaxAPI.DIO_GetValues(h, (ushort)i_iSlot, out uiHigh, out uiLow)) :
                Api(h => AdsdioAPI.DI_GetValues(h, (ushort)i_iSlot, out uiLow));
            if (bRet)
                o_bValues = DigitalInput.ToBits(uiHigh, uiLow, i_iTotal);
            return bRet;
        }

        internal bool SetLocalValue(int i_iSlot, int i_iChannel, bool i_bValue)
        {
            return IsLocalApax ? Api(h => ApaxAPI.DO_SetValue(h, (ushort)i_iSlot, (ushort)i_iChannel, i_bValue)) :
                Api(h => AdsdioAPI.DO_SetValue(h, (ushort)i_iSlot, (ushort)i_iChannel, i_bValue));
        }

        /// <summary>Sets a local APAX slot's outputs, channel i from i_bValues[i] (DO_SetValues).</summary>
        internal bool SetLocalValues(int i_iSlot, bool[] i_bValues)
        {
            uint uiHigh, uiLow;
            DigitalInput.FromBits(i_bValues, out uiHigh, out uiLow);
            // Always calls ApaxAPI, whatever IsLocalApax says.
            return Api(h => ApaxAPI.DO_SetValues(h, (ushort)i_iSlot, uiHigh, uiLow));
        }

        /// <summary>The values the slot's outputs take when communication is lost (DIO_GetSaftyValues).</summary>
        public bool GetSafetyValues(int i_iSlot, int i_iTotal, out bool[] o_bValues)
        {
            o_bValues = null;
            uint uiHigh = 0, uiLow = 0;
            uint[] uiValues;
            // A socket with no controller sends CMD_GET_SAFETY_VALUES, and the reply's first word
            // is taken as the high word and its second as the low word.
            if (m_adamCtl == null && m_adamSocket != null)
            {
                if (!SlotCommand(i_iSlot, CMD_GET_SAFETY_VALUES, null, out uiValues))
                    return false;
                uiHigh = uiValues[0];
                uiLow = uiValues[1];
            }
            else if (!Api(h => ApaxAPI.DIO_GetSaftyValues(h, (ushort)i_iSlot, out uiHigh, out uiLow)))
                return false;
            o_bValues = DigitalInput.ToBits(uiHigh, uiLow, i_iTotal);
            return true;
        }

        public bool SetSafetyValues(int i_iSlot, bool[] i_bValues)
        {
            uint uiHigh, uiLow;
            DigitalInput.FromBits(i_bValues, out uiHigh, out uiLow);
            if (m_adamCtl == null && m_adamSocket != null)
                return SlotSet(i_iSlot, CMD_SET_SAFETY_VALUES, uiHigh, uiLow);
            return Api(h => ApaxAPI.DIO_SetSaftyValues(h, (ushort)i_iSlot, uiHigh, uiLow));
        }
    }
}
