/*
 * Packs a folder into a single gzip-compressed archive using its own container format, and unpacks
 * it again. Compression first joins every file into a temporary file: each file gets a header line
 * "index,relativePath,,length", then its bytes, then a newline. That file is then gzipped and
 * deleted. Extraction inflates the archive back into a temporary file and walks the header lines,
 * copying each payload to its relative path under the destination. Static helpers write and read a
 * password record in a ".sec" file, which travels inside the archive as an ordinary entry.
 * ZipResult carries paths, sizes and entries back to callers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.IO;
using System.IO.Compression;
using WindLDR;
using WindLDR.Globals.Functions;

namespace WindLDR.Globals
{
    /// <summary>
    /// Plain holder that the compress and extract methods fill in step by step. Members that a run
    /// never touches keep their defaults, so FileList stays null and FileCount stays 0 when no
    /// entry was handled.
    /// </summary>
    public class ZipResult
    {
        /// <summary>
        /// Entries appear in archive order. FileCount, not the array length, tells how many slots
        /// actually hold an entry after compression.
        /// </summary>
        private ZippedFile[] fileList;
        private int filecount;
        private long tempFileSize;
        private long zipFileSize;
        /// <summary>
        /// Whole-number percentage of the uncompressed size saved by compression, as computed by
        /// GetCompressionPercent.
        /// </summary>
        private int compressionPercent;
        private string tempFileName;
        private string zipFileName;
        /// <summary>
        /// Becomes true only after File.Delete has returned without throwing.
        /// </summary>
        private bool tempFileDeleted;

        public ZipResult()	{}
        public ZippedFile[] FileList
        {
            get{return fileList;}
            set{fileList = value;}
        }
        public int FileCount
        {
            get{return filecount;}
            set{filecount = value;}
        }
        public long TempFileSize
        {
            get{return tempFileSize;}
            set{tempFileSize = value;}
        }
        public long ZipFileSize
        {
            get{return zipFileSize;}
            set{zipFileSize = value;}
        }
        public int CompressionPercent
        {
            get{return compressionPercent;}
            set{compressionPercent = value;}
        }
        public string TempFilePath
        {
            get{return tempFileName;}
            set{tempFileName = value;}
        }
        public string ZipFilePath
        {
            get{return zipFileName;}
            set{zipFileName = value;}
        }
        public bool IsTempFileDeleted
        {
            get{return tempFileDeleted;}
            set{tempFileDeleted = value;}
        }
    }
    //This class is to compress multiple files to one zip file.

    public class ArchiveManager
    {
        /// <summary>
        /// Only stored and returned by its property; no method in this class reads it.
        /// </summary>
        private string workingDirectoryPath = string.Empty;
        /// <summary>
        /// Set during extraction to the file name, without extension, of the last restored entry
        /// whose local path contains ".pjw". It stays empty until such an entry is seen.
        /// </summary>
        private string sysFileName = string.Empty;

        public ArchiveManager()
        {
        }
        public string WorkingDirectoryPath
        {
            get { return workingDirectoryPath; }
            set { workingDirectoryPath = value; }
        }

        public string SysFileName
        {
            get { return sysFileName; }
        }

        /// <summary>
        /// Compress a single folder to .pjw file.
        /// </summary>
        /// <param name="sourceFolder">Full path of source folder.</param>
        /// <param name="destinationFolder">Full path of destination folder.</param>
        /// <param name="zipFileName">Zip file name.</param>
        /// <returns>Zip result object containing required result.</returns>
        public ZipResult CompressFolder(string sourceFolder, string destinationFolder, string zipFileName)
        {
            // Searches sourceFolder and all of its subfolders. The base folder for relative entry
            // paths is sourceFolder itself.
            return CompressFolder(sourceFolder, "*.*", SearchOption.AllDirectories, destinationFolder, zipFileName, true);
        }

        /// <summary>
        /// To decompress/extract files from zip file
        /// </summary>
        /// <param name="sourceFolder">Full path of source folder.</param>
        /// <param name="destinationFolder">Full path of destination folder.</param>
        /// <param name="zipFileName">Zip file name.</param>
        /// <returns>Zip result object containing required result.</returns>
        public ZipResult DecompressFiles(string sourceFolder, string destinationFolder, string zipFileName)
        {
            // Passes true so the intermediate temporary file is deleted once extraction finishes.
            return DecompressFiles(sourceFolder, destinationFolder, zipFileName, true);
        }
     
        /// <summary>
        /// Creates a hidden subfolder under the given path, named "~" followed by a timestamp
        /// formatted down to ten-thousandths of a second, and returns its full path.
        /// </summary>
        public string CreateWorkingDirectory(String applicationDirectoryPath)
        {
            Object o = applicationDirectoryPath.ToString();
            string dirPath;
            // Directory.CreateDirectory returns the existing folder when one with the same name is
            // already there, so a repeated timestamp reuses that folder instead of failing.
            DirectoryInfo dirInfo = Directory.CreateDirectory(o + Path.DirectorySeparatorChar.ToString() + "~" + System.DateTime.Now.ToString("yyMMddhhmmssffff"));
            dirInfo.Attributes = FileAttributes.Hidden;
            dirPath = dirInfo.FullName;
            try
            {
                if (!dirPath.Equals(string.Empty))
                {
                    if (!Directory.Exists(dirPath))
                    {
                    }
                }
            }
            catch
            {
                return string.Empty;
            }

            return dirPath;
        }

        /// <summary>
        /// Copies only the top-level ".pjw" files of sourceFolder into destinationFolder,
        /// overwriting files of the same name. Any I/O error returns false, and files copied before
        /// the error remain in place.
        /// </summary>
        public bool CopyFiles(string sourceFolder, string destinationFolder, string projectFileName)
        {
            try
            {
                foreach (string file in Directory.GetFiles(sourceFolder))
                {
                    // The comparison ignores case, so ".PJW" and ".Pjw" files are copied too.
                    if(Path.GetExtension(file).Equals(".pjw", StringComparison.InvariantCultureIgnoreCase))
                    {
                        File.Copy(file, destinationFolder + Path.DirectorySeparatorChar + Path.GetFileName(file), true);
                    }
                }
            }
            catch (Exception )
            {
                
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the password record that LoadProjectPassword and GetProjectPassword parse: a
        /// 2-byte flag (1 when a password is set, 0 when not), a 2-byte length, then the encrypted
        /// bytes. The record is read back with BitConverter and BinaryReader.
        /// </summary>
        public static void SaveProjectPassword(string projectname, string password)
        {
            // The folder path and name are joined without a separator, so
            // ProjectTemporaryFolderPath has to end with one. FileMode.Create replaces any earlier
            // record for the same project.
            using (FileStream fs = new FileStream(GlobalFunctions.ProjectTemporaryFolderPath + projectname + ".sec", FileMode.Create))
            {
                if (string.IsNullOrEmpty(password))
                {
                    // An empty password gives a four-byte record: flag 0, length 0 and no payload.
                    fs.Write(BitConverter.GetBytes((ushort)0), 0, 2);
                    fs.Write(BitConverter.GetBytes((ushort)0), 0, 2);
                }
                else
                {
                    var passwordEncrypted = GlobalFunctions.EncryptString(password);
                    fs.Write(BitConverter.GetBytes((ushort)1), 0, 2);
                    // The length is stored as a ushort, so the encrypted block must be shorter
                    // than 65536 bytes for the stored length to describe what follows.
                    fs.Write(BitConverter.GetBytes((ushort)passwordEncrypted.Length), 0, 2);
                    fs.Write(passwordEncrypted, 0, passwordEncrypted.Length);
                }
            }
        }

        /// <summary>
        /// Reads the first ".sec" file found in the project temporary folder, whichever project it
        /// was saved for, and returns the decrypted password. No file, a flag other than 1, a zero
        /// length or any exception all give an empty string.
        /// </summary>
        public static string LoadProjectPassword()
        {
            try
            {
                string[] files = Directory.GetFiles(GlobalFunctions.ProjectTemporaryFolderPath, "*.sec");
                if (files.Length == 0) return string.Empty;
                using (FileStream fs = new FileStream(files[0], FileMode.Open))
                {
                    using (BinaryReader br = new BinaryReader(fs))
                    {
                        // The flag written by SaveProjectPassword; only 1 means a length and
                        // encrypted bytes follow.
                        ushort version = br.ReadUInt16();
                        if (version == 1)
                        {
                            ushort blockSize = br.ReadUInt16();
                            if (blockSize == 0) return string.Empty;
                            return GlobalFunctions.DecryptString(br.ReadBytes(blockSize));
                        }
                        else
                            return string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Removes only the first ".sec" file in the folder listing and swallows every error, so
        /// callers cannot tell whether anything was deleted.
        /// </summary>
        public static void DeletePasswordFile()
        {

            try
            {
                string[] files = Directory.GetFiles(GlobalFunctions.ProjectTemporaryFolderPath, "*.sec");
                if (files.Length == 0) return;
                File.Delete(files[0]);

            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// Reports whether any ".sec" file is present. Exceptions from Directory.GetFiles, such as
        /// a missing folder, reach the caller.
        /// </summary>
        public static bool ExistsPasswordFile()
        {
            string[] files = Directory.GetFiles(GlobalFunctions.ProjectTemporaryFolderPath, "*.sec");
            return files.Length != 0;
        }


        /// <summary>
        /// Reads the password straight from a packed archive without extracting it. It inflates the
        /// gzip stream and walks the entries written by CreateTempFile, skipping payloads until it
        /// finds one whose path has the ".sec" extension. It then decodes that payload as the
        /// record SaveProjectPassword writes. The result is empty if no such entry exists, the flag
        /// is 0, or any read or parse fails.
        /// </summary>
        public static string GetProjectPassword(string pjwpath)
        {
            try
            {
                using (FileStream binaryFileStream = new FileStream(pjwpath, FileMode.Open))
                {
                    using (GZipStream unzippedFileStream = new GZipStream(binaryFileStream, CompressionMode.Decompress))
                    {
                        // Each pass handles one line: a header is parsed, then its payload is
                        // either skipped or decoded.
                        while (true)
                        {
                            List<byte> bytels = new List<byte>();
                            int b;
                            while (true)
                            {
                                b = unzippedFileStream.ReadByte();
                                // Reaching the end of the inflated data before a line feed means
                                // no ".sec" entry was found.
                                if (b == -1)
                                {
                                    return string.Empty;
                                }
                                else if (b == (byte)('\n'))
                                {
                                    break;
                                }
                                else
                                {
                                    bytels.Add((byte)b);
                                }
                            }
                            var txt = Encoding.UTF8.GetString(bytels.ToArray(), 0, bytels.Count);

                            // Header fields are index, relative path, an empty third field and the
                            // payload length. For example, "3,sub/a.sec,,12" gives n[1] =
                            // "sub/a.sec" and n[3] = "12".
                            string[] n = txt.Split(',');

                            // Lines with fewer than four comma-separated fields are not treated as
                            // headers, and the next line is read.
                            if (n.Length < 4)
                            {
                                continue;
                            }

                            // int.Parse throws on a non-numeric field, and the outer catch turns
                            // that into an empty string.
                            var l = int.Parse(n[3]);

                            // This comparison is case-sensitive, so only an entry ending exactly
                            // in ".sec" is decoded.
                            if (Path.GetExtension(n[1]) != ".sec")
                            {
                                // GZipStream.Read may return fewer bytes than requested, so the
                                // remaining count is reduced by what was actually read. Each
                                // request is capped at 4096 bytes; a 10000-byte payload takes
                                // requests of 4096, 4096 and 1808.
                                while (l > 0)
                                {
                                    var d = new byte[l > 4096 ? 4096 : l];
                                    l -= unzippedFileStream.Read(d, 0, d.Length);
                                }

                                // Consumes the newline that CreateTempFile writes after every
                                // payload, so the next read starts at a header.
                                unzippedFileStream.ReadByte();
                                continue;
                            }

                            byte[] payLoad = new byte[l];

                            unzippedFileStream.Read(payLoad, 0, payLoad.Length);


                            // Payload layout: bytes 0-1 hold the flag, bytes 2-3 the length, and
                            // the encrypted password follows. Flag 0 means no password was saved.
                            if (BitConverter.ToUInt16(payLoad, 0) == 0)
                            {
                                return string.Empty;
                            }

                            var passlength = BitConverter.ToUInt16(payLoad, 2);
                            // Takes exactly the recorded number of bytes after the 4-byte prefix
                            // before decrypting.
                            return GlobalFunctions.DecryptString(payLoad.Skip(4).Take(passlength).ToArray());

                        }

                    }
                }
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Compress all files in zip file.
        /// </summary>
        /// <param name="sourceFolder">Full path of source folder.</param>
        /// <param name="searchPattern">All files.</param>
        /// <param name="searchOption">Recursive option.</param>
        /// <param name="destinationFolder">Full path of destination folder</param>
        /// <param name="zipFileName">Zip file name</param>
        /// <param name="deleteTempFile">True to delete temporary file.</param>
        /// <returns>Returns zip result object containg required result.</returns>
        private ZipResult CompressFolder(string sourceFolder, string searchPattern, SearchOption searchOption, string destinationFolder, string zipFileName, bool deleteTempFile)
        {
            // Collects the files of sourceFolder, including subfolders when searchOption is
            // AllDirectories. The folder becomes the base that is cut from each path to form
            // relative entry names.
            DirectoryInfo sourceFolderInfo = new DirectoryInfo(sourceFolder);
            FileInfo[] fileList = sourceFolderInfo.GetFiles(@"*.*", searchOption);
            return CompressFolder(fileList, sourceFolder, destinationFolder, zipFileName, deleteTempFile);
        }

        /// <summary>
        /// Compress all files in zip file
        /// </summary>
        /// <param name="fileListForDir">File array.</param>
        /// <param name="baseFolder">Source folder.</param>
        /// <param name="destinationFolder">Destination folder.</param>
        /// <param name="zipFileName">Name of the zipped file.</param>
        /// <returns>Returns zip result object containg required result.</returns>
        private ZipResult CompressFolder(FileInfo[] fileListForDir, string baseFolder, string destinationFolder, string zipFileName)
        {
            // Convenience overload that always passes true for deleting the temporary file.
            return CompressFolder(fileListForDir, baseFolder, destinationFolder, zipFileName, true);
        }

        /// <summary>
        /// Compress all file.
        /// </summary>
        /// <param name="fileListForDir">File array.</param>
        /// <param name="baseFolder">Source folder.</param>
        /// <param name="destinationFolder">Destination folder.</param>
        /// <param name="zipFileName">Name of the zipped file.</param>
        /// <param name="deleteTempFolder">True to delete temporary file.</param>
        /// <returns>Returns zip result object containg required result.</returns>
        private ZipResult CompressFolder(FileInfo[] fileListForDir, string baseFolder, string destinationFolder, string zipFileName, bool deleteTempFolder)
        {
            // Works in two stages. Files are first packed into a ".tmp" file in the destination
            // folder, then that file is gzipped to destinationFolder plus zipFileName. With a null
            // or empty list nothing is written, and the result holds only the two paths. For a
            // non-empty list the temporary file is always deleted at the end.
            ZipResult result = new ZipResult();
            baseFolder = GlobalFunctions.AppendDirectorySeparator(baseFolder);
            destinationFolder = GlobalFunctions.AppendDirectorySeparator(destinationFolder);
            // For zipFileName "Proj.pjw" the temporary file is "Proj.tmp" in the destination
            // folder. A file of that name already there is overwritten.
            String tempFileFullPath = destinationFolder + Path.GetFileNameWithoutExtension(zipFileName) + ".tmp";
            string zipFileFullPath = destinationFolder + zipFileName;

            result.TempFilePath = tempFileFullPath;
            result.ZipFilePath = zipFileFullPath;

            if (fileListForDir != null && fileListForDir.Length > 0)
            {
                CreateTempFile(fileListForDir, baseFolder, tempFileFullPath, result);

                // CreateTempFile sets FileCount to the number of entries written. If every file
                // was skipped, no archive is created, but the temporary file is still deleted
                // below.
                if (result.FileCount > 0)
                    CreateZipFile(tempFileFullPath, zipFileFullPath, result);

                try
                {
                    File.Delete(tempFileFullPath);
                    result.IsTempFileDeleted = true;
                }
                catch (Exception exp)
                {
                    throw exp;
                }
            }
            return result;
        }

        /// <summary>
        /// Gzips the whole temporary file to the archive path, replacing any existing file. It then
        /// records the archive size and the compression percentage. The GZipStream is opened with
        /// leaveOpen so its file stream stays open and can be closed separately in finally.
        /// </summary>
        private void CreateZipFile(string tempFilePath, string zipFilePath, ZipResult zipResult)
        {
            FileStream zipFileStream = null;
            FileStream tempFileStream = null;
            GZipStream zippedFileStream = null;

            try
            {
                zipFileStream = new FileStream(zipFilePath, FileMode.Create, FileAccess.Write, FileShare.None);
                zippedFileStream = new GZipStream(zipFileStream, CompressionMode.Compress, true);
                tempFileStream = new FileStream(tempFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                WriteFile(tempFileStream, zippedFileStream);
                tempFileStream.Close();
                tempFileStream = null;
                zipResult.ZipFileSize = zipFileStream.Length;

                // The uncompressed size used here is the TempFileSize value accumulated by
                // CreateTempFile.
                zipResult.CompressionPercent = this.GetCompressionPercent(zipResult.TempFileSize, zipResult.ZipFileSize);
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                // The gzip stream is closed before its file stream so that its remaining
                // compressed data is written into the file first.
                if (zippedFileStream != null)
                {
                    zippedFileStream.Close();
                    zippedFileStream = null;
                }
                if (zipFileStream != null)
                {
                    zipFileStream.Close();
                    zipFileStream = null;
                }
                if (tempFileStream != null)
                {
                    tempFileStream.Close();
                    tempFileStream = null;
                }
            }
        }

        /// <summary>
        /// Writes every file except ".tmp" files, in array order, into one uncompressed stream.
        /// Each entry is a UTF-8 header line "index,relativePath,,length\n", then the file's bytes,
        /// then one line feed. Indexes start at 0 and count only written files. Any failure is
        /// rethrown after the open streams are closed, leaving a partial temporary file behind.
        /// </summary>
        private void CreateTempFile(FileInfo[] fileListForDir, string baseFolder, string tempFileFullPath, ZipResult zipResult)
        {
            byte[] lineBytes;
            string line = null, bufferString, fileIndex, fileName;
            int index = 0;

            string localFilePath = null;
            string relativeFilePath = null;
            ZippedFile zipFile;

            FileStream tempFileStream = null;
            FileStream sourceFileStream = null;

            if (fileListForDir != null && fileListForDir.Length > 0)
            {
                try
                {
                    zipResult.FileList = new ZippedFile[fileListForDir.Length]; //it might containt  some empty object in the end
                    string temFolder = string.Empty;
                    // GetFolder keeps the trailing separator; "C:\out\Proj.tmp" gives "C:\out\".
                    temFolder = GetFolder(tempFileFullPath);

                    if (!Directory.Exists(temFolder))
                    {
                        // GetFolder on a path that already ends with a separator returns it
                        // unchanged, so this creates the temporary file's own folder.
                        Directory.CreateDirectory(GetFolder(temFolder));
                    }

                    tempFileStream = new FileStream(tempFileFullPath, FileMode.Create, FileAccess.Write, FileShare.None);
                    foreach (FileInfo file in fileListForDir)
                    {
                        // Upper-casing makes ".tmp", ".TMP" and ".Tmp" all excluded, which also
                        // keeps a temporary file lying in the source tree out of the archive.
                        if (!Path.GetExtension(file.FullName).ToUpperInvariant().Equals(".TMP"))
                        {
                            try
                            {
                                zipFile = new ZippedFile();
                                zipFile.Index = index;
                                //Get Local file path
                                localFilePath = file.FullName;
                                //Get relative file path
                                relativeFilePath = localFilePath.Replace(baseFolder, string.Empty);
                                // The relative path is the full path with every occurrence of the
                                // base folder text removed, then with separators turned into
                                // forward slashes. Base "C:\p\" and file "C:\p\sub\a.txt" give
                                // "sub/a.txt".
                                relativeFilePath = relativeFilePath.Replace(Path.DirectorySeparatorChar.ToString(), "/");
                                sourceFileStream = new FileStream(localFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                                zipFile.LocalPath = localFilePath;
                                zipFile.RelativePath = relativeFilePath;
                                // The cast to int limits this field to lengths below 2 GB. The
                                // header line itself uses the full long length.
                                zipFile.Length = (int)sourceFileStream.Length;

                                fileIndex = index.ToString();
                                fileName = relativeFilePath;
                                // line is still null here, so the third field is empty. A 120-byte
                                // file at index 0 gives "0,sub/a.txt,,120\n".
                                bufferString = fileIndex + "," + fileName + "," +
                                                line + "," +
                                                sourceFileStream.Length.ToString() + "\n";
                                lineBytes = Encoding.UTF8.GetBytes(bufferString);

                                tempFileStream.Write(lineBytes, 0, lineBytes.Length);


                                // With no length given, WriteFile copies inFile.Length bytes, so
                                // the payload matches the length written in the header.
                                this.WriteFile(sourceFileStream, tempFileStream);
                                sourceFileStream.Close();
                                sourceFileStream = null;

                                //Add ascii 10 for end of line
                                tempFileStream.WriteByte(10);
                                zipFile.AddedToTempFile = true;
                                // The index advances only after a file is fully written, so header
                                // indexes and FileList slots stay contiguous.
                                zipResult.FileList[index] = zipFile;
                                index = index + 1;
                            }
                            catch (Exception exp)
                            {
                                throw exp;
                            }
                            finally
                            {
                                if (sourceFileStream != null)
                                {
                                    sourceFileStream.Close();
                                    sourceFileStream = null;
                                }
                            }
                            if (tempFileStream != null)
                                zipResult.TempFileSize = zipResult.TempFileSize + tempFileStream.Length;
                        }
                    }
                }
                catch (Exception exp)
                {
                    throw exp;
                }
                finally
                {
                    if (tempFileStream != null)
                    {
                        tempFileStream.Close();
                        tempFileStream = null;
                    }
                }
            }
            // Set even when the list was empty, in which case it is 0.
            zipResult.FileCount = index;
        }

        /// <summary>
        /// Extract files from zip file for local drive.
        /// </summary>
        /// <param name="sourceFilePath">Source file folder.</param>
        /// <param name="destinationFolder">Destination folder.</param>
        /// <param name="zipFileName">Zip file name.</param>
        /// <param name="deleteTempFile">True to delete temporary file.</param>
        /// <returns>Returns zip result object containg required result.</returns>
        private ZipResult DecompressFiles(string sourceFilePath, string destinationFolder, string zipFileName, bool deleteTempFile)
        {
            // Reverses CompressFolder. The archive at sourceFilePath plus zipFileName is inflated
            // to a temporary file in destinationFolder. Each header line is then parsed by
            // ZippedFile.GetGZippedFile, and its payload is copied to destinationFolder plus the
            // entry's relative path. Zero-length entries and entries resolving outside
            // destinationFolder are not written. Errors while reading are swallowed, so the result
            // lists only entries restored before a failure.
            ZipResult result = new ZipResult();
            sourceFilePath = GlobalFunctions.AppendDirectorySeparator(sourceFilePath);
            destinationFolder = GlobalFunctions.AppendDirectorySeparator(destinationFolder);

            #region Filepath
            // Unlike compression, ".tmp" is appended to the full archive name: "Proj.pjw" gives
            // "Proj.pjw.tmp".
            string tempFileFullPath = destinationFolder + zipFileName + ".tmp";
            string zipFileFullPath = sourceFilePath + zipFileName;
            #endregion
            result.TempFilePath = tempFileFullPath;
            result.ZipFilePath = zipFileFullPath;

            byte[] lineBytes = new byte[] { };
            string line = string.Empty;
            string[] splitLine = null;

            string localFilePath = null;
            string existingFileName = null;
            string newFileName = null;

            string localFolder = string.Empty;
            ZippedFile zipFile = null;

            FileStream tempFileStream = null;

            ArrayList fileListArray = new ArrayList();
            try
            {
                if (!Directory.Exists(destinationFolder))
                {
                    Directory.CreateDirectory(destinationFolder);
                }

                // Returns the inflated temporary file reopened for reading at position 0, with
                // TempFileSize and ZipFileSize already filled in.
                tempFileStream = UnzipToTempFile(zipFileFullPath, tempFileFullPath, result);

                if (tempFileStream != null)
                {
                    while (tempFileStream.Position != tempFileStream.Length)
                    {
                        line = null;
                        // Skips empty lines, including the line feed that follows each payload,
                        // until a header is read or the stream ends.
                        while (string.IsNullOrEmpty(line) && tempFileStream.Position != tempFileStream.Length)
                        {
                            line = ReadLine(tempFileStream);
                        }

                        if (!string.IsNullOrEmpty(line))
                        {
                            zipFile = ZippedFile.GetGZippedFile(line);

                            if (zipFile != null)
                            {
                                // A zero-length entry has no payload bytes, so nothing needs to be
                                // skipped; its trailing line feed is read as an empty line next
                                // time round.
                                if (zipFile.Length > 0)
                                {
                                    localFilePath = destinationFolder + zipFile.RelativePath;
                                    // An entry whose relative path climbs out of the destination,
                                    // such as "../x", is skipped by seeking past its payload so
                                    // the next header is still found.
                                    if (!IsPathInFolder(destinationFolder, localFilePath))
                                    {
                                        tempFileStream.Seek(zipFile.Length, SeekOrigin.Current);
                                        continue;
                                    }

                                    fileListArray.Add(zipFile);

                                    localFolder = GetFolder(localFilePath);

                                    if (!Directory.Exists(localFolder))
                                    {
                                        Directory.CreateDirectory(localFolder);
                                    }

                                    zipFile.LocalPath = localFilePath;

                                    // Copies exactly zipFile.Length bytes from the current
                                    // position, leaving the stream at the line feed after the
                                    // payload.
                                    this.WriteFile(tempFileStream, zipFile.Length, localFilePath);

                                    zipFile.IsRestored = true;

                                    // This is a substring match on the whole path, so a folder or
                                    // name containing ".pjw" also updates sysFileName. The last
                                    // such entry wins.
                                    if (zipFile.LocalPath.Contains(".pjw"))
                                    {
                                        sysFileName = System.IO.Path.GetFileNameWithoutExtension(zipFile.LocalPath);
                                    }
                                }
                            }
                        }
                    }

                    // FileList stays null when no entry was restored.
                    if (fileListArray.Count > 0)
                        result.FileList = new ZippedFile[fileListArray.Count];

                    for (int i = 0; i < fileListArray.Count; i++)
                    {
                        result.FileList[i] = (ZippedFile)fileListArray[i];
                    }
                }
            }
            catch (Exception exp)
            {
            }
            finally
            {
                if (tempFileStream != null)
                {
                    tempFileStream.Close();
                    tempFileStream = null;
                }
            }

            try
            {
                // The temporary file is deleted only on request. A failed delete is rethrown,
                // unlike the read errors above.
                if (deleteTempFile)
                {
                    File.Delete(tempFileFullPath);
                    result.IsTempFileDeleted = true;
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }

            // FileCount stays 0 when nothing was restored.
            if (fileListArray.Count > 0)
            {
                result.FileCount = fileListArray.Count;
                fileListArray.CopyTo(result.FileList);
            }

            return result;
        }

        /// <summary>
        /// Extract file from zip file for local drive.
        /// </summary>
        /// <param name="sourceFilePath">Source path.</param>
        /// <param name="destinationFolder">Destination folder.</param>
        /// <param name="zipFileName">Name of the zipped file.</param>
        /// <param name="fileToExtract">File to extract.</param>
        /// <param name="deleteTempFile">True to delete temporary file.</param>
        /// <returns>Returns zip result object containg required result.</returns>
        public ZipResult ExtractFile(string sourceFilePath, string destinationFolder, string zipFileName, string fileToExtract, bool deleteTempFile)
        {
            // Walks the archive like DecompressFiles, but writes to disk only the entry whose
            // relative path equals fileToExtract, ignoring case; other payloads are seeked past.
            // All in-range entries are still listed with LocalPath set and marked restored. Read
            // errors are rethrown here. fileToExtract must use the forward-slash form stored in
            // headers, such as "sub/a.txt".
            ZipResult result = new ZipResult();
            sourceFilePath = GlobalFunctions.AppendDirectorySeparator(sourceFilePath);
            destinationFolder = GlobalFunctions.AppendDirectorySeparator(destinationFolder);

            #region Filepath
            string tempFileFullPath = destinationFolder + zipFileName + ".tmp";
            string zipFileFullPath = sourceFilePath + zipFileName;
            #endregion
            result.TempFilePath = tempFileFullPath;
            result.ZipFilePath = zipFileFullPath;

            byte[] lineBytes = new byte[] { };
            string line = string.Empty;
            string[] splitLine = null;

            string localFilePath = null;
            string existingFileName = null;
            string newFileName = null;

            string localFolder = string.Empty;
            ZippedFile zipFile = null;

            FileStream tempFileStream = null;

            ArrayList fileListArray = new ArrayList();
            try
            {
                if (!Directory.Exists(destinationFolder))
                {
                    Directory.CreateDirectory(destinationFolder);
                }

                tempFileStream = UnzipToTempFile(zipFileFullPath, tempFileFullPath, result);

                if (tempFileStream != null)
                {
                    while (tempFileStream.Position != tempFileStream.Length)
                    {
                        line = null;
                        while (string.IsNullOrEmpty(line) && tempFileStream.Position != tempFileStream.Length)
                        {
                            line = this.ReadLine(tempFileStream);
                        }

                        if (!string.IsNullOrEmpty(line))
                        {
                            zipFile = ZippedFile.GetGZippedFile(line);

                            if (zipFile != null)
                            {
                                if (zipFile.Length > 0)
                                {
                                    localFilePath = destinationFolder + zipFile.RelativePath;
                                    if (!IsPathInFolder(destinationFolder, localFilePath))
                                    {
                                        tempFileStream.Seek(zipFile.Length, SeekOrigin.Current);
                                        continue;
                                    }

                                    fileListArray.Add(zipFile);

                                    localFolder = GetFolder(localFilePath);

                                    if (!Directory.Exists(localFolder))
                                    {
                                        Directory.CreateDirectory(localFolder);
                                    }

                                    zipFile.LocalPath = localFilePath;

                                    // string.Compare with ignoreCase true makes "SUB/A.TXT" match
                                    // "sub/a.txt".
                                    if (string.Compare(zipFile.RelativePath, fileToExtract, true) == 0)
                                        this.WriteFile(tempFileStream, zipFile.Length, localFilePath);
                                    else
                                        tempFileStream.Seek(zipFile.Length, SeekOrigin.Current);

                                    zipFile.IsRestored = true;

                                    if (zipFile.LocalPath.Contains(".pjw"))
                                    {
                                        sysFileName = System.IO.Path.GetFileNameWithoutExtension(zipFile.LocalPath);
                                    }
                                }
                            }
                        }
                    }

                    if (fileListArray.Count > 0)
                        result.FileList = new ZippedFile[fileListArray.Count];

                    for (int i = 0; i < fileListArray.Count; i++)
                    {
                        result.FileList[i] = (ZippedFile)fileListArray[i];
                    }
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                if (tempFileStream != null)
                {
                    tempFileStream.Close();
                    tempFileStream = null;
                }
            }

            try
            {
                if (deleteTempFile)
                {
                    File.Delete(tempFileFullPath);
                    result.IsTempFileDeleted = true;
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }

            // FileCount is assigned even when it is zero.
            result.FileCount = fileListArray.Count;
            if (result.FileList != null)
                fileListArray.CopyTo(result.FileList);

            return result;
        }

        /// <summary>
        /// Reads a line from a file stream.
        /// </summary>
        /// <param name="sourceFileStream">Instance of the source File Stream.</param>
        /// <returns>Returns a strng containing the data in the line</returns>
        private string ReadLine(FileStream sourceFileStream)
        {
            // Reads bytes one at a time into a 4096-byte buffer until a line feed and decodes the
            // bytes before it as UTF-8; "a,b\n" returns "a,b". Callers check Position against
            // Length first, so a line is read only while data remains.
            string resultLine = string.Empty;
            byte[] lineBuffer = new byte[4096];
            byte streamByte = 0;
            byte lineFeed = 10;
            int ctr = 0;

            while (streamByte != lineFeed)
            {
                streamByte = (byte)sourceFileStream.ReadByte();
                lineBuffer[ctr] = streamByte;
                ctr++;
            }
            // ctr - 1 leaves the line feed itself out of the decoded text.
            return Encoding.UTF8.GetString(lineBuffer, 0, (ctr - 1));
        }

        /// <summary>
        /// Reads a line from a gZipped stream.
        /// </summary>
        /// <param name="sourceFileStream">Instance of the gZipStream.</param>
        /// <returns>Returns a strng containing the data in the next line</returns>
        private string ReadZipStreamLine(GZipStream sourceFileStream)
        {
            // Reads a line the same way as ReadLine, but from a gzip stream. An exception is
            // written to the console, and the bytes read so far are still decoded.
            string resultLine = string.Empty;
            byte[] lineBuffer = new byte[4096];
            byte streamByte = 0;
            byte lineFeed = 10;
            int ctr = 0;
            try
            {
                while (streamByte != lineFeed)
                {
                    streamByte = (byte)sourceFileStream.ReadByte();
                    lineBuffer[ctr] = streamByte;
                    ctr++;
                }
            }
            catch (Exception exp)
            {
                Console.Write(exp.Message);
            }

            return Encoding.UTF8.GetString(lineBuffer, 0, (ctr - 1));
        }

        /// <summary>
        /// Write file content from sourceFileStream to file stored at filePath
        /// </summary>
        /// <param name="sourceFileStream">FIle stream to be used for reading ferom.</param>
        /// <param name="fileLength">Length of the new file.</param>
        /// <param name="filePath">Path of the output file.</param>
        private void WriteFile(FileStream sourceFileStream, int fileLength, string filePath)
        {
            // Creates the folder part of filePath if needed and replaces any existing file. It
            // copies fileLength bytes starting at the current position of sourceFileStream, which
            // leaves the source positioned just past the entry.
            FileStream outputFileStream = null;
            try
            {
                string outputFolder = GetFolder(filePath);

                // GetFolder returns its input unchanged when there is no separator, so this check
                // avoids treating a bare file name as a folder.
                if (!string.IsNullOrEmpty(outputFolder) && (outputFolder != filePath))
                {
                    if (!Directory.Exists(outputFolder))
                    {
                        Directory.CreateDirectory(outputFolder);
                    }
                }

                outputFileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None);
                WriteFile(sourceFileStream, outputFileStream, fileLength);
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                if (outputFileStream != null)
                {
                    outputFileStream.Flush();
                    outputFileStream.Close();
                    outputFileStream = null;
                }
            }
        }

        /// <summary>
        /// Write file content from inFile to outFile.
        /// </summary>
        /// <param name="inFile">Source file.</param>
        /// <param name="outFile">Destination file to be written to.</param>
        private void WriteFile(FileStream inFile, FileStream outFile, int length = -1)
        {
            // Copies in chunks of up to 1 MB. A length of -1 means inFile.Length bytes counted
            // from the current position. The loop also stops when a read returns 0, so a short
            // source gives a shorter copy. Length 2,500,000 reads 1,048,576, then 1,048,576, then
            // 402,848 bytes.
            byte[] buffer = new byte[1024 * 1024];
            long len = length == -1 ? inFile.Length : length;
            int readLen = 0;

            while (len > 0)
            {
                readLen = inFile.Read(buffer, 0, (int)((len > buffer.Length) ? buffer.Length : len));
                if (readLen == 0)
                    break;
                outFile.Write(buffer, 0, readLen);
                len = len - readLen;
            }
        }

        /// <summary>
        /// The same chunked copy into a gzip stream. CreateZipFile calls it with the default
        /// length, so the whole temporary file is compressed.
        /// </summary>
        private void WriteFile(FileStream inFile, GZipStream outFile, int length = -1)
        {
            byte[] buffer = new byte[1024 * 1024];
            long len = length == -1 ? inFile.Length : length;
            int readLen = 0;

            while (len > 0)
            {
                readLen = inFile.Read(buffer, 0, (int)((len > buffer.Length) ? buffer.Length : len));
                if (readLen == 0)
                    break;
                outFile.Write(buffer, 0, readLen);
                len = len - readLen;
            }
        }

        /// <summary>
        /// Returns the folder path from the filepath
        /// </summary>
        /// <param name="filePath">A string containing the full file path.</param>
        /// <returns>A string containg the Folder path.</returns>
        private static bool IsPathInFolder(string folder, string filePath)
        {
            // Resolves both paths with Path.GetFullPath, which collapses ".." segments, and
            // accepts filePath only if it starts with the folder plus a trailing separator,
            // ignoring case. For folder "C:\out\", "C:\out\..\x" resolves to "C:\x" and is
            // rejected. The added separator also stops "C:\outside" matching "C:\out". An invalid
            // path throws, giving false.
            try
            {
                string baseFull = Path.GetFullPath(folder);
                if (!baseFull.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    baseFull += Path.DirectorySeparatorChar;
                string fullPath = Path.GetFullPath(filePath);
                return fullPath.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns everything up to and including the last separator; "C:\out\a.txt" gives
        /// "C:\out\". A string with no separator comes back unchanged. Only
        /// Path.DirectorySeparatorChar is searched, so forward slashes do not count as separators.
        /// </summary>
        private string GetFolder(string filePath)
        {
            string folderPath = filePath;
            int folderLength = filePath.LastIndexOf((Path.DirectorySeparatorChar));
            if (folderLength != -1)
            {
                folderPath = filePath.Substring(0, (folderLength + 1));
            }
            return folderPath;
        }

        /// <summary>
        /// Extract the zip to temporary file.
        /// </summary>
        /// <param name="zipFilePath">Full path to zip file.</param>
        /// <param name="tempFilePath">Full path to temporary file.</param>
        /// <param name="zipResult">A Zipresult object to store result.</param>
        /// <returns></returns>
        private FileStream UnzipToTempFile(string zipFilePath, string tempFilePath, ZipResult zipResult)
        {
            // Inflates the whole archive into tempFilePath in 4 KB reads, closes every stream,
            // then reopens the temporary file for reading and returns it open. The caller owns the
            // returned stream. While it is open, FileShare.None blocks other opens and deletes, so
            // callers close it before File.Delete.
            FileStream fsInputZipStream = null;
            GZipStream gZipInputStream = null;
            FileStream fsOutputStream = null;
            FileStream fsTempStream = null;
            byte[] outBuffer = new byte[4096];
            int lengthRead = 0;

            try
            {
                fsInputZipStream = new FileStream(zipFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                zipResult.ZipFileSize = fsInputZipStream.Length;
                fsOutputStream = new FileStream(tempFilePath, FileMode.Create, FileAccess.Write, FileShare.None);

                // leaveOpen is true, so the gzip stream and its file stream are closed separately
                // in finally.
                gZipInputStream = new GZipStream(fsInputZipStream, CompressionMode.Decompress, true);
                do
                {
                    // A read that returns 0 marks the end of the gzip data and ends the loop.
                    lengthRead = gZipInputStream.Read(outBuffer, 0, 4096);
                    if (lengthRead != 0)
                        fsOutputStream.Write(outBuffer, 0, lengthRead);
                } while (lengthRead != 0);
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                if (gZipInputStream != null)
                {
                    gZipInputStream.Close();
                    gZipInputStream = null;
                }

                if (fsOutputStream != null)
                {
                    fsOutputStream.Close();
                    fsOutputStream = null;
                }
                if (fsInputZipStream != null)
                {
                    fsInputZipStream.Close();
                    fsInputZipStream = null;
                }
               
            }

            // Reopened only after the writer is closed, so the returned stream starts at position
            // 0 over the complete inflated data.
            fsTempStream = new FileStream(tempFilePath, FileMode.Open, FileAccess.Read, FileShare.None);;

            if (fsTempStream != null)
            {
                zipResult.TempFileSize = fsTempStream.Length;
            }

            return fsTempStream;
        }

        /// <summary>
        /// Calculates the compression percentage of the file.
        /// </summary>
        /// <param name="tempDataLenght">Uncompressed file size.</param>
        /// <param name="ZippedDataLength">Compressed File Size.</param>
        /// <returns>Returns the percentage of difference.</returns>
        private int GetCompressionPercent(long tempDataLenght, long ZippedDataLength)
        {
            // Returns the share of the uncompressed size saved, truncated toward zero. 1000 bytes
            // compressed to 250 gives (1000 - 250) / 1000 * 100 = 75. A compressed size larger
            // than the input gives a negative value.
            double numberator = tempDataLenght;
            double denominator = ZippedDataLength;
            double factor = (double)100.0;

            return (int)(((numberator - denominator) / (numberator)) * factor);
        }


        /// <summary>
        /// Compress or Decompress a file.
        /// </summary>
        /// <param name="sourceFilePath"> Source file Path.</param>
        /// <param name="destinationFilePath">destination file Path.</param>
        /// <param name="compress">true to compress and false to decompress</param>
        /// <returns>Returns a boolean value for a success operation.</returns>
        public bool CompressDecompressFile(string sourceFilePath, string destinationFilePath, bool compress)
        {
            // Single-file variant with its own layout: the gzip data holds the source file name, a
            // line feed, then the file bytes. When decompressing, the stored name is read first
            // and appended to destinationFilePath, so that argument has to be a folder path ending
            // in a separator. Any exception is written to the console and reported as false.
            try
            {
                FileStream source = null;
                FileStream destination = null;
                if (compress)
                {
                    source = new FileStream(sourceFilePath, FileMode.Open, FileAccess.ReadWrite);
                    destination = new FileStream(destinationFilePath, FileMode.Create, FileAccess.Write);
                    CompressFile(source, destination, Path.GetFileName(sourceFilePath));
                }
                else
                {
                    // GetFileNameFromStream opens and reads the archive on its own before the main
                    // read below. Path.GetFileName strips any folder part from the stored name.
                    string existingFileName = Path.GetFileName(this.GetFileNameFromStream(sourceFilePath));
                    source = new FileStream(sourceFilePath, FileMode.Open, FileAccess.Read);
                    destination = new FileStream(destinationFilePath + existingFileName, FileMode.Create, FileAccess.Write);
                    DeCompressFile(source, destination);

                }

                // A GZipStream created without leaveOpen closes its underlying stream when
                // disposed, and calling Close again on a FileStream has no further effect.
                source.Close();
                destination.Close();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Compress a file.
        /// </summary>
        /// <param name="source">Source File stream.</param>
        /// <param name="destination">Destination file stream.</param>
        /// <param name="sourceFileName">Source file path.</param>
        /// <returns></returns>
        private bool CompressFile(Stream source, Stream destination, string sourceFileName)
        {
            // Disposing the gzip stream at the end of the using block flushes the last compressed
            // data into destination and closes it.
            try
            {
                using (GZipStream output = new GZipStream(destination, CompressionMode.Compress))
                {
                    this.CopyStream(source, output, CompressionMode.Compress, sourceFileName);
                }
            }
            catch (Exception Exp)
            {
                Console.WriteLine(Exp.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// De Compress a file.
        /// </summary>
        /// <param name="source">Source File stream.</param>
        /// <param name="destination">Destination file stream.</param>
        /// <returns></returns>
        private bool DeCompressFile(Stream source, Stream destination)
        {
            try
            {
                using (GZipStream input = new GZipStream(source, CompressionMode.Decompress))
                {
                    this.CopyStream(input, destination, CompressionMode.Decompress, string.Empty);
                }
            }
            catch (Exception Exp)
            {
                Console.WriteLine(Exp.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies Stream from source to destination.
        /// </summary>
        /// <param name="inputStream">Source Stream.</param>
        /// <param name="outputStream">Destination stream.</param>
        /// <param name="compressionMode">Compression mode.</param>
        /// <param name="sourceFileName">Source File Name.</param>
        private void CopyStream(Stream inputStream, Stream outputStream, CompressionMode compressionMode, string sourceFileName)
        {
            // When compressing, the UTF-8 file name and a line feed are written ahead of the
            // content. When decompressing, bytes up to and including the first line feed are
            // discarded, so only the content is copied. The content then moves in 4 KB chunks
            // until a read returns 0.
            byte b = 0;
            //Skip previously written names
            if (compressionMode == CompressionMode.Compress)
            {
                byte[] fileNameBuffer = System.Text.Encoding.UTF8.GetBytes(sourceFileName);
                outputStream.Write(fileNameBuffer, 0, fileNameBuffer.Length);
                outputStream.WriteByte(10);
            }
            else
            {
                while (b != 10)
                {
                    b = (byte)inputStream.ReadByte();
                }
            }
            byte[] buffer = new byte[4096];
            int count;
            while ((count = inputStream.Read(buffer, 0, buffer.Length)) != 0)
            {
                outputStream.Write(buffer, 0, count);
            }
        }

        /// <summary>
        /// Returns the file name fromt he Compressed file.
        /// </summary>
        /// <param name="sourceFilePath">Source File Path.</param>
        /// <returns>Filename as string.</returns>
        private string GetFileNameFromStream(string sourceFilePath)
        {
            // Inflates only as far as the first line feed and returns the text before it, which is
            // the name CopyStream stored when compressing; data starting "report.txt\n" gives
            // "report.txt".
            FileStream source;
            byte b = 0;
            byte[] lineBuffer = new byte[4096];
            string resultLine = string.Empty;
            int ctr = 0;
            source = new FileStream(sourceFilePath, FileMode.Open, FileAccess.Read);

            using (GZipStream input = new GZipStream(source, CompressionMode.Decompress))
            {
                while (b != 10)
                {
                    b = (byte)input.ReadByte();
                    lineBuffer[ctr] = b;
                    ctr++;
                }
                if (input != null)
                {
                    input.Close();
                    source.Close();
                }
            }
            return Encoding.UTF8.GetString(lineBuffer, 0, ctr - 1);
        }

    }
}
