namespace WindLDR.DataClasses.Online
{
    /// <summary>
    /// Memory area type byte that opens a section of the comment data. COMMENT opens the tag name
    /// and comment table (the section CommentDownloadData reads back as TagNameCommentSectionV6).
    /// </summary>
    public enum MemoryAreaTypes : byte
    {
        COMMENT = 6
    }
}
