/*
 * Declares user32 and gdi32 functions through P/Invoke so managed code can call Windows GDI:
 * getting device contexts, creating a memory DC and bitmap, selecting the bitmap into it and
 * copying pixels with BitBlt.
 */
using System;
using System.Runtime.InteropServices;

namespace PC_Api
{
    [System.ComponentModel.Description("Class file to hold our Win32 API Functions")]
    class Win32API
    {
        [DllImport("user32.dll")]
        public static extern IntPtr GetDC(IntPtr ptr);
        [DllImport("user32.dll")]
        public static extern IntPtr GetDesktopWindow();
        [DllImport("user32.dll")]
        public static extern IntPtr ReleaseDC(IntPtr hWnd, IntPtr hDc);
        [DllImport("user32.dll")]
        public static extern int GetSystemMetrics(int abc);
        /// <summary>
        /// A DC made by CreateCompatibleDC is released with DeleteDC, while one from GetDC goes
        /// back through ReleaseDC.
        /// </summary>
        [DllImport("gdi32")]
        public static extern IntPtr CreateCompatibleDC(IntPtr hDC);
        [DllImport("gdi32")]
        public static extern IntPtr CreateCompatibleBitmap(IntPtr hDC, int nWidth, int nHeight);
        [DllImport("gdi32")]
        public static extern IntPtr SelectObject(IntPtr hDC, IntPtr hObject);
        [DllImport("gdi32")]
        public static extern bool BitBlt(IntPtr hDestDC, int X, int Y, int nWidth, int nHeight, IntPtr hSrcDC, int SrcX, int SrcY, int Rop);
        [DllImport("gdi32")]
        public static extern IntPtr DeleteDC(IntPtr hDC);
    }
}
