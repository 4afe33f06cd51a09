/*
 * Names the WMI class Win32_NetworkAdapterConfiguration, the property names read from its
 * instances, and the dot that splits addresses; SearchMICROIManager uses them to list, match and
 * read local adapters.
 */
namespace WindLDR.PLCCommunication
{
    public class NetworkAdapterConstants
    {
        public const string IP_ADDRESS_SEPARATOR = ".";
        public const string MANAGEMENT_CLASS = "Win32_NetworkAdapterConfiguration";
        public const string MANAGEMENTOBJECT_CAPTION = "Caption";
        public const string MANAGEMENTOBJECT_IPENABLED = "IPEnabled";
        public const string MANAGEMENTOBJECT_DESCRIPTION = "Description";
        /// <summary>
        /// Matched case-sensitively against Description to pick a wired adapter.
        /// </summary>
        public const string MANAGEMENTOBJECT_PCI = "PCI";
        public const string MANAGEMENTOBJECT_WIRELESS = "Wireless";
        public const string MANAGEMENTOBJECT_MACADDRESS = "MACAddress";
        public const string MANAGEMENTOBJECT_IPADDRESS = "IPAddress";
        public const string MANAGEMENTOBJECT_IPSUBNET = "IPSubnet";
    }
}
