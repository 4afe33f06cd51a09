/*
 * Draws a two-input counter instruction on a ladder rung. The element is a box between two short
 * horizontal line stubs, labelled with the mnemonic plus operand 0 above and operand 1 inside. For
 * six listed coil type codes, drawing is handed to the base class instead. Draw is the entry
 * point: it finds the upper-left corner, may stop early through DisplayModifiedValues, draws
 * operand comments, moves the origin below the comment area, then draws the monitor/simulation
 * overlay and finally the coil. All sizes and colours come from the global ladder preferences, and
 * every logical coordinate is scaled by GetDPIRatio just before it becomes a pixel position.
 */
using System;
using System.Drawing;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Objects;
using WindLDR.Globals.WindLDROptions;

namespace WindLDR.ScreenEntityManager.InstructionsView.TwoInputElementsView
{
    /// <summary>
    /// Rendering relies on symbolTable, editorMode, ProgramID and the element set by the
    /// constructor, all read from the base view.
    /// </summary>
    public class CounterView : TwoInputElementsView
    {
        #region Constructors

        /// <summary>
        /// Original Constructor
        /// </summary>
        public CounterView()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public CounterView(RungElement counterInstruction)
        {
            // Draw, DisplayModifiedValues and both drawing methods read this element, so the
            // parameterless constructor leaves a view with nothing to draw until RungElement is
            // assigned.
            this.RungElement = counterInstruction;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Draw Coil
        /// </summary>
        /// <param name="rungElement"></param>
        /// <param name="graphicsObject"></param>
        /// <param name="upperLeft"></param>
        public void DrawCoil(IRungElement rungElement, System.Drawing.Graphics graphicsObject, System.Drawing.Point upperLeft)
        {
            // The coil type code chooses between the base class rendering and the boxed rendering
            // below.
            int nCoilType = rungElement.GetCoilType();
            // For the six listed codes the base class draws everything and nothing in this method
            // runs; all other codes fall through to the custom box.
            if (nCoilType == 1023 || nCoilType == 1033 || nCoilType == 1034 || nCoilType == 1324 || nCoilType == 1325 || nCoilType == 1326)
            {
                base.DrawCoil(rungElement, graphicsObject, upperLeft);
                return;
            }

            // The stub length never drops below 3 so the stubs stay visible at thin line widths: a
            // LadderLineWidth of 1 gives 3, and 4 gives 4.
            int ladderLineWidth = System.Math.Max(3, (int)WindLDROptionsData.LadderPreferences.LadderLineWidth);
            // Horizontal inset of the labels from the element's left edge. A line width of 1 gives
            // 3 + 0 + 3 = 6, and a width of 4 gives 4 + 2 + 3 = 9.
            int specialCoilCircleLabelUpperLeftMargin = (int)(ladderLineWidth + (WindLDROptionsData.LadderPreferences.LadderLineWidth / 2) + 3);

            // Rounded up, so a CoilHeight of 25 puts the stubs at offset 13. MonitorSimulateCoil
            // truncates instead, which gives 12 for the same height.
            int coilTypeLabelHorizontalMiddle = (int)System.Math.Ceiling(WindLDROptionsData.LadderPreferences.CoilHeight / 2.0);

            using (Pen mainCanvasLadderLinePen = new Pen(WindLDROptionsData.LadderPreferences.LadderLineColor))
            {
                mainCanvasLadderLinePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                mainCanvasLadderLinePen.StartCap = System.Drawing.Drawing2D.LineCap.Square;
                mainCanvasLadderLinePen.EndCap = System.Drawing.Drawing2D.LineCap.Square;
                // The DpiX/DpiY factor corrects the line width on devices with non-square pixels;
                // when both resolutions are equal the preference width is used as is.
                mainCanvasLadderLinePen.Width = WindLDROptionsData.LadderPreferences.LadderLineWidth * (graphicsObject.DpiX / graphicsObject.DpiY);

                // Left stub: a horizontal line from the element's left edge to ladderLineWidth
                // units right of it, at the vertical middle of the coil.
                Point pt4Start = new Point((int)(upperLeft.X * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + coilTypeLabelHorizontalMiddle) * GetDPIRatio(graphicsObject)));
                Point pt4End = new Point((int)((upperLeft.X + ladderLineWidth) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + coilTypeLabelHorizontalMiddle) * GetDPIRatio(graphicsObject)));

                graphicsObject.DrawLine(mainCanvasLadderLinePen, pt4Start, pt4End);

                // Bottom edge of the box in logical units: coil height plus line width plus one
                // text line, minus 2. The box is drawn only when this edge lies below zero on the
                // page.
                int relocatedY = (int)(upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight + WindLDROptionsData.LadderPreferences.LadderLineWidth + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight - 2);
                if (relocatedY > 0)
                {
                    int x = (int)((upperLeft.X + ladderLineWidth) * GetDPIRatio(graphicsObject));
                    int y = (int)((upperLeft.Y) * GetDPIRatio(graphicsObject));
                    // Rectangle width and height are taken as scaled far edge minus scaled near
                    // edge, so both ends are rounded on their own. Horizontally the box spans from
                    // the end of the left stub to the start of the right stub.
                    Rectangle tPositionBorderRect = new Rectangle(x, y, (int)((upperLeft.X - ladderLineWidth + WindLDROptionsData.LadderPreferences.CoilWidth) * GetDPIRatio(graphicsObject)) - x, (int)(relocatedY * GetDPIRatio(graphicsObject)) - y);

                    graphicsObject.DrawRectangle(mainCanvasLadderLinePen, tPositionBorderRect);
                }

                pt4Start = new Point((int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth - ladderLineWidth) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + coilTypeLabelHorizontalMiddle) * GetDPIRatio(graphicsObject)));
                // Right stub, from CoilWidth minus the stub length up to CoilWidth. At a line
                // width of exactly 1 it gets one extra unit so it reaches the next element.
                pt4End = new Point((int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth + (WindLDROptionsData.LadderPreferences.LadderLineWidth == 1 ? 1 : 0)) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + coilTypeLabelHorizontalMiddle) * GetDPIRatio(graphicsObject)));

                graphicsObject.DrawLine(mainCanvasLadderLinePen, pt4Start, pt4End);
            }

            string tagName;
            if (WindLDROptionsData.LadderPreferences.CanShowTagName == true)
            {
                // First label line is the mnemonic, a space, then operand 0, shown as its tag name
                // when tag names are enabled and otherwise as its raw allocation number.
                tagName = rungElement.GetMnemonicSymbol() + " " + this.symbolTable.GetTagName(rungElement.GetOperand(0).AllocationNumber);
            }
            else
            {
                tagName = rungElement.GetMnemonicSymbol() + " " + rungElement.GetOperand(0).AllocationNumber;
            }

            // Draw Operand #1
            this.DisplayCoilName(graphicsObject, new Point(upperLeft.X + specialCoilCircleLabelUpperLeftMargin, upperLeft.Y), tagName);

            int coilTypeX = (int)((upperLeft.X + specialCoilCircleLabelUpperLeftMargin) * GetDPIRatio(graphicsObject));
            int coilTypeY = (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.LadderLineWidth + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * GetDPIRatio(graphicsObject));

            // The second label sits one line width plus one character height below the top, is one
            // character height tall, and is inset by the label margin on both sides.
            Rectangle coilTypeLabelRectangle = new Rectangle(coilTypeX, coilTypeY, (int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth - specialCoilCircleLabelUpperLeftMargin) * GetDPIRatio(graphicsObject)) - coilTypeX, (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.LadderLineWidth + 2 * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * GetDPIRatio(graphicsObject)) - coilTypeY);
            using (System.Drawing.StringFormat formatting = new System.Drawing.StringFormat())
            using (Brush operandBrush = new SolidBrush(WindLDROptionsData.LadderPreferences.TagColor))
            {
                // NoClip lets the text spill past the rectangle instead of being cut off, so long
                // tag names stay fully visible.
                formatting.FormatFlags = StringFormatFlags.NoClip;
                if (WindLDROptionsData.LadderPreferences.CanShowTagName == true)
                {
                    tagName = this.symbolTable.GetTagName(rungElement.GetOperand(1).AllocationNumber);
                }
                else
                {
                    tagName = rungElement.GetOperand(1).AllocationNumber;
                }

                // testing for zoom in/out
                if (graphicsObject.PageScale != WindLDROptionsData.LadderPreferences.ZoomFactor)
                {
                    // When the graphics page scale differs from the zoom preference, a temporary
                    // font scaled by PageScale is built and disposed after this one string.
                    // Otherwise the shared ZoomRungFont is used and not disposed here.
                    using (System.Drawing.Font fontForRung = new System.Drawing.Font(WindLDROptionsData.LadderPreferences.RungFont.FontFamily, WindLDROptionsData.LadderPreferences.RungFont.Size * graphicsObject.PageScale, WindLDROptionsData.LadderPreferences.RungFont.Style))
                    {
                        graphicsObject.DrawString(tagName, fontForRung, operandBrush, coilTypeLabelRectangle, formatting);
                    }
                }
                else
                {
                    graphicsObject.DrawString(tagName, WindLDROptionsData.LadderPreferences.ZoomRungFont, operandBrush, coilTypeLabelRectangle, formatting);
                }
            }
        }

        /// <summary> Displays and the simulation/momitor values. This is the format for displaying the | color of the
        /// contact bit element 01 S0 00010 where 01 is the bit position and S0 is the simulation value and 00010 is the actual value 
        /// </summary>
        /// <param name="rungElement"></param>
        /// <param name="graphicsObject"></param>
        /// <param name="upperLeft"></param>
        public void MonitorSimulateCoil(IRungElement rungElement, System.Drawing.Graphics graphicsObject, System.Drawing.Point upperLeft)
        {
            // The same six coil type codes hand monitor/simulation rendering to the base class.
            int nCoilType = rungElement.GetCoilType();
            if (nCoilType == 1023 || nCoilType == 1033 || nCoilType == 1034 || nCoilType == 1324 || nCoilType == 1325 || nCoilType == 1326)
            {
                base.MonitorSimulateCoil(rungElement, graphicsObject, upperLeft);
                return;
            }

            int ladderLineWidth = System.Math.Max(3, (int)WindLDROptionsData.LadderPreferences.LadderLineWidth);
            int specialCoilCircleLabelUpperLeftMargin = (int)(ladderLineWidth + (WindLDROptionsData.LadderPreferences.LadderLineWidth / 2) + 3);

            // Integer truncation here, unlike the rounding up in DrawCoil, so for odd coil heights
            // the stubs sit one unit higher than in DrawCoil.
            int coilTypeLabelHorizontalMiddle = (int)(WindLDROptionsData.LadderPreferences.CoilHeight / 2);

            using (System.Drawing.StringFormat formatting = new System.Drawing.StringFormat())
            using (Pen mainCanvasLadderLinePen = new Pen(WindLDROptionsData.LadderPreferences.LadderLineColor))
            {
                formatting.FormatFlags = StringFormatFlags.NoClip;
                mainCanvasLadderLinePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                mainCanvasLadderLinePen.StartCap = System.Drawing.Drawing2D.LineCap.Square;
                mainCanvasLadderLinePen.EndCap = System.Drawing.Drawing2D.LineCap.Square;
                mainCanvasLadderLinePen.Width = WindLDROptionsData.LadderPreferences.LadderLineWidth * (graphicsObject.DpiX / graphicsObject.DpiY);

                Point pt4Start = new Point((int)(upperLeft.X * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + coilTypeLabelHorizontalMiddle) * GetDPIRatio(graphicsObject)));
                Point pt4End = new Point((int)((upperLeft.X + ladderLineWidth) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + coilTypeLabelHorizontalMiddle) * GetDPIRatio(graphicsObject)));

                graphicsObject.DrawLine(mainCanvasLadderLinePen, pt4Start, pt4End);

                pt4Start = new Point((int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth - ladderLineWidth) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + coilTypeLabelHorizontalMiddle) * GetDPIRatio(graphicsObject)));
                pt4End = new Point((int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth + (WindLDROptionsData.LadderPreferences.LadderLineWidth == 1 ? 1 : 0)) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + coilTypeLabelHorizontalMiddle) * GetDPIRatio(graphicsObject)));

                graphicsObject.DrawLine(mainCanvasLadderLinePen, pt4Start, pt4End);
            }

            // symbolY starts as a logical value for the box bottom and is later reused for an
            // already scaled text position.
            int symbolY = (int)(upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight + WindLDROptionsData.LadderPreferences.LadderLineWidth + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight - 2);

            using (System.Drawing.StringFormat formatting = new System.Drawing.StringFormat())
            {
                formatting.FormatFlags = StringFormatFlags.NoClip;

                // draw symbol rectangle
                if (symbolY > 0)
                {
                    // The fill starts one unit right of and below the box outline that DrawCoil
                    // draws, so the filled area sits inside that outline rather than covering it.
                    int x = (int)((upperLeft.X + 1 + ladderLineWidth) * GetDPIRatio(graphicsObject));
                    int y = (int)((upperLeft.Y + 1) * GetDPIRatio(graphicsObject));
                    Rectangle tPositionBorderRect = new Rectangle(x, y, (int)((upperLeft.X - ladderLineWidth + WindLDROptionsData.LadderPreferences.CoilWidth) * GetDPIRatio(graphicsObject)) - x, (int)(symbolY * GetDPIRatio(graphicsObject)) - y);

                    // The box is always filled with the Off-state brush; no live coil state is
                    // read for the fill.
                    using (Brush symbolBrush = GetMonitorSimulationBrush(EnumMonitorSimulationCoilState.Off))
                    {
                        graphicsObject.FillRectangle(symbolBrush, tPositionBorderRect);
                    }
                }

                // draw the operand
                string tagName;
                if (WindLDROptionsData.LadderPreferences.CanShowTagName == true)
                {
                    tagName = rungElement.GetMnemonicSymbol() + " " + this.symbolTable.GetTagName(rungElement.GetOperand(0).AllocationNumber);
                }
                else
                {
                    tagName = rungElement.GetMnemonicSymbol() + " " + rungElement.GetOperand(0).AllocationNumber;
                }

                // Labels are drawn after the fill so they appear on top of it.
                this.DisplayCoilName(graphicsObject, new Point(upperLeft.X + specialCoilCircleLabelUpperLeftMargin, upperLeft.Y), tagName);

                int coilTypeX = (int)((upperLeft.X + specialCoilCircleLabelUpperLeftMargin) * GetDPIRatio(graphicsObject));
                int coilTypeY = (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.LadderLineWidth + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * GetDPIRatio(graphicsObject));

                Rectangle coilTypeLabelRectangle = new Rectangle(coilTypeX, coilTypeY, (int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth - specialCoilCircleLabelUpperLeftMargin) * GetDPIRatio(graphicsObject)) - coilTypeX, (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.LadderLineWidth + 2 * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * GetDPIRatio(graphicsObject)) - coilTypeY);
                using (Brush operandBrush = new SolidBrush(WindLDROptionsData.LadderPreferences.TagColor))
                {
                    if (WindLDROptionsData.LadderPreferences.CanShowTagName == true)
                    {
                        tagName = this.symbolTable.GetTagName(rungElement.GetOperand(1).AllocationNumber);
                    }
                    else
                    {
                        tagName = rungElement.GetOperand(1).AllocationNumber;
                    }

                    // Unlike DrawCoil, this always uses ZoomRungFont, whatever the current page
                    // scale.
                    graphicsObject.DrawString(tagName, WindLDROptionsData.LadderPreferences.ZoomRungFont, operandBrush, coilTypeLabelRectangle, formatting);
                }

                // draw the monitored value
                symbolY = (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * GetDPIRatio(graphicsObject));
                // The monitored value goes one text line below the coil body, starting four units
                // plus the line width in from the left edge.
                int symbolX = (int)((upperLeft.X + 4 + WindLDROptionsData.LadderPreferences.LadderLineWidth) * GetDPIRatio(graphicsObject));
                Rectangle rect = new Rectangle(symbolX, symbolY, (int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth) * GetDPIRatio(graphicsObject)) - symbolX, (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight * 2) * GetDPIRatio(graphicsObject)) - symbolY);

                using (Brush monitoredValueBrush = new SolidBrush(WindLDROptionsData.LadderPreferences.MonitoredValueColor))
                {
                    // The current value of operand 0 is right-aligned in six characters, for
                    // example 42 becomes four spaces followed by 42. It is drawn at a point, so
                    // the rect computed above does not bound it.
                    graphicsObject.DrawString(rungElement.GetCurrentValue(0).ToString().PadLeft(6, ' '), WindLDROptionsData.LadderPreferences.ZoomRungFont, monitoredValueBrush, new Point(symbolX, symbolY), formatting);
                }
            }
        }

        /// <summary>
        /// Display values that are not displayed in the GUI but used long time ago.
        /// </summary>
        /// <param name="graphicsObject"></param>
        /// <param name="upperLeft"></param>
        /// <param name="isRungCommented"></param>
        public bool DisplayModifiedValues(System.Drawing.Graphics graphicsObject, System.Drawing.Point upperLeft, bool isRungCommented)
        {
            // don't draw if requested.
            if (GlobalObjects.DrawAll == false)
            {
                // When DrawAll is false, the return value is true even if nothing is drawn, which
                // makes Draw skip comments and the coil entirely.
                if (isRungCommented == false)
                {
                    // Only elements flagged as modified get the overlay redrawn; unmodified ones
                    // draw nothing on this path.
                    if (this.rungElement.IsModified == true)
                    {
                        switch (this.editorMode)
                        {
                            case EnumEditorMode.Monitor:
                            case EnumEditorMode.MONITORING_OFFLINE:
                            case EnumEditorMode.Simulation:
                                // Draw calls this method before it shifts past the comment area,
                                // so the same shift of comment lines times character height is
                                // applied here.
                                upperLeft = new Point(upperLeft.X, (int)(upperLeft.Y + WindLDROptionsData.LadderPreferences.GetCommentLinesPerCoil(this.ProgramID) * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight));
                                MonitorSimulateCoil(this.rungElement, graphicsObject, upperLeft);
                                break;
                        }
                    }
                }

                // True tells Draw the element was handled in this partial pass.
                return true;
            }

            // False means a full redraw is in progress and Draw must render everything.
            return false;
        }

        /// <summary>
        /// Draws our object inside the Rectangle specified by GetBounds
        /// </summary>
        /// <param name="graphicsObject"></param>
        public override void Draw(System.Drawing.Graphics graphicsObject, System.Drawing.Point startPoint, bool isRungCommented)
        {
            // Reads the rungElement field, while the rest of Draw uses the RungElement property.
            int nCoilType = rungElement.GetCoilType();
            // If the rung is editable then the point is different.
            Point upperLeft = base.GetUpperLeftPoint(this.RungElement, startPoint);

            // Handle monitoring/simulation mode data
            if (nCoilType == 1023 || nCoilType == 1033 || nCoilType == 1034 || nCoilType == 1324 || nCoilType == 1325 || nCoilType == 1326)
            {
                // Only the six listed coil types can take this early exit.
                if (this.DisplayModifiedValues(graphicsObject, upperLeft, isRungCommented) == true)
                {
                    return;
                }
            }

            // operand comment
            Action<int> createCommentSectionsForInstructionWithTheSameOperands = (iIndex) =>
            {
                int commentSpace = 0;
                bool commentFlag = false;

                // When user-defined macro argument comments are shown, the normal comment is
                // pushed down by half the comment block. For example, 2 half lines at a character
                // height of 12 give 24 units.
                if (WindLDROptionsData.LadderPreferences.NeedsShowingUmacroArgumentComment(base.ProgramID))
                {
                    commentSpace = WindLDROptionsData.LadderPreferences.GetHalfCommentLinesPerCoil(this.ProgramID) * (int)WindLDROptionsData.LadderPreferences.AvrageCharacterHeight;
                    commentFlag = true;
                }

                // An operand mapped to a real device in a user-defined macro first gets that
                // device's comment, drawn at the top in the macro colour, above the normal
                // comment.
                if (commentFlag && this.IsConvertFromAxxxToRealDeviceForUserDefinedMacro(this.RungElement.GetOperand(iIndex)))
                {
                    var realDeviceComment = this.symbolTable.GetComment(this.symbolTable.GetTagName(this.RungElement.GetOperand(iIndex).ArgNoOfUmacroRealDevice));
                    this.DisplayComment(graphicsObject, this.RungElement, new Point((int)(upperLeft.X + iIndex * WindLDROptionsData.LadderPreferences.CoilWidth), upperLeft.Y), realDeviceComment, WindLDROptionsData.LadderPreferences.UserDefinedMacroColor);
                }

                // Each operand's normal comment is found by allocation number and placed iIndex
                // coil widths to the right, so operand 0 is not offset.
                var comment = this.symbolTable.GetComment(this.RungElement.GetOperand(iIndex).AllocationNumber);
                this.DisplayComment(graphicsObject, this.RungElement, new Point((int)(upperLeft.X + iIndex * WindLDROptionsData.LadderPreferences.CoilWidth), upperLeft.Y + commentSpace), comment);
            };

            // The loop bound is 1, so only operand 0 gets a comment even though the element has
            // two operands.
            for (int iIndex = 0; iIndex < 1; iIndex++)
            {
                if (WindLDROptionsData.LadderPreferences.IsRPRFixed == true)
                {
                    // With a fixed rung layout, operands at or beyond RPRColumnNo - 1 get no
                    // comment; a column count of 1 suppresses the comment for operand 0.
                    if (iIndex < (WindLDROptionsData.LadderPreferences.RPRColumnNo - 1))
                    {
                        createCommentSectionsForInstructionWithTheSameOperands(iIndex);
                    }
                }
                else
                {
                    createCommentSectionsForInstructionWithTheSameOperands(iIndex);
                }
            }

            // Moves the origin down past the comment block, for example 3 comment lines at a
            // character height of 12 give 36 units, so the overlay and coil are drawn beneath the
            // comments.
            upperLeft = new System.Drawing.Point(upperLeft.X, (int)(upperLeft.Y + WindLDROptionsData.LadderPreferences.GetCommentLinesPerCoil(this.ProgramID) * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight));

            // simulation/monitoring mode
            if (isRungCommented == false)
            {
                // The overlay runs only for the six listed coil types, which MonitorSimulateCoil
                // passes on to the base class. It is drawn before the coil, and a commented-out
                // rung never gets it.
                if (nCoilType == 1023 || nCoilType == 1033 || nCoilType == 1034 || nCoilType == 1324 || nCoilType == 1325 || nCoilType == 1326)
                {
                    switch (this.editorMode)
                    {
                        case EnumEditorMode.Monitor:
                        case EnumEditorMode.MONITORING_OFFLINE:
                        case EnumEditorMode.Simulation:
                            this.MonitorSimulateCoil(this.RungElement, graphicsObject, upperLeft);
                            break;
                    }
                }
            }

            // draw the coil
            this.DrawCoil(this.RungElement, graphicsObject, upperLeft);
        }
        #endregion
    }
}
