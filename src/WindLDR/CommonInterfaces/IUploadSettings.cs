/*
 * Describes an upload: transfer mode and type as ints, the file name, whether user web pages are
 * included and which drive they target, and a comment file flag.
 */
namespace WindLDR.CommonInterfaces
{
    using WindLDR.Globals.Enums;
    /// <summary>
    /// Interface of Upload Settings
    /// </summary>
    public interface IUploadSettings
    {
        int TransferMode{ get; set; }

        string UploadFileName{ get; set; }

        int UploadType{ get; set; }
        
        bool UploadUserWebPages { get; set; }

        bool IsCommentDownloadFile { get; set; }

        ENUM_WEBPAGE_TARGET_DRIVE WebPagesTargetDrive { get; set; }
    }
}
