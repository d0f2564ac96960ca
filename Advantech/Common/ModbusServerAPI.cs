using System;
using System.Runtime.InteropServices;



namespace Advantech.Common
{
/// <summary>
/// Thin P/Invoke wrapper over the native server library. Every entry point returns an int status.
/// MODERR_SUCCESS (0) means success, library errors are MODERR_BASE (800) plus a code, and Modbus
/// exceptions are MODEXCEPT_BASE (900) plus the exception number. For example,
/// MODERR_PARAMETER_INVALID is 805 and MODERR_MODEXCEPT_02 is 902. Callers must compare the result
/// against these constants, because none of the calls throw on failure. Since SetLastError is true,
/// Marshal.GetLastWin32Error can be read right after a call, before any other P/Invoke. Register
/// buffers are passed as char[], and a .NET char is 2 bytes, so one array element corresponds to
/// one 16-bit unit on the native side. The get functions fill the array in place through the Out
/// attribute; the array must be allocated by the caller and be at least i_iLen elements long,
/// because the native side is not told its real size.
/// </summary>
public class ModbusServerAPI
	{
		/// <summary>
		/// This DLL is resolved by the Windows loader at the first call of any extern method, not
		/// when the class loads, so a missing or wrong-bitness DLL surfaces as DllNotFoundException
		/// or BadImageFormatException at that first call. The process bitness must match the native
		/// DLL.
		/// </summary>
		private const string KernelDll = @"ADSMOD.dll";

		/// <summary>
		/// Initialize the Modbus Server API.
		/// </summary>
		/// <returns>MODERR_SUCCESS (OK), MODERR_WSASTART_FAILED (Failed)</returns>
		[DllImport(KernelDll, SetLastError = true)]
		public static extern int	MOD_Initialize();
		/// <summary>
		/// Release all of resource.
		/// </summary>
		/// <returns>MODERR_SUCCESS (OK), MODERR_WSACLEAN_FAILED (Failed)</returns>
		[DllImport(KernelDll, SetLastError = true)]
        public static extern int	MOD_Terminate ();

		/// <summary>
		/// Get the version of Modbus Server API.
		/// </summary>
		/// <returns>version</returns>
		[DllImport(KernelDll, SetLastError = true)]
        public static extern int	MOD_GetVersion();

		/// <summary>
		/// Start TCP Server for listening remote TCP Client
		/// </summary>
		/// <returns>MODERR_SUCCESS (OK)</returns>
		[DllImport(KernelDll, SetLastError = true)]
        public static extern int	MOD_StartTcpServer ();
		/// <summary>
		/// Stop TCP Server and disconnect with all of Remote Tcp Client
		/// </summary>
		/// <returns>MODERR_SUCCESS (OK), MODERR_TCPCLIENT_INVALID (Failed)</returns>
		[DllImport(KernelDll, SetLastError = true)]
        public static extern int	MOD_StopTcpServer ();
		/// <summary>
		/// Set The TCP Server thread priority.
		/// </summary>
		/// <param name="i_iPriority">
		/// PRIORITY_LOWEST
		/// PRIORITY_BELOW_NORMAL
		/// PRIORITY_NORMAL
		/// PRIORITY_ABOVE_NORMAL
		/// PRIORITY_HIGHEST
		/// PRIORITY_TIME_CRITICAL
		/// </param> 
		/// <returns>MODERR_SUCCESS (OK), MODERR_SETPRIO_FAILED (Failed)</returns>
		[DllImport(KernelDll, SetLastError = true)]
        public static extern int	MOD_SetTcpServerPriority (int i_iPriority);
		/// <summary>
		/// Enable/Disable the TCP Server that can accept the Client IP.
		/// </summary>
		/// <param name="i_bRestrict">
		/// false: Disable client IP restrict. (default disable)
		/// true:  Enable client IP restrict.
		/// </param>
		/// <returns>MODERR_SUCCESS (OK)</returns>
		[DllImport(KernelDll, SetLastError = true)]
        public static extern int	MOD_SetTcpServerClientIpRestrict (bool i_bRestrict);
		/// <summary>
		/// Get the Client IP if Client IP restriction is enable.
		/// </summary>
		/// <param name="i_iIndex">Client Number (1 - 100)</param>
		/// <param name="o_szIp">Client IP, written into this buffer (the caller gives it room for 16 characters)</param>
		/// <returns>MODERR_SUCCESS (OK)</returns>
		[DllImport(KernelDll, SetLastError = true)]
		public static extern int	MOD_GetTcpServerClientIp (int i_iIndex, System.Text.StringBuilder o_szIp);
		/// <summary>
		/// Set the Client IP if Client IP restriction is enable.
		/// </summary>
		/// <param name="i_iIndex">Client Number 1 - 100)</param>
		/// <param name="i_szIp">Client IP of String type</param>
		/// <returns>MODERR_SUCCESS (OK)</returns>
		[DllImport(KernelDll, SetLastError = true)]
		public static extern int	MOD_SetTcpServerClientIp (int i_iIndex, string i_szIp);
		/// <summary>
		/// Get the Idle time of Client.
		/// </summary>
		/// <param name="o_iIdleSec">The max Idle time of Client that can linking with Server (0: Disable timeout, Others: Timeout seconds)</param>
		/// <returns>MODERR_SUCCESS (OK)</returns>
		[DllImport(KernelDll, SetLastError = true)]
		public static extern int	MOD_GetTcpServerClientIdle (out int o_iIdleSec);
		/// <summary>
		/// Set the Idle time of Client.
		/// </summary>
		/// <param name="i_iIdleSec">The max Idle time of Client that can linking with Server (0: Disable timeout, 1 - 600: Timeout seconds)</param>
		/// <returns>MODERR_SUCCESS (OK)</returns>
		[DllImport(KernelDll, SetLastError = true)]
		public static extern int	MOD_SetTcpServerClientIdle (int i_iIdleSec);

		/// <summary>
		/// Start the RTU Server of Specified number and will listen the 
		/// specified COM port.
		/// </summary>
		/// <param name="i_iServerIndex">RTU Server index (1 - 8)</param>
		/// <param name="i_iComIndex">COM port (1 - 32)</param>
		/// <param name="i_bySlaveAddr">Slave address</param>
		/// <returns>
		/// MODERR_SUCCESS (OK), MODERR_PARAMETER_INVALID (Failed), 
		/// MODERR_THREAD_BUSY (Failed), MODERR_CREATESOCK_FAILED (Failed),
		/// MODERR_RTUCOM_INUSED (Failed)
		/// </returns>
		[DllImport(KernelDll, SetLastError = true)]
        public static extern int	MOD_StartRtuServer (int i_iServerIndex, int i_iComIndex, int i_bySlaveAddr);
		/// <summary>
		/// Stop the RTU Server of specified number.
		/// </summary>
		/// <param name="i_iServerIndex">RTU Server index (1 - 8)</param>
		/// <returns>MODERR_SUCCESS (OK), MODERR_PARAMETER_INVALID (Failed)</returns>
		[DllImport(KernelDll, SetLastError = true)]
        public static extern int	MOD_StopRtuServer (int i_iServerIndex);
		/// <summary>
		/// Set The RTU Server thread priority.
		/// </summary>
		/// <param name="i_iServerIndex">RTU Server index (1 - 8)</param>
		/// <param name="i_iPriority">
		/// PRIORITY_LOWEST
		/// PRIORITY_BELOW_NORMAL
		/// PRIORITY_NORMAL
		/// PRIORITY_ABOVE_NORMAL
		/// PRIORITY_HIGHEST
		/// PRIORITY_TIME_CRITICAL
		/// </param>
		/// <returns>MODERR_SUCCESS (OK), MODERR_SETPRIO_FAILED (Failed)</returns>
		[DllImport(KernelDll, SetLastError = true)]
        public static extern int	MOD_SetRtuServerPriority (int i_iServerIndex, int i_iPriority);
		/// <summary>
		/// Set the RTU Server RS-232 COM port setting.
		/// </summary>
		/// <param name="i_iServerIndex">RTU Server index (1 - 8)</param>
		/// <param name="i_lBaudrate">BaudRate (1200, 9600, ... etc)</param>
		/// <param name="i_iDataBits">DataBits (7, 8)</param>
		/// <param name="i_iParity">
		/// NOPARITY (0)
		/// ODDPARITY (1)
		/// EVENPARITY (2)
		/// MARKPARITY (3)
		/// SPACEPARITY (4)
		/// </param>
		/// <param name="i_iStop">
		/// ONESTOPBIT (0)
		/// TWOSTOPBITS (2)
		/// </param>
		/// <returns>MODERR_SUCCESS (OK), MODERR_PARAMETER_INVALID (Failed)</returns>
		[DllImport(KernelDll, SetLastError = true)]
		public static extern int	MOD_SetRtuServerComm (int i_iServerIndex, int i_lBaudrate, int i_iDataBits, int i_iParity, int i_iStop);
		/// <summary>
		/// Set the RTU Server R/W timeout setting.
		/// </summary>
		/// <param name="i_iServerIndex">RTU Server index (1 - 8)</param>
		/// <param name="i_iReadIntervalTimeout">時飛ぃ承近</param>
		/// <param name="i_iReadTotalTimeoutConstant">だ步丁丁０</param>
		/// <param name="i_iReadTotalTimeoutMultiplier">だ步rtユ超v0.01秒</param>
		/// <param name="i_iWriteTotalTimeoutConstant">だゅ丁丁０</param>
		/// <param name="i_iWriteTotalTimeoutMultiplier">だゅrtユ超v0.01秒</param>
		/// <returns>MODERR_SUCCESS (OK), MODERR_PARAMETER_INVALID (Failed)</returns>
		[DllImport(KernelDll, SetLastError = true)]
		public static extern int	MOD_SetRtuServerTimeout (int i_iServerIndex, int i_iReadIntervalTimeout, int i_iReadTotalTimeoutConstant, int i_iReadTotalTimeoutMultiplier, int i_iWriteTotalTimeoutConstant, int i_iWriteTotalTimeoutMultiplier);


		/// <summary>
		/// Server PLC 才よΤ
		/// </summary>
		/// <param name="i_iStart">いm(0-9999)</param>
		/// <param name="i_iLen">(0-125)</param>
		/// <param name="o_byBuf">程jい秦飨bノ戈姒]*1.0.0.3丁独眷@Intel风A杆┪翴悸P_*^</param>
		/// <param name="o_iRetLen">
		/// 程^肚＊
		/// > 0 Α程^Xx
		/// < 0 ┖Α{ΤXjp. 
		/// </param> 
		/// <returns>MODERR_SUCCESS (OK), MODERR_PARAMETER_INVALID (Failed)</returns>
		[DllImport(KernelDll, SetLastError = true)]
		public static extern int	MOD_GetServerCoil (int i_iStart, int i_iLen, [Out] char[] o_byBuf, out int o_iRetLen);
		/// <summary>
		/// Server PLC Input
		/// </summary>
		/// <param name="i_iStart">いm(0-9999)</param>
		/// <param name="i_iLen">(0-125)</param>
		/// <param name="o_byBuf">程jい秦飨bノ戈姒]*1.0.0.3丁独眷@Intel风A杆┪翴悸P_*^</param>
		/// <param name="o_iRetLen">
		/// 程^肚＊
		/// > 0 Α程^Xx
		/// < 0 ┖Α{ΤXjp. 
		/// </param> 
		/// <returns>MODERR_SUCCESS (OK), MODERR_PARAMETER_INVALID (Failed)</returns>
		[DllImport(KernelDll, SetLastError = true)]
		public static extern int	MOD_GetServerInput (int i_iStart, int i_iLen, [Out] char[] o_byBuf, out int o_iRetLen);
		/// <summary>
		/// Server PLC Input Register
		/// </summary>
		/// <param name="i_iStart">いm(0-9999)</param>
		/// <param name="i_iLen">(0-125)</param>
		/// <param name="o_byBuf">程jい秦飨bノ戈姒]*1.0.0.3丁独眷@Intel风A杆┪翴悸P_*^</param>
		/// <param name="o_iRetLen">
		/// 程^肚＊
		/// > 0 Α程^Xx
		/// < 0 ┖Α{ΤXjp. 
		/// </param> 
		/// <returns>MODERR_SUCCESS (OK), MODERR_PARAMETER_INVALID (Failed)</returns>
		[DllImport(KernelDll, SetLastError = true)]
		public static extern int	MOD_GetServerInputReg (int i_iStart, int i_iLen, [Out] char[] o_byBuf, out int o_iRetLen);
		/// <summary>
		/// Server PLC Holding Register
		/// </summary>
		/// <param name="i_iStart">いm(0-9999)</param>
		/// <param name="i_iLen">(0-125)</param>
		/// <param name="o_byBuf">程jい秦飨bノ戈姒]*1.0.0.3丁独眷@Intel风A杆┪翴悸P_*^</param>
		/// <param name="o_iRetLen">
		/// 程^肚＊
		/// > 0 Α程^Xx
		/// < 0 ┖Α{ΤXjp. 
		/// </param> 
		/// <returns>MODERR_SUCCESS (OK), MODERR_PARAMETER_INVALID (Failed)</returns>
		[DllImport(KernelDll, SetLastError = true)]
		public static extern int	MOD_GetServerHoldReg (int i_iStart, int i_iLen, [Out] char[] o_byBuf, out int o_iRetLen);
		/// <summary>
		/// Server PLC Coil
		/// </summary>
		/// <param name="i_iStart">いm(0-9999)</param>
		/// <param name="i_iLen">(0-125)</param>
		/// <param name="o_byBuf">纗靡料沮]*1.0.0.3丁独眷@Intel风A杆┪翴悸P_*^</param>
		/// <returns>MODERR_SUCCESS (OK), MODERR_PARAMETER_INVALID (Failed)</returns>
		[DllImport(KernelDll, SetLastError = true)]
		public static extern int	MOD_SetServerCoil (int i_iStart, int i_iLen, [In] char[] o_byBuf);
		/// <summary>
		/// Server PLC Input
		/// </summary>
		/// <param name="i_iStart">いm(0-9999)</param>
		/// <param name="i_iLen">(0-125)</param>
		/// <param name="o_byBuf">纗靡料沮]*1.0.0.3丁独眷@Intel风A杆┪翴悸P_*^</param>
		/// <returns>MODERR_SUCCESS (OK), MODERR_PARAMETER_INVALID (Failed)</returns>
		[DllImport(KernelDll, SetLastError = true)]
		public static extern int	MOD_SetServerInput (int i_iStart, int i_iLen, [In] char[] o_byBuf);
		/// <summary>
		/// Server PLC Input Register
		/// </summary>
		/// <param name="i_iStart">いm(0-9999)</param>
		/// <param name="i_iLen">(0-125)</param>
		/// <param name="o_byBuf">纗靡料沮]*1.0.0.3丁独眷@Intel风A杆┪翴悸P_*^</param>
		/// <returns>MODERR_SUCCESS (OK), MODERR_PARAMETER_INVALID (Failed)</returns>
		[DllImport(KernelDll, SetLastError = true)]
		public static extern int	MOD_SetServerInputReg (int i_iStart, int i_iLen, [In] char[] o_byBuf);
		/// <summary>
		/// Server PLC Holding Register
		/// </summary>
		/// <param name="i_iStart">いm(0-9999)</param>
		/// <param name="i_iLen">(0-125)</param>
		/// <param name="o_byBuf">纗靡料沮]*1.0.0.3丁独眷@Intel风A杆┪翴悸P_*^</param>
		/// <returns>MODERR_SUCCESS (OK), MODERR_PARAMETER_INVALID (Failed)</returns>
		[DllImport(KernelDll, SetLastError = true)]
		public static extern int	MOD_SetServerHoldReg (int i_iStart, int i_iLen, [In] char[] o_byBuf);


		/// <summary>
		/// The native library stores these delegates and calls them later. The marshaller keeps the
		/// delegate alive only for the duration of the registering call, so the caller must hold
		/// each delegate it registers in a field that lives as long as the server. If it is
		/// collected, the native side calls into freed code. Cdecl here must match the calling
		/// convention the native library uses to invoke the callback.
		/// </summary>
		[UnmanagedFunctionPointer( CallingConvention.Cdecl )] public delegate void EventHandler_OnCoilChangedEvent ( int i_iStart, int i_iLen );
		/// <summary>
		/// Raised with the start address and length of the changed holding registers. Like the coil
		/// callback, it runs on a native library thread rather than the thread that registered it,
		/// so handlers must marshal any UI work themselves.
		/// </summary>
		[UnmanagedFunctionPointer( CallingConvention.Cdecl )] public delegate void EventHandler_OnHoldRegChangedEvent ( int i_iStart, int i_iLen );
		/// <summary>
		/// The IP arrives as a native string that the marshaller copies into a managed string, so
		/// the handler may keep the string after the callback returns. The same delegate lifetime
		/// rule applies to all four callback types.
		/// </summary>
		[UnmanagedFunctionPointer( CallingConvention.Cdecl )] public delegate void EventHandler_OnRemoteTcpClientConnectEvent ( string i_szIp );
		/// <summary>
		/// Disconnect mirrors connect and reports the IP of the client that left. These callbacks
		/// are only meaningful while the TCP server is started.
		/// </summary>
		[UnmanagedFunctionPointer( CallingConvention.Cdecl )] public delegate void EventHandler_OnRemoteTcpClientDisconnectEvent ( string i_szIp );

		/// <summary>
		/// 01
		/// </summary>
		public static readonly int MODBUS_READCOILSTATUS		= 1;
		/// <summary>
		/// 02
		/// </summary>
		public static readonly int MODBUS_READINPUTSTATUS		= 2;
		/// <summary>
		/// 03
		/// </summary>
		public static readonly int MODBUS_READHOLDREG			= 3;
		/// <summary>
		/// 04
		/// </summary>
		public static readonly int MODBUS_READINPUTREG			= 4;
		/// <summary>
		/// 05
		/// </summary>
		public static readonly int MODBUS_FORCESINGLECOIL		= 5;
		/// <summary>
		/// 06
		/// </summary>
		public static readonly int MODBUS_PRESETSINGLEREG		= 6;
		/// <summary>
		/// 15
		/// </summary>
		public static readonly int MODBUS_FORCEMULTICOIL		= 15;
		/// <summary>
		/// 16
		/// </summary>
        public static readonly int MODBUS_PRESETMULTIREGS		= 16;


		/// <summary>
		/// 摸奔Х\
		/// </summary>
		public static readonly int MODERR_SUCCESS				= 0;
		/// <summary>
		/// 摸氨~把计
		/// </summary>
		public static readonly int MODERR_BASE						= 800;
		/// <summary>
		/// Modbus Exception -- 把计
		/// </summary>
		public static readonly int MODEXCEPT_BASE					= 900;


		/// <summary>
		/// 坎l传连ア毖
		/// </summary>
		public static readonly int MODERR_WSASTART_FAILED			= MODERR_BASE + 1;
		/// <summary>
		/// 逞ゎ传连ア毖
		/// </summary>
		public static readonly int MODERR_WSACLEAN_FAILED			= MODERR_BASE + 2;
		/// <summary>
		/// 隹籓isockets
		/// </summary>
		public static readonly int MODERR_CREATESOCK_FAILED		= MODERR_BASE + 3;
		/// <summary>
		/// 廿籓isockets
		/// </summary>
		public static readonly int MODERR_CREATESVR_FAILED		= MODERR_BASE + 4;
		/// <summary>
		/// ΩΤ腹Ä
		/// </summary>
		public static readonly int MODERR_PARAMETER_INVALID		= MODERR_BASE + 5;
		/// <summary>
		/// ユ超
		/// </summary>
		public static readonly int MODERR_WAIT_TIMEOUT			= MODERR_BASE + 6;
		/// <summary>
		/// 硈妾毖
		/// </summary>
		public static readonly int MODERR_CONNECT_FAILED			= MODERR_BASE + 7;
		/// <summary>
		/// Close socket failed
		/// </summary>
		public static readonly int MODERR_CLOSESOCKET_FAILED		= MODERR_BASE + 8;
		/// <summary>
		/// 婊赣玡Θ毖
		/// </summary>
		public static readonly int MODERR_MEMALLOC_FAILED			= MODERR_BASE + 9;


		/// <summary>
		/// Code 810. Codes 801 to 821 are consecutive offsets from MODERR_BASE, so inserting or
		/// renumbering a value here shifts the meaning of every status after it, and these values
		/// must stay equal to what the native library returns.
		/// </summary>
		public static readonly int MODERR_CREATECLN_FAILED			= MODERR_BASE + 10;
		/// <summary>
		/// TCP Client oいX{
		/// </summary>
		public static readonly int MODERR_TCPCLIENT_INVALID			= MODERR_BASE + 11;
		/// <summary>
		/// TCP Client e皌毖
		/// </summary>
		public static readonly int MODERR_TCPSEND_FAILED			= MODERR_BASE + 12;
		/// <summary>
		/// TCP Client 钩兜毖
		/// </summary>
		public static readonly int MODERR_TCPRECV_FAILED			= MODERR_BASE + 13;
		/// <summary>
		/// タ挡xsP_
		/// </summary>
		public static readonly int MODERR_SOCKET_CLOSED			= MODERR_BASE + 14;
		/// <summary>
		/// 弄成betB地い/穦
		/// </summary>
		public static readonly int MODERR_THREAD_RUNNING			= MODERR_BASE + 15;
		/// <summary>
		/// 弄–オz矗璝
		/// </summary>
		public static readonly int MODERR_THREAD_STOP				= MODERR_BASE + 16;
		/// <summary>
		/// 弄Job い
		/// </summary>
		public static readonly int MODERR_THREAD_BUSY				= MODERR_BASE + 17;


		/// <summary>
		/// RTU Client oいX{
		/// </summary>
		public static readonly int MODERR_RTUCLIENT_INVALID			= MODERR_BASE + 18;
		/// <summary>
		/// COM port is in use
		/// </summary>
		public static readonly int MODERR_RTUCOM_INUSED				= MODERR_BASE + 19;
		/// <summary>
		/// 揪枀块琌
		/// </summary>
		public static readonly int MODERR_RTUCRC_INVALID				= MODERR_BASE + 20;
		/// <summary>
		/// ┪uyЧьتΘ毖
		/// </summary>
		public static readonly int MODERR_SETPRIO_FAILED				= MODERR_BASE + 21;




		// Modbus Exception
		/// <summary>
		/// Modbus Exception - 01
		/// </summary>
		public static readonly int MODERR_MODEXCEPT_01				= MODEXCEPT_BASE + 01;
		/// <summary>
		/// Modbus Exception - 02
		/// </summary>
		public static readonly int MODERR_MODEXCEPT_02				= MODEXCEPT_BASE + 02;
		/// <summary>
		/// Modbus Exception - 03
		/// </summary>
		public static readonly int MODERR_MODEXCEPT_03				= MODEXCEPT_BASE + 03;
		/// <summary>
		/// Modbus Exception - 04
		/// </summary>
		public static readonly int MODERR_MODEXCEPT_04				= MODEXCEPT_BASE + 04;
		/// <summary>
		/// Modbus Exception - 05
		/// </summary>
		public static readonly int MODERR_MODEXCEPT_05				= MODEXCEPT_BASE + 05;
		/// <summary>
		/// Modbus Exception - 06
		/// </summary>
		public static readonly int MODERR_MODEXCEPT_06				= MODEXCEPT_BASE + 06;
		/// <summary>
		/// Modbus Exception - 07
		/// </summary>
		public static readonly int MODERR_MODEXCEPT_07				= MODEXCEPT_BASE + 07;
		/// <summary>
		/// Modbus Exception - 08
		/// </summary>
		public static readonly int MODERR_MODEXCEPT_08				= MODEXCEPT_BASE + 08;
		/// <summary>
		/// Modbus Exception - 99
		/// </summary>
		public static readonly int MODERR_MODEXCEPT_99				= MODEXCEPT_BASE + 99;

		/// <summary>
		/// Set the call back function of Server Coil changed event.
		/// </summary>
		/// <param name="i_evtHandle">Server Coil changed event call back function</param>
		/// <returns>MODERR_SUCCESS (OK)</returns>
		[DllImport(KernelDll, SetLastError = true)]
		public static extern int	MOD_SetServerCoilChangedEventHandler (EventHandler_OnCoilChangedEvent i_evtHandle);
		/// <summary>
		/// Set the call back function of Server Holding Register changed event.
		/// </summary>
		/// <param name="i_evtHandle">Server Holding Register changed event call back function</param>
		/// <returns>MODERR_SUCCESS (OK)</returns>
		[DllImport(KernelDll, SetLastError = true)]
		public static extern int	MOD_SetServerHoldRegChangedEventHandler (EventHandler_OnHoldRegChangedEvent i_evtHandle);
		/// <summary>
		/// Set the call back function of tcp client connect to the server event.
		/// </summary>
		/// <param name="i_evtHandle">Tcp client connect event call back function</param>
		/// <returns>MODERR_SUCCESS (OK)</returns>
		[DllImport(KernelDll, SetLastError = true)]
		public static extern int	MOD_SetTcpServerClientConnectEventHandler ( EventHandler_OnRemoteTcpClientConnectEvent i_evtHandle);
		/// <summary>
		/// Set the call back function of tcp client disconnect to the server event.
		/// </summary>
		/// <param name="i_evtHandle">Tcp client disconnect event call back function</param>
		/// <returns>MODERR_SUCCESS (OK)</returns>
		[DllImport(KernelDll, SetLastError = true)]
		public static extern int	MOD_SetTcpServerClientDisconnectEventHandler ( EventHandler_OnRemoteTcpClientDisconnectEvent i_evtHandle);

	}

}
