using System.Collections.Generic;
using WindLDR.Globals.Structures;

namespace WindLDR.CommonInterfaces.RungManagement
{
    /// <summary>
    /// Protocol settings serialised into the download image, with read-back from either a buffer or
    /// a positioned reader.
    /// </summary>
    public interface IProtocolSetting
    {
        /// <summary>
        /// Gets Binary Codes
        /// </summary>
        List<byte> ProtocolSettingBinaryData { get; }

        /// <summary>
        /// Generates Binary Code
        /// </summary>
        void GenerateBinaryCodes();

        void ReadFromBinaryCodes(byte[] codes);

        void ReadFromBinaryCodes(System.IO.BinaryReader reader);

        void Clear();

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>new cloned object</returns>
        object Clone();

        /// <summary>
        /// Lists the device addresses these settings use, for overlap checks.
        /// </summary>
        List<UsedDeviceAddress> GetUsedDeviceAddress();
    }
}
