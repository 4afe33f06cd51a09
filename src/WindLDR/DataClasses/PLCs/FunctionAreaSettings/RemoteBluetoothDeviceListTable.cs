/*
 * Holds remote Bluetooth device entries in three slot lists and converts them to and from a binary
 * block. GenerateBinaryCodes writes a four-byte header holding a word-count length, then a slot
 * count, then for each slot an entry count followed by each entry's MAC bytes, protocol flag,
 * optional comment and a reserved byte. ReadFromBinaryCodes walks the same layout and appends
 * entries through AddRemoteBluetoothDeviceInfo. Because includeComment changes the entry size, a
 * block must be read with the same setting it was generated with.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WindLDR.CommonInterfaces.RungManagement;
using System.IO;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public class RemoteBluetoothDeviceListTable : IRemoteBluetoothDeviceListTable
    {
        /// <summary>
        /// The array index is the slot number, 0 to 2, and a slot index outside that range throws
        /// IndexOutOfRangeException in the slot methods.
        /// </summary>
        private List<IRemoteBluetoothDeviceInfo>[] remoteBluetoothDevice = new List<IRemoteBluetoothDeviceInfo>[3];
        private List<byte> binaryData = new List<byte>();

        //
        // Constructor
        //
        public RemoteBluetoothDeviceListTable()
        {
            for (int i = 0; i < remoteBluetoothDevice.Length; i++)
                remoteBluetoothDevice[i] = new List<IRemoteBluetoothDeviceInfo>();
        }

        public List<byte> RemoteBluetoothDeviceListTableBinaryData
        {
            get { return binaryData; }
        }

        public void GenerateBinaryCodes(bool includeComment = false)
        {
            binaryData.Clear();

            binaryData.Add(0xB3);
            binaryData.Add(0x0);

            // data block length -- 2 bytes
            binaryData.Add(0x0);
            binaryData.Add(0x0);

            // 15 header - 3 bytes
            binaryData.Add((byte)remoteBluetoothDevice.Length);
            binaryData.AddRange(new byte[3]);

            // Each slot writes its entry count as one byte even when the slot is empty, so an
            // empty table is 4 + 4 + 3 × 4 = 20 bytes. Counts above 255 wrap in the byte cast.
            for (int i = 0; i < remoteBluetoothDevice.Length; i++)
            {
                // dummy slot info in first slot
                binaryData.Add((byte)remoteBluetoothDevice[i].Count);
                binaryData.AddRange(new byte[3]);

                // Entries are cast to the concrete class, so any other IRemoteBluetoothDeviceInfo
                // implementation in a slot throws InvalidCastException.
                foreach (RemoteBluetoothDeviceInfo info in remoteBluetoothDevice[i])
                {
                    // The MAC needs at least six colon-separated hex fields: fewer throw
                    // IndexOutOfRangeException, and non-hex text throws FormatException. The
                    // constructor default "00:00:00:00:00:00" yields six zero bytes.
                    string[] macString = info.MACAddress.Split(':');

                    binaryData.AddRange(new byte[] { Convert.ToByte(macString[0], 16),
                        Convert.ToByte(macString[1], 16),
                        Convert.ToByte(macString[2], 16),
                        Convert.ToByte(macString[3], 16),
                        Convert.ToByte(macString[4], 16),
                        Convert.ToByte(macString[5], 16) });

                    if (!info.MaintenanceOrUserProtocol)
                        binaryData.Add(0);
                    else
                        binaryData.Add(1);

                    // Without a comment each entry is exactly 8 bytes; with one it also carries a
                    // length byte and the UTF-8 text.
                    if (includeComment)
                        binaryData.AddRange(StringToBinary(info.Comment));

                    binaryData.Add(0); // Reserved
                }
            }

            // Calculate length
            int length = (binaryData.Count - 4) / 4;
            // The length is the number of 4-byte words after the first four bytes, stored low byte
            // first and computed with integer division. For one comment-free entry in slot 0: 4 +
            // 4 + (4 + 8) + 4 + 4 = 28 bytes, and (28 − 4) / 4 = 6.
            binaryData[2] = (byte)(length & 0xFF);
            binaryData[3] = (byte)((length >> 8) & 0xFF);
        }

        private byte[] StringToBinary(string str)
        {
            List<byte> relValue = new List<byte>();
            // The one-byte prefix is the UTF-8 byte count, not the character count.
            byte[] tempBytes = Encoding.UTF8.GetBytes(str);
            // First byte is length
            relValue.Add((byte)tempBytes.Length);
            // Second to last byte is data
            relValue.AddRange(tempBytes);

            return relValue.ToArray();
        }
        private string BinaryToString(BinaryReader reader)
        {
            int size = reader.ReadByte();
            byte[] buffer = new byte[size];
            for (int i = 0; i < size; i++)
                buffer[i] = reader.ReadByte();
            // Reads the length prefix, then that many bytes, and trims NUL characters from both
            // ends of the decoded text.
            return Encoding.UTF8.GetString(buffer).Trim(new char[] { '\x00' });
        }

        public void ReadFromBinaryCodes(byte[] codes)
        {
            // Clears every slot first, then reads without comments, since the reader overload is
            // called with its default.
            ClearAllRemoteBluetoothDeviceInfo();

            using (BinaryReader reader = new BinaryReader(new MemoryStream(codes)))
            {
                ReadFromBinaryCodes(reader);
            }
        }

        /// <summary>
        /// This overload does not clear existing entries; it appends to them.
        /// </summary>
        public void ReadFromBinaryCodes(BinaryReader reader, bool includeComment = false)
        {
            // 4 size
            reader.ReadUInt16();
            reader.ReadUInt16();

            // 15 header
            int slotSize = reader.ReadByte();
            reader.ReadBytes(3);

            // The slot count comes from the data, so a block with more than three slots throws
            // when AddRemoteBluetoothDeviceInfo reaches slot 3.
            for (int i = 0; i < slotSize; i++)
            {
                int entries = reader.ReadByte();
                reader.ReadBytes(3);

                for (int j = 0; j < entries; j++)
                {
                    RemoteBluetoothDeviceInfo info = new RemoteBluetoothDeviceInfo();

                    byte[] addressString = reader.ReadBytes(6);
                    // Formats the six bytes as uppercase two-digit hex pairs, the same form
                    // GenerateBinaryCodes splits.
                    info.MACAddress = String.Format("{0:X2}:{1:X2}:{2:X2}:{3:X2}:{4:X2}:{5:X2}"
                        , addressString[0], addressString[1], addressString[2], addressString[3], addressString[4], addressString[5]);

                    if (reader.ReadByte() == 0)
                        info.MaintenanceOrUserProtocol = false;
                    else
                        info.MaintenanceOrUserProtocol = true;

                    if (includeComment)
                        info.Comment = BinaryToString(reader);

                    // Skips the reserved byte written after each entry.
                    reader.ReadByte();

                    AddRemoteBluetoothDeviceInfo(i, info);
                }
            }
        }

        public void AddRemoteBluetoothDeviceInfo(int slot, IRemoteBluetoothDeviceInfo info)
        {
            remoteBluetoothDevice[slot].Add(info);
        }
        public List<IRemoteBluetoothDeviceInfo> GetRemoteBluetoothDeviceList(int slot)
        {
            return remoteBluetoothDevice[slot];
        }
        public void ClearAllRemoteBluetoothDeviceInfo()
        {
            for (int i = 0; i < remoteBluetoothDevice.Length; i++)
                remoteBluetoothDevice[i].Clear();
        }
        public void ClearRemoteBluetoothDeviceInfo(int slot, int id)
        {
            // Removing by index shifts the later entries in the slot down by one.
            remoteBluetoothDevice[slot].RemoveAt(id);
        }

        public IRemoteBluetoothDeviceListTable Clone()
        {
            // Each entry is cloned on its own, so the copy shares no entry objects with this
            // table, and its binaryData starts empty.
            RemoteBluetoothDeviceListTable table = new RemoteBluetoothDeviceListTable();
            for (int i = 0; i < remoteBluetoothDevice.Length; ++i)
            {
                foreach (RemoteBluetoothDeviceInfo info in remoteBluetoothDevice[i])
                    table.AddRemoteBluetoothDeviceInfo(i, (RemoteBluetoothDeviceInfo)info.Clone());
            }
            return table;
        }

        public int GetRemoteBluetoothDeviceCount()
        {
            int count = 0;
            for (int i = 0; i < remoteBluetoothDevice.Length; i++)
                count += remoteBluetoothDevice[i].Count;

            return count;
        }
    }
}
