/*
 * Drives a watchdog device driver through Windows CE stream-device calls imported from
 * coredll.dll. Initialize opens the device "WDT1:" and stores the handle in m_pWdtHdl, which every
 * other member reads, and Terminate closes it. The Timeout, ChipType, EnableStatus and
 * RebootStatus properties go through GetParam and SetParam, which map a parameter selector to a
 * WDTCTL control code and exchange one 4-byte integer with the driver. Each property caches the
 * last value the driver returned or accepted, so a failed call yields the cached value rather than
 * an error. Strobe and Reboot send bare commands with no data.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Advantech.Adam
{
    public class Watchdog
    {
        /// <summary>
        /// Selectors passed to GetParam and SetParam; each of those methods maps only some of them
        /// to a control code.
        /// </summary>
        internal const int WDT_PARAM_TIMEOUT = 0;
        internal const int WDT_PARAM_CHIPTYPE = 1;
        internal const int WDT_PARAM_ENABLE = 2;
        internal const int WDT_PARAM_DISABLE = 3;
        internal const int WDT_PARAM_REBOOT = 4;
        internal const int INVALID_HANDLE_VALUE = -1;
        internal const uint GENERIC_READ = 0x80000000;
        internal const uint GENERIC_WRITE = 0x40000000;
        internal const uint OPEN_EXISTING = 3;

        /// <summary>
        /// These caches hold the constructor's defaults until a driver call succeeds, and after
        /// that they change only on success.
        /// </summary>
        private bool m_Enable;                      //watchdog enable
        private bool m_Reboot;                      //watchdog was restarted
        private int m_TimeOut;                      //watchdog timeout value
        private int m_ChipTipe;                     //watchdog chipset type
        internal IntPtr m_pWdtHdl;                  //watchdog device handler
 
        #region Win-32 API refer
        [DllImport("coredll.dll", EntryPoint = "CreateFile", SetLastError = true)]
        static extern IntPtr CreateFile(
            string lpFileName,         // file name
	        uint dwDesiredAccess,      // access mode
	        uint dwShareMode,          // share mode
	        IntPtr lpSecurityAttributes,   // SD
	        uint dwCreationDisposition,    // how to create
	        uint dwFlagsAndAttributes,     // file attributes
	        IntPtr hTemplateFile          // handle to template file
        );

        [DllImport("coredll.dll", EntryPoint = "CloseHandle")]
        static extern bool CloseHandle(
	        IntPtr hObject   // handle to object
        );
        
        [DllImport("coredll.dll", EntryPoint = "DeviceIoControl", SetLastError = true)]
        static extern bool DeviceIoControl(
	        IntPtr hDevice,             // handle to device of interest
	        uint dwIoControlCode,       // control code of operation to perform
            byte[] lpInBuffer,          // pointer to buffer to supply input data
            uint nInBufferSize,         // size of input buffer
            byte[] lpOutBuffer,          // pointer to buffer to receive output data
            uint nOutBufferSize,        // size of output buffer
            ref uint lpBytesReturned,   // pointer to variable to receive output byte count
            IntPtr lpOverlapped         // pointer to overlapped structure for asynchronous operation
        );
        #endregion 

        /// <summary>
        /// Starts with zeroed caches and the -1 handle marker, so the guarded members make no
        /// driver call until Initialize runs.
        /// </summary>
        public Watchdog()
        {
            m_TimeOut = 0;
            m_ChipTipe = 0;
            m_Enable = false;
            m_Reboot = false;
            m_pWdtHdl = (IntPtr)INVALID_HANDLE_VALUE;
        }

        /// <summary>
        /// Reads one parameter into a 4-byte output buffer and decodes it with BitConverter in
        /// machine byte order; for example, bytes 05 00 00 00 give 5 on a little-endian device.
        /// iGetVal is overwritten even when the call fails, which is why callers use it only when
        /// the return value is true. When the handle holds the -1 marker, iGetVal is left untouched
        /// and the method returns false. A selector with no case here, such as WDT_PARAM_DISABLE,
        /// sends control code 0.
        /// </summary>
        private bool GetParam(int iParamType, ref int iGetVal)
        {
            bool bRc = false;
            if (m_pWdtHdl != (IntPtr)INVALID_HANDLE_VALUE)
            {
                uint dwReturned = 0;
                byte[] val = new byte[4];
                uint dwControlCode = 0;
                switch (iParamType)
                {
                    case WDT_PARAM_TIMEOUT:
                        dwControlCode = WDTCTL.IOCTL_WDT_GET_TIMEOUT;
                        break;
                    case WDT_PARAM_CHIPTYPE:
                        dwControlCode = WDTCTL.IOCTL_WDT_GET_CHIPSET_TYPE;
                        break;
                    case WDT_PARAM_ENABLE:
                        dwControlCode = WDTCTL.IOCTL_WDT_GET_ENABLE_STATUS;
                        break;
                    case WDT_PARAM_REBOOT:
                        dwControlCode = WDTCTL.IOCTL_WDT_GET_REBOOT_STATUS;
                        break;
                }
                bRc = DeviceIoControl(m_pWdtHdl, dwControlCode, null, 0, val, 4, ref dwReturned, IntPtr.Zero);
                iGetVal = BitConverter.ToInt32(val, 0);
            }
            return bRc;           
        }

        /// <summary>
        /// Writes one parameter as the 4 bytes from BitConverter.GetBytes, and the driver returns
        /// no data. The chip type and reboot selectors have no case here, so they would send
        /// control code 0. The result is the driver call's success flag, or false when the handle
        /// holds the -1 marker.
        /// </summary>
        private bool SetParam(int iParamType, int iSetVal)
        {
            bool bRc = false;
            if (m_pWdtHdl != (IntPtr)INVALID_HANDLE_VALUE)
            {
                uint dwReturned = 0;
                uint dwControlCode = 0;
                byte[] val = BitConverter.GetBytes(iSetVal);
                switch (iParamType)
                {
                    case WDT_PARAM_TIMEOUT:
                        dwControlCode = WDTCTL.IOCTL_WDT_SET_TIMEOUT;
                        break;
                    case WDT_PARAM_ENABLE:
                        dwControlCode = WDTCTL.IOCTL_WDT_ENABLE;
                        break;
                    case WDT_PARAM_DISABLE:
                        dwControlCode = WDTCTL.IOCTL_WDT_DISABLE;
                        break;
                }
                bRc = DeviceIoControl(m_pWdtHdl, dwControlCode, val, 4, null, 0, ref dwReturned, IntPtr.Zero);
            }
            return bRc;
        }

        public bool Initialize()
        {
            // Share mode 0 asks for exclusive access to the device, and OPEN_EXISTING makes the
            // open fail rather than create anything.
            this.m_pWdtHdl = CreateFile("WDT1:", 
                                        GENERIC_READ|GENERIC_WRITE, 
                                        0, 
                                        IntPtr.Zero, 
                                        OPEN_EXISTING, 
                                        0,
                                        IntPtr.Zero);
            if (this.m_pWdtHdl == (IntPtr)INVALID_HANDLE_VALUE)
            {
                // A failed open stores IntPtr.Zero here, not the -1 marker, and reports false.
                this.m_pWdtHdl = IntPtr.Zero;
                return false;
            }
            else
            {
                return true;
            }
        }

        public bool Terminate()
        {
            // Returns true when the handle still holds the -1 marker or when CloseHandle succeeds;
            // in either case the field keeps its old value afterwards.
            if ((m_pWdtHdl != (IntPtr)INVALID_HANDLE_VALUE) && (!CloseHandle(m_pWdtHdl)))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Each get asks the driver again; if the read fails, the cached value is returned, which
        /// is 0 before any successful read. The setter updates the cache only when the driver
        /// accepts the value.
        /// </summary>
        public int Timeout
        {
            get
            {
                int iVal = 0;
                if (GetParam(WDT_PARAM_TIMEOUT, ref iVal)) 
                {
                    m_TimeOut = iVal;
                }
                return m_TimeOut;
            }
            set
            {
                if (SetParam(WDT_PARAM_TIMEOUT, value))
                {
                    m_TimeOut = value;
                }
            }
        }

        /// <summary>
        /// Returns the driver's raw integer code without converting it to WDTCHIP; a failed read
        /// returns the cached code.
        /// </summary>
        public int ChipType
        {
            get
            {
                int iVal = 0;
               if ( GetParam(WDT_PARAM_CHIPTYPE, ref iVal))
               {
                   m_ChipTipe = iVal;
               }
               return m_ChipTipe;
            }
        }

        public bool EnableStatus
        {
            get
            {
                int iVal = 0;
                if (GetParam(WDT_PARAM_ENABLE, ref iVal))
                {
                    // Only a driver value of exactly 1 counts as enabled; 0, 2 or any other value
                    // reads as disabled.
                    if (iVal == 1)
                    {
                        m_Enable = true;
                    }
                    else
                    {
                        m_Enable = false;
                    }
                }
                return m_Enable;
            }
            set
            {
                // Enabling and disabling use separate control codes, sending 1 or 0 as data, and
                // the cache changes only when the call succeeds.
                if (value == true)
                {
                    if ( SetParam(WDT_PARAM_ENABLE, 1) )
                    {
                        m_Enable = value;
                    }
                }
                else
                {
                    if (SetParam(WDT_PARAM_DISABLE, 0))
                    {
                        m_Enable = value;
                    }
                }
            }
        }

        public bool RebootStatus
        {
            get
            {
                int iVal = 0;
                if (GetParam(WDT_PARAM_REBOOT, ref iVal))
                {
                    // As with EnableStatus, only a value of exactly 1 sets the flag to true.
                    if (iVal == 1)
                    {
                        m_Reboot = true;
                    }
                    else
                    {
                        m_Reboot = false;
                    }
                }
                return m_Reboot;
            }
        }

        /// <summary>
        /// Sends the strobe code with no input or output buffer; when the handle holds the -1
        /// marker, it returns false without calling the driver.
        /// </summary>
        public bool Strobe()
        {
            bool bRc = false;
            uint dwReturned = 0;
            if (m_pWdtHdl != (IntPtr)INVALID_HANDLE_VALUE)
            {
                bRc = DeviceIoControl(m_pWdtHdl, WDTCTL.IOCTL_WDT_STROBE, null, 0, null, 0, ref dwReturned, IntPtr.Zero);
    }
            return bRc;
        }

        /// <summary>
        /// Sends the reboot code the same way; the return value only reflects whether
        /// DeviceIoControl reported success.
        /// </summary>
        public bool Reboot()
        {
            bool bRc = false;
            uint dwReturned = 0;
            if (m_pWdtHdl != (IntPtr)INVALID_HANDLE_VALUE)
            {
                bRc = DeviceIoControl(m_pWdtHdl, WDTCTL.IOCTL_WDT_REBOOT, null, 0, null, 0, ref dwReturned, IntPtr.Zero);
            }
            return bRc;
        }
    }
}
