/*
 * Turns compiled PLC machine code back into editable program data. The email block is parsed into
 * the ladder's email address book and email list, and the PID, averaging, CVXTY and ABS
 * instructions become mnemonic rows with operand text registered in the symbol table. Each method
 * reads bytes relative to programAddress and codeIndex and then advances both ref values past what
 * it consumed, so the caller can go on decoding at the next instruction. Email parsing runs in a
 * fixed order: build all recipients, resolve group member numbers to names, read the per-slot
 * enable values, then read one configuration record per enabled slot, which points back to
 * recipients by 1-based index. The operand decoders share one shape: an instruction row at
 * programAddress, then one row per operand at programAddress + i + 1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.TagManager;

namespace WindLDR.DataClasses.PLCs
{
    internal partial class MacToMnemonicFormatFunctions
    {
        #region Email Instruction Functions
        /// <summary>
        /// Rebuilds the ladder's recipients and emails from the encoded email block. placementCheck
        /// is a byte cursor relative to codeIndex, and every read advances it by exactly the bytes
        /// consumed, so each later field depends on every earlier one being parsed with the right
        /// width. The final advance of programAddress and codeIndex comes from the header word
        /// programSegOneByteSize, not from placementCheck, so the block's length is taken from the
        /// header rather than from the parsed contents.
        /// </summary>
        public static void EmailContentsImp(InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, ILadder ladder)
        {
            IEmailAddressBook mailBook = ladder.EmailAddressBook;
            IEmails emails = ladder.Emails;

            // Clearing first makes the recipients read below start at position 0, so the 1-based
            // recipient IDs used by groups and by the To/CC/BCC lists map directly to position ID
            // - 1.
            mailBook.ClearAllEmailRecipients();

            // byte offset 4~5、processor 之總 byte 數、后續資料組 數 byte
            int programSegOneByteSize = GlobalFunctions.MakeWord(machineCode[programAddress + 2], machineCode[programAddress + 3]);
            // 一個 processor 之 總 byte 數，要跳過
            int programSegTwoByteSize = GlobalFunctions.MakeWord(machineCode[programAddress + offsetToInstCode + 2], machineCode[programAddress + offsetToInstCode + 3]);
            // This word, two bytes past the one read just above, is the number of recipient
            // records that follow and sets how many times the first loop runs.
            int numberOfSegThreeSetsOfData = GlobalFunctions.MakeWord(machineCode[programAddress + offsetToInstCode + 2 + 2], machineCode[programAddress + offsetToInstCode + 3 + 2]);
            

            // first four numbers are the skip bytes
            int placementCheck = instruction.MachineCodeSize + 4 + (numberOfSegThreeSetsOfData * 2);

            // Scratch buffer reused for every null-terminated string; it is cleared before each
            // use. placementCheck starts after the instruction code, 4 skip bytes and one 2-byte
            // word per recipient; for example, MachineCodeSize 8 and 3 recipients put the first
            // recipient record at offset 8 + 4 + 6 = 18.
            List<byte> bytes = new List<byte>();

            //                                                                                        Origination /  To / Cc / Bcc / Subject / Body / Attachment / Dlog / Trace
            //  | fc5a/t1h  | from 3.4f start | 0x0186 (8)|                                             -            0/0/       /(#/#,#)/       / [ID,型別] / (Group #)(@/#,#)
            //  | fc6a      | from 1.3d start | 0x0186 (10)|                                            O/O         0/0         /            /            /      (@)/     /        / [ID,型別] / (Group #)(@/#,#)
            //  | fc6a(2.0) | from 2.3a start | 0x0186 (10)|                                            O/O         0/0         /            /            /      (@)/     /        / [ID,型別] / (Group #)(@/#,#)

            // handle offset 8 (processor segment 1 contents)
            for (int i = 0; i < numberOfSegThreeSetsOfData; i++)
            {
                // ByteCode (有無 Contents) | (有無 Contents Length ) | ( Contets Length ) 60 | Contents
                byte byteCode = machineCode[codeIndex + placementCheck];
                // Each recipient record begins with one type byte: 0 means a direct address, 1 a
                // group, and any other value an address held in a data register.
                placementCheck++;

                IEmailRecipient recipient = null;
                 
                if (byteCode == 0)
                {
                    // A direct address gets only its name, read as a null-terminated string
                    // further down.
                    recipient = new EmailAddressDirect(string.Empty, string.Empty);
                }
                else if (byteCode == 1)
                {
                    // A group record has a length byte and then that many member bytes, each a
                    // 1-based recipient ID. They are stored as decimal text for now and swapped
                    // for names in the second pass, because a group may refer to recipients that
                    // come after it.
                    recipient = new EmailGroup(string.Empty, string.Empty);

                    // data length for groups
                    byte lengthOfDataToFollow = machineCode[codeIndex + placementCheck];
                    placementCheck++;
                    // A length of 0 leaves the group with no members and consumes only the length
                    // byte.
                    for (int j = 0; j < lengthOfDataToFollow; j++)
                    {
                        byte data = machineCode[codeIndex + placementCheck];
                        placementCheck++;
                        // The byte is kept as its decimal text; for example, member byte 3 is
                        // stored as "3" and parsed back with int.Parse later.
                        recipient.Add(data.ToString());
                    }
                }
                else
                {
                    // Register-based recipients carry a 4-byte register number instead of a
                    // string.
                    recipient = new EmailAddressDataRegister(string.Empty, string.Empty);
                }


                // origin and to items
                if (recipient.Category == EmailRecipientCategory.Direct ||
                    recipient.Category == EmailRecipientCategory.Group)
                {
                    // For direct and group entries, the name that follows is a null-terminated
                    // byte string.
                    bytes.Clear();
                    int bytesCount = 0;
                    // sometimes without null terminator??
                    while (true)
                    {
                        byte idByte = machineCode[codeIndex + placementCheck + bytesCount];
                        // The zero terminator is counted in bytesCount but not stored, so
                        // placementCheck ends up just past it.
                        bytesCount++;

                        if (idByte == 0)
                            break;

                        bytes.Add(idByte);
                    }
                    placementCheck += bytesCount;

                    // Recipient names are always decoded as UTF-8, unlike the body and attachment
                    // text, which use the configured email character set.
                    recipient.Name = Encoding.UTF8.GetString(bytes.ToArray());
                }
                else
                {
                    // BitConverter reads the 4 bytes in the machine's byte order, which is
                    // little-endian on x86. The "0000" format pads to at least four digits, so a
                    // value of 12 becomes "D0012" and 12345 becomes "D12345".
                    recipient.Name = "D" + string.Format("{0:0000}", BitConverter.ToUInt32(machineCode, codeIndex + placementCheck));
                    placementCheck += 4;
                }

                // Recipients are appended in stream order, which keeps the
                // position-equals-ID-minus-one mapping that later lookups depend on.
                mailBook.AddEmailRecipient(recipient);
            }

            // update all of the emails list <group> to actual recipient data...from the <group> numbers

            for (int i = 0; i < mailBook.GetNumberOfEmailRecipients(); i++)
            {
                // This second pass runs only after every recipient exists, so a group's member IDs
                // can point forward as well as backward in the list.
                IEmailRecipient recipient = mailBook.GetEmailRecipient(i);

                // if it is a group
                if (recipient.Category == EmailRecipientCategory.Group)
                {
                    for (int j = 0; j < recipient.GetNumberOfRecipients(); j++)
                    {
                        // Member text such as "2" is parsed back to the number stored in the first
                        // pass.
                        int numberOfTheRecipient = int.Parse(recipient.GetRecipient(j));

                        // Each member entry is replaced in place by the Name of recipient ID - 1.
                        // For example, members "2" and "5" become the names of the second and
                        // fifth recipients. If the member is itself a group, only that group's
                        // Name is copied.
                        recipient.ReplaceRecipient(j, mailBook.GetEmailRecipient(numberOfTheRecipient - 1).Name);
                    }
                }
            }

            // handle offset 10~12 (processor segment 2.1)
            int numberOfEmails = GlobalFunctions.MakeWord(machineCode[codeIndex + placementCheck], machineCode[codeIndex + placementCheck + 1]);
            // Number of email slots. Each slot has an enable value, and only enabled slots have a
            // configuration record after the enable values.
            placementCheck += 2;

            // additinall 2 byte unknown FC5A / FT1A PN

            if (GlobalFunctions.PLCType != EnumPLCTypes.FC5A_MicroOne_C24R2)
            {
                // Two extra bytes are skipped except on FC5A_MicroOne_C24R2 and on FC6A bricks
                // with system version below 150. The same test recurs below and picks the wider
                // layout: 4-byte enable values, a BCC list, and 2-byte subject and body item
                // counts.
                if (!GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType) || ((PLCFC6ABrick)ladder.GetPlc()).GetSystemVersion() >= 150)
                {
                    placementCheck += 2;
                }
            }

            //  handle group number...4 byte

            List<UInt32> enableEmailList = new List<UInt32>();

            // skip this part for FC5A M-tpro
            if (GlobalFunctions.PLCType != EnumPLCTypes.FC5A_MicroOne_C24R2)
            {
                if (!GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType) || ((PLCFC6ABrick)ladder.GetPlc()).GetSystemVersion() >= 150)
                {
                    // Wider layout: one 4-byte enable value per slot.
                    for (int i = 0; i < numberOfEmails; i++)
                    {
                        // unsigned - 32bit - LBELE - Round down to 4bytes
                        int offset = codeIndex + placementCheck + (i * 4);

                        // The bytes are assembled little-endian; for example, bytes 01 00 00 00
                        // give 1 and 00 01 00 00 give 256.
                        UInt32 number = (UInt32)machineCode[offset + 3] << 24 | (UInt32)machineCode[offset + 2] << 16 | (UInt32)machineCode[offset + 1] << 8 | machineCode[offset];

                        enableEmailList.Add(number);
                    }
                    // Advances past every slot's enable value at once, since the loop above only
                    // indexes by i * 4 without moving the cursor.
                    placementCheck += (numberOfEmails * 4);
                }
                else
                {
                    for (int i = 0; i < numberOfEmails; i++)
                    {
                        // Older FC6A brick layout: one 2-byte enable value per slot.
                        enableEmailList.Add(GlobalFunctions.MakeWord(machineCode[codeIndex + placementCheck + i * 2], machineCode[codeIndex + placementCheck + i * 2 + 1]));
                    }
                    placementCheck += (numberOfEmails * 2);
                }
            }
            else
            {
                // FC5A_MicroOne_C24R2 also uses 2-byte enable values.
                for (int i = 0; i < numberOfEmails; i++)
                {
                    enableEmailList.Add(GlobalFunctions.MakeWord(machineCode[codeIndex + placementCheck + i * 2], machineCode[codeIndex + placementCheck + i * 2 + 1]));
                }
                placementCheck += (numberOfEmails * 2);
            }

            // handle configuration of email at index processor segment

            // start of 2.2 would always start with regualr system encoding

            string emailSubjectEncodingString = ladder.GetPlc().GetFunctionAreaSettings().EmailCharacterSetString;
            // The configured character set decodes encoded subjects, body text, the attachment
            // path, table text and the DLOG/TRACE folder names. Encoding.GetEncoding throws if the
            // name is not a known encoding.
            var emailSubjectEncoding = Encoding.GetEncoding(emailSubjectEncodingString);

            // Disabled slots (enable value 0) have no record and consume no bytes, so records are
            // packed while i still indexes the matching EmailList and IsConfigured slot.
            for (int i = 0; i < numberOfEmails; i++)
            {
                if (enableEmailList[i] != 0)
                {
                    IEmail email = new Email();

                    // To list: a count byte followed by that many 1-based recipient IDs, each
                    // looked up at ID - 1 in the address book.
                    byte toRecipientSize = machineCode[codeIndex + placementCheck];
                    placementCheck++;

                    for (int j = 0; j < toRecipientSize; j++)
                    {
                        byte recipientMapToID = machineCode[codeIndex + placementCheck];
                        placementCheck++;
                        email.AddToRecipient(mailBook.GetEmailRecipient(recipientMapToID - 1));
                    }

                    // The CC list uses the same layout of a count byte followed by recipient IDs.
                    byte ccRecipientSize = machineCode[codeIndex + placementCheck];
                    placementCheck++;

                    for (int j = 0; j < ccRecipientSize; j++)
                    {
                        byte recipientMapToID = machineCode[codeIndex + placementCheck];
                        placementCheck++;
                        email.AddCcRecipient(mailBook.GetEmailRecipient(recipientMapToID - 1));
                    }

                    // handle BCC, skip for FC5A 
                    if (GlobalFunctions.PLCType != EnumPLCTypes.FC5A_MicroOne_C24R2)
                    {
                        // A BCC list is present only in the wider layout; in the other layouts no
                        // bytes are consumed for it.
                        if (!GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType) || ((PLCFC6ABrick)ladder.GetPlc()).GetSystemVersion() >= 150)
                        {
                            byte bccRecipientSize = machineCode[codeIndex + placementCheck];
                            placementCheck++;

                            for (int j = 0; j < bccRecipientSize; j++)
                            {
                                byte recipientMapToID = machineCode[codeIndex + placementCheck];
                                placementCheck++;
                                email.AddBccRecipient(mailBook.GetEmailRecipient(recipientMapToID - 1));
                            }
                        }
                    }

                    // charSize is the number of subject items, not characters. Each item is a type
                    // byte, and text items are followed by a null-terminated string.
                    UInt16 charSize;

                    // FC5A_MicroOne_C24R2 stores the item count in one byte.
                    if (GlobalFunctions.PLCType == EnumPLCTypes.FC5A_MicroOne_C24R2)
                    {
                        charSize = machineCode[codeIndex + placementCheck];
                        placementCheck++;
                    }
                    else
                    {
                        if (!GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType) || ((PLCFC6ABrick)ladder.GetPlc()).GetSystemVersion() >= 150)
                        {
                            // Wider layout: the item count is a 2-byte word.
                            charSize = GlobalFunctions.MakeWord(machineCode[codeIndex + placementCheck], machineCode[codeIndex + placementCheck + 1]);
                            placementCheck += 2;
                        }
                        else
                        {
                            // Older FC6A bricks use a single count byte.
                            charSize = machineCode[codeIndex + placementCheck];
                            placementCheck++;
                        }
                    }

                    // subject
                    string subject = string.Empty;

                    // Only items whose type byte has bit 0x10 set carry text. Any other item
                    // consumes just its type byte. Each text item replaces subject rather than
                    // appending to it, so the last text item wins.
                    for (int j = 0; j < charSize; j++)
                    {
                        byte textType = machineCode[codeIndex + placementCheck];
                        placementCheck++;
                        // if text
                        if ((textType & 0x10) == 0x10)
                        {
                            bytes.Clear();
                            int bytesCount = 0;
                            // sometimes without null terminator??
                            while (true)
                            {
                                byte idByte = machineCode[codeIndex + placementCheck + bytesCount];
                                bytesCount++;

                                if (idByte == 0)
                                    break;

                                bytes.Add(idByte);
                            }
                            placementCheck += bytesCount;

                            subject = Encoding.UTF8.GetString(bytes.ToArray());        // should be ASCII

                            // When the settings require it, the stored text is a wrapped Base64
                            // form. Only the inner Base64 part is kept, and it is decoded with the
                            // configured character set.
                            if (ladder.GetPlc().GetFunctionAreaSettings().IsEncodingEmailSubjectRequired())
                            {
                                // Format - =?(Encoding Format)?B?/45634jlj==?=  Example - =?windows-1256?B?/45634jlj==?=
                                // Format - @=?(Encoding Format)?B?/45634jlj==?= Example - @=?Windows-1256?B?/45634jlj==?=
                                // B - Stands for base64 mean you should convert the text to base64
                                // First 7 char and last 2 chars are not needed only encoding format and base64 string
                                int indexOfSubject = 2 + emailSubjectEncodingString.Length + 3;
                                // The prefix length is 2 + charset name length + 3. For charset
                                // "utf-8" that is 2 + 5 + 3 = 10, which covers "=?utf-8?B?".
                                // indexOfLastChar drops the closing "?=".
                                int indexOfLastChar = 2;
                                // For example, "=?utf-8?B?QUJD?=" (16 chars) gives Substring(10,
                                // 16 - 10 - 2), which is "QUJD"; this decodes to "ABC".
                                subject = subject.Substring(indexOfSubject, subject.Length - indexOfSubject - indexOfLastChar);
                                byte[] decodedFields = Convert.FromBase64String(subject);
                                subject = emailSubjectEncoding.GetString(decodedFields);
                            }
                        }
                    }

                    email.Subject = subject;

                    // handle body
                    UInt16 contentSize;

                    // The body item count follows the same width rules as the subject item count.
                    if (GlobalFunctions.PLCType == EnumPLCTypes.FC5A_MicroOne_C24R2)
                    {
                        contentSize = machineCode[codeIndex + placementCheck];
                        placementCheck++;
                    }
                    else
                    {
                        if (!GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType) || ((PLCFC6ABrick)ladder.GetPlc()).GetSystemVersion() >= 150)
                        {
                            contentSize = GlobalFunctions.MakeWord(machineCode[codeIndex + placementCheck], machineCode[codeIndex + placementCheck + 1]);
                            placementCheck += 2;
                        }
                        else
                        {
                            contentSize = machineCode[codeIndex + placementCheck];
                            placementCheck++;
                        }
                    }

                    // The body is assembled from text items and register placeholders. Each
                    // placeholder's character span is recorded on its data block so the two stay
                    // linked.
                    StringBuilder sb = new StringBuilder();

                    for (int j = 0; j < contentSize; j++)
                    {
                        bytes.Clear();
                        // Bit 0x10 of the type byte marks a text item. Otherwise the low five bits
                        // give a data-type code from 1 to 6.
                        byte contentType = machineCode[codeIndex + placementCheck];
                        placementCheck++;

                        // if text
                        if ((contentType & 0x10) == 0x10)
                        {
                            int bytesCount = 0;
                            // sometimes without null terminator??
                            while (true)
                            {
                                byte idByte = machineCode[codeIndex + placementCheck + bytesCount];
                                bytesCount++;

                                if (idByte == 0)
                                    break;

                                bytes.Add(idByte);
                            }
                            placementCheck += bytesCount;
                            // Body text is decoded with the configured character set and appended
                            // in item order.
                            sb.Append(emailSubjectEncoding.GetString(bytes.ToArray()));
                        }
                        else
                        {
                            // With bit 0x10 clear, the result ranges from 0 to 15. Codes outside
                            // 1–6 keep the Double default. For example, type byte 0x22 gives 2,
                            // which is Integer.
                            int indicatedNumberOfBytesInDR = contentType & 0x1F;

                            EnumEmailTextDataType dataType = EnumEmailTextDataType.Double;

                            switch (indicatedNumberOfBytesInDR)
                            {
                                case 1:
                                    dataType = EnumEmailTextDataType.Double;
                                    break;
                                case 2:
                                    dataType = EnumEmailTextDataType.Integer;
                                    break;
                                case 3:
                                    dataType = EnumEmailTextDataType.Decimal;
                                    break;
                                case 4:
                                    dataType = EnumEmailTextDataType.Long;
                                    break;
                                case 5:
                                    dataType = EnumEmailTextDataType.Float;
                                    break;
                                case 6:
                                    dataType = EnumEmailTextDataType.String;
                                    break;
                            }

                            int precision = 0;
                            // Defaults used unless a branch below overrides them; only the Float
                            // (and unmatched) branch sets totalLength.
                            int totalLength = 7;

                            EnumEmailTextDRConversionType drConversion = EnumEmailTextDRConversionType.Unsigned;
                            // If this is a string type skip this part
                            if (dataType == EnumEmailTextDataType.String)
                            {
                                // String items take a 2-byte precision value read by BitConverter,
                                // and no further configuration byte.
                                precision = BitConverter.ToUInt16(machineCode, codeIndex + placementCheck);
                                placementCheck += 2;
                            }
                            else
                            {
                                // Every other type has one configuration byte, read back into
                                // contentType and interpreted per type below.
                                contentType = machineCode[codeIndex + placementCheck];
                                placementCheck++;

                                if (dataType == EnumEmailTextDataType.Double || dataType == EnumEmailTextDataType.Decimal)
                                {
                                    // handle for 128/192 // Signed/Unsigned
                                    // handtle pre(4) about 2.2, this case through those indicate certain file mem as "non-operand" or operand
                                    int preTypeStatus = contentType & 0xF0;

                                    // file register (pre / num)
                                    precision = contentType & 0x0F;

                                    // The high nibble 0x80 (128) marks signed, and any other high
                                    // nibble means unsigned; the low nibble is the precision. For
                                    // example, 0x83 gives Signed with precision 3.
                                    switch (preTypeStatus)
                                    {
                                        case 128:
                                            drConversion = EnumEmailTextDRConversionType.Signed;
                                            break;
                                        default:
                                            drConversion = EnumEmailTextDRConversionType.Unsigned;
                                            break;
                                    }
                                }
                                else if ((dataType == EnumEmailTextDataType.Integer) || (dataType == EnumEmailTextDataType.Long))
                                {
                                    // Integer and Long use the whole configuration byte as the
                                    // precision.
                                    precision = contentType;
                                }
                                else
                                {
                                    // handle total length
                                    totalLength = contentType >> 5;
                                    // For Float, the top 3 bits give totalLength and the low 5
                                    // bits the precision. For example, 0xA4 gives totalLength 5
                                    // and precision 4.
                                    precision = contentType & 0x1F;
                                }
                            }

                            // offset 6 (processor segment 2.2)

                            UInt32 fileIndex;

                            // Book and cut-down models store the register number as a 2-byte word.
                            // FC6A models with system version above 140 first skip 3 bytes for
                            // String items or 4 for the others.
                            if (GlobalFunctions.IsUnderFC6ABook(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType))
                            {
                                // for t1h book, skip 3 byte
                                if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) && ((PLCFC6ABrick)ladder.GetPlc()).GetSystemVersion() > 140)
                                {
                                    // string            X(1) X(1) X D(4)
                                    // Other datatytpes  X(1) X(1) X X D(4)
                                    if (dataType == EnumEmailTextDataType.String)
                                    {
                                        placementCheck += 3;
                                    }
                                    else
                                    {
                                        placementCheck += 4;
                                    }
                                }
                                fileIndex = GlobalFunctions.MakeWord(machineCode[codeIndex + placementCheck], machineCode[codeIndex + placementCheck + 1]);
                                placementCheck += 2;
                            }
                            else
                            {
                                // Other models skip 1 byte for String items or 2 for the others,
                                // then read a 4-byte register number. MakeDoubleWord is passed the
                                // bytes from the highest offset down.
                                if (dataType == EnumEmailTextDataType.String)
                                {
                                    placementCheck += 1;
                                }
                                else
                                {
                                    placementCheck += 2;
                                }
                                fileIndex = (UInt32)GlobalFunctions.MakeDoubleWord(machineCode[codeIndex + placementCheck + 3], machineCode[codeIndex + placementCheck + 2], machineCode[codeIndex + placementCheck + 1], machineCode[codeIndex + placementCheck]);
                                placementCheck += 4;
                            }

                            // ToString("0000") pads and Convert.ToUInt32 removes the padding
                            // again, so register 12 becomes "D12" before
                            // ConvertStringIntoAllocationNumberFormat formats it.
                            IEmbededDataBlock dataBlock = new EmbededDataBlock(GlobalFunctions.ConvertStringIntoAllocationNumberFormat("D" + Convert.ToUInt32(fileIndex.ToString("0000")).ToString()),
                                                            dataType,
                                                            precision,
                                                            totalLength,
                                                            drConversion);

                            email.AddEmbededDataBlock(dataBlock);

                            // The placeholder is the formatted register name followed by the data
                            // type cast to a char in parentheses.
                            string stringToAppend = GlobalFunctions.ConvertStringIntoAllocationNumberFormat("D" + Convert.ToUInt32(fileIndex.ToString("0000")).ToString()) + "(" + ((char)dataType) + ")";

                            // StartPos is the body length before appending and EndPos adds the
                            // placeholder length. For example, 6 chars already in the body and a
                            // 9-char placeholder give the span 6 to 15.
                            dataBlock.StartPos = sb.Length;
                            dataBlock.EndPos = dataBlock.StartPos + stringToAppend.Length;

                            sb.Append(stringToAppend);
                        }
                    }

                    email.Body = sb.ToString();

                    // handle configuration byte about attachment Email Attachment
                    byte attachmentAndDlogByte = machineCode[codeIndex + placementCheck];
                    // Flag byte: 0x01 marks a table attachment, 0x02 a DLOG file and 0x04 a TRACE
                    // file; any combination may be set.
                    placementCheck++;

                    if ((attachmentAndDlogByte & 0x01) > 0)
                    {
                        email.IsEmailHasAttachment = true;
                    }

                    if ((attachmentAndDlogByte & 0x02) > 0)
                    {
                        email.IsEmailHasAttachmentDLOG = true;
                    }

                    if ((attachmentAndDlogByte & 0x04) > 0)
                    {
                        email.IsEmailHasAttachmentTRACE = true;
                    }

                    // if the tables was indicated for this email.
                    if (email.IsEmailHasAttachment)
                    {
                        email.EmailAttachment = new global::CommonClasses.DataClasses.PLCs.FunctionAreaSettings.EmailAttachments();
                        // The attachment path is length-prefixed with no terminator, so exactly
                        // sizeOfAttachmentPath bytes are consumed, and none when the length is 0.
                        int sizeOfAttachmentPath = Convert.ToInt32(machineCode[codeIndex + placementCheck]);
                        placementCheck++;

                        int count = 0;
                        List<byte> fileLocation = new List<byte>();
                        while (sizeOfAttachmentPath != count)
                        {
                            byte fileLocationChar = machineCode[codeIndex + placementCheck + count];
                            count++;
                            fileLocation.Add(fileLocationChar);
                        }
                        placementCheck += count;
                        string path = emailSubjectEncoding.GetString(fileLocation.ToArray());

                        // One byte between the path and the column count is skipped.
                        placementCheck++;
                        email.EmailAttachment.Columns = Convert.ToInt32(machineCode[codeIndex + placementCheck]);
                        placementCheck++;
                        // Rows and Columns are single bytes and fix how many cell records the
                        // loops below read.
                        email.EmailAttachment.Rows = Convert.ToInt32(machineCode[codeIndex + placementCheck]);
                        placementCheck++;

                        // A 2-byte word sits between the row count and the first cell record and
                        // is consumed here.
                        var sizeOfDataBlock = GlobalFunctions.MakeWord(machineCode[codeIndex + placementCheck], machineCode[codeIndex + placementCheck + 1]);
                        placementCheck += 2;

                        // Cells are read row by row. Each cell starts with a type byte whose top
                        // bit is masked off before dispatch.
                        for (int row = 0; row < email.EmailAttachment.Rows; row++)
                        {
                            for (int column = 0; column < email.EmailAttachment.Columns; column++)
                            {
                                var fieldType = Convert.ToInt32(machineCode[codeIndex + placementCheck]);
                                placementCheck++;
                                // keep lower 7 bits
                                fieldType &= 0x7F;
                                
                                // Type 0x10 is a null-terminated text cell, stored under the key
                                // "row,column"; for example, the third cell of the second row is
                                // "1,2".
                                switch (fieldType)
                                {
                                    // text
                                    case 0x10:
                                        {
                                            count = 0;
                                            List<byte> textChar = new List<byte>();
                                            while (true)
                                            {
                                                byte charText = machineCode[codeIndex + placementCheck + count];
                                                count++;
                                                if (charText == 0x00)
                                                    break;
                                                textChar.Add(charText);
                                            }
                                            placementCheck += count;

                                            string textInTable = emailSubjectEncoding.GetString(textChar.ToArray());
                                            var key = String.Format("{0},{1}",row, column);
                                            email.EmailAttachment.ListOfTextBlocks.Add(key, textInTable);
                                        }
                                        break;
                                    // DR
                                    case 0x21:  // Double
                                    case 0x22:  // Integer
                                    case 0x23:  // Decimal
                                    case 0x24:  // Long
                                    case 0x25:  // Float
                                        {
                                            // Types 0x21–0x25 are register cells, and their low
                                            // five bits use the same codes 1–5 as body
                                            // placeholders.
                                            var cellKey = String.Format("{0},{1}", row, column);
                                            var dataType = EnumEmailTextDataType.Double;
                                            var conversionType = EnumEmailTextDRConversionType.Unsigned;
                                            var totalLength = 0;

                                            var emdTypeByte = fieldType & 0x1F;
                                            switch (emdTypeByte)
                                            {
                                                case 1:
                                                    dataType = EnumEmailTextDataType.Double;
                                                    break;

                                                case 2:
                                                    dataType = EnumEmailTextDataType.Integer;
                                                    break;

                                                case 3:
                                                    dataType = EnumEmailTextDataType.Decimal;
                                                    break;

                                                case 4:
                                                    dataType = EnumEmailTextDataType.Long;
                                                    break;

                                                case 5:
                                                    dataType = EnumEmailTextDataType.Float;
                                                    break;
                                            }

                                            // numeric decimal
                                            var precision = Convert.ToInt32(machineCode[codeIndex + placementCheck]);
                                            // One configuration byte follows the type. Double and
                                            // Decimal take only its high nibble (0x80 means
                                            // signed). Integer and Long ignore it. Float takes
                                            // totalLength from its top 3 bits.
                                            placementCheck++;

                                            if (dataType == EnumEmailTextDataType.Double || dataType== EnumEmailTextDataType.Decimal)
                                            {
                                                precision &= 0xF0;
                                                switch (precision)
                                                {
                                                    // signed
                                                    case 0x80:
                                                        conversionType = EnumEmailTextDRConversionType.Signed;
                                                        break;

                                                    // unsigned
                                                    default:
                                                        conversionType = EnumEmailTextDRConversionType.Unsigned;
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                switch (dataType)
                                                {
                                                    case EnumEmailTextDataType.Integer:
                                                    case EnumEmailTextDataType.Long:
                                                        // do count precision extraction
                                                        break;

                                                    default:
                                                        // count bit extraction
                                                        totalLength = precision >> 5;
                                                        break;
                                                }
                                            }

                                            uint index;

                                            // Book and cut-down models store a 2-byte register
                                            // number. Other models skip 2 bytes and then read a
                                            // 4-byte number.
                                            if (GlobalFunctions.IsUnderFC6ABook(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABookCutDown(GlobalFunctions.PLCType))
                                            {
                                                index = GlobalFunctions.MakeWord(machineCode[codeIndex + placementCheck], machineCode[codeIndex + placementCheck + 1]);
                                                placementCheck += 2;
                                            }
                                            else
                                            {
                                                placementCheck += 2;
                                                index = (uint)GlobalFunctions.MakeDoubleWord(machineCode[codeIndex + placementCheck + 3], machineCode[codeIndex + placementCheck + 2], machineCode[codeIndex + placementCheck + 1], machineCode[codeIndex + placementCheck]);
                                                placementCheck += 4;
                                            }

                                            // Table cells are built with a fixed precision of 1;
                                            // only the data type, totalLength and sign come from
                                            // the configuration byte.
                                            IEmbededDataBlock embededDataBlock = new EmbededDataBlock(GlobalFunctions.ConvertStringIntoAllocationNumberFormat("D" + Convert.ToUInt32(index.ToString("0000")).ToString()), dataType, 1, totalLength, conversionType);

                                            email.EmailAttachment.ListOfDataBlocks.Add(cellKey, embededDataBlock);
                                        }
                                        break;

                                    // Any other cell type consumes only its type byte.
                                    default:
                                        break;
                                }
                            }
                        }
                    }

                    // handle DLOG/TRACE
                    if (email.IsEmailHasAttachmentDLOG || email.IsEmailHasAttachmentTRACE)
                    {
                        // extract folder name and convert it to utf-8
                        email.DlogFolderName = emailSubjectEncoding.GetString(machineCode, codeIndex + placementCheck, 8).TrimEnd('\0');
                        // The folder names are fixed 8-byte fields with trailing NUL characters
                        // trimmed. The DLOG and TRACE sections are both read whenever either flag
                        // is set, together 24 bytes (8 + 1 + 3 for each).
                        placementCheck += 8;

                        // the following byte shall be 0x01 - preTimed
                        email.DlogFileToTransfer = machineCode[codeIndex + placementCheck];
                        placementCheck++;
                        // Three bytes after the DLOG file byte are skipped before the TRACE folder
                        // field.
                        placementCheck += 3;

                        email.TraceFolderName = emailSubjectEncoding.GetString(machineCode, codeIndex + placementCheck, 8).TrimEnd('\0');
                        placementCheck += 8;

                        // the following byte shall be 0x00 - 0001.csv
                        email.TraceFileToTransfer = machineCode[codeIndex + placementCheck];
                        placementCheck++;
                        // Three bytes after the TRACE file byte are likewise skipped, which ends
                        // this email's record.
                        placementCheck += 3;
                    }

                    // Only enabled slots are assigned here; the EmailList and IsConfigured entries
                    // of disabled slots are left as they were.
                    emails.EmailList[i] = email;

                    // IsConfigured...
                    if (!String.IsNullOrEmpty(email.Subject) && !string.IsNullOrEmpty(email.Body))
                    {
                        // A slot counts as configured only with a non-empty subject, a non-empty
                        // body and at least one To, CC or BCC recipient.
                        if (!email.GetNumberOfToRecipients().Equals(0) || !email.GetNumberOfCcRecipients().Equals(0) || !email.GetNumberOfBccRecipients().Equals(0))
                        {
                            emails.IsConfigured[i] = true;
                        }
                        else
                        {
                            emails.IsConfigured[i] = false;
                        }
                    }
                    else
                    {
                        emails.IsConfigured[i] = false;
                    }

                }
            }

            // increment the program segment accordingly
            // update the program address at last
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                // On FC6A the header size counts 4-byte units, and on other PLCs 2-byte units,
                // plus the 4 header bytes. For example, a size of 10 advances 44 bytes on FC6A and
                // 24 bytes elsewhere.
                programAddress = programAddress + 4 + (programSegOneByteSize * 4);
                codeIndex = codeIndex + 4 + (programSegOneByteSize * 4);
            }
            else
            {
                programAddress = programAddress + 4 + (programSegOneByteSize * 2);
                codeIndex = codeIndex + 4 + (programSegOneByteSize * 2);
            }
        }

        #endregion

        // PIDCH PIDHAND 
        public static void PidImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            // totalDataSize collects every byte consumed, including FC6A padding, and is used to
            // advance programAddress at the end.
            int totalDataSize = 0;

            // Modes  11	Register /  command - Auto, Auto Manual, manual /  Reverse Forward	Proportional Band Setting / Integral Setting /  etc.
            byte modes = machineCode[programAddress + offsetToInstCode + 1];

            // On FC5A and FC6A, the modes byte supplies the destination text (bit 0x80) and, in
            // its low six bits, the register data text. For example, modes 0xC5 gives "0-50000"
            // and "5". Bit 0x40 also picks how operands are read.
            String destinationString = String.Empty;
            String pbiList = String.Empty;

            // for fc5a and fc6a
            if (plc.IsFc5a() || plc.IsFc6a())
            {
                // handle desitnation variable (PBV/PBVD)
                if ((modes & 0x80) != 0)
                {
                    // The range text is used as the instruction row's operand.
                    destinationString = "0-50000";
                }
                else
                {
                    destinationString = "0-4095";
                }

                // handle PBI list  (CR100-CR164)
                pbiList = Convert.ToString(modes & 0x3F);

                // Add symbol for PIDxx function
                var symbol = plc.SymbolTable.Find(destinationString, EnumOperandFieldType.DATA_AND_PROGRAM_SEGMENTS, false);
                // The range text is added to the symbol table only once, as
                // DATA_AND_PROGRAM_SEGMENTS; later PID instructions find the existing entry.
                if (symbol == null)
                {
                    symbol = new Symbol(destinationString, String.Empty, destinationString, true);
                    symbol.SetSymbolType(EnumOperandFieldType.DATA_AND_PROGRAM_SEGMENTS);
                    plc.SymbolTable.Add(symbol);
                }
            }
            else
            {
                // On other PLCs, destinationString is still empty when passed through CheckAndAdd,
                // and pbiList stays empty.
                destinationString = plc.SymbolTable.CheckAndAdd(destinationString);
            }


            // instruction
            IMnemonic mnemonicInstruction = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName, destinationString);
            // The instruction row sits at programAddress and copies MachineCodeSize bytes starting
            // at codeIndex.
            for (int i = 0; i < instruction.MachineCodeSize; i++)
            {
                mnemonicInstruction.SetMachineCode(i, machineCode[codeIndex + i]);
            }
            mnemonicInstruction.MachineCodeBytes = instruction.MachineCodeSize;
            mnemonicInstruction.SetRegisterData(pbiList);
            mnemonicList.AddMnemonic(mnemonicInstruction);

            // update
            totalDataSize += instruction.MachineCodeSize;
            // codeIndex now points at the first operand.
            codeIndex = codeIndex + instruction.MachineCodeSize;

            // handle data
            for (int i = 0; i < instruction.NumberOfOperands; i++)
            {
                int sizeOfOperand = 0;
                string operand;

                // FC4A always passes 0x10. Other PLCs pass 0 when bit 0x40 of modes is set and
                // 0x10 when it is clear.
                if (plc.IsFc4a())
                {
                    operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref sizeOfOperand, 0x10);
                }
                else
                {
                    // reverse / forward bit..
                    // Only bit 6 (Reverse/Forward).
                    if ((modes & 0x40) == 0x40)
                    {
                        operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref sizeOfOperand, 0);
                    }
                    else
                    {
                        operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref sizeOfOperand, 0x10);
                    }
                }

                operand = plc.SymbolTable.CheckAndAdd(operand);

                // Operand rows take successive addresses after the instruction, one per operand.
                mnemonicInstruction = new Mnemonic(new Point(programAddress + i + 1, 0), String.Empty, operand);

                for (int j = 0; j < sizeOfOperand; j++)
                {
                    mnemonicInstruction.SetMachineCode(j, machineCode[codeIndex + j]);
                }

                mnemonicInstruction.MachineCodeBytes = (short)sizeOfOperand;
                mnemonicList.AddMnemonic(mnemonicInstruction);

                // update
                totalDataSize += sizeOfOperand;
                // Each operand's size is reported by GetMnemonicOperand, so operands of different
                // widths advance codeIndex correctly.
                codeIndex = codeIndex + sizeOfOperand;
            }

            // update for fc6a
            if (plc.IsFc6a())
            {
                // FC6A counts 2 more bytes and then pads to a multiple of 4. For example, 10 bytes
                // become 12 with no padding, while 11 become 13 and then 16. codeIndex advances by
                // the padding only, while programAddress advances by the full total.
                totalDataSize += 2;
                int mod = totalDataSize % 4;

                if (mod != 0)
                {
                    totalDataSize += (4 - mod);
                    codeIndex = codeIndex + (4 - mod);
                }
            }

            // update the program address at last
            programAddress = programAddress + totalDataSize;
        }

        // AVRGCH AVRGIN 
        public static void AvrgImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            // Reads the instruction row and then its operands, with no alignment step. On FC5A and
            // FT1A, the byte at offsetToInstCode is shown in decimal as register data; other PLCs
            // leave it empty.
            int totalDataSize = 0;

            // extract pbi for avrgch and avrgin
            string pbiList = String.Empty;
            if ((plc.IsFc5a() || plc.IsFT1A()))
            {
                // 02 above avcg
                pbiList = Convert.ToString(machineCode[programAddress + offsetToInstCode]);
            }

            // instruction
            IMnemonic mnemonicInstruction = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName);
            // The instruction row copies MachineCodeSize bytes from codeIndex; the operands follow
            // directly after.
            for (int i = 0; i < instruction.MachineCodeSize; i++)
            {
                mnemonicInstruction.SetMachineCode(i, machineCode[codeIndex + i]);
            }
            mnemonicInstruction.MachineCodeBytes = instruction.MachineCodeSize;
            mnemonicInstruction.SetRegisterData(pbiList);
            mnemonicList.AddMnemonic(mnemonicInstruction);

            // update
            totalDataSize += instruction.MachineCodeSize;
            codeIndex = codeIndex + instruction.MachineCodeSize;

            // handle data
            for (int i = 0; i < instruction.NumberOfOperands; i++)
            {
                int sizeOfOperand = 0;

                // Every operand here is read with 0 as the last argument.
                string operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref sizeOfOperand, 0);
                operand = plc.SymbolTable.CheckAndAdd(operand);

                mnemonicInstruction = new Mnemonic(new Point(programAddress + i + 1, 0), String.Empty, operand);

                for (int j = 0; j < sizeOfOperand; j++)
                {
                    mnemonicInstruction.SetMachineCode(j, machineCode[codeIndex + j]);
                }

                mnemonicInstruction.MachineCodeBytes = (short)sizeOfOperand;
                mnemonicList.AddMnemonic(mnemonicInstruction);

                // update
                totalDataSize += sizeOfOperand;
                codeIndex = codeIndex + sizeOfOperand;
            }

            // update the program address at last
            programAddress = programAddress + totalDataSize;
        }

        // CVXTY 
        public static void CvxtyImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            // Decodes CVXTY-style instructions: the instruction row, then the operands. The
            // operand read options come from OperatorID, the operand index and a toolkit type
            // byte.
            int totalDataSize = 0;

            // toolkitType is the byte at offsetToInstCode + 1; its high nibble decides how the
            // operand at index 1 is read.
            byte toolkitType = machineCode[programAddress + offsetToInstCode + 1];
            // instruction
            IMnemonic mnemonicInstruction = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName);
            for (int i = 0; i < instruction.MachineCodeSize; i++)
            {
                mnemonicInstruction.SetMachineCode(i, machineCode[codeIndex + i]);
            }
            mnemonicInstruction.MachineCodeBytes = instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonicInstruction);

            // update
            totalDataSize += instruction.MachineCodeSize;
            codeIndex = codeIndex + instruction.MachineCodeSize;

            // handle data
            for (int i = 0; i < instruction.NumberOfOperands; i++)
            {
                int sizeOfOperand = 0;
                string operand;

                // With OperatorID 0x046F, every operand is read with 0.
                if (instruction.OperatorID == 0x046F)
                {
                    operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref sizeOfOperand, 0);     // this should not have any operator.
                }
                else if (i == 1)              // second one
                {
                    // For the operand at index 1, high nibble 0x00 passes 0x10, 0x10 passes 0, and
                    // any other nibble is passed as is; for example, toolkitType 0x25 passes 0x20.
                    // Operands at index 0 and at index 2 or higher pass 0x10.
                    if ((toolkitType & 0xF0) == 0x00)                  // DR
                    {
                        operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref sizeOfOperand, 0x10);     // this should not have any operator.
                    }
                    else if ((toolkitType & 0xF0) == 0x10)
                    {
                        operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref sizeOfOperand, 0);     // this should not have any operator.
                    }
                    else
                    {
                        operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref sizeOfOperand, toolkitType & 0xF0);     // this should not have any operator.
                    }
                }
                else                                    // first one
                {
                    operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref sizeOfOperand, 0x10);     // this should not have any operator.
                }

                operand = plc.SymbolTable.CheckAndAdd(operand);

                mnemonicInstruction = new Mnemonic(new Point(programAddress + i + 1, 0), String.Empty, operand);

                for (int j = 0; j < sizeOfOperand; j++)
                {
                    mnemonicInstruction.SetMachineCode(j, machineCode[codeIndex + j]);
                }

                mnemonicInstruction.MachineCodeBytes = (short)sizeOfOperand;
                mnemonicList.AddMnemonic(mnemonicInstruction);

                // update
                totalDataSize += sizeOfOperand;
                codeIndex = codeIndex + sizeOfOperand;
            }

            // update the program address at last
            programAddress = programAddress + totalDataSize;
        }

        // ABS
        public static void ABSImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            // Decodes ABS: the instruction row carries a type number, every operand is read with
            // 0x30, and FC6A pads the total the same way as PidImp.
            int totalDataSize = 0;

            // The type byte sits at offsetToInstCode itself, not at + 1. Values 0 to 3 become the
            // text "1" to "4"; any other value keeps "1".
            byte absType = machineCode[programAddress + offsetToInstCode];
            String absTypeString = "1";
            switch (absType)
            {
                case 0x00:
                    absTypeString = "1";
                    break;
                case 0x01:
                    absTypeString = "2";
                    break;
                case 0x02:
                    absTypeString = "3";
                    break;
                case 0x03:
                    absTypeString = "4";
                    break;
                default:
                    break;
            }

            // The type text is registered in the symbol table before it becomes the instruction
            // row's operand.
            absTypeString = plc.SymbolTable.CheckAndAdd(absTypeString);
            // instruction
            IMnemonic mnemonicInstruction = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName, absTypeString);
            for (int i = 0; i < instruction.MachineCodeSize; i++)
            {
                mnemonicInstruction.SetMachineCode(i, machineCode[codeIndex + i]);
            }
            mnemonicInstruction.MachineCodeBytes = instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonicInstruction);

            // update
            totalDataSize += instruction.MachineCodeSize;
            codeIndex = codeIndex + instruction.MachineCodeSize;

            // handle data
            for (int i = 0; i < instruction.NumberOfOperands; i++)
            {
                int sizeOfOperand = 0;
                // All ABS operands are read with 0x30.
                string operand = plc.GetMnemonicOperand(machineCode, codeIndex, ref sizeOfOperand, 0x30);

                operand = plc.SymbolTable.CheckAndAdd(operand);

                mnemonicInstruction = new Mnemonic(new Point(programAddress + i + 1, 0), String.Empty, operand);

                for (int j = 0; j < sizeOfOperand; j++)
                {
                    mnemonicInstruction.SetMachineCode(j, machineCode[codeIndex + j]);
                }

                mnemonicInstruction.MachineCodeBytes = (short)sizeOfOperand;
                mnemonicList.AddMnemonic(mnemonicInstruction);

                // update 
                totalDataSize += sizeOfOperand;
                // codeIndex and the running total both grow by each operand's reported size.
                codeIndex = codeIndex + sizeOfOperand;
            }

            // update for fc6a
            if (plc.IsFc6a())
            {
                // Same FC6A rule as in PidImp: add 2, pad to a multiple of 4, and move codeIndex
                // by the padding only.
                totalDataSize += 2;
                int mod = totalDataSize % 4;

                if (mod != 0)
                {
                    totalDataSize += (4 - mod);
                    codeIndex = codeIndex + (4 - mod);
                }
            }

            // update the program address at last
            programAddress = programAddress + totalDataSize;
        }
    }
}
