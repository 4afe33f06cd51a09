/*
 * Builds the project files for an SD memory card and runs the dialog's events. ConvertLadder
 * checks and compiles the current ladder and writes the COD file to makeCodFileName, with the MQTT
 * firmware version code raised only for the write. It also converts custom HTML when the PLC
 * supports it. makeZLDFile then reads that COD image back and checks the web page version against
 * the needed system version. It collects the comment and web page images, has zld build the ZLD
 * header from them and writes those header bytes to disk. The remaining handlers keep panels,
 * buttons and tabs in step with the radio buttons and the download combo box, filter the download
 * file name, and copy certificates or directories.
 */
using System.ComponentModel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.INIFileHandler;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Reflection;
using System.Text.RegularExpressions;
using WindLDR.DataClasses;
using WindLDR.Serialization;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.Serialization;
using WindLDR.CommonInterfaces.RungManagement;
using CommonInterfaces;
using CommonClasses.DataClasses.PLCs.FunctionAreaSettings;

namespace WindLDR.DialogManager
{
    public partial class SDMemoryCardConfigurationDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads the COD image that ConvertLadder wrote to makeCodFileName, so ConvertLadder must
        /// succeed first. Each validation or lookup failure shows a message and returns before
        /// anything is written, so no partial ZLD file is left behind.
        /// </summary>
        private void makeZLDFile(string zldFileName)
        {
            ISerializer serializer = new LadderSerialiser();  // For serialise COD file
            // Gives the ladder program an empty circuit table list before the COD image is read
            // back.
            ladderProgram.CircuitTableList = new CircuitTableList();

            // Reads the whole COD image; its bytes give the system version and become the first
            // entry of the ZLD data.
            byte[] makeCodFileImage = LadderSerialiser.ReadFile(makeCodFileName);

            System.Collections.ArrayList makeFile = new ArrayList();
            System.Collections.ArrayList ZLDHeader = new ArrayList();

            EnumPLCTypes _plcType = GlobalFunctions.PLCType;
            IFunctionAreaSettings _functionAreaTypeSetting = ladderProgram.GetPlc().GetFunctionAreaSettings();

            #region const

            // A 16-byte buffer that gets the extension text "ZLD" in ASCII at the start; the
            // remaining bytes stay zero.
            byte[] byteFileName = new byte[16];

            String strFileExt = ".zld".Substring(1).ToUpperInvariant();
            new System.Text.ASCIIEncoding().GetBytes(strFileExt).CopyTo(byteFileName, 0);

            byte[] commentFileImage = new byte[0];
            byte[] webPagesFileImage = new byte[0];

            byte[] webEnglishTextImage = new byte[0];

            // Holds 1 when the program editor asks for comments to be downloaded and 0 otherwise;
            // it decides whether comment data is read, listed and appended.
            int downloadComments = 0; //0  : PLC Program
            //1  : Comment

            bool supportSystemWebPages = false;
            string webPageVersionStr = string.Empty;

            INICollection oINICollection = INICollection.Instance;

            String strCommentCodFileVersion = string.Empty;
            String strWebPagesTextCodFileVersion = string.Empty;

            // The system version comes from the COD image itself, so it matches the program just
            // compiled and not a UI setting.
            ushort hardwareVersion = (ushort)ladderProgram.GetPlc().GetPLCSystemVersion(makeCodFileImage);
            if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType) && hardwareVersion == 1205)
            {
                // Update to correct project version value when project data is different.
                // On zld file, '1205' means 'Ver.12.05.00 to 12.05.19'.
                hardwareVersion = 120;
            }

            // Any exception while reading the download status or the INI values is reported as a
            // corrupt INI file and ends the method.
            try
            {
                downloadComments = (programEditor.GetDownloadCommentStatus() == true) ? 1 : 0; //0:PLC Program, 1:Comment
                supportSystemWebPages = windLDRIniFile.ReadValue("System Version Selection", "CPU Module", false);
                webPageVersionStr = windLDRIniFile.ReadValue("System Version Selection", "CPU Module Version", "");
            }
            catch
            {
                MessageBox.Show(xmlResourceManager.GetMLString("IDS_MODEMERROR_INI_FILE_CORRUPT"), GlobalFunctions.GetMessageBoxTitle(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }

            // System web pages are only checked when the INI enables them and names a CPU module
            // version.
            if (supportSystemWebPages == true && !string.IsNullOrEmpty(webPageVersionStr))
            {
                Regex forReplace = new Regex("[^0-9]");
                String webpageVer;
                string trimmedVersionStr = webPageVersionStr;
                int idx = trimmedVersionStr.IndexOf(".");
                if (idx != -1)
                {
                    int idx2 = trimmedVersionStr.IndexOf(".", (idx + 1));
                    if (idx2 != -1)
                    {
                        trimmedVersionStr = trimmedVersionStr.Substring(0, idx2);
                    }
                }
                webpageVer = forReplace.Replace(trimmedVersionStr, "");
                // The digits read as a number; "1.20" becomes 120, the same scale used by
                // hardwareVersion.
                ushort zldWebPageFileVer = Convert.ToUInt16(webpageVer);
                // The web pages must suit both the program's system version and the version MQTT
                // settings need. GetSystemVersionFromMQTT returns 0 when MQTT is off, so then only
                // hardwareVersion counts.
                int expectedSystemVer = Math.Max(hardwareVersion, GetSystemVersionFromMQTT());
                if (zldWebPageFileVer < expectedSystemVer)
                {
                    // Formats the needed version for the message. For example, 130 gives 130 / 100
                    // = 1 and 130 % 100 = 30, shown as "1.30".
                    string versionStr = string.Format("{0}.{1:00}", expectedSystemVer / 100, (expectedSystemVer % 100));
                    MessageBox.Show(string.Format(xmlResourceManager.GetMLString("ZLD_FILE_CPU_REQUIRED_ERROR_0"), versionStr), GlobalFunctions.GetMessageBoxTitle(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return;
                }
            }

            // Comment data is loaded only when comments are requested and the temporary comment
            // file exists; otherwise commentFileImage stays an empty array.
            if (downloadComments == 1 && File.Exists(makeCmtFileName) == true)
            {
                if (zld.GetFileData(ref commentFileImage, fileType.commentData, makeCmtFileName, "", ref strCommentCodFileVersion) == false)
                {
                    MessageBox.Show(string.Format(xmlResourceManager.GetMLString("ZLD_FILE_NOTFOUND_ERROR_0")), GlobalFunctions.GetMessageBoxTitle(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return;
                }
            }

            if (supportSystemWebPages == true && !string.IsNullOrEmpty(webPageVersionStr))
            {
                // Loads the system web page image for the configured CPU module version. Its
                // version string comes back through the ref argument and is used later as the web
                // page entry's FileVersion.
                if (zld.GetFileData(ref webPagesFileImage, fileType.Web_Page, "", webPageVersionStr, ref strCommentCodFileVersion) == false)
                {
                    MessageBox.Show(string.Format(xmlResourceManager.GetMLString("ZLD_FILE_NOTFOUND_ERROR_0")), GlobalFunctions.GetMessageBoxTitle(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return;
                }
                // The English text image is a second web page resource, and its version is kept
                // separately for the sub entry.
                if (zld.GetFileData(ref webEnglishTextImage, fileType.Web_English_Text_Cod, "", webPageVersionStr, ref strWebPagesTextCodFileVersion) == false)
                {
                    MessageBox.Show(string.Format(xmlResourceManager.GetMLString("ZLD_FILE_NOTFOUND_ERROR_0")), GlobalFunctions.GetMessageBoxTitle(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return;
                }
            }

            // Remove temporarily created files
            if (File.Exists(makeCmtFileName)) File.Delete(makeCmtFileName);

            // When the PLC type and COD image call for converted download files, the COD and
            // comment images are swapped in place for their converted forms before any entry is
            // built from them. A failed conversion is logged and reported, and the method returns.
            if (WindLDR.DataClasses.ObfuscatedUserProgram.ObfuscatedUserProgram.NeedsObfuscatedDownloadFiles(makeCodFileImage, GlobalFunctions.PLCType))
            {
                if(WindLDR.DataClasses.ObfuscatedUserProgram.ObfuscatedUserProgram.ConvertToObfuscatedDownloadFiles(GlobalFunctions.PLCType, ref makeCodFileImage, ref commentFileImage) == false){
                    global::CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new global::CommonClasses.DataClasses.ErrorLogHandler.ErrorLog("makeZLDFile", "An error occurred in ConvertToObfuscatedDownloadFiles", WindLDR.Globals.Enums.ErrorType.Error));
                    MessageBox.Show(string.Format(xmlResourceManager.GetMLString("UNKNOWN_ERROR_1")), GlobalFunctions.GetMessageBoxTitle(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return;
                }
            }

            // FC6A book-standard PLCs get separate web page and web text entries with type IDs
            // chosen per CPU model. Other PLCs get at most one system web page entry.
            if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
            {
                // Entries go into the list in a fixed order: COD, then optional comment, then
                // optional web page data; makeZldFileData receives them in that order.
                List<ZLDFileInfo> codData = new List<ZLDFileInfo>();

                ZLDFileInfo fileData = new ZLDFileInfo();

                fileData.FiletypeID = ZLDFileTypeID.codfile;
                // The COD and comment entries carry the fixed version text "0.00". Only web page
                // entries carry a version read from their source data.
                fileData.FileVersion = "0.00";
                fileData.FileBinaryData = makeCodFileImage;
                codData.Add(fileData);

                if (downloadComments == 1)
                {
                    fileData.FiletypeID = ZLDFileTypeID.cmtfile;
                    fileData.FileVersion = "0.00";
                    fileData.FileBinaryData = commentFileImage;
                    codData.Add(fileData);
                }

                if (supportSystemWebPages == true && !string.IsNullOrEmpty(webPageVersionStr))
                {
                    if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FC6A_TYPEH11KR_CPU_MODULE))
                    {
                        fileData.FiletypeID = ZLDFileTypeID.FC6AD16XXCEE;    //KR PLC use different TypeID than EG PLC. H1 - 4121 & EG - 4122
                    }
                    else
                    {
                        fileData.FiletypeID = ZLDFileTypeID.FC6AD32XXCEE;    //KR PLC use different TypeID than EG PLC. H1 - 4121 & EG - 4122
                    }
                    fileData.FileVersion = strCommentCodFileVersion;
                    fileData.FileBinaryData = webPagesFileImage;
                    codData.Add(fileData);

                    if (GlobalFunctions.PLCType.Equals(EnumPLCTypes.FC6A_TYPEH11KR_CPU_MODULE))
                    {
                        fileData.FiletypeID = ZLDFileTypeID.FC6AD16XXCEE_SUB;    //KR PLC use different TypeID than EG PLC. H1 - 4377 & EG - 4378
                    }
                    else
                    {
                        fileData.FiletypeID = ZLDFileTypeID.FC6AD32XXCEE_SUB;    //KR PLC use different TypeID than EG PLC. H1 - 4377 & EG - 4378
                    }
                    fileData.FileVersion = strWebPagesTextCodFileVersion;
                    fileData.FileBinaryData = webEnglishTextImage;
                    codData.Add(fileData);
                }

                // Builds the ZLD header bytes from the entry list and the system version and
                // places them in ZLDHeader.
                zld.makeZldFileData(codData, hardwareVersion, ref ZLDHeader);
            }
            else
            {
                List<ZLDFileInfo> codData = new List<ZLDFileInfo>();

                ZLDFileInfo fileData = new ZLDFileInfo();

                fileData.FiletypeID = ZLDFileTypeID.codfile;
                fileData.FileVersion = "0.00";
                fileData.FileBinaryData = makeCodFileImage;
                codData.Add(fileData);

                if (downloadComments == 1)
                {
                    fileData.FiletypeID = ZLDFileTypeID.cmtfile;
                    fileData.FileVersion = "0.00";
                    fileData.FileBinaryData = commentFileImage;
                    codData.Add(fileData);
                }

                if (supportSystemWebPages == true && !string.IsNullOrEmpty(webPageVersionStr))
                {
                    fileData.FiletypeID = ZLDFileTypeID.SystemWebPageCod;
                    fileData.FileVersion = strCommentCodFileVersion;
                    fileData.FileBinaryData = webPagesFileImage;
                    codData.Add(fileData);
                }

                // Same header build as the book-standard branch, with the simpler entry list.
                zld.makeZldFileData(codData, hardwareVersion, ref ZLDHeader);
            }
            makeFile.AddRange(makeCodFileImage);

            #endregion const

            #region Make ZLD file image

            // Turns the header built by makeZldFileData into a byte array; these bytes are what
            // gets written to zldFileName.
            byte[] ZldFile = (byte[])ZLDHeader.ToArray(typeof(byte));
            if (downloadComments == 1)
            {
                makeFile.AddRange(commentFileImage);
            }

            // This appends the web page image whenever the INI flag is set, without also testing
            // the version string as the earlier checks do.
            if (supportSystemWebPages == true)
            {
                makeFile.AddRange(webPagesFileImage);

            }
            byte[] ProgramFileImage = (byte[])makeFile.ToArray(typeof(byte));

            // A separate copy of the header bytes is the buffer handed to the writer.
            byte[] zldFileImage = new byte[ZldFile.Length];
            ZldFile.CopyTo(zldFileImage, 0);


            FileStream fs = null;
            BinaryWriter bw = null;
            try
            {
                // FileMode.Create replaces any existing file at zldFileName. Only IOException is
                // caught and reported; other exceptions leave the method.
                fs = new FileStream(zldFileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                bw = new BinaryWriter(fs);
                bw.Write(zldFileImage);
                bw.Close();
            }
            catch (System.IO.IOException)
            {
                MessageBox.Show("Error in creation of Downloader file.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            finally
            {
                if (bw != null)
                {
                    // Closing again in finally is harmless after the Close in the try, and it
                    // releases the handles when Write throws.
                    bw.Close();
                }
                if (fs != null)
                {
                    fs.Close();
                }
            }
            #endregion Make ZLD file image
        }


        /// <summary>
        /// Get system version.
        /// </summary>
        /// <returns>Maximum value of MQTT Version Code of PLC</returns>
        private int GetSystemVersionFromMQTT()
        {
            // Returns 0 unless the MQTT tab and the PLC's MQTT settings are both enabled, so
            // callers taking a maximum fall back to their own version.
            if (IsEnableMQTTTab() && ladderProgram.GetPlc().GetFunctionAreaSettings().IsEnableMQTTSettings())
            {
                // Converts the needed COD version code into the system version scale, so it can be
                // compared with hardwareVersion.
                return ladderProgram.GetPlc().GetSystemVersionFromCODVersionCode(GetRequiredSystemVersionForMQTTSetting());
            }
            return 0;
        }

        /// <summary>
        /// Gets the code version.
        /// </summary>
        /// <returns>Minimum code version required for target settings</returns>
        private byte GetRequiredSystemVersionForMQTTSetting()
        {
            // Stays 0 when the MQTT tab is disabled, so Math.Max in ConvertLadder leaves
            // FWVersionCode unchanged.
            byte version = 0;

            // The UI data is pulled into the settings first, so the firmware check sees edits not
            // yet saved. CheckFWVersionForMQTTSetting then sets version through the ref argument.
            if (IsEnableMQTTTab())
            {
                // Get data required for version check from UI.
                GetMQTTBasicSettingsControl(BrokerType).GetDataFormUI();

                // Check MQTT version version
                ladderProgram.GetPlc().GetFunctionAreaSettings().CheckFWVersionForMQTTSetting(ref version, mqttTable);
            }
            return version;
        }

        /// <summary>
        /// Runs in a fixed order: verify, compile to mnemonics, size check, COD write, comment
        /// overflow check, then custom HTML conversion. Each failure shows a message and returns
        /// false, and true means makeCodFileName holds a fresh COD file.
        /// </summary>
        private bool ConvertLadder(bool convertWithComments)
        {
            //Convert Ladder to a Compiled File
            WindLDR.CommonInterfaces.LadderCompiler.ILadderCompiler compile = new WindLDR.LadderCompiler.LadderCompiler();
            // Clears messages left from earlier conversions so this compile reports only its own
            // messages.
            WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Clear();

            XMLResourceManager rm = XMLResourceManager.Default;

            compile.IsConvertWithComment = convertWithComments;
            // makeZLDFile and the size checks use ladderProgram, so it is set from the program
            // editor before anything reads it.
            ladderProgram = (ILadder)programEditor;
            // The Verify delegate is optional; when it is null, verification is skipped and
            // compiling goes ahead.
            if (Verify != null && (Verify() == false))
            {
                MessageBox.Show(rm.GetMLString("SD_CARD_CONFIG_ERROR_LADDER_0"), GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            if (!compile.ConvertLadderToMnemonics(ladderProgram, symbolTable, true))
            {
                MessageBox.Show(rm.GetMLString("SD_CARD_CONFIG_ERROR_LADDER_0"), GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            // Starts from the compiled program size; comment bytes may be added below before the
            // capacity check.
            long programSize = ladderProgram.ProgramSize;
            if (convertWithComments == true)
            {
                ArrayList cmt = ladderProgram.GenerateBinaryDataForCommentDownload(symbolTable, convertWithComments);
                if (cmt != null)
                {
                    // Subtracts the comment data that would exist without scripts, so only the
                    // extra bytes from the full comment build are counted. For example, 500 bytes
                    // with scripts and 300 without adds 200 to programSize. With no subroutines
                    // and no FT1A scripts this stays 0, and the whole comment count is added.
                    int commentWithoutScriptDataSize = 0;
                    if ((0 < ladderProgram.SubroutineCount) ||
                            (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) && (0 < ladderProgram.ScriptTable.GetNumberOfScripts())))
                    {
                        ArrayList cmtWithoutScript = ladderProgram.GenerateBinaryDataForCommentDownload(symbolTable, false);
                        if (cmtWithoutScript != null)
                        {
                            commentWithoutScriptDataSize = cmtWithoutScript.Count;
                        }
                    }

                    // For FC6A PLCs, comment bytes are not added to the program size.
                    if (!GlobalFunctions.IsFC6A(programEditor.GetPlc().GetPLCType()))
                    {
                        programSize += (cmt.Count - commentWithoutScriptDataSize);
                    }
                }
            }

            // The PLC turns the program size into its total code size, which must not exceed its
            // maximum COD file size.
            bool overflow = ladderProgram.GetPlc().GetTotalCodeSize(programSize) > ladderProgram.GetPlc().GetMaximumCodeFileSizeInByte();
            if (overflow)
            {
                MessageBox.Show(rm.GetMLString("IDS_PLCCapacityError", "Program size exceeds PLC capacity"), rm.GetMLString("IDS_Error", "Error"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                return false;
            }

            // Save Code File
            // If MQTT Basic Settings is set to disabled, create a COD file with the system version as is.
            // If MQTT Basic Settings is set to enabled, write COD file if the required system version (minimum system version that can use MQTT Basic Settings) is lower than the system version.
            // If the required system version is higher than the system version, write the COD file after changing to the required system version.
            byte previousFWVersionCode = ladderProgram.GetPlc().GetFunctionAreaSettings().FWVersionCode;
            try
            {
                // Raises the version code only while the COD file is written. For example,
                // previous 10 and required 12 writes with 12, and the finally block puts 10 back
                // even if writing fails or throws.
                ladderProgram.GetPlc().GetFunctionAreaSettings().FWVersionCode = Math.Max(previousFWVersionCode, GetRequiredSystemVersionForMQTTSetting());

                ISerializer codeSerializer = new LadderSerialiser();
                if (codeSerializer.WriteCodeFile(makeCodFileName, ladderProgram, symbolTable, convertWithComments) == false)
                {
                    MessageBox.Show( rm.GetMLString("CODE_FILE_WRITING_FAILED_0", "Code File Writing Failed"), GlobalFunctions.GetMessageBoxTitle());
                    return false;
                }
			}                
            finally
            {
                ladderProgram.GetPlc().GetFunctionAreaSettings().FWVersionCode = previousFWVersionCode;
            }

            // This is checked after the COD write, so a COD file can already be on disk when this
            // path returns false.
            if (((ILadder)programEditor).IsCommentOverFlow == true)
            {
                MessageBox.Show(rm.GetMLString("SD_CARD_CONFIG_ZLD_COMMENT_SIZE_ERROR_0"), GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

            if(GlobalFunctions.IsPLCSupportsCustomHTML(programEditor.GetPlc().GetPLCType()))
            {
                // The global web page target drive is set to SD card only for this conversion and
                // restored in finally, whatever the outcome.
                var webPageTargetDriveBak = GlobalFunctions.WebPagesTargetDrive;
                GlobalFunctions.WebPagesTargetDrive = ENUM_WEBPAGE_TARGET_DRIVE.SD_CARD;
                try
                {
                    // The CustomHTML folder sits under the project file's directory. The web page
                    // editor DLL is extracted there before the custom HTML data is converted.
                    var projectDirPath = GlobalFunctions.AppendDirectorySeparator(Path.GetDirectoryName(((ILadder)programEditor).FileName));
                    var customHTMLDirPath = projectDirPath + GlobalFunctions.AppendDirectorySeparator("CustomHTML");
                    new WindLDR.WebPageEditor.WebPageEditor(projectDirPath).ExtractWebPageEditorDll(customHTMLDirPath, false);

                    WindLDR.DataClasses.CustomHtmlData.Instance.SetRequiredParameters(Path.GetDirectoryName(ladderProgram.FileName), ladderProgram.GetPlc().GetFunctionAreaSettings());
                    if (WindLDR.DataClasses.CustomHtmlData.Instance.ConvertCustomHTML() == false)
                    {
                        MessageBox.Show(rm.GetMLString("CUSTOM_HTML_CONVERT_ERROR_0"), GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                    }
                    // After a successful conversion, files meant only for system web pages are
                    // removed from the CustomHTML folder.
                    WindLDR.DataClasses.CustomHtmlData.Instance.DeleteFilesOnlyForSystemWebPage(customHTMLDirPath);
                }
                catch
                {
                    MessageBox.Show(rm.GetMLString("CUSTOM_HTML_CONVERT_ERROR_0"), GlobalFunctions.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
                finally
                {
                    GlobalFunctions.WebPagesTargetDrive = webPageTargetDriveBak;
                }    
            }

            return true;
        }

        private void SDMemoryCardConfigurationDialog_Load(object sender, EventArgs e)
        {
            // Show Help
            GlobalFunctions.ShowHelp(this, HelpFileType.DividedByWindowsDescAndOperationInstructions, 899);

            // With neither MQTT nor the web server SSL/TLS available, the download combo box is
            // locked to the PLC program choice.
            if (IsEnableMQTTSetting() == false && IsEnabledUsingSDWebServerSSLTLS() == false)
            {
                cmbDownload.Enabled = false;
                cmbDownload.Text = XMLResourceManager.Default.GetMLString("SD_CARD_CONFIG_PLC_PROGRAM_0");
            }

            // Displays/hides the button to import MQTT Basic Settings INI
            btnItemImportMQTTBasicSettingsIni.Visible = btnMQTT.Visible
                = IsEnableMQTTSetting();

            // Show/Hide the button related to the WebServer's SSL/TLS server certificate
            btnServerFunction.Visible = IsEnabledUsingSDWebServerSSLTLS();

            // Calls the handlers directly with null arguments so panel visibility and enabled
            // states match the initial control values; the handlers do not use their arguments.
            rdoDownload_CheckedChanged(null, null);
            rdoSpecifiFileName_CheckedChanged(null, null);
            cmbDownload_SelectedIndexChanged(null, null);
        }

        private void txtDownloadFilename_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The handler is detached while this method changes the text, and the finally
                // block attaches it again even after an exception.
                this.txtDownloadFilename.TextChanged -= new System.EventHandler(this.txtUploadFilename_TextChanged);
                // Each character is tested on its own against letters, digits, space, underscore
                // and hyphen; every other character is dropped.
                Regex forReplace = new Regex("^[a-zA-Z0-9 _-]*$");
                string str = string.Empty;
                for (int i = 0; i < this.txtDownloadFilename.Text.Length; i++)
                {
                    if (forReplace.IsMatch(txtDownloadFilename.Text[i].ToString()))
                    {
                        str += txtDownloadFilename.Text[i].ToString();
                    }
                }
                if (str != txtDownloadFilename.Text)
                {
                    // Moves the caret back by the number of removed characters. For example,
                    // typing "$" into "abc" at position 2 gives "ab$c" with the caret at 3. The
                    // filtered text is "abc" and the caret goes to 3 − 1 = 2.
                    int spos = txtDownloadFilename.SelectionStart - (txtDownloadFilename.Text.Length - str.Length);
                    this.txtDownloadFilename.Text = str;
                    this.txtDownloadFilename.SelectionStart = spos;
                }
            }
            catch (Exception ex)
            {
                global::CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(
                    new global::CommonClasses.DataClasses.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Developer));
            }
            finally
            {
                this.txtDownloadFilename.TextChanged += new System.EventHandler(this.txtUploadFilename_TextChanged);
            }
        }
        /// <summary>
        /// Returns true when the comment data for download would not fit the PLC's comment file
        /// limit.
        /// </summary>
        private bool checkCommentSize()
        {
            bool overFlow = false;

            int commentsSize = 0;
            ArrayList cmt_data = ladderProgram.GenerateBinaryDataForCommentDownload(symbolTable, true);
            if (cmt_data != null)
            {
                // Four bytes are added to the comment data length. For example, 1000 bytes of data
                // counts as 1004 against the limit.
                commentsSize = cmt_data.Count + 4;
            }
            else
            {
                // When no comment data is produced, a fixed size of 8 is used.
                commentsSize = 8;
            }
            if (GlobalFunctions.GetCommentFileMaxSize(GlobalFunctions.PLCType) < (commentsSize))
            {
                overFlow = true;
            }
            return overFlow;
        }

        private void SDMemoryCardConfigurationDialog_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            GlobalFunctions.ShowHelp(this, HelpFileType.OnlyWindowsDesc, 899);
        }

        /// <summary>
        /// F1 opens the same help page as the title-bar help button. Returning true keeps the base
        /// form from handling F1 again.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1)
            {
                SDMemoryCardConfigurationDialog_HelpButtonClicked(null, null);

                // Avoid Forwarding Help to the Base Form
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Copies a file including a sub-directory to the specified path
        /// </summary>
        /// <param name="sourceDirName">Copy source path</param>
        /// <param name="destDirName">Destination path</param>
        /// <param name="excludeFiles">File to be excluded from copy</param>
        public static void CopyDirectory(String sourceDirName, String destDirName, List<string> excludeFiles = null)
        {
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
                // Folder attributes are copied only when the destination folder is newly created;
                // an existing folder keeps its attributes.
                File.SetAttributes(destDirName, File.GetAttributes(sourceDirName));
            }

            // Adds a trailing separator so file and subfolder names can be appended directly.
            if (destDirName[destDirName.Length - 1] != Path.DirectorySeparatorChar)
                destDirName = destDirName + Path.DirectorySeparatorChar;

            string[] files = Directory.GetFiles(sourceDirName);
            for (int i = 0; i < files.Length; i++)
            {
                string file = files[i];
                // A file is skipped when its path, with backslashes turned into forward slashes,
                // ends with any excluded entry. For example, "img/a.png" excludes
                // "C:\proj\img\a.png".
                if (excludeFiles == null || excludeFiles.Find(n => file.Replace("\\", "/").EndsWith(n)) == null)
                    File.Copy(file, destDirName + Path.GetFileName(file), true);
            }

            // Each subfolder is copied by the same method with the same exclusion list, so
            // exclusions apply at every depth.
            foreach (string dirSubName in Directory.GetDirectories(sourceDirName))
                CopyDirectory(dirSubName, destDirName + Path.GetFileName(dirSubName), excludeFiles);
        }

        /// <summary>
        /// Set root certificate and private key of WebServer's TLS/SSL.
        /// </summary>
        /// <param name="argCertificateInfo">Custom certificate information</param>
        public void SetRootCertificateAndPrivateKey(CertificateInfo argCertificateInfo)
        {
            // Copies both items only when the argument holds both the root certificate and its
            // private key; otherwise the stored values stay unchanged.
            if (
                (argCertificateInfo != null) &&
                (
                    argCertificateInfo.CheckForDataExisting(CertificateInfo.EnumCertificateType.RootCertificate) &&
                    argCertificateInfo.CheckForDataExisting(CertificateInfo.EnumCertificateType.RootPrivateKey)
                )
           )
            {
                certificateInfoForServerFunction.SetArray(
                    CertificateInfo.EnumCertificateType.RootCertificate,
                    argCertificateInfo.GetArray(CertificateInfo.EnumCertificateType.RootCertificate)
                    );

                certificateInfoForServerFunction.SetArray(
                    CertificateInfo.EnumCertificateType.RootPrivateKey,
                    argCertificateInfo.GetArray(CertificateInfo.EnumCertificateType.RootPrivateKey)
                    );
            }

            // If the root certificate has already been updated, the status of the "Wizard Settings" button will not change.
            uctrlWebServerSSLCertificate.SetUISubBtnOpenBatchSettingWizard();
        }

        /// <summary>
        /// Get the root certificate and private key of WebServer's TLS/SSL.
        /// </summary>
        /// <param name="argCertificateInfo">Custom certificate information</param>
        public void GetRootCertificateAndPrivateKey(ref CertificateInfo argCertificateInfo)
        {
            // Fills the caller's object only when this dialog holds both the root certificate and
            // its private key; otherwise the argument is left unchanged.
            if (
                (argCertificateInfo != null) &&
                (
                    certificateInfoForServerFunction.CheckForDataExisting(CertificateInfo.EnumCertificateType.RootCertificate) &&
                    certificateInfoForServerFunction.CheckForDataExisting(CertificateInfo.EnumCertificateType.RootPrivateKey)
                )
           )
            {
                argCertificateInfo.SetArray(
                    CertificateInfo.EnumCertificateType.RootCertificate,
                    certificateInfoForServerFunction.GetArray(CertificateInfo.EnumCertificateType.RootCertificate)
                    );

                argCertificateInfo.SetArray(
                    CertificateInfo.EnumCertificateType.RootPrivateKey,
                    certificateInfoForServerFunction.GetArray(CertificateInfo.EnumCertificateType.RootPrivateKey)
                    );
            }

            // If the root certificate has already been updated, the status of the "Wizard Settings" button will not change.
            uctrlWebServerSSLCertificate.SetUISubBtnOpenBatchSettingWizard();
        }

        private void rdoDownload_CheckedChanged(object sender, EventArgs e)
        {
            // The download panels follow the download radio button and the upload panel follows
            // the upload one.
            panelUserWebPage.Visible = panelZLDProjectDownload.Visible = panelDownloadOptions.Visible = rdoDownload.Checked;

            panelZLDProjectUpload.Visible = rdoUpload.Checked;

            // Hide custom HTML settings if not applicable
            if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType) == false)
            {
                panelUserWebPage.Visible = false;
                panelDownloadOptions.Dock = DockStyle.Fill;
            }

            // When neither MQTT nor SSL/TLS is available, the combo box stays disabled as set at
            // load.
            if (IsEnableMQTTSetting() || IsEnabledUsingSDWebServerSSLTLS())
            {
                cmbDownload.Enabled = rdoDownload.Checked;
            }
        }

        private void btnMQTT_Click(object sender, EventArgs e)
        {
            ChangeMQTTTab();
        }

        /// <summary>
        /// Exactly one of the three tab buttons is left checked, matching the selected tab; the
        /// server function and general handlers keep the same rule.
        /// </summary>
        private void ChangeMQTTTab( )
        {
            tabSDMemoryCardConfiguration.SelectedTab = tabItemMQTT;
            btnMQTT.Checked = true;
            btnServerFunction.Checked = false;
            btnGeneral.Checked = false;
        }

        private void btnServerFunction_Click(object sender, EventArgs e)
        {
            ChangeServerFunctionTab();
        }

        private void ChangeServerFunctionTab()
        {
            tabSDMemoryCardConfiguration.SelectedTab = tabItemServerFunction;
            btnMQTT.Checked = false;
            btnServerFunction.Checked = true;
            btnGeneral.Checked = false;
        }

        private void btnGeneral_Click(object sender, EventArgs e)
        {
            tabSDMemoryCardConfiguration.SelectedTab = tabItemGeneral;
            btnMQTT.Checked = false;
            btnServerFunction.Checked = false;
            btnGeneral.Checked = true;
        }

        private void rdoCreateFromCurrentProject_CheckedChanged(object sender, EventArgs e)
        {
            this.btnConfigure.Enabled = this.rdoCreateFromCurrentProject.Checked;
        }

        private void rdoSpecifiFileName_CheckedChanged(object sender, EventArgs e)
        {
            this.txtUploadFilename.Enabled = this.rdoSpecifiFileName.Checked;
        }

        /// <summary>
        /// The same button imports MQTT basic settings INI in MQTT mode and the autoexe INI in any
        /// other mode.
        /// </summary>
        private void btnIniFile_Click(object sender, EventArgs e)
        {
            if (mode == OperatingMode.MQTT)
            {
                ImportMQTTBasicSettingsIni();
            }
            else
            {
                ImportAutoexeIni();
            }
        }

        /// <summary>
        /// Compares the displayed text with localized strings, so each choice depends on the
        /// resource text. The PLC program choice enables the ZLD panels only, the MQTT and server
        /// function choices enable just their own button, and any other text enables everything.
        /// </summary>
        private void cmbDownload_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbDownload.Text == XMLResourceManager.Default.GetMLString("SD_CARD_CONFIG_PLC_PROGRAM_0"))
            {
                panelUserWebPage.Enabled = panelDownloadOptions.Enabled = panelZLDProjectDownload.Enabled = true;
                btnMQTT.Enabled = false;
                btnServerFunction.Enabled = false;
            }
            else if (cmbDownload.Text == XMLResourceManager.Default.GetMLString("MQTT_MQTT_BASIC_SETTINGS_0"))
            {
                panelUserWebPage.Enabled = panelDownloadOptions.Enabled = panelZLDProjectDownload.Enabled = false;
                btnMQTT.Enabled = true;
                btnServerFunction.Enabled = false;
            }
            else if (cmbDownload.Text == XMLResourceManager.Default.GetMLString("FILES_FOR_SERVER_FUNCTION_0", "Files for Server function"))
            {
                panelUserWebPage.Enabled = panelDownloadOptions.Enabled = panelZLDProjectDownload.Enabled = false;
                btnMQTT.Enabled = false;
                btnServerFunction.Enabled = true;
            }
            else
            {
                panelUserWebPage.Enabled = panelDownloadOptions.Enabled = panelZLDProjectDownload.Enabled = true;
                btnMQTT.Enabled = true;
                btnServerFunction.Enabled = true;
            }
        }
        /// <summary>
        /// Disposes the designer-created components on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
