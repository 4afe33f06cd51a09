using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.IO.Compression;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using FBD.CommonEnumerations;
using FBCommonInterfaces;
using CommonInterfaces;
using WindLDR.Globals.Constants;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.DataClasses.Online;
using WindLDR.DataClasses.PLCs;
using global::Globals.FBD;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Objects;
using WindLDR.Globals.Enums;
using WindLDR.TagManager;
using WindLDR.UserControls;
using WLRNV4CommonDialog.EIP.DataClasses;
using WLRNV4CommonDialog.EIP.Interface;

namespace WindLDR.DataClasses
{
    /// <summary>
    /// Holds both halves of the format, so any layout change in a Generate method needs the
    /// matching change in its Retrieve and Skip counterparts. Only one of ladderProgram and
    /// circuitProgram is in use at a time, and most methods pick it through
    /// GlobalFunctions.IsFBDProgram. availableScreensInfo and CurrentVersion are shared between
    /// generating and parsing.
    /// </summary>
    public class CommentDownloadData
    {
        #region constant variables
        /// <summary>
        /// Caps the UTF-8 byte length written for the source file name, because the length goes
        /// into one byte; a 300-byte name is cut to its first 255 bytes.
        /// </summary>
        private const int MAX_SIZE_FILENAME = 255;
        private const int MAX_SIZE_TAGNAME = 255;
        private const int MAX_SIZE_COMMENT = 255;
        private const int MAX_SIZE_CUSTOM_MON_NAME = 255;
        /// <summary>
        /// Caps the UTF-8 bytes of one rung comment, matching the two-byte length field in front of
        /// it; longer comments are cut to 65535 bytes.
        /// </summary>
        private const int MAX_SIZE_RUNG_COMMENT = 65535;
        /// <summary>
        /// Format version written after the VersionNumberSection tag; generating and parsing raise
        /// CurrentVersion to 3 when EtherNet/IP data is involved.
        /// </summary>
        private const int DefaultVersion = 2;
        /// <summary>
        /// Section tags: every section in the blob begins with one of these bytes, and the reader's
        /// switch maps each one back to its parser. Reusing or changing a value makes the reader
        /// misparse blobs written with the old value.
        /// </summary>
        private const byte TagNameCommentSectionV5 = 1;
        private const byte FileNameSection = 2;
        private const byte CustomMonitorSection = 3;
        private const byte BookMarkSection = 4;
        private const byte RungCommentSection = 5;
        /// <summary>
        /// V5 and V6 tag-name sections share one layout; the reader treats V5 as the Borland
        /// register-table form, which also names timer and counter sub-symbols.
        /// </summary>
        private const byte TagNameCommentSectionV6 = 6;
        /// <summary>
        /// Tag byte in front of a four-byte code page; GenerateBinaryDataForCommentDownload writes
        /// it as the literal 0x07 followed by Encoding.UTF8.CodePage.
        /// </summary>
        private const byte EncodingSection = 7;
        private const byte SubroutineSection = 8;
        private const byte RungCommentsWithFormatting = 9;
        private const byte RungCommentsWithoutFormatting = 10;
        private const byte RemoteHostListSection = 11;
        private const byte E_MailAddressBookCommentSection = 12;
        private const byte ProtectedSubroutineSection = 13;
        /// <summary>
        /// Appended as the last byte when the blob was trimmed to the PLC size limit; the reader
        /// sets isCommentOverflow when it meets this byte, which carries no payload.
        /// </summary>
        private const byte CommentOverflow = 255;
        private const byte ScriptFilesSection = 14;
        private const byte FunctionBlockInfoSection = 15;
        private const byte TextObjectInfoSection = 16;
        private const byte RecipeObjectInfoSection = 17;
        private const byte UserDefineMacroSection = 19;
        private const byte RemoteBluetoothDeviceListComments = 20;
        private const byte VersionNumberSection = 21;
        private const byte EtherNETIPComments = 22;
        private const byte ProjectPasswordSection = 23;
        /// <summary>
        /// Version the generator writes and the reader accepts. It is reset to DefaultVersion at
        /// the start of each generate or parse and raised to 3 there when EtherNet/IP is active.
        /// </summary>
        int CurrentVersion = DefaultVersion;
        #endregion

        #region fields
        /// <summary>
        /// True if user checks comment, false otherwise.
        /// </summary>
        private bool[] settings;

        /// <summary>
        /// 0:variable name & comment
        /// 2:rung comment
        /// 3:custom monitor comment
        /// 4:source file name
        /// 5:bookmark comment
        /// </summary>
        private int[] commentSize;
        /// <summary>
        /// Per-CommentSettings flags that the reader sets for each section it actually finds in
        /// uploaded data; IsUploaded() reports whether any of them is set.
        /// </summary>
        private bool[] isUploaded;
        /// <summary>
        /// Set when the generated blob was larger than the PLC maximum and got trimmed, or when an
        /// uploaded blob carries the CommentOverflow tag.
        /// </summary>
        private bool isCommentOverflow;
        /// <summary>
        /// Ladder editor, set by the constructor or by Update when the editor is not an
        /// ICircuitDiagram; GenerateCommentData also reassigns it from the editor it is given.
        /// </summary>
        private ILadder ladderProgram;
        /// <summary>
        /// FBD circuit editor, used wherever GlobalFunctions.IsFBDProgram is true.
        /// </summary>
        private ICircuitDiagram circuitProgram;
        /// <summary>
        /// Cross-reference helper that sizes and writes the tag-name section; Update replaces it on
        /// each call, and GenerateCommentData creates one only if none exists yet.
        /// </summary>
        private Online.CrossReference xReference = null;
        /// <summary>
        /// Page grid of the FBD canvas, keyed by screen number and rebuilt by
        /// CreateScreenInformation. GetRelativeStartPointOfFB and GetAbsoluteStartPointOfFB convert
        /// positions through it, so both ends need the same page settings for positions to come
        /// back unchanged.
        /// </summary>
        private Dictionary<int, Rectangle> availableScreensInfo=new Dictionary<int, Rectangle>();
        private bool isCommentUpdatedforSDR_SIR;
        /// <summary>
        /// Version byte read from the last VersionNumberSection. It keeps its previous value, zero
        /// on a new instance, when the blob has no such section, and it is handed to the
        /// EtherNet/IP reader.
        /// </summary>
        int CommentVersionNumber;

        #endregion

        #region Ctor
        /// <summary>
        /// Keeps the editor in the matching field; any editor that is not an ICircuitDiagram is
        /// cast to ILadder, so any other editor type makes the cast throw. The three per-section
        /// arrays hold 15 entries, so CommentSettings values used as indexes must stay below 15.
        /// </summary>
        public CommentDownloadData(IProgramEditor programEditor)
        {
            if (programEditor is ICircuitDiagram)
            {
                circuitProgram = (ICircuitDiagram)programEditor;
            }
            else
            {
                ladderProgram = (ILadder)programEditor;
            }

            settings = new bool[15];
            commentSize = new int[15];
            isUploaded = new bool[15];
            isCommentOverflow = false;

            // Explicitly sets every section to unchecked, size zero and not uploaded, which are
            // the values new arrays already hold.
            for (int i = 0; i < 15; i++)
            {
                settings[i] = false;
                commentSize[i] = 0;
                isUploaded[i] = false;
            }
        }
        #endregion

        /// <summary>
        /// Stores the user's choice for one CommentSettings index; an index outside 0 to 14 makes
        /// the array access throw.
        /// </summary>
        public void ChangeCommentDownloadSetting(int commentType, bool newStatus)
        {
            if (0 <= commentType || commentType < 15)
            {
                settings[commentType] = newStatus;
            }
        }

        /// <summary>
        /// GenerateCommentData and the size helpers read the settings through this method, so a
        /// section is only written when its flag is true.
        /// </summary>
        public bool GetCommentDownloadSetting(int commentType)
        {
            return settings[commentType];
        }

        public void SetCommentDownloadSettings(int commentType, bool newValue)
        {
            settings[commentType] = newValue;
        }

        /// <summary>
        /// Returns the byte count last computed for a section by Update or one of the Update...Size
        /// methods. It stays zero until they run, and for sections the current PLC type does not
        /// carry.
        /// </summary>
        public int GetCommentSize(int commentType)
        {
            return commentSize[commentType];
        }

        public bool IsUploaded(int commentType)
        {
            return isUploaded[commentType];
        }

        /// <summary>
        /// True once the upload parse has marked any section as found.
        /// </summary>
        public bool IsUploaded()
        {
            for (int i = 0; i < 15; i++)
            {
                if (isUploaded[i])
                {
                    return true;
                }
            }
            return false;
        }

        public bool IsCommentOverflow
        {
            get { return isCommentOverflow; }
        }

        /// <summary>
        /// Exposes the live array, so changes made through it affect later generation; a
        /// replacement array needs at least 15 entries.
        /// </summary>
        public bool[] Settings
        {
            get { return settings; }
            set { settings = value; }
        }
        public bool IsCommentUpdatedforSDR_SIR
        {
            get { return isCommentUpdatedforSDR_SIR; }
            set { isCommentUpdatedforSDR_SIR = value; }
        }

        /// <summary>
        /// Recomputes commentSize for each section from the editor passed in, which also replaces
        /// the stored editor field. FBD and ladder programs carry different sets of sections, and
        /// the project password size is added for both at the end. These sizes are computed apart
        /// from GenerateCommentData, so a layout change has to be made in both places.
        /// </summary>
        public void Update(IProgramEditor programEditor, ISymbolTable symbolTable, bool isExcludeSDSI)
        {
            if (programEditor is ICircuitDiagram)
            {
                circuitProgram = (ICircuitDiagram)programEditor;

                xReference = new Online.CrossReference();
                // Sizes the tag-name section, leaving out SD/SI entries when the caller asks for
                // that.
                int size = xReference.GetTagAndCommentSize(programEditor, symbolTable, isExcludeSDSI);
                commentSize[(int)CommentSettings.VariableNameAndComment] = size;

                size = 0;

                // The custom monitor list sizes its own section against the symbol table.
                size = circuitProgram.CustomMonitorList.GetSizeForCommentDownload(symbolTable);
                commentSize[(int)CommentSettings.CustomMonitorParameter] = size;

                string fileName = circuitProgram.FileName;
                // Only the bare file name, without folder or extension, is sent. Its size is the
                // UTF-8 byte count capped at 255, plus 2 for the FileNameSection tag and the
                // length byte; C:\proj\Pump.ldr gives Pump, 4 bytes, so 6.
                fileName = Path.GetFileName(fileName);
                fileName = Path.GetFileNameWithoutExtension(fileName);
                size = Encoding.UTF8.GetByteCount(fileName);
                if (255 < size)
                {
                    size = 255;
                }
                size += 2;
                commentSize[(int)CommentSettings.SourceFileName] = size;

                // Bookmarks are never sized or written by this class, so their size is always
                // zero.
                size = 0;
                commentSize[(int)CommentSettings.BookMarkComment] = size;

                // Remote IP Address
                size = CalculateRemoteHostListCommentSize();
                commentSize[(int)CommentSettings.RemoteHostIPAddressComment] = size;

                // Text Object
                size = CalculateTextObjectSize ();
                // For FBD programs the CommentBlock slot holds the size of the text-object block.
                commentSize[(int)CommentSettings.CommentBlock] = size;

            }
            else
            {
                ladderProgram = (ILadder)programEditor;

                xReference = new Online.CrossReference();
                int size = xReference.GetTagAndCommentSize(ladderProgram, symbolTable, isExcludeSDSI);
                commentSize[(int)CommentSettings.VariableNameAndComment] = size;

                size = 0;
              
                try
                {
                    // The rung comment size depends on whether formatting is kept, because
                    // stripping the HTML changes the byte count, so RungCommentFormats has to be
                    // set before Update runs.
                    bool withRungCommentFormat = GetCommentDownloadSetting((int)CommentSettings.RungCommentFormats);

                    size = CalculateRungCommentsSize(withRungCommentFormat);
                    // Stored under RungCommentCompILEonly, the slot GetCommentSize reports for
                    // rung comments.
                    commentSize[(int)CommentSettings.RungCommentCompILEonly] = size;
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                size = ladderProgram.CustomMonitorList.GetSizeForCommentDownload(symbolTable);
                commentSize[(int)CommentSettings.CustomMonitorParameter] = size;

                string fileName = ladderProgram.FileName;
                fileName = Path.GetFileName(fileName);
                fileName = Path.GetFileNameWithoutExtension(fileName);
                size = Encoding.UTF8.GetByteCount(fileName);
                if (255 < size)
                {
                    size = 255;
                }
                size += 2;
                commentSize[(int)CommentSettings.SourceFileName] = size;

                size = 0;
                commentSize[(int)CommentSettings.BookMarkComment] = size;

                // Remote IP Address
                if (GlobalFunctions.PLCType == EnumPLCTypes.FC6A_MODEL_D ||
                    GlobalFunctions.PLCType == EnumPLCTypes.FC6A_MODEL_L_1S || GlobalFunctions.PLCType == EnumPLCTypes.FC6A_MODEL_L_4S || GlobalFunctions.PLCType == EnumPLCTypes.FC6A_MODEL_L_1P ||
                    GlobalFunctions.PLCType == EnumPLCTypes.FC6A_MODEL_D_PA || GlobalFunctions.PLCType== EnumPLCTypes.FC6A_MODEL_D_MA || GlobalFunctions.PLCType == EnumPLCTypes.FC6A_MODEL_D_RA)
                {
                    // These FC6A models carry both remote-host and e-mail address-book comments.
                    // FT1A models below carry remote-host comments only, and other ladder PLCs
                    // keep the sizes they already had.
                    size = CalculateRemoteHostListCommentSize();
                    commentSize[(int)CommentSettings.RemoteHostIPAddressComment] = size;

                    size = CalculateE_MaiLAddressBookCommentSize();
                    commentSize[(int)CommentSettings.E_MailAddressBookComment] = size;
                }
                else if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                {
                    size = CalculateRemoteHostListCommentSize();
                    commentSize[(int)CommentSettings.RemoteHostIPAddressComment] = size;
                }

                // Also regenerates the EtherNet/IP comment bytes as a side effect.
                UpdateEtherNetIPCommentSize();

                //Recipe Comments
                if (GlobalFunctions.IsEnableRecipe(GlobalFunctions.PLCType))
                {
                    // With recipes present, freshly built recipe comment bytes are appended to
                    // RecipeCommentData and the size becomes that list's full length; with no
                    // recipes, the size and the list are both reset.
                    if (ladderProgram.Recipies.Count > 0)
                    {
                        List<byte> recipeComment = GenerateBinaryDataForRecipeCommentsInfo();
                        ladderProgram.RecipeBlockList.RecipeCommentData.AddRange(recipeComment);
                        commentSize[(int)CommentSettings.RescipeComment] = ladderProgram.RecipeBlockList.RecipeCommentData.Count();
                    }
                    else
                    {
                        commentSize[(int)CommentSettings.RescipeComment] = 0;
                        ladderProgram.RecipeBlockList.RecipeCommentData.Clear();
                    }
                }
            }

            // Done for both program kinds, because the password section does not depend on the
            // editor type.
            UpdateProjectPasswordSize();
        }

        /// <summary>
        /// Builds the full text-object block only to count it. The count leaves out the
        /// TextObjectInfoSection tag byte that GenerateCommentData writes in front, and it is zero
        /// for ladder programs.
        /// </summary>
        private int CalculateTextObjectSize ()
        {
            int size = 0;
            if ( GlobalFunctions.IsFBDProgram () )
            {
                //Calculate the total no of bytes for text objects
                size = GenerateBinaryDataForTextObjectInfo ().Count;
            }
            return size;
        }

        /// <summary>
        /// Follows the RemoteHostListSection layout: one length byte plus the UTF-8 comment bytes
        /// per host, plus 3 for the tag and the two-byte count when there is at least one host. Two
        /// hosts commented "AB" and "" give (2+1)+(0+1)+3 = 7.
        /// </summary>
        private int CalculateRemoteHostListCommentSize()
        {
            int size = 0;
            int remoteHostCount = 0;
            string comment = string.Empty;
            if (GlobalFunctions.IsFBDProgram())
            {
                remoteHostCount = this.circuitProgram.RemoteHostList.GetNumberOfRemoteHosts();             
            }
            else
            {
                remoteHostCount = ladderProgram.RemoteHostList.GetNumberOfRemoteHosts();
            }
            try
            {
                for (int i = 0; i < remoteHostCount; i++)
                {
                    if (GlobalFunctions.IsFBDProgram())
                    {
                        comment = this.circuitProgram.RemoteHostList.GetRemoteHost(i).Comment;
                    }
                    else
                    {
                        comment = ladderProgram.RemoteHostList.GetRemoteHost(i).Comment;
                    }
              
                    // An empty comment adds no text bytes, but its length byte is still counted
                    // below.
                    if (string.Empty != comment)
                    {
                        int csiz = Encoding.UTF8.GetByteCount(comment);
                        size += csiz;
                    }
                    size++;
                }

                // The 3 header bytes are only counted when there is at least one host, matching
                // GenerateCommentData, which writes no section for an empty list.
                if (remoteHostCount != 0)
                {
                    size += 3;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return size;
        }

        /// <summary>
        /// Counted only when at least one e-mail entry is configured, which is part of the
        /// condition GenerateCommentData uses. It uses the same length byte per entry and 3-byte
        /// header as the remote-host list.
        /// </summary>
        private int CalculateE_MaiLAddressBookCommentSize()
        {
            int size = 0;

            if (ladderProgram.Emails.IsConfigured.Contains(true))
            {
                int emailRecipeCount = ladderProgram.EmailAddressBook.GetNumberOfEmailRecipients();
                try
                {
                    for (int i = 0; i < emailRecipeCount; i++)
                    {
                        string comment = ladderProgram.EmailAddressBook.GetEmailRecipient(i).Comment;

                        int csiz = Encoding.UTF8.GetByteCount(comment);
                        size += csiz;
                        size++;
                    }

                    if (emailRecipeCount != 0)
                    {
                        size += 3;
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }

            return size;
        }

        /// <summary>
        /// Refreshes only the rung comment size from the current RungCommentFormats flag, without
        /// running the rest of Update.
        /// </summary>
        public void UpdateRungCommentSize()
        {
            int size = 0;
            try
            {
                bool withRungCommentFormat = GetCommentDownloadSetting((int)CommentSettings.RungCommentFormats);

                size = CalculateRungCommentsSize(withRungCommentFormat);
                commentSize[(int)CommentSettings.RungCommentCompILEonly] = size;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Walks every rung of every program, skipping rungs for which IsRungCommented is true, and
        /// counts the UTF-8 bytes of each non-empty rung comment, capped at 65535. It adds 4 per
        /// comment and 3 for the section header when any comment exists; comments of 10 and 70000
        /// bytes give 10+4 + 65535+4 + 3 = 65556.
        /// </summary>
        private int CalculateRungCommentsSize(bool rungCommentFormats)
        {
            int size = 0;
            // Turns HTML comments into plain text when formatting is not kept; one box is reused
            // for all rungs.
            HtmlRichTextBox txtBox = new HtmlRichTextBox();
            int rungCommentCount = 0;
            try
            {
                foreach (IProgram progCode in ladderProgram.AllPrograms)
                {
                    int rungCount = progCode.GetRungCount();
                    for (int i = 0; i < rungCount; i++)
                    {
                        IRung rung = progCode.GetRung(i);
                        if (!rung.IsRungCommented())
                        {
                            string comment = rung.RungComment;
                            if (!rungCommentFormats)// add rung comment without any formattings
                            {
                                txtBox.Text = string.Empty;
                                // Loading the HTML and reading Text back gives the plain text,
                                // whose byte count is the one sent.
                                txtBox.AddHTML(comment);
                                comment = txtBox.Text;
                            }

                            if (string.Empty != comment)
                            {
                                int csiz = Encoding.UTF8.GetByteCount(comment);
                                if (MAX_SIZE_RUNG_COMMENT < csiz)
                                {
                                    csiz = MAX_SIZE_RUNG_COMMENT;
                                }
                                size += csiz;
                                size += 4;
                                rungCommentCount++;
                            }
                        }
                    }
                }

                // The 3 header bytes cover the section tag and the two-byte record count.
                if (rungCommentCount != 0)
                {
                    size += 3;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                txtBox = null;
            }

            return size;
        }


        /// <summary>
        /// Regenerates the EtherNet/IP comment bytes with the current EthernetIPComments flag and
        /// records their count and the EDS file size. Both sizes are zero when the PLC type lacks
        /// EtherNet/IP or its function area setting is off.
        /// </summary>
        public void UpdateEtherNetIPCommentSize()
        {
            if (GlobalFunctions.IsEnableEtherNetIP(GlobalFunctions.PLCType) && ladderProgram.GetPlc().GetFunctionAreaSettings().IsEnableEtherNetIPSetting())
            {
                ladderProgram.EtherNetIPDataTableData.GenerateCommentBinaryCodes(GetCommentDownloadSetting((int)CommentSettings.EthernetIPComments));
                commentSize[(int)CommentSettings.EtherNetIPCommentCompILEonly] = ladderProgram.EtherNetIPDataTableData.EtherNetIPDataTableCommentBinaryData.Count;
                commentSize[(int)CommentSettings.EDSFilesCompILEonly] = ladderProgram.EtherNetIPDataTableData.EDSFilesSize;
            }
            else
            {
                commentSize[(int)CommentSettings.EtherNetIPCommentCompILEonly] = 0;
                commentSize[(int)CommentSettings.EDSFilesCompILEonly] = 0;
            }
        }

        /// <summary>
        /// Tag byte (1) plus two-byte length (2) plus the encrypted password, the same layout
        /// GenerateBinaryDataForProjectPassword writes.
        /// </summary>
        public void UpdateProjectPasswordSize()
        {
            commentSize[(int)CommentSettings.ProjectPassword] = GlobalFunctions.EncryptString(ArchiveManager.LoadProjectPassword()).Length + 1 + 2;
        }

        /// <summary>
        /// Produces the complete blob: sections from GenerateCommentData, an encoding section for
        /// ladder programs, a four-element marker, an optional version section, padding to the
        /// PLC's alignment, trimming to its size limit and PLC-specific jump codes. Returns null
        /// when no section was produced, and clears isCommentOverflow on every call.
        /// </summary>
        public ArrayList GenerateBinaryDataForCommentDownload(ISymbolTable symbolTable, bool convertWithComments)
        {
            ArrayList commentData = new ArrayList();
            commentData.Clear();

            // GenerateCommentData sets this to the length of the user-selectable sections at the
            // front, which are the only part removed on overflow.
            int commentDataRemoveIndex = 0;
            isCommentOverflow = false;
            IProgramEditor program;

            if (GlobalFunctions.IsFBDProgram())
            {
                program = circuitProgram;
            }
            else
            {
                program = ladderProgram;
            }
            commentData = GenerateCommentData(program, symbolTable, convertWithComments, ref commentDataRemoveIndex);
            // An empty section list means there is nothing to download, so callers get null rather
            // than a blob that is only a header.
            if (commentData.Count == 0)
            {
                return null;
            }

            List<byte> bytes = new List<byte>();
            // Ladder blobs start with the EncodingSection tag (0x07) and the four-byte code page,
            // and the reader decodes later strings with that code page. FBD blobs leave it out,
            // and the reader uses UTF-8 for them.
            if (!GlobalFunctions.IsFBDProgram())
            {
                //Encode-ID
                bytes.Add(0x07);

                //LadderLogic Code Page
                bytes.AddRange(BitConverter.GetBytes(Encoding.UTF8.CodePage));
                commentData.InsertRange(0, bytes.ToArray()); // the EncodeId-CodePage bytes go at the beginning of the comment data
            }
            // Each Insert(0, …) pushes the earlier ones right, so the marker ends up as I, D, E, D
            // for ladder and I, D, E, E for FBD, four elements in front of everything else.
            if (!GlobalFunctions.IsFBDProgram())
            {
                commentData.Insert(0, 'D');
                commentData.Insert(0, 'E');
                commentData.Insert(0, 'D');
                commentData.Insert(0, 'I');
            }
            else
            {
                commentData.Insert(0, 'E');
                commentData.Insert(0, 'E');
                commentData.Insert(0, 'D');
                commentData.Insert(0, 'I');
            }
            // The version starts at DefaultVersion on every call and only moves to 3 when
            // EtherNet/IP data will be written.
            CurrentVersion=DefaultVersion;
            if ( PLCTypeDependentFunctionality.Instance.SupportsCommentDataTypesVersionNumber () )
            {
                // Version 3 is used when EtherNet/IP is enabled on the PLC and the ladder program
                // has an EtherNet/IP table; the EtherNet/IP reader is later given this version.
                if (CurrentVersion<3 && ladderProgram.EtherNetIPDataTableData!=null && GlobalFunctions.IsEnableEtherNetIP(GlobalFunctions.PLCType) && program.GetPlc().GetFunctionAreaSettings().IsEnableEtherNetIPSetting())
                {
                    CurrentVersion=3;
                }
                // Both inserts go at position 4, right after the marker, and the second pushes the
                // first right. The VersionNumberSection tag therefore comes before the version
                // byte: marker, 21, 3, 7, code page for a ladder blob with EtherNet/IP.
                commentData.Insert(4, (byte)CurrentVersion);
                commentData.Insert(4, VersionNumberSection);
            }

            EnumCommentSizeMustBe commentSz = PLCTypeDependentFunctionality.Instance.GetCommentSizeMustBe ();
            // Pads to the multiple the PLC requires: one zero byte makes an odd length even, so
            // 101 becomes 102. 4n alignment is left to AdjustJumpSize.
            if ( (EnumCommentSizeMustBe.Alignment2n == commentSz) && ( commentData.Count % 2 == 1 ) )
            {
                commentData.Add ( (byte)0x00 );
            }
            else if ( (EnumCommentSizeMustBe.Alignment4n == commentSz) && ( commentData.Count % 4 != 0 ) )
            {
                GlobalFunctions.AdjustJumpSize ( commentData, commentData.Count );
            }

            // The size limit and jump codes apply only when the WindOINV4 application is not the
            // invoker and the PLC type is not FC6A, FT2A touch or FT1J.
            if (TALVINIAApplications.WindOINV4 != GlobalFunctions.ApplicationInvoker && false == GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) && !GlobalFunctions.IsFT2ATouch(GlobalFunctions.PLCType) && false == GlobalFunctions.IsFT1J(GlobalFunctions.PLCType))
            {
                if (program.GetPlc().GetMaximumSizeForCommentDownload() < commentData.Count)
                {
                    int from = 9;
                    // 4 bytes for EDIT and 5 byte for Comment Settings.
                    if (GlobalFunctions.IsFBDProgram())
                    {
                        from = 4;
                    }

                    // Removes commentDataRemoveIndex elements, the user-selectable sections
                    // GenerateCommentData built first, and keeps subroutines, scripts, macros and
                    // later sections. The appended CommentOverflow tag tells the reader that
                    // comments were dropped. When convertWithComments was false the count is zero
                    // and nothing is removed.
                    commentData.RemoveRange(from, commentDataRemoveIndex);
                    commentData.Add(255);
                    isCommentOverflow = true;
                }
            }

            if (TALVINIAApplications.WindOINV4 != GlobalFunctions.ApplicationInvoker
                && false == GlobalFunctions.IsFC6A(GlobalFunctions.PLCType)
                && false == GlobalFunctions.IsFT2ATouch(GlobalFunctions.PLCType)
                && false == GlobalFunctions.IsFT1J(GlobalFunctions.PLCType))
            {
                // The PLC object adds its jump codes to the finished list in place, after padding
                // and trimming.
                program.GetPlc().GetJumpCodesForCommentDownload(commentData);
            }

            return commentData;
        }

        /// <summary>
        /// Appends sections in a fixed order. With convertWithComments it first writes the
        /// user-selectable ones (tag names, file name, rung comments, custom monitor, remote hosts,
        /// e-mail, text objects), each only if its setting is on. It then writes subroutines,
        /// scripts, function blocks, recipes, macros, Bluetooth, EtherNet/IP and password, gated by
        /// program type, PLC capability or content. commentDataRemoveIndex gets the byte count of
        /// the first group, or keeps the caller's value when convertWithComments is false.
        /// </summary>
        public ArrayList GenerateCommentData(IProgramEditor programEditor, ISymbolTable symbolTable, bool convertWithComments, ref int commentDataRemoveIndex)
        {
            ArrayList commentData = new ArrayList();
            commentData.Clear();

            if (convertWithComments)
            {
                //variable name & comment - 1
                if (GetCommentDownloadSetting((int)CommentSettings.VariableNameAndComment))
                {
                    // Update normally creates the cross reference; this covers a call made without
                    // it.
                    if (null == xReference)
                    {
                        xReference = new Online.CrossReference();
                    }
                    // WriteVariableAsRegisterTable selects the Borland register-table form, passed
                    // to the cross reference as isBorland.
                    bool isBorland = GetCommentDownloadSetting((int)CommentSettings.WriteVariableAsRegisterTable);
                    xReference.GetBinaryDataForTagAndComment(programEditor, symbolTable, commentData, isBorland);
                }

                //source file name - 6
                if (GetCommentDownloadSetting((int)CommentSettings.SourceFileName))
                {
                    string fileName = programEditor.FileName;
                    fileName = Path.GetFileName(fileName);
                    fileName = Path.GetFileNameWithoutExtension(fileName);

                    // FileNameSection layout: tag, one length byte, then that many UTF-8 bytes of
                    // the name without folder or extension; a name over 255 bytes is cut to its
                    // first 255 bytes.
                    commentData.Add(FileNameSection);

                    int size = Encoding.UTF8.GetByteCount(fileName);
                    if (MAX_SIZE_FILENAME < size)
                    {
                        size = MAX_SIZE_FILENAME;
                    }
                    commentData.Add((byte)size);

                    byte[] fileNameByteArray = Encoding.UTF8.GetBytes(fileName);
                    for (int i = 0; i < size; i++)
                    {
                        commentData.Add(fileNameByteArray[i]);
                    }
                }

                //rung comment - 3
                if (!GlobalFunctions.IsFBDProgram())
                {
                    if (GetCommentDownloadSetting((int)CommentSettings.RungCommentUnit))
                    {
                        List<byte> rungCommentData = new List<byte>();
                        int rungCommentCount = 0;
                        HtmlRichTextBox txtBox = new HtmlRichTextBox();
                        bool rungCommentFormats = GetCommentDownloadSetting((int)CommentSettings.RungCommentFormats);
                        // The field is taken from the editor passed in, so later sections that use
                        // ladderProgram see the same program.
                        ladderProgram = programEditor as ILadder;
                        try
                        {
                            foreach (IProgram progCode in ladderProgram.AllPrograms)
                            {
                                // User-defined macros carry their own rung comments inside
                                // UserDefineMacroSection, so they are skipped here.
                                if (!(progCode is UserDefineMacro))
                                {
                                    int rungCount = progCode.GetRungCount();
                                    for (int i = 0; i < rungCount; i++)
                                    {
                                        IRung rung = progCode.GetRung(i);
                                        if (!rung.IsRungCommented())
                                        {
                                            string comment = rung.RungComment;
                                            // Empty comments produce no record and are not
                                            // counted.
                                            if (comment.Equals(string.Empty))
                                            {
                                                continue;
                                            }

                                            if (!rungCommentFormats)// add rung comment without any formattings
                                            {
                                                txtBox.Text = string.Empty;
                                                txtBox.AddHTML(comment);
                                                comment = txtBox.Text;
                                            }

                                            //Replace only "\n"
                                            comment = comment.Replace("\n", "\r\n");
                                            // First every \n becomes \r\n, then the doubled \r
                                            // left by text that already had \r\n is collapsed.
                                            // "a\r\nb" becomes "a\r\r\nb" and then "a\r\nb" again,
                                            // while "a\nb" ends as "a\r\nb".
                                            comment = comment.Replace("\r\r", "\r");

                                            // Each record starts with the rung's start address,
                                            // little-endian, in two bytes, or four when the PLC's
                                            // CMT layout uses four-byte rung addresses;
                                            // ReadRungComments reads the same width. Address
                                            // 0x1234 is written as 34 12.
                                            int startAddr = rung.StartAdressByte;
                                            rungCommentData.Add((byte)(startAddr & 0x0000ff));
                                            rungCommentData.Add((byte)((startAddr >> 8) & 0x0000ff));
                                            if ( PLCTypeDependentFunctionality.Instance.GetSizeOfAddressForRungCommnetInCMTStruct () == 4 )
                                            {
                                                rungCommentData.Add((byte)((startAddr >> 16) & 0x0000ff));
                                                rungCommentData.Add((byte)((startAddr >> 24) & 0x0000ff));
                                            }

                                            // The length field holds the UTF-8 byte count capped
                                            // at 65535, as two little-endian bytes, followed by
                                            // that many bytes; a longer comment is cut at the cap.
                                            int csize = Encoding.UTF8.GetByteCount(comment);
                                            byte[] encodedValue = System.Text.Encoding.UTF8.GetBytes(comment);
                                            csize = System.Math.Min(csize, MAX_SIZE_RUNG_COMMENT);

                                            rungCommentData.Add((byte)(csize & 0x00ff));
                                            rungCommentData.Add((byte)((csize >> 8) & 0x00ff));

                                            for (int j = 0; j < csize; j++)
                                            {
                                                try
                                                {
                                                    rungCommentData.Add(encodedValue[j]);
                                                }
                                                catch (Exception ex)
                                                {
                                                    Console.WriteLine(ex.Message);
                                                }
                                            }
                                        
                                            rungCommentCount++;
                                        }
                                    }
                                }
                            }
                            // The section is only written when at least one record exists: a tag
                            // chosen by the formatting flag, a two-byte little-endian record
                            // count, then the records.
                            if (0 < rungCommentCount)
                            {
                                if (rungCommentFormats)
                                {
                                    commentData.Add(RungCommentsWithFormatting);
                                }
                                else
                                {
                                    commentData.Add(RungCommentsWithoutFormatting);
                                }
                                commentData.Add((byte)(rungCommentCount & 0x000000ff));
                                commentData.Add((byte)((rungCommentCount >> 08) & 0x000000ff));
                                commentData.AddRange(rungCommentData.ToArray());
                            }
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                        finally
                        {
                            txtBox = null;
                        }
                    }
                }
                // custom monitor parameter - 4
                if (GetCommentDownloadSetting((int)CommentSettings.CustomMonitorParameter))
                {
                    // No tag is added here; the custom monitor list appends its bytes itself.
                    programEditor.CustomMonitorList.GetBinaryDataForCommentDownload(commentData, symbolTable);
                }

                if (GlobalFunctions.PLCType == EnumPLCTypes.FC6A_MODEL_D ||
                    GlobalFunctions.PLCType == EnumPLCTypes.FC6A_MODEL_B_1_3 ||
                    GlobalFunctions.PLCType == EnumPLCTypes.FC6A_MODEL_B_1_3_CAN ||
                    GlobalFunctions.PLCType == EnumPLCTypes.FC6A_MODEL_B_3_2_CAN ||
                    GlobalFunctions.PLCType == EnumPLCTypes.FC6A_MODEL_B1 ||
                    GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                {
                    //remote host list comment (invalid for bit copy)- 7
                    int noOfRemoteHostList = programEditor.RemoteHostList.GetNumberOfRemoteHosts();
                    // RemoteHostListSection layout: tag, two-byte little-endian host count, then
                    // one length byte and the UTF-8 comment per host. Every host is written, empty
                    // comments as a zero length, so the reader can match comments to hosts by
                    // position.
                    if (GetCommentDownloadSetting((int)CommentSettings.RemoteHostIPAddressComment))
                    {
                        if (noOfRemoteHostList > 0)
                        {
                            commentData.Add(RemoteHostListSection);

                            // 2byte that count of remote host list
                            commentData.Add((byte)(noOfRemoteHostList & 0x00ff));
                            commentData.Add((byte)((noOfRemoteHostList >> 8) & 0x00ff));

                            for (int i = 0; i < noOfRemoteHostList; i++)
                            {
                                string comment = programEditor.RemoteHostList.GetRemoteHost(i).Comment;

                                int csize = Encoding.UTF8.GetByteCount(comment);

                                commentData.Add((byte)(csize));
                                byte[] encodedValue = System.Text.Encoding.UTF8.GetBytes(comment);
                                for (int j = 0; j < csize; j++)
                                {
                                    commentData.Add(encodedValue[j]);
                                }
                            }
                        }

                    }
                }

                if (GlobalFunctions.PLCType == EnumPLCTypes.FC6A_MODEL_D || GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType)
                    || GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
                {
                    //E-Mail Address Book comment - 8
                    int noOfEmailRecipients = ladderProgram.EmailAddressBook.GetNumberOfEmailRecipients();
                    // Written only when at least one e-mail entry is configured and the setting is
                    // on. The layout is the same as the remote-host section, and recipients are
                    // matched by position on upload.
                    if (ladderProgram.Emails.IsConfigured.Contains(true) && GetCommentDownloadSetting((int)CommentSettings.E_MailAddressBookComment))
                    {
                        if (noOfEmailRecipients > 0)
                        {
                            commentData.Add(E_MailAddressBookCommentSection);

                            commentData.Add((byte)(noOfEmailRecipients & 0x00ff));
                            commentData.Add((byte)((noOfEmailRecipients >> 8) & 0x00ff));

                            for (int i = 0; i < noOfEmailRecipients; i++)
                            {
                                string comment = ladderProgram.EmailAddressBook.GetEmailRecipient(i).Comment;

                                int csize = Encoding.UTF8.GetByteCount(comment);
                                commentData.Add((byte)(csize));
                                byte[] encodedValue = System.Text.Encoding.UTF8.GetBytes(comment);
                                for (int j = 0; j < csize; j++)
                                {
                                    commentData.Add(encodedValue[j]);
                                }
                            }
                        }
                    }
                }


                // The text-object block goes in only when the setting is on and the block is
                // non-empty, behind its TextObjectInfoSection tag.
                if (GetCommentDownloadSetting((int)CommentSettings.CommentBlock))
                {
                    List<byte> textObjectInfo = GenerateBinaryDataForTextObjectInfo ();
                    if ( 0 < textObjectInfo.Count )
                    {
                        commentData.Add ( TextObjectInfoSection );
                        commentData.AddRange ( textObjectInfo );
                    }
                }

                // Everything appended so far is the optional comment part, which
                // GenerateBinaryDataForCommentDownload may remove when the blob is too large.
                commentDataRemoveIndex = commentData.Count;
            }

            if (!GlobalFunctions.IsFBDProgram())
            {
                // Unprotected and protected subroutines go into two separate sections, unprotected
                // first; each call writes nothing when none of its kind exists.
                if (ladderProgram.SubroutineCount > 0)
                {
                    GenerateBinaryDataForSubroutine(ref commentData, false);
                    GenerateBinaryDataForSubroutine(ref commentData, true);
                }
            }

            // Script files are carried whenever the PLC type supports scripts, whatever
            // convertWithComments says.
            if (PLCTypeDependentFunctionality.Instance.SupportsScript())
            {
                // Download Script comments and files
                if (programEditor != null)
                {
                    GenerateBinaryCodeForScriptFiles(ref commentData, programEditor);
                }
            }

            if (GlobalFunctions.IsFBDProgram())
            {
                if (programEditor != null)
                {
                    // For FBD programs the function-block position section is always written, even
                    // with no blocks, in which case it is the tag plus a two-byte count of zero.
                    commentData.Add(FunctionBlockInfoSection);
                    List<byte> fbInfo = GenerateBineryDataForFunctionBlockInfo();
                    commentData.AddRange(fbInfo);
                }
            }
            
          
            //Recipe Comments
            if (GlobalFunctions.IsEnableRecipe(GlobalFunctions.PLCType))
            {
                if (programEditor != null)
                {
                    // With RecipeBlocksInfo on, non-empty recipe info is written and copied into
                    // RecipeCommentData; with it off, that list is cleared. With no recipes the
                    // info is empty and no section is written.
                    if (GetCommentDownloadSetting((int)CommentSettings.RecipeBlocksInfo))
                    {
                        List<byte> recipeComment = GenerateBinaryDataForRecipeCommentsInfo();
                        if (recipeComment.Count > 0)
                        {
                            commentData.Add(RecipeObjectInfoSection);
                            commentData.AddRange(recipeComment);

                            ladderProgram.RecipeBlockList.RecipeCommentData.Clear();
                            ladderProgram.RecipeBlockList.RecipeCommentData.AddRange(recipeComment);
                        }
                    }
                    else
                    {
                        ladderProgram.RecipeBlockList.RecipeCommentData.Clear();
                    }
                }
            }
            
            //User Defined Macro
            if (GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType) && (ladderProgram.UserDefineMacroCount > 0))
            {
                // The macro section is written whenever the PLC supports user-defined macros and
                // the program has any, whatever the comment settings are.
                GenerateBinaryDataForUserDefineMacro(ref commentData);
            }

            //Remote Bluetooth Device Comments
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) && ladderProgram.RemoteBluetoothDeviceList.GetRemoteBluetoothDeviceCount() > 0)
            {
                // The Bluetooth block includes its own tag and is added for FC6A programs that
                // have at least one remote Bluetooth device.
                commentData.AddRange(GenerateBinaryDataForCommentOfRemoteBluetoothDevice(ladderProgram.RemoteBluetoothDeviceList));
            }

            if ( GlobalFunctions.IsEnableEtherNetIP ( GlobalFunctions.PLCType ) && ladderProgram.GetPlc().GetFunctionAreaSettings().IsEnableEtherNetIPSetting () )
            {
                // The EtherNet/IP bytes come wholly from the data table, with no tag added here.
                // The table's output therefore has to start with the EtherNETIPComments tag for
                // the reader's switch to reach it.
                byte[] eipCommentData = GenerateBinaryDataForCommentOfEtherNETIP ( this.ladderProgram.EtherNetIPDataTableData );
                commentData.AddRange ( eipCommentData );
            }

            string projectPassword = ArchiveManager.LoadProjectPassword ();
            // The password section is written only on PLC types that support it and only when a
            // password is stored.
            if ( GlobalFunctions.IsEnableProjectPassword ( GlobalFunctions.PLCType ) && !string.IsNullOrEmpty ( projectPassword ) )
            {
                commentData.AddRange ( GenerateBinaryDataForProjectPassword(projectPassword) );
            }

            return commentData;
        }

        /// <summary>
        /// Writes ScriptFilesSection: tag and a two-byte script count, then per script an ID byte,
        /// a name-length byte, the UTF-8 name, a four-byte compressed length and the
        /// GZip-compressed .sip file. Returns the number of bytes added. The script files are first
        /// written again into the project's temporary Scripts folder, so the section follows the
        /// current script table.
        /// </summary>
        private int GenerateBinaryCodeForScriptFiles(ref ArrayList commentData, IProgramEditor program)
        {
            int size = 0;
            if (program.ScriptTable.GetNumberOfScripts() > 0)
            {
                commentData.Add(ScriptFilesSection);
                size += 1;

                // The scripts of the script table go as the script files (<id> <name>.sip) written
                // afresh into the Scripts folder beside the code file the download sends.
                string scriptDirPath = GlobalFunctions.ProjectTemporaryFolderPath + "Scripts";
                // Creates the folder if needed and deletes the .sip files already in it before
                // FBPSerialization writes new ones, so scripts removed from the table are not
                // sent.
                Array.ForEach(Directory.CreateDirectory(scriptDirPath).GetFiles("*.sip"), file => file.Delete());
                FBDSerialization.FBPSerialization.Instance.SaveScriptFilesForFBD(program, GlobalFunctions.ProjectTemporaryFolderPath);
                if (Directory.Exists(scriptDirPath))
                {
                    List<FileInfo> scriptFileInfolist = new List<FileInfo>();
                    DirectoryInfo info = new DirectoryInfo(scriptDirPath);
                    FileSystemInfo[] files = info.GetFileSystemInfos();
                    FileInfo[] pScriptFileList = new FileInfo[files.Length];
                    files.CopyTo(pScriptFileList, 0);
                    // Only .sip files are taken; other files in the folder are ignored.
                    foreach (FileInfo item in pScriptFileList)
                    {
                        if (item.Extension.ToLowerInvariant() == ".sip")
                        {
                            scriptFileInfolist.Add(item);
                        }
                    }

                    if (scriptFileInfolist.Count > 0)
                    {
                        // The two count bytes are the low half of the int in machine byte order,
                        // little-endian on usual hosts; 3 scripts give 03 00.
                        byte[] totalScriptFileCount = BitConverter.GetBytes(scriptFileInfolist.Count);
                        commentData.Add(totalScriptFileCount[0]);
                        commentData.Add(totalScriptFileCount[1]);
                        size += 2;
                    }

                    foreach (FileInfo fileInfo in scriptFileInfolist)
                    {
                        // File names follow "<id> <name>.sip": the text before the first space is
                        // the script ID and the rest is the name, so "12 Mixer.sip" gives ID 12
                        // and name "Mixer". The ID is cast to one byte, so it must stay within 0
                        // to 255.
                        string fileName = Path.GetFileNameWithoutExtension(fileInfo.Name);
                        int scriptId = Int32.Parse(fileName.Substring(0, fileName.IndexOf(' ')));
                        commentData.Add((byte)scriptId);
                        size += 1;
                        string scriptName = fileName.Substring(fileName.IndexOf(' ') + 1);
                        commentData.Add(Encoding.UTF8.GetByteCount(scriptName));
                        size += 1;
                        byte[] fileNameByteArray = Encoding.UTF8.GetBytes(scriptName);
                        commentData.AddRange(fileNameByteArray);
                        size += fileNameByteArray.Length;

                        ArrayList compressedFileData = new ArrayList();
                        // The compressed copy goes to a temporary .zip beside the .sip file, is
                        // read back into the blob and then deleted.
                        string decompressedFilePath = fileInfo.FullName + ".zip";
                        FileStream outFile = File.Create(decompressedFilePath);
                        CompressScriptFile(fileInfo, ref outFile);
                        outFile.Close();

                        if (File.Exists(decompressedFilePath))
                        {
                            byte[] bytes = File.ReadAllBytes(decompressedFilePath);
                            compressedFileData.AddRange(bytes);
                            File.Delete(decompressedFilePath);
                        }
                        // Four-byte length of the compressed data, which tells the reader how many
                        // bytes to extract.
                        byte[] totalDataSize = System.BitConverter.GetBytes(compressedFileData.Count);
                        commentData.AddRange(totalDataSize);
                        size += totalDataSize.Length;
                        commentData.AddRange(compressedFileData);
                        size += compressedFileData.Count;
                    }
                }
            }
            return size;
        }

        /// <summary>
        /// GZip-compresses the file into outFile in 65535-byte chunks; a file with a .zip extension
        /// is not compressed, and outFile stays empty. Disposing the GZipStream also closes
        /// outFile, so the caller's later Close has nothing left to flush.
        /// </summary>
        private static void CompressScriptFile(FileInfo fileInfo, ref FileStream outFile)
        {
            using (FileStream inFile = fileInfo.OpenRead())
            {
                // Prevent compressing already compressed files.
                if ((fileInfo.Extension.ToLowerInvariant() != ".zip"))
                {
                    // Create the compressed file.
                    using (GZipStream Compress = new GZipStream(outFile, CompressionMode.Compress))
                    {
                        // Copy the source file into the compression stream.
                        byte[] buffer = new byte[65535];
                        int bytesRead;
                        while ((bytesRead = inFile.Read(buffer, 0, buffer.Length)) != 0)
                        {
                            Compress.Write(buffer, 0, bytesRead);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads ScriptFilesSection and writes each script as "&lt;id&gt; &lt;title&gt;.sip" into a
        /// Scripts folder beside the program file, going through a temporary .zip that is
        /// decompressed and then deleted. Entries whose paths would resolve outside that folder are
        /// skipped, but their bytes are still read past, so the index stays on the next entry.
        /// </summary>
        private void RetriveScriptFilesFromCommentDownloadData(List<byte> commentData, ref int index)
        {
            IProgramEditor program;

            if (GlobalFunctions.IsFBDProgram())
            {
                program = circuitProgram;
            }
            else
            {
                program = ladderProgram;
            }

            // Reads the two count bytes written by GenerateBinaryCodeForScriptFiles.
            int noOfFiles = 0;
            noOfFiles |= (0x00FF & commentData[index++]);
            noOfFiles |= (0xFF00 & commentData[index++] >> 8);

            string scriptDirPath = GlobalFunctions.AppendDirectorySeparator(Path.GetDirectoryName(program.FileName)) + "Scripts";
            if (!Directory.Exists(scriptDirPath))
            {
                Directory.CreateDirectory(scriptDirPath);
            }
            
            for (int i = 0; i < noOfFiles; i++)
            {
                int id = commentData[index++];
                int scriptTitleLength = commentData[index++];
                byte[] titleNameData = new byte[scriptTitleLength];
                commentData.CopyTo(index, titleNameData, 0, scriptTitleLength);
                // Titles are decoded with GlobalObjects.FileEncoding, which comes from the blob's
                // encoding section or defaults to UTF-8.
                string scriptTitle = GlobalObjects.FileEncoding.GetString(titleNameData);
                index = index + scriptTitleLength;

                byte[] totalDataSizeArray = new byte[4];
                commentData.CopyTo(index, totalDataSizeArray, 0, 4);
                // The four-byte length says how many compressed bytes follow; they are copied out
                // whole before any file is written.
                int totalDataSize = BitConverter.ToInt32(totalDataSizeArray, 0);
                index = index + totalDataSizeArray.Length;

                byte[] data = new byte[totalDataSize];
                commentData.CopyTo(index, data, 0, totalDataSize);
                index = index + data.Length;

                string scriptFileBasePath = GlobalFunctions.AppendDirectorySeparator(scriptDirPath) + id.ToString() + " " + scriptTitle;
                // A title such as "..\x" would resolve outside the Scripts folder; such an entry
                // is dropped after its data has been read past.
                if (!IsPathInsideDirectory(scriptDirPath, scriptFileBasePath + ".zip") || !IsPathInsideDirectory(scriptDirPath, scriptFileBasePath + ".sip"))
                {
                    continue;
                }

                FileInfo sipFileInfo = new FileInfo(GlobalFunctions.AppendDirectorySeparator(scriptDirPath) + id.ToString() + " " + scriptTitle + ".zip");
                FileStream outFile = sipFileInfo.OpenWrite();

                outFile.Write(data, 0, data.Length);
                outFile.Close();
               
                // Decompresses the temporary .zip into the .sip file; the using block closes the
                // .sip stream.
                using (outFile = File.Create(GlobalFunctions.AppendDirectorySeparator(scriptDirPath) + id.ToString() + " " + scriptTitle + ".sip"))
                {
                    Decompress(sipFileInfo, ref outFile);
                }
                outFile.Close();

                //delete the temp created file
                sipFileInfo.Delete();
            }
        }

        /// <summary>
        /// Resolves both paths to absolute form and compares them by prefix, ignoring case. The
        /// base gets a trailing separator first, so C:\p\Scripts2\a.sip does not count as inside
        /// C:\p\Scripts.
        /// </summary>
        private static bool IsPathInsideDirectory(string baseDirectory, string path)
        {
            string fullBase = Path.GetFullPath(baseDirectory);
            if (!fullBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                fullBase += Path.DirectorySeparatorChar;
            }
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Streams the GZip data from fileInfo into outFile in 65535-byte chunks; outFile stays
        /// open for the caller.
        /// </summary>
        private static void Decompress(FileInfo fileInfo,ref FileStream outFile)
        {
            using (FileStream inFile = fileInfo.OpenRead())
            {
                // Create the decompressed file.
                using (GZipStream Decompress = new GZipStream(inFile, CompressionMode.Decompress))
                {
                    byte[] buffer = new byte[65535];
                    int bytesRead;
                    while ((bytesRead = Decompress.Read(buffer, 0, buffer.Length)) != 0)
                    {
                        outFile.Write(buffer, 0, bytesRead);
                    }
                }
            }
        }

        

        /// <summary>
        /// Writes one section for either unprotected or protected subroutines: tag, one-byte count,
        /// then per subroutine its ID byte, a name-length byte and up to 255 UTF-8 name bytes.
        /// Protected ones add a length byte and the encrypted password. Returns the bytes added, or
        /// 0 when no subroutine matches. A count of 256 wraps to 0 in the byte, and the reader
        /// turns 0 back into 256.
        /// </summary>
        private int GenerateBinaryDataForSubroutine(ref ArrayList commentData, bool protectedSubroutines)
        {
            int size = 0;
            if (ladderProgram.SubroutineCount > 0)
            {
                int count = 0;
                ArrayList data = new ArrayList();
                foreach (ISubroutine subroutine in ladderProgram.Subroutines)
                {
                    if (protectedSubroutines == subroutine.IsProtected)
                    {
                        count++;

                        string name = string.Empty;
                        // A subroutine that still has the localized default name is sent with an
                        // empty name; the reader gives empty names the default back, in the
                        // reading side's language.
                        if (subroutine.Name != XMLResourceManager.Default.GetMLString("SUBROUTINE", "Subroutine"))
                        {
                            name = subroutine.Name;
                        }

                        // The ID is cast to one byte, so IDs must stay within 0 to 255.
                        data.Add((byte)subroutine.ID);

                        int csize = Encoding.UTF8.GetByteCount(name);
                        csize = System.Math.Min(csize, MAX_SIZE_COMMENT);

                        data.Add((byte)(csize));
                        byte[] encodedValue = System.Text.Encoding.UTF8.GetBytes(name);
                        for (int i = 0; i < csize; i++)
                        {
                            data.Add(encodedValue[i]);
                        }
                        size += (2 + csize);

                        if (subroutine.IsProtected)
                        {
                            byte[] passwordData = GlobalFunctions.EncryptString(subroutine.Password);
                            data.Add((byte)passwordData.Length);
                            for (int i = 0; i < passwordData.Length; i++)
                            {
                                data.Add(passwordData[i]);
                            }
                            size += (1 + passwordData.Length);
                        }
                    }
                }

                if (count != 0)
                {
                    if (protectedSubroutines)
                    {
                        commentData.Add(ProtectedSubroutineSection);
                    }
                    else
                    {
                        commentData.Add(SubroutineSection);
                    }
                    commentData.Add((byte)(count));
                    commentData.AddRange(data);
                    size += 2;
                }
            }
            return size;
        }

        /// <summary>
        /// Reads one subroutine section and creates and adds a subroutine on ladderProgram for each
        /// entry; protected entries also get their decrypted password. The layout must match
        /// GenerateBinaryDataForSubroutine.
        /// </summary>
        private void RetrieveDataFromCommendDownloadData(List<byte> commentData, ref int index, bool protectedSubroutines)
        {
            int count = commentData[index++];
            // The writer only emits the section when it has at least one entry, so a zero count
            // byte stands for 256 after wrap-around.
            if (count == 0)
            {
                count = 256;
            }

            for (int i = 0; i < count; i++)
            {
                int id = commentData[index++];

                int nSubroutineCommentSize = commentData[index++];
                byte[] commentName = new byte[nSubroutineCommentSize];
                commentData.CopyTo(index, commentName, 0, nSubroutineCommentSize);
                // An empty name is replaced by the localized default subroutine name, reversing
                // the writer's rule.
                string comment = GlobalObjects.FileEncoding.GetString(commentName);
                if (comment.Equals(string.Empty))
                {
                    comment = XMLResourceManager.Default.GetMLString("SUBROUTINE", "Subroutine");
                }
                index = index + nSubroutineCommentSize;

                // Each subroutine is created first and added only after its protection and
                // password are set.
                ISubroutine subroutine = ladderProgram.CreateNewSubroutine(id, comment);
                if (protectedSubroutines)
                {
                    int passwordLength = commentData[index++];
                    byte[] passwordData = new byte[passwordLength];
                    commentData.CopyTo(index, passwordData, 0, passwordLength);
                    string password = GlobalFunctions.DecryptString(passwordData);
                    subroutine.IsProtected = true;
                    subroutine.Password = password;
                    index = index + passwordLength;
                }
                ladderProgram.AddSubroutine(subroutine);
            }
        }

        /// <summary>
        /// Writes UserDefineMacroSection: tag and two-byte macro count, then one version-3 record
        /// per macro. Each record holds the external number, name, machine code, password,
        /// arguments, a four-byte zero attribute and the macro's rung comments. Returns the bytes
        /// added including the three header bytes, or 0 when there are no macros. Machine code
        /// comes from each rung's mnemonics, skipping rungs for which IsRungCommented is true.
        /// </summary>
        private int GenerateBinaryDataForUserDefineMacro(ref ArrayList commentData)
        {
            int size = 0;

            if (ladderProgram.UserDefineMacroCount == 0)
            {
                return size;
            }

            ArrayList commentDataList = new ArrayList();
            HtmlRichTextBox txtBox = new HtmlRichTextBox();
            try
            {
                foreach (IUserDefineMacro macro in ladderProgram.UserDefineMacros)
                {
                    // size counts macros, not bytes; it becomes the two-byte macro count in the
                    // header.
                    size++;

                    // Version 3 tells the reader that argument comments and the rung comment block
                    // follow; the reader skips those parts for older versions.
                    ushort currentVersion = 3;
                    commentDataList.AddRange(BitConverter.GetBytes(currentVersion));

                    // The macro's internal ID is turned into the external number written to the
                    // blob; the reader passes that number through ConvertToInternalNo for the
                    // argument comments.
                    ushort externalMacroNo = (ushort)UserDefineMacro.ConvertToExternalNo(macro.ID);
                    commentDataList.AddRange(BitConverter.GetBytes(externalMacroNo));

                    ushort nameLength = (ushort)Encoding.UTF8.GetByteCount(macro.Name);
                    commentDataList.AddRange(BitConverter.GetBytes(nameLength));

                    byte[] nameBytes = Encoding.UTF8.GetBytes(macro.Name);
                    commentDataList.AddRange(nameBytes);

                    ArrayList programData = new ArrayList();
                    for (int i = 0; i < macro.GetRungCount(); i++)
                    {
                        IRung rung = macro.GetRung(i);

                        if (!rung.IsRungCommented())
                        {
                            IMnemonicList list = rung.GetMnemonicList();
                            if (list != null)
                            {
                                for (int j = 0; j < list.GetMnemonicCount(); j++)
                                {
                                    IMnemonic mnemonic = list.GetMnemonic(j);
                                    // The machine code bytes of every mnemonic are joined in rung
                                    // order, and their total count goes in front as a four-byte
                                    // int.
                                    for (int k = 0; k < mnemonic.MachineCodeBytes; k++)
                                    {
                                        programData.Add(mnemonic.GetMachineCode(k));
                                    }
                                }
                            }
                        }
                    }

                    commentDataList.AddRange(BitConverter.GetBytes(programData.Count));
                    commentDataList.AddRange(programData);

                    // Protected macros carry a length byte and the encrypted password; unprotected
                    // ones carry a single zero byte, which the reader takes as no password.
                    if (macro.IsProtected)
                    {
                        byte[] passwordData = GlobalFunctions.EncryptString(macro.Password);
                        commentDataList.Add((byte)(passwordData.Length));
                        commentDataList.AddRange(passwordData);
                    }
                    else
                    {
                        commentDataList.Add((byte)0);
                    }

                    int[] argumentDeviceType = macro.ArgumentDeviceType;

                    string[] argumentTags;
                    string[] argumentComments;
                    // Argument tags and comments come from the tag manager by macro ID, one pair
                    // for each argument device type.
                    TagManager.TagProvider.GetUmacroTAGsAndCommentsFromSymbol(Ladder.TagManager, macro.ID, argumentDeviceType.Length, out argumentComments, out argumentTags);

                    ushort argumentCount = (ushort)argumentDeviceType.Length;

                    // The argument count is written as one byte; the reader rejects counts above
                    // 100.
                    commentDataList.Add((byte)(argumentCount));

                    for (int i = 0; i < argumentCount; i++)
                    {
                        commentDataList.Add((byte)(argumentDeviceType[i]));

                        // Each argument is written as a device type byte, then the tag and the
                        // comment, each as a two-byte length plus UTF-8 bytes.
                        ushort tagNameLength = (ushort)Encoding.UTF8.GetByteCount(argumentTags[i]);
                        commentDataList.AddRange(BitConverter.GetBytes(tagNameLength));
                        byte[] tagNameBytes = Encoding.UTF8.GetBytes(argumentTags[i]);
                        commentDataList.AddRange(tagNameBytes);

                        ushort commentDataLength = (ushort)Encoding.UTF8.GetByteCount(argumentComments[i]);
                        commentDataList.AddRange(BitConverter.GetBytes(commentDataLength));
                        byte[] commentBytes = Encoding.UTF8.GetBytes(argumentComments[i]);
                        commentDataList.AddRange(commentBytes);
                    }

                    commentDataList.AddRange(BitConverter.GetBytes(0));//attribute. no use. for capatib.
                    //Download Rung comment.
                    List<byte> rungCommentData = new List<byte>();
                    // With rung comments not selected, only a four-byte zero count is written, so
                    // the reader's version-3 rung comment block still parses.
                    if (!GetCommentDownloadSetting((int)CommentSettings.RungCommentUnit))
                    {
                        rungCommentData.AddRange(BitConverter.GetBytes((uint)(0)));// Rung comment count
                    }
                    else
                    {
                        int rungCommentCount = 0;
                        bool rungCommentFormats = GetCommentDownloadSetting((int)CommentSettings.RungCommentFormats);
                        for (int i = 0; i < macro.GetRungCount(); i++)
                        {
                            IRung rung = macro.GetRung(i);
                            if (!rung.IsRungCommented())
                            {
                                string comment = rung.RungComment;
                                if (comment.Equals(string.Empty))
                                {
                                    continue;
                                }
                                if (!rungCommentFormats)// add rung comment without any formattings
                                {
                                    txtBox.Text = string.Empty;
                                    txtBox.AddHTML(comment);
                                    comment = txtBox.Text;
                                }

                                comment = comment.Replace("\n", "\r\n");
                                comment = comment.Replace("\r\r", "\r");


                                // Macro rung records always use a four-byte address, unlike the
                                // main rung comment section, whose address width depends on the
                                // PLC.
                                rungCommentData.AddRange(BitConverter.GetBytes((uint)(rung.StartAdressByte)));

                                byte[] commentBytes = Encoding.UTF8.GetBytes(comment);
                                int maxSize = System.Math.Min(commentBytes.Length, MAX_SIZE_RUNG_COMMENT);

                                rungCommentData.AddRange(BitConverter.GetBytes((ushort)(maxSize)));
                                rungCommentData.AddRange(commentBytes.Take(maxSize).ToArray());
                                rungCommentCount++;
                            }
                        }
                        // The finished block reads: a four-byte count, then the formatting tag
                        // byte only when the count is nonzero, then the records. InsertRange puts
                        // the count in front of the tag inserted just before it.
                        if (0 < rungCommentCount)
                        {
                            rungCommentData.Insert(0, rungCommentFormats ? RungCommentsWithFormatting : RungCommentsWithoutFormatting);
                        }
                        rungCommentData.InsertRange(0, BitConverter.GetBytes(rungCommentCount));
                    }
                    commentDataList.AddRange(rungCommentData.ToArray());// rung comment counts + rung comments.
                }
            }
            finally
            {
                txtBox = null;
            }
           
            int nUMCommentData = 0;
            if (size != 0)
            {
                commentData.Add(UserDefineMacroSection);
                commentData.AddRange(BitConverter.GetBytes((ushort)(size)));
                commentData.AddRange(commentDataList);
                // The 3 covers the tag byte and the two-byte macro count.
                nUMCommentData = 3+commentDataList.ToArray ().Length;
            }

            return nUMCommentData;
        }

        /// <summary>
        /// Parses UserDefineMacroSection and creates each macro on ladderProgram, restoring its
        /// password, argument device types, argument comments and rung comments. It then turns the
        /// macro's machine code back into mnemonics through the PLC. Returns without reading, and
        /// without moving the index, for FBD programs or PLC types without macros.
        /// </summary>
        private void RetrieveUserDefineMacroFromCommentDownloadData(List<byte> commentData, ISymbolTable symbolTable, ref int index)
        {
            if (GlobalFunctions.IsFBDProgram())
            {
                return;
            }

            if (!GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType))
            {
                return;
            }

            int macroTableNum = BitConverter.ToUInt16(commentData.ToArray(), index);
            // A macro count outside 1 to 256 or a macro number above 256 raises an exception,
            // which ends the whole upload parse.
            if (macroTableNum < 1 || macroTableNum > 256)
            {
                throw new Exception(String.Format("Error Quantity of user-defined macro({0})", macroTableNum));
            }
            index += sizeof(ushort);
            HtmlRichTextBox txtBox = new HtmlRichTextBox();
            try
            {
                for (int i = 0; i < macroTableNum; i++)
                {
                    ushort currentVersion = BitConverter.ToUInt16(commentData.ToArray(), index);
                    index += sizeof(ushort);

                    int macroNo = BitConverter.ToUInt16(commentData.ToArray(), index);
                    if (macroNo < 0 || macroNo > 256)
                    {
                        throw new Exception(String.Format("Error User-defined Macro Number({0})", macroNo));
                    }
                    index += sizeof(ushort);

                    int macroNameSize = BitConverter.ToUInt16(commentData.ToArray(), index);
                    index += sizeof(ushort);

                    byte[] tmpName = new byte[macroNameSize];
                    commentData.CopyTo(index, tmpName, 0, macroNameSize);
                    string name = GlobalObjects.FileEncoding.GetString(tmpName);
                    index += macroNameSize;
                    IUserDefineMacro macro = ladderProgram.CreateNewUserDefineMacro(macroNo, name);

                    int macroCodeSize = BitConverter.ToInt32(commentData.ToArray(), index);
                    index += sizeof(int);

                    byte[] macroCode = new byte[macroCodeSize];
                    commentData.CopyTo(index, macroCode, 0, macroCodeSize);
                    index += macroCodeSize;

                    // A zero length byte means an unprotected macro.
                    int passwordLength = commentData[index++];
                    if (passwordLength > 0)
                    {
                        byte[] passwordData = new byte[passwordLength];
                        commentData.CopyTo(index, passwordData, 0, passwordLength);
                        string password = GlobalFunctions.DecryptString(passwordData);
                        macro.IsProtected = true;
                        macro.Password = password;
                        index = index + passwordLength;
                    }

                    int argumentNum = commentData[index++];
                    if (argumentNum < 0 | argumentNum > 100)
                    {
                        throw new Exception(String.Format("Error User-defined Macro Argment Num({0})", argumentNum));
                    }

                    int[] argumentDeviceType = new int[argumentNum];

                    if (argumentNum == 0)
                    {
                        macro.ArgumentDeviceType = argumentDeviceType;
                    }
                    else
                    {
                        string[] tmpLabel = new string[argumentNum];
                        string[] tmpTagName = new string[argumentNum];
                        for (int j = 0; j < argumentNum; j++)
                        {
                            argumentDeviceType[j] = commentData[index++];
                            ushort tagNameSize = BitConverter.ToUInt16(commentData.ToArray(), index);
                            index += sizeof(ushort);

                            if (tagNameSize > 0)
                            {
                                byte[] tmpLName = new byte[tagNameSize];
                                commentData.CopyTo(index, tmpLName, 0, tagNameSize);
                                tmpLabel[j] = GlobalObjects.FileEncoding.GetString(tmpLName);
                                index += tagNameSize;
                            }
                            else
                            {
                                tmpLabel[j] = string.Empty;
                            }

                            tmpTagName[j] = string.Empty;
                            // Version 1 records hold only one string per argument; from version 2
                            // on, a second string follows.
                            if (currentVersion >= 2)
                            {
                                ushort argumentSize = BitConverter.ToUInt16(commentData.ToArray(), index);
                                index += sizeof(ushort);

                                if (argumentSize > 0)
                                {
                                    byte[] tmpTName = new byte[(int)argumentSize];
                                    commentData.CopyTo(index, tmpTName, 0, argumentSize);
                                    tmpTagName[j] = GlobalObjects.FileEncoding.GetString(tmpTName);
                                    index += argumentSize;
                                }
                            }

                            macro.ArgumentDeviceType = argumentDeviceType;
                        }

                        // The first string of each argument goes in as the label and the second as
                        // the tag name, passed to the tag provider with the internal macro number.
                        TagManager.TagProvider.SetUmacroArgumentCommentsToSymbol(Ladder.TagManager, symbolTable, UserDefineMacro.ConvertToInternalNo(macroNo), argumentNum, tmpTagName, tmpLabel);
                    }

                    index += sizeof(int);//skip attribute. no use. for capatibility.

                    // Upload Rung comment.
                    if (currentVersion>=3)
                    {
                        uint totalRungComments = BitConverter.ToUInt32(commentData.ToArray(), index);
                        index += sizeof(uint);

                        if ( 0 < totalRungComments )
                        {
                            // When rung comments exist, a single formatting byte comes before
                            // them. Anything other than RungCommentsWithFormatting is treated as
                            // plain text and turned into HTML through the text box.
                            bool rungCommentsWithFormatting = ( commentData[index++] == RungCommentsWithFormatting );
                            for (uint counter = 0; counter < totalRungComments; counter++)
                            {
                                uint rungAddr = BitConverter.ToUInt32(commentData.ToArray(), index);
                                index += 4;

                                ushort commentSize = BitConverter.ToUInt16(commentData.ToArray(), index);
                                index += sizeof(ushort);
                                string comment = GlobalObjects.FileEncoding.GetString(commentData.ToArray(), index, commentSize);
                                index += commentSize;

                                if (!rungCommentsWithFormatting)
                                {
                                    txtBox.Text=comment;
                                    comment=txtBox.GetHTML();
                                }

                                if ( !string.IsNullOrEmpty(comment) )
                                {
                                    // A comment already stored at this address for the macro is
                                    // kept, and the uploaded one is appended after a line break.
                                    string aComment = ladderProgram.GetRungComment(rungAddr, macro.ID);
                                    if (!aComment.Equals(string.Empty))
                                    {
                                        txtBox.Text = string.Empty;
                                        string tmp = aComment + "\r\n" + comment;
                                        txtBox.AddHTML(tmp);
                                        comment = txtBox.GetHTML();
                                    }
                                    ladderProgram.AddRungComment(rungAddr, comment, macro.ID);
                                }
                            }
                        }
                    }

                    IProgramEditor umacroEditor = ladderProgram;
                    // Machine code is converted last, after the macro, its arguments and its rung
                    // comments exist.
                    umacroEditor.GetPlc().MachineCodeToMnemonicsForUserDefineMacro(macroCode, ladderProgram, symbolTable, macro);
                }
            }
            finally
            {
                txtBox = null;
            }
        }

        /// <summary>
        /// Rejects blobs written with a newer format than CurrentVersion by throwing an
        /// UnsupportedVersionNumber exception; equal or older versions pass. Version 3 data is
        /// rejected while CurrentVersion is 2.
        /// </summary>
        protected void CheckCommentVersionNumber(int readVersionNumber)
        {
            if (readVersionNumber > CurrentVersion)
            {
                throw new CommnetDataExceptions(string.Format("Exception due to Unsupported version number : version cmt={0}, current={1}", readVersionNumber, CurrentVersion), CommnetDataExceptions.EnumErrorTypes.UnsupportedVersionNumber);
            }
        }

        /// <summary>
        /// Layout: tag, the fixed list count 3, then for each of the three device lists a one-byte
        /// device count, and per device a length byte with the UTF-8 comment.
        /// </summary>
        private byte[] GenerateBinaryDataForCommentOfRemoteBluetoothDevice(IRemoteBluetoothDeviceListTable remoteBluetoothDeviceList)
        {
            List<byte> commentData = new List<byte>();
            commentData.Add(RemoteBluetoothDeviceListComments);
            commentData.Add(3);

            for (int i = 0; i < 3; i++)
            {
                List<IRemoteBluetoothDeviceInfo> deviceList = remoteBluetoothDeviceList.GetRemoteBluetoothDeviceList(i);
                commentData.Add((byte)deviceList.Count);

                foreach (IRemoteBluetoothDeviceInfo device in deviceList)
                {
                    byte[] comment = Encoding.UTF8.GetBytes(device.Comment);
                    commentData.Add((byte)comment.Length);
                    commentData.AddRange(comment);
                }
            }
            return commentData.ToArray();
        }

        /// <summary>
        /// Expects exactly three lists, as the writer produces, and writes each comment into the
        /// existing device at the same position. Each list in the program must already hold at
        /// least as many devices as the blob names.
        /// </summary>
        private void RetrieveCommentOfRemoteBluetoothDeviceFromCommentDownloadData(List<byte> commentData, ref int index)
        {
            // Skip the device list count.
            index += 1;

            // Retrieve binary data for comment of Remote Bluetooth Device.
            for (int i = 0; i < 3; i++)
            {
                byte remoteBluetoothCommentInfoCount = commentData[index];
                index += 1;

                var remoteBLEList = ladderProgram.RemoteBluetoothDeviceList.GetRemoteBluetoothDeviceList(i);

                for (int j = 0; j < remoteBluetoothCommentInfoCount; j++)
                {
                    // STRING
                    int remoteBluetoothCommentByte = commentData[index];
                    index += 1;

                    string comment = System.Text.Encoding.UTF8.GetString(commentData.ToArray(), index, remoteBluetoothCommentByte);
                    index += remoteBluetoothCommentByte;

                    remoteBLEList[j].Comment = comment;
                }
            }
        }

        /// <summary>
        /// Regenerates the table's comment bytes with the current EthernetIPComments setting and
        /// returns them as an array.
        /// </summary>
        public byte[] GenerateBinaryDataForCommentOfEtherNETIP ( IEtherNetIPDataTable etherNetIPDataTable )
        {
            etherNetIPDataTable.GenerateCommentBinaryCodes ( GetCommentDownloadSetting ( (int)CommentSettings.EthernetIPComments ) );
            return etherNetIPDataTable.EtherNetIPDataTableCommentBinaryData.ToArray ();
        }

        /// <summary>
        /// Hands the table everything from index to the end of the blob. The table reports how many
        /// bytes it consumed, which moves index past the section, and the version number tells it
        /// which layout to read.
        /// </summary>
        private void RetrieveBinaryDataForCommentOfEtherNETIP ( IEtherNetIPDataTable etherNetIPDataTable, List<byte> commentData, ref int index,  int CommentVer )
        {
            List<byte> binaryData = new List<byte> ();
            for ( int i = index; i < commentData.Count (); i++ )
            {
                binaryData.Add ( commentData[i] );
            }
            index += etherNetIPDataTable.ReadCommentFromBinaryCodes ( binaryData.ToArray (), CommentVer );
        }

        /// <summary>
        /// Layout: ProjectPasswordSection tag, the encrypted length as two bytes in machine byte
        /// order, then the encrypted bytes. The length is cast to ushort, so at most 65535
        /// encrypted bytes fit.
        /// </summary>
        public byte[] GenerateBinaryDataForProjectPassword ( string password )
        {
            List<byte> cmtData = new List<byte> () { ProjectPasswordSection };
            byte[] encryptedPassword = GlobalFunctions.EncryptString(password);
            cmtData.AddRange ( BitConverter.GetBytes ( (ushort)encryptedPassword.Length ) );
            cmtData.AddRange ( encryptedPassword );
            return cmtData.ToArray ();
        }

        /// <summary>
        /// Reads the length and, when it is nonzero, decrypts the bytes and stores the password
        /// under the program's file name without extension. A zero length consumes only the two
        /// length bytes.
        /// </summary>
        private void RetrieveBinaryDataForProjectPassword ( List<byte> commentData, ref int index )
        {
            ushort count = BitConverter.ToUInt16 ( commentData.ToArray (), index );
            index += 2;
            if ( 0 < count )
            {
                string password = GlobalFunctions.DecryptString ( commentData.Skip ( index ).Take ( count ).ToArray () );
                if ( GlobalFunctions.IsFBDProgram () )
                {
                    ArchiveManager.SaveProjectPassword ( Path.GetFileNameWithoutExtension ( circuitProgram.FileName ), password );
                }
                else
                {
                    ArchiveManager.SaveProjectPassword ( Path.GetFileNameWithoutExtension ( ladderProgram.FileName ), password );
                }
                index += count;
            }
        }

        /// <summary>
        /// Walks the blob tag by tag: each case consumes its section's payload and advances index,
        /// and the loop ends at the end of the list. Unknown bytes go to default, which consumes
        /// only that byte and tries the next one as a tag. Afterwards two derived flags, the
        /// register-table and EDS ones, are worked out from the loaded program.
        /// </summary>
        public void RetrieveDataFromCommendDownloadData(List<byte> commentData, ISymbolTable symbolTable)
        {
            // This sets the shared GlobalObjects.FileEncoding, which stays changed after parsing;
            // an EncodingSection in the blob replaces it again.
            GlobalObjects.FileEncoding = GlobalFunctions.GetCurrentEncoding();
            if (GlobalFunctions.IsFBDProgram())
            {
                GlobalObjects.FileEncoding = Encoding.UTF8;
            }
            int index = 0;
            bool cmtDataWithoutUnicode = true;
            IProgramEditor program;
            if (GlobalFunctions.IsFBDProgram())
            {
                program = circuitProgram;
            }
            else
            {
                program = ladderProgram;
            }

            CurrentVersion = DefaultVersion;
            // Follows the generator's version rule, but on this side only FC6A Book types with
            // EtherNet/IP enabled accept version 3.
            if ( GlobalFunctions.IsFC6ABook ( GlobalFunctions.PLCType ) 
                && CurrentVersion<3 && ladderProgram.EtherNetIPDataTableData != null && GlobalFunctions.IsEnableEtherNetIP ( GlobalFunctions.PLCType ) && program.GetPlc().GetFunctionAreaSettings().IsEnableEtherNetIPSetting() )
            {
                CurrentVersion=3;
            }
            // Each pass consumes one tag byte, and the case then consumes that section's payload.
            while (index < commentData.Count)
            {
                switch (commentData[index++])
                {
                    case VersionNumberSection:
                        // The version byte follows its tag; a version newer than CurrentVersion
                        // ends the parse with an exception.
                        this.CommentVersionNumber = commentData[index++];
                        CheckCommentVersionNumber(CommentVersionNumber);
                        break;
                    case EncodingSection:
                        cmtDataWithoutUnicode = false;
                        // Once an encoding section has been seen, cmtDataWithoutUnicode is false,
                        // which changes how the legacy RungCommentSection is read.
                        GetCommentDataEncoding(commentData, ref index);
                        break;
                    case TagNameCommentSectionV5:
                    case TagNameCommentSectionV6:
                        // The tag byte just consumed sits at index - 1; V5 means Borland
                        // register-table data.
                        bool isBorlandCommentData = (TagNameCommentSectionV5 == commentData[index - 1]);
                        SetSymbolsOfDownloadedData(commentData, symbolTable, ref index, isBorlandCommentData);
                        this.isUploaded[(int)CommentSettings.VariableNameAndComment] = true; //variable name & comment
                        break;
                    case FileNameSection:
                        int oldFileName = commentData[index++];
                        byte[] fileNameData = new byte[oldFileName];
                        commentData.CopyTo(index, fileNameData, 0, oldFileName);
                        index = index + oldFileName;
                        string fileName = GlobalObjects.FileEncoding.GetString(fileNameData);
                        // Replaces every "Upload" in the current file name with the stored name,
                        // so C:\tmp\Upload.ldr with Pump becomes C:\tmp\Pump.ldr; a path without
                        // "Upload" is left unchanged.
                        program.FileName = program.FileName.Replace("Upload", fileName);
                        this.isUploaded[(int)CommentSettings.SourceFileName] = true; //source file name
                        break;
                    case CustomMonitorSection:
                        program.CustomMonitorList.SetSymbolsOfDownloadedData(commentData, ref index, symbolTable);
                        this.isUploaded[(int)CommentSettings.CustomMonitorParameter] = true; //custom monitor parameter
                        break;
                    case BookMarkSection:
                        // Bookmark sections have no payload here; only the flag is set.
                        this.isUploaded[(int)CommentSettings.BookMarkComment] = true; //bookmark comment
                        break;
                    case RungCommentsWithFormatting:
                        ReadRungComments(commentData, ref index, true);
                        // Only the formatted form marks RungCommentFormats as uploaded;
                        // ReadRungComments itself marks RungCommentUnit.
                        this.isUploaded[(int)CommentSettings.RungCommentFormats] = true;
                        break;
                    case RungCommentsWithoutFormatting:
                        ReadRungComments(commentData, ref index, false);
                        break;
                    case RungCommentSection:
                        bool bInFormat = false;
                        // In the older RungCommentSection form, a byte equal to
                        // TagNameCommentSectionV6 right after the tag marks formatted comments.
                        // This holds only when an EncodingSection came earlier; without one, that
                        // byte is read as part of the rung count.
                        if (!cmtDataWithoutUnicode && (commentData[index] == TagNameCommentSectionV6))
                        {
                            bInFormat = true;
                            this.isUploaded[(int)CommentSettings.RungCommentFormats] = true;
                            ++index;
                        }
                        ReadRungComments(commentData, ref index, bInFormat);
                        break;
                    case SubroutineSection:
                        RetrieveDataFromCommendDownloadData(commentData, ref index, false);
                        break;
                    case ProtectedSubroutineSection:
                        RetrieveDataFromCommendDownloadData(commentData, ref index, true);
                        break;
                    case RemoteHostListSection:
                        //remote host list comment - 7
                        int remoteHostListSize = 0;
                        remoteHostListSize |= (0x00FF & commentData[index++]);
                        remoteHostListSize |= (0xFF00 & (commentData[index++] >> 8));

                        // Comments are matched to hosts by position, so the program needs at least
                        // as many hosts as the blob lists.
                        for (int i = 0; i < remoteHostListSize; i++)
                        {
                            int commentSize = commentData[index++];
                            byte[] tmp = new byte[commentSize];
                            commentData.CopyTo(index, tmp, 0, commentSize);
                            string comment = GlobalObjects.FileEncoding.GetString(tmp);

                            program.RemoteHostList.GetRemoteHost(i).Comment = comment;
                            index = index + commentSize;
                        }
                        this.isUploaded[(int)CommentSettings.RemoteHostIPAddressComment] = true;
                        break;
                    case E_MailAddressBookCommentSection:
                        //E-Mail Address Book comment - 8
                        int emailRecipeCount = 0;
                        emailRecipeCount |= (0x00FF & commentData[index++]);
                        emailRecipeCount |= (0xFF00 & (commentData[index++] >> 8));

                        for (int i = 0; i < emailRecipeCount; i++)
                        {
                            int commentSize = commentData[index++];
                            byte[] tmp = new byte[commentSize];
                            commentData.CopyTo(index, tmp, 0, commentSize);
                            string comment = GlobalObjects.FileEncoding.GetString(tmp);
                            WindLDR.CommonInterfaces.IEmailRecipient recipe = ladderProgram.EmailAddressBook.GetEmailRecipient(i);
                            // A recipient the address book returns as null is skipped, but its
                            // bytes are still consumed.
                            if (null != recipe)
                            {
                                recipe.Comment = comment;
                            }
                            index = index + commentSize;
                        }
                        this.isUploaded[(int)CommentSettings.E_MailAddressBookComment] = true;
                        break;

                    case ScriptFilesSection:
                        RetriveScriptFilesFromCommentDownloadData(commentData, ref index);
                        break;

                    case FunctionBlockInfoSection:
                        RetriveFunctionBlockInfoFromCommentDownloadData(commentData, ref index);
                        break;
                    case TextObjectInfoSection:
                        RetrieveTextObjectInfoFromCommentDownloadData (commentData, ref index);
                        isUploaded[(int)CommentSettings.CommentBlock] = true;
                        break;
                    case RecipeObjectInfoSection:
                        RetrieveRecipeBlockInfoFromCommentDownloadData(commentData, ref index);
                        isUploaded[(int)CommentSettings.RecipeBlocksInfo] = true;
                        break;
                    case CommentOverflow:
                        isCommentOverflow = true;
                        break;
                    case UserDefineMacroSection:
                        RetrieveUserDefineMacroFromCommentDownloadData(commentData, symbolTable, ref index);
                        break;
                    case RemoteBluetoothDeviceListComments:
                        RetrieveCommentOfRemoteBluetoothDeviceFromCommentDownloadData(commentData, ref index);
                        break;
                    case EtherNETIPComments:
                        RetrieveBinaryDataForCommentOfEtherNETIP ( this.ladderProgram.EtherNetIPDataTableData, commentData, ref index, this.CommentVersionNumber );
                        isUploaded[(int)CommentSettings.EtherNetIPCommentCompILEonly] = true;
                        isUploaded[(int)CommentSettings.EDSFilesData] = true;
                        break;
                    case ProjectPasswordSection:
                        RetrieveBinaryDataForProjectPassword ( commentData, ref index );
                        isUploaded[(int)CommentSettings.ProjectPassword] = true;
                        break;
                    default:
                        break;
                }
            }

            // WriteVariableAsRegisterTable is reported as uploaded only when tag names came in and
            // some normal symbol is a data register or shift register.
            this.isUploaded[(int)CommentSettings.WriteVariableAsRegisterTable] = false;
            if (isUploaded[(int)CommentSettings.VariableNameAndComment])
            {
                foreach (ISymbol symbol in symbolTable.GetSymbolList(false))
                {
                    if (symbol.GetSymbolType() == EnumOperandFieldType.NORMAL)
                    {
                        EnumOperandTypes opType = GlobalFunctions.GetOperandTypeFromAllocationNumber(symbol.GetAllocationNumber());
                        if ((opType == EnumOperandTypes.DataRegister)||(opType == EnumOperandTypes.ShiftRegister))
                        {
                            this.isUploaded[(int)CommentSettings.WriteVariableAsRegisterTable] = true;
                            break;
                        }
                    }
                }
            }
            if (!GlobalFunctions.IsFBDProgram() && GlobalFunctions.IsEnableEtherNetIP ( GlobalFunctions.PLCType ) )
            {
                // EDSFilesData is reported only when at least one scan-list EDS file exists in the
                // EDS folder beside the program; this replaces the flag set by the
                // EtherNETIPComments case.
                this.isUploaded[(int)CommentSettings.EDSFilesData] = false;
                string programPath = Path.GetDirectoryName(ladderProgram.FileName);
                WLRNV4CommonDialog.EIP.DataClasses.EtherNetIPDataTable etherNetIPDataTable = (WLRNV4CommonDialog.EIP.DataClasses.EtherNetIPDataTable)ladderProgram.EtherNetIPDataTableData;
                if ( null != etherNetIPDataTable )
                {
                    string edsPath = Path.Combine ( programPath, "EDS" );
                    List<WLRNV4CommonDialog.EIP.DataClasses.EtherNetIPScan> etherNetIPScanList = etherNetIPDataTable.GetEtherNetIPScanListData ();
                    for ( int i = 0; i < etherNetIPScanList.Count; i++ )
                    {
                        if ( File.Exists ( Path.Combine ( edsPath, etherNetIPScanList[i].EDSFileName ) ) )
                        {
                            this.isUploaded[(int)CommentSettings.EDSFilesData] = true;
                            break;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Read Rung Comments from Comment Download Data.
        /// </summary>
        private void ReadRungComments(List<byte> commentData, ref int index, bool withFormatting)
        {
            // The record layout matches GenerateCommentData: a two-byte count, then per rung a
            // two- or four-byte little-endian start address, a two-byte length and the encoded
            // text.
            HtmlRichTextBox txtBox = new HtmlRichTextBox();
            try
            {
                int rungCount = 0;
                // Two little-endian bytes: 05 01 gives 0x0105 = 261 comments.
                rungCount |= (0x00FF & commentData[index++]);
                rungCount |= (0xFF00 & (commentData[index++] << 8));

                byte[] commentByteArray = null;

                for (int i = 0; i < rungCount; i++)
                {
                    uint startAddress = 0;
                    // The address width comes from the same PLC setting the writer uses, so both
                    // sides read and write the same number of bytes.
                    if (PLCTypeDependentFunctionality.Instance.GetSizeOfAddressForRungCommnetInCMTStruct() == 4)
                    {
                        startAddress |= ((uint)((commentData[index++]) & 0x000000FF));
                        startAddress |= ((uint)((commentData[index++]) << 8) & 0x0000FF00);
                        startAddress |= ((uint)((commentData[index++]) << 16) & 0x00FF0000);
                        startAddress |= ((uint)((commentData[index++]) << 24) & 0xFF000000);
                    }
                    else
                    {
                        startAddress |= ((uint)(commentData[index++]&0xff));
                        startAddress |= (((uint)commentData[index++] << 8) & 0x0000FF00);
                    }

                    int commentSize = 0;
                    commentSize |= (0x00FF & commentData[index++]);
                    commentSize |= (0xFF00 & (commentData[index++] << 8));

                    commentByteArray = new byte[commentSize];
                    commentData.CopyTo(index, commentByteArray, 0, commentSize);
                    index = index + commentSize;
                    string comment = GlobalObjects.FileEncoding.GetString(commentByteArray);

                    if (!withFormatting)
                    {
                        // Plain-text comments are turned into HTML through the box; formatted ones
                        // are already HTML and are kept as read.
                        txtBox.Text = comment;
                        comment = txtBox.GetHTML();
                    }
                    else
                    {
                        txtBox.Text = string.Empty;
                        txtBox.AddHTML(comment);
                    }

                    if (!comment.Equals(string.Empty))
                    {
                        // An existing comment at the same address is kept, and the uploaded text
                        // is added after a line break.
                        string aComment = ladderProgram.GetRungComment(startAddress, int.MinValue);
                        if (!aComment.Equals(string.Empty))
                        {
                            txtBox.Text = string.Empty;
                            string tmp = aComment + "\r\n" + comment;
                            txtBox.AddHTML(tmp);
                            comment = txtBox.GetHTML();
                        }
                        // int.MinValue is passed as the program ID here, the same value used for
                        // the lookup above; macro rung comments pass the macro ID instead.
                        this.ladderProgram.AddRungComment(startAddress, comment, int.MinValue);
                    }
                }

                if ( commentByteArray != null ) commentByteArray = null;
                // RungCommentUnit is marked even when the count is zero.
                isUploaded[(int)CommentSettings.RungCommentUnit] = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                txtBox = null;
            }
        }

        /// <summary>
        /// Reads a four-byte code page in machine byte order and uses it to decode the rest of the
        /// blob; an unknown or unavailable code page falls back to UTF-8. The finally block always
        /// moves past the four bytes, so the index stays in place for the next tag even on failure.
        /// </summary>
        private void GetCommentDataEncoding(List<byte> commentData, ref int index)
        {
            try
            {
                byte[] tmp = new byte[4];
                commentData.CopyTo(index, tmp, 0, 4);
                GlobalObjects.FileEncoding = Encoding.GetEncoding(BitConverter.ToInt32(tmp, 0));
            }
            catch
            {
                GlobalObjects.FileEncoding = Encoding.UTF8;
            }
            finally
            {
                index = index + 4;
            }
        }

        /// <summary>
        /// Section layout: a one-byte table count, then per table an operand-type byte, a four-byte
        /// little-endian entry count and the entries. Each entry has an address, an attribute byte
        /// and an optional name and comment, each a length byte plus bytes. Names and comments go
        /// into symbolTable, and symbols are created where none exist.
        /// </summary>
        private void SetSymbolsOfDownloadedData(List<byte> commentData, ISymbolTable symbolTable, ref int index, bool isBorlandCommentData)
        {
            byte nTableCount = commentData[index++];
            for (int nTable = 0; nTable < nTableCount; nTable++)
            {
                byte operandType = commentData[index++];
                string operand;
                // Maps the operand-type byte to the prefix used to build the allocation number;
                // codes not listed are treated as "I".
                switch (operandType)
                {
                    case 0x00:
                        operand = "I";
                        break;
                    case 0x01:
                        operand = "Q";
                        break;
                    case 0x02:
                        operand = "M";
                        break;
                    case 0x03:
                        operand = "R";
                        break;
                    case 0x04:
                        operand = "T";
                        break;
                    case 0x05:
                        operand = "C";
                        break;
                    case 0x06:
                        operand = "D";
                        break;
                    case 0x07:
                        operand = "L";
                        break;
                    case 0x0a:
                        operand = "TC";
                        break;
                    case 0x0b:
                        operand = "TP";
                        break;
                    case 0x0c:
                        operand = "CC";
                        break;
                    case 0x0d:
                        operand = "CP";
                        break;
                    case 0x0e:
                        operand = "B";
                        break;
                    case 0x0f:
                        operand = "AI";
                        break;
                    case 0x10:
                        operand = "P";
                        break;
                    default:
                        operand = "I";
                        break;
                }

                // Entry count, little-endian: bytes 02 01 00 00 give 0x0102 = 258 entries.
                uint nAddressByte = commentData[index++];
                uint addr1 = commentData[index++];
                uint addr2 = commentData[index++];
                uint addr3 = ((uint)commentData[index++] << 24 & 0xFF000000);

                addr2 = (addr2 << 16 & 0x00FF0000);
                addr1 = (addr1 << 8 & 0x0000FF00);
                nAddressByte &= 0x000000FF;
                uint nTotalAddressByte = addr3 | addr2 | addr1 | nAddressByte;

                for (uint j = 0; j < nTotalAddressByte; j++)
                {
                    uint start;
                    // Entry addresses are four bytes or two, little-endian, depending on the PLC's
                    // CMT layout. Bytes 34 12 give 4660, so a D table yields "D4660" before
                    // formatting.
                    if (PLCTypeDependentFunctionality.Instance.GetSizeOfAddressForTagNamesAndCommentsInCMTStruct() == 4)
                    {
                        start = 0;
                        start |= ((uint)(commentData[index++]) & 0x000000FF);
                        start |= ((uint)(commentData[index++]) << 8 & 0x0000FF00);
                        start |= ((uint)(commentData[index++]) << 16 & 0x00FF0000);
                        start |= ((uint)(commentData[index++]) << 24 & 0xFF000000);
                    }
                    else
                    {
                        byte lowAddr = commentData[index++];
                        start = ((uint)(commentData[index++]) << 8 & 0x0000FF00) | (lowAddr & 0x000000FFu);
                    }
                    string operand2 = operand + start;

                    operand2 = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(operand2);
                    operand2 = GlobalFunctions.ConvertToLanguageSpecificAllocationNumber(operand2);

                    // Attribute bits: 0x04 adds a bit number taken from the high nibble, 0x01
                    // means a name follows and 0x02 means a comment follows. 0x37 gives ".03" and
                    // both a name and a comment.
                    byte attribute = commentData[index++];
                    if (4 == (attribute & 0x04))
                    {
                        byte bitNumber = (byte)(attribute >> 4 & 0x0F);
                        operand2 = operand2 + "." + bitNumber.ToString("00");
                    }

                    byte[] tmpByte;

                    if ((attribute & 0x01) == 0x01)
                    {
                        // operand,name,length1-byte,content-byte
                        byte nameLength = commentData[index++];
                        tmpByte = new byte[nameLength];
                        commentData.CopyTo(index, tmpByte, 0, nameLength);
                        index = index + nameLength;
                        string tagName = GlobalObjects.FileEncoding.GetString(tmpByte);
                        // An invalid allocation number ends the read of the whole section at this
                        // point.
                        if (!GlobalFunctions.IsValidAllocationNumber(operand2))
                        {
                            return;
                        }

                        // Borland data names timers and counters together with their sub-symbols.
                        // A timer tag "Delay" also gives its TC and TP entries of the same number
                        // the names "Delay_C" and "Delay_P", with a four-digit number for timers
                        // and three digits for counters. Sub-symbols that do not exist are
                        // created.
                        if (isBorlandCommentData)
                        {
                            switch (GlobalFunctions.GetOperandType(operand2))
                            {
                                case EnumOperandTypes.Timer:
                                    {
                                        string number = GlobalFunctions.GetAllocationNumberValue(operand2).ToString("0000");
                                        symbolTable.ChangeTagName(tagName, operand2);

                                        string subAllocationNumber = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.TC) + number;
                                        string subTagName = tagName + "_C";
                                        ISymbol subSymbol = symbolTable.GetSymbol(subAllocationNumber);
                                        if (subSymbol != null)
                                        {
                                            subSymbol.SetTagName(subTagName);
                                        }
                                        else
                                        {
                                            subSymbol = new Symbol(subTagName, string.Empty, subAllocationNumber, false, -1);
                                            symbolTable.Add(subSymbol);
                                        }

                                        subAllocationNumber = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.TP) + number;
                                        subTagName = tagName + "_P";
                                        subSymbol = symbolTable.GetSymbol(subAllocationNumber);
                                        if (subSymbol != null)
                                        {
                                            subSymbol.SetTagName(subTagName);
                                        }
                                        else
                                        {
                                            subSymbol = new Symbol(subTagName, string.Empty, subAllocationNumber, false, -1);
                                            symbolTable.Add(subSymbol);
                                        }
                                        break;
                                    }
                                case EnumOperandTypes.Counter:
                                    {
                                        string number = GlobalFunctions.GetAllocationNumberValue(operand2).ToString("000");
                                        symbolTable.ChangeTagName(tagName, operand2);

                                        string subAllocationNumber = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.CC) + number;
                                        string subTagName = tagName + "_C";
                                        ISymbol subSymbol = symbolTable.GetSymbol(subAllocationNumber);
                                        if (subSymbol != null)
                                        {
                                            subSymbol.SetTagName(subTagName);
                                        }
                                        else
                                        {
                                            subSymbol = new Symbol(subTagName, string.Empty, subAllocationNumber, false, -1);
                                            symbolTable.Add(subSymbol);
                                        }

                                        subAllocationNumber = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.CP) + number;
                                        subTagName = tagName + "_P";
                                        subSymbol = symbolTable.GetSymbol(subAllocationNumber);
                                        if (subSymbol != null)
                                        {
                                            subSymbol.SetTagName(subTagName);
                                        }
                                        else
                                        {
                                            subSymbol = new Symbol(subTagName, string.Empty, subAllocationNumber, false, -1);
                                            symbolTable.Add(subSymbol);
                                        }
                                        break;
                                    }
                                default:
                                    symbolTable.ChangeTagName(tagName, operand2);
                                    break;
                            }
                        }
                        else
                        {
                            // Non-Borland data renames the existing symbol or adds a new one with
                            // an empty comment.
                            ISymbol symbol = symbolTable.GetSymbol(operand2);
                            if (symbol != null)
                            {
                                symbol.SetTagName(tagName);
                            }
                            else
                            {
                                string allocationNumber = GlobalFunctions.IsValidAllocationNumber(operand2) ? operand2 : string.Empty;
                                symbol = new Symbol(tagName, string.Empty, allocationNumber, false, -1);
                                symbolTable.Add(symbol);
                            }
                        }
                        tmpByte = null;
                    }

                    if ((attribute & 0x02) == 0x02)
                    {
                        byte commentLength = commentData[index++];
                        tmpByte = new byte[commentLength];
                        commentData.CopyTo(index, tmpByte, 0, commentLength);
                        index = index + commentLength;
                        string comment = GlobalObjects.FileEncoding.GetString(tmpByte);

                        // Borland timer and counter comments are copied to the main symbol and
                        // both sub-symbols, found by their tag names. Other comments update or
                        // create the symbol for operand2, and a new one uses the operand itself as
                        // its tag name.
                        EnumOperandTypes opType = isBorlandCommentData ? GlobalFunctions.GetOperandType(operand2) : EnumOperandTypes.I;
                        if (isBorlandCommentData && opType == EnumOperandTypes.Timer)
                        {
                            string number = GlobalFunctions.GetAllocationNumberValue(operand2).ToString("0000");
                            symbolTable.SetComment(symbolTable.GetTagName(operand2), comment);
                            string subAllocationNumber = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.TC) + number;
                            symbolTable.SetComment(symbolTable.GetTagName(subAllocationNumber), comment);
                            subAllocationNumber = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.TP) + number;
                            symbolTable.SetComment(symbolTable.GetTagName(subAllocationNumber), comment);
                        }
                        else if (isBorlandCommentData && opType == EnumOperandTypes.Counter)
                        {
                            string number = GlobalFunctions.GetAllocationNumberValue(operand2).ToString("000");
                            symbolTable.SetComment(symbolTable.GetTagName(operand2), comment);
                            string subAllocationNumber = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.CC) + number;
                            symbolTable.SetComment(symbolTable.GetTagName(subAllocationNumber), comment);
                            subAllocationNumber = GlobalFunctions.GetOperandTypePrefix(EnumOperandTypes.CP) + number;
                            symbolTable.SetComment(symbolTable.GetTagName(subAllocationNumber), comment);
                        }
                        else
                        {
                            ISymbol symbol = symbolTable.GetSymbol(operand2);
                            if (symbol != null)
                            {
                                symbol.SetComment(comment);
                            }
                            else
                            {
                                string allocationNumber = GlobalFunctions.IsValidAllocationNumber(operand2) ? operand2 : string.Empty;
                                symbol = new Symbol(operand2, comment, allocationNumber, false, -1);
                                symbolTable.Add(symbol);
                            }
                        }
                        tmpByte = null;
                    }
                }
            }
        }

        /// <summary>
        /// Walks the same blob as RetrieveDataFromCommendDownloadData, but most cases only read
        /// past their section and print what they find to the console. Remote-host and e-mail
        /// comments, recipe labels, Bluetooth comments, EtherNet/IP data and the project password
        /// are still applied. isUploaded is never updated, and CurrentVersion is left as it is for
        /// the version check.
        /// </summary>
        public void RetrieveDataFromCommendDownloadDataEx(List<byte> commentData, ISymbolTable symbolTable)
        {
            GlobalObjects.FileEncoding = GlobalFunctions.GetCurrentEncoding();
            if (GlobalFunctions.IsFBDProgram())
            {
                GlobalObjects.FileEncoding = Encoding.UTF8;
            }
            int index = 0;
            bool cmtDataWithoutUnicode = true;
            IProgramEditor program;
            if (GlobalFunctions.IsFBDProgram())
            {
                program = circuitProgram;
            }
            else
            {
                program = ladderProgram;
            }

            while (index < commentData.Count)
            {
                byte section = commentData[index++];
                switch (section)
                {
                    case VersionNumberSection:
                        this.CommentVersionNumber = commentData[index++];
                        CheckCommentVersionNumber(CommentVersionNumber);
                        break;
                    case EncodingSection:
                        cmtDataWithoutUnicode = false;
                        GetCommentDataEncoding(commentData, ref index);
                        break;
                    case TagNameCommentSectionV5:
                    case TagNameCommentSectionV6:
                        // Passes whether the tag was V5; the skip helper reads the same layout
                        // either way.
                        SkipSymbolsOfDownloadedData(commentData, ref index, TagNameCommentSectionV5 == section);
                        break;
                    case FileNameSection:
                        {
                            int fileNameLength = commentData[index++];
                            byte[] fileNameData = new byte[fileNameLength];
                            commentData.CopyTo(index, fileNameData, 0, fileNameLength);
                            index = index + fileNameLength;
                            string fileName = GlobalObjects.FileEncoding.GetString(fileNameData);
                            Console.WriteLine("case FileNameSection:");
                            Console.WriteLine(fileName);
                            break;
                        }
                    case CustomMonitorSection:
                        // Custom monitor data has its own layout, which the two-argument
                        // SkipSymbolsOfDownloadedData reads past.
                        SkipSymbolsOfDownloadedData(commentData, ref index);
                        break;
                    case RungCommentsWithFormatting:
                        SkipRungComments(commentData, ref index, true);
                        break;
                    case RungCommentsWithoutFormatting:
                        SkipRungComments(commentData, ref index, false);
                        break;
                    case RungCommentSection:
                        {
                            bool bInFormat = false;
                            if (!cmtDataWithoutUnicode && (commentData[index] == TagNameCommentSectionV6))
                            {
                                bInFormat = true;
                                ++index;
                            }
                            SkipRungComments(commentData, ref index, bInFormat);
                            break;
                        }
                    case SubroutineSection:
                        SkipDataFromCommendDownloadData(commentData, ref index, false);
                        break;
                    case ProtectedSubroutineSection:
                        SkipDataFromCommendDownloadData(commentData, ref index, true);
                        break;
                    case RemoteHostListSection:
                        {
                            int remoteHostListSize = 0;
                            remoteHostListSize |= (0x00FF & commentData[index++]);
                            remoteHostListSize |= (0xFF00 & (commentData[index++] >> 8));
                            Console.WriteLine("RemoteHostListSection");
                            Console.WriteLine(remoteHostListSize.ToString());

                            for (int i = 0; i < remoteHostListSize; i++)
                            {
                                int commentSize = commentData[index++];
                                byte[] tmp = new byte[commentSize];
                                commentData.CopyTo(index, tmp, 0, commentSize);
                                string comment = GlobalObjects.FileEncoding.GetString(tmp);

                                // Unlike most cases here, remote-host comments are written into
                                // the program's host list, matched by position.
                                program.RemoteHostList.GetRemoteHost(i).Comment = comment;
                                index = index + commentSize;
                                if (comment != "")
                                {
                                    Console.WriteLine(comment);
                                }
                            }
                            break;
                        }
                    case E_MailAddressBookCommentSection:
                        {
                            int emailRecipeCount = 0;
                            emailRecipeCount |= (0x00FF & commentData[index++]);
                            emailRecipeCount |= (0xFF00 & (commentData[index++] >> 8));
                            Console.WriteLine("E_MailAddressBookCommentSection");

                            for (int i = 0; i < emailRecipeCount; i++)
                            {
                                int commentSize = commentData[index++];
                                byte[] tmp = new byte[commentSize];
                                commentData.CopyTo(index, tmp, 0, commentSize);
                                string comment = GlobalObjects.FileEncoding.GetString(tmp);
                                WindLDR.CommonInterfaces.IEmailRecipient recipe = ladderProgram.EmailAddressBook.GetEmailRecipient(i);
                                if (null != recipe)
                                {
                                    recipe.Comment = comment;
                                }
                                index = index + commentSize;
                                Console.WriteLine(comment);
                            }
                            break;
                        }
                    case ScriptFilesSection:
                        SkipScriptFilesFromCommentDownloadData(commentData, ref index);
                        break;
                    case FunctionBlockInfoSection:
                        SkipFunctionBlockInfoFromCommentDownloadData(commentData, ref index);
                        break;
                    case TextObjectInfoSection:
                        SkipTextObjectInfoFromCommentDownloadData(commentData, ref index);
                        break;
                    case RecipeObjectInfoSection:
                        // Recipe labels are applied to the program here, through the same reader
                        // the main parse uses.
                        RetrieveRecipeBlockInfoFromCommentDownloadData(commentData, ref index);
                        break;
                    case UserDefineMacroSection:
                        SkipUserDefineMacroFromCommentDownloadData(commentData, ref index);
                        break;
                    case RemoteBluetoothDeviceListComments:
                        RetrieveCommentOfRemoteBluetoothDeviceFromCommentDownloadData(commentData, ref index);
                        break;
                    case EtherNETIPComments:
                        RetrieveBinaryDataForCommentOfEtherNETIP(this.ladderProgram.EtherNetIPDataTableData, commentData, ref index, this.CommentVersionNumber);
                        break;
                    case ProjectPasswordSection:
                        RetrieveBinaryDataForProjectPassword(commentData, ref index);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Reads past UserDefineMacroSection with the same checks and version rules as
        /// RetrieveUserDefineMacroFromCommentDownloadData, logging the macro count and creating
        /// nothing.
        /// </summary>
        private void SkipUserDefineMacroFromCommentDownloadData(List<byte> commentData, ref int index)
        {
            if (GlobalFunctions.IsFBDProgram())
            {
                return;
            }

            if (!GlobalFunctions.IsEnableUserDefinedMacro(GlobalFunctions.PLCType))
            {
                return;
            }

            int macroTableNum = BitConverter.ToUInt16(commentData.ToArray(), index);
            if (macroTableNum < 1 || macroTableNum > 256)
            {
                throw new Exception(String.Format("Error Quantity of user-defined macro({0})", macroTableNum));
            }
            index += sizeof(ushort);
            Console.WriteLine("RetrieveUserDefineMacroFromCommentDownloadData");
            Console.WriteLine(macroTableNum.ToString());

            for (int i = 0; i < macroTableNum; i++)
            {
                int currentVersion = BitConverter.ToUInt16(commentData.ToArray(), index);
                index += sizeof(ushort);

                int macroNo = BitConverter.ToUInt16(commentData.ToArray(), index);
                if (macroNo < 0 || macroNo > 256)
                {
                    throw new Exception(String.Format("Error User-defined Macro Number({0})", macroNo));
                }
                index += sizeof(ushort);

                int macroNameSize = BitConverter.ToUInt16(commentData.ToArray(), index);
                index += sizeof(ushort);

                byte[] tmpName = new byte[macroNameSize];
                commentData.CopyTo(index, tmpName, 0, macroNameSize);
                string name = GlobalObjects.FileEncoding.GetString(tmpName);
                index += macroNameSize;

                int macroCodeSize = BitConverter.ToInt32(commentData.ToArray(), index);
                index += sizeof(int);

                byte[] macroCode = new byte[macroCodeSize];
                commentData.CopyTo(index, macroCode, 0, macroCodeSize);
                index += macroCodeSize;

                int passwordLength = commentData[index++];
                if (passwordLength > 0)
                {
                    byte[] passwordData = new byte[passwordLength];
                    commentData.CopyTo(index, passwordData, 0, passwordLength);
                    string password = GlobalFunctions.DecryptString(passwordData);
                    index = index + passwordLength;
                }

                int argumentNum = commentData[index++];
                if (argumentNum < 0 | argumentNum > 100)
                {
                    throw new Exception(String.Format("Error User-defined Macro Argment Num({0})", argumentNum));
                }

                int[] argumentDeviceType = new int[argumentNum];
                string[] tmpLabel = new string[argumentNum];
                string[] tmpTagName = new string[argumentNum];
                if (argumentNum != 0)
                {
                    for (int j = 0; j < argumentNum; j++)
                    {
                        argumentDeviceType[j] = commentData[index++];
                        ushort tagNameSize = BitConverter.ToUInt16(commentData.ToArray(), index);
                        index += sizeof(ushort);

                        if (tagNameSize > 0)
                        {
                            byte[] tmpLName = new byte[tagNameSize];
                            commentData.CopyTo(index, tmpLName, 0, tagNameSize);
                            tmpLabel[j] = GlobalObjects.FileEncoding.GetString(tmpLName);
                            index += tagNameSize;
                        }
                        else
                        {
                            tmpLabel[j] = string.Empty;
                        }

                        tmpTagName[j] = string.Empty;
                        if (currentVersion >= 2)
                        {
                            ushort argumentSize = BitConverter.ToUInt16(commentData.ToArray(), index);
                            index += sizeof(ushort);

                            if (argumentSize > 0)
                            {
                                byte[] tmpTName = new byte[(int)argumentSize];
                                commentData.CopyTo(index, tmpTName, 0, argumentSize);
                                tmpTagName[j] = GlobalObjects.FileEncoding.GetString(tmpTName);
                                index += argumentSize;
                            }
                        }
                    }
                }

                index += sizeof(int);//skip attribute.

                if (currentVersion >= 3)
                {
                    uint totalRungComments = BitConverter.ToUInt32(commentData.ToArray(), index);
                    index += sizeof(uint);

                    if (0 < totalRungComments)
                    {
                        index++; // formatting flag
                        for (uint counter = 0; counter < totalRungComments; counter++)
                        {
                            uint rungAddr = BitConverter.ToUInt32(commentData.ToArray(), index);
                            index += 4;

                            ushort commentSize = BitConverter.ToUInt16(commentData.ToArray(), index);
                            index += sizeof(ushort);
                            string comment = GlobalObjects.FileEncoding.GetString(commentData.Skip(index).Take(commentSize).ToArray());
                            index += commentSize;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same layout as RetrieveCommentOfRemoteBluetoothDeviceFromCommentDownloadData: it skips
        /// the list-count byte, then reads three lists and logs each non-empty comment.
        /// </summary>
        private void SkipCommentOfRemoteBluetoothDeviceFromCommentDownloadData(List<byte> commentData, ref int index)
        {
            index += 1;

            for (int i = 0; i < 3; i++)
            {
                byte remoteBluetoothCommentInfoCount = commentData[index];
                index += 1;
                Console.WriteLine("RetrieveCommentOfRemoteBluetoothDeviceFromCommentDownloadData");
                Console.WriteLine(remoteBluetoothCommentInfoCount.ToString());

                for (int j = 0; j < remoteBluetoothCommentInfoCount; j++)
                {
                    int remoteBluetoothCommentByte = commentData[index];
                    index += 1;

                    string comment = System.Text.Encoding.UTF8.GetString(commentData.ToArray(), index, remoteBluetoothCommentByte);
                    index += remoteBluetoothCommentByte;

                    if (comment != "")
                    {
                        Console.WriteLine(comment);
                    }
                }
            }
        }

        /// <summary>
        /// Reads past ScriptFilesSection entries and logs their titles without writing any file.
        /// </summary>
        private void SkipScriptFilesFromCommentDownloadData(List<byte> commentData, ref int index)
        {
            int noOfFiles = 0;
            noOfFiles |= (0x00FF & commentData[index++]);
            noOfFiles |= (0xFF00 & commentData[index++] >> 8);
            Console.WriteLine("RetriveScriptFilesFromCommentDownloadData");
            Console.WriteLine(noOfFiles.ToString());

            for (int i = 0; i < noOfFiles; i++)
            {
                int id = commentData[index++];
                int scriptTitleLength = commentData[index++];
                byte[] titleNameData = new byte[scriptTitleLength];
                commentData.CopyTo(index, titleNameData, 0, scriptTitleLength);
                string scriptTitle = GlobalObjects.FileEncoding.GetString(titleNameData);
                index = index + scriptTitleLength;

                byte[] totalDataSizeArray = new byte[4];
                commentData.CopyTo(index, totalDataSizeArray, 0, 4);
                int totalDataSize = BitConverter.ToInt32(totalDataSizeArray, 0);
                index = index + totalDataSizeArray.Length;

                byte[] data = new byte[totalDataSize];
                commentData.CopyTo(index, data, 0, totalDataSize);
                index = index + data.Length;

                if (scriptTitle != "")
                {
                    Console.WriteLine(scriptTitle);
                }
            }
        }

        /// <summary>
        /// Reads past a subroutine section with the same rule that a zero count means 256, decoding
        /// names and passwords and then discarding them.
        /// </summary>
        private void SkipDataFromCommendDownloadData(List<byte> commentData, ref int index, bool protectedSubroutines)
        {
            int count = commentData[index++];
            if (count == 0)
            {
                count = 256;
            }

            for (int i = 0; i < count; i++)
            {
                int id = commentData[index++];

                int nSubroutineCommentSize = commentData[index++];
                byte[] commentName = new byte[nSubroutineCommentSize];
                commentData.CopyTo(index, commentName, 0, nSubroutineCommentSize);
                string comment = GlobalObjects.FileEncoding.GetString(commentName);
                index = index + nSubroutineCommentSize;

                if (protectedSubroutines)
                {
                    int passwordLength = commentData[index++];
                    byte[] passwordData = new byte[passwordLength];
                    commentData.CopyTo(index, passwordData, 0, passwordLength);
                    string password = GlobalFunctions.DecryptString(passwordData);
                    index = index + passwordLength;
                }
            }
        }

        /// <summary>
        /// Reads past a rung comment section with the same address-width rule as ReadRungComments
        /// and logs each non-empty comment.
        /// </summary>
        private void SkipRungComments(List<byte> commentData, ref int index, bool withFormatting)
        {
            try
            {
                int rungCount = 0;
                rungCount |= (0x00FF & commentData[index++]);
                rungCount |= (0xFF00 & (commentData[index++] << 8));

                byte[] commentByteArray = null;
                Console.WriteLine("ReadRungComments");
                Console.WriteLine(rungCount.ToString());

                for (int i = 0; i < rungCount; i++)
                {
                    uint startAddress = 0;
                    if (PLCTypeDependentFunctionality.Instance.GetSizeOfAddressForRungCommnetInCMTStruct() == 4)
                    {
                        startAddress |= ((uint)((commentData[index++]) & 0x000000FF));
                        startAddress |= ((uint)((commentData[index++]) << 8) & 0x0000FF00);
                        startAddress |= ((uint)((commentData[index++]) << 16) & 0x00FF0000);
                        startAddress |= ((uint)((commentData[index++]) << 24) & 0xFF000000);
                    }
                    else
                    {
                        startAddress |= ((uint)(commentData[index++] & 0xff));
                        startAddress |= (((uint)commentData[index++] << 8) & 0x0000FF00);
                    }

                    int commentSize = 0;
                    commentSize |= (0x00FF & commentData[index++]);
                    commentSize |= (0xFF00 & (commentData[index++] << 8));

                    commentByteArray = new byte[commentSize];
                    commentData.CopyTo(index, commentByteArray, 0, commentSize);
                    index = index + commentSize;
                    string comment = GlobalObjects.FileEncoding.GetString(commentByteArray);

                    if (comment != "")
                    {
                        Console.WriteLine(comment);
                    }
                }

                if (commentByteArray != null) commentByteArray = null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This function helps to skip the tag name and comments section
        /// </summary>
        /// <param name="commentData"></param>
        /// <param name="index"></param>
        /// <param name="isBorlandCommentData"></param>
        private void SkipSymbolsOfDownloadedData(List<byte> commentData, ref int index, bool isBorlandCommentData)
        {
            // Same layout as SetSymbolsOfDownloadedData; each entry is printed rather than stored,
            // and isBorlandCommentData does not change how the bytes are read.
            byte nTableCount = commentData[index++];
            Console.WriteLine("SetSymbolsOfDownloadedData");
            Console.WriteLine(nTableCount.ToString());
            for (int nTable = 0; nTable < nTableCount; nTable++)
            {
                byte operandType = commentData[index++];
                string operand="";
                switch (operandType)
                {
                    case 0x00:
                        operand = "I";
                        break;
                    case 0x01:
                        operand = "Q";
                        break;
                    case 0x02:
                        operand = "M";
                        break;
                    case 0x03:
                        operand = "R";
                        break;
                    case 0x04:
                        operand = "T";
                        break;
                    case 0x05:
                        operand = "C";
                        break;
                    case 0x06:
                        operand = "D";
                        break;
                    case 0x07:
                        operand = "L";
                        break;
                    case 0x0a:
                        operand = "TC";
                        break;
                    case 0x0b:
                        operand = "TP";
                        break;
                    case 0x0c:
                        operand = "CC";
                        break;
                    case 0x0d:
                        operand = "CP";
                        break;
                    case 0x0e:
                        operand = "B";
                        break;
                    case 0x0f:
                        operand = "AI";
                        break;
                    default:
                        operand = "I";
                        break;
                }

                uint nAddressByte = commentData[index++];
                uint addr1 = commentData[index++];
                uint addr2 = commentData[index++];
                uint addr3 = ((uint)commentData[index++] << 24 & 0xFF000000);

                addr2 = (addr2 << 16 & 0x00FF0000);
                addr1 = (addr1 << 8 & 0x0000FF00);
                nAddressByte &= 0x000000FF;
                uint nTotalAddressByte = addr3 | addr2 | addr1 | nAddressByte;
                Console.WriteLine("SetSymbolsOfDownloadedData nOperands");
                // The entry count is built from four little-endian bytes, the same as in
                // SetSymbolsOfDownloadedData.
                Console.WriteLine(nTotalAddressByte.ToString());


                for (uint j = 0; j < nTotalAddressByte; j++)
                {
                    uint start;
                    if (PLCTypeDependentFunctionality.Instance.GetSizeOfAddressForTagNamesAndCommentsInCMTStruct() == 4)
                    {
                        start = 0;
                        start |= ((uint)(commentData[index++]) & 0x000000FF);
                        start |= ((uint)(commentData[index++]) << 8 & 0x0000FF00);
                        start |= ((uint)(commentData[index++]) << 16 & 0x00FF0000);
                        start |= ((uint)(commentData[index++]) << 24 & 0xFF000000);
                    }
                    else
                    {
                        byte compAddr1 = commentData[index++];
                        start = ((uint)(commentData[index++]) << 8 & 0x0000FF00) | (compAddr1 & 0x000000FFu);
                    }
                    string operand2 = operand + start;

                    operand2 = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(operand2);
                    operand2 = GlobalFunctions.ConvertToLanguageSpecificAllocationNumber(operand2);

                    byte attribute = commentData[index++];
                    if (4 == (attribute & 0x04))
                    {
                        byte bitNumber = (byte)(attribute >> 4 & 0x0F);
                        operand2 = operand2 + "." + bitNumber.ToString("00");
                    }

                    byte[] tmpByte;

                    string tagName = "";
                    if ((attribute & 0x01) == 0x01)
                    {
                        if (!GlobalFunctions.IsValidAllocationNumber(operand2))
                        {
                            return;
                        }
                        // operand,name,length1-byte,content-byte
                        byte nameLength = commentData[index++];
                        tmpByte = new byte[nameLength];
                        commentData.CopyTo(index, tmpByte, 0, nameLength);
                        index = index + nameLength;
                        tagName = GlobalObjects.FileEncoding.GetString(tmpByte);
                        tmpByte = null;
                    }

                    string comment = "";
                    if ((attribute & 0x02) == 0x02)
                    {
                        byte commentLength = commentData[index++];
                        tmpByte = new byte[commentLength];
                        commentData.CopyTo(index, tmpByte, 0, commentLength);
                        index = index + commentLength;
                        comment = GlobalObjects.FileEncoding.GetString(tmpByte);
                        tmpByte = null;
                    }
                    Console.WriteLine("operand = " + operand2 + ",name = " + tagName + ",comment = " + comment);
                }
            }
        }
        /// <summary>
        /// This function helps to skip CMT data
        /// </summary>
        /// <param name="binary_data"></param>
        private void SkipSymbolsOfDownloadedData(List<byte> binary_data, ref int index)
        {
            //	if multiple data vector
            byte multiple_data_num = binary_data[index++];
            // Custom monitor layout: a count of data vectors, each with a length-prefixed block of
            // bytes, a one-byte entry count, and per entry a flag byte, an operand byte and a
            // two-byte little-endian address.
            for (int i = 0; i < multiple_data_num; i++)
            {
                byte onesLength = binary_data[index++];
                byte[] ones = new byte[onesLength];
                for (int j = 0; j < onesLength; j++)
                {
                    ones[j] = binary_data[index++];
                }

                //名前及びコメント数取得
                byte up_num = binary_data[index++];
                Console.WriteLine("CustomMonitorData SetSymbolsOfDownloadedData");
                Console.WriteLine(up_num.ToString());
                for (byte j = 0; j < up_num; j++)
                {
                    byte flag = binary_data[index++];

                    //演算子取得  
                    byte start2 = binary_data[index++];
                    bool bArray = false;


                    string operand;
                    // The low nibble selects the operand; codes 0x07 and 0x09 are array forms of D
                    // and L whose element number sits in the high nibble, so 0x27 reads as D with
                    // ".2" appended.
                    switch (start2 & 0x0F)
                    {
                        case 0x00:
                            operand = "I";
                            break;
                        case 0x01:
                            operand = "Q";
                            break;
                        case 0x02:
                            operand = "M";
                            break;
                        case 0x03:
                            operand = "R";
                            break;
                        case 0x04:
                            operand = "T";
                            break;
                        case 0x05:
                            operand = "C";
                            break;
                        case 0x06:
                            operand = "D";
                            break;
                        case 0x07:
                            bArray = true;
                            operand = "D";
                            break;
                        case 0x08:
                            operand = "L";
                            break;
                        case 0x09:
                            bArray = true;
                            operand = "L";
                            break;
                        case 0x0e:
                            operand = "B";
                            break;
                        case 0x0f:
                            operand = "AI";
                            break;
                        default:
                            operand = "I";
                            break;
                    }

                    //アドレス取得
                    byte start1 = binary_data[index++];
                    uint start = ((uint)(binary_data[index++]) << 8 & 0x0000FF00) | (start1 & 0x000000FFu);

                    // The operand string is built only for inspection and then discarded.
                    string operand2 = operand + start;

                    operand2 = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(operand2);

                    if (bArray)
                    {
                        byte nArraynumver = (byte)(start2 >> 4 & 0x0F);
                        operand2 += string.Format(".{0}", nArraynumver);
                    }

                }
            }
        }

        /// <summary>
        /// Converts text object data to binary data.
        /// </summary>
        private List<byte> GenerateBinaryDataForTextObjectInfo ()
        {
            // Layout: a two-byte count, then per object a two-byte UTF-8 length, the text, a
            // screen ID byte, and X, Y, width and height as two bytes each, in machine byte order.
            // Positions are made relative to the page that contains them through
            // availableScreensInfo, which CreateScreenInformation fills.
            List<byte> textObjectsInfo = new List<byte> ();
            if ( circuitProgram.TextObjectElements.Count > 0 )
            {
                byte[] totalElements = BitConverter.GetBytes ( circuitProgram.TextObjectElements.Count);
                for ( int i = 0; i < 2; i++ )
                {
                    textObjectsInfo.Add ( totalElements[i] );
                }
               
                foreach ( ITextObject text in circuitProgram.TextObjectElements )
                {
                    // Only the low two bytes of each int are kept, so lengths and coordinates must
                    // fit in 0 to 65535 to read back unchanged.
                    byte[] stringLength = BitConverter.GetBytes ( Encoding.UTF8.GetByteCount ( text.Text ) );
                    for ( int i = 0; i < 2; i++ )
                    {
                        textObjectsInfo.Add ( stringLength[i] );
                    }

                    byte[] data = Encoding.UTF8.GetBytes ( text.Text );
                    for ( int i = 0; i < data.Length; i++ )
                    {
                        textObjectsInfo.Add ( data[i] );
                    }
                    int screenID = 0;
                    Point fbRelativeLocation = GetRelativeStartPointOfFB ( text.Location, ref screenID );
                    
                    // Convert.ToByte throws for screen IDs above 255.
                    textObjectsInfo.Add( Convert.ToByte ( screenID ) );

                    byte[] buffer = BitConverter.GetBytes ( fbRelativeLocation.X);
                    for ( int i = 0; i < 2; i++ )
                    {
                        textObjectsInfo.Add ( buffer[i] );
                    }

                    buffer = BitConverter.GetBytes ( fbRelativeLocation.Y );
                    for ( int i = 0; i < 2; i++ )
                    {
                        textObjectsInfo.Add ( buffer[i] );
                    }

                    buffer = BitConverter.GetBytes ( text.Width );
                    for ( int i = 0; i < 2; i++ )
                    {
                        textObjectsInfo.Add ( buffer[i] );
                    }

                    buffer = BitConverter.GetBytes ( text.Height );
                    for ( int i = 0; i < 2; i++ )
                    {
                        textObjectsInfo.Add ( buffer[i] );
                    }
                }
                  
            }
            return textObjectsInfo;
        }

        /// <summary>
        /// Layout: a recipe count byte, then per recipe its block number byte, a name-length byte
        /// and the UTF-8 name, and a byte with the number of channels that have a start device
        /// address. Each such channel follows as its index byte and a length-prefixed UTF-8 name.
        /// Channels without a start address are left out, and an empty channel name gets length 0.
        /// </summary>
        private List<byte> GenerateBinaryDataForRecipeCommentsInfo()
        {
            List<byte> recipeCommentInfo = new List<byte>();

            if (ladderProgram.Recipies.Count > 0)
            {
                // Convert.ToByte throws when there are more than 255 recipes.
                byte recipeCount = Convert.ToByte(ladderProgram.Recipies.Count);
                recipeCommentInfo.Add(recipeCount);

                foreach (WindLDR.CommonInterfaces.IRecipeBlock recipe in ladderProgram.Recipies)
                {
                    recipeCommentInfo.Add((byte)recipe.BlockNumber);
                    int length = Encoding.UTF8.GetByteCount(recipe.BlockName);

                    recipeCommentInfo.Add((byte)length);
                    byte[] data = System.Text.Encoding.UTF8.GetBytes(recipe.BlockName);
                    recipeCommentInfo.AddRange(data);

                    int count = 0;
                    for (int i = 0; i < ((RecipeBlock)recipe).ChannelContents.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(((RecipeBlock)recipe).ChannelContents[i].StartDeviceAddr))
                        {
                            count++;
                        }
                    }

                    recipeCommentInfo.Add((byte)count);

                    for (int i = 0; i < ((RecipeBlock)recipe).ChannelContents.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(((RecipeBlock)recipe).ChannelContents[i].StartDeviceAddr))
                        {
                            RecipeChannel channel = ((RecipeBlock)recipe).ChannelContents[i];

                            recipeCommentInfo.Add((byte)(i));
                            int labelLength = Encoding.UTF8.GetByteCount(channel.ChannelName);

                            recipeCommentInfo.Add((byte)labelLength);
                            if (!string.IsNullOrEmpty(channel.ChannelName))
                            {
                                byte[] buffer = System.Text.Encoding.UTF8.GetBytes(channel.ChannelName);
                                recipeCommentInfo.AddRange(buffer);
                            }
                        }
                    }
                }
            }

            return recipeCommentInfo;
        }

        /// <summary>
        /// Converts Function Block Data to binary data and it will be used for save from WLR IDE.
        /// </summary>
        private List<byte> GenerateBineryDataForFunctionBlockInfo()
        {
            // Layout: a two-byte block count, then per function block a two-byte device address, a
            // screen ID byte, and X and Y relative to that screen, two bytes each. Wires, text
            // objects and comment entities are left out, and blocks are written sorted by X, then
            // Y.
            List<byte> fbInfo = new List<byte>();

            // First 2 bytes are send to download total count of function blocks
            byte[] totalFBCount;
            int totalFb = 0;

            //Create Screen informations
            CreateScreenInformation();

            List<IFunctionBlock> fbList = new List<IFunctionBlock>();
            foreach (IFBEntity entity in circuitProgram.FBPElements)
            {
                if ((!(entity is IWire)) && (entity.FunctionBlockType != global::FBD.CommonEnumerations.FBType.TEXTOBJECT) && entity.FunctionBlockType != global::FBD.CommonEnumerations.FBType.Comment)
                {
                    fbList.Add((IFunctionBlock)entity);
                }
            }

            foreach (IFunctionBlock inlineFB in fbList.OrderBy(entify => entify.StartPosition.X).ThenBy(entify => entify.StartPosition.Y))
            {
                totalFb++;

                string allocNo = inlineFB.OperandStructure.AllocationNumber;
                BinaryCodeGeneratorHelper binaryCodeGeneratorHelper = new BinaryCodeGeneratorHelper();

                byte[] deviceAddess = new byte[BinaryCodeGeneratorBase.MAX_DEVICEADD_SIZE];
                int outputChannel = 4;
                EnumDataTypes dataType = EnumDataTypes.Bit;

                // The output channel and data type passed to GetOperandMacCode depend on the
                // allocation number: TP and CP entries use 5, TC and CC use 4, plain timers and
                // counters use 6 with all data types, and others use 4 with bit data.
                if (allocNo.Contains("TP") || allocNo.Contains("CP"))
                {
                    outputChannel = 5;
                }
                else if (allocNo.Contains("TC") || allocNo.Contains("CC"))
                {
                    outputChannel = 4;
                }
                else if ((GlobalFunctions.GetOperandType(allocNo) == EnumOperandTypes.Counter) || (GlobalFunctions.GetOperandType(allocNo) == EnumOperandTypes.Timer))
                {
                    outputChannel = 6;
                    dataType = EnumDataTypes.AllDataTypes;
                }
                binaryCodeGeneratorHelper.GetOperandMacCode(ref deviceAddess, dataType, outputChannel, GlobalFunctions.GetOperandType(allocNo), allocNo);

                // Only the first two bytes of the encoded device address are kept; the reader
                // turns them back into an operand with the PLC's GetMnemonicOperand.
                for (int i = 0; i < 2; i++)
                {
                    fbInfo.Add(deviceAddess[i]);
                }

                int screenID = 0;
                Point fbRelativeLocation = GetRelativeStartPointOfFB(inlineFB.StartPosition, ref screenID);

                fbInfo.Add(Convert.ToByte(screenID));
                byte[] xcor = BitConverter.GetBytes(fbRelativeLocation.X);
                for (int j = 0; j < 2; j++)
                {
                    fbInfo.Add(xcor[j]);
                }
                byte[] yCor = BitConverter.GetBytes(fbRelativeLocation.Y);
                for (int i = 0; i < 2; i++)
                {
                    fbInfo.Add(yCor[i]);
                }
            }

            // The count is only known after the loop, so its two low bytes are inserted at the
            // front.
            totalFBCount = BitConverter.GetBytes(totalFb);

            for (int i = 0; i < 2; i++)
            {
                fbInfo.Insert(i, totalFBCount[i]);
            }

            return fbInfo;
        }

        /// <summary>
        /// Rebuilds the page map row by row, with page IDs running left to right and then down.
        /// With 2 horizontal and 2 vertical pages of 800×600, IDs 0 to 3 start at (0,0), (800,0),
        /// (0,600) and (800,600).
        /// </summary>
        private void CreateScreenInformation()
        {
            availableScreensInfo.Clear();
            int hPages = FBDGlobalSettings.Settings.HorizontalPages;
            int vPages = FBDGlobalSettings.Settings.VerticlePages;

            int pageAreaWidth = FBDGlobalSettings.Settings.PagePrintAreaWidth;

            int pageAreaHeight = FBDGlobalSettings.Settings.PagePrintAreaHeight;
            int startX = 0;
            int startY = 0;
            int lastScreenId = 0;
            for (int vIndex = 0; vIndex < vPages; vIndex++)
            {
                startX = 0;
                for (int hIndex = 0; hIndex < hPages; hIndex++)
                {
                    Rectangle screenBound = new Rectangle(startX, startY, pageAreaWidth, pageAreaHeight);
                    availableScreensInfo.Add(lastScreenId, screenBound);
                    lastScreenId += 1;
                    startX += pageAreaWidth;
                }
                startY += pageAreaHeight;
            }
        }

        /// <summary>
        /// Finds the first page whose rectangle contains the point, sets screenID and returns the
        /// point relative to that page's corner. Rectangle.Contains includes only the left and top
        /// edges, so x = 800 belongs to the page that starts at 800; (850,650) in the map above
        /// gives screen 3 and (50,50). A point on no page comes back unchanged, and screenID keeps
        /// the caller's value.
        /// </summary>
        private Point GetRelativeStartPointOfFB(Point functionBlockStartPt, ref int screenID)
        {
            Point retPoint = functionBlockStartPt;
            
            List<KeyValuePair<int, Rectangle>> screens = availableScreensInfo.Where(s => s.Value.Contains(functionBlockStartPt)).ToList();
            if (screens != null && screens.Count > 0)
            {
                screenID = screens[0].Key;
                retPoint = new Point(functionBlockStartPt.X - screens[0].Value.X, functionBlockStartPt.Y - screens[0].Value.Y);
            }

            return retPoint;
        }

        /// <summary>
        /// Reverse of GetRelativeStartPointOfFB: adds the page corner for a known screen ID and
        /// returns the point as given for an unknown ID.
        /// </summary>
        private Point GetAbsoluteStartPointOfFB(Point fbRelativeStartPt, int screenID)
        {
            Point retPoint = fbRelativeStartPt;
            if (availableScreensInfo.ContainsKey(screenID))
            {
                Rectangle scrBounds;
                availableScreensInfo.TryGetValue(screenID, out scrBounds);
                retPoint = new Point(fbRelativeStartPt.X + scrBounds.X, fbRelativeStartPt.Y + scrBounds.Y);
            }

            return retPoint;
        }

        /// <summary>
        /// This funtion will interprets data in commentData array and populate the function block data into FB Editor
        /// </summary>
        /// <param name="commentData"></param>
        /// <param name="index"></param>
        private void RetriveFunctionBlockInfoFromCommentDownloadData(List<byte> commentData, ref int index)
        {
            //Create Screen informations
            CreateScreenInformation();

            // Rebuilds the page map from the current FBD settings. Each record's two-byte device
            // address is then turned into an operand through the FT1A PLC, and the block with that
            // operand is moved to the absolute position and has its connectors realigned. The
            // circuit's PLC must be a PLCFT1A for the cast to succeed.
            int count = 0;
            count |= (0x00FF & commentData[index++]);
            count |= (0xFF00 & (commentData[index++] << 8));

            for (int i = 0; i < count; i++)
            {
                string operand = string.Empty;
                int nRead = 0;
                operand = ((PLCFT1A)(circuitProgram.GetPlc())).GetMnemonicOperand(commentData.ToArray(), index, ref nRead, 0);
                // GetMnemonicOperand reports nRead, but the index always moves by the two bytes
                // the writer emits.
                index = index + 2;

                IFunctionBlock fb = circuitProgram.GetFunctionBlock(operand);

                int screenID = commentData[index++];
                int xAddr = 0;
                xAddr |= (0x00FF & commentData[index++]);
                xAddr |= (0xFF00 & (commentData[index++] << 8));

                int yAddr = 0;
                yAddr |= (0x00FF & commentData[index++]);
                yAddr |= (0xFF00 & (commentData[index++] << 8));

                Point fbStartPoint = GetAbsoluteStartPointOfFB(new Point(xAddr, yAddr), screenID);
                fb.StartPosition = fbStartPoint;
                fb.AllignConnectorPosition();
            }
        }

        /// <summary>
        /// Reads the layout GenerateBinaryDataForTextObjectInfo writes and turns each relative
        /// position back into an absolute one with the page map in availableScreensInfo as it
        /// stands. Objects the circuit returns as null are dropped, and the rest are added to the
        /// existing text objects.
        /// </summary>
        private void RetrieveTextObjectInfoFromCommentDownloadData (List<byte> commentData, ref int index)
        {
            int totalTextElements = 0;
            totalTextElements |= (0x00FF & commentData[index++]);
            totalTextElements |= (0xFF00 & (commentData[index++] << 8));
            List<ITextObject> textElements = new List<ITextObject>();
            for ( int i = 0; i < totalTextElements; i++ )
            {
                int stringLength = 0;
                stringLength |= ( 0x00FF & commentData[index++] );
                stringLength |= ( 0xFF00 & ( commentData[index++] << 8 ) );
                byte[] tmp = new byte[stringLength];
                int idx = 0;
                for ( idx = 0; idx < tmp.Length; )
                {
                    tmp[idx] = commentData[index++];
                    idx++;

                }
                string text = Encoding.UTF8.GetString ( tmp );

                int screenID = commentData[index++];
                int xAddr = 0;
                xAddr |= ( 0x00FF & commentData[index++] );
                xAddr |= ( 0xFF00 & ( commentData[index++] << 8 ) );

                int yAddr = 0;
                yAddr |= ( 0x00FF & commentData[index++] );
                yAddr |= ( 0xFF00 & ( commentData[index++] << 8 ) );

                Point location = GetAbsoluteStartPointOfFB(new Point( xAddr, yAddr ), screenID);

                int width = 0;
                width |= ( 0x00FF & commentData[index++] );
                width |= ( 0xFF00 & ( commentData[index++] << 8 ) );

                int height = 0;
                height |= ( 0x00FF & commentData[index++] );
                height |= ( 0xFF00 & ( commentData[index++] << 8 ) );

                ITextObject textObj = circuitProgram.GetTextObject ( stringLength, text, screenID, location, width, height );
                if ( textObj != null )
                {
                    textElements.Add ( textObj );
                }
            }

            circuitProgram.TextObjectElements.AddRange (textElements);
        }

        /// <summary>
        /// Reads the layout GenerateBinaryDataForRecipeCommentsInfo writes and applies the names to
        /// existing recipes. Each block number is looked up with GetRecipe, and channel names go to
        /// the channel at the stored index, so the program must already contain those recipes and
        /// channels.
        /// </summary>
        private void RetrieveRecipeBlockInfoFromCommentDownloadData(List<byte> commentData, ref int index)
        {
            int count = 0;
            count = commentData[index];
            index += 1;

            WindLDR.CommonInterfaces.IRecipeBlock recipeBlock = null;

            for (int i = 0; i < count; i++)
            {
                int blockNumber = Convert.ToInt32(commentData[index]);
                recipeBlock = ladderProgram.GetRecipe(blockNumber);
                index += 1;

                int blockNameLength = Convert.ToInt32(commentData[index]);
                index += 1;
                byte[] blocknameBytes = new byte[blockNameLength];
                for (int j = 0; j < blocknameBytes.Length; )
                {
                    blocknameBytes[j] = commentData[index];
                    index += 1;
                    j++;
                }
                string rBlockName = Encoding.UTF8.GetString(blocknameBytes);

                ((RecipeBlock)(recipeBlock)).BlockName = rBlockName;

                int chLabelInfoCount = Convert.ToInt32(commentData[index]);
                index += 1;

                if (0 != chLabelInfoCount)
                {
                    for (int j = 0; j < chLabelInfoCount; j++)
                    {
                        int chNo = commentData[index];
                        index += 1;

                        byte chNameSize = commentData[index];
                        index += 1;

                        byte[] tmp = new byte[chNameSize];

                        for (int k = 0; k < tmp.Length; )
                        {
                            tmp[k] = commentData[index];
                            index += 1;
                            k++;
                        }


                        string chName = Encoding.UTF8.GetString(tmp);

                        ((RecipeBlock)(recipeBlock)).ChannelContents[chNo].ChannelName = chName;
                    }
                }
            }
        }

        /// <summary>
        /// Reads past a recipe section with the same layout, logging channel names and changing no
        /// recipe.
        /// </summary>
        private void SkipRecipeBlockInfoFromCommentDownloadData(List<byte> commentData, ref int index)
        {
            int count = 0;
            count = commentData[index];
            index += 1;

            for (int i = 0; i < count; i++)
            {
                int blockNumber = Convert.ToInt32(commentData[index]);
                index += 1;

                int blockNameLength = Convert.ToInt32(commentData[index]);
                index += 1;
                byte[] blocknameBytes = new byte[blockNameLength];
                for (int j = 0; j < blocknameBytes.Length; )
                {
                    blocknameBytes[j] = commentData[index];
                    index += 1;
                    j++;
                }
                string rBlockName = Encoding.UTF8.GetString(blocknameBytes);

              

                int chLabelInfoCount = Convert.ToInt32(commentData[index]);
                index += 1;

                if (0 != chLabelInfoCount)
                {
                    Console.WriteLine("RetrieveRecipeBlockInfoFromCommentDownloadData");
                    Console.WriteLine(chLabelInfoCount.ToString());
                    for (int j = 0; j < chLabelInfoCount; j++)
                    {
                        byte chNo = commentData[index];
                        index += 1;

                        byte chNameSize = commentData[index];
                        index += 1;

                        byte[] tmp = new byte[chNameSize];

                        for (int k = 0; k < tmp.Length; )
                        {
                            tmp[k] = commentData[index];
                            index += 1;
                            k++;
                        }


                        string chName = Encoding.UTF8.GetString(tmp);
                        if (chName != "")
                        {
                            Console.WriteLine(chName);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Reads past a text-object section with the same layout and logs each text.
        /// </summary>
        private void SkipTextObjectInfoFromCommentDownloadData(List<byte> commentData, ref int index)
        {
            int totalTextElements = 0;
            totalTextElements |= (0x00FF & commentData[index++]);
            totalTextElements |= (0xFF00 & (commentData[index++] << 8));
            Console.WriteLine("RetrieveTextObjectInfoFromCommentDownloadData");
            Console.WriteLine(totalTextElements.ToString());
            for (int i = 0; i < totalTextElements; i++)
            {
                int stringLength = 0;
                stringLength |= (0x00FF & commentData[index++]);
                stringLength |= (0xFF00 & (commentData[index++] << 8));
                byte[] tmp = new byte[stringLength];
                int idx = 0;
                for (idx = 0; idx < tmp.Length; )
                {
                    tmp[idx] = commentData[index++];
                    idx++;

                }
                string text = Encoding.UTF8.GetString(tmp);

                int screenID = commentData[index++];
                int xAddr = 0;
                xAddr |= (0x00FF & commentData[index++]);
                xAddr |= (0xFF00 & (commentData[index++] << 8));

                int yAddr = 0;
                yAddr |= (0x00FF & commentData[index++]);
                yAddr |= (0xFF00 & (commentData[index++] << 8));


                int width = 0;
                width |= (0x00FF & commentData[index++]);
                width |= (0xFF00 & (commentData[index++] << 8));

                int height = 0;
                height |= (0x00FF & commentData[index++]);
                height |= (0xFF00 & (commentData[index++] << 8));

                if (text != "")
                {
                    Console.WriteLine(text);
                }
            }
        }

        /// <summary>
        /// Reads past a function-block section: a two-byte count, then seven bytes per block for
        /// the address, screen ID, X and Y.
        /// </summary>
        private void SkipFunctionBlockInfoFromCommentDownloadData(List<byte> commentData, ref int index)
        {
            int count = 0;
            count |= (0x00FF & commentData[index++]);
            count |= (0xFF00 & (commentData[index++] << 8));
            Console.WriteLine("RetriveFunctionBlockInfoFromCommentDownloadData");
            Console.WriteLine(count.ToString());
            for (int i = 0; i < count; i++)
            {
                index = index + 2;
                

                int screenID = commentData[index++];
                int xAddr = 0;
                xAddr |= (0x00FF & commentData[index++]);
                xAddr |= (0xFF00 & (commentData[index++] << 8));

                int yAddr = 0;
                yAddr |= (0x00FF & commentData[index++]);
                yAddr |= (0xFF00 & (commentData[index++] << 8));
            }
        }
    }
}
