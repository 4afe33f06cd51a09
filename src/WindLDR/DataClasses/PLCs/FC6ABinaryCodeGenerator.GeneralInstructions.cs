/*
 * Encodes the operands of a group of PLC instructions into machine code. Each method starts at the
 * instruction mnemonic at a given index and takes the mnemonics after it as operands, mostly by
 * calling helper.ProcessAllocationNumber with a data type and extension bits. The byte counts that
 * call returns are summed into a jump size. Most methods then add two bytes to the last operand
 * mnemonic, add the same two to the jump size, and pass the total to SetJumpSize. Each method
 * writes mode flags and counts straight into the machine-code bytes of the mnemonics in the shared
 * list. The returned integer is how many following mnemonics the instruction took as operands.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces.LadderCompiler;

namespace WindLDR.DataClasses.PLCs
{
    public partial class FC6ABinaryCodeGenerator : BinaryCodeGeneratorBase
    {
        #region Public Methods
        /// <summary>
        /// Takes a variable-length run of operands: every mnemonic after the instruction whose
        /// MnemonicCommand is empty. Every operand except the last is encoded with helper.Timcnt.
        /// The last is encoded as Double and its bytes are folded into the instruction from byte 8
        /// onward. Example: with three empty-command mnemonics and then a real command, the loop
        /// runs for 1, 2 and 3 and exits at 4. The decrement then leaves 3, which is the returned
        /// count.
        /// </summary>
        public override int ProcessNDataSetTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int objJumpSize = 4; //initial size = 4(ЧоЏcommandЏC2Bytes + NOP 2Bytes)
            IMnemonic wordInstruction = mnemonicList.GetMnemonic(ithCommand);
            // Bits 4 to 6 of byte 5 carry the instruction's extension bits. Example: byte 5 = 0x75
            // gives 0x70.
            byte extendBits = (byte)(wordInstruction.GetMachineCode(5) & 0x70);

            int commandCount = 1;
            while ((ithCommand + commandCount < mnemonicList.GetMnemonicCount()) &&
                (mnemonicList.GetMnemonic(ithCommand + commandCount).MnemonicCommand.Length == 0))
            {
                // The guard on the list end keeps the look-ahead at commandCount + 1 inside the
                // list. An operand with another empty-command mnemonic right after it is not the
                // last one.
                if ((ithCommand + commandCount != mnemonicList.GetMnemonicCount() - 1) &&
                    mnemonicList.GetMnemonic(ithCommand + commandCount + 1).MnemonicCommand.Length == 0)
                {
                    objJumpSize += helper.ProcessAllocationNumber(mnemonicList, ithCommand, commandCount, helper.Timcnt
                        , extendBits);
                }
                else
                {
                    objJumpSize += helper.ProcessAllocationNumber(mnemonicList, ithCommand, commandCount, (int)EnumDataTypes.Double
                        , extendBits);
                    // The two extra bytes go on the mnemonic just before the last operand, and the
                    // jump size counts them as well. That operand's own bytes are moved into the
                    // instruction below.
                    mnemonicList.GetMnemonic(ithCommand + commandCount - 1).MachineCodeBytes += 2;
                    objJumpSize += 2;
                }
                commandCount++;
            }
            // The loop stops one past the last operand, so this turns commandCount into the number
            // of operands taken.
            commandCount--;
            
            // Copies the last operand's encoded bytes into the instruction, starting at byte 8.
            int iOperand = mnemonicList.GetMnemonic(ithCommand + commandCount).MachineCodeBytes;
            for (int i = 0; i < iOperand; i++)
            {
                mnemonicList.GetMnemonic(ithCommand).SetMachineCode(8 + i,
                    mnemonicList.GetMnemonic(ithCommand + commandCount).GetMachineCode(i));
            }
            wordInstruction.MachineCodeBytes = (byte)(mnemonicList.GetMnemonic(ithCommand).MachineCodeBytes + iOperand);
            // Zeroing the last operand's size leaves its bytes counted only once, inside the
            // instruction.
            mnemonicList.GetMnemonic(ithCommand + commandCount).MachineCodeBytes = 0;
            // Byte 7 holds the operand count minus one. Example: three operands store 2.
            wordInstruction.SetMachineCode(7, (byte)(commandCount - 1));

            SetJumpSize(mnemonicList, ithCommand, commandCount, objJumpSize);
            return commandCount;
        }

        /// <summary>
        /// Encodes two operands: the first on the instruction itself and the second on the mnemonic
        /// after it. Unlike most methods here, it does not call SetJumpSize. It always returns 1.
        /// </summary>
        public override int ProcessCCTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int commandID = 1;

            IMnemonic wordInstruction = mnemonicList.GetMnemonic(ithCommand);
            IMnemonic dataCopyCommand = mnemonicList.GetMnemonic(ithCommand + commandID);

            string stringDataOperandName1 = wordInstruction.Operand;
            string stringDataOperandName2 = dataCopyCommand.Operand;

            EnumOperandTypes objOperand1 = GlobalFunctions.GetOperandType(stringDataOperandName1);
            // A device address is encoded as Byte with 255 and written from byte 4, so the
            // instruction's length becomes 4 plus the operand size.
            if (EnumOperandTypes.DEVICE_ADDRESS == objOperand1)
            {
                byte[] arrOperand1 = new byte[MAX_DEVICEADD_SIZE];
                int iOperandSize = helper.GetOperandMacCode(ref arrOperand1,
                     EnumDataTypes.Byte,
                     255,
                     objOperand1,
                     stringDataOperandName1);

                for (int j = 0; j < iOperandSize; j++)
                {
                    wordInstruction.SetMachineCode(4 + j, arrOperand1[j]);
                }

                wordInstruction.MachineCodeBytes = (short)(4 + iOperandSize);

            }
            else
            {
                // Any other first operand is stored as a 16-bit monitor number, low byte first, in
                // bytes 4 and 5. Convert.ToUInt16 throws OverflowException outside 0 to 65535.
                long devMonNumber = GlobalFunctions.GetMonitorNumber(stringDataOperandName1);
                wordInstruction.SetMachineCode(4, GlobalFunctions.LOWBYTE(Convert.ToUInt16(devMonNumber)));
                wordInstruction.SetMachineCode(5, GlobalFunctions.HIBYTE(Convert.ToUInt16(devMonNumber)));

                wordInstruction.MachineCodeBytes = 6;
            }

            EnumOperandTypes objOperand2 = GlobalFunctions.GetOperandType(stringDataOperandName2);
            switch (objOperand2)
            {
                case EnumOperandTypes.Constant:
                    {
                        // A constant is stored as its low 16 bits in bytes 0 and 1, but the
                        // mnemonic's length is set to 6.
                        uint iDataValue = (uint)GlobalFunctions.GetMonitorNumber(stringDataOperandName2);
                        dataCopyCommand.SetMachineCode(0, GlobalFunctions.LOWBYTE(Convert.ToUInt16(iDataValue)));
                        dataCopyCommand.SetMachineCode(1, GlobalFunctions.HIBYTE(Convert.ToUInt16(iDataValue)));
                        dataCopyCommand.MachineCodeBytes = 6;
                        break;
                    }
                case EnumOperandTypes.DataRegister:
                    {
                        // For a data-register source, the instruction's byte 3 is lowered by 4.
                        // Convert.ToByte throws OverflowException if byte 3 was below 4.
                        wordInstruction.SetMachineCode(3, (Convert.ToByte(wordInstruction.GetMachineCode(3) - 4)));

                        byte[] arrOperand2 = new byte[MAX_DEVICEADD_SIZE];
                        int iOperandSize = helper.GetOperandMacCode(ref arrOperand2,
                            wordInstruction.GetDataType(),
                            helper.Timcnt,
                            objOperand2,
                            stringDataOperandName2);

                        for (int j = 0; j < iOperandSize; j++)
                        {
                            dataCopyCommand.SetMachineCode(j, arrOperand2[j]);
                        }
                        // A 4-byte operand gets 2 extra bytes and any other size gets 4. Example:
                        // size 4 gives 6, and size 6 gives 10.
                        int jumpLength = iOperandSize == 4 ? iOperandSize + 2 : iOperandSize + 2 + 2;
                        dataCopyCommand.MachineCodeBytes = (short)jumpLength;

                        break;
                    }
                case EnumOperandTypes.DEVICE_ADDRESS:
                    {
                        byte[] arrOperand2 = new byte[MAX_DEVICEADD_SIZE];
                        int iOperandSize = helper.GetOperandMacCode(ref arrOperand2,
                            EnumDataTypes.Byte,
                            255,
                            objOperand2,
                            stringDataOperandName2);

                        for (int j = 0; j < iOperandSize; j++)
                        {
                            dataCopyCommand.SetMachineCode(j, arrOperand2[j]);
                        }
                        int jumpLength = iOperandSize == 4 ? iOperandSize + 2 : iOperandSize + 2 + 2;
                        dataCopyCommand.MachineCodeBytes = (short)jumpLength;
                        break;
                    }
            }

            return commandID;
        }

        /// <summary>
        /// Encodes a first operand on the instruction from byte 6 and a second operand on the next
        /// mnemonic. It then sets the jump size and returns 1.
        /// </summary>
        public override int ProcessDCTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int iCommandNumber = 1;
            int iJumpSize = 2;

            IMnemonic wordInstruction = mnemonicList.GetMnemonic(ithCommand);
            IMnemonic dataCopyCommand = mnemonicList.GetMnemonic(ithCommand + iCommandNumber);

            string stringFirstDataOperandName = wordInstruction.Operand;
            string stringSecondDataOperandName = dataCopyCommand.Operand;

            byte[] arrOperand = new byte[MAX_DEVICEADD_SIZE];
            int iOperandSize = 0;

            // Device addresses are encoded as Byte with 255. Every other first operand is encoded
            // with the instruction's own data type and helper.Timcnt.
            if (EnumOperandTypes.DEVICE_ADDRESS == GlobalFunctions.GetOperandType(stringFirstDataOperandName))
            {
                iOperandSize = helper.GetOperandMacCode(ref arrOperand,
                    EnumDataTypes.Byte,
                    255,
                    EnumOperandTypes.DEVICE_ADDRESS,
                    stringFirstDataOperandName);

                for (int j = 0; j < iOperandSize; j++)
                {
                    wordInstruction.SetMachineCode(6 + j, arrOperand[j]);
                }
            }
            else
            {
                iOperandSize = helper.GetOperandMacCode(ref arrOperand,
                wordInstruction.GetDataType(),
                helper.Timcnt,
                GlobalFunctions.GetOperandType(stringFirstDataOperandName),
                stringFirstDataOperandName);

                for (int j = 0; j < iOperandSize; j++)
                {
                    wordInstruction.SetMachineCode(6 + j, arrOperand[j]);
                }
            }

            // The instruction's length becomes its 6 header bytes plus the first operand's bytes.
            wordInstruction.MachineCodeBytes = Convert.ToInt16(6 + iOperandSize);
            iJumpSize += iOperandSize;

            int iSecondOperandSize = 0;
            switch (GlobalFunctions.GetOperandType(stringSecondDataOperandName))
            {
                case EnumOperandTypes.Constant:
                    {
                        // A constant second operand is stored as 16 bits, low byte first, and
                        // takes 2 bytes.
                        ushort usDeviceAddress = (ushort)GlobalFunctions.GetMonitorNumber(stringSecondDataOperandName);
                        dataCopyCommand.SetMachineCode(0, GlobalFunctions.LOWBYTE(usDeviceAddress));
                        dataCopyCommand.SetMachineCode(1, GlobalFunctions.HIBYTE(usDeviceAddress));
                        iSecondOperandSize = 2;
                        break;
                    }
                case EnumOperandTypes.DataRegister:
                    {
                        // A data-register source lowers the instruction's byte 5 by one.
                        // Convert.ToByte throws OverflowException if byte 5 was 0.
                        wordInstruction.SetMachineCode(5, (Convert.ToByte(wordInstruction.GetMachineCode(5) - 1)));

                        EnumOperandTypes dataCopyCommandOpType = GlobalFunctions.GetOperandType(stringSecondDataOperandName);
                        arrOperand = new byte[MAX_DEVICEADD_SIZE];
                        iSecondOperandSize = helper.GetOperandMacCode(ref arrOperand,
                            wordInstruction.GetDataType(),
                            4,
                            dataCopyCommandOpType,
                            stringSecondDataOperandName);

                        for (int j = 0; j < iSecondOperandSize; j++)
                        {
                            dataCopyCommand.SetMachineCode(j, arrOperand[j]);
                        }

                        break;
                    }
                case EnumOperandTypes.DEVICE_ADDRESS:
                    {
                        // arrOperand still holds the first operand's bytes here, but only the
                        // first iSecondOperandSize bytes are copied.
                        iSecondOperandSize = helper.GetOperandMacCode(ref arrOperand,
                            EnumDataTypes.Byte,
                            255,
                            EnumOperandTypes.DEVICE_ADDRESS,
                            stringSecondDataOperandName);

                        for (int j = 0; j < iSecondOperandSize; j++)
                        {
                            dataCopyCommand.SetMachineCode(j, arrOperand[j]);
                        }

                        break;
                    }
            }

            // An operand type not in the switch leaves size 0, so the mnemonic still gets the 2
            // trailing bytes. Example: a 4-byte first operand and a constant give a jump size of 2
            // + 4 + 2 + 2 = 10.
            dataCopyCommand.MachineCodeBytes = Convert.ToInt16(iSecondOperandSize);
            iJumpSize += iSecondOperandSize;
            dataCopyCommand.MachineCodeBytes += 2;
            iJumpSize += 2;
            SetJumpSize(mnemonicList, ithCommand, iCommandNumber, iJumpSize);

            return iCommandNumber;

        }

        /// <summary>
        /// Takes two operands: a Word and then a Double, both with the instruction's extension
        /// bits. The trailing 2 bytes go on the second operand.
        /// </summary>
        public override int ProcessHexToBCDTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int iCommandNumber = 2;
            int iJumpSize = 2;
            byte bExtendBits = (byte)(mnemonicList.GetMnemonic(ithCommand).GetMachineCode(5) & 0x70);

            iJumpSize += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 1, (int)EnumDataTypes.Word, bExtendBits);
            iJumpSize += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 2, (int)EnumDataTypes.Double, bExtendBits);

            mnemonicList.GetMnemonic(ithCommand + 2).MachineCodeBytes += 2;
            iJumpSize += 2;

            SetJumpSize(mnemonicList, ithCommand, iCommandNumber, iJumpSize);
            return iCommandNumber;
        }

        /// <summary>
        /// Takes three operands: two Words and then a Double. The trailing 2 bytes go on the third
        /// operand.
        /// </summary>
        public override int ProcessHexToASCIITypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ushort operatorID)
        {
            int commandID = 3;
            int jumpSize = 2;
            byte extendBits = (byte)(mnemonicList.GetMnemonic(ithCommand).GetMachineCode(5) & 0x70);

            byte byte1, byte2;
            // These operator IDs choose which of the first two operands receive the extension
            // bits. 1098 leaves the first without them and 1114 to 1116 leave the second without
            // them. The third operand always gets them. CVXTY/CVYTX (1135/1136) take their first,
            // the XYFS format number, as a word whatever their type, as their decoder reads it.
            switch (operatorID)
            {
                case 1098:
                case 1135:
                case 1136:
                    {
                        byte1 = 0x00;
                        byte2 = extendBits;
                        break;
                    }
                case 1114:
                case 1115:
                case 1116:
                    {
                        byte1 = extendBits;
                        byte2 = 0x00;
                        break;
                    }
                default:
                    {
                        byte1 = extendBits;
                        byte2 = extendBits;
                        break;
                    }
            }
            jumpSize += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 1, (int)EnumDataTypes.Word, byte1);
            jumpSize += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 2, (int)EnumDataTypes.Word, byte2);
            // The third operand is always Double and always gets the extension bits.
            jumpSize += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 3, (int)EnumDataTypes.Double, extendBits);

            mnemonicList.GetMnemonic(ithCommand + 3).MachineCodeBytes += 2;
            jumpSize += 2;

            SetJumpSize(mnemonicList, ithCommand, commandID, jumpSize);
            return commandID;
        }

        /// <summary>
        /// Delegates the timer or counter encoding to the helper. The helper reports the jump size,
        /// the instruction's code bytes, and whether a timer or counter number is present. The jump
        /// size here is used as the dummy mnemonic's length, not passed to SetJumpSize.
        /// </summary>
        public override int ProcessTIMTypeInstructionOperand(IMnemonicList mnemonicList,
            int commandIndex,
            int OperatorID,
            ref List<byte> timerInformationData,
            ref List<byte> counterInformationData,
            bool isEndianUpperWord)
        {
            int commandID = 1;
            bool hasTimerNumber = false;
            bool hasCounterNumber = false;
            IMnemonic timerInstruction = mnemonicList.GetMnemonic(commandIndex);
            IMnemonic dummyCommand = mnemonicList.GetMnemonic(commandIndex + commandID);
            int jumpSize = 0;
            byte[] instMachineCode = null;
            
            helper.ProcessTIMTypeInstructionOperand(mnemonicList,
                                                    commandIndex,
                                                    OperatorID,
                                                    ref timerInformationData,
                                                    ref counterInformationData, 
                                                    isEndianUpperWord,
                                                    ref jumpSize,
                                                    ref instMachineCode,
                                                    ref hasTimerNumber,
                                                    ref hasCounterNumber);
            
            dummyCommand.MachineCodeBytes = (short)jumpSize;
            // The length is set before AppendDummyData, and the padding below is measured after
            // it.
            AppendDummyData(dummyCommand);

            // Pads the dummy so the instruction plus the dummy fill a multiple of 4 bytes.
            // Example: 6 + 9 = 15, 15 % 4 = 3, so 1 byte is added and the total is 16.
            int compensationBytes = (timerInstruction.MachineCodeBytes + dummyCommand.MachineCodeBytes) % 4;
            dummyCommand.MachineCodeBytes += (compensationBytes == 0) ? (short)0 : (short)(4 - compensationBytes);

            // The code is written by index. Each flagged list must already hold at least
            // instMachineCode.Length items, because the List indexer throws
            // ArgumentOutOfRangeException past Count.
            for (int i = 0; i < instMachineCode.Length; i++)
            {
                if (hasTimerNumber)
                {
                    timerInformationData[i] = instMachineCode[i];
                }
                if (hasCounterNumber)
                {
                    counterInformationData[i] = instMachineCode[i];
                }
            }
            return commandID;
        }

        /// <summary>
        /// Takes three operands: Word, Word and Double. It flags in byte 7 an OR mode and which
        /// operands repeat, and can take a fourth mnemonic that holds the repeat count.
        /// </summary>
        public override int ProcessCMPTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int iCommandNumber = 3;
            bool bNeedNewCmd = false;
            int iJumpSize = 4;
            IMnemonic tmpInstruction = mnemonicList.GetMnemonic(ithCommand);
            string stringOrType = tmpInstruction.Operand;
            byte extendBits = (byte)(tmpInstruction.GetMachineCode(5) & 0x70);

            // The OR form is recognised by the localized IDS_OR text and sets bit 3 of byte 7.
            if (stringOrType.Equals(resourceManager.GetMLString("IDS_OR")))
            {
                tmpInstruction.SetMachineCode(7, (byte)((tmpInstruction.GetMachineCode(7) & 0xF7) | 0x08));
            }
            iJumpSize += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 1, (int)EnumDataTypes.Word, extendBits);

            // Any RepeatChar other than '-' marks that operand as repeated. Operands 1, 2 and 3
            // set bits 0, 1 and 2 of byte 7.
            if (mnemonicList.GetMnemonic(ithCommand + 1).RepeatChar != '-')
            {
                tmpInstruction.SetMachineCode(7, (byte)((tmpInstruction.GetMachineCode(7) & 0xFE) | 0x01));
                bNeedNewCmd = true;
            }

            iJumpSize += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 2, (int)EnumDataTypes.Word, extendBits);

            if (mnemonicList.GetMnemonic(ithCommand + 2).RepeatChar != '-')
            {
                tmpInstruction.SetMachineCode(7, (byte)((tmpInstruction.GetMachineCode(7) & 0xFD) | 0x02));
                bNeedNewCmd = true;
            }

            iJumpSize += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 3, (int)EnumDataTypes.Double, extendBits);

            if (mnemonicList.GetMnemonic(ithCommand + 3).RepeatChar != '-')
            {
                tmpInstruction.SetMachineCode(7, (byte)((tmpInstruction.GetMachineCode(7) & 0xFB) | 0x04));
                bNeedNewCmd = true;
            }

            // The trailing 2 bytes always go on the third operand, even when a repeat-count
            // mnemonic follows it.
            mnemonicList.GetMnemonic(ithCommand + 3).MachineCodeBytes += 2;
            iJumpSize += 2;

            if (bNeedNewCmd)
            {
                // The repeat-count mnemonic produces no bytes. Its count goes into byte 6 with bit
                // 7 set. Example: count "3" gives 0x83. A non-numeric count makes Convert.ToUInt16
                // throw FormatException.
                mnemonicList.GetMnemonic(ithCommand + 4).MachineCodeBytes = 0;
                string repeatCount = mnemonicList.GetMnemonic(ithCommand + 4).Operand;
                tmpInstruction.SetMachineCode(6, (byte)(Convert.ToUInt16(repeatCount) | 0x80));
                // Counting the repeat mnemonic makes the returned value 4, so that mnemonic is
                // taken as well.
                iCommandNumber++;
            }

            SetJumpSize(mnemonicList, ithCommand, iCommandNumber, iJumpSize);
            return iCommandNumber;
        }

        /// <summary>
        /// Takes four operands. The first three are Words with the instruction's extension bits.
        /// The fourth uses helper.Timcnt with 0xFF in place of extension bits and carries the
        /// trailing 2 bytes.
        /// </summary>
        public override int ProcessICMPTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int iCommandNumber = 4;
            int iJumpSize = 2;
            byte extendBits = (byte)(mnemonicList.GetMnemonic(ithCommand).GetMachineCode(5) & 0x70);

            for (int i = 0; i < iCommandNumber - 1; i++)
            {
                iJumpSize += helper.ProcessAllocationNumber(mnemonicList, ithCommand, i + 1, (int)EnumDataTypes.Word, extendBits);
            }

            iJumpSize += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 4, helper.Timcnt, 0xFF);

            mnemonicList.GetMnemonic(ithCommand + 4).MachineCodeBytes += 2;
            iJumpSize += 2;

            SetJumpSize(mnemonicList, ithCommand, iCommandNumber, iJumpSize);
            return iCommandNumber;
        }

        /// <summary>
        /// Here commandID is the instruction's index. Takes two operands, both encoded with
        /// helper.Timcnt and the extension bits, and puts the trailing 2 bytes on the second.
        /// </summary>
        public override int ProcessLCTypeInstructionOperand(IMnemonicList mnemonicList, int commandID)
        {
            int command = 2;
            int jumpSize = 2;
            byte extendBits = (byte)(mnemonicList.GetMnemonic(commandID).GetMachineCode(5) & 0x70);

            for (int i = 0; i < command; i++)
            {
                jumpSize += helper.ProcessAllocationNumber(mnemonicList, commandID, i + 1, helper.Timcnt, extendBits);
            }
 
            mnemonicList.GetMnemonic(commandID + command).MachineCodeBytes += 2;
            jumpSize += 2;

            SetJumpSize(mnemonicList, commandID, command, jumpSize);
            return command;
        }

        /// <summary>
        /// Takes three Word operands without extension bits. Only the exact operand text "1" sets
        /// bit 0 of byte 7.
        /// </summary>
        public override int ProcessTADDTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int iCommandNumber = 3;
            int iJumpSize = 4;

            IMnemonic wordInstruction = mnemonicList.GetMnemonic(commandIndex);

            if (wordInstruction.Operand.Equals("1"))
            {
                wordInstruction.SetMachineCode(7, (byte)(wordInstruction.GetMachineCode(7) | 0x01));
            }

            for (int i = 0; i < iCommandNumber; i++)
            {
                iJumpSize += helper.ProcessAllocationNumber(mnemonicList, commandIndex, i + 1, (int)EnumDataTypes.Word, 0);
            }

            mnemonicList.GetMnemonic(commandIndex + 3).MachineCodeBytes += 2;
            iJumpSize += 2;

            SetJumpSize(mnemonicList, commandIndex, iCommandNumber, iJumpSize);
            return iCommandNumber;
        }

        /// <summary>
        /// Takes four operands with helper.Timcnt and no extension bits. The trailing 2 bytes go on
        /// the fourth.
        /// </summary>
        public override int ProcessDTIMTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int iCommandNumber = 4;
            int iJumpSize = 2;


            for (int i = 0; i < iCommandNumber; i++)
            {
                iJumpSize += helper.ProcessAllocationNumber(mnemonicList, commandIndex, i + 1, helper.Timcnt, 0);
            }

            mnemonicList.GetMnemonic(commandIndex + 4).MachineCodeBytes += 2;
            iJumpSize += 2;

            SetJumpSize(mnemonicList, commandIndex, iCommandNumber, iJumpSize);
            return iCommandNumber;
        }

        /// <summary>
        /// Takes one operand with helper.Timcnt and no extension bits. That operand also carries
        /// the trailing 2 bytes.
        /// </summary>
        public override int ProcessLJMPTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int iCommandNumber = 1;
            int iJumpSize = 2;

            iJumpSize += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 1, helper.Timcnt, 0);

            mnemonicList.GetMnemonic(ithCommand + 1).MachineCodeBytes += 2;
            iJumpSize += 2;

            SetJumpSize(mnemonicList, ithCommand, iCommandNumber, iJumpSize);
            return iCommandNumber;
        }

        /// <summary>
        /// Takes three operands: a Word with extension bits, a helper.Timcnt operand without them,
        /// and a Word with them.
        /// </summary>
        public override int ProcessSumTypeInstructionOprand(IMnemonicList mnemonicList, int commandIndex)
        {
            int iCommandNumber = 3;
            int iJumpSize = 4;

            IMnemonic sumInstruction = mnemonicList.GetMnemonic(commandIndex);
            byte extendBits = (byte)(sumInstruction.GetMachineCode(5) & 0x70);
            string opName = sumInstruction.Operand;

            // An operand starting with "XOR" sets bit 0 of byte 7. Substring throws
            // ArgumentOutOfRangeException if the operand is shorter than 3 characters.
            if ("XOR" == opName.Substring(0, 3))
            {
                sumInstruction.SetMachineCode(7, (byte)(sumInstruction.GetMachineCode(7) | 0x01));
            }
            iJumpSize += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 1, (int)EnumDataTypes.Word, extendBits);
            iJumpSize += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 2, helper.Timcnt, 0);
            iJumpSize += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 3, (int)EnumDataTypes.Word, extendBits);

            mnemonicList.GetMnemonic(commandIndex + 3).MachineCodeBytes += 2;
            iJumpSize += 2;

            SetJumpSize(mnemonicList, commandIndex, iCommandNumber, iJumpSize);
            return iCommandNumber;
        }

        /// <summary>
        /// Stores the operand as a 16-bit value in bytes 6 and 7, then takes two helper.Timcnt
        /// operands. It always returns 2.
        /// </summary>
        public override int ProcessENCOTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int iJumpSize = 4;

            IMnemonic wordInstruction = mnemonicList.GetMnemonic(commandIndex);
            string stringTypeInstructionOperand = wordInstruction.Operand;

            int tempValue = 0;

            // An empty operand stores 0. Otherwise the text must parse as an int, or
            // Convert.ToInt32 throws. Example: 300 stores 0x2C in byte 6 and 0x01 in byte 7.
            if (stringTypeInstructionOperand.Length != 0)
            {
                tempValue = Convert.ToInt32(wordInstruction.Operand);
            }
            wordInstruction.SetMachineCode(6, (byte)(tempValue & 0xFF));
            wordInstruction.SetMachineCode(7, (byte)(tempValue >> 8));

            iJumpSize += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 1, helper.Timcnt, 0);
            iJumpSize += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 2, helper.Timcnt, 0);

            mnemonicList.GetMnemonic(commandIndex + 2).MachineCodeBytes += 2;
            iJumpSize += 2;

            SetJumpSize(mnemonicList, commandIndex, 2, iJumpSize);
            return 2;
        }

        public override int ProcessCVDTTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int iCommandNumber = 2;
            bool bNeedNewCmd = false;
            int iJumpSize = 4;
            IMnemonic tmpInstruction = mnemonicList.GetMnemonic(ithCommand);
            string stringCvdtType = tmpInstruction.Operand;
            byte extendBits;
            switch (stringCvdtType[0])
            {
                case 'I':
                    {
                        extendBits = 0x10;
                        break;
                    }
                case 'D':
                    {
                        extendBits = 0x20;
                        break;
                    }
                case 'L':
                    {
                        extendBits = 0x30;
                        break;
                    }
                case 'F':
                    {
                        extendBits = 0x70;
                        break;
                    }
                default:
                    {
                        extendBits = 0x00;
                        break;
                    }
            }
            // Byte 5 is overwritten here, not ORed, so only the source type bits remain in it.
            tmpInstruction.SetMachineCode(5, extendBits);

            switch (stringCvdtType[3])
            {
                case 'I':
                    {
                        extendBits = 0x10;
                        break;
                    }
                case 'D':
                    {
                        extendBits = 0x20;
                        break;
                    }
                case 'L':
                    {
                        extendBits = 0x30;
                        break;
                    }
                case 'F':
                    {
                        extendBits = 0x70;
                        break;
                    }
                default:
                    {
                        extendBits = 0x00;
                        break;
                    }
            }
            // Byte 7 is likewise replaced by the destination bits before the repeat flags are ORed
            // in.
            tmpInstruction.SetMachineCode(7, extendBits);

            byte bExtendBits = (byte)(tmpInstruction.GetMachineCode(5) & 0x70);

            iJumpSize += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 1, (int)EnumDataTypes.Word, bExtendBits);

            if (mnemonicList.GetMnemonic(ithCommand + 1).RepeatChar != '-')
            {
                tmpInstruction.SetMachineCode(7, (byte)((tmpInstruction.GetMachineCode(7) & 0xFE) | 0x01));
                bNeedNewCmd = true;
            }

            // Masking with 0x70 drops the repeat flag that may have just been set in bit 0.
            extendBits = (byte)(tmpInstruction.GetMachineCode(7) & 0x70);
            iJumpSize += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 2, (int)EnumDataTypes.Double, extendBits);


            if (mnemonicList.GetMnemonic(ithCommand + 2).RepeatChar != '-')
            {
                tmpInstruction.SetMachineCode(7, (byte)((tmpInstruction.GetMachineCode(7) & 0xFB) | 0x04));
                bNeedNewCmd = true;
            }

            if (bNeedNewCmd)
            {
                // The repeat count sits at index 3 and produces no bytes. The trailing 2 bytes
                // still go on the second operand, at index 2.
                mnemonicList.GetMnemonic(ithCommand + 3).MachineCodeBytes = 0;
                string repeatCount = mnemonicList.GetMnemonic(ithCommand + 3).Operand;
                tmpInstruction.SetMachineCode(6, (byte)(Convert.ToUInt16(repeatCount) | 0x80));
                iCommandNumber++;
            }

            mnemonicList.GetMnemonic(ithCommand + 2).MachineCodeBytes += 2;
            iJumpSize += 2;

            SetJumpSize(mnemonicList, ithCommand, iCommandNumber, iJumpSize);
            return iCommandNumber;
        }

        /// <summary>
        /// The next mnemonic's operand is an int whose low byte goes in byte 0, with byte 1 set to
        /// 0. That gives a fixed jump size of 4 + 2 = 6.
        /// </summary>
        public override int ProcessEITypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int iCommandNumber = 1;
            int iJumpSize = 4;

            int iExceptionNumber = Convert.ToInt32(mnemonicList.GetMnemonic(commandIndex + iCommandNumber).Operand);
            mnemonicList.GetMnemonic(commandIndex + iCommandNumber).SetMachineCode(0, (byte)iExceptionNumber);
            mnemonicList.GetMnemonic(commandIndex + iCommandNumber).SetMachineCode(1, 0);
            mnemonicList.GetMnemonic(commandIndex + iCommandNumber).MachineCodeBytes = 2;
            iJumpSize += 2;

            SetJumpSize(mnemonicList, commandIndex, iCommandNumber, iJumpSize);
            return iCommandNumber;
        }

        /// <summary>
        /// Writes fixed values 0x81 and 0x01 into bytes 6 and 7, then takes one helper.Timcnt
        /// operand.
        /// </summary>
        public override int ProcessIOREFTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int iCommandNumber = 1;
            int iJumpSize = 4;

            IMnemonic wordInstruction = mnemonicList.GetMnemonic(commandIndex);
            wordInstruction.SetMachineCode(6, 0x81);
            wordInstruction.SetMachineCode(7, 0x01);

            iJumpSize += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 1, helper.Timcnt, 0);

            mnemonicList.GetMnemonic(commandIndex + 1).MachineCodeBytes += 2;
            iJumpSize += 2;

            SetJumpSize(mnemonicList, commandIndex, iCommandNumber, iJumpSize);
            return iCommandNumber;
        }

        /// <summary>
        /// Takes no operands and always sets a jump size of 8. Only a constant operand writes its
        /// allocation number's low byte into byte 7.
        /// </summary>
        public override int ProcessLabelTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            IMnemonic label = mnemonicList.GetMnemonic(ithCommand);
            string stringDataOperandName = label.Operand;
            if (EnumOperandTypes.Constant == GlobalFunctions.GetOperandType(stringDataOperandName))
            {
                long tmpLong = GlobalFunctions.GetAllocationNumberValue(stringDataOperandName);
                label.SetMachineCode(7, (byte)tmpLong);
            }

            SetJumpSize(mnemonicList, ithCommand, 0, 8);
            return 0;
        }

        /// <summary>
        /// Takes no operands. The 2 trailing bytes go on the instruction itself, giving a jump size
        /// of 4.
        /// </summary>
        public override int ProcessLRETTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int iJumpSize = 2;

            mnemonicList.GetMnemonic(commandIndex).MachineCodeBytes += 2;
            iJumpSize += 2;

            SetJumpSize(mnemonicList, commandIndex, 0, iJumpSize);
            return 0;
        }

        /// <summary>
        /// The channel number goes into the upper nibble of byte 5 and is ORed with the bits
        /// already there. Example: channel 3 gives 0x20, and with byte 5 = 0x05 the result is 0x25.
        /// </summary>
        public override int ProcessHSCRFTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int iCommandNumber = 0;
            int iJumpSize = 1;

            IMnemonic wordInstruction = mnemonicList.GetMnemonic(commandIndex);
            byte baseByte = wordInstruction.GetMachineCode(5);
            string stringChannel = wordInstruction.Operand;
            // An empty or non-numeric channel returns 0 before any byte changes and without
            // calling SetJumpSize.
            if (string.IsNullOrEmpty(stringChannel) || !GlobalFunctions.IsNumericValue(stringChannel))
            {
                return iCommandNumber;
            }

            int channelNo = ((int.Parse(stringChannel) - 1) << 4) & 0xF0;

            wordInstruction.SetMachineCode(5, (byte)(channelNo | baseByte));

            // The jump size ends at 1 + 1 + 2 = 4.
            iJumpSize++;

            wordInstruction.MachineCodeBytes += 2;
            iJumpSize += 2;

            SetJumpSize(mnemonicList, commandIndex, iCommandNumber, iJumpSize);
            return iCommandNumber;
        }

        /// <summary>
        /// Takes three Word operands without extension bits. An operand of exactly "CPU" sets bit 4
        /// of byte 5.
        /// </summary>
        public override int ProcessPINGTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int iJumpSize = 2;
            int iNumberOfOperands = 0;
            int iCommandNumber = 3;

            IMnemonic wordInstruction = mnemonicList.GetMnemonic(commandIndex);
            if (wordInstruction.Operand == "CPU")
            {
                wordInstruction.SetMachineCode(5, (byte)(0x10 | wordInstruction.GetMachineCode(5)));
            }

            for (int i = 0; i < (iCommandNumber); i++)
            {
                iJumpSize += helper.ProcessAllocationNumber(mnemonicList, commandIndex, i + 1, (int)EnumDataTypes.Word, 0);
                iNumberOfOperands++;
            }

            iJumpSize += 2;
            mnemonicList.GetMnemonic(commandIndex + 3).MachineCodeBytes += 2;

            SetJumpSize(mnemonicList, commandIndex, iCommandNumber, iJumpSize);
            return iCommandNumber
                ;
        }

        /// <summary>
        /// Works out byte 5's value and hands it to the helper. The helper encodes the operands,
        /// reports the jump size and returns the count. The value is not written back to byte 5
        /// here.
        /// </summary>
        public override int ProcessTXDTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, int OperatorID)
        {
            IMnemonic wordInstruction = mnemonicList.GetMnemonic(commandIndex);
            byte tmpCode = wordInstruction.GetMachineCode(5);
            if ((OperatorID == 1090) || (OperatorID == 1091))
            {
                string strChNum = wordInstruction.Operand;

                // For operator IDs 1090 and 1091, the channel number is added to byte 5's value.
                // Byte arithmetic wraps past 255 in an unchecked context.
                tmpCode += (byte)Convert.ToInt16(strChNum);
            }
            else
            {
                // For other operator IDs, byte 5's value is replaced by the operand, which must
                // parse as 0 to 255.
                tmpCode = byte.Parse(wordInstruction.Operand);
            }
            int objJumpSize = 0;
            int iCommandNumber = helper.ProcessTXDTypeInstructionOperand(mnemonicList, commandIndex, tmpCode, ref objJumpSize);

            SetJumpSize(mnemonicList, commandIndex, iCommandNumber, objJumpSize);
            return iCommandNumber;
        }

        /// <summary>
        /// The map number from the operand goes in the low nibble of byte 7, and the upper nibble
        /// is kept. Operator ID 1341 takes a Word operand and other IDs take a Double.
        /// </summary>
        public override int ProcessFIEXTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, ushort operatorID)
        {
            int iCommandNumber = 1;
            int iJumpSize = 4;

            IMnemonic wordInstruction = mnemonicList.GetMnemonic(commandIndex);
            byte extendBits = (byte)(wordInstruction.GetMachineCode(5) & 0x70);
            byte baseCode = (byte)(wordInstruction.GetMachineCode(7) & 0xF0);
            int mapNumber = Convert.ToInt32(wordInstruction.Operand);

            // A negative map number returns 0 before anything is written.
            if (mapNumber < 0)
            {
                return 0;
            }
            wordInstruction.SetMachineCode(7, (byte)(baseCode | mapNumber));

            if (operatorID == 1341)
            {
                iJumpSize += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 1, (int)EnumDataTypes.Word, extendBits);
            }
            else
            {
                iJumpSize += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 1, (int)EnumDataTypes.Double, extendBits);
            }

            mnemonicList.GetMnemonic(commandIndex + 1).MachineCodeBytes += 2;
            iJumpSize += 2;

            SetJumpSize(mnemonicList, commandIndex, iCommandNumber, iJumpSize);
            return iCommandNumber;
        }

        /// <summary>
        /// Takes four Word operands. Only the first two get the instruction's extension bits, and
        /// the trailing 2 bytes go on the fourth.
        /// </summary>
        public override int ProcessNDSRCTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int iCommandNumber = 4;
            int iJumpSize = 2;

            IMnemonic wordInstruction = mnemonicList.GetMnemonic(commandIndex);
            byte extendBits = (byte)(wordInstruction.GetMachineCode(5) & 0x70);

            iJumpSize += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 1, (int)EnumDataTypes.Word, extendBits);
            iJumpSize += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 2, (int)EnumDataTypes.Word, extendBits);

            iJumpSize += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 3, (int)EnumDataTypes.Word, (byte)0);
            iJumpSize += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 4, (int)EnumDataTypes.Word, (byte)0);

            mnemonicList.GetMnemonic(commandIndex + 4).MachineCodeBytes += 2;
            iJumpSize += 2;

            SetJumpSize(mnemonicList, commandIndex, iCommandNumber, iJumpSize);
            return iCommandNumber;
        }

        /// <summary>
        /// Puts the map number in byte 7 the same way as the method above. It then takes two Word
        /// operands and two Double operands, all with extension bits, and puts the trailing 2 bytes
        /// on the fourth.
        /// </summary>
        public override int ProcessFIFOFTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int iCommandNumber = 4;
            int iJumpSize = 4;

            IMnemonic wordInstruction = mnemonicList.GetMnemonic(commandIndex);
            byte extendBits = (byte)(wordInstruction.GetMachineCode(5) & 0x70);
            byte baseCode = (byte)(wordInstruction.GetMachineCode(7) & 0xF0);
            int mapNumber = Convert.ToInt32(wordInstruction.Operand);

            if (mapNumber < 0)
            {
                return 0;
            }
            wordInstruction.SetMachineCode(7, (byte)(baseCode | mapNumber));

            for (int i = 1; i < 3; i++)
            {
                iJumpSize += helper.ProcessAllocationNumber(mnemonicList, commandIndex, i, (int)EnumDataTypes.Word, extendBits);
            }

            for (int i = 3; i < 5; i++)
            {
                iJumpSize += helper.ProcessAllocationNumber(mnemonicList, commandIndex, i, (int)EnumDataTypes.Double, extendBits);
            }

            mnemonicList.GetMnemonic(commandIndex + 4).MachineCodeBytes += 2;
            iJumpSize += 2;

            SetJumpSize(mnemonicList, commandIndex, iCommandNumber, iJumpSize);
            return iCommandNumber;
        }

        /// <summary>
        /// Takes two Word operands without extension bits, with a jump size starting at 4. The
        /// trailing 2 bytes go on the second operand.
        /// </summary>
        public override int ProcessScriptTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int iCommandNumber = 2;
            int iJumpSize = 4;

            IMnemonic wordInstruction = mnemonicList.GetMnemonic(commandIndex);
            for (int i = 0; i < iCommandNumber; i++)
            {
                iJumpSize += helper.ProcessAllocationNumber(mnemonicList, commandIndex, i + 1, (int)EnumDataTypes.Word, 0);
            }

            mnemonicList.GetMnemonic(commandIndex + 2).MachineCodeBytes += 2;
            iJumpSize += 2;

            SetJumpSize(mnemonicList, commandIndex, iCommandNumber, iJumpSize);

            return iCommandNumber;
        }

        #endregion //Public Methods
    }
}
