/*
 * Drives one analog-input slot of an ADAM-5000 TCP system. Connect opens a socket and reads the
 * slot configuration through the base class. It then reconnects on the module port and caches
 * ranges, the channel mask and module settings. On each cycle, SendReceive reads raw counts and
 * applies queued range changes, and ExtractData scales the counts into the shared Data array.
 * SetRanges only queues a range code under LockSetRange, and SendReceive is the one place that
 * writes ranges to the device. Units and limits go to caller-owned arrays at a stride of 12
 * entries per AIModuleIndex, so those arrays need to be assigned before Connect.
 */
using Advantech.Adam;
using LORVARA.LordaRia.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;

namespace LORVARA.LordaRia.IO.Advantech
{
    internal sealed class AIModule : AdvantechModule
    {
        /// <summary>
        /// Guards LocalSetAIRanges and LocalSetAIChannel, so appends from SetRanges and the drain
        /// in SendReceive never interleave.
        /// </summary>
        private readonly object LockSetRange = new object();
        /// <summary>
        /// Selects this module's block in DataUnits, DataMin and DataMax: channel i lands at 12 *
        /// AIModuleIndex + i, so index 2, channel 3 gives entry 27.
        /// </summary>
        private int AIModuleIndex = 0;
        /// <summary>
        /// SampleRate, UIFunctionParameter, EnableMaskBurnout and BurnoutValue are zeroed by
        /// Connect, filled by the Get readers it calls, and zeroed again by Disconnect.
        /// </summary>
        private uint SampleRate;
        private uint UIFunctionParameter;
        private uint EnableMaskBurnout;
        private uint BurnoutValue;

        public AIModule(IExceptionHandler exceptionHandler, int slot, int aiModuleIndex) : base(exceptionHandler, slot)
        {
            HardwareType = _HardwareIOType.AI;
            AIModuleIndex = aiModuleIndex;
        }
        /// <summary>
        /// Assigned by the owner; ExtractData fills TotalChannels entries of it, starting at
        /// StartingPoint.
        /// </summary>
        public double[] Data { get; set; }
        public double[] DataMin { get; set; }
        public double[] DataMax { get; set; }
        public string[] DataUnits { get; set; }

        /// <summary>
        /// Parallel queue: entry j of LocalSetAIRanges is the range code requested for channel
        /// LocalSetAIChannel[j], and both lists change only under LockSetRange.
        /// </summary>
        private readonly List<ushort> LocalSetAIRanges = new List<ushort>();
        private readonly List<int> LocalSetAIChannel = new List<int>();

        private float[] LocalAI;
        /// <summary>
        /// Raw counts from the last successful read; a failed or skipped read leaves the previous
        /// counts, which ExtractData scales again.
        /// </summary>
        ushort[] LocalRawAI;

        /// <summary>
        /// Copy of Configuration.dwChMask; zero means no channel is enabled, and SendReceive then
        /// skips the value read.
        /// </summary>
        uint AIChannelMaskInt = 0;
        bool[] AIChannelMask;

        /// <summary>
        /// Range codes the module supports, with zero codes removed by GetAvailableRanges;
        /// SetRanges accepts only codes found here.
        /// </summary>
        ushort[] LocalAvailableRanges;

        public string[] LocalAvailableRangesString { get; set; }
        /// <summary>
        /// Range code per channel as last read from the device; ExtractData scales with it, and
        /// SendReceive compares queued changes against it.
        /// </summary>
        public ushort[] LocalCurrentRanges { get; set; }

        internal override bool Connect(string ip)
        {
            // A new socket is created on every Connect, replacing whatever the base Socket held.
            Socket = new AdamSocket(AdamType.Adam5000TCP);
            try
            {
                Socket.SetTimeout(ConnectionTimeOut, ConnectionTimeOut, ConnectionTimeOut);
                if (!Socket.Connect(AdamType.Adam5000TCP, ip, ProtocolType.Tcp)) throw new Exception("The software failed to connect to the DI Module 5040");
                // The configuration is read over the first connection; the socket is then closed
                // and reopened on the same address at Port, which the later reads and the cycle
                // traffic use.
                GetConfigurationAndIndex();
                Socket.Disconnect();
                if (!Socket.Connect(Socket.GetIP(), ProtocolType.Tcp, Port)) throw new Exception("The software failed to reconnect to the AI Module");
                // The per-channel buffers are sized only now because TotalChannels comes from
                // GetConfigurationAndIndex; GetAvailableRanges then normally replaces the two
                // range arrays with ones sized to the filtered codes.
                LocalRawAI = new ushort[TotalChannels];
                LocalAI = new float[TotalChannels];
                LocalAvailableRangesString = new string[TotalChannels];
                LocalAvailableRanges = new ushort[TotalChannels];
                LocalCurrentRanges = new ushort[TotalChannels];
                AIChannelMask = new bool[TotalChannels];
                UIFunctionParameter = 0;
                SampleRate = 0;
                EnableMaskBurnout = 0;
                BurnoutValue = 0;
                // GetAvailableRanges has no catch of its own, so a failure there aborts Connect,
                // while the other readers handle their own exceptions and let Connect succeed.
                // GetCurrentRanges must run before GetAIChannelMask because it loads
                // Configuration.dwChMask.
                GetAvailableRanges();
                GetCurrentRanges();
                GetUIFunctionParameter();
                GetSampleRate();
                GetBurnoutSettings();
                GetAIChannelMask();
            }
            catch (Exception e)
            {
                // A failure is reported, the half-open connection is torn down, and false tells
                // the caller that the slot is not usable.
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
                // Clears the locate setting for this slot before the socket closes; the cached
                // identity and settings are then reset so a later Connect starts from zero.
                Socket.Configuration().SYS_SetLocateModule(Slot, 0);
                Socket.Disconnect();
                SupportKernelFirmwareVersion = "";
                FirmwareVersion = "";
                TotalChannels = 0;
                MemoryStartPoint = 0;
                MemoryLength = 0;
                Socket.Disconnect();
                SampleRate = 0;
                UIFunctionParameter = 0;
                EnableMaskBurnout = 0;
                BurnoutValue = 0;
                return true;
            }
            catch (Exception e)
            {
                ExceptionHandler.Handle(e);
                return false;
            }
        }
        internal override bool SendReceive()
        {
            try
            {
                // Raw values are read only when at least one channel is enabled in the mask;
                // otherwise ReceiveOK keeps its value from the previous cycle.
                if (AIChannelMaskInt != 0)
                {
                    ReceiveOK = Socket.AnalogInput().GetValues(Slot, TotalChannels, out ushort[] _LocalRawAI);
                    // Copies TotalChannels entries into the buffer allocated at Connect rather
                    // than keeping the returned array.
                    if (ReceiveOK && _LocalRawAI != null) Array.Copy(_LocalRawAI, 0, LocalRawAI, 0, TotalChannels);
                }

                lock (LockSetRange)
                {
                    // Both lists grow together under this lock, so equal non-zero counts mean that
                    // range changes are queued.
                    if (LocalSetAIRanges != null && LocalSetAIChannel != null && LocalSetAIRanges.Count != 0 &&
                        LocalSetAIChannel.Count != 0 && LocalSetAIRanges.Count == LocalSetAIChannel.Count)
                    {
                        // Starts from the current ranges so that channels without a queued change
                        // are written back unchanged.
                        var range = new ushort[TotalChannels];
                        Array.Copy(LocalCurrentRanges, range, TotalChannels);

                        // Queued entries apply in order, so a later request for the same channel
                        // wins: the queue (ch1, A), (ch1, B) sets channel 1 to B. Channels outside
                        // 0..TotalChannels-1 are ignored.
                        for (var j = 0; j < LocalSetAIRanges.Count; j++)
                        {
                            if (LocalSetAIChannel[j] >= 0 && LocalSetAIChannel[j] < TotalChannels)
                                range[LocalSetAIChannel[j]] = LocalSetAIRanges[j];
                        }
                        // The device is written only if at least one channel actually changes.
                        if (!range.SequenceEqual(LocalCurrentRanges.Take(TotalChannels)))
                        {
                            // Passes the slot's I/O count for Index as the channel count; after a
                            // successful write, GetCurrentRanges re-reads ranges, units and limits
                            // from the device.
                            var sendOK = Socket.AnalogInput().SetRanges(Slot, (int)Configuration.HwIoTotal[Index], range);
                            
                            if (sendOK)
                            {
                                LocalSetAIRanges.Clear();
                                LocalSetAIChannel.Clear();
                                GetCurrentRanges();
                            }
                        }
                        // The queue is emptied whether or not the write succeeded, so a failed
                        // range change is not tried again on the next cycle.
                        LocalSetAIRanges.Clear();
                        LocalSetAIChannel.Clear();
                    }
                }
            }
            catch (Exception)
            {
                // Exceptions here are not passed to ExceptionHandler; the cycle only reports
                // failure.
                return false;
            }

            return ReceiveOK && SendOK;
        }
        internal override bool ExtractData()
        {
            try
            {
                // Each raw count is scaled with that channel's current range code.
                for (var j = 0; j < TotalChannels; j++)
                {
                    // Packet version 2 or later carries the resolution in the configuration. For
                    // older packets, a 5017H is scaled at 12 bits and every other module uses the
                    // plain scaler.
                    if (Configuration.wPktVer >= 2)
                    {
                        LocalAI[j] = AnalogInput.GetScaledValueWithResolution(LocalCurrentRanges[j], LocalRawAI[j],
                            Configuration.wHwIoType_0_Resolution);
                    }
                    else
                    {
                        if (Configuration.GetModuleName() == "5017H")
                            LocalAI[j] =
                                AnalogInput.GetScaledValueWithResolution(LocalCurrentRanges[j], LocalRawAI[j],
                                    Convert.ToByte(12));
                        else
                            LocalAI[j] =
                                AnalogInput.GetScaledValue(LocalCurrentRanges[j], LocalRawAI[j]);
                    }
                }
                // Copies the scaled values into the shared Data array at StartingPoint; an
                // unassigned or too-short Data array raises the exception handled below.
                Array.Copy(LocalAI, 0, Data, StartingPoint, TotalChannels);
            }
            catch (Exception e)
            {
                ExceptionHandler.Handle(e);
                return false;
            }

            return true;
        }

        /// <summary>
        ///     Get the available ranges of the module
        /// </summary>
        public void GetAvailableRanges()
        {
            // Index picks which of the five I/O type slots of the configuration describes this
            // module, and the total-range query fills that slot's range array; an Index outside
            // 0..4 leaves LocalAvailableRanges as it was.
            switch (Index)
            {
                case 0:
                    Socket.Configuration().GetModuleTotalRange(Slot, Configuration, 0);
                    // Zero codes are dropped, so {a, b, 0, 0} becomes {a, b}.
                    LocalAvailableRanges = Configuration.wHwIoType_0_Range.ToList().Where(r => r != 0).ToArray();
                    break;
                case 1:
                    Socket.Configuration().GetModuleTotalRange(Slot, Configuration, 1);
                    LocalAvailableRanges = Configuration.wHwIoType_1_Range.ToList().Where(r => r != 0).ToArray();
                    break;
                case 2:
                    Socket.Configuration().GetModuleTotalRange(Slot, Configuration, 2);
                    LocalAvailableRanges = Configuration.wHwIoType_2_Range.ToList().Where(r => r != 0).ToArray();
                    break;
                case 3:
                    Socket.Configuration().GetModuleTotalRange(Slot, Configuration, 3);
                    LocalAvailableRanges = Configuration.wHwIoType_3_Range.ToList().Where(r => r != 0).ToArray();
                    break;
                case 4:
                    Socket.Configuration().GetModuleTotalRange(Slot, Configuration, 4);
                    LocalAvailableRanges = Configuration.wHwIoType_4_Range.ToList().Where(r => r != 0).ToArray();
                    break;
            }

            // The name array is rebuilt to the filtered length, so index i of both arrays
            // describes the same range.
            LocalAvailableRangesString = new string[LocalAvailableRanges.Length];
            for (var i = 0; i < LocalAvailableRanges.Length; i++)
                if (LocalAvailableRanges[i] != 0)
                    LocalAvailableRangesString[i] = AnalogInput.GetRangeName(LocalAvailableRanges[i]);
        }
        /// <summary>
        ///     Get the current range info and active channels
        /// </summary>
        public void GetCurrentRanges()
        {
            try
            {
                // Get the current range
                Socket.Configuration().GetModuleCurrentRange(Slot, Configuration);
                // GetModuleCurrentRange fills Configuration.wChRange, and only its first
                // TotalChannels codes are kept.
                Array.Copy(Configuration.wChRange, 0, LocalCurrentRanges, 0, TotalChannels);

                // Loads Configuration.dwChMask, which GetAIChannelMask reads afterwards.
                Socket.Configuration().GetModuleCurrentChMsk(Slot, Configuration);

                for (var i = 0; i < LocalCurrentRanges.Length; i++)
                {
                    var name = AnalogInput.GetRangeName(LocalCurrentRanges[i]);
                    var charArray = name.ToCharArray();
                    var unit = "";
                    // Collects the trailing letters of the range name as the unit, stopping at the
                    // first non-letter from the end. A name ending in "20 mA" collects 'A', then
                    // 'm', and stops at the space, giving "mA"; a name ending in a digit gives an
                    // empty unit.
                    for (var j = charArray.Length - 1; j >= 0; j--)
                        if (char.IsLetter(charArray[j]))
                            unit = charArray[j] + unit; //Get the measured units from the range name
                        else
                            break;

                    DataUnits[12 * AIModuleIndex + i] = unit;
                }

                // Limits are refreshed together with units, so every range read also updates
                // DataMin and DataMax.
                GetMaxMinValues();
            }
            catch (Exception e)
            {
                ExceptionHandler.Handle(e);
            }
        }
        /// <summary>
        ///     Get the max and min values of the range of each AI channel
        /// </summary>
        private void GetMaxMinValues()
        {
            try
            {
                for (var i = 0; i < LocalCurrentRanges.Length; i++)
                {
                    // Writes the range's high and low into the same 12-per-module slot used for
                    // units.
                    AnalogInput.GetRangeHighLow(LocalCurrentRanges[i], out var high, out var low);
                    DataMax[12 * AIModuleIndex + i] = high;
                    DataMin[12 * AIModuleIndex + i] = low;
                }
            }
            catch (Exception e)
            {
                ExceptionHandler.Handle(e);
            }
        }
        /// <summary>
        ///     Set the AI ranges
        /// </summary>
        /// <param name="channel">Channel to change</param>
        /// <param name="value">New value</param>
        internal void SetRanges(int channel, string value)
        {
            try
            {
                // Converts the range name to a code, and a code the module does not list is
                // ignored without error. The channel is not checked here; SendReceive skips
                // channels outside the slot.
                var rangeCode = AnalogInput.GetRangeCode2Byte(value); // Translate to Advantech hex value
                if (LocalAvailableRanges.Contains(rangeCode)) // Check if the range is available in the module
                    lock (LockSetRange)
                    {
                        LocalSetAIRanges.Add(rangeCode); 
                        LocalSetAIChannel.Add(channel);
                    }
            }
            catch (Exception e)
            {
                ExceptionHandler.Handle(e);
            }
        }
        /// <summary>
        ///     Get the AI channel mask to enable or disable the AI channels
        /// </summary>
        internal void GetAIChannelMask()
        {
            // Reads the mask that GetCurrentRanges loaded; bit i set means channel i is enabled,
            // so 0x5 on four channels enables channels 0 and 2.
            AIChannelMaskInt = Configuration.dwChMask;
            AIChannelMask = new bool[TotalChannels];

            try
            {
                for (var i = 0; i < TotalChannels; i++)
                {
                    AIChannelMask[i] = ((ulong)AIChannelMaskInt & (1UL << i)) > 0;
                }
            }
            catch (Exception e)
            {
                ExceptionHandler.Handle(e);
            }
        }
        internal void GetSampleRate()
        {
            try
            {
                // For a 5017, a rate of 1 or 10 returns early without being stored, and the same
                // happens for a 5017H with a rate of 100 or 1000. Any other module whose rate read
                // succeeds raises the handled exception, leaving SampleRate unchanged.
                if (Socket.AnalogInput().GetSampleRate(Slot, out var sampleRate))
                {
                    if (Configuration.GetModuleName() == "5017")
                    {
                        if (sampleRate == 1 || sampleRate == 10) return;
                    }
                    else if (Configuration.GetModuleName() == "5017H")
                    {
                        if (sampleRate == 100 || sampleRate == 1000) return;
                    }
                    else
                    {
                        throw new Exception(
                            "The software failed to get the AI Module 5017/5017H sample rate");
                    }
                }
                SampleRate = sampleRate;
            }
            catch (Exception e)
            {
                ExceptionHandler.Handle(e);
            }
        }
        internal void GetUIFunctionParameter()
        {
            try
            {
                // When the read succeeds, function slots 0 to 4 are checked in order and the first
                // with type 2 supplies the parameter; if none has type 2, UIFunctionParameter
                // keeps the 0 set by Connect.
                if (Socket.Configuration().GetModuleFunPara(Slot, Configuration))
                {
                    if (Configuration.byFunType_0 == 2)
                    {
                        UIFunctionParameter = Configuration.dwFunParam_0;
                    }
                    else if (Configuration.byFunType_1 == 2)
                    {
                        UIFunctionParameter = Configuration.dwFunParam_1;
                    }
                    else if (Configuration.byFunType_2 == 2)
                    {
                        UIFunctionParameter = Configuration.dwFunParam_2;
                    }
                    else if (Configuration.byFunType_3 == 2)
                    {
                        UIFunctionParameter = Configuration.dwFunParam_3;
                    }
                    else if (Configuration.byFunType_4 == 2)
                    {
                        UIFunctionParameter = Configuration.dwFunParam_4;
                    }
                }
                else
                {
                    throw new Exception("The software failed to get the UI Function Parameter for the AI Module 5017/5017H");
                }
            }
            catch (Exception e)
            {
                ExceptionHandler.Handle(e);
            }
        }
        internal void GetBurnoutSettings()
        {
            try
            {
                var module5017H = false;
                var module5017 = false;
                // A 5017H sets both flags and a 5017 only module5017; other modules read nothing
                // and keep the zeros set by Connect.
                if (Configuration.GetModuleName() == "5017H")
                {
                    module5017H = true;
                    module5017 = true;
                }
                if (Configuration.GetModuleName() == "5017")
                {
                    module5017H = false;
                    module5017 = true;
                }
                if (module5017H) // Enable/Disable. Only for 5017H!
                {
                    // The success results of the burnout reads are not checked; whatever the out
                    // parameter holds is stored.
                    Socket.AnalogInput().GetBurnoutFunEnable(Slot, out var enableMaskBurnout);
                    EnableMaskBurnout = enableMaskBurnout;
                }
                if (module5017) // Burnout Value. Only for 5017 and 5017H.
                {
                    Socket.AnalogInput().GetBurnoutValue(Slot, out var burnoutValue);
                    BurnoutValue = burnoutValue;
                }
            }
            catch (Exception e)
            {
                ExceptionHandler.Handle(e);
            }
        }
    }
}
