using System;

namespace WindLDR.DataClasses
{
    /// <summary>
    /// Raised when the comment data uploaded with a program cannot be read, with the kind of the
    /// fault.
    /// </summary>
    public class CommnetDataExceptions : Exception
    {
        /// <summary>
        /// Kinds of fault in uploaded comment data.
        /// </summary>
        public enum EnumErrorTypes
        {
            UnsupportedVersionNumber
        }

        public CommnetDataExceptions(string message, EnumErrorTypes errorType)
            : base(message)
        {
            ErrorType = errorType;
        }

        /// <summary>
        /// The kind of fault.
        /// </summary>
        public EnumErrorTypes ErrorType { get; private set; }
    }
}
