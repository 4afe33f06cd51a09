namespace ScriptManager.Dialogs
{
    /// <summary>
    /// Dialog Result for ConfirmationDialog
    /// </summary>
    public enum ConfirmationDialogBoxResult
    {
        /// <summary>
        /// Yes to all lets one answer cover the remaining prompts in the same batch.
        /// </summary>
        None,
        Yes,
        YesToAll,
        No,
        Cancel

    }
}
