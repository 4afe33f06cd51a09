using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

using WindLDR.Serialization;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Objects;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using System.Resources;

namespace WindLDR.Serialization
{
    /// <summary>
    /// Header layout: a 5-byte tag, length-prefixed ASCII prompt and version strings, an Int32
    /// version, the controller name, an optional encrypted password, an Int64 size, cursor fields,
    /// 12 padding bytes, and a one-byte-length title.
    /// </summary>
    public class SubroutineHeaderSerializer
    {
        string subroutineInfo;

        // subroutine file version no.
        int subroutineVersion;
        //Actual WindLDR version which created this file.
        string windLDRVersion;

        string plcType;

        int currentRungIndex,
            currentCursorPosX,
            currentCursorPosY;

        long programSize;

        // password information
        bool isProtected;
        string password;
        // constant strings
        const string createdWithLDRVersionPromt = "Created With:";
        const string plcTypePrompt = "PLC Type:";
        const string titlePagePrompt = "Title Page";
        /// <summary>
        /// Defaults give version 2, the current controller, and a zeroed cursor and size.
        /// </summary>
        public SubroutineHeaderSerializer()
        {
            XMLResourceManager resourceManager = XMLResourceManager.Default;
            windLDRVersion = "WindLDR 9.5.0";
            subroutineVersion = 2;
            plcType = GlobalFunctions.CurrentPLC;
            currentRungIndex = 0;
            currentCursorPosX = 0;
            currentCursorPosY = 0;
            programSize = 0;
            subroutineInfo = string.Empty;
        }

        /// <summary>
        /// Writes the header information to the subroutine file
        /// </summary>
        /// <param name="fileStream"></param>
        public void WriteHeaderToSubroutineFile(FileStream fileStream)
        {
            try
            {
                List<byte> data = new List<byte>();
                byte[] subHeader = new byte[] { 0x3A, 0x01, 0x01, 0x00, 0x00 };

                data.AddRange(subHeader);

                subHeader = null;

                // Write the Window's LDR version information
                data.AddRange(BitConverter.GetBytes(createdWithLDRVersionPromt.Length));
                data.AddRange(ConvertStringToByteArray(createdWithLDRVersionPromt));
                data.AddRange(BitConverter.GetBytes(windLDRVersion.Length));
                data.AddRange(ConvertStringToByteArray(windLDRVersion));

                // write the subroutine file version
                data.AddRange(BitConverter.GetBytes(subroutineVersion));

                // Write the corresponding PLC type
                data.AddRange(BitConverter.GetBytes(plcTypePrompt.Length));
                data.AddRange(ConvertStringToByteArray(plcTypePrompt));
                data.AddRange(BitConverter.GetBytes(GlobalFunctions.CurrentPLC.Length));
                data.AddRange(ConvertStringToByteArray(GlobalFunctions.CurrentPLC));

                // save the password protection information
                data.AddRange(BitConverter.GetBytes(isProtected));
                if (isProtected)
                {
                    // A password is written only when isProtected is set. A null password here
                    // would fail and be passed on to the caller by the catch below.
                    byte[] data1 = GlobalFunctions.EncryptString(password);
                    data.AddRange(BitConverter.GetBytes(data1.Length));
                    data.AddRange(data1);
                }

                //  Write the program size information
                data.AddRange(BitConverter.GetBytes(programSize));

                // Write the current cursor position
                data.AddRange(BitConverter.GetBytes(currentRungIndex));
                data.AddRange(BitConverter.GetBytes(CursorPosX));
                data.AddRange(BitConverter.GetBytes(CursorPosY));

                // Write the unknown header padding
                byte[] unknownHeaderPadding = new byte[] { 11, 11, 0, 0, 22, 22, 0, 0, 33, 33, 0, 0 };
                data.AddRange(unknownHeaderPadding);

                // Write the title page information
                data.AddRange(BitConverter.GetBytes(titlePagePrompt.Length));
                data.AddRange(ConvertStringToByteArray(titlePagePrompt));

                // The title length is stored as a single byte, so only the first 255 UTF-8
                // bytes of a longer title are written.
                byte[] titleBytes = System.Text.Encoding.UTF8.GetBytes(subroutineInfo);
                int titleLength = Math.Min(titleBytes.Length, 255);
                data.Add((byte)titleLength);
                data.AddRange(titleBytes.Take(titleLength));

                // Write the data to subroutine file
                fileStream.Write(data.ToArray(), 0, data.Count);
            }
            catch (Exception ex)
            {
                throw;


            }
        }


        /// <summary>
        /// Reads the header information from the subroutine file
        /// </summary>
        /// <param name="fileStream"></param>
        public void ReadHeaderFromSubroutineFile(FileStream fileStream)
        {
            // Only OverflowException is caught. A wrong prompt or a truncated stream propagates to
            // the caller.
            BinaryReader binaryReader = new BinaryReader(fileStream);
            try
            {
                // Read the subroutine header
                int length = 0;
                //Read Unused 5 bytes
                binaryReader.ReadBytes(5);

                // read the length of the next promt
                length = binaryReader.ReadInt32();
                // read the WindLDR version prompt string and version information 
                //(The Prompt is "Created With:"  it is a language independent string)
                string createdWithLDRVersionPromtVal = new string((binaryReader.ReadChars(length)));
                if (createdWithLDRVersionPromtVal.Equals(createdWithLDRVersionPromt))
                {
                    // get the length of the next prompt
                    length = binaryReader.ReadInt32();
                    windLDRVersion = new string(binaryReader.ReadChars(length));
                }
                else
                {
                    throw new Exception("File Format is Incorrect");
                }
                //read the corresponding subroutine file version
                subroutineVersion = binaryReader.ReadInt32();

                // read the plc type information
                length = binaryReader.ReadInt32();
                // read the PLC Type string prompt
                //(The Prompt is "PLC Type:"  it is a language independent string)
                string plcTypePromptVal = new string(binaryReader.ReadChars(length));
                if (plcTypePromptVal.Equals(plcTypePrompt))
                {
                    length = binaryReader.ReadInt32();
                    string plcVersionString = new string(binaryReader.ReadChars(length));
                    // Controller names from older files are mapped to the current naming before
                    // use.
                    plcType = GlobalFunctions.ConvertPLCNameToV818FromBeforeV817(plcVersionString);
                }
                else
                {
                    throw new Exception("File Format is Incorrect");
                }

                //added in SUBROUTINE_VERSION_2
                if (subroutineVersion >= SubroutineVersions.SUBROUTINE_VERSION_2)
                {
                    // Read the password protection information
                    isProtected = binaryReader.ReadByte() == 1;
                    if (isProtected)
                    {
                        length = binaryReader.ReadInt32();
                        byte[] encryptedPassword = binaryReader.ReadBytes(length);
                        password = GlobalFunctions.DecryptString(encryptedPassword);
                    }
                }

                // read the program size information
                programSize = binaryReader.ReadInt64();

                // read the cursor information
                CurrentRungIndex = binaryReader.ReadInt32();
                CursorPosX = binaryReader.ReadInt32();
                CursorPosY = binaryReader.ReadInt32();

                // Remainder is unknown information

                // Read the title page information
                binaryReader.ReadBytes(12);
                length = binaryReader.ReadInt32();
                string tilePromptString = new string(binaryReader.ReadChars(length));
                if (tilePromptString.Equals(titlePagePrompt))
                {


                    // The title is read with GlobalObjects.FileEncoding, but Write encodes it as
                    // UTF-8. The two agree only if that encoding is UTF-8.
                    int stringLength = binaryReader.ReadByte();
                    byte[] data = new byte[stringLength];
                    for (int i = 0; i < stringLength; i++)
                    {
                        data[i] = binaryReader.ReadByte();
                    }
                    subroutineInfo = GlobalObjects.FileEncoding.GetString(data);
                }
            }
            catch (OverflowException ex)
            {
                Console.WriteLine("Problem with Subroutine file format");
            }
        }

        /// <summary>
        /// This functions converts a string into a byte array. 
        /// </summary>
        /// <param name="value">String</param>
        /// <returns>Byte Array</returns>
        private byte[] ConvertStringToByteArray(string value)
        {
            return System.Text.Encoding.ASCII.GetBytes(value);
            
        }

        #region  Fields

        public string SubroutineInfo
        {
            get
            {
                return subroutineInfo;
            }
            set
            {
                subroutineInfo = value;
            }
        }

        public EnumPLCTypes PLCType
        {
            get
            {
                return GlobalFunctions.GetEnumPLCTypeFromPLCName(plcType);
            }
        }

        public int CurrentRungIndex
        {
            get
            {
                return currentRungIndex;
            }
            set
            {
                currentRungIndex = value;
            }
        }

        public int CursorPosX
        {
            get
            {
                return currentCursorPosX;
            }
            set
            {
                currentCursorPosX = value;
            }
        }

        public int CursorPosY
        {
            get
            {
                return currentCursorPosY;
            }
            set
            {
                currentCursorPosY = value;
            }
        }

        public long ProgramSize
        {
            get
            {
                return programSize;
            }
            set
            {
                programSize = value;
            }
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

        #endregion
    }
}
