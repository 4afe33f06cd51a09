namespace CommonClasses
{
    /// <summary>
    /// Bit tests on the flag bytes of the settings.
    /// </summary>
    public static class ByteExtensions
    {
        /// <summary>
        /// Whether bit bitNumber (0 = least significant) of value is set.
        /// </summary>
        public static bool IsBitOn(this byte value, int bitNumber)
        {
            return ((value >> bitNumber) & 0x01) != 0;
        }
    }
}
