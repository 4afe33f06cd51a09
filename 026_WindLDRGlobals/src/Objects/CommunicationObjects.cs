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
        /// The kinds of connection to a controller.
        /// </summary>
        public enum ConnectionType
        {
            Serial,
            USB,
            Ethernet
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
            public decimal TimeOut { get; set; } = 1200;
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

            /// <summary>
            /// Maintenance commands go over Modbus TCP instead of the maintenance port.
            /// </summary>
            public bool MaintenanceCommunicationOverModbusTCP { get; set; }
        }

        public ConnectionType SelectedConnectionType { get; set; } = ConnectionType.Serial;

        /// <summary>
        /// The connection passes through one controller to another.
        /// </summary>
        public bool IsPassthrough { get; set; }

        public Serial SerialComm { get; set; } = new Serial();

        public Ethernet EthernetComm { get; set; }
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
