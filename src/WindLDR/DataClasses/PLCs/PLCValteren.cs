/*
 * Converts this PLC family's ladder mnemonics to machine code and reads machine code back into
 * mnemonics. ConvertMnemonicToMachineCode walks the mnemonic list and calls ProcessOperand on each
 * instruction. ProcessOperand copies the instruction's default bytes from the instruction table
 * and then dispatches on the operator ID, either to the shared codeGenerator or to a local
 * handler. Each handler patches fields in the instruction and its operand lines and returns how
 * many operand lines it consumed, so the walk can skip them. MachineCodeToMnemonics matches code
 * bytes against the same table loaded in the constructor and hands each instruction to a decoder.
 * The symbol table it stores in m_SymbolTable is also read by the encoding handlers for DISP,
 * monitor tags and communication data.
 */
using System;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.DataClasses.PLCs;

public partial class PLCValteren : PLC
{
    /// <summary>
    /// Builds the PLC of the given type with the instruction table it converts mnemonics with.
    /// </summary>
    public PLCValteren(EnumPLCTypes plcType)
        : base(plcType)
    {
        // The table is loaded once per instance. MachineCodeToMnemonics searches it by code bytes,
        // and ProcessOperand copies default bytes out of the entries GetInstructionInfo returns,
        // so the table must be in place before either conversion runs.
        m_lstInstructionsInfo = WindLDR.ConfigurationManagement.ConfigurationManager.Instance.GetInstructionInfoList();
    }

    /// <summary>
    /// Most bytes of an instruction's default code that ProcessOperand copies from its table entry.
    /// </summary>
    private const ushort KCODE_TABLE_SIZE = 16;

    /// <summary>
    /// The generic code generator: encodes the instruction kinds this class has no handler of its
    /// own for, grouped by operator ID as on the other families.
    /// </summary>
    private readonly BinaryCodeGeneratorBase codeGenerator = new BinaryCodeGeneratorBase();

    /// <summary>
    /// Does the actual operand-line encoding behind both ProcessAllocationNumber overloads, which
    /// pass its own Timcnt along on every call.
    /// </summary>
    private readonly BinaryCodeGeneratorHelper helper = new BinaryCodeGeneratorHelper();

    /// <summary>
    /// Encodes operand line ithOperand of the instruction at commandIndex into that line. The
    /// operand takes the data-type bits (4 to 6) of the instruction's byte 5.
    /// </summary>
    private int ProcessAllocationNumber(IMnemonicList mnemonicList, int commandIndex, int ithOperand)
    {
        // The mask keeps only bits 4 to 6, so a byte 5 of 0xA3 yields 0x20. Byte 5 is read at call
        // time, after ProcessOperand copied the defaults and after any change a handler already
        // made to it, so the order of a handler's writes to byte 5 decides what its operands
        // receive.
        return ProcessAllocationNumber(mnemonicList, commandIndex, ithOperand, mnemonicList.GetMnemonic(commandIndex).GetMachineCode(5) & 0x70);
    }

    /// <summary>
    /// Encodes operand line ithOperand with the given data-type bits (0 for none).
    /// </summary>
    private int ProcessAllocationNumber(IMnemonicList mnemonicList, int commandIndex, int ithOperand, int dataType)
    {
        // Handlers pass 0 to encode an operand with no data-type bits, for example the third
        // operand of NDSRC and AVRG and the fourth of MOVA, or a fixed value such as 32 for STOH's
        // first operand.
        return helper.ProcessAllocationNumber(mnemonicList, commandIndex, ithOperand, helper.Timcnt, dataType);
    }

    /// <summary>
    /// Converts the mnemonic list into machine code one instruction at a time; ProcessOperand
    /// gives how many operand lines the instruction took, and an unknown one stops the conversion.
    /// </summary>
    public override void ConvertMnemonicToMachineCode(IMnemonicList mnemonicList)
    {
        // The count is re-read on each pass, and index is advanced both by the loop and by the
        // consumed count.
        for (int index = 0; index < mnemonicList.GetMnemonicCount(); index++)
        {
            // Example: an instruction at index 10 that consumes 3 operand lines gives index 13
            // after the addition and 14 after the loop step, which is the next instruction.
            int consumed = ProcessOperand(mnemonicList, index);
            if (consumed < 0)
            {
                // Mnemonics from here on keep whatever code they had; no error is raised from this
                // method.
                return;
            }
            index += consumed;
        }
    }

    /// <summary>
    /// Reads the program's machine code back into mnemonics, the inverse of
    /// ConvertMnemonicToMachineCode: each instruction is found by its code bytes in the instruction
    /// table (a data instruction by its data type byte 5 too) and read by the decoders the FC5A
    /// book uses for the same kinds; the END the code file ends with ends the program, as on the
    /// FC6A and FT1A (the program's own rungs come back, without an END rung), and so does a code
    /// the table does not hold.
    /// </summary>
    public override void MachineCodeToMnemonics(byte[] machineCode, WindLDR.CommonInterfaces.RungManagement.ILadder ladder, WindLDR.CommonInterfaces.TagManager.ISymbolTable symboltable)
    {
        // Stored in the field so that LoadGroupImp, which receives it, and the encoding handlers
        // all see the same table.
        m_SymbolTable = symboltable;
        IMnemonicList mnemonicList = ladder.MnemonicList;
        // Passed by reference to every decoder, which keeps the running program address across
        // instructions.
        int programAddress = 0;
        // At least two bytes must remain because the match reads the bytes at index and index + 1.
        // The loop does not step on its own; the index advances only through the ref index the
        // marker reader and decoders receive.
        for (int index = 0; index + 1 < machineCode.Length; )
        {
            // A subroutine's LABEL and LRET, as the download writes them after the main program.
            if (SubroutineMarkerToMnemonic(mnemonicList, ref programAddress, ref index, machineCode))
            {
                continue;
            }
            // operandSize starts at 0 for each instruction and is passed only to LoadGroupImp.
            int at = index, operandSize = 0;
            // The first table entry with code bytes whose bytes 0 and 1 equal the code wins.
            // Entries of 8 or more bytes must also match byte 5, which separates kinds that share
            // their first two bytes but differ in data type, so the order of the table decides
            // ties among short entries.
            InstructionInfo info = m_lstInstructionsInfo.Find(item => item.MachineCodeSize > 0 && item.MachineCode[0] == machineCode[at] && item.MachineCode[1] == machineCode[at + 1]
                && (item.MachineCodeSize < 8 || item.MachineCode[5] == machineCode[at + 5]));
            // A code with no table entry hands the rest of the array from this index to
            // CommentDataToLadder and ends the read.
            if (info == null)
            {
                CommentDataToLadder(machineCode, index, ladder);
                break;
            }
            switch (info.OperatorID)
            {
                // These are the same IDs that ProcessOperand encodes through
                // ProcessLODTypeInstructionOperand, so both directions treat them as one group.
                case 1038: case 1039: case 1040: case 1041: case 1042: case 1043:
                case 1003: case 1004: case 1007: case 1008:
                    MacToMnemonicFormatFunctions.LoadGroupImp(mnemonicList, info, m_SymbolTable, ref programAddress, ref operandSize, ref index, machineCode, this);
                    break;
                case 1019: case 1020: case 1021: case 1022: case 1023: case 1033: case 1034:
                    // These are the timer and counter IDs that ProcessOperand encodes through
                    // ProcessTIMTypeInstructionOperand, except for the 1320 to 1326 IDs, which
                    // fall to the default decoder here.
                    TimerCounterToMnemonics(mnemonicList, info, ref programAddress, ref index, machineCode, 4);
                    break;
                case 1052:
                    MacToMnemonicFormatFunctions.MovImp(mnemonicList, info, ref programAddress, ref index, 4, machineCode, this);
                    break;
                case 1334: case 1335: case 1336: case 1337: case 1338: case 1339:
                case 1062: case 1063: case 1064: case 1065: case 1066: case 1067: case 1068:
                    // The last argument is true only for IDs 1334 to 1339 and false for 1062 to
                    // 1068.
                    MacToMnemonicFormatFunctions.CmpImp(mnemonicList, info, ref programAddress, ref index, 4, machineCode, this, info.OperatorID >= 1334);
                    break;
                case 1103: case 1104:
                    MacToMnemonicFormatFunctions.HtobImp(mnemonicList, info, ref programAddress, ref index, 4, machineCode, this);
                    break;
                default:
                    // Every kind not listed above, including the kinds encoded by this class's own
                    // handlers, is read by this decoder.
                    MacToMnemonicFormatFunctions.AndLoadGroupImp(mnemonicList, info, ref programAddress, ref index, machineCode, this);
                    break;
            }
        }
        RemoveClosingEnd(mnemonicList);
    }

    /// <summary>
    /// Reads an operand from the machine code with the generic code generator that encoded it.
    /// </summary>
    public override string GetMnemonicOperand(byte[] machineCode, int index, ref int addSize, int datatype = 0)
    {
        return codeGenerator.GetMnemonicOperand(machineCode, index, ref addSize, datatype);
    }

    /// <summary>
    /// The largest code file: the type's user program size with the timer, counter, label and
    /// sum-check sections and the function area settings.
    /// </summary>
    public override long GetMaximumCodeFileSizeInByte()
    {
        // The 128 KB flag in the function area settings chooses which maximum user program size is
        // fed into the total size.
        return GetTotalCodeSize(WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.Instance.GetMaxUserProgramSize(GetFunctionAreaSettings().Is128kbEnabled));
    }

    /// <summary>
    /// The function area settings take the size of their own image in the code file (94 bytes, not
    /// the base's 768), as the code file writer and the upload's size count them.
    /// </summary>
    public override int GetFunctionAreaSettingsSize()
    {
        return GetFunctionAreaSettings().FunctionAreaSettingsSize;
    }

    /// <summary>
    /// Hides the base ProcessOperand. It returns the number of operand lines that follow the
    /// instruction and belong to it. It returns -1 when the mnemonic has no table entry, when the
    /// entry's operator name is empty, or when the ID has no case, and the caller stops on -1.
    /// Every path first writes the default code and byte count, and the handlers then overwrite
    /// individual bytes.
    /// </summary>
    private new int ProcessOperand(IMnemonicList mnemonicList, int commandIndex)
    {
        int result = 0;
        try
        {
            IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
            InstructionInfo instructionInfo = GetInstructionInfo(mnemonic);
            // A missing entry and an entry with an empty operator name are both treated as
            // unknown, so the conversion stops here.
            if (instructionInfo == null || instructionInfo.OperatorName.Equals(string.Empty))
            {
                return -1;
            }
            // At most 16 bytes are copied: a 20-byte entry copies 16 bytes and sets
            // MachineCodeBytes to 16, while an 8-byte entry copies 8 bytes.
            ushort copySize = ((instructionInfo.MachineCodeSize > KCODE_TABLE_SIZE) ? KCODE_TABLE_SIZE : instructionInfo.MachineCodeSize);
            for (int i = 0; i < copySize; i++)
            {
                mnemonic.SetMachineCode(i, instructionInfo.MachineCode[i]);
            }
            mnemonic.MachineCodeBytes = (short)copySize;
            switch (instructionInfo.OperatorID)
            {
                case 1038:
                case 1039:
                    result = codeGenerator.ProcessLODTypeInstructionOperand(mnemonicList, commandIndex, instructionInfo.OperatorID);
                    break;
                case 1014:
                case 1044:
                case 1045:
                case 1046:
                case 1047:
                case 1048:
                case 1051:
                case 1133:
                case 1315:
                    // These kinds take no operand lines and set MachineCodeBytes to the entry's
                    // full table size instead of the capped copy count.
                    mnemonic.MachineCodeBytes = instructionInfo.MachineCodeSize;
                    break;
                case 1040:
                case 1041:
                case 1042:
                case 1043:
                    result = codeGenerator.ProcessLODTypeInstructionOperand(mnemonicList, commandIndex, instructionInfo.OperatorID);
                    break;
                case 1003:
                case 1004:
                case 1007:
                case 1008:
                    result = codeGenerator.ProcessLODTypeInstructionOperand(mnemonicList, commandIndex, instructionInfo.OperatorID);
                    break;
                case 1005:
                case 1006:
                case 1009:
                case 1010:
                    // Returning 0 makes the caller step straight to the next mnemonic, and the
                    // copied defaults are the whole code.
                    result = 0; // these take no operand lines, as on the other families
                    break;
                case 1012:
                case 1013:
                    // nextSotNumber is a field passed by reference, so any value the generator
                    // writes to it carries over to the next SOT-type instruction in the same
                    // conversion.
                    result = codeGenerator.ProcessSOTTypeInstructionOperand(mnemonicList, commandIndex, ref nextSotNumber);
                    break;
                case 1024:
                case 1025:
                    result = codeGenerator.ProcessCCTypeInstructionOperand(mnemonicList, commandIndex);
                    break;
                case 1026:
                case 1027:
                    result = codeGenerator.ProcessCCTypeInstructionOperand(mnemonicList, commandIndex);
                    break;
                case 1092:
                case 1093:
                    result = codeGenerator.ProcessDCTypeInstructionOperand(mnemonicList, commandIndex);
                    break;
                case 1052:
                case 1053:
                case 1319:
                case 1333:
                    result = codeGenerator.ProcessMOVTypeInstructionOperand(mnemonicList, commandIndex, instructionInfo.OperatorID);
                    break;
                case 1054:
                case 1055:
                case 1099:
                case 1100:
                case 1273:
                case 1274:
                    result = codeGenerator.ProcessIMOVTypeInstructionOperand(mnemonicList, commandIndex);
                    break;
                case 1097:
                    result = codeGenerator.ProcessNDataSetTypeInstructionOperand(mnemonicList, commandIndex);
                    break;
                case 1056:
                case 1057:
                case 1058:
                case 1059:
                case 1060:
                case 1061:
                case 1062:
                case 1063:
                case 1064:
                case 1065:
                case 1066:
                case 1067:
                case 1068:
                case 1334:
                case 1335:
                case 1336:
                case 1337:
                case 1338:
                case 1339:
                    result = codeGenerator.ProcessCMPTypeInstructionOperand(mnemonicList, commandIndex);
                    break;
                case 1312:
                case 1313:
                    result = codeGenerator.ProcessSFTLTypeInstructionOperand(mnemonicList, commandIndex);
                    break;
                case 1069:
                case 1070:
                case 1071:
                case 1072:
                    result = codeGenerator.ProcessSFTLTypeInstructionOperand(mnemonicList, commandIndex);
                    break;
                case 1120:
                    result = codeGenerator.ProcessWKTBLTypeInstructionOperand(mnemonicList, commandIndex);
                    break;
                case 1267:
                    result = codeGenerator.ProcessWKTIMTypeInstructionOperand(mnemonicList, commandIndex);
                    break;
                case 1101:
                case 1105:
                case 1111:
                case 1112:
                case 1117:
                case 1118:
                case 1131:
                case 1286:
                case 1297:
                case 1298:
                case 1299:
                case 1300:
                case 1301:
                case 1302:
                case 1303:
                case 1304:
                case 1305:
                case 1306:
                case 1307:
                case 1327:
                case 1328:
                case 1329:
                case 1330:
                case 1331:
                case 1332:
                case 1349:
                    // Every ID in this list, whatever its mnemonic, is encoded by the same
                    // generator routine and takes its operand count from it.
                    result = codeGenerator.ProcessHexToBCDTypeInstructionOperand(mnemonicList, commandIndex);
                    break;
                case 1096:
                case 1098:
                case 1113:
                case 1114:
                case 1115:
                case 1116:
                case 1135:
                case 1136:
                case 1272:
                case 1277:
                case 1308:
                case 1343:
                    result = codeGenerator.ProcessHexToASCIITypeInstructionOperand(mnemonicList, commandIndex, instructionInfo.OperatorID);
                    break;
                case 1296:
                    result = codeGenerator.ProcessCVDTTypeInstructionOperand(mnemonicList, commandIndex);
                    break;
                case 1102:
                case 1279:
                case 1280:
                case 1281:
                case 1282:
                    result = codeGenerator.ProcessDTIMTypeInstructionOperand(mnemonicList, commandIndex);
                    break;
                case 1078:
                    result = codeGenerator.ProcessDISPTypeInstructionOperand(mnemonicList, commandIndex, m_SymbolTable);
                    break;
                case 1079:
                    result = codeGenerator.ProcessDGRDTypeInstructionOperand(mnemonicList, commandIndex);
                    break;
                case 1090:
                case 1091:
                    // The TXD handler also encodes the communication data lines, and its count
                    // includes all of them.
                    result = ProcessTXDTypeInstructionOperand(mnemonicList, commandIndex);
                    break;
                case 1132:
                    result = ProcessLabelTypeInstructionOperand(mnemonicList, commandIndex);
                    break;
                case 1129:
                case 1130:
                case 1278:
                case 1285:
                    result = ProcessIncrementTypeInstructionOperand(mnemonicList, commandIndex);
                    break;
                case 1271:
                    result = ProcessIOREFTypeInstructionOperand(mnemonicList, commandIndex);
                    break;
                case 1268:
                case 1269:
                    result = ProcessPulsTypeInstructionOperand(mnemonicList, commandIndex);
                    break;
                case 1270:
                    result = ProcessRampTypeInstructionOperand(mnemonicList, commandIndex);
                    break;
                case 1260:
                case 1310:
                    result = ProcessPIDTypeInstructionOperand(mnemonicList, commandIndex);
                    break;
                case 1137:
                    result = ProcessAVRGTypeInstructionOperand(mnemonicList, commandIndex);
                    break;
                case 1134:
                    result = ProcessXYFSTypeInstructionOperand(mnemonicList, commandIndex);
                    break;
                case 1275:
                case 1276:
                    result = ProcessENCOTypeInstructionOperand(mnemonicList, commandIndex);
                    break;
                case 1283:
                case 1284:
                    result = ProcessEITypeInstructionOperand(mnemonicList, commandIndex);
                    break;
                case 1287:
                    result = ProcessZRNTypeInstructionOperand(mnemonicList, commandIndex);
                    break;
                case 1288:
                case 1289:
                    result = ProcessMOVATypeInstructionOperand(mnemonicList, commandIndex);
                    break;
                case 1309:
                case 1314:
                    result = ProcessHSCRFTypeInstructionOperand(mnemonicList, commandIndex);
                    break;
                case 1050:
                case 1261:
                case 1290:
                case 1291:
                case 1292:
                case 1293:
                case 1294:
                case 1295:
                    result = ProcessMACROTypeInstructionOperand(mnemonicList, commandIndex, instructionInfo.OperatorID);
                    break;
                case 1019:
                case 1020:
                case 1021:
                case 1022:
                case 1320:
                case 1321:
                case 1322:
                case 1323:
                    // The timer and counter information fields are passed by reference, so each
                    // timer or counter adds to state shared across the whole conversion. The word
                    // order comes from the function area settings.
                    result = codeGenerator.ProcessTIMTypeInstructionOperand(mnemonicList, commandIndex, instructionInfo.OperatorID, ref timerInformationData, ref counterInformationData, GetFunctionAreaSettings().IsEndianUpperWord);
                    break;
                case 1023:
                case 1033:
                case 1034:
                case 1324:
                case 1325:
                case 1326:
                    result = codeGenerator.ProcessTIMTypeInstructionOperand(mnemonicList, commandIndex, instructionInfo.OperatorID, ref timerInformationData, ref counterInformationData, GetFunctionAreaSettings().IsEndianUpperWord);
                    break;
                case 1340:
                    result = ProcessFIFOFTypeInstructionOperand(mnemonicList, commandIndex);
                    break;
                case 1341:
                case 1342:
                    result = ProcessFIEXTypeInstructionOperand(mnemonicList, commandIndex);
                    break;
                case 1103:
                case 1104:
                    // These IDs take one operand line here, encoded like the increment kinds,
                    // although MachineCodeToMnemonics reads them back with HtobImp.
                    result = ProcessIncrementTypeInstructionOperand(mnemonicList, commandIndex);
                    break;
                case 1348:
                    result = codeGenerator.ProcessSumTypeInstructionOprand(mnemonicList, commandIndex);
                    break;
                case 1344:
                    result = ProcessNDSRCTypeInstructionOperand(mnemonicList, commandIndex);
                    break;
                case 1347:
                    result = ProcessHourTypeInstructionOperand(mnemonicList, commandIndex);
                    break;
                case 1350:
                    result = ProcessSTOHTypeInstructionOperand(mnemonicList, commandIndex);
                    break;
                case 1345:
                case 1346:
                    result = ProcessTADDTypeInstructionOperand(mnemonicList, commandIndex);
                    break;
                case 1229:
                    result = codeGenerator.ProcessKYMTXInstructionOperand(mnemonicList, commandIndex);
                    break;
                case 1357:
                    result = codeGenerator.ProcessTemparetureControlModuleInstructionOperand(mnemonicList, commandIndex);
                    break;
                default:
                    // An ID with no case is reported like an unknown instruction and stops
                    // ConvertMnemonicToMachineCode.
                    result = -1;
                    break;
            }
        }
        catch (Exception ex)
        {
            throw ex;
        }
        return result;
    }

    /// <summary>
    /// An operand of exactly "1" sets bit 0 of byte 7, and any other text leaves that bit as the
    /// table gave it. Three operand lines follow, and each is encoded with byte 5's data-type bits.
    /// </summary>
    private int ProcessTADDTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
    {
        IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
        if (mnemonic.Operand.Equals("1"))
        {
            mnemonic.SetMachineCode(7, (byte)(mnemonic.GetMachineCode(7) | 1));
        }
        for (int i = 0; i < 3; i++)
        {
            ProcessAllocationNumber(mnemonicList, commandIndex, i + 1);
        }
        return 3;
    }

    private int ProcessFIEXTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
    {
        int operandCount = 1;
        int codeOffset = 4;
        IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
        byte machineCode = mnemonic.GetMachineCode(5);
        byte upperBits = (byte)(mnemonic.GetMachineCode(7) & 0xF0);
        // Convert.ToInt32 throws on non-numeric text. A negative number returns 0 and leaves every
        // byte at its default.
        int fifoNumber = Convert.ToInt32(mnemonic.Operand);
        if (fifoNumber < 0)
        {
            return 0;
        }
        // The FIFO number goes into the low nibble of byte 7 and the upper nibble is kept: a byte
        // 7 of 0x30 with FIFO 2 becomes 0x32.
        mnemonic.SetMachineCode(7, (byte)(upperBits | fifoNumber));
        // FIEX has one operand line, so the method returns 1.
        ProcessAllocationNumber(mnemonicList, commandIndex, 1);
        codeOffset += 4;
        return operandCount;
    }

    /// <summary>
    /// Works like FIEX, with the FIFO number in the low nibble of byte 7 and a negative number
    /// returning 0, but it encodes four operand lines (1 to 4) and returns 4.
    /// </summary>
    private int ProcessFIFOFTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
    {
        int operandCount = 4;
        int codeOffset = 4;
        IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
        byte machineCode = mnemonic.GetMachineCode(5);
        byte upperBits = (byte)(mnemonic.GetMachineCode(7) & 0xF0);
        int fifoNumber = Convert.ToInt32(mnemonic.Operand);
        if (fifoNumber < 0)
        {
            return 0;
        }
        mnemonic.SetMachineCode(7, (byte)(upperBits | fifoNumber));
        for (int i = 1; i < 5; i++)
        {
            ProcessAllocationNumber(mnemonicList, commandIndex, i);
            codeOffset += 4;
        }
        return operandCount;
    }

    /// <summary>
    /// Operands 1, 2 and 4 carry byte 5's data-type bits. Operand 3 is encoded with none.
    /// </summary>
    private int ProcessNDSRCTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
    {
        mnemonicList.GetMnemonic(commandIndex);
        ProcessAllocationNumber(mnemonicList, commandIndex, 1);
        ProcessAllocationNumber(mnemonicList, commandIndex, 2);
        ProcessAllocationNumber(mnemonicList, commandIndex, 3, 0);
        ProcessAllocationNumber(mnemonicList, commandIndex, 4);
        return 4;
    }

    /// <summary>
    /// Each macro kind sets its own code length. Only 1290 consumes operand lines, so every other
    /// case returns 0.
    /// </summary>
    private int ProcessMACROTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, int nInstID)
    {
        int result = 0;
        IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
        switch (nInstID)
        {
            case 1050:
                {
                    // The operand is parsed as a 16-bit number and must also fit a byte, because
                    // Convert.ToByte throws outside 0 to 255. The value becomes byte 9 of a
                    // 10-byte code.
                    int value = Convert.ToInt16(mnemonic.Operand);
                    mnemonic.SetMachineCode(9, Convert.ToByte(value));
                    mnemonic.MachineCodeBytes = 10;
                    break;
                }
            case 1261:
            case 1291:
            case 1292:
            case 1293:
            case 1294:
                // These kinds keep their table bytes and are cut to 9 bytes, with no operand
                // lines.
                mnemonic.MachineCodeBytes = 9;
                break;
            case 1295:
                {
                    ushort monitorNumber;
                    // The monitor number comes from the tag named by the first register data. With
                    // no register data it is 0.
                    if (mnemonic.GetRegisterData(0).Length > 0)
                    {
                        string tagName = m_SymbolTable.GetTagName(mnemonic.GetRegisterData(0));
                        monitorNumber = (ushort)GetMonitorNumber(tagName);
                    }
                    else
                    {
                        monitorNumber = 0;
                    }
                    // The number is stored low byte first: 300 is written as 0x2C in byte 9 and
                    // 0x01 in byte 10.
                    mnemonic.SetMachineCode(9, GlobalFunctions.LOWBYTE(monitorNumber));
                    mnemonic.SetMachineCode(10, GlobalFunctions.HIBYTE(monitorNumber));
                    // For this type only, a second number parsed from the second register data
                    // goes to bytes 11 and 12. Byte 1 is set to 12, one less than the 13-byte
                    // length, which is the same relation the 1290 case keeps.
                    if (m_PLCType == EnumPLCTypes.FC5A_D1C)
                    {
                        if (mnemonic.GetRegisterData(1).Length != 0)
                        {
                            monitorNumber = Convert.ToUInt16(mnemonic.GetRegisterData(1));
                        }
                        else
                        {
                            monitorNumber = 0;
                        }
                        mnemonic.SetMachineCode(1, 12);
                        mnemonic.SetMachineCode(11, GlobalFunctions.LOWBYTE(monitorNumber));
                        mnemonic.SetMachineCode(12, GlobalFunctions.HIBYTE(monitorNumber));
                        mnemonic.MachineCodeBytes = 13;
                    }
                    else
                    {
                        mnemonic.MachineCodeBytes = 11;
                    }
                    break;
                }
            case 1290:
                {
                    // The operand is a bit mask of module slots, of which bits 0 to 6 are
                    // examined. Each set bit takes the next operand line in order, whose text is
                    // matched against the nine module names to give codes 1 to 9.
                    int moduleBits = Convert.ToInt32(mnemonic.Operand);
                    mnemonic.SetMachineCode(9, (byte)moduleBits);
                    byte moduleCode = 0;
                    int moduleCount = 0;
                    for (int i = 0; i < 7; i++)
                    {
                        if ((moduleBits & (1 << i)) != 0)
                        {
                            string operand = mnemonicList.GetMnemonic(commandIndex + moduleCount + 1).Operand;
                            if (operand.Equals("L03A1"))
                            {
                                moduleCode = 1;
                            }
                            else if (operand.Equals("L03AP1"))
                            {
                                moduleCode = 2;
                            }
                            else if (operand.Equals("J2A1"))
                            {
                                moduleCode = 3;
                            }
                            else if (operand.Equals("J4CN1"))
                            {
                                moduleCode = 4;
                            }
                            else if (operand.Equals("J8C1"))
                            {
                                moduleCode = 5;
                            }
                            else if (operand.Equals("J8AT1"))
                            {
                                moduleCode = 6;
                            }
                            else if (operand.Equals("K1A1"))
                            {
                                moduleCode = 7;
                            }
                            else if (operand.Equals("K2C1"))
                            {
                                moduleCode = 8;
                            }
                            else if (operand.Equals("K4A1"))
                            {
                                moduleCode = 9;
                            }
                            // Module codes follow byte 9 in slot order. The operand line is set to
                            // 0 bytes so it adds no code of its own.
                            mnemonic.SetMachineCode(moduleCount + 10, moduleCode);
                            mnemonicList.GetMnemonic(commandIndex + moduleCount + 1).MachineCodeBytes = 0;
                            moduleCount++;
                        }
                    }
                    // Example: mask 0b0000101 reads two module lines and writes their codes to
                    // bytes 10 and 11. Byte 1 becomes 11, the length becomes 12, and the method
                    // returns 2 so the caller skips both lines.
                    mnemonic.SetMachineCode(1, (byte)(9 + moduleCount));
                    mnemonic.MachineCodeBytes = (short)(10 + moduleCount);
                    result = moduleCount;
                    break;
                }
        }
        return result;
    }

    private int ProcessHSCRFTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
    {
        IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
        byte machineCode = mnemonic.GetMachineCode(5);
        string operand = mnemonic.Operand;
        if (string.IsNullOrEmpty(operand) || !GlobalFunctions.IsNumericValue(operand))
        {
            return 0;
        }
        // The counter number minus 1 goes into the upper nibble and is ORed with byte 5: operand
        // "3" gives 0x20, so a byte 5 of 0x05 becomes 0x25. Empty or non-numeric text leaves byte
        // 5 unchanged. No operand lines are consumed in either case.
        int counterBits = ((int.Parse(operand) - 1) << 4) & 0xF0;
        mnemonic.SetMachineCode(5, (byte)(counterBits | machineCode));
        return 0;
    }

    private int ProcessMOVATypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
    {
        int operandCount = 5;
        int firstOperand = 1;
        int secondOperand = 2;
        int thirdOperand = 3;
        int fourthOperand = 4;
        int fifthOperand = 5;
        int modeCodeIndex = 5;
        int valueCodeIndex = 6;
        int repeatCodeIndex = 7;
        IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
        string operand = mnemonic.Operand;
        byte modeCode = mnemonic.GetMachineCode(modeCodeIndex);
        // The WRITE bit (0x40) is set or cleared before operands 1 and 2 are encoded. Those
        // operands take bits 4 to 6 of byte 5, so the bit reaches them too.
        if (operand.Equals("WRITE"))
        {
            mnemonic.SetMachineCode(modeCodeIndex, Convert.ToByte(modeCode | 0x40));
        }
        else
        {
            mnemonic.SetMachineCode(modeCodeIndex, Convert.ToByte(modeCode & 0xBF));
        }
        ProcessAllocationNumber(mnemonicList, commandIndex, firstOperand);
        // Byte 7 becomes 5 when the first operand line's RepeatChar is 82 and 4 otherwise, since 4
        // & 0xFE is still 4.
        byte repeatCode = 4;
        if (mnemonicList.GetMnemonic(commandIndex + firstOperand).RepeatChar == 82)
        {
            mnemonic.SetMachineCode(repeatCodeIndex, Convert.ToByte(repeatCode | 1));
        }
        else
        {
            mnemonic.SetMachineCode(repeatCodeIndex, Convert.ToByte(repeatCode & 0xFE));
        }
        ProcessAllocationNumber(mnemonicList, commandIndex, secondOperand);
        // The third line supplies a value rather than code, so it takes 0 bytes.
        mnemonicList.GetMnemonic(commandIndex + thirdOperand).MachineCodeBytes = 0;
        int thirdValue = Convert.ToInt32(mnemonicList.GetMnemonic(commandIndex + thirdOperand).Operand);
        byte updatedModeCode = mnemonic.GetMachineCode(modeCodeIndex);
        updatedModeCode &= 0xF0;
        // Only the value's low 3 bits replace the low nibble of byte 5, and the upper nibble,
        // including the WRITE bit, is kept: 0x4C with value 5 becomes 0x45.
        mnemonic.SetMachineCode(modeCodeIndex, Convert.ToByte(updatedModeCode | (byte)(thirdValue & 7)));
        // The fourth operand is encoded with no data-type bits.
        ProcessAllocationNumber(mnemonicList, commandIndex, fourthOperand, 0);
        // The fifth line also supplies only a value, written to byte 6 and cut to its low 8 bits.
        // With all five lines the method returns 5.
        mnemonicList.GetMnemonic(commandIndex + fifthOperand).MachineCodeBytes = 0;
        int fifthValue = Convert.ToInt32(mnemonicList.GetMnemonic(commandIndex + fifthOperand).Operand);
        mnemonic.SetMachineCode(valueCodeIndex, (byte)fifthValue);
        return operandCount;
    }

    private int ProcessZRNTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
    {
        IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
        // Operand 2 adds 1 to byte 5, and any other number leaves it. Non-numeric text throws from
        // Convert.ToInt16.
        if (Convert.ToInt16(mnemonic.Operand) == 2)
        {
            mnemonic.SetMachineCode(5, (byte)(mnemonic.GetMachineCode(5) + 1));
        }
        for (int i = 0; i < 3; i++)
        {
            ProcessAllocationNumber(mnemonicList, commandIndex, i + 1);
        }
        return 3;
    }

    private int ProcessHourTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
    {
        // The operands are encoded as for DTIM. Bit 0 of byte 7 is then set when the first operand
        // line is not a constant.
        int result = codeGenerator.ProcessDTIMTypeInstructionOperand(mnemonicList, commandIndex);
        if (GlobalFunctions.GetOperandType(mnemonicList.GetMnemonic(commandIndex + 1).Operand) != EnumOperandTypes.Constant)
        {
            mnemonicList.GetMnemonic(commandIndex).SetMachineCode(7, (byte)(mnemonicList.GetMnemonic(commandIndex).GetMachineCode(7) | 1));
        }
        return result;
    }

    private int ProcessSTOHTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
    {
        // The first operand's data-type bits are fixed at 32 (bit 5) instead of being taken from
        // byte 5. The second takes byte 5's bits.
        ProcessAllocationNumber(mnemonicList, commandIndex, 1, 32);
        ProcessAllocationNumber(mnemonicList, commandIndex, 2);
        return 2;
    }

    private int ProcessEITypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
    {
        // The single operand line's number is written as its own code byte 0, cut to 8 bits, with
        // byte 1 set to 0.
        int value = Convert.ToInt16(mnemonicList.GetMnemonic(commandIndex + 1).Operand);
        mnemonicList.GetMnemonic(commandIndex + 1).SetMachineCode(0, (byte)value);
        mnemonicList.GetMnemonic(commandIndex + 1).SetMachineCode(1, 0);
        return 1;
    }

    private int ProcessENCOTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
    {
        IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
        string operand = mnemonic.Operand;
        int value = 0;
        // An empty operand counts as 0.
        if (operand.Length != 0)
        {
            value = Convert.ToInt32(mnemonic.Operand);
        }
        // The value is stored low byte first in bytes 6 and 7: 300 gives 0x2C and 0x01, and bits
        // above 16 are dropped. Two operand lines follow.
        mnemonic.SetMachineCode(6, (byte)(value & 0xFF));
        mnemonic.SetMachineCode(7, (byte)(value >> 8));
        ProcessAllocationNumber(mnemonicList, commandIndex, 1);
        ProcessAllocationNumber(mnemonicList, commandIndex, 2);
        return 2;
    }

    private int ProcessXYFSTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
    {
        int operandCount = codeGenerator.ProcessWKTBLTypeInstructionOperand(mnemonicList, commandIndex);
        // Byte 7 holds half of the operand count minus one, using integer division: 7 lines give
        // 3, and 6 lines give 2.
        mnemonicList.GetMnemonic(commandIndex).SetMachineCode(7, (byte)((operandCount - 1) / 2));
        return operandCount;
    }

    private int ProcessAVRGTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
    {
        IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
        // On these PLC types the first register data, parsed as a byte, goes to byte 4, and empty
        // data gives 0. byte.Parse throws for text that is not a number from 0 to 255.
        if (IsFc5aBrick())
        {
            string registerData = mnemonic.GetRegisterData(0);
            if (registerData.Length != 0)
            {
                mnemonic.SetMachineCode(4, byte.Parse(registerData));
            }
            else
            {
                mnemonic.SetMachineCode(4, 0);
            }
        }
        // Five operand lines are encoded, and the third one carries no data-type bits.
        ProcessAllocationNumber(mnemonicList, commandIndex, 1);
        ProcessAllocationNumber(mnemonicList, commandIndex, 2);
        ProcessAllocationNumber(mnemonicList, commandIndex, 3, 0);
        ProcessAllocationNumber(mnemonicList, commandIndex, 4);
        ProcessAllocationNumber(mnemonicList, commandIndex, 5);
        return 5;
    }

    private int ProcessPIDTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
    {
        IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
        if (IsFc5aBrick())
        {
            // On these types the range text "0-50000" sets bit 7 of byte 5. Any non-empty index
            // number for ID 1310 is then ORed in, and Convert.ToByte throws if that number is
            // outside 0 to 255.
            if (mnemonic.Operand.Equals("0-50000"))
            {
                byte machineCode = mnemonic.GetMachineCode(5);
                mnemonic.SetMachineCode(5, (byte)(machineCode | 0x80));
            }
            byte currentCode = mnemonic.GetMachineCode(5);
            string indexText = string.Empty;
            indexText = GlobalFunctions.GetNumberOfInstructionIndex(1310);
            if (!indexText.Equals(string.Empty))
            {
                mnemonic.SetMachineCode(5, (byte)(currentCode | Convert.ToByte(indexText)));
            }
        }
        else
        {
            // On other types byte 5 is replaced outright by 4. Because 0x04 & 0x70 is 0, the five
            // operands that follow carry no data-type bits.
            mnemonic.SetMachineCode(5, 4);
        }
        ProcessAllocationNumber(mnemonicList, commandIndex, 1);
        ProcessAllocationNumber(mnemonicList, commandIndex, 2);
        ProcessAllocationNumber(mnemonicList, commandIndex, 3);
        ProcessAllocationNumber(mnemonicList, commandIndex, 4);
        ProcessAllocationNumber(mnemonicList, commandIndex, 5);
        return 5;
    }

    /// <summary>
    /// Ramp encodes two operand lines with byte 5's data-type bits.
    /// </summary>
    private int ProcessRampTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
    {
        ProcessAllocationNumber(mnemonicList, commandIndex, 1);
        ProcessAllocationNumber(mnemonicList, commandIndex, 2);
        return 2;
    }

    private int ProcessPulsTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
    {
        IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
        // This works like ZRN: operand 2 adds 1 to byte 5, but only two operand lines follow.
        if (Convert.ToInt16(mnemonic.Operand) == 2)
        {
            mnemonic.SetMachineCode(5, (byte)(mnemonic.GetMachineCode(5) + 1));
        }
        ProcessAllocationNumber(mnemonicList, commandIndex, 1);
        ProcessAllocationNumber(mnemonicList, commandIndex, 2);
        return 2;
    }

    /// <summary>
    /// Serves several IDs that take exactly one operand line.
    /// </summary>
    private int ProcessIncrementTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
    {
        ProcessAllocationNumber(mnemonicList, commandIndex, 1);
        return 1;
    }

    private int ProcessIOREFTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
    {
        int result = 1;
        ProcessAllocationNumber(mnemonicList, commandIndex, 1);
        // The operand is encoded first, while byte 5 still holds its table value. Bit 0 of byte 7
        // then ends up 1 whatever it was, and byte 6 is set to 129.
        mnemonicList.GetMnemonic(commandIndex).SetMachineCode(7, Convert.ToByte(mnemonicList.GetMnemonic(commandIndex).GetMachineCode(7) & 0xFE | 1));
        mnemonicList.GetMnemonic(commandIndex).SetMachineCode(6, 129);
        return result;
    }

    private int ProcessLabelTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
    {
        IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
        string operand = mnemonic.Operand;
        // Only a constant label number is written to byte 7, cut to 8 bits. Any other operand
        // leaves the table default. Labels consume no operand lines.
        if (GlobalFunctions.GetOperandType(operand) == EnumOperandTypes.Constant)
        {
            byte label = (byte)GlobalFunctions.GetAllocationNumberValue(operand);
            mnemonic.SetMachineCode(7, label);
        }
        return 0;
    }

    private int ProcessTXDTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
    {
        int offset = 3;
        IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
        byte portCode = mnemonic.GetMachineCode(6);
        string portText = mnemonic.Operand;
        // The port number adds (port - 1) * 2 to byte 6's default: port 2 over a default of 0
        // gives 2.
        portCode = (byte)(portCode + (Convert.ToInt16(portText) - 1) * 2);
        mnemonic.SetMachineCode(6, portCode);
        // The byte-count line is 3 bytes long, with the count in byte 1 and, at the end, the
        // number of data blocks in byte 2.
        mnemonicList.GetMnemonic(commandIndex + 1).MachineCodeBytes = 3;
        byte byteCount = Convert.ToByte(mnemonicList.GetMnemonic(commandIndex + 1).Operand);
        mnemonicList.GetMnemonic(commandIndex + 1).SetMachineCode(1, byteCount);
        ProcessAllocationNumber(mnemonicList, commandIndex, 2);
        ProcessAllocationNumber(mnemonicList, commandIndex, 3);
        // The total starts at 16 and grows by each data line's MachineCodeBytes. It is written to
        // bytes 3 and 4 at the end.
        uint totalBytes = 16u;
        byte processedBytes = 0;
        byte dataBlockCount = 0;
        byte totalDataBytes = Convert.ToByte(mnemonicList.GetMnemonic(commandIndex + 1).Operand);
        while (processedBytes < totalDataBytes)
        {
            offset++;
            string line = mnemonicList.GetMnemonic(commandIndex + offset).GetMnemonicString(m_SymbolTable);
            line = line.Trim();
            // Offset has already advanced, so a blank line is skipped without adding bytes or
            // blocks.
            if (line.Length == 0)
            {
                continue;
            }
            // A quoted string's hex text sits inside its last pair of parentheses. Each hex pair
            // becomes two code bytes, 16 and the value: 1A2B gives 16, 0x1A, 16, 0x2B, a 4-byte
            // line, and counts 2 bytes and 2 blocks.
            if (line[0] == '"')
            {
                string mnemonicCommand = mnemonic.MnemonicCommand;
                int openIndex = line.LastIndexOf("(");
                int closeIndex = line.LastIndexOf(")");
                string hexText = line.Substring(openIndex + 1, closeIndex - openIndex - 1);
                short codeBytes = 0;
                for (int i = 0; i < hexText.Length / 2; i++)
                {
                    int charValue = GlobalFunctions.HexToInt(hexText.Substring(i * 2, 2));
                    byte charCode = 16;
                    // Only the first character of the first data line of an RXD gets 17 instead of
                    // 16.
                    if (mnemonicCommand.Equals("RXD") && offset == 4 && i == 0)
                    {
                        charCode = 17;
                    }
                    mnemonicList.GetMnemonic(commandIndex + offset).SetMachineCode(2 * i, charCode);
                    mnemonicList.GetMnemonic(commandIndex + offset).SetMachineCode(2 * i + 1, (byte)charValue);
                    codeBytes += 2;
                    processedBytes++;
                    dataBlockCount++;
                }
                mnemonicList.GetMnemonic(commandIndex + offset).MachineCodeBytes = codeBytes;
            }
            else if (line[0] == 'D')
            {
                mnemonicList.GetMnemonic(commandIndex + offset).MachineCodeBytes = 4;
                int spaceIndex = line.IndexOf(' ');
                // The text between D and the first space is the register number. If its second
                // character is a letter, the first two characters are dropped before parsing. The
                // number is stored low byte first in bytes 2 and 3.
                string registerText = line.Substring(1, spaceIndex - 1);
                line = line.Substring(spaceIndex + 1);
                if (registerText.Length > 1 && GlobalFunctions.IsAlphabetic(registerText[1].ToString()))
                {
                    registerText = registerText.Substring(2);
                }
                mnemonicList.GetMnemonic(commandIndex + offset).SetMachineCode(2, GlobalFunctions.LOWBYTE(Convert.ToUInt16(registerText)));
                mnemonicList.GetMnemonic(commandIndex + offset).SetMachineCode(3, GlobalFunctions.HIBYTE(Convert.ToUInt16(registerText)));
                byte conversionType = 0;
                // After the space, character 0 picks the conversion (A gives 0, B gives 1, - gives
                // 2, and anything else 0). Character 1 is the digit count, and characters 3 and 4
                // are the repeat count.
                if (line[0] == 'A')
                {
                    conversionType = 0;
                }
                else if (line[0] == 'B')
                {
                    conversionType = 1;
                }
                else if (line[0] == '-')
                {
                    conversionType = 2;
                }
                byte digits = (byte)Convert.ToUInt16(line.Substring(1, 1));
                byte repeatCount = (byte)Convert.ToUInt16(line.Substring(3, 2));
                // Example: the text B2-05 gives conversion 1, 2 digits and repeat 5. Byte 0
                // becomes 0x85, byte 1 becomes 0x12, and the line counts 10 bytes.
                mnemonicList.GetMnemonic(commandIndex + offset).SetMachineCode(0, (byte)(0x80 | repeatCount));
                mnemonicList.GetMnemonic(commandIndex + offset).SetMachineCode(1, (byte)(((conversionType & 0xF) << 4) | (digits & 0xF)));
                processedBytes += (byte)(repeatCount * digits);
                dataBlockCount++;
                if (line.IndexOf('V') > 0)
                {
                    line.IndexOf(')');
                    string delimiterText = string.Empty;
                    int startIndex = line.IndexOf('(') + 1;
                    int endIndex = line.IndexOf(')') - 1;
                    delimiterText = line.Substring(startIndex, (endIndex == startIndex) ? 1 : (endIndex - startIndex + 1));
                    byte delimiter;
                    try
                    {
                        delimiter = Convert.ToByte(GlobalFunctions.HexToInt(delimiterText.ToString()));
                    }
                    catch (Exception ex)
                    {
                        // Delimiter text that cannot be parsed becomes 0 and only prints a
                        // message.
                        delimiter = 0;
                        Console.WriteLine(ex.Message);
                    }
                    byte flagCode = mnemonicList.GetMnemonic(commandIndex + offset).GetMachineCode(1);
                    mnemonicList.GetMnemonic(commandIndex + offset).SetMachineCode(1, Convert.ToByte(flagCode | 0x80));
                    mnemonicList.GetMnemonic(commandIndex + offset).SetMachineCode(4, Convert.ToByte(16));
                    mnemonicList.GetMnemonic(commandIndex + offset).SetMachineCode(5, delimiter);
                    mnemonicList.GetMnemonic(commandIndex + offset).MachineCodeBytes = 6;
                    processedBytes++;
                    dataBlockCount++;
                }
            }
            else if (line[0] == 'B')
            {
                byte typeCode = 0;
                // Character 4 picks the type code: M gives 97 when character 5 is A and 33
                // otherwise, C gives 65, X gives 0, A gives 1, and any other character leaves 0.
                switch (line[4])
                {
                    case 'M':
                        if (line[5] == 'A')
                        {
                            typeCode = 97;
                            break;
                        }
                        else
                        {
                            typeCode = 33;
                            break;
                        }
                    case 'C':
                        typeCode = 65;
                        break;
                    case 'X':
                        typeCode = 0;
                        break;
                    case 'A':
                        typeCode = 1;
                        break;
                }
                byte conversionType = 0;
                if (line[5] == 'A')
                {
                    conversionType = 0;
                }
                else if (line[5] == '-')
                {
                    conversionType = 1;
                }
                byte digits = (byte)Convert.ToUInt16(line.Substring(6, 1));
                byte repeatCount = (byte)Convert.ToUInt16(line.Substring(8, 2));
                // This packs the repeat count and type into byte 0 of the byte-count line, not the
                // data line: repeat 3 with type 65 gives (6 & 0x1E) | (0x41 & 0xE1) = 0x47. Only
                // the digit count is added to the bytes read.
                mnemonicList.GetMnemonic(commandIndex + 1).SetMachineCode(0, (byte)((0x1E & (repeatCount << 1)) | (0xE1 & typeCode)));
                mnemonicList.GetMnemonic(commandIndex + offset).SetMachineCode(0, 32);
                mnemonicList.GetMnemonic(commandIndex + offset).SetMachineCode(1, (byte)(((conversionType & 0xF) << 4) | (digits & 0xF)));
                processedBytes += digits;
                dataBlockCount++;
            }
            else if (line[0] == 'S')
            {
                // The number after the fifth character is how many bytes are skipped. It is
                // written after the marker 48 and counted toward the total.
                byte skipCount = (byte)Convert.ToUInt16(line.Substring(5));
                mnemonicList.GetMnemonic(commandIndex + offset).SetMachineCode(0, 48);
                mnemonicList.GetMnemonic(commandIndex + offset).SetMachineCode(1, skipCount);
                processedBytes += skipCount;
                dataBlockCount++;
            }
            else
            {
                // Unrecognised text only prints a message. It adds no bytes, so the loop moves on
                // to the next line.
                Console.WriteLine("Invalid Communication Data : Command Index = " + commandIndex);
            }
            totalBytes += Convert.ToUInt16(mnemonicList.GetMnemonic(commandIndex + offset).MachineCodeBytes);
        }
        // The block count includes the extra block each V delimiter adds.
        mnemonicList.GetMnemonic(commandIndex + 1).SetMachineCode(2, dataBlockCount);
        // The total is stored low byte first: 16 fixed bytes plus two 4-byte data lines give 24,
        // written as 0x18 and 0x00.
        mnemonic.SetMachineCode(3, GlobalFunctions.LOWBYTE((ushort)totalBytes));
        mnemonic.SetMachineCode(4, GlobalFunctions.HIBYTE((ushort)totalBytes));
        return offset;
    }
}
