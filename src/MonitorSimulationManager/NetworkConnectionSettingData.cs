/*
 * Holds network connection settings for one or two Ethernet ports, and for server, client,
 * mixed-mode and maintenance-server connections, as mutable fields behind plain get/set
 * properties. The constructor sets the single mode and port-type values to zero and creates every
 * list empty, each with its own initial capacity. The capacity of the server-connection flag list
 * depends on the PLC type read from GlobalFunctions at construction time. Setters replace whole
 * list references without copying or validating them, so a caller that assigns a list shares it
 * with this object.
 */
using System;
using System.Collections.Generic;
using CommonInterfaces;
using WindLDR.Globals.Functions;

namespace MonitorSimulationManager
{
    /// <summary>
    /// Serves only as storage behind INetworkConnectionSettingData: no member enforces list lengths
    /// or value ranges, so code that reads these lists must not assume one holds as many items as
    /// its initial capacity.
    /// </summary>
    public class NetworkConnectionSettingData : INetworkConnectionSettingData
    {
        /// <summary>
        /// Used Port Type
        /// </summary>
        ushort networkSettingType;
        public ushort NetworkSettingType
        {
            get { return networkSettingType; }
            set { networkSettingType = value; }
        }


        /// <summary>
        /// IP Address Settings
        /// To access PLC using Ether Port these settings are very much required.
        /// </summary>
        List<ushort> netIPAddressSettings;
        /// <summary>
        /// Returns the live list, so a caller that adds or clears items changes this object's state
        /// directly; assigning null is accepted, and later reads then return null.
        /// </summary>
        public List<ushort> NetIPAddressSettings
        {
            get { return netIPAddressSettings; }
            set { netIPAddressSettings = value; }
        }

        /// <summary>
        /// Used Port Type for the second port.
        /// </summary>
        ushort networkSettingTypePort2;
        public ushort NetworkSettingTypePort2
        {
            get { return networkSettingTypePort2; }
            set { networkSettingTypePort2 = value; }
        }

        /// <summary>
        /// IP Address Settings for the second ethernet port.
        /// </summary>
        List<ushort> netIPAddressSettingsPort2;
        public List<ushort> NetIPAddressSettingsPort2
        {
            get { return netIPAddressSettingsPort2; }
            set { netIPAddressSettingsPort2 = value; }
        }

        /// <summary>
        /// Maintenance Server Settings (3 PLC) * TCP Server Function
        /// </summary>
        List<ushort> maintenanceServerIPAddressSettigns;
        public List<ushort> MaintenanceServerIPAddressSettigns
        {
            get { return maintenanceServerIPAddressSettigns; }
            set { maintenanceServerIPAddressSettigns = value; }
        }

        /// <summary>
        /// Holds a numeric mode with no range check; the constructor starts it at 0.
        /// </summary>
        ushort serverCommunicationMode;
        public ushort ServerCommunicationMode
        {
            get { return serverCommunicationMode; }
            set { serverCommunicationMode = value; }
        }

        List<bool> isIPAddressUsedForServerConnection;
        public List<bool> IsIPAddressUsedForServerConnection
        {
            get { return isIPAddressUsedForServerConnection; }
            set { isIPAddressUsedForServerConnection = value; }
        }

        List<bool> isIPAddressUsedForMaintenanceServerConnection;
        public List<bool> IsIPAddressUsedForMaintenanceServerConnection
        {
            get { return isIPAddressUsedForMaintenanceServerConnection; }
            set { isIPAddressUsedForMaintenanceServerConnection = value; }
        }

        List<ushort> serverConnectionIPAddressSettigns;
        public List<ushort> ServerConnectionIPAddressSettigns
        {
            get { return serverConnectionIPAddressSettigns; }
            set { serverConnectionIPAddressSettigns = value; }
        }

        ushort clientCommunicationMode;
        public ushort ClientCommunicationMode
        {
            get { return clientCommunicationMode; }
            set { clientCommunicationMode = value; }
        }

        List<bool> isIPAddressUsedForClientConnection;
        public List<bool> IsIPAddressUsedForClientConnection
        {
            get { return isIPAddressUsedForClientConnection; }
            set { isIPAddressUsedForClientConnection = value; }
        }

        List<ushort> clientConnectionIPAddressSettigns;
        public List<ushort> ClientConnectionIPAddressSettigns
        {
            get { return clientConnectionIPAddressSettigns; }
            set { clientConnectionIPAddressSettigns = value; }
        }

        /// <summary>
        /// Unlike the other mode members, this one is a list of ushort values rather than a single
        /// value.
        /// </summary>
        List<ushort> clientServerMixedCommunicationMode;
        public List<ushort> ClientServerMixedCommunicationMode
        {
            get { return clientServerMixedCommunicationMode; }
            set { clientServerMixedCommunicationMode = value; }
        }

        List<bool> isIPAddressUsedForClientServerMixedConnection;
        public List<bool> IsIPAddressUsedForClientServerMixedConnection
        {
            get { return isIPAddressUsedForClientServerMixedConnection; }
            set { isIPAddressUsedForClientServerMixedConnection = value; }
        }

        List<ushort> clientServerMixedConnectionIPAddressSettigns;
        public List<ushort> ClientServerMixedConnectionIPAddressSettigns
        {
            get { return clientServerMixedConnectionIPAddressSettigns; }
            set { clientServerMixedConnectionIPAddressSettigns = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public NetworkConnectionSettingData()
        {
            networkSettingType = 0;
            // The argument is only an initial capacity: the list starts with Count 0, and adding
            // more than 20 items still succeeds because the list grows.
            netIPAddressSettings = new List<ushort>(20);
            networkSettingTypePort2 = 0;
            // Goes through the property setter rather than the field, which has the same effect
            // here because the setter only assigns.
            NetIPAddressSettingsPort2 = new List<ushort>(20);
            isIPAddressUsedForMaintenanceServerConnection = new List<bool>(3);
            maintenanceServerIPAddressSettigns = new List<ushort>(12);
            serverCommunicationMode = 0;

            // Checked once per construction, so a later change to GlobalFunctions.PLCType does not
            // change the capacity chosen for an existing instance.
            if (GlobalFunctions.IsFC6ABook(GlobalFunctions.PLCType) == true)
            {
                isIPAddressUsedForServerConnection = new List<bool>(16);
            }
            else
            {
                isIPAddressUsedForServerConnection = new List<bool>(8);
            }

            // Capacity 32 is the same whichever branch above ran, even though the matching flag
            // list gets a capacity of 16 or 8.
            serverConnectionIPAddressSettigns = new List<ushort>(32);
            clientCommunicationMode = 0;
            // The client and mixed-mode lists below follow the same pattern: each starts empty,
            // and its capacity (3, 12, 8, 8 or 12) is only a sizing hint.
            isIPAddressUsedForClientConnection = new List<bool>(3);
            clientConnectionIPAddressSettigns = new List<ushort>(12);
            clientServerMixedCommunicationMode = new List<ushort>(8);
            isIPAddressUsedForClientServerMixedConnection = new List<bool>(8);
            clientServerMixedConnectionIPAddressSettigns = new List<ushort>(12);
        }
    }
}
