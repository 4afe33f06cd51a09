using System.Drawing;
using System.Linq;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.SingleInputElements;
using WindLDR.Globals.Constants;
using WindLDR.Globals.WindLDROptions;
using WindLDR.ScreenEntityManager;
using WindLDR.TagManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Ladder editing through the screen manager.
    /// </summary>
    public class EditorTests
    {
        private readonly ScreenManager screenManager;
        private readonly Ladder ladder = new Ladder();
        private const int diagramID = Constant.MainProgramID;

        public EditorTests()
        {
            SymbolTable symbolTable = new SymbolTable(0);
            TagProvider tagProvider = new TagProvider();
            tagProvider.AddSymbolTable(symbolTable);
            screenManager = new ScreenManager(symbolTable, tagProvider);
            screenManager.AddMainScreen(diagramID, null, new Rectangle(0, 0, 800, 600), ladder);
            screenManager.AppendRung(diagramID);
        }

        /// <summary>
        /// The client point of a cell of the first rung.
        /// </summary>
        private Point CellPoint(int column, int line)
        {
            IRung rung = ladder.GetRung(0);
            LadderPreferences preferences = WindLDROptionsData.LadderPreferences;
            return new Point((int)(preferences.GetReferenceArea().X + preferences.GetRungElementWidth() * (column + 0.5)),
                (int)(rung.GetStartPixel() + rung.GetOffsetToLadderArea() + preferences.GetRungElementHeight(diagramID) * (line + 0.5)));
        }

        [Fact]
        public void AddingAnInstructionPutsItInTheRungAndUndoTakesItOut()
        {
            int coilType = new NormallyOpen(Point.Empty).GetCoilType();

            screenManager.AddRungElement(diagramID, CellPoint(1, 0), coilType, 0, false);
            Assert.Contains(ladder.GetRung(0).RungElementList, e => e is NormallyOpen);
            Assert.True(screenManager.GetModifiedFlag(diagramID));

            screenManager.UndoLastAction(diagramID);
            Assert.DoesNotContain(ladder.GetRung(0).RungElementList, e => e is NormallyOpen);

            screenManager.RedoLastUndoAction(diagramID);
            Assert.Contains(ladder.GetRung(0).RungElementList, e => e is NormallyOpen);
        }

        [Fact]
        public void PastingACopiedRungGivesAnEqualRung()
        {
            int coilType = new NormallyOpen(Point.Empty).GetCoilType();
            screenManager.AddRungElement(diagramID, CellPoint(1, 0), coilType, 0, false);
            screenManager.SelectNextRung(diagramID);

            screenManager.PerformCutCopyPaste(diagramID, MenuButtonOptions.EditCopy, false, 0);
            int rungCount = ladder.GetRungCount();
            screenManager.PerformCutCopyPaste(diagramID, MenuButtonOptions.EditPaste, false, 0);

            Assert.Equal(rungCount + 1, ladder.GetRungCount());
            string[] Describe(IRung rung) => rung.RungElementList.Select(e => e.GetCoilType() + "@" + e.StartPosition).OrderBy(s => s).ToArray();
            Assert.Equal(Describe(ladder.GetRung(1)), Describe(ladder.GetRung(0)));
        }
    }
}
