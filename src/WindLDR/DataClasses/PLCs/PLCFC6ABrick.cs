namespace WindLDR.DataClasses.PLCs
{
    using System;
    using WindLDR.CommonInterfaces.BinaryCodeGenerator;
    using WindLDR.Globals.Enums;

    /// <summary>
    /// PLC class of the FC6A/FC6B brick models, and base of the book models. Operands are decoded
    /// with the FC6A code generator.
    /// </summary>
    public class PLCFC6ABrick : PLC
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PLCFC6ABrick(EnumPLCTypes a_PLCType)
            : base(a_PLCType)
        {
            codeGeneratorFC6A = CreateCodeGenerator();
        }

        /// <summary>
        /// The batch monitor's operand types, in the order of the controller's device ranges: I, Q,
        /// M (lower, upper), special M, R, T, C, D (lower, upper), special D.
        /// </summary>
        private static readonly EnumOperandTypes[] BatchMonitorOperandTypes = { EnumOperandTypes.InputRelay, EnumOperandTypes.OutputRelay,
            EnumOperandTypes.InternalRelay, EnumOperandTypes.InternalRelay, EnumOperandTypes.SpecialInternalRelay, EnumOperandTypes.ShiftRegister,
            EnumOperandTypes.Timer, EnumOperandTypes.Counter, EnumOperandTypes.DataRegister, EnumOperandTypes.DataRegister, EnumOperandTypes.SpecialDataRegister };

        /// <summary>
        /// The batch monitor lists two types fewer than the comment editor.
        /// </summary>
        public override int GetNumberOfOperandTypesForCommentEditor(EnumPLCTypes plcType)
        {
            return BatchMonitorOperandTypes.Length + 2;
        }

        public override EnumOperandTypes GetOperandTypeForBatchMonitor(EnumPLCTypes plcType, int operandIndex)
        {
            return BatchMonitorOperandTypes[operandIndex];
        }

        /// <summary>
        /// The type of a batch monitor list entry: the timer and counter are listed twice (current
        /// value, preset), so entries 7 and 8 move down by 1 and from 9 on by 2.
        /// </summary>
        public override EnumOperandTypes GetOperandTypeForBatchMonitorWithCurrentSelectedIndex(EnumPLCTypes plcType, int operandIndex)
        {
            return BatchMonitorOperandTypes[operandIndex - (operandIndex >= 9 ? 2 : operandIndex >= 7 ? 1 : 0)];
        }

        /// <summary>
        /// The largest code file: the user program capacity the device setting gives (72,000 bytes;
        /// 800,000 on the book standard models; with the 128 KB area 640,000 on the CAN and 384,000
        /// on the standard brick models, as the download dialog shows them) with the timer, counter,
        /// label, sum-check and settings sections.
        /// </summary>
        public override long GetMaximumCodeFileSizeInByte()
        {
            long capacity = 72000;
            if (Globals.Functions.GlobalFunctions.IsFC6ABookStandard(m_PLCType))
            {
                capacity = 800000;
            }
            else if (GetFunctionAreaSettings() != null && GetFunctionAreaSettings().Is128kbEnabled)
            {
                if (Globals.Functions.GlobalFunctions.IsFC6ABrickCAN(m_PLCType))
                {
                    capacity = 640000;
                }
                else if (Globals.Functions.GlobalFunctions.IsFC6ABrickStandard(m_PLCType))
                {
                    capacity = 384000;
                }
            }
            return GetTotalCodeSize(capacity);
        }

        /// <summary>
        /// Creates the code generator of the family.
        /// </summary>
        protected virtual BinaryCodeGenerator CreateCodeGenerator()
        {
            return new BinaryCodeGenerator(new FC6ABinaryCodeGenerator());
        }

        /// <summary>
        /// Gives each instruction of the list its machine code: the code bytes of its entry in the
        /// instruction list, then its operands encoded by the FC6A code generator. The contacts and
        /// coils (LOD ... ORN, OUT, OUTN, SET, RST) carry their device; the timers and counters (TIM,
        /// TMH, TMS, TML, CNT, CDP, CUD) their number and preset; RAMP its output number, mode,
        /// settings and operands; ANDLOD, ORLOD, BPS, BRD and BPP take no operand; the others
        /// their operands by their encoder (EncodeOperands). An instruction the list does not hold keeps the bytes it has.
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
                        codeGeneratorFC6A.ProcessLODTypeInstructionOperand(mnemonicList, index, info.OperatorID);
                        break;
                    case 1019: case 1020: case 1021: case 1022:
                    case 1023: case 1033: case 1034:
                        // The timer or counter number, and its preset on the following mnemonic; a
                        // constant preset is written into the timer or counter information block.
                        index += codeGeneratorFC6A.ProcessTIMTypeInstructionOperand(mnemonicList, index, info.OperatorID,
                            ref timerInformationData, ref counterInformationData, GetFunctionAreaSettings().IsEndianUpperWord);
                        break;
                    case 1270:
                        index += codeGeneratorFC6A.ProcessPulsTypeInstructions(mnemonicList, index, info.OperatorID);
                        break;
                    default:
                        // Only an instruction the list gives code bytes (the families deriving
                        // from this class list others without).
                        if (info.MachineCodeSize > 0)
                        {
                            index += Math.Max(0, EncodeOperands(mnemonicList, index, info.OperatorID));
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Turns the program's machine code back into mnemonics, the inverse of
        /// ConvertMnemonicToMachineCode: each instruction is found by its code bytes in the
        /// instruction list, a contact's or coil's device is decoded by the FC6A code generator,
        /// a timer's or counter's number and preset as TimerCounterToMnemonics reads them, a RAMP
        /// as RampToMnemonics reads it, the others by their decoder (GetDecoder),
        /// and the mnemonics are appended to the ladder's list. A code the list does not hold (the
        /// four zero bytes the main program ends with) ends the program, unless subroutines follow.
        /// </summary>
        public override void MachineCodeToMnemonics(byte[] machineCode, WindLDR.CommonInterfaces.RungManagement.ILadder ladder, WindLDR.CommonInterfaces.TagManager.ISymbolTable symboltable)
        {
            m_SymbolTable = symboltable;
            WindLDR.CommonInterfaces.LadderCompiler.IMnemonicList mnemonicList = ladder.MnemonicList;
            int programAddress = 0;
            for (int index = 0; index + 4 <= machineCode.Length; )
            {
                // The script table (SPC, 97 00) the download writes ahead of the program is passed over.
                if (machineCode[index] == 0x97 && machineCode[index + 1] == 0x00)
                {
                    MacToMnemonicFormatFunctions.ScriptTableImp(ref index, machineCode);
                    programAddress = index;
                    continue;
                }
                // So is the CSV file format table (B8 00) of a DLOG's options, read into the ladder's table, which DLOG's reader names them from.
                if (machineCode[index] == 0xB8 && machineCode[index + 1] == 0x00)
                {
                    MacToMnemonicFormatFunctions.CSVFileFormatTableImp(null, ref index, ref programAddress, 0, machineCode, ladder);
                    programAddress = index;
                    continue;
                }
                // A subroutine's LABEL and LRET, as the download writes them after the main program.
                if (SubroutineMarkerToMnemonic(mnemonicList, ref programAddress, ref index, machineCode))
                {
                    continue;
                }
                // Of the entries with the code bytes, the one of the data type at byte 5 (or the kind at bytes 8-9 of a 0x21 code;
                // an ERXD's connection at byte 5 is 16 or more, as the first commit's reader tells it from an RXD).
                InstructionInfo info = m_lstInstructionsInfo.Find(item => item.MachineCodeSize >= 4
                    && item.MachineCode[0] == machineCode[index] && item.MachineCode[1] == machineCode[index + 1]
                    && (item.MachineCodeSize < 6 || item.MachineCode[5] == machineCode[index + 5] || item.OperatorID == 1356 && machineCode[index + 5] >= 16)
                    && (item.MachineCodeSize < 12 || item.MachineCode[9] == machineCode[index + 9]))
                    ?? m_lstInstructionsInfo.Find(item => item.MachineCodeSize >= 4
                    && item.MachineCode[0] == machineCode[index] && item.MachineCode[1] == machineCode[index + 1]);
                if (info == null)
                {
                    // The main program's four zero bytes are passed over when its subroutines follow.
                    if (index + 4 < machineCode.Length && BitConverter.ToInt32(machineCode, index) == 0)
                    {
                        index = programAddress = index + 4;
                        continue;
                    }
                    break;
                }
                int operandSize = 0;
                switch (info.OperatorID)
                {
                    case 1038: case 1039: case 1040: case 1041: case 1042: case 1043:
                    case 1003: case 1004: case 1007: case 1008:
                        MacToMnemonicFormatFunctions.LoadGroupImp(mnemonicList, info, m_SymbolTable, ref programAddress, ref operandSize, ref index, machineCode, this);
                        break;
                    case 1019: case 1020: case 1021: case 1022:
                    case 1023: case 1033: case 1034:
                    case 1320: case 1321: case 1322: case 1323: case 1324: case 1325: case 1326:
                        // The timers' and counters' variants (TMLO, TIMO, TMHO, TMSO, CNTD, CDPD, CUDD) as their encoder writes them, as FC5A reads them.
                        TimerCounterToMnemonics(mnemonicList, info, ref programAddress, ref index, machineCode);
                        break;
                    case 1270:
                        RampToMnemonics(mnemonicList, info, ref programAddress, ref index, machineCode);
                        break;
                    case 1501:
                        // A macro call (UMSTART) reads back as the UMACRO line the rung rebuild (ProcessUserDefineMacro) reads.
                        MacToMnemonicFormatFunctions.UserDefineMacro(mnemonicList, info, m_SymbolTable, ref programAddress, ref operandSize, ref index, machineCode, this, ladder);
                        break;
                    case 1502:
                        MacToMnemonicFormatFunctions.UserDefineMacroEnd(mnemonicList, info, m_SymbolTable, ref programAddress, ref operandSize, ref index, machineCode, this);
                        break;
                    case 1024: case 1025: case 1026: case 1027: case 1094: case 1095: case 1092: case 1093:
                        CompareToMnemonics(mnemonicList, info, ref programAddress, ref index, machineCode);
                        break;
                    default:
                        Decoder decoder = info.MachineCodeSize >= 5 ? GetDecoder(info.OperatorID) : null;
                        if (info.OperatorID == 1359)
                        {
                            // DLOG's reader names the output formats from the ladder's CSV file format table.
                            decoder = (WindLDR.CommonInterfaces.LadderCompiler.IMnemonicList list, InstructionInfo logging, ref int address, ref int at, int offset, byte[] code, PLC plc) =>
                                MacToMnemonicFormatFunctions.LoggingImp(list, logging, ref address, ref at, offset, code, plc, ladder.CSVFileFormatTable);
                        }
                        if (decoder == null)
                        {
                            MacToMnemonicFormatFunctions.AndLoadGroupImp(mnemonicList, info, ref programAddress, ref index, machineCode, this);
                            break;
                        }
                        // The decoder reads the code and operands; the two bytes the encoder adds
                        // after them and the padding to the jump size go with the last operand.
                        int end = index + 4 + 4 * Globals.Functions.GlobalFunctions.MakeWord(machineCode[index + 2], machineCode[index + 3]);
                        int count = mnemonicList.GetMnemonicCount();
                        decoder(mnemonicList, info, ref programAddress, ref index, 4, machineCode, this);
                        if (index < end && mnemonicList.GetMnemonicCount() > count)
                        {
                            int last = mnemonicList.GetMnemonicCount() - 1;
                            while (last > count && mnemonicList.GetMnemonic(last).MachineCodeBytes <= 0)
                            {
                                last--;
                            }
                            WindLDR.CommonInterfaces.LadderCompiler.IMnemonic padded = mnemonicList.GetMnemonic(last);
                            for (int i = index; i < end; i++)
                            {
                                padded.SetMachineCode(padded.MachineCodeBytes, machineCode[i]);
                                padded.MachineCodeBytes++;
                            }
                        }
                        index = programAddress = Math.Max(index, end);
                        break;
                }
            }
        }

        /// <summary>
        /// A user macro's own program, as the comment data carries it (its rungs' code), read as the
        /// main program is into the macro, which joins the ladder.
        /// </summary>
        public override void MachineCodeToMnemonicsForUserDefineMacro(byte[] machineCode, WindLDR.CommonInterfaces.RungManagement.ILadder ladder, WindLDR.CommonInterfaces.TagManager.ISymbolTable symboltable, WindLDR.CommonInterfaces.RungManagement.IUserDefineMacro userDefineMacro)
        {
            WindLDR.CommonInterfaces.LadderCompiler.IMnemonicList main = ladder.MnemonicList;
            ladder.MnemonicList = new MnemonicList();
            MachineCodeToMnemonics(machineCode, ladder, symboltable);
            userDefineMacro.MnemonicList = ladder.MnemonicList;
            ladder.MnemonicList = main;
            ladder.AddUserDefineMacro(userDefineMacro);
        }

        private delegate void Decoder(WindLDR.CommonInterfaces.LadderCompiler.IMnemonicList mnemonicList, InstructionInfo instruction,
            ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc);

        /// <summary>
        /// Encodes the operands of an instruction other than the contacts, coils, timers and RAMP
        /// with the FC6A code generator's encoder of its kind (the FC5A book class pairs the same
        /// operator IDs with the same encoders); returns the operand mnemonics it took, -1 when the
        /// instruction has no encoder here.
        /// </summary>
        private int EncodeOperands(WindLDR.CommonInterfaces.LadderCompiler.IMnemonicList mnemonicList, int index, ushort id)
        {
            IBinaryCodeGenerator generator = codeGeneratorFC6A.Generator;
            switch (id)
            {
                case 1012: case 1013:
                    return generator.ProcessSOTTypeInstructionOperand(mnemonicList, index, ref nextSotNumber);
                case 1320: case 1321: case 1322: case 1323: case 1324: case 1325: case 1326:
                    return generator.ProcessTIMTypeInstructionOperand(mnemonicList, index, id, ref timerInformationData, ref counterInformationData, GetFunctionAreaSettings().IsEndianUpperWord);
                case 1024: case 1025: case 1026: case 1027: case 1094: case 1095:
                    return generator.ProcessCCTypeInstructionOperand(mnemonicList, index);
                case 1092: case 1093:
                    return generator.ProcessDCTypeInstructionOperand(mnemonicList, index);
                case 1052: case 1053: case 1319: case 1333:
                    return generator.ProcessMOVTypeInstructionOperand(mnemonicList, index, id);
                case 1102:
                    return generator.ProcessICMPTypeInstructionOperand(mnemonicList, index);
                case 1062: case 1063: case 1064: case 1065: case 1066: case 1067: case 1068:
                case 1334: case 1335: case 1336: case 1337: case 1338: case 1339:
                    return generator.ProcessCMPTypeInstructionOperand(mnemonicList, index);
                case 1071: case 1072: case 1108: case 1109:
                    return generator.ProcessROTLTypeInstructionOperand(mnemonicList, index);
                case 1101: case 1105: case 1111: case 1112: case 1117: case 1118: case 1131:
                case 1297: case 1298: case 1299: case 1300: case 1301: case 1302: case 1303: case 1304: case 1305: case 1306: case 1307:
                    return generator.ProcessHexToBCDTypeInstructionOperand(mnemonicList, index);
                case 1286:
                    return generator.ProcessBCDLSTypeInstructionOperand(mnemonicList, index);
                case 1096: case 1098: case 1113: case 1114: case 1115: case 1116: case 1135: case 1136: case 1272: case 1277: case 1308: case 1343:
                case 1121:
                    return generator.ProcessHexToASCIITypeInstructionOperand(mnemonicList, index, id);
                case 1134:
                    return generator.ProcessXYFSTypeInstructionOperand(mnemonicList, index);
                case 1078:
                    return generator.ProcessDISPTypeInstructionOperand(mnemonicList, index, m_SymbolTable);
                case 1079:
                    return generator.ProcessDGRDTypeInstructionOperand(mnemonicList, index);
                case 1132:
                    return generator.ProcessLabelTypeInstructionOperand(mnemonicList, index);
                case 1103: case 1104: case 1107: case 1129: case 1130: case 1278: case 1285:
                    return generator.ProcessLJMPTypeInstructionOperand(mnemonicList, index);
                case 1348:
                    return generator.ProcessSumTypeInstructionOprand(mnemonicList, index);
                case 1090: case 1091: case 1356:
                    return generator.ProcessTXDTypeInstructionOperand(mnemonicList, index, id);
                case 1275: case 1276:
                    return generator.ProcessENCOTypeInstructionOperand(mnemonicList, index);
                case 1120:
                    return generator.ProcessWKTBLTypeInstructionOperand(mnemonicList, index);
                case 1279: case 1280: case 1281: case 1282: case 1119:
                    return generator.ProcessDTIMTypeInstructionOperand(mnemonicList, index);
                case 1267:
                    return generator.ProcessWKTIMTypeInstructionOperand(mnemonicList, index);
                case 1283: case 1284:
                    return generator.ProcessEITypeInstructionOperand(mnemonicList, index);
                case 1288: case 1289:
                    return generator.ProcessRUNATypeInstructionOperand(mnemonicList, index, m_SymbolTable);
                case 1309:
                    return generator.ProcessHSCRFTypeInstructionOperand(mnemonicList, index);
                case 1340:
                    return generator.ProcessFIFOFTypeInstructionOperand(mnemonicList, index);
                case 1341: case 1342:
                    return generator.ProcessFIEXTypeInstructionOperand(mnemonicList, index, id);
                case 1358:
                    return generator.ProcessScriptTypeInstructionOperand(mnemonicList, index);
                case 1290: case 1295:
                    return generator.ProcessMACROTypeInstructionOperand(mnemonicList, index, id, false);
                case 1363:
                    return generator.ProcessARAMPInstructionOperand(mnemonicList, index);
                case 1375:
                    return generator.ProcessFC6APIDAInstruction(mnemonicList, index);
                case 1378:
                    return generator.ProcessFC6APIDDInstruction(mnemonicList, index);
                case 1372:
                    return generator.ProcessJOGControlInstructionOperand(mnemonicList, index, id);
                case 1368:
                    return generator.ProcessScaleTypeInstructionOperand(mnemonicList, index, id);
                case 1369:
                    return generator.ProcessFLWATypeInstructionOperand(mnemonicList, index, id);
                case 1370:
                    return generator.ProcessFLWPTypeInstructionOperand(mnemonicList, index, id);
                case 1361:
                    return generator.ProcessYearlyInstructionOperand(mnemonicList, index);
                case 1362:
                    return generator.ProcessWeeklyTimerInstructionOperand(mnemonicList, index);
                case 1359:
                    // The logging encoder counts the jump two bytes over what it writes (its last +2 stands for the first
                    // logged device's type and address and for the trailing bytes both): the last line takes the bytes the jump counts.
                    int taken = generator.ProcessLoggingInstructionOperand(mnemonicList, index);
                    WindLDR.CommonInterfaces.LadderCompiler.IMnemonic last = mnemonicList.GetMnemonic(index + taken);
                    for (int written = System.Linq.Enumerable.Sum(System.Linq.Enumerable.Range(index, taken + 1), i => mnemonicList.GetMnemonic(i).MachineCodeBytes),
                        end = 4 + 4 * Globals.Functions.GlobalFunctions.MakeWord(mnemonicList.GetMnemonic(index).GetMachineCode(2), mnemonicList.GetMnemonic(index).GetMachineCode(3)); written < end; written++)
                    {
                        last.SetMachineCode(last.MachineCodeBytes, 0);
                        last.MachineCodeBytes++;
                    }
                    return taken;
                case 1600:
                    return generator.ProcessRAMPLInstructionOperand(mnemonicList, index, id);
                case 1501: case 1502:
                    return generator.ProcessUMSTARTorUMENDInstructionOperand(mnemonicList, index, id);
            }
            return -1;
        }

        /// <summary>
        /// The first commit's decoder of an instruction, by the operator IDs its encoder above
        /// takes (as the FC5A book class dispatches them); null for one without operands.
        /// </summary>
        private static Decoder GetDecoder(ushort id)
        {
            switch (id)
            {
                case 1052: case 1053: case 1319:
                    return MacToMnemonicFormatFunctions.MovImp;
                case 1333:
                    // TCCST's timer is written as its current value (TC); its source is the timer (T).
                    return (WindLDR.CommonInterfaces.LadderCompiler.IMnemonicList list, InstructionInfo info, ref int address, ref int at, int offset, byte[] code, PLC plc) =>
                    {
                        int first = list.GetMnemonicCount() + 1;
                        MacToMnemonicFormatFunctions.MovImp(list, info, ref address, ref at, offset, code, plc);
                        if (first < list.GetMnemonicCount() && list.GetMnemonic(first).Operand.StartsWith("TC"))
                        {
                            list.GetMnemonic(first).Operand = plc.SymbolTable.CheckAndAdd("T" + list.GetMnemonic(first).Operand.Substring(2));
                        }
                    };
                case 1062: case 1063: case 1064: case 1065: case 1066: case 1067: case 1068:
                    return (WindLDR.CommonInterfaces.LadderCompiler.IMnemonicList list, InstructionInfo info, ref int address, ref int at, int offset, byte[] code, PLC plc) =>
                        MacToMnemonicFormatFunctions.CmpImp(list, info, ref address, ref at, offset, code, plc, false);
                case 1334: case 1335: case 1336: case 1337: case 1338: case 1339:
                    return (WindLDR.CommonInterfaces.LadderCompiler.IMnemonicList list, InstructionInfo info, ref int address, ref int at, int offset, byte[] code, PLC plc) =>
                        MacToMnemonicFormatFunctions.CmpImp(list, info, ref address, ref at, offset, code, plc, true);
                case 1071: case 1072: case 1108: case 1109:
                    return MacToMnemonicFormatFunctions.SftlImp;
                case 1115: case 1116:
                    return MacToMnemonicFormatFunctions.AtobBtoaImp;
                case 1135: case 1136:
                    return MacToMnemonicFormatFunctions.CvxtyImp;
                case 1078:
                    return MacToMnemonicFormatFunctions.DispImp;
                case 1079:
                    return MacToMnemonicFormatFunctions.DgrdImp;
                case 1090: case 1091: case 1356:
                    return MacToMnemonicFormatFunctions.TxdImp;
                case 1132: case 1267:
                    // LABEL's number and WKTIM's contact at byte 7 (the FC5A book class reads WKTIM so too).
                    return MacToMnemonicFormatFunctions.LabelImp;
                case 1120:
                    return MacToMnemonicFormatFunctions.WktblImp;
                case 1348:
                    // SumImp names the operation (ADD/XOR) on its list's first line: it reads into a list of its own, as the FC5A reader gives it one per line.
                    return (WindLDR.CommonInterfaces.LadderCompiler.IMnemonicList list, InstructionInfo info, ref int address, ref int at, int offset, byte[] code, PLC plc) =>
                    {
                        MnemonicList own = new MnemonicList();
                        MacToMnemonicFormatFunctions.SumImp(own, info, ref address, ref at, offset, code, plc);
                        for (int i = 0; i < own.GetMnemonicCount(); i++)
                        {
                            list.AddMnemonic(own.GetMnemonic(i));
                        }
                    };
                case 1134:
                    return MacToMnemonicFormatFunctions.XyfsImp;
                case 1283: case 1284:
                    // The number follows the 8 code bytes (the decoder reads it 2 bytes after the offset it is given).
                    return (WindLDR.CommonInterfaces.LadderCompiler.IMnemonicList list, InstructionInfo info, ref int address, ref int at, int offset, byte[] code, PLC plc) =>
                        MacToMnemonicFormatFunctions.EiImp(list, info, ref address, ref at, 6, code, plc);
                case 1275:
                    return MacToMnemonicFormatFunctions.EncoImp;
                case 1288: case 1289:
                    return MacToMnemonicFormatFunctions.RunaImp;
                case 1309:
                    return MacToMnemonicFormatFunctions.HscrfImp;
                case 1340:
                    return MacToMnemonicFormatFunctions.FifofImp;
                case 1341: case 1342:
                    return MacToMnemonicFormatFunctions.FiexImp;
                case 1358:
                    return MacToMnemonicFormatFunctions.ScriptImp;
                case 1295:
                    // PIDST: S3 (a data register's number) and the module and data types (a word), where the FC6A
                    // encoder writes them after the head: at bytes 16 and 18 (on the book models 16, a double word, and 20).
                    return (WindLDR.CommonInterfaces.LadderCompiler.IMnemonicList list, InstructionInfo info, ref int address, ref int at, int offset, byte[] code, PLC plc) =>
                    {
                        int types = info.MachineCodeSize > 20 ? 20 : 18;
                        Mnemonic pidst = new Mnemonic(new System.Drawing.Point(address, 0), info.OperatorName);
                        for (int i = 0; i < info.MachineCodeSize; i++)
                        {
                            pidst.SetMachineCode(i, code[at + i]);
                        }
                        pidst.MachineCodeBytes = info.MachineCodeSize;
                        Online.MonitorOperand s3 = new Online.MonitorOperand("D0");
                        s3.IncrementOperand(Globals.Functions.GlobalFunctions.MakeWord(code[at + 16], code[at + 17]));
                        pidst.SetRegisterData(Globals.Functions.GlobalFunctions.ConvertStringIntoAllocationNumberFormat(s3.OperandString));
                        pidst.SetRegisterData(Globals.Functions.GlobalFunctions.MakeWord(code[at + types], code[at + types + 1]).ToString());
                        list.AddMnemonic(pidst);
                        address += info.MachineCodeSize;
                        at += info.MachineCodeSize;
                    };
                case 1290:
                    // ANST: the slot mask at byte 10 and a module code per selected slot from byte 11 (1 L03A1 .. 9 K4A1),
                    // as the base class encoder writes them; the module names on operand lines, as FC5A's RUNA_INPUT reads them.
                    return (WindLDR.CommonInterfaces.LadderCompiler.IMnemonicList list, InstructionInfo info, ref int address, ref int at, int offset, byte[] code, PLC plc) =>
                    {
                        string[] names = { string.Empty, "L03A1", "L03AP1", "J2A1", "J4CN1", "J8C1", "J8AT1", "K1A1", "K2C1", "K4A1" };
                        int count = 0;
                        for (int i = 0; i < 7; i++)
                        {
                            count += (code[at + 10] >> i) & 1;
                        }
                        Mnemonic anst = new Mnemonic(new System.Drawing.Point(address, 0), info.OperatorName, code[at + 10].ToString());
                        for (int i = 0; i < 11 + count; i++)
                        {
                            anst.SetMachineCode(i, code[at + i]);
                        }
                        anst.MachineCodeBytes = (short)(11 + count);
                        list.AddMnemonic(anst);
                        for (int i = 0; i < count; i++)
                        {
                            list.AddMnemonic(new Mnemonic(new System.Drawing.Point(address, 0), string.Empty, names[code[at + 11 + i] % names.Length]) { MachineCodeBytes = 0 });
                        }
                        address += 11 + count;
                        at += 11 + count;
                    };
                case 1363:
                    return MacToMnemonicFormatFunctions.ARAMPForFC6A;
                case 1375:
                    return MacToMnemonicFormatFunctions.PIDAForFC6A;
                case 1378:
                    return MacToMnemonicFormatFunctions.PIDDForFC6A;
                case 1372:
                    return MacToMnemonicFormatFunctions.JOGControlImp;
                case 1368:
                    // The instruction ends at the address the decoder leaves.
                    return (WindLDR.CommonInterfaces.LadderCompiler.IMnemonicList list, InstructionInfo info, ref int address, ref int at, int offset, byte[] code, PLC plc) =>
                    {
                        MacToMnemonicFormatFunctions.ScaleInstruction(list, info, ref address, ref at, offset, code, plc);
                        at = address;
                    };
                case 1369:
                    return MacToMnemonicFormatFunctions.FLWAInstruction;
                case 1370:
                    return MacToMnemonicFormatFunctions.FLWPInstruction;
                case 1361:
                    return MacToMnemonicFormatFunctions.YEARLYTimer;
                case 1362:
                    return MacToMnemonicFormatFunctions.WeeklyTimer;
                case 1600:
                    return MacToMnemonicFormatFunctions.RAMPLImp;
            }
            return MacToMnemonicFormatFunctions.HtobImp;
        }

        /// <summary>
        /// Decodes SFR, SFRN, CC=, CC>=, TC= and TC>= (the register's, counter's or timer's number at bytes 4-5, the bits or preset
        /// from byte 6: a constant while byte 3 keeps the code's value, else a data register) and
        /// DC=, DC>= (the operand from byte 6, then the preset: a constant while byte 5 keeps the
        /// code's value, else a data register) as their encoders write them.
        /// </summary>
        private void CompareToMnemonics(WindLDR.CommonInterfaces.LadderCompiler.IMnemonicList mnemonicList, InstructionInfo info, ref int programAddress, ref int index, byte[] machineCode)
        {
            bool isDC = info.OperatorID == 1092 || info.OperatorID == 1093;
            int size = 0;
            string operand = isDC ? GetMnemonicOperand(machineCode, index + 6, ref size, 0)
                : Globals.Functions.GlobalFunctions.ConvertStringIntoAllocationNumberFormat((info.OperatorID >= 1094 ? "T" : info.OperatorID <= 1025 ? "R" : "C") + Globals.Functions.GlobalFunctions.MakeWord(machineCode[index + 4], machineCode[index + 5]));
            int firstSize = isDC ? 6 + size : 6;
            bool constant = isDC ? machineCode[index + 5] == info.MachineCode[5] : machineCode[index + 3] == info.MachineCode[3];
            size = constant ? 2 : 0;
            string preset = constant ? Globals.Functions.GlobalFunctions.MakeWord(machineCode[index + firstSize], machineCode[index + firstSize + 1]).ToString()
                : m_SymbolTable.CheckAndAdd(Globals.Functions.GlobalFunctions.ConvertStringIntoAllocationNumberFormat(GetMnemonicOperand(machineCode, index + firstSize, ref size, 0)));
            int presetSize = isDC ? size + 2 : 6;
            presetSize += (firstSize + presetSize) % 4 == 0 ? 0 : 4 - (firstSize + presetSize) % 4;
            Mnemonic mnemonic = new Mnemonic(new System.Drawing.Point(programAddress, 0), info.OperatorName, m_SymbolTable.CheckAndAdd(operand));
            Mnemonic presetMnemonic = new Mnemonic(new System.Drawing.Point(programAddress, 0), string.Empty, preset);
            for (int i = 0; i < firstSize + presetSize; i++)
            {
                (i < firstSize ? mnemonic : presetMnemonic).SetMachineCode(i < firstSize ? i : i - firstSize, machineCode[index + i]);
            }
            mnemonic.MachineCodeBytes = (short)firstSize;
            presetMnemonic.MachineCodeBytes = (short)presetSize;
            mnemonicList.AddMnemonic(mnemonic);
            mnemonicList.AddMnemonic(presetMnemonic);
            index += firstSize + presetSize;
            programAddress += firstSize + presetSize;
        }

        /// <summary>
        /// Decodes a timer or counter as its encoder wrote it: the device number at bytes 4-5, then
        /// the preset operand (the device itself when the preset is a constant, which is then read
        /// from the timer or counter information block), two filler bytes and padding up to a
        /// multiple of 4 bytes. Gives the instruction's mnemonic and the preset's mnemonic.
        /// </summary>
        private void TimerCounterToMnemonics(WindLDR.CommonInterfaces.LadderCompiler.IMnemonicList mnemonicList, InstructionInfo info, ref int programAddress, ref int index, byte[] machineCode)
        {
            bool isCounter = info.OperatorID == 1023 || info.OperatorID == 1033 || info.OperatorID == 1034 || info.OperatorID >= 1324;
            int allocNo = Globals.Functions.GlobalFunctions.MakeWord(machineCode[index + 4], machineCode[index + 5]);
            string device = Globals.Functions.GlobalFunctions.ConvertStringIntoAllocationNumberFormat((isCounter ? "C" : "T") + allocNo.ToString());
            Mnemonic mnemonic = new Mnemonic(new System.Drawing.Point(programAddress, 0), info.OperatorName, m_SymbolTable.CheckAndAdd(device));
            for (int i = 0; i < info.MachineCodeSize; i++)
            {
                mnemonic.SetMachineCode(i, machineCode[index + i]);
            }
            mnemonic.MachineCodeBytes = info.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);

            int operandSize = 0;
            string preset = GetMnemonicOperand(machineCode, index + info.MachineCodeSize, ref operandSize, 0);
            if (Globals.Functions.GlobalFunctions.GetOperandType(preset) == (isCounter ? EnumOperandTypes.Counter : EnumOperandTypes.Timer))
            {
                byte[] block = isCounter ? counterInformationData.ToArray() : timerInformationData.ToArray();
                // A 32-bit counter's (CNTD, CDPD, CUDD) preset takes two words, in the order its encoder writes them.
                int at = allocNo * 2;
                preset = (info.OperatorID < 1324 ? Globals.Functions.GlobalFunctions.MakeWord(block[at], block[at + 1])
                    : GetFunctionAreaSettings().IsEndianUpperWord ? Globals.Functions.GlobalFunctions.MakeDoubleWord(block[at + 1], block[at], block[at + 3], block[at + 2])
                    : Globals.Functions.GlobalFunctions.MakeDoubleWord(block[at + 3], block[at + 2], block[at + 1], block[at])).ToString();
            }
            else
            {
                preset = m_SymbolTable.CheckAndAdd(Globals.Functions.GlobalFunctions.ConvertStringIntoAllocationNumberFormat(preset));
            }
            int presetSize = operandSize + 2;
            presetSize += (info.MachineCodeSize + presetSize) % 4 == 0 ? 0 : 4 - (info.MachineCodeSize + presetSize) % 4;
            Mnemonic presetMnemonic = new Mnemonic(new System.Drawing.Point(programAddress, 0), string.Empty, preset);
            for (int i = 0; i < presetSize; i++)
            {
                presetMnemonic.SetMachineCode(i, machineCode[index + info.MachineCodeSize + i]);
            }
            presetMnemonic.MachineCodeBytes = (short)presetSize;
            mnemonicList.AddMnemonic(presetMnemonic);
            index += info.MachineCodeSize + presetSize;
            programAddress += info.MachineCodeSize + presetSize;
        }

        /// <summary>
        /// Decodes a RAMP as the code generator encoded it into the lines FT1ARAMP lists: the
        /// output number less one at byte 4, the mode byte (0 standard, 2 compatible, 1 none chosen),
        /// in standard mode the settings (the mode bits on the reversible control line, the
        /// frequencies, rate, direction and preset value), then the operands; the last operand
        /// takes the padding up to the jump size at bytes 2-3.
        /// </summary>
        private void RampToMnemonics(WindLDR.CommonInterfaces.LadderCompiler.IMnemonicList mnemonicList, InstructionInfo info, ref int programAddress, ref int index, byte[] machineCode)
        {
            int at = index, address = programAddress, end = index + 4 + 4 * Globals.Functions.GlobalFunctions.MakeWord(machineCode[index + 2], machineCode[index + 3]);
            void Add(string command, string operand, int size)
            {
                Mnemonic mnemonic = new Mnemonic(new System.Drawing.Point(address, 0), command, operand);
                for (int i = 0; i < size; i++)
                {
                    mnemonic.SetMachineCode(i, machineCode[at + i]);
                }
                mnemonic.MachineCodeBytes = (short)size;
                mnemonicList.AddMnemonic(mnemonic);
                at += size;
            }
            int Long(int from) => Globals.Functions.GlobalFunctions.IsEndianUpperWord ? System.BitConverter.ToInt32(machineCode, from)
                : System.BitConverter.ToInt32(new[] { machineCode[from + 2], machineCode[from + 3], machineCode[from], machineCode[from + 1] }, 0);
            int mode = machineCode[index + 5];
            Add(info.OperatorName, (machineCode[index + 4] + 1).ToString(), 5);
            Add(string.Empty, "Compatible mode" + (mode == 0 ? " FC6A Standard Mode" : mode == 2 ? " FC5A Compatible Mode" : string.Empty), mode == 0 ? 2 : 1);
            if (mode == 0)
            {
                int bits = machineCode[at];
                Add(string.Empty, (bits & 0x02) != 0 ? "Absolute Position Mode Enabled" : "Absolute Position Mode Disabled", 0);
                Add(string.Empty, (bits & 0x08) != 0 ? "Reversible Control Dual" : (bits & 0x04) != 0 ? "Reversible Control Single" : "Reversible Control Disable", 1);
                Add(string.Empty, "Frequency change curve " + ((bits & 0x10) != 0 ? "S-shaped curve" : "Straight line"), 0);
                Add(string.Empty, "Steady Pulse Frequency " + Long(at), 4);
                Add(string.Empty, "Initial Pulse Frequency " + Long(at), 4);
                Add(string.Empty, "Frequency Change Rate " + Globals.Functions.GlobalFunctions.MakeWord(machineCode[at], machineCode[at + 1]), 2);
                Add(string.Empty, "Control Direction " + ((bits & 0x0C) == 0 ? "-" : machineCode[at] == 1 ? "Reverse" : "Forward"), 2);
                Add(string.Empty, "Preset Value " + Long(at), 4);
            }
            for (int operand = mode == 0 ? 3 : 2; operand > 0; operand--)
            {
                int operandSize = 0;
                string device = GetMnemonicOperand(machineCode, at, ref operandSize, 0);
                Add(string.Empty, m_SymbolTable.CheckAndAdd(Globals.Functions.GlobalFunctions.ConvertStringIntoAllocationNumberFormat(device)), operand == 1 ? end - at : operandSize);
            }
            programAddress += end - index;
            index = end;
        }

        /// <summary>
        /// Gets the mnemonic operand from the machine code.
        /// </summary>
        public override string GetMnemonicOperand(byte[] machineCode, int index, ref int addSize, int datatype = 0)
        {
            return codeGeneratorFC6A.GetMnemonicOperand(machineCode, index, ref addSize, datatype);
        }

        /// <summary>
        /// System version the current program needs, from the firmware version code its function
        /// area settings hold.
        /// </summary>
        public int GetSystemVersion()
        {
            return GetSystemVersionFromCODVersionCode(this.GetFunctionAreaSettings().FWVersionCode);
        }
    }
}
