namespace WindLDR.DialogManager
{
    /// <summary>
    /// CAN send type enum
    /// </summary>
    public enum CanSendType 
    {
        /// <summary>
        /// Event
        /// </summary>
        Event,

        /// <summary>
        /// Cyclic
        /// </summary>
        Cyclic
    }

}
