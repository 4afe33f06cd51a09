namespace WindLDR.TagManager
{
    /// <summary>
    /// Results of the operand checks of TagValidator; the callers compare them as int
    /// (0 is success, 1 an invalid operand, 12 an unexpected error); the others are the numbers
    /// of the error codes the dialogs show them by (CommonErrorCodes).
    /// </summary>
    public enum EnumValidationResult
    {
        /// <summary>The operand is valid.</summary>
        Success = 0,
        /// <summary>The allocation number is invalid for the instruction.</summary>
        AllocationNumberInvalid = 1,
        /// <summary>A constant is out of range or of the wrong kind for the instruction.</summary>
        OperandInvalidInInstructionStep = 2,
        /// <summary>The allocation number is outside the range of the controller.</summary>
        AllocationNumberRange = 3,
        /// <summary>The allocation number is not in octal format.</summary>
        InvalidTalviniaOctalAllocation = 4,
        /// <summary>The type character of the allocation number is unknown.</summary>
        AllocationNumberTypeCharacterInvalid = 5,
        /// <summary>An extra data register is used while the extra data registers are disabled.</summary>
        ExtraDataRegistersFC5ADataType = 18,
        /// <summary>The operands are of different device types.</summary>
        OperandError = 14,
        /// <summary>The right operand is not greater than the left operand.</summary>
        RightOperandNotGreaterThanLeftOperand = 8,
        /// <summary>The check could not be made.</summary>
        UnexpectedError = 12,
        /// <summary>The user-defined macro named by the operand is not registered.</summary>
        MacroIdNotFound = 13
    }
}
