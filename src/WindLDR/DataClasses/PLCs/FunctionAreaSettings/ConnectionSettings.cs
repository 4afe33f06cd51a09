/*
 * Holds the settings of one Ethernet connection slot of a PLC and converts them to and from the
 * byte records the PLC stores. The constructor picks a starting mode from the global PLC type and
 * calls Initialize, which resets the option flags and fills in defaults that depend on mode, host
 * type and slot index, such as the local port, receive timeout and Ethernet port. There are three
 * pairs of writers and readers. The generic pair uses a 16- or 18-byte record chosen by host type,
 * and the FT1A and FC6A pairs each use a 16-byte record with their own mode codes and bit
 * positions. Build each object with the right index and host type, because ports, record size and
 * several encodings depend on them. Read a record back with the method that matches the layout it
 * was written with.
 */
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using System;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// This class represents the tag sharing settings of the FT1A PLC.
    /// </summary>
    public class ConnectionSettings
    {
        #region Enums
        /// <summary>
        /// Enumerator of the communication mode of a tag-sharing server  
        /// </summary>
        public enum CommunicationMode
        {
            /// <summary>
            /// Default mode
            /// </summary>
            Maintenance,

            /// <summary>
            /// User Communication Mode
            /// </summary>
            User,

            /// <summary>
            /// Modbus TCP Server Mode
            /// </summary>
            Modbus,

            /// <summary>
            /// Server is unused
            /// </summary>
            Unused,

            /// <summary>
            /// User Communication USER (connect to destination)
            /// </summary>
            UserClient,

            /// <summary>
            /// User Communication SERVER (connect from destination)
            /// </summary>
            UserServer,

            /// <summary>
            /// Modbus Communication TCP_CLIENT (connect to destination)
            /// </summary>
            ModbusClient,

            /// <summary>
            /// Modbus Communication TCP_SERVER (connect from destination)
            /// </summary>
            ModbusServer,

            /// <summary>
            /// Remote IO SLAVE
            /// </summary>
            RemoteIOSlave,

            /// <summary>
            /// Remote IO MASTER
            /// </summary>
            RemoteIOMaster,

            /// <summary>
            /// User Communication (UDP)
            /// </summary>
            UserUDP,

            /// <summary>
            /// BACnet
            /// </summary>
            BACnet,

            /// <summary>
            /// MC Protocol
            /// </summary>
            MCProtocolClient,

            /// <summary>
            /// PLC link; the remote I/O slave configuration puts the ports other than the slave's in it
            /// </summary>
            PLCLink,

            /// <summary>
            /// USB (CDC) connection of the HMI module
            /// </summary>
            USBCDC,

            /// <summary>
            /// No connection
            /// </summary>
            None
        }

        /// <summary>
        /// Enumeration of the host type
        /// </summary>
        public enum HostType
        {
            /// <summary>
            /// Client mode
            /// </summary>
            Client,

            /// <summary>
            /// Server mode
            /// </summary>
            Server,

            /// <summary>
            /// Used for slots that can hold both client and server modes. Initialize,
            /// GetCommunicationModeString and the FT1A reader handle it apart from Client and
            /// Server, and GetBinaryData gives it an 18-byte record like a client's.
            /// </summary>
            ClientServerMix
        }

        /// <summary>
        /// Applicable for FC6A MLEx CPUs, this enum is used to identify the ethernet
        /// port to be used.
        /// </summary>
        public enum EthernetPortType
        {
            /// <summary>
            /// Initialize assigns this to slots whose index is below
            /// NumberOfConnectionsForFC6ABrick (8).
            /// </summary>
            EthernetPort1,
            /// <summary>
            /// Initialize assigns this to slots with index 8 or higher. GetBinaryDataForFC6A marks
            /// it with bit 0x10 of byte 1, and SetBinaryDataForFC6A reads that bit back.
            /// </summary>
            EthernetPort2
        }

        #endregion

        #region Constants
        /// <summary>
        /// The size of the server connection settings
        /// </summary>
        public const int ServerConnectionSettingsSize = 16;

        /// <summary>
        /// The size of the client connection settings
        /// </summary>
        public const int ClientConnectionSettingsSize = 18;

        /// <summary>
        /// FT1A FT1A firmware
        /// </summary>
        public const int ConnectionSettingsSizeForFT1A = 16;

        /// <summary>
        /// The number of server connections available
        /// </summary>
        public const int NumberOfServerConnections = 8;

        /// <summary>
        /// The number of client connections available
        /// </summary>
        public const int NumberOfClientConnections = 3;

        /// <summary>
        /// FT1A Number of Connections for FT1A
        /// </summary>
        public const int NumberOfConnectionsForFT1A = 3;

        /// <summary>
        /// FC6A All FC6A BRICK based PLCs
        /// </summary>
        public const int NumberOfConnectionsForFC6ABrick = 8;

        /// <summary>
        /// FC6A HMI platform
        /// </summary>
        public const int NumberOfConnectionsForFC6AHmi = 8;

        /// <summary>
        /// Number of Connections for FC6ABook
        /// </summary>
        public const int NumberOfConnectionsForFC6ABook = 16;
        #endregion

        #region Constants Private
        /// <summary>
        /// Byte offsets inside one connection record. The generic reader and writer use these; the
        /// FC6A reader shares offsets 3 to 8, and the FT1A reader reuses 3, 4 and 6.
        /// </summary>
        private const int communicationModeAddress = 0;
        /// <summary>
        /// Option byte of the generic layout: 0x01 is SSL and 0x02 is open at startup. 0x04 means
        /// Common Fail off for a Modbus client, or PT over Modbus RTU for a Maintenance server.
        /// Byte 2 holds 0x20 for access control and 0x40 for Common DR.
        /// </summary>
        private const int optionsAddress = 1;
        private const int remoteHostIdAddress = 3;
        private const int timeoutAddress = 4;
        private const int autoDisconnectAddress = 5;
        /// <summary>
        /// The port takes two bytes, low byte first: 2102 (0x0836) is stored as 0x36 then 0x08.
        /// </summary>
        private const int localPortNumberAddress = 6;
        /// <summary>
        /// Used only by the FC6A reader: the two raw bytes of TransmissionWaitTimeForTCPClient for
        /// Modbus and MC protocol clients.
        /// </summary>
        private const int transmissionWaitTimeForTCPClientAddress = 8;
        /// <summary>
        /// In the generic layout this shares offset 10 with ipFilterAddress. The writer fills the
        /// wait time only for Modbus on a Client slot and the IP filter only for Server slots, so
        /// one record never holds both.
        /// </summary>
        private const int transmissionWaitTimeAddress = 10;
        private const int ipFilterAddress = 10;
        private int remoteHostIdAddressFT1A = 3;
        /// <summary>
        /// The FT1A IP filter starts at offset 8, the same place ipAddressRemoteIOSlave uses for
        /// the master IP. Which of the two a record holds depends on its mode code.
        /// </summary>
        private const int ipFilterAddressForFT1A = 8;
        /// <summary>
        /// The FC6A IP filter sits at bytes 10 to 13, after the two transmission-wait bytes at 8
        /// and 9.
        /// </summary>
        private const int ipFilterAddressForFC6A = 10;
        private const int ipAddressRemoteIOSlave = 8;
        /// <summary>
        /// GetIncrementValueOfTimeout returns this for PLC types other than FT1A and FC6A, and
        /// incrementValueForFT1A (100) for those two.
        /// </summary>
        private const int incrementValue = 10;
        /// <summary>
        /// IPv4 addresses are four bytes. Half of this value (2) is also the copy length for the
        /// transmission-wait bytes.
        /// </summary>
        private const int ipAddressLength = 4;
        private const int incrementValueForFT1A = 100;
        /// <summary>
        /// The FC6A record byte that holds PortNumberOfPassThrough.
        /// </summary>
        private const int portNumberOfPassThrougtAddress = 14;
        private const int timeoutAddressFT1A = 4; 
        #endregion

        #region Private Members
        /// <summary>
        /// Slot position given to the constructor. Initialize derives the User server port (2102 +
        /// index) and the Ethernet port from it, and DeepClone passes it on to the copy.
        /// </summary>
        private int indexOfConnectionSettingGrid;

        /// <summary>
        /// Replaced by the constructor argument. It sets the record size in GetBinaryData and
        /// decides which branches the defaults, labels and decoders take.
        /// </summary>
        private HostType hostType = HostType.Server;

        /// <summary>
        /// Kept as the enum value. Each binary layout maps it to its own numeric code through a
        /// switch, never through the enum's ordinal.
        /// </summary>
        private CommunicationMode communicationMode = CommunicationMode.Unused;

        private bool accessControlEnabled;

        private bool portOpenAtStartUp;

        private bool sslEnabled;

        private bool commonDrEnabled;

        private bool commonFailEnabled;

        private bool ptOverModbusRTUEnabled;

        /// <summary>
        /// Goes to byte 3 of each record. The FT1A and FC6A writers write it only for outbound
        /// modes and put 0 there otherwise.
        /// </summary>
        private byte remoteHostId;

        /// <summary>
        /// Receive timeout byte at offset 4 in all three layouts. Initialize sets 50 by default, 10
        /// or 20 for mixed slots, and 0 for an Unused mixed slot on FC6A.
        /// </summary>
        private byte receiveTimeout;

        /// <summary>
        /// Written to byte 5 only by the generic layout. The FT1A and FC6A writers put 0 there,
        /// while SetBinaryDataForFC6A reads byte 5 into this field.
        /// </summary>
        private byte autoDisconnectTimeout;

        /// <summary>
        /// Stored little-endian at offset 6. Initialize picks it from mode, host type and index,
        /// for example 502 for Modbus servers.
        /// </summary>
        private UInt16 localHostPort;

        /// <summary>
        /// Four-byte IP filter. Initialize replaces it with a new zeroed array, so a reference
        /// taken from AllowedIpAddress before that call no longer tracks this object.
        /// </summary>
        private byte[] allowedIpAddress = new byte[ipAddressLength];

        /// <summary>
        /// Master address, used only in FT1A Remote I/O slave records at offset 8. Initialize does
        /// not clear it.
        /// </summary>
        private byte[] masterIpAddress = new byte[ipAddressLength];

        /// <summary>
        /// Two raw bytes for FC6A Modbus and MC protocol clients, kept in record order for offsets
        /// 8 and 9. Initialize does not reset them.
        /// </summary>
        private byte[] transmissionWaitTimeForTCPClient = new byte[2];

        /// <summary>
        /// Reached only through TimeoutPLC and null until assigned. No binary layout reads or
        /// writes it.
        /// </summary>
        private byte[] receiveTimeoutPLC;

        /// <summary>
        /// 16-bit wait time used by the generic layout at offsets 10 and 11, and only for Modbus on
        /// a Client slot.
        /// </summary>
        private UInt16 transmissionWaitTime;

        /// <summary>
        /// Source of the localized labels that GetCommunicationModeString returns.
        /// </summary>
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        /// <summary>
        /// Exposed as IsIpAdressConfigure and copied by DeepClone. No binary layout stores it.
        /// </summary>
        private bool ssIpAddressConfigure;

        #endregion

        #region Constructor
        /// <summary>
        /// This is the constructor for a new connection settings object
        /// </summary>
        /// <param name="index">Connection index 0 to 9 for Server and 0 to 3 for Client</param>
        /// <param name="hostType">This is the type of host, whether it is Server or Client</param>
        public ConnectionSettings(int index, HostType hostType)
        {
            // The index must be stored before Initialize runs, because Initialize reads it to
            // compute the port and the Ethernet port.
            indexOfConnectionSettingGrid = index;
            // The host type must also be set before Initialize, which branches on it for the
            // remote host id, port and timeout.
            this.hostType = hostType;

            // Reads the global PLC type, so that type must be set before slots are built. PLCs
            // other than FT1A and FC6A start every slot as Unused.
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                // The touch-analog FT1A variants start as Unused instead of Maintenance.
                if(GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected || GlobalFunctions.PLCType == EnumPLCTypes.FT1A_TOUCH_ANALOG)
                {
                    Initialize(CommunicationMode.Unused);
                }
                else
                {
                    Initialize(CommunicationMode.Maintenance);
                }
            }
            else
            {
                Initialize(CommunicationMode.Unused);
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Creates a mirror object of the current connection settings object
        /// </summary>
        /// <returns>Returns a deep cloned connection settings object</returns>
        public ConnectionSettings DeepClone()
        {
            // The constructor calls Initialize, so the copy first gets mode defaults. The
            // assignments below then overwrite them. Fields not copied here, such as
            // receiveTimeoutPLC, keep those defaults.
            var cloneObject = new ConnectionSettings(indexOfConnectionSettingGrid, hostType);
            // These assignments overwrite what Initialize set in the copy, including the derived
            // port and timeout, so the clone matches the source rather than the mode defaults.
            cloneObject.communicationMode = communicationMode;
            cloneObject.accessControlEnabled = accessControlEnabled;
            cloneObject.portOpenAtStartUp = portOpenAtStartUp;
            cloneObject.sslEnabled = sslEnabled;
            cloneObject.commonDrEnabled = commonDrEnabled;
            cloneObject.commonFailEnabled = commonFailEnabled;
            cloneObject.remoteHostId = remoteHostId;
            cloneObject.receiveTimeout = receiveTimeout;
            cloneObject.autoDisconnectTimeout = autoDisconnectTimeout;
            cloneObject.localHostPort = localHostPort;
            cloneObject.transmissionWaitTime = transmissionWaitTime;
            cloneObject.ptOverModbusRTUEnabled = ptOverModbusRTUEnabled;
            // Initialize also set EthernetPort and PortNumberOfPassThrough from the index and PLC
            // type. Copying them keeps any value changed since then.
            cloneObject.EthernetPort = EthernetPort;
            cloneObject.PortNumberOfPassThrough = PortNumberOfPassThrough;
            
            // Copies element values into the clone's own arrays, so source and clone share no
            // array. The copy lengths are 2, 4 and 4 bytes, and Array.Copy throws if a source
            // array is shorter.
            System.Array.Copy(transmissionWaitTimeForTCPClient, 0, cloneObject.transmissionWaitTimeForTCPClient, 0, ipAddressLength/2);
            System.Array.Copy(allowedIpAddress, 0, cloneObject.allowedIpAddress, 0, ipAddressLength);
            System.Array.Copy(masterIpAddress, 0, cloneObject.masterIpAddress, 0, ipAddressLength);
            cloneObject.ssIpAddressConfigure = ssIpAddressConfigure;
            
            return cloneObject;
        }

        /// <summary>
        /// Get the host type of the object
        /// </summary>
        /// <returns>Returns the host type of the object</returns>
        public HostType GetHostType()
        {
            return hostType;
        }

        /// <summary>
        /// Set the host type of the object
        /// </summary>
        /// <param name="hostType">This is the host type of the connection</param>
        public void SetHostType(HostType hostType)
        {
            this.hostType = hostType;
        }

        /// <summary>
        /// Get the communication mode of the object
        /// </summary>
        /// <returns>Returns the communication mode of the object</returns>
        public CommunicationMode GetCommunicationMode()
        {
            return communicationMode;
        }

        /// <summary>
        /// Get the communication mode of the object as string
        /// </summary>
        /// <returns>Returns the communication mode of the object as string</returns>
        public String GetCommunicationModeString()
        {
            // This local shadows the field of the same name, which is why the switches call
            // GetCommunicationMode().
            String communicationMode = String.Empty;

            // Mixed slots use the detailed client and server modes. Maintenance gets the same
            // label as on server slots.
            if (hostType == HostType.ClientServerMix)
            {
                switch (GetCommunicationMode())
                {
                    case CommunicationMode.Maintenance:
                        communicationMode = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_MAINTENANCE_SERVER_0");
                        break;
                    case CommunicationMode.UserClient:
                        communicationMode = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_USER_CLIENT_0");
                        break;
                    case CommunicationMode.UserServer:
                        communicationMode = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_USER_SERVER_0");
                        break;
                    case CommunicationMode.ModbusClient:
                        communicationMode = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_MODBUS_CLIENT_1");
                        break;
                    case CommunicationMode.ModbusServer:
                        communicationMode = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_MODBUS_SERVER_1");
                        break;
                    case CommunicationMode.RemoteIOMaster:
                        communicationMode = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_REMOTE_IO_MASTER_0");
                        break;
                    case CommunicationMode.UserUDP:
                        // The UDP label is the only key here given a second, literal argument.
                        communicationMode = xmlResourceManager.GetMLString("USER_COMMUNICATION_UDP_0", "User Communication (UDP)");
                        break;
                    case CommunicationMode.MCProtocolClient:
                        communicationMode = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_MC_PROTOCOL_CLIENT_0");
                        break;
                    // Modes not listed for this host type, such as RemoteIOSlave, PLCLink or
                    // USBCDC, fall through to the Unused label.
                    case CommunicationMode.Unused:
                    default:
                        communicationMode = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_UNUSED_0");
                        break;
                }
            }
            else if (hostType == HostType.Server)
            {
                // Server slots accept both the plain and the detailed modes. User maps to the
                // user-server key, and Modbus to MODBUS_SERVER_0 rather than the _1 key used for
                // ModbusServer.
                switch (GetCommunicationMode())
                {
                    case CommunicationMode.Maintenance:
                        communicationMode = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_MAINTENANCE_SERVER_0");
                        break;
                    case CommunicationMode.User:
                        communicationMode = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_USER_SERVER_0");
                        break;
                    case CommunicationMode.UserClient:
                        communicationMode = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_USER_CLIENT_0");
                        break;
                    case CommunicationMode.UserServer:
                        communicationMode = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_USER_SERVER_0");
                        break;
                    case CommunicationMode.Modbus:
                        communicationMode = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_MODBUS_SERVER_0");
                        break;
                    case CommunicationMode.ModbusClient:
                        communicationMode = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_MODBUS_CLIENT_1");
                        break;
                    case CommunicationMode.ModbusServer:
                        communicationMode = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_MODBUS_SERVER_1");
                        break;
                    case CommunicationMode.RemoteIOMaster:
                        communicationMode = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_REMOTE_IO_MASTER_0");
                        break;
                    case CommunicationMode.Unused:
                    default:
                        communicationMode = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_UNUSED_0");
                        break;
                }
            }
            else
            {
                // Client slots recognize only User, Modbus and UserUDP. Every other mode,
                // Maintenance included, is shown as Unused.
                switch (GetCommunicationMode())
                {
                    case CommunicationMode.User:
                        communicationMode = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_USER_CLIENT_0");
                        break;
                    case CommunicationMode.Modbus:
                        communicationMode = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_MODBUS_CLIENT_0");
                        break;
                    case CommunicationMode.UserUDP:
                        communicationMode = xmlResourceManager.GetMLString("USER_COMMUNICATION_UDP_0", "User Communication (UDP)");
                        break;
                    case CommunicationMode.Unused:
                    default:
                        communicationMode = xmlResourceManager.GetMLString("NETWORK_CONNECTIONS_UNUSED_0");
                        break;
                }
            }

            return communicationMode;
        }

        /// <summary>
        /// This changes the communication mode of the object to the specified mode and
        /// pre populates all the default settings for the specified mode.
        /// </summary>
        /// <param name="mode">This is the communication mode</param>
        public void Initialize(CommunicationMode mode, int? connectionNo = null)
        {
            // Setting a mode discards all option flags. Callers that want to keep flags across a
            // mode change must apply them again after this call.
            communicationMode = mode;
            accessControlEnabled = false;
            portOpenAtStartUp = true;
            sslEnabled = false;
            commonDrEnabled = false;
            commonFailEnabled = false;
            ptOverModbusRTUEnabled = false;

            // A remote host id of 1 is the default only for user-communication clients: User on a
            // Client slot or UserClient on a mixed slot. Every other combination gets 0.
            if (this.communicationMode == CommunicationMode.User && this.hostType == HostType.Client)
            {
                this.remoteHostId = 1;
            }
            else if (this.communicationMode == CommunicationMode.UserClient && this.hostType == HostType.ClientServerMix)
            {
                this.remoteHostId = 1;
            }
            else
            {
                this.remoteHostId = 0;
            }

            // Base defaults. The host-type branches below may override receiveTimeout.
            receiveTimeout = 50;
            autoDisconnectTimeout = 10;
            // This local shadows the field and is copied into this.localHostPort after the
            // branches.
            UInt16 localHostPort = 0;

            // Server slots: index 3 in User mode gets 2102 + 3 = 2105. Modbus gets 502, Unused
            // keeps 0, and Maintenance or any other mode gets 2102.
            if (hostType == HostType.Server)
            {
                switch (communicationMode)
                {
                    case CommunicationMode.User:
                        localHostPort = (UInt16)(2102 + indexOfConnectionSettingGrid);
                        break;
                    case CommunicationMode.Modbus:
                        localHostPort = 502;
                        break;
                    case CommunicationMode.Unused:
                        break;
                    case CommunicationMode.Maintenance:
                    default:
                        localHostPort = 2102;
                        break;
                }
            }
            else if (hostType == HostType.ClientServerMix)
            {
                // Set only for an Unused slot on FC6A, so its receive timeout stays 0 instead of
                // getting the 20 assigned below.
                bool isFC6AUnusedSlot = false;

                switch (communicationMode)
                {
                    // On mixed slots, Maintenance and any mode not listed get 2101, not the 2102
                    // used on server slots.
                    case CommunicationMode.Maintenance:
                    default:
                        localHostPort = 2101;
                        break;
                    case CommunicationMode.UserServer:
                        // Same index-based numbering as the server User mode: index 0 gets 2102
                        // and index 5 gets 2107.
                        localHostPort = (UInt16)(2102 + indexOfConnectionSettingGrid);
                        break;
                    case CommunicationMode.ModbusServer:
                        localHostPort = 502;
                        break;
                    case CommunicationMode.Unused:
                        localHostPort = 0;
                        if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                        {
                            receiveTimeout = 0;
                            isFC6AUnusedSlot = true;
                        }
                        break;
                    // Outbound modes connect to a destination, so they get no local port.
                    case CommunicationMode.UserClient:
                    case CommunicationMode.ModbusClient:
                    case CommunicationMode.RemoteIOMaster:
                    case CommunicationMode.MCProtocolClient:
                        localHostPort = 0;
                        break;
                    // With connectionNo 2 the port becomes 2101 + 2 = 2103. With no connectionNo
                    // it stays 2101.
                    case CommunicationMode.UserUDP:
                        localHostPort = 2101;//2101 is the default port number
                        if (connectionNo!=null)
                        {
                            localHostPort += (UInt16)connectionNo;//2101+connection_no=port_number
                        }
                        break;
                }

                // UserClient, ModbusClient and MCProtocolClient get 10. All other modes get 20,
                // including Maintenance, UserUDP, RemoteIOMaster and Unused on non-FC6A PLCs.
                if (!isFC6AUnusedSlot)
                {
                    receiveTimeout = communicationMode == CommunicationMode.UserClient ? (Byte)10
                        : communicationMode == CommunicationMode.UserServer ? (Byte)20
                        : communicationMode == CommunicationMode.ModbusClient ? (Byte)10
                        : communicationMode == CommunicationMode.MCProtocolClient ? (Byte)10
                        : communicationMode == CommunicationMode.ModbusServer ? (Byte)20
                        : (Byte)20;
                }
            }
            else
            {
                // Client slots get port 0 and a timeout of 50, whatever the mode.
                localHostPort = 0;
                receiveTimeout = 50;
            }

            this.localHostPort = localHostPort;
            transmissionWaitTime = 0;
            // A new zeroed array clears the IP filter. masterIpAddress and
            // transmissionWaitTimeForTCPClient keep their previous contents.
            allowedIpAddress = new byte[ipAddressLength];
            // Indexes 0 to 7 go to Ethernet port 1, and 8 and above go to port 2; index 9, for
            // example, gives EthernetPort2.
            if (indexOfConnectionSettingGrid < NumberOfConnectionsForFC6ABrick)
            {
                this.EthernetPort = EthernetPortType.EthernetPort1;
            }
            else
            {
                this.EthernetPort = EthernetPortType.EthernetPort2;
            }
            // The pass-through port defaults to 1 on FC6A Book models and 0 elsewhere. Like the
            // constructor, this reads the global PLC type.
            if (GlobalFunctions.IsFC6ABook(GlobalFunctions.PLCType))
            {
                this.PortNumberOfPassThrough = 1;
            }
            else
            {
                this.PortNumberOfPassThrough = 0;
            }
        }

        /// <summary>
        /// This method translates the FT1A connection settings into a byte array
        /// which can then be implemented in the FT1A when required.
        /// </summary>
        /// <returns>Returns an array of bytes in accordance with the required format</returns>
        public byte[] GetBinaryDataForFT1A()
        {
            // The array starts at zero, so every byte not set below is written as 0, and bytes 12
            // to 15 always are.
            byte[] binaryData = new byte[ConnectionSettingsSizeForFT1A];

            // FT1A mode codes. Any mode without one, including Unused, User, Modbus and UserUDP,
            // is written as 15 and reads back as Unused through SetBinaryDataForFT1A.
            switch (communicationMode)
            {
                case CommunicationMode.Maintenance:
                    binaryData[0] = 0;
                    break;
                case CommunicationMode.UserServer:
                    binaryData[0] = 1;
                    break;
                case CommunicationMode.UserClient:
                    binaryData[0] = 2;
                    break;
                case CommunicationMode.ModbusServer:
                    binaryData[0] = 9;
                    break;
                case CommunicationMode.ModbusClient:
                    binaryData[0] = 8;
                    break;
                case CommunicationMode.RemoteIOMaster:
                    binaryData[0] = 16;
                    break;
                case CommunicationMode.RemoteIOSlave:
                    binaryData[0] = 17;
                    break;
                default:
                    binaryData[0] = 15;
                    break;
            }

            // The option flags form a 16-bit word that LOWBYTE and HIBYTE split across bytes 1 and
            // 2. For Modbus clients, 0x4000 marks Common DR.
            if (communicationMode == CommunicationMode.ModbusClient)
            {
                if (this.commonDrEnabled)
                {
                    binaryData[1] |= GlobalFunctions.LOWBYTE(0x4000);
                    binaryData[2] |= GlobalFunctions.HIBYTE (0x4000);
                }
                else
                {
                    binaryData[1] |= GlobalFunctions.LOWBYTE(0);
                    binaryData[2] |= GlobalFunctions.HIBYTE(0);
                }

                // The 0x0004 bit is inverted: it is set when Common Fail is off, and the reader
                // negates it.
                if (this.commonFailEnabled)
                {
                    binaryData[1] |= GlobalFunctions.LOWBYTE(0);
                }
                else
                {
                    binaryData[1] |= GlobalFunctions.LOWBYTE(0x0004);
                }
            }

            // The access control bit 0x2000 is written for the modes that accept incoming
            // connections and for the Remote I/O slave.
            if (communicationMode == CommunicationMode.Maintenance || communicationMode == CommunicationMode.UserServer || communicationMode == CommunicationMode.ModbusServer ||communicationMode == CommunicationMode.RemoteIOSlave)
            {
                if (this.accessControlEnabled)
                {
                    binaryData[1] |= GlobalFunctions.LOWBYTE(0x2000);
                    binaryData[2] |= GlobalFunctions.HIBYTE(0x2000);
                }
                else
                {
                    binaryData[1] |= GlobalFunctions.LOWBYTE(0);
                    binaryData[2] |= GlobalFunctions.HIBYTE(0);
                }
            }

            // The open-at-startup bit 0x0002 is written only for user-communication clients.
            if (communicationMode == CommunicationMode.UserClient)
            {
                if (this.portOpenAtStartUp)
                {
                    binaryData[1] |= GlobalFunctions.LOWBYTE(0x0002);
                    binaryData[2] |= GlobalFunctions.HIBYTE(0x0002);
                }
                else
                {
                    binaryData[1] |= GlobalFunctions.LOWBYTE(0);
                    binaryData[2] |= GlobalFunctions.HIBYTE(0);
                }
            }

            // Only the outbound modes UserClient and RemoteIOMaster carry a remote host id here.
            // Every other mode writes 0.
            if(communicationMode == CommunicationMode.UserClient || communicationMode == CommunicationMode.RemoteIOMaster)
            {
                binaryData[3] = remoteHostId;
            }
            else
            {
                binaryData[3] = 0;
            }

            binaryData[4] = receiveTimeout;
            // In slave mode the master IP fills bytes 8 to 11, which do not overlap bytes 5 to 7.
            if (CommunicationMode.RemoteIOSlave == communicationMode)
            {
                // Address of the IP to which Remote I/O Master of FT1A should connect  
                System.Array.Copy(masterIpAddress, 0, binaryData, ipAddressRemoteIOSlave, ipAddressLength);//Remote IO slave Master IP Address
            }
            binaryData[5] = 0; // reserved
            // Port, low byte first: 502 (0x01F6) becomes 0xF6 then 0x01.
            binaryData[6] = (byte)(localHostPort & 0x00FF);
            binaryData[7] = (byte)((localHostPort & 0xFF00) >> 8);

            if (CommunicationMode.RemoteIOSlave == communicationMode)
            {
                // Address of the IP to which Remote I/O Master of FT1A should connect  
                System.Array.Copy(masterIpAddress, 0, binaryData, ipAddressRemoteIOSlave, ipAddressLength);//Remote IO slave Master IP Address
            }

            // Server modes put their IP filter at bytes 8 to 11 instead. The two mode sets do not
            // overlap, so no record gets both addresses.
            if (communicationMode == CommunicationMode.Maintenance || communicationMode == CommunicationMode.UserServer || communicationMode == CommunicationMode.ModbusServer)
            {
                System.Array.Copy(allowedIpAddress, 0, binaryData, 8, ipAddressLength);
            }

            return binaryData;
        }

        /// <summary>
        /// Applicable to FC6A PLCs,
        /// This method translates the FC6A connection settings into a byte array
        /// which can then be implemented in the FC6A when required.
        /// </summary>
        /// <returns>Returns an array of bytes in accordance with the required format</returns>
        public byte[] GetBinaryDataForFC6A()
        {
            // FC6A records use the same 16-byte size as FT1A, and byte 15 is always left at 0.
            byte[] binaryData = new byte[ConnectionSettingsSizeForFT1A];

            // FC6A adds codes 3 for UDP and 4 for the MC protocol client. RemoteIOSlave has no
            // code in this writer and goes out as 0x0F, like Unused.
            switch (communicationMode)
            {
                case CommunicationMode.Maintenance:
                    binaryData[0] = 0x00;
                    break;
                case CommunicationMode.UserServer:
                    binaryData[0] = 0x01;
                    break;
                case CommunicationMode.UserClient:
                    binaryData[0] = 0x02;
                    break;
                case CommunicationMode.ModbusClient:
                    binaryData[0] = 0x08;
                    break;
                case CommunicationMode.ModbusServer:
                    binaryData[0] = 0x09;
                    break;
                case CommunicationMode.RemoteIOMaster:
                    binaryData[0] = 0x10;
                    break;
                case CommunicationMode.UserUDP:
                    binaryData[0] = 0x03;
                    break;
                case CommunicationMode.MCProtocolClient:
                    binaryData[0] = 0x04;
                    break;
                default:
                    binaryData[0] = 0x0F;
                    break;
            }

            // MC protocol clients share the Modbus client flags: 0x40 in byte 2 for Common DR, and
            // 0x04 in byte 1, set when Common Fail is off.
            if (communicationMode == CommunicationMode.ModbusClient || communicationMode == CommunicationMode.MCProtocolClient)
            {
                if (this.commonDrEnabled)
                {
                    binaryData[2] |= 0x40;
                }

                if (this.commonFailEnabled)
                {
                    binaryData[1] |= 0x00;
                }
                else
                {
                    binaryData[1] |= 0x04;
                }
            }

            // Access control applies to the modes that accept incoming connections, UDP included.
            if (communicationMode == CommunicationMode.Maintenance || communicationMode == CommunicationMode.UserServer || 
                communicationMode == CommunicationMode.ModbusServer || communicationMode== CommunicationMode.UserUDP)
            {
                if (this.accessControlEnabled)
                {
                    binaryData[2] |= 0x20;
                }
               
            }

            if (communicationMode == CommunicationMode.UserClient)
            {
                if (this.portOpenAtStartUp)
                {
                    binaryData[1] |= 0x02;
                }
            }

            // The SSL bit 0x01 is written for every mode.
            if (this.sslEnabled)
            {
                binaryData[1] |= 0x01;
            }

            // PT over Modbus RTU uses bit 0x08 here, not the 0x04 of the generic layout, and only
            // for Maintenance or Modbus server.
            if (this.ptOverModbusRTUEnabled)
            {
                if (this.communicationMode == CommunicationMode.Maintenance || this.communicationMode == CommunicationMode.ModbusServer)
                {
                    binaryData[1] |= 0x08;
                }
            }
            // A UDP record is marked twice: by code 3 in byte 0 and by bit 0x80 in byte 2.
            if (communicationMode == CommunicationMode.UserUDP)
            {
                binaryData[2] |= 0x80;
            }
            // Example: a ModbusClient on port 2 with Common Fail off and SSL off gives byte 1 =
            // 0x04 | 0x10 = 0x14.
            if (this.EthernetPort == EthernetPortType.EthernetPort2)
            {
                binaryData[1] |= 0x10;
            }
            // The remote host id goes out for outbound modes and UDP. Every other mode writes 0.
            if(communicationMode == CommunicationMode.UserClient || communicationMode == CommunicationMode.UserUDP || 
                communicationMode == CommunicationMode.ModbusClient || communicationMode == CommunicationMode.MCProtocolClient)
            {
                binaryData[3] = remoteHostId;
            }
            else
            {
                binaryData[3] = 0;
            }
            binaryData[4] = receiveTimeout;
            // Byte 5 stays 0, because this layout does not write autoDisconnectTimeout.
            binaryData[5] = 0x00;

            // Only modes that listen carry a local port. Client modes leave bytes 6 and 7 at 0.
            if (communicationMode == CommunicationMode.Maintenance || communicationMode == CommunicationMode.UserServer || 
                communicationMode == CommunicationMode.ModbusServer||communicationMode == CommunicationMode.UserUDP)
            {
                binaryData[6] = (byte)(localHostPort & 0x00FF);
                binaryData[7] = (byte)((localHostPort & 0xFF00) >> 8);
            }
            // This reads the property, so any array assigned to TransmissionWaitTimeForTCPClient
            // must hold at least two bytes.
            if (communicationMode == CommunicationMode.ModbusClient || communicationMode == CommunicationMode.MCProtocolClient)
            {
                binaryData[8] = TransmissionWaitTimeForTCPClient[0];
                binaryData[9] = TransmissionWaitTimeForTCPClient[1];
            }
            // The IP filter goes at bytes 10 to 13, after the wait bytes. The two mode sets do not
            // overlap, so one of the two ranges always stays 0.
            if (communicationMode == CommunicationMode.Maintenance || communicationMode == CommunicationMode.UserServer || 
                communicationMode == CommunicationMode.ModbusServer || communicationMode==CommunicationMode.UserUDP)
            {
                System.Array.Copy(allowedIpAddress, 0, binaryData, ipFilterAddressForFC6A, ipAddressLength);
            }
            // Written at byte 14 for every mode.
            binaryData[ portNumberOfPassThrougtAddress] = PortNumberOfPassThrough;
            return binaryData;
        }

        /// <summary>
        /// Translates the connection settings into a byte array which can then be
        /// implemented in the PLC when required.
        /// </summary>
        /// <returns>Returns an array of bytes in accordance with the required format</returns>
        public byte[] GetBinaryData()
        {
            byte[] binaryData;
            // Server records are 16 bytes. Client and mixed slots get 18 bytes, and bytes 12 to 17
            // of those are never written.
            if (this.hostType == HostType.Server)
            {
                binaryData = new byte[ServerConnectionSettingsSize];
            }
            else
            {
                binaryData = new byte[ClientConnectionSettingsSize];
            }

            // The generic layout knows only Maintenance, User and Modbus. Modbus gets 9 on Server
            // slots and 8 on any other host type, and every other mode, including the detailed
            // FT1A and FC6A ones, becomes 0x0F.
            switch (communicationMode)
            {
                case ConnectionSettings.CommunicationMode.Maintenance:
                    binaryData[0] = 0;
                    break;
                case ConnectionSettings.CommunicationMode.User:
                    binaryData[0] = 1;
                    break;
                case ConnectionSettings.CommunicationMode.Modbus:
                    if (this.hostType == HostType.Server)
                    {
                        binaryData[0] = 9;
                    }
                    else
                    {
                        binaryData[0] = 8;
                    }
                    break;
                default:
                    binaryData[0] = 0x0F;
                    break;
            }

            // Common DR and Common Fail are encoded only for Modbus on a Client slot. Common Fail
            // is inverted, so 0x04 set means off.
            if (communicationMode == ConnectionSettings.CommunicationMode.Modbus && this.hostType == HostType.Client)
            {
                if (this.commonDrEnabled)
                {
                    binaryData[2] |= 0x40;
                }

                if (this.commonFailEnabled)
                {
                    binaryData[1] |= 0x00;
                }
                else
                {
                    binaryData[1] |= 0x04;
                }
            }

            // Unlike the FT1A and FC6A writers, this one writes access control, open-at-startup
            // and SSL for every mode and host type.
            if (this.accessControlEnabled)
            {
                binaryData[2] |= 0x20;
            }

            if (this.portOpenAtStartUp)
            {
                binaryData[1] |= 0x02;
            }

            if (this.sslEnabled)
            {
                binaryData[1] |= 0x01;
            }
            
            // This shares bit 0x04 of byte 1 with the Modbus-client Common Fail bit. The two
            // conditions need different modes and host types, so they never meet in one record.
            if (this.ptOverModbusRTUEnabled)
            {
                if (this.communicationMode == ConnectionSettings.CommunicationMode.Maintenance && this.hostType == HostType.Server)
                {
                    binaryData[1] |= 0x04;
                }
            }

            // Fixed offsets 3 to 7 hold the remote host id, receive timeout and auto-disconnect,
            // then the port, low byte first.
            binaryData[remoteHostIdAddress] = remoteHostId;
            binaryData[timeoutAddress] = receiveTimeout;
            binaryData[autoDisconnectAddress] = autoDisconnectTimeout;
            binaryData[localPortNumberAddress] = (byte)(localHostPort & 0x00FF);
            binaryData[localPortNumberAddress + 1] = (byte)((localHostPort & 0xFF00) >> 8);

            // Offset 10 carries the wait time for Modbus clients and the IP filter for servers,
            // and the host type keeps the two apart.
            if (communicationMode == ConnectionSettings.CommunicationMode.Modbus && this.hostType == HostType.Client)
            {
                binaryData[transmissionWaitTimeAddress] = (byte)(transmissionWaitTime & 0x00FF);
                binaryData[transmissionWaitTimeAddress + 1] = (byte)((transmissionWaitTime & 0xFF00) >> 8);
            }

            // Mixed slots write neither the wait time nor the IP filter.
            if (this.hostType == HostType.Server)
            {
                System.Array.Copy(allowedIpAddress, 0, binaryData, ipFilterAddress, ipAddressLength);
            }

            return binaryData;
        }

        /// <summary>
        /// Sets the connection settings based on the provided binary data
        /// </summary>
        /// <param name="binaryData">An array of byte holding the connection settings</param>
        public void SetBinaryData(byte[] binaryData)
        {
            // Needs at least 8 bytes, 12 for a Modbus client and 14 on a Server slot. Codes 8 and
            // 9 both give Modbus with the host type left unchanged, and unknown codes give Unused.
            switch (binaryData[communicationModeAddress])
            {
                case 0:
                    communicationMode = ConnectionSettings.CommunicationMode.Maintenance;
                    break;
                case 1:
                    communicationMode = ConnectionSettings.CommunicationMode.User;
                    break;
                case 8:
                case 9:
                    communicationMode = ConnectionSettings.CommunicationMode.Modbus;
                    break;
                default:
                    communicationMode = ConnectionSettings.CommunicationMode.Unused;
                    break;
            }

            // Read only for Modbus on a Client slot. In every other case the two flags keep the
            // values they had before.
            if (communicationMode == ConnectionSettings.CommunicationMode.Modbus && this.hostType == HostType.Client)
            {
                this.commonDrEnabled = (binaryData[2] & 0x40) == 0x40;
                this.commonFailEnabled = !((binaryData[1] & 0x04) == 0x04);
            }

            // These three flags are read for every mode, the same way GetBinaryData writes them.
            this.accessControlEnabled = (binaryData[2] & 0x20) == 0x20;
            this.portOpenAtStartUp = (binaryData[optionsAddress] & 0x02) == 0x02;
            this.sslEnabled = (binaryData[optionsAddress] & 0x01) == 0x01;

            // Outside Maintenance on a Server slot, ptOverModbusRTUEnabled keeps its previous
            // value, because bit 0x04 then carries Common Fail or nothing.
            if (communicationMode.Equals(CommunicationMode.Maintenance) && hostType.Equals(HostType.Server))
            {
                this.ptOverModbusRTUEnabled = (binaryData[optionsAddress] & 0x04) == 0x04;
            }

            remoteHostId = binaryData[remoteHostIdAddress];
            receiveTimeout = binaryData[timeoutAddress];
            autoDisconnectTimeout = binaryData[autoDisconnectAddress];
            // MakeWord takes the low byte first, the order in which the writers store it.
            localHostPort = GlobalFunctions.MakeWord(binaryData[localPortNumberAddress], binaryData[localPortNumberAddress + 1]);

            if (communicationMode == ConnectionSettings.CommunicationMode.Modbus && this.hostType == HostType.Client)
            {
                transmissionWaitTime = GlobalFunctions.MakeWord(binaryData[transmissionWaitTimeAddress], binaryData[transmissionWaitTimeAddress + 1]);
            }

            // The IP filter is read only on Server slots, from the same offset 10 that Modbus
            // clients use for the wait time.
            if (this.hostType == HostType.Server)
            {
                System.Array.Copy(binaryData, ipFilterAddress, allowedIpAddress, 0, ipAddressLength);
            }
        }

        /// <summary>
        /// This method sets the connection setting values of the FT1A connection settings object
        /// based on the input array of bytes.
        /// </summary>
        /// <param name="binaryData">This is the binary array that contains the data which is to
        /// fill the FT1A connection settings object instance.
        /// </param>
        public void SetBinaryDataForFT1A(byte[] binaryData)
        {
            // Uses the same FT1A codes as the writer, and anything else, 15 included, becomes
            // Unused. The mode is replaced without calling Initialize, so fields not read below
            // keep their earlier values.
            switch (binaryData[0])
            {
                case 0:
                    communicationMode = ConnectionSettings.CommunicationMode.Maintenance;
                    break;
                case 1:
                    communicationMode = ConnectionSettings.CommunicationMode.UserServer;
                    break;
                case 2:
                    communicationMode = ConnectionSettings.CommunicationMode.UserClient;
                    break;
                case 8:
                    communicationMode = ConnectionSettings.CommunicationMode.ModbusClient;
                    break;
                case 9:
                    communicationMode = ConnectionSettings.CommunicationMode.ModbusServer;
                    break;
                case 16:
                    communicationMode = ConnectionSettings.CommunicationMode.RemoteIOMaster;
                    break;
                case 17:
                    communicationMode = ConnectionSettings.CommunicationMode.RemoteIOSlave;
                    break;
                default:
                    communicationMode = ConnectionSettings.CommunicationMode.Unused;
                    break;
            }

            // Common DR and Common Fail are read only for a ModbusClient on a mixed slot and are
            // otherwise left as they were.
            if (communicationMode == ConnectionSettings.CommunicationMode.ModbusClient && this.hostType == HostType.ClientServerMix)
            {
                this.commonDrEnabled = (binaryData[2] & GlobalFunctions.HIBYTE(0x4000)) == GlobalFunctions.HIBYTE(0x4000);
            }

            // The access control and open-at-startup bits are read for every mode.
            this.accessControlEnabled = (binaryData[2] & GlobalFunctions.HIBYTE(0x2000)) == GlobalFunctions.HIBYTE(0x2000);
            if (communicationMode == ConnectionSettings.CommunicationMode.ModbusClient && this.hostType == HostType.ClientServerMix)
            {
                this.commonFailEnabled = !((binaryData[1] & GlobalFunctions.LOWBYTE(0x0004)) == GlobalFunctions.LOWBYTE(0x0004));
            }

            this.portOpenAtStartUp = (binaryData[1] & GlobalFunctions.LOWBYTE(0x0002)) == GlobalFunctions.LOWBYTE(0x0002);
            // Bytes 3, 4 and 6-7 use the generic offsets. Byte 5 and SSL are not read in this
            // layout.
            remoteHostId = binaryData[remoteHostIdAddress];
            receiveTimeout = binaryData[timeoutAddress];
            localHostPort = GlobalFunctions.MakeWord(binaryData[localPortNumberAddress], binaryData[localPortNumberAddress + 1]);

            // The IP filter is read from bytes 8 to 11 for the server modes and for
            // RemoteIOMaster. A Remote I/O slave instead fills masterIpAddress from the same
            // bytes.
            if (communicationMode == ConnectionSettings.CommunicationMode.Maintenance || 
                communicationMode == ConnectionSettings.CommunicationMode.UserServer || 
                communicationMode == ConnectionSettings.CommunicationMode.ModbusServer ||
                communicationMode == ConnectionSettings.CommunicationMode.RemoteIOMaster)
            {
                System.Array.Copy(binaryData, ipFilterAddressForFT1A, allowedIpAddress, 0, ipAddressLength);
            }
            else if (communicationMode == ConnectionSettings.CommunicationMode.RemoteIOSlave)
            {
                System.Array.Copy(binaryData, ipAddressRemoteIOSlave, masterIpAddress, 0, ipAddressLength);
                communicationMode = ConnectionSettings.CommunicationMode.RemoteIOSlave;
            }
        }

        /// <summary>
        /// Applicable to FC6A PLCs,
        /// This method sets the connection setting values of the FC6A connection settings object
        /// based on the input array of bytes.
        /// </summary> 
        /// <param name="binaryData">This is the binary array that contains the data which is to
        /// fill the FC6A connection settings object instance.
        /// </param>
        public void SetBinaryDataForFC6A(byte[] binaryData)
        {
            // Codes match GetBinaryDataForFC6A, plus 17 for RemoteIOSlave and 16 for
            // RemoteIOMaster. Unknown codes give Unused.
            switch (binaryData[0])
            {
                case 0:
                    communicationMode = ConnectionSettings.CommunicationMode.Maintenance;
                    break;
                case 1:
                    communicationMode = ConnectionSettings.CommunicationMode.UserServer;
                    break;
                case 2:
                    communicationMode = ConnectionSettings.CommunicationMode.UserClient;
                    break;
                case 8:
                    communicationMode = ConnectionSettings.CommunicationMode.ModbusClient;
                    break;
                case 9:
                    communicationMode = ConnectionSettings.CommunicationMode.ModbusServer;
                    break;
                case 16:
                    communicationMode = ConnectionSettings.CommunicationMode.RemoteIOMaster;
                    break;
                case 17:
                    communicationMode = ConnectionSettings.CommunicationMode.RemoteIOSlave;
                    break;
                case 3:
                    communicationMode = ConnectionSettings.CommunicationMode.UserUDP;
                    break;
                // Mode code 4 maps to MCProtocolClient.
                case 4:
                    communicationMode = ConnectionSettings.CommunicationMode.MCProtocolClient;
                    break;
                default:
                    communicationMode = ConnectionSettings.CommunicationMode.Unused;
                    break;
            }

            // These flags use the same bits the writer sets, and Common Fail is the inverse of
            // 0x04. For other modes both flags keep their previous values.
            if (communicationMode == CommunicationMode.ModbusClient || communicationMode == CommunicationMode.MCProtocolClient)
            {
                this.commonDrEnabled = (binaryData[2] & 0x40) == 0x40;
                this.commonFailEnabled = !((binaryData[1] & 0x04) == 0x04);
            }

            // Access control, open at startup and SSL are read for every mode.
            this.accessControlEnabled = (binaryData[2] & 0x20) == 0x20;
            this.portOpenAtStartUp = (binaryData[1] & 0x02) == 0x02;

            this.sslEnabled = (binaryData[1] & 0x01) == 0x01;

            // PT over Modbus RTU is read from 0x08 only for Maintenance and Modbus server, and
            // otherwise keeps its previous value.
            if (communicationMode.Equals(CommunicationMode.Maintenance) || communicationMode.Equals(CommunicationMode.ModbusServer))
            {
                this.ptOverModbusRTUEnabled = (binaryData[1] & 0x08) == 0x08;
            }

            // Bit 0x10 replaces the index-based default that Initialize gave EthernetPort.
            if ((binaryData[1] & 0x10) > 0)
            {
                this.EthernetPort = EthernetPortType.EthernetPort2;
            }
            else
            {
                this.EthernetPort = EthernetPortType.EthernetPort1;
            }
            // Byte 5 is read into autoDisconnectTimeout, although the FC6A writer always puts 0
            // there.
            remoteHostId = binaryData[remoteHostIdAddress];
            receiveTimeout = binaryData[timeoutAddress];
            autoDisconnectTimeout = binaryData[autoDisconnectAddress];
            // The port is read only for listening modes. Client modes keep their previous
            // localHostPort.
            if (communicationMode == CommunicationMode.Maintenance || communicationMode == CommunicationMode.UserServer ||
                communicationMode == CommunicationMode.ModbusServer || communicationMode == CommunicationMode.UserUDP)
            {
                localHostPort = GlobalFunctions.MakeWord(binaryData[localPortNumberAddress], binaryData[localPortNumberAddress + 1]);
            }
            // Copies the two wait bytes into the existing array, so a reference already held to
            // TransmissionWaitTimeForTCPClient sees the new values.
            if (communicationMode == CommunicationMode.ModbusClient || communicationMode == CommunicationMode.MCProtocolClient)
            {
                System.Array.Copy(binaryData, transmissionWaitTimeForTCPClientAddress, 
                    transmissionWaitTimeForTCPClient, 0, (ipAddressLength/2));
            }
            // The filter bytes go into the existing allowedIpAddress array, which must hold at
            // least four bytes.
            if (communicationMode == CommunicationMode.Maintenance || communicationMode == CommunicationMode.UserServer || 
                communicationMode == CommunicationMode.ModbusServer || communicationMode == CommunicationMode.UserUDP)
            {
                System.Array.Copy(binaryData, ipFilterAddressForFC6A, allowedIpAddress, 0, ipAddressLength);
            }
            // Byte 14 is read for every mode, so the record must be at least 15 bytes long.
            this.PortNumberOfPassThrough = binaryData[portNumberOfPassThrougtAddress];
        }

        /// <summary>
        /// This is a method which returns the byte value that denotes the
        /// offset by which subsequent connection settings have to be shifted
        /// from the base address.
        /// </summary>
        /// <returns>Returns the connection setting size</returns>
        public int GetIncrementValueOfTimeout(EnumPLCTypes type)
        {
            // Decides from the type argument, not from the global PLC type: FT1A and FC6A give
            // 100, and every other type gives 10.
            if (GlobalFunctions.IsFT1A(type) || GlobalFunctions.IsFC6A(type))
            {
                return incrementValueForFT1A;
            }
            else
            {
                return incrementValue;
            }
        } 
        #endregion

        #region Public Properties
        /// <summary>
        /// This value is the remote host Id.
        /// Pertains only to client servers.
        /// Temporary data - Like the index of a selected combo item.
        /// This is applicable for the user only client, and not the mix.
        /// </summary>
        public byte RemoteHostId
        {
            // Initialize resets this to 0 or 1 by mode and host type, so a value set here lasts
            // only until the next Initialize or binary read.
            get { return remoteHostId; }
            set { remoteHostId = value; }
        }

        /// <summary>
        /// This represents the receive timeout which is the time the hostType
        /// will hold the connections
        /// </summary>
        public byte Timeout
        {
            // Initialize overwrites this with the mode's default, so set it after choosing the
            // mode.
            get { return receiveTimeout; }
            set { receiveTimeout = value; }
        }

        /// <summary>
        /// Not touched by Initialize, DeepClone or any binary layout, and null until assigned.
        /// </summary>
        public byte[] TimeoutPLC
        {
            get { return receiveTimeoutPLC; }
            set { receiveTimeoutPLC = value; }
        }

        /// <summary>
        /// The auto-disconnect timeout is the time after which the hostType disconnects by itself
        /// </summary>
        public byte DisconnectTimeout
        {
            // Only the generic layout stores this value, and the FC6A reader fills it from byte 5.
            get { return autoDisconnectTimeout; }
            set { autoDisconnectTimeout = value; }
        }

        /// <summary>
        /// Local hostType port number
        /// </summary>
        public UInt16 LocalPortNumber
        {
            get { return localHostPort; }
            // A port set here lasts until the next Initialize, which recomputes it from mode, host
            // type and index.
            set { localHostPort = value; }
        }

        /// <summary>
        /// SSL enabled or not
        /// </summary>
        public bool SSLEnabled
        {
            get { return sslEnabled; }
            // Carried as bit 0x01 of byte 1 by the generic and FC6A layouts, but not by FT1A.
            set { sslEnabled = value; }
        }

        /// <summary>
        /// Whether the PT Over Modbus RTU Is Enabled or not
        /// </summary>
        public bool PTOverModbusRTUEnabled
        {
            get { return ptOverModbusRTUEnabled; }
            // Encoded as bit 0x04 in the generic layout and 0x08 in FC6A, each only for the modes
            // its writer checks.
            set { ptOverModbusRTUEnabled = value; }
        }

        /// <summary>
        /// Whether access control id enabled or not
        /// </summary>
        public bool AccessControlEnabled
        {
            // Encoded as 0x20 in byte 2 by all three layouts; the FT1A and FC6A writers set it
            // only for their server-side modes.
            get { return accessControlEnabled; }
            set { accessControlEnabled = value; }
        }

        /// <summary>
        /// Open port at startup check box status
        /// </summary>
        public bool PortOpenAtStartUp
        {
            // Initialize sets this to true. FT1A and FC6A write it only for UserClient, while the
            // generic layout writes it for every mode.
            get { return portOpenAtStartUp; }
            set { portOpenAtStartUp = value; }
        }

        /// <summary>
        /// Common DR Enabled
        /// </summary>
        public bool CommonDrEnabled
        {
            // Written only for Modbus client modes, as 0x40 in byte 2.
            get { return commonDrEnabled; }
            set { commonDrEnabled = value; }
        }

        /// <summary>
        /// Common Fail enabled
        /// </summary>
        public bool CommonFailEnabled
        {
            // Stored inverted: the record bit 0x04 is set when this is false.
            get { return commonFailEnabled; }
            set { commonFailEnabled = value; }
        }

        /// <summary>
        /// Allowed IP Address for access
        /// </summary>
        public byte[] AllowedIpAddress
        {
            // Returns the live array, so changes made through it alter this object. An assigned
            // array needs at least four bytes for the writers and DeepClone.
            get { return allowedIpAddress; }
            set { allowedIpAddress = value; }
        }


        /// <summary>
        /// Live four-byte array used only for FT1A Remote I/O slave records. Changes made through
        /// the returned reference alter this object.
        /// </summary>
        public byte[] MasterIpAddress
        {
            get { return masterIpAddress; }
            set { masterIpAddress = value; }
        }

        /// <summary>
        /// TransmissionWaitTime For FC6A
        /// </summary>
        public byte[] TransmissionWaitTimeForTCPClient
        {
            // Live two-byte array written at FC6A offsets 8 and 9. An assigned array shorter than
            // two bytes makes GetBinaryDataForFC6A and DeepClone throw.
            get { return transmissionWaitTimeForTCPClient; }
            set { transmissionWaitTimeForTCPClient = value; }
        }

        /// <summary>
        /// Transmission WaitTime for FT1A
        /// </summary>
        public UInt16 TransmissionWaitTime
        {
            // Used only by the generic layout, at offsets 10 and 11, for Modbus on a Client slot.
            get { return transmissionWaitTime; }
            set { transmissionWaitTime = value; }
        }

        

        /// <summary>
        /// Applicable for FC6A MLEx CPUs, this property is a discriminator for the 
        /// ethernet port on which the Ethernet Connections are to be established.
        /// </summary>
        public EthernetPortType EthernetPort { get; set; }

        /// <summary>
        /// This value determines if this connection is considered to be port number 0, or
        /// is a port number open for use
        /// </summary>
        public byte PortNumberOfPassThrough { get; set; }

        #endregion

        #region PublicPropertiesRegardingConnections
        /// <summary>
        /// Remote Host index for FT1A
        /// </summary>
        public int RemoteHostIdAddressFT1A
        {
            get { return remoteHostIdAddressFT1A; }
            set { remoteHostIdAddressFT1A = value; }
        }

        /// <summary>
        /// Sets the mode directly without calling Initialize, so ports, timeouts and flags stay as
        /// they were. Call Initialize instead when the mode's defaults are wanted.
        /// </summary>
        public CommunicationMode CommunicationModePLC
        {
            get { return communicationMode; }
            set { communicationMode = value; }
        }


        /// <summary>
        /// Copied by DeepClone but not stored in any binary record, so it does not survive a round
        /// trip through the PLC data.
        /// </summary>
        public bool IsIpAdressConfigure
        {
            get { return this.ssIpAddressConfigure; }
            set { this.ssIpAddressConfigure = value; }
        }
        #endregion
    }
} 
