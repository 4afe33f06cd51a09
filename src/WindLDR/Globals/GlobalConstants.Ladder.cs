using WindLDR.Globals.Constants;

namespace WindLDR.Globals
{
    /// <summary>
    /// Constants the ladder property sheets use for the XYFS and UMACRO instructions.
    /// </summary>
    public partial class GlobalConstants
    {
        /// <summary>
        /// First character of a device that belongs to a user-defined macro (its local devices);
        /// the sheets show such an operand of an XYFS or UMACRO instruction as blank.
        /// </summary>
        public const string UMACRO = OperandTypePrefix.UmacroLocalDevice;

        /// <summary>
        /// Most X/Y points of an XYFS instruction: the rows the XYFS dialog offers (32). The dialog
        /// knows no smaller limit for the FC4A and FC5A brick CPUs, so both limits are the same.
        /// </summary>
        public const int XYFS_ARG_LIMIT = 32;
        public const int XYFS_ARG_LIMIT_CPU_FC4A = 32;

        /// <summary>
        /// Argument device types of user-defined macros (bit, word, double word, float, BCD,
        /// address) that the UMACRO sheet maps to a data type. The argument device types of this
        /// instruction set are the UmacroDeviceType codes (0 to 21, 0xFF for an error), none of
        /// which means one of these, so these codes lie above them and the sheet keeps the
        /// operand's data type.
        /// </summary>
        public const int UMACRO_SET_BIT_0 = 0x100;
        public const int UMACRO_SET_WORD_0 = 0x101;
        public const int UMACRO_SET_DWORD_0 = 0x102;
        public const int UMACRO_SET_FLOAT_0 = 0x103;
        public const int UMACRO_SET_BCD_0 = 0x104;
        public const int UMACRO_SET_ADR_0 = 0x105;
    }
}
