using System.Collections.Generic;
using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Enums;

namespace WindLDR.MessageHandler
{
    /// <summary>
    /// The messages collected by one job (conversion, function area settings check, search), in the
    /// order they were reported.
    /// </summary>
    public class MessageList : IMessageList
    {
        private readonly List<IError> messages = new List<IError>();

        /// <summary>
        /// With allowDuplicateEntry false, an error already in the list is not added again.
        /// </summary>
        public void AddMessage(IError error, bool allowDuplicateEntry)
        {
            if (error == null)
            {
                return;
            }
            if (!allowDuplicateEntry && this.messages.Exists(existing => existing.Equals(error)))
            {
                return;
            }
            this.messages.Add(error);
        }

        public void AddMessage(IError newError)
        {
            this.AddMessage(newError, true);
        }

        public int Count()
        {
            return this.messages.Count;
        }

        /// <summary>
        /// Counts only the messages of the given severity.
        /// </summary>
        public int Count(Severity type)
        {
            return this.messages.FindAll(error => error.SeverityType == type).Count;
        }

        public void Clear()
        {
            this.messages.Clear();
        }

        public IError GetMessage(int Index)
        {
            return this.messages[Index];
        }

        public IError this[int index]
        {
            get { return this.GetMessage(index); }
        }

        public int ErrorListId { get; set; }

        public ListType MessageListType { get; set; }
    }
}
