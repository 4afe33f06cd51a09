namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Coil types (instruction ids) of advanced instructions, in the numbering of
    /// GlobalFunctions.GetCoilTypeFromCursorID: ANDW (cursor 1195) 1066, ORW (1196) 1067, XORW (1197)
    /// 1068, NEG (1198) 1107, DJNZ (1230) 1131, EI (1234) 1283, DI (1235) 1284, HSCRF (1250) 1309
    /// and SUM (1193) 1348.
    /// </summary>
    public enum EnumRungElementType
    {
        ANDF_INSTRUCTION = 1066,
        ORF_INSTRUCTION = 1067,
        XORF_INSTRUCTION = 1068,
        NEG_INSTRUCTION = 1107,
        DJNZ_INSTRUCTION = 1131,
        INTENB_INSTRUCTION = 1283,
        INTDIS_INSTRUCTION = 1284,
        HSCRF_INSTRUCTION = 1309,
        BLKSUM_INSTRUCTION = 1348
    }

    /// <summary>
    /// Coil types of the instructions whose elements set them without a cast, in the numbering of
    /// GlobalFunctions.GetCoilTypeFromCursorID: ADD (cursor 1186) 1062, INC (1190) 1103, the yearly
    /// timer (1304) 1361 and the weekly timer (1305) 1362.
    /// </summary>
    public static class EnumCoilSimpleTypes
    {
        public const int AdvAdd = 1062;
        public const int AdvInc = 1103;
        public const int AdvParamShift = 1361;
        public const int AdvDataShift = 1362;
    }

    /// <summary>
    /// Coil types of instructions that carry their own resources: script (cursor 1301) 1358, ARAMP
    /// (1306) 1363 and JOG control (1408) 1372.
    /// </summary>
    public enum StaticResourceId
    {
        Script = 1358,
        ARAMP = 1363,
        JOGCONTOL = 1372
    }

    /// <summary>
    /// Coil types under which the FC6A code generator looks up an instruction's number
    /// (GlobalFunctions.GetNumberOfInstructionIndex): AVRG (cursor 1240) 1137, the yearly timer 1361
    /// and the weekly timer 1362.
    /// </summary>
    public enum EnumFC6AInstructions
    {
        AvrgPd = 1137,
        YearlyOperation = 1361,
        WeeklyTimer = 1362
    }

    /// <summary>
    /// Coil type of the PID approximation instruction (PIDA, cursor 1409): 1375.
    /// </summary>
    public enum EnumLadderInstructions
    {
        PIDA = 1375
    }

    /// <summary>
    /// Coil type of the data link read instruction DGRD: 1079.
    /// </summary>
    public enum CPUInstructions
    {
        DGRD = 1079
    }

    /// <summary>
    /// Coil type of the analog setting instruction ANST (cursor 1274): 1290.
    /// </summary>
    public enum EnumElementType
    {
        ET_SPECIALFUNCTION_ANSTINSTRUCTION = 1290
    }

    /// <summary>
    /// Coil type of the message instruction MSG (cursor 1307): 1366.
    /// </summary>
    public enum EnumLDTypes
    {
        MSGInstruction = 1366
    }
}
