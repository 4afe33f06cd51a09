using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindLDR;
using WindLDR.CommonInterfaces;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.SingleInputElements;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Functions;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Instructions placed through their dialogs convert on a project saved and opened again as
    /// on the project never saved.
    /// </summary>
    public class ReopenR7Tests
    {
        /// <summary>
        /// LOD I0 and ENCO (bits 1, S1 M0000, D1 D0100) placed through its dialog on a new FC6A
        /// project, converted, saved, File > New, opened: Convert gives no error (the opened ENCO's
        /// devices are checked as S1 and D1, after the bits).
        /// </summary>
        [Fact]
        public void AnEncoPlacedThroughItsDialogConvertsAfterSaveNewAndOpen()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ReopenR7Tests" + Guid.NewGuid().ToString("N"))).FullName;
            string file = Path.Combine(folder, "enco.pjw");
            using (MainForm form = CommandsTests.NewMainForm())
            {
                Ladder ladder = CommandsTests.Field<Ladder>(form, "ladder");
                CommandsTests.Place(form, Constant.MainProgramID, ladder.GetRung(0), 0, new NormallyOpen(Point.Empty), "I0000");
                typeof(MainForm).GetField("selectedCoilType", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, GlobalFunctions.GetCoilTypeFromCursorID(CursorTypes.ENCO));
                using (CommandsTests.Answer(dialog =>
                {
                    CommandsTests.Field<Control>(dialog, "txtSourceTagName").Text = "M0000";
                    CommandsTests.Field<Control>(dialog, "txtDestinationTagName").Text = "D0100";
                    dialog.GetType().GetMethod("btnOk_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { dialog, EventArgs.Empty });
                }))
                {
                    typeof(MainForm).GetMethod("PlaceInstruction", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { CommandsTests.Cell(Constant.MainProgramID, ladder.GetRung(0), 1) });
                }
                form.ExecuteCommand(MenuButtonOptions.ConvertProgram);
                ladder.FileName = file;
                form.ExecuteCommand(MenuButtonOptions.FileSave);
                form.ExecuteCommand(MenuButtonOptions.FileNew);
                Assert.True((bool)typeof(MainForm).GetMethod("OpenProjectFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { file }));
                WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList().Clear();
                form.ExecuteCommand(MenuButtonOptions.ConvertProgram);
                IMessageList messages = WindLDR.MessageHandler.MessageHandler.GetCurrentMessageList();

                Assert.Equal("ENCO", CommandsTests.Field<Ladder>(form, "ladder").GetRung(0).RungElementList.Last().GetMnemonicSymbol());
                Assert.Equal(0, messages.Count());
            }
            Directory.Delete(folder, true);
        }
    }
}
