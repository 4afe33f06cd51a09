/*
 * Keeps an ordered list of recipients (direct addresses, data register entries or groups), which
 * AddEmailRecipient caps at 255. Recipients are found by position or by exact Name match, and
 * positions shift down when one is removed. Clone builds new EmailGroup objects for groups but
 * shares every other recipient object with the copy, so editing a direct or data register entry
 * through the clone also changes the source. CompareTo depends on both books holding recipients in
 * the same order. GetUsedDeviceAddress reports the device addresses taken up by data register
 * recipients.
 */
using System.Collections.Generic;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public class EmailAddressBook : IEmailAddressBook
    {
        /// <summary>
        /// AddEmailRecipient refuses a recipient once the list holds this many.
        /// ReplaceEmailRecipient never grows the list, so it needs no check.
        /// </summary>
        public const int MaximumEmailCount = 255;
        public const int MaximumEmailName = 255;

        private List<IEmailRecipient> emailRecipientList = new List<IEmailRecipient>();

        public EmailAddressBook()
        {
        }

        #region IEmailAddressBook Members

        public IEmailAddressBook Clone()
        {
            IEmailAddressBook clonedEmailAddressBook = new EmailAddressBook();
            foreach(IEmailRecipient recipient in this.emailRecipientList)
            {
                // A group is rebuilt with its member strings copied one by one through
                // GetRecipient, so adding or removing members in the clone leaves the source group
                // untouched.
                if (recipient.Category == EmailRecipientCategory.Group)
                {
                    IEmailRecipient clonedRecipient = new EmailGroup(recipient.Name, recipient.Comment);
                    int numberOfRecipients = recipient.GetNumberOfRecipients();
                    for (int i = 0; i < numberOfRecipients; i++)
                    {
                        clonedRecipient.Add(recipient.GetRecipient(i));
                    }
                    clonedEmailAddressBook.AddEmailRecipient(clonedRecipient);
                }
                else
                {
                    clonedEmailAddressBook.AddEmailRecipient(recipient);
                }
            }

            return clonedEmailAddressBook;
        }

        public int GetNumberOfEmailRecipients()
        {
            return this.emailRecipientList.Count;
        }

        public IEmailRecipient GetEmailRecipient(int index)
        {
            IEmailRecipient emailRecipient = null;
            if ((0 <= index) && (index < this.emailRecipientList.Count))
            {
                emailRecipient = this.emailRecipientList[index];
            }
            return emailRecipient;
        }

        /// <summary>
        /// Returns the position of the first recipient whose Name matches. When nothing matches it
        /// still returns 0, which looks the same as a match on the first entry, so use Exist when
        /// the name may be absent.
        /// </summary>
        public int GetEmailRecipientIndex(string name)
        {
            int index = 0;
            for (int i = 0; i < this.emailRecipientList.Count; i++)
            {
                if(this.emailRecipientList[i].Name == name)
                {
                    index = i;
                    break;
                }
            }
            return index;
        }

        public bool AddEmailRecipient(IEmailRecipient recipient)
        {
            bool isAdded = false;
            if (this.emailRecipientList.Count < MaximumEmailCount)
            {
                this.emailRecipientList.Add(recipient);
                isAdded = true;
            }

            return isAdded;
        }

        public bool RemoveEmailRecipientAt(int index)
        {
            bool isDeleted = false;

            // Entries after the removed one move down by one, so indexes taken before this call no
            // longer point at the same recipients.
            if (index < this.emailRecipientList.Count)
            {
                this.emailRecipientList.RemoveAt(index);
                isDeleted = true;
            }

            return isDeleted;
        }

        /// <summary>
        /// Removes only the first recipient with this Name; any later duplicates stay.
        /// </summary>
        public bool RemoveEmailRecipient(string name)
        {
            bool isDeleted = false;
            for (int i = 0; i < this.emailRecipientList.Count; i++)
            {
                if(this.emailRecipientList[i].Name == name)
                {
                    this.emailRecipientList.RemoveAt(i);
                    
                    isDeleted = true;
                    break;
                }
            }

            return isDeleted;
        }

        public bool ReplaceEmailRecipient(int index, IEmailRecipient recipient)
        {
            bool isReplaced = false;

            if (index < this.emailRecipientList.Count)
            {
                this.emailRecipientList[index] = recipient;
                isReplaced = true;
            }

            return isReplaced;
        }

        public bool Exist(string name)
        {
            bool exist = false;
            for (int i = 0; i < this.emailRecipientList.Count; i++)
            {
                if (this.emailRecipientList[i].Name == name)
                {
                    exist = true;
                    break;
                }
            }

            return exist;
        }

        public void ClearAllEmailRecipients()
        {
            while (0 < this.emailRecipientList.Count)
            {
                this.RemoveEmailRecipientAt(0);
            }
        }

        /// <summary>
        /// Books match only when the counts are equal and each recipient matches the one at the
        /// same position through its own CompareTo. The same recipients in a different order
        /// compare as different.
        /// </summary>
        public bool CompareTo(IEmailAddressBook otherEmailAddressBook)
        {
            bool isSame = this.emailRecipientList.Count.Equals(otherEmailAddressBook.GetNumberOfEmailRecipients());

            if (isSame)
            {
                for (int i = 0; i < this.emailRecipientList.Count; i++)
                {
                    isSame = this.emailRecipientList[i].CompareTo(otherEmailAddressBook.GetEmailRecipient(i));
                    if (isSame == false)
                    {
                        break;
                    }
                }
            }

            return isSame;
        }

        #endregion

        public List<UsedDeviceAddress> GetUsedDeviceAddress()
        {
            List<UsedDeviceAddress> usedDeviceAddress = new List<UsedDeviceAddress>();
            foreach (IEmailRecipient recipient in this.emailRecipientList)
            {
                if (recipient.Category == EmailRecipientCategory.DataRegister)
                {
                    // Each data register recipient is taken to occupy 30 consecutive addresses
                    // starting at its Name. IncrementOperand yields the address i steps further
                    // on, so one recipient produces entries for offsets 0 through 29, each
                    // labelled with the localized address book text.
                    for (uint i = 0; i < 30; i++)
                    {
                        usedDeviceAddress.Add(new UsedDeviceAddress(
                            XMLResourceManager.Default.GetMLString(@"EMAIL_ADDRESS_BOOK"),
                            GlobalFunctions.IncrementOperand(recipient.Name, i),
                            EnumDataTypes.NoDataType,
                            "-"));
                    }
                }
            }

            return usedDeviceAddress;
        }
    }
}
