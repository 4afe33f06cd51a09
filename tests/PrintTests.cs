/*
 * Renders the main window's print document without a printer. DrawPages calls the document's
 * protected begin-print and print-page handlers by reflection and draws each page into a bitmap
 * until no more pages are reported. Each test builds a ladder or FBD project in a main window and
 * sets its print settings. It then calls the private CreatePrintDocument and counts the pages,
 * scans the pixels of the first page, or reads the cross reference file written to the project's
 * temporary folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WindLDR;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.ConfigurationManagement;
using WindLDR.DataClasses;
using WindLDR.DataClasses.PrintManagement;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.WindLDROptions;
using Xunit;

namespace Tests
{
    /// <summary>
    /// File > Print Preview and File > Print: the pages the main window's print document draws.
    /// </summary>
    public class PrintTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Draws the document's pages into bitmaps as a printer's pages (within their margins).
        /// </summary>
        private static List<Bitmap> DrawPages(PrintDocument document)
        {
            List<Bitmap> pages = new List<Bitmap>();
            // OnBeginPrint is raised first, so the document's handlers run in the order a real
            // print job raises them.
            typeof(PrintDocument).GetMethod("OnBeginPrint", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(document, new object[] { new PrintEventArgs() });
            PrintPageEventArgs page;
            do
            {
                // Print coordinates are in hundredths of an inch: 850 by 1100 is an 8.5 by 11 inch
                // page, and margin bounds starting at 100 leave one inch all round, which is 650
                // by 900.
                Bitmap bitmap = new Bitmap(850, 1100);
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(Color.White);
                    page = new PrintPageEventArgs(graphics, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), new PageSettings());
                    typeof(PrintDocument).GetMethod("OnPrintPage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(document, new object[] { page });
                }
                pages.Add(bitmap);
            }
            while (page.HasMorePages && pages.Count < 20);
            return pages;
        }

        /// <summary>
        /// OK in File > Print Settings is an edit of the project: File > New then asks to save it.
        /// </summary>
        [Fact]
        public void PrintSettingsKeptWithOkMarkTheProjectModified()
        {
            using (MainForm form = CommandsTests.NewMainForm())
            {
                CommandsTests.Answer(dialog => Field<Button>(dialog, "btnOK").PerformClick());
                PropertyInfo modified = typeof(MainForm).GetProperty("IsProjectModified", BindingFlags.NonPublic | BindingFlags.Instance);
                // A fresh main form starts unmodified; the private flag is read by reflection
                // before and after.
                Assert.False((bool)modified.GetValue(form));

                // Opens the print settings dialog, which the lambda given to Answer closes by
                // clicking its btnOK.
                typeof(MainForm).GetMethod("ShowPrintSettings", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);

                Assert.True((bool)modified.GetValue(form));
            }
        }

        /// <summary>
        /// A timer placed with its preset typed beside the instruction bar (T0 10) is listed once in
        /// the printed cross reference, under its timer: the preset is no device.
        /// </summary>
        [Fact]
        public void ThePrintedCrossReferenceListsATimerOnceUnderItsDeviceAndNotUnderItsPreset()
        {
            using (MainForm form = CommandsTests.NewMainForm())
            {
                Ladder ladder = Field<Ladder>(form, "ladder");
                IRung rung = ladder.GetRung(0);
                LadderPreferences preferences = WindLDROptionsData.LadderPreferences;
                // The private selected coil becomes the timer's coil type, so PlaceInstruction
                // places a timer with the text in operandBox.
                typeof(MainForm).GetField("selectedCoilType", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, GlobalFunctions.GetCoilTypeFromCursorID(CursorTypes.TIM));
                Field<TextBox>(form, "operandBox").Text = "T0 10";
                // X is 1.5 element widths past the reference area, the middle of the second
                // column; Y is half an element height into the rung's ladder area, the middle of
                // its first row.
                typeof(MainForm).GetMethod("PlaceInstruction", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { new Point((int)(preferences.GetReferenceArea().X + preferences.GetRungElementWidth() * 1.5),
                    (int)(rung.GetStartPixel() + rung.GetOffsetToLadderArea() + preferences.GetRungElementHeight(Constant.MainProgramID) * 0.5)) });
                ladder.PrintSettings = new PrintSettings();
                ladder.PrintSettings.Printitems.CrossReference = true;

                // Building the document writes CrossReference.csv into the project's temporary
                // folder, which is read back below.
                typeof(MainForm).GetMethod("CreatePrintDocument", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);

                string[] listing = System.IO.File.ReadAllLines(System.IO.Path.Combine(GlobalFunctions.ProjectTemporaryFolderPath, "CrossReference.csv"));
                // The timer is listed under T0000, no line ends in the preset 10, and exactly one
                // line holds TIM.
                Assert.Contains(listing, line => line.EndsWith(":T0000"));
                Assert.DoesNotContain(listing, line => line.EndsWith(":10"));
                Assert.Single(listing, line => line.Contains(" TIM "));
            }
        }

        /// <summary>
        /// An FBD diagram wider than a page is printed on as many pages as it is wide.
        /// </summary>
        [Fact]
        public void AnFbdDiagramWiderThanAPageIsPrintedOnTwoPages()
        {
            using (MainForm form = CommandsTests.NewMainForm())
            {
                form.ExecuteCommand(MenuButtonOptions.FileNewFBDProgram);
                FBDScreenManager.FunctionalBlockDiagram editor = Field<FBDScreenManager.FunctionalBlockDiagram>(form, "fbdEditor");
                // Gives the editor a 1600 by 600 drawing surface, so the OR block at x 1000 sits
                // 900 units right of the AND block at x 100.
                FBDScreenManager.FBDGraphicsSettings.Settings.SetGraphics(editor, Graphics.FromImage(new Bitmap(1600, 600)));
                editor.ScreenManager.AddDrawEntity(-1, FBDConfigurationManagement.FBConfigurationDataHandler.Instance.GetInstructionInfo(FBD.CommonEnumerations.FBType.AND), new Point(100, 100));
                editor.ScreenManager.AddDrawEntity(-1, FBDConfigurationManagement.FBConfigurationDataHandler.Instance.GetInstructionInfo(FBD.CommonEnumerations.FBType.OR), new Point(1000, 100));
                editor.RefreshDiagram();
                editor.ScreenManager.GetSelectedView(-1).Draw(new Rectangle(0, 0, 1600, 600), Point.Empty);

                List<Bitmap> pages = DrawPages((PrintDocument)typeof(MainForm).GetMethod("CreatePrintDocument", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null));

                Assert.Equal(2, pages.Count);
            }
        }

        /// <summary>
        /// A three-rung ladder with a tag prints a cover page, its rungs and the tag table when
        /// they are ticked; unticking the cover page takes it out.
        /// </summary>
        [Fact]
        public void ThePrintedLadderHasTheCoverPageTheRungsAndTheTagTableAsTheSettingsTickThem()
        {
            ConfigurationManager.ApplicationPath = AppDomain.CurrentDomain.BaseDirectory;
            GlobalFunctions.ProgramType = FT1AProgramType.LadderDiagram;
            GlobalFunctions.PLCType = EnumPLCTypes.FC6A_C24XXXE;
            using (MainForm form = new MainForm())
            {
                typeof(MainForm).GetMethod("ShowLadderEditor", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                Ladder ladder = Field<Ladder>(form, "ladder");
                WindLDR.ScreenEntityManager.ScreenManager screens = Field<WindLDR.ScreenEntityManager.ScreenManager>(form, "screenManager");
                LadderPreferences preferences = WindLDROptionsData.LadderPreferences;
                // A new editor already has rung 0, so only rungs 1 and 2 are appended; each rung
                // gets a normally open contact, I0000, I0001 or I0002, half an element width into
                // its first column.
                for (int rung = 0; rung < 3; rung++)
                {
                    if (rung > 0) screens.AppendRung(Constant.MainProgramID);
                    IRung placed = ladder.GetRung(rung);
                    Point cell = new Point((int)(preferences.GetReferenceArea().X + preferences.GetRungElementWidth() * 0.5),
                        (int)(placed.GetStartPixel() + placed.GetOffsetToLadderArea() + preferences.GetRungElementHeight(Constant.MainProgramID) * 0.5));
                    screens.AddRungElement(Constant.MainProgramID, cell, CoilType.NORMALLY_OPEN_COIL,
                        new List<WindLDR.Globals.Structures.OperandStruct> { new WindLDR.Globals.Structures.OperandStruct(EnumOperandFieldType.Variable, false, Field<WindLDR.TagManager.SymbolTable>(form, "symbolTable").CheckAndAdd("I000" + rung)) }, EnumDataTypes.NOTINITIALIZED, false);
                }
                // START names I0000, so the tag table that TagName ticks has one entry to print.
                Field<WindLDR.TagManager.SymbolTable>(form, "symbolTable").Add("START", "start button", "I0000").SetSymbolType(EnumOperandFieldType.eDevice);
                ladder.PrintSettings = new PrintSettings();
                ladder.PrintSettings.Printitems.CoverPage = true;
                ladder.PrintSettings.Printitems.TagName = true;
                ladder.PrintSettings.HeaderAndFooterSettings.Header = "Line 1";
                // The same MethodInfo builds a fresh document for each setting, so the second
                // count reflects the changed CoverPage flag.
                MethodInfo create = typeof(MainForm).GetMethod("CreatePrintDocument", BindingFlags.NonPublic | BindingFlags.Instance);

                List<Bitmap> pages = DrawPages((PrintDocument)create.Invoke(form, null));
                // With the cover page the document has three pages; unticking it below leaves two,
                // so the cover takes exactly one page.
                Assert.Equal(3, pages.Count);

                ladder.PrintSettings.Printitems.CoverPage = false;
                Assert.Equal(2, DrawPages((PrintDocument)create.Invoke(form, null)).Count);
            }
        }

        /// <summary>
        /// The printed Tag Name page lists the tags of a timer, a counter and a shift register beside an input's.
        /// </summary>
        [Fact]
        public void TheTagNamePageListsTimerCounterAndShiftRegisterTags()
        {
            WindLDR.TagManager.SymbolTable symbols = new WindLDR.TagManager.SymbolTable(-1);
            foreach (string device in new[] { "I0000", "T0000", "C0002", "R0000" })
            {
                symbols.Add("Tag" + device, string.Empty, device);
            }
            // The listing is built from the symbol table and default print settings, with null for
            // the other references; the names list it fills is compared after its first entry.
            new WindLDR.Serialization.LadderSerialiser().ListingTagNames(null, symbols, new PrintSettings(), out List<string> names, string.Empty, ListingType.Printing, null);
            // Each compared line starts with its five-character device, and sorting them makes the
            // check independent of the listing's own order.
            Assert.Equal(new[] { "C0002", "I0000", "R0000", "T0000" }, names.Skip(1).Select(line => line.Substring(0, 5)).OrderBy(device => device));
        }

        /// <summary>
        /// LOD I0 / OUT Q0 on a rung 24 columns wide, with the ladder margins 15 mm left and 10 mm
        /// top (5 mm right): the printed rung starts 15 mm (59) from the left and a header line
        /// below 10 mm (39 + 28) from the top, and fit to its width it ends within 5 mm (20) of
        /// the right.
        /// </summary>
        [Fact]
        public void TheLadderIsPrintedWithinTheMarginsOfItsLadderSettings()
        {
            using (MainForm form = CommandsTests.NewMainForm())
            {
                Ladder ladder = Field<Ladder>(form, "ladder");
                CommandsTests.Place(form, Constant.MainProgramID, ladder.GetRung(0), 0, new WindLDR.DataClasses.Instructions.SingleInputElements.NormallyOpen(Point.Empty), "I0000");
                CommandsTests.Place(form, Constant.MainProgramID, ladder.GetRung(0), 1, new WindLDR.DataClasses.Instructions.SingleInputElements.Output(Point.Empty), "Q0000");
                // Widens the rung to 24 columns, so fitting it to the page width decides where its
                // right edge lands.
                ladder.GetRung(0).IncreaseLadderWidth(24, ladder.GetRung(0).GetRightPowerRailPosition());
                ladder.PrintSettings = new PrintSettings();
                ladder.PrintSettings.Printitems.LadderSettings.LadderListMarginLeft = 15;
                ladder.PrintSettings.Printitems.LadderSettings.LadderListMarginTop = 10;

                Bitmap page = DrawPages((PrintDocument)typeof(MainForm).GetMethod("CreatePrintDocument", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null))[0];

                // Every pixel darker than half brightness counts as drawn; the smallest X and Y
                // and the largest X give the drawn extent, scanned over all 935,000 pixels of the
                // 850 by 1100 page.
                List<Point> dark = Enumerable.Range(0, page.Width * page.Height).Select(i => new Point(i % page.Width, i / page.Width)).Where(p => page.GetPixel(p.X, p.Y).GetBrightness() < 0.5f).ToList();
                // 59 lies inside the 100 margin that the event args report, so the left edge
                // follows the ladder settings and not MarginBounds.
                Assert.InRange(dark.Min(p => p.X), 59, 62);
                Assert.InRange(dark.Min(p => p.Y), 39, 44);
                // 830 is the 850 page less 5 mm; 760 leaves room for the fitted rung to end short
                // of the full width.
                Assert.InRange(dark.Max(p => p.X), 760, 830);
            }
        }
    }
}
