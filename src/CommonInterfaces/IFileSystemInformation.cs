/*
 * Settable description of one file: its size in bytes, its name and name length, a text modified
 * date, its full path, and flags for delete and upload outcome.
 */
namespace CommonInterfaces
{
    public interface IFileSystemInformation
    {
        int FileSizeInBytes { get; set; }
        int FileNameLength { get; set; }
        string FileName { get; set; }
        string DateModified { get; set; }
        string FileFullPath { get; set; }
        bool FileDeletionSucess { get; set; }
        bool FileUploadSucess { get; set; }        
    }
}
