using System;

namespace WindLDR.Globals
{
    /// <summary>
    /// One file inside a project archive. Its index line in the archive is
    /// "index,relative path,,length".
    /// </summary>
    public class ZippedFile
    {
        public int Index { get; set; }

        public string RelativePath { get; set; }

        public string LocalPath { get; set; }

        public int Length { get; set; }

        public bool AddedToTempFile { get; set; }

        public bool IsRestored { get; set; }

        /// <summary>
        /// Reads an index line written by ArchiveManager; null when the line is no index line.
        /// The relative path may itself hold commas, so the index is the first field and the
        /// length the last, and the path is what lies between them before the empty field.
        /// </summary>
        public static ZippedFile GetGZippedFile(string line)
        {
            string[] fields = line.Split(',');
            int index;
            int length;
            if (fields.Length < 4 || !int.TryParse(fields[0], out index) || !int.TryParse(fields[fields.Length - 1].Trim(), out length))
            {
                return null;
            }

            ZippedFile zippedFile = new ZippedFile();
            zippedFile.Index = index;
            zippedFile.RelativePath = string.Join(",", fields, 1, fields.Length - 3);
            zippedFile.Length = length;
            return zippedFile;
        }
    }
}
