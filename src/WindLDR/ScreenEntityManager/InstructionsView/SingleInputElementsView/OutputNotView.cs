/*
 * Draws one ladder cell for an output-not coil: the operand comments above, a circle with a
 * diagonal slash between two lead lines, then the symbol below. Draw lays out the comments from
 * the element's upper-left point and moves the origin under the comment band. In monitor,
 * simulation or monitor-request mode it then paints the forced-I/O mark and a filled state circle
 * before DrawCoil outlines it. In both methods the circle is bounded by the one-third and
 * two-thirds points of CoilWidth and by the full coil height, each scaled by GetDPIRatio, so the
 * fill and the outline coincide.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using WindLDR.DataClasses.Instructions.SingleInputElements;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.WindLDROptions;
using WindLDR.UserControls;

namespace WindLDR.ScreenEntityManager.InstructionsView.SingleInputElementsView
{
    /// <summary>
    /// Represents view for the Output Not instruction.
    /// </summary>
    internal class OutputNotView : SingleInputElementView
    {
        /// <summary>
        /// Stores the element in RungElement, the source of every operand and monitored value used
        /// below.
        /// </summary>
        public OutputNotView(OutputNot a_OutputNot)
        {
            RungElement = a_OutputNot;
        }

        /// <summary>
        /// Comments use the raw upper-left point; the coil, forced mark and fill use it shifted
        /// down by the comment band, and the symbol is drawn under the coil.
        /// </summary>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            Point l_ptUpperLeft = GetUpperLeftPoint(RungElement, startPoint);

            // Draws one operand's comments in its own column, index * CoilWidth to the right; with
            // a CoilWidth of 30, index 2 sits at X+60.
            Action<int> DisplayArgumentComment = iIndex =>
            {
                int firstLineCommentHeight = 0;
                bool isArgumentCommentShown = false;
                // With macro argument comments enabled, the upper half of the band is kept for
                // them and the operand's comment is pushed down by that height; otherwise the
                // offset is 0.
                if (WindLDROptionsData.LadderPreferences.NeedsShowingUmacroArgumentComment(ProgramID))
                {
                    firstLineCommentHeight = WindLDROptionsData.LadderPreferences.GetHalfCommentLinesPerCoil(ProgramID) * (int)WindLDROptionsData.LadderPreferences.AvrageCharacterHeight;
                    isArgumentCommentShown = true;
                }

                //displaying user defined macro argument comment
                if (isArgumentCommentShown && IsConvertFromAxxxToRealDeviceForUserDefinedMacro(RungElement.GetOperand(iIndex)))
                {
                    // Only operands that convert to a real device in a user-defined macro get this
                    // line, found through the tag name of ArgNoOfUmacroRealDevice and drawn in the
                    // macro color.
                    string userMacroArgumentRealDeviceComment = symbolTable.GetComment(symbolTable.GetTagName(RungElement.GetOperand(iIndex).ArgNoOfUmacroRealDevice));
                    DisplayComment(graphicsObject, RungElement, new Point(l_ptUpperLeft.X + iIndex * (int)WindLDROptionsData.LadderPreferences.CoilWidth, l_ptUpperLeft.Y), userMacroArgumentRealDeviceComment, WindLDROptionsData.LadderPreferences.UserDefinedMacroColor);
                }

                // The operand's own comment, by allocation number, is always drawn, below the
                // macro line if one was drawn.
                string l_strComment = symbolTable.GetComment(RungElement.GetOperand(iIndex).AllocationNumber);
                DisplayComment(graphicsObject, RungElement, new Point(l_ptUpperLeft.X + iIndex * (int)WindLDROptionsData.LadderPreferences.CoilWidth, l_ptUpperLeft.Y + firstLineCommentHeight), l_strComment);
            };
            for (int index = 0; index < RungElement.GetNoOfOperands(); index++)
            {
                // With IsRPRFixed set, only indices below RPRColumnNo - 1 get comments; an
                // RPRColumnNo of 1 or less suppresses them all.
                if (WindLDROptionsData.LadderPreferences.IsRPRFixed)
                {
                    if (index < WindLDROptionsData.LadderPreferences.RPRColumnNo - 1)
                    {
                        DisplayArgumentComment(index);
                    }
                }
                else
                {
                    DisplayArgumentComment(index);
                }
            }

            // Moves Y past the whole comment band: 3 lines at an average height of 12 add 36.
            l_ptUpperLeft = new Point(l_ptUpperLeft.X, (int)(l_ptUpperLeft.Y + WindLDROptionsData.LadderPreferences.GetCommentLinesPerCoil(ProgramID) * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight));

            // Other modes match no case, so only the outline and symbol are drawn.
            switch (editorMode)
            {
                case EnumEditorMode.Monitor:
                case EnumEditorMode.Simulation:
                case EnumEditorMode.MONITOR_REQUEST:
                    // Commented rungs skip the live state. The fill is painted before DrawCoil so
                    // the outline ends up on top of it.
                    if (!isRungCommented)
                    {
                        DrawIOForcedMark(graphicsObject, l_ptUpperLeft);
                        MonitorSimulateCoil(graphicsObject, l_ptUpperLeft);
                    }
                    break;
            }

            DrawCoil(graphicsObject, l_ptUpperLeft);
            DisplaySymbol(graphicsObject, RungElement, new Point(l_ptUpperLeft.X, l_ptUpperLeft.Y + (int)WindLDROptionsData.LadderPreferences.CoilHeight));
        }

        public void DrawCoil(Graphics graphicsObject, Point upperLeft)
        {
            //draws the coil.
            using (Pen colorPen = new Pen(WindLDROptionsData.LadderPreferences.LadderLineColor))
            {
                colorPen.DashStyle = DashStyle.Solid;
                colorPen.StartCap = LineCap.Square;
                colorPen.EndCap = LineCap.Square;
                // Width scaled by DpiX / DpiY, unchanged for square pixels.
                colorPen.Width = WindLDROptionsData.LadderPreferences.LadderLineWidth * (graphicsObject.DpiX / graphicsObject.DpiY);
                // Truncated third of CoilWidth; the circle spans from one third to two thirds.
                Int32 l_iOneThirdCoilWidth = (int)(WindLDROptionsData.LadderPreferences.CoilWidth / 3);

                // Half height rounds up, so a CoilHeight of 15 places both leads at 8.
                Int32 coilHalfHeight = 0;
                //get the integer by rounding up the decimal portion
                coilHalfHeight = (int)Math.Ceiling(WindLDROptionsData.LadderPreferences.CoilHeight / 2.0);

                // Offsets are summed in logical units and scaled by GetDPIRatio last. This segment
                // is the lead-in from the cell edge to the circle's left side, at mid height.
                Point fromPoint = new Point((int)(upperLeft.X * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + coilHalfHeight) * GetDPIRatio(graphicsObject)));
                Point toPoint = new Point((int)((upperLeft.X + l_iOneThirdCoilWidth) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + coilHalfHeight) * GetDPIRatio(graphicsObject)));
                //draws the left horizontal line.

                //draw left horizontal line of output not coil
                graphicsObject.DrawLine(colorPen, fromPoint, toPoint);

                //draw output not coil
                Int32 arcBottom = (int)(upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight);
                // Only the circle is skipped when its bottom edge, Y + CoilHeight, is at or above
                // the top of the view; the leads and the slash are drawn regardless.
                if (arcBottom > 0)
                {
                    Point arcLeftTop = new Point((int)((upperLeft.X + l_iOneThirdCoilWidth) * GetDPIRatio(graphicsObject)), (int)(upperLeft.Y * GetDPIRatio(graphicsObject)));
                    // Size is taken as the difference of scaled edges so the circle meets the
                    // leads at the same rounded pixels. With a third of 10 and a CoilHeight of 15
                    // the bounds are 10 by 15 units, so the shape is an ellipse.
                    Size arcSize = new Size((int)((upperLeft.X + 2 * l_iOneThirdCoilWidth) * GetDPIRatio(graphicsObject)) - arcLeftTop.X, (int)(arcBottom * GetDPIRatio(graphicsObject)) - arcLeftTop.Y);
                    Rectangle arcRectangle = new Rectangle(arcLeftTop, arcSize);
                    graphicsObject.DrawEllipse(colorPen, arcRectangle);

                }

                //draw the right  line output not coil
                fromPoint = new Point((int)((upperLeft.X + 2 * l_iOneThirdCoilWidth) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + coilHalfHeight) * GetDPIRatio(graphicsObject)));
                // The lead-out runs from the circle's right side to the cell's right edge, with
                // one extra unit when the ladder line width is 1.
                toPoint = new Point((int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth + (WindLDROptionsData.LadderPreferences.LadderLineWidth == 1 ? 1 : 0)) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + coilHalfHeight) * GetDPIRatio(graphicsObject)));

                // draws the right  line
                graphicsObject.DrawLine(colorPen, fromPoint, toPoint);

                //drawing cut mark for output not
                Int32 intNumberOfLines = 4;
                // Four diagonals, each shifted one unit right, make a thick slash across the
                // circle. With a third of 10, index 0 goes from X+10 at Y+CoilHeight-1 up to X+17
                // at Y+1.
                for (int index = 0; index < intNumberOfLines; index++)
                {
                    fromPoint = new Point((int)((upperLeft.X + index + l_iOneThirdCoilWidth) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight - 1) * GetDPIRatio(graphicsObject)));
                    toPoint = new Point((int)((upperLeft.X + index + 2 * l_iOneThirdCoilWidth - intNumberOfLines + 1) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + 1) * GetDPIRatio(graphicsObject)));

                    graphicsObject.DrawLine(colorPen, fromPoint, toPoint);
                }
            }
        }

        public void MonitorSimulateCoil(Graphics graphicsObject, Point upperLeft)
        {
            // Both objects come from the monitor-simulation getters and are disposed in finally,
            // even if drawing throws.
            Pen circlePen = null;
            Brush circleBrush = null;
            try
            {
                // An operand value of 0 picks the On colors and any other value the Off colors,
                // the same mapping as NormallyClosedView.
                if (RungElement.GetCurrentValue(0) == 0)
                {
                    circlePen = this.GetMonitorSimulationPen(EnumMonitorSimulationCoilState.On);
                    circleBrush = this.GetMonitorSimulationBrush(EnumMonitorSimulationCoilState.On);
                }
                else
                {
                    circlePen = this.GetMonitorSimulationPen(EnumMonitorSimulationCoilState.Off);
                    circleBrush = this.GetMonitorSimulationBrush(EnumMonitorSimulationCoilState.Off);
                }

                Int32 l_iOneThirdCoilWidth = (int)(WindLDROptionsData.LadderPreferences.CoilWidth / 3);

                //calculate the boundary of the red or green filled circle
                Int32 circleLeft = (int)((upperLeft.X + l_iOneThirdCoilWidth) * GetDPIRatio(graphicsObject));
                // The fill uses the same bounds as DrawCoil's ellipse, with no inset, so the
                // outline drawn later traces its edge exactly.
                Int32 circleTop = (int)(upperLeft.Y * GetDPIRatio(graphicsObject));
                Rectangle circle = new Rectangle(circleLeft, circleTop, (int)((upperLeft.X + 2 * l_iOneThirdCoilWidth) * GetDPIRatio(graphicsObject)) - circleLeft, (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight) * GetDPIRatio(graphicsObject)) - circleTop);

                //draw the filled circle
                graphicsObject.FillEllipse(circleBrush, circle);
                // Border in the state pen after the fill; DrawCoil then redraws the edge in the
                // ladder line color.
                graphicsObject.DrawEllipse(circlePen, circle);
            }
            finally
            {
                if (circlePen != null)
                {
                    circlePen.Dispose();
                }
                if (circleBrush != null)
                {
                    circleBrush.Dispose();
                }
            }
        }
    }
}
