/*
 * Moves operand data backups between memory and two file forms: a binary file with the .obu
 * extension beside a given path, and a CSV file the user picks in a dialog. ReadStream and
 * WriteStream share one record layout, with a second block of Selected and Enabled bytes after all
 * records that is matched to them by position. Export writes a header block of key=value lines
 * under bracketed sections, then a [Data] section whose cells come from GetFormattedValue. Import
 * reads that header through ReadCSVDataHeader, jumps to [Data] with JumpToDataTag, and decodes
 * each row through SplitCSVData and SetFormattedValue. The CSV separator, messages and captions
 * come from the XML resource manager, and the row and column header lists stay on the instance
 * between exports.
 */
#region USING

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

#endregion // USING

namespace WindLDR.Serialization
{
    /// <summary>
    /// Operand data backup imex serializer class
    /// </summary>
    public class OperandDataBackupSerializer
    {
        #region Data

        // offline only data registers
        const string dataRegister = "DR";
        /// <summary>
        /// Two-letter prefixes that follow a first 'D' in the binary file. ReadStream reads the
        /// second letter only for ladder file version 143 and later. Because extraDataRegister
        /// holds the same text as dataRegister, a "DR" read from a file matches the DataRegister
        /// test first in GetOperandTypeFromPrefixForOBU, and ReadStream then reassigns the type
        /// through CheckDataRegisterRange.
        /// </summary>
        const string asiDataRegister = "DA";
        const string extendedDataRegister = "DT";
        const string specialDataRegister = "DS";
        const string extraDataRegister = "DR";
        const string nonRetentiveDataRegister = "DN";

        /// <summary>
        /// Header lists filled by ExportToCSV from the backup. They are fetched only while one of
        /// them is empty, so later exports through the same instance reuse the lists from the first
        /// export.
        /// </summary>
        private List<string> rowHeaders = new List<string>();
        private List<string> colHeaders = new List<string>();
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        /// <summary>
        /// Encoding for both writing and reading CSV files. With Encoding.ASCII, any character
        /// above 127 is written as '?', so header names outside ASCII do not survive a round trip.
        /// </summary>
        private Encoding csvEncoding = Encoding.ASCII;

        // escape sequence of a character code outside the ASCII printable characters
        private static readonly Regex regNotASCIIPrintableCharCode
            = new Regex(@"^\\U\+00(?<hexValue>[0-9a-fA-F]{2})(?<remainStr>.*)$", RegexOptions.Compiled);

        /// <summary>
        /// Matches a line that starts with '[' and captures the text up to the last ']'. Any
        /// trailing text is ignored, so "[Data],,," yields the section "Data" and a
        /// separator-padded section line is still recognised.
        /// </summary>
        private static readonly Regex regSection
            = new Regex(@"^\[(?<section>.+)\].*$", RegexOptions.Compiled);

        #endregion // Data

        #region OBU file

        #region Read

        /// <summary>
        /// Read operand data bakcup from file
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="ladderFileVersion"></param>
        /// <returns></returns>
        public List<IOperandDataBackup> ReadStream(string filePath, int ladderFileVersion)
        {
            // The extension of the given path is replaced, so the backup is read from the .obu
            // file beside it. A missing file returns null rather than an empty list, and a file
            // whose record count is zero returns an empty list.
            string oldFileName = Path.ChangeExtension(filePath, ".obu");
            List<IOperandDataBackup> operandDataBackups = new List<IOperandDataBackup>();
            BinaryReader br = null;
            FileStream fs = null;

            // Any exception while reading, such as the stream ending before the declared number of
            // records is read, makes the method return null. The finally block still closes the
            // reader and the stream.
            try
            {
                if (File.Exists(oldFileName) == false)
                {
                    return null;
                }

                fs = File.Open(oldFileName, FileMode.Open, FileAccess.Read);
                if (fs == null)
                {
                    return null;
                }

                br = new BinaryReader(fs);
                // Layout: an Int32 record count, then each record's fields, then a second block of
                // two flag bytes per record in the same order. The flags are paired with records
                // by index, so both blocks must hold the same number of entries.
                int operandDataBackupCount = br.ReadInt32();

                for (int j = 0; j < operandDataBackupCount; j++)
                {
                    IOperandDataBackup operandDataBackup = new OperandDataBackup();
                    // The name is stored as a byte count followed by its bytes. WriteStream
                    // computes this count in UTF-8 and writes a single NUL byte when it is zero.
                    int len = br.ReadInt32();
                    operandDataBackup.DataName = LadderSerialiser.ReadString(br, len);

                    // The prefix is collected into two chars. The second stays '\0' unless a
                    // second byte is read, and GetOperandTypeFromPrefixForOBU strips that NUL
                    // later. Example: a single 'R' gives "R\0", which compares as "R" and maps to
                    // ShiftRegister.
                    char[] operandType = new char[2];
                    operandType[0] = (char)br.ReadByte();

                    if (operandType[0] == 0)
                    {
                        operandDataBackup.OperandType = EnumOperandTypes.UnKnown;
                    }

                    string tempOperand = string.Empty;
                    // From version 100 a 'T' or 'C' is followed by a second byte, so 'T' then 'C'
                    // reads as "TC", a TimerCoil. Before version 100 only one byte exists and its
                    // case selects the kind. Lower case 't' and 'c' map to the coil prefixes "TC"
                    // and "CC". Upper case 'T' and 'C' map to "TP" and "CP".
                    if (ladderFileVersion >= 100)
                    {
                        if (operandType[0] == 'T' || operandType[0] == 'C')
                        {
                            operandType[1] = (char)br.ReadByte();
                        }

                        tempOperand = new string(operandType);
                    }
                    else
                    {
                        switch (operandType[0])
                        {
                            case 't':
                                tempOperand = "TC";
                                break;
                            case 'T':
                                tempOperand = "TP";
                                break;
                            case 'c':
                                tempOperand = "CC";
                                break;
                            case 'C':
                                tempOperand = "CP";
                                break;
                            default:
                                tempOperand = new string(operandType);
                                break;
                        }
                    }

                    // From version 143 a 'D' is followed by a second letter, which gives prefixes
                    // such as "DT" or "DS". In older files the 'D' stands alone, and its own
                    // branch in GetOperandTypeFromPrefixForOBU maps it to DataRegister.
                    if (ladderFileVersion >= 143)
                    {
                        if (operandType[0] == 'D')
                        {
                            operandType[1] = (char)br.ReadByte();
                        }
                        tempOperand = new string(operandType);
                    }

                    // Start and end numbers are read before the type is final because
                    // CheckDataRegisterRange needs both to choose the data register family.
                    operandDataBackup.StartNumber = br.ReadUInt32();
                    operandDataBackup.EndNumber = br.ReadUInt32();
                    operandDataBackup.OperandType = GetOperandTypeFromPrefixForOBU(tempOperand);
                    // A plain data register prefix is refined by the configured tag ranges. When
                    // no configured range holds both ends, the type becomes External.
                    if (operandDataBackup.OperandType == EnumOperandTypes.DataRegister)
                    {
                        operandDataBackup.OperandType = CheckDataRegisterRange(operandDataBackup.StartNumber, operandDataBackup.EndNumber);
                    }

                    // The data type is stored as a UInt32 and cast straight to the enum, so a
                    // number with no matching member is kept as an undefined enum value.
                    operandDataBackup.DataType = (EnumMonitorDataType)br.ReadUInt32();

                    // The value count is written as an Int32 and read as a UInt32. Both take four
                    // bytes, so the count matches for any list size. Each four-byte value is
                    // widened to long when it is added.
                    uint backupCount = br.ReadUInt32();
                    operandDataBackup.BackupData = new List<long>();
                    for (int i = 0; i < backupCount; i++)
                    {
                        operandDataBackup.BackupData.Add(br.ReadUInt32());
                    }

                    operandDataBackups.Add(operandDataBackup);
                }

                // Second pass over the records just read, in the same order: one Selected byte and
                // one Enabled byte each. Only the value 1 reads as true, and any other byte reads
                // as false.
                for (int i = 0; i < operandDataBackupCount; i++)
                {
                    IOperandDataBackup operandDataBackup = operandDataBackups[i];

                    byte selected = br.ReadByte();
                    operandDataBackup.Selected = selected == 1 ? true : false;

                    byte enabled = br.ReadByte();
                    operandDataBackup.Enabled = enabled == 1 ? true : false;
                }
            }
            catch
            {
                return null;
            }
            finally
            {
                if (br != null)
                {
                    br.Close();
                }

                if (fs != null)
                {
                    fs.Close();
                }
            }

            return operandDataBackups;
        }

        #endregion // Read

        #region Write

        /// <summary>
        /// Write operand data backup to stream
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="lstOperandDataBackup"></param>
        /// <returns></returns>
        public bool WriteStream(string filePath, List<IOperandDataBackup> lstOperandDataBackup)
        {
            FileStream fs = null;
            BinaryWriter bw = null;

            try
            {
                // The data is written to the .obu file beside the given path. Resetting the
                // attributes to Normal clears a read-only flag first, so that opening with
                // FileMode.Create can truncate and overwrite an existing file.
                string backupFileName = Path.ChangeExtension(filePath, ".obu");
                if (File.Exists(backupFileName))
                {
                    File.SetAttributes(backupFileName, FileAttributes.Normal);
                }

                fs = File.Open(backupFileName, FileMode.Create, FileAccess.Write);
                if (fs == null)
                {
                    return false;
                }

                bw = new BinaryWriter(fs);
                if (bw == null)
                {
                    return false;
                }

                // A null list or any write error ends in the catch and returns false. The file has
                // already been truncated at that point, so it may be left partly written.
                int operandDataBackupCount = lstOperandDataBackup.Count;
                bw.Write(operandDataBackupCount);

                int count = 0;
                for (int i = 0; i < operandDataBackupCount; i++)
                {
                    IOperandDataBackup operandDataBackup = lstOperandDataBackup[i];
                    // The byte count is taken in UTF-8, which matches the BinaryWriter's default
                    // UTF-8 encoding used to write the chars below. Example: a name "Ä1" counts
                    // three bytes and writes three bytes.
                    count = Encoding.UTF8.GetByteCount(operandDataBackup.DataName);
                    bw.Write(count);

                    if (count == 0)
                    {
                        // a null character must be inserted if the comment is an empty string
                        bw.Write((byte)0);
                    }
                    else
                    {
                        bw.Write(operandDataBackup.DataName.ToCharArray());
                    }

                    // The prefix is written as raw chars with no length before it. The ASCII
                    // letters used here take one byte each, and the reader relies on the first
                    // letter to decide whether a second one follows.
                    string prefix = GetOperandTypePrefixForOBU(operandDataBackup.OperandType);
                    bw.Write(prefix.Length == 0 ? new char[] { '\0' } : prefix.ToCharArray());
                    bw.Write(operandDataBackup.StartNumber);
                    bw.Write(operandDataBackup.EndNumber);
                    // Each value is cast to uint, so only the low 32 bits of the long are stored.
                    // Example: -1 is written as 0xFFFFFFFF and read back by ReadStream as
                    // 4294967295.
                    bw.Write((uint)operandDataBackup.DataType);

                    int backupCount = operandDataBackup.BackupData.Count;
                    bw.Write(backupCount);

                    for (int j = 0; j < backupCount; j++)
                    {
                        bw.Write((uint)operandDataBackup.BackupData[j]);
                    }
                }

                // The flags follow all records in list order, and ReadStream's second loop depends
                // on that order.
                for (int i = 0; i < operandDataBackupCount; i++)
                {
                    IOperandDataBackup operandDataBackup = lstOperandDataBackup[i];

                    byte selected = (byte)(operandDataBackup.Selected ? 1 : 0);
                    bw.Write(selected);

                    byte enabled = (byte)(operandDataBackup.Enabled ? 1 : 0);
                    bw.Write(enabled);
                }
            }
            catch
            {
                return false;
            }
            finally
            {
                if (bw != null)
                {
                    bw.Close();
                }

                if (fs != null)
                {
                    fs.Close();
                }
            }

            return true;
        }

        #endregion // Write

        #region Private

        /// <summary>
        /// Get operand type from prefix
        /// </summary>
        /// <param name="orgPrefix"></param>
        /// <returns></returns>
        private static EnumOperandTypes GetOperandTypeFromPrefixForOBU(string orgPrefix)
        {
            // The NUL padding from the two-char read buffer is removed before comparison, so "T\0"
            // compares as "T". An empty result, which comes from a NUL first byte, maps to
            // External. Any prefix not listed below, including "I", "Q" and "M", maps to UnKnown.
            string prefix = orgPrefix.Replace("\0", "");

            if (string.IsNullOrEmpty(prefix))
            {
                return EnumOperandTypes.External;
            }
            else if (prefix == "TC")
            {
                return EnumOperandTypes.TimerCoil;
            }
            else if (prefix == "TP")
            {
                return EnumOperandTypes.TimerPresent;
            }
            else if (prefix == "T")
            {
                return EnumOperandTypes.Timer;
            }
            else if (prefix == "CC")
            {
                return EnumOperandTypes.CounterCoil;
            }
            else if (prefix == "CP")
            {
                return EnumOperandTypes.CounterPresent;
            }
            else if (prefix == "C")
            {
                return EnumOperandTypes.Counter;
            }
            else if (prefix == "R")
            {
                return EnumOperandTypes.ShiftRegister;
            }
            else if (prefix == dataRegister)
            {
                return EnumOperandTypes.DataRegister;
            }
            else if (prefix == asiDataRegister)
            {
                return EnumOperandTypes.AsiDataRegister;
            }
            else if (prefix == extendedDataRegister)
            {
                return EnumOperandTypes.ExtendedDataRegister;
            }
            else if (prefix == specialDataRegister)
            {
                return EnumOperandTypes.SpecialDataRegister;
            }
            else if (prefix == extraDataRegister)
            {
                return EnumOperandTypes.ExtraDataRegister;
            }
            else if (prefix == nonRetentiveDataRegister)
            {
                return EnumOperandTypes.NonRetentiveDataRegister;
            }
            else if (prefix == "D")
            {
                // support for <v.1.6.0
                return EnumOperandTypes.DataRegister;
            }
            else
            {
                return EnumOperandTypes.UnKnown;
            }
        }

        /// <summary>
        /// Get operand type prefix
        /// </summary>
        /// <param name="operandType"></param>
        /// <returns></returns>
        public static string GetOperandTypePrefixForOBU(EnumOperandTypes operandType)
        {
            // Maps each operand type to the prefix written into the binary file. Some types share
            // a prefix: Label and Step both give "L", and DataRegister and DataRegisterBit both
            // give "DR". Each pair is therefore written identically.
            switch (operandType)
            {
                case EnumOperandTypes.InputRelay:
                    return "I";

                case EnumOperandTypes.OutputRelay:
                    return "Q";

                case EnumOperandTypes.Internal:
                    return "M";

                case EnumOperandTypes.Timer:
                    return "T";

                case EnumOperandTypes.TimerCoil:
                    return "TC";

                case EnumOperandTypes.TimerPresent:
                    return "TP";

                case EnumOperandTypes.Counter:
                    return "C";

                case EnumOperandTypes.CounterCoil:
                    return "CC";

                case EnumOperandTypes.CounterPresent:
                    return "CP";

                case EnumOperandTypes.ShiftRegister:
                    return "R";

                case EnumOperandTypes.Label:
                case EnumOperandTypes.Step:
                    return "L";

                case EnumOperandTypes.Mnemonic:
                    return "H";

                case EnumOperandTypes.FunctionLabel:
                    return "F";

                case EnumOperandTypes.DecodeBit:
                    return "B";

                case EnumOperandTypes.DataRegister:
                case EnumOperandTypes.DataRegisterBit:
                    return dataRegister;

                case EnumOperandTypes.AsiDataRegister:
                    return asiDataRegister;

                case EnumOperandTypes.ExtendedDataRegister:
                    return extendedDataRegister;

                case EnumOperandTypes.ExtraDataRegister:
                    return extraDataRegister;

                case EnumOperandTypes.NonRetentiveDataRegister:
                    return nonRetentiveDataRegister;

                case EnumOperandTypes.SpecialDataRegister:
                    return specialDataRegister;

                // An empty prefix is written as a single NUL byte, which the reader maps back to
                // External.
                case EnumOperandTypes.External:
                default:
                    return string.Empty;
            }
        }

        #endregion // Private

        #endregion // OBU file

        #region CSV file

        /// <summary>
        /// Convert byte data array to ASCII printable characters,
        /// and if it contains unprintable character, convert into hex code and add escape sequence.
        /// </summary>
        /// <param name="dataArray"></param>
        /// <returns></returns>
        public static string ConvertToASCIIprintableCharacters(byte[] dataArray)
        {
            // when all values are 0
            bool isValueAll0 = true;
            // A value whose bytes are all zero exports as an empty field. SetFormattedValue skips
            // conversion of empty cells, so the import reads that field back as 0.
            foreach (byte data in dataArray)
            {
                if (data != 0)
                {
                    isValueAll0 = false;   // Discontinue because it is not all 0
                    break;
                }
            }
            if (isValueAll0)
            {
                return string.Empty;
            }

            StringBuilder strb = new StringBuilder();

            // Bytes are taken from last to first. On a little-endian machine BitConverter.GetBytes
            // puts the low byte first, so this prints the high byte first. Example: the word
            // 0x4142 gives bytes {0x42, 0x41} and the text "AB".
            for (int i = 0; i < dataArray.Length; i++)
            {
                byte data = dataArray[dataArray.Length - 1 - i];

                if (32 <= data && data <= 126)   // ASCII printable characters range
                {
                    strb.Append(Convert.ToChar(data));
                }
                else
                {
                    // Each byte outside 32..126 becomes a backslash, "U+" and four hex digits. A
                    // byte is at most 0xFF, so the first two digits are 00, which is the form
                    // regNotASCIIPrintableCharCode expects. Example: the double word 0x00004142
                    // gives "\U+0000\U+0000AB".
                    strb.AppendFormat(@"\U+{0:X4}", data);
                }
            }
            return strb.ToString();
        }

        /// <summary>
        /// Escape Double quotation.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string AddEscapeDoubleQuotation(string input)
        {
            // Doubles each quote, so a"b becomes a""b. RemoveEscapeDoubleQuotation reverses this
            // step on import.
            return input.Replace(@"""", @"""""");
        }

        /// <summary>
        /// Enclose in double quotation marks if it contains the separator of CSV.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string AddEnclosingInDoubleQuotation(string input)
        {
            // Callers run this after AddEscapeDoubleQuotation. The separator comes from resources
            // with ',' as fallback, and a value containing it or a quote is wrapped. Example: a""b
            // becomes "a""b", which SplitCSVData keeps as one field.
            var subStr = input;

            // double quotation if CSV deluminator(',' or ';'), or the input contains "
            var separater 
                = XMLResourceManager.Default.GetMLString("IDS_TAGIMPORT_CSV_CHAR", ",");
            if (subStr.Contains(separater) || subStr.Contains(@""""))
            {
                subStr = @"""" + subStr + @"""";
            }

            return subStr;
        }

        /// <summary>
        /// Get formatted value from value
        /// </summary>
        /// <param name="monitorValue"></param>
        /// <param name="monitorDataType"></param>
        /// <param name="operandString"></param>
        /// <returns></returns>
        public static string GetFormattedValue(uint monitorValue, EnumMonitorDataType monitorDataType, string operandString)
        {
            string formattedValue = string.Empty;
            // The operand text is parsed only to learn its type and bit number; the value itself
            // comes from monitorValue.
            MonitorOperand monitorOperand = new MonitorOperand(operandString);
            if (monitorOperand == null)
            {
                return formattedValue;
            }

            // A data register bit operand can be read only in bit format.
            if ((monitorOperand.OperandType == EnumOperandTypes.DataRegisterBit) 
                && monitorDataType != EnumMonitorDataType.BIN1)
            {
                return formattedValue;
            }

            // Each branch reads monitorValue at the width of its data type. A data type not
            // handled here produces an empty field.
            EnumMonitorDataType dataType = monitorDataType;
            switch (dataType)
            {
                case EnumMonitorDataType.ASCD:
                    {
                        // ASCD uses all four bytes, while ASCW uses only the low two after the
                        // ushort cast. Both then get their quotes escaped and the result enclosed,
                        // because the text can contain the separator or a quote.
                        formattedValue = ConvertToASCIIprintableCharacters(BitConverter.GetBytes(monitorValue));
                        formattedValue = AddEscapeDoubleQuotation(formattedValue);
                        formattedValue = AddEnclosingInDoubleQuotation(formattedValue);
                        break;
                    }
                case EnumMonitorDataType.ASCW:
                    {
                        formattedValue = ConvertToASCIIprintableCharacters(BitConverter.GetBytes((ushort)monitorValue));
                        formattedValue = AddEscapeDoubleQuotation(formattedValue);
                        formattedValue = AddEnclosingInDoubleQuotation(formattedValue);
                        break;
                    }
                case EnumMonitorDataType.BINW:
                    {
                        // BINW writes binary digits without leading zeros, so 5 gives "101".
                        formattedValue = Convert.ToString(monitorValue, 2);
                        break;
                    }
                case EnumMonitorDataType.DECD:
                    {
                        formattedValue = monitorValue.ToString();
                        break;
                    }
                case EnumMonitorDataType.DECF:
                    {
                        // DECF reinterprets the same 32 bits as a float, so 0x3F800000 is
                        // formatted as the float 1.0. The text is quoted like the ASCII cases,
                        // which keeps any separator inside it within one field.
                        formattedValue = GlobalFunctions.FormatValue(BitConverter.ToSingle(BitConverter.GetBytes(monitorValue), 0));
                        formattedValue = AddEscapeDoubleQuotation(formattedValue);
                        formattedValue = AddEnclosingInDoubleQuotation(formattedValue);
                        break;
                    }
                case EnumMonitorDataType.DECI:
                    {
                        // DECI and DECL read the bits as signed: 0xFFFF gives -1 as a short and
                        // 0xFFFFFFFF gives -1 as an int. DECW and DECD print the unsigned number.
                        formattedValue = ((short)monitorValue).ToString();
                        break;
                    }
                case EnumMonitorDataType.DECL:
                    {
                        formattedValue = ((int)monitorValue).ToString();
                        break;
                    }
                case EnumMonitorDataType.DECW:
                    {
                        formattedValue = monitorValue.ToString();
                        break;
                    }
                case EnumMonitorDataType.HEXD:
                    {
                        // Both hex cases print uppercase digits without padding, so 255 gives
                        // "FF".
                        formattedValue = monitorValue.ToString("X");
                        break;
                    }
                case EnumMonitorDataType.HEXW:
                    {
                        formattedValue = monitorValue.ToString("X");
                        break;
                    }
                case EnumMonitorDataType.BIN1:
                    {
                        ushort monitorData = (ushort)monitorValue;
                        // Since a data register bit contains a bit number to read, it must be shifted first.
                        if (monitorOperand.OperandType == EnumOperandTypes.DataRegisterBit)
                        {
                            // For a data register bit, the word is shifted right by the operand's
                            // bit number before masking with 1. Example: the word 0x0008 with bit
                            // number 3 gives 1. Other operands use bit 0 of the word.
                            monitorData = (ushort)((monitorData >> monitorOperand.BitNumber & 1) >= 1 ? 1 : 0);
                        }
                        else
                        {
                            monitorData = (ushort)((monitorData & 1) >= 1 ? 1 : 0);
                        }

                        formattedValue = monitorData.ToString();
                        break;
                    }
            }

            return formattedValue;
        }

        /// <summary>
        /// Unescape Double quotation.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string RemoveEscapeDoubleQuotation(string input)
        {
            // The order of the two removal steps matters. A lone quote exports as """", which must
            // first lose its enclosing quotes, giving "", and only then be unescaped to a single
            // quote. Unescaping first would turn """" into "", and stripping that would leave an
            // empty value.
            return input.Replace(@"""""", @"""");
        }

        /// <summary>
        /// Remove enclosure from double quotation if it contains the separator of CSV.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string RemoveEnclosingInDoubleQuotation(string input)
        {
            // Check if enclose in double quotation marks.
            if (input[0] != '\"' || input[input.Length - 1] != '\"')
            {
                return input;
            }

            // When it is enclosed in double quotation marks,
            // delete the double quotation as the value is being enclosed within CSV separator characters.
            var separater
                = XMLResourceManager.Default.GetMLString("IDS_TAGIMPORT_CSV_CHAR", ",");
            // The input must be non-empty, because the first character is read before any length
            // check; SetFormattedValue calls this only for non-empty cells. When this point is
            // reached the input starts with a quote, so this test holds and the first and last
            // characters are dropped: "a,b" becomes a,b.
            if (input.Contains(separater) || input.Contains(@""""))
            {
                string subStr = input;

                subStr = subStr.Substring(1);
                subStr = subStr.Substring(0, subStr.Length - 1);

                return subStr;
            }

            return input;
        }

        /// <summary>
        /// Check whether the input is ASCII printable characters.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static bool CheckASCIIPrintableCharacters(string input)
        {
            var subStr = input;

            // Each UTF-16 code unit must lie in 32..126, and an empty string passes. The
            // backslashes of escape sequences are printable, so escaped text passes as well.
            foreach (var character in subStr)
            {
                var charAsCode = (int)character;
                if (charAsCode < 32 || 126 < charAsCode)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// HEX representation 16 bit of control units represented by escape sequences ("\U+00nn")
        /// Convert strings to ASCII printable characters
        /// </summary>
        /// <param name="dataType"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        public static long ConvertFromASCIIPrintableCharacters(EnumMonitorDataType dataType, string input)
        {
            List<byte> dataArray = new List<byte>();
            byte b;
            long result;

            string orgStr = input;

            try
            {
                // Check the original input in the unescaped state.
                if (false == CheckASCIIPrintableCharacters(input))
                {
                    throw new Exception(string.Format("Invalid data. => {0}", orgStr));
                }

                // Consumes the input from the left. An escape sequence at the front becomes one
                // byte from its two hex digits; otherwise the first character becomes one byte.
                // Example: "\U+0000A" gives {0x00, 0x41}. A backslash that does not start a full
                // escape is taken as an ordinary character, and an empty input throws from the
                // indexer.
                do
                {
                    var regName = regNotASCIIPrintableCharCode.Match(input);
                    if (regName.Success)
                    {
                        // Formatting hex to byte 
                        b = Convert.ToByte(regName.Groups["hexValue"].Value, 16);
                        dataArray.Add(b);

                        input = regName.Groups["remainStr"].Value;
                    }
                    else
                    {
                        b = (byte)input[0];
                        dataArray.Add(b);

                        input = input.Substring(1);
                    }
                } 
                while (0 < input.Length);
            
                // Reversing undoes the high-byte-first order written by
                // ConvertToASCIIprintableCharacters. Example: "AB" becomes {0x42, 0x41}, and
                // ToUInt16 then gives 0x4142 on a little-endian machine.
                dataArray.Reverse();
                
                // ASCW accepts one or two bytes and ASCD one to four. Longer input, or any other
                // data type, throws. Example: "A" for ASCW pads to {0x41, 0x00} and gives 0x0041,
                // the same word that exports as "\U+0000A".
                if (dataType == EnumMonitorDataType.ASCW)
                {
                    if (dataArray.Count < 1 || dataArray.Count > 2)
                    {
                        throw new Exception(string.Format("Invalid data. => {0}", orgStr));
                    }

                    // The count check above allows one byte here. ToUInt16 needs two bytes
                    // starting at index 0, so a single character is zero-padded first.
                    while (dataArray.Count < 2) dataArray.Add(0);
                    result = BitConverter.ToUInt16(dataArray.ToArray(), 0);
                }
                else if (dataType == EnumMonitorDataType.ASCD)
                {
                    if (dataArray.Count < 1 || dataArray.Count > 4)
                    {
                        throw new Exception(string.Format("Invalid data. => {0}", orgStr));
                    }

                    // ToUInt32 needs four bytes starting at index 0. Input that decodes to fewer
                    // than four bytes is zero-padded first.
                    while (dataArray.Count < 4) dataArray.Add(0);
                    result = BitConverter.ToUInt32(dataArray.ToArray(), 0);
                }
                else
                {
                    throw new Exception(string.Format("Invalid data type. => {0}", dataType.ToString()));
                }
            }
            catch
            {
                // Exceptions reach the caller unchanged, and ImportFromCSV shows their message.
                throw;
            }

            return result;
        }

        /// <summary>
        /// Split CSV data
        /// </summary>
        /// <param name="input"></param>
        /// <param name="csvSeparator"></param>
        /// <returns></returns>
        public static string[] SplitCSVData(string input, char csvSeparator)
        {
            var outList = new List<string>();

            // The input must be non-empty, since its first character is read before any length
            // check. Quoted fields are returned with their enclosing quotes and doubled inner
            // quotes intact, and the caller removes them.
            string backUp = input;

            // This is done repeatedly until the end of the input data sequence.
            do
            {
                // Check whether the double quotation mark (escape) is inserted.
                // Because an analysis algorithm changes depending on whether double quotation marks are included.
                bool startExcaped = false;
                // Used to determine the delimiter.
                int splitIndex = 0;

                // Check if a double quotation is inserted.
                // Double quotations can be embedded also in horizontal values other than the header.
                if (backUp[0] == @"""".ToCharArray()[0])
                {
                    // +1 because splitIndex is the index to consider from double quotation marks onwards.
                    splitIndex = 1;

                    // If have escape sequence, need to omit the analysis.
                    // At the first escaped double quotation mark position.
                    startExcaped = true;
                }

                // when it is escaped.
                if (startExcaped)
                {
                    // Repeats to the end of the input character string.
                    // Repeat until the input character string ends with an undelimited double quotation marks.
                    do
                    {
                        // Split position search of input character string.
                        // Search should be started from position of the double quotation mark escaped.
                        int searchIndexOfSeparateEscapedDoubleQuotation
                            = backUp.IndexOf(@""""+csvSeparator, splitIndex);

                        // If not found separator (EOF).
                        if (searchIndexOfSeparateEscapedDoubleQuotation < 0)
                        {
                            // Last escape double quotation (End of line or "\s*,\s*)
                            // e.g) 
                            //    "abc"
                            //    "abc" 
                            if (backUp[backUp.Length - 1] == @"""".ToCharArray()[0])
                            {
                                // double quotation ends in the middle (End of line or "\s*,\s*)
                                splitIndex = backUp.Length;

                                break;
                            }

                            // A quoted field that neither closes before a separator nor ends the
                            // line is rejected, with the whole input in the message. Example:
                            // "abc,d has no quote followed by a separator and does not end with a
                            // quote, so it throws.
                            throw new Exception(string.Format("Invalid data. => {0}", input));
                        }

                        // Double quotation for input string escaped to the search candidate position,
                        // Count the number.
                        var countOfDQtInSearchRange
                            = backUp
                            .Substring(0, searchIndexOfSeparateEscapedDoubleQuotation + 1)
                            .Where(cc => cc == '"')
                            .Count();

                        // If escaped
                        if (countOfDQtInSearchRange % 2 == 0)
                        {
                            // Because splitIndex is the index to extract from the current position to the delimiter.
                            splitIndex = searchIndexOfSeparateEscapedDoubleQuotation + 1;

                            // Even parity means the quote before the separator closes the field.
                            // Example "x"",y",z: the first candidate at index 3 sees three quotes,
                            // so the search resumes at index 5. The next candidate at index 6 sees
                            // four quotes, which gives the field "x"",y" and leaves z for the next
                            // round.
                            break;
                        }
                        else
                        {
                            // Escaped number is odd, the double quotation is not delimiter.
                            // The search position is changed to one after the double quotation mark, and retry.
                            splitIndex = searchIndexOfSeparateEscapedDoubleQuotation + 2;
                        }
                    }
                    while (splitIndex < backUp.Length);

                    // Extraction for the current target.
                    outList.Add(backUp.Substring(0, splitIndex));

                    // To the end breaks the loop.
                    // Because it can't be split outside the range of the input sequence.
                    if (splitIndex >= backUp.Length)
                    {
                        // When a quoted field reaches the end of the input, splitting stops here
                        // and no trailing empty field is appended.
                        break;
                    }

                    // Because splitIndex is the index to extract from the current position to the delimiter.
                    //   backUp  [...,]"abc".[Step1] 
                    //   splitIndex     ^
                    // Step0: The escape is performed by the sequence.
                    //   backUp  ["]abc"[,]
                    //   splitIndex      ^
                    // Step1: Moved splitIndex to the next to the escape double quotation mark. 
                    // Step2: Create a character string from the back part of the delimiter.
                    //   backUp  abc"[,]
                    //           ^
                    backUp = backUp.Substring(splitIndex + 1);
                }
                // when it is not escaped.
                else
                {
                    // An unquoted field takes everything up to the next separator, quotes
                    // included. Example: "a,,b" gives "a", "" and "b", and "a,b," gives "a", "b"
                    // and a trailing empty field.
                    var indexOfNotEscapeSeparator = backUp.IndexOf(csvSeparator);

                    // Processing up to the end of the input character sequence.
                    if (indexOfNotEscapeSeparator < 0)
                    {
                        outList.Add(backUp);
                        break;
                    }

                    outList.Add(backUp.Substring(0, indexOfNotEscapeSeparator));
                    backUp = backUp.Substring(indexOfNotEscapeSeparator + 1);

                    // In the case of the last comma, add an empty character string at the end.
                    if (backUp.Length == 0)
                    {
                        outList.Add(string.Empty);
                    }
                }
            }
            while (0 < backUp.Length);

            return outList.ToArray();
        }

        /// <summary>
        /// Set formatted value from one line CSV data
        /// </summary>
        /// <param name="oneLineCSV"></param>
        /// <param name="csvSeparator"></param>
        /// <param name="operandType"></param>
        /// <param name="dataType"></param>
        /// <param name="needsNumOfCol"></param>
        /// <param name="values"></param>
        public static void SetFormattedValue(string oneLineCSV, char csvSeparator, EnumOperandTypes operandType, EnumMonitorDataType dataType, int needsNumOfCol, out List<long> values)
        {
            // CSV data split
            string[] splitedCsv = SplitCSVData(oneLineCSV, csvSeparator);

            // Check for the number of data
            if (needsNumOfCol != splitedCsv.Length)
            {
                // The count includes the row header in column 0. ImportFromCSV passes the backup's
                // column count plus one, less one for BIN1.
                throw new Exception(string.Format("Invalid number of columns. => {0}", oneLineCSV));
            }

            values = new List<long>();
            long value = 0;
            for (int i = 0; i < splitedCsv.Length; i++)
            {
                // The first element serves as a header name and does not correspond to data.
                if (i == 0)
                {
                    continue;
                }

                string monitorValue = splitedCsv[i];

                // Register bit-related need processing.
                if (operandType == EnumOperandTypes.DataRegister && dataType == EnumMonitorDataType.BIN1)
                {
                    // For a data register in BIN1, columns 1 to 16 are the bits of one word, most
                    // significant first, and column i adds 2^(16 - i). Example: cells 1 and 16 set
                    // give 32768 + 1 = 32769. Any text other than "1" counts as 0. In this mode
                    // value is not reset, so it accumulates across the row and is added once after
                    // the loop.
                    if (monitorValue == @"1")
                    {
                        value += (long)Math.Pow(2, 16 - i);
                    }
                    continue;
                }

                // For other types each cell is decoded on its own, and an empty cell gives 0.
                // Every column after the header therefore adds exactly one value.
                value = 0;

                if (false == string.IsNullOrEmpty(monitorValue))
                {
                    switch (dataType)
                    {
                        case EnumMonitorDataType.ASCW:
                        case EnumMonitorDataType.ASCD:
                            {
                                // ASCII Printable Characters convert.
                                // ASCII_WORL_FORMAT    : UNIT16, 1 - 2 characters out of ASCII printable characters
                                // ASCII_DOUBLE_FORMAT  : UNIT32, 1 - 4 characters out of ASCII printable characters
                                var convertInput = RemoveEnclosingInDoubleQuotation(monitorValue);
                                // The quotes added by export are removed before decoding: the
                                // outer pair first, then each doubled quote.
                                convertInput = RemoveEscapeDoubleQuotation(convertInput);
                                value = ConvertFromASCIIPrintableCharacters(dataType, convertInput);
                                break;
                            }
                        case EnumMonitorDataType.BINW:
                        case EnumMonitorDataType.HEXW:
                        case EnumMonitorDataType.HEXD:
                            {
                                value = GlobalFunctions.ConvertToUINT32(monitorValue, dataType);
                                break;
                            }
                        case EnumMonitorDataType.DECF:
                            {
                                // DECF cells are unquoted the same way as the ASCII types, because
                                // export may enclose the formatted float in quotes.
                                value = GlobalFunctions.ConvertToUINT32(
                                    RemoveEscapeDoubleQuotation(RemoveEnclosingInDoubleQuotation(monitorValue)), dataType);
                                break;
                            }
                        default:
                            {
                                value = GlobalFunctions.ConvertToUINT32(monitorValue, dataType);
                                break;
                            }
                    }
                }

                // Register the decoded value
                values.Add(value);
            }

            // In the case of register bit, put the last remaining values
            if (operandType == EnumOperandTypes.DataRegister && dataType == EnumMonitorDataType.BIN1)
            {
                // Adds the single accumulated word for a bit row. For other types every value was
                // already added inside the loop.
                values.Add(value);
            }
        }

        /// <summary>
        /// Get monitor data type string
        /// </summary>
        /// <param name="monitorDataType"></param>
        /// <returns></returns>
        public static string GetMonitorDataTypeString(EnumMonitorDataType monitorDataType)
        {
            string monitorDataTypeString = null;

            // These labels are written as "Data Type=" in the export header, and
            // GetMonitorDataTypeFromString matches them exactly, so a label changed here must be
            // changed there too. A type not listed gives null.
            switch (monitorDataType)
            {
                case EnumMonitorDataType.ASCD:
                    monitorDataTypeString = "ASCII (D)";
                    break;
                case EnumMonitorDataType.ASCW:
                    monitorDataTypeString = "ASCII (W)";
                    break;
                case EnumMonitorDataType.BINW:
                    monitorDataTypeString = "BIN (W)";
                    break;
                case EnumMonitorDataType.DECD:
                    monitorDataTypeString = "DEC (D)";
                    break;
                case EnumMonitorDataType.DECF:
                    monitorDataTypeString = "DEC (F)";
                    break;
                case EnumMonitorDataType.DECI:
                    monitorDataTypeString = "DEC (I)";
                    break;
                case EnumMonitorDataType.DECL:
                    monitorDataTypeString = "DEC (L)";
                    break;
                case EnumMonitorDataType.DECW:
                    monitorDataTypeString = "DEC (W)";
                    break;
                case EnumMonitorDataType.HEXD:
                    monitorDataTypeString = "HEX (D)";
                    break;
                case EnumMonitorDataType.HEXW:
                    monitorDataTypeString = "HEX (W)";
                    break;
                case EnumMonitorDataType.BIN1:
                    monitorDataTypeString = "BIN (B)";
                    break;
            }

            return monitorDataTypeString;
        }

        /// <summary>
        /// Get monitor data type from string
        /// </summary>
        /// <param name="monitorDataTypeString"></param>
        /// <param name="dataType"></param>
        /// <returns></returns>
        public static bool GetMonitorDataTypeFromString(string monitorDataTypeString, out EnumMonitorDataType dataType)
        {
            bool result = true;
            dataType = EnumMonitorDataType.DECW;

            // The match is exact and case-sensitive. Null or any other text returns false and
            // leaves dataType as DECW.
            switch (monitorDataTypeString)
            {
                case "ASCII (D)":
                    dataType = EnumMonitorDataType.ASCD;
                    break;
                case "ASCII (W)":
                    dataType = EnumMonitorDataType.ASCW;
                    break;
                case "BIN (W)":
                    dataType = EnumMonitorDataType.BINW;
                    break;
                case "DEC (D)":
                    dataType = EnumMonitorDataType.DECD;
                    break;
                case "DEC (F)":
                    dataType = EnumMonitorDataType.DECF;
                    break;
                case "DEC (I)":
                    dataType = EnumMonitorDataType.DECI;
                    break;
                case "DEC (L)":
                    dataType = EnumMonitorDataType.DECL;
                    break;
                case "DEC (W)":
                    dataType = EnumMonitorDataType.DECW;
                    break;
                case "HEX (D)":
                    dataType = EnumMonitorDataType.HEXD;
                    break;
                case "HEX (W)":
                    dataType = EnumMonitorDataType.HEXW;
                    break;
                case "BIN (B)":
                    dataType = EnumMonitorDataType.BIN1;
                    break;
                default:
                    result = false;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Export to CSV
        /// </summary>
        /// <param name="operandDataBackup"></param>
        /// <returns></returns>
        public bool ExportToCSV(IOperandDataBackup operandDataBackup)
        {
            // Error if the data does not exist
            uint minNo = operandDataBackup.StartNumber;
            uint maxNo = operandDataBackup.EndNumber;
            bool isLong = GlobalFunctions.IsLongMonitorDataType(operandDataBackup.DataType);
            // The range check uses the backup's own start, end and type. When it fails, false is
            // returned without a message from this method.
            if (false == operandDataBackup.CheckOperandRange(true))
            {
                return false;
            }

            // Show a warning message if the data type is bit string, decimal (ASCII).
            if (operandDataBackup.DataType == EnumMonitorDataType.ASCD
                || operandDataBackup.DataType == EnumMonitorDataType.ASCW
                || operandDataBackup.DataType == EnumMonitorDataType.BINW)
            {
                string message = xmlResourceManager.GetMLString("DEVICE_DATA_LIST_WARNING_EXPORT_TO_TEXT_FILE_0", "If you open the exported csv file in the Excel, values may not be displayed correctly due to Excel's specifications. Please edit with an text editor other than Excel. Do you continue?");
                string caption = xmlResourceManager.GetMLString("IDS_WINDLDR", "WindLDR");
                // Any answer other than Yes cancels the export before a file is chosen.
                if (MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
                {
                    return false;
                }
            }

            // Open save file dialog
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = @"CSV(*.csv)|*.csv";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.RestoreDirectory = true;

            // begin with saving data in CSV format
            StreamWriter sw = null;
            bool isSuccess = false;
            // Cancelling the dialog leaves isSuccess false, so the method returns false without
            // writing anything.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = saveFileDialog.FileName;

                try
                {
                    // Append is false, so an existing file is replaced. If the constructor throws,
                    // sw is still null, so the error message branch runs and false is returned.
                    sw = new StreamWriter(fileName, false, csvEncoding);
                }
                catch
                {
                    if (sw == null)
                    {
                        FileInfo fileInfo = new FileInfo(fileName);
                        string message = string.Format(xmlResourceManager.GetMLString("IDS_ErrorWritingFileString"), fileInfo.Name);
                        string caption = xmlResourceManager.GetMLString("IDS_WINDLDR");
                        MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        sw.Close();
                    }

                    return false;
                }

                // get delimiter
                var csvSeparator = xmlResourceManager.GetMLString("IDS_TAGIMPORT_CSV_CHAR");

                try
                {
                    // Split character string
                    string lineString = string.Empty;
                    StringBuilder sbCSVString = new StringBuilder();
                    // The header block is a line of 20 asterisks, [Operand Information] with
                    // OPERAND, MIN, MAX and Data Type, another asterisk line, then [Data].
                    // ReadCSVDataHeader stops at the second asterisk line and JumpToDataTag
                    // searches for [Data], so the import relies on this layout. OPERAND holds the
                    // enum name, which ConvertToOperandTypeFromString parses back.
                    sbCSVString.AppendLine("*".PadLeft(20, '*'));
                    sbCSVString.AppendLine("[Operand Information]");
                    sbCSVString.AppendLine(string.Format("OPERAND={0}", operandDataBackup.OperandType.ToString()));
                    sbCSVString.AppendLine(string.Format("MIN={0}", minNo));
                    sbCSVString.AppendLine(string.Format("MAX={0}", maxNo));
                    sbCSVString.AppendLine(string.Format("Data Type={0}", GetMonitorDataTypeString(operandDataBackup.DataType)));
                    sbCSVString.AppendLine("*".PadLeft(20, '*'));
                    sbCSVString.AppendLine("[Data]");

                    // The Size returned here carries the column count in Width and the row count
                    // in Height.
                    Size size = operandDataBackup.GetRowAndColumnCount(false);
                    int rows = size.Height;
                    int cols = size.Width;

                    if (colHeaders.Count == 0 || rowHeaders.Count == 0)
                    {
                        // In the case of multi-point monitor area setting, the header was generated by the control side.
                        // GetRowHeaders calls GetColumnHeaders inside, so initialize and update both header lists
                        rowHeaders = operandDataBackup.GetRowHeaders(rows);
                        colHeaders = operandDataBackup.GetColumnHeaders(cols);
                    }

                    // Register bits are displayed in the forms as 16 hex items.
                    // However, the exported data should use 16 bits.
                    if (operandDataBackup.DataType == EnumMonitorDataType.BIN1)
                    {
                        if (operandDataBackup.OperandType == EnumOperandTypes.ShiftRegister || operandDataBackup.OperandType == EnumOperandTypes.DataRegister)
                        {
                            // One column fewer is written for BIN1 on shift and data registers.
                            // ImportFromCSV also subtracts one column for BIN1 when it computes
                            // the expected field count.
                            cols -= 1;
                        }
                    }

                    // Export header data
                    for (int i = 0; i < cols; i++)
                    {
                        // Each header cell is written as the separator, '=' and the quoted name,
                        // so the line begins with a separator and its first field, above the row
                        // headers, is empty. ImportFromCSV skips this line without parsing it.
                        lineString = csvSeparator + "=" + @"""" + colHeaders[i] + @"""";
                        sbCSVString.Append(lineString);
                    }
                    sbCSVString.AppendLine();

                    // Export monitor data
                    List<long> backupData = operandDataBackup.BackupData;
                    int readPos = 0;
                    for (int i = 0; i < rows; i++)
                    {
                        // Each row starts with its row header and no leading separator, and
                        // SetFormattedValue skips it as column 0.
                        lineString = rowHeaders[i];
                        sbCSVString.Append(lineString);

                        // Register bit requires output intermediate
                        if (operandDataBackup.OperandType == EnumOperandTypes.DataRegister && operandDataBackup.DataType == EnumMonitorDataType.BIN1)
                        {
                            // One backup word per row becomes 16 bit fields, most significant
                            // first. Example: 5 pads to 0000000000000101, which matches the 2^(16
                            // - i) weights in SetFormattedValue.
                            string hex2Bin = Convert.ToString(backupData[readPos], 2);

                            // Output each bit in a 16-bit field
                            string fill16Bits = hex2Bin.PadLeft(16, '0');
                            for (int j = 0; j < 16; j++)
                            {
                                lineString = csvSeparator + fill16Bits[j].ToString();
                                sbCSVString.Append(lineString);
                            }

                            readPos++;
                        }
                        // In the case of the shift register, each cell of the row has its own value.
                        else if (operandDataBackup.OperandType == EnumOperandTypes.ShiftRegister)
                        {
                            // get formatted values at row i
                            for (int j = 0; j < cols; j++)
                            {
                                // In a shift register row, cell j reads backupData[readPos + j],
                                // and readPos then moves by the full column count. Every cell
                                // therefore owns a slot whether or not it is in range, and
                                // out-of-range cells are written as empty fields.
                                string cellOperand = operandDataBackup.GetOperandAtCell(j, i, colHeaders, rowHeaders);

                                if(operandDataBackup.IsInRange(new MonitorOperand(cellOperand), isLong))
                                {
                                    lineString = csvSeparator + GetFormattedValue((uint)backupData[readPos + j], operandDataBackup.DataType, cellOperand);
                                }
                                else
                                {
                                    lineString = csvSeparator;
                                }

                                sbCSVString.Append(lineString);
                            }

                            readPos += cols;
                        }
                        // Normal line output
                        else
                        {
                            for (int j = 0; j < cols; j++)
                            {
                                // get cell operand 
                                string cellOperand = operandDataBackup.GetOperandAtCell(j, i, colHeaders, rowHeaders);

                                // In other rows only in-range cells consume a backup value, so
                                // BackupData holds values for in-range cells only. Example: with
                                // the first three cells of the first row out of range, the fourth
                                // cell takes backupData[0].
                                if(operandDataBackup.IsInRange(new MonitorOperand(cellOperand), isLong))
                                {
                                    lineString = csvSeparator + GetFormattedValue((uint)backupData[readPos], operandDataBackup.DataType, cellOperand);
                                    readPos++;
                                }
                                else
                                {
                                    lineString = csvSeparator;
                                }

                                sbCSVString.Append(lineString);
                            }
                        }

                        sbCSVString.AppendLine();
                    }

                    // The whole text is built in memory and written in one call. Any exception
                    // while building or writing closes the writer and shows the IDS_DISK_OVER
                    // message.
                    sw.Write(sbCSVString);
                    if (sw != null)
                    {
                        sw.Close();
                    }

                    isSuccess = true;
                }
                catch
                {
                    if (sw != null)
                    {
                        sw.Close();
                    }

                    string message = xmlResourceManager.GetMLString("IDS_DISK_OVER");
                    string caption = xmlResourceManager.GetMLString("IDS_WINDLDR");
                    MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    isSuccess = false;
                }
            }

            return isSuccess;
        }

        /// <summary>
        /// Shows the invalid-data error used by the header checks, the range check and the [Data]
        /// search in ImportFromCSV.
        /// </summary>
        void ShowInvalidDataError()
        {
            string message = xmlResourceManager.GetMLString("IDS_InvalidData");
            string caption = xmlResourceManager.GetMLString("IDS_WINDLDR");
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// DR, DS, DT, DA operand dedicated area check function
        /// </summary>
        /// <param name="startAllocNo"></param>
        /// <param name="endAllocNo"></param>
        /// <returns></returns>
        public EnumOperandTypes CheckDataRegisterRange(uint startAllocNo, uint endAllocNo)
        {
            // The start and end numbers must both fall inside one configured range of a family.
            // Families are tested in the order below, and each match overwrites result, so the
            // last matching family wins. Example: a span inside both a DataRegister range and a
            // NonRetentiveDataRegister range returns NonRetentiveDataRegister. With no match the
            // result stays External.
            var tagRange = ConfigurationManager.Instance.GetTagRange();
            EnumOperandTypes result = EnumOperandTypes.External;

            // break leaves only the current family's loop; the families after it are still
            // checked.
            for (int i = 0; i < tagRange.DataRegister.Length; i++)
            {
                if (startAllocNo >= tagRange.DataRegister[i].StartRange &&
                    startAllocNo <= tagRange.DataRegister[i].EndRange &&
                    endAllocNo >= tagRange.DataRegister[i].StartRange &&
                    endAllocNo <= tagRange.DataRegister[i].EndRange)
                {
                    result = EnumOperandTypes.DataRegister;

                    break;
                }
            }

            for (int i = 0; i < tagRange.ExtendedDataRegister.Length; i++)
            {
                if (startAllocNo >= tagRange.ExtendedDataRegister[i].StartRange &&
                    startAllocNo <= tagRange.ExtendedDataRegister[i].EndRange &&
                    endAllocNo >= tagRange.ExtendedDataRegister[i].StartRange &&
                    endAllocNo <= tagRange.ExtendedDataRegister[i].EndRange)
                {
                    result = EnumOperandTypes.ExtendedDataRegister;

                    break;
                }
            }

            for (int i = 0; i < tagRange.SpecialDataRegister.Length; i++)
            {
                if (startAllocNo >= tagRange.SpecialDataRegister[i].StartRange &&
                    startAllocNo <= tagRange.SpecialDataRegister[i].EndRange &&
                    endAllocNo >= tagRange.SpecialDataRegister[i].StartRange &&
                    endAllocNo <= tagRange.SpecialDataRegister[i].EndRange)
                {
                    result = EnumOperandTypes.SpecialDataRegister;

                    break;
                }
            }

            for (int i = 0; i < tagRange.ExtraDataRegister.Length; i++)
            {
                if (startAllocNo >= tagRange.ExtraDataRegister[i].StartRange &&
                    startAllocNo <= tagRange.ExtraDataRegister[i].EndRange &&
                    endAllocNo >= tagRange.ExtraDataRegister[i].StartRange &&
                    endAllocNo <= tagRange.ExtraDataRegister[i].EndRange)
                {
                    result = EnumOperandTypes.ExtraDataRegister;

                    break;
                }
            }

            for (int i = 0; i < tagRange.AsiDataRegister.Length; i++)
            {
                if (startAllocNo >= tagRange.AsiDataRegister[i].StartRange &&
                    startAllocNo <= tagRange.AsiDataRegister[i].EndRange &&
                    endAllocNo >= tagRange.AsiDataRegister[i].StartRange &&
                    endAllocNo <= tagRange.AsiDataRegister[i].EndRange)
                {
                    result = EnumOperandTypes.AsiDataRegister;

                    break;
                }
            }

            for (int i = 0; i < tagRange.NonRetentiveDataRegister.Length; i++)
            {
                if (startAllocNo >= tagRange.NonRetentiveDataRegister[i].StartRange &&
                    startAllocNo <= tagRange.NonRetentiveDataRegister[i].EndRange &&
                    endAllocNo >= tagRange.NonRetentiveDataRegister[i].StartRange &&
                    endAllocNo <= tagRange.NonRetentiveDataRegister[i].EndRange)
                {
                    result = EnumOperandTypes.NonRetentiveDataRegister;

                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Convert to EnmOperandTypes from string
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static bool ConvertToOperandTypeFromString(string input, out EnumOperandTypes operandType)
        {
            // operandType is External on every false return.
            operandType = EnumOperandTypes.External;

            bool isConv = false;
            if (string.IsNullOrEmpty(input))
            {
                return isConv;
            }

            EnumOperandTypes parseOpenad;
            // Parsing is case-sensitive. Enum.TryParse also accepts numeric text, so IsDefined
            // rejects numbers that have no matching member. External and UnKnown are refused as
            // well, so only a concrete operand type is accepted.
            if (Enum.TryParse<EnumOperandTypes>(input, false, out parseOpenad) && 
                Enum.IsDefined(typeof(EnumOperandTypes), parseOpenad) && 
                parseOpenad != EnumOperandTypes.External &&
                parseOpenad != EnumOperandTypes.UnKnown)
            {
                operandType = parseOpenad;
                isConv = true;
            }

            return isConv;
        }

        /// <summary>
        /// Convert to Allocation Number from string
        /// </summary>
        /// <param name="input"></param>
        /// <param name="allocationNumber"></param>
        /// <returns></returns>
        public static bool ConvertToAllocationNumberFromString(string input, out uint allocationNumber)
        {
            allocationNumber = 0;

            bool isConv = false;
            if (string.IsNullOrEmpty(input))
            {
                return isConv;
            }

            uint parseNumber;
            // uint.TryParse rejects negative numbers, decimals and values above 4294967295.
            // allocationNumber stays 0 on failure.
            if (uint.TryParse(input, out parseNumber))
            {
                allocationNumber = parseNumber;
                isConv = true;
            }

            return isConv;
        }

        /// <summary>
        /// Search the data section and move the stream position
        /// </summary>
        /// <param name="csvFileToRead"></param>
        /// <returns>Whether the data section exists</returns>
        private bool JumpToDataTag(StreamReader csvFileToRead)
        {
            string readText = string.Empty;
            bool existsDataSection = false;

            // Reads line by line and stops just after the first line whose section is Data, which
            // leaves the reader on the column header line. EndOfStream is checked after each read,
            // so a file without [Data] returns false.
            do
            {
                readText = csvFileToRead.ReadLine();

                if (readText.Length > 0)
                {
                    var regName = regSection.Match(readText);
                    if (regName.Success && regName.Groups["section"].Value == "Data")
                    {
                        existsDataSection = true;
                        break;
                    }
                }
            }
            while (false == csvFileToRead.EndOfStream);

            return existsDataSection;
        }

        /// <summary>
        /// Dictionary for CSV data header definitions
        /// </summary>
        /// <typeparam name="TKeySection">Section Type</typeparam>
        /// <typeparam name="TKeyName">Item Type</typeparam>
        /// <typeparam name="TValue">Value Type</typeparam>
        private class CSVDictionary<TKeySection, TKeyName, TValue> :
            Dictionary<Tuple<TKeySection, TKeyName>, TValue>
        {
            /// <summary>
            /// Indexer property using for CSV data header definitions
            /// </summary>
            /// <param name="section">Section</param>
            /// <param name="name">Item</param>
            /// <returns>Value</returns>
            public new TValue this[TKeySection section, TKeyName name]
            {
                // Tuple.Create gives a key compared by value, so two separately built ("Operand
                // Information", "MIN") tuples find the same entry. The getter throws
                // KeyNotFoundException for a missing pair.
                get
                {
                    return base[Tuple.Create(section, name)];
                }
                set
                {
                    base[Tuple.Create(section, name)] = value;
                }
            }
        }

        /// <summary>
        /// Read the csv data header and store it in dictionary
        /// </summary>
        /// <param name="filename">CSV file path</param>
        /// <returns>Stored Dictonary</returns>
        private CSVDictionary<string, string, string> ReadCSVDataHeader(string filename)
        {
            var retDic = new CSVDictionary<string, string, string>();

            try
            {
                // Any exception, including the one Add throws for a duplicate section and key
                // pair, is swallowed, and the entries gathered so far are returned. A missing file
                // gives an empty dictionary, so every later lookup returns null.
                using (var sr = new StreamReader(filename, this.csvEncoding))
                {
                    string readText;
                    int countSection = 0;
                    string sectionName = string.Empty;

                    while ((readText = sr.ReadLine()) != null)
                    {
                        // Trailing commas and semicolons are trimmed, so lines padded with
                        // separators, such as "MIN=0,,," or a padded asterisk line, still match.
                        readText = readText.TrimEnd(',', ';');

                        // Check whether it is a section delimiter.
                        if (readText == @"********************")
                        {
                            // The first asterisk line opens the header and is skipped, and the
                            // second one ends it. Only keys between the two lines are read, and
                            // the [Data] part is never parsed here.
                            if (++countSection < 2)
                            {
                                continue;
                            }

                            break;
                        }

                        var regName = OperandDataBackupSerializer.regSection.Match(readText);

                        if (regName.Success)
                        {
                            sectionName = regName.Groups["section"].Value;
                        }
                        else
                        {
                            // Key and value are split at the first '=', so "A=B=C" gives the key
                            // "A" and the value "B=C". A line starting with '=', a pair with an
                            // empty value, or any pair seen before the first section is ignored.
                            var indexOfEqual = readText.IndexOf('=');
                            if (0 < indexOfEqual)
                            {
                                string keyName = readText.Substring(0, indexOfEqual);
                                string value = readText.Substring(indexOfEqual + 1);

                                if ((false == string.IsNullOrEmpty(sectionName))
                                    && (false == string.IsNullOrEmpty(keyName))
                                    && (false == string.IsNullOrEmpty(value)))
                                {
                                    retDic.Add(Tuple.Create(sectionName, keyName), value);
                                }
                            }
                        }
                    } // While until the end (first occurrence of section delimiter) while
                }
            }
            catch
            {
            }

            return retDic;
        }

        /// <summary>
        /// In the CSV data header dictionary, find and return value of the specified section, item name.
        /// </summary>
        /// <param name="csvDic">Header Dictionary</param>
        /// <param name="section">Section name to find</param>
        /// <param name="key">Item name to find</param>
        /// <returns>Succes: Value, Fail: null</returns>
        private string GetValueOfCSVData(
            CSVDictionary<string, string, string> csvDic,
            string section,
            string key
            )
        {
            // Returns null for a missing pair. The converters used by ImportFromCSV treat null as
            // a failure.
            var seaerchTuple = Tuple.Create(section, key);
            if (!csvDic.ContainsKey(seaerchTuple))
            {
                return null;
            }

            return csvDic[seaerchTuple];
        }

        /// <summary>
        /// Import from CSV
        /// </summary>
        /// <param name="operandDataBackup"></param>
        /// <returns></returns>
        public bool ImportFromCSV(IOperandDataBackup operandDataBackup)
        {
            // Open a dialog box and select the data file to import.
            string fileName = string.Empty;
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = @"CSV(*.csv)|*.csv";
            openFileDialog.FilterIndex = 1;
            openFileDialog.RestoreDirectory = true;
            // Cancelling the dialog returns false and leaves the backup untouched.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                fileName = openFileDialog.FileName;
            }
            else
            {
                return false;
            }

            // Check if the specified file exists
            if (false == System.IO.File.Exists(fileName))
            {
                FileInfo fileInfo = new FileInfo(fileName);
                string message = string.Format(xmlResourceManager.GetMLString("IDS_ErrorReadingFileString"), fileInfo.Name);
                string caption = xmlResourceManager.GetMLString("IDS_WINDLDR");
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Read the CSV data header
            // Continue only when all necessary items can be read
            var varDicRead = ReadCSVDataHeader(fileName); 

            // Each header value is checked in turn and copied onto the backup as soon as it
            // converts, so a failure partway leaves the earlier fields changed. The range check
            // below reads these new fields, which is why they are set before it runs.
            uint groupMinNo;
            if (false == ConvertToAllocationNumberFromString(GetValueOfCSVData(varDicRead,
                "Operand Information", "MIN"), out groupMinNo))
            {
                ShowInvalidDataError();
                return false;
            }
            operandDataBackup.StartNumber = groupMinNo;

            uint groupMaxNo;
            if (false == ConvertToAllocationNumberFromString(GetValueOfCSVData(varDicRead,
                "Operand Information", "MAX"), out groupMaxNo))
            {
                ShowInvalidDataError();
                return false;
            }
            operandDataBackup.EndNumber = groupMaxNo;

            EnumOperandTypes operandType;
            if (false == ConvertToOperandTypeFromString(
                GetValueOfCSVData(varDicRead, "Operand Information", "OPERAND"),
                out operandType))
            {
                ShowInvalidDataError();
                return false;
            }
            operandDataBackup.OperandType = operandType;

            EnumMonitorDataType monitorDataType;
            if (false == GetMonitorDataTypeFromString(GetValueOfCSVData(varDicRead,
                "Operand Information", "Data Type"), out monitorDataType))
            {
                ShowInvalidDataError();
                return false;
            }
            operandDataBackup.DataType = monitorDataType;

            // Check the size of the CSV data 
            if (false == operandDataBackup.CheckOperandRange(true))
            {
                ShowInvalidDataError();
                return false;
            }

            // Expected fields per data row: the backup's column count plus the row header column,
            // less one for BIN1 to match the export.
            Size rowAndColumn = operandDataBackup.GetRowAndColumnCount(false);
            int colsPlusCsvHeader = rowAndColumn.Width + 1;

            if (monitorDataType == EnumMonitorDataType.BIN1)
            {
                // only for bit data data read pointer move
                colsPlusCsvHeader--;
            }

            StreamReader csvFileToRead = null;
            string readText = string.Empty;
            List<long> readData = new List<long>();
            try
            {
                // JumpToDataTag skips the header block. A file lacking [Data] shows the
                // invalid-data error, and the finally block closes the reader on that return too.
                csvFileToRead = new StreamReader(fileName, this.csvEncoding);

                if (false == JumpToDataTag(csvFileToRead))
                {
                    ShowInvalidDataError();
                    return false;
                }

                // read header from csv (<v.1.6.0 this invalid data)
                csvFileToRead.ReadLine();

                // read data
                do
                {
                    // Each data line must split into exactly the expected number of fields;
                    // otherwise SetFormattedValue throws and the catch shows its message. A blank
                    // line also fails, because splitting needs at least one character. Values from
                    // all rows are appended in row order.
                    readText = csvFileToRead.ReadLine();

                    // check the end of the file
                    if (null == readText)
                    {
                        break;
                    }

                    // change csv data to value list
                    char csvSeparator = XMLResourceManager.Default.GetMLString("IDS_TAGIMPORT_CSV_CHAR", ",")[0];
                    List<long> rowReadData;
                    // The separator is the first character of the resource string, with ',' as
                    // fallback. Only that one character is used for splitting.
                    SetFormattedValue(readText, csvSeparator, operandType, monitorDataType, colsPlusCsvHeader, out rowReadData);
                    readData.AddRange(rowReadData);
                }
                while (false == csvFileToRead.EndOfStream);

                // The backup is replaced only after every row has decoded. BackupData receives the
                // new list and the backup is marked enabled.
                operandDataBackup.Enabled = true;
                operandDataBackup.OperandType = operandType;
                operandDataBackup.DataType = monitorDataType;
                operandDataBackup.StartNumber = groupMinNo;
                operandDataBackup.EndNumber = groupMaxNo;
                operandDataBackup.BackupData = readData;

                return true;
            }
            catch (Exception e)
            {
                string caption = xmlResourceManager.GetMLString("IDS_WINDLDR");
                string message = xmlResourceManager.GetMLString("ERROR_READING_FILE_01");
                string fileErrorDetail = e.Message;
                // A message containing a backslash is replaced by the ERROR_READING_FILE_01 text,
                // formatted with the part of the chosen path after its last backslash. Other
                // messages, such as the column count error, are shown as they are.
                if (e.Message.Contains(@"\"))
                {
                    string shortFileName = fileName.Substring(fileName.LastIndexOf(@"\") + 1);
                    fileErrorDetail = string.Format(message, shortFileName);
                }
                MessageBox.Show(fileErrorDetail, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
            finally
            {
                if (csvFileToRead != null)
                {
                    csvFileToRead.Close();
                }
            }
        }

        #endregion // CSV file
    }
}
