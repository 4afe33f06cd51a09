namespace WindLDR.DialogManager
{
    /// <summary>
    /// ASI operands.
    /// </summary>
    public enum ASIOperands
    {
        /// <summary>
        /// ASI Digital Input
        /// </summary>
        ASI_DIGITAL_IN,

        /// <summary>
        /// ASI Digital Output
        /// </summary>
        ASI_DIGITAL_OUT,
            
        /// <summary>
        /// Master status
        /// </summary>
        ASI_STATUS,

        /// <summary>
        /// Master version
        /// </summary>
        ASI_MASTER_VER,

        /// <summary>
        /// List detect all slave from 00 to 15
        /// </summary>
        ASI_LAS_SLAVE_00_15,

        /// <summary>
        /// List detect all slave from 16 to 31
        /// </summary>
        ASI_LAS_SLAVE_16_31,

        /// <summary>
        /// List detect active slave from 00 to 15
        /// </summary>
        ASI_LDS_SLAVE_00_15,

        /// <summary>
        /// List detect active slave from 16 to 31
        /// </summary>
        ASI_LDS_SLAVE_16_31,

        /// <summary>
        /// List of peripheral fault from 00 to 15
        /// </summary>
        ASI_LPF_SLAVE_00_15,

        /// <summary>
        /// List of peripheral fault from 16 to 31
        /// </summary>
        ASI_LPF_SLAVE_16_31,

        /// <summary>
        /// List of offline slave
        /// </summary>
        ASI_LPS,

        /// <summary>
        /// Configuration data of slave
        /// </summary>
        ASI_CDI,

        /// <summary>
        /// Projected configuration data
        /// </summary>
        ASI_PCD,

        /// <summary>
        /// Parameters of slave
        /// </summary>
        ASI_PI,

        /// <summary>
        /// Projected parameters
        /// </summary>
        ASI_PP,

        /// <summary>
        /// Command
        /// </summary>
        ASI_COMMAND_1,

        /// <summary>
        /// Command execution error code
        /// </summary>
        ASI_COMMAND_ERR,

        /// <summary>
        /// Update ASI Input
        /// </summary>
        ASI_REFRESH_IR,

        /// <summary>
        /// Error condition.
        /// </summary>
        ASI_NONE
    }
}
