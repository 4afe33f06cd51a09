using System.Collections.Generic;
using WindLDR.CommonInterfaces;
using System;
using CommonClasses.DataClasses.PLCs.FunctionAreaSettings;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// One message: To, Cc and Bcc lists, subject, body, numbered embedded data blocks and
    /// attachment settings.
    /// </summary>
    public class Email : IEmail, ICloneable
    {
        #region Private Members

        private List<IEmailRecipient> toEmailList = new List<IEmailRecipient>();
        private List<IEmailRecipient> ccEmailList = new List<IEmailRecipient>();
        private List<IEmailRecipient> bccEmailList = new List<IEmailRecipient>();

        private string subject = string.Empty;
        private string body = string.Empty;

        private int dataBlocksCounter = 0;
        private Dictionary<int, IEmbededDataBlock> embededDataBlocks = new Dictionary<int, IEmbededDataBlock>();
        private List<int> embededDataBlockNumberList = new List<int>();

        private bool isEmailHasAttachment = false;
        private IEmailAttachments emailAttachment = new EmailAttachments();

        #endregion

        public Email()
        {
            // Both DLOG and TRACE transfer settings start at ETraceDlogSettings.Equal.
            this.TraceFileToTransfer = this.DlogFileToTransfer = (byte)ETraceDlogSettings.Equal;
        }

        #region IEmail Members

        /// <summary>
        /// Get number of to recipient
        /// </summary>
        /// <returns>Number of to recipants</returns>
        public int GetNumberOfToRecipients()
        {
            return this.toEmailList.Count;
        }

        /// <summary>
        /// Get nth recipient in the to recipients list
        /// </summary>
        /// <param name="i">index of the to recepient</param>
        /// <returns>email address in the to recipients list</returns>
        public string GetToRecipient(int i)
        {
            string name = string.Empty;
            // Only the upper bound is checked; a negative index throws. Past the end returns an
            // empty string.
            if (i < this.GetNumberOfToRecipients())
            {
                name = this.toEmailList[i].Name;
            }
            return name;
        }

        /// <summary>
        /// Add recipient to the to recipients list
        /// </summary>
        /// <param name="address"></param>
        public void AddToRecipient(IEmailRecipient address)
        {
            // Contains uses reference equality for these classes, so a second object with the same
            // name is still added.
            if (!this.toEmailList.Contains(address))
            {
                this.toEmailList.Add(address);
            }
        }

        /// <summary>
        /// Remove recipient from the to recipients list
        /// </summary>
        /// <param name="address"></param>
        public void RemoveToRecipient(IEmailRecipient address)
        {
            // Removes by reference; an equal-looking but different object is not removed.
            this.toEmailList.Remove(address);
        }

        /// <summary>
        /// Whether recipient exist in the to recipients list
        /// </summary>
        /// <param name="name"></param>
        /// <returns>
        /// true if exist
        /// false otherwise
        /// </returns>
        public bool ExistToRecipient(string name)
        {
            bool exist = false;
            for (int i = 0; i < this.GetNumberOfToRecipients(); i++)
            {
                // Compares by name, unlike Add and Remove, which compare object references.
                if (this.GetToRecipient(i) == name)
                {
                    exist = true;
                    break;
                }
            }

            return exist;
        }

        /// <summary>
        /// Clear all recipients in the to recipients list
        /// </summary>
        public void ClearAllToRecipients()
        {
            this.toEmailList.Clear();
        }

        /// <summary>
        /// Get number of cc recipient
        /// </summary>
        /// <returns>Number of cc recipants</returns>
        public int GetNumberOfCcRecipients()
        {
            return this.ccEmailList.Count;
        }

        /// <summary>
        /// Get nth recipient in the cc recipients list
        /// </summary>
        /// <param name="i">index of the cc recepient</param>
        /// <returns>email address in the cc recipients list</returns>
        public string GetCcRecipient(int i)
        {
            string name = string.Empty;
            // Past the end returns an empty string; a negative index throws.
            if (i < this.GetNumberOfCcRecipients())
            {
                name = this.ccEmailList[i].Name;
            }
            return name;
        }

        /// <summary>
        /// Add recipient to the cc recipients list
        /// </summary>
        /// <param name="address"></param>
        public void AddCcRecipient(IEmailRecipient address)
        {
            // Duplicate check is by reference, not by name.
            if (!this.ccEmailList.Contains(address))
            {
                this.ccEmailList.Add(address);
            }
        }

        /// <summary>
        /// Remove recipient from the cc recipients list
        /// </summary>
        /// <param name="address"></param>
        public void RemoveCcRecipient(IEmailRecipient address)
        {
            this.ccEmailList.Remove(address);
        }

        /// <summary>
        /// Whether recipient exist in the cc recipients list
        /// </summary>
        /// <param name="name"></param>
        /// <returns>
        /// true if exist
        /// false otherwise
        /// </returns>
        public bool ExistCcRecipient(string name)
        {
            bool exist = false;
            for (int i = 0; i < this.GetNumberOfCcRecipients(); i++)
            {
                if (this.GetCcRecipient(i) == name)
                {
                    exist = true;
                    break;
                }
            }

            return exist;
        }

        /// <summary>
        /// Clear all recipients in the cc recipients list
        /// </summary>
        public void ClearAllCcRecipients()
        {
            this.ccEmailList.Clear();
        }

        /// <summary>
        /// Get number of bcc recipient
        /// </summary>
        /// <returns>Number of bcc recipants</returns>
        public int GetNumberOfBccRecipients()
        {
            return this.bccEmailList.Count;
        }

        /// <summary>
        /// Get nth recipient in the bcc recipients list
        /// </summary>
        /// <param name="i">index of the bcc recepient</param>
        /// <returns>email address in the bcc recipients list</returns>
        public string GetBccRecipient(int i)
        {
            string name = string.Empty;
            // Past the end returns an empty string; a negative index throws.
            if (i < this.GetNumberOfBccRecipients())
            {
                name = this.bccEmailList[i].Name;
            }
            return name;
        }

        /// <summary>
        /// Add recipient to the bcc recipients list
        /// </summary>
        /// <param name="address"></param>
        public void AddBccRecipient(IEmailRecipient address)
        {
            // Duplicate check is by reference, not by name.
            if (!this.bccEmailList.Contains(address))
            {
                this.bccEmailList.Add(address);
            }
        }

        /// <summary>
        /// Remove recipient from the bcc recipients list
        /// </summary>
        /// <param name="address"></param>
        public void RemoveBccRecipient(IEmailRecipient address)
        {
            this.bccEmailList.Remove(address);
        }

        /// <summary>
        /// Whether recipient exist in the bcc recipients list
        /// </summary>
        /// <param name="name"></param>
        /// <returns>
        /// true if exist
        /// false otherwise
        /// </returns>
        public bool ExistBccRecipient(string name)
        {
            bool exist = false;
            for (int i = 0; i < this.GetNumberOfBccRecipients(); i++)
            {
                if (this.GetBccRecipient(i) == name)
                {
                    exist = true;
                    break;
                }
            }

            return exist;
        }

        /// <summary>
        /// Clear all recipients in the bcc recipients list
        /// </summary>
        public void ClearAllBccRecipients()
        {
            this.bccEmailList.Clear();
        }

        /// <summary>
        /// attachment files path
        /// </summary>
        public IEmailAttachments EmailAttachment
        {
            get
            {
                return this.emailAttachment;
            }
            set
            {
                this.emailAttachment = value;
            }
        }

        /// <summary>
        /// email subject string
        /// </summary>
        public string Subject
        {
            get
            {
                return this.subject;
            }
            set
            {
                this.subject = value;
            }
        }

        /// <summary>
        /// email body string
        /// </summary>
        public string Body
        {
            get
            {
                return this.body;
            }
            set
            {
                this.body = value;
            }
        }

        /// <summary>
        /// The live lists are returned, so callers can change them without the duplicate check in
        /// Add.
        /// </summary>
        public List<IEmailRecipient> ListCcEmailAddress
        {
            get
            {
                return this.ccEmailList;
            }
        }

        public List<IEmailRecipient> ListToEmailAddress
        {
            get
            {
                return this.toEmailList;
            }
        }

        public List<IEmailRecipient> ListBccEmailAddress
        {
            get
            {
                return this.bccEmailList;
            }
        }

        /// <summary>
        /// Indicate whether the email has attachment or not
        /// </summary>
        public bool IsEmailHasAttachment
        {
            get
            {
                return this.isEmailHasAttachment;
            }
            set
            {
                this.isEmailHasAttachment = value;
            }
        }

        /// <summary>
        /// Indicate whether the email has DLOG attachment or not
        /// </summary>
        public bool IsEmailHasAttachmentDLOG
        {
            get;
            set;
        }

        /// <summary>
        /// Indicate whether the email has TRACE attachment or not
        /// </summary>
        public bool IsEmailHasAttachmentTRACE
        {
            get;
             set;
        }

        /// <summary>
        /// Indicate whether the email carries its data as a CSV attachment
        /// </summary>
        public bool IsCsvEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// DLOG folder name
        /// </summary>
        public string DlogFolderName
        {
            get;
            set;
        }

        /// <summary>
        /// DLOG file transfer setting
        /// </summary>
        public byte DlogFileToTransfer
        {
            get;
            set;
        }

        /// <summary>
        /// TRACE folder name
        /// </summary>
        public string TraceFolderName
        {
            get;
            set;
        }

        /// <summary>
        /// TRACE file transfer setting
        /// </summary>
        public byte TraceFileToTransfer
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the embedded data block with the key within the storage structure.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public IEmbededDataBlock GetEmbededDataBlock(int key)
        {
            if (this.IsEmbededDataBlockPresent(key))
            {
                return this.embededDataBlocks[key];
            }

            return null;
        }

        /// <summary>
        /// Gets the embedded data block within the start and end position within the message content.
        /// </summary>
        /// <param name="startPos"></param>
        /// <param name="endPos"></param>
        /// <returns></returns>
        public IEmbededDataBlock GetEmbededDataBlockBetweenPoints(int startPos, int endPos)
        {
            IEmbededDataBlock dataBlock = null;

            // Null comes back when no block spans exactly these positions.
            foreach (KeyValuePair<int, IEmbededDataBlock> kvp in this.embededDataBlocks)
            {
                if (kvp.Value.StartPos == startPos && kvp.Value.EndPos == endPos)
                {
                    dataBlock = kvp.Value;
                    break;
                }
            }

            return dataBlock;
        }

        /// <summary>
        /// Adds the embeded data block to the storage structure.
        /// </summary>
        /// <param name="dataBlock"></param>
        /// <returns></returns>
        public int AddEmbededDataBlock(IEmbededDataBlock dataBlock)
        {
            // Keys only grow and are never reused after deletion, e.g. blocks 0, 1, 2 with 1
            // deleted leave the next new block as 3.
            int key = this.dataBlocksCounter++;
            // The block's Number is overwritten with the key, so it always equals its dictionary
            // key.
            dataBlock.Number = key;

            this.embededDataBlocks.Add(key, dataBlock);
            this.embededDataBlockNumberList.Add(key);

            return key;
        }

        /// <summary>
        /// Gets whether the embedded data block is existing in the storage structure.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool IsEmbededDataBlockPresent(int key)
        {
            return this.embededDataBlocks.ContainsKey(key);
        }

        /// <summary>
        /// Deletes the embedded data block from the storage structure.
        /// </summary>
        /// <param name="key"></param>
        public void DeleteEmbededDataBlock(int key)
        {
            if (this.IsEmbededDataBlockPresent(key))
            {
                this.embededDataBlocks.Remove(key);
                this.embededDataBlockNumberList.Remove(key);
            }
        }

        /// <summary>
        /// Replaces the embedded data block within the key by the data block object.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="dataBlock"></param>
        public void ReplaceEmbededDataBlock(int key, IEmbededDataBlock dataBlock)
        {
            // Deleting first keeps Add from throwing on an existing key; the key moves to the end
            // of the number list. The new block's Number is not reset.
            this.DeleteEmbededDataBlock(key);
            this.embededDataBlocks.Add(key, dataBlock);
            this.embededDataBlockNumberList.Add(key);
        }

        /// <summary>
        /// Gets the count of embedded data blocks in the storage structure.
        /// </summary>
        /// <returns></returns>
        public int GetEmbededDataBlockCount()
        {
            // This is the next key to hand out, not the number of stored blocks; deleted keys
            // still count. Clone relies on it as the upper bound of keys.
            return this.dataBlocksCounter;   
        }

        /// <summary>
        /// Gets or sets the list of keys within the structure
        /// </summary>
        public List<int> EmbededDataBlockNumberList
        {
            get
            {
                return this.embededDataBlockNumberList;
            }
            set
            {
                // Setting either the list or the dictionary alone can leave the two out of step
                // with each other and with the counter.
                this.embededDataBlockNumberList = value;
            }
        }

        /// <summary>
        /// Gets or sets the list of embedded data blocks.
        /// </summary>
        public Dictionary<int, IEmbededDataBlock> EmbededDataBlocks
        {
            get
            {
                return this.embededDataBlocks;
            }
            set
            {
                this.embededDataBlocks = value;
            }
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            IEmail clonedObject = new Email();

            /*To List */
            foreach(IEmailRecipient toRecipient in this.ListToEmailAddress)
            {
                // Recipients are shared, not copied, so a renamed recipient shows in both
                // messages.
                clonedObject.AddToRecipient(toRecipient);
            }

            /*Cc List */
            foreach (IEmailRecipient ccRecipient in this.ListCcEmailAddress)
            {
                clonedObject.AddCcRecipient(ccRecipient);
            }

            /*Bcc list */
            foreach (IEmailRecipient bccRecipient in this.ListBccEmailAddress)
            {
                clonedObject.AddBccRecipient(bccRecipient);
            }

            clonedObject.Subject = this.Subject;
            clonedObject.Body = this.Body;

            #region Clone Embeded Block

            // Walks every key ever issued and skips deleted ones; the copies get fresh keys 0, 1,
            // 2, so keys with gaps here come out packed in the clone.
            int count = this.GetEmbededDataBlockCount();
            for (int i = 0; i < count; i++)
            {
                IEmbededDataBlock dataBlock = this.GetEmbededDataBlock(i);

                if (null == dataBlock)
                {
                    continue;
                }
                IEmbededDataBlock cloneDataBlock = new EmbededDataBlock(
                                                        dataBlock.DataRegister,
                                                        dataBlock.Type,
                                                        dataBlock.RepeatCount,
                                                        dataBlock.Digits,
                                                        dataBlock.ConvertType);

                cloneDataBlock.StartPos = dataBlock.StartPos;
                cloneDataBlock.EndPos = dataBlock.EndPos;
                clonedObject.AddEmbededDataBlock(cloneDataBlock);
            }

            #endregion
            
            clonedObject.IsEmailHasAttachment = this.IsEmailHasAttachment;
            if (this.IsEmailHasAttachment)
            {
                // The attachment object is shared, not copied, and only when the flag is set;
                // otherwise the clone keeps its own new attachments object.
                clonedObject.EmailAttachment = this.EmailAttachment;
            }

            clonedObject.IsEmailHasAttachmentDLOG = this.IsEmailHasAttachmentDLOG;
            clonedObject.DlogFolderName = this.DlogFolderName;
            clonedObject.DlogFileToTransfer = this.DlogFileToTransfer;

            clonedObject.IsEmailHasAttachmentTRACE = this.IsEmailHasAttachmentTRACE;
            clonedObject.IsCsvEnabled = this.IsCsvEnabled;
            clonedObject.TraceFolderName = this.TraceFolderName;
            clonedObject.TraceFileToTransfer = this.TraceFileToTransfer;

            return clonedObject;
        }

        #endregion
    }
}
