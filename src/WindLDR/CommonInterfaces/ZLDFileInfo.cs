/*
 * Value type bundling a file type ID, a version string, the file's bytes and its path.
 */
using WindLDR.CommonInterfaces;

namespace WindLDR.CommonInterfaces
{
    public struct ZLDFileInfo
    {
        public ZLDFileTypeID FiletypeID;
        public string FileVersion;
        /// <summary>
        /// Copying the struct copies only the array reference, so all copies share the same byte
        /// contents.
        /// </summary>
        public byte[] FileBinaryData;
        public string FilePath;

        public ZLDFileInfo(ZLDFileTypeID typeID, string fileversion, byte[] dat ,string filepath)
        {
            FiletypeID = typeID;
            FileVersion = fileversion;
            FileBinaryData = dat;
            FilePath = filepath;
        }
    }
}
