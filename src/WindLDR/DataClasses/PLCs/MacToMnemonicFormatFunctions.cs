/*
 * Decodes compiled PLC machine code back into mnemonic list rows for a set of special
 * instructions. For some table blocks it fills ladder or key matrix settings instead, and for the
 * script table it only skips bytes. Most methods read one byte array through two cursors passed by
 * reference. programAddress, with offsetToInstCode, locates the instruction's data code and sub
 * code bytes; codeIndex is where machine code is copied into rows. A header row comes first, then
 * one row per operand sized by the PLC's operand decoder, sometimes followed by a zero-byte row
 * built from a sub code, and each method moves its cursors past what it consumed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using System.Drawing;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.PLCTypeDependentFunctionalities;

namespace WindLDR.DataClasses.PLCs
{
    partial class MacToMnemonicFormatFunctions
    {
        #region Constants

        /// <summary>
        /// Values of the high nibble of a data code or sub code byte. CvdtImp maps 0x00, 0x10,
        /// 0x20, 0x30 and 0x70 to the letters W, I, D, L and F, and any other nibble falls back to
        /// W.
        /// </summary>
        private const ushort WordType = 0x00;
        private const ushort IntegerType = 0x10;
        private const ushort DoubleType = 0x20;
        private const ushort LongType = 0x30;
        private const ushort FloatType = 0x70;
        private const ushort BitType = 0xFF;
        /// <summary>
        /// Byte offsets counted from programAddress + offsetToInstCode. INST_CODE2 holds the data
        /// code, whose high nibble gives the operand type; SUB_CODE1 and SUB_CODE2 hold the two sub
        /// codes.
        /// </summary>
        private const int INST_CODE1 = 0;
        private const int INST_CODE2 = 1;
        private const int SUB_CODE1 = 2;
        private const int SUB_CODE2 = 3;
        private const int DATA_CODE = 4;

        #endregion

        #region MovImp
        /// <summary>
        /// Applies source and destination repeat information for MOV function.
        /// </summary>
        /// <param name="programAddress"></param>        
        public static void MovImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            // machCodeBytes totals every byte taken from machineCode, so programAddress can be
            // advanced by the same amount at the end, while codeIndex moves step by step during
            // decoding.
            int machCodeBytes = 0;
            int index, subIndex;

            // These three bytes are read through programAddress before any cursor moves, so they
            // describe the instruction being decoded. The high nibble of dataCode then sets the
            // type of both stream operands.
            byte dataCode = machineCode[programAddress + offsetToInstCode + INST_CODE2];
            byte subCode1 = machineCode[programAddress + offsetToInstCode + SUB_CODE1];
            byte subCode2 = machineCode[programAddress + offsetToInstCode + SUB_CODE2];

            // The header row sits at programAddress, carries the operator name, and receives the
            // instruction's own machine code bytes copied from codeIndex.
            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName);

            //Add Machine code for instruction code
            for (index = 0; index < instruction.MachineCodeSize; index++)
            {
                mnemonic.SetMachineCode(index, machineCode[codeIndex + index]);
            }
            // The header's byte count is stored on the row so the list knows how many of the
            // copied bytes belong to it.
            mnemonic.MachineCodeBytes = instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);
            machCodeBytes += instruction.MachineCodeSize;
            // Both counters move past the header so the operand decoder starts at the first
            // operand byte.
            codeIndex += instruction.MachineCodeSize;

            //Reading two operands using subcodes for MOV instruction.
            for (index = 0; index < (instruction.NumberOfOperands - 1); index++)
            {
                int operandCodeBytes = 0;
                // GetMnemonicOperand sets operandCodeBytes to the operand's encoded length, which
                // decides how many bytes are copied and how far codeIndex moves. It starts at zero
                // for each operand.
                string operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref operandCodeBytes, (ushort)(dataCode & 0xF0));
                // The operand text is passed through the symbol table, and the returned string is
                // what the row shows.
                operand = plc.SymbolTable.CheckAndAdd(operand);
                // Operand rows here are positioned at their byte index in machineCode, not at
                // programAddress plus a count as in the other methods.
                int pointX = codeIndex;
                // Bit index*2 of subCode2 gives the operand the R flag: bit 0 (0x01) for the first
                // operand and bit 2 (0x04) for the second. So subCode2 = 0x04 gives '-' then 'R',
                // and 0x05 gives 'R' twice.
                if ((subCode2 & (1 << (index * 2))) > 0)
                {
                    mnemonic = new Mnemonic(new Point(pointX, 0), String.Empty, operand, 'R');
                }
                else
                {
                    mnemonic = new Mnemonic(new Point(pointX, 0), String.Empty, operand, '-');
                }
                for (subIndex = 0; subIndex < operandCodeBytes; subIndex++)
                {
                    mnemonic.SetMachineCode(subIndex, machineCode[codeIndex + subIndex]);
                }
                // The row records exactly the bytes the decoder reported, so the sum over all rows
                // matches machCodeBytes.
                mnemonic.MachineCodeBytes = (short)operandCodeBytes;
                mnemonicList.AddMnemonic(mnemonic);
                machCodeBytes += operandCodeBytes;
                codeIndex += operandCodeBytes;
            }

            // Bit 7 of subCode1 adds a trailing count row from its low seven bits, with zero
            // machine code bytes because the value lives inside the header. For example 0x83 gives
            // the operand "3", and 0x03 adds no row.
            if ((subCode1 & 0x80) > 0)
            {
                string operand = plc.SymbolTable.CheckAndAdd(Convert.ToString(subCode1 & 0x7F));
                mnemonic = new Mnemonic(new Point(programAddress + 2, 0), String.Empty, operand);
                mnemonic.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(mnemonic);
            }
            // programAddress moves by header plus operand bytes only; the count row adds nothing.
            programAddress += machCodeBytes;
        }
        #endregion

        #region IMovImp
        /// <summary>
        /// This method does the mnemonic formatting for IMOV instruction.
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="instruction"></param>
        /// <param name="programAddress"></param>
        /// <param name="codeIndex"></param>
        /// <param name="offsetToInstCode"></param>
        /// <param name="machineCode"></param>
        /// <param name="plc"></param>
        public static void ImovImp(IMnemonicList mnemonicList, InstructionInfo instruction,
            ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int machCodeBytes = 0;
            int index, subIndex;

            // Same header bytes as MovImp, but here subCode2 carries four flag bits, two for R
            // flags and two for operand presence.
            byte dataCode = machineCode[programAddress + offsetToInstCode + INST_CODE2];
            byte subCode1 = machineCode[programAddress + offsetToInstCode + SUB_CODE1];
            byte subCode2 = machineCode[programAddress + offsetToInstCode + SUB_CODE2];

            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName);

            //Add Machine code for instruction code
            for (index = 0; index < instruction.MachineCodeSize; index++)
            {
                mnemonic.SetMachineCode(index, machineCode[codeIndex + index]);
            }
            mnemonic.MachineCodeBytes = instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);
            machCodeBytes += instruction.MachineCodeSize;
            // After this, codeIndex points at the first operand, and only operands that are
            // present move it further.
            codeIndex += instruction.MachineCodeSize;

            /*
             * Reading four operands using subcodes for MOV instruction. First and third is displayed as R mode 
             * in mnemonic list
             */
            for (index = 0; index < (instruction.NumberOfOperands - 1); index++)
            {
                int operandCodeBytes = 0;
                bool addMnemonic = true;
                // Operands 0 and 2 are always in the stream. Their R flag comes from bit 0 or bit
                // 2 of subCode2 (1 << index), so subCode2 = 0x05 marks both.
                if (index == 0 || index == 2)
                {
                    string operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref operandCodeBytes, (ushort)(dataCode & 0xF0));
                    operand = plc.SymbolTable.CheckAndAdd(operand);
                    if ((subCode2 & (1 << index)) > 0)
                    {
                        mnemonic = new Mnemonic(new Point(codeIndex, 0), String.Empty, operand, 'R');
                    }
                    else
                    {
                        mnemonic = new Mnemonic(new Point(codeIndex, 0), String.Empty, operand, '-');
                    }
                }
                else
                {
                    // Operands 1 and 3 are optional. 8 << index / 2 evaluates as 8 << (index / 2)
                    // because division binds tighter, giving mask 0x08 for operand 1 and 0x10 for
                    // operand 3.
                    if ((subCode2 & (8 << index / 2)) > 0)
                    {
                        string operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref operandCodeBytes, (ushort)(dataCode & 0xF0));
                        operand = plc.SymbolTable.CheckAndAdd(operand);
                        // Present optional operands are positioned at programAddress + 1 + index,
                        // unlike operands 0 and 2, which use codeIndex.
                        mnemonic = new Mnemonic(new Point(programAddress + 1 + index, 0), String.Empty, operand);
                    }
                    else
                    {
                        // The placeholder row has no operand and no machine code, yet it is still
                        // added below, so every operand position keeps a row.
                        mnemonic = new Mnemonic(new Point(programAddress + 1 + index, 0), String.Empty);
                        addMnemonic = false;
                    }
                }
                // Only rows that consumed bytes copy code and move the cursors. Skipping an absent
                // operand keeps codeIndex on the next operand that is present.
                if (addMnemonic)
                {
                    for (subIndex = 0; subIndex < operandCodeBytes; subIndex++)
                    {
                        mnemonic.SetMachineCode(subIndex, machineCode[codeIndex + subIndex]);
                    }
                    mnemonic.MachineCodeBytes = (short)operandCodeBytes;
                    machCodeBytes += operandCodeBytes;
                    codeIndex += operandCodeBytes;
                }
                mnemonicList.AddMnemonic(mnemonic);
            }

            // Same bit 7 count row as MovImp, placed five positions after the header.
            if ((subCode1 & 0x80) > 0)
            {
                string operand = plc.SymbolTable.CheckAndAdd(Convert.ToString(subCode1 & 0x7F));
                mnemonic = new Mnemonic(new Point(programAddress + 5, 0), String.Empty, operand);
                mnemonic.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(mnemonic);
            }
            programAddress += machCodeBytes;
        }
        #endregion

        #region SumImp
        /// <summary>
        /// This method does the mnemonic formatting for SUM instruction.
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="instruction"></param>
        /// <param name="programAddress"></param>
        /// <param name="codeIndex"></param>
        /// <param name="offsetToInstCode"></param>
        /// <param name="machineCode"></param>
        /// <param name="plc"></param>
        public static void SumImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int machCodeBytes = 0;
            int index;
            int optionBytes;
            // SUM takes no count from a sub code; all its operands come from the byte stream.
            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName);

            //Add Machine code for instruction code
            for (index = 0; index < instruction.MachineCodeSize; index++)
            {
                mnemonic.SetMachineCode(index, machineCode[codeIndex + index]);
            }
            mnemonic.MachineCodeBytes = instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);
            machCodeBytes += instruction.MachineCodeSize;
            codeIndex += instruction.MachineCodeSize;

            /*
             * Reading the operands for SUM instruction.
             */
            byte dataCode = machineCode[programAddress + offsetToInstCode + INST_CODE2];
            // All NumberOfOperands operands are read here, unlike MovImp, which stops one short.
            for (index = 0; index < instruction.NumberOfOperands; index++)
            {
                int operandCodeBytes = 0;

                string operand;
                if (index == 1)
                {
                    //Second operand is always a pointer. It is a SINT data type.
                    operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref operandCodeBytes, 0 /* 0x00 */);
                }
                else
                {
                    // Operands other than the second use the instruction's type from the high
                    // nibble of dataCode.
                    operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref operandCodeBytes, (dataCode & 0xF0));
                }
                operand = plc.SymbolTable.CheckAndAdd(operand);
                // Operand rows take consecutive positions programAddress + 1, + 2, and so on after
                // the header.
                mnemonic = new Mnemonic(new Point(programAddress + index + 1, 0), String.Empty, operand);
                for (optionBytes = 0; optionBytes < operandCodeBytes; optionBytes++)
                {
                    mnemonic.SetMachineCode(optionBytes, machineCode[codeIndex + optionBytes]);
                }
                mnemonic.MachineCodeBytes = (short)operandCodeBytes;
                mnemonicList.AddMnemonic(mnemonic);
                machCodeBytes += operandCodeBytes;
                codeIndex += operandCodeBytes;
            }

            // The mode byte is read from the SUB_CODE2 offset despite the variable's name. Zero
            // selects ADD, and any other value selects XOR.
            byte subCode1 = machineCode[programAddress + offsetToInstCode + SUB_CODE2];
            IMnemonic mnemonicToChange = new Mnemonic();
            int indexToChange = 0;
            // GetMnemonic(0) returns the row at position 0 of the list, and that row's Operand is
            // overwritten with the mode name after all operands are added.
            mnemonicToChange = mnemonicList.GetMnemonic(indexToChange);
            if (subCode1 == 0)
            {
                mnemonicToChange.Operand = plc.SymbolTable.CheckAndAdd("ADD");
            }
            else
            {
                mnemonicToChange.Operand = plc.SymbolTable.CheckAndAdd("XOR");
            }
            // The mode name adds no bytes, so programAddress moves by header plus operands only.
            programAddress += machCodeBytes;
        }
        #endregion

        #region CmpImp
        /// <summary>
        /// This method does the mnemonic formatting for CMP instruction.
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="instruction"></param>
        /// <param name="programAddress"></param>
        /// <param name="codeIndex"></param>
        /// <param name="offsetToInstCode"></param>
        /// <param name="machineCode"></param>
        /// <param name="plc"></param>
        public static void CmpImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc, bool isCompareInstruction)
        {
            int machCodeBytes = 0;
            int index, subIndex;

            // subCode2 feeds both the header's OR/AND label and the per-operand R flags below.
            byte dataCode = machineCode[programAddress + offsetToInstCode + INST_CODE2];
            byte subCode1 = machineCode[programAddress + offsetToInstCode + SUB_CODE1];
            byte subCode2 = machineCode[programAddress + offsetToInstCode + SUB_CODE2];

            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName);

            //Add Machine code for instruction code
            for (index = 0; index < instruction.MachineCodeSize; index++)
            {
                mnemonic.SetMachineCode(index, machineCode[codeIndex + index]);
            }

            //If the setting is on for repeat mode for CMP instructions
            if (PLCTypeDependentFunctionality.Instance.SupportsRepeatModeForCMPInstructions())
            {
                // Bit 3 of subCode2 takes priority and gives OR. AND needs bit 0 or bit 1 set with
                // bit 2 clear. Examples: 0x09 gives OR, 0x02 gives AND, 0x05 and 0x00 give
                // neither.
                if ((subCode2 & 0x08) != 0)
                {
                    mnemonic.Operand = plc.SymbolTable.CheckAndAdd("OR");
                }
                else if ((subCode2 & 0x03) != 0 && (subCode2 & 0x04) == 0)
                {
                    mnemonic.Operand = plc.SymbolTable.CheckAndAdd("AND");
                }
            }

            // The label is set before AddMnemonic, so the row enters the list already labeled.
            mnemonic.MachineCodeBytes = instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);
            machCodeBytes += instruction.MachineCodeSize;
            codeIndex += instruction.MachineCodeSize;

            /*
             * Reading two operands using subcodes for CMP/DCMP instruction.
             */
            for (index = 0; index < (instruction.NumberOfOperands - 1); index++)
            {
                int operandCodeBytes = 0;
                string operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref operandCodeBytes, (ushort)(dataCode & 0xF0));
                operand = plc.SymbolTable.CheckAndAdd(operand);
                // Unlike MovImp, the R flag bits are consecutive: bit 0 for the first operand and
                // bit 1 for the second. These are the same bits the AND test above reads.
                if ((subCode2 & (1 << index)) > 0)
                {
                    // Operand rows sit at programAddress + 1 and + 2.
                    mnemonic = new Mnemonic(new Point(programAddress + 1 + index, 0), String.Empty, operand, 'R');
                }
                else
                {
                    mnemonic = new Mnemonic(new Point(programAddress + 1 + index, 0), String.Empty, operand, '-');
                }
                for (subIndex = 0; subIndex < operandCodeBytes; subIndex++)
                {
                    mnemonic.SetMachineCode(subIndex, machineCode[codeIndex + subIndex]);
                }
                mnemonic.MachineCodeBytes = (short)operandCodeBytes;
                mnemonicList.AddMnemonic(mnemonic);
                machCodeBytes += operandCodeBytes;
                codeIndex += operandCodeBytes;
            }

            if ((subCode1 & 0x80) > 0)
            {
                // Count row from bit 7 of subCode1 as in MovImp, formatted with string.Format and
                // placed at programAddress + 5.
                string operand = plc.SymbolTable.CheckAndAdd(string.Format("{0}", subCode1 & 0x7F));
                mnemonic = new Mnemonic(new Point(programAddress + 5, 0), String.Empty, operand);
                mnemonic.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(mnemonic);
            }
            programAddress += machCodeBytes;
        }
        #endregion

        #region CvdtImp
        /// <summary>
        /// This method does the mnemonic formatting for CVDT instruction.
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="instruction"></param>
        /// <param name="programAddress"></param>
        /// <param name="codeIndex"></param>
        /// <param name="offsetToInstCode"></param>
        /// <param name="machineCode"></param>
        /// <param name="plc"></param>
        public static void CvdtImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int machCodeBytes = 0;
            int index, subIndex;

            byte dataCode = machineCode[programAddress + offsetToInstCode + INST_CODE2];
            byte subCode1 = machineCode[programAddress + offsetToInstCode + SUB_CODE1];
            byte subCode2 = machineCode[programAddress + offsetToInstCode + SUB_CODE2];

            string first = string.Empty;
            // The source type comes from the high nibble of dataCode and the destination type from
            // the high nibble of subCode2, both through the same table. For example, dataCode 0x20
            // with subCode2 0x71 gives D and F.
            switch (dataCode & 0xF0)
            {
                case IntegerType:
                    first = "I";
                    break;
                case DoubleType:
                    first = "D";
                    break;
                case LongType:
                    first = "L";
                    break;
                case FloatType:
                    first = "F";
                    break;
                case WordType:
                // Word is also the fallback, so any unlisted nibble, such as 0x40, prints as W.
                default:
                    first = "W";
                    break;
            }
            string second = string.Empty;
            // subCode2 carries the destination type in its high nibble and R flags in its low
            // nibble, so masking with 0xF0 keeps the flags out of the type.
            switch (subCode2 & 0xF0)
            {
                case IntegerType:
                    second = "I";
                    break;
                case DoubleType:
                    second = "D";
                    break;
                case LongType:
                    second = "L";
                    break;
                case FloatType:
                    second = "F";
                    break;
                case WordType:
                default:
                    second = "W";
                    break;
            }
            // The conversion name, such as "DTOF" or "WTOI", is passed through the symbol table
            // and becomes the header row's operand.
            string cvdtInstruction = plc.SymbolTable.CheckAndAdd(String.Format("{0}TO{1}", first, second));

            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName, cvdtInstruction);

            //Add Machine code for instruction code
            for (index = 0; index < instruction.MachineCodeSize; index++)
            {
                mnemonic.SetMachineCode(index, machineCode[codeIndex + index]);
            }
            mnemonic.MachineCodeBytes = instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);
            machCodeBytes += instruction.MachineCodeSize;
            codeIndex += instruction.MachineCodeSize;

            /*
             * Reading two operands using subcodes for CVDT instruction.
             */
            for (index = 0; index < (instruction.NumberOfOperands - 1); index++)
            {
                int operandCodeBytes = 0;
                string operand;
                // The first operand is decoded with the source type and the second with the
                // destination type, so each side is read in its own format and length.
                if (index == 0)
                {
                    operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref operandCodeBytes, (dataCode & 0xF0));
                }
                else
                {
                    operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref operandCodeBytes, (subCode2 & 0xF0));
                }
                operand = plc.SymbolTable.CheckAndAdd(operand);
                // R flags use bits 0 and 2 of subCode2, the same layout as MovImp. Those bits sit
                // below the type nibble, so both can be set in one byte.
                if ((subCode2 & (1 << (index * 2))) > 0)
                {
                    mnemonic = new Mnemonic(new Point(programAddress + 1 + index, 0), String.Empty, operand, 'R');
                }
                else
                {
                    mnemonic = new Mnemonic(new Point(programAddress + 1 + index, 0), String.Empty, operand, '-');
                }
                for (subIndex = 0; subIndex < operandCodeBytes; subIndex++)
                {
                    mnemonic.SetMachineCode(subIndex, machineCode[codeIndex + subIndex]);
                }
                mnemonic.MachineCodeBytes = (short)operandCodeBytes;
                mnemonicList.AddMnemonic(mnemonic);
                machCodeBytes += operandCodeBytes;
                codeIndex += operandCodeBytes;
            }

            if ((subCode1 & 0x80) > 0)
            {
                string operand = plc.SymbolTable.CheckAndAdd(Convert.ToString(subCode1 & 0x7F));
                // Count row from bit 7 of subCode1, placed at programAddress + 5 with zero bytes.
                mnemonic = new Mnemonic(new Point(programAddress + 5, 0), String.Empty, operand);
                mnemonic.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(mnemonic);
            }
            programAddress += machCodeBytes;
        }
        #endregion

        #region SftlImp
        /// <summary>
        /// This method does the mnemonic formatting for SFTL instruction.
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="instruction"></param>
        /// <param name="programAddress"></param>
        /// <param name="codeIndex"></param>
        /// <param name="offsetToInstCode"></param>
        /// <param name="machineCode"></param>
        /// <param name="plc"></param>
        public static void SftlImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress /*int instruction + operand code bytes*/, ref int codeIndex /*byte array running index*/, int offsetToInstCode,/*General- 0 */ byte[] machineCode, PLC plc)
        {
            int machCodeBytes = 0;
            int index;

            byte dataCode = machineCode[programAddress + offsetToInstCode + INST_CODE2];
            // The shift amount is taken from the SUB_CODE2 byte, although it is stored in a
            // variable named subCode1.
            byte subCode1 = machineCode[programAddress + offsetToInstCode + SUB_CODE2];

            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName);

            //Add Machine code for instruction code
            for (index = 0; index < instruction.MachineCodeSize; index++)
            {
                mnemonic.SetMachineCode(index, machineCode[codeIndex + index]);
            }
            mnemonic.MachineCodeBytes = instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);
            machCodeBytes += instruction.MachineCodeSize;
            codeIndex += instruction.MachineCodeSize;

            // SFTL has a single stream operand, decoded with the type in the high nibble of
            // dataCode.
            int operandCodeBytes = 0;
            string operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref operandCodeBytes, (dataCode & 0xF0));
            operand = plc.SymbolTable.CheckAndAdd(operand);
            mnemonic = new Mnemonic(new Point(programAddress + 1, 0), String.Empty, operand);

            for (index = 0; index < operandCodeBytes; index++)
            {
                mnemonic.SetMachineCode(index, machineCode[codeIndex + index]);
            }
            mnemonic.MachineCodeBytes = (short)operandCodeBytes;
            mnemonicList.AddMnemonic(mnemonic);
            machCodeBytes += operandCodeBytes;
            codeIndex += operandCodeBytes;

            // The shift count is shown as a plain decimal (a byte of 12 gives "12") in a zero-byte
            // row at programAddress + 2, so programAddress advances only by header and operand
            // bytes.
            ushort shift_value = subCode1;
            operand = plc.SymbolTable.CheckAndAdd(String.Format("{0}", shift_value));
            mnemonic = new Mnemonic(new Point(programAddress + 2, 0), String.Empty, operand);
            mnemonic.MachineCodeBytes = 0;
            mnemonicList.AddMnemonic(mnemonic);
            programAddress += machCodeBytes;
        }
        #endregion

        #region AtobBtoaImp
        /// <summary>
        /// This method does the mnemonic formatting for ATOB & BTOA instructions.
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="instruction"></param>
        /// <param name="programAddress"></param>
        /// <param name="codeIndex"></param>
        /// <param name="offsetToInstCode"></param>
        /// <param name="machineCode"></param>
        /// <param name="plc"></param>
        public static void AtobBtoaImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int machCodeBytes = 0;
            int index, subIndex;

            // Only the data code matters here; there are no R flags or count row for these
            // instructions.
            byte dataCode = machineCode[programAddress + offsetToInstCode + INST_CODE2];

            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName);

            //Add Machine code for instruction code
            for (index = 0; index < instruction.MachineCodeSize; index++)
            {
                mnemonic.SetMachineCode(index, machineCode[codeIndex + index]);
            }
            mnemonic.MachineCodeBytes = instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);
            machCodeBytes += instruction.MachineCodeSize;
            codeIndex += instruction.MachineCodeSize;

            /*
             * Reading two operands using subcodes for ATOB/BTOA instruction.
             */
            for (index = 0; index < instruction.NumberOfOperands; index++)
            {
                int operandCodeBytes = 0;
                string operand;
                if (index == 1)
                {
                    //Check if the operand is a Expression Variable or it follows the general format
                    //Expression Variable doesn't contain any formatting data for it and follows the general format (e.g. V1)
                    operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref operandCodeBytes, 0 /* 0x00 */);

                    //If operand is empty that means it does not follow the expression variable format and will follow the general format
                    //of (e.g DF120 or DF520).
                    if (string.IsNullOrEmpty(operand))
                    {
                        operandCodeBytes = 0; //reset the operandCodeBytes
                        // The retry decodes the same bytes at the same codeIndex, now with the
                        // instruction's type, and its reported length is what moves the cursors.
                        operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref operandCodeBytes, (dataCode & 0xF0));
                    }
                }
                else
                {
                    // The first and any later operands always use the high nibble of dataCode.
                    operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref operandCodeBytes, (dataCode & 0xF0));
                }

                operand = plc.SymbolTable.CheckAndAdd(operand);
                // Rows take consecutive positions after the header, whichever encoding the second
                // operand used.
                mnemonic = new Mnemonic(new Point(programAddress + index + 1, 0), String.Empty, operand);
                for (subIndex = 0; subIndex < operandCodeBytes; subIndex++)
                {
                    mnemonic.SetMachineCode(subIndex, machineCode[codeIndex + subIndex]);
                }
                mnemonic.MachineCodeBytes = (short)operandCodeBytes;
                mnemonicList.AddMnemonic(mnemonic);
                machCodeBytes += operandCodeBytes;
                codeIndex += operandCodeBytes;
            }
            programAddress += machCodeBytes;
        }
        #endregion

        #region HtobImp
        /// <summary>
        /// Decodes the HTOB header and all NumberOfOperands operands, each with the type from the
        /// high nibble of the data code. Each operand gets its own row at consecutive positions
        /// after the header, and there is no sub code handling.
        /// </summary>
        public static void HtobImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int machCodeBytes = 0;
            int index, subIndex;

            byte dataCode = machineCode[programAddress + offsetToInstCode + INST_CODE2];

            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName);

            //Add Machine code for instruction code
            for (index = 0; index < instruction.MachineCodeSize; index++)
            {
                mnemonic.SetMachineCode(index, machineCode[codeIndex + index]);
            }
            mnemonic.MachineCodeBytes = instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);
            machCodeBytes += instruction.MachineCodeSize;
            codeIndex += instruction.MachineCodeSize;

            for (index = 0; index < instruction.NumberOfOperands; index++)
            {
                int operandCodeBytes = 0;
                string operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref operandCodeBytes, (dataCode & 0xF0));
                operand = plc.SymbolTable.CheckAndAdd(operand);
                mnemonic = new Mnemonic(new Point(programAddress + index + 1, 0), String.Empty, operand);
                for (subIndex = 0; subIndex < operandCodeBytes; subIndex++)
                {
                    mnemonic.SetMachineCode(subIndex, machineCode[codeIndex + subIndex]);
                }
                mnemonic.MachineCodeBytes = (short)operandCodeBytes;
                mnemonicList.AddMnemonic(mnemonic);
                machCodeBytes += operandCodeBytes;
                codeIndex += operandCodeBytes;
            }
            programAddress += machCodeBytes;
        }
        #endregion

        #region PingImp
        /// <summary>
        /// This method does the mnemonic formatting for PING instruction.
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="instruction"></param>
        /// <param name="programAddress"></param>
        /// <param name="codeIndex"></param>
        /// <param name="offsetToInstCode"></param>
        /// <param name="machineCode"></param>
        /// <param name="plc"></param>
        public static void PingImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int machCodeBytes = 0;
            int index, subIndex;

            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName);

            //Add Machine code for instruction code
            for (index = 0; index < instruction.MachineCodeSize; index++)
            {
                mnemonic.SetMachineCode(index, machineCode[codeIndex + index]);
            }
            mnemonic.MachineCodeBytes = instruction.MachineCodeSize;

            // On FC6A book PLC types, this byte is checked at codeIndex + 5, inside the header,
            // before codeIndex moves. When its low nibble equals 2, bit 4 picks the header
            // operand. For example, 0x12 gives CPU, 0x02 gives HMI, and 0x03 leaves the header
            // without an operand.
            if (GlobalFunctions.IsFC6ABook(GlobalFunctions.PLCType) && (machineCode[codeIndex + 5] & 0x0F) == 0x02)
            {
                if ((machineCode[codeIndex + 5] & 0x10) > 0)
                {
                    // These two labels are assigned directly to the row, without passing through
                    // the symbol table.
                    mnemonic.Operand = "CPU";
                }
                else
                {
                    mnemonic.Operand = "HMI";
                }
            }

            mnemonicList.AddMnemonic(mnemonic);
            machCodeBytes += instruction.MachineCodeSize;
            codeIndex += instruction.MachineCodeSize;

            for (index = 0; index < instruction.NumberOfOperands; index++)
            {
                int operandCodeBytes = 0;
                // Every PING operand is decoded with type 0, whatever the data code says.
                string operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref operandCodeBytes, 0);
                operand = plc.SymbolTable.CheckAndAdd(operand);
                mnemonic = new Mnemonic(new Point(programAddress + index + 1, 0), String.Empty, operand);
                for (subIndex = 0; subIndex < operandCodeBytes; subIndex++)
                {
                    mnemonic.SetMachineCode(subIndex, machineCode[codeIndex + subIndex]);
                }
                mnemonic.MachineCodeBytes = (short)operandCodeBytes;
                mnemonicList.AddMnemonic(mnemonic);
                machCodeBytes += operandCodeBytes;
                codeIndex += operandCodeBytes;
            }
            programAddress += machCodeBytes;
        }
        #endregion

        #region StohImp
        /// <summary>
        /// This method does the mnemonic formatting for STOH instruction.
        /// STOH     256   16 (W)    8   
        /// STOH     100       (W)    8   
        /// Total machine code for this instruction sructure = 8+2+4+4+4+1 = 23
        /// Total data format code= Code for 3 operands = 3x (0x00)
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="instruction"></param>
        /// <param name="programAddress"></param>
        /// <param name="codeIndex"></param>
        /// <param name="offsetToInstCode"></param>
        /// <param name="machineCode"></param>
        /// <param name="plc"></param>
        public static void StohImp(IMnemonicList mnemonicList, InstructionInfo instruction,
            ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int machCodeBytes = 0;

            // Only the later operands use this data code; the first has a fixed type.
            byte dataCode = machineCode[programAddress + offsetToInstCode + INST_CODE2];
            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName);

            //Add Machine code for instruction code
            for (int index = 0; index < instruction.MachineCodeSize; index++)
            {
                mnemonic.SetMachineCode(index, machineCode[codeIndex + index]);
            }
            mnemonic.MachineCodeBytes = instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);
            machCodeBytes += instruction.MachineCodeSize;
            codeIndex += instruction.MachineCodeSize;

            /*
             * Reading 3 operands for STOH instruction.
             */
            for (int index = 0; index < instruction.NumberOfOperands; index++)
            {
                int operandCodeBytes = 0;
                string operand;
                if (index == 0)
                {
                    //First operand is always read with the double word data type.
                    operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref operandCodeBytes, 0x20);
                }
                else
                {
                    // The remaining operands use the high nibble of dataCode.
                    operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref operandCodeBytes, (dataCode & 0xF0));
                }
                operand = plc.SymbolTable.CheckAndAdd(operand);
                // Rows take consecutive positions programAddress + 1, + 2 and + 3 after the
                // header.
                mnemonic = new Mnemonic(new Point(programAddress + index + 1, 0), String.Empty, operand);
                for (int optionBytes = 0; optionBytes < operandCodeBytes; optionBytes++)
                {
                    mnemonic.SetMachineCode(optionBytes, machineCode[codeIndex + optionBytes]);
                }
                mnemonic.MachineCodeBytes = (byte)operandCodeBytes;
                mnemonicList.AddMnemonic(mnemonic);
                machCodeBytes += operandCodeBytes;
                codeIndex += operandCodeBytes;
            }
            programAddress += machCodeBytes;
        }
        #endregion

        #region KymtxImp
        /// <summary>
        /// Produces no mnemonic rows. Instead it enables one key matrix set in the PLC's function
        /// area settings and stores up to five decoded operand values in that set's slot.
        /// </summary>
        public static void KymtxImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int machCodeBytes = 0;

            IKeyMatrixSettings settings = plc.GetFunctionAreaSettings().KeyMatrix;
            // The set index is the byte right after the instruction code start, minus 4, so a byte
            // of 6 selects set 2.
            int settingsIndex = machineCode[programAddress + offsetToInstCode + 1] - 4;
            settings.KeySetEnabled[settingsIndex] = true;

            // The header gets no row, but both counters still move past it so operands are read
            // from the right place.
            machCodeBytes += instruction.MachineCodeSize;
            codeIndex += instruction.MachineCodeSize;

            for (int index = 0; index < instruction.NumberOfOperands; index++)
            {
                int operandCodeBytes = 0;
                // Each operand is decoded with type 0 and reduced to its numeric allocation value
                // by GetAllocationNumberValue.
                string operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref operandCodeBytes, 0);
                int retVal = GlobalFunctions.GetAllocationNumberValue(operand);

                // The operand position picks the target array: 0 first input, 1 first output, 2
                // input count, 3 output count, 4 internal relays. Any later operand is read for
                // its length and otherwise ignored.
                switch (index)
                {
                    case 0:
                        settings.FirstInput[settingsIndex] = retVal;
                        break;
                    case 1:
                        settings.FirstOutput[settingsIndex] = retVal;
                        break;
                    case 2:
                        settings.NumberOfInputs[settingsIndex] = retVal;
                        break;
                    case 3:
                        settings.NumberOfOutputs[settingsIndex] = retVal;
                        break;
                    case 4:
                        settings.InternalRelays[settingsIndex] = retVal;
                        break;
                }
                // Bytes are counted for every operand, even ones not stored, so programAddress
                // still lands after the whole instruction.
                machCodeBytes += operandCodeBytes;
                codeIndex += operandCodeBytes;
            }
            programAddress += machCodeBytes;
        }
        #endregion

        #region RemoteHostsImp
        /// <summary>
        /// Rebuilds the ladder's remote host list from a host table in machineCode and adds no
        /// mnemonic rows.
        /// </summary>
        public static void RemoteHostsImp(InstructionInfo instruction,
            ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, ILadder ladder)
        {
            int machCodeBytes = 0;
            IRemoteHostList hostList = ladder.RemoteHostList;
            // The list is cleared first, so the table replaces any hosts already held instead of
            // appending to them.
            hostList.ClearAllRemoteHosts();
            GlobalFunctions.MakeWord(machineCode[programAddress + 2],
                                        machineCode[programAddress + 3]);
            // The host count is the word two and three bytes past the instruction code start.
            int totalHost = GlobalFunctions.MakeWord(
                                        machineCode[programAddress + offsetToInstCode + 2],
                                        machineCode[programAddress + offsetToInstCode + 3]);
            // The cursors skip the header, the two-byte count and a block of two bytes per host
            // before reaching the host entries; for example, 3 hosts skip MachineCodeSize + 8
            // bytes.
            machCodeBytes += instruction.MachineCodeSize + 2 + (totalHost * 2);
            codeIndex += instruction.MachineCodeSize + 2 + (totalHost * 2);
            List<Byte> hostString = new List<byte>();
            // optionMCodeIncr totals only the host entry bytes and drives the odd-length padding
            // at the end.
            int optionMCodeIncr = 0;
            for (int arrIndex = 0; arrIndex < totalHost; arrIndex++)
            {
                int optionBytes = 0;
                // Each entry starts with a two-byte port and one specifier byte. Bit 2 of that
                // byte enables auto ping, bit 3 picks host type 2 over 1, and the low two bits
                // choose how the name follows.
                ushort Port = GlobalFunctions.MakeWord(machineCode[codeIndex],
                                        machineCode[codeIndex + 1]);
                optionBytes += 2;
                byte additionalSpecifier = machineCode[codeIndex + 2];
                optionBytes++;
                bool hasAutoPingSelected = (additionalSpecifier & 0x04) == 0x04;
                ushort hostType = (additionalSpecifier & 0x08) == 0x08 ? (ushort)2 : (ushort)1;
                string hostName;
                // Low bits 00: four bytes shown in decimal, joined by dots, making each entry 7
                // bytes.
                if ((additionalSpecifier & 0x03) == 0) // The host is an IP address
                {
                    hostName = machineCode[codeIndex + 3] +
                        "." + machineCode[codeIndex + 4] +
                        "." + machineCode[codeIndex + 5] +
                        "." + machineCode[codeIndex + 6];
                    optionBytes += 4;
                }
                else if ((additionalSpecifier & 0x01) == 1) // The host is an hostname in string format
                {
                    // The buffer is shared across entries, so it is emptied before each string is
                    // collected.
                    hostString.Clear();
                    int optionIndex = 0;
                    while (true)
                    {
                        // optionIndex is incremented before the zero test, so it counts the
                        // terminator too. "ab" plus a zero gives 3, making the entry 3 + 3 = 6
                        // bytes.
                        byte strVal = machineCode[codeIndex + 3 + optionIndex++];
                        if (strVal == 0)
                        {
                            break;
                        }
                        hostString.Add(strVal);
                    }
                    optionBytes += optionIndex;
                    // The collected bytes, without the terminator, are decoded as UTF-8 to form
                    // the host name.
                    hostName = Encoding.UTF8.GetString(hostString.ToArray());
                }
                else // The host is an hostname in a our common 4byte format followed by a D register
                {
                    // Low bits 10: four bytes read by BitConverter in the platform's byte order
                    // and shown as D with at least four digits. For example, 12 gives "D0012".
                    byte[] dataValue = new byte[4];
                    for (int dataIndex = 0; dataIndex < dataValue.Length; dataIndex++)
                    {
                        dataValue[dataIndex] = machineCode[codeIndex + 3 + dataIndex];
                    }
                    uint dValue = BitConverter.ToUInt32(dataValue, 0);
                    hostName = "D" + String.Format("{0:0000}", dValue);
                    optionBytes += 4;
                }

                IRemoteHost host = new FunctionAreaSettings.RemoteHost(hostName, Port, String.Empty, hostType);
                // The auto ping flag is set after construction, from bit 2 of the specifier.
                host.IsAutoPingSelected = hasAutoPingSelected;
                hostList.AddRemoteHost(host);
                // Each entry moves all three counters by its own length, so the next entry starts
                // right after it.
                machCodeBytes += optionBytes;
                codeIndex += optionBytes;
                optionMCodeIncr += optionBytes;
            }
            // FC6A types add two bytes to the block length without moving codeIndex, so only
            // programAddress reflects them.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                machCodeBytes += 2;
            }
            // FT1A and FC6A round the block length up to a multiple of 4, moving both cursors by
            // the same padding; 22 bytes become 24, and 24 stays 24.
            if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                int remVal = machCodeBytes % 4;
                if (remVal != 0)
                {
                    machCodeBytes += 4 - remVal;
                    codeIndex += 4 - remVal;
                }
            }
            else
            {
                // Other types add one pad byte when the host entries total an odd count,
                // regardless of the header and count bytes.
                if (optionMCodeIncr % 2 == 1)
                {
                    machCodeBytes++;
                    codeIndex++;
                }
            }
            programAddress += machCodeBytes;
        }
        #endregion

        #region ScriptTableImp
        //Method used by FT1A for skipping the Script Table region since it is using only for Ladder List
        public static void ScriptTableImp(ref int programAddress /*int instruction + operand code bytes*/,
            byte[] machineCode)
        {
            // The word at programAddress + 2 gives the label count. Each label takes four bytes
            // after a four-byte head, so 5 labels skip 24 bytes. Only programAddress moves, and no
            // rows or settings are produced.
            int totalLabel = GlobalFunctions.MakeWord(machineCode[programAddress + 2],
                                                        machineCode[programAddress + 3]);

            programAddress += (totalLabel * 4) + 4; //4 bytes are Equates of Script Table:0487H 00: 2Byte + 00012 : 2Byte
        }
        #endregion

        #region CircuitTableImp
        /// <summary>
        /// This method does the mnemonic formatting for Circuit Tables.
        /// </summary>
        /// <param name="instruction"></param>
        /// <param name="programAddress"></param>
        /// <param name="codeIndex"></param>
        /// <param name="offsetToInstCode"></param>
        /// <param name="machineCode"></param>
        /// <param name="ladder"></param>
        public static void CircuitTableImp(InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode,
            byte[] machineCode, ILadder ladder)
        {
            int machCodeBytes = 0;
            // Circuits are added to the ladder's circuit table list, not to a mnemonic list.
            ICircuitTableList circuitTableList = ladder.CircuitTableList;

            GlobalFunctions.MakeWord(machineCode[programAddress],
                                     machineCode[programAddress + 1]);
            // totalInstCnt, at programAddress + 2, sets how far programAddress moves at the end.
            int totalInstCnt = GlobalFunctions.MakeWord(machineCode[programAddress + 2],
                                        machineCode[programAddress + 3]);
            // totalCircuit, two bytes past the instruction code start, sets how many entries are
            // read.
            int totalCircuit = GlobalFunctions.MakeWord(
                                        machineCode[programAddress + offsetToInstCode + 2],
                                        machineCode[programAddress + offsetToInstCode + 3]);
            // machCodeBytes is the table size used for codeIndex: header, two-byte count, and four
            // bytes per circuit. For example, 3 circuits give MachineCodeSize + 14.
            machCodeBytes = instruction.MachineCodeSize + 2 + (totalCircuit * 4);
            // indexCnt walks the entries without touching codeIndex, which moves once at the end.
            int indexCnt = codeIndex + instruction.MachineCodeSize + 2;

            // TotalCircuit is stored before any entries are added.
            circuitTableList.TotalCircuit = totalCircuit;

            for (int arrIndex = 0; arrIndex < totalCircuit; arrIndex++)
            {
                // Each entry is two words, passed as a pair to AddCircuit in table order.
                ushort firstEntryVal = GlobalFunctions.MakeWord(machineCode[indexCnt],
                                        machineCode[indexCnt + 1]);
                indexCnt += 2;
                ushort secondEntryVal = GlobalFunctions.MakeWord(machineCode[indexCnt],
                    machineCode[indexCnt + 1]);
                indexCnt += 2;

                circuitTableList.AddCircuit(firstEntryVal, secondEntryVal);
            }

            // GenerateBinaryCodes runs once, after all entries are in the list.
            circuitTableList.GenerateBinaryCodes();
            // The two cursors move by different amounts: programAddress by totalInstCnt * 4 + 4
            // and codeIndex by machCodeBytes. For example, a totalInstCnt of 10 moves
            // programAddress by 44.
            programAddress += totalInstCnt * 4 + 4;
            codeIndex += machCodeBytes;
        }
        #endregion
    }
}
