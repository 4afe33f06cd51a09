/*
 * Converts FC6A ladder instructions' operands, and the program's Modbus master table, into
 * machine-code bytes. Most Process…Operand overrides take the mnemonic list and the index of an
 * instruction and read the operand mnemonics that follow it. They write operand bytes into the
 * instruction's or the operands' machine code, set each operand's MachineCodeBytes, and report the
 * instruction's total size through SetJumpSize. They return how many following mnemonics they
 * consumed. Several paths depend on the PLC model from GlobalFunctions.PLCType, and all of them
 * share the inherited helper. ConvertModbusMasterInstruction walks the Modbus info table in
 * ascending key order and stores one byte buffer per used entry in the coded table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.DataClasses.PLCs
{
    /// <summary>
    /// This class handles functionalities related to binary code generation
    /// for FC6A PLCs
    /// </summary>    
    public partial class FC6ABinaryCodeGenerator : BinaryCodeGeneratorBase
    {
        #region [ Constructor and operand mancode processing ]
        private int initialOpeMode;

        /// <summary>
        /// Default Class Constructor
        /// </summary>
        public FC6ABinaryCodeGenerator() { initialOpeMode = 0; }
        #endregion

        #region ConvertModbusMasterInstruction
        /// <summary>
        /// Converts a list of Modbus Master Instruction ID's 
        /// into their respective binary codes
        /// </summary>
        /// <param name="program">Program editor holding the Modbus information</param>
        /// <param name="IsModbusMaserUsed">Flags telling which entries are used</param>
        /// <returns>bool</returns>
        public override bool ConvertModbusMasterInstruction(global::CommonInterfaces.IProgramEditor program, bool[] IsModbusMaserUsed)
        {
            // The coded table is the output of this method. Without one there is nothing to fill,
            // so the method reports success and does nothing else.
            Hashtable codedHashTable = program.GetModbusInfoCode();
            if (codedHashTable == null)
            {
                return true;
            }
            // Clearing happens before any entry is read, so the table ends up holding only buffers
            // built in this call, even when the loop stops early.
            codedHashTable.Clear();
            try
            {
                Hashtable modbusableInfoHash = program.GetModbusInfo();
                // The keys are copied and sorted ascending, and the cast below treats them as
                // ints. Index i into IsModbusMaserUsed therefore follows the sorted position, not
                // the key value. For example, keys {12, 3} give i = 0 for key 3.
                ArrayList modbusInfoEntries = new ArrayList(modbusableInfoHash.Keys);
                modbusInfoEntries.Sort();
                for (int i = 0; i < modbusInfoEntries.Count; i++)
                {
                    List<ushort> modbushInfoList = (List<ushort>)modbusableInfoHash[modbusInfoEntries[i]];
                    // A null word list ends the whole conversion with true. Buffers already stored
                    // for smaller keys stay in the table, and larger keys are never processed.
                    if (modbushInfoList == null)
                    {
                        return true;
                    }
                    List<byte> codeBuffer = new List<byte>();
                    int address = (int)modbusInfoEntries[i];
                    ushort info;
                    int byteMapList;

                    // Entries whose flag is false produce no buffer and leave no key in the coded
                    // table.
                    if (IsModbusMaserUsed[i])
                    {
                        // The leading byte is chosen by key. Keys at or above the model's base
                        // address get 0x91 and are treated as connection settings below; smaller
                        // keys get 0x75.
                        if (IsConnectionSettings(modbusInfoEntries, i))
                        {
                            codeBuffer.Add(0x91);
                        }
                        else
                        {
                            codeBuffer.Add(0x75);
                        }

                        codeBuffer.Add(0x00);


                        int numberOfCommands = modbushInfoList.Count;
                        // An entry with three words or fewer is skipped, so this buffer is never
                        // stored and the conversion goes on with the next entry.
                        if (numberOfCommands <= 3)
                        {
                            codeBuffer.Add(0x00);
                            codeBuffer.Add(0x00);
                            continue;
                        }
                        else
                        {
                            // Bytes 2 and 3 are placeholders that are overwritten with the size
                            // word once the rest of the buffer is built.
                            codeBuffer.Add(0x00);
                            codeBuffer.Add(0x00);
                            if (IsConnectionSettings(modbusInfoEntries, i))
                            {
                                // The connection number is the key's offset from the base, counted
                                // from 1. With base 34 (Book standard), key 35 gives 35 - 33 = 2.
                                // With base 10, key 10 gives 10 - 9 = 1. Only the low byte is
                                // kept.
                                int baseAddress = GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType) == true ? 34 : 10;
                                int connectionNumber = (int)modbusInfoEntries[i] - (baseAddress - 1);
                                codeBuffer.Add((byte)connectionNumber);
                            }
                            else
                            {
                                codeBuffer.Add((byte)address);
                            }
                            // Only non-setting buffers get a zero after the address byte. A
                            // setting buffer goes straight from the connection number to its
                            // words.
                            if (codeBuffer[0] != 0x91)
                            {
                                codeBuffer.Add(0x00);
                            }

                            // Each word is written low byte then high byte. For a setting the
                            // first word contributes only its low byte. A non-setting entry with 4
                            // words thus has 1 + 1 + 2 + 1 + 1 + 8 + 2 = 16 bytes before
                            // AdjustJumpSize; a setting entry with 4 words has 1 + 1 + 2 + 1 + 1 +
                            // 6 + 2 = 14.
                            for (int j = 0; j < numberOfCommands; j++)
                            {
                                info = modbushInfoList[j];
                                if (j == 0 && codeBuffer[0] == 0x91)// if its a setting we skip the first info and skip adding one more 0
                                {
                                    codeBuffer.Add((byte)(info & 0x00ff));
                                }
                                else
                                {
                                    codeBuffer.Add((byte)(info & 0x00ff));
                                    codeBuffer.Add((byte)((info & 0xff00) >>
                                        8));
                                }
                            }
                            // Two zero bytes close every stored buffer before its size is
                            // measured.
                            codeBuffer.Add(0x00);
                            codeBuffer.Add(0x00);

                            // The size is read from Count after AdjustJumpSize, so it matches the
                            // buffer as that call leaves it. It counts 4-byte units after the
                            // 4-byte header. With 16 bytes, (16 - 4) / 4 = 3, stored as 0x03 at
                            // index 2 and 0x00 at index 3. Integer division drops any remainder,
                            // so 18 bytes also give 3.
                            byteMapList = codeBuffer.Count;
                            GlobalFunctions.AdjustJumpSize(codeBuffer, ref byteMapList);
                            int addSize = (codeBuffer.Count - 4) / 4;
                            codeBuffer[2] = GlobalFunctions.LOWBYTE(Convert.ToUInt16(addSize));
                            codeBuffer[3] = GlobalFunctions.HIBYTE(Convert.ToUInt16(addSize));
                            // Only the first buffer stored for an address is kept.
                            if (!codedHashTable.ContainsKey(address))
                                codedHashTable.Add(address, codeBuffer);
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// An entry counts as connection settings when its sorted key is at or above 34 on
        /// Book-standard models, or at or above 10 on other models. Key 34 is a setting on Book
        /// standard, and key 33 is not.
        /// </summary>
        private static bool IsConnectionSettings(ArrayList modbusInfoEntries, int i)
        {
            int baseAddress = GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType) == true ? 34 : 10;
            if ((int)modbusInfoEntries[i] >= baseAddress)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region ProcessLODTypeInstructionOperand
        /// <summary>
        /// Processes operand part of an 'LOD' type instruction
        /// e.g. This method is invoked for processing instruction 'LOD'
        /// Thus any instruction followed in <Operator><Operand> format,
        /// is covered under this method
        /// </summary>
        /// <param name="mnemonicList">Reference to the MnemonicList class</param>
        /// <param name="ithCommand">Index of the Command</param>
        /// <param name="operatorID">Ascii equivalent of Hardware Operator</param>
        public override int ProcessLODTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ushort operatorID)
        {
            int ret;
            // The instruction's own mnemonic holds both the operator and its single operand, so no
            // following mnemonics are consumed on the non-bit-register path.
            IMnemonic mm = mnemonicList.GetMnemonic(ithCommand);

            string operand = mm.Operand;
            if (GlobalFunctions.GetOperandType(operand) == EnumOperandTypes.BIT_REGISTER)
            {
                // the following instructions use operand type BitRegister,
                // which is of 4 bytes in size.
                // LOD, LODN, OUT, OUTN, AND, ANDN, OR, ORN,
                // NOT, SET, RST
                ret = ProcessDRBitAccessInstructionOperand(
                    mnemonicList, ithCommand, operatorID);
                // 'OUT', 'OUTN', 'SET', 'RST' instructions take 8 bytes
                if (mm.MnemonicCommand == "OUT" ||
                    mm.MnemonicCommand == "OUTN" ||
                    mm.MnemonicCommand == "SET" ||
                    mm.MnemonicCommand == "RST")
                {
                    // The output-type forms of a bit-register operand take 8 bytes. SetJumpSize is
                    // told of zero extra commands and 4 bytes beyond the 4-byte base.
                    mm.MachineCodeBytes = 8;
                    SetJumpSize(mnemonicList, ithCommand, 0, 8 - 4);
                }
                else
                {
                    // Every other bit-register form (LOD, AND, OR, NOT and their negations) takes
                    // 12 bytes, which reaches SetJumpSize as 8 extra.
                    mm.MachineCodeBytes = 12;
                    SetJumpSize(mnemonicList, ithCommand, 0, 12 - 4);
                }
                // The result of ProcessDRBitAccessInstructionOperand is passed straight back, so
                // that call decides the value returned for bit-register operands.
                return ret;
            }

            // include extra bytes for operand mancode as well...
            byte[] operandMc = new byte[MAX_DEVICEADD_SIZE];



            ushort count;
            // GetOperandMacCode is called with data type Bit and 0xff. It fills the buffer and
            // returns how many bytes it wrote, and those bytes land in the machine code from byte
            // 2 onward.
            count = (ushort)helper.GetOperandMacCode(
                ref operandMc, EnumDataTypes.Bit, (byte)0xff,
                GlobalFunctions.GetOperandType(operand), operand);

            for (int i = 0; i < count; i++)
            {
                mm.SetMachineCode(2 + i, operandMc[i]);
            }
            // A main-memory operand adds 4 bytes to the instruction, except for the negated load
            // and logic forms LODN, ANDN and ORN, which keep their size.
            if (GlobalFunctions.GetOperandType(operand) == EnumOperandTypes.MainMemory && ((mm.MnemonicCommand != "LODN")) && ((mm.MnemonicCommand != "ANDN")) && ((mm.MnemonicCommand != "ORN")))
            {
                mm.MachineCodeBytes = (short)(mm.MachineCodeBytes + 4);
            }
            // A macro's argument (A1) takes 4 bytes from byte 2 (C003, its number): 4 more, as LoadGroupImp reads it.
            if (GlobalFunctions.GetOperandType(operand) == EnumOperandTypes.UmacroArgument)
                mm.MachineCodeBytes = (short)(mm.MachineCodeBytes + 4);

            // This path returns 0 consumed commands and does not call SetJumpSize itself.
            return 0;
        }
        #endregion

        #region ProcessMOVTypeInstructionOperand
        /// <summary>
        /// Processes operand part of an instruction 'MOV'
        /// </summary>
        /// <param name="mnemonicList">Instance of MnemonicList class</param>
        /// <param name="ithCommand">Index of current command</param>
        /// <param name="operatorID">Ascii equivalent of current command</param>
        public override int ProcessMOVTypeInstructionOperand(
            IMnemonicList mnemonicList, int ithCommand, ushort operatorID)
        {
            // The size starts at 4 and usedCommands at 2: the source and destination operands
            // follow at ithCommand + 1 and + 2.
            int usedCommands = 2;
            bool moreFollows = false;
            int mnemonicSize = 4;

            // mnemonics MOVD, MOV and integer part of FMOV are assumed to
            // have two commands, i.e. args 0 and 1
            IMnemonic mm = mnemonicList.GetMnemonic(ithCommand);

            // Bits 4 to 6 of byte 5 are passed to ProcessAllocationNumber as the operand mode for
            // both arguments.
            byte opmod = (byte)(mm.GetMachineCode(5) & 0x70);

            // for both MOVD and MOV it is important to know type of arg 2,
            // i.e. if MOVD #m1,#m2 we have narrow movement (2 bytes),
            // while in MOVD Dm1,# m2  there is a wide (4 bytes) arg. 2.
            // Therefore we need the following modification:
            mnemonicSize += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 1, 4, opmod);

            // A repeat mark on the source (any repeat char other than '-') sets bit 0 of byte 7
            // and means a repeat count mnemonic follows.
            if (Convert.ToChar(mnemonicList.GetMnemonic(ithCommand + 1).RepeatChar) != '-')
            {
                /* need to use data register... */
                mm.SetMachineCode(7, (byte)((mm.GetMachineCode(7) & 0xfe) | 1));
                moreFollows = true;
            }

            int verifyType = 5;
            // The destination is processed with verify type 5, or 4 when the operator ID is 1333.
            if (operatorID == 1333)
            {
                verifyType = 4;
            }

            mnemonicSize += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 2, verifyType, opmod);

            // A repeat mark on the destination sets bit 2 of byte 7. The mask keeps the other bits
            // as they were.
            if (Convert.ToChar(mnemonicList.GetMnemonic(ithCommand + 2).RepeatChar) != '-')
            {
                /*  need to use data register... */
                mm.SetMachineCode(7, (byte)((mm.GetMachineCode(7) & 0xfb) | 4));
                moreFollows = true;
            }
            // Two trailing bytes are added to the destination mnemonic and to the total. This
            // gives 4 + source bytes + destination bytes + 2.
            mnemonicList.GetMnemonic(ithCommand + 2).MachineCodeBytes += 2;
            mnemonicSize += 2;

            // When either operand repeats, the mnemonic at ithCommand + 3 holds the repeat count.
            // It contributes no bytes of its own. Its value is ORed with 0x80 into byte 6, so a
            // count of 5 becomes 0x85, and one more command is consumed, giving 3.
            if (moreFollows)
            {
                mnemonicList.GetMnemonic(ithCommand + 3).MachineCodeBytes = 0;
                string reserved = mnemonicList.GetMnemonic(ithCommand + 3).Operand;
                mm.SetMachineCode(6, (byte)(Convert.ToUInt16(reserved) | 0x0080));
                usedCommands++;
            }
            SetJumpSize(mnemonicList, ithCommand, usedCommands, mnemonicSize);
            return usedCommands;
        }
        #endregion

        #region ProcessIMOVTypeInstructionOperand
        /// <summary>
        /// Processes operand part of an instruction 'IMOV'
        /// </summary>
        /// <param name="mnemonicList">Instance of MnemonicList class</param>
        /// <param name="ithCommand">Index of current command</param>        
        /// <returns>Number of Commands consumed for current instruction</returns>
        public override int ProcessIMOVTypeInstructionOperand(IMnemonicList mnemonicList,
            int ithCommand)
        {
            // IMOV consumes four operand mnemonics: source, source offset, destination and
            // destination offset. A fifth is consumed only when a repeat count follows.
            int usedCommands = 4;
            bool moreFollows = false;
            int mnemonicSize = 4;

            IMnemonic mm = mnemonicList.GetMnemonic(ithCommand);

            // modifies first argument...
            mnemonicSize += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 1, 4, 0);

            // A repeat mark on the source sets bit 0 of byte 7.
            if (Convert.ToChar(mnemonicList.GetMnemonic(ithCommand + 1).RepeatChar) != '-')
            {
                /* we have a data register */
                mm.SetMachineCode(7, (byte)((mm.GetMachineCode(7) & 0xfe) | 1));
                moreFollows = true;
            }


            // The source offset is zeroed first. A constant offset therefore stays at 0 bytes, and
            // only a non-constant offset sets bit 3 of byte 7 and gets encoded.
            mnemonicList.GetMnemonic(ithCommand + 2).MachineCodeBytes = 0;
            if (GlobalFunctions.GetOperandType(mnemonicList.GetMnemonic(ithCommand + 2).Operand) !=
                EnumOperandTypes.Constant)
            {
                mm.SetMachineCode(7, (byte)((mm.GetMachineCode(7) & 0xf7) | 8));
                mnemonicSize += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 2, 4, 0);
            }

            // The destination is encoded with verify type 5, while the other IMOV arguments use 4.
            mnemonicSize += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 3, 5, 0);

            // A repeat mark on the destination sets bit 2 of byte 7.
            if (Convert.ToChar(mnemonicList.GetMnemonic(ithCommand + 3).RepeatChar) != '-')
            {
                /* we have a data register */
                mm.SetMachineCode(7, (byte)((mm.GetMachineCode(7) & 0xfb) | 4));
                moreFollows = true;
            }

            // The destination offset follows the same rule as the source offset: zero bytes when
            // constant, otherwise bit 4 of byte 7 is set and it is encoded.
            mnemonicList.GetMnemonic(ithCommand + 4).MachineCodeBytes = 0;
            if (
                GlobalFunctions.GetOperandType(mnemonicList.GetMnemonic(ithCommand + 4).Operand) !=
                EnumOperandTypes.Constant)
            {
                mm.SetMachineCode(7, (byte)((mm.GetMachineCode(7) & 0xef) | 0x10));
                mnemonicSize += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 4, 4, 0);
            }

            // The two trailing bytes go to the destination offset when it has bytes, and otherwise
            // to the destination. The extra size always sits on a mnemonic that is emitted.
            if (mnemonicList.GetMnemonic(ithCommand + 4).MachineCodeBytes != 0)
            {
                mnemonicList.GetMnemonic(ithCommand + 4).MachineCodeBytes += 2;
            }
            else
            {
                mnemonicList.GetMnemonic(ithCommand + 3).MachineCodeBytes += 2;
            }
            mnemonicSize += 2;

            if (moreFollows)
            {
                // The repeat count at ithCommand + 5 is written into byte 6 with bit 7 set.
                // Convert.ToByte throws OverflowException for values above 255.
                mnemonicList.GetMnemonic(ithCommand + 5).MachineCodeBytes = 0;
                string reserved = mnemonicList.GetMnemonic(ithCommand + 5).Operand;
                mm.SetMachineCode(6, (byte)(Convert.ToByte(reserved) | 0x0080));
                usedCommands++;
            }
            SetJumpSize(mnemonicList, ithCommand, usedCommands, mnemonicSize);

            return usedCommands;
        }
        #endregion

        #region ProcessRUNATypeInstructionOperand
        /// <summary>
        /// Processes operand part of an instruction 'RUNA'
        /// </summary>
        /// <param name="mnemonicList">Instance of MnemonicList class</param>
        /// <param name="commandIndex">Index of current command</param>    
        /// <returns>Number of Commands consumed for current instruction</returns>
        public override int ProcessRUNATypeInstructionOperand(IMnemonicList mnemonicList,
            int commandIndex, ISymbolTable symbolTable)
        {
            // RUNA layouts differ by model. Book-standard PLCs have one more operand (a reset
            // type) and consume 7 commands instead of 6.
            if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
            {
                return ProcessRUNAforBook(mnemonicList, commandIndex, symbolTable);
            }
            return ProcessRUNAforBrick(mnemonicList, commandIndex, symbolTable);
        }


        private int ProcessRUNAforBrick(IMnemonicList mnemonicList,
            int commandIndex, ISymbolTable symbolTable)
        {
            // The size starts at 8 for the instruction itself, and six operand mnemonics follow
            // it.
            int mnemonicSize = 8;
            int usedCommands = 6;
            bool write;
            byte regType;

            IMnemonic mm = mnemonicList.GetMnemonic(commandIndex);
            string operand = mm.Operand;
            // Byte 5 is captured before bit 6 is changed. Later operand modes use regType & 0x30,
            // which the 0x40 change does not affect.
            regType = mm.GetMachineCode(5);
            // The comparison is exact and case-sensitive. Any operand other than "WRITE" clears
            // bit 6 of byte 5 and takes the read path.
            if (operand.Equals("WRITE"))
            {
                mm.SetMachineCode(5, (byte)(regType | 0x40));
                write = true;
            }
            else
            {
                mm.SetMachineCode(5, (byte)(regType & ~0x40));
                write = false;
            }
            /* RUNA can be used only with FROM/TO instructions,
            * thus we know that in case of writing, src is first operand (4)
            * else r/w (5) */
            if (write)
            {
                mnemonicSize += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 1, 4,
                    regType & 0x30);
            }
            else
            {
                mnemonicSize += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 1, 5,
                    regType & 0x30);
            }

            byte settingsType = 4;
            // Byte 7 becomes 5 when the first operand's repeat char is 'R', and 4 otherwise. It is
            // written outright, not merged with the old value.
            if (Convert.ToChar(mnemonicList.GetMnemonic(commandIndex + 1).RepeatChar) == 'R')
            {
                mm.SetMachineCode(7, (byte)(settingsType | 1));
            }
            else
            {
                /* we have a const */
                mm.SetMachineCode(7, (byte)(settingsType & 0xfe));
            }
            /* the address of variable in which to store error code... */
            mnemonicSize += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 2, helper.Timcnt, regType & 0x30);

            // [1]: SCNT. Two byte const...
            mnemonicList.GetMnemonic(commandIndex + 3).MachineCodeBytes = 0;
            // The SCNT operand adds no bytes. Its allocation number from the symbol table goes
            // into the low nibble of byte 5, and the high nibble is kept. With byte 5 = 0x4A and
            // allocation 3, the result is 0x43.
            string subString = mnemonicList.GetMnemonic(commandIndex + 3).GetMnemonicString(symbolTable);
            int allocationNumber = Convert.ToInt16(symbolTable.GetAllocationNumber(subString));
            byte opMod = mm.GetMachineCode(5);
            opMod &= 0xF0;
            mm.SetMachineCode(5, (byte)(opMod | (byte)(allocationNumber & 0x000f)));

            // The ProcessAllocationNumber result is added to the size, but the mnemonic's own byte
            // count is then fixed at 4, overriding whatever that call set.
            mnemonicSize += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 4, helper.Timcnt, regType & 0x30);
            /* [2]: TIM. Timer storing number os scanns of RUN */
            mnemonicList.GetMnemonic(commandIndex + 4).MachineCodeBytes = 0x4;
            /* [3]: DRnum ((DDRnum). Place + Number of variables to relocate! */

            mnemonicSize += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 5, helper.Timcnt, regType & 0x30);
            // The operand at + 5 is likewise fixed at 4 bytes after its allocation number is
            // processed.
            mnemonicList.GetMnemonic(commandIndex + 5).MachineCodeBytes = 0x4;
            /* [4}: And the device-number, (two words)*/
            /* device number is considered of two words, while only one is used! */
            mnemonicList.GetMnemonic(commandIndex + 6).MachineCodeBytes = 0;
            // Only the low byte of the device number's allocation number is stored, in byte 6. The
            // device mnemonic carries 2 bytes.
            string subDevice = mnemonicList.GetMnemonic(commandIndex + 6).GetMnemonicString(symbolTable);
            int deviceNum = Convert.ToInt16(symbolTable.GetAllocationNumber(subDevice));
            mm.SetMachineCode(6, (byte)deviceNum);
            mnemonicList.GetMnemonic(commandIndex + 6).MachineCodeBytes += 2;
            mnemonicSize += 2;

            // The Brick form reports 6 consumed commands to SetJumpSize and to the caller.
            SetJumpSize(mnemonicList, commandIndex, usedCommands, mnemonicSize);
            return usedCommands;
        }

        /// <summary>
        /// This is the Brick layout with a reset-type operand inserted at + 4, so the TIM, DRnum
        /// and device operands shift to + 5, + 6 and + 7.
        /// </summary>
        private int ProcessRUNAforBook(IMnemonicList mnemonicList,
            int commandIndex, ISymbolTable symbolTable)
        {
            int mnemonicSize = 8;
            bool write;

            IMnemonic mm = mnemonicList.GetMnemonic(commandIndex);
            string operand = mm.Operand;
            byte regType = mm.GetMachineCode(5);

            // Seven operand mnemonics are consumed, one more than the Brick form.
            int usedCommands = 7;
            if (operand.Equals("WRITE"))
            {
                mm.SetMachineCode(5, (byte)(regType | 0x40));
                write = true;
            }
            else
            {
                mm.SetMachineCode(5, (byte)(regType & ~0x40));
                write = false;
            }
            /* RUNA can be used only with FROM/TO instructions,
            * thus we know that in case of writing, src is first operand (4)
            * else r/w (5) */
            if (write)
            {
                mnemonicSize += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 1, 4, regType & 0x30);
            }
            else
            {
                mnemonicSize += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 1, 5, regType & 0x30);
            }

            byte settingsType = 4;
            if (Convert.ToChar(mnemonicList.GetMnemonic(commandIndex + 1).RepeatChar) == 'R')
            {
                mm.SetMachineCode(7, (byte)(settingsType | 1));
            }
            else
            {
                // ~(1) clears bit 0, which gives the same 4 that the Brick path writes for a
                // non-'R' first operand.
                mm.SetMachineCode(7, (byte)(settingsType & ~(1)));
            }

            /* the address of variable in which to store error code... */
            mnemonicSize += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 2, helper.Timcnt, regType & 0x30);

            // [1]: SCNT. Two byte const...
            mnemonicList.GetMnemonic(commandIndex + 3).MachineCodeBytes = 0;
            string subString = mnemonicList.GetMnemonic(commandIndex + 3).GetMnemonicString(symbolTable);
            int allocationNumber = Convert.ToInt16(symbolTable.GetAllocationNumber(subString));
            byte opMod1 = mm.GetMachineCode(5);
            opMod1 &= 0xF0;
            mm.SetMachineCode(5, (byte)(opMod1 | (byte)(allocationNumber & 0x000f)));

            //** extra code for reset type RUNA **
            mnemonicList.GetMnemonic(commandIndex + 4).MachineCodeBytes = 1;
            // The reset type is parsed with Convert.ToByte, so its operand must be 0 to 255. It is
            // stored as the single byte of its own mnemonic.
            mnemonicList.GetMnemonic(commandIndex + 4).SetMachineCode(0, Convert.ToByte(mnemonicList.GetMnemonic(commandIndex + 4).Operand));
            mnemonicSize += 1;
            /** Need this to reflect the added unused bytes so that the 
             * addresses used for other instructions are correct 
             */
            mnemonicList.GetMnemonic(commandIndex + 4).MachineCodeBytes = (short)(mnemonicList.GetMnemonic(commandIndex + 4).MachineCodeBytes + 3);
            mnemonicSize += 3;

            // The TIM operand is processed like the Brick one but from + 5, and its byte count is
            // then fixed at 4.
            mnemonicSize += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 5, helper.Timcnt, regType & 0x30);
            /* [2]: TIM. Timer storing number os scanns of RUN */
            mnemonicList.GetMnemonic(commandIndex + 5).MachineCodeBytes = 0x4;
            /* [3]: DRnum ((DDRnum) Place + Number of variables to relocate! */

            mnemonicSize += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 6, helper.Timcnt, regType & 0x30);
            mnemonicList.GetMnemonic(commandIndex + 6).MachineCodeBytes = 0x4;
            /* [4}: And the device-number, (two words)*/
            /* device number is considered of two words, while only one is used! */
            mnemonicList.GetMnemonic(commandIndex + 7).MachineCodeBytes = 0;
            // The device number sits at + 7 in this layout. Its low byte goes into byte 6, and its
            // mnemonic carries 2 bytes.
            string subDevice = mnemonicList.GetMnemonic(commandIndex + 7).GetMnemonicString(symbolTable);
            int deviceNum = Convert.ToInt16(symbolTable.GetAllocationNumber(subDevice));
            mm.SetMachineCode(6, (byte)deviceNum);
            mnemonicList.GetMnemonic(commandIndex + 7).MachineCodeBytes += 2;
            mnemonicSize += 2;

            SetJumpSize(mnemonicList, commandIndex, usedCommands, mnemonicSize);
            return usedCommands;
        }
        #endregion

        #region ProcessTemparetureControlModuleInstructionOperand
        /// <summary>
        /// Processes operand part of an instruction 'PID'
        /// </summary>
        /// <param name="mnemonicList">Instance of MnemonicList class</param>
        /// <param name="commandID">Index of current command</param>        
        /// <returns>Number of Commands consumed for current instruction</returns>
        public override int ProcessTemparetureControlModuleInstructionOperand(IMnemonicList mnemonicList,
            int commandID)
        {
            // Brick and Book cut-down models use the base-class encoding. Only the remaining
            // models use the layout below.
            if (GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType))
            {
                return base.ProcessTemparetureControlModuleInstructionOperand(mnemonicList, commandID);
            }

            byte deviceAddress = 0;

            int usedCommands = 4;

            try
            {
                // A device address that does not parse falls back to 0. Only its low byte is kept.
                deviceAddress = (byte)Convert.ToInt32(mnemonicList.GetMnemonic(commandID).Operand);
            }
            catch
            {
                deviceAddress = 0x000;
            }

            // Every field below is written at a fixed distance from this start offset inside the
            // instruction's own machine code.
            int instructionStartOffset = GetMacroInstructionsCodeStartOffset();

            // The unit number is written at offset + 4, and its mnemonic then carries no bytes.
            // Unlike the device address, a bad value here throws.
            byte unitNumber = (byte)Convert.ToInt32(mnemonicList.GetMnemonic(commandID + 1).Operand);
            mnemonicList.GetMnemonic(commandID).SetMachineCode(instructionStartOffset + 4, unitNumber);
            mnemonicList.GetMnemonic(commandID + 1).MachineCodeBytes = 0;

            // * R Memory Selection Flag...
            if ((char)0x50 == (char)mnemonicList.GetMnemonic(commandID + 2).RepeatChar)
            {
                /* our second operand is ordering us to do something special:
                * use special register R for storing data in case of PID */
                deviceAddress |= 0x0080;
            }
            // The device address goes to + 6, with bit 7 set when the media operand's repeat char
            // equals 0x50.
            mnemonicList.GetMnemonic(commandID).SetMachineCode(instructionStartOffset + 6, deviceAddress);

            /** media number */
            byte mediaNumber = (byte)Convert.ToInt32(mnemonicList.GetMnemonic(commandID + 2).Operand);

            // The media number goes to + 7. The three operand mnemonics handled so far all emit
            // nothing on their own.
            mnemonicList.GetMnemonic(commandID).SetMachineCode(instructionStartOffset + 7, mediaNumber);
            mnemonicList.GetMnemonic(commandID + 2).MachineCodeBytes = 0;

            /** setpoint */
            UInt32 setpointval = Convert.ToUInt32(mnemonicList.GetMnemonic(commandID + 3).Operand);
            // The setpoint is stored little-endian in + 8 to + 11. 300 (0x12C) becomes 0x2C, 0x01,
            // 0x00, 0x00.
            mnemonicList.GetMnemonic(commandID).SetMachineCode(instructionStartOffset + 8, (byte)(setpointval & 0x000000ff));
            mnemonicList.GetMnemonic(commandID).SetMachineCode(instructionStartOffset + 9, (byte)((setpointval & 0x0000ff00) >> 8));
            mnemonicList.GetMnemonic(commandID).SetMachineCode(instructionStartOffset + 10, (byte)((setpointval & 0x00ff0000) >> 16));
            mnemonicList.GetMnemonic(commandID).SetMachineCode(instructionStartOffset + 11, (byte)((setpointval & 0xff000000) >> 24));
            mnemonicList.GetMnemonic(commandID + 3).MachineCodeBytes = 0;

            /** samping time */
            UInt32 srate = Convert.ToUInt32(mnemonicList.GetMnemonic(commandID + 4).Operand);
            // The sampling rate is stored little-endian in + 12 to + 15. Shifting then masking at
            // + 13 gives the same byte as masking then shifting.
            mnemonicList.GetMnemonic(commandID).SetMachineCode(instructionStartOffset + 12, (byte)(srate & 0x000000ff));
            mnemonicList.GetMnemonic(commandID).SetMachineCode(instructionStartOffset + 13, (byte)((srate >> 8) & 0x000000ff));
            mnemonicList.GetMnemonic(commandID).SetMachineCode(instructionStartOffset + 14, (byte)((srate & 0x00ff0000) >> 16));
            mnemonicList.GetMnemonic(commandID).SetMachineCode(instructionStartOffset + 15, (byte)((srate & 0xff000000) >> 24));
            mnemonicList.GetMnemonic(commandID + 4).MachineCodeBytes = 0;

            // Four operand mnemonics are consumed. This path does not call SetJumpSize.
            return usedCommands;
        }

        #endregion

        #region ProcessScaleTypeInstructionOperand

        #region current
        /// <summary>
        /// Processes operand part of an instruction 'SCALE'
        /// </summary>
        /// <param name="mnemonicList">Instance of MnemonicList class</param>
        /// <param name="ithCommand">Index of current command</param>
        /// <param name="operatorID">Ascii equivalent of current command</param>
        /// <returns>Number of Commands consumed for current instruction</returns>
        public override int ProcessScaleTypeInstructionOperand(IMnemonicList mnemonicList,
            int ithCommand, ushort operatorID)
        {
            // Each parameter operand starts with its label text, which is removed before parsing.
            // The five parameters begin at ithCommand + 1.
            int usedCommands = 0;
            int mnemonicStep = ithCommand + 1;
            int mnemonicSize = 4;
            IMnemonic mm = mnemonicList.GetMnemonic(mnemonicStep);
            // Input limits are parsed as Int32, and the first two bytes BitConverter returns are
            // kept (the low-order ones on little-endian hosts). 1000 becomes 0xE8, 0x03.
            byte[] array = BitConverter.GetBytes(Convert.ToInt32(mm.Operand.Replace("Input Maximum Value", "").Trim()));
            for (int i = 0; i < 2; i++)
            {
                mm.SetMachineCode(i, array[i]);
            }

            mnemonicStep++;
            usedCommands++;
            mnemonicSize += 2;

            mm = mnemonicList.GetMnemonic(mnemonicStep);
            byte[] input2 = BitConverter.GetBytes(Convert.ToInt32(mm.Operand.Replace("Input Minimum Value", "").Trim()));
            for (int j = 0; j < 2; j++)
            {
                mm.SetMachineCode(j, input2[j]);
            }
            mnemonicStep++;
            usedCommands++;
            mnemonicSize += 2;

            mm = mnemonicList.GetMnemonic(mnemonicStep);
            // The output limits and the deadband are parsed as float with the current culture, so
            // the decimal separator follows the system settings. All four bytes of each are
            // stored.
            byte[] input3 = BitConverter.GetBytes(float.Parse(mm.Operand.Replace("Output Maximum Value", "").Trim(), NumberStyles.Float, NumberFormatInfo.CurrentInfo));
            for (int k = 0; k < 4; k++)
            {
                mm.SetMachineCode(k, input3[k]);
            }
            mnemonicStep++;
            usedCommands++;
            mnemonicSize += 4;

            mm = mnemonicList.GetMnemonic(mnemonicStep);
            byte[] input4 = BitConverter.GetBytes(float.Parse(mm.Operand.Replace("Output Minimum Value", "").Trim(), NumberStyles.Float, NumberFormatInfo.CurrentInfo));
            for (int l = 0; l < 4; l++)
            {
                mm.SetMachineCode(l, input4[l]);
            }
            mnemonicStep++;
            usedCommands++;
            mnemonicSize += 4;

            mm = mnemonicList.GetMnemonic(mnemonicStep);
            byte[] input5 = BitConverter.GetBytes(float.Parse(mm.Operand.Replace("Deadband", "").Trim(), NumberStyles.Float, NumberFormatInfo.CurrentInfo));
            for (int m = 0; m < 4; m++)
            {
                mm.SetMachineCode(m, input5[m]);
            }
            mnemonicStep++;
            usedCommands++;
            mnemonicSize += 4;

            // Operand encoding uses Integer only when the command is exactly "SCALE(I)" once
            // spaces are trimmed. Otherwise it uses the enum's default value.
            EnumDataTypes verifyType = default(EnumDataTypes);
            mm = mnemonicList.GetMnemonic(ithCommand);
            if (mm.MnemonicCommand.Replace("SCALE", "").Trim().Equals("(I)"))
            {
                verifyType = EnumDataTypes.Integer;
            }

            // The five device operands after the parameters are each encoded by GetOperandMacCode.
            // Each operand's byte count is set to whatever that call returns.
            for (int i = 0; i < 5; i++)
            {
                IMnemonic mMnemonic = mnemonicList.GetMnemonic(mnemonicStep);
                string operand3 = mMnemonic.Operand;
                int addOverBytes = 0;

                byte[] operandMc = new byte[MAX_DEVICEADD_SIZE];
                addOverBytes = helper.GetOperandMacCode(
                ref operandMc, verifyType, 4,
                GlobalFunctions.GetOperandType(operand3), operand3);

                mnemonicList.GetMnemonic(mnemonicStep).MachineCodeBytes
                    = (short)addOverBytes;

                for (int j = 0; j < addOverBytes; j++)
                {
                    mMnemonic.SetMachineCode(j, operandMc[j]);
                }
                mnemonicSize += addOverBytes;

                mnemonicStep++;
                usedCommands++;
            }
            // Stepping back one lands on the last device operand, which carries the two trailing
            // bytes. The total is 4 + 16 parameter bytes + operand bytes + 2.
            mnemonicStep--;
            mnemonicList.GetMnemonic(mnemonicStep).MachineCodeBytes += 2;
            mnemonicSize += 2;

            // Ten commands are consumed: five parameters and five device operands.
            SetJumpSize(mnemonicList, ithCommand, usedCommands, mnemonicSize);
            return usedCommands;
        }
        #endregion
        #endregion

        #region ProcessFLWATypeInstructionOperand
        /// <summary>
        /// Processes operand part of an instruction 'FLWA'
        /// </summary>
        /// <param name="mnemonicList">Instance of MnemonicList class</param>
        /// <param name="ithCommand">Index of current command</param>
        /// <param name="operatorID">Ascii equivalent of current command</param>
        /// <returns>Number of Commands consumed for current instruction</returns>
        public override int ProcessFLWATypeInstructionOperand(IMnemonicList mnemonicList,
            int ithCommand, ushort operatorID)
        {
            // FLWA has three parameter operands (flow rate unit, maximum log count, sampling
            // period) followed by five device operands.
            int usedCommands = 0;
            int mnemonicStep = ithCommand;
            int mnemonicSize = 4;
            IMnemonic mm = mnemonicList.GetMnemonic(mnemonicStep);
            string operand = mm.Operand;

            mnemonicStep++;

            int flow_RateUnit = 0;
            mm = mnemonicList.GetMnemonic(mnemonicStep);
            operand = mm.Operand.Replace("Flow Rate Unit", "").Trim();
            // The unit maps Second 0, Minute 1, Hour 2, Day 3. Any other text keeps 0. Only one
            // byte is stored.
            if (operand.Equals("Second"))
            {
                flow_RateUnit = 0;
            }
            else if (operand.Equals("Minute"))
            {
                flow_RateUnit = 1;
            }
            else if (operand.Equals("Hour"))
            {
                flow_RateUnit = 2;
            }
            else if (operand.Equals("Day"))
            {
                flow_RateUnit = 3;
            }
            byte[] array;
            array = BitConverter.GetBytes(flow_RateUnit);
            mm.SetMachineCode(0, array[0]);
            mnemonicStep++;
            usedCommands++;
            mnemonicSize += 1;

            mm = mnemonicList.GetMnemonic(mnemonicStep);
            operand = mm.Operand;
            operand = operand.Replace("Max Quantity of Log Data", "").Trim();
            // Only the low byte of the maximum log count is stored, so 300 would be written as 44.
            byte[] arrayMaxQuantityofTotalizationLogData = BitConverter.GetBytes(Convert.ToInt32(operand));
            mm.SetMachineCode(0, arrayMaxQuantityofTotalizationLogData[0]);
            usedCommands++;
            mnemonicSize += 1;
            mnemonicStep++;

            mm = mnemonicList.GetMnemonic(mnemonicStep);
            operand = mm.Operand;
            operand = operand.Replace("Sampling Period", "").Trim();
            // The sampling period is multiplied by 10 and rounded by Convert.ToInt32 (to even on a
            // tie). "2.5" becomes 25, stored as 0x19, 0x00.
            byte[] array2 = BitConverter.GetBytes(Convert.ToInt32(Convert.ToDecimal(operand) * 10));
            for (int k = 0; k < 2; k++)
            {
                mm.SetMachineCode(k, array2[k]);
            }
            usedCommands++;
            mnemonicSize += 2;
            mnemonicStep++;

            string operand2 = string.Empty;
            for (int l = 0; l < 5; l++)
            {
                IMnemonic mMnemonic = mnemonicList.GetMnemonic(mnemonicStep);
                operand2 = mMnemonic.Operand.Trim();
                int addOverBytes = 0;
                byte[] operandMc = new byte[MAX_DEVICEADD_SIZE];
                // Device operands are encoded with no data type. The byte count is set before the
                // copy loop, and again on each pass with the same value.
                addOverBytes = helper.GetOperandMacCode(
                ref operandMc, EnumDataTypes.NoDataType, 4,
                GlobalFunctions.GetOperandType(operand2), operand2);
                mnemonicList.GetMnemonic(mnemonicStep).MachineCodeBytes
                    = (short)addOverBytes;
                for (int j = 0; j < addOverBytes; j++)
                {
                    mMnemonic.SetMachineCode(j, operandMc[j]);
                    mMnemonic.MachineCodeBytes = (short)addOverBytes;
                }
                mnemonicSize += addOverBytes;

                mnemonicStep++;
                usedCommands++;
            }
            // The two trailing bytes are added to the last device operand. The second decrement
            // leaves step unused afterwards.
            mnemonicStep--;

            mnemonicList.GetMnemonic(mnemonicStep).MachineCodeBytes += 2;
            mnemonicStep--;

            mnemonicSize += 2;

            // The literal 8 passed here equals usedCommands at this point: 3 parameters plus 5
            // operands.
            SetJumpSize(mnemonicList, ithCommand, 8, mnemonicSize);
            return usedCommands;
        }
        #endregion

        #region ProcessFLWPTypeInstructionOperand
        /// <summary>
        /// Processes operand part of an instruction 'FLWP'
        /// </summary>
        /// <param name="mnemonicList">Instance of MnemonicList class</param>
        /// <param name="ithCommand">Index of current command</param>
        /// <param name="operatorID">Ascii equivalent of current command</param>
        /// <returns>Number of Commands consumed for current instruction</returns>
        public override int ProcessFLWPTypeInstructionOperand(IMnemonicList mnemonicList,
            int ithCommand, ushort operatorID)
        {
            // The size starts at 1 and grows as bytes are assigned. The instruction's own mnemonic
            // is fixed at 7 machine-code bytes.
            int usedCommands = 0;
            int step = ithCommand;
            int mnemonicSize = 1;
            string operand;
            IMnemonic mm = mnemonicList.GetMnemonic(step);

            byte dataType;
            // A command of exactly "FLWP(W)" stores data type 2 in byte 5, and any other form
            // stores 34. Byte 6 is zeroed.
            if (mm.MnemonicCommand.Replace("FLWP", "").Trim() == "(W)")
            {
                dataType = 2;
            }
            else
            {
                dataType = 34;
            }
            mm.SetMachineCode(5, dataType);
            mnemonicSize++;
            mm.SetMachineCode(6, 0);
            mnemonicSize++;
            mm.MachineCodeBytes = 7;
            step++;

            int counterType;
            mm = mnemonicList.GetMnemonic(step);
            operand = mm.Operand.Replace("Counter Type", "").Trim();
            // The counter type is 0 only for the exact text "Free Run". Any other text, including
            // an empty one, gives 1.
            if (operand.Equals("Free Run"))
            {
                counterType = 0;
            }
            else
            {
                counterType = 1;
            }
            byte[] counterTypeBytes = BitConverter.GetBytes(counterType);
            mm.SetMachineCode(0, counterTypeBytes[0]);
            step++;
            usedCommands++;
            mnemonicSize++;

            int flow_RateUnit = 0;
            mm = mnemonicList.GetMnemonic(step);
            // The unit mapping matches FLWA: Second 0, Minute 1, Hour 2, Day 3, and unknown text
            // 0.
            operand = mm.Operand.Replace("Flow Rate Unit", "").Trim();
            if (operand.Equals("Second"))
            {
                flow_RateUnit = 0;
            }
            else if (operand.Equals("Minute"))
            {
                flow_RateUnit = 1;
            }
            else if (operand.Equals("Hour"))
            {
                flow_RateUnit = 2;
            }
            else if (operand.Equals("Day"))
            {
                flow_RateUnit = 3;
            }
            byte[] rateUnitBytes = BitConverter.GetBytes(flow_RateUnit);
            mm.SetMachineCode(0, rateUnitBytes[0]);
            step++;
            usedCommands++;
            mnemonicSize++;

            mm = mnemonicList.GetMnemonic(step);
            operand = mm.Operand.Replace("Max Quantity of Log Data", "").Trim();
            byte[] maxQuantityBytes = BitConverter.GetBytes(Convert.ToInt32(operand));
            // One byte of the maximum log count is written, but the size grows by 3 for this step:
            // the byte itself plus 2 more.
            mm.SetMachineCode(0, maxQuantityBytes[0]);
            usedCommands++;
            step++;
            mnemonicSize++;
            mnemonicSize += 2;

            mm = mnemonicList.GetMnemonic(step);
            operand = mm.Operand.Replace("K-factor", "").Trim();
            // The K-factor is parsed as a current-culture float and stored in all four bytes.
            byte[] kFactorBytes = BitConverter.GetBytes(float.Parse(operand, NumberStyles.Float, NumberFormatInfo.CurrentInfo));
            for (int k = 0; k < 4; k++)
            {
                mm.SetMachineCode(k, kFactorBytes[k]);
            }
            step++;
            usedCommands++;
            mnemonicSize += 4;

            // The five device operands are encoded as in FLWA, with no data type.
            for (int l = 0; l < 5; l++)
            {
                IMnemonic mMnemonic = mnemonicList.GetMnemonic(step);
                operand = mMnemonic.Operand.Trim();
                int addOverBytes = 0;
                byte[] operandMc = new byte[MAX_DEVICEADD_SIZE];
                addOverBytes = helper.GetOperandMacCode(
                ref operandMc, EnumDataTypes.NoDataType, 4,
                GlobalFunctions.GetOperandType(operand), operand);
                mnemonicList.GetMnemonic(step).MachineCodeBytes
                    = (short)addOverBytes;
                for (int j = 0; j < addOverBytes; j++)
                {
                    mMnemonic.SetMachineCode(j, operandMc[j]);
                    mMnemonic.MachineCodeBytes = (short)addOverBytes;
                }
                mnemonicSize += addOverBytes;

                step++;
                usedCommands++;
            }
            step--;

            mnemonicList.GetMnemonic(step).MachineCodeBytes += 2;
            step--;

            mnemonicSize += 2;

            // Nine commands are consumed: four parameters plus five device operands, matching
            // usedCommands.
            SetJumpSize(mnemonicList, ithCommand, 9, mnemonicSize);
            return usedCommands;
        }
        #endregion

        #region ProcessSFTLTypeInstructionOperand
        /// <summary>
        /// Processes operand part of an instruction 'SFTL'
        /// </summary>
        /// <param name="mnemonicList">Instance of MnemonicList class</param>
        /// <param name="ithCommand">Index of current command</param>
        /// <returns>Number of Commands consumed for current instruction</returns>
        public override int ProcessSFTLTypeInstructionOperand(IMnemonicList mnemonicList,
            int ithCommand)
        {
            // SFTL consumes four operand mnemonics. The first two get operand mode 0xff and the
            // last two get 0.
            int mnemonicSize = 2;

            mnemonicSize += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 1, 4, 0xff);
            mnemonicSize += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 2, 4, 0xff);
            mnemonicSize += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 3, 4, 0);
            mnemonicSize += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 4, 4, 0);

            // The two trailing bytes sit on the fourth operand.
            mnemonicList.GetMnemonic(ithCommand + 4).MachineCodeBytes += 2;
            mnemonicSize += 2;

            SetJumpSize(mnemonicList, ithCommand, 4, mnemonicSize);
            return 4;
        }
        #endregion

        #region ProcessROTLTypeInstructionOperand
        /// <summary>
        /// Processes operand part of an instruction 'ROTL'
        /// </summary>
        /// <param name="mnemonicList">Instance of MnemonicList class</param>
        /// <param name="ithCommand">Index of current command</param>
        /// <returns>Number of Commands consumed for current instruction</returns>
        public override int ProcessROTLTypeInstructionOperand(IMnemonicList mnemonicList,
            int ithCommand)
        {
            // ROTL encodes one device operand. The rotate count is stored directly in byte 7
            // rather than as an operand of its own.
            int usedCommands = 2;
            int mnemonicSize = 4;

            IMnemonic mm = mnemonicList.GetMnemonic(ithCommand);
            // Bits 4 to 6 of byte 5 give the operand mode for the device operand.
            byte opmod = (byte)(mm.GetMachineCode(5) & 0x70);

            mnemonicSize += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 1, helper.Timcnt, opmod);

            // number of bits to rotate
            mnemonicList.GetMnemonic(ithCommand + 2).MachineCodeBytes = 0;
            // The rotate count is parsed with Convert.ToByte (0 to 255). Its mnemonic is zeroed
            // first and then carries only the 2 trailing bytes.
            string bits = mnemonicList.GetMnemonic(ithCommand + 2).Operand;
            mm.SetMachineCode(7, Convert.ToByte(bits));
            mnemonicList.GetMnemonic(ithCommand + 2).MachineCodeBytes += 2;
            mnemonicSize += 2;

            // SetJumpSize receives 2 commands, matching the returned usedCommands.
            SetJumpSize(mnemonicList, ithCommand, 2, mnemonicSize);
            return usedCommands;
        }
        #endregion

        #region ProcessBCDLSTypeInstructionOperand
        /// <summary>
        /// Processes operand part of an instruction 'BCDLS'
        /// </summary>
        /// <param name="mnemonicList">Instance of MnemonicList class</param>
        /// <param name="ithCommand">Index of current command</param>
        /// <returns>Number of Commands consumed for current instruction</returns>
        public override int ProcessBCDLSTypeInstructionOperand(IMnemonicList mnemonicList,
            int ithCommand)
        {
            // BCDLS has a source and a destination. Both use the operand mode from bits 4 to 6 of
            // byte 5.
            int mnemonicSize = 2;

            byte opmod = (byte)(mnemonicList.GetMnemonic(ithCommand).GetMachineCode(5) & 0x70);

            // The source is encoded with helper.Timcnt as its verify type and the destination with
            // 4.
            mnemonicSize += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 1, helper.Timcnt, opmod);
            mnemonicSize += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 2, 4, opmod);

            // The two trailing bytes go on the destination, making the size 2 + source +
            // destination + 2.
            mnemonicList.GetMnemonic(ithCommand + 2).MachineCodeBytes += 2;
            mnemonicSize += 2;

            SetJumpSize(mnemonicList, ithCommand, 2, mnemonicSize);
            return 2;
        }
        #endregion
    }
}
