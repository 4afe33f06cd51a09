namespace FBDDataClasses
{
    /// <summary>
    /// Operand index a block parameter is validated under: 1 is the block's own address, the
    /// parameter operands follow from 2.
    /// </summary>
    public enum FB_OperandType
    {
        SecondryOperandType = 2
    }

    /// <summary>
    /// Operand indexes of the counter parameters, in operand order from 2.
    /// </summary>
    public enum EnumPropertyType
    {
        PresetValue = 2,
        OnThreshold = 3,
        OffThreshold = 4
    }
}
