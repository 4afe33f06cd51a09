/*
 * Holds the FTP client transfers as a list of records and converts them to and from a download
 * table whose header, word, string and padding rules come from TableCoding. Callers edit the list
 * through the Add, Clear and Get methods, then call GenerateBinaryCodes. That method packs every
 * transfer into flag bytes, words, 4-byte addresses and length-prefixed strings, and replaces the
 * cached bytes that FTPClientSettingTableBinaryData returns. ReadFromBinaryCodes reads the same
 * layout back and rebuilds the list, and GetUsedDeviceAddress reports the three data registers of
 * each transfer. Clone copies every record deeply, so a copy can be edited apart from the
 * original.
 */
using System;
using System.Collections.Generic;
using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// The source or destination of an FTP client transfer.
    /// </summary>
    public class FTPClientSettingLocation : IFTPClientSettingLocation
    {
        public byte Target { get; set; }
        public uint DeviceAddress { get; set; }
        public string FolderPath { get; set; } = string.Empty;

        /// <summary>
        /// A shallow copy is already independent here, since every member is a value type or an
        /// immutable string.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    /// <summary>
    /// One transfer of the FTP client settings.
    /// </summary>
    public class FTPClientSettingInfo : IFTPClientSettingInfo
    {
        public IFTPClientSettingLocation Source { get; set; } = new FTPClientSettingLocation();
        public IFTPClientSettingLocation Destination { get; set; } = new FTPClientSettingLocation();
        public bool SkipOrOverwrite { get; set; }
        public bool CopyOrMove { get; set; }
        public FTPClientSettingCondition TransferCondition { get; set; }
        public string TransferFilename { get; set; } = string.Empty;
        public uint DeviceAddressForErrorInfomation { get; set; }
        public uint DeviceAddressForReport { get; set; }
        public bool RisingOrFalling { get; set; }
        public uint TriggerDeviceAddress { get; set; }
        public bool Saturday { get; set; }
        public bool Friday { get; set; }
        public bool Thursday { get; set; }
        public bool Wednesday { get; set; }
        public bool Tuesday { get; set; }
        public bool Monday { get; set; }
        public bool Sunday { get; set; }
        public ushort TriggeredTime1 { get; set; }
        public ushort TriggeredTime2 { get; set; }

        public object Clone()
        {
            // MemberwiseClone alone would leave the copy sharing the Source and Destination
            // objects, so the next two lines replace them with their own clones; without that,
            // editing a folder path in the copy would change the original too.
            FTPClientSettingInfo copy = (FTPClientSettingInfo)MemberwiseClone();
            copy.Source = (IFTPClientSettingLocation)Source.Clone();
            copy.Destination = (IFTPClientSettingLocation)Destination.Clone();
            return copy;
        }
    }

    /// <summary>
    /// The FTP client settings and their download table, in the layout of the FTP server list
    /// table: the number of transfers (2 bytes, 2 reserved) and one record per transfer.
    /// </summary>
    public class FTPClientSettingTable : IFTPClientSettingTable
    {
        /// <summary>
        /// Table code of the FTP client settings in the download data.
        /// </summary>
        public const ushort TableCode = 0x00B2;

        /// <summary>
        /// Live list of transfers; its order is the record order in the table and the index that
        /// ClearFTPClientSettingInfo takes.
        /// </summary>
        private List<IFTPClientSettingInfo> settingList = new List<IFTPClientSettingInfo>();
        /// <summary>
        /// Bytes from the last GenerateBinaryCodes call; adding or removing transfers does not
        /// reach it until that method runs again.
        /// </summary>
        private List<byte> binaryData = new List<byte>();

        public List<byte> FTPClientSettingTableBinaryData
        {
            // Returns the cached list itself, and since GenerateBinaryCodes assigns a new list, a
            // reference taken earlier keeps the older bytes.
            get { return binaryData; }
        }

        public void AddFTPClientSettingInfo(IFTPClientSettingInfo info)
        {
            settingList.Add(info);
        }

        public List<IFTPClientSettingInfo> GetFTPClientSetting()
        {
            // Returns the live list, not a copy, so callers that add or remove through it change
            // this table directly.
            return settingList;
        }

        public void ClearAllFTPClientSettingInfo()
        {
            settingList.Clear();
        }

        public void ClearFTPClientSettingInfo(int id)
        {
            // id is a zero-based position; List.RemoveAt throws ArgumentOutOfRangeException
            // outside 0 to Count - 1, and later transfers move down one place.
            settingList.RemoveAt(id);
        }

        public IFTPClientSettingTable Clone()
        {
            FTPClientSettingTable copy = new FTPClientSettingTable();
            foreach (IFTPClientSettingInfo info in settingList)
            {
                // Each record is cloned so the copy's records change independently; the cached
                // bytes are copied as well, so the copy reports the same download data until it
                // regenerates.
                copy.settingList.Add((IFTPClientSettingInfo)info.Clone());
            }
            copy.binaryData.AddRange(binaryData);
            return copy;
        }

        public void GenerateBinaryCodes()
        {
            List<byte> data = new List<byte>();
            // The count word and a reserved zero word take 4 bytes, so the first record starts on
            // a 4-byte boundary.
            TableCoding.AddWord(data, (ushort)settingList.Count);
            TableCoding.AddWord(data, 0);
            foreach (IFTPClientSettingInfo info in settingList)
            {
                // Flag bits: 1 SkipOrOverwrite, 2 CopyOrMove, 4 RisingOrFalling;
                // ReadFromBinaryCodes tests the same bits.
                data.Add((byte)((info.SkipOrOverwrite ? 1 : 0) | (info.CopyOrMove ? 2 : 0) | (info.RisingOrFalling ? 4 : 0)));
                data.Add((byte)info.TransferCondition);
                // Day bits run from Sunday at bit 0 to Saturday at bit 6; Monday and Friday alone
                // give 2 | 0x20 = 0x22.
                data.Add((byte)((info.Sunday ? 1 : 0) | (info.Monday ? 2 : 0) | (info.Tuesday ? 4 : 0) | (info.Wednesday ? 8 : 0)
                    | (info.Thursday ? 0x10 : 0) | (info.Friday ? 0x20 : 0) | (info.Saturday ? 0x40 : 0)));
                // Reserved zero byte; the reader reads past it.
                data.Add(0);
                TableCoding.AddWord(data, info.TriggeredTime1);
                TableCoding.AddWord(data, info.TriggeredTime2);
                // The three device addresses take 4 bytes each in the order error information,
                // report, trigger, and the reader must keep that order.
                data.AddRange(BitConverter.GetBytes(info.DeviceAddressForErrorInfomation));
                data.AddRange(BitConverter.GetBytes(info.DeviceAddressForReport));
                data.AddRange(BitConverter.GetBytes(info.TriggerDeviceAddress));
                // Each location is a target byte, a 4-byte device address and a length-prefixed
                // folder path, so its size depends on the path.
                AddLocation(data, info.Source);
                AddLocation(data, info.Destination);
                TableCoding.AddString(data, info.TransferFilename);
                // With all strings empty a record is 20 fixed bytes, 6 per location and 1 for the
                // filename, 33 bytes, padded here to 36; padding the whole list aligns the record
                // because each record begins on a 4-byte boundary.
                TableCoding.Pad(data);
            }
            // Replaces the cached bytes with header plus data; the previous list object itself is
            // left unchanged.
            binaryData = TableCoding.WithHeader(TableCode, data);
        }

        private static void AddLocation(List<byte> data, IFTPClientSettingLocation location)
        {
            data.Add(location.Target);
            data.AddRange(BitConverter.GetBytes(location.DeviceAddress));
            TableCoding.AddString(data, location.FolderPath);
        }

        /// <summary>
        /// Mirror of AddLocation; it must read the same fields in the same order and widths.
        /// </summary>
        private static IFTPClientSettingLocation ReadLocation(BinaryReader reader)
        {
            FTPClientSettingLocation location = new FTPClientSettingLocation();
            location.Target = reader.ReadByte();
            location.DeviceAddress = reader.ReadUInt32();
            location.FolderPath = TableCoding.ReadString(reader);
            return location;
        }

        public void ReadFromBinaryCodes(byte[] codes)
        {
            // Wraps a single table's bytes; the array must begin at the table header.
            ReadFromBinaryCodes(new BinaryReader(new MemoryStream(codes)));
        }

        public void ReadFromBinaryCodes(BinaryReader reader)
        {
            // ReadTable consumes the whole table from reader and returns a reader over just its
            // data, so the outer reader ends after this table and record parsing cannot run into
            // what follows.
            BinaryReader data = TableCoding.ReadTable(reader);
            // The list is emptied before parsing, so a table that ends early leaves only the
            // records read before BinaryReader throws EndOfStreamException.
            settingList.Clear();
            int count = data.ReadUInt16();
            data.ReadUInt16();
            for (int i = 0; i < count; i++)
            {
                FTPClientSettingInfo info = new FTPClientSettingInfo();
                // Start of this record within the data, which Skip uses to step over the record's
                // padding.
                long start = data.BaseStream.Position;
                byte flags = data.ReadByte();
                info.SkipOrOverwrite = (flags & 1) != 0;
                info.CopyOrMove = (flags & 2) != 0;
                info.RisingOrFalling = (flags & 4) != 0;
                info.TransferCondition = (FTPClientSettingCondition)data.ReadByte();
                byte days = data.ReadByte();
                info.Sunday = (days & 1) != 0;
                info.Monday = (days & 2) != 0;
                info.Tuesday = (days & 4) != 0;
                info.Wednesday = (days & 8) != 0;
                info.Thursday = (days & 0x10) != 0;
                info.Friday = (days & 0x20) != 0;
                info.Saturday = (days & 0x40) != 0;
                data.ReadByte();
                info.TriggeredTime1 = data.ReadUInt16();
                info.TriggeredTime2 = data.ReadUInt16();
                info.DeviceAddressForErrorInfomation = data.ReadUInt32();
                info.DeviceAddressForReport = data.ReadUInt32();
                info.TriggerDeviceAddress = data.ReadUInt32();
                info.Source = ReadLocation(data);
                info.Destination = ReadLocation(data);
                info.TransferFilename = TableCoding.ReadString(data);
                // Moves to the next 4-byte boundary; after the 33-byte record with empty strings
                // it skips 3 bytes.
                TableCoding.Skip(data, start);
                settingList.Add(info);
            }
        }

        /// <summary>
        /// The data registers of each transfer: error information, report and trigger.
        /// </summary>
        public List<UsedDeviceAddress> GetUsedDeviceAddress(ILadder ladder)
        {
            List<UsedDeviceAddress> list = new List<UsedDeviceAddress>();
            // Label from the resource manager's FTP_CLIENT entry, shared by every entry in the
            // list.
            string location = XMLResourceManager.Default.GetMLString("FTP_CLIENT", "FTP Client");
            foreach (IFTPClientSettingInfo info in settingList)
            {
                // Addresses show as D plus at least four digits: 5 gives D0005, 12345 gives
                // D12345. Each transfer adds three entries, and repeated addresses are listed each
                // time.
                list.Add(new UsedDeviceAddress(location, "D" + info.DeviceAddressForErrorInfomation.ToString("0000"), EnumDataTypes.DataTypeUnknown, "-"));
                list.Add(new UsedDeviceAddress(location, "D" + info.DeviceAddressForReport.ToString("0000"), EnumDataTypes.DataTypeUnknown, "-"));
                list.Add(new UsedDeviceAddress(location, "D" + info.TriggerDeviceAddress.ToString("0000"), EnumDataTypes.DataTypeUnknown, "-"));
            }
            return list;
        }
    }
}
