/*
 * Writes and reads the fixed header of a user-defined macro file. The header holds the creator
 * version, format version, PLC name, an optional encrypted password, per-argument device types,
 * comments and tag names, program size, rung and cursor position, and a free-text info block.
 * Write emits the fields in one pass from the current property values. Read parses the same order,
 * checking each text prompt, and leaves the results in the fields for the properties to return.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.Serialization
{
    public class UserDefineMacroHeaderSerializer
    {
        private string userDefineMacroInfo;
        private int userDefineMacroVersion;
        private string windLDRVersion;
        private string plcType;
        private int currentRungIndex;
        private int currentCursorPosX;
        private int currentCursorPosY;
        private long programSize;
        private bool isProtected;
        private string password;
        private int[] argumentDeviceType;
        private string[] argumentCommentData;
        private string[] argumentTAGNameData;

        /// <summary>
        /// These ASCII prompts precede their values in the file. Read throws on a mismatch for the
        /// first two, and for the title prompt it skips the info block instead.
        /// </summary>
        private const string createdWithLDRVersionPromt = "Created With:";
        private const string plcTypePrompt = "PLC Type:";
        private const string titlePagePrompt = "Title Page";

        public UserDefineMacroHeaderSerializer()
        {
            XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
            windLDRVersion = "WindLDR 9.5.0";
            // Format version written with every header; Read expects tag names only when this is 2
            // or higher.
            userDefineMacroVersion = 3;
            plcType = GlobalFunctions.CurrentPLC;
            currentRungIndex = 0;
            currentCursorPosX = 0;
            currentCursorPosY = 0;
            programSize = 0;
            
            userDefineMacroInfo = string.Empty;
        }

        /// <summary>
        /// Requires the three argument arrays to be set and of equal length. The password is
        /// encrypted into the header only when IsProtected is true.
        /// </summary>
        public void WriteHeaderToUserDefineMacroFile(FileStream fileStream)
        {
            try
            {
                List<Byte> readerBytes = new List<Byte>();

                // Fixed five-byte prefix that Read skips without checking.
                Byte[] dummyBytes = { 58, 1, 01, 00, 00 };

                readerBytes.AddRange(dummyBytes);

                // Prompts and names are written as an Int32 character count followed by ASCII
                // bytes. ASCII gives one byte per character, so the count equals the byte length
                // even when characters outside ASCII are replaced.
                readerBytes.AddRange(BitConverter.GetBytes(createdWithLDRVersionPromt.Length));

                readerBytes.AddRange(ConvertStringToByteArray(createdWithLDRVersionPromt));

                readerBytes.AddRange(BitConverter.GetBytes(windLDRVersion.Length));

                readerBytes.AddRange(ConvertStringToByteArray(windLDRVersion));

                readerBytes.AddRange(BitConverter.GetBytes(userDefineMacroVersion));

                readerBytes.AddRange(BitConverter.GetBytes(plcTypePrompt.Length));

                readerBytes.AddRange(ConvertStringToByteArray(plcTypePrompt));

                // The PLC name comes from the current global setting, not from the plcType field
                // that ReadHeaderFromUserDefineMacroFile fills.
                readerBytes.AddRange(BitConverter.GetBytes(GlobalFunctions.CurrentPLC.Length));

                readerBytes.AddRange(ConvertStringToByteArray(GlobalFunctions.CurrentPLC));

                // A bool occupies one byte, and Read treats only the value 1 as protected.
                readerBytes.AddRange(BitConverter.GetBytes(isProtected));

                if(isProtected)
                {
                    byte[] passwordEncrypted = GlobalFunctions.EncryptString(password);
                    readerBytes.AddRange(BitConverter.GetBytes(passwordEncrypted.Length));
                    readerBytes.AddRange(passwordEncrypted);
                }
                #region Validation
                // Checked before any argument data is added, and all bytes reach the stream only
                // at the end, so a mismatch leaves the file untouched. Null arrays fail here too,
                // with a NullReferenceException.
                if (argumentDeviceType.Length != argumentCommentData.Length || argumentDeviceType.Length != argumentTAGNameData.Length)
                {
                    throw new Exception("WriteHeaderToUserDefineMacroFile : device type error");
                }
                #endregion Validation

                readerBytes.AddRange(BitConverter.GetBytes(argumentDeviceType.Length));
                for (int i = 0; i < argumentDeviceType.Length; i++ )
                {
                    // Each device type is cut to its low byte, so only values 0 to 255 survive;
                    // 300 would be read back as 44.
                    readerBytes.Add((byte)argumentDeviceType[i]);
                }

                for (int i = 0; i < argumentCommentData.Length; i++)
                {
                    // Comments and tag names carry UTF-8 byte counts, so a prefix can exceed the
                    // character count.
                    int byteCount = Encoding.UTF8.GetByteCount(argumentCommentData[i]);
                    readerBytes.AddRange(BitConverter.GetBytes(byteCount));
                    readerBytes.AddRange(Encoding.UTF8.GetBytes(argumentCommentData[i]));
                }

                for (int i = 0; i < argumentTAGNameData.Length; i++)
                {
                    int byteCount = Encoding.UTF8.GetByteCount(argumentTAGNameData[i]);
                    readerBytes.AddRange(BitConverter.GetBytes(byteCount));
                    readerBytes.AddRange(Encoding.UTF8.GetBytes(argumentTAGNameData[i]));
                }

                readerBytes.AddRange(BitConverter.GetBytes(programSize));

                readerBytes.AddRange(BitConverter.GetBytes(currentRungIndex));

                readerBytes.AddRange(BitConverter.GetBytes(CursorPosX));

                readerBytes.AddRange(BitConverter.GetBytes(CursorPosY));

                // Twelve fixed bytes that Read skips.
                byte[] title = { 11, 11, 00, 00, 22, 22, 00, 00, 33, 33, 00, 00 };

                readerBytes.AddRange(title);

                readerBytes.AddRange(BitConverter.GetBytes(titlePagePrompt.Length));

                readerBytes.AddRange(ConvertStringToByteArray(titlePagePrompt));

                int byteCountforInfo = Encoding.UTF8.GetByteCount(userDefineMacroInfo);

                readerBytes.AddRange(BitConverter.GetBytes(byteCountforInfo));

                readerBytes.AddRange(Encoding.UTF8.GetBytes(userDefineMacroInfo));

                // Everything is buffered in memory and written in a single call, so an earlier
                // throw leaves the stream untouched.
                fileStream.Write(readerBytes.ToArray(), 0, readerBytes.Count);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Only OverflowException is caught, printed and swallowed, which leaves the fields partly
        /// filled. A bad prompt, a truncated file or an out-of-range length propagates to the
        /// caller.
        /// </summary>
        public void ReadHeaderFromUserDefineMacroFile(FileStream fileStream)
        {
            BinaryReader binaryReader = new BinaryReader(fileStream);
            try
            {
                int len = 0;
                string prompt = string.Empty;

                binaryReader.ReadBytes(5);

                len = ReadLength(binaryReader);

                // ReadChars decodes with the reader's default UTF-8 encoding, which matches the
                // ASCII bytes Write produces character for character.
                prompt = new string(binaryReader.ReadChars(len));
                if(prompt.Equals(createdWithLDRVersionPromt))
                {
                    len = ReadLength(binaryReader);
                    windLDRVersion = new string(binaryReader.ReadChars(len));
                }
                else
                {
                    throw new Exception("File Format is Incorrect");
                }

                userDefineMacroVersion = binaryReader.ReadInt32();

                len = ReadLength(binaryReader);

                prompt = new string(binaryReader.ReadChars(len));
                if (prompt.Equals(plcTypePrompt))
                {
                    len = ReadLength(binaryReader);
                    string readPLC = new string(binaryReader.ReadChars(len));
                    // The name is passed through ConvertPLCNameToV818FromBeforeV817, and the
                    // converted name, not the file's text, is what PLCType later resolves.
                    plcType = GlobalFunctions.ConvertPLCNameToV818FromBeforeV817(readPLC);
                }
                else
                {
                    throw new Exception("File Format is Incorrect");
                }

                isProtected = (binaryReader.ReadByte() == 1) ? true : false;

                if (isProtected)
                {
                    len = ReadLength(binaryReader);

                    byte[] passwordEncrypted = binaryReader.ReadBytes(len);
                    password = GlobalFunctions.DecryptString(passwordEncrypted);
                }

                // A negative count makes the array allocation throw OverflowException, which the
                // catch below reports on the console.
                int dataTypeCount = ReadLength(binaryReader);
                argumentDeviceType = new int[dataTypeCount];
                // One byte per device type, matching Write's truncation.
                for (int i = 0; i < dataTypeCount; i++)
                {
                    argumentDeviceType[i] = binaryReader.ReadByte();
                }

                argumentCommentData = new string[dataTypeCount];

                for (int i = 0; i < argumentCommentData.Length; i++)
                {
                    len = ReadLength(binaryReader);
                    // A zero length gives an empty string without reading any bytes.
                    if (len == 0)
                    {
                        argumentCommentData[i] = string.Empty;
                        continue;
                    }

                    byte[] readerBytes = binaryReader.ReadBytes(len);
                    argumentCommentData[i] = GlobalObjects.FileEncoding.GetString(readerBytes);
                }

                // Files with a format version below 2 have no tag-name section. The array is then
                // filled with empty strings, so all three argument arrays keep the same length, as
                // Write's validation requires.
                if(userDefineMacroVersion >= 2)
                {
                    argumentTAGNameData = new string[dataTypeCount];

                    for (int i = 0; i < dataTypeCount; i++)
                    {
                        len = ReadLength(binaryReader);
                        if (len == 0)
                        {
                            argumentTAGNameData[i] = string.Empty;
                            continue;
                        }

                        byte[] readerBytes = binaryReader.ReadBytes(len);
                        argumentTAGNameData[i] = GlobalObjects.FileEncoding.GetString(readerBytes);
                    }
                }
                else
                {
                    argumentTAGNameData = Enumerable.Repeat(string.Empty, dataTypeCount).ToArray();
                }

                programSize = binaryReader.ReadInt64();

                CurrentRungIndex = binaryReader.ReadInt32();

                CursorPosX = binaryReader.ReadInt32();

                CursorPosY = binaryReader.ReadInt32();

                // Skips the twelve fixed bytes written before the title prompt.
                binaryReader.ReadBytes(12);

                len = ReadLength(binaryReader);

                prompt = new string(binaryReader.ReadChars(len));
                // When the title prompt does not match, the info block is not read and
                // UserDefineMacroInfo keeps its earlier value, which is empty for a new instance.
                if (prompt.Equals(titlePagePrompt))
                {
                    int commentLength = ReadLength(binaryReader);
                    Byte[] bytes = new Byte[commentLength];

                    for (int i = 0; i < commentLength; i++)
                    {
                        bytes[i] = binaryReader.ReadByte();
                    }

                    userDefineMacroInfo = GlobalObjects.FileEncoding.GetString(bytes);
                }
            }
            catch (OverflowException)
            {
                Console.WriteLine("Problem with User-defined Macro file format");
            }
        }

        private byte[] ConvertStringToByteArray(string value)
        {
            return Encoding.ASCII.GetBytes(value);
        }

        /// <summary>
        /// Rejects a length larger than the bytes left in the stream, so a corrupt count fails
        /// fast; with 10 bytes left, a length of 20 throws EndOfStreamException. Negative values
        /// pass this check. The stream must report its Length.
        /// </summary>
        private static int ReadLength(BinaryReader binaryReader)
        {
            int length = binaryReader.ReadInt32();
            if (length > binaryReader.BaseStream.Length - binaryReader.BaseStream.Position)
            {
                throw new EndOfStreamException();
            }
            return length;
        }

        #region Properties

        public string UserDefineMacroInfo
        {
            get { return userDefineMacroInfo; }
            set { userDefineMacroInfo = value; }
        }

        public EnumPLCTypes PLCType
        {
            // Resolves the stored name to the enum on each call; nothing is cached.
            get { return GlobalFunctions.GetEnumPLCTypeFromPLCName(plcType); }
        }

        public int CurrentRungIndex
        {
            get { return currentRungIndex; }
            set { currentRungIndex = value; }
        }

        public int CursorPosX
        {
            get { return currentCursorPosX; }
            set { currentCursorPosX = value; }
        }

        public int CursorPosY
        {
            get { return currentCursorPosY; }
            set { currentCursorPosY = value; }
        }

        public long ProgramSize
        {
            get { return programSize; }
            set { programSize = value; }
        }

        public bool IsProtected
        {
            get { return isProtected; }
            set { isProtected = value; }
        }

        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        public int[] ArgumentDeviceType
        {
            get { return argumentDeviceType; }
            set { argumentDeviceType = value; }
        }

        public string[] ArgumentCommentData
        {
            get { return argumentCommentData; }
            set { argumentCommentData = value; }
        }

        public string[] ArgumentTAGNameData
        {
            get { return argumentTAGNameData; }
            set { argumentTAGNameData = value; }
        }
        #endregion Properties
    }
}
