/*
 * Reads and writes an FTP server list table through a caller's stream, with the table itself
 * handling the binary encoding.
 */
using System.IO;

using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;

namespace WindLDR.Serialization
{
    internal class FTPServerListTableSerializer
    {
        /// <summary>
        /// Any parsing failure yields null rather than an exception, and the stream is left open
        /// because the reader is not disposed.
        /// </summary>
        public IFTPServerListTable ReadFTPServerListTable(Stream fileStream)
        {
            IFTPServerListTable FTPServerListTable = new FTPServerListTable();
            try
            {
                BinaryReader binaryReader = new BinaryReader(fileStream);
                FTPServerListTable.ReadFromBinaryCodes(binaryReader);
            }
            catch
            {
                return null;
            }
            return FTPServerListTable;
        }
        public void WriteFTPServerListTable(IFTPServerListTable ftpServerListTable, Stream fileStream)
        {
            try
            {
                BinaryWriter writer = new BinaryWriter(fileStream);
                // GenerateBinaryCodes must run before FTPServerListTableBinaryData is read. Errors
                // are rethrown to the caller.
                ftpServerListTable.GenerateBinaryCodes();
                writer.Write(ftpServerListTable.FTPServerListTableBinaryData.ToArray());
            }
            catch
            {
                throw;
            }
        }
    }
}
