namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// Values shared by the function area setting conversions.
    /// </summary>
    public static class UQFUtilities
    {
        /// <summary>
        /// A 16-bit setting that is not set, e.g. both ends of a keep/clear operand range with no
        /// range designated (shown as "all clear").
        /// </summary>
        public const ushort DontCare16BitValue = 0xFFFF;
    }
}
