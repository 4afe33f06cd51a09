/*
 * Loads and saves a remote Bluetooth device list table through a binary stream, leaving the byte
 * layout to the table itself. Reading builds a fresh table and returns null on any failure.
 * Writing has the table regenerate its binary data, comments included, and copies those bytes to
 * the stream.
 */
using System;
using System.IO;
using System.Windows.Forms;

using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;

namespace WindLDR.Serialization
{
    internal class RemoteBluetoothDeviceListTableSerializer
    {
        public IRemoteBluetoothDeviceListTable ReadRemoteBluetoothDeviceListTable(Stream fileStream)
        {
            IRemoteBluetoothDeviceListTable remoteBluetoothDeviceListTable = new RemoteBluetoothDeviceListTable();

            try
            {
                BinaryReader reader = new BinaryReader(fileStream);
                remoteBluetoothDeviceListTable.ReadFromBinaryCodes(reader, includeComment: true);
            }
            catch (Exception)
            {
                return null;
            }

            return remoteBluetoothDeviceListTable;
        }

        public void WriteRemoteBluetoothDeviceListTable(IRemoteBluetoothDeviceListTable RemoteBluetoothDeviceListTable, Stream fileStream)
        {
            try
            {
                BinaryWriter writer = new BinaryWriter(fileStream);

                // Rebuilds the table's binary data with the comment flag set, as on the read side,
                // before the bytes are copied out.
                RemoteBluetoothDeviceListTable.GenerateBinaryCodes(true);
                writer.Write(RemoteBluetoothDeviceListTable.RemoteBluetoothDeviceListTableBinaryData.ToArray());
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
