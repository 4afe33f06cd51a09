/*
 * Reads and writes a CSV file format table as binary codes on a stream the caller supplies; the
 * table parses and produces its own bytes. Neither reader nor writer is disposed, so the stream
 * stays open for the caller.
 */
using System.IO;

using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.Serialization
{
    class CSVFileFormatTableSerializer
    {
        #region Public Methods

        public ICSVFileFormatTable Read(Stream fileStream)
        {
            ICSVFileFormatTable csvFileFormatTable = new CSVFileFormatTable();

            try
            {
                BinaryReader reader = new BinaryReader(fileStream);
                csvFileFormatTable.ReadFromBinaryCodes(reader);
            }
            catch
            {
                // Any failure while parsing yields null instead of a partly filled table.
                return null;
            }

            return csvFileFormatTable;
        }

        public void Write(ICSVFileFormatTable csvFileFormatTable, Stream fileStream)
        {
            try
            {
                BinaryWriter writer = new BinaryWriter(fileStream);

                csvFileFormatTable.GenerateBinaryCodes();
                writer.Write(csvFileFormatTable.BinaryData.ToArray());
            }
            catch
            {
                throw;
            }
        }

        #endregion
    }
}
