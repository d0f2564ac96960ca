/*
 * Byte-sized enumeration naming protocol values Advantech, Modbus, BACnet, and Unknown.
 */
using Advantech.Adam;
using Advantech.Common;

namespace Advantech.Adam
{
    public enum Adam4000_Protocol : byte
    {
        Advantech =0,
        Modbus = 1,
        BACnet = 2,
        /// <summary>
        /// Unknown uses 255, the highest byte, well away from 0–2.
        /// </summary>
        Unknown = 255
    }
}
