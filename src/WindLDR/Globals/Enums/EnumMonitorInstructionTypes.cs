namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Monitor types an instruction reports for an operand (GetRawMonitorType): 0 shows the operand
    /// as a plain on/off state (the rung element's bool default), 1 a constant (the label call's
    /// MONITOR_BOOL_CONST), 3 is the normal display an advanced instruction gives its operands,
    /// formatted by the instruction's data type, 4 a timer value in milliseconds or seconds.
    /// </summary>
    public enum EnumMonitorInstructionTypes
    {
        SIMPLE_ON_OR_OFF = 0,
        PRECISE_REPEAT = 1,
        NORMAL = 3
    }

    /// <summary>
    /// Monitor types of the operands of an instruction, in the numbering above: an input shown
    /// as on/off, a variable shown by its data type.
    /// </summary>
    public static class DataTypeMonitors
    {
        public const int Input = (int)EnumMonitorInstructionTypes.SIMPLE_ON_OR_OFF;
        public const int Variable = (int)EnumMonitorInstructionTypes.NORMAL;
    }

    /// <summary>
    /// Monitor types of the operands of the logging instruction, in the label call's numbering:
    /// MONITOR_NONTIMER 0, MONITOR_NONTIMER_CONST 3, MONITOR_MSEC_SEC 4.
    /// </summary>
    public enum DeviceConstant
    {
        Undefined = 0,
        Word = 0,
        Constant = 3,
        Timer = 4
    }
}
