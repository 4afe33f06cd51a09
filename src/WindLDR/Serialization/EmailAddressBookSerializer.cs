/*
 * Stores an e-mail address book as one section of a stream the caller owns. The layout is an Int32
 * recipient count, then for each recipient an Int32 category, a name and a comment, and for a
 * group also an Int32 member count and the member strings. Strings use the length-prefixed form of
 * BinaryReader and BinaryWriter. Neither method closes its reader or writer, so the stream stays
 * open at the end of the section for whatever follows.
 */
using System.IO;
using System.Windows.Forms;

using WindLDR.CommonInterfaces;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;

using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;

namespace WindLDR.Serialization
{
    internal class EmailAddressBookSerializer
    {
        /// <summary>
        /// Returns null on any failure, a truncated stream included, so the caller gets either the
        /// whole book or nothing.
        /// </summary>
        public IEmailAddressBook ReadEmailAddressBook(Stream fileStream)
        {
            IEmailAddressBook emailAddressBook = new EmailAddressBook();
            try
            {
                BinaryReader reader = new BinaryReader(fileStream);
                int numberOfEmailRecipients = reader.ReadInt32();

                for (int count = 0; count < numberOfEmailRecipients; count++)
                {
                    EmailRecipientCategory category = (EmailRecipientCategory)reader.ReadInt32();
                    string name = reader.ReadString();
                    string comment = reader.ReadString();

                    IEmailRecipient emailRecipientObject;
                    // Only groups carry a member list. Direct has none, and every other category
                    // value, including one not defined in the enum, becomes an
                    // EmailAddressDataRegister.
                    if (category == EmailRecipientCategory.Group)
                    {
                        emailRecipientObject = new EmailGroup(name, comment);

                        int numberOfRecipients = reader.ReadInt32();
                        for (int index = 0; index < numberOfRecipients; index++)
                        {
                            emailRecipientObject.Add(reader.ReadString());
                        }
                    }

                    else if (category == EmailRecipientCategory.Direct)
                        emailRecipientObject = new EmailAddressDirect(name, comment);

                    else
                        emailRecipientObject = new EmailAddressDataRegister(name, comment);

                    emailAddressBook.AddEmailRecipient(emailRecipientObject);                    
                }
            }
            catch
            {
                return null;
            }

            return emailAddressBook;
        }

        public void WriteEmailAddressBook(IEmailAddressBook emailAddressBook, Stream fileStream)
        {
            try
            {
                int numberOfEmailRecipients = emailAddressBook.GetNumberOfEmailRecipients();
                BinaryWriter writer = new BinaryWriter(fileStream);
                writer.Write(numberOfEmailRecipients);

                for (int count = 0; count < numberOfEmailRecipients; count++)
                {
                    IEmailRecipient emailRecipientObject = emailAddressBook.GetEmailRecipient(count);

                    writer.Write((int)emailRecipientObject.Category);
                    // BinaryWriter.Write(string) throws on null, so a recipient with a null name
                    // or comment stops the write, and the exception reaches the caller.
                    writer.Write(emailRecipientObject.Name);
                    writer.Write(emailRecipientObject.Comment);

                    if (emailRecipientObject.Category == EmailRecipientCategory.Group)
                    {
                        // The member count precedes the members, as ReadEmailAddressBook expects.
                        writer.Write(emailRecipientObject.GetNumberOfRecipients());
                        for (int index = 0; index < emailRecipientObject.GetNumberOfRecipients(); index++)
                        {
                            writer.Write(emailRecipientObject.GetRecipient(index));
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
        }
    }
}
