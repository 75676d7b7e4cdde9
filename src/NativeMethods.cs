using System;
using System.Runtime.InteropServices;

namespace Lansalin
{
    /// <summary>
    /// Keeps the system and the display awake while a capture runs.
    /// </summary>
    public static class MiscNativeMethods
    {
        [Flags]
        public enum EXECUTION_STATE : uint
        {
            ES_AWAYMODE_REQUIRED = 0x00000040,
            ES_CONTINUOUS = 0x80000000,
            ES_DISPLAY_REQUIRED = 0x00000002,
            ES_SYSTEM_REQUIRED = 0x00000001
        }

        /// <summary>
        /// Returns the previous state, 0 on failure.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern uint SetThreadExecutionState(uint esFlags);
    }

    /// <summary>
    /// Reads and sets the screen saver through SystemParametersInfo.
    /// </summary>
    public static class ScreenSaver
    {
        private const uint SPI_GETSCREENSAVETIMEOUT = 0x000E;
        private const uint SPI_SETSCREENSAVETIMEOUT = 0x000F;
        private const uint SPI_GETSCREENSAVEACTIVE = 0x0010;
        private const uint SPI_SETSCREENSAVEACTIVE = 0x0011;
        // Only broadcasts the change. Without SPIF_UPDATEINIFILE it is not written to the user
        // profile, so it lasts until the next logon.
        private const uint SPIF_SENDWININICHANGE = 0x0002;

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool SystemParametersInfo(uint uiAction, uint uiParam, ref int pvParam, uint fWinIni);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool SystemParametersInfo(uint uiAction, uint uiParam, IntPtr pvParam, uint fWinIni);

        public static bool GetScreenSaverActive()
        {
            int active = 0;
            SystemParametersInfo(SPI_GETSCREENSAVEACTIVE, 0, ref active, 0);
            return active != 0;
        }

        /// <summary>
        /// 1 turns the screen saver on, 0 turns it off.
        /// </summary>
        public static void SetScreenSaverActive(int active)
        {
            SystemParametersInfo(SPI_SETSCREENSAVEACTIVE, (uint)active, IntPtr.Zero, SPIF_SENDWININICHANGE);
        }

        /// <summary>
        /// The idle time in seconds before the screen saver starts.
        /// </summary>
        public static int GetScreenSaverTimeout()
        {
            int seconds = 0;
            SystemParametersInfo(SPI_GETSCREENSAVETIMEOUT, 0, ref seconds, 0);
            return seconds;
        }

        public static void SetScreenSaverTimeout(int seconds)
        {
            SystemParametersInfo(SPI_SETSCREENSAVETIMEOUT, (uint)seconds, IntPtr.Zero, SPIF_SENDWININICHANGE);
        }
    }

    /// <summary>
    /// The cursor calls of lrecording.CaptureCursor.
    /// </summary>
    public static class Win32Stuff
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct POINT
        {
            public int x;
            public int y;
        }

        /// <summary>
        /// cbSize must hold Marshal.SizeOf(CURSORINFO) before GetCursorInfo. flags is 1
        /// (CURSOR_SHOWING) when the cursor is shown.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct CURSORINFO
        {
            public int cbSize;
            public int flags;
            public IntPtr hCursor;
            public POINT ptScreenPos;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct ICONINFO
        {
            public bool fIcon;
            public int xHotspot;
            public int yHotspot;
            public IntPtr hbmMask;
            public IntPtr hbmColor;
        }

        /// <summary>
        /// An icon or cursor copy that DestroyIcon releases.
        /// </summary>
        public sealed class IconHandle : SafeHandle
        {
            public IconHandle()
                : base(IntPtr.Zero, true)
            {
            }

            public override bool IsInvalid
            {
                get { return handle == IntPtr.Zero; }
            }

            protected override bool ReleaseHandle()
            {
                return DestroyIcon(handle);
            }
        }

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool GetCursorInfo(out CURSORINFO pci);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern IconHandle CopyIcon(IntPtr hIcon);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool DestroyIcon(IntPtr hIcon);

        [DllImport("user32.dll", EntryPoint = "GetIconInfo", SetLastError = true)]
        private static extern bool NativeGetIconInfo(IconHandle hIcon, out ICONINFO piconinfo);

        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Reads the hotspot of an icon or cursor. The two bitmaps that GetIconInfo creates are
        /// deleted at once (the caller reads only the hotspot), so hbmMask and hbmColor come back
        /// as zero.
        /// </summary>
        public static bool GetIconInfo(IconHandle hIcon, out ICONINFO piconinfo)
        {
            bool result = NativeGetIconInfo(hIcon, out piconinfo);
            if (piconinfo.hbmMask != IntPtr.Zero)
            {
                DeleteObject(piconinfo.hbmMask);
                piconinfo.hbmMask = IntPtr.Zero;
            }
            if (piconinfo.hbmColor != IntPtr.Zero)
            {
                DeleteObject(piconinfo.hbmColor);
                piconinfo.hbmColor = IntPtr.Zero;
            }
            return result;
        }
    }
}
