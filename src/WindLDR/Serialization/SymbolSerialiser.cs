/*
 * Reads legacy .sym symbol files and builds the tag-name listing used for printing and text
 * export. Read parses the same record layout as SymFileSerializer, but decodes tag names and
 * comments as ASCII and falls back to the tag name when a record has no allocation number.
 * ListTagNameData sorts the table's symbols by allocation number with ArraySorter and filters them
 * through ListSymbol against the print settings for each operand type. It then formats a header
 * plus one row per symbol. ProcessValues pads each row and appends it to listTagNameItems, and
 * also writes it through the shared streamWriter field when a file name was given. Write is a stub
 * that reports success.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.TagManager;

namespace WindLDR.Serialization
{
    /// <summary>
    /// Summary description for SymbolSerialiser.
    /// </summary>
    public class SymbolSerialiser
    {
        /// <summary>
        /// Largest length accepted for a tag name, comment or allocation number in a .sym record.
        /// </summary>
        const long WORD_MAX = 65535;

        /// <summary>
        /// variable to list the Tag Names
        /// </summary>
        List<string> listTagNameItems = new List<string>();
        /// <summary>
        /// Set only while ListTagNameData runs with a non-empty file name, then closed and reset to
        /// null in its finally block.
        /// </summary>
        StreamWriter streamWriter;
        /// <summary>
        /// Supplies the localized column captions for the listing header.
        /// </summary>
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;

        public bool Write(string a_sFilePath, ISymbolTable a_SymbolTable)
        {
            return true;
        }

        //This reading and file format is outdated and it is recommended to use TagFileSerializer to read .tag file.
        public ISymbolTable Read(string a_sFilePath, ISymbolTable symbolTable)
        {
            // Looks for the .sym file beside the given path by swapping only the extension.
            string filePath = Path.ChangeExtension(a_sFilePath, ".sym");
            if (File.Exists(filePath))
            {
                ISymbol symbol;
                int dataSize;
                FileStream symFileStream = null;
                BinaryReader symBinaryReader = null;
                try
                {
                    symFileStream = File.Open(filePath, FileMode.Open, FileAccess.Read);
                    symBinaryReader = new BinaryReader(symFileStream);

                    // ID and version only move the reader past the header; neither value affects
                    // parsing.
                    char[] headerID = symBinaryReader.ReadChars(5); // ID
                    int version = symBinaryReader.ReadInt32(); // Version
                    {
                        int totalSymbols = symBinaryReader.ReadInt32(); // Total Symbols
                        for (int ctr1 = 0; ctr1 < totalSymbols; ctr1++)
                        {
                            uint operandAddress = symBinaryReader.ReadUInt32();
                            symbol = new Symbol();
                            dataSize = symBinaryReader.ReadInt32();
                            string tagName = string.Empty;
                            if (dataSize <= WORD_MAX)
                            {
                                // A tag name longer than WORD_MAX is not read and stays empty.
                                // ASCII decoding turns any byte above 127 into '?'.
                                tagName = System.Text.Encoding.ASCII.GetString(symBinaryReader.ReadBytes(dataSize));
                            }
                            symbol.SetTagName(tagName);
                            dataSize = symBinaryReader.ReadInt32();
                            if (dataSize <= WORD_MAX)
                            {
                                string comment = System.Text.Encoding.ASCII.GetString(symBinaryReader.ReadBytes(dataSize));
                                symbol.SetComment(comment);
                            }
                            else
                            {
                                symbol.SetComment(string.Empty);
                            }
                            dataSize = symBinaryReader.ReadInt32();
                            // An allocation number of length 0, or longer than WORD_MAX, is
                            // replaced by the tag name, so every symbol read here has one. Here
                            // the length counts characters, which are decoded with the reader's
                            // own encoding instead of as ASCII bytes.
                            if (dataSize <= WORD_MAX && dataSize != 0)
                            {
                                symbol.SetAllocationNumber(new string(symBinaryReader.ReadChars(dataSize)));
                            }
                            else
                                symbol.SetAllocationNumber(tagName);
                            symbolTable.Add(symbol);
                        }
                    }
                }
                catch (EndOfStreamException)
                {
                    // A truncated file ends the load quietly; symbols already read stay in the
                    // table.
                    return symbolTable;
                }
                catch (Exception exception)
                {
                    throw exception;
                }
                finally
                {
                    if (symBinaryReader != null)
                        symBinaryReader.Close();
                    if (symFileStream != null)
                        symFileStream.Close();
                }
            }
            return symbolTable;
        }

        /// <summary>
        /// this function creates the list of Tag Names used in current ladder
        /// </summary>
        /// <param name="stringTagNameItems">this reference will contains the list to be printed</param>
        public bool ListTagNameData(ISymbolTable symbolTable, IPrintSettings printSettings,
            out List<string> stringTagNameItems, string fileName, ListingType listingType)
        {
            bool retVal = false;
            // fileName must not be null. An empty string means rows are only collected and not
            // written to a file.
            if (!fileName.Equals(string.Empty))
            {
                streamWriter = new StreamWriter(fileName);
            }
            // Replaced on every call, so the out list holds only this listing and not rows from
            // earlier calls.
            listTagNameItems = new List<string>();
            ITagNamePrintSettings tagNamePrintSettings = 
                printSettings.Printitems.TagNamePrintSettings;

            try
            {
                string tagNameItem;

                // Column separator: four spaces normally, or a single-character separator for the
                // ASCII listing type.
                string additionalChar = "    ";
                if (listingType == ListingType.ASCII)
                    additionalChar = "ｧ";
                else
                    additionalChar = "    ";

                // Header row. Its columns are padded to 14, 20, 10 and 100 characters, the same
                // widths as the data rows below.
                tagNameItem = FormatLength(xmlResourceManager.GetMLString("ALLOCATION_NUMBER_0"), 0, 14)
                    + additionalChar + FormatLength(xmlResourceManager.GetMLString("TAG_NAME_0"), 0, 20)
                    + additionalChar + FormatLength(xmlResourceManager.GetMLString("IDS_USED"), 0, 10)
                    + additionalChar + FormatLength(xmlResourceManager.GetMLString("IDS_COMMENTS"), 0, 100);
                ProcessValues(tagNameItem, streamWriter);

                // The symbols are copied into an ArrayList so they can be sorted with the
                // non-generic ArraySorter without reordering the table's own list.
                IList<ISymbol> list = symbolTable.GetSymbolList(false);
                ArrayList sortedList = new ArrayList();
                // for sorting the Symbols
                for (int i = 0; i < list.Count; i++)
                    sortedList.Add(list[i]);

                sortedList.Sort(new ArraySorter());

                for (int i = 0; i < sortedList.Count; i++)
                {
                    ISymbol symbol = (ISymbol)sortedList[i];
                    // Only symbols that pass ListSymbol produce a row; all the others are silently
                    // left out.
                    if (this.ListSymbol(symbol, tagNamePrintSettings))
                    {
                        string allocationNumber = symbol.GetAllocationNumber();
                        string tagName = symbol.GetTagName(false);
                        // A tag name that is just the allocation number is not a real tag name, so
                        // the tag column shows "-" instead.
                        if (allocationNumber.Equals(tagName))
                        {
                            tagName = "-";
                        }
                        // The Used column shows how many times the symbol is referenced, as text.
                        string symbolReferenceCount = symbol.SymbolReferenceCount.ToString();
                        string comment = symbol.GetComment();
                        // for RL, comment should be in one line
                        if (listingType == ListingType.RL)
                            comment = comment.Replace("\r\n", " ");

                        // Example: allocation "D0" is padded to 14 characters, tag "Speed" to 20
                        // and count "3" to 10. An empty comment becomes a single space. Longer
                        // values are not cut, so they push the later columns to the right.
                        tagNameItem = FormatLength(allocationNumber, 0, 14) +
                            additionalChar + FormatLength(tagName, 0, 20) +
                            additionalChar + FormatLength(symbolReferenceCount, 0, 10) +
                            additionalChar + FormatLength(comment.Equals(String.Empty) ? " " : comment, 0, 100);
                            
                        ProcessValues(tagNameItem, streamWriter);
                    }
                }
                retVal = true;
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                // Closing here flushes the buffered rows even when formatting throws. Setting the
                // field to null keeps the next call without a file name from writing to a closed
                // writer.
                if (streamWriter != null)
                {
                    streamWriter.Close();
                    streamWriter = null;
                }
            }
            // Set after the try block, so it is reached only when no exception escaped.
            stringTagNameItems = listTagNameItems;
            return retVal;
        }

        /// <summary>
        /// this function checks whether the symbol should be listed according to the print settings
        /// of its operand type.
        /// </summary>
        /// <param name="symbol">Current symbol</param>
        /// <param name="tagNamePrintSettings">print settings for each operand type</param>
        /// <returns>Instance is printable</returns>
        private bool ListSymbol(ISymbol symbol, ITagNamePrintSettings tagNamePrintSettings)
        {
            // Stays false unless the print setting for the symbol's operand type is switched on.
            bool retValue = false;

            // if tag name is not assigned, don't add this to list
            if (symbol.GetTagName(false).Equals(symbol.GetAllocationNumber()) &&
                String.IsNullOrEmpty(symbol.GetComment()))
                return retValue;

            try
            {
                // The operand type comes from the allocation number, not from the tag name.
                EnumOperandTypes operandType = GlobalFunctions.GetOperandType(symbol.GetAllocationNumber());

                switch (operandType)
                {
                    case EnumOperandTypes.Undefined:
                        retValue = tagNamePrintSettings.Undefined;
                        break;
                    case EnumOperandTypes.InputRelay:
                        retValue = tagNamePrintSettings.Input;
                        break;
                    case EnumOperandTypes.OutputRelay:
                        retValue = tagNamePrintSettings.Output;
                        break;
                    case EnumOperandTypes.InternalRelay:
                        retValue = tagNamePrintSettings.InternalRelay;
                        break;
                    case EnumOperandTypes.LinkRelay:
                    // Link relays and special relays share the LinkRegister flag.
                    case EnumOperandTypes.SpecialRelay:
                        retValue = tagNamePrintSettings.LinkRegister;
                        break;
                    case EnumOperandTypes.Timer:
                    case EnumOperandTypes.Counter:
                        // Timers and counters are split again into contact, preset and
                        // current-value entries, each with its own flag. Any subtype outside these
                        // six leaves the result false.
                        switch (GlobalFunctions.GetTimerCounterType(symbol.GetAllocationNumber()))
                        {
                            case EnumOperandTypes.Timer:
                                retValue = tagNamePrintSettings.TimerContact;
                                break;
                            case EnumOperandTypes.TimerPreset:
                                retValue = tagNamePrintSettings.TimerPreset;
                                break;
                            case EnumOperandTypes.TimerCurrent:
                                retValue = tagNamePrintSettings.TimerCurrent;
                                break;
                            case EnumOperandTypes.Counter:
                                retValue = tagNamePrintSettings.CounterContact;
                                break;
                            case EnumOperandTypes.CounterPreset:
                                retValue = tagNamePrintSettings.CounterPreset;
                                break;
                            case EnumOperandTypes.CounterCurrent:
                                retValue = tagNamePrintSettings.CounterCurrent;
                                break;
                        }
                        break;
                    case EnumOperandTypes.ShiftRegister:
                        retValue = tagNamePrintSettings.ShiftRegister;
                        break;
                    case EnumOperandTypes.SpecialDataRegister:
                    // Special data registers follow the same DataRegister flag as ordinary data
                    // registers.
                    case EnumOperandTypes.DataRegister:
                        retValue = tagNamePrintSettings.DataRegister;
                        break;
                    default:
                        // Operand types not named above are never listed.
                        retValue = false;
                        break;
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
            return retValue;
        }

        /// <summary>
        /// this function format's the string 
        /// </summary>
        /// <param name="str">string to be processed</param>
        /// <param name="alignment">0 for Left, 1 for Right</param>
        /// <param name="length">length of the string</param>
        private string FormatLength(string str, int alignment, int length)
        {
            string retValue = string.Empty;
            switch (alignment)
            {
                case 0: // Left
                    // Puts the width into a composite format string; a negative width left-aligns.
                    // For length 14, "D0" becomes "D0" followed by 12 spaces. Alignment only pads,
                    // so a string longer than length is returned whole.
                    retValue = string.Format("{0," + Convert.ToString(-1 * length) + " }", str);
                    break;
                case 1: // Right
                    retValue = string.Format("{0," + Convert.ToString(length) + " }", str);
                    break;
                default:
                    // Any alignment other than 0 or 1 returns the string unchanged.
                    retValue = str;
                    break;
            }

            return retValue;
        }

        /// <summary>
        /// this function format's the string to a standard length
        /// </summary>
        /// <param name="str">string to be formated</param>
        /// <param name="alignment">0 for Left, 1 for Right</param>
        /// <returns>formatted string</returns>
        private string FormatString(string str, int alignment)
        {
            string retValue = string.Empty;

            switch (alignment)
            {
                case 0: // Left
                    // Left-aligns the value and pads it to at least 60 characters.
                    retValue = string.Format("{0,-60}", str);
                    break;
                case 1: // Right
                    retValue = string.Format("{0,60}", str);
                    break;
                default:
                    retValue = str;
                    break;
            }

            return retValue;
        }

        /// <summary>
        /// this functions adds the string to the listTagNameItems and also writes the line to
        /// streamWriter if it is not null
        /// </summary>
        /// <param name="strItem">string from which formated string will be created</param>
        /// <param name="streamWriter">stream to which the list needs to be written</param>
        private void ProcessValues(string strItem, StreamWriter streamWriter)
        {
            // Every row, header included, passes through here, so the returned list and the file
            // get identical text.
            strItem = FormatString(strItem, 0);
            this.listTagNameItems.Add(strItem);
            if (streamWriter != null)
            {
                streamWriter.WriteLine(strItem);
            }
        }
    }

    /// <summary>
    /// IComparer method to compare 2 Values
    /// </summary>
    public class ArraySorter : IComparer
    {
        /// <summary>
        /// Orders symbols by allocation number with String.Compare. This is a culture-aware text
        /// comparison, not a numeric one, so "D10" sorts before "D2". If either item is not an
        /// ISymbol, the result is 1, so x is treated as the larger.
        /// </summary>
        public int Compare(object x, object y)
        {
            ISymbol asSymbolX = x as ISymbol;
            ISymbol asSymbolY = y as ISymbol;

            int retValue = 1;

            // to prevent crashing
            if (asSymbolX == null || asSymbolY == null)
            {
                return retValue;
            }

            retValue = String.Compare(asSymbolX.GetAllocationNumber(), asSymbolY.GetAllocationNumber());

            return retValue;
        }
    }
}
