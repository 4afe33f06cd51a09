/*
 * Converts a text table to and from a stream. The format is an Int32 entry count followed, for
 * each entry, by an Int32 address and a length-prefixed string in the form BinaryWriter writes.
 */
using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;

namespace WindLDR.Serialization
{
    /// <summary>
    /// Summary description for TextTableSerializer.
    /// </summary>
    class TextTableSerializer
    {
        public ITextTable ReadTextTable(Stream fileStream)
        {
            ITextTable textTable = new TextTable();
            try
            {
                // The reader is not disposed, so the caller's stream stays open.
                BinaryReader binaryReader = new BinaryReader(fileStream);
                int iCtr = 0;
                int recordCount = binaryReader.ReadInt32();
                while (iCtr < recordCount)
                {
                    int addressNo = binaryReader.ReadInt32();
                    string strText = binaryReader.ReadString();
                    textTable.AddText(addressNo, strText);
                    iCtr++;
                }
            }
            catch
            {
                // Any read failure, including a stream that ends early, gives null instead of a
                // partly filled table.
                return null;
            }
            return textTable;
        }

        public void WriteTextTable(ITextTable textTable, Stream fileStream)
        {
            try
            {
                // The count written first must equal the number of keys enumerated below, or
                // reading back will split the records in the wrong places.
                int keyValuePairCount = textTable.GetNumberOfTexts();
                BinaryWriter binaryWriter = new BinaryWriter(fileStream);
                binaryWriter.Write(keyValuePairCount);
                foreach (int addressNo in textTable.GetTextList().Keys)
                {
                    binaryWriter.Write(addressNo);
                    binaryWriter.Write(textTable.GetText(addressNo));
                }
            }
            catch
            {
                throw;
            }
        }
    }
}
