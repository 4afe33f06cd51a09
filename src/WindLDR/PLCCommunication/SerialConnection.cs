/*
 * Implements the connection contract over a System.IO.Ports serial port; the USB variant reuses it
 * unchanged except for the type it reports. Opening closes any earlier port, builds a new one from
 * the global serial settings or from explicit arguments, and applies one shared millisecond
 * time-out to reads and writes. That same time-out bounds the polling reads. The port field is
 * null whenever nothing is open, and most members check it and do nothing then. Failures to open
 * are counted on a communication-error object and, on request, shown to the user.
 */
#region Ladder_NameSpaces
using System;
using System.IO.Ports;
using System.Threading;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCCommunication;
#endregion

namespace WindLDR.PLCCommunication
{
    /// <summary>
    /// Provides a connection over a serial (COM) port, with the settings of GlobalObjects.CommSettings.SerialComm.
    /// </summary>
    public class SerialConnection : IConnection
    {
        #region Ladder_Variable_Declaration
        /// <summary>
        /// Null while no port is open. Close and a failed Open both reset it, and IsPortOpen
        /// depends on it.
        /// </summary>
        protected SerialPort port;
        private PLCCommunicationException m_commError = new PLCCommunicationException();
        /// <summary>
        /// Milliseconds. It starts from the serial settings, is replaced by each Open and by
        /// ChangeReceiveTimeout, and bounds every read made through ReadBySize, Read and
        /// GetReplyFromHGDevice.
        /// </summary>
        private int timeOut;
        #endregion

        public SerialConnection()
        {
            timeOut = GlobalObjects.CommSettings.SerialComm.TimeOut;
        }

        #region Ladder_Interface_Methods

        public virtual bool Open(bool showMessage)
        {
            CommunicationSettings.Serial serial = GlobalObjects.CommSettings.SerialComm;
            // Any parity setting other than Even or Odd maps to no parity.
            Parity parity = serial.ParitySelected == CommunicationSettings.Parity.Even ? Parity.Even :
                            serial.ParitySelected == CommunicationSettings.Parity.Odd ? Parity.Odd : Parity.None;
            return Open(serial.COMPort, (ushort)serial.DataBits, (ushort)parity, serial.BaudRate, (ushort)serial.StopBits, (uint)timeOut, showMessage);
        }

        public bool Open(string comPortName, ushort dataBits, ushort parity, int baudRate, ushort stopBits, uint timeOut)
        {
            return Open(comPortName, dataBits, parity, baudRate, stopBits, timeOut, false);
        }

        private bool Open(string comPortName, ushort dataBits, ushort parity, int baudRate, ushort stopBits, uint timeOut, bool showMessage)
        {
            try
            {
                // Closing first means a reopen never leaves an earlier port open before the new
                // port replaces it.
                Close();
                // Only a stop-bit count of exactly 2 gives two stop bits; every other value, 0
                // included, gives one.
                port = new SerialPort(comPortName, baudRate, (Parity)parity, dataBits, stopBits == 2 ? StopBits.Two : StopBits.One);
                this.timeOut = (int)timeOut;
                port.ReadTimeout = (int)timeOut;
                port.WriteTimeout = (int)timeOut;
                port.Open();
                return true;
            }
            catch (Exception)
            {
                // Clearing the field keeps IsPortOpen false and makes the read loop and the null
                // checks treat the connection as closed.
                port = null;
                m_commError.IncrementErrorCount(CommErrorType.CommErrorUnableToOpenComPort);
                if (showMessage)
                {
                    m_commError.ShowErrorMessage(PlcCommunicationResourceId.IDS_DownloadCableDisconnected, comPortName);
                }
                return false;
            }
        }

        public bool Close()
        {
            if (port != null)
            {
                port.Close();
                port = null;
            }
            return true;
        }

        /// <summary>
        /// Reads dataLength bytes, or what arrives before the time-out.
        /// </summary>
        public int ReadBySize(ref byte[] dataReceive, int dataLength)
        {
            return ReadBySizeEx(ref dataReceive, dataLength, timeOut, true);
        }

        /// <summary>
        /// Reads up to dataLength bytes before timeOut milliseconds pass; unless isIgnoreCR, a CR ends the read.
        /// </summary>
        public int ReadBySizeEx(ref byte[] dataReceive, int dataLength, int timeOut, bool isIgnoreCR)
        {
            // Polls instead of blocking: it sleeps 1 ms while nothing is buffered and stops at
            // dataLength bytes, at the deadline, or when no port is set, then returns how many
            // bytes arrived. With dataLength 4 and only 3 bytes arriving, it returns 3 once
            // timeOut ms pass. The caller's array must hold dataLength bytes.
            int total = 0;
            DateTime end = DateTime.Now.AddMilliseconds(timeOut);
            while (port != null && total < dataLength && DateTime.Now < end)
            {
                if (port.BytesToRead == 0)
                {
                    Thread.Sleep(1);
                    continue;
                }
                int value = port.ReadByte();
                dataReceive[total++] = (byte)value;
                // The carriage return is stored and counted before the loop ends, so a two-byte
                // reply followed by CR, read with isIgnoreCR false, returns 3.
                if (!isIgnoreCR && value == 0x0D)
                {
                    break;
                }
            }
            return total;
        }

        public int Read(ref byte[] dataReceive, int dataLength)
        {
            // Unlike ReadBySize, this read stops at the first carriage return.
            return ReadBySizeEx(ref dataReceive, dataLength, timeOut, false);
        }

        public int Write(byte[] dataTransmit, int dataLength)
        {
            // A null port or a failed write is reported as -1 through the catch. On success the
            // requested length is returned, not a count measured from the port.
            try
            {
                port.Write(dataTransmit, 0, dataLength);
                return dataLength;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Changes "TIMEOUT" (milliseconds), "DATABITS" or "BAUDRATE" of the open port.
        /// </summary>
        public void ChangeConnectionSetting(string settingType, object settingValue)
        {
            switch (settingType)
            {
                // Unknown setting names are ignored. Values go through Convert, so a value that
                // cannot convert throws here.
                case "TIMEOUT":
                    ChangeReceiveTimeout(Convert.ToUInt32(settingValue));
                    break;
                case "DATABITS":
                    if (port != null)
                    {
                        port.DataBits = Convert.ToInt32(settingValue);
                    }
                    break;
                case "BAUDRATE":
                    ChangeBaudRate(Convert.ToUInt32(settingValue));
                    break;
            }
        }

        public bool ChangeBaudRate(uint baudRate)
        {
            try
            {
                // With no open port nothing changes and true is still returned; false comes only
                // when the port rejects the rate.
                if (port != null)
                {
                    port.BaudRate = (int)baudRate;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Pass-through runs at 8 data bits, no parity, one stop bit.
        /// </summary>
        public void SetDefaultCOMPortSettingsForPassThrough()
        {
            if (port != null)
            {
                port.DataBits = 8;
                port.Parity = Parity.None;
                port.StopBits = StopBits.One;
            }
        }

        public bool SetRTS(int commID)
        {
            if (port == null) return false;
            port.RtsEnable = true;
            return true;
        }

        public bool ResetRTS(int commID)
        {
            if (port == null) return false;
            port.RtsEnable = false;
            return true;
        }

        public void ClearConnectionErrors()
        {
            if (port != null)
            {
                port.DiscardInBuffer();
                port.DiscardOutBuffer();
            }
        }

        public ConnectionStatus GetConnectionStatus
        {
            get { return IsPortOpen ? ConnectionStatus.Connected : ConnectionStatus.Closed; }
        }

        public virtual CommunicationSettings.ConnectionType ConnectionType
        {
            get { return CommunicationSettings.ConnectionType.Serial; }
        }

        public bool IsPortOpen
        {
            get { return port != null && port.IsOpen; }
        }

        public bool OpenConnectionForPassThru(bool showMessage)
        {
            // The pass-through defaults are applied after Open and override the data bits, parity
            // and stop bits taken from the settings. They do nothing if Open failed.
            bool opened = Open(showMessage);
            SetDefaultCOMPortSettingsForPassThrough();
            return opened;
        }

        public bool OpenConnectionForUSBPLC(bool showMessage)
        {
            return Open(showMessage);
        }

        /// <summary>
        /// The operator panel answers a maintenance status request when pass-through is possible.
        /// </summary>
        public bool InitializeCommunicationWithHGxG()
        {
            // Opens the port only when it is not already open, without showing a message.
            return IsPortOpen || Open(false);
        }

        public int GetReplyFromHGDevice(byte[] data, int noOfBytesToRead)
        {
            return ReadBySizeEx(ref data, noOfBytesToRead, timeOut, false);
        }

        public bool IsConnectionBroken()
        {
            return !IsPortOpen;
        }

        public bool ChangeReceiveTimeout(uint rcvTimeOut)
        {
            // The write time-out keeps the value set at Open; only reads and the polling deadline
            // use the new value.
            timeOut = (int)rcvTimeOut;
            if (port != null)
            {
                port.ReadTimeout = timeOut;
            }
            return true;
        }

        public uint GetTimeOutMilliseconds()
        {
            return (uint)timeOut;
        }

        #endregion Ladder_Interface_Methods
    }

    /// <summary>
    /// A controller on USB: its CDC port is a serial port named in the serial settings.
    /// </summary>
    public class USBConnection : SerialConnection
    {
        /// <summary>
        /// Only the reported type differs; opening, reading and writing run through the serial
        /// code.
        /// </summary>
        public override CommunicationSettings.ConnectionType ConnectionType
        {
            get { return CommunicationSettings.ConnectionType.USB; }
        }
    }
}
