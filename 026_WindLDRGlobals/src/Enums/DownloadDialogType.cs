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
        TestWriteProgram,
        /// <summary>
        /// Download that stops the controller first, that stops it and runs it again afterwards,
        /// that happens while it runs, and the write of the program to flash ROM only (no comments).
        /// </summary>
        DownloadWithStop,
        DownloadWithStopAndRun,
        DownloadIfRunning,
        FlashROMWrite
    }
}
