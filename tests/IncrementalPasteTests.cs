using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindLDR;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.SingleInputElements;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Incremental Copy and Paste of several rungs; ALT uses its one bit;
    /// Convert after an Incremental Copy and Paste.
    /// </summary>
    public class IncrementalPasteTests
    {
        private static string[] Devices(Ladder ladder, int rung)
        {
            return ladder.GetRung(rung).RungElementList.Where(e => e.GetNoOfOperands() > 0).Select(e => e.GetOperand(0).AllocationNumber).ToArray();
        }

        /// <summary>
        /// The rungs LOD I0 / OUT Q0 and LOD I3 / OUT Q3 selected, Edit > Incremental Copy and Paste
        /// (increment 1) pastes LOD I1 / OUT Q1 and LOD I4 / OUT Q4 below them; Undo takes both back.
        /// </summary>
        [Fact]
        public void IncrementalCopyAndPasteOfTwoRungsRaisesBoth()
        {
            using (MainForm form = CommandsTests.NewMainForm())
            {
                Ladder ladder = CommandsTests.Field<Ladder>(form, "ladder");
                form.ExecuteCommand(MenuButtonOptions.EditAppendRung);
                foreach (int rung in new[] { 0, 1 })
                {
                    CommandsTests.Place(form, Constant.MainProgramID, ladder.GetRung(rung), 0, new NormallyOpen(Point.Empty), "I000" + (rung * 3));
                    CommandsTests.Place(form, Constant.MainProgramID, ladder.GetRung(rung), 1, new Output(Point.Empty), "Q000" + (rung * 3));
                }
                ladder.CurrentRungIndex = 0;
                form.ExecuteCommand(MenuButtonOptions.EditSelectRung);
                form.ExecuteCommand(MenuButtonOptions.EditSelectRung);

                CommandsTests.Answer(dialog => dialog.DialogResult = DialogResult.OK);
                form.ExecuteCommand(MenuButtonOptions.EditIncrementalCopyPaste);

                Assert.Equal(new[] { "I0000 Q0000", "I0003 Q0003", "I0001 Q0001", "I0004 Q0004" }, Enumerable.Range(0, ladder.GetRungCount()).Select(i => string.Join(" ", Devices(ladder, i))));
                form.ExecuteCommand(MenuButtonOptions.EditUndo);
                Assert.Equal(new[] { "I0000 Q0000", "I0003 Q0003" }, Enumerable.Range(0, ladder.GetRungCount()).Select(i => string.Join(" ", Devices(ladder, i))));
            }
        }

        /// <summary>
        /// LOD I0 / OUT Q0 converted, then copied and pasted raised by 1: Convert lists I0001 / Q0001 for
        /// the pasted rung, with no device used twice.
        /// </summary>
        [Fact]
        public void ConvertAfterAnIncrementalCopyAndPasteListsTheRaisedDevices()
        {
            using (MainForm form = CommandsTests.NewMainForm())
            {
                Ladder ladder = CommandsTests.Field<Ladder>(form, "ladder");
                CommandsTests.Place(form, Constant.MainProgramID, ladder.GetRung(0), 0, new NormallyOpen(Point.Empty), "I0000");
                CommandsTests.Place(form, Constant.MainProgramID, ladder.GetRung(0), 1, new Output(Point.Empty), "Q0000");
                LadderRampAndColumnTests.Convert(form, out _);
                form.ExecuteCommand(MenuButtonOptions.EditSelectRung);
                CommandsTests.Answer(dialog => dialog.DialogResult = DialogResult.OK);
                form.ExecuteCommand(MenuButtonOptions.EditIncrementalCopyPaste);

                LadderRampAndColumnTests.Convert(form, out string messages);
                var mnemonics = ladder.GetRung(1).GetMnemonicList();
                Assert.Equal("LOD I0001 OUT Q0001", string.Join(" ", Enumerable.Range(0, mnemonics.GetMnemonicCount()).Select(i => mnemonics.GetMnemonic(i)).Where(m => m.Operand != "").Select(m => m.MnemonicCommand + " " + m.Operand)));
                Assert.DoesNotContain("more than one", messages);
            }
        }

        /// <summary>
        /// LOD I1 / ALT M10: the cross reference lists M0010 alone for the ALT, not M0010 … M0027.
        /// </summary>
        [Fact]
        public void AnAltUsesItsOneBit()
        {
            using (MainForm form = CommandsTests.NewMainForm())
            {
                Ladder ladder = CommandsTests.Field<Ladder>(form, "ladder");
                CommandsTests.Place(form, Constant.MainProgramID, ladder.GetRung(0), 0, new NormallyOpen(Point.Empty), "I0001");
                typeof(MainForm).GetField("selectedCoilType", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, GlobalFunctions.GetCoilTypeFromCursorID(CursorTypes.ALT));
                CommandsTests.Field<TextBox>(form, "operandBox").Text = "M10";
                typeof(MainForm).GetMethod("PlaceInstruction", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { CommandsTests.Cell(Constant.MainProgramID, ladder.GetRung(0), 1) });

                var uses = new WindLDR.DataClasses.Online.CrossReference().ProcessSymbolAll(ladder, CommandsTests.Field<SymbolTable>(form, "symbolTable"));
                Assert.Equal(new[] { "M0010" }, uses.SelectMany(info => info).Where(use => use.Symbol == "ALT").Select(use => use.SymbolName));
            }
        }
    }
}
