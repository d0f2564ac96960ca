/*
 * Base type for one I/O module in a rack slot: it holds the slot number, the socket and the
 * configuration read for that slot, plus the StartingPoint and TotalChannels the fieldbus uses to
 * map global channels onto it. Derived modules implement Connect, Disconnect, SendReceive and
 * ExtractData, while SendReceiveAsync runs SendReceive on the thread pool so the fieldbus can
 * drive all modules at once. GetConfigurationAndIndex turns the slot configuration into a Modbus
 * register window and a channel count, and needs Socket to be set first.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Advantech.Adam;
using LORVARA.LordaRia.Shared;

namespace LORVARA.LordaRia.IO.Advantech
{
    internal abstract class AdvantechModule : IDisposable
    {
        protected readonly IExceptionHandler ExceptionHandler;
        /// <summary>
        /// First global channel of this module among modules of the same type, set by the fieldbus
        /// after Connect.
        /// </summary>
        internal int StartingPoint { get; set; }
        /// <summary>
        /// Channel count for this module's IO type, set by GetConfigurationAndIndex from HwIoTotal.
        /// </summary>
        internal int TotalChannels { get; set; }

        internal Apax5000Config Configuration { get; set; }

        public readonly int Slot;

        public _HardwareIOType HardwareType { get; set; }
        protected AdamSocket Socket;
        protected string SupportKernelFirmwareVersion;
        protected string FirmwareVersion;
        protected ushort MemoryStartPoint;
        protected ushort MemoryLength;

        /// <summary>
        /// Position in the configuration's HwIoType array that matches HardwareType; when nothing
        /// matches it keeps its previous value, 0 at first.
        /// </summary>
        protected int Index;

        internal AdvantechModule(IExceptionHandler exceptionHandler, int slot)
        {
            ExceptionHandler = exceptionHandler;
            Slot = slot;
        }

        internal abstract bool Connect(string ip);
        internal abstract bool Disconnect();
        /// <summary>
        /// Runs the synchronous exchange on a thread-pool task; derived types may override it.
        /// </summary>
        internal virtual Task<bool> SendReceiveAsync()
        {
            return Task.Run(() => SendReceive());
        }

        internal abstract bool SendReceive();
        internal abstract bool ExtractData();


        protected int Port = 502;
        protected int ConnectionTimeOut = 5000;
        protected bool ReceiveOK = false;
        protected bool SendOK = true;

        /// <summary>
        /// Reads the slot configuration, works out the Modbus register window and the channel count
        /// for this module's IO type. Any exception is passed on to the caller.
        /// </summary>
        internal virtual void GetConfigurationAndIndex()
        {
            try
            {
                Apax5000Config config;
                // Socket must already be assigned by the derived type, otherwise this call throws
                // a NullReferenceException.
                Socket.Configuration().GetModuleConfig(Slot, out config);
                Configuration = config;
                // Formats the 16-bit version as four hex digits with a dot after the first two, so
                // 0x0102 becomes 01.02.
                SupportKernelFirmwareVersion = Configuration.wSupportFwVer.ToString("X04").Insert(2, ".");
                FirmwareVersion = Configuration.wFwVerNo.ToString("X04").Insert(2, ".");


                //Keeping in mind unpacked data format, but normally the packed is used with the analog inputs
                Socket.Configuration().GetModbusAddressMode(out bool unpackedDataFormat);
                // In unpacked mode the window is computed from the slot: device types 1 and 2
                // start at 64 * Slot + 1, e.g. slot 2 gives 129, and types 3, 4, 6 and 13 start at
                // 32 * Slot + 40001, e.g. slot 2 gives 40065. Other device types leave the window
                // unchanged.
                if (unpackedDataFormat)
                {
                    if (Configuration.wDevType == 1 || Configuration.wDevType == 2)
                    {
                        MemoryStartPoint = Convert.ToUInt16(64 * Slot + 1);
                        MemoryLength = Configuration.byChTotal;
                    }
                    else if (Configuration.wDevType == 3 || Configuration.wDevType == 4)
                    {
                        MemoryStartPoint = Convert.ToUInt16(32 * Slot + 40001);
                        MemoryLength = Configuration.byChTotal;

                    }
                    else if (Configuration.wDevType == 6 || Configuration.wDevType == 13) // Analog output or analog input mamory location
                    {
                        MemoryStartPoint = Convert.ToUInt16(32 * Slot + 40001);
                        // Here the length is twice byHwIoTotal_2 plus one, so 12 gives 25.
                        MemoryLength = Convert.ToUInt16(Configuration.byHwIoTotal_2 * 2 + 1);
                    }
                }
                else
                {
                    // Otherwise the controller reports the window itself; if the call returns
                    // false the previous values stay.
                    if (Socket.Configuration().GetModbusAddressConfig(Slot, out var startingAddress, out var numberOfAddress))
                    {
                        MemoryStartPoint = Convert.ToUInt16(startingAddress);
                        MemoryLength = Convert.ToUInt16(numberOfAddress);
                    }
                }



                // The first HwIoType entry equal to HardwareType cast to a byte selects Index,
                // which then picks the channel count.
                var t = (byte)HardwareType;
                for (int i = 0; i < Configuration.HwIoType.Length; i++)
                {
                    if (Configuration.HwIoType[i] == t)
                    {
                        Index = i;
                        break;
                    }
                }

                TotalChannels = Configuration.HwIoTotal[Index];
            }
            catch
            {
                // Rethrows unchanged, so callers see the original exception and stack trace.
                throw;
            }

        }



        #region IDisposable Support
        private bool disposedValue = false;
        /// <summary>
        /// Only records that disposal happened; derived types override this to release their
        /// resources.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                }

                disposedValue = true;
            }
        }
        

        // This code added to correctly implement the disposable pattern.
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
        }
        #endregion
    }
}
