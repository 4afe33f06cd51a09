// Part of the stand-in for the shared dialog library: how its settings tables (BACnet/IP, EtherNet/IP, MQTT)
// are copied, stored in the project file and put into the download data. The controller's own binary
// format is not available; the download data here is a header (2-byte table code 0, then the payload size in
// 4-byte words, then zeros up to the header size) followed by the table as UTF-8 XML, zero-padded to whole
// 4-byte words. Reading takes the same layout back.
namespace WLRNV4CommonDialog
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Xml.Serialization;

    /// <summary>
    /// Copies, stores and encodes the settings tables.
    /// </summary>
    internal static class TableCodec
    {
        /// <summary>
        /// A deep copy made through XML.
        /// </summary>
        internal static T Copy<T>(T table)
        {
            return FromXml<T>(ToXml(table));
        }

        internal static byte[] ToXml<T>(T table)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                new XmlSerializer(typeof(T)).Serialize(stream, table);
                return stream.ToArray();
            }
        }

        internal static T FromXml<T>(byte[] xml)
        {
            using (MemoryStream stream = new MemoryStream(xml))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }

        /// <summary>
        /// Writes the table to a stream as a 4-byte length and the XML.
        /// </summary>
        internal static void Write<T>(T table, Stream stream)
        {
            byte[] xml = ToXml(table);
            stream.Write(BitConverter.GetBytes(xml.Length), 0, 4);
            stream.Write(xml, 0, xml.Length);
        }

        /// <summary>
        /// Reads a table that Write wrote; null when the stream ends first.
        /// </summary>
        internal static T Read<T>(Stream stream) where T : class
        {
            byte[] length = new byte[4];
            if (stream.Read(length, 0, 4) != 4)
            {
                return null;
            }

            byte[] xml = new byte[BitConverter.ToInt32(length, 0)];
            int read = 0;
            while (read < xml.Length)
            {
                int count = stream.Read(xml, read, xml.Length - read);
                if (count <= 0)
                {
                    return null;
                }

                read += count;
            }

            return FromXml<T>(xml);
        }

        /// <summary>
        /// The download data of a table.
        /// </summary>
        internal static List<byte> ToBinary<T>(T table, int headerSize)
        {
            byte[] xml = ToXml(table);
            int words = (xml.Length + 3) / 4;
            List<byte> data = new List<byte>(headerSize + (words * 4));
            data.AddRange(new byte[2]);
            data.AddRange(BitConverter.GetBytes((uint)words));
            data.AddRange(new byte[headerSize - 6]);
            data.AddRange(xml);
            data.AddRange(new byte[(words * 4) - xml.Length]);
            return data;
        }

        /// <summary>
        /// The table in download data that ToBinary made.
        /// </summary>
        internal static T FromBinary<T>(byte[] data, int headerSize)
        {
            int length = (int)BitConverter.ToUInt32(data, 2) * 4;
            int end = headerSize + Math.Min(length, data.Length - headerSize);
            while (end > headerSize && data[end - 1] == 0)
            {
                end--;
            }

            byte[] xml = new byte[end - headerSize];
            Array.Copy(data, headerSize, xml, 0, xml.Length);
            return FromXml<T>(xml);
        }
    }
}
