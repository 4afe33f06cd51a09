namespace WindLDR.GlobalPropertySheetManager.Setting
{
    /// <summary>
    /// Names of the rows of a property sheet; an operand row is the name, "_" and the operand
    /// index (see PropertySheetBase's name constants).
    /// </summary>
    public enum EnumPropertySheet
    {
        DataType,
        OperationType,
        Output,
        TagName,
        DeviceAddress,
        Comment,
        RepeatCountCheck,
        RepeatCountText
    }

    /// <summary>
    /// Stems of the rows of a property sheet; an operand row is the stem and the operand index.
    /// </summary>
    public enum EnumProperty
    {
        Output,
        TagName_,
        DeviceAddress_,
        Comment_
    }
}
