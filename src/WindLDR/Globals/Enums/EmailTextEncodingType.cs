namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// None is 0, so text is not encoded unless Base64 is chosen.
    /// </summary>
    public enum EmailTextEncodingType
    {
        None,
        Base64,
        /// <summary>
        /// UTF-16 text (bit 1 of the controller's e-mail text setting byte).
        /// </summary>
        UTF_16 = 256
    }
}
