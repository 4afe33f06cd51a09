using System;

namespace WindLDR.CommonExceptions
{
    /// <summary>
    /// Base of the exceptions that are handed to the message handler.
    /// </summary>
    public class BaseException : Exception
    {
        public BaseException(string message) : base(message) { }

        public BaseException(string message, Exception innerException) : base(message, innerException) { }
    }
}
