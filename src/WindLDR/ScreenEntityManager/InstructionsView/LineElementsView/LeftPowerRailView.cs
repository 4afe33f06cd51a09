/*
 * Draws a rung's left power rail as one vertical line at the element's column. Draw first derives
 * the element's pixel origin from the rung start point and the shared ladder preferences. It then
 * chooses how far the line reaches. With continuous rungs enabled, the line also runs up through
 * the rung's comment lines and, when mnemonics are shown, down through its mnemonic lines.
 * Otherwise it covers only the element's own rows. A new pen is created and disposed on each call.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using WindLDR.DataClasses.Instructions.LineElements;
using WindLDR.Globals.WindLDROptions;

namespace WindLDR.ScreenEntityManager.InstructionsView.LineElementsView
{
    public class LeftPowerRailView : VerticalLineView
    {
        /// <summary>
        /// The base constructor already stores the rail; it is assigned again here.
        /// </summary>
        public LeftPowerRailView(LeftPowerRail a_LeftPowerRail)
            : base(a_LeftPowerRail)
        {
            RungElement = a_LeftPowerRail;
        }

        public override void Draw(Graphics a_GraphicsObject, Point a_ptStartPoint, bool a_bIsRungCommented)
        {
            // Rows the rail spans, at least one, so an element whose start and end rows match
            // still gets a one-row line.
            var iHeightofRungElement = System.Math.Max(1, RungElement.GetEndPosition(0).Y - RungElement.GetStartPosition(0).Y);

            using (Pen linePen = new Pen(WindLDROptionsData.LadderPreferences.LadderLineColor))
            {
                // X is the column index times the cell pitch (coil width plus line width), past
                // the reference area. Y is the comment lines plus the row index times the element
                // height.
                Point startPointforVGrids = new Point(a_ptStartPoint.X + WindLDROptionsData.LadderPreferences.GetReferenceArea().X + RungElement.GetStartPosition(0).X * (int)(WindLDROptionsData.LadderPreferences.CoilWidth + WindLDROptionsData.LadderPreferences.LadderLineWidth),
                        (int)(a_ptStartPoint.Y + WindLDROptionsData.LadderPreferences.GetCommentLinesPerCoil(ProgramID) * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight + RungElement.GetStartPosition(0).Y * (int)WindLDROptionsData.LadderPreferences.GetRungElementHeight(ProgramID)));
                linePen.Color = WindLDROptionsData.LadderPreferences.LadderLineColor;
                linePen.DashStyle = DashStyle.Solid;
                linePen.StartCap = linePen.EndCap = LineCap.Square;
                linePen.Width = WindLDROptionsData.LadderPreferences.LadderLineWidth * (a_GraphicsObject.DpiX / a_GraphicsObject.DpiY);

                // Takes the comment offset back out, so Y returns to the start point plus the row
                // offset and the rail begins at the row top.
                startPointforVGrids.Y -= (int)(WindLDROptionsData.LadderPreferences.GetCommentLinesPerCoil(ProgramID) * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight);

                if (WindLDROptionsData.LadderPreferences.CanShowContinuousRung)
                {
                    // The top is raised above the row by the rung's comment line count plus one,
                    // in character heights, so 1 comment line at height 12 lifts it by 24.
                    var UpperPoint = new Point((int)(startPointforVGrids.X * GetDPIRatio(a_GraphicsObject)), (int)(startPointforVGrids.Y - (RungElement.RungCommentLineCount + 1) * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight * GetDPIRatio(a_GraphicsObject)));

                    Point lowerPoint;
                    if (WindLDROptionsData.LadderPreferences.CanShowContinuousRung && WindLDROptionsData.LadderPreferences.CanDisplayMnemonics)
                    {
                        // With mnemonics shown, the bottom extends past the rows by the rung's
                        // mnemonic lines. For example, 2 rows of 40 and 3 lines of 12 end 80 + 36
                        // = 116 below Y at ratio 1.
                        lowerPoint = new Point((int)(startPointforVGrids.X * GetDPIRatio(a_GraphicsObject)), (int)(startPointforVGrids.Y + (iHeightofRungElement * WindLDROptionsData.LadderPreferences.GetRungElementHeight(ProgramID) +
                           RungElement.RungMnemonicLineCount * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight * GetDPIRatio(a_GraphicsObject))));
                    }
                    else
                    {
                        lowerPoint = new Point((int)(startPointforVGrids.X * GetDPIRatio(a_GraphicsObject)),
                          (int)(startPointforVGrids.Y + iHeightofRungElement * WindLDROptionsData.LadderPreferences.GetRungElementHeight(ProgramID) * GetDPIRatio(a_GraphicsObject)));
                    }
                    // When this preference is set, the line gains one more character height at its
                    // bottom.
                    if (WindLDROptionsData.LadderPreferences.ContiLineForCurrRungInPrintPreview)
                    {
                        lowerPoint.Y += (int)WindLDROptionsData.LadderPreferences.AvrageCharacterHeight;
                    }
                    a_GraphicsObject.DrawLine(linePen, UpperPoint, lowerPoint);
                }
                else
                {
                    // Without continuous rungs the line spans exactly the element's rows from Y,
                    // scaled by DpiX/DpiY directly instead of GetDPIRatio.
                    var UpperPoint = new Point((int)(startPointforVGrids.X * (a_GraphicsObject.DpiX / a_GraphicsObject.DpiY)),
                                  (int)(startPointforVGrids.Y * (a_GraphicsObject.DpiX / a_GraphicsObject.DpiY)));

                    var lowerPoint = new Point((int)(startPointforVGrids.X * (a_GraphicsObject.DpiX / a_GraphicsObject.DpiY)),
                                     (int)(startPointforVGrids.Y + iHeightofRungElement * WindLDROptionsData.LadderPreferences.GetRungElementHeight(ProgramID) * (a_GraphicsObject.DpiX / a_GraphicsObject.DpiY)));
                    a_GraphicsObject.DrawLine(linePen, UpperPoint, lowerPoint);
                }
            }
        }
    }
}
