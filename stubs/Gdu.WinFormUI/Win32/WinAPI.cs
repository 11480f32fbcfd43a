// Stand-in for Gdu.WinFormUI.Win32.WinAPI (the library is not to be had): the window constants
// and calls the callers use. On Windows GetWindowLong/SetWindowLong go to user32; elsewhere (Mono
// on Linux has no user32) they read and set the one style bit the callers touch, WS_DISABLED,
// through the control's Enabled property.
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Gdu.WinFormUI.Win32
{
    public static class WinAPI
    {
        public const int GWL_STYLE = -16;
        public const int WS_DISABLED = 0x08000000;
        public const int WS_EX_COMPOSITED = 0x02000000;
        public const int HTCLIENT = 1;
        public const int HTCAPTION = 2;

        private static readonly bool IsWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;

        [DllImport("user32.dll", EntryPoint = "GetWindowLong")]
        private static extern int NativeGetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        private static extern int NativeSetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        public static int GetWindowLong(IntPtr hWnd, int nIndex)
        {
            if (IsWindows)
                return NativeGetWindowLong(hWnd, nIndex);
            Control control = Control.FromHandle(hWnd);
            return nIndex == GWL_STYLE && control != null && !control.Enabled ? WS_DISABLED : 0;
        }

        /// <summary>
        /// Returns the previous value, as user32 does.
        /// </summary>
        public static int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong)
        {
            if (IsWindows)
                return NativeSetWindowLong(hWnd, nIndex, dwNewLong);
            int previous = GetWindowLong(hWnd, nIndex);
            Control control = Control.FromHandle(hWnd);
            if (nIndex == GWL_STYLE && control != null)
                control.Enabled = (dwNewLong & WS_DISABLED) == 0;
            return previous;
        }

        public static int LOWORD(int value)
        {
            return value & 0xFFFF;
        }

        public static int HIWORD(int value)
        {
            return (value >> 16) & 0xFFFF;
        }
    }
}
