using WindLDR.Globals.Enums;

namespace WindLDR.CommonInterfaces
{
    /// <summary>
    /// Named entry holding one or more e-mail addresses.
    /// </summary>
    public interface IEmailRecipient
    {
        /// <summary>
        /// Gets name.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Gets email category.
        /// </summary>
        EmailRecipientCategory Category { get; }

        /// <summary>
        /// Free text stored with the entry.
        /// </summary>
        string Comment { get; set; }

        /// <summary>
        /// NewName and OldName keep both names while a rename is in progress.
        /// </summary>
        string NewName { get; set; }

        /// <summary>
        /// The name before the rename, used to find references to the old name.
        /// </summary>
        string OldName { get; set; }

        /// <summary>
        /// Gets number of recipients.
        /// </summary>
        int GetNumberOfRecipients();

        /// <summary>
        /// Adds a new email address.
        /// </summary>
        bool Add(string name);

        /// <summary>
        /// Checks whether the specific name exist in the email recipient list.
        /// </summary>
        bool Exist(string name);

        /// <summary>
        /// Removes an email address.
        /// </summary>
        void Remove(string name);

        /// <summary>
        /// Gets email recipient.
        /// </summary>
        string GetRecipient(int i);

        /// <summary>
        /// Replaces email recipient.
        /// </summary>
        void ReplaceRecipient(int i, string name);

        /// <summary>
        /// Checks whether current IEmailAddress object is equal to the specified IEmailAddress object.
        /// </summary>
        /// <param name="otherEmailAddress">IEmailAddress object</param>
        /// <returns>flag representing whether current IEmailAddress object is equal to the specified IEMailAddress object</returns>
        bool CompareTo(IEmailRecipient otherEmailAddress);
    }
}
