/*
 * Cloneable setting holding a byte address, get-only reserved bytes and a 64-bit device name,
 * written and read in binary.
 */
using System.IO;

namespace WindLDR.CommonInterfaces
{
    public interface ICASetting : System.ICloneable
    {
        byte Address { get; set; }
        byte[] Reserved { get; }
        ulong DeviceName { get; set; }

        void WriteToBuffer(BinaryWriter writer);
        void ReadFromBinaryCodes(BinaryReader reader);
    }
}
