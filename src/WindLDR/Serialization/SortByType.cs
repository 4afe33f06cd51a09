namespace WindLDR.Serialization
{
    /// <summary>
    /// Values of the sort-order byte (byte 2) of the function area settings of a code file: the
    /// four older sort codes and the orders they are read as.
    /// </summary>
    public enum SortByType
    {
        DEFAULT_SORT_ORDER = 0,
        LADDER_SORT_ORDER = 1,
        LADDER_SET_ORDER = 2,
        DM_NUMBER_ORDER = 3,
        SORT_BY_INPUT_NUMBER = 4,
        SORT_BY_OUTPUT_NUMBER = 5,
        SORT_BY_TIMER_NO = 6,
        SORT_BY_KEEP_REGISTER_NO = 7
    }
}
