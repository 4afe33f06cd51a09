namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Character code of the MOVC instruction's operand 0, numbered as the MOVC property sheet and
    /// the compiler number them: ASCII 0, UTF-8 1, JIS 2, Shift-JIS 3, GB2312 4, ISO 8859-1 5.
    /// </summary>
    public enum EnumCharacterCode
    {
        ASCII = 0,
        UTF8 = 1,
        ISO2022_JP = 2,
        SHIFT_JIS = 3,
        GB2312 = 4,
        ISO8859_1 = 5
    }
}
