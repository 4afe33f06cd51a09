/*
 * Checks that importing a subroutine and a user macro from a project saved under another
 * controller type leaves the open project's controller type unchanged, and that the project then
 * saves and opens again with the imported subroutine. A target project is first written straight
 * through LadderSerialiser. The main window then builds and saves the source project, opens the
 * target through its private OpenProjectFile, and runs each import command while
 * CommandsTests.Answer scripts the file dialog and the name-picking dialog behind it. The
 * controller type is held in the static GlobalFunctions.PLCType, so it is set before anything is
 * built and checked after each import.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindLDR;
using WindLDR.DataClasses;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Serialization;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Subroutines and user macros imported from a project of another controller type, through the
    /// main window as a user reaches them.
    /// </summary>
    public class TagImportTests
    {
        /// <summary>
        /// An FC5A project takes a subroutine and a user macro of an FC6A project: it stays FC5A,
        /// saves and opens again as FC5A with the subroutine.
        /// </summary>
        [Fact]
        public void ImportsFromAnFC6AProjectLeaveTheFC5AProjectsTypeAndItOpensAgain()
        {
            // A fresh folder per run keeps repeated runs apart; the finally block deletes it with
            // everything written inside.
            string folder = Path.Combine(Path.GetTempPath(), "TagImportTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "work"));
            try
            {
                // These static settings are set before the Ladder is built, so that SetPlc and the
                // save work under this controller type.
                GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
                GlobalFunctions.PLCType = EnumPLCTypes.FC5A_C16R2;
                Ladder target = new Ladder();
                target.SetPlc(GlobalFunctions.PLCType);
                // The target must exist on disk, because the test later opens it through the main
                // window; the assertion stops the test here if it could not be written.
                Assert.True(new LadderSerialiser().SaveProject("target", folder, Path.Combine(folder, "work"), target, new SymbolTable(-1), null, false, false, null));

                using (MainForm form = CommandsTests.NewMainForm())
                {
                    Ladder ladder = CommandsTests.Field<Ladder>(form, "ladder");
                    // The macro's number is passed through ConvertToExternalNo before the macro is
                    // created, while the subroutine takes NextSubroutineNumber as it is.
                    ladder.AddUserDefineMacro(ladder.CreateNewUserDefineMacro(UserDefineMacro.ConvertToExternalNo(ladder.NextUserDefineMacroNumber), "Blink"));
                    ladder.AddSubroutine(ladder.CreateNewSubroutine(ladder.NextSubroutineNumber, "Pump"));
                    ladder.FileName = Path.Combine(folder, "source.pjw");
                    // Saving under this FileName gives both import dialogs a source file to read.
                    form.ExecuteCommand(MenuButtonOptions.FileSave);

                    // OpenProjectFile is a private instance method, so reflection is used to reach
                    // it; it returns true when the project opened.
                    MethodInfo open = typeof(MainForm).GetMethod("OpenProjectFile", BindingFlags.NonPublic | BindingFlags.Instance);
                    Assert.True((bool)open.Invoke(form, new object[] { Path.Combine(folder, "target.pjw") }));
                    foreach (int import in new[] { MenuButtonOptions.ImportSubroutine, MenuButtonOptions.UserDefineMacroImport })
                    {
                        // The dialog handlers are given before ExecuteCommand runs the import, and
                        // the inner Answer handles the name list that follows the click on Open.
                        CommandsTests.Answer(dialog =>
                        {
                            // The file-name box is taken to be the one whose type is exactly
                            // ComboBox and whose text is still empty, which leaves out derived
                            // combo boxes.
                            dialog.Controls.OfType<ComboBox>().Single(box => box.GetType() == typeof(ComboBox) && box.Text.Length == 0).Text = Path.Combine(folder, "source.pjw");
                            dialog.Controls.OfType<Button>().Single(button => button.Text == "Open").PerformClick();
                            CommandsTests.Answer(names =>
                            {
                                ((CheckedListBox)names.Controls.Find("names", true).Single()).SetItemChecked(0, true);
                                ((Button)names.AcceptButton).PerformClick();
                            });
                        });
                        form.ExecuteCommand(import);
                        // The type is checked after each import on its own, so a failure shows
                        // which import changed it.
                        Assert.Equal(EnumPLCTypes.FC5A_C16R2, GlobalFunctions.PLCType);
                    }

                    form.ExecuteCommand(MenuButtonOptions.FileSave);
                    Assert.True((bool)open.Invoke(form, new object[] { Path.Combine(folder, "target.pjw") }));
                    // The Ladder is read from the form again rather than reusing the earlier
                    // reference, so the checks below see the one held after reopening.
                    ladder = CommandsTests.Field<Ladder>(form, "ladder");
                    Assert.Equal(EnumPLCTypes.FC5A_C16R2, ladder.GetPlc().GetPLCType());
                    Assert.NotNull(ladder.GetSubroutine("Pump"));
                }
            }
            finally
            {
                // The recursive delete also removes the work subfolder and both project files.
                Directory.Delete(folder, true);
            }
        }
    }
}
