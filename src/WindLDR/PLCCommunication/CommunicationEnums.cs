namespace WindLDR.PLCCommunication
{
    /// <summary>
    /// DTR/RTS control of a serial port (DCB bits 4-5 and 12-13).
    /// </summary>
    public enum PinState
    {
        IsEnabled = 1
    }

    /// <summary>
    /// Protection of the user program: the digit at offset 2 of the operating status.
    /// The names of the different controller families share the digits.
    /// </summary>
    public enum ProtectType
    {
        Unprotected = 0,
        Program_ProtectYes_ReleaseYes = 1,
        ProtectOnRead = 2,
        MONITOR_PROTECT = 2,
        Program_ProtectYes_ReleaseNo = 2,
        ProtectOnReadWrite = 3,
        COMPLETE_PROTECT = 3,
        ERROR_MONITOR_PROTECT = 6,
        ERROR_COMPLETE_PROTECT = 7
    }

    /// <summary>
    /// Direction of a transfer request.
    /// </summary>
    public enum Request
    {
        Read = 'R',
        Write = 'W'
    }

    /// <summary>
    /// Exit code of NetworkAdapterConfig.exe.
    /// </summary>
    public enum NetworkAdapterConfigResult
    {
        Success = 0,
        Failure = 1,
        ArgumentError = 2,
        ConnectionError = 3
    }

    /// <summary>
    /// First byte of a frame.
    /// </summary>
    public enum PacketType
    {
        Enquire = 0x05,
        Acknowledge = 0x06
    }

    /// <summary>
    /// Byte 3 of a request: the continuation digit ('0' single frame, '1' transfer request) and the
    /// command letters that follow it.
    /// </summary>
    public enum Commands
    {
        OneOperandRead = '0',
        OneOperandWrite = '0',
        ProgramTransferRequest = '0',
        LargeFileTransfer = '1',
        PartialDownload = 'W'
    }

    /// <summary>
    /// Request letter after the continuation digit.
    /// </summary>
    public enum PollType
    {
        Poll = 'R'
    }

    /// <summary>
    /// Command and operand letters of the maintenance frames.
    /// </summary>
    public enum Characters
    {
        Read = 'R',
        Write = 'W',
        HScanTimeValue1 = 'K',
        PLCFirmwareVersion = 'N',
        AddressStartingUserProgramProtect = 'V',
        PartialProgDownloadModuleSelect = 'P',
        TransferOption2 = 'P',
        TransferOption3 = 'C',
        Clear_C_Code = 'C',
        Clear_E_Code = 'E',
        Clear_I_Code = 'I',
        Clear_T_Code = 'T',
        Clear_Z_Code = 'Z'
    }

    /// <summary>
    /// Transfer mode of an upload (IUploadSettings.TransferMode).
    /// </summary>
    public enum EnumTransferMode
    {
        BinaryCode = 0,
        ASCII = 1
    }

    /// <summary>
    /// Transfer mode of a download (IDownLoadSettings.TransferMode).
    /// </summary>
    public static class TransferModes
    {
        public const int MaintenanceMode = (int)EnumTransferMode.BinaryCode;
        public const int UploadAndDownloadMode = (int)EnumTransferMode.ASCII;
    }
}
