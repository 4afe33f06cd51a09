/*
 * Draws a rung's right power rail as a single vertical line at the element's column, using the
 * same geometry as the left rail. The start point and ladder preferences give the column and row
 * origin. The continuous-rung preference decides whether the line stretches over the rung's
 * comment lines above and its mnemonic lines below, or covers only the element's rows. Each call
 * creates and disposes its own pen.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using WindLDR.DataClasses.Instructions.LineElements;
using WindLDR.Globals;
using WindLDR.Globals.WindLDROptions;

namespace WindLDR.ScreenEntityManager.InstructionsView.LineElementsView
{
    public class RightPowerRailView : VerticalLineView
    {
        /// <summary>
        /// The base VerticalLineView constructor stores the rail too; it is set again here.
        /// </summary>
        public RightPowerRailView(RightPowerRail a_RightPowerRail)
            : base(a_RightPowerRail)
        {
            RungElement = a_RightPowerRail;
        }

        public override void Draw(Graphics a_GraphicsObject, Point a_ptStartPoint, bool a_bIsRungCommented)
        {
            // Number of rows covered, never below one, so a rail with equal start and end rows is
            // still one element high.
            var iHeightofRungElement = System.Math.Max(1, RungElement.GetEndPosition(0).Y - RungElement.GetStartPosition(0).Y);

            using (Pen linePen = new Pen(WindLDROptionsData.LadderPreferences.LadderLineColor))
            {
                // Column index times coil width plus line width gives X past the reference area; Y
                // adds the comment area and the row index times the element height.
                Point startPointforVGrids = new Point(a_ptStartPoint.X + WindLDROptionsData.LadderPreferences.GetReferenceArea().X + RungElement.GetStartPosition(0).X * (int)(WindLDROptionsData.LadderPreferences.CoilWidth + WindLDROptionsData.LadderPreferences.LadderLineWidth),
                        (int)(a_ptStartPoint.Y + WindLDROptionsData.LadderPreferences.GetCommentLinesPerCoil(ProgramID) * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight + RungElement.GetStartPosition(0).Y * (int)WindLDROptionsData.LadderPreferences.GetRungElementHeight(ProgramID)));
                linePen.Color = WindLDROptionsData.LadderPreferences.LadderLineColor;
                linePen.DashStyle = DashStyle.Solid;
                linePen.StartCap = linePen.EndCap = LineCap.Square;
                linePen.Width = WindLDROptionsData.LadderPreferences.LadderLineWidth * (a_GraphicsObject.DpiX / a_GraphicsObject.DpiY);

                // Subtracting the comment offset again leaves Y at the start point plus the row
                // offset, the top of the element's first row.
                startPointforVGrids.Y -= (int)(WindLDROptionsData.LadderPreferences.GetCommentLinesPerCoil(ProgramID) * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight);

                if (WindLDROptionsData.LadderPreferences.CanShowContinuousRung)
                {
                    // Lifts the top by (comment lines + 1) character heights; with 2 comment lines
                    // at height 12 the line starts 36 above the row.
                    var UpperPoint = new Point((int)(startPointforVGrids.X * GetDPIRatio(a_GraphicsObject)), (int)(startPointforVGrids.Y - (RungElement.RungCommentLineCount + 1) * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight * GetDPIRatio(a_GraphicsObject)));
                    Point lowerPoint;
                    // The repeated continuous-rung test is always true inside this branch, so only
                    // the mnemonic setting decides.
                    if (WindLDROptionsData.LadderPreferences.CanShowContinuousRung && WindLDROptionsData.LadderPreferences.CanDisplayMnemonics)
                    {
                        // The bottom passes the rows by the rung's mnemonic line count in
                        // character heights; 1 row of 40 plus 2 lines of 12 ends 64 below Y at
                        // ratio 1.
                        lowerPoint = new Point((int)(startPointforVGrids.X * GetDPIRatio(a_GraphicsObject)), (int)(startPointforVGrids.Y + (iHeightofRungElement * WindLDROptionsData.LadderPreferences.GetRungElementHeight(ProgramID) +
                           RungElement.RungMnemonicLineCount * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight * GetDPIRatio(a_GraphicsObject))));
                    }
                    else
                    {
                        lowerPoint = new Point((int)(startPointforVGrids.X * GetDPIRatio(a_GraphicsObject)),
                          (int)(startPointforVGrids.Y + iHeightofRungElement * WindLDROptionsData.LadderPreferences.GetRungElementHeight(ProgramID) * GetDPIRatio(a_GraphicsObject)));
                    }
                    // With this preference set, the bottom moves down by one extra character
                    // height.
                    if (WindLDROptionsData.LadderPreferences.ContiLineForCurrRungInPrintPreview)
                    {
                        lowerPoint.Y += (int)WindLDROptionsData.LadderPreferences.AvrageCharacterHeight;
                    }
                    a_GraphicsObject.DrawLine(linePen, UpperPoint, lowerPoint);
                }
                else
                {
                    // Otherwise the line covers only the element's rows, scaled by DpiX/DpiY
                    // rather than GetDPIRatio.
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
