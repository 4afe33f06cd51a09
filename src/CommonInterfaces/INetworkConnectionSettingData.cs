/*
 * Holds network address settings as ushort lists for two ports, plus settings for maintenance
 * server, server, client and mixed client/server connections.
 */
using System.Collections.Generic;

namespace CommonInterfaces
{
    public interface INetworkConnectionSettingData
    {
        ushort NetworkSettingType { get; set; }
        List<ushort> NetIPAddressSettings { get; set; }
        ushort NetworkSettingTypePort2 { get; set; }
        List<ushort> NetIPAddressSettingsPort2 { get; set; }
        /// <summary>
        /// Each connection kind pairs a bool list of which addresses are in use with a ushort list
        /// of address settings; this contract does not tie the two lengths together.
        /// </summary>
        List<bool> IsIPAddressUsedForMaintenanceServerConnection { get; set; }
        List<ushort> MaintenanceServerIPAddressSettigns { get; set; }
        ushort ServerCommunicationMode { get; set; }
        List<bool> IsIPAddressUsedForServerConnection { get; set; }
        List<ushort> ServerConnectionIPAddressSettigns { get; set; }
        ushort ClientCommunicationMode { get; set; }
        List<bool> IsIPAddressUsedForClientConnection { get; set; }
        List<ushort> ClientConnectionIPAddressSettigns { get; set; }
        /// <summary>
        /// Unlike the server and client modes, which are single ushort values, the mixed mode is
        /// held as a list.
        /// </summary>
        List<ushort> ClientServerMixedCommunicationMode { get; set; }
        List<bool> IsIPAddressUsedForClientServerMixedConnection { get; set; }
        List<ushort> ClientServerMixedConnectionIPAddressSettigns { get; set; }
    }
}
