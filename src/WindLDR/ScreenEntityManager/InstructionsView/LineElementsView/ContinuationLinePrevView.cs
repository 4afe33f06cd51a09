/*
 * Draws the marker for a rung line that arrives from a preceding rung: a chevron at the left edge
 * whose point joins a horizontal line running to the right end, labelled with a continuation
 * number. Draw moves the element's upper-left point down past the comment-line space and passes it
 * to DrawCoil. DrawCoil sizes the shape from the column span and the ladder preferences, strokes
 * three lines scaled by GetDPIRatio, then advances the shared prevContinuationLineNumber counter,
 * stores it on the element and prints it.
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
    public class ContinuationLinePrevView : LineElementView
    {
        public ContinuationLinePrevView(ContinuationLinePrev a_ContinuationLinePrev)
        {
            RungElement = a_ContinuationLinePrev;
        }
        
        public override void Draw(Graphics a_GraphicsObject, Point a_ptStartPoint, bool a_bIsRungCommented)
        {
            //Upper left point of the rungelement
            Point upperLeftPointOfRungElement = GetUpperLeftPoint(RungElement, a_ptStartPoint);
            // The shift is the comment lines per coil times the average character height, so 3
            // lines at 12 px move the coil down 36 px.
            Point upperLeftPoint = new Point(upperLeftPointOfRungElement.X, (int)(upperLeftPointOfRungElement.Y + (WindLDROptions.WindLDROptionsData.LadderPreferences.GetCommentLinesPerCoil(this.ProgramID) * WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight)));
            DrawCoil(a_GraphicsObject, upperLeftPoint);
        }
        /// <summary>
        /// The half height is rounded up, so 15 gives 8. The width is the column span times
        /// CoilWidth with a minimum of 1, so a span of 1 with CoilWidth 30 gives 30.
        /// </summary>
        public void DrawCoil(Graphics graphicsObject, Point ptUpperLeft)
        {
            //Height of the coil hafl
            int iHeightHalf = (int)Math.Ceiling(WindLDROptions.WindLDROptionsData.LadderPreferences.CoilHeight / 2.0);
            //Width of the coil
            int iWidth = (int)Math.Max(1,(RungElement.EndPosition.X - RungElement.GetStartPosition(0).X) * WindLDROptions.WindLDROptionsData.LadderPreferences.CoilWidth );

            //Drawing starts here
            using (Pen aPen = new Pen(WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineColor))
            {
                aPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                aPen.StartCap = System.Drawing.Drawing2D.LineCap.Square;
                aPen.EndCap = System.Drawing.Drawing2D.LineCap.Square;
                // The pen width stays at LadderLineWidth whenever DpiX equals DpiY.
                aPen.Width = WindLDROptions.WindLDROptionsData.LadderPreferences.LadderLineWidth * (graphicsObject.DpiX / graphicsObject.DpiY);

                // With CoilWidth 1, one extra pixel keeps a one-column marker 2 pixels wide.
                if (WindLDROptions.WindLDROptionsData.LadderPreferences.CoilWidth == 1)
                {
                    iWidth++;
                }

                // x is a third of CoilWidth rounded down in floating point: CoilWidth 30 gives 10,
                // and 32 also gives 10. The chevron's point sits at this offset.
                int x  = (int)Math.Floor(1.0 * WindLDROptions.WindLDROptionsData.LadderPreferences.CoilWidth / 3);

                // The start Y and its offset are scaled together, like the end point.
                Point pt1Upper = new Point((int)((ptUpperLeft.X + x) * GetDPIRatio(graphicsObject)), (int)(GetDPIRatio(graphicsObject) * (ptUpperLeft.Y + iHeightHalf)));
                // The horizontal stroke starts at the chevron point and runs along mid-height to
                // the right end.
                Point pt2Upper = new Point((int)((ptUpperLeft.X + iWidth) * GetDPIRatio(graphicsObject)), (int)(GetDPIRatio(graphicsObject) * (ptUpperLeft.Y + iHeightHalf)));

                //First upper line
                graphicsObject.DrawLine(aPen, pt1Upper, pt2Upper);

                // The upper chevron arm runs from the top-left corner down to the point at (x,
                // mid-height).
                pt1Upper = new Point((int)(GetDPIRatio(graphicsObject) * ptUpperLeft.X), (int)(GetDPIRatio(graphicsObject) * ptUpperLeft.Y));
                pt2Upper = new Point((int)(GetDPIRatio(graphicsObject) * (ptUpperLeft.X + x)), (int)(GetDPIRatio(graphicsObject) * (ptUpperLeft.Y + iHeightHalf)));

                //Second upper line
                graphicsObject.DrawLine(aPen, pt1Upper, pt2Upper);


                // The lower arm runs from the bottom-left corner at Y + CoilHeight up to the same
                // point.
                Point pt1Lower = new Point((int)(GetDPIRatio(graphicsObject) * (ptUpperLeft.X)), (int)(GetDPIRatio(graphicsObject) * (ptUpperLeft.Y + WindLDROptions.WindLDROptionsData.LadderPreferences.CoilHeight)));
                Point pt2Lower = new Point((int)(GetDPIRatio(graphicsObject) * (ptUpperLeft.X + x)), (int)(GetDPIRatio(graphicsObject) * (ptUpperLeft.Y + iHeightHalf)));

                //First lower line
                graphicsObject.DrawLine(aPen, pt1Lower, pt2Lower);
            }

            // Incrementing before storing gives each drawn element the next number, and every
            // repeated call advances the counter again.
            prevContinuationLineNumber++;
            RungElement.PrevContinuationNo = prevContinuationLineNumber;
            
            using (StringFormat stringFormat = new StringFormat())
            {
                using (Brush backColorBrush = new SolidBrush(WindLDROptions.WindLDROptionsData.LadderPreferences.CoilNameColor))
                {
                    //Coordinates where the coil name should be drawn
                    Point pt1 = new Point(ptUpperLeft.X + iWidth / 2, (int)(ptUpperLeft.Y + iHeightHalf - WindLDROptions.WindLDROptionsData.LadderPreferences.AvrageCharacterHeight));

                    // The label box spans from the horizontal centre to the right edge, and from
                    // one average character height above mid-height down to mid-height. For
                    // example, origin (100,50), iWidth 30, iHeightHalf 8 and height 12 give
                    // (115,46,15,12). These coordinates are not DPI-scaled.
                    Rectangle ReDefinedRectangle = new Rectangle(pt1.X, pt1.Y, ptUpperLeft.X + iWidth - pt1.X, ptUpperLeft.Y + iHeightHalf - pt1.Y);

                    // NoClip lets a long number spill past the box instead of being cut off.
                    stringFormat.FormatFlags = StringFormatFlags.NoClip;

                    // A page scale that differs from the zoom factor gets a temporary font of
                    // RungFont.Size times PageScale, disposed after use. Otherwise the stored
                    // ZoomRungFont is used and is left undisposed because it is not created here.
                    if (graphicsObject.PageScale != WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomFactor)
                    {
                        using (Font nv = new Font(WindLDROptions.WindLDROptionsData.LadderPreferences.RungFont.FontFamily, WindLDROptions.WindLDROptionsData.LadderPreferences.RungFont.Size * graphicsObject.PageScale, WindLDROptions.WindLDROptionsData.LadderPreferences.RungFont.Style))
                        {
                            //Draw continuation rung number at the coil
                            graphicsObject.DrawString(RungElement.PrevContinuationNo.ToString(), nv, backColorBrush, ReDefinedRectangle, stringFormat);
                        }
                    } else 
                    {
                        //Draw continuation rung number at the coil
                        graphicsObject.DrawString(RungElement.PrevContinuationNo.ToString(), WindLDROptions.WindLDROptionsData.LadderPreferences.ZoomRungFont, backColorBrush, ReDefinedRectangle, stringFormat);
                    }
                }
            }
        }
    }
}
