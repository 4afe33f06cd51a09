namespace WindLDR.Globals.Constants
{
    /// <summary>
    /// The kind of column edit being applied. Every operation that is not a column insert, append
    /// or delete falls under Other. The members from DeleteOperation on are single bits, so the
    /// operation that asks for continuation lines can be given as a combination.
    /// </summary>
    public enum LadderEditorOperations
    {
        InsertColumn,
        AppendColumn,
        DeleteColumn,
        Other,
        DeleteOperation = 0x04,
        InsertOperation = 0x08,
        PASTE = 0x10,
        LEOP_AUTO = 0x20,
        Convert = 0x40,
        CMD_Options = 0x80,
        NoOfColumnsChanged = 0x100
    }
}
