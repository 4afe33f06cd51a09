namespace DialogManager.UserControls
{
    /// <summary>
    /// This enum specifies the steps for DMInterfaceWizard controls.
    /// </summary>
    internal enum Steps
    {
        /// <summary>
        /// Punch in your Internet service provider's mail server information
        /// </summary>
        Step1 = 1,

        /// <summary>
        /// Enable an account to monitor specific mail
        /// </summary>
        Step2 = 2,

        /// <summary>
        /// Select the folders that you want to monitor for incoming messages
        /// </summary>
        Step3 = 3,

        /// <summary>
        /// Select the action or actions which used to filter incoming messages
        /// </summary>
        Step4 = 4,

        /// <summary>
        /// Select how messages are handled after execution
        /// </summary>
        Step5 = 5,

        /// <summary>
        /// TargetPLC IP address and email ID.
        /// </summary>
        Step6 = 6,

        /// <summary>
        /// Select text register to point to new email
        /// </summary>
        Step7 = 7,

        /// <summary>
        /// Step8 and Step9 continue the numbering from Step7.
        /// </summary>
        Step8 = 8,
        
        Step9 = 9
    }
}
