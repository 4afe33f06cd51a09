namespace WindLDR.DataClasses.PLCs
{
    using System.Linq;
    using WindLDR.CommonInterfaces.LadderCompiler;
    using WindLDR.Globals.Enums;

    /// <summary>
    /// PLC class of the FT1A controllers and the FT1A touch model. Operands are decoded with the
    /// FT1A code generator, the same one the FBD code file uses.
    /// </summary>
    public class PLCFT1A : PLC
    {
        /// <summary>
        /// Code generator object for FT1A
        /// </summary>
        protected BinaryCodeGenerator codeGeneratorFT1A;

        /// <summary>
        /// Constructor
        /// </summary>
        public PLCFT1A(EnumPLCTypes a_PLCType)
            : base(a_PLCType)
        {
            codeGeneratorFT1A = new BinaryCodeGenerator(new FT1ABinaryCodeGenerator());
        }

        /// <summary>
        /// Gets the mnemonic operand from the machine code. The decoders pass an instruction's
        /// data type as its code's type bits; the code generator reads a word (0) or integer (0x10)
        /// constant as an unsigned or signed 16-bit value.
        /// </summary>
        public override string GetMnemonicOperand(byte[] machineCode, int index, ref int addSize, int datatype = 0)
        {
            return codeGeneratorFT1A.GetMnemonicOperand(machineCode, index, ref addSize, datatype);
        }

        /// <summary>
        /// The timer and counter presets: a word per timer or counter, 200 of each on the 12 I/O
        /// controller and 400 bytes each on the others (the table sizes of the FBD code files).
        /// </summary>
        public override int GetTimerInformationSize()
        {
            return this.GetPLCType() == EnumPLCTypes.FT1A_X12 ? 200 : 400;
        }

        public override int GetCounterInformationSize()
        {
            return GetTimerInformationSize();
        }

        /// <summary>
        /// The function area settings take the size of their own image in the code file (not the
        /// base's 768 bytes): the timer presets follow them there.
        /// </summary>
        public override int GetFunctionAreaSettingsSize()
        {
            return GetFunctionAreaSettings().FunctionAreaSettingsSize;
        }

        /// <summary>
        /// The largest code file: the type's program capacity with the header sections.
        /// </summary>
        public override long GetMaximumCodeFileSizeInByte()
        {
            return GetTotalCodeSize(Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.GetMaxTotalProgramSize(false));
        }

        /// <summary>
        /// Gives each instruction of the list its machine code: the code bytes of its entry in the
        /// instruction list, then its operands encoded by the FT1A code generator: a contact's or
        /// coil's device, a timer's or counter's number and preset, the source and destination of
        /// MOV, the three operands of the comparisons and the arithmetic and logic instructions,
        /// the operand of INC and DEC. The others take no operand.
        /// </summary>
        public override void ConvertMnemonicToMachineCode(WindLDR.CommonInterfaces.LadderCompiler.IMnemonicList mnemonicList)
        {
            for (int index = 0; index < mnemonicList.GetMnemonicCount(); index++)
            {
                WindLDR.CommonInterfaces.LadderCompiler.IMnemonic mnemonic = mnemonicList.GetMnemonic(index);
                InstructionInfo info = GetInstructionInfo(mnemonic);
                if (info == null)
                {
                    continue;
                }
                for (int i = 0; i < info.MachineCodeSize; i++)
                {
                    mnemonic.SetMachineCode(i, info.MachineCode[i]);
                }
                mnemonic.MachineCodeBytes = info.MachineCodeSize;
                switch (info.OperatorID)
                {
                    case 1038: case 1039: case 1040: case 1041: case 1042: case 1043:
                    case 1003: case 1004: case 1007: case 1008:
                        codeGeneratorFT1A.ProcessLODTypeInstructionOperand(mnemonicList, index, info.OperatorID);
                        break;
                    case 1019: case 1020: case 1021: case 1022: case 1023: case 1033: case 1034:
                        index += codeGeneratorFT1A.ProcessTIMTypeInstructionOperand(mnemonicList, index, info.OperatorID,
                            ref timerInformationData, ref counterInformationData, GetFunctionAreaSettings().IsEndianUpperWord);
                        break;
                    case 1052:
                        index += codeGeneratorFT1A.ProcessMOVTypeInstructionOperand(mnemonicList, index, info.OperatorID);
                        break;
                    case 1334: case 1335: case 1336: case 1337: case 1338: case 1339:
                    case 1062: case 1063: case 1064: case 1065: case 1066: case 1067: case 1068:
                        index += codeGeneratorFT1A.ProcessCMPTypeInstructionOperand(mnemonicList, index);
                        break;
                    case 1103: case 1104:
                        index += codeGeneratorFT1A.ProcessLJMPTypeInstructionOperand(mnemonicList, index);
                        break;
                }
            }
        }

        /// <summary>
        /// Turns the program's machine code back into mnemonics, the inverse of
        /// ConvertMnemonicToMachineCode: each instruction is found by its code bytes in the
        /// instruction list; a contact or coil, MOV, the comparisons and arithmetic, INC and DEC are
        /// read by the decoders of their kind, a timer or counter as the FC5A book models read it
        /// (its constant preset from the timer or counter information block). The END the code
        /// file ends with (four zero bytes) ends the program, as on the FC6A: the program's own
        /// rungs come back, without an END rung.
        /// </summary>
        public override void MachineCodeToMnemonics(byte[] machineCode, WindLDR.CommonInterfaces.RungManagement.ILadder ladder, WindLDR.CommonInterfaces.TagManager.ISymbolTable symboltable)
        {
            m_SymbolTable = symboltable;
            WindLDR.CommonInterfaces.LadderCompiler.IMnemonicList mnemonicList = ladder.MnemonicList;
            for (int index = 0; index + 4 <= machineCode.Length; )
            {
                int programAddress = index;
                // A subroutine's LABEL and LRET, as the download writes them after the main program.
                if (SubroutineMarkerToMnemonic(mnemonicList, ref programAddress, ref index, machineCode))
                {
                    continue;
                }
                InstructionInfo info = m_lstInstructionsInfo.Find(item => item.MachineCodeSize >= 4 && item.MachineCode[0] == machineCode[index]
                    && item.MachineCode[1] == machineCode[index + 1] && (item.MachineCodeSize < 8 || item.MachineCode[5] == machineCode[index + 5]));
                if (info == null)
                {
                    CommentDataToLadder(machineCode, index, ladder);
                    break;
                }
                int start = index, count = mnemonicList.GetMnemonicCount(), operandSize = 0;
                switch (info.OperatorID)
                {
                    case 1038: case 1039: case 1040: case 1041: case 1042: case 1043:
                    case 1003: case 1004: case 1007: case 1008:
                        MacToMnemonicFormatFunctions.LoadGroupImp(mnemonicList, info, m_SymbolTable, ref programAddress, ref operandSize, ref index, machineCode, this);
                        break;
                    case 1019: case 1020: case 1021: case 1022: case 1023: case 1033: case 1034:
                        TimerCounterToMnemonics(mnemonicList, info, ref programAddress, ref index, machineCode, 0);
                        break;
                    case 1052:
                        MacToMnemonicFormatFunctions.MovImp(mnemonicList, info, ref programAddress, ref index, 4, machineCode, this);
                        break;
                    case 1334: case 1335: case 1336: case 1337: case 1338: case 1339:
                    case 1062: case 1063: case 1064: case 1065: case 1066: case 1067: case 1068:
                        MacToMnemonicFormatFunctions.CmpImp(mnemonicList, info, ref programAddress, ref index, 4, machineCode, this, true);
                        break;
                    case 1103: case 1104:
                        MacToMnemonicFormatFunctions.HtobImp(mnemonicList, info, ref programAddress, ref index, 4, machineCode, this);
                        break;
                    default:
                        MacToMnemonicFormatFunctions.AndLoadGroupImp(mnemonicList, info, ref programAddress, ref index, machineCode, this);
                        break;
                }
                if (info.MachineCodeSize == 8)
                {
                    // The code generator pads the operands to a whole number of 4-byte words with
                    // the 4 bytes it counts for the head (2 for INC and DEC): the last operand
                    // with code takes the padding.
                    int counted = index - start - (info.OperatorID == 1103 || info.OperatorID == 1104 ? 6 : 4);
                    int padding = counted % 4 == 0 ? 0 : 4 - counted % 4;
                    IMnemonic last = Enumerable.Range(count, mnemonicList.GetMnemonicCount() - count).Select(i => mnemonicList.GetMnemonic(i)).Last(m => m.MachineCodeBytes > 0);
                    last.SetMachineCode(last.MachineCodeBytes, 0);
                    last.SetMachineCode(last.MachineCodeBytes + 1, 0);
                    last.MachineCodeBytes += (short)padding;
                    index += padding;
                }
            }
            RemoveClosingEnd(mnemonicList);
        }

        /// <summary>
        /// Number of function blocks a circuit may hold: 200 on the 12 I/O controller, 1000 on the
        /// other FT1A models (the table sizes of the FBD code files).
        /// </summary>
        public int TotalFunctionBlockSupported()
        {
            return this.GetPLCType() == EnumPLCTypes.FT1A_X12 ? 200 : 1000;
        }
    }
}
