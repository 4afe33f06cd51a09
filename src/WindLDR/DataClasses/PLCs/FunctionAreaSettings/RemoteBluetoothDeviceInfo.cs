using System;
using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// One remote device: a MAC address, a protocol flag and a comment.
    /// </summary>
    public class RemoteBluetoothDeviceInfo : IRemoteBluetoothDeviceInfo, ICloneable
    {
        public RemoteBluetoothDeviceInfo()
        {
            MACAddress = "00:00:00:00:00:00";
            
            // Empty string
            Comment = "";
        }

        //
        //     Creates a new System.Object that is a copy of the current instance.
        //
        // Returns:
        //     A new System.Object that is a copy of this instance.
        public object Clone()
        {
            RemoteBluetoothDeviceInfo rbdi = (RemoteBluetoothDeviceInfo)MemberwiseClone();
            // string.Copy gives separate string objects, though strings cannot change anyway.
            rbdi.MACAddress = string.Copy(MACAddress);
            rbdi.Comment = string.Copy(Comment);
            return rbdi;
        }

        public string MACAddress { get; set; }
        public bool MaintenanceOrUserProtocol { get; set; }
        public string Comment { get; set; }
    }
}
