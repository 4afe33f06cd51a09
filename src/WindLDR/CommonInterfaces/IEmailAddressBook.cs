using System.Collections.Generic;
using WindLDR.Globals.Structures;

namespace WindLDR.CommonInterfaces
{
    /// <summary>
    /// Recipients are looked up by name, so names should be unique within the book.
    /// </summary>
    public interface IEmailAddressBook
    {
        /// <summary>
        /// Gets number of email recipients.
        /// </summary>
        int GetNumberOfEmailRecipients();

        /// <summary>
        /// Gets email recipient.
        /// </summary>
        IEmailRecipient GetEmailRecipient(int index);

        /// <summary>
        /// Gets index by name.
        /// </summary>
        int GetEmailRecipientIndex(string name);

        /// <summary>
        /// Adds email recipient.
        /// </summary>
        bool AddEmailRecipient(IEmailRecipient recipient);

        /// <summary>
        /// Deletes an email recipient at.
        /// </summary>
        bool RemoveEmailRecipientAt(int index);

        /// <summary>
        /// Deletes an email recipient.
        /// </summary>
        bool RemoveEmailRecipient(string name);

        /// <summary>
        /// Replaces the email recipient.
        /// </summary>
        bool ReplaceEmailRecipient(int index, IEmailRecipient recipient);

        /// <summary>
        /// Checks whether the specific name exist in the email recipient list.
        /// </summary>
        bool Exist(string name);

        /// <summary>
        /// Deletes all email recipients.
        /// </summary>
        void ClearAllEmailRecipients();

        /// <summary>
        /// Clones the email address book.
        /// </summary>
        IEmailAddressBook Clone();

        /// <summary>
        /// Returns whether both books hold equal recipients.
        /// </summary>
        bool CompareTo(IEmailAddressBook otherEmailAddressBook);

        /// <summary>
        /// Lists device addresses used by the entries.
        /// </summary>
        List<UsedDeviceAddress> GetUsedDeviceAddress();
    }
}
