/*
 * Draws the marker for a rung line that continues onto a following rung: a horizontal line at coil
 * mid-height ending in a right-pointing arrowhead, labelled with a continuation number. Draw moves
 * the element's upper-left point down past the comment-line space and passes it to DrawCoil.
 * DrawCoil sizes the shape from the element's column span and the ladder preferences, strokes
 * three lines scaled by GetDPIRatio, then advances the shared nextContinuationLineNumber counter,
 * stores it on the element and prints it above the line.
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
    public class ContinuationLineNextView : LineElementView
    {
        public ContinuationLineNextView(ContinuationLineNext a_ContinuationLineNext)
        {
            RungElement = a_ContinuationLineNext;
        }

        public override void Draw(Graphics a_GraphicsObject, Point a_ptStartPoint, bool a_bIsRungCommented)
        {
            //Upper left point of the rungelement
            Point upperLeftPointOfRungElement = GetUpperLeftPoint(RungElement, a_ptStartPoint);
            // The offset is the comment lines per coil times the average character height, so 2
            // lines at 12 px move the coil down 24 px.
            Point upperLeftPoint = new Point(upperLeftPointOfRungElement.X, (int)(upperLeftPointOfRungElement.Y + (WindLDROptions.WindLDROptionsData.LadderPreferences.GetCommentLinesPerCoil(this.ProgramID) * WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight)));
            DrawCoil(a_GraphicsObject, upperLeftPoint);
        }
        /// <summary>
        /// The half height is rounded up, so a 15 px coil gives 8. The width is the column span
        /// times CoilWidth, held at a minimum of 1 when the end equals the start; a span of 2 with
        /// CoilWidth 30 gives 60.
        /// </summary>
        public void DrawCoil(Graphics graphicsObject, Point ptUpperLeft)
        {
            //Height of the coil hafl
            int iHeightHalf = (int)Math.Ceiling(WindLDROptions.WindLDROptionsData.LadderPreferences.CoilHeight / 2.0);
            //Width of the coil
            int iWidth = (int)Math.Max(1, (RungElement.EndPosition.X - RungElement.GetStartPosition(0).X) * WindLDROptions.WindLDROptionsData.LadderPreferences.CoilWidth );

            //Drawing starts here
            using (Pen aPen = new Pen(WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineColor))
            {
                aPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                aPen.StartCap = System.Drawing.Drawing2D.LineCap.Square;
                aPen.EndCap = System.Drawing.Drawing2D.LineCap.Square;
                // Multiplying by DpiX/DpiY leaves LadderLineWidth unchanged when both axes have
                // the same resolution.
                aPen.Width = WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth * (graphicsObject.DpiX / graphicsObject.DpiY);

                // With CoilWidth 1 the width is one pixel per column, so one pixel is added here;
                // a one-column span then draws 2 pixels long.
                if (WindLDROptions.WindLDROptionsData.LadderPreferences.CoilWidth == 1)
                {
                    iWidth++;
                }

                int x  = (int)Math.Ceiling((double)(WindLDROptions.WindLDROptionsData.LadderPreferences.CoilWidth / 3));
                int x2  = (int)Math.Floor((double)(WindLDROptions.WindLDROptionsData.LadderPreferences.CoilWidth / 3));


                // The start Y and its offset are scaled together, like the end point.
                Point pt1Upper = new Point((int)(GetDPIRatio(graphicsObject) * ptUpperLeft.X), (int)(GetDPIRatio(graphicsObject) * (ptUpperLeft.Y + iHeightHalf)));
                Point pt2Upper = new Point((int)(GetDPIRatio(graphicsObject) * (ptUpperLeft.X + iWidth)), (int)(GetDPIRatio(graphicsObject) * (ptUpperLeft.Y + iHeightHalf)));



                //First upper line
                graphicsObject.DrawLine(aPen, pt1Upper, pt2Upper);

                // The upper arrow arm runs from the top edge at offset x + x2 down to the tip at
                // the right end of the mid-height line.
                pt1Upper = new Point((int)(GetDPIRatio(graphicsObject) * (ptUpperLeft.X + x + x2)), (int)(GetDPIRatio(graphicsObject) * ptUpperLeft.Y));
                pt2Upper = new Point((int)(GetDPIRatio(graphicsObject) * (ptUpperLeft.X + iWidth)), (int)(GetDPIRatio(graphicsObject) * (ptUpperLeft.Y + iHeightHalf)));

                //Second upper line
                graphicsObject.DrawLine(aPen, pt1Upper, pt2Upper);


                // The lower arm mirrors it from the bottom edge (Y + CoilHeight) to the same tip,
                // which closes the arrowhead.
                Point pt1Lower = new Point((int)(GetDPIRatio(graphicsObject) * (ptUpperLeft.X + x + x2)), (int)(GetDPIRatio(graphicsObject) * (ptUpperLeft.Y + WindLDROptions.WindLDROptionsData.LadderPreferences.CoilHeight)));
                Point pt2Lower = new Point((int)(GetDPIRatio(graphicsObject) * (ptUpperLeft.X + iWidth)), (int)(GetDPIRatio(graphicsObject) * (ptUpperLeft.Y + iHeightHalf)));

                //First lower line
                graphicsObject.DrawLine(aPen, pt1Lower, pt2Lower);
                
            }

            // The counter is incremented before it is stored, so each call gives this element the
            // next number, and every further call keeps advancing it.
            nextContinuationLineNumber++;
            RungElement.NextContinuationNo = nextContinuationLineNumber;
            
            using (StringFormat stringFormat = new StringFormat())
            {
                using (Brush backColorBrush = new SolidBrush(WindLDROptions.WindLDROptionsData.LadderPreferences.CoilNameColor))
                {
                    //Coordinates where the coil name should be drawn
                    Point pt1 = new Point(ptUpperLeft.X + iWidth / 2, (int)(ptUpperLeft.Y + iHeightHalf - WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight));

                    // The label box starts at the horizontal centre, one average character height
                    // above mid-height, and ends at the right edge and mid-height. For example,
                    // origin (100,50), iWidth 30, iHeightHalf 8 and height 12 give (115,46,15,12).
                    // These coordinates are not multiplied by GetDPIRatio.
                    Rectangle ReDefinedRectangle = new Rectangle(pt1.X, pt1.Y, ptUpperLeft.X + iWidth - pt1.X, ptUpperLeft.Y + iHeightHalf - pt1.Y);

                    // NoClip lets a number larger than this small box still show in full.
                    stringFormat.FormatFlags = StringFormatFlags.NoClip;

                    // When the page scale differs from the zoom factor, a temporary font of
                    // RungFont.Size times PageScale is built and disposed, so 9 pt at 1.5 becomes
                    // 13.5 pt. Otherwise the stored ZoomRungFont is used as it is and is not
                    // disposed here.
                    if (graphicsObject.PageScale != WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactor)
                    {
                        using (Font nv = new Font(WindLDROptions.WindLDROptionsData.LadderPreferences.RungFont.FontFamily, WindLDROptions.WindLDROptionsData.LadderPreferences.RungFont.Size * graphicsObject.PageScale, WindLDROptions.WindLDROptionsData.LadderPreferences.RungFont.Style))
                        {
                            //Draw continuation rung number at the coil
                            graphicsObject.DrawString(RungElement.NextContinuationNo.ToString(), nv, backColorBrush, ReDefinedRectangle, stringFormat);
                        }
                    } else 
                    {
                        //Draw continuation rung number at the coil
                        graphicsObject.DrawString(RungElement.NextContinuationNo.ToString(), WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomRungFont, backColorBrush, ReDefinedRectangle, stringFormat);
                    }
                }
            }
        }
    }
}
