namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Where the web server sends a request for its top page: nowhere, or the system web pages.
    /// The member names are the stored texts of the setting (any other text is a user page).
    /// </summary>
    public enum ENUM_REDIRECTION_LOCATION
    {
        DISABLE_REDIRECT,
        SYSTEM_WEB_TOP_PAGE
    }
}
