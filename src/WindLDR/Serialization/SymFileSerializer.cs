/*
 * Loads symbols into an existing symbol table from the binary .sym file beside the given path.
 * Writing is a stub that reports success, and cross-reference output returns null. The file holds
 * a five-character ID, an Int32 version and an Int32 symbol count. Each symbol then has a UInt32
 * operand address followed by three byte strings, each prefixed by an Int32 length: tag name,
 * comment and allocation number. Strings are decoded with the encoding from
 * LadderSerialiser.GetCurrentEncoding.
 */
using System;
using System.IO;
using WindLDR.Globals;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.Serialization;
using WindLDR.TagManager;
using System.Collections.Generic;

namespace WindLDR.Serialization
{
    /// <summary>
    /// Summary description for SymFileSerializer.
    /// </summary>
    class SymFileSerializer : ISymbolSerializer
    {
        /// <summary>
        /// Largest length accepted for a tag name or comment; a longer length is not read and the
        /// field stays empty.
        /// </summary>
        const long WORD_MAX = 65535;

        public bool Write(string a_sFilePath, ISymbolTable a_SymbolTable)
        {
            return true;
        }

        public List<TCE.ICore.Data.DeviceInfoV2> WriteCrossReferenceFile(string filePath, ISymbolTable symbolTable, List<ICrossReferenceInformation> crossReferenceDataInfoList)
        {
            return null;
        }

        public ISymbolTable Read(string a_sFilePath, ISymbolTable symbolTable)
        {
            // Only the extension is swapped, so a project path ending in .ldr becomes the same
            // path ending in .sym.
            string filePath = Path.ChangeExtension(a_sFilePath, ".sym");

            // When no .sym file exists, the table is returned unchanged.
            if (File.Exists(filePath))
            {
                int dataSize;
                FileStream symFileStream = null;
                BinaryReader symBinaryReader = null;
                try
                {
                    System.Text.Encoding encoding = LadderSerialiser.GetCurrentEncoding();
                    symFileStream = File.Open(filePath, FileMode.Open, FileAccess.Read);
                    symBinaryReader = new BinaryReader(symFileStream);

                    // ID and version are read only to move past the header; their values do not
                    // change how the records are parsed.
                    char[] headerID = symBinaryReader.ReadChars(5); // ID
                    int version = symBinaryReader.ReadInt32(); // Version
                    {
                        int totalSymbols = symBinaryReader.ReadInt32(); // Total Symbols
                        for (int ctr1 = 0; ctr1 < totalSymbols; ctr1++)
                        {
                            // The operand address is read to keep the record layout aligned and is
                            // then discarded.
                            uint operandAddress = symBinaryReader.ReadUInt32();
                            ISymbol symbol = new Symbol();
                            dataSize = symBinaryReader.ReadInt32();
                            string tagName = string.Empty;
                            if (dataSize <= WORD_MAX)
                            {
                                byte[] tagData = symBinaryReader.ReadBytes(dataSize);
                                tagName = encoding.GetString(tagData);
                            }
                            symbol.SetTagName(tagName);
                            dataSize = symBinaryReader.ReadInt32();
                            if (dataSize <= WORD_MAX)
                            {
                                byte[] commentData = symBinaryReader.ReadBytes(dataSize);
                                string comment = encoding.GetString(commentData);
                                symbol.SetComment(comment);
                            }
                            else
                            {
                                symbol.SetComment(string.Empty);
                            }
                            dataSize = symBinaryReader.ReadInt32();
                            // Unlike the tag name and comment, this length is used as read, with
                            // no WORD_MAX check.
                            symbol.SetAllocationNumber(encoding.GetString(symBinaryReader.ReadBytes(dataSize)));
                            symbolTable.Add(symbol, false);
                        }
                    }
                }
                catch (EndOfStreamException)
                {
                    // A truncated file ends the load without an error; symbols read before the end
                    // stay in the table.
                    return symbolTable;
                }
                catch (Exception exception)
                {
                    throw exception;
                }
                finally
                {
                    // Reader and stream are closed on every exit path, including the early return
                    // at end of stream.
                    if (symBinaryReader != null)
                        symBinaryReader.Close();
                    if (symFileStream != null)
                        symFileStream.Close();
                }
            }
            return symbolTable;
        }
    }
}
