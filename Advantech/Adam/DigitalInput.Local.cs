using System;
using Advantech.Common;

namespace Advantech.Adam
{
    /// <summary>The digital inputs of a local controller's slot (AdamControl, through ApaxAPI / AdsdioAPI).</summary>
    public partial class DigitalInput
    {
        public DigitalInput(AdamControl i_adamCtl)
            : base(i_adamCtl)
        {
        }

        /// <summary>Channel i of the 64 bits high:low is bit i, channel 0 the lowest bit of the low value.</summary>
        internal static bool[] ToBits(uint i_uiHigh, uint i_uiLow, int i_iTotal)
        {
            bool[] bValues = new bool[i_iTotal];
            ulong ul = ((ulong)i_uiHigh << 32) | i_uiLow;
            for (int i = 0; i < i_iTotal && i < 64; i++)
                bValues[i] = ((ul >> i) & 1) != 0;
            return bValues;
        }

        internal static void FromBits(bool[] i_bValues, out uint o_uiHigh, out uint o_uiLow)
        {
            ulong ul = 0;
            for (int i = 0; i < i_bValues.Length && i < 64; i++)
                if (i_bValues[i])
                    ul |= 1UL << i;
            o_uiHigh = (uint)(ul >> 32);
            o_uiLow = (uint)ul;
        }

        /// <summary>The channel states of a local slot: DIO_GetValues on an APAX controller, DI_GetValues on an ADAM-5550.</summary>
        internal bool GetLocalValues(int i_iSlot, int i_iTotal, out bool[] o_bValues)
        {
            o_bValues = null;
            uint uiHigh = 0, uiLow = 0;
            bool bRet = IsLocalApax ? Api(h => ApaxAPI.DIO_GetValues(h, (ushort)i_iSlot, out uiHigh, out uiLow)) :
                Api(h => AdsdioAPI.DI_GetValues(h, (ushort)i_iSlot, out uiLow));
            if (bRet)
                o_bValues = ToBits(uiHigh, uiLow, i_iTotal);
            return bRet;
        }

        /// <summary>The 16 channel states of an ADAM-5550 DIO slot (DIO_GetUniversalStatus).</summary>
        public bool GetUniversalStatus(int i_iSlot, out bool[] o_bValues)
        {
            o_bValues = null;
            ushort us = 0;
            if (!Api(h => AdsdioAPI.DIO_GetUniversalStatus(h, (ushort)i_iSlot, out us)))
                return false;
            o_bValues = ToBits(0, us, 16);
            return true;
        }

        /// <summary>The minimum signal width of the slot's digital filter (DI_GetFilters); enabled when a channel has it on.</summary>
        public bool GetDigitalFilterMiniSignalWidth(int i_iSlot, out uint o_uiWidth, out bool o_bEnable)
        {
            if (m_adamSocket != null)
                return GetSocketDigitalFilter(i_iSlot, out o_uiWidth, out o_bEnable);
            uint uiHigh = 0, uiLow = 0, uiValue = 0;
            bool bRet = Api(h => ApaxAPI.DI_GetFilters(h, (ushort)i_iSlot, out uiHigh, out uiLow, out uiValue));
            o_uiWidth = uiValue;
            o_bEnable = (uiHigh | uiLow) != 0;
            return bRet;
        }

        /// <summary>Sets the filter's minimum signal width and turns it on or off for every channel of the slot (DI_SetFilters).</summary>
        public bool SetDigitalFilterMiniSignalWidth(int i_iSlot, uint i_uiWidth, bool i_bEnable)
        {
            if (m_adamCtl == null && m_adamSocket != null)
                return SetSocketDigitalFilter(i_iSlot, i_uiWidth, i_bEnable);
            uint uiMask = i_bEnable ? 0xFFFFFFFF : 0;
            return Api(h => ApaxAPI.DI_SetFilters(h, (ushort)i_iSlot, uiMask, uiMask, i_uiWidth));
        }
    }
}
