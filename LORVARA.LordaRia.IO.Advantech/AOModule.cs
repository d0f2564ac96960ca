/*
 * Drives one analog-output slot of an ADAM-5000 TCP system through the same Connect, SendReceive
 * and ExtractData cycle. Callers queue output values through SetAO and range changes through
 * SetRanges, each under its own lock. SendReceive reads the outputs back, writes queued values
 * with the current ranges and keeps failed writes for the next cycle. It then applies range
 * changes. ExtractData turns the read-back counts into values in Data, while units and limits go
 * to caller-owned arrays at a stride of 8 entries per AOModuleIndex.
 */
using Advantech.Adam;
using LORVARA.LordaRia.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;

namespace LORVARA.LordaRia.IO.Advantech
{
    internal class AOModule : AdvantechModule
    {
        /// <summary>
        /// Scaled output values prepared by ExtractData, each rounded to its range's display
        /// format.
        /// </summary>
        private double[] LocalAO;
        private ushort[] LocalRawAO;
        /// <summary>
        /// List of double-values of individual CURRENTLY SET analog outputs, forming a Queue. These will be SET to the device.
        /// </summary>
        private readonly List<double> LocalSetAO = new List<double>();
        /// <summary>
        /// Channel for the entry at the same position in LocalSetAO; both lists change only under
        /// LockSetAO.
        /// </summary>
        private readonly List<int> LocalSetAOChannels = new List<int>();
        private readonly object LockSetAO = new object();
        /// <summary>
        /// Selects this module's block in DataUnits, DataMin and DataMax: channel i lands at 8 *
        /// AOModuleIndex + i, so index 1, channel 2 gives entry 10.
        /// </summary>
        private int AOModuleIndex = 0;

        /// <summary>
        /// Parallel queue of range codes and their channels, guarded by LockSetRange and kept apart
        /// from the value queue so each can be filled without waiting on the other.
        /// </summary>
        private readonly List<ushort> LocalSetAORanges = new List<ushort>();
        private readonly List<int> LocalSetAORangesChannels = new List<int>();
        private readonly object LockSetRange = new object();

        public AOModule(IExceptionHandler exceptionHandler, int slot, int aoModuleIndex) : base(exceptionHandler, slot)
        {
            HardwareType = _HardwareIOType.AO;
            AOModuleIndex = aoModuleIndex;
        }
        public double[] Data { get; set; }
        public double[] DataMin { get; set; }
        public double[] DataMax { get; set; }
        public string[] DataUnits { get; set; }


        /// <summary>
        /// Range codes reported in the configuration for this module's I/O type, zero codes
        /// included.
        /// </summary>
        ushort[] LocalAvailableRanges;

        public string[] LocalAvailableRangesString { get; set; }
        public ushort[] LocalCurrentRanges { get; set; }

        internal override bool Connect(string ip)
        {
            Socket = new AdamSocket(AdamType.Adam5000TCP);
            try
            {
                Socket.SetTimeout(ConnectionTimeOut, ConnectionTimeOut, ConnectionTimeOut);
                if (!Socket.Connect(AdamType.Adam5000TCP, ip, ProtocolType.Tcp)) throw new Exception("The software failed to connect to the DI Module 5040");
                GetConfigurationAndIndex();
                Socket.Disconnect();
                // Reconnects on Port after reading the configuration, and the per-channel buffers
                // are sized from the TotalChannels just learned.
                if (!Socket.Connect(Socket.GetIP(), ProtocolType.Tcp, Port)) throw new Exception("The software failed to reconnect to the AO Module");
                LocalAO = new double[TotalChannels];
                LocalRawAO = new ushort[TotalChannels];
                LocalCurrentRanges = new ushort[TotalChannels];
                LocalAvailableRanges = new ushort[TotalChannels];
                LocalAvailableRangesString = new string[TotalChannels];
                GetAvailableRanges();
                GetCurrentRanges();
            }
            catch (Exception)
            {
                // Here the failure is not passed to ExceptionHandler; the connection is only torn
                // down and false is returned.
                Disconnect();
                return false;
            }
            return true;
        }
        internal override bool Disconnect()
        {
            try
            {
                // Any exception while releasing the slot is swallowed and reported only as false.
                Socket.Configuration().SYS_SetLocateModule(Slot, 0);
                Socket.Disconnect();
                SupportKernelFirmwareVersion = "";
                FirmwareVersion = "";
                TotalChannels = 0;
                MemoryStartPoint = 0;
                MemoryLength = 0;
            }
            catch
            {
                return false;
            }
            return true;
        }
        internal override bool SendReceive()
        {
            try 
            {
                // Reads the values currently on the outputs back from the device before any queued
                // write.
                ReceiveOK = Socket.AnalogOutput().GetValues(Slot, TotalChannels, out ushort[] _LocalRawAO);
                if (ReceiveOK && _LocalRawAO != null) Array.Copy(_LocalRawAO, 0, LocalRawAO, 0, TotalChannels);

                // SendOK starts true on each cycle and turns false only if a queued value write
                // fails.
                SendOK = true;


                lock (LockSetAO) // Values
                {
                    if (LocalSetAO != null && LocalSetAOChannels != null && LocalSetAO.Count != 0 &&
                        LocalSetAOChannels.Count != 0 && LocalSetAO.Count == LocalSetAOChannels.Count)
                    {
                        // Records for each entry whether it is done, so that failed writes can
                        // stay queued.
                        var setAOOk = new bool[LocalSetAO.Count];
                        for (var j = 0; j < LocalSetAO.Count; j++)
                        {
                            // Each value is written with the channel's current range, so a range
                            // change queued in the same cycle is applied only after the value.
                            // A channel outside the slot is dropped from the queue unwritten.
                            setAOOk[j] = LocalSetAOChannels[j] < 0 || LocalSetAOChannels[j] >= TotalChannels ||
                                Socket.AnalogOutput().SetCurrentValue(Slot, LocalSetAOChannels[j],
                                LocalCurrentRanges[LocalSetAOChannels[j]], (float) LocalSetAO[j]);
                        }

                        // Removes finished entries from the end backwards so removals do not shift
                        // indices still to be visited. With three entries where only the second
                        // fails, entries 2 and 0 are removed, the second stays queued, and SendOK
                        // becomes false.
                        for (var j = LocalSetAO.Count - 1; j >= 0; j--)
                            if (setAOOk[j])
                            {
                                LocalSetAO.RemoveAt(j);
                                LocalSetAOChannels.RemoveAt(j);
                            }

                        SendOK = Array.TrueForAll(setAOOk, t => t);
                    }
                }

                lock (LockSetRange) //Ranges
                {
                    if (LocalSetAORanges != null && LocalSetAORangesChannels != null && LocalSetAORanges.Count != 0 &&
                        LocalSetAORangesChannels.Count != 0 && LocalSetAORanges.Count == LocalSetAORangesChannels.Count)
                    {
                        var range = new ushort[TotalChannels];
                        Array.Copy(LocalCurrentRanges, range, TotalChannels);

                        for (var j = 0; j < LocalSetAORanges.Count; j++)
                        {
                            if (LocalSetAORangesChannels[j] >= 0 && LocalSetAORangesChannels[j] < TotalChannels)
                                range[LocalSetAORangesChannels[j]] = LocalSetAORanges[j];
                        }

                        // The device is written only when a channel changes; on success, the
                        // current ranges, units and limits are re-read.
                        if (!range.SequenceEqual(LocalCurrentRanges.Take(TotalChannels)))
                        {
                            var sendOK = Socket.AnalogOutput().SetRanges(Slot, (int)Configuration.HwIoTotal[Index], range);                            
                            if (sendOK)
                            {
                                LocalSetAORanges.Clear();
                                LocalSetAORangesChannels.Clear();
                                GetCurrentRanges();
                            }
                        }
                        // The range queue is emptied even when the write fails, unlike the value
                        // queue above.
                        LocalSetAORanges.Clear();
                        LocalSetAORangesChannels.Clear();
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            
            return ReceiveOK && SendOK;
        }
        internal override bool ExtractData()
        {
            try
            {
                // Each raw count is scaled by its channel's range, formatted with that range's
                // float format and parsed back, which rounds it to the range's display precision.
                for (var j = 0; j < LocalRawAO.Length; j++)
                {
                    LocalAO[j] = float.Parse(AnalogOutput.GetScaledValue(LocalCurrentRanges[j], LocalRawAO[j])
                        .ToString(AnalogOutput.GetFloatFormat(LocalCurrentRanges[j])));
                }
                // Copies TotalChannels values into the shared Data array at StartingPoint, and a
                // short or unassigned array raises the handled exception.
                Array.Copy(LocalAO, 0, Data, StartingPoint, TotalChannels);
                return true;
            }
            catch (Exception e)
            {
                ExceptionHandler.Handle(e);
                return false;
            }
        }

        /// <summary>
        /// Adds the commands to a collection, currently SET changes to values
        /// </summary>
        /// <param name="channel">Channel I am setting</param>
        /// <param name="value">Value I am setting channel to</param>
        internal void SetAO(int channel, double value)
        {
            try
            {
                lock (LockSetAO)
                {
                    // Neither channel nor value is checked here; SendReceive drops channels
                    // outside the slot and writes the value as a float.
                    LocalSetAO.Add(value);
                    LocalSetAOChannels.Add(channel);
                }
            }
            catch (Exception e)
            {
                ExceptionHandler.Handle(e);
            }
        }

        /// <summary>
        ///     Get the available ranges of the module
        /// </summary>
        public void GetAvailableRanges()
        {
            // Index selects which configuration I/O type slot holds this module's ranges; an Index
            // outside 0..4 keeps the previous array.
            switch (Index)
            {
                case 0:
                    Socket.Configuration().GetModuleTotalRange(Slot, Configuration, 0);
                    // The configuration's array is used as is, zero codes included.
                    LocalAvailableRanges = Configuration.wHwIoType_0_Range;
                    break;
                case 1:
                    Socket.Configuration().GetModuleTotalRange(Slot, Configuration, 1);
                    LocalAvailableRanges = Configuration.wHwIoType_1_Range;
                    break;
                case 2:
                    Socket.Configuration().GetModuleTotalRange(Slot, Configuration, 2);
                    LocalAvailableRanges = Configuration.wHwIoType_2_Range;
                    break;
                case 3:
                    Socket.Configuration().GetModuleTotalRange(Slot, Configuration, 3);
                    LocalAvailableRanges = Configuration.wHwIoType_3_Range;
                    break;
                case 4:
                    Socket.Configuration().GetModuleTotalRange(Slot, Configuration, 4);
                    LocalAvailableRanges = Configuration.wHwIoType_4_Range;
                    break;
            }

            // The name array only grows; zero codes get no name, so those entries stay null or
            // keep a name from an earlier call.
            if (LocalAvailableRangesString.Length < LocalAvailableRanges.Length)
                LocalAvailableRangesString = new string[LocalAvailableRanges.Length];
            for (var i = 0; i < LocalAvailableRanges.Length; i++)
            {
                 if (LocalAvailableRanges[i] != 0) LocalAvailableRangesString[i] = AnalogOutput.GetRangeName(LocalAvailableRanges[i]);
            }
        }
        /// <summary>
        ///     Get the current range info
        /// </summary>
        public void GetCurrentRanges()
        {
            try
            {
                Socket.Configuration().GetModuleCurrentRange(Slot, Configuration);
                // Only the first TotalChannels codes of wChRange are kept, and no channel mask is
                // read for outputs.
                Array.Copy(Configuration.wChRange, LocalCurrentRanges, TotalChannels);

                for (var i = 0; i < LocalCurrentRanges.Length; i++)
                {
                    var name = AnalogOutput.GetRangeName(LocalCurrentRanges[i]);
                    var charArray = name.ToCharArray();
                    var unit = "";
                    // Same trailing-letter scan as for inputs, so a name ending in "20 mA" gives
                    // "mA".
                    for (var j = charArray.Length - 1; j >= 0; j--)
                        if (char.IsLetter(charArray[j]))
                            unit = charArray[j] + unit; //Get the measured units from the range name
                        else
                            break;
                    DataUnits[8 * AOModuleIndex + i] =  unit;
                }

                GetMaxMinValues();
            }
            catch (Exception e)
            {
                ExceptionHandler.Handle(e);
            }
        }
        /// <summary>
        ///     Get the max and min values of the range of each AO channel
        /// </summary>
        private void GetMaxMinValues()
        {
            try
            {
                for (var i = 0; i < LocalCurrentRanges.Length; i++)
                {
                    // Writes high and low into the same 8-per-module slot used for units.
                    AnalogOutput.GetRangeHighLow(LocalCurrentRanges[i], out var high, out var low);
                    DataMax[8 * AOModuleIndex + i] = high;
                    DataMin[8 * AOModuleIndex + i] = low;
                }
            }
            catch (Exception e)
            {
                ExceptionHandler.Handle(e);
            }
        }
        /// <summary>
        ///     Set the AO ranges
        /// </summary>
        /// <param name="channel">Channel to change</param>
        /// <param name="value">New value</param>
        internal void SetRanges(int channel, string value)
        {
            try
            {
                // A name whose code is not in LocalAvailableRanges is ignored without error; the
                // channel is validated only in SendReceive.
                var rangeCode = AnalogOutput.GetRangeCode2Byte(value); // Translate to Advantech hex value
                if (LocalAvailableRanges.Contains(rangeCode)) // Check if the range is available in the module
                {
                    lock (LockSetRange)
                    {
                        LocalSetAORanges.Add(rangeCode);
                        LocalSetAORangesChannels.Add(channel);
                    }
                }
            }
            catch (Exception e)
            {
                ExceptionHandler.Handle(e);
            }
        }
    }
}
