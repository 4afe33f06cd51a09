/*
 * Reads and writes a ladder's e-mail definitions as a binary stream section, field by field in the
 * same order on both sides. Recipients are stored by name only and are resolved on read against
 * the address book of the constructor's ladder, so that book must be loaded first. A body is
 * stored as a run of blocks, either plain text or data-register tokens. The reader rebuilds the
 * text and records each token's character span; the writer splits the body with a regular
 * expression and uses those spans to find each token's settings. The fileVersion field decides
 * which optional sections the reader expects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Text.RegularExpressions;

using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;

namespace WindLDR.Serialization
{
    internal class EmailsSerializer
    {
        
        /// <summary>
        /// Supplies the address book that GetEmailAddress searches; the parameterless constructor
        /// leaves it null.
        /// </summary>
        ILadder ladder;
        /// <summary>
        /// With the default of 11, the reader skips both the BCC list, which needs 860 or more, and
        /// the attachment section, which needs 171 or more.
        /// </summary>
        int fileVersion = 11;
        public EmailsSerializer()
        { }

        public EmailsSerializer(ILadder ladder, int fileVersion)
        {
            this.ladder = ladder;
            this.fileVersion = fileVersion;
        }

        /// <summary>
        /// Reads the email count, then one record per email into emails.EmailList by index. A
        /// failure stops reading and returns the emails filled so far, and the failing index is
        /// printed to the console.
        /// </summary>
        public IEmails ReadEmailAddressBook(Stream fileStream, ILadder ladder)
        {
            IEmails emails = new Emails();
            int count = 0;
            try
            {
                BinaryReader reader = new BinaryReader(fileStream);
                int numberOfEmails = reader.ReadInt32();

                for (count = 0; count < numberOfEmails; count++)
                {
                    string tempData;
                    IEmail email = new Email();

                    // Each recipient list is an Int32 count followed by that many name strings.
                    // Names that GetEmailAddress cannot match are dropped rather than causing a
                    // failure, so a list can come back shorter than its stored count.
                    int numberOfRecipients = reader.ReadInt32();
                    for (int index = 0; index < numberOfRecipients; index++)
                    {
                        tempData = reader.ReadString();
                        IEmailRecipient recipient = GetEmailAddress(tempData);
                        // A name no longer in the address book is left out.
                        if (recipient != null)
                            email.AddToRecipient(recipient);
                    }

                    int numberOfCcRecipients = reader.ReadInt32();
                    for (int index = 0; index < numberOfCcRecipients; index++)
                    {
                        tempData = reader.ReadString();
                        IEmailRecipient recipient = GetEmailAddress(tempData);
                        if (recipient != null)
                            email.AddCcRecipient(recipient);
                    }

                    // If fileversion less than 860, BCC won't be avaialble.
                    if (fileVersion >= 860 && GlobalFunctions.PLCType != EnumPLCTypes.WindGuardFC7H) //WindGuardFC7H is HwO not supported. 
                    {
                        // BCC is present only for files of version 860 or later and only for PLC
                        // types other than WindGuardFC7H, the same PLC check WriteEmails makes.
                        int numberOfBccRecipients = reader.ReadInt32();
                        for (int index = 0; index < numberOfBccRecipients; index++)
                        {
                            tempData = reader.ReadString();
                            IEmailRecipient recipient = GetEmailAddress(tempData);
                            if (recipient != null)
                                email.AddBccRecipient(recipient);
                        }
                    }

                    // Strings are read in the length-prefixed form that BinaryWriter.Write(string)
                    // produces in WriteEmails.
                    email.Subject = reader.ReadString();

                    //Sample data - d4(D)
                    StringBuilder content = new StringBuilder();
                    // Each block starts with an identity string naming its type; an identity
                    // matching neither case reads no further fields.
                    int numberOfBlocks = reader.ReadInt32();
                    for (int index = 0; index < numberOfBlocks; index++)
                    {
                        //There can be two types of blocks - Character type and Data Block type.
                        //This is only to identify the type of the data block. Data is in original type.
                        string identity;
                        switch (identity = reader.ReadString())
                        { 
                            case "Characters":
                                {
                                    content.Append(reader.ReadString());
                                    break;
                                }
                            case "DataRegister":
                                {
                                    EnumEmailTextDataType dataType = EnumEmailTextDataType.W;   // InV4bN27*: Default
                                    // The stored type char is upper-cased, so a stored 'd' gives
                                    // the D type; the default on the line above is always
                                    // overwritten.
                                    dataType = (EnumEmailTextDataType)(char.ToUpperInvariant(reader.ReadChar()));
                                    
                                    EnumEmailTextDRConversionType type = EnumEmailTextDRConversionType.DECIMAL;   // InV4bN27*: Default
                                    // Any conversion string other than DECIMAL is taken as
                                    // HEXADECIMAL.
                                    if (reader.ReadString() == EnumEmailTextDRConversionType.DECIMAL.ToString())
                                        type = EnumEmailTextDRConversionType.DECIMAL;
                                    else type = EnumEmailTextDRConversionType.HEXADECIMAL;
                                    
                                    int repeatCount = reader.ReadInt32();
                                    int numberOfDigits = reader.ReadInt32();

                                    IEmbededDataBlock embededDataBlock = new EmbededDataBlock(reader.ReadString(), dataType, repeatCount, numberOfDigits, type);
                                    email.AddEmbededDataBlock(embededDataBlock);
                                    // The token added to the body is the register followed by the
                                    // type char in parentheses, and its span is recorded for
                                    // WriteEmails to find. Example: with "Temp " (5 chars) already
                                    // in content, register D100 and type D give D100(D), with
                                    // StartPos 5 and EndPos 12.
                                    String data = embededDataBlock.DataRegister + "(" + (char)dataType + ")";

                                    embededDataBlock.StartPos = content.Length;
                                    embededDataBlock.EndPos = embededDataBlock.StartPos + data.Length;

                                    content.Append(data);                                    
                                    
                                    break;
                                }
                        }
                    }

                    email.Body = content.ToString();

                    // The attachment flag byte and its sections exist only from version 171
                    // onward; in older files the email record ends after the body.
                    if (fileVersion >= 171)
                    {
                        // Bits 1, 2, 4 and 8 mark the rows-and-columns attachment, the DLOG
                        // attachment, the TRACE attachment and CSV output. For example, 5 sets the
                        // first and the TRACE flags.
                        byte attachmentFlag = reader.ReadByte();

                        if ((attachmentFlag & 1) > 0)
                        {
                            email.IsEmailHasAttachment = true;
                        }

                        if ((attachmentFlag & 2) > 0)
                        {
                            email.IsEmailHasAttachmentDLOG = true;
                        }

                        if ((attachmentFlag & 4) > 0)
                        {
                            email.IsEmailHasAttachmentTRACE = true;
                        }

                        if ((attachmentFlag & 8) > 0)
                        {
                            email.IsCsvEnabled = true;
                        }

                        if (email.IsEmailHasAttachment)
                        {
                            email.EmailAttachment.Rows = reader.ReadInt32();
                            email.EmailAttachment.Columns = reader.ReadInt32();
                            // Data blocks and then text blocks are read with the same helper,
                            // which files each entry by its own identity string rather than by the
                            // count it was read under.
                            int noOfDataBlocks = reader.ReadInt32();
                            ReadEmbededDataBlocks(reader, email, noOfDataBlocks);
                            int noOfTextBlocks = reader.ReadInt32();
                            ReadEmbededDataBlocks(reader, email, noOfTextBlocks);
                        }

                        if (email.IsEmailHasAttachmentDLOG)
                        {
                            email.DlogFolderName = reader.ReadString();
                            email.DlogFileToTransfer = reader.ReadByte();
                        }

                        if (email.IsEmailHasAttachmentTRACE)
                        {
                            email.TraceFolderName = reader.ReadString();
                            email.TraceFileToTransfer = reader.ReadByte();
                        }
                    }

                    // Assignment is by index, so each email keeps its stored position in
                    // EmailList.
                    emails.EmailList[count] = email;
                    // An email counts as configured only when it has a non-empty subject, a
                    // non-empty body and at least one To, Cc or Bcc recipient left after
                    // unresolved names were dropped.
                    if (!string.IsNullOrEmpty(email.Subject) && !string.IsNullOrEmpty(email.Body)
                        && (!email.GetNumberOfToRecipients().Equals(0) || !email.GetNumberOfCcRecipients().Equals(0) || !email.GetNumberOfBccRecipients().Equals(0)))
                        emails.IsConfigured[count] = true;
                    else
                        emails.IsConfigured[count] = false;
                }
            }
            catch
            {
                // Reading stops at the first failure, and emails stored before it remain in the
                // result.
                Console.WriteLine("Email no. {0} : Reading failed", count);
            }

            return emails;
        }


        /// <summary>
        /// Reads noOfBlocks attachment entries, each a key string, then an identity string, then
        /// the fields of that block type. Characters entries go into ListOfTextBlocks and
        /// DataRegister entries into ListOfDataBlocks, both under the key. The DataRegister fields
        /// follow the same order as the body's DataRegister blocks.
        /// </summary>
        private static void ReadEmbededDataBlocks(BinaryReader binaryReader, IEmail email, int noOfBlocks)
        {
            for (int i = 0; i < noOfBlocks; i++)
            {             
                string textBlocksKey = binaryReader.ReadString();
                string identity = null;
                switch (identity = binaryReader.ReadString())
                {
                    case "Characters":
                        {                            
                           string textBlocksValue = binaryReader.ReadString();

                           email.EmailAttachment.ListOfTextBlocks.Add(textBlocksKey, textBlocksValue);

                            break;
                        }
                    case "DataRegister":
                        {
                            EnumEmailTextDataType dataType = EnumEmailTextDataType.W;   // InV4bN27*: Default
                            EnumEmailTextDRConversionType type = EnumEmailTextDRConversionType.DECIMAL;   // InV4bN27*: Default

                            dataType = (EnumEmailTextDataType)(char.ToUpperInvariant(binaryReader.ReadChar()));
                            
                            if (binaryReader.ReadString() == EnumEmailTextDRConversionType.DECIMAL.ToString())
                                type = EnumEmailTextDRConversionType.DECIMAL;
                            else type = EnumEmailTextDRConversionType.HEXADECIMAL;

                            int repeatCount = binaryReader.ReadInt32();
                            int numberOfDigits = binaryReader.ReadInt32();

                            IEmbededDataBlock embededDataBlock = new EmbededDataBlock(binaryReader.ReadString(), dataType, repeatCount, numberOfDigits, type);
                            
                            email.EmailAttachment.ListOfDataBlocks.Add(textBlocksKey, embededDataBlock);

                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Writes the count, then each email in the layout ReadEmailAddressBook reads. The
        /// attachment flag byte is always written, and BCC is written for every PLC type except
        /// WindGuardFC7H, without any fileVersion check. A reader must therefore be built with a
        /// fileVersion of 860 or more to read this output.
        /// </summary>
        public void WriteEmails(IEmails emails, Stream fileStream, ILadder ladder)
        {
            try
            {
                BinaryWriter writer = new BinaryWriter(fileStream);

                int numberOfEmails = emails.GetNumberOfEmails();
                IEmail email;

                writer.Write(numberOfEmails);

                for (int i = 0; i < numberOfEmails; i++)
                {
                    email = emails.EmailList[i];

                    writer.Write(email.GetNumberOfToRecipients());
                    for (int index = 0; index < email.GetNumberOfToRecipients(); index++)
                    {
                        writer.Write(email.GetToRecipient(index));
                    }

                    writer.Write(email.GetNumberOfCcRecipients());
                    for (int index = 0; index < email.GetNumberOfCcRecipients(); index++)
                    {
                        writer.Write(email.GetCcRecipient(index));
                    }

                    // We are not eliminating FC7H in existing code. So not disabling bcc in 6.0.
                    if (GlobalFunctions.PLCType != EnumPLCTypes.WindGuardFC7H) //WindGuardFC7H is HwO not supported.
                    { 
                        writer.Write(email.GetNumberOfBccRecipients());
                        for (int index = 0; index < email.GetNumberOfBccRecipients(); index++)
                        {
                            writer.Write(email.GetBccRecipient(index));
                        }
                    }

                    writer.Write(email.Subject);

                    //Sample data - d4(D)
                    //(d40(W))(V)(d50(D))
                    string dataBlockPattern = @"(d\d+\.?(?:[0]?[0-9]|[0-1][0-5])?\([W|I|D|L|F|S]\))";    // InV4bN27*: Max bit was 16 & not 0 based position
                    // Regex.Split keeps the text matched by the outer capturing group, so tokens
                    // appear as their own elements between text runs. Example: "Temp d4(D) ok"
                    // splits into "Temp ", "d4(D)" and " ok". A body that starts with a token
                    // gives an empty first element, which is still written as an empty Characters
                    // block.
                    string[] splittedContent = Regex.Split(email.Body, dataBlockPattern, RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.CultureInvariant | RegexOptions.Multiline);

                    // The inner group is non-capturing, so the bit part is not returned as an
                    // extra element and the stored block count covers only text runs and tokens.
                    writer.Write(splittedContent.Length);

                    // Character offset of the current element within the body, used to look tokens
                    // up by the span the reader recorded.
                    int bodyStartPos = 0;
                    for (int index = 0; index < splittedContent.Length; index++)
                    {
                        if (GlobalFunctions.IsvalidDataBlock(splittedContent[index]))
                        {
                            // Example: for "Temp d4(D) ok", the token is looked up between offsets
                            // 5 and 10.
                            IEmbededDataBlock embededDataBlock = email.GetEmbededDataBlockBetweenPoints(bodyStartPos, (bodyStartPos + splittedContent[index].Length));
                            if (embededDataBlock != null)
                            {
                                writer.Write(EnumEmailTextBlockType.DataRegister.ToString());
                                writer.Write((char)embededDataBlock.Type);
                                writer.Write(embededDataBlock.ConvertType.ToString());
                                writer.Write(embededDataBlock.RepeatCount);
                                writer.Write(embededDataBlock.Digits);
                                writer.Write(embededDataBlock.DataRegister);
                            }
                            else
                            {
                                // A token with no block at its span is logged with the email index
                                // and saved as plain text, so it loads back as text, not as a data
                                // block.
                                Console.WriteLine("{0} : {1}", i, splittedContent[index]);
                                writer.Write(EnumEmailTextBlockType.Characters.ToString());
                                writer.Write(splittedContent[index]);
                            }
                        }
                        else
                        {
                            writer.Write(EnumEmailTextBlockType.Characters.ToString());
                            writer.Write(splittedContent[index]);
                        }

                        // Advances by each element's length to track character offsets into the
                        // body.
                        bodyStartPos += (splittedContent[index].Length);
                    }

                    // Builds the same bit flags the reader decodes; for example, DLOG plus CSV
                    // gives 2 | 8 = 10.
                    byte attachmentFlag = 0;
                    if (email.IsEmailHasAttachment)
                    {
                        attachmentFlag |= 1;
                    }
                    if (email.IsEmailHasAttachmentDLOG)
                    {
                        attachmentFlag |= 2;
                    }
                    if (email.IsEmailHasAttachmentTRACE)
                    {
                        attachmentFlag |= 4;
                    }
                    if (email.IsCsvEnabled)
                    {
                        attachmentFlag |= 8;
                    }

                    writer.Write(attachmentFlag);

                    if (email.IsEmailHasAttachment)
                    {
                        writer.Write(email.EmailAttachment.Rows);
                        writer.Write(email.EmailAttachment.Columns);
                        // Each entry is written as key, identity string and block fields, the
                        // order ReadEmbededDataBlocks expects. All data blocks come before all
                        // text blocks.
                        writer.Write(email.EmailAttachment.ListOfDataBlocks.Count);
                        foreach (KeyValuePair<String, IEmbededDataBlock> hashDataBlocks in email.EmailAttachment.ListOfDataBlocks)
                        {
                            writer.Write(hashDataBlocks.Key);
                            IEmbededDataBlock embededDataBlock = hashDataBlocks.Value;
                            writer.Write(EnumEmailTextBlockType.DataRegister.ToString());
                            writer.Write((char)(embededDataBlock.Type));
                            writer.Write(embededDataBlock.ConvertType.ToString());
                            writer.Write(embededDataBlock.RepeatCount);
                            writer.Write(embededDataBlock.Digits);
                            writer.Write(embededDataBlock.DataRegister);
                        }
                        writer.Write(email.EmailAttachment.ListOfTextBlocks.Count);
                        foreach (KeyValuePair<String, String> hashTextBlocks in email.EmailAttachment.ListOfTextBlocks)
                        {
                            writer.Write(hashTextBlocks.Key);
                            writer.Write(EnumEmailTextBlockType.Characters.ToString());
                            writer.Write(hashTextBlocks.Value);
                        }
                    }

                    if (email.IsEmailHasAttachmentDLOG)
                    {
                        writer.Write(email.DlogFolderName);
                        // The folder name and then the DLOG transfer value, in the order the
                        // reader reads them; the TRACE pair below follows the same pattern.
                        writer.Write(email.DlogFileToTransfer);
                    }

                    if (email.IsEmailHasAttachmentTRACE)
                    {
                        writer.Write(email.TraceFolderName);
                        writer.Write(email.TraceFileToTransfer);
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Looks a recipient up by exact name in the constructor's ladder. If nothing matches, it
        /// returns null.
        /// </summary>
        private IEmailRecipient GetEmailAddress(string name)
        {
            IEmailRecipient emailRecipient = null;

            // Scans the book in order and returns the first recipient whose name matches, so with
            // duplicate names the earlier entry is used; each lookup walks the book linearly.
            for (int index = 0; index < this.ladder.EmailAddressBook.GetNumberOfEmailRecipients(); index++)
            {
                emailRecipient = this.ladder.EmailAddressBook.GetEmailRecipient(index);
                if (emailRecipient.Name == name)
                    return emailRecipient;
            }

            return null;
        }

    }
}
