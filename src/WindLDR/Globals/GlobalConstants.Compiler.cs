namespace WindLDR.Globals
{
    public partial class GlobalConstants
    {
        /// <summary>
        /// Coil types the ladder compiler's operand checks name by their instruction: macro 1050,
        /// NSET 1097, PID 1260 (1310 on FC5A/FC6A), PULS 1268, IOREF 1271, CVDT 1296, DLOG 1359, yearly
        /// and weekly timer 1361/1362 and ARAMP 1363, as GlobalFunctions.GetCoilTypeFromCursorID
        /// numbers them. The other names belong to instructions this instruction set does not have;
        /// they are numbered from 9901 so that they meet no coil type.
        /// </summary>
        public enum CursorIdentification
        {
            MacroOperation = 1050,
            NSET = 1097,
            PIDCmd = 1260,
            PulseOutput = 1268,
            IOREF = 1271,
            CVDT = 1296,
            PIDCmdEx = 1310,
            DataLog = 1359,
            YearlyTimer = 1361,
            WeeklyTimer = 1362,
            ARAMP = 1363,
            ArrayTable = 9901,
            BreakCmd,
            COMLoopBack,
            COMOpen,
            FunctionBlock,
            JVMAdd,
            JVMRemove,
            JumpMainRoutineCall,
            JumpSubRoutineCall,
            MailReceive,
            ModbusMasterFunctions,
            ModbusMasterRW,
            OPCUAServer,
            PRINTF,
            SortAsc,
            StringConvert,
            StringMove,
            UDT,
            UDTS
        }

        /// <summary>
        /// Results of an operand check, in the numbering of TagValidator's results: Normal is a valid
        /// operand (0), DREndAdress a data register block that runs past the controller's range (3).
        /// </summary>
        public enum ValueError
        {
            Normal = 0,
            DREndAdress = 3
        }

        /// <summary>
        /// Elementary data types of a macro argument in the instruction sets that declare them so.
        /// Macro arguments here carry device type codes (GlobalFunctions.GetUserDefinedMacrArgument*),
        /// so these are numbered from 9951 and meet none of them.
        /// </summary>
        public enum OperandType
        {
            Bit = 9951,
            Word,
            DWord,
            UDInt,
            DInt
        }
    }
}
