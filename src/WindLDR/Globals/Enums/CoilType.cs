namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Coil types of the contact elements, in the numbering of GlobalFunctions.GetCoilTypeFromCursorID:
    /// LOD (cursor 1005) 1001 and LODN (cursor 1006) 1002. Constants, because callers compare them
    /// with int coil types directly.
    /// </summary>
    public static class CoilType
    {
        public const int NORMALLY_OPEN_COIL = 1001;
        public const int NORMALLY_CLOSED_COIL = 1002;
        /// <summary>
        /// The word boolean instructions ANDW, ORW and XORW (instruction IDs 1066 to 1068).
        /// </summary>
        public const int WAND = 1066;
        public const int WOR = 1067;
        public const int WXOR = 1068;
        /// <summary>
        /// The bit shift instruction that shifts left through the carry (instruction ID 1312; 1313 shifts right).
        /// </summary>
        public const int LeftShiftRegisterWithExt = 1312;

        /// <summary>
        /// Instruction kinds of other controller families that the monitor never simulates, and the
        /// expanded timers of those families. This family has none of them, so they are numbered from
        /// 9001, apart from every instruction ID of its own.
        /// </summary>
        public const int ADD_SUB_DIV_MUL_INSTRUCTION_ELEMENT = 9001;
        public const int ANALOG_IN_INSTRUCTION_ELEMENT = 9002;
        public const int ANALOG_OUT_INSTRUCTION_ELEMENT = 9003;
        public const int BLOCKCOMPARE_INSTRUCTION_ELEMENT = 9004;
        public const int BLOCKINTEGRITY_INSTRUCTION_ELEMENT = 9005;
        public const int BLOCKTEST_INSTRUCTION_ELEMENT = 9006;
        public const int BLOCKTRANSFER_INSTRUCTION_ELEMENT = 9007;
        public const int BLOCKVERIFY_INSTRUCTION_ELEMENT = 9008;
        public const int BRAKE_INSTRUCTION_ELEMENT = 9009;
        public const int CLUTCH_INSTRUCTION_ELEMENT = 9010;
        public const int DRUMSEQ_CONTINUITY_INSTRUCTION = 9011;
        public const int DRUMSEQ_NO_CONTINUITY_INSTRUCTION = 9012;
        public const int ERROR_LOG_INSTRUCTION = 9013;
        public const int ERR_LOG_CLR_CONTINUITY_INSTRUCTION = 9014;
        public const int ERR_LOG_CLR_NO_CONTINUITY_INSTRUCTION = 9015;
        public const int FILLTRANSFER_INSTRUCTION_ELEMENT = 9016;
        public const int FVC_MEM_CLR_CONTINUITY_INSTRUCTION = 9017;
        public const int FVC_MEM_CLR_NO_CONTINUITY_INSTRUCTION = 9018;
        public const int FVL_NET_ERR_LOG_CONTINUITY_INSTRUCTION = 9019;
        public const int FVL_NET_ERR_LOG_INSTRUCTION = 9020;
        public const int FVL_NET_ERR_LOG_NO_CONTINUITY_INSTRUCTION = 9021;
        public const int LIMIT_INSTRUCTION_ELEMENT = 9022;
        public const int MEM_PTR_CLR_CONTINUITY_INSTRUCTION = 9023;
        public const int MEM_PTR_CLR_NO_CONTINUITY_INSTRUCTION = 9024;
        public const int ONE_SHOT_TIMER_EXPANDED_SAN = 9025;
        public const int ROTATE_INSTRUCTION_ELEMENT = 9026;
        public const int SCALE_INSTRUCTION_ELEMENT = 9027;
        public const int SHIFT_INSTRUCTION_ELEMENT = 9028;
        public const int SMAP_IO_READ_CONTINUITY_INSTRUCTION = 9029;
        public const int SMAP_IO_READ_NO_CONTINUITY_INSTRUCTION = 9030;
        public const int SMAP_IO_WRITE_CONTINUITY_INSTRUCTION = 9031;
        public const int SMAP_IO_WRITE_NO_CONTINUITY_INSTRUCTION = 9032;
        public const int SMAP_READ_CONTINUITY_INSTRUCTION = 9033;
        public const int SMAP_READ_NO_CONTINUITY_INSTRUCTION = 9034;
        public const int SMAP_WRITE_CONTINUITY_INSTRUCTION = 9035;
        public const int SMAP_WRITE_NO_CONTINUITY_INSTRUCTION = 9036;
        public const int SUM_INSTRUCTION_ELEMENT = 9037;
        public const int TIMER_DOWN_TIMER_EXPANDED_SAN = 9038;
        public const int TIMER_UP_TIMER_EXPANDED_SAN = 9039;
        public const int UNSUPPORTED_INSTRUCTION_ELEMENT = 9040;
        public const int UNSUPPORTED_INSTRUCTION_ELEMENT_CONTINUITY = 9041;
        public const int UNSUPPORTED_INSTRUCTION_ELEMENT_NO_CONTINUITY = 9042;
    }
}
