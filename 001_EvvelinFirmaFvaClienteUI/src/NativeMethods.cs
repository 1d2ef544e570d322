/*
 * Win32 declarations from user32 and gdi32 for getting the desktop or foreground window handle and
 * a window's device context, copying pixels between device contexts with BitBlt, and releasing
 * that context.
 */
using System;
using System.Runtime.InteropServices;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    class NativeMethods
    {
        [DllImport("user32.dll")]
        public static extern IntPtr GetDesktopWindow();

        [DllImport("user32.dll")]
        public static extern IntPtr GetWindowDC(IntPtr hwnd);

        [DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
        public static extern IntPtr GetForegroundWindow();

        [DllImport("gdi32.dll")]
        public static extern UInt64 BitBlt(IntPtr hDestDC, int x, int y, int nWidth, int nHeight, IntPtr hSrcDC, int xSrc, int ySrc, int dwRop);

        /// <summary>
        /// Each device context from GetWindowDC must be released with ReleaseDC on the same window
        /// handle.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr ReleaseDC(IntPtr hWnd, IntPtr hDC);
    }
}
