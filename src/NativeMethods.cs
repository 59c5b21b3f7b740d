/*
 * Declares the user32 and kernel32 functions the program calls through P/Invoke. They cover
 * showing, foregrounding and topmost placement of windows, hiding the caret, posting window
 * messages, reading and writing INI files, and the system locale. The only logic here is
 * SetWindowTopmost, which wraps SetWindowPos with the topmost insert-after handle and flags that
 * keep the window's position and size.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace MibeNia
{
    /// <summary>
    /// Win32 declarations used by the forms and the profile class.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// PostMessage to this handle reaches every top-level window, the resident part among them.
        /// </summary>
        public static readonly IntPtr HWND_BROADCAST = new IntPtr(0xffff);
        /// <summary>
        /// -1 as a handle; passed as the insert-after window it moves the target into the topmost
        /// band, and being private it is reached only through SetWindowTopmost.
        /// </summary>
        private static readonly IntPtr HWND_TOPMOST = new IntPtr(-1);

        public enum ShowWindowCommand
        {
            /// <summary>
            /// Matches SW_SHOWNORMAL, which activates and shows the window, restoring it if it is
            /// minimized or maximized.
            /// </summary>
            Normal = 1,
        }

        /// <summary>
        /// Flags values are OR-ed together, as SetWindowTopmost does with NoMove | NoSize.
        /// </summary>
        [Flags]
        public enum SetWindowPosFlags : uint
        {
            NoSize = 0x0001,
            NoMove = 0x0002,
            ShowWindow = 0x0040,
        }

        /// <summary>
        /// Returns the same message id to every process that registers the same string, or 0 on
        /// failure.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern uint RegisterWindowMessage(string lpString);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool ShowWindow(IntPtr hWnd, ShowWindowCommand nCmdShow);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool HideCaret(IntPtr hWnd);

        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, SetWindowPosFlags uFlags);

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Puts the window above all non-topmost windows without moving or sizing it.
        /// </summary>
        public static bool SetWindowTopmost(IntPtr hWnd)
        {
            // The zero position and size are ignored because of NoMove and NoSize; on a false
            // result the error can be read through Marshal.GetLastWin32Error, since SetLastError
            // is set.
            return SetWindowPos(hWnd, HWND_TOPMOST, 0, 0, 0, 0, SetWindowPosFlags.NoMove | SetWindowPosFlags.NoSize);
        }

        /// <summary>
        /// Copies the value, or lpDefault when the key is missing, into lpReturnedString, truncated
        /// to fit nSize characters with the terminator, and returns the number of characters
        /// copied.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern uint GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, uint nSize, string lpFileName);

        /// <summary>
        /// Returns the key's value parsed as an integer, or nDefault when the key is missing.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        public static extern uint GetPrivateProfileInt(string lpAppName, string lpKeyName, int nDefault, string lpFileName);

        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);

        /// <summary>
        /// The same function with the key and value as pointers: IntPtr.Zero for both deletes the
        /// whole section.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, EntryPoint = "WritePrivateProfileString", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool WritePrivateProfileStringByPtr(string lpAppName, IntPtr lpKeyName, IntPtr lpString, string lpFileName);

        /// <summary>
        /// Returns the system default locale id, for example 1033 for en-US or 1041 for ja-JP.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern uint GetSystemDefaultLCID();
    }
}
