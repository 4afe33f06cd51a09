namespace WindLDR.CommonExceptions
{
    /// <summary>
    /// How grave a reported message is; Fatal and Error stop a conversion, the others only inform.
    /// </summary>
    public enum Severity
    {
        Fatal,
        Error,
        Warning,
        Information,
        Low
    }
}
