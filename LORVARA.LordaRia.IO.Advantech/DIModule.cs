/*
 * Reads the digital inputs of one slot of an ADAM-5000 TCP system. Connect reads the slot
 * configuration and the digital filter setting over a first connection, then reconnects on Port
 * and sizes the input buffer. On each cycle, SendReceive fetches the input states into LocalDI,
 * and ExtractData copies them into the shared Data array at StartingPoint.
 */
using Advantech.Adam;
using LORVARA.LordaRia.Shared;
using System;
using System.Net.Sockets;

namespace LORVARA.LordaRia.IO.Advantech
{
    internal sealed class DIModule : AdvantechModule
    {
        /// <summary>
        /// DIFilterEnabled and UIWidth hold the filter settings read during Connect, and Disconnect
        /// zeroes UIWidth.
        /// </summary>
        private bool DIFilterEnabled;

        private uint UIWidth;

        private bool[] LocalDI;
        /// <summary>
        /// Receives the array returned by each read, while LocalDI keeps the last good states when
        /// a read fails.
        /// </summary>
        private bool[] TempDI;

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="exceptionHandler">The exception handler</param>
        /// <param name="slot">The slot where is located the module</param>
        internal DIModule(IExceptionHandler exceptionHandler, int slot) : base(exceptionHandler, slot)
        {
            HardwareType = _HardwareIOType.DI;
        }
        /// <summary>
        /// Assigned by the owner and filled with TotalChannels entries, starting at StartingPoint.
        /// </summary>
        public bool[] Data { get; set; }

        internal override bool Connect(string ip)
        {
            Socket = new AdamSocket(AdamType.Adam5000TCP);
            try
            {
                Socket.SetTimeout(ConnectionTimeOut, ConnectionTimeOut, ConnectionTimeOut);
                if (!Socket.Connect(AdamType.Adam5000TCP, ip, ProtocolType.Tcp)) throw new Exception("The software failed to connect to the DI Module 5040");
                GetConfigurationAndIndex();
                // The filter read is required: if it fails, Connect aborts and tears the
                // connection down.
                if (!Socket.DigitalInput().GetDigitalFilterMiniSignalWidth(Slot, out uint widthTime,
                    out bool enabled
                )) throw new Exception("The sofware failed to get the DI Module 5040 digital filter minimum signal width");
                UIWidth = widthTime;
                DIFilterEnabled = enabled;
                Socket.Disconnect();
                if (!Socket.Connect(Socket.GetIP(), ProtocolType.Tcp, Port)) throw new Exception("The software failed to reconnect to the DI Module 5040");
                LocalDI = new bool[TotalChannels];
                TempDI = null;
            }
            catch (Exception e)
            {
                ExceptionHandler.Handle(e);
                Disconnect();
                return false;
            }
            return true;
        }
        internal override bool Disconnect()
        {
            try
            {
                Socket.Configuration().SYS_SetLocateModule(Slot, 0);
                Socket.Disconnect();
                SupportKernelFirmwareVersion = "";
                FirmwareVersion = "";
                UIWidth = 0;
                TotalChannels = 0;
                MemoryStartPoint = 0;
                MemoryLength = 0;
            }

            catch (Exception e)
            {
                ExceptionHandler.Handle(e);
                return false;
            }
            return true;
        }
        internal override bool SendReceive()
        {
            try
            {
                ReceiveOK = Socket.DigitalInput().GetValues(Slot, TotalChannels, out TempDI);
                // Copies as many states as the read returned; on failure, LocalDI keeps the
                // previous states.
                if (ReceiveOK && TempDI != null) Array.Copy(TempDI, 0, LocalDI, 0, TempDI.Length);
                return ReceiveOK;
            }
            catch (Exception e)
            {
                ExceptionHandler.Handle(e);
                return false;
            }
        }
        internal override bool ExtractData()
        {
            try
            {
                Array.Copy(LocalDI, 0, Data, StartingPoint, TotalChannels);
            }
            catch (Exception e)
            {
                ExceptionHandler.Handle(e);
                return false;
            }

            return true;
        }
    }
}
