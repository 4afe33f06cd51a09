/*
 * Draws a ladder element with two or more stacked inputs as a box on a Graphics surface, in an
 * edit view (DrawCoil) and in a monitor or simulation view (MonitorSimulateCoil). Both methods
 * take every size from the shared WindLDROptionsData.LadderPreferences, work out positions in
 * unscaled units and multiply each coordinate by the base class's GetDPIRatio just before drawing.
 * DrawCoil outlines the box and, for each input stub, calls InputConnectionMeaning to print a
 * one-letter label chosen by coil type. MonitorSimulateCoil fills the box with an on or off brush
 * and prints the element's first current value below the operands.
 */
using CommonClasses.DataClasses.ErrorLogHandler;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Objects;
using WindLDR.Globals.WindLDROptions;

namespace WindLDR.ScreenEntityManager.InstructionsView.TwoInputElementsView
{
    /// <summary>
    /// Functionality to DrawCoil a 2 inputs coil (euqivalent to element with 2 inputs).
    /// </summary>
    public class TwoInputElementsView : InstructionView
    {
        /// <summary>
        /// Constructor for TwoInputElementsView.
        /// </summary>
        public TwoInputElementsView()
        {
        }

        /// <summary>
        /// Functionality to DrawCoil a 2 inputs coil (euqivalent to element with 2 inputs).
        /// </summary>
        /// <param name="rungElement">The element to draw.</param>
        /// <param name="graphicsObject">The graphics object to DrawCoil the element on.</param>
        /// <param name="upperLeft">The location where the element will be drawn.</param>
        public override void DrawCoil(IRungElement rungElement, Graphics graphicsObject, Point upperLeft)
        {
            // Horizontal length of each stub, never less than 3 units: a line width of 1 gives 3
            // and a width of 5 gives 5.
            int multiOffst = Math.Max(3, (int)WindLDROptionsData.LadderPreferences.LadderLineWidth);

            // Left indent for the name text, past the stub and half the line width; for example, a
            // width of 4 gives 4 + 2 + 3 = 9.
            int moffset = (int)(multiOffst + (WindLDROptionsData.LadderPreferences.LadderLineWidth / 2) + 3);

            // Vertical middle of the first input row, rounded up; a CoilHeight of 15 gives
            // Ceiling(7.5) = 8.
            int Mcoilheight = (int)Math.Ceiling(WindLDROptionsData.LadderPreferences.CoilHeight / (double)2);
            // Height from the first input row to the last, in rows times the element height; if
            // the last input starts one row below the first and the height is 40, this is 40. It
            // extends the box downward.
            int inputincrement = (int)((rungElement.GetStartPosition(rungElement.GetNoOfInputPositions() - 1).Y - rungElement.GetStartPosition(0).Y) * WindLDROptionsData.LadderPreferences.GetRungElementHeight(this.ProgramID));

            // The format and the name brush are shared by the text drawn after the lines, so they
            // live for the whole method.
            using (StringFormat stringFormat = new StringFormat())
            {
                using (Brush brush = new SolidBrush(WindLDROptionsData.LadderPreferences.CoilNameColor))
                {
                    // NoClip lets text spill outside the layout rectangle instead of being cut
                    // off.
                    stringFormat.FormatFlags = StringFormatFlags.NoClip;

                    // Created outside a using block, so the try/finally below owns its disposal.
                    Pen pen = new Pen(WindLDROptionsData.LadderPreferences.LadderLineColor);

                    try
                    {
                        pen.DashStyle = DashStyle.Solid;
                        pen.StartCap = LineCap.Square;
                        pen.EndCap = LineCap.Square;
                        // Scales the width by the horizontal-to-vertical DPI ratio, so it stays
                        // the same when both resolutions are equal.
                        pen.Width = WindLDROptionsData.LadderPreferences.LadderLineWidth * (graphicsObject.DpiX / graphicsObject.DpiY);

                        Point p1;
                        Point p2;

                        // Input lines
                        for (int inputIndex = 0; inputIndex < rungElement.GetNoOfInputPositions(); inputIndex++)
                        {
                            // Left end of one input stub, placed at the middle of its own input
                            // row (first-row middle plus the row offset times element height) and
                            // then scaled.
                            p1 = new Point((int)(upperLeft.X * this.GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + Mcoilheight + (rungElement.GetStartPosition(inputIndex).Y - rungElement.GetStartPosition(0).Y) * WindLDROptionsData.LadderPreferences.GetRungElementHeight(this.ProgramID)) * this.GetDPIRatio(graphicsObject)));
                            // Same height as p1, moved right by the stub length to where the box
                            // begins.
                            p2 = new Point((int)((upperLeft.X + multiOffst) * this.GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + Mcoilheight + (rungElement.GetStartPosition(inputIndex).Y - rungElement.GetStartPosition(0).Y) * WindLDROptionsData.LadderPreferences.GetRungElementHeight(this.ProgramID)) * this.GetDPIRatio(graphicsObject)));
                            graphicsObject.DrawLine(pen, p1, p2);

                            // Receives the already scaled left end of the stub, so the label is
                            // placed near where the input line begins.
                            this.InputConnectionMeaning(rungElement, graphicsObject, p1, inputIndex);
                        }

                        // Connectors of coil
                        p1 = new Point((int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth - multiOffst) * this.GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + Mcoilheight) * this.GetDPIRatio(graphicsObject)));
                        // One extra unit when the line width is 1, matching the square caps at
                        // wider widths.
                        p2 = new Point((int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth + (WindLDROptionsData.LadderPreferences.LadderLineWidth == 1 ? 1 : 0)) * this.GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + Mcoilheight) * this.GetDPIRatio(graphicsObject)));
                        // Done to make both end same
                        graphicsObject.DrawLine(pen, p1, p2);

                        // Bottom edge of the box: the first row plus the span of the lower inputs,
                        // the coil height, the line width and one text line, less 2.
                        int bottom = (int)(upperLeft.Y + inputincrement + WindLDROptionsData.LadderPreferences.CoilHeight + WindLDROptionsData.LadderPreferences.LadderLineWidth + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight - 2);

                        // Skips the outline when the bottom edge is at or above zero.
                        if (bottom > 0)
                        {
                            // The box is inset from both sides by the stub length, leaving room
                            // for the input stubs on the left and the output connector on the
                            // right.
                            int x1 = (int)((upperLeft.X + multiOffst) * this.GetDPIRatio(graphicsObject));
                            int y1 = (int)(upperLeft.Y * this.GetDPIRatio(graphicsObject));
                            // Width and height are taken as scaled right or bottom minus scaled
                            // left or top, so rounding is done on edges, not sizes.
                            Rectangle reCoil = new Rectangle(x1, y1, (int)((upperLeft.X - multiOffst + WindLDROptionsData.LadderPreferences.CoilWidth) * this.GetDPIRatio(graphicsObject)) - x1, (int)(bottom * this.GetDPIRatio(graphicsObject)) - y1);
                            graphicsObject.DrawRectangle(pen, reCoil);
                        }
                    }
                    finally
                    {
                        // Runs even if drawing throws, so the pen is released on every path.
                        pen?.Dispose();
                    }

                    string text;
                    if (WindLDROptionsData.LadderPreferences.CanShowTagName)
                    {
                        // In tag-name mode the first operand's address is replaced by its name
                        // from the symbol table, after the mnemonic.
                        text = rungElement.GetMnemonicSymbol() + " " + this.symbolTable.GetTagName(rungElement.GetOperand(0).AllocationNumber);
                    }
                    else
                    {
                        // Hide internal addresses
                        string tempOperand = rungElement.GetOperand(0).AllocationNumber;

                        // Only addresses longer than one character that start with "U" are
                        // blanked: "U12" becomes empty, leaving just the mnemonic and a space,
                        // while "U" alone is shown.
                        if (!string.IsNullOrEmpty(tempOperand) && (tempOperand.Length > 1) && (tempOperand.Substring(0, 1).Equals("U")))
                        {
                            tempOperand = string.Empty;
                        }

                        text = rungElement.GetMnemonicSymbol() + " " + tempOperand;
                    }
                    // The name line sits at the top of the box, indented by moffset.
                    this.DisplayCoilName(graphicsObject, new Point(upperLeft.X + moffset, upperLeft.Y), text);

                    // Add text to area left over in the above box
                    int x = (int)((upperLeft.X + moffset) * this.GetDPIRatio(graphicsObject));
                    // The second operand goes one line width and one text line below the top,
                    // under the name line.
                    int y = (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.LadderLineWidth + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * this.GetDPIRatio(graphicsObject));
                    // Unlike the box outline, this rectangle is sized directly: CoilWidth minus
                    // the indent wide, and one line width plus two text lines tall.
                    Rectangle re = new Rectangle(x, y, (int)(((WindLDROptionsData.LadderPreferences.CoilWidth - moffset)) * this.GetDPIRatio(graphicsObject)), (int)(((WindLDROptionsData.LadderPreferences.LadderLineWidth + 2 * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight)) * this.GetDPIRatio(graphicsObject)));
                    stringFormat.FormatFlags = StringFormatFlags.NoClip;

                    if (WindLDROptionsData.LadderPreferences.CanShowTagName)
                    {
                        // The second operand is shown on its own, with no mnemonic, by name or by
                        // raw address depending on the preference.
                        text = this.symbolTable.GetTagName(rungElement.GetOperand(1).AllocationNumber);
                    }
                    else
                    {
                        text = rungElement.GetOperand(1).AllocationNumber;
                    }

                    // When the surface's PageScale is not the zoom factor, the cached zoom font
                    // would be the wrong size, so a temporary font of RungFont size times
                    // PageScale is built and disposed right after use.
                    if (graphicsObject.PageScale != WindLDROptionsData.LadderPreferences.ZoomFactor)
                    {
                        using (System.Drawing.Font font = new System.Drawing.Font(WindLDROptionsData.LadderPreferences.RungFont.FontFamily, WindLDROptionsData.LadderPreferences.RungFont.Size * graphicsObject.PageScale, WindLDROptionsData.LadderPreferences.RungFont.Style))
                        {
                            graphicsObject.DrawString(text, font, brush, re, stringFormat);
                        }
                    }
                    else
                    {
                        // Normal case: the zoom-sized font kept in preferences is used as is.
                        graphicsObject.DrawString(text, WindLDROptionsData.LadderPreferences.ZoomRungFont, brush, re, stringFormat);
                    }
                }
            }
        }

        /// <summary>
        /// Draw the string meaning corresponding to each input condition.
        /// </summary>
        /// <param name="rungElement">Rung Element in which input conditions are held.</param>
        /// <param name="graphicsObject">Graphics object on which element is to be drawn.</param>
        /// <param name="startPoint">Starting point.</param>
        /// <param name="index">Index value.</param>
        private void InputConnectionMeaning(IRungElement rungElement, Graphics graphicsObject, Point startPoint, int index)
        {
            // Label table read by input index plus a per-coil-type offset of 0, 2, 5 or 8; for
            // example, a NE coil's input 1 reads entry 3.
            string[] rByPaGoArray = new string[] { "R", "P", "R", "U", "D", "R", "P", "G", "R", "P", "D" };

            // Declared null before the try so the finally can dispose whichever were created.
            StringFormat stringFormat = null;
            Brush brush = null;

            int multiOffset = 0;
            multiOffset = (int)WindLDROptionsData.LadderPreferences.RungFont.Size;
            // The width is measured from the entry at index without the coil-type offset, and with
            // the zoom font.
            multiOffset = (int)graphicsObject.MeasureString(rByPaGoArray[index], WindLDROptionsData.LadderPreferences.ZoomRungFont).Width;
            // Half the label width plus 3 gives the left shift; a label 10 units wide shifts by 8,
            // so its centre lands 3 units left of the stub's start.
            multiOffset = multiOffset / 2;
            multiOffset += 3;

            try
            {
                stringFormat = new StringFormat();
                stringFormat.FormatFlags = StringFormatFlags.NoClip;
                brush = new SolidBrush(WindLDROptionsData.LadderPreferences.CoilNameColor);

                // startPoint is a copy of the caller's Point, so these shifts change only where
                // this label is drawn.
                startPoint.X = startPoint.X - multiOffset;
                // Lifts the label one font height plus 2 above the input line, so it sits over the
                // stub rather than on it.
                startPoint.Y = startPoint.Y - Convert.ToInt32(WindLDROptionsData.LadderPreferences.RungFont.Height + 2);

                // Coil types not listed here draw no label at all.
                switch (rungElement.GetCoilType())
                {
                    // These two types use the table from entry 0 with no offset.
                    case CoilTypes.FpData.BINARY_COMPARE_GE32:
                    case CoilTypes.FpData.BINARY_COMPARE_TO_INT:
                        graphicsObject.DrawString(rByPaGoArray[index], WindLDROptionsData.LadderPreferences.ZoomRungFont, brush, startPoint, stringFormat);
                        break;
                    case CoilTypes.FpData.BINARY_COMPARE_NE:
                    case CoilTypes.FpData.BINARY_COMPARE_NE32:
                        // Index offset=2
                        graphicsObject.DrawString(rByPaGoArray[index + 2], WindLDROptionsData.LadderPreferences.ZoomRungFont, brush, startPoint, stringFormat);
                        break;
                    case CoilTypes.FpData.BINARY_COMPARE_LT:
                    case CoilTypes.FpData.BINARY_COMPARE_LT32:
                        // Index offset=5
                        graphicsObject.DrawString(rByPaGoArray[index + 5], WindLDROptionsData.LadderPreferences.ZoomRungFont, brush, startPoint, stringFormat);
                        break;
                    // This pair uses offset 8; with 11 entries, inputs 0 to 2 are in range.
                    case CoilTypes.V4FpData.BINARY_COMPARE_GE:
                    case CoilTypes.V4FpData.BINARY_COMPARE_TO_FLOAT:
                        // Index Offset 8
                        graphicsObject.DrawString(rByPaGoArray[index + 8], WindLDROptionsData.LadderPreferences.ZoomRungFont, brush, startPoint, stringFormat);
                        break;
                }
            }
            catch (Exception exp)
            {
                // Any failure while drawing a label, including a lookup beyond the 11 entries, is
                // logged with its stack trace and not rethrown, so the rest of the element still
                // draws.
                ErrorLog tmpErrorLog = new ErrorLog("Draw problem for input meaning character, TwoInputElementsView.cs", exp.StackTrace, ErrorType.Error);

                ErrorLogHandler.Instance.AddErrorLog(tmpErrorLog);
            }
            finally
            {
                // Null-conditional disposal covers a failure before either object was created.
                stringFormat?.Dispose();
                brush?.Dispose();
            }
        }

        /// <summary>
        /// Draws a 2 inputs coil in monitor or simulation mode, with its current values.
        /// </summary>
        /// <param name="rungElement">The element to draw.</param>
        /// <param name="graphicsObject">The graphics object to draw the element on.</param>
        /// <param name="upperLeft">The location where the element will be drawn.</param>
        public override void MonitorSimulateCoil(IRungElement rungElement, Graphics graphicsObject, Point upperLeft)
        {
            // Same stub length and text indent as DrawCoil.
            int multiOffst = Math.Max(3, (int)WindLDROptionsData.LadderPreferences.LadderLineWidth);

            int moffset = (int)(multiOffst + (WindLDROptionsData.LadderPreferences.LadderLineWidth / 2) + 3);

            // Unlike DrawCoil this truncates: a CoilHeight of 15 gives 7 here, not 8.
            int Mcoilheight = (int)(WindLDROptionsData.LadderPreferences.CoilHeight / 2);

            int inputincrement = (int)((rungElement.GetStartPosition(rungElement.GetNoOfInputPositions() - 1).Y - rungElement.GetStartPosition(0).Y) * WindLDROptionsData.LadderPreferences.GetRungElementHeight(this.ProgramID));

            // Set to the on or off brush below and disposed by the outer finally, so this method
            // owns the brush it gets.
            Brush brush = null;

            try
            {
                int cType = rungElement.GetCoilType();

                // Only these comparison types and the counters show pass or fail: current value 1
                // at index 1 means the condition passed (a counter's output bit is on). All other
                // types are always filled as valid.
                if ((cType == CoilTypes.FpData.BINARY_COMPARE_GE32) ||
                    (cType == CoilTypes.FpData.BINARY_COMPARE_NE) ||
                    (cType == CoilTypes.FpData.BINARY_COMPARE_LT) ||
                    (cType == CoilTypes.FpData.BINARY_COMPARE_TO_INT) ||
                    (cType == CoilTypes.FpData.BINARY_COMPARE_NE32) ||
                    (cType == CoilTypes.FpData.BINARY_COMPARE_LT32) ||
                    this is CounterView)
                {
                    bool isCondtionPassed = false;

                    // Only a current value of exactly 1 at index 1 counts as passed; 0 or any
                    // other value gives the off brush.
                    if (rungElement.GetCurrentValue(1) == 1)
                    {
                        isCondtionPassed = true;
                    }

                    if (isCondtionPassed)
                    {
                        brush = this.GetMonitorSimulationBrush(EnumMonitorSimulationCoilState.On);
                    }
                    else
                    {
                        brush = this.GetMonitorSimulationBrush(EnumMonitorSimulationCoilState.Off);
                    }
                }
                else
                {
                    brush = this.GetMonitorSimulationBrush(EnumMonitorSimulationCoilState.On);
                }

                // Created with only a color, so it keeps the Pen default width, unlike the
                // DPI-scaled pen in DrawCoil.
                Pen pen = new Pen(WindLDROptionsData.LadderPreferences.LadderLineColor);

                try
                {
                    Point p1;
                    Point p2;

                    // Input lines
                    for (int inputIndex = 0; inputIndex < rungElement.GetNoOfInputPositions(); inputIndex++)
                    {
                        p1 = new Point((int)(upperLeft.X * this.GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + Mcoilheight + (rungElement.GetStartPosition(inputIndex).Y - rungElement.GetStartPosition(0).Y) * WindLDROptionsData.LadderPreferences.GetRungElementHeight(this.ProgramID)) * this.GetDPIRatio(graphicsObject)));
                        p2 = new Point((int)((upperLeft.X + multiOffst) * this.GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + Mcoilheight + (rungElement.GetStartPosition(inputIndex).Y - rungElement.GetStartPosition(0).Y) * WindLDROptionsData.LadderPreferences.GetRungElementHeight(this.ProgramID)) * this.GetDPIRatio(graphicsObject)));
                        graphicsObject.DrawLine(pen, p1, p2);
                    }

                    // Connectors of coil
                    p1 = new Point((int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth - multiOffst) * this.GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + Mcoilheight) * this.GetDPIRatio(graphicsObject)));
                    p2 = new Point((int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth + (WindLDROptionsData.LadderPreferences.LadderLineWidth == 1 ? 1 : 0)) * this.GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + Mcoilheight) * this.GetDPIRatio(graphicsObject)));
                    // Done to make both end same
                    graphicsObject.DrawLine(pen, p1, p2);

                    // Same bottom edge as DrawCoil's outline, used here as the fill's lower limit.
                    int y = (int)(upperLeft.Y + inputincrement + WindLDROptionsData.LadderPreferences.CoilHeight + WindLDROptionsData.LadderPreferences.LadderLineWidth + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight - 2);

                    if (y > 0)
                    {
                        // The fill starts one unit right of and below the outline's corner.
                        int x1 = (int)((upperLeft.X + 1 + multiOffst) * this.GetDPIRatio(graphicsObject));
                        int top = (int)((upperLeft.Y + 1) * this.GetDPIRatio(graphicsObject));
                        Rectangle reCoil = new Rectangle(x1, top, (int)((upperLeft.X - multiOffst + WindLDROptionsData.LadderPreferences.CoilWidth) * this.GetDPIRatio(graphicsObject)) - x1, (int)(y * this.GetDPIRatio(graphicsObject)) - top);
                        // Fills the box with the pass or fail brush instead of outlining it.
                        graphicsObject.FillRectangle(brush, reCoil);
                    }
                }
                finally
                {
                    pen?.Dispose();
                }
                string text;
                if (WindLDROptionsData.LadderPreferences.CanShowTagName)
                {
                    text = rungElement.GetMnemonicSymbol() + " " + this.symbolTable.GetTagName(rungElement.GetOperand(0).AllocationNumber);
                }
                else
                {
                    // Unlike DrawCoil, addresses starting with "U" are not hidden in this view.
                    text = rungElement.GetMnemonicSymbol() + " " + rungElement.GetOperand(0).AllocationNumber;
                }
                this.DisplayCoilName(graphicsObject, new Point(upperLeft.X + moffset, upperLeft.Y), text);

                int x = (int)((upperLeft.X + moffset) * this.GetDPIRatio(graphicsObject));
                int y1 = (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.LadderLineWidth + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * this.GetDPIRatio(graphicsObject));
                // Inset by moffset on both sides; its height is the scaled distance between the
                // second and third text lines, about one text line.
                Rectangle re = new Rectangle(x, y1, (int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth - moffset) * this.GetDPIRatio(graphicsObject)) - x, (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.LadderLineWidth + 2 * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * this.GetDPIRatio(graphicsObject)) - y1);

                if (WindLDROptionsData.LadderPreferences.CanShowTagName)
                {
                    text = this.symbolTable.GetTagName(rungElement.GetOperand(1).AllocationNumber);
                }
                else
                {
                    text = rungElement.GetOperand(1).AllocationNumber;
                }


                using (StringFormat stringFormat = new StringFormat())
                {
                    // The second operand is drawn in the tag color here, not the coil-name color
                    // used in DrawCoil.
                    using (Brush vbrush = new SolidBrush(WindLDROptionsData.LadderPreferences.TagColor))
                    {
                        stringFormat.FormatFlags = StringFormatFlags.NoClip;

                        graphicsObject.DrawString(text, WindLDROptionsData.LadderPreferences.ZoomRungFont, vbrush, re, stringFormat);
                    }
                }

                // Add text to area left over in the above box
                x = (int)((upperLeft.X + multiOffst + WindLDROptionsData.LadderPreferences.LadderLineWidth) * this.GetDPIRatio(graphicsObject));
                // Top of the value line: below the coil height and one text line, plus 3, less the
                // line width.
                y1 = (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight + 3 - WindLDROptionsData.LadderPreferences.LadderLineWidth) * this.GetDPIRatio(graphicsObject));
                Rectangle rePower = new Rectangle(x, y1, (int)((upperLeft.X - multiOffst + WindLDROptionsData.LadderPreferences.LadderLineWidth) * this.GetDPIRatio(graphicsObject)) - x, (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight * 2 + 3 - WindLDROptionsData.LadderPreferences.LadderLineWidth) * this.GetDPIRatio(graphicsObject)) - y1);
                // Fills rePower with the background color before the value is drawn at its
                // top-left corner.
                using (Brush powerOnBrush = new SolidBrush(GlobalObjects.BackgroundColor))
                {
                    graphicsObject.FillRectangle(powerOnBrush, rePower);
                }
                string mVal = string.Empty;

                if (GlobalObjects.IsOperandValuesInDec)
                {
                    // Decimal mode right-aligns the value in 6 characters; 42 becomes "    42".
                    mVal = rungElement.GetCurrentValue(0).ToString().PadLeft(6, ' ');
                }
                else
                {
                    // The coil type is read again here, since this branch decides the hex digit
                    // count.
                    cType = rungElement.GetCoilType();

                    if ((cType == CoilTypes.FpData.BINARY_COMPARE_TO_INT) ||
                                (cType == CoilTypes.FpData.BINARY_COMPARE_NE32) ||
                                (cType == CoilTypes.FpData.BINARY_COMPARE_LT32))
                    {
                        // Eight hex digits for these three types; 255 gives "000000FF", already
                        // longer than 6, so padding adds nothing.
                        mVal = string.Format("{0:X8}", rungElement.GetCurrentValue(0)).PadLeft(6, ' ');
                    }
                    else
                    {
                        // Other types use four hex digits padded to 6; 255 gives "  00FF".
                        mVal = string.Format("{0:X4}", rungElement.GetCurrentValue(0)).PadLeft(6, ' ');
                    }
                }

                Color color;

                // A current value of 0 at index 1 shows the number in the monitored-value color;
                // any other value uses the coil-name color.
                if (rungElement.GetCurrentValue(1) == 0)
                {
                    color = WindLDROptionsData.LadderPreferences.MonitoredValueColor;
                }
                else
                {
                    color = WindLDROptionsData.LadderPreferences.CoilNameColor;
                }

                using (StringFormat stringFormat = new StringFormat())
                {
                    using (Brush tbrush = new SolidBrush(color))
                    {
                        stringFormat.FormatFlags = StringFormatFlags.NoClip;
                        // Drawn at a point rather than in a rectangle, so the text is not wrapped.
                        graphicsObject.DrawString(mVal, WindLDROptionsData.LadderPreferences.ZoomRungFont, tbrush, new Point(x, y1), stringFormat);
                    }
                }
            }
            finally
            {
                // Releases the pass or fail brush even if drawing throws.
                brush?.Dispose();
            }
        }
    }
}
