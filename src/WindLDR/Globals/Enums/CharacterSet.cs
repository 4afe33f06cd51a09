namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// The values are implicit, from European as 0 to Cyrillic as 3.
    /// </summary>
    public enum CharacterSet
    {
         /// <summary>
         /// This is used as is in WindLDR, if we want to 
         /// change in future some changes have to be done .
         /// Ensure that no whare else it is used.
         /// </summary>
        European,
        Japanese,
        Chinese,
        Cyrillic
    }
}
