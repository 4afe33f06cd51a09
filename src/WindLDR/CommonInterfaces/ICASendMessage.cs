/*
 * Cloneable send message entry with a PGN, options, maximum length, send cycle, data storage
 * value, enable flag, type, priority and comment; both reserved fields are get-only.
 */
using System.IO;

namespace WindLDR.CommonInterfaces
{
    public interface ICASendMessage : System.ICloneable
    {
        ushort PGN { get; set; }
        byte Options { get; set; }
        byte Reserved0 { get; }
        ushort MaxLength { get; set; }
        ushort CycleToSend { get; set; }
        uint DataStorage { get; set; }
        uint Reserved1 { get; }
        bool Enabled { get; set; }
        byte Type { get; set; }
        byte Priority { get; set; }
        string Comment { get; set; }

        void WriteToBuffer(BinaryWriter writer);
        void ReadFromBinaryCodes(BinaryReader reader);
    }
}
