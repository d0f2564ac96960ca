/*
 * Declares static bindings to a native I/O driver library, together with integer status codes that
 * name its return values. A caller first gets an integer handle from the open import, passes that
 * handle as the first argument to every other import, and finally releases it through the close
 * import. Hardware is addressed by a slot number, plus a channel number on per-channel calls;
 * whole-slot calls omit the channel and move one packed value or a caller-supplied array instead.
 * Each import returns an int status and delivers data through out parameters or arrays, and
 * SetLastError makes the runtime keep the OS error code after each call.
 */
namespace Advantech.Common
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Carries no instance state; each extern binds to the native export whose name matches the
    /// method, and the library is loaded on first use, so a missing DLL or export surfaces as
    /// DllNotFoundException or EntryPointNotFoundException at that call rather than at startup.
    /// </summary>
    public class AdsdioAPI
    {
        /// <summary>
        /// Negative and far from the 300-based block below, so it cannot be confused with any of
        /// the codes derived there.
        /// </summary>
        public static readonly int ERR_ApiException = -999999;
        /// <summary>
        /// Named success status, so callers compare an import's return against one definition
        /// instead of a literal zero.
        /// </summary>
        public static readonly int ERR_SUCCESS = 0;

        /// <summary>
        /// Base of the block of driver-specific codes; every code down to Acq_Stop_Err is derived
        /// from it, so changing it moves the whole block together. These fields are static readonly
        /// rather than const, so their values are read at run time and cannot be used as switch
        /// case labels.
        /// </summary>
        public static readonly int DevErrorCode = 300;
        /// <summary>
        /// Equals DevErrorCode itself, 300, so a status of 300 matches both names.
        /// </summary>
        public static readonly int MemoryAllocateFailed = DevErrorCode;
        /// <summary>
        /// The offsets count up from the base: 301 here, then 302 for ERR_HANDLE_INVALID, up to 309
        /// for InvalidParam.
        /// </summary>
        public static readonly int MapAddressFailed = (DevErrorCode + 1);
        public static readonly int ERR_HANDLE_INVALID   = (DevErrorCode + 2); 
        public static readonly int InvalidModule = (DevErrorCode + 3);
        public static readonly int ERR_SLOT_INVALID = (DevErrorCode + 4);
        public static readonly int ERR_CHANNEL_INVALID = (DevErrorCode + 5);
        public static readonly int InvalidFunction = (DevErrorCode + 6);
        public static readonly int InitInterruptFailed = (DevErrorCode + 7);
        public static readonly int FreqMeasurementFailed = (DevErrorCode + 8);
        public static readonly int InvalidParam = (DevErrorCode + 9);

        /// <summary>
        /// FIFO and acquisition codes continue the same sequence as 310 through 313. Apart from the
        /// pair at 300, no two names in the block share a value.
        /// </summary>
        public static readonly int FIFO_NotReady_Err = (DevErrorCode + 10); 
        public static readonly int FIFO_Full_Err = (DevErrorCode + 11);
        public static readonly int FIFO_DataFail_Err = (DevErrorCode + 12);
        public static readonly int Acq_Stop_Err = (DevErrorCode + 13);

        /// <summary>
        /// The handle is passed by reference, so the native call can write the opened handle into
        /// the caller's int. That value is then passed by value to every later import.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int ADAMDrvOpen(ref int handle);
        /// <summary>
        /// Also passed by reference, so the native side may update the caller's variable while
        /// releasing the handle.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int ADAMDrvClose(ref int handle);

        //system function
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int SYS_GetADAM5550ARMFWVer(int handle, out float o_sValue);

        /// <summary>
        /// Reports a 16-bit version value, while the firmware query just above fills a float.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int SYS_GetCPLDVer(int handle, out ushort o_sValue);

        /// <summary>
        /// Takes no slot argument, so it reports one value for the unit as a whole rather than for
        /// a single module.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int SYS_GetNodeID(int handle, out ushort o_usNodeID);

        /// <summary>
        /// Per-slot query; the identifier arrives as a ushort through the out parameter.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int SYS_GetModuleID(int handle, ushort i_usSlot, out ushort o_usModuleID);
    
        /// <summary>
        /// Same slot query as SYS_GetModuleID, with one more out value typed as a 32-bit int.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int SYS_GetModuleID_EX(int handle, ushort i_usSlot, out ushort o_usModuleID, out int o_usOrder);

        /// <summary>
        /// Its flag arrives as a signed 16-bit integer rather than a bool, so callers test the
        /// integer value.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int SYS_WaitForADAM5550IOUpdate(int handle, ushort i_usSlot, out Int16 o_iflag);
   
        //DIO function

        //DI function
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int DI_GetValue(int handle,
                                       ushort i_usSlot, 
                                       ushort i_usChannel,  
                                       out bool o_bValue);
        /// <summary>
        /// Reads a whole slot in one call into a single 32-bit word, where DI_GetValue returns one
        /// bool per channel.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int DI_GetValues(int handle,
                                       ushort i_usSlot, 
                                       out uint o_dwValue);
        /// <summary>
        /// Returns a 16-bit status word for the slot, separate from the int the call itself
        /// returns.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int DIO_GetUniversalStatus(int handle,
                                              ushort i_usSlot,
                                              out ushort o_dwStatus);
        /// <summary>
        /// The channel count comes back as a ushort per slot; DO_GetChannelTotal below is the
        /// output-side counterpart.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int   DI_GetChannelTotal(int handle, 
                                       ushort i_usSlot, 
                                       out ushort o_iChannels);
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int   DO_GetChannelTotal(int handle, 
                                       ushort i_usSlot, 
                                       out ushort o_iChannels); 
        //DO function
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int DO_SetValues(int handle,
                                        ushort i_usSlot,
                                        uint i_dwValue);

        /// <summary>
        /// Under default marshaling, a bool crosses the boundary as a 4-byte Win32 BOOL. The same
        /// holds for every bool and out bool parameter in this class, so the native side sees an
        /// int-sized value.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int DO_SetValue(int handle,
                                      ushort i_usSlot,
                                      ushort i_usChannel,
                                      bool i_bValue);

        //AI function
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int AI_GetValue(int handle, 
                                       ushort i_usSlot, 
                                       ushort i_usChannel,  
                                       out float o_sValue);
        /// <summary>
        /// float is blittable, so the runtime pins the caller's array and the native side writes
        /// straight into it. No length travels with the array, so it must already be large enough
        /// for everything the native call writes; AI_GetChannelTotal gives the slot's channel
        /// count.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int AI_GetValues(int handle,
                                    ushort i_usSlot,
                                    [Out] float[] o_fValue);

        /// <summary>
        /// Per-slot analog input count, the figure callers have at hand for sizing the float arrays
        /// passed to AI_GetValues.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int AI_GetChannelTotal(int handle, 
                                                ushort i_usSlot, 
                                                out ushort o_iChannels);
        /// <summary>
        /// The range comes back as a raw code byte; AI_SetInputRange accepts that same byte type,
        /// so a value read here can be written back unchanged.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int AI_GetInputRange(int handle, 
                                                ushort i_usSlot, 
                                                ushort i_usChannel, 
                                                out byte o_byRangeCode);

        /// <summary>
        /// Sets one channel's range code. The same slot and channel pair that AI_GetInputRange
        /// reads addresses it here.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int AI_SetInputRange(int handle,
                                        ushort i_usSlot,
                                        ushort i_usChannel,
                                        byte i_byRangeCode);

        //Channel enable and disable
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int AI_GetChannelEnabled(int handle,
                                             ushort i_usSlot,
                                             [Out] bool[] i_bEnabled);

        /// <summary>
        /// bool is not blittable, so a bool[] is copied through a temporary native buffer of 4-byte
        /// BOOLs. Without [Out] the copy runs in only, which suits this setter;
        /// AI_GetChannelEnabled above needs [Out], or its results would never be copied back into
        /// the caller's array.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int AI_SetChannelEnabled(int handle,
                                             ushort i_usSlot,
                                             bool[] i_bEnabled);

        //AO function
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int AO_GetChannelTotal(int handle, 
                                                ushort i_usSlot, 
                                                out ushort o_iChannels);

        /// <summary>
        /// The output range is exchanged as a raw code byte, in the same way as the analog input
        /// range calls.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int AO_GetOutputRange(int handle, 
                                             ushort i_usSlot, 
                                             ushort i_usChannel, 
                                             out byte o_byRange);
        /// <summary>
        /// Writes the range code byte for one output channel.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int AO_SetOutputRange(int handle, 
                                             ushort i_usSlot, 
                                             ushort i_usChannel, 
                                             byte i_byRange);

        /// <summary>
        /// Reads one output channel's value back into a float.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int AO_GetValue(int handle, 
                                       ushort i_usSlot, 
                                       ushort i_usChannel,  
                                       out float o_sValue);
        /// <summary>
        /// The array is pinned and filled in place, as in AI_GetValues, and carries no length, so
        /// the caller sizes it beforehand.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int AO_GetValues(int handle,
                                    ushort i_usSlot,
                                    [Out] float[] o_fValue);

        /// <summary>
        /// Single is the same type as float, so this matches the float used by AO_GetValue.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int AO_SetValue(int handle,
                                    ushort i_usSlot,
                                    ushort i_usChannel,  
                                    Single o_sValue);

        /// <summary>
        /// Has no [Out], but float is blittable, so the array is still pinned rather than copied
        /// and the native side reads the caller's elements directly. It must hold every element the
        /// native call reads.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int AO_SetValues(int handle, 
                                        ushort i_usSlot, 
                                        float[] o_fValue);

        //Module info
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int SYS_GetModuleName(int handle,
                                          ushort i_usSlot,
                                          [Out] byte[] o_szName);

        //Counter function
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int CNT_GetValue(int handle, 
                                        ushort i_usSlot, 
                                        ushort i_usChannel,  
                                        out UInt32 o_sValue);
        /// <summary>
        /// Returns no data, so only the int status shows whether the clear succeeded.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int CNT_ClearValue(int handle, 
                                        ushort i_usSlot, 
                                        ushort i_usChannel);
        /// <summary>
        /// The counter range is a per-channel code byte, paired with CNT_SetRange.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int CNT_GetRange(int handle, 
                                        ushort i_usSlot, 
                                        ushort i_usChannel,  
                                        out byte o_sValue);
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int CNT_SetRange(int handle, 
                                        ushort i_usSlot, 
                                        ushort i_usChannel,  
                                        byte i_sValue);
        /// <summary>
        /// The filter is set per slot rather than per channel, unlike most counter settings around
        /// it.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int CNT_GetFilter(int handle,
                                        ushort i_usSlot,
                                        out UInt32 o_sValue);
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int CNT_SetFilter(int handle,
                                        ushort i_usSlot,
                                        UInt32 i_sValue);
        /// <summary>
        /// The startup value is a 32-bit unsigned value per channel, the same width as the count
        /// from CNT_GetValue.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int CNT_GetStartup(int handle,
                                        ushort i_usSlot,
                                        ushort i_usChannel,
                                        out UInt32 o_sValue);
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int CNT_SetStartup(int handle,
                                        ushort i_usSlot,
                                        ushort i_usChannel,
                                        UInt32 i_sValue);
        /// <summary>
        /// Per-channel state as a bool, marshaled as a 4-byte BOOL.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int CNT_GetState(int handle, 
                                        ushort i_usSlot, 
                                        ushort i_usChannel,  
                                        out bool o_sValue);
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int CNT_SetState(int handle, 
                                        ushort i_usSlot, 
                                        ushort i_usChannel,  
                                        bool i_sValue);
        /// <summary>
        /// The overflow flag is read here and reset by the separate CNT_ClearOverflow call.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int CNT_GetOverflow(int handle, 
                                        ushort i_usSlot, 
                                        ushort i_usChannel,  
                                        out bool o_sValue);
        /// <summary>
        /// Takes no value; it only resets the flag that CNT_GetOverflow reads.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int CNT_ClearOverflow(int handle, 
                                        ushort i_usSlot, 
                                        ushort i_usChannel);
        /// <summary>
        /// The alarm flag follows the same read-then-clear pairing as the overflow flag.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int CNT_GetAlarmFlag(int handle, 
                                        ushort i_usSlot, 
                                        ushort i_usChannel,  
                                        out bool o_sValue);
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int CNT_ClearAlarmFlag(int handle, 
                                        ushort i_usSlot, 
                                        ushort i_usChannel);
        /// <summary>
        /// The alarm settings come in getter and setter pairs, each addressing one slot and
        /// channel: type and map as bytes, enable as a bool, and the limit as a 32-bit unsigned
        /// value.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int CNT_GetAlarmType(int handle, 
                                        ushort i_usSlot, 
                                        ushort i_usChannel,  
                                        out byte o_sValue);
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int CNT_SetAlarmType(int handle, 
                                        ushort i_usSlot, 
                                        ushort i_usChannel,  
                                        byte i_sValue);
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int CNT_GetAlarmEnable(int handle, 
                                        ushort i_usSlot, 
                                        ushort i_usChannel,  
                                        out bool o_sValue);
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int CNT_SetAlarmEnable(int handle, 
                                        ushort i_usSlot, 
                                        ushort i_usChannel,  
                                        bool i_sValue);
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int CNT_GetAlarmMap(int handle, 
                                        ushort i_usSlot, 
                                        ushort i_usChannel,  
                                        out byte o_sValue);
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int CNT_SetAlarmMap(int handle, 
                                        ushort i_usSlot, 
                                        ushort i_usChannel,  
                                        byte i_sValue);
        /// <summary>
        /// The limit is UInt32, the same width as the count that CNT_GetValue returns.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int CNT_GetAlarmLimit(int handle, 
                                        ushort i_usSlot, 
                                        ushort i_usChannel,  
                                        out UInt32 o_sValue);
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int CNT_SetAlarmLimit(int handle, 
                                        ushort i_usSlot, 
                                        ushort i_usChannel,  
                                        UInt32 i_sValue);
        /// <summary>
        /// Per-channel counter DO state as a bool; CNT_GetDoValues below reads the slot's states as
        /// a single byte.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int CNT_GetDoValue(int handle, 
                                        ushort i_usSlot, 
                                        ushort i_usChannel,  
                                        out bool o_sValue);
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int CNT_SetDoValue(int handle, 
                                        ushort i_usSlot, 
                                        ushort i_usChannel,  
                                        bool i_sValue);
        /// <summary>
        /// Whole-slot form, packing the slot's DO state into one byte instead of calling once per
        /// channel.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int CNT_GetDoValues(int handle, 
                                        ushort i_usSlot,  
                                        out byte o_sValue);
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int CNT_SetDoValues(int handle, 
                                        ushort i_usSlot,  
                                        byte i_sValue);
        /// <summary>
        /// Addressed by a start address and a length rather than by slot and channel. The byte
        /// array carries no size of its own across the boundary, so it must be large enough for the
        /// range requested.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int SYS_GetKwMbData(int handle, 
                                        UInt32 i_dwStartAddr, 
                                        UInt32 i_dwLength, [Out] byte[] o_byValues);
        /// <summary>
        /// Write counterpart of SYS_GetKwMbData. Here the array is pinned and read in place, so it
        /// must cover the requested length.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int SYS_SetKwMbData(int handle, 
                                        UInt32 i_dwStartAddr, 
                                        UInt32 i_dwLength, byte[] i_byValues);
        /// <summary>
        /// The acquisition time is one 32-bit unsigned value per slot, paired with
        /// CNT_SetFreqAcqTime.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int CNT_GetFreqAcqTime(int handle, 
                                        ushort i_usSlot,  
                                        out UInt32 o_sValue);
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int CNT_SetFreqAcqTime(int handle, 
                                        ushort i_usSlot,  
                                        UInt32 i_sValue);
        /// <summary>
        /// Reads a single byte addressed by slot and channel.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int DEBUG_GetRegValue(int handle, 
                                        ushort i_usSlot,
                                        ushort i_usChannel,  
                                        out byte o_byValue);
        /// <summary>
        /// Writes a single byte to the same slot and channel address that DEBUG_GetRegValue reads.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int DEBUG_SetRegValue(int handle, 
                                        ushort i_usSlot,
                                        ushort i_usChannel,  
                                        byte i_byValue);

        //ODM17S function
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int ODM17S_GetRange(int handle, 
                                                 ushort i_usSlot,  
                                                 out byte o_sValue);
        /// <summary>
        /// Per-slot code byte, the write counterpart of ODM17S_GetRange.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int ODM17S_SetRange(int handle, 
                                                 ushort i_usSlot,  
                                                 byte i_sValue);
        /// <summary>
        /// The mode is exchanged as a per-slot byte, in the same way as the range.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int ODM17S_GetMode(int handle, 
                                                ushort i_usSlot,
                                                out byte o_sValue);
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int ODM17S_SetMode(int handle, 
                                                ushort i_usSlot,
                                                byte i_sValue);
        /// <summary>
        /// The trigger total is a per-slot ushort with a matching setter.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int ODM17S_GetTrigTotal(int handle,
                                                    ushort i_usSlot,
                                                    out ushort o_usValue);
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int ODM17S_SetTrigTotal(int handle,
                                                    ushort i_usSlot,
                                                    ushort i_usValue);
        /// <summary>
        /// The sample rate is a per-slot ushort with a matching setter.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int ODM17S_GetSampleRate(int handle,
                                                    ushort i_usSlot,
                                                    out ushort o_usValue);
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int ODM17S_SetSampleRate(int handle,
                                                    ushort i_usSlot,
                                                    ushort i_usValue);
        /// <summary>
        /// Per-slot ushort count, the write counterpart of ODM17S_SetEnableChannelTotal.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int ODM17S_GetEnableChannelTotal(int handle,
                                                    ushort i_usSlot,
                                                    out ushort o_usValue);
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int ODM17S_SetEnableChannelTotal(int handle,
                                                    ushort i_usSlot,
                                                    ushort i_usValue);
        /// <summary>
        /// Start and stop carry only the slot, with no value or output besides the int status.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int ODM17S_SetStart(int handle,
                                                    ushort i_usSlot);
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int ODM17S_SetStop(int handle,
                                                    ushort i_usSlot);
        /// <summary>
        /// ushort is blittable, so the array is pinned and filled in place. No length is passed, so
        /// the caller must size the array beforehand for everything the native call writes.
        /// </summary>
        [DllImport("ads5550dio.dll", SetLastError = true)]
        public static extern int ODM17S_GetFifoData(int handle,
                                                    ushort i_usSlot,
                                                    [Out] ushort[] o_usValue);
    }
}
