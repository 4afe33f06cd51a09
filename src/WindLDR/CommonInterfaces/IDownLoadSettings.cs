/*
 * Download options: automatic download, automatic start and stop around it, keeping outputs during
 * stop, file name, type and transfer mode, scenario, which parts and target to send, and raw byte
 * payloads.
 */
using WindLDR.Globals.Enums;

namespace WindLDR.CommonInterfaces
{
    public interface IDownLoadSettings
    {
        bool AutoDownload { get; set; }
        bool IsCommentDownloadFile { get; set; }        
        bool AutoStartAfterDownload { get; set; }
        bool AutoStopBeforeDownload { get; set; }
        bool KeepOutputDuringStop { get; set; }
        string DownloadFileName { get; set; }
        /// <summary>
        /// DownLoadType, TransferMode and TargetToDownload are plain ints, so this contract sets no
        /// range on them.
        /// </summary>
        int DownLoadType { get; set; }
        int TransferMode { get; set; }

        DownloadDialogType DownloadScenario { get; set; }
        bool DownloadUserWebPages { get; set; }
        bool DownloadUserProgram { get; set; }
        int TargetToDownload { get; set; }
        bool IsDownloadedWebPageEditorFiles { get; set; }

        byte[] DownloadObfuscatedCODData { get; set; }
        byte[] DownloadObfuscatedCMTData { get; set; }
    }
}
