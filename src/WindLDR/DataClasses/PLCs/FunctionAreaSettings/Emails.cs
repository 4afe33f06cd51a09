using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// The 255 e-mails of a project and their IsConfigured flags (same index). GenerateBinaryCodes
    /// writes the e-mail block of the download in the layout MacToMnemonicFormatFunctions.EmailContentsImp reads back.
    /// </summary>
    public class Emails : IEmails
    {
        #region Private Members

        /// <summary>
        /// Number of e-mail slots.
        /// </summary>
        private const int MaxEmails = 255;

        /// <summary>
        /// Instruction code at the head of the e-mail block.
        /// </summary>
        private const ushort EmailBlockCode = 0x0186;

        private List<IEmail> emailList = new List<IEmail>();
        private List<bool> isConfigured = new List<bool>();
        private List<byte> binaryCodes = new List<byte>();

        #endregion

        /// <summary>
        /// Fills all 255 slots with empty, unconfigured e-mails.
        /// </summary>
        public Emails()
        {
            for (int i = 0; i < MaxEmails; i++)
            {
                this.emailList.Add(new Email());
                this.isConfigured.Add(false);
            }
        }

        #region IEmails Members

        /// <summary>
        /// Number of e-mails in EmailList.
        /// </summary>
        public int GetNumberOfEmails()
        {
            return this.emailList.Count;
        }

        /// <summary>
        /// Replaces the e-mail at index with an empty one and marks it not configured.
        /// </summary>
        public bool ClearEmailData(int index)
        {
            if (index < 0 || index >= this.emailList.Count)
                return false;
            this.emailList[index] = new Email();
            this.isConfigured[index] = false;
            return true;
        }

        /// <summary>
        /// Data registers embedded in the configured e-mails (body and attachment table).
        /// </summary>
        public List<UsedDeviceAddress> GetUsedDeviceAddress(ILadder ladder)
        {
            List<UsedDeviceAddress> usedDeviceAddress = new List<UsedDeviceAddress>();
            string location = XMLResourceManager.Default.GetMLString(@"EMAIL_EDITOR", "E-mail Editor");
            for (int i = 0; i < this.emailList.Count; i++)
            {
                if (!this.isConfigured[i])
                    continue;
                IEmail email = this.emailList[i];
                List<IEmbededDataBlock> blocks = email.EmbededDataBlocks.Values.ToList();
                if (email.IsEmailHasAttachment && email.EmailAttachment != null)
                    blocks.AddRange(email.EmailAttachment.ListOfDataBlocks.Values);
                foreach (IEmbededDataBlock block in blocks)
                {
                    usedDeviceAddress.Add(new UsedDeviceAddress(location, block.DataRegister, EnumDataTypes.NoDataType, "-"));
                }
            }
            return usedDeviceAddress;
        }

        /// <summary>
        /// Builds BinaryCodes from the address book and the configured e-mails. One entry per e-mail
        /// is added to each error list (No when the e-mail is fine or not configured).
        /// </summary>
        public void GenerateBinaryCodes(ILadder ladder, List<EmailSizeError> isEmailSizeExceeded, List<EmailNotConfiguredError> isEmailNotConfigured)
        {
            EnumPLCTypes plcType = GlobalFunctions.PLCType;
            bool isMicroOne = plcType == EnumPLCTypes.FC5A_MicroOne_C24R2;
            // Models other than FC5A MicroOne and FC6A brick below system version 150 carry the
            // extra field, 4-byte enable values, the BCC list and 2-byte item counts.
            bool isExtended = !isMicroOne && (!GlobalFunctions.IsFC6ABrick(plcType) || ((PLCFC6ABrick)ladder.GetPlc()).GetSystemVersion() >= 150);
            bool isBook = GlobalFunctions.IsUnderFC6ABook(plcType) || GlobalFunctions.IsFC6ABookCutDown(plcType);
            bool isBookExtended = isBook && GlobalFunctions.IsFC6A(plcType) && ((PLCFC6ABrick)ladder.GetPlc()).GetSystemVersion() > 140;
            IFunctionAreaSettings fas = ladder.GetPlc().GetFunctionAreaSettings();
            string encodingName = fas.EmailCharacterSetString;
            Encoding encoding = Encoding.GetEncoding(encodingName);
            IEmailAddressBook mailBook = ladder.EmailAddressBook;

            // Recipient table: one entry per address book recipient, with its offset in the table.
            List<byte> recipients = new List<byte>();
            List<ushort> recipientOffsets = new List<ushort>();
            int numberOfRecipients = mailBook.GetNumberOfEmailRecipients();
            for (int i = 0; i < numberOfRecipients; i++)
            {
                IEmailRecipient recipient = mailBook.GetEmailRecipient(i);
                recipientOffsets.Add((ushort)recipients.Count);
                if (recipient.Category == EmailRecipientCategory.DataRegister)
                {
                    recipients.Add(2);
                    recipients.AddRange(BitConverter.GetBytes(GetRegisterNumber(recipient.Name)));
                    continue;
                }
                if (recipient.Category == EmailRecipientCategory.Group)
                {
                    recipients.Add(1);
                    recipients.Add((byte)recipient.GetNumberOfRecipients());
                    for (int j = 0; j < recipient.GetNumberOfRecipients(); j++)
                        recipients.Add((byte)(mailBook.GetEmailRecipientIndex(recipient.GetRecipient(j)) + 1));
                }
                else
                {
                    recipients.Add(0);
                }
                AddText(recipients, Encoding.UTF8, recipient.Name);
            }

            // E-mail list: count, the extra field, the enable values and each enabled e-mail.
            List<byte> mails = new List<byte>();
            AddWord(mails, this.emailList.Count);
            if (isExtended)
                AddWord(mails, 0);
            for (int i = 0; i < this.emailList.Count; i++)
            {
                if (isExtended)
                    mails.AddRange(BitConverter.GetBytes((UInt32)(this.isConfigured[i] ? 1 : 0)));
                else
                    AddWord(mails, this.isConfigured[i] ? 1 : 0);
            }
            for (int i = 0; i < this.emailList.Count; i++)
            {
                IEmail email = this.emailList[i];
                EmailNotConfiguredError notConfigured = EmailNotConfiguredError.No;
                EmailSizeError sizeError = EmailSizeError.No;
                if (this.isConfigured[i])
                {
                    if (string.IsNullOrEmpty(email.Subject))
                        notConfigured = EmailNotConfiguredError.Subject;
                    else if (string.IsNullOrEmpty(email.Body))
                        notConfigured = EmailNotConfiguredError.Body;
                    sizeError = AddEmail(mails, email, ladder, mailBook, encoding, encodingName, fas.IsEncodingEmailSubjectRequired(), isMicroOne, isExtended, isBook, isBookExtended);
                }
                if (isEmailNotConfigured != null)
                    isEmailNotConfigured.Add(notConfigured);
                if (isEmailSizeExceeded != null)
                    isEmailSizeExceeded.Add(sizeError);
            }

            // Header: code, block size, segment two size (FC6A only) and the recipient count,
            // followed by the recipient offsets.
            bool isFC6A = GlobalFunctions.IsFC6A(plcType);
            List<byte> block = new List<byte>();
            AddWord(block, EmailBlockCode);
            AddWord(block, 0);
            if (isFC6A)
                AddWord(block, 0);
            AddWord(block, recipients.Count);
            AddWord(block, numberOfRecipients);
            foreach (ushort offset in recipientOffsets)
                AddWord(block, offset);
            block.AddRange(recipients);
            block.AddRange(mails);

            // The size counts 4-byte units on FC6A and 2-byte units elsewhere, without the first 4 bytes.
            int unit = isFC6A ? 4 : 2;
            while ((block.Count - 4) % unit != 0)
                block.Add(0);
            int size = (block.Count - 4) / unit;
            block[2] = (byte)(size >> 8);
            block[3] = (byte)size;
            this.binaryCodes = block;
        }

        /// <summary>
        /// Gets/sets email list.
        /// </summary>
        public List<IEmail> EmailList
        {
            get { return this.emailList; }
            set { this.emailList = value; }
        }

        /// <summary>
        /// Binary codes made by the last GenerateBinaryCodes.
        /// </summary>
        public List<byte> BinaryCodes
        {
            get { return this.binaryCodes; }
        }

        /// <summary>
        /// One flag per e-mail: whether it is configured.
        /// </summary>
        public List<bool> IsConfigured
        {
            get { return this.isConfigured; }
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Copies every e-mail (Email.Clone) and flag.
        /// </summary>
        public object Clone()
        {
            Emails clonedObject = new Emails();
            clonedObject.emailList = this.emailList.Select(email => (IEmail)email.Clone()).ToList();
            clonedObject.isConfigured = new List<bool>(this.isConfigured);
            clonedObject.binaryCodes = new List<byte>(this.binaryCodes);
            return clonedObject;
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Writes one enabled e-mail: recipients, subject, body items, attachment flags, attachment
        /// table and DLOG/TRACE folders. Returns which part outgrows its size field.
        /// </summary>
        private static EmailSizeError AddEmail(List<byte> mails, IEmail email, ILadder ladder, IEmailAddressBook mailBook, Encoding encoding, string encodingName,
            bool encodeSubject, bool isMicroOne, bool isExtended, bool isBook, bool isBookExtended)
        {
            EmailSizeError sizeError = EmailSizeError.No;
            AddRecipients(mails, email.ListToEmailAddress, mailBook);
            AddRecipients(mails, email.ListCcEmailAddress, mailBook);
            if (isExtended)
                AddRecipients(mails, email.ListBccEmailAddress, mailBook);
            bool wideCount = !isMicroOne && isExtended;

            // Subject: one text item, base64 encoded in the character set when the settings ask for it.
            string subject = email.Subject ?? string.Empty;
            AddCount(mails, subject.Length > 0 ? 1 : 0, wideCount);
            if (subject.Length > 0)
            {
                if (encodeSubject)
                    subject = "=?" + encodingName + "?B?" + Convert.ToBase64String(encoding.GetBytes(subject)) + "?=";
                mails.Add(0x10);
                AddText(mails, Encoding.UTF8, subject);
            }

            // Body: text runs between the embedded data blocks, in the order of their positions.
            string body = email.Body ?? string.Empty;
            List<byte> items = new List<byte>();
            int itemCount = 0;
            int position = 0;
            foreach (IEmbededDataBlock dataBlock in email.EmbededDataBlocks.Values.OrderBy(b => b.StartPos))
            {
                if (dataBlock.StartPos > position)
                {
                    items.Add(0x10);
                    AddText(items, encoding, body.Substring(position, dataBlock.StartPos - position));
                    itemCount++;
                }
                AddBodyDataBlock(items, dataBlock, isBook, isBookExtended);
                itemCount++;
                position = Math.Max(position, dataBlock.EndPos);
            }
            if (position < body.Length)
            {
                items.Add(0x10);
                AddText(items, encoding, body.Substring(position));
                itemCount++;
            }
            if (itemCount > (wideCount ? 0xFFFF : 0xFF))
                sizeError = EmailSizeError.Body;
            AddCount(mails, itemCount, wideCount);
            mails.AddRange(items);

            byte attachmentAndDlogByte = 0;
            if (email.IsEmailHasAttachment)
                attachmentAndDlogByte |= 0x01;
            if (email.IsEmailHasAttachmentDLOG)
                attachmentAndDlogByte |= 0x02;
            if (email.IsEmailHasAttachmentTRACE)
                attachmentAndDlogByte |= 0x04;
            mails.Add(attachmentAndDlogByte);

            if (email.IsEmailHasAttachment)
            {
                IEmailAttachments attachment = email.EmailAttachment;
                // No attachment path is kept: an empty path, the byte after it, columns and rows.
                mails.Add(0);
                mails.Add(0);
                mails.Add((byte)attachment.Columns);
                mails.Add((byte)attachment.Rows);
                List<byte> cells = new List<byte>();
                for (int row = 0; row < attachment.Rows; row++)
                {
                    for (int column = 0; column < attachment.Columns; column++)
                    {
                        string key = String.Format("{0},{1}", row, column);
                        if (attachment.ListOfTextBlocks.ContainsKey(key))
                        {
                            cells.Add(0x10);
                            AddText(cells, encoding, attachment.ListOfTextBlocks[key]);
                        }
                        else if (attachment.ListOfDataBlocks.ContainsKey(key))
                        {
                            IEmbededDataBlock dataBlock = attachment.ListOfDataBlocks[key];
                            cells.Add((byte)(0x20 | GetDataTypeCode(dataBlock.Type)));
                            if (dataBlock.Type == EnumEmailTextDataType.Double || dataBlock.Type == EnumEmailTextDataType.Decimal)
                                cells.Add((byte)(dataBlock.ConvertType == EnumEmailTextDRConversionType.Signed ? 0x80 : 0));
                            else if (dataBlock.Type == EnumEmailTextDataType.Integer || dataBlock.Type == EnumEmailTextDataType.Long)
                                cells.Add(0);
                            else
                                cells.Add((byte)(dataBlock.Digits << 5));
                            UInt32 index = GetRegisterNumber(dataBlock.DataRegister);
                            if (isBook)
                            {
                                AddWord(cells, (int)index);
                            }
                            else
                            {
                                AddWord(cells, 0);
                                cells.AddRange(BitConverter.GetBytes(index));
                            }
                        }
                        else
                        {
                            cells.Add(0);
                        }
                    }
                }
                if (cells.Count > 0xFFFF || attachment.Rows > 0xFF || attachment.Columns > 0xFF)
                    sizeError = EmailSizeError.Attachment;
                AddWord(mails, cells.Count);
                mails.AddRange(cells);
            }

            if (email.IsEmailHasAttachmentDLOG || email.IsEmailHasAttachmentTRACE)
            {
                AddFolderName(mails, encoding, email.DlogFolderName);
                mails.Add(email.DlogFileToTransfer);
                mails.AddRange(new byte[3]);
                AddFolderName(mails, encoding, email.TraceFolderName);
                mails.Add(email.TraceFileToTransfer);
                mails.AddRange(new byte[3]);
            }
            return sizeError;
        }

        /// <summary>
        /// One body data item: type code, format (or the 2-byte length of a string), filler and the register number.
        /// </summary>
        private static void AddBodyDataBlock(List<byte> items, IEmbededDataBlock dataBlock, bool isBook, bool isBookExtended)
        {
            bool isString = dataBlock.Type == EnumEmailTextDataType.String;
            items.Add((byte)(0x20 | GetDataTypeCode(dataBlock.Type)));
            if (isString)
            {
                items.AddRange(BitConverter.GetBytes((UInt16)dataBlock.RepeatCount));
            }
            else if (dataBlock.Type == EnumEmailTextDataType.Double || dataBlock.Type == EnumEmailTextDataType.Decimal)
            {
                items.Add((byte)((dataBlock.ConvertType == EnumEmailTextDRConversionType.Signed ? 0x80 : 0) | (dataBlock.RepeatCount & 0x0F)));
            }
            else if (dataBlock.Type == EnumEmailTextDataType.Integer || dataBlock.Type == EnumEmailTextDataType.Long)
            {
                items.Add((byte)dataBlock.RepeatCount);
            }
            else
            {
                items.Add((byte)((dataBlock.Digits << 5) | (dataBlock.RepeatCount & 0x1F)));
            }
            UInt32 index = GetRegisterNumber(dataBlock.DataRegister);
            if (isBook)
            {
                if (isBookExtended)
                    items.AddRange(new byte[isString ? 3 : 4]);
                AddWord(items, (int)index);
            }
            else
            {
                items.AddRange(new byte[isString ? 1 : 2]);
                items.AddRange(BitConverter.GetBytes(index));
            }
        }

        /// <summary>
        /// Data type code of the low 5 bits: 1 Double, 2 Integer, 3 Decimal, 4 Long, 5 Float, 6 String.
        /// </summary>
        private static int GetDataTypeCode(EnumEmailTextDataType type)
        {
            switch (type)
            {
                case EnumEmailTextDataType.Integer: return 2;
                case EnumEmailTextDataType.Decimal: return 3;
                case EnumEmailTextDataType.Long: return 4;
                case EnumEmailTextDataType.Float: return 5;
                case EnumEmailTextDataType.String: return 6;
                default: return 1;
            }
        }

        /// <summary>
        /// Count byte and the 1-based address book numbers of the recipients.
        /// </summary>
        private static void AddRecipients(List<byte> mails, List<IEmailRecipient> list, IEmailAddressBook mailBook)
        {
            mails.Add((byte)list.Count);
            foreach (IEmailRecipient recipient in list)
                mails.Add((byte)(mailBook.GetEmailRecipientIndex(recipient.Name) + 1));
        }

        /// <summary>
        /// Register number of a data register name such as "D0012" (12).
        /// </summary>
        private static UInt32 GetRegisterNumber(string dataRegister)
        {
            string digits = new string((dataRegister ?? string.Empty).Where(char.IsDigit).ToArray());
            return digits.Length == 0 ? 0 : Convert.ToUInt32(digits);
        }

        /// <summary>
        /// Zero-terminated text.
        /// </summary>
        private static void AddText(List<byte> bytes, Encoding encoding, string text)
        {
            bytes.AddRange(encoding.GetBytes(text ?? string.Empty));
            bytes.Add(0);
        }

        /// <summary>
        /// Folder name in 8 bytes, padded with zeros.
        /// </summary>
        private static void AddFolderName(List<byte> bytes, Encoding encoding, string name)
        {
            byte[] folder = new byte[8];
            byte[] text = encoding.GetBytes(name ?? string.Empty);
            Array.Copy(text, folder, Math.Min(text.Length, folder.Length));
            bytes.AddRange(folder);
        }

        /// <summary>
        /// Item count: a word on extended models, otherwise one byte.
        /// </summary>
        private static void AddCount(List<byte> bytes, int count, bool wide)
        {
            if (wide)
                AddWord(bytes, count);
            else
                bytes.Add((byte)count);
        }

        /// <summary>
        /// A word, high byte first (the order GlobalFunctions.MakeWord reads).
        /// </summary>
        private static void AddWord(List<byte> bytes, int value)
        {
            bytes.Add((byte)(value >> 8));
            bytes.Add((byte)value);
        }

        #endregion
    }
}
