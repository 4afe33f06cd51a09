namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Coil types of the contact elements, in the numbering of GlobalFunctions.GetCoilTypeFromCursorID:
    /// LOD (cursor 1005) 1001 and LODN (cursor 1006) 1002. Constants, because callers compare them
    /// with int coil types directly.
    /// </summary>
    public static class CoilType
    {
        public const int NORMALLY_OPEN_COIL = 1001;
        public const int NORMALLY_CLOSED_COIL = 1002;
        /// <summary>
        /// The word boolean instructions ANDW, ORW and XORW (instruction IDs 1066 to 1068).
        /// </summary>
        public const int WAND = 1066;
        public const int WOR = 1067;
        public const int WXOR = 1068;
        /// <summary>
        /// The bit shift instruction that shifts left through the carry (instruction ID 1312; 1313 shifts right).
        /// </summary>
        public const int LeftShiftRegisterWithExt = 1312;
    }
}
