/*
 * Draws one ladder cell for a normally closed contact: the operand comments on top, then the
 * contact body, then its symbol underneath. Draw writes the comments from the element's upper-left
 * point and moves the origin down past the comment band. In monitor, simulation or monitor-request
 * mode it then paints the forced-I/O mark and a live-state fill before the outline goes on.
 * DrawCoil and MonitorSimulateCoil share one geometry: they split CoilWidth into thirds and scale
 * each summed logical coordinate by GetDPIRatio last, so the fill sits between the two bars the
 * outline draws.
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
    /// Represents view for the Normally Closed instruction.
    /// </summary>
    internal class NormallyClosedView : SingleInputElementView
    {
        /// <summary>
        /// Keeps the element in RungElement, which every drawing method below reads for operands,
        /// comments and the monitored value.
        /// </summary>
        public NormallyClosedView(NormallyClosed a_NormallyClosed)
        {
            RungElement = a_NormallyClosed;
        }

        /// <summary>
        /// Comments are drawn at the unshifted upper-left point. The coil, forced mark and fill use
        /// a point moved down by the whole comment band, and the symbol goes directly under the
        /// coil.
        /// </summary>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            Point l_ptUpperLeft = GetUpperLeftPoint(RungElement, startPoint);

            // Writes the comments for operand iIndex in that operand's own column, one CoilWidth
            // to the right per index; with a CoilWidth of 30, operand 2 starts 60 units right of
            // the cell's left edge.
            Action<int> DisplayArgumentComment = iIndex =>
            {
                int commentOffsetHeight = 0;
                bool isArgumentCommentShown = false;
                // When macro argument comments are on, the first half of the comment band is kept
                // for them and the operand's own comment starts that far down; otherwise the
                // offset stays 0 and it starts at the top.
                if (WindLDROptionsData.LadderPreferences.NeedsShowingUmacroArgumentComment(ProgramID))
                {
                    commentOffsetHeight = WindLDROptionsData.LadderPreferences.GetHalfCommentLinesPerCoil(ProgramID) * (int)WindLDROptionsData.LadderPreferences.AvrageCharacterHeight;
                    isArgumentCommentShown = true;
                }

                //displaying user defined macro argument comment
                if (isArgumentCommentShown && IsConvertFromAxxxToRealDeviceForUserDefinedMacro(RungElement.GetOperand(iIndex)))
                {
                    // Only an operand that converts to a real device inside a user-defined macro
                    // gets this extra line. Its text is looked up by tag name from
                    // ArgNoOfUmacroRealDevice and drawn in the macro color.
                    string userMacroArgumentRealDeviceComment = symbolTable.GetComment(symbolTable.GetTagName(RungElement.GetOperand(iIndex).ArgNoOfUmacroRealDevice));
                    DisplayComment(graphicsObject, RungElement, new Point(l_ptUpperLeft.X + iIndex * (int)WindLDROptionsData.LadderPreferences.CoilWidth, l_ptUpperLeft.Y), userMacroArgumentRealDeviceComment, WindLDROptionsData.LadderPreferences.UserDefinedMacroColor);
                }

                // The operand's own comment is always looked up by its allocation number, whether
                // or not a macro line was drawn above it.
                string l_strComment = symbolTable.GetComment(RungElement.GetOperand(iIndex).AllocationNumber);

                DisplayComment(graphicsObject, RungElement, new Point(l_ptUpperLeft.X + iIndex * (int)WindLDROptionsData.LadderPreferences.CoilWidth, l_ptUpperLeft.Y + commentOffsetHeight), l_strComment);
            };
            for (int index = 0; index < RungElement.GetNoOfOperands(); index++)
            {
                // With IsRPRFixed, only operands whose index is below RPRColumnNo - 1 get
                // comments: an RPRColumnNo of 3 shows indices 0 and 1, and a value of 1 or less
                // shows none.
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

            // Moves the origin below the comment band. For 2 comment lines and an average
            // character height of 12.5, Y grows by 25; the sum is cast to int only after the
            // multiply.
            l_ptUpperLeft = new Point(l_ptUpperLeft.X, (int)(l_ptUpperLeft.Y + WindLDROptionsData.LadderPreferences.GetCommentLinesPerCoil(ProgramID) * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight));

            // Any other editor mode matches no case and draws only the static outline and symbol.
            switch (editorMode)
            {
                case EnumEditorMode.Monitor:
                case EnumEditorMode.Simulation:
                case EnumEditorMode.MONITOR_REQUEST:
                    // Rungs that are commented out get no forced mark or state fill. Both are
                    // painted before DrawCoil so that the outline lines land on top of the fill.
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
                // Multiplying by DpiX / DpiY leaves the width unchanged on a device with square
                // pixels.
                colorPen.Width = WindLDROptionsData.LadderPreferences.LadderLineWidth * (graphicsObject.DpiX / graphicsObject.DpiY);
                // Truncated third of the coil width: a CoilWidth of 31 gives 10, so the bars sit
                // at 10 and 20 while the lead-out still reaches 31.
                Int32 l_iOneThirdCoilWidth = (int)(WindLDROptionsData.LadderPreferences.CoilWidth / 3);

                // Half height is rounded up, so a CoilHeight of 15 puts both leads at row 8 rather
                // than 7.
                Int32 coilHalfHeight = 0;
                //get the integer by rounding up the decimal portion
                coilHalfHeight = (int)Math.Ceiling(WindLDROptionsData.LadderPreferences.CoilHeight / 2.0);

                // If even the coil's last pixel row, Y + CoilHeight - 1, lies above the top edge,
                // the coil is off-screen and nothing is drawn.
                if ((upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight - 1) < 0)
                {
                    return;
                }

                // Each point adds its logical offsets first and scales by GetDPIRatio last, so
                // each end is rounded once. This segment is the lead-in from the cell's left edge
                // to the first bar, at mid height.
                Point fromPoint = new Point((int)(upperLeft.X * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + coilHalfHeight) * GetDPIRatio(graphicsObject)));
                Point toPoint = new Point((int)((upperLeft.X + l_iOneThirdCoilWidth) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + coilHalfHeight) * GetDPIRatio(graphicsObject)));
                //draws the left horizontal line.

                graphicsObject.DrawLine(colorPen, fromPoint, toPoint);

                // Left bar at one third of the width, spanning the full coil height.
                fromPoint = new Point((int)((upperLeft.X + l_iOneThirdCoilWidth) * GetDPIRatio(graphicsObject)), (int)(upperLeft.Y * GetDPIRatio(graphicsObject)));
                toPoint = new Point((int)((upperLeft.X + l_iOneThirdCoilWidth) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight) * GetDPIRatio(graphicsObject)));

                //draws the left line
                graphicsObject.DrawLine(colorPen, fromPoint, toPoint);

                // Right bar at two thirds of the width, also spanning the full coil height.
                fromPoint = new Point((int)((upperLeft.X + 2 * l_iOneThirdCoilWidth) * GetDPIRatio(graphicsObject)), (int)(upperLeft.Y * GetDPIRatio(graphicsObject)));
                toPoint = new Point((int)((upperLeft.X + 2 * l_iOneThirdCoilWidth) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight) * GetDPIRatio(graphicsObject)));

                // draws the right  line
                graphicsObject.DrawLine(colorPen, fromPoint, toPoint);

                //draw the right horizontal line.
                fromPoint = new Point((int)((upperLeft.X + 2 * l_iOneThirdCoilWidth) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + coilHalfHeight) * GetDPIRatio(graphicsObject)));
                // A ladder line width of 1 would leave the lead-out one pixel short of the next
                // element, so one extra pixel is added.
                toPoint = new Point((int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth + (WindLDROptionsData.LadderPreferences.LadderLineWidth == 1 ? 1 : 0)) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + coilHalfHeight) * GetDPIRatio(graphicsObject)));

                // draws the right  line
                graphicsObject.DrawLine(colorPen, fromPoint, toPoint);

                //drawing cut-mark
                int intNumberOfLines = 4;
                // Four parallel diagonals, each one unit further right, form a thick slash from
                // the bottom of the left bar toward the top of the right bar. With a third of 10,
                // index 0 runs from X+10 at the bottom to X+17 at the top, and index 3 from X+13
                // to X+20.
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
            // Skips the fill when the coil lies wholly above the visible area, using the same test
            // as DrawCoil.
            if (upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight - 1 < 0)
            {
                return;
            }

            // The pen and brush taken from the monitor-simulation getters are disposed in finally,
            // even if a draw call throws.
            Pen rectPen = null;
            Brush rectBrush = null;
            try
            {
                // An operand value of 0 picks the On colors and any other value the Off colors,
                // the reverse of the mapping in NormallyOpenView.
                if (RungElement.GetCurrentValue(0) == 0)
                {
                    rectPen = this.GetMonitorSimulationPen(EnumMonitorSimulationCoilState.On);
                    rectBrush = this.GetMonitorSimulationBrush(EnumMonitorSimulationCoilState.On);
                }
                else
                {
                    rectPen = this.GetMonitorSimulationPen(EnumMonitorSimulationCoilState.Off);
                    rectBrush = this.GetMonitorSimulationBrush(EnumMonitorSimulationCoilState.Off);
                }

                Int32 l_iOneThirdCoilWidth = (int)(WindLDROptionsData.LadderPreferences.CoilWidth / 3);

                // The fill is inset 4 units inside each bar, from X + third + 4 to X + 2*third -
                // 4, and spans the full coil height. With a third of 10 it is 2 units wide.
                Int32 left = (int)((upperLeft.X + l_iOneThirdCoilWidth + 4) * GetDPIRatio(graphicsObject));
                Int32 top = (int)(upperLeft.Y * GetDPIRatio(graphicsObject));
                // Width and height are differences of scaled edges rather than scaled sizes, so
                // the fill's edges round to the same pixels as the bars.
                Rectangle rect = new Rectangle(left, top, (int)((upperLeft.X + 2 * l_iOneThirdCoilWidth - 4) * GetDPIRatio(graphicsObject)) - left, (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight) * GetDPIRatio(graphicsObject)) - top);
                // Fill first, then outline with the state pen.
                graphicsObject.FillRectangle(rectBrush, rect);
                graphicsObject.DrawRectangle(rectPen, rect);
            }
            finally
            {
                if (rectPen != null)
                {
                    rectPen.Dispose();
                }
                if (rectBrush != null)
                {
                    rectBrush.Dispose();
                }
            }
        }
    }
}
