namespace WindLDR.GlobalPropertySheetManager
{
    /// <summary>
    /// Numbers the property sheets use for operand columns, numeric ranges and the sort level of
    /// the symbols they register.
    /// </summary>
    public static class Constants
    {
        public const int C_ONE = 1;
        public const int C_TWO = 2;
        public const int C_FOUR = 4;
        public const int MIN_RANGE_0 = 0;
        public const int MAX_RANGE_63 = 63;
        public const int MAX_RANGE_127 = 127;

        /// <summary>
        /// Sort level passed to ITagProvider.AddNewSymbol for a symbol the sheet registers.
        /// </summary>
        public const byte PRIMARY_LEVEL = 1;

        /// <summary>
        /// Separates a property's name from its row index, as in "TagName_1".
        /// </summary>
        public const char cUnderscore = '_';
    }
}
