/*
 * Builds a two-rung ladder through the main window's private placement path, saves it, starts a
 * new project and reopens the file. It then checks that the cross reference lists only the timer
 * and counter named in the operands. The form, field access and cell points come from
 * CommandsTests helpers. The temporary folder is removed in finally, so it goes even when an
 * assertion fails.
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
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The cross reference: a timer or counter instruction uses its one timer or counter.
    /// </summary>
    public class TimerCounterTagsTests
    {
        /// <summary>
        /// Calls a non-public instance method by name and returns its result. Exceptions thrown
        /// inside it arrive wrapped in a TargetInvocationException.
        /// </summary>
        private static object Invoke(object owner, string name, params object[] arguments)
        {
            return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, arguments);
        }

        /// <summary>
        /// LOD I1 / TIM T0 10 and LOD I2 / CNT C5 10 saved and opened again: the cross reference (the
        /// window's, the export's and the tag file's) lists T0000 and C0005 alone, not T0001 … T0015.
        /// </summary>
        [Fact]
        public void AReopenedTimerAndCounterUseTheirOneTimerAndCounter()
        {
            // The "N" format gives 32 hex digits with no hyphens, so each run gets its own folder.
            string folder = Path.Combine(Path.GetTempPath(), "TimerCounterTagsTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                using (MainForm form = CommandsTests.NewMainForm())
                {
                    Ladder ladder = CommandsTests.Field<Ladder>(form, "ladder");
                    // Each tuple holds the cursor type, the operand text, the rung index and the
                    // column.
                    foreach (var placed in new[] { Tuple.Create(CursorTypes.LOD, "I1", 0, 0), Tuple.Create(CursorTypes.TIM, "T0 10", 0, 1), Tuple.Create(CursorTypes.LOD, "I2", 1, 0), Tuple.Create(CursorTypes.CNT, "C5 10", 1, 1) })
                    {
                        // A rung is appended when the target index equals the rung count, one past
                        // the last rung. For example, LOD I2 targets rung 1 while the count is 1.
                        if (placed.Item3 == ladder.MainProgram.GetRungCount())
                        {
                            form.ExecuteCommand(MenuButtonOptions.EditAppendRung);
                        }
                        // The coil type is set straight into the field instead of by a toolbar
                        // click. It is mapped from the cursor id.
                        typeof(MainForm).GetField("selectedCoilType", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, GlobalFunctions.GetCoilTypeFromCursorID(placed.Item1));
                        CommandsTests.Field<TextBox>(form, "operandBox").Text = placed.Item2;
                        Invoke(form, "PlaceInstruction", CommandsTests.Cell(Constant.MainProgramID, ladder.GetRung(placed.Item3), placed.Item4));
                    }
                    ladder.FileName = Path.Combine(folder, "Timer.pjw");
                    form.ExecuteCommand(MenuButtonOptions.FileSave);
                    // FileNew clears the form, so the check sees only what OpenProjectFile loads
                    // back from disk.
                    form.ExecuteCommand(MenuButtonOptions.FileNew);
                    Assert.True((bool)Invoke(form, "OpenProjectFile", Path.Combine(folder, "Timer.pjw")));

                    // The ladder and symbol table fields are read again after the open, not reused
                    // from before the save.
                    var uses = new WindLDR.DataClasses.Online.CrossReference().ProcessSymbolAll(CommandsTests.Field<Ladder>(form, "ladder"), CommandsTests.Field<SymbolTable>(form, "symbolTable"));
                    // Flattens the per-device lists and keeps the TIM and CNT uses whose names are
                    // valid allocation numbers. It then compares them in order with T0000 and
                    // C0005.
                    Assert.Equal(new[] { "T0000", "C0005" }, uses.SelectMany(info => info).Where(use => use.Symbol == "TIM" || use.Symbol == "CNT").Select(use => use.SymbolName).Where(GlobalFunctions.IsValidAllocationNumber));
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
