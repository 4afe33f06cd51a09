namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Monitor types an instruction reports for an operand (GetRawMonitorType): 0 shows the operand
    /// as a plain on/off state (the rung element's bool default), 3 is the normal display an
    /// advanced instruction gives its operands, formatted by the instruction's data type.
    /// </summary>
    public enum EnumMonitorInstructionTypes
    {
        SIMPLE_ON_OR_OFF = 0,
        NORMAL = 3
    }
}
