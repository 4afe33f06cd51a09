namespace FBDPropertySheetManager
{
    /// <summary>
    /// Named numbers the property sheets use for indexes, offsets and "none" markers.
    /// </summary>
    public static class NumericConstants
    {
        public const int MINUSONE = -1;
        public const int ZERO = 0;
        public const int ONE = 1;
        public const int TWO = 2;
        public const int THREE = 3;
        public const int FOUR = 4;
        public const int TEN = 10;
    }
}
