using System;
using WindLDR.CommonInterfaces;

namespace WindLDR.DialogManager
{

        /// <summary>
    /// Creates a new Address Book Event Args object
    /// </summary>
    public class AddressBookEvent : System.EventArgs
    {
        /// <summary>
        /// Public mutable fields rather than properties: a handler can replace the book, list or
        /// index, and the raiser sees the change after the event returns.
        /// </summary>
        public WindLDR.CommonInterfaces.IEmailAddressBook addressBook;
        public WindLDR.CommonInterfaces.IEmails emails;
        public int selectedItemIndex;
        /// <summary>
        /// Initializes a new instance of the <see cref="AddressBookEvent"/> class.
        /// </summary>
        /// <param name="addressBook">The address book.</param>
        /// <param name="emails">The emails.</param>
        /// <param name="selectedItemIndex">Index of the selected item.</param>
        public AddressBookEvent(IEmailAddressBook addressBook, IEmails emails,
            int selectedItemIndex)
        {
            // References are stored as passed, with no null or range check on the index.
            this.addressBook = addressBook;
            this.emails = emails;
            this.selectedItemIndex = selectedItemIndex;
        }
    }
}
