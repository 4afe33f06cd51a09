using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WindLDR;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.SingleInputElements;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.ScreenEntityManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Ladder editing in the main window: Undo of a vertical line, the rung after
    /// Undo, Incremental Copy and Paste.
    /// </summary>
    public class LadderUndoAndIncrementTests
    {
        private static T Field<T>(object owner, string name) => CommandsTests.Field<T>(owner, name);

        private static string[] Devices(Ladder ladder, int rung)
        {
            return ladder.GetRung(rung).RungElementList.Where(e => e.GetNoOfOperands() > 0).Select(e => e.GetOperand(0).AllocationNumber).ToArray();
        }

        /// <summary>
        /// On a two-line rung LOD I0 / OUT Q0, Undo of a vertical line placed on the cell of OUT Q0
        /// takes the line away and leaves OUT Q0.
        /// </summary>
        [Fact]
        public void UndoOfAVerticalLineOnACoilTakesTheLineAndLeavesTheCoil()
        {
            using (MainForm form = CommandsTests.NewMainForm())
            {
                Ladder ladder = Field<Ladder>(form, "ladder");
                LdrsheetsTests.Place(form, "LOD", "I0", 0);
                LdrsheetsTests.Place(form, "OUT", "Q0", 1);
                form.ExecuteCommand(MenuButtonOptions.EditAppendLadderLine);
                LdrsheetsTests.Place(form, "|", string.Empty, 1);
                Assert.Contains(ladder.GetRung(0).RungElementList, e => e.GetCoilType() == (int)EnumCoilTypes.DIFF_VERTICALLINE);

                form.ExecuteCommand(MenuButtonOptions.EditUndo);

                Assert.DoesNotContain(ladder.GetRung(0).RungElementList, e => e.GetCoilType() == (int)EnumCoilTypes.DIFF_VERTICALLINE);
                Assert.Equal(new[] { "I0000", "Q0000" }, Devices(ladder, 0));
            }
        }

        /// <summary>
        /// After Undo of a contact placed before OUT Q2 on rung 3 (the cursor since moved to rung 1),
        /// and Undo of Append Column there, Append Line adds its line to rung 3.
        /// </summary>
        [Fact]
        public void AfterUndoOnRungThreeAppendLineAddsToRungThree()
        {
            using (MainForm form = CommandsTests.NewMainForm())
            {
                Ladder ladder = Field<Ladder>(form, "ladder");
                form.ExecuteCommand(MenuButtonOptions.EditAppendRung);
                form.ExecuteCommand(MenuButtonOptions.EditAppendRung);
                CommandsTests.Place(form, Constant.MainProgramID, ladder.GetRung(2), 1, new Output(Point.Empty), "Q0002");
                CommandsTests.Place(form, Constant.MainProgramID, ladder.GetRung(2), 0, new NormallyOpen(Point.Empty), "I0002");
                ladder.CurrentRungIndex = 0;
                form.ExecuteCommand(MenuButtonOptions.EditUndo);
                form.ExecuteCommand(MenuButtonOptions.EditAppendLadderColumn);
                form.ExecuteCommand(MenuButtonOptions.EditUndo);

                form.ExecuteCommand(MenuButtonOptions.EditAppendLadderLine);

                Assert.Equal(new[] { 1, 1, 2 }, Enumerable.Range(0, 3).Select(i => ladder.GetRung(i).GetLadderLines()));
            }
        }

        /// <summary>
        /// Five rungs LOD I0 to LOD I4, their devices read back in order after Undo of a deletion
        /// of rungs 2 to 4 done by the given action.
        /// </summary>
        private static string[] DevicesAfterUndoOfADeletion(System.Action<MainForm, Ladder> delete)
        {
            using (MainForm form = CommandsTests.NewMainForm())
            {
                Ladder ladder = Field<Ladder>(form, "ladder");
                for (int rung = 0; rung < 5; rung++)
                {
                    if (rung > 0) form.ExecuteCommand(MenuButtonOptions.EditAppendRung);
                    CommandsTests.Place(form, Constant.MainProgramID, ladder.GetRung(rung), 0, new NormallyOpen(Point.Empty), "I000" + rung);
                }
                delete(form, ladder);
                Assert.Equal(2, ladder.GetRungCount());
                form.ExecuteCommand(MenuButtonOptions.EditUndo);
                return Enumerable.Range(0, ladder.GetRungCount()).SelectMany(rung => Devices(ladder, rung)).ToArray();
            }
        }

        /// <summary>
        /// Rungs 2 to 4 selected from the bottom up, deleted and taken back with Undo, come back
        /// in their places and order.
        /// </summary>
        [Fact]
        public void UndoOfRungsDeletedAfterASelectionFromTheBottomUpPutsThemBackInOrder()
        {
            Assert.Equal(new[] { "I0000", "I0001", "I0002", "I0003", "I0004" }, DevicesAfterUndoOfADeletion((form, ladder) =>
            {
                ScreenManager screens = Field<ScreenManager>(form, "screenManager");
                screens.UpdatePivotPoint(Constant.MainProgramID, CommandsTests.Cell(Constant.MainProgramID, ladder.GetRung(3), 0));
                screens.ChangeSelectionArea(Constant.MainProgramID, CommandsTests.Cell(Constant.MainProgramID, ladder.GetRung(1), 0), 0, 0);
                form.ExecuteCommand(MenuButtonOptions.EditDeleteRung);
            }));
        }

        /// <summary>
        /// A program's rung selection set with its start below its end (rung 4 to rung 2), deleted
        /// and taken back with Undo, puts the rungs back from rung 2.
        /// </summary>
        [Fact]
        public void UndoOfRungsDeletedFromASelectionWhoseStartIsTheHigherIndexPutsThemBackFromTheLowest()
        {
            Assert.Equal(new[] { "I0000", "I0001", "I0002", "I0003", "I0004" }, DevicesAfterUndoOfADeletion((form, ladder) =>
            {
                IProgram program = ladder.MainProgram;
                program.SelectedStartRungIndex = 3;
                program.SelectedEndRungIndex = 1;
                program.IsSelectionRungList = true;
                program.DeleteSelectedRungs(Field<ScreenManager>(form, "screenManager").GetUndoStack(Constant.MainProgramID));
            }));
        }

        /// <summary>
        /// Edit > Incremental Copy and Paste (increment 1) of the selected rung LOD I0 / OUT Q0
        /// gives a second rung LOD I1 / OUT Q1 below it.
        /// </summary>
        [Fact]
        public void IncrementalCopyAndPasteOfARungGivesTheNextRungIncremented()
        {
            using (MainForm form = CommandsTests.NewMainForm())
            {
                Ladder ladder = Field<Ladder>(form, "ladder");
                LdrsheetsTests.Place(form, "LOD", "I0", 0);
                LdrsheetsTests.Place(form, "OUT", "Q0", 1);
                form.ExecuteCommand(MenuButtonOptions.EditSelectRung);
                IRung copied = ladder.GetRung(0);

                CommandsTests.Answer(dialog => dialog.DialogResult = DialogResult.OK);
                form.ExecuteCommand(MenuButtonOptions.EditIncrementalCopyPaste);

                Assert.Equal(2, ladder.GetRungCount());
                Assert.Same(copied, ladder.GetRung(0));
                Assert.Equal(new[] { "I0000", "Q0000" }, Devices(ladder, 0));
                Assert.Equal(new[] { "I0001", "Q0001" }, Devices(ladder, 1));
            }
        }
    }
}
