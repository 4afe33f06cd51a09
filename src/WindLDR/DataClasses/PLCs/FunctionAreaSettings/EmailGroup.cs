/*
 * Represents a named group recipient whose members are plain strings, each either an email address
 * or a data register reference. Add keeps the member list free of duplicates by calling Exist
 * first, while ReplaceRecipient and the EmailAddresses setter write values without that check.
 * Members are reached by index through GetNumberOfRecipients and GetRecipient, which is how
 * EmailAddressBook.Clone copies a group. CompareTo looks at the group's own fields and not at its
 * members, and ValidateGroupEmailAddresses checks each member's address format.
 */
using System.Collections.Generic;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public class EmailGroup : IEmailRecipient
    {
        /// <summary>
        /// Members in insertion order. The public EmailAddresses property exposes this same list
        /// object and can swap it for another.
        /// </summary>
        private List<string> emailAddresses = new List<string>();

        private string name;
        private string newName;
        private string oldName;
        private string comment;

        public EmailGroup(string address, string comment)
        {
            this.name = address;
            this.Comment = comment;
            this.newName = address;
            this.oldName = address;
        }

        public List<string> EmailAddresses
        {
            get
            {
                return this.emailAddresses;
            }
            set
            {
                this.emailAddresses = value;
            }
        }

        #region IEmailRecipient Members
       
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }
        
        public EmailRecipientCategory Category
        {
            get
            {
                return EmailRecipientCategory.Group;
            }
        }
        
        public string Comment
        {
            get
            {
                return this.comment;
            }
            set
            {
                this.comment = value;
            }
        }

        public string NewName
        {
            get
            {
                return this.newName;
            }
            set
            {
                this.newName = value;
            }
        }
        
        public string OldName
        {
            get
            {
                return this.oldName;
            }
            set
            {
                this.oldName = value;
            }
        }
        
        public int GetNumberOfRecipients()
        {
            return this.emailAddresses.Count;
        }
        
        /// <summary>
        /// Returns false and leaves the list unchanged when an identical string is already present,
        /// so adding the same address twice keeps one copy.
        /// </summary>
        public bool Add(string name)
        {
            bool isAdded = false;

            if (!this.Exist(name))
            {
                this.emailAddresses.Add(name);
                isAdded = true;
            }

            return isAdded;
        }

        public bool Exist(string name)
        {
            bool exist = false;

            foreach (string emailAddress in this.emailAddresses)
            {
                if (emailAddress == name)
                {
                    exist = true;
                    break;
                }
            }

            return exist;
        }
        
        /// <summary>
        /// Removes only the first exact match and stops. A name that is not present leaves the list
        /// unchanged.
        /// </summary>
        public void Remove(string name)
        {
            for (int i = 0; i < this.emailAddresses.Count; i++)
            {
                if (this.emailAddresses[i] == name)
                {
                    this.emailAddresses.Remove(this.emailAddresses[i]);
                    break;
                }
            }
        }


        /// <summary>
        /// Unlike the single-address recipients, this indexes the list directly, so i must run from
        /// 0 to GetNumberOfRecipients minus one, or List throws ArgumentOutOfRangeException.
        /// </summary>
        public string GetRecipient(int i)
        {
            return this.emailAddresses[i];
        }

        public void ReplaceRecipient(int i, string name)
        {
            // An index at or past the count is ignored rather than appended. The new name is
            // stored even if it duplicates another member.
            if (i < this.emailAddresses.Count)
            {
                this.emailAddresses[i] = name;
            }
        }

        /// <summary>
        /// Members are not compared, so two groups with the same name, category and comment match
        /// even when their member lists differ.
        /// </summary>
        public bool CompareTo(IEmailRecipient otherEmailAddress)
        {
            bool isEqual = true;
            if (!this.Name.Equals(otherEmailAddress.Name) ||
                !this.Category.Equals(otherEmailAddress.Category) ||
                !this.Comment.Equals(otherEmailAddress.Comment))
            {
                isEqual = false;
            }

            return isEqual;
        }


        /// <summary>
        /// An empty group is valid. Data register entries are skipped and are not checked here.
        /// </summary>
        public bool ValidateGroupEmailAddresses()
        {
            int emailGroupCount = this.emailAddresses.Count;
            bool isValid = true;
            for (int i = 0; i < emailGroupCount; i++)
            {
                string emailAddress = this.emailAddresses[i];
                // A data register address is skipped; data register addresses are validated elsewhere.
                // Otherwise check whether it is a valid email address.
                if (GlobalFunctions.IsStringOfTypeDataRegister(emailAddress))
                {
                    continue;
                }

                // Stops at the first member outside the data register form that fails the email
                // format check. For example, a valid address, then a data register entry, then a
                // malformed string gives false at the third member.
                if(!GlobalFunctions.IsValidEmailString(emailAddress))
                {
                    isValid = false;
                    break;
                }
            }
            return isValid;

        }

        #endregion
        
    }
}
