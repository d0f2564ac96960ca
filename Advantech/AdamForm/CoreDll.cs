using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace Advantech.AdamForm
{
	/// <summary>
	/// 此类为CoreDll封装动态链接库API.
	/// </summary>
	public class CoreDll
    {
        //各种常数
        //BitBlt
        public const uint SRCCOPY = 0x00CC0020u; /* dest = source                   */
        //GetSystemMetrics
        public const int SM_CXSCREEN = 0;
        public const int SM_CYSCREEN = 1;
		//代替WndProc
		public const int WM_INITDIALOG = 0x0110;
        public const int WM_COMMAND = 0x0111;
        public const int WM_LBUTTONDOWN = 0x0201;
        /// <summary>
        /// Custom message ID that tray-icon callbacks post back to the owning window. It must match
        /// the callback message placed in the notify-icon data passed to Shell_NotifyIcon.
        /// </summary>
        public const int WM_NOTIFY_TRAY = 0x0BD1;
        /// <summary>
        /// Icon ID carried in the notify-icon data. The same value is needed for NIM_MODIFY and
        /// NIM_DELETE to reach the icon that NIM_ADD created.
        /// </summary>
        public const int IDM_TASKBAR_NOTIFY = 0x4C8;
        /// <summary>
        /// dwMessage values for Shell_NotifyIcon. An icon added with NIM_ADD stays in the tray
        /// until NIM_DELETE is sent with the same window and ID.
        /// </summary>
        public const int NIM_ADD = 0x0;
        public const int NIM_MODIFY = 0x1;
        public const int NIM_DELETE = 0x2;
        /// <summary>
        /// uFlags bits that mark which notify-icon fields are valid. They can be combined, e.g.
        /// NIF_MESSAGE | NIF_ICON = 0x3.
        /// </summary>
        public const int NIF_MESSAGE = 0x1;
        public const int NIF_ICON = 0x2;
        public const uint IMAGE_ICON = 1u;
        public const uint LR_DEFAULTCOLOR = 0u;
        //Registry keys
        public const uint HKEY_CLASSES_ROOT = 0x80000000;
        public const uint HKEY_CURRENT_USER = 0x80000001;
        public const uint HKEY_LOCAL_MACHINE = 0x80000002;
        /// <summary>
        /// The name keeps its odd casing. It is HKEY_USERS as the registry API knows it.
        /// </summary>
        public const uint HKEY_USERs = 0x80000003;
        //Memory

        public const ushort LMEM_FIXED = 0x0000;
        /// <summary>
        /// LPTR is built from LMEM_ZEROINIT, which is declared on the next line. C# constants may
        /// be used before their declaration, so this still evaluates to 0x0040: fixed, zero-filled
        /// memory.
        /// </summary>
        public const ushort LPTR = (LMEM_FIXED | LMEM_ZEROINIT);
        public const ushort LMEM_ZEROINIT = 0x0040;

        //bmiHeader.biBitCount
        public const int BITSPIXEL = 12;
        //bmiHeader.biCompression
        public const uint BI_BITFIELDS = 3;
        /// <summary>
        /// BI_RGB means uncompressed pixels. BI_BITFIELDS means three colour masks follow the
        /// header, which the header filled in before CreateDIBSection has to provide.
        /// </summary>
        public const uint BI_RGB = 0;
        //pbmi
        public const uint DIB_RGB_COLORS = 0;
        /// <summary>
        /// iUsage values for CreateDIBSection. DIB_PAL_COLORS makes bmiColors hold palette indices
        /// instead of RGB values.
        /// </summary>
        public const uint DIB_PAL_COLORS = 1;

        /* mouse_event */
        public const uint MOUSEEVENTF_MOVE = 0x00000001;  /* mouse move */
        /// <summary>
        /// Button flags may be combined in one mouse_event call. A press and its release need both
        /// the DOWN and the UP flag, or the button stays held.
        /// </summary>
        public const uint MOUSEEVENTF_LEFTDOWN = 0x00000002;  /* left button down */
        public const uint MOUSEEVENTF_LEFTUP = 0x00000004;  /* left button up */
        public const uint MOUSEEVENTF_RIGHTDOWN = 0x00000008;  /* right button down */
        public const uint MOUSEEVENTF_RIGHTUP = 0x00000010;  /* right button up */
        public const uint MOUSEEVENTF_MIDDLEDOWN = 0x00000020;  /* middle button down */
        public const uint MOUSEEVENTF_MIDDLEUP = 0x00000040;  /* middle button up */
        public const uint MOUSEEVENTF_WHEEL = 0x00000800;  /* wheel button rolled */
        /// <summary>
        /// Without MOUSEEVENTF_ABSOLUTE, dx and dy are relative moves. With it, they are normalised
        /// screen coordinates.
        /// </summary>
        public const uint MOUSEEVENTF_ABSOLUTE = 0x00008000;  /* absolute move */
		
        /* KeyEvents */
        public const uint KEYEVENTF_EXTENDEDKEY = 0x0001;
        /// <summary>
        /// A key press needs a second keybd_event call with KEYEVENTF_KEYUP, or the key stays down.
        /// </summary>
        public const uint KEYEVENTF_KEYUP = 0x0002;
        public const uint KEYEVENTF_SILENT = 0x0004;

        /* input type */
        public const uint INPUT_MOUSE = 0;
        /// <summary>
        /// The type field of an INPUT record, choosing between mouse and keyboard data.
        /// </summary>
        public const uint INPUT_KEYBOARD = 1;
        //Registry value types
        public const int REG_SZ = 1;
        /// <summary>
        /// dwType values for RegSetValueEx, which RegQueryValueEx also reports through lpType.
        /// REG_DWORD data is four bytes.
        /// </summary>
        public const int REG_BINARY = 3;
        public const int REG_DWORD = 4;

        //http://msdn.microsoft.com/library/en-us/gdi/st_s_16ks.asp
        ///<summary>
        ///CreateDIBSection.
        ///</summary>
        ///<param name="hdc">[in] Long integer (Int32 value on Windows 98, Windows NT 4.0, and more recent platforms. Int64 value 64-bit platforms.) identifying the device context. </param>
        ///<param name="pbmi">[in] Pointer to a BITMAPINFO structure that specifies various attributes of the DIB to be created, including the bitmap dimensions, the bits per pixel, and the x- and y-pels per meter. </param>
        ///<param name="iUsage">[in] Unsigned integer specifying whether the bmiColors field of the BITMAPINFO structure are RGB values (where iUsage is DIB_RGB_COLORS) or palette indexes (where iUsage is DIB_PAL_COLORS).</param>
        ///<param name="ppvBits">[out] Address of a variable that receives a pointer to the location of the DIB bit values. If parameter hSection is NULL (typical value), the function sets *ppvBits to point to the bitmap bit values. If parameter hSection is not NULL, it sets *ppvBits to point to the bitmap bit values at dwOffset. If parameter hSection is NULL, the system allocates memory for the bitmap and the second parameter is ignored.</param>
        ///<param name="hSection">[in] Long integer identifying the file-mapping object used to reference the bitmap bit values. Set to NULL (typical value) if you wish the system to allocate memory to store the bitmap. If not NULL, it must be a valid file-mapping object.</param>
        ///<param name="dwOffset">[in] Unsigned integer giving the offset into the file-mapping object referenced by handle at which the bitmap bit values are stored. If handle is Null (typical value), the function ignores offset value.</param>
        ///<returns>Long integer identifying the device-independent bitmap (DIB). </returns>
        [DllImport("coredll.dll")]
        public static extern IntPtr CreateDIBSection(
            IntPtr hdc,
            IntPtr pbmi,
            uint iUsage,
            out IntPtr ppvBits,
            IntPtr hSection,
            uint dwOffset
            );
        //http://msdn.microsoft.com/library/en-us/gdi/cd_5vbz.asp?frame=true
        [DllImport("coredll.dll")]
		/// <summary>
		/// CreateCompatibleDC.
		/// </summary>
		/// <param name="hdc">IntPtr.</param>
		/// <returns>IntPtr.</returns>
		public static extern IntPtr CreateCompatibleDC(IntPtr hdc);
        //http://msdn.microsoft.com/library/en-us/gdi/fo_07av.asp?frame=true
        [DllImport("coredll.dll")]
		/// <summary>
		/// SelectObject.
		/// </summary>
		/// <param name="hdc">IntPtr.</param>
		/// <param name="bmp">IntPtr.</param>
		/// <returns>IntPtr.</returns>
		public static extern IntPtr SelectObject(IntPtr hdc, IntPtr bmp);

        //http://msdn.microsoft.com/library/en-us/gdi/bo_07ta.asp?frame=true
        [DllImport("coredll.dll")]
		/// <summary>
		/// CreateCompatibleBitmap.
		/// </summary>
		/// <param name="hdc">IntPtr.</param>
		/// <param name="nWidth">int.</param>
		/// <param name="nHeight">int.</param>
		/// <returns>IntPtr.</returns>
		public static extern IntPtr CreateCompatibleBitmap(IntPtr hdc, int nWidth, int nHeight);
        //http://msdn.microsoft.com/library/en-us/gdi/hh_6ycj.asp?frame=true
        [DllImport("coredll.dll")]
		/// <summary>
		/// GetDC.
		/// </summary>
		/// <param name="hWnd">IntPtr.</param>
		/// <returns>IntPtr.</returns>
		public static extern IntPtr GetDC(IntPtr hWnd);
        //http://msdn.microsoft.com/library/en-us/gdi/dc_8vng.asp?frame=true
        [DllImport("coredll.dll")]
		/// <summary>
		/// DeleteDC.
		/// </summary>
		/// <param name="hdc">IntPtr.</param>
		/// <returns>IntPtr.</returns>
		public static extern IntPtr DeleteDC(IntPtr hdc);
        //http://msdn.microsoft.com/library/en-us/gdi/hh_8gyz.asp?frame=true
        [DllImport("coredll.dll")]
		/// <summary>
		/// ReleaseDC.
		/// </summary>
		/// <param name="hWnd">IntPtr.</param>
		/// <param name="hDC">IntPtr.</param>
		/// <returns>IntPtr.</returns>
		public static extern IntPtr ReleaseDC(IntPtr hWnd, IntPtr hDC);

        //http://msdn.microsoft.com/library/en-us/gdi/ld_8cc5.asp?frame=true
        [DllImport("coredll.dll")]
		/// <summary>
		/// DeleteObject.
		/// </summary>
		/// <param name="hObject">IntPtr.</param>
		/// <returns>IntPtr.</returns>
		public static extern IntPtr DeleteObject(IntPtr hObject);

        /// <summary>
        /// BitBlt.
        /// </summary>
        [DllImport("coredll.dll")]
        public static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, uint dwRop);

        /// <summary>
        /// GetSystemMetrics.
        /// </summary>
        [DllImport("coredll.dll")]
        public static extern int GetSystemMetrics(int nIndex);

        //http://msdn.microsoft.com/library/en-us/gdi/gd_8ky1.asp?frame=true
        [DllImport("coredll.dll")]
		/// <summary>
		/// GetSystemPaletteEntries.
		/// </summary>
		/// <param name="hdc">IntPtr.</param>
		/// <param name="iStartIndex">uint.</param>
		/// <param name="nEntries">uint.</param>
		/// <param name="lppe">PALETTEENTRY.</param>
		/// <returns>uint.</returns>
		public static extern uint GetSystemPaletteEntries(IntPtr hdc, uint iStartIndex, uint nEntries, ref PALETTEENTRY lppe);

        //http://msdn.microsoft.com/library/en-us/gdi/devcons_29x4.asp?frame=true
        [DllImport("coredll.dll")]
		/// <summary>
		/// GetDeviceCaps.
		/// </summary>
		/// <param name="hDc">IntPtr.</param>
		/// <param name="nIndex">int.</param>
		/// <returns>int.</returns>
		public static extern int GetDeviceCaps(IntPtr hDc, int nIndex);

        //http://msdn.microsoft.com/library/en-us/shellcc/shellcc/reference/notifyint.asp?frame=true
        // Notify Icon stuff
        [DllImport("coredll.dll")]
		/// <summary>
		/// Shell_NotifyIcon.
		/// </summary>
		/// <param name="dwMessage">int.</param>
		/// <param name="pnid">IntPtr.</param>
		/// <returns>int.</returns>
        public static extern int Shell_NotifyIcon(int dwMessage, IntPtr pnid);

        //http://msdn.microsoft.com/library/en-us/winui/winui/windowsuserinterface/windowing/windows/windowreference/windowfunctions/setforegroundwindow.asp?frame=true
         /// <summary>
		/// SetForegroundWindow.
		/// </summary>
		/// <param name="hWnd">IntPtr.</param>
		/// <returns>int.</returns>
		[DllImport("coredll.dll")]
        public static extern int SetForegroundWindow(IntPtr hWnd);


        //http://msdn.microsoft.com/library/en-us/winui/winui/windowsuserinterface/windowing/windows/windowreference/windowfunctions/showwindow.asp?frame=true
         /// <summary>
		/// ShowWindow.
		/// </summary>
		/// <param name="hWnd">IntPtr.</param>
		/// <param name="nCmdShow">int.</param>
		/// <returns>int.</returns>
		[DllImport("coredll.dll")]
        public static extern int ShowWindow(IntPtr hWnd, int nCmdShow);

        /// <summary>
		/// GetFocus.
		/// </summary>
		/// <returns>IntPtr.</returns>
		[DllImport("coredll.dll")]
        public static extern IntPtr GetFocus();

        //http://msdn.microsoft.com/library/en-us/iphlp/htm/gtmthgetadaptersinfo.asp?frame=true
        [DllImport("iphlpapi.dll")]
		/// <summary>
		/// GetAdaptersInfo.
		/// </summary>
		/// <param name="p">IntPtr.</param>
		/// <param name="cb">ref int.</param>
		/// <returns>int.</returns>
		public static extern int GetAdaptersInfo(IntPtr p, ref int cb);
        /// <summary>
        /// Pair every LocalAlloc with one LocalFree. Flags take LMEM_FIXED or LPTR.
        /// </summary>
        [DllImport("coredll.dll")]
		/// <summary>
		/// LocalAlloc.
		/// </summary>
		/// <param name="flags">int.</param>
		/// <param name="cb">int.</param>
		/// <returns>IntPtr.</returns>
        public static extern IntPtr LocalAlloc(int flags, int cb);

        /// <summary>
        /// Returns IntPtr.Zero on success. Otherwise it hands back the same handle.
        /// </summary>
        [DllImport("coredll.dll")]
		/// <summary>
		/// LocalFree.
		/// </summary>
		/// <param name="p">IntPtr.</param>
		/// <returns>IntPtr.</returns>
		public static extern IntPtr LocalFree(IntPtr p);

        //http://msdn.microsoft.com/library/en-us/winui/winui/windowsuserinterface/resources/icons/icons.asp?frame=true
        [DllImport("coredll.dll")]
		/// <summary>
		/// LoadIcon.
		/// </summary>
		/// <param name="hInst">IntPtr.</param>
		/// <param name="IconName">string.</param>
		/// <returns>IntPtr.</returns>
		public static extern IntPtr LoadIcon(IntPtr hInst, string IconName);

        //http://msdn.microsoft.com/library/en-us/winui/winui/windowsuserinterface/resources/cursors/cursorreference/cursorfunctions/loadimage.asp?frame=true
        [DllImport("coredll.dll")]
		/// <summary>
		/// LoadImage.
		/// </summary>
		/// <param name="hInst">IntPtr.</param>
		/// <param name="IconName">string.</param>
		/// <param name="uType">uint.</param>
		/// <param name="cxDesired">int.</param>
		/// <param name="cyDesired">int.</param>
		/// <param name="fuLoad">uint.</param>
		/// <returns>IntPtr.</returns>
		public static extern IntPtr LoadImage(IntPtr hInst, string IconName, uint uType,
            int cxDesired, int cyDesired, uint fuLoad);

        //http://msdn.microsoft.com/library/en-us/winui/winui/windowsuserinterface/windowing/windows/windowreference/windowfunctions/getmodulehandle.asp?frame=true
        [DllImport("coredll.dll")]
		/// <summary>
		/// GetModuleHandle.
		/// </summary>
		/// <param name="lpModuleName">string.</param>
		/// <returns>IntPtr.</returns>
		public static extern IntPtr GetModuleHandle(string lpModuleName);

        ///* Registry API */

        [DllImport("coredll.dll")]
		/// <summary>
		/// RegOpenKeyEx.
		/// </summary>
		/// <param name="hKey">uint.</param>
		/// <param name="lpSubKey">string.</param>
		/// <param name="ulOptions">int.</param>
		/// <param name="samDesired">int.</param>
		/// <param name="phkResult">ref uint.</param>
		/// <returns>int.</returns>
		public static extern int RegOpenKeyEx(uint hKey, string lpSubKey, int ulOptions, int samDesired, ref uint phkResult);

        /// <summary>
        /// On success phkResult holds an open key that has to be closed with RegCloseKey.
        /// lpdwDisposition reports whether the key was created or already existed.
        /// </summary>
        [DllImport("coredll.dll")]
		/// <summary>
		/// RegCreateKeyEx.
		/// </summary>
		/// <param name="hKey">uint.</param>
		/// <param name="lpSubKey">string.</param>
		/// <param name="dwReserved">uint.</param>
		/// <param name="lpClass">string.</param>
		/// <param name="dwOptions">uint.</param>
		/// <param name="samDesired">int.</param>
		/// <param name="lpSecurityAttributes">IntPtr.</param>
		/// <param name="phkResult">ref uint.</param>
		/// <param name="lpdwDisposition">ref uint.</param>
		/// <returns>int.</returns>
		public static extern int RegCreateKeyEx(uint hKey, string lpSubKey, uint dwReserved, string lpClass,
            uint dwOptions, int samDesired, IntPtr lpSecurityAttributes, ref uint phkResult, ref uint lpdwDisposition);

        /// <summary>
        /// Call once with a null lpData to get the needed size in lpcbData, then again with a
        /// buffer of that size. lpcbData is in bytes and is rewritten with the size actually used.
        /// </summary>
        [DllImport("coredll.dll")]
		/// <summary>
		/// RegQueryValueEx.
		/// </summary>
		/// <param name="hKey">uint.</param>
		/// <param name="lpValueName">string.</param>
		/// <param name="lpReserved">int.</param>
		/// <param name="lpType">out int.</param>
		/// <param name="lpData">byte[].</param>
		/// <param name="lpcbData">ref int.</param>
		/// <returns>int.</returns>
        public static extern int RegQueryValueEx(uint hKey, string lpValueName, int lpReserved,
            out int lpType, byte[] lpData, ref int lpcbData);

        /// <summary>
        /// cbData is a byte count. For REG_SZ it includes the terminating null character, two bytes
        /// per character in Unicode.
        /// </summary>
        [DllImport("coredll.dll")]
		/// <summary>
		/// RegSetValueEx.
		/// </summary>
		/// <param name="hKey">uint.</param>
		/// <param name="lpValueName">string.</param>
		/// <param name="lpReserved">int.</param>
		/// <param name="dwType">int.</param>
		/// <param name="lpData">byte[].</param>
		/// <param name="cbData">int.</param>
		/// <returns>int.</returns>
		public static extern int RegSetValueEx(uint hKey, string lpValueName, int lpReserved,
            int dwType, byte[] lpData, int cbData);

        /// <summary>
        /// Every key opened or created through RegOpenKeyEx or RegCreateKeyEx is closed here, but
        /// never a predefined root constant.
        /// </summary>
        [DllImport("coredll.dll")]
		/// <summary>
		/// RegCloseKey.
		/// </summary>
		/// <param name="hKey">uint.</param>
		/// <returns>int.</returns>
		public static extern int RegCloseKey(uint hKey);

        /// <summary>
        /// Bound to keybd_event under another name. Callers use SendKeyInput together with the
        /// KEYEVENTF_* flags.
        /// </summary>
        [DllImport("coredll.dll", EntryPoint = "keybd_event")]
        public static extern uint SendKeyInput(byte bVk, byte bScan, uint dwFlags, uint dwExtraInfo);

        /// <summary>
        /// Bound to mouse_event under another name. dwData carries the wheel amount when
        /// MOUSEEVENTF_WHEEL is set.
        /// </summary>
        [DllImport("coredll.dll", EntryPoint = "mouse_event")]
        public static extern uint SendMouseInput(uint dwFlags, uint dx, uint dy, uint dwData, uint dwExtraInfo);

        //AdvRDispDll.h

        [DllImport("AdvRDispDll.dll")]
        public static extern int AdvRDispEncode(IntPtr src, uint src_len, byte[] dst, out uint dst_len, IntPtr wrkmem);

        //UDP包加上CRC确保重要布局或登陆资料等完整性
        [DllImport("AdvRDispDll.dll")]
        public static extern void ComputeCRC(byte[] buffer, uint buflen, out ulong crc);

        //Password DLL

        [DllImport("AdvRDispDll.dll", EntryPoint = "AuthHelpInitialize")]
        public static extern bool AuthHelpInitialize();

        /// <summary>
        /// Paired with AuthHelpInitialize. It is called once the validation calls are finished.
        /// </summary>
        [DllImport("AdvRDispDll.dll", EntryPoint = "AuthHelpUnload")]
        public static extern bool AuthHelpUnload();

        /// <summary>
        /// CharSet.Unicode marshals every string as UTF-16. The W suffix in the name signals the
        /// wide-character entry point.
        /// </summary>
        [DllImport("AdvRDispDll.dll", CharSet = CharSet.Unicode)]
        public static extern bool AuthHelpValidateUserW(string wszUser,
            string wszPassword,
            string wszUserList,
            uint dwFlags);

        /// <summary>
        /// Declared with the same Unicode marshalling as the W variant, so callers pass the same
        /// .NET strings to either one.
        /// </summary>
        [DllImport("AdvRDispDll.dll", CharSet = CharSet.Unicode)]
        public static extern bool AuthHelpValidateUser(string wszUser,
            string wszPassword,
            string wszUserList,
            uint dwFlags);

        //------------------CreateProcess-------------------------------
        [DllImport("coredll.Dll", SetLastError = true)]
		/// <summary>
		/// Activates CreateProcess
		/// </summary>
        public static extern int CreateProcess(string strImageName,
        string strCmdLine,
        IntPtr pProcessAttributes,
        IntPtr pThreadAttributes,
        int bInheritsHandle,					// NOTE THAT MARSHALER CHANGES BOOL to 4-byte Windows BOOL, not
        // 1-byte .NET CF boolean
        int dwCreationFlags,
        IntPtr pEnvironment,
        IntPtr pCurrentDir,
        IntPtr bArray,
        ProcessInfo oProc);
    }

    /// <summary>
    /// Process information returned by CreateProcess.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class ProcessInfo
    {
        /// <summary>
        /// Filled by CreateProcess, since a class instance is marshalled by reference. hProcess and
        /// hThread are native handles that need closing after use.
        /// </summary>
        public int hProcess;
        public int hThread;
        public int ProcessID;
        public int ThreadID;
    }

    /// <summary>
    /// One entry of a logical palette, as GetSystemPaletteEntries fills it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct PALETTEENTRY
    {
        public byte peRed;
        public byte peGreen;
        public byte peBlue;
        public byte peFlags;
    }
}
