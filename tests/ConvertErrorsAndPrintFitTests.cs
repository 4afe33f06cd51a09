using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindLDR;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PrintManagement;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Serialization;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Convert names the rung it refuses for an instruction's place; printing fits wide rungs to
    /// the page.
    /// </summary>
    public class ConvertErrorsAndPrintFitTests
    {
        private static T Field<T>(object owner, string name) => CommandsTests.Field<T>(owner, name);

        /// <summary>
        /// CC= C1 5 followed by OUT Q0 on its line, picked from the instruction list: Convert
        /// lists an error on rung 1 and fails.
        /// </summary>
        [Fact]
        public void AnOutputAfterCCEqualIsAnErrorOnItsRungAndConvertFails()
        {
            using (MainForm form = CommandsTests.NewMainForm())
            {
                string[][] placed = { new[] { "CC=", "C1 5" }, new[] { "OUT", "Q0" } };
                for (int column = 0; column < 2; column++)
                {
                    Point cell = CommandsTests.Cell(Constant.MainProgramID, Field<Ladder>(form, "ladder").GetRung(0), column);
                    Field<TextBox>(form, "operandBox").Text = placed[column][1];
                    Field<ComboBox>(form, "instructionList").SelectedItem = placed[column][0];
                    typeof(MainForm).GetMethod("PlaceInstruction", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { cell });
                }

                form.ExecuteCommand(MenuButtonOptions.ConvertProgram);

                Assert.Contains("Error (rung 1): ", form.MdiChildren.Single(f => f.Name == "ConvertResult").Controls["Mnemonics"].Text);
                Assert.Equal("Conversion failed.", Field<ToolStripStatusLabel>(form, "convertStatus").Text);
            }
        }

        /// <summary>
        /// The x of the rightmost column of the page's content holding a straight dark run of
        /// 15 pixels (a power rail), or -1.
        /// </summary>
        private static int RightmostRail(PrintDocument document)
        {
            using (Bitmap page = new Bitmap(850, 1100))
            {
                using (Graphics graphics = Graphics.FromImage(page))
                {
                    graphics.Clear(Color.White);
                    typeof(PrintDocument).GetMethod("OnBeginPrint", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(document, new object[] { new PrintEventArgs() });
                    typeof(PrintDocument).GetMethod("OnPrintPage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(document,
                        new object[] { new PrintPageEventArgs(graphics, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), new PageSettings()) });
                }
                return Enumerable.Range(20, 810).Where(x => Enumerable.Range(20, 1060).Aggregate(0, (run, y) => run >= 15 ? run : page.GetPixel(x, y).GetBrightness() < 0.5f ? run + 1 : 0) >= 15).DefaultIfEmpty(-1).Last();
            }
        }

        /// <summary>
        /// LOD I0 / OUT Q0 on a rung 24 columns wide: with Fit to rung width (the default) the
        /// printed rung ends with its right rail inside the page's content; Adjust to 100% cuts it
        /// at the margin. OK in Print Settings writes the option chosen to the INI file.
        /// </summary>
        [Fact]
        public void AWideRungIsPrintedWholeWithFitToRungWidthAndAtTheZoomWithAdjustTo()
        {
            using (MainForm form = CommandsTests.NewMainForm())
            {
                Ladder ladder = Field<Ladder>(form, "ladder");
                IRung rung = ladder.GetRung(0);
                CommandsTests.Place(form, Constant.MainProgramID, rung, 0, new WindLDR.DataClasses.Instructions.SingleInputElements.NormallyOpen(Point.Empty), "I0000");
                CommandsTests.Place(form, Constant.MainProgramID, rung, 1, new WindLDR.DataClasses.Instructions.SingleInputElements.Output(Point.Empty), "Q0000");
                rung.IncreaseLadderWidth(24, rung.GetRightPowerRailPosition());
                ladder.PrintSettings = new PrintSettings();
                MethodInfo create = typeof(MainForm).GetMethod("CreatePrintDocument", BindingFlags.NonPublic | BindingFlags.Instance);

                Assert.InRange(RightmostRail((PrintDocument)create.Invoke(form, null)), 780, 829);
                ladder.PrintSettings.Printitems.LadderSettings.ScalingOptionSelected = ScalingOptions.AdjustTo;
                Assert.InRange(RightmostRail((PrintDocument)create.Invoke(form, null)), 0, 400);

                ladder.PrintSettings.Printitems.LadderSettings.ScalingOptionSelected = ScalingOptions.FitToRungWidth;
                new LadderSerialiser().WritePrintSettings(ladder.FileName, ladder.PrintSettings);
                using (CommandsTests.Answer(dialog => Field<Button>(dialog, "btnOK").PerformClick()))
                {
                    typeof(MainForm).GetMethod("ShowPrintSettings", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                }
                Assert.Equal("FitToRungWidth", WindLDR.Globals.INIFileHandler.INICollection.Instance.GetINIFile(LadderSerialiser.GetINIFilePath(false)).ReadValue("PrintSettings", "ScalingOptionSelected", string.Empty));
            }
        }
    }
}
