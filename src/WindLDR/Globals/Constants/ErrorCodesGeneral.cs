/*
 * Defines general error codes as public integer constants on a class with no state or methods. The
 * codes run from 0 to 24 without gaps, and each value appears once.
 */
namespace WindLDR.Globals.Constants
{
    public class ErrorCodesGeneral 
    {
        /// <summary>
        /// Zero is the only value that does not name a failure. Every other constant is a distinct
        /// failure code from 1 to 24.
        /// </summary>
        public const int NoError = 0;
        public const int InvalidAllocationNumberForInstruction = 1;
        public const int ConstantOutOfRange = 2;
        public const int AllocationNumberNotValidForSelectedPLC = 3;
        public const int AllocationMustOctal = 4;
        public const int TagNameNotRegistered = 5;
        public const int TagNameNotAssigned = 6;
        public const int EnterRepeatCount = 7;
        public const int InvalidRepeatSetting = 8;
        public const int InvalidPresetValue = 9;
        public const int ExtraDataRegisterNotEnabled = 10;
        public const int InvalidOperand = 11;
        public const int InvalidAllocationNumber = 12;
        public const int InvalidTagName = 13;
        public const int DuplicateTagName = 14;
        /// <summary>
        /// InvalidPresetValue1 is a separate code (15) from InvalidPresetValue (9), so checks must
        /// name the one they mean.
        /// </summary>
        public const int InvalidPresetValue1 = 15;
        public const int LeastDigitOfAllocationNoIsZero = 16;
        public const int UnknownAllocationNumberTypeCharacter = 17;
        public const int DeviceTypeShouldbeSame = 18;
        public const int OperandS2MustBeGreaterThanS1 = 19;
        public const int MultipleUseOfBCC = 20;
        public const int FolderNameValidation = 21;
        public const int InvalidFolderName = 22;
        public const int AnalogConnectedWithDoubleOrLong = 23;
        public const int UserDefinedMacroNoDefined = 24;
    }
}
