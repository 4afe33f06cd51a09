/*
 * Draws one ladder cell for a normally open contact: the operand comments above, then two vertical
 * bars with lead lines, then the symbol underneath. Draw places the comments at the element's
 * upper-left point and drops the origin below the comment band. In monitor, simulation or
 * monitor-request mode it then paints the forced-I/O mark and a state fill between the bars before
 * DrawCoil outlines them. All of the geometry splits CoilWidth into thirds and scales summed
 * logical coordinates by GetDPIRatio, so the fill and the bars share their edges.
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
    /// Represents view for the Normally Open instruction.
    /// </summary>
    internal class NormallyOpenView : SingleInputElementView
    {
        /// <summary>
        /// Stores the element in RungElement; Draw, DrawCoil and MonitorSimulateCoil all read their
        /// operands and current value from it.
        /// </summary>
        public NormallyOpenView(NormallyOpen normallyOpen)
        {
            RungElement = normallyOpen;
        }

        /// <summary>
        /// Comments go at the raw upper-left point; everything else uses a point shifted down by
        /// the comment band, and the symbol sits below the coil height.
        /// </summary>
        public override void Draw(Graphics graphicsObject, Point startPoint, bool isRungCommented)
        {
            Point l_ptUpperLeft = GetUpperLeftPoint(RungElement, startPoint);

            // Draws the comments for one operand, shifted right by index * CoilWidth; with a
            // CoilWidth of 30, index 1 starts at X+30.
            Action<int> DisplayArgumentComment = iIndex =>
            {
                int firstLineCommentHeight = 0;
                bool isArgumentCommentShown = false;
                // Reserves the top half of the comment band for macro argument comments when they
                // are enabled; otherwise the operand comment starts at offset 0.
                if (WindLDROptionsData.LadderPreferences.NeedsShowingUmacroArgumentComment(ProgramID))
                {
                    firstLineCommentHeight = WindLDROptionsData.LadderPreferences.GetHalfCommentLinesPerCoil(ProgramID) * (int)WindLDROptionsData.LadderPreferences.AvrageCharacterHeight;
                    isArgumentCommentShown = true;
                }

                //displaying user defined macro argument comment
                if (isArgumentCommentShown && IsConvertFromAxxxToRealDeviceForUserDefinedMacro(RungElement.GetOperand(iIndex)))
                {
                    // Shown only for operands that convert to a real device in a user-defined
                    // macro, looked up through the tag name of ArgNoOfUmacroRealDevice and drawn
                    // in the macro color.
                    string userMacroArgumentRealDeviceComment = symbolTable.GetComment(symbolTable.GetTagName(RungElement.GetOperand(iIndex).ArgNoOfUmacroRealDevice));
                    DisplayComment(graphicsObject, RungElement, new Point(l_ptUpperLeft.X + iIndex * (int)WindLDROptionsData.LadderPreferences.CoilWidth, l_ptUpperLeft.Y), userMacroArgumentRealDeviceComment, WindLDROptionsData.LadderPreferences.UserDefinedMacroColor);
                }

                // Each operand's own comment comes from its allocation number and is drawn below
                // any macro line.
                string l_strComment = symbolTable.GetComment(RungElement.GetOperand(iIndex).AllocationNumber);
                DisplayComment(graphicsObject, RungElement, new Point(l_ptUpperLeft.X + iIndex * (int)WindLDROptionsData.LadderPreferences.CoilWidth, l_ptUpperLeft.Y + firstLineCommentHeight), l_strComment);
            };
            for (int index = 0; index < RungElement.GetNoOfOperands(); index++)
            {
                // Under IsRPRFixed, comments stop before index RPRColumnNo - 1: with RPRColumnNo
                // 4, indices 0 to 2 are shown.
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

            // Shifts Y past the full comment band, lines per coil times average character height,
            // cast to int after multiplying.
            l_ptUpperLeft = new Point(l_ptUpperLeft.X, (int)(l_ptUpperLeft.Y + WindLDROptionsData.LadderPreferences.GetCommentLinesPerCoil(ProgramID) * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight));

            // Only the three monitoring modes add live-state drawing; any other mode draws just
            // the outline and symbol.
            switch (editorMode)
            {
                case EnumEditorMode.Monitor:
                case EnumEditorMode.Simulation:
                case EnumEditorMode.MONITOR_REQUEST:
                    // Skipped for commented rungs. The fill is painted before DrawCoil so the bars
                    // are drawn over it.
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
                // Pen width is scaled by DpiX / DpiY, which is 1 for square pixels.
                colorPen.Width = WindLDROptionsData.LadderPreferences.LadderLineWidth * (graphicsObject.DpiX / graphicsObject.DpiY);
                // Integer third of CoilWidth, truncated; the bars sit at one and two thirds.
                Int32 l_iOneThirdCoilWidth = (int)(WindLDROptionsData.LadderPreferences.CoilWidth / 3);

                // Rounded-up half height: a CoilHeight of 15 gives 8.
                Int32 coilHalfHeight = 0;
                //get the integer by rounding up the decimal portion
                coilHalfHeight = (int)Math.Ceiling(WindLDROptionsData.LadderPreferences.CoilHeight / 2.0);

                // Returns only when Y + CoilHeight is below 0, so a coil whose bottom edge touches
                // row 0 is still drawn.
                if ((upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight) < 0)
                {
                    return;
                }

                // Offsets are summed in logical units and scaled by GetDPIRatio last. This segment
                // is the lead-in from the cell edge to the left bar, at mid height.
                Point fromPoint = new Point((int)(upperLeft.X * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + coilHalfHeight) * GetDPIRatio(graphicsObject)));
                Point toPoint = new Point((int)((upperLeft.X + l_iOneThirdCoilWidth) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + coilHalfHeight) * GetDPIRatio(graphicsObject)));
                //draws the left horizontal line.

                graphicsObject.DrawLine(colorPen, fromPoint, toPoint);

                // Left bar at one third of the width, full coil height.
                fromPoint = new Point((int)((upperLeft.X + l_iOneThirdCoilWidth) * GetDPIRatio(graphicsObject)), (int)(upperLeft.Y * GetDPIRatio(graphicsObject)));
                toPoint = new Point((int)((upperLeft.X + l_iOneThirdCoilWidth) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight) * GetDPIRatio(graphicsObject)));

                //draws the left line
                graphicsObject.DrawLine(colorPen, fromPoint, toPoint);

                // Right bar at two thirds of the width; nothing is drawn between the two bars.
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
            }

        }

        /// <summary>
        /// Paints at any vertical position; there is no off-screen test here.
        /// </summary>
        public void MonitorSimulateCoil(Graphics graphicsObject, Point upperLeft)
        {
            // Both objects come from the monitor-simulation getters and are disposed in finally,
            // even if drawing throws.
            Pen rectPen = null;
            Brush rectBrush = null;
            try
            {
                // An operand value of 0 picks the Off colors and any non-zero value the On colors.
                if (RungElement.GetCurrentValue(0) == 0)
                {
                    rectPen = this.GetMonitorSimulationPen(EnumMonitorSimulationCoilState.Off);
                    rectBrush = this.GetMonitorSimulationBrush(EnumMonitorSimulationCoilState.Off);
                }
                else
                {
                    rectPen = this.GetMonitorSimulationPen(EnumMonitorSimulationCoilState.On);
                    rectBrush = this.GetMonitorSimulationBrush(EnumMonitorSimulationCoilState.On);
                }


                // The pen's dash style, caps and DPI-scaled width are set to match DrawCoil's pen
                // before use, so the fill's border has the same thickness as the ladder lines.
                rectPen.DashStyle = DashStyle.Solid;
                rectPen.StartCap = LineCap.Square;
                rectPen.EndCap = LineCap.Square;
                rectPen.Width = WindLDROptionsData.LadderPreferences.LadderLineWidth * (graphicsObject.DpiX / graphicsObject.DpiY);

                Int32 l_iOneThirdCoilWidth = (int)(WindLDROptionsData.LadderPreferences.CoilWidth / 3);

                // The fill is inset 4 units inside each bar and spans the full coil height; with a
                // CoilWidth of 30 the third is 10, so it runs from X+14 to X+16.
                Int32 left = (int)((upperLeft.X + l_iOneThirdCoilWidth + 4) * GetDPIRatio(graphicsObject));
                Int32 top = (int)(upperLeft.Y * GetDPIRatio(graphicsObject));
                // Width and height are differences of scaled edges, so the rectangle's sides round
                // to the same pixels as the bars.
                Rectangle rect = new Rectangle(left, top, (int)((upperLeft.X + 2 * l_iOneThirdCoilWidth - 4) * GetDPIRatio(graphicsObject)) - left, (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight) * GetDPIRatio(graphicsObject)) - top);
                // Fill first, then border; DrawCoil later draws the bars over both.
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
