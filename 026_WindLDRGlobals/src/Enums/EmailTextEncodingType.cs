namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// None is 0, so text is not encoded unless Base64 is chosen.
    /// </summary>
    public enum EmailTextEncodingType
    {
        None,
        Base64
    }
}
