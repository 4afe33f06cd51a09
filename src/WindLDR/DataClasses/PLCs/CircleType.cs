namespace WindLDR.DataClasses.PLCs
{
    /// <summary>
    /// Coil types of the special function blocks whose operand positions
    /// PLC.AdjustOperandforinstruction shifts. This instruction set has none of these blocks, so
    /// they are numbered from 9201, like the foreign names of EnumCoilTypes, to meet no coil type.
    /// </summary>
    public enum CircleType
    {
        SPECIAL_FUNCITON_BLOCK_SCALE = 9201,
        SPECIAL_FUNCITON_BLOCK_SCALING = 9202,
        SPECIAL_FUNCITON_BLOCK_TABLE = 9203,
        SPECIAL_FUNCITON_BLOCK_SCAN = 9204,
        SPECIAL_FUNCITON_BLOCK_AOUT = 9205,
        SPECIAL_FUNCTION_BLOCK_HOSTCOMS = 9206
    }

    /// <summary>
    /// Tag indexes of the special function blocks of <see cref="CircleType"/>, in the order of
    /// their operands (A, B, the D1 data operand, then the output).
    /// </summary>
    public enum ValidatorTag
    {
        TAG_A,
        TAG_B,
        TAG_D1,
        TAG_OUT
    }
}
