namespace WindLDR.Globals.Constants
{
    /// <summary>
    /// The kind of column edit being applied. Every operation that is not a column insert, append
    /// or delete falls under Other.
    /// </summary>
    public enum LadderEditorOperations
    {
        InsertColumn,
        AppendColumn,
        DeleteColumn,
        Other
    }
}
