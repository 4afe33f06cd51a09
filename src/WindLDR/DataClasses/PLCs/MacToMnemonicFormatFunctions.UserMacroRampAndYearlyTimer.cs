/*
 * Turns compiled ladder machine code back into mnemonic list rows for user macro calls and their
 * end marker, two ramp pulse instructions and a yearly calendar timer. Each decoder reads fixed
 * offsets and packed operands from the byte array. It appends a visible head row with the
 * instruction name, then operand rows (some hidden) in a fixed order. Finally it moves the
 * caller's address or index past the bytes it used, so the next decoder starts on the next
 * instruction. Operand text from plc.GetMnemonicOperand goes through the symbol table's
 * CheckAndAdd before display. YEARLYTimer hands its tail to ProcessDRandPulseYearlySetting and
 * ProcessYearlyTimerParameterData, which share its ref index and byte counter.
 */
namespace WindLDR.DataClasses.PLCs
{
    using System;
    using WindLDR.CommonInterfaces.LadderCompiler;
    using WindLDR.Globals.Enums;
    using System.Drawing;
    using WindLDR.CommonInterfaces.RungManagement;
    using WindLDR.Globals.Functions;

    internal partial class MacToMnemonicFormatFunctions
    {
        /// <summary>
        /// Decodes a macro call block that starts at index. The word at index+2 gives the block
        /// size, the word at +4 the macro number, the word at +6 the start relay and the byte at +8
        /// the operand count. Operands follow from index+10. It emits a UMACRO head holding the 10
        /// header bytes, then hidden rows for macro number, start relay and count, then one row per
        /// operand with its raw bytes. On return index and programAddress both hold the offset of
        /// the next block.
        /// </summary>
        public static void UserDefineMacro(IMnemonicList mnemonicList, InstructionInfo instructionInfo, WindLDR.CommonInterfaces.TagManager.ISymbolTable m_SymbolTable, ref int programAddress,
            ref int addOffset, ref int index, byte[] machineCode, PLC plc, ILadder ladder)
        {
            // The encoded number is turned into the internal number, which is the key used in
            // ladder.UserDefineMacroInfoList and in the hidden row below.
            int userMacroNo = WindLDR.DataClasses.UserDefineMacro.ConvertToInternalNo(BitConverter.ToUInt16(machineCode, index + 4));
            int startRelayDevice = BitConverter.ToUInt16(machineCode, index + 6);
            int noOfOperand = machineCode[index + 8];
            WindLDR.DataClasses.UserDefineMacro userDefineMacro = null;
            // Both arrays are sized by the count byte (0 to 255). With a count of zero they are
            // empty and both operand loops are skipped.
            short[] argSize = new short[noOfOperand];
            string[] opString = new string[noOfOperand];

            int[] argTypes = null;
            // When the ladder has no definition for this number, argTypes stays null and every
            // operand is decoded with AllDataTypes.
            if (ladder.UserDefineMacroInfoList.ContainsKey(userMacroNo))
            {
                userDefineMacro = (WindLDR.DataClasses.UserDefineMacro)ladder.GetUserDefineMacro(userMacroNo);
                argTypes = userDefineMacro.ArgumentDeviceType;
            }
            
            int startAddrOfOperand = 0;
            for (int i = 0; i < noOfOperand; i++)
            {
                EnumDataTypes tagDataType = EnumDataTypes.AllDataTypes;
                // The encoded operand count can exceed the length of the argument type list.
                // Operands beyond that list are decoded as ANY, as are unknown type codes.
                if (argTypes != null && i < argTypes.Length)
                {
                    switch (argTypes[i])
                    {
                        // Type codes 17 to 21 (UmacroDeviceType, as the argument dialog and the
                        // expansion give them) select WORD, INT, DWORD, LONG and REAL. Any other
                        // code leaves the type as ANY.
                        case 17:
                            tagDataType = EnumDataTypes.Word;
                            break;
                        case 18:
                            tagDataType = EnumDataTypes.Integer;
                            break;
                        case 20:
                            tagDataType = EnumDataTypes.Long;
                            break;
                        case 19:
                            tagDataType = EnumDataTypes.Double;
                            break;
                        case 21:
                            tagDataType = EnumDataTypes.Float;
                            break;
                    }
                }
                int opSize = 0;
                // Operands are packed back to back, and each one's size comes back through opSize.
                // For example, with sizes 2 and 4, the third operand is read at index+16.
                string strOperand = plc.GetMnemonicOperand(machineCode, index + 10 + startAddrOfOperand, ref opSize, (int)tagDataType);
                opString[i] = m_SymbolTable.CheckAndAdd(strOperand);
                argSize[i] = (short)opSize;
                startAddrOfOperand += argSize[i];
            }

            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), "UMACRO");
            // Copies only the fixed 10-byte header into the head row; operand bytes go into the
            // rows that follow.
            for (int iCode = 0; iCode < 10; iCode++)
            {
                mnemonic.SetMachineCode(iCode, machineCode[index + iCode]);
            }

            mnemonic.MachineCodeBytes = 10;
            mnemonicList.AddMnemonic(mnemonic);

            //added user define macro no
            mnemonic = new Mnemonic();
            mnemonic.Operand = userMacroNo.ToString();
            mnemonic.IsMnemonicVisible = false;
            mnemonicList.AddMnemonic(mnemonic);

            //added function code
            mnemonic = new Mnemonic();
            mnemonic.Operand = startRelayDevice.ToString();
            mnemonic.IsMnemonicVisible = false;
            mnemonicList.AddMnemonic(mnemonic);

            //Added noOfOperand
            mnemonic = new Mnemonic();
            mnemonic.Operand = noOfOperand.ToString();
            mnemonic.IsMnemonicVisible = false;
            mnemonicList.AddMnemonic(mnemonic);

            // This second pass re-reads each operand's bytes using the sizes kept in argSize.
            // operandOffset therefore advances exactly as startAddrOfOperand did in the first
            // pass.
            int operandOffset = 0;
            for (int i = 0; i < noOfOperand; i++)
            {
                mnemonic = new Mnemonic();
                mnemonic.Operand = opString[i];
                short opSize = argSize[i];
                for (int iCode = 0; iCode < opSize; iCode++)
                {
                    mnemonic.SetMachineCode(iCode, machineCode[index + 10 + operandOffset + iCode]);
                }
                mnemonic.MachineCodeBytes = opSize;
                mnemonicList.AddMnemonic(mnemonic);
                operandOffset += opSize;
            }
            // The size word counts 4-byte units after the 4-byte lead. A word of 5 gives 5*4+4 =
            // 24 bytes, so the next block starts at index+24.
            int intBlockSize = (BitConverter.ToUInt16(machineCode, index + 2) * 4) + 4;
            index = index + intBlockSize;
            programAddress = index;
        }

        /// <summary>
        /// Decodes the end marker of a macro. The word at index+4 is the macro number and the word
        /// at index+6 is the start coil. A UMEND head row holds the first 4 bytes, followed by
        /// hidden rows for the internal macro number and the start coil. Index and programAddress
        /// move past the block by the same size rule as the call.
        /// </summary>
        public static void UserDefineMacroEnd(IMnemonicList mnemonicList, InstructionInfo instructionInfo, WindLDR.CommonInterfaces.TagManager.ISymbolTable m_SymbolTable, ref int programAddress,
         ref int addOffset, ref int index, byte[] machineCode, PLC plc)
        {
            int userMacroNo = BitConverter.ToUInt16(machineCode, index + 4);
            int startCoil = BitConverter.ToUInt16(machineCode, index + 6);
            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), "UMEND");
            mnemonic.MachineCodeBytes = 4;

            for (int i = 0; i < mnemonic.MachineCodeBytes; i++)
            {
                mnemonic.SetMachineCode(i, machineCode[index + i]);
            }
            mnemonicList.AddMnemonic(mnemonic);

            mnemonic = new Mnemonic();
            // The raw number is read first and converted here, so the hidden operand holds the
            // same internal numbering that UserDefineMacro emits.
            int internalUserMacroNo = WindLDR.DataClasses.UserDefineMacro.ConvertToInternalNo(userMacroNo);
            mnemonic.Operand = internalUserMacroNo.ToString();
            mnemonic.IsMnemonicVisible = false;
            mnemonicList.AddMnemonic(mnemonic);

            mnemonic = new Mnemonic();
            mnemonic.Operand = startCoil.ToString();
            mnemonic.IsMnemonicVisible = false;
            mnemonicList.AddMnemonic(mnemonic);

            int intBlockSize = (BitConverter.ToUInt16(machineCode, index + 2) * 4) + 4;
            index = index + intBlockSize;
            programAddress = index;
        }

        /// <summary>
        /// Decodes the combined ramp instruction, using programAddress+offsetToInstCode as the
        /// base. Byte 0 selects the pulse pair. Offsets 4 and 8 hold 32-bit frequencies, 12 a
        /// 16-bit change time, 14 and 15 the X and Y flag bytes, and 16 and 20 the 32-bit presets.
        /// Three device operands start at 24. Here programAddress is itself the byte offset into
        /// machineCode; codeIndex is not read or changed.
        /// </summary>
        public static void RAMPLImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            // Builds a 32-bit value from 4 bytes in the word order set by IsEndianUpperWord. For
            // bytes 01 02 03 04, true gives 0x04030201 and false swaps the two 16-bit halves to
            // give 0x02010403.
            Func<byte[], int, int> GetOperand = (byteArray, arrayOffset) =>
                                {
                                    int retInt;
                                    byte[] valueBytes = new byte[4];
                                    Array.Copy(byteArray, arrayOffset, valueBytes, 0, valueBytes.Length);
                                    if (GlobalFunctions.IsEndianUpperWord)
                                    {
                                        retInt = (valueBytes[3] << 24) | (valueBytes[2] << 16) | (valueBytes[1] << 8) | valueBytes[0];
                                    }
                                    else
                                    {
                                        retInt = (valueBytes[1] << 24) | (valueBytes[0] << 16) | (valueBytes[3] << 8) | valueBytes[2];
                                    }
                                    return retInt;
                                };
            string pulseNumber = string.Empty;
            // Selector values 0 to 5 map to the six pulse pair labels; any other value is shown
            // like 0.
            switch (machineCode[programAddress + offsetToInstCode])
            {
                case 0:
                default:
                    pulseNumber = "12";
                    break;
                case 1:
                    pulseNumber = "13";
                    break;
                case 2:
                    pulseNumber = "14";
                    break;
                case 3:
                    pulseNumber = "23";
                    break;
                case 4:
                    pulseNumber = "24";
                    break;
                case 5:
                    pulseNumber = "34";
                    break;
            }
            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName, pulseNumber);
            mnemonic.MachineCodeBytes = instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);

            mnemonic = new Mnemonic();
            mnemonic.Operand = string.Format("Combined Steady pulse frequency {0}", GetOperand(machineCode, programAddress + offsetToInstCode + 4));
            mnemonicList.AddMnemonic(mnemonic);

            mnemonic = new Mnemonic();
            mnemonic.Operand = string.Format("Combined Initial pulse frequency {0}", GetOperand(machineCode, programAddress + offsetToInstCode + 8));
            mnemonicList.AddMnemonic(mnemonic);

            mnemonic = new Mnemonic();
            mnemonic.Operand = string.Format("Frequency change time {0}", BitConverter.ToUInt16(machineCode, programAddress + offsetToInstCode + 12));
            mnemonicList.AddMnemonic(mnemonic);

            mnemonic = new Mnemonic();
            // Bit 2 (mask 4) of the X flag byte chooses Dual over Single; other bits of the byte
            // are not shown.
            if ((machineCode[programAddress + offsetToInstCode + 14] & 4) > 0)
            {
                mnemonic.Operand = "X-axis Reversible control enable Dual";
            }
            else
            {
                mnemonic.Operand = "X-axis Reversible control enable Single";
            }
            mnemonicList.AddMnemonic(mnemonic);

            // This row is fixed text and is not read from any byte.
            mnemonic = new Mnemonic();
            mnemonic.Operand = "X-axis Absolute Position Mode Enabled";
            mnemonicList.AddMnemonic(mnemonic);

            mnemonic = new Mnemonic();
            mnemonic.Operand = string.Format("X-axis Preset Value {0}", GetOperand(machineCode, programAddress + offsetToInstCode + 16));
            mnemonicList.AddMnemonic(mnemonic);

            mnemonic = new Mnemonic();
            // The Y axis uses the same bit 2 test on the byte at offset 15.
            if ((machineCode[programAddress + offsetToInstCode + 15] & 4) > 0)
            {
                mnemonic.Operand = "Y-axis Reversible control enable Dual";
            }
            else
            {
                mnemonic.Operand = "Y-axis Reversible control enable Single";
            }
            mnemonicList.AddMnemonic(mnemonic);

            mnemonic = new Mnemonic();
            mnemonic.Operand = "Y-axis Absolute Position Mode Enabled";
            mnemonicList.AddMnemonic(mnemonic);

            mnemonic = new Mnemonic();
            mnemonic.Operand = string.Format("Y-axis Preset Value {0}", GetOperand(machineCode, programAddress + offsetToInstCode + 20));
            mnemonicList.AddMnemonic(mnemonic);

            int mcodeSize = 0;
            // The first device operand is decoded with type 0 and the next two with 255. Each
            // start offset adds the sizes reported so far, so the operands lie back to back after
            // offset 24.
            string operand = plc.GetMnemonicOperand(machineCode, programAddress + offsetToInstCode + 24, ref mcodeSize, 0);
            operand = plc.SymbolTable.CheckAndAdd(operand);
            // The three operand rows take points programAddress+1, +2 and +3, one per operand.
            mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, operand);
            mnemonicList.AddMnemonic(mnemonic);

            int totalOperandSize = mcodeSize;
            mcodeSize = 0;
            operand = plc.GetMnemonicOperand(machineCode, programAddress + offsetToInstCode + 24 + totalOperandSize, ref mcodeSize, 255);
            operand = plc.SymbolTable.CheckAndAdd(operand);
            mnemonic = new Mnemonic(new Point(programAddress + 2, 0), string.Empty, operand);
            mnemonicList.AddMnemonic(mnemonic);

            totalOperandSize += mcodeSize;
            mcodeSize = 0;
            operand = plc.GetMnemonicOperand(machineCode, programAddress + offsetToInstCode + 24 + totalOperandSize, ref mcodeSize, 255);
            operand = plc.SymbolTable.CheckAndAdd(operand);
            mnemonic = new Mnemonic(new Point(programAddress + 3, 0), string.Empty, operand);
            mnemonicList.AddMnemonic(mnemonic);

            // Pads the 30 fixed bytes plus the operand bytes up to a multiple of 4. With operands
            // of 5 bytes, 35 % 4 = 3 and the pad is 1, so the address advances 36. With 6 bytes,
            // mod is 0 and (4-0)%4 keeps the pad at 0.
            int mod = ((30 + totalOperandSize) % 4);
            totalOperandSize = totalOperandSize + ((4 - mod) % 4);

            programAddress = programAddress + (30 + totalOperandSize);
        }


        /// <summary>
        /// Decodes the yearly timer starting at codeIndex. It emits the head row with
        /// MachineCodeSize bytes, three device operands, the parameter count byte, and the Data
        /// Register / Pulse Output byte. A hidden copy of the count follows, then one block of rows
        /// per parameter. codeIndex moves with every byte read. totalMCodeAdded sums the same bytes
        /// and is added to programAddress at the end.
        /// </summary>
        public static void YEARLYTimer(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int totalMCodeAdded = 0;
            int j;
            IMnemonic mnemonic;
            mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName);
            for (j = 0; j < instruction.MachineCodeSize; j++)
            {
                mnemonic.SetMachineCode(j, machineCode[codeIndex + j]);
            }
            mnemonic.MachineCodeBytes = instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);
            totalMCodeAdded += instruction.MachineCodeSize;
            codeIndex = codeIndex + (instruction.MachineCodeSize);

            int optionalOperandFlag = 0;

            // The first operand is decoded with type 0 and the other two with 255; the reported
            // size goes into optionalOperandFlag.
            for (int i = 0; i < 3; i++)
            {
                optionalOperandFlag = 0;
                string operand = string.Empty;
                if (i == 0)
                {
                    operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref optionalOperandFlag, 0);
                }
                else
                {
                    operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref optionalOperandFlag, 255);
                }
                // An empty S1 or S2 goes down as FF FF (the encoder's empty slot) and comes back empty.
                operand = i < 2 && machineCode[codeIndex] == 0xFF && machineCode[codeIndex + 1] == 0xFF ? string.Empty : plc.SymbolTable.CheckAndAdd(operand);
                mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, operand);
                // Copies the operand's bytes one by one, advancing codeIndex each time, so the row
                // holds exactly the bytes the operand decoder reported.
                for (j = 0; j < optionalOperandFlag; j++)
                {
                    mnemonic.SetMachineCode(j, machineCode[codeIndex]);
                    codeIndex = codeIndex + 1;
                }
                mnemonic.MachineCodeBytes = (short)optionalOperandFlag;
                mnemonicList.AddMnemonic(mnemonic);
                totalMCodeAdded += optionalOperandFlag;
            }

            // A single byte, so the count ranges from 0 to 255 and drives the loop in
            // ProcessYearlyTimerParameterData.
            int numberOfParameter = machineCode[codeIndex];
            // The count is registered with the symbol table, but the row below shows the plain
            // number, not the returned text.
            plc.SymbolTable.CheckAndAdd(numberOfParameter.ToString());
            mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, numberOfParameter.ToString());
            mnemonic.SetMachineCode(0, machineCode[codeIndex]);
            mnemonic.MachineCodeBytes = 1;
            codeIndex = codeIndex + 1;
            mnemonicList.AddMnemonic(mnemonic);
            totalMCodeAdded++;
            // The next byte is passed as decimal text. The helper only builds rows, so codeIndex
            // and the byte total are advanced here.
            ProcessDRandPulseYearlySetting(mnemonicList, machineCode[codeIndex].ToString(), ref programAddress);
            codeIndex = codeIndex + 1;
            totalMCodeAdded++;
            // The listing's unseen parameter count after "Pulse Output" (YearlyTimer.AppendMnemonic).
            mnemonicList.AddMnemonic(new Mnemonic(new Point(programAddress + 1, 0), string.Empty, numberOfParameter.ToString()) { MachineCodeBytes = 0, IsMnemonicVisible = false });
            // The shared codeIndex and totalMCodeAdded continue through every parameter block, so
            // the total below covers them.
            ProcessYearlyTimerParameterData(
                                                mnemonicList,
                                                machineCode,
                                                ref codeIndex,
                                                ref totalMCodeAdded,
                                                numberOfParameter,
                                                new System.Drawing.Point(programAddress + 1, 0));

            programAddress = programAddress + (totalMCodeAdded);
        }

        /// <summary>
        /// Splits one byte into the Data Register and Pulse Output rows. The first row carries the
        /// raw byte and the second carries none, so the byte is counted once. programAddress is
        /// only read, for the row point.
        /// </summary>
        public static void ProcessDRandPulseYearlySetting(
                                                IMnemonicList mnemonicList,
                                                string operandValue,
                                                ref int programAddress)
        {
            int conversiontFrom = 2;
            // The value's binary digits are parsed as a decimal number, then formatted to at least
            // two digits and indexed from the left. For 0 to 3, character 1 is bit 0 and character
            // 0 is bit 1. For example, "1" gives "01" (register Yes, pulse No) and "2" gives "10"
            // (register No, pulse Yes).
            int intOperandMask = Convert.ToInt32(Convert.ToString(Convert.ToInt32(operandValue), conversiontFrom));
            string strOperandMask = string.Format("{0:00}", intOperandMask);
            string displayMnemonic = "Data Register  ";
            if (strOperandMask[1] == '1')
            {
                displayMnemonic += "Yes";
            }
            else
            {
                displayMnemonic += "No";
            }
            IMnemonic compMnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, displayMnemonic);
            compMnemonic.MachineCodeBytes = 1;
            compMnemonic.SetMachineCode(0, Convert.ToByte(operandValue));
            mnemonicList.AddMnemonic(compMnemonic);

            displayMnemonic = "Pulse Output  ";
            if (strOperandMask[0] == '1')
            {
                displayMnemonic += "Yes";
            }
            else
            {
                displayMnemonic += "No";
            }

            compMnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, displayMnemonic);
            compMnemonic.MachineCodeBytes = 0;
            mnemonicList.AddMnemonic(compMnemonic);

        }


        /// <summary>
        /// Emits rows for each calendar parameter block, starting at codeIndex. Each block is 10
        /// bytes. The flags are at +0, a word at +2..+3, the ON day and value bytes at +4 and +5, a
        /// word at +6..+7, and the OFF day and value bytes at +8 and +9. codeIndex and addSize each
        /// grow by 2+2+1+1+2+1+1 = 10 per block. A count of zero emits nothing.
        /// </summary>
        public static void ProcessYearlyTimerParameterData(
                                                IMnemonicList mnemonicList,
                                                byte[] machineCode,
                                                ref int codeIndex,
                                                ref int addSize,
                                                int numberOfParameter,
                                                Point point)
        {
            for (int i = 1; i <= numberOfParameter; i++)
            {

                IMnemonic mnemonic = new Mnemonic(point, string.Empty, "Parameter " + i.ToString());
                mnemonic.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(mnemonic);

                int calendarSettings = machineCode[codeIndex];
                string settings = "Yearly  ";
                // Bit 0 of the flag byte marks Yearly and bit 1 marks Monthly. Only the Yearly row
                // carries the flag byte.
                if ((calendarSettings & 1) == 1)
                {
                    settings = settings + "Yes";
                }
                else
                {
                    settings = settings + "No";
                }

                mnemonic = new Mnemonic(point, string.Empty, settings);
                mnemonic.SetMachineCode(0, machineCode[codeIndex]);
                mnemonic.MachineCodeBytes = 1;
                mnemonicList.AddMnemonic(mnemonic);

                settings = "Monthly  ";
                if ((calendarSettings & 2) == 2)
                {
                    settings = settings + "Yes";
                }
                else
                {
                    settings = settings + "No";
                }
                mnemonic = new Mnemonic(point, string.Empty, settings);
                mnemonic.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(mnemonic);

                settings = "ON Settings  ";
                bool isDOWSetting = false;
                string ONSetting = string.Empty;
                // For the ON setting, bit 5 (EOM) is tested before bit 2 (DOW), and neither bit
                // set means Date. Only DOW makes the ON day byte show as weekday text.
                if ((calendarSettings & 32) == 32)
                {
                    ONSetting = ONSetting + "EOM";
                }
                else if ((calendarSettings & 4) == 4)
                {
                    isDOWSetting = true;
                    ONSetting = ONSetting + "DOW";
                }
                else
                {
                    ONSetting = ONSetting + "Date";
                }

                mnemonic = new Mnemonic(point, string.Empty, settings + ONSetting);
                mnemonic.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(mnemonic);

                settings = "OFF Settings  ";
                bool isDOW = false;
                string OffSetting = string.Empty;
                // For the OFF setting, both bits 3 and 4 (mask 24) mean EOM, bit 4 alone means On
                // Duration, bit 3 alone means DOW, and neither means Date. So flags 0x18, 0x10 and
                // 0x08 give EOM, On Duration and DOW.
                if ((calendarSettings & 24) == 24)
                {
                    OffSetting = OffSetting + "EOM";
                }
                else if ((calendarSettings & 16) == 16)
                {
                    OffSetting = OffSetting + "On Duration";
                }
                else if ((calendarSettings & 8) == 8)
                {
                    OffSetting = OffSetting + "DOW";
                    isDOW = true;
                }
                else
                {
                    OffSetting = OffSetting + "Date";
                }

                mnemonic = new Mnemonic(point, string.Empty, settings + OffSetting);
                mnemonic.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(mnemonic);
                // The listing's unseen ON duration after "On Duration" (YearlyTimer.AppendMnemonic): the OFF day byte, 8 bytes on.
                if (OffSetting == "On Duration") mnemonicList.AddMnemonic(new Mnemonic(point, string.Empty, machineCode[codeIndex + 8].ToString()) { MachineCodeBytes = 0, IsMnemonicVisible = false });

                // Skips the flag byte and the byte after it before reading the first word.
                codeIndex = codeIndex + 2;
                addSize = addSize + 2;
                // The byte at codeIndex+1 is the high byte, so bytes 34 12 give 0x1234 = 4660. The
                // high byte goes into machine code slot 0 and the low byte into slot 8.
                int intData = Convert.ToInt32(machineCode[codeIndex + 1] << 8 | machineCode[codeIndex]);
                mnemonic = new Mnemonic(point, string.Empty, intData.ToString());
                mnemonic.SetMachineCode(0, machineCode[codeIndex + 1]);
                mnemonic.SetMachineCode(8, machineCode[codeIndex]);
                mnemonicList.AddMnemonic(mnemonic);

                codeIndex = codeIndex + 2;
                addSize = addSize + 2;
                // The ON day byte is only read here. Its text is joined with the next byte's value
                // in the following row.
                intData = Convert.ToInt32(machineCode[codeIndex]);
                string days = string.Empty;
                if (isDOWSetting)
                {
                    days = ConvertNumberToDayOfWeekString(intData);
                }
                else
                {
                    days = intData.ToString();
                }

                codeIndex = codeIndex + 1;
                addSize = addSize + 1;
                intData = Convert.ToInt32(machineCode[codeIndex]);
                // The row shows the value byte (+5) followed by the day text from +4, and holds
                // both raw bytes.
                mnemonic = new Mnemonic(point, string.Empty, intData.ToString() + " " + days.ToString());
                mnemonic.SetMachineCode(0, machineCode[codeIndex - 1]);
                mnemonic.SetMachineCode(8, machineCode[codeIndex]);
                mnemonicList.AddMnemonic(mnemonic);

                codeIndex = codeIndex + 1;
                addSize = addSize + 1;
                // The second word uses the same high-byte-second order as the first.
                intData = Convert.ToInt32(machineCode[codeIndex + 1] << 8 | machineCode[codeIndex]);
                mnemonic = new Mnemonic(point, string.Empty, intData.ToString());
                mnemonic.SetMachineCode(0, machineCode[codeIndex + 1]);
                mnemonic.SetMachineCode(8, machineCode[codeIndex]);
                mnemonicList.AddMnemonic(mnemonic);

                codeIndex = codeIndex + 2;
                addSize = addSize + 2;

                intData = Convert.ToInt32(machineCode[codeIndex]);
                days = string.Empty;
                if (isDOW)
                {
                    days = ConvertNumberToDayOfWeekString(intData);
                }
                else
                {
                    days = intData.ToString();
                }

                codeIndex = codeIndex + 1;
                addSize = addSize + 1;
                intData = Convert.ToInt32(machineCode[codeIndex]);
                // With On Duration the value byte is left out and only the OFF day byte's number
                // is shown. That number was also emitted as the hidden row above.
                mnemonic = new Mnemonic(point, string.Empty, (OffSetting == "On Duration" ? string.Empty : intData.ToString()) + " " + days.ToString());
                mnemonic.SetMachineCode(0, machineCode[codeIndex - 1]);
                mnemonic.SetMachineCode(8, machineCode[codeIndex]);
                mnemonicList.AddMnemonic(mnemonic);
                codeIndex = codeIndex + 1;
                addSize = addSize + 1;
            }
        }

        /// <summary>
        /// Parses the number's binary digits as decimal and pads them to six characters. The top
        /// three characters and the bottom three are each parsed back from base 2 and handed to
        /// DateOfWeekNumber and DateOfWeekString. For example, 13 gives "1101", padded to "001101",
        /// so 1 goes to DateOfWeekNumber and 5 to DateOfWeekString.
        /// </summary>
        public static string ConvertNumberToDayOfWeekString(int number)
        {
            const int CONVERTION_BASE = 2;
            int intOperandMask = Convert.ToInt32(Convert.ToString(number, CONVERTION_BASE));
            string strOperandMask = intOperandMask.ToString("000000");
            string immediateWeekString = DateOfWeekNumber(Convert.ToInt32(strOperandMask.Substring(0, 3), CONVERTION_BASE));
            string immediateWeekString1 = strOperandMask.Substring(3);

            return immediateWeekString + DateOfWeekString(Convert.ToInt32(immediateWeekString1, 2));
        }



        /// <summary>
        /// Decodes the multi-step ramp instruction from codeIndex. The head row shows the device
        /// type byte at programAddress+offsetToInstCode+1. Next come NumberOfOperands-1 two-byte
        /// operands, the operation byte, a skipped byte, and the step count, start step and
        /// interrupt step (4 bytes). A 12-byte block follows for each step. programAddress advances
        /// by totalMCodeAdded.
        /// </summary>
        public static void ARAMP(IMnemonicList mnemonicList, InstructionInfo instruction,
                            ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int totalMCodeAdded = 0;
            int j;
            byte deviceType = machineCode[programAddress + offsetToInstCode + 1];

            string deviceDisplayStr = plc.SymbolTable.CheckAndAdd(deviceType.ToString());
            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName, deviceDisplayStr);
            for (j = 0; j < instruction.MachineCodeSize; j++)
            {
                mnemonic.SetMachineCode(j, machineCode[codeIndex + j]);
            }
            mnemonic.MachineCodeBytes = instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);
            totalMCodeAdded += instruction.MachineCodeSize;
            codeIndex = codeIndex + (instruction.MachineCodeSize);

            int operandSize = 0;
            // Each operand moves codeIndex by exactly 2 bytes. totalMCodeAdded instead adds the
            // size reported by the operand decoder.
            for (int i = 0; i < instruction.NumberOfOperands - 1; i++)
            {
                operandSize = 0;
                string operand = string.Empty;
                // The operand is decoded with type -1.
                operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref operandSize, -1);

                // An empty S3 goes down as FF FF and is listed "-", as the instruction lists it.
                if (machineCode[codeIndex] == 0xFF && machineCode[codeIndex + 1] == 0xFF)
                {
                    operand = "-";
                }
                else if (operand != string.Empty)
                {
                    operand = plc.SymbolTable.CheckAndAdd(operand);
                }
                mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, operand);

                for (j = 0; j < 2; j++)
                {
                    mnemonic.SetMachineCode(j, machineCode[codeIndex]);
                    codeIndex = codeIndex + 1;
                }
                mnemonic.MachineCodeBytes = 2;
                mnemonicList.AddMnemonic(mnemonic);
                totalMCodeAdded = totalMCodeAdded + operandSize;
            }

            // Bit 0 is the operation mode. Bits 2 and 3 (mask 12) give the reversible value: 4 is
            // Single, 8 is Dual, and 0 or 12 is Disable.
            byte operationData = machineCode[codeIndex];
            int operationMode = (operationData & 1);
            int reversibleDrive = operationData & 12;

            mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Operation Mode " + operationMode.ToString());
            mnemonic.SetMachineCode(0, machineCode[codeIndex]);
            mnemonic.MachineCodeBytes = 1;
            mnemonicList.AddMnemonic(mnemonic);

            mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Reversible Control Disable");
            mnemonic.MachineCodeBytes = 0;

            if (reversibleDrive == 4)
            {
                mnemonic.Operand = "Reversible Control Single";
            }
            else if (reversibleDrive == 8)
            {
                mnemonic.Operand = "Reversible Control Dual";
            }
            else
            {
                mnemonic.Operand = "Reversible Control Disable";
            }

            mnemonicList.AddMnemonic(mnemonic);

            // Counts the operation byte and the byte after it, which is not shown.
            totalMCodeAdded++;
            codeIndex = codeIndex + 1;
            totalMCodeAdded++;
            codeIndex = codeIndex + 1;

            int steps = machineCode[codeIndex];
            mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Steps " + steps.ToString());
            mnemonic.MachineCodeBytes = 1;
            mnemonic.SetMachineCode(0, machineCode[codeIndex]);
            mnemonicList.AddMnemonic(mnemonic);
            totalMCodeAdded++;
            codeIndex = codeIndex + 1;
            int startStep = machineCode[codeIndex];
            mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Start Step " + startStep.ToString());
            mnemonic.MachineCodeBytes = 1;
            mnemonic.SetMachineCode(0, machineCode[codeIndex]);
            mnemonicList.AddMnemonic(mnemonic);
            totalMCodeAdded++;

            codeIndex = codeIndex + 1;
            int interruptStep = machineCode[codeIndex];
            mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Interrupt Step " + interruptStep.ToString());
            mnemonic.MachineCodeBytes = 4;
            mnemonic.SetMachineCode(0, machineCode[codeIndex]);
            mnemonicList.AddMnemonic(mnemonic);
            totalMCodeAdded += 1 + 2; //total interrupt bytes is 4
            // The index stops on the last of the 4 interrupt bytes. The first step's leading
            // increment consumes it.
            codeIndex = codeIndex + 1 + 2;

            for (int i = 1; i <= steps; i++)
            {

                // Each step starts by skipping one byte. After the first step, that byte is the
                // high byte of the previous step's Next Step word, which was read without
                // advancing.
                totalMCodeAdded++;
                codeIndex = codeIndex + 1;
                mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Step " + i.ToString());
                mnemonic.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(mnemonic);

                byte steadydata1 = machineCode[codeIndex];
                totalMCodeAdded++;
                codeIndex = codeIndex + 1;
                byte steadydata2 = machineCode[codeIndex];
                totalMCodeAdded++;
                codeIndex = codeIndex + 1;
                int steadyPulsefrequency = Convert.ToInt32(steadydata2 << 8 | steadydata1);
                mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Steady pulse frequency " + steadyPulsefrequency.ToString());
                mnemonic.SetMachineCode(0, steadydata1);
                mnemonic.SetMachineCode(1, steadydata2);
                mnemonicList.AddMnemonic(mnemonic);


                steadydata1 = machineCode[codeIndex];
                totalMCodeAdded++;
                codeIndex = codeIndex + 1;
                steadydata2 = machineCode[codeIndex];
                totalMCodeAdded++;
                codeIndex = codeIndex + 1;
                int changingTime = steadydata2 << 8 | steadydata1;
                mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Frequency change time " + changingTime.ToString());
                mnemonic.SetMachineCode(0, steadydata1);
                mnemonic.SetMachineCode(1, steadydata2);
                mnemonicList.AddMnemonic(mnemonic);

                // The 4 preset bytes are read to compute the value, then the index steps back 4
                // and they are copied into the row. Net advance is 4.
                byte[] presetData = new byte[4];
                int presetValue = 0;
                for (j = 0; j < 4; j++)
                {
                    presetData[j] = machineCode[codeIndex];
                    totalMCodeAdded++;
                    codeIndex = codeIndex + 1;
                }
                // Uses the same word order rule as RAMPL's GetOperand.
                if (GlobalFunctions.IsEndianUpperWord)
                {
                    presetValue = (presetData[3] << 24) | (presetData[2] << 16) | (presetData[1] << 8) | presetData[0];
                }
                else
                {
                    presetValue = (presetData[1] << 24) | (presetData[0] << 16) | (presetData[3] << 8) | presetData[2];
                }

                totalMCodeAdded -= 4;
                codeIndex = codeIndex - 4;

                mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Preset value " + presetValue.ToString());
                mnemonic.MachineCodeBytes = 4;
                plc.SymbolTable.CheckAndAdd(presetValue.ToString());
                for (j = 0; j < 4; j++)
                {
                    mnemonic.SetMachineCode(j, machineCode[codeIndex + j]);
                }
                mnemonicList.AddMnemonic(mnemonic);
                codeIndex = codeIndex + 4;
                totalMCodeAdded += 4;


                steadydata1 = machineCode[codeIndex];
                totalMCodeAdded++;
                codeIndex = codeIndex + 1;
                steadydata2 = machineCode[codeIndex];
                totalMCodeAdded++;
                codeIndex = codeIndex + 1;
                int DriveDirection = steadydata2 << 8 | steadydata1;
                IMnemonic mnemonic1 = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Direction Forward");
                IMnemonic mnemonic2 = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Acceleration First");
                // The direction word gives 1 for Reverse, 2 for Acceleration Later and 3 for both.
                // Zero or any other value keeps Forward and First.
                if (DriveDirection == 1)
                {
                    mnemonic1.Operand = "Direction Reverse";
                }
                else if (DriveDirection == 2)
                {
                    mnemonic2.Operand = "Acceleration Later";
                }
                else if (DriveDirection == 3)
                {
                    mnemonic2.Operand = "Acceleration Later";
                    mnemonic1.Operand = "Direction Reverse";
                }

                // Without reversible control the direction shows "-", as the instruction lists it.
                if (reversibleDrive == 0)
                {
                    mnemonic1.Operand = "Direction -";
                }

                // Convert.ToByte throws OverflowException if the direction word is above 255.
                mnemonic1.SetMachineCode(0, Convert.ToByte(DriveDirection));
                mnemonicList.AddMnemonic(mnemonic1);
                mnemonic2.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(mnemonic2);

                steadydata1 = machineCode[codeIndex];
                totalMCodeAdded++;
                codeIndex = codeIndex + 1;
                steadydata2 = machineCode[codeIndex];
                // The high byte is read in place; the next step's skip, or the final increment
                // below, moves past it.
                int intSteadyData4 = steadydata2 << 8 | steadydata1;
                mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Next Step " + intSteadyData4.ToString());
                mnemonic.SetMachineCode(0, steadydata1);
                mnemonic.SetMachineCode(1, steadydata2);
                mnemonicList.AddMnemonic(mnemonic);
            }

            // Consumes the last step's Next Step high byte. With zero steps it consumes the fourth
            // interrupt byte instead.
            totalMCodeAdded++;
            codeIndex = codeIndex + 1;
            programAddress = programAddress + (totalMCodeAdded);
        }
    }
}
