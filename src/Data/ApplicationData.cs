namespace Data
{
    /// <summary>
    /// Positions of the device table columns; the order is the one TCEDocument creates them in
    /// (and CONST.TABLE_* in Common.Defines).
    /// </summary>
    public enum enumDeviceTableColumn
    {
        BIT = 0,
        OPERAND_TYPE = 1,
        ALLOCATION_NO = 2,
        TAG_NAME = 3,
        COMMENT = 4,
        USED = 5,
        ALLOCATION_NO_FOR_SORT = 6,
        ALLOCATION_NO_FOR_REPLACE = 7,
        USED_COLOR = 8,
        DUPLICATE_ALLOCATION_NO = 9
    }

    /// <summary>
    /// Column positions of the device grid as the tables it shows are laid out.
    /// </summary>
    public static class ApplicationData
    {
        public enum DeviceGrid
        {
            Allocationno = enumDeviceTableColumn.ALLOCATION_NO,
            Tag = enumDeviceTableColumn.TAG_NAME,
            Comment = enumDeviceTableColumn.COMMENT,
            Used = enumDeviceTableColumn.USED,
            Key = enumDeviceTableColumn.ALLOCATION_NO_FOR_REPLACE
        }
    }

    /// <summary>
    /// Keys of the editor strings.
    /// </summary>
    public static class StringId
    {
        public const string UNALLOCATED_DEVICE = "UNALLOCATED_DEVICE";
    }

    /// <summary>
    /// The colour codes of a device row in the tree grid: whether the device has a tag name, a
    /// comment, both or neither.
    /// </summary>
    public static class GlobalEnums
    {
        public static class TreeGridCrossRefColor
        {
            public enum ColorCode
            {
                IfDeviceIsNotUsedInTagAndComment = 0,
                IfDeviceIsUsedInTag = 1,
                IfDeviceIsUsedInComment = 2,
                IfDeviceIsUsedInTagAndComment = 3
            }
        }
    }
}
