namespace WindLDR.CommonExceptions
{
    /// <summary>
    /// How grave a reported message is; Error, a message's severity when none is set, stops a
    /// conversion, the others only inform.
    /// </summary>
    public enum Severity
    {
        Error,
        Fatal,
        Warning,
        Information,
        Low
    }
}
