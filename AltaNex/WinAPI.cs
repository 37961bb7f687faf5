/*
 * Declares P/Invoke wrappers for user32 functions that register and post window messages and
 * restore a window to the foreground.
 */
using System;
using System.Runtime.InteropServices;

namespace AltaNex
{
    static class WinAPI
    {
        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern uint RegisterWindowMessage(string lpString);

        /// <summary>
        /// Passed as hWnd to PostMessage, it posts the message to all top-level windows.
        /// </summary>
        public const uint HWND_BROADCAST = 0xFFFF;
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Passed as nCmdShow to ShowWindow, it restores a minimized or maximized window.
        /// </summary>
        public const short SW_RESTORE = 9;
        [DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        public static extern IntPtr SetForegroundWindow(IntPtr hWnd);
    }
}
