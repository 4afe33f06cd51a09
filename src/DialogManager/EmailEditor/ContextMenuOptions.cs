namespace DialogManager.EmailEditor
{
    /// <summary>
    /// This enum specifies the elements of the context menu.
    /// </summary>
    public enum ContextMenuOptions
    {
        /// <summary>
        /// The values are explicit, so reordering the members does not change them; code may depend
        /// on these numbers.
        /// </summary>
        Undo = 0,
        Cut = 1,
        Copy = 2,
        EditDataRegister = 3,
        Paste = 4,
        Delete = 5,
        SelectAll = 6,
        InsertDataRegister = 7
    }
}
