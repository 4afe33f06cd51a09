namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// ASCII is 0 and is the default.
    /// </summary>
    public enum EmailCharacterSet
    {
        ASCII,
        ISO2022JP,
        GB2312,
        ISO88591,
        UTF8
    }
}
