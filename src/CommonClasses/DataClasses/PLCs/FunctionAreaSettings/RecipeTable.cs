/*
 * Builds the byte image of a ladder program's recipe table and lists the device addresses its
 * recipes use. GenerateBinaryCodes writes a 28-byte header holding the auto-write settings and
 * reserves 64 four-byte recipe pointers. It then appends, for each recipe, a descriptor, a channel
 * pointer block and one record per used channel. Pointer slots are first written as zeros and
 * patched once the offsets are known, and the word count in bytes 2 to 5 is patched last. Stored
 * offsets count 4-byte words, so records are padded to 4-byte boundaries. GetUsedDeviceAddress
 * walks the same recipes separately and reports each device a channel or trigger touches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;

using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.PLCs;

using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;

using Structure_UsedDeviceAddress=WindLDR.Globals.Structures.UsedDeviceAddress;
using WindLDR.Globals.Structures;

using WindLDR.CommonInterfaces;
using WindLDR.DataClasses;

namespace CommonClasses.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// Holds the last generated recipe image in binaryData, which GenerateBinaryCodes rebuilds from
    /// scratch on each call.
    /// </summary>
    public class RecipeTable : IRecipeTable
    {
        /// <summary>
        /// Copy of the ladder's recipe blocks, refilled on every GenerateBinaryCodes call and read
        /// by position while block numbers are matched.
        /// </summary>
        private List<IRecipeBlock> recipeList = new List<IRecipeBlock>();
        private IAutoWriteSettings autoWriteSettingData = new AutoWriteSettings();
        /// <summary>
        /// Output buffer that is reused, not replaced, across calls: it is cleared and refilled,
        /// and then patched in place at fixed offsets.
        /// </summary>
        private List<Byte> binaryData = new List<Byte>();
        private List<Byte> commentData = new List<Byte>();

        public RecipeTable()
        {
        }

        #region IRecipeTable Members

        /// <summary>
        /// Returns the live list rather than a copy, so a caller holding it sees the contents
        /// change on the next GenerateBinaryCodes call.
        /// </summary>
        public List<byte> RecipeBinaryData
        {
            get
            {
                return binaryData;
            }
        }

        public List<byte> RecipeCommentData
        {
            get
            {
                return commentData;
            }
        }

        /// <summary>
        /// Keeps only bits 0, 4, 5 and 6 of the access target as option bits. For example, 0x3F
        /// masked with 0x71 gives 0x31.
        /// </summary>
        protected Byte ConvertToOptionsFromAccessTarget(int accessTarget)
        {
            return (byte)(accessTarget & ( 1 << 0 | 1 << 4 | 1 << 5 | 1 << 6 ));
        }

        /// <summary>
        /// Moves the two low bits of the action into option bits 1 and 2. Action 3 gives 0x06,
        /// while action 4 gives 0 because its set bit shifts outside the mask.
        /// </summary>
        protected Byte ConvertToOptionsFromAction(int action)
        {
            return (byte)((action << 1) & (1 << 1 | 1 << 2));
        }

        /// <summary>
        /// Rebuilds binaryData in one pass. Bytes are appended in order while totalBytes mirrors
        /// the running length. Pointer and count slots are reserved as zeros and overwritten by
        /// index once the records after them have been laid out. Recipes come from
        /// ladderProgram.Recipies, and trigger and channel devices are turned into allocation
        /// numbers through symbolTable.
        /// </summary>
        public void GenerateBinaryCodes(ISymbolTable symbolTable, ILadder ladderProgram)
        {
            // Clearing first keeps repeated calls from adding the same recipes twice.
            recipeList.Clear();
            List<int> headerPointers = new List<int>();
            BinaryCodeGeneratorHelper helper = new BinaryCodeGeneratorHelper();
            
            foreach (IRecipeBlock recipe in ladderProgram.Recipies)
            {
                recipeList.Add(recipe);
                headerPointers.Add(recipe.BlockNumber);
            }

            autoWriteSettingData = new AutoWriteSettings();
            // The settings object is taken from the ladder program itself, and its values are read
            // straight into header bytes 8 to 23.
            autoWriteSettingData = ladderProgram.AutoWriteSettings;

            
            int totalBytes = 0;
            // Bytes left over from an earlier call must go, because every offset below assumes the
            // buffer starts empty.
            this.binaryData.Clear();

            #region Write Header Info
            // Bytes 0 and 1 are the fixed class code and a zero, and bytes 2 to 5 hold the
            // instruction word count patched at the end.
            this.binaryData.Add(0xAC); //data class code
            this.binaryData.Add(0x00); //always 0
            totalBytes += 2;

            this.binaryData.Add(0x00); //Total instruction words
            this.binaryData.Add(0x00); //placeholder
            this.binaryData.Add(0x00); //placeholder
            this.binaryData.Add(0x00); //placeholder
            totalBytes += 4;

            this.binaryData.Add(0x00); //placeholder
            this.binaryData.Add(0x00); //placeholder
            totalBytes += 2;

            // Each of the four auto-write groups takes 4 bytes: a flag, a zero, a start number and
            // an end number. A bool becomes 1 or 0, and a number outside 0 to 255 makes
            // Convert.ToByte throw OverflowException.
            this.binaryData.Add(Convert.ToByte(autoWriteSettingData.IsPLCPoweredOn));
            this.binaryData.Add(0x00); //placeholder
            this.binaryData.Add(Convert.ToByte(autoWriteSettingData.PlcPoweredStartNo));
            this.binaryData.Add(Convert.ToByte(autoWriteSettingData.PlcPoweredEndtNo));
            totalBytes += 4;

            this.binaryData.Add(Convert.ToByte(autoWriteSettingData.IsUserProgramDWCompleted));
            this.binaryData.Add(0x00); //placeholder
            this.binaryData.Add(Convert.ToByte(autoWriteSettingData.PlcDWStartNo));
            this.binaryData.Add(Convert.ToByte(autoWriteSettingData.PlcDWEndNo));
            totalBytes += 4;

            this.binaryData.Add(Convert.ToByte(autoWriteSettingData.IsPLCRunning));
            this.binaryData.Add(0x00); //placeholder
            this.binaryData.Add(Convert.ToByte(autoWriteSettingData.PlcRunningStartNo));
            this.binaryData.Add(Convert.ToByte(autoWriteSettingData.PlcRunningEndNo));
            totalBytes += 4;

            this.binaryData.Add(Convert.ToByte(autoWriteSettingData.IsDataError));
            this.binaryData.Add(0x00); //placeholder
            this.binaryData.Add(Convert.ToByte(autoWriteSettingData.DataErrorStartNo));
            this.binaryData.Add(Convert.ToByte(autoWriteSettingData.DataErrorEndNo));
            totalBytes += 4;

            // These bytes (offsets 24 to 27) stay zero, because the pointer patch below starts at
            // offset 28.
            this.binaryData.Add(0x00); //recipe pointer 1 placeholder
            this.binaryData.Add(0x00); //placeholder
            this.binaryData.Add(0x00); //placeholder
            this.binaryData.Add(0x00); //placeholder
            totalBytes += 4;
            #endregion

            int numberOfHeaders = recipeList.Count;
            int descStart = totalBytes;
            List<byte> descData = new List<byte>();
            List<int> descPointers = new List<int>();

            const int MAX_RECIPES = 64;
            int recipeDataStart = 0;
            
            //temporary place holder for recipe data start
            descStart = totalBytes;

            // Reserves one 4-byte pointer per possible block number, which fills offsets 28 to 283
            // and leaves totalBytes at 284.
            for (int ctr = 0; ctr < MAX_RECIPES; ctr++)
            {
                for (int i = 0; i < 4; i++)
                {
                    this.binaryData.Add(0x00); //placeholder
                }
                totalBytes += 4;
            }

            int assignations = 0;
            // 284 minus 28 gives 256, so a descriptor pointer is its distance from byte 28. The
            // first descriptor, at byte 284, gets 256, which is stored as 64 words.
            descStart = totalBytes - (4 * 7);

            // Walks block numbers 1 to 64 and adds exactly one descPointers entry per number, so
            // the patch loop later fills all 64 slots in order.
            for (int ctr = 0; ctr < MAX_RECIPES; ctr++)
            {
                if (assignations < recipeList.Count)
                {
                    // Recipes are consumed in list order, and one is taken only when its
                    // BlockNumber equals the current slot. The list must therefore be sorted
                    // ascending within 1 to 64; a recipe out of order or above 64 keeps every
                    // recipe after it from being matched.
                    if (recipeList[assignations].BlockNumber == (ctr + 1))
                    {
                        descData = new List<byte>();
                        // The pointer uses recipeDataStart, which counts the bytes already written
                        // for earlier recipes.
                        descPointers.Add((descStart + recipeDataStart));

                        // The cast throws InvalidCastException if the ladder supplies a different
                        // IRecipeBlock implementation.
                        RecipeBlock recipe = (RecipeBlock)recipeList[assignations];
                        assignations++;

                        #region write descriptions

                        // Combines the access-target bits, the action bits and bit 3 for a checked
                        // file name. For example, access target 0x11, action 2 and a checked name
                        // give 0x11 | 0x04 | 0x08 = 0x1D.
                        byte optionFlags = 0x00;
                        optionFlags = (byte)(optionFlags | ConvertToOptionsFromAccessTarget(recipe.AccessTarget));
                        optionFlags = (byte)(optionFlags | ConvertToOptionsFromAction(recipe.Action));
                        if (recipe.IsFileNameChecked)
                        {
                            optionFlags = (byte)(optionFlags | 1 << 3);
                        }
                        descData.Add(optionFlags);
                        totalBytes++;
                        // Three zero bytes pad the option byte out to a full 4-byte word.
                        descData.Add(0x00); //placehold
                        descData.Add(0x00); //placehold
                        descData.Add(0x00); //placehold
                        totalBytes += 3;

                        string operand = string.Empty;
                        // When the target and action need no read trigger, the operand stays empty
                        // and the field below still takes its full width.
                        if (PLC.IsRequiredRecipeReadTrigger(recipe.AccessTarget, recipe.Action))
                        {   //The device address is passed as an allocation number, not encoded as UINT
                            operand = symbolTable.GetAllocationNumber(recipe.ReadTriggerDevice);
                        }

                        int readOperandCode = 0;
                        byte[] readOperand = new byte[6];
                        // FPG input and output operands are encoded as Integer, and all other
                        // operands without a data type.
                        if (GlobalFunctions.GetOperandType(operand) == EnumOperandTypes.I_FPG || GlobalFunctions.GetOperandType(operand) == EnumOperandTypes.Q_FPG)
                        {
                            readOperandCode = helper.GetOperandMacCode(ref readOperand, EnumDataTypes.Integer, 4, GlobalFunctions.GetOperandType(operand), operand);
                        }
                        else 
                        {
                            readOperandCode = helper.GetOperandMacCode(ref readOperand, EnumDataTypes.NoDataType, 4, GlobalFunctions.GetOperandType(operand), operand);
                        }

                        // GetOperandMacCode returns how many bytes of readOperand it filled, and
                        // only those bytes are copied.
                        for (int i = 0; i < readOperandCode; i++)
                        {
                            descData.Add(readOperand[i]);
                            totalBytes++;
                        }

                        // Width of every operand field in this table: 8 bytes on models that pass
                        // IsFC6ABookStandard, 4 bytes otherwise.
                        int ModelFlags = GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType) ? 0x08 : 0x04;

                        // Zero fill pads the operand to the fixed field width. For example, a
                        // 3-byte code on a 4-byte model gets 1 padding byte.
                        for (int i = 0 ; i < (ModelFlags - readOperandCode) ; i++)
                        {
                            descData.Add(0x00); //padding 
                        }

                        totalBytes += ModelFlags - readOperandCode;

                        operand = string.Empty;
                        // The write-trigger field follows the same rules as the read trigger: it
                        // is empty when not required and padded to ModelFlags.
                        if (PLC.IsRequiredRecipeWriteTrigger(recipe.AccessTarget, recipe.Action))
                        {   //The device address is passed as an allocation number, not encoded as UINT
                            operand = symbolTable.GetAllocationNumber(recipe.WriteTriggerDevice);
                        }

                        int writeOperandCode = 0;
                        byte[] writeOperand = new byte[6];

                        if(GlobalFunctions.GetOperandType(operand) == EnumOperandTypes.I_FPG || GlobalFunctions.GetOperandType(operand) == EnumOperandTypes.Q_FPG)
                        {
                            writeOperandCode = helper.GetOperandMacCode(ref writeOperand, EnumDataTypes.Integer, 4, GlobalFunctions.GetOperandType(operand), operand);
                        }
                        else
                        {
                            writeOperandCode = helper.GetOperandMacCode(ref writeOperand, EnumDataTypes.NoDataType, 4, GlobalFunctions.GetOperandType(operand), operand);
                        }

                        for (int i = 0; i < writeOperandCode; i++)
                        {
                            descData.Add(writeOperand[i]);
                            totalBytes++;
                        }

                        for (int i = 0 ; i < (ModelFlags - writeOperandCode) ; i++)
                        {
                            descData.Add(0x00); //padding 
                        }

                        totalBytes += ModelFlags - writeOperandCode;

                        // The descriptor goes in at once, and its size is added to the running
                        // offset used for the next recipe's pointer.
                        this.binaryData.AddRange(descData);
                        recipeDataStart += descData.Count;
                        #endregion

                        #region write recipe data
                        List<byte> chanData = new List<byte>();
                        List<int> pointers = new List<int>();
                        int channelDataSize = 0;
                        // Remembers where this recipe's channel pointer block starts so that it
                        // can be patched after the channel records are written.
                        int channelDataStart = totalBytes;

                        const int MAX_CHANNELS = 64;
                        int ptrStart = totalBytes;

                        // Reserves one 4-byte pointer per channel, including channels that will
                        // stay empty.
                        for (int i = 0; i < recipe.ChannelContents.Count; i++)
                        {
                            for (int j = 0; j < 4; j++)
                            {
                                this.binaryData.Add(0x00);
                            }
                            totalBytes += 4;
                        }

                        // ptrStart now holds the pointer block's size, so channel pointers are
                        // offsets from the start of that block. With 16 channels, the first record
                        // sits 64 bytes in and is stored as 16 words.
                        ptrStart = totalBytes - ptrStart;

                        for (int i = 0; i < recipe.ChannelContents.Count; i++)
                        {
                            // A channel with no start address writes no record and gets a zero
                            // pointer.
                            if (!string.IsNullOrEmpty(recipe.ChannelContents[i].StartDeviceAddr))
                            {
                                chanData = new List<byte>();
                                pointers.Add(ptrStart + channelDataSize);

                                RecipeChannel channel = recipe.ChannelContents[i];

                                // The type byte is 0x02 plus twice the data type, plus 1 when
                                // DisplayFormat is not 0. For example, data type 2 with format 1
                                // gives 0x07.
                                switch (channel.DataType)
                                {
                                    case 0:
                                        if (channel.DisplayFormat == 0)
                                            chanData.Add(0x02);
                                        else
                                            chanData.Add(0x03);
                                        break;
                                    case 1:
                                        if (channel.DisplayFormat == 0)
                                            chanData.Add(0x04);
                                        else 
                                            chanData.Add(0x05);
                                        break;
                                    case 2:
                                        if (channel.DisplayFormat == 0)
                                            chanData.Add(0x06);
                                        else
                                            chanData.Add(0x07);
                                        break;
                                    case 3:
                                        if (channel.DisplayFormat == 0)
                                            chanData.Add(0x08);
                                        else
                                            chanData.Add(0x09);
                                        break;
                                    case 4:
                                        if (channel.DisplayFormat == 0)
                                            chanData.Add(0x0A);
                                        else
                                            chanData.Add(0x0B);
                                        break;
                                }
                                totalBytes++;
                                chanData.Add(0x00); //placehold
                                totalBytes++;

                                // Only the first two bytes BitConverter returns are stored, which
                                // are the low 16 bits on a little-endian machine.
                                byte[] temp = BitConverter.GetBytes(channel.QuantityOfData);
                                chanData.Add(temp[0]);
                                chanData.Add(temp[1]);
                                totalBytes += 2;

                                // The symbol table's allocation number is preferred, and the raw
                                // start address is used when the lookup comes back empty.
                                operand = symbolTable.GetAllocationNumber(channel.StartDeviceAddr);
                                if (string.IsNullOrEmpty(operand))
                                {
                                    operand = channel.StartDeviceAddr;
                                }

                                int operandCode = 0;
                                byte[] code = new byte[6];

                                //FPWIN GR stmt: alter 4 to 5 for FPG devices
                                EnumOperandTypes operandType = GlobalFunctions.GetOperandTypeFromPrefix(channel.StartDeviceAddr);
                                int ChannelProgModelIndicator = 4; // FPE:0, FPT:1, FPX: 2 , FPWin GR: 3, FPG: 4(byte 8); DT is an exception
                                // DT channel operand types on FPG pass 5 instead of 4 to the
                                // operand encoder.
                                if (operandType == EnumOperandTypes.DTFPg_Ch || operandType == EnumOperandTypes.DTRFPg_Ch)
                                    ChannelProgModelIndicator = 5;

                                operandCode = helper.GetOperandMacCode(ref code, EnumDataTypes.NoDataType, ChannelProgModelIndicator, GlobalFunctions.GetOperandType(operand), operand);
                                for (int j = 0; j < operandCode; j++)
                                {
                                    chanData.Add(code[j]);
                                    totalBytes++;
                                }

                                // Pads the channel's start operand to the same ModelFlags width as
                                // the trigger fields.
                                for (int j = 0 ; j < (ModelFlags - operandCode) ; j++)
                                {
                                    chanData.Add(0x00); //padding 
                                }

                                totalBytes += ModelFlags - operandCode;

                                {
                                    code = new byte[41];

                                    int numOfBytesFileName = 0;

                                    // A file name is stored as its UTF-8 bytes plus a zero
                                    // terminator, padded to a multiple of 4. For example, "AB"
                                    // takes 3 bytes plus 1 pad, which is 4, and "ABC" takes
                                    // exactly 4 with no pad.
                                    if (channel.FileName.Length > 0)
                                    {
                                        code = Encoding.UTF8.GetBytes(channel.FileName);

                                        int fileNameOperandCode = code.Length;

                                        for (int j = 0; j < code.Length; j++)
                                        {
                                            chanData.Add(code[j]);
                                        }

                                        chanData.Add(0);

                                        fileNameOperandCode += 1;

                                        // When the length is already a multiple of 4, this value
                                        // is 4, but the check below then uses the unpadded length
                                        // instead.
                                        int remainderBytes = 4 - (fileNameOperandCode % 4);

                                        if (fileNameOperandCode % 4 != 0)
                                        {	
                                            if (remainderBytes > 0)
                                            {
                                                for (int j = 0; j < remainderBytes; j++)
                                                {
                                                    chanData.Add(0x00);
                                                }
                                            }

                                            numOfBytesFileName = fileNameOperandCode + remainderBytes;
                                        }
                                        else
                                        {
                                            numOfBytesFileName = fileNameOperandCode;
                                        }

                                        totalBytes += numOfBytesFileName;
                                    }
                                    else
                                    {
                                        // if no file name, we will use symbol name. fill in 4 bytes of 0
                                        chanData.Add(0x00);
                                        chanData.Add(0x00);
                                        chanData.Add(0x00);
                                        chanData.Add(0x00);
                                        totalBytes += 4;
                                    }

                                    // Action 1 stores no data values. Every other action appends
                                    // the channel's values after the file name field.
                                    if (recipe.Action != 1)
                                    {
                                        EnumDataTypes dataTypeRecipe = EnumDataTypes.Word;

                                        // Same mapping as ConvertTo, except that a data type
                                        // outside 0 to 4 stays Word here.
                                        switch (channel.DataType)
                                        {
                                                case 0:
                                                dataTypeRecipe = EnumDataTypes.Word;
                                                break;
                                                case 1:
                                                dataTypeRecipe = EnumDataTypes.Integer;
                                                break;
                                                case 2:
                                                dataTypeRecipe = EnumDataTypes.D;
                                                break;
                                                case 3:
                                                dataTypeRecipe = EnumDataTypes.Long;
                                                break;
                                                case 4:
                                                dataTypeRecipe = EnumDataTypes.Float;
                                                break;
                                        }

                                        int data = 0;

                                        // When values exist, DataList must hold at least
                                        // QuantityOfData entries, or indexing it throws
                                        // ArgumentOutOfRangeException.
                                        if (channel.DataList.Count > 0) // add channel data on the instruction word for ld opcode
                                        {
                                            for (int j = 0; j <= channel.QuantityOfData - 1; j++)
                                            {
                                                byte[] dataCode = null;

                                                if (dataTypeRecipe == EnumDataTypes.Word || dataTypeRecipe == EnumDataTypes.Integer)
                                                {
                                                    if (channel.DisplayFormat == 1)
                                                    {
                                                        // Hex display parses the text as base 16. For
                                                        // example, "1F" gives 31, and only its low two bytes
                                                        // are kept below.
                                                        dataCode = BitConverter.GetBytes(Convert.ToInt32(channel.DataList[j].Trim(), 16));
                                                    }
                                                    else
                                                    {
                                                        dataCode = BitConverter.GetBytes(Convert.ToInt32(channel.DataList[j].Trim()));
                                                    }
                                                }
                                                else if (channel.DisplayFormat == 1 && (dataTypeRecipe == EnumDataTypes.D || dataTypeRecipe == EnumDataTypes.Long))
                                                {
                                                    // For 32-bit hex values, the hex text is first
                                                    // turned into a decimal string and then passed
                                                    // through GetMonitorNumber, like decimal entries.
                                                    dataCode = BitConverter.GetBytes((int)(GlobalFunctions.GetMonitorNumber(long.Parse(channel.DataList[j], NumberStyles.HexNumber).ToString())));
                                                }
                                                else
                                                {
                                                    if (channel.DisplayFormat == 0 || dataTypeRecipe == EnumDataTypes.Float)
                                                    {
                                                        if (dataTypeRecipe == EnumDataTypes.Long || dataTypeRecipe == EnumDataTypes.D)
                                                        {
                                                            dataCode = BitConverter.GetBytes((int)(GlobalFunctions.GetMonitorNumber(channel.DataList[j])));
                                                        }
                                                        else if (dataTypeRecipe == EnumDataTypes.Float)
                                                        {
                                                            float t;
                                                            // Parsing uses the current culture, and text that
                                                            // fails to parse is stored as 0.
                                                            float.TryParse(channel.DataList[j].ToString(), NumberStyles.Float, NumberFormatInfo.CurrentInfo, out t);
                                                            dataCode = BitConverter.GetBytes(t);
                                                        }
                                                    }
                                                }

                                                // Every value contributes its low two bytes; D, Long
                                                // and Float add the next two, so those types take 4
                                                // bytes per value.
                                                chanData.Add(dataCode[0]); //make the compile order the same
                                                totalBytes++;
                                                chanData.Add(dataCode[1]);
                                                totalBytes++;
                                                data += 2;

                                                switch (dataTypeRecipe)
                                                {
                                                    case EnumDataTypes.D:
                                                    case EnumDataTypes.Long:
                                                    case EnumDataTypes.Float:
                                                        chanData.Add(dataCode[2]);
                                                        chanData.Add(dataCode[3]);
                                                        data += 2;
                                                        totalBytes += 2;
                                                        break;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // With no values entered, one zeroed 4-byte word
                                            // stands in for the data.
                                            chanData.AddRange(new byte[4]);
                                            totalBytes += 4;
                                            data += 4;
                                        }

                                        // Pads the values to a word boundary. For example, three
                                        // Word values take 6 bytes and get 2 zero bytes, making 8.
                                        if (data % 4 != 0)
                                        {
                                            int non_multiple_by_4_bytes = (4 - (data % 4));

                                            if (non_multiple_by_4_bytes > 0)
                                            {
                                                for (int j = 0; j < non_multiple_by_4_bytes; j++)
                                                {
                                                    chanData.Add(0x00);
                                                    totalBytes++;
                                                }
                                            }
                                        }
                                    }
                                }

                                // The whole record is appended at once, and its size advances both
                                // the next channel pointer and the running recipe offset.
                                this.binaryData.AddRange(chanData);
                                channelDataSize += chanData.Count;
                                recipeDataStart += chanData.Count;
                            }
                            else
                            {
                                // The zero keeps pointers aligned with channel indexes, so the
                                // patch loop leaves this slot's reserved zeros in place.
                                pointers.Add(0x00);
                            }
                        }

                        // A fixed 64 bytes for the channel pointer area is added to the running
                        // offset used by the next descriptor pointer.
                        recipeDataStart += MAX_CHANNELS;

                        #region Channel Pointers
                        // Writes each byte offset as a 4-byte little-endian word count into the
                        // reserved block. A zero pointer only moves past its slot, which already
                        // holds zeros.
                        for (int g = 0; g < pointers.Count; g++)
                        {
                            byte[] bytes = BitConverter.GetBytes((Convert.ToInt32(pointers[g]) / 4));

                            if (!bytes.All(x => x == 0x00))
                                for (int i = 0; i < 4; i++)
                                {
                                    binaryData[channelDataStart] = bytes[i];
                                    channelDataStart += 1;
                                }
                            else
                                channelDataStart += 4;
                        }
                        #endregion
                    #endregion //end of writing recipe data
                    }
                    else
                        descPointers.Add(0x00);
                }
                else
                    descPointers.Add(0x00);
            }

            #region Recipe Header Pointers
            // 0x1C is byte 28, the first of the 64 recipe pointer slots reserved earlier.
            descStart = 0x1C; //write pointers, not variables
            for (int x = 0; x < descPointers.Count; x++)
            {
                // Pointers are stored divided by 4, so 256 becomes 64. This is exact only because
                // every record before it ends on a 4-byte boundary.
                byte[] bytes = BitConverter.GetBytes((Convert.ToInt32(descPointers[x]) / 4));

                if (!bytes.All(vv => vv == 0x00))
                    for (int i = 0; i < 4; i++)
                    {
                        binaryData[descStart] = bytes[i];
                        descStart += 1;
                    }
                else
                    descStart += 4;
            }
            #endregion

            // Counts 4-byte words after the first 8 bytes. An image with no recipes is 284 bytes
            // long, which gives (284 - 8) / 4 = 69.
            int numOfInstructionWords = (binaryData.Count - 8) / 4;
            
            // Stores the count little-endian in the slot reserved at bytes 2 to 5.
            binaryData[2] = (byte)(numOfInstructionWords & 0xFF);
            binaryData[3] = (byte)((numOfInstructionWords >> 8) & 0xFF);
            binaryData[4] = (byte)((numOfInstructionWords >> 16) & 0xFF);
            binaryData[5] = (byte)((numOfInstructionWords >> 24) & 0xFF);

        }//end of function




        /// <summary>
        /// Builds the list of device addresses used by recipes, each labelled with the "RECIPE_0"
        /// resource text and "-" as its last field. It is computed straight from the ladder and
        /// does not depend on GenerateBinaryCodes having run.
        /// </summary>
        public List<Structure_UsedDeviceAddress> GetUsedDeviceAddress(ILadder ladder)
        {
            List<Structure_UsedDeviceAddress> operandList = new List<Structure_UsedDeviceAddress>();

            // The foreach casts each block to RecipeBlock, and a block of another type throws
            // InvalidCastException.
            foreach (RecipeBlock recipe in ladder.Recipies)
            {
                for (int j = 0; j < recipe.ChannelContents.Count; j++)
                {
                    RecipeChannel channel = recipe.ChannelContents[j];
                    // Channels whose start address is not a valid allocation number add no
                    // entries.
                    if (GlobalFunctions.IsValidAllocationNumber(channel.StartDeviceAddr))
                    {
                        int quantity = channel.QuantityOfData;
                        // Data types 2, 3 and 4 take two addresses per value. For example, 3 Long
                        // values list 6 consecutive addresses, offsets 0 to 5.
                        if(channel.DataType == 2 || 
                           channel.DataType == 3 ||
                           channel.DataType == 4)                            
                            quantity *= 2;
                        
                        for (int k = 0; k < quantity; k++)
                        {
                            operandList.Add(new Structure_UsedDeviceAddress(XMLResourceManager.Default.GetMLString("RECIPE_0"),
                                                                            GlobalFunctions.IncrementOperand(
                                                                                 channel.StartDeviceAddr,
                                                                                 (uint)k),
                                                                            ConvertTo(channel.DataType), "-"));
                        }
                    }
                    // The trigger checks run inside the channel loop, so each trigger is listed
                    // once per channel, offset by that channel's index. A recipe with 4 channels
                    // lists the trigger plus 0 to 3.
                    if (GlobalFunctions.IsValidAllocationNumber(recipe.ReadTriggerDevice) &&
                        PLC.IsRequiredRecipeReadTrigger(recipe.AccessTarget, recipe.Action))
                    {
                        // For DTSIValueFPG operands, ".00" is appended before incrementing, so the
                        // listed address carries a bit suffix.
                        if(EnumOperandTypes.DTSIValueFPG == GlobalFunctions.GetOperandType(recipe.ReadTriggerDevice)  )
                            operandList.Add(new Structure_UsedDeviceAddress(XMLResourceManager.Default.GetMLString("RECIPE_0"),
                                                                            GlobalFunctions.IncrementOperand(
                                                                                recipe.ReadTriggerDevice + ".00",
                                                                                (uint)j), 
                                                                                EnumDataTypes.NoDataType, "-"));
                        else
                        operandList.Add(new Structure_UsedDeviceAddress(XMLResourceManager.Default.GetMLString("RECIPE_0"),
                                                                            GlobalFunctions.IncrementOperand(
                                                                                recipe.ReadTriggerDevice,
                                                                                (uint)j), 
                                                                                EnumDataTypes.NoDataType, "-"));
                    }
                    // The write trigger follows the same per-channel listing and ".00" rule as the
                    // read trigger.
                    if (GlobalFunctions.IsValidAllocationNumber(recipe.WriteTriggerDevice) &&
                        PLC.IsRequiredRecipeWriteTrigger(recipe.AccessTarget, recipe.Action))
                    {
                        if(EnumOperandTypes.DTSIValueFPG == GlobalFunctions.GetOperandType(recipe.WriteTriggerDevice)  )
                            operandList.Add(new Structure_UsedDeviceAddress(XMLResourceManager.Default.GetMLString("RECIPE_0"),
                                                                            GlobalFunctions.IncrementOperand(
                                                                                recipe.WriteTriggerDevice + ".00",
                                                                                (uint)j), 
                                                                                EnumDataTypes.NoDataType, "-"));
                        else
                        operandList.Add(new Structure_UsedDeviceAddress(XMLResourceManager.Default.GetMLString("RECIPE_0"),
                                                                            GlobalFunctions.IncrementOperand(
                                                                                recipe.WriteTriggerDevice,
                                                                                (uint)j), 
                                                                                EnumDataTypes.NoDataType, "-"));
                    }
                }
            }
            return operandList;
        }

        /// <summary>
        /// Maps channel data type codes 0 to 4 to Word, Integer, D, Long and Float, and any other
        /// code to NoDataType.
        /// </summary>
        private EnumDataTypes ConvertTo(int type)
        {
            switch (type)
            {
                case 0:
                    return EnumDataTypes.Word;
                case 1:
                    return EnumDataTypes.Integer;
                case 2:
                    return EnumDataTypes.D;
                case 3:
                    return EnumDataTypes.Long;
                case 4:
                    return EnumDataTypes.Float;
                default:
                    return EnumDataTypes.NoDataType;
            }
        }

        #endregion
    }
}
