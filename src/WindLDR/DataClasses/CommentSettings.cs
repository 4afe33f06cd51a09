namespace WindLDR.DataClasses
{
    /// <summary>
    /// Kinds of comment data that a program downloads with its code: the index of each kind's
    /// download setting, computed size and upload flag in <see cref="CommentDownloadData"/>
    /// (index 14 is the overall "download comments" setting). A kind's size has its own name
    /// (…CompILEonly) where it differs from the setting's name; both name the same index.
    /// </summary>
    public enum CommentSettings
    {
        VariableNameAndComment = 0,
        WriteVariableAsRegisterTable = 1,
        RungCommentUnit = 2,
        RungCommentCompILEonly = 2,
        CustomMonitorParameter = 3,
        SourceFileName = 4,
        BookMarkComment = 5,
        RungCommentFormats = 6,
        RemoteHostIPAddressComment = 7,
        E_MailAddressBookComment = 8,
        CommentBlock = 9,
        RecipeBlocksInfo = 10,
        RescipeComment = 10,
        EthernetIPComments = 11,
        EtherNetIPCommentCompILEonly = 11,
        EDSFilesData = 12,
        EDSFilesCompILEonly = 12,
        ProjectPassword = 13
    }
}
