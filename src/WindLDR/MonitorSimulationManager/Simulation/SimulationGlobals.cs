using System;
using System.Runtime.InteropServices;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Constants of the simulated controller and the Windows serial-port calls the simulator uses
    /// when it talks to a real COM port (maintenance or user protocol on a PC port).
    /// </summary>
    public static class SimulationGlobals
    {
        #region Device numbers

        /// <summary>D8006: user program execution error code.</summary>
        public const uint DeviceNo8006 = 8006;
        /// <summary>M8011: cleared when the controller goes to RUN.</summary>
        public const uint DeviceNo8011 = 8011;
        /// <summary>M8125: in-operation output, on while running.</summary>
        public const uint DeviceNo8125 = 8125;
        /// <summary>M8140: status relay of the first interrupt input group; the next groups follow.</summary>
        public const int InterruptInputStatusBase = 8140;

        /// <summary>
        /// Value shown in D8003 (memory cartridge state); 0 when no cartridge is simulated.
        /// </summary>
        public static int MemoryCartridgeValue = 0;

        /// <summary>
        /// Special internal relay that shows whether interrupt input group is enabled.
        /// </summary>
        public static uint GetInterrupInputSpecialInternalRelay(int group)
        {
            return (uint)(InterruptInputStatusBase + group);
        }

        #endregion

        #region Serial port

        public const uint SETRTS = 3;
        public const uint CLRRTS = 4;
        public const uint SETDTR = 5;
        public const uint CLRDTR = 6;
        public const uint MS_DSR_ON = 0x0020;

        private const uint GENERIC_READ = 0x80000000;
        private const uint GENERIC_WRITE = 0x40000000;
        private const uint OPEN_EXISTING = 3;

        /// <summary>
        /// Line settings of a PC COM port: ComPortId 0 is COM1.
        /// </summary>
        public class COMPortSettings
        {
            public int ComPortId;
            public uint BaudRate;
            public ushort DataBits;
            /// <summary>0 none, 1 odd, 2 even (as in the DCB).</summary>
            public ushort Parity;
            /// <summary>0 one stop bit, 2 two stop bits (as in the DCB).</summary>
            public ushort StopBits;
            /// <summary>Read timeout in milliseconds.</summary>
            public uint Timeout;

            public string ComPortName
            {
                get { return "COM" + (ComPortId + 1).ToString(); }
            }

            public void SetPortSettings(int comPortId, uint baudRate, ushort parity, ushort dataBits, ushort stopBits, uint timeout)
            {
                ComPortId = comPortId;
                BaudRate = baudRate;
                Parity = parity;
                DataBits = dataBits;
                StopBits = stopBits;
                Timeout = timeout;
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct DCB
        {
            public int DCBlength;
            public int baudRate;
            public uint bitfield;
            public ushort wReserved;
            public ushort xonLim;
            public ushort xoffLim;
            public byte byteSize;
            public byte Parity;
            public byte StopBits;
            public byte xonChar;
            public byte xoffChar;
            public byte errorChar;
            public byte eofChar;
            public byte evtChar;
            public ushort wReserved1;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct OVERLAPPED
        {
            public UIntPtr Internal;
            public UIntPtr InternalHigh;
            public uint Offset;
            public uint OffsetHigh;
            public IntPtr hEvent;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct COMMTIMEOUTS
        {
            public uint ReadIntervalTimeout;
            public uint ReadTotalTimeoutMultiplier;
            public uint ReadTotalTimeoutConstant;
            public uint WriteTotalTimeoutMultiplier;
            public uint WriteTotalTimeoutConstant;
        }

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern IntPtr CreateFile(string lpFileName, uint dwDesiredAccess, uint dwShareMode, IntPtr lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes, IntPtr hTemplateFile);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool GetCommState(IntPtr hFile, ref DCB lpDCB);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool SetCommState(IntPtr hFile, ref DCB lpDCB);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool SetCommTimeouts(IntPtr hFile, ref COMMTIMEOUTS lpCommTimeouts);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern IntPtr CreateEvent(IntPtr lpEventAttributes, bool bManualReset, bool bInitialState, string lpName);

        [DllImport("kernel32.dll", EntryPoint = "CloseHandle", SetLastError = true)]
        private static extern bool CloseWin32Handle(IntPtr hObject);

        /// <summary>
        /// Closes a port handle. Where kernel32 has no such call (Mono off Windows) no port was
        /// opened through it either, so there is nothing to close: false, as for an invalid handle.
        /// </summary>
        public static bool CloseHandle(IntPtr hObject)
        {
            try
            {
                return CloseWin32Handle(hObject);
            }
            catch (Exception ex) when (ex is EntryPointNotFoundException || ex is DllNotFoundException)
            {
                return false;
            }
        }

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool ReadFile(IntPtr hFile, [Out] byte[] lpBuffer, uint nNumberOfBytesToRead, out uint lpNumberOfBytesRead, IntPtr lpOverlapped);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool WriteFile(IntPtr hFile, byte[] lpBuffer, uint nNumberOfBytesToWrite, out uint lpNumberOfBytesWritten, IntPtr lpOverlapped);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool EscapeCommFunction(IntPtr hFile, uint dwFunc);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool GetCommModemStatus(IntPtr hFile, out uint lpModemStat);

        /// <summary>
        /// Opens the named port for reading and writing; INVALID_HANDLE_VALUE (-1) on failure.
        /// </summary>
        public static IntPtr GetComHandle(string comPortName)
        {
            return CreateFile(@"\\.\" + comPortName, GENERIC_READ | GENERIC_WRITE, 0, IntPtr.Zero, OPEN_EXISTING, 0, IntPtr.Zero);
        }

        /// <summary>
        /// A read returns what arrived within the timeout (milliseconds); writes do not time out.
        /// </summary>
        public static bool SetCommunicationTimeOuts(IntPtr handle, uint timeout)
        {
            COMMTIMEOUTS timeouts = new COMMTIMEOUTS();
            timeouts.ReadIntervalTimeout = timeout;
            timeouts.ReadTotalTimeoutConstant = timeout;
            return SetCommTimeouts(handle, ref timeouts);
        }

        public static bool GetComSettings(IntPtr handle, ref DCB dcb)
        {
            dcb.DCBlength = Marshal.SizeOf(typeof(DCB));
            return GetCommState(handle, ref dcb);
        }

        public static bool SetComSettings(IntPtr handle, ref DCB dcb)
        {
            dcb.DCBlength = Marshal.SizeOf(typeof(DCB));
            return SetCommState(handle, ref dcb);
        }

        /// <summary>
        /// A manual-reset event, not signalled, for an OVERLAPPED structure.
        /// </summary>
        public static IntPtr GetCommEvent()
        {
            return CreateEvent(IntPtr.Zero, true, false, null);
        }

        #endregion
    }
}
