using System.Collections.Generic;
using WindLDR.Globals.Structures;

namespace WindLDR.CommonInterfaces.RungManagement
{
    public interface IPLCProtocolTable
    {
        /// <summary>
        /// Gets Binary Codes
        /// </summary>
        List<byte> BinaryData { get; }

        /// <summary>
        /// Generates Binary Code
        /// </summary>
        void GenerateBinaryCodes();

        /// <summary>
        /// Overloads read either a whole buffer or from a reader positioned at the table's start.
        /// </summary>
        void ReadFromBinaryCodes(byte[] codes);

        void ReadFromBinaryCodes(System.IO.BinaryReader reader);

        void Clear();

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>new cloned object</returns>
        object Clone();

        /// <summary>
        /// Returns the device addresses this table occupies, so overlaps with other settings can be
        /// detected.
        /// </summary>
        List<UsedDeviceAddress> GetUsedDeviceAddress();
    }
}
