using System;

namespace WindLDR.CommonExceptions
{
    /// <summary>
    /// Raised when a configuration XML file cannot be read or merged; carries the module that
    /// failed and its error id, with the original exception as the inner exception.
    /// </summary>
    public class XmlLoadException : Exception
    {
        public XmlLoadException(Facility facility, short errorId, string message, Exception innerException)
            : base(message, innerException)
        {
            Facility = facility;
            ErrorId = errorId;
        }

        public XmlLoadException(Facility facility, short errorId, string source, string message, Exception innerException)
            : this(facility, errorId, message, innerException)
        {
            Source = source;
        }

        /// <summary>
        /// The module that failed.
        /// </summary>
        public Facility Facility { get; private set; }

        /// <summary>
        /// The error id given by the module.
        /// </summary>
        public short ErrorId { get; private set; }
    }
}
