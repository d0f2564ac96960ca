using Advantech.Common;

namespace Advantech.WISE.VCOM
{
    /// <summary>
    /// Communication Setting
    /// </summary>
    public class ComSetting
    {
        Baudrate m_Baud;
        int m_Timeout;
        int m_Scan;// Scanning Interval unit ms
        Parity m_Parity;
        Databits m_Databits;
        Stopbits m_Stopbits;

        /// <summary>
        /// The construct function.
        /// </summary>
        public ComSetting()
        {
            // Defaults are 57600 baud, 8 data bits, no parity, one stop bit, with a 1000 ms
            // timeout and a 1000 ms scan interval; callers overwrite any of them through the
            // properties.
            m_Baud = Baudrate._57600;
            m_Timeout = 1000;
            m_Scan = 1000;
            m_Parity = Parity.None;
            m_Databits = Databits.EIGHT;
            m_Stopbits = Stopbits.ONE;
        }

        /// <summary>
        /// Set baudrate of serial port
        /// </summary>
        public Baudrate Baudrate
        {
            get { return m_Baud; }
            set { m_Baud = value; }
        }

        /// <summary>
        /// The communication timeout value.
        /// </summary>
        public int Timeout
        {
            // Timeout is stored as given; no range or sign check is made here, so zero or negative
            // values reach whatever consumes this setting.
            get { return m_Timeout; }
            set { m_Timeout = value; }
        }

        /// <summary>
        /// The scan interval. unit: ms
        /// </summary>
        public int ScanInterval
        {
            // Stored unchecked in milliseconds, same as Timeout.
            get { return m_Scan; }
            set { m_Scan = value; }
        }

        /// <summary>
        /// Set the parity of the serial port.
        /// </summary>
        public Parity Parity
        {
            get { return m_Parity; }
            set { m_Parity = value; }
        }

        /// <summary>
        /// Set the number of databits of the serial port.The databits are use to represent a character. 
        /// </summary>
        public Databits Databits
        {
            get { return m_Databits; }
            set { m_Databits = value; }
        }

        /// <summary>
        /// Set the stopbits of the serial port which are the last bits in a byte.
        /// </summary>
        public Stopbits Stopbits
        {
            get { return m_Stopbits; }
            set { m_Stopbits = value; }
        }
    }


}
