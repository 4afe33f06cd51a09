using System;
using System.Text;
using System.Runtime.InteropServices;

namespace WindLDR.Globals.APIS
{
    /// <summary>
    /// Native Win32 entry points reached through P/Invoke.
    /// </summary>
    public class API
    {
        #region API Declarations

        /// <summary>
        /// The counter is only meaningful when divided by the frequency. For example, 3,000,000
        /// ticks at a frequency of 10,000,000 is 0.3 seconds.
        /// </summary>
        [DllImport("Kernel32.dll")]
        public static extern bool QueryPerformanceCounter(out long lpPerformanceCount);

        [DllImport("Kernel32.dll")]
        public static extern bool QueryPerformanceFrequency(out long lpFrequency);

        /// <summary>
        /// The returned Pidl is memory allocated by the shell, and the caller owns it and must free
        /// it.
        /// </summary>
        [DllImport("shell32.dll", CharSet = CharSet.Auto, SetLastError = false)]
        public static extern uint SHGetSpecialFolderLocation(
            IntPtr hWnd, int nFolder, out IntPtr Pidl);

        /// <summary>
        /// The StringBuilder must already have room for MAX_PATH, which is 260 characters, before
        /// the call. The return value is nonzero on success.
        /// </summary>
        [DllImport("shell32.dll")]
        public static extern int SHGetPathFromIDList(
            IntPtr pidl, System.Text.StringBuilder pszPath);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern int SetThreadAffinityMask(int hThread, int dwThreadAffinityMask);

        #endregion
    }
}
