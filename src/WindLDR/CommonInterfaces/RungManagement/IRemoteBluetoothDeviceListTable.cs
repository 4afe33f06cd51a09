using System.Collections.Generic;
using System.IO;

using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;

namespace WindLDR.CommonInterfaces.RungManagement
{
    public interface IRemoteBluetoothDeviceInfo
    {
        /// <summary>
        /// Clones this instance. 
        /// </summary>
        /// <returns>new cloned object</returns>
        object Clone();
        /// <summary>
        /// Gets or sets the MAC address.
        /// </summary>
        /// <value>The MAC address.</value>
        string MACAddress { get; set; }
        /// <summary>
        /// Gets or sets the MaintenanceOrUserProtocol.
        /// </summary>
        /// <value>The maintenance or user protocol flag.</value>
        bool MaintenanceOrUserProtocol { get; set; }

        string Comment { get; set; } 
    }

    /// <summary>
    /// Remote Bluetooth Device List Table Interface
    /// </summary>
    public interface IRemoteBluetoothDeviceListTable
    {
        List<byte> RemoteBluetoothDeviceListTableBinaryData { get; }
        /// <summary>
        /// Comments are left out of the binary by default; pass the same includeComment value when
        /// reading back with the reader overload, or the layout will not line up.
        /// </summary>
        void GenerateBinaryCodes(bool includeComment = false);
        void ReadFromBinaryCodes(byte[] codes);
        void ReadFromBinaryCodes(BinaryReader reader, bool includeComment = false);

        /// <summary>
        /// Devices are grouped per slot; clearing one needs both the slot and the id.
        /// </summary>
        void AddRemoteBluetoothDeviceInfo(int slot, IRemoteBluetoothDeviceInfo info);

        List<IRemoteBluetoothDeviceInfo> GetRemoteBluetoothDeviceList(int slot);

        void ClearAllRemoteBluetoothDeviceInfo();

        void ClearRemoteBluetoothDeviceInfo(int slot,int id);

        /// <summary>
        /// Returns an independent copy so a settings dialog can edit without changing the live
        /// table until it commits.
        /// </summary>
        IRemoteBluetoothDeviceListTable Clone();

        int GetRemoteBluetoothDeviceCount();

    }
}
