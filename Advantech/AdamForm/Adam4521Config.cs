/*
 * Holds one module's settings as plain get/set properties and converts between Baudrate values and
 * the byte codes 1 to 10 that AdamM4521 puts in its command strings. The Baudrate-to-byte overload
 * of GetBaudrateCode and the byte-to-Baudrate overload are inverses over those ten rates. Both
 * fall back to 9600 (code 6) for anything else, so an unlisted code read from a module becomes
 * Baud9600 rather than an error.
 */
using Advantech.Common;
using System;

namespace Advantech.AdamForm
{
    public class Adam4521Config
    {
        /// <summary>
        /// New address; SetModuleConfig sends it after the module's current address, and
        /// GetModuleConfig fills it from the first two hex digits of the reply.
        /// </summary>
        private Byte m_byAddr;
        private Baudrate m_byBaud232;
        private Baudrate m_byBaud485;
        /// <summary>
        /// False when bit 0x08 of the reply's flag digit is set; SetModuleConfig writes it back
        /// inverted as bit 0x80.
        /// </summary>
        private bool m_bIsAddressable;
        private bool m_bIsT485F422;
        private bool m_bIsAddcr;
        private Parity m_Parity;
        private Stopbits m_StopBits;
        private Databits m_DataBits;

        public Adam4521Config()
        {
        }
        public Byte Address
        {
            get { return m_byAddr; }
            set { m_byAddr = value; }
        }
        public Baudrate Baudrate232
        {
            get { return m_byBaud232; }
            set { m_byBaud232 = value; }
        }
        public Baudrate Baudrate485
        {
            get { return m_byBaud485; }
            set { m_byBaud485 = value; }
        }
        public bool IsAddressable
        {
            get { return m_bIsAddressable; }
            set { m_bIsAddressable = value; }
        }
        public bool IsT485F422
        {
            get { return m_bIsT485F422; }
            set { m_bIsT485F422 = value; }
        }
        public bool IsAddcr
        {
            get { return m_bIsAddcr; }
            set { m_bIsAddcr = value; }
        }
        public Parity parity
        {
            get { return m_Parity; }
            set { m_Parity = value; }
        }
        public Stopbits stopbits
        {
            get { return m_StopBits; }
            set { m_StopBits = value; }
        }
        public Databits databits
        {
            get { return m_DataBits; }
            set { m_DataBits = value; }
        }
        #region Baudatate Transfer function
        /// <summary>
        /// Maps a rate to its one-based command code, e.g. Baud19200 gives 7 and Baud115200 gives
        /// 10; any unmatched value gives 6, the same code as Baud9600.
        /// </summary>
        public byte GetBaudrateCode(Baudrate baud)
        {
            if (baud == Baudrate.Baud300)
            {
                return (byte)1;
            }
            else if (baud == Baudrate.Baud600)
            {
                return (byte)2;
            }
            else if (baud == Baudrate.Baud1200)
            {
                return (byte)3;
            }
            else if (baud == Baudrate.Baud2400)
            {
                return (byte)4;
            }
            else if (baud == Baudrate.Baud4800)
            {
                return (byte)5;
            }
            else if (baud == Baudrate.Baud9600)
            {
                return (byte)6;
            }
            else if (baud == Baudrate.Baud19200)
            {
                return (byte)7;
            }
            else if (baud == Baudrate.Baud38400)
            {
                return (byte)8;
            }
            else if (baud == Baudrate.Baud57600)
            {
                return (byte)9;
            }
            else if (baud == Baudrate.Baud115200)
            {
                return (byte)10;
            }
            else  // default 9600
            {
                return (byte)6;
            }
        }
        /// <summary>
        /// Zero-based position of the rate, e.g. Baud300 gives 0 and Baud115200 gives 9; an
        /// unmatched value gives 5 through the 9600 fallback.
        /// </summary>
        public int GetBaudrateIdx(Baudrate baud)
        {
            return GetBaudrateCode(baud) - 1;
        }
        /// <summary>
        /// Overload chosen by argument type: a byte argument gives back a Baudrate. Codes 0 and 11
        /// to 255 all give Baud9600, so a round trip of such a code through the other overload
        /// comes back as 6.
        /// </summary>
        public Baudrate GetBaudrateCode(byte baud)
        {
            if (baud == 1)
            {
                return Baudrate.Baud300;
            }
            else if (baud == 2)
            {
                return Baudrate.Baud600;
            }
            else if (baud == 3)
            {
                return Baudrate.Baud1200;
            }
            else if (baud == 4)
            {
                return Baudrate.Baud2400;
            }
            else if (baud == 5)
            {
                return Baudrate.Baud4800;
            }
            else if (baud == 6)
            {
                return Baudrate.Baud9600;
            }
            else if (baud == 7)
            {
                return Baudrate.Baud19200;
            }
            else if (baud == 8)
            {
                return Baudrate.Baud38400;
            }
            else if (baud == 9)
            {
                return Baudrate.Baud57600;
            }
            else if (baud == 10)
            {
                return Baudrate.Baud115200;
            }
            else
            {
                return Baudrate.Baud9600;
            }
        }
        #endregion
    }
}
