namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Values shared by the settings conversions: 0xFFFF, written to both ends of a keep/clear
    /// range, marks that no range is set.
    /// </summary>
    public static class UQFUtilities
    {
        public const ushort DontCare16BitValue = 0xFFFF;
    }
}
