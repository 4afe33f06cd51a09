using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FBCommonInterfaces;
using FBDScreenManager;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Serialization;

namespace WindLDR
{
    /// <summary>
    /// File > Print Preview and File > Print: the project's pages, as its print settings say.
    /// </summary>
    public partial class MainForm
    {
        /// <summary>
        /// File > Print Settings: the print settings of the open FBD program or ladder project.
        /// </summary>
        private void ShowPrintSettings()
        {
            // Settings kept with OK are an edit of the project, as the other project edits.
            if (fbdEditor != null)
            {
                if (new DialogManager.dialogManager().ShowPrintSettingsDialogInFBD((global::CommonInterfaces.IProgramEditor)fbdEditor.ScreenManager.GetMainCircuitDaigram()))
                {
                    fbdEditor.ScreenManager.SetModifiedFlag(-1, true);
                }
                return;
            }
            if (new DialogManager.dialogManager().ShowPrintSettingsDialog(ladder))
            {
                screenManager.SetModifiedFlag(Constant.MainProgramID, true);
            }
        }

        /// <summary>
        /// The framework's preview of the project's pages.
        /// </summary>
        private void ShowPrintPreview()
        {
            using (PrintPreviewDialog preview = new PrintPreviewDialog() { Document = CreatePrintDocument(), Width = 1000, Height = 750 })
            {
                preview.ShowDialog(this);
            }
        }

        /// <summary>
        /// The project's pages to the printer chosen in the framework's print dialog.
        /// </summary>
        private void PrintProject()
        {
            using (PrintDialog dialog = new PrintDialog() { Document = CreatePrintDocument(), UseEXDialog = true })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    dialog.Document.Print();
                }
            }
        }

        /// <summary>
        /// The pages of the open project: the FBD diagram, or the ticked items of the ladder
        /// project (cover page, rungs, function area settings, cross reference, tag names,
        /// expansion data registers) in that order.
        /// </summary>
        private ProjectPrintDocument CreatePrintDocument()
        {
            if (fbdEditor != null)
            {
                return CreateFbdPrintDocument();
            }
            if (ladder.PrintSettings == null)
            {
                ladder.PrintSettings = new DataClasses.PrintManagement.PrintSettings();
            }
            IPrintItems items = ladder.PrintSettings.Printitems;
            ProjectPrintDocument document = new ProjectPrintDocument(ladder.PrintSettings, ladder.FileName, false);
            LadderSerialiser serialiser = new LadderSerialiser();
            XMLResourceManager texts = XMLResourceManager.Default;
            List<string> names, values;
            if (items.CoverPage)
            {
                document.AddCoverPage();
            }
            if (items.Ladder)
            {
                document.AddSection(content => RungPages(content, items.LadderSettings));
            }
            if (items.FunctionAreaSettings)
            {
                serialiser.ListingFAS(ladder, ladder.GetPlc().GetFunctionAreaSettings(), ladder.GetModbusInfo(), out names, out values, string.Empty);
                document.AddTextPages(texts.GetMLString("IDS_FUNCTION_AREA_SETTINGS", "Function Area Settings"), names.Select((name, i) => name + "  " + (i < values.Count ? values[i] : string.Empty)).ToList());
            }
            if (items.CrossReference)
            {
                string file = Path.Combine(GlobalFunctions.ProjectTemporaryFolderPath, "CrossReference.csv");
                serialiser.ExportCrossReferenceData(symbolTable, file, new DataClasses.Online.CrossReference().ProcessSymbolAll(ladder, symbolTable));
                document.AddTextPages(texts.GetMLString("IDS_CROSS_REFERENCE", "Cross Reference"), File.Exists(file) ? File.ReadAllLines(file).Select(line => line.Replace(",", "  ")).ToList() : new List<string>());
            }
            if (items.TagName)
            {
                serialiser.ListingTagNames(ladder, symbolTable, ladder.PrintSettings, out names, string.Empty, ListingType.Printing, tagProvider);
                document.AddTextPages(texts.GetMLString("IDS_TAG_NAME", "Tag Name"), names);
            }
            if (items.ExDataRegisterSettings && ladder.ExDataRegisterSettings != null)
            {
                serialiser.ListingExpansionDataRegisterSettings(ladder.ExDataRegisterSettings, out names, out values, string.Empty);
                document.AddTextPages(texts.GetMLString("IDS_EX_DATA_REGISTER_SETTINGS", "Expansion Data Register Settings"), names.Select((name, i) => name + "  " + (i < values.Count ? values[i] : string.Empty)).ToList());
            }
            return document;
        }

        /// <summary>
        /// The rungs of the main program, drawn by their views with their comments, as many on a
        /// page as fit at the print zoom (with Fit to rung width, the zoom at which the widest
        /// rung fills the page's width); a rung taller than a page has a page of its own.
        /// </summary>
        private IEnumerable<System.Action<Graphics, Rectangle>> RungPages(Rectangle content, ILadderSettings settings)
        {
            float zoom = settings.ScalingOptionSelected == ScalingOptions.FitToRungWidth ? (float)content.Width / screenManager.CalculateLadderDiagramSize(Constant.MainProgramID).Width
                : settings.PrintZoomFactor > 0 ? settings.PrintZoomFactor : 1;
            Rectangle page = new Rectangle(0, 0, (int)(content.Width / zoom), (int)(content.Height / zoom));
            // The rung views take the cells to draw in ladder columns and lines: all of them.
            Rectangle cells = new Rectangle(-1, -1, short.MaxValue, short.MaxValue);
            ladder.RecalculateRungStartPixels();
            for (int first = 0; first < ladder.GetRungCount();)
            {
                List<int> rungs = new List<int>();
                long height = 0;
                do
                {
                    height += ladder.GetRung(first).GetRungSizeInPixels(Constant.MainProgramID);
                    rungs.Add(first++);
                }
                while (first < ladder.GetRungCount() && height + ladder.GetRung(first).GetRungSizeInPixels(Constant.MainProgramID) <= page.Height);
                yield return (graphics, bounds) =>
                {
                    graphics.TranslateTransform(bounds.Left, bounds.Top);
                    graphics.ScaleTransform(zoom, zoom);
                    // Each rung is drawn on a band of its own: its view blanks the rung number
                    // column down the whole visible area before it writes its number.
                    foreach (int rung in rungs)
                    {
                        int height = (int)ladder.GetRung(rung).GetRungSizeInPixels(Constant.MainProgramID);
                        System.Drawing.Drawing2D.GraphicsState state = graphics.Save();
                        graphics.SetClip(new Rectangle(0, 0, page.Width, height), System.Drawing.Drawing2D.CombineMode.Intersect);
                        screenManager.RePrintScreen(graphics, cells, page, Constant.MainProgramID, settings.PrintRungNumbers, 0, rung);
                        graphics.Restore(state);
                        graphics.TranslateTransform(0, height);
                    }
                    graphics.ResetTransform();
                };
            }
        }

        /// <summary>
        /// The FBD diagram, page by page, its blocks, wires and text objects drawn by its view.
        /// </summary>
        private ProjectPrintDocument CreateFbdPrintDocument()
        {
            global::CommonInterfaces.IProgramEditor circuit = fbdEditor.ScreenManager.GetMainCircuitDaigram();
            if (circuit.PrintSettings == null)
            {
                circuit.PrintSettings = new DataClasses.PrintManagement.PrintSettings();
            }
            ProjectPrintDocument document = new ProjectPrintDocument(circuit.PrintSettings, ladder.FileName, true);
            ICircuitDiagramView view = fbdEditor.ScreenManager.GetSelectedView(-1);
            document.AddSection(content => DiagramPages(view, content.Size));
            return document;
        }

        /// <summary>
        /// The pages the diagram takes, left to right and top to bottom, each drawing the blocks,
        /// wires and text objects in its area.
        /// </summary>
        private static IEnumerable<System.Action<Graphics, Rectangle>> DiagramPages(ICircuitDiagramView view, Size page)
        {
            Rectangle everything = new Rectangle(0, 0, int.MaxValue / 2, int.MaxValue / 2);
            // The diagram reaches as far as its blocks and the paths of its wires.
            Rectangle extent = view.GetDrawingViewBetweenPrintArea(everything)
                .Select(entity => entity.IsWire ? Rectangle.Ceiling(((FBDScreenManager.Wire.WireView)entity).GetWirePath.GetBounds()) : entity.AsFunctionBlock.BlockRectangle)
                .Concat(view.GetDrawingViewBetweenPrintAreaForTextObject(everything).Select(text => text.TextObjectRect))
                .Aggregate(Rectangle.Empty, (all, one) => all.IsEmpty ? one : Rectangle.Union(all, one));
            for (int y = 0; y == 0 || y < extent.Bottom; y += page.Height)
            {
                for (int x = 0; x == 0 || x < extent.Right; x += page.Width)
                {
                    Rectangle area = new Rectangle(x, y, page.Width, page.Height);
                    yield return (graphics, bounds) =>
                    {
                        Graphics screen = FBDGraphicsSettings.Settings.Graphics;
                        graphics.TranslateTransform(bounds.Left - area.Left, bounds.Top - area.Top);
                        FBDGraphicsSettings.Settings.Graphics = graphics;
                        view.DrawPrintPage(view.GetDrawingViewBetweenPrintArea(area));
                        view.DrawTextObjectPrintPage(view.GetDrawingViewBetweenPrintAreaForTextObject(area));
                        FBDGraphicsSettings.Settings.Graphics = screen;
                        graphics.ResetTransform();
                    };
                }
            }
        }
    }
}
