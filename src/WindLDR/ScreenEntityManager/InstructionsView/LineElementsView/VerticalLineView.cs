/*
 * Draws a vertical wire that links rows inside a rung, and serves as the base of both power rail
 * views. Draw converts the element's column and row into a pixel corner below the comment area.
 * DrawCoil then draws one line, starting half a coil height below that corner and reaching down by
 * the element's row count times the element height. It skips drawing when the line would lie
 * wholly above the drawing origin.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using WindLDR.DataClasses.Instructions.LineElements;
using WindLDR.Globals.WindLDROptions;

namespace WindLDR.ScreenEntityManager.InstructionsView.LineElementsView
{
    /// <summary>
    /// View class for the vertical line inside a rung element, which is also used to draw the right and left power rails
    /// </summary>
    public class VerticalLineView : LineElementView
    {
        public VerticalLineView(VerticalLine a_VerticalLine)
        {
            RungElement = a_VerticalLine;
        }

        public override void Draw(Graphics a_GraphicsObject, Point a_ptStartPoint, bool a_bIsRungCommented)
        {
            // The column index times the cell pitch (coil width plus line width), offset by the
            // reference area.
            var x = a_ptStartPoint.X + WindLDROptionsData.LadderPreferences.GetReferenceArea().X + RungElement.GetStartPosition(0).X * (int)(WindLDROptionsData.LadderPreferences.CoilWidth + WindLDROptionsData.LadderPreferences.LadderLineWidth);
            // The comment area height plus the row index times the element height.
            var y= (int)(a_ptStartPoint.Y + WindLDROptionsData.LadderPreferences.GetCommentLinesPerCoil(ProgramID) * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight + RungElement.GetStartPosition(0).Y * (int)WindLDROptionsData.LadderPreferences.GetRungElementHeight(ProgramID));

            Point upperLeft = new Point(x, y);
            DrawCoil(a_GraphicsObject, upperLeft);
        }

        public void DrawCoil(Graphics a_GraphicsObject, Point a_ptUpperLeft)
        {
            using (Pen pndrawpen = new Pen(WindLDROptionsData.LadderPreferences.LadderLineColor))
            {
                #region Initialize pen

                pndrawpen.DashStyle = DashStyle.Solid;
                pndrawpen.StartCap = pndrawpen.EndCap = LineCap.Square;
                pndrawpen.Width = WindLDROptionsData.LadderPreferences.LadderLineWidth * (a_GraphicsObject.DpiX / a_GraphicsObject.DpiY);

                #endregion

                // Half the coil height, truncated to an int: 21 gives 10.
                var height = (int)(WindLDROptionsData.LadderPreferences.CoilHeight / 2);

                //the height of the grid = the no of wire grids which are crossing 
                // multiplied by the height of one grid
                var GridHeight = System.Math.Max(1, RungElement.EndPosition.Y - RungElement.GetStartPosition(0).Y);

                // Nothing is drawn when even the line's bottom is above 0.
                if (a_ptUpperLeft.Y + height + GridHeight * (int)WindLDROptionsData.LadderPreferences.GetRungElementHeight(ProgramID) < 0) { return; }

                Point upper = new Point((int)((a_ptUpperLeft.X) * GetDPIRatio(a_GraphicsObject)),
                                        (int)(a_ptUpperLeft.Y + height * GetDPIRatio(a_GraphicsObject)));
                // With CoilHeight 20 and 2 rows of 40, the line runs from Y + 10 to Y + 90 at
                // ratio 1.
                Point lower = new Point((int)((a_ptUpperLeft.X) * GetDPIRatio(a_GraphicsObject)),
                                        ((int)((a_ptUpperLeft.Y + height + GridHeight * WindLDROptionsData.LadderPreferences.GetRungElementHeight(ProgramID)) * GetDPIRatio(a_GraphicsObject))));
                a_GraphicsObject.DrawLine(pndrawpen, upper, lower);
            }
        }
    }
}
