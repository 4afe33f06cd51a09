namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Coil types (instruction ids) that the data classes and the two-input views name, in the
    /// numbering of GlobalFunctions.GetCoilTypeFromCursorID: END 1014, LABEL 1132 (the only label coil
    /// of this instruction set, so the label range is that one id), EMAIL 1352, DLOG 1359 and TRACE 1360
    /// (the two coil types the logging instruction takes), PIDD 1378. The other names belong to
    /// instructions that this instruction set does not have; they are numbered from 9201 so that they
    /// meet no coil type.
    /// </summary>
    public static class CoilTypes
    {
        public const int ENDCOIL = 1014;
        public const int LBLPROGRAM = 1132;
        public const int LBLCOMMON = 1132;
        public const int SEND_EMAIL = 1352;
        public const int DLOG_16 = 1359;
        public const int DLOG_32 = 1360;
        public const int PIDD = 1378;

        public const int TWWE = 9201;
        public const int SCCNT_ONECHIP = 9202;
        public const int BNR_TO_BCD = 9203;

        /// <summary>
        /// Binary compare coils of the other instruction set.
        /// </summary>
        public static class FpData
        {
            public const int BINARY_COMPARE_NE = 9211;
            public const int BINARY_COMPARE_LT = 9212;
            public const int BINARY_COMPARE_TO_INT = 9213;
            public const int BINARY_COMPARE_NE32 = 9214;
            public const int BINARY_COMPARE_LT32 = 9215;
            public const int BINARY_COMPARE_GE32 = 9216;
        }

        /// <summary>
        /// Binary compare coils of the other instruction set's later version.
        /// </summary>
        public static class V4FpData
        {
            public const int BINARY_COMPARE_GE = 9221;
            public const int BINARY_COMPARE_TO_FLOAT = 9222;
        }
    }
}
