/*
 * Builds the transport for the chosen connection type and wraps it in the protocol object that
 * matches a controller family. Both methods share the connection field. GetConnection replaces it
 * on each call. GetProtocol reuses it and creates one from the global communication settings only
 * when none exists yet, so a protocol always talks over the most recently created connection.
 */
namespace WindLDR.PLCCommunication
{
    using WindLDR.CommonInterfaces;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.Objects;
    using WindLDR.Globals.PLCCommunication;

    /// <summary>
    /// Creates the connection of the selected type and the protocol of a controller type over it.
    /// </summary>
    public class ConnectionManager : IConnectionManager
    {
        /// <summary>
        /// The connection last made; GetProtocol makes one for the selected type when there is none.
        /// </summary>
        private IConnection connection;

        public IConnection GetConnection(CommunicationSettings.ConnectionType connectionType)
        {
            // Any type other than Ethernet or USB, Serial included, gets a serial connection.
            switch (connectionType)
            {
                case CommunicationSettings.ConnectionType.Ethernet:
                    connection = new EthernetConnection();
                    break;
                case CommunicationSettings.ConnectionType.USB:
                    connection = new USBConnection();
                    break;
                default:
                    connection = new SerialConnection();
                    break;
            }
            return connection;
        }

        public IProtocol GetProtocol(EnumPLCTypes plcType)
        {
            if (connection == null)
            {
                GetConnection(GlobalObjects.CommSettings.SelectedConnectionType);
            }
            // Families are tested in this order and the first match wins. A type matching none
            // falls through to the generic protocol, which is also handed the controller type.
            if (GlobalFunctions.IsFC6A(plcType))
            {
                return new FC6AProtocol(connection);
            }
            if (GlobalFunctions.IsFC5A(plcType))
            {
                return new FC5AProtocol(connection);
            }
            if (GlobalFunctions.IsFT1J(plcType))
            {
                return new FT1JProtocol(connection);
            }
            if (GlobalFunctions.IsFT2ATouch(plcType))
            {
                return new FT2AProtocol(connection);
            }
            return new ValterenProtocol(connection, plcType);
        }
    }
}
