/*
 * Holds the configuration of one combined digital input/output slot of an ADAM-5000 TCP system.
 * Connect reads the configuration and the filter setting, then splits the slot's channels into DI
 * and DO counts using the configuration's I/O type entries. It then reconnects on Port, sizes the
 * local arrays and reads the DO safety settings. SendReceive and ExtractData return true without
 * exchanging data, and Disconnect resets every cached count so that a later Connect starts over.
 */
using Advantech.Adam;
using LORVARA.LordaRia.Shared;
using System;
using System.Net.Sockets;

namespace LORVARA.LordaRia.IO.Advantech
{
    internal class DIOModule : AdvantechModule
    {
        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="exceptionHandler">The exception handler</param>
        /// <param name="slot">The slot where is located the module</param>
        internal DIOModule(IExceptionHandler exceptionHandler, int slot) : base(exceptionHandler, slot)
        {
            // Registered with the DI hardware type, the same as DIModule.
            HardwareType = _HardwareIOType.DI;
        }

        public int DIFilterWidthMax { get; set; } = 400;
        public int DIFIlterWidthMin { get; set; } = 5;
        /// <summary>
        /// Index of the first DO channel in the slot's numbering, set to the DI count during
        /// Connect.
        /// </summary>
        public int DOOffset { get; set; } = 0;
        public int TotalDIs { get; set; } = 0;
        public int TotalDOs { get; set; } = 0;
        /// <summary>
        ///     Filters of the DI channels
        /// </summary>
        public bool DIFilterEnabled { get; set; }
        /// <summary>
        ///     UI width
        /// </summary>
        public uint UIWidth { get; set; }
        /// <summary>
        ///     DI channels number
        /// </summary>
        public int DITotalChannels { get; set; }
        /// <summary>
        ///     DO channels number
        /// </summary>
        public int DOTotalChannels { get; set; }
        /// <summary>
        ///     DO safety settings enabled?
        /// </summary>
        public bool SafetyEnabled { get; set; }


        /// <summary>
        ///     Aux data to get the DO
        /// </summary>
        public bool[] LocalDIO_DO { get; set; }

        /// <summary>
        ///     Internal DO safety values
        /// </summary>
        public bool[] LocalSafeDIO_DO { get; set; }

        /// <summary>
        ///     Internal DI safety values
        /// </summary>
        public bool[] LocalSafeDIO_DI { get; set; }

        public bool[] DataDI { get; set; }
        public bool[] DataDO { get; set; }

        internal override bool Connect(string ip)
        {
            // Uses a local socket that is also assigned to the base Socket property, which
            // GetSafetySettings and Disconnect use.
            var socket = Socket = new AdamSocket(AdamType.Adam5000TCP);
            try
            {
                socket.SetTimeout(ConnectionTimeOut, ConnectionTimeOut, ConnectionTimeOut);
                if (!socket.Connect(AdamType.Adam5000TCP, ip, ProtocolType.Tcp)) throw new Exception("The software failed to connect to the DIO Module 5045");
                GetConfigurationAndIndex();
                if (!socket.DigitalInput().GetDigitalFilterMiniSignalWidth(Slot, out uint widthTime,
                    out bool enabled
                )) throw new Exception("The sofware failed to get the DI Module 5040 digital filter minimum signal width");
                UIWidth = widthTime;
                DIFilterEnabled = enabled;
                // I/O type 1 entries give the DI count and the DO offset, and type 2 entries give
                // the DO count; a later entry of the same type overwrites an earlier one. Types
                // {1, 2} with totals {8, 8} give 8 DIs, DO offset 8 and 8 DOs.
                for (var i = 0; i < Configuration.HwIoType.Length; i++)
                {
                    if (Configuration.HwIoType[i] == 1)
                    {
                        DITotalChannels = Configuration.HwIoTotal[i];
                        DOOffset = Configuration.HwIoTotal[i];
                    }

                    if (Configuration.HwIoType[i] == 2)
                    {
                        DOTotalChannels = Configuration.HwIoTotal[i];
                    }
                }
                socket.Disconnect();
                if (!socket.Connect(socket.GetIP(), ProtocolType.Tcp, Port)) throw new Exception("The software failed to reconnect to the DIO Module 5045");
                // LocalDIO_DO spans all TotalChannels, while the safety arrays are sized by the DI
                // and DO counts found above.
                LocalDIO_DO = new bool[TotalChannels];
                LocalSafeDIO_DO = new bool[DOTotalChannels];
                LocalSafeDIO_DI = new bool[DITotalChannels];
                GetSafetySettings();
            }
            catch
            {
                // Disconnect can throw, so its failure is swallowed here and Connect still returns
                // false.
                try
                {
                    Disconnect();
                }
                catch
                {
                    // ignored
                }
                return false;
            }
            return true;
        }
        internal override bool Disconnect()
        {
            // Has no exception handling, so a failure here propagates to the caller.
            Socket.Configuration().SYS_SetLocateModule(Slot, 0);
            Socket.Disconnect();
            // Clears the cached identity and the channel split found by Connect, including Index,
            // so no stale counts remain after disconnecting.
            SupportKernelFirmwareVersion = "";
            FirmwareVersion = "";
            SafetyEnabled = false;
            TotalChannels = 0;
            MemoryStartPoint = 0;
            MemoryLength = 0;
            TotalDIs = 0;
            TotalDOs = 0;
            Index = 0;
            DIFilterEnabled = false;
            UIWidth = 0;
            DITotalChannels = 0;
            DOTotalChannels = 0;
            DOOffset = 0;
            return true;
        }
        internal override bool SendReceive()
        {
            // Reports success without any device traffic; DataDI and DataDO are not touched.
            return true;
        }
        internal override bool ExtractData()
        {
            return true;
        }
        public void GetSafetySettings()
        {
            // Errors are swallowed without being reported, so after a failure SafetyEnabled and
            // LocalSafeDIO_DO keep their previous values.
            try
            {
                // Only when output safety is enabled are DOTotalChannels safety values read, and
                // they replace the LocalSafeDIO_DO array allocated in Connect.
                if (!Socket.Configuration().OUT_GetSafetyEnable(Slot, out var enabled)) throw new Exception("The software failed to check the status of the safety settings for the DIO Module 5045");
                SafetyEnabled = enabled;
                if (enabled)
                {
                    if (!Socket.DigitalOutput().GetSafetyValues(Slot, DOTotalChannels, out var safetyValues)
                    ) throw new Exception("The software failed to get the safety settings values for the DIO Module 5045");
                    LocalSafeDIO_DO = safetyValues;
                }
            }
            catch
            {
                // ignored
            }
        }
    }
}
