namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// Kinds of comment download data: the index of each kind's download setting, size and
    /// uploaded flag (15 slots; 14 is the overall download flag). Tag comments 0, remote host list
    /// 7, e-mail address book 8 and FBD text objects 9 are the indexes the program verify and the
    /// upload code use; the other kinds follow the order in which the comment data is generated.
    /// A "CompILEonly" name is the size slot of the kind whose setting has the other name.
    /// </summary>
    public enum CommentSettings
    {
        VariableNameAndComment = 0,
        WriteVariableAsRegisterTable = 1,
        SourceFileName = 2,
        RungCommentUnit = 3,
        RungCommentCompILEonly = RungCommentUnit,
        RungCommentFormats = 4,
        CustomMonitorParameter = 5,
        BookMarkComment = 6,
        RemoteHostIPAddressComment = 7,
        E_MailAddressBookComment = 8,
        CommentBlock = 9,
        RecipeBlocksInfo = 10,
        RescipeComment = RecipeBlocksInfo,
        EthernetIPComments = 11,
        EtherNetIPCommentCompILEonly = EthernetIPComments,
        EDSFilesData = 12,
        EDSFilesCompILEonly = EDSFilesData,
        ProjectPassword = 13
    }
}
