using System;

namespace WindLDR.CommonExceptions
{
    /// <summary>
    /// A failed exchange with the controller; Caption and Title are PlcCommunicationResourceId values of the message.
    /// </summary>
    public class PLCCommunicationError : Exception
    {
        public PLCCommunicationError(int caption, int title, int errorCode, int messageType)
            : base("Communication error " + title)
        {
            Caption = caption;
            Title = title;
            ErrorCode = errorCode;
            MessageType = messageType;
        }

        public int Caption { get; private set; }

        public int Title { get; private set; }

        public int ErrorCode { get; private set; }

        public int MessageType { get; private set; }
    }
}
