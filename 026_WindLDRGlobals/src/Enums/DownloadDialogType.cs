namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// StandardDownload is 0 and is the default.
    /// </summary>
    public enum DownloadDialogType
    {
        StandardDownload,
        PartialProgramDownload,
        RunTimeProgramDownload,
        TestWriteProgram
    }
}
