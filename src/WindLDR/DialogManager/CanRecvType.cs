namespace WindLDR.DialogManager
{
    /// <summary>
    /// CAN receive type enum
    /// </summary>
    public enum CanRecvType
    {
        /// <summary>
        /// Polling
        /// </summary>
        Polling,

        /// <summary>
        /// Event
        /// </summary>
        Event
    }
}
