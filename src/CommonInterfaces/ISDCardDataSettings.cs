/*
 * Records the state of a file operation on a directory: the folder and file entries listed,
 * success and failure counts with their name lists, an upload/delete count with its names, and
 * ignored files.
 */
using System.Collections.Generic;

namespace CommonInterfaces
{
    public interface ISDCardDataSettings
    {
        string DirectoryPath { get; set; }
        List<IFileSystemInformation> ListFoldersFiles { get; set; }
        int FileSucessCount { get; set; }
        int FileFailedCount { get; set; }
        List<string> ListFailedFolderFiles { get; set; }
        List<string> ListOfSucessFolderFiles { get; set; }
        int UploadDeleteFileCount { get; set; }
        List<string> UploadDeleteFileList { get; set; }
        List<string> ListOfIgnoredFiles { get; set; }
    }
}
