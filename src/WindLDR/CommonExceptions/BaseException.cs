using System;

namespace WindLDR.CommonExceptions
{
    /// <summary>
    /// Base of the exceptions that are handed to the message handler: it carries the module that
    /// raised it and the error number.
    /// </summary>
    public class BaseException : Exception
    {
        public BaseException(Facility facility, short errorId, string source, string message, Exception innerException)
            : base(message, innerException)
        {
            this.Facility = facility;
            this.ErrorId = errorId;
            this.Source = source;
        }

        /// <summary>
        /// The module that raised the exception.
        /// </summary>
        public Facility Facility { get; private set; }

        /// <summary>
        /// The error number within the module.
        /// </summary>
        public short ErrorId { get; private set; }
    }
}
