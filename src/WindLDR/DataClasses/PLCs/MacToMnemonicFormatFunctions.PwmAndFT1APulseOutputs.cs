/*
 * Rebuilds mnemonic list entries from compiled machine code for a shift-register style group and
 * for pulse, PWM and ramp output instructions of two controller families. Each public method reads
 * operand words and settings fields at a byte cursor and creates one Mnemonic per displayed field,
 * holding its operand text and the raw bytes it covers. Operand strings go through the PLC symbol
 * table, and each method then moves the caller's ref cursors past the instruction. The FT1A pulse
 * entry point passes the trailing settings block to a private decoder chosen by operator ID. Those
 * decoders advance codeIndex and a running byte total together, reading 16-bit fields low byte
 * first and 32-bit fields in a word order set by GlobalFunctions.IsEndianUpperWord.
 */
using System;
using System.Drawing;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.LadderCompiler;


namespace WindLDR.DataClasses.PLCs
{
    internal partial class MacToMnemonicFormatFunctions
    {
        /// <summary>
        /// Emits two mnemonics: the operator with its first operand, then an operand-only entry for
        /// the word that follows. The word 0xC003 at either operand position marks an operand that
        /// GetMnemonicOperand decodes from the code itself; any other value is used directly as a
        /// number.
        /// </summary>
        public static void FC6ASFRGroupImp(IMnemonicList mnemonicList, InstructionInfo instructionInfo, ISymbolTable m_SymbolTable, ref int programAddress, ref int index, byte[] machineCode, PLC plc)
        {
            // The first operand word sits at bytes 4 and 5 of the instruction, combined by
            // GlobalFunctions.MakeWord.
            int allocationNumber = GlobalFunctions.MakeWord(machineCode[index + 4], machineCode[index + 5]);
            string operand = string.Empty;
            int offset = 0;
            // A marked first operand takes two more bytes than a plain number, so offset shifts
            // the second operand's position and the final advance by 2.
            if (allocationNumber == 0xC003)
            {
                int size = 0;
                operand = plc.GetMnemonicOperand(machineCode, index + 4, ref size, 0);
                offset = 0x02;
            }
            else
            {
                XMLResourceManager XMLResources = XMLResourceManager.Default;
                // A plain allocation number becomes the localized register prefix followed by the
                // number padded to three digits, e.g. 7 gives the prefix plus "007"; numbers of
                // 1000 or more print in full.
                operand = string.Format("{0}{1:d3}", XMLResources.GetMLString("IDS_SHIFT_REGISTER_CHAR_R"), allocationNumber);
            }
            // The symbol table's return value replaces the operand, so the mnemonic stores
            // whatever text CheckAndAdd hands back.
            operand = m_SymbolTable.CheckAndAdd(operand);
            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instructionInfo.OperatorName, operand);
            // The first mnemonic carries all MachineCodeSize bytes of the instruction, starting at
            // index.
            for (int i = 0; i < instructionInfo.MachineCodeSize; i++)
            {
                mnemonic.SetMachineCode(i, machineCode[index + i]);
            }
            mnemonic.MachineCodeBytes = instructionInfo.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);

            string regOrValue = string.Empty;
            // The second operand word follows at bytes 6 and 7 of the instruction, or at 8 and 9
            // when offset is 2.
            int start = GlobalFunctions.MakeWord(machineCode[index + offset + 6], machineCode[index + offset + 7]);
            if (start == 0xC003)
            {
                int size = 0;
                regOrValue = plc.GetMnemonicOperand(machineCode, index + offset + 6, ref size, 0);
            }
            else
            {
                // Any word other than the marker is shown as its value in decimal text.
                regOrValue = string.Format("{0}", start);
            }
            // Only text that the type check does not classify as signed decimal or hexadecimal,
            // such as a register name returned by GetMnemonicOperand, is rewritten by
            // ConvertStringIntoAllocationNumberFormat.
            EnumOperandTypes operandType = GlobalFunctions.GetOperandType(regOrValue);
            if (operandType != EnumOperandTypes.SignedDecimal && operandType != EnumOperandTypes.Hexadecimal)
                regOrValue = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(regOrValue);
            regOrValue = m_SymbolTable.CheckAndAdd(regOrValue);
            // This entry has no operator name and no copied bytes; MachineCodeBytes of 6 sets its
            // byte count alone.
            mnemonic = new Mnemonic(new Point(programAddress, 0), string.Empty, regOrValue);
            mnemonic.MachineCodeBytes = 6;
            mnemonicList.AddMnemonic(mnemonic);
            // Both cursors move by MachineCodeSize plus offset (0 or 2), so index and
            // programAddress stay in step.
            index += instructionInfo.MachineCodeSize + offset;
            programAddress += instructionInfo.MachineCodeSize + offset;
        }

        public static void FT1ASFRGroupImp(IMnemonicList mnemonicList, InstructionInfo instructionInfo, ISymbolTable m_SymbolTable, ref int programAddress, ref int index, byte[] machineCode, PLC plc)
        {
            // Copies of the cursors are passed, so whatever SFRGroupImp does to its ref arguments
            // is discarded; the real cursors then advance by a fixed 8 bytes.
            int mnemonicIndex = index;
            int mnemonicProgramAddress = programAddress;
            SFRGroupImp(mnemonicList, instructionInfo, m_SymbolTable, ref mnemonicProgramAddress, ref mnemonicIndex, machineCode, plc);

            index += 8;
            programAddress += 8;
        }

        //FC6A PWM
        public static void FC6ATypePWMImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            // Decodes a PWM instruction: a header naming the channel and mode, a pulse settings
            // block present only in mode 0, then two or three ordinary operands. It then skips two
            // bytes and pads the instruction to a multiple of four. machineCodeSize counts bytes
            // consumed from the instruction start and drives the padding; codeIndex moves with it,
            // and programAddress is set to codeIndex at the end.
            int machineCodeSize = 0;

            //Pwm Id
            byte pwmId = machineCode[programAddress + offsetToInstCode];
            // The channel byte is read at programAddress plus offsetToInstCode, while the bytes
            // copied below come from codeIndex.
            string mostTopLeftOperand;

            // IDs 0 to 3 become "1" to "4"; any larger ID also shows as "4".
            switch (pwmId)
            {
                case 0: mostTopLeftOperand = "1";
                    break;
                case 1: mostTopLeftOperand = "2";
                    break;
                case 2: mostTopLeftOperand = "3";
                    break;
                case 3: mostTopLeftOperand = "4";
                    break;
                default: mostTopLeftOperand = "4";
                    break;
            }

            mostTopLeftOperand = plc.SymbolTable.CheckAndAdd(mostTopLeftOperand);

            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName, mostTopLeftOperand);

            // The mode byte follows the channel byte. Values 0, 1 and 2 each append their own
            // text, and every other value appends the last one.
            int pwmMode = machineCode[programAddress + offsetToInstCode + 1];
            if (pwmMode == 0)
                mnemonic.Operand += " FC6A Standard Mode";
            else if (pwmMode == 1)
                mnemonic.Operand += " FC4A Compatible Mode";
            else if (pwmMode == 2)
                mnemonic.Operand += " FC5A(except FC5A-D12X1E) Compatible Mode";
            else
                mnemonic.Operand += " FC5A-D12X1E Compatible Mode";

            int noOfOperands;

            // The header mnemonic takes MachineCodeSize bytes from codeIndex, after which
            // codeIndex points at the first field past the header.
            for (int i = 0; i < instruction.MachineCodeSize; i++)
            {
                mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
            }
            mnemonic.MachineCodeBytes = instruction.MachineCodeSize;

            mnemonicList.AddMnemonic(mnemonic);
            machineCodeSize += instruction.MachineCodeSize;

            codeIndex += instruction.MachineCodeSize;

            // Only mode 0 carries this 10-byte block: a 2-byte counting flag, a 16-bit frequency,
            // a 16-bit count and a 32-bit constant. Each is added as an operand-only mnemonic
            // built with the parameterless constructor.
            if (pwmMode == 0)
            {
                // Only the first byte of the 2-byte flag field decides the text: zero means
                // disabled and any other value means enabled. The mnemonic still covers both
                // bytes.
                int isPulseCounting = machineCode[codeIndex];

                IMnemonic pulseCntMnemonic = new Mnemonic();

                pulseCntMnemonic.Operand = isPulseCounting == 0 ? "Pulse Counting \"Disabled\"" : "Pulse Counting \"Enabled\"";
                for (int i = 0; i < 2; i++)
                {
                    pulseCntMnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
                }

                pulseCntMnemonic.MachineCodeBytes = 2;
                mnemonicList.AddMnemonic(pulseCntMnemonic);

                codeIndex += 2;
                machineCodeSize += 2;

                int pulseFreq = 0;

                // Bytes are copied into a buffer while codeIndex and machineCodeSize advance, and
                // the mnemonic's bytes are later taken from that buffer.
                byte[] pulseFreqInBytes = new byte[2];

                for (int i = 0; i < pulseFreqInBytes.Length; i++)
                {
                    pulseFreqInBytes[i] = machineCode[codeIndex];
                    codeIndex++;
                    machineCodeSize++;
                }

                // BitConverter.ToInt16 uses the host's byte order and yields a signed value. On a
                // little-endian host, bytes E8 03 give 1000, and any value of 0x8000 or more
                // prints as negative.
                pulseFreq = System.BitConverter.ToInt16(pulseFreqInBytes, 0);

                IMnemonic pulseFreqMnemonic = new Mnemonic();
                pulseFreqMnemonic.Operand = pulseFreq.ToString();
                pulseFreqMnemonic.MachineCodeBytes = 2;

                for (int i = 0; i < pulseFreqMnemonic.MachineCodeBytes; i++)
                {
                    pulseFreqMnemonic.SetMachineCode(i, pulseFreqInBytes[i]);
                }
                mnemonicList.AddMnemonic(pulseFreqMnemonic);

                int pulseCount = 0;

                byte[] pulseCountInBytes = new byte[2];

                for (int i = 0; i < pulseCountInBytes.Length; i++)
                {
                    pulseCountInBytes[i] = machineCode[codeIndex];
                    codeIndex++;
                    machineCodeSize++;
                }

                // The count uses the same signed, host-order conversion as the frequency.
                pulseCount = System.BitConverter.ToInt16(pulseCountInBytes, 0);

                IMnemonic pulseCountMnemonic = new Mnemonic();
                pulseCountMnemonic.Operand = pulseCount.ToString();
                pulseCountMnemonic.MachineCodeBytes = 2;

                for (int i = 0; i < pulseCountMnemonic.MachineCodeBytes; i++)
                {
                    pulseCountMnemonic.SetMachineCode(i, pulseCountInBytes[i]);
                }
                mnemonicList.AddMnemonic(pulseCountMnemonic);
                
                byte[] pulseConstInBytes = new byte[4];

                int pulseConst = 0;

                for (int i = 0; i < 4; i++)
                {
                    pulseConstInBytes[i] = machineCode[codeIndex];
                    codeIndex++;
                    machineCodeSize++;
                }

                // With IsEndianUpperWord, the four bytes are read fully low byte first; otherwise
                // the two 16-bit halves swap places. For bytes 00 01 02 03, that gives 0x03020100
                // in the first case and 0x01000302 in the second.
                if (GlobalFunctions.IsEndianUpperWord)
                {
                    pulseConst = ((pulseConstInBytes[3] << 24) |
                        (pulseConstInBytes[2] << 16) |
                        (pulseConstInBytes[1] << 8) |
                        (pulseConstInBytes[0]));
                }
                else
                {
                    pulseConst = ((pulseConstInBytes[1] << 24) |
                        (pulseConstInBytes[0] << 16) |
                        (pulseConstInBytes[3] << 8) |
                        (pulseConstInBytes[2]));
                }

                // The mnemonic keeps the four bytes in stream order, whichever word order was used
                // for the value.
                IMnemonic pulseConstMnemonic = new Mnemonic();

                for (int i = 0; i < 4; i++)
                {
                    pulseConstMnemonic.SetMachineCode(i, pulseConstInBytes[i]);
                }

                pulseConstMnemonic.Operand = pulseConst.ToString();
                pulseConstMnemonic.MachineCodeBytes = 4;
                mnemonicList.AddMnemonic(pulseConstMnemonic);
            }

            // Because the loop below starts at 1, mode 0 reads three ordinary operands and the
            // other modes read two.
            if (pwmMode == 0)
                noOfOperands = 4;
            else
                noOfOperands = 3;

            for (int i = 1; i < noOfOperands; i++)
            {
                int size = 0;

                // GetMnemonicOperand returns each operand's length through size, which sets how
                // many bytes are copied and how far codeIndex and machineCodeSize move.
                string operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref size, 0);

                operand = plc.SymbolTable.CheckAndAdd(operand);

                // Operand rows take X positions programAddress + 1, + 2 and so on.
                mnemonic = new Mnemonic(new Point(programAddress + i, 0), string.Empty, operand);

                for (int j = 0; j < size; j++)
                {
                    mnemonic.SetMachineCode(j, machineCode[codeIndex + j]);
                }

                mnemonic.MachineCodeBytes = (short)size;

                mnemonicList.AddMnemonic(mnemonic);

                codeIndex += size;
                machineCodeSize += size;
            }

            // Two bytes after the final operand are skipped and credited to the last mnemonic in
            // the list, which is the operand just added.
            mnemonicList.GetMnemonic(mnemonicList.GetMnemonicCount() - 1).MachineCodeBytes += 2;
            codeIndex += 2;
            machineCodeSize += 2;

            // Pads the consumed length to a multiple of 4. For example, 22 bytes leave remainder
            // 2, so both counters move 2 more to reach 24; an exact multiple adds nothing.
            int remainder = machineCodeSize % 4;

            if (remainder != 0)
            {
                machineCodeSize += (4 - remainder);
                codeIndex += (4 - remainder);
            }

            // programAddress takes the cursor's value rather than being advanced by a size.
            programAddress = codeIndex;
        }

        //FT1A PULS & PWM & RAMP
        public static void FT1APULS_PWM_RAMPImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            // Decodes an FT1A pulse, PWM or ramp instruction: a header with a channel number,
            // NumberOfOperands - 1 ordinary operands, and a settings block for operator IDs 1268,
            // 1269 and 1270. Other operator IDs get no settings block. machineCodeSize totals
            // every byte consumed, and programAddress advances by that total at the end.
            int machineCodeSize = 0;

            //PULS - PWM - RAMP Id
            byte pulsRampId = machineCode[programAddress + offsetToInstCode + 1];
            string mostTopLeftOperand;

            // The ID byte sits one byte past programAddress plus offsetToInstCode. IDs 0, 2 and 4
            // map to "1"; 1, 3 and 5 map to "2"; 10 and 11 map to "3"; 14, 15 and every unlisted
            // value map to "4".
            switch (pulsRampId)
            {
                case 0: mostTopLeftOperand = "1";
                    break;
                case 1: mostTopLeftOperand = "2";
                    break;
                case 2: mostTopLeftOperand = "1";
                    break;
                case 3: mostTopLeftOperand = "2";
                    break;
                case 4: mostTopLeftOperand = "1";
                    break;
                case 5: mostTopLeftOperand = "2";
                    break;
                case 10: mostTopLeftOperand = "3";
                    break;
                case 11: mostTopLeftOperand = "3";
                    break;
                case 14: mostTopLeftOperand = "4";
                    break;
                case 15: mostTopLeftOperand = "4";
                    break;
                default: mostTopLeftOperand = "4";
                    break;
            }

            mostTopLeftOperand = plc.SymbolTable.CheckAndAdd(mostTopLeftOperand);

            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName, mostTopLeftOperand);

            // The header mnemonic takes MachineCodeSize bytes from codeIndex, and codeIndex then
            // moves past them.
            for (int i = 0; i < instruction.MachineCodeSize; i++)
            {
                mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
            }
            mnemonic.MachineCodeBytes = instruction.MachineCodeSize;

            mnemonicList.AddMnemonic(mnemonic);
            machineCodeSize += instruction.MachineCodeSize;

            codeIndex += instruction.MachineCodeSize;

            // Operand rows take X positions programAddress + 1 onward. Each size from
            // GetMnemonicOperand sets that operand's copied bytes and how far both counters move.
            for (int i = 0; i < instruction.NumberOfOperands - 1; i++)
            {
                int size = 0;

                string operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref size, 0);

                operand = plc.SymbolTable.CheckAndAdd(operand);

                mnemonic = new Mnemonic(new Point(programAddress + i + 1, 0), string.Empty, operand);

                for (int j = 0; j < size; j++)
                {
                    mnemonic.SetMachineCode(j, machineCode[codeIndex + j]);
                }

                mnemonic.MachineCodeBytes = (short)size;   

                mnemonicList.AddMnemonic(mnemonic);

                codeIndex += size;
                machineCodeSize += size;
            }

            // Each settings helper reads from codeIndex and raises both codeIndex and
            // machineCodeSize by its block length. All of its mnemonics share the position
            // programAddress + 1.
            switch (instruction.OperatorID)
            {
                case 1268:
                    MnemonicsForFT1APulsSettings(mnemonicList, new Point(programAddress + 1, 0), ref machineCodeSize, ref codeIndex, machineCode, plc);
                    break;
                case 1269:
                    MnemonicsForFT1APWMSettings(mnemonicList, new Point(programAddress + 1, 0), ref machineCodeSize, ref codeIndex, machineCode, plc);
                    break;
                case 1270:
                    MnemonicsForFT1ARAMPSettings(mnemonicList, new Point(programAddress + 1, 0), ref machineCodeSize, ref codeIndex, machineCode, plc);
                    break;
            }

            // No padding to four bytes is applied here, unlike the FC6A PWM decoder.
            programAddress += machineCodeSize;
        }

        /// <summary>
        /// Decodes a 14-byte ramp settings block: a 2-byte mode field shown as two mnemonics, four
        /// 16-bit fields and one 32-bit field. Each listed code equals first value + 4 × second
        /// value, so 9 yields "1" and "2". Codes other than 1, 4, 5, 8 and 9 yield "0" and "0".
        /// </summary>
        private static void MnemonicsForFT1ARAMPSettings(IMnemonicList mnemonicList, Point point, ref int addSize, ref int codeIndex, byte[] machineCode, PLC plc)
        {
            int byteCode = machineCode[codeIndex];

            switch (byteCode)
            {
                case 1:
                    MnemonicsForReversibleControl(mnemonicList, point, machineCode, plc, codeIndex, "1", "0");
                    break;
                case 4:
                    MnemonicsForReversibleControl(mnemonicList, point, machineCode, plc, codeIndex, "0", "1");
                    break;
                case 5:
                    MnemonicsForReversibleControl(mnemonicList, point, machineCode, plc, codeIndex, "1", "1");
                    break;
                case 8:
                    MnemonicsForReversibleControl(mnemonicList, point, machineCode, plc, codeIndex, "0", "2");
                    break;
                case 9:
                    MnemonicsForReversibleControl(mnemonicList, point, machineCode, plc, codeIndex, "1", "2");
                    break;
                default:
                    MnemonicsForReversibleControl(mnemonicList, point, machineCode, plc, codeIndex, "0", "0");
                    break;
            }
            // The helper above takes codeIndex by value and does not move it, so the 2-byte mode
            // field is skipped here.
            codeIndex++;
            addSize++;
            codeIndex++;
            addSize++;
            // Each 16-bit field is read low byte first. The increment and decrement around the
            // second read cancel out, leaving codeIndex at the field start for the byte copy. For
            // example, bytes 10 27 give 0x2710 = 10000, and values stay within 0 to 65535.
            byte lower = machineCode[codeIndex];
            codeIndex++;
            addSize++;
            byte higher = machineCode[codeIndex];
            codeIndex--;
            addSize--;
            int number = ((higher << 8) | lower);
            IMnemonic opModeMnemonic = new Mnemonic(point, string.Empty, number.ToString());
            // The symbol table's return value is not kept, so the mnemonic holds the plain decimal
            // text.
            plc.SymbolTable.CheckAndAdd(number.ToString());

            // The number of bytes copied is the MachineCodeBytes value the constructor gives the
            // mnemonic.
            for (int i = 0; i < opModeMnemonic.MachineCodeBytes; i++)
            {
                opModeMnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
            }
            mnemonicList.AddMnemonic(opModeMnemonic);
            // The cursor and the byte total move 2 together after each 16-bit field.
            codeIndex += 2;
            addSize += 2;


            lower = machineCode[codeIndex];
            codeIndex++;
            addSize++;
            higher = machineCode[codeIndex];
            codeIndex--;
            addSize--;
            number = ((higher << 8) | lower);
            IMnemonic pulseFrq = new Mnemonic(point, string.Empty, number.ToString());
            plc.SymbolTable.CheckAndAdd(number.ToString());

            for (int i = 0; i < pulseFrq.MachineCodeBytes; i++)
            {
                pulseFrq.SetMachineCode(i, machineCode[codeIndex + i]);
            }
            mnemonicList.AddMnemonic(pulseFrq);
            codeIndex += 2;
            addSize += 2;


            lower = machineCode[codeIndex];
            codeIndex++;
            addSize++;
            higher = machineCode[codeIndex];
            codeIndex--;
            addSize--;
            number = ((higher << 8) | lower);
            IMnemonic pulseHighRunDelay = new Mnemonic(point, string.Empty, number.ToString());
            plc.SymbolTable.CheckAndAdd(number.ToString());

            for (int i = 0; i < pulseHighRunDelay.MachineCodeBytes; i++)
            {
                pulseHighRunDelay.SetMachineCode(i, machineCode[codeIndex + i]);
            }
            mnemonicList.AddMnemonic(pulseHighRunDelay);
            codeIndex += 2;
            addSize += 2;


            lower = machineCode[codeIndex];
            codeIndex++;
            addSize++;
            higher = machineCode[codeIndex];
            codeIndex--;
            addSize--;
            number = ((higher << 8) | lower);
            IMnemonic pulseLowRunDelay = new Mnemonic(point, string.Empty, number.ToString());
            plc.SymbolTable.CheckAndAdd(number.ToString());

            for (int i = 0; i < pulseLowRunDelay.MachineCodeBytes; i++)
            {
                pulseLowRunDelay.SetMachineCode(i, machineCode[codeIndex + i]);
            }
            mnemonicList.AddMnemonic(pulseLowRunDelay);
            codeIndex += 2;
            addSize += 2;


            byte[] pulseConstInBytes = new byte[4];

            int pulseConst = 0;

            for (int i = 0; i < 4; i++)
            {
                pulseConstInBytes[i] = machineCode[codeIndex];
                codeIndex++;
                addSize++;
            }

            // This uses the same word-order choice as the FC6A decoder, e.g. bytes 00 01 02 03
            // give 0x03020100 or 0x01000302.
            if (GlobalFunctions.IsEndianUpperWord)
            {
                pulseConst = ((pulseConstInBytes[3] << 24) |
                    (pulseConstInBytes[2] << 16) |
                    (pulseConstInBytes[1] << 8) |
                    (pulseConstInBytes[0]));
            }
            else
            {
                pulseConst = ((pulseConstInBytes[1] << 24) |
                    (pulseConstInBytes[0] << 16) |
                    (pulseConstInBytes[3] << 8) |
                    (pulseConstInBytes[2]));
            }
            // Stepping back 4 lets the raw bytes be copied into the mnemonic before the cursor
            // moves past them again.
            codeIndex -= 4;
            addSize -= 4;

            IMnemonic pulseCountMnemonic = new Mnemonic(point, string.Empty, pulseConst.ToString());
            pulseCountMnemonic.MachineCodeBytes = 4;
            plc.SymbolTable.CheckAndAdd(pulseConst.ToString());

            for (int i = 0; i < 4; i++)
            {
                pulseCountMnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
            }
            mnemonicList.AddMnemonic(pulseCountMnemonic);
            codeIndex += 4;
            addSize += 4;
        }

        /// <summary>
        /// Decodes a 10-byte PWM settings block: a 2-byte mode field, two 16-bit fields and one
        /// 32-bit field. Mode byte 2 is displayed as "1", and 0 or any other value as its decimal
        /// text. The symbol table always receives the byte's decimal text.
        /// </summary>
        private static void MnemonicsForFT1APWMSettings(IMnemonicList mnemonicList, Point point, ref int addSize, ref int codeIndex, byte[] machineCode, PLC plc)
        {
            IMnemonic mnemonic;

            int byteCode = machineCode[codeIndex];
            switch (byteCode)
            {
                case 0:
                    //Pulse Duty Change Mode
                    mnemonic = new Mnemonic(point, string.Empty, byteCode.ToString());
                    plc.SymbolTable.CheckAndAdd(byteCode.ToString());
                    break;
                case 2:
                    //Frequency Change Mode
                    mnemonic = new Mnemonic(point, string.Empty, "1");
                    plc.SymbolTable.CheckAndAdd(byteCode.ToString());
                    break;
                default:
                    mnemonic = new Mnemonic(point, string.Empty, byteCode.ToString());
                    plc.SymbolTable.CheckAndAdd(byteCode.ToString());
                    break;
            }

            // The mode mnemonic takes both bytes of its field, and the two increments after it
            // skip that field.
            for (int i = 0; i < 2; i++)
            {
                mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
            }
            mnemonicList.AddMnemonic(mnemonic);
            codeIndex++;
            addSize++;
            codeIndex++;
            addSize++;
            // 16-bit fields are read low byte first, with the cursor returned to the field start
            // before copying, as in the ramp decoder.
            byte lower = machineCode[codeIndex];
            codeIndex++;
            addSize++;
            byte higher = machineCode[codeIndex];
            codeIndex--;
            addSize--;
            int number = ((higher << 8) | lower);
            IMnemonic opModeMnemonic = new Mnemonic(point, string.Empty, number.ToString());
            plc.SymbolTable.CheckAndAdd(number.ToString());

            for (int i = 0; i < opModeMnemonic.MachineCodeBytes; i++)
            {
                opModeMnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
            }
            mnemonicList.AddMnemonic(opModeMnemonic);
            codeIndex += 2;
            addSize += 2;


            lower = machineCode[codeIndex];
            codeIndex++;
            addSize++;
            higher = machineCode[codeIndex];
            codeIndex--;
            addSize--;
            number = ((higher << 8) | lower);
            IMnemonic pulseFrq = new Mnemonic(point, string.Empty, number.ToString());
            plc.SymbolTable.CheckAndAdd(number.ToString());

            for (int i = 0; i < pulseFrq.MachineCodeBytes; i++)
            {
                pulseFrq.SetMachineCode(i, machineCode[codeIndex + i]);
            }
            mnemonicList.AddMnemonic(pulseFrq);
            codeIndex += 2;
            addSize += 2;


            byte[] pulseConstInBytes = new byte[4];

            int pulseConst = 0;

            for (int i = 0; i < 4; i++)
            {
                pulseConstInBytes[i] = machineCode[codeIndex];
                codeIndex++;
                addSize++;
            }

            // The 32-bit field follows the same IsEndianUpperWord word-order rule as the other
            // decoders.
            if (GlobalFunctions.IsEndianUpperWord)
            {
                pulseConst = ((pulseConstInBytes[3] << 24) |
                    (pulseConstInBytes[2] << 16) |
                    (pulseConstInBytes[1] << 8) |
                    (pulseConstInBytes[0]));
            }
            else
            {
                pulseConst = ((pulseConstInBytes[1] << 24) |
                    (pulseConstInBytes[0] << 16) |
                    (pulseConstInBytes[3] << 8) |
                    (pulseConstInBytes[2]));
            }
            codeIndex -= 4;
            addSize -= 4;


            IMnemonic pulseCountMnemonic = new Mnemonic(point, string.Empty, pulseConst.ToString());
            pulseCountMnemonic.MachineCodeBytes = 4;
            plc.SymbolTable.CheckAndAdd(pulseConst.ToString());

            for (int i = 0; i < 4; i++)
            {
                pulseCountMnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
            }
            mnemonicList.AddMnemonic(pulseCountMnemonic);
            codeIndex += 4;
            addSize += 4;
        }

        /// <summary>
        /// Decodes a 10-byte pulse settings block: a 2-byte mode field split into two mnemonics, a
        /// 4-byte field shown as its low 16-bit word, and a 32-bit field. For codes 1 to 3, bit 0
        /// gives the first value and bit 1 the second, so 3 yields "1" and "1". Any other code
        /// yields "0" and "0".
        /// </summary>
        private static void MnemonicsForFT1APulsSettings(IMnemonicList mnemonicList, Point point, ref int addSize, ref int codeIndex, byte[] machineCode, PLC plc)
        {
            int byteCode = machineCode[codeIndex];

            switch (byteCode)
            {
                case 1:
                    //Normal Output, Point To Point With Stop, CounterClowise
                    MnemonicsForOpModePulsCounting(mnemonicList, point, machineCode, plc, codeIndex, "1", "0");
                    break;
                case 2:
                    //Independent Output, Point To Point With Stop, Closewise
                    MnemonicsForOpModePulsCounting(mnemonicList, point, machineCode, plc, codeIndex, "0", "1");
                    break;
                case 3:
                    //Independent Output, Point To Point With Stop, CounterClowise
                    MnemonicsForOpModePulsCounting(mnemonicList, point, machineCode, plc, codeIndex, "1", "1");
                    break;
                default:
                    //Normal Output, Point To Point With Stop, Closewise
                    MnemonicsForOpModePulsCounting(mnemonicList, point, machineCode, plc, codeIndex, "0", "0");
                    break;
            }

            // MnemonicsForOpModePulsCounting does not move codeIndex, so the 2-byte mode field is
            // skipped here.
            codeIndex++;
            addSize++;
            codeIndex++;
            addSize++;
            byte lower = machineCode[codeIndex];
            codeIndex++;
            addSize++;
            byte higher = machineCode[codeIndex];
            codeIndex--;
            addSize--;
            int number = ((higher << 8) | lower);
            IMnemonic opModeMnemonic = new Mnemonic(point, string.Empty, number.ToString());
            // Only the first two bytes form the displayed number, but the mnemonic covers all four
            // bytes of the field and the cursor skips all four. For example, bytes 10 27 00 05
            // show as 10000.
            opModeMnemonic.MachineCodeBytes = 4;
            plc.SymbolTable.CheckAndAdd(number.ToString());

            for (int i = 0; i < 4; i++)
            {
                opModeMnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
            }
            mnemonicList.AddMnemonic(opModeMnemonic);
            codeIndex += 4;
            addSize += 4;


            byte[] pulseCountInBytes = new byte[4];

            int pulseCount = 0;

            for (int i = 0; i < 4; i++)
            {
                pulseCountInBytes[i] = machineCode[codeIndex];
                codeIndex++;
                addSize++;
            }

            // The 32-bit field uses the same IsEndianUpperWord word-order rule, then the cursor
            // steps back 4 so the raw bytes can be copied.
            if (GlobalFunctions.IsEndianUpperWord)
            {
                pulseCount = ((pulseCountInBytes[3] << 24) |
                    (pulseCountInBytes[2] << 16) |
                    (pulseCountInBytes[1] << 8) |
                    (pulseCountInBytes[0]));
            }
            else
            {
                pulseCount = ((pulseCountInBytes[1] << 24) |
                    (pulseCountInBytes[0] << 16) |
                    (pulseCountInBytes[3] << 8) |
                    (pulseCountInBytes[2]));
            }
            codeIndex -= 4;
            addSize -= 4;

            IMnemonic pulseCountMnemonic = new Mnemonic(point, string.Empty, pulseCount.ToString());
            pulseCountMnemonic.MachineCodeBytes = 4;
            plc.SymbolTable.CheckAndAdd(pulseCount.ToString());

            for (int i = 0; i < 4; i++)
            {
                pulseCountMnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
            }
            mnemonicList.AddMnemonic(pulseCountMnemonic);
            codeIndex += 4;
            addSize += 4;
        }

        /// <summary>
        /// Decodes a 6-byte block: a 2-byte mode field mapped the same way as in the pulse decoder,
        /// followed by two 16-bit fields read low byte first.
        /// </summary>
        private static void MnemonicsForFT1AZRNSettings(IMnemonicList mnemonicList, Point point, ref int addSize, ref int codeIndex, byte[] machineCode, PLC plc)
        {
            int byteCode = machineCode[codeIndex];

            switch (byteCode)
            {
                case 1:
                    MnemonicsForOpModePulsCounting(mnemonicList, point, machineCode, plc, codeIndex, "1", "0");
                    break;
                case 2:
                    MnemonicsForOpModePulsCounting(mnemonicList, point, machineCode, plc, codeIndex, "0", "1");
                    break;
                case 3:
                    MnemonicsForOpModePulsCounting(mnemonicList, point, machineCode, plc, codeIndex, "1", "1");
                    break;
                default:
                    MnemonicsForOpModePulsCounting(mnemonicList, point, machineCode, plc, codeIndex, "0", "0");
                    break;
            }

            // The mode field is skipped here because the helper above receives codeIndex by value.
            codeIndex++;
            addSize++;
            codeIndex++;
            addSize++;
            byte lower = machineCode[codeIndex];
            codeIndex++;
            addSize++;
            byte higher = machineCode[codeIndex];
            codeIndex--;
            addSize--;
            int number = ((higher << 8) | lower);
            IMnemonic mnemonic = new Mnemonic(point, string.Empty, number.ToString());
            plc.SymbolTable.CheckAndAdd(number.ToString());

            for (int i = 0; i < mnemonic.MachineCodeBytes; i++)
            {
                mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
            }
            mnemonicList.AddMnemonic(mnemonic);
            codeIndex += 2;
            addSize += 2;

            lower = machineCode[codeIndex];
            codeIndex++;
            addSize++;
            higher = machineCode[codeIndex];
            codeIndex--;
            addSize--;
            number = ((higher << 8) | lower);
            mnemonic = new Mnemonic(point, string.Empty, number.ToString());
            plc.SymbolTable.CheckAndAdd(number.ToString());

            for (int i = 0; i < mnemonic.MachineCodeBytes; i++)
            {
                mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
            }
            mnemonicList.AddMnemonic(mnemonic);
            // The cursor and the byte total both end 6 bytes past where this method started.
            addSize += 2;
            codeIndex += 2;
        }

        /// <summary>
        /// Adds two operand-only mnemonics at the same position: the first carries the two raw mode
        /// bytes at codeIndex, and the second carries only text. codeIndex is passed by value, so
        /// the caller must skip the 2 bytes itself.
        /// </summary>
        private static void MnemonicsForReversibleControl(IMnemonicList mnemonicList, Point point, byte[] machineCode, PLC plc, int codeIndex, string OpModeValue, string ReversibleControlValue)
        {
            IMnemonic mnemonic = new Mnemonic(point, string.Empty, OpModeValue);
            plc.SymbolTable.CheckAndAdd(OpModeValue);

            for (int i = 0; i < 2; i++)
            {
                mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
            }
            mnemonicList.AddMnemonic(mnemonic);

            mnemonic = new Mnemonic(point, string.Empty, ReversibleControlValue);
            plc.SymbolTable.CheckAndAdd(ReversibleControlValue);
            mnemonicList.AddMnemonic(mnemonic);
        }

        /// <summary>
        /// This follows the same two-row layout as MnemonicsForReversibleControl. Only the first
        /// row gets the 2 bytes at codeIndex, and the caller advances past them.
        /// </summary>
        private static void MnemonicsForOpModePulsCounting(IMnemonicList mnemonicList, Point point, byte[] machineCode, PLC plc, int codeIndex, string OpModeValue, string PulsCountingValue)
        {
            IMnemonic mnemonic = new Mnemonic(point, string.Empty, OpModeValue);
            plc.SymbolTable.CheckAndAdd(OpModeValue);

            for (int i = 0; i < 2; i++)
            {
                mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
            }
            mnemonicList.AddMnemonic(mnemonic);

            mnemonic = new Mnemonic(point, string.Empty, PulsCountingValue);
            plc.SymbolTable.CheckAndAdd(PulsCountingValue);
            mnemonicList.AddMnemonic(mnemonic);
        }
    }
}
