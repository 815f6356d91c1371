/*
 * Declares raw Windows entry points for P/Invoke without wrappers, so callers must check the
 * returned handles and flags themselves.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace TalsaVo.Src.Extra
{
    /// <summary>
    /// Windows API calls: windows of other programs (user32), ini files (kernel32) and the
    /// connection state (wininet).
    /// </summary>
    public static class WinAPI
    {
        /// <summary>
        /// FindWindow returns IntPtr.Zero when no top-level window matches. A null class or window
        /// name is not used as a match criterion.
        /// </summary>
        [DllImport("user32")]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32")]
        public static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, IntPtr lpszClass, IntPtr lpszWindow);

        /// <summary>
        /// SendMessage waits until the target window has handled the message, while PostMessage
        /// only queues it and returns at once.
        /// </summary>
        [DllImport("user32")]
        public static extern bool SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32")]
        public static extern bool PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32")]
        public static extern bool CloseWindow(IntPtr hWnd);

        /// <summary>
        /// Copies at most size characters, counting the terminating null, into retVal and returns
        /// the number copied. The def value is used when the key is missing.
        /// </summary>
        [DllImport("kernel32")]
        public static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        [DllImport("kernel32")]
        public static extern bool WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("wininet")]
        public static extern bool InternetGetConnectedState(out int description, int reservedValue);
    }
}
