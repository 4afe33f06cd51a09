/*
 * Reads and writes an FTP client setting table through a stream owned by the caller, letting the
 * table parse and produce its own binary form.
 */
using System.IO;

using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;

namespace WindLDR.Serialization
{
    internal class FTPClientSettingTableSerializer
    {
        /// <summary>
        /// Returns null instead of throwing when parsing fails. The BinaryReader is not disposed,
        /// so the stream stays open for the caller.
        /// </summary>
        public IFTPClientSettingTable ReadFTPClientSettingTable(Stream fileStream)
        {
            IFTPClientSettingTable FTPClientSettingTable = new FTPClientSettingTable();
            try
            {
                BinaryReader binaryReader = new BinaryReader(fileStream);
                FTPClientSettingTable.ReadFromBinaryCodes(binaryReader);
            }
            catch
            {
                return null;
            }
            return FTPClientSettingTable;
        }
        public void WriteFTPClientSettingTable(IFTPClientSettingTable FTPClientSettingTable, Stream fileStream)
        {
            try
            {
                // The writer is not disposed, which leaves the stream open, and errors are
                // rethrown unchanged.
                BinaryWriter writer = new BinaryWriter(fileStream);
                // The binary data is generated before FTPClientSettingTableBinaryData is copied
                // out, so this call must come first.
                FTPClientSettingTable.GenerateBinaryCodes();
                writer.Write(FTPClientSettingTable.FTPClientSettingTableBinaryData.ToArray());
            }
            catch
            {
                throw;
            }
        }
    }
}
