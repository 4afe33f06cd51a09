/*
 * Looks up a connection by connection type and a protocol by PLC type.
 */
using WindLDR.Globals.PLCCommunication;
using WindLDR.Globals.Enums;

namespace WindLDR.CommonInterfaces
{
    public interface IConnectionManager
    {
        IConnection GetConnection(CommunicationSettings.ConnectionType connectionType);
        IProtocol GetProtocol(EnumPLCTypes plcType);
    }
}
