/*
 * P/Invoke bindings for copying a window's pixels: GetForegroundWindow gives the window,
 * GetWindowRect its screen bounds and GetWindowDC a device context to read from with BitBlt or
 * StretchBlt. Each context taken from GetWindowDC must be given back through ReleaseDC.
 */
using System;
using System.Runtime.InteropServices;

namespace tgui.video
{
    /// <summary>
    /// The Windows calls that General capture makes. They only work on Windows.
    /// </summary>
    static class User32
    {
        /// <summary>
        /// Sequential layout matches the Win32 RECT, so GetWindowRect fills it in place; right and
        /// bottom are exclusive edges, so left 100 and right 740 mean a width of 640.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        [DllImport("user32.dll")]
        public static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        public static extern bool GetWindowRect(IntPtr hWnd, out RECT rect);

        [DllImport("user32.dll")]
        public static extern IntPtr GetWindowDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
    }

    static class GDI32
    {
        [DllImport("gdi32.dll")]
        public static extern int SetStretchBltMode(IntPtr hdc, int mode);

        [DllImport("gdi32.dll")]
        public static extern bool StretchBlt(IntPtr hdcDest, int xDest, int yDest, int wDest, int hDest, IntPtr hdcSrc, int xSrc, int ySrc, int wSrc, int hSrc, TernaryRasterOperations rop);

        [DllImport("gdi32.dll")]
        public static extern bool BitBlt(IntPtr hdcDest, int xDest, int yDest, int wDest, int hDest, IntPtr hdcSrc, int xSrc, int ySrc, TernaryRasterOperations rop);
    }

    enum TernaryRasterOperations : uint
    {
        /// <summary>
        /// Copies the source pixels to the destination unchanged.
        /// </summary>
        SRCCOPY = 0x00CC0020
    }
}
