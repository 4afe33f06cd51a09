namespace WindLDR.DataClasses
{
    public partial class Mnemonic
    {
        /// <summary>
        /// Byte positions in an instruction's machine code that the FC6A code generator fills. The week
        /// timer selection, the week table length and the XY format type go to byte 7, as in the base
        /// code generator; the macro number goes to byte 9, as in the other generators' macro
        /// instruction. The 16-bit backup and restore operands of the brick models start at byte 16,
        /// where the 32-bit backup operand of the other models starts, and follow each other.
        /// </summary>
        public enum CodeByte
        {
            WKIT_SEL = 7,
            WKBL_LENGTH = 7,
            FCST_TYPE = 7,
            MCR_NUM = 9,
            UPST_BACKUP_OPERAND = 16,
            UPST_RESTORE_OPERAND = 18
        }
    }
}
