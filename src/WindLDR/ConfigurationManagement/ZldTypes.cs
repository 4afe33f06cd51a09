namespace WindLDR.ConfigurationManagement
{
    /// <summary>
    /// Format versions of the SD-card downloader file (.zld), stored as the second 16-bit field of
    /// its header.
    /// </summary>
    public enum eZldFileVersion : ushort
    {
        Ver2 = 2
    }
}

namespace WindLDR.ConfigurationManagement.Helper
{
    /// <summary>
    /// One system program entry of the system software ini file: its file, version, optional sub
    /// file and description.
    /// </summary>
    public class SystemProgramInfo
    {
        public string Version;
        public string Filename;
        public string SubFile;
        public string SubVersion;
        public string PicVersion;
        public string PicFileName;
        public string Description;
    }
}
