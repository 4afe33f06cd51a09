namespace WindLDR.DialogManager
{
    /// <summary>
    /// ASI data link command.
    /// </summary>
    public enum ASICommand
    {
        /// <summary>
        /// Param change selected
        /// </summary>
        ChangeParameter,

        /// <summary>
        /// Slave address change selected.
        /// </summary>
        ChangeSlaveAdr,

        /// <summary>
        /// Manual config selected
        /// </summary>
        ManualConfig,

        /// <summary>
        /// Auto config selected
        /// </summary>
        AutoConfig,

        /// <summary>
        /// Config refresh selected
        /// </summary>
        ConfigRefresh
    }
}
