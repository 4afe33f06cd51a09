namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Operand positions of the pulse instructions: operand 0 is the instruction itself, operand 1
    /// (S1) the output devices.
    /// </summary>
    public enum PulseOperands
    {
        OUTPUT_DEVICES = 1
    }

    /// <summary>
    /// Coil type of the initialize absolute counter instruction ABS (cursor 1407), in the numbering
    /// of GlobalFunctions.GetCoilTypeFromCursorID: 1371.
    /// </summary>
    public enum CoilExtensionIdsIntegers
    {
        InitializeAbsoluteCounter = 1371
    }

    /// <summary>
    /// Positions in the PWM instruction's communication data (the layout the PWM dialog saves):
    /// 0 output pulse frequency, 1 pulse width ratio, 2 pulse counting, 3 preset value, 6 the
    /// operation (compatible) mode.
    /// </summary>
    public enum EnumMacroSetting
    {
        PULSE_COUNTING_MODE = 2,
        OPERATION_MODE = 6
    }

    /// <summary>
    /// Setting numbers of the PWM instruction's S1 control register, in the same numbering as
    /// <see cref="EnumMacroSetting"/>: the preset value 3 and the operation mode 6.
    /// </summary>
    public enum EnumPWMMacroSetting
    {
        PresetValue = 3,
        OperationMode = 6
    }
}
