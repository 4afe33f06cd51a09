namespace WindLDR.CommonInterfaces.RungManagement
{
    /// <summary>
    /// Undo or redo history for a single ladder diagram, identified by LadderDiagramID.
    /// </summary>
    public interface IStack
    {
        /// <summary>
        /// Must match the DiagramID of the view whose actions are being stacked.
        /// </summary>
        int LadderDiagramID { get; set; }

        /// <summary>
        /// Pusheds the item.
        /// </summary>
        /// <param name="actionDataItem">The action data item.</param>
        void PushItem(IActionDataItem actionDataItem);

        /// <summary>
        /// Pope the undo item.
        /// </summary>
        /// <returns></returns>
        IActionDataItem PopItem();

        /// <summary>
        /// Peeks the item.
        /// </summary>
        /// <returns></returns>
        IActionDataItem PeekItem();

        /// <summary>
        /// Gets the size of the stack.
        /// </summary>
        /// <returns></returns>
        int GetSizeOfStack();

        /// <summary>
        /// Clears the stack.
        /// </summary>
        void ClearStack();

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <returns></returns>
        string GetDescription();
    }
}
