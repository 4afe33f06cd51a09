/*
 * Turns the operand lines of several FC6A ladder instructions (logging and TRACE, WKTIM, WKTBL,
 * ARAMP, XYFS and the macro-type group) into machine-code bytes stored on each mnemonic of an
 * IMnemonicList. Each Process...Operand method starts at a command mnemonic and walks the operand
 * lines after it. It writes bytes with SetMachineCode, sets each line's MachineCodeBytes, and adds
 * operand allocations through helper.ProcessAllocationNumber, keeping a running byte total. All of
 * them except the macro method pass that total to SetJumpSize, which pads it to whole 4-byte units
 * with AppendDummyData and writes the unit count into bytes 2–3 of the command line. Those methods
 * return how many lines past the command they consumed, so the caller can skip over them.
 */
using System;
using System.Linq;
using System.Text;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Functions;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using System.IO;

namespace WindLDR.DataClasses.PLCs
{
    public partial class FC6ABinaryCodeGenerator : BinaryCodeGeneratorBase
    {
        #region "Logging"

        /// <summary>
        /// Encodes a logging command and its lines in a fixed order: header, LOGDIR folder, two
        /// LSELAL allocations, LOG_DPN item count, an optional block of output options, then the
        /// logged items. nJumpSize totals every byte emitted and is rounded up to a multiple of 4
        /// before SetJumpSize stores it. The return value is the offset of the last consumed line
        /// from commandIndex.
        /// </summary>
        public override int ProcessLoggingInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            // nCommandIndex walks forward over the operand lines, while commandIndex stays on the
            // command line that receives the jump size and the flag bits in byte 5.
            int nCommandIndex = commandIndex;

            // The 2 counted here and the 2 added under "WR Common" make a 4-byte header before
            // LOGDIR's 8 bytes are added.
            int nJumpSize = 2;

            int nTemp = 0;
            IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
            string instIndex = string.Empty;
            // The command text selects the instruction index written later into byte 1 of the
            // LOG_DPN line: 1360 for TRACE, 1359 for any other command routed here.
            if (mnemonic.MnemonicCommand.Equals("TRACE"))
            {
                instIndex = GlobalFunctions.GetNumberOfInstructionIndex(1360);
            }
            else
            {
                instIndex = GlobalFunctions.GetNumberOfInstructionIndex(1359);
            }

            //  WR Common
            nCommandIndex++;
            nJumpSize += 2;

            //  LOGDIR
            nJumpSize = ProccessFolderNameForLogging(mnemonicList, nCommandIndex, nJumpSize);
            // LOGDIR takes one line and exactly 8 counted bytes; move on to the first LSELAL line.
            nCommandIndex++;

            // LSELAL
            for (int nSelValue = 0; nSelValue < 2; nSelValue++)
            {
                // Each pass adds the size helper reports for selector offset 0, then offset 1,
                // from the same base line; the index then steps past both lines at once.
                nJumpSize += helper.ProcessAllocationNumber(mnemonicList, nCommandIndex, nSelValue, 4/* to solve compilation warning */);
            }
            nCommandIndex += 2;

            //  LOG_DPN
            IMnemonic operand = null;
            // The LOG_DPN operand is the number of logged items, and it is reused below as the
            // loop count for ProceessLoggingSetting.
            operand = mnemonicList.GetMnemonic(nCommandIndex);
            int value = 0;
            if (!string.IsNullOrEmpty(operand.Operand))
            {
                // An empty operand leaves the count at 0, so no item lines are processed later.
                value = Convert.ToInt32(operand.Operand);
            }

            // Writing the parsed number back normalises the text, so "007" becomes "7".
            operand.Operand = value.ToString();

            // Byte 0 holds the item count; Convert.ToByte throws OverflowException for counts
            // above 255.
            operand.SetMachineCode(0, Convert.ToByte(operand.Operand));

            if (instIndex.Length !=0)
            {
                // Byte 1 holds the selected instruction index, but only when that string is
                // non-empty.
                operand.SetMachineCode(1, Convert.ToByte(instIndex));
            }

            // LOG_DPN adds 2 bytes to the total.
            nJumpSize += 2;

            //Deciding the advanced Option
            if (mnemonicList.GetMnemonic(nCommandIndex + 1).Operand == "Option")
            {
                // The option block exists only when the line after LOG_DPN reads "Option"; without
                // it nCommandIndex stays on LOG_DPN. optionFlag records whether any option differs
                // from its default, and if it stays false the block's bytes are all dropped.
                bool optionFlag = false;
                byte temp = 0;

                // Move onto the "Option" marker line, which contributes no bytes of its own.
                mnemonicList.GetMnemonic(nCommandIndex = nCommandIndex + 1).MachineCodeBytes = 0;
                // The option lines follow: byte 5's low nibble 0x04, which the reader (LoggingImp) tests before it reads them.
                mnemonic.SetMachineCode(5, (byte)(mnemonic.GetMachineCode(5) | 0x04));

                //Advanced Header
                bool blIsAdvancedSelect = false;
                // The advanced header byte is 1 for "Advanced" and 0 otherwise. "Advanced" also
                // forces optionFlag, so the advanced fields below are never dropped by the else
                // branch at the end.
                IMnemonic operndM1060 = mnemonicList.GetMnemonic(nCommandIndex = nCommandIndex + 1);
                if (operndM1060.Operand == "Advanced")
                {
                    operndM1060.SetMachineCode(0, 0x01);
                    optionFlag = blIsAdvancedSelect = true;
                }
                else
                {
                    operndM1060.SetMachineCode(0, 0x00);
                }
                operndM1060.MachineCodeBytes = 1;


                // A number on this line goes into byte 0 and marks the options as used; "-" stores
                // 0 and leaves optionFlag unchanged.
                IMnemonic o1070 = mnemonicList.GetMnemonic(nCommandIndex = nCommandIndex + 1);
                if (o1070.Operand != "-")
                {
                    o1070.SetMachineCode(0, Convert.ToByte(o1070.Operand));
                    optionFlag = true;
                }
                else
                {
                    o1070.SetMachineCode(0, 00);
                }
                o1070.MachineCodeBytes = 1;

                // The advanced lines are read only when "Advanced" was chosen; otherwise
                // nCommandIndex goes straight to the output-format line.
                if (blIsAdvancedSelect)
                {
                    // LOGFIL
                    nJumpSize = ProcessFileNameForLogging(mnemonicList, ++nCommandIndex, nJumpSize);

                    //ADOPT
                    temp = 0;
                    // The ADOPT line carries one flag byte built from the ADOPT, TYPE, D and X
                    // lines, and it is written only after all four are read. Example: ADOPT set,
                    // TYPE "YY+MM+DD", D set and X "-" gives 0x10|0x06|0x20 = 0x36.
                    IMnemonic operandADOPT = mnemonicList.GetMnemonic(++nCommandIndex);
                    operandADOPT.MachineCodeBytes = 0;
                    if (operandADOPT.Operand != "-")
                    {
                        temp = (byte)(temp | 0x10); //Bit = 10000
                    }

                    //TYPE
                    IMnemonic operandTYPE = mnemonicList.GetMnemonic(++nCommandIndex);
                    operandTYPE.MachineCodeBytes = 0;
                    // Each added date part raises the TYPE code by 0x02, from 0x02 for "YY" to
                    // 0x0c for all six parts. Any other text leaves these bits clear, and the TYPE
                    // line itself emits nothing.
                    if (operandTYPE.Operand == "YY")
                    {
                        temp = (byte)(temp | 0x02);
                    }
                    else if (operandTYPE.Operand == "YY+MM")
                    {
                        temp = (byte)(temp | 0x04);
                    }
                    else if (operandTYPE.Operand == "YY+MM+DD")
                    {
                        temp = (byte)(temp | 0x06);
                    }
                    else if (operandTYPE.Operand == "YY+MM+DD+HH")
                    {
                        temp = (byte)(temp | 0x08);
                    }
                    else if (operandTYPE.Operand == "YY+MM+DD+HH+MM")
                    {
                        temp = (byte)(temp | 0x0a);
                    }
                    else if (operandTYPE.Operand == "YY+MM+DD+HH+MM+SS")
                    {
                        temp = (byte)(temp | 0x0c);
                    }

                    //DECIDE'D'
                    IMnemonic operandD = mnemonicList.GetMnemonic(++nCommandIndex);

                    // A D operand sets bit 0x20 and adds its own allocation bytes; "-" makes the D
                    // line emit nothing.
                    if (operandD.Operand != "-")
                    {
                        temp = (byte)(temp | 0x20); //Bit = 100000
                        nJumpSize += helper.ProcessAllocationNumber(mnemonicList, nCommandIndex, 0, 4/* to solve compilation warning */);
                    }
                    else
                    {
                        operandD.MachineCodeBytes = 0;
                    }

                    //DECIDE'x'
                    IMnemonic operandX = mnemonicList.GetMnemonic(++nCommandIndex);

                    // An X operand sets bit 0x01 and adds its allocation bytes; "-" makes the line
                    // emit nothing.
                    if (operandX.Operand != "-")
                    {
                        temp = (byte)(temp | 0x01);
                        nJumpSize += helper.ProcessAllocationNumber(mnemonicList, nCommandIndex, 0, 4/* to solve compilation warning */);

                    }
                    else
                    {
                        operandX.MachineCodeBytes = 0;
                    }

                    operandADOPT.SetMachineCode(0, temp);
                    operandADOPT.MachineCodeBytes = 1;
                    // This counts the single ADOPT flag byte just written.
                    nJumpSize++;

                    //STORNUMKind
                    IMnemonic operandSTURN = mnemonicList.GetMnemonic(++nCommandIndex);
                    // The first byte is the given number, or 5 when "-" is given; the second byte
                    // is always 0, so the field is 2 bytes.
                    if (operandSTURN.Operand != "-")
                    {
                        operandSTURN.SetMachineCode(0, Convert.ToByte(operandSTURN.Operand));
                    }
                    else
                    {
                        operandSTURN.SetMachineCode(0, 05);
                    }
                    operandSTURN.SetMachineCode(1, 00);
                    operandSTURN.MachineCodeBytes = 2;
                    nJumpSize +=2;

                    //[Integer LOWER WORD / Operand Selection] (an empty one FF FF, as the reader, LoggingImp, takes it)
                    if (mnemonicList.GetMnemonic(nCommandIndex + 1).Operand == "-")
                    {
                        IMnemonic operandInteger = mnemonicList.GetMnemonic(++nCommandIndex);
                        operandInteger.SetMachineCode(0, 0xFF);
                        operandInteger.SetMachineCode(1, 0xFF);
                        operandInteger.MachineCodeBytes = 2; //2 Bytes
                        nJumpSize += 2;
                    }
                    else
                    {
                        nJumpSize += helper.ProcessAllocationNumber(mnemonicList, ++nCommandIndex, 0, 4/* to solve compilation warning */);
                    }

                    //[Upper limit of continued logging PiecesKind
                    IMnemonic operandKind = mnemonicList.GetMnemonic(++nCommandIndex);
                    // "No limit" is encoded as 0; any other text must parse to 0–255 for
                    // Convert.ToByte.
                    if (operandKind.Operand != "No limit")
                    {
                        operandKind.SetMachineCode(0, Convert.ToByte(operandKind.Operand));
                    }
                    else
                    {
                        operandKind.SetMachineCode(0, Convert.ToByte(0x00));
                    }
                    operandKind.MachineCodeBytes = 1; //1 Bytes
                    nJumpSize++;

                }
                //[Output File Format]
                IMnemonic operandOut = mnemonicList.GetMnemonic(++nCommandIndex);
                // Output format byte: 0 for "No output", 2 for "Output only first line of file",
                // and 1 for anything else. Only the first two choices count as a change for
                // optionFlag.
                if (operandOut.Operand == "No output")
                {
                    operandOut.SetMachineCode(0, 0x00);
                    optionFlag = true;
                }
                else if (operandOut.Operand == "Output only first line of file")
                {
                    operandOut.SetMachineCode(0, 0x02);
                    optionFlag = true;
                }
                else
                {
                    operandOut.SetMachineCode(0, 0x01);
                }
                operandOut.MachineCodeBytes = 1; //1 Bytes

                // temp is reused as the metacategory byte. It collects bits from this line, the
                // tag/comment line and the output-number line, and is written onto
                // metaCategoryOperand once all three are read.
                temp = 00;
                IMnemonic metaCategoryOperand = mnemonicList.GetMnemonic(++nCommandIndex);
                if(operandOut.Operand != "No output")
                {
                    // With "No output", neither this line nor the tag/comment line adds bits or
                    // sets optionFlag.
                    if (metaCategoryOperand.Operand == "For web page editor")
                    {
                        temp = (byte)(temp | 0x01); //Metacategory = X0X1
                        optionFlag = true;
                    }
                    else if (!metaCategoryOperand.Operand.Replace("Optional", string.Empty).Trim().Equals("\"Time\""))
                    {
                        optionFlag = true;
                    }
                }
                    

                // [Metacategory]
                IMnemonic metaCategoryTagCommentOperand = mnemonicList.GetMnemonic(++nCommandIndex);
                // The tag/comment line emits no bytes; its choice goes into bit 0x04 or 0x08 of
                // the metacategory byte.
                metaCategoryTagCommentOperand.MachineCodeBytes = 0;
                if (operandOut.Operand != "No output")
                {
                    if (metaCategoryTagCommentOperand.Operand == "Tag name")
                    {
                        temp = (byte)(temp | 0x04); //Metacategory =04X1
                        optionFlag = true;
                    }
                    else if (metaCategoryTagCommentOperand.Operand == "Comment")
                    {
                        temp = (byte)(temp | 0x08); //Metacategory = 08X1
                        optionFlag = true;
                    }
                }

                //Lo Bytes -> NOP
                IMnemonic charCode = mnemonicList.GetMnemonic(++nCommandIndex);
                // The character-code line emits no bytes; anything other than "ASCII" only marks
                // the options as used.
                if (charCode.Operand != "ASCII")
                {
                    optionFlag = true;
                }
                charCode.MachineCodeBytes = 0;

                IMnemonic outputNumber = mnemonicList.GetMnemonic(++nCommandIndex);
                // An output number sets bit 0x10 and adds its allocation bytes, whatever the
                // output format is.
                if (outputNumber.Operand != "-")
                {
                    temp = (byte)(temp | 0x10);
                    nJumpSize += helper.ProcessAllocationNumber(mnemonicList, nCommandIndex, 0, 4/* to solve compilation warning */);
                    optionFlag = true;
                }
                else
                {
                    outputNumber.MachineCodeBytes = 0;
                }

                // Example: "For web page editor" with "Tag name" and an output number gives
                // 0x01|0x04|0x10 = 0x15.
                metaCategoryOperand.SetMachineCode(0, temp);
                metaCategoryOperand.MachineCodeBytes = 1; //1 Bytes

                // temp is reused again, now as the flag byte of o1110's 2-byte field. Of the five
                // lines read from here, only o1110 "Enabled" marks the options as used.
                temp = 00;
                IMnemonic o1110 = mnemonicList.GetMnemonic(++nCommandIndex);
                if (o1110.Operand == "Enabled")
                {
                    temp = (byte)(temp | 0x80); //Lo-Byte = 10000000
                    optionFlag = true;
                }

                IMnemonic o1120 = mnemonicList.GetMnemonic(++nCommandIndex);
                o1120.MachineCodeBytes = 0;
                if (o1120.Operand == "No output date and time")
                {
                    temp = (byte)(temp | 0x08);
                }

                IMnemonic o1130 = mnemonicList.GetMnemonic(++nCommandIndex);
                o1130.MachineCodeBytes = 0;
                // Enabling o1130 sets two bits at once, 0x04 and 0x10.
                if (o1130.Operand == "Enabled")
                {
                    temp = (byte)(temp | 0x04);
                    temp = (byte)(temp | 0x10);
                }

                byte o1140Value = 00;
                IMnemonic o1140 = mnemonicList.GetMnemonic(++nCommandIndex);
                o1140.MachineCodeBytes = 0;
                // The separator byte is nonzero only when o1130 is "Enabled": 45 for the quoted
                // "-" choice and 47 for any other choice.
                if (o1130.Operand == "Enabled")
                {
                    if (o1140.Operand == "Use '-' (YYYY-MM-DD)")
                    {
                        o1140Value = 45; //45 is ascii value of '-'
                    }
                    else
                    {
                        o1140Value = 47; //47 is ascii value of '/'
                    }
                }

                IMnemonic o1150 = mnemonicList.GetMnemonic(++nCommandIndex);
                o1150.MachineCodeBytes = 0;
                if (o1150.Operand == "Add a space")
                {
                    temp = (byte)(temp | 0x02);
                }

                IMnemonic o1160 = mnemonicList.GetMnemonic(++nCommandIndex);
                o1160.MachineCodeBytes = 0;
                if (o1160.Operand == "Enclose with \"\"")
                {
                    temp = (byte)(temp | 0x01);
                }

                // Example: o1110 Enabled, o1130 Enabled with the "-" choice and "Add a space" give
                // flag byte 0x80|0x04|0x10|0x02 = 0x96 followed by separator 45.
                o1110.SetMachineCode(0, temp);
                o1110.SetMachineCode(1, o1140Value);
                o1110.MachineCodeBytes = 2;

                // When any option is used, byte 5 of the command gets 0x10 and the block is
                // counted: 1+1+1+1+2 = 6 bytes, plus 2 zero bytes appended to o1110, 8 in all.
                // Advanced fields were already added to nJumpSize as they were encoded.
                if (optionFlag)
                {
                    mnemonic.SetMachineCode(5, (byte)(mnemonic.GetMachineCode(5) | 0x10));
                    nJumpSize += operndM1060.MachineCodeBytes +
                                 o1070.MachineCodeBytes +
                                 operandOut.MachineCodeBytes +
                                 metaCategoryOperand.MachineCodeBytes + 
                                 o1110.MachineCodeBytes;
                    AppendDummyData(o1110);
                    nJumpSize += 2;
                }
                else
                { 
                    // Otherwise the five option fields emit nothing. "Advanced" always sets
                    // optionFlag, so this branch is reached only when the advanced fields were
                    // never read.
                    operndM1060.MachineCodeBytes = o1070.MachineCodeBytes = operandOut.MachineCodeBytes =
                        metaCategoryOperand.MachineCodeBytes = o1110.MachineCodeBytes = 0;
                }
            }

            // Move from the last header or option line to the first logged-item line.
            nCommandIndex++;

            //Processing log data items
            ProceessLoggingSetting(mnemonicList, ref nJumpSize, value, ref nCommandIndex);

            // These 2 bytes are counted here and attached to the line before nCommandIndex, which
            // is the last item's address line or, with no items, the last header or option line.
            nJumpSize += 2;

            mnemonicList.GetMnemonic(nCommandIndex - 1).MachineCodeBytes += 2;

            // Round nJumpSize up to a multiple of 4 and put the pad on that same last line; for
            // example 37 leaves 1, so 3 bytes are added to reach 40. Because of this, SetJumpSize
            // always sees remainder 0 from this method and adds no padding.
            nTemp = nJumpSize % 4;
            if (nTemp != 0)
            {
                short extraByte = (short)(4 - nTemp);
                mnemonicList.GetMnemonic(nCommandIndex - 1).MachineCodeBytes += extraByte;
                nJumpSize += extraByte;
            }
            // The offset passed and returned is that of the last consumed line, since
            // nCommandIndex already sits one past it.
            SetJumpSize(mnemonicList, commandIndex, nCommandIndex - 1 - commandIndex, nJumpSize);

            return (nCommandIndex - 1) - commandIndex;
        }
     
        /// <summary>
        /// Encodes noOfOperands logged items, each taking two lines: an operand line that gets its
        /// allocation plus a type byte and an address byte, and the following address line, which
        /// holds a number and emits nothing. mnemonicIndex advances by 2 per item and ends on the
        /// line after the last item.
        /// </summary>
        private void ProceessLoggingSetting(IMnemonicList mnemonicList, ref int jump_size, int noOfOperands, ref int mnemonicIndex)
        {
            for (int operandIndex = 0; operandIndex < noOfOperands; operandIndex++)
            {
                IMnemonic operandMnemonic = mnemonicList.GetMnemonic(mnemonicIndex);
                
                EnumOperandSettingDataType operandSettingType = ((Mnemonic)operandMnemonic).OperandSettingDataType;
                byte operandType = 0;
                byte operandAddress = 0;

                // The last argument of the allocation depends on substrings of the operand text:
                // "CP" or "TP" passes 5, "CC" or "TC" passes 4, anything else 0. Checks run in
                // that order, so text containing both "TP" and "CC" takes 5.
                if (operandMnemonic.Operand.Contains("CP") || operandMnemonic.Operand.Contains("TP"))
                {
                    jump_size += helper.ProcessAllocationNumber(mnemonicList, mnemonicIndex, 0, 5/* to solve compilation warning */);
                }
                else if (operandMnemonic.Operand.Contains("CC") || operandMnemonic.Operand.Contains("TC"))
                {
                    jump_size += helper.ProcessAllocationNumber(mnemonicList, mnemonicIndex, 0, 4/* to solve compilation warning */);
                }

                else
                {
                    jump_size += helper.ProcessAllocationNumber(mnemonicList, mnemonicIndex, 0, 0);
                }

                // The first item adds only its allocation size; every later item adds 2 more.
                if (operandIndex > 0)
                {
                    jump_size += 2;
                }

                mnemonicIndex++;
                // The address line must hold a number from 0 to 255, or Convert.ToByte throws.
                operandAddress = Convert.ToByte(mnemonicList.GetMnemonic(mnemonicIndex).Operand);

                // Known setting types map to dedicated log data-type values; every other type is
                // written as its own enum number.
                switch (operandSettingType)
                {
                    case EnumOperandSettingDataType.DataTypeBased_Number:
                        {
                            operandType = Convert.ToByte(EnumDataTypes.LogWord);
                            break;
                        }
                    case EnumOperandSettingDataType.DataTypeBasedBoth_Time:
                        {
                            operandType = Convert.ToByte(EnumDataTypes.LogTimer);
                            break;
                        }
                    case EnumOperandSettingDataType.DataTyped_Counter:
                        {
                            operandType = Convert.ToByte(EnumDataTypes.LogCounter);
                            break;
                        }
                    case EnumOperandSettingDataType.DataTypeBased_ASTERISK:
                        {
                            operandType = Convert.ToByte(EnumDataTypes.LogCPointer);
                            break;
                        }
                    case EnumOperandSettingDataType.DataTypeBasedBoth_DLetter:
                        {
                            operandType = Convert.ToByte(EnumDataTypes.LogDPointer);
                            break;
                        }
                    case EnumOperandSettingDataType.DataTypeBasedBoth_Bool:
                        {
                            operandType = Convert.ToByte(EnumDataTypes.LogBoolWrite);
                            break;
                        }
                    case EnumOperandSettingDataType.DataTypeBasedBoth_HexNum:
                        {
                            operandType = Convert.ToByte(EnumDataTypes.LogHexWrite);
                            break;
                        }
                    case EnumOperandSettingDataType.DataTypeBased_OctalNum:
                        {
                            operandType = Convert.ToByte(EnumDataTypes.LogOctWrite);
                            break;
                        }
                    case EnumOperandSettingDataType.DataTypeBased_FloatNum:
                        {
                            operandType = Convert.ToByte(EnumDataTypes.LogFloatWrite);
                            break;
                        }
                    // The DLOG dialog's own types (DEC(W) ... BIN(B)) by their number, which the reader gives back.
                    default:
                        operandType = (byte)operandSettingType;
                        break;
                }

                // The address line emits no bytes, because its value travels on the operand line.
                mnemonicList.GetMnemonic(mnemonicIndex).MachineCodeBytes = 0;
                mnemonicIndex++;

                // Type and address are appended after whatever the allocation wrote; for example,
                // if the allocation left 4 bytes, type goes to byte 4 and address to byte 5, and
                // the count becomes 6.
                int i = operandMnemonic.MachineCodeBytes;
                operandMnemonic.SetMachineCode(i, operandType);
                i = i + 1;
                operandMnemonic.SetMachineCode(i, operandAddress);

                int temp = operandMnemonic.MachineCodeBytes + 2;
                operandMnemonic.MachineCodeBytes = (short)temp;
            }
        }

        /// <summary>
        /// Process Folder name for Logging (LOGDIR)
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="nCommandIndex"></param>
        /// <param name="nJumpSize"></param>
        /// <returns></returns>
        private static int ProccessFolderNameForLogging(IMnemonicList mnemonicList, int nCommandIndex, int nJumpSize)
        {
            // The LOGDIR field is the ASCII form of the operand followed by zero bytes up to 8;
            // "LOG1" gives four characters and four zeros. Characters outside ASCII are encoded as
            // '?'.
            IMnemonic operand = mnemonicList.GetMnemonic(nCommandIndex);
            byte[] baString = new byte[8];
            baString = Encoding.ASCII.GetBytes(operand.Operand.ToString());

            for(int index = 0; index < baString.Length; index++)
            {
                operand.SetMachineCode(index, baString[index]);
            }

            int space = 8 - baString.Length;
            int n =  baString.Length;
            // Zeros are written from the end of the name until space reaches 8, which fills
            // exactly the positions the name left free.
            while(space < 8 && space > 0)
            {
                operand.SetMachineCode(n, 0x00);
                space++;
                n++;
            }
            nJumpSize += 8;
            // The counted size is fixed at 8 bytes, whatever the length of the name.
            operand.MachineCodeBytes = Convert.ToInt16(8);
            return nJumpSize;
        }

        /// <summary>
        /// Process File name for loggging (LOGFIL)
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="nCommandIndex"></param>
        /// <param name="nJumpSize"></param>
        /// <returns></returns>
        private int ProcessFileNameForLogging(IMnemonicList mnemonicList, int nCommandIndex, int nJumpSize)
        {
            IMnemonic operand = mnemonicList.GetMnemonic(nCommandIndex);
            // Path.GetFileNameWithoutExtension removes any directory and extension, so "DATA.csv"
            // is stored as "DATA".
            string fileName = System.IO.Path.GetFileNameWithoutExtension(operand.Operand);
            byte[] baString = Encoding.ASCII.GetBytes(fileName);
            // Layout: a length byte (characters plus 1 for the terminator), the characters, then a
            // 0 terminator. "DATA" gives 5, 'D','A','T','A', 0, which is 6 bytes.
            operand.SetMachineCode(0, (byte)(baString.Length+1));
            for (int index = 0; index < baString.Length; index++)
            {
                operand.SetMachineCode(index + 1, baString[index]);
            }
            operand.SetMachineCode(baString.Length + 1, 0x00);
            operand.MachineCodeBytes = (short)(baString.Length + 2);
            // The field size can be odd; the logging method's final rounding to 4 bytes accounts
            // for it.
            nJumpSize += operand.MachineCodeBytes;
            return nJumpSize;
        }
        #endregion

        /// <summary>
        /// Encodes WKTIM as a contact-selection byte plus four allocations at offsets 1–4. The
        /// total starts at 4 for the command, and 2 trailing bytes go on the fourth operand line.
        /// The method always consumes and returns 4 lines.
        /// </summary>
        public override int ProcessWKTIMTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int jumpSize = 4;

            IMnemonic operand = null;

            //Get Contact value 
            operand = mnemonicList.GetMnemonic(commandIndex);
            // The operand is parsed as a 16-bit number and stored as one byte at WKIT_SEL, so only
            // its low 8 bits remain.
            int contactValue = Convert.ToInt16(operand.Operand); /* 1 = A */
            operand.SetMachineCode((int)Mnemonic.CodeByte.WKIT_SEL, (byte)contactValue);

            //For Set , Reset, Rack , Reset
            for (int operandIndex = 0; operandIndex < 4; operandIndex++)
            {
                // Every one of the four offsets is allocated with helper.Timcnt.
                jumpSize += helper.ProcessAllocationNumber(mnemonicList, commandIndex, operandIndex + 1, helper.Timcnt);
            }

            // The 2 trailing bytes are placed on the last operand line and counted in the total.
            mnemonicList.GetMnemonic(commandIndex + 4).MachineCodeBytes += 2;
            jumpSize += 2;

            SetJumpSize(mnemonicList, commandIndex, 4, jumpSize);
            return 4;
        }

        /// <summary>
        /// WKTBL takes a variable number of operand lines: every line after the command whose
        /// MnemonicCommand is empty, up to the next command or the end of the list.
        /// </summary>
        public override int ProcessWKTBLTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int jumpSize = 4;
            int operandIndex;

            for (operandIndex = 1; commandIndex + operandIndex < mnemonicList.GetMnemonicCount() &&
			    mnemonicList.GetMnemonic(commandIndex + operandIndex).MnemonicCommand.Length == 0; ++operandIndex)
		    {
			    jumpSize += helper.ProcessAllocationNumber(mnemonicList, commandIndex, operandIndex, helper.Timcnt);
		    }

            // The loop leaves operandIndex one past the last operand; three operand lines stop it
            // at 4, and this brings it back to 3. With no operand lines it becomes 0, so the
            // trailing 2 bytes land on the command line itself.
            -- operandIndex;
		    // The operand count is stored in the WKBL_LENGTH byte; the byte cast keeps only its
		    // low 8 bits.
		    mnemonicList.GetMnemonic(commandIndex).SetMachineCode((int)Mnemonic.CodeByte.WKBL_LENGTH, (byte)operandIndex);
            mnemonicList.GetMnemonic(commandIndex + operandIndex).MachineCodeBytes += 2;
            jumpSize += 2;
	
		    SetJumpSize(mnemonicList, commandIndex, operandIndex, jumpSize);
		    return operandIndex;
        }

        /// <summary>
        /// Process A-RAMP Instruction
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandIndex"></param>
        /// <returns></returns>
        public override int ProcessARAMPInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            // i counts the lines consumed, with 1 for the command line itself, which is why i - 1
            // is returned and passed to SetJumpSize.
            int i = 0;
            int nCommandIndex = commandIndex;
            int nJumpSize = 0;
            
            IMnemonic operand = null;

            // RMPC = Contact Selection
            operand = mnemonicList.GetMnemonic(commandIndex);
            int value = Convert.ToUInt16(operand.Operand);
            // The contact selection is stored minus one, so "1" becomes 0. A value of 0 makes
            // Convert.ToByte(-1) throw OverflowException.
            operand.SetMachineCode(4, Convert.ToByte(value - 1));

            // RMPCN = cnt
            nCommandIndex++;
            i++;
    
            // Intervenation Operation Addressing + Next Step Address  + Number of steps
            nJumpSize += 3;

            // The 3 bytes counted above plus the settings tab's fixed 5 give 8 before the step
            // table.
            int mnemonicCountProcessed = 0;
            int noOfStepsValue = 0;
            // The settings tab reads four lines starting at nCommandIndex and returns the step
            // count that sizes the table tab.
            nJumpSize += this.ProcessARAMPSettingTab(mnemonicList, ref nCommandIndex, out noOfStepsValue, out mnemonicCountProcessed);
            i += mnemonicCountProcessed;
            mnemonicCountProcessed = 0;
            // The table adds 16 bytes per step, so 3 steps give 48.
            nJumpSize += this.ProcessARAMPTableTab(mnemonicList, ref nCommandIndex, noOfStepsValue, out mnemonicCountProcessed);
            i += mnemonicCountProcessed;

            // Five trailing allocations at offsets 0–4 from nCommandIndex follow the table. Any
            // allocation that returns size 0 is replaced on its line by the 2-byte filler FF FF.
            for (int j = 0; j < 5; j++)
            {
                int nAllocationSize = helper.ProcessAllocationNumber(mnemonicList, nCommandIndex, j, 4, -1);
                if (nAllocationSize == 0)
                {
                    //FC6A Does Not Support KDR. So Allocating Nop   S0 + b0
                    IMnemonic nopMnemonic = mnemonicList.GetMnemonic(nCommandIndex + j);
                    nopMnemonic.MachineCodeBytes = 2;
                    nopMnemonic.SetMachineCode(0, Convert.ToByte(0xFF));
                    nopMnemonic.SetMachineCode(1, Convert.ToByte(0xFF));
                    nAllocationSize = 2;
                }

                nJumpSize += nAllocationSize;
            }

            i += 5;

            // The last line counted by i gets 2 trailing bytes, matching the 2 added to nJumpSize.
            mnemonicList.GetMnemonic(commandIndex + i - 1).MachineCodeBytes += 2;
            nJumpSize += 2;

            // SetJumpSize pads by 2 when the total leaves remainder 2; remainders of 1 or 3 throw.
            SetJumpSize(mnemonicList, commandIndex, i - 1, nJumpSize);

            return i - 1;

        }

        /// <summary>
        /// Process ARAMP Instruction - Table Tab
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="returnCount"></param>
        /// <param name="noOfStepsValue"></param>
        /// <param name="noOfMnemonicsProcessed"></param>
        /// <returns></returns>
        private int ProcessARAMPTableTab(IMnemonicList mnemonicList, ref int returnCount, int noOfStepsValue, out int noOfMnemonicsProcessed)
        {
            noOfMnemonicsProcessed = 0;
            for (int step = 0; step < noOfStepsValue; step++)
            {
                returnCount++;
                noOfMnemonicsProcessed++;

                IMnemonic timerSteadyPulse = mnemonicList.GetMnemonic(returnCount);
                // The pulse line's count is set to 6; bytes 0–3 are written here.
                timerSteadyPulse.MachineCodeBytes = 6;
                // BitConverter gives low byte first on a little-endian host. The branch without
                // IsEndianUpperWord swaps the two 16-bit halves, so 0x00012345 is written as 01 00
                // 45 23 rather than 45 23 01 00.
                byte[] arr = BitConverter.GetBytes(Convert.ToInt32(timerSteadyPulse.Operand.Replace("Steady pulse frequency ", "")));
                if (GlobalFunctions.IsEndianUpperWord)
                {
                    timerSteadyPulse.SetMachineCode(0, arr[0]);
                    timerSteadyPulse.SetMachineCode(1, arr[1]);
                    timerSteadyPulse.SetMachineCode(2, arr[2]);
                    timerSteadyPulse.SetMachineCode(3, arr[3]);
                }
                else
                {
                    timerSteadyPulse.SetMachineCode(0, arr[2]);
                    timerSteadyPulse.SetMachineCode(1, arr[3]);
                    timerSteadyPulse.SetMachineCode(2, arr[0]);
                    timerSteadyPulse.SetMachineCode(3, arr[1]);
                }

                noOfMnemonicsProcessed++;

                returnCount++;
                IMnemonic FrequencyChangeTime = mnemonicList.GetMnemonic(returnCount);
                byte[] arrFrequencyChangeTime = BitConverter.GetBytes(Convert.ToInt32(FrequencyChangeTime.Operand.Replace("Frequency change time ","")));
                // Only the low two bytes of the frequency change time are written, so values above
                // 65535 lose their upper part.
                for (int j = 0; j < 2; j++)
                {
                    FrequencyChangeTime.SetMachineCode(j, arrFrequencyChangeTime[j]);
                }

                noOfMnemonicsProcessed++;

                returnCount++;
                IMnemonic presetValue = mnemonicList.GetMnemonic(returnCount);
                byte[] arrPresetValue = BitConverter.GetBytes(Convert.ToInt32(presetValue.Operand.Replace("Preset value ", "")));
                if (GlobalFunctions.IsEndianUpperWord)
                {
                    presetValue.SetMachineCode(0, arrPresetValue[0]);
                    presetValue.SetMachineCode(1, arrPresetValue[1]);
                    presetValue.SetMachineCode(2, arrPresetValue[2]);
                    presetValue.SetMachineCode(3, arrPresetValue[3]);
                }
                else
                {
                    presetValue.SetMachineCode(0, arrPresetValue[2]);
                    presetValue.SetMachineCode(1, arrPresetValue[3]);
                    presetValue.SetMachineCode(2, arrPresetValue[0]);
                    presetValue.SetMachineCode(3, arrPresetValue[1]);
                }

                noOfMnemonicsProcessed++;

                returnCount++;
                IMnemonic direction = mnemonicList.GetMnemonic(returnCount);
                string sDirection = direction.Operand;
                int nDirectionValue = 0;
                // Direction and trigger share one 2-byte field on the direction line: "Reverse"
                // adds 1 and "Later" adds 2, so both together give 3. The trigger line itself gets
                // no bytes here.
                if (sDirection.Contains("Reverse"))
                {
                    nDirectionValue = 1;
                }
                returnCount++;
                noOfMnemonicsProcessed++;
                string sTrigger = mnemonicList.GetMnemonic(returnCount).Operand;
                int nTriggerValue = 0;
                if (sTrigger.Contains("Later"))
                {
                    nTriggerValue = 2;
                }
                byte[] arrDirectionMnemonic = BitConverter.GetBytes(nDirectionValue + nTriggerValue);
                for (int j = 0; j < 2; j++)
                {
                    direction.SetMachineCode(j, arrDirectionMnemonic[j]);
                }

                noOfMnemonicsProcessed++;

                returnCount++;
                IMnemonic nextStepAddress = mnemonicList.GetMnemonic(returnCount);
                // The next-step address keeps only its low two bytes.
                byte[] bNextStep = BitConverter.GetBytes(Convert.ToInt32(nextStepAddress.Operand.Replace("Next Step ", "")));
                for (int j = 0; j < 2; j++)
                {
                    nextStepAddress.SetMachineCode(j, bNextStep[j]);
                }

                noOfMnemonicsProcessed++;

                returnCount++;
            }

            // The byte total is fixed at 16 per step, independent of what each line's count was
            // set to.
            return 16 * noOfStepsValue;
        }

        /// <summary>
        /// Process A-RAMP Instruction - Settings Tab
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="returnCount"></param>
        /// <param name="noOfStepsValue"></param>
        /// <param name="noOfMnemonicsProcessed">Number of Operands Processed</param>
        /// <returns></returns>
        private int ProcessARAMPSettingTab(IMnemonicList mnemonicList, ref int returnCount, out int noOfStepsValue, out int noOfMnemonicsProcessed)
        {
            // Reads four setting lines, advancing returnCount past each one and reporting 4 lines
            // processed. The returned byte total is fixed at 5 (1+1+1+2).
            noOfMnemonicsProcessed = 0;

            #region "Set Operation Mode"
            IMnemonic oRampMnemonic = mnemonicList.GetMnemonic(returnCount);
            oRampMnemonic.MachineCodeBytes = 1;
            string sOperationModeValue = oRampMnemonic.Operand;
            sOperationModeValue = sOperationModeValue.Replace("Reversible Control ", "");
            int nOperationModeValue = 0;
            // After "Reversible Control " is removed, "Single" maps to 0x04, "Dual" to 0x08, and
            // anything else to 0.
            switch (sOperationModeValue)
            {
                case "Single":
                    nOperationModeValue = 0x04;
                    break;
                case "Dual":
                    nOperationModeValue = 0x08;
                    break;
                default:
                    nOperationModeValue = 0x00;
                    break;
            }
            oRampMnemonic.SetMachineCode(0, Convert.ToByte(nOperationModeValue));
            noOfMnemonicsProcessed++;
            returnCount++;
            #endregion

            #region "Number of Steps"
            oRampMnemonic = mnemonicList.GetMnemonic(returnCount);
            oRampMnemonic.MachineCodeBytes = 1;
            string stretNoOfSteps = oRampMnemonic.Operand;
            stretNoOfSteps = stretNoOfSteps.Replace("Steps ", "");
            // The step count comes from text such as "Steps 3". It is also returned to drive the
            // table tab, and values above 255 throw at Convert.ToByte.
            noOfStepsValue = Convert.ToInt32(stretNoOfSteps);
            oRampMnemonic.SetMachineCode(0, Convert.ToByte(noOfStepsValue));
            noOfMnemonicsProcessed++;
            returnCount++;
            #endregion

            #region "Start Step"
            oRampMnemonic = mnemonicList.GetMnemonic(returnCount);
            oRampMnemonic.MachineCodeBytes = 1;
            int startStepNo = Convert.ToInt32(oRampMnemonic.Operand.Replace("Start Step ", ""));
            oRampMnemonic.SetMachineCode(0, Convert.ToByte(startStepNo));
            noOfMnemonicsProcessed++;
            returnCount++;
            #endregion

            #region " Intervenation Operation Step"
            oRampMnemonic = mnemonicList.GetMnemonic(returnCount);
            // The interrupt step counts 2 bytes, but only byte 0 is written here.
            oRampMnemonic.MachineCodeBytes = 2;
            int nInterventionStepNo = Convert.ToInt32(oRampMnemonic.Operand.Replace("Interrupt Step ", ""));
            oRampMnemonic.SetMachineCode(0, Convert.ToByte(nInterventionStepNo));
            noOfMnemonicsProcessed++;
            returnCount++;
            #endregion

            return 5;
        }

        /// <summary>
        /// jumpSize must be even: remainder 2 appends two zero bytes, remainder 0 adds nothing, and
        /// 1 or 3 throws. The unit count jumpSize/4 goes low byte then high byte into bytes 2–3 of
        /// the command line; for example 30 becomes 32, stored as 8, 0.
        /// </summary>
        private void SetJumpSize(IMnemonicList mnemonicList, int commandIndex, int lastOperandIndex, int jumpSize)
        {
            int extraByte = jumpSize % 4;

            IMnemonic targetMnemonic = null;
            switch (extraByte)
            {
                case 2:
                    jumpSize += extraByte;
                    targetMnemonic = mnemonicList.GetMnemonic(commandIndex + lastOperandIndex);
                    // If the last line carries no bytes, the pad goes on the line before it
                    // instead.
                    if (targetMnemonic.MachineCodeBytes <= 0)
                    {
                        targetMnemonic = mnemonicList.GetMnemonic(commandIndex + lastOperandIndex - 1);
                    }
                    AppendDummyData(targetMnemonic);
                    break;
                case 0:
                    // Avoid padding bytes
                    break;
                default:
                    throw new Exception("The value of JumpSize is incorrect in SetJumpSize.");
            }

            // Convert.ToUInt16 throws if the unit count exceeds 65535.
            ushort jump = Convert.ToUInt16(jumpSize / 4);

            IMnemonic args = mnemonicList.GetMnemonic(commandIndex);
            args.SetMachineCode(2, GlobalFunctions.LOWBYTE(jump));
            args.SetMachineCode(3, GlobalFunctions.HIBYTE(jump));
        }

        /// <summary>
        /// Encodes XYFS. The operand at offset 1 is allocated plainly, and every later operand line
        /// (counted as in WKTBL) is allocated with the extra value t1. The number of lines after
        /// the first, halved, is stored at FCST_TYPE.
        /// </summary>
        public override int ProcessXYFSTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int jumpSize = 4;

            //Read lower 4 bit value for moving different allocation block
            IMnemonic instructionMnemonic = mnemonicList.GetMnemonic(commandIndex);
            // 112 is 0x70, so t1 keeps bits 4–6 of the command's byte 5 and clears the rest.
            byte t1 = (byte)(instructionMnemonic.GetMachineCode(5) & 112);

            jumpSize += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 1, helper.Timcnt);

            int operandIndex = 2;
            for (int mnemonicListCount = mnemonicList.GetMnemonicCount();
                commandIndex + operandIndex < mnemonicListCount
                && mnemonicList.GetMnemonic(commandIndex + operandIndex).MnemonicCommand.Length == 0;
                ++operandIndex)
            {
                jumpSize += helper.ProcessAllocationNumber(mnemonicList, commandIndex, operandIndex, helper.Timcnt, t1);
            }

            --operandIndex;

            // Five operand lines give (5 - 1) / 2 = 2; an odd leftover line is dropped by the
            // integer division.
            instructionMnemonic.SetMachineCode((int)Mnemonic.CodeByte.FCST_TYPE, (byte)((operandIndex - 1) / 2));
            mnemonicList.GetMnemonic(commandIndex + operandIndex).MachineCodeBytes += 2;
            jumpSize += 2;

            SetJumpSize(mnemonicList, commandIndex, operandIndex, jumpSize);
            return operandIndex;
        }

        /// <summary>
        /// Writes fixed fields onto the command line according to nInstID and does not call
        /// SetJumpSize. It returns 0 except for 1290, which returns the base class's result.
        /// </summary>
        public override int ProcessMACROTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, int nInstID, bool isFC5A)
        {
            // 1050 and 1290-
            int jumpSize = 0;

            IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);

            int mch5 = mnemonic.GetMachineCode(5);
            switch (nInstID)
            {
                case 1050:
                    string macroID = mnemonic.Operand;
                    // For 1050 the operand must be a number from 0 to 255, stored at MCR_NUM.
                    mnemonic.SetMachineCode((int)Mnemonic.CodeByte.MCR_NUM, Convert.ToByte(macroID));
                    // "Macro code entry number" will be written into ladder file
                    // "Macro code nummber" will be written into macro-executed file.
                    break;
                case 1295:
                    // 1 WORD Output or Not Corresponding Backgroundo Option
                    if (GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType) ||
                            GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType))
                    {
                        // Brick and book cut-down models store a 16-bit backup operand field with
                        // a SysArea marker of 0xF000. Other models use a 32-bit field at bytes
                        // 16–19 with the marker 0xF0000000.
                        UInt16 copy;
                        if (mnemonic.GetRegisterData(0).Length != 0)
                        {
                            string exRegName = mnemonic.GetRegisterData(0);
                            copy = (ushort)GlobalFunctions.GetMonitorNumber(exRegName);

                            // With WindEdit 1.2, we can perform System recovery data.
                            // The "Backup operand recovery data" operands shows "o}".
                            // They are the same operandTypeEnum value.
                            if (EnumOperandTypes.SysArea == GlobalFunctions.GetOperandType(exRegName))
                            {
                                // For example, monitor number 0x0123 in the SysArea becomes
                                // 0xF123.
                                copy = (ushort)(copy | 0xF000);
                            } //if
                        }
                        else
                        {
                            copy = 0x0000;
                        }
                        mnemonic.SetMachineCode((int)Mnemonic.CodeByte.UPST_BACKUP_OPERAND, GlobalFunctions.LOWBYTE(copy));
                        mnemonic.SetMachineCode((int)Mnemonic.CodeByte.UPST_BACKUP_OPERAND + 1, GlobalFunctions.HIBYTE(copy));

                        if (mnemonic.GetRegisterData(1).Length != 0)
                        {
                            // The restore operand text is parsed as a 16-bit number; empty
                            // register data gives 0.
                            copy = Convert.ToUInt16(mnemonic.GetRegisterData(1));
                        }
                        else
                        {
                            copy = 0;
                        }
                        mnemonic.SetMachineCode((int)Mnemonic.CodeByte.UPST_RESTORE_OPERAND, GlobalFunctions.LOWBYTE(copy));
                        mnemonic.SetMachineCode((int)Mnemonic.CodeByte.UPST_RESTORE_OPERAND + 1, GlobalFunctions.HIBYTE(copy));
                    }
                    else
                    {
                        // Store the operand-types in binary code
                        uint copy;
                        ushort restoreCopy;

                        if (mnemonic.GetRegisterData(0).Length != 0)
                        {
                            string exRegName = mnemonic.GetRegisterData(0);
                            copy = (uint)GlobalFunctions.GetMonitorNumber(exRegName);

                            // With WindEdit 1.2, we can perform System recovery data.
                            // The "Backup operand recovery data" operands shows "o}".
                            // They are the same operandTypeEnum value.
                            if (EnumOperandTypes.SysArea == GlobalFunctions.GetOperandType(exRegName))
                            {
                                copy |= 0xf0000000;
                            } //if
                        }
                        else
                        {
                            copy = 0;
                        }

                        // BackupDLEM++ -> BackupDLEM+0                     
                        mnemonic.SetMachineCode(16, (byte)(copy & 0xff));          // The low-bit 8bits of backup operand  -> BackupDLEM+1
                        mnemonic.SetMachineCode(17, (byte)((copy & 0xff00) >> 8));     // The high-bit 8bits of backup operand -> BackupDLEM+2
                        // Bytes 18 and 19 carry the upper 16 bits, including the SysArea marker in
                        // the top nibble of byte 19.
                        mnemonic.SetMachineCode(18, (byte)((copy & 0xff0000) >> 16));
                        mnemonic.SetMachineCode(19, (byte)((copy & 0xff000000) >> 24));

                        if (mnemonic.GetRegisterData(1).Length != 0)
                        {
                            restoreCopy = Convert.ToUInt16(mnemonic.GetRegisterData(1));
                        }
                        else
                        {
                            restoreCopy = 0;
                        }
                        // The restore value occupies bytes 20–21, low byte first.
                        mnemonic.SetMachineCode(20, GlobalFunctions.LOWBYTE(restoreCopy));
                        mnemonic.SetMachineCode(21, GlobalFunctions.HIBYTE(restoreCopy));
                    }
                    break;

                case 1290:
                    // ANST: the base class's layout (the slot mask at byte 10, a module code per slot from 11),
                    // padded to whole 4-byte units, which the FC6A length word counts after the first 4 bytes.
                    jumpSize = base.ProcessMACROTypeInstructionOperand(mnemonicList, commandIndex, nInstID, isFC5A);
                    // Example: 13 bytes round up to 16, and byte 2 becomes (16 - 4) / 4 = 3.
                    mnemonic.MachineCodeBytes = (short)((mnemonic.MachineCodeBytes + 3) & ~3);
                    mnemonic.SetMachineCode(2, (byte)((mnemonic.MachineCodeBytes - 4) / 4));
                    break;
                // 1261, 1291–1294 and any other ID write nothing and return 0.
                case 1261:
                    break;
                // 1560-65 - Not Supported.
                case 1291:
                case 1292:
                case 1293:
                case 1294:
                    // This is not supported in our mnemonic.
                    break;
                default:
                    break;
            }
            return jumpSize;
        }

        /// <summary>
        /// Appends two zero bytes at the line's current end and raises its count by 2; callers add
        /// those 2 bytes to their own jump totals.
        /// </summary>
        private void AppendDummyData(IMnemonic mnemonic)
        {
            // This appends 0 into binary code.
            mnemonic.SetMachineCode(mnemonic.MachineCodeBytes, 0);
            mnemonic.SetMachineCode(mnemonic.MachineCodeBytes + 1, 0);
            // Add 2 bytes
            mnemonic.MachineCodeBytes += 2;
        }
    }
}
