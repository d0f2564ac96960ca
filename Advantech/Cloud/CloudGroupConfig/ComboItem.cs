/*
 * Holds one selectable entry for a list: a display name that ToString returns, plus a device type,
 * a 6000-series subtype and two ushort offsets that callers read back through getter methods.
 * Entries built with a hardwareType argument also keep their own two-byte copy of it.
 */
using Advantech.Adam;
using Advantech.AdamForm;
using System;

namespace Advantech.Cloud.CloudGroupConfig
{
    internal class ComboItem
    {
        protected string m_Name;
        protected AdamType m_AdamType;
        protected Adam6000Type m_Adam6000Type;
        protected ushort m_FwHideInfoOffset = 0;
        protected ushort m_AioFwHideInfoOffset = 0;
        /// <summary>
        /// Stays null unless a constructor taking hardwareType ran; otherwise it holds exactly two
        /// bytes.
        /// </summary>
        protected byte[] m_hardwareType;

        public ComboItem(string name, AdamType adamType)
        {
            m_Name = name;
            m_AdamType = adamType;
            // Without an explicit subtype, the entry defaults to ADAM_6000 and both offsets keep
            // their initial value of 0.
            m_Adam6000Type = Adam6000Type.ADAM_6000;
        }
        public ComboItem(string name, AdamType adamType, Adam6000Type adam6000Type, ushort usFwHideInfoOffset, ushort usAioFwHideInfoOffset)
        {
            m_Name = name;
            m_AdamType = adamType;
            m_Adam6000Type = adam6000Type;
            m_FwHideInfoOffset = usFwHideInfoOffset;
            m_AioFwHideInfoOffset = usAioFwHideInfoOffset;
        }

        public ComboItem(string name, AdamType adamType, Adam6000Type adam6000Type, ushort usFwHideInfoOffset,
                          ushort usAioFwHideInfoOffset, byte[] hardwareType)
        {
            m_Name = name;
            m_AdamType = adamType;
            m_Adam6000Type = adam6000Type;
            m_FwHideInfoOffset = usFwHideInfoOffset;
            m_AioFwHideInfoOffset = usAioFwHideInfoOffset;

            // Only the first two bytes are copied, so a longer input is truncated. An input
            // shorter than two bytes makes Array.Copy throw ArgumentException, and a null array
            // throws ArgumentNullException. Because the bytes are copied, later changes to the
            // caller's array do not reach this entry.
            m_hardwareType = new byte[2];
            Array.Copy(hardwareType, m_hardwareType, m_hardwareType.Length);
        }

        public ComboItem(string name, AdamType adamType, Adam6000Type adam6000Type, ushort usFwHideInfoOffset,
                          byte[] hardwareType)
        {
            m_Name = name;
            m_AdamType = adamType;
            m_Adam6000Type = adam6000Type;
            m_FwHideInfoOffset = usFwHideInfoOffset;
            m_AioFwHideInfoOffset = 0;

            m_hardwareType = new byte[2];
            Array.Copy(hardwareType, m_hardwareType, m_hardwareType.Length);
        }

        public ComboItem(string name, AdamType adamType, Adam6000Type adam6000Type, ushort usFwHideInfoOffset)
        {
            m_Name = name;
            m_AdamType = adamType;
            m_Adam6000Type = adam6000Type;
            m_FwHideInfoOffset = usFwHideInfoOffset;
            m_AioFwHideInfoOffset = 0;
        }

        public AdamType GetAdamType()
        {
            return m_AdamType;
        }

        public Adam6000Type GetAdam6000Type()
        {
            return m_Adam6000Type;
        }

        public byte[] GetAdam6000HardwareType()
        {
            // Returns the internal array itself, not a copy, and returns null for entries built
            // without hardwareType.
            return m_hardwareType;
        }

        public ushort GetFwHideInfoOffset()
        {
            return m_FwHideInfoOffset;
        }

        public ushort GetAioFwHideInfoOffset()
        {
            return m_AioFwHideInfoOffset;
        }

        public override string ToString()
        {
            // Returns only the name, so any list control that formats items with ToString shows
            // just the name.
            return m_Name;
        }
    }
}
