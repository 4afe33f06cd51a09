/*
 * Represents a single recipient of category Direct that holds one address in its Name. NewName and
 * OldName start equal to the constructor's address and change only through their own setters, so
 * setting Name does not update them. As a single entry it counts as one recipient, refuses Add,
 * ignores Remove and ReplaceRecipient, and returns null from GetRecipient. Callers that walk
 * members by index must check Category before doing so.
 */
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public class EmailAddressDirect : IEmailRecipient
    {
        private string name;
        private string newName;
        private string oldName;
        private string comment;

        public EmailAddressDirect(string address, string comment)
        {
            this.name = address;
            this.Comment = comment;
            this.newName = address;
            this.oldName = address;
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
                return EmailRecipientCategory.Direct;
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
            return 1;
        }
    
        public bool Add(string name)
        {
            return false; 
        }

        /// <summary>
        /// Matches only this recipient's own Name, exactly and case-sensitively.
        /// </summary>
        public bool Exist(string name)
        {
            return name == this.name;
        }
    
        public void Remove(string name)
        {
        }

        public string GetRecipient(int i)
        {
            return null;
        }

        public void ReplaceRecipient(int i, string name)
        {
        }

        /// <summary>
        /// Equality covers Name, Category and Comment only, ignoring NewName and OldName. This
        /// side's Name and Comment must be non-null, since Equals is called on them.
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


        #endregion

    }
}
