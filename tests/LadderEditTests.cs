using System;
using System.Linq;
using System.Reflection;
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
    /// Ladder editing in the main window: undo of a placement that widened the
    /// rung, lines and columns, incremental paste of one contact, RAMP from the instruction list.
    /// </summary>
    public class LadderEditTests
    {
        private static T Field<T>(object owner, string name) => CommandsTests.Field<T>(owner, name);

        /// <summary>
        /// Clicks a cell of the first rung with the instruction bar's button and the typed operands,
        /// then puts the cursor there, as a user does.
        /// </summary>
        private static void Place(MainForm form, string button, string operands, int column)
        {
            LdrsheetsTests.Place(form, button, operands, column);
            Field<ScreenManager>(form, "screenManager").UpdatePivotPoint(Constant.MainProgramID, CommandsTests.Cell(Constant.MainProgramID, Field<Ladder>(form, "ladder").GetRung(0), column));
        }

        /// <summary>
        /// A timer placed after LOD I0 / SET M0 widens the rung; Undo gives the rung back its width,
        /// with SET at the right rail again.
        /// </summary>
        [Fact]
        public void UndoOfATimerThatWidenedTheRungGivesTheRungItsWidthBack()
        {
            using (MainForm form = CommandsTests.NewMainForm())
            {
                IRung rung = Field<Ladder>(form, "ladder").GetRung(0);
                Place(form, "LOD", "I0", 0);
                Place(form, "SET", "M0", 1);
                int columns = rung.GetLadderColumns();
                Place(form, "TIM", "T0 10", 2);
                Assert.True(rung.GetLadderColumns() > columns);

                form.ExecuteCommand(MenuButtonOptions.EditUndo);

                rung = Field<Ladder>(form, "ladder").GetRung(0);
                Assert.Equal(columns, rung.GetLadderColumns());
                Assert.Equal(columns, rung.RungElementList.Single(e => e.GetMnemonicSymbol() == "SET").EndPosition.X);
            }
        }

        /// <summary>
        /// On a one-line rung LOD I0 / OUT Q0: Insert Line on its last line adds one line; Insert,
        /// Append and Delete Column each change one column, the coil staying at the right rail.
        /// </summary>
        [Fact]
        public void EachLineAndColumnCommandChangesOneLineOrColumnAndTheCoilStaysAtTheRail()
        {
            using (MainForm form = CommandsTests.NewMainForm())
            {
                IRung rung = Field<Ladder>(form, "ladder").GetRung(0);
                Place(form, "OUT", "Q0", 1);
                Place(form, "LOD", "I0", 0);
                int columns = rung.GetLadderColumns();
                IRungElement coil = rung.RungElementList.Single(e => e is Output);

                form.ExecuteCommand(MenuButtonOptions.EditInsertLadderLine);
                Assert.Equal(2, rung.GetLadderLines());
                form.ExecuteCommand(MenuButtonOptions.EditInsertLadderColumn);
                Assert.Equal(columns + 1, rung.GetLadderColumns());
                form.ExecuteCommand(MenuButtonOptions.EditAppendLadderColumn);
                Assert.Equal(columns + 2, rung.GetLadderColumns());
                Assert.Equal(rung.GetLadderColumns(), coil.EndPosition.X);
                form.ExecuteCommand(MenuButtonOptions.EditDeleteLadderColumn);
                Assert.Equal(columns + 1, rung.GetLadderColumns());
                Assert.Equal(rung.GetLadderColumns(), coil.EndPosition.X);
            }
        }

        /// <summary>
        /// A single contact copied and pasted with Edit > Incremental Paste (increment 1) comes in
        /// with its device raised.
        /// </summary>
        [Fact]
        public void IncrementalPasteOfASingleContactRaisesItsDevice()
        {
            using (MainForm form = CommandsTests.NewMainForm())
            {
                Ladder ladder = Field<Ladder>(form, "ladder");
                Place(form, "LOD", "I0", 0);
                form.ExecuteCommand(MenuButtonOptions.EditCopy);
                form.ExecuteCommand(MenuButtonOptions.EditAppendRung);
                Field<ScreenManager>(form, "screenManager").UpdatePivotPoint(Constant.MainProgramID, CommandsTests.Cell(Constant.MainProgramID, ladder.GetRung(1), 0));

                CommandsTests.Answer(dialog => dialog.DialogResult = DialogResult.OK);
                form.ExecuteCommand(MenuButtonOptions.EditIncrementalPaste);

                Assert.Equal("I0001", ladder.GetRung(1).RungElementList.Single(e => e is NormallyOpen).GetOperand(0).AllocationNumber);
            }
        }

        /// <summary>
        /// RAMP picked from the instruction list and set up in its dialog (S1 D0, D1 M0) is placed.
        /// </summary>
        [Fact]
        public void RampPickedFromTheInstructionListIsPlacedOnOk()
        {
            using (MainForm form = CommandsTests.NewMainForm())
            {
                IRung rung = Field<Ladder>(form, "ladder").GetRung(0);
                Field<ComboBox>(form, "instructionList").SelectedItem = "RAMP";
                CommandsTests.Answer(dialog =>
                {
                    Field<TextBox>(dialog, "txtSourceTagName").Text = "D0000";
                    Field<TextBox>(dialog, "txtDestinationTagName").Text = "M0000";
                    dialog.GetType().GetMethod("btnOk_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { dialog, EventArgs.Empty });
                });
                typeof(MainForm).GetMethod("PlaceInstruction", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { CommandsTests.Cell(Constant.MainProgramID, rung, 0) });

                Assert.Contains(Field<Ladder>(form, "ladder").GetRung(0).RungElementList, e => e.GetCoilType() == (int)EnumCoilType.RAMP);
            }
        }
    }
}
