using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MelvoRix {

    /// <summary>
    /// Flashes a window's taskbar button until the window comes to the front.
    /// </summary>
    static class FlashWindow {

        [StructLayout(LayoutKind.Sequential)]
        private struct FLASHWINFO {
            public uint cbSize;
            public IntPtr hwnd;
            public uint dwFlags;
            public uint uCount;
            public uint dwTimeout;
        }

        // FLASHW_ALL (caption and taskbar button) | FLASHW_TIMERNOFG (until the window is in front).
        private const uint FLASHW_ALL_TIMERNOFG = 0x3 | 0xC;

        [DllImport("user32.dll")]
        private static extern bool FlashWindowEx(ref FLASHWINFO pwfi);

        public static bool Flash(Form form) {
            FLASHWINFO info = new FLASHWINFO();
            info.cbSize = (uint)Marshal.SizeOf(typeof(FLASHWINFO));
            info.hwnd = form.Handle;
            info.dwFlags = FLASHW_ALL_TIMERNOFG;
            info.uCount = uint.MaxValue;
            return FlashWindowEx(ref info);
        }
    }
}
