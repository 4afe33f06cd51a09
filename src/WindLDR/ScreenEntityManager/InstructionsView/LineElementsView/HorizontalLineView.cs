/*
 * Draws a plain horizontal ladder line. Draw moves the element's upper-left point below the
 * comment-line space, and DrawCoil strokes one solid line at coil mid-height across the element's
 * columns. Unlike the continuation markers, it draws no label and changes no counter.
 */
using System;
using System.Linq;
using System.Drawing;

using WindLDR.Globals.Functions;
using WindLDR.Globals;
using WindLDR.DataClasses.Instructions.LineElements;
using WindLDR.Globals.WindLDROptions;
using WindLDROptions = WindLDR.Globals.WindLDROptions;

namespace WindLDR.ScreenEntityManager.InstructionsView.LineElementsView
{
    public class HorizontalLineView : LineElementView
    {
        public HorizontalLineView(HorizontalLine a_HorizontalLine)
        {
            RungElement = a_HorizontalLine;
        }

        public override void Draw(Graphics a_GraphicsObject, Point a_ptStartPoint, bool a_bIsRungCommented)
        {
            //Upper left point of the rungelement
            Point upperLeftPointOfRungElement = GetUpperLeftPoint(RungElement, a_ptStartPoint);
            // The drop equals the comment lines per coil times the average character height, so 2
            // × 12 gives 24 px.
            Point upperLeftPoint = new Point(upperLeftPointOfRungElement.X, (int)(upperLeftPointOfRungElement.Y + (WindLDROptions.WindLDROptionsData.LadderPreferences.GetCommentLinesPerCoil(this.ProgramID) * WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight)));
            DrawCoil(a_GraphicsObject, upperLeftPoint);
        }
        public void DrawCoil(Graphics a_GraphicsObject, Point a_ptUpperLeft)
        {
            //Drawing starts here
            using (Pen aPen = new Pen(WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineColor))
            {
                aPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                aPen.StartCap = System.Drawing.Drawing2D.LineCap.Square;
                aPen.EndCap = System.Drawing.Drawing2D.LineCap.Square;
                aPen.Width = WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth * (a_GraphicsObject.DpiX / a_GraphicsObject.DpiY);


                // The half height uses the same rounded-up formula as the continuation markers, so
                // the lines meet at one Y; a 15 px coil gives 8.
                int iHeightHalf = (int)Math.Ceiling(WindLDROptions.WindLDROptionsData.LadderPreferences.CoilHeight / 2.0);
                //Width of the coil
                int iWidth = (int)Math.Max(1, (RungElement.EndPosition.X - RungElement.GetStartPosition(0).X) * WindLDROptions.WindLDROptionsData.LadderPreferences.CoilWidth );

                // The width is the column span times CoilWidth and is never below 1. Unlike the
                // continuation views, no pixel is added when CoilWidth is 1. The line runs from
                // the left edge to left + iWidth.
                Point pt1Upper = new Point((int)(a_ptUpperLeft.X * GetDPIRatio(a_GraphicsObject)), (int)(a_ptUpperLeft.Y + iHeightHalf * GetDPIRatio(a_GraphicsObject)));
                Point pt2Upper = new Point((int)((a_ptUpperLeft.X + iWidth) * GetDPIRatio(a_GraphicsObject)), (int)((a_ptUpperLeft.Y + iHeightHalf) * GetDPIRatio(a_GraphicsObject)));

                //First upper line
                a_GraphicsObject.DrawLine(aPen, pt1Upper, pt2Upper);
            }
        }
    }
}
