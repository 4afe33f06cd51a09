/*
 * Describes a list of remote hosts, each with a host string, port, comment, auto-ping flag and
 * Ethernet port number. The list can be cloned, edited by index, compared with another list and
 * turned into binary codes. Hosts are added either as IRemoteHost objects or from their fields,
 * and additions and removals report success as bool.
 */
using System.Collections.Generic;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;

namespace WindLDR.CommonInterfaces.RungManagement
{
    public interface IRemoteHost
    {
        string Host { get; set; }
        ushort Port { get; set; }
        string Comment { get; set; }
        bool IsAutoPingSelected { get; set; }
        ushort EthernetPortNumber { get; set; }

        bool CompareTo(IRemoteHost otherRemoteHost);
        RemoteHostType GetHostType();
    }

    public interface IRemoteHostList
    {
        IRemoteHostList DeepClone();

        int GetNumberOfRemoteHosts();

        IRemoteHost GetRemoteHost(int index);
        void GenerateBinaryCodes();

        bool AddRemoteHost(IRemoteHost host);
        /// <summary>
        /// Omitting ethernetPort passes 1; ReplaceRemoteHost has no such default, so callers must
        /// state the port there.
        /// </summary>
        bool AddRemoteHost(string host, ushort port, string comment, ushort ethernetPort = 1);
        bool ReplaceRemoteHost(int index, string host, ushort port, string comment, ushort ethernetPort);
        bool IsRemoteHostExist(string host, int portNo, int ethernetPortNumber);
        bool RemoveRemoteHostAt(int index);

        void ClearAllRemoteHosts();
        bool CompareTo(IRemoteHostList otherRemoteHostList);
        List<byte> BinaryCodes { get; }

        bool IsCommonAutoPingSettingsEnabled { get; set; }
        IAutoPingSettings AutoPingSettings { get; set; }
        List<UsedDeviceAddress> GetUsedDeviceAddress(ILadder ladder);
    }
}
