using System;

namespace WindLDR.CommonExceptions
{
    /// <summary>
    /// Raised when a configuration XML file cannot be read or merged.
    /// </summary>
    public class XmlLoadException : BaseException
    {
        public XmlLoadException(Facility facility, short errorId, string source, string message, Exception innerException)
            : base(facility, errorId, source, message, innerException)
        {
        }

        public XmlLoadException(Facility facility, short errorId, string message, Exception innerException)
            : base(facility, errorId, null, message, innerException)
        {
        }
    }
}
