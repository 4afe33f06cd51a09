using System;
using System.Collections.Generic;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Enums;

namespace WindLDR.CommonInterfaces
{
    /// <summary>
    /// One e-mail message with To, Cc and Bcc recipients, body text and data blocks embedded in it.
    /// </summary>
    public interface IEmail : ICloneable
    {
        /// <summary>
        /// Gets number of to recipients.
        /// </summary>
        int GetNumberOfToRecipients();

        /// <summary>
        /// Gets to recipient.
        /// </summary>
        string GetToRecipient(int i);

        /// <summary>
        /// Checks whether the specific name exist in the email recipient list.
        /// </summary>
        bool ExistToRecipient(string name);

        /// <summary>
        /// Deletes all To email addresses.
        /// </summary>
        void ClearAllToRecipients();

        /// <summary>
        /// Add the email address to the to recipients list.
        /// </summary>
        void AddToRecipient(IEmailRecipient address);

        /// <summary>
        /// Remove the email address from the To recipients list.
        /// </summary>
        void RemoveToRecipient(IEmailRecipient address);

        /// <summary>
        /// Gets to recipient list.
        /// </summary>
        List<IEmailRecipient> ListToEmailAddress { get; }

        /// <summary>
        /// Gets number of Cc recipients.
        /// </summary>
        int GetNumberOfCcRecipients();

        /// <summary>
        /// Gets cc recipient.
        /// </summary>
        string GetCcRecipient(int i);

        /// <summary>
        /// Checks whether the specific name exist in the CC email recipient list.
        /// </summary>
        bool ExistCcRecipient(string name);

        /// <summary>
        /// Deletes all Cc email addresses.
        /// </summary>
        void ClearAllCcRecipients();

        /// <summary>
        /// Add the email address to the Cc recipients list.
        /// </summary>
        void AddCcRecipient(IEmailRecipient address);

        /// <summary>
        /// Remove email address from Cc recipients list.
        /// </summary>
        void RemoveCcRecipient(IEmailRecipient address);

        /// <summary>
        /// Gets Cc email recipient list.
        /// </summary>
        List<IEmailRecipient> ListCcEmailAddress { get; }

        /// <summary>
        /// Gets number of BCc recipients.
        /// </summary>
        int GetNumberOfBccRecipients();

        /// <summary>
        /// Gets BCc recipient.
        /// </summary>
        string GetBccRecipient(int i);

        /// <summary>
        /// Checks whether the specific name exist in the BCc email recipient list.
        /// </summary>
        bool ExistBccRecipient(string name);

        /// <summary>
        /// Deletes all BCc email addresses.
        /// </summary>
        void ClearAllBccRecipients();

        /// <summary>
        /// Add the email address to the BCc recipients list.
        /// </summary>
        void AddBccRecipient(IEmailRecipient address);

        /// <summary>
        /// Remove email address from the BCc recipients list.
        /// </summary>
        void RemoveBccRecipient(IEmailRecipient address);

        /// <summary>
        /// Gets BCc email recipient list.
        /// </summary>
        List<IEmailRecipient> ListBccEmailAddress { get; }

        /// <summary>
        /// Gets/sets email subject.
        /// </summary>
        string Subject { get; set; }

        /// <summary>
        /// Gets/sets email body text.
        /// </summary>
        string Body { get; set; }

        /// <summary>
        /// Gets embeded data block.
        /// </summary>
        IEmbededDataBlock GetEmbededDataBlock(int key);

        /// <summary>
        /// Adds embeded data block.
        /// </summary>
        int AddEmbededDataBlock(IEmbededDataBlock dataBlock);

        /// <summary>
        /// Delete embeded data block.
        /// </summary>
        void DeleteEmbededDataBlock(int key);

        /// <summary>
        /// Replaces embeded data block.
        /// </summary>
        void ReplaceEmbededDataBlock(int key, IEmbededDataBlock dataBlock);

        /// <summary>
        /// Checks whethe an embeded data block whit hthe specified key is present.
        /// </summary>
        bool IsEmbededDataBlockPresent(int key);

        /// <summary>
        /// Gets the count of embeded data block.
        /// </summary>
        int GetEmbededDataBlockCount();

        /// <summary>
        /// Gets/sets embeded data block number list.
        /// </summary>
        List<int> EmbededDataBlockNumberList { get; set; }

        /// <summary>
        /// Gets/sets embeded data block.
        /// </summary>
        Dictionary<int, IEmbededDataBlock> EmbededDataBlocks { get; set; }

        /// <summary>
        /// Returns an EmbededDataBlock based on two given point values if Found. else returns a default EmbededDataBlock. 
        /// </summary>
        IEmbededDataBlock GetEmbededDataBlockBetweenPoints(int startPos, int EndPos);

        /// <summary>
        /// Gets and Sets Email Attachments
        /// </summary>
        IEmailAttachments EmailAttachment { get; set; }

        /// <summary>
        /// Determines if Email have Attachments or not.
        /// </summary>
        bool IsEmailHasAttachment { get; set; }

        /// <summary>
        /// Determines if Email have Attachments or not.
        /// </summary>
        bool IsEmailHasAttachmentDLOG { get; set; }

        /// <summary>
        /// Dlog folder name of Data Log file.
        /// </summary>
        string DlogFolderName { get; set; }

        /// <summary>
        /// DLog to which data log file need attachment 1 to 999
        /// </summary>
        byte DlogFileToTransfer { get; set; }

        /// <summary>
        /// Determines if Email have Attachments or not.
        /// </summary>
        bool IsEmailHasAttachmentTRACE { get; set; }

        /// <summary>
        /// The e-mail carries its data as a CSV attachment.
        /// </summary>
        bool IsCsvEnabled { get; set; }

        /// <summary>
        /// Dlog folder name of Trace file.
        /// </summary>
        string TraceFolderName { get; set; }

        /// <summary>
        /// DLog to which data log file need attachment 1 to 999
        /// </summary>
        byte TraceFileToTransfer { get; set; }
    }
}
