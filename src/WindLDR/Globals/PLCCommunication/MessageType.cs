namespace WindLDR.Globals.PLCCommunication
{
    /// <summary>
    /// Kind of message shown (the numbers the callers pass: 2 error, 3 information).
    /// </summary>
    public enum MessageType
    {
        Error = 2,
        Information = 3
    }

    /// <summary>
    /// Icon of a shown message (the numbers the callers pass: 17 error, 120 information, 129 warning).
    /// </summary>
    public enum ErrorMessage
    {
        ShowError = 17,
        ShowInformation = 120,
        ShowWarning = 129
    }
}
