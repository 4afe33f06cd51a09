/*
 * Draws a two-operand timer-style ladder instruction as a coil box on a GDI+ Graphics surface, and
 * overlays its live values in monitor and simulation modes. Draw is the entry point: it locates
 * the element, draws operand 0's comment, moves the origin down past the comment lines, and for
 * the checked coil-type ranges paints the monitor/simulation overlay before DrawCoil draws the
 * leads, box and labels. When a partial repaint is in progress (GlobalObjects.DrawAll false),
 * DisplayModifiedValues refreshes only the overlay of those coil types and Draw stops there.
 * Geometry is computed in logical units from LadderPreferences and scaled to device units through
 * GetDPIRatio.
 */
using System;
using System.Linq;
using System.Drawing;

using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Objects;
using WindLDR.Globals.WindLDROptions;

namespace WindLDR.ScreenEntityManager.InstructionsView.TwoInputElementsView
{
    /// <summary>
    /// Reads the element from the inherited RungElement property, and also uses the inherited
    /// rungElement, editorMode, symbolTable and ProgramID members.
    /// </summary>
    public class TimerView : TwoInputElementsView
    {
        #region -> Constructors <-------------------------------------------

        /// <summary>
        /// Leaves RungElement unassigned; it must be set before Draw, which reads it to locate the
        /// element and fetch its operands.
        /// </summary>
        public TimerView()
        {
            
        }

        public TimerView(RungElement timerInstruction)
        {
            // Binds the view to the instruction whose operands and values are drawn.
            RungElement = timerInstruction;
        }

        #endregion

        #region -> Monitor Simulate Coil <-----------------------------------

        public void MonitorSimulateCoil(IRungElement rungElement, Graphics graphicsObject, Point upperLeft)
        {
            // Lead lines are at least 3 units long even for thin ladder lines; LadderLineWidth 1
            // gives 3, and 4 gives 4.
            int horizontalLineWidth = Math.Max(3, (int)WindLDROptionsData.LadderPreferences.LadderLineWidth);

            // Horizontal offset of the name text from the element's left edge; LadderLineWidth 1
            // comes to 6 after truncation, and 4 comes to 4 + 2 + 3 = 9.
            int nameDistance = (int)(horizontalLineWidth+(WindLDROptionsData.LadderPreferences.LadderLineWidth/2)+3);
            // Y of the lead lines at the vertical middle of the coil, truncated for odd heights,
            // so a height of 25 gives 12.
            int verticalLineDistance = (int)(WindLDROptionsData.LadderPreferences.CoilHeight / 2);

            // Created inside the try block and released in finally, so the GDI objects are
            // disposed even if drawing throws.
            Pen pen = null;
            Brush brush = null;
            Brush textBrush = null;
            StringFormat format = new StringFormat();

            StringAlignment alignment = StringAlignment.Center;
            StringAlignment lineAlignment = StringAlignment.Near;

            // Because the two variables are assigned crosswise, the text ends up vertically
            // centred and horizontally near-aligned.
            format.LineAlignment = alignment;
            format.Alignment = lineAlignment;

            // Values too long for their rectangle end with an ellipsis, and NoClip lets glyphs
            // extend past the layout rectangle instead of being cut.
            format.Trimming = StringTrimming.EllipsisCharacter;
            format.FormatFlags = StringFormatFlags.NoClip;


            try
            {
                // Operand 1's current value selects the fill: exactly 1 uses the On brush, and any
                // other value uses the Off brush.
                if (rungElement.GetCurrentValue(1) == 1)
                {
                    pen = GetMonitorSimulationPen(EnumMonitorSimulationCoilState.On);
                    brush = GetMonitorSimulationBrush(EnumMonitorSimulationCoilState.On);
                }
                else
                {
                    pen = GetMonitorSimulationPen(EnumMonitorSimulationCoilState.On);
                    brush = GetMonitorSimulationBrush(EnumMonitorSimulationCoilState.Off);
                }

                // Draw the line before the coil
                Point startPoint = new Point((int)(upperLeft.X * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + verticalLineDistance) * GetDPIRatio(graphicsObject)));
                // Leading line runs from the left edge for horizontalLineWidth units at mid
                // height, converted to device units through GetDPIRatio.
                Point endPoint = new Point((int)((upperLeft.X + horizontalLineWidth) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + verticalLineDistance) * GetDPIRatio(graphicsObject)));
                graphicsObject.DrawLine(pen, startPoint, endPoint);

                // Draw the line after the coil
                startPoint = new Point((int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth - horizontalLineWidth) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + verticalLineDistance) * GetDPIRatio(graphicsObject)));
                // Trailing line ends at the coil's right edge, or one unit further when
                // LadderLineWidth is exactly 1.
                endPoint = new Point((int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth + (WindLDROptionsData.LadderPreferences.LadderLineWidth == 1 ? 1 : 0)) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + verticalLineDistance) * GetDPIRatio(graphicsObject)));
                graphicsObject.DrawLine(pen, startPoint, endPoint);

                #region -> Draw Behind the name <------

                // Bottom of the state fill in logical units: the element top plus coil height, one
                // line width and one character height, minus 2.
                int nameLimit = (int)(upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight + WindLDROptionsData.LadderPreferences.LadderLineWidth + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight - 2);
                int X1 = 0;
                int Y1 = 0;
                // The fill is skipped when the computed bottom is not below the surface origin.
                if (nameLimit > 0)
                {
                    // The fill starts one unit inside the leading line and the top edge and stops
                    // horizontalLineWidth before the right edge; width and height are each the
                    // scaled right or bottom minus X1 or Y1.
                    X1 = (int)((upperLeft.X + 1 + horizontalLineWidth) * GetDPIRatio(graphicsObject));
                    Y1 = (int)((upperLeft.Y + 1) * GetDPIRatio(graphicsObject));
                    var rect = new Rectangle(X1, Y1, (int)((upperLeft.X - horizontalLineWidth + WindLDROptionsData.LadderPreferences.CoilWidth) * GetDPIRatio(graphicsObject)) - X1, (int)(nameLimit * GetDPIRatio(graphicsObject)) - Y1);

                    graphicsObject.FillRectangle(
                       brush,
                       rect
                        );
                }

                #endregion

                #region -> Draw Name <------

                string display;
                // The label is the mnemonic plus operand 0, shown either as its tag name from the
                // symbol table or as its raw allocation number.
                if (WindLDROptionsData.LadderPreferences.CanShowTagName)
                {
                    display = rungElement.GetMnemonicSymbol() + " " + symbolTable.GetTagName(rungElement.GetOperand(0).AllocationNumber);
                }
                else
                {
                    display = rungElement.GetMnemonicSymbol() + " " + rungElement.GetOperand(0).AllocationNumber;
                }

                // DisplayCoilName receives an unscaled point, unlike the rectangles built in this
                // method, which are already multiplied by the DPI ratio.
                DisplayCoilName(graphicsObject, new Point(upperLeft.X + nameDistance, upperLeft.Y), display);

                // Limit for the name
                X1 = (int)((upperLeft.X + nameDistance) * GetDPIRatio(graphicsObject));
                Y1 = (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.LadderLineWidth + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * GetDPIRatio(graphicsObject));
                // One text row tall, starting one line width plus one character height below the
                // top and inset by nameDistance from both coil edges; operand 1 is written here.
                var nameRect = new Rectangle(X1, Y1, (int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth - nameDistance) * GetDPIRatio(graphicsObject)) - X1, (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.LadderLineWidth + 2 * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * GetDPIRatio(graphicsObject)) - Y1);
                
                // Brush for operand 1's text; it is disposed and replaced when the current-value
                // colour is chosen.
                textBrush = new SolidBrush(WindLDROptionsData.LadderPreferences.CoilNameColor);

                #endregion

                #region -> Display Value <-----

                if (WindLDROptionsData.LadderPreferences.CanShowTagName)
                {
                    // Operand 1 is shown as a tag name or an allocation number, following the same
                    // preference as the label.
                    display = symbolTable.GetTagName(rungElement.GetOperand(1).AllocationNumber);
                }
                else
                {
                    display = rungElement.GetOperand(1).AllocationNumber;
                }


                graphicsObject.DrawString(display, WindLDROptionsData.LadderPreferences.ZoomRungFont, textBrush, nameRect, format);
                #endregion

                #region -> Display Current Value <-----

                // Limit for the line of value
                X1 = (int)((upperLeft.X + 4 + WindLDROptionsData.LadderPreferences.LadderLineWidth) * GetDPIRatio(graphicsObject));
                // The value row starts one character height below the coil height and is one
                // character height tall, spanning from just inside the left edge to the right
                // edge.
                Y1 = (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * GetDPIRatio(graphicsObject));
                var valueRect = new Rectangle(X1, Y1, (int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth) * GetDPIRatio(graphicsObject)) - X1, (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight * 2) * GetDPIRatio(graphicsObject)) - Y1);

                int coilType = rungElement.GetCoilType();
                // Disposed before reassignment, so the finally block only has to release the brush
                // chosen below.
                textBrush.Dispose();
                // The colour choice is inverted between the two groups: for coil types 1320 to
                // 1323, a zero operand-1 value uses CoilNameColor and non-zero uses
                // MonitoredValueColor; all other types take the opposite.
                if (coilType >= 1320 && coilType <= 1323)
                {
                    textBrush = rungElement.GetCurrentValue(1) == 0 ? new SolidBrush(WindLDROptionsData.LadderPreferences.CoilNameColor) : new SolidBrush(WindLDROptionsData.LadderPreferences.MonitoredValueColor);
                }
                else
                {
                    textBrush = rungElement.GetCurrentValue(1) == 0 ? new SolidBrush(WindLDROptionsData.LadderPreferences.MonitoredValueColor) : new SolidBrush(WindLDROptionsData.LadderPreferences.CoilNameColor);
                }

                // Moves the row down by one line width and shrinks it by 3 units; the background
                // is cleared over exactly this area before the value is written.
                valueRect.Location = new Point(X1, Y1 + (int)WindLDROptionsData.LadderPreferences.LadderLineWidth);
                valueRect.Height = valueRect.Height - 3;

                // Clear the area behind the value
                using (var backgroundBrush = new SolidBrush(GlobalObjects.BackgroundColor))
                {
                    // Erasing first means a shorter new value leaves no digits of the previous
                    // value visible.
                    graphicsObject.FillRectangle(backgroundBrush, valueRect);
                }

                string currentValue;
                // Operand 0's current value is right-aligned in 6 characters: 255 becomes "   255"
                // in decimal, or "  00FF" in hex, which is padded to at least 4 digits.
                if (GlobalObjects.IsOperandValuesInDec)
                {
                    currentValue = rungElement.GetCurrentValue(0).ToString().PadLeft(6, ' ');
                }
                else
                {
                    currentValue = string.Format("{0:X4}", rungElement.GetCurrentValue(0)).PadLeft(6, ' ');
                }

                graphicsObject.DrawString(currentValue, WindLDROptionsData.LadderPreferences.ZoomRungFont, textBrush, valueRect, format);
                #endregion

            }
            finally
            {
                // Each object is released whether or not drawing succeeded; textBrush here is
                // whichever brush was assigned last.
                if (pen != null)
                {
                    pen.Dispose();
                }
                if (brush != null)
                {
                    brush.Dispose();
                }
                if (textBrush != null)
                {
                    textBrush.Dispose();
                }
                if (format != null)
                {
                    format.Dispose();
                }
            }
        }

        #endregion

        #region -> Draw Coil <--------------------------------------

        /// <summary>
        /// Draws the static coil (leading line, outlined box, trailing line, label and operand 1)
        /// in the ladder line colour, independent of monitor state.
        /// </summary>
        public void DrawCoil(IRungElement rungElement, Graphics graphicsObject, Point upperLeft)
        {
            // Rounds up for odd coil heights, so a height of 25 gives 13.
            int verticalLineDistance = (int)Math.Ceiling(WindLDROptionsData.LadderPreferences.CoilHeight / 2d);
            int horizontalLineWidth = Math.Max(3, (int)WindLDROptionsData.LadderPreferences.LadderLineWidth);
            int nameDistance = (int)(horizontalLineWidth+(WindLDROptionsData.LadderPreferences.LadderLineWidth/2)+3);

            using (var pen = new Pen(WindLDROptionsData.LadderPreferences.LadderLineColor))
            {
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                pen.StartCap = System.Drawing.Drawing2D.LineCap.Square;
                pen.EndCap = System.Drawing.Drawing2D.LineCap.Square;
                // Pen width is the ladder line width scaled by the ratio of horizontal to vertical
                // DPI, so it stays unchanged on devices with equal DPI on both axes.
                pen.Width = WindLDROptionsData.LadderPreferences.LadderLineWidth * (graphicsObject.DpiX / graphicsObject.DpiY);
                #region -> Draw the line before the Coil <-----------

                // The Start X Point

                var point1 = new Point((int)(upperLeft.X * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + verticalLineDistance) * GetDPIRatio(graphicsObject)));

                // The End X Point
                var point2 = new Point((int)((upperLeft.X + horizontalLineWidth) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + verticalLineDistance) * GetDPIRatio(graphicsObject)));

                // Draw the line
                graphicsObject.DrawLine(pen, point1, point2);

                #endregion

                #region -> Draw the box behind the name (Only if the Coil is not in the first Row of the rung) <-----------

                // Same bottom as the monitor fill; the outline starts one unit left of and above
                // the fill drawn by MonitorSimulateCoil.
                int nameLimit = (int)(upperLeft.Y + WindLDROptionsData.LadderPreferences.CoilHeight + WindLDROptionsData.LadderPreferences.LadderLineWidth + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight - 2);
                if (nameLimit > 0)
                {
                    // Get the box limits
                    int X1 = (int)((upperLeft.X + horizontalLineWidth) * GetDPIRatio(graphicsObject));
                    int Y1 = (int)((upperLeft.Y) * GetDPIRatio(graphicsObject));

                    // Create the Name box
                    var rect = new Rectangle(X1, Y1, (int)((upperLeft.X - horizontalLineWidth + WindLDROptionsData.LadderPreferences.CoilWidth) * GetDPIRatio(graphicsObject)) - X1, (int)(nameLimit * GetDPIRatio(graphicsObject)) - Y1);

                    // Draw the Name box
                    graphicsObject.DrawRectangle(
                       pen,
                       rect
                        );
                }

                #endregion

                #region -> Draw the line after the Coil <-----------

                // The Start Y Point
                var point3 = new Point((int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth - horizontalLineWidth) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + verticalLineDistance) * GetDPIRatio(graphicsObject)));

                // The End Y Point
                var point4 = new Point((int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth + (WindLDROptionsData.LadderPreferences.LadderLineWidth == 1 ? 1 : 0)) * GetDPIRatio(graphicsObject)), (int)((upperLeft.Y + verticalLineDistance) * GetDPIRatio(graphicsObject)));

                // Draw the line
                graphicsObject.DrawLine(pen, point3, point4);

                #endregion
            }


            #region -> Draw Name <-------

            string display;
            if (WindLDROptionsData.LadderPreferences.CanShowTagName)
            {
                display = rungElement.GetMnemonicSymbol() + " " + symbolTable.GetTagName(rungElement.GetOperand(0).AllocationNumber);
            }
            else
            {
                string arg = rungElement.GetOperand(0).AllocationNumber;

                // A blank argument would otherwise be shown as a U device (like U0000),
                // so arguments starting with U are not shown.
                if (!string.IsNullOrEmpty(arg) && arg.Length > 1 && arg.Substring(0,1).Equals("U"))
                {
                    // U0000, for example, becomes blank and leaves only the mnemonic and a space,
                    // while a lone "U" is kept because the length must exceed 1.
                    arg = string.Empty;
                }
                  
                display = rungElement.GetMnemonicSymbol() + " " + arg;
            }

           

            DisplayCoilName(graphicsObject, new Point(upperLeft.X + nameDistance, upperLeft.Y), display);

            // Limit for the name
            int xlimit = (int)((upperLeft.X + nameDistance) * GetDPIRatio(graphicsObject));
            int ylimit = (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.LadderLineWidth + WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * GetDPIRatio(graphicsObject));
            // Same one-row rectangle as in MonitorSimulateCoil, so operand 1 lands in the same
            // place in both passes.
            var nameRect = new Rectangle(xlimit, ylimit, (int)((upperLeft.X + WindLDROptionsData.LadderPreferences.CoilWidth - nameDistance) * GetDPIRatio(graphicsObject)) - xlimit, (int)((upperLeft.Y + WindLDROptionsData.LadderPreferences.LadderLineWidth + 2 * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight) * GetDPIRatio(graphicsObject)) - ylimit);


            // Operand 1's text uses TagColor here, while the monitor pass uses CoilNameColor.
            var textBrush = new SolidBrush(WindLDROptionsData.LadderPreferences.TagColor);

            #endregion

            using (StringFormat format = new StringFormat())
            {
                // Only NoClip is set, so alignment stays at the StringFormat defaults rather than
                // the centred line alignment used in the monitor pass.
                format.FormatFlags = StringFormatFlags.NoClip;

                #region -> Display Value <-----

                if (WindLDROptionsData.LadderPreferences.CanShowTagName)
                {
                    display = symbolTable.GetTagName(rungElement.GetOperand(1).AllocationNumber);
                }
                else
                {
                    display = rungElement.GetOperand(1).AllocationNumber;
                }

                //If Page Scale not equal to Zoom factor 
                if (graphicsObject.PageScale != WindLDROptionsData.LadderPreferences.ZoomFactor)
                {
                    // The temporary font is disposed right after drawing; a PageScale of 2 doubles
                    // the RungFont size.
                    using (var defaultFont = new Font(WindLDROptionsData.LadderPreferences.RungFont.FontFamily, WindLDROptionsData.LadderPreferences.RungFont.Size * graphicsObject.PageScale, WindLDROptionsData.LadderPreferences.RungFont.Style))
                    {
                        graphicsObject.DrawString(display, defaultFont, textBrush, nameRect, format);
                    }
                }
                else
                {
                    graphicsObject.DrawString(display, WindLDROptionsData.LadderPreferences.ZoomRungFont, textBrush, nameRect, format);
                }
                #endregion
            }
        }
        #endregion

        #region -> Display Operand modified values. <-----

        /// <summary>
        /// Returns true whenever a partial repaint is in progress (GlobalObjects.DrawAll false),
        /// telling Draw to stop; returns false without drawing when a full draw is requested.
        /// </summary>
        public bool DisplayModifiedValues(Graphics graphicsObject, Point upperLeft, bool isRungCommented)
        {
            // Only get repainted for existing components, so when coded there is no need to display the values yet.
            if (!GlobalObjects.DrawAll)
            {
                // Check if there are modified components in the Component. If not then we cannot modify any readings
                // Check if the component is not in simulation or monitor mode, then there is no need to display the readings.
                if (!isRungCommented && rungElement.IsModified)
                {
                    // Other editor modes draw nothing here, yet the method still returns true.
                    switch (editorMode)
                    {
                        case EnumEditorMode.MonitorPlus:
                        case EnumEditorMode.Monitor:
                        case EnumEditorMode.Simulation:

                            // Get the point where the first line is on the Coil
                            upperLeft = new Point(upperLeft.X, (int)(upperLeft.Y + (WindLDROptionsData.LadderPreferences.GetCommentLinesPerCoil(ProgramID) * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight)));

                            // Draw the monitor / simulation state of the coil
                            MonitorSimulateCoil(rungElement, graphicsObject, upperLeft);
                            break;
                    }
                }

                return true;
            }

            return false;
        }
        #endregion

        #region -> Draw <-----------------------------------------

        /// <summary>
        /// Full draw entry point; GetUpperLeftPoint converts startPoint to the element's upper-left
        /// corner.
        /// </summary>
        public override void Draw(
            Graphics graphicsObject,
            Point startPoint,
            bool isRungCommented)
        {
            Point l_ptUpperLeft = GetUpperLeftPoint(RungElement, startPoint);

            #region --> User defined MACRO <-------

            // Only the checked coil-type ranges get value overlays, both here and after the
            // comments.
            int coilType = rungElement.GetCoilType();
            if ((coilType >= 1019 && coilType <= 1022)
                || (coilType >= 1320 && coilType <= 1323))
            {
                // A true result means only the overlay was refreshed, so the comment and the coil
                // itself are not redrawn.
                if (DisplayModifiedValues(graphicsObject, l_ptUpperLeft, isRungCommented))
                {
                    return;
                }
            }
            #endregion

            #region --> Display Comment <-----

            // Display the Comments
            Action<int> displayRowName = (iIndex) =>
            {
                // Draws the comment for operand iIndex, shifted right by iIndex coil widths.
                int commentsHeightTobeIncrement = 0;
                bool needsToIncrementHalfCommentLines = false;
                if (WindLDROptionsData.LadderPreferences.NeedsShowingUmacroArgumentComment(ProgramID))
                {
                    // When argument comments are shown, the operand's own comment moves down by
                    // the half comment lines, e.g. 2 half-lines × character height 12 = 24 units,
                    // which leaves room above it.
                    commentsHeightTobeIncrement = WindLDROptionsData.LadderPreferences.GetHalfCommentLinesPerCoil(ProgramID) * (int)WindLDROptionsData.LadderPreferences.AvrageCharacterHeight;
                    needsToIncrementHalfCommentLines = true;
                }
                if (needsToIncrementHalfCommentLines && IsConvertFromAxxxToRealDeviceForUserDefinedMacro(RungElement.GetOperand(iIndex)))
                {
                    // Looks up the tag for ArgNoOfUmacroRealDevice and draws its comment at the
                    // unshifted Y in UserDefinedMacroColor.
                    string accessEntryTagComment = symbolTable.GetComment(symbolTable.GetTagName(RungElement.GetOperand(iIndex).ArgNoOfUmacroRealDevice));
                    DisplayComment(graphicsObject, RungElement, new Point((int)(l_ptUpperLeft.X + (iIndex * WindLDROptionsData.LadderPreferences.CoilWidth)), l_ptUpperLeft.Y), accessEntryTagComment, WindLDROptionsData.LadderPreferences.UserDefinedMacroColor);
                }

                // Drawn in every case, at the shifted Y when the upper comment space was reserved.
                string tagComment = symbolTable.GetComment(RungElement.GetOperand(iIndex).AllocationNumber);
                DisplayComment(graphicsObject, RungElement, new Point((int)(l_ptUpperLeft.X + (iIndex * WindLDROptionsData.LadderPreferences.CoilWidth)), l_ptUpperLeft.Y + commentsHeightTobeIncrement), tagComment);
            };

            #endregion

            // Draw the comment along the first line of the coil
            for (int iLineNumber = 0; iLineNumber < 1; iLineNumber++)
            {
                // The loop runs once, for operand 0 only; with a fixed RPR the comment is drawn
                // only when RPRColumnNo is 2 or more, since RPRColumnNo 1 gives 0 < 0.
                if (WindLDROptionsData.LadderPreferences.IsRPRFixed)
                {
                    if (iLineNumber < WindLDROptionsData.LadderPreferences.RPRColumnNo - 1)
                    {
                        displayRowName(iLineNumber);
                    }
                }
                else
                {
                    displayRowName(iLineNumber);
                }
            }

            // Point of first row of the coil after drawing the comment 
            l_ptUpperLeft = new Point(l_ptUpperLeft.X, (int)(l_ptUpperLeft.Y + (WindLDROptionsData.LadderPreferences.GetCommentLinesPerCoil(ProgramID) * WindLDROptionsData.LadderPreferences.AvrageCharacterHeight)));

            // If the rung is not commented then we will check some things for simulation
            if (!isRungCommented)
            {
                #region --> User defined MACRO <-------
                // For these coil types the monitor / simulation state is drawn first

                if ((coilType >= 1019 && coilType <= 1022)
                            || (coilType >= 1320 && coilType <= 1323)
                     )
                {
                    // Uses the same mode set as DisplayModifiedValues; any other mode draws only
                    // the static coil.
                    switch (editorMode)
                    {
                        case EnumEditorMode.MonitorPlus:
                        case EnumEditorMode.Monitor:
                        case EnumEditorMode.Simulation:
                            // Draw the monitor / simulation state of the coil
                            MonitorSimulateCoil(RungElement, graphicsObject, l_ptUpperLeft);
                            break;
                        default:
                            break;
                    }
                }
                #endregion
            }

            // Draws the Coil symbol
            DrawCoil(RungElement, graphicsObject, l_ptUpperLeft);


        }
        #endregion
    }
}
