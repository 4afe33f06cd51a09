/*
 * Draws a wire from a source connector's end position to a target connector's start position as a
 * path of line segments, and hit-tests points against it. Each Draw rebuilds the path. A forward
 * wire gets one straight line or three segments bent at a movable midpoint, while a wire whose
 * target lies at or left of its source loops round in five segments clamped to the page area. The
 * pen comes from FBDGraphicsSettings and is recoloured for selection in MODIFY mode before handles
 * are drawn. IsHit and the end-square hover check read the path and squares left by the latest
 * Draw.
 */
using FBCommonInterfaces;
using Globals.FBD;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Globals.FBD;
using WindLDR.Globals.Enums;
using Double = System.Double;
using Math = System.Math;

namespace FBDScreenManager.Wire
{

    /// <summary>
    /// This class will draw the wire on screen
    /// </summary>
    public class WireView : DrawingView
    {
        #region Attributes
        /// <summary>
        /// Replaced by a new path on every Draw, which disposes the old one; IsHit,
        /// DrawSelectedMarks and GetWirePath read the current instance.
        /// </summary>
        [NonSerialized]
        GraphicsPath wirePath = new GraphicsPath();
        /// <summary>
        /// Surface from the last Draw; DoLinesIntersect draws on it, so it is null until Draw has
        /// run.
        /// </summary>
        protected Graphics graphicsObject;
        protected bool isAnyTerminalHovered;
        /// <summary>
        /// Blue end squares; every Draw clears them, and only drawing the selection marks sets them
        /// again.
        /// </summary>
        private Rectangle rectEnd;
        private Rectangle rectStart;

        #endregion

        public WireView(IFBEntity entity) : base(entity)
        {
            
            
        }

        #region Public method

        public override void Draw(FBDGraphicsSettings graphicsObject, Rectangle clientRectangle, Point currentPosition)
        {
            this.graphicsObject = graphicsObject.Graphics;
            IWire wire = DrawEntity as IWire;
            IFBConnector sourceConnector = wire.SourceConnector;
            IFBConnector endConnector = wire.EndConnector;

            // get the start and end co-ordinates of the line
            int x1 = sourceConnector.EndPosition.X;
            int y1 = sourceConnector.EndPosition.Y;
            Point startPt = new Point(x1, y1);

            int x2 = endConnector.StartPosition.X;
            int y2 = endConnector.StartPosition.Y;
            Point endPt = new Point(x2, y2);

            // get the diplacement and add it to line co-ordinates
            Point displacement = wire.Displacement;
            // A forward wire bends at the horizontal midpoint shifted by the stored displacement.
            // For example, start (100, 50), end (200, 80) and displacement X 10 give a vertical
            // segment at X 160 from Y 50 to 80.
            Point line1EndPoint = new Point(x1 + (x2 - x1) / 2 + displacement.X, y1);
            Point line2StartPoint = new Point(x1 + (x2 - x1) / 2 + displacement.X, y2);

            // A GetWirePath reference held across Draw calls will point to this disposed path.
            wirePath.Dispose();
            wirePath = new GraphicsPath();
            wirePath.Reset();
            // This function is required before drawing each path individually
            wirePath.ClearMarkers();

            // When the target is at or left of the source, the route goes out right, down below
            // the blocks, back left, and up into the target.
            if (endPt.X - startPt.X <= 0)
            {
                // Indexes 0 to 2 are read below, so the list needs at least three entries: [2].X
                // shifts the first turn, [0].Y the lower run, and [1].X the last turn.
                List<Point> listOfDisplacementPoints = wire.DisplacementPoints;

                int lineAdjuster = 5, widthAdustor = 10;
                int hrPgs = FBDGlobalSettings.Settings.HorizontalPages;
                int vlPgs = FBDGlobalSettings.Settings.VerticlePages;

                // Drawing area at 100% zoom is the page print area times the page count;
                // AdjustWieMovement clamps each bend point against it.
                int _totalPageWidth = FBDGlobalSettings.Settings.PagePrintAreaWidth * hrPgs;
                int _totalPageHeight = FBDGlobalSettings.Settings.PagePrintAreaHeight * vlPgs;
                Size autoScrollMinSizeFor100Zoom = new Size((int)(_totalPageWidth * 1.0), (int)(_totalPageHeight * 1.0));

                Point line1Pt2 = new Point(x1 + ScreenConstants.FunctionalBlockWidth + widthAdustor + listOfDisplacementPoints[2].X, startPt.Y);

                if (line1Pt2.X < startPt.X)
                {
                    line1Pt2.X = startPt.X;
                }
                AdjustWieMovement(lineAdjuster, widthAdustor, ref autoScrollMinSizeFor100Zoom, ref line1Pt2);

                // line1Pt2.Y is y1, so this point lands FunctionBlockHeight + 5 below the target's
                // Y, plus any stored vertical displacement.
                Point line2Pt1 = new Point(line1Pt2.X, line1Pt2.Y + ScreenConstants.FunctionBlockHeight + lineAdjuster + (y2 - y1) + listOfDisplacementPoints[0].Y);
                AdjustWieMovement(lineAdjuster, widthAdustor, ref autoScrollMinSizeFor100Zoom, ref line2Pt1);

                Point dottedLnPt = new Point(endPt.X - ScreenConstants.FunctionalBlockWidth + listOfDisplacementPoints[1].X, endPt.Y);
                AdjustWieMovement(lineAdjuster, widthAdustor, ref autoScrollMinSizeFor100Zoom, ref dottedLnPt);

                Point line3Pt1 = new Point(dottedLnPt.X, line2Pt1.Y);
                AdjustWieMovement(lineAdjuster, widthAdustor, ref autoScrollMinSizeFor100Zoom, ref line3Pt1);

                Point line3Pt2 = new Point(dottedLnPt.X, dottedLnPt.Y);
                AdjustWieMovement(lineAdjuster, widthAdustor, ref autoScrollMinSizeFor100Zoom, ref line3Pt2);

                // Keeps the last vertical run from passing the target, which would make the final
                // segment point back to the left.
                if (line3Pt1.X > endPt.X)
                {
                    line3Pt1.X = endPt.X;
                    line3Pt2.X = endPt.X;
                }

                #region now draw the v shape wire

                // Line-1
                wirePath.AddLine(startPt, line1Pt2);
                // Each marker ends a section, so the path has one marked section per segment.
                wirePath.SetMarkers();

                // Line-2
                wirePath.AddLine(line1Pt2, line2Pt1);
                wirePath.SetMarkers();

                // Line-3
                wirePath.AddLine(line2Pt1, line3Pt1);
                wirePath.SetMarkers();

                // Line-4
                wirePath.AddLine(line3Pt1, line3Pt2);
                wirePath.SetMarkers();

                // Line-5
                wirePath.AddLine(line3Pt2, endPt);
                wirePath.SetMarkers();

                #endregion now draw the v shape wire
            }
            else
            {
                // The two points are equal only when source and target share a Y, in which case
                // one straight line is drawn.
                if (!line1EndPoint.Equals(line2StartPoint))
                {
                    // adjust the wire movement
                    if (line1EndPoint.X < startPt.X)
                    {
                        // A bend left of the source is moved to the source X; with the example
                        // above, a displacement of -80 gives 70, which is raised to 100.
                        line1EndPoint.X = startPt.X;
                        line2StartPoint.X = startPt.X;
                    }
                    else if (line2StartPoint.X >= endPt.X)
                    {
                        // A bend at or past the target X is pinned to the target X so no segment
                        // runs backwards.
                        line1EndPoint.X = endPt.X;
                        line2StartPoint.X = endPt.X;
                    }

                    wirePath.AddLine(startPt, line1EndPoint);
                    wirePath.SetMarkers();
                    wirePath.AddLine(line1EndPoint, line2StartPoint);
                    wirePath.SetMarkers();
                    wirePath.AddLine(line2StartPoint, endPt);
                    wirePath.SetMarkers();
                }
                else
                {
                    wirePath.AddLine(startPt, endPt);
                    wirePath.SetMarkers();
                }
            }

            // The pen is chosen by the block owning the source connector and may be a shared
            // settings pen, so the width and colour changes below land on that pen.
            Pen curWirePen = graphicsObject.GetDrawingPen(DrawEntity as IWire);

            // this pen width was changed previously and it gets changed again aftre isSelected become true since pen was offline pen width
            curWirePen.Width = GetLineWidth(graphicsObject);

            // Only MODIFY overrides the colour: transparent when selected and marked transparent,
            // red when selected, black otherwise. Other modes keep the monitor colour.
            if (FBDGraphicsSettings.Settings.EditMode == EnumEditorMode.MODIFY)
            {
                if (IsSelected == true)
                {
                    if (IsWireTransparent == true)
                    {
                        curWirePen.Color = Color.Transparent;
                    }
                    else
                    {
                        curWirePen.Color = Color.Red;
                    }
                }
                else
                {
                    curWirePen.Color = Color.Black;
                }
            }


            graphicsObject.Graphics.DrawPath(curWirePen, wirePath);

            // end squares are recomputed only while the wire is drawn as selected
            rectStart = Rectangle.Empty;
            rectEnd = Rectangle.Empty;

            // when wire gets selected


            if (IsWireTransparent == false && IsSelected == true
                && FBDGraphicsSettings.Settings.EditMode == EnumEditorMode.MODIFY)
            {
                // Handles are drawn only for a visible selected wire in MODIFY, and this is the
                // only path that sets the end squares.
                DrawSelectedMarks(graphicsObject.Graphics, clientRectangle, currentPosition, ref wire);
            }
            if (FBDGraphicsSettings.Settings.EditMode == EnumEditorMode.MODIFY)
            {
                // Puts the colour back to black because the pen may be the shared normalPen that
                // was just recoloured.
                curWirePen.Color = Color.Black;
            }
            else if (FBDGraphicsSettings.Settings.EditMode == EnumEditorMode.Monitor || FBDGraphicsSettings.Settings.EditMode == EnumEditorMode.Simulation)
            {
                // In Monitor and Simulation the shared pens are replaced with new ones, dropping
                // the width this draw set on them.
                graphicsObject.NormalPen = new Pen(Brushes.Black, 1.5f);
                graphicsObject.SimulationPen = new Pen(Brushes.Blue);
                graphicsObject.ExecutionOnPen = new Pen(Brushes.Red);
            }
            // Stores the drawn points on the wire as a new list each time.
            wire.WirePath = new List<PointF>();
            wire.WirePath.AddRange(wirePath.PathPoints);
        }

        public GraphicsPath GetWirePath
        {
            get { return wirePath; }
            set { wirePath = value; }
        }

        /// <summary>
        /// Draws a filled black 10 by 10 circle at the point on the surface of the last Draw; it
        /// returns nothing.
        /// </summary>
        public void DoLinesIntersect(PointF pt)
        {
            Pen curPen = new Pen(Brushes.Black, ScreenConstants.PenWidth / 2.0f);
            int x = (int)pt.X;
            int y = (int)pt.Y;

            Rectangle rectString = new Rectangle(new Point(x, y), new Size());
            rectString.Inflate(5, 5);
            graphicsObject.DrawEllipse(curPen, rectString);
            graphicsObject.FillEllipse(Brushes.Black, rectString);

        }

        /// <summary>
        /// Draws blue squares on the first and last path points and yellow rhombi at segment
        /// midpoints around the middle of the path. It resets wire.RombusPoint to a new list and
        /// records rhombus polygons in it.
        /// </summary>
        private void DrawSelectedMarks(Graphics graphicsObject, Rectangle clientRectangle, Point currentPosition, ref IWire wire)
        {

            Point[] polygonPoints1 = new Point[4];
            wire.RombusPoint = new List<Point[]>();

            PointF[] pointFs = wirePath.PathPoints;
            Pen curPen = new Pen(Brushes.Black, ScreenConstants.PenWidth / 2.0f);

            int totalPathPoints = wirePath.PointCount;

            Rectangle rectStr;

            for (int iCount = 0; iCount < totalPathPoints; iCount++)
            {
                // create a square at each end point of the line
                rectStr = new Rectangle(new Point((int)pointFs[iCount].X, (int)pointFs[iCount].Y), new Size());
                // Inflating an empty rectangle by 5 gives a 10 by 10 square centred on the point.
                rectStr.Inflate(5, 5);
                if (iCount == 0 || iCount == totalPathPoints - 1)
                {
                    graphicsObject.DrawRectangle(curPen, rectStr);
                    graphicsObject.FillRectangle(Brushes.Blue, rectStr);

                    // The end squares always come from the first and last points, so both are set
                    // as soon as either end is reached.
                    rectStart = new Rectangle(new Point((int)pointFs[0].X, (int)pointFs[0].Y), Size.Empty);

                    rectStart.Inflate(5, 5);

                    rectEnd = new Rectangle(new Point((int)pointFs[totalPathPoints - 1].X, (int)pointFs[totalPathPoints - 1].Y), Size.Empty);

                    rectEnd.Inflate(5, 5);
                }
                if (iCount > 0)
                {
                    // iLbl is half the point count, so this rhombus sits between points iLbl - 1
                    // and iLbl, the middle of the path. It is redrawn on each pass at the same
                    // spot and recorded only when iCount is 1.
                    int iLbl = (totalPathPoints / 2);
                    rectStr = new Rectangle(new Point((int)(pointFs[iLbl].X + pointFs[iLbl - 1].X) / 2, (int)(pointFs[iLbl].Y + pointFs[iLbl - 1].Y) / 2), new Size());
                    rectStr.Inflate(10, 10);

                    GetAndFillRombhus(graphicsObject, curPen, rectStr, ref polygonPoints1);

                    if (iCount == 1)
                    {
                        wire.RombusPoint.Add(polygonPoints1);
                    }
                    // With a half count of 4, a smaller 10 by 10 rhombus is added between points 5
                    // and 6.
                    if (iLbl == 4)
                    {
                        rectStr = new Rectangle(new Point((int)(pointFs[iLbl + 1].X + pointFs[iLbl + 2].X) / 2, (int)(pointFs[iLbl + 1].Y + pointFs[iLbl + 2].Y) / 2), new Size());
                        rectStr.Inflate(5, 5);
                        GetAndFillRombhus(graphicsObject, curPen, rectStr, ref polygonPoints1);
                        wire.RombusPoint.Add(polygonPoints1);
                    }
                    // With a half count of 3, a second rhombus goes between points 3 and 4.
                    if (iLbl == 3)
                    {
                        rectStr = new Rectangle(new Point((int)(pointFs[iLbl].X + pointFs[iLbl + 1].X) / 2, (int)(pointFs[iLbl].Y + pointFs[iLbl + 1].Y) / 2), new Size());
                        rectStr.Inflate(10, 10);

                        GetAndFillRombhus(graphicsObject, curPen, rectStr, ref polygonPoints1);

                        if (iCount == 1)
                        {
                            wire.RombusPoint.Add(polygonPoints1);
                        }
                    }
                    // Also marks the segment between points iLbl - 2 and iLbl - 1, except when the
                    // half count is 1 or 2.
                    iLbl = iLbl - 2;
                    if (iLbl != 0 && iLbl != -1)
                    {
                        rectStr = new Rectangle(new Point((int)(pointFs[iLbl].X + pointFs[iLbl + 1].X) / 2, (int)(pointFs[iLbl].Y + pointFs[iLbl + 1].Y) / 2), new Size());
                        rectStr.Inflate(10, 10);
                        GetAndFillRombhus(graphicsObject, curPen, rectStr, ref polygonPoints1);

                        if (iCount == 1)
                        {
                            wire.RombusPoint.Add(polygonPoints1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hovering either end square sets the flag and hands back the opposite end's square;
        /// hovering neither clears both. An empty square contains no point, so nothing registers
        /// unless the last Draw drew selection marks.
        /// </summary>
        public override void IsMousePointOnEndBlueRectangle(Point currentPosition)
        {
            if (rectStart.Contains(currentPosition) || rectEnd.Contains(currentPosition))
            {
                IsWireEndRectConnectorHovered = true;

                if (rectStart.Contains(currentPosition))
                {
                    HoveredRectEndWireConnector = rectEnd;
                }
                else if (rectEnd.Contains(currentPosition))
                {
                    HoveredRectEndWireConnector = rectStart;
                }
            }
            else
            {
                IsWireEndRectConnectorHovered = false;
                HoveredRectEndWireConnector = new Rectangle();
            }
        }
        /// <summary>
        /// The left and right corners are the rectangle's side midpoints. The other two corners sit
        /// 10 in from the left and right edges at one sixth of the height from the top and bottom.
        /// For a 20 by 20 rectangle at (90, 40) the corners are (90, 50), (100, 43), (110, 50) and
        /// (100, 57).
        /// </summary>
        private void GetAndFillRombhus(Graphics graphicsObject, Pen pen, Rectangle rect, ref Point[] polygonPoints)
        {
            Point leftPoint = new Point(rect.Left, rect.Top + rect.Height / 2);
            Point topPoint = new Point(rect.Left + 10, rect.Top + rect.Height / 6);

            Point rightPoint = new Point(rect.Right, rect.Top + rect.Height / 2);
            Point bottomPoint = new Point(rect.Right - 10, rect.Bottom - rect.Height / 6);

            Point[] polygonPoints1 = new[] { leftPoint, topPoint, rightPoint, bottomPoint };
            graphicsObject.DrawPolygon(pen, polygonPoints1);
            graphicsObject.FillPolygon(Brushes.Yellow, polygonPoints1);
            polygonPoints = polygonPoints1;
        }
        /// <summary>
        /// To judge whether the mouse point intersects with the line or not
        /// </summary>
        /// <param name="xValue">mouse point of x</param>
        /// <param name="yValue">mouse point of y</param>
        /// <returns>judge whether the mouse point intersects with the line or not </returns>
        public override bool IsHit(int xValue, int yValue)
        {
            // Tolerance in pixels across a segment; along it the point must lie within the
            // segment's exact end coordinates. For a segment from (100, 50) to (160, 50), the
            // point (130, 53) hits, but (165, 50) does not match that segment.
            Double extremePointOffset = 5;

            // Each segment is tested from its start point, once as a horizontal run and once as a
            // vertical one.
            for (int iCount = 0; iCount < wirePath.PointCount - 1; iCount++)
            {
                if (Math.Abs(wirePath.PathData.Points[iCount].Y - yValue) <= extremePointOffset)
                {
                    int lowBound = Math.Min((int)wirePath.PathData.Points[iCount].X, (int)wirePath.PathData.Points[iCount + 1].X);
                    int highBound = Math.Max((int)wirePath.PathData.Points[iCount + 1].X, (int)wirePath.PathData.Points[iCount].X);

                    if (lowBound <= xValue && xValue <= highBound)
                    {
                        return true;
                    }
                }
                if (Math.Abs(wirePath.PathData.Points[iCount].X - xValue) <= extremePointOffset)
                {
                    int lowBound = Math.Min((int)wirePath.PathData.Points[iCount].Y, (int)wirePath.PathData.Points[iCount + 1].Y);
                    int highBound = Math.Max((int)wirePath.PathData.Points[iCount + 1].Y, (int)wirePath.PathData.Points[iCount].Y);

                    if (lowBound <= yValue && yValue <= highBound)
                    {
                        return true;
                    }
                }
            }
            // Falls back to the end squares, which also updates the hover state.
            IsMousePointOnEndBlueRectangle(new Point(xValue, yValue));
            if (isWireEndRectConnectorHovered)
            {
                return true;
            }
            return false;
        }

        public override bool IsHit(Point point)
        {
            return IsHit(point.X, point.Y);
        }
        #endregion

        #region Private method

        private float GetLineWidth(FBDGraphicsSettings gs)
        {
            IFBConnector sourceConnector = (DrawEntity as IWire).SourceConnector;
            // The source block's output connector width, scaled by DpiX / 96, replaces the width
            // GetDrawingPen set.
            return gs.Circuit.GetFunctionBlockForDeviceAddress(sourceConnector.ParentFBAllocationNum)
                                                .GetDrawingLineWidthOfOutConnenctor() * gs.Graphics.DpiX * 1f / 96f;
        }
        /// <summary>
        /// Pulls a bend point back inside the drawing area, changing at most one coordinate per
        /// call. A negative X becomes 10; otherwise a negative Y becomes 10; otherwise an X above
        /// width - 2 * lineAdjuster, or else a Y above height - 2 * widthAdjuster, is capped. For a
        /// 2000 by 1500 area with adjusters 5 and 10, the caps are 1990 and 1480.
        /// </summary>
        private static void AdjustWieMovement(int lineAdjuster, int widthAdjuster, ref Size autoScrollMinSizeFor100Zoom, ref Point line1EndPoint)
        {
            if (line1EndPoint.X < 0)
            {
                line1EndPoint = new Point(10, line1EndPoint.Y);
            }
            else if (line1EndPoint.Y < 0)
            {
                line1EndPoint = new Point(line1EndPoint.X, 10);
            }
            else
            {
                // some times it exceeds the viusual limit of drawing board, need to bring it back inside
                int totalAllowedWidth = autoScrollMinSizeFor100Zoom.Width - lineAdjuster * 2;
                int totalAllowedHeight = autoScrollMinSizeFor100Zoom.Height - widthAdjuster * 2;

                if (line1EndPoint.X > totalAllowedWidth)
                {
                    line1EndPoint = new Point(totalAllowedWidth, line1EndPoint.Y);
                }
                else if (line1EndPoint.Y > totalAllowedHeight)
                {
                    line1EndPoint = new Point(line1EndPoint.X, totalAllowedHeight);
                }
            }
        }
        #endregion
    }
}
