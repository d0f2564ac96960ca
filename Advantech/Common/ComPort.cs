/*
 * Serial line settings are kept as enums whose values feed either System.IO.Ports.SerialPort or a
 * device file opened in its place. OpenComPort first builds a SerialPort with the stored settings
 * and opens it. If that throws, it falls back to the port name as a device file. One FileStream
 * and one byte queue per path are shared through a static dictionary, and a background thread
 * fills the queue. Settings and timeouts live in fields whether or not a port is open. Send and
 * Recv choose their path by whether m_file is set, and read the timeout fields on each call.
 */
namespace Advantech.Common
{
    /// <summary>
    /// Off is 0, so a default or zeroed FlagSetting reads as Off.
    /// </summary>
    public enum FlagSetting : byte
    {
        Off = 0,
        On = 1
    }

    public enum FlowControl : byte
    {
        None = 0,
        XonXoff = 1,
        Hardware = 2,
        /// <summary>
        /// An alias of None with the same value 0, so the two compare equal.
        /// </summary>
        NONE = None
    }

    /// <summary>
    /// Values are the real rates, so a cast to int gives the rate. Older parts still write the
    /// other spellings, kept as names of the same values.
    /// </summary>
    public enum Baudrate
    {
        Baud300 = 300,
        Baud600 = 600,
        Baud1200 = 1200,
        Baud2400 = 2400,
        Baud4800 = 4800,
        Baud9600 = 9600,
        Baud19200 = 19200,
        Baud38400 = 38400,
        Baud57600 = 57600,
        Baud115200 = 115200,
        Baud230400 = 230400,
        /// <summary>
        /// Each alias shares its value with a main name, so formatting such a value may print any
        /// one of its names; compare values, not strings.
        /// </summary>
        Baud_9600 = Baud9600, Baud_57600 = Baud57600, BaudRate_9600 = Baud9600, BR_57600 = Baud57600,
        baud_57600 = Baud57600, baudrate_9600 = Baud9600, bd9600 = Baud9600, bd115200 = Baud115200,
        eBaud_9600 = Baud9600, _57600 = Baud57600
    }

    /// <summary>
    /// Win32 DCB values: none 0, odd 1, even 2.
    /// </summary>
    public enum Parity : byte
    {
        None = 0,
        Odd = 1,
        Even = 2,
        /// <summary>
        /// These five values match System.IO.Ports.Parity one for one, which lets ApplyState
        /// convert by a plain integer cast.
        /// </summary>
        Mark = 3,
        Space = 4,
        Non = None, PA_None = None, eParity_No = None, noParity = None, none = None, odd = Odd, even = Even
    }

    public enum Databits : byte
    {
        /// <summary>
        /// Each value is the bit count itself, so ApplyState passes it to SerialPort.DataBits by a
        /// cast.
        /// </summary>
        Five = 5,
        Six = 6,
        Seven = 7,
        Eight = 8,
        DB_8 = Eight, EIGHT = Eight, b8bits = Eight, dbBit_8 = Eight, eDataBits_8 = Eight, eight = Eight, eightDataBits = Eight
    }

    /// <summary>
    /// Win32 DCB values: one 0, one and a half 1, two 2.
    /// </summary>
    public enum Stopbits : byte
    {
        /// <summary>
        /// System.IO.Ports.StopBits numbers differently (One is 1 there, 0 here), which is why
        /// ApplyState maps these names explicitly instead of casting.
        /// </summary>
        One = 0,
        OneHalf = 1,
        Two = 2,
        ONE = One, SB_1 = One, eStopBits_One = One, one = One, oneStopBit = One
    }

    /// <summary>
    /// The Win32 PURGE_* flags that SetPurge takes.
    /// </summary>
    [System.Flags]
    public enum Purge
    {
        TXAbort = 0x0001,
        RXAbort = 0x0002,
        TXClear = 0x0004,
        RXClear = 0x0008,
        eRxPurge = RXClear
    }

    public interface IComPort
    {
        bool OpenComPort();
        bool CloseComPort();
        bool SetComPortState(Baudrate i_i32Baudrate, Databits i_btDataBits, Parity i_btParity, Stopbits i_btStop);
        bool SetComPortTimeout(int i_i32ReadInterval, int i_i32ReadTotalConstant, int i_i32ReadTotalMultiplier, int i_i32WriteTotalConstant, int i_i32WriteTotalMultiplier);
        /// <summary>
        /// The flags come as a plain int, so callers cast and OR the Purge values they want.
        /// </summary>
        bool SetPurge(int i_iFlags);
        int Send(int i_i32Len, byte[] i_btData);
        int Send(string i_szData);
        /// <summary>
        /// The caller must assign this ref buffer first; the other Recv overloads return theirs
        /// through out.
        /// </summary>
        int Recv(int i_i32Len, ref byte[] o_btData);
        int Recv(out string o_szData);
        int Recv(out byte[] o_byData);
    }

    /// <summary>
    /// A serial port with the Win32 style calls of IComPort. The port opens as "COM" and its
    /// number; on a machine whose serial ports are device files, the setting ADAM_COM and the
    /// number (an environment variable, e.g. ADAM_COM3=/dev/pts/4) names the file to open.
    /// </summary>
    public class ComPort : IComPort
    {
        protected int m_iPort;
        /// <summary>
        /// Null while closed and while the port runs on a device file; after an open at most one of
        /// this and m_file is set.
        /// </summary>
        protected System.IO.Ports.SerialPort m_port;
        // A pseudo-terminal has no modem lines, so SerialPort cannot open it: it is read and
        // written as a file, a thread queueing what comes in.
        private System.IO.FileStream m_file;
        /// <summary>
        /// The queue shared through s_devices with every port open on the same path; CloseComPort
        /// leaves it in place.
        /// </summary>
        private System.Collections.Concurrent.BlockingCollection<byte> m_rx;
        // One file and reader a device file while it lasts: a read blocked on a pseudo-terminal
        // does not end when its file closes, and would take the bytes meant for the port opened
        // next on the same file.
        private static readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.KeyValuePair<System.IO.FileStream, System.Collections.Concurrent.BlockingCollection<byte>>> s_devices =
            new System.Collections.Generic.Dictionary<string, System.Collections.Generic.KeyValuePair<System.IO.FileStream, System.Collections.Concurrent.BlockingCollection<byte>>>();
        /// <summary>
        /// Times in milliseconds. Recv reads the three read values on each call, and Send reads the
        /// two write values.
        /// </summary>
        private int m_iReadInterval = 50, m_iReadTotalConstant = 500, m_iReadTotalMultiplier = 0;
        private int m_iWriteTotalConstant = 500, m_iWriteTotalMultiplier = 0;
        /// <summary>
        /// Stored so they can be set before opening; OpenComPort pushes them to the new SerialPort.
        /// </summary>
        private Baudrate m_baud = Baudrate.Baud9600;
        private Databits m_databits = Databits.Eight;
        private Parity m_parity = Parity.None;
        private Stopbits m_stopbits = Stopbits.One;
        private FlowControl m_flow = FlowControl.None;

        public ComPort(int i_i32Port)
        {
            m_iPort = i_i32Port;
        }

        public int GetPortNum()
        {
            return m_iPort;
        }

        /// <summary>
        /// With no ADAM_COM3 variable, or an empty one, port 3 gives "COM3".
        /// </summary>
        public static string GetPortName(int i_i32Port)
        {
            string szDevice = System.Environment.GetEnvironmentVariable("ADAM_COM" + i_i32Port);
            return string.IsNullOrEmpty(szDevice) ? "COM" + i_i32Port : szDevice;
        }

        public bool IsOpen
        {
            // A device file counts as open for as long as m_file is assigned, even after its
            // reader thread has stopped.
            get { return (m_port != null && m_port.IsOpen) || m_file != null; }
        }

        public bool OpenComPort()
        {
            // An open port returns true without re-applying the settings.
            if (IsOpen)
                return true;
            try
            {
                m_port = new System.IO.Ports.SerialPort(GetPortName(m_iPort));
                // Properties set on an unopened SerialPort are held and used by Open, so the port
                // opens with the stored line settings.
                ApplyState();
                m_port.Open();
                return true;
            }
            catch (System.Exception)
            {
                // Any failure, including a rejected setting, drops the half-built port so IsOpen
                // and Send cannot use it.
                m_port = null;
                // A name such as "COM3" does not start with "/", so this returns false where no
                // device variable is set.
                return OpenDeviceFile(GetPortName(m_iPort));
            }
        }

        private bool OpenDeviceFile(string i_szPath)
        {
            if (!i_szPath.StartsWith("/") || !System.IO.File.Exists(i_szPath))
                return false;
            // The same lock guards the reader thread's removal, so an opener never picks up an
            // entry whose thread is removing it.
            lock (s_devices)
            {
                System.Collections.Generic.KeyValuePair<System.IO.FileStream, System.Collections.Concurrent.BlockingCollection<byte>> device;
                if (!s_devices.TryGetValue(i_szPath, out device))
                {
                    System.IO.FileStream file;
                    try
                    {
                        // A buffer size of 1 turns off FileStream buffering, so each write reaches
                        // the device at once and the reader sees bytes as they come.
                        file = new System.IO.FileStream(i_szPath, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite, 1);
                    }
                    catch (System.Exception)
                    {
                        return false;
                    }
                    System.Collections.Concurrent.BlockingCollection<byte> rx = new System.Collections.Concurrent.BlockingCollection<byte>();
                    // The entry is stored before the thread starts, so a second open of the same
                    // path finds it and does not start another reader.
                    device = s_devices[i_szPath] = new System.Collections.Generic.KeyValuePair<System.IO.FileStream, System.Collections.Concurrent.BlockingCollection<byte>>(file, rx);
                    // The reader copies up to 256 bytes per read into the unbounded queue, so Add
                    // never blocks it.
                    System.Threading.Thread thread = new System.Threading.Thread(() =>
                    {
                        byte[] byBuf = new byte[256];
                        try
                        {
                            int iRead;
                            // A zero-byte read, meaning end of file, or any exception ends the
                            // reader.
                            while ((iRead = file.Read(byBuf, 0, byBuf.Length)) > 0)
                                for (int i = 0; i < iRead; i++)
                                    rx.Add(byBuf[i]);
                        }
                        catch (System.Exception)
                        {
                        }
                        // Once the entry is removed, the next open of the path creates a fresh
                        // file and thread; ports still holding the old file keep it.
                        lock (s_devices)
                            s_devices.Remove(i_szPath);
                    });
                    thread.IsBackground = true;
                    thread.Start();
                }
                m_file = device.Key;
                m_rx = device.Value;
                // What came while the port was closed is gone, as on a port.
                byte byDrop;
                while (m_rx.TryTake(out byDrop)) ;
            }
            return true;
        }

        public bool CloseComPort()
        {
            // Closing a port that is not open returns false.
            if (m_port == null && m_file == null)
                return false;
            try
            {
                // Close errors are ignored, and both fields are cleared anyway, so the object
                // always reads as closed afterward.
                if (m_port != null)
                    m_port.Close();
            }
            catch (System.Exception)
            {
            }
            m_port = null;
            m_file = null;
            return true;
        }

        public bool SetComPortState(Baudrate i_i32Baudrate, Databits i_btDataBits, Parity i_btParity, Stopbits i_btStop)
        {
            // This overload keeps the current flow control.
            return SetComPortState(i_i32Baudrate, i_btDataBits, i_btParity, i_btStop, m_flow);
        }

        public bool SetComPortState(Baudrate i_i32Baudrate, Databits i_btDataBits, Parity i_btParity, Stopbits i_btStop, FlowControl i_flow)
        {
            // The fields are stored before SerialPort is touched, so even when the port rejects
            // them they are used at the next open.
            m_baud = i_i32Baudrate;
            m_databits = i_btDataBits;
            m_parity = i_btParity;
            m_stopbits = i_btStop;
            m_flow = i_flow;
            try
            {
                // With no SerialPort (closed or on a device file), the settings are only stored; a
                // device file gets no line settings.
                if (m_port != null)
                    ApplyState();
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        public bool GetComPortState(out Baudrate o_baudrate, out Databits o_dataBits, out Parity o_parity, out Stopbits o_stopBits)
        {
            o_baudrate = m_baud;
            o_dataBits = m_databits;
            o_parity = m_parity;
            o_stopBits = m_stopbits;
            return true;
        }

        private void ApplyState()
        {
            m_port.BaudRate = (int)m_baud;
            m_port.DataBits = (int)m_databits;
            m_port.Parity = (System.IO.Ports.Parity)(int)m_parity;
            m_port.StopBits = m_stopbits == Stopbits.Two ? System.IO.Ports.StopBits.Two :
                (m_stopbits == Stopbits.OneHalf ? System.IO.Ports.StopBits.OnePointFive : System.IO.Ports.StopBits.One);
            // Hardware flow control maps to the RTS/CTS handshake.
            m_port.Handshake = m_flow == FlowControl.Hardware ? System.IO.Ports.Handshake.RequestToSend :
                (m_flow == FlowControl.XonXoff ? System.IO.Ports.Handshake.XOnXOff : System.IO.Ports.Handshake.None);
        }

        public bool SetComPortTimeout(int i_i32ReadInterval, int i_i32ReadTotalConstant, int i_i32ReadTotalMultiplier, int i_i32WriteTotalConstant, int i_i32WriteTotalMultiplier)
        {
            // Only stored here; no SerialPort timeout is set until Send or Recv runs.
            m_iReadInterval = i_i32ReadInterval;
            m_iReadTotalConstant = i_i32ReadTotalConstant;
            m_iReadTotalMultiplier = i_i32ReadTotalMultiplier;
            m_iWriteTotalConstant = i_i32WriteTotalConstant;
            m_iWriteTotalMultiplier = i_i32WriteTotalMultiplier;
            return true;
        }

        public bool GetComPortTimeout(out int o_i32ReadInterval, out int o_i32ReadTotalConstant, out int o_i32ReadTotalMultiplier, out int o_i32WriteTotalConstant, out int o_i32WriteTotalMultiplier)
        {
            o_i32ReadInterval = m_iReadInterval;
            o_i32ReadTotalConstant = m_iReadTotalConstant;
            o_i32ReadTotalMultiplier = m_iReadTotalMultiplier;
            o_i32WriteTotalConstant = m_iWriteTotalConstant;
            o_i32WriteTotalMultiplier = m_iWriteTotalMultiplier;
            return true;
        }

        public bool SetPurge(int i_iFlags)
        {
            if (!IsOpen)
                return false;
            byte byDrop;
            // Either RX flag empties input; on a device file it drains the shared queue without
            // waiting.
            if ((i_iFlags & (int)(Purge.RXClear | Purge.RXAbort)) != 0)
            {
                if (m_port != null)
                    m_port.DiscardInBuffer();
                else
                    while (m_rx.TryTake(out byDrop)) ;
            }
            // TX flags do nothing on a device file, whose writes are unbuffered and flushed at
            // once.
            if ((i_iFlags & (int)(Purge.TXClear | Purge.TXAbort)) != 0 && m_port != null)
                m_port.DiscardOutBuffer();
            return true;
        }

        public int Send(int i_i32Len, byte[] i_btData)
        {
            // Returns 0 when closed, and also on any write error, so a partial write reads as 0.
            if (!IsOpen)
                return 0;
            try
            {
                if (m_file != null)
                {
                    m_file.Write(i_btData, 0, i_i32Len);
                    m_file.Flush();
                    return i_i32Len;
                }
                // For example, constant 500 and multiplier 0 give 500 ms for any length. Max keeps
                // the value at least 1, because SerialPort rejects a zero or negative timeout
                // other than its infinite value.
                m_port.WriteTimeout = System.Math.Max(1, m_iWriteTotalConstant + m_iWriteTotalMultiplier * i_i32Len);
                m_port.Write(i_btData, 0, i_i32Len);
                return i_i32Len;
            }
            catch (System.Exception)
            {
                return 0;
            }
        }

        public int Send(string i_szData)
        {
            // ASCII turns each character outside 0 to 127 into '?'.
            byte[] byData = System.Text.Encoding.ASCII.GetBytes(i_szData);
            return Send(byData.Length, byData);
        }

        /// <summary>
        /// Reads up to i_i32Len bytes as Win32 ReadFile does: the total timeout is the constant
        /// plus the multiplier for each byte asked, and once a byte has come a gap longer than
        /// the interval ends the read. Returns the number of bytes read.
        /// </summary>
        public int Recv(int i_i32Len, ref byte[] o_btData)
        {
            // The buffer must hold at least i_i32Len bytes; an index past its end throws inside
            // the loop and ends the read early.
            if (!IsOpen || o_btData == null)
                return 0;
            int iCount = 0;
            // With the defaults (500, 0), any length gets 500 ms in all. A total of zero or less
            // makes the first wait non-positive, so the loop ends with no bytes read.
            int iTotal = m_iReadTotalConstant + m_iReadTotalMultiplier * i_i32Len;
            System.DateTime dtEnd = System.DateTime.Now.AddMilliseconds(iTotal);
            while (iCount < i_i32Len)
            {
                int iWait = (int)(dtEnd - System.DateTime.Now).TotalMilliseconds;
                // After the first byte, the wait drops to the interval if that is shorter. With
                // 300 ms left and interval 50, each wait is 50 ms, so a 50 ms gap ends the read. A
                // non-positive total leaves the interval as the only limit.
                if (iCount > 0 && m_iReadInterval > 0 && (iWait > m_iReadInterval || iTotal <= 0))
                    iWait = m_iReadInterval;
                if (iWait <= 0)
                    break;
                try
                {
                    int iRead = 0;
                    if (m_file != null)
                    {
                        // Waits up to iWait for one byte, then takes only what is already queued,
                        // without waiting, up to the length asked.
                        if (m_rx.TryTake(out o_btData[iCount], iWait))
                            for (iRead = 1; iCount + iRead < i_i32Len && m_rx.TryTake(out o_btData[iCount + iRead]); iRead++) ;
                        else
                            break;
                    }
                    else
                    {
                        // iWait is positive here; Read returns whatever has arrived, at least one
                        // byte, or throws TimeoutException.
                        m_port.ReadTimeout = iWait;
                        iRead = m_port.Read(o_btData, iCount, i_i32Len - iCount);
                    }
                    if (iRead <= 0)
                        break;
                    iCount += iRead;
                }
                catch (System.TimeoutException)
                {
                    break;
                }
                catch (System.Exception)
                {
                    break;
                }
            }
            return iCount;
        }

        public int Recv(out byte[] o_byData)
        {
            // At most 1024 bytes per call; with the default timeouts, it waits up to 500 ms and
            // stops after a 50 ms gap.
            byte[] byBuf = new byte[1024];
            int iLen = Recv(byBuf.Length, ref byBuf);
            // The copy has exactly the bytes read, so nothing read gives an empty array, not null.
            o_byData = new byte[iLen];
            System.Array.Copy(byBuf, o_byData, iLen);
            return iLen;
        }

        public int Recv(out string o_szData)
        {
            byte[] byData;
            int iLen = Recv(out byData);
            // Bytes above 0x7F decode to '?', so binary data does not round-trip through this
            // overload.
            o_szData = System.Text.Encoding.ASCII.GetString(byData);
            return iLen;
        }
    }

} // namespace Advantech.Common
