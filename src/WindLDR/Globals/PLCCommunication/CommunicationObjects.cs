using WindLDR.Globals.Enums;

namespace WindLDR.Globals.PLCCommunication
{
    /// <summary>
    /// The communication settings of the application (serial/USB or Ethernet), shared through
    /// GlobalObjects.CommSettings.
    /// </summary>
    public class CommunicationSettings
    {
        /// <summary>
        /// The kinds of connection to a controller. WINDLDR.ini's EtherType holds the number, read
        /// back as 0 serial and 1 Ethernet.
        /// </summary>
        public enum ConnectionType
        {
            Serial,
            Ethernet,
            USB
        }

        /// <summary>
        /// Parity of a serial connection.
        /// </summary>
        public enum Parity
        {
            None,
            Odd,
            Even
        }

        /// <summary>
        /// One controller on the line (1:1) or several addressed by station number (1:N).
        /// </summary>
        public enum NetWork
        {
            OneToOne,
            OneToN
        }

        /// <summary>
        /// An Ethernet connection straight to the controller or through another one.
        /// </summary>
        public enum EthernetType
        {
            Normal,
            Passthrough
        }

        /// <summary>
        /// Settings of a serial or USB connection.
        /// </summary>
        public class Serial
        {
            public string COMPort { get; set; } = "COM1";

            public int BaudRate { get; set; } = 9600;

            public int DataBits { get; set; } = 7;

            public int StopBits { get; set; } = 1;

            public Parity ParitySelected { get; set; } = Parity.Even;

            /// <summary>
            /// Reply time-out in milliseconds.
            /// </summary>
            public int TimeOut { get; set; } = 1200;

            public int Retry { get; set; } = 2;

            public int DeviceNumber { get; set; }

            /// <summary>
            /// The controller is on USB (its CDC serial port).
            /// </summary>
            public bool IsUSBCdcUsed { get; set; }

            public NetWork NetworkSelected { get; set; }

            /// <summary>
            /// The serial port is a Bluetooth link.
            /// </summary>
            public bool IsBluetooth { get; set; }

            /// <summary>
            /// The controller is reached through another one.
            /// </summary>
            public bool IsPassthrough { get; set; }

            /// <summary>
            /// Bytes of one packet through another controller.
            /// </summary>
            public int PacketSize { get; set; } = 128;

            /// <summary>
            /// Pause between packets through another controller, milliseconds.
            /// </summary>
            public uint TimeDelayBetweenPackets { get; set; }

            /// <summary>
            /// Bytes of one user program packet (a multiple of 64).
            /// </summary>
            public int PacketSizeNormal { get; set; } = 512;

            /// <summary>
            /// Pause between user program packets, milliseconds.
            /// </summary>
            public int TimeDelayBetweenPackets_Normal { get; set; }

            /// <summary>
            /// Pause between two exchanges, milliseconds.
            /// </summary>
            public int DelayBetweenCommunication { get; set; }

            /// <summary>
            /// Bytes of one user program packet for the controller.
            /// </summary>
            public int UserProgramSendingSize(EnumPLCTypes plcType)
            {
                return PacketSizeNormal;
            }

            /// <summary>
            /// The packet size as the controller's request carries it: the number of 64-byte blocks.
            /// </summary>
            public int PacketSizeValue(EnumPLCTypes plcType)
            {
                return UserProgramSendingSize(plcType) / 64;
            }
        }

        /// <summary>
        /// Settings of an Ethernet connection to a controller of the given type.
        /// </summary>
        public class Ethernet
        {
            public Ethernet(EnumPLCTypes plcType)
            {
                PLCType = plcType;
            }

            public EnumPLCTypes PLCType { get; private set; }

            public EthernetType EthernetType { get; set; }

            public NetWork NetworkSelected { get; set; }

            public int BaudRate { get; set; } = 9600;

            public int DataBits { get; set; } = 7;

            public Parity ParitySelected { get; set; } = Parity.Even;

            public int StopBits { get; set; } = 1;

            /// <summary>
            /// Packet size setting as the INI file holds it.
            /// </summary>
            public int PacketSize { get; set; } = 8;

            /// <summary>
            /// Pause between packets through another controller, milliseconds.
            /// </summary>
            public int PacketDelayPassthru { get; set; }

            /// <summary>
            /// Address of the controller (a setting; nothing fixed is called).
            /// </summary>
            public string SelectedIPAddress { get; set; }

            /// <summary>
            /// Maintenance port of the controller.
            /// </summary>
            public int Port { get; set; } = 2101;

            /// <summary>
            /// Send and receive time-out in milliseconds.
            /// </summary>
            public int TimeOut { get; set; } = 1000;

            /// <summary>
            /// The controller is reached through another one.
            /// </summary>
            public bool IsPassthrough { get; set; }

            public int Retry { get; set; } = 2;

            public int DeviceNumber { get; set; }

            /// <summary>
            /// Pause between two exchanges, milliseconds.
            /// </summary>
            public int DelayBetweenCommunication { get; set; }

            /// <summary>
            /// Bytes of one packet.
            /// </summary>
            public int PacketSizeInBytes { get; set; } = 1024;

            /// <summary>
            /// Pause between packets, milliseconds.
            /// </summary>
            public int PacketDelay { get; set; }

            /// <summary>
            /// Bytes of one packet through another controller.
            /// </summary>
            public int PacketSizePassthru { get; set; } = 128;

            /// <summary>
            /// Maintenance commands go over Modbus TCP instead of the maintenance port.
            /// </summary>
            public bool MaintenanceCommunicationOverModbusTCP { get; set; }

            /// <summary>
            /// The selected address is used without asking for it again (the IP address list's choice).
            /// </summary>
            public bool AlwaysUseSelectedIP { get; set; }
        }

        public ConnectionType SelectedConnectionType { get; set; } = ConnectionType.Serial;

        /// <summary>
        /// The connection passes through one controller to another.
        /// </summary>
        public bool IsPassthrough { get; set; }

        public Serial SerialComm { get; set; } = new Serial();

        public Ethernet EthernetComm { get; set; }

        private bool IsEthernet
        {
            get { return SelectedConnectionType == ConnectionType.Ethernet && EthernetComm != null; }
        }

        /// <summary>
        /// Retries of the selected connection.
        /// </summary>
        public int Retry
        {
            get { return IsEthernet ? EthernetComm.Retry : SerialComm.Retry; }
        }

        /// <summary>
        /// Reply time-out of the selected connection, milliseconds.
        /// </summary>
        public int GetTimeout()
        {
            return IsEthernet ? EthernetComm.TimeOut : SerialComm.TimeOut;
        }

        /// <summary>
        /// Station number of the controller on the selected connection.
        /// </summary>
        public int GetDeviceNumber()
        {
            return IsEthernet ? EthernetComm.DeviceNumber : SerialComm.DeviceNumber;
        }

        public int GetDataBits()
        {
            return SerialComm.DataBits;
        }

        /// <summary>
        /// Bytes of one packet through another controller.
        /// </summary>
        public ushort GetPassthroughPacketSize()
        {
            return (ushort)(IsEthernet ? EthernetComm.PacketSizePassthru : SerialComm.PacketSizeNormal);
        }

        /// <summary>
        /// Pause between packets through another controller: the milliseconds one packet takes at the rate
        /// (10 bits a byte), unless the INI file's [Serial] PassThroughPause sets it.
        /// </summary>
        public int GetPauseBetweenPacketsForPassthru(uint baudRate, string iniFilePath)
        {
            int transferTime = baudRate == 0 ? 0 : (int)(GetPassthroughPacketSize() * 10 * 1000 / baudRate);
            return INIFileHandler.INICollection.Instance.GetINIFile(iniFilePath).ReadValue("Serial", "PassThroughPause", transferTime);
        }
    }
}

namespace WindLDR.Globals.TAPI2Wrapper
{
    /// <summary>
    /// The telephony (modem) manager. Modem connections are not offered here, so it holds nothing
    /// and GlobalObjects.TapiManager stays null.
    /// </summary>
    public class Tapi
    {
    }

    /// <summary>
    /// A modem line opened through Tapi.
    /// </summary>
    public class TapiLine
    {
    }

    /// <summary>
    /// A call placed on a TapiLine.
    /// </summary>
    public class TapiCall
    {
    }
}
