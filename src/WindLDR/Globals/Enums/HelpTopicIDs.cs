namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Help topics of the upload and verify dialogs (GlobalFunctions.ShowHelp topic numbers).
    /// </summary>
    public enum HelpFileTopicIDs
    {
        Upload,
        Verify
    }

    /// <summary>
    /// Help topic of the password dialog.
    /// </summary>
    public enum HELPID
    {
        IDH_X_DLG_PASSWORD
    }

    /// <summary>
    /// Help topic of the communication settings dialog.
    /// </summary>
    public enum HelpContextIDs
    {
        CommunicationSettingsDialog
    }

    /// <summary>
    /// Help topic of the FC4A function area settings dialog (the function area settings topic).
    /// </summary>
    public enum HelpPages
    {
        FASFC4A = 111
    }
}
