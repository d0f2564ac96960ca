using Advantech.Adam;
using LORVARA.LordaRia.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;

namespace LORVARA.LordaRia.IO.Advantech {
    /// <summary>
    /// a DO module of specified slot
    /// </summary>
    internal sealed class DOModule : AdvantechModule {
        /// <summary>
        /// DO data from driver library
        /// </summary>
        private bool[] LocalDO;

        /// <summary>
        /// local data buffer, record the DO value want to set
        /// </summary>
        private List<bool> LocalSetDO = new();

        /// <summary>
        /// local channel number buffer, record the DO channel want to set
        /// </summary>
        private List<int> LocalSetDOChannels = new();

        /// <summary>
        /// used to lock the two lists above
        /// </summary>
        private readonly object LockSetDO = new();

        internal DOModule(IExceptionHandler exceptionHandler, int slot) : base(exceptionHandler, slot) {
            HardwareType = _HardwareIOType.DIO_ADAM;
        }

        #region Internal member
        /// <summary>
        /// DO data of this module
        /// </summary>
        internal bool[] Data { get; set; }
        #endregion

        #region Internal method
        /// <summary>
        /// connect the DO module
        /// </summary>
        /// <returns>return the result</returns>
        internal override bool Connect(string ip) {
            Socket = new AdamSocket(AdamType.Adam5000TCP);
            try {
                // set the time out value
                Socket.SetTimeout(ConnectionTimeOut, ConnectionTimeOut, ConnectionTimeOut);

                // ADAM-5000TCP connect method
                if (!Socket.Connect(AdamType.Adam5000TCP, ip, ProtocolType.Tcp)) {
                    throw new Exception("The software failed to connect to the DI Module 5040");
                }

                // obtain the values of firmware version、total channels、memory start point and memory length 
                GetConfigurationAndIndex();

                // The first connection only reads configuration; the module is then reconnected on
                // the port this class uses for data exchange.
                Socket.Disconnect();

                if (!Socket.Connect(Socket.GetIP(), ProtocolType.Tcp, Port)) {
                    throw new Exception("The software failed to reconnect to the DO Module 5046");
                }

                // set channel numbers for local array
                LocalDO = new bool[TotalChannels];

                return true;
            } catch (Exception e) {//code error or network error
                // handle the exception
                ExceptionHandler.Handle(e);

                // close the connection
                Disconnect();

                return false;
            }
        }

        /// <summary>
        /// disconnect from the DO module
        /// </summary>
        /// <returns>return the result</returns>
        internal override bool Disconnect() {
            try {
                // stop locating the module
                Socket.Configuration().SYS_SetLocateModule(Slot, 0);
                // disconnect the AdamSocket
                Socket.Disconnect();
                // set values to default
                SupportKernelFirmwareVersion = "";
                FirmwareVersion = "";
                // Zeroing TotalChannels makes later copies move no channels until Connect runs
                // again.
                TotalChannels = 0;
                MemoryStartPoint = 0;
                MemoryLength = 0;

                return true;
            } catch (Exception e) {
                // handle the exception
                ExceptionHandler.Handle(e);
                return false;
            }
        }

        /// <summary>
        /// send the data and receive the data
        /// </summary>
        /// <returns>return the result</returns>
        internal override bool SendReceive() {
            try {
                #region Receive data from the DO module and save to local array

                // obtain the DO data from driver library, and the result successful or not saved in boolean
                ReceiveOK = Socket.DigitalOutput().GetValues(Slot, TotalChannels, out bool[] receiveData);

                // On a failed read the previous local values are kept and the requests are merged
                // onto them.
                if (ReceiveOK && receiveData != null) {
                    // copy the data from driver to local buffer if the size is suitable
                    Array.Copy(receiveData, LocalDO, TotalChannels);
                }
                #endregion

                SendOK = true;
                // get local buffer's values and compare with the updated data to check if the data need resetting
                #region Send data to the DO module
                lock (LockSetDO) {
                    // Requests are applied only when both lists are non-empty and the same length;
                    // otherwise they stay queued untouched.
                    if (LocalSetDO != null && LocalSetDOChannels != null && LocalSetDO.Count != 0 && LocalSetDOChannels.Count != 0 && LocalSetDO.Count == LocalSetDOChannels.Count) {
                        // Unqueued channels keep the state just read, so the whole slot can be
                        // written in one call without changing them.
                        bool[] updateValue = new bool[TotalChannels];
                        Array.Copy(LocalDO, updateValue, TotalChannels);
                        for (int i = 0; i < LocalSetDO.Count; i++) {
                            // When a channel is queued more than once, the later request wins
                            // because it overwrites the earlier one in the same pass.
                            if (LocalSetDOChannels[i] >= 0 && LocalSetDOChannels[i] < TotalChannels) {
                                updateValue[LocalSetDOChannels[i]] = LocalSetDO[i];
                            }
                        }
                        // If the merged values already match what was read back, nothing is
                        // written and the queue is simply dropped as already applied.
                        if (!updateValue.SequenceEqual(LocalDO.Take(TotalChannels))) {
                            SendOK = Socket.DigitalOutput().SetValues(Slot, updateValue);
                            // On a failed write the queue is kept, so the same requests are tried
                            // again on the next cycle.
                            if (SendOK) {
                                LocalSetDO.Clear();
                                LocalSetDOChannels.Clear();
                                // Mirror the written values locally so that ExtractData reports
                                // them before the next read confirms them.
                                Array.Copy(updateValue, LocalDO, TotalChannels);
                            }
                        } else {
                            LocalSetDO.Clear();
                            LocalSetDOChannels.Clear();
                        }
                    }
                }
                #endregion

                // One cycle counts as good only when both the read and any needed write succeed.
                return ReceiveOK && SendOK;
            } catch (Exception e) {
                ExceptionHandler.Handle(e);
                return false;
            }
        }

        /// <summary>
        /// unpackage the DO data by copying them from local buffer to data pool
        /// </summary>
        /// <returns>return the result</returns>
        internal override bool ExtractData() {
            try {
                //we just copy the data from local array, when extracting
                System.Array.Copy(LocalDO, 0, Data, StartingPoint, TotalChannels);
                return true;
            } catch (Exception e) {
                ExceptionHandler.Handle(e);
                return false;
            }
        }

        /// <summary>
        /// set the value of Channel for a DO module. The set task runs on SendReceive function.
        /// </summary>
        /// <param name="channel">DO Channel</param>
        /// <param name="value">value to set</param>
        internal void SetDO(int channel, bool value) {
            try {
                lock (LockSetDO) {
                    // Only queues the request; the hardware changes on the next SendReceive. Both
                    // lists are added under one lock so their indexes stay paired.
                    LocalSetDO.Add(value);
                    LocalSetDOChannels.Add(channel);
                }
            } catch (Exception e) {
                ExceptionHandler.Handle(e);
            }
        }
        #endregion
    }
}
