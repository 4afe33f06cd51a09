namespace WindLDR.Serialization
{
    /// <summary>
    /// Versions of the exported subroutine file (SubroutineHeaderSerializer writes version 2).
    /// </summary>
    public static class SubroutineVersions
    {
        /// <summary>
        /// Version 2 adds the password protection of the subroutine to the header.
        /// </summary>
        public const int SUBROUTINE_VERSION_2 = 2;
    }
}
