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
        /// Read through Stopwatch, which uses the same Kernel32 counter on Windows and also runs
        /// under Mono, where Kernel32 is missing (the simulator times every scan with it).
        /// </summary>
        public static bool QueryPerformanceCounter(out long lpPerformanceCount)
        {
            lpPerformanceCount = System.Diagnostics.Stopwatch.GetTimestamp();
            return true;
        }

        public static bool QueryPerformanceFrequency(out long lpFrequency)
        {
            lpFrequency = System.Diagnostics.Stopwatch.Frequency;
            return true;
        }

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
        public static extern IntPtr SetThreadAffinityMask(IntPtr hThread, IntPtr dwThreadAffinityMask);

        #endregion
    }
}
