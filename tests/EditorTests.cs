/*
 * Exercises ladder editing through a ScreenManager that is built over one main screen whose Ladder
 * the test class also holds. Edits go in through the manager, and the assertions read the Ladder's
 * rungs directly, so both objects share the same rung state. The constructor appends one rung, and
 * CellPoint turns a cell of that rung into client pixels from the ladder preferences for use as
 * the point of an edit. The zoom test reads its zoom from a temporary INI file, and it puts the
 * static zoom factor back afterwards because that preference is shared by every test.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions.SingleInputElements;
using WindLDR.Globals.Constants;
using WindLDR.Globals.INIFileHandler;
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
        /// <summary>
        /// The same instance is given to AddMainScreen, so the rungs the manager edits are the ones
        /// the asserts read.
        /// </summary>
        private readonly Ladder ladder = new Ladder();
        private const int diagramID = Constant.MainProgramID;

        public EditorTests()
        {
            SymbolTable symbolTable = new SymbolTable(0);
            TagProvider tagProvider = new TagProvider();
            tagProvider.AddSymbolTable(symbolTable);
            screenManager = new ScreenManager(symbolTable, tagProvider);
            screenManager.AddMainScreen(diagramID, null, new Rectangle(0, 0, 800, 600), ladder);
            // Gives the ladder rung 0, which CellPoint and every test use.
            screenManager.AppendRung(diagramID);
        }

        /// <summary>
        /// The client point of a cell of the first rung.
        /// </summary>
        private Point CellPoint(int column, int line)
        {
            IRung rung = ladder.GetRung(0);
            LadderPreferences preferences = WindLDROptionsData.LadderPreferences;
            // Aims at the centre of the cell: x = reference left + element width × (column + 0.5);
            // for example, a left of 40 and a width of 60 put column 1 at 40 + 90 = 130. The y
            // value is worked out the same way from the rung's start and its offset to the ladder
            // area.
            return new Point((int)(preferences.GetReferenceArea().X + preferences.GetRungElementWidth() * (column + 0.5)),
                (int)(rung.GetStartPixel() + rung.GetOffsetToLadderArea() + preferences.GetRungElementHeight(diagramID) * (line + 0.5)));
        }

        [Fact]
        public void AtTheZoomTheZoomDialogSavedTheEditorHandsClicksOnInDiagramUnits()
        {
            // A random file name keeps concurrent runs from sharing the INI file.
            string iniPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ini");
            File.WriteAllText(iniPath, "[Zoom]\r\nZoomScale=200\r\n");
            try
            {
                WindLDROptionsData.Instance.ReadIniSettings(new INIFile(iniPath));
                // The INI value 200 is expected to give a zoom factor of 2.
                Assert.Equal(2f, WindLDROptionsData.LadderPreferences.ZoomFactor);

                Point cell = CellPoint(1, 0);
                Point handedOn = Point.Empty;
                LadderEditorControl editor = new LadderEditorControl(screenManager, diagramID);
                editor.MouseClick += (s, e) => handedOn = e.Location;
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(editor, new object[] { new MouseEventArgs(MouseButtons.Left, 1, cell.X * 2, cell.Y * 2, 0) });
                Assert.Equal(cell, handedOn);
            }
            finally
            {
                // Restored in finally, even when an assert fails, because ZoomFactor is static and
                // would otherwise change CellPoint for later tests.
                WindLDROptionsData.LadderPreferences.ZoomFactor = 1;
                File.Delete(iniPath);
            }
        }

        [Fact]
        public void AddingAnInstructionPutsItInTheRungAndUndoTakesItOut()
        {
            // The coil type is taken from a throwaway NormallyOpen instance rather than written
            // out as a number.
            int coilType = new NormallyOpen(Point.Empty).GetCoilType();

            screenManager.AddRungElement(diagramID, CellPoint(1, 0), coilType, 0, false);
            Assert.Contains(ladder.GetRung(0).RungElementList, e => e is NormallyOpen);
            Assert.True(screenManager.GetModifiedFlag(diagramID));

            // Undo and redo each act on the last recorded action, so this pair must follow the add
            // directly.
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
            // Copy acts on the current selection, so a rung is selected first.
            screenManager.SelectNextRung(diagramID);

            screenManager.PerformCutCopyPaste(diagramID, MenuButtonOptions.EditCopy, false, 0);
            // The count is taken between copy and paste, so the assert checks that the paste added
            // exactly one rung.
            int rungCount = ladder.GetRungCount();
            screenManager.PerformCutCopyPaste(diagramID, MenuButtonOptions.EditPaste, false, 0);

            Assert.Equal(rungCount + 1, ladder.GetRungCount());
            // Each element is reduced to "type@position" and the list is sorted, so two rungs
            // compare equal whatever order their elements are stored in.
            string[] Describe(IRung rung) => rung.RungElementList.Select(e => e.GetCoilType() + "@" + e.StartPosition).OrderBy(s => s).ToArray();
            Assert.Equal(Describe(ladder.GetRung(1)), Describe(ladder.GetRung(0)));
        }
    }
}
