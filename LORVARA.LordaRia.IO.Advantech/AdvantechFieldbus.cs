/*
 * Drives a slotted Advantech controller as a single fieldbus. Connect reads the slot list over a
 * temporary AdamSocket, builds one module object per recognised slot type, sizes the global
 * DI/DO/AI/AO arrays and hands the same array references to every module of a kind. Each module is
 * then connected and given a StartingPoint, so a global channel number maps to one module and a
 * local channel. SendReceive runs all module exchanges in parallel, extracts data and derives
 * engineering values through the conversion delegates taken from IFieldbusConstants. The Set
 * methods route channel writes to the owning module, and Disconnect coordinates with SendReceive
 * through two flags so modules are not torn down mid-cycle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Advantech.Adam;
using LORVARA.LordaRia.IO;
using LORVARA.LordaRia.Shared;

namespace LORVARA.LordaRia.IO.Advantech
{
    public sealed class AdvantechFieldbus : Fieldbus, IFieldbus, IDisposable, IModularFieldbus
    {
        /// <summary>
        /// Source of names, units and conversion delegates; its PropertyChanged event keeps the
        /// inherited copies in step.
        /// </summary>
        private readonly IFieldbusConstants FieldbusConstants;
        /// <summary>
        /// Recognised modules in slot order; replaced on every Connect and set to null by
        /// Disconnect and Dispose.
        /// </summary>
        private List<AdvantechModule> Modules { get; set; } = new List<AdvantechModule>();
        /// <summary>
        /// Type string per slot as reported by GetSlotInfo, including slots whose type is not
        /// recognised.
        /// </summary>
        private string[] InstalledModulesTypes;
        /// <summary>
        /// Milliseconds, applied to all three timeouts of the temporary sockets in Connect and
        /// Reboot.
        /// </summary>
        public int ConnectionTimeout { get; set; } = 5000;

        public string[] ModulesTypes { get => InstalledModulesTypes; }
        /// <summary>
        /// Slot index as text for every reported slot, so entry i is i.ToString() whether or not
        /// that slot got a module.
        /// </summary>
        public string[] ModulesAddresses { get; private set; }

        /// <summary>
        /// Set by Disconnect to ask SendReceive to stop; SendReceive answers by setting
        /// AllowDisconnection and returning without talking to the modules.
        /// </summary>
        private bool RequestDisconnection = false;
        /// <summary>
        /// False while a SendReceive cycle is running, true once a cycle finishes or acknowledges a
        /// disconnect request; Disconnect polls it.
        /// </summary>
        private bool AllowDisconnection = false;

        /// <summary>
        /// Copies the current names, units and conversion delegates from the constants object and
        /// subscribes to its changes; the subscription is removed in Dispose.
        /// </summary>
        public AdvantechFieldbus(IExceptionHandler exceptionHandler, IFieldbusConstants fieldbusConstants) : base(exceptionHandler)
        {
            FieldbusConstants = fieldbusConstants;
            DINames = FieldbusConstants.DINames;
            DONames = FieldbusConstants.DONames;
            AINames = FieldbusConstants.AINames;
            AIEngUnits = FieldbusConstants.AIEngUnits;
            AONames = FieldbusConstants.AONames;
            AOEngUnits = FieldbusConstants.AOEngUnits;
            AIConversionToEng = FieldbusConstants.ConvertAIToEng;
            AOConversionToEng = FieldbusConstants.ConvertAOToEng;
            AOConversionToPhys = FieldbusConstants.ConvertAOToPhys;
            _DefaultLocation = "10.0.0.1";
            FieldbusConstants.PropertyChanged += FieldbusConstants_PropertyChanged;
        }

        /// <summary>
        /// Mirrors one changed property from the constants object onto the matching inherited
        /// member; property names not listed here are ignored.
        /// </summary>
        private void FieldbusConstants_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(FieldbusConstants.DINames):
                    DINames = FieldbusConstants.DINames;
                    break;
                case nameof(FieldbusConstants.DONames):
                    DONames = FieldbusConstants.DONames;
                    break;
                case nameof(FieldbusConstants.AINames):
                    AINames = FieldbusConstants.AINames;
                    break;
                case nameof(FieldbusConstants.AIEngUnits):
                    AIEngUnits = FieldbusConstants.AIEngUnits;
                    break;
                case nameof(FieldbusConstants.AONames):
                    AONames = FieldbusConstants.AONames;
                    break;
                case nameof(FieldbusConstants.AOEngUnits):
                    AOEngUnits = FieldbusConstants.AOEngUnits;
                    break;
                case nameof(FieldbusConstants.ConvertAIToEng):
                    AIConversionToEng = FieldbusConstants.ConvertAIToEng;
                    break;
                case nameof(FieldbusConstants.ConvertAOToEng):
                    AOConversionToEng = FieldbusConstants.ConvertAOToEng;
                    break;
                case nameof(FieldbusConstants.ConvertAOToPhys):
                    AOConversionToPhys = FieldbusConstants.ConvertAOToPhys;
                    break;
            }
        }

        public override bool Connect()
        {
            return Connect(DefaultLocation); 
        }

        public override bool Connect(string ip)
        {
            Location = ip;
            // Temporary socket used only to read the slot list; the finally block closes it
            // whether this phase succeeds or fails, and the modules open their own connections
            // later.
            AdamSocket adamSocket = new AdamSocket(AdamType.Apax5070);
            bool adamConnected = false;

            int analogInputIndex;
            int analogOutputIndex;
            try
            {
                adamSocket.SetTimeout(ConnectionTimeout, ConnectionTimeout, ConnectionTimeout);
                SharedEvents.OnBackgroundOpPerformed(this, new BaseBackgroundOpPerformedEventArgs() { Message = "Connecting to the Advantech fieldbus" });
                // The assignment inside the condition records whether the socket opened, so the
                // finally block only disconnects a socket that actually connected.
                if (!(adamConnected = adamSocket.Connect(AdamType.Apax5070, Location, ProtocolType.Tcp)))
                {
                    throw new Exception("The software failed to connect to the Advantech fieldbus");
                }

                SharedEvents.OnBackgroundOpPerformed(this, new BaseBackgroundOpPerformedEventArgs() { Message = "Obtaining installed modules on Advantech fieldbus" });
                // Fills InstalledModulesTypes directly through the out parameter, one entry per
                // slot.
                if (!adamSocket.Configuration().GetSlotInfo(out InstalledModulesTypes))
                {
                    throw new Exception("The software failed to get the installed modules types on Advantech fieldbus");
                }

                // Totals and the module list are rebuilt from scratch so a reconnect does not add
                // to the previous counts.
                TotalDIChannels = 0;
                TotalDOChannels = 0;
                TotalAIChannels = 0;
                TotalAOChannels = 0;
                Modules = new List<AdvantechModule>();
                ModulesAddresses = new string[InstalledModulesTypes.Length];
                analogInputIndex = 0;
                analogOutputIndex = 0;
                // Channel counts come from the type string, not from the hardware; for example
                // slots reporting 5040, 5017H, 5040 give 48 DI and 12 AI channels.
                for (int i = 0; i < InstalledModulesTypes.Length; i++)
                {
                    ModulesAddresses[i] = i.ToString();
                    switch (InstalledModulesTypes[i])
                    {
                        case "5040": //24 DI module
                            Modules.Add(new DIModule(ExceptionHandler, i));
                            TotalDIChannels += 24;
                            break;
                        case "5046": //24 DO module
                            Modules.Add(new DOModule(ExceptionHandler, i));
                            TotalDOChannels += 24;
                            break;
                        case "5017H": //12 AI module
                            // analogInputIndex numbers AI modules in slot order, 0 for the first
                            // and 1 for the second, independent of their slot numbers; AO modules
                            // are numbered the same way.
                            Modules.Add(new AIModule(ExceptionHandler, i, analogInputIndex));
                            TotalAIChannels += 12;
                            analogInputIndex++;
                            break;
                        case "5028": //8 AO module
                            Modules.Add(new AOModule(ExceptionHandler, i, analogOutputIndex));
                            TotalAOChannels += 8;
                            analogOutputIndex++;
                            break;
                        case "5045": //current version of board with security is not supported
                            break;
                        // Unknown type strings, like 5045, add no module and no channels but still
                        // keep their entry in ModulesAddresses.
                        default:
                            continue;


                    }

                }


                //setup data
                DI = new bool[TotalDIChannels];
                // Every per-channel array is sized from the totals just counted, so a rack with no
                // module of a kind gets zero-length arrays for it.
                DO = new bool[TotalDOChannels];

                AI = new double[TotalAIChannels];
                AIMin = new double[TotalAIChannels];
                AIMax = new double[TotalAIChannels];
                AIEng = new double[TotalAIChannels];
                AIEngMin = new double[TotalAIChannels];
                AIEngMax = new double[TotalAIChannels];
                AIUnits = new string[TotalAIChannels];

                AO = new double[TotalAOChannels];
                AOMin = new double[TotalAOChannels];
                AOMax = new double[TotalAOChannels];
                AOEng = new double[TotalAOChannels];
                AOEngMin = new double[TotalAOChannels];
                AOEngMax = new double[TotalAOChannels];
                AOUnits = new string[TotalAOChannels];


                // Every module of a kind receives the same array instances as the fieldbus, so
                // values a module stores through them appear in DI, DO, AI and AO without copying.
                foreach (AdvantechModule module in Modules)
                {
                    switch (module)
                    {
                        case DIModule DIModule0:
                            DIModule0.Data = DI;
                            break;
                        case DOModule DOModule0:
                            DOModule0.Data = DO;
                            break;
                        case AIModule AIModule0:
                            AIModule0.Data = AI;
                            AIModule0.DataMin = AIMin;
                            AIModule0.DataMax = AIMax;
                            AIModule0.DataUnits = AIUnits;
                            break;
                        case AOModule AOModule0:
                            AOModule0.Data = AO;
                            AOModule0.DataMin = AOMin;
                            AOModule0.DataMax = AOMax;
                            AOModule0.DataUnits = AOUnits;
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                // A failure in the discovery phase leaves Connected false and returns false; the
                // finally block still closes the temporary socket.
                ExceptionHandler.Handle(e);
                SharedEvents.OnBackgroundOpPerformed(this, new BaseBackgroundOpPerformedEventArgs() { Message = e.Message, InnerException = e });
                Connected = false;
                return false;
            }
            finally
            {
                if (adamConnected)
                {
                    adamSocket.Disconnect();
                }

                adamSocket = null;
            }

            try
            {
                // Second phase: each module opens its own connection, then gets its StartingPoint.
                for (int i = 0; i < Modules.Count; i++){
                    string moduleType = Modules[i].HardwareType switch
                    {
                        _HardwareIOType.DI => "5040",
                        _HardwareIOType.DO => "5046",
                        _HardwareIOType.AI => "5017H",
                        _HardwareIOType.AO => "5028",
                        _ => "unknown"
                    };
                    SharedEvents.OnBackgroundOpPerformed(this, new BaseBackgroundOpPerformedEventArgs()
                        { Message = $"Connecting to module {moduleType} on slot {Modules[i].Slot}" });
                    Modules[i].Connect(Location);
                    // StartingPoint is the sum of TotalChannels of earlier modules of the same
                    // runtime type, read after their own Connect calls. For slots DI, AI, DI, the
                    // second DI module starts at the first DI module's TotalChannels, e.g. 24.
                    int startingPoint = 0;
                    for (int j = 0; j < i; j++)
                    {
                        if(Modules[i].GetType() == Modules[j].GetType())
                            startingPoint += Modules[j].TotalChannels;
                    }
                    Modules[i].StartingPoint = startingPoint;
                }
                
                // Range names from all AI modules are merged without duplicates in the order first
                // seen; AO ranges are merged the same way below.
                var availableAIRanges = new List<string>();
                foreach (var analogInput in Modules.Where(m => m is AIModule).ToList())
                {
                    for (var i = 0; i < ((AIModule)analogInput).LocalAvailableRangesString.Length; i++)
                    {
                        if (!availableAIRanges.Contains(((AIModule)analogInput).LocalAvailableRangesString[i]))
                            availableAIRanges.Add(((AIModule)analogInput).LocalAvailableRangesString[i]);
                    }
                }
                AIAvailableRanges = new string[availableAIRanges.Count];
                for (var i = 0; i < availableAIRanges.Count; i++)
                {
                    AIAvailableRanges[i] = availableAIRanges[i];
                }

                var availableAORanges = new List<string>();
                foreach (var analogOutput in Modules.Where(m => m is AOModule).ToList())
                {
                    for (var i = 0; i < ((AOModule)analogOutput).LocalAvailableRangesString.Length; i++)
                    {
                        if (!availableAORanges.Contains(((AOModule)analogOutput).LocalAvailableRangesString[i]))
                            availableAORanges.Add(((AOModule)analogOutput).LocalAvailableRangesString[i]);
                    }
                }
                AOAvailableRanges = new string[availableAORanges.Count];
                for (var i = 0; i < availableAORanges.Count; i++)
                {
                    AOAvailableRanges[i] = availableAORanges[i];
                }
                
            }
            catch (Exception e)
            {
                // Reports the failure and waits one second before returning false with Connected
                // left false.
                ExceptionHandler.Handle(e);
                SharedEvents.OnBackgroundOpPerformed(this, new BaseBackgroundOpPerformedEventArgs() { InnerException = e, Message = "Connection failed" });
                Thread.Sleep(1000);
                Connected = false;
                return false;
            }

            // Connected is set only after both phases succeed; until then SendReceive returns
            // false at once.
            Connected = true;
            return true;




        }

        /// <summary>
        /// Waits until the running SendReceive cycle acknowledges, then disconnects every module
        /// and releases the list.
        /// </summary>
        public override bool Disconnect()
        {
            try
            {
                // SendReceive sees this flag on its next call and sets AllowDisconnection; the
                // loop polls every 30 ms and after 5000 ms continues anyway. If the last cycle
                // finished normally, AllowDisconnection is already true and the loop exits at
                // once.
                RequestDisconnection = true;
                var start = DateTime.Now;
                while (!AllowDisconnection && (DateTime.Now.Subtract(start).TotalMilliseconds < 5000))
                {
                    Thread.Sleep(30);
                }
                // A full collection with a finalizer pass runs before the modules are disconnected
                // and again after the list is released.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                foreach (var module in Modules)
                {
                    string? moduleType = module.HardwareType switch
                    {
                        _HardwareIOType.DI => "5040",
                        _HardwareIOType.DO => "5046",
                        _HardwareIOType.AI => "5017H",
                        _HardwareIOType.AO => "5028",
                        _ => "unknown"
                    };
                    SharedEvents.OnBackgroundOpPerformed(this, new BaseBackgroundOpPerformedEventArgs()
                        { Message = $"Disconnecting module {moduleType} on slot {module.Slot}" });
                    module.Disconnect();
                }
                // Modules stays null until the next Connect rebuilds it.
                Modules = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
            }
            catch (Exception e)
            {
                ExceptionHandler.Handle(e);
                return false;
            }
            finally
            {
                // The request flag is reset and Connected cleared even when a module disconnect
                // throws, so the next SendReceive returns false without touching the modules.
                RequestDisconnection = false;
                Connected = false;
            }

            return true;
        }

        /// <summary>
        /// Closes the fieldbus connection first if open, asks the controller to reinitialise
        /// through a temporary socket and waits 20 seconds; it does not reconnect, so Connect must
        /// be called afterwards.
        /// </summary>
        public override bool Reboot()
        {
            if(Connected)
                Disconnect();

            AdamSocket adamSocket = new AdamSocket(AdamType.Apax5070);
            bool adamConnected = false;
            try
            {
                SharedEvents.OnBackgroundOpPerformed(this, new BaseBackgroundOpPerformedEventArgs() { Message = "Rebooting Advantech fieldbus started..." });
                adamSocket.SetTimeout(ConnectionTimeout, ConnectionTimeout, ConnectionTimeout);
                if (!(adamConnected = adamSocket.Connect(AdamType.Apax5070, Location, ProtocolType.Tcp)))
                {
                    throw new Exception("The software failed to reconnect to the fieldbus to perform the reboot procedure");
                }

                ArrayList adamList;
                // Queries the device list at Location with a 2000 ms timeout.
                AdamSocket.GetAdamDeviceList(Location, 2000, out adamList);
                AdamInformation myAdamInfo = new AdamInformation();
                // With no list returned the reinit request is skipped, but the countdown below
                // still runs and Reboot returns true.
                if(adamList != null)
                {
                    // After the loop myAdamInfo holds the last entry of the list; with an empty
                    // list it stays a fresh AdamInformation.
                    for (int i = 0; i < adamList.Count; i++)
                    {
                        myAdamInfo = (AdamInformation)adamList[i];
                    }
                    string initSSID = myAdamInfo.InitSSID;
                    if (!AdamSocket.SetAdamInformation(AdamInfoType.INFO_REINIT, 1000, myAdamInfo))
                    {
                        throw new Exception("The software failed to reboot, please try to reconnect");
                    }
                }
                
                // Counts down from 20 to 1, raising one progress message per second.
                for (int i = 20; i > 0; i--)
                {
                    SharedEvents.OnBackgroundOpPerformed(this, new BaseBackgroundOpPerformedEventArgs() {Message = $"Rebooting Advantech fieldbus, please wait {i} seconds..."});
                    Thread.Sleep(1000);
                }
            }
            catch (Exception e)
            {
                ExceptionHandler.Handle(e);
                return false;
            }
            finally
            {
                if (adamConnected)
                {
                    adamSocket.Disconnect();
                }

                adamSocket = null;
            }

            return true;


        }



        /// <summary>
        /// Runs one exchange cycle; returns false when not connected, when acknowledging a
        /// disconnect request, or when any step throws.
        /// </summary>
        public override bool SendReceive()
        {
            try
            {
                if (!Connected)
                    return false;

                if (RequestDisconnection)
                {
                    AllowDisconnection = true;
                    return false;
                }

                // Marks the cycle as busy so Disconnect waits until it ends.
                AllowDisconnection = false;
                List<Task<bool>> Tasks = new List<Task<bool>>();
                foreach (var module in Modules)
                {
                    // Each module exchange runs as its own task and WaitAll blocks until all have
                    // finished; a faulted task makes WaitAll throw, which the catch turns into
                    // false.
                    Tasks.Add(module.SendReceiveAsync());
                }
                Task[] tasks = Tasks.ToArray();
                Task.WaitAll(tasks);

                for (int i = 0; i < Tasks.Count; i++)
                {
                    if (!Tasks[i].Result)
                    {
                    }
                }
                
                //extract values
                foreach (var module in Modules)
                    module.ExtractData();

                


                // ExtractData has run for every module, one at a time, before this point. The
                // delegate receives the global channel index and a value, and is applied to the
                // raw value and to both range limits; for example channel 3 reading 5.0 gives
                // AIEng[3] = AIConversionToEng(3, 5.0).
                if (AIConversionToEng != null)
                {
                    for (int ch = 0; ch < AI.Length; ch++)
                    {
                        AIEng[ch] = AIConversionToEng(ch, AI[ch]);
                        AIEngMin[ch] = AIConversionToEng(ch, AIMin[ch]);
                        AIEngMax[ch] = AIConversionToEng(ch, AIMax[ch]);
                        
                    }
                }
                else
                {
                    // Without a delegate the engineering arrays mirror the raw values and limits.
                    for (int ch = 0; ch < AI.Length; ch++)
                    {
                        AIEng[ch] = AI[ch];
                        AIEngMin[ch] = AIMin[ch];
                        AIEngMax[ch] = AIMax[ch];
                        
                    }
                }

                // AO values go through the same conversion scheme as AI.
                if (AOConversionToEng != null)
                {
                    for (int ch = 0; ch < AO.Length; ch++)
                    {
                        AOEng[ch] = AOConversionToEng(ch, AO[ch]);
                        AOEngMin[ch] = AOConversionToEng(ch, AOMin[ch]);
                        AOEngMax[ch] = AOConversionToEng(ch, AOMax[ch]);
                    }
                }
                else
                {
                    for (int ch = 0; ch < AO.Length; ch++)
                    {
                        AOEng[ch] = AO[ch];
                        AOEngMin[ch] = AOMin[ch];
                        AOEngMax[ch] = AOMax[ch];
                    }
                }

                // Only reached when every step of the cycle succeeded.
                AllowDisconnection = true;

            }
            catch (Exception e)
            {
                ExceptionHandler.Handle(e);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes each requested DO channel to the module that owns it; the two arrays are paired
        /// by index.
        /// </summary>
        public override bool SetDOs(int[] channels, bool[] values)
        {
            if (channels == null || values == null || channels.Length != values.Length)
                return false;

            for (int i = 0; i < channels.Length; i++)
            {
                // A channel outside 0 to TotalDOChannels - 1 stops the loop and returns false,
                // while channels earlier in the array have already been written.
                if (channels[i] >= 0 && channels[i] < TotalDOChannels)
                {
                    // The owning module is the DO module whose window StartingPoint to
                    // StartingPoint + TotalChannels - 1 contains the channel; with two 24-channel
                    // DO modules, channel 30 maps to the second one as local channel 30 - 24 = 6.
                    // If none matches, the channel is skipped.
                    var module = (DOModule)Modules.Where(m =>
                        m.StartingPoint <= channels[i] && m.StartingPoint + m.TotalChannels > channels[i] &&
                        m is DOModule).FirstOrDefault();
                    module?.SetDO(channels[i] - module.StartingPoint, values[i]);
                    
                }
                else
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Applies range names to AI channels through the owning AI module; channels failing the
        /// bounds check are skipped, and any exception yields false.
        /// </summary>
        public override bool SetAIRanges(int[] channels, string[] values)
        {
            try
            {
                if (channels == null || values == null || channels.Length != values.Length)
                    return false;
                for (int i = 0; i < channels.Length; i++)
                {
                    if (channels[i] >= 0 && channels[i] <= TotalAIChannels)
                    {
                        var module = (AIModule)Modules.Where(m =>
                            m.StartingPoint <= channels[i] && m.StartingPoint + m.TotalChannels > channels[i] &&
                            m is AIModule).FirstOrDefault();
                        module?.SetRanges(channels[i] - module.StartingPoint, values[i]);
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                ExceptionHandler.Handle(e);
            }
            return false;
        }

        /// <summary>
        /// Writes AO values, clamping each to its channel limits from AOMin and AOMax; channel
        /// numbers out of range are skipped, and the result is true whenever both arrays are
        /// present with equal length.
        /// </summary>
        public override bool SetAOs(int[] channels, double[] values)
        {
            if (channels == null || values == null || channels.Length != values.Length)
                return false;
            for (int i = 0; i < channels.Length; i++)
            {
                if (channels[i] >= 0 && channels[i] < TotalAOChannels)
                {
                    var module = (AOModule)Modules.Where(m =>
                        m.StartingPoint <= channels[i] && m.StartingPoint + m.TotalChannels > channels[i] &&
                        m is AOModule).FirstOrDefault();
                    if (module != null)
                    {
                        // AOMin and AOMax are indexed by the global channel, and the in-range
                        // test excludes the maximum itself.
                        if (values[i] >= AOMin[channels[i]] && values[i] < AOMax[channels[i]])
                        {
                            module.SetAO(channels[i] - module.StartingPoint, values[i]);
                        }
                        else
                        {
                            // The clamped value is written back into the caller's values array.
                            if (values[i] > AOMax[channels[i]])
                            {
                                values[i] = AOMax[channels[i]];
                            }

                            if (values[i] < AOMin[channels[i]])
                            {
                                values[i] = AOMin[channels[i]];
                            }
                            // With AOMin 0 and AOMax 10, a request of 12 is sent as 10 and -1 as
                            // 0; a request of exactly 10 reaches this branch unchanged and is sent
                            // as 10.
                            module.SetAO(channels[i] - module.StartingPoint, values[i]);
                        }
                    }
                    
                }
            }
            return true;
        }

        /// <summary>
        /// Same module lookup as SetAOs, passing the range name to the owning AO module; unmatched
        /// or out-of-range channels are skipped.
        /// </summary>
        public override bool SetAORanges(int[] channels, string[] values)
        {
            if (channels == null || values == null || channels.Length != values.Length)
                return false;

            for (int i = 0; i < channels.Length; i++)
            {
                if (channels[i] >= 0 && channels[i] < TotalAOChannels)
                {
                    var module = (AOModule)Modules.Where(m =>
                        m.StartingPoint <= channels[i] && m.StartingPoint + m.TotalChannels > channels[i] &&
                        m is AOModule).FirstOrDefault();
                    module?.SetRanges(channels[i] - module.StartingPoint, values[i]);
                }
            }
            return true;
        }

        #region IDisposable Support
        /// <summary>
        /// Makes the cleanup run once; later Dispose calls do nothing.
        /// </summary>
        private bool disposedValue = false;

        private void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    // Modules is null after Disconnect, so disposing a disconnected fieldbus only
                    // removes the event subscription.
                    if (Modules != null)
                    {
                        foreach (var module in Modules)
                        {
                            module.Disconnect();
                            module.Dispose();
                        }
                    }
                    
                    Modules = null;
                    FieldbusConstants.PropertyChanged -= FieldbusConstants_PropertyChanged;
                }
                disposedValue = true;
            }
        }
        
        public sealed override void Dispose()
        {
            Dispose(true);
        }

        #endregion
        

    }


}
