/*
 * Decodes parts of a PLC program image in machineCode back into editor objects: the FLWA
 * instruction becomes a run of mnemonic rows, the recipe table becomes auto-write settings and
 * recipe blocks on the ladder, and each settings table block is copied whole and handed to its
 * table object's ReadFromBinaryCodes. Every reader starts at the offset in programAddress and on
 * return leaves programAddress just past the bytes it consumed, so the next section begins there.
 * Table sizes come from a count field in the block header and go through GetTableByteSize, which
 * checks them against the array before anything is copied. Global endianness and PLC-type flags in
 * GlobalFunctions decide how multi-byte fields and fixed device slots are read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using CommonInterfaces;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WLRNV4CommonDialog.BACNet.Interface;
using WLRNV4CommonDialog.EIP.Interface;
using WLRNV4CommonDialog.MQTT.Interface;

namespace WindLDR.DataClasses.PLCs
{
    internal partial class MacToMnemonicFormatFunctions
    {
        /// <summary>
        /// Turns one FLWA instruction into mnemonic rows: the instruction head, then the flow-rate
        /// unit, maximum log count, sampling period and five operands, each as its own row.
        /// programAddress is used directly as an index into machineCode. It is advanced past the
        /// whole instruction, rounded up to 4 bytes, and codeIndex is set equal to it at the end.
        /// </summary>
        public static void FLWAInstruction(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex,
            int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            // instSize starts with the 8-byte head, and every field below adds its width. The
            // final advance and the 4-byte padding therefore cover the whole record.
            int instSize = 8;
            int codeI;
            // The head row takes its bytes from codeIndex, while the fields after it are read from
            // programAddress + 8.
            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName);

            for (codeI = 0; codeI < instruction.MachineCodeSize; ++codeI)
            {
                mnemonic.SetMachineCode(codeI, machineCode[codeIndex + codeI]);
            }

            // The head row reports 8 bytes, the same 8 that instSize already counts.
            mnemonic.MachineCodeBytes = 8;
            mnemonicList.AddMnemonic(mnemonic);
            codeIndex = codeIndex + instruction.MachineCodeSize;
            //Flow Rate Unit address
            int FlowRateUnitAdd = 0;
            FlowRateUnitAdd += programAddress + 8;
            string flowRateUnit = string.Empty;
            // Unit codes 0 to 3 map to Second, Minute, Hour and Day. Any other value leaves the
            // text as "Flow Rate Unit " with no unit, but the raw byte is still stored in the row.
            if (machineCode[FlowRateUnitAdd] == 0)
            {
                flowRateUnit = "Second";
            }
            else if (machineCode[FlowRateUnitAdd] == 1)
            {
                flowRateUnit = "Minute";
            }
            else if (machineCode[FlowRateUnitAdd] == 2)
            {
                flowRateUnit = "Hour";
            }
            else if (machineCode[FlowRateUnitAdd] == 3)
            {
                flowRateUnit = "Day";
            }
            // Field rows carry an empty operator name and use their own byte offset as position.
            mnemonic = new Mnemonic(new Point(FlowRateUnitAdd, 0), string.Empty, "Flow Rate Unit " + flowRateUnit);
            mnemonic.SetMachineCode(0, Convert.ToByte(machineCode[FlowRateUnitAdd]));
            mnemonic.MachineCodeBytes = 1;
            mnemonicList.AddMnemonic(mnemonic);
            // From here FlowRateUnitAdd is a running cursor rather than the unit's address, and
            // each field moves it forward by its width.
            FlowRateUnitAdd++;
            instSize++;
            //Max Quantity of Log Data address
            int MaxQuantityOfLogDataAdd = FlowRateUnitAdd;
            // A single byte, so it is shown as its plain decimal value from 0 to 255.
            mnemonic = new Mnemonic(new Point(MaxQuantityOfLogDataAdd, 0), string.Empty,
                @"Max Quantity of Log Data " + machineCode[MaxQuantityOfLogDataAdd]);
            mnemonic.SetMachineCode(0, Convert.ToByte(machineCode[MaxQuantityOfLogDataAdd]));
            FlowRateUnitAdd++;
            instSize++;
            mnemonic.MachineCodeBytes = 1;
            mnemonicList.AddMnemonic(mnemonic);
            //Sampling Period
            ushort SamplingPeriodAdd = BitConverter.ToUInt16(machineCode, FlowRateUnitAdd);
            // The stored value is in tenths: a raw 25 becomes 2.5. The "0.0" format always shows
            // one decimal, so a raw 30 prints as "3.0".
            var SamplingPeriodVal = Convert.ToDecimal(Convert.ToDecimal(SamplingPeriodAdd.ToString()) / 10);
            mnemonic = new Mnemonic(new Point(FlowRateUnitAdd, 0), string.Empty, @"Sampling Period " + SamplingPeriodVal.ToString("0.0"));
            // Both bytes of the period are attached to a single row with MachineCodeBytes 2, and
            // the cursor advances after each byte.
            mnemonic.SetMachineCode(0, Convert.ToByte(machineCode[FlowRateUnitAdd]));
            FlowRateUnitAdd++;
            instSize++;
            mnemonic.SetMachineCode(1, Convert.ToByte(machineCode[FlowRateUnitAdd]));
            FlowRateUnitAdd++;
            instSize++;
            mnemonic.MachineCodeBytes = 2;
            mnemonicList.AddMnemonic(mnemonic);
            //Flow rate operands
            int len = 0;
            // Five operands follow back to back. GetMnemonicOperand reports each operand's width
            // through len, which then moves both the cursor and instSize, so a wrong width shifts
            // every later field. len is reset to 0 before each call.
            for (int i = 0; i < 5; i++)
            {
                string val = plc.GetMnemonicOperand(machineCode, FlowRateUnitAdd, ref len, 255);
                // The text returned by CheckAndAdd on the PLC's symbol table is what the row
                // shows.
                val = plc.SymbolTable.CheckAndAdd(val);
                mnemonic = new Mnemonic(new Point(FlowRateUnitAdd, 0), string.Empty, val);
                for (int j = 0; j < len; j++)
                {
                    mnemonic.SetMachineCode(j, machineCode[FlowRateUnitAdd + j]);
                }
                // The operand's row holds exactly the len bytes that were consumed for it.
                mnemonic.MachineCodeBytes = (short)len;
                mnemonicList.AddMnemonic(mnemonic);
                FlowRateUnitAdd = FlowRateUnitAdd + len;
                instSize = instSize + len;
                len = 0;
            }
            // The two bytes that follow the last operand are folded into that operand's row rather
            // than getting a row of their own, and instSize counts them.
            mnemonicList.GetMnemonic(mnemonicList.GetMnemonicCount() - 1).MachineCodeBytes += 2;
            instSize += 2;
            // Pads the record to a 4-byte boundary. With five 4-byte operands the size is
            // 8+1+1+2+20+2 = 34; 34 % 4 = 2, so 2 bytes are added, giving 36.
            int sizeCheck = instSize % 4;
            if (sizeCheck != 0)
            {
                instSize += (4 - sizeCheck);
                codeIndex = codeIndex + (4 - sizeCheck);
            }

            // programAddress now points at the next instruction. codeIndex is set to the same
            // offset because both index machineCode here.
            programAddress = programAddress + instSize;
            codeIndex = programAddress;
        }

        /// <summary>
        /// Takes bits 1 and 2 of the options byte as an action from 0 to 3. For example, 0x0C masks
        /// to 0x04, which shifts to 2.
        /// </summary>
        protected static int ConvertToRecipeActionFromOptions(byte options)
        {
            return (options & 0x06) >> 1;
        }

        /// <summary>
        /// Keeps bits 0, 4, 5 and 6 in place without shifting, so the result is a masked byte such
        /// as 0x11 or 0x70, not a small index. Bit 3 (the file-name check) and bits 1 and 2 (the
        /// action) are read separately.
        /// </summary>
        protected static int ConvertToRecipeAccessTarget(byte options)
        {
            return (options & 0x71);
        }

        /// <summary>
        /// Rebuilds the recipe table from its binary image in this order: the auto-write settings,
        /// a 64-entry presence map, then for each present recipe its options, trigger devices and
        /// up to 16 channels, plus the channel data values unless the action is 1. instSize here is
        /// an absolute cursor into machineCode, not a size. programAddress is set to it at the end;
        /// codeIndex is left unchanged.
        /// </summary>
        public static void RecipeTableImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex,
            int offsetToInstCode, byte[] machineCode, PLC plc, ILadder ladder)
        {
            IRecipeBlock recipe = new RecipeBlock(1);
            int instSize = programAddress;
            int sizeCheck = 0;

            IAutoWriteSettings recipeAutoWriteSetting = new AutoWriteSettings();

            // PLC Powered ON
            instSize += 8;
            // The 8-byte table head is skipped first. Each of the four auto-write groups takes 4
            // bytes: an on/off flag, one skipped byte, then a start number and an end number of
            // one byte each (0 to 255). Any non-zero flag byte reads as true.
            recipeAutoWriteSetting.IsPLCPoweredOn = Convert.ToBoolean(machineCode[instSize]);
            instSize++;
            instSize++;
            recipeAutoWriteSetting.PlcPoweredStartNo = Convert.ToInt32(machineCode[instSize]);
            instSize++;
            recipeAutoWriteSetting.PlcPoweredEndtNo = Convert.ToInt32(machineCode[instSize]);
            instSize++;

            // User Program DW Completed
            recipeAutoWriteSetting.IsUserProgramDWCompleted = Convert.ToBoolean(machineCode[instSize]);
            instSize++;
            instSize++;
            recipeAutoWriteSetting.PlcDWStartNo = Convert.ToInt32(machineCode[instSize]);
            instSize++;
            recipeAutoWriteSetting.PlcDWEndNo = Convert.ToInt32(machineCode[instSize]);
            instSize++;

            // PLC Running
            recipeAutoWriteSetting.IsPLCRunning = Convert.ToBoolean(machineCode[instSize]);
            instSize++;
            instSize++;
            recipeAutoWriteSetting.PlcRunningStartNo = Convert.ToInt32(machineCode[instSize]);
            instSize++;
            recipeAutoWriteSetting.PlcRunningEndNo = Convert.ToInt32(machineCode[instSize]);
            instSize++;

            // Data Error
            recipeAutoWriteSetting.IsDataError = Convert.ToBoolean(machineCode[instSize]);
            instSize++;
            instSize++;
            recipeAutoWriteSetting.DataErrorStartNo = Convert.ToInt32(machineCode[instSize]);
            instSize++;
            recipeAutoWriteSetting.DataErrorEndNo = Convert.ToInt32(machineCode[instSize]);
            instSize++;
            // The new settings object replaces ladder.AutoWriteSettings as a whole, before any
            // recipe is read.
            ladder.AutoWriteSettings = recipeAutoWriteSetting;

            // Skips 4 more bytes, which puts the cursor at the 64-entry map of 4-byte values that
            // marks which recipes exist.
            instSize += 4;

            int MAX_RECIPE_COUNT = 64;

            // Maps a zero-based recipe index to its non-zero 4-byte value. Later code only checks
            // whether a key is present.
            Dictionary<int, int> recipeNoAndRecipeName = new Dictionary<int, int>();

            Dictionary<int, int> channelNoAndChannelContent = new Dictionary<int, int>();

            // All 64 entries, 256 bytes in total, are read whether or not they are used.
            for (int i = 0; i < MAX_RECIPE_COUNT; i++)
            {
                byte[] temp = new byte[4];
                int tempValue = 0;
                for (int j = 0; j < 4; j++)
                {
                    temp[j] = machineCode[instSize];
                    instSize++;
                }

                // Make to Integer value.
                if (GlobalFunctions.IsEndianUpperWord)
                {
                    // With IsEndianUpperWord the bytes are taken lowest first; otherwise the two
                    // 16-bit halves are swapped. Bytes 01 00 02 00 give 0x00020001 here but
                    // 0x00010002 below. Only zero versus non-zero matters for presence, and both
                    // orders agree on that.
                    tempValue = temp[3] << 24 | temp[2] << 16 | temp[1] << 8 | temp[0];
                }
                else
                {
                    tempValue = temp[1] << 24 | temp[0] << 16 | temp[3] << 8 | temp[2];
                }

                // A zero entry means there is no recipe at that index, and no bytes for it follow
                // later in the table.
                if (tempValue != 0)
                {
                    recipeNoAndRecipeName.Add(i, tempValue);
                }
            }

            recipe = null;

            for (int i = 0; i < MAX_RECIPE_COUNT; i++)
            {
                if (recipeNoAndRecipeName.ContainsKey(i))
                {
                    // Recipe numbers are 1-based, so index 0 becomes recipe 1. Recipes are decoded
                    // in ascending order.
                    recipe = new RecipeBlock(i + 1);

                    //Recipe-Access Target, Check Data file name , Recipe-Action
                    byte Options = machineCode[instSize];

                    // Bit 3 (0x08) turns on the file-name check. A clear bit leaves
                    // IsFileNameChecked as the new block has it.
                    if ((Options & 0x08) != 0)
                    {
                        recipe.IsFileNameChecked = true;
                    }
                    recipe.AccessTarget = MacToMnemonicFormatFunctions.ConvertToRecipeAccessTarget(Options);
                    recipe.Action = ConvertToRecipeActionFromOptions(Options);

                    // The options byte fills a 4-byte slot: this one byte plus the three skipped
                    // just below.
                    instSize++;

                    // Read Trigger Device
                    instSize += 3;
                    int lenght = 0;
                    string recipeVal = string.Empty;
                    // Each trigger device sits in a fixed slot of 4 bytes, or 8 when
                    // IsFC6ABookStandard holds for the PLC type. When the access target and action
                    // need a read trigger, the operand is decoded and the rest of the slot is
                    // skipped; for example, a 3-byte operand in a 4-byte slot skips 1 more.
                    // Otherwise the whole slot is skipped unread.
                    if (PLC.IsRequiredRecipeReadTrigger(recipe.AccessTarget, recipe.Action))
                    {
                        recipeVal = plc.GetMnemonicOperand(machineCode, instSize, ref lenght);

                        // An empty operand text is stored as it is, without going through the
                        // symbol table.
                        if (recipeVal != string.Empty)
                        {
                            recipeVal = plc.SymbolTable.CheckAndAdd(recipeVal);
                        }
                        instSize += lenght;

                        recipe.ReadTriggerDevice = recipeVal;

                        int machineCodeSize = (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType) == false) ? 4 : 8;

                        instSize += (machineCodeSize - lenght);
                    }
                    else
                    {
                        instSize += (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType) == false) ? 4 : 8;
                    }

                    // Write Trigger Device
                    lenght = 0;
                    recipeVal = string.Empty;
                    // Uses the same fixed-slot rule as the read trigger, decided here by
                    // IsRequiredRecipeWriteTrigger.
                    if (PLC.IsRequiredRecipeWriteTrigger(recipe.AccessTarget, recipe.Action))
                    {
                        recipeVal = plc.GetMnemonicOperand(machineCode, instSize, ref lenght);

                        if (recipeVal != string.Empty)
                        {
                            recipeVal = plc.SymbolTable.CheckAndAdd(recipeVal);
                        }
                        instSize += lenght;

                        recipe.WriteTriggerDevice = recipeVal;

                        int machineCodeSize = (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType) == false) ? 4 : 8;

                        instSize += (machineCodeSize - lenght);
                    }
                    else
                    {
                        instSize += (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType) == false) ? 4 : 8;
                    }

                    int MAX_CHANNEL_COUNT = 16;

                    // A fresh map is made for each recipe, so channel presence from one recipe
                    // never carries into the next.
                    channelNoAndChannelContent = new Dictionary<int, int>();

                    // Sixteen 4-byte channel entries (64 bytes) always follow the triggers. They
                    // are decoded with the same endian rule as the recipe map, and a non-zero
                    // entry marks the channel as present.
                    for (int k = 0; k < MAX_CHANNEL_COUNT; k++)
                    {
                        byte[] temp = new byte[4];
                        int tempValue = 0;
                        for (int j = 0; j < 4; j++)
                        {
                            temp[j] = machineCode[instSize];
                            instSize++;
                        }

                        if (GlobalFunctions.IsEndianUpperWord)
                        {
                            tempValue = temp[3] << 24 | temp[2] << 16 | temp[1] << 8 | temp[0];
                        }
                        else
                        {
                            tempValue = temp[1] << 24 | temp[0] << 16 | temp[3] << 8 | temp[2];
                        }

                        if (tempValue != 0)
                        {
                            channelNoAndChannelContent.Add(k, tempValue);
                        }
                    }


                    // Channel details follow only for present channels, in channel order; absent
                    // channels take no bytes.
                    for (int jsonIndex = 0; jsonIndex < MAX_CHANNEL_COUNT; jsonIndex++)
                    {
                        if (channelNoAndChannelContent.ContainsKey(jsonIndex))
                        {
                            // Type codes run from 0x02 to 0x0B. DataType is (code - 2) / 2 and
                            // DisplayFormat is the code's low bit, so 0x07 gives DataType 2 with
                            // DisplayFormat 1. Any other code leaves both fields as the channel
                            // already had them.
                            if (machineCode[instSize] == 0x02)
                            {
                                ((RecipeBlock)recipe).ChannelContents[jsonIndex].DataType = 0;
                                ((RecipeBlock)recipe).ChannelContents[jsonIndex].DisplayFormat = 0;
                            }
                            else if (machineCode[instSize] == 0x03)
                            {
                                ((RecipeBlock)recipe).ChannelContents[jsonIndex].DataType = 0;
                                ((RecipeBlock)recipe).ChannelContents[jsonIndex].DisplayFormat = 1;
                            }
                            else if (machineCode[instSize] == 0x04)
                            {
                                ((RecipeBlock)recipe).ChannelContents[jsonIndex].DataType = 1;
                                ((RecipeBlock)recipe).ChannelContents[jsonIndex].DisplayFormat = 0;
                            }
                            else if (machineCode[instSize] == 0x05)
                            {
                                ((RecipeBlock)recipe).ChannelContents[jsonIndex].DataType = 1;
                                ((RecipeBlock)recipe).ChannelContents[jsonIndex].DisplayFormat = 1;
                            }
                            else if (machineCode[instSize] == 0x06)
                            {
                                ((RecipeBlock)recipe).ChannelContents[jsonIndex].DataType = 2;
                                ((RecipeBlock)recipe).ChannelContents[jsonIndex].DisplayFormat = 0;
                            }
                            else if (machineCode[instSize] == 0x07)
                            {
                                ((RecipeBlock)recipe).ChannelContents[jsonIndex].DataType = 2;
                                ((RecipeBlock)recipe).ChannelContents[jsonIndex].DisplayFormat = 1;
                            }
                            else if (machineCode[instSize] == 0x08)
                            {
                                ((RecipeBlock)recipe).ChannelContents[jsonIndex].DataType = 3;
                                ((RecipeBlock)recipe).ChannelContents[jsonIndex].DisplayFormat = 0;
                            }
                            else if (machineCode[instSize] == 0x09)
                            {
                                ((RecipeBlock)recipe).ChannelContents[jsonIndex].DataType = 3;
                                ((RecipeBlock)recipe).ChannelContents[jsonIndex].DisplayFormat = 1;
                            }
                            else if (machineCode[instSize] == 0x0A)
                            {
                                ((RecipeBlock)recipe).ChannelContents[jsonIndex].DataType = 4;
                                ((RecipeBlock)recipe).ChannelContents[jsonIndex].DisplayFormat = 0;
                            }
                            else if (machineCode[instSize] == 0x0B)
                            {
                                ((RecipeBlock)recipe).ChannelContents[jsonIndex].DataType = 4;
                                ((RecipeBlock)recipe).ChannelContents[jsonIndex].DisplayFormat = 1;
                            }

                            // The type code and the byte after it take 2 bytes, and the next 2
                            // bytes hold the quantity of data.
                            instSize++;
                            instSize++;

                            byte[] quantity = new byte[4];
                            quantity[2] = 0;
                            quantity[3] = 0;
                            quantity[0] = machineCode[instSize];
                            quantity[1] = machineCode[instSize + 1];

                            // The quantity is read as an unsigned 16-bit value (0 to 65535), and a
                            // stored 0 is taken as 1.
                            int qOD = BitConverter.ToUInt16(quantity, 0);

                            instSize += 2;

                            ((RecipeBlock)recipe).ChannelContents[jsonIndex].QuantityOfData = (qOD == 0) ? 1 : qOD;

                            lenght = 0;
                            recipeVal = string.Empty;

                            // The start device uses the same fixed 4- or 8-byte slot as the
                            // trigger devices.
                            recipeVal = plc.GetMnemonicOperand(machineCode, instSize, ref lenght);

                            if (recipeVal != string.Empty)
                            {
                                recipeVal = plc.SymbolTable.CheckAndAdd(recipeVal);
                            }
                            instSize += lenght;

                            ((RecipeBlock)recipe).ChannelContents[jsonIndex].StartDeviceAddr = recipeVal;
                            int machineCodeSize = (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType) == false) ? 4 : 8;

                            instSize += (machineCodeSize - lenght);

                            List<byte> bytes = new List<byte>();
                            bytes.Clear();
                            int fileNameByteCount = 0;
                            // The file name is UTF-8 terminated by a zero byte. fileNameByteCount counts the
                            // terminator, so an empty name still takes 1 byte.
                            while (true)
                            {
                                byte o = machineCode[instSize + fileNameByteCount++];

                                if (o == 0x00)
                                {
                                    break;
                                }

                                bytes.Add(o);
                            }
                            instSize += fileNameByteCount;

                            // The collected bytes are decoded as UTF-8, so an empty name gives an
                            // empty string.
                            string value = System.Text.Encoding.UTF8.GetString(bytes.ToArray());

                            //4 byte boundary check
                            sizeCheck = fileNameByteCount % 4;
                            // Padding is computed from the name's own byte count, which keeps the
                            // cursor on a 4-byte boundary only if it was aligned when the name
                            // began. "AB" plus its terminator is 3 bytes, so 1 pad byte follows; a
                            // 4-byte name plus terminator is 5 bytes and gets 3.
                            if (sizeCheck != 0)
                            {
                                instSize = instSize + (4 - sizeCheck);
                            }

                            ((RecipeBlock)recipe).ChannelContents[jsonIndex].FileName = value;

                            // With action 1 the channel carries no data values and nothing more is
                            // read for it. Any other action is followed by QuantityOfData values.
                            if (recipe.Action != 1)
                            {
                                EnumDataTypes dataType = 0;

                                // DataType 0 and 1 are read as 2-byte values, 2 and 3 as the same
                                // 4-byte integer form, and 4 as a 4-byte float. A DataType outside
                                // 0 to 4 leaves dataType as 0.
                                switch (((RecipeBlock)recipe).ChannelContents[jsonIndex].DataType)
                                {
                                    case 0:
                                        // INT
                                        dataType = EnumDataTypes.Bit;
                                        break;
                                    case 1:
                                        // UINT
                                        dataType = EnumDataTypes.Word;
                                        break;
                                    case 2:
                                        // DINT
                                        dataType = EnumDataTypes.Double;
                                        break;
                                    case 3:
                                        // UDINT
                                        dataType = EnumDataTypes.Double;
                                        break;
                                    case 4:
                                        // REAL
                                        dataType = EnumDataTypes.Float;
                                        break;
                                }

                                // sizeCheck now counts this channel's data bytes so the block can
                                // be padded to 4 at the end.
                                sizeCheck = 0;

                                for (int k = 0; k < ((RecipeBlock)recipe).ChannelContents[jsonIndex].QuantityOfData; k++)
                                {
                                    // Two bytes are zero-extended into an int. DataType 0 keeps
                                    // that unsigned reading (0 to 65535), while DataType 1
                                    // re-reads the bytes with ToInt16 as signed, so FF FF gives
                                    // 65535 for the first and -1 for the second.
                                    if ((dataType == EnumDataTypes.Word) || (dataType == EnumDataTypes.Bit))
                                    {
                                        quantity = new byte[4];
                                        quantity[2] = 0;
                                        quantity[3] = 0;
                                        quantity[0] = machineCode[instSize];
                                        quantity[1] = machineCode[instSize + 1];
                                        int data = BitConverter.ToInt32(quantity, 0);

                                        if (dataType == EnumDataTypes.Bit)
                                        {
                                            data = BitConverter.ToInt32(quantity, 0);
                                        }
                                        else
                                        {
                                            data = BitConverter.ToInt16(quantity, 0);
                                        }

                                        // DisplayFormat 1 shows hexadecimal with at least four
                                        // digits, so 255 becomes "00FF"; otherwise the value is
                                        // shown in decimal.
                                        if (((RecipeBlock)recipe).ChannelContents[jsonIndex].DisplayFormat == 1)
                                        {
                                            string tmp1 = data.ToString("X4");
                                            // The first value replaces DataList[0] and later
                                            // values are appended, so the code relies on DataList
                                            // already holding one entry when the channel is
                                            // created.
                                            if (k == 0)
                                            {
                                                ((RecipeBlock)recipe).ChannelContents[jsonIndex].DataList[k] = tmp1.ToString();
                                            }
                                            else
                                            {
                                                ((RecipeBlock)recipe).ChannelContents[jsonIndex].DataList.Add(tmp1.ToString());
                                            }
                                        }
                                        else
                                        {
                                            if (k == 0)
                                            {
                                                ((RecipeBlock)recipe).ChannelContents[jsonIndex].DataList[k] = data.ToString();
                                            }
                                            else
                                            {
                                                ((RecipeBlock)recipe).ChannelContents[jsonIndex].DataList.Add(data.ToString());
                                            }
                                        }
                                        instSize += 2;
                                        sizeCheck += 2;
                                    }
                                    else
                                    {
                                        // The four bytes go into the scratch array out of order:
                                        // the first two into positions 2 and 3, the next two into
                                        // 0 and 1. MakeWord then pairs stream bytes 1–2 and 3–4,
                                        // and MakeLong joins the two words with the first pair
                                        // passed first.
                                        quantity = new byte[4];
                                        quantity[2] = machineCode[instSize];
                                        instSize++;
                                        quantity[3] = machineCode[instSize];
                                        instSize++;
                                        quantity[0] = machineCode[instSize];
                                        instSize++;
                                        quantity[1] = machineCode[instSize];
                                        instSize++;

                                        if ((dataType == EnumDataTypes.Double) || (dataType == EnumDataTypes.Double))
                                        {
                                            // DataType 2 and 3 share this path and produce
                                            // identical text for the same bytes.
                                            UInt32 doubleWord = GlobalFunctions.MakeLong(GlobalFunctions.MakeWord(quantity[2], quantity[3]), GlobalFunctions.MakeWord(quantity[0], quantity[1]));

                                            string val1 = doubleWord.ToString();
                                            // The decimal form is what GetMonitorNumber returns
                                            // for the unsigned text, cast to int.
                                            val1 = ((int)GlobalFunctions.GetMonitorNumber(val1)).ToString();

                                            if (((RecipeBlock)recipe).ChannelContents[jsonIndex].DisplayFormat == 1)
                                            {
                                                // The hexadecimal form uses doubleWord directly,
                                                // with at least four digits; for example, 0x12345
                                                // prints as "12345".
                                                string tmp1 = doubleWord.ToString("X4");
                                                if (k == 0)
                                                {
                                                    ((RecipeBlock)recipe).ChannelContents[jsonIndex].DataList[k] = tmp1.ToString();
                                                }
                                                else
                                                {
                                                    ((RecipeBlock)recipe).ChannelContents[jsonIndex].DataList.Add(tmp1.ToString());
                                                }
                                            }
                                            else
                                            {
                                                val1 = ((int)GlobalFunctions.GetMonitorNumber(val1)).ToString();
                                                if (k == 0)
                                                {
                                                    ((RecipeBlock)recipe).ChannelContents[jsonIndex].DataList[k] = val1.ToString();
                                                }
                                                else
                                                {
                                                    ((RecipeBlock)recipe).ChannelContents[jsonIndex].DataList.Add(val1);
                                                }
                                            }
                                        }
                                        else if (dataType == EnumDataTypes.Float)
                                        {
                                            // The float's bits are joined the same way as a double
                                            // word, then reinterpreted as a Single through
                                            // GetBytes and ToSingle, with no numeric conversion.
                                            Single realVal = BitConverter.ToSingle(BitConverter.GetBytes(GlobalFunctions.MakeLong(GlobalFunctions.MakeWord(quantity[2], quantity[3]), GlobalFunctions.MakeWord(quantity[0], quantity[1]))), 0);

                                            string realText = GlobalFunctions.FormatValue(realVal);

                                            // The value is written with its seven significant
                                            // digits in the culture in use, the form the recipe
                                            // table's writer parses back, so no decimal is lost.
                                            if (k == 0)
                                            {
                                                ((RecipeBlock)recipe).ChannelContents[jsonIndex].DataList[k] = realText;
                                            }
                                            else
                                            {
                                                ((RecipeBlock)recipe).ChannelContents[jsonIndex].DataList.Add(realText);
                                            }

                                        }
                                        // Every 4-byte value adds 4, which never changes
                                        // alignment.
                                        sizeCheck += 4;

                                    }
                                }

                                //4 byte boundary check
                                sizeCheck = sizeCheck % 4;
                                // Only an odd count of 2-byte values leads to padding: three Word
                                // values take 6 bytes, 6 % 4 = 2, so 2 pad bytes are skipped.
                                if (sizeCheck != 0)
                                {
                                    instSize = instSize + (4 - sizeCheck);
                                }
                            }
                        }
                    }

                    // A recipe is added to the ladder only after all of its channels are filled.
                    ladder.AddRecipe(recipe);
                }
            }

            // Leaves programAddress just past the last present recipe's data.
            programAddress = instSize;
        }

        /// <summary>
        /// Checks that byteSize bytes starting at programAddress lie inside machineCode, throws
        /// IndexOutOfRangeException if not, and returns the size as uint. Callers compute the size
        /// as ulong so that count * 4 plus the header cannot wrap before the check; a count of
        /// 0xFFFFFFFF gives about 17.2 billion and is rejected.
        /// </summary>
        private static uint GetTableByteSize(ulong byteSize, byte[] machineCode, int programAddress)
        {
            // programAddress equal to the array length passes only when the size is 0.
            if (programAddress < 0 || programAddress > machineCode.Length ||
                byteSize > (ulong)(machineCode.Length - programAddress))
            {
                throw new IndexOutOfRangeException();
            }
            return (uint)byteSize;
        }

        /// <summary>
        /// Writes each byte as two lowercase hex digits with no separator: {0x0A, 0xFF} gives
        /// "0aff", and an empty array gives "".
        /// </summary>
        public static string ByteArrayToString(byte[] ba)
        {
            StringBuilder hex = new StringBuilder(ba.Length * 2);
            foreach (byte b in ba)
                hex.AppendFormat("{0:x2}", b);
            return hex.ToString();
        }

        /// <summary>
        /// The J1939 CAN table's size is a 32-bit count of 4-byte words at offset 2 of the block,
        /// plus 8 header bytes, so a count of 5 gives 28 bytes. The whole block, header included,
        /// is copied for the CAN port's ReadFromBinaryCodes, and programAddress moves past it;
        /// codeIndex is not changed.
        /// </summary>
        public static void J1939TableImp(InstructionInfo instruction, ref int programAddress, ref int codeIndex,
            int offsetToInstCode, byte[] machineCode, ILadder ladder)
        {
            // A CanPortJ1939 is created only when the function area has none, so an existing port
            // object is filled in place.
            if (ladder.GetPlc().GetFunctionAreaSettings().CanPort == null)
            {
                ladder.GetPlc().GetFunctionAreaSettings().CanPort = new CanPortJ1939();
            }
            ICanPort canPort = ladder.GetPlc().GetFunctionAreaSettings().CanPort;
            uint byteSize = GetTableByteSize((ulong)BitConverter.ToUInt32(machineCode, programAddress + 2) * 4 + 8, machineCode, programAddress);
            byte[] address = new byte[byteSize];

            for (int i = 0; i < (int)byteSize; i++)
            {
                address[i] = machineCode[programAddress + i];
            }

            canPort.ReadFromBinaryCodes(address);
            programAddress = programAddress + (int)byteSize;
        }

        public static void PGNGroupsImp(InstructionInfo instruction, ref int programAddress, ref int codeIndex,
            int offsetToInstCode, byte[] machineCode, ILadder ladder)
        {
            // The block starts with a signed 32-bit byte count, which must be non-negative and fit
            // in the rest of machineCode.
            int currentPGNGroupsByteSize = BitConverter.ToInt32(machineCode, programAddress);
            if (currentPGNGroupsByteSize < 0 || currentPGNGroupsByteSize > machineCode.Length - programAddress)
            {
                throw new IndexOutOfRangeException();
            }

            //alignment is 4. 
            int byteSize = (currentPGNGroupsByteSize + 4 - 1) / 4 * 4 + 4;

            // A zero count clears the PGN groups in the function area settings instead of reading
            // any data.
            if (currentPGNGroupsByteSize == 0)
            {
                //Clear.
                ladder.GetPlc().GetFunctionAreaSettings().PGNGroups = null;
            }
            else
            {
                // The copy starts at the count field itself and takes exactly count bytes, without
                // the padding.
                byte[] data = new byte[currentPGNGroupsByteSize];

                for (int i = 0; i < currentPGNGroupsByteSize; i++)
                {
                    data[i] = machineCode[programAddress + i];
                }
                // An existing PGNGroupsData is filled in place; a new one is made only when none
                // is set.
                if (ladder.GetPlc().GetFunctionAreaSettings().PGNGroups == null)
                {
                    ladder.GetPlc().GetFunctionAreaSettings().PGNGroups = new PGNGroupsData();
                }
                ladder.GetPlc().GetFunctionAreaSettings().PGNGroups.ReadFromBinaryCodes(data);
            }

            // The advance is the count rounded up to a multiple of 4, plus 4 more: a count of 10
            // gives 12 + 4 = 16, and a count of 0 gives 4.
            programAddress = programAddress + byteSize;
        }

        /// <summary>
        /// Follows the J1939 layout: a 32-bit word count at offset 2 and a size of count * 4 + 8.
        /// The whole block goes to the user-account table the ladder already holds.
        /// </summary>
        public static void UserAccountSettingTableImp(InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, ILadder ladder)
        {
            IUserAccountSettingTable userAccountSettingTable = ladder.UserAccountList;
            uint byteSize = GetTableByteSize((ulong)BitConverter.ToUInt32(machineCode, programAddress + 2) * 4 + 8, machineCode, programAddress);
            byte[] data = new byte[byteSize];

            for (int i = 0; i < (int)byteSize; i++)
            {
                data[i] = machineCode[programAddress + i];
            }

            userAccountSettingTable.ReadFromBinaryCodes(data);
            programAddress = programAddress + (int)byteSize;
        }

        /// <summary>
        /// Same layout as the user-account table; the block is read into the ladder's existing
        /// web-access table.
        /// </summary>
        public static void WebAccessSettingTableImp(InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, ILadder ladder)
        {
            IWebAccessSettingTable webAccessSettingTable = ladder.WebAccessList;
            uint byteSize = GetTableByteSize((ulong)BitConverter.ToUInt32(machineCode, programAddress + 2) * 4 + 8, machineCode, programAddress);
            byte[] data = new byte[byteSize];

            for (int i = 0; i < (int)byteSize; i++)
            {
                data[i] = machineCode[programAddress + i];
            }

            webAccessSettingTable.ReadFromBinaryCodes(data);
            programAddress = programAddress + (int)byteSize;
        }

        /// <summary>
        /// Same layout and size rule; the block is read into the ladder's FTP server list.
        /// </summary>
        public static void FTPServerListTableImp(InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, ILadder ladder)

        {
            IFTPServerListTable ftpServerListTable = ladder.FTPServerList;
            uint byteSize = GetTableByteSize((ulong)BitConverter.ToUInt32(machineCode, programAddress + 2) * 4 + 8, machineCode, programAddress);

            byte[] data = new byte[byteSize];

            for (int i = 0; i < (int)byteSize; i++)
            {
                data[i] = machineCode[programAddress + i];
            }

            ftpServerListTable.ReadFromBinaryCodes(data);
            programAddress = programAddress + (int)byteSize;
        }

        /// <summary>
        /// Same layout and size rule; the block is read into the ladder's FTP client settings.
        /// </summary>
        public static void FTPClientSettingTableImp(InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, ILadder ladder)

        {
            IFTPClientSettingTable ftpClientSettingsTable = ladder.FTPClientSetting;
            uint byteSize = GetTableByteSize((ulong)BitConverter.ToUInt32(machineCode, programAddress + 2) * 4 + 8, machineCode, programAddress);

            byte[] data = new byte[byteSize];

            for (int i = 0; i < (int)byteSize; i++)
            {
                data[i] = machineCode[programAddress + i];
            }

            ftpClientSettingsTable.ReadFromBinaryCodes(data);
            programAddress = programAddress + (int)byteSize;
        }

        /// <summary>
        /// Here the count is a 16-bit field at offset 2 and the header adds 4 bytes, so a count of
        /// 3 gives 16 bytes.
        /// </summary>
        public static void RemoteBluetoothDeviceListTableImp(InstructionInfo instruction, ref int programAddress, ref int codeIndex,
            int offsetToInstCode, byte[] machineCode, ILadder ladder)
        {
            IRemoteBluetoothDeviceListTable remoteBluetoothDeviceListTable = ladder.RemoteBluetoothDeviceList;
            uint byteSize = GetTableByteSize(BitConverter.ToUInt16(machineCode, programAddress + 2) * 4u + 4u, machineCode, programAddress);
            byte[] data = new byte[byteSize];

            for (int i = 0; i < (int)byteSize; i++)
            {
                data[i] = machineCode[programAddress + i];
            }

            remoteBluetoothDeviceListTable.ReadFromBinaryCodes(data);
            programAddress = programAddress + (int)byteSize;
        }

        /// <summary>
        /// A 32-bit count with a 24-byte header, so a count of 2 gives 32 bytes.
        /// ReadFromBinaryCodes also receives the ladder and 0.
        /// </summary>
        public static void BACnetIPDataTableImp(InstructionInfo instruction, ref int programAddress, ref int codeIndex,
            int offsetToInstCode, byte[] machineCode, ILadder ladder)
        {
            IBACnetIPDataTable bACnetIPDataTableData = ladder.BACnetIPDataTableData;
            uint byteSize = GetTableByteSize((ulong)BitConverter.ToUInt32(machineCode, programAddress + 2) * 4 + 24, machineCode, programAddress);
            byte[] data = new byte[byteSize];

            for (int i = 0; i < (int)byteSize; i++)
            {
                data[i] = machineCode[programAddress + i];
            }

            bACnetIPDataTableData.ReadFromBinaryCodes(data, ladder, 0);
            programAddress = programAddress + (int)byteSize;
        }

        /// <summary>
        /// The usual 32-bit count at offset 2 with an 8-byte header; the block is read into the
        /// ladder's EtherNet/IP table.
        /// </summary>
        public static void EtherNetDataTableImp(InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, ILadder ladder)
        {
            IEtherNetIPDataTable eIPDataTableData = ladder.EtherNetIPDataTableData;
            uint byteSize = GetTableByteSize((ulong)BitConverter.ToUInt32(machineCode, programAddress + 2) * 4 + 8, machineCode, programAddress);
            byte[] data = new byte[byteSize];

            for (int i = 0; i < (int)byteSize; i++)
            {
                data[i] = machineCode[programAddress + i];
            }

            eIPDataTableData.ReadFromBinaryCodes(data);
            programAddress = programAddress + (int)byteSize;
        }

        /// <summary>
        /// The usual 32-bit count at offset 2 with an 8-byte header; the block is read into the
        /// ladder's CSV format table.
        /// </summary>
        public static void CSVFileFormatTableImp(InstructionInfo instruction, ref int programAddress, ref int codeIndex,
             int offsetToInstCode, byte[] machineCode, ILadder ladder)
        {
            ICSVFileFormatTable csvFileFormatTable = ladder.CSVFileFormatTable;
            uint byteSize = GetTableByteSize((ulong)BitConverter.ToUInt32(machineCode, programAddress + 2) * 4 + 8, machineCode, programAddress);
            byte[] data = new byte[byteSize];

            for (int i = 0; i < (int)byteSize; i++)
            {
                data[i] = machineCode[programAddress + i];
            }

            csvFileFormatTable.ReadFromBinaryCodes(data);
            programAddress = programAddress + (int)byteSize;
        }

        /// <summary>
        /// The header is 16 bytes here, so a count of 2 gives 24. Array.Copy copies the range
        /// GetTableByteSize has just checked.
        /// </summary>
        public static void MQTTTableImp(InstructionInfo instruction, ref int programAddress, ref int codeIndex,
            int offsetToInstCode, byte[] machineCode, ILadder ladder)
        {
            IMQTTTable packageHeader = ladder.MQTT;
            uint byteSize = GetTableByteSize((ulong)BitConverter.ToUInt32(machineCode, programAddress + 2) * 4 + 16, machineCode, programAddress);
            byte[] data = new byte[byteSize];
            Array.Copy(machineCode, programAddress, data, 0, byteSize);

            packageHeader.ReadFromBinaryCodes(data);
            programAddress = programAddress + (int)byteSize;
        }

        /// <summary>
        /// Unlike the other readers, this one fills a new PLCProtocolTable from the block and then
        /// passes it to SetPLCProtocolTable along with the ladder's protocol table list.
        /// </summary>
        public static void PLCProtocolTableImp(InstructionInfo instruction, ref int programAddress, ref int codeIndex,
            int offsetToInstCode, byte[] machineCode, ILadder ladder)
        {
            IPLCProtocolTable packageHeader = new PLCProtocolTable();
            uint byteSize = GetTableByteSize((ulong)BitConverter.ToUInt32(machineCode, programAddress + 2) * 4 + 8, machineCode, programAddress);
            byte[] data = new byte[byteSize];
            Array.Copy(machineCode, programAddress, data, 0, byteSize);

            packageHeader.ReadFromBinaryCodes(data);

            PLCProtocolTable.SetPLCProtocolTable(ladder.PLCProtocolTableList, packageHeader);
            programAddress = programAddress + (int)byteSize;
        }

        /// <summary>
        /// The usual 32-bit count with an 8-byte header; the block is read into the ladder's
        /// existing HTTPS table.
        /// </summary>
        public static void HttpsTableImp(InstructionInfo instruction, ref int programAddress, ref int codeIndex,
            int offsetToInstCode, byte[] machineCode, ILadder ladder)
        {
            IHttpsTable packageHeader = ladder.HttpsTableData;
            uint byteSize = GetTableByteSize((ulong)BitConverter.ToUInt32(machineCode, programAddress + 2) * 4 + 8, machineCode, programAddress);
            byte[] data = new byte[byteSize];
            Array.Copy(machineCode, programAddress, data, 0, byteSize);

            packageHeader.ReadFromBinaryCodes(data);
            programAddress = programAddress + (int)byteSize;
        }

    }
}
