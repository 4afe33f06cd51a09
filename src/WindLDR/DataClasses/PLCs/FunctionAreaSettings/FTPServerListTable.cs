/*
 * Holds the FTP server list and converts it to and from its download table. It also defines
 * TableCoding, the helpers both FTP tables use for words, strings, padding and the table header.
 * GenerateBinaryCodes writes each server as a fixed block of bytes, words, IP address bytes and
 * device addresses, followed by four length-prefixed strings, pads each record to 4 bytes and
 * caches the result; ReadFromBinaryCodes reads that layout back. The cache changes only when
 * GenerateBinaryCodes runs, so list edits need that call before the bytes are used.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// One server of the FTP server list.
    /// </summary>
    public class FTPServerInfo : IFTPServerInfo
    {
        public byte NumberOfFTPServer { get; set; }
        public string ServerName { get; set; } = string.Empty;
        /// <summary>
        /// Defaults to IPAddress.Any, which is 0.0.0.0.
        /// </summary>
        public IPAddress IPAdress { get; set; } = IPAddress.Any;
        public string HostName { get; set; } = string.Empty;
        public string UserName { get; set; } = string.Empty;
        public string Password { get; set; } = string.Empty;
        /// <summary>
        /// Defaults to 21, the standard FTP control port.
        /// </summary>
        public ushort PortNumber { get; set; } = 21;
        public bool SSL { get; set; }
        public bool TransferMode { get; set; }
        public ushort ConnectionTimeout { get; set; }
        public ushort TransferTimeout { get; set; }
        public uint SpecifyFTPServerDeviceAddress { get; set; }
        public uint CopySettingToDataRegisterDeviceAddress { get; set; }

        public object Clone()
        {
            // After MemberwiseClone the copy would share the IPAddress object, so a new one is
            // built from the same bytes; the strings need no copying because they are immutable.
            FTPServerInfo copy = (FTPServerInfo)MemberwiseClone();
            copy.IPAdress = new IPAddress(IPAdress.GetAddressBytes());
            return copy;
        }
    }

    /// <summary>
    /// The FTP server list and its download table. The table is a header of the 2-byte table
    /// code, the 4-byte count of 4-byte data words and 2 reserved bytes, then the data: the
    /// number of servers (2 bytes, 2 reserved) and one record per server, padded to 4 bytes.
    /// </summary>
    public class FTPServerListTable : IFTPServerListTable
    {
        /// <summary>
        /// Table code of the FTP server list in the download data.
        /// </summary>
        public const ushort TableCode = 0x00B1;

        private const int HeaderSize = 8;

        /// <summary>
        /// Live list of servers; its order is the record order in the table and the index that
        /// ClearFTPServerInfo takes.
        /// </summary>
        private List<IFTPServerInfo> serverList = new List<IFTPServerInfo>();
        /// <summary>
        /// Bytes from the last GenerateBinaryCodes call, returned as they are by
        /// FTPServerListTableBinaryData.
        /// </summary>
        private List<byte> binaryData = new List<byte>();

        public List<byte> FTPServerListTableBinaryData
        {
            get { return binaryData; }
        }

        public void AddFTPServerInfo(IFTPServerInfo info)
        {
            serverList.Add(info);
        }

        public List<IFTPServerInfo> GetFTPServerList()
        {
            // Returns the live list, not a copy, so changes made through it change this table.
            return serverList;
        }

        public void ClearAllFTPServerInfo()
        {
            serverList.Clear();
        }

        public void ClearFTPServerInfo(int id)
        {
            // id is a zero-based position; List.RemoveAt throws ArgumentOutOfRangeException
            // outside 0 to Count - 1, and later servers move down one place.
            serverList.RemoveAt(id);
        }

        public IFTPServerListTable Clone()
        {
            FTPServerListTable copy = new FTPServerListTable();
            foreach (IFTPServerInfo info in serverList)
            {
                // Each server is cloned so the copy's records change independently; the cached
                // bytes are copied too.
                copy.serverList.Add((IFTPServerInfo)info.Clone());
            }
            copy.binaryData.AddRange(binaryData);
            return copy;
        }

        public void GenerateBinaryCodes()
        {
            List<byte> data = new List<byte>();
            // The count word and a reserved zero word take 4 bytes, so each record starts on a
            // 4-byte boundary.
            TableCoding.AddWord(data, (ushort)serverList.Count);
            TableCoding.AddWord(data, 0);
            foreach (IFTPServerInfo info in serverList)
            {
                data.Add(info.NumberOfFTPServer);
                // Flag bits: 1 SSL, 2 TransferMode; ReadFromBinaryCodes tests the same bits.
                data.Add((byte)((info.SSL ? 1 : 0) | (info.TransferMode ? 2 : 0)));
                TableCoding.AddWord(data, info.PortNumber);
                // A null address is written as IPAddress.Any, four zero bytes; GetAddressBytes
                // gives network order, first octet first.
                data.AddRange((info.IPAdress ?? IPAddress.Any).GetAddressBytes());
                TableCoding.AddWord(data, info.ConnectionTimeout);
                TableCoding.AddWord(data, info.TransferTimeout);
                // The two device addresses take 4 bytes each, server selection first, then the
                // copy destination.
                data.AddRange(BitConverter.GetBytes(info.SpecifyFTPServerDeviceAddress));
                data.AddRange(BitConverter.GetBytes(info.CopySettingToDataRegisterDeviceAddress));
                // Strings follow in fixed order, server name, host name, user name, password, each
                // as one length byte plus at most 255 UTF-8 bytes.
                TableCoding.AddString(data, info.ServerName);
                TableCoding.AddString(data, info.HostName);
                TableCoding.AddString(data, info.UserName);
                TableCoding.AddString(data, info.Password);
                // The fixed part is 20 bytes and four empty strings add 4, so the smallest record
                // is 24 bytes and gets no padding; a 3-byte server name makes 27, padded to 28.
                TableCoding.Pad(data);
            }
            // Replaces the cached bytes with header plus data.
            binaryData = TableCoding.WithHeader(TableCode, data);
        }

        public void ReadFromBinaryCodes(byte[] codes)
        {
            ReadFromBinaryCodes(new BinaryReader(new MemoryStream(codes)));
        }

        public void ReadFromBinaryCodes(BinaryReader reader)
        {
            // ReadTable consumes the whole table and returns a reader over its data alone, leaving
            // the outer reader after this table.
            BinaryReader data = TableCoding.ReadTable(reader);
            // The list is emptied first, so a table that ends early leaves only the servers read
            // before BinaryReader throws EndOfStreamException.
            serverList.Clear();
            int count = data.ReadUInt16();
            data.ReadUInt16();
            for (int i = 0; i < count; i++)
            {
                FTPServerInfo info = new FTPServerInfo();
                long start = data.BaseStream.Position;
                info.NumberOfFTPServer = data.ReadByte();
                byte flags = data.ReadByte();
                info.SSL = (flags & 1) != 0;
                info.TransferMode = (flags & 2) != 0;
                info.PortNumber = data.ReadUInt16();
                // Always takes 4 bytes, the form GenerateBinaryCodes writes for an IPv4 address.
                info.IPAdress = new IPAddress(data.ReadBytes(4));
                info.ConnectionTimeout = data.ReadUInt16();
                info.TransferTimeout = data.ReadUInt16();
                info.SpecifyFTPServerDeviceAddress = data.ReadUInt32();
                info.CopySettingToDataRegisterDeviceAddress = data.ReadUInt32();
                info.ServerName = TableCoding.ReadString(data);
                info.HostName = TableCoding.ReadString(data);
                info.UserName = TableCoding.ReadString(data);
                info.Password = TableCoding.ReadString(data);
                // Steps over the record's padding; after a 27-byte record it moves 1 byte.
                TableCoding.Skip(data, start);
                serverList.Add(info);
            }
        }

        /// <summary>
        /// The data registers of each server: where the server is specified and where its
        /// settings are copied.
        /// </summary>
        public List<UsedDeviceAddress> GetUsedDeviceAddress()
        {
            List<UsedDeviceAddress> list = new List<UsedDeviceAddress>();
            // Label from the resource manager's FTP_SERVER_LIST entry, shared by every entry in
            // the list.
            string location = XMLResourceManager.Default.GetMLString("FTP_SERVER_LIST", "FTP Server List");
            foreach (IFTPServerInfo info in serverList)
            {
                // Addresses show as D plus at least four digits, so 7 gives D0007; each server
                // adds two entries, repeats included.
                list.Add(new UsedDeviceAddress(location, "D" + info.SpecifyFTPServerDeviceAddress.ToString("0000"), EnumDataTypes.DataTypeUnknown, "-"));
                list.Add(new UsedDeviceAddress(location, "D" + info.CopySettingToDataRegisterDeviceAddress.ToString("0000"), EnumDataTypes.DataTypeUnknown, "-"));
            }
            return list;
        }
    }

    /// <summary>
    /// The common layout of the FTP tables: header, little-endian words, strings with a length
    /// byte, records padded to 4 bytes.
    /// </summary>
    internal static class TableCoding
    {
        /// <summary>
        /// Little-endian, low byte first, so the table code 0x00B1 is written B1 00.
        /// </summary>
        public static void AddWord(List<byte> data, ushort value)
        {
            data.Add((byte)value);
            data.Add((byte)(value >> 8));
        }

        public static void AddString(List<byte> data, string text)
        {
            // A null text is written like an empty one, a single zero length byte.
            byte[] bytes = Encoding.UTF8.GetBytes(text ?? string.Empty);
            // The length must fit in one byte, so text longer than 255 UTF-8 bytes keeps only its
            // first 255: a 300-byte name goes out as length 255 and its first 255 bytes.
            int length = Math.Min(bytes.Length, 255);
            data.Add((byte)length);
            for (int i = 0; i < length; i++)
            {
                data.Add(bytes[i]);
            }
        }

        public static string ReadString(BinaryReader reader)
        {
            int length = reader.ReadByte();
            // BinaryReader.ReadBytes returns fewer bytes at the end of the stream instead of
            // throwing, so a truncated string comes back shorter.
            return Encoding.UTF8.GetString(reader.ReadBytes(length));
        }

        public static void Pad(List<byte> data)
        {
            // Pads the whole list, not one record; an already aligned list gets nothing.
            while (data.Count % 4 != 0)
            {
                data.Add(0);
            }
        }

        /// <summary>
        /// Moves past the padding of a record that started at start.
        /// </summary>
        public static void Skip(BinaryReader reader, long start)
        {
            long length = reader.BaseStream.Position - start;
            // The outer % 4 turns a step of 4 into 0: a 28-byte record moves 0 bytes, a 27-byte
            // one moves 1.
            reader.BaseStream.Position += (4 - (length % 4)) % 4;
        }

        public static List<byte> WithHeader(ushort code, List<byte> data)
        {
            // Data is padded first so its length divides by 4 and the word count covers it
            // exactly; 40 data bytes give a count of 10.
            Pad(data);
            List<byte> table = new List<byte>();
            AddWord(table, code);
            table.AddRange(BitConverter.GetBytes((uint)(data.Count / 4)));
            AddWord(table, 0);
            table.AddRange(data);
            return table;
        }

        /// <summary>
        /// Reads one whole table from reader and returns a reader over its data.
        /// </summary>
        public static BinaryReader ReadTable(BinaryReader reader)
        {
            reader.ReadUInt16();
            uint words = reader.ReadUInt32();
            reader.ReadUInt16();
            // The outer reader is left just past this table, so several tables can be read one
            // after another from one stream.
            return new BinaryReader(new MemoryStream(reader.ReadBytes((int)(words * 4))));
        }
    }
}
