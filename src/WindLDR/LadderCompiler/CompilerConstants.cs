namespace WindLDR.LadderCompiler
{
    /// <summary>
    /// Numbers the compiler names instead of writing them as literals.
    /// </summary>
    public static class CommonConstants
    {
        public const int NUMBER_MINUS_ONE = -1;
        public const int NUMBER_ZERO = 0;
        public const int NUMBER_ONE = 1;
        public const int NUMBER_TWO = 2;
        public const int NUMBER_THREE = 3;
        public const int NUMBER_FOUR = 4;
        public const int NUMBER_FIVE = 5;
        public const int NUMBER_SIX = 6;
        public const int NUMBER_TEN = 10;
        public const int NUMBER_ELEVEN = 11;
        public const int NUMBER_TWELVE = 12;
        public const int NUMBER_THIRTEEN = 13;
        public const int NUMBER_SEVENTEEN = 17;
        public const int NUMBER_EIGHTEEN = 18;
        public const int NUMBER_NINETEEN = 19;
        public const int NUMBER_TWENTY = 20;
        public const int NUMBER_TWENTY_ONE = 21;
        public const int NUMBER_HUNDRED = 100;
    }

    /// <summary>
    /// Device texts the compiler uses when it rebuilds macro instructions from mnemonics: the
    /// prefixes of data registers and internal relays, and the first data register.
    /// </summary>
    public static class MacroConstants
    {
        public const string DATAREGISTERCHARSTRING = "D";
        public const string INTERNALSRELAYCHARSTRING = "M";
        public const string D0000 = "D0000";
    }
}
