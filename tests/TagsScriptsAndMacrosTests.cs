/*
 * Drives the main window through reflection and scripted dialogs to check several features. Script
 * error state must survive a save and reopen, and the Script Manager must count SCRPT
 * instructions. GetTagInfo must answer the HMI editor with the project's tags, a saved user macro
 * must be offered for import, and an imported subroutine must open in its own editor. The tag
 * editor's button texts must follow a language loaded after the buttons were made. Two helpers add
 * a script to the Ladder's script table and call private MainForm methods by name. Each test
 * builds its own main window and deletes its temporary files or folder before it ends.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommunicationManager.TCE;
using TCE;
using TCE.Controls;
using WindLDR;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Structures;
using WindLDR.ScreenEntityManager;
using WindLDR.ScriptManager.Interfaces;
using WindLDR.Serialization;
using WindLDR.TagManager;
using WindOINV4.WCFNetNamedPipeService;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Tags kept with scripts, script state, the Script Manager's use counts, the cross reference's
    /// steps, the HMI editor's tags, macros and imported subroutines, the tag editor's texts: each
    /// through the main window as a user reaches it.
    /// </summary>
    public class TagsScriptsAndMacrosTests
    {
        /// <summary>
        /// Creates the script from the table itself, gives it the id and a name built from that id
        /// (id 2 gives "Script2"), then adds it. The script is returned so a caller can set more
        /// properties, such as Error, before saving.
        /// </summary>
        private static IScript AddScript(Ladder ladder, int id, string text)
        {
            IScript script = ladder.ScriptTable.CreateNewScript();
            script.ScriptId = id;
            script.ScriptName = "Script" + id;
            script.ScriptDataType = "Word (W)";
            script.ScriptData = text;
            ladder.ScriptTable.AddScript(script);
            return script;
        }

        /// <summary>
        /// Finds a private instance method of MainForm by its name and invokes it on the form,
        /// returning its result boxed, so a bool result must be cast back.
        /// </summary>
        private static object Invoke(MainForm form, string name, params object[] arguments)
        {
            return typeof(MainForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, arguments);
        }

        /// <summary>
        /// A saved project opened again: its script with errors has them, the other none; the
        /// Script Manager counts the SCRPT instructions that run a script.
        /// </summary>
        [Fact]
        public void AScriptOpensAgainWithItsErrorsAndTheScriptManagerCountsItsScrptInstructions()
        {
            // A fresh folder per run holds the saved project and is deleted recursively in the
            // finally block.
            string folder = Path.Combine(Path.GetTempPath(), "TagsScriptsAndMacrosTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                using (MainForm form = CommandsTests.NewMainForm())
                {
                    Ladder ladder = CommandsTests.Field<Ladder>(form, "ladder");
                    AddScript(ladder, 1, "[D0000] = 1;");
                    // Only the second script gets an Error value here; the first is left without
                    // one.
                    AddScript(ladder, 2, "[D99999] = ;").Error = "NG";
                    ladder.FileName = Path.Combine(folder, "scripts.pjw");
                    form.ExecuteCommand(MenuButtonOptions.FileSave);
                    // Reopens the same file just saved, so the checks below see the state that
                    // came back from disk.
                    Assert.True((bool)Invoke(form, "OpenProjectFile", ladder.FileName));
                    // The Ladder is read from the form again, since the checks must see the one
                    // held after the project was opened.
                    ladder = CommandsTests.Field<Ladder>(form, "ladder");
                    // The first script never had Error set in this test, yet "OK" is expected, so
                    // that value comes from the save and open path.
                    Assert.Equal("OK", ladder.ScriptTable.GetScript(1).Error);
                    Assert.Equal("NG", ladder.ScriptTable.GetScript(2).Error);

                    // The numeric operand "1" is the same value as the first script's id.
                    List<OperandStruct> operands = new List<OperandStruct> { new OperandStruct(), new OperandStruct(EnumOperandFieldType.NUMERIC, false, "1"), new OperandStruct(EnumOperandFieldType.Variable, false, "D0100") };
                    // Places the instruction's coil type in cell 0 of rung 0 of the main program,
                    // with the three operands above.
                    CommandsTests.Field<ScreenManager>(form, "screenManager").AddRungElement(Constant.MainProgramID, CommandsTests.Cell(Constant.MainProgramID, ladder.GetRung(0), 0),
                        new ScriptInstruction(Point.Empty).GetCoilType(), operands, EnumDataTypes.NOTINITIALIZED, false);
                    // Stays null if the Script Manager dialog never shows, which makes the
                    // assertion below fail.
                    string used = null;
                    CommandsTests.Answer(dialog =>
                    {
                        // Column 3 of the first row is read, then the dialog is closed so that
                        // ShowScriptManager can return.
                        used = CommandsTests.Field<ListView>(dialog, "lstScripts").Items[0].SubItems[3].Text;
                        dialog.Close();
                    });
                    Invoke(form, "ShowScriptManager", 0);
                    Assert.Equal("1", used);
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Started by the HMI editor on a project holding a tag: GetTagInfo answers it.
        /// </summary>
        [Fact]
        public void StartedByTheHmiEditorGetTagInfoAnswersTheProjectsTags()
        {
            // A plain MainForm is built here, rather than one from CommandsTests, because the
            // communicator is initialised with this form.
            using (MainForm form = new MainForm())
            {
                // The communicator must be initialised with the form before StartFromHmiEditor is
                // called.
                Assert.True(NV4Communicator.Instance.InitCommunicator(new[] { "Main.exe", "x:4302", "English", "", "144" }, form));
                try
                {
                    Invoke(form, "StartFromHmiEditor");
                    // The tag is added after the HMI editor start, so GetTagInfo must read the
                    // symbol table as it is when called.
                    CommandsTests.Field<SymbolTable>(form, "symbolTable").Add("LAMP", "run lamp", "Q0000");
                    // Item1 of the returned tuple must hold exactly this one tag.
                    TagInfo tag = Assert.Single(((IWindLDRServerToNV)form).GetTagInfo().Item1);
                    // The expected order is address, name and comment, while Add takes name,
                    // comment and then address.
                    Assert.Equal(new[] { "Q0000", "LAMP", "run lamp" }, new[] { tag.Address, tag.Name, tag.Comment });
                }
                finally
                {
                    // Closing the pipe server in finally means it is not left open even when an
                    // assertion fails.
                    WindLDRToNVPipeServer.Default.CloseWCFPipeServer(WindLDRToNVPipeServer.ServerType.WindLDR);
                }
            }
        }

        /// <summary>
        /// A project's user macro is saved with it and offered for import; a subroutine imported
        /// from it opens in its own editor and the import leaves nothing in the project's folder.
        /// </summary>
        [Fact]
        public void AMacroIsSavedAndOfferedAndAnImportedSubroutineOpensInItsEditor()
        {
            // A fresh folder per run holds the source project and the macro list folder and is
            // removed at the end.
            string folder = Path.Combine(Path.GetTempPath(), "TagsScriptsAndMacrosTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                using (MainForm form = CommandsTests.NewMainForm())
                {
                    Ladder ladder = CommandsTests.Field<Ladder>(form, "ladder");
                    ladder.AddUserDefineMacro(ladder.CreateNewUserDefineMacro(UserDefineMacro.ConvertToExternalNo(ladder.NextUserDefineMacroNumber), "Blink"));
                    ladder.AddSubroutine(ladder.CreateNewSubroutine(ladder.NextSubroutineNumber, "Pump"));
                    ladder.FileName = Path.Combine(folder, "source.pjw");
                    form.ExecuteCommand(MenuButtonOptions.FileSave);
                    // The serialiser reads the saved file through a separate "list" folder and
                    // must find only the one macro, Blink.
                    Assert.Equal(new[] { "Blink" }, new LadderSerialiser().GetUserDefineMacroListForImprot(ladder.FileName, Directory.CreateDirectory(Path.Combine(folder, "list")).FullName));

                    // A new project is created so that the subroutine named Pump found afterwards
                    // can only have come from the import.
                    form.ExecuteCommand(MenuButtonOptions.FileNew);
                    CommandsTests.Answer(dialog =>
                    {
                        // The file dialog (Mono's): its file name box and its Open button.
                        dialog.Controls.OfType<ComboBox>().Single(box => box.GetType() == typeof(ComboBox) && box.Text.Length == 0).Text = Path.Combine(folder, "source.pjw");
                        dialog.Controls.OfType<Button>().Single(button => button.Text == "Open").PerformClick();
                        CommandsTests.Answer(import =>
                        {
                            ((CheckedListBox)import.Controls.Find("names", true).Single()).SetItemChecked(0, true);
                            ((Button)import.AcceptButton).PerformClick();
                        });
                    });
                    form.ExecuteCommand(MenuButtonOptions.ImportSubroutine);
                    // The subroutine is looked up by name in the Ladder held after the import.
                    ISubroutine imported = CommandsTests.Field<Ladder>(form, "ladder").GetSubroutine("Pump");
                    // The editor dictionary is keyed by the program ID, which is why the
                    // subroutine is cast to IProgramEditor.
                    Assert.True(CommandsTests.Field<Dictionary<int, LadderEditorControl>>(form, "subprogramEditors").ContainsKey(((global::CommonInterfaces.IProgramEditor)imported).ID));
                    // The project's temporary folder must hold no subfolders once the import is
                    // over.
                    Assert.Empty(Directory.GetDirectories(WindLDR.Globals.Functions.GlobalFunctions.ProjectTemporaryFolderPath));
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// The tag editor's buttons, made before a language is loaded, take the texts of the one
        /// loaded then (as the launcher's when its starter sends the language).
        /// </summary>
        [Fact]
        public void TheTagEditorsButtonsTakeTheTextsOfTheLanguageLoadedAfterThem()
        {
            // A language file with no strings is loaded first, so controls made now get no texts
            // from it.
            string strings = Path.Combine(Path.GetTempPath(), "TagsScriptsAndMacrosTests" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(strings, "<Strings />");
            Common.Multilang.ResourceManager.Instance.ResourceLocation = strings;
            Common.Multilang.ResourceManager.Instance.LoadResources();
            // The file is removed once LoadResources has been called on it.
            File.Delete(strings);
            // The editor held by TCEManager is disposed before the container is made, so that the
            // buttons under test are made while the empty language is loaded.
            TCEManager.Instance.TCEMain.Dispose();
            using (TCEContainer container = new TCEContainer())
            {
                // The English file beside the test binaries is loaded only after the container
                // exists.
                Common.Multilang.ResourceManager.Instance.ResourceLocation = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TCE.Config", "TCE_EN.xml");
                Common.Multilang.ResourceManager.Instance.LoadResources();

                TCEMain editor = TCEManager.Instance.TCEMain;
                // Both buttons must show the English texts, even though they were made before that
                // language was loaded.
                Assert.Equal(new[] { "Delete", "Edit AB Tag" }, new[] { editor.Delete.Text, editor.btnEditABTag.Text });
            }
        }
    }
}
