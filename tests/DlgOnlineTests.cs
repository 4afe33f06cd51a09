/*
 * Checks two parts of the online path: writing a project's code file, which also writes a comment
 * file beside it, and saving then reading the communication settings in the WINDLDR.ini file. The
 * first test writes to a uniquely named temporary file and deletes both files in a finally block.
 * The second keeps the ini file's text before writing and restores it afterwards, so the settings
 * it writes do not stay.
 */
using System;
using System.IO;
using System.Linq;
using WindLDR.DataClasses;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Objects;
using WindLDR.Globals.PLCCommunication;
using WindLDR.Serialization;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The communication settings the online dialogs keep in the user's WINDLDR.ini.
    /// </summary>
    public class DlgOnlineTests
    {
        /// <summary>
        /// The download of an FC6A program sends the comment file (.cmt) beside its code file after the program.
        /// </summary>
        [Fact]
        public void CodeFileConvertedForAnFC6AIsWrittenWithItsCommentFileBesideIt()
        {
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C16XXXE;
            Ladder ladder = new Ladder();
            ladder.SetPlc(EnumPLCTypes.FC6A_C16XXXE);
            ladder.FileName = "Conveyor.ldr";
            // Comment download is switched on with the source file name setting; the test later
            // looks for the file name in the comment text.
            ladder.SetCommentDownloadSetting((int)WindLDR.DataClasses.CommentSettings.SourceFileName, true);
            SymbolTable symbolTable = new SymbolTable(0);
            // A GUID without dashes makes the name unique, and the comment file's path is the code
            // file's with .cmt in place of .cod.
            string codeFile = Path.Combine(Path.GetTempPath(), "DlgOnlineTests" + Guid.NewGuid().ToString("N") + ".cod");
            string commentFile = Path.ChangeExtension(codeFile, ".cmt");
            try
            {
                Assert.True(new LadderSerialiser().WriteCodeFile(codeFile, ladder, symbolTable, true));

                byte[] comments = File.ReadAllBytes(commentFile);
                // The first four bytes are a big-endian count of the bytes after them: 00 00 00 20
                // would mean 32 more bytes.
                Assert.Equal(comments.Length - 4, (comments[0] << 24) | (comments[1] << 16) | (comments[2] << 8) | comments[3]);
                // The body after the count is read as ASCII text.
                string text = System.Text.Encoding.ASCII.GetString(comments, 4, comments.Length - 4);
                Assert.StartsWith("IDED", text);
                Assert.Contains("Conveyor", text);
            }
            finally
            {
                File.Delete(codeFile);
                File.Delete(commentFile);
            }
        }

        [Fact]
        public void EthernetChosenInTheCommunicationSettingsIsReadBackAsADirectEthernetLink()
        {
            string iniPath = LadderSerialiser.INIFilePath;
            // Null when there was no file, and then nothing is written back.
            string saved = File.Exists(iniPath) ? File.ReadAllText(iniPath) : null;
            try
            {
                CommunicationDataSerializer serializer = new CommunicationDataSerializer("WINDLDR.ini", "Talvinia", GlobalFunctions.GetWindLDRFolderName());
                serializer.Write(new CommunicationSettings() { SelectedConnectionType = CommunicationSettings.ConnectionType.Ethernet, EthernetComm = new CommunicationSettings.Ethernet(EnumPLCTypes.FC6A_C16XXXE) });

                // The read target gets an Ethernet object for the same controller and is made the
                // global settings before Read fills it.
                CommunicationSettings read = new CommunicationSettings() { EthernetComm = new CommunicationSettings.Ethernet(EnumPLCTypes.FC6A_C16XXXE) };
                GlobalObjects.CommSettings = read;
                serializer.Read(EnumPLCTypes.FC6A_C16XXXE, read);

                Assert.Equal(CommunicationSettings.ConnectionType.Ethernet, read.SelectedConnectionType);
                // The Ethernet type read back must be Normal.
                Assert.Equal(CommunicationSettings.EthernetType.Normal, read.EthernetComm.EthernetType);
            }
            finally
            {
                if (saved != null)
                {
                    File.WriteAllText(iniPath, saved);
                }
            }
        }
    }
}
