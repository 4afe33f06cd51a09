/*
 * Collects IError messages with counts overall or per Severity, access by index, clearing, an id
 * and a list type.
 */
using WindLDR.CommonExceptions;
using WindLDR.Globals.Enums;

namespace WindLDR.CommonInterfaces
{
    /// <summary>
    /// Interface of Message list
    /// </summary>
   public interface IMessageList
    {
        /// <summary>
        /// This overload lets the caller choose whether a repeated error is added again.
        /// </summary>
        void AddMessage(IError error, bool allowDuplicateEntry);

        void AddMessage(IError newError);     

        int Count();

        int Count(Severity type);

        void Clear();

        IError GetMessage(int Index);

        IError this[int index] { get; }
        
        int ErrorListId { get; set; }

        ListType MessageListType { get; set; }
    }
}
