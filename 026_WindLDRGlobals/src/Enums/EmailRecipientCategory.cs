namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Direct is 0 and is the default.
    /// </summary>
    public enum EmailRecipientCategory
    {
        Direct,
        Group,
        DataRegister
    }
}
