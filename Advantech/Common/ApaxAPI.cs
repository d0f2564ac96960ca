/*
 * Exposes the exported functions of one native library to managed code as static extern methods,
 * alongside a table of integer status values. Each call goes straight to the export with the same
 * name, since no EntryPoint is given, and returns an int status that the native side defines.
 * Outputs come back through out parameters or through arrays the caller allocates. ADAMDrvOpen and
 * ADAMDrvClose take the handle by ref, so the native side can write the caller's variable; every
 * other function takes it by value, so a caller keeps one handle variable and passes it to each
 * later call.
 */
using System.Runtime.InteropServices;


namespace Advantech.Common
{
    /// <summary>
    /// The class holds only constants and extern declarations and has no instance state, so every
    /// member is called through the type name and no ApaxAPI object is ever needed.
    /// </summary>
    public class ApaxAPI
    {

        /// <summary>
        /// This has to be const, not static readonly, because DllImport attribute arguments must be
        /// compile-time constants. The runtime resolves this name through its normal library search
        /// on the first call to any import, so a missing DLL shows up as DllNotFoundException at
        /// that call rather than when the class loads.
        /// </summary>
        private const string KernelDll = "ADSDIO.dll";

        //-C- Common Error Code  ---------------------------------------------------------
        public static readonly int ERR_ApiException = -999999;

        /// <summary>
        /// These codes are static readonly rather than const, so they cannot be used as case labels
        /// in a switch; compare them with == instead. ERR_ApiException, declared above, sits far
        /// below zero and outside the 300-based block, so it never equals any code derived from
        /// DevErrorCode.
        /// </summary>
        public static readonly int ERR_SUCCESS = 0;

        //-E- Error Code ------------------------------------------------------------------
        public static readonly int DevErrorCode = 300;
        /// <summary>
        /// Static field initializers run in textual order, so DevErrorCode must stay declared above
        /// this block. If it were moved below, every derived code would be computed from 0 instead
        /// of 300. The block starts at the base itself, so ERR_MALLOC_FAILED is 300.
        /// </summary>
        public static readonly int ERR_MALLOC_FAILED = DevErrorCode;
        public static readonly int ERR_MAPADDR_FAILED = DevErrorCode + 1;
        public static readonly int ERR_HANDLE_INVALID = DevErrorCode + 2;
        public static readonly int ERR_MODULE_INVALID = DevErrorCode + 3;
        public static readonly int ERR_SLOT_INVALID = DevErrorCode + 4;
        /// <summary>
        /// Worked value: 300 + 5 = 305.
        /// </summary>
        public static readonly int ERR_CHANNEL_INVALID = DevErrorCode + 5;
        public static readonly int ERR_FUNC_INVALID = DevErrorCode + 6;
        public static readonly int ERR_INTRINIT_FAILED = DevErrorCode + 7;
        public static readonly int ERR_FREQMEASU_FAILED = DevErrorCode + 8;
        public static readonly int ERR_PARAM_INVALID = DevErrorCode + 9;
        /// <summary>
        /// The three FIFO codes run consecutively as 310, 311 and 312.
        /// </summary>
        public static readonly int ERR_FIFO_NOTREADY = DevErrorCode + 10;
        public static readonly int ERR_FIFO_FULL = DevErrorCode + 11;
        public static readonly int ERR_FIFO_DATAFAILED = DevErrorCode + 12;
        /// <summary>
        /// Offsets run without gaps from 0 to 13, so this one ends that run at 313. The next
        /// constant jumps to an offset of 20.
        /// </summary>
        public static readonly int ERR_ACQSTOP_FAILED = DevErrorCode + 13;
        /// <summary>
        /// 300 + 20 = 320. No name in this class is given to 314 through 319, so a status in that
        /// gap has no matching constant here.
        /// </summary>
        public static readonly int ERR_DEVICE_NON = DevErrorCode + 20;
        public static readonly int ERR_ACCESS_DENIED = DevErrorCode + 21;
        public static readonly int ERR_LENGTH_INVALID = DevErrorCode + 22;
        public static readonly int ERR_CONFIG_FAILED = DevErrorCode + 23;
        public static readonly int ERR_DSPFLAG_INVALID = DevErrorCode + 24;
        public static readonly int ERR_INTERNAL_FAILED = DevErrorCode + 25;
        /// <summary>
        /// 300 + 26 = 326, which is the last value in the consecutive run from 320.
        /// </summary>
        public static readonly int ERR_TIMEOUT = DevErrorCode + 26;
        /// <summary>
        /// 300 + 90 = 390, well above the others. No constant here covers 327 through 389.
        /// </summary>
        public static readonly int ERR_COMMAND_FAILED = DevErrorCode + 90;

        //-C- API Functions List ---------------------------------------------------------

        // 1. Driver Functions
        [DllImport(KernelDll, SetLastError = true)]
        public static extern int ADAMDrvOpen(ref int handle);

        /// <summary>
        /// Like ADAMDrvOpen, this takes the handle by ref, so the native call can change the
        /// caller's variable. After the call, the caller should not assume the variable still holds
        /// the value it passed in.
        /// </summary>
        [DllImport(KernelDll, SetLastError = true)]
        public static extern int ADAMDrvClose(ref int handle);

        // 2. SYS functions
        [DllImport(KernelDll, SetLastError = true)]
        public static extern int SYS_SetActMsgPeriod(int handle, ushort i_usSlot, uint i_dwPeriod);

        /// <summary>
        /// This one takes a 32-bit slot mask in place of the single ushort slot that the
        /// neighbouring calls use.
        /// </summary>
        [DllImport(KernelDll, SetLastError = true)]
        public static extern int OUT_FlushBufValues(int handle, uint i_dwSlotMask);

        /// <summary>
        /// A C# bool in a DllImport signature without MarshalAs is marshaled as a 4-byte Win32
        /// BOOL: false is sent as 0, and on the way back any nonzero value reads as true. The same
        /// holds for every bool and out bool in this class.
        /// </summary>
        [DllImport(KernelDll, SetLastError = true)]
        public static extern int OUT_SetSaftyEnable(int handle, ushort i_wSlot, bool i_bEnable);

        /// <summary>
        /// Because this out bool is marshaled as a 4-byte BOOL, the native side writes 4 bytes,
        /// which are then converted into the caller's bool.
        /// </summary>
        [DllImport(KernelDll, SetLastError = true)]
        public static extern int OUT_GetSaftyEnable(int handle, ushort i_wSlot, out bool i_bEnable);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int SYS_GetModuleID(int handle, ushort i_usSlot, out uint o_dwModuleID);

        /// <summary>
        /// This matches SYS_GetModuleID but adds a second output, which is a signed int rather than
        /// a uint.
        /// </summary>
        [DllImport(KernelDll, SetLastError = true)]
        public static extern int SYS_GetModuleID_EX(int handle, ushort i_usSlot, out uint o_dwModuleID, out int o_usOrder);

        /// <summary>
        /// [Out] makes the marshaller copy the native writes back into the array. The caller must
        /// allocate the array before the call, because the signature passes no length and the
        /// native side alone decides how many bytes it writes.
        /// </summary>
        [DllImport(KernelDll, SetLastError = true)]
        public static extern int SYS_GetSlotInfo(int handle, ushort i_usSlot, [Out] byte[] o_stSlotInfo);

        /// <summary>
        /// The length travels separately in i_dwLength, and the marshaller never compares it with
        /// o_dwRawData.Length. The array must therefore be at least as large as what the native
        /// side fills for that length.
        /// </summary>
        [DllImport(KernelDll, SetLastError = true)]
        public static extern int SYS_GetRawData(int handle, uint i_dwStart, uint i_dwLength, [Out] byte[] o_dwRawData);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int SYS_SetDownloadMode(int handle, ushort i_usSlot);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int SYS_SetLocateModule(int handle, ushort i_usSlot, ushort i_wTimes);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int SYS_SetDownloadStart(int handle, ushort i_usSlot);

        /// <summary>
        /// i_wDataLen is passed independently of i_byData, and the marshaller does not check that
        /// it fits. It must not exceed i_byData.Length. With no [Out], the array's marshaling
        /// direction defaults to in.
        /// </summary>
        [DllImport(KernelDll, SetLastError = true)]
        public static extern int SYS_SetDownloadPacket(int handle, ushort i_usSlot, ushort i_wSequence, ushort i_wDataLen, byte[] i_byData);

        /// <summary>
        /// One uint is returned for the whole handle instead of per slot; the native side defines
        /// the meaning of each bit.
        /// </summary>
        [DllImport(KernelDll, SetLastError = true)]
        public static extern int SYS_GetAllSlotErrorFlag(int handle, out uint o_wError);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int SYS_SetInnerTimeout(int handle, ushort i_wTimeout);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int SYS_SetDspChannelFlag(int handle, ushort i_wFlag);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int SYS_GetDspChannelFlag(int handle, out ushort o_wFlag);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int SYS_GetFpgaVersion(int handle, out uint o_dwVer);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int SYS_SetCommLock(int handle, ushort i_wLock);

        /// <summary>
        /// All five parameters go in by value, so the only thing this call returns is its int
        /// status.
        /// </summary>
        [DllImport(KernelDll, SetLastError = true)]
        public static extern int SYS_SetCmdWriteRead(int handle, ushort i_usSlot, ushort i_wMsgType, uint i_dwPara1, uint i_dwPara2, uint i_dwPara3, uint i_dwPara4, uint i_dwPara5);

        /// <summary>
        /// Neither array length is fixed by the signature. The [In] array must hold every element
        /// the native side reads, and the [Out] array must hold every element it writes.
        /// </summary>
        [DllImport(KernelDll, SetLastError = true)]
        public static extern int TOOL_SetCmdWrite5Read10(int handle, ushort i_usSlot, ushort i_wMsgType, [In] uint[] i_dwParam0To4, [Out] uint[] o_dwParam0To9);

        /// <summary>
        /// This has the same shape as SYS_SetCmdWriteRead, with five uint values by value and only
        /// the int status coming back.
        /// </summary>
        [DllImport(KernelDll, SetLastError = true)]
        public static extern int TOOL_SetCmdWriteReadRet(int handle, ushort i_usSlot, ushort i_wMsgType, uint i_dwParam0, uint i_dwParam1, uint i_dwParam2, uint i_dwParam3, uint i_dwParam4);

        /// <summary>
        /// Because SetLastError is true, Marshal.GetLastWin32Error returns the code captured after
        /// this or any other import here. Read it straight after the call, before another P/Invoke
        /// call on the same thread replaces it.
        /// </summary>
        [DllImport(KernelDll, SetLastError = true)]
        public static extern int SYS_GetVersion(int handle, out uint o_dwVersion);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int SYS_SetHeartbeatRun(int handle, bool i_bRun);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int SYS_GetHeartbeatRun(int handle, out bool o_bRun);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int SYS_SetAppAHeartbeat(int handle);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int SYS_GetAppAStatus(int handle, out bool o_bAlive);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int SYS_SetAppBHeartbeat(int handle);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int SYS_GetAppBStatus(int handle, out bool o_bAlive);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int SYS_SetGlobalHeartbeat(int handle);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int SYS_GetGlobalStatus(int handle, out ushort o_wStatus);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int SYS_GetGlobalMachineID(int handle, out ushort o_wID);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int SYS_GetGlobalActive(int handle, out ushort o_wActive);
        //! DIO functions -----------------------------------------------------------
        [DllImport(KernelDll, SetLastError = true)]
        public static extern int DIO_GetValue(int handle, ushort i_usSlot, ushort i_usChannel, out bool o_bValue);

        /// <summary>
        /// The channel states come back as two separate 32-bit words. Which channel maps to which
        /// bit is defined by the native side.
        /// </summary>
        [DllImport(KernelDll, SetLastError = true)]
        public static extern int DIO_GetValues(int handle, ushort i_usSlot, out uint o_dwHighValue, out uint o_dwLowValue);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int DIO_GetSaftyValues(int handle, ushort i_usSlot, out uint o_dwHighValue, out uint o_dwLowValue);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int DO_SetValue(int handle, ushort i_usSlot, ushort i_usChannel, bool i_bValue);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int DO_SetValues(int handle, ushort i_usSlot, uint i_dwHighValue, uint i_dwLowValue);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int DIO_SetSaftyValues(int handle, ushort i_usSlot, uint i_dwHighValue, uint i_dwLowValue);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int DO_BufValues(int handle, ushort i_usSlot, uint i_dwHighValue, uint i_dwLowValue);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int DI_SetFilters(int handle, ushort i_usSlot, uint i_dwHighMask, uint i_dwLowMask, uint i_dwValue);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int DI_GetFilters(int handle, ushort i_usSlot, out uint o_dwHighMask, out uint o_dwLowMask, out uint o_dwValue);

        //! AIO functions -----------------------------------------------------------

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int AIO_GetValue(int handle, ushort i_usSlot, ushort i_usChannel, out ushort o_wValue);

        /// <summary>
        /// No channel count is passed here, so the caller's array must already be large enough for
        /// every value the native side writes for that slot.
        /// </summary>
        [DllImport(KernelDll, SetLastError = true)]
        public static extern int AIO_GetValues(int handle, ushort i_usSlot, [Out] ushort[] o_wValues);

        /// <summary>
        /// The count goes in i_wChannelTotal. The array must hold at least that many ushort
        /// elements, for example at least 8 when the count is 8.
        /// </summary>
        [DllImport(KernelDll, SetLastError = true)]
        public static extern int AO_GetSaftyValues(int handle, ushort i_usSlot, ushort i_wChannelTotal, [Out] ushort[] o_wValues);

        /// <summary>
        /// Status comes back as one byte per array element, in an array the caller allocates ahead
        /// of time with no length passed.
        /// </summary>
        [DllImport(KernelDll, SetLastError = true)]
        public static extern int AIO_GetChannelStatus(int handle, ushort i_usSlot, [Out] byte[] o_byValues);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int AO_SetValue(int handle, ushort i_usSlot, ushort i_usChannel, ushort i_wValue);

        /// <summary>
        /// The mask and the ushort array are passed with no element count. Since there is no [Out]
        /// on the array, it is only marshaled in.
        /// </summary>
        [DllImport(KernelDll, SetLastError = true)]
        public static extern int AO_SetSaftyValues(int handle, ushort i_usSlot, uint i_dwMask, ushort[] i_wValues);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int AO_BufValues(int handle, ushort i_usSlot, uint i_dwMask, ushort[] i_wValues);

        /// <summary>
        /// The array must hold at least i_wChannelTotal range values, because the count and the
        /// array are passed separately.
        /// </summary>
        [DllImport(KernelDll, SetLastError = true)]
        public static extern int AIO_SetRanges(int handle, ushort i_usSlot, ushort i_wChannelTotal, ushort[] i_wRanges);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int AI_SetChannelMask(int handle, ushort i_usSlot, uint i_dwMask);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int AI_SetIntegrationTime(int handle, ushort i_usSlot, uint i_dwIntegration);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int AO_GetStartupValues(int handle, ushort i_usSlot, ushort i_wChannelTotal, [Out] ushort[] o_wValues);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int AO_SetStartupValues(int handle, ushort i_usSlot, ushort i_wChannelTotal, ushort[] i_wValues);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int AO_SetCalibrationMode(int handle, ushort i_usSlot);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int AI_SetAutoCalibration(int handle, ushort i_usSlot);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int AIO_SetZeroCalibration(int handle, ushort i_usSlot, ushort i_wChannel, ushort i_wType);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int AIO_SetSpanCalibration(int handle, ushort i_usSlot, ushort i_wChannel, ushort i_wType);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int AI_SetChValOffset(int handle, ushort i_usSlot, ushort i_wChannel, uint i_dwVal);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int AI_SetBurnoutFunEnable(int handle, ushort i_usSlot, uint i_dwEnableMask);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int AI_SetCjcInitValRecord(int handle, ushort i_usSlot);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int AI_SetThermoCalibration(int handle, ushort i_usSlot);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int AI_SetBurnoutValue(int handle, ushort i_usSlot, uint i_dwValue);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int AI_GetChValOffset(int handle, ushort i_usSlot, ushort i_wChannel, out uint o_dwVal);

        /// <summary>
        /// The two outputs have different widths: a 4-byte uint and a single byte.
        /// </summary>
        [DllImport(KernelDll, SetLastError = true)]
        public static extern int AI_GetCjcValue(int handle, ushort i_usSlot, out uint o_dwVal, out byte o_byStatus);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int AI_GetBurnoutFunEnable(int handle, ushort i_usSlot, out uint o_dwEnableMask);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int AI_GetBurnoutValue(int handle, ushort i_usSlot, out uint o_dwVal);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int AI_GetSampleRate(int handle, ushort i_usSlot, out uint o_dwRate);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int AI_SetSampleRate(int handle, ushort i_usSlot, uint i_dwRate);

        //! CNT functions -----------------------------------------------------------
        [DllImport(KernelDll, SetLastError = true)]
        public static extern int CNT_GetValue(int handle, ushort i_usSlot, ushort i_usChannel, out uint o_dwValue);

        /// <summary>
        /// Each uint element is 4 bytes, and the caller sizes the array with no count given to the
        /// native side.
        /// </summary>
        [DllImport(KernelDll, SetLastError = true)]
        public static extern int CNT_GetValues(int handle, ushort i_usSlot, [Out] uint[] o_dwValues);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int CNT_ClearValues(int handle, ushort i_usSlot, uint i_dwMask);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int CNT_SetRanges(int handle, ushort i_usSlot, ushort i_wChannelTotal, ushort[] i_wRanges);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int CNT_GetChannelMask(int handle, ushort i_usSlot, out uint o_dwMask);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int CNT_SetChannelMask(int handle, ushort i_usSlot, uint i_dwMask);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int CNT_GetFilter(int handle, ushort i_usSlot, out uint o_dwValue);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int CNT_SetFilter(int handle, ushort i_usSlot, uint i_dwValue);

        /// <summary>
        /// Despite the o_w prefix, the array is uint, so each element takes 4 bytes; with
        /// i_wChannelTotal = 8 the native side writes 32 bytes. The array length must be at least
        /// i_wChannelTotal.
        /// </summary>
        [DllImport(KernelDll, SetLastError = true)]
        public static extern int CNT_GetStartupValues(int handle, ushort i_usSlot, ushort i_wChannelTotal, [Out] uint[] o_wValues);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int CNT_SetStartupValues(int handle, ushort i_usSlot, ushort i_wChannelTotal, uint[] i_wValues);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int CNT_ClearOverflows(int handle, ushort i_usSlot, uint i_dwMask);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int CNT_ClearAlarmFlags(int handle, ushort i_usSlot, uint i_dwMask);

        /// <summary>
        /// Despite the i_ prefix, i_dwAlarmFlags is an out parameter, so the call writes it and the
        /// caller reads it.
        /// </summary>
        [DllImport(KernelDll, SetLastError = true)]
        public static extern int CNT_GetAlarmFlags(int handle, ushort i_usSlot, out uint i_dwAlarmFlags);

        /// <summary>
        /// The marshaller maps arguments by position only, so this order must match the native
        /// export exactly. It returns seven outputs: the bools as 4-byte BOOL, the bytes as 1 byte
        /// each, and the uints as 4 bytes each.
        /// </summary>
        [DllImport(KernelDll, SetLastError = true)]
        public static extern int CNT_GetAlarmConfig(int handle, ushort i_usSlot, ushort i_usAlarmIndex, out bool o_bEnable,
            out bool o_bAutoReloadEn, out byte o_byType, out byte o_byMappingCh, out uint o_dwLimitValue, out byte o_byDoType,
            out uint o_dwDoPulseWidth);

        /// <summary>
        /// This mirrors CNT_GetAlarmConfig with the same argument order, but every value is passed
        /// in by value.
        /// </summary>
        [DllImport(KernelDll, SetLastError = true)]
        public static extern int CNT_SetAlarmConfig(int handle, ushort i_usSlot, ushort i_usAlarmIndex, bool i_bEnable,
            bool i_bAutoReloadEn, byte i_byType, byte i_byMappingCh, uint i_dwLimitValue, byte i_byDoType, uint i_dwDoPulseWidth);

        /// <summary>
        /// There are four outputs: one bool marshaled as BOOL, followed by three single bytes.
        /// </summary>
        [DllImport(KernelDll, SetLastError = true)]
        public static extern int CNT_GetGateConfig(int handle, ushort i_usSlot, ushort i_usChannel, out bool o_bEnable,
            out byte o_byTriggerMode, out byte o_byGateActiveType, out byte o_byMappingGate);

        /// <summary>
        /// This is the by-value counterpart of CNT_GetGateConfig, with its arguments in the same
        /// order.
        /// </summary>
        [DllImport(KernelDll, SetLastError = true)]
        public static extern int CNT_SetGateConfig(int handle, ushort i_usSlot, ushort i_usChannel, bool i_bEnable,
            byte i_byTriggerMode, byte i_byGateActiveType, byte i_byMappingGate);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int CNT_GetCntTypeConfig(int handle, ushort i_usSlot, ushort i_usChannel, out bool o_bRepeat, out bool o_bReload);

        /// <summary>
        /// Both bools are sent as 4-byte BOOL values, where 0 means false.
        /// </summary>
        [DllImport(KernelDll, SetLastError = true)]
        public static extern int CNT_SetCntTypeConfig(int handle, ushort i_usSlot, ushort i_usChannel, bool i_bRepeat, bool i_bReload);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int CNT_GetChannelStatus(int handle, ushort i_usSlot, [Out] byte[] o_byValues);

        /// <summary>
        /// This is one uint per slot, with no channel argument.
        /// </summary>
        [DllImport(KernelDll, SetLastError = true)]
        public static extern int CNT_SetFreqAcqTime(int handle, ushort i_usSlot, uint i_dwValue);

        //! PWM functions -----------------------------------------------------------

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int PWM_GetChannelMask(int handle, ushort i_usSlot, out uint o_dwMask);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int PWM_SetChannelMask(int handle, ushort i_usSlot, uint i_dwMask);

        /// <summary>
        /// The duty cycle comes back as a 4-byte single-precision float, and the frequency comes
        /// back as a uint.
        /// </summary>
        [DllImport(KernelDll, SetLastError = true)]
        public static extern int PWM_GetConfig(int handle, ushort i_usSlot, ushort i_usChannel, out uint o_dwFrequency, out float o_fDutyCycle);

        /// <summary>
        /// The float is passed by value as a 32-bit single, so any precision beyond float is lost
        /// before the call.
        /// </summary>
        [DllImport(KernelDll, SetLastError = true)]
        public static extern int PWM_SetConfig(int handle, ushort i_usSlot, ushort i_usChannel, uint i_dwFrequency, float i_fDutyCycle);

        /// <summary>
        /// The caller allocates the [Out] byte array, and it must be at least as large as what the
        /// native side writes for i_dwLength starting at i_dwStartAddr.
        /// </summary>
        [DllImport(KernelDll, SetLastError = true)]
        public static extern int SYS_GetKwMbData(int handle, uint i_dwStartAddr, uint i_dwLength, [Out] byte[] o_byValues);

        /// <summary>
        /// i_dwLength is not checked against i_byValues.Length, so it must not exceed the array
        /// length. The array is marshaled in only.
        /// </summary>
        [DllImport(KernelDll, SetLastError = true)]
        public static extern int SYS_SetKwMbData(int handle, uint i_dwStartAddr, uint i_dwLength, byte[] i_byValues);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int SYS_GetRUNLED(int handle, out bool o_bRUNLED);

        /// <summary>
        /// The bool is marshaled as a 4-byte BOOL, like every other bool in this class.
        /// </summary>
        [DllImport(KernelDll, SetLastError = true)]
        public static extern int SYS_SetRUNLED(int handle, bool i_bRUNLED);

        [DllImport(KernelDll, SetLastError = true)]
        public static extern int SYS_GetERRLED(int handle, out bool o_bERRLED);

        /// <summary>
        /// This mirrors SYS_GetERRLED, with the same BOOL marshaling of the bool.
        /// </summary>
        [DllImport(KernelDll, SetLastError = true)]
        public static extern int SYS_SetERRLED(int handle, bool i_bERRLED);


    }
}
