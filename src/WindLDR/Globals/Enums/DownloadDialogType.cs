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
        FlashROMWrite,
        /// <summary>
        /// Download that starts the controller even when it reported an error, the program recovered
        /// from an SD card, and downloads made while connected for monitoring.
        /// </summary>
        DownloadThenStartEvenOnError,
        RecoverFromSDCard,
        DOWNLOAD_WITH_CONNECTED_MODE,
        ALLMON_DOWNLOAD
    }

    /// <summary>
    /// How the download dialog sends the program, as WINDLDR.ini's "Download To Plc" holds it.
    /// </summary>
    public enum ProgramTransferMode
    {
        Ascii = 0,
        Binary = 1
    }
}

namespace WindLDR.Globals.Enums
{
    /// <summary>
    /// How a system program download of one module, or a program part write, ended.
    /// </summary>
    public enum DownloadResult
    {
        Success,
        Fail,
        Cancel,
        PartialWriteCompleted,
        PartialWriteCancel
    }
}
