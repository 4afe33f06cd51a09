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
        UTF8,
        /// <summary>
        /// Character sets of other controllers' e-mail and text settings; they follow the ones above.
        /// </summary>
        HankakuKana = 256,
        ShiftJIS = 257,
        Kanji = 258,
        CS_ISO_8859_16 = 259,
        Unicode_BEBom = 260,
        Table1 = 261,
        Table2 = 262,
        LatinAlphabetNumbers = 263,
        CyrillicAlphabetNumbers = 264,
        Unicode = 265
    }
}
