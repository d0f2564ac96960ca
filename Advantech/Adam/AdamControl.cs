using System;
using Advantech.Common;

namespace Advantech.Adam
{
    /// <summary>
    /// The local controller: the I/O slots of the APAX-5000 or ADAM-5550 controller this program
    /// runs on, reached through its driver (ADSDIO.dll for an APAX controller, ads5550dio.dll for
    /// an ADAM-5550; see ApaxAPI and AdsdioAPI). OpenDevice opens the driver; the parts
    /// (Configuration(), DigitalInput(), ...) call its functions with the handle it gave. Where no
    /// local controller is, the driver is missing: OpenDevice returns false and LastError holds
    /// ERR_ApiException.
    /// </summary>
    public class AdamControl
    {
        /// <summary>The slots of an APAX controller (one bit each in the driver's 32-bit slot masks).</summary>
        public const int APAX_MaxSlot = 32;
        /// <summary>The digital channels of an APAX slot (the driver's high and low 32-bit values).</summary>
        public const int APAX_MaxDIOCh = 64;
        /// <summary>The analog channels of an APAX slot (Apax5000Config.MaxChannel).</summary>
        public const int APAX_MaxAIOCh = Apax5000Config.MaxChannel;
        /// <summary>The PCI devices (communication modules) whose order the driver reports.</summary>
        public const int APAX_MaxPCIDev = 32;
        /// <summary>The slots of an ADAM-5550.</summary>
        public const int ADAM5550_MaxSlot = 8;

        private AdamType m_adamType;
        private int m_iHandle;
        private bool m_bOpen;
        private ErrorCode m_lastError = ErrorCode.Win32_Error_None;

        private Configuration m_configuration;
        private DigitalInput m_digitalInput;
        private DigitalOutput m_digitalOutput;
        private AnalogInput m_analogInput;
        private AnalogOutput m_analogOutput;
        private Counter m_counter;
        private Alarm m_alarm;

        public AdamControl()
            : this(AdamType.Adam5550)
        {
        }

        public AdamControl(AdamType i_adamType)
        {
            m_adamType = i_adamType;
        }

        public AdamType AdamSeriesType
        {
            get { return m_adamType; }
        }

        /// <summary>An APAX controller (ADSDIO.dll); else an ADAM-5550 (ads5550dio.dll).</summary>
        internal bool IsApax
        {
            get { return m_adamType != AdamType.Adam5550; }
        }

        internal int Handle
        {
            get { return m_iHandle; }
        }

        public bool IsOpen
        {
            get { return m_bOpen; }
        }

        public ErrorCode LastError
        {
            get { return m_lastError; }
        }

        internal void SetLastError(int i_iCode)
        {
            m_lastError = (ErrorCode)i_iCode;
        }

        /// <summary>
        /// Calls one driver function; a driver that is not installed (or lacks the function)
        /// gives ERR_ApiException. Returns the driver's status code.
        /// </summary>
        internal int Call(Func<int> i_fnApi)
        {
            int iRet;
            try
            {
                iRet = i_fnApi();
            }
            catch (DllNotFoundException)
            {
                iRet = ApaxAPI.ERR_ApiException;
            }
            catch (EntryPointNotFoundException)
            {
                iRet = ApaxAPI.ERR_ApiException;
            }
            catch (BadImageFormatException)
            {
                iRet = ApaxAPI.ERR_ApiException;
            }
            m_lastError = (ErrorCode)iRet;
            return iRet;
        }

        /// <summary>Opens the controller's driver; false when there is no local controller.</summary>
        public bool OpenDevice()
        {
            if (m_bOpen)
                return true;
            int iHandle = 0;
            int iRet = IsApax ? Call(() => ApaxAPI.ADAMDrvOpen(ref iHandle)) : Call(() => AdsdioAPI.ADAMDrvOpen(ref iHandle));
            m_iHandle = iHandle;
            m_bOpen = (iRet == ApaxAPI.ERR_SUCCESS);
            return m_bOpen;
        }

        public bool CloseDevice()
        {
            if (!m_bOpen)
                return true;
            int iHandle = m_iHandle;
            int iRet = IsApax ? Call(() => ApaxAPI.ADAMDrvClose(ref iHandle)) : Call(() => AdsdioAPI.ADAMDrvClose(ref iHandle));
            m_iHandle = 0;
            m_bOpen = false;
            return iRet == ApaxAPI.ERR_SUCCESS;
        }

        #region parts
        public Configuration Configuration()
        {
            return m_configuration ?? (m_configuration = new Configuration(this));
        }

        public DigitalInput DigitalInput()
        {
            return m_digitalInput ?? (m_digitalInput = new DigitalInput(this));
        }

        public DigitalOutput DigitalOutput()
        {
            return m_digitalOutput ?? (m_digitalOutput = new DigitalOutput(this));
        }

        public AnalogInput AnalogInput()
        {
            return m_analogInput ?? (m_analogInput = new AnalogInput(this));
        }

        public AnalogOutput AnalogOutput()
        {
            return m_analogOutput ?? (m_analogOutput = new AnalogOutput(this));
        }

        public Counter Counter()
        {
            return m_counter ?? (m_counter = new Counter(this));
        }

        public Alarm Alarm()
        {
            return m_alarm ?? (m_alarm = new Alarm(this));
        }
        #endregion
    }
}
