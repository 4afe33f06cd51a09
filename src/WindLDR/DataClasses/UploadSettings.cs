using WindLDR.CommonInterfaces;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses
{
    /// <summary>
    /// What an upload from the controller reads: the transfer mode, the file to upload to,
    /// the upload type and whether user web pages and comments come along.
    /// </summary>
    public class UploadSettings : IUploadSettings
    {
        public int TransferMode { get; set; }

        public string UploadFileName { get; set; }

        public int UploadType { get; set; }

        public bool UploadUserWebPages { get; set; }

        public bool IsCommentDownloadFile { get; set; }

        public ENUM_WEBPAGE_TARGET_DRIVE WebPagesTargetDrive { get; set; }
    }
}
