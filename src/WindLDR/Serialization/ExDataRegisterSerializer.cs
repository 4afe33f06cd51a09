/*
 * Converts expansion data register settings between the settings object and three forms: the
 * compiled code buffer, the ladder file buffer, and a printable text listing. Each of the two
 * ranges carries a preset flag, a start register, a quantity, relay numbers and register values.
 * The code-file writer appends a flag byte, two range headers and the register values, then
 * records where that block starts at a header position that depends on the PLC type, and returns
 * the updated code size. ClearAddressOfExDataRegister zeroes that position when nothing is preset.
 * The ladder-file reader and writer share one field order, and the listing methods share instance
 * fields, so an instance serves one listing at a time.
 */
using System;
using System.Collections.Generic;
using System.Text;

using WindLDR.CommonInterfaces;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonInterfaces.RungManagement;

using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs;
using System.IO;

namespace WindLDR.Serialization
{
    public class ExDataRegisterSerializer
    {
        /// <summary>
        /// Added to the summed timer, counter, label address and checksum information sizes to find
        /// the two bytes that ClearAddressOfExDataRegister zeroes for IsFc4a or IsFc5aBrick PLCs.
        /// </summary>
        private const int OffsetOfExpansionDataRegisterAddress = 85;
        /// <summary>
        /// Byte index where the code-file writer stores the low two bytes of the block start for
        /// IsFc4a or IsFc5aBrick PLCs.
        /// </summary>
        private const int FAS_ADDR_EX_DATA_REG = 959;
        /// <summary>
        /// Byte index of a three-byte block start address used for the other PLC types.
        /// </summary>
        private const int CODE_ADR_EXDR_START_OFFSET = 28;

        /// <summary>
        /// The incoming codeFileSizeInBytes is recorded in the header as where the block begins,
        /// and the return value adds the block's own size to it.
        /// </summary>
        public int WriteExDataRegisterSetttingsToCodeFile(
            DataBuffer codeBuffer,
            ILadder ladder,
            int codeFileSizeInBytes)
        {
            IExpansionDataRegisterSettings exDataRegisterSettings = ladder.ExDataRegisterSettings;

            // With no settings, or with neither range preset, nothing is appended, the stored
            // address is zeroed and the size comes back unchanged.
            if (exDataRegisterSettings == null)
            {
                ClearAddressOfExDataRegister(codeBuffer, ladder);
                return codeFileSizeInBytes;
            }

            if (!exDataRegisterSettings.UsePresetRange1 && !exDataRegisterSettings.UsePresetRange2)
            {
                ClearAddressOfExDataRegister(codeBuffer, ladder);
                return codeFileSizeInBytes;
            }

            // The size is split into little-endian bytes, so 0x012345 gives 0x45, 0x23, 0x01.
            // These PLC types keep only the low 16 bits, so 70000 (0x11170) is stored as 0x70,
            // 0x11; the others keep 24 bits.
            if (ladder.GetPlc().IsFc4a() || ladder.GetPlc().IsFc5aBrick())
            {
                codeBuffer[FAS_ADDR_EX_DATA_REG] = BitConverter.GetBytes(codeFileSizeInBytes)[0];
                codeBuffer[FAS_ADDR_EX_DATA_REG + 1] = BitConverter.GetBytes(codeFileSizeInBytes)[1];
            }
            else
            {
                codeBuffer[CODE_ADR_EXDR_START_OFFSET] = BitConverter.GetBytes(codeFileSizeInBytes)[0];
                codeBuffer[CODE_ADR_EXDR_START_OFFSET + 1] = BitConverter.GetBytes(codeFileSizeInBytes)[1];
                codeBuffer[CODE_ADR_EXDR_START_OFFSET + 2] = BitConverter.GetBytes(codeFileSizeInBytes)[2];
            }
            // BitConverter turns a bool into a single byte of 1 or 0. Range 1's flag goes to bit 1
            // and range 2's to bit 0, so range 1 alone gives 2 and both give 3; the mask keeps
            // only those two bits.
            byte byteTemp = Convert.ToByte((BitConverter.GetBytes(exDataRegisterSettings.UsePresetRange1)[0] << 1));
            byte flagByte = (byte)(byteTemp | BitConverter.GetBytes(exDataRegisterSettings.UsePresetRange2)[0]);
            flagByte = (byte)(flagByte & 3);

            codeBuffer.Add(flagByte);

            // A range that is not preset gets these eight 0xFF bytes in place of its header
            // values.
            byte[] DummyDataCode = { 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff };

            if (exDataRegisterSettings.UsePresetRange1)
            {
                // Header order is start register, register count times two, initializing relay,
                // then backup relay. The relay numbers are written whether or not their Use flags
                // are set.
                codeBuffer.Add(exDataRegisterSettings.DrNoRange1);
   
                // A quantity of 10 is written as 20.
                int exDataReginLenInWord = exDataRegisterSettings.QuantityRange1 * 2;
                codeBuffer.Add((Int16)exDataReginLenInWord);

                codeBuffer.Add(exDataRegisterSettings.InitializingRelayRange1);
                codeBuffer.Add(exDataRegisterSettings.BackupRelayRange1);
            }
            else
            {
                codeBuffer.Add(DummyDataCode);
            }

            if (exDataRegisterSettings.UsePresetRange2)
            {
                codeBuffer.Add(exDataRegisterSettings.DrNoRange2);

                int exDataReginLenInWord = exDataRegisterSettings.QuantityRange2 * 2;
                codeBuffer.Add((Int16)exDataReginLenInWord);

                codeBuffer.Add(exDataRegisterSettings.InitializingRelayRange2);
                codeBuffer.Add(exDataRegisterSettings.BackupRelayRange2);
            }
            else
            {
                codeBuffer.Add(DummyDataCode);
            }

            // Register values follow both headers, range 1 first, one element per register.
            if (exDataRegisterSettings.UsePresetRange1)
            {
                // An array shorter than the quantity is re-initialized to that size before the
                // loop reads index QuantityRange1 - 1.
                if (exDataRegisterSettings.ArrExDataRegistersRange1.Length < exDataRegisterSettings.QuantityRange1)
                {
                    exDataRegisterSettings.InitializeExDataRegisterRange1(exDataRegisterSettings.QuantityRange1);
                }
                for (int i = 0; i < exDataRegisterSettings.QuantityRange1; i++)
                {
                    codeBuffer.Add(exDataRegisterSettings.ArrExDataRegistersRange1[i]);
                }
                // Two bytes are counted per register. With only range 1 preset at quantity 10 and
                // an incoming size of 1000, the result is 1000 + 20 + 17 = 1037.
                codeFileSizeInBytes += (exDataRegisterSettings.QuantityRange1 * 2);
            }

            if (exDataRegisterSettings.UsePresetRange2)
            {
                if (exDataRegisterSettings.ArrExDataRegistersRange2.Length < exDataRegisterSettings.QuantityRange2)
                {
                    exDataRegisterSettings.InitializeExDataRegisterRange2(exDataRegisterSettings.QuantityRange2);
                }
                for (int i = 0; i < exDataRegisterSettings.QuantityRange2; i++)
                {
                    codeBuffer.Add(exDataRegisterSettings.ArrExDataRegistersRange2[i]);
                }
                codeFileSizeInBytes += (exDataRegisterSettings.QuantityRange2 * 2);
            }
            // 1 + 8 + 8 = 17: the flag byte plus the two header slots, each as wide as
            // DummyDataCode. It is counted whether one or both ranges are preset.
            codeFileSizeInBytes += 17;
            return codeFileSizeInBytes;
        }

        /// <summary>
        /// Zeroes the stored block start address. A PLC that matches none of the type checks is
        /// left untouched.
        /// </summary>
        public void ClearAddressOfExDataRegister(DataBuffer codeBuffer,ILadder ladder)
        {
            if (ladder.GetPlc().IsFc4a() || ladder.GetPlc().IsFc5aBrick())
            {
                // For these PLC types the address sits after the timer, counter, label address and
                // checksum information, so its index moves with those sizes.
                int offsetDueToFCUTM = ladder.GetPlc().GetTimerInformationSize() +
                                       ladder.GetPlc().GetCounterInformationSize() +
                                       ladder.GetPlc().GetLabelAdressInformationSize() +
                                       ladder.GetPlc().GetCheckSumSize();

                codeBuffer[offsetDueToFCUTM + OffsetOfExpansionDataRegisterAddress] = 0x00;
                codeBuffer[offsetDueToFCUTM + OffsetOfExpansionDataRegisterAddress + 1] = 0x00;
            }
            else if (ladder.GetPlc().IsFc5aBook())
            {
                codeBuffer[CODE_ADR_EXDR_START_OFFSET] = 0x00;
                codeBuffer[CODE_ADR_EXDR_START_OFFSET + 1] = 0x00;
                codeBuffer[CODE_ADR_EXDR_START_OFFSET + 2] = 0x00;
            }
        }

        /// <summary>
        /// Fills the given settings from a ladder file, starting at the range 1 preset flag. The
        /// UInt16 length that WriteExDataRegisterSettingsToLadderFile writes first is not read
        /// here, so the caller must already be past it. Unlike the .exd layout, each register has
        /// one UInt16 and no display value. Any exception returns false, leaving the settings
        /// partly filled and the stream at the point of failure.
        /// </summary>
        public bool ReadExDataRegisterSettingsFromLadderFile(System.IO.BinaryReader binaryReader, IExpansionDataRegisterSettings exDataRegisterSettings)
        {
            try
            {
                exDataRegisterSettings.UsePresetRange1 = Convert.ToBoolean(binaryReader.ReadInt32());
                exDataRegisterSettings.DrNoRange1 = Convert.ToInt16(binaryReader.ReadInt32());
                exDataRegisterSettings.QuantityRange1 = Convert.ToInt16(binaryReader.ReadInt32());

                exDataRegisterSettings.UseInitializingRelayRange1 = Convert.ToBoolean(binaryReader.ReadInt32());
                exDataRegisterSettings.InitializingRelayRange1 = Convert.ToInt16(binaryReader.ReadInt32());
                exDataRegisterSettings.UseBackupRelayRange1 = Convert.ToBoolean(binaryReader.ReadInt32());
                exDataRegisterSettings.BackupRelayRange1 = Convert.ToInt16(binaryReader.ReadInt32());

                // Sized from the quantity just read so the loop can fill indexes 0 to
                // QuantityRange1 - 1.
                exDataRegisterSettings.InitializeExDataRegisterRange1(exDataRegisterSettings.QuantityRange1);

                for (int i = 0; i < exDataRegisterSettings.QuantityRange1; i++)
                {
                    exDataRegisterSettings.ArrExDataRegistersRange1[i] = binaryReader.ReadUInt16();
                }

                exDataRegisterSettings.UsePresetRange2 = Convert.ToBoolean(binaryReader.ReadInt32());
                exDataRegisterSettings.DrNoRange2 = Convert.ToInt16(binaryReader.ReadInt32());
                exDataRegisterSettings.QuantityRange2 = Convert.ToInt16(binaryReader.ReadInt32());

                exDataRegisterSettings.UseInitializingRelayRange2 = Convert.ToBoolean(binaryReader.ReadInt32());
                exDataRegisterSettings.InitializingRelayRange2 = Convert.ToInt16(binaryReader.ReadInt32());
                exDataRegisterSettings.UseBackupRelayRange2 = Convert.ToBoolean(binaryReader.ReadInt32());
                exDataRegisterSettings.BackupRelayRange2 = Convert.ToInt16(binaryReader.ReadInt32());

                exDataRegisterSettings.InitializeExDataRegisterRange2(exDataRegisterSettings.QuantityRange2);

                for (int i = 0; i < exDataRegisterSettings.QuantityRange2; i++)
                {
                    exDataRegisterSettings.ArrExDataRegistersRange2[i] = binaryReader.ReadUInt16();
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Appends the ladder file form: a UInt16 total of (Q1 + Q2) * 2 + 17, then per range the
        /// seven Int32 fields and one entry per register. Arrays are not resized here, so one
        /// shorter than its quantity throws inside the loop and returns false with the buffer
        /// already partly appended.
        /// </summary>
        public bool WriteExDataRegisterSettingsToLadderFile(DataBuffer buffer, IExpansionDataRegisterSettings exDataRegisterSettings)
        {
            try
            {
                UInt16 expansionDataRegisterLength = (UInt16)((exDataRegisterSettings.QuantityRange1 + exDataRegisterSettings.QuantityRange2) * 2 + 17);
                buffer.Add(expansionDataRegisterLength);
  
                Int32 flagTemp = Convert.ToInt32(exDataRegisterSettings.UsePresetRange1);
                buffer.Add(flagTemp);
                buffer.Add(Convert.ToInt32(exDataRegisterSettings.DrNoRange1));
                buffer.Add(Convert.ToInt32(exDataRegisterSettings.QuantityRange1));

                flagTemp = Convert.ToInt32(exDataRegisterSettings.UseInitializingRelayRange1);
                buffer.Add(flagTemp);
                buffer.Add(Convert.ToInt32(exDataRegisterSettings.InitializingRelayRange1));
                flagTemp = Convert.ToInt32(exDataRegisterSettings.UseBackupRelayRange1);
                buffer.Add(flagTemp);
                buffer.Add(Convert.ToInt32(exDataRegisterSettings.BackupRelayRange1));

                for (int i = 0; i < exDataRegisterSettings.QuantityRange1; i++)
                {
                    buffer.Add(exDataRegisterSettings.ArrExDataRegistersRange1[i]);
                }

                flagTemp = Convert.ToInt32(exDataRegisterSettings.UsePresetRange2);
                buffer.Add(flagTemp);
                buffer.Add(Convert.ToInt32(exDataRegisterSettings.DrNoRange2));
                buffer.Add(Convert.ToInt32(exDataRegisterSettings.QuantityRange2));

                flagTemp = Convert.ToInt32(exDataRegisterSettings.UseInitializingRelayRange2);
                buffer.Add(flagTemp);
                buffer.Add(Convert.ToInt32(exDataRegisterSettings.InitializingRelayRange2));
                flagTemp = Convert.ToInt32(exDataRegisterSettings.UseBackupRelayRange2);
                buffer.Add(flagTemp);
                buffer.Add(Convert.ToInt32(exDataRegisterSettings.BackupRelayRange2));

                for (int i = 0; i < exDataRegisterSettings.QuantityRange2; i++)
                {
                    buffer.Add(exDataRegisterSettings.ArrExDataRegistersRange2[i]);
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Padding strings of 4, 8, 12, 16 and 48 spaces. Static fields initialize in text order,
        /// so each can build on the ones declared above it.
        /// </summary>
        private static string strTab = "    ";
        private static string str2Tabs = strTab + strTab;
        private static string str3Tabs = str2Tabs + strTab;
        private static string str4Tabs = str2Tabs + str2Tabs;
        private static string str12Tabs = str4Tabs + str4Tabs + str4Tabs;

        /// <summary>
        /// Rows collected by ProcessValues during one ListEXDData call; each call replaces both
        /// lists.
        /// </summary>
        private List<string> listEXDItems;
        private List<string> listEXDValues;

        /// <summary>
        /// Open only while ListEXDData runs with a file name; otherwise null, and rows go only to
        /// the lists.
        /// </summary>
        private StreamWriter streamWriter;
        /// <summary>
        /// Builds the listing as parallel item and value rows. When fileName is not empty, each row
        /// is also written to that file in UTF-16, replacing old content. Null settings give false
        /// with empty lists; any exception gives false with the rows made so far. Once opened, the
        /// file is closed in every case.
        /// </summary>
        public bool ListEXDData(IExpansionDataRegisterSettings exd,out List<string> strEXDItems, out List<string> strEXDValues, string fileName)
        {
            bool successful = false;
            listEXDItems = new List<string>();
            listEXDValues = new List<string>();          
     
            if (exd == null)
            {
                strEXDItems = listEXDItems;
                strEXDValues = listEXDValues;
                return successful;
            }
            if (!fileName.Equals(string.Empty))
                streamWriter = new StreamWriter(fileName, false, Encoding.Unicode);

            string strItem;
            string strValue;

            XMLResourceManager resourceManager = XMLResourceManager.Default;

            try
            {

                // Each preset range lists a heading, start register, quantity and both relays,
                // then a blank row and the register grid if the array is not empty. Ranges that
                // are not preset are left out.
                if (exd.UsePresetRange1)
                {
                    strItem = resourceManager.GetMLString("PRESET_RANGE_1");
                    strValue = string.Empty;
                    ProcessValues(strItem, strValue, streamWriter);
                    
                    strItem = resourceManager.GetMLString("DR_NO_0");
                    strValue = Convert.ToString(exd.DrNoRange1) + str12Tabs;
                    
                    ProcessValues(strItem, strValue, streamWriter);
                    strItem = resourceManager.GetMLString("QUANTITY_0");
                    strValue = Convert.ToString(exd.QuantityRange1) + str12Tabs;

                    ProcessValues(strItem, strValue, streamWriter);
                    strItem = resourceManager.GetMLString("INITIALIZING_RELAY");
                    if (exd.UseInitializingRelayRange1)
                    {
                        // An enabled relay shows the resource prefix and a four-digit number, so 5
                        // becomes 0005. A disabled relay shows the IDS_UserSyntaxError_054
                        // resource text instead.
                        strValue = resourceManager.GetMLString("IDS_INTERNAL_RELAY_CHAR_M") + exd.InitializingRelayRange1.ToString("0000") + str12Tabs;
                    }
                    else
                    {
                        strValue = resourceManager.GetMLString("IDS_UserSyntaxError_054") + str12Tabs;
                    }
                    ProcessValues(strItem, strValue, streamWriter);


                    strItem = resourceManager.GetMLString("BACKUP_RELAY");
                    if (exd.UseBackupRelayRange1)
                    {
                        strValue = resourceManager.GetMLString("IDS_INTERNAL_RELAY_CHAR_M") + exd.BackupRelayRange1.ToString("0000") + str12Tabs;
                    }
                    else
                    {
                        strValue = resourceManager.GetMLString("IDS_UserSyntaxError_054") + str12Tabs;
                    }
                    ProcessValues(strItem, strValue, streamWriter);

                    if (exd.ArrExDataRegistersRange1.Length != 0)
                    {
                        strItem = string.Empty;
                        strValue = string.Empty;
                        ProcessValues(strItem, strValue, streamWriter);

                        ProcessEXDArray(exd.ArrExDataRegistersRange1, exd.DrNoRange1);
                    }
                }
                if (exd.UsePresetRange2)
                {
                    // A row of 16 spaces in each column separates range 2 from range 1.
                    strItem = str4Tabs;
                    strValue = str4Tabs;
                    ProcessValues(strItem, strValue, streamWriter);

                    strItem = resourceManager.GetMLString("PRESET_RANGE_2");
                    strValue = string.Empty;
                    ProcessValues(strItem, strValue, streamWriter);

                    strItem = resourceManager.GetMLString("DR_NO_0");
                    strValue = Convert.ToString(exd.DrNoRange2) + str12Tabs;

                    ProcessValues(strItem, strValue, streamWriter);
                    strItem = resourceManager.GetMLString("QUANTITY_0");
                    strValue = Convert.ToString(exd.QuantityRange2) + str12Tabs;

                    ProcessValues(strItem, strValue, streamWriter);
                    strItem = resourceManager.GetMLString("INITIALIZING_RELAY");
                    if (exd.UseInitializingRelayRange2)
                    {
                        strValue = resourceManager.GetMLString("IDS_INTERNAL_RELAY_CHAR_M") + exd.InitializingRelayRange2.ToString("0000") + str12Tabs;
                    }
                    else
                    {
                        strValue = resourceManager.GetMLString("IDS_UserSyntaxError_054") + str12Tabs;
                    }
                    ProcessValues(strItem, strValue, streamWriter);


                    strItem = resourceManager.GetMLString("BACKUP_RELAY");
                    if (exd.UseBackupRelayRange2)
                    {
                        strValue = resourceManager.GetMLString("IDS_INTERNAL_RELAY_CHAR_M") + exd.BackupRelayRange2.ToString("0000") + str12Tabs;
                    }
                    else
                    {
                        strValue = resourceManager.GetMLString("IDS_UserSyntaxError_054") + str12Tabs;
                    }
                    ProcessValues(strItem, strValue, streamWriter);

                    if (exd.ArrExDataRegistersRange2.Length != 0)
                    {
                        strItem = string.Empty;
                        strValue = string.Empty;
                        ProcessValues(strItem, strValue, streamWriter);

                        ProcessEXDArray(exd.ArrExDataRegistersRange2, exd.DrNoRange2);
                    }

                }
                successful = true;

            }
            catch(Exception)
            {
                successful = false;
            }
            finally
            {
                if (streamWriter != null)
                {
                    streamWriter.Close();
                    streamWriter = null;
                }
            }
            strEXDItems = listEXDItems;
            strEXDValues = listEXDValues;

            return successful;
        }

        /// <summary>
        /// Prints the values as a grid, ten per row, under a header of +0 to +9, with every cell
        /// right-aligned in seven characters. Each row is labeled with the data register prefix and
        /// the first register number of that row: starting at 100 with 25 values gives rows 100,
        /// 110 and 120 holding 10, 10 and 5 values. It walks the whole array, not the quantity
        /// setting.
        /// </summary>
        private void ProcessEXDArray(UInt16[] arrExDataRegistersRange, Int16 startDRNo)
        {
            string strItem = FormatLength("", 1, 7);
            string strValue;

            for (int i = 0; i < 10; i++)
            {
                strItem += FormatLength("+" + i.ToString(),1 ,7);
            }
            strValue = string.Empty;
            ProcessValues(strItem,strValue ,streamWriter);

            Int16 drNo = startDRNo;
            for (int i = 0; i < arrExDataRegistersRange.Length; )
            {
                strItem = FormatLength(XMLResourceManager.Default.GetMLString("IDS_DATA_REGISTER_CHAR_D") + Convert.ToString(drNo),1,7);
                for (int j = 0; j < 10; j++)
                {
                    if (i >= arrExDataRegistersRange.Length)
                        break;

                    strItem += FormatLength(arrExDataRegistersRange[i].ToString(),1,7);
                    i++;
                }
                strValue = string.Empty;
                ProcessValues(strItem, strValue, streamWriter);
                drNo = (Int16)(drNo + 10);
            }
        }
        
        /// <summary>
        /// Pads str to length characters, right-aligned for alignment 1 and left-aligned for 0. Any
        /// other alignment returns str unchanged, and a longer string is never cut.
        /// </summary>
        private string FormatLength(string str, int alignment, int length)
        {
            switch (alignment)
            {
                case 0:
                    return string.Format("{0," + Convert.ToString(-1 * length) + " }", str);
                case 1:
                    return string.Format("{0," + Convert.ToString(length) + " }", str);
                case 2:
                    return str;
            }
            return str;
        }

        /// <summary>
        /// Works like FormatLength with a fixed width of 60 characters.
        /// </summary>
        private string FormatString(string str, int alignment)
        {
            switch (alignment)
            {
                case 0:
                    return string.Format("{0,-60}", str);
                case 1:
                    return string.Format("{0,60}", str);
                case 2:
                    return str;
            }
            return str;
        }

        /// <summary>
        /// Items are left-aligned and values right-aligned in 60 columns each, so a file line is at
        /// least 120 characters. The row goes to both lists and, when the writer is open, to the
        /// file.
        /// </summary>
        private void ProcessValues(string strItem, string strValue, StreamWriter streamWriter)
        {
            strItem = FormatString(strItem, 0);
            strValue = FormatString(strValue, 1);

            listEXDItems.Add(strItem);
            listEXDValues.Add(strValue);
            if (streamWriter != null)
                streamWriter.WriteLine(strItem + strValue);
        }
    }
}
