using WindLDR.CommonInterfaces;
using WindLDR.Globals.Enums;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Keeps the e-mails and the groups of the address book in step when an address book entry is
    /// edited or deleted.
    /// </summary>
    public static class EmailEditorHelper
    {
        /// <summary>
        /// Removes the entry from the To, Cc and Bcc lists of every e-mail.
        /// </summary>
        public static void RemoveToAndCcAddressFromAllEmails(IEmailRecipient recipient, ref IEmails emails)
        {
            foreach (IEmail email in emails.EmailList)
            {
                if (email == null)
                {
                    continue;
                }
                if (email.ListToEmailAddress.Contains(recipient))
                {
                    email.RemoveToRecipient(recipient);
                }
                if (email.ListCcEmailAddress.Contains(recipient))
                {
                    email.RemoveCcRecipient(recipient);
                }
                if (email.ListBccEmailAddress.Contains(recipient))
                {
                    email.RemoveBccRecipient(recipient);
                }
            }
        }

        /// <summary>
        /// Removes the entry's name from every group of the address book.
        /// </summary>
        public static void RemoveEmailAddressFromGroup(IEmailRecipient recipient, ref IEmailAddressBook emailAddressBook)
        {
            for (int index = 0; index < emailAddressBook.GetNumberOfEmailRecipients(); index++)
            {
                IEmailRecipient entry = emailAddressBook.GetEmailRecipient(index);
                if (entry.Category == EmailRecipientCategory.Group && entry.Exist(recipient.Name))
                {
                    entry.Remove(recipient.Name);
                }
            }
        }

        /// <summary>
        /// Puts the edited entry in place of the entry it was (its OldName) in the To, Cc and Bcc
        /// lists of every e-mail.
        /// </summary>
        public static void UpdateToAndCCAddressOfAllEmails(IEmailRecipient recipient, ref IEmails emails)
        {
            foreach (IEmail email in emails.EmailList)
            {
                if (email == null)
                {
                    continue;
                }
                Replace(email.ListToEmailAddress, recipient);
                Replace(email.ListCcEmailAddress, recipient);
                Replace(email.ListBccEmailAddress, recipient);
            }
        }

        /// <summary>
        /// Renames the edited entry (OldName to its Name) in every group of the address book.
        /// </summary>
        public static void UpdateEmailAddressBook(IEmailRecipient recipient, ref IEmailAddressBook emailAddressBook)
        {
            if (recipient.OldName == recipient.Name)
            {
                return;
            }
            for (int index = 0; index < emailAddressBook.GetNumberOfEmailRecipients(); index++)
            {
                IEmailRecipient entry = emailAddressBook.GetEmailRecipient(index);
                if (entry.Category != EmailRecipientCategory.Group)
                {
                    continue;
                }
                for (int member = 0; member < entry.GetNumberOfRecipients(); member++)
                {
                    if (entry.GetRecipient(member) == recipient.OldName)
                    {
                        entry.ReplaceRecipient(member, recipient.Name);
                    }
                }
            }
        }

        private static void Replace(System.Collections.Generic.List<IEmailRecipient> list, IEmailRecipient recipient)
        {
            for (int index = 0; index < list.Count; index++)
            {
                if (list[index] != null && (list[index] == recipient || list[index].Name == recipient.OldName))
                {
                    list[index] = recipient;
                }
            }
        }
    }
}
