/*
 * Holds serial-line settings (baud rate, timeout, scan interval, parity, data bits and stop bits),
 * each a get/set property over a private field with no validation.
 */
using System.Xml.Serialization;
using Advantech.Common; // for Baudrate, Parity, etc.

namespace Advantech.AdamForm
{
    public class ComSetting
    {
        private Baudrate m_Baud;
        private int m_Timeout;
        private int m_Scan;
        /// <summary>
        /// The fully qualified type names keep these fields' types distinct from the same-named
        /// properties below.
        /// </summary>
        @Advantech.Common.@Parity m_Parity;
        @Advantech.Common.@Databits m_Databits;
        @Advantech.Common.@Stopbits m_Stopbits;

        /// <summary>
        /// Defaults are 9600 baud, eight data bits, no parity, one stop bit, and 1000 for both
        /// timeout and scan interval.
        /// </summary>
        public ComSetting()
        {
            m_Baud = Baudrate.BaudRate_9600;
            m_Timeout = 1000;
            m_Scan = 1000;
            m_Parity = Parity.None;
            m_Databits = Databits.Eight;
            m_Stopbits = Stopbits.One;
        }

        public Baudrate Baudrate
        {
            get { return (m_Baud); }
            set { m_Baud = value; }
        }

        /// <summary>
        /// This setter and the ScanInterval setter accept any int, including zero or negative
        /// values.
        /// </summary>
        public int Timeout
        {
            get { return (m_Timeout); }
            set { m_Timeout = value; }
        }

        public int ScanInterval
        {
            get { return (m_Scan); }
            set { m_Scan = value; }
        }

        public @Advantech.Common.@Parity Parity
        {
            get { return (m_Parity); }
            set { m_Parity = value; }
        }

        public @Advantech.Common.@Databits Databits
        {
            get { return (m_Databits); }
            set { m_Databits = value; }
        }

        public @Advantech.Common.@Stopbits Stopbits
        {
            get { return (m_Stopbits); }
            set { m_Stopbits = value; }
        }
    }
}
