// Stand-in for the obfuscation library (namespace WindLDR.Globals.ObfuscatedFile) that encodes the user
// program and the protect password before download and decodes them after upload.
// THE DATA PASSES THROUGH UNCHANGED: the real encoding is not available, and none is made up here.
// Encode and Decode only check the range they are given and leave the bytes as they are.
namespace WindLDR.Globals.ObfuscatedFile
{
    /// <summary>
    /// Encodes and decodes a range of a byte array in place (here: leaves it unchanged).
    /// </summary>
    public class ObfuscatorLib
    {
        private static readonly ObfuscatorLib instance = new ObfuscatorLib();

        /// <summary>
        /// The one instance.
        /// </summary>
        public static ObfuscatorLib Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Encodes data[start .. start+length) in place; false when the range is outside the array.
        /// </summary>
        public bool Encode(int start, int length, ref byte[] data, int keyType = 0, byte keyNo = 0)
        {
            return IsInRange(start, length, data);
        }

        /// <summary>
        /// Decodes data[start .. start+length) in place; false when the range is outside the array.
        /// </summary>
        public bool Decode(int start, int length, ref byte[] data, int keyType = 0, byte keyNo = 0)
        {
            return IsInRange(start, length, data);
        }

        private static bool IsInRange(int start, int length, byte[] data)
        {
            return data != null && start >= 0 && length >= 0 && start + length <= data.Length;
        }
    }
}
