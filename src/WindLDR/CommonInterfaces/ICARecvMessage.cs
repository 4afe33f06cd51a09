/*
 * Cloneable receive message entry with a PGN, options, maximum length, timeout, data storage
 * value, type, enable flag and comment; both reserved fields are get-only.
 */
using System.IO;

namespace WindLDR.CommonInterfaces
{
    public interface ICARecvMessage : System.ICloneable
    {
        ushort PGN { get; set; }
        byte Options { get; set; }
        byte Reserved0 { get; }
        ushort MaxLength { get; set; }
        ushort Timeout { get; set; }
        uint DataStorage { get; set; }
        uint Reserved1 { get; }
        byte Type { get; set; }
        bool Enabled { get; set; }
        string Comment { get; set; }

        void WriteToBuffer(BinaryWriter writer);
        void ReadFromBinaryCodes(BinaryReader reader);
    }
}
